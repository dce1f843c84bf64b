/*
 * Holds the settings shared by user accounts: the account type, an optional default IP address and
 * a port. Subclasses choose between the default constructor and the regex-match constructor, which
 * parses the type, IP and port groups.
 */
using System;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using WinConf500_CSharp.VoIP.Asterisk.NumberPlane;

namespace WinConf500_CSharp.VoIP.Asterisk.Accounts
{
	//&c
	public abstract class User : Account
	{
		#region Nested Classes

      public static class FileConst
		{
			public const string TYPE_GR = "type";
			public const string DEFAULT_IP_GR = "defaultip";
			public const string DEFAULT_PORT_GR = "port";
		}

		#endregion

		#region Private Fields

		private UserType _type;
		private IPAddress _defaultIP;
		private int _defaultPort;

		#endregion

		#region Public Properties

		//&a
		public UserType Type
		{
			get { return _type; }
			set { _type = value; }
		}
		
		//&a
		public IPAddress DefaultIP
		{
			get { return _defaultIP; }
			set { _defaultIP = value; }
		}
		
		//&a
		public int DefaultPort
		{
			get { return _defaultPort; }
			set { _defaultPort = value; }
		}

		#endregion

		#region Constructors

		//&c
		public User(string id, InContext inContext)
			: base(id, inContext)
		{
			// These are defaults, and subclass constructors may overwrite them afterwards, as
			// H323User does with the port.
			_type = UserType.friend;
			_defaultIP = null;
			_defaultPort = 5060;
		}

		//&c
		public User(Match match)
			: base(match)
		{
			// IDs in the default-name list skip parsing, so type, IP and port keep their zero
			// values (0, null, 0).
			if (VoIPConstants.AsteriskFiles.MxmFile.DEFAULT_NAMES.Contains(ID) == false)
			{
				// The type is parsed case-insensitively, but empty or unknown text throws.
				_type = (UserType)Enum.Parse(typeof(UserType), match.Groups[FileConst.TYPE_GR].Value, true);
				IPAddress ip = null;
				// Unparseable or missing text leaves ip null, so no IP is written out later.
				IPAddress.TryParse(match.Groups[FileConst.DEFAULT_IP_GR].Value, out ip);
				_defaultIP = ip;
				var portStr = match.Groups[FileConst.DEFAULT_PORT_GR].Value;
				// Non-numeric text makes Convert.ToInt32 throw a FormatException.
				_defaultPort = portStr == string.Empty ? 5060 : Convert.ToInt32(portStr);
			}
		}

		#endregion

	}
}
