namespace WinConf500_CSharp
{
    /// <summary>
    /// Происхождение образа конфигурации: прочитан из АТС, создан заново или прочитан из файла.
    /// </summary>
    public enum TypeImage { ats, newImage, file }
}
