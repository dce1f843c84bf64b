/*
 * Models one H.323 user account, built either from defaults for an ID and inbound context or from
 * a regex match over existing configuration text. The Match constructor relies on the base User
 * parse for type, IP and port, then adds the DTMF mode and H.323 ID groups. ToString writes the
 * account back as a bracketed section of key=value lines, and Clone copies every editable setting
 * into a fresh instance.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using WinConf500_CSharp.VoIP.Asterisk.NumberPlane;

namespace WinConf500_CSharp.VoIP.Asterisk.Accounts
{
	//&c
	public class H323User : User, ICloneable
	{
		#region Nested Classes

		//&c
		public static class FileConst
		{
			public const string DTMF_GR = "dtmfmode";
			public const string H323_ID_GR = "h323id";
		}
		
		#endregion

		#region Private Fields

		private H323DtmfMode _dtmfMode;
        	private string _h323id;

		#endregion

		#region Public Properties

		//&a
		public H323DtmfMode DtmfMode
		{
			get { return _dtmfMode; }
			set { _dtmfMode = value; }
		}

		//&a
		public string H323ID
		{
			get { return _h323id; }
			set { _h323id = value; }
		}

		#endregion

		#region Constructors

		//&c
		public H323User(string id, InContext inContext)
			: base(id, inContext)
		{
			_dtmfMode = H323DtmfMode.Default;
			_h323id = string.Empty;
			// The base constructor runs first and sets 5060, so this assignment replaces it with
			// the H.323 port.
			DefaultPort = 1720;
		}

		//&c
		public H323User(Match match)
			: base(match)
		{
			var dtmfStr = match.Groups[FileConst.DTMF_GR].Value;
			// An empty group means the key was absent; any other text must match an enum name
			// exactly (case-sensitive), or Enum.Parse throws.
			_dtmfMode = dtmfStr == string.Empty ? H323DtmfMode.Default : (H323DtmfMode)Enum.Parse(typeof(H323DtmfMode), dtmfStr);
			_h323id = match.Groups[FileConst.H323_ID_GR].Value;
		}

		#endregion

		#region Public Methods
        
		//&i
		public object Clone()
		{
			// The codec list is copied into a new list so edits on the clone leave the original's
			// list intact; the IP address and context objects are shared.
			return new H323User(ID, InContext)
			{
				CodecList = new List<Codec>(CodecList),
				DefaultIP = DefaultIP,
				DefaultPort = DefaultPort,
				DtmfMode = DtmfMode,
				H323ID = H323ID,
				Type = Type
			};
		}

		//&i
		public override string ToString()
		{
			var text = "[" + ID + "]" + "\r\n";
			text += "type=" + Type + "\r\n";
                  text += "context=" + InContext.Name + "\r\n";
                  text += (DefaultIP == null ? "" : "ip=" + DefaultIP + "\r\n");
			text += "port=" + DefaultPort + "\r\n";
			// Default and empty values are left out, so parsing the text again restores them.
			text += (DtmfMode == H323DtmfMode.Default ? "" : "dtmfmode=" + DtmfMode + "\r\n");
			text += (H323ID == string.Empty ? "" : "h323id=" + H323ID + "\r\n");
			if (CodecList.Count > 0)
			{
				// Writing disallow=all ahead of the allow lines enables only the listed codecs;
				// for example, with no IP, Default DTMF and no codecs, the text is "[100]",
				// "type=...", "context=...", "port=1720" and a blank line.
				text += "disallow=all\r\n";
				CodecList.ForEach(item => text += "allow=" + item + "\r\n");
			}
			text += "\r\n";

			return text;
		}

		#endregion
	}
}
