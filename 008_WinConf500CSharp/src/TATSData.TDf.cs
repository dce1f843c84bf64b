using System;
using COMM500;
using OtherFunc;
using Types;

namespace WinConf500_CSharp
{
    public partial class TATSData
    {
        /// <summary>
        /// Домофоны: 10 домофонов (номера 01-10). В АТС две таблицы: DF_MAP - порт (АЛ) каждого
        /// домофона, серийный номер по 2 байта (0xFFFF - нет); DF_SETS - по 32 байта
        /// (DF_SETS_TABLE_LENGTH) на домофон: 0-29 - номера таблиц наведения [тип дня 0-2][зона
        /// 0-9] (0 - нет), 30-31 - нули.
        /// </summary>
        [Serializable]
        public class TDf : TAbstractATSTable
        {
            const int SETS_LEN = OtherFunc.TCONST.DF_SETS_TABLE_LENGTH;
            const ushort NO_PORT = 0xFFFF;

            [Serializable]
            public class TUserStruct
            {
                /// <summary>
                /// АЛ домофона; null - нет.
                /// </summary>
                public TPort port;
                /// <summary>
                /// Наведение вызова домофона: номер таблицы наведения (1-99, 0 - нет) по типу дня
                /// (будний, выходной, особый) и временной зоне (0-9).
                /// </summary>
                public byte[,] navigationArray = new byte[TCalendarException.DAY_TYPES, TCalendarException.ZONES];

                public object Clone()
                {
                    TUserStruct copy = new TUserStruct();
                    copy.port = port == null ? null : port.Clone();
                    copy.navigationArray = (byte[,])navigationArray.Clone();
                    return copy;
                }
            }

            /// <summary>
            /// Домофон с индексом i имеет номер i + 1; исключение, пока данных нет.
            /// </summary>
            public TDfData userArray { get { return Data(data); } set { data = value; } }
            TDfData data;

            public TDf(string tName, TStatus status_, TATSStructure atsStructure_)
                : base(tName, status_, atsStructure_)
            {
            }

            public override bool IsUserDataPresent()
            {
                return data != null;
            }

            public override void FillDefaultData()
            {
                userArray = new TDfData(status.maxDFNum);
                for (int i = 0; i < userArray.Length; i++)
                    userArray[i] = new TUserStruct();
            }

            /// <summary>
            /// true, если домофон idx отличается от копии oldClone (TUserStruct.Clone()).
            /// </summary>
            public bool CompareUserStruct(object oldClone, int idx)
            {
                TUserStruct old = (TUserStruct)oldClone;
                TUserStruct cur = userArray[idx];
                if ((old.port == null) != (cur.port == null))
                    return true;
                if (old.port != null && old.port.serialNum != cur.port.serialNum)
                    return true;
                for (int r = 0; r < old.navigationArray.GetLength(0); r++)
                    for (int c = 0; c < old.navigationArray.GetLength(1); c++)
                        if (old.navigationArray[r, c] != cur.navigationArray[r, c])
                            return true;
                return false;
            }

            /// <summary>
            /// Читает таблицы из АТС; таблицу, которую в АТС ещё не записывали, - заводскую.
            /// </summary>
            public override void ReadATS()
            {
                byte[] map = ReadTable(TCOMM500.DF_MAP_1, TCOMM500.DF_MAP_2);
                byte[] sets = ReadTable(TCOMM500.DF_SETS, 0);
                FillDefaultData();
                if ((map.Length > 0 && map.Length != userArray.Length * 2) ||
                    (sets.Length > 0 && sets.Length != userArray.Length * SETS_LEN))
                    throw new ApplicationException("Неверная длина таблицы \"" + tName + "\"");
                for (int i = 0; i < userArray.Length; i++)
                {
                    ushort serial = map.Length > 0 ? TOtherFunc.GetWord(map[2 * i], map[2 * i + 1]) : NO_PORT;
                    if (serial != NO_PORT)
                    {
                        userArray[i].port = new TPort();
                        userArray[i].port.portType = PortType.AL;
                        userArray[i].port.serialNum = serial;
                    }
                    if (sets.Length > 0)
                        Buffer.BlockCopy(sets, i * SETS_LEN, userArray[i].navigationArray, 0, userArray[i].navigationArray.Length);
                }
            }

            public override void WriteATS()
            {
                byte[] map = new byte[userArray.Length * 2];
                byte[] sets = new byte[userArray.Length * SETS_LEN];
                for (int i = 0; i < userArray.Length; i++)
                {
                    TOtherFunc.Get2ByteFromWord(userArray[i].port == null ? NO_PORT : userArray[i].port.serialNum).CopyTo(map, 2 * i);
                    Buffer.BlockCopy(userArray[i].navigationArray, 0, sets, i * SETS_LEN, userArray[i].navigationArray.Length);
                }
                WriteTable(TCOMM500.DF_MAP_1, TCOMM500.DF_MAP_2, map);
                WriteTable(TCOMM500.DF_SETS, 0, sets);
                globalFlag = false;
            }
        }
    }
}
