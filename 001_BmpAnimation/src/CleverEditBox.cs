/*
 * A TextBox that restricts and reshapes keyboard input according to a mode held in dataType,
 * parses the resulting text into shared integer and floating values, and flags bad input with an
 * ErrorProvider. ProcessCmdKey runs first and decides which key-downs reach the box at all.
 * OnKeyPress then rewrites the characters that do get through, and the TextChanged handler parses
 * and validates every new text. The iValue, fValue and DataType setters write back through
 * UpdateText; since that assigns Text, it re-enters the TextChanged handler, which keeps the text
 * and the stored numbers in step. In Hex mode a "0x" prefix is always part of Text, so the caret
 * logic, MaxLength and the length checks all offset by 2.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

namespace BmpAnimation
{
    public class CleverEditBox : TextBox
    { 
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);
 
        /// <summary>
        /// Disposes the designer container before letting the base TextBox release its handle.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        public CleverEditBox() : base() 
        {
            // The handler is attached here, so every change to Text, from typing or from
            // UpdateText, passes through the same validation.
            InitializeComponent();
            TextChanged += new EventHandler(CleverEditBox_TextChanged);
            // Starts empty, so no key bypasses the filter until the caller adds one.
            excludeKeys = new List<Keys>();
        }
        /// <summary>
        /// The catch-all in the TextChanged handler picks a message by casting dataType to int, so
        /// the order here must line up with the numeric values of the modes.
        /// </summary>
        private string[] Errors = new string[]
        {
            "Неизвестная ошибка ввода",
            "Допустимы только арбаские цифры '0' - '9'",
            "Допустимы только арбаские цифры '0' - '9' и десятичная запятая ','",
            "Допустимы только символы, образующие шестнадцатиричные числа: '0' - '9', 'A' - 'F'",
            "Допустимы только арбаские цифры '0' - '9'"
        };

        List<Keys> excludeKeys;  // Список клавиш, исключённых из фильтрации ввода

        /// <summary>
        ///  Список клавиш, исключённых из фильтрации ввода
        /// </summary>
        public List<Keys> ExcludeKeys
        {
            get { return excludeKeys; }
            set
            {
                // Only the reference is stored, so later changes the caller makes to the same list
                // take effect at once; the list must not be null while a filtered mode is active,
                // because ProcessCmdKey calls Contains on it unchecked.
                if (value != excludeKeys)
                    excludeKeys = value;
            }
        }
        /// <summary>
        /// Reports the flag set by the TextChanged handler when the latest text failed parsing,
        /// length or range checks.
        /// </summary>
        public bool isErrorExist()
        {
            return error_exist;
        }
        /// <summary>
        /// Returning true consumes the key so the box never sees it; calling the base lets it
        /// through. The Hex caret guard runs first and applies to every message, not only
        /// key-downs.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Сначала позаботимся о начале шестнадцатиричных чисел
            if (dataType == En_CEB_DataType.Hex)
            {
                // A caret inside the "0x" prefix is pushed out and the keystroke is dropped: with
                // Text "0x1F" and caret at 1 it jumps to 4; with Text "0x" it goes to 2.
                if (SelectionStart < 2)
                {
                    if (Text.Length > 2)
                    { 
                        SelectionStart = Text.Length;                    
                    }
                    else
                    {
                        SelectionStart = 2;
                    }
                    return true;
                }
            }
            // Any other message skips all filtering and goes to the base at the end.
            if (msg.Msg == 0x100 || msg.Msg == 0x104)
            { // WM_KEYDOWN, WM_SYSKEYDOWN
                if (dataType == En_CEB_DataType.Digits) return base.ProcessCmdKey(ref msg, keyData); 
                // Any text passes; CEB_NumDigDat goes on to the filter below, which lets digits
                // and the editing keys through.
                if (dataType == En_CEB_DataType.CEB_StrDat) return base.ProcessCmdKey(ref msg, keyData);
                // keyData is compared whole, modifiers included, so Keys.A and Keys.Shift | Keys.A
                // are separate entries.
                if (excludeKeys.Contains(keyData)) return base.ProcessCmdKey(ref msg, keyData);
                // Editing and navigation keys always pass; the goto cases make Tab, Return, Down
                // and Right share the same branch.
                switch (keyData)
                {
                    case (Keys.Back):
                    case Keys.Back | Keys.Shift:
                    case Keys.Left:
                    case Keys.Left | Keys.Shift:
                    case Keys.Home:
                    case Keys.Home | Keys.Shift:
                    case Keys.Delete:
                    case Keys.Delete | Keys.Shift:
                    case Keys.Back | Keys.Control:
                    case Keys.Back | Keys.Alt:
                    case Keys.Delete | Keys.Control:
                    case Keys.Delete | Keys.Alt:
                    case Keys.Escape:
                    case Keys.Up:
                        // With the caret right after "0x", these keys are swallowed so Backspace
                        // cannot erase the 'x' and Left or Home cannot enter the prefix; Delete,
                        // Right and the other keys in this group are swallowed at that position
                        // too.
                        if (dataType == En_CEB_DataType.Hex && SelectionStart == 2)
                        {
                            SelectionStart = 2;
                            return true;
                        }
                        return base.ProcessCmdKey(ref msg, keyData); // обычный способ
                    case Keys.Tab: goto case Keys.Back;
                    case Keys.Return: goto case Keys.Back;
                    case Keys.Down: goto case Keys.Back;
                    case Keys.Right: goto case Keys.Home;
                    default:
                        break;
                }
                // Hex letters pass with or without Shift; OnKeyPress later turns them into upper
                // case, the only case HexStringToInt accepts.
                if (dataType == En_CEB_DataType.Hex)
                {
                    switch (keyData)
                    {
                        // Также важно убедиться в корректности ввода
                        case Keys.A:
                        case Keys.B:
                        case Keys.C:
                        case Keys.D:
                        case Keys.E:
                        case Keys.F:
                        case Keys.Shift | Keys.A:
                        case Keys.Shift | Keys.B:
                        case Keys.Shift | Keys.C:
                        case Keys.Shift | Keys.D:
                        case Keys.Shift | Keys.E:
                        case Keys.Shift | Keys.F:
                            return base.ProcessCmdKey(ref msg, keyData); // обычный способ
                        default:
                            break;
                    }
                }
                // A separator key passes only while the text has no comma yet; for example, with
                // "3,5" already typed, '.' falls through to the digit switch and is swallowed.
                if (dataType == En_CEB_DataType.Float)
                {  // в случае числа с плавающей точкой - допустимо только одно !
                    switch (keyData)
                    {
                        case Keys.Decimal:
                        case Keys.Oemcomma:
                        case Keys.OemMinus:
                        case Keys.OemPeriod:
                        case Keys.OemQuestion:
                        case Keys.OemQuestion | Keys.Shift:
                            if (!Text.Contains(","))
                                return base.ProcessCmdKey(ref msg, keyData);
                            break; // то преобразуем запятую к "стандарту"
                        default:
                            break;
                    }
                }
                // and then we must to verify that number of inputed symbol is resric
                switch (keyData)
                {
                    // Only plain top-row and numpad digits match; Shift+D1 carries a modifier, so
                    // it reaches the default and is swallowed.
                    case Keys.D0:
                    case Keys.D1:
                    case Keys.D2:
                    case Keys.D3:
                    case Keys.D4:
                    case Keys.D5:
                    case Keys.D6:
                    case Keys.D7:
                    case Keys.D8:
                    case Keys.D9:
                    case Keys.NumPad0:
                    case Keys.NumPad1:
                    case Keys.NumPad2:
                    case Keys.NumPad3:
                    case Keys.NumPad4:
                    case Keys.NumPad5:
                    case Keys.NumPad6:
                    case Keys.NumPad7:
                    case Keys.NumPad8:
                    case Keys.NumPad9:
                        {
                            return base.ProcessCmdKey(ref msg, keyData); // обычный способ
                        }
                    default:  // другие символы перехватывать нельзя
                        return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// A new provider is created for each error; the next TextChanged clears and disposes it
        /// before validating again.
        /// </summary>
        private ErrorProvider ep;
        private bool error_exist; // данное состояние для внешнего контроля корректности вводимого значения (в случае возникновения ошибки данные в нем изменяться НЕ будут)

        // Pункция, перехватывает все 'KeyPress' и изменяет символы перед тем,
        // как их обработать базовой функцией
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Each listed character becomes ',', so the text only ever holds the separator that
            // commaFormat parses.
            if (dataType == En_CEB_DataType.Float)
            {
                switch (e.KeyChar)
                {
                    case '/':
                    case '.':
                    case '?':
                    case 'б':
                    case 'ю':
                        e.KeyChar = ',';
                        break;
                    default: break;
                }
            }
            // The Cyrillic letters sit on the same physical keys as A–F on a Russian layout, and
            // lower-case Latin letters are raised, so HexStringToInt sees only '0'–'9' and
            // 'A'–'F'.
            if (dataType == En_CEB_DataType.Hex)
            {
                switch (e.KeyChar)
                {
                    case 'ф':
                    case 'Ф':
                    case 'a':
                    case 'A':
                        e.KeyChar = 'A';
                        break;
                    case 'и':
                    case 'И':
                    case 'B':
                    case 'b':
                        e.KeyChar = 'B';
                        break;
                    case 'с':
                    case 'С':
                    case 'C':
                    case 'c':
                        e.KeyChar = 'C';
                        break;
                    case 'в':
                    case 'В':
                    case 'd':
                    case 'D':
                        e.KeyChar = 'D';
                        break;
                    case 'у':
                    case 'У':
                    case 'E':
                    case 'e':
                        e.KeyChar = 'E';
                        break;
                    case 'а':
                    case 'А':
                    case 'F':
                    case 'f':
                        e.KeyChar = 'F';
                        break;
                    default: break;
                }
            }
            base.OnKeyPress(e);
        }

        /// <summary>
        /// max starts at 32767 (0x7FFF); the Digits check treats min 0 and max 0x7FFF as "no bound
        /// set".
        /// </summary>
        int min = 0, max = Int16.MaxValue; // умолчания
        En_CEB_DataType dataType;
        /// <summary>
        /// Minimum number of digits; in Hex mode it also sets the zero padding in UpdateText, and
        /// it is counted without the prefix.
        /// </summary>
        int min_len = 0;
        /// <summary>
        /// When true, an empty Hex field ("0x" alone) passes the minimum-length check instead of
        /// raising an error.
        /// </summary>
        bool emp_len = false;
        /// <summary>
        /// LOCAL value
        /// </summary>
        uint i_value = 0;
        /// <summary>
        /// Float value; iValue and fValue each write both fields, so a switch between numeric modes
        /// shows the same number.
        /// </summary>
        double f_value = 0;
        /// <summary>
        /// Fixes the decimal separator to ',' whatever the thread culture, and is used for both
        /// formatting and parsing so the text round-trips: 2.5 shows as "2,5" and parses back to
        /// 2.5.
        /// </summary>
        private static readonly System.Globalization.NumberFormatInfo commaFormat =
            new System.Globalization.NumberFormatInfo { NumberDecimalSeparator = ",", NumberGroupSeparator = " " };

        /// <summary>
        /// The old mode is checked before dataType is assigned, because entering or leaving Hex
        /// moves base.MaxLength by 2 for the prefix. For example, MaxLength 8 becomes base 10 in
        /// Hex, allowing "0x" plus 8 digits. The default 0x7FFF is left alone.
        /// </summary>
        public En_CEB_DataType DataType
        {
            get { return dataType; }
            set
            {
                if (dataType == En_CEB_DataType.Hex)
                { // значит он имел дополнительные символы "0x",
                  // который теперь исчезнут
                    if (value != En_CEB_DataType.Hex)
                        if (base.MaxLength != 0x7FFF) // это означает у нас не установлено ...
                            base.MaxLength -= 2;
                }
                else if (value == En_CEB_DataType.Hex)
                {
                    if (base.MaxLength <= 0x7FFD)  // если 0x7FFD < MaxLength, то добавление 2 к нему вызовет переполнение и, следовательно, ошибку
                        base.MaxLength += 2;
                }
                dataType = value;
                // Rebuilds Text for the new mode from the stored value, which also revalidates it
                // through TextChanged.
                UpdateText();
            }
        }

        /// <summary>
        /// Setting Text here fires the TextChanged handler, which reparses the new text; modes not
        /// listed keep their text and only move the caret to the end.
        /// </summary>
        protected void UpdateText() // inner function
        {
            switch (dataType)
            {
                // A digit string has no number to show: the text a box had in another mode
                // (e.g. "0x00000000" of a mask) is cleared.
                case En_CEB_DataType.cdt_E1_Line:
                case En_CEB_DataType.Digits:
                    Text = "";
                    break;
                case En_CEB_DataType.Hex: // обязательное 0x
                    if (min_len == 0)
                    {
                        Text = String.Format("0x{0:X}", i_value);
                    }
                    else
                    {
                        // Pads to min_len digits: with min_len 4 and i_value 26, "1A" becomes
                        // "001A" and Text becomes "0x001A"; longer numbers are not cut.
                        String curr_num = String.Format("{0:X}", i_value);
                        for (int i = min_len - curr_num.Length; i > 0; i--)
                            curr_num = "0" + curr_num;
                        Text = "0x" + curr_num;
                    }
                    break;
                case En_CEB_DataType.Int:
                    Text = i_value.ToString();
                    break;
                case En_CEB_DataType.Float:
                    Text = f_value.ToString(commaFormat);
                    break;
            }
            SelectionStart = Text.Length;
        }
        /// <summary>
        /// Negative minimums are clamped to 0, since the Int value compared against it is a uint.
        /// </summary>
        public int iMinValue
        {
            get { return min; }
            set
            {
                if (value < 0) min = 0;
                else min = value;
            }
        }
        public int iMaxValue
        {
            get { return max; }
            // Not checked against min; a max below min makes every Int value fail the range check.
            set { max = value; }
        }
        public bool NullLenExcept
        {
            get { return emp_len; }
            set { emp_len = value; }
        }
        public int MinLength
        {
            get { return min_len; }
            // Takes effect at the next text change; the current text is not rechecked here.
            set { min_len = value; }
        }
        /// <summary>
        /// In Hex mode the getter reports the limit without the prefix: a base of 10 reads as 8,
        /// while 0x7FFF is reported as is.
        /// </summary>
        public override int MaxLength
        {
            get
            {
                if (dataType == En_CEB_DataType.Hex && base.MaxLength != 0x7FFF)
                    return base.MaxLength - 2;
                else
                    return base.MaxLength;
            }
            set
            {
                // Values up to 0x7FFD get 2 added for the prefix; larger ones are stored unchanged
                // so the sum cannot pass 0x7FFF.
                if (dataType == En_CEB_DataType.Hex && value <= 0x7FFD) // в случае HEX необходимо отслеживать ещё 2 доп. символа, если он не равен max (- означает try установить на один шаг вперед)
                {
                    base.MaxLength = value + 2;
                }
                else
                {
                    base.MaxLength = value;
                }
                // Text that is already too long is cut at once, and the assignment fires
                // TextChanged.
                if (Text.Length > base.MaxLength)
                {
                    Text = Text.Substring(0, base.MaxLength);
                }
            }
        }

        /// <summary>
        /// Sets both stored values so Int, Hex and Float display the same number, then regenerates
        /// the text.
        /// </summary>
        public uint iValue
        {
            get { return i_value; }
            set {                 
                i_value = value;
                f_value = value;
                UpdateText(); 
            }
        }
        public double fValue
        {
            get { return f_value; }
            set 
            { 
                f_value = value; 
                // Convert.ToUInt32 rounds to the nearest integer, with ties to even (2.5 gives 2,
                // 3.5 gives 4). It throws OverflowException for values that round below zero or
                // above uint.MaxValue.
                i_value = Convert.ToUInt32(value); 
                UpdateText(); 
            }
        }
        // capacity of converting
        protected uint HexStringToInt(string hex) // throw's exception
        {           
            uint res = 0;
            int prod = 0;
            for (int i = hex.Length - 1; i >= 2; i--)
            {
                switch (hex[i])
                {
                    case '0':
                    case '1':
                    case '2':
                    case '3':
                    case '4':
                    case '5':
                    case '6':
                    case '7':
                    case '8':
                    case '9': { prod = hex[i] - '0'; break; }
                    case 'A': { prod = 10; break; }
                    case 'B': { prod = 11; break; }
                    case 'C': { prod = 12; break; }
                    case 'D': { prod = 13; break; }
                    case 'E': { prod = 14; break; }
                    case 'F': { prod = 15; break; }
                    default: throw new Exception("Incorrect Hex Symbol");
                }
                // A non-zero digit in the ninth place or beyond makes Convert.ToUInt32 throw
                // OverflowException, which the TextChanged handler reports as too large.
                res += Convert.ToUInt32(prod * Math.Pow(16, (hex.Length - 1) - i));
            }
            return res;
        }

        private void CleverEditBox_TextChanged(object sender, EventArgs e)
        {
            // Removes the previous error indicator so each change is judged from scratch.
            if (ep != null)
            {
                ep.Clear();
                ep.Dispose();
                error_exist = false;
            }

            // An empty Int or Float becomes "0". That assignment re-enters this handler, which
            // validates "0", before this call goes on with the same text. Empty text in any other
            // mode returns here with no checks.
            if (Text.Length == 0) // значит мы поместили 0
            {
                if (dataType == En_CEB_DataType.Int || dataType == En_CEB_DataType.Float)
                {
                    Text = "0";
                    SelectionStart = Text.Length;
                }
                else return; // все остальные типы - запрещают сразу нулевую длину строки
            }
            // не доходя до начала необходимо определить, присутствует ли в числе более одной десятичной запятой
            if (dataType != En_CEB_DataType.CEB_StrDat && Text.LastIndexOf(',') != Text.IndexOf(','))
            {
                ep = new ErrorProvider();
                ep.SetError(this, "Число не может содержать более одной десятичной запятой");
                error_exist = true;
                return;
            }
            try
            {
                switch (dataType)
                {
                    case En_CEB_DataType.Int:
                        { // важно отследить гипотетическое 00014, которое после перевода в число = 14
                            // Text that is not a plain number throws FormatException, which the
                            // general catch reports with the mode's message.
                            i_value = Convert.ToUInt32(Text);
                            // Leading zeros are removed by rewriting the text: "00014" parses to
                            // 14 and becomes "14", and "000" becomes "0"; each rewrite re-enters
                            // the handler.
                            if (i_value != 0 && Text[0] == '0' || i_value == 0 && Text.Length > 1)
                            {
                                UpdateText();
                            }
                            break;
                        }
                    case En_CEB_DataType.Float:
                        {
                            // ",5" becomes "0,5"; the assignment re-enters the handler, which
                            // parses the completed text.
                            if (Text[0] == ',') // то умолчание - если перед запятой не показывается ничего, то она показывает ноль
                            {
                                Text = "0" + Text; // оставим ошибки (если таковые имеется) обрабатываться Convert'ом
                                SelectionStart = Text.Length;
                            }
                            f_value = Convert.ToDouble(Text, commaFormat);
                            // "05" is rewritten to "5" and "00" to "0", but "0,0" is kept because
                            // its second character is ',', so the user can go on typing "0,05".
                            if (f_value != 0 && Text[0] == '0' && Text[1] != ','
                                || (f_value == 0 && Text.Length > 1 && Text[1] != ','))
                            {
                                UpdateText();
                            }
                            break;
                        }
                    case (En_CEB_DataType.Hex):
                        {
                            i_value = HexStringToInt(Text);
                            break;
                        }
                    case En_CEB_DataType.Digits:
                        { // никакие оценки возникают не будут
                            break;
                        }
                    default: break;
                }
            }
            catch (OverflowException)
            {
                // Reached from Convert or HexStringToInt when the number does not fit; the stored
                // value keeps its last good content.
                ep = new ErrorProvider();
                ep.SetError(this, "Введенное число слишком велико");
                error_exist = true;
                return;
            }
            catch
            {
                // FormatException, a bad hex character or any other failure; the message is chosen
                // by the mode's index into Errors.
                ep = new ErrorProvider();
                ep.SetError(this, Errors[(int)dataType]);
                error_exist = true;
                return;
            }
             
            // Reached only when parsing succeeded, so the flag is reset here.
            if (ep != null)
            {
                ep.Dispose();
                error_exist = false;
            }
             
            try
            {
                // Int is skipped, since its length is bounded by its range check. Hex counts
                // digits without the prefix: with min_len 4, "0x1A" has 2 digits and fails. The
                // throw jumps to the catch that reports the short length.
                if (dataType != En_CEB_DataType.Int)
                {
                    if (emp_len)
                    {
                        if ((dataType != En_CEB_DataType.Hex && Text.Length == 0)
                            || (dataType == En_CEB_DataType.Hex && Text.Length == 2))
                            return; // значит пользователь установил эту возможность и очистил поле(If(emp_len) == true)
                    }
                    // все другие случаи - при Text.Length = 0 выдаст ошибку и инициализирует ep
                    if ((dataType != En_CEB_DataType.Hex && Text.Length < min_len)
                        || (dataType == En_CEB_DataType.Hex && (Text.Length - 2) < min_len))
                        throw new Exception("Text.Len < minLen");
                }
            }
            catch
            {
                ep = new ErrorProvider();
                ep.SetError(this, "Недостаточная длина строки");
                error_exist = true;
                return;
            }
            // Ответственность за максимальную длину строки не ограничивается только клавиатурным вводом
            if (Text.Length > base.MaxLength)
            {
                Text = Text.Substring(0, base.MaxLength);
            }
            if(dataType == En_CEB_DataType.Int)
            {
                // The error is shown, but i_value keeps the out-of-range number: with min 10,
                // typing "5" stores 5 and reports "от 10 до 32767".
                if((iValue < min) || (iValue > max))
                {
                    string err = "Вводимое значение должно лежать в диапазоне от ";
                    err += min.ToString();
                    err += " до ";
                    err += max.ToString();

                    ep = new ErrorProvider();
                    ep.SetError(this, err);
                    error_exist = true;
                }
            }
            if (dataType == En_CEB_DataType.Digits)
            {
                // The check runs only when a bound differs from its default. For example, with max
                // 99, "150" is rejected, while a digit string too long for Int32 gets the "cannot
                // be converted" message.
                if (min != 0 || max != 0x7FFF)
                {
                    int tmp = 0;
                    try { tmp = Convert.ToInt32(Text); }
                    catch 
                    {
                        ep = new ErrorProvider();
                        ep.SetError(this, "Введеная строка не может быть преобразована в число. Поэтому условия минимума и максимума к ней не применимы");
                        error_exist = true;
                        return; 
                    }
                    // A bound still at its default is not applied, so min 0 never rejects a small
                    // value and max 0x7FFF never rejects a large one.
                    if ((min != 0 && tmp < min) || (max != 0x7FFF && tmp > max))
                    {
                        string err = "Вводимое значение должно лежать в диапазоне от ";
                        err += min.ToString();
                        err += " до ";
                        err += max.ToString();

                        ep = new ErrorProvider();
                        ep.SetError(this, err);
                        error_exist = true;
                    }
                }
            }
        }
        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Label mark;
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mark = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // mark
            // 
            this.mark.AutoSize = true;
            this.mark.Location = new System.Drawing.Point(0, 0);
            this.mark.Name = "mark";
            this.mark.Size = new System.Drawing.Size(100, 23);
            this.mark.TabIndex = 0;
            this.mark.Visible = false;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
