using System;
using System.Windows.Forms;

namespace WinConf500_CSharp
{
    /// <summary>
    /// Линии потока E1, на которые направляются вызовы по входящему номеру (псевдо-СЛ): маска,
    /// бит на линию (линия n - бит n - 1). Окно открывают кнопки "Линии" таблиц входящих номеров;
    /// после закрытия они берут mask, при отмене неизменную.
    /// </summary>
    public partial class TE1_RedirectForm : Form
    {
        /// <summary>
        /// Число линий потока E1.
        /// </summary>
        const int LINES = 30;

        public int tableNum;
        public HelpProvider helpProvider1;
        public uint mask;

        public TE1_RedirectForm()
        {
            InitializeComponent();
            for (int i = 1; i <= LINES; i++)
                linesCheckedListBox.Items.Add("Линия " + i);
        }

        private void TE1_RedirectForm_Load(object sender, EventArgs e)
        {
            if (helpProvider1 != null)
            {
                helpProvider1.SetHelpNavigator(this, HelpNavigator.Topic);
                helpProvider1.SetHelpKeyword(this, "e1_in.htm");
            }
            Text = "Линии E1. Плата" + (tableNum / 2 + 1) + " Поток" + (tableNum % 2 + 1);
            for (int i = 0; i < LINES; i++)
                linesCheckedListBox.SetItemChecked(i, (mask & (1u << i)) != 0);
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Биты маски за линиями потока окно не показывает и не меняет.
            uint lines = 0;
            for (int i = 0; i < LINES; i++)
                if (linesCheckedListBox.GetItemChecked(i))
                    lines |= 1u << i;
            mask = mask & ~((1u << LINES) - 1) | lines;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
