using System;
using System.Windows.Forms;

namespace WinConf500_CSharp
{
    /// <summary>
    /// Схема подсветки клавиш СТА текущего образа: режим и цвет свечения для каждого из 60
    /// состояний. Окно создаётся один раз (список из 60 строк строится в конструкторе, это
    /// долго) и при закрытии только прячется.
    /// </summary>
    public partial class TSTALightSchemeForm : Form
    {
        public TATSList atsList;

        /// <summary>
        /// Образ, схема которого загружена в список; в него OK и записывает.
        /// </summary>
        private TATSData image;
        private bool isInited;

        public TSTALightSchemeForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// В список загружена схема образа и окно открыто; после закрытия (окно прячется) -
        /// false, чтобы следующее открытие загрузило схему заново и показало окно.
        /// </summary>
        public bool IsInited
        {
            get { return isInited; }
        }

        /// <summary>
        /// Загружает в список схему текущего образа.
        /// </summary>
        public void Reinit()
        {
            image = atsList.currentATSData;
            lightModeList.Init(image.staLightSchemes.modes, image.staLightSchemes.colors);
            isInited = true;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            if (lightModeList.Save(image.staLightSchemes.modes, image.staLightSchemes.colors) > 0)
            {
                image.staLightSchemes.SetAllChanges(true, true);
                image.Changed = true;
            }
            Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void TSTALightSchemeForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Закрытие пользователем только прячет окно; при выходе из программы оно закрывается.
            if (e.CloseReason != CloseReason.UserClosing)
                return;
            e.Cancel = true;
            isInited = false;
            Hide();
        }
    }
}
