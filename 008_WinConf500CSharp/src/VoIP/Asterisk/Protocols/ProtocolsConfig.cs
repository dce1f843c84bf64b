/*
 * Groups one settings object for each of SIP, IAX2, H.323, RTP and STUN, exposed as replaceable
 * properties.
 */
namespace WinConf500_CSharp.VoIP.Asterisk.Protocols
{
    public class ProtocolsConfig
    {
        //&m
        private SIP _sip;
        private IAX2 _iax2;
        private H323 _h323;
        private RTP _rtp;
        private STUN _stun;

        public SIP Sip
        {
            get { return _sip; }
            set { _sip = value; }
        }

        public IAX2 Iax2
        {
            get { return _iax2; }
            set { _iax2 = value; }
        }

        public H323 H323
        {
            get { return _h323; }
            set { _h323 = value; }
        }

        public RTP Rtp
        {
            get { return _rtp; }
            set { _rtp = value; }
        }

        public STUN Stun
        {
            get { return _stun; }
            set { _stun = value; }
        }

        //&c
        public ProtocolsConfig()
        {
            // All five are created here, so each property is non-null until a caller assigns null.
            _sip = new SIP();
            _iax2 = new IAX2();
            _h323 = new H323();
            _rtp = new RTP();
            _stun = new STUN();
        }
    }
}
