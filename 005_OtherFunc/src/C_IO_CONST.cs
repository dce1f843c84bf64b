/*
 * Collects shared numeric limits for the exchange link (packet field lengths, timeouts, table
 * sizes) in three constant classes, plus the static helper class TOtherFunc. TOtherFunc packs and
 * unpacks little-endian words and sets and tests single bits. It also computes a table-driven
 * CRC-16 and converts day and second counts to calendar dates and back, filling the mutable time1
 * and date1 holders. It also translates dialing strings to and from one-byte symbol codes. The
 * encoders (ConvertExtNumToByteList and its New variant) and the decoders (GetAutoDial,
 * GetAutoDialNew, GetSTAKeysStr_500) must agree on the same symbol codes, so a change to one side
 * needs the matching change on the other. The CRC lookup table is a static array that GetCRC16
 * rebuilds before every calculation.
 */
using System;

namespace OtherFunc
{
    /// <summary>
    /// Lengths of packet fields and timeouts for the port exchange, all plain compile-time
    /// constants that callers inline.
    /// </summary>
    public class C_IO_CONST
    {
        public const int RECEIPT_LEN = 9;             // длина квитанции
        public const int COMMAND_CODE_LEN = 4;        // длина поля команды 
        public const int LEN_PACKET_LEN = 2;          // длина поля длины
        public const int CRC_LEN = 2;                 // длина CRC
        public const int RECEIPT_DATA_LEN = 1;        // длина данных в квитанции

        public const int GET_BYTE_TOUT = 500;         // тайм-аут ожидания одного символа
        public const int GET_BYTE_LONG_TOUT = 1000;   // длинный тайм-аут ожидания одного символа

        public const int COM_PORT_QUANTITY = 255;     // кол-во СОМ-портов
        public const int REQUEST_NUMBER = 20;         // количество запросов
    }

    /// <summary>
    /// General size limits for tables and buffers read from or written to the exchange; every
    /// member is a compile-time constant.
    /// </summary>
    public class TCONST
    {
        /// <summary>
        /// 4129 is 0x1021. TOtherFunc keeps its own private copy of this value, and GetCRC16 reads
        /// that copy, not this one.
        /// </summary>
        public const ushort CRC16_CONSTANT = 4129;      // константа для подсчета СRС

        // общие константы
        public const int MAX_ARR_LEN = 2048;           //Размер максимального буфера (временного файла)
        public const int MAX_STATUS_ARR_LEN = 128;     // Размер массива со статус данными
        public const int MAX_TIME_OUT_TO_READ = 3000;  //3 сек

        public const int ONE_NAMES_TABLE_LEN = 480;     // длина одной таблицы имен в дампе 
        public const ushort S_LEN256 = 0xfc;
        public const ushort S_LEN128 = 0x7c;
        //----------------------------------------------------------------

        public const byte SEND_SOUND_1 = 0x01;
        public const byte SEND_SOUND_2 = 0x01;
        public const byte CHECK_CODE_1 = 0x01;
        public const byte CHECK_CODE_2 = 0x02;

        public const ushort MAX_SOUND_ERROR_NUMBER = 0x0A; // Максимальное количество ошибок при проигрывании подтверждения.
	    public const int MAX_PLATE_QUANTITY_IN_BOX = 16;
        public const int MAX_AL_IN_BOX = 160;

	    public const int PING_COMM_TIME_OUT = 10;
        public const int MAX_READING_ATTEMPT = 100;        // максимальное количество попыток для чтения 
	    public const int DEF_DELAY_500 =100;

        public const byte MXM500_CODE = 0x01;              //Константа для МХМ-500 ПО
        public const int MIN_FLASH_TABLE_LEN = 70;         // Длина имени флеша в атс (70 байт)
        public const int MAX_SUBTABLES_IN_GLOB_PH_BOOK = 15;
        public const int MAX_SUBTABLES_IN_GROUP_PH_BOOK = 10;
        public const int MAX_NUMBER_IN_SUB_TABLE = 20;
        public const int MAX_NUMBER_IN_GLOB_EXT_NUM = 300;
        public const int MAX_NUMBER_OF_GROUP_PH_BOOK_RECORD = 200;
        public const int MAX_NUMBER_SL_GROUP = 50;
        public const int MAX_NUMBER_AL_GROUP = 40;
        public const int DIR_TABLE_QUANTITY = 99;
        public const int MAX_NUMBER_DF = 10;
        public const int DF_SETS_TABLE_LENGTH = 32;
        public const int MAX_NUMBER_GGS = 10;
        public const int MAX_NUMBER_EXT_DIRECTIONS = 50; //Максмальное количество внешних направлений куда можно пополнить из списка ГВ или АЛ
        public const int TOTAL_NUMBER_EXT_DIRECTIONS = 500; //Общее количество внешних направлений в АТС
        public const int MAX_PRIORITY_NUMBER = 10;
        public const int TIME_ZONE_LENGTH = 60; 
        public const int MAX_AUTO_DIAL_LENGTH = 15; //Максимальная длина поля автонабора АЛ, ГВ

        public const int MAX_PORT_QUANTITY_IN_DIRECTION_TABLE = 64;      // максимальное количество СОМ портов в таблице направлений     
        public const int W_LIST_QUANTITY = 24;
	    public const int B_LIST_QUANTITY =  8;
        public const int BW_LIST_TABLE_LEN = 24;

        public const int ROUTER_TABLES_QUANTITY = 60;
        public const int ROUTER_LIST_TABLE_LEN = 24;                     // длина BWList в таблице направлений и маршрутизатора/переадресации 

        public const int SL_AUTODIAL_LEN = 15;

        public const int MAX_EXT_NUM_LEN = 50;  //Максимальная длинна внешнего ABC номера, включая тег и A

        public const int AL_TABLE_LENGTH = 172;
        public const int GROUP_AL_TABLE_LENGTH = 130;
        public const int SL_TABLE_LENGTH = 52;
    }

    /// <summary>
    /// A further set of limits with the 35 suffix: string-table sizes, per-group counts and a
    /// display text for a missing value.
    /// </summary>
    public class TCONST35
    {
        public const int MAX_DIRECTIONS_STRING_QUANTITY = 4; //Макс количество строк по 5 байт чтобы поместить куда ведет компл-т питания или ответ-ный комплект питания
        public const int MAX_DIRECTIONS_STRING_LEN = 5; //Длина одной строки для компл - тов питания

