namespace WinConf500_CSharp.VoIP.Asterisk.Protocols
{
    /// <summary>
    /// STUN (NAT traversal) settings of the board. No screen edits them and no file is read or written
    /// for them yet, so the class holds nothing.
    /// </summary>
    public class STUN
    {
    }
}
