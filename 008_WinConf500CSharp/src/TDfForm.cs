/*
 * Edits one entry of the df user array, chosen by tableNum: an intercom port picked from the
 * analog line list, that port's Russian and English names, and a three-by-ten grid of navigation
 * combo boxes. Load fills the port list, adds program numbers and names to each item when that
 * data is present, selects the stored port, then fills the grid. OK and closing both go through
 * Apply when Params reports edits; Apply writes the controls back into the array, compares the
 * result with a clone taken beforehand and refreshes the main form. atsList, tableNum and mainForm
 * must be set before the form loads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Types;

namespace WinConf500_CSharp
{
 public class TDfForm : System.Windows.Forms.Form
 {
  public TATSList atsList;
  public int tableNum;
  public MainForm mainForm;
  /// <summary>
  /// True while Load fills the controls, so the shared navigation handler shows no empty-table
  /// warnings during setup.
  /// </summary>
  private bool InLoad;
  /// <summary>
  /// True when the ATS data has user name data; it enables the name boxes and allows names to be
  /// read and written.
  /// </summary>
  private bool port_name;
  /// <summary>
  /// Records the starting state of the form; Changed() is compared against it, and
  /// ResetStartParams() makes the current state the new start.
  /// </summary>
  private FormParams Params = null;
  private System.Windows.Forms.Panel panel2;
  private System.Windows.Forms.Panel panel1;
  private System.Windows.Forms.Button okButton;
  private System.Windows.Forms.Button cancelButton;
  private System.Windows.Forms.Panel panel4;
  private System.Windows.Forms.Label label5;
  private System.Windows.Forms.Label label4;
  private System.Windows.Forms.Label label2;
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
  private System.Windows.Forms.TextBox dfNameTextBoxEng;
  private System.Windows.Forms.Label label3;
  private System.Windows.Forms.Label ggs0PortLabel;
  private System.Windows.Forms.ComboBox portComboBox;
  private System.Windows.Forms.TextBox dfNameTextBoxRus;
  private System.Windows.Forms.Label df0NameLabel;
  private System.Windows.Forms.ToolTip toolTip1;
  private System.Windows.Forms.HelpProvider helpProvider1;
  private System.ComponentModel.IContainer components;

  public TDfForm()
  {
   InitializeComponent();

   Params = new FormParams( this );
  }

  protected override void Dispose(bool disposing )
  {
   if( disposing && components != null )
   {
    components.Dispose();
   }
   base.Dispose( disposing );
  }

  private void InitializeComponent()
  {
   this.components = new System.ComponentModel.Container();
   System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TDfForm));
   this.panel2 = new System.Windows.Forms.Panel();
   this.panel4 = new System.Windows.Forms.Panel();
   this.label5 = new System.Windows.Forms.Label();
   this.label4 = new System.Windows.Forms.Label();
   this.label2 = new System.Windows.Forms.Label();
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
   this.dfNameTextBoxEng = new System.Windows.Forms.TextBox();
   this.label3 = new System.Windows.Forms.Label();
   this.ggs0PortLabel = new System.Windows.Forms.Label();
   this.portComboBox = new System.Windows.Forms.ComboBox();
   this.dfNameTextBoxRus = new System.Windows.Forms.TextBox();
   this.df0NameLabel = new System.Windows.Forms.Label();
   this.panel1 = new System.Windows.Forms.Panel();
   this.okButton = new System.Windows.Forms.Button();
   this.cancelButton = new System.Windows.Forms.Button();
   this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
   this.helpProvider1 = new System.Windows.Forms.HelpProvider();
   this.panel2.SuspendLayout();
   this.panel4.SuspendLayout();
   this.navComboBoxPanel.SuspendLayout();
   this.panel1.SuspendLayout();
   this.SuspendLayout();
   // 
   // panel2
   // 
   this.panel2.AutoScroll = true;
   this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
   this.panel2.Controls.Add(this.panel4);
   this.panel2.Controls.Add(this.dfNameTextBoxEng);
   this.panel2.Controls.Add(this.label3);
   this.panel2.Controls.Add(this.ggs0PortLabel);
   this.panel2.Controls.Add(this.portComboBox);
   this.panel2.Controls.Add(this.dfNameTextBoxRus);
   this.panel2.Controls.Add(this.df0NameLabel);
   this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
   this.panel2.Location = new System.Drawing.Point(0, 0);
   this.panel2.Name = "panel2";
   this.panel2.Size = new System.Drawing.Size(537, 260);
   this.panel2.TabIndex = 4;
   // 
   // panel4
   // 
   this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
   this.panel4.Controls.Add(this.label5);
   this.panel4.Controls.Add(this.label4);
   this.panel4.Controls.Add(this.label2);
   this.panel4.Controls.Add(this.label17);
   this.panel4.Controls.Add(this.navComboBoxPanel);
   this.panel4.Controls.Add(this.label16);
   this.panel4.Controls.Add(this.label15);
   this.panel4.Location = new System.Drawing.Point(12, 95);
   this.panel4.Name = "panel4";
   this.panel4.Size = new System.Drawing.Size(519, 152);
   this.panel4.TabIndex = 5;
   // 
   // label5
   // 
   this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
   this.label5.Location = new System.Drawing.Point(7, 115);
   this.label5.Name = "label5";
   this.label5.Size = new System.Drawing.Size(58, 15);
   this.label5.TabIndex = 5;
   this.label5.Text = "Особый";
   // 
   // label4
   // 
   this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
   this.label4.Location = new System.Drawing.Point(8, 84);
   this.label4.Name = "label4";
   this.label4.Size = new System.Drawing.Size(59, 15);
   this.label4.TabIndex = 5;
   this.label4.Text = "Выходной";
   // 
   // label2
   // 
   this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
   this.label2.Location = new System.Drawing.Point(8, 51);
   this.label2.Name = "label2";
   this.label2.Size = new System.Drawing.Size(47, 15);
   this.label2.TabIndex = 5;
   this.label2.Text = "Будний";
   // 
   // label17
   // 
   this.label17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
   this.label17.Location = new System.Drawing.Point(75, 24);
   this.label17.Name = "label17";
   this.label17.Size = new System.Drawing.Size(436, 15);
   this.label17.TabIndex = 5;
   this.label17.Text = "     1            2            3            4             5            6            7             " +
       "8            9           10";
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
   this.navComboBoxPanel.TabIndex = 5;
   // 
   // nav28ComboBox
   // 
   this.nav28ComboBox.Location = new System.Drawing.Point(346, 71);
   this.nav28ComboBox.Name = "nav28ComboBox";
   this.nav28ComboBox.Size = new System.Drawing.Size(41, 21);
   this.nav28ComboBox.TabIndex = 31;
   this.nav28ComboBox.Text = "comboBox25";
   this.nav28ComboBox.SelectedIndexChanged += new System.EventHandler(this.nav00ComboBox_SelectedIndexChanged);
   // 
   // nav29ComboBox
   // 
   this.nav29ComboBox.Location = new System.Drawing.Point(388, 71);
   this.nav29ComboBox.Name = "nav29ComboBox";
   this.nav29ComboBox.Size = new System.Drawing.Size(41, 21);
   this.nav29ComboBox.TabIndex = 34;
   this.nav29ComboBox.Text = "comboBox26";
   this.nav29ComboBox.SelectedIndexChanged += new System.EventHandler(this.nav00ComboBox_SelectedIndexChanged);
   // 
   // nav18ComboBox
   // 
   this.nav18ComboBox.Location = new System.Drawing.Point(346, 40);
   this.nav18ComboBox.Name = "nav18ComboBox";
   this.nav18ComboBox.Size = new System.Drawing.Size(41, 21);
   this.nav18ComboBox.TabIndex = 30;
   this.nav18ComboBox.Text = "comboBox27";
   this.nav18ComboBox.SelectedIndexChanged += new System.EventHandler(this.nav00ComboBox_SelectedIndexChanged);
   // 
   // nav09ComboBox
   // 
   this.nav09ComboBox.Location = new System.Drawing.Point(388, 8);
   this.nav09ComboBox.Name = "nav09ComboBox";
   this.nav09ComboBox.Size = new System.Drawing.Size(41, 21);
   this.nav09ComboBox.TabIndex = 32;
   this.nav09ComboBox.Text = "comboBox28";
   this.nav09ComboBox.SelectedIndexChanged += new System.EventHandler(this.nav00ComboBox_SelectedIndexChanged);
   // 
   // nav19ComboBox
   // 
   this.nav19ComboBox.Location = new System.Drawing.Point(388, 40);
   this.nav19ComboBox.Name = "nav19ComboBox";
   this.nav19ComboBox.Size = new System.Drawing.Size(41, 21);
   this.nav19ComboBox.TabIndex = 33;
   this.nav19ComboBox.Text = "comboBox29";
   this.nav19ComboBox.SelectedIndexChanged += new System.EventHandler(this.nav00ComboBox_SelectedIndexChanged);
   // 
   // nav08ComboBox
   // 
   this.nav08ComboBox.Location = new System.Drawing.Point(346, 8);
   this.nav08ComboBox.Name = "nav08ComboBox";
   this.nav08ComboBox.Size = new System.Drawing.Size(41, 21);
   this.nav08ComboBox.TabIndex = 29;
   this.nav08ComboBox.Text = "comboBox30";
   this.nav08ComboBox.SelectedIndexChanged += new System.EventHandler(this.nav00ComboBox_SelectedIndexChanged);
   // 
   // nav26ComboBox
   // 
   this.nav26ComboBox.Location = new System.Drawing.Point(260, 71);
   this.nav26ComboBox.Name = "nav26ComboBox";
   this.nav26ComboBox.Size = new System.Drawing.Size(41, 21);
   this.nav26ComboBox.TabIndex = 25;
   this.nav26ComboBox.Text = "comboBox13";
   this.nav26ComboBox.SelectedIndexChanged += new System.EventHandler(this.nav00ComboBox_SelectedIndexChanged);
   // 
   // nav27ComboBox
   // 
   this.nav27ComboBox.Location = new System.Drawing.Point(303, 71);
   this.nav27ComboBox.Name = "nav27ComboBox";
   this.nav27ComboBox.Size = new System.Drawing.Size(41, 21);
   this.nav27ComboBox.TabIndex = 28;
   this.nav27ComboBox.Text = "comboBox14";
   this.nav27ComboBox.SelectedIndexChanged += new System.EventHandler(this.nav00ComboBox_SelectedIndexChanged);
   // 
   // nav16ComboBox
   // 
   this.nav16ComboBox.Location = new System.Drawing.Point(260, 40);
   this.nav16ComboBox.Name = "nav16ComboBox";
   this.nav16ComboBox.Size = new System.Drawing.Size(41, 21);
   this.nav16ComboBox.TabIndex = 24;
   this.nav16ComboBox.Text = "comboBox15";
   this.nav16ComboBox.SelectedIndexChanged += new System.EventHandler(this.nav00ComboBox_SelectedIndexChanged);
   // 
   // nav07ComboBox
   // 
   this.nav07ComboBox.Location = new System.Drawing.Point(303, 8);
   this.nav07ComboBox.Name = "nav07ComboBox";
   this.nav07ComboBox.Size = new System.Drawing.Size(41, 21);
   this.nav07ComboBox.TabIndex = 26;
   this.nav07ComboBox.Text = "comboBox16";
   this.nav07ComboBox.SelectedIndexChanged += new System.EventHandler(this.nav00ComboBox_SelectedIndexChanged);
   // 
   // nav17ComboBox
   // 
   this.nav17ComboBox.Location = new System.Drawing.Point(303, 40);
   this.nav17ComboBox.Name = "nav17ComboBox";
   this.nav17ComboBox.Size = new System.Drawing.Size(41, 21);
   this.nav17ComboBox.TabIndex = 27;
   this.nav17ComboBox.Text = "comboBox17";
   this.nav17ComboBox.SelectedIndexChanged += new System.EventHandler(this.nav00ComboBox_SelectedIndexChanged);
   // 
   // nav06ComboBox
   // 
   this.nav06ComboBox.Location = new System.Drawing.Point(260, 8);
   this.nav06ComboBox.Name = "nav06ComboBox";
   this.nav06ComboBox.Size = new System.Drawing.Size(41, 21);
   this.nav06ComboBox.TabIndex = 23;
   this.nav06ComboBox.Text = "comboBox18";
   this.nav06ComboBox.SelectedIndexChanged += new System.EventHandler(this.nav00ComboBox_SelectedIndexChanged);
   // 
   // nav24ComboBox
   // 
   this.nav24ComboBox.Location = new System.Drawing.Point(174, 71);
   this.nav24ComboBox.Name = "nav24ComboBox";
   this.nav24ComboBox.Size = new System.Drawing.Size(41, 21);
   this.nav24ComboBox.TabIndex = 19;
   this.nav24ComboBox.Text = "comboBox19";
   this.nav24ComboBox.SelectedIndexChanged += new System.EventHandler(this.nav00ComboBox_SelectedIndexChanged);
   // 
   // nav25ComboBox
   // 
   this.nav25ComboBox.Location = new System.Drawing.Point(217, 71);
   this.nav25ComboBox.Name = "nav25ComboBox";
   this.nav25ComboBox.Size = new System.Drawing.Size(41, 21);
   this.nav25ComboBox.TabIndex = 22;
   this.nav25ComboBox.Text = "comboBox20";
   this.nav25ComboBox.SelectedIndexChanged += new System.EventHandler(this.nav00ComboBox_SelectedIndexChanged);
   // 
   // nav14ComboBox
   // 
   this.nav14ComboBox.Location = new System.Drawing.Point(174, 40);
   this.nav14ComboBox.Name = "nav14ComboBox";
   this.nav14ComboBox.Size = new System.Drawing.Size(41, 21);
   this.nav14ComboBox.TabIndex = 18;
   this.nav14ComboBox.Text = "comboBox21";
   this.nav14ComboBox.SelectedIndexChanged += new System.EventHandler(this.nav00ComboBox_SelectedIndexChanged);
   // 
   // nav05ComboBox
   // 
   this.nav05ComboBox.Location = new System.Drawing.Point(217, 8);
   this.nav05ComboBox.Name = "nav05ComboBox";
   this.nav05ComboBox.Size = new System.Drawing.Size(41, 21);
   this.nav05ComboBox.TabIndex = 20;
   this.nav05ComboBox.Text = "comboBox22";
   this.nav05ComboBox.SelectedIndexChanged += new System.EventHandler(this.nav00ComboBox_SelectedIndexChanged);
   // 
   // nav15ComboBox
   // 
   this.nav15ComboBox.Location = new System.Drawing.Point(217, 40);
   this.nav15ComboBox.Name = "nav15ComboBox";
   this.nav15ComboBox.Size = new System.Drawing.Size(41, 21);
   this.nav15ComboBox.TabIndex = 21;
   this.nav15ComboBox.Text = "comboBox23";
   this.nav15ComboBox.SelectedIndexChanged += new System.EventHandler(this.nav00ComboBox_SelectedIndexChanged);
   // 
   // nav04ComboBox
   // 
   this.nav04ComboBox.Location = new System.Drawing.Point(174, 8);
   this.nav04ComboBox.Name = "nav04ComboBox";
   this.nav04ComboBox.Size = new System.Drawing.Size(41, 21);
   this.nav04ComboBox.TabIndex = 17;
   this.nav04ComboBox.Text = "comboBox24";
   this.nav04ComboBox.SelectedIndexChanged += new System.EventHandler(this.nav00ComboBox_SelectedIndexChanged);
   // 
   // nav22ComboBox
   // 
   this.nav22ComboBox.Location = new System.Drawing.Point(88, 71);
   this.nav22ComboBox.Name = "nav22ComboBox";
   this.nav22ComboBox.Size = new System.Drawing.Size(41, 21);
   this.nav22ComboBox.TabIndex = 13;
   this.nav22ComboBox.Text = "comboBox7";
   this.nav22ComboBox.SelectedIndexChanged += new System.EventHandler(this.nav00ComboBox_SelectedIndexChanged);
   // 
   // nav23ComboBox
   // 
   this.nav23ComboBox.Location = new System.Drawing.Point(131, 71);
   this.nav23ComboBox.Name = "nav23ComboBox";
   this.nav23ComboBox.Size = new System.Drawing.Size(41, 21);
   this.nav23ComboBox.TabIndex = 16;
   this.nav23ComboBox.Text = "comboBox8";
   this.nav23ComboBox.SelectedIndexChanged += new System.EventHandler(this.nav00ComboBox_SelectedIndexChanged);
   // 
   // nav12ComboBox
   // 
   this.nav12ComboBox.Location = new System.Drawing.Point(88, 40);
   this.nav12ComboBox.Name = "nav12ComboBox";
   this.nav12ComboBox.Size = new System.Drawing.Size(41, 21);
   this.nav12ComboBox.TabIndex = 12;
   this.nav12ComboBox.Text = "comboBox9";
   this.nav12ComboBox.SelectedIndexChanged += new System.EventHandler(this.nav00ComboBox_SelectedIndexChanged);
   // 
   // nav03ComboBox
   // 
   this.nav03ComboBox.Location = new System.Drawing.Point(131, 8);
   this.nav03ComboBox.Name = "nav03ComboBox";
   this.nav03ComboBox.Size = new System.Drawing.Size(41, 21);
   this.nav03ComboBox.TabIndex = 14;
   this.nav03ComboBox.Text = "comboBox10";
   this.nav03ComboBox.SelectedIndexChanged += new System.EventHandler(this.nav00ComboBox_SelectedIndexChanged);
   // 
   // nav13ComboBox
   // 
   this.nav13ComboBox.Location = new System.Drawing.Point(131, 40);
   this.nav13ComboBox.Name = "nav13ComboBox";
   this.nav13ComboBox.Size = new System.Drawing.Size(41, 21);
   this.nav13ComboBox.TabIndex = 15;
   this.nav13ComboBox.Text = "comboBox11";
   this.nav13ComboBox.SelectedIndexChanged += new System.EventHandler(this.nav00ComboBox_SelectedIndexChanged);
   // 
   // nav02ComboBox
   // 
   this.nav02ComboBox.Location = new System.Drawing.Point(88, 8);
   this.nav02ComboBox.Name = "nav02ComboBox";
   this.nav02ComboBox.Size = new System.Drawing.Size(41, 21);
   this.nav02ComboBox.TabIndex = 11;
   this.nav02ComboBox.Text = "comboBox12";
   this.nav02ComboBox.SelectedIndexChanged += new System.EventHandler(this.nav00ComboBox_SelectedIndexChanged);
   // 
   // nav20ComboBox
   // 
   this.nav20ComboBox.Location = new System.Drawing.Point(2, 71);
   this.nav20ComboBox.Name = "nav20ComboBox";
   this.nav20ComboBox.Size = new System.Drawing.Size(41, 21);
   this.nav20ComboBox.TabIndex = 7;
   this.nav20ComboBox.Text = "comboBox5";
   this.nav20ComboBox.SelectedIndexChanged += new System.EventHandler(this.nav00ComboBox_SelectedIndexChanged);
   // 
   // nav21ComboBox
   // 
   this.nav21ComboBox.Location = new System.Drawing.Point(45, 71);
   this.nav21ComboBox.Name = "nav21ComboBox";
   this.nav21ComboBox.Size = new System.Drawing.Size(41, 21);
   this.nav21ComboBox.TabIndex = 10;
   this.nav21ComboBox.Text = "comboBox6";
   this.nav21ComboBox.SelectedIndexChanged += new System.EventHandler(this.nav00ComboBox_SelectedIndexChanged);
   // 
   // nav10ComboBox
   // 
   this.nav10ComboBox.Location = new System.Drawing.Point(2, 40);
   this.nav10ComboBox.Name = "nav10ComboBox";
   this.nav10ComboBox.Size = new System.Drawing.Size(41, 21);
   this.nav10ComboBox.TabIndex = 6;
   this.nav10ComboBox.SelectedIndexChanged += new System.EventHandler(this.nav00ComboBox_SelectedIndexChanged);
   // 
   // nav01ComboBox
   // 
   this.nav01ComboBox.Location = new System.Drawing.Point(45, 8);
   this.nav01ComboBox.Name = "nav01ComboBox";
   this.nav01ComboBox.Size = new System.Drawing.Size(41, 21);
   this.nav01ComboBox.TabIndex = 8;
   this.nav01ComboBox.SelectedIndexChanged += new System.EventHandler(this.nav00ComboBox_SelectedIndexChanged);
   // 
   // nav11ComboBox
   // 
   this.nav11ComboBox.Location = new System.Drawing.Point(45, 40);
   this.nav11ComboBox.Name = "nav11ComboBox";
   this.nav11ComboBox.Size = new System.Drawing.Size(41, 21);
   this.nav11ComboBox.TabIndex = 9;
   this.nav11ComboBox.SelectedIndexChanged += new System.EventHandler(this.nav00ComboBox_SelectedIndexChanged);
   // 
   // nav00ComboBox
   // 
   this.nav00ComboBox.Location = new System.Drawing.Point(2, 8);
   this.nav00ComboBox.Name = "nav00ComboBox";
   this.nav00ComboBox.Size = new System.Drawing.Size(41, 21);
   this.nav00ComboBox.TabIndex = 5;
   this.nav00ComboBox.SelectedIndexChanged += new System.EventHandler(this.nav00ComboBox_SelectedIndexChanged);
   // 
   // label16
   // 
   this.label16.Location = new System.Drawing.Point(200, 4);
   this.label16.Name = "label16";
   this.label16.Size = new System.Drawing.Size(100, 14);
   this.label16.TabIndex = 5;
   this.label16.Text = "Временные зоны.";
   // 
   // label15
   // 
   this.label15.Location = new System.Drawing.Point(6, 8);
   this.label15.Name = "label15";
   this.label15.Size = new System.Drawing.Size(30, 32);
   this.label15.TabIndex = 5;
   this.label15.Text = "Тип дня";
   // 
   // dfNameTextBoxEng
   // 
   this.dfNameTextBoxEng.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
   this.dfNameTextBoxEng.Location = new System.Drawing.Point(149, 58);
   this.dfNameTextBoxEng.Name = "dfNameTextBoxEng";
   this.dfNameTextBoxEng.Size = new System.Drawing.Size(284, 20);
   this.dfNameTextBoxEng.TabIndex = 4;
   // 
   // label3
   // 
   this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
   this.label3.Location = new System.Drawing.Point(105, 62);
   this.label3.Name = "label3";
   this.label3.Size = new System.Drawing.Size(38, 14);
   this.label3.TabIndex = 4;
   this.label3.Text = "Name:";
   // 
   // ggs0PortLabel
   // 
   this.ggs0PortLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
   this.ggs0PortLabel.Location = new System.Drawing.Point(175, 8);
   this.ggs0PortLabel.Name = "ggs0PortLabel";
   this.ggs0PortLabel.Size = new System.Drawing.Size(123, 17);
   this.ggs0PortLabel.TabIndex = 2;
   this.ggs0PortLabel.Text = "Порт домофона:";
   // 
   // portComboBox
   // 
   this.portComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
   this.portComboBox.DropDownWidth = 250;
   this.portComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
   this.portComboBox.Location = new System.Drawing.Point(300, 7);
   this.portComboBox.Name = "portComboBox";
   this.portComboBox.Size = new System.Drawing.Size(50, 21);
   this.portComboBox.TabIndex = 2;
   this.portComboBox.SelectedIndexChanged += new System.EventHandler(this.portComboBox_SelectedIndexChanged);
   // 
   // dfNameTextBoxRus
   // 
   this.dfNameTextBoxRus.Location = new System.Drawing.Point(149, 34);
   this.dfNameTextBoxRus.Name = "dfNameTextBoxRus";
   this.dfNameTextBoxRus.Size = new System.Drawing.Size(284, 20);
   this.dfNameTextBoxRus.TabIndex = 3;
   // 
   // df0NameLabel
   // 
   this.df0NameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
   this.df0NameLabel.Location = new System.Drawing.Point(105, 37);
   this.df0NameLabel.Name = "df0NameLabel";
   this.df0NameLabel.Size = new System.Drawing.Size(38, 16);
   this.df0NameLabel.TabIndex = 3;
   this.df0NameLabel.Text = "Имя :";
   // 
   // panel1
   // 
   this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
   this.panel1.Controls.Add(this.okButton);
   this.panel1.Controls.Add(this.cancelButton);
   this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
   this.panel1.Location = new System.Drawing.Point(0, 260);
   this.panel1.Name = "panel1";
   this.panel1.Size = new System.Drawing.Size(537, 36);
   this.panel1.TabIndex = 3;
   // 
   // okButton
   // 
   this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
   this.okButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
   this.okButton.Location = new System.Drawing.Point(460, 4);
   this.okButton.Name = "okButton";
   this.okButton.Size = new System.Drawing.Size(64, 23);
   this.okButton.TabIndex = 1;
   this.okButton.Text = "OK";
   this.okButton.Click += new System.EventHandler(this.okButton_Click);
   // 
   // cancelButton
   // 
   this.cancelButton.Location = new System.Drawing.Point(8, 4);
   this.cancelButton.Name = "cancelButton";
   this.cancelButton.Size = new System.Drawing.Size(96, 23);
   this.cancelButton.TabIndex = 0;
   this.cancelButton.Text = "Отмена";
   this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
   // 
   // TDfForm
   // 
   this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
   this.ClientSize = new System.Drawing.Size(537, 296);
   this.Controls.Add(this.panel2);
   this.Controls.Add(this.panel1);
   this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
   this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
   this.MaximizeBox = false;
   this.MaximumSize = new System.Drawing.Size(553, 384);
   this.MinimumSize = new System.Drawing.Size(371, 267);
   this.Name = "TDfForm";
   this.Text = "Домофоны";
   this.Closing += new System.ComponentModel.CancelEventHandler(this.TDfForm_Closing);
   this.Load += new System.EventHandler(this.TDfForm_Load);
   this.panel2.ResumeLayout(false);
   this.panel2.PerformLayout();
   this.panel4.ResumeLayout(false);
   this.navComboBoxPanel.ResumeLayout(false);
   this.panel1.ResumeLayout(false);
   this.ResumeLayout(false);

  }

  private void TDfForm_Load(object sender, System.EventArgs e)
  {
   InLoad = true;

   TRecoveryFormsParam restore = new TRecoveryFormsParam(atsList, this);
   restore.LoadParam();
   okButton.Enabled = true;

   helpProvider1.HelpNamespace = atsList.options.startDir + "\\WinConf500_Help.chm";
   helpProvider1.SetHelpNavigator(this, HelpNavigator.Topic);
   helpProvider1.SetHelpKeyword(this, "df.htm");

   // Titles are 1-based with two digits, so tableNum 4 gives "Домофон 05".
   Text = "Домофон " + (tableNum + 1).ToString("D2");

   // The empty first item means "no port"; Apply turns it into a null port.
   portComboBox.Items.Add("");
   portComboBox.Items.AddRange(atsList.currentATSData.atsStructure.GetAnalogALInfoArray());
   bool prg = (atsList.currentATSData.prgNum != null) && (atsList.currentATSData.prgNum.IsUserDataPresent());
   port_name = (atsList.currentATSData.names != null) && (atsList.currentATSData.names.IsUserDataPresent());
   dfNameTextBoxRus.Enabled = port_name;
   dfNameTextBoxEng.Enabled = port_name;
   // Starts at 1 to skip the empty item. s1 keeps the bare port text for lookups while the item
   // grows: port "0101" with program number "12" and names R and E becomes "0101 (12) - R / E".
   for (int i = 1; i < portComboBox.Items.Count; i++)
   {
    string s1 = portComboBox.Items[i].ToString();
    if (prg)
    {
     string s = atsList.currentATSData.prgNum.GetPrgNum(s1);
     if (s != "")
     {
      portComboBox.Items[i] = portComboBox.Items[i].ToString() + " (" + s + ")";
     }
    }
    if (port_name)
    {
     string s2 = atsList.currentATSData.names.GetRName(s1);
     string s3 = atsList.currentATSData.names.GetEName(s1);
     if ((s2 != "") || (s3 != ""))
     {
      portComboBox.Items[i] = portComboBox.Items[i].ToString() + " - ";
     }
     if (s2 != "")
     {
      portComboBox.Items[i] = portComboBox.Items[i].ToString() + s2;
     }
     if ((s2 != "") && (s3 != ""))
     {
      portComboBox.Items[i] = portComboBox.Items[i].ToString() + " / ";
     }
     // s3 is appended even when empty, which adds nothing; the separators above appear only when
     // the names exist.
     portComboBox.Items[i] = portComboBox.Items[i].ToString() + s3;
    }
   }

   TCommonFunctions.SetPatternDirTableInNavComboBoxPanel(this.navComboBoxPanel,
    atsList.currentATSData);

   if (atsList.currentATSData.df.userArray[tableNum].port != null)
   {
    for (int i = 0; i < portComboBox.Items.Count; i++)
    {
     string s1 = portComboBox.Items[i].ToString();
     if (s1 != "")
     {
      // Only the first four characters identify the port, so the decorations added above do not
      // stop the match.
      s1 = s1.Substring(0, 4);
     }
     if (s1 == atsList.currentATSData.df.userArray[tableNum].port.appNum)
     {
      // Setting SelectedIndex raises portComboBox_SelectedIndexChanged, which fills the name boxes
      // from the stored names.
      portComboBox.SelectedIndex = i;
      break;
     }
    }
   }
   else
   {
    portComboBox.SelectedIndex = 0;
   }

   TCommonFunctions.SetDirTableInNavComboBoxPanel(navComboBoxPanel,
    atsList.currentATSData.df.userArray[tableNum].navigationArray, toolTip1,
     atsList.currentATSData.calendarException.userStruct.GetTimeZoneStringTable());

   // Resetting Params after everything is filled means only edits made after loading count as
   // changes.
   InLoad = false;
   Params.ResetStartParams();
  }

  private void TDfForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
  {
   // Sure may save through Apply; if the user cancels the prompt or Apply fails, the close is
   // stopped and the form keeps focus.
   if (!Sure())
   {
    e.Cancel = true;
    Focus();
    return;
   }

   TRecoveryFormsParam store = new TRecoveryFormsParam(atsList, this);
   store.SaveParam();
   mainForm.RestoreListView1Idx(atsList.options.autoShift, "Df");
  }

  private void cancelButton_Click(object sender, System.EventArgs e)
  {
   // Clearing the change state first lets Closing pass through Sure without asking to save.
   Params.ResetStartParams();
   Close();
  }

  private bool Apply()
  {
   try
   {
    // Snapshot taken before any edit so CompareUserStruct can tell whether the entry really
    // differs.
    object obj = atsList.currentATSData.df.userArray[tableNum].Clone();
    if (portComboBox.Text != "")
    {
     atsList.currentATSData.df.userArray[tableNum].port = new TPort();
     // The port is stored as the first four characters of the displayed text, dropping the program
     // number and names.
     atsList.currentATSData.df.userArray[tableNum].port.appNum = portComboBox.Text.Substring(0, 4);
    }
    else
    {
     atsList.currentATSData.df.userArray[tableNum].port = null;
    }

    TCommonFunctions.SetUserArrayByNavComboBoxPanel(this.navComboBoxPanel,
     atsList.currentATSData.df.userArray[tableNum].navigationArray);

    // Names are written only when name data exists and a port is selected, keyed by the same
    // four-character port.
    if(port_name && (portComboBox.Text != ""))
    {
     atsList.currentATSData.names.SetERName(
     dfNameTextBoxEng.Text, dfNameTextBoxRus.Text, portComboBox.Text.Substring(0, 4));
    }

    bool ch = atsList.currentATSData.df.CompareUserStruct(obj, tableNum);
    // ch, the comparison result, is passed to SetAllChanges before the main form's df view is
    // refreshed.
    atsList.currentATSData.df.SetAllChanges(ch, true);
    mainForm.RefreshDF();
    atsList.currentATSData.Changed = true;
  
    return true;
   }
   catch(Exception e)
   {
    // Any exception is shown and reported as false, so neither OK nor Sure closes the form.
    MessageBox.Show(e.Message);
    return false;
   }
  }

  private void okButton_Click(object sender, System.EventArgs e)
  {
   // Without changes the form closes directly; after a successful Apply the reset keeps Closing
   // from prompting a second time.
   if (Params.Changed())
   {
    if (Apply())
    {
     Params.ResetStartParams();
     Close();
    }
   }
   else
   {
    Close();
   }
  }

  private bool Sure()
  {
   // Yes saves and closes only if Apply succeeds, No closes and discards the edits, and Cancel
   // keeps the form open.
   if (Params.Changed())
   {
    DialogResult res =
     MessageBox.Show("Сохранить внесенные изменения?", "", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
    if (res == DialogResult.Yes)
    {
     if (Apply())
     {
      return true;
     }
     else
     {
      return false;
     }
    }
    else if (res == DialogResult.Cancel)
    {
     return false;
    }
   }
   return true;
  }

  private void portComboBox_TextChanged(object sender, System.EventArgs e)
  {
   okButton.Enabled = true;
  }

  private void dfNameTextBox_TextChanged(object sender, System.EventArgs e)
  {
   okButton.Enabled = true;
  }

  /// <summary>
  /// Shared by all thirty navigation boxes. Their text starts with a two-digit table number, so
  /// "07…" checks directions table index 6.
  /// </summary>
  private void nav00ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
  {
   if (atsList.options.warningOnEmptyDirectionTable)
   {
    const string s1 = "Таблица наведения ";
    string s = ((ComboBox)sender).Text;
    // An empty box has no table to check.
    if (s.Length == 0)
    {
     return;

    }
    s = s.Substring(0, 2);
    if ((atsList.currentATSData.directionsTable.GetTableLengthInALs(Convert.ToInt32(s) - 1) == 0) && !InLoad)
    {
     MessageBox.Show(s1 + s + " пуста.", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
    }
   }
  }

  private void portComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
  {
   // Choosing a port reloads its stored names into the boxes, replacing anything typed there.
   if (portComboBox.Text != "")
   {
    string s1 = portComboBox.Text.Substring(0, 4);
    if (port_name)
    {
     dfNameTextBoxRus.Text = atsList.currentATSData.names.GetRName(s1);
     dfNameTextBoxEng.Text = atsList.currentATSData.names.GetEName(s1);
    }
   }
   else
   {
    // The empty "no port" item clears both name boxes.
    dfNameTextBoxRus.Text = dfNameTextBoxEng.Text = "";
   }
  }
 }
}
