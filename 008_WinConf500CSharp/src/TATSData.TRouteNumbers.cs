using System;
using System.Collections.Generic;
using COMM500;
using OtherFunc;
using Types;

namespace WinConf500_CSharp
{
    public partial class TATSData
    {
        /// <summary>
        /// Маршрутные номера (таблица АТС ROUTE_NUMBERS): строки "набранный номер - СЛ или группа
        /// СЛ", которую выбирает TRouteNumbersAddForm. В АТС: строки подряд, по 19 байт: номер
        /// (16 байт строки набора, TOtherFunc.ConvertExtNumToByteListNew, нули в конце),
        /// серийный номер СЛ (2 байта, 0xFFFF - нет), индекс группы СЛ (1 байт, 0xFF - нет).
        /// </summary>
        [Serializable]
        public class TRouteNumbers : TAbstractATSTable
        {
            public const byte NO_GROUP = 0xFF;
            const int NUM_LEN = 16;
            const int REC_LEN = NUM_LEN + 3;

            [Serializable]
            public class TUserStruct
            {
                /// <summary>
                /// Набранный маршрутный номер.
                /// </summary>
                public string num = "";
                /// <summary>
                /// СЛ, на которую ведёт номер; null - номер ведёт на группу slGroup.
                /// </summary>
                public TPort sl;
                /// <summary>
                /// Индекс группы СЛ (TSLGroup.userArray); NO_GROUP - номер ведёт на СЛ sl.
                /// </summary>
                public byte slGroup = NO_GROUP;
            }

            /// <summary>
            /// null, пока данных таблицы нет.
            /// </summary>
            public List<TUserStruct> userList;

            public TRouteNumbers(string tName, TStatus status_, TATSStructure atsStructure_)
                : base(tName, status_, atsStructure_)
            {
            }

            public override bool IsUserDataPresent()
            {
                return userList != null;
            }

            public override void FillDefaultData()
            {
                userList = new List<TUserStruct>();
            }

            /// <summary>
            /// Читает таблицу из АТС; таблицу, которую в АТС ещё не записывали, - заводскую
            /// (пустую).
            /// </summary>
            public override void ReadATS()
            {
                byte[] arr = ReadTable(TCOMM500.ROUTE_NUMBERS, 0);
                FillDefaultData();
                if (arr.Length % REC_LEN != 0)
                    throw new ApplicationException("Неверная длина таблицы \"" + tName + "\"");
                for (int pos = 0; pos < arr.Length; pos += REC_LEN)
                {
                    TUserStruct rec = new TUserStruct();
                    rec.num = TGlobalPhBook.GetDial(arr, pos, NUM_LEN);
                    ushort serial = TOtherFunc.GetWord(arr[pos + NUM_LEN], arr[pos + NUM_LEN + 1]);
                    if (serial != 0xFFFF)
                        rec.sl = new TPort() { serialNum = serial, portType = PortType.SL };
                    rec.slGroup = arr[pos + NUM_LEN + 2];
                    userList.Add(rec);
                }
            }

            public override void WriteATS()
            {
                byte[] arr = new byte[userList.Count * REC_LEN];
                for (int i = 0; i < userList.Count; i++)
                {
                    int pos = i * REC_LEN;
                    TGlobalPhBook.PutDial(arr, pos, NUM_LEN, userList[i].num);
                    ushort serial = userList[i].sl == null ? (ushort)0xFFFF : userList[i].sl.serialNum;
                    TOtherFunc.Get2ByteFromWord(serial).CopyTo(arr, pos + NUM_LEN);
                    arr[pos + NUM_LEN + 2] = userList[i].slGroup;
                }
                WriteTable(TCOMM500.ROUTE_NUMBERS, 0, arr);
                globalFlag = false;
            }
        }
    }
}
