namespace WinConf500_CSharp.VoIP.Asterisk.Accounts
{
    /// <summary>
    /// Asterisk account type ("type=friend").
    /// </summary>
    public enum UserType
    {
        friend,
        peer,
        user
    }
}
