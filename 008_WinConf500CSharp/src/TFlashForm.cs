/*
 * Edits the flash duration table of the current configuration image. On load, each record's
 * minimum and maximum time go into a pair of spin boxes. On OK, only values that differ are
 * written back, and the table and image are marked as changed. Cancel closes without touching the
 * data.
 */
using System;
using System.Windows.Forms;

namespace WinConf500_CSharp
{
    /// <summary>
    /// Таблица флешей текущего образа: наименьшая и наибольшая длительность флеша в мс по типам
    /// портов АЛ, СЛ, СТА, СТА_Д (в порядке записей таблицы).
    /// </summary>
    public partial class TFlashForm : Form
    {
        public TATSList atsList;

        /// <summary>
        /// Образ, таблица которого показана; в него OK и записывает.
        /// </summary>
        private TATSData image;
        private NumericUpDown[] minUpDowns;
        private NumericUpDown[] maxUpDowns;

        public TFlashForm()
        {
            InitializeComponent();
            // Array order must match the table's record order, since index i links a record to its
            // row of spin boxes.
            minUpDowns = new NumericUpDown[] { alMinUpDown, slMinUpDown, staMinUpDown, staDMinUpDown };
            maxUpDowns = new NumericUpDown[] { alMaxUpDown, slMaxUpDown, staMaxUpDown, staDMaxUpDown };
        }

        private void TFlashForm_Load(object sender, EventArgs e)
        {
            image = atsList.currentATSData;
            TFlashData data = image.flash.userArray;
            // Record i fills row i, so data.Length cannot exceed the four rows.
            for (int i = 0; i < data.Length; i++)
            {
                minUpDowns[i].Value = data[i].minTime;
                maxUpDowns[i].Value = data[i].maxTime;
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            TFlashData data = image.flash.userArray;
            bool changed = false;
            for (int i = 0; i < data.Length; i++)
            {
                int min = (int)minUpDowns[i].Value, max = (int)maxUpDowns[i].Value;
                if (data[i].minTime != min || data[i].maxTime != max)
                {
                    data[i].minTime = min;
                    data[i].maxTime = max;
                    changed = true;
                }
            }
            // Flags are set only when some value differed, so pressing OK without edits leaves the
            // image unmarked.
            if (changed)
            {
                image.flash.SetAllChanges(true, true);
                image.Changed = true;
            }
            Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
