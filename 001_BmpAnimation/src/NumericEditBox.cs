/*
 * Implements a WinForms user control that wraps a TextBox, a small Label showing the radix and an
 * ErrorProvider, and checks the typed text on every change. Each edit of the inner text box raises
 * the control's own TextChanged event. Its handler checks the text against permitted and forbidden
 * character lists, value bounds, the minimum length and, for DigitsPlusChars, the A(...) and
 * W(...) pause notation. The result is kept only as the ErrorProvider's message for the text box,
 * which IsCorrect and GetError read back; an empty message means valid. Changing the forbidden
 * characters or enabling the control runs the same validation again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BmpAnimation
{
    public class NumericEditBox : UserControl
    {
        #region События
        
        [Description("Происходит при изменении значения свойства NumericType")]
        public event EventHandler NumericTypeChanged;
        [Description("Происходит при изменении значения свойства NumberSystem")]
        public event EventHandler NumberSystemChanged;
        [Description("Происходит при изменении значения свойства MaxValue")]
        public event EventHandler MaxValueChanged;
        [Description("Происходит при изменении значения свойства MinValue")]
        public event EventHandler MinValueChanged;
        [Description("Происходит при изменении значения свойства DisplayNumberSystem")]
        public event EventHandler DisplayNumberSystemChanged;
        [Description("Происходит при изменении значения свойства MinLenght")]
        public event EventHandler MinLenghtChanged;
        [Description("Происходит при изменении значения свойства MaxLenght")]
        public event EventHandler MaxLenghtChanged;
        /// <summary>
        /// Hides the base TextChanged; OnTextChanged raises this one, and the constructor
        /// subscribes the validation handler to it.
        /// </summary>
        [Description("Происходит при изменении значения свойства Text")]
        public new event EventHandler TextChanged;
        [Description("Происходит при изменении значения свойства ForbiddenChars")]
        public event EventHandler ForbiddenCharsChanged;

        #endregion

        #region Поля

        /// <summary>
        /// Тип числа
        /// </summary>
        private NumericType _numericType;
        /// <summary>
        /// Система счисления (только для целых чисел)
        /// </summary>
        private NumberSystem _numberSystem;
        /// <summary>
        /// Список допустимых символов
        /// </summary>
        private List<char> _permittedChars;
        /// <summary>
        /// Список запрещенных символов
        /// </summary>
        private List<char> _fordiddenChars;
        /// <summary>
        /// Максимальное значение числа
        /// </summary>
        private long _maxValue;
        /// <summary>
        /// Минимальное значение числа
        /// </summary>
        private long _minValue;
        /// <summary>
        /// Максимальная длина
        /// </summary>
        private uint _maxLenght;
        /// <summary>
        /// Минимальная длина строки (только для непрерывной последовательности)
        /// </summary>
        private uint _minLenght;
        /// <summary>
        /// Указывает, отображается ли справа от элемента система счисления
        /// </summary>
        private bool _displayNumberSystem;
        
        /// <summary>
        /// Количество уже введенных входящих номеров Е1 
        /// </summary>
        private int _e1NumbersCount;

        #endregion

        #region Компоненты

        private IContainer components = null;
        private Label label1;
        protected TextBox textBox;
        protected ErrorProvider errorProvider;

        #endregion

        #region Свойства

        [Description("Тип числа (только для десятичной системы счисления)")]
        public NumericType NumericType
        {
            get { return _numericType; }
            set
            {
                // The type can only change while the system is base 10; in any other base the
                // value is ignored, though the control is still repainted.
                if (_numberSystem == NumberSystem.x10 && value != _numericType)
                {
                    _numericType = value;
                    OnNumericTypeChanged(new EventArgs());
                    RefreshPermittedChars();
                }
                Invalidate();
                Update();
            }
        }
        [Description("Система счисления (только для типов Int и Digits)")]
        public NumberSystem NumberSystem
        {
            get { return _numberSystem; }
            set 
            {
                // For Int and Digits a new system is stored, and the change handler relabels it
                // before the character list is rebuilt.
                if (_numericType == NumericType.Int || _numericType == NumericType.Digits)
                {
                    if (value != _numberSystem)
                    {
                        _numberSystem = value;
                        OnNumberSystemChanged(new EventArgs());
                        RefreshPermittedChars();
                    }
                }
                // For DigitsPlusChars the new value is not stored; the permitted list is only
                // rebuilt from the current system.
                if (_numericType == NumericType.DigitsPlusChars)
                    RefreshPermittedChars();
                Invalidate();
                Update();
            }
        }
        [Description("Список допустимых символов")]
        public List<char> PermittedChars
        {
            get { return _permittedChars; }
            set { _permittedChars = value; }
        }
        [Description("Список запрещенных символов")]
        public List<char> FordiddenChars
        {
            get { return _fordiddenChars; }
            set 
            {
                // List does not override Equals, so this compares references: assigning the same
                // list instance raises no event, a different list with equal contents does. A null
                // value throws here, before anything is assigned.
                if (!value.Equals(_fordiddenChars))
                {
                    _fordiddenChars = value;
                    OnForbiddenCharsChanged(new EventArgs());
                }
            }
        }
        [Description("Максимальное значение")]
        public long MaxValue
        {
            get { return _maxValue; }
            set 
            {
                if (value != _maxValue)
                {
                    // Keeps min <= max by pulling the minimum down: with min 10, setting max 5
                    // gives min 5 and max 5.
                    if (value < _minValue)
                        _minValue = value;
                    // For unsigned types a negative maximum is clamped to 0, but the minimum has
                    // already been lowered to the unclamped value above.
                    if (value < 0)
                        if (_numericType == NumericType.UnsignedInt ||
                            _numericType == NumericType.UnsignedFloat)
                                value = 0;
                    _maxValue = value; 
                    OnMaxValueChanged(new EventArgs());
                    Invalidate();
                    Update();
                }
            }
        }

        [Description("Минимальное значение")]
        public long MinValue
        {
            get { return _minValue; }
            set 
            {
                // Clamps to the current maximum: with max 100, setting 150 stores 100. No change
                // event is raised.
                if (value > _maxValue)
                    this._minValue = _maxValue;
                else
                    this._minValue = value;
                Invalidate();
                Update();
            }
        }

        [Description("Максимальная длина строки")]
        public virtual uint MaxLenght
        {
            get
            {
                return _maxLenght;
            }
            set
            {
                if (value != _maxLenght)
                {
                    // Mirrors MinValue's rule: a maximum below the current minimum drags the
                    // minimum down.
                    if (value < _minLenght)
                        _minLenght = value;
                    _maxLenght = value;
                    // Pushes the limit into the inner TextBox so typing stops at it; validation
                    // itself never compares against _maxLenght.
                    textBox.MaxLength = (int)_maxLenght;
                    Invalidate();
                    Update();
                }
            }
        }

        [Description("Минимальная длина строки (только для типа Digits)")]
        public virtual uint MinLenght
        {
            get
            {
                return _minLenght;
            }
            set
            {
                if (value != _minLenght)
                {
                    // Clamps to the maximum; this length is only checked for Digits and
                    // DigitsPlusChars.
                    if (value > _maxLenght)
                        _minLenght = _maxLenght;
                    else
                        _minLenght = value;
                    Invalidate();
                    Update();
                }
            }
        }

        [Description("Указывает, отображается ли справа от элемента управления система счисления")]
        public bool DisplayNumberSystem
        {
            get { return _displayNumberSystem; }
            set 
            { 
                // Raises the change event even if the value is the same, so the layout handler
                // resizes the text box each time.
                _displayNumberSystem = value;
                OnDisplayNumberSystemChanged(new EventArgs());
                Invalidate();
                Update();
            }
        }

        [Description("Получает или задает текст, сопоставленный с этим элементом управления")]
        [Browsable(true)]
        [DefaultValue("")]
        [Bindable(false) ]
        public new string Text
        {
            get
            {
                return textBox.Text;
            }
            set
            {
                // Writing the inner box fires its TextChanged, which in turn runs validation.
                if (value != textBox.Text)
                {
                    textBox.Text = value;
                }
            }
        }

        [Description("Количество уже введенных входящих номеров Е1")]
        public int E1NumbersCount
        {
            get
            {
                return _e1NumbersCount;
            }
            set
            {
                _e1NumbersCount = value;
            }
        }

        [Description("Получает или задает значение, является ли текст в текстовом поле доступным только для чтения")]
        public bool ReadOnly
        {
            get
            {
                return textBox.ReadOnly;
            }
            set
            {
                textBox.ReadOnly = value;
            }
        }

        #endregion

        #region Конструкторы

        public NumericEditBox() : this(NumericType.Int, NumberSystem.x10)
        {
        }

        public NumericEditBox(NumericType type, NumberSystem system)
        {
            InitializeComponent();
            // Handlers are attached before any property is set, so the NumberSystem and
            // DisplayNumberSystem assignments below already update the label and layout.
            NumberSystemChanged += new EventHandler(NumericEditBox_NumberSystemChanged);
            DisplayNumberSystemChanged += new EventHandler(NumericEditBox_DisplayNumberSystemChanged);
            SizeChanged += new EventHandler(NumericEditBox_SizeChanged);
            FontChanged += new EventHandler(NumericEditBox_FontChanged);
            TextChanged += new EventHandler(NumericEditBox_TextChanged);
            textBox.GotFocus += new EventHandler(textBox_GotFocus);
            textBox.LostFocus += new EventHandler(textBox_LostFocus);
            textBox.Enter += new EventHandler(textBox_Enter);
            textBox.KeyPress += new KeyPressEventHandler(textBox_KeyPress);
            textBox.KeyDown += new KeyEventHandler(textBox_KeyDown);
            // Both lists must exist before the setters below run, since RefreshPermittedChars
            // clears _permittedChars and validation returns early while either list is null.
            _permittedChars = new List<char>();
            _fordiddenChars = new List<char>();
            ForbiddenCharsChanged += new EventHandler(NumericEditBox_ForbiddenCharsChanged);
            
            // Order matters: each setter checks the other field's current value, so the system is
            // applied while _numericType still holds its default, and the type only while the
            // system is base 10.
            this.NumberSystem = system;
            this.NumericType = type;
            // Goes through the property, which raises MaxValueChanged; the value is the largest
            // 32-bit unsigned number.
            MaxValue = 4294967295;
            // Set on the field so the setter does not write the same limit back to the text box.
            _maxLenght = (uint)textBox.MaxLength;
            _minLenght = 0;
            DisplayNumberSystem = true;
            errorProvider.SetIconAlignment(textBox, ErrorIconAlignment.BottomRight );
            Text = "";
        }

        #endregion

        #region Методы - обработчики событий

        void  textBox_KeyDown(object sender, KeyEventArgs e)
        {
            OnKeyDown(e);
        }

        void textBox_Enter(object sender, EventArgs e)
        {
            OnEnter(e);
        }

        void textBox_LostFocus(object sender, EventArgs e)
        {
            OnLostFocus(e);
        }

        void NumericEditBox_ForbiddenCharsChanged(object sender, EventArgs e)
        {
            OnTextChanged(e);
        }

        void textBox_GotFocus(object sender, EventArgs e)
        {
            OnGotFocus(e);
        }

        void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            OnKeyPress(e);
        }

        private void NumericEditBox_TextChanged(object sender, EventArgs e)
        {
            // A disabled control keeps no error; OnEnabledChanged clears it and runs this check
            // again when the control is enabled.
            if (!this.Enabled)
                return;
            if (_permittedChars == null || _fordiddenChars == null)
                return;
            decimal value = 0;
            // Empty text counts as valid and clears any previous message.
            if (Text.Length == 0)
            {
                errorProvider.SetError(textBox, "");
                return;
            }
            try
            {
                foreach (char ch in Text)
                {
                    // Reports only the first offending character and stops there.
                    if (!_permittedChars.Contains(ch) || _fordiddenChars.Contains(ch))
                    {
                        errorProvider.SetError(textBox, "Недопустимый символ «" + ch.ToString() + "» в строке");
                        return;
                    }
                }

            
                #region Проверка float-чисел
                // A minus is allowed only at index 0: "-5" passes, while "12-3" and "--5" fail
                // because the last '-' is not at position 0.
                if (_numericType == NumericType.Int|| _numericType == NumericType.Float)
                    if ((Text.Contains("-")) && (Text.LastIndexOf('-') != 0))
                    {
                        errorProvider.SetError(textBox, "Неверный формат записи числа");
                        return;
                    }
                if (_numericType == NumericType.UnsignedFloat || _numericType == NumericType.Float)
                {
                    if (Text.Contains(","))
                    {
                        // At most one comma and not the final character: "1,5" passes, while "1,"
                        // and "1,2,3" fail.
                        if (Text.LastIndexOf(',')!=Text.IndexOf(',') || 
                            Text.IndexOf(',')==Text.Length-1)
                        {
                            errorProvider.SetError(textBox, "Неверный формат записи числа");
                            return;
                        }

                    }
                }
                #endregion

                #region Проверка целых
                if (_numericType == NumericType.DigitsPlusChars)
                {
                    /////Определение максимальной длины пакета
                    if (Text.Length >= 32)
                    {
                        MaxLenght = 32;
                        if (Text.Contains("A") || Text.Contains("W") ||
                            Text.Contains("a") || Text.Contains("w"))
                        {
                            string s;
                            for (int i = 0; i < Text.Length; i++)
                            {
                                if (i <= Text.Length - 4)
                                {
                                    if (Text[i] == 'A' || Text[i] == 'W' ||
                                        Text[i] == 'a' || Text[i] == 'w')
                                    {
                                        // If no ')' follows the letter, IndexOf returns -1 and
                                        // Substring throws, which the catch below reports as a
                                        // format error.
                                        s = Text.Substring(i, Text.IndexOf(")", i) - i);
                                        MaxLenght += (uint)s.Length - 1;
                                    }
                                }
                            }

                        }
                    }
                    // Only the first 'A' or 'a' decides whether this runs; the loop then requires
                    // that each such letter before the final position is followed by '('.
                    if ((Text.Contains("A") && Text.IndexOf("A") != Text.Length - 1) ||
                        (Text.Contains("a") && Text.IndexOf("a") != Text.Length - 1))
                    {
                        for (int i = 0; i < Text.Length - 1; i++)
                        {
                            if ((Text[i] == 'A' && Text[i + 1] != '(') ||
                                (Text[i] == 'a' && Text[i + 1] != '('))
                            {
                                errorProvider.SetError(textBox, "Неверная запись активной паузы");
                                return;
                            }
                        }
                    }
                    // A text whose first 'A' or 'a' is its final character is rejected; the 'W'
                    // checks below apply the same two rules.
                    if ((Text.Contains("A") && Text.IndexOf("A") == Text.Length - 1) ||
                        (Text.Contains("a") && Text.IndexOf("a") == Text.Length - 1))
                    {
                        errorProvider.SetError(textBox, "Неверная запись активной паузы");
                        return;
                    }

                    if ((Text.Contains("W") && Text.IndexOf("W") != Text.Length - 1) ||
                        (Text.Contains("w") && Text.IndexOf("w") != Text.Length - 1))
                    {
                        for (int i = 0; i < Text.Length - 1; i++)
                        {
                            if ((Text[i] == 'W' && Text[i + 1] != '(') ||
                                (Text[i] == 'w' && Text[i + 1] != '('))
                            {
                                errorProvider.SetError(textBox, "Неверная запись пассивной паузы");
                                return;
                            }
                        }
                    }
                    if ((Text.Contains("W") && Text.IndexOf("W") == Text.Length - 1) ||
                        (Text.Contains("w") && Text.IndexOf("w") == Text.Length - 1))
                    {
                        errorProvider.SetError(textBox, "Неверная запись пассивной паузы");
                        return;
                    }

                    // This also guarantees Text[0] is not '(', so the next loop's read of Text[i -
                    // 1] never reaches index -1.
                    if ((Text[0] == '(') || (Text[0] == ')'))
                    {
                        errorProvider.SetError(textBox, "Неверное использование символа");
                        return;
                    }
                    if ((Text.Contains("(")))
                    {
                        for (int i = 0; i < Text.Length; i++)
                        {
                            // Every '(' must directly follow A, W, a or w.
                            if ((Text[i] == '(') && Text[i - 1] != 'A' && Text[i - 1] != 'W' &&
                                Text[i - 1] != 'a' && Text[i - 1] != 'w')
                            {
                                errorProvider.SetError(textBox, "Неверное использование символа");
                                return;
                            }
                        }
                    }
                    if ((Text.Contains(")")))
                    {
                        for (int i = 0; i < Text.Length; i++)
                        {
                            if (Text[i] == ')')
                            {
                                // A ')' must close a '(' two to four positions back, leaving one
                                // to three characters inside; "A(12)" has ')' at 4 and '(' at 1.
                                if (i < 3)
                                {
                                    errorProvider.SetError(textBox, "Неверное использование символа");
                                    return;
                                }
                                // If neither i - 2 nor i - 3 holds '(' while i is 3, Text[i - 4]
                                // is out of range and the catch reports a format error.
                                if (Text[i - 2] != '(' && Text[i - 3] != '(' && Text[i - 4] != '(')
                                {
                                    errorProvider.SetError(textBox, "Неверное использование символа");
                                    return;
                                }
                            }
                        }
                    }
                    //Проверка паузы
                    if ((Text.Contains("W(")) || (Text.Contains("w(")))
                        for (int i = 0; i < Text.Length; i++)
                        {
                            // Accepted W pauses are W(d), W(d.0), W(d,0), W(d.5) and W(d,5) with d
                            // from 0 to 7, except W(0), W(0.0) and W(0,0). For example W(3) and
                            // W(2.5) pass, while W(8) and W(0) fail.
                            if (Text[i] == 'W' || Text[i] == 'w')
                            {
                                // 1 разряд
                                if (i < Text.Length - 2)
                                    if (Text[i + 2] != '0' && Text[i + 2] != '1' && Text[i + 2] != '2' &&
                                       Text[i + 2] != '3' && Text[i + 2] != '4' && Text[i + 2] != '5' &&
                                       Text[i + 2] != '6' && Text[i + 2] != '7')
                                    {
                                        errorProvider.SetError(textBox, "Неверное значение пассивной паузы"); return;
                                    }
                                //2,3 разряды
                                if (i < Text.Length - 3)
                                {
                                    if (Text[i + 3] != '.' && Text[i + 3] != ',' && Text[i + 3] != ')')
                                    {
                                        errorProvider.SetError(textBox, "Неверное значение пассивной паузы"); return;
                                    }
                                    //2 разряд
                                    if (Text[i + 3] == '.' || Text[i + 3] == ',')
                                    {
                                        if (Text[i + 4] != '0' && Text[i + 4] != '5')
                                        {
                                            errorProvider.SetError(textBox, "Неверное значение пассивной паузы"); return;
                                        }
                                        if (Text[i + 2] == '0' && Text[i + 4] == '0')
                                        {
                                            errorProvider.SetError(textBox, "Неверное значение пассивной паузы"); return;
                                        }
                                        if (i < Text.Length - 4)
                                            if (Text[i + 5] != ')')
                                            {
                                                errorProvider.SetError(textBox, "Неверное значение пассивной паузы"); return;
                                            }
                                    }
                                    else
                                        //3 разряд
                                        //если 1 разряд == 0, то 3 разряд обязательно вводится
                                        if (Text[i + 2] == '0')
                                        {
                                            errorProvider.SetError(textBox, "Введите ненулевое значение пассивной паузы"); return;
                                        }
                                }
                            }
                        }
                    //Проверка активной паузы
                    if ((Text.Contains("A(")) || (Text.Contains("a(")))
                        for (int i = 0; i < Text.Length; i++)
                        {
                            // Accepted A pauses are A(4), A(6), A(8), A(2), A(10) to A(18) and
                            // A(20) to A(28) in even steps, and A(30). For example A(12) passes,
                            // while A(13), A(31) and A(1) fail.
                            if (Text[i] == 'A' || Text[i] == 'a')
                            {
                                // 1 разряд
                                if (i < Text.Length - 2)
                                    if (Text[i + 2] != '1' && Text[i + 2] != '2' && Text[i + 2] != '3' &&
                                       Text[i + 2] != '4' && Text[i + 2] != '6' && Text[i + 2] != '8')
                                    {
                                        errorProvider.SetError(textBox, "Неверное значение активной паузы"); return;
                                    }
                                //2 разряд
                                if (i < Text.Length - 3)
                                {
                                    if (Text[i + 2] == '4' || Text[i + 2] == '6' || Text[i + 2] == '8')
                                    {
                                        // если 1 разряд = 468, то 2 разряд обязательно вводится
                                        if (Text[i + 3] != ')')
                                        {
                                            errorProvider.SetError(textBox, "Неверное значение активной паузы"); return;
                                        }
                                    }
                                    // случай, когда не вводится 2 разряд (идет 3 разряд)
                                    if (Text[i + 2] == '1' && Text[i + 3] != '0' && Text[i + 3] != '2' &&
                                        Text[i + 3] != '4' && Text[i + 3] != '6' && Text[i + 3] != '8')
                                    {
                                        errorProvider.SetError(textBox, "Неверное значение активной паузы"); return;
                                    }
                                    if (Text[i + 2] == '2' && Text[i + 3] != '0' && Text[i + 3] != '2' &&
                                    Text[i + 3] != '4' && Text[i + 3] != '6' && Text[i + 3] != '8' && Text[i + 3] != ')')
                                    {
                                        errorProvider.SetError(textBox, "Неверное значение активной паузы"); return;
                                    }
                                    if (Text[i + 2] == '3' && Text[i + 3] != '0')
                                    {
                                        errorProvider.SetError(textBox, "Неверное значение активной паузы"); return;
                                    }
                                }
                                //3 разряд
                                if (i < Text.Length - 4)
                                {
                                    if (Text[i + 2] == '1' || Text[i + 2] == '2' || Text[i + 2] == '3')
                                        // если 1 разряд = 123, то 3 разряд обязательно вводится
                                        if (Text[i + 3] != ')' && Text[i + 4] != ')')
                                        {
                                            errorProvider.SetError(textBox, "Неверное значение активной паузы"); return;
                                        }
                                }
                            }

                        }
                    //Проверка на парность скобок
                    int count = 0;
                    for (int i = 0; i < Text.Length; i++)
                    {
                        if (Text[i] == '(')
                            count++;
                        if (Text[i] == ')')
                            count--;
                    }
                    if (count != 0)
                    {
                        errorProvider.SetError(textBox, "Неверная запись паузы");
                        return;
                    }
                }
                if (_numericType == NumericType.Digits || _numericType == NumericType.DigitsPlusChars)
                {
                    //Проверка превышения максимального количества входящих номеров Е1
                    if ((Text.Contains("-")) &&
                        (Text.Length == Text.IndexOf('-') * 2 + 1))
                    {
                        string right = Text.Substring(Text.IndexOf('-') + 1);
                        string left = Text.Substring(0, Text.IndexOf('-'));
                        // Non-numeric halves make Parse throw, which ends in the format error of
                        // the catch.
                        int check1 = Int32.Parse(right);
                        int check2 = Int32.Parse(left);
                        if (check1 - check2 > 299 - _e1NumbersCount)
                        {
                            errorProvider.SetError(textBox, String.Format("Количество номеров не должно превышать {0}!", (300 - _e1NumbersCount)));
                            return;
                        }
                    }

                    if (Text.Length < _minLenght)
                    {
                        errorProvider.SetError(textBox, "Недостаточная длина строки");
                        return;
                    }

                }
                else
                {
                    // The other types are parsed as a number: base 10 uses the current culture's
                    // decimal format, and other bases use the enum's integer value as the radix.
                    // For example, "100" in base 16 is 256, which fails when the maximum is 255.
                    if (NumberSystem == NumberSystem.x10)
                        value = Convert.ToDecimal(Text);
                    else
                        value = Convert.ToInt64(Text, (int)NumberSystem);
                    if (value < _minValue || value > _maxValue)
                    {
                        errorProvider.SetError(textBox, "Число должно быть в диапазоне от " + _minValue.ToString() + " до " + _maxValue.ToString());
                        return;
                    }
                }
                #endregion       
                // Reached only when every check passed; clearing the message marks the text valid
                // for IsCorrect.
                errorProvider.SetError(textBox, "");
            }
            catch
            {
                // Any exception thrown during parsing or indexing above ends here with the generic
                // format message.
                errorProvider.SetError(textBox, "Неверный формат записи числа");
            }

        }

        private void NumericEditBox_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the control exactly as tall as the inner text box, whatever height is set.
            Height = textBox.Height;
        }

        private void NumericEditBox_FontChanged(object sender, EventArgs e)
        {
            // Location and anchor are saved first, and the anchor is cleared, so that resizing the
            // control below does not stretch or move the text box. Both are put back at the end.
            Point p = Location;
            AnchorStyles temp = textBox.Anchor;
            textBox.Anchor = AnchorStyles.None;
            textBox.Font = Font;
            // Width is the text box plus the error icon, plus the label only when the radix is
            // shown.
            if (DisplayNumberSystem)
                Width = textBox.Size.Width + label1.Size.Width + errorProvider.Icon.Size.Width;
            else
                Width = textBox.Size.Width + errorProvider.Icon.Size.Width;
            textBox.Location = new Point(0, 0);
            // Puts the label one pixel right of the text box, with its bottom edge aligned to the
            // text box's bottom.
            label1.Location = new Point(textBox.Location.X + textBox.Size.Width + 1, textBox.Size.Height - label1.Size.Height);
            textBox.Anchor = temp;
            Location = p;
        }

        private void NumericEditBox_DisplayNumberSystemChanged(object sender, EventArgs e)
        {
            if (DisplayNumberSystem)
            {
                // Padding by the label width plus one pixel moves the error icon to the right of
                // the radix label. The text box is shrunk to leave room for both plus 2 pixels.
                errorProvider.SetIconPadding(textBox, label1.Size.Width + 1);
                textBox.Size = new Size(Size.Width - errorProvider.Icon.Size.Width-label1.Size.Width-2, Size.Height);
                label1.Visible = true;
            }
            else
            {
                errorProvider.SetIconPadding(textBox, 0);
                textBox.Size = new Size(Size.Width - errorProvider.Icon.Size.Width - 2, Size.Height);
                label1.Visible = false;
            }
        }

        private void NumericEditBox_NumberSystemChanged(object sender, EventArgs e)
        {
            // The label shows the enum's integer value, the same value used as the radix by
            // parsing and by RefreshPermittedChars.
            label1.Text = ((int)_numberSystem).ToString();
            if (DisplayNumberSystem)
                errorProvider.SetIconPadding(textBox, label1.Size.Width);
        }
        #endregion
        #region Методы

        /// <summary>
        /// Возобновляет список допустимых символов
        /// </summary>
        protected virtual void RefreshPermittedChars()
        {
            //Список допустимых символов
            //============================

            //Для целых чисел
            //============================
            _permittedChars.Clear();
            //Десятичные цифры
            for (int i = 0; (i < 10) && (i < (int)_numberSystem); i++)
                _permittedChars.Add(i.ToString()[0]);
            //Для 16-ой системы счисления - буквы А, B, C, D, E, F
            if (_numberSystem == NumberSystem.x16)
                for (int i = 0; i < 6; i++)
                    _permittedChars.Add((char)('A' + i));

            //Общее
            //============================
            //Для чисел с плавающей точкой
            if (_numericType == NumericType.Float || _numericType == NumericType.UnsignedFloat)
                _permittedChars.Add(',');
            //Для знаковых чисел
            if (_numericType == NumericType.Int || _numericType == NumericType.Float)
                _permittedChars.Add('-');
            //Для непрерывной последовательности
            if (_numericType == NumericType.DigitsPlusChars)
            {
                _permittedChars.Add('A');
                _permittedChars.Add('a');
                _permittedChars.Add('W');
                _permittedChars.Add('w');
                _permittedChars.Add('T');
                _permittedChars.Add('t');
                _permittedChars.Add('*');
                _permittedChars.Add('#');
                _permittedChars.Add('(');
                _permittedChars.Add(')');
                _permittedChars.Add('.');
                _permittedChars.Add(',');
               
            }

        }
        #endregion

        #region Методы - триггеры событий
        protected virtual void OnNumericTypeChanged(EventArgs e)
        {
            if (NumericTypeChanged != null)
                NumericTypeChanged(this, e);
        }

        protected virtual void OnNumberSystemChanged(EventArgs e)
        {
            if (NumberSystemChanged != null)
                NumberSystemChanged(this, e);
        }

        protected virtual void OnMaxValueChanged(EventArgs e)
        {
            if (MaxValueChanged != null)
                MaxValueChanged(this, e);
        }

        protected virtual void OnMinValueChanged(EventArgs e)
        {
            if (MinValueChanged != null)
                MinValueChanged(this, e);
        }

        protected virtual void OnDisplayNumberSystemChanged(EventArgs e)
        {
            if (DisplayNumberSystemChanged != null)
                DisplayNumberSystemChanged(this, e);
        }

        protected virtual void OnMaxLenghtChanged(EventArgs e)
        {
            if (MaxLenghtChanged != null)
                MaxLenghtChanged(this, e);
        }
        protected virtual void OnMinLenghtChanged(EventArgs e)
        {
            if (MinLenghtChanged != null)
                MinLenghtChanged(this, e);
        }

        /// <summary>
        /// Overrides the base method without calling it, so only this class's hiding TextChanged
        /// event is raised from here.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            if (TextChanged != null)
                TextChanged(this, e);
        }

        protected virtual void OnForbiddenCharsChanged(EventArgs e)
        {
            if (ForbiddenCharsChanged != null)
                ForbiddenCharsChanged(this, e);
        }

        #endregion

        #region Публичные методы
        /// <summary>
        /// Duplicates are kept; because List.Remove drops a single occurrence, a character added
        /// twice must be removed twice before it is allowed again. Both methods trigger validation
        /// through the change event.
        /// </summary>
        public void AddForbiddenChar(char ch)
        {
            _fordiddenChars.Add(ch);
            OnForbiddenCharsChanged(new EventArgs());
        }

        public void RemoveForbiddenChar(char ch)
        {
            _fordiddenChars.Remove(ch);
            OnForbiddenCharsChanged(new EventArgs());
        }

        /// <summary>
        /// Wired to the inner text box in InitializeComponent; this link is what makes every
        /// keystroke run validation.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            OnTextChanged(new EventArgs());
        }

        /// <summary>
        /// Получает значение, указывающее корректность значения (если корректно, то true, если нет, то false)
        /// </summary>
        public bool IsCorrect()
        {
            // Valid means the stored message is empty, so a disabled control or empty text also
            // reports true.
            if (errorProvider.GetError(textBox).Equals(string.Empty))
                return true;
            else
                return false;
        }
        /// <summary>
        /// Возвращает сообщение об ошибке
        /// </summary>
        public string GetError()
        {
            return errorProvider.GetError(textBox);
        }
        /// <summary>
        /// Конвертирует текущее в тип Decimal
        /// </summary>
        public virtual decimal ToDecimal()
        {
            try
            {
                // Always parses as a decimal string, whatever the number system. "10" in base 16
                // gives 10, and text that does not parse, including empty text, gives 0.
                return Convert.ToDecimal(Text);
            }
            catch
            {
                return 0;
            }
        }
        
        /// <summary>
        /// Позволяет обновить сообщение об ошибке 
        /// </summary>
        public void ShowError()
        {
            // Clearing and then setting the same message makes the provider show the icon again.
            string errorMess = errorProvider.GetError(textBox);
            errorProvider.SetError(textBox, "");
            errorProvider.SetError(textBox, errorMess);
        }

        /// <summary>
        /// Позволяет скрыть сообщение об ошибке 
        /// </summary>
        public void HideError()
        {
            errorProvider.SetError(textBox, "");
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            // Disabling drops the message; enabling runs validation again through the TextChanged
            // chain before the base event fires.
            if (!this.Enabled)
                errorProvider.SetError(textBox, "");
            else
                OnTextChanged(new EventArgs());
            base.OnEnabledChanged(e);
        }
        #endregion

        #region Разметка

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
            this.components = new Container();
            this.textBox = new TextBox();
            this.label1 = new Label();
            this.errorProvider = new ErrorProvider(this.components);
            ((ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // textBox
            // 
            this.textBox.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.textBox.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.textBox.Location = new Point(0, 0);
            this.textBox.Name = "textBox";
            this.textBox.Size = new Size(89, 20);
            this.textBox.TabIndex = 0;
            this.textBox.TextChanged += new EventHandler(this.textBox1_TextChanged);
            // 
            // label1
            // 
            this.label1.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new Point(91, 8);
            this.label1.Name = "label1";
            this.label1.Size = new Size(15, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "10";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // NumericEditBox
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox);
            this.Name = "NumericEditBox";
            this.Size = new Size(123, 20);
            ((ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    
    }

}
