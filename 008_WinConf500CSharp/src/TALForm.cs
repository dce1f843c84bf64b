using System.Collections.Generic;
using System.Windows.Forms;
using Patterns;
using Types;
using OtherFunc;

namespace WinConf500_CSharp
{
    public partial class TALForm : Form
    {
        public TATSList atsList;
        private TDialSymbols dialSymbols;
        public int tableNum;
        private TAllSysForm allsysform;
        private int idx;

        /// <summary>
        /// Number of groups
        /// </summary>
        private int groupNum;

        /// <summary>
        /// Group index
        /// </summary>
        public int grIdx;

        private List<int> grList;
        private FormParams Params;
        private int dirnum;

        public MainForm mainForm;

        private Panel panel1;
        private Button okButton;
        private Button cancelButton;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Panel panel2;
        private Panel panel3;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private GroupBox blackListsGroupBox;
        private GroupBox whiteListsGroupBox;
        private GroupBox ggsGroupBox;
        private Label label7;
        private Label label8;
        private GroupBox dfGroupBox;
        private Label label9;
        private Label label10;
        private GroupBox groupBox1;
        private CheckedListBox grGGSCheckedListBox;
        private CheckedListBox grBlackListsCheckedListBox;
        private CheckBox grDisableRedirectCheckBox;
        private CheckBox grDisableExpressCallCheckBox;
        private CheckBox grDisableSecondConnectCheckBox;
        private CheckBox grEnableDTMFCheckBox;
        private CheckBox grEnableDontWorryCheckBox;
        private CheckBox grDisableOrderConnectCheckBox;
        private GroupBox groupBox2;
        private CheckBox nGGSGroupCheckBox;
        private ComboBox ggsComboBox;
        private GroupBox groupBox3;
        private CheckBox priorityGroupCheckBox;
        private ComboBox priorityComboBox;
        private GroupBox groupBox4;
        private CheckBox autoDialGroupCheckBox;
        private TextBox autoDialTextBox;
        private CheckBox grEnableBeSnoopedCheckBox;
        private CheckBox grDisableAutoRedialCheckBox;
        private CheckBox grEnableFaxModeCheckBox;
        private CheckBox grEnableSnoopingCheckBox;
        private CheckBox grDisable8CheckBox;
        private CheckBox grDisable810CheckBox;
        private CheckBox grDisableCatchUndefCallCheckBox;
        private GroupBox groupBox5;
        private ComboBox nGroupComboBox;
        private GroupBox groupBox6;
        private Label label15;
        private Label label11;
        private Panel extDirPanel;
        private ComboBox externDirFor_9ComboBox;
        private GroupBox externDirFor_9GroupBox;
        private CheckBox externDirFor_9GroupCheckBox;
        private CheckBox grEnableGroupPhBookCheckBox;
        private CheckBox grEnableRusSTACheckBox;
        private CheckBox grEnableShortDateCheckBox;
        private CheckBox grEnableTryEnterConnectCheckBox;
        private CheckBox grEnableInterceptConnectCeckBox3;
        private HelpProvider helpProvider1;
        private CheckBox grEnableAllSLCheckBox;
        private CheckBox grDisablePulseDialCheckBox;
        private Label label12;
        private TextBox rNameTextBox;
        private Label label13;
        private TextBox eNameTextBox;
        private GroupBox groupBox7;
        private CheckBox staIndGroupCheckBox;
        private ComboBox staIndicationСomboBox;
        private CheckBox grLoudEnterInSelConfCheckBox;
        private Button ShowGroupButton;
        private Button applyButton;
        private CheckBox grMBandTChCheckBox;
        private CheckBox grAllowCheatCodesCheckBox;
        private GroupBox groupBox8;
        private CheckBox grAllowAnyCallPerTimeСheckBox;
        private Button nextInGroup;
        private Button previousInGroup;
        private Button next;
        private Button previous;
        private ToolTip toolTip1;
        private CheckedListBox grWhiteListsCheckedListBox;
        private ImageList LabelImageList;
        private Label enableSecondConnectLabel;
        private Label enableDTMFLabel;
        private Label enableExpressCallLabel;
        private Label enableDontWorryLabel;
        private Label enableRedirectLabel;
        private Label enableCatchUndefCallLabel;
        private Label enableOrderConnectLabel;
        private Label enableUndefCallLabel;
        private Label enableInterceptConnectLabel;
        private Label enableAutoRedialLabel;
        private Label enable810Label;
        private Label enable8Label;
        private Label enableSnoopingLabel;
        private Label enableFaxModeLabel;
        private Label enableBeSnoopedLabel;
        private Label enableTryEnterConnectLabel;
        private Label enableShortDateLabel;
        private Label enableRusSTALabel;
        private Label enableGroupPhBookLabel;
        private Label enableAllSLLabel;
        private Label disablePulseDialLabel;
        private Label allowCheatCodesLabel;
        private Label MBandTChLabel;
        private Label loudEnterInSelConfLabel;
        private Label allowAnyCallPerTimeLabel;
        private Label wL1Label;
        private Label wL3Label;
        private Label wL2Label;
        private Label wL24Label;
        private Label wL23Label;
        private Label wL22Label;
        private Label wL21Label;
        private Label wL20Label;
        private Label wL19Label;
        private Label wL18Label;
        private Label wL17Label;
        private Label wL16Label;
        private Label wL15Label;
        private Label wL14Label;
        private Label wL13Label;
        private Label wL12Label;
        private Label wL11Label;
        private Label wL10Label;
        private Label wL9Label;
        private Label wL8Label;
        private Label wL7Label;
        private Label wL6Label;
        private Label wL5Label;
        private Label wL4Label;
        private Label bL8Label;
        private Label bL7Label;
        private Label bL6Label;
        private Label bL5Label;
        private Label bL4Label;
        private Label bL3Label;
        private Label bL2Label;
        private Label bL1Label;
        private Label df10Label;
        private Label df9Label;
        private Label df8Label;
        private Label df7Label;
        private Label df6Label;
        private Label df5Label;
        private Label df4Label;
        private Label df3Label;
        private Label df2Label;
        private Label df1Label;
        private Label ggs10Label;
        private Label ggs9Label;
        private Label ggs8Label;
        private Label ggs7Label;
        private Label ggs6Label;
        private Label ggs5Label;
        private Label ggs1Label;
        private Label ggs4Label;
        private Label ggs2Label;
        private Label ggs3Label;
        private CheckBox grDisableCatchInOwnGrCheckBox;
        private CheckBox grDisableCatchInAnotherGrCheckBox;
        private Label enableCatchInAnotherGrLabel;
        private Label enableCatchInOwnGrLabel;
        private CheckedListBox grDfCheckedListBox;
        private BmpAnimation.NumericEditBox prgNumTextBox;
        private CheckBox grInterruptCurrentExternalConnectCheckBox;
        private CheckBox grInterruptCurrentInternalConnectCheckBox;
        private Label interruptCurrentExternalConnectLabel;
        private Label interruptCurrentInternalConnectLabel;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Builds the controls and helper objects only. No group data is read or shown here, so
        /// atsList, tableNum, grIdx and mainForm keep their default values until they are assigned.
        /// </summary>
        public TALForm()
        {
            // Must run first, so that the designer-built controls exist before the rest of the
            // constructor runs and before FormParams is handed this form.
            InitializeComponent();
            // Built once per form with the symbol set named for phone book and auto-dial input;
            // every use of dialSymbols on this form shares this one instance.
            dialSymbols = new TDialSymbols(TDialSymbols.SymbolSet.PhBookAndAutoDial);
            // Starts empty rather than null, so items can be added or counted without a null
            // check.
            grList = new List<int>();
            // Starts at -1, a value no real number of groups can take, so code reading it can tell
            // that no count has been set yet; zero would instead look like a count with no groups.
            groupNum = -1;
            // Created last, after InitializeComponent, so the FormParams receives a form whose
            // controls are already in place.
            Params = new FormParams(this);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components may be null here, so this check keeps Dispose from throwing.
            // Container-owned items are released only on the disposing path, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs on both paths, also when disposing is false, so the base Form always gets to
            // release its own window resources.
            base.Dispose(disposing);
        }
    }
}
