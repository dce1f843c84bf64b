namespace WinConf500_CSharp
{
    /// <summary>
    /// Выбор таблиц для обмена с АТС или файлом (окно TTableChoiceForm).
    /// </summary>
    public class TTableChoice
    {
        public bool allSys;
        public bool al;
        public bool alGroup;
        public bool numReplacement;
        public bool sl;
        public bool slGroup;
        public bool directions;
        public bool df;
        public bool ggs;
        public bool redirect;
        public bool flash;
        public bool globalPhBook;
        public bool prgNum;
        public bool timeSettings;
        public bool names;
        public bool calendar;
        public bool staKeys;
        public bool bwLists;
        public bool staLightScheme;
        public bool e1;
        public bool quick_conf;
        public bool routing_plans;
        public bool route_numbers;
        public bool ipSettings;

        public TTableChoice(bool all)
        {
            allSys = al = alGroup = numReplacement = sl = slGroup = directions = df = ggs = redirect =
                flash = globalPhBook = prgNum = timeSettings = names = calendar = staKeys = bwLists =
                staLightScheme = e1 = quick_conf = routing_plans = route_numbers = ipSettings = all;
        }

        /// <summary>
        /// Число шагов индикатора обмена: один шаг на каждый код таблицы АТС (TCOMM500), которым
        /// идёт обмен для выбранных таблиц. При чтении к ним добавляются таблицы статуса и состава
        /// АТС (+2).
        /// </summary>
        public int GetTableQuantity(ATSRW rw)
        {
            int n = 0;
            if (allSys) n++;            // ALL_SYS
            if (al) n++;                // AL
            if (alGroup) n++;           // GROUP_AL
            if (numReplacement) n++;    // NUM_REPLACEMENT
            if (sl) n++;                // SL
            if (slGroup) n += 2;        // SL_GROUP, SL_LISTS
            if (directions) n++;        // DIRECTIONS_TABLE
            if (df) n += 2;             // DF_MAP, DF_SETS
            if (ggs) n++;               // GGS_MAP
            if (redirect) n++;          // REDIRECT
            if (flash) n++;             // FLASH
            if (globalPhBook) n++;      // GLOB_PH_BOOK
            if (prgNum) n += 2;         // PRG_NUM, PRG_NUM_EXT_DIR
            if (timeSettings) n++;      // TIME_SETS
            if (names) n++;             // NAMES
            if (calendar) n += 2;       // CALENDAR, TIME_ZONES
            if (staKeys) n++;           // STA_KEYS
            if (bwLists) n += 2;        // W_LISTS, B_LISTS
            if (staLightScheme) n++;    // STA_LIGHT_SCHEME
            if (e1) n += 3;             // E1_CONFIG, E1_OUTCOMMING_NUM, E1_INCOMMING_NUM
            if (quick_conf) n++;        // QUICK_CONF
            if (routing_plans) n++;     // ROUTER_PLANS
            if (route_numbers) n++;     // ROUTE_NUMBERS
            if (ipSettings) n += 2;     // VOIP_SETTINGS, платы 1 и 2

            if (rw == ATSRW.Read)
                n += 2;                 // STATUS, ATS_STRUCTURE
            return n;
        }
    }
}
