/*
 * Edits the current image's number replacements in a grid. Setting AtsList rebuilds the rows from
 * the table, one per userArray entry, and enables OK only when the table holds user data. OK
 * commits any pending cell edit and checks every row's dialed number (up to 16) and replacement,
 * stopping at the first error. Only then does it copy all rows back by index, mark the table and
 * image changed, and close. Cancel closes without writing.
 */
using System;
using System.Windows.Forms;

namespace WinConf500_CSharp
{
    /// <summary>
    /// Замена номеров (быстрый набор, таблица num_replacements) текущего образа: набираемый
    /// номер и строка набора, которой он заменяется.
    /// </summary>
    public partial class TSpeedDialingForm : Form
    {
        /// <summary>
        /// Наибольшая длина набираемого номера (байтов в таблице АТС).
        /// </summary>
        const int NUMBER_LEN = 16;

        TATSList atsList;

        public TSpeedDialingForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Образы программы; окно показывает таблицу текущего образа, заново при каждом задании.
        /// </summary>
        public TATSList AtsList
        {
            get { return atsList; }
            set
            {
                atsList = value;
                // Each assignment reloads the grid from whatever image is current at that moment.
                ShowTable();
            }
        }

        void ShowTable()
        {
            // A null list, null current image, or a table without user data leaves the grid empty
            // and OK disabled, so OK never writes into a missing table.
            TATSData.TNumReplacements table = atsList != null && atsList.currentATSData != null
                ? atsList.currentATSData.num_replacements : null;
            bool present = table != null && table.IsUserDataPresent();
            replacementsGridView.Rows.Clear();
            if (present)
                for (int i = 0; i < table.userArray.Length; i++)
                    replacementsGridView.Rows.Add((i + 1).ToString(), table.userArray[i].number, table.userArray[i].replacement);
            okButton.Enabled = present;
        }

        string CellText(int row, DataGridViewColumn column)
        {
            // Convert.ToString turns an empty (null) cell into "", which is then checked and
            // stored as an empty number.
            return Convert.ToString(replacementsGridView.Rows[row].Cells[column.Index].Value);
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Commits the cell still being edited, so its text is checked and saved too.
            replacementsGridView.EndEdit();
            string s;
            for (int i = 0; i < replacementsGridView.Rows.Count; i++)
            {
                // A non-empty result is the error text; returning here leaves the table untouched.
                if ((s = TCommonFunctions.VerifyExtNumSyntaxForStupidPause(CellText(i, numberColumn), NUMBER_LEN)) != "")
                {
                    MessageBox.Show("Ошибка в набираемом номере " + (i + 1) + ". Исправьте или сотрите номер ( " + s + " ).",
                        "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if ((s = TCommonFunctions.VerifyExtNumSyntaxForStupidPause(CellText(i, replacementColumn),
                    OtherFunc.TCONST.MAX_EXT_NUM_LEN)) != "")
                {
                    MessageBox.Show("Ошибка в замене номера " + (i + 1) + ". Исправьте или сотрите номер ( " + s + " ).",
                        "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            TATSData.TNumReplacements table = atsList.currentATSData.num_replacements;
            // Row i maps to userArray[i] because ShowTable adds one row per entry and users cannot
            // add or delete rows.
            for (int i = 0; i < replacementsGridView.Rows.Count; i++)
            {
                table.userArray[i].number = CellText(i, numberColumn);
                table.userArray[i].replacement = CellText(i, replacementColumn);
            }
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
