using System;
using System.Collections.Generic;
using COMM500;

namespace WinConf500_CSharp
{
    public partial class TATSData
    {
        /// <summary>
        /// Дамп ошибок программ АТС (только чтение): ERR_DUMP_1 - главной программы,
        /// TARIF_ERR_DUMP_1 - тарификатора. АТС отдаёт дамп блоками: второе слово кода - номер
        /// блока с 0; пустой ответ - блоков больше нет.
        /// </summary>
        [Serializable]
        public class TErrorLogger : TAbstractATSTable
        {
            /// <summary>
            /// Блок дампа; arr = null - блока нет.
            /// </summary>
            [Serializable]
            public class TBlock
            {
                public byte[] arr;
            }

            /// <summary>
            /// Блоки последнего прочитанного дампа по порядку; null, пока дамп не читали.
            /// </summary>
            public TBlock[] atsArray;

            public TErrorLogger(string tName, TStatus status_, TATSStructure atsStructure_)
                : base(tName, status_, atsStructure_)
            {
            }

            /// <summary>
            /// Читает дамп ошибок главной программы (mainProgram = true) или тарификатора.
            /// </summary>
            public void ReadATS(bool mainProgram)
            {
                ushort code = mainProgram ? TCOMM500.ERR_DUMP_1 : TCOMM500.TARIF_ERR_DUMP_1;
                List<TBlock> blocks = new List<TBlock>();
                for (ushort i = 0; ; i++)
                {
                    byte[] arr = ReadTable(code, i);
                    if (arr.Length == 0)
                        break;
                    blocks.Add(new TBlock() { arr = arr });
                }
                atsArray = blocks.ToArray();
            }

            /// <summary>
            /// Тест связи ("Мусор"): пишет блок случайных байт в дамп ошибок главной программы;
            /// АТС должна отвергнуть запись в таблицу только для чтения без вреда для себя.
            /// </summary>
            public void WriteMusorok()
            {
                byte[] arr = new byte[OtherFunc.TCONST.MAX_ARR_LEN];
                new Random().NextBytes(arr);
                WriteTable(TCOMM500.ERR_DUMP_1, 0, arr);
            }
        }
    }
}
