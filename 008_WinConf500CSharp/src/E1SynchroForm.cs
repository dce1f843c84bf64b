/*
 * Lets the user choose, for each E1 board of the current image, between internal and line
 * synchronisation. Setting AtsList fills one combo box per board from e1.syncSource, and disables
 * the boxes and OK when the image has no user e1 data. OK writes the choices back, marks every e1
 * record for writing and flags the image as changed.
 */
using System;
using System.Windows.Forms;

namespace WinConf500_CSharp
{
    /// <summary>
    /// Синхронизация плат E1: источник синхронизации каждой платы (таблица e1, syncSource)
    /// текущего образа.
    /// </summary>
    public partial class E1SynchroForm : Form
    {
        TATSList atsList;

        public E1SynchroForm()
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
                ShowTable();
            }
        }

        ComboBox[] BoardComboBoxes
        {
            // Entry i stands for board i and syncSource[i], so BOARDS must not exceed these two
            // boxes.
            get { return new ComboBox[] { board1ComboBox, board2ComboBox }; }
        }

        void ShowTable()
        {
            TATSData.TE1 e1 = atsList != null && atsList.currentATSData != null ? atsList.currentATSData.e1 : null;
            bool present = e1 != null && e1.IsUserDataPresent();
            ComboBox[] boxes = BoardComboBoxes;
            for (int i = 0; i < TATSData.TE1.BOARDS; i++)
            {
                // Index 1 shows SYNC_INTERNAL and any other source shows index 0, while -1 clears
                // the box; e.g. syncSource[1] == SYNC_INTERNAL selects index 1 in board2ComboBox.
                boxes[i].SelectedIndex = !present ? -1 : e1.syncSource[i] == TATSData.TE1.SYNC_INTERNAL ? 1 : 0;
                boxes[i].Enabled = present;
            }
            okButton.Enabled = present;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // OK is enabled only when ShowTable found user e1 data, so currentATSData and e1 are
            // set here.
            TATSData.TE1 e1 = atsList.currentATSData.e1;
            ComboBox[] boxes = BoardComboBoxes;
            for (int i = 0; i < TATSData.TE1.BOARDS; i++)
                e1.syncSource[i] = boxes[i].SelectedIndex == 1 ? TATSData.TE1.SYNC_INTERNAL : TATSData.TE1.SYNC_LINE;
            e1.SetAllChanges(true, true);
            atsList.currentATSData.Changed = true;
            Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
