/*
 * Holds a time of day as minutes since midnight and a user control that edits one routing plan
 * row: ten day check boxes, a start and end time with an all-day option, and a route table number.
 * The control counts checked day boxes and enables the time panel only while that count is above
 * zero; the same count feeds isEmptyString. Focus arriving on most child controls raises
 * ItemGotFocus and checks SelectionRB, and focus leaving any of them unchecks it. Days, Period and
 * TabNum convert between the child controls and plain values, with TTime carrying the minutes for
 * Period.
 */
using System;
using System.Windows.Forms;

namespace BmpAnimation
{
    /// <summary>
    /// Minutes 0..1440 are accepted, so the end of a day (1440) is kept apart from midnight (0);
    /// with no constructor, a new value starts at 0.
    /// </summary>
    public class TTime
    {
        private ushort _minutes;

        /// <summary>
        /// Время в минутах
        /// </summary>
        public ushort minutes
        {
            get
            {
                return this._minutes;
            }

            set
            {
                if (value > 1440)
                    throw new Exception("Недопустимое значение времени");

                if (value != this._minutes)
                    this._minutes = value;
            }
        }

        /// <summary>
        /// Часы
        /// </summary>
        public byte Hour
        {
            get
            {
                // Integer division, e.g. 605 gives 10 and 1440 gives 24.
                return (byte)(this._minutes / 60);
            }

            set
            {
                if (value > 24)
                    throw new Exception("Недопустимое значение часов");

                // Keeps the current minutes and replaces the hours, e.g. 605 (10:05) with Hour = 7
                // becomes 5 + 420 = 425.
                this._minutes %= 60;
                this._minutes += (ushort)(value * 60);
            }
        }

        /// <summary>
        /// Минуты
        /// </summary>
        public byte Min
        {
            get
            {
                return (byte)(this._minutes % 60);
            }

            set
            {
                if (value > 60)
                    throw new Exception("Недопустимое значение минут");

                // Truncates to whole hours, then adds the new minutes, e.g. 605 with Min = 30
                // becomes 600, then 630.
                this._minutes /= 60;
                this._minutes *= 60;
                this._minutes += value;
            }
        }
        
        /// <summary>
        /// Начало дня
        /// </summary>
        public void Midnight_BeginDay()
        {
            this._minutes = 0;
        }
        
        /// <summary>
        /// Конец дня
        /// </summary>
        public void Midnight_EndDay()
        {
            this._minutes = 1440;
        }

        public override string ToString()
        {
            string result;
            // D2 pads with zeros, so 65 prints as "01:05" and 1440 as "24:00".
            result = this.Hour.ToString("D2");
            result += ":";
            result += this.Min.ToString("D2");

            return result;
        }
    }

    public partial class RoutingPlan_Item : UserControl
    {
        /// <summary>
        /// Keys for the control's Events list; only their identity matters, and they are shared by
        /// every instance.
        /// </summary>
        private new static object item_got_focus = new object();
        
        private new static object tab_button_click = new object();

        /// <summary>
        /// Number of checked day boxes, kept by checkBox0_CheckedChanged; it starts at 0 to match
        /// the unchecked boxes set up at design time.
        /// </summary>
        private int day_count;

        public bool isEmptyString()
        {
            // A row is empty when no day is checked and no table number is typed.
            return ((this.day_count == 0) && (this.TabEditBox.Text == ""));
        }

        public RoutingPlan_Item()
        {
            this.InitializeComponent();

            for (int i = 0; i < 10; i++)
            {
                string control_name = "checkBox" + i.ToString();
                // Relies on the designer names checkBox0..checkBox9 being direct children of
                // Calendar; indexing [0] throws if a name is missing.
                CheckBox _childControl = (CheckBox)this.Calendar.Controls.Find(control_name, false)[0];
                _childControl.GotFocus += new EventHandler(GotFocus);
                _childControl.LostFocus += new EventHandler(LostFocus);
            }

            this.StartTime.GotFocus += new EventHandler(GotFocus);
            this.StartTime.LostFocus += new EventHandler(LostFocus);
            this.EndTime.GotFocus += new EventHandler(GotFocus);
            this.EndTime.LostFocus += new EventHandler(LostFocus);
            this.DayAndNightCB.GotFocus += new EventHandler(GotFocus);
            this.DayAndNightCB.LostFocus += new EventHandler(LostFocus);
            this.TabEditBox.GotFocus += new EventHandler(GotFocus);
            this.TabEditBox.LostFocus += new EventHandler(LostFocus);
            this.button1.GotFocus += new EventHandler(GotFocus);
            this.button1.LostFocus += new EventHandler(LostFocus);
            // SelectionRB gets only LostFocus, so focusing the radio button itself does not raise
            // ItemGotFocus.
            this.SelectionRB.LostFocus += new EventHandler(LostFocus);
        }

        /// <summary>
        /// Потеря фокуса
        /// </summary>
        /// <param name="sender">Объект</param>
        /// <param name="e">Аргументы</param>
        private void LostFocus(object sender, EventArgs e)
        {
            this.SelectionRB.Checked = false;
        }

        /// <summary>
        /// Собитие получения фокуса
        /// </summary>
        public event EventHandler ItemGotFocus
        {
            add { Events.AddHandler(item_got_focus, value); }
            remove { Events.RemoveHandler(item_got_focus, value); }
        }

        /// <summary>
        /// Получение фокуса
        /// </summary>
        /// <param name="sender">Объект</param>
        /// <param name="e">Аргументы</param>
        private void GotFocus(object sender, EventArgs e)
        {
            // Создаем делегат и проверяем наличие подписки на событие 
            EventHandler eventDelegate = (EventHandler)Events[item_got_focus];
            
            // Событие происходит
            if(eventDelegate != null)
                eventDelegate(this, e);

            // Subscribers run before this row marks itself selected.
            this.SelectionRB.Checked = true;
        }

