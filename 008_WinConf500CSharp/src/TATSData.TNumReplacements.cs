using System;
using COMM500;

namespace WinConf500_CSharp
{
    public partial class TATSData
    {
        /// <summary>
        /// Замена номеров (быстрый набор, таблица АТС NUM_REPLACEMENT): набранный номер заменяется
        /// строкой набора. В АТС: 20 записей по 66 байт: набранный номер - 16 байт, замена - 50
        /// байт (MAX_EXT_NUM_LEN); обе - строки набора (TOtherFunc.ConvertExtNumToByteListNew),
        /// дополненные нулями.
        /// </summary>
        [Serializable]
        public class TNumReplacements : TAbstractATSTable
        {
            /// <summary>
            /// Число записей выбрано нами (сколько их в АТС, неизвестно).
            /// </summary>
            public const int QUANTITY = 20;
            const int NUM_LEN = 16;
            const int REPL_LEN = OtherFunc.TCONST.MAX_EXT_NUM_LEN;
            const int REC_LEN = NUM_LEN + REPL_LEN;

            [Serializable]
            public class TUserStruct
            {
                /// <summary>
                /// Набранный номер ("" - запись пуста) и строка набора, которой он заменяется.
                /// </summary>
                public string number = "", replacement = "";
            }

            /// <summary>
            /// null, пока данных таблицы нет.
            /// </summary>
            public TUserStruct[] userArray;

            public TNumReplacements(string tName, TStatus status_, TATSStructure atsStructure_)
                : base(tName, status_, atsStructure_)
            {
            }

            public override bool IsUserDataPresent()
            {
                return userArray != null;
            }

            /// <summary>
            /// Заводские записи пусты.
            /// </summary>
            public override void FillDefaultData()
            {
                userArray = new TUserStruct[QUANTITY];
                for (int i = 0; i < QUANTITY; i++)
                    userArray[i] = new TUserStruct();
            }

            /// <summary>
            /// Читает таблицу из АТС; таблицу, которую в АТС ещё не записывали, - заводскую.
            /// </summary>
            public override void ReadATS()
            {
                byte[] arr = ReadTable(TCOMM500.NUM_REPLACEMENT, 0);
                FillDefaultData();
                if (arr.Length == 0)
                    return;
                if (arr.Length != QUANTITY * REC_LEN)
                    throw new ApplicationException("Неверная длина таблицы \"" + tName + "\"");
                for (int i = 0; i < QUANTITY; i++)
                {
                    userArray[i].number = TGlobalPhBook.GetDial(arr, i * REC_LEN, NUM_LEN);
                    userArray[i].replacement = TGlobalPhBook.GetDial(arr, i * REC_LEN + NUM_LEN, REPL_LEN);
                }
            }

            public override void WriteATS()
            {
                byte[] arr = new byte[QUANTITY * REC_LEN];
                for (int i = 0; i < QUANTITY; i++)
                {
                    TGlobalPhBook.PutDial(arr, i * REC_LEN, NUM_LEN, userArray[i].number);
                    TGlobalPhBook.PutDial(arr, i * REC_LEN + NUM_LEN, REPL_LEN, userArray[i].replacement);
                }
                WriteTable(TCOMM500.NUM_REPLACEMENT, 0, arr);
                globalFlag = false;
            }
        }
    }
}
