/*
 * Edits the settings of one SL, keyed by tableNum, in atsList.currentATSData and writes them back
 * through Apply. Reload fills the controls from that SL's record: its flags, names, auto-dial
 * string, blocked partner SL, the groups that include it, and a three-by-ten grid of
 * direction-table choices. InLoad is set while this runs, so the grid's change handler raises no
 * warnings. OK, Apply, Cancel, closing and the << / >> buttons all go through Params and Sure, so
 * unsaved edits are applied, dropped or the action is cancelled first. Moving to another SL
 * changes tableNum and calls Reload again. A successful Apply refreshes the main form's SL list
 * and marks the station data as changed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Types;
using OtherFunc;

namespace WinConf500_CSharp
{
	public class TSLForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Station list whose currentATSData is the only data source and target of this form; it
		/// must be set before the form loads, because Reload reads it at once.
		/// </summary>
		public TATSList atsList;
		/// <summary>
		/// Owning form, used to refresh its SL list, to keep its list-view selection in step when
		/// paging, and to open the group form.
		/// </summary>
		public MainForm mainForm;
		/// <summary>
		/// Number of the SL being edited; every read from and write to the sl, names and slGroup
		/// tables passes it as the key.
		/// </summary>
		public int tableNum;
		TDialSymbols dialSymbols; // набор символов для автодозвона
		/// <summary>
		/// True only while Reload fills the controls, so that nav00ComboBox_SelectedIndexChanged
		/// does not warn about empty tables.
		/// </summary>
		private bool InLoad;
		/// <summary>
		/// Change tracker shared by OK, Apply, Cancel and Sure; Reload and every successful save
		/// call ResetStartParams on it.
		/// </summary>
		private FormParams Params;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.CheckBox disableOutgoingLinkCheckBox;
		private System.Windows.Forms.CheckBox enableTimerAutoDisconnectCheckBox;
		private System.Windows.Forms.CheckBox enableFaxModeCheckBox;
		private System.Windows.Forms.CheckBox autoConnectCheckBox;
		private System.Windows.Forms.CheckBox enableDTMFCheckBox;
		private System.Windows.Forms.CheckBox enableBusyForIncomingCheckBox;
		private System.Windows.Forms.CheckBox enableDISAModeCheckBox;
		private System.Windows.Forms.CheckBox disableDISAOffAfterBusyCheckBox;
		private System.Windows.Forms.CheckBox disablePauseAfter8CheckBox;
		private System.Windows.Forms.CheckBox enableDISAAcclaimCheckBox;
		private System.Windows.Forms.CheckBox enableReplacementSignalCheckBox;
		private System.Windows.Forms.TextBox autoDialTextBox;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Panel navComboBoxPanel;
		private System.Windows.Forms.ComboBox nav28ComboBox;
		private System.Windows.Forms.ComboBox nav29ComboBox;
		private System.Windows.Forms.ComboBox nav18ComboBox;
		private System.Windows.Forms.ComboBox nav09ComboBox;
		private System.Windows.Forms.ComboBox nav19ComboBox;
		private System.Windows.Forms.ComboBox nav08ComboBox;
		private System.Windows.Forms.ComboBox nav26ComboBox;
		private System.Windows.Forms.ComboBox nav27ComboBox;
		private System.Windows.Forms.ComboBox nav16ComboBox;
		private System.Windows.Forms.ComboBox nav07ComboBox;
		private System.Windows.Forms.ComboBox nav17ComboBox;
		private System.Windows.Forms.ComboBox nav06ComboBox;
		private System.Windows.Forms.ComboBox nav24ComboBox;
		private System.Windows.Forms.ComboBox nav25ComboBox;
		private System.Windows.Forms.ComboBox nav14ComboBox;
		private System.Windows.Forms.ComboBox nav05ComboBox;
		private System.Windows.Forms.ComboBox nav15ComboBox;
		private System.Windows.Forms.ComboBox nav04ComboBox;
		private System.Windows.Forms.ComboBox nav22ComboBox;
		private System.Windows.Forms.ComboBox nav23ComboBox;
		private System.Windows.Forms.ComboBox nav12ComboBox;
		private System.Windows.Forms.ComboBox nav03ComboBox;
		private System.Windows.Forms.ComboBox nav13ComboBox;
		private System.Windows.Forms.ComboBox nav02ComboBox;
		private System.Windows.Forms.ComboBox nav20ComboBox;
		private System.Windows.Forms.ComboBox nav21ComboBox;
		private System.Windows.Forms.ComboBox nav10ComboBox;
		private System.Windows.Forms.ComboBox nav01ComboBox;
		private System.Windows.Forms.ComboBox nav11ComboBox;
		private System.Windows.Forms.ComboBox nav00ComboBox;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.CheckBox enableKvantLineCheckBox;
		private System.Windows.Forms.TextBox eNameTextBox;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.TextBox rNameTextBox;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.CheckBox enableHoldOffLastDigitCheckBox;
		private System.Windows.Forms.ComboBox blockSLComboBox;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button clearBlockSLsButton;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox GroupSLListTextBox;
		private System.Windows.Forms.Button applyButton;
		private System.Windows.Forms.CheckBox enableUse09xxForDISACheckBox;
		private System.Windows.Forms.CheckBox enableUse08xxForDISACheckBox;
		private System.Windows.Forms.CheckBox enableUse07xxForDISACheckBox;
		private System.Windows.Forms.CheckBox enableUseSLForTransitCheckBox;
		private Button prevSLButton;
		private Button nextSLButton;
		private System.ComponentModel.IContainer components;

		public TSLForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Every child of navComboBoxPanel is cast to ComboBox, so that panel must hold only
			// combo boxes. Its thirty navXY boxes are laid out with X as the row (the weekday,
			// weekend and special day labels) and Y as the time-zone column, one to ten.
			foreach (Control c in navComboBoxPanel.Controls)
				((ComboBox)c).SelectedIndexChanged += new System.EventHandler(this.nav00ComboBox_SelectedIndexChanged);

			Params = new FormParams(this);
			dialSymbols = new TDialSymbols(TDialSymbols.SymbolSet.PhBookAndAutoDial);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TSLForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.applyButton = new System.Windows.Forms.Button();
            this.prevSLButton = new System.Windows.Forms.Button();
            this.nextSLButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.GroupSLListTextBox = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.clearBlockSLsButton = new System.Windows.Forms.Button();
            this.blockSLComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.eNameTextBox = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.rNameTextBox = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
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
            this.label2 = new System.Windows.Forms.Label();
            this.autoDialTextBox = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.enableUse09xxForDISACheckBox = new System.Windows.Forms.CheckBox();
            this.enableUse08xxForDISACheckBox = new System.Windows.Forms.CheckBox();
            this.enableUse07xxForDISACheckBox = new System.Windows.Forms.CheckBox();
            this.enableUseSLForTransitCheckBox = new System.Windows.Forms.CheckBox();
            this.enableHoldOffLastDigitCheckBox = new System.Windows.Forms.CheckBox();
            this.enableKvantLineCheckBox = new System.Windows.Forms.CheckBox();
            this.enableDISAAcclaimCheckBox = new System.Windows.Forms.CheckBox();
            this.disablePauseAfter8CheckBox = new System.Windows.Forms.CheckBox();
            this.disableDISAOffAfterBusyCheckBox = new System.Windows.Forms.CheckBox();
            this.enableDISAModeCheckBox = new System.Windows.Forms.CheckBox();
            this.enableReplacementSignalCheckBox = new System.Windows.Forms.CheckBox();
            this.enableTimerAutoDisconnectCheckBox = new System.Windows.Forms.CheckBox();
            this.enableFaxModeCheckBox = new System.Windows.Forms.CheckBox();
            this.autoConnectCheckBox = new System.Windows.Forms.CheckBox();
            this.enableDTMFCheckBox = new System.Windows.Forms.CheckBox();
            this.enableBusyForIncomingCheckBox = new System.Windows.Forms.CheckBox();
            this.disableOutgoingLinkCheckBox = new System.Windows.Forms.CheckBox();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.navComboBoxPanel.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.applyButton);
            this.panel1.Controls.Add(this.prevSLButton);
            this.panel1.Controls.Add(this.nextSLButton);
            this.panel1.Controls.Add(this.okButton);
            this.panel1.Controls.Add(this.cancelButton);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 480);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(544, 30);
            this.panel1.TabIndex = 6;
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(378, 3);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(75, 23);
            this.applyButton.TabIndex = 4;
            this.applyButton.Text = "Применить";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // prevSLButton
            // 
            this.prevSLButton.Location = new System.Drawing.Point(156, 4);
            this.prevSLButton.Name = "prevSLButton";
            this.prevSLButton.Size = new System.Drawing.Size(75, 21);
            this.prevSLButton.TabIndex = 2;
            this.prevSLButton.Text = "<<";
            this.prevSLButton.Click += new System.EventHandler(this.prevSLButton_Click);
            // 
            // nextSLButton
            // 
            this.nextSLButton.Location = new System.Drawing.Point(253, 4);
            this.nextSLButton.Name = "nextSLButton";
            this.nextSLButton.Size = new System.Drawing.Size(75, 21);
            this.nextSLButton.TabIndex = 3;
            this.nextSLButton.Text = ">>";
            this.nextSLButton.Click += new System.EventHandler(this.button1_Click);
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.okButton.Location = new System.Drawing.Point(467, 3);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(64, 23);
            this.okButton.TabIndex = 5;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(8, 3);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(96, 23);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "Отмена";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.GroupSLListTextBox);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.clearBlockSLsButton);
            this.panel2.Controls.Add(this.blockSLComboBox);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.eNameTextBox);
            this.panel2.Controls.Add(this.label13);
            this.panel2.Controls.Add(this.rNameTextBox);
            this.panel2.Controls.Add(this.label12);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.autoDialTextBox);
            this.panel2.Controls.Add(this.groupBox2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(544, 480);
            this.panel2.TabIndex = 7;
            // 
            // GroupSLListTextBox
            // 
            this.GroupSLListTextBox.Location = new System.Drawing.Point(360, 233);
            this.GroupSLListTextBox.Name = "GroupSLListTextBox";
            this.GroupSLListTextBox.ReadOnly = true;
            this.GroupSLListTextBox.Size = new System.Drawing.Size(168, 20);
            this.GroupSLListTextBox.TabIndex = 28;
            this.toolTip1.SetToolTip(this.GroupSLListTextBox, "Группы, в которые включена данная СЛ");
            this.GroupSLListTextBox.DoubleClick += new System.EventHandler(this.textBox1_DoubleClick);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(360, 217);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(62, 13);
            this.label7.TabIndex = 28;
            this.label7.Text = "Группы СЛ";
            // 
            // clearBlockSLsButton
            // 
            this.clearBlockSLsButton.Location = new System.Drawing.Point(512, 136);
            this.clearBlockSLsButton.Name = "clearBlockSLsButton";
            this.clearBlockSLsButton.Size = new System.Drawing.Size(14, 20);
            this.clearBlockSLsButton.TabIndex = 26;
            this.clearBlockSLsButton.Text = "!";
            this.toolTip1.SetToolTip(this.clearBlockSLsButton, "Очистка сблокированных СЛ 00 000 по ВСЕЙ АТС.");
            this.clearBlockSLsButton.UseVisualStyleBackColor = true;
            this.clearBlockSLsButton.Click += new System.EventHandler(this.clearBlockSLsButton_Click);
            // 
            // blockSLComboBox
            // 
            this.blockSLComboBox.FormattingEnabled = true;
            this.blockSLComboBox.Location = new System.Drawing.Point(360, 136);
            this.blockSLComboBox.Name = "blockSLComboBox";
            this.blockSLComboBox.Size = new System.Drawing.Size(136, 21);
            this.blockSLComboBox.TabIndex = 25;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(360, 118);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 13);
            this.label1.TabIndex = 25;
            this.label1.Text = "Сблокированная СЛ";
            // 
            // eNameTextBox
            // 
            this.eNameTextBox.Location = new System.Drawing.Point(360, 82);
            this.eNameTextBox.MaxLength = 23;
            this.eNameTextBox.Name = "eNameTextBox";
            this.eNameTextBox.Size = new System.Drawing.Size(168, 20);
            this.eNameTextBox.TabIndex = 24;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(360, 63);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(47, 16);
            this.label13.TabIndex = 24;
            this.label13.Text = "Name:";
            // 
            // rNameTextBox
            // 
            this.rNameTextBox.Location = new System.Drawing.Point(360, 33);
            this.rNameTextBox.MaxLength = 23;
            this.rNameTextBox.Name = "rNameTextBox";
            this.rNameTextBox.Size = new System.Drawing.Size(167, 20);
            this.rNameTextBox.TabIndex = 23;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(360, 12);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(40, 15);
            this.label12.TabIndex = 23;
            this.label12.Text = "Имя:";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(13, 302);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(148, 12);
            this.label6.TabIndex = 29;
            this.label6.Text = "Наведение вх. вызова";
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.label5);
            this.panel4.Controls.Add(this.label4);
            this.panel4.Controls.Add(this.label3);
            this.panel4.Controls.Add(this.label17);
            this.panel4.Controls.Add(this.navComboBoxPanel);
            this.panel4.Controls.Add(this.label16);
            this.panel4.Controls.Add(this.label15);
            this.panel4.Location = new System.Drawing.Point(9, 320);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(519, 152);
            this.panel4.TabIndex = 30;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label5.Location = new System.Drawing.Point(9, 115);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(47, 15);
            this.label5.TabIndex = 30;
            this.label5.Text = "Особый";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label4.Location = new System.Drawing.Point(8, 84);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 15);
            this.label4.TabIndex = 30;
            this.label4.Text = "Выходной";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label3.Location = new System.Drawing.Point(8, 51);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 15);
            this.label3.TabIndex = 30;
            this.label3.Text = "Будний";
            // 
            // label17
            // 
            this.label17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label17.Location = new System.Drawing.Point(75, 24);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(436, 15);
            this.label17.TabIndex = 30;
            this.label17.Text = "     1            2            3            4             5            6            7             8 " +
                "           9           10";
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
            this.navComboBoxPanel.Location = new System.Drawing.Point(75, 41);
            this.navComboBoxPanel.Name = "navComboBoxPanel";
            this.navComboBoxPanel.Size = new System.Drawing.Size(436, 103);
            this.navComboBoxPanel.TabIndex = 30;
            // 
            // nav28ComboBox
            // 
            this.nav28ComboBox.DropDownWidth = 120;
            this.nav28ComboBox.Location = new System.Drawing.Point(346, 71);
            this.nav28ComboBox.Name = "nav28ComboBox";
            this.nav28ComboBox.Size = new System.Drawing.Size(41, 21);
            this.nav28ComboBox.TabIndex = 56;
            // 
            // nav29ComboBox
            // 
            this.nav29ComboBox.DropDownWidth = 120;
            this.nav29ComboBox.Location = new System.Drawing.Point(388, 71);
            this.nav29ComboBox.Name = "nav29ComboBox";
            this.nav29ComboBox.Size = new System.Drawing.Size(41, 21);
            this.nav29ComboBox.TabIndex = 59;
            // 
            // nav18ComboBox
            // 
            this.nav18ComboBox.DropDownWidth = 120;
            this.nav18ComboBox.Location = new System.Drawing.Point(346, 40);
            this.nav18ComboBox.Name = "nav18ComboBox";
            this.nav18ComboBox.Size = new System.Drawing.Size(41, 21);
            this.nav18ComboBox.TabIndex = 55;
            // 
            // nav09ComboBox
            // 
            this.nav09ComboBox.DropDownWidth = 120;
            this.nav09ComboBox.Location = new System.Drawing.Point(388, 8);
            this.nav09ComboBox.Name = "nav09ComboBox";
            this.nav09ComboBox.Size = new System.Drawing.Size(41, 21);
            this.nav09ComboBox.TabIndex = 57;
            // 
            // nav19ComboBox
            // 
            this.nav19ComboBox.DropDownWidth = 120;
            this.nav19ComboBox.Location = new System.Drawing.Point(388, 40);
            this.nav19ComboBox.Name = "nav19ComboBox";
            this.nav19ComboBox.Size = new System.Drawing.Size(41, 21);
            this.nav19ComboBox.TabIndex = 58;
            // 
            // nav08ComboBox
            // 
            this.nav08ComboBox.DropDownWidth = 120;
            this.nav08ComboBox.Location = new System.Drawing.Point(346, 8);
            this.nav08ComboBox.Name = "nav08ComboBox";
            this.nav08ComboBox.Size = new System.Drawing.Size(41, 21);
            this.nav08ComboBox.TabIndex = 54;
            // 
            // nav26ComboBox
            // 
            this.nav26ComboBox.DropDownWidth = 120;
            this.nav26ComboBox.Location = new System.Drawing.Point(260, 71);
            this.nav26ComboBox.Name = "nav26ComboBox";
            this.nav26ComboBox.Size = new System.Drawing.Size(41, 21);
            this.nav26ComboBox.TabIndex = 50;
            // 
            // nav27ComboBox
            // 
            this.nav27ComboBox.DropDownWidth = 120;
            this.nav27ComboBox.Location = new System.Drawing.Point(303, 71);
            this.nav27ComboBox.Name = "nav27ComboBox";
            this.nav27ComboBox.Size = new System.Drawing.Size(41, 21);
            this.nav27ComboBox.TabIndex = 53;
            // 
            // nav16ComboBox
            // 
            this.nav16ComboBox.DropDownWidth = 120;
            this.nav16ComboBox.Location = new System.Drawing.Point(260, 40);
            this.nav16ComboBox.Name = "nav16ComboBox";
            this.nav16ComboBox.Size = new System.Drawing.Size(41, 21);
            this.nav16ComboBox.TabIndex = 49;
            // 
            // nav07ComboBox
            // 
            this.nav07ComboBox.DropDownWidth = 120;
            this.nav07ComboBox.Location = new System.Drawing.Point(303, 8);
            this.nav07ComboBox.Name = "nav07ComboBox";
            this.nav07ComboBox.Size = new System.Drawing.Size(41, 21);
            this.nav07ComboBox.TabIndex = 51;
            // 
            // nav17ComboBox
            // 
            this.nav17ComboBox.DropDownWidth = 120;
            this.nav17ComboBox.Location = new System.Drawing.Point(303, 40);
            this.nav17ComboBox.Name = "nav17ComboBox";
            this.nav17ComboBox.Size = new System.Drawing.Size(41, 21);
            this.nav17ComboBox.TabIndex = 52;
            // 
            // nav06ComboBox
            // 
            this.nav06ComboBox.DropDownWidth = 120;
            this.nav06ComboBox.Location = new System.Drawing.Point(260, 8);
            this.nav06ComboBox.Name = "nav06ComboBox";
            this.nav06ComboBox.Size = new System.Drawing.Size(41, 21);
            this.nav06ComboBox.TabIndex = 48;
            // 
            // nav24ComboBox
            // 
            this.nav24ComboBox.DropDownWidth = 120;
            this.nav24ComboBox.Location = new System.Drawing.Point(174, 71);
            this.nav24ComboBox.Name = "nav24ComboBox";
            this.nav24ComboBox.Size = new System.Drawing.Size(41, 21);
            this.nav24ComboBox.TabIndex = 44;
            // 
            // nav25ComboBox
            // 
            this.nav25ComboBox.DropDownWidth = 120;
            this.nav25ComboBox.Location = new System.Drawing.Point(217, 71);
            this.nav25ComboBox.Name = "nav25ComboBox";
            this.nav25ComboBox.Size = new System.Drawing.Size(41, 21);
            this.nav25ComboBox.TabIndex = 47;
            // 
            // nav14ComboBox
            // 
            this.nav14ComboBox.DropDownWidth = 120;
            this.nav14ComboBox.Location = new System.Drawing.Point(174, 40);
            this.nav14ComboBox.Name = "nav14ComboBox";
            this.nav14ComboBox.Size = new System.Drawing.Size(41, 21);
            this.nav14ComboBox.TabIndex = 43;
            // 
            // nav05ComboBox
            // 
            this.nav05ComboBox.DropDownWidth = 120;
            this.nav05ComboBox.Location = new System.Drawing.Point(217, 8);
            this.nav05ComboBox.Name = "nav05ComboBox";
            this.nav05ComboBox.Size = new System.Drawing.Size(41, 21);
            this.nav05ComboBox.TabIndex = 45;
            // 
            // nav15ComboBox
            // 
            this.nav15ComboBox.DropDownWidth = 120;
            this.nav15ComboBox.Location = new System.Drawing.Point(217, 40);
            this.nav15ComboBox.Name = "nav15ComboBox";
            this.nav15ComboBox.Size = new System.Drawing.Size(41, 21);
            this.nav15ComboBox.TabIndex = 46;
            // 
            // nav04ComboBox
            // 
            this.nav04ComboBox.DropDownWidth = 120;
            this.nav04ComboBox.Location = new System.Drawing.Point(174, 8);
            this.nav04ComboBox.Name = "nav04ComboBox";
            this.nav04ComboBox.Size = new System.Drawing.Size(41, 21);
            this.nav04ComboBox.TabIndex = 42;
            // 
            // nav22ComboBox
            // 
            this.nav22ComboBox.DropDownWidth = 120;
            this.nav22ComboBox.Location = new System.Drawing.Point(88, 71);
            this.nav22ComboBox.Name = "nav22ComboBox";
            this.nav22ComboBox.Size = new System.Drawing.Size(41, 21);
            this.nav22ComboBox.TabIndex = 38;
            // 
            // nav23ComboBox
            // 
            this.nav23ComboBox.DropDownWidth = 120;
            this.nav23ComboBox.Location = new System.Drawing.Point(131, 71);
            this.nav23ComboBox.Name = "nav23ComboBox";
            this.nav23ComboBox.Size = new System.Drawing.Size(41, 21);
            this.nav23ComboBox.TabIndex = 41;
            // 
            // nav12ComboBox
            // 
            this.nav12ComboBox.DropDownWidth = 120;
            this.nav12ComboBox.Location = new System.Drawing.Point(88, 40);
            this.nav12ComboBox.Name = "nav12ComboBox";
            this.nav12ComboBox.Size = new System.Drawing.Size(41, 21);
            this.nav12ComboBox.TabIndex = 37;
            // 
            // nav03ComboBox
            // 
            this.nav03ComboBox.DropDownWidth = 120;
            this.nav03ComboBox.Location = new System.Drawing.Point(131, 8);
            this.nav03ComboBox.Name = "nav03ComboBox";
            this.nav03ComboBox.Size = new System.Drawing.Size(41, 21);
            this.nav03ComboBox.TabIndex = 39;
            // 
            // nav13ComboBox
            // 
            this.nav13ComboBox.DropDownWidth = 120;
            this.nav13ComboBox.Location = new System.Drawing.Point(131, 40);
            this.nav13ComboBox.Name = "nav13ComboBox";
            this.nav13ComboBox.Size = new System.Drawing.Size(41, 21);
            this.nav13ComboBox.TabIndex = 40;
            // 
            // nav02ComboBox
            // 
            this.nav02ComboBox.DropDownWidth = 120;
            this.nav02ComboBox.Location = new System.Drawing.Point(88, 8);
            this.nav02ComboBox.Name = "nav02ComboBox";
            this.nav02ComboBox.Size = new System.Drawing.Size(41, 21);
            this.nav02ComboBox.TabIndex = 36;
            // 
            // nav20ComboBox
            // 
            this.nav20ComboBox.DropDownWidth = 120;
            this.nav20ComboBox.Location = new System.Drawing.Point(2, 71);
            this.nav20ComboBox.Name = "nav20ComboBox";
            this.nav20ComboBox.Size = new System.Drawing.Size(41, 21);
            this.nav20ComboBox.TabIndex = 32;
            // 
            // nav21ComboBox
            // 
            this.nav21ComboBox.DropDownWidth = 120;
            this.nav21ComboBox.Location = new System.Drawing.Point(45, 71);
            this.nav21ComboBox.Name = "nav21ComboBox";
            this.nav21ComboBox.Size = new System.Drawing.Size(41, 21);
            this.nav21ComboBox.TabIndex = 35;
            // 
            // nav10ComboBox
            // 
            this.nav10ComboBox.DropDownWidth = 120;
            this.nav10ComboBox.Location = new System.Drawing.Point(2, 40);
            this.nav10ComboBox.Name = "nav10ComboBox";
            this.nav10ComboBox.Size = new System.Drawing.Size(41, 21);
            this.nav10ComboBox.TabIndex = 31;
            // 
            // nav01ComboBox
            // 
            this.nav01ComboBox.DropDownWidth = 120;
            this.nav01ComboBox.Location = new System.Drawing.Point(45, 8);
            this.nav01ComboBox.Name = "nav01ComboBox";
            this.nav01ComboBox.Size = new System.Drawing.Size(41, 21);
            this.nav01ComboBox.TabIndex = 33;
            // 
            // nav11ComboBox
            // 
            this.nav11ComboBox.DropDownWidth = 120;
            this.nav11ComboBox.Location = new System.Drawing.Point(45, 40);
            this.nav11ComboBox.Name = "nav11ComboBox";
            this.nav11ComboBox.Size = new System.Drawing.Size(41, 21);
            this.nav11ComboBox.TabIndex = 34;
            // 
            // nav00ComboBox
            // 
            this.nav00ComboBox.DropDownWidth = 120;
            this.nav00ComboBox.Location = new System.Drawing.Point(2, 8);
            this.nav00ComboBox.Name = "nav00ComboBox";
            this.nav00ComboBox.Size = new System.Drawing.Size(41, 21);
            this.nav00ComboBox.TabIndex = 30;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(200, 4);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(100, 14);
            this.label16.TabIndex = 30;
            this.label16.Text = "Временные зоны";
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(6, 8);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(30, 32);
            this.label15.TabIndex = 30;
            this.label15.Text = "Тип дня";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(360, 172);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(166, 17);
            this.label2.TabIndex = 27;
            this.label2.Text = "Автонабор (15 символов)";
            // 
            // autoDialTextBox
            // 
            this.autoDialTextBox.Location = new System.Drawing.Point(360, 192);
            this.autoDialTextBox.MaxLength = 15;
            this.autoDialTextBox.Name = "autoDialTextBox";
            this.autoDialTextBox.Size = new System.Drawing.Size(167, 20);
            this.autoDialTextBox.TabIndex = 27;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.enableUse09xxForDISACheckBox);
            this.groupBox2.Controls.Add(this.enableUse08xxForDISACheckBox);
            this.groupBox2.Controls.Add(this.enableUse07xxForDISACheckBox);
            this.groupBox2.Controls.Add(this.enableUseSLForTransitCheckBox);
            this.groupBox2.Controls.Add(this.enableHoldOffLastDigitCheckBox);
            this.groupBox2.Controls.Add(this.enableKvantLineCheckBox);
            this.groupBox2.Controls.Add(this.enableDISAAcclaimCheckBox);
            this.groupBox2.Controls.Add(this.disablePauseAfter8CheckBox);
            this.groupBox2.Controls.Add(this.disableDISAOffAfterBusyCheckBox);
            this.groupBox2.Controls.Add(this.enableDISAModeCheckBox);
            this.groupBox2.Controls.Add(this.enableReplacementSignalCheckBox);
            this.groupBox2.Controls.Add(this.enableTimerAutoDisconnectCheckBox);
            this.groupBox2.Controls.Add(this.enableFaxModeCheckBox);
            this.groupBox2.Controls.Add(this.autoConnectCheckBox);
            this.groupBox2.Controls.Add(this.enableDTMFCheckBox);
            this.groupBox2.Controls.Add(this.enableBusyForIncomingCheckBox);
            this.groupBox2.Controls.Add(this.disableOutgoingLinkCheckBox);
            this.groupBox2.Location = new System.Drawing.Point(8, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(344, 293);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Триггерные установки.";
            // 
            // enableUse09xxForDISACheckBox
            // 
            this.enableUse09xxForDISACheckBox.Location = new System.Drawing.Point(8, 272);
            this.enableUse09xxForDISACheckBox.Name = "enableUse09xxForDISACheckBox";
            this.enableUse09xxForDISACheckBox.Size = new System.Drawing.Size(328, 16);
            this.enableUse09xxForDISACheckBox.TabIndex = 22;
            this.enableUse09xxForDISACheckBox.Text = "Разрешение использования № 090(0)-099(9) для DISA";
            // 
            // enableUse08xxForDISACheckBox
            // 
            this.enableUse08xxForDISACheckBox.Location = new System.Drawing.Point(8, 256);
            this.enableUse08xxForDISACheckBox.Name = "enableUse08xxForDISACheckBox";
            this.enableUse08xxForDISACheckBox.Size = new System.Drawing.Size(328, 16);
            this.enableUse08xxForDISACheckBox.TabIndex = 21;
            this.enableUse08xxForDISACheckBox.Text = "Разрешение использования № 080(0)-089(9) для DISA";
            // 
            // enableUse07xxForDISACheckBox
            // 
            this.enableUse07xxForDISACheckBox.Location = new System.Drawing.Point(8, 240);
            this.enableUse07xxForDISACheckBox.Name = "enableUse07xxForDISACheckBox";
            this.enableUse07xxForDISACheckBox.Size = new System.Drawing.Size(328, 16);
            this.enableUse07xxForDISACheckBox.TabIndex = 20;
            this.enableUse07xxForDISACheckBox.Text = "Разрешение использования № 070(0)-079(9) для DISA";
            // 
            // enableUseSLForTransitCheckBox
            // 
            this.enableUseSLForTransitCheckBox.Location = new System.Drawing.Point(8, 224);
            this.enableUseSLForTransitCheckBox.Name = "enableUseSLForTransitCheckBox";
            this.enableUseSLForTransitCheckBox.Size = new System.Drawing.Size(328, 16);
            this.enableUseSLForTransitCheckBox.TabIndex = 19;
            this.enableUseSLForTransitCheckBox.Text = "Разрешение участия данной СЛ в функции транзита ";
            // 
            // enableHoldOffLastDigitCheckBox
            // 
            this.enableHoldOffLastDigitCheckBox.Location = new System.Drawing.Point(8, 208);
            this.enableHoldOffLastDigitCheckBox.Name = "enableHoldOffLastDigitCheckBox";
            this.enableHoldOffLastDigitCheckBox.Size = new System.Drawing.Size(328, 16);
            this.enableHoldOffLastDigitCheckBox.TabIndex = 18;
            this.enableHoldOffLastDigitCheckBox.Text = "Разрешение удержания последней цифры";
            // 
            // enableKvantLineCheckBox
            // 
            this.enableKvantLineCheckBox.Location = new System.Drawing.Point(8, 192);
            this.enableKvantLineCheckBox.Name = "enableKvantLineCheckBox";
            this.enableKvantLineCheckBox.Size = new System.Drawing.Size(328, 16);
            this.enableKvantLineCheckBox.TabIndex = 17;
            this.enableKvantLineCheckBox.Text = "Тип линии \"Квант\"";
            // 
            // enableDISAAcclaimCheckBox
            // 
            this.enableDISAAcclaimCheckBox.Location = new System.Drawing.Point(8, 160);
            this.enableDISAAcclaimCheckBox.Name = "enableDISAAcclaimCheckBox";
            this.enableDISAAcclaimCheckBox.Size = new System.Drawing.Size(328, 16);
            this.enableDISAAcclaimCheckBox.TabIndex = 15;
            this.enableDISAAcclaimCheckBox.Text = "Подача сигнала приветствия для входящей DISA";
            // 
            // disablePauseAfter8CheckBox
            // 
            this.disablePauseAfter8CheckBox.Location = new System.Drawing.Point(8, 144);
            this.disablePauseAfter8CheckBox.Name = "disablePauseAfter8CheckBox";
            this.disablePauseAfter8CheckBox.Size = new System.Drawing.Size(328, 16);
            this.disablePauseAfter8CheckBox.TabIndex = 14;
            this.disablePauseAfter8CheckBox.Text = "Ожидать гудка после цифры межгорода";
            this.toolTip1.SetToolTip(this.disablePauseAfter8CheckBox, "Ожидать гудка после цифры межгорода при АВТОМАТИЧЕСКОМ наборе (зап. книжка, напри" +
                    "мер).");
            // 
            // disableDISAOffAfterBusyCheckBox
            // 
            this.disableDISAOffAfterBusyCheckBox.Location = new System.Drawing.Point(8, 128);
            this.disableDISAOffAfterBusyCheckBox.Name = "disableDISAOffAfterBusyCheckBox";
            this.disableDISAOffAfterBusyCheckBox.Size = new System.Drawing.Size(328, 16);
            this.disableDISAOffAfterBusyCheckBox.TabIndex = 13;
            this.disableDISAOffAfterBusyCheckBox.Text = "Запрет откл. DISA при обнаружении сигнала \"Отбой\"";
            // 
            // enableDISAModeCheckBox
            // 
            this.enableDISAModeCheckBox.Location = new System.Drawing.Point(8, 112);
            this.enableDISAModeCheckBox.Name = "enableDISAModeCheckBox";
            this.enableDISAModeCheckBox.Size = new System.Drawing.Size(328, 16);
            this.enableDISAModeCheckBox.TabIndex = 12;
            this.enableDISAModeCheckBox.Text = "Включение режима \"DISA\"";
            // 
            // enableReplacementSignalCheckBox
            // 
            this.enableReplacementSignalCheckBox.Location = new System.Drawing.Point(8, 176);
            this.enableReplacementSignalCheckBox.Name = "enableReplacementSignalCheckBox";
            this.enableReplacementSignalCheckBox.Size = new System.Drawing.Size(328, 16);
            this.enableReplacementSignalCheckBox.TabIndex = 16;
            this.enableReplacementSignalCheckBox.Text = "Разрешение замещения сигнала";
            // 
            // enableTimerAutoDisconnectCheckBox
            // 
            this.enableTimerAutoDisconnectCheckBox.Location = new System.Drawing.Point(8, 32);
            this.enableTimerAutoDisconnectCheckBox.Name = "enableTimerAutoDisconnectCheckBox";
            this.enableTimerAutoDisconnectCheckBox.Size = new System.Drawing.Size(328, 16);
            this.enableTimerAutoDisconnectCheckBox.TabIndex = 7;
            this.enableTimerAutoDisconnectCheckBox.Text = "Возможность разрыва разговора через установленное время.";
            // 
            // enableFaxModeCheckBox
            // 
            this.enableFaxModeCheckBox.Location = new System.Drawing.Point(8, 48);
            this.enableFaxModeCheckBox.Name = "enableFaxModeCheckBox";
            this.enableFaxModeCheckBox.Size = new System.Drawing.Size(328, 16);
            this.enableFaxModeCheckBox.TabIndex = 8;
            this.enableFaxModeCheckBox.Text = "Режим ФАКС";
            // 
            // autoConnectCheckBox
            // 
            this.autoConnectCheckBox.Location = new System.Drawing.Point(8, 64);
            this.autoConnectCheckBox.Name = "autoConnectCheckBox";
            this.autoConnectCheckBox.Size = new System.Drawing.Size(328, 16);
            this.autoConnectCheckBox.TabIndex = 9;
            this.autoConnectCheckBox.Text = "Автоматическое подключение к конференции";
            // 
            // enableDTMFCheckBox
            // 
            this.enableDTMFCheckBox.Location = new System.Drawing.Point(8, 80);
            this.enableDTMFCheckBox.Name = "enableDTMFCheckBox";
            this.enableDTMFCheckBox.Size = new System.Drawing.Size(328, 16);
            this.enableDTMFCheckBox.TabIndex = 10;
            this.enableDTMFCheckBox.Text = "Разрешение тонального набора";
            // 
            // enableBusyForIncomingCheckBox
            // 
            this.enableBusyForIncomingCheckBox.Location = new System.Drawing.Point(8, 96);
            this.enableBusyForIncomingCheckBox.Name = "enableBusyForIncomingCheckBox";
            this.enableBusyForIncomingCheckBox.Size = new System.Drawing.Size(328, 16);
            this.enableBusyForIncomingCheckBox.TabIndex = 11;
            this.enableBusyForIncomingCheckBox.Text = "Разрешение отбоя входящего вызова";
            // 
            // disableOutgoingLinkCheckBox
            // 
            this.disableOutgoingLinkCheckBox.Location = new System.Drawing.Point(8, 16);
            this.disableOutgoingLinkCheckBox.Name = "disableOutgoingLinkCheckBox";
            this.disableOutgoingLinkCheckBox.Size = new System.Drawing.Size(328, 16);
            this.disableOutgoingLinkCheckBox.TabIndex = 6;
            this.disableOutgoingLinkCheckBox.Text = "Запрет исходящей связи";
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "D:\\Work\\Work\\VC.NET\\WinConf500\\WinConf500\\WinConf500_Help.chm";
            // 
            // TSLForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(544, 510);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.helpProvider1.SetHelpKeyword(this, "sl_options.htm");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "TSLForm";
            this.helpProvider1.SetShowHelp(this, true);
            this.Text = "TSLForm";
            this.Activated += new System.EventHandler(this.TSLForm_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.TSLForm_Closing);
            this.Deactivate += new System.EventHandler(this.TSLForm_Deactivate);
            this.Load += new System.EventHandler(this.TSLForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.navComboBoxPanel.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Rebuilds the blocked-SL drop-down from the station's analog SL list. The list holds only
		/// the ports that exist when options.realConfig is set, and every port otherwise. The entry
		/// for tableNum is removed from a clone of that list, so an SL is never offered as its own
		/// blocked partner. The leading empty item means "none", and SetBlockSL and Apply both rely
		/// on that.
		/// </summary>
		private void LoadBlockSLsSet()
		{
			TPortList ports;

            blockSLComboBox.Items.Clear();
            blockSLComboBox.Refresh();

			if (atsList.options.realConfig)
				ports = atsList.currentATSData.atsStructure.GetExistAnalogSLList().Clone();
			else
				ports = atsList.currentATSData.atsStructure.GetAllAnalogSLList().Clone();

			ports.Remove(ports.FindIndexOfApp(tableNum));

			blockSLComboBox.Items.Add("");
			for (int i = 0; i < ports.Count; i++)
				blockSLComboBox.Items.Add(ports[i].SLAppNum);
		}

		/// <summary>
		/// Makes the chosen blocked SL belong to this SL alone. Each other SL in the same analog
		/// list whose blocked SL resolves to the same app number has its setting deleted. This runs
		/// before SetSLSettings stores the new choice for tableNum.
		/// </summary>
		private void ClearErrBlockSL(TPort bsl)
		{
			string appNum = bsl.ToString();
			TPortList ports;

			if (atsList.options.realConfig)
				ports = atsList.currentATSData.atsStructure.GetExistAnalogSLList().Clone();
			else
				ports = atsList.currentATSData.atsStructure.GetAllAnalogSLList().Clone();

			ports.Remove(ports.FindIndexOfApp(tableNum));

			for (int i = 0; i < ports.Count; i++)
			{
				// GetBlockSL can return null for an SL with no partner; tmpAppNum then stays null
				// and never equals appNum.
				TPort tmpBSL = atsList.currentATSData.sl.GetBlockSL(ports[i].appNum);

				string tmpAppNum;
				if (tmpBSL != null)
					tmpAppNum = TCommonFunctions.GetAppNumBySLNum(tmpBSL.SLAppNum);
				else tmpAppNum = null;

				if (appNum == tmpAppNum)
					atsList.currentATSData.sl.DeleteBlockSL(ports[i].appNum);
			}
		}

		/// <summary>
		/// Selects the stored partner in the drop-down, or the empty "none" item when the SL has
		/// none. If the stored value is not among the items, IndexOf gives -1 and the combo box is
		/// left with no selection.
		/// </summary>
		private void SetBlockSL()
		{
            string sIdx = atsList.currentATSData.sl.GetBlockSL(tableNum);
            if (sIdx != null)
            {
                int SLIdx = blockSLComboBox.Items.IndexOf(sIdx);
                blockSLComboBox.SelectedIndex = SLIdx;
            }
            else
                blockSLComboBox.SelectedIndex = 0;
		}

		/// <summary>
		/// Loads tableNum into every control. Exceptions are shown in a message box and not
		/// rethrown. ResetStartParams is outside the try block, so it runs after a failed load as
		/// well.
		/// </summary>
		public void Reload()
		{

			try
			{
				SetButtonsOptions();
				InLoad = true;

                GroupSLListTextBox.Text = atsList.currentATSData.slGroup.GetSLGroupListInclusivePort(tableNum);

                autoDialTextBox.MaxLength = 60;
				// The help file is looked up in the program's start directory rather than a fixed
				// path.
				helpProvider1.HelpNamespace = atsList.options.startDir + "\\WinConf500_Help.chm";
				helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
				helpProvider1.SetHelpKeyword(this, "sl_options.htm");

                rNameTextBox.MaxLength = 23;
                eNameTextBox.MaxLength = 23;
                // The auto-dial limit comes from TCONST.SL_AUTODIAL_LEN, which is also the length
                // passed to the check in Apply.
                autoDialTextBox.MaxLength = OtherFunc.TCONST.SL_AUTODIAL_LEN;

				this.Text = "СЛ " + TCommonFunctions.GetSLNumByPortNum(tableNum.ToString()) + "; " +
					atsList.currentATSData.names.GetRName(tableNum.ToString()) + "; " +
					atsList.currentATSData.names.GetEName(tableNum.ToString());

				// LoadBlockSLsSet must run before SetBlockSL, because SetBlockSL searches the
				// items that LoadBlockSLsSet adds.
				LoadBlockSLsSet();

				TCommonFunctions.SetPatternDirTableInNavComboBoxPanel(navComboBoxPanel, atsList.currentATSData);
				int idx = atsList.currentATSData.sl.GetIdx(tableNum);

				rNameTextBox.Text = atsList.currentATSData.names.GetRName(tableNum.ToString());
				eNameTextBox.Text = atsList.currentATSData.names.GetEName(tableNum.ToString());

				// GetIdx returns -1 when tableNum has no record in the sl table. The flags, the
				// grid and the auto-dial box are then left as they were, and only an error is
				// shown.
				if (idx != -1)
				{
					disableOutgoingLinkCheckBox.Checked = atsList.currentATSData.sl.GetDisableOutgoingLink(tableNum);
					enableTimerAutoDisconnectCheckBox.Checked = atsList.currentATSData.sl.GetEnableTimerAutoDisconnect(tableNum);
					enableFaxModeCheckBox.Checked = atsList.currentATSData.sl.GetEnableFaxMode(tableNum);
					autoConnectCheckBox.Checked = atsList.currentATSData.sl.GetEnableTarifIncoming(tableNum);
					enableDTMFCheckBox.Checked = atsList.currentATSData.sl.GetEnableDTMF(tableNum);
					enableBusyForIncomingCheckBox.Checked = atsList.currentATSData.sl.GetEnableBusyForIncoming(tableNum);
					enableDISAModeCheckBox.Checked = atsList.currentATSData.sl.GetEnableDISAMode(tableNum);
					disableDISAOffAfterBusyCheckBox.Checked = atsList.currentATSData.sl.GetDisableDISAOffAfterBusy(tableNum);
					// The "wait for tone after the long-distance digit" box is bound to the
					// enablePauseAfter8 value. Apply writes it back to the same field.
					disablePauseAfter8CheckBox.Checked = atsList.currentATSData.sl.GetEnablePauseAfter8(tableNum);
					enableDISAAcclaimCheckBox.Checked = atsList.currentATSData.sl.GetEnableDISAAcclaim(tableNum);
					enableReplacementSignalCheckBox.Checked = atsList.currentATSData.sl.GetEnableReplacementSignal(tableNum);
					enableKvantLineCheckBox.Checked = atsList.currentATSData.sl.GetEnableKvantLine(tableNum);
					enableHoldOffLastDigitCheckBox.Checked = atsList.currentATSData.sl.GetEnableHoldOffLastDigit(tableNum);
					enableUseSLForTransitCheckBox.Checked = atsList.currentATSData.sl.GetEnableUseSLForTransit(tableNum);
					enableUse07xxForDISACheckBox.Checked = atsList.currentATSData.sl.GetEnableUse07xxForDISA(tableNum);
					enableUse08xxForDISACheckBox.Checked = atsList.currentATSData.sl.GetEnableUse08xxForDISA(tableNum);
					enableUse09xxForDISACheckBox.Checked = atsList.currentATSData.sl.GetEnableUse09xxForDISA(tableNum);
					
					
					SetBlockSL();

					// The grid is filled only when calendar user data exists; its time-zone
					// strings feed the tooltips. Otherwise the whole panel is disabled.
					if (atsList.currentATSData.calendarException.IsUserDataPresent())
						TCommonFunctions.SetDirTableInNavComboBoxPanel
							(
							navComboBoxPanel, 
							atsList.currentATSData.sl.userList[idx].directionsTableArr,
							toolTip1, 
							atsList.currentATSData.calendarException.userStruct.GetTimeZoneStringTable()
							);
					else navComboBoxPanel.Enabled = false;

					autoDialTextBox.Text = atsList.currentATSData.sl.GetAutoDial(tableNum);
				}
				else MessageBox.Show("Нет такой СЛ!", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
					
				InLoad = false;
			}
			catch (Exception err)
			{
				MessageBox.Show("При загрузке формы СЛ произошла ошибка (" + err.Message + ").", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			Params.ResetStartParams(); 
		}

		/// <summary>
		/// Turns off paging at the ends of sl.userList by comparing tableNum with the first and
		/// last entries' appNum. For example, with entries 5, 7 and 9 and tableNum 9, &lt;&lt;
		/// stays enabled and &gt;&gt; is disabled. An empty list disables both buttons.
		/// </summary>
		private void SetButtonsOptions()
		{
			System.Collections.Generic.List<TATSData.TSL.TUserStruct> userList = atsList.currentATSData.sl.userList;

			if (userList.Count == 0)
			{
				prevSLButton.Enabled = nextSLButton.Enabled = false;
				return;
			}

			int firstPort = Convert.ToInt32(userList[0].thisSL.appNum);
			int lastPort = Convert.ToInt32(userList[userList.Count - 1].thisSL.appNum);

			if (tableNum == firstPort)
				prevSLButton.Enabled = false;
			else
				prevSLButton.Enabled = true;

			if (tableNum == lastPort)
				nextSLButton.Enabled = false;
			else
				nextSLButton.Enabled = true;
		}

		private void TSLForm_Load(object sender, System.EventArgs e)
		{
			Reload();
		}
		
		/// <summary>
		/// Resets Params before closing, so the Closing handler's Sure call finds no changes and
		/// closes without asking.
		/// </summary>
		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			Params.ResetStartParams();
			this.Close();
		}

		/// <summary>
		/// Validates the auto-dial text first; a non-empty result from
		/// VerifyExtNumSyntaxForStupidPause is the error shown to the user. A fresh TUserStruct is
		/// then built from every control and stored with SetSLSettings. Returns false when
		/// validation fails, when the SL has no record, or when storing throws. Only a true result
		/// refreshes the main form and sets Changed.
		/// </summary>
		private bool Apply()
		{
			string s;
			if ((s = TCommonFunctions.VerifyExtNumSyntaxForStupidPause(autoDialTextBox.Text, OtherFunc.TCONST.SL_AUTODIAL_LEN)) != "")
			{
				MessageBox.Show("Ошибка в номере для автонабора. Исправьте или сотрите номер ( " + s + " ).", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			TATSData.TSL.TUserStruct userStruct = new TATSData.TSL.TUserStruct();
			int idx = atsList.currentATSData.sl.GetIdx(this.tableNum);
			if (idx != -1)
			{
				atsList.currentATSData.names.SetERName(this.eNameTextBox.Text, this.rNameTextBox.Text, this.tableNum.ToString());

				userStruct.disableOutgoingLink = this.disableOutgoingLinkCheckBox.Checked;
				userStruct.enableTimerAutoDisconnect = this.enableTimerAutoDisconnectCheckBox.Checked;
				userStruct.enableFaxMode = this.enableFaxModeCheckBox.Checked;
				userStruct.autoConnect = this.autoConnectCheckBox.Checked;
				userStruct.enableDTMF = this.enableDTMFCheckBox.Checked;
				userStruct.enableBusyForIncoming = this.enableBusyForIncomingCheckBox.Checked;
				userStruct.enableDISAMode = this.enableDISAModeCheckBox.Checked;
				userStruct.disableDISAOffAfterBusy = this.disableDISAOffAfterBusyCheckBox.Checked;
				userStruct.enablePauseAfter8 = this.disablePauseAfter8CheckBox.Checked;
				userStruct.enableDISAAcclaim = this.enableDISAAcclaimCheckBox.Checked;
				userStruct.enableReplacementSignal = this.enableReplacementSignalCheckBox.Checked;
				userStruct.enableKvantLine = this.enableKvantLineCheckBox.Checked;
				userStruct.enableHoldOffLastDigit = this.enableHoldOffLastDigitCheckBox.Checked;
				userStruct.enableUseSLForTransit = this.enableUseSLForTransitCheckBox.Checked;
				userStruct.enableUse07xxForDISA = this.enableUse07xxForDISACheckBox.Checked;
				userStruct.enableUse08xxForDISA = this.enableUse08xxForDISACheckBox.Checked;
				userStruct.enableUse09xxForDISA = this.enableUse09xxForDISACheckBox.Checked;
				userStruct.autoDial = autoDialTextBox.Text;

				try
				{
					TCommonFunctions.SetUserArrayByNavComboBoxPanel(this.navComboBoxPanel, userStruct.directionsTableArr);

					// An empty drop-down text, the "none" item, stores null. Any other text
					// becomes a new TPort, and that port is first removed from any other SL that
					// holds it.
					if (blockSLComboBox.Text.Length > 0)
					{
						userStruct.blockSL = new TPort();
						userStruct.blockSL.SLAppNum = blockSLComboBox.Text;
						ClearErrBlockSL(userStruct.blockSL);
					}
					else userStruct.blockSL = null;

					atsList.currentATSData.sl.SetSLSettings(this.tableNum, userStruct);
				}
				catch (Exception err)
				{
					MessageBox.Show("Ошибка при внесении данных " + this.Text + " ( " + err.Message + " ).", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
			}
			else
			{
				MessageBox.Show("Нет такой СЛ!", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			mainForm.RefreshSL();
			this.atsList.currentATSData.Changed = true;
			return true;
		}

		/// <summary>
		/// With no changes it just closes. With changes it closes only if Apply succeeds, so a
		/// failed validation keeps the form open for correction.
		/// </summary>
		private void okButton_Click(object sender, System.EventArgs e)
		{
			if (this.Params.Changed())
			{
				if (Apply())
				{
					this.Params.ResetStartParams();
					this.Close();
				}
				return;
			}
			// otherwise
			this.Close();
		}

		/// <summary>
		/// Asks whether to save pending changes. Yes returns Apply's result, No returns true and
		/// drops the edits, and Cancel returns false. With no changes it returns true without
		/// asking.
		/// </summary>
		private bool Sure()
		{
			if (this.Params.Changed())
			{
				DialogResult dialogresult = MessageBox.Show("Сохранить внесенные изменения?", "",
					MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

				if (dialogresult == DialogResult.Yes)
				{
					if (Apply()) return true;
					else return false;
				}
				else if (dialogresult == DialogResult.Cancel) return false;
			}
			return true;
		}
		
		/// <summary>
		/// Closing is cancelled, and focus returned to the form, whenever Sure returns false. Only
		/// an actual close restores the main list view's selection.
		/// </summary>
		private void TSLForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (!Sure())
			{
				e.Cancel = true;
				this.Focus();
				return;
			}
			mainForm.RestoreListView1Idx(atsList.options.autoShift, "SL");
		}

		/// <summary>
		/// Handler of the &gt;&gt; button. Sure runs before tableNum changes, so pending edits are
		/// saved against the SL they were made for. The list item is found by "00 " plus tableNum
		/// without its first digit; for tableNum 1005 that is "00 005".
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			if (!Sure()) return;

			this.tableNum = atsList.currentATSData.sl.GetNextAppNum(this.tableNum);
			mainForm.listViewIdx = mainForm.listView1.FindItemWithText("00 " + this.tableNum.ToString().Substring(1)).Index;

			Reload();
		}

		/// <summary>
		/// Mirror of the &gt;&gt; handler, stepping to the previous SL through GetPrevAppNum.
		/// </summary>
		private void prevSLButton_Click(object sender, System.EventArgs e)
		{
			if (!Sure()) return;

			this.tableNum = atsList.currentATSData.sl.GetPrevAppNum(this.tableNum);
			mainForm.listViewIdx = mainForm.listView1.FindItemWithText("00 " + this.tableNum.ToString().Substring(1)).Index;

			Reload();
		}

		/// <summary>
		/// Clears the blocked-SL setting of every SL in the station after an OK confirmation, then
		/// rebuilds this form's drop-down and selection from the cleared data. Other settings are
		/// untouched.
		/// </summary>
		private void clearBlockSLsButton_Click(object sender, System.EventArgs e)
		{
			DialogResult result;
			result = MessageBox.Show("Будут очищены установки сблокированных СЛ по всей АТС. Очищены будут только пункты \"Сблокированная СЛ\".", 
				"Предупреждение", 
				MessageBoxButtons.OKCancel, 
				MessageBoxIcon.Warning);

			if (result != DialogResult.OK) return;

			try
			{
				atsList.currentATSData.sl.ClearBlockSL();
				this.LoadBlockSLsSet();
				this.SetBlockSL();
			}
			catch (Exception err)
			{
				MessageBox.Show("Авария при попытке очищения установки \"Сблокированная СЛ\":" + err.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Shared by all thirty grid combo boxes. When the warning option is on, it reads the first
		/// two characters of the chosen text as a 1-based direction-table number and checks that
		/// table's length at the 0-based index. For example, "03..." checks index 2. An empty text
		/// returns before Substring, which would fail on it.
		/// </summary>
		private void nav00ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (atsList.options.warningOnEmptyDirectionTable)
			{
                string Str = "Таблица наведения ";
				string str = ((ComboBox)sender).Text;

                if (str.Length == 0)
                    return;
            
				str = str.Substring(0, 2);
				// The table length is read even during Reload, but the warning is shown only when
				// InLoad is false, that is, only for a user's choice.
				if (atsList.currentATSData.directionsTable.GetTableLengthInALs(Convert.ToInt32(str) - 1) == 0 && !InLoad)
				{
					MessageBox.Show(Str + str + " пуста.", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}

		private void textBox1_DoubleClick(object sender, System.EventArgs e)
		{
			string Str = GroupSLListTextBox.SelectedText;

			int DirectsPlan = atsList.currentATSData.allSys.DirectsPlan;

			// The group text is longer than DirectsPlan only when it names at least one group;
			// otherwise the SL is reported as belonging to none.
			if (Str.Length > DirectsPlan)
			{

				// The group number is the DirectsPlan characters just before the first ';' in the
				// selected text, or before its end when it has no ';'. For example, with
				// DirectsPlan 2 and "12;", 12 is taken and the group form is opened at 12 - 10 = 2.
				int end = Str.IndexOf(";");
				int idx = (end < 0 ? Str.Length : end) - DirectsPlan;
					
				if (idx != 0)
					Str = Str.Remove(0, idx);
					
				Str = Str.Remove(DirectsPlan);

				int GroupNum = Convert.ToInt32(Str);
                
				mainForm.ShowSelectedForm(typeof(TSLGroupForm), mainForm.slGroupForm, GroupNum - 10);
			}
			else
				MessageBox.Show("Данная CЛ не принадлежит ни к одной из групп.", "Внимание!", MessageBoxButtons.OK);
		}

		/// <summary>
		/// Applies only when something changed, and resets Params only after a successful save, so
		/// a failed Apply keeps the edits counted as unsaved.
		/// </summary>
		private void applyButton_Click(object sender, System.EventArgs e)
		{
			if (Params.Changed() && Apply())
				Params.ResetStartParams();
		}

		/// <summary>
		/// Blocked-SL value of tableNum as it was when the form last lost focus.
		/// </summary>
		string _blocksl;
		private void TSLForm_Deactivate(object sender, EventArgs e)
		{
            _blocksl = atsList.currentATSData.sl.GetBlockSL(tableNum);
		}

		private void TSLForm_Activated(object sender, EventArgs e)
		{
            // If the stored blocked SL differs from the value taken at deactivation, the drop-down
            // selection is refreshed to match the data.
            if (_blocksl != atsList.currentATSData.sl.GetBlockSL(tableNum))
			    SetBlockSL();
		}			
		
	}
}
