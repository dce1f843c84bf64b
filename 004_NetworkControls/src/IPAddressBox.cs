/*
 * Lets the user enter an IPv4 address as four dot-separated blocks of up to three digits. The
 * fixed mask makes each block four characters wide (three digit slots plus a separator), so the
 * caret code divides and multiplies SelectionStart by 4 to find a block and snap to its start.
 * OnPreviewKeyDown moves the caret block by block or pastes, and OnKeyDown then swallows the same
 * keys so the base control does not act on them as well. Text assigned from outside is padded to
 * the block layout first, and IsCorrect gates ToByteArray.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace NetworkControls
{
    public class IPAddressBox : MaskedTextBox
    {
        /// <summary>
        /// Matches one group from 0 to 255: 255 and 099 match, while 256 and 300 do not. It also
        /// matches an empty group, which the MaskCompleted check in IsCorrect rules out.
        /// </summary>
        const string _bytePattern = @"(25[0-5]?|2[0-4]?[0-9]?|[0-1]?[0-9]{0,2})";
        const string _ipPattern = "^" + _bytePattern + "(\\." + _bytePattern + "){3}$";

        /// <summary>
        /// In the mask, 0 is a required digit and 9 an optional one, so each block needs at least
        /// one digit. The escaped dots are literals at indexes 3, 7 and 11.
        /// </summary>
        const string _defaultMask = @"099\.099\.099\.099";

        #region Public Override Properties

        public string DefaultMask
        {
            get
            {
                return _defaultMask;
            }
        }

        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = NormalizeString(value);
            }
        }
        #endregion

        #region Constructors
        public IPAddressBox()
        {
            this.Mask = _defaultMask;
            Size = new System.Drawing.Size(105, 20);
            this.TextAlign = HorizontalAlignment.Center;
        }
        #endregion

        #region Protected Override Methods
        /// <summary>
        /// Space is never typed into the mask, because OnPreviewKeyDown has already used it to jump
        /// to the next block.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (e.KeyChar == ' ')
            {
                e.Handled = true;
            }
            else
            {
                base.OnKeyPress(e);
            }
        }

        /// <summary>
        /// Arrow keys are marked handled because OnPreviewKeyDown, which runs first, has already
        /// moved the caret by whole blocks. Ctrl+V has its key press suppressed because Paste has
        /// already inserted the clipboard text.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            switch (e.KeyValue)
            {
                case 37: //Left
                    e.Handled = true;
                    break;
                case 39: //Right
                    e.Handled = true;
                    break;
                case 38: //Up
                    e.Handled = true;
                    break;
                case 40: //Down
                    e.Handled = true;
                    break;
                case 86: //V
                    if (e.Control) { e.SuppressKeyPress = true; }
                    break;
            }
            base.OnKeyDown(e);
        }

        /// <summary>
        /// Up and Down are not handled here, so OnKeyDown only swallows them.
        /// </summary>
        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            switch (e.KeyValue)
            {
                case 37: //Left
                    {
                        MoveCoursorLeft();
                        break;
                    }
                case 39: //Right
                    {
                        MoveCoursorRight();
                        break;
                    }
                case 32: //Space
                    {
                        MoveCoursorRight();
                        break;
                    }
                case 86: //V
                    {
                        if (e.Control)
                        {
                            Paste();
                        }
                        break;
                    }
            }
        }

        protected override void OnClick(EventArgs e)
        {
            if (this.SelectionLength > 0) { this.SelectionLength = 0; }
            // Snaps the caret to the start of the clicked block, then moves it past the block's
            // digits. With text "192.168.1  .1  ", a click at 9 gives block 2 and index 8, and
            // OverStepNumber stops at 9, after the "1".
            int _pointerPosition = this.SelectionStart / 4;
            this.SelectionStart = _pointerPosition * 4;
            OverStepNumber();
        }
        /// <summary>
        /// Set default mask if it's not have it
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMaskChanged(EventArgs e)
        {
            // Setting Mask here raises this method again, but on that second call the masks are
            // equal, so it stops.
            if (!Object.Equals(this.Mask, _defaultMask))
            {
                this.Mask = _defaultMask;
            }
        }
        #endregion

        #region Private Methods

        private void MoveCoursorLeft()
        {
            // Moves only when the caret is past the first separator. For example, caret 9 is in
            // block 2, so it goes to 4 and then over the digits of block 1.
            int _coursorBlock = this.SelectionStart / 4;
            if (this.Text.Contains("."))
            {
                if (this.SelectionStart > this.Text.IndexOf('.'))
                {
                    this.SelectionStart = (_coursorBlock - 1) * 4;
                    OverStepNumber();
                }
            }
            else
            {
                if (this.SelectionStart > this.Text.IndexOf('-'))
                {
                    this.SelectionStart = (_coursorBlock - 1) * 4;
                    OverStepNumber();
                }
            }
        }

        private void MoveCoursorRight()
        {
            // Moves only when the caret is at or before the last separator, so it does nothing in
            // the last block. For example, caret 5 is in block 1 and goes to 8.
            int _coursorBlock = this.SelectionStart / 4;
            if (this.Text.Contains("."))
            {
                if (this.SelectionStart <= this.Text.LastIndexOf('.'))
                {
                    this.SelectionStart = (_coursorBlock + 1) * 4;
                    OverStepNumber();
                }
            }
            else
            {
                if (this.SelectionStart <= this.Text.LastIndexOf('-'))
                {
                    this.SelectionStart = (_coursorBlock + 1) * 4;
                    OverStepNumber();
                }
            }
        }

        /// <summary>
        /// Steps the caret right over at most three digits and stops at a separator or blank slot.
        /// Reading past the end of Text throws, and the catch ends the loop.
        /// </summary>
        private void OverStepNumber()
        {
            for (int denyCount = 0; denyCount < 3; denyCount++)
            {
                try
                {
                    if (this.Text[this.SelectionStart] != '.' &&
                        this.Text[this.SelectionStart] != ' ' &&
                        this.Text[this.SelectionStart] != '-')
                    {
                        this.SelectionStart += 1;
                    }
                    else
                    {
                        break;
                    }
                }
                catch
                {
                    break;
                }
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns an empty array when IsCorrect fails or a group does not convert. Each pass cuts
        /// the text at the next separator, and the remainder becomes the last byte. Convert.ToByte
        /// accepts padding spaces, so "192.168.1  .1  " gives 192, 168, 1, 1.
        /// </summary>
        public byte[] ToByteArray()
        {
            string _maskText = this.Text;
            if (!IsCorrect())
            {
                return new byte[] { };
            }

            byte[] _retVal;
            try
            {
                _retVal = new byte[4];
                for (int i = 0; i < _retVal.Length; i++)
                {
                    byte _temp;
                    if (_maskText.Contains("."))
                    {
                        _temp = Convert.ToByte(_maskText.Substring(0, _maskText.IndexOf('.')));
                        _maskText = _maskText.Substring(_maskText.IndexOf('.') + 1, (_maskText.Length - _maskText.IndexOf('.')) - 1);
                    }
                    else if (_maskText.Contains("-"))
                    {
                        _temp = Convert.ToByte(_maskText.Substring(0, _maskText.IndexOf('-')));
                        _maskText = _maskText.Substring(_maskText.IndexOf('-') + 1, (_maskText.Length - _maskText.IndexOf('-')) - 1);
                    }
                    else
                    {
                        _temp = Convert.ToByte(_maskText);
                    }
                    _retVal[i] = _temp;
                }
            }
            catch
            {
                return new byte[] { };
            }
            return _retVal;
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            // Only key codes 97 through 104 are checked. If the caret then sits on a separator, as
            // after a block's third digit, it moves on to the next block.
            if (e.KeyValue > 96 && e.KeyValue < 105)
            {
                try
                {
                    if (this.Text[this.SelectionStart] == '.' || this.Text[this.SelectionStart] == '-')
                    {
                        MoveCoursorRight();
                    }
                }
                catch
                {

                }
            }


            base.OnKeyUp(e);
        }

        private string NormalizeString(string value)
        {
            if (value == null)
            {
                return new IPAddressBox().Text;
            }

            value = value.Replace(" ", "");
            value = value.Replace("-", ".");
            if (!value.Contains("."))
            {
                return value;
            }
            string _tempval = "";
            for (int i = 0; i < value.Length; i++)
            {
                int j = 0;
                for (; j < 3; j++)
                {
                    if (i >= value.Length)
                    {
                        break;
                    }
                    if (value[i] == '.')
                    {
                        break;
                    }
                    _tempval += value[i];
                    i++;
                }
                for (; j < 3; j++)
                {
                    if (i >= value.Length)
                    {
                        break;
                    }
                    _tempval += ' ';
                }
                if (i >= value.Length)
                {
                    break;
                }
                _tempval += '.';
            }
            return _tempval;
        }

        public void Paste()
        {
            this.SelectionLength = 0;
            // Inserts the clipboard text at the caret into the formatted text, and the Text setter
            // normalizes the result again.
            string t = Text.Insert(this.SelectionStart, NormalizeString(Clipboard.GetText()));
            this.Text = t;
        }

        public bool IsCorrect()
        {
            // MaskCompleted holds once the first digit of every block is filled. Spaces are
            // stripped so that a padded block like "1  " is tested as "1".
            if (!this.MaskCompleted) { return false; }
            String opString = this.Text;
            opString = opString.Replace("-", ".");
            Regex regex = new Regex(_ipPattern);
            Match match = regex.Match(opString.Replace(" ", ""));
            if (!match.Success) { return false; }
            return true;
        }
        #endregion

        #region  Public Properties
        public bool MaskEmpty
        {
            get
            {
                // True when the text equals that of a newly built box with nothing typed in.
                return (this.Text == new IPAddressBox().Text);
            }
        }

        #endregion
    }
}
