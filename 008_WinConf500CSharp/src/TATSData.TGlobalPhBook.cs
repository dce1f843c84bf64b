using System;
using COMM500;
using OtherFunc;
using Types;

namespace WinConf500_CSharp
{
    public partial class TATSData
    {
        /// <summary>
        /// Общая записная книжка (таблица АТС GLOB_PH_BOOK): 300 номеров для набора по номерам
        /// "0700"-"0999". В АТС: 15 подтаблиц (второе слово кода - номер подтаблицы 0-14) по 20
        /// номеров; номер - 50 байт строки набора (TOtherFunc.ConvertExtNumToByteListNew), дополненной
        /// нулями.
        /// </summary>
        [Serializable]
        public class TGlobalPhBook : TAbstractATSTable, IRWATSandFile
        {
            const int SUBTABLES = OtherFunc.TCONST.MAX_SUBTABLES_IN_GLOB_PH_BOOK;
            const int IN_SUBTABLE = OtherFunc.TCONST.MAX_NUMBER_IN_SUB_TABLE;
            const int NUM_LEN = OtherFunc.TCONST.MAX_EXT_NUM_LEN;

            /// <summary>
            /// Номера книжки ("" - номера нет); null, пока данных таблицы нет.
            /// </summary>
            public string[] extNums;

            public TGlobalPhBook(string tName, TStatus status_, TATSStructure atsStructure_)
                : base(tName, status_, atsStructure_)
            {
            }

            public override bool IsUserDataPresent()
            {
                return extNums != null;
            }

            public override void FillDefaultData()
            {
                extNums = new string[OtherFunc.TCONST.MAX_NUMBER_IN_GLOB_EXT_NUM];
                for (int i = 0; i < extNums.Length; i++)
                    extNums[i] = "";
                changes = new bool[SUBTABLES];
            }

            /// <summary>
            /// Номер для набора по номеру книжки "0" + (700 + idx).
            /// </summary>
            public string GetExtNum(int idx)
            {
                return extNums[idx];
            }

            /// <summary>
            /// Строка набора из len байт arr, начиная с off (до первого нулевого байта).
            /// </summary>
            internal static string GetDial(byte[] arr, int off, int len)
            {
                // GetAutoDialNew разбирает не больше 16 байт за раз.
                byte[] buf = new byte[len + 16];
                Array.Copy(arr, off, buf, 0, len);
                string s = "";
                for (int i = 0; i < len && buf[i] != 0; i += 16)
                    s += TOtherFunc.GetAutoDialNew(i, buf);
                return s;
            }

            /// <summary>
            /// Строка набора s в len байт arr, начиная с off (лишнее отбрасывается).
            /// </summary>
            internal static void PutDial(byte[] arr, int off, int len, string s)
            {
                TByteList bytes = TOtherFunc.ConvertExtNumToByteListNew(s);
                for (int i = 0; i < bytes.Count && i < len; i++)
                    arr[off + i] = bytes[i];
            }

            /// <summary>
            /// Читает таблицу из АТС; подтаблицы, которые в АТС ещё не записывали, - заводские.
            /// </summary>
            public override void ReadATS()
            {
                FillDefaultData();
                for (int sub = 0; sub < SUBTABLES; sub++)
                {
                    byte[] arr = ReadTable(TCOMM500.GLOB_PH_BOOK, (ushort)sub);
                    if (arr.Length == 0)
                        continue;
                    if (arr.Length != IN_SUBTABLE * NUM_LEN)
                        throw new ApplicationException("Неверная длина таблицы \"" + tName + "\"");
                    for (int j = 0; j < IN_SUBTABLE; j++)
                        extNums[sub * IN_SUBTABLE + j] = GetDial(arr, j * NUM_LEN, NUM_LEN);
                }
            }

            public override void WriteATS()
            {
                for (int sub = 0; sub < SUBTABLES; sub++)
                {
                    if (!changes[sub])
                        continue;
                    byte[] arr = new byte[IN_SUBTABLE * NUM_LEN];
                    for (int j = 0; j < IN_SUBTABLE; j++)
                        PutDial(arr, j * NUM_LEN, NUM_LEN, extNums[sub * IN_SUBTABLE + j]);
                    WriteTable(TCOMM500.GLOB_PH_BOOK, (ushort)sub, arr);
                }
                SetAllChanges(false, false);
            }

            /// <summary>
            /// Тестовые данные: случайные номера.
            /// </summary>
            public void TestFillTable()
            {
                for (int i = 0; i < extNums.Length; i++)
                    extNums[i] = TOtherFunc.GetRandomDigitalString(1 + i % 20);
                SetAllChanges(true, false);
            }
        }
    }
}
