using System;
using COMM500;
using OtherFunc;
using Types;

namespace WinConf500_CSharp
{
    public partial class TATSData
    {
        /// <summary>
        /// Таблица флешей (таблица АТС FLASH): допустимая длительность флеша (кратковременного
        /// отбоя) по типам портов АЛ, СЛ, СТА, СТА_Д. В АТС: по 4 байта на тип в этом порядке -
        /// наименьшая и наибольшая длительность в мс по 2 байта (младший первым), затем нули до
        /// MIN_FLASH_TABLE_LEN (70) байт.
        /// </summary>
        [Serializable]
        public class TFlash : TAbstractATSTable, IRWATSandFile
        {
            const int TABLE_LEN = OtherFunc.TCONST.MIN_FLASH_TABLE_LEN;
            static readonly PortType[] PORT_TYPES = { PortType.AL, PortType.SL, PortType.STA, PortType.STA_D };

            [Serializable]
            public class TUserStruct
            {
                public PortType portType;
                /// <summary>
                /// Наименьшая и наибольшая длительность флеша, мс.
                /// </summary>
                public int minTime, maxTime;
            }

            /// <summary>
            /// По записи на тип порта (АЛ, СЛ, СТА, СТА_Д); исключение, пока данных таблицы нет.
            /// </summary>
            public TFlashData userArray { get { return Data(data); } set { data = value; } }
            TFlashData data;

            public TFlash(string tName, TStatus status_, TATSStructure atsStructure_)
                : base(tName, status_, atsStructure_)
            {
            }

            public override bool IsUserDataPresent()
            {
                return data != null;
            }

            /// <summary>
            /// Заводские значения: флеш от 80 до 600 мс для всех типов портов.
            /// </summary>
            public override void FillDefaultData()
            {
                userArray = new TFlashData(PORT_TYPES.Length);
                for (int i = 0; i < PORT_TYPES.Length; i++)
                {
                    userArray[i] = new TUserStruct();
                    userArray[i].portType = PORT_TYPES[i];
                    userArray[i].minTime = 80;
                    userArray[i].maxTime = 600;
                }
            }

            /// <summary>
            /// Читает таблицу из АТС; таблицу, которую в АТС ещё не записывали, - заводскую.
            /// </summary>
            public override void ReadATS()
            {
                byte[] arr = ReadTable(TCOMM500.FLASH, 0);
                FillDefaultData();
                if (arr.Length == 0)
                    return;
                if (arr.Length < TABLE_LEN)
                    throw new ApplicationException("Неверная длина таблицы \"" + tName + "\"");
                for (int i = 0; i < userArray.Length; i++)
                {
                    userArray[i].minTime = TOtherFunc.GetWord(arr[4 * i], arr[4 * i + 1]);
                    userArray[i].maxTime = TOtherFunc.GetWord(arr[4 * i + 2], arr[4 * i + 3]);
                }
            }

            public override void WriteATS()
            {
                byte[] arr = new byte[TABLE_LEN];
                for (int i = 0; i < userArray.Length; i++)
                {
                    TOtherFunc.Get2ByteFromWord((ushort)userArray[i].minTime).CopyTo(arr, 4 * i);
                    TOtherFunc.Get2ByteFromWord((ushort)userArray[i].maxTime).CopyTo(arr, 4 * i + 2);
                }
                WriteTable(TCOMM500.FLASH, 0, arr);
                globalFlag = false;
            }

            /// <summary>
            /// Тестовые данные: случайные длительности.
            /// </summary>
            public void TestFillTable()
            {
                Random r = new Random();
                for (int i = 0; i < userArray.Length; i++)
                {
                    userArray[i].minTime = r.Next(20, 300);
                    userArray[i].maxTime = r.Next(userArray[i].minTime, 2000);
                }
            }
        }
    }
}
