using System;
using COMM500;
using OtherFunc;
using Types;

namespace WinConf500_CSharp
{
    public partial class TATSData
    {
        /// <summary>
        /// Клавиши СТА (таблица АТС STA_KEYS): запись на каждый порт СТА плат состава. В АТС записи
        /// по 2 + 2 * KEY_QUANTITY байт подряд: порядковый номер порта (2 байта), затем номера,
        /// набираемые клавишами 1-10, по 2 байта (до 4 цифр по полубайту, 0 - как A, младший байт
        /// первым, TOtherFunc.GetSTAButtonNumFromString); клавиша без номера - два нуля.
        /// </summary>
        [Serializable]
        public class TSTAKeys : TAbstractATSTable, IRWATSandFile
        {
            public const int KEY_QUANTITY = 10;
            const int REC_LEN = 2 + 2 * KEY_QUANTITY;

            [Serializable]
            public class TUserStruct
            {
                public TPort port;
                /// <summary>
                /// Номера клавиш (до 4 цифр), "" - номера нет.
                /// </summary>
                public string[] keys = new string[KEY_QUANTITY];

                public TUserStruct()
                {
                    for (int i = 0; i < KEY_QUANTITY; i++)
                        keys[i] = "";
                }
            }

            /// <summary>
            /// null, пока данных таблицы нет.
            /// </summary>
            public TUserStruct[] userArray;

            public TSTAKeys(string tName, TStatus status_, TATSStructure atsStructure_)
                : base(tName, status_, atsStructure_)
            {
            }

            public override bool IsUserDataPresent()
            {
                return userArray != null;
            }

            public override void FillDefaultData()
            {
                TPortList ports = atsStructure.GetPortList(PortType.STA, PortType.STA_D);
                userArray = new TUserStruct[ports.Count];
                for (int i = 0; i < ports.Count; i++)
                {
                    userArray[i] = new TUserStruct();
                    userArray[i].port = ports[i];
                }
                changes = new bool[userArray.Length];
            }

            public int GetUserArrayLength()
            {
                return userArray.Length;
            }

            public TPort GetUserPort(int i)
            {
                return userArray[i].port;
            }

            /// <summary>
            /// Номер клавиши из двух байт: цифры - ненулевые полубайты старшего, затем младшего байта.
            /// </summary>
            static string GetKey(byte low, byte high)
            {
                TByteList digits = new TByteList();
                foreach (int nibble in new int[] { high >> 4, high & 0x0F, low >> 4, low & 0x0F })
                    if (nibble != 0)
                        digits.Add((byte)nibble);
                return TOtherFunc.GetSTAKeysStr_500(digits);
            }

            /// <summary>
            /// Читает таблицу из АТС: записи портов состава, которых в АТС нет, - заводские.
            /// </summary>
            public override void ReadATS()
            {
                byte[] arr = ReadTable(TCOMM500.STA_KEYS, 0);
                if (arr.Length % REC_LEN != 0)
                    throw new ApplicationException("Неверная длина таблицы \"" + tName + "\"");
                FillDefaultData();
                for (int pos = 0; pos < arr.Length; pos += REC_LEN)
                {
                    ushort serialNum = TOtherFunc.GetWord(arr[pos], arr[pos + 1]);
                    TUserStruct rec = null;
                    foreach (TUserStruct r in userArray)
                        if (r.port.serialNum == serialNum)
                            rec = r;
                    if (rec == null)
                        continue;
                    for (int k = 0; k < KEY_QUANTITY; k++)
                        rec.keys[k] = GetKey(arr[pos + 2 + 2 * k], arr[pos + 3 + 2 * k]);
                }
            }

            /// <summary>
            /// Тестовые данные: случайные трехзначные номера клавиш.
            /// </summary>
            public void TestFillTable()
            {
                foreach (TUserStruct rec in userArray)
                    for (int k = 0; k < KEY_QUANTITY; k++)
                        rec.keys[k] = TOtherFunc.GetRandomDigitalString(3);
                SetAllChanges(true, false);
            }

            public override void WriteATS()
            {
                byte[] arr = new byte[userArray.Length * REC_LEN];
                TUserStruct[] pbx = ((TSTAKeys)Unmarked()).userArray;
                for (int i = 0; i < userArray.Length; i++)
                {
                    int pos = i * REC_LEN;
                    TUserStruct rec = changes[i] ? userArray[i] : pbx[i];
                    TOtherFunc.Get2ByteFromWord(rec.port.serialNum).CopyTo(arr, pos);
                    for (int k = 0; k < KEY_QUANTITY; k++)
                        TOtherFunc.GetSTAButtonNumFromString(rec.keys[k]).CopyTo(arr, pos + 2 + 2 * k);
                }
                WriteTable(TCOMM500.STA_KEYS, 0, arr);
                SetAllChanges(false, false);
            }
        }
    }
}
