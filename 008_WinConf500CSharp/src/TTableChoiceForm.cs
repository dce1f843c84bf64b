/*
 * Lets the user pick which configuration tables of the exchange image take part in one operation,
 * and then runs that operation through atsList. The operation is chosen by the form's Text, which
 * the caller sets before showing it: Load shapes the controls for that mode, and okButton_Click
 * copies every checkbox into a TTableChoice and branches on the same Text. The branches are
 * threaded read or write, file save or load, factory defaults, an HTML report, or a remote read
 * through a MySQL table that Timer1_Tick polls before starting the worker. In "Запись данных в
 * АТС" the checkboxes and the small detail buttons are tied to each table's change flags through
 * IChangedTables, so a tick marks or clears a whole table. When the form closes, Closing deletes
 * empty dialog_conf rows and FormClosed aborts any worker thread that is still running.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using System.ComponentModel;

using MySql.Data.MySqlClient;
using SmoothProgressBar;
using Types;
using NetworkControls;

namespace WinConf500_CSharp
{
    /// <summary>
    /// Форма выбора вида конфигурации, для дальнейших действий программы.
    /// </summary>
    public class TTableChoiceForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Selection built in okButton_Click; Timer1_Tick uses it again later to start the remote
        /// read, so it must outlive the click.
        /// </summary>
        private TTableChoice tableChoice;
        /// <summary>
        /// Reference to the main window, filled in by the caller; nothing in this form reads it.
        /// </summary>
        public MainForm mainForm;

        /// <summary>
        /// Owns the loaded configuration (currentATSData), the options and the connection, and does
        /// every read and write; the caller must set it before Load runs, because almost every
        /// handler dereferences it.
        /// </summary>
        public TATSList atsList;
        /// <summary>
        /// Set from atsList.options only in Timer1_Tick; TTableChoiceForm_Closing reads its
        /// connection string, and its try/catch absorbs the case where it is still unset.
        /// </summary>
        TOptions options;

        /// <summary>
        /// Worker started by okButton_Click or Timer1_Tick; stopButton_Click_1 and
        /// cancelButton_Click abort it, and it stays null in modes that run synchronously.
        /// </summary>
        private System.Threading.Thread atsWorkThread;

        #region чекбоксы главного окна
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.CheckBox e1_CheckBox;
        private Panel panel3;
        private CheckBox alCheckBox;
        private CheckBox quickConfCheckBox;
        private Button selectButton;
        private CheckBox routeNumbersCheckBox;
        private CheckBox routingPlansCheckBox;
        private CheckBox slCheckBox;
        private CheckBox directionsCheckBox;
        private CheckBox dfCheckBox;
        private CheckBox ggsCheckBox;
        private CheckBox redirectCheckBox;
        private CheckBox prgNumCheckBox;
        private CheckBox timeCheckBox;
        private CheckBox globalExtNumCheckBox;
        private CheckBox speedDialingCheckBox;
        private SaveFileDialog saveFileDialog1;
        private TextBox fileCommentTextBox;
        private Label label1;
        private CheckBox namesCheckBox;
        private CheckBox slGroupCheckBox;
        private CheckBox calendarCheckBox;
        private CheckBox groupALCheckBox;
        private Button button1;
        private Button button4;
        private Button button5;
        private Button button2;
        private Button button3;
        private Button button7;
        private Button slGroupButton;
        private CheckBox flashCheckBox;
        private CheckBox staKeysCheckBox;
        private Button staKeysButton;
        private CheckBox bwListsCheckBox;
        private CheckBox staLightSchemeCheckBox;
        public SmoothProgressBar.TSmoothProgressBar rwSmoothProgressBar;
        private CheckBox ipSettingsCheckBox;
        private System.Windows.Forms.Timer Timer1;
        private ComboBox AppComboBox;
        private Button VoipButton;
        private ImageList imageList1;
        private BackgroundWorker backgroundWorker1;
        private Button stopButton;
        private IContainer components;
        #endregion

        /// <summary>
        /// When true, allSysCheckBox can be edited and selectButton_Click toggles it too; when
        /// false it stays locked.
        /// </summary>
        private bool setDefaultMode;
        /// <summary>
        /// With false the system-wide settings box is forced on and disabled, so those settings are
        /// always part of the choice; with true the user may clear it. The designer starts it
        /// checked and disabled, which matches false.
        /// </summary>
        public void SetDefaultMode(bool def_mode)
        {
            setDefaultMode = def_mode;
            allSysCheckBox.Enabled = def_mode;

            if (!def_mode)
                allSysCheckBox.Checked = true;
            
        }

        /// <summary>
        /// Only builds the controls. atsList, Text and the default mode are set afterwards by the
        /// caller, and Load relies on that.
        /// </summary>
        public TTableChoiceForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disposes the designer container, which holds the image list and Timer1, before the base
        /// form is disposed.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TTableChoiceForm));
            this.panel2 = new System.Windows.Forms.Panel();
            this.stopButton = new System.Windows.Forms.Button();
            this.selectButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.VoipButton = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.AppComboBox = new System.Windows.Forms.ComboBox();
            this.ipSettingsCheckBox = new System.Windows.Forms.CheckBox();
            this.speedDialingCheckBox = new System.Windows.Forms.CheckBox();
            this.routeNumbersCheckBox = new System.Windows.Forms.CheckBox();
            this.routingPlansCheckBox = new System.Windows.Forms.CheckBox();
            this.quickConfCheckBox = new System.Windows.Forms.CheckBox();
            this.e1_CheckBox = new System.Windows.Forms.CheckBox();
            this.allSysCheckBox = new System.Windows.Forms.CheckBox();
            this.staLightSchemeCheckBox = new System.Windows.Forms.CheckBox();
            this.bwListsCheckBox = new System.Windows.Forms.CheckBox();
            this.staKeysButton = new System.Windows.Forms.Button();
            this.staKeysCheckBox = new System.Windows.Forms.CheckBox();
            this.flashCheckBox = new System.Windows.Forms.CheckBox();
            this.button7 = new System.Windows.Forms.Button();
            this.slGroupButton = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.calendarCheckBox = new System.Windows.Forms.CheckBox();
            this.slGroupCheckBox = new System.Windows.Forms.CheckBox();
            this.namesCheckBox = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.fileCommentTextBox = new System.Windows.Forms.TextBox();
            this.rwSmoothProgressBar = new SmoothProgressBar.TSmoothProgressBar();
            this.timeCheckBox = new System.Windows.Forms.CheckBox();
            this.prgNumCheckBox = new System.Windows.Forms.CheckBox();
            this.globalExtNumCheckBox = new System.Windows.Forms.CheckBox();
            this.redirectCheckBox = new System.Windows.Forms.CheckBox();
            this.ggsCheckBox = new System.Windows.Forms.CheckBox();
            this.dfCheckBox = new System.Windows.Forms.CheckBox();
            this.directionsCheckBox = new System.Windows.Forms.CheckBox();
            this.groupALCheckBox = new System.Windows.Forms.CheckBox();
            this.slCheckBox = new System.Windows.Forms.CheckBox();
            this.alCheckBox = new System.Windows.Forms.CheckBox();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.Timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.stopButton);
            this.panel2.Controls.Add(this.selectButton);
            this.panel2.Controls.Add(this.okButton);
            this.panel2.Controls.Add(this.cancelButton);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 316);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(474, 30);
            this.panel2.TabIndex = 0;
            // 
            // stopButton
            // 
            this.stopButton.Location = new System.Drawing.Point(266, 4);
            this.stopButton.Name = "stopButton";
            this.stopButton.Size = new System.Drawing.Size(75, 23);
            this.stopButton.TabIndex = 3;
            this.stopButton.Text = "stop";
            this.stopButton.UseVisualStyleBackColor = true;
            this.stopButton.Visible = false;
            this.stopButton.Click += new System.EventHandler(this.stopButton_Click_1);
            // 
            // selectButton
            // 
            this.selectButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.selectButton.Location = new System.Drawing.Point(136, 4);
            this.selectButton.Name = "selectButton";
            this.selectButton.Size = new System.Drawing.Size(104, 23);
            this.selectButton.TabIndex = 2;
            this.selectButton.Text = "Отметить все";
            this.selectButton.Click += new System.EventHandler(this.selectButton_Click);
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.okButton.Location = new System.Drawing.Point(376, 4);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(87, 23);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(8, 4);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(96, 23);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "Отмена";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // panel3
            // 
            this.panel3.AutoScroll = true;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.VoipButton);
            this.panel3.Controls.Add(this.AppComboBox);
            this.panel3.Controls.Add(this.ipSettingsCheckBox);
            this.panel3.Controls.Add(this.speedDialingCheckBox);
            this.panel3.Controls.Add(this.routeNumbersCheckBox);
            this.panel3.Controls.Add(this.routingPlansCheckBox);
            this.panel3.Controls.Add(this.quickConfCheckBox);
            this.panel3.Controls.Add(this.e1_CheckBox);
            this.panel3.Controls.Add(this.allSysCheckBox);
            this.panel3.Controls.Add(this.staLightSchemeCheckBox);
            this.panel3.Controls.Add(this.bwListsCheckBox);
            this.panel3.Controls.Add(this.staKeysButton);
            this.panel3.Controls.Add(this.staKeysCheckBox);
            this.panel3.Controls.Add(this.flashCheckBox);
            this.panel3.Controls.Add(this.button7);
            this.panel3.Controls.Add(this.slGroupButton);
            this.panel3.Controls.Add(this.button3);
            this.panel3.Controls.Add(this.button2);
            this.panel3.Controls.Add(this.button5);
            this.panel3.Controls.Add(this.button4);
            this.panel3.Controls.Add(this.button1);
            this.panel3.Controls.Add(this.calendarCheckBox);
            this.panel3.Controls.Add(this.slGroupCheckBox);
            this.panel3.Controls.Add(this.namesCheckBox);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.fileCommentTextBox);
            this.panel3.Controls.Add(this.rwSmoothProgressBar);
            this.panel3.Controls.Add(this.timeCheckBox);
            this.panel3.Controls.Add(this.prgNumCheckBox);
            this.panel3.Controls.Add(this.globalExtNumCheckBox);
            this.panel3.Controls.Add(this.redirectCheckBox);
            this.panel3.Controls.Add(this.ggsCheckBox);
            this.panel3.Controls.Add(this.dfCheckBox);
            this.panel3.Controls.Add(this.directionsCheckBox);
            this.panel3.Controls.Add(this.groupALCheckBox);
            this.panel3.Controls.Add(this.slCheckBox);
            this.panel3.Controls.Add(this.alCheckBox);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(474, 316);
            this.panel3.TabIndex = 4;
            // 
            // VoipButton
            // 
            this.VoipButton.Enabled = false;
            this.VoipButton.ImageIndex = 0;
            this.VoipButton.ImageList = this.imageList1;
            this.VoipButton.Location = new System.Drawing.Point(243, 241);
            this.VoipButton.Name = "VoipButton";
            this.VoipButton.Size = new System.Drawing.Size(15, 15);
            this.VoipButton.TabIndex = 42;
            this.VoipButton.Click += new System.EventHandler(this.VoipButton_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Points.jpg");
            // 
            // AppComboBox
            // 
            this.AppComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AppComboBox.FormattingEnabled = true;
            this.AppComboBox.Location = new System.Drawing.Point(237, 266);
            this.AppComboBox.Name = "AppComboBox";
            this.AppComboBox.Size = new System.Drawing.Size(220, 21);
            this.AppComboBox.TabIndex = 41;
            // 
            // ipSettingsCheckBox
            // 
            this.ipSettingsCheckBox.AutoSize = true;
            this.ipSettingsCheckBox.Checked = true;
            this.ipSettingsCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ipSettingsCheckBox.Location = new System.Drawing.Point(264, 241);
            this.ipSettingsCheckBox.Name = "ipSettingsCheckBox";
            this.ipSettingsCheckBox.Size = new System.Drawing.Size(133, 17);
            this.ipSettingsCheckBox.TabIndex = 37;
            this.ipSettingsCheckBox.Text = "Настройки плат VoIP";
            // 
            // speedDialingCheckBox
            // 
            this.speedDialingCheckBox.AutoSize = true;
            this.speedDialingCheckBox.Checked = true;
            this.speedDialingCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.speedDialingCheckBox.Location = new System.Drawing.Point(40, 94);
            this.speedDialingCheckBox.Name = "speedDialingCheckBox";
            this.speedDialingCheckBox.Size = new System.Drawing.Size(159, 17);
            this.speedDialingCheckBox.TabIndex = 10;
            this.speedDialingCheckBox.Text = "Таблица быстрого набора";
            // 
            // routeNumbersCheckBox
            // 
            this.routeNumbersCheckBox.AutoSize = true;
            this.routeNumbersCheckBox.Checked = true;
            this.routeNumbersCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.routeNumbersCheckBox.Location = new System.Drawing.Point(264, 31);
            this.routeNumbersCheckBox.Name = "routeNumbersCheckBox";
            this.routeNumbersCheckBox.Size = new System.Drawing.Size(184, 17);
            this.routeNumbersCheckBox.TabIndex = 22;
            this.routeNumbersCheckBox.Text = "Таблицы маршрутных номеров";
            // 
            // routingPlansCheckBox
            // 
            this.routingPlansCheckBox.AutoSize = true;
            this.routingPlansCheckBox.Checked = true;
            this.routingPlansCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.routingPlansCheckBox.Location = new System.Drawing.Point(264, 10);
            this.routingPlansCheckBox.Name = "routingPlansCheckBox";
            this.routingPlansCheckBox.Size = new System.Drawing.Size(193, 17);
            this.routingPlansCheckBox.TabIndex = 21;
            this.routingPlansCheckBox.Text = "Таблицы планов маршрутизации";
            // 
            // quickConfCheckBox
            // 
            this.quickConfCheckBox.AutoSize = true;
            this.quickConfCheckBox.Checked = true;
            this.quickConfCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.quickConfCheckBox.Location = new System.Drawing.Point(40, 241);
            this.quickConfCheckBox.Name = "quickConfCheckBox";
            this.quickConfCheckBox.Size = new System.Drawing.Size(189, 17);
            this.quickConfCheckBox.TabIndex = 20;
            this.quickConfCheckBox.Text = "Таблицы быстрых конференций";
            // 
            // e1_CheckBox
            // 
            this.e1_CheckBox.AutoSize = true;
            this.e1_CheckBox.Checked = true;
            this.e1_CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.e1_CheckBox.Location = new System.Drawing.Point(264, 220);
            this.e1_CheckBox.Name = "e1_CheckBox";
            this.e1_CheckBox.Size = new System.Drawing.Size(139, 17);
            this.e1_CheckBox.TabIndex = 36;
            this.e1_CheckBox.Text = "Параметры потока Е1";
            // 
            // allSysCheckBox
            // 
            this.allSysCheckBox.AutoSize = true;
            this.allSysCheckBox.Checked = true;
            this.allSysCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.allSysCheckBox.Enabled = false;
            this.allSysCheckBox.Location = new System.Drawing.Point(40, 10);
            this.allSysCheckBox.Name = "allSysCheckBox";
            this.allSysCheckBox.Size = new System.Drawing.Size(167, 17);
            this.allSysCheckBox.TabIndex = 4;
            this.allSysCheckBox.Text = "Общесистемные установки";
            // 
            // staLightSchemeCheckBox
            // 
            this.staLightSchemeCheckBox.AutoSize = true;
            this.staLightSchemeCheckBox.Checked = true;
            this.staLightSchemeCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.staLightSchemeCheckBox.Location = new System.Drawing.Point(264, 199);
            this.staLightSchemeCheckBox.Name = "staLightSchemeCheckBox";
            this.staLightSchemeCheckBox.Size = new System.Drawing.Size(180, 17);
            this.staLightSchemeCheckBox.TabIndex = 35;
            this.staLightSchemeCheckBox.Text = "Схемы индикации кнопок СТА";
            this.staLightSchemeCheckBox.Click += new System.EventHandler(this.staLightSchemeCheckBox_Click);
            // 
            // bwListsCheckBox
            // 
            this.bwListsCheckBox.AutoSize = true;
            this.bwListsCheckBox.Checked = true;
            this.bwListsCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.bwListsCheckBox.Location = new System.Drawing.Point(264, 178);
            this.bwListsCheckBox.Name = "bwListsCheckBox";
            this.bwListsCheckBox.Size = new System.Drawing.Size(84, 17);
            this.bwListsCheckBox.TabIndex = 34;
            this.bwListsCheckBox.Text = "Ч/б списки";
            this.bwListsCheckBox.Click += new System.EventHandler(this.bwListsCheckBox_Click);
            // 
            // staKeysButton
            // 
            this.staKeysButton.Enabled = false;
            this.staKeysButton.ImageIndex = 0;
            this.staKeysButton.ImageList = this.imageList1;
            this.staKeysButton.Location = new System.Drawing.Point(19, 220);
            this.staKeysButton.Name = "staKeysButton";
            this.staKeysButton.Size = new System.Drawing.Size(15, 15);
            this.staKeysButton.TabIndex = 19;
            this.staKeysButton.Click += new System.EventHandler(this.staKeysButton_Click);
            // 
            // staKeysCheckBox
            // 
            this.staKeysCheckBox.AutoSize = true;
            this.staKeysCheckBox.Checked = true;
            this.staKeysCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.staKeysCheckBox.Location = new System.Drawing.Point(40, 220);
            this.staKeysCheckBox.Name = "staKeysCheckBox";
            this.staKeysCheckBox.Size = new System.Drawing.Size(95, 17);
            this.staKeysCheckBox.TabIndex = 18;
            this.staKeysCheckBox.Text = "Клавиши СТА";
            this.staKeysCheckBox.CheckedChanged += new System.EventHandler(this.staKeysCheckBox_CheckedChanged);
            this.staKeysCheckBox.Click += new System.EventHandler(this.staKeysCheckBox_Click);
            // 
            // flashCheckBox
            // 
            this.flashCheckBox.AutoSize = true;
            this.flashCheckBox.Checked = true;
            this.flashCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.flashCheckBox.Location = new System.Drawing.Point(40, 199);
            this.flashCheckBox.Name = "flashCheckBox";
            this.flashCheckBox.Size = new System.Drawing.Size(51, 17);
            this.flashCheckBox.TabIndex = 17;
            this.flashCheckBox.Text = "Flash";
            // 
            // button7
            // 
            this.button7.Enabled = false;
            this.button7.ImageIndex = 0;
            this.button7.ImageList = this.imageList1;
            this.button7.Location = new System.Drawing.Point(243, 136);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(15, 15);
            this.button7.TabIndex = 30;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // slGroupButton
            // 
            this.slGroupButton.Enabled = false;
            this.slGroupButton.ImageIndex = 0;
            this.slGroupButton.ImageList = this.imageList1;
            this.slGroupButton.Location = new System.Drawing.Point(19, 136);
            this.slGroupButton.Name = "slGroupButton";
            this.slGroupButton.Size = new System.Drawing.Size(15, 15);
            this.slGroupButton.TabIndex = 14;
            this.slGroupButton.Click += new System.EventHandler(this.button6_Click);
            // 
            // button3
            // 
            this.button3.Enabled = false;
            this.button3.ImageIndex = 0;
            this.button3.ImageList = this.imageList1;
            this.button3.Location = new System.Drawing.Point(243, 52);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(15, 15);
            this.button3.TabIndex = 24;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button2
            // 
            this.button2.Enabled = false;
            this.button2.ImageIndex = 0;
            this.button2.ImageList = this.imageList1;
            this.button2.Location = new System.Drawing.Point(243, 73);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(15, 15);
            this.button2.TabIndex = 26;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button5
            // 
            this.button5.Enabled = false;
            this.button5.ImageIndex = 0;
            this.button5.ImageList = this.imageList1;
            this.button5.Location = new System.Drawing.Point(19, 73);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(15, 15);
            this.button5.TabIndex = 9;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button4
            // 
            this.button4.Enabled = false;
            this.button4.ImageIndex = 0;
            this.button4.ImageList = this.imageList1;
            this.button4.Location = new System.Drawing.Point(19, 115);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(15, 15);
            this.button4.TabIndex = 12;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button1
            // 
            this.button1.Enabled = false;
            this.button1.ImageIndex = 0;
            this.button1.ImageList = this.imageList1;
            this.button1.Location = new System.Drawing.Point(19, 31);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(15, 15);
            this.button1.TabIndex = 6;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // calendarCheckBox
            // 
            this.calendarCheckBox.AutoSize = true;
            this.calendarCheckBox.Checked = true;
            this.calendarCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.calendarCheckBox.Location = new System.Drawing.Point(264, 115);
            this.calendarCheckBox.Name = "calendarCheckBox";
            this.calendarCheckBox.Size = new System.Drawing.Size(108, 17);
            this.calendarCheckBox.TabIndex = 28;
            this.calendarCheckBox.Text = "Календарь АТС.";
            this.calendarCheckBox.Click += new System.EventHandler(this.calendarCheckBox_Click);
            // 
            // slGroupCheckBox
            // 
            this.slGroupCheckBox.AutoSize = true;
            this.slGroupCheckBox.Checked = true;
            this.slGroupCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.slGroupCheckBox.Location = new System.Drawing.Point(40, 136);
            this.slGroupCheckBox.Name = "slGroupCheckBox";
            this.slGroupCheckBox.Size = new System.Drawing.Size(81, 17);
            this.slGroupCheckBox.TabIndex = 13;
            this.slGroupCheckBox.Text = "Группы СЛ";
            this.slGroupCheckBox.CheckedChanged += new System.EventHandler(this.slGroupCheckBox_CheckedChanged);
            this.slGroupCheckBox.Click += new System.EventHandler(this.slGroupCheckBox_Click);
            // 
            // namesCheckBox
            // 
            this.namesCheckBox.AutoSize = true;
            this.namesCheckBox.Checked = true;
            this.namesCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.namesCheckBox.Location = new System.Drawing.Point(264, 52);
            this.namesCheckBox.Name = "namesCheckBox";
            this.namesCheckBox.Size = new System.Drawing.Size(98, 17);
            this.namesCheckBox.TabIndex = 23;
            this.namesCheckBox.Text = "Таблица имен";
            this.namesCheckBox.CheckedChanged += new System.EventHandler(this.namesCheckBox_CheckedChanged);
            this.namesCheckBox.Click += new System.EventHandler(this.namesCheckBox_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 270);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(133, 15);
            this.label1.TabIndex = 19;
            this.label1.Text = "Комментарий к файлу:";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // fileCommentTextBox
            // 
            this.fileCommentTextBox.Location = new System.Drawing.Point(155, 266);
            this.fileCommentTextBox.Name = "fileCommentTextBox";
            this.fileCommentTextBox.Size = new System.Drawing.Size(304, 20);
            this.fileCommentTextBox.TabIndex = 40;
            this.fileCommentTextBox.TextChanged += new System.EventHandler(this.fileCommentTextBox_TextChanged);
            // 
            // rwSmoothProgressBar
            // 
            this.rwSmoothProgressBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.rwSmoothProgressBar.Location = new System.Drawing.Point(0, 292);
            this.rwSmoothProgressBar.Maximum = 100;
            this.rwSmoothProgressBar.Minimum = 0;
            this.rwSmoothProgressBar.Name = "rwSmoothProgressBar";
            this.rwSmoothProgressBar.ProgressBarColor = System.Drawing.Color.Blue;
            this.rwSmoothProgressBar.Size = new System.Drawing.Size(470, 20);
            this.rwSmoothProgressBar.TabIndex = 17;
            this.rwSmoothProgressBar.TabStop = false;
            this.rwSmoothProgressBar.Value = 0;
            // 
            // timeCheckBox
            // 
            this.timeCheckBox.AutoSize = true;
            this.timeCheckBox.Checked = true;
            this.timeCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.timeCheckBox.Location = new System.Drawing.Point(264, 157);
            this.timeCheckBox.Name = "timeCheckBox";
            this.timeCheckBox.Size = new System.Drawing.Size(140, 17);
            this.timeCheckBox.TabIndex = 33;
            this.timeCheckBox.Text = "Временные установки";
            this.timeCheckBox.Click += new System.EventHandler(this.timeCheckBox_Click);
            // 
            // prgNumCheckBox
            // 
            this.prgNumCheckBox.AutoSize = true;
            this.prgNumCheckBox.Checked = true;
            this.prgNumCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.prgNumCheckBox.Location = new System.Drawing.Point(40, 52);
            this.prgNumCheckBox.Name = "prgNumCheckBox";
            this.prgNumCheckBox.Size = new System.Drawing.Size(140, 17);
            this.prgNumCheckBox.TabIndex = 7;
            this.prgNumCheckBox.Text = "Программные номера";
            this.prgNumCheckBox.Click += new System.EventHandler(this.prgNumCheckBox_Click);
            // 
            // globalExtNumCheckBox
            // 
            this.globalExtNumCheckBox.AutoSize = true;
            this.globalExtNumCheckBox.Checked = true;
            this.globalExtNumCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.globalExtNumCheckBox.Location = new System.Drawing.Point(264, 136);
            this.globalExtNumCheckBox.Name = "globalExtNumCheckBox";
            this.globalExtNumCheckBox.Size = new System.Drawing.Size(153, 17);
            this.globalExtNumCheckBox.TabIndex = 29;
            this.globalExtNumCheckBox.Text = "Общая записная книжка";
            this.globalExtNumCheckBox.CheckedChanged += new System.EventHandler(this.globalExtNumCheckBox_CheckedChanged);
            this.globalExtNumCheckBox.Click += new System.EventHandler(this.globalExtNumCheckBox_Click);
            // 
            // redirectCheckBox
            // 
            this.redirectCheckBox.AutoSize = true;
            this.redirectCheckBox.Checked = true;
            this.redirectCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.redirectCheckBox.Location = new System.Drawing.Point(264, 94);
            this.redirectCheckBox.Name = "redirectCheckBox";
            this.redirectCheckBox.Size = new System.Drawing.Size(150, 17);
            this.redirectCheckBox.TabIndex = 27;
            this.redirectCheckBox.Text = "Таблица переадресаций";
            this.redirectCheckBox.Click += new System.EventHandler(this.redirectCheckBox_Click);
            // 
            // ggsCheckBox
            // 
            this.ggsCheckBox.AutoSize = true;
            this.ggsCheckBox.Checked = true;
            this.ggsCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ggsCheckBox.Location = new System.Drawing.Point(40, 178);
            this.ggsCheckBox.Name = "ggsCheckBox";
            this.ggsCheckBox.Size = new System.Drawing.Size(93, 17);
            this.ggsCheckBox.TabIndex = 16;
            this.ggsCheckBox.Text = "Таблицы ГГС";
            this.ggsCheckBox.Click += new System.EventHandler(this.ggsCheckBox_Click);
            // 
            // dfCheckBox
            // 
            this.dfCheckBox.AutoSize = true;
            this.dfCheckBox.Checked = true;
            this.dfCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.dfCheckBox.Location = new System.Drawing.Point(40, 157);
            this.dfCheckBox.Name = "dfCheckBox";
            this.dfCheckBox.Size = new System.Drawing.Size(132, 17);
            this.dfCheckBox.TabIndex = 15;
            this.dfCheckBox.Text = "Таблицы домофонов";
            this.dfCheckBox.Click += new System.EventHandler(this.dfCheckBox_Click);
            // 
            // directionsCheckBox
            // 
            this.directionsCheckBox.AutoSize = true;
            this.directionsCheckBox.Checked = true;
            this.directionsCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.directionsCheckBox.Location = new System.Drawing.Point(264, 73);
            this.directionsCheckBox.Name = "directionsCheckBox";
            this.directionsCheckBox.Size = new System.Drawing.Size(128, 17);
            this.directionsCheckBox.TabIndex = 25;
            this.directionsCheckBox.Text = "Таблицы наведения";
            this.directionsCheckBox.CheckedChanged += new System.EventHandler(this.directionsCheckBox_CheckedChanged);
            this.directionsCheckBox.Click += new System.EventHandler(this.directionsCheckBox_Click);
            // 
            // groupALCheckBox
            // 
            this.groupALCheckBox.AutoSize = true;
            this.groupALCheckBox.Checked = true;
            this.groupALCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.groupALCheckBox.Location = new System.Drawing.Point(40, 73);
            this.groupALCheckBox.Name = "groupALCheckBox";
            this.groupALCheckBox.Size = new System.Drawing.Size(130, 17);
            this.groupALCheckBox.TabIndex = 8;
            this.groupALCheckBox.Text = "Установки групп АЛ";
            this.groupALCheckBox.CheckedChanged += new System.EventHandler(this.groupALCheckBox_CheckedChanged);
            this.groupALCheckBox.Click += new System.EventHandler(this.groupALCheckBox_Click);
            // 
            // slCheckBox
            // 
            this.slCheckBox.AutoSize = true;
            this.slCheckBox.Checked = true;
            this.slCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.slCheckBox.Location = new System.Drawing.Point(40, 115);
            this.slCheckBox.Name = "slCheckBox";
            this.slCheckBox.Size = new System.Drawing.Size(99, 17);
            this.slCheckBox.TabIndex = 11;
            this.slCheckBox.Text = "Установки СЛ";
            this.slCheckBox.CheckedChanged += new System.EventHandler(this.slCheckBox_CheckedChanged);
            this.slCheckBox.Click += new System.EventHandler(this.slCheckBox_Click);
            // 
            // alCheckBox
            // 
            this.alCheckBox.AutoSize = true;
            this.alCheckBox.Checked = true;
            this.alCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.alCheckBox.Location = new System.Drawing.Point(40, 31);
            this.alCheckBox.Name = "alCheckBox";
            this.alCheckBox.Size = new System.Drawing.Size(99, 17);
            this.alCheckBox.TabIndex = 5;
            this.alCheckBox.Text = "Установки АЛ";
            this.alCheckBox.CheckedChanged += new System.EventHandler(this.alCheckBox_CheckedChanged_1);
            this.alCheckBox.Click += new System.EventHandler(this.alCheckBox_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "MXM500 files | *.mxm500";
            // 
            // Timer1
            // 
            this.Timer1.Interval = 3000;
            this.Timer1.Tick += new System.EventHandler(this.Timer1_Tick);
            // 
            // TTableChoiceForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(474, 346);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(384, 60);
            this.Name = "TTableChoiceForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.TTableChoiceForm_Closing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TTableChoiceForm_FormClosed);
            this.Load += new System.EventHandler(this.TTableChoiceForm_Load);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
        }


        /// <summary>
        ///  для чтения конфигурации из удаленного АТС
        /// </summary>
        private void GetWorkingTable(string workingapp)
        {
            // Reads the list of tables that the remote side publishes in the dial_ADMIN row(s) of
            // the configured table; if several rows match, only the last one read is kept.
            MySqlCommand mySqlComm0 = new MySqlCommand(string.Format("select data from {0} where caller like 'dial_ADMIN%';", atsList.options.mytable), atsList.options.mycon);
            MySqlDataReader mycr0 = mySqlComm0.ExecuteReader();
            string res = "";
            if (mycr0.HasRows)
            {


                while (mycr0.Read())
                {
                    res = mycr0.GetString(0);
                }
            }
            mycr0.Close();
            // The string is split on single spaces and one token is taken per pass, so every
            // token, the last included, must end with a space or IndexOf returns -1 and Substring
            // throws.
            if (res != "")
            {
                while (res.Length > 0)
                {
                    string tmpres = res.Substring(0, res.IndexOf(' '));
                    res = res.Substring(tmpres.Length + 1);
                    if (tmpres.StartsWith("dial_COM"))
                    {
                        // workingapp is the fragment RefreshApps cut out of a dial_COM name, so a
                        // substring test finds the full name again. Example: with "COM_X"
                        // selected, the token "dial_COM_X_Y" becomes workingtable; if several
                        // tokens contain it, the last one wins.
                        if (tmpres.Contains(workingapp))
                        {
                            atsList.options.workingtable = tmpres;
                        }
                    }
                }
            }
            else
            {
                // An empty list only shows a warning. workingtable keeps its previous value and
                // okButton_Click still starts polling.
                MessageBox.Show("Нет доступных таблиц dial_COM!", "Внимание!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }                
        }

        /// <summary>
        /// Stops a second operation from starting, or the form being cancelled, while a worker or
        /// the polling timer runs.
        /// </summary>
        private void ButtonsDisable()
        {
            okButton.Enabled = false;
            cancelButton.Enabled = false;
            selectButton.Enabled = false;
        }

        /// <summary>
        /// Public so the operation that finishes can enable the buttons again; Load also calls it
        /// so a reused form starts usable.
        /// </summary>
        public void ButtonsReady()
        {
            okButton.Enabled = true;
            cancelButton.Enabled = true;
            selectButton.Enabled = true;
        }

        /// <summary>
        /// Delegate shapes for calls back into this form with no argument or with a progress value,
        /// such as ButtonsReady and ShowProgress.
        /// </summary>
        public delegate void TableChoiceFormDelegate();

        public delegate void TableChoiceFormProgressDelegate(int Value_);

        /// <summary>
        /// The value must lie between the Minimum and Maximum that okButton_Click sets from the
        /// table count for the current mode. Refresh repaints straight away instead of waiting for
        /// the next paint message.
        /// </summary>
        public void ShowProgress(int digitsSoFar)
        {
            rwSmoothProgressBar.Value = digitsSoFar;
            rwSmoothProgressBar.Refresh();
        }

        /// <summary>
        /// Entry point handed to the worker thread; each start replaces it with the atsList method
        /// for the current mode.
        /// </summary>
        private ParameterizedThreadStart rwDelegate;
        private CheckBox allSysCheckBox;

        /// <summary>
        /// Snapshot of every checkbox, taken before branching, so a worker sees a fixed selection
        /// even if the boxes change later.
        /// </summary>
        private void okButton_Click(object sender, System.EventArgs e)
        {
            tableChoice = new TTableChoice(true);
            tableChoice.allSys = allSysCheckBox.Checked;
            tableChoice.al = alCheckBox.Checked;
            tableChoice.alGroup = groupALCheckBox.Checked;
            tableChoice.numReplacement = speedDialingCheckBox.Checked;
            tableChoice.sl = slCheckBox.Checked;
            tableChoice.slGroup = slGroupCheckBox.Checked;
            tableChoice.directions = directionsCheckBox.Checked;
            tableChoice.df = dfCheckBox.Checked;
            tableChoice.ggs = ggsCheckBox.Checked;
            tableChoice.redirect = redirectCheckBox.Checked;
            tableChoice.flash = flashCheckBox.Checked;
            tableChoice.globalPhBook = globalExtNumCheckBox.Checked;
            tableChoice.prgNum = prgNumCheckBox.Checked;
            tableChoice.timeSettings = timeCheckBox.Checked;
            tableChoice.names = namesCheckBox.Checked;

            tableChoice.calendar = calendarCheckBox.Checked;
            tableChoice.staKeys = staKeysCheckBox.Checked;
            tableChoice.bwLists = bwListsCheckBox.Checked;
            tableChoice.staLightScheme = staLightSchemeCheckBox.Checked;
            tableChoice.e1 = e1_CheckBox.Checked;
            tableChoice.quick_conf = quickConfCheckBox.Checked;
            tableChoice.routing_plans = routingPlansCheckBox.Checked;
            tableChoice.route_numbers = routeNumbersCheckBox.Checked;
            tableChoice.ipSettings = ipSettingsCheckBox.Checked;

            // Mode strings must match the caller's Text exactly; a Text matching no case makes OK
            // do nothing.
            switch (this.Text)
            {
                case "Чтение АТС":
                    // Progress runs from 0 to the number of tables to read. The worker gets the
                    // form through C_Params, so it can report progress and free the buttons.
                    rwSmoothProgressBar.Minimum = 0;
                    rwSmoothProgressBar.Maximum = tableChoice.GetTableQuantity(ATSRW.Read);
                    rwSmoothProgressBar.Value = 0;
                    // CreateATSImageATS runs on a new thread; C_Params carries the caption
                    // "Конфигурация из АТС", the selection and this form.
                    rwDelegate = new ParameterizedThreadStart(atsList.CreateATSImageATS);
                    atsWorkThread = new Thread(rwDelegate);
                    ButtonsDisable();
                    C_Params PRC_1 = new C_Params("Конфигурация из АТС", tableChoice, this);
                    atsWorkThread.Start(PRC_1);
                    break;
                case "Запись данных в АТС":
                    // Same pattern as reading, but the maximum comes from the write count and the
                    // worker is WriteToATS with an empty caption.
                    rwSmoothProgressBar.Minimum = 0;
                    rwSmoothProgressBar.Maximum = tableChoice.GetTableQuantity(ATSRW.Write);
                    rwSmoothProgressBar.Value = 0;
                    rwDelegate = new ParameterizedThreadStart(atsList.WriteToATS);
                    atsWorkThread = new Thread(rwDelegate);
					ButtonsDisable();
					C_Params C_ParamsWork = new C_Params("", tableChoice, this);
					atsWorkThread.Start(C_ParamsWork);
                    break;
                case "Запись данных в файл":
                    // The report case of this same window sets the dialog to HTML.
                    saveFileDialog1.DefaultExt = "mxm500";
                    saveFileDialog1.Filter = "MXM500 files | *.mxm500";
                    saveFileDialog1.FileName = "";
                    // The dialog opens in the last folder used, kept in options.
                    saveFileDialog1.InitialDirectory = atsList.options.ATSFilesDirectory;
                    // Cancelling the dialog leaves the form open without saving.
                    if (saveFileDialog1.ShowDialog() != DialogResult.OK) break;
                    // The folder stored for next time is the process's current directory after the
                    // dialog closes, not the folder of FileName.
                    atsList.options.ATSFilesDirectory = System.IO.Directory.GetCurrentDirectory();
                    atsList.options.saveFileName = saveFileDialog1.FileName;
                    atsList.options.saveFileNameComment = fileCommentTextBox.Text;
                    // The target name and comment are saved through options before WriteToFile,
                    // which runs synchronously on the UI thread; the form then closes.
                    atsList.options.SaveParam();
                    atsList.WriteToFile(tableChoice);
                    Close();
                    break;
                case "Чтение файла":
                    // Only the maximum is set here. ReadFile runs on the UI thread and receives
                    // true as its second argument, and the form closes when it returns.
                    rwSmoothProgressBar.Maximum = tableChoice.GetTableQuantity(ATSRW.Read);
                    atsList.ReadFile(tableChoice, true);
                    Close();
                    break;
                case "Чтение удаленной АТС":
                    // The remote read is a handshake: the chosen application picks the working
                    // table, AskDBReadStat sends the request, and Timer1 polls every 3000 ms until
                    // Timer1_Tick sees the reply and starts the worker.
                    atsList.options.workingapp = AppComboBox.Text;
                    GetWorkingTable(atsList.options.workingapp);
                    rwSmoothProgressBar.Minimum = 0;
                    // The bar maximum is two less than the read count in this mode; for example,
                    // 20 tables to read give a maximum of 18.
                    rwSmoothProgressBar.Maximum = tableChoice.GetTableQuantity(ATSRW.Read) - 2;
                    rwSmoothProgressBar.Value = 0;
                    atsList.AskDBReadStat();
                    // The buttons stay disabled for the whole polling phase, so the form can only
                    // be closed from its title bar until the worker finishes.
                    ButtonsDisable();
                    this.Timer1.Enabled = true;
                    break;
                case "Установка заводских параметров":
                    // Factory defaults are applied in memory to the selected tables of the loaded
                    // image; with nothing loaded, the user is only told so and the form stays
                    // open.
                    if (atsList.currentATSData == null)
                        MessageBox.Show("Ничего не загружено.");
                    else
                    {
                        atsList.currentATSData.SetDefaultSettings(tableChoice);
                        MessageBox.Show("Установлены заводские значения в таблицах АТС.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        Close();
                    }
                    break;
                case "Запись данных в удаленную АТС":
                    // The remote write mode does nothing on OK; the form stays open.
                    break;
                case "Создание отчета":
                    // Filter and extension are switched to HTML on every report, which is why the
                    // file-save case resets them.
                    saveFileDialog1.DefaultExt = "html";
                    saveFileDialog1.Filter = "HTML|*.html";
                    // With no image loaded a message is shown and no dialog opens; a cancelled
                    // dialog writes nothing.
                    if (atsList.currentATSData == null)
                        MessageBox.Show("Ничего не загружено.");
                    else if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        C_ReportBuilder reportBuilder = new C_ReportBuilder(atsList.currentATSData);
                        StringBuilder htmlSource = reportBuilder.BuildReport();
                        try
                        {
                            // FileMode.Create overwrites an existing report. Any failure while
                            // opening or writing is reported, and the method returns without
                            // trying to show the file.
                            FileStream file = new FileStream(saveFileDialog1.FileName, FileMode.Create, System.IO.FileAccess.Write);
                            // The report declares windows-1251 (C_HTMLCreator.GetBanner), so its
                            // bytes are written in that code page.
                            Encoding defEnc = Encoding.GetEncoding(1251);
                            byte[] info = defEnc.GetBytes(htmlSource.ToString());
                            file.Write(info, 0, info.Length);
                            file.Close();
                        }
                        catch (Exception exc)
                        {
                            MessageBox.Show("Не могу создать файл отчета ( OS message: " + exc.Message + ").", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        // Depending on options, the saved report opens in Internet Explorer, or a
                        // message shows where it was saved; the two open errors are reported
                        // apart.
                        if (atsList.options.runIEForReport)
                        {
                            try
                            {
                                Process.Start("IExplore.exe", saveFileDialog1.FileName);
                            }
                            catch (System.ComponentModel.Win32Exception exc)
                            {
                                MessageBox.Show("Не могу открыть файл отчета ( OS message: " + exc.Message + ").", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            catch (Exception exc)
                            {
                                MessageBox.Show("Произошла некая ошибка при попытке показа файла отчета ( OS message: " + exc.Message + ").", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            MessageBox.Show("Файл отчета сохранен под именем " + saveFileDialog1.FileName, "Уведомление", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }

                    break;
            }
        }
        /// <summary>
        /// Cancel aborts the worker only in the two threaded modes; in every other mode it just
        /// closes, and Closing and FormClosed still run.
        /// </summary>
        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            if (((this.Text == "Чтение АТС" && atsWorkThread != null) || (this.Text == "Запись данных в АТС" && atsWorkThread != null)))
            {
                    atsWorkThread.Abort();
            }
            this.Close();
        }

        private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
        {

        }

        private void checkBox2_CheckedChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Выделяет или снимает выделение со всех чекбоксов
        /// </summary>
        private void selectButton_Click(object sender, System.EventArgs e)
        {
            Boolean all = true;
            try
            {
                // First pass only decides the direction. Example: 23 eligible boxes checked and
                // one clear gives all = false, so the second pass checks all of them.
                foreach (Control contr in this.panel3.Controls)
                {
                    if (contr is CheckBox)
                        if ((((CheckBox)contr).Name != "allSysCheckBox" || (((CheckBox)contr).Name == "allSysCheckBox" && setDefaultMode))
                            && ((CheckBox)contr).Name != "groupPhBookCheckBox"
                            && ((CheckBox)contr).Checked == false)
                            all = false;

                }
                // Each Checked change fires the CheckedChanged handlers, which in write mode call
                // SetAllChanges on the matching table objects; an exception there aborts the loop
                // part way and reaches the catch below.
                if (all == true)
                {
                    foreach (Control contr in this.panel3.Controls)
                    {
                        if (contr is CheckBox)
                            if ((((CheckBox)contr).Name != "allSysCheckBox" || (((CheckBox)contr).Name == "allSysCheckBox" && setDefaultMode))
                                && ((CheckBox)contr).Name != "groupPhBookCheckBox")
                                ((CheckBox)contr).Checked = false;

                    }
                }
                else
                {
                    foreach (Control contr in this.panel3.Controls)
                    {
                        if (contr is CheckBox)
                            if ((((CheckBox)contr).Name != "allSysCheckBox" || (((CheckBox)contr).Name == "allSysCheckBox" && setDefaultMode))
                                && ((CheckBox)contr).Name != "groupPhBookCheckBox")
                                ((CheckBox)contr).Checked = true;

                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(" Вероятно, отмечены несуществующие в данной конфигурации образа АТС таблицы.  Скорее всего они просто не были прочитаны из АТС или файла (" + ex.Message + ").", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sets each checkbox from its table's global change flag, so in write modes a box shows
        /// whether that table has something marked for writing. Tables not loaded (null) leave
        /// their box as it was.
        /// </summary>
        private void RefreshCheckedBox()
        {
            if (atsList.currentATSData != null)
            {
                if (atsList.currentATSData.al != null)
                    this.alCheckBox.Checked = atsList.currentATSData.al.GetGlobalFlag();
                if (atsList.currentATSData.groupAL != null)
                    this.groupALCheckBox.Checked = atsList.currentATSData.groupAL.GetGlobalFlag();
                if (atsList.currentATSData.num_replacements != null)
                    this.speedDialingCheckBox.Checked = atsList.currentATSData.num_replacements.GetGlobalFlag(); 
                if (atsList.currentATSData.sl != null)
                    this.slCheckBox.Checked = atsList.currentATSData.sl.GetGlobalFlag();
                if (atsList.currentATSData.slGroup != null)
                    this.slGroupCheckBox.Checked = atsList.currentATSData.slGroup.GetGlobalFlag();
                if (atsList.currentATSData.directionsTable != null)
                    this.directionsCheckBox.Checked = atsList.currentATSData.directionsTable.GetGlobalFlag();
                if (atsList.currentATSData.names != null)
                    this.namesCheckBox.Checked = atsList.currentATSData.names.GetGlobalFlag();
                if (atsList.currentATSData.df != null)
                    this.dfCheckBox.Checked = atsList.currentATSData.df.GetGlobalFlag();
                if (atsList.currentATSData.ggs != null)
                    this.ggsCheckBox.Checked = atsList.currentATSData.ggs.GetGlobalFlag();
                if (atsList.currentATSData.staKeys != null)
                    this.staKeysCheckBox.Checked = atsList.currentATSData.staKeys.GetGlobalFlag();
                if (atsList.currentATSData.slGroup != null)
                    this.slGroupCheckBox.Checked = atsList.currentATSData.slGroup.GetGlobalFlag();
                if (atsList.currentATSData.redirect != null)
                    this.redirectCheckBox.Checked = atsList.currentATSData.redirect.GetGlobalFlag();
                if (atsList.currentATSData.flash != null)
                    this.flashCheckBox.Checked = atsList.currentATSData.flash.GetGlobalFlag();
                if (atsList.currentATSData.calendarException != null)
                    this.calendarCheckBox.Checked = atsList.currentATSData.calendarException.GetGlobalFlag();
                if (atsList.currentATSData.globalPhBook != null)
                    this.globalExtNumCheckBox.Checked = atsList.currentATSData.globalPhBook.GetGlobalFlag();
                if (atsList.currentATSData.prgNum != null)
                    this.prgNumCheckBox.Checked = atsList.currentATSData.prgNum.GetGlobalFlag();
                if (atsList.currentATSData.timeSets != null)
                    this.timeCheckBox.Checked = atsList.currentATSData.timeSets.GetGlobalFlag();
                if (atsList.currentATSData.bwLists != null)
                    this.bwListsCheckBox.Checked = atsList.currentATSData.bwLists.GetGlobalFlag();
                if (atsList.currentATSData.staLightSchemes != null)
                    this.staLightSchemeCheckBox.Checked = atsList.currentATSData.staLightSchemes.GetGlobalFlag();
                // One E1 box covers three tables, checked if any of them is flagged; only e1 is
                // tested for null, so e1_out and e1_in must be present whenever e1 is.
                if (atsList.currentATSData.e1 != null)
                    this.e1_CheckBox.Checked = atsList.currentATSData.e1.GetGlobalFlag() || atsList.currentATSData.e1_out.GetGlobalFlag() || atsList.currentATSData.e1_in.GetGlobalFlag();
                if (atsList.currentATSData.quick_conf != null)
                    this.quickConfCheckBox.Checked = atsList.currentATSData.quick_conf.GetGlobalFlag();
                if (atsList.currentATSData.routing_plans != null)
                    this.routingPlansCheckBox.Checked = atsList.currentATSData.routing_plans.GetGlobalFlag();
                if (atsList.currentATSData.route_numbers != null)
                    this.routeNumbersCheckBox.Checked = atsList.currentATSData.route_numbers.GetGlobalFlag();
                if (atsList.currentATSData.ipSettings != null)
                    this.ipSettingsCheckBox.Checked = atsList.currentATSData.ipSettings.GetGlobalFlag();
            }
        }
        /// <summary>
        /// Sets every table checkbox except allSysCheckBox, which stays under SetDefaultMode.
        /// Changing Checked fires the CheckedChanged handlers, so in write mode this also marks or
        /// clears whole tables.
        /// </summary>
        private void SetAllCheckBox(bool flag_)
        {
            this.alCheckBox.Checked = flag_;
            this.groupALCheckBox.Checked = flag_;
            this.speedDialingCheckBox.Checked = flag_;
            this.slCheckBox.Checked = flag_;
            this.slGroupCheckBox.Checked = flag_;
            this.directionsCheckBox.Checked = flag_;
            this.namesCheckBox.Checked = flag_;
            this.dfCheckBox.Checked = flag_;
            this.ggsCheckBox.Checked = flag_;
            this.staKeysCheckBox.Checked = flag_;
            this.slGroupCheckBox.Checked = flag_;
            this.redirectCheckBox.Checked = flag_;
            this.flashCheckBox.Checked = flag_;
            this.calendarCheckBox.Checked = flag_;
            this.globalExtNumCheckBox.Checked = flag_;
            this.prgNumCheckBox.Checked = flag_;
            this.timeCheckBox.Checked = flag_;
            this.bwListsCheckBox.Checked = flag_;
            this.staLightSchemeCheckBox.Checked = flag_;
            this.e1_CheckBox.Checked = flag_;
            this.quickConfCheckBox.Checked = flag_;
            this.routingPlansCheckBox.Checked = flag_;
            this.routeNumbersCheckBox.Checked = flag_;
            this.ipSettingsCheckBox.Checked = flag_;
        }
        /// <summary>
        /// Resets state left from an earlier showing (timer, buttons, bar, comment), then sets the
        /// controls for the mode in Text. Every case but the file save and both writes clears the
        /// comment box, and the read cases also disable it.
        /// </summary>
        private void TTableChoiceForm_Load(object sender, EventArgs e)
        {
            this.Timer1.Enabled = false;
            okButton.Select();
            this.ButtonsReady();
            rwSmoothProgressBar.Value = 0;
            fileCommentTextBox.Text = "";
            //сначала надо изменить имя формы, потом работать с ним
            switch (this.Text)
            {
                // Saving starts with everything selected and shows the loaded image's comment,
                // which the user can edit before OK.
                case "Запись данных в файл":
                    if (atsList.currentATSData != null) {
                        //записываем все
                        SetAllCheckBox(true);
                        label1.Text = "Комментарий к файлу:";
                        AppComboBox.Visible = false;
                        fileCommentTextBox.Visible = true;
                        fileCommentTextBox.Enabled = true;
                        fileCommentTextBox.Text = atsList.currentATSData.comment;
                    } else {
                        MessageBox.Show("Сохранять в файле нечего.", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // With nothing to save, the form is closed directly from Load.
                        this.Close();
                    }
                    break;
                case "Чтение АТС":
                    label1.Text = "Комментарий к файлу:";
                    AppComboBox.Visible = false;
                    fileCommentTextBox.Visible = true;
                    fileCommentTextBox.Enabled = false;
                    SetAllCheckBox(true);
                    break;

                // Writing does not select everything: the boxes show the current change flags, and
                // the detail buttons become enabled so single entries can be picked.
                case "Запись данных в АТС":
                    label1.Text = "Комментарий к файлу:";
                    AppComboBox.Visible = false;
                    fileCommentTextBox.Visible = true;
                    this.button1.Enabled = this.button2.Enabled = this.button3.Enabled = this.button4.Enabled =
                        this.button5.Enabled = this.slGroupButton.Enabled = this.button7.Enabled = this.VoipButton.Enabled = true;
                    this.RefreshCheckedBox();
                    break;
                case "Чтение удаленной АТС":
                    label1.Text = "Приложение:";

                    // The remote read replaces the comment field with the application list, which
                    // RefreshApps fills from the database.
                    AppComboBox.Visible = true;
                    fileCommentTextBox.Enabled = false;
                    fileCommentTextBox.Visible = false;
                    this.SetAllCheckBox(true);
                    // When there are no dial_COM tables or the database cannot be read, RefreshApps
                    // closes the form from inside Load.
                    RefreshApps();
                    break;
                case "Запись данных в удаленную АТС":
                    label1.Text = "Приложение:";

                    // Same layout as the remote read, but the boxes follow the change flags and
                    // the detail buttons are enabled, as in the local write.
                    AppComboBox.Visible = true;
                    fileCommentTextBox.Enabled = false;
                    fileCommentTextBox.Visible = false;
                    this.button1.Enabled = this.button2.Enabled = this.button3.Enabled = this.button4.Enabled =
                                            this.button5.Enabled = this.slGroupButton.Enabled = this.button7.Enabled = true;
                    this.RefreshCheckedBox();
                    break;
                case "Создание отчета":
                    label1.Text = "Комментарий к файлу:";
                    AppComboBox.Visible = false;
                    // The comment box is disabled but stays visible in the report mode and in the
                    // default branch.
                    fileCommentTextBox.Enabled = false;
                    this.SetAllCheckBox(true);
                    break;
                default:
                    this.SetAllCheckBox(true);
                    label1.Text = "Комментарий к файлу:";
                    AppComboBox.Visible = false;
                    fileCommentTextBox.Enabled = false;
                    break;
            }
            // Focus goes to Cancel last, after okButton.Select above, so Enter still triggers OK
            // through AcceptButton.
            cancelButton.Focus();
        }

        /// <summary>
        /// Lists the applications the remote side offers, reading the same dial_ADMIN data as
        /// GetWorkingTable with the same space-splitting rule. Any exception, a database error
        /// included, is shown and closes the form.
        /// </summary>
        private void RefreshApps()
        {
            try
            {
                AppComboBox.Items.Clear();
                MySqlCommand mySqlComm0 = new MySqlCommand(string.Format("select data from {0} where caller like 'dial_ADMIN%';", atsList.options.mytable), atsList.options.mycon);
                MySqlDataReader mycr0 = mySqlComm0.ExecuteReader();
                string res = "";
                if (mycr0.HasRows)
                {
                    while (mycr0.Read())
                    {
                        res = mycr0.GetString(0);
                    }
                }
                mycr0.Close();
                if (res != "")
                {
                    while (res.Length > 0)
                    {
                        string tmpres = res.Substring(0, res.IndexOf(' '));
                        res = res.Substring(tmpres.Length + 1);
                        if (tmpres.StartsWith("dial_COM"))
                        {
                            // The name between the first and the last underscore is kept. Example:
                            // "dial_COM_X_Y" has underscores at 4, 8 and 10, so Substring(5, 10 -
                            // 4 - 1) gives "COM_X".
                            tmpres = tmpres.Substring(tmpres.IndexOf('_') + 1, tmpres.LastIndexOf('_') - tmpres.IndexOf('_') - 1);
                            AppComboBox.Items.Add(tmpres);
                            // The selection is reset after each item is added. A saved workingapp
                            // not yet in the list gives index -1 (no selection) until it appears;
                            // with no saved value the first entry is selected.
                            if (atsList.options.workingapp != "")
                                AppComboBox.SelectedIndex = AppComboBox.Items.IndexOf(atsList.options.workingapp);
                            else AppComboBox.SelectedIndex = 0;
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Нет доступных таблиц dial_COM!", "Внимание!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                Close();
            }
        }

        /// <summary>
        /// Deletes rows of dialog_conf whose data_len is 0 over a separate connection built from
        /// options. Errors are ignored, so closing the form never fails or stalls here.
        /// </summary>
        private void TTableChoiceForm_Closing(object sender, CancelEventArgs e)
        {
            try
            {
                MySqlConnection mysqlconn = new MySqlConnection(options.connectionstring);
                mysqlconn.Open();
                MySqlCommand cMySQLCommand = new MySqlCommand("delete from dialog_conf where data_len=0;", mysqlconn);
                cMySQLCommand.ExecuteNonQuery();
                mysqlconn.Close();
            }
            catch { }
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private string[] DBTablesRD()
        {//ищем отмеченные чекбоксы
            int j = 0;
            String cbName;
            string[] tempstr = new string[25];
            foreach (Control contr in this.panel3.Controls)
            {
                if (contr is CheckBox)
                    if (((CheckBox)contr).Checked == true)
                    {
                        cbName = contr.Name;
                        int i = cbName.IndexOf("CheckBox");
                        tempstr[j] = "RdTable " + cbName.Substring(0, i);
                        j++;
                    }
            }
            Array.Resize<string>(ref tempstr, j);
            return tempstr;
        }
        private string[] DBTablesWR()
        {//ищем отмеченные чекбоксы
           int j = 0;
           String cbName;
           string[] tempstr = new string[25];
           foreach (Control contr in this.panel3.Controls)
           {
               if (contr is CheckBox)
                   if (((CheckBox)contr).Checked == true)
                   {
                       cbName = contr.Name;
                       int i = cbName.IndexOf("CheckBox");
                       tempstr[j] = "WrTable " + cbName.Substring(0, i);
                       j++;
                   }
           }
           Array.Resize<string>(ref tempstr, j);
           return tempstr;
        }

        private void fileCommentTextBox_TextChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Marks or clears every AL entry in the loaded image when its box changes;
        /// SetAllCheckBoxes acts only in write mode.
        /// </summary>
        private void alCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (atsList.currentATSData != null)
                SetAllCheckBoxes(atsList.currentATSData.al, alCheckBox.Checked);
        }
		
		/// <summary>
		/// Detail button for SL, enabled only in write modes and acting only in "Запись данных в
		/// АТС". The dialog edits the change flags of single entries, and the box is then set from
		/// the table's global flag; the dialog opens even when the table is null.
		/// </summary>
		private void button4_Click(object sender, EventArgs e)
		{
			if (this.Text == "Запись данных в АТС")
			{
				TChangedTablesForm CTAForm = new TChangedTablesForm();
				CTAForm.Text = "Список СЛ для записи в АТС.";
				CTAForm.tableObject = atsList.currentATSData.sl;
				CTAForm.ShowDialog();
				if (atsList.currentATSData.sl != null)
					this.slCheckBox.Checked = atsList.currentATSData.sl.GetGlobalFlag();
			}
		}

		/// <summary>
		/// Same pattern as button4_Click for the AL table.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			if (this.Text == "Запись данных в АТС")
			{
				TChangedTablesForm CTAForm = new TChangedTablesForm();
				CTAForm.Text = "Список АЛ для записи в АТС.";
				CTAForm.tableObject = atsList.currentATSData.al;
				CTAForm.ShowDialog();
				if (atsList.currentATSData.al != null)
					this.alCheckBox.Checked = atsList.currentATSData.al.GetGlobalFlag();
			}
		}
		/// <summary>
		/// Same pattern for the AL groups table.
		/// </summary>
		private void button5_Click(object sender, EventArgs e)
		{
			if (this.Text == "Запись данных в АТС")
			{
				TChangedTablesForm CTAForm = new TChangedTablesForm();
				CTAForm.Text = "Список групп АЛ для записи в АТС.";
				CTAForm.tableObject = atsList.currentATSData.groupAL;
				CTAForm.ShowDialog();
				if (atsList.currentATSData.groupAL != null)
					this.groupALCheckBox.Checked = atsList.currentATSData.groupAL.GetGlobalFlag();
			}
		}
		/// <summary>
		/// Same pattern for the directions table.
		/// </summary>
		private void button2_Click(object sender, EventArgs e)
		{
			if (this.Text == "Запись данных в АТС")
			{
				TChangedTablesForm CTAForm = new TChangedTablesForm();
				CTAForm.Text = "Список таблиц наведения для записи в АТС.";
				CTAForm.tableObject = atsList.currentATSData.directionsTable;
				CTAForm.ShowDialog();
				if (atsList.currentATSData.directionsTable != null)
					this.directionsCheckBox.Checked = atsList.currentATSData.directionsTable.GetGlobalFlag();
			}
		}
		/// <summary>
		/// Same pattern for the names table.
		/// </summary>
		private void button3_Click(object sender, EventArgs e)
		{
			if (this.Text == "Запись данных в АТС")
			{
				TChangedTablesForm CTAForm = new TChangedTablesForm();
				CTAForm.Text = "Список таблиц имен для записи в АТС.";
				CTAForm.tableObject = atsList.currentATSData.names;
				CTAForm.ShowDialog();
				if (atsList.currentATSData.names != null)
					this.namesCheckBox.Checked = atsList.currentATSData.names.GetGlobalFlag();
			}
		}
		/// <summary>
		/// Same pattern for the SL groups table, wired to slGroupButton.
		/// </summary>
		private void button6_Click(object sender, EventArgs e)
		{
			if (this.Text == "Запись данных в АТС")
			{
				TChangedTablesForm CTAForm = new TChangedTablesForm();
				CTAForm.Text = "Список групп СЛ для записи в АТС.";
				CTAForm.tableObject = atsList.currentATSData.slGroup;
				CTAForm.ShowDialog();
				if (atsList.currentATSData.slGroup != null)
					this.slGroupCheckBox.Checked = atsList.currentATSData.slGroup.GetGlobalFlag();
			}
		}
		/// <summary>
		/// Same pattern for the sub-tables of the global phone book.
		/// </summary>
		private void button7_Click(object sender, EventArgs e)
		{
			if (this.Text == "Запись данных в АТС")
			{
				TChangedTablesForm CTAForm = new TChangedTablesForm();
				CTAForm.Text = "Список подтаблиц общей зап. книжки для записи в АТС.";
				CTAForm.tableObject = atsList.currentATSData.globalPhBook;
				CTAForm.ShowDialog();
				if (atsList.currentATSData.globalPhBook != null)
					this.globalExtNumCheckBox.Checked = atsList.currentATSData.globalPhBook.GetGlobalFlag();
			}
		}
       /// <summary>
       /// In write mode marks the whole AL groups table. In the read modes, checking groups also
       /// checks AL; alCheckBox_Click does the reverse, and the chain stops because a box that is
       /// already checked raises no further CheckedChanged.
       /// </summary>
       private void groupALCheckBox_Click(object sender, EventArgs e)
       {
            if (atsList.currentATSData != null)
                SetAllCheckBoxes(atsList.currentATSData.groupAL, groupALCheckBox.Checked);

           if ((Text == "Чтение АТС") || (Text == "Чтение файла."))
                if (groupALCheckBox.Checked)
                alCheckBox.Checked = true;
    }
    /// <summary>
    /// In "Запись данных в АТС" it passes the flag to SetAllChanges of the table object (false as
    /// second argument); in other modes it does nothing. obj_ must implement IChangedTables, or the
    /// cast throws.
    /// </summary>
    private void SetAllCheckBoxes (object obj_, Boolean flag_)
    {
        if (this.Text == "Запись данных в АТС")
        {
            ((IChangedTables)obj_).SetAllChanges(flag_, false);
        }
    }
    /// <summary>
    /// Called both on Click and from CheckedChanged, so it also runs when code sets the box. In the
    /// read modes, checking AL forces AL groups on.
    /// </summary>
    private void alCheckBox_Click (object sender, EventArgs e)
    {
        if (atsList.currentATSData != null)
                SetAllCheckBoxes(atsList.currentATSData.al, alCheckBox.Checked);
            if ((Text == "Чтение АТС") || (Text == "Чтение файла."))
            if (alCheckBox.Checked)
                groupALCheckBox.Checked = true;
        }
        private void prgNumCheckBox_Click(object sender, EventArgs e)
        {
            if (atsList.currentATSData != null)
                SetAllCheckBoxes(atsList.currentATSData.prgNum, prgNumCheckBox.Checked);
        }

        /// <summary>
        /// Unlike the AL pair, checking SL forces SL groups on in every mode, not only when
        /// reading.
        /// </summary>
        private void slCheckBox_Click(object sender, EventArgs e)
        {
            if (atsList.currentATSData != null)
                SetAllCheckBoxes(atsList.currentATSData.sl, slCheckBox.Checked);
            if (slCheckBox.Checked)
				slGroupCheckBox.Checked = true;
		}
		/// <summary>
		/// In the read modes any change to SL groups, unchecking included, sets SL on again.
		/// </summary>
		private void slGroupCheckBox_Click(object sender, EventArgs e)
		{
            if (atsList.currentATSData != null)
                SetAllCheckBoxes(atsList.currentATSData.slGroup, slGroupCheckBox.Checked);
            if ((Text == "Чтение АТС") || (Text == "Чтение файла."))
				slCheckBox.Checked = true;
		}

		private void dfCheckBox_Click(object sender, EventArgs e)
		{
            if (atsList.currentATSData != null)
                SetAllCheckBoxes(atsList.currentATSData.df, dfCheckBox.Checked);
		}
		private void ggsCheckBox_Click(object sender, EventArgs e)
		{
            if (atsList.currentATSData != null)
                SetAllCheckBoxes(atsList.currentATSData.ggs, ggsCheckBox.Checked);
		}
		private void namesCheckBox_Click(object sender, EventArgs e)
		{
            if (atsList.currentATSData != null)
                SetAllCheckBoxes(atsList.currentATSData.names, namesCheckBox.Checked);
		}
		private void directionsCheckBox_Click(object sender, EventArgs e)
		{
            if (atsList.currentATSData != null)
                SetAllCheckBoxes(atsList.currentATSData.directionsTable, directionsCheckBox.Checked);
		}
		private void redirectCheckBox_Click(object sender, EventArgs e)
		{
            if (atsList.currentATSData != null)
                SetAllCheckBoxes(atsList.currentATSData.redirect, redirectCheckBox.Checked);
		}

		private void calendarCheckBox_Click(object sender, EventArgs e)
		{
            if (atsList.currentATSData != null)
                SetAllCheckBoxes(atsList.currentATSData.calendarException, calendarCheckBox.Checked);
		}

		private void globalExtNumCheckBox_Click(object sender, EventArgs e)
		{
            if (atsList.currentATSData != null)
                SetAllCheckBoxes(atsList.currentATSData.globalPhBook, globalExtNumCheckBox.Checked);
		}

		private void timeCheckBox_Click(object sender, EventArgs e)
		{
            if (atsList.currentATSData != null)
                SetAllCheckBoxes(atsList.currentATSData.timeSets, timeCheckBox.Checked);
		}

        /// <summary>
        /// Detail button for the STA keys table, same pattern as the other detail buttons; it stays
        /// disabled in every mode because Load never enables it.
        /// </summary>
        private void staKeysButton_Click(object sender, EventArgs e)
        {
            if (this.Text == "Запись данных в АТС")
            {
                TChangedTablesForm CTAForm = new TChangedTablesForm();
                CTAForm.Text = "Список клавиш СТА для записи в АТС.";
                CTAForm.tableObject = atsList.currentATSData.staKeys;
                CTAForm.ShowDialog();
                if (atsList.currentATSData.staKeys != null)
                    this.staKeysCheckBox.Checked = atsList.currentATSData.staKeys.GetGlobalFlag();
            }
        }

        private void staKeysCheckBox_Click(object sender, EventArgs e)
        {
            if (atsList.currentATSData != null)
                SetAllCheckBoxes(atsList.currentATSData.staKeys, staKeysCheckBox.Checked);

        }
        private void bwListsCheckBox_Click(object sender, EventArgs e)
        {
            if (atsList.currentATSData != null)
                SetAllCheckBoxes(atsList.currentATSData.bwLists, bwListsCheckBox.Checked);

        }

        /// <summary>
        /// CheckedChanged forwards to the Click logic so that programmatic changes (SetAllCheckBox,
        /// selectButton_Click, RefreshCheckedBox) update the table flags as a user click does. A
        /// user click therefore runs the logic twice with the same value.
        /// </summary>
        private void alCheckBox_CheckedChanged_1(object sender, EventArgs e)
        {
            alCheckBox_Click(sender, e);
        }

        private void groupALCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            groupALCheckBox_Click(sender, e);
        }

        private void slCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            slCheckBox_Click(sender, e);
        }

        private void slGroupCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            slGroupCheckBox_Click(sender, e);
        }

        private void staKeysCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            staKeysCheckBox_Click(sender, e);
        }

        private void namesCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            namesCheckBox_Click(sender, e);
        }

        private void directionsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            directionsCheckBox_Click(sender, e);
        }

        private void globalExtNumCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            globalExtNumCheckBox_Click(sender, e);

        }

        /// <summary>
        /// Errors from SetAllChanges on the light schemes table are shown in a message box instead
        /// of leaving the click handler.
        /// </summary>
        private void staLightSchemeCheckBox_Click(object sender, EventArgs e)
        {
            try
            {

                if (atsList.currentATSData != null)
                    SetAllCheckBoxes(atsList.currentATSData.staLightSchemes, staLightSchemeCheckBox.Checked);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception happened in the staLightSchemeCheckBox_Click->SetAllCheckBoxes(): " + ex.Message);
            }
        }

        private void TTableChoiceForm_FormClosing(object sender, FormClosingEventArgs e)
        {
                stopButton_Click_1(sender, e);
        }

        /// <summary>
        /// Aborts the worker unless an abort is already pending. The stop button is hidden, so in
        /// practice this runs from FormClosed.
        /// </summary>
        private void stopButton_Click_1(object sender, EventArgs e)
        {
            if (atsWorkThread != null)
            {
                if (atsWorkThread.ThreadState != System.Threading.ThreadState.AbortRequested)
                atsWorkThread.Abort();
            }
        }

        /// <summary>
        /// Makes sure no worker keeps running on a closed form, whatever way it was closed.
        /// </summary>
        private void TTableChoiceForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            stopButton_Click_1(sender, e);
        }

        /// <summary>
        /// Polling step of the remote read. It counts the rows of the working table that are
        /// neither dial_ADMIN nor dial_CONF, and only an exact count of four ends polling; any
        /// other count leaves the timer running for the next 3000 ms tick.
        /// </summary>
        private void Timer1_Tick(object sender, EventArgs e)
        {
            options = atsList.options;
            MySqlCommand mySqlComm0 = new MySqlCommand(string.Format("select * from {0} where caller not like 'dial_ADMIN%' and caller not like 'dial_CONF%';", options.mytable), options.mycon);
            MySqlDataReader mycr0;
            int i = 0;
            mycr0 = mySqlComm0.ExecuteReader();
            if (mycr0.HasRows)
            {


                while (mycr0.Read())
                {
                    i++;
                }
                if (i == 4)
                {
                    Timer1.Stop();
                    mycr0.Close();
                    // The status table is read first; if that fails the form closes and no worker
                    // starts.
                    if (!atsList.ReadStat())
                    {
                        MessageBox.Show("Не удалось прочитать таблицу статуса", "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Close();
                        return;
                    }
                    // The read request for the selected tables is sent with the tableChoice built
                    // in okButton_Click, then ReadDB starts on a highest-priority thread with this
                    // form in C_Params for progress.
                    atsList.AskDbForRd(tableChoice);
                    rwDelegate = new ParameterizedThreadStart(atsList.ReadDB);
                    atsWorkThread = new Thread(rwDelegate);
                    C_Params C_ParamsWork2 = new C_Params("Конфигурация из АТС", tableChoice, this);
                    atsWorkThread.Priority = ThreadPriority.Highest;
                    atsWorkThread.Start(C_ParamsWork2);
                }
                else mycr0.Close();
            }
            else mycr0.Close();
        }

        /// <summary>
        /// Detail button for the VoIP boards, enabled only in the local write mode; it then sets
        /// ipSettingsCheckBox from the table's global flag.
        /// </summary>
        private void VoipButton_Click(object sender, EventArgs e)
        {
            if (this.Text == "Запись данных в АТС")
            {
                TChangedTablesForm CTAForm = new TChangedTablesForm();
                CTAForm.Text = "Список плат VoIP для записи в АТС.";
                CTAForm.tableObject = atsList.currentATSData.ipSettings;
                CTAForm.ShowDialog();
                if (atsList.currentATSData.ipSettings != null)
                    this.ipSettingsCheckBox.Checked = atsList.currentATSData.ipSettings.GetGlobalFlag();
            }

        }
    }
}
