using System;
using System.Collections.Generic;
using COMM500;
using Types;

namespace WinConf500_CSharp
{
    /// <summary>
    /// Состав АТС (таблица АТС ATS_STRUCTURE): 3 * 16 байт кодов плат по шкафам и местам, затем
    /// коды плат D1 и D2. Порты платы в месте slot шкафа box - это порты 0-9 с аппаратными
    /// номерами 2000 + box*200 + slot*10 + порт; какие из них АЛ, СЛ или СТА, следует из типа
    /// платы (PortsOf).
    /// </summary>
    [Serializable]
    public class TATSStructure : TAbstractATSTable
    {
        public TATSStructureData userArray;

        public TATSStructure(TStatus status_)
            : base("Состав АТС", status_, null)
        {
            atsStructure = this;
        }

        public override bool IsUserDataPresent()
        {
            return userArray != null;
        }

        public override void ReadATS()
        {
            byte[] arr = ReadTable(TCOMM500.ATS_STRUCTURE_1, TCOMM500.ATS_STRUCTURE_2);
            int n = OtherFunc.TCONST.MAX_PLATE_QUANTITY_IN_BOX;
            if (arr.Length < 3 * n + 2)
                throw new ApplicationException("Неверная длина таблицы состава АТС");
            TATSStructureData data = new TATSStructureData();
            for (int box = 0; box < 3; box++)
                for (int slot = 0; slot < n; slot++)
                    data.plates[box, slot] = (PlateType)arr[box * n + slot];
            data.dPlates[0] = (PlateType)arr[3 * n];
            data.dPlates[1] = (PlateType)arr[3 * n + 1];
            userArray = data;
        }

        /// <summary>
        /// Состав для нового образа: plates[шкаф 0-2, место 0-15], dPlate1 и dPlate2 - платы D1 и
        /// D2 ведомых шкафов. false, если размеры массива не те.
        /// </summary>
        public bool CreateATSStructure(PlateType[,] plates, PlateType dPlate1, PlateType dPlate2)
        {
            TATSStructureData data = new TATSStructureData();
            if (plates == null || plates.GetLength(0) != data.plates.GetLength(0) || plates.GetLength(1) != data.plates.GetLength(1))
                return false;
            Array.Copy(plates, data.plates, plates.Length);
            data.dPlates[0] = dPlate1;
            data.dPlates[1] = dPlate2;
            userArray = data;
            return true;
        }

        /// <summary>
        /// Типы портов 0-9 платы: S - СЛ, A - АЛ, P - СТА (SA55: 5 СЛ и 5 АЛ, SA37: 3 СЛ и 7 АЛ,
        /// AA10: 10 АЛ, AP62: 6 АЛ и 2 СТА, SAP223: 2 СЛ, 2 АЛ и 3 СТА); у прочих плат аналоговых
        /// портов нет.
        /// </summary>
        static PortType[] PortsOf(PlateType plate)
        {
            string layout;
            switch (plate)
            {
                case PlateType.SA55: layout = "SSSSSAAAAA"; break;
                case PlateType.SA37: layout = "SSSAAAAAAA"; break;
                case PlateType.AA10: layout = "AAAAAAAAAA"; break;
                case PlateType.AP62: layout = "AAAAAAPP"; break;
                case PlateType.SAP223: layout = "SSAAPPP"; break;
                default: layout = ""; break;
            }
            PortType[] ports = new PortType[layout.Length];
            for (int i = 0; i < layout.Length; i++)
                ports[i] = layout[i] == 'S' ? PortType.SL : layout[i] == 'A' ? PortType.AL : PortType.STA;
            return ports;
        }

        /// <summary>
        /// Порты плат состава, чей тип входит в types, по порядку шкафов, мест и портов.
        /// </summary>
        public TPortList GetPortList(params PortType[] types)
        {
            TPortList list = new TPortList();
            if (userArray == null)
                return list;
            for (int box = 0; box < userArray.plates.GetLength(0); box++)
                for (int slot = 0; slot < userArray.plates.GetLength(1); slot++)
                {
                    PortType[] ports = PortsOf(userArray.plates[box, slot]);
                    for (int port = 0; port < ports.Length; port++)
                        if (Array.IndexOf(types, ports[port]) >= 0)
                        {
                            TPort p = new TPort();
                            p.portType = ports[port];
                            p.boxNum = (ushort)box;
                            p.plateNum = (ushort)slot;
                            p.portNum = (ushort)port;
                            list.Add(p);
                        }
                }
            return list;
        }

        /// <summary>
        /// СЛ, имеющиеся в АТС.
        /// </summary>
        public TPortList existAnalogSLList
        {
            get { return GetPortList(PortType.SL); }
        }

        public TPortList GetExistAnalogSLList()
        {
            return existAnalogSLList;
        }

        /// <summary>
        /// Все СЛ, которые может иметь АТС этого состава: все они - порты его плат.
        /// </summary>
        public TPortList GetAllAnalogSLList()
        {
            return GetPortList(PortType.SL);
        }

        /// <summary>
        /// Порты СТА (платы SAP223 и AP62).
        /// </summary>
        public TPortList GetExistHybridLG_STAList()
        {
            return GetPortList(PortType.STA, PortType.STA_D);
        }

        /// <summary>
        /// Аналоговые АЛ для выбора в списке: аппаратный номер (4 знака) в начале строки.
        /// </summary>
        public string[] GetAnalogALInfoArray()
        {
            TPortList list = GetPortList(PortType.AL);
            string[] info = new string[list.Count];
            for (int i = 0; i < list.Count; i++)
                info[i] = list[i].appNum;
            return info;
        }

        /// <summary>
        /// Плата E1 номер board (1 или 2) - плата D1 или D2; [0] - имя её типа. Сведения о плате
        /// не зависят от смещения потока offset.
        /// </summary>
        public string[] GetPlateInfo(int board, int offset)
        {
            PlateType plate = userArray == null ? PlateType.Empty : userArray.dPlates[board - 1];
            return new string[] { PlateName(plate) };
        }

        /// <summary>
        /// Имя типа платы: имя из перечня Types.PlateType, а не одно из прежних имён "pt..." с тем
        /// же значением.
        /// </summary>
        public static string PlateName(PlateType plate)
        {
            foreach (string name in Enum.GetNames(typeof(PlateType)))
                if (!name.StartsWith("pt") && (PlateType)Enum.Parse(typeof(PlateType), name) == plate)
                    return name;
            return plate.ToString();
        }

        /// <summary>
        /// В АТС есть абонентский порт (АЛ или СТА) с этим аппаратным номером.
        /// </summary>
        public bool IsRealAllALNumber(string appNum)
        {
            return GetPortList(PortType.AL, PortType.STA, PortType.STA_D).FindIndexOfApp(appNum) >= 0;
        }

        /// <summary>
        /// В АТС есть порт с этим аппаратным номером.
        /// </summary>
        public bool IsRealPortNumber(string appNum)
        {
            return GetPortList(PortType.AL, PortType.SL, PortType.STA, PortType.STA_D).FindIndexOfApp(appNum) >= 0;
        }
    }
}
