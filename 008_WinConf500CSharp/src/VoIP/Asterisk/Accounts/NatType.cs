namespace WinConf500_CSharp.VoIP.Asterisk.Accounts
{
    /// <summary>
    /// NAT mode of a SIP trunk ("nat=no"); "_and_" in a name is "," in the file
    /// ("nat=force_rport,comedia").
    /// </summary>
    public enum NatType
    {
        no,
        yes,
        force_rport,
        comedia,
        force_rport_and_comedia
    }
}
