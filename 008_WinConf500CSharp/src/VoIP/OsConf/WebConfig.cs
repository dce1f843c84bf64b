namespace WinConf500_CSharp.VoIP.OsConf
{
    /// <summary>
    /// Settings of the board's web interface. No screen edits them and no file is read or written
    /// for them yet, so the class holds nothing.
    /// </summary>
    public class WebConfig
    {
    }
}
