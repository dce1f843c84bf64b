using System;
using System.Collections.Generic;
using COMM500;
using OtherFunc;
using Types;

namespace WinConf500_CSharp
{
    public partial class TATSData
    {
        /// <summary>
        /// Программные номера портов плат состава; номер хранится в port.prgNum ("" - номера нет).
        /// В АТС две таблицы: PRG_NUM - абонентских портов (АЛ, СТА), PRG_NUM_EXT_DIR - внешних
        /// направлений (СЛ). В каждой записи по 5 байт: порядковый номер порта (2 байта), номер
        /// (3 байта по цифре в полубайте, первая цифра в старшем, 0 - как A, незанятые старшие
        /// полубайты - 0).
        /// </summary>
        [Serializable]
        public class TPrgNum : TAbstractATSTable, IRWATSandFile
        {
            const int NUM_LEN = 3;
            const int REC_LEN = 2 + NUM_LEN;

            [Serializable]
            public class TUserStruct
            {
                public TPort port;
                /// <summary>
                /// Порт есть в составе АТС.
                /// </summary>
                public bool isPresent;
            }

            /// <summary>
            /// null, пока данных таблицы нет.
            /// </summary>
            public List<TUserStruct> userArray;

            public TPrgNum(string tName, TStatus status_, TATSStructure atsStructure_)
                : base(tName, status_, atsStructure_)
            {
            }

            public override bool IsUserDataPresent()
            {
                return userArray != null;
            }

            public override void FillDefaultData()
            {
                userArray = new List<TUserStruct>();
                foreach (TPort port in atsStructure.GetPortList(PortType.AL, PortType.SL, PortType.STA, PortType.STA_D))
                {
                    TUserStruct rec = new TUserStruct();
                    rec.port = port;
                    rec.port.prgNum = "";
                    rec.isPresent = true;
                    userArray.Add(rec);
                }
            }

            public string GetPrgNum(int idx)
            {
                return userArray[idx].port.prgNum;
            }

            /// <summary>
            /// Программный номер порта с аппаратным номером appNum; "", если его нет.
            /// </summary>
            public string GetPrgNum(string appNum)
            {
                if (userArray != null)
                    foreach (TUserStruct rec in userArray)
                        if (rec.port.appNum == appNum)
                            return rec.port.prgNum;
                return "";
            }

            /// <summary>
            /// Читает таблицы из АТС: номера портов состава, которых в АТС нет, - заводские.
            /// </summary>
            public override void ReadATS()
            {
                FillDefaultData();
                ReadPart(TCOMM500.PRG_NUM_1, TCOMM500.PRG_NUM_2);
                ReadPart(TCOMM500.PRG_NUM_EXT_DIR_1, TCOMM500.PRG_NUM_EXT_DIR_2);
            }

            void ReadPart(ushort code1, ushort code2)
            {
                byte[] arr = ReadTable(code1, code2);
                if (arr.Length % REC_LEN != 0)
                    throw new ApplicationException("Неверная длина таблицы \"" + tName + "\"");
                for (int pos = 0; pos < arr.Length; pos += REC_LEN)
                {
                    ushort serialNum = TOtherFunc.GetWord(arr[pos], arr[pos + 1]);
                    TUserStruct rec = null;
                    foreach (TUserStruct r in userArray)
                        if (r.port.serialNum == serialNum)
                            rec = r;
                    if (rec == null)
                        continue;
                    byte[] num = new byte[NUM_LEN];
                    Array.Copy(arr, pos + 2, num, 0, NUM_LEN);
                    rec.port.prgNum = TOtherFunc.HexDecToAnsi(num, NUM_LEN, false);
                }
            }

            /// <summary>
            /// Тестовые данные: случайные трехзначные номера.
            /// </summary>
            public void TestFillTable()
            {
                foreach (TUserStruct rec in userArray)
                    rec.port.prgNum = TOtherFunc.GetRandomDigitalString(3);
            }

            public override void WriteATS()
            {
                WritePart(TCOMM500.PRG_NUM_1, TCOMM500.PRG_NUM_2, false);
                WritePart(TCOMM500.PRG_NUM_EXT_DIR_1, TCOMM500.PRG_NUM_EXT_DIR_2, true);
                globalFlag = false;
            }

            void WritePart(ushort code1, ushort code2, bool sl)
            {
                List<byte> arr = new List<byte>();
                foreach (TUserStruct rec in userArray)
                    if ((rec.port.portType == PortType.SL) == sl)
                    {
                        arr.AddRange(TOtherFunc.Get2ByteFromWord(rec.port.serialNum));
                        string hex = rec.port.prgNum.Replace('0', 'A').PadLeft(2 * NUM_LEN, '0');
                        for (int j = 0; j < NUM_LEN; j++)
                            arr.Add(Convert.ToByte(hex.Substring(2 * j, 2), 16));
                    }
                WriteTable(code1, code2, arr.ToArray());
            }
        }
    }
}
