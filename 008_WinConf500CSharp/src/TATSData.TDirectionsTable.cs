using System;
using COMM500;
using Types;

namespace WinConf500_CSharp
{
    public partial class TATSData
    {
        /// <summary>
        /// Таблицы наведения (таблица АТС DIRECTIONS_TABLE): 99 таблиц, в каждой до 64 АЛ. В АТС:
        /// списки АЛ таблиц подряд, каждый - серийные номера по 2 байта и 0xFFFF в конце.
        /// </summary>
        [Serializable]
        public class TDirectionsTable : TAbstractATSTable
        {
            [Serializable]
            public class TUserStruct
            {
                public TPortList portArray = new TPortList();
            }

            /// <summary>
            /// Таблица с индексом i имеет номер i + 1; null, пока данных нет.
            /// </summary>
            public TDirectionsTableData userArray;

            public TDirectionsTable(string tName, TStatus status_, TATSStructure atsStructure_)
                : base(tName, status_, atsStructure_)
            {
            }

            public override bool IsUserDataPresent()
            {
                return userArray != null;
            }

            public override void FillDefaultData()
            {
                userArray = new TDirectionsTableData(status.maxDirectionsNum);
                for (int i = 0; i < userArray.Length; i++)
                    userArray[i] = new TUserStruct();
            }

            /// <summary>
            /// Число АЛ в таблице с индексом tableIdx (с 0).
            /// </summary>
            public int GetTableLengthInALs(int tableIdx)
            {
                return userArray[tableIdx].portArray.Count;
            }

            /// <summary>
            /// Читает таблицу из АТС; таблицу, которую в АТС ещё не записывали, - заводскую.
            /// </summary>
            public override void ReadATS()
            {
                byte[] arr = ReadTable(TCOMM500.DIRECTIONS_TABLE, 0);
                FillDefaultData();
                if (arr.Length == 0)
                    return;
                TPortList[] lists = TPortListsCodec.FromBytes(arr, userArray.Length, PortType.AL, tName);
                for (int i = 0; i < userArray.Length; i++)
                    userArray[i].portArray = lists[i];
            }

            public override void WriteATS()
            {
                TPortList[] lists = new TPortList[userArray.Length];
                for (int i = 0; i < userArray.Length; i++)
                    lists[i] = userArray[i].portArray;
                WriteTable(TCOMM500.DIRECTIONS_TABLE, 0, TPortListsCodec.ToBytes(lists));
                globalFlag = false;
            }
        }
    }
}
