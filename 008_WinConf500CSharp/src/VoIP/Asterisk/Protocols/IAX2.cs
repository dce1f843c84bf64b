namespace WinConf500_CSharp.VoIP.Asterisk.Protocols
{
    /// <summary>
    /// IAX2 protocol settings of the board (iax.conf [general]). No screen edits them and no file is read or written
    /// for them yet, so the class holds nothing.
    /// </summary>
    public class IAX2
    {
    }
}
