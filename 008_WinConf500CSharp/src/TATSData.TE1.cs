using System;
using COMM500;

namespace WinConf500_CSharp
{
    public partial class TATSData
    {
        /// <summary>
        /// Параметры потоков E1 (таблица АТС E1_CONFIG): 2 платы E1 (плата n - плата Dn состава
        /// АТС, TATSStructure.GetPlateInfo) по 2 потока; поток tableNum = (плата - 1) * 2 + поток
        /// - 1. В АТС: 4 записи потоков по 22 байта - длина номера вызываемой стороны (1 байт),
        /// длина номера вызывающей стороны (1 байт), префикс номера вызывающей стороны (20 байт
        /// строки набора, дополненной нулями); затем источник синхронизации платы 1 и платы 2 (по
        /// байту).
        /// </summary>
        [Serializable]
        public class TE1 : TAbstractATSTable
        {
            public const int STREAMS = 4;
            public const int BOARDS = 2;
            /// <summary>
            /// Заводская длина номеров потока.
            /// </summary>
            public const byte DEFAULT_NUM_LEN = 7;
            /// <summary>
            /// Источник синхронизации платы: от линии потока или от внутреннего генератора.
            /// </summary>
            public const byte SYNC_LINE = 0, SYNC_INTERNAL = 1;
            const int PREFIX_LEN = 20;
            const int RECORD_LEN = 2 + PREFIX_LEN;
            const int TABLE_LEN = STREAMS * RECORD_LEN + BOARDS;

            [Serializable]
            public class TUserStruct
            {
                /// <summary>
                /// Длина номера вызываемой стороны (входящие номера).
                /// </summary>
                public byte Called_NumLen = DEFAULT_NUM_LEN;
                /// <summary>
                /// Длина номера вызывающей стороны (исходящие номера), вместе с префиксом.
                /// </summary>
                public byte Calling_NumLen = DEFAULT_NUM_LEN;
                public string Calling_Prefix = "";
            }

            /// <summary>
            /// Потоки по tableNum; null, пока данных таблицы нет.
            /// </summary>
            public TUserStruct[] userArray;
            /// <summary>
            /// Источник синхронизации (SYNC_LINE, SYNC_INTERNAL) платы с индексом плата - 1.
            /// </summary>
            public byte[] syncSource;

            public TE1(string tName, TStatus status_, TATSStructure atsStructure_)
                : base(tName, status_, atsStructure_)
            {
            }

            public override bool IsUserDataPresent()
            {
                return userArray != null;
            }

            public override void FillDefaultData()
            {
                userArray = new TUserStruct[STREAMS];
                for (int i = 0; i < STREAMS; i++)
                    userArray[i] = new TUserStruct();
                syncSource = new byte[] { SYNC_LINE, SYNC_LINE };
            }

            /// <summary>
            /// Читает таблицу из АТС; таблицу, которую в АТС ещё не записывали, - заводскую.
            /// </summary>
            public override void ReadATS()
            {
                byte[] arr = ReadTable(TCOMM500.E1_CONFIG, 0);
                FillDefaultData();
                if (arr.Length == 0)
                    return;
                if (arr.Length != TABLE_LEN)
                    throw new ApplicationException("Неверная длина таблицы \"" + tName + "\"");
                for (int i = 0; i < STREAMS; i++)
                {
                    userArray[i].Called_NumLen = arr[i * RECORD_LEN];
                    userArray[i].Calling_NumLen = arr[i * RECORD_LEN + 1];
                    userArray[i].Calling_Prefix = TGlobalPhBook.GetDial(arr, i * RECORD_LEN + 2, PREFIX_LEN);
                }
                Array.Copy(arr, STREAMS * RECORD_LEN, syncSource, 0, BOARDS);
            }

            public override void WriteATS()
            {
                byte[] arr = new byte[TABLE_LEN];
                for (int i = 0; i < STREAMS; i++)
                {
                    arr[i * RECORD_LEN] = userArray[i].Called_NumLen;
                    arr[i * RECORD_LEN + 1] = userArray[i].Calling_NumLen;
                    TGlobalPhBook.PutDial(arr, i * RECORD_LEN + 2, PREFIX_LEN, userArray[i].Calling_Prefix);
                }
                Array.Copy(syncSource, 0, arr, STREAMS * RECORD_LEN, BOARDS);
                WriteTable(TCOMM500.E1_CONFIG, 0, arr);
                globalFlag = false;
            }
        }
    }
}
