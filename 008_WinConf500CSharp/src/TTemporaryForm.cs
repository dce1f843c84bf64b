/*
 * A fixed Windows Forms layout: a bordered panel holds a row of column numbers 1 to 10, a title
 * label, a "Тип дня" label and an inner panel with a 3-by-10 grid of combo boxes.
 * InitializeComponent builds and places every control when the constructor runs. Only the top-left
 * combo box is wired to an event, and it raises a modal warning.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WinConf500_CSharp
{
	/// <summary>
	/// Summary description for TTemporaryForm.
	/// </summary>
	public class TTemporaryForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label15;
		/// <summary>
		/// Combo names read navRC: R is the grid row (0 to 2, at y 8, 40, 71) and C the column (0
		/// to 9, x from 2 to 388 in steps of about 43); for example nav14 sits at (174, 40), row 1
		/// under header "5".
		/// </summary>
		private System.Windows.Forms.ComboBox nav18ComboBox;
		private System.Windows.Forms.ComboBox nav09ComboBox;
		private System.Windows.Forms.ComboBox nav19ComboBox;
		private System.Windows.Forms.ComboBox nav08ComboBox;
		private System.Windows.Forms.ComboBox nav16ComboBox;
		private System.Windows.Forms.ComboBox nav07ComboBox;
		private System.Windows.Forms.ComboBox nav17ComboBox;
		private System.Windows.Forms.ComboBox nav06ComboBox;
		private System.Windows.Forms.ComboBox nav14ComboBox;
		private System.Windows.Forms.ComboBox nav05ComboBox;
		private System.Windows.Forms.ComboBox nav15ComboBox;
		private System.Windows.Forms.ComboBox nav04ComboBox;
		private System.Windows.Forms.ComboBox nav12ComboBox;
		private System.Windows.Forms.ComboBox nav03ComboBox;
		private System.Windows.Forms.ComboBox nav13ComboBox;
		private System.Windows.Forms.ComboBox nav02ComboBox;
		private System.Windows.Forms.ComboBox nav10ComboBox;
		private System.Windows.Forms.ComboBox nav01ComboBox;
		private System.Windows.Forms.ComboBox nav11ComboBox;
		private System.Windows.Forms.ComboBox nav00ComboBox;
		private System.Windows.Forms.ComboBox nav28ComboBox;
		private System.Windows.Forms.ComboBox nav29ComboBox;
		private System.Windows.Forms.ComboBox nav26ComboBox;
		private System.Windows.Forms.ComboBox nav27ComboBox;
		private System.Windows.Forms.ComboBox nav24ComboBox;
		private System.Windows.Forms.ComboBox nav25ComboBox;
		private System.Windows.Forms.ComboBox nav22ComboBox;
		private System.Windows.Forms.ComboBox nav23ComboBox;
		private System.Windows.Forms.ComboBox nav20ComboBox;
		private System.Windows.Forms.ComboBox nav21ComboBox;
		/// <summary>
		/// Placed at x 43 with width 436, the same as label17, so each combo column lines up under
		/// its header number.
		/// </summary>
		private System.Windows.Forms.Panel navComboBoxPanel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Every control field stays null until InitializeComponent runs here.
		/// </summary>
		public TTemporaryForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose, not on the finalizer
			// path.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base call also disposes the child panels, labels and combo boxes.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel4 = new System.Windows.Forms.Panel();
			this.label17 = new System.Windows.Forms.Label();
			this.navComboBoxPanel = new System.Windows.Forms.Panel();
			this.nav28ComboBox = new System.Windows.Forms.ComboBox();
			this.nav29ComboBox = new System.Windows.Forms.ComboBox();
			this.nav18ComboBox = new System.Windows.Forms.ComboBox();
			this.nav09ComboBox = new System.Windows.Forms.ComboBox();
			this.nav19ComboBox = new System.Windows.Forms.ComboBox();
			this.nav08ComboBox = new System.Windows.Forms.ComboBox();
			this.nav26ComboBox = new System.Windows.Forms.ComboBox();
			this.nav27ComboBox = new System.Windows.Forms.ComboBox();
			this.nav16ComboBox = new System.Windows.Forms.ComboBox();
			this.nav07ComboBox = new System.Windows.Forms.ComboBox();
			this.nav17ComboBox = new System.Windows.Forms.ComboBox();
			this.nav06ComboBox = new System.Windows.Forms.ComboBox();
			this.nav24ComboBox = new System.Windows.Forms.ComboBox();
			this.nav25ComboBox = new System.Windows.Forms.ComboBox();
			this.nav14ComboBox = new System.Windows.Forms.ComboBox();
			this.nav05ComboBox = new System.Windows.Forms.ComboBox();
			this.nav15ComboBox = new System.Windows.Forms.ComboBox();
			this.nav04ComboBox = new System.Windows.Forms.ComboBox();
			this.nav22ComboBox = new System.Windows.Forms.ComboBox();
			this.nav23ComboBox = new System.Windows.Forms.ComboBox();
			this.nav12ComboBox = new System.Windows.Forms.ComboBox();
			this.nav03ComboBox = new System.Windows.Forms.ComboBox();
			this.nav13ComboBox = new System.Windows.Forms.ComboBox();
			this.nav02ComboBox = new System.Windows.Forms.ComboBox();
			this.nav20ComboBox = new System.Windows.Forms.ComboBox();
			this.nav21ComboBox = new System.Windows.Forms.ComboBox();
			this.nav10ComboBox = new System.Windows.Forms.ComboBox();
			this.nav01ComboBox = new System.Windows.Forms.ComboBox();
			this.nav11ComboBox = new System.Windows.Forms.ComboBox();
			this.nav00ComboBox = new System.Windows.Forms.ComboBox();
			this.label16 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.panel4.SuspendLayout();
			this.navComboBoxPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel4
			// 
			this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel4.Controls.Add(this.label17);
			this.panel4.Controls.Add(this.navComboBoxPanel);
			this.panel4.Controls.Add(this.label16);
			this.panel4.Controls.Add(this.label15);
			this.panel4.Location = new System.Drawing.Point(120, 60);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(488, 152);
			this.panel4.TabIndex = 28;
			// 
			// label17
			// 
			this.label17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label17.Location = new System.Drawing.Point(43, 24);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(436, 15);
			this.label17.TabIndex = 32;
			this.label17.Text = "     1            2            3            4             5            6            7             8            9           10";
			// 
			// navComboBoxPanel
			// 
			this.navComboBoxPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.navComboBoxPanel.Controls.Add(this.nav28ComboBox);
			this.navComboBoxPanel.Controls.Add(this.nav29ComboBox);
			this.navComboBoxPanel.Controls.Add(this.nav18ComboBox);
			this.navComboBoxPanel.Controls.Add(this.nav09ComboBox);
			this.navComboBoxPanel.Controls.Add(this.nav19ComboBox);
			this.navComboBoxPanel.Controls.Add(this.nav08ComboBox);
			this.navComboBoxPanel.Controls.Add(this.nav26ComboBox);
			this.navComboBoxPanel.Controls.Add(this.nav27ComboBox);
			this.navComboBoxPanel.Controls.Add(this.nav16ComboBox);
			this.navComboBoxPanel.Controls.Add(this.nav07ComboBox);
			this.navComboBoxPanel.Controls.Add(this.nav17ComboBox);
			this.navComboBoxPanel.Controls.Add(this.nav06ComboBox);
			this.navComboBoxPanel.Controls.Add(this.nav24ComboBox);
			this.navComboBoxPanel.Controls.Add(this.nav25ComboBox);
			this.navComboBoxPanel.Controls.Add(this.nav14ComboBox);
			this.navComboBoxPanel.Controls.Add(this.nav05ComboBox);
			this.navComboBoxPanel.Controls.Add(this.nav15ComboBox);
			this.navComboBoxPanel.Controls.Add(this.nav04ComboBox);
			this.navComboBoxPanel.Controls.Add(this.nav22ComboBox);
			this.navComboBoxPanel.Controls.Add(this.nav23ComboBox);
			this.navComboBoxPanel.Controls.Add(this.nav12ComboBox);
			this.navComboBoxPanel.Controls.Add(this.nav03ComboBox);
			this.navComboBoxPanel.Controls.Add(this.nav13ComboBox);
			this.navComboBoxPanel.Controls.Add(this.nav02ComboBox);
			this.navComboBoxPanel.Controls.Add(this.nav20ComboBox);
			this.navComboBoxPanel.Controls.Add(this.nav21ComboBox);
			this.navComboBoxPanel.Controls.Add(this.nav10ComboBox);
			this.navComboBoxPanel.Controls.Add(this.nav01ComboBox);
			this.navComboBoxPanel.Controls.Add(this.nav11ComboBox);
			this.navComboBoxPanel.Controls.Add(this.nav00ComboBox);
			this.navComboBoxPanel.Location = new System.Drawing.Point(43, 41);
			this.navComboBoxPanel.Name = "navComboBoxPanel";
			this.navComboBoxPanel.Size = new System.Drawing.Size(436, 103);
			this.navComboBoxPanel.TabIndex = 31;
			// 
			// nav28ComboBox
			// 
			this.nav28ComboBox.Location = new System.Drawing.Point(346, 71);
			this.nav28ComboBox.Name = "nav28ComboBox";
			this.nav28ComboBox.Size = new System.Drawing.Size(41, 21);
			this.nav28ComboBox.TabIndex = 58;
			this.nav28ComboBox.Text = "comboBox25";
			// 
			// nav29ComboBox
			// 
			this.nav29ComboBox.Location = new System.Drawing.Point(388, 71);
			this.nav29ComboBox.Name = "nav29ComboBox";
			this.nav29ComboBox.Size = new System.Drawing.Size(41, 21);
			this.nav29ComboBox.TabIndex = 57;
			this.nav29ComboBox.Text = "comboBox26";
			// 
			// nav18ComboBox
			// 
			this.nav18ComboBox.Location = new System.Drawing.Point(346, 40);
			this.nav18ComboBox.Name = "nav18ComboBox";
			this.nav18ComboBox.Size = new System.Drawing.Size(41, 21);
			this.nav18ComboBox.TabIndex = 56;
			this.nav18ComboBox.Text = "comboBox27";
			// 
			// nav09ComboBox
			// 
			this.nav09ComboBox.Location = new System.Drawing.Point(388, 8);
			this.nav09ComboBox.Name = "nav09ComboBox";
			this.nav09ComboBox.Size = new System.Drawing.Size(41, 21);
			this.nav09ComboBox.TabIndex = 55;
			this.nav09ComboBox.Text = "comboBox28";
			// 
			// nav19ComboBox
			// 
			this.nav19ComboBox.Location = new System.Drawing.Point(388, 40);
			this.nav19ComboBox.Name = "nav19ComboBox";
			this.nav19ComboBox.Size = new System.Drawing.Size(41, 21);
			this.nav19ComboBox.TabIndex = 54;
			this.nav19ComboBox.Text = "comboBox29";
			// 
			// nav08ComboBox
			// 
			this.nav08ComboBox.Location = new System.Drawing.Point(346, 8);
			this.nav08ComboBox.Name = "nav08ComboBox";
			this.nav08ComboBox.Size = new System.Drawing.Size(41, 21);
			this.nav08ComboBox.TabIndex = 53;
			this.nav08ComboBox.Text = "comboBox30";
			// 
			// nav26ComboBox
			// 
			this.nav26ComboBox.Location = new System.Drawing.Point(260, 71);
			this.nav26ComboBox.Name = "nav26ComboBox";
			this.nav26ComboBox.Size = new System.Drawing.Size(41, 21);
			this.nav26ComboBox.TabIndex = 52;
			this.nav26ComboBox.Text = "comboBox13";
			// 
			// nav27ComboBox
			// 
			this.nav27ComboBox.Location = new System.Drawing.Point(303, 71);
			this.nav27ComboBox.Name = "nav27ComboBox";
			this.nav27ComboBox.Size = new System.Drawing.Size(41, 21);
			this.nav27ComboBox.TabIndex = 51;
			this.nav27ComboBox.Text = "comboBox14";
			// 
			// nav16ComboBox
			// 
			this.nav16ComboBox.Location = new System.Drawing.Point(260, 40);
			this.nav16ComboBox.Name = "nav16ComboBox";
			this.nav16ComboBox.Size = new System.Drawing.Size(41, 21);
			this.nav16ComboBox.TabIndex = 50;
			this.nav16ComboBox.Text = "comboBox15";
			// 
			// nav07ComboBox
			// 
			this.nav07ComboBox.Location = new System.Drawing.Point(303, 8);
			this.nav07ComboBox.Name = "nav07ComboBox";
			this.nav07ComboBox.Size = new System.Drawing.Size(41, 21);
			this.nav07ComboBox.TabIndex = 49;
			this.nav07ComboBox.Text = "comboBox16";
			// 
			// nav17ComboBox
			// 
			this.nav17ComboBox.Location = new System.Drawing.Point(303, 40);
			this.nav17ComboBox.Name = "nav17ComboBox";
			this.nav17ComboBox.Size = new System.Drawing.Size(41, 21);
			this.nav17ComboBox.TabIndex = 48;
			this.nav17ComboBox.Text = "comboBox17";
			// 
			// nav06ComboBox
			// 
			this.nav06ComboBox.Location = new System.Drawing.Point(260, 8);
			this.nav06ComboBox.Name = "nav06ComboBox";
			this.nav06ComboBox.Size = new System.Drawing.Size(41, 21);
			this.nav06ComboBox.TabIndex = 47;
			this.nav06ComboBox.Text = "comboBox18";
			// 
			// nav24ComboBox
			// 
			this.nav24ComboBox.Location = new System.Drawing.Point(174, 71);
			this.nav24ComboBox.Name = "nav24ComboBox";
			this.nav24ComboBox.Size = new System.Drawing.Size(41, 21);
			this.nav24ComboBox.TabIndex = 46;
			this.nav24ComboBox.Text = "comboBox19";
			// 
			// nav25ComboBox
			// 
			this.nav25ComboBox.Location = new System.Drawing.Point(217, 71);
			this.nav25ComboBox.Name = "nav25ComboBox";
			this.nav25ComboBox.Size = new System.Drawing.Size(41, 21);
			this.nav25ComboBox.TabIndex = 45;
			this.nav25ComboBox.Text = "comboBox20";
			// 
			// nav14ComboBox
			// 
			this.nav14ComboBox.Location = new System.Drawing.Point(174, 40);
			this.nav14ComboBox.Name = "nav14ComboBox";
			this.nav14ComboBox.Size = new System.Drawing.Size(41, 21);
			this.nav14ComboBox.TabIndex = 44;
			this.nav14ComboBox.Text = "comboBox21";
			// 
			// nav05ComboBox
			// 
			this.nav05ComboBox.Location = new System.Drawing.Point(217, 8);
			this.nav05ComboBox.Name = "nav05ComboBox";
			this.nav05ComboBox.Size = new System.Drawing.Size(41, 21);
			this.nav05ComboBox.TabIndex = 43;
			this.nav05ComboBox.Text = "comboBox22";
			// 
			// nav15ComboBox
			// 
			this.nav15ComboBox.Location = new System.Drawing.Point(217, 40);
			this.nav15ComboBox.Name = "nav15ComboBox";
			this.nav15ComboBox.Size = new System.Drawing.Size(41, 21);
			this.nav15ComboBox.TabIndex = 42;
			this.nav15ComboBox.Text = "comboBox23";
			// 
			// nav04ComboBox
			// 
			this.nav04ComboBox.Location = new System.Drawing.Point(174, 8);
			this.nav04ComboBox.Name = "nav04ComboBox";
			this.nav04ComboBox.Size = new System.Drawing.Size(41, 21);
			this.nav04ComboBox.TabIndex = 41;
			this.nav04ComboBox.Text = "comboBox24";
			// 
			// nav22ComboBox
			// 
			this.nav22ComboBox.Location = new System.Drawing.Point(88, 71);
			this.nav22ComboBox.Name = "nav22ComboBox";
			this.nav22ComboBox.Size = new System.Drawing.Size(41, 21);
			this.nav22ComboBox.TabIndex = 40;
			this.nav22ComboBox.Text = "comboBox7";
			// 
			// nav23ComboBox
			// 
			this.nav23ComboBox.Location = new System.Drawing.Point(131, 71);
			this.nav23ComboBox.Name = "nav23ComboBox";
			this.nav23ComboBox.Size = new System.Drawing.Size(41, 21);
			this.nav23ComboBox.TabIndex = 39;
			this.nav23ComboBox.Text = "comboBox8";
			// 
			// nav12ComboBox
			// 
			this.nav12ComboBox.Location = new System.Drawing.Point(88, 40);
			this.nav12ComboBox.Name = "nav12ComboBox";
			this.nav12ComboBox.Size = new System.Drawing.Size(41, 21);
			this.nav12ComboBox.TabIndex = 38;
			this.nav12ComboBox.Text = "comboBox9";
			// 
			// nav03ComboBox
			// 
			this.nav03ComboBox.Location = new System.Drawing.Point(131, 8);
			this.nav03ComboBox.Name = "nav03ComboBox";
			this.nav03ComboBox.Size = new System.Drawing.Size(41, 21);
			this.nav03ComboBox.TabIndex = 37;
			this.nav03ComboBox.Text = "comboBox10";
			// 
			// nav13ComboBox
			// 
			this.nav13ComboBox.Location = new System.Drawing.Point(131, 40);
			this.nav13ComboBox.Name = "nav13ComboBox";
			this.nav13ComboBox.Size = new System.Drawing.Size(41, 21);
			this.nav13ComboBox.TabIndex = 36;
			this.nav13ComboBox.Text = "comboBox11";
			// 
			// nav02ComboBox
			// 
			this.nav02ComboBox.Location = new System.Drawing.Point(88, 8);
			this.nav02ComboBox.Name = "nav02ComboBox";
			this.nav02ComboBox.Size = new System.Drawing.Size(41, 21);
			this.nav02ComboBox.TabIndex = 35;
			this.nav02ComboBox.Text = "comboBox12";
			// 
			// nav20ComboBox
			// 
			this.nav20ComboBox.Location = new System.Drawing.Point(2, 71);
			this.nav20ComboBox.Name = "nav20ComboBox";
			this.nav20ComboBox.Size = new System.Drawing.Size(41, 21);
			this.nav20ComboBox.TabIndex = 34;
			this.nav20ComboBox.Text = "comboBox5";
			// 
			// nav21ComboBox
			// 
			this.nav21ComboBox.Location = new System.Drawing.Point(45, 71);
			this.nav21ComboBox.Name = "nav21ComboBox";
			this.nav21ComboBox.Size = new System.Drawing.Size(41, 21);
			this.nav21ComboBox.TabIndex = 33;
			this.nav21ComboBox.Text = "comboBox6";
			// 
			// nav10ComboBox
			// 
			this.nav10ComboBox.Location = new System.Drawing.Point(2, 40);
			this.nav10ComboBox.Name = "nav10ComboBox";
			this.nav10ComboBox.Size = new System.Drawing.Size(41, 21);
			this.nav10ComboBox.TabIndex = 32;
			// 
			// nav01ComboBox
			// 
			this.nav01ComboBox.Location = new System.Drawing.Point(45, 8);
			this.nav01ComboBox.Name = "nav01ComboBox";
			this.nav01ComboBox.Size = new System.Drawing.Size(41, 21);
			this.nav01ComboBox.TabIndex = 31;
			// 
			// nav11ComboBox
			// 
			this.nav11ComboBox.Location = new System.Drawing.Point(45, 40);
			this.nav11ComboBox.Name = "nav11ComboBox";
			this.nav11ComboBox.Size = new System.Drawing.Size(41, 21);
			this.nav11ComboBox.TabIndex = 30;
			// 
			// nav00ComboBox
			// 
			this.nav00ComboBox.Location = new System.Drawing.Point(2, 8);
			this.nav00ComboBox.Name = "nav00ComboBox";
			this.nav00ComboBox.Size = new System.Drawing.Size(41, 21);
			this.nav00ComboBox.TabIndex = 29;
			this.nav00ComboBox.SelectedIndexChanged += new System.EventHandler(this.nav00ComboBox_SelectedIndexChanged);
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(200, 4);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(100, 14);
			this.label16.TabIndex = 30;
			this.label16.Text = "Временные зоны.";
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(8, 40);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(30, 32);
			this.label15.TabIndex = 29;
			this.label15.Text = "Тип дня";
			// 
			// TTemporaryForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(776, 273);
			this.Controls.Add(this.panel4);
			this.Name = "TTemporaryForm";
			this.Text = "TTemporaryForm";
			this.panel4.ResumeLayout(false);
			this.navComboBoxPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// This runs on every selection change of nav00, including changes made from code.
		/// </summary>
		private void nav00ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Shows a modal box with an empty message, blocking until OK is pressed.
			MessageBox.Show("", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}
	}
}
