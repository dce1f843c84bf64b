namespace WinConf500_CSharp.VoIP.Asterisk.Accounts
{
    /// <summary>
    /// DTMF mode of a SIP or IAX trunk ("dtmfmode=Auto"; Asterisk reads the keyword in any case).
    /// </summary>
    public enum SipIaxDTMFMode
    {
        Auto,
        rfc2833,
        info,
        inband
    }
}
