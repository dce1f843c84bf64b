namespace WinConf500_CSharp
{
    /// <summary>
    /// Таблица, которую можно прочитать из АТС, заполнить тестовыми данными и записать в АТС.
    /// </summary>
    public interface IRWATSandFile
    {
        void ReadATS();
        void TestFillTable();
        void WriteATS();
    }
}
