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
        /// Таблица переадресаций (таблица АТС REDIRECT): по записи на абонентский порт (АЛ, СТА).
        /// В АТС: по 4 байта на запись - серийный номер порта и серийный номер порта, куда
        /// переадресованы вызовы (0xFFFF - переадресации нет), по 2 байта.
        /// </summary>
        [Serializable]
        public class TRedirect : TAbstractATSTable
        {
            const int RECORD_LEN = 4;
            const ushort NO_PORT = 0xFFFF;

            [Serializable]
            public class TUserStruct
            {
                public TPort thisPort;
                /// <summary>
                /// Порт, куда переадресованы вызовы; null - переадресации нет.
                /// </summary>
                public TPort redirectPort;
                /// <summary>
                /// Порт записи есть в составе АТС.
                /// </summary>
                public bool present;
                /// <summary>
                /// Запись изменена и отмечена для записи в АТС.
                /// </summary>
                public bool Changed;
            }

            /// <summary>
            /// Звено цепочки переадресаций: индекс записи в userArray.
            /// </summary>
            public class redirect_cell
            {
                public int US_ix;

                public redirect_cell(int US_ix_)
                {
                    US_ix = US_ix_;
                }
            }

            public TRedirectTableData userArray { get { return Data(data); } set { data = value; } }
            TRedirectTableData data;

            public TRedirect(string tName, TStatus status_, TATSStructure atsStructure_)
                : base(tName, status_, atsStructure_)
            {
            }

            public override bool IsUserDataPresent()
            {
                return data != null;
            }

            public override bool GetGlobalFlag()
            {
                for (int i = 0; data != null && i < data.Length; i++)
                    if (data[i].Changed)
                        return true;
                return false;
            }

            public override void SetAllChanges(bool flag, bool afterEdit)
            {
                for (int i = 0; data != null && i < data.Length; i++)
                    data[i].Changed = flag;
            }

            TPortList SubscriberPorts()
            {
                return atsStructure.GetPortList(PortType.AL, PortType.STA, PortType.STA_D);
            }

            /// <summary>
            /// Заводская таблица: все абонентские порты состава без переадресации.
            /// </summary>
            public override void FillDefaultData()
            {
                TPortList ports = SubscriberPorts();
                userArray = new TRedirectTableData(ports.Count);
                for (int i = 0; i < ports.Count; i++)
                {
                    userArray[i] = new TUserStruct();
                    userArray[i].thisPort = ports[i];
                    userArray[i].present = true;
                }
            }

            /// <summary>
            /// Индекс записи порта appNum, если порт есть в составе АТС, иначе -1.
            /// </summary>
            int IndexOf(string appNum)
            {
                for (int i = 0; i < userArray.Length; i++)
                    if (userArray[i].present && userArray[i].thisPort.appNum == appNum)
                        return i;
                return -1;
            }

            /// <summary>
            /// Конец цепочки переадресаций, начатой с порта appNum: его аппаратный номер;
            /// "InTheRound", если цепочка замкнута; "NotFound", если она ведёт на порт, которого в
            /// АТС нет. depth - число уже пройденных звеньев.
            /// </summary>
            public string GetNextRedirect(int depth, string appNum)
            {
                int ix = IndexOf(appNum);
                if (ix < 0)
                    return "NotFound";
                if (userArray[ix].redirectPort == null)
                    return appNum;
                if (depth >= userArray.Length)
                    return "InTheRound";
                return GetNextRedirect(depth + 1, userArray[ix].redirectPort.appNum);
            }

            /// <summary>
            /// Звенья цепочки переадресаций от записи record; последнее - запись, переадресованная
            /// на несуществующий порт (или запись без переадресации, если цепочка цела).
            /// </summary>
            public List<redirect_cell> BuildRedirectChain(TUserStruct record)
            {
                List<redirect_cell> chain = new List<redirect_cell>();
                int ix = 0;
                while (userArray[ix] != record)
                    ix++;
                while (ix >= 0 && chain.Count < userArray.Length)
                {
                    chain.Add(new redirect_cell(ix));
                    if (userArray[ix].redirectPort == null)
                        break;
                    ix = IndexOf(userArray[ix].redirectPort.appNum);
                }
                return chain;
            }

            /// <summary>
            /// Читает таблицу из АТС; таблицу, которую в АТС ещё не записывали, - заводскую.
            /// </summary>
            public override void ReadATS()
            {
                byte[] arr = ReadTable(TCOMM500.REDIRECT, 0);
                if (arr.Length == 0)
                {
                    FillDefaultData();
                    return;
                }
                if (arr.Length % RECORD_LEN != 0)
                    throw new ApplicationException("Неверная длина таблицы \"" + tName + "\"");
                TPortList ports = SubscriberPorts();
                userArray = new TRedirectTableData(arr.Length / RECORD_LEN);
                for (int i = 0; i < userArray.Length; i++)
                {
                    TUserStruct record = new TUserStruct();
                    ushort serial = TOtherFunc.GetWord(arr[i * RECORD_LEN], arr[i * RECORD_LEN + 1]);
                    record.thisPort = ports.GetPort(serial);
                    record.present = record.thisPort != null;
                    if (!record.present)
                        record.thisPort = new TPort() { serialNum = serial };
                    serial = TOtherFunc.GetWord(arr[i * RECORD_LEN + 2], arr[i * RECORD_LEN + 3]);
                    if (serial != NO_PORT)
                    {
                        record.redirectPort = ports.GetPort(serial);
                        if (record.redirectPort == null)
                            record.redirectPort = new TPort() { serialNum = serial };
                    }
                    userArray[i] = record;
                }
            }

            public override void WriteATS()
            {
                byte[] arr = new byte[userArray.Length * RECORD_LEN];
                for (int i = 0; i < userArray.Length; i++)
                {
                    TOtherFunc.Get2ByteFromWord(userArray[i].thisPort.serialNum).CopyTo(arr, i * RECORD_LEN);
                    ushort target = userArray[i].redirectPort == null ? NO_PORT : userArray[i].redirectPort.serialNum;
                    TOtherFunc.Get2ByteFromWord(target).CopyTo(arr, i * RECORD_LEN + 2);
                }
                WriteTable(TCOMM500.REDIRECT, 0, arr);
                SetAllChanges(false, false);
            }
        }
    }
}
