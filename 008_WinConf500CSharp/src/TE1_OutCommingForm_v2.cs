/*
 * Edits one outgoing E1 number table, the entry of atsList.currentATSData.e1_out.userArray picked
 * by tableNum, as a grid of 300 rows of controls built in the constructor. Load copies the stored
 * records into the rows, stripping the E1 Calling_Prefix and splitting the 0xFFFF "all" marker out
 * into the checkbox. Focus on any row control checks that row's radio button, which sets
 * CurrentLine; the keyboard, move, clear and port-dialog handlers all act on CurrentLine. Each
 * text change rebuilds the table to warn about row and size limits, and Apply rebuilds it again to
 * validate and store it. OK, Cancel and closing all go through Params, with FormClosing offering
 * to save unapplied edits.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BmpAnimation;
using TATSData;
using Types;

namespace WinConf500_CSharp
{
	public class TE1_OutCommingForm_v2: Form
	{
		#region Created by C# Designer
		private System.ComponentModel.IContainer components;


		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;
		private Panel panel2;
		private Panel m_panel;
		private Button up_button;
		private Button down_button;
		private HelpProvider helpProvider1;
		private Button ClearButton;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = 
				new System.ComponentModel.ComponentResourceManager(
					typeof(TE1_OutCommingForm_v2));
			this.panel1 = new System.Windows.Forms.Panel();
			this.ClearButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.down_button = new System.Windows.Forms.Button();
			this.up_button = new System.Windows.Forms.Button();
			this.m_panel = new System.Windows.Forms.Panel();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.ClearButton);
			this.panel1.Controls.Add(this.okButton);
			this.panel1.Controls.Add(this.cancelButton);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 541);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(595, 30);
			this.panel1.TabIndex = 8;
			// 
			// ClearButton
			// 
			this.ClearButton.Font = 
				new System.Drawing.Font(
					"Microsoft Sans Serif", 
					8.25F, 
					System.Drawing.FontStyle.Bold, 
					System.Drawing.GraphicsUnit.Point, 204);
			this.ClearButton.Location = new System.Drawing.Point(200, 4);
			this.ClearButton.Name = "ClearButton";
			this.ClearButton.Size = new System.Drawing.Size(176, 23);
			this.ClearButton.TabIndex = 2;
			this.ClearButton.Text = "Очистить строку";
			this.ClearButton.UseVisualStyleBackColor = true;
			this.ClearButton.Click += new System.EventHandler(this.ClearButton_Click);
			// 
			// okButton
			// 
			this.okButton.Anchor = 
				((System.Windows.Forms.AnchorStyles)
					((System.Windows.Forms.AnchorStyles.Top | 
					System.Windows.Forms.AnchorStyles.Right)));
			this.okButton.Font = 
				new System.Drawing.Font(
					"Microsoft Sans Serif", 
					8.25F, 
					System.Drawing.FontStyle.Bold, 
					System.Drawing.GraphicsUnit.Point, 204);
			this.okButton.Location = new System.Drawing.Point(513, 4);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(72, 23);
			this.okButton.TabIndex = 1;
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Font = 
				new System.Drawing.Font(
					"Microsoft Sans Serif", 
					8.25F, 
					System.Drawing.FontStyle.Bold, 
					System.Drawing.GraphicsUnit.Point, 204);
			this.cancelButton.Location = new System.Drawing.Point(8, 4);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(96, 23);
			this.cancelButton.TabIndex = 0;
			this.cancelButton.Text = "Отмена";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.down_button);
			this.panel2.Controls.Add(this.up_button);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel2.Location = new System.Drawing.Point(556, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(39, 541);
			this.panel2.TabIndex = 9;
			// 
			// down_button
			// 
			this.down_button.Image = 
				((System.Drawing.Image)(resources.GetObject("down_button.Image")));
			this.down_button.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.down_button.Location = new System.Drawing.Point(8, 273);
			this.down_button.Name = "down_button";
			this.down_button.Size = new System.Drawing.Size(25, 40);
			this.down_button.TabIndex = 1;
			this.down_button.UseVisualStyleBackColor = true;
			this.down_button.Click += new System.EventHandler(this.down_button_Click);
			// 
			// up_button
			// 
			this.up_button.Image = 
				((System.Drawing.Image)(resources.GetObject("up_button.Image")));
			this.up_button.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.up_button.Location = new System.Drawing.Point(8, 216);
			this.up_button.Name = "up_button";
			this.up_button.Size = new System.Drawing.Size(25, 40);
			this.up_button.TabIndex = 0;
			this.up_button.UseVisualStyleBackColor = true;
			this.up_button.Click += new System.EventHandler(this.up_button_Click);
			// 
			// m_panel
			// 
			this.m_panel.AutoScroll = true;
			this.m_panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_panel.Location = new System.Drawing.Point(0, 0);
			this.m_panel.Name = "m_panel";
			this.m_panel.Size = new System.Drawing.Size(556, 541);
			this.m_panel.TabIndex = 10;
			// 
			// TE1_OutCommingForm_v2
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(595, 571);
			this.Controls.Add(this.m_panel);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Icon = 
				((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(611, 3000);
			this.Name = "TE1_OutCommingForm_v2";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "TE1_OutCommingForm_v2";
			this.FormClosing += 
				new System.Windows.Forms.FormClosingEventHandler(
					this.TE1_OutCommingForm_v2_FormClosing);
			this.Load += new System.EventHandler(this.TE1_OutCommingForm_v2_Load);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// One grid row. Index is its fixed position in Lines; swapping rows moves contents between
		/// Line objects, never the objects themselves. OutPorts holds the chosen port serials
		/// without the 0xFFFF marker, which lives in ChBox instead.
		/// </summary>
		public class Line
		{
			public int Index;
			public List<UInt16> OutPorts;
			public CleverEditBox NumberCEB;
			public RadioButton RButton;
			public CleverEditBox NumberCountCEB;
			public CheckBox ChBox;
			public CleverEditBox NumberListCEB;
			public Label IndexLabel;
			public Line(int index_)
			{
				Index = index_;
			}
		}
		public TATSList atsList;
		public int tableNum;
		public MainForm mainForm;
		FormParams Params;
		public List<Line> Lines;
		/// <summary>
		/// Row whose radio button is checked; null until some row control has had focus.
		/// </summary>
		Line CurrentLine;
		/// <summary>
		/// Set when the live row count passes 199 and cleared at 201, so the 200-row notice shows
		/// only when the count climbs to 200 from below.
		/// </summary>
		bool olde1warn;
		// The stream's Calling_Prefix, which the boxes hide; empty while the E1 parameters are not
		// loaded, and the stored numbers are then shown and saved whole.
		string prefix = "";
		public TE1_OutCommingForm_v2()
		{
			InitializeComponent();
			Lines = new List<Line>();
			CleverEditBox od = null;
			Label ol;
			RadioButton or;
			CheckBox oc = null;
			// Controls are tagged i*4 plus a column (0 number, 1 count, 2 checkbox, 3 port list)
			// so handlers recover the row and column from Tag; rows sit 21 px apart from y=30. Tab
			// order is i*3, i*3+1, i*3+2, so Tab goes number, port list, count.
			for (int i = 0; i < 300; i++)  
			{
				Line l = new Line(i);
				od = new CleverEditBox();
				od.NullLenExcept = true;
				od.DataType = En_CEB_DataType.kMAC;
				od.ExcludeKeys.Add(Keys.Space);
				od.Top = i * 21 + 30;
				od.Left = 25;
				od.Width = 150;
				od.Tag = i * 4;
				od.TabIndex = i * 3;
				od.MaxLength = 20;
				int rightOfDa = od.Right;
				od.ExcludeKeys.Add(Keys.Up);
				od.ExcludeKeys.Add(Keys.Down);
				od.ExcludeKeys.Add(Keys.Control | Keys.Up);
				od.ExcludeKeys.Add(Keys.Control | Keys.Down);
				od.GotFocus += new EventHandler(control_GotFocus);
				od.KeyDown+=new KeyEventHandler(eb_KeyDown);
				od.KeyPress+=new KeyPressEventHandler(eb_KeyPress);
				od.TextChanged+=new EventHandler(eb_TextChanged);
				l.NumberCEB = od;
				m_panel.Controls.Add(od);
				or = new RadioButton();
				or.TabStop = false;
				or.TabIndex = 8500;
				or.Top = i * 21 + 29;
				// The radio button's Text is the row index; rb_CheckedChanged parses it back to
				// find the Line.
				or.Left = m_panel.Right-40;
				or.Text = i.ToString();
				or.Width = 17;
				or.Tag = "Skip";
				or.CheckedChanged += new EventHandler(rb_CheckedChanged);
				l.RButton = or;
				m_panel.Controls.Add(or);
				od = new CleverEditBox();
				od.DataType = En_CEB_DataType.kByte;
				od.ExcludeKeys.Add(Keys.Space);
				od.iMaxValue = 30;
				od.iMinValue = 1;
				od.Top = i * 21 + 30;
				od.Left = or.Left - 50;
				od.TabIndex = i * 3 + 2;
				od.Width = 30;
				od.Tag = i * 4 + 1;
				od.ExcludeKeys.Add(Keys.Up);
				od.ExcludeKeys.Add(Keys.Down);
				od.ExcludeKeys.Add(Keys.Control | Keys.Up); 
				od.ExcludeKeys.Add(Keys.Control | Keys.Down); 
				od.GotFocus += new EventHandler(control_GotFocus);
				od.KeyDown+=new KeyEventHandler(eb_KeyDown);
				od.KeyPress+=new KeyPressEventHandler(eb_KeyPress);
				od.TextChanged+=new EventHandler(eb_TextChanged);
				l.NumberCountCEB = od;
				m_panel.Controls.Add(od);
				int leftOfEb = od.Left - 20;
				oc = new CheckBox();
				oc.Top = i * 21 + 29;
				oc.Left = leftOfEb-16;
				oc.Width = 18;
				oc.Tag = i * 4 + 2;
				oc.TabStop = false;
				// добавлено обработчик события
				oc.GotFocus += new EventHandler(control_GotFocus);
				l.ChBox = oc;
				m_panel.Controls.Add(oc);
				l.OutPorts = new List<ushort>();
				od = new CleverEditBox();
				od.DataType = En_CEB_DataType.kHexBin;
				od.Top = i * 21 + 30;
				od.Left = rightOfDa + 20;
				// The port list box fills the gap between the number box and the checkbox.
				od.Width = oc.Left - od.Left - 10;
				od.Tag = i * 4 + 3;
				od.TabIndex = i * 3 + 1;
				od.ReadOnly = true;
				od.GotFocus += new EventHandler(control_GotFocus);
				od.DoubleClick+=new EventHandler(eb_DoubleClick);
				od.KeyDown+=new KeyEventHandler(eb_KeyDown2);
				od.KeyPress+=new KeyPressEventHandler(eb_KeyPress);
				od.TextChanged+=new EventHandler(eb_TextChanged);
				l.NumberListCEB = od;
				m_panel.Controls.Add(od);
				ol = new Label();
				ol.Top = i * 21 + 33;
				ol.Left = 0;
				ol.Width = 23;
				ol.Tag = -1;
				ol.Text = (i+1).ToString();
				ol.TextAlign = System.Drawing.ContentAlignment.TopRight;
				l.IndexLabel = ol;
				m_panel.Controls.Add(ol);
				Lines.Add(l);
			}
			ol = new Label();
			ol.Top = 10;
			ol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			ol.Text = "Номер вызывающей стороны";
			ol.Left = 20;
			ol.Width = 180;
			ol.Tag = -1;
			m_panel.Controls.Add(ol);
			ol = new Label();
			ol.Top = 10;
			ol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			ol.Text = "Абоненты, использующие данный номер";
			// The header labels are placed from od and oc, which still hold the last row's
			// controls; every row uses the same columns.
			ol.Left = od.Left + 5;
			ol.Tag = -1;
			ol.Width = od.Width;
			m_panel.Controls.Add(ol);
			ol = new Label();
			ol.Top = 10;
			ol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			ol.Text = "Все";
			ol.Left = oc.Left-5;
			ol.Width = 25;
			ol.Tag = -1;
			m_panel.Controls.Add(ol);
			ol = new Label();
			ol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			ol.Text = "Кол-во соед.";
			ol.Left = oc.Right + 10;
			ol.Width = 45;
			ol.Height = 30;
			ol.Tag = -1;
			ol.Top = 2;
			ol.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			m_panel.Controls.Add(ol);
			Params = new FormParams(this);
		}
		/// <summary>
		/// Space is excluded from the number and count boxes, so here it toggles the current row's
		/// "all" checkbox instead.
		/// </summary>
		private void eb_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == ' ')
			{
				CurrentLine.ChBox.Checked = !CurrentLine.ChBox.Checked;
				e.Handled = true;
			}
		}
		/// <summary>
		/// Builds the table the same way Apply does, but only to warn while typing. Rows are first
		/// written at their own index, then the non-empty ones are copied to the front of a fresh
		/// struct, so empty rows take no space. A row whose conversion throws is skipped.
		/// </summary>
		private void eb_TextChanged(object sender, EventArgs e)
		{
			TATSData.TE1_OutComingNum.TUserStruct oNums = new TATSData.TE1_OutComingNum.TUserStruct();
			List<TATSData.TE1_OutComingNum.TE1_OutNum> onum_list = new List<TATSData.TE1_OutComingNum.TE1_OutNum>();
			int out_num = 0;
			int kl;
			foreach (Line l in Lines)
			{
				try
				{
					kl = Convert.ToInt32(l.IndexLabel.Text) - 1;
					if (l.NumberCEB.Text != "")
					{
						oNums.Recs[kl].outnum = l.NumberCEB.Text;
						oNums.Recs[kl].lim = Convert.ToByte(l.NumberCountCEB.Text);
						if (l.ChBox.Checked)
						{
							oNums.Recs[kl].ports.Add(0xFFFF);
						}
						oNums.Recs[kl].ports.AddRange(Lines[kl].OutPorts);
						out_num += oNums.Recs[kl].ports.Count;
						onum_list.Add(oNums.Recs[kl]);
					}
				}
				catch
				{ }
			}
			oNums = new TATSData.TE1_OutComingNum.TUserStruct();
			onum_list.CopyTo(0, oNums.Recs, 0, onum_list.Count);
			oNums.rec_count = Convert.ToUInt16(onum_list.Count);
			//если известны параметры Е1, то берем длину оттуда, иначе из параметров таблицы
			if (atsList.currentATSData.e1 != null && atsList.currentATSData.e1.IsUserDataPresent() &&
				atsList.currentATSData.e1.userArray[tableNum].Calling_NumLen != atsList.currentATSData.e1_out.userArray[tableNum].num_len)
			{
				oNums.num_len = atsList.currentATSData.e1.userArray[tableNum].Calling_NumLen;
			}
			else
				oNums.num_len = atsList.currentATSData.e1_out.userArray[tableNum].num_len;
			// Size in bytes: 5 plus num_len+3 per record plus 2 per port entry. Example: num_len
			// 10, 2 records, 3 ports in all gives 5 + 13*2 + 6 = 37, checked against 3072.
			oNums.tab_len = Convert.ToUInt16(5 + (oNums.num_len + 3) * oNums.rec_count + out_num * 2);
			if (oNums.rec_count == 199)
				olde1warn = true;
			if (oNums.rec_count == 201)
				olde1warn = false;
			// The boxes hold numbers without the prefix, so a finished number has num_len minus
			// the prefix length; the warnings fire only once the last record reaches that length,
			// not on every keystroke.
			int l1 = oNums.num_len - prefix.Length;
			// ContainsFocus keeps the notice from appearing while Load fills the rows.
			if (oNums.rec_count == 200 && oNums.Recs[199].outnum.Length == l1 && this.m_panel.ContainsFocus && olde1warn)
			{
				MessageBox.Show("Для версий платы Е1 младше 67 не более 200 строк", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			if (oNums.tab_len > 3072 && oNums.Recs[oNums.rec_count - 1].outnum.Length == l1)
			{
				string sr = "Размер таблицы привышает максимально допустимый на ";
				sr += oNums.tab_len-3072;			
				sr += " байт. Исправьте перед сохранением.";
				MessageBox.Show(sr, "Внимание");
			}
		}
		/// <summary>
		/// Only the newly checked button updates CurrentLine; the unchecking event is ignored.
		/// </summary>
		private void rb_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton rb = sender as RadioButton;
			if (rb.Checked)
				try
				{
					int i = Convert.ToInt32(rb.Text);
					CurrentLine = Lines[i];
				}
				catch
				{ }
		}
		/// <summary>
		/// Moves focus to the same column in nextLine, taking the column from Tag mod 4. Example:
		/// Tag 13 is row 3, column 1, so the count box of nextLine gets focus. A column-2 checkbox
		/// keeps focus on currentControl.
		/// </summary>
		private void FocusNextLineControl(Control currentControl, Line nextLine)
		{
			Control cntrlToFocus = currentControl;
			try
			{
				int currTag = Convert.ToInt32(currentControl.Tag);
				int baseTag = (currTag / 4) * 4;
				if (currTag == baseTag) cntrlToFocus = nextLine.NumberCEB;
				if (currTag == baseTag + 1) cntrlToFocus = nextLine.NumberCountCEB;
				if (currTag == baseTag + 3) cntrlToFocus = nextLine.NumberListCEB;
				cntrlToFocus.Focus();
				cntrlToFocus.Select();
			}
			catch
			{ }
		}
		/// <summary>
		/// Used by the read-only port list box: Enter opens the port dialog, other keys behave as
		/// in the editable boxes.
		/// </summary>
		private void eb_KeyDown2(object sender, KeyEventArgs e)
		{
			if (e.KeyData == Keys.Return)
			{
				eb_DoubleClick(sender, new EventArgs());
				return;
			}
			eb_KeyDown(sender, e);
		}
		/// <summary>
		/// Ctrl+Up/Down swap the current row with its neighbour and keep focus in the same column
		/// of the moved row; plain Up/Down move focus within rows 0..299.
		/// </summary>
		private void eb_KeyDown(object sender, KeyEventArgs e)
		{
			int index = CurrentLine.Index;
			if (e.KeyData == (Keys.Control | Keys.Return))//Ctrl+Enter
			{
				okButton_Click(okButton, new EventArgs());
				return;
			}
			if (e.KeyData == (Keys.Control | Keys.Down))//Ctrl+Down
			{
				down_button_Click(down_button, new EventArgs());
				// The swap has already moved CurrentLine to the neighbour's row, because
				// InterchangeLines copies the checked radio state across.
				FocusNextLineControl(sender as Control, CurrentLine);
				return;
			}
			if (e.KeyData == (Keys.Control | Keys.Up))//Ctrl+Up
			{
				up_button_Click(up_button, new EventArgs());
				FocusNextLineControl(sender as Control, CurrentLine);
				return;
			}
			if (e.KeyData == Keys.Up && CurrentLine.Index > 0)
			{
				FocusNextLineControl(sender as Control, Lines[index-1]);
				return;
			}
			if (e.KeyData == Keys.Down && CurrentLine.Index < 299)
			{
				FocusNextLineControl(sender as Control, Lines[index + 1]);
				return;
			}
		}
		/// <summary>
		/// Joins the row's port numbers with "; ", adding the program number in brackets when that
		/// table is loaded and has one, e.g. "101(5); 102". 0xFFFF entries are skipped and the
		/// trailing separator is cut off.
		/// </summary>
		private string OutPortsToString(int ix)
		{
			string str = "";
			string appnum = "";
			List<UInt16> outports = Lines[ix].OutPorts;
			bool PrgNum=false;
			if (atsList.currentATSData.prgNum != null && atsList.currentATSData.prgNum.IsUserDataPresent())
				PrgNum = true;
			for (int i = 0; i < outports.Count; i++)
			{
				if (outports[i] != 0xFFFF)
				{
					appnum = TPort.GetAppNumFromSerial(outports[i]);
					str += appnum;
					appnum = atsList.currentATSData.prgNum.GetPrgNum(appnum);
					if (PrgNum && appnum != "")
					{
						str += "(";
						str += appnum;
						str += ")";
					}
					str += "; ";
				}
			}
			if (str.Length > 2) str = str.Substring(0, str.Length - 2);
			return str;
		}
		/// <summary>
		/// The dialog gets a copy of the port list; after OK the box text is rebuilt from
		/// CurrentLine.OutPorts, so what that list holds then is what gets shown.
		/// </summary>
		private void eb_DoubleClick(object sender, EventArgs e)
		{
			DialogResult dr;
			TE1_AddOutComingForm OutForm = new TE1_AddOutComingForm();
			OutForm.tableNum = this.tableNum;
			OutForm.atsList = this.atsList;
			OutForm.num = CurrentLine.NumberCEB.Text;
			OutForm.str_ix = CurrentLine.Index;
			OutForm.parentForm = this;
			OutForm.out_ports = CurrentLine.OutPorts.GetRange(0, CurrentLine.OutPorts.Count);
			dr = OutForm.ShowDialog();
			if (dr == DialogResult.OK)
			{
				(sender as CleverEditBox).Text = OutPortsToString(CurrentLine.Index);
			}
		}
		/// <summary>
		/// Tag / 4 gives the row, e.g. Tag 9 is row 2, so focusing any control checks that row's
		/// radio button and so sets CurrentLine.
		/// </summary>
		private void control_GotFocus(object sender, EventArgs e)
		{
			Control ctrl = sender as Control;
			try
			{
				int tag = Convert.ToInt32(ctrl.Tag) / 4;
				Lines[tag].RButton.Checked = true;
			}
			catch
			{ }
		}
		/// <summary>
		/// Swaps texts, port lists, checkbox and radio state of two rows; IndexLabel stays, so row
		/// numbering is unchanged. line1 takes line2's list object, while line2 gets a copy of
		/// line1's.
		/// </summary>
		private void InterchangeLines(Line line1, Line line2)
		{
			string num1, cnt1, outp1;
			bool rb, chb;
			List<UInt16> portsList = new List<UInt16>();
			num1 = line1.NumberCEB.Text;
			cnt1 = line1.NumberCountCEB.Text;
			outp1 = line1.NumberListCEB.Text;
			rb = line1.RButton.Checked;
			chb = line1.ChBox.Checked;
			foreach (UInt16 port in line1.OutPorts)
			{
				portsList.Add(port);
			}
			// line1=line2
			line1.NumberCEB.Text = line2.NumberCEB.Text;
			line1.NumberCountCEB.Text = line2.NumberCountCEB.Text;
			line1.NumberListCEB.Text = line2.NumberListCEB.Text;
			line1.OutPorts = line2.OutPorts;
			line1.RButton.Checked = line2.RButton.Checked;
			line1.ChBox.Checked = line2.ChBox.Checked;
			// line2=line1
			line2.NumberCEB.Text = num1;
			line2.NumberCountCEB.Text = cnt1;
			line2.NumberListCEB.Text = outp1;
			line2.OutPorts = portsList;
			line2.RButton.Checked = rb;
			line2.ChBox.Checked = chb;
		}
		/// <summary>
		/// Nothing happens for the first row or when no row is current.
		/// </summary>
		private void up_button_Click(object sender, EventArgs e)
		{
			if (CurrentLine != null && CurrentLine.Index >= 1)
			{
				int index = CurrentLine.Index;
				InterchangeLines(CurrentLine, Lines[index-1]);
			}
		}
		private void down_button_Click(object sender, EventArgs e)
		{
			if (CurrentLine != null && CurrentLine.Index < 299)
			{
				int index = CurrentLine.Index;
				InterchangeLines(CurrentLine, Lines[index + 1]);
			}
			(sender as Button).Focus();
		}
		/// <summary>
		/// Resetting the start state first means Sure sees no changes, so closing skips the save
		/// prompt and the edits are dropped.
		/// </summary>
		private void cancelButton_Click(object sender, EventArgs e)
		{
			Params.ResetStartParams();
			this.Close();
		}
		private void TE1_OutCommingForm_v2_Load(object sender, EventArgs e)
		{
			helpProvider1.HelpNamespace = atsList.options.startDir + "\\WinConf500_Help.chm";
			helpProvider1.SetHelpNavigator(this, HelpNavigator.Topic);
			helpProvider1.SetHelpKeyword(this, "e1_out.htm");
			// Two tables per board: tableNum 3 gives board 2, stream 2.
			this.Text = "Таблица исходящих номеров Е1. Плата" + (tableNum / 2 + 1) + " " + "Поток" + (tableNum % 2 + 1);
			// отображение номеров
			int num_len;
			if (atsList.currentATSData.e1 != null && atsList.currentATSData.e1.IsUserDataPresent())
			{
				// With E1 parameters loaded, each box is limited to the calling number length
				// minus the prefix, because the prefix is stored but not shown.
				num_len = atsList.currentATSData.e1.userArray[tableNum].Calling_NumLen - atsList.currentATSData.e1.userArray[tableNum].Calling_Prefix.Length;
				prefix = atsList.currentATSData.e1.userArray[tableNum].Calling_Prefix;
			}
			else
			{
				num_len = atsList.currentATSData.e1_out.userArray[tableNum].num_len;
				// Without them, the stored table length is used and the user may close the form
				// instead.
				if (MessageBox.Show("Неизветны ограничения на длину номера т.к. не загружена Таблица параметров Е1. Продолжить?", "Внимание!", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
				{
					this.Close();
					return;
				}
			}
			TATSData.TE1_OutComingNum.TUserStruct form_data;
			form_data = atsList.currentATSData.e1_out.userArray[tableNum];
			foreach (Line l in Lines)
			{
				try
				{
					int ix = Convert.ToInt32(l.IndexLabel.Text) - 1;
					// Equal MaxLength and MinLength make every number exactly num_len digits.
					l.NumberCEB.MaxLength = num_len;
					l.NumberCEB.MinLength = num_len;
					// Throws for a stored number shorter than the prefix; the catch then leaves
					// that row as the constructor built it.
					l.NumberCEB.Text = form_data.Recs[ix].outnum.Substring(prefix.Length);
					l.NumberCountCEB.iValue = form_data.Recs[ix].lim;
					l.ChBox.Checked = false;
					int count = form_data.Recs[ix].ports.Count;
					for (int i = 0; i < count; i++)
					{
						if (form_data.Recs[ix].ports[i] == 0xFFFF)
						{
							l.ChBox.Checked = true;
							break;
						}
					}
					l.OutPorts = form_data.Recs[ix].ports.GetRange(0, form_data.Recs[ix].ports.Count);
					// The 0xFFFF marker is shown through ChBox, so it is taken out of OutPorts
					// here and added back in front by Apply.
					l.OutPorts.Remove(0xFFFF);
					l.NumberListCEB.Text = OutPortsToString(ix);
				}
				catch
				{ }
			}
			// Called after the rows are filled, so the loaded values are the starting point for
			// Params.Changed().
			Params.ResetStartParams();
		}

		/// <summary>
		/// Validates every row, rebuilds the table packed without empty rows and with the prefix
		/// put back, and stores it only if it differs from the current one. Returns false, leaving
		/// the form open, on the first bad row or when the size exceeds 3072 bytes.
		/// </summary>
		private bool Apply()
		{
			TATSData.TE1_OutComingNum.TUserStruct oNums = new TATSData.TE1_OutComingNum.TUserStruct();
			List<TATSData.TE1_OutComingNum.TE1_OutNum> onum_list = new List<TATSData.TE1_OutComingNum.TE1_OutNum>();
			int out_num = 0;
			foreach (Line l in Lines)
			{
				try
				{
					int index = Convert.ToInt32(l.IndexLabel.Text) - 1;
					// Checks run row by row in order, so the message names the first bad row
					// found.
					if (l.NumberCEB.isErrorExist() || l.NumberCountCEB.isErrorExist())
					{
						MessageBox.Show("Исправьте значения параметров, помеченных восклицательным знаком", "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
						return false;
					}
					if (l.NumberCEB.Text.Equals("") && !l.NumberListCEB.Text.Equals(""))
					{
						MessageBox.Show("В строке " + (Lines.IndexOf(l) + 1) + " не заполнен номер", "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
						return false;
					}
					if (!l.NumberCEB.Text.Equals("") && l.NumberListCEB.Text.Equals("")&&!l.ChBox.Checked )
					{
						MessageBox.Show("В строке " + (Lines.IndexOf(l) + 1) + " не выбраны абоненты", "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
						return false;
					}
					if (l.NumberCEB.Text != "")
					{
						oNums.Recs[index].outnum = prefix + l.NumberCEB.Text;
						oNums.Recs[index].lim = Convert.ToByte(l.NumberCountCEB.Text);
						if (l.ChBox.Checked)
						{
							oNums.Recs[index].ports.Add(0xFFFF);
						}
						oNums.Recs[index].ports.AddRange(Lines[index].OutPorts);
						out_num += oNums.Recs[index].ports.Count;
						onum_list.Add(oNums.Recs[index]);
					}
				}
				catch
				{ }
			}
			oNums = new TATSData.TE1_OutComingNum.TUserStruct();
			onum_list.CopyTo(0, oNums.Recs, 0, onum_list.Count);
			oNums.rec_count = Convert.ToUInt16(onum_list.Count);
			//если известны параметры Е1, то берем длину оттуда, иначе из параметров таблицы
			if (atsList.currentATSData.e1 != null && atsList.currentATSData.e1.IsUserDataPresent()
				&& atsList.currentATSData.e1.userArray[tableNum].Calling_NumLen != atsList.currentATSData.e1_out.userArray[tableNum].num_len)
			{
				oNums.num_len = atsList.currentATSData.e1.userArray[tableNum].Calling_NumLen;
			}
			else
				oNums.num_len = atsList.currentATSData.e1_out.userArray[tableNum].num_len;
			oNums.tab_len = Convert.ToUInt16(5 + (oNums.num_len + 3) * oNums.rec_count + out_num * 2);
			if (oNums.tab_len > 3072) 
			{
				string sr = "Размер таблицы привышает максимально допустимый на ";
				sr += oNums.tab_len - 3072;
				sr += " байт. Исправьте перед сохранением.";
				MessageBox.Show(sr, "Внимание");
				return false;
			}
			bool eq = oNums.Equals(atsList.currentATSData.e1_out.userArray[tableNum]);
			if (!eq)
				atsList.currentATSData.e1_out.userArray[tableNum] = oNums;
			// The data set is marked changed even when the table is equal.
			atsList.currentATSData.e1_out.SetAllChanges(!eq, true);
			atsList.currentATSData.Changed = true;
			return true;
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			// Close triggers FormClosing; after a successful Apply the reset makes Sure find no
			// changes, so there is no second save prompt.
			if (Params.Changed())
			{
				if (Apply())
				{
					Params.ResetStartParams();
					this.Close();
				}
			}
			else
			{
				this.Close();
			}
		}

		/// <summary>
		/// Clearing sets the count back to 1, the lowest value the count box allows.
		/// </summary>
		private void ClearButton_Click(object sender, EventArgs e)
		{
			if (CurrentLine != null)
			{
				CurrentLine.NumberCEB.Text = "";
				CurrentLine.NumberCountCEB.Text = "1";
				CurrentLine.OutPorts.Clear();
				CurrentLine.NumberListCEB.Text = "";
				CurrentLine.ChBox.Checked = false;
			}
		}
		/// <summary>
		/// Returns whether closing may go on: unchanged or No gives true, Yes gives the result of
		/// Apply, Cancel gives false.
		/// </summary>
		private bool Sure()
		{
			if (Params.Changed())
			{
				DialogResult dr = MessageBox.Show("Сохранить внесенные изменения?", "", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				switch (dr)
				{
					case DialogResult.Yes:
						if (Apply())
							return true;
						else
							return false;
					case DialogResult.Cancel:
						return false;
				}
			}
			return true;
		}
		private void TE1_OutCommingForm_v2_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (!Sure())
			{
				// The form stays open and the main list is not restored.
				e.Cancel = true;
				this.Focus();
				return;
			}
			mainForm.RestoreListView1Idx(atsList.options.autoShift, "E1_Outcoming");
		}
	}
}
