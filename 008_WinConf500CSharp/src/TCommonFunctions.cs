using System.Windows.Forms;
using Types;

namespace WinConf500_CSharp
{
    /// <summary>
    /// Общие функции окон программы.
    /// </summary>
    public static class TCommonFunctions
    {
        /// <summary>
        /// true, если версия ver не ниже версии minVer ("2.4" и "2.10" не ниже "2.4", "2.3" -
        /// ниже). Части версии сравниваются как числа; недостающая или нечисловая часть - 0.
        /// </summary>
        public static bool VersionCompare(string ver, string minVer)
        {
            string[] v = ver.Split('.');
            string[] m = minVer.Split('.');
            for (int i = 0; i < v.Length || i < m.Length; i++)
            {
                int a = 0, b = 0;
                if (i < v.Length)
                    int.TryParse(v[i], out a);
                if (i < m.Length)
                    int.TryParse(m[i], out b);
                if (a != b)
                    return a > b;
            }
            return true;
        }

        /// <summary>
        /// Элемент с именем name среди всех вложенных элементов parent; null, если такого нет.
        /// </summary>
        public static Control GetControlByName(Control parent, string name)
        {
            Control[] found = parent.Controls.Find(name, true);
            return found.Length > 0 ? found[0] : null;
        }

        /// <summary>
        /// Аппаратный номер порта по аппаратному номеру СЛ: "00 234" -> "2234".
        /// </summary>
        public static string GetAppNumBySLNum(string slNum)
        {
            TPort port = new TPort();
            port.SLAppNum = slNum;
            return port.appNum;
        }

        /// <summary>
        /// Аппаратный номер СЛ по аппаратному номеру порта: "2234" -> "00 234".
        /// </summary>
        public static string GetSLNumByPortNum(string appNum)
        {
            TPort port = new TPort();
            port.appNum = appNum;
            return port.SLAppNum;
        }

        /// <summary>
        /// Проверка набираемого номера (автонабор СЛ). Допустимы цифры, * # P T C D I, активная
        /// пауза A(n) (n чётное от 2 до 30) и пассивная пауза W(n) или W(n.5) (от 0,5 до 7,5 с
        /// разделителем '.' или ','), как их записывает TOtherFunc.ConvertExtNumToByteListNew.
        /// maxLen - наибольшее число символов набора (байтов в таблице АТС; пауза - один символ).
        /// Возвращает "" для правильного номера, иначе текст ошибки.
        /// </summary>
        public static string VerifyExtNumSyntaxForStupidPause(string num, int maxLen)
        {
            string s = num.ToUpper();
            int count = 0;
            int i = 0;
            while (i < s.Length)
            {
                char c = s[i];
                if ((c >= '0' && c <= '9') || "*#PTCDI".IndexOf(c) >= 0)
                {
                    i++;
                }
                else if (c == 'A' || c == 'W')
                {
                    int close = s.IndexOf(')', i);
                    if (i + 1 >= s.Length || s[i + 1] != '(' || close < 0)
                        return "неверная запись паузы " + num[i];
                    string value = s.Substring(i + 2, close - i - 2);
                    if (c == 'A' && !IsActivePause(value))
                        return "неверное значение активной паузы A(" + value + "), допустимы чётные числа от 2 до 30";
                    if (c == 'W' && !IsPassivePause(value))
                        return "неверное значение пассивной паузы W(" + value + "), допустимо от 0,5 до 7,5 с шагом 0,5";
                    i = close + 1;
                }
                else
                {
                    return "недопустимый символ '" + num[i] + "'";
                }
                count++;
            }
            if (count > maxLen)
                return "символов набора больше " + maxLen;
            return "";
        }

        /// <summary>
        /// Списки таблиц наведения в полях navRCComboBox панели: пустая строка (нет таблицы) и
        /// номера таблиц образа "01".."99".
        /// </summary>
        public static void SetPatternDirTableInNavComboBoxPanel(Panel panel, TATSData image)
        {
            string[] items = new string[image.status.maxDirectionsNum + 1];
            items[0] = "";
            for (int i = 1; i < items.Length; i++)
                items[i] = i.ToString("D2");
            foreach (Control control in panel.Controls)
            {
                int day, zone;
                if (IsNavComboBox(control, out day, out zone))
                {
                    ComboBox box = (ComboBox)control;
                    box.Items.Clear();
                    box.Items.AddRange(items);
                }
            }
        }

        /// <summary>
        /// Показывает в полях navRCComboBox панели номера таблиц наведения navArray[R, C] (0 -
        /// пусто), в подсказке поля - timeZoneStrings[R * 10 + C] (временная зона).
        /// </summary>
        public static void SetDirTableInNavComboBoxPanel(Panel panel, byte[,] navArray, ToolTip toolTip, string[] timeZoneStrings)
        {
            foreach (Control control in panel.Controls)
            {
                int day, zone;
                if (!IsNavComboBox(control, out day, out zone))
                    continue;
                ComboBox box = (ComboBox)control;
                string s = navArray[day, zone] == 0 ? "" : navArray[day, zone].ToString("D2");
                int idx = box.Items.IndexOf(s);
                if (idx >= 0)
                    box.SelectedIndex = idx;
                else
                    box.Text = s;
                if (timeZoneStrings != null && day * TATSData.TCalendarException.ZONES + zone < timeZoneStrings.Length)
                    toolTip.SetToolTip(box, timeZoneStrings[day * TATSData.TCalendarException.ZONES + zone]);
            }
        }

        /// <summary>
        /// Заносит в navArray[R, C] номера таблиц наведения из полей navRCComboBox панели (первые
        /// два знака текста поля; пустое поле - 0).
        /// </summary>
        public static void SetUserArrayByNavComboBoxPanel(Panel panel, byte[,] navArray)
        {
            foreach (Control control in panel.Controls)
            {
                int day, zone;
                if (!IsNavComboBox(control, out day, out zone))
                    continue;
                string s = control.Text;
                navArray[day, zone] = s.Length == 0 ? (byte)0 : System.Convert.ToByte(s.Length > 2 ? s.Substring(0, 2) : s);
            }
        }

        // Поле наведения navRCComboBox: R - тип дня (0-2), C - временная зона (0-9).
        private static bool IsNavComboBox(Control control, out int day, out int zone)
        {
            string name = control.Name;
            day = zone = 0;
            if (!(control is ComboBox) || name.Length != 13 || !name.StartsWith("nav") || !name.EndsWith("ComboBox")
                || !char.IsDigit(name[3]) || !char.IsDigit(name[4]))
                return false;
            day = name[3] - '0';
            zone = name[4] - '0';
            return day < TATSData.TCalendarException.DAY_TYPES;
        }

        // Активная пауза: 2..30, чётная, без ведущего нуля.
        private static bool IsActivePause(string value)
        {
            if (value.Length < 1 || value.Length > 2 || value[0] == '0')
                return false;
            foreach (char d in value)
                if (d < '0' || d > '9')
                    return false;
            int n = int.Parse(value);
            return n >= 2 && n <= 30 && n % 2 == 0;
        }

        // Пассивная пауза: "n" или "n.d" ("n,d"), n = 0..7, d = 0 или 5, не ноль.
        private static bool IsPassivePause(string value)
        {
            if (value.Length != 1 && value.Length != 3)
                return false;
            if (value[0] < '0' || value[0] > '7')
                return false;
            if (value.Length == 1)
                return value[0] != '0';
            if (value[1] != '.' && value[1] != ',')
                return false;
            if (value[2] != '0' && value[2] != '5')
                return false;
            return !(value[0] == '0' && value[2] == '0');
        }
    }
}
