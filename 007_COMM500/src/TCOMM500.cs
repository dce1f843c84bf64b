/*
 * Holds named 16-bit code constants, several of them paired as _1 and _2 values. The class has no
 * fields, state or methods, so nothing runs here and no call order applies. Some codes are built
 * as a low byte plus 256 times a high byte.
 */
namespace COMM500 
{ 
    public class TCOMM500
    { 
        /// <summary>
        /// Worked: 128 + 256 * 16 = 4224, which is 0x1080, so the low byte is 0x80 and the high
        /// byte is 0x10. The byte casts leave these small values unchanged, and the sum must stay
        /// within 0 to 65535 or the ushort constant will not compile.
        /// </summary>
        public const ushort MUSIC_RESET_STREAMS_1 = (byte)128 + (256 * (byte)16);
        public const ushort MUSIC_RESET_STREAMS_2 = (byte)0;
        public const ushort MUSIC_GET_STATUS_1    = (byte)130 + (256 * (byte)16);
        public const ushort MUSIC_GET_STATUS_2    = (byte)0;
        public const ushort MUSIC_GET_INFO_1      = (byte)129 + (256 * (byte)16);
        public const ushort MUSIC_GET_INFO_2      = (byte)0;
        /// <summary>
        /// Same layout with high byte 18: 0x88 + 256 * 18 = 4744, which is 0x1288. The next two
        /// constants differ from it only in the low byte, 0x89 and 0x8A.
        /// </summary>
        public const ushort MUSIC_WR_BLOCK        = (byte)0x88 + (256 * (byte)18);
        public const ushort MUSIC_CLOSE_STREAM    = (byte)0x89 + (256 * (byte)18);
        public const ushort MUSIC_DELETE_FRAGMENT = (byte)0x8A + (256 * (byte)18);
        public const ushort MUSIC_FRAGMENT_LENGTH = 256;
        public const ushort ERROR_RECEPIENT    = 0xE204;
        /// <summary>
        /// In this group each _2 value is 0xFFFF, while the _1 values differ from one another.
        /// </summary>
        public const ushort STATUS_1           = 0xF000;
        public const ushort STATUS_2           = 0xFFFF;
        public const ushort ATS_STRUCTURE_1    = 0xF002;
        public const ushort ATS_STRUCTURE_2    = 0xFFFF;
        public const ushort ATS_TIME_1         = 0xF001;
        public const ushort ATS_TIME_2         = 0xFFFF;
        public const ushort CPU_PARAMS_1       = 0xF004;
        public const ushort CPU_PARAMS_2       = 0xFFFF;
        public const ushort ERR_DUMP_1         = 0xF203;
        public const ushort TARIF_ERR_DUMP_1   = 0x1090;
        /// <summary>
        /// From here to ALL_SYS, the paired codes use a small _1 value and a _2 value of 0.
        /// </summary>
        public const ushort TIME_SETS_1        = 2;
        public const ushort TIME_SETS_2        = 0;
        public const ushort FLASH              = 3;
        public const ushort DF_MAP_1           = 4;
        public const ushort DF_MAP_2           = 0;
        public const ushort DF_SETS            = 276;
        public const ushort GGS_MAP_1          = 5;
        public const ushort GGS_MAP_2          = 0;
        public const ushort PRG_NUM_1          = 6;
        public const ushort PRG_NUM_2          = 0;
        public const ushort PRG_NUM_EXT_DIR_1  = 7;
        public const ushort PRG_NUM_EXT_DIR_2  = 0;
        public const ushort ALL_SYS_1          = 8;
        public const ushort ALL_SYS_2          = 0;
        /// <summary>
        /// Codes above 255 use both bytes. For example, NAMES = 1039 = 0x040F, with low byte 0x0F
        /// and high byte 0x04.
        /// </summary>
        public const ushort NUM_REPLACEMENT    = 53;
        public const ushort AL                 = 274;
        public const ushort GROUP_AL           = 528;
        public const ushort SL                 = 275;
        public const ushort GLOB_PH_BOOK       = 537;
        public const ushort GROUP_PH_BOOKS     = 536;
        public const ushort REDIRECT           = 10;
        public const ushort NAMES              = 1039;
        public const ushort DIRECTIONS_TABLE   = 534;
        public const ushort SL_LISTS           = 538;
        public const ushort SL_GROUP           = 529;
        public const ushort CALENDAR           = 11;
        public const ushort TIME_ZONES         = 12;
        public const ushort STA_KEYS           = 283;
        public const ushort W_LISTS            = 545;
        public const ushort B_LISTS            = 546;
        public const ushort ROUTER             = 547;
        public const ushort STA_LIGHT_SCHEME   = 562;
        public const ushort E1_CONFIG          = 544;
        public const ushort E1_OUTCOMMING_NUM  = 549;
        public const ushort E1_INCOMMING_NUM   = 550;
        public const ushort ROUTER_PLANS       = 563;
        public const ushort ROUTE_NUMBERS      = 564;
        public const ushort QUICK_CONF         = 292;
        public const ushort VOIP_SETTINGS      = 561;
        /// <summary>
        /// 256 * 0 = 0 and 256 * 128 = 32768 (0x8000), so these two differ only in the high byte
        /// and leave the low byte zero.
        /// </summary>
        public const ushort VOIP_01 = (256 * (byte)0);
        public const ushort VOIP_02 = (256 * (byte)128);
    }; 
} 
