/*
 * Converts between a count of seconds since the start of 1980 and separate date and time fields,
 * held in two plain classes. It uses a fixed table of month lengths and a leap day every fourth
 * year, with no century rule. UnixToDos splits the count into seconds, minutes and hours, then
 * into four-year blocks of 1461 days that each start with a leap year, then walks through the
 * months; DosToUnix adds the same pieces back up. Callers pass in the date and time objects that
 * UnixToDos fills.
 */
namespace WinConf500_CSharp
{
    public class time1
    {
        public long ti_sec;
        public long ti_min;
        public long ti_hour;
    }

    //=============================================================
    public class date1
    {
        public long da_year; 
        public long da_mon;  
        public long da_day; 
    }

    //=============================================================
    public class TTimeFunc
    {
        //--------------------------------
        public TTimeFunc()
        {

        }

        //---------------------------------------------------
        static byte[] mctl = {
	                        31, 28, 31, 30, 31, 30,
	                        31, 31, 30, 31, 30, 31,
                        };

        //---------------------------------------------------
        public static void UnixToDos(long total_time, date1 dd, time1 tt)
        {

            // The time of day comes from the remainder within one 86400-second day.
            long a = total_time % 86400;
            tt.ti_sec = a % 60;
            a = a / 60;
            tt.ti_min = a % 60;
            a = a / 60;
            tt.ti_hour = a % 24;

            a = total_time / 86400;
            long a2, b = 1;

            // Example: day 400 gives a2 = 400 and no whole blocks; since 400 >= 366, a2 becomes
            // 34, the year becomes 1981 and b = 0, and the month loop then gives February 4.
            a2 = a % (365 * 4 + 1);
            dd.da_year = ((a - a2) / (365 * 4 + 1)) * 4;
            if (a2 >= 366)
            {
                a2 -= 366;
                dd.da_year = dd.da_year + a2 / 365 + 1;
                a2 %= 365;
                // b is 1 only in the first, leap year of a block, and that adds one day to
                // February.
                b = 0;
            }
            dd.da_year += 1980;
            int i;
            long mon = 0;
            for (i = 0; i < 12; ++i)
            {
                mon = mctl[i];
                if (b == 1 && i == 1)
                    mon++;
                if (a2 < mon)
                    break;
                a2 -= mon;
            }
            dd.da_mon = i + 1;
            dd.da_day = a2 + 1;
        }
        //---------------------------------------------------
        public static long DosToUnix(date1 dd, time1 tt)
        {
            long all_sec;
            long all_day;
            long i;
            all_sec = tt.ti_hour * 3600 + tt.ti_min * 60 + tt.ti_sec;
            // (year - 1977) / 4 counts the leap days of earlier years: 1981 gives 1, the 1980 leap
            // day, and 1980 gives 0.
            all_day = (dd.da_year - 1980) * 365 + (dd.da_year - 1977) / 4;
            if (dd.da_mon > 1)
            {
                for (i = 0; i < dd.da_mon - 1; i++)
                    all_day += mctl[i];
            }
            // The current year's own leap day is counted only for dates from March on.
            if ((dd.da_year % 4 == 0) && (dd.da_mon > 2))
                all_day++;
            all_day += dd.da_day - 1;
            return all_sec + 86400 * all_day;
        }

        //---------------------------------------------------
        public static void GetTimeFromSecond(long all_sec, time1 tt)
        {
            // Whole days are dropped, and only the time of day is kept.
            long a = all_sec % 86400;
            tt.ti_sec = a % 60;
            a = a / 60;
            tt.ti_min = a % 60;
            a = a / 60;
            tt.ti_hour = a % 24;
        }
        //---------------------------------------------------
        private long GetSecondFromHourMinute(time1 tt)
        {
            long all_sec = tt.ti_hour * 3600 + tt.ti_min * 60 + tt.ti_sec;
            return all_sec;
        }
        //---------------------------------------------------
    }
}