        public const int KIDDY_ATS_CODE = 0x0A;

        public const string EMPTY_VALUE = "Нет значения";

        public const int MAX_GROUP_NUM_MP = 10;
        public const int MAX_GROUP_DIRECTIONS_STRING_LEN_MP = 5; 
        public const int MAX_GROUP_ATS_ARR_LEN_MP = 32; 
        public const int MAX_DIRECTIONS_TABLE_LEN_MP = 20; //максимальная длина строки таблицы направлений - для хранения строки при чтении таблиц
        public const int MAX_BWLIST_LEN_MP = 60; //Максимальная длина строки BWList таблицы направлений - для хранения списка из окна редактирования таблиц	    

        public const int MAX_GLOB_EXT_NUM_MP = 30; //Макс кол-во ВДК в ОГВ (МП)
        public const int MAX_GROUP_EXT_NUM_MP = 20; //Макс кол-во ВДК в ГВ (МП)
        public const int STA_ARR_LENGTH_MP = 96; //Массив для чтения STA из атс размерностью 32 строки * 3 байта = 96

        public const int MAX_SL_NUMBER = 0x0020;

    }

    /// <summary>
    /// Static helpers with no instance state. The only shared mutable data is crcTable, which
    /// GetCRC16 overwrites on each call.
    /// </summary>
    public class TOtherFunc
    {
        /// <summary>
        /// Private copy used only by the length checks in GetAutoDial and GetAutoDialNew. It is
        /// separate from TCONST.SL_AUTODIAL_LEN, so changing one does not change the other.
        /// </summary>
        private static int SL_AUTODIAL_LEN = 15;
        private const ushort CRC16_CONSTANT = 4129;      // константа для подсчета СRС
        /// <summary>
        /// Filled by GenerateCRC16Table. It is null until the first GetCRC16 call and is replaced
        /// with a fresh array on every call.
        /// </summary>
        private static ushort[] crcTable;
        /// <summary>
        /// Month lengths for a non-leap year. UnixToDos and DosToUnix add the extra February day
        /// themselves.
        /// </summary>
        private static byte[] mctl = new byte[] {31, 28, 31, 30, 31, 30,
                         31, 31, 30, 31, 30, 31};

        #region служебные функции

        /// <summary>
        /// BitConverter follows the machine byte order. On a little-endian machine b1 becomes the
        /// low byte, so (0x34, 0x12) gives 0x1234, the same order that Get2ByteFromWord produces.
        /// </summary>
        public static UInt16 GetWord(byte b1, byte b2)
        {
                byte[] rightArr = new byte[2];
                rightArr[0] = b1;
                rightArr[1] = b2;
            
                return BitConverter.ToUInt16(rightArr, 0);
        }       

        //Метод функция GetSignedWord - берёт 2ве переменные типа byte
        //и складывает в короткое целое со знаком приводя к типу short
        public static short GetSignedWord(byte b1, byte b2)
		{
			// The bytes are combined explicitly, so b1 is always the low byte whatever the machine
			// order. The cast to short makes (0xFF, 0xFF) read as -1 rather than 65535.
			return (short)((b2<<8) | b1);;
		}

        //Метод функция Get2ByteFromWord - берёт переменную типа ushort
        //и разбивает на два байта, младший байт первым
        public static byte[] Get2ByteFromWord(ushort word)
		{
			byte[] arr=new byte[2];
            // Low byte first: 0x1234 gives {0x34, 0x12}. This layout lets GetWord rebuild the same
            // value on a little-endian machine.
            arr[0] = Convert.ToByte(word & 0xFF);
            arr[1] = (byte)(word >> 8);
			return arr;
		}

        //Функция Get4ByteFromDW - берёт переменную типа uint
        //и разбивает на четыре байта, младший байт первым
        public static byte[] Get4ByteFromDWord(uint dWord)
        {
            byte[] arr = new byte[4];
            // Same low-first order over four bytes: 0x12345678 gives {0x78, 0x56, 0x34, 0x12}.
            arr[0] = Convert.ToByte(dWord & 0xFF);
            arr[1] = (byte)((dWord >> 8) & 0xFF);
            arr[2] = (byte)((dWord >> 16) & 0xFF);
            arr[3] = (byte)((dWord >> 24));
            return arr;
        }

        /// <summary>
        /// Таблица подсчета CRC 
        /// </summary>
        private static void GenerateCRC16Table()
        {
            // Builds a 256-entry MSB-first table. Each entry is the remainder of its index byte
            // shifted through eight steps, XORing the constant whenever the top bit falls out. For
            // index 1 the set bit reaches 0x80 only on the eighth step, so entry 1 is 0x1021.
            crcTable = new ushort[256];

            for (ushort i = 0; i < 256; i++)
            {
                ushort val = i;

                crcTable[i] = 0;

                for (ushort j = 0; j < 8; j++)
                {
                    // The compound shift on a ushort drops bits above 16, which keeps each entry a
                    // 16-bit remainder.
                    crcTable[i] <<= 1;
                    if ((val & 0x80) != 0)
                        crcTable[i] ^= CRC16_CONSTANT;

                    val <<= 1;
                }
            }
        }
        
        /// <summary>
        /// Функция подсчета CRC
        /// </summary>
        /// <param name="arr">Массив байт CRC подсчетов</param>
        /// <param name="len">сколько нужно прочитать</param>
        /// <returns>Результат выполнения функции - подсчет CRC</returns>
        public static UInt16 GetCRC16(byte[] arr, int len)
        {
            // Regenerated on every call, so the table is always populated before the loop below
            // reads it.
            GenerateCRC16Table();

            // The register starts at 0, and no final XOR or bit reflection is applied. len bytes
            // are read from the start of arr, so len must not exceed arr.Length.
            UInt16 output = 0;
            for (int i = 0; i < len; i++)
            {
                // The shift binds tighter than the XOR, so the data byte is XORed into the high
                // byte of the register. For a single byte 0x01 the register becomes 0x0100.
                output = (ushort)(output ^ arr[i] << 8);
                    // The high byte (output / 256) picks the table entry, and the cast drops bits
                    // above 16. Continuing the example: 0x0100 gives index 1, and (0x10000 ^
                    // 0x1021) truncates to 0x1021, so GetCRC16({0x01}, 1) is 0x1021.
                    output = (ushort)((output << 8) ^ crcTable[output / (1 << 8)]);
            }

            return output;
        }
      
