/*
 * Holds TPortListRecord entries of the directions tables through the generic TTableData base.
 */
using System;

namespace WinConf500_CSharp
{
    /// <summary>
    /// Таблицы наведения (TATSData.TDirectionsTable.userArray).
    /// </summary>
    [Serializable]
    public class TDirectionsTableData : TTableData<TPortListRecord>
    {
        public TDirectionsTableData(int length)
            : base(length)
        {
        }
    }
}
