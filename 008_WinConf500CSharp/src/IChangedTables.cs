namespace WinConf500_CSharp
{
    /// <summary>
    /// Таблица, записи которой отмечаются для записи в АТС.
    /// </summary>
    public interface IChangedTables
    {
        /// <summary>
        /// Отмечает (flag = true) или снимает отметку со всех записей таблицы; afterEdit = true,
        /// когда отметка ставится по итогам редактирования.
        /// </summary>
        void SetAllChanges(bool flag, bool afterEdit);
    }
}
