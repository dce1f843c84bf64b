/*
 * Holds one virtual user section of a configuration file and turns it back into text. A user is
 * built either with defaults or from a regex match whose named groups carry each field, and
 * ToString writes the fields as key=value lines separated by CRLF, ending with a blank line. Clone
 * makes a copy whose link list is separate from the source's.
 */
using System;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Linq;

namespace WinConf500_CSharp.VoIP.Asterisk.Accounts
{
	public class MXMUser
	{
		/// <summary>
		/// Group names the parsing regex must define; the Match constructor reads each field by
		/// these names.
		/// </summary>
		public static class FileConst
		{
			public const String NAME_GROUP = "name";
			public const String NUMBER_GROUP = "number";
			public const String CONTEXT_GROUP = "context";
			public const String REPLACE_NUMBER_GROUP = "replacenumber";
			public const String REPLACE_NAME_GROUP = "replacename";
			public const String ECHO_CANCELLATION_GROUP = "echocancellation";
			public const String DEFAULT_FROM_GROUP = "defaultfrom";
			public const String DEFAULT_TO_GROUP = "defaultto";
			public const String SLTRUNK_GROUP = "sltrunk";
		}

		private String _name;
		private String _number;
		private String _context;
		private String _replaceNum;
		/// <summary>
		/// Records whether a replace-name value was present, so that an empty captured name is
		/// still written back.
		/// </summary>
		private bool _reNameCheck;
		private String _replaceName;
		private Boolean _echoCancellation;
		private Boolean _defaultFrom;
		private Boolean _defaultTo;
		private List<String> _sltrunkLink;

		#region Properties

		public String Name
		{
			set { _name = value; }
			get { return _name; }
		}

		public String Number
		{
			set { _number = value; }
			get { return _number; }
		}

		public String Context
		{
			set { _context = value; }
			get { return _context; }
		}

		public String ReplaceNum
		{
			set { _replaceNum = value; }
			get { return _replaceNum; }
		}

		public Boolean ReNameCheck
		{
			set { _reNameCheck = value; }
			get { return _reNameCheck; }
		}

		public String ReplaceName
		{
			set { _replaceName = value; }
			get { return _replaceName; }
		}

		public Boolean EchoCancellation
		{
			set { _echoCancellation = value; }
			get { return _echoCancellation; }
		}

		public Boolean DefaultFrom
		{
			set { _defaultFrom = value; }
			get { return _defaultFrom; }
		}

		public Boolean DefaultTo
		{
			set { _defaultTo = value; }
			get { return _defaultTo; }
		}

		public List<String> SLTrunkLink
		{
			set { _sltrunkLink = value; }
			get { return _sltrunkLink; }
		}
				
		#endregion

		/// <summary>
		/// Defaults echo cancellation to on and fills 20 links, SLtrunk0 through SLtrunk19.
		/// </summary>
		public MXMUser()
		{
			_context = "";
			_echoCancellation = true;
			_defaultFrom = false;
			_defaultTo = false;
			_sltrunkLink = new List<string>(20);
			
			for (int c = 0; c < 20; c++)
			{
				_sltrunkLink.Add("SLtrunk" + c.ToString());
			}
		}

		/// <summary>
		/// A group that did not take part gives an empty Value and a false Success. Each flag is
		/// true only for the exact lowercase "yes", so a missing echocancellation group yields
		/// false here, unlike the true default above.
		/// </summary>
		public MXMUser(Match match)
		{
			_name = match.Groups[FileConst.NAME_GROUP].Value;
			_number = match.Groups[FileConst.NUMBER_GROUP].Value;
			_context = match.Groups[FileConst.CONTEXT_GROUP].Value;
			_replaceNum = match.Groups[FileConst.REPLACE_NUMBER_GROUP].Value;
			// Uses Success rather than Value, because a line with an empty replace name still sets
			// the flag.
			_reNameCheck = match.Groups[FileConst.REPLACE_NAME_GROUP].Success;
			_replaceName = match.Groups[FileConst.REPLACE_NAME_GROUP].Value;
			_echoCancellation = match.Groups[FileConst.ECHO_CANCELLATION_GROUP].Value == "yes" ? true : false;
			_defaultFrom = match.Groups[FileConst.DEFAULT_FROM_GROUP].Value == "yes" ? true : false;
			_defaultTo = match.Groups[FileConst.DEFAULT_TO_GROUP].Value == "yes" ? true : false;

			// Captures holds every repetition of the sltrunk group in match order, so each
			// repeated link becomes one entry; the capacity of 20 is only an initial size.
			CaptureCollection slt = match.Groups[FileConst.SLTRUNK_GROUP].Captures;
			_sltrunkLink = new List<String>(20);
			for (int c = 0; c < slt.Count; c++)
			{
				_sltrunkLink.Add(slt[c].Value);
			}
		}

		public override String ToString()
		{
			String strToFile = "";
			strToFile = "[" + Name + "]" + "\r\n"; //Наименование
			strToFile += "virtual=yes" + "\r\n";
			// Only one of these three keys is written: DefaultFrom wins over DefaultTo, and the
			// extension appears only when both are false. For example, DefaultFrom false and
			// DefaultTo true gives "default-to=yes" and no extension line.
			if (DefaultFrom)
			{
				strToFile += "default-from=yes" + "\r\n";
			}
			else if (DefaultTo)
			{
				strToFile += "default-to=yes" + "\r\n";
			}
			else
			{
				strToFile += "extension=" + Number + "\r\n"; //Добавочный номер
			}
			
			//Перенаправление по номеру
			if (Context != "") { strToFile += "context=" + Context + "\r\n"; }
			
			//Замена номера
			if (!String.IsNullOrEmpty(ReplaceNum)) { strToFile += "replace_num=" + ReplaceNum + "\r\n"; }

			//Замена имени
			if (ReNameCheck) { strToFile += "replace_name=" + ReplaceName + "\r\n"; }

			// Echo cancellation is always written, as yes or no.
			strToFile += "echo_cancellation=";
			if (EchoCancellation) { strToFile += "yes" + "\r\n"; }
			else { strToFile += "no" + "\r\n"; }
			
			//Привязка к линиям
			for(int c = 0; c < SLTrunkLink.Count; c++)
			{
				strToFile += "link=" + SLTrunkLink[c] + "\r\n";
			}			
			// The trailing empty line separates this section from the next.
			strToFile += "\r\n";
			return strToFile;
		}

		public object Clone()
		{
			// The default 20 links set by the parameterless constructor are replaced with a new
			// list copied from this record, so later edits to either list do not affect the other.
			MXMUser record = new MXMUser() 
			{ 
				Name = this.Name,
				DefaultFrom = DefaultFrom, 
				DefaultTo = DefaultTo, 
				Number = this.Number, 
				Context = this.Context,
				ReplaceNum = this.ReplaceNum,
				ReNameCheck = this.ReNameCheck,
				ReplaceName = this.ReplaceName,
				EchoCancellation = this.EchoCancellation,
				SLTrunkLink = new List<string>(this.SLTrunkLink)
			};

			return record;
		}

	}
}
