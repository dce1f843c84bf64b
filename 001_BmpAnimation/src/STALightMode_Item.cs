/*
 * Provides a row control for choosing how an LED lights. It combines a clickable colour label that
 * toggles red and green, a name label, and an AnimatedComboBox listing fourteen patterns, each
 * previewed as an animation. Each pattern is an En_LightMode value: IxToMode and ModeToIx
 * translate between that value and the combo position, DSeq holds each mode's step durations, and
 * ASeq holds the image shown at each step (mode for red, mode plus 16 for green). The constructor
 * fills these tables, builds the controls and then builds one item per position, and
 * LightModeChanged rewrites every item's frames when the colour changes. STA_LED_Mode pairs a mode
 * with a colour and compares them by value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BmpAnimation
{
    /// <summary>
    /// Numeric values index DSeq, ASeq and ModeToIx directly. Members count up from 0 to 12 and
    /// Flashing_2_2sec_long jumps to 15, so 13 and 14 have no member.
    /// </summary>
    public enum En_LightMode
    {
        /// <summary>
        /// Led Off
        /// </summary>
        Off,
        /// <summary>
        /// Led On
        /// </summary>
        On,
        Meanddr_2sec,
        Meanddr_1sec,
        /// <summary>
        /// 2 погасания на фоне непрерывного горения
        /// </summary>
        Dip_1sec_2sec,

        Meanddr_0p25sec,
        Flashing_1_2sec,
        Meanddr_0p125sec,
        Flashing_0p5_1sec,

        Meanddr_4sec,
        Meanddr_0p5sec,
        Flashing_2_4sec,
        Flashing_1_2sec_long,
        Flashing_2_2sec_long = 15,
    }

    public enum En_LightColor
    {
        red,
        green,
    };

    public class STALightMode_Item : UserControl
    {
        /// <summary>
        /// Key for ColorChanged in the control's Events list; because it is static, one object
        /// serves every instance.
        /// </summary>
        private static readonly object color_changed = new object();
        /// <summary>
        /// Colour state: true means green and false (the default) means red. It selects between the
        /// two halves of ASeq.
        /// </summary>
        private bool m_bGreen = false;

        private System.ComponentModel.IContainer components = null;
        private Label ModeNameLabel;
        private Panel panel1;
        private Label colorLabel;
        private AnimatedComboBox LightModeCombo;
        private ImageList images;
        private ToolTip toolTip1;

        [Description("Event on Click to Color Label")]
        [EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true)]
        [Category("STALightMode_Item")]
        public event System.EventHandler ColorChanged
        {
            add { Events.AddHandler(color_changed, value); }
            remove { Events.RemoveHandler(color_changed, value); }
        }

        /// <summary>
        /// Toggles the colour, rewrites the item frames and then raises ColorChanged. Only this
        /// click raises the event; setting LightModeColor from code changes the colour silently.
        /// </summary>
        private void colorLabel_Click(object sender, EventArgs e)
        {
            m_bGreen = !m_bGreen;
            LightModeChanged();

            EventHandler cc = (EventHandler)Events[color_changed];
            if (cc != null)
                cc(this, e);
        }

        [Description("Name of Light Mode")]
        [EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true)]
        [Category("STALightMode_Item")]
        public override string Text
        {
            get
            {
                return ModeNameLabel.Text;
            }
            set
            {
                // The text lives in ModeNameLabel, and each assignment refreshes its tooltip to
                // match.
                ModeNameLabel.Text = value;
                toolTip1.SetToolTip(ModeNameLabel, ModeNameLabel.Text);
            }
        }

        public En_LightMode LightModeNum
        {
            get
            {
                // Example: combo position 7 gives IxToMode[7] = 9, which is Meanddr_4sec.
                return (En_LightMode)IxToMode[LightModeCombo.SelectedIndex];
            }
            set
            {
                // ModeToIx inverts IxToMode, so Meanddr_4sec (9) gives position 7. The memberless
                // values 13 and 14 map to positions 1 and 5, which read back as On and
                // Meanddr_0p25sec.
                LightModeCombo.SelectedIndex = ModeToIx[(int)value];
            }
        }

        public En_LightColor LightModeColor
        {
            get
            {
                if (m_bGreen)
                    return En_LightColor.green;
                else
                    return En_LightColor.red;
            }
            set
            {
                if (value == En_LightColor.green)
                    m_bGreen = true;
                else
                    m_bGreen = false;

                LightModeChanged();
            }
        }

        private void LightModeChanged()
        {

            if (m_bGreen)
            {
                colorLabel.Text = "Green";
                colorLabel.ForeColor = Color.Green;

                // Only the frame lists change and the delay lists stay as built, which works
                // because each red and green sequence has the same length. For example, position 2
                // holds mode 7, so its frames become ASeq[23] = {2, 0}.
                for (int i = 0; i < LightModeCombo.Items.Count; i++)
                {
                    // List.AddRange copies the elements, so later edits to an item never alter the
                    // shared ASeq arrays, several of which serve more than one mode.
                    LightModeCombo.Items[i].AnimationSequence.Clear();
                    LightModeCombo.Items[i].AnimationSequence.AddRange(ASeq[IxToMode[i] + 16]);
                }
            }
            else
            {
                colorLabel.Text = "Red";
                colorLabel.ForeColor = Color.Red;

                for (int i = 0; i < LightModeCombo.Items.Count; i++)
                {
                    LightModeCombo.Items[i].AnimationSequence.Clear();
                    LightModeCombo.Items[i].AnimationSequence.AddRange(ASeq[IxToMode[i]]);
                }
            }
            // Reassigning SelectedIndex makes the combo reload its shown animation from the
            // rewritten item, so the preview takes the new colour. It passes through position 0
            // before returning to the saved position.
            int index = LightModeCombo.SelectedIndex;
            LightModeCombo.SelectedIndex = 0;
            LightModeCombo.SelectedIndex = index;
        }

        /// <summary>
        /// Maps combo position to mode value, and its fourteen entries fix the order of the list:
        /// Off and On first, then the Meanddr modes from 0p125sec to 4sec, then the dip and
        /// flashing modes.
        /// </summary>
        private int[] IxToMode =  new int[] { (int)En_LightMode.Off, (int)En_LightMode.On, (int)En_LightMode.Meanddr_0p125sec, 
                                                    (int)En_LightMode.Meanddr_0p25sec, (int)En_LightMode.Meanddr_0p5sec,(int)En_LightMode.Meanddr_1sec,
                                                (int)En_LightMode.Meanddr_2sec, (int)En_LightMode.Meanddr_4sec, (int)En_LightMode.Dip_1sec_2sec, 
                                                (int)En_LightMode.Flashing_1_2sec_long, (int)En_LightMode.Flashing_0p5_1sec, (int)En_LightMode.Flashing_1_2sec,
                                                (int)En_LightMode.Flashing_2_2sec_long,(int)En_LightMode.Flashing_2_4sec};

        /// <summary>
        /// Maps mode value to combo position for indices 0 to 15, and is the inverse of IxToMode
        /// for every defined member.
        /// </summary>
        private int[] ModeToIx = new int[] { 0, 1, 6, 5, 8, 3, 11, 2, 10, 7, 4, 13, 9, 1, 5, 12 };

        /// <summary>
        /// Holds the step durations for each mode value. For the timed modes the total matches the
        /// period in the mode's name, e.g. Meanddr_2sec gives 1000 + 1000 = 2000 and
        /// Flashing_0p5_1sec gives 62 + 63 + 62 + 63 + 62 + 688 = 1000.
        /// </summary>
        private int[][] DSeq = new int[16][];
        private int[] DSeq0 = new int[] { 1000 };
        private int[] DSeq1 = new int[] { 1000 };
        private int[] DSeq2 = new int[] { 1000, 1000 };
        private int[] DSeq3 = new int[] { 500, 500 };
        private int[] DSeq4 = new int[] { 250, 250, 250, 1250 };
        private int[] DSeq5 = new int[] { 125, 125 };
        private int[] DSeq6 = new int[] { 125, 125, 125, 125, 125, 1375 };
        private int[] DSeq7 = new int[] { 62, 63 };
        private int[] DSeq8 = new int[] { 62, 63, 62, 63, 62, 688 };
        private int[] DSeq9 = new int[] { 2000, 2000 };
        private int[] DSeq10 = new int[] { 250, 250 };
        private int[] DSeq11 = new int[] { 250, 250, 250, 250, 250, 2750 };
        private int[] DSeq12 = new int[] { 250, 250, 250, 1250 };
        private int[] DSeq15 = new int[] { 250, 250, 250, 250, 250, 750 };

        /// <summary>
        /// Holds the image index shown at each step, one per DSeq entry. By the key names set on
        /// the image list, 0 is Off_lamp, 1 is Red_lamp and 2 is Green_lamp. Slots 16 to 31 repeat
        /// slots 0 to 15 with 1 replaced by 2.
        /// </summary>
        private int[][] ASeq = new int[32][];
        private int[] ASeq0 = new int[] { 0 };
        private int[] ASeq1 = new int[] { 1 };
        private int[] ASeq2 = new int[] { 1, 0 };
        private int[] ASeq4 = new int[] { 0, 1, 0, 1 };
        private int[] ASeq6 = new int[] { 1, 0, 1, 0, 1, 0 };
        private int[] ASeq12 = new int[] { 1, 0, 1, 0 };
        private int[] ASeq16 = new int[] { 0 };
        private int[] ASeq17 = new int[] { 2 };
        private int[] ASeq18 = new int[] { 2, 0 };
        private int[] ASeq20 = new int[] { 0, 2, 0, 2 };
        private int[] ASeq22 = new int[] { 2, 0, 2, 0, 2, 0 };
        private int[] ASeq28 = new int[] { 2, 0, 2, 0 };

        public STALightMode_Item()
        {
            // The tables are filled before InitializeComponent and before the item loop below,
            // which reads them.
            DSeq[0] = DSeq0;
            DSeq[1] = DSeq1;
            DSeq[2] = DSeq2;
            DSeq[3] = DSeq3;
            DSeq[4] = DSeq4;
            DSeq[5] = DSeq5;
            DSeq[6] = DSeq6;
            DSeq[7] = DSeq7;
            DSeq[8] = DSeq8;
            DSeq[9] = DSeq9;
            DSeq[10] = DSeq10;
            DSeq[11] = DSeq11;
            DSeq[12] = DSeq12;
            // Slots 13 and 14 have no mode of their own and reuse the On and Meanddr_0p25sec
            // sequences, matching ModeToIx.
            DSeq[13] = DSeq1;
            DSeq[14] = DSeq5;
            DSeq[15] = DSeq15;
            ASeq[0] = ASeq0;
            ASeq[1] = ASeq1;
            ASeq[2] = ASeq2;
            ASeq[3] = ASeq2;
            ASeq[4] = ASeq4;
            ASeq[5] = ASeq2;
            ASeq[6] = ASeq6;
            ASeq[7] = ASeq2;
            ASeq[8] = ASeq6;
            ASeq[9] = ASeq2;
            ASeq[10] = ASeq2;
            ASeq[11] = ASeq6;
            ASeq[12] = ASeq12;
            ASeq[13] = ASeq1;
            ASeq[14] = ASeq2;
            ASeq[15] = ASeq6;
            ASeq[16] = ASeq16;
            ASeq[17] = ASeq17;
            ASeq[18] = ASeq18;
            ASeq[19] = ASeq18;
            ASeq[20] = ASeq20;
            ASeq[21] = ASeq18;
            ASeq[22] = ASeq22;
            ASeq[23] = ASeq18;
            ASeq[24] = ASeq22;
            ASeq[25] = ASeq18;
            ASeq[26] = ASeq18;
            ASeq[27] = ASeq22;
            ASeq[28] = ASeq28;
            ASeq[29] = ASeq17;
            ASeq[30] = ASeq18;
            ASeq[31] = ASeq22;

            // Creates images and LightModeCombo, both of which the item loop needs.
            InitializeComponent();

            // Display names are indexed by mode value, so entries 13 and 14, which have no mode,
            // are empty.
            string[] lms = new string[] { "Светодиод погашен", "Светодиод зажжен", "Меандр с периодом 2 секунды",
                                                "Меандр с периодом 1 секунда", "2 погасания на фоне непрерывного горения, период 2 сек",
                                                "Меандр с периодом 0.25 секунды", "3 вспышки и пауза, период 2 секунды", "Меандр с периодом 0.125 секунды", 
                                                "3 коротких вспышки и пауза, период 1 секунда", "Меандр с периодом 4 секунды",
                                                "Меандр с периодом 0.5 секунды", "3 длинных вспышки и пауза, период 4 секунды",
                                                "2 длинных вспышки и пауза, период 2 секунды",
                                                "",
                                                "",
                                                "3 длинных вспышки и пауза, период 2 секунды"};
            // Builds one item per combo position (fourteen, the length of IxToMode), taking its
            // name, delays and frames from that position's mode value. Items start red because the
            // red half of ASeq is used.
            for (int i = 0; i < 14; i++)
            {
                BmpAnimationWithLabel bwl = new BmpAnimationWithLabel();
                bwl.ImageList = images;
                bwl.Text = lms[IxToMode[i]];
                bwl.DelayConst = false;
                bwl.DelaySequence.AddRange(DSeq[IxToMode[i]]);
                bwl.AnimationSequence.AddRange(ASeq[IxToMode[i]]);
                // LastFrame is the final step index, e.g. 5 for a six-step flashing mode.
                bwl.LastFrame = ASeq[IxToMode[i]].Length - 1;
                bwl.TabIndex = i;
                bwl.TabStop = true;
                bwl.AutoSize = true;
                // Adding to the list returned by Items does not go through its setter, so nothing
                // is shown until SelectedIndex is set below.
                LightModeCombo.Items.Add(bwl);
            }

            // Loads position 0, Off, into the preview. The earlier SelectedIndex = 0 in
            // InitializeComponent ran with an empty list and loaded nothing.
            LightModeCombo.SelectedIndex = 0;
            toolTip1.SetToolTip(ModeNameLabel, ModeNameLabel.Text);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STALightMode_Item));
            this.panel1 = new System.Windows.Forms.Panel();
            this.ModeNameLabel = new System.Windows.Forms.Label();
            this.LightModeCombo = new AnimatedComboBox();
            this.colorLabel = new System.Windows.Forms.Label();
            this.images = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.ModeNameLabel);
            this.panel1.Controls.Add(this.LightModeCombo);
            this.panel1.Controls.Add(this.colorLabel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(300, 25);
            this.panel1.TabIndex = 2;
            // 
            // ModeNameLabel
            // 
            this.ModeNameLabel.AutoSize = true;
            this.ModeNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ModeNameLabel.Location = new System.Drawing.Point(100, 2);
            this.ModeNameLabel.Name = "ModeNameLabel";
            this.ModeNameLabel.Size = new System.Drawing.Size(129, 15);
            this.ModeNameLabel.TabIndex = 0;
            this.ModeNameLabel.Text = "Режим свечения СТА";
            this.ModeNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LightModeCombo
            // 
            this.LightModeCombo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.LightModeCombo.ButtonWidth = 15;
            this.LightModeCombo.Location = new System.Drawing.Point(61, 2);
            this.LightModeCombo.Name = "LightModeCombo";
            this.LightModeCombo.SelectedIndex = 0;
            this.LightModeCombo.Size = new System.Drawing.Size(34, 20);
            this.LightModeCombo.TabIndex = 3;
            // 
            // colorLabel
            // 
            this.colorLabel.Dock = System.Windows.Forms.DockStyle.Left;
            this.colorLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.colorLabel.ForeColor = System.Drawing.Color.Red;
            this.colorLabel.Location = new System.Drawing.Point(0, 0);
            this.colorLabel.Name = "colorLabel";
            this.colorLabel.Size = new System.Drawing.Size(61, 23);
            this.colorLabel.TabIndex = 2;
            this.colorLabel.Text = "Red";
            this.colorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.colorLabel.Click += new System.EventHandler(this.colorLabel_Click);
            // 
            // images
            // 
            this.images.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("images.ImageStream")));
            this.images.TransparentColor = System.Drawing.Color.Transparent;
            this.images.Images.SetKeyName(0, "Off_lamp.bmp");
            this.images.Images.SetKeyName(1, "Red_lamp.bmp");
            this.images.Images.SetKeyName(2, "Green_lamp.bmp");
            // 
            // STALightMode_Item
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "STALightMode_Item";
            this.Size = new System.Drawing.Size(300, 25);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// A value pair of a light mode and a colour.
    /// </summary>
    public struct STA_LED_Mode
    {
        public En_LightMode mode;
        public En_LightColor color;

        public static bool operator !=(STA_LED_Mode s1, STA_LED_Mode s2)
        {
            // Two values differ as soon as either field differs.
            if (s1.color != s2.color) return true;
            if (s1.mode != s2.mode) return true;
            return false;
        }

        public static bool operator ==(STA_LED_Mode s1, STA_LED_Mode s2)
        {
            if (s1.color != s2.color) return false;
            if (s1.mode != s2.mode) return false;
            return true;
        }

        public override bool Equals(Object obj)
        {
            // Anything that is not an STA_LED_Mode, including null, compares unequal.
            return obj is STA_LED_Mode && this == (STA_LED_Mode)obj;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