        /// <summary>
        /// Функция для очистки заданного Бита в Байте.
        /// </summary>
        /// <param name="Byte">Байт</param>
        /// <param name="BitNum">Номер Бита</param>
        /// <returns>Байт с очищенным битом</returns>
        public static byte ClearBit(ref byte Byte, int BitNum)
        {
            // The result is written back through ref and also returned. Bit numbers outside 0–7
            // fall to default and leave the byte unchanged.
            switch (BitNum)
            {
                case 0x00: Byte = (byte)(Byte & 0xFE); break;
                case 0x01: Byte = (byte)(Byte & 0xFD); break;
                case 0x02: Byte = (byte)(Byte & 0xFB); break;
                case 0x03: Byte = (byte)(Byte & 0xF7); break;
                case 0x04: Byte = (byte)(Byte & 0xEF); break;
                case 0x05: Byte = (byte)(Byte & 0xDF); break;
                case 0x06: Byte = (byte)(Byte & 0xBF); break;
                case 0x07: Byte = (byte)(Byte & 0x7F); break;
                default: break;
            }
            return Byte;
        }

        /// <summary>
        /// Функция для "заполнения" битов в Байте на основе входного Бита.
        /// </summary>
        /// <param name="flag_">Входной Бит</param>
        /// <param name="byte_">Байт с заполненным битом</param>
        /// <param name="bitNum_">Номер бита для заполнения</param>
        public static void FillBit(bool flag_, ref byte byte_, int bitNum_)
        {
            // Delegates to SetBit or ClearBit, so an out-of-range bit number is silently ignored
            // here as well.
            if (flag_)
                SetBit(ref byte_, bitNum_);
            else
                ClearBit(ref byte_, bitNum_);
        }

        /// <summary>
        /// Функция для  процедуры установки Бита заданного Байта.
        /// </summary>
        /// <param name="Byte">байт для установки бита</param>
        /// <param name="BitNum">Номер Бита</param>
        /// <returns>Байт с установленным битом</returns>
        public static byte SetBit(ref byte Byte, int BitNum)
        {
            // Mirror of ClearBit: ORs in the single-bit mask. The byte is unchanged for bit
            // numbers other than 0–7.
            switch (BitNum)
            {
                case 0x00: Byte = (byte)(Byte | 0x01); break;
                case 0x01: Byte = (byte)(Byte | 0x02); break;
                case 0x02: Byte = (byte)(Byte | 0x04); break;
                case 0x03: Byte = (byte)(Byte | 0x08); break;
                case 0x04: Byte = (byte)(Byte | 0x10); break;
                case 0x05: Byte = (byte)(Byte | 0x20); break;
                case 0x06: Byte = (byte)(Byte | 0x40); break;
                case 0x07: Byte = (byte)(Byte | 0x80); break;
                default: break;
            }
            return Byte;
        }

        /// <summary>
        /// Функция проверки заданного Бита в Байте. 
        /// </summary>
        /// <param name="Byte">Байт</param>
        /// <param name="BitNum">Номер Бита</param>
        /// <returns>Статус Бита</returns>
		public static bool CheckBit (byte Byte, int BitNum)
		{
			// Returned only when BitNum is outside 0–7, so such input reads as a cleared bit
			// rather than failing.
			bool Result = false;
			switch (BitNum)
			{
				case 0x00: return ((Byte & 0x01) == 0x01); 
				case 0x01: return ((Byte & 0x02) == 0x02); 
				case 0x02: return ((Byte & 0x04) == 0x04);  
				case 0x03: return ((Byte & 0x08) == 0x08); 
				case 0x04: return ((Byte & 0x10) == 0x10);  
				case 0x05: return ((Byte & 0x20) == 0x20); 
				case 0x06: return ((Byte & 0x40) == 0x40); 
				case 0x07: return ((Byte & 0x80) == 0x80); 
				default: break;
			}
			return Result;
		}

        /// <summary>
        /// Get the KiddyStabtn from 2 bytes
        /// </summary>
        /// <param name="b1">byte 1</param>
        /// <param name="b2">byte 2</param>
        /// <returns>KiddyStabtn</returns>
        public static string GetSTABtnStrFrom2Byte_Kiddy(byte b1, byte b2)
		{
			// Produces lowercase hex with b2 (the high byte) first, padded to two digits. Only the
			// b1 part may still be short.
			string s1=Convert.ToString(b2,16);
            if (s1.Length==1) 
			{
				s1=s1.Insert(0,"0");
			}
			s1+=Convert.ToString(b1,16);
			// A length of 3 means b1 gave a single digit, so a 0 is inserted before it. For
			// example, b1 = 0x05 and b2 = 0x01 give "015", which becomes "0105". The result is
			// always four characters.
			if (s1.Length==3)
			{
				s1=s1.Insert(2,"0");
			}
			return s1;
		}

        /// <summary>
        /// Turns bytes whose hex digits encode dialing symbols into text. Hex A stands for digit 0,
        /// a real 0 digit is padding and is removed, and B through F become *, #, P, A and T.
        /// </summary>
        public static string HexDecToAnsi(byte[] arr,int count, bool PrgNumFlag)
		{
			// Returns before the swap below, so an empty call never touches arr. Otherwise count
			// must not exceed arr.Length.
			if (count==0) return "";		//Если длина массива равно нулю возвращается пустая строка!.

			int i;

			// Check if need to reverse
			if (PrgNumFlag==true)
			{
				// Swaps the first two bytes in the caller's array itself, not a copy, so arr needs
				// at least two elements and stays swapped after the call.
				byte deflT=arr[0];
				arr[0]=arr[1];
				arr[1]=deflT;
			}

			// convert all to hexdec numbers
			string s1="";
			for (i=0;i<count;i++)
			{
				// Bytes are not padded to two digits, so 0x05 adds only "5". Together with the 0
				// removal below, this makes leading and trailing padding nibbles vanish.
				s1+=Convert.ToString((int)arr[i],16).ToUpper(); //Перевести в шестнадцатиричную, перевести в верхний регистр 
			}

			// drop the 0, replace A with 0
			s1=s1.Replace("0","");
			// Order matters. Zeros are dropped before A turns into 0, so encoded zeros survive. E
			// turns into A only after the A-to-0 step, so it is not turned into 0 again. For
			// example, {0x12, 0xA0} gives "12A0", then "12A", then "120".
			s1=s1.Replace('A','0');
			s1=s1.Replace('a','0');

			// replace B with *
			s1=s1.Replace('B','*');
			// replace C with #
			s1=s1.Replace('C','#');
			//replace D with P
			s1=s1.Replace('D','P');
			// replace E with A
			s1=s1.Replace('E','A');
			// replace F with T
			s1=s1.Replace('F','T');
			return s1.ToUpper();
		}

