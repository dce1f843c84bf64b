/*
 * Checks four settings windows against a new image. Each window must show the current table values
 * and leave the table untouched on Cancel. On OK it must write the edit and mark both the table
 * and the image as changed. EditCancelThenOk runs that cycle with callbacks for opening, checking
 * the display, editing and checking the unchanged state. Each test primes its table first and
 * checks the stored result after the cycle.
 */
using System;
using System.Windows.Forms;
using Types;
using Xunit;
using static Tests.TestPaths;

namespace Tests
{
    using WinConf500_CSharp;

    public class SettingsWindowsTests
    {
        readonly TATSList atsList = new TATSList();
        readonly TATSData image;

        public SettingsWindowsTests()
        {
            // An all-default plate layout is enough here, because these windows edit only table
            // data.
            image = NewImage(atsList, new PlateType[3, 16]);
        }

        /// <summary>Open, check, edit, Cancel (table unchanged); open, edit, OK (table marked).</summary>
        void EditCancelThenOk(TAbstractATSTable table, Func<Form> open, Action<Form> shows, Action<Form> edit, Action unchanged)
        {
            Form f = open();
            f.Show();
            shows(f);
            edit(f);
            // Cancel must dispose the form, keep the data, and leave both the image's Changed and
            // the table's global flag false.
            Get<Button>(f, "cancelButton").PerformClick();
            Assert.True(f.IsDisposed);
            unchanged();
            Assert.False(image.Changed || table.GetGlobalFlag());
            // A second form is opened because Cancel disposed the first; the same edit is then
            // confirmed with OK.
            f = open();
            f.Show();
            edit(f);
            Get<Button>(f, "okButton").PerformClick();
            Assert.True(f.IsDisposed && image.Changed && table.GetGlobalFlag());
        }

        [Fact]
        public void E1SynchroFormSetsTheSyncSourceOfEachBoard()
        {
            // Board 2 is set to the internal source, and board 1 is expected to hold SYNC_LINE, as
            // the unchanged check below requires.
            image.e1.syncSource[1] = TATSData.TE1.SYNC_INTERNAL;
            EditCancelThenOk(image.e1, () => new E1SynchroForm { AtsList = atsList },
                f => Assert.Equal("от линии потока/внутренний генератор",
                    Get<ComboBox>(f, "board1ComboBox").Text + "/" + Get<ComboBox>(f, "board2ComboBox").Text),
                f =>
                {
                    // Indexes 1 and 0 swap the two sources, so after OK board 1 is internal and
                    // board 2 is line.
                    Get<ComboBox>(f, "board1ComboBox").SelectedIndex = 1;
                    Get<ComboBox>(f, "board2ComboBox").SelectedIndex = 0;
                },
                () => Assert.Equal(new[] { TATSData.TE1.SYNC_LINE, TATSData.TE1.SYNC_INTERNAL }, image.e1.syncSource));
            Assert.Equal(new[] { TATSData.TE1.SYNC_INTERNAL, TATSData.TE1.SYNC_LINE }, image.e1.syncSource);
        }

        [Fact]
        public void TSpeedDialingFormEditsTheReplacements()
        {
            var table = image.num_replacements.userArray;
            table[0].number = "123";
            table[0].replacement = "84951234567";
            EditCancelThenOk(image.num_replacements, () => new TSpeedDialingForm { AtsList = atsList },
                f =>
                {
                    DataGridView grid = Get<DataGridView>(f, "replacementsGridView");
                    // Grid column 0 is the one-based row number, and columns 1 and 2 are the
                    // number and its replacement.
                    Assert.Equal("1 123 84951234567", grid[0, 0].Value + " " + grid[1, 0].Value + " " + grid[2, 0].Value);
                },
                f =>
                {
                    DataGridView grid = Get<DataGridView>(f, "replacementsGridView");
                    // Grid row 1 is replacement entry 1, which must still be empty after Cancel.
                    grid[1, 1].Value = "55";
                    grid[2, 1].Value = "9W(1.5)1";
                },
                () => Assert.Equal("", table[1].number + table[1].replacement));
            Assert.Equal("123 84951234567 55 9W(1.5)1", table[0].number + " " + table[0].replacement + " " + table[1].number + " " + table[1].replacement);
        }

        [Fact]
        public void TTimeSettingsFormEditsTheTimersWithinTheirLimits()
        {
            int[] timers = image.timeSets.timers;
            // timers[14] is shown in the t24 control, which has no t14 counterpart.
            timers[14] = 120;
            EditCancelThenOk(image.timeSets, () => new TTimeSettingsForm { atsList = atsList },
                f =>
                {
                    NumericUpDown t24 = Get<NumericUpDown>(f, "t24UpDown");
                    // The control allows 1 to 7200 in steps of 60.
                    Assert.Equal("120 1 60 7200", t24.Value + " " + t24.Minimum + " " + t24.Increment + " " + t24.Maximum);
                    Assert.Empty(f.Controls.Find("t14UpDown", true));
                },
                f => Get<NumericUpDown>(f, "t24UpDown").Value = 600,
                () => Assert.Equal(120, timers[14]));
            Assert.Equal(600, timers[14]);
        }

        string Calendar()
        {
            var cal = image.calendarException.userStruct;
            // Exception days as "day.month.type" joined by semicolons, followed by zone start
            // [1,0].
            return string.Join(";", cal.exceptionDays.ConvertAll(d => d.day + "." + d.month + "." + d.dayType)) + " " + cal.zoneStarts[1, 0];
        }

        [Fact]
        public void TCalendarFormEditsTheExceptionDaysAndZoneStarts()
        {
            var cal = image.calendarException.userStruct;
            cal.exceptionDays.Add(new TATSData.TCalendarException.TExceptionDay { day = 1, month = 5, dayType = 1 });
            // In the grid, a row is a day type and column z + 1 is zone z, so zoneStarts[0,1]
            // shows at column 2, row 0 as 08:30.
            cal.zoneStarts[0, 1] = 8 * 60 + 30;
            EditCancelThenOk(image.calendarException, () => new TCalendarForm { atsList = atsList },
                f =>
                {
                    ListView days = Get<ListView>(f, "daysListView");
                    DataGridView zones = Get<DataGridView>(f, "zonesGridView");
                    Assert.Equal("01.05 Выходной день", days.Items[0].Text + " " + days.Items[0].SubItems[1].Text);
                    // Cell [2,1] is zoneStarts[1,1], which is unset and therefore shows blank.
                    Assert.Equal("00:00 08:30 ", zones[1, 0].Value + " " + zones[2, 0].Value + " " + zones[2, 1].Value);
                },
                f =>
                {
                    // Day 7 with type index 2 is added and the month stays 1; the list is in date
                    // order, so the old 1 May entry moves to item 1 and is the one removed.
                    Get<NumericUpDown>(f, "dayUpDown").Value = 7;
                    Get<ComboBox>(f, "dayTypeComboBox").SelectedIndex = 2;
                    Get<Button>(f, "addButton").PerformClick();
                    Get<ListView>(f, "daysListView").Items[1].Selected = true;
                    Get<Button>(f, "removeButton").PerformClick();
                    // Column 1, row 1 is zoneStarts[1,0], and "9:15" is stored as 9 * 60 + 15 =
                    // 555 minutes.
                    Get<DataGridView>(f, "zonesGridView")[1, 1].Value = "9:15";
                },
                () => Assert.Equal("1.5.1 0", Calendar()));
            Assert.Equal("7.1.2 555", Calendar());
        }
    }
}
