/*
 * Holds the state of the TAllSysForm dialog: public references to a TATSList and a MainForm, a
 * FormParams helper built from the form itself, a write flag, fixed-size bool, int, string and
 * double arrays, and the controls declared in the designer region (radio buttons, check boxes,
 * text boxes, domain up-downs, preset buttons). The constructor runs InitializeComponent first and
 * only then builds FormParams, so the helper always gets a form whose designer setup has finished.
 * Dispose releases the optional components container before handing off to the base Form.
 */
using System.ComponentModel;
using System.Windows.Forms;
using NetworkControls;

namespace WinConf500_CSharp
{
	public partial class TAllSysForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Public, and the constructor never sets it, so it stays null until a caller assigns it;
		/// code that uses it has to run after that assignment or it will dereference null.
		/// </summary>
		public TATSList atsList;

        /// <summary>
        /// Public and left null by the constructor, like atsList; a caller has to set it before any
        /// code that reads it.
        /// </summary>
        public MainForm mainForm;

        /// <summary>
        /// Made exactly once, in the constructor, with this form as its argument; it is private, so
        /// only members of this class reach it.
        /// </summary>
        FormParams Params;

        /// <summary>
        /// Starts false: the constructor does not touch it, so any other value comes from later
        /// assignments.
        /// </summary>
        bool write;

        /// <summary>
        /// Allocated with the form, twelve entries, each false at first; the length is fixed, so
        /// indexing from 12 upward throws IndexOutOfRangeException.
        /// </summary>
        bool[] firstb = new bool[12];

        /// <summary>
        /// Four ints, each zero at first; valid indices are 0 through 3.
        /// </summary>
        int[] firsti = new int[4]; 

        /// <summary>
        /// Two string slots, each null until assigned, so reading one before it is filled yields
        /// null rather than an empty string.
        /// </summary>
        string[] firsts = new string[2]; 

        /// <summary>
        /// Its length follows the constant in TATSData.TAllSys, so changing that constant resizes
        /// this array with it; every entry starts at 0.0.
        /// </summary>
        double[] firstw = new double[TATSData.TAllSys.WEAKNESS_QUANTITY];

		#region <<*** Windows Forms Designer generated fields ***>>