        /// <summary>
        /// Writes its results into the passed dd and tt objects, which must not be null. The date
        /// comes from total_date and the time of day from total_time. Passing the same second count
        /// for both yields the full timestamp, because only whole days are used for the date and
        /// only the remainder for the time.
        /// </summary>
        public static void UnixToDos(uint total_date, uint total_time, date1 dd, time1 tt)
        {

            // Keeps only the seconds within one day, so whole days in total_time are ignored.
            uint all_t = total_time % 86400;
            tt.ti_sec = all_t % 60;
            all_t = all_t / 60;
            tt.ti_min = all_t % 60;
            all_t = all_t / 60;
            tt.ti_hour = all_t % 24;

            uint all_d = total_date / 86400; /* Дней с 1980 */
            uint not_leap = 1; /* Признак високосного года */
            uint m;
            // 1461 days is one four-year cycle (366 + 3 × 365). Every fourth year counted from
            // 1980 is treated as the leap year at the start of its cycle.
            uint rr = all_d % 1461; /* Остаток дней с учетом високосных */
            dd.da_year = ((all_d - rr) / 1461) * 4;

            // Past the first 366 days, the day belongs to one of the three 365-day years. Example:
            // all_d = 400 leaves rr = 34 in year 1981 with not_leap = 0. The month loop then
            // subtracts January's 31 days, rr = 3 is less than February's 28, and the result is 4
            // February 1981.
            if (rr >= 366)
            { /* Год после високосного */
                rr = rr - 366;
                dd.da_year = dd.da_year + rr / 365 + 1;
                rr = rr % 365;
                not_leap = 0;
            }

            dd.da_year = dd.da_year + 1980; /* Отсчет от 1980 */

            int i;
            // If rr outlasts all twelve months, i ends at 12 and the month comes out as 13.
            // In-range input always breaks earlier.
            for (i = 0; i < 12; i++)
            {
                m = mctl[i];
                if ((not_leap == 1) && (i == 1))
                    m = m + 1; /* Февраль в високосном году */
                if (rr < m)
                    break;
                rr = rr - m; /* Вычитается длина очередного месяца */
            }

            dd.da_mon = (uint)i + 1;
            dd.da_day = rr + 1;
        }

        /// <summary>
        /// Inverse of UnixToDos: returns seconds since 1980 for the given date and time. The year
        /// must be 1980 or later, because the unsigned subtraction below would wrap otherwise.
        /// </summary>
        public static uint DosToUnix(date1 dd, time1 tt)
        {
            uint all_t = (tt.ti_hour * 3600) + (tt.ti_min * 60) + tt.ti_sec;

            uint y_prev = (dd.da_year - 1980);
            // (year − 1977) / 4 counts the leap days of the years before this one: 0 for 1980, 1
            // for 1981 to 1984, and so on. Tracing 4 February 1981 gives 365 + 1 = 366, plus
            // January's 31, plus 3 days, which is 400, matching the UnixToDos example.
            uint all_d = y_prev * 365 + ((dd.da_year - 1977) / 4);
            if (dd.da_mon > 1)
                for (int i = 0; i < (dd.da_mon - 1); i++) all_d += mctl[i]; /* Добавляется длина всех прошедших месяцев*/

            // The current year's extra February day counts only once the date is past February.
            if (((dd.da_year % 4) == 0) && dd.da_mon > 2)
                all_d++; /* Признак високосного года */

            all_d += dd.da_day - 1;
            return (all_t + (86400 * all_d));

        }


       /// <summary>
       /// Same time-of-day split as in UnixToDos. Days above 86400 seconds are discarded, and the
       /// result goes into tt.
       /// </summary>
       public static void GetTimeFromSecond(uint all_sec, time1 tt)
       {
           uint all_t = all_sec % 86400;
           tt.ti_sec = all_t % 60;
           all_t = all_t / 60;
           tt.ti_min = all_t % 60;
           all_t = all_t / 60;
           tt.ti_hour = all_t % 24;
       }

