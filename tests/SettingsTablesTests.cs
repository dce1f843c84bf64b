/*
 * Round-trips the flash, timeSets, calendarException, staLightSchemes and num_replacements tables
 * through the StandInPbx fixture and checks their defaults. Edits go into a default-filled image,
 * each table is written, the connection is closed and a new image is read. Small helpers flatten
 * the flash times, the calendar and the replacements into strings, so each table is compared in
 * one assertion. The other tests check the timer defaults against TConstSets and the order of the
 * time-zone string table.
 */
using System.Linq;
using BmpAnimation;
using Xunit;

namespace Tests
{
    using WinConf500_CSharp;

    public class SettingsTablesTests : IClassFixture<StandInPbx>
    {
        readonly TATSList atsList = new TATSList();

        public SettingsTablesTests()
        {
            atsList.options.nComm = 1;
        }

        static string Flash(TATSData image)
        {
            TFlashData f = image.flash.userArray;
            // Gives one "type min-max" entry per flash row, in array order.
            return string.Join(";", Enumerable.Range(0, f.Length).Select(i => f[i].portType + " " + f[i].minTime + "-" + f[i].maxTime));
        }

        static string Calendar(TATSData image)
        {
            TATSData.TCalendarException.TUserStruct c = image.calendarException.userStruct;
            // Exception days as "day.month type", then "|" and every zone start in row-major
            // order.
            return string.Join(";", c.exceptionDays.Select(d => d.day + "." + d.month + " " + d.dayType))
                + "|" + string.Join(";", c.zoneStarts.Cast<int>());
        }

        static string Replacements(TATSData image)
        {
            return string.Join(";", image.num_replacements.userArray.Select(r => r.number + "=" + r.replacement));
        }

        [Fact]
        public void SettingsTablesWrittenToThePbxComeBackInANewImage()
        {
            TATSData image = StandInPbx.ReadImage(atsList);
            // Each table starts from its defaults, so every value not set below is known.
            foreach (TAbstractATSTable table in new TAbstractATSTable[] { image.flash, image.timeSets,
                image.calendarException, image.staLightSchemes, image.num_replacements })
                table.FillDefaultData();
            image.flash.userArray[1].minTime = 120;
            image.flash.userArray[3].maxTime = 1000;
            image.timeSets.timers[14] = 7200;
            TATSData.TCalendarException.TUserStruct cal = image.calendarException.userStruct;
            cal.exceptionDays.Add(new TATSData.TCalendarException.TExceptionDay { day = 1, month = 1, dayType = 1 });
            cal.exceptionDays.Add(new TATSData.TCalendarException.TExceptionDay { day = 31, month = 12, dayType = 2 });
            // Zone starts are minutes from midnight: 8 * 60 is 08:00 and 23 * 60 + 59 is 23:59.
            cal.zoneStarts[0, 1] = 8 * 60;
            cal.zoneStarts[2, 9] = 23 * 60 + 59;
            image.staLightSchemes.modes[2] = En_LightMode.Flashing_2_2sec_long;
            image.staLightSchemes.colors[59] = En_LightColor.green;
            image.num_replacements.userArray[0].number = "*11";
            image.num_replacements.userArray[0].replacement = "8P4951234567";
            image.num_replacements.userArray[19].number = "0123456789012345";
            image.num_replacements.userArray[19].replacement = "W(1.5)A(10)2046#";
            // Only flash is marked by hand, and its global flag is checked on both sides of its
            // write.
            image.flash.SetAllChanges(true, false);
            Assert.True(image.flash.GetGlobalFlag());
            image.flash.WriteATS();
            Assert.False(image.flash.GetGlobalFlag());
            image.timeSets.WriteATS();
            image.calendarException.WriteATS();
            image.staLightSchemes.WriteATS();
            image.num_replacements.WriteATS();
            image.hiLevelIO.Close();

            TATSData read = StandInPbx.ReadImage(atsList);
            read.flash.ReadATS();
            read.timeSets.ReadATS();
            read.calendarException.ReadATS();
            read.staLightSchemes.ReadATS();
            read.num_replacements.ReadATS();
            // Only the two edited values differ from the defaults: the SL minimum of 120 and the
            // STA_D maximum of 1000.
            Assert.Equal("AL 80-600;SL 120-600;STA 80-600;STA_D 80-1000", Flash(read));
            Assert.Equal(image.timeSets.timers, read.timeSets.timers);
            Assert.Equal(Calendar(image), Calendar(read));
            Assert.Equal(image.staLightSchemes.modes, read.staLightSchemes.modes);
            Assert.Equal(image.staLightSchemes.colors, read.staLightSchemes.colors);
            Assert.Equal(Replacements(image), Replacements(read));
        }

        [Fact]
        public void TimeSetsDefaultsAreTheValuesOfTConstSets()
        {
            TATSData image = StandInPbx.ReadImage(atsList);
            image.timeSets.FillDefaultData();
            Assert.Equal(TConstSets.arr_label_text.Length, image.timeSets.timers.Length);
            // The 24 default timers are column 3 of TConstSets.arr_tim, one for each label in
            // arr_label_text.
            Assert.Equal(Enumerable.Range(0, 24).Select(i => TConstSets.arr_tim[i, 3]), image.timeSets.timers);
            // Sample values: timers 0, 14 and 17 default to 80, 60 and 1200.
            Assert.Equal(new[] { 80, 60, 1200 }, new[] { 0, 14, 17 }.Select(i => image.timeSets.timers[i]));
        }

        [Fact]
        public void TimeZoneStringsGoByDayTypeThenZone()
        {
            TATSData image = StandInPbx.ReadImage(atsList);
            image.calendarException.FillDefaultData();
            image.calendarException.userStruct.zoneStarts[1, 3] = 8 * 60 + 5;
            string[] strings = image.calendarException.userStruct.GetTimeZoneStringTable();
            // The 30 strings are three day types of ten zones each, ordered by day type and then
            // zone. For example, index 13 = 1 * 10 + 3 is day type 1, zone 4, which reads
            // zoneStarts[1,3].
            Assert.Equal(30, strings.Length);
            Assert.Equal("Будний день, зона 1: с 00:00", strings[0]);
            Assert.Equal("Выходной день, зона 4: с 08:05", strings[13]);
            // A zone left at its default gives the not-set text rather than a time.
            Assert.Equal("Особый день, зона 10: не задана", strings[29]);
        }
    }
}
