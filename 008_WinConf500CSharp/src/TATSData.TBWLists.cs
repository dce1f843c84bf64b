/*
 * Holds the white and black number lists and moves them between the exchange and memory. ReadATS
 * and WriteATS each handle the white table and then the black table through one shared pair of
 * helpers, ReadLists and WriteLists, which use the same layout: for each list a count byte
 * followed by that many NUM_LEN-byte records. NewLists gives every list slot an empty List, so no
 * slot is null once data is present. IsUserDataPresent looks only at whiteLists, so both arrays
 * are expected to be set together.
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
        /// Белые (24) и черные (8) списки номеров (таблицы АТС W_LISTS и B_LISTS). В АТС каждая
        /// таблица - списки подряд: байт числа номеров списка, затем номера по 24 байта строки
        /// набора (TOtherFunc.ConvertExtNumToByteListNew), дополненной нулями.
        /// </summary>
        [Serializable]
        public class TBWLists : TAbstractATSTable, IRWATSandFile
        {
            /// <summary>
            /// Fixed width of one stored number; every record in both tables takes exactly this
            /// many bytes.
            /// </summary>
            const int NUM_LEN = OtherFunc.TCONST.BW_LIST_TABLE_LEN;

            /// <summary>
            /// Номера каждого списка; null, пока данных таблицы нет.
            /// </summary>
            public List<string>[] whiteLists, blackLists;

            public TBWLists(string tName, TStatus status_, TATSStructure atsStructure_)
                : base(tName, status_, atsStructure_)
            {
            }

            public override bool IsUserDataPresent()
            {
                return whiteLists != null;
            }

            /// <summary>
            /// Builds quantity empty lists instead of leaving array slots null, so reading, writing
            /// and test filling can use every slot directly.
            /// </summary>
            static List<string>[] NewLists(int quantity)
            {
                List<string>[] lists = new List<string>[quantity];
                for (int i = 0; i < quantity; i++)
                    lists[i] = new List<string>();
                return lists;
            }

            /// <summary>
            /// Заводские списки пусты.
            /// </summary>
            public override void FillDefaultData()
            {
                whiteLists = NewLists(OtherFunc.TCONST.W_LIST_QUANTITY);
                blackLists = NewLists(OtherFunc.TCONST.B_LIST_QUANTITY);
            }

            /// <summary>
            /// Читает таблицы из АТС; таблица, которую в АТС ещё не записывали, - пустые списки.
            /// </summary>
            public override void ReadATS()
            {
                whiteLists = ReadLists(TCOMM500.W_LISTS, OtherFunc.TCONST.W_LIST_QUANTITY);
                blackLists = ReadLists(TCOMM500.B_LISTS, OtherFunc.TCONST.B_LIST_QUANTITY);
            }

            List<string>[] ReadLists(ushort code, int quantity)
            {
                byte[] arr = ReadTable(code, 0);
                List<string>[] lists = NewLists(quantity);
                // Walks the buffer list by list: i advances once per count byte, and pos moves
                // past the count byte and then its records. Example: bytes 2, [number], [number],
                // 0 give list 0 two numbers and list 1 none, ending at pos = 2 + 2 * NUM_LEN.
                for (int i = 0, pos = 0; pos < arr.Length; i++)
                {
                    int n = arr[pos++];
                    for (int j = 0; j < n; j++, pos += NUM_LEN)
                        lists[i].Add(TGlobalPhBook.GetDial(arr, pos, NUM_LEN));
                }
                return lists;
            }

            public override void WriteATS()
            {
                WriteLists(TCOMM500.W_LISTS, whiteLists);
                WriteLists(TCOMM500.B_LISTS, blackLists);
                globalFlag = false;
            }

            void WriteLists(ushort code, List<string>[] lists)
            {
                List<byte> arr = new List<byte>();
                foreach (List<string> list in lists)
                {
                    // The count byte comes first so that ReadLists knows how many records follow;
                    // an empty list still writes a single zero byte, which keeps the later lists
                    // in their positions.
                    arr.Add((byte)list.Count);
                    foreach (string num in list)
                    {
                        byte[] rec = new byte[NUM_LEN];
                        TGlobalPhBook.PutDial(rec, 0, NUM_LEN, num);
                        arr.AddRange(rec);
                    }
                }
                // Writes the whole table in one call with the lists in array order, because
                // position is the only thing that identifies a list in this layout.
                WriteTable(code, 0, arr.ToArray());
            }

            /// <summary>
            /// Тестовые данные: по случайному номеру в каждом списке.
            /// </summary>
            public void TestFillTable()
            {
                // Resets to empty lists first, so each list ends up holding exactly one string
                // from GetRandomDigitalString(7), whatever it held before.
                FillDefaultData();
                foreach (List<string> list in whiteLists)
                    list.Add(TOtherFunc.GetRandomDigitalString(7));
                foreach (List<string> list in blackLists)
                    list.Add(TOtherFunc.GetRandomDigitalString(7));
            }
        }
    }
}
