using WinConf500_CSharp.VoIP.Asterisk.NumberPlane;

namespace WinConf500_CSharp.VoIP.Asterisk.Accounts
{
    /// <summary>
    /// A SIP or IAX user account of the board (UsersConfig.SipIaxUsers).
    /// </summary>
    public class SipIaxUser : User
    {
        public SipIaxUser(string id, InContext inContext)
            : base(id, inContext)
        {
        }
    }
}
