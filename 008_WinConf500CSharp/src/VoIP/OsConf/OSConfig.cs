/*
 * Groups the network and web settings of the operating system configuration; the constructor
 * creates a default instance of each, so both properties are non-null until a caller assigns null.
 */
namespace WinConf500_CSharp.VoIP.OsConf
{
    public class OSConfig
    {
        private NetworkConfig _netWork;
        private WebConfig _web;

        public NetworkConfig NetWork
        {
            get
            {
                return _netWork;
            }
            set
            {
                _netWork = value;
            }
        }
        public WebConfig Web
        {
            get
            {
                return _web;
            }
            set
            {
                _web = value;
            }
        }

        public OSConfig()
        {
            this._netWork = new NetworkConfig();
            this._web = new WebConfig();
        }
    }
}
