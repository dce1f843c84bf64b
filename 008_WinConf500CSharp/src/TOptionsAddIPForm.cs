/*
 * A dialog that edits a list of entries, each with an address, a port and a name, stored in a cfg
 * file under the owner form's options start directory. On Load, each file line starting with
 * "ADDRESS=" becomes a Raw panel stacked in RawsPanel; Add appends an empty entry with port 2000,
 * and each entry's delete button removes the focused entry. CurrentRawIndx is set from the number
 * label of whichever entry gets focus, and the delete and Enter-key handlers index Raws with it.
 * Ok saves only when every field is filled, or deletes the file when no entries remain, then
 * closes and calls optform.RefreshIPList. optform must be assigned before the form loads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Sockets;
using System.IO;
using System.Collections.Generic;

namespace WinConf500_CSharp
{
	public class TOptionsAddIPForm : Form
	{
		/// <summary>
		/// One entry, drawn as a bordered 30-pixel-high panel with a number label, three text boxes
		/// and a delete button. Focus events from its children are raised again as the panel's own,
		/// so the form only has to subscribe to the panel to learn which entry is active.
		/// </summary>
		public class Raw : Panel
		{
			#region Public Fields
			public Label NumberLabel;
			public TextBox AddressTextBox;
			public TextBox PortTextBox;
			public TextBox NameTextBox;
			public Button DeleteButton;
			#endregion
			#region Constructors
			/// <summary>
			/// Creates the child controls but neither lays them out nor adds them to the panel; the
			/// form itself only uses the image overload.
			/// </summary>
			public Raw()
			{
				NumberLabel = new Label();
				AddressTextBox = new TextBox();
				PortTextBox = new TextBox();
				NameTextBox = new TextBox();
				DeleteButton = new Button();
			}
			public Raw(Image deleteimage)
			{
				Size = new Size(620, 30);
				Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
				this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
				NumberLabel = new Label();
				NumberLabel.AutoSize = true;
				NumberLabel.Location = new Point(12, 8);
				this.Controls.Add(this.NumberLabel);
				AddressTextBox = new TextBox();
				AddressTextBox.Location = new System.Drawing.Point(37, 5);
				AddressTextBox.Size = new System.Drawing.Size(120, 20);
				AddressTextBox.GotFocus += control_GotFocus;
				AddressTextBox.LostFocus += control_LostFocus;
				this.Controls.Add(this.AddressTextBox);
				PortTextBox = new TextBox();
				PortTextBox.Location = new System.Drawing.Point(163, 5);
				PortTextBox.Size = new System.Drawing.Size(120, 20);
				PortTextBox.GotFocus += control_GotFocus;
				PortTextBox.LostFocus += control_LostFocus;
				this.Controls.Add(this.PortTextBox);
				NameTextBox = new TextBox();
				NameTextBox.Location = new System.Drawing.Point(289, 5);
				NameTextBox.Size = new System.Drawing.Size(120, 20);
				NameTextBox.GotFocus += control_GotFocus;
				NameTextBox.LostFocus += control_LostFocus;
				this.Controls.Add(this.NameTextBox);
				DeleteButton = new Button();
				DeleteButton.Location = new System.Drawing.Point(415, 2);
				DeleteButton.Size = new System.Drawing.Size(25, 25);
				DeleteButton.Image = deleteimage;
				DeleteButton.GotFocus += control_GotFocus;
				DeleteButton.LostFocus += control_LostFocus;
				this.Controls.Add(this.DeleteButton);
			}
			#endregion
			/// <summary>
			/// Re-raising on the panel makes Raw_GotFocus run no matter which child took focus,
			/// including the delete button just before its Click.
			/// </summary>
			private void control_GotFocus(object sender, EventArgs e)
			{
				this.OnGotFocus(e);
			}
			private void control_LostFocus(object sender, EventArgs e)
			{
				this.OnLostFocus(e);
			}
		}
		private System.ComponentModel.IContainer components;
		private Panel ColumnsPanel;
		private Label ATSLabel;
		private Label PortLabel;
		private Label AddressLabel;
		private Panel RawsPanel;
		private Panel ButtonsPanel;
		private Button CancButton;
		private Button OkButton;
		private Button AddButton;
		private ImageList imageList1;
		public List<Raw> Raws { get { return _raws; } }
		private List<Raw> _raws;
		public TOptionsForm optform;
		/// <summary>
		/// Zero-based index of the focused entry, parsed from its number label, or -1 when there is
		/// none.
		/// </summary>
		private Int32 CurrentRawIndx;
		private String filename;
		
		public TOptionsAddIPForm()
		{
			InitializeComponent();
			
			_raws = new List<Raw>();
			CurrentRawIndx = -1;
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TOptionsAddIPForm));
			this.ColumnsPanel = new Panel();
			this.ATSLabel = new Label();
			this.PortLabel = new Label();
			this.AddressLabel = new Label();
			this.RawsPanel = new Panel();
			this.ButtonsPanel = new Panel();
			this.CancButton = new Button();
			this.OkButton = new Button();
			this.AddButton = new Button();
			this.imageList1 = new ImageList(this.components);
			this.ColumnsPanel.SuspendLayout();
			this.ButtonsPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// ColumnsPanel
			// 
			this.ColumnsPanel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.ColumnsPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ColumnsPanel.Controls.Add(this.ATSLabel);
			this.ColumnsPanel.Controls.Add(this.PortLabel);
			this.ColumnsPanel.Controls.Add(this.AddressLabel);
			this.ColumnsPanel.Location = new System.Drawing.Point(0, 0);
			this.ColumnsPanel.Name = "ColumnsPanel";
			this.ColumnsPanel.Size = new System.Drawing.Size(460, 38);
			this.ColumnsPanel.TabIndex = 6;
			// 
			// ATSLabel
			// 
			this.ATSLabel.AutoSize = true;
			this.ATSLabel.Location = new System.Drawing.Point(292, 10);
			this.ATSLabel.Name = "ATSLabel";
			this.ATSLabel.Size = new System.Drawing.Size(73, 13);
			this.ATSLabel.TabIndex = 3;
			this.ATSLabel.Text = "Имя станции";
			// 
			// PortLabel
			// 
			this.PortLabel.AutoSize = true;
			this.PortLabel.Location = new System.Drawing.Point(168, 10);
			this.PortLabel.Name = "PortLabel";
			this.PortLabel.Size = new System.Drawing.Size(32, 13);
			this.PortLabel.TabIndex = 1;
			this.PortLabel.Text = "Порт";
			// 
			// AddressLabel
			// 
			this.AddressLabel.AutoSize = true;
			this.AddressLabel.Location = new System.Drawing.Point(39, 10);
			this.AddressLabel.Name = "AddressLabel";
			this.AddressLabel.Size = new System.Drawing.Size(38, 13);
			this.AddressLabel.TabIndex = 0;
			this.AddressLabel.Text = "Адрес";
			// 
			// RawsPanel
			// 
			this.RawsPanel.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.RawsPanel.AutoScroll = true;
			this.RawsPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.RawsPanel.Location = new System.Drawing.Point(0, 37);
			this.RawsPanel.Name = "RawsPanel";
			this.RawsPanel.Size = new System.Drawing.Size(460, 203);
			this.RawsPanel.TabIndex = 7;
			// 
			// ButtonsPanel
			// 
			this.ButtonsPanel.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
			this.ButtonsPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ButtonsPanel.Controls.Add(this.CancButton);
			this.ButtonsPanel.Controls.Add(this.OkButton);
			this.ButtonsPanel.Controls.Add(this.AddButton);
			this.ButtonsPanel.Location = new System.Drawing.Point(0, 239);
			this.ButtonsPanel.Name = "ButtonsPanel";
			this.ButtonsPanel.Size = new System.Drawing.Size(460, 42);
			this.ButtonsPanel.TabIndex = 8;
			// 
			// CancButton
			// 
			this.CancButton.DialogResult = DialogResult.Cancel;
			this.CancButton.Location = new System.Drawing.Point(11, 7);
			this.CancButton.Name = "CancButton";
			this.CancButton.Size = new System.Drawing.Size(97, 24);
			this.CancButton.TabIndex = 4;
			this.CancButton.Text = "Отмена";
			this.CancButton.UseVisualStyleBackColor = true;
			this.CancButton.Click += new EventHandler(this.CancButton_Click);
			// 
			// OkButton
			// 
			this.OkButton.Location = new System.Drawing.Point(350, 7);
			this.OkButton.Name = "OkButton";
			this.OkButton.Size = new System.Drawing.Size(97, 24);
			this.OkButton.TabIndex = 3;
			this.OkButton.Text = "Ок";
			this.OkButton.UseVisualStyleBackColor = true;
			this.OkButton.Click += new EventHandler(this.OkButton_Click);
			// 
			// AddButton
			// 
			this.AddButton.Location = new System.Drawing.Point(180, 7);
			this.AddButton.Name = "AddButton";
			this.AddButton.Size = new System.Drawing.Size(97, 24);
			this.AddButton.TabIndex = 1;
			this.AddButton.Text = "Добавить";
			this.AddButton.UseVisualStyleBackColor = true;
			this.AddButton.Click += new EventHandler(this.AddButton_Click);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "DeleteHS.png");
			// 
			// TOptionsAddIPForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(460, 281);
			this.Controls.Add(this.ButtonsPanel);
			this.Controls.Add(this.RawsPanel);
			this.Controls.Add(this.ColumnsPanel);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "TOptionsAddIPForm";
			this.Text = "TOptionsAddIPForm";
			this.FormClosing += new FormClosingEventHandler(this.TOptionsAddIPForm_FormClosing);
			this.Load += new EventHandler(this.TOptionsAddIPForm_Load);
			this.ColumnsPanel.ResumeLayout(false);
			this.ColumnsPanel.PerformLayout();
			this.ButtonsPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		void AddButton_Click(object sender, EventArgs e)
		{
			Int32 rawscount = Raws.Count;
			Raw raw = new Raw(imageList1.Images[0]);
			raw.GotFocus += Raw_GotFocus;
			raw.LostFocus += Raw_LostFocus;
			// Rows are spaced 29 pixels apart so that adjacent borders overlap by one pixel,
			// offset by DisplayRectangle.Y to allow for scrolling. With 2 entries, the new one
			// goes at 58 plus that offset.
			raw.Location = new System.Drawing.Point(0, (raw.Height - 1) * rawscount + RawsPanel.DisplayRectangle.Y);
			raw.Size = new System.Drawing.Size(Size.Width - 16, 30);
			_raws.Add(raw);
			RawsPanel.Controls.Add(raw);
			// The label is one-based and is parsed back by Raw_GotFocus, so it must always equal
			// the list position plus one.
			raw.NumberLabel.Text = (rawscount+1).ToString();
			raw.PortTextBox.Text = "2000";
			raw.AddressTextBox.KeyPress += AddressTextBox_KeyPress;
			raw.PortTextBox.KeyPress += PortTextBox_KeyPress;
			raw.NameTextBox.KeyPress += NameTextBox_KeyPress;
			raw.DeleteButton.Click += DeleteButton_Click;
			Refresh();
			RawsPanel.DisplayRectangle.Inflate(0, 20);
			RawsPanel.ScrollControlIntoView(raw);
			raw.AddressTextBox.Focus();
		}
		
		/// <summary>
		/// Repositions every entry from its current list index, using the same 29-pixel pitch and
		/// scroll offset as when entries are added, which closes the gap left by a removed entry.
		/// </summary>
		public override void Refresh()
		{
			Int32 _y = RawsPanel.DisplayRectangle.Y;
			Raws.ForEach(raw => {raw.Location = new System.Drawing.Point(0, (raw.Height - 1) * Raws.IndexOf(raw) + _y);});
		}
		/// <summary>
		/// Removes the entry at CurrentRawIndx, renumbers the rest, then focuses the entry that
		/// moved into its place, otherwise the one before it, otherwise clears the index. Example:
		/// with 3 entries, deleting index 2 leaves 2 entries; 2 &lt; 2 fails, so entry 1 gets
		/// focus. Errors such as an index of -1 are swallowed, and the layout is still refreshed.
		/// </summary>
		void DeleteButton_Click(object sender, EventArgs e)
		{
			try
			{
				Int32 indx = CurrentRawIndx;
				RawsPanel.Controls.Remove(Raws[indx]);
				Raws.RemoveAt(indx);
				Raws.ForEach(raw =>
				             {
				             	raw.NumberLabel.Text = (Raws.IndexOf(raw) + 1).ToString();
				             });
				if(indx < Raws.Count)
					Raws[indx].AddressTextBox.Focus();
				else
				   if((indx - 1) < Raws.Count && indx > 0)
						Raws[indx - 1].AddressTextBox.Focus();
				else
				   CurrentRawIndx = -1;

			}
			catch
			{}
			Refresh();
		}
		
		void Raw_GotFocus(object sender, EventArgs e)
		{
			Raw raw = sender as Raw;
			try
			{
				// A label that fails to parse resets the index to -1 instead of keeping a stale
				// value.
				CurrentRawIndx = Convert.ToInt32(raw.NumberLabel.Text) - 1;
			}
			catch
			{
				CurrentRawIndx = -1;
			}
		}
		
		void Raw_LostFocus(object sender, EventArgs e)
		{
		}
		
		void AddressTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter moves on to the port box only when the address is non-empty. The target entry
			// is looked up through CurrentRawIndx, not through sender.
			if(e.KeyChar == '\r')
			{
				if(Raws[CurrentRawIndx].AddressTextBox.Text != "")
					Raws[CurrentRawIndx].PortTextBox.Focus();
				else
					MessageBox.Show("Заполните поле 'Адрес'!");
			}
		}
		
		void PortTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter moves on to the name box only when the port is non-empty.
			if(e.KeyChar == '\r')
			{
				if(Raws[CurrentRawIndx].PortTextBox.Text != "")
					Raws[CurrentRawIndx].NameTextBox.Focus();
				else
					MessageBox.Show("Заполните поле 'Порт'!");
			}
		}
		
		void NameTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r')
			{
				// Enter on a filled name keeps focus in the same box, since name is the last
				// field.
				if(Raws[CurrentRawIndx].NameTextBox.Text != "")
					Raws[CurrentRawIndx].NameTextBox.Focus();
				else
					MessageBox.Show("Заполните поле 'Имя'!");
			}
		}
		
		void OkButton_Click(object sender, EventArgs e)
		{
			// Despite its name, this becomes true when some field is empty; rawIndx then holds the
			// number of the first such entry.
			Boolean allFill = false;
			String rawIndx = "";
			if(Raws.Count > 0)
			{
				foreach(Raw raw in Raws)
				{
					if(raw.AddressTextBox.Text == "" || raw.PortTextBox.Text == "" || raw.NameTextBox.Text == "")
					{
						allFill = true;
						rawIndx = raw.NumberLabel.Text;
						break;
					}
				}
				
				if(!allFill)
				{
					filename = optform.options.startDir + @"\cfg\WinConf500IP.cfg";
					StreamWriter sw = new StreamWriter(filename);
					String buf;
					foreach(Raw raw in Raws)
					{
						// Each line is written in the ADDRESS, PORT, NAME order that the Load
						// parser expects.
						buf = "ADDRESS=" + raw.AddressTextBox.Text + ";PORT=" + raw.PortTextBox.Text + ";NAME=" + raw.NameTextBox.Text;
						sw.WriteLine(buf);
					}
					sw.Close();
					Close();
					optform.RefreshIPList();
				}
				else
				{
					MessageBox.Show(String.Format("Есть не заполненные поля в строке {0}!", rawIndx));
				}
			}
			else
			{
				// With no entries, the file path recorded on Load is deleted, so the list is empty
				// the next time the form opens.
				File.Delete(filename);
				Close();
				optform.RefreshIPList();
			}
		}
		
		/// <summary>
		/// Each matching line is split on ';' in a fixed order, and the name takes the rest of the
		/// line. Example: "ADDRESS=a;PORT=2000;NAME=b" gives address "a" (from index 8 up to the
		/// ';' at 9), leaves "PORT=2000;NAME=b" for port "2000", then "NAME=b" for name "b". Lines
		/// not starting with "ADDRESS=" are skipped.
		/// </summary>
		void TOptionsAddIPForm_Load(object sender, EventArgs e)
		{
			filename = optform.options.startDir + @"\cfg\WinConf500IP.cfg";
			if(File.Exists(filename))
			{
				Raw raw;
				StreamReader sr = new StreamReader(filename);
				String buf;
				while ((buf = sr.ReadLine()) != null)
				{
					if(buf.IndexOf("ADDRESS=") == 0)
					{
						Int32 rawscount = Raws.Count;
						raw = new Raw(imageList1.Images[0]);
						raw.GotFocus += Raw_GotFocus;
						raw.LostFocus += Raw_LostFocus;
						raw.Location = new System.Drawing.Point(0, (raw.Height - 1) * rawscount + RawsPanel.DisplayRectangle.Y);
						raw.Size = new System.Drawing.Size(Size.Width - 16, 30);
						_raws.Add(raw);
						RawsPanel.Controls.Add(raw);
						raw.NumberLabel.Text = (rawscount+1).ToString();
						raw.AddressTextBox.Text = buf.Substring("ADDRESS=".Length, buf.IndexOf(";") - "ADDRESS=".Length);
						buf = buf.Remove(0, buf.IndexOf(";") + 1);
	                    raw.PortTextBox.Text = buf.Substring("PORT=".Length, buf.IndexOf(";") - "PORT=".Length);
						buf = buf.Remove(0, buf.IndexOf(";") + 1);
	                    raw.NameTextBox.Text = buf.Substring("NAME=".Length, buf.Length - "NAME=".Length);
						buf = buf.Remove(0, buf.IndexOf(";") + 1);
						raw.AddressTextBox.KeyPress += AddressTextBox_KeyPress;
						raw.PortTextBox.KeyPress += PortTextBox_KeyPress;
						raw.NameTextBox.KeyPress += NameTextBox_KeyPress;
						raw.DeleteButton.Click += DeleteButton_Click;
						Refresh();
						RawsPanel.DisplayRectangle.Inflate(0, 20);
						RawsPanel.ScrollControlIntoView(raw);
						raw.AddressTextBox.Focus();
					}
				}
				sr.Close();
			}
		}
		
		void CancButton_Click(object sender, EventArgs e)
		{
			Close();
		}
		
		void TOptionsAddIPForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Runs on every close path (Ok, Cancel or the window button), so the owner's combo box
			// is re-enabled whichever way the dialog ends.
			optform.connectTypeComboBox.Enabled = true;
		}
	}
}
