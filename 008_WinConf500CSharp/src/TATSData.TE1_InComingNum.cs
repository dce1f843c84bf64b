using System;
using COMM500;
using OtherFunc;

namespace WinConf500_CSharp
{
    public partial class TATSData
    {
        /// <summary>
        /// Входящие номера потоков E1 (таблица АТС E1_INCOMMING_NUM): по подтаблице на поток
        /// (второе слово кода - tableNum 0-3). В АТС подтаблица длиной tab_len = 5 + (num_len + 6)
        /// * rec_count байт: num_len (1 байт), rec_count (2), tab_len (2); затем записи - номер
        /// (num_len байт строки набора, дополненной нулями), тип (1), end_point (4, младший байт
        /// первым), число линий sl_count (1).
        /// </summary>
        [Serializable]
        public class TE1_InComingNum : TAbstractATSTable
        {
            const int HEADER_LEN = 5;
            const int MAX_RECORDS = 200;

            /// <summary>
            /// Виртуальный абонентский номер входящей связи и куда направить вызов по нему.
            /// </summary>
            [Serializable]
            public class TE1_InNum
            {
                public string Num = "";
                /// <summary>
                /// 0 - псевдо-СЛ, 1 - таблица наведения, 2 - команда, 3 - отсутствует.
                /// </summary>
                public byte type;
                /// <summary>
                /// Псевдо-СЛ: маска линий E1 (бит на линию); таблица наведения: её номер с 0;
                /// команда: цифры по две в байте (0 - как 10).
                /// </summary>
                public uint end_point;

                /// <summary>
                /// Число линий псевдо-СЛ (для прочих типов 0).
                /// </summary>
                public int sl_count
                {
                    get { return type == 0 ? get_stream_count(end_point) : 0; }
                }
            }

            [Serializable]
            public class TUserStruct
            {
                public TE1_InNum[] Recs = new TE1_InNum[MAX_RECORDS];
                public ushort rec_count;
                public ushort tab_len = HEADER_LEN;
                /// <summary>
                /// Длина номеров таблицы.
                /// </summary>
                public byte num_len = TE1.DEFAULT_NUM_LEN;

                public TUserStruct()
                {
                    for (int i = 0; i < Recs.Length; i++)
                        Recs[i] = new TE1_InNum();
                }

                public override bool Equals(object obj)
                {
                    TUserStruct other = obj as TUserStruct;
                    if (other == null || other.rec_count != rec_count || other.num_len != num_len || other.tab_len != tab_len)
                        return false;
                    for (int i = 0; i < rec_count; i++)
                        if (Recs[i].Num != other.Recs[i].Num || Recs[i].type != other.Recs[i].type
                            || Recs[i].end_point != other.Recs[i].end_point)
                            return false;
                    return true;
                }

                public override int GetHashCode()
                {
                    return rec_count ^ num_len << 16;
                }
            }

            /// <summary>
            /// Потоки по tableNum; null, пока данных таблицы нет.
            /// </summary>
            public TUserStruct[] userArray;

            public TE1_InComingNum(string tName, TStatus status_, TATSStructure atsStructure_)
                : base(tName, status_, atsStructure_)
            {
            }

            /// <summary>
            /// Число линий E1 (единичных битов) в маске.
            /// </summary>
            public static int get_stream_count(uint mask)
            {
                int n = 0;
                for (; mask != 0; mask >>= 1)
                    n += (int)(mask & 1);
                return n;
            }

            public override bool IsUserDataPresent()
            {
                return userArray != null;
            }

            public override void FillDefaultData()
            {
                userArray = new TUserStruct[TE1.STREAMS];
                for (int i = 0; i < userArray.Length; i++)
                    userArray[i] = new TUserStruct();
            }

            /// <summary>
            /// Читает таблицу из АТС; подтаблицы, которые в АТС ещё не записывали, - заводские.
            /// </summary>
            public override void ReadATS()
            {
                FillDefaultData();
                for (int t = 0; t < userArray.Length; t++)
                {
                    byte[] arr = ReadTable(TCOMM500.E1_INCOMMING_NUM, (ushort)t);
                    if (arr.Length == 0)
                        continue;
                    TUserStruct ust = userArray[t];
                    ust.num_len = arr[0];
                    ust.rec_count = TOtherFunc.GetWord(arr[1], arr[2]);
                    ust.tab_len = TOtherFunc.GetWord(arr[3], arr[4]);
                    int recLen = ust.num_len + 6;
                    if (arr.Length != ust.tab_len || ust.tab_len != HEADER_LEN + recLen * ust.rec_count || ust.rec_count > MAX_RECORDS)
                        throw new ApplicationException("Неверная длина таблицы \"" + tName + "\"");
                    for (int i = 0; i < ust.rec_count; i++)
                    {
                        int off = HEADER_LEN + i * recLen;
                        ust.Recs[i].Num = TGlobalPhBook.GetDial(arr, off, ust.num_len);
                        ust.Recs[i].type = arr[off + ust.num_len];
                        ust.Recs[i].end_point = BitConverter.ToUInt32(arr, off + ust.num_len + 1);
                    }
                }
            }

            public override void WriteATS()
            {
                for (int t = 0; t < userArray.Length; t++)
                {
                    TUserStruct ust = userArray[t];
                    int recLen = ust.num_len + 6;
                    byte[] arr = new byte[HEADER_LEN + recLen * ust.rec_count];
                    arr[0] = ust.num_len;
                    TOtherFunc.Get2ByteFromWord(ust.rec_count).CopyTo(arr, 1);
                    TOtherFunc.Get2ByteFromWord((ushort)arr.Length).CopyTo(arr, 3);
                    for (int i = 0; i < ust.rec_count; i++)
                    {
                        int off = HEADER_LEN + i * recLen;
                        TGlobalPhBook.PutDial(arr, off, ust.num_len, ust.Recs[i].Num);
                        arr[off + ust.num_len] = ust.Recs[i].type;
                        TOtherFunc.Get4ByteFromDWord(ust.Recs[i].end_point).CopyTo(arr, off + ust.num_len + 1);
                        arr[off + ust.num_len + 5] = (byte)ust.Recs[i].sl_count;
                    }
                    WriteTable(TCOMM500.E1_INCOMMING_NUM, (ushort)t, arr);
                }
                globalFlag = false;
            }
        }
    }
}
