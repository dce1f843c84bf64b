namespace WinConf500_CSharp
{
    /// <summary>
    /// Строка списка ч/б списков главного окна: номер списка (с 0; -1000 - строка заголовка) и
    /// белый он или черный.
    /// </summary>
    public struct TBWListsID
    {
        public int listNum;
        public bool white;
    }
}