        public static long GetSecondFromHourMinute(time1 tt)
        {
            // The sum is computed in uint and then widened to long, so it never comes out
            // negative.
            long all_t = (tt.ti_hour * 3600) + (tt.ti_min * 60) + tt.ti_sec;
            return (all_t);

        }	
        /// <summary>
        /// Функция конвертирует строку в ТByteList.
        /// </summary>
        /// <param name="s_">строка</param>
        /// <returns>ТByteList содержащий данные из строки</returns>
        public static Types.TByteList ConvertExtNumToByteList(string s_)
        {
            // Encodes a dialing string as one code per symbol, ending with a 0 terminator. Null or
            // empty input yields just the terminator.
            Types.TByteList bList = new Types.TByteList();
            if (null == s_)
            {
                bList.Add(0);
                return bList;
            }
            if (s_.Length == 0)
            {
                bList.Add(0);
                return bList;
            }

            // Upper-casing lets lowercase letters match the cases below.
            s_ = s_.ToUpper();
            
            int i = 0;

            while (i < s_.Length)
            {
                // Digit 0 is stored as 10, because 0 is reserved as the terminator.
                if (s_[i] == '0')
                {
                    bList.Add(10);
                    i++;
                }
                else if (Char.IsDigit(s_[i]))
                {
                    // A single digit read as hex equals its decimal value, so 1–9 store as 1–9.
                    bList.Add(Convert.ToByte(s_[i].ToString(), 16));
                    i++;
                }
                else
                {
                    // Characters that match no case, such as '(' or a space, add nothing and are
                    // skipped by the i++ below.
                    switch (s_[i])
                    {
                        case '*': bList.Add(11); break;
                        case '#': bList.Add(12); break;
                        case 'T': bList.Add(15); break;
                        case 'C': bList.Add(17); break;
                        case 'D': bList.Add(18); break;
                        case 'I': bList.Add(19); break;
                        case 'P': bList.Add(16); break;
                        case 'A':
                            byte dummy;
                            try
                            {
                                // Reads the two characters after "A(" as a decimal number. Any
                                // short or non-numeric tail drops the whole list and returns it
                                // empty, not even holding the terminator.
                                dummy = Convert.ToByte(s_.Substring(i + 2, 2));
                            }
                            catch
                            {
                                bList.Clear();
                                return bList;
                            }
                            // The value goes into the high nibble in steps of 5, with 14 in the
                            // low nibble. For example, "A(10)" gives 2, then 0x2E. Quotients above
                            // 15 lose their upper bits to the mask.
                            dummy = Convert.ToByte(dummy / 5);
                            byte addingValue = (byte)((dummy << 4) & 0xFF);
                            addingValue |= 14;
                            bList.Add(addingValue);
                            // Together with the i++ after the switch, this skips the five
                            // characters of "A(NN)".
                            i += 4;
                            break;
                        case 'W':
                            try
                            {
                                dummy = Convert.ToByte(s_.Substring(i + 2, 2));
                            }
                            catch
                            {
                                bList.Clear();
                                return bList;
                            }
                            dummy = Convert.ToByte(dummy / 5);
                            addingValue = (byte)((dummy << 4) & 0xFF);
                            // Same layout as A but with low nibble 13. "W(05)" gives 0x1D, which
                            // GetAutoDial prints back as "W(05)".
                            addingValue |= 13;
                            bList.Add(addingValue);
                            i += 4;
                            break;
                    }
                    i++;
                }
            }
            bList.Add(0);
            return bList;
        }

        /// <summary>
        /// Функция возвращает список Битов, преобразованный м строки.
        /// </summary>
        /// <param name="s_">строка с данными для вывода списка Битов</param>
        /// <returns>Список Битов</returns>
        public static Types.TByteList ConvertExtNumToByteListNew(string s_)
        {
            // Same symbol codes as ConvertExtNumToByteList, but A takes a whole number in steps of
            // 2, W takes a value in halves, and a one-digit argument such as "A(6)" is accepted.
            Types.TByteList bList = new Types.TByteList();
            
            if (null == s_)
            {
                bList.Add(0);
                return bList;
            }

            if (s_.Length == 0)
            {
                bList.Add(0);
                return bList;
            }

            s_ = s_.ToUpper();

            int i = 0;

            while (i < s_.Length)
            {
                if (s_[i] == '0')
                {
                    bList.Add(10);
                    i++;
                }
                else if (Char.IsDigit(s_[i]))
                {
                    bList.Add(Convert.ToByte(s_[i].ToString(), 16));
                    i++;
                }
                else
                {
                    switch (s_[i])
                    {
                        case '*': bList.Add(11); break;
                        case '#': bList.Add(12); break;
                        case 'T': bList.Add(15); break;
                        case 'C': bList.Add(17); break;
                        case 'D': bList.Add(18); break;
                        case 'I': bList.Add(19); break;
                        case 'P': bList.Add(16); break;
                        case 'A':
                            string strTmp;
                            byte dummy;
                            try
                            {
                                strTmp = s_.Substring(i + 2, 2);
                                // A ')' in second place means a single-digit argument, so only
                                // that digit is parsed.
                                if (strTmp[1] == ')')
                                    strTmp = strTmp[0].ToString();
                                dummy = Convert.ToByte(strTmp);
                            }
                            catch
                            {
                                bList.Clear();
                                return bList;
                            }
                            // A is stored in steps of 2: "A(6)" gives 3, then 0x3E, and "A(10)"
                            // gives 5, then 0x5E.
                            dummy = Convert.ToByte(dummy / 2);
                            byte addingValue = (byte)((dummy << 4) & 0xFF);
                            addingValue |= 14;
                            bList.Add(addingValue);
                            // A one-digit argument moves 3 here plus the later i++ (4 characters
                            // for "A(6)"), and a two-digit one moves 4 plus 1.
                            if (strTmp.Length == 1)
                                i += 3;
                            else
                                i += 4;
                            break;
                        // The W value is read in tenths. "W(1)" becomes "10", "W(2.5)" becomes
                        // "25" and "W(0.5)" "05". Division by 5 makes each step worth 0.5, so
                        // "W(2.5)" gives 5<<4 | 13 = 0x5D.
                        case 'W':
                            try
                            {
                                strTmp = s_.Substring(i + 2, 2);
                                // The character after the point is never read, so any "W(N.x)" is
                                // taken as N.5.
                                if (strTmp[1] == ')')
                                    strTmp = strTmp[0] + "0";
                                else
                                    if (strTmp[0].ToString() != "0")  
                                        strTmp = strTmp[0] + "5"; 
                                    else
                                        strTmp = "05";
                                dummy = Convert.ToByte(strTmp);
                            }
                            catch
                            {
                                bList.Clear();
                                return bList;
                            }
                            dummy = Convert.ToByte(dummy / 5);
                            addingValue = (byte)((dummy << 4) & 0xFF);
                            addingValue |= 13;
                            bList.Add(addingValue);
                            // A last digit of 0 means the one-digit form "W(N)", which is 4
                            // characters. Otherwise the form is "W(N.5)", which is 6 characters,
                            // counting the i++ after the switch.
                            if (strTmp[1] == '0')
                                i += 3;
                            else
                                i += 5;
                            break;
                    }
                    i++;
                }
            }
            bList.Add(0);
            return bList;
        }

