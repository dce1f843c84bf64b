using System;
using System.Text;
using COMM500;
using Types;

namespace WinConf500_CSharp
{
    public partial class TATSData
    {
        /// <summary>
        /// Группы СЛ (направления): 50 групп с номерами 10-59. В АТС две таблицы: SL_GROUP - по
        /// 5 байт на группу: номер направления (4 байта ASCII, нули в конце) и план маршрутизации
        /// (1 байт, 255 - нет); SL_LISTS - списки СЛ групп подряд, каждый - серийные номера по 2
        /// байта и 0xFFFF в конце.
        /// </summary>
        [Serializable]
        public class TSLGroup : TAbstractATSTable
        {
            const int NAME_LEN = 4;
            const int REC_LEN = NAME_LEN + 1;
            public const byte NO_ROUTING_PLAN = 255;

            [Serializable]
            public class TUserStruct
            {
                /// <summary>
                /// Номер направления: "0" и номер группы ("010" у группы 10).
                /// </summary>
                public string name = "";
                public TPortList slList = new TPortList();
                /// <summary>
                /// Индекс плана маршрутизации (с 0); 255 - нет.
                /// </summary>
                public byte RoutingPlan = NO_ROUTING_PLAN;
            }

            /// <summary>
            /// Группа с индексом i имеет номер i + 10; исключение, пока данных нет.
            /// </summary>
            public TSLGroupData userArray { get { return Data(data); } set { data = value; } }
            TSLGroupData data;

            public TSLGroup(string tName, TStatus status_, TATSStructure atsStructure_)
                : base(tName, status_, atsStructure_)
            {
            }

            public override bool IsUserDataPresent()
            {
                return data != null;
            }

            public override void FillDefaultData()
            {
                userArray = new TSLGroupData(OtherFunc.TCONST.MAX_NUMBER_SL_GROUP);
                for (int i = 0; i < userArray.Length; i++)
                {
                    userArray[i] = new TUserStruct();
                    userArray[i].name = "0" + (i + 10);
                }
                changes = new bool[userArray.Length];
            }

            /// <summary>
            /// Номера направлений всех групп, в которые входит СЛ appNum (2034 - СЛ "00 034"),
            /// каждый с ';' в конце.
            /// </summary>
            public string GetSLGroupListInclusivePort(int appNum)
            {
                StringBuilder s = new StringBuilder();
                for (int i = 0; i < userArray.Length; i++)
                    if (userArray[i].slList.FindIndexOfApp(appNum) >= 0)
                        s.Append(userArray[i].name + ";");
                return s.ToString();
            }

            /// <summary>
            /// Читает таблицы из АТС; таблицу, которую в АТС ещё не записывали, - заводскую.
            /// </summary>
            public override void ReadATS()
            {
                byte[] groups = ReadTable(TCOMM500.SL_GROUP, 0);
                byte[] lists = ReadTable(TCOMM500.SL_LISTS, 0);
                FillDefaultData();
                if (groups.Length > 0)
                {
                    if (groups.Length != userArray.Length * REC_LEN)
                        throw new ApplicationException("Неверная длина таблицы \"" + tName + "\"");
                    for (int i = 0; i < userArray.Length; i++)
                    {
                        userArray[i].name = Encoding.ASCII.GetString(groups, i * REC_LEN, NAME_LEN).TrimEnd('\0');
                        userArray[i].RoutingPlan = groups[i * REC_LEN + NAME_LEN];
                    }
                }
                if (lists.Length > 0)
                {
                    TPortList[] l = TPortListsCodec.FromBytes(lists, userArray.Length, PortType.SL, tName);
                    for (int i = 0; i < userArray.Length; i++)
                        userArray[i].slList = l[i];
                }
            }

            public override void WriteATS()
            {
                byte[] groups = new byte[userArray.Length * REC_LEN];
                TPortList[] lists = new TPortList[userArray.Length];
                TSLGroupData pbx = ((TSLGroup)Unmarked()).userArray;
                for (int i = 0; i < userArray.Length; i++)
                {
                    TUserStruct group = changes[i] ? userArray[i] : pbx[i];
                    Encoding.ASCII.GetBytes(group.name).CopyTo(groups, i * REC_LEN);
                    groups[i * REC_LEN + NAME_LEN] = group.RoutingPlan;
                    lists[i] = group.slList;
                }
                WriteTable(TCOMM500.SL_GROUP, 0, groups);
                WriteTable(TCOMM500.SL_LISTS, 0, TPortListsCodec.ToBytes(lists));
                SetAllChanges(false, false);
            }
        }
    }
}