        /// <summary>
        /// Дни недели 
        /// </summary>
        public bool[] Days
        {
            get
            {
                string control_name;
                // Index i is checkBox i: by their labels 0..6 are Monday to Sunday, 7 weekdays, 8
                // weekends, 9 special days.
                bool[] _result = new bool[10];

                for (int i = 0; i < 10; i++)
                {
                    control_name = "checkBox" + i.ToString();
                    _result[i] = ((CheckBox)this.Calendar.Controls.Find(control_name, false)[0]).Checked;
                }

                return _result;
            }

            set
            {
                string control_name;

                for (int i = 0; i < 10; i++)
                {
                    // The array needs at least ten entries; setting Checked raises CheckedChanged
                    // only on a real change, which keeps day_count right.
                    control_name = "checkBox" + i.ToString();
                    ((CheckBox)this.Calendar.Controls.Find(control_name, false)[0]).Checked = value[i];
                }
            }
        }

        /// <summary>
        /// Период времени действия плана
        /// </summary>
        public TTime[] Period
        {
            get
            {
                // Index 0 is the start and index 1 the end; fresh objects are built on each read.
                TTime[] _result = new TTime[2];
                _result[0] = new TTime();
                _result[1] = new TTime();
                if (this.DayAndNightCB.Checked)
                {
                    // All-day is reported as 0..1440 whatever the pickers show.
                    _result[0].Midnight_BeginDay();
                    _result[1].Midnight_EndDay();
                }
                else
                {
                    _result[0].Hour = (byte)this.StartTime.Value.Hour;
                    _result[0].Min = (byte)this.StartTime.Value.Minute;

                    _result[1].Hour = (byte)this.EndTime.Value.Hour;
                    _result[1].Min = (byte)this.EndTime.Value.Minute;

                    // An end picker at 00:00 means end of day, e.g. 22:00 to 00:00 becomes
                    // 1320..1440.
                    if (_result[1].minutes == 0)
                        _result[1].minutes = 1440;
                }

                return _result;
            }

            set
            {
                // Only exactly 0 and 1440 count as all-day, and in that case the pickers keep
                // their previous values.
                if ((value[0].minutes == 0) && (value[1].minutes == 1440))
                {
                    this.DayAndNightCB.Checked = true;
                    return;
                }

                this.DayAndNightCB.Checked = false;
                try
                {
                    // The date part is fixed; setting StartTime may run StartTime_ValueChanged and
                    // move EndTime, which is then overwritten on the next step. A start of 1440
                    // gives hour 24, the DateTime constructor throws, and the message is shown.
                    this.StartTime.Value = new DateTime(2000, 1, 1, value[0].Hour, value[0].Min, 0);
                    // A DateTime cannot have hour 24, so an end of 1440 is shown as 00:00.
                    if (value[1].minutes == 1440)
                    {
                        this.EndTime.Value = new DateTime(2000, 1, 1, 0, 0, 0);
                    }
                    else
                    {
                        this.EndTime.Value = new DateTime(2000, 1, 1, value[1].Hour, value[1].Min, 0);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Номер таблицы маршрутов
        /// [0 - 254] (- диапазон значений, 255 - пустая таблица маршрутов)
        /// </summary>
        public ushort TabNum
        {
            get
            {
                if (this.TabEditBox.Text == "")
                    return 0xff;
                // The text is one-based, so "05" gives 4; non-digit text makes Convert.ToUInt16
                // throw.
                return (ushort)(Convert.ToUInt16(this.TabEditBox.Text) - 1);
            }

            set
            {
                // 0xff clears the box; any other value is shown one-based, e.g. 4 as "05".
                if (value == 0xff)
                {
                    this.TabEditBox.Text = "";
                    return;
                }

                this.TabEditBox.Text = (value + 1).ToString("D2");
            }
        }

        private void DayAndNightCB_CheckedChanged(object sender, EventArgs e)
        {
            // The pickers are usable only when the row is not all-day.
            this.StartTime.Enabled = !this.DayAndNightCB.Checked;
            this.EndTime.Enabled = this.StartTime.Enabled;
        }

        /// <summary>
        /// Passes the click on to TabButtonClick subscribers with this control as sender.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Создаем делегат и проверяем наличие подписки на событие 
            EventHandler eventDelegate = (EventHandler)Events[tab_button_click];

            // Событие происходит
            if (eventDelegate != null)
                eventDelegate(this, e);
        }

        /// <summary>
        /// Собитие щелчка по кнопке выбора таблицы маршрутов
        /// </summary>
        public event EventHandler TabButtonClick
        {
            add { Events.AddHandler(tab_button_click, value); }
            remove { Events.RemoveHandler(tab_button_click, value); }
        }

        /// <summary>
        /// Shared by all ten day boxes, so any of them moves the count up or down.
        /// </summary>
        private void checkBox0_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
                this.day_count++;
            else
                this.day_count--;

            this.TimePanel.Enabled = !(this.day_count == 0);
        }

        private void StartTime_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the end after the start by moving it to start + 1 minute, e.g. start 10:00
            // with end 09:30 gives an end of 10:01. A start of 23:59 gives an end of 00:00 on the
            // next date, which Period reads as 1440.
            if (StartTime.Value >= EndTime.Value)
            {
                EndTime.Value = StartTime.Value;
                EndTime.Value = EndTime.Value.AddMinutes(1);
            }
        }

        public bool isErrorExist()
        {
            // Validation is left entirely to TabEditBox.
            return this.TabEditBox.isErrorExist();
        }
    }
}
