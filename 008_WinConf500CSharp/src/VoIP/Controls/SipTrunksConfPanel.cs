/*
 * Lays out 20 editable rows of SIP trunk settings, each with an RTP port and an echo cancellation
 * flag, ten rows per column, and moves their values to and from the SipTrunksConf held in
 * VoipUserStruct. LoadData fills the rows through Refresh and then calls ResetFormParams. Apply
 * copies the rows back into a new 20-entry trunk array and calls ResetFormParams again, and
 * Changed defers to _params. CheckFields looks for rows that share a port and returns an error
 * text or an empty string. VoipUserStruct must be set before LoadData or Apply, since both read
 * it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TATSData.TIPSettings;
using WinConf500_CSharp.VoIP.SipTrunks;

namespace WinConf500_CSharp.VoIP.Controls
{
    public partial class SipTrunksConfPanel : UserControl, IVoipPanel
    {
        /// <summary>
        /// Holds one entry per row in index order 0 to 19; Refresh and Apply pair entry i with
        /// trunk i.
        /// </summary>
        List<SipTrunkLine> _sipTrunkLines;

        TUserStruct _voipUserStruct;
        FormParams _params;

        #region Properties

        List<SipTrunkLine> SipTrunkLines
        {
            get { return _sipTrunkLines; }
            set { _sipTrunkLines = value; }
        }

        public TUserStruct VoipUserStruct
        {
            get { return _voipUserStruct; }
            set { _voipUserStruct = value; }
        }

        #endregion

        #region Constructors
        public SipTrunksConfPanel()
        {
            InitializeComponent();
            _sipTrunkLines = new List<SipTrunkLine>();
            // The panel passes itself to FormParams, and Changed and ResetFormParams only forward
            // to this object.
            _params = new FormParams(this);
            // Runs after InitializeComponent because it adds the rows into the split containers'
            // Panel2 and overwrites the default button's TabIndex.
            CreateSipTrunkControls();
        }
        #endregion

        #region Methods(public)
        /// <summary>
        /// Compares each row's port with every row's port. At the first row whose port appears more
        /// than once, it returns a message listing the index of every row with that port, in list
        /// order. For example, rows 2 and 5 both set to 7072 give a message ending in "2, 5". An
        /// empty string means that no two rows share a port.
        /// </summary>
        public string CheckFields()
        {
            string retVal;

            foreach (SipTrunkLine line in _sipTrunkLines)
            {
                var badLines = _sipTrunkLines.FindAll((l) => l.RtpNumUpDown.Value == line.RtpNumUpDown.Value);

                if (badLines.Count > 1)
                {
                    retVal = "Недопустимое совпадение портов в транках " + badLines[0].Index;

                    for (int i = 1; i < badLines.Count; i++)
                        retVal += ", " + badLines[i].Index;

                    return retVal;
                }
            }
            return string.Empty;
        }

        void CreateSipTrunkControls()
        {
            try
            {
                int linesCount = 20;

                // Rows use tab indexes 0 to 39, so giving the button 40 puts it after every row in
                // tab order.
                sipDefaultButton.TabIndex = linesCount * 2;

                for (int i = 0; i < linesCount; i++)
                {
                    SipTrunkLine line = new SipTrunkLine();
                    // Setting Index fills in the label text, tab order and position, so the
                    // controls are placed before they join a panel.
                    line.Index = i;
                    _sipTrunkLines.Add(line);
                    // Rows 0 to 9 go into the left container and rows 10 to 19 into the right one.
                    if (i < linesCount / 2)
                        splitContainer1.Panel2.Controls.AddRange(line.Controls.ToArray());
                    else
                        splitContainer2.Panel2.Controls.AddRange(line.Controls.ToArray());
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Copies the port and echo flag of trunk i into row i. A port outside 1 to 65534 makes the
        /// NumericUpDown throw; the catch then ends the loop silently, later rows keep their old
        /// values, and base.Refresh still runs.
        /// </summary>
        public override void Refresh()
        {
            try
            {
                for (int i = 0; i < _sipTrunkLines.Count; i++)
                {
                    _sipTrunkLines[i].RtpNumUpDown.Value = _voipUserStruct.SipTrunksConf.SipTrunks[i].RtpPort;
                    _sipTrunkLines[i].EcCheckBoc.Checked = _voipUserStruct.SipTrunksConf.SipTrunks[i].EnableEC;
                }
            }
            catch
            { }
            base.Refresh();
        }

        /// <summary>
        /// Starts from a fresh SipTrunksConfig of 20 default trunks, overwrites every entry from
        /// the matching row, and then replaces the trunk array in the user struct with it.
        /// ResetFormParams is reached only if nothing threw; otherwise the exception text appears
        /// in a message box.
        /// </summary>
        public void Apply()
        {
            try
            {
                SipTrunksConfig sipTrunksConf = new SipTrunksConfig();

                for (int i = 0; i < 20; i++)
                {
                    sipTrunksConf.SipTrunks[i].RtpPort = (int)_sipTrunkLines[i].RtpNumUpDown.Value;
                    sipTrunksConf.SipTrunks[i].EnableEC = _sipTrunkLines[i].EcCheckBoc.Checked;
                }
                _voipUserStruct.SipTrunksConf.SipTrunks = sipTrunksConf.SipTrunks;
                ResetFormParams();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Неизвестная ошибка при сохранении настроек sip-транков", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Sets each row to port 7070 plus its index with echo cancellation on, which matches the
        /// SipTrunksConfig defaults; for example, row 7 gets 7077. Nothing is stored until Apply
        /// runs.
        /// </summary>
        private void sipDefaultButton_Click(object sender, EventArgs e)
        {
            foreach (SipTrunkLine line in _sipTrunkLines)
            {
                line.RtpNumUpDown.Value = 7070 + line.Index;
                line.EcCheckBoc.Checked = true;
            }
        }

        #endregion

        #region IVoipPanel Members

        public bool Changed()
        {
            return _params.Changed();
        }

        public void ResetFormParams()
        {
            _params.ResetStartParams();
        }

        /// <summary>
        /// ResetFormParams runs after Refresh, so it sees rows that are already filled from
        /// VoipUserStruct.
        /// </summary>
        public void LoadData()
        {
            Refresh();
            ResetFormParams();
        }

        /// <summary>
        /// This explicit interface member forwards to Control.BringToFront on the panel.
        /// </summary>
        void IVoipPanel.BringToFront()
        {
            this.BringToFront();
        }

        #endregion

        #region Классы, структуры

        /// <summary>
        /// Bundles the number label, port spinner and echo checkbox of one row. The panel adds the
        /// Controls list to a container and reads the spinner and checkbox directly.
        /// </summary>
        class SipTrunkLine
        {
            private const int Margin = 26;
            System.Windows.Forms.Label _numberLabel;
            System.Windows.Forms.NumericUpDown _rtpNumUpDown;
            System.Windows.Forms.CheckBox _ecCheckBoc;
            List<Control> _controls;
            int _index;

            #region Properties

            public System.Windows.Forms.Label NumberLabel
            {
                get { return _numberLabel; }
            }

            public System.Windows.Forms.NumericUpDown RtpNumUpDown
            {
                get { return _rtpNumUpDown; }
            }

            public System.Windows.Forms.CheckBox EcCheckBoc
            {
                get { return _ecCheckBoc; }
            }

            public List<Control> Controls
            {
                get { return _controls; }
            }

            public int Index
            {
                get { return _index; }
                // Every assignment renumbers and repositions the row through Refresh.
                set { _index = value; Refresh(); }
            }

            #endregion

            #region Constructors
            public SipTrunkLine()
            {
                _controls = new List<Control>();

                _numberLabel = new System.Windows.Forms.Label();
                _numberLabel.AutoSize = true;

                _rtpNumUpDown = new System.Windows.Forms.NumericUpDown();
                // Allowed ports are 1 to 65534; assigning a Value outside this range throws.
                _rtpNumUpDown.Minimum = 1;
                _rtpNumUpDown.Maximum = 65534;
                _rtpNumUpDown.Value = 7070;
                _rtpNumUpDown.Size = new Size(60, 20);

                _ecCheckBoc = new System.Windows.Forms.CheckBox();
                _ecCheckBoc.AutoSize = true;
                _ecCheckBoc.Text = "";

                _controls.Add(_numberLabel);
                _controls.Add(_rtpNumUpDown);
                _controls.Add(_ecCheckBoc);
            }
            #endregion

            #region Methods

            /// <summary>
            /// Derives the label text, tab order and position from _index. Rows 10 and up start
            /// again at the top because they sit in the second column. For example, index 13 uses
            /// row 3, so the spinner goes to y = 7 + 3 * 26 = 85 and gets tab indexes 26 and 27.
            /// </summary>
            void Refresh()
            {
                try
                {
                    _numberLabel.Text = _index.ToString();
                    _rtpNumUpDown.TabIndex = _index * 2;
                    _ecCheckBoc.TabIndex = _rtpNumUpDown.TabIndex + 1;

                    if (_index < 10)
                    {
                        _numberLabel.Location = new Point(17, 9 + _index * Margin);
                        _rtpNumUpDown.Location = new Point(46, 7 + _index * Margin);
                        _ecCheckBoc.Location = new Point(135, 9 + _index * Margin);
                    }
                    else
                    {
                        _numberLabel.Location = new Point(17, 9 + (_index - 10) * Margin);
                        _rtpNumUpDown.Location = new Point(46, 7 + (_index - 10) * Margin);
                        _ecCheckBoc.Location = new Point(135, 9 + (_index - 10) * Margin);
                    }
                }
                catch
                { }
            }

            #endregion
        }

        #endregion
    }
}
