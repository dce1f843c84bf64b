using System;
using System.Collections.Generic;

namespace WinConf500_CSharp
{
    public partial class TATSData
    {
        /// <summary>
        /// Имена, данные пользователем таблицам наведения, группам АЛ и группам СЛ (по индексу
        /// таблицы). В АТС их нет: они хранятся только в файле образа.
        /// </summary>
        [Serializable]
        public class TTableNames
        {
            public Dictionary<int, string> directionTableNames = new Dictionary<int, string>();
            public Dictionary<int, string> alGroupNames = new Dictionary<int, string>();
            public Dictionary<int, string> slGroupNames = new Dictionary<int, string>();

            static string Get(Dictionary<int, string> names, int idx)
            {
                string name;
                return names.TryGetValue(idx, out name) ? name : "";
            }

            public string GetDirectionTableName(int idx)
            {
                return Get(directionTableNames, idx);
            }

            public string GetALGroupName(int idx)
            {
                return Get(alGroupNames, idx);
            }

            public string GetSLGroupName(int idx)
            {
                return Get(slGroupNames, idx);
            }
        }
    }
}
