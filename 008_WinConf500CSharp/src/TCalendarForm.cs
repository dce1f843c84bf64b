/*
 * Edits the calendar table of the current image: exception days and the start of each time zone
 * for every day type. Load copies the days into a local list and fills the grid from zoneStarts.
 * Add and Remove change only that list. OK parses every grid cell, then replaces the table's days
 * and starts and marks the table and the image as changed. Cancel or closing the window discards
 * the edits. If the table has no data, OK is disabled.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace WinConf500_CSharp
{
    /// <summary>
    /// Календарь АТС (таблица calendarException) текущего образа: дни-исключения и начала
    /// временных зон каждого типа дня. Правка идёт над копией; в образ её переносит OK.
    /// </summary>
    public partial class TCalendarForm : Form
    {
        /// <summary>
        /// Задаёт вызывающий до Show(); окно показывает таблицу его текущего образа.
        /// </summary>
        public TATSList atsList;

        /// <summary>
        /// Working list of exception days, kept in month-then-day order by addButton_Click; OK
        /// hands this list object to the table.
        /// </summary>
        List<TATSData.TCalendarException.TExceptionDay> days = new List<TATSData.TCalendarException.TExceptionDay>();

        public TCalendarForm()
        {
            InitializeComponent();
            // The combo index is stored as dayType and indexes DayTypeNames. Index 0 is
            // preselected, so Add always has a type.
            dayTypeComboBox.Items.AddRange(TATSData.TCalendarException.TUserStruct.DayTypeNames);
            dayTypeComboBox.SelectedIndex = 0;
            // Zone columns follow the day-type column, so zone z is in cell z + 1 in Load and OK.
            for (int z = 0; z < TATSData.TCalendarException.ZONES; z++)
                zonesGridView.Columns[zonesGridView.Columns.Add("zone" + (z + 1) + "Column", "Зона " + (z + 1))].Width = 50;
        }

        private void TCalendarForm_Load(object sender, EventArgs e)
        {
            TATSData.TCalendarException table = atsList != null && atsList.currentATSData != null
                ? atsList.currentATSData.calendarException : null;
            // With no data the grid stays empty and OK stays disabled, so nothing can be written
            // back.
            if (table == null || !table.IsUserDataPresent())
            {
                okButton.Enabled = false;
                return;
            }
            // Each day is copied, so edits to the list do not reach the table until OK.
            foreach (TATSData.TCalendarException.TExceptionDay day in table.userStruct.exceptionDays)
                days.Add(new TATSData.TCalendarException.TExceptionDay { day = day.day, month = day.month, dayType = day.dayType });
            ShowDays();
            for (int d = 0; d < TATSData.TCalendarException.DAY_TYPES; d++)
            {
                DataGridViewRow row = zonesGridView.Rows[zonesGridView.Rows.Add()];
                row.Cells[0].Value = TATSData.TCalendarException.TUserStruct.DayTypeNames[d];
                for (int z = 0; z < TATSData.TCalendarException.ZONES; z++)
                {
                    int start = table.userStruct.zoneStarts[d, z];
                    // A start is minutes since midnight, and a negative value means an unused
                    // zone, shown as empty; for example 510 becomes "08:30".
                    row.Cells[z + 1].Value = start < 0 ? "" : (start / 60).ToString("D2") + ":" + (start % 60).ToString("D2");
                }
            }
        }

        void ShowDays()
        {
            daysListView.Items.Clear();
            foreach (TATSData.TCalendarException.TExceptionDay day in days)
            {
                ListViewItem item = daysListView.Items.Add(day.day.ToString("D2") + "." + day.month.ToString("D2"));
                item.SubItems.Add(TATSData.TCalendarException.TUserStruct.DayTypeNames[day.dayType]);
                // The Tag holds the list object itself, so removeButton_Click can remove it by
                // reference.
                item.Tag = day;
            }
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            int d = (int)dayUpDown.Value, m = (int)monthUpDown.Value;
            // Високосный год: 29 февраля допустимо.
            if (d > DateTime.DaysInMonth(2000, m))
            {
                MessageBox.Show("Такого дня в этом месяце нет.", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            TATSData.TCalendarException.TExceptionDay day = null;
            // If the date is already listed, only its day type changes, so no date appears twice.
            foreach (TATSData.TCalendarException.TExceptionDay x in days)
                if (x.day == d && x.month == m)
                    day = x;
            if (day == null)
            {
                day = new TATSData.TCalendarException.TExceptionDay { day = d, month = m };
                days.Add(day);
                // Sorting is only needed when a day is added, because changing a type does not
                // affect the order.
                days.Sort(CompareDays);
            }
            day.dayType = dayTypeComboBox.SelectedIndex;
            ShowDays();
        }

        /// <summary>
        /// Порядок дней в списке: по месяцу, затем по дню.
        /// </summary>
        static int CompareDays(TATSData.TCalendarException.TExceptionDay a, TATSData.TCalendarException.TExceptionDay b)
        {
            if (a.month != b.month)
                return a.month - b.month;
            return a.day - b.day;
        }

        private void removeButton_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in daysListView.SelectedItems)
                days.Remove((TATSData.TCalendarException.TExceptionDay)item.Tag);
            ShowDays();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Commits a cell that is still being edited, so its typed text is read below.
            zonesGridView.EndEdit();
            int[,] starts = new int[TATSData.TCalendarException.DAY_TYPES, TATSData.TCalendarException.ZONES];
            for (int d = 0; d < TATSData.TCalendarException.DAY_TYPES; d++)
                for (int z = 0; z < TATSData.TCalendarException.ZONES; z++)
                {
                    string text = Convert.ToString(zonesGridView.Rows[d].Cells[z + 1].Value).Trim();
                    DateTime time;
                    if (text == "")
                        starts[d, z] = -1;
                    else if (DateTime.TryParseExact(text, "H:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out time))
                        starts[d, z] = time.Hour * 60 + time.Minute;
                    else
                    {
                        MessageBox.Show("Неверное начало зоны " + (z + 1) + " (" + TATSData.TCalendarException.TUserStruct.DayTypeNames[d]
                            + "): \"" + text + "\". Введите время как ЧЧ:ММ или сотрите его.", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // The first bad cell stops OK before the table is touched, and the form
                        // stays open for correction.
                        return;
                    }
                }
            TATSData.TCalendarException table = atsList.currentATSData.calendarException;
            // The table takes the working list itself, not a copy.
            table.userStruct.exceptionDays = days;
            table.userStruct.zoneStarts = starts;
            // With afterEdit true, the marks are only set, so marks from an earlier edit are kept.
            table.SetAllChanges(true, true);
            atsList.currentATSData.Changed = true;
            Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
