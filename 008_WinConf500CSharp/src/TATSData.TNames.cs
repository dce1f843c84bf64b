/*
 * Keeps Russian and English names for each port on boards with AL, SL, STA or STA_D ports.
 * FillDefaultData groups those ports into one record per board and creates one change flag per
 * board. SetERName edits names through the same lookup the getters use and flags the board that
 * holds the port. ReadATS rebuilds the default layout and then fills in names from each board's
 * subtable. WriteATS sends only the flagged boards. Names sit in fixed 24-byte slots encoded in
 * code page 1251.
 */
using System;
using System.Collections.Generic;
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
            /// <summary>
            /// Each port takes two slots, so 48 bytes per port. For example, port 3 has its Russian
            /// name at offset 144 and its English name at 168. At most 23 bytes are written, so
            /// every slot keeps at least one zero terminator.
            /// </summary>
            const int NAME_LEN = 24;
            static readonly Encoding encoding = Encoding.GetEncoding(1251);

            [Serializable]
            public class TPortName
            {
                /// <summary>
                /// Reference to the port object from the ATS structure list, so the names stay tied
                /// to its appNum, serialNum and portNum.
                /// </summary>
                public TPort port;
                /// <summary>
                /// Both names start empty, so a board with no subtable in the ATS reads back as
                /// having no names.
                /// </summary>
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
                /// <summary>
                /// Never empty: FillDefaultData closes a board only right after adding a port, and
                /// SubTableCode relies on element 0.
                /// </summary>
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
                // Порты одной платы - с одним старшим байтом номера, и в списке они подряд.
                TPortList ports = atsStructure.GetPortList(PortType.AL, PortType.SL, PortType.STA, PortType.STA_D);
                List<TUserStruct> plates = new List<TUserStruct>();
                List<TPortName> names = new List<TPortName>();
                for (int i = 0; i < ports.Count; i++)
                {
                    TPortName name = new TPortName();
                    name.port = ports[i];
                    names.Add(name);
                    // Closes the current board at the end of the list or when the next port's high
                    // serial byte differs. For example, serials 0x0103, 0x0104 and 0x0201 give
                    // board 0x01 with two ports and board 0x02 with one.
                    if (i + 1 == ports.Count || ports[i + 1].serialNum >> 8 != ports[i].serialNum >> 8)
                    {
                        TUserStruct plate = new TUserStruct();
                        plate.present = true;
                        plate.namesArray = names.ToArray();
                        plates.Add(plate);
                        // ToArray has already copied the ports, so the list can be cleared and
                        // reused for the next board.
                        names.Clear();
                    }
                }
                userArray = plates.ToArray();
                // A new all-false array, one flag per board, so freshly filled data asks for no
                // writes.
                changes = new bool[userArray.Length];
            }

            /// <summary>
            /// Linear search across all boards that returns the first port whose appNum matches. It
            /// returns null if no data is loaded or the port is unknown.
            /// </summary>
            TPortName Find(string appNum)
            {
                if (userArray != null)
                    foreach (TUserStruct plate in userArray)
                        foreach (TPortName name in plate.namesArray)
                            if (name.port.appNum == appNum)
                                return name;
                return null;
            }

            public string GetRName(ushort serialNum)
            {
                // Converts the serial number to the hardware number and then uses the same search.
                // An unknown port gives "".
                TPortName name = Find(TPort.GetAppNumFromSerial(serialNum));
                return name == null ? "" : name.rName;
            }

            public string GetEName(ushort serialNum)
            {
                TPortName name = Find(TPort.GetAppNumFromSerial(serialNum));
                return name == null ? "" : name.eName;
            }

            public string GetRName(string appNum)
            {
                TPortName name = Find(appNum);
                return name == null ? "" : name.rName;
            }

            public string GetEName(string appNum)
            {
                TPortName name = Find(appNum);
                return name == null ? "" : name.eName;
            }

            /// <summary>
            /// Задает имена порта с аппаратным номером appNum; изменение отмечает таблицу для записи.
            /// </summary>
            public void SetERName(string eName, string rName, string appNum)
            {
                TPortName name = Find(appNum);
                // Does nothing for an unknown port or identical names, so no board gets flagged
                // without a real change.
                if (name == null || (name.eName == eName && name.rName == rName))
                    return;
                name.eName = eName;
                name.rName = rName;
                // Finds the board that holds this exact TPortName object and flags only that board
                // for WriteATS.
                for (int i = 0; i < userArray.Length; i++)
                    if (Array.IndexOf(userArray[i].namesArray, name) >= 0)
                        changes[i] = true;
            }

            static ushort SubTableCode(TUserStruct plate)
            {
                // All ports in a board share this high byte, because FillDefaultData grouped them
                // by it.
                return (ushort)(plate.namesArray[0].port.serialNum >> 8);
            }

            /// <summary>
            /// Читает подтаблицы из АТС; подтаблица, которой в АТС нет, - заводская (имен нет).
            /// </summary>
            public override void ReadATS()
            {
                // Resets all names to "" and all flags to false before reading, so boards missing
                // from the ATS come out empty.
                FillDefaultData();
                foreach (TUserStruct plate in userArray)
                {
                    byte[] arr = ReadTable(TCOMM500.NAMES, SubTableCode(plate));
                    // An empty result means the ATS has no such subtable, and the board keeps
                    // empty names.
                    if (arr.Length == 0)
                        continue;
                    if (arr.Length != OtherFunc.TCONST.ONE_NAMES_TABLE_LEN)
                        throw new ApplicationException("Неверная длина таблицы \"" + tName + "\"");
                    foreach (TPortName name in plate.namesArray)
                    {
                        // With a 480-byte table and 48 bytes per port, this covers portNum 0 to 9.
                        int pos = name.port.portNum * 2 * NAME_LEN;
                        // Split at the first zero drops the padding and anything after the
                        // terminator.
                        name.rName = encoding.GetString(arr, pos, NAME_LEN).Split('\0')[0];
                        name.eName = encoding.GetString(arr, pos + NAME_LEN, NAME_LEN).Split('\0')[0];
                    }
                }
            }

            void WriteSubTable(TUserStruct plate)
            {
                // Zero-filled, so padding and the slots of ports not in the list are written as
                // zeros.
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
                // Sends only the boards that SetERName flagged. SetAllChanges(false, false) runs
                // afterwards so the flags stop requesting writes.
                for (int i = 0; i < userArray.Length; i++)
                    if (changes[i])
                        WriteSubTable(userArray[i]);
                SetAllChanges(false, false);
            }

            /// <summary>
            /// Тест связи: записывает в АТС первую подтаблицу с тестовыми именами ее портов.
            /// </summary>
            public void WriteOneTestTable()
            {
                // Needs loaded data with at least one board. It changes the in-memory names as
                // well, without setting that board's change flag.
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
