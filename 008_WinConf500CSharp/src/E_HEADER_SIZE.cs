namespace WinConf500_CSharp
{
    /// <summary>
    /// Размер заголовка HTML-отчёта. Имя члена выводится как тег (C_HTMLCreator.GetHeader).
    /// </summary>
    public enum E_HEADER_SIZE { H1, H2, H3, H4, H5, H6 }
}
