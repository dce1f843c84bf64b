using System;
using COMM500;
using OtherFunc;

namespace WinConf500_CSharp
{
    public partial class TATSData
    {
        /// <summary>
        /// Планы маршрутизации (таблица АТС ROUTER_PLANS): 60 планов (индекс плана - в
        /// TSLGroup.TUserStruct.RoutingPlan) по 8 строк. В АТС: строки планов подряд, по 7 байт:
        /// дни (2 байта, биты 0-9 в порядке Days), начало и конец периода в минутах (по 2 байта),
        /// номер таблицы маршрутов (1 байт, 0xFF - пусто).
        /// </summary>
        [Serializable]
        public class TRoutingPlans : TAbstractATSTable
        {
            public const int PLAN_QUANTITY = OtherFunc.TCONST.ROUTER_TABLES_QUANTITY;
            public const int ITEM_QUANTITY = 8;
            public const int DAYS = 10;
            public const ushort EMPTY_TABLE = 0xFF;
            const int ITEM_LEN = 7;

            /// <summary>
            /// Строка плана (как её показывает BmpAnimation.RoutingPlan_Item).
            /// </summary>
            [Serializable]
            public class TItem
            {
                /// <summary>
                /// Пн-Вс, будни, выходные, особые дни.
                /// </summary>
                public bool[] Days = new bool[DAYS];
                /// <summary>
                /// Начало и конец периода в минутах от начала суток (0-1440).
                /// </summary>
                public ushort[] Period = { 0, 1440 };
                /// <summary>
                /// Номер таблицы маршрутов с 0; EMPTY_TABLE - пусто.
                /// </summary>
                public ushort TabNum = EMPTY_TABLE;
            }

            [Serializable]
            public class TUserStruct
            {
                public TItem[] items = new TItem[ITEM_QUANTITY];

                public TUserStruct()
                {
                    for (int i = 0; i < items.Length; i++)
                        items[i] = new TItem();
                }
            }

            /// <summary>
            /// null, пока данных таблицы нет.
            /// </summary>
            public TUserStruct[] userArray;

            public TRoutingPlans(string tName, TStatus status_, TATSStructure atsStructure_)
                : base(tName, status_, atsStructure_)
            {
            }

            public override bool IsUserDataPresent()
            {
                return userArray != null;
            }

            public override void FillDefaultData()
            {
                userArray = new TUserStruct[PLAN_QUANTITY];
                for (int i = 0; i < userArray.Length; i++)
                    userArray[i] = new TUserStruct();
            }

            /// <summary>
            /// Читает таблицу из АТС; таблицу, которую в АТС ещё не записывали, - заводскую.
            /// </summary>
            public override void ReadATS()
            {
                byte[] arr = ReadTable(TCOMM500.ROUTER_PLANS, 0);
                FillDefaultData();
                if (arr.Length == 0)
                    return;
                if (arr.Length != PLAN_QUANTITY * ITEM_QUANTITY * ITEM_LEN)
                    throw new ApplicationException("Неверная длина таблицы \"" + tName + "\"");
                int pos = 0;
                foreach (TUserStruct plan in userArray)
                    foreach (TItem item in plan.items)
                    {
                        ushort days = TOtherFunc.GetWord(arr[pos], arr[pos + 1]);
                        for (int d = 0; d < DAYS; d++)
                            item.Days[d] = (days & (1 << d)) != 0;
                        item.Period[0] = TOtherFunc.GetWord(arr[pos + 2], arr[pos + 3]);
                        item.Period[1] = TOtherFunc.GetWord(arr[pos + 4], arr[pos + 5]);
                        item.TabNum = arr[pos + 6];
                        pos += ITEM_LEN;
                    }
            }

            public override void WriteATS()
            {
                byte[] arr = new byte[PLAN_QUANTITY * ITEM_QUANTITY * ITEM_LEN];
                int pos = 0;
                foreach (TUserStruct plan in userArray)
                    foreach (TItem item in plan.items)
                    {
                        ushort days = 0;
                        for (int d = 0; d < DAYS; d++)
                            if (item.Days[d])
                                days |= (ushort)(1 << d);
                        TOtherFunc.Get2ByteFromWord(days).CopyTo(arr, pos);
                        TOtherFunc.Get2ByteFromWord(item.Period[0]).CopyTo(arr, pos + 2);
                        TOtherFunc.Get2ByteFromWord(item.Period[1]).CopyTo(arr, pos + 4);
                        arr[pos + 6] = (byte)item.TabNum;
                        pos += ITEM_LEN;
                    }
                WriteTable(TCOMM500.ROUTER_PLANS, 0, arr);
                globalFlag = false;
            }
        }
    }
}
