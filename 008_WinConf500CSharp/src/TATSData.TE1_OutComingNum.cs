/*
 * Keeps, for each of the TE1.STREAMS E1 streams, a table of calling-party numbers with their
 * connection limit and the ports allowed to use them, and converts it to and from the exchange's
 * variable-length subtable. Each stream is a TUserStruct whose fixed Recs array is used only up to
 * rec_count. ReadATS resets everything with FillDefaultData, then parses each subtable with a
 * running offset, because records differ in length by their port count. WriteATS builds each
 * subtable in a byte list and fills in its total length last. Equals compares two streams field by
 * field over the used records.
 */
using System;
using System.Collections.Generic;
using COMM500;
using OtherFunc;

namespace WinConf500_CSharp
{
    public partial class TATSData
    {
        /// <summary>
        /// Исходящие номера потоков E1 (таблица АТС E1_OUTCOMMING_NUM): по подтаблице на поток
        /// (второе слово кода - tableNum 0-3). В АТС подтаблица длиной tab_len = 5 + (num_len + 3)
        /// * rec_count + 2 * (число портов всех записей) байт: num_len (1 байт), rec_count (2),
        /// tab_len (2); затем записи - номер (num_len байт строки набора, дополненной нулями),
        /// lim (1), число портов (2), серийные номера портов (по 2 байта; 0xFFFF - все абоненты).
        /// Все слова - младший байт первым.
        /// </summary>
        [Serializable]
        public class TE1_OutComingNum : TAbstractATSTable
        {
            /// <summary>
            /// Size of the header (num_len, rec_count, tab_len) that comes before the first record.
            /// </summary>
            const int HEADER_LEN = 5;
            /// <summary>
            /// Capacity of Recs; ReadATS rejects a subtable that declares more records than this.
            /// </summary>
            const int MAX_RECORDS = 300;

            /// <summary>
            /// Номер вызывающей стороны и абоненты, которые им пользуются.
            /// </summary>
            [Serializable]
            public class TE1_OutNum
            {
                /// <summary>
                /// Номер вызывающей стороны вместе с префиксом потока (TE1.Calling_Prefix).
                /// </summary>
                public string outnum = "";
                /// <summary>
                /// Наибольшее число одновременных соединений с этим номером (1-30).
                /// </summary>
                public byte lim = 1;
                /// <summary>
                /// Серийные номера портов абонентов; 0xFFFF - все абоненты.
                /// </summary>
                public List<ushort> ports = new List<ushort>();
            }

            [Serializable]
            public class TUserStruct
            {
                /// <summary>
                /// Filled with empty records in advance; only the first rec_count entries are
                /// meaningful, and the rest keep their default values.
                /// </summary>
                public TE1_OutNum[] Recs = new TE1_OutNum[MAX_RECORDS];
                public ushort rec_count;
                public ushort tab_len = HEADER_LEN;
                /// <summary>
                /// Длина номеров таблицы.
                /// </summary>
                public byte num_len = TE1.DEFAULT_NUM_LEN;

                public TUserStruct()
                {
                    for (int i = 0; i < Recs.Length; i++)
                        Recs[i] = new TE1_OutNum();
                }

                public override bool Equals(object obj)
                {
                    TUserStruct other = obj as TUserStruct;
                    // Compares only the header fields and the first rec_count records; ports must
                    // match in the same order, so the same ports listed in a different order count
                    // as different.
                    if (other == null || other.rec_count != rec_count || other.num_len != num_len || other.tab_len != tab_len)
                        return false;
                    for (int i = 0; i < rec_count; i++)
                    {
                        if (Recs[i].outnum != other.Recs[i].outnum || Recs[i].lim != other.Recs[i].lim
                            || Recs[i].ports.Count != other.Recs[i].ports.Count)
                            return false;
                        for (int j = 0; j < Recs[i].ports.Count; j++)
                            if (Recs[i].ports[j] != other.Recs[i].ports[j])
                                return false;
                    }
                    return true;
                }

                /// <summary>
                /// Built from rec_count and num_len, which Equals also requires to match, so equal
                /// objects hash alike; &lt;&lt; binds tighter than ^.
                /// </summary>
                public override int GetHashCode()
                {
                    return rec_count ^ num_len << 16;
                }
            }

