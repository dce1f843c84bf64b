namespace WinConf500_CSharp.VoIP.OsConf
{
    /// <summary>
    /// How the board's eth0 gets its address ("iface eth0 inet dhcp" or "inet static").
    /// </summary>
    public enum NetworkType
    {
        DHCP,
        Static
    }
}
