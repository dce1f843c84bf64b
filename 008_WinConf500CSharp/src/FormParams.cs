using System.Collections.Generic;
using System.Windows.Forms;

namespace WinConf500_CSharp
{
    /// <summary>
    /// Запоминает значения всех полей ввода окна (или панели) и говорит, изменил ли их
    /// пользователь. Поля ищутся во всех вложенных элементах, в том числе созданных при работе
    /// программы; элементы с Tag "Skip" (например, переключатели выбора строки в
    /// TE1_OutCommingForm_v2) не учитываются.
    /// </summary>
    public class FormParams
    {
        private Control control;
        private Dictionary<Control, string> startParams;

        public FormParams(Control control_)
        {
            control = control_;
            ResetStartParams();
        }

        /// <summary>
        /// Текущие значения полей становятся исходными.
        /// </summary>
        public void ResetStartParams()
        {
            startParams = new Dictionary<Control, string>();
            Collect(control);
        }

        /// <summary>
        /// true, если значение какого-либо поля отличается от исходного.
        /// </summary>
        public bool Changed()
        {
            foreach (KeyValuePair<Control, string> param in startParams)
                if (GetValue(param.Key) != param.Value)
                    return true;
            return false;
        }

        private void Collect(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if ("Skip".Equals(c.Tag))
                    continue;
                string value = GetValue(c);
                if (value != null)
                    startParams[c] = value;
                else
                    Collect(c);
            }
        }

        /// <summary>
        /// Значение поля ввода строкой; null - элемент не поле ввода (его вложенные элементы
        /// просматриваются).
        /// </summary>
        private static string GetValue(Control c)
        {
            // TextBox, CleverEditBox, MaskedTextBox (IPAddressBox, MACAddressBox).
            if (c is TextBoxBase)
                return c.Text;
            if (c is CheckBox)
                return ((CheckBox)c).Checked.ToString();
            if (c is RadioButton)
                return ((RadioButton)c).Checked.ToString();
            if (c is ComboBox)
                return c.Text + "\n" + ((ComboBox)c).SelectedIndex;
            if (c is NumericUpDown)
                return ((NumericUpDown)c).Value.ToString();
            if (c is DomainUpDown)
                return c.Text + "\n" + ((DomainUpDown)c).SelectedIndex;
            return null;
        }
    }
}
