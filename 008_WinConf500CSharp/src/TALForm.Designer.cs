namespace WinConf500_CSharp
{
    partial class TALForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TALForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.cancelButton = new System.Windows.Forms.Button();
            this.previous = new System.Windows.Forms.Button();
            this.next = new System.Windows.Forms.Button();
            this.previousInGroup = new System.Windows.Forms.Button();
            this.nextInGroup = new System.Windows.Forms.Button();
            this.ShowGroupButton = new System.Windows.Forms.Button();
            this.applyButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.prgNumTextBox = new BmpAnimation.NumericEditBox();
            this.label12 = new System.Windows.Forms.Label();
            this.rNameTextBox = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.eNameTextBox = new System.Windows.Forms.TextBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.nGroupComboBox = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.autoDialTextBox = new System.Windows.Forms.TextBox();
            this.autoDialGroupCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ggsComboBox = new System.Windows.Forms.ComboBox();
            this.nGGSGroupCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.priorityComboBox = new System.Windows.Forms.ComboBox();
            this.priorityGroupCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.staIndicationComboBox = new System.Windows.Forms.ComboBox();
            this.staIndGroupCheckBox = new System.Windows.Forms.CheckBox();
            this.externDirFor_9GroupBox = new System.Windows.Forms.GroupBox();
            this.extDirPanel = new System.Windows.Forms.Panel();
            this.externDirFor_9ComboBox = new System.Windows.Forms.ComboBox();
            this.externDirFor_9GroupCheckBox = new System.Windows.Forms.CheckBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.enableRedirectLabel = new System.Windows.Forms.Label();
            this.grDisableRedirectCheckBox = new System.Windows.Forms.CheckBox();
            this.enableExpressCallLabel = new System.Windows.Forms.Label();
            this.grDisableExpressCallCheckBox = new System.Windows.Forms.CheckBox();
            this.enableSecondConnectLabel = new System.Windows.Forms.Label();
            this.grDisableSecondConnectCheckBox = new System.Windows.Forms.CheckBox();
            this.enableDTMFLabel = new System.Windows.Forms.Label();
            this.grEnableDTMFCheckBox = new System.Windows.Forms.CheckBox();
            this.enableDontWorryLabel = new System.Windows.Forms.Label();
            this.grEnableDontWorryCheckBox = new System.Windows.Forms.CheckBox();
            this.enableOrderConnectLabel = new System.Windows.Forms.Label();
            this.grDisableOrderConnectCheckBox = new System.Windows.Forms.CheckBox();
            this.enableBeSnoopedLabel = new System.Windows.Forms.Label();
            this.grEnableBeSnoopedCheckBox = new System.Windows.Forms.CheckBox();
            this.enableAutoRedialLabel = new System.Windows.Forms.Label();
            this.grDisableAutoRedialCheckBox = new System.Windows.Forms.CheckBox();
            this.enableFaxModeLabel = new System.Windows.Forms.Label();
            this.grEnableFaxModeCheckBox = new System.Windows.Forms.CheckBox();
            this.enableSnoopingLabel = new System.Windows.Forms.Label();
            this.grEnableSnoopingCheckBox = new System.Windows.Forms.CheckBox();
            this.enable8Label = new System.Windows.Forms.Label();
            this.grDisable8CheckBox = new System.Windows.Forms.CheckBox();
            this.enable810Label = new System.Windows.Forms.Label();
            this.grDisable810CheckBox = new System.Windows.Forms.CheckBox();
            this.enableCatchUndefCallLabel = new System.Windows.Forms.Label();
            this.grDisableCatchUndefCallCheckBox = new System.Windows.Forms.CheckBox();
            this.enableGroupPhBookLabel = new System.Windows.Forms.Label();
            this.grEnableGroupPhBookCheckBox = new System.Windows.Forms.CheckBox();
            this.enableRusSTALabel = new System.Windows.Forms.Label();
            this.grEnableRusSTACheckBox = new System.Windows.Forms.CheckBox();
            this.enableShortDateLabel = new System.Windows.Forms.Label();
            this.grEnableShortDateCheckBox = new System.Windows.Forms.CheckBox();
            this.enableTryEnterConnectLabel = new System.Windows.Forms.Label();
            this.grEnableTryEnterConnectCheckBox = new System.Windows.Forms.CheckBox();
            this.enableInterceptConnectLabel = new System.Windows.Forms.Label();
            this.grEnableInterceptConnectCeckBox3 = new System.Windows.Forms.CheckBox();
            this.enableAllSLLabel = new System.Windows.Forms.Label();
            this.grEnableAllSLCheckBox = new System.Windows.Forms.CheckBox();
            this.disablePulseDialLabel = new System.Windows.Forms.Label();
            this.grDisablePulseDialCheckBox = new System.Windows.Forms.CheckBox();
            this.loudEnterInSelConfLabel = new System.Windows.Forms.Label();
            this.grLoudEnterInSelConfCheckBox = new System.Windows.Forms.CheckBox();
            this.MBandTChLabel = new System.Windows.Forms.Label();
            this.grMBandTChCheckBox = new System.Windows.Forms.CheckBox();
            this.allowCheatCodesLabel = new System.Windows.Forms.Label();
            this.grAllowCheatCodesCheckBox = new System.Windows.Forms.CheckBox();
            this.allowAnyCallPerTimeLabel = new System.Windows.Forms.Label();
            this.grAllowAnyCallPerTimeCheckBox = new System.Windows.Forms.CheckBox();
            this.enableCatchInOwnGrLabel = new System.Windows.Forms.Label();
            this.grDisableCatchInOwnGrCheckBox = new System.Windows.Forms.CheckBox();
            this.enableCatchInAnotherGrLabel = new System.Windows.Forms.Label();
            this.grDisableCatchInAnotherGrCheckBox = new System.Windows.Forms.CheckBox();
            this.interruptCurrentExternalConnectLabel = new System.Windows.Forms.Label();
            this.grInterruptCurrentExternalConnectCheckBox = new System.Windows.Forms.CheckBox();
            this.interruptCurrentInternalConnectLabel = new System.Windows.Forms.Label();
            this.grInterruptCurrentInternalConnectCheckBox = new System.Windows.Forms.CheckBox();
            this.enableUndefCallLabel = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.blackListsGroupBox = new System.Windows.Forms.GroupBox();
            this.grBlackListsCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.bL1Label = new System.Windows.Forms.Label();
            this.bL2Label = new System.Windows.Forms.Label();
            this.bL3Label = new System.Windows.Forms.Label();
            this.bL4Label = new System.Windows.Forms.Label();
            this.bL5Label = new System.Windows.Forms.Label();
            this.bL6Label = new System.Windows.Forms.Label();
            this.bL7Label = new System.Windows.Forms.Label();
            this.bL8Label = new System.Windows.Forms.Label();
            this.whiteListsGroupBox = new System.Windows.Forms.GroupBox();
            this.grWhiteListsCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.wL1Label = new System.Windows.Forms.Label();
            this.wL2Label = new System.Windows.Forms.Label();
            this.wL3Label = new System.Windows.Forms.Label();
            this.wL4Label = new System.Windows.Forms.Label();
            this.wL5Label = new System.Windows.Forms.Label();
            this.wL6Label = new System.Windows.Forms.Label();
            this.wL7Label = new System.Windows.Forms.Label();
            this.wL8Label = new System.Windows.Forms.Label();
            this.wL9Label = new System.Windows.Forms.Label();
            this.wL10Label = new System.Windows.Forms.Label();
            this.wL11Label = new System.Windows.Forms.Label();
            this.wL12Label = new System.Windows.Forms.Label();
            this.wL13Label = new System.Windows.Forms.Label();
            this.wL14Label = new System.Windows.Forms.Label();
            this.wL15Label = new System.Windows.Forms.Label();
            this.wL16Label = new System.Windows.Forms.Label();
            this.wL17Label = new System.Windows.Forms.Label();
            this.wL18Label = new System.Windows.Forms.Label();
            this.wL19Label = new System.Windows.Forms.Label();
            this.wL20Label = new System.Windows.Forms.Label();
            this.wL21Label = new System.Windows.Forms.Label();
            this.wL22Label = new System.Windows.Forms.Label();
            this.wL23Label = new System.Windows.Forms.Label();
            this.wL24Label = new System.Windows.Forms.Label();
            this.ggsGroupBox = new System.Windows.Forms.GroupBox();
            this.grGGSCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.ggs1Label = new System.Windows.Forms.Label();
            this.ggs2Label = new System.Windows.Forms.Label();
            this.ggs3Label = new System.Windows.Forms.Label();
            this.ggs4Label = new System.Windows.Forms.Label();
            this.ggs5Label = new System.Windows.Forms.Label();
            this.ggs6Label = new System.Windows.Forms.Label();
            this.ggs7Label = new System.Windows.Forms.Label();
            this.ggs8Label = new System.Windows.Forms.Label();
            this.ggs9Label = new System.Windows.Forms.Label();
            this.ggs10Label = new System.Windows.Forms.Label();
            this.dfGroupBox = new System.Windows.Forms.GroupBox();
            this.grDfCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.df1Label = new System.Windows.Forms.Label();
            this.df2Label = new System.Windows.Forms.Label();
            this.df3Label = new System.Windows.Forms.Label();
            this.df4Label = new System.Windows.Forms.Label();
            this.df5Label = new System.Windows.Forms.Label();
            this.df6Label = new System.Windows.Forms.Label();
            this.df7Label = new System.Windows.Forms.Label();
            this.df8Label = new System.Windows.Forms.Label();
            this.df9Label = new System.Windows.Forms.Label();
            this.df10Label = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.LabelImageList = new System.Windows.Forms.ImageList(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.externDirFor_9GroupBox.SuspendLayout();
            this.extDirPanel.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.panel3.SuspendLayout();
            this.blackListsGroupBox.SuspendLayout();
            this.whiteListsGroupBox.SuspendLayout();
            this.ggsGroupBox.SuspendLayout();
            this.dfGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.cancelButton);
            this.panel1.Controls.Add(this.previous);
            this.panel1.Controls.Add(this.next);
            this.panel1.Controls.Add(this.previousInGroup);
            this.panel1.Controls.Add(this.nextInGroup);
            this.panel1.Controls.Add(this.ShowGroupButton);
            this.panel1.Controls.Add(this.applyButton);
            this.panel1.Controls.Add(this.okButton);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 586);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(676, 32);
            this.panel1.TabIndex = 1;
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(8, 4);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(88, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Отмена";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // previous
            // 
            this.previous.Location = new System.Drawing.Point(104, 4);
            this.previous.Name = "previous";
            this.previous.Size = new System.Drawing.Size(40, 23);
            this.previous.TabIndex = 3;
            this.previous.Text = "<<";
            this.toolTip1.SetToolTip(this.previous, "Предыдущая АЛ");
            this.previous.Click += new System.EventHandler(this.previous_Click);
            // 
            // next
            // 
            this.next.Location = new System.Drawing.Point(148, 4);
            this.next.Name = "next";
            this.next.Size = new System.Drawing.Size(40, 23);
            this.next.TabIndex = 4;
            this.next.Text = ">>";
            this.toolTip1.SetToolTip(this.next, "Следующая АЛ");
            this.next.Click += new System.EventHandler(this.next_Click);
            // 
            // previousInGroup
            // 
            this.previousInGroup.Location = new System.Drawing.Point(196, 4);
            this.previousInGroup.Name = "previousInGroup";
            this.previousInGroup.Size = new System.Drawing.Size(40, 23);
            this.previousInGroup.TabIndex = 5;
            this.previousInGroup.Text = "<";
            this.toolTip1.SetToolTip(this.previousInGroup, "Предыдущая АЛ группы");
            this.previousInGroup.Click += new System.EventHandler(this.previousInGroup_Click);
            // 
            // nextInGroup
            // 
            this.nextInGroup.Location = new System.Drawing.Point(240, 4);
            this.nextInGroup.Name = "nextInGroup";
            this.nextInGroup.Size = new System.Drawing.Size(40, 23);
            this.nextInGroup.TabIndex = 6;
            this.nextInGroup.Text = ">";
            this.toolTip1.SetToolTip(this.nextInGroup, "Следующая АЛ группы");
            this.nextInGroup.Click += new System.EventHandler(this.nextInGroup_Click);
            // 
            // ShowGroupButton
            // 
            this.ShowGroupButton.Location = new System.Drawing.Point(288, 4);
            this.ShowGroupButton.Name = "ShowGroupButton";
            this.ShowGroupButton.Size = new System.Drawing.Size(100, 23);
            this.ShowGroupButton.TabIndex = 7;
            this.ShowGroupButton.Text = "АЛ группы...";
            this.toolTip1.SetToolTip(this.ShowGroupButton, "Список АЛ группы");
            this.ShowGroupButton.Click += new System.EventHandler(this.ShowGroupButton_Click);
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(516, 4);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(75, 23);
            this.applyButton.TabIndex = 8;
            this.applyButton.Text = "Применить";
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // okButton
            // 
            this.okButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.okButton.Location = new System.Drawing.Point(600, 4);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(64, 23);
            this.okButton.TabIndex = 9;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.groupBox6);
            this.panel2.Controls.Add(this.label12);
            this.panel2.Controls.Add(this.rNameTextBox);
            this.panel2.Controls.Add(this.label13);
            this.panel2.Controls.Add(this.eNameTextBox);
            this.panel2.Controls.Add(this.groupBox5);
            this.panel2.Controls.Add(this.groupBox4);
            this.panel2.Controls.Add(this.groupBox2);
            this.panel2.Controls.Add(this.groupBox3);
            this.panel2.Controls.Add(this.groupBox7);
            this.panel2.Controls.Add(this.externDirFor_9GroupBox);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(676, 176);
            this.panel2.TabIndex = 10;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label1);
            this.groupBox6.Controls.Add(this.label2);
            this.groupBox6.Controls.Add(this.label11);
            this.groupBox6.Controls.Add(this.label15);
            this.groupBox6.Controls.Add(this.label3);
            this.groupBox6.Controls.Add(this.prgNumTextBox);
            this.groupBox6.Location = new System.Drawing.Point(4, 2);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(216, 92);
            this.groupBox6.TabIndex = 11;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Порт";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "Аппаратный номер:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(124, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 13);
            this.label2.TabIndex = 13;
            this.label2.Text = "";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 44);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(60, 13);
            this.label11.TabIndex = 14;
            this.label11.Text = "Тип порта:";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(124, 44);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(80, 13);
            this.label15.TabIndex = 15;
            this.label15.Text = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 68);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 13);
            this.label3.TabIndex = 16;
            this.label3.Text = "Программный номер:";
            // 
            // prgNumTextBox
            // 
            this.prgNumTextBox.DisplayNumberSystem = false;
            this.prgNumTextBox.Location = new System.Drawing.Point(124, 64);
            this.prgNumTextBox.Name = "prgNumTextBox";
            this.prgNumTextBox.NumericType = BmpAnimation.NumericType.Digits;
            this.prgNumTextBox.Size = new System.Drawing.Size(84, 20);
            this.prgNumTextBox.TabIndex = 17;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(228, 12);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(30, 13);
            this.label12.TabIndex = 18;
            this.label12.Text = "Имя:";
            // 
            // rNameTextBox
            // 
            this.rNameTextBox.Location = new System.Drawing.Point(276, 8);
            this.rNameTextBox.MaxLength = 23;
            this.rNameTextBox.Name = "rNameTextBox";
            this.rNameTextBox.Size = new System.Drawing.Size(180, 20);
            this.rNameTextBox.TabIndex = 19;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(228, 38);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(35, 13);
            this.label13.TabIndex = 20;
            this.label13.Text = "Name:";
            // 
            // eNameTextBox
            // 
            this.eNameTextBox.Location = new System.Drawing.Point(276, 34);
            this.eNameTextBox.MaxLength = 23;
            this.eNameTextBox.Name = "eNameTextBox";
            this.eNameTextBox.Size = new System.Drawing.Size(180, 20);
            this.eNameTextBox.TabIndex = 21;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.nGroupComboBox);
            this.groupBox5.Controls.Add(this.label4);
            this.groupBox5.Controls.Add(this.label5);
            this.groupBox5.Controls.Add(this.label6);
            this.groupBox5.Location = new System.Drawing.Point(464, 2);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(206, 92);
            this.groupBox5.TabIndex = 22;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Группа АЛ";
            // 
            // nGroupComboBox
            // 
            this.nGroupComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.nGroupComboBox.Location = new System.Drawing.Point(8, 18);
            this.nGroupComboBox.Name = "nGroupComboBox";
            this.nGroupComboBox.Size = new System.Drawing.Size(56, 21);
            this.nGroupComboBox.TabIndex = 23;
            this.nGroupComboBox.SelectedIndexChanged += new System.EventHandler(this.nGroupComboBox_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(70, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(130, 13);
            this.label4.TabIndex = 24;
            this.label4.Text = "";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 50);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 13);
            this.label5.TabIndex = 25;
            this.label5.Text = "АЛ в группе:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(90, 50);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(40, 13);
            this.label6.TabIndex = 26;
            this.label6.Text = "";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.autoDialTextBox);
            this.groupBox4.Controls.Add(this.autoDialGroupCheckBox);
            this.groupBox4.Location = new System.Drawing.Point(4, 98);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(216, 72);
            this.groupBox4.TabIndex = 27;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Автонабор";
            // 
            // autoDialTextBox
            // 
            this.autoDialTextBox.Location = new System.Drawing.Point(8, 18);
            this.autoDialTextBox.MaxLength = 60;
            this.autoDialTextBox.Name = "autoDialTextBox";
            this.autoDialTextBox.Size = new System.Drawing.Size(200, 20);
            this.autoDialTextBox.TabIndex = 28;
            // 
            // autoDialGroupCheckBox
            // 
            this.autoDialGroupCheckBox.Location = new System.Drawing.Point(8, 44);
            this.autoDialGroupCheckBox.Name = "autoDialGroupCheckBox";
            this.autoDialGroupCheckBox.Size = new System.Drawing.Size(200, 18);
            this.autoDialGroupCheckBox.TabIndex = 29;
            this.autoDialGroupCheckBox.Text = "всем АЛ группы";
            this.toolTip1.SetToolTip(this.autoDialGroupCheckBox, "Установить всем АЛ группы");
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ggsComboBox);
            this.groupBox2.Controls.Add(this.nGGSGroupCheckBox);
            this.groupBox2.Location = new System.Drawing.Point(224, 98);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(108, 72);
            this.groupBox2.TabIndex = 30;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Группа ГГС";
            // 
            // ggsComboBox
            // 
            this.ggsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ggsComboBox.Location = new System.Drawing.Point(8, 18);
            this.ggsComboBox.Name = "ggsComboBox";
            this.ggsComboBox.Size = new System.Drawing.Size(92, 21);
            this.ggsComboBox.TabIndex = 31;
            // 
            // nGGSGroupCheckBox
            // 
            this.nGGSGroupCheckBox.Location = new System.Drawing.Point(8, 44);
            this.nGGSGroupCheckBox.Name = "nGGSGroupCheckBox";
            this.nGGSGroupCheckBox.Size = new System.Drawing.Size(96, 18);
            this.nGGSGroupCheckBox.TabIndex = 32;
            this.nGGSGroupCheckBox.Text = "всей группе";
            this.toolTip1.SetToolTip(this.nGGSGroupCheckBox, "Установить всем АЛ группы");
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.priorityComboBox);
            this.groupBox3.Controls.Add(this.priorityGroupCheckBox);
            this.groupBox3.Location = new System.Drawing.Point(336, 98);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(104, 72);
            this.groupBox3.TabIndex = 33;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Приоритет";
            // 
            // priorityComboBox
            // 
            this.priorityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.priorityComboBox.Location = new System.Drawing.Point(8, 18);
            this.priorityComboBox.Name = "priorityComboBox";
            this.priorityComboBox.Size = new System.Drawing.Size(88, 21);
            this.priorityComboBox.TabIndex = 34;
            // 
            // priorityGroupCheckBox
            // 
            this.priorityGroupCheckBox.Location = new System.Drawing.Point(8, 44);
            this.priorityGroupCheckBox.Name = "priorityGroupCheckBox";
            this.priorityGroupCheckBox.Size = new System.Drawing.Size(92, 18);
            this.priorityGroupCheckBox.TabIndex = 35;
            this.priorityGroupCheckBox.Text = "всей группе";
            this.toolTip1.SetToolTip(this.priorityGroupCheckBox, "Установить всем АЛ группы");
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.staIndicationComboBox);
            this.groupBox7.Controls.Add(this.staIndGroupCheckBox);
            this.groupBox7.Location = new System.Drawing.Point(444, 98);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(108, 72);
            this.groupBox7.TabIndex = 36;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Индикация СТА";
            // 
            // staIndicationComboBox
            // 
            this.staIndicationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.staIndicationComboBox.Location = new System.Drawing.Point(8, 18);
            this.staIndicationComboBox.Name = "staIndicationComboBox";
            this.staIndicationComboBox.Size = new System.Drawing.Size(92, 21);
            this.staIndicationComboBox.TabIndex = 37;
            // 
            // staIndGroupCheckBox
            // 
            this.staIndGroupCheckBox.Location = new System.Drawing.Point(8, 44);
            this.staIndGroupCheckBox.Name = "staIndGroupCheckBox";
            this.staIndGroupCheckBox.Size = new System.Drawing.Size(96, 18);
            this.staIndGroupCheckBox.TabIndex = 38;
            this.staIndGroupCheckBox.Text = "всей группе";
            this.toolTip1.SetToolTip(this.staIndGroupCheckBox, "Установить всем АЛ группы");
            // 
            // externDirFor_9GroupBox
            // 
            this.externDirFor_9GroupBox.Controls.Add(this.extDirPanel);
            this.externDirFor_9GroupBox.Location = new System.Drawing.Point(556, 98);
            this.externDirFor_9GroupBox.Name = "externDirFor_9GroupBox";
            this.externDirFor_9GroupBox.Size = new System.Drawing.Size(114, 72);
            this.externDirFor_9GroupBox.TabIndex = 39;
            this.externDirFor_9GroupBox.TabStop = false;
            this.externDirFor_9GroupBox.Text = "Выход по \"9\"";
            // 
            // extDirPanel
            // 
            this.extDirPanel.Controls.Add(this.externDirFor_9ComboBox);
            this.extDirPanel.Controls.Add(this.externDirFor_9GroupCheckBox);
            this.extDirPanel.Location = new System.Drawing.Point(3, 16);
            this.extDirPanel.Name = "extDirPanel";
            this.extDirPanel.Size = new System.Drawing.Size(108, 53);
            this.extDirPanel.TabIndex = 40;
            // 
            // externDirFor_9ComboBox
            // 
            this.externDirFor_9ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.externDirFor_9ComboBox.Location = new System.Drawing.Point(5, 2);
            this.externDirFor_9ComboBox.Name = "externDirFor_9ComboBox";
            this.externDirFor_9ComboBox.Size = new System.Drawing.Size(96, 21);
            this.externDirFor_9ComboBox.TabIndex = 41;
            // 
            // externDirFor_9GroupCheckBox
            // 
            this.externDirFor_9GroupCheckBox.Location = new System.Drawing.Point(5, 28);
            this.externDirFor_9GroupCheckBox.Name = "externDirFor_9GroupCheckBox";
            this.externDirFor_9GroupCheckBox.Size = new System.Drawing.Size(96, 18);
            this.externDirFor_9GroupCheckBox.TabIndex = 42;
            this.externDirFor_9GroupCheckBox.Text = "всей группе";
            this.toolTip1.SetToolTip(this.externDirFor_9GroupCheckBox, "Установить всем АЛ группы");
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 176);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(676, 410);
            this.tabControl1.TabIndex = 43;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.groupBox8);
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Controls.Add(this.label10);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(668, 384);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Права группы АЛ";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.panel3);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(668, 384);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Списки группы АЛ";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.enableRedirectLabel);
            this.groupBox1.Controls.Add(this.grDisableRedirectCheckBox);
            this.groupBox1.Controls.Add(this.enableExpressCallLabel);
            this.groupBox1.Controls.Add(this.grDisableExpressCallCheckBox);
            this.groupBox1.Controls.Add(this.enableSecondConnectLabel);
            this.groupBox1.Controls.Add(this.grDisableSecondConnectCheckBox);
            this.groupBox1.Controls.Add(this.enableOrderConnectLabel);
            this.groupBox1.Controls.Add(this.grDisableOrderConnectCheckBox);
            this.groupBox1.Controls.Add(this.enableAutoRedialLabel);
            this.groupBox1.Controls.Add(this.grDisableAutoRedialCheckBox);
            this.groupBox1.Controls.Add(this.enable8Label);
            this.groupBox1.Controls.Add(this.grDisable8CheckBox);
            this.groupBox1.Controls.Add(this.enable810Label);
            this.groupBox1.Controls.Add(this.grDisable810CheckBox);
            this.groupBox1.Controls.Add(this.enableCatchUndefCallLabel);
            this.groupBox1.Controls.Add(this.grDisableCatchUndefCallCheckBox);
            this.groupBox1.Controls.Add(this.disablePulseDialLabel);
            this.groupBox1.Controls.Add(this.grDisablePulseDialCheckBox);
            this.groupBox1.Controls.Add(this.enableCatchInOwnGrLabel);
            this.groupBox1.Controls.Add(this.grDisableCatchInOwnGrCheckBox);
            this.groupBox1.Controls.Add(this.enableCatchInAnotherGrLabel);
            this.groupBox1.Controls.Add(this.grDisableCatchInAnotherGrCheckBox);
            this.groupBox1.Controls.Add(this.enableUndefCallLabel);
            this.groupBox1.Location = new System.Drawing.Point(4, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(328, 356);
            this.groupBox1.TabIndex = 44;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Запреты";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.enableDTMFLabel);
            this.groupBox8.Controls.Add(this.grEnableDTMFCheckBox);
            this.groupBox8.Controls.Add(this.enableDontWorryLabel);
            this.groupBox8.Controls.Add(this.grEnableDontWorryCheckBox);
            this.groupBox8.Controls.Add(this.enableBeSnoopedLabel);
            this.groupBox8.Controls.Add(this.grEnableBeSnoopedCheckBox);
            this.groupBox8.Controls.Add(this.enableFaxModeLabel);
            this.groupBox8.Controls.Add(this.grEnableFaxModeCheckBox);
            this.groupBox8.Controls.Add(this.enableSnoopingLabel);
            this.groupBox8.Controls.Add(this.grEnableSnoopingCheckBox);
            this.groupBox8.Controls.Add(this.enableGroupPhBookLabel);
            this.groupBox8.Controls.Add(this.grEnableGroupPhBookCheckBox);
            this.groupBox8.Controls.Add(this.enableRusSTALabel);
            this.groupBox8.Controls.Add(this.grEnableRusSTACheckBox);
            this.groupBox8.Controls.Add(this.enableShortDateLabel);
            this.groupBox8.Controls.Add(this.grEnableShortDateCheckBox);
            this.groupBox8.Controls.Add(this.enableTryEnterConnectLabel);
            this.groupBox8.Controls.Add(this.grEnableTryEnterConnectCheckBox);
            this.groupBox8.Controls.Add(this.enableInterceptConnectLabel);
            this.groupBox8.Controls.Add(this.grEnableInterceptConnectCeckBox3);
            this.groupBox8.Controls.Add(this.enableAllSLLabel);
            this.groupBox8.Controls.Add(this.grEnableAllSLCheckBox);
            this.groupBox8.Controls.Add(this.loudEnterInSelConfLabel);
            this.groupBox8.Controls.Add(this.grLoudEnterInSelConfCheckBox);
            this.groupBox8.Controls.Add(this.MBandTChLabel);
            this.groupBox8.Controls.Add(this.grMBandTChCheckBox);
            this.groupBox8.Controls.Add(this.allowCheatCodesLabel);
            this.groupBox8.Controls.Add(this.grAllowCheatCodesCheckBox);
            this.groupBox8.Controls.Add(this.allowAnyCallPerTimeLabel);
            this.groupBox8.Controls.Add(this.grAllowAnyCallPerTimeCheckBox);
            this.groupBox8.Controls.Add(this.interruptCurrentExternalConnectLabel);
            this.groupBox8.Controls.Add(this.grInterruptCurrentExternalConnectCheckBox);
            this.groupBox8.Controls.Add(this.interruptCurrentInternalConnectLabel);
            this.groupBox8.Controls.Add(this.grInterruptCurrentInternalConnectCheckBox);
            this.groupBox8.Location = new System.Drawing.Point(336, 4);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(328, 356);
            this.groupBox8.TabIndex = 45;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Разрешения";
            // 
            // enableRedirectLabel
            // 
            this.enableRedirectLabel.ImageIndex = 1;
            this.enableRedirectLabel.ImageList = this.LabelImageList;
            this.enableRedirectLabel.Location = new System.Drawing.Point(8, 19);
            this.enableRedirectLabel.Name = "enableRedirectLabel";
            this.enableRedirectLabel.Size = new System.Drawing.Size(16, 16);
            this.enableRedirectLabel.TabIndex = 46;
            // 
            // grDisableRedirectCheckBox
            // 
            this.grDisableRedirectCheckBox.Location = new System.Drawing.Point(28, 18);
            this.grDisableRedirectCheckBox.Name = "grDisableRedirectCheckBox";
            this.grDisableRedirectCheckBox.Size = new System.Drawing.Size(292, 18);
            this.grDisableRedirectCheckBox.TabIndex = 47;
            this.grDisableRedirectCheckBox.Text = "Запрет переадресации";
            this.grDisableRedirectCheckBox.CheckedChanged += new System.EventHandler(this.rightCheckBox_CheckedChanged);
            // 
            // enableExpressCallLabel
            // 
            this.enableExpressCallLabel.ImageIndex = 1;
            this.enableExpressCallLabel.ImageList = this.LabelImageList;
            this.enableExpressCallLabel.Location = new System.Drawing.Point(8, 38);
            this.enableExpressCallLabel.Name = "enableExpressCallLabel";
            this.enableExpressCallLabel.Size = new System.Drawing.Size(16, 16);
            this.enableExpressCallLabel.TabIndex = 48;
            // 
            // grDisableExpressCallCheckBox
            // 
            this.grDisableExpressCallCheckBox.Location = new System.Drawing.Point(28, 37);
            this.grDisableExpressCallCheckBox.Name = "grDisableExpressCallCheckBox";
            this.grDisableExpressCallCheckBox.Size = new System.Drawing.Size(292, 18);
            this.grDisableExpressCallCheckBox.TabIndex = 49;
            this.grDisableExpressCallCheckBox.Text = "Запрет экспресс-вызова";
            this.grDisableExpressCallCheckBox.CheckedChanged += new System.EventHandler(this.rightCheckBox_CheckedChanged);
            // 
            // enableSecondConnectLabel
            // 
            this.enableSecondConnectLabel.ImageIndex = 1;
            this.enableSecondConnectLabel.ImageList = this.LabelImageList;
            this.enableSecondConnectLabel.Location = new System.Drawing.Point(8, 57);
            this.enableSecondConnectLabel.Name = "enableSecondConnectLabel";
            this.enableSecondConnectLabel.Size = new System.Drawing.Size(16, 16);
            this.enableSecondConnectLabel.TabIndex = 50;
            // 
            // grDisableSecondConnectCheckBox
            // 
            this.grDisableSecondConnectCheckBox.Location = new System.Drawing.Point(28, 56);
            this.grDisableSecondConnectCheckBox.Name = "grDisableSecondConnectCheckBox";
            this.grDisableSecondConnectCheckBox.Size = new System.Drawing.Size(292, 18);
            this.grDisableSecondConnectCheckBox.TabIndex = 51;
            this.grDisableSecondConnectCheckBox.Text = "Запрет второго соединения";
            this.grDisableSecondConnectCheckBox.CheckedChanged += new System.EventHandler(this.rightCheckBox_CheckedChanged);
            // 
            // enableDTMFLabel
            // 
            this.enableDTMFLabel.ImageIndex = 1;
            this.enableDTMFLabel.ImageList = this.LabelImageList;
            this.enableDTMFLabel.Location = new System.Drawing.Point(8, 19);
            this.enableDTMFLabel.Name = "enableDTMFLabel";
            this.enableDTMFLabel.Size = new System.Drawing.Size(16, 16);
            this.enableDTMFLabel.TabIndex = 52;
            // 
            // grEnableDTMFCheckBox
            // 
            this.grEnableDTMFCheckBox.Location = new System.Drawing.Point(28, 18);
            this.grEnableDTMFCheckBox.Name = "grEnableDTMFCheckBox";
            this.grEnableDTMFCheckBox.Size = new System.Drawing.Size(292, 18);
            this.grEnableDTMFCheckBox.TabIndex = 53;
            this.grEnableDTMFCheckBox.Text = "Тональный набор";
            this.grEnableDTMFCheckBox.CheckedChanged += new System.EventHandler(this.rightCheckBox_CheckedChanged);
            // 
            // enableDontWorryLabel
            // 
            this.enableDontWorryLabel.ImageIndex = 1;
            this.enableDontWorryLabel.ImageList = this.LabelImageList;
            this.enableDontWorryLabel.Location = new System.Drawing.Point(8, 38);
            this.enableDontWorryLabel.Name = "enableDontWorryLabel";
            this.enableDontWorryLabel.Size = new System.Drawing.Size(16, 16);
            this.enableDontWorryLabel.TabIndex = 54;
            // 
            // grEnableDontWorryCheckBox
            // 
            this.grEnableDontWorryCheckBox.Location = new System.Drawing.Point(28, 37);
            this.grEnableDontWorryCheckBox.Name = "grEnableDontWorryCheckBox";
            this.grEnableDontWorryCheckBox.Size = new System.Drawing.Size(292, 18);
            this.grEnableDontWorryCheckBox.TabIndex = 55;
            this.grEnableDontWorryCheckBox.Text = "Режим \"Не беспокоить\"";
            this.grEnableDontWorryCheckBox.CheckedChanged += new System.EventHandler(this.rightCheckBox_CheckedChanged);
            // 
            // enableOrderConnectLabel
            // 
            this.enableOrderConnectLabel.ImageIndex = 1;
            this.enableOrderConnectLabel.ImageList = this.LabelImageList;
            this.enableOrderConnectLabel.Location = new System.Drawing.Point(8, 76);
            this.enableOrderConnectLabel.Name = "enableOrderConnectLabel";
            this.enableOrderConnectLabel.Size = new System.Drawing.Size(16, 16);
            this.enableOrderConnectLabel.TabIndex = 56;
            // 
            // grDisableOrderConnectCheckBox
            // 
            this.grDisableOrderConnectCheckBox.Location = new System.Drawing.Point(28, 75);
            this.grDisableOrderConnectCheckBox.Name = "grDisableOrderConnectCheckBox";
            this.grDisableOrderConnectCheckBox.Size = new System.Drawing.Size(292, 18);
            this.grDisableOrderConnectCheckBox.TabIndex = 57;
            this.grDisableOrderConnectCheckBox.Text = "Запрет заказа соединения";
            this.grDisableOrderConnectCheckBox.CheckedChanged += new System.EventHandler(this.rightCheckBox_CheckedChanged);
            // 
            // enableBeSnoopedLabel
            // 
            this.enableBeSnoopedLabel.ImageIndex = 1;
            this.enableBeSnoopedLabel.ImageList = this.LabelImageList;
            this.enableBeSnoopedLabel.Location = new System.Drawing.Point(8, 57);
            this.enableBeSnoopedLabel.Name = "enableBeSnoopedLabel";
            this.enableBeSnoopedLabel.Size = new System.Drawing.Size(16, 16);
            this.enableBeSnoopedLabel.TabIndex = 58;
            // 
            // grEnableBeSnoopedCheckBox
            // 
            this.grEnableBeSnoopedCheckBox.Location = new System.Drawing.Point(28, 56);
            this.grEnableBeSnoopedCheckBox.Name = "grEnableBeSnoopedCheckBox";
            this.grEnableBeSnoopedCheckBox.Size = new System.Drawing.Size(292, 18);
            this.grEnableBeSnoopedCheckBox.TabIndex = 59;
            this.grEnableBeSnoopedCheckBox.Text = "Разрешено прослушивание этой АЛ";
            this.grEnableBeSnoopedCheckBox.CheckedChanged += new System.EventHandler(this.rightCheckBox_CheckedChanged);
            // 
            // enableAutoRedialLabel
            // 
            this.enableAutoRedialLabel.ImageIndex = 1;
            this.enableAutoRedialLabel.ImageList = this.LabelImageList;
            this.enableAutoRedialLabel.Location = new System.Drawing.Point(8, 95);
            this.enableAutoRedialLabel.Name = "enableAutoRedialLabel";
            this.enableAutoRedialLabel.Size = new System.Drawing.Size(16, 16);
            this.enableAutoRedialLabel.TabIndex = 60;
            // 
            // grDisableAutoRedialCheckBox
            // 
            this.grDisableAutoRedialCheckBox.Location = new System.Drawing.Point(28, 94);
            this.grDisableAutoRedialCheckBox.Name = "grDisableAutoRedialCheckBox";
            this.grDisableAutoRedialCheckBox.Size = new System.Drawing.Size(292, 18);
            this.grDisableAutoRedialCheckBox.TabIndex = 61;
            this.grDisableAutoRedialCheckBox.Text = "Запрет автодозвона";
            this.grDisableAutoRedialCheckBox.CheckedChanged += new System.EventHandler(this.rightCheckBox_CheckedChanged);
            // 
            // enableFaxModeLabel
            // 
            this.enableFaxModeLabel.ImageIndex = 1;
            this.enableFaxModeLabel.ImageList = this.LabelImageList;
            this.enableFaxModeLabel.Location = new System.Drawing.Point(8, 76);
            this.enableFaxModeLabel.Name = "enableFaxModeLabel";
            this.enableFaxModeLabel.Size = new System.Drawing.Size(16, 16);
            this.enableFaxModeLabel.TabIndex = 62;
            // 
            // grEnableFaxModeCheckBox
            // 
            this.grEnableFaxModeCheckBox.Location = new System.Drawing.Point(28, 75);
            this.grEnableFaxModeCheckBox.Name = "grEnableFaxModeCheckBox";
            this.grEnableFaxModeCheckBox.Size = new System.Drawing.Size(292, 18);
            this.grEnableFaxModeCheckBox.TabIndex = 63;
            this.grEnableFaxModeCheckBox.Text = "Факсимильный режим";
            this.grEnableFaxModeCheckBox.CheckedChanged += new System.EventHandler(this.rightCheckBox_CheckedChanged);
            // 
            // enableSnoopingLabel
            // 
            this.enableSnoopingLabel.ImageIndex = 1;
            this.enableSnoopingLabel.ImageList = this.LabelImageList;
            this.enableSnoopingLabel.Location = new System.Drawing.Point(8, 95);
            this.enableSnoopingLabel.Name = "enableSnoopingLabel";
            this.enableSnoopingLabel.Size = new System.Drawing.Size(16, 16);
            this.enableSnoopingLabel.TabIndex = 64;
            // 
            // grEnableSnoopingCheckBox
            // 
            this.grEnableSnoopingCheckBox.Location = new System.Drawing.Point(28, 94);
            this.grEnableSnoopingCheckBox.Name = "grEnableSnoopingCheckBox";
            this.grEnableSnoopingCheckBox.Size = new System.Drawing.Size(292, 18);
            this.grEnableSnoopingCheckBox.TabIndex = 65;
            this.grEnableSnoopingCheckBox.Text = "Прослушивание других АЛ";
            this.grEnableSnoopingCheckBox.CheckedChanged += new System.EventHandler(this.rightCheckBox_CheckedChanged);
            // 
            // enable8Label
            // 
            this.enable8Label.ImageIndex = 1;
            this.enable8Label.ImageList = this.LabelImageList;
            this.enable8Label.Location = new System.Drawing.Point(8, 114);
            this.enable8Label.Name = "enable8Label";
            this.enable8Label.Size = new System.Drawing.Size(16, 16);
            this.enable8Label.TabIndex = 66;
            // 
            // grDisable8CheckBox
            // 
            this.grDisable8CheckBox.Location = new System.Drawing.Point(28, 113);
            this.grDisable8CheckBox.Name = "grDisable8CheckBox";
            this.grDisable8CheckBox.Size = new System.Drawing.Size(292, 18);
            this.grDisable8CheckBox.TabIndex = 67;
            this.grDisable8CheckBox.Text = "Запрет выхода на межгород (8)";
            this.grDisable8CheckBox.CheckedChanged += new System.EventHandler(this.rightCheckBox_CheckedChanged);
            // 
            // enable810Label
            // 
            this.enable810Label.ImageIndex = 1;
            this.enable810Label.ImageList = this.LabelImageList;
            this.enable810Label.Location = new System.Drawing.Point(8, 133);
            this.enable810Label.Name = "enable810Label";
            this.enable810Label.Size = new System.Drawing.Size(16, 16);
            this.enable810Label.TabIndex = 68;
            // 
            // grDisable810CheckBox
            // 
            this.grDisable810CheckBox.Location = new System.Drawing.Point(28, 132);
            this.grDisable810CheckBox.Name = "grDisable810CheckBox";
            this.grDisable810CheckBox.Size = new System.Drawing.Size(292, 18);
            this.grDisable810CheckBox.TabIndex = 69;
            this.grDisable810CheckBox.Text = "Запрет международной связи (810)";
            this.grDisable810CheckBox.CheckedChanged += new System.EventHandler(this.rightCheckBox_CheckedChanged);
            // 
            // enableCatchUndefCallLabel
            // 
            this.enableCatchUndefCallLabel.ImageIndex = 1;
            this.enableCatchUndefCallLabel.ImageList = this.LabelImageList;
            this.enableCatchUndefCallLabel.Location = new System.Drawing.Point(8, 152);
            this.enableCatchUndefCallLabel.Name = "enableCatchUndefCallLabel";
            this.enableCatchUndefCallLabel.Size = new System.Drawing.Size(16, 16);
            this.enableCatchUndefCallLabel.TabIndex = 70;
            // 
            // grDisableCatchUndefCallCheckBox
            // 
            this.grDisableCatchUndefCallCheckBox.Location = new System.Drawing.Point(28, 151);
            this.grDisableCatchUndefCallCheckBox.Name = "grDisableCatchUndefCallCheckBox";
            this.grDisableCatchUndefCallCheckBox.Size = new System.Drawing.Size(292, 18);
            this.grDisableCatchUndefCallCheckBox.TabIndex = 71;
            this.grDisableCatchUndefCallCheckBox.Text = "Запрет перехвата неопределенного вызова";
            this.grDisableCatchUndefCallCheckBox.CheckedChanged += new System.EventHandler(this.rightCheckBox_CheckedChanged);
            // 
            // enableGroupPhBookLabel
            // 
            this.enableGroupPhBookLabel.ImageIndex = 1;
            this.enableGroupPhBookLabel.ImageList = this.LabelImageList;
            this.enableGroupPhBookLabel.Location = new System.Drawing.Point(8, 114);
            this.enableGroupPhBookLabel.Name = "enableGroupPhBookLabel";
            this.enableGroupPhBookLabel.Size = new System.Drawing.Size(16, 16);
            this.enableGroupPhBookLabel.TabIndex = 72;
            // 
            // grEnableGroupPhBookCheckBox
            // 
            this.grEnableGroupPhBookCheckBox.Location = new System.Drawing.Point(28, 113);
            this.grEnableGroupPhBookCheckBox.Name = "grEnableGroupPhBookCheckBox";
            this.grEnableGroupPhBookCheckBox.Size = new System.Drawing.Size(292, 18);
            this.grEnableGroupPhBookCheckBox.TabIndex = 73;
            this.grEnableGroupPhBookCheckBox.Text = "Групповая записная книжка";
            this.grEnableGroupPhBookCheckBox.CheckedChanged += new System.EventHandler(this.rightCheckBox_CheckedChanged);
            // 
            // enableRusSTALabel
            // 
            this.enableRusSTALabel.ImageIndex = 1;
            this.enableRusSTALabel.ImageList = this.LabelImageList;
            this.enableRusSTALabel.Location = new System.Drawing.Point(8, 133);
            this.enableRusSTALabel.Name = "enableRusSTALabel";
            this.enableRusSTALabel.Size = new System.Drawing.Size(16, 16);
            this.enableRusSTALabel.TabIndex = 74;
            // 
            // grEnableRusSTACheckBox
            // 
            this.grEnableRusSTACheckBox.Location = new System.Drawing.Point(28, 132);
            this.grEnableRusSTACheckBox.Name = "grEnableRusSTACheckBox";
            this.grEnableRusSTACheckBox.Size = new System.Drawing.Size(292, 18);
            this.grEnableRusSTACheckBox.TabIndex = 75;
            this.grEnableRusSTACheckBox.Text = "Русский язык на дисплее СТА";
            this.grEnableRusSTACheckBox.CheckedChanged += new System.EventHandler(this.rightCheckBox_CheckedChanged);
            // 
            // enableShortDateLabel
            // 
            this.enableShortDateLabel.ImageIndex = 1;
            this.enableShortDateLabel.ImageList = this.LabelImageList;
            this.enableShortDateLabel.Location = new System.Drawing.Point(8, 152);
            this.enableShortDateLabel.Name = "enableShortDateLabel";
            this.enableShortDateLabel.Size = new System.Drawing.Size(16, 16);
            this.enableShortDateLabel.TabIndex = 76;
            // 
            // grEnableShortDateCheckBox
            // 
            this.grEnableShortDateCheckBox.Location = new System.Drawing.Point(28, 151);
            this.grEnableShortDateCheckBox.Name = "grEnableShortDateCheckBox";
            this.grEnableShortDateCheckBox.Size = new System.Drawing.Size(292, 18);
            this.grEnableShortDateCheckBox.TabIndex = 77;
            this.grEnableShortDateCheckBox.Text = "Краткий формат даты на СТА";
            this.grEnableShortDateCheckBox.CheckedChanged += new System.EventHandler(this.rightCheckBox_CheckedChanged);
            // 
            // enableTryEnterConnectLabel
            // 
            this.enableTryEnterConnectLabel.ImageIndex = 1;
            this.enableTryEnterConnectLabel.ImageList = this.LabelImageList;
            this.enableTryEnterConnectLabel.Location = new System.Drawing.Point(8, 171);
            this.enableTryEnterConnectLabel.Name = "enableTryEnterConnectLabel";
            this.enableTryEnterConnectLabel.Size = new System.Drawing.Size(16, 16);
            this.enableTryEnterConnectLabel.TabIndex = 78;
            // 
            // grEnableTryEnterConnectCheckBox
            // 
            this.grEnableTryEnterConnectCheckBox.Location = new System.Drawing.Point(28, 170);
            this.grEnableTryEnterConnectCheckBox.Name = "grEnableTryEnterConnectCheckBox";
            this.grEnableTryEnterConnectCheckBox.Size = new System.Drawing.Size(292, 18);
            this.grEnableTryEnterConnectCheckBox.TabIndex = 79;
            this.grEnableTryEnterConnectCheckBox.Text = "Вхождение в соединение";
            this.grEnableTryEnterConnectCheckBox.CheckedChanged += new System.EventHandler(this.rightCheckBox_CheckedChanged);
            // 
            // enableInterceptConnectLabel
            // 
            this.enableInterceptConnectLabel.ImageIndex = 1;
            this.enableInterceptConnectLabel.ImageList = this.LabelImageList;
            this.enableInterceptConnectLabel.Location = new System.Drawing.Point(8, 190);
            this.enableInterceptConnectLabel.Name = "enableInterceptConnectLabel";
            this.enableInterceptConnectLabel.Size = new System.Drawing.Size(16, 16);
            this.enableInterceptConnectLabel.TabIndex = 80;
            // 
            // grEnableInterceptConnectCeckBox3
            // 
            this.grEnableInterceptConnectCeckBox3.Location = new System.Drawing.Point(28, 189);
            this.grEnableInterceptConnectCeckBox3.Name = "grEnableInterceptConnectCeckBox3";
            this.grEnableInterceptConnectCeckBox3.Size = new System.Drawing.Size(292, 18);
            this.grEnableInterceptConnectCeckBox3.TabIndex = 81;
            this.grEnableInterceptConnectCeckBox3.Text = "Перехват соединения";
            this.grEnableInterceptConnectCeckBox3.CheckedChanged += new System.EventHandler(this.rightCheckBox_CheckedChanged);
            // 
            // enableAllSLLabel
            // 
            this.enableAllSLLabel.ImageIndex = 1;
            this.enableAllSLLabel.ImageList = this.LabelImageList;
            this.enableAllSLLabel.Location = new System.Drawing.Point(8, 209);
            this.enableAllSLLabel.Name = "enableAllSLLabel";
            this.enableAllSLLabel.Size = new System.Drawing.Size(16, 16);
            this.enableAllSLLabel.TabIndex = 82;
            // 
            // grEnableAllSLCheckBox
            // 
            this.grEnableAllSLCheckBox.Location = new System.Drawing.Point(28, 208);
            this.grEnableAllSLCheckBox.Name = "grEnableAllSLCheckBox";
            this.grEnableAllSLCheckBox.Size = new System.Drawing.Size(292, 18);
            this.grEnableAllSLCheckBox.TabIndex = 83;
            this.grEnableAllSLCheckBox.Text = "Выход на все СЛ";
            this.grEnableAllSLCheckBox.CheckedChanged += new System.EventHandler(this.rightCheckBox_CheckedChanged);
            // 
            // disablePulseDialLabel
            // 
            this.disablePulseDialLabel.ImageIndex = 1;
            this.disablePulseDialLabel.ImageList = this.LabelImageList;
            this.disablePulseDialLabel.Location = new System.Drawing.Point(8, 171);
            this.disablePulseDialLabel.Name = "disablePulseDialLabel";
            this.disablePulseDialLabel.Size = new System.Drawing.Size(16, 16);
            this.disablePulseDialLabel.TabIndex = 84;
            // 
            // grDisablePulseDialCheckBox
            // 
            this.grDisablePulseDialCheckBox.Location = new System.Drawing.Point(28, 170);
            this.grDisablePulseDialCheckBox.Name = "grDisablePulseDialCheckBox";
            this.grDisablePulseDialCheckBox.Size = new System.Drawing.Size(292, 18);
            this.grDisablePulseDialCheckBox.TabIndex = 85;
            this.grDisablePulseDialCheckBox.Text = "Запрет импульсного набора";
            this.grDisablePulseDialCheckBox.CheckedChanged += new System.EventHandler(this.rightCheckBox_CheckedChanged);
            // 
            // loudEnterInSelConfLabel
            // 
            this.loudEnterInSelConfLabel.ImageIndex = 1;
            this.loudEnterInSelConfLabel.ImageList = this.LabelImageList;
            this.loudEnterInSelConfLabel.Location = new System.Drawing.Point(8, 228);
            this.loudEnterInSelConfLabel.Name = "loudEnterInSelConfLabel";
            this.loudEnterInSelConfLabel.Size = new System.Drawing.Size(16, 16);
            this.loudEnterInSelConfLabel.TabIndex = 86;
            // 
            // grLoudEnterInSelConfCheckBox
            // 
            this.grLoudEnterInSelConfCheckBox.Location = new System.Drawing.Point(28, 227);
            this.grLoudEnterInSelConfCheckBox.Name = "grLoudEnterInSelConfCheckBox";
            this.grLoudEnterInSelConfCheckBox.Size = new System.Drawing.Size(292, 18);
            this.grLoudEnterInSelConfCheckBox.TabIndex = 87;
            this.grLoudEnterInSelConfCheckBox.Text = "Громкое вхождение в селекторную конференцию";
            this.grLoudEnterInSelConfCheckBox.CheckedChanged += new System.EventHandler(this.rightCheckBox_CheckedChanged);
            // 
            // MBandTChLabel
            // 
            this.MBandTChLabel.ImageIndex = 1;
            this.MBandTChLabel.ImageList = this.LabelImageList;
            this.MBandTChLabel.Location = new System.Drawing.Point(8, 247);
            this.MBandTChLabel.Name = "MBandTChLabel";
            this.MBandTChLabel.Size = new System.Drawing.Size(16, 16);
            this.MBandTChLabel.TabIndex = 88;
            // 
            // grMBandTChCheckBox
            // 
            this.grMBandTChCheckBox.Location = new System.Drawing.Point(28, 246);
            this.grMBandTChCheckBox.Name = "grMBandTChCheckBox";
            this.grMBandTChCheckBox.Size = new System.Drawing.Size(292, 18);
            this.grMBandTChCheckBox.TabIndex = 89;
            this.grMBandTChCheckBox.Text = "МБ и ТЧ";
            this.grMBandTChCheckBox.CheckedChanged += new System.EventHandler(this.rightCheckBox_CheckedChanged);
            // 
            // allowCheatCodesLabel
            // 
            this.allowCheatCodesLabel.ImageIndex = 1;
            this.allowCheatCodesLabel.ImageList = this.LabelImageList;
            this.allowCheatCodesLabel.Location = new System.Drawing.Point(8, 266);
            this.allowCheatCodesLabel.Name = "allowCheatCodesLabel";
            this.allowCheatCodesLabel.Size = new System.Drawing.Size(16, 16);
            this.allowCheatCodesLabel.TabIndex = 90;
            // 
            // grAllowCheatCodesCheckBox
            // 
            this.grAllowCheatCodesCheckBox.Location = new System.Drawing.Point(28, 265);
            this.grAllowCheatCodesCheckBox.Name = "grAllowCheatCodesCheckBox";
            this.grAllowCheatCodesCheckBox.Size = new System.Drawing.Size(292, 18);
            this.grAllowCheatCodesCheckBox.TabIndex = 91;
            this.grAllowCheatCodesCheckBox.Text = "Служебные коды";
            this.grAllowCheatCodesCheckBox.CheckedChanged += new System.EventHandler(this.rightCheckBox_CheckedChanged);
            // 
            // allowAnyCallPerTimeLabel
            // 
            this.allowAnyCallPerTimeLabel.ImageIndex = 1;
            this.allowAnyCallPerTimeLabel.ImageList = this.LabelImageList;
            this.allowAnyCallPerTimeLabel.Location = new System.Drawing.Point(8, 285);
            this.allowAnyCallPerTimeLabel.Name = "allowAnyCallPerTimeLabel";
            this.allowAnyCallPerTimeLabel.Size = new System.Drawing.Size(16, 16);
            this.allowAnyCallPerTimeLabel.TabIndex = 92;
            // 
            // grAllowAnyCallPerTimeCheckBox
            // 
            this.grAllowAnyCallPerTimeCheckBox.Location = new System.Drawing.Point(28, 284);
            this.grAllowAnyCallPerTimeCheckBox.Name = "grAllowAnyCallPerTimeCheckBox";
            this.grAllowAnyCallPerTimeCheckBox.Size = new System.Drawing.Size(292, 18);
            this.grAllowAnyCallPerTimeCheckBox.TabIndex = 93;
            this.grAllowAnyCallPerTimeCheckBox.Text = "Любой вызов в любое время";
            this.grAllowAnyCallPerTimeCheckBox.CheckedChanged += new System.EventHandler(this.rightCheckBox_CheckedChanged);
            // 
            // enableCatchInOwnGrLabel
            // 
            this.enableCatchInOwnGrLabel.ImageIndex = 1;
            this.enableCatchInOwnGrLabel.ImageList = this.LabelImageList;
            this.enableCatchInOwnGrLabel.Location = new System.Drawing.Point(8, 190);
            this.enableCatchInOwnGrLabel.Name = "enableCatchInOwnGrLabel";
            this.enableCatchInOwnGrLabel.Size = new System.Drawing.Size(16, 16);
            this.enableCatchInOwnGrLabel.TabIndex = 94;
            // 
            // grDisableCatchInOwnGrCheckBox
            // 
            this.grDisableCatchInOwnGrCheckBox.Location = new System.Drawing.Point(28, 189);
            this.grDisableCatchInOwnGrCheckBox.Name = "grDisableCatchInOwnGrCheckBox";
            this.grDisableCatchInOwnGrCheckBox.Size = new System.Drawing.Size(292, 18);
            this.grDisableCatchInOwnGrCheckBox.TabIndex = 95;
            this.grDisableCatchInOwnGrCheckBox.Text = "Запрет перехвата в своей группе";
            this.grDisableCatchInOwnGrCheckBox.CheckedChanged += new System.EventHandler(this.rightCheckBox_CheckedChanged);
            // 
            // enableCatchInAnotherGrLabel
            // 
            this.enableCatchInAnotherGrLabel.ImageIndex = 1;
            this.enableCatchInAnotherGrLabel.ImageList = this.LabelImageList;
            this.enableCatchInAnotherGrLabel.Location = new System.Drawing.Point(8, 209);
            this.enableCatchInAnotherGrLabel.Name = "enableCatchInAnotherGrLabel";
            this.enableCatchInAnotherGrLabel.Size = new System.Drawing.Size(16, 16);
            this.enableCatchInAnotherGrLabel.TabIndex = 96;
            // 
            // grDisableCatchInAnotherGrCheckBox
            // 
            this.grDisableCatchInAnotherGrCheckBox.Location = new System.Drawing.Point(28, 208);
            this.grDisableCatchInAnotherGrCheckBox.Name = "grDisableCatchInAnotherGrCheckBox";
            this.grDisableCatchInAnotherGrCheckBox.Size = new System.Drawing.Size(292, 18);
            this.grDisableCatchInAnotherGrCheckBox.TabIndex = 97;
            this.grDisableCatchInAnotherGrCheckBox.Text = "Запрет перехвата в другой группе";
            this.grDisableCatchInAnotherGrCheckBox.CheckedChanged += new System.EventHandler(this.rightCheckBox_CheckedChanged);
            // 
            // interruptCurrentExternalConnectLabel
            // 
            this.interruptCurrentExternalConnectLabel.ImageIndex = 1;
            this.interruptCurrentExternalConnectLabel.ImageList = this.LabelImageList;
            this.interruptCurrentExternalConnectLabel.Location = new System.Drawing.Point(8, 304);
            this.interruptCurrentExternalConnectLabel.Name = "interruptCurrentExternalConnectLabel";
            this.interruptCurrentExternalConnectLabel.Size = new System.Drawing.Size(16, 16);
            this.interruptCurrentExternalConnectLabel.TabIndex = 98;
            // 
            // grInterruptCurrentExternalConnectCheckBox
            // 
            this.grInterruptCurrentExternalConnectCheckBox.Location = new System.Drawing.Point(28, 303);
            this.grInterruptCurrentExternalConnectCheckBox.Name = "grInterruptCurrentExternalConnectCheckBox";
            this.grInterruptCurrentExternalConnectCheckBox.Size = new System.Drawing.Size(292, 18);
            this.grInterruptCurrentExternalConnectCheckBox.TabIndex = 99;
            this.grInterruptCurrentExternalConnectCheckBox.Text = "Прерывание текущего внешнего соединения";
            this.grInterruptCurrentExternalConnectCheckBox.CheckedChanged += new System.EventHandler(this.rightCheckBox_CheckedChanged);
            // 
            // interruptCurrentInternalConnectLabel
            // 
            this.interruptCurrentInternalConnectLabel.ImageIndex = 1;
            this.interruptCurrentInternalConnectLabel.ImageList = this.LabelImageList;
            this.interruptCurrentInternalConnectLabel.Location = new System.Drawing.Point(8, 323);
            this.interruptCurrentInternalConnectLabel.Name = "interruptCurrentInternalConnectLabel";
            this.interruptCurrentInternalConnectLabel.Size = new System.Drawing.Size(16, 16);
            this.interruptCurrentInternalConnectLabel.TabIndex = 100;
            // 
            // grInterruptCurrentInternalConnectCheckBox
            // 
            this.grInterruptCurrentInternalConnectCheckBox.Location = new System.Drawing.Point(28, 322);
            this.grInterruptCurrentInternalConnectCheckBox.Name = "grInterruptCurrentInternalConnectCheckBox";
            this.grInterruptCurrentInternalConnectCheckBox.Size = new System.Drawing.Size(292, 18);
            this.grInterruptCurrentInternalConnectCheckBox.TabIndex = 101;
            this.grInterruptCurrentInternalConnectCheckBox.Text = "Прерывание текущего внутреннего соединения";
            this.grInterruptCurrentInternalConnectCheckBox.CheckedChanged += new System.EventHandler(this.rightCheckBox_CheckedChanged);
            // 
            // enableUndefCallLabel
            // 
            this.enableUndefCallLabel.ImageIndex = 1;
            this.enableUndefCallLabel.ImageList = this.LabelImageList;
            this.enableUndefCallLabel.Location = new System.Drawing.Point(8, 228);
            this.enableUndefCallLabel.Name = "enableUndefCallLabel";
            this.enableUndefCallLabel.Size = new System.Drawing.Size(16, 16);
            this.enableUndefCallLabel.TabIndex = 102;
            this.enableUndefCallLabel.Visible = false;
            // 
            // label9
            // 
            this.label9.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label9.ImageIndex = 0;
            this.label9.ImageList = this.LabelImageList;
            this.label9.Location = new System.Drawing.Point(8, 364);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(120, 16);
            this.label9.TabIndex = 103;
            this.label9.Text = "        разрешено";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label10.ImageIndex = 1;
            this.label10.ImageList = this.LabelImageList;
            this.label10.Location = new System.Drawing.Point(140, 364);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(120, 16);
            this.label10.TabIndex = 104;
            this.label10.Text = "        запрещено";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.blackListsGroupBox);
            this.panel3.Controls.Add(this.whiteListsGroupBox);
            this.panel3.Controls.Add(this.ggsGroupBox);
            this.panel3.Controls.Add(this.dfGroupBox);
            this.panel3.Controls.Add(this.label8);
            this.panel3.Controls.Add(this.label7);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(668, 384);
            this.panel3.TabIndex = 0;
            // 
            // blackListsGroupBox
            // 
            this.blackListsGroupBox.Controls.Add(this.grBlackListsCheckedListBox);
            this.blackListsGroupBox.Controls.Add(this.bL1Label);
            this.blackListsGroupBox.Controls.Add(this.bL2Label);
            this.blackListsGroupBox.Controls.Add(this.bL3Label);
            this.blackListsGroupBox.Controls.Add(this.bL4Label);
            this.blackListsGroupBox.Controls.Add(this.bL5Label);
            this.blackListsGroupBox.Controls.Add(this.bL6Label);
            this.blackListsGroupBox.Controls.Add(this.bL7Label);
            this.blackListsGroupBox.Controls.Add(this.bL8Label);
            this.blackListsGroupBox.Location = new System.Drawing.Point(4, 4);
            this.blackListsGroupBox.Name = "blackListsGroupBox";
            this.blackListsGroupBox.Size = new System.Drawing.Size(236, 170);
            this.blackListsGroupBox.TabIndex = 105;
            this.blackListsGroupBox.TabStop = false;
            this.blackListsGroupBox.Text = "Черные списки";
            // 
            // grBlackListsCheckedListBox
            // 
            this.grBlackListsCheckedListBox.CheckOnClick = true;
            this.grBlackListsCheckedListBox.IntegralHeight = false;
            this.grBlackListsCheckedListBox.Location = new System.Drawing.Point(8, 18);
            this.grBlackListsCheckedListBox.Name = "grBlackListsCheckedListBox";
            this.grBlackListsCheckedListBox.Size = new System.Drawing.Size(130, 144);
            this.grBlackListsCheckedListBox.TabIndex = 106;
            this.grBlackListsCheckedListBox.Items.AddRange(new object[] {
                        "Черный список 1",
                        "Черный список 2",
                        "Черный список 3",
                        "Черный список 4",
                        "Черный список 5",
                        "Черный список 6",
                        "Черный список 7",
                        "Черный список 8"});
            this.grBlackListsCheckedListBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.groupList_ItemCheck);
            // 
            // bL1Label
            // 
            this.bL1Label.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bL1Label.ImageIndex = 1;
            this.bL1Label.ImageList = this.LabelImageList;
            this.bL1Label.Location = new System.Drawing.Point(146, 20);
            this.bL1Label.Name = "bL1Label";
            this.bL1Label.Size = new System.Drawing.Size(44, 16);
            this.bL1Label.TabIndex = 107;
            this.bL1Label.Text = "    1";
            this.bL1Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bL2Label
            // 
            this.bL2Label.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bL2Label.ImageIndex = 1;
            this.bL2Label.ImageList = this.LabelImageList;
            this.bL2Label.Location = new System.Drawing.Point(146, 40);
            this.bL2Label.Name = "bL2Label";
            this.bL2Label.Size = new System.Drawing.Size(44, 16);
            this.bL2Label.TabIndex = 108;
            this.bL2Label.Text = "    2";
            this.bL2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bL3Label
            // 
            this.bL3Label.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bL3Label.ImageIndex = 1;
            this.bL3Label.ImageList = this.LabelImageList;
            this.bL3Label.Location = new System.Drawing.Point(146, 60);
            this.bL3Label.Name = "bL3Label";
            this.bL3Label.Size = new System.Drawing.Size(44, 16);
            this.bL3Label.TabIndex = 109;
            this.bL3Label.Text = "    3";
            this.bL3Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bL4Label
            // 
            this.bL4Label.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bL4Label.ImageIndex = 1;
            this.bL4Label.ImageList = this.LabelImageList;
            this.bL4Label.Location = new System.Drawing.Point(146, 80);
            this.bL4Label.Name = "bL4Label";
            this.bL4Label.Size = new System.Drawing.Size(44, 16);
            this.bL4Label.TabIndex = 110;
            this.bL4Label.Text = "    4";
            this.bL4Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bL5Label
            // 
            this.bL5Label.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bL5Label.ImageIndex = 1;
            this.bL5Label.ImageList = this.LabelImageList;
            this.bL5Label.Location = new System.Drawing.Point(192, 20);
            this.bL5Label.Name = "bL5Label";
            this.bL5Label.Size = new System.Drawing.Size(44, 16);
            this.bL5Label.TabIndex = 111;
            this.bL5Label.Text = "    5";
            this.bL5Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bL6Label
            // 
            this.bL6Label.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bL6Label.ImageIndex = 1;
            this.bL6Label.ImageList = this.LabelImageList;
            this.bL6Label.Location = new System.Drawing.Point(192, 40);
            this.bL6Label.Name = "bL6Label";
            this.bL6Label.Size = new System.Drawing.Size(44, 16);
            this.bL6Label.TabIndex = 112;
            this.bL6Label.Text = "    6";
            this.bL6Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bL7Label
            // 
            this.bL7Label.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bL7Label.ImageIndex = 1;
            this.bL7Label.ImageList = this.LabelImageList;
            this.bL7Label.Location = new System.Drawing.Point(192, 60);
            this.bL7Label.Name = "bL7Label";
            this.bL7Label.Size = new System.Drawing.Size(44, 16);
            this.bL7Label.TabIndex = 113;
            this.bL7Label.Text = "    7";
            this.bL7Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bL8Label
            // 
            this.bL8Label.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bL8Label.ImageIndex = 1;
            this.bL8Label.ImageList = this.LabelImageList;
            this.bL8Label.Location = new System.Drawing.Point(192, 80);
            this.bL8Label.Name = "bL8Label";
            this.bL8Label.Size = new System.Drawing.Size(44, 16);
            this.bL8Label.TabIndex = 114;
            this.bL8Label.Text = "    8";
            this.bL8Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // whiteListsGroupBox
            // 
            this.whiteListsGroupBox.Controls.Add(this.grWhiteListsCheckedListBox);
            this.whiteListsGroupBox.Controls.Add(this.wL1Label);
            this.whiteListsGroupBox.Controls.Add(this.wL2Label);
            this.whiteListsGroupBox.Controls.Add(this.wL3Label);
            this.whiteListsGroupBox.Controls.Add(this.wL4Label);
            this.whiteListsGroupBox.Controls.Add(this.wL5Label);
            this.whiteListsGroupBox.Controls.Add(this.wL6Label);
            this.whiteListsGroupBox.Controls.Add(this.wL7Label);
            this.whiteListsGroupBox.Controls.Add(this.wL8Label);
            this.whiteListsGroupBox.Controls.Add(this.wL9Label);
            this.whiteListsGroupBox.Controls.Add(this.wL10Label);
            this.whiteListsGroupBox.Controls.Add(this.wL11Label);
            this.whiteListsGroupBox.Controls.Add(this.wL12Label);
            this.whiteListsGroupBox.Controls.Add(this.wL13Label);
            this.whiteListsGroupBox.Controls.Add(this.wL14Label);
            this.whiteListsGroupBox.Controls.Add(this.wL15Label);
            this.whiteListsGroupBox.Controls.Add(this.wL16Label);
            this.whiteListsGroupBox.Controls.Add(this.wL17Label);
            this.whiteListsGroupBox.Controls.Add(this.wL18Label);
            this.whiteListsGroupBox.Controls.Add(this.wL19Label);
            this.whiteListsGroupBox.Controls.Add(this.wL20Label);
            this.whiteListsGroupBox.Controls.Add(this.wL21Label);
            this.whiteListsGroupBox.Controls.Add(this.wL22Label);
            this.whiteListsGroupBox.Controls.Add(this.wL23Label);
            this.whiteListsGroupBox.Controls.Add(this.wL24Label);
            this.whiteListsGroupBox.Location = new System.Drawing.Point(244, 4);
            this.whiteListsGroupBox.Name = "whiteListsGroupBox";
            this.whiteListsGroupBox.Size = new System.Drawing.Size(424, 170);
            this.whiteListsGroupBox.TabIndex = 115;
            this.whiteListsGroupBox.TabStop = false;
            this.whiteListsGroupBox.Text = "Белые списки";
            // 
            // grWhiteListsCheckedListBox
            // 
            this.grWhiteListsCheckedListBox.CheckOnClick = true;
            this.grWhiteListsCheckedListBox.IntegralHeight = false;
            this.grWhiteListsCheckedListBox.Location = new System.Drawing.Point(8, 18);
            this.grWhiteListsCheckedListBox.Name = "grWhiteListsCheckedListBox";
            this.grWhiteListsCheckedListBox.Size = new System.Drawing.Size(130, 144);
            this.grWhiteListsCheckedListBox.TabIndex = 116;
            this.grWhiteListsCheckedListBox.Items.AddRange(new object[] {
                        "Белый список 1",
                        "Белый список 2",
                        "Белый список 3",
                        "Белый список 4",
                        "Белый список 5",
                        "Белый список 6",
                        "Белый список 7",
                        "Белый список 8",
                        "Белый список 9",
                        "Белый список 10",
                        "Белый список 11",
                        "Белый список 12",
                        "Белый список 13",
                        "Белый список 14",
                        "Белый список 15",
                        "Белый список 16",
                        "Белый список 17",
                        "Белый список 18",
                        "Белый список 19",
                        "Белый список 20",
                        "Белый список 21",
                        "Белый список 22",
                        "Белый список 23",
                        "Белый список 24"});
            this.grWhiteListsCheckedListBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.groupList_ItemCheck);
            // 
            // wL1Label
            // 
            this.wL1Label.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.wL1Label.ImageIndex = 1;
            this.wL1Label.ImageList = this.LabelImageList;
            this.wL1Label.Location = new System.Drawing.Point(146, 20);
            this.wL1Label.Name = "wL1Label";
            this.wL1Label.Size = new System.Drawing.Size(44, 16);
            this.wL1Label.TabIndex = 117;
            this.wL1Label.Text = "    1";
            this.wL1Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // wL2Label
            // 
            this.wL2Label.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.wL2Label.ImageIndex = 1;
            this.wL2Label.ImageList = this.LabelImageList;
            this.wL2Label.Location = new System.Drawing.Point(146, 40);
            this.wL2Label.Name = "wL2Label";
            this.wL2Label.Size = new System.Drawing.Size(44, 16);
            this.wL2Label.TabIndex = 118;
            this.wL2Label.Text = "    2";
            this.wL2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // wL3Label
            // 
            this.wL3Label.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.wL3Label.ImageIndex = 1;
            this.wL3Label.ImageList = this.LabelImageList;
            this.wL3Label.Location = new System.Drawing.Point(146, 60);
            this.wL3Label.Name = "wL3Label";
            this.wL3Label.Size = new System.Drawing.Size(44, 16);
            this.wL3Label.TabIndex = 119;
            this.wL3Label.Text = "    3";
            this.wL3Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // wL4Label
            // 
            this.wL4Label.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.wL4Label.ImageIndex = 1;
            this.wL4Label.ImageList = this.LabelImageList;
            this.wL4Label.Location = new System.Drawing.Point(146, 80);
            this.wL4Label.Name = "wL4Label";
            this.wL4Label.Size = new System.Drawing.Size(44, 16);
            this.wL4Label.TabIndex = 120;
            this.wL4Label.Text = "    4";
            this.wL4Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // wL5Label
            // 
            this.wL5Label.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.wL5Label.ImageIndex = 1;
            this.wL5Label.ImageList = this.LabelImageList;
            this.wL5Label.Location = new System.Drawing.Point(192, 20);
            this.wL5Label.Name = "wL5Label";
            this.wL5Label.Size = new System.Drawing.Size(44, 16);
            this.wL5Label.TabIndex = 121;
            this.wL5Label.Text = "    5";
            this.wL5Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // wL6Label
            // 
            this.wL6Label.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.wL6Label.ImageIndex = 1;
            this.wL6Label.ImageList = this.LabelImageList;
            this.wL6Label.Location = new System.Drawing.Point(192, 40);
            this.wL6Label.Name = "wL6Label";
            this.wL6Label.Size = new System.Drawing.Size(44, 16);
            this.wL6Label.TabIndex = 122;
            this.wL6Label.Text = "    6";
            this.wL6Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // wL7Label
            // 
            this.wL7Label.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.wL7Label.ImageIndex = 1;
            this.wL7Label.ImageList = this.LabelImageList;
            this.wL7Label.Location = new System.Drawing.Point(192, 60);
            this.wL7Label.Name = "wL7Label";
            this.wL7Label.Size = new System.Drawing.Size(44, 16);
            this.wL7Label.TabIndex = 123;
            this.wL7Label.Text = "    7";
            this.wL7Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // wL8Label
            // 
            this.wL8Label.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.wL8Label.ImageIndex = 1;
            this.wL8Label.ImageList = this.LabelImageList;
            this.wL8Label.Location = new System.Drawing.Point(192, 80);
            this.wL8Label.Name = "wL8Label";
            this.wL8Label.Size = new System.Drawing.Size(44, 16);
            this.wL8Label.TabIndex = 124;
            this.wL8Label.Text = "    8";
            this.wL8Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // wL9Label
            // 
            this.wL9Label.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.wL9Label.ImageIndex = 1;
            this.wL9Label.ImageList = this.LabelImageList;
            this.wL9Label.Location = new System.Drawing.Point(238, 20);
            this.wL9Label.Name = "wL9Label";
            this.wL9Label.Size = new System.Drawing.Size(44, 16);
            this.wL9Label.TabIndex = 125;
            this.wL9Label.Text = "    9";
            this.wL9Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // wL10Label
            // 
            this.wL10Label.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.wL10Label.ImageIndex = 1;
            this.wL10Label.ImageList = this.LabelImageList;
            this.wL10Label.Location = new System.Drawing.Point(238, 40);
            this.wL10Label.Name = "wL10Label";
            this.wL10Label.Size = new System.Drawing.Size(44, 16);
            this.wL10Label.TabIndex = 126;
            this.wL10Label.Text = "    10";
            this.wL10Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // wL11Label
            // 
            this.wL11Label.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.wL11Label.ImageIndex = 1;
            this.wL11Label.ImageList = this.LabelImageList;
            this.wL11Label.Location = new System.Drawing.Point(238, 60);
            this.wL11Label.Name = "wL11Label";
            this.wL11Label.Size = new System.Drawing.Size(44, 16);
            this.wL11Label.TabIndex = 127;
            this.wL11Label.Text = "    11";
            this.wL11Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // wL12Label
            // 
            this.wL12Label.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.wL12Label.ImageIndex = 1;
            this.wL12Label.ImageList = this.LabelImageList;
            this.wL12Label.Location = new System.Drawing.Point(238, 80);
            this.wL12Label.Name = "wL12Label";
            this.wL12Label.Size = new System.Drawing.Size(44, 16);
            this.wL12Label.TabIndex = 128;
            this.wL12Label.Text = "    12";
            this.wL12Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // wL13Label
            // 
            this.wL13Label.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.wL13Label.ImageIndex = 1;
            this.wL13Label.ImageList = this.LabelImageList;
            this.wL13Label.Location = new System.Drawing.Point(284, 20);
            this.wL13Label.Name = "wL13Label";
            this.wL13Label.Size = new System.Drawing.Size(44, 16);
            this.wL13Label.TabIndex = 129;
            this.wL13Label.Text = "    13";
            this.wL13Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // wL14Label
            // 
            this.wL14Label.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.wL14Label.ImageIndex = 1;
            this.wL14Label.ImageList = this.LabelImageList;
            this.wL14Label.Location = new System.Drawing.Point(284, 40);
            this.wL14Label.Name = "wL14Label";
            this.wL14Label.Size = new System.Drawing.Size(44, 16);
            this.wL14Label.TabIndex = 130;
            this.wL14Label.Text = "    14";
            this.wL14Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // wL15Label
            // 
            this.wL15Label.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.wL15Label.ImageIndex = 1;
            this.wL15Label.ImageList = this.LabelImageList;
            this.wL15Label.Location = new System.Drawing.Point(284, 60);
            this.wL15Label.Name = "wL15Label";
            this.wL15Label.Size = new System.Drawing.Size(44, 16);
            this.wL15Label.TabIndex = 131;
            this.wL15Label.Text = "    15";
            this.wL15Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // wL16Label
            // 
            this.wL16Label.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.wL16Label.ImageIndex = 1;
            this.wL16Label.ImageList = this.LabelImageList;
            this.wL16Label.Location = new System.Drawing.Point(284, 80);
            this.wL16Label.Name = "wL16Label";
            this.wL16Label.Size = new System.Drawing.Size(44, 16);
            this.wL16Label.TabIndex = 132;
            this.wL16Label.Text = "    16";
            this.wL16Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // wL17Label
            // 
            this.wL17Label.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.wL17Label.ImageIndex = 1;
            this.wL17Label.ImageList = this.LabelImageList;
            this.wL17Label.Location = new System.Drawing.Point(330, 20);
            this.wL17Label.Name = "wL17Label";
            this.wL17Label.Size = new System.Drawing.Size(44, 16);
            this.wL17Label.TabIndex = 133;
            this.wL17Label.Text = "    17";
            this.wL17Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // wL18Label
            // 
            this.wL18Label.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.wL18Label.ImageIndex = 1;
            this.wL18Label.ImageList = this.LabelImageList;
            this.wL18Label.Location = new System.Drawing.Point(330, 40);
            this.wL18Label.Name = "wL18Label";
            this.wL18Label.Size = new System.Drawing.Size(44, 16);
            this.wL18Label.TabIndex = 134;
            this.wL18Label.Text = "    18";
            this.wL18Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // wL19Label
            // 
            this.wL19Label.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.wL19Label.ImageIndex = 1;
            this.wL19Label.ImageList = this.LabelImageList;
            this.wL19Label.Location = new System.Drawing.Point(330, 60);
            this.wL19Label.Name = "wL19Label";
            this.wL19Label.Size = new System.Drawing.Size(44, 16);
            this.wL19Label.TabIndex = 135;
            this.wL19Label.Text = "    19";
            this.wL19Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // wL20Label
            // 
            this.wL20Label.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.wL20Label.ImageIndex = 1;
            this.wL20Label.ImageList = this.LabelImageList;
            this.wL20Label.Location = new System.Drawing.Point(330, 80);
            this.wL20Label.Name = "wL20Label";
            this.wL20Label.Size = new System.Drawing.Size(44, 16);
            this.wL20Label.TabIndex = 136;
            this.wL20Label.Text = "    20";
            this.wL20Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // wL21Label
            // 
            this.wL21Label.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.wL21Label.ImageIndex = 1;
            this.wL21Label.ImageList = this.LabelImageList;
            this.wL21Label.Location = new System.Drawing.Point(376, 20);
            this.wL21Label.Name = "wL21Label";
            this.wL21Label.Size = new System.Drawing.Size(44, 16);
            this.wL21Label.TabIndex = 137;
            this.wL21Label.Text = "    21";
            this.wL21Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // wL22Label
            // 
            this.wL22Label.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.wL22Label.ImageIndex = 1;
            this.wL22Label.ImageList = this.LabelImageList;
            this.wL22Label.Location = new System.Drawing.Point(376, 40);
            this.wL22Label.Name = "wL22Label";
            this.wL22Label.Size = new System.Drawing.Size(44, 16);
            this.wL22Label.TabIndex = 138;
            this.wL22Label.Text = "    22";
            this.wL22Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // wL23Label
            // 
            this.wL23Label.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.wL23Label.ImageIndex = 1;
            this.wL23Label.ImageList = this.LabelImageList;
            this.wL23Label.Location = new System.Drawing.Point(376, 60);
            this.wL23Label.Name = "wL23Label";
            this.wL23Label.Size = new System.Drawing.Size(44, 16);
            this.wL23Label.TabIndex = 139;
            this.wL23Label.Text = "    23";
            this.wL23Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // wL24Label
            // 
            this.wL24Label.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.wL24Label.ImageIndex = 1;
            this.wL24Label.ImageList = this.LabelImageList;
            this.wL24Label.Location = new System.Drawing.Point(376, 80);
            this.wL24Label.Name = "wL24Label";
            this.wL24Label.Size = new System.Drawing.Size(44, 16);
            this.wL24Label.TabIndex = 140;
            this.wL24Label.Text = "    24";
            this.wL24Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ggsGroupBox
            // 
            this.ggsGroupBox.Controls.Add(this.grGGSCheckedListBox);
            this.ggsGroupBox.Controls.Add(this.ggs1Label);
            this.ggsGroupBox.Controls.Add(this.ggs2Label);
            this.ggsGroupBox.Controls.Add(this.ggs3Label);
            this.ggsGroupBox.Controls.Add(this.ggs4Label);
            this.ggsGroupBox.Controls.Add(this.ggs5Label);
            this.ggsGroupBox.Controls.Add(this.ggs6Label);
            this.ggsGroupBox.Controls.Add(this.ggs7Label);
            this.ggsGroupBox.Controls.Add(this.ggs8Label);
            this.ggsGroupBox.Controls.Add(this.ggs9Label);
            this.ggsGroupBox.Controls.Add(this.ggs10Label);
            this.ggsGroupBox.Location = new System.Drawing.Point(4, 178);
            this.ggsGroupBox.Name = "ggsGroupBox";
            this.ggsGroupBox.Size = new System.Drawing.Size(236, 170);
            this.ggsGroupBox.TabIndex = 141;
            this.ggsGroupBox.TabStop = false;
            this.ggsGroupBox.Text = "Группы ГГС";
            // 
            // grGGSCheckedListBox
            // 
            this.grGGSCheckedListBox.CheckOnClick = true;
            this.grGGSCheckedListBox.IntegralHeight = false;
            this.grGGSCheckedListBox.Location = new System.Drawing.Point(8, 18);
            this.grGGSCheckedListBox.Name = "grGGSCheckedListBox";
            this.grGGSCheckedListBox.Size = new System.Drawing.Size(130, 144);
            this.grGGSCheckedListBox.TabIndex = 142;
            this.grGGSCheckedListBox.Items.AddRange(new object[] {
                        "540",
                        "541",
                        "542",
                        "543",
                        "544",
                        "545",
                        "546",
                        "547",
                        "548",
                        "549"});
            this.grGGSCheckedListBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.groupList_ItemCheck);
            // 
            // ggs1Label
            // 
            this.ggs1Label.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ggs1Label.ImageIndex = 1;
            this.ggs1Label.ImageList = this.LabelImageList;
            this.ggs1Label.Location = new System.Drawing.Point(146, 20);
            this.ggs1Label.Name = "ggs1Label";
            this.ggs1Label.Size = new System.Drawing.Size(44, 16);
            this.ggs1Label.TabIndex = 143;
            this.ggs1Label.Text = "    540";
            this.ggs1Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ggs2Label
            // 
            this.ggs2Label.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ggs2Label.ImageIndex = 1;
            this.ggs2Label.ImageList = this.LabelImageList;
            this.ggs2Label.Location = new System.Drawing.Point(146, 40);
            this.ggs2Label.Name = "ggs2Label";
            this.ggs2Label.Size = new System.Drawing.Size(44, 16);
            this.ggs2Label.TabIndex = 144;
            this.ggs2Label.Text = "    541";
            this.ggs2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ggs3Label
            // 
            this.ggs3Label.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ggs3Label.ImageIndex = 1;
            this.ggs3Label.ImageList = this.LabelImageList;
            this.ggs3Label.Location = new System.Drawing.Point(146, 60);
            this.ggs3Label.Name = "ggs3Label";
            this.ggs3Label.Size = new System.Drawing.Size(44, 16);
            this.ggs3Label.TabIndex = 145;
            this.ggs3Label.Text = "    542";
            this.ggs3Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ggs4Label
            // 
            this.ggs4Label.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ggs4Label.ImageIndex = 1;
            this.ggs4Label.ImageList = this.LabelImageList;
            this.ggs4Label.Location = new System.Drawing.Point(146, 80);
            this.ggs4Label.Name = "ggs4Label";
            this.ggs4Label.Size = new System.Drawing.Size(44, 16);
            this.ggs4Label.TabIndex = 146;
            this.ggs4Label.Text = "    543";
            this.ggs4Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ggs5Label
            // 
            this.ggs5Label.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ggs5Label.ImageIndex = 1;
            this.ggs5Label.ImageList = this.LabelImageList;
            this.ggs5Label.Location = new System.Drawing.Point(146, 100);
            this.ggs5Label.Name = "ggs5Label";
            this.ggs5Label.Size = new System.Drawing.Size(44, 16);
            this.ggs5Label.TabIndex = 147;
            this.ggs5Label.Text = "    544";
            this.ggs5Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ggs6Label
            // 
            this.ggs6Label.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ggs6Label.ImageIndex = 1;
            this.ggs6Label.ImageList = this.LabelImageList;
            this.ggs6Label.Location = new System.Drawing.Point(192, 20);
            this.ggs6Label.Name = "ggs6Label";
            this.ggs6Label.Size = new System.Drawing.Size(44, 16);
            this.ggs6Label.TabIndex = 148;
            this.ggs6Label.Text = "    545";
            this.ggs6Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ggs7Label
            // 
            this.ggs7Label.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ggs7Label.ImageIndex = 1;
            this.ggs7Label.ImageList = this.LabelImageList;
            this.ggs7Label.Location = new System.Drawing.Point(192, 40);
            this.ggs7Label.Name = "ggs7Label";
            this.ggs7Label.Size = new System.Drawing.Size(44, 16);
            this.ggs7Label.TabIndex = 149;
            this.ggs7Label.Text = "    546";
            this.ggs7Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ggs8Label
            // 
            this.ggs8Label.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ggs8Label.ImageIndex = 1;
            this.ggs8Label.ImageList = this.LabelImageList;
            this.ggs8Label.Location = new System.Drawing.Point(192, 60);
            this.ggs8Label.Name = "ggs8Label";
            this.ggs8Label.Size = new System.Drawing.Size(44, 16);
            this.ggs8Label.TabIndex = 150;
            this.ggs8Label.Text = "    547";
            this.ggs8Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ggs9Label
            // 
            this.ggs9Label.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ggs9Label.ImageIndex = 1;
            this.ggs9Label.ImageList = this.LabelImageList;
            this.ggs9Label.Location = new System.Drawing.Point(192, 80);
            this.ggs9Label.Name = "ggs9Label";
            this.ggs9Label.Size = new System.Drawing.Size(44, 16);
            this.ggs9Label.TabIndex = 151;
            this.ggs9Label.Text = "    548";
            this.ggs9Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ggs10Label
            // 
            this.ggs10Label.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ggs10Label.ImageIndex = 1;
            this.ggs10Label.ImageList = this.LabelImageList;
            this.ggs10Label.Location = new System.Drawing.Point(192, 100);
            this.ggs10Label.Name = "ggs10Label";
            this.ggs10Label.Size = new System.Drawing.Size(44, 16);
            this.ggs10Label.TabIndex = 152;
            this.ggs10Label.Text = "    549";
            this.ggs10Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dfGroupBox
            // 
            this.dfGroupBox.Controls.Add(this.grDfCheckedListBox);
            this.dfGroupBox.Controls.Add(this.df1Label);
            this.dfGroupBox.Controls.Add(this.df2Label);
            this.dfGroupBox.Controls.Add(this.df3Label);
            this.dfGroupBox.Controls.Add(this.df4Label);
            this.dfGroupBox.Controls.Add(this.df5Label);
            this.dfGroupBox.Controls.Add(this.df6Label);
            this.dfGroupBox.Controls.Add(this.df7Label);
            this.dfGroupBox.Controls.Add(this.df8Label);
            this.dfGroupBox.Controls.Add(this.df9Label);
            this.dfGroupBox.Controls.Add(this.df10Label);
            this.dfGroupBox.Location = new System.Drawing.Point(244, 178);
            this.dfGroupBox.Name = "dfGroupBox";
            this.dfGroupBox.Size = new System.Drawing.Size(236, 170);
            this.dfGroupBox.TabIndex = 153;
            this.dfGroupBox.TabStop = false;
            this.dfGroupBox.Text = "Домофоны";
            // 
            // grDfCheckedListBox
            // 
            this.grDfCheckedListBox.CheckOnClick = true;
            this.grDfCheckedListBox.IntegralHeight = false;
            this.grDfCheckedListBox.Location = new System.Drawing.Point(8, 18);
            this.grDfCheckedListBox.Name = "grDfCheckedListBox";
            this.grDfCheckedListBox.Size = new System.Drawing.Size(130, 144);
            this.grDfCheckedListBox.TabIndex = 154;
            this.grDfCheckedListBox.Items.AddRange(new object[] {
                        "Домофон 01",
                        "Домофон 02",
                        "Домофон 03",
                        "Домофон 04",
                        "Домофон 05",
                        "Домофон 06",
                        "Домофон 07",
                        "Домофон 08",
                        "Домофон 09",
                        "Домофон 10"});
            this.grDfCheckedListBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.groupList_ItemCheck);
            // 
            // df1Label
            // 
            this.df1Label.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.df1Label.ImageIndex = 1;
            this.df1Label.ImageList = this.LabelImageList;
            this.df1Label.Location = new System.Drawing.Point(146, 20);
            this.df1Label.Name = "df1Label";
            this.df1Label.Size = new System.Drawing.Size(44, 16);
            this.df1Label.TabIndex = 155;
            this.df1Label.Text = "    1";
            this.df1Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // df2Label
            // 
            this.df2Label.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.df2Label.ImageIndex = 1;
            this.df2Label.ImageList = this.LabelImageList;
            this.df2Label.Location = new System.Drawing.Point(146, 40);
            this.df2Label.Name = "df2Label";
            this.df2Label.Size = new System.Drawing.Size(44, 16);
            this.df2Label.TabIndex = 156;
            this.df2Label.Text = "    2";
            this.df2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // df3Label
            // 
            this.df3Label.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.df3Label.ImageIndex = 1;
            this.df3Label.ImageList = this.LabelImageList;
            this.df3Label.Location = new System.Drawing.Point(146, 60);
            this.df3Label.Name = "df3Label";
            this.df3Label.Size = new System.Drawing.Size(44, 16);
            this.df3Label.TabIndex = 157;
            this.df3Label.Text = "    3";
            this.df3Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // df4Label
            // 
            this.df4Label.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.df4Label.ImageIndex = 1;
            this.df4Label.ImageList = this.LabelImageList;
            this.df4Label.Location = new System.Drawing.Point(146, 80);
            this.df4Label.Name = "df4Label";
            this.df4Label.Size = new System.Drawing.Size(44, 16);
            this.df4Label.TabIndex = 158;
            this.df4Label.Text = "    4";
            this.df4Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // df5Label
            // 
            this.df5Label.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.df5Label.ImageIndex = 1;
            this.df5Label.ImageList = this.LabelImageList;
            this.df5Label.Location = new System.Drawing.Point(146, 100);
            this.df5Label.Name = "df5Label";
            this.df5Label.Size = new System.Drawing.Size(44, 16);
            this.df5Label.TabIndex = 159;
            this.df5Label.Text = "    5";
            this.df5Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // df6Label
            // 
            this.df6Label.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.df6Label.ImageIndex = 1;
            this.df6Label.ImageList = this.LabelImageList;
            this.df6Label.Location = new System.Drawing.Point(192, 20);
            this.df6Label.Name = "df6Label";
            this.df6Label.Size = new System.Drawing.Size(44, 16);
            this.df6Label.TabIndex = 160;
            this.df6Label.Text = "    6";
            this.df6Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // df7Label
            // 
            this.df7Label.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.df7Label.ImageIndex = 1;
            this.df7Label.ImageList = this.LabelImageList;
            this.df7Label.Location = new System.Drawing.Point(192, 40);
            this.df7Label.Name = "df7Label";
            this.df7Label.Size = new System.Drawing.Size(44, 16);
            this.df7Label.TabIndex = 161;
            this.df7Label.Text = "    7";
            this.df7Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // df8Label
            // 
            this.df8Label.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.df8Label.ImageIndex = 1;
            this.df8Label.ImageList = this.LabelImageList;
            this.df8Label.Location = new System.Drawing.Point(192, 60);
            this.df8Label.Name = "df8Label";
            this.df8Label.Size = new System.Drawing.Size(44, 16);
            this.df8Label.TabIndex = 162;
            this.df8Label.Text = "    8";
            this.df8Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // df9Label
            // 
            this.df9Label.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.df9Label.ImageIndex = 1;
            this.df9Label.ImageList = this.LabelImageList;
            this.df9Label.Location = new System.Drawing.Point(192, 80);
            this.df9Label.Name = "df9Label";
            this.df9Label.Size = new System.Drawing.Size(44, 16);
            this.df9Label.TabIndex = 163;
            this.df9Label.Text = "    9";
            this.df9Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // df10Label
            // 
            this.df10Label.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.df10Label.ImageIndex = 1;
            this.df10Label.ImageList = this.LabelImageList;
            this.df10Label.Location = new System.Drawing.Point(192, 100);
            this.df10Label.Name = "df10Label";
            this.df10Label.Size = new System.Drawing.Size(44, 16);
            this.df10Label.TabIndex = 164;
            this.df10Label.Text = "    10";
            this.df10Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label8.ImageIndex = 0;
            this.label8.ImageList = this.LabelImageList;
            this.label8.Location = new System.Drawing.Point(488, 186);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(170, 16);
            this.label8.TabIndex = 165;
            this.label8.Text = "        есть номера / порт";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label7.ImageIndex = 1;
            this.label7.ImageList = this.LabelImageList;
            this.label7.Location = new System.Drawing.Point(488, 206);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(170, 16);
            this.label7.TabIndex = 166;
            this.label7.Text = "        пусто";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LabelImageList
            // 
            this.LabelImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("LabelImageList.ImageStream")));
            this.LabelImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.LabelImageList.Images.SetKeyName(0, "on");
            this.LabelImageList.Images.SetKeyName(1, "off");
            // 
            // TALForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(676, 618);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.helpProvider1.SetHelpKeyword(this, "al_options.htm");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "TALForm";
            this.helpProvider1.SetShowHelp(this, true);
            this.Text = "АЛ";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.TALForm_Closing);
            this.Load += new System.EventHandler(this.TALForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.externDirFor_9GroupBox.ResumeLayout(false);
            this.externDirFor_9GroupBox.PerformLayout();
            this.extDirPanel.ResumeLayout(false);
            this.extDirPanel.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.blackListsGroupBox.ResumeLayout(false);
            this.blackListsGroupBox.PerformLayout();
            this.whiteListsGroupBox.ResumeLayout(false);
            this.whiteListsGroupBox.PerformLayout();
            this.ggsGroupBox.ResumeLayout(false);
            this.ggsGroupBox.PerformLayout();
            this.dfGroupBox.ResumeLayout(false);
            this.dfGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
