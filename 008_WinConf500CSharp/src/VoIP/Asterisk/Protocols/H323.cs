/*
 * Holds the H.323 settings of an Asterisk configuration and converts them to and from the text of
 * a [general] section. The parameterless constructor fills the fields with defaults. The other
 * constructor reads them from a regex Match whose named groups are listed in FileConst. ToString
 * writes the fields back as CRLF-terminated key=value lines, adding fixed e164 and logfile lines.
 * Between the two, callers adjust the settings through the properties.
 */
namespace WinConf500_CSharp.VoIP.Asterisk.Protocols
{
    using System;
    using System.Collections.Generic;
    using System.Net;
    using System.Text.RegularExpressions;
    using WinConf500_CSharp.VoIP.Asterisk;
    using WinConf500_CSharp.VoIP.Asterisk.NumberPlane;

    public class H323
    {
        private bool _enabled;
        private List<Codec> _codecList;
        private string _callerID;
        private NumberPlane.InContext _defaultInContext;
        private H323DtmfMode _dtmfMode;
        private string _h323id;
        private Gatekeeper _gatekeeper;
        /// <summary>
        /// Used only when _gatekeeper is SetIpAddress; ToString calls ToString on it in that case,
        /// so it must then be non-null.
        /// </summary>
        private IPAddress _gkIP;
        private H323WorkMode _mode;
        private ushort _tcpPort;
        public const string ProtocolName = "H.323";

        public H323()
        {
            this.SetDefaultValues();
        }

        /// <summary>
        /// The match must expose the groups named in FileConst; any bindaddr other than the two
        /// literal addresses, including an empty one, throws.
        /// </summary>
        public H323(Match match)
        {
            switch (match.Groups["bindaddr"].Value)
            {
                case "0.0.0.0":
                {
                    this._enabled = true;
                    break;
                }
                case "127.0.0.1":
                {
                    this._enabled = false;
                    break;
                }
                default:
                {
                    throw new Exception("Некорректное значение bindaddr");
                }
            }
            // An empty port group leaves _tcpPort at 0, because this constructor does not call
            // SetDefaultValues; text that is non-numeric or above 65535 makes Convert.ToUInt16
            // throw.
            string str2 = match.Groups["port"].Value;
            if (str2 != string.Empty)
            {
                this._tcpPort = Convert.ToUInt16(str2);
            }
            // "yes" maps to Endpoint, and any other text, including empty, maps to Gateway;
            // ToString reverses this, so Endpoint is written back as "yes".
            this._mode = (match.Groups["gateway"].Value != "yes") ? H323WorkMode.Gateway : H323WorkMode.Endpoint;
            this._h323id = match.Groups["h323id"].Value;
            this._callerID = match.Groups["callerid"].Value;
            string input = match.Groups["gatekeeper"].Value;
            try
            {
                this._gatekeeper = (Gatekeeper) Enum.Parse(typeof(Gatekeeper), input);
            }
            catch
            {
                this._gatekeeper = Gatekeeper.SetIpAddress;
                this._gkIP = IPAddress.Parse(input);
            }
            this._defaultInContext = new NumberPlane.InContext();
            this._defaultInContext.Name = match.Groups["context"].Value;
            // The value must be an H323DtmfMode member name or a number; an empty group makes
            // Enum.Parse throw.
            this._dtmfMode = (H323DtmfMode) Enum.Parse(typeof(H323DtmfMode), match.Groups["dtmfmode"].Value);
            this._codecList = new List<Codec>();
            // Each capture of the repeated codec group becomes one entry in capture order; with no
            // captures the list stays empty.
            foreach (Capture capture in match.Groups["codec"].Captures)
            {
                this._codecList.Add((Codec) Enum.Parse(typeof(Codec), capture.Value));
            }
        }

