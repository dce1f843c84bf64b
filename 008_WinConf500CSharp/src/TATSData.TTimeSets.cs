using System;
using COMM500;
using OtherFunc;

namespace WinConf500_CSharp
{
    public partial class TATSData
    {
        /// <summary>
        /// Временные установки (таблица АТС TIME_SETS): значения таймеров Т10-Т33 в единицах
        /// TConstSets.arr_tim. В АТС: 24 значения по 2 байта (младший первым) в порядке таймеров.
        /// </summary>
        [Serializable]
        public class TTimeSets : TAbstractATSTable
        {
            /// <summary>
            /// Столбец значения (заводского) в строках TConstSets.arr_tim: min, step, max, value,
            /// tick_freq.
            /// </summary>
            const int VALUE_COLUMN = 3;

            /// <summary>
            /// timers[i] - значение таймера Т(10 + i); null, пока данных таблицы нет.
            /// </summary>
            public int[] timers;

            public TTimeSets(string tName, TStatus status_, TATSStructure atsStructure_)
                : base(tName, status_, atsStructure_)
            {
            }

            public override bool IsUserDataPresent()
            {
                return timers != null;
            }

            /// <summary>
            /// Заводские значения - из TConstSets.arr_tim.
            /// </summary>
            public override void FillDefaultData()
            {
                timers = new int[TConstSets.arr_tim.GetLength(0)];
                for (int i = 0; i < timers.Length; i++)
                    timers[i] = TConstSets.arr_tim[i, VALUE_COLUMN];
            }

            /// <summary>
            /// Читает таблицу из АТС; таблицу, которую в АТС ещё не записывали, - заводскую.
            /// </summary>
            public override void ReadATS()
            {
                byte[] arr = ReadTable(TCOMM500.TIME_SETS_1, TCOMM500.TIME_SETS_2);
                FillDefaultData();
                if (arr.Length == 0)
                    return;
                if (arr.Length != timers.Length * 2)
                    throw new ApplicationException("Неверная длина таблицы \"" + tName + "\"");
                for (int i = 0; i < timers.Length; i++)
                    timers[i] = TOtherFunc.GetWord(arr[2 * i], arr[2 * i + 1]);
            }

            public override void WriteATS()
            {
                byte[] arr = new byte[timers.Length * 2];
                for (int i = 0; i < timers.Length; i++)
                    TOtherFunc.Get2ByteFromWord((ushort)timers[i]).CopyTo(arr, 2 * i);
                WriteTable(TCOMM500.TIME_SETS_1, TCOMM500.TIME_SETS_2, arr);
                globalFlag = false;
            }
        }
    }
}
