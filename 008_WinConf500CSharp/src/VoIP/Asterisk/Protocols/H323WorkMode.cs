namespace WinConf500_CSharp.VoIP.Asterisk.Protocols
{
    /// <summary>
    /// Work mode of the H.323 channel: Endpoint is written "gateway=yes", Gateway "gateway=no".
    /// </summary>
    public enum H323WorkMode
    {
        Gateway,
        Endpoint
    }
}
