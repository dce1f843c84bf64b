using System.Collections.Generic;
using HiLevelIO;

namespace WinConf500_CSharp
{
    /// <summary>
    /// Образы конфигурации АТС, открытые в программе, её параметры и канал связи с АТС.
    /// </summary>
    public partial class TATSList
    {
        /// <summary>
        /// Текущий образ (показываемый и редактируемый); null - ничего не загружено.
        /// </summary>
        public TATSData currentATSData;
        public TOptions options;
        public CHiLevelIO hiLevelIO;
        public List<TATSData> listOfATSImage;

        /// <summary>
        /// Параметры программы читаются из файла настроек при её запуске.
        /// </summary>
        public TATSList()
        {
            options = new TOptions();
            hiLevelIO = new CHiLevelIO();
            listOfATSImage = new List<TATSData>();
        }
    }
}
