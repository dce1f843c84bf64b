using System;
using System.Collections.Generic;
using COMM500;
using OtherFunc;

namespace WinConf500_CSharp
{
    public partial class TATSData
    {
        /// <summary>
        /// Календарь АТС: дни-исключения и временные зоны типов дня. В АТС две таблицы:
        /// CALENDAR - дни-исключения подряд по 3 байта: число, месяц, тип дня (0 - будний, 1 -
        /// выходной, 2 - особый); TIME_ZONES - 60 байт (TIME_ZONE_LENGTH): начала зон [тип дня
        /// 0-2][зона 0-9] в минутах от полуночи по 2 байта (младший первым), 0xFFFF - зона не
        /// задана.
        /// </summary>
        [Serializable]
        public class TCalendarException : TAbstractATSTable
        {
            public const int DAY_TYPES = 3, ZONES = 10;
            const int EXCEPTION_LEN = 3;
            const ushort NO_ZONE = 0xFFFF;

            /// <summary>
            /// День года, тип которого задан не по дню недели.
            /// </summary>
            [Serializable]
            public class TExceptionDay
            {
                public int day, month;
                /// <summary>
                /// 0 - будний, 1 - выходной, 2 - особый.
                /// </summary>
                public int dayType;
            }

            [Serializable]
            public class TUserStruct
            {
                public static readonly string[] DayTypeNames = { "Будний день", "Выходной день", "Особый день" };

                public List<TExceptionDay> exceptionDays = new List<TExceptionDay>();
                /// <summary>
                /// Начало зоны [тип дня, зона] в минутах от полуночи; -1 - зона не задана.
                /// </summary>
                public int[,] zoneStarts = new int[DAY_TYPES, ZONES];

                /// <summary>
                /// Описания временных зон для подсказок: элемент тип дня * 10 + зона.
                /// </summary>
                public string[] GetTimeZoneStringTable()
                {
                    string[] strings = new string[DAY_TYPES * ZONES];
                    for (int d = 0; d < DAY_TYPES; d++)
                        for (int z = 0; z < ZONES; z++)
                        {
                            int start = zoneStarts[d, z];
                            strings[d * ZONES + z] = DayTypeNames[d] + ", зона " + (z + 1) + ": " + (start < 0
                                ? "не задана" : "с " + (start / 60).ToString("D2") + ":" + (start % 60).ToString("D2"));
                        }
                    return strings;
                }
            }

            /// <summary>
            /// null, пока данных таблицы нет.
            /// </summary>
            public TUserStruct userStruct;

            public TCalendarException(string tName, TStatus status_, TATSStructure atsStructure_)
                : base(tName, status_, atsStructure_)
            {
            }

            public override bool IsUserDataPresent()
            {
                return userStruct != null;
            }

            /// <summary>
            /// Заводские значения: дней-исключений нет, у каждого типа дня одна зона - с 00:00.
            /// </summary>
            public override void FillDefaultData()
            {
                userStruct = new TUserStruct();
                for (int d = 0; d < DAY_TYPES; d++)
                    for (int z = 1; z < ZONES; z++)
                        userStruct.zoneStarts[d, z] = -1;
            }

            /// <summary>
            /// Читает таблицы из АТС; таблицу, которую в АТС ещё не записывали, - заводскую.
            /// </summary>
            public override void ReadATS()
            {
                byte[] days = ReadTable(TCOMM500.CALENDAR, 0);
                byte[] zones = ReadTable(TCOMM500.TIME_ZONES, 0);
                FillDefaultData();
                if (days.Length % EXCEPTION_LEN != 0 || (zones.Length > 0 && zones.Length != OtherFunc.TCONST.TIME_ZONE_LENGTH))
                    throw new ApplicationException("Неверная длина таблицы \"" + tName + "\"");
                for (int i = 0; i < days.Length; i += EXCEPTION_LEN)
                {
                    TExceptionDay day = new TExceptionDay();
                    day.day = days[i];
                    day.month = days[i + 1];
                    day.dayType = days[i + 2];
                    userStruct.exceptionDays.Add(day);
                }
                for (int i = 0; i < zones.Length / 2; i++)
                {
                    ushort start = TOtherFunc.GetWord(zones[2 * i], zones[2 * i + 1]);
                    userStruct.zoneStarts[i / ZONES, i % ZONES] = start == NO_ZONE ? -1 : start;
                }
            }

            public override void WriteATS()
            {
                byte[] days = new byte[userStruct.exceptionDays.Count * EXCEPTION_LEN];
                for (int i = 0; i < userStruct.exceptionDays.Count; i++)
                {
                    TExceptionDay day = userStruct.exceptionDays[i];
                    days[EXCEPTION_LEN * i] = (byte)day.day;
                    days[EXCEPTION_LEN * i + 1] = (byte)day.month;
                    days[EXCEPTION_LEN * i + 2] = (byte)day.dayType;
                }
                byte[] zones = new byte[OtherFunc.TCONST.TIME_ZONE_LENGTH];
                for (int i = 0; i < DAY_TYPES * ZONES; i++)
                {
                    int start = userStruct.zoneStarts[i / ZONES, i % ZONES];
                    TOtherFunc.Get2ByteFromWord(start < 0 ? NO_ZONE : (ushort)start).CopyTo(zones, 2 * i);
                }
                WriteTable(TCOMM500.CALENDAR, 0, days);
                WriteTable(TCOMM500.TIME_ZONES, 0, zones);
                globalFlag = false;
            }
        }
    }
}
