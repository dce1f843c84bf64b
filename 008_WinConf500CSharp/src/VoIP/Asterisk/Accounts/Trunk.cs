/*
 * Adds the connection and authentication settings common to trunks on top of Account. Values come
 * either as empty-string defaults or from named groups of a regex Match. The insecure option is
 * turned into two flags, and IaxTrunk chains to both constructors.
 */
using System.Text.RegularExpressions;
using WinConf500_CSharp.VoIP.Asterisk.NumberPlane;

namespace WinConf500_CSharp.VoIP.Asterisk.Accounts
{
    public abstract class Trunk : Account
    {
        #region Members

        private string _name;
        private string _host;
        private string _login;
        private string _password;
        private string _fromDomain;
        private string _fromUser;

        private bool _disableCheckPort;
        private bool _disableAuthentication;

        #endregion

        #region Properties

        public string Name { get { return _name; } set { _name = value; } }

        public string Host { get { return _host; } set { _host = value; } }

        public string Login { get { return _login; } set { _login = value; } }

        public string Password { get { return _password; } set { _password = value; } }

        public string FromDomain { get { return _fromDomain; } set { _fromDomain = value; } }

        public string FromUser { get { return _fromUser; } set { _fromUser = value; } }

        public bool DisableCheckPort { get { return _disableCheckPort; } set { _disableCheckPort = value; } }

        public bool DisableAuthentication { get { return _disableAuthentication; } set { _disableAuthentication = value; } }

        #endregion

        #region Constructors

        /// <summary>
        /// Strings start empty rather than null, so derived ToString checks against string.Empty
        /// treat them as unset.
        /// </summary>
        public Trunk(string id, InContext inContext)
            : base(id, inContext)
        {
            _name = string.Empty;
            _host = string.Empty;
            _login = string.Empty;
            _password = string.Empty;
            _fromDomain = string.Empty;
            _fromUser = string.Empty;
        }

        public Trunk(Match match)
            : base(match) //Вызываем конструктор базового класса
        {
            // A group that is absent from the pattern or unmatched yields an empty string, so
            // missing keys leave these fields empty.
            _name = match.Groups["name"].Value;
            _host = match.Groups["host"].Value;
            _login = match.Groups[FileConst.USER_NAME_GR].Value;
            _password = match.Groups["secret"].Value;
            _fromDomain = match.Groups[FileConst.FROM_DOMAIN_GR].Value;
            _fromUser = match.Groups[FileConst.FROM_USER_GR].Value;


            // insecure is compared as whole text: port disables the port check, invite disables
            // authentication, and port,invite sets both. Any other value, such as invite,port,
            // leaves both flags false.
            string s = match.Groups["insecure"].Value;
            switch (s)
            {
                case "port":
                    _disableCheckPort = true;
                    break;
                case "invite":
                    _disableAuthentication = true;
                    break;
                case "port,invite":
                    _disableCheckPort = true;
                    _disableAuthentication = true;
                    break;
                default:
                    break;
            }
        }

        #endregion

        #region Static File Tools

        /// <summary>
        /// Declared new to hide Account.FileConst, so inside Trunk the unqualified name FileConst
        /// refers to these group names only; the Account ones need qualification.
        /// </summary>
        public static new class FileConst
        {
            public const string REGISTER_IAX_GR = "registeriax";
            public const string REGISTER_SIP_GR = "registersip";
            public const string USER_NAME_GR = "username";
            public const string FROM_DOMAIN_GR = "fromdomain";
            public const string FROM_USER_GR = "fromuser";
        }

        #endregion
    }
}
