/*
 * Gives the station's query and command codes readable names. Each member takes its value from a
 * TCOMM500 constant and is stored as a ushort, so the enum defines no codes of its own, and any
 * ushort read from a packet casts straight to it. If two TCOMM500 constants were equal, their
 * members would become aliases and ToString would return only one of the names.
 */
using COMM500;

namespace OtherFunc
{
    /// <summary>
    /// Коды команд и таблиц АТС, по которым GetCommandStr выдаёт название пакета.
    /// </summary>
    public enum TSyst_Commands : ushort
    {
        /// <summary>
        /// Each initializer must be a compile-time constant that fits in ushort. Changing a
        /// constant in TCOMM500 changes the code here with no edit to this file.
        /// </summary>
        alSettingsQueryCommandCode = TCOMM500.AL,
        systemSettingsQueryCommandCode = TCOMM500.ALL_SYS_1,
        atsInfoQueryCommandCode = TCOMM500.ATS_STRUCTURE_1,
        atsTimeQueryCommandCode = TCOMM500.ATS_TIME_1,
        blackListQueryCommandCode = TCOMM500.B_LISTS,
        whiteListQueryCommandCode = TCOMM500.W_LISTS,
        atsCalendarQueryCommandCode = TCOMM500.CALENDAR,
        deviceQueryCommandCode = TCOMM500.DF_MAP_1,
        widePortsSettingsQueryCommandCode = TCOMM500.DF_SETS,
        tableOfDirectionsQueryCommandCode = TCOMM500.DIRECTIONS_TABLE,
        errorDumpQueryCommandCode = TCOMM500.ERR_DUMP_1,
        flashTableQueryCommandCode = TCOMM500.FLASH,
        gGSQueryCommandCode = TCOMM500.GGS_MAP_1,
        phoneBookQueryCommandCode = TCOMM500.GLOB_PH_BOOK,
        groupAlPropQueryCommandCode = TCOMM500.GROUP_AL,
        phoneBookGroupQueryCommandCode = TCOMM500.GROUP_PH_BOOKS,
        portNamesQueryCommandCode = TCOMM500.NAMES,
        serialExtNumTableQueryCommandCode = TCOMM500.PRG_NUM_1,
        extNumsQueryCommandCode = TCOMM500.PRG_NUM_EXT_DIR_1,
        setUpTableCommandCode = TCOMM500.REDIRECT,
        routerCommandCode = TCOMM500.ROUTER,
        portSettingsQueryCommandCode = TCOMM500.SL,
        groupPortQueryCommandCode = TCOMM500.SL_GROUP,
        slGroupCommandCode = TCOMM500.SL_LISTS,
        staTableCommandCode = TCOMM500.STA_KEYS,
        atsStatusQueryCommandCode = TCOMM500.STATUS_1,
        sysTimeSettingsQueryCommandCode = TCOMM500.TIME_SETS_1,
        timeZoneQueryCommandCode = TCOMM500.TIME_ZONES,
        voiceRecordingResetCommandCode = TCOMM500.MUSIC_RESET_STREAMS_1,
        getVoiceBlockCatalogQueryCommandCode = TCOMM500.MUSIC_GET_INFO_1,
        voiceRecordingQueryCommandCode = TCOMM500.MUSIC_GET_STATUS_1,
        voiceFragmentReceivingCommandCode = TCOMM500.MUSIC_WR_BLOCK,
        endVoiceRecordingCommandCode = TCOMM500.MUSIC_CLOSE_STREAM,
        deleteVoiceFragmentCommandCode = TCOMM500.MUSIC_DELETE_FRAGMENT,
    }
}
