using System;
using COMM500;
using Types;

namespace WinConf500_CSharp
{
    public partial class TATSData
    {
        /// <summary>
        /// Карта ГГС (таблица АТС GGS_MAP): 10 групп громкоговорящей связи с номерами 540-549. В
        /// АТС: списки портов групп подряд, каждый - серийные номера по 2 байта и 0xFFFF в конце.
        /// </summary>
        [Serializable]
        public class TGGS : TAbstractATSTable
        {
            [Serializable]
            public class TUserStruct
            {
                public TPortList portArray = new TPortList();
            }

            /// <summary>
            /// Группа с индексом i имеет номер 540 + i; null, пока данных нет.
            /// </summary>
            public TGGSData userArray;

            public TGGS(string tName, TStatus status_, TATSStructure atsStructure_)
                : base(tName, status_, atsStructure_)
            {
            }

            public override bool IsUserDataPresent()
            {
                return userArray != null;
            }

            public override void FillDefaultData()
            {
                userArray = new TGGSData(status.maxDFNum);
                for (int i = 0; i < userArray.Length; i++)
                    userArray[i] = new TUserStruct();
            }

            /// <summary>
            /// Читает таблицу из АТС; таблицу, которую в АТС ещё не записывали, - заводскую.
            /// </summary>
            public override void ReadATS()
            {
                byte[] arr = ReadTable(TCOMM500.GGS_MAP_1, TCOMM500.GGS_MAP_2);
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
                WriteTable(TCOMM500.GGS_MAP_1, TCOMM500.GGS_MAP_2, TPortListsCodec.ToBytes(lists));
                globalFlag = false;
            }
        }
    }
}
