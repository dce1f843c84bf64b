/*
 * Holds one PBX configuration image: the status table, the PBX structure, the settings tables, the
 * error dump, the table names and user comments, and the link they share. Tables(choice) builds
 * the list of settings tables to work on, skipping unchosen and null ones, and default filling and
 * link sharing go through that list. InitializeStatus must run before InitializeExcludingStatus,
 * because the structure and every table are built on the status object that exists at that moment.
 * SetIO gives one CHiLevelIO to every object that exists. InitializeComm opens that link.
 */
using System;
using System.Collections.Generic;
using HiLevelIO;

namespace WinConf500_CSharp
{
    /// <summary>
    /// Образ конфигурации АТС: таблица статуса, состав АТС и таблицы настроек. Таблица, которой
    /// нет в образе, равна null.
    /// </summary>
    [Serializable]
    public partial class TATSData
    {
        public TypeImage typeImage;
        /// <summary>
        /// Образ изменён после чтения или сохранения.
        /// </summary>
        public bool Changed;
        /// <summary>
        /// Starts as an empty string, so an image that was never initialized still has a non-null
        /// comment.
        /// </summary>
        public string comment = "";
        /// <summary>
        /// The structure and every table built in InitializeExcludingStatus hold this same object,
        /// so assigning a new status later does not reach them.
        /// </summary>
        public TStatus status;
        public TATSStructure atsStructure;
        public TAllSys allSys;
        public TAL al;
        public TGroupAL groupAL;
        public TPrgNum prgNum;
        public TNames names;
        public TSTAKeys staKeys;
        public TSL sl;
        public TSLGroup slGroup;
        public TDirectionsTable directionsTable;
        public TDf df;
        public TGGS ggs;
        public TRedirect redirect;
        public TGlobalPhBook globalPhBook;
        public TBWLists bwLists;
        public TE1 e1;
        public TE1_InComingNum e1_in;
        public TE1_OutComingNum e1_out;
        public TFlash flash;
        public TTimeSets timeSets;
        public TCalendarException calendarException;
        public TSTALightSchemes staLightSchemes;
        public TNumReplacements num_replacements;
        public TRoutingPlans routing_plans;
        public TRouteNumbers route_numbers;
        public TQuickConf quick_conf;
        public TIPSettingsTable ipSettings;
        /// <summary>
        /// Дамп ошибок программ АТС (только чтение).
        /// </summary>
        public TErrorLogger errorLogger;
        /// <summary>
        /// Имена таблиц и комментарии пользователя; в АТС их нет, они хранятся в файле образа.
        /// </summary>
        public TTableNames tableNames;
        public TComments Comments;
        /// <summary>
        /// Канал связи с АТС, общий для всех таблиц образа.
        /// </summary>
        [NonSerialized]
        public CHiLevelIO hiLevelIO;

        public TATSData(TypeImage typeImage_)
        {
            typeImage = typeImage_;
        }

        /// <summary>
        /// Таблицы настроек образа (без статуса и состава), выбранные в tableChoice и имеющиеся в
        /// образе.
        /// </summary>
        public List<TAbstractATSTable> Tables(TTableChoice tableChoice)
        {
            // The list order is the order in which callers read, write or fill the tables.
            List<TAbstractATSTable> tables = new List<TAbstractATSTable>();
            AddIfChosen(tables, tableChoice.allSys, allSys);
            AddIfChosen(tables, tableChoice.al, al);
            AddIfChosen(tables, tableChoice.alGroup, groupAL);
            AddIfChosen(tables, tableChoice.prgNum, prgNum);
            AddIfChosen(tables, tableChoice.names, names);
            AddIfChosen(tables, tableChoice.staKeys, staKeys);
            AddIfChosen(tables, tableChoice.sl, sl);
            AddIfChosen(tables, tableChoice.slGroup, slGroup);
            AddIfChosen(tables, tableChoice.directions, directionsTable);
            AddIfChosen(tables, tableChoice.df, df);
            AddIfChosen(tables, tableChoice.ggs, ggs);
            AddIfChosen(tables, tableChoice.redirect, redirect);
            AddIfChosen(tables, tableChoice.globalPhBook, globalPhBook);
            AddIfChosen(tables, tableChoice.bwLists, bwLists);
            AddIfChosen(tables, tableChoice.e1, e1);
            // The flag tableChoice.e1 governs three tables (e1, e1_in and e1_out), so they are
            // always chosen or left out together.
            AddIfChosen(tables, tableChoice.e1, e1_in);
            AddIfChosen(tables, tableChoice.e1, e1_out);
            AddIfChosen(tables, tableChoice.flash, flash);
            AddIfChosen(tables, tableChoice.timeSettings, timeSets);
            AddIfChosen(tables, tableChoice.calendar, calendarException);
            AddIfChosen(tables, tableChoice.staLightScheme, staLightSchemes);
            AddIfChosen(tables, tableChoice.numReplacement, num_replacements);
            AddIfChosen(tables, tableChoice.routing_plans, routing_plans);
            AddIfChosen(tables, tableChoice.route_numbers, route_numbers);
            AddIfChosen(tables, tableChoice.quick_conf, quick_conf);
            AddIfChosen(tables, tableChoice.ipSettings, ipSettings);
            return tables;
        }

        static void AddIfChosen(List<TAbstractATSTable> tables, bool chosen, TAbstractATSTable table)
        {
            // Tables that are null, such as tables not saved in a file image, are left out, so
            // callers can loop over the list without null checks.
            if (chosen && table != null)
                tables.Add(table);
        }

        /// <summary>
        /// Все таблицы настроек образа.
        /// </summary>
        public List<TAbstractATSTable> Tables()
        {
            // Status, structure and errorLogger are never in this list, so SetIO handles them
            // separately.
            return Tables(new TTableChoice(true));
        }

