using System;
using COMM500;
using OtherFunc;
using Types;

namespace WinConf500_CSharp
{
    public partial class TATSData
    {
        /// <summary>
        /// Установки АЛ (таблица АТС AL): запись на каждый абонентский порт (АЛ, СТА) плат состава.
        /// В АТС записи по AL_TABLE_LENGTH (172) байта подряд: порядковый номер порта (2 байта),
        /// индекс группы АЛ, группа ГГС, приоритет, внешнее направление для выхода по "9", режим
        /// индикации СТА (по байту, 0xFF - не задано), автонабор (16 байт: символы набора по
        /// байту, 0 в конце), остальное - нули.
        /// </summary>
        [Serializable]
        public class TAL : TAbstractATSTable, IRWATSandFile
        {
            const int REC_LEN = OtherFunc.TCONST.AL_TABLE_LENGTH;
            const int AUTODIAL_POS = 7;
            const int AUTODIAL_LEN = OtherFunc.TCONST.MAX_AUTO_DIAL_LENGTH + 1;

            [Serializable]
            public class TUserStruct
            {
                public TPort thisPort;
                /// <summary>
                /// Индекс группы АЛ (номер группы - индекс + 10).
                /// </summary>
                public int group;
                /// <summary>
                /// Группа ГГС, приоритет, внешнее направление для выхода по "9", режим индикации
                /// СТА; -1 - не заданы.
                /// </summary>
                public int ggs = -1, priority = -1, externDirFor_9 = -1, staIndication = -1;
                public string autoDial = "";
            }

            /// <summary>
            /// null, пока данных таблицы нет.
            /// </summary>
            public TUserStruct[] userArray;

            public TAL(string tName, TStatus status_, TATSStructure atsStructure_)
                : base(tName, status_, atsStructure_)
            {
            }

            public override bool IsUserDataPresent()
            {
                return userArray != null;
            }

            public override void FillDefaultData()
            {
                TPortList ports = atsStructure.GetPortList(PortType.AL, PortType.STA, PortType.STA_D);
                userArray = new TUserStruct[ports.Count];
                for (int i = 0; i < ports.Count; i++)
                {
                    userArray[i] = new TUserStruct();
                    userArray[i].thisPort = ports[i];
                }
                changes = new bool[userArray.Length];
            }

            TUserStruct Find(ushort serialNum)
            {
                foreach (TUserStruct rec in userArray)
                    if (rec.thisPort.serialNum == serialNum)
                        return rec;
                return null;
            }

            static int FromByte(byte b)
            {
                return b == 0xFF ? -1 : b;
            }

            /// <summary>
            /// Читает таблицу из АТС: записи портов состава, которых в АТС нет, - заводские.
            /// </summary>
            public override void ReadATS()
            {
                byte[] arr = ReadTable(TCOMM500.AL, 0);
                if (arr.Length % REC_LEN != 0)
                    throw new ApplicationException("Неверная длина таблицы \"" + tName + "\"");
                FillDefaultData();
                for (int pos = 0; pos < arr.Length; pos += REC_LEN)
                {
                    TUserStruct rec = Find(TOtherFunc.GetWord(arr[pos], arr[pos + 1]));
                    if (rec == null)
                        continue;
                    rec.group = arr[pos + 2];
                    rec.ggs = FromByte(arr[pos + 3]);
                    rec.priority = FromByte(arr[pos + 4]);
                    rec.externDirFor_9 = FromByte(arr[pos + 5]);
                    rec.staIndication = FromByte(arr[pos + 6]);
                    rec.autoDial = TOtherFunc.GetAutoDialNew(pos + AUTODIAL_POS, arr);
                }
            }

            /// <summary>
            /// Тестовые данные: случайные группы, приоритеты и автонаборы.
            /// </summary>
            public void TestFillTable()
            {
                Random r = new Random();
                foreach (TUserStruct rec in userArray)
                {
                    rec.group = r.Next(OtherFunc.TCONST.MAX_NUMBER_AL_GROUP);
                    rec.priority = r.Next(-1, OtherFunc.TCONST.MAX_PRIORITY_NUMBER);
                    rec.autoDial = TOtherFunc.GetRandomDigitalString(r.Next(OtherFunc.TCONST.MAX_AUTO_DIAL_LENGTH + 1));
                }
                SetAllChanges(true, false);
            }

            public override void WriteATS()
            {
                byte[] arr = new byte[userArray.Length * REC_LEN];
                TUserStruct[] pbx = ((TAL)Unmarked()).userArray;
                for (int i = 0; i < userArray.Length; i++)
                {
                    TUserStruct rec = changes[i] ? userArray[i] : pbx[i];
                    int pos = i * REC_LEN;
                    TOtherFunc.Get2ByteFromWord(rec.thisPort.serialNum).CopyTo(arr, pos);
                    arr[pos + 2] = (byte)rec.group;
                    arr[pos + 3] = (byte)rec.ggs;
                    arr[pos + 4] = (byte)rec.priority;
                    arr[pos + 5] = (byte)rec.externDirFor_9;
                    arr[pos + 6] = (byte)rec.staIndication;
                    byte[] dial = TOtherFunc.ConvertExtNumToByteListNew(rec.autoDial).GetRange();
                    Array.Copy(dial, 0, arr, pos + AUTODIAL_POS, Math.Min(dial.Length, AUTODIAL_LEN));
                }
                WriteTable(TCOMM500.AL, 0, arr);
                SetAllChanges(false, false);
            }
        }
    }
}
