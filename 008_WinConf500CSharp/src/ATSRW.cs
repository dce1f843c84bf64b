namespace WinConf500_CSharp
{
    /// <summary>
    /// Направление обмена с АТС.
    /// </summary>
    public enum ATSRW { Read, Write }
}
