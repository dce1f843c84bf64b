namespace WinConf500_CSharp.VoIP.Asterisk.Protocols
{
    /// <summary>
    /// Gatekeeper of the H.323 channel ("gatekeeper=DISABLE"); SetIpAddress writes the address
    /// H323.GkIP instead of a keyword.
    /// </summary>
    public enum Gatekeeper
    {
        DISABLE,
        DISCOVER,
        SetIpAddress
    }
}
