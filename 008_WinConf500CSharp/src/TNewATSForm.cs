/*
 * Windows Forms dialog in which the user builds a new station configuration by choosing a board
 * for each slot of three 16-slot racks, then turns those choices into a TATSData image. Each slot
 * is a GroupBox whose first child is a PictureBox. Right-clicking a slot opens contextMenu1; its
 * Popup handler records the slot in gB and pB, so the menu item handlers can set the slot's
 * picture and store a Types.PlateType in its Tag. The D1 and D2 boxes use contextMenuStrip1
 * instead: choosing E1 there fills slots 0–5 of the matching rack with ptPsp and locks the whole
 * rack, and choosing the empty item undoes that. On OK the tags are read back by control name into
 * a three-row array and passed to CreateATSStructure. The resulting image then replaces the
 * contents of atsList before the main form is refreshed. Callers must assign atsList and mainForm
 * before the form is shown, because Load, OK and Closing dereference them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WinConf500_CSharp
{
    
    public class TNewATSForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shared station list supplied by the caller. Load reads options.startDir from it, OK
        /// replaces its listOfATSImage contents and currentATSData, and both Load and Closing hand
        /// it to TRecoveryFormsParam. It must be set before Show or ShowDialog, or Load throws on
        /// the first line.
        /// </summary>
        public TATSList atsList;
        /// <summary>
        /// Main window that OK calls RefreshStatusInfo and RefreshImageListOnMainForm on after the
        /// new image is stored. It must be set before OK is pressed; a failure there is caught and
        /// shown in a message box.
        /// </summary>
        public MainForm mainForm;
        /// <summary>
        /// Help settings made in the designer are overwritten in Load with a file under
        /// atsList.options.startDir and a topic keyword.
        /// </summary>
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        /// <summary>
        /// Context menu shared by all 48 slot group boxes. Each item sets the picture and plate
        /// type of whichever slot opened it. The E1 handler removes it from a rack's slots and the
        /// empty handler reattaches it.
        /// </summary>
        private System.Windows.Forms.ContextMenu contextMenu1;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.MenuItem menuItem4;
        private System.Windows.Forms.MenuItem menuItem5;
        private System.Windows.Forms.MenuItem menuItem6;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Slot pictures indexed by position. Index 0 is drawn in empty slots and set by menuItem6,
        /// indexes 1–5 by menuItem1–menuItem5, 7 by menuItem7, and 8 on the ptPsp slots filled by
        /// the E1 choice. Changing the order of this list changes which picture each handler shows.
        /// </summary>
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox015;
        private System.Windows.Forms.PictureBox pictureBox15;
        private System.Windows.Forms.GroupBox groupBox014;
        private System.Windows.Forms.PictureBox pictureBox14;
        private System.Windows.Forms.GroupBox groupBox013;
        private System.Windows.Forms.PictureBox pictureBox13;
        private System.Windows.Forms.GroupBox groupBox012;
        private System.Windows.Forms.PictureBox pictureBox12;
        private System.Windows.Forms.GroupBox groupBox011;
        private System.Windows.Forms.PictureBox pictureBox11;
        private System.Windows.Forms.GroupBox groupBox010;
        private System.Windows.Forms.PictureBox pictureBox10;
        private System.Windows.Forms.GroupBox groupBox009;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.GroupBox groupBox008;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.GroupBox groupBox007;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.GroupBox groupBox006;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.GroupBox groupBox005;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.GroupBox groupBox004;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.GroupBox groupBox003;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.GroupBox groupBox002;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.GroupBox groupBox001;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox groupBox000;
        private System.Windows.Forms.PictureBox pictureBox0;
        /// <summary>
        /// Holds the 16 slot boxes of rack 0, named groupBox000 to groupBox015. OK finds them by
        /// those names, so renaming a slot box breaks the lookup.
        /// </summary>
        private System.Windows.Forms.Panel ats0Panel;
        private System.Windows.Forms.GroupBox groupBox115;
        private System.Windows.Forms.PictureBox pictureBox16;
        private System.Windows.Forms.GroupBox groupBox114;
        private System.Windows.Forms.PictureBox pictureBox17;
        private System.Windows.Forms.GroupBox groupBox113;
        private System.Windows.Forms.PictureBox pictureBox18;
        private System.Windows.Forms.GroupBox groupBox112;
        private System.Windows.Forms.PictureBox pictureBox19;
        private System.Windows.Forms.GroupBox groupBox111;
        private System.Windows.Forms.PictureBox pictureBox20;
        private System.Windows.Forms.GroupBox groupBox110;
        private System.Windows.Forms.PictureBox pictureBox21;
        private System.Windows.Forms.GroupBox groupBox109;
        private System.Windows.Forms.PictureBox pictureBox22;
        private System.Windows.Forms.GroupBox groupBox108;
        private System.Windows.Forms.PictureBox pictureBox23;
        private System.Windows.Forms.GroupBox groupBox107;
        private System.Windows.Forms.PictureBox pictureBox24;
        private System.Windows.Forms.GroupBox groupBox106;
        private System.Windows.Forms.PictureBox pictureBox25;
        private System.Windows.Forms.GroupBox groupBox105;
        private System.Windows.Forms.PictureBox pictureBox26;
        private System.Windows.Forms.GroupBox groupBox104;
        private System.Windows.Forms.PictureBox pictureBox27;
        private System.Windows.Forms.GroupBox groupBox103;
        private System.Windows.Forms.PictureBox pictureBox28;
        private System.Windows.Forms.GroupBox groupBox102;
        private System.Windows.Forms.PictureBox pictureBox29;
        private System.Windows.Forms.GroupBox groupBox101;
        private System.Windows.Forms.PictureBox pictureBox30;
        private System.Windows.Forms.GroupBox groupBox100;
        private System.Windows.Forms.PictureBox pictureBox31;
        private System.Windows.Forms.GroupBox ats0MainGroupBox;
        private System.Windows.Forms.GroupBox ats1MainGroupBox;
        /// <summary>
        /// Holds the 16 slot boxes of rack 1, named groupBox100 to groupBox115. Their pictures are
        /// pictureBox31 down to pictureBox16, so slot numbers run opposite to picture numbers.
        /// </summary>
        private System.Windows.Forms.Panel ats1Panel;
        private System.Windows.Forms.GroupBox groupBox215;
        private System.Windows.Forms.PictureBox pictureBox32;
        private System.Windows.Forms.GroupBox groupBox214;
        private System.Windows.Forms.PictureBox pictureBox33;
        private System.Windows.Forms.GroupBox groupBox213;
        private System.Windows.Forms.PictureBox pictureBox34;
        private System.Windows.Forms.GroupBox groupBox212;
        private System.Windows.Forms.PictureBox pictureBox35;
        private System.Windows.Forms.GroupBox groupBox211;
        private System.Windows.Forms.PictureBox pictureBox36;
        private System.Windows.Forms.GroupBox groupBox210;
        private System.Windows.Forms.PictureBox pictureBox37;
        private System.Windows.Forms.GroupBox groupBox209;
        private System.Windows.Forms.PictureBox pictureBox38;
        private System.Windows.Forms.GroupBox groupBox208;
        private System.Windows.Forms.PictureBox pictureBox39;
        private System.Windows.Forms.GroupBox groupBox207;
        private System.Windows.Forms.PictureBox pictureBox40;
        private System.Windows.Forms.GroupBox groupBox206;
        private System.Windows.Forms.PictureBox pictureBox41;
        private System.Windows.Forms.GroupBox groupBox205;
        private System.Windows.Forms.PictureBox pictureBox42;
        private System.Windows.Forms.GroupBox groupBox204;
        private System.Windows.Forms.PictureBox pictureBox43;
        private System.Windows.Forms.GroupBox groupBox203;
        private System.Windows.Forms.PictureBox pictureBox44;
        private System.Windows.Forms.GroupBox groupBox202;
        private System.Windows.Forms.PictureBox pictureBox45;
        private System.Windows.Forms.GroupBox groupBox201;
        private System.Windows.Forms.PictureBox pictureBox46;
        private System.Windows.Forms.GroupBox groupBox200;
        private System.Windows.Forms.PictureBox pictureBox47;
        private System.Windows.Forms.GroupBox tripleGroupBox;
        private System.Windows.Forms.PictureBox pictureBox50;
        private System.Windows.Forms.GroupBox ats2MainGroupBox;
        /// <summary>
        /// Holds the 16 slot boxes of rack 2, named groupBox200 to groupBox215. Their pictures are
        /// pictureBox47 down to pictureBox32.
        /// </summary>
        private System.Windows.Forms.Panel ats2Panel;
        /// <summary>
        /// Picture inside the slot that last opened a context menu. It is set only in the Popup and
        /// Opening handlers, so it is null until one of those menus has been opened.
        /// </summary>
        private System.Windows.Forms.PictureBox pB;
        private System.Windows.Forms.Label atsNameLabel;
        private System.Windows.Forms.ComboBox atsNameComboBox;
        private System.Windows.Forms.Label poVerLabel;
        private System.Windows.Forms.ComboBox poVerComboBox;
        private System.Windows.Forms.GroupBox cpuGroupBox;
        private System.Windows.Forms.PictureBox pictureBox48;
        /// <summary>
        /// Box titled D1 beside rack 1. Its contextMenuStrip1 handlers compare gB against this
        /// field to decide whether rack 1 or rack 2 is affected.
        /// </summary>
        private System.Windows.Forms.GroupBox doubleGroupBox;
        private System.Windows.Forms.PictureBox pictureBox49;
        private System.Windows.Forms.MenuItem menuItem7;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem e1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem EmptyToolStripMenuItem;
        /// <summary>
        /// Slot group box that last opened contextMenu1 or contextMenuStrip1. Every menu item
        /// handler writes to it, so it must be set by the matching Popup or Opening handler before
        /// any click.
        /// </summary>
        private System.Windows.Forms.GroupBox gB;
        public TNewATSForm()
        {
            //
            // Required for Win Form Designer support
            //
            InitializeComponent();
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container owns the ImageList and ContextMenuStrip created with it, so
            // disposing it releases them along with the form.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a scrolling panel1 that holds three rack group boxes stacked vertically at y = 8,
        /// 176 and 346. Each rack is a panel of 16 slot boxes 36 pixels wide, placed 40 pixels
        /// apart, plus a 50-pixel box on the right: CPU for rack 0, D1 for rack 1 and D2 for rack
        /// 2. Only the slot boxes get contextMenu1; only D1 and D2 get contextMenuStrip1. Slot
        /// boxes start with a null Tag, which OK reads as an empty slot. Layout is suspended while
        /// children are added and resumed at the end, so positions are computed once.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TNewATSForm));
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.contextMenu1 = new System.Windows.Forms.ContextMenu();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.menuItem7 = new System.Windows.Forms.MenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.ats0MainGroupBox = new System.Windows.Forms.GroupBox();
            this.cpuGroupBox = new System.Windows.Forms.GroupBox();
            this.pictureBox48 = new System.Windows.Forms.PictureBox();
            this.ats0Panel = new System.Windows.Forms.Panel();
            this.groupBox015 = new System.Windows.Forms.GroupBox();
            this.pictureBox15 = new System.Windows.Forms.PictureBox();
            this.groupBox014 = new System.Windows.Forms.GroupBox();
            this.pictureBox14 = new System.Windows.Forms.PictureBox();
            this.groupBox013 = new System.Windows.Forms.GroupBox();
            this.pictureBox13 = new System.Windows.Forms.PictureBox();
            this.groupBox012 = new System.Windows.Forms.GroupBox();
            this.pictureBox12 = new System.Windows.Forms.PictureBox();
            this.groupBox011 = new System.Windows.Forms.GroupBox();
            this.pictureBox11 = new System.Windows.Forms.PictureBox();
            this.groupBox010 = new System.Windows.Forms.GroupBox();
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            this.groupBox009 = new System.Windows.Forms.GroupBox();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.groupBox008 = new System.Windows.Forms.GroupBox();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.groupBox007 = new System.Windows.Forms.GroupBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.groupBox006 = new System.Windows.Forms.GroupBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.groupBox005 = new System.Windows.Forms.GroupBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.groupBox004 = new System.Windows.Forms.GroupBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.groupBox003 = new System.Windows.Forms.GroupBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.groupBox002 = new System.Windows.Forms.GroupBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.groupBox001 = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox000 = new System.Windows.Forms.GroupBox();
            this.pictureBox0 = new System.Windows.Forms.PictureBox();
            this.ats2MainGroupBox = new System.Windows.Forms.GroupBox();
            this.tripleGroupBox = new System.Windows.Forms.GroupBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.EmptyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.e1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pictureBox50 = new System.Windows.Forms.PictureBox();
            this.ats2Panel = new System.Windows.Forms.Panel();
            this.groupBox215 = new System.Windows.Forms.GroupBox();
            this.pictureBox32 = new System.Windows.Forms.PictureBox();
            this.groupBox214 = new System.Windows.Forms.GroupBox();
            this.pictureBox33 = new System.Windows.Forms.PictureBox();
            this.groupBox213 = new System.Windows.Forms.GroupBox();
            this.pictureBox34 = new System.Windows.Forms.PictureBox();
            this.groupBox212 = new System.Windows.Forms.GroupBox();
            this.pictureBox35 = new System.Windows.Forms.PictureBox();
            this.groupBox211 = new System.Windows.Forms.GroupBox();
            this.pictureBox36 = new System.Windows.Forms.PictureBox();
            this.groupBox210 = new System.Windows.Forms.GroupBox();
            this.pictureBox37 = new System.Windows.Forms.PictureBox();
            this.groupBox209 = new System.Windows.Forms.GroupBox();
            this.pictureBox38 = new System.Windows.Forms.PictureBox();
            this.groupBox208 = new System.Windows.Forms.GroupBox();
            this.pictureBox39 = new System.Windows.Forms.PictureBox();
            this.groupBox207 = new System.Windows.Forms.GroupBox();
            this.pictureBox40 = new System.Windows.Forms.PictureBox();
            this.groupBox206 = new System.Windows.Forms.GroupBox();
            this.pictureBox41 = new System.Windows.Forms.PictureBox();
            this.groupBox205 = new System.Windows.Forms.GroupBox();
            this.pictureBox42 = new System.Windows.Forms.PictureBox();
            this.groupBox204 = new System.Windows.Forms.GroupBox();
            this.pictureBox43 = new System.Windows.Forms.PictureBox();
            this.groupBox203 = new System.Windows.Forms.GroupBox();
            this.pictureBox44 = new System.Windows.Forms.PictureBox();
            this.groupBox202 = new System.Windows.Forms.GroupBox();
            this.pictureBox45 = new System.Windows.Forms.PictureBox();
            this.groupBox201 = new System.Windows.Forms.GroupBox();
            this.pictureBox46 = new System.Windows.Forms.PictureBox();
            this.groupBox200 = new System.Windows.Forms.GroupBox();
            this.pictureBox47 = new System.Windows.Forms.PictureBox();
            this.ats1MainGroupBox = new System.Windows.Forms.GroupBox();
            this.doubleGroupBox = new System.Windows.Forms.GroupBox();
            this.pictureBox49 = new System.Windows.Forms.PictureBox();
            this.ats1Panel = new System.Windows.Forms.Panel();
            this.groupBox115 = new System.Windows.Forms.GroupBox();
            this.pictureBox16 = new System.Windows.Forms.PictureBox();
            this.groupBox114 = new System.Windows.Forms.GroupBox();
            this.pictureBox17 = new System.Windows.Forms.PictureBox();
            this.groupBox113 = new System.Windows.Forms.GroupBox();
            this.pictureBox18 = new System.Windows.Forms.PictureBox();
            this.groupBox112 = new System.Windows.Forms.GroupBox();
            this.pictureBox19 = new System.Windows.Forms.PictureBox();
            this.groupBox111 = new System.Windows.Forms.GroupBox();
            this.pictureBox20 = new System.Windows.Forms.PictureBox();
            this.groupBox110 = new System.Windows.Forms.GroupBox();
            this.pictureBox21 = new System.Windows.Forms.PictureBox();
            this.groupBox109 = new System.Windows.Forms.GroupBox();
            this.pictureBox22 = new System.Windows.Forms.PictureBox();
            this.groupBox108 = new System.Windows.Forms.GroupBox();
            this.pictureBox23 = new System.Windows.Forms.PictureBox();
            this.groupBox107 = new System.Windows.Forms.GroupBox();
            this.pictureBox24 = new System.Windows.Forms.PictureBox();
            this.groupBox106 = new System.Windows.Forms.GroupBox();
            this.pictureBox25 = new System.Windows.Forms.PictureBox();
            this.groupBox105 = new System.Windows.Forms.GroupBox();
            this.pictureBox26 = new System.Windows.Forms.PictureBox();
            this.groupBox104 = new System.Windows.Forms.GroupBox();
            this.pictureBox27 = new System.Windows.Forms.PictureBox();
            this.groupBox103 = new System.Windows.Forms.GroupBox();
            this.pictureBox28 = new System.Windows.Forms.PictureBox();
            this.groupBox102 = new System.Windows.Forms.GroupBox();
            this.pictureBox29 = new System.Windows.Forms.PictureBox();
            this.groupBox101 = new System.Windows.Forms.GroupBox();
            this.pictureBox30 = new System.Windows.Forms.PictureBox();
            this.groupBox100 = new System.Windows.Forms.GroupBox();
            this.pictureBox31 = new System.Windows.Forms.PictureBox();
            this.atsNameComboBox = new System.Windows.Forms.ComboBox();
            this.atsNameLabel = new System.Windows.Forms.Label();
            this.poVerLabel = new System.Windows.Forms.Label();
            this.poVerComboBox = new System.Windows.Forms.ComboBox();
            this.panel1.SuspendLayout();
            this.ats0MainGroupBox.SuspendLayout();
            this.cpuGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox48)).BeginInit();
            this.ats0Panel.SuspendLayout();
            this.groupBox015.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox15)).BeginInit();
            this.groupBox014.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox14)).BeginInit();
            this.groupBox013.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox13)).BeginInit();
            this.groupBox012.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).BeginInit();
            this.groupBox011.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).BeginInit();
            this.groupBox010.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).BeginInit();
            this.groupBox009.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            this.groupBox008.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            this.groupBox007.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            this.groupBox006.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.groupBox005.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.groupBox004.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.groupBox003.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.groupBox002.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.groupBox001.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox000.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox0)).BeginInit();
            this.ats2MainGroupBox.SuspendLayout();
            this.tripleGroupBox.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox50)).BeginInit();
            this.ats2Panel.SuspendLayout();
            this.groupBox215.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox32)).BeginInit();
            this.groupBox214.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox33)).BeginInit();
            this.groupBox213.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox34)).BeginInit();
            this.groupBox212.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox35)).BeginInit();
            this.groupBox211.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox36)).BeginInit();
            this.groupBox210.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox37)).BeginInit();
            this.groupBox209.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox38)).BeginInit();
            this.groupBox208.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox39)).BeginInit();
            this.groupBox207.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox40)).BeginInit();
            this.groupBox206.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox41)).BeginInit();
            this.groupBox205.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox42)).BeginInit();
            this.groupBox204.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox43)).BeginInit();
            this.groupBox203.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox44)).BeginInit();
            this.groupBox202.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox45)).BeginInit();
            this.groupBox201.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox46)).BeginInit();
            this.groupBox200.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox47)).BeginInit();
            this.ats1MainGroupBox.SuspendLayout();
            this.doubleGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox49)).BeginInit();
            this.ats1Panel.SuspendLayout();
            this.groupBox115.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox16)).BeginInit();
            this.groupBox114.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox17)).BeginInit();
            this.groupBox113.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox18)).BeginInit();
            this.groupBox112.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox19)).BeginInit();
            this.groupBox111.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox20)).BeginInit();
            this.groupBox110.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox21)).BeginInit();
            this.groupBox109.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox22)).BeginInit();
            this.groupBox108.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox23)).BeginInit();
            this.groupBox107.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox24)).BeginInit();
            this.groupBox106.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox25)).BeginInit();
            this.groupBox105.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox26)).BeginInit();
            this.groupBox104.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox27)).BeginInit();
            this.groupBox103.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox28)).BeginInit();
            this.groupBox102.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox29)).BeginInit();
            this.groupBox101.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox30)).BeginInit();
            this.groupBox100.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox31)).BeginInit();
            this.SuspendLayout();
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "D:\\Work\\Work\\VC.NET\\WinConf500\\WinConf500\\WinConf500_Help.chm";
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Location = new System.Drawing.Point(624, 569);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(136, 24);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "Применить";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cancelButton.Location = new System.Drawing.Point(8, 570);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(128, 23);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "Отмена";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // contextMenu1
            // 
            this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem6,
            this.menuItem1,
            this.menuItem2,
            this.menuItem3,
            this.menuItem4,
            this.menuItem5,
            this.menuItem7});
            this.contextMenu1.Popup += new System.EventHandler(this.contextMenu1_Popup);
            // 
            // menuItem6
            // 
            this.menuItem6.Index = 0;
            this.menuItem6.Text = "[ ]";
            this.menuItem6.Click += new System.EventHandler(this.menuItem6_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 1;
            this.menuItem1.Text = "SA55";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 2;
            this.menuItem2.Text = "SA37";
            this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 3;
            this.menuItem3.Text = "SAP223";
            this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 4;
            this.menuItem4.Text = "AA10";
            this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
            // 
            // menuItem5
            // 
            this.menuItem5.Index = 5;
            this.menuItem5.Text = "AP62";
            this.menuItem5.Click += new System.EventHandler(this.menuItem5_Click);
            // 
            // menuItem7
            // 
            this.menuItem7.Index = 6;
            this.menuItem7.Text = "VoIP";
            this.menuItem7.Click += new System.EventHandler(this.menuItem7_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            this.imageList1.Images.SetKeyName(3, "");
            this.imageList1.Images.SetKeyName(4, "");
            this.imageList1.Images.SetKeyName(5, "");
            this.imageList1.Images.SetKeyName(6, "");
            this.imageList1.Images.SetKeyName(7, "VoIP.bmp");
            this.imageList1.Images.SetKeyName(8, "E1_S5.bmp");
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.AutoScroll = true;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.ats0MainGroupBox);
            this.panel1.Controls.Add(this.ats2MainGroupBox);
            this.panel1.Controls.Add(this.ats1MainGroupBox);
            this.panel1.Location = new System.Drawing.Point(8, 35);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(752, 529);
            this.panel1.TabIndex = 16;
            // 
            // ats0MainGroupBox
            // 
            this.ats0MainGroupBox.Controls.Add(this.cpuGroupBox);
            this.ats0MainGroupBox.Controls.Add(this.ats0Panel);
            this.ats0MainGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.ats0MainGroupBox.Location = new System.Drawing.Point(8, 8);
            this.ats0MainGroupBox.Name = "ats0MainGroupBox";
            this.ats0MainGroupBox.Size = new System.Drawing.Size(729, 163);
            this.ats0MainGroupBox.TabIndex = 19;
            this.ats0MainGroupBox.TabStop = false;
            this.ats0MainGroupBox.Text = "Ведущая АТС.";
            // 
            // cpuGroupBox
            // 
            this.cpuGroupBox.BackColor = System.Drawing.SystemColors.Control;
            this.cpuGroupBox.Controls.Add(this.pictureBox48);
            this.cpuGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.cpuGroupBox.Location = new System.Drawing.Point(664, 14);
            this.cpuGroupBox.Name = "cpuGroupBox";
            this.cpuGroupBox.Size = new System.Drawing.Size(50, 134);
            this.cpuGroupBox.TabIndex = 20;
            this.cpuGroupBox.TabStop = false;
            this.cpuGroupBox.Text = "CPU";
            // 
            // pictureBox48
            // 
            this.pictureBox48.Location = new System.Drawing.Point(11, 16);
            this.pictureBox48.Name = "pictureBox48";
            this.pictureBox48.Size = new System.Drawing.Size(27, 107);
            this.pictureBox48.TabIndex = 3;
            this.pictureBox48.TabStop = false;
            // 
            // ats0Panel
            // 
            this.ats0Panel.Controls.Add(this.groupBox015);
            this.ats0Panel.Controls.Add(this.groupBox014);
            this.ats0Panel.Controls.Add(this.groupBox013);
            this.ats0Panel.Controls.Add(this.groupBox012);
            this.ats0Panel.Controls.Add(this.groupBox011);
            this.ats0Panel.Controls.Add(this.groupBox010);
            this.ats0Panel.Controls.Add(this.groupBox009);
            this.ats0Panel.Controls.Add(this.groupBox008);
            this.ats0Panel.Controls.Add(this.groupBox007);
            this.ats0Panel.Controls.Add(this.groupBox006);
            this.ats0Panel.Controls.Add(this.groupBox005);
            this.ats0Panel.Controls.Add(this.groupBox004);
            this.ats0Panel.Controls.Add(this.groupBox003);
            this.ats0Panel.Controls.Add(this.groupBox002);
            this.ats0Panel.Controls.Add(this.groupBox001);
            this.ats0Panel.Controls.Add(this.groupBox000);
            this.ats0Panel.Location = new System.Drawing.Point(4, 16);
            this.ats0Panel.Name = "ats0Panel";
            this.ats0Panel.Size = new System.Drawing.Size(646, 140);
            this.ats0Panel.TabIndex = 19;
            this.ats0Panel.Paint += new System.Windows.Forms.PaintEventHandler(this.ats0Panel_Paint);
            this.ats0Panel.ChangeUICues += new System.Windows.Forms.UICuesEventHandler(this.ats0Panel_ChangeUICues);
            // 
            // groupBox015
            // 
            this.groupBox015.ContextMenu = this.contextMenu1;
            this.groupBox015.Controls.Add(this.pictureBox15);
            this.groupBox015.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.groupBox015.Location = new System.Drawing.Point(605, 5);
            this.groupBox015.Name = "groupBox015";
            this.groupBox015.Size = new System.Drawing.Size(36, 127);
            this.groupBox015.TabIndex = 34;
            this.groupBox015.TabStop = false;
            this.groupBox015.Text = "15";
            this.groupBox015.BackColorChanged += new System.EventHandler(this.groupBox015_BackColorChanged);
            // 
            // pictureBox15
            // 
            this.pictureBox15.Location = new System.Drawing.Point(5, 17);
            this.pictureBox15.Name = "pictureBox15";
            this.pictureBox15.Size = new System.Drawing.Size(25, 107);
            this.pictureBox15.TabIndex = 4;
            this.pictureBox15.TabStop = false;
            // 
            // groupBox014
            // 
            this.groupBox014.ContextMenu = this.contextMenu1;
            this.groupBox014.Controls.Add(this.pictureBox14);
            this.groupBox014.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.groupBox014.Location = new System.Drawing.Point(565, 5);
            this.groupBox014.Name = "groupBox014";
            this.groupBox014.Size = new System.Drawing.Size(36, 127);
            this.groupBox014.TabIndex = 33;
            this.groupBox014.TabStop = false;
            this.groupBox014.Text = "14";
            // 
            // pictureBox14
            // 
            this.pictureBox14.Location = new System.Drawing.Point(5, 17);
            this.pictureBox14.Name = "pictureBox14";
            this.pictureBox14.Size = new System.Drawing.Size(25, 107);
            this.pictureBox14.TabIndex = 4;
            this.pictureBox14.TabStop = false;
            // 
            // groupBox013
            // 
            this.groupBox013.ContextMenu = this.contextMenu1;
            this.groupBox013.Controls.Add(this.pictureBox13);
            this.groupBox013.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.groupBox013.Location = new System.Drawing.Point(525, 5);
            this.groupBox013.Name = "groupBox013";
            this.groupBox013.Size = new System.Drawing.Size(36, 126);
            this.groupBox013.TabIndex = 32;
            this.groupBox013.TabStop = false;
            this.groupBox013.Text = "13";
            // 
            // pictureBox13
            // 
            this.pictureBox13.Location = new System.Drawing.Point(5, 17);
            this.pictureBox13.Name = "pictureBox13";
            this.pictureBox13.Size = new System.Drawing.Size(25, 107);
            this.pictureBox13.TabIndex = 4;
            this.pictureBox13.TabStop = false;
            // 
            // groupBox012
            // 
            this.groupBox012.ContextMenu = this.contextMenu1;
            this.groupBox012.Controls.Add(this.pictureBox12);
            this.groupBox012.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.groupBox012.Location = new System.Drawing.Point(485, 5);
            this.groupBox012.Name = "groupBox012";
            this.groupBox012.Size = new System.Drawing.Size(36, 126);
            this.groupBox012.TabIndex = 31;
            this.groupBox012.TabStop = false;
            this.groupBox012.Text = "12";
            // 
            // pictureBox12
            // 
            this.pictureBox12.Location = new System.Drawing.Point(5, 17);
            this.pictureBox12.Name = "pictureBox12";
            this.pictureBox12.Size = new System.Drawing.Size(25, 107);
            this.pictureBox12.TabIndex = 4;
            this.pictureBox12.TabStop = false;
            // 
            // groupBox011
            // 
            this.groupBox011.ContextMenu = this.contextMenu1;
            this.groupBox011.Controls.Add(this.pictureBox11);
            this.groupBox011.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.groupBox011.Location = new System.Drawing.Point(445, 5);
            this.groupBox011.Name = "groupBox011";
            this.groupBox011.Size = new System.Drawing.Size(36, 126);
            this.groupBox011.TabIndex = 30;
            this.groupBox011.TabStop = false;
            this.groupBox011.Text = "11";
            // 
            // pictureBox11
            // 
            this.pictureBox11.Location = new System.Drawing.Point(5, 17);
            this.pictureBox11.Name = "pictureBox11";
            this.pictureBox11.Size = new System.Drawing.Size(25, 107);
            this.pictureBox11.TabIndex = 4;
            this.pictureBox11.TabStop = false;
            // 
            // groupBox010
            // 
            this.groupBox010.ContextMenu = this.contextMenu1;
            this.groupBox010.Controls.Add(this.pictureBox10);
            this.groupBox010.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.groupBox010.Location = new System.Drawing.Point(405, 5);
            this.groupBox010.Name = "groupBox010";
            this.groupBox010.Size = new System.Drawing.Size(36, 126);
            this.groupBox010.TabIndex = 29;
            this.groupBox010.TabStop = false;
            this.groupBox010.Text = "10";
            // 
            // pictureBox10
            // 
            this.pictureBox10.Location = new System.Drawing.Point(5, 17);
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.Size = new System.Drawing.Size(25, 107);
            this.pictureBox10.TabIndex = 4;
            this.pictureBox10.TabStop = false;
            // 
            // groupBox009
            // 
            this.groupBox009.ContextMenu = this.contextMenu1;
            this.groupBox009.Controls.Add(this.pictureBox9);
            this.groupBox009.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.groupBox009.Location = new System.Drawing.Point(365, 5);
            this.groupBox009.Name = "groupBox009";
            this.groupBox009.Size = new System.Drawing.Size(36, 126);
            this.groupBox009.TabIndex = 28;
            this.groupBox009.TabStop = false;
            this.groupBox009.Text = "9";
            // 
            // pictureBox9
            // 
            this.pictureBox9.Location = new System.Drawing.Point(5, 17);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(25, 107);
            this.pictureBox9.TabIndex = 4;
            this.pictureBox9.TabStop = false;
            // 
            // groupBox008
            // 
            this.groupBox008.ContextMenu = this.contextMenu1;
            this.groupBox008.Controls.Add(this.pictureBox8);
            this.groupBox008.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.groupBox008.Location = new System.Drawing.Point(325, 5);
            this.groupBox008.Name = "groupBox008";
            this.groupBox008.Size = new System.Drawing.Size(36, 126);
            this.groupBox008.TabIndex = 27;
            this.groupBox008.TabStop = false;
            this.groupBox008.Text = "8";
            // 
            // pictureBox8
            // 
            this.pictureBox8.Location = new System.Drawing.Point(5, 17);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(25, 107);
            this.pictureBox8.TabIndex = 4;
            this.pictureBox8.TabStop = false;
            // 
            // groupBox007
            // 
            this.groupBox007.ContextMenu = this.contextMenu1;
            this.groupBox007.Controls.Add(this.pictureBox7);
            this.groupBox007.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.groupBox007.Location = new System.Drawing.Point(285, 5);
            this.groupBox007.Name = "groupBox007";
            this.groupBox007.Size = new System.Drawing.Size(36, 127);
            this.groupBox007.TabIndex = 26;
            this.groupBox007.TabStop = false;
            this.groupBox007.Text = "7";
            // 
            // pictureBox7
            // 
            this.pictureBox7.Location = new System.Drawing.Point(5, 17);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(25, 107);
            this.pictureBox7.TabIndex = 4;
            this.pictureBox7.TabStop = false;
            // 
            // groupBox006
            // 
            this.groupBox006.ContextMenu = this.contextMenu1;
            this.groupBox006.Controls.Add(this.pictureBox6);
            this.groupBox006.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.groupBox006.Location = new System.Drawing.Point(245, 5);
            this.groupBox006.Name = "groupBox006";
            this.groupBox006.Size = new System.Drawing.Size(36, 127);
            this.groupBox006.TabIndex = 25;
            this.groupBox006.TabStop = false;
            this.groupBox006.Text = "6";
            // 
            // pictureBox6
            // 
            this.pictureBox6.Location = new System.Drawing.Point(5, 17);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(25, 107);
            this.pictureBox6.TabIndex = 4;
            this.pictureBox6.TabStop = false;
            // 
            // groupBox005
            // 
            this.groupBox005.ContextMenu = this.contextMenu1;
            this.groupBox005.Controls.Add(this.pictureBox5);
            this.groupBox005.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.groupBox005.Location = new System.Drawing.Point(205, 5);
            this.groupBox005.Name = "groupBox005";
            this.groupBox005.Size = new System.Drawing.Size(36, 127);
            this.groupBox005.TabIndex = 24;
            this.groupBox005.TabStop = false;
            this.groupBox005.Text = "5";
            // 
            // pictureBox5
            // 
            this.pictureBox5.Location = new System.Drawing.Point(5, 17);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(25, 107);
            this.pictureBox5.TabIndex = 4;
            this.pictureBox5.TabStop = false;
            // 
            // groupBox004
            // 
            this.groupBox004.ContextMenu = this.contextMenu1;
            this.groupBox004.Controls.Add(this.pictureBox4);
            this.groupBox004.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.groupBox004.Location = new System.Drawing.Point(165, 5);
            this.groupBox004.Name = "groupBox004";
            this.groupBox004.Size = new System.Drawing.Size(36, 127);
            this.groupBox004.TabIndex = 23;
            this.groupBox004.TabStop = false;
            this.groupBox004.Text = "4";
            // 
            // pictureBox4
            // 
            this.pictureBox4.Location = new System.Drawing.Point(5, 17);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(25, 107);
            this.pictureBox4.TabIndex = 4;
            this.pictureBox4.TabStop = false;
            // 
            // groupBox003
            // 
            this.groupBox003.ContextMenu = this.contextMenu1;
            this.groupBox003.Controls.Add(this.pictureBox3);
            this.groupBox003.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.groupBox003.Location = new System.Drawing.Point(125, 5);
            this.groupBox003.Name = "groupBox003";
            this.groupBox003.Size = new System.Drawing.Size(36, 127);
            this.groupBox003.TabIndex = 22;
            this.groupBox003.TabStop = false;
            this.groupBox003.Text = "3";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new System.Drawing.Point(5, 17);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(25, 107);
            this.pictureBox3.TabIndex = 4;
            this.pictureBox3.TabStop = false;
            // 
            // groupBox002
            // 
            this.groupBox002.ContextMenu = this.contextMenu1;
            this.groupBox002.Controls.Add(this.pictureBox2);
            this.groupBox002.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.groupBox002.Location = new System.Drawing.Point(85, 5);
            this.groupBox002.Name = "groupBox002";
            this.groupBox002.Size = new System.Drawing.Size(36, 127);
            this.groupBox002.TabIndex = 21;
            this.groupBox002.TabStop = false;
            this.groupBox002.Text = "2";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(5, 17);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(25, 107);
            this.pictureBox2.TabIndex = 4;
            this.pictureBox2.TabStop = false;
            // 
            // groupBox001
            // 
            this.groupBox001.ContextMenu = this.contextMenu1;
            this.groupBox001.Controls.Add(this.pictureBox1);
            this.groupBox001.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.groupBox001.Location = new System.Drawing.Point(45, 5);
            this.groupBox001.Name = "groupBox001";
            this.groupBox001.Size = new System.Drawing.Size(36, 127);
            this.groupBox001.TabIndex = 20;
            this.groupBox001.TabStop = false;
            this.groupBox001.Text = "1";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(5, 17);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(25, 107);
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // groupBox000
            // 
            this.groupBox000.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox000.ContextMenu = this.contextMenu1;
            this.groupBox000.Controls.Add(this.pictureBox0);
            this.groupBox000.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.groupBox000.Location = new System.Drawing.Point(5, 5);
            this.groupBox000.Name = "groupBox000";
            this.groupBox000.Size = new System.Drawing.Size(36, 127);
            this.groupBox000.TabIndex = 19;
            this.groupBox000.TabStop = false;
            this.groupBox000.Text = "0";
            // 
            // pictureBox0
            // 
            this.pictureBox0.Location = new System.Drawing.Point(5, 16);
            this.pictureBox0.Name = "pictureBox0";
            this.pictureBox0.Size = new System.Drawing.Size(25, 107);
            this.pictureBox0.TabIndex = 3;
            this.pictureBox0.TabStop = false;
            // 
            // ats2MainGroupBox
            // 
            this.ats2MainGroupBox.Controls.Add(this.tripleGroupBox);
            this.ats2MainGroupBox.Controls.Add(this.ats2Panel);
            this.ats2MainGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.ats2MainGroupBox.Location = new System.Drawing.Point(10, 346);
            this.ats2MainGroupBox.Name = "ats2MainGroupBox";
            this.ats2MainGroupBox.Size = new System.Drawing.Size(729, 163);
            this.ats2MainGroupBox.TabIndex = 18;
            this.ats2MainGroupBox.TabStop = false;
            this.ats2MainGroupBox.Text = "Ведомая АТС (номера 2400-2559).";
            this.ats2MainGroupBox.Enter += new System.EventHandler(this.groupBox34_Enter);
            // 
            // tripleGroupBox
            // 
            this.tripleGroupBox.BackColor = System.Drawing.SystemColors.Control;
            this.tripleGroupBox.ContextMenuStrip = this.contextMenuStrip1;
            this.tripleGroupBox.Controls.Add(this.pictureBox50);
            this.tripleGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.tripleGroupBox.Location = new System.Drawing.Point(667, 16);
            this.tripleGroupBox.Name = "tripleGroupBox";
            this.tripleGroupBox.Size = new System.Drawing.Size(50, 134);
            this.tripleGroupBox.TabIndex = 21;
            this.tripleGroupBox.TabStop = false;
            this.tripleGroupBox.Text = "D2";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EmptyToolStripMenuItem,
            this.e1ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(153, 70);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // EmptyToolStripMenuItem
            // 
            this.EmptyToolStripMenuItem.Name = "EmptyToolStripMenuItem";
            this.EmptyToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.EmptyToolStripMenuItem.Text = "[]";
            this.EmptyToolStripMenuItem.Click += new System.EventHandler(this.EmptyToolStripMenuItem_Click);
            // 
            // e1ToolStripMenuItem
            // 
            this.e1ToolStripMenuItem.Name = "e1ToolStripMenuItem";
            this.e1ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.e1ToolStripMenuItem.Text = "E1";
            this.e1ToolStripMenuItem.Click += new System.EventHandler(this.e1ToolStripMenuItem_Click);
            // 
            // pictureBox50
            // 
            this.pictureBox50.Location = new System.Drawing.Point(11, 16);
            this.pictureBox50.Name = "pictureBox50";
            this.pictureBox50.Size = new System.Drawing.Size(27, 107);
            this.pictureBox50.TabIndex = 3;
            this.pictureBox50.TabStop = false;
            // 
            // ats2Panel
            // 
            this.ats2Panel.Controls.Add(this.groupBox215);
            this.ats2Panel.Controls.Add(this.groupBox214);
            this.ats2Panel.Controls.Add(this.groupBox213);
            this.ats2Panel.Controls.Add(this.groupBox212);
            this.ats2Panel.Controls.Add(this.groupBox211);
            this.ats2Panel.Controls.Add(this.groupBox210);
            this.ats2Panel.Controls.Add(this.groupBox209);
            this.ats2Panel.Controls.Add(this.groupBox208);
            this.ats2Panel.Controls.Add(this.groupBox207);
            this.ats2Panel.Controls.Add(this.groupBox206);
            this.ats2Panel.Controls.Add(this.groupBox205);
            this.ats2Panel.Controls.Add(this.groupBox204);
            this.ats2Panel.Controls.Add(this.groupBox203);
            this.ats2Panel.Controls.Add(this.groupBox202);
            this.ats2Panel.Controls.Add(this.groupBox201);
            this.ats2Panel.Controls.Add(this.groupBox200);
            this.ats2Panel.Location = new System.Drawing.Point(8, 16);
            this.ats2Panel.Name = "ats2Panel";
            this.ats2Panel.Size = new System.Drawing.Size(650, 141);
            this.ats2Panel.TabIndex = 20;
            // 
            // groupBox215
            // 
            this.groupBox215.ContextMenu = this.contextMenu1;
            this.groupBox215.Controls.Add(this.pictureBox32);
            this.groupBox215.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.groupBox215.Location = new System.Drawing.Point(605, 7);
            this.groupBox215.Name = "groupBox215";
            this.groupBox215.Size = new System.Drawing.Size(36, 127);
            this.groupBox215.TabIndex = 34;
            this.groupBox215.TabStop = false;
            this.groupBox215.Text = "15";
            // 
            // pictureBox32
            // 
            this.pictureBox32.Location = new System.Drawing.Point(5, 17);
            this.pictureBox32.Name = "pictureBox32";
            this.pictureBox32.Size = new System.Drawing.Size(25, 107);
            this.pictureBox32.TabIndex = 4;
            this.pictureBox32.TabStop = false;
            // 
            // groupBox214
            // 
            this.groupBox214.ContextMenu = this.contextMenu1;
            this.groupBox214.Controls.Add(this.pictureBox33);
            this.groupBox214.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.groupBox214.Location = new System.Drawing.Point(565, 7);
            this.groupBox214.Name = "groupBox214";
            this.groupBox214.Size = new System.Drawing.Size(36, 127);
            this.groupBox214.TabIndex = 33;
            this.groupBox214.TabStop = false;
            this.groupBox214.Text = "14";
            // 
            // pictureBox33
            // 
            this.pictureBox33.Location = new System.Drawing.Point(5, 17);
            this.pictureBox33.Name = "pictureBox33";
            this.pictureBox33.Size = new System.Drawing.Size(25, 107);
            this.pictureBox33.TabIndex = 4;
            this.pictureBox33.TabStop = false;
            // 
            // groupBox213
            // 
            this.groupBox213.ContextMenu = this.contextMenu1;
            this.groupBox213.Controls.Add(this.pictureBox34);
            this.groupBox213.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.groupBox213.Location = new System.Drawing.Point(525, 7);
            this.groupBox213.Name = "groupBox213";
            this.groupBox213.Size = new System.Drawing.Size(36, 126);
            this.groupBox213.TabIndex = 32;
            this.groupBox213.TabStop = false;
            this.groupBox213.Text = "13";
            // 
            // pictureBox34
            // 
            this.pictureBox34.Location = new System.Drawing.Point(5, 17);
            this.pictureBox34.Name = "pictureBox34";
            this.pictureBox34.Size = new System.Drawing.Size(25, 107);
            this.pictureBox34.TabIndex = 4;
            this.pictureBox34.TabStop = false;
            // 
            // groupBox212
            // 
            this.groupBox212.ContextMenu = this.contextMenu1;
            this.groupBox212.Controls.Add(this.pictureBox35);
            this.groupBox212.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.groupBox212.Location = new System.Drawing.Point(485, 7);
            this.groupBox212.Name = "groupBox212";
            this.groupBox212.Size = new System.Drawing.Size(36, 126);
            this.groupBox212.TabIndex = 31;
            this.groupBox212.TabStop = false;
            this.groupBox212.Text = "12";
            // 
            // pictureBox35
            // 
            this.pictureBox35.Location = new System.Drawing.Point(5, 17);
            this.pictureBox35.Name = "pictureBox35";
            this.pictureBox35.Size = new System.Drawing.Size(25, 107);
            this.pictureBox35.TabIndex = 4;
            this.pictureBox35.TabStop = false;
            // 
            // groupBox211
            // 
            this.groupBox211.ContextMenu = this.contextMenu1;
            this.groupBox211.Controls.Add(this.pictureBox36);
            this.groupBox211.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.groupBox211.Location = new System.Drawing.Point(445, 7);
            this.groupBox211.Name = "groupBox211";
            this.groupBox211.Size = new System.Drawing.Size(36, 126);
            this.groupBox211.TabIndex = 30;
            this.groupBox211.TabStop = false;
            this.groupBox211.Text = "11";
            // 
            // pictureBox36
            // 
            this.pictureBox36.Location = new System.Drawing.Point(5, 17);
            this.pictureBox36.Name = "pictureBox36";
            this.pictureBox36.Size = new System.Drawing.Size(25, 107);
            this.pictureBox36.TabIndex = 4;
            this.pictureBox36.TabStop = false;
            // 
            // groupBox210
            // 
            this.groupBox210.ContextMenu = this.contextMenu1;
            this.groupBox210.Controls.Add(this.pictureBox37);
            this.groupBox210.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.groupBox210.Location = new System.Drawing.Point(405, 7);
            this.groupBox210.Name = "groupBox210";
            this.groupBox210.Size = new System.Drawing.Size(36, 126);
            this.groupBox210.TabIndex = 29;
            this.groupBox210.TabStop = false;
            this.groupBox210.Text = "10";
            // 
            // pictureBox37
            // 
            this.pictureBox37.Location = new System.Drawing.Point(5, 17);
            this.pictureBox37.Name = "pictureBox37";
            this.pictureBox37.Size = new System.Drawing.Size(25, 107);
            this.pictureBox37.TabIndex = 4;
            this.pictureBox37.TabStop = false;
            // 
            // groupBox209
            // 
            this.groupBox209.ContextMenu = this.contextMenu1;
            this.groupBox209.Controls.Add(this.pictureBox38);
            this.groupBox209.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.groupBox209.Location = new System.Drawing.Point(365, 7);
            this.groupBox209.Name = "groupBox209";
            this.groupBox209.Size = new System.Drawing.Size(36, 126);
            this.groupBox209.TabIndex = 28;
            this.groupBox209.TabStop = false;
            this.groupBox209.Text = "9";
            // 
            // pictureBox38
            // 
            this.pictureBox38.Location = new System.Drawing.Point(5, 17);
            this.pictureBox38.Name = "pictureBox38";
            this.pictureBox38.Size = new System.Drawing.Size(25, 107);
            this.pictureBox38.TabIndex = 4;
            this.pictureBox38.TabStop = false;
            // 
            // groupBox208
            // 
            this.groupBox208.ContextMenu = this.contextMenu1;
            this.groupBox208.Controls.Add(this.pictureBox39);
            this.groupBox208.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.groupBox208.Location = new System.Drawing.Point(325, 7);
            this.groupBox208.Name = "groupBox208";
            this.groupBox208.Size = new System.Drawing.Size(36, 126);
            this.groupBox208.TabIndex = 27;
            this.groupBox208.TabStop = false;
            this.groupBox208.Text = "8";
            // 
            // pictureBox39
            // 
            this.pictureBox39.Location = new System.Drawing.Point(5, 17);
            this.pictureBox39.Name = "pictureBox39";
            this.pictureBox39.Size = new System.Drawing.Size(25, 107);
            this.pictureBox39.TabIndex = 4;
            this.pictureBox39.TabStop = false;
            // 
            // groupBox207
            // 
            this.groupBox207.ContextMenu = this.contextMenu1;
            this.groupBox207.Controls.Add(this.pictureBox40);
            this.groupBox207.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.groupBox207.Location = new System.Drawing.Point(285, 6);
            this.groupBox207.Name = "groupBox207";
            this.groupBox207.Size = new System.Drawing.Size(36, 127);
            this.groupBox207.TabIndex = 26;
            this.groupBox207.TabStop = false;
            this.groupBox207.Text = "7";
            // 
            // pictureBox40
            // 
            this.pictureBox40.Location = new System.Drawing.Point(5, 17);
            this.pictureBox40.Name = "pictureBox40";
            this.pictureBox40.Size = new System.Drawing.Size(25, 107);
            this.pictureBox40.TabIndex = 4;
            this.pictureBox40.TabStop = false;
            // 
            // groupBox206
            // 
            this.groupBox206.ContextMenu = this.contextMenu1;
            this.groupBox206.Controls.Add(this.pictureBox41);
            this.groupBox206.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.groupBox206.Location = new System.Drawing.Point(245, 6);
            this.groupBox206.Name = "groupBox206";
            this.groupBox206.Size = new System.Drawing.Size(36, 127);
            this.groupBox206.TabIndex = 25;
            this.groupBox206.TabStop = false;
            this.groupBox206.Text = "6";
            // 
            // pictureBox41
            // 
            this.pictureBox41.Location = new System.Drawing.Point(5, 17);
            this.pictureBox41.Name = "pictureBox41";
            this.pictureBox41.Size = new System.Drawing.Size(25, 107);
            this.pictureBox41.TabIndex = 4;
            this.pictureBox41.TabStop = false;
            // 
            // groupBox205
            // 
            this.groupBox205.ContextMenu = this.contextMenu1;
            this.groupBox205.Controls.Add(this.pictureBox42);
            this.groupBox205.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.groupBox205.Location = new System.Drawing.Point(205, 6);
            this.groupBox205.Name = "groupBox205";
            this.groupBox205.Size = new System.Drawing.Size(36, 127);
            this.groupBox205.TabIndex = 24;
            this.groupBox205.TabStop = false;
            this.groupBox205.Text = "5";
            // 
            // pictureBox42
            // 
            this.pictureBox42.Location = new System.Drawing.Point(5, 17);
            this.pictureBox42.Name = "pictureBox42";
            this.pictureBox42.Size = new System.Drawing.Size(25, 107);
            this.pictureBox42.TabIndex = 4;
            this.pictureBox42.TabStop = false;
            // 
            // groupBox204
            // 
            this.groupBox204.ContextMenu = this.contextMenu1;
            this.groupBox204.Controls.Add(this.pictureBox43);
            this.groupBox204.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.groupBox204.Location = new System.Drawing.Point(165, 6);
            this.groupBox204.Name = "groupBox204";
            this.groupBox204.Size = new System.Drawing.Size(36, 127);
            this.groupBox204.TabIndex = 23;
            this.groupBox204.TabStop = false;
            this.groupBox204.Text = "4";
            // 
            // pictureBox43
            // 
            this.pictureBox43.Location = new System.Drawing.Point(5, 17);
            this.pictureBox43.Name = "pictureBox43";
            this.pictureBox43.Size = new System.Drawing.Size(25, 107);
            this.pictureBox43.TabIndex = 4;
            this.pictureBox43.TabStop = false;
            // 
            // groupBox203
            // 
            this.groupBox203.ContextMenu = this.contextMenu1;
            this.groupBox203.Controls.Add(this.pictureBox44);
            this.groupBox203.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.groupBox203.Location = new System.Drawing.Point(125, 6);
            this.groupBox203.Name = "groupBox203";
            this.groupBox203.Size = new System.Drawing.Size(36, 127);
            this.groupBox203.TabIndex = 22;
            this.groupBox203.TabStop = false;
            this.groupBox203.Text = "3";
            // 
            // pictureBox44
            // 
            this.pictureBox44.Location = new System.Drawing.Point(5, 17);
            this.pictureBox44.Name = "pictureBox44";
            this.pictureBox44.Size = new System.Drawing.Size(25, 107);
            this.pictureBox44.TabIndex = 4;
            this.pictureBox44.TabStop = false;
            // 
            // groupBox202
            // 
            this.groupBox202.ContextMenu = this.contextMenu1;
            this.groupBox202.Controls.Add(this.pictureBox45);
            this.groupBox202.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.groupBox202.Location = new System.Drawing.Point(85, 6);
            this.groupBox202.Name = "groupBox202";
            this.groupBox202.Size = new System.Drawing.Size(36, 127);
            this.groupBox202.TabIndex = 21;
            this.groupBox202.TabStop = false;
            this.groupBox202.Text = "2";
            // 
            // pictureBox45
            // 
            this.pictureBox45.Location = new System.Drawing.Point(5, 17);
            this.pictureBox45.Name = "pictureBox45";
            this.pictureBox45.Size = new System.Drawing.Size(25, 107);
            this.pictureBox45.TabIndex = 4;
            this.pictureBox45.TabStop = false;
            // 
            // groupBox201
            // 
            this.groupBox201.ContextMenu = this.contextMenu1;
            this.groupBox201.Controls.Add(this.pictureBox46);
            this.groupBox201.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.groupBox201.Location = new System.Drawing.Point(45, 6);
            this.groupBox201.Name = "groupBox201";
            this.groupBox201.Size = new System.Drawing.Size(36, 127);
            this.groupBox201.TabIndex = 20;
            this.groupBox201.TabStop = false;
            this.groupBox201.Text = "1";
            // 
            // pictureBox46
            // 
            this.pictureBox46.Location = new System.Drawing.Point(5, 17);
            this.pictureBox46.Name = "pictureBox46";
            this.pictureBox46.Size = new System.Drawing.Size(25, 107);
            this.pictureBox46.TabIndex = 4;
            this.pictureBox46.TabStop = false;
            // 
            // groupBox200
            // 
            this.groupBox200.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox200.ContextMenu = this.contextMenu1;
            this.groupBox200.Controls.Add(this.pictureBox47);
            this.groupBox200.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.groupBox200.Location = new System.Drawing.Point(5, 5);
            this.groupBox200.Name = "groupBox200";
            this.groupBox200.Size = new System.Drawing.Size(36, 128);
            this.groupBox200.TabIndex = 19;
            this.groupBox200.TabStop = false;
            this.groupBox200.Text = "0";
            // 
            // pictureBox47
            // 
            this.pictureBox47.Location = new System.Drawing.Point(5, 16);
            this.pictureBox47.Name = "pictureBox47";
            this.pictureBox47.Size = new System.Drawing.Size(25, 107);
            this.pictureBox47.TabIndex = 3;
            this.pictureBox47.TabStop = false;
            // 
            // ats1MainGroupBox
            // 
            this.ats1MainGroupBox.Controls.Add(this.doubleGroupBox);
            this.ats1MainGroupBox.Controls.Add(this.ats1Panel);
            this.ats1MainGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.ats1MainGroupBox.Location = new System.Drawing.Point(8, 176);
            this.ats1MainGroupBox.Name = "ats1MainGroupBox";
            this.ats1MainGroupBox.Size = new System.Drawing.Size(729, 163);
            this.ats1MainGroupBox.TabIndex = 17;
            this.ats1MainGroupBox.TabStop = false;
            this.ats1MainGroupBox.Text = "Ведомая АТС (номера 2200-2359).";
            // 
            // doubleGroupBox
            // 
            this.doubleGroupBox.BackColor = System.Drawing.SystemColors.Control;
            this.doubleGroupBox.ContextMenuStrip = this.contextMenuStrip1;
            this.doubleGroupBox.Controls.Add(this.pictureBox49);
            this.doubleGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.doubleGroupBox.Location = new System.Drawing.Point(667, 14);
            this.doubleGroupBox.Name = "doubleGroupBox";
            this.doubleGroupBox.Size = new System.Drawing.Size(50, 134);
            this.doubleGroupBox.TabIndex = 21;
            this.doubleGroupBox.TabStop = false;
            this.doubleGroupBox.Text = "D1";
            // 
            // pictureBox49
            // 
            this.pictureBox49.Location = new System.Drawing.Point(11, 16);
            this.pictureBox49.Name = "pictureBox49";
            this.pictureBox49.Size = new System.Drawing.Size(27, 107);
            this.pictureBox49.TabIndex = 3;
            this.pictureBox49.TabStop = false;
            // 
            // ats1Panel
            // 
            this.ats1Panel.Controls.Add(this.groupBox115);
            this.ats1Panel.Controls.Add(this.groupBox114);
            this.ats1Panel.Controls.Add(this.groupBox113);
            this.ats1Panel.Controls.Add(this.groupBox112);
            this.ats1Panel.Controls.Add(this.groupBox111);
            this.ats1Panel.Controls.Add(this.groupBox110);
            this.ats1Panel.Controls.Add(this.groupBox109);
            this.ats1Panel.Controls.Add(this.groupBox108);
            this.ats1Panel.Controls.Add(this.groupBox107);
            this.ats1Panel.Controls.Add(this.groupBox106);
            this.ats1Panel.Controls.Add(this.groupBox105);
            this.ats1Panel.Controls.Add(this.groupBox104);
            this.ats1Panel.Controls.Add(this.groupBox103);
            this.ats1Panel.Controls.Add(this.groupBox102);
            this.ats1Panel.Controls.Add(this.groupBox101);
            this.ats1Panel.Controls.Add(this.groupBox100);
            this.ats1Panel.Location = new System.Drawing.Point(8, 16);
            this.ats1Panel.Name = "ats1Panel";
            this.ats1Panel.Size = new System.Drawing.Size(652, 141);
            this.ats1Panel.TabIndex = 19;
            // 
            // groupBox115
            // 
            this.groupBox115.ContextMenu = this.contextMenu1;
            this.groupBox115.Controls.Add(this.pictureBox16);
            this.groupBox115.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.groupBox115.Location = new System.Drawing.Point(608, 6);
            this.groupBox115.Name = "groupBox115";
            this.groupBox115.Size = new System.Drawing.Size(36, 127);
            this.groupBox115.TabIndex = 34;
            this.groupBox115.TabStop = false;
            this.groupBox115.Text = "15";
            // 
            // pictureBox16
            // 
            this.pictureBox16.Location = new System.Drawing.Point(5, 17);
            this.pictureBox16.Name = "pictureBox16";
            this.pictureBox16.Size = new System.Drawing.Size(25, 107);
            this.pictureBox16.TabIndex = 4;
            this.pictureBox16.TabStop = false;
            // 
            // groupBox114
            // 
            this.groupBox114.ContextMenu = this.contextMenu1;
            this.groupBox114.Controls.Add(this.pictureBox17);
            this.groupBox114.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.groupBox114.Location = new System.Drawing.Point(568, 6);
            this.groupBox114.Name = "groupBox114";
            this.groupBox114.Size = new System.Drawing.Size(36, 127);
            this.groupBox114.TabIndex = 33;
            this.groupBox114.TabStop = false;
            this.groupBox114.Text = "14";
            // 
            // pictureBox17
            // 
            this.pictureBox17.Location = new System.Drawing.Point(5, 17);
            this.pictureBox17.Name = "pictureBox17";
            this.pictureBox17.Size = new System.Drawing.Size(25, 107);
            this.pictureBox17.TabIndex = 4;
            this.pictureBox17.TabStop = false;
            // 
            // groupBox113
            // 
            this.groupBox113.ContextMenu = this.contextMenu1;
            this.groupBox113.Controls.Add(this.pictureBox18);
            this.groupBox113.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.groupBox113.Location = new System.Drawing.Point(528, 6);
            this.groupBox113.Name = "groupBox113";
            this.groupBox113.Size = new System.Drawing.Size(36, 127);
            this.groupBox113.TabIndex = 32;
            this.groupBox113.TabStop = false;
            this.groupBox113.Text = "13";
            // 
            // pictureBox18
            // 
            this.pictureBox18.Location = new System.Drawing.Point(5, 17);
            this.pictureBox18.Name = "pictureBox18";
            this.pictureBox18.Size = new System.Drawing.Size(25, 107);
            this.pictureBox18.TabIndex = 4;
            this.pictureBox18.TabStop = false;
            // 
            // groupBox112
            // 
            this.groupBox112.ContextMenu = this.contextMenu1;
            this.groupBox112.Controls.Add(this.pictureBox19);
            this.groupBox112.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.groupBox112.Location = new System.Drawing.Point(488, 6);
            this.groupBox112.Name = "groupBox112";
            this.groupBox112.Size = new System.Drawing.Size(36, 127);
            this.groupBox112.TabIndex = 31;
            this.groupBox112.TabStop = false;
            this.groupBox112.Text = "12";
            // 
            // pictureBox19
            // 
            this.pictureBox19.Location = new System.Drawing.Point(5, 17);
            this.pictureBox19.Name = "pictureBox19";
            this.pictureBox19.Size = new System.Drawing.Size(25, 107);
            this.pictureBox19.TabIndex = 4;
            this.pictureBox19.TabStop = false;
            // 
            // groupBox111
            // 
            this.groupBox111.ContextMenu = this.contextMenu1;
            this.groupBox111.Controls.Add(this.pictureBox20);
            this.groupBox111.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.groupBox111.Location = new System.Drawing.Point(448, 6);
            this.groupBox111.Name = "groupBox111";
            this.groupBox111.Size = new System.Drawing.Size(36, 127);
            this.groupBox111.TabIndex = 30;
            this.groupBox111.TabStop = false;
            this.groupBox111.Text = "11";
            // 
            // pictureBox20
            // 
            this.pictureBox20.Location = new System.Drawing.Point(5, 17);
            this.pictureBox20.Name = "pictureBox20";
            this.pictureBox20.Size = new System.Drawing.Size(25, 107);
            this.pictureBox20.TabIndex = 4;
            this.pictureBox20.TabStop = false;
            // 
            // groupBox110
            // 
            this.groupBox110.ContextMenu = this.contextMenu1;
            this.groupBox110.Controls.Add(this.pictureBox21);
            this.groupBox110.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.groupBox110.Location = new System.Drawing.Point(408, 6);
            this.groupBox110.Name = "groupBox110";
            this.groupBox110.Size = new System.Drawing.Size(36, 127);
            this.groupBox110.TabIndex = 29;
            this.groupBox110.TabStop = false;
            this.groupBox110.Text = "10";
            // 
            // pictureBox21
            // 
            this.pictureBox21.Location = new System.Drawing.Point(5, 17);
            this.pictureBox21.Name = "pictureBox21";
            this.pictureBox21.Size = new System.Drawing.Size(25, 107);
            this.pictureBox21.TabIndex = 4;
            this.pictureBox21.TabStop = false;
            // 
            // groupBox109
            // 
            this.groupBox109.ContextMenu = this.contextMenu1;
            this.groupBox109.Controls.Add(this.pictureBox22);
            this.groupBox109.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.groupBox109.Location = new System.Drawing.Point(368, 6);
            this.groupBox109.Name = "groupBox109";
            this.groupBox109.Size = new System.Drawing.Size(36, 127);
            this.groupBox109.TabIndex = 28;
            this.groupBox109.TabStop = false;
            this.groupBox109.Text = "9";
            // 
            // pictureBox22
            // 
            this.pictureBox22.Location = new System.Drawing.Point(5, 17);
            this.pictureBox22.Name = "pictureBox22";
            this.pictureBox22.Size = new System.Drawing.Size(25, 107);
            this.pictureBox22.TabIndex = 4;
            this.pictureBox22.TabStop = false;
            // 
            // groupBox108
            // 
            this.groupBox108.ContextMenu = this.contextMenu1;
            this.groupBox108.Controls.Add(this.pictureBox23);
            this.groupBox108.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.groupBox108.Location = new System.Drawing.Point(328, 6);
            this.groupBox108.Name = "groupBox108";
            this.groupBox108.Size = new System.Drawing.Size(36, 127);
            this.groupBox108.TabIndex = 27;
            this.groupBox108.TabStop = false;
            this.groupBox108.Text = "8";
            // 
            // pictureBox23
            // 
            this.pictureBox23.Location = new System.Drawing.Point(5, 17);
            this.pictureBox23.Name = "pictureBox23";
            this.pictureBox23.Size = new System.Drawing.Size(25, 107);
            this.pictureBox23.TabIndex = 4;
            this.pictureBox23.TabStop = false;
            // 
            // groupBox107
            // 
            this.groupBox107.ContextMenu = this.contextMenu1;
            this.groupBox107.Controls.Add(this.pictureBox24);
            this.groupBox107.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.groupBox107.Location = new System.Drawing.Point(287, 5);
            this.groupBox107.Name = "groupBox107";
            this.groupBox107.Size = new System.Drawing.Size(36, 128);
            this.groupBox107.TabIndex = 26;
            this.groupBox107.TabStop = false;
            this.groupBox107.Text = "7";
            // 
            // pictureBox24
            // 
            this.pictureBox24.Location = new System.Drawing.Point(5, 17);
            this.pictureBox24.Name = "pictureBox24";
            this.pictureBox24.Size = new System.Drawing.Size(25, 107);
            this.pictureBox24.TabIndex = 4;
            this.pictureBox24.TabStop = false;
            // 
            // groupBox106
            // 
            this.groupBox106.ContextMenu = this.contextMenu1;
            this.groupBox106.Controls.Add(this.pictureBox25);
            this.groupBox106.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.groupBox106.Location = new System.Drawing.Point(247, 5);
            this.groupBox106.Name = "groupBox106";
            this.groupBox106.Size = new System.Drawing.Size(36, 128);
            this.groupBox106.TabIndex = 25;
            this.groupBox106.TabStop = false;
            this.groupBox106.Text = "6";
            // 
            // pictureBox25
            // 
            this.pictureBox25.Location = new System.Drawing.Point(5, 17);
            this.pictureBox25.Name = "pictureBox25";
            this.pictureBox25.Size = new System.Drawing.Size(25, 107);
            this.pictureBox25.TabIndex = 4;
            this.pictureBox25.TabStop = false;
            // 
            // groupBox105
            // 
            this.groupBox105.ContextMenu = this.contextMenu1;
            this.groupBox105.Controls.Add(this.pictureBox26);
            this.groupBox105.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.groupBox105.Location = new System.Drawing.Point(207, 5);
            this.groupBox105.Name = "groupBox105";
            this.groupBox105.Size = new System.Drawing.Size(36, 128);
            this.groupBox105.TabIndex = 24;
            this.groupBox105.TabStop = false;
            this.groupBox105.Text = "5";
            // 
            // pictureBox26
            // 
            this.pictureBox26.Location = new System.Drawing.Point(5, 17);
            this.pictureBox26.Name = "pictureBox26";
            this.pictureBox26.Size = new System.Drawing.Size(25, 107);
            this.pictureBox26.TabIndex = 4;
            this.pictureBox26.TabStop = false;
            // 
            // groupBox104
            // 
            this.groupBox104.ContextMenu = this.contextMenu1;
            this.groupBox104.Controls.Add(this.pictureBox27);
            this.groupBox104.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.groupBox104.Location = new System.Drawing.Point(167, 5);
            this.groupBox104.Name = "groupBox104";
            this.groupBox104.Size = new System.Drawing.Size(36, 128);
            this.groupBox104.TabIndex = 23;
            this.groupBox104.TabStop = false;
            this.groupBox104.Text = "4";
            // 
            // pictureBox27
            // 
            this.pictureBox27.Location = new System.Drawing.Point(5, 17);
            this.pictureBox27.Name = "pictureBox27";
            this.pictureBox27.Size = new System.Drawing.Size(25, 107);
            this.pictureBox27.TabIndex = 4;
            this.pictureBox27.TabStop = false;
            // 
            // groupBox103
            // 
            this.groupBox103.ContextMenu = this.contextMenu1;
            this.groupBox103.Controls.Add(this.pictureBox28);
            this.groupBox103.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.groupBox103.Location = new System.Drawing.Point(126, 5);
            this.groupBox103.Name = "groupBox103";
            this.groupBox103.Size = new System.Drawing.Size(36, 128);
            this.groupBox103.TabIndex = 22;
            this.groupBox103.TabStop = false;
            this.groupBox103.Text = "3";
            // 
            // pictureBox28
            // 
            this.pictureBox28.Location = new System.Drawing.Point(5, 17);
            this.pictureBox28.Name = "pictureBox28";
            this.pictureBox28.Size = new System.Drawing.Size(25, 107);
            this.pictureBox28.TabIndex = 4;
            this.pictureBox28.TabStop = false;
            // 
            // groupBox102
            // 
            this.groupBox102.ContextMenu = this.contextMenu1;
            this.groupBox102.Controls.Add(this.pictureBox29);
            this.groupBox102.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.groupBox102.Location = new System.Drawing.Point(86, 5);
            this.groupBox102.Name = "groupBox102";
            this.groupBox102.Size = new System.Drawing.Size(36, 128);
            this.groupBox102.TabIndex = 21;
            this.groupBox102.TabStop = false;
            this.groupBox102.Text = "2";
            // 
            // pictureBox29
            // 
            this.pictureBox29.Location = new System.Drawing.Point(5, 17);
            this.pictureBox29.Name = "pictureBox29";
            this.pictureBox29.Size = new System.Drawing.Size(25, 107);
            this.pictureBox29.TabIndex = 4;
            this.pictureBox29.TabStop = false;
            // 
            // groupBox101
            // 
            this.groupBox101.ContextMenu = this.contextMenu1;
            this.groupBox101.Controls.Add(this.pictureBox30);
            this.groupBox101.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.groupBox101.Location = new System.Drawing.Point(46, 5);
            this.groupBox101.Name = "groupBox101";
            this.groupBox101.Size = new System.Drawing.Size(36, 128);
            this.groupBox101.TabIndex = 20;
            this.groupBox101.TabStop = false;
            this.groupBox101.Text = "1";
            // 
            // pictureBox30
            // 
            this.pictureBox30.Location = new System.Drawing.Point(5, 17);
            this.pictureBox30.Name = "pictureBox30";
            this.pictureBox30.Size = new System.Drawing.Size(25, 107);
            this.pictureBox30.TabIndex = 4;
            this.pictureBox30.TabStop = false;
            // 
            // groupBox100
            // 
            this.groupBox100.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox100.ContextMenu = this.contextMenu1;
            this.groupBox100.Controls.Add(this.pictureBox31);
            this.groupBox100.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.groupBox100.Location = new System.Drawing.Point(6, 5);
            this.groupBox100.Name = "groupBox100";
            this.groupBox100.Size = new System.Drawing.Size(36, 128);
            this.groupBox100.TabIndex = 19;
            this.groupBox100.TabStop = false;
            this.groupBox100.Text = "0";
            // 
            // pictureBox31
            // 
            this.pictureBox31.Location = new System.Drawing.Point(5, 16);
            this.pictureBox31.Name = "pictureBox31";
            this.pictureBox31.Size = new System.Drawing.Size(25, 107);
            this.pictureBox31.TabIndex = 3;
            this.pictureBox31.TabStop = false;
            // 
            // atsNameComboBox
            // 
            this.atsNameComboBox.DisplayMember = "0";
            this.atsNameComboBox.Enabled = false;
            this.atsNameComboBox.Items.AddRange(new object[] {
            "MXM500",
            "MXM60-500"});
            this.atsNameComboBox.Location = new System.Drawing.Point(80, 8);
            this.atsNameComboBox.Name = "atsNameComboBox";
            this.atsNameComboBox.Size = new System.Drawing.Size(96, 21);
            this.atsNameComboBox.TabIndex = 17;
            this.atsNameComboBox.Text = "MXM500";
            // 
            // atsNameLabel
            // 
            this.atsNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.atsNameLabel.Location = new System.Drawing.Point(8, 8);
            this.atsNameLabel.Name = "atsNameLabel";
            this.atsNameLabel.Size = new System.Drawing.Size(64, 23);
            this.atsNameLabel.TabIndex = 18;
            this.atsNameLabel.Text = "Тип АТС";
            // 
            // poVerLabel
            // 
            this.poVerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.poVerLabel.Location = new System.Drawing.Point(200, 8);
            this.poVerLabel.Name = "poVerLabel";
            this.poVerLabel.Size = new System.Drawing.Size(200, 23);
            this.poVerLabel.TabIndex = 19;
            this.poVerLabel.Text = "Версия рабочей программы";
            // 
            // poVerComboBox
            // 
            this.poVerComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.poVerComboBox.Items.AddRange(new object[] {
            "2.0",
            "2.1",
            "2.2",
            "2.3"});
            this.poVerComboBox.Location = new System.Drawing.Point(408, 8);
            this.poVerComboBox.Name = "poVerComboBox";
            this.poVerComboBox.Size = new System.Drawing.Size(88, 21);
            this.poVerComboBox.TabIndex = 20;
            // 
            // TNewATSForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(768, 597);
            this.Controls.Add(this.poVerComboBox);
            this.Controls.Add(this.poVerLabel);
            this.Controls.Add(this.atsNameLabel);
            this.Controls.Add(this.atsNameComboBox);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.helpProvider1.SetHelpKeyword(this, "Новый файл");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TNewATSForm";
            this.helpProvider1.SetShowHelp(this, true);
            this.Text = "Создание файла конфигурации";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.TNewATSForm_Closing);
            this.Load += new System.EventHandler(this.TNewATSForm_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.TNewATS_HelpRequested);
            this.panel1.ResumeLayout(false);
            this.ats0MainGroupBox.ResumeLayout(false);
            this.cpuGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox48)).EndInit();
            this.ats0Panel.ResumeLayout(false);
            this.groupBox015.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox15)).EndInit();
            this.groupBox014.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox14)).EndInit();
            this.groupBox013.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox13)).EndInit();
            this.groupBox012.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).EndInit();
            this.groupBox011.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).EndInit();
            this.groupBox010.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
            this.groupBox009.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            this.groupBox008.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            this.groupBox007.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            this.groupBox006.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.groupBox005.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.groupBox004.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.groupBox003.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.groupBox002.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.groupBox001.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox000.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox0)).EndInit();
            this.ats2MainGroupBox.ResumeLayout(false);
            this.tripleGroupBox.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox50)).EndInit();
            this.ats2Panel.ResumeLayout(false);
            this.groupBox215.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox32)).EndInit();
            this.groupBox214.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox33)).EndInit();
            this.groupBox213.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox34)).EndInit();
            this.groupBox212.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox35)).EndInit();
            this.groupBox211.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox36)).EndInit();
            this.groupBox210.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox37)).EndInit();
            this.groupBox209.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox38)).EndInit();
            this.groupBox208.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox39)).EndInit();
            this.groupBox207.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox40)).EndInit();
            this.groupBox206.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox41)).EndInit();
            this.groupBox205.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox42)).EndInit();
            this.groupBox204.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox43)).EndInit();
            this.groupBox203.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox44)).EndInit();
            this.groupBox202.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox45)).EndInit();
            this.groupBox201.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox46)).EndInit();
            this.groupBox200.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox47)).EndInit();
            this.ats1MainGroupBox.ResumeLayout(false);
            this.doubleGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox49)).EndInit();
            this.ats1Panel.ResumeLayout(false);
            this.groupBox115.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox16)).EndInit();
            this.groupBox114.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox17)).EndInit();
            this.groupBox113.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox18)).EndInit();
            this.groupBox112.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox19)).EndInit();
            this.groupBox111.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox20)).EndInit();
            this.groupBox110.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox21)).EndInit();
            this.groupBox109.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox22)).EndInit();
            this.groupBox108.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox23)).EndInit();
            this.groupBox107.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox24)).EndInit();
            this.groupBox106.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox25)).EndInit();
            this.groupBox105.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox26)).EndInit();
            this.groupBox104.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox27)).EndInit();
            this.groupBox103.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox28)).EndInit();
            this.groupBox102.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox29)).EndInit();
            this.groupBox101.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox30)).EndInit();
            this.groupBox100.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox31)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private void TNewATS_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {

        }

        /// <summary>
        /// Prepares the form when it is first shown. It points help at the chm file in the start
        /// directory, preselects the last version, draws the empty picture in every slot and then
        /// restores saved control and window settings.
        /// </summary>
        private void TNewATSForm_Load(object sender, System.EventArgs e)
        {
            // Uses the folder held in atsList.options, which replaces the designer's fixed path,
            // so atsList must already be assigned here.
            helpProvider1.HelpNamespace = atsList.options.startDir + "\\WinConf500_Help.chm";
            helpProvider1.SetHelpNavigator(this, HelpNavigator.Topic);
            helpProvider1.SetHelpKeyword(this, "new_ats.htm");

            // With the four designer items the last index is 3, so the newest version string is
            // selected. Adding an item to the list moves the default to that new last entry.
            poVerComboBox.SelectedIndex = poVerComboBox.Items.Count - 1;//Идем на новую версию ПО
            PictureBox pictBox;
            //ATC0
            foreach(System.Windows.Forms.Control c in ats0Panel.Controls)
            {
                Type userGroupBoxT = c.GetType();
                Type t = typeof(GroupBox);
                // This compares exact types, so only plain GroupBox children are handled; a
                // GroupBox subclass placed in the panel would be skipped. Each matched box is
                // assumed to have its PictureBox at Controls[0], and the cast throws if another
                // control is placed first.
                if(userGroupBoxT == t)
                {
                    pictBox = (PictureBox)c.Controls[0];
                    // Only the picture is reset; the Tag is left as it is, null on a fresh form,
                    // which OK treats as ptNullPlate.
                    pictBox.Image = imageList1.Images[0];
                }			
            }
            //АТС1
            foreach(System.Windows.Forms.Control c in ats1Panel.Controls)
            {
                Type userGroupBoxT = c.GetType();
                Type t = typeof(GroupBox);
                if(userGroupBoxT == t)
                {
                    pictBox = (PictureBox)c.Controls[0];
                    pictBox.Image = imageList1.Images[0];
                }			
            }
            //АТС2
            foreach(System.Windows.Forms.Control c in ats2Panel.Controls)
            {
                Type userGroupBoxT = c.GetType();
                Type t = typeof(GroupBox);
                if(userGroupBoxT == t)
                {
                    pictBox = (PictureBox)c.Controls[0];
                    pictBox.Image = imageList1.Images[0];
                }			
            }
			
            //Восстановление параметров управляющих элементов и окон
            TRecoveryFormsParam crp = new TRecoveryFormsParam(this.atsList, this);
            // Loading runs after the slot pictures are set, so any restored control or window
            // settings are applied on top of the default empty layout.
            crp.LoadParam();

        }

        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            // Closing without OK leaves atsList untouched. Closing still runs, so control and
            // window settings are saved either way.
            this.Close();
        }

        private void listView1_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        private void listView1_MouseEnter(object sender, System.EventArgs e)
        {
        }

        private void listView1_Click(object sender, System.EventArgs e)
        {
        }

        private void pictureBox1_Click(object sender, System.EventArgs e)
        {
            
        }


        private void menuItem6_Click(object sender, System.EventArgs e)
        {
            pB.Image = imageList1.Images[0];
            // Tag is the only record of the slot's choice that OK reads; the picture is for
            // display only.
            gB.Tag = Types.PlateType.ptNullPlate;
        }

        private void groupBox2_ContextMenuChanged(object sender, System.EventArgs e)
        {
		
        }

        /// <summary>
        /// Runs just before contextMenu1 appears and records which slot was right-clicked. Every
        /// menu item handler then works through gB and pB instead of the click sender, which is a
        /// MenuItem.
        /// </summary>
        private void contextMenu1_Popup(object sender, System.EventArgs e)
        {
            // The menu is attached only to slot group boxes in the designer, so SourceControl is a
            // GroupBox here. The cast throws if the menu is ever attached to another control type.
            gB = (GroupBox)contextMenu1.SourceControl;
            pB = (PictureBox)gB.Controls[0];
        }

        /// <summary>
        /// Builds the new station image from the slot tags, stores it as the only entry in atsList,
        /// refreshes the main form and closes. When CreateATSStructure fails, it warns and returns
        /// with the form still open and atsList unchanged.
        /// </summary>
        private void okButton_Click(object sender, System.EventArgs e)
        {
            Types.PlateType effPlate;
            Types.PlateType effPlate2;
            // The image is built on its own and only added to atsList after its structure and
            // default data are in place, so a failed structure step never reaches the list.
            TATSData newImage = new TATSData(TypeImage.newImage);
            HiLevelIO.CHiLevelIO cio = new HiLevelIO.CHiLevelIO();

            // Marks the options as belonging to a user-made layout, not a read-back configuration,
            // before the image is initialised from them.
            atsList.options.realConfig = false;
            newImage.InitializeStatus(cio, "", atsList.options);
            // The status fields are filled between InitializeStatus and InitializeExcludingStatus.
            // They need status to exist first, and the second call runs after them with the values
            // already set.
            newImage.status.atsName = "MXM500. Создана пользователем.";
            newImage.status.poVersion = poVerComboBox.Text;
            newImage.status.cpuNum = "0";
            newImage.status.dspVersion = "";
            newImage.status.biosVersion = "";
            newImage.InitializeExcludingStatus(cio, "Создана пользователем.", atsList.options);

            int i;
            // Counters of ptPsp slots in racks 1 and 2. Only the E1 choice on D1 or D2 sets ptPsp,
            // so a nonzero count means that rack was switched to E1.
            int effNumAT20 = 0;
            int effNumAT20_2 = 0;
            // One row per rack and one column per slot. Each entry becomes the slot's Tag, or
            // ptNullPlate where the Tag is still null.
            Types.PlateType[,] quantArray = new Types.PlateType[3,OtherFunc.TCONST.MAX_PLATE_QUANTITY_IN_BOX];
            try
            {
                for(i=0; i<OtherFunc.TCONST.MAX_PLATE_QUANTITY_IN_BOX; i++) //Заполним массив описаний установленной в стативах аппаратуры
                {
                    // Slot names are built with two-digit padding: for rack 0 and i = 7,
                    // "groupBox0" + "07" gives "groupBox007". The designer defines names up to
                    // index 15 in each panel.
                    if(TCommonFunctions.GetControlByName(this.ats0Panel,"groupBox0" + i.ToString("D2")).Tag == null)
                        quantArray[0, i] = Types.PlateType.ptNullPlate; //В массиве не инициализирован ни один элемент
                    else
                        quantArray[0, i] = (Types.PlateType)TCommonFunctions.GetControlByName(this.ats0Panel,"groupBox0" + i.ToString("D2")).Tag;

                    if(TCommonFunctions.GetControlByName(this.ats1Panel,"groupBox1" + i.ToString("D2")).Tag == null)
                        quantArray[1, i] = Types.PlateType.ptNullPlate; //В массиве не инициализирован ни один элемент
                    else
                    {
                        quantArray[1, i] = (Types.PlateType)TCommonFunctions.GetControlByName(this.ats1Panel,"groupBox1" + i.ToString("D2")).Tag;
                        // Example: after E1 on D1, slots 100–105 carry ptPsp, so this runs six
                        // times and effNumAT20 ends at 6.
                        if((Types.PlateType)TCommonFunctions.GetControlByName(this.ats1Panel,"groupBox1" + i.ToString("D2")).Tag == Types.PlateType.ptPsp)
                            effNumAT20++;
                    }

                    if(TCommonFunctions.GetControlByName(this.ats2Panel,"groupBox2" + i.ToString("D2")).Tag == null)
                        quantArray[2, i] = Types.PlateType.ptNullPlate; //В массиве не инициализирован ни один элемент
                    else
                    {
                        quantArray[2, i] = (Types.PlateType)TCommonFunctions.GetControlByName(this.ats2Panel,"groupBox2" + i.ToString("D2")).Tag;
                        if((Types.PlateType)TCommonFunctions.GetControlByName(this.ats2Panel,"groupBox2" + i.ToString("D2")).Tag == Types.PlateType.ptPsp)
                            effNumAT20_2++;
                    }
                }
            }
            catch(System.Exception err)
            {
                // If a lookup or cast throws, the message is shown and execution continues.
                // Entries not yet filled keep the array's default enum value, and the counters
                // keep what they had reached.
                MessageBox.Show("При инициализации массива абонентских плат произошла ошибка : "+ err.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // A rack with any ptPsp slot gets ptE1 as its extra board type, otherwise ptAT3. With
            // effNumAT20 = 6 this yields ptE1; with 0 it yields ptAT3. Rack 0 has no counterpart
            // and takes no such value.
            if(effNumAT20 != 0) effPlate = Types.PlateType.ptE1; else effPlate = Types.PlateType.ptAT3;
            if(effNumAT20_2 != 0) effPlate2 = Types.PlateType.ptE1; else effPlate2 = Types.PlateType.ptAT3;

            // The whole slot array and both board types go to the image's structure builder. A
            // false result stops the whole operation here.
            if(!newImage.atsStructure.CreateATSStructure(quantArray, effPlate, effPlate2))
            {
                MessageBox.Show("Произошла ошибка в ф-ции CreateATSStructure. Образ АТС не будет создана.", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The user array is created before default data is filled in, and
            // FillATSImageByDefaultData runs last on the finished structure.
            newImage.allSys.CreateFullUserArray();
            newImage.FillATSImageByDefaultData();
            try
            {
                // Clearing first makes the new image the only entry in the list and also the
                // current one. If Add throws, the list may already be empty while currentATSData
                // points to the new image.
                atsList.listOfATSImage.Clear();
                atsList.currentATSData = newImage;
                (atsList.listOfATSImage).Add(atsList.currentATSData);
            }
            catch(System.Exception err)
            {
                MessageBox.Show("Произошла ошибка при созданного внесении образа АТС в глобальный список : "+ err.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


            //Обновление данных на Главной Форме
            try
            {
                // The main form reads the updated atsList here, so this has to follow the list
                // change above.
                mainForm.RefreshStatusInfo();
                mainForm.RefreshImageListOnMainForm();
            }
            catch(System.Exception err)
            {
                MessageBox.Show("Произошла ошибка при обновлении данных на главной форме, после создания АТС : "+ err.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // The form closes even if storing or refreshing reported an error.
            this.Close();
        }

        /// <summary>
        /// This and the next menu handlers each pair one picture index with one plate type on the
        /// slot stored in gB. The index they show and the type they store must stay matched for the
        /// rack picture to reflect what OK will read.
        /// </summary>
        private void menuItem1_Click(object sender, System.EventArgs e)
        {
            pB.Image = imageList1.Images[1];	
            gB.Tag = Types.PlateType.ptSA101;
        }

        private void menuItem2_Click(object sender, System.EventArgs e)
        {
            pB.Image = imageList1.Images[2];
            gB.Tag = Types.PlateType.ptSA102;
        }

        private void menuItem3_Click(object sender, System.EventArgs e)
        {
            pB.Image = imageList1.Images[3];
            gB.Tag = Types.PlateType.ptVC;
        }

        private void menuItem4_Click(object sender, System.EventArgs e)
        {
            pB.Image = imageList1.Images[4];
            gB.Tag = Types.PlateType.ptTFOC2;
        }

        private void menuItem5_Click(object sender, System.EventArgs e)
        {
            pB.Image = imageList1.Images[5];
            gB.Tag = Types.PlateType.ptRCC;
        }

        /// <summary>
        /// Uses picture index 7; index 6 of the image list is not used by any menu item.
        /// </summary>
        private void menuItem7_Click(object sender, System.EventArgs e)
        {
            pB.Image = imageList1.Images[7];
            gB.Tag = Types.PlateType.ptIp_Plate;
        }

        private void groupBox34_Enter(object sender, System.EventArgs e)
        {
		
        }

        private void ats0Panel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
	
        }

        private void ats0Panel_ChangeUICues(object sender, System.Windows.Forms.UICuesEventArgs e)
        {
		
        }

        private void groupBox015_BackColorChanged(object sender, System.EventArgs e)
        {
		
        }

        /// <summary>
        /// Runs on every close path, OK or Cancel, and stores control and window settings through
        /// the same helper class that Load reads them from.
        /// </summary>
        private void TNewATSForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //Сохранение параметров управляющих элементов и окон
            TRecoveryFormsParam crp = new TRecoveryFormsParam(this.atsList, this);
            crp.SaveParam();		
        }

        /// <summary>
        /// Turns the D1 or D2 box into E1. It marks slots 0–5 of the matching rack as ptPsp with
        /// picture 8 and resets slots 6–15 to empty. It also detaches contextMenu1 from all 16
        /// slots, so no slot in that rack can be changed until the empty choice is made on the same
        /// box.
        /// </summary>
        private void e1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The box title shows the current choice; the empty handler restores the designer
            // titles D1 or D2.
            gB.Text = "E1";
            gB.Tag = Types.PlateType.ptE1;
            // contextMenuStrip1 is attached only to doubleGroupBox and tripleGroupBox, so any box
            // other than D1 is handled as D2 and affects rack 2.
            if(gB == doubleGroupBox)
            {
                // Rack 1 pictures run backwards against slot numbers: pictureBox31 sits in
                // groupBox100 and pictureBox16 in groupBox115. Any change here must keep each
                // picture with its own slot.
                pictureBox31.Image = imageList1.Images[8];
                groupBox100.ContextMenu = null;
                groupBox100.Tag = Types.PlateType.ptPsp;
                pictureBox30.Image = imageList1.Images[8];
                groupBox101.ContextMenu = null;
                groupBox101.Tag = Types.PlateType.ptPsp;
                pictureBox29.Image = imageList1.Images[8];
                groupBox102.ContextMenu = null;
                groupBox102.Tag = Types.PlateType.ptPsp;
                pictureBox28.Image = imageList1.Images[8];
                groupBox103.ContextMenu = null;
                groupBox103.Tag = Types.PlateType.ptPsp;
                pictureBox27.Image = imageList1.Images[8];
                groupBox104.ContextMenu = null;
                groupBox104.Tag = Types.PlateType.ptPsp;
                pictureBox26.Image = imageList1.Images[8];
                groupBox105.ContextMenu = null;
                groupBox105.Tag = Types.PlateType.ptPsp;
                // Slots 6–15 are forced to ptNullPlate, which discards any boards the user had
                // chosen there before switching to E1.
                pictureBox25.Image = imageList1.Images[0];
                groupBox106.ContextMenu = null;
                groupBox106.Tag = Types.PlateType.ptNullPlate;
                pictureBox24.Image = imageList1.Images[0];
                groupBox107.ContextMenu = null;
                groupBox107.Tag = Types.PlateType.ptNullPlate;
                pictureBox23.Image = imageList1.Images[0];
                groupBox108.ContextMenu = null;
                groupBox108.Tag = Types.PlateType.ptNullPlate;
                pictureBox22.Image = imageList1.Images[0];
                groupBox109.ContextMenu = null;
                groupBox109.Tag = Types.PlateType.ptNullPlate;
                pictureBox21.Image = imageList1.Images[0];
                groupBox110.ContextMenu = null;
                groupBox110.Tag = Types.PlateType.ptNullPlate;
                pictureBox20.Image = imageList1.Images[0];
                groupBox111.ContextMenu = null;
                groupBox111.Tag = Types.PlateType.ptNullPlate;
                pictureBox19.Image = imageList1.Images[0];
                groupBox112.ContextMenu = null;
                groupBox112.Tag = Types.PlateType.ptNullPlate;
                pictureBox18.Image = imageList1.Images[0];
                groupBox113.ContextMenu = null;
                groupBox113.Tag = Types.PlateType.ptNullPlate;
                pictureBox17.Image = imageList1.Images[0];
                groupBox114.ContextMenu = null;
                groupBox114.Tag = Types.PlateType.ptNullPlate;
                pictureBox16.Image = imageList1.Images[0];
                groupBox115.ContextMenu = null;
                groupBox115.Tag = Types.PlateType.ptNullPlate;
            }
            else
            {
                // Same pattern for rack 2, where pictureBox47 sits in groupBox200 and pictureBox32
                // in groupBox215.
                pictureBox47.Image = imageList1.Images[8];
                groupBox200.ContextMenu = null;
                groupBox200.Tag = Types.PlateType.ptPsp;
                pictureBox46.Image = imageList1.Images[8];
                groupBox201.ContextMenu = null;
                groupBox201.Tag = Types.PlateType.ptPsp;
                pictureBox45.Image = imageList1.Images[8];
                groupBox202.ContextMenu = null;
                groupBox202.Tag = Types.PlateType.ptPsp;
                pictureBox44.Image = imageList1.Images[8];
                groupBox203.ContextMenu = null;
                groupBox203.Tag = Types.PlateType.ptPsp;
                pictureBox43.Image = imageList1.Images[8];
                groupBox204.ContextMenu = null;
                groupBox204.Tag = Types.PlateType.ptPsp;
                pictureBox42.Image = imageList1.Images[8];
                groupBox205.ContextMenu = null;
                groupBox205.Tag = Types.PlateType.ptPsp;
                pictureBox41.Image = imageList1.Images[0];
                groupBox206.ContextMenu = null;
                groupBox206.Tag = Types.PlateType.ptNullPlate;
                pictureBox40.Image = imageList1.Images[0];
                groupBox207.ContextMenu = null;
                groupBox207.Tag = Types.PlateType.ptNullPlate;
                pictureBox39.Image = imageList1.Images[0];
                groupBox208.ContextMenu = null;
                groupBox208.Tag = Types.PlateType.ptNullPlate;
                pictureBox38.Image = imageList1.Images[0];
                groupBox209.ContextMenu = null;
                groupBox209.Tag = Types.PlateType.ptNullPlate;
                pictureBox37.Image = imageList1.Images[0];
                groupBox210.ContextMenu = null;
                groupBox210.Tag = Types.PlateType.ptNullPlate;
                pictureBox36.Image = imageList1.Images[0];
                groupBox211.ContextMenu = null;
                groupBox211.Tag = Types.PlateType.ptNullPlate;
                pictureBox35.Image = imageList1.Images[0];
                groupBox212.ContextMenu = null;
                groupBox212.Tag = Types.PlateType.ptNullPlate;
                pictureBox34.Image = imageList1.Images[0];
                groupBox213.ContextMenu = null;
                groupBox213.Tag = Types.PlateType.ptNullPlate;
                pictureBox33.Image = imageList1.Images[0];
                groupBox214.ContextMenu = null;
                groupBox214.Tag = Types.PlateType.ptNullPlate;
                pictureBox32.Image = imageList1.Images[0];
                groupBox215.ContextMenu = null;
                groupBox215.Tag = Types.PlateType.ptNullPlate;
            }
		
        }

        /// <summary>
        /// Counterpart of contextMenu1_Popup for contextMenuStrip1. It stores the D1 or D2 box and
        /// its picture in gB and pB before an item is clicked.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            gB = (GroupBox)contextMenuStrip1.SourceControl;
            pB = (PictureBox)gB.Controls[0];
        }

        /// <summary>
        /// Reverses the E1 choice on D1 or D2. It clears the box's own Tag, empties slots 0–5 of
        /// the matching rack, restores the box title and gives all 16 slots contextMenu1 again.
        /// </summary>
        private void EmptyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gB.Tag = Types.PlateType.ptNullPlate;
            // Slots 6–15 are not reset here because E1 already set them to empty; only their menu
            // is restored. Using this on a box that was never E1 also clears slots 0–5 and drops
            // any boards chosen there.
            if(gB == doubleGroupBox)
            {
                gB.Text = "D1";
                pictureBox31.Image = imageList1.Images[0];
                groupBox100.Tag = Types.PlateType.ptNullPlate;
                pictureBox30.Image = imageList1.Images[0];
                groupBox101.Tag = Types.PlateType.ptNullPlate;
                pictureBox29.Image = imageList1.Images[0];
                groupBox102.Tag = Types.PlateType.ptNullPlate;
                pictureBox28.Image = imageList1.Images[0];
                groupBox103.Tag = Types.PlateType.ptNullPlate;
                pictureBox27.Image = imageList1.Images[0];
                groupBox104.Tag = Types.PlateType.ptNullPlate;
                pictureBox26.Image = imageList1.Images[0];
                groupBox105.Tag = Types.PlateType.ptNullPlate;
                // Reattaching the shared menu unlocks every slot in rack 1 for editing through
                // contextMenu1.
                groupBox100.ContextMenu = contextMenu1;
                groupBox101.ContextMenu = contextMenu1;
                groupBox102.ContextMenu = contextMenu1;
                groupBox103.ContextMenu = contextMenu1;
                groupBox104.ContextMenu = contextMenu1;
                groupBox105.ContextMenu = contextMenu1;
                groupBox106.ContextMenu = contextMenu1;
                groupBox107.ContextMenu = contextMenu1;
                groupBox108.ContextMenu = contextMenu1;
                groupBox109.ContextMenu = contextMenu1;
                groupBox110.ContextMenu = contextMenu1;
                groupBox111.ContextMenu = contextMenu1;
                groupBox112.ContextMenu = contextMenu1;
                groupBox113.ContextMenu = contextMenu1;
                groupBox114.ContextMenu = contextMenu1;
                groupBox115.ContextMenu = contextMenu1;
            }
            else
            {
                // Rack 2 path, reached for any box other than D1; it mirrors the rack 1 branch.
                gB.Text = "D2";
                pictureBox47.Image = imageList1.Images[0];
                groupBox200.Tag = Types.PlateType.ptNullPlate;
                pictureBox46.Image = imageList1.Images[0];
                groupBox201.Tag = Types.PlateType.ptNullPlate;
                pictureBox45.Image = imageList1.Images[0];
                groupBox202.Tag = Types.PlateType.ptNullPlate;
                pictureBox44.Image = imageList1.Images[0];
                groupBox203.Tag = Types.PlateType.ptNullPlate;
                pictureBox43.Image = imageList1.Images[0];
                groupBox204.Tag = Types.PlateType.ptNullPlate;
                pictureBox42.Image = imageList1.Images[0];
                groupBox205.Tag = Types.PlateType.ptNullPlate;
                // Reattaching the shared menu unlocks every slot in rack 2 for editing through
                // contextMenu1.
                groupBox200.ContextMenu = contextMenu1;
                groupBox201.ContextMenu = contextMenu1;
                groupBox202.ContextMenu = contextMenu1;
                groupBox203.ContextMenu = contextMenu1;
                groupBox204.ContextMenu = contextMenu1;
                groupBox205.ContextMenu = contextMenu1;
                groupBox206.ContextMenu = contextMenu1;
                groupBox207.ContextMenu = contextMenu1;
                groupBox208.ContextMenu = contextMenu1;
                groupBox209.ContextMenu = contextMenu1;
                groupBox210.ContextMenu = contextMenu1;
                groupBox211.ContextMenu = contextMenu1;
                groupBox212.ContextMenu = contextMenu1;
                groupBox213.ContextMenu = contextMenu1;
                groupBox214.ContextMenu = contextMenu1;
                groupBox215.ContextMenu = contextMenu1;
            }
        }

    }
}
