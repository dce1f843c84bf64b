using System;
using System.Windows.Forms;

namespace WinConf500_CSharp
{
    /// <summary>
    /// Временные установки (таблица timeSets) текущего образа: по полю на каждый таймер Т10-Т33
    /// с пределами и шагом из TConstSets.arr_tim; зарезервированные таймеры не показываются.
    /// </summary>
    public partial class TTimeSettingsForm : Form
    {
        /// <summary>
        /// Задаёт вызывающий до Show(); окно показывает таблицу его текущего образа.
        /// </summary>
        public TATSList atsList;

        /// <summary>
        /// Столбцы строк TConstSets.arr_tim.
        /// </summary>
        const int MIN = 0, STEP = 1, MAX = 2;
        const int ROW_HEIGHT = 26;

        /// <summary>
        /// Поле таймера Т(10 + i); null у зарезервированных.
        /// </summary>
        NumericUpDown[] timerUpDowns = new NumericUpDown[TConstSets.arr_tim.GetLength(0)];

        public TTimeSettingsForm()
        {
            InitializeComponent();
            int y = 8;
            for (int i = 0; i < timerUpDowns.Length; i++)
            {
                if (TConstSets.arr_label_text[i].Contains("Зарезервировано"))
                    continue;
                Label label = new Label();
                label.Location = new System.Drawing.Point(8, y + 3);
                label.Size = new System.Drawing.Size(530, 20);
                label.Text = TConstSets.arr_label_text[i];
                timersPanel.Controls.Add(label);

                NumericUpDown upDown = new NumericUpDown();
                upDown.Location = new System.Drawing.Point(544, y);
                upDown.Size = new System.Drawing.Size(80, 20);
                upDown.Name = "t" + (10 + i) + "UpDown";
                upDown.Minimum = TConstSets.arr_tim[i, MIN];
                upDown.Maximum = TConstSets.arr_tim[i, MAX];
                upDown.Increment = TConstSets.arr_tim[i, STEP];
                timersPanel.Controls.Add(upDown);
                timerUpDowns[i] = upDown;
                y += ROW_HEIGHT;
            }
        }

        private void TTimeSettingsForm_Load(object sender, EventArgs e)
        {
            int[] timers = atsList.currentATSData.timeSets.timers;
            for (int i = 0; i < timerUpDowns.Length; i++)
                if (timerUpDowns[i] != null)
                    // Значение вне пределов поле не примет; оно приводится к ближайшему пределу.
                    timerUpDowns[i].Value = Math.Min(Math.Max(timers[i], timerUpDowns[i].Minimum), timerUpDowns[i].Maximum);
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            TATSData.TTimeSets timeSets = atsList.currentATSData.timeSets;
            for (int i = 0; i < timerUpDowns.Length; i++)
                if (timerUpDowns[i] != null)
                    timeSets.timers[i] = (int)timerUpDowns[i].Value;
            timeSets.SetAllChanges(true, true);
            atsList.currentATSData.Changed = true;
            Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