        public override string ToString()
        {
            string text = "[general]\r\n";
            text = text + "bindaddr=" + (this._enabled ? "0.0.0.0" : "127.0.0.1") + "\r\n";
            text = text + "port=" + this._tcpPort + "\r\n";
            text = text + "gateway=" + ((this._mode == H323WorkMode.Endpoint) ? "yes" : "no") + "\r\n";
            text = text + (!(this._h323id == string.Empty) ? ("h323id=" + this._h323id + "\r\n") : "");
            text = text + (!(this._callerID == string.Empty) ? ("callerid=" + this._callerID + "\r\n") : "");
            // This line has no line ending of its own; the next line starts with CRLF to finish
            // it.
            text = text + "gatekeeper=" + ((this._gatekeeper == Gatekeeper.SetIpAddress) ? this._gkIP.ToString() : this._gatekeeper.ToString());
            text = text + "\r\ncontext=" + this._defaultInContext.Name + "\r\n";
            text = text + "dtmfmode=" + this._dtmfMode + "\r\n";
            // Writing disallow=all before the allow lines makes the enabled codecs exactly those
            // in _codecList, in list order.
            text = text + "disallow=all\r\n";
            // The lambda appends to the captured local text, so each codec adds one allow line.
            this._codecList.ForEach(item => text = text + "allow=" + item + "\r\n");
            // The e164 and logfile lines are constant and do not come from any field.
            text = text + "e164=100\r\n";
            return (text + "logfile=/var/log/asterisk/h323_log\r\n\r\n");
        }

        public bool Enabled
        {
            get
            {
                return this._enabled;
            }
            set
            {
                this._enabled = value;
            }
        }

        public ushort TcpPort
        {
            get
            {
                return this._tcpPort;
            }
            set
            {
                this._tcpPort = value;
            }
        }

        public H323WorkMode Mode
        {
            get
            {
                return this._mode;
            }
            set
            {
                this._mode = value;
            }
        }

        public string H323ID
        {
            get
            {
                return this._h323id;
            }
            set
            {
                this._h323id = value;
            }
        }

        public string CallerID
        {
            get
            {
                return this._callerID;
            }
            set
            {
                this._callerID = value;
            }
        }

        public Gatekeeper Gatekeeper
        {
            get
            {
                return this._gatekeeper;
            }
            set
            {
                this._gatekeeper = value;
            }
        }

        public IPAddress GkIP
        {
            get
            {
                return this._gkIP;
            }
            set
            {
                this._gkIP = value;
            }
        }

        /// <summary>
        /// ToString reads only the Name of this context.
        /// </summary>
        public NumberPlane.InContext DefaultInContext
        {
            get
            {
                return this._defaultInContext;
            }
            set
            {
                this._defaultInContext = value;
            }
        }

        public H323DtmfMode DtmfMode
        {
            get
            {
                return this._dtmfMode;
            }
            set
            {
                this._dtmfMode = value;
            }
        }

        /// <summary>
        /// Returns the same list instance, so a caller's changes to it show up in later ToString
        /// output.
        /// </summary>
        public List<Codec> CodecList
        {
            get
            {
                return this._codecList;
            }
            set
            {
                this._codecList = value;
            }
        }

        public void SetDefaultValues()
        {
            this._enabled = false;
            // 0x6b8 is 1720, the standard H.323 call-signalling TCP port.
            this._tcpPort = 0x6b8;
            this._mode = H323WorkMode.Endpoint;
            this._h323id = "IP500";
            this._callerID = "IP500";
            this._gatekeeper = Gatekeeper.DISABLE;
            // With the gatekeeper set to DISABLE, ToString writes the enum name, so a null address
            // is never read.
            this._gkIP = null;
            this._defaultInContext = new NumberPlane.InContext();
            this._defaultInContext.Name = "from-h323-users";
            this._dtmfMode = H323DtmfMode.rfc2833;
            this._codecList = new List<Codec>();
            this._codecList.AddRange(new Codec[] { Codec.ulaw, Codec.gsm });
        }

        /// <summary>
        /// Names of the regex groups that the parsing constructor reads; that constructor uses the
        /// same strings as literals, so a renamed group must be changed in both places.
        /// </summary>
        public static class FileConst
        {
            public const string BIND_ADDR_GR = "bindaddr";
            public const string CALLER_ID_GR = "callerid";
            public const string CODEC_GR = "codec";
            public const string CONTEXT_GR = "context";
            public const string DTMF_GR = "dtmfmode";
            public const string GATEKEEPER_GR = "gatekeeper";
            public const string GATEWAY_GR = "gateway";
            public const string H323_ID_GR = "h323id";
            public const string PORT_GR = "port";
        }
    }
}
