namespace WinConf500_CSharp.VoIP.Asterisk.NumberPlane
{
    /// <summary>
    /// A context of the dial plan (extensions.ael), found by its name.
    /// </summary>
    public abstract class Context
    {
        public string Name { get; set; }
    }
}
