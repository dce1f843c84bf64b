/*
 * Edits one table of incoming numbers from atsList.currentATSData.e1_in, selected by tableNum, as
 * rows of a number box, a type combo, a button and a value box, all found again through Tag
 * numbers. Loading fills each row from the table's records and sets the combo, which reshapes the
 * row's value box for the chosen type before the value is written into it. OK reads the combos
 * first, because the type decides how each value box is encoded, then packs the non-blank rows
 * into a new record, checks its computed size against 3072 and stores it only when it differs from
 * the current table.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using BmpAnimation;

namespace WinConf500_CSharp
{
	/// <summary>
	/// Summary description for TE1_InCommingForm_v2.
	/// </summary>
	public class TE1_InCommingForm_v2 : System.Windows.Forms.Form
	{
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel m_panel;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.HelpProvider helpProvider1;
        public TATSList atsList;
        /// <summary>
        /// Indexes userArray of e1_in and of e1; the title shows it as tableNum/2+1.
        /// </summary>
        public int tableNum;

        /// <summary>
        /// Number of rows built and later scanned on save; it depends only on the OS major version.
        /// </summary>
        private int E1_IN_LINES_NUM;

		public TE1_InCommingForm_v2()
		{
            if (Environment.OSVersion.Version.Major >= 5)
            {
                E1_IN_LINES_NUM = 200;
            }
            else
            {
                E1_IN_LINES_NUM = 160;
            }

            //
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            CleverEditBox eb2 = null;
            Label l;
            Button bt = null;
            ComboBox combo = null;

            // Width reserved for the combo column; the number box shrinks by this amount to make
            // room.
            int combo_width = 170;

            string[] items = new string[3] { "Псевдо-СЛ", "Таблицы наведения", "Команда" };
            
            // Each row i uses tags i*4 for the number box, i*4+1 for the button, i*4+2 for the
            // value box and i*4+3 for the combo, so tag/4 is always the record index and tag%4 the
            // column.
            for (int i = 0; i < E1_IN_LINES_NUM; i++)
            {
                eb2 = new CleverEditBox();
                eb2.NullLenExcept = true;
                eb2.DataType = En_CEB_DataType.cdt_E1_Line;
                eb2.Top = i * 21 + 20;
                eb2.Left = 25;
                // With m_panel 632 wide the number box is 632-382 = 250 wide, the combo starts at
                // 295 and is 150 wide, the button starts at 465 and the value box at 529.
                eb2.Width = m_panel.Width - (212+combo_width);
                eb2.Tag = i * 4;
                eb2.MaxLength = 20;
                m_panel.Controls.Add(eb2);

                combo = new ComboBox();
                combo.Items.AddRange(items);
                combo.Left = eb2.Left + eb2.Width + 20;
                combo.Width = combo_width-20;
                combo.Top = i * 21 + 20;
                combo.Tag = i * 4 + 3;
                combo.SelectedIndexChanged += new EventHandler(cb_SelectedIndexChanged);
                m_panel.Controls.Add(combo);

                bt = new Button();
                bt.Top = i * 21 + 20;
                bt.Left = eb2.Left + eb2.Width + 20+combo_width;
                bt.Width = 60;
                bt.Height = 20;
                bt.Tag = i * 4 + 1;
                bt.Text = "Линии";
                bt.Click += new EventHandler(bt_Click);
                m_panel.Controls.Add(bt);

                CleverEditBox eb1 = new CleverEditBox();
                eb1.DataType = En_CEB_DataType.cdt_Psevdo_SL;
                eb1.MinLength = 8;
                eb1.MaxLength = 8;
                eb1.Top = i * 21 + 20;
                eb1.Left = bt.Left+bt.Width+4;
                eb1.Width = 70;
                eb1.Tag = i * 4 + 2;
                eb1.TextChanged += new EventHandler(eb2_TextChanged);
                m_panel.Controls.Add(eb1);

                l = new Label();
                l.Top = i * 21 + 23;
                l.Left = 0;
                l.Width = 23;
                // A tag of -1 keeps row-number labels out of every tag lookup.
                l.Tag = -1;
                l.Text = Convert.ToString(i + 1);
                l.TextAlign = ContentAlignment.TopRight;
                m_panel.Controls.Add(l);
            }

            l = new Label();
            l.TextAlign = ContentAlignment.MiddleLeft;
            l.Text = "Виртуальные абонентские номера вх. связи";
            // Headers use the last row's controls, which share their Left values with every other
            // row.
            l.Left = eb2.Left + 10;
            l.Width = 250;
            m_panel.Controls.Add(l);

            l = new Label();
            l.TextAlign = ContentAlignment.MiddleLeft;
            l.Text = "Тип и инф. для наведения по вирт. номерам";
            l.Left = combo.Left + 20;
            l.Width = 300;
            m_panel.Controls.Add(l);

		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TE1_InCommingForm_v2));
            this.m_panel = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_panel
            // 
            this.m_panel.AutoScroll = true;
            this.m_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panel.Location = new System.Drawing.Point(0, 0);
            this.m_panel.Name = "m_panel";
            this.m_panel.Size = new System.Drawing.Size(632, 423);
            this.m_panel.TabIndex = 9;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.okButton);
            this.panel1.Controls.Add(this.cancelButton);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 423);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(632, 30);
            this.panel1.TabIndex = 8;
            // 
            // okButton
            // 
            this.okButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.okButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.okButton.Location = new System.Drawing.Point(550, 4);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(72, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cancelButton.Location = new System.Drawing.Point(8, 4);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(96, 23);
            this.cancelButton.TabIndex = 0;
            this.cancelButton.Text = "Отмена";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // TE1_InCommingForm_v2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(632, 453);
            this.Controls.Add(this.m_panel);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TE1_InCommingForm_v2";
            this.Text = "TE1_InCommingForm_v2";
            this.Load += new System.EventHandler(this.TE1_InCommingForm_v2_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void cb_SelectedIndexChanged(object sender, EventArgs e)
        {
            Button bt = null;
            CleverEditBox eb2 = null;
            int how_many_found = 0;
            // The combo's tag is i*4+3, so i-2 is the row's button and i-1 its value box; the loop
            // stops once both are found.
            int i = Convert.ToInt32(((ComboBox)sender).Tag);
            foreach (Control o in m_panel.Controls)
            {
                if (Convert.ToInt32(o.Tag) == i - 2)
                {
                    bt = (Button)o;
                    how_many_found++;
                }
                else if (Convert.ToInt32(o.Tag) == i - 1)
                {
                    eb2 = (CleverEditBox)o;
                    how_many_found++;
                }

                if (how_many_found == 2)
                {
                    break;
                }
            }

            // Each choice changes the value box's data type and validation and moves it over the
            // button's place when the button is hidden.
            switch (((ComboBox)sender).SelectedIndex)
            {
                case 0: //Псевдо-СЛ
                    bt.Visible = true;
                    bt.Enabled = true;

                    eb2.Enabled = true;

                    // Pseudo-SL mode puts the value box back to the right of the button at width
                    // 70, as built in the constructor.
                    eb2.DataType = En_CEB_DataType.cdt_Psevdo_SL;
                    eb2.MinLength = 8;
                    eb2.Left = bt.Left + bt.Width + 4;
                    eb2.Width = 70;
                    break;

                case 1: //Таблицы наведения
                    bt.Visible = false;
                    bt.Enabled = false;

                    eb2.Enabled = true;

                    // Table mode shows values 1 to 100; load adds 1 to the stored end_point and
                    // save subtracts it, so a stored 0 appears as 1.
                    eb2.DataType = En_CEB_DataType.cdt_Int;
                    eb2.iMaxValue = 100;
                    eb2.iMinValue = 1;
                    eb2.Left = bt.Left;
                    // The box takes over the button's slot, 60+74 = 134 wide, ending where the
                    // pseudo-SL box would end.
                    eb2.Width = bt.Width + 74;
                    break;

                case 2: //Команда
                    bt.Visible = false;
                    bt.Enabled = false;

                    eb2.Enabled = true;

                    // Command mode keeps digits as text; load and save turn them into end_point
                    // through DeShiferCommand and ShiferCommand.
                    eb2.DataType = En_CEB_DataType.cdt_E1_Line;
                    eb2.MinLength = 1;
                    eb2.Left = bt.Left;
                    eb2.Width = bt.Width + 74;
                    break;

                case 3: //Отсутствует

                    bt.Enabled = false;
                    
                    eb2.Enabled = false;
                    break;
            }
        }

        private void eb2_TextChanged(object sender, EventArgs e)
        {
            // The sender is a value box tagged i*4+2, so subtracting 1 gives the row's button,
            // whose caption becomes the stream count.
            int tag = Convert.ToInt32(((Control)sender).Tag) - 1;
            foreach (Control o in m_panel.Controls)
            {
                if (Convert.ToInt32(o.Tag) == tag)
                {
                    o.Text = Convert.ToString(TATSData.TE1_InComingNum.get_stream_count(((CleverEditBox)sender).iValue));
                    break;
                }
            }

            return;
        }

        private void bt_Click(object sender, EventArgs e)
        {
            // Adding 1 to the button tag i*4+1 gives the row's value box.
            int tag = Convert.ToInt32(((Control)sender).Tag) + 1;
            TE1_RedirectForm f = new TE1_RedirectForm();
            f.tableNum = this.tableNum;
            f.helpProvider1 = this.helpProvider1;

            foreach (Control o in m_panel.Controls)
            {
                if (Convert.ToInt32(o.Tag) == tag)
                {
                    // The dialog edits a copy of the box's value, which is written back only after
                    // ShowDialog returns.
                    f.mask = ((CleverEditBox)o).iValue;
                    f.ShowDialog();
                    ((CleverEditBox)o).iValue = f.mask;
                    return;
                }
            }
            MessageBox.Show("Не найдено текстовое поле линии Е1", "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			   this.Close();
		}

		private void TE1_InCommingForm_v2_Load(object sender, System.EventArgs e)
		{
             // The help file is looked up in atsList.options.startDir, so atsList must be assigned
             // before the form is shown.
             helpProvider1.HelpNamespace = atsList.options.startDir + "\\WinConf500_Help.chm";
            helpProvider1.SetHelpNavigator(this, HelpNavigator.Topic);
            helpProvider1.SetHelpKeyword(this, "e1_in.htm");

            int I = 0;
            try
            {
                string s = "Таблица входящих номеров ЕDSS1-PRI. Канал ";
                s += tableNum / 2 + 1;
                this.Text = s;
                int num_len;

                I = 1;
                // The number length comes from the e1 table when it has user data, otherwise from
                // this table's own num_len.
                if (atsList.currentATSData.e1 != null && atsList.currentATSData.e1.IsUserDataPresent())
                {
                    num_len = atsList.currentATSData.e1.userArray[tableNum].Called_NumLen;
                }
                else
                {
                    num_len = atsList.currentATSData.e1_in.userArray[tableNum].num_len;
                }

                I = 2;
                // Controls are visited in the order added, number box, combo, button, value box
                // per row, so each combo's SelectedIndex reshapes the value box before its value
                // is filled.
                foreach (Control o in m_panel.Controls)
                {
                    if (o.GetType() == typeof(CleverEditBox))
                    {
                        int tag = Convert.ToInt32(o.Tag);

                        // Number boxes get num_len as both minimum and maximum length, so only
                        // full-length numbers pass validation.
                        if (tag % 4 == 0)
                        {
                            I = 3;
                            ((CleverEditBox)o).MaxLength = num_len;
                            ((CleverEditBox)o).MinLength = num_len;
                            o.Text = atsList.currentATSData.e1_in.userArray[tableNum].Recs[tag / 4].Num;
                        }
                        else
                        {
                            I = 4;
                            // Only value boxes reach here; type 0 shows end_point as is, type 1
                            // adds 1, type 2 decodes it as command digits.
                            UInt32 type = atsList.currentATSData.e1_in.userArray[tableNum].Recs[tag / 4].type;
                            switch (type)
                            {
                                case 0:
                                    ((CleverEditBox)o).iValue = atsList.currentATSData.e1_in.userArray[tableNum].Recs[tag / 4].end_point;
                                    break;

                                case 1:
                                    ((CleverEditBox)o).iValue = atsList.currentATSData.e1_in.userArray[tableNum].Recs[tag / 4].end_point + 1;
                                    break;

                                case 2:
                                    o.Text = DeShiferCommand(atsList.currentATSData.e1_in.userArray[tableNum].Recs[tag / 4].end_point);
                                    break;
                            }
                        }
                    }
                    else if (o.GetType() == typeof(Button))
                    {
                        I = 5;
                        o.Text = Convert.ToString(atsList.currentATSData.e1_in.userArray[tableNum].Recs[Convert.ToInt32(o.Tag) / 4].sl_count);
                    }
                    else if (o.GetType() == typeof(ComboBox))
                    {
                        I = 6;
                        ((ComboBox)o).SelectedIndex = Convert.ToInt32(atsList.currentATSData.e1_in.userArray[tableNum].Recs[Convert.ToInt32(o.Tag) / 4].type);
                    }
                }
            }
            catch (Exception ex)
            {
                string mess_out = "TE1_InCommingForm_v2_Load. Table ";
                mess_out += tableNum;
                mess_out += " Place ";
                mess_out += I;
                mess_out += " ";
                mess_out += ex.Message;
                System.Windows.Forms.MessageBox.Show(mess_out, "Авария!");
            }

		}

        /// <summary>
        /// Reads up to four bytes from the least significant one, high nibble first, stopping at
        /// the first zero nibble; nibble 10 becomes '0'. For 0x501A the low byte gives '1' then
        /// '0', the next byte gives '5' and its zero low nibble ends the result as "105".
        /// </summary>
        private string DeShiferCommand(UInt32 com)
        {
            string temp = "";
            uint mask1 = 0xF0;
            uint mask2 = 0x0F;
            char c;
            uint mas;
            // At most eight digits come out, which is the most ShiferCommand can pack.
            for (int i = 0; i < 4; i++)
            {
				mas = ((com & mask1) >> 4);
                if (mas == 0)
                    break;
                else
                    if (mas == 10)
                    mas = 0;
                c = (char)(mas + '0');
                temp += c;

                mas = ((com & mask2));
                if (mas == 0)
					break;
                else
                    if (mas == 10)
                    mas = 0;
                c = (char)(mas + '0');
                temp += c;

                com >>= 8;
            }
            return temp;
        }
        /// <summary>
        /// Packs each digit into a nibble in the order of the shift table, the reverse of
        /// DeShiferCommand, so a '0' is stored as 10 and never as the zero that ends decoding. For
        /// "105", '1' gives 0x10, '0' gives 0xA and '5' gives 0x5000, for 0x501A.
        /// </summary>
        private UInt32 ShiferCommand(string com)
        {
            UInt32 shifer = 0;
            UInt32 temp;
            // Eight shifts allow strings of at most eight characters.
            int[] shift = { 4, 0, 12, 8, 20, 16, 28, 24 };
            for (int i = 0; i < com.Length; i++)
            {
                temp = com[i] - (uint)'0';
                if (temp == 0) temp = 10;
                temp = temp << shift[i];
                shifer += temp;
            }
            return shifer;
        }

		private void okButton_Click(object sender, System.EventArgs e)
		{
			int tag;
            TATSData.TE1_InComingNum.TUserStruct ust = new TATSData.TE1_InComingNum.TUserStruct();

            // Types are collected in a first pass because the second pass encodes each value box
            // according to its row's type.
            foreach (Control o in m_panel.Controls)
            {
                if (o.GetType() == typeof(ComboBox))
                {
                    tag = Convert.ToInt32(o.Tag);
                    ust.Recs[tag / 4].type = Convert.ToByte(((ComboBox)o).SelectedIndex);
                }
            }


			foreach(Control o in m_panel.Controls)
			{
                if (o.GetType() == typeof(CleverEditBox))
                {
                    // Any field with an error stops the save and leaves the form open without
                    // changing the table.
                    if (((CleverEditBox)o).isErrorExist())
                    {
                        MessageBox.Show("Исправьте значения параметров, помеченных восклицательным знаком!", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }

                    tag = Convert.ToInt32(o.Tag);

                    // Column 0 holds the number text; the only other edit boxes are value boxes,
                    // encoded by type.
                    if (tag % 4 == 0)
                    {
                        ust.Recs[tag / 4].Num = ((CleverEditBox)o).Text;
                    }
                    else
                    {
                        switch (ust.Recs[tag / 4].type)
                        {
                            case 0:
                                ust.Recs[tag / 4].end_point = ((CleverEditBox)o).iValue;
                                break;

                            case 1:
                                ust.Recs[tag / 4].end_point = ((CleverEditBox)o).iValue - 1;
                                break;

                            case 2:
                                ust.Recs[tag / 4].end_point = ShiferCommand(((CleverEditBox)o).Text);
                                break;
                        }
                    }

                }
			}

            // Rows whose number box is blank are dropped and the rest are packed from index 0 in
            // row order into a fresh structure, with rec_count set to how many remain.
            ArrayList al = new ArrayList();
            for (int i = 0; i < this.E1_IN_LINES_NUM; i++)
            {
                if (ust.Recs[i].Num != "")
                    al.Add(ust.Recs[i]);
            }

            ust = new TATSData.TE1_InComingNum.TUserStruct();
            al.CopyTo(ust.Recs, 0);
            ust.rec_count = Convert.ToUInt16(al.Count);

            // Both branches give the e1 length when e1 has user data and the e1 length differs,
            // and this table's num_len otherwise.
            if (atsList.currentATSData.e1 != null && atsList.currentATSData.e1.IsUserDataPresent() && atsList.currentATSData.e1.userArray[tableNum].Called_NumLen != atsList.currentATSData.e1_in.userArray[tableNum].num_len)
            {
                ust.num_len = atsList.currentATSData.e1.userArray[tableNum].Called_NumLen;
            }
            else
            {
                ust.num_len = atsList.currentATSData.e1_in.userArray[tableNum].num_len;
            }
            // Each record takes num_len+6 bytes plus 5 for the table; with num_len 4 and 10
            // records this is 5+10*10 = 105.
            ust.tab_len = Convert.ToUInt16(5 + (ust.num_len + 6) * ust.rec_count);

            if (ust.tab_len > 3072)
            {
                // The message states by how many bytes the table exceeds 3072, and the form stays
                // open for correction.
                string str = "Размер таблицы привышает максимально допустимый на ";
                str += ust.tab_len - 3072;
                str += " байт. Исправьте перед сохранением.";
                MessageBox.Show(str, "Внимание!");
                return;
            }
            else
            {
                // The table is replaced only when the new structure differs, and SetAllChanges
                // receives whether it did.
                bool flag = ust.Equals(atsList.currentATSData.e1_in.userArray[tableNum]);
                if (!flag)
                {
                    atsList.currentATSData.e1_in.userArray[tableNum] = ust;
                }
                atsList.currentATSData.e1_in.SetAllChanges(!flag, true);
                Close();
            }
		}
    }
}
