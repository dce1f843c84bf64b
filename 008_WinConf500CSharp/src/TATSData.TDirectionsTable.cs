using System;
using COMM500;

namespace WinConf500_CSharp
{
    public partial class TATSData
    {
        /// <summary>
        /// Таблицы наведения (таблица АТС DIRECTIONS_TABLE): 99 таблиц, в каждой до 64 АЛ. В АТС:
        /// списки АЛ таблиц подряд, каждый - серийные номера по 2 байта и 0xFFFF в конце.
        /// Таблица с индексом i имеет номер i + 1.
        /// </summary>
        [Serializable]
        public class TDirectionsTable : TPortListsTable<TDirectionsTableData>
        {
            public TDirectionsTable(string tName, TStatus status_, TATSStructure atsStructure_)
                : base(tName, status_, atsStructure_, TCOMM500.DIRECTIONS_TABLE, 0)
            {
            }

            protected override TDirectionsTableData CreateData()
            {
                return new TDirectionsTableData(status.maxDirectionsNum);
            }

            /// <summary>
            /// Число АЛ в таблице с индексом tableIdx (с 0).
            /// </summary>
            public int GetTableLengthInALs(int tableIdx)
            {
                return userArray[tableIdx].portArray.Count;
            }
        }
    }
}
