using System;

namespace WinConf500_CSharp
{
    /// <summary>
    /// Таблицы наведения (TATSData.TDirectionsTable.userArray).
    /// </summary>
    [Serializable]
    public class TDirectionsTableData : TTableData<TATSData.TDirectionsTable.TUserStruct>
    {
        public TDirectionsTableData(int length)
            : base(length)
        {
        }
    }
}
