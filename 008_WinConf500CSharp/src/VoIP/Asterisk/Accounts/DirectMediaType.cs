namespace WinConf500_CSharp.VoIP.Asterisk.Accounts
{
    /// <summary>
    /// Direct media mode of a SIP trunk ("directmedia=yes").
    /// </summary>
    public enum DirectMediaType
    {
        yes,
        no,
        nonat,
        update,
        outgoing
    }
}