        /// <summary>
        /// Функция, получающая серийный номер кидди-АТС из номера приложения в консоли.
        /// </summary>
        /// <param name="appNum_">Номер приложения</param>
        /// <returns>Серийный номер АТС</returns>
        public static byte GetSerialNumFromAppNum_Kiddy(int appNum_)
        {
            // Application number 200 maps to serial 1 and 201 to 2. The byte cast wraps values
            // outside 0–255 after the shift, so 199 gives 0.
            return (byte)(appNum_ - 200 + 1);
        }

        /// <summary>
        /// Функция конвертирует значение строки в массив
        /// </summary>
        /// <param name="str_">строка</param>
        /// <returns>числа, полученные из STABtnFunction</returns>
        public static byte[] GetSTAButtonNumFromString(string str_)
        {
            // Splits a hex string of up to four symbols into two bytes, low byte first.
            byte[] ret = new byte[2] { 0, 0 };
            if (str_ == null) return ret;
            if (str_.Length > 4) throw new Exception("Длина входной строки в GetSTAButtonNumFromString более 4 символов.");

            if ((str_.Length == 0) | (str_ == null)) return ret;

            // A 0 digit becomes hex A, matching the digit-0 code used elsewhere. A symbol that is
            // not a hex digit, such as '*', makes Convert.ToByte throw.
            str_ = str_.Replace("0", "A");

            // The last two symbols form the low byte and any earlier ones the high byte. For
            // example, "105" becomes "1A5", which gives ret[1] = 0x01 and ret[0] = 0xA5.
            if (str_.Length > 2)
            {
                ret[1] = Convert.ToByte(str_.Substring(0, str_.Length - 2), 16);
                ret[0] = Convert.ToByte(str_.Substring(str_.Length - 2, 2), 16);        
            }
            else
            {
                ret[0] = Convert.ToByte(str_, 16);
                ret[1] = 0;
            }

            return ret;
        }

        /// <summary>
        /// Функция, возвращающая массив типа Types.ТPort из ByteArray двухбайтовых переменных.
        /// </summary>
        /// <param name="arr_">Массив для получения ТPort</param>
        /// <returns>Массив целых чисел - коды СОМ-портов</returns>
        public static Types.TPort[] GetTPortArrFromByteArr(byte[] arr_)
        {
            // An empty or one-byte array yields null, not an empty array, so callers must check
            // for null.
            if (arr_.Length < 2)
                return null;

            if (arr_.Length % 2 != 0)
                throw new Exception("Не делится на 2 длина массива в ф-ции GetTPortArrFromByteArr");

            Types.TPort[] portArr = new Types.TPort[arr_.Length / 2];

            int j = 0;
            for (int i = 0; i < portArr.Length; i++)
            {
                portArr[i] = new Types.TPort();
                // Each consecutive pair becomes one port serial number, low byte first. For
                // example, {0x01, 0x00, 0x02, 0x00} gives serial numbers 1 and 2.
                portArr[i].serialNum = GetWord(arr_[j], arr_[j + 1]);
                j += 2;
            }
            return portArr;
        }

        /// <summary>
        /// Функция, возвращающая Массив типа Types.ТPort из ByteArray двухбайтовых переменных без 0xFFFF в конце.
        /// </summary>
        /// <param name="arr_">Массив с 2-байтными переменными</param>
        /// <returns>Массив типа Types.ТPort</returns>
        public static Types.TPort[] GetTPortArrFromByteArrWithoutFFFF(byte[] arr_)
        {
            if (arr_.Length > 2)
            {
                if (arr_.Length % 2 != 0)
                    throw new Exception("Не делится на 2 длина массива в ф-ции GetTPortArrFromByteArr");
            }
            else
            {
                // An empty array yields null, while a lone 0xFFFF pair yields an empty array, so
                // callers can tell "no data" from "empty list".
                if (arr_.Length == 0)
                    return null;
                else if (arr_.Length == 2 & GetWord(arr_[0], arr_[1]) == 0xFFFF)
                    return new Types.TPort[0];
            }

            Types.TPort[] portArr;

            // A trailing 0xFFFF pair acts as an end marker and is left out of the count.
            if (arr_[arr_.Length - 1] == 0xFF & arr_[arr_.Length - 2] == 0xFF)
                portArr = new Types.TPort[arr_.Length / 2 - 1];
            else
                portArr = new Types.TPort[arr_.Length / 2];

            int j = 0;
            for (int i = 0; i < portArr.Length; i++)
            {
                portArr[i] = new Types.TPort();
                portArr[i].serialNum = GetWord(arr_[j], arr_[j + 1]);
                // An earlier 0xFFFF pair stops the loop. That entry keeps the 0xFFFF value, and
                // every later slot of the array stays null.
                if (portArr[i].serialNum == 0xFFFF)
                    break;
                j += 2;
            }
            return portArr;
        }

        /// <summary>
        /// Функция возвращает серийный номер служебной линии по номеру приложения в консоли.
        /// </summary>
        /// <param name="appNum_">номер приложения в консоли</param>
        /// <returns>Серийный номер служебной линии, -1 если произошла ошибка</returns>
        public static int GetSerialSLNumFromAppNum_MP(int appNum_)
        {
            // Valid application numbers are multiples of 4 from 0 to 32, giving serial numbers 1
            // to 9. Any other number returns −1.
            switch (appNum_)
            {
                case 0: return 1;
                case 4: return 2;
                case 8: return 3;
                case 12: return 4;
                case 16: return 5;
                case 20: return 6;
                case 24: return 7;
                case 28: return 8;
                case 32: return 9;
                default: return -1;
            }
        }