        public void Initialize(CHiLevelIO io, string comment_, TOptions options)
        {
            // The order matters: InitializeExcludingStatus passes status to the structure and the
            // tables, so reversing these two calls would give them a null or stale status.
            InitializeStatus(io, comment_, options);
            InitializeExcludingStatus(io, comment_, options);
        }

        public void InitializeStatus(CHiLevelIO io, string comment_, TOptions options)
        {
            comment = comment_;
            status = new TStatus();
            // On a new image only status exists at this point, so this call reaches only the
            // status table; InitializeExcludingStatus calls SetIO again once the rest exist.
            SetIO(io);
        }

        /// <summary>
        /// Создаёт состав АТС и таблицы; таблица статуса уже должна быть.
        /// </summary>
        public void InitializeExcludingStatus(CHiLevelIO io, string comment_, TOptions options)
        {
            comment = comment_;
            // The structure is built on the current status, and every table below receives both
            // objects.
            atsStructure = new TATSStructure(status);
            allSys = new TAllSys("Общесистемные установки", status, atsStructure);
            al = new TAL("Установки АЛ", status, atsStructure);
            groupAL = new TGroupAL("Установки групп АЛ", status, atsStructure);
            prgNum = new TPrgNum("Таблица программных номеров", status, atsStructure);
            names = new TNames("Таблица имен портов", status, atsStructure);
            staKeys = new TSTAKeys("Клавиши СТА", status, atsStructure);
            sl = new TSL("Установки СЛ", status, atsStructure);
            slGroup = new TSLGroup("Установки групп СЛ", status, atsStructure);
            directionsTable = new TDirectionsTable("Таблицы наведения", status, atsStructure);
            df = new TDf("Установки домофонов", status, atsStructure);
            ggs = new TGGS("Карта ГГС", status, atsStructure);
            redirect = new TRedirect("Таблица переадресаций", status, atsStructure);
            globalPhBook = new TGlobalPhBook("Общая записная книжка", status, atsStructure);
            bwLists = new TBWLists("Белые и черные списки", status, atsStructure);
            e1 = new TE1("Параметры потоков E1", status, atsStructure);
            e1_in = new TE1_InComingNum("Входящие номера E1", status, atsStructure);
            e1_out = new TE1_OutComingNum("Исходящие номера E1", status, atsStructure);
            flash = new TFlash("Таблица флешей", status, atsStructure);
            timeSets = new TTimeSets("Временные установки", status, atsStructure);
            calendarException = new TCalendarException("Календарь АТС", status, atsStructure);
            staLightSchemes = new TSTALightSchemes("Схема подсветки клавиш СТА", status, atsStructure);
            num_replacements = new TNumReplacements("Замена номеров", status, atsStructure);
            routing_plans = new TRoutingPlans("Планы маршрутизации", status, atsStructure);
            route_numbers = new TRouteNumbers("Номера маршрутов", status, atsStructure);
            quick_conf = new TQuickConf("Быстрые конференции", status, atsStructure);
            ipSettings = new TIPSettingsTable("Установки плат VoIP", status, atsStructure);
            // errorLogger is not returned by Tables, so default filling and file saving never
            // touch it.
            errorLogger = new TErrorLogger("Дамп ошибок", status, atsStructure);
            // tableNames and Comments start empty here; ReadFile overwrites them with the objects
            // from the file.
            tableNames = new TTableNames();
            Comments = new TComments();
            // This runs after every table is created, so each new table gets the link through
            // Tables().
            SetIO(io);
        }

        /// <summary>
        /// Открывает канал образа к АТС, указанной в параметрах; исключение, если связи нет.
        /// </summary>
        public void InitializeComm(TOptions options)
        {
            // An existing link is reused. A new CHiLevelIO is made only when none is set, and
            // SetIO then hands it to the status, the structure, the tables and the error dump.
            if (hiLevelIO == null)
                SetIO(new CHiLevelIO());
            // Network connections open by IP address and port; any other connect type opens by
            // options.nComm.
            if (options.connectType == TOptions.ConnectType.Network)
                hiLevelIO.Open(options.ipAddress, options.ipPort);
            else
                hiLevelIO.Open(options.nComm);
        }

        void SetIO(CHiLevelIO io)
        {
            // The image keeps io even when it is null, and the same value is copied to each member
            // below, so all of them always share one link.
            hiLevelIO = io;
            if (status != null)
                status.hiLevelIO = io;
            if (atsStructure != null)
                atsStructure.hiLevelIO = io;
            // Tables() leaves out null tables, so members not yet created keep no link and do not
            // fail.
            foreach (TAbstractATSTable table in Tables())
                table.hiLevelIO = io;
            if (errorLogger != null)
                errorLogger.hiLevelIO = io;
        }

        /// <summary>
        /// Заводские значения всех таблиц нового образа (после создания состава АТС).
        /// </summary>
        public void FillATSImageByDefaultData()
        {
            // Status, structure and the error dump are not in Tables(), so they keep whatever they
            // already hold.
            foreach (TAbstractATSTable table in Tables())
                table.FillDefaultData();
        }

        /// <summary>
        /// Заводские значения выбранных таблиц; они отмечаются для записи в АТС.
        /// </summary>
        public void SetDefaultSettings(TTableChoice tableChoice)
        {
            foreach (TAbstractATSTable table in Tables(tableChoice))
            {
                table.FillDefaultData();
                // Marks every entry of the table for writing to the PBX. The meaning of the two
                // flags is defined in the table class.
                table.SetAllChanges(true, true);
                // Set inside the loop, so a choice that matches no existing table leaves Changed
                // as it was.
                Changed = true;
            }
        }
    }
}
