using System;
using System.IO;
using System.Windows.Forms;
using WinConf500_CSharp.VoIP;
using WinConf500_CSharp.VoIP.Controls;

namespace WinConf500_CSharp
{
    /// <summary>
    /// Установки платы VoIP (запись board таблицы ipSettings текущего образа) на двух страницах:
    /// дополнительные сервисы (Ethernet-адаптер) и конфигурация sip-транков. OK проверяет
    /// страницы и переносит изменённые в запись платы; таблица отмечается для записи в АТС.
    /// </summary>
    public partial class TVoIPBoardForm : Form
    {
        public TATSList atsList;
        /// <summary>
        /// Плата: 0 или 1 (Tag строки списка "Плата 1"/"Плата 2").
        /// </summary>
        public int board;

        /// <summary>
        /// Образ, установки платы которого показаны; в него OK и записывает.
        /// </summary>
        private TATSData image;
        /// <summary>
        /// Страницы в порядке списка pagesListBox.
        /// </summary>
        private IVoipPanel[] panels;

        public TVoIPBoardForm()
        {
            InitializeComponent();
            panels = new IVoipPanel[] { advancedPanel, sipTrunksConfPanel };
        }

        private void TVoIPBoardForm_Load(object sender, EventArgs e)
        {
            image = atsList.currentATSData;
            Text = "Параметры платы VoIP " + (board + 1);
            // Ключи шифрования Ethernet-адаптера платы хранятся в её рабочей папке.
            Directory.CreateDirectory(VoIPConstants.TEMP_FILES_DIR[board]);
            advancedPanel.TableNum = board;
            foreach (IVoipPanel panel in panels)
            {
                panel.VoipUserStruct = image.ipSettings.userArray[board];
                panel.LoadData();
            }
            pagesListBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Mono's ShowDialog (a message or a file dialog) disables and enables every open window,
        /// and its Control.OnEnabledChanged calls Refresh() of each child: the pages' Refresh()
        /// would load the stored values over the typed ones. The dialog's own loop blocks the window;
        /// here it is only repainted.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            Invalidate(true);
        }

        private void pagesListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (pagesListBox.SelectedIndex >= 0)
                panels[pagesListBox.SelectedIndex].BringToFront();
        }

        /// <summary>
        /// Проверяет все страницы и переносит изменённые в запись платы. false - ошибка в полях
        /// страницы (она показывается с сообщением) или при переносе (сообщение показывает
        /// страница, она остаётся изменённой).
        /// </summary>
        private bool Apply()
        {
            for (int i = 0; i < panels.Length; i++)
            {
                string error = panels[i].CheckFields();
                if (error != string.Empty)
                {
                    pagesListBox.SelectedIndex = i;
                    MessageBox.Show(error, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            bool applied = true;
            foreach (IVoipPanel panel in panels)
            {
                if (!panel.Changed())
                    continue;
                panel.Apply();
                if (panel.Changed())
                {
                    applied = false;
                    continue;
                }
                image.ipSettings.changes[board] = true;
                image.Changed = true;
            }
            return applied;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            if (Apply())
                Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Правки отбрасываются: закрытие не спрашивает, сохранять ли их.
            foreach (IVoipPanel panel in panels)
                panel.ResetFormParams();
            Close();
        }

        private void TVoIPBoardForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            foreach (IVoipPanel panel in panels)
            {
                if (panel.Changed())
                {
                    DialogResult res = MessageBox.Show("Сохранить внесенные изменения?", Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (res == DialogResult.Cancel || (res == DialogResult.Yes && !Apply()))
                        e.Cancel = true;
                    return;
                }
            }
        }
    }
}