        /// <summary>
        /// Метод, отвечающий за комментирование автонабора СЛ.
        /// </summary>
        public static string GetAutoDial(int idx, byte[] arr_)
        {
            // Requires at least 15 bytes from idx onward, or the method throws before reading
            // anything.
            if (idx + TOtherFunc.SL_AUTODIAL_LEN > arr_.Length)
                throw new Exception("Массив, полученный от АТС" +
                    " или из файла имеет недостаточную длину для" +
                        " извлечения из него автонабора СЛ.");
            int i;
            System.Text.StringBuilder tempStr = new System.Text.StringBuilder();
            // Decoding stops at the first 0 byte or after 16 bytes, whichever comes first.
            int n = idx + 16;
            while (arr_[idx] != 0)
            {
                switch (arr_[idx])
                {
                        case 0x0A: tempStr.Append("0"); break;
                        case 0x0B: tempStr.Append("*"); break;
                        case 0x0C: tempStr.Append("#"); break;
                        case 0x10: tempStr.Append("P"); break;
                        case 0x0F: tempStr.Append("T"); break;
                        case 0x11: tempStr.Append("C"); break;
                        case 0x12: tempStr.Append("D"); break;
                        case 0x13: tempStr.Append("I"); break;
                        default:
				            // Low nibble 13 marks W and 14 marks A, with the high nibble times 5
				            // as the argument. A multiplier of 1 is printed as "05", so the text
				            // reads back through ConvertExtNumToByteList to the same byte.
				            if ((arr_[idx] & 0x0F) == 0x0D)
				            {
					            i=arr_[idx]>>4;
					            tempStr.Append("W(");
					            if (i==1) tempStr.Append("0"); //Добавление 0 если 1
					            tempStr.Append((i*5).ToString()); //Добавление цифры i*5
					            tempStr.Append(")");
				            }
				            else
				            if ((arr_[idx] & 0x0F) == 0x0E)
				            {
					            i=arr_[idx]>>4;
					            tempStr.Append("A(");
					            if (i==1) tempStr.Append("0"); //Добавление 0 если 1
					            tempStr.Append((i*5).ToString()); //Добавление цифры i*5
					            tempStr.Append(")");
				            }
				            else
					            tempStr.Append(arr_[idx].ToString()); 
				            break;
	            }

	            // Go for the next
	            idx++;
                if (idx == n)
                    break;
	            
            } // While
            
            return tempStr.ToString();
        }

        /// <summary>
        /// Метод, отвечающий за комментирование автонабора СЛ.
        /// </summary>
        public static string GetAutoDialNew(int idx, byte[] arr_)
        {
            if (idx + TOtherFunc.SL_AUTODIAL_LEN > arr_.Length)
                throw new Exception("Массив, полученный от АТС" +
                    " или из файла имеет недостаточную длину для" +
                        " извлечения из него автонабора СЛ.");
            int i;
            System.Text.StringBuilder tempStr = new System.Text.StringBuilder();
            // Same 16-byte or zero-terminator limit as GetAutoDial, with the halves and steps of 2
            // that ConvertExtNumToByteListNew expects.
            int n = idx + 16;
            while (arr_[idx] != 0)
            {
                switch (arr_[idx])
                {
                    case 0x0A: tempStr.Append("0"); break;
                    case 0x0B: tempStr.Append("*"); break;
                    case 0x0C: tempStr.Append("#"); break;
                    case 0x10: tempStr.Append("P"); break;
                    case 0x0F: tempStr.Append("T"); break;
                    case 0x11: tempStr.Append("C"); break;
                    case 0x12: tempStr.Append("D"); break;
                    case 0x13: tempStr.Append("I"); break;
                    default:
                        if ((arr_[idx] & 0x0F) == 0x0D)
                        {
                            i = arr_[idx] >> 4;
                            tempStr.Append("W(");
                            // The stored W value is in tenths. "5" becomes "0.5", "10" becomes "1"
                            // and "25" becomes "2.5". The multiplier is at most 15, so the value
                            // never exceeds two digits.
                            string t = (i * 5).ToString();
                            if (t.Length == 1)
                                t = "0." + t;
                            if (t.Length == 2)
                            {
                                if (t.EndsWith("0"))
                                    t = t.Substring(0, 1);
                                if (t.EndsWith("5"))
                                    t = t.Substring(0, 1) + ".5";
                            }
                            tempStr.Append(t); //Добавление цифры i*5
                            tempStr.Append(")");
                        }
                        else
                            if ((arr_[idx] & 0x0F) == 0x0E)
                        {
                            i = arr_[idx] >> 4;
                            tempStr.Append("A(");
                            // For a multiplier of 1 this gives "A(02". The check two lines below
                            // then removes that leading 0, leaving "A(2)". Other multipliers are
                            // unaffected, because the character checked is '(' or a non-zero
                            // digit.
                            if (i == 1) tempStr.Append("0"); //Добавление 0 если 1
                            tempStr.Append((i * 2).ToString()); //Добавление цифры i*2 
                            if (tempStr[tempStr.Length - 2] == '0')
                                tempStr.Remove(tempStr.Length - 2, 1);
                            tempStr.Append(")");
                        }
                        else
                            tempStr.Append(arr_[idx].ToString());
                        break;
                }

                // Go for the next
                idx++;
                if (idx == n)
                    break;

            } // While

            return tempStr.ToString();
        }

        /// <summary>
        /// Получить строку из списка Битов.
        /// </summary>
        /// <param name="bList_">Список входных Битов</param>
        /// <returns>Строка с данными об использованных битах</returns>
        public static string GetSTAKeysStr_500(Types.TByteList bList_)
        {
            // Null and empty lists both give an empty string.
            if (bList_ == null)
                return "";

            if (bList_.Count == 0)
                return "";

            // Decodes every byte of the list, with no stop at a 0 byte. A 0 byte falls to the
            // default branch and is printed as "0", while a stored 0x0A also prints as "0".
            byte[] dummyArr = bList_.GetRange();

            int temp;
            string resultStr = "";

            for (int i = 0; i < dummyArr.Length; i++)
            {
                switch (dummyArr[i])
                {
                    // Codes 0x11–0x13 (C, D, I) are not listed here, so they print as their
                    // decimal values 17–19.
                    case 0x0A: resultStr += "0"; continue;
                    case 0x0B: resultStr += "*"; continue;
                    case 0x0C: resultStr += "#"; continue;
                    case 0x10: resultStr += "P"; continue;
                    case 0x0F: resultStr += "T"; continue;
                    default:
                        if ((dummyArr[i] & 0x0F) == 0x0D)
                        {
                            temp = dummyArr[i] >> 4;
                            resultStr += "W(";
                            if (temp == 1)
                                resultStr += "0";
                            resultStr += (temp * 5).ToString();
                            resultStr += ")";
                        }
                        else if ((dummyArr[i] & 0x0F) == 0x0E)
                        {
                            temp = dummyArr[i] >> 4;
                            resultStr += "A(";
                            if (temp == 1)
                                resultStr += "0";
                            resultStr += (temp * 5).ToString();
                            resultStr += ")";
                        }
                        else
                            resultStr += dummyArr[i].ToString();
                        break;
                }
            }

            return resultStr;
        }

