using System;
using System.Linq;
using System.Text;
using COMM500;
using Types;

namespace WinConf500_CSharp
{
    public partial class TATSData
    {
        /// <summary>
        /// Имена портов (таблица АТС NAMES): подтаблица на каждую плату состава с аналоговыми
        /// портами, в АТС - под кодом (NAMES, шкаф * 16 + место платы), т.е. старшим байтом
        /// порядковых номеров её портов. Подтаблица - ONE_NAMES_TABLE_LEN (480) байт: для портов
        /// 0-9 платы по 24 байта русского и 24 байта английского имени (кодировка 1251, до 23
        /// знаков, дополнены нулями).
        /// </summary>
        [Serializable]
        public class TNames : TAbstractATSTable
        {
            const int NAME_LEN = 24;
            static readonly Encoding encoding = Encoding.GetEncoding(1251);

            [Serializable]
            public class TPortName
            {
                public TPort port;
                public string rName = "";
                public string eName = "";
            }

            /// <summary>
            /// Подтаблица платы.
            /// </summary>
            [Serializable]
            public class TUserStruct
            {
                /// <summary>
                /// Плата есть в составе АТС.
                /// </summary>
                public bool present;
                public TPortName[] namesArray;
            }

            /// <summary>
            /// null, пока данных таблицы нет.
            /// </summary>
            public TUserStruct[] userArray;

            public TNames(string tName, TStatus status_, TATSStructure atsStructure_)
                : base(tName, status_, atsStructure_)
            {
            }

            public override bool IsUserDataPresent()
            {
                return userArray != null;
            }

            public override void FillDefaultData()
            {
                userArray = atsStructure.GetPortList(PortType.AL, PortType.SL, PortType.STA, PortType.STA_D)
                    .Cast<TPort>().GroupBy(p => p.serialNum >> 8)
                    .Select(g => new TUserStruct { present = true, namesArray = g.Select(p => new TPortName { port = p }).ToArray() })
                    .ToArray();
            }

            TPortName Find(Func<TPort, bool> match)
            {
                if (userArray != null)
                    foreach (TUserStruct plate in userArray)
                        foreach (TPortName name in plate.namesArray)
                            if (match(name.port))
                                return name;
                return null;
            }

            public string GetRName(ushort serialNum)
            {
                TPortName name = Find(p => p.serialNum == serialNum);
                return name == null ? "" : name.rName;
            }

            public string GetEName(ushort serialNum)
            {
                TPortName name = Find(p => p.serialNum == serialNum);
                return name == null ? "" : name.eName;
            }

            public string GetRName(string appNum)
            {
                TPortName name = Find(p => p.appNum == appNum);
                return name == null ? "" : name.rName;
            }

            public string GetEName(string appNum)
            {
                TPortName name = Find(p => p.appNum == appNum);
                return name == null ? "" : name.eName;
            }

            /// <summary>
            /// Задает имена порта с аппаратным номером appNum; изменение отмечает таблицу для записи.
            /// </summary>
            public void SetERName(string eName, string rName, string appNum)
            {
                TPortName name = Find(p => p.appNum == appNum);
                if (name == null || (name.eName == eName && name.rName == rName))
                    return;
                name.eName = eName;
                name.rName = rName;
                globalFlag = true;
            }

            static ushort SubTableCode(TUserStruct plate)
            {
                return (ushort)(plate.namesArray[0].port.serialNum >> 8);
            }

            /// <summary>
            /// Читает подтаблицы из АТС; подтаблица, которой в АТС нет, - заводская (имен нет).
            /// </summary>
            public override void ReadATS()
            {
                FillDefaultData();
                foreach (TUserStruct plate in userArray)
                {
                    byte[] arr = ReadTable(TCOMM500.NAMES, SubTableCode(plate));
                    if (arr.Length == 0)
                        continue;
                    if (arr.Length != OtherFunc.TCONST.ONE_NAMES_TABLE_LEN)
                        throw new ApplicationException("Неверная длина таблицы \"" + tName + "\"");
                    foreach (TPortName name in plate.namesArray)
                    {
                        int pos = name.port.portNum * 2 * NAME_LEN;
                        name.rName = encoding.GetString(arr, pos, NAME_LEN).Split('\0')[0];
                        name.eName = encoding.GetString(arr, pos + NAME_LEN, NAME_LEN).Split('\0')[0];
                    }
                }
            }

            void WriteSubTable(TUserStruct plate)
            {
                byte[] arr = new byte[OtherFunc.TCONST.ONE_NAMES_TABLE_LEN];
                foreach (TPortName name in plate.namesArray)
                {
                    int pos = name.port.portNum * 2 * NAME_LEN;
                    byte[] r = encoding.GetBytes(name.rName);
                    byte[] e = encoding.GetBytes(name.eName);
                    Array.Copy(r, 0, arr, pos, Math.Min(r.Length, NAME_LEN - 1));
                    Array.Copy(e, 0, arr, pos + NAME_LEN, Math.Min(e.Length, NAME_LEN - 1));
                }
                WriteTable(TCOMM500.NAMES, SubTableCode(plate), arr);
            }

            public override void WriteATS()
            {
                foreach (TUserStruct plate in userArray)
                    WriteSubTable(plate);
                globalFlag = false;
            }

            /// <summary>
            /// Тест связи: записывает в АТС первую подтаблицу с тестовыми именами ее портов.
            /// </summary>
            public void WriteOneTestTable()
            {
                TUserStruct plate = userArray[0];
                foreach (TPortName name in plate.namesArray)
                {
                    name.rName = "Тест " + name.port.appNum;
                    name.eName = "Test " + name.port.appNum;
                }
                WriteSubTable(plate);
            }
        }
    }
}
