/*
 * Represents a SIP trunk account that is either built with defaults from an id and context, or
 * parsed from a regex match over a config section, and written back out as an "[id]" section of
 * key=value lines. The match constructor reads named groups, using the FileConst names plus the
 * literal "qualify", "t38" and "dtmfmode". Some bad values are silently ignored and others throw.
 * ToString turns the inherited and local settings back into text. NAT values are stored with
 * "_and_" in place of commas and turned back on output. Clone copies every setting into a fresh
 * instance built with the id constructor.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;

using WinConf500_CSharp.VoIP.Asterisk.NumberPlane;

namespace WinConf500_CSharp.VoIP.Asterisk.Accounts
{
    public class SipTrunk : Trunk, ICloneable
    {
        /// <summary>
        /// Group names the match constructor reads; the regex that produces the Match must define
        /// groups with these exact names.
        /// </summary>
        public static class FileConst
        {
            public const string TYPE_GR = "type";
            public const string DIRECT_MEDIA_GR = "directmedia";
            public const string QUALIFY_FREQ_GR = "qualifyfreq";
            public const string NAT_GR = "nat";
            public const string HOST_PORT_GR = "port";
            public const string FROM_USER_GR = "fromuser";
        }

        #region Поля

        private string _server; // Идентефикационное имя клиента для регистрации
        private string _userforreg; // Имя пользователя
        private string _passforreg; // Пароль на регистрацию
        private UserType _type;  // тип SIP-пользователя
        private SipIaxDTMFMode _dtmfMode; // режим передачи DTMF команд
        private string _callback; // callback номер
        private NatType _nat; // режимы NAT
        private bool _t38; // если сервер поддерживает t.38 для передачи факса
        private bool _keepConn; // режим постоянного подключения
        private DirectMediaType _directmedia; // Direct Media - ЗАПРЯЖЕТ ПОТОКИ КОТОРЫЕ ЕЩЕ НЕ ПРИСОЕДИНЕННЫ
        /// <summary>
        /// Written to the output only when greater than zero.
        /// </summary>
        private long _qualifyfreq; // таймаут опроса сервера на отклик
        /// <summary>
        /// Zero means no "port=" line is written.
        /// </summary>
        private ushort _hostPort; // порт трфика на сервер
        /// <summary>
        /// ToString never writes this; the id constructor sets it to true and the match constructor
        /// to false.
        /// </summary>
        private bool _registration; // регистрироваться ли на сервере

        #endregion Поля

        #region Свойства

        public string Server
        {
            get { return _server; }
            set { _server = value; }
        }

        public string UserForReg
        {
            get { return _userforreg; }
            set { _userforreg = value; }
        }

        public string PassForReg
        {
            get { return _passforreg; }
            set { _passforreg = value; }
        }

        public UserType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public SipIaxDTMFMode DtmfMode
        {
            get { return _dtmfMode; }
            set { _dtmfMode = value; }
        }

        public string CallBack
        {
            get { return _callback; }
            set { _callback = value; }
        }

        public NatType Nat
        {
            get { return _nat; }
            set { _nat = value; }
        }

        public bool T38
        {
            get { return _t38; }
            set { _t38 = value; }
        }

        public bool KeepConnection
        {
            get { return _keepConn; }
            set { _keepConn = value; }
        }

        public DirectMediaType DirectMedia
        {
            get { return _directmedia; }
            set { _directmedia = value; }
        }

        public long QualifyFreq
        {
            get { return _qualifyfreq; }
            set { _qualifyfreq = value; }
        }

        public ushort HostPort
        {
            get { return _hostPort; }
            set { _hostPort = value; }
        }

        public bool Registration
        {
            get { return _registration; }
            set { _registration = value; }
        }

        #endregion Свойства

        #region Конструкторы

        /// <summary>
        /// Defaults for a new trunk; _server, _userforreg and _passforreg stay null, and _t38 and
        /// _keepConn stay false.
        /// </summary>
        public SipTrunk(string id, InContext inContext)
            : base(id, inContext)
        {
            _type = UserType.friend;
            _callback = String.Empty;
            _dtmfMode = SipIaxDTMFMode.Auto;
            _directmedia = DirectMediaType.yes;
            _qualifyfreq = 60;
            _hostPort = 0;
            _nat = NatType.no;
            _registration = true;
        }

        /// <summary>
        /// Parses one section; Trunk's match constructor runs first, so the inherited members are
        /// already filled when these fields are read.
        /// </summary>
        public SipTrunk(System.Text.RegularExpressions.Match match)
            : base(match)
        {
            // Not read from the match at all.
            _registration = false; // Default setting
            _userforreg = match.Groups[FileConst.FROM_USER_GR].Value;
            // Only an exact lowercase "yes" gives true; "Yes" or a missing group gives false.
            _keepConn = match.Groups["qualify"].Value == "yes" ? true : false;
            // An absent group yields an empty string, which Convert rejects, so the field keeps
            // its default 0 and ToString then omits qualifyfreq.
            try { _qualifyfreq = Convert.ToInt64(match.Groups[FileConst.QUALIFY_FREQ_GR].Value); }
            catch { } // Здесь возникает исключение? если свойство отсутствует
            // Empty or out-of-range text such as "70000" throws and is ignored, leaving 0, so no
            // port line is written.
            try { _hostPort = Convert.ToUInt16(match.Groups[FileConst.HOST_PORT_GR].Value); }
            catch { }
            // Not wrapped in try, so an empty or unknown type value makes the whole constructor
            // throw.
            _type = (UserType)Enum.Parse(typeof(UserType), match.Groups[FileConst.TYPE_GR].Value, true);
            _t38 = match.Groups["t38"].Value == "yes" ? true : false;
            // A comma list such as "a,b" becomes "a_and_b" so it can match an enum member name;
            // any parse failure falls back to no.
            try { _nat = (NatType)Enum.Parse(typeof(NatType), match.Groups[FileConst.NAT_GR].Value.Replace(",", "_and_"), true); }
            catch { _nat = NatType.no; }
            // Set before the parse below so that a failed parse leaves Auto in place.
            _dtmfMode = SipIaxDTMFMode.Auto;
            // Like type, an unparsable value here throws out of the constructor.
            _directmedia = (DirectMediaType)Enum.Parse(typeof(DirectMediaType), match.Groups[FileConst.DIRECT_MEDIA_GR].Value, true);
            // Parsed without ignoreCase, unlike the other enums, so the text must match the
            // member's casing exactly.
            try { _dtmfMode = (SipIaxDTMFMode)Enum.Parse(typeof(SipIaxDTMFMode), match.Groups["dtmfmode"].Value); }
            catch { }
        }

        #endregion Конструкторы

        #region Общедоступные методы

        /// <summary>
        /// Any exception inside the try is swallowed and the text built up to that point is
        /// returned, possibly without the closing blank line.
        /// </summary>
        public override string ToString()
        {
            string res = "[" + ID + "]\r\n";
            try
            {
                res += "type=" + Type + "\r\n";

                res += (Login == String.Empty ? "" : ("defaultuser=" + Login + "\r\n"));   // defaultuser
                res += (Password == String.Empty ? "" : ("secret=" + Password + "\r\n"));  // secret

                // основные параметры
                res += "context=" + InContext.Name + "\r\n";
                res += FromDomain == String.Empty ? "" : "fromdomain=" + FromDomain + "\r\n";

                // параметры регистрации
                res += FromUser == String.Empty ? "" : "fromuser=" + FromUser + "\r\n";

                res += "host=";
                // An empty Host is written as "host=dynamic".
                res += Host == String.Empty ? "dynamic\r\n" : Host + "\r\n";
                res += _hostPort == 0 ? "" : ("port=" + _hostPort + "\r\n");  // port

                // опции безопасности if checkport="no"/ if checkport="yes" 
                res += "insecure=";
                // insecure is "port,invite" when both flags are set, only the matching word when
                // one is set, and "no" when neither is.
                if (this.DisableCheckPort || this.DisableAuthentication) // чтобы вывести информацию всю в фай
                {
                    if (this.DisableCheckPort && this.DisableAuthentication)
                    {
                        res += "port,invite";
                    }
                    else
                    {
                        res += this.DisableCheckPort ? "port" : "invite";
                    }
                }
                else
                {
                    res += "no";
                }
                res += "\r\n";

                // состояние подключения
                res += "qualify=";
                res += _keepConn ? "yes\r\n" : "no\r\n";

                if (this.QualifyFreq > 0)
                    res += "qualifyfreq=" + this.QualifyFreq.ToString() + "\r\n";

                // Кодеки
                if (CodecList.Count > 0)
                {
                    // Forces the allow list to be exactly CodecList; Unknow entries after the
                    // first one are skipped.
                    res += "disallow=all\r\n";
                    res += "allow=" + CodecList[0];
                    for (int i = 1; i < CodecList.Count; i++)
                        if (CodecList[i] != Codec.Unknow)
                            res += ',' + CodecList[i].ToString();
                    res += "\r\n";
                }

                res += "dtmfmode=" + _dtmfMode + "\r\n";
                res += "t38pt_udptl=";
                res += T38 ? "yes\r\n" : "no\r\n";
                // Reverses the constructor mapping, so "a_and_b" is written as "a,b".
                res += "nat=" + Nat.ToString().Replace("_and_", ",") + "\r\n";
                res += "directmedia=" + DirectMedia + "\r\n";

                // The blank line separates this section from the next.
                res += "\r\n";
            }
            catch
            {
            }

            return res;

        }

        #region ICloneable Members

        /// <summary>
        /// CodecList is copied into a new list, so adding or removing codecs on the clone leaves
        /// the original's list unchanged.
        /// </summary>
        public object Clone()
        {
            return new SipTrunk(ID, InContext)
            {
                CodecList = new List<Codec>(CodecList),
                DisableAuthentication = DisableAuthentication,
                DisableCheckPort = DisableCheckPort,
                Type = Type,
                FromDomain = FromDomain,
                FromUser = FromUser,
                Host = Host,
                HostPort = HostPort,
                Login = Login,
                Name = Name,
                CallBack = CallBack,
                Password = Password,
                Registration = Registration,
                QualifyFreq = QualifyFreq,
                Server = Server,
                UserForReg = UserForReg,
                PassForReg = PassForReg,
                T38 = T38,
                Nat = Nat,
                KeepConnection = KeepConnection,
                DtmfMode = DtmfMode,
                DirectMedia = DirectMedia
            };
        }

        #endregion

        #endregion Общедоступные методы
    }
}