        /// <summary>
        /// Метод для получения кода пакета АТС.
        /// </summary>
        /// <param name="code_">Код пакета</param>
        /// <returns>Строка с кодом пакета</returns>
        public static string GetCommandStr(ushort code_)
        {
            // Maps a command code to its display label. A code missing from the cases gives the
            // text "unknown command" rather than an exception.
            switch (code_)
            {
                //Установки АЛ
                case (ushort)TSyst_Commands.alSettingsQueryCommandCode:                 return "Установки АЛ";
                //Общесистемные установки
                case (ushort) TSyst_Commands.systemSettingsQueryCommandCode:	        return "Общесистемные установки";
                  //Состав АТС
                case (ushort) TSyst_Commands.atsInfoQueryCommandCode:	                return "Состав АТС";
                //Время АТС
                case (ushort) TSyst_Commands.atsTimeQueryCommandCode:	                return "Время АТС";
                //Черный список
                case (ushort) TSyst_Commands.blackListQueryCommandCode:               	return "Черные списки";
                //Календарь АТС
                case (ushort) TSyst_Commands.atsCalendarQueryCommandCode:				return "Календарь АТС";
                //Карта портов
                case (ushort) TSyst_Commands.deviceQueryCommandCode:					return "Карта домофонов";
                //Установки домофонов
                case (ushort) TSyst_Commands.widePortsSettingsQueryCommandCode:			return "Установки домофонов";
                //Таблицы наведения
                case (ushort) TSyst_Commands.tableOfDirectionsQueryCommandCode:			return "Таблицы наведения";
				//Дамп ошибок программы консоли
				case (ushort) TSyst_Commands.errorDumpQueryCommandCode:					return "Дамп ошибок главной программы АТC";
				case (ushort) TSyst_Commands.flashTableQueryCommandCode:				return "Таблица флешей";
				case (ushort) TSyst_Commands.gGSQueryCommandCode:						return "Карта ГГС";
				case (ushort) TSyst_Commands.phoneBookQueryCommandCode:					return "Общая записная книжка";
				case (ushort) TSyst_Commands.groupAlPropQueryCommandCode:				return"Установки групп АЛ";
				case (ushort) TSyst_Commands.phoneBookGroupQueryCommandCode:			return "Групповые записные книжки";
                case (ushort) TSyst_Commands.endVoiceRecordingCommandCode:              return "Закрытие потока записи звукового фрагмента";
                case (ushort) TSyst_Commands.deleteVoiceFragmentCommandCode:            return "Удаление звукового фрагмента";
                case (ushort) TSyst_Commands.getVoiceBlockCatalogQueryCommandCode:      return "Получение информации об обнаруженных в АТС звуковый фрагментах";
                case (ushort) TSyst_Commands.voiceRecordingQueryCommandCode:            return "Статус состояния системы записи звуковых фрагментов";
                case (ushort) TSyst_Commands.voiceRecordingResetCommandCode:            return "Ресет потоков записи звуковых фрагментов";
                case (ushort) TSyst_Commands.voiceFragmentReceivingCommandCode:         return "Запись блока звукового фрагмента";

				case (ushort)TSyst_Commands.portNamesQueryCommandCode:					return "Таблица имен портов";
				case (ushort) TSyst_Commands.serialExtNumTableQueryCommandCode:			return "Таблица программных номеров";
				case (ushort) TSyst_Commands.extNumsQueryCommandCode:					return "Программные номера внешних направлений";
				case (ushort) TSyst_Commands.setUpTableCommandCode:               		return "Таблица переадресаций";
				case (ushort) TSyst_Commands.routerCommandCode:	                		return "Маршрутизатор";
                //Установки СЛ
				case (ushort) TSyst_Commands.portSettingsQueryCommandCode:	        	return "Установки СЛ";
                //Установки групп СЛ
				case (ushort) TSyst_Commands.groupPortQueryCommandCode:			        return "Установки групп СЛ";
				//Списки СЛ
                case (ushort) TSyst_Commands.slGroupCommandCode:			        	return "Списки СЛ";
				//Группа клавиш СТА
				case (ushort) TSyst_Commands.staTableCommandCode:						return "Клавиши СТА";
				//Информации про АТС таблица статуса 
				case (ushort) TSyst_Commands.atsStatusQueryCommandCode:					return "Таблица статуса АТС";
				//Временные установки
				case (ushort) TSyst_Commands.sysTimeSettingsQueryCommandCode:	        return "Временные установки";
				case (ushort) TSyst_Commands.timeZoneQueryCommandCode:			        return "Временные зоны";
				case (ushort) TSyst_Commands.whiteListQueryCommandCode:					return "Белые списки";
				default:														        return "unknown command";
            }
        }
        public static string GetRandomDigitalString(int len_)
        {
            string result="";
            // Random.Next(0, 9) excludes the upper bound, so every digit is between 0 and 8. A
            // length of 0 or less returns an empty string.
            Random r = new Random();
            for (int i = 0; i < len_; i++)
                result = result + r.Next(0,9);
            return result;
        }

        public static bool GetRandomBool()
        {
            Random r = new Random();
            // Next(0, 9) returns 0–8, and five of those nine values are below 5, so true comes up
            // about 5 times in 9.
            if (r.Next(0, 9) < 5) return true;
            return false;
        }	

        #endregion      

        /// <summary>
        /// A reference type, so UnixToDos and GetTimeFromSecond fill the caller's instance in
        /// place.
        /// </summary>
        public class time1
        {
            public uint ti_sec;     /* 0-59 */
            public uint ti_min;     /* 0-59 */
            public uint ti_hour;    /* 0-23 */
        };

        /// <summary>
        /// Filled in place by UnixToDos and read by DosToUnix. The year is a full calendar year,
        /// not an offset from 1980.
        /// </summary>
        public class date1
        {
            public uint da_year;    /* Год */
            public uint da_mon;     /* 1-12 */
            public uint da_day;     /* 1-31 */
        };
    }
}
