namespace WinConf500_CSharp.VoIP.Asterisk.NumberPlane
{
    /// <summary>
    /// The dial-plan context that the incoming calls of an account or trunk land in
    /// ("context=" + Name), e.g. "from-h323-users".
    /// </summary>
    public class InContext : Context
    {
    }
}