		/// <summary>
		/// Code refers to these controls through these field names, so renaming one means updating
		/// every place that uses it as well.
		/// </summary>
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.GroupBox numerationPlaneGroupBox;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton appNum3DigitRadioButton;
		private System.Windows.Forms.RadioButton appNum4DigitRadioButton;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton prg3DigitRadioButton;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.RadioButton direct4DigitsRadioButton;
		private System.Windows.Forms.RadioButton direct3DigitsRadioButton;
		private System.Windows.Forms.RadioButton direct2DigitsRadioButton;
		private System.Windows.Forms.RadioButton prg5DigitRadioButton;
		private System.Windows.Forms.RadioButton prg4DigitRadioButton;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox mgTextBox;
		private System.Windows.Forms.TextBox mnTextBox;
		private System.Windows.Forms.RadioButton extNum3DigitsRadioButton;
		private System.Windows.Forms.RadioButton extNum4DigitsRadioButton;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.CheckBox uniformlySLCheckBox;
		private System.Windows.Forms.CheckBox longRingCheckBox;
		private System.Windows.Forms.CheckBox redirectByAnotherDayCheckBox;
		private System.Windows.Forms.CheckBox SilentSLCallInTalkCheckBox;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.CheckBox autoDeletingCheckBox;
		private System.Windows.Forms.CheckBox mgMNCallWrCheckBox;
		private System.Windows.Forms.CheckBox outCallWrCheckBox;
		private System.Windows.Forms.CheckBox appConfigWrCheckBox;
		private System.Windows.Forms.CheckBox inCallWrCheckBox;
		private System.Windows.Forms.CheckBox innerCallWrCheckBox;
		private System.Windows.Forms.CheckBox tarifOnCheckBox;
		private System.Windows.Forms.CheckBox disaStyleCheckBox;
		private System.Windows.Forms.Button acceptButton;
		private System.Windows.Forms.Button presetButton4;
		private System.Windows.Forms.Button presetButton3;
		private System.Windows.Forms.Button presetButton2;
		private System.Windows.Forms.Button presetButton1;
		private System.Windows.Forms.Label label69;
		private System.Windows.Forms.Label label74;
		private System.Windows.Forms.Label label70;
		private System.Windows.Forms.Label label73;
		private System.Windows.Forms.Label label68;
		private System.Windows.Forms.Label label72;
		private System.Windows.Forms.Label label67;
		private System.Windows.Forms.Label label71;
		private System.Windows.Forms.DomainUpDown domainUpDown33;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.DomainUpDown domainUpDown34;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.DomainUpDown domainUpDown35;
		private System.Windows.Forms.Label label37;
		private System.Windows.Forms.DomainUpDown domainUpDown36;
		private System.Windows.Forms.Label label38;
		private System.Windows.Forms.DomainUpDown domainUpDown37;
		private System.Windows.Forms.Label label39;
		private System.Windows.Forms.DomainUpDown domainUpDown38;
		private System.Windows.Forms.Label label40;
		private System.Windows.Forms.DomainUpDown domainUpDown39;
		private System.Windows.Forms.Label label41;
		private System.Windows.Forms.DomainUpDown domainUpDown40;
		private System.Windows.Forms.Label label42;
		private System.Windows.Forms.DomainUpDown domainUpDown41;
		private System.Windows.Forms.Label label43;
		private System.Windows.Forms.DomainUpDown domainUpDown42;
		private System.Windows.Forms.Label label44;
		private System.Windows.Forms.DomainUpDown domainUpDown43;
		private System.Windows.Forms.Label label45;
		private System.Windows.Forms.DomainUpDown domainUpDown44;
		private System.Windows.Forms.Label label46;
		private System.Windows.Forms.DomainUpDown domainUpDown45;
		private System.Windows.Forms.Label label47;
		private System.Windows.Forms.DomainUpDown domainUpDown46;
		private System.Windows.Forms.Label label48;
		private System.Windows.Forms.DomainUpDown domainUpDown47;
		private System.Windows.Forms.Label label49;
		private System.Windows.Forms.DomainUpDown domainUpDown48;
		private System.Windows.Forms.Label label50;
		private System.Windows.Forms.DomainUpDown domainUpDown49;
		private System.Windows.Forms.Label label51;
		private System.Windows.Forms.DomainUpDown domainUpDown50;
		private System.Windows.Forms.Label label52;
		private System.Windows.Forms.DomainUpDown domainUpDown51;
		private System.Windows.Forms.Label label53;
		private System.Windows.Forms.DomainUpDown domainUpDown52;
		private System.Windows.Forms.Label label54;
		private System.Windows.Forms.DomainUpDown domainUpDown53;
		private System.Windows.Forms.Label label55;
		private System.Windows.Forms.DomainUpDown domainUpDown54;
		private System.Windows.Forms.Label label56;
		private System.Windows.Forms.DomainUpDown domainUpDown55;
		private System.Windows.Forms.Label label57;
		private System.Windows.Forms.DomainUpDown domainUpDown56;
		private System.Windows.Forms.Label label58;
		private System.Windows.Forms.DomainUpDown domainUpDown57;
		private System.Windows.Forms.Label label59;
		private System.Windows.Forms.DomainUpDown domainUpDown58;
		private System.Windows.Forms.Label label60;
		private System.Windows.Forms.DomainUpDown domainUpDown59;
		private System.Windows.Forms.Label label61;
		private System.Windows.Forms.DomainUpDown domainUpDown60;
		private System.Windows.Forms.Label label62;
		private System.Windows.Forms.DomainUpDown domainUpDown61;
		private System.Windows.Forms.Label label63;
		private System.Windows.Forms.DomainUpDown domainUpDown62;
		private System.Windows.Forms.Label label64;
		private System.Windows.Forms.DomainUpDown domainUpDown63;
		private System.Windows.Forms.Label label65;
		private System.Windows.Forms.DomainUpDown domainUpDown64;
		private System.Windows.Forms.Label label66;
		private System.Windows.Forms.DomainUpDown domainUpDown17;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.DomainUpDown domainUpDown18;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.DomainUpDown domainUpDown19;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.DomainUpDown domainUpDown20;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.DomainUpDown domainUpDown21;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.DomainUpDown domainUpDown22;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.DomainUpDown domainUpDown23;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.DomainUpDown domainUpDown24;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.DomainUpDown domainUpDown25;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.DomainUpDown domainUpDown26;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.DomainUpDown domainUpDown27;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.DomainUpDown domainUpDown28;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.DomainUpDown domainUpDown29;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.DomainUpDown domainUpDown30;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.DomainUpDown domainUpDown31;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.DomainUpDown domainUpDown32;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.DomainUpDown domainUpDown9;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.DomainUpDown domainUpDown10;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.DomainUpDown domainUpDown11;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.DomainUpDown domainUpDown12;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.DomainUpDown domainUpDown13;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.DomainUpDown domainUpDown14;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.DomainUpDown domainUpDown15;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.DomainUpDown domainUpDown16;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.DomainUpDown domainUpDown5;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.DomainUpDown domainUpDown6;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.DomainUpDown domainUpDown7;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.DomainUpDown domainUpDown8;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.DomainUpDown domainUpDown3;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.DomainUpDown domainUpDown4;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button presetButton5;
		private System.Windows.Forms.Button presetButton6;
		private System.Windows.Forms.Panel panel3;

		#endregion

		/// <summary>
		/// Must be called before the form is shown, since it is the one place that runs
		/// InitializeComponent and creates Params.
		/// </summary>
		public TAllSysForm()
		{
			//
			// Required for Windows Forms Designer support
			//
			InitializeComponent();
            
            // Created after InitializeComponent, so whatever FormParams does with the form it
            // receives happens after the designer setup and not before it.
            Params = new FormParams(this);
		}

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false the call comes from the finalizer, and other managed objects
            // must not be touched there; the null test covers a form whose components container
            // was never created, because the field starts as null.
            if (disposing && (components != null))
            {
                // Releases every component registered with the container in a single call, so they
                // do not each need disposing here.
                components.Dispose();
            }
            // Reached on both paths, so the base Form frees its own window handle and resources
            // even when there is no container to dispose.
            base.Dispose(disposing);
        }

        #region Код автоматически созданный конструктором Windows Form
        /// <summary>
        /// Null at first, which is why Dispose checks it before use; it is only non-null if
        /// something assigns a container to it.
        /// </summary>
        private System.ComponentModel.Container components = null;
        #endregion
	}
}