            /// <summary>
            /// Потоки по tableNum; null, пока данных таблицы нет.
            /// </summary>
            public TUserStruct[] userArray;

            public TE1_OutComingNum(string tName, TStatus status_, TATSStructure atsStructure_)
                : base(tName, status_, atsStructure_)
            {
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
                // The reset is required before parsing because records are filled by appending to
                // ports; reusing the old records would add ports to the ones already there.
                FillDefaultData();
                for (int t = 0; t < userArray.Length; t++)
                {
                    byte[] arr = ReadTable(TCOMM500.E1_OUTCOMMING_NUM, (ushort)t);
                    if (arr.Length == 0)
                        continue;
                    TUserStruct ust = userArray[t];
                    ust.num_len = arr[0];
                    ust.rec_count = TOtherFunc.GetWord(arr[1], arr[2]);
                    ust.tab_len = TOtherFunc.GetWord(arr[3], arr[4]);
                    // The declared length must equal the received length; the records themselves
                    // are checked only afterwards, because their total size depends on the port
                    // counts that are read.
                    if (arr.Length != ust.tab_len || ust.rec_count > MAX_RECORDS)
                        throw new ApplicationException("Неверная длина таблицы \"" + tName + "\"");
                    int off = HEADER_LEN;
                    for (int i = 0; i < ust.rec_count; i++)
                    {
                        TE1_OutNum rec = ust.Recs[i];
                        rec.outnum = TGlobalPhBook.GetDial(arr, off, ust.num_len);
                        off += ust.num_len;
                        rec.lim = arr[off];
                        // The port count is a two-byte word after lim; off then skips lim and the
                        // count together. Example with num_len 7 and 2 ports: the record spans 7 +
                        // 1 + 2 + 2 * 2 = 14 bytes.
                        int count = TOtherFunc.GetWord(arr[off + 1], arr[off + 2]);
                        off += 3;
                        for (int j = 0; j < count; j++, off += 2)
                            rec.ports.Add(TOtherFunc.GetWord(arr[off], arr[off + 1]));
                    }
                    // After the last record the offset must land exactly on the end of the buffer;
                    // leftover bytes mean the header and the records disagree.
                    if (off != arr.Length)
                        throw new ApplicationException("Неверная длина таблицы \"" + tName + "\"");
                }
            }

            public override void WriteATS()
            {
                for (int t = 0; t < userArray.Length; t++)
                {
                    TUserStruct ust = userArray[t];
                    List<byte> arr = new List<byte>();
                    arr.Add(ust.num_len);
                    arr.AddRange(TOtherFunc.Get2ByteFromWord(ust.rec_count));
                    // Placeholder for tab_len, which is known only after all records are appended
                    // and is written in at offset 3 below. Example: one record with num_len 7 and
                    // 2 ports gives 5 + 14 = 19 bytes, so 19 is written there.
                    arr.AddRange(new byte[2]);
                    for (int i = 0; i < ust.rec_count; i++)
                    {
                        TE1_OutNum rec = ust.Recs[i];
                        // A new array is all zeros, so any bytes PutDial does not write stay zero,
                        // and the number always adds exactly num_len bytes.
                        byte[] num = new byte[ust.num_len];
                        TGlobalPhBook.PutDial(num, 0, num.Length, rec.outnum);
                        arr.AddRange(num);
                        arr.Add(rec.lim);
                        arr.AddRange(TOtherFunc.Get2ByteFromWord((ushort)rec.ports.Count));
                        foreach (ushort port in rec.ports)
                            arr.AddRange(TOtherFunc.Get2ByteFromWord(port));
                    }
                    byte[] table = arr.ToArray();
                    TOtherFunc.Get2ByteFromWord((ushort)table.Length).CopyTo(table, 3);
                    WriteTable(TCOMM500.E1_OUTCOMMING_NUM, (ushort)t, table);
                }
                // Cleared only after every stream's subtable has been written; if a WriteTable
                // call throws, the flag keeps its previous value.
                globalFlag = false;
            }
        }
    }
}
