/*
 * Edits one record of image.al, the line whose thisPort.appNum equals tableNum in
 * atsList.currentATSData, together with that line's group record in image.groupAL: its rights
 * check boxes and its black, white, GGS and door-phone list check marks. TALForm_Load fills the
 * fixed combo items and the status labels once, then Reload finds the record, fills the controls
 * and calls LoadGroup for the group part. Apply validates the form and writes it back, setting the
 * image's change flags. The inLoad flag keeps change handlers quiet while controls are filled, and
 * Changed combines Params with listsChanged to decide whether Apply, OK and Sure must save. The
 * navigation buttons go through MoveTo, which offers to save before switching to another line.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Types;
using OtherFunc;

namespace WinConf500_CSharp
{
    public partial class TALForm : Form
    {
        /// <summary>
        /// Source of currentATSData, options.startDir and options.autoShift; it must be set before
        /// the form loads, since TALForm_Load reads it first.
        /// </summary>
        public TATSList atsList;
        private TDialSymbols dialSymbols;
        /// <summary>
        /// Application number of the shown line as an int; Reload compares it with the appNum
        /// strings through ToString, so appNum "12" matches 12 but "012" would not.
        /// </summary>
        public int tableNum;
        private TAllSysForm allsysform;
        /// <summary>
        /// Position of the shown line in image.al.userArray, found by Reload; the previous and next
        /// buttons step by one from it.
        /// </summary>
        private int idx;

        /// <summary>
        /// Number of groups
        /// </summary>
        private int groupNum;

        /// <summary>
        /// Group index
        /// </summary>
        public int grIdx;

        /// <summary>
        /// Application numbers of every line whose group equals grIdx, in userArray order;
        /// LoadGroup rebuilds it, and the in-group buttons step through this order, not numeric
        /// order.
        /// </summary>
        private List<int> grList;
        private FormParams Params;
        /// <summary>
        /// Count of directions listed in externDirFor_9ComboBox after its empty first item.
        /// </summary>
        private int dirnum;

        /// <summary>
        /// Used by Apply, MoveTo and closing for refreshing and restoring the main list, so it must
        /// be set before the form is shown.
        /// </summary>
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
        private ComboBox staIndicationComboBox;
        private CheckBox grLoudEnterInSelConfCheckBox;
        private Button ShowGroupButton;
        private Button applyButton;
        private CheckBox grMBandTChCheckBox;
        private CheckBox grAllowCheatCodesCheckBox;
        private GroupBox groupBox8;
        private CheckBox grAllowAnyCallPerTimeCheckBox;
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
        /// groupNum stays -1 until TALForm_Load sets it, and Params is built after
        /// InitializeComponent so the form it is given already has its controls.
        /// </summary>
        public TALForm()
        {
            InitializeComponent();
            dialSymbols = new TDialSymbols(TDialSymbols.SymbolSet.PhBookAndAutoDial);
            grList = new List<int>();
            groupNum = -1;
            Params = new FormParams(this);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Set while Reload fills the controls, so their change handlers leave the data alone.
        private bool inLoad;
        // FormParams does not see the check marks of the CheckedListBoxes.
        private bool listsChanged;

        /// <summary>
        /// The group rights' check boxes in the order of TGroupAL.TUserStruct.rights.
        /// </summary>
        private CheckBox[] RightCheckBoxes()
        {
            // A box's position here is its index into group.rights for LoadGroup and Apply, and
            // the index rightCheckBox_CheckedChanged uses to find its label, so inserting a box
            // shifts every later right.
            return new CheckBox[] { grDisableRedirectCheckBox, grDisableExpressCallCheckBox, grDisableSecondConnectCheckBox,
                grEnableDTMFCheckBox, grEnableDontWorryCheckBox, grDisableOrderConnectCheckBox, grEnableBeSnoopedCheckBox,
                grDisableAutoRedialCheckBox, grEnableFaxModeCheckBox, grEnableSnoopingCheckBox, grDisable8CheckBox,
                grDisable810CheckBox, grDisableCatchUndefCallCheckBox, grEnableGroupPhBookCheckBox, grEnableRusSTACheckBox,
                grEnableShortDateCheckBox, grEnableTryEnterConnectCheckBox, grEnableInterceptConnectCeckBox3,
                grEnableAllSLCheckBox, grDisablePulseDialCheckBox, grLoudEnterInSelConfCheckBox, grMBandTChCheckBox,
                grAllowCheatCodesCheckBox, grAllowAnyCallPerTimeCheckBox, grDisableCatchInOwnGrCheckBox,
                grDisableCatchInAnotherGrCheckBox, grInterruptCurrentExternalConnectCheckBox,
                grInterruptCurrentInternalConnectCheckBox };
        }

        /// <summary>
        /// The labels beside RightCheckBoxes, in the same order.
        /// </summary>
        private Label[] RightLabels()
        {
            return new Label[] { enableRedirectLabel, enableExpressCallLabel, enableSecondConnectLabel, enableDTMFLabel,
                enableDontWorryLabel, enableOrderConnectLabel, enableBeSnoopedLabel, enableAutoRedialLabel, enableFaxModeLabel,
                enableSnoopingLabel, enable8Label, enable810Label, enableCatchUndefCallLabel, enableGroupPhBookLabel,
                enableRusSTALabel, enableShortDateLabel, enableTryEnterConnectLabel, enableInterceptConnectLabel,
                enableAllSLLabel, disablePulseDialLabel, loudEnterInSelConfLabel, MBandTChLabel, allowCheatCodesLabel,
                allowAnyCallPerTimeLabel, enableCatchInOwnGrLabel, enableCatchInAnotherGrLabel,
                interruptCurrentExternalConnectLabel, interruptCurrentInternalConnectLabel };
        }

        /// <summary>
        /// Label i shows bwLists.blackLists[i], so TALForm_Load needs at least eight black lists
        /// whenever bwLists has data.
        /// </summary>
        private Label[] BlackListLabels()
        {
            return new Label[] { bL1Label, bL2Label, bL3Label, bL4Label, bL5Label, bL6Label, bL7Label, bL8Label };
        }

        /// <summary>
        /// Label i shows bwLists.whiteLists[i], so TALForm_Load needs at least twenty-four white
        /// lists whenever bwLists has data.
        /// </summary>
        private Label[] WhiteListLabels()
        {
            return new Label[] { wL1Label, wL2Label, wL3Label, wL4Label, wL5Label, wL6Label, wL7Label, wL8Label,
                wL9Label, wL10Label, wL11Label, wL12Label, wL13Label, wL14Label, wL15Label, wL16Label,
                wL17Label, wL18Label, wL19Label, wL20Label, wL21Label, wL22Label, wL23Label, wL24Label };
        }

        /// <summary>
        /// Label i reports ggs.userArray[i] and is titled with number i + 540, so ggs1Label shows
        /// group 540.
        /// </summary>
        private Label[] GGSLabels()
        {
            return new Label[] { ggs1Label, ggs2Label, ggs3Label, ggs4Label, ggs5Label, ggs6Label, ggs7Label, ggs8Label, ggs9Label, ggs10Label };
        }

        /// <summary>
        /// Label i reports door phone df.userArray[i], titled with i + 1 in two digits, so df1Label
        /// reads "01".
        /// </summary>
        private Label[] DfLabels()
        {
            return new Label[] { df1Label, df2Label, df3Label, df4Label, df5Label, df6Label, df7Label, df8Label, df9Label, df10Label };
        }

        /// <summary>
        /// Image 0 of LabelImageList ("on") or 1 ("off") with its tool tip.
        /// </summary>
        private void SetLabelState(Label label, bool on, string tip)
        {
            label.ImageIndex = on ? 0 : 1;
            toolTip1.SetToolTip(label, tip);
        }

        /// <summary>
        /// A right's label shows whether the line may use the feature: a "Запрет" box checked
        /// means it may not.
        /// </summary>
        private void rightCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            CheckBox[] boxes = RightCheckBoxes();
            // The sender's index selects the parallel label, so only boxes listed in
            // RightCheckBoxes may use this handler; any other sender gives -1 and the indexing
            // throws.
            int i = System.Array.IndexOf(boxes, sender);
            // A box named grDisable... means the feature is off when checked, any other box means
            // it is on when checked: checking grDisable8CheckBox sets enable8Label to image 1,
            // checking grEnableDTMFCheckBox sets enableDTMFLabel to image 0.
            bool allowed = boxes[i].Name.StartsWith("grDisable") ? !boxes[i].Checked : boxes[i].Checked;
            SetLabelState(RightLabels()[i], allowed, allowed ? "разрешено" : "запрещено");
        }

        private void groupList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // LoadGroup's SetChecks runs with inLoad set, so only the user's clicks mark the lists
            // as changed; only the fact of a change is recorded, not the new state.
            if (!inLoad)
                listsChanged = true;
        }

        private void TALForm_Load(object sender, System.EventArgs e)
        {
            // Runs once per form and fills only items and labels that do not depend on which line
            // is shown; Reload fills the rest for each line.
            TATSData image = atsList.currentATSData;
            helpProvider1.HelpNamespace = atsList.options.startDir + "\\WinConf500_Help.chm";

            // Group combo item i shows i + 10, so the item index equals the group index kept in
            // rec.group: group 0 is listed as "10". Without group data the list still has
            // MAX_NUMBER_AL_GROUP entries.
            groupNum = image.groupAL.IsUserDataPresent() ? image.groupAL.userArray.Length : OtherFunc.TCONST.MAX_NUMBER_AL_GROUP;
            for (int i = 0; i < groupNum; i++)
                nGroupComboBox.Items.Add((i + 10).ToString());
            // The leading empty item here and in the next two combos stands for the value -1:
            // Reload selects value + 1 and Apply stores SelectedIndex - 1, so rec.ggs 2 selects
            // "542" and choosing the empty item stores -1.
            ggsComboBox.Items.Add("");
            for (int i = 0; i < OtherFunc.TCONST.MAX_NUMBER_GGS; i++)
                ggsComboBox.Items.Add((i + 540).ToString());
            priorityComboBox.Items.Add("");
            staIndicationComboBox.Items.Add("");
            // Priority and status indication share the range 0 to MAX_PRIORITY_NUMBER - 1.
            for (int i = 0; i < OtherFunc.TCONST.MAX_PRIORITY_NUMBER; i++)
            {
                priorityComboBox.Items.Add(i.ToString());
                staIndicationComboBox.Items.Add(i.ToString());
            }
            // The directions for "9" are the SL groups, shown by their direction numbers.
            bool slGroups = image.slGroup != null && image.slGroup.IsUserDataPresent();
            dirnum = slGroups ? image.slGroup.userArray.Length : OtherFunc.TCONST.MAX_NUMBER_SL_GROUP;
            externDirFor_9ComboBox.Items.Add("");
            for (int i = 0; i < dirnum; i++)
                externDirFor_9ComboBox.Items.Add(slGroups ? image.slGroup.userArray[i].name : "0" + (i + 10));

            // The length limit comes from allSys.PrgNumPlan; the box is editable only when program
            // number data exist, and Apply skips it otherwise.
            prgNumTextBox.MaxLenght = (uint)image.allSys.PrgNumPlan;
            prgNumTextBox.Enabled = image.prgNum != null && image.prgNum.IsUserDataPresent();
            rNameTextBox.Enabled = eNameTextBox.Enabled = image.names != null && image.names.IsUserDataPresent();
            // Without group data the rights and lists tab is disabled and LoadGroup returns before
            // touching it.
            tabControl1.Enabled = ShowGroupButton.Enabled = image.groupAL.IsUserDataPresent();

            // The state of the lists the group may be given: a list with numbers, a GGS group
            // with ports, a door phone with its port.
            Label[] labels = BlackListLabels();
            for (int i = 0; i < labels.Length; i++)
            {
                // Without list data every label counts 0 and shows image 1.
                int n = image.bwLists.IsUserDataPresent() ? image.bwLists.blackLists[i].Count : 0;
                SetLabelState(labels[i], n > 0, "Черный список " + (i + 1) + ": номеров " + n);
            }
            labels = WhiteListLabels();
            for (int i = 0; i < labels.Length; i++)
            {
                int n = image.bwLists.IsUserDataPresent() ? image.bwLists.whiteLists[i].Count : 0;
                SetLabelState(labels[i], n > 0, "Белый список " + (i + 1) + ": номеров " + n);
            }
            labels = GGSLabels();
            for (int i = 0; i < labels.Length; i++)
            {
                int n = image.ggs.IsUserDataPresent() ? image.ggs.userArray[i].portArray.Count : 0;
                SetLabelState(labels[i], n > 0, "Группа ГГС " + (i + 540) + ": портов " + n);
            }
            labels = DfLabels();
            for (int i = 0; i < labels.Length; i++)
            {
                TPort port = image.df.IsUserDataPresent() ? image.df.userArray[i].port : null;
                // A door phone with a port shows image 0 and the port's appNum in its tip;
                // otherwise image 1.
                SetLabelState(labels[i], port != null, "Домофон " + (i + 1).ToString("D2") + (port != null ? ": порт " + port.appNum : ": нет порта"));
            }
            // Reload comes last so the combos already hold the items whose indexes it selects.
            Reload();
        }

        /// <summary>
        /// Shows the line tableNum and its group.
        /// </summary>
        private void Reload()
        {
            TATSData image = atsList.currentATSData;
            // Set first so the group combo and check list handlers fired by the assignments below
            // neither load another group nor mark the lists changed.
            inLoad = true;
            // Linear search: if several records carry the same appNum the last one wins, and
            // tableNum must match some record, since idx -1 would make the indexing below fail.
            idx = -1;
            for (int i = 0; i < image.al.userArray.Length; i++)
                if (image.al.userArray[i].thisPort.appNum == tableNum.ToString())
                    idx = i;
            TATSData.TAL.TUserStruct rec = image.al.userArray[idx];
            string appNum = rec.thisPort.appNum;

            label2.Text = appNum;
            // Only AL ports disable the status indication fields; any other port type is shown as
            // "СТА" and may edit them.
            label15.Text = rec.thisPort.portType == PortType.AL ? "АЛ" : "СТА";
            staIndicationComboBox.Enabled = staIndGroupCheckBox.Enabled = rec.thisPort.portType != PortType.AL;
            prgNumTextBox.Text = image.prgNum.GetPrgNum(appNum);
            rNameTextBox.Text = image.names.GetRName(appNum);
            eNameTextBox.Text = image.names.GetEName(appNum);
            Text = "АЛ " + appNum + (prgNumTextBox.Text != "" ? " (" + prgNumTextBox.Text + ")" : "") + "; " + rNameTextBox.Text + "; " + eNameTextBox.Text;

            autoDialTextBox.Text = rec.autoDial;
            ggsComboBox.SelectedIndex = rec.ggs + 1;
            priorityComboBox.SelectedIndex = rec.priority + 1;
            staIndicationComboBox.SelectedIndex = rec.staIndication + 1;
            externDirFor_9ComboBox.SelectedIndex = rec.externDirFor_9 + 1;
            // The whole-group boxes start unchecked for every line shown, so a group-wide write
            // never carries over to the next line.
            autoDialGroupCheckBox.Checked = nGGSGroupCheckBox.Checked = priorityGroupCheckBox.Checked = false;
            staIndGroupCheckBox.Checked = externDirFor_9GroupCheckBox.Checked = false;

            grIdx = rec.group;
            // Setting SelectedIndex while inLoad is true makes nGroupComboBox_SelectedIndexChanged
            // return at once, so LoadGroup is called here exactly once.
            nGroupComboBox.SelectedIndex = grIdx;
            LoadGroup();

            inLoad = false;
            // Clearing the marks and resetting Params after every control is filled makes the
            // loaded values the baseline that Changed compares with.
            listsChanged = false;
            Params.ResetStartParams();
        }

        /// <summary>
        /// Shows group grIdx: its name, its lines and its rights and lists.
        /// </summary>
        private void LoadGroup()
        {
            TATSData image = atsList.currentATSData;
            grList.Clear();
            foreach (TATSData.TAL.TUserStruct r in image.al.userArray)
                if (r.group == grIdx)
                    grList.Add(System.Convert.ToInt32(r.thisPort.appNum));
            label4.Text = image.tableNames.GetALGroupName(grIdx);
            label6.Text = grList.Count.ToString();
            // SetButtonsOptions needs the rebuilt grList, so it runs before the early return
            // below.
            SetButtonsOptions();
            // Without group data the rights and lists keep whatever they showed before; the tab is
            // disabled in that case.
            if (!image.groupAL.IsUserDataPresent())
                return;

            // LoadGroup runs both inside Reload, where inLoad is already true, and from the group
            // combo, where it is false; restoring the old value keeps the combo path from staying
            // in load mode.
            bool load = inLoad;
            inLoad = true;
            TATSData.TGroupAL.TUserStruct group = image.groupAL.userArray[grIdx];
            CheckBox[] boxes = RightCheckBoxes();
            for (int i = 0; i < boxes.Length; i++)
            {
                boxes[i].Checked = group.rights[i];
                // Called directly because setting Checked to its current value raises no
                // CheckedChanged, and the labels would otherwise keep the previous group's state.
                rightCheckBox_CheckedChanged(boxes[i], System.EventArgs.Empty);
            }
            SetChecks(grBlackListsCheckedListBox, group.blackLists);
            SetChecks(grWhiteListsCheckedListBox, group.whiteLists);
            SetChecks(grGGSCheckedListBox, group.ggs);
            SetChecks(grDfCheckedListBox, group.df);
            inLoad = load;
        }

        private static void SetChecks(CheckedListBox list, bool[] values)
        {
            // Only the shorter of the two lengths is copied; extra items or extra values are left
            // as they are.
            for (int i = 0; i < values.Length && i < list.Items.Count; i++)
                list.SetItemChecked(i, values[i]);
        }

        private static void GetChecks(CheckedListBox list, bool[] values)
        {
            // Same bound as SetChecks: values beyond the list's items keep their old contents.
            for (int i = 0; i < values.Length && i < list.Items.Count; i++)
                values[i] = list.GetItemChecked(i);
        }

        private void SetButtonsOptions()
        {
            int count = atsList.currentATSData.al.userArray.Length;
            // Previous and next follow array positions: with three lines, idx 2 disables next and
            // idx 0 disables previous.
            previous.Enabled = idx > 0;
            next.Enabled = idx < count - 1;
            int inGroup = grList.IndexOf(tableNum);
            previousInGroup.Enabled = inGroup > 0;
            nextInGroup.Enabled = inGroup >= 0 && inGroup < grList.Count - 1;
        }

        /// <summary>
        /// Another group chosen for the line: its rights and lists are shown (and saved with the
        /// line by Apply).
        /// </summary>
        private void nGroupComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (inLoad)
                return;
            // grIdx changes at once, but rec.group changes only in Apply; cancelling leaves the
            // line in its old group.
            grIdx = nGroupComboBox.SelectedIndex;
            LoadGroup();
        }

        private bool Changed()
        {
            // Either source counts, so toggling a single list check mark is enough for Apply, OK
            // and Sure to save.
            return Params.Changed() || listsChanged;
        }

        /// <summary>
        /// Writes the form into the image: the line (and, where "всей группе" is checked, every
        /// line of its group), its names and program number, the group's rights and lists.
        /// </summary>
        private bool Apply()
        {
            TATSData image = atsList.currentATSData;
            // An empty result means the number passed; otherwise the returned text is shown and
            // nothing is written.
            string s = TCommonFunctions.VerifyExtNumSyntaxForStupidPause(autoDialTextBox.Text, OtherFunc.TCONST.MAX_AUTO_DIAL_LENGTH);
            if (s != "")
            {
                MessageBox.Show("Ошибка в номере для автонабора. Исправьте или сотрите номер ( " + s + " ).", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            string appNum = tableNum.ToString();
            string prg = prgNumTextBox.Text;
            // Checked and written only while the box is enabled and its text differs from the
            // stored number, so an unchanged number skips validation.
            if (prgNumTextBox.Enabled && prg != image.prgNum.GetPrgNum(appNum))
            {
                if (!prgNumTextBox.IsCorrect())
                {
                    MessageBox.Show("Неверный программный номер ( " + prgNumTextBox.GetError() + " ).", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                foreach (TATSData.TPrgNum.TUserStruct r in image.prgNum.userArray)
                    if (prg != "" && r.port.prgNum == prg && r.port.appNum != appNum)
                    {
                        MessageBox.Show("Программный номер " + prg + " уже задан порту " + r.port.appNum + ".", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                // Every check that can reject the form has passed by now, so a rejected Apply has
                // written nothing; every record of this port then takes the new number and the
                // whole prgNum table is flagged changed.
                foreach (TATSData.TPrgNum.TUserStruct r in image.prgNum.userArray)
                    if (r.port.appNum == appNum)
                        r.port.prgNum = prg;
                image.prgNum.SetAllChanges(true, true);
            }
            if (rNameTextBox.Enabled)
                image.names.SetERName(eNameTextBox.Text, rNameTextBox.Text, appNum);

            TATSData.TAL.TUserStruct rec = image.al.userArray[idx];
            // The line joins grIdx before the loop, so the loop treats it as a member of the new
            // group.
            rec.group = grIdx;
            // A ticked group box applies its field to every port of the group, marking them too.
            bool groupBox = autoDialGroupCheckBox.Checked || nGGSGroupCheckBox.Checked || priorityGroupCheckBox.Checked
                || staIndGroupCheckBox.Checked || externDirFor_9GroupCheckBox.Checked;
            for (int i = 0; i < image.al.userArray.Length; i++)
            {
                TATSData.TAL.TUserStruct r = image.al.userArray[i];
                if (r != rec && r.group != grIdx)
                    continue;
                if (r == rec || groupBox)
                    image.al.changes[i] = true;
                if (r == rec || autoDialGroupCheckBox.Checked)
                    r.autoDial = autoDialTextBox.Text;
                if (r == rec || nGGSGroupCheckBox.Checked)
                    r.ggs = ggsComboBox.SelectedIndex - 1;
                if (r == rec || priorityGroupCheckBox.Checked)
                    r.priority = priorityComboBox.SelectedIndex - 1;
                // Status indication goes only to non-AL ports and only while the combo is enabled,
                // which Reload ties to the edited line not being AL.
                if ((r == rec || staIndGroupCheckBox.Checked) && staIndicationComboBox.Enabled && r.thisPort.portType != PortType.AL)
                    r.staIndication = staIndicationComboBox.SelectedIndex - 1;
                if (r == rec || externDirFor_9GroupCheckBox.Checked)
                    r.externDirFor_9 = externDirFor_9ComboBox.SelectedIndex - 1;
            }

            // Rights and lists are taken from the controls as shown, so those loaded for a newly
            // chosen group are written back to that group, and only that group's change flag is
            // set.
            if (image.groupAL.IsUserDataPresent())
            {
                TATSData.TGroupAL.TUserStruct group = image.groupAL.userArray[grIdx];
                CheckBox[] boxes = RightCheckBoxes();
                for (int i = 0; i < boxes.Length; i++)
                    group.rights[i] = boxes[i].Checked;
                GetChecks(grBlackListsCheckedListBox, group.blackLists);
                GetChecks(grWhiteListsCheckedListBox, group.whiteLists);
                GetChecks(grGGSCheckedListBox, group.ggs);
                GetChecks(grDfCheckedListBox, group.df);
                image.groupAL.changes[grIdx] = true;
            }
            // Marks the whole image changed and refreshes the main form's views.
            image.Changed = true;
            mainForm.RefreshEvery();
            return true;
        }

        private void applyButton_Click(object sender, System.EventArgs e)
        {
            // Nothing is written when Changed is false; Reload after a successful save re-reads
            // the image and resets the baseline, so closing later does not ask again.
            if (Changed() && Apply())
                Reload();
        }

        private void okButton_Click(object sender, System.EventArgs e)
        {
            // When Apply fails the form stays open with the edits kept.
            if (Changed())
            {
                if (Apply())
                {
                    // The baseline is reset before Close so that TALForm_Closing's Sure sees no
                    // change and does not ask again.
                    listsChanged = false;
                    Params.ResetStartParams();
                    Close();
                }
                return;
            }
            Close();
        }

        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            // Resetting the baseline makes Sure report no change, so Cancel closes without asking
            // and the edits are dropped.
            listsChanged = false;
            Params.ResetStartParams();
            Close();
        }

        /// <summary>
        /// false when the user cancels or saving fails, so closing or moving to another line
        /// stops.
        /// </summary>
        private bool Sure()
        {
            // Yes saves and stops on a failed save, No drops the edits and goes on, Cancel keeps
            // the form on the current line.
            if (Changed())
            {
                DialogResult res = MessageBox.Show("Сохранить внесенные изменения?", "", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (res == DialogResult.Yes)
                    return Apply();
                if (res == DialogResult.Cancel)
                    return false;
            }
            return true;
        }

        private void TALForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Closing stops when the user cancels or the save fails, and the form keeps focus.
            if (!Sure())
            {
                e.Cancel = true;
                Focus();
                return;
            }
            // Only a close that goes ahead restores the main list view's selection for "AnalogAL",
            // using options.autoShift.
            mainForm.RestoreListView1Idx(atsList.options.autoShift, "AnalogAL");
        }

        /// <summary>
        /// Shows line appNum; in the AL list the row of the line becomes the one restored when the
        /// window closes.
        /// </summary>
        private void MoveTo(int appNum)
        {
            // Sure runs before tableNum changes, so unsaved edits are saved to the line they
            // belong to.
            if (!Sure())
                return;
            tableNum = appNum;
            // The main list's row for the new line becomes listViewIdx only when the list holds
            // the "AnalogAL" view; rows are matched by their Tag string.
            if (mainForm.listView1.Tag == "AnalogAL")
                foreach (ListViewItem item in mainForm.listView1.Items)
                    if ((string)item.Tag == appNum.ToString())
                        mainForm.listViewIdx = item.Index;
            Reload();
        }

        private void next_Click(object sender, System.EventArgs e)
        {
            // idx + 1 is in range only because SetButtonsOptions disables next at the last record.
            MoveTo(System.Convert.ToInt32(atsList.currentATSData.al.userArray[idx + 1].thisPort.appNum));
        }

        private void previous_Click(object sender, System.EventArgs e)
        {
            // idx - 1 is in range only because SetButtonsOptions disables previous at the first
            // record.
            MoveTo(System.Convert.ToInt32(atsList.currentATSData.al.userArray[idx - 1].thisPort.appNum));
        }

        private void nextInGroup_Click(object sender, System.EventArgs e)
        {
            // The step uses the position of tableNum in grList; the button is enabled only when
            // that position has a successor.
            MoveTo(grList[grList.IndexOf(tableNum) + 1]);
        }

        private void previousInGroup_Click(object sender, System.EventArgs e)
        {
            // The button is enabled only when tableNum has a predecessor in grList.
            MoveTo(grList[grList.IndexOf(tableNum) - 1]);
        }

        private void ShowGroupButton_Click(object sender, System.EventArgs e)
        {
            // Lists the group's lines comma-separated, such as "10, 12, 15", titled with group
            // number grIdx + 10 and its name; an empty group gets its own message.
            string s = "";
            foreach (int appNum in grList)
                s += (s == "" ? "" : ", ") + appNum;
            MessageBox.Show(s == "" ? "В группе нет АЛ." : s, "АЛ группы " + (grIdx + 10) + " " + label4.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
