namespace WinConf500_CSharp
{
    /// <summary>
    /// Выравнивание ячеек таблицы HTML-отчёта. Имя члена выводится как значение ALIGN
    /// (C_HTMLCreator.GetTable).
    /// </summary>
    public enum E_HorizontalAlign { LEFT, CENTER, RIGHT, JUSTIFY }
}
