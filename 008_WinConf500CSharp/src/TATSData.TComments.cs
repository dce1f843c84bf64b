using System;
using System.Collections.Generic;

namespace WinConf500_CSharp
{
    public partial class TATSData
    {
        /// <summary>
        /// К чему относится комментарий: группа ГГС, номер общей записной книжки, направление.
        /// </summary>
        public enum EN_COMMENTS { GGS, GlobExtNum, Directions }

        /// <summary>
        /// Комментарии пользователя к строкам таблиц. В АТС их нет: они хранятся только в файле
        /// образа.
        /// </summary>
        [Serializable]
        public class TComments
        {
            public Dictionary<string, string> comments = new Dictionary<string, string>();

            /// <summary>
            /// Комментарий к записи recordIdx таблицы tableIdx вида kind; "" - комментария нет.
            /// </summary>
            public string GetComment(EN_COMMENTS kind, int tableIdx, int recordIdx)
            {
                string comment;
                return comments.TryGetValue(kind + "/" + tableIdx + "/" + recordIdx, out comment) ? comment : "";
            }
        }
    }
}
