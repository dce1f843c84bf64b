/*
 * A dialog for choosing one entry: either a single line from the "СЛ" tab or a line group from the
 * "Группы СЛ" tab. Before the form is shown, the caller must set atsList and num. On Load, the
 * first list is filled from the current exchange's sl.userList and the second from
 * slGroup.userArray, and the row matching num is preselected. Pressing Enter in either edit box
 * searches its list and selects the match. The cancel flag is set by the OK handler and applied in
 * FormClosing, so OK can keep the dialog open when nothing is selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BmpAnimation;
using Types;

namespace WinConf500_CSharp
{
    public class TRouteNumbersAddForm : Form
    {
        private CleverEditBox SLEditBox;

        private CleverEditBox GroupEditBox;

        private ColumnHeader columnHeader1;

        private ColumnHeader columnHeader2;

        private ColumnHeader columnHeader3;

        private ColumnHeader columnHeader4;

        private ColumnHeader columnHeader5;

        /// <summary>
        /// Each item's Tag is its group's index into slGroup.userArray, so the Tag also equals the
        /// item's position in the list.
        /// </summary>
        public ListView GroupListView;

        private IContainer components;

        private ListView listView3;

        private Panel panel2;

        private Button okButton;

        private Button cancelButton;

        public TabControl tabControl;

        private TabPage tabPage1;

        private TabPage tabPage2;

        private Splitter splitter1;

        /// <summary>
        /// Each item's Tag holds the entry's appNum, which Load uses to look the entry up in
        /// existAnalogSLList.
        /// </summary>
        public ListView SL_listView;

        /// <summary>
        /// Load, the click handler and the key handlers all dereference this without a null check,
        /// so it must be assigned before the form loads.
        /// </summary>
        public TATSList atsList;

        /// <summary>
        /// Activated calls Substring(0, 2) on this whenever it is non-empty, so it needs at least 2
        /// characters then.
        /// </summary>
        public string num;

        /// <summary>
        /// FormClosing copies this into e.Cancel, so true keeps the form open after OK's
        /// DialogResult tries to close it.
        /// </summary>
        private bool cancel;

        public TRouteNumbersAddForm()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// SLEditBox accepts exactly 5 characters. Because both buttons set a DialogResult,
        /// clicking either one closes a modal showing unless FormClosing cancels.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TRouteNumbersAddForm));
            this.panel2 = new Panel();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.tabControl = new TabControl();
            this.tabPage1 = new TabPage();
            this.SL_listView = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.SLEditBox = new CleverEditBox();
            this.tabPage2 = new TabPage();
            this.listView3 = new ListView();
            this.columnHeader5 = new ColumnHeader();
            this.splitter1 = new Splitter();
            this.GroupListView = new ListView();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.GroupEditBox = new CleverEditBox();
            this.panel2.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            base.SuspendLayout();
            this.panel2.BorderStyle = BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.okButton);
            this.panel2.Controls.Add(this.cancelButton);
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 460);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(476, 30);
            this.panel2.TabIndex = 7;
            this.okButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.okButton.Location = new System.Drawing.Point(402, 4);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(64, 23);
            this.okButton.TabIndex = 3;
            this.okButton.Text = "OK";
            this.okButton.Click += new EventHandler(this.okButton_Click);
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(8, 4);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(96, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Отмена";
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            this.tabControl.Appearance = TabAppearance.Buttons;
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Dock = DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(476, 460);
            this.tabControl.TabIndex = 9;
            this.tabPage1.BorderStyle = BorderStyle.FixedSingle;
            this.tabPage1.Controls.Add(this.SL_listView);
            this.tabPage1.Controls.Add(this.SLEditBox);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(468, 431);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "СЛ";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.SL_listView.Columns.AddRange(new ColumnHeader[] { this.columnHeader1, this.columnHeader2 });
            this.SL_listView.Dock = DockStyle.Fill;
            this.SL_listView.FullRowSelect = true;
            this.SL_listView.GridLines = true;
            this.SL_listView.Location = new System.Drawing.Point(3, 3);
            this.SL_listView.MultiSelect = false;
            this.SL_listView.Name = "SL_listView";
            this.SL_listView.Size = new System.Drawing.Size(460, 403);
            this.SL_listView.TabIndex = 0;
            this.SL_listView.UseCompatibleStateImageBehavior = false;
            this.SL_listView.View = View.Details;
            this.columnHeader1.Text = "Номер СЛ";
            this.columnHeader1.Width = 100;
            this.columnHeader2.Text = "Имя / Name";
            this.columnHeader2.Width = 330;
            this.SLEditBox.DataType = En_CEB_DataType.CEB_NumDigDat;
            this.SLEditBox.Dock = DockStyle.Bottom;
            this.SLEditBox.ExcludeKeys = (List<Keys>)resources.GetObject("SLEditBox.ExcludeKeys");
            this.SLEditBox.fValue = 0;
            this.SLEditBox.iMaxValue = 32767;
            this.SLEditBox.iMinValue = 0;
            this.SLEditBox.iValue = 0;
            this.SLEditBox.Location = new System.Drawing.Point(3, 406);
            this.SLEditBox.MaxLength = 5;
            this.SLEditBox.MinLength = 5;
            this.SLEditBox.Name = "SLEditBox";
            this.SLEditBox.NullLenExcept = false;
            this.SLEditBox.Size = new System.Drawing.Size(460, 20);
            this.SLEditBox.TabIndex = 0;
            this.SLEditBox.KeyDown += new KeyEventHandler(this.SLEditBox_KeyDown);
            this.tabPage2.BorderStyle = BorderStyle.FixedSingle;
            this.tabPage2.Controls.Add(this.listView3);
            this.tabPage2.Controls.Add(this.splitter1);
            this.tabPage2.Controls.Add(this.GroupListView);
            this.tabPage2.Controls.Add(this.GroupEditBox);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(468, 431);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Группы СЛ";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.listView3.Columns.AddRange(new ColumnHeader[] { this.columnHeader5 });
            this.listView3.Dock = DockStyle.Fill;
            this.listView3.FullRowSelect = true;
            this.listView3.GridLines = true;
            this.listView3.Location = new System.Drawing.Point(316, 3);
            this.listView3.MultiSelect = false;
            this.listView3.Name = "listView3";
            this.listView3.Size = new System.Drawing.Size(147, 403);
            this.listView3.TabIndex = 3;
            this.listView3.UseCompatibleStateImageBehavior = false;
            this.listView3.View = View.Details;
            this.columnHeader5.Text = "СЛ группы";
            this.columnHeader5.Width = 120;
            this.splitter1.Location = new System.Drawing.Point(310, 3);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(6, 403);
            this.splitter1.TabIndex = 2;
            this.splitter1.TabStop = false;
            this.GroupListView.Columns.AddRange(new ColumnHeader[] { this.columnHeader3, this.columnHeader4 });
            this.GroupListView.Dock = DockStyle.Left;
            this.GroupListView.FullRowSelect = true;
            this.GroupListView.GridLines = true;
            this.GroupListView.Location = new System.Drawing.Point(3, 3);
            this.GroupListView.MultiSelect = false;
            this.GroupListView.Name = "GroupListView";
            this.GroupListView.Size = new System.Drawing.Size(307, 403);
            this.GroupListView.TabIndex = 0;
            this.GroupListView.UseCompatibleStateImageBehavior = false;
            this.GroupListView.View = View.Details;
            this.GroupListView.Click += new EventHandler(this.GroupListView_Click);
            this.columnHeader3.Text = "№ группы";
            this.columnHeader3.Width = 80;
            this.columnHeader4.Text = "Имя";
            this.columnHeader4.Width = 200;
            this.GroupEditBox.DataType = En_CEB_DataType.CEB_StrDat;
            this.GroupEditBox.Dock = DockStyle.Bottom;
            this.GroupEditBox.ExcludeKeys = (List<Keys>)resources.GetObject("GroupEditBox.ExcludeKeys");
            this.GroupEditBox.fValue = 0;
            this.GroupEditBox.iMaxValue = 32767;
            this.GroupEditBox.iMinValue = 0;
            this.GroupEditBox.iValue = 0;
            this.GroupEditBox.Location = new System.Drawing.Point(3, 406);
            this.GroupEditBox.MinLength = 0;
            this.GroupEditBox.Name = "GroupEditBox";
            this.GroupEditBox.NullLenExcept = false;
            this.GroupEditBox.Size = new System.Drawing.Size(460, 20);
            this.GroupEditBox.TabIndex = 0;
            this.GroupEditBox.KeyDown += new KeyEventHandler(this.GroupEditBox_KeyDown);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(476, 490);
            base.Controls.Add(this.tabControl);
            base.Controls.Add(this.panel2);
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.Name = "TRouteNumbersAddForm";
            this.Text = "Выбор номера для плана маршрутизации";
            base.Activated += new EventHandler(this.TRouteNumbersAddForm_Activated);
            base.FormClosing += new FormClosingEventHandler(this.TRouteNumbersAddForm_FormClosing);
            base.Load += new EventHandler(this.TRouteNumbersAddForm_Load);
            this.panel2.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// This resets a block left by OK, so Cancel always closes the form.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.cancel = false;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // A block left by an earlier No is cleared, so OK closes once a row is selected.
            this.cancel = false;
            // Because && binds tighter than ||, this reads as: the SL tab is active with no SL row
            // selected, or the group tab is active with no group row selected.
            if (this.tabControl.SelectedIndex == 0 && this.SL_listView.SelectedItems.Count == 0 || this.tabControl.SelectedIndex == 1 && this.GroupListView.SelectedItems.Count == 0)
            {
                // Answering No sets cancel, so the closing that OK's DialogResult triggers is
                // cancelled and the user can still pick a row.
                if (MessageBox.Show("Не выбран ни один из номеров. При сохранении такая строка таблицы будет стерта. Продолжить?", "Внимание!", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.No)
                {
                    this.cancel = true;
                    return;
                }
                this.cancel = false;
            }
        }

        private void TRouteNumbersAddForm_Load(object sender, EventArgs e)
        {
            if (this.atsList.currentATSData.sl == null || !this.atsList.currentATSData.sl.IsUserDataPresent())
            {
                MessageBox.Show("Не загружена таблица номеров СЛ. Редактирование невозможно", "Внимание!!!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Return is needed here so that no list is filled after Close has been called from
                // within Load.
                this.Close();
                return;
            }
            // This one array is refilled for every row. The ListViewItem constructor builds its
            // subitems from the array's strings at construction time, so reusing it is fine.
            string[] strArrays = new string[] { "", "" };
            this.SL_listView.Items.Clear();
            int num = 0;
            while (num < this.atsList.currentATSData.sl.userList.Count)
            {
                strArrays[0] = this.atsList.currentATSData.sl.userList[num].thisSL.SLAppNum;
                strArrays[1] = "";
                // The name column joins the two names. For example, "A" and "B" give "A - B",
                // while "" and "B" give "B", because the separator is added only when the first
                // name is non-empty.
                string[] strArrays1 = strArrays;
                (strArrays1)[1] = (strArrays1)[1] + this.atsList.currentATSData.names.GetRName(this.atsList.currentATSData.sl.userList[num].thisSL.serialNum);
                if (strArrays[1] != "")
                {
                    string[] strArrays2 = strArrays;
                    (strArrays2)[1] = (strArrays2)[1] + " - ";
                }
                string[] strArrays3 = strArrays;
                (strArrays3)[1] = (strArrays3)[1] + this.atsList.currentATSData.names.GetEName(this.atsList.currentATSData.sl.userList[num].thisSL.serialNum);
                ListViewItem listViewItem = new ListViewItem(strArrays)
                {
                    Tag = this.atsList.currentATSData.sl.userList[num].thisSL.appNum
                };
                this.SL_listView.ForeColor = SystemColors.ControlText;
                // Rows whose appNum is missing from existAnalogSLList are shown in light gray, but
                // they can still be selected.
                if (this.atsList.currentATSData.atsStructure.existAnalogSLList.FindIndexOfApp(listViewItem.Tag.ToString()) == -1)
                {
                    listViewItem.ForeColor = System.Drawing.Color.LightGray;
                }
                this.SL_listView.Items.Add(listViewItem);
                num++;
            }
            // When the group table is missing, the SL list is already filled, yet the form still
            // closes.
            if (this.atsList.currentATSData.slGroup == null || !this.atsList.currentATSData.slGroup.IsUserDataPresent())
            {
                MessageBox.Show("Не загружена таблица групп СЛ. Редактирование невозможно", "Внимание!!!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.Close();
                return;
            }
            this.GroupListView.Items.Clear();
            for (int i = 0; i < this.atsList.currentATSData.slGroup.userArray.Length; i++)
            {
                strArrays[0] = this.atsList.currentATSData.slGroup.userArray[i].name;
                strArrays[1] = this.atsList.currentATSData.tableNames.GetSLGroupName(i);
                ListViewItem listViewItem1 = new ListViewItem(strArrays)
                {
                    Tag = i
                };
                this.GroupListView.Items.Add(listViewItem1);
            }
            // num must be set before the form loads: a non-empty value needs at least 3
            // characters, and at least 6 when it starts with "СЛ" (the caller gives "СЛ " or
            // "Группа СЛ " and the number).
            if (this.num != "")
            {
                // A "СЛ" prefix selects the SL tab. FindItemWithText then matches the last six
                // characters as a prefix of the first column's text.
                if (this.num.Substring(0, 2) == "СЛ")
                {
                    this.tabControl.SelectedIndex = 0;
                    ListViewItem listViewItem2 = this.SL_listView.FindItemWithText(this.num.Substring(this.num.Length - 6, 6));
                    if (listViewItem2 != null && listViewItem2.Tag != null)
                    {
                        // The list scrolls only for rows past index 25. Earlier rows are assumed
                        // to be visible already.
                        if (listViewItem2.Index > 25)
                        {
                            this.SL_listView.TopItem = listViewItem2;
                        }
                        listViewItem2.Selected = true;
                        // After a successful match this returns, so the group branch is never
                        // reached.
                        return;
                    }
                }
                else
                {
                    this.tabControl.SelectedIndex = 1;
                    // For groups, the last three characters of num are matched against the group
                    // number column.
                    ListViewItem listViewItem3 = this.GroupListView.FindItemWithText(this.num.Substring(this.num.Length - 3, 3));
                    if (listViewItem3 != null && listViewItem3.Tag != null)
                    {
                        if ((int)listViewItem3.Tag > 25)
                        {
                            this.GroupListView.TopItem = listViewItem3;
                        }
                        listViewItem3.Selected = true;
                    }
                }
            }
        }

        /// <summary>
        /// This fills the right-hand list with the member line numbers of the first selected group.
        /// It is also called from GroupEditBox_KeyDown after a programmatic selection.
        /// </summary>
        private void GroupListView_Click(object sender, EventArgs e)
        {
            int tag = (int)this.GroupListView.SelectedItems[0].Tag;
            int count = this.atsList.currentATSData.slGroup.userArray[tag].slList.Count;
            string[] appNum = new string[] { "" };
            this.listView3.Items.Clear();
            for (int i = 0; i < count; i++)
            {
                appNum[0] = this.atsList.currentATSData.slGroup.userArray[tag].slList[i].SLAppNum;
                ListViewItem listViewItem = new ListViewItem(appNum);
                this.listView3.Items.Add(listViewItem);
            }
        }

        private void GroupEditBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                if (this.GroupEditBox.Text == "")
                {
                    MessageBox.Show("Поле ввода пусто. Введите номер Группы СЛ (Направления).", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // The length must equal DirectsPlan and the text must start with '0'. With
                // DirectsPlan = 3, "012" passes, while "12" and "112" are rejected.
                if (this.GroupEditBox.Text.Length != this.atsList.currentATSData.allSys.DirectsPlan || this.GroupEditBox.Text[0] != '0')
                {
                    string str = "Номер группы СЛ (направления) должен состоять из ";
                    str = string.Concat(str, this.atsList.currentATSData.allSys.DirectsPlan.ToString());
                    str += " цифр и начинаться с 0";
                    MessageBox.Show(str, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                ListViewItem listViewItem = this.GroupListView.FindItemWithText(this.GroupEditBox.Text);
                if (listViewItem != null)
                {
                    // The Tag is used as the scroll index, which is valid because each group's Tag
                    // equals its position.
                    this.GroupListView.EnsureVisible((int)listViewItem.Tag);
                    this.GroupEditBox.Text = "";
                    this.GroupListView.Focus();
                    listViewItem.Selected = true;
                    // Calling the click handler here refreshes the member list for the group that
                    // was just selected.
                    this.GroupListView_Click(sender, e);
                    return;
                }
                MessageBox.Show("Такой номер не найден.", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void SLEditBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                if (this.SLEditBox.Text == "")
                {
                    MessageBox.Show("Поле ввода пусто. Введите аппаратный номер СЛ.", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // The number must be exactly 5 characters and start with "00". For example,
                // "00123" passes and "01234" is rejected.
                if (this.SLEditBox.Text.Length != 5 || this.SLEditBox.Text[0] != '0' || this.SLEditBox.Text[1] != '0')
                {
                    MessageBox.Show("Аппаратный номер СЛ введен неверно.", "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // TPort only carries the typed text into the search here; nothing else on it is
                // used.
                TPort tPort = new TPort()
                {
                    SLAppNum = this.SLEditBox.Text
                };
                ListViewItem listViewItem = this.SL_listView.FindItemWithText(tPort.SLAppNum);
                if (listViewItem != null)
                {
                    this.SL_listView.EnsureVisible(listViewItem.Index);
                    this.SLEditBox.Text = "";
                    this.SL_listView.Focus();
                    listViewItem.Selected = true;
                    return;
                }
                MessageBox.Show("Такой номер не найден.", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Activated focuses the list that Load preselected, so the keyboard starts on the
        /// highlighted row. This handler runs on every activation, not only the first.
        /// </summary>
        private void TRouteNumbersAddForm_Activated(object sender, EventArgs e)
        {
            if (this.num != "")
            {
                if (this.num.Substring(0, 2) == "СЛ")
                {
                    this.SL_listView.Focus();
                    return;
                }
                this.GroupListView.Focus();
            }
        }

        /// <summary>
        /// Here the flag set by the button handlers decides whether this close goes ahead.
        /// </summary>
        private void TRouteNumbersAddForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = this.cancel;
        }
    }
}
