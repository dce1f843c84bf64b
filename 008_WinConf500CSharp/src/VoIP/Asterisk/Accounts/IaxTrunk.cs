/*
 * Models an IAX trunk and converts it to and from config section text. One constructor sets
 * defaults; the other reads a regex Match through the Trunk and Account constructors, then its own
 * groups. ToString writes the section back as key=value lines, and Clone copies the settings into
 * a fresh instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using WinConf500_CSharp.VoIP.Asterisk.NumberPlane;

namespace WinConf500_CSharp.VoIP.Asterisk.Accounts
{
    public class IaxTrunk : Trunk, ICloneable
    {
        #region IaxTrunk Members

        private string _server;

        private UserType _type;
        private SipIaxDTMFMode _dtmfMode;

        private long _qualifyfreq;
        private bool _registration;

        #region Properties

        public string Server { get { return _server; } set { _server = value; } }

        public UserType Type { get { return _type; } set { _type = value; } }
        public SipIaxDTMFMode DtmfMode { get { return _dtmfMode; } set { _dtmfMode = value; } }


        public long QualifyFreq { get { return _qualifyfreq; } set { _qualifyfreq = value; } }
        public bool Registration { get { return _registration; } set { _registration = value; } }

        #endregion

        #endregion

        #region Constructors/Clone

        public IaxTrunk(string id, InContext inContext)
            : base(id, inContext)
        {
            _type = UserType.friend;
            _dtmfMode = SipIaxDTMFMode.Auto;

            _qualifyfreq = 60000L;
            _registration = true;
        }

        public IaxTrunk(Match match)
            : base(match) //Вызываем конструктор базового класса
        {
            // Taken from the raw matched text rather than a group, so it is true only if
            // qualify=yes appears verbatim.
            _registration = match.ToString().Contains("qualify=yes");

            // A missing or non-numeric value is ignored and leaves the field at 0, which later
            // suppresses the qualifyfreq lines.
            try { _qualifyfreq = long.Parse(match.Groups[FileConst.QUALIFY_FREQ_GR].Value); }
            catch { }

            // Unlike dtmfmode, the type group is required: an empty or unknown value makes
            // Enum.Parse throw.
            _type = (UserType)Enum.Parse(typeof(UserType), match.Groups[FileConst.TYPE_GR].Value, true);
            _dtmfMode = SipIaxDTMFMode.Auto;
            // Parsed case-sensitively; any failure keeps the Auto default set just above.
            try { _dtmfMode = (SipIaxDTMFMode)Enum.Parse(typeof(SipIaxDTMFMode), match.Groups["dtmfmode"].Value); }
            catch { }
        }

        public override string ToString()
        {
            string x = "[" + ID + "]\r\n";
            // Any exception while building the lines is swallowed, so the caller gets the text
            // built up to that point, starting with the section header.
            try
            {
                x += "type=" + Type + "\r\n";
                x += "trunk=yes\r\n";
                // An empty Password drops the secret line, and an empty Host is written as
                // host=dynamic.
                x += Password == string.Empty ? "" : "secret=" + Password + "\r\n";
                x += "context=" + InContext.Name + "\r\n";
                x += "host=";
                x += Host == string.Empty ? "dynamic\r\n" : Host + "\r\n";
                if (_registration)
                {
                    x += "qualify=yes\r\n";
                    if (QualifyFreq > 0)
                        x += "qualifyfreqok=" + QualifyFreq.ToString() + "\r\n" +
                             "qualifyfreqnotok=" + QualifyFreq.ToString() + "\r\n";
                }
                // The first codec is written as is, and later ones skip Codec._; e.g. the list [X,
                // _, Y] gives allow=X,Y after disallow=all.
                if (CodecList.Count > 0)
                {
                    x += "disallow=all\r\n";
                    x += "allow=" + CodecList[0];
                    for (int i = 1; i < CodecList.Count; i++)
                        if (CodecList[i] != Codec._)
                            x += "," + CodecList[i];
                    x += "\r\n";
                }
                x += "dtmfmode=" + _dtmfMode + "\r\n";
                x += "\r\n";
            }
            catch { }

            return x;
        }

        public object Clone()
        {
            // The codec list is copied, so editing the clone's codecs leaves this trunk untouched;
            // InContext is shared.
            return new IaxTrunk(ID, InContext)
            {
                CodecList = new List<Codec>(this.CodecList),

                Type = this.Type,
                Host = this.Host,
                Login = this.Login,
                Name = this.Name,
                Password = this.Password,
                Registration = this.Registration,
                QualifyFreq = this.QualifyFreq,
                Server = this.Server,
                DtmfMode = DtmfMode
            };
        }

        #endregion

        #region Static File Tools

        public static new class FileConst
        {
            public const string TYPE_GR = "type";
            public const string QUALIFY_FREQ_GR = "qualifyfreq";
        }

        #endregion
    }
}
