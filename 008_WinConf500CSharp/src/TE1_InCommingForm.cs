/*
 * Builds a scrollable editor of 200 rows, each holding an E1 line edit box, a button and an
 * eight-character pseudo-SL box, all located later by their Tag numbers. The button opens a
 * TE1_RedirectForm on the row's pseudo-SL value and writes the edited mask back into that box.
 * Each change in the pseudo-SL box recomputes the stream count shown as the button's caption. OK
 * and Cancel both only close the form, so nothing here is read from or written to atsList.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using BmpAnimation;

namespace WinConf500_CSharp
{
	/// <summary>
	/// Summary description for TE1_InCommingForm.
	/// </summary>
	public class TE1_InCommingForm : System.Windows.Forms.Form
	{
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Panel m_panel;
        private System.Windows.Forms.HelpProvider helpProvider1;
        public TATSList atsList;
        /// <summary>
        /// Passed on to every TE1_RedirectForm opened from a row button.
        /// </summary>
        public int tableNum;

        private bool not_close;

		public TE1_InCommingForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // The last row's edit box and button stay in these variables after the loop so the
            // column headers can be aligned with them.
            CleverEditBox eb2 = null;
            Label l;
            Button bt = null;

            // Each row i uses tags i*3 for the E1 line box, i*3+1 for the button and i*3+2 for the
            // pseudo-SL box; the handlers find a row's partner control by adding or subtracting 1
            // from a tag.
            for (int i = 0; i < 200; i++)
            {
                eb2 = new CleverEditBox();
                eb2.NullLenExcept = true;
                eb2.DataType = En_CEB_DataType.cdt_E1_Line;
                // Rows are 21 pixels apart below a 20-pixel header strip, so row 2 starts at Top
                // 62.
                eb2.Top = i * 21 + 20;
                eb2.Left = 25;
                // m_panel is 501 wide after InitializeComponent, so the box is 289 wide and the
                // button starts at 25+289+20 = 334.
                eb2.Width = m_panel.Width-212;
                eb2.Tag = i * 3;
                eb2.MaxLength = 20;
                m_panel.Controls.Add(eb2);

                bt = new Button();
                bt.Top = i * 21 + 20;
                bt.Left = eb2.Left + eb2.Width + 20;
                bt.Width = 60;
                bt.Height = 20;
                bt.Tag = i * 3 + 1;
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
                eb1.Tag = i * 3 + 2;
                eb1.TextChanged += new EventHandler(eb2_TextChanged);
                m_panel.Controls.Add(eb1);

                l = new Label();
                l.Top = i * 21 + 23;
                l.Left = 0;
                l.Width = 23;
                // A tag of -1 keeps row-number labels from matching any lookup, since every row
                // control's tag is 0 or more.
                l.Tag = -1;
                l.Text = Convert.ToString(i + 1);
                l.TextAlign = ContentAlignment.TopRight;
                m_panel.Controls.Add(l);
            }

            l = new Label();
            l.TextAlign = ContentAlignment.MiddleLeft;
            l.Text = "Виртуальные абонентские номера вх. связи";
            // Every row shares the same Left values, so the last row's controls position the
            // headers as well as any other row would.
            l.Left = eb2.Left + 25;
            l.Width = 250;
            m_panel.Controls.Add(l);

            l = new Label();
            l.TextAlign = ContentAlignment.MiddleLeft;
            l.Text = "Линии Е1";
            l.Left = bt.Left + 40;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TE1_InCommingForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.m_panel = new System.Windows.Forms.Panel();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.okButton);
            this.panel1.Controls.Add(this.cancelButton);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 407);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(501, 30);
            this.panel1.TabIndex = 6;
            // 
            // okButton
            // 
            this.okButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.okButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.okButton.Location = new System.Drawing.Point(419, 4);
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
            // m_panel
            // 
            this.m_panel.AutoScroll = true;
            this.m_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panel.Location = new System.Drawing.Point(0, 0);
            this.m_panel.Name = "m_panel";
            this.m_panel.Size = new System.Drawing.Size(501, 407);
            this.m_panel.TabIndex = 7;
            // 
            // TE1_InCommingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(501, 437);
            this.Controls.Add(this.m_panel);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TE1_InCommingForm";
            this.Text = "Таблица входящих номеров ЕDSS1-PRI";
            this.Load += new System.EventHandler(this.TE1_InCommingForm_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void eb2_TextChanged(object sender, EventArgs e)
        {
            // The sender is a pseudo-SL box tagged i*3+2, so subtracting 1 gives its row's button;
            // for row 4 the box tag 14 gives 13.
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
            // Adding 1 to the button tag i*3+1 gives the pseudo-SL box of the same row.
            int tag = Convert.ToInt32(((Control)sender).Tag) + 1;
            TE1_RedirectForm f = new TE1_RedirectForm();
            f.tableNum = this.tableNum;
            f.helpProvider1 = this.helpProvider1;

            foreach (Control o in m_panel.Controls)
            {
                if (Convert.ToInt32(o.Tag) == tag)
                {
                    // The box's value seeds the dialog, and the mask is copied back only after
                    // ShowDialog returns.
                    f.mask = ((CleverEditBox)o).iValue;
                    f.ShowDialog();
                    ((CleverEditBox)o).iValue = f.mask;
                    return;
                }
            }

            // This is reached only when no control in the panel carries the expected tag.
            MessageBox.Show("Не найдено текстовое поле линии Е1", "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			   this.Close();
		}

		private void TE1_InCommingForm_Load(object sender, System.EventArgs e)
		{
		}

		private void okButton_Click(object sender, System.EventArgs e)
		{
           // OK closes the form without copying any row value anywhere.
           this.Close();
		}
    }
}
