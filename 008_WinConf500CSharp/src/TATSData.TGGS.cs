using System;
using COMM500;

namespace WinConf500_CSharp
{
    public partial class TATSData
    {
        /// <summary>
        /// Карта ГГС (таблица АТС GGS_MAP): 10 групп громкоговорящей связи с номерами 540-549. В
        /// АТС: списки портов групп подряд, каждый - серийные номера по 2 байта и 0xFFFF в конце.
        /// Группа с индексом i имеет номер 540 + i.
        /// </summary>
        [Serializable]
        public class TGGS : TPortListsTable<TGGSData>
        {
            public TGGS(string tName, TStatus status_, TATSStructure atsStructure_)
                : base(tName, status_, atsStructure_, TCOMM500.GGS_MAP_1, TCOMM500.GGS_MAP_2)
            {
            }

            protected override TGGSData CreateData()
            {
                return new TGGSData(status.maxDFNum);
            }
        }
    }
}
