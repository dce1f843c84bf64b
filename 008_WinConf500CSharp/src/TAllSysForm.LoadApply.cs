/*
 * Edits the switch's general settings held in atsList.currentATSData.allSys: flags, numbering
 * plans, the two prefix strings and, on new enough software, the Weakness timing values. Load
 * copies allSys into the controls and snapshots each value into firstb, firsti, firsts and firstw.
 * OK or Cancel ends in Close, which raises FormClosing; that calls Sure, which may ask to save,
 * then may write the snapshot back to the switch before the main form is refreshed. Apply is the
 * only path from the controls back to allSys. The DomainUpDown Leave handlers round typed text
 * with Abs5 and snap it to a matching list item.
 */
using System;
using System.Windows.Forms;

namespace WinConf500_CSharp
{
    public partial class TAllSysForm : Form
    {
        /// <summary>
        /// Resetting the change baseline first means Sure, run from FormClosing during Close, finds
        /// nothing changed and asks nothing; the write branch in Sure still runs if write is set.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            Params.ResetStartParams();
            Close();
        }

        /// <summary>
        /// Copies every control value into the shared allSys object and marks the ATS data as
        /// changed; it does not talk to the switch itself.
        /// </summary>
        void Apply()
        {
            // allSys is a reference into the current ATS data, so each assignment below changes
            // that shared object directly.
            TATSData.TAllSys allSys = atsList.currentATSData.allSys;
            int prg;
            // Each flag takes the Checked state of its own check box, in the same order Load uses
            // for firstb.
            allSys.TarifOn = tarifOnCheckBox.Checked;
            allSys.InnerCallWr = innerCallWrCheckBox.Checked;
            allSys.InCallWr = inCallWrCheckBox.Checked;
            allSys.AppConfigWr = appConfigWrCheckBox.Checked;
            allSys.OutCallWr = outCallWrCheckBox.Checked;
            allSys.MGMNCallWr = mgMNCallWrCheckBox.Checked;
            allSys.AutoDeleting = autoDeletingCheckBox.Checked;
            allSys.UniformlySL = uniformlySLCheckBox.Checked;
            allSys.LongRing = longRingCheckBox.Checked;
            allSys.RedirectByAnotherDay = redirectByAnotherDayCheckBox.Checked;
            allSys.SilentSLCallInTalk = SilentSLCallInTalkCheckBox.Checked;
            allSys.DisaStyle = disaStyleCheckBox.Checked;
            // Нумерация
            if (this.appNum4DigitRadioButton.Checked)
                allSys.AppNumPlan = 4;
            else
                allSys.AppNumPlan = 3;
            // Radio groups map to digit counts; when no earlier button is checked, the last branch
            // supplies the default, e.g. neither 3 nor 4 checked gives 5.
            if (this.prg3DigitRadioButton.Checked)
                prg = 3;
            else if (this.prg4DigitRadioButton.Checked)
                prg = 4;
            else
                prg = 5;
            // prg is only a local holding the chosen program numbering length before it is stored.
            allSys.PrgNumPlan = prg;
            // Same pattern: 2 or 3 if their buttons are checked, otherwise 4.
            if (this.direct2DigitsRadioButton.Checked)
                allSys.DirectsPlan = 2;
            else if (this.direct3DigitsRadioButton.Checked)
                allSys.DirectsPlan = 3;
            else
                allSys.DirectsPlan = 4;
            // External numbering is 3 only when its button is checked; anything else stores 4.
            if (this.extNum3DigitsRadioButton.Checked)
                allSys.ExtNumsPlan = 3;
            else
                allSys.ExtNumsPlan = 4;
            // The prefix text is copied as typed; the checks below cut it to at most 4 characters,
            // so "812345" is stored as "8123".
            allSys.MGDigit = mgTextBox.Text;
            allSys.MNDigit = mnTextBox.Text;
            // Скорректируем, если длина превысила допустимую
            if (allSys.MGDigit.Length > 4)
                allSys.MGDigit = allSys.MGDigit.Substring(0, 4);
            // Strings of 4 characters or fewer are left untouched, including an empty one.
            if (allSys.MNDigit.Length > 4)
                allSys.MNDigit = allSys.MNDigit.Substring(0, 4);

            // Проверяем - есть ли вообще что перегружать в АТС
            string softVer = allSys.status.GetFullSoftVersion();
            // Keeps the text after the marker "сборка ", so the full version text must contain
            // that marker followed by the build number and a ';'.
            softVer = softVer.Substring(softVer.IndexOf("сборка ") + "сборка ".Length);
            // Cuts at the first ';', so text like "сборка 57; ..." leaves "57".
            softVer = softVer.Substring(0, softVer.IndexOf(';'));
            // The build number must be plain digits; int.Parse throws on anything else.
            int atsSoftVer = int.Parse(softVer);
            // Because && binds tighter than ||, this reads as VersionCompare(..., "2.4") OR
            // (version "2.3" AND build above 52); with 2.3 and build 52 the Weakness values are
            // not copied.
            if (TCommonFunctions.VersionCompare(allSys.status.poVersion, "2.4") ||
                allSys.status.poVersion == "2.3" && atsSoftVer > 52)
            {
                // Only children of panel3 whose names begin with "domainUpDown" are read; other
                // controls in the panel are ignored.
                foreach (Control domain in this.panel3.Controls)
                    if (domain.Name.StartsWith("domainUpDown"))
                    {
                        // Each control's Tag holds its slot number offset by 3, so a Tag of "5"
                        // writes Weakness[2]; a Tag below 3 gives a negative index.
                        int i = int.Parse(domain.Tag.ToString()) - 3;
                        // The control text is parsed with the current culture; the Leave handlers
                        // have already snapped it to a list item.
                        allSys.Weakness[i] = double.Parse(domain.Text);
                    }
            }
            // Set after all fields are copied, so the ATS data is flagged even if nothing differed
            // from before.
            atsList.currentATSData.Changed = true;
        }

        /// <summary>
        /// Closes the form in every case, but copies controls into allSys only when Params reports
        /// a change.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            // Изменения в записи перегружаются, только если реально что-то изменено
            if (Params.Changed())
            {
                // Apply runs before the baseline reset so the values just stored become the new
                // reference state.
                Apply();
                // Without this reset, Sure would see the change again during Close and ask whether
                // to save.
                Params.ResetStartParams();  // на будущее
                // Clearing write makes Sure skip its block that writes to the switch, so an
                // accepted edit is kept only in allSys.
                this.write = false;
            }
            // Close raises FormClosing, which calls Sure and, if it returns true, refreshes the
            // main form.
            Close();
        }

        /// <summary>
        /// Fills every control from allSys and records the starting values that Sure later writes
        /// back; the baseline reset at the end must stay last.
        /// </summary>
        private void TAllSysForm_Load(object sender, EventArgs e)
        {
            // All reads come from the same shared allSys object that Apply writes to.
            TATSData.TAllSys allSys = atsList.currentATSData.allSys;

            // The help file is looked up next to the program's start directory, and the form opens
            // the "all_sys.htm" topic.
            helpProvider1.HelpNamespace = atsList.options.startDir + "\\WinConf500_Help.chm";
            helpProvider1.SetHelpNavigator(this, HelpNavigator.Topic);
            helpProvider1.SetHelpKeyword(this, "all_sys.htm");

            // Each chained assignment sets the check box and records the same value in firstb,
            // whose indices 0 to 11 match the order used in Apply and Sure.
            this.firstb[0] = this.tarifOnCheckBox.Checked = allSys.TarifOn;
            this.firstb[1] = this.innerCallWrCheckBox.Checked = allSys.InnerCallWr;
            this.firstb[2] = this.inCallWrCheckBox.Checked = allSys.InCallWr;
            this.firstb[3] = this.appConfigWrCheckBox.Checked = allSys.AppConfigWr;
            this.firstb[4] = this.outCallWrCheckBox.Checked = allSys.OutCallWr;
            this.firstb[5] = this.mgMNCallWrCheckBox.Checked = allSys.MGMNCallWr;
            this.firstb[6] = this.autoDeletingCheckBox.Checked = allSys.AutoDeleting;
            this.firstb[7] = this.uniformlySLCheckBox.Checked = allSys.UniformlySL;
            this.firstb[8] = this.longRingCheckBox.Checked = allSys.LongRing;
            this.firstb[9] = this.redirectByAnotherDayCheckBox.Checked = allSys.RedirectByAnotherDay;
            this.firstb[10] = this.SilentSLCallInTalkCheckBox.Checked = allSys.SilentSLCallInTalk;
            this.firstb[11] = this.disaStyleCheckBox.Checked = allSys.DisaStyle;

            // Номерация
            // фиксируем исходные данные и выставляем элементов управления
            this.firsti[0] = allSys.AppNumPlan;
            // firsti[0] keeps the loaded value even when the form forces the 4 digit button, so
            // the snapshot may hold 3 while the screen shows 4.
            if (allSys.AppNumPlan == 4) // пока так. Не все варианты. 4 выставляем принудительно
                appNum4DigitRadioButton.Checked = true;
            else
            {
                // Any value other than 4, not just 3, brings up this warning.
                MessageBox.Show("3-х значный  план нумерации для аппаратных портов пока не поддерживается. "+ 
                "Выставлен 4-х значный план нумерации. Перепишите данные в АТС или файле.",
                    "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // No 3 digit button is set here, so a later Apply with this button checked stores
                // 4.
                appNum4DigitRadioButton.Checked = true;
            }

            // The original value is recorded before the switch, so Sure can restore it even if no
            // button matches.
            this.firsti[1] = allSys.PrgNumPlan;
            // Only 3, 4 and 5 select a button; any other stored value leaves the group as the
            // designer set it, and Apply then stores whichever button that was, or 5 if none of
            // the first two.
            switch (allSys.PrgNumPlan)
            {
                case 3:
                    this.prg3DigitRadioButton.Checked = true;
                    break;
                case 4:
                    this.prg4DigitRadioButton.Checked = true;
                    break;
                // 5 matches the fallback branch Apply uses, so a loaded 5 survives a save
                // unchanged.
                case 5:
                    this.prg5DigitRadioButton.Checked = true;
                    break;
            }

            // Values outside 2, 3 and 4 leave all three buttons as they were, and Apply then falls
            // back to 4.
            this.firsti[2] = allSys.DirectsPlan;
            switch (allSys.DirectsPlan)
            {
                case 2:
                    this.direct2DigitsRadioButton.Checked = true;
                    break;
                case 3:
                    this.direct3DigitsRadioButton.Checked = true;
                    break;
                case 4:
                    this.direct4DigitsRadioButton.Checked = true;
                    break;
            }

            // 3 picks the 3 digit button; every other value, including 0, shows 4.
            this.firsti[3] = allSys.ExtNumsPlan;
            if (allSys.ExtNumsPlan == 3)
                this.extNum3DigitsRadioButton.Checked = true;
            else
                this.extNum4DigitsRadioButton.Checked = true;

            // Both prefixes are recorded as loaded, before Apply's 4 character cut ever applies.
            this.firsts[0] = this.mgTextBox.Text = allSys.MGDigit;
            this.firsts[1] = this.mnTextBox.Text = allSys.MNDigit;

            // Проверяем - есть ли вообще что перегружать в АТС. Определять пока ручками.
            string softVer = allSys.status.GetFullSoftVersion();
            // Same extraction as in Apply: text after "сборка " up to the first ';' is the build
            // number.
            softVer = softVer.Substring(softVer.IndexOf("сборка ") + "сборка ".Length);
            softVer = softVer.Substring(0, softVer.IndexOf(';'));
            // A version text without digits there makes int.Parse throw, which ends the load.
            int atsSoftVer = int.Parse(softVer);
            // The same version test as in Apply, so Weakness is both shown and saved only under
            // one rule.
            if (TCommonFunctions.VersionCompare(allSys.status.poVersion, "2.4") ||
                allSys.status.poVersion == "2.3" && atsSoftVer > 52)
            {
                // Walks panel3's child controls; only names starting with "domainUpDown" count as
                // Weakness editors.
                foreach (Control domain in this.panel3.Controls)
                    if (domain.Name.StartsWith("domainUpDown"))
                    {
                        // Tag minus 3 gives the Weakness index, the same mapping Apply uses, e.g.
                        // Tag "10" is Weakness[7].
                        int i = int.Parse(domain.Tag.ToString()) - 3;
                        // The value is shown with the current culture's number format.
                        domain.Text = allSys.Weakness[i].ToString();
                        // firstw receives each value one by one, and Sure later stores it back
                        // into allSys.Weakness.
                        firstw[i] = allSys.Weakness[i];
                    }
            }
            else
                panel3.Enabled = false; // Заблокируем окно данных о выдержках и паузах.

            // Placed after every control assignment above, so the state Params.Changed compares
            // against includes the values just loaded.
            Params.ResetStartParams();  // Целенаправленно сбрасываем признак изменений в АТС
        }

        /// <summary>
        /// Returns false only when the user picks Cancel at the save prompt; Yes saves and returns
        /// at once, while No or no change falls through to the write block.
        /// </summary>
        bool Sure() // true, если согласились с окончанием или ничего не потеряем
        {
            TATSData.TAllSys allSys = atsList.currentATSData.allSys;
            // The prompt is shown only when Params reports a change since the last baseline reset.
            if ((Params.Changed())) // изменения в записи были, но небходимо что-то выбрать
            {
                // Yes, No and Cancel each lead to a different exit, described in the branches
                // below.
                DialogResult ans = MessageBox.Show("Сохранить внесенные изменения?",
                    "", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                // Yes copies the controls into allSys and skips the write block, since it returns
                // true straight away.
                if (ans == DialogResult.Yes)
                {
                    // Apply only updates allSys and the Changed flag; nothing is sent to the
                    // switch on this path.
                    Apply();
                    return true;
                }
                else if (ans == DialogResult.Cancel)
                    return false;
            }
            // Вариант NO или не было изменений
            if (this.write)
            {
                // Any exception inside, such as no switch reachable, is swallowed and Sure still
                // returns true, so the form closes.
                try  // Чтобы правильно отреагировать на случай отсутствия АТС в системе
                {

                    // The link to the switch is set up from the program options before anything is
                    // read.
                    atsList.currentATSData.InitializeComm(atsList.options);
                    // The status is read first, before allSys is overwritten and written below.
                    atsList.currentATSData.status.ReadATS();  // Данные АТС очень общие - обо всех, включая MC
                    // Пришется все перегружать
                    // Т.к. для корректной работы АТС необходимо дать команду записи
                    // с 1 по 2
                    // с 2 по 1 и перезагрузить дату с одного места и с другого.
                    // Перед этим нужно сохранить все, что поменяли юзеры
                    atsList.currentATSData.allSys.TarifOn = firstb[0];
                    // Each field of allSys is set back from the snapshot taken in Load, in the
                    // same index order used there.
                    atsList.currentATSData.allSys.InnerCallWr = firstb[1];
                    atsList.currentATSData.allSys.InCallWr = firstb[2];
                    atsList.currentATSData.allSys.AppConfigWr = firstb[3];
                    atsList.currentATSData.allSys.OutCallWr = firstb[4];
                    atsList.currentATSData.allSys.MGMNCallWr = firstb[5];
                    atsList.currentATSData.allSys.AutoDeleting = firstb[6];
                    atsList.currentATSData.allSys.UniformlySL = firstb[7];
                    atsList.currentATSData.allSys.LongRing = firstb[8];
                    atsList.currentATSData.allSys.RedirectByAnotherDay = firstb[9];
                    atsList.currentATSData.allSys.SilentSLCallInTalk = firstb[10];
                    atsList.currentATSData.allSys.DisaStyle = firstb[11];
                    atsList.currentATSData.allSys.AppNumPlan = firsti[0];
                    atsList.currentATSData.allSys.PrgNumPlan = firsti[1];
                    atsList.currentATSData.allSys.DirectsPlan = firsti[2];
                    atsList.currentATSData.allSys.ExtNumsPlan = firsti[3];
                    atsList.currentATSData.allSys.MGDigit = firsts[0];
                    atsList.currentATSData.allSys.MNDigit = firsts[1];
                    // Weakness is taken from firstw, which Load fills only when the version test
                    // passed.
                    atsList.currentATSData.allSys.Weakness = firstw;
                    // Sends the allSys values, now the loaded snapshot, to the switch.
                    atsList.currentATSData.allSys.WriteATS();
                    // The link is closed only when the write succeeds; an exception skips this
                    // line.
                    atsList.currentATSData.hiLevelIO.Close();
                }
                catch (Exception)
                {
                    
                }
            }
            // Reached after No, after an unchanged form, or after the write block, with or without
            // an error.
            return true;
        }

        /// <summary>
        /// Stops the close when Sure returns false, and otherwise refreshes the main form after the
        /// close is allowed.
        /// </summary>
        private void TAllSysForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!Sure())
            {
                // Setting Cancel keeps the form open so the user can go on editing after choosing
                // Cancel.
                e.Cancel = true;
                this.Focus();
                return;
            }

            // Runs only when closing goes ahead, so the main form shows the state left by Apply or
            // the write.
            mainForm.RefreshEvery();
        }

        /// <summary>
        /// Cuts the value toward zero; negative values are then moved down to the nearest half
        /// step. Example: -3.6 gives C = -3, z = -0.6, result -3.5; -3.8 gives -4; 2.7 gives 2.
        /// </summary>
        double Abs5(double isx) 
        {
            // C holds the whole part and z the fraction left over, both with the sign of the
            // input.
            double C, z;
            C = Math.Truncate(isx);
            z = isx - C;
            // The bounds are open, so z of exactly -0.25 keeps C, e.g. -2.25 becomes -2.
            if ((z < -0.25) && (z > -0.75)) C = C - 0.5;
            // z of exactly -0.75 rounds down a full step, e.g. -2.75 becomes -3.
            if (z <= -0.75) C = C - 1;
            // Positive fractions never change C, so 0.9 returns 0.
            return C;
        }

        /// <summary>
        /// Lets through only digits, backspace (char 8), comma, period and minus; setting Handled
        /// drops any other key, so letters never reach the text.
        /// </summary>
        private void domainUpDown1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyChar is turned into a one character string so the regex and the equality tests
            // work on the same text.
            string s = e.KeyChar.ToString();
            if (!(System.Text.RegularExpressions.Regex.Match(s, "[0-9]").Success || 
                s == ((char)8).ToString() || s == ',' .ToString() || s == '.'.ToString() || 
                s == '-'.ToString())) 
                e.Handled = true;
        }

        /// <summary>
        /// Runs when focus leaves the control: parses the text, rounds it with Abs5 and selects the
        /// first list item with exactly that value, or item 62 when none matches or parsing fails.
        /// </summary>
        private void domainUpDown4_Leave(object sender, EventArgs e)
        {
            try
            {
                // Flag records whether any item matched, so the fallback index is applied only
                // after the whole list is checked.
                bool Flag = false;
                // An empty box keeps this 1, so it selects the item whose text parses to 1, if
                // there is one.
                double dd = 1;
                if (domainUpDown4.Text != "")
                {
                    // The period becomes a comma, so "2.5" is read as 2.5 only when the current
                    // culture uses a comma as the decimal separator.
                    dd = double.Parse(domainUpDown4.Text.Replace('.', ','));
                    // Rounding first lets typed values land on list entries, e.g. "-0.6" becomes
                    // -0.5.
                    dd = Abs5(dd);
                };
                for (int i = 0; i < domainUpDown4.Items.Count; i++)
                {
                    // Exact double equality; each item's text is parsed with the current culture
                    // each time it is compared.
                    if (dd == double.Parse(domainUpDown4.Items[i].ToString()))
                    {
                        Flag = true;
                        // break keeps the first match, so with duplicate items the lower index
                        // wins.
                        this.domainUpDown4.SelectedIndex = i;
                        break;
                    };
                };
                // 62 is the fixed fallback index used by every handler of this kind.
                if (!Flag) this.domainUpDown4.SelectedIndex = 62;
            }
            catch { this.domainUpDown4.SelectedIndex = 62; }
        }

        /// <summary>
        /// Same snapping as the other Leave handlers, for domainUpDown3: "3.99" rounds to 3 and
        /// selects the item for 3.
        /// </summary>
        private void domainUpDown3_Leave(object sender, EventArgs e)
        {
            try
            {
                bool Flag = false;
                double dd = 1;
                if (domainUpDown3.Text != "")
                {
                    // Text such as "abc" or a lone "-" throws here and is handled by the catch,
                    // which selects item 62.
                    dd = double.Parse(domainUpDown3.Text.Replace('.', ','));
                    dd = Abs5(dd);
                };
                for (int i = 0; i < domainUpDown3.Items.Count; i++)
                {
                    if (dd == double.Parse(domainUpDown3.Items[i].ToString()))
                    {
                        Flag = true;
                        this.domainUpDown3.SelectedIndex = i;
                        break;
                    };
                };
                if (!Flag) this.domainUpDown3.SelectedIndex = 62;
            }
            catch { this.domainUpDown3.SelectedIndex = 62; }
        }

        /// <summary>
        /// Snaps domainUpDown8's text to a list item on leaving; "-2.25" stays at -2 because its
        /// fraction is not below -0.25.
        /// </summary>
        private void domainUpDown8_Leave(object sender, EventArgs e)
        {
            try
            {
                bool Flag = false;
                double dd = 1;
                if (domainUpDown8.Text != "")
                {
                    dd = double.Parse(domainUpDown8.Text.Replace('.', ','));
                    dd = Abs5(dd);
                };
                for (int i = 0; i < domainUpDown8.Items.Count; i++)
                {
                    if (dd == double.Parse(domainUpDown8.Items[i].ToString()))
                    {
                        Flag = true;
                        this.domainUpDown8.SelectedIndex = i;
                        break;
                    };
                };
                if (!Flag) this.domainUpDown8.SelectedIndex = 62;
            }
            catch { this.domainUpDown8.SelectedIndex = 62; }
        }

        /// <summary>
        /// For domainUpDown7, "-2.75" reaches the z &lt;= -0.75 case in Abs5 and becomes -3 before
        /// the list search.
        /// </summary>
        private void domainUpDown7_Leave(object sender, EventArgs e)
        {
            try
            {
                bool Flag = false;
                double dd = 1;
                if (domainUpDown7.Text != "")
                {
                    dd = double.Parse(domainUpDown7.Text.Replace('.', ','));
                    dd = Abs5(dd);
                };
                for (int i = 0; i < domainUpDown7.Items.Count; i++)
                {
                    if (dd == double.Parse(domainUpDown7.Items[i].ToString()))
                    {
                        Flag = true;
                        this.domainUpDown7.SelectedIndex = i;
                        break;
                    };
                };
                if (!Flag) this.domainUpDown7.SelectedIndex = 62;
            }
            catch { this.domainUpDown7.SelectedIndex = 62; }
        }

        /// <summary>
        /// For domainUpDown6, "-0.1" rounds to -0.0, which compares equal to 0, so the item for 0
        /// is chosen.
        /// </summary>
        private void domainUpDown6_Leave(object sender, EventArgs e)
        {
            try
            {
                bool Flag = false;
                double dd = 1;
                if (domainUpDown6.Text != "")
                {
                    dd = double.Parse(domainUpDown6.Text.Replace('.', ','));
                    dd = Abs5(dd);
                };
                for (int i = 0; i < domainUpDown6.Items.Count; i++)
                {
                    if (dd == double.Parse(domainUpDown6.Items[i].ToString()))
                    {
                        Flag = true;
                        this.domainUpDown6.SelectedIndex = i;
                        break;
                    };
                };
                if (!Flag) this.domainUpDown6.SelectedIndex = 62;
            }
            catch { this.domainUpDown6.SelectedIndex = 62; }
        }

        /// <summary>
        /// For domainUpDown5, "0.5" truncates to 0 before matching, since Abs5 never rounds
        /// positive values up.
        /// </summary>
        private void domainUpDown5_Leave(object sender, EventArgs e)
        {
            try
            {
                bool Flag = false;
                double dd = 1;
                if (domainUpDown5.Text != "")
                {
                    dd = double.Parse(domainUpDown5.Text.Replace('.', ','));
                    dd = Abs5(dd);
                };
                for (int i = 0; i < domainUpDown5.Items.Count; i++)
                {
                    if (dd == double.Parse(domainUpDown5.Items[i].ToString()))
                    {
                        Flag = true;
                        this.domainUpDown5.SelectedIndex = i;
                        break;
                    };
                };
                if (!Flag) this.domainUpDown5.SelectedIndex = 62;
            }
            catch { this.domainUpDown5.SelectedIndex = 62; }
        }

        /// <summary>
        /// Same rounding and search for domainUpDown16; a value not found among its items ends at
        /// index 62.
        /// </summary>
        private void domainUpDown16_Leave(object sender, EventArgs e)
        {
            try
            {
                bool Flag = false;
                double dd = 1;
                if (domainUpDown16.Text != "")
                {
                    // Text already typed with a comma, such as "2,5", is left as is and reads as
                    // 2.5 before rounding to 2.
                    dd = double.Parse(domainUpDown16.Text.Replace('.', ','));
                    dd = Abs5(dd);
                };
                for (int i = 0; i < domainUpDown16.Items.Count; i++)
                {
                    if (dd == double.Parse(domainUpDown16.Items[i].ToString()))
                    {
                        Flag = true;
                        this.domainUpDown16.SelectedIndex = i;
                        break;
                    };
                };
                if (!Flag) this.domainUpDown16.SelectedIndex = 62;
            }
            catch { this.domainUpDown16.SelectedIndex = 62; }
        }

        /// <summary>
        /// Snaps domainUpDown15 on leaving; empty text is read as 1 rather than falling back to 62.
        /// </summary>
        private void domainUpDown15_Leave(object sender, EventArgs e)
        {
            try
            {
                bool Flag = false;
                double dd = 1;
                if (domainUpDown15.Text != "")
                {
                    dd = double.Parse(domainUpDown15.Text.Replace('.', ','));
                    dd = Abs5(dd);
                };
                for (int i = 0; i < domainUpDown15.Items.Count; i++)
                {
                    if (dd == double.Parse(domainUpDown15.Items[i].ToString()))
                    {
                        Flag = true;
                        this.domainUpDown15.SelectedIndex = i;
                        break;
                    };
                };
                if (!Flag) this.domainUpDown15.SelectedIndex = 62;
            }
            catch { this.domainUpDown15.SelectedIndex = 62; }
        }

        /// <summary>
        /// Rounds domainUpDown14's text with Abs5, then scans every item until an exact match is
        /// found.
        /// </summary>
        private void domainUpDown14_Leave(object sender, EventArgs e)
        {
            try
            {
                bool Flag = false;
                double dd = 1;
                if (domainUpDown14.Text != "")
                {
                    dd = double.Parse(domainUpDown14.Text.Replace('.', ','));
                    dd = Abs5(dd);
                };
                for (int i = 0; i < domainUpDown14.Items.Count; i++)
                {
                    if (dd == double.Parse(domainUpDown14.Items[i].ToString()))
                    {
                        Flag = true;
                        this.domainUpDown14.SelectedIndex = i;
                        break;
                    };
                };
                if (!Flag) this.domainUpDown14.SelectedIndex = 62;
            }
            catch { this.domainUpDown14.SelectedIndex = 62; }
        }

        /// <summary>
        /// Same for domainUpDown13; "-1.9" rounds to -2 and selects the item for -2 if the list has
        /// one.
        /// </summary>
        private void domainUpDown13_Leave(object sender, EventArgs e)
        {
            try
            {
                bool Flag = false;
                double dd = 1;
                if (domainUpDown13.Text != "")
                {
                    dd = double.Parse(domainUpDown13.Text.Replace('.', ','));
                    dd = Abs5(dd);
                };
                for (int i = 0; i < domainUpDown13.Items.Count; i++)
                {
                    if (dd == double.Parse(domainUpDown13.Items[i].ToString()))
                    {
                        Flag = true;
                        this.domainUpDown13.SelectedIndex = i;
                        break;
                    };
                };
                if (!Flag) this.domainUpDown13.SelectedIndex = 62;
            }
            catch { this.domainUpDown13.SelectedIndex = 62; }
        }

        /// <summary>
        /// Same for domainUpDown12; an exception thrown anywhere in the try, including in parsing
        /// an item, selects index 62.
        /// </summary>
        private void domainUpDown12_Leave(object sender, EventArgs e)
        {
            try
            {
                bool Flag = false;
                double dd = 1;
                if (domainUpDown12.Text != "")
                {
                    dd = double.Parse(domainUpDown12.Text.Replace('.', ','));
                    dd = Abs5(dd);
                };
                for (int i = 0; i < domainUpDown12.Items.Count; i++)
                {
                    if (dd == double.Parse(domainUpDown12.Items[i].ToString()))
                    {
                        Flag = true;
                        this.domainUpDown12.SelectedIndex = i;
                        break;
                    };
                };
                if (!Flag) this.domainUpDown12.SelectedIndex = 62;
            }
            catch { this.domainUpDown12.SelectedIndex = 62; }
        }

        /// <summary>
        /// Same for domainUpDown11; "-4.4" rounds to -4.5 because its fraction -0.4 lies between
        /// -0.25 and -0.75.
        /// </summary>
        private void domainUpDown11_Leave(object sender, EventArgs e)
        {
            try
            {
                bool Flag = false;
                double dd = 1;
                if (domainUpDown11.Text != "")
                {
                    dd = double.Parse(domainUpDown11.Text.Replace('.', ','));
                    dd = Abs5(dd);
                };
                for (int i = 0; i < domainUpDown11.Items.Count; i++)
                {
                    if (dd == double.Parse(domainUpDown11.Items[i].ToString()))
                    {
                        Flag = true;
                        this.domainUpDown11.SelectedIndex = i;
                        break;
                    };
                };
                if (!Flag) this.domainUpDown11.SelectedIndex = 62;
            }
            catch { this.domainUpDown11.SelectedIndex = 62; }
        }

        /// <summary>
        /// Same for domainUpDown10; "7" has no fraction and is looked up as 7.
        /// </summary>
        private void domainUpDown10_Leave(object sender, EventArgs e)
        {
            try
            {
                bool Flag = false;
                double dd = 1;
                if (domainUpDown10.Text != "")
                {
                    dd = double.Parse(domainUpDown10.Text.Replace('.', ','));
                    dd = Abs5(dd);
                };
                for (int i = 0; i < domainUpDown10.Items.Count; i++)
                {
                    if (dd == double.Parse(domainUpDown10.Items[i].ToString()))
                    {
                        Flag = true;
                        this.domainUpDown10.SelectedIndex = i;
                        break;
                    };
                };
                if (!Flag) this.domainUpDown10.SelectedIndex = 62;
            }
            catch { this.domainUpDown10.SelectedIndex = 62; }
        }

        /// <summary>
        /// Same for domainUpDown9; the selected item's text, not the typed text, is what Apply
        /// later parses.
        /// </summary>
        private void domainUpDown9_Leave(object sender, EventArgs e)
        {
            try
            {
                bool Flag = false;
                double dd = 1;
                if (domainUpDown9.Text != "")
                {
                    dd = double.Parse(domainUpDown9.Text.Replace('.', ','));
                    dd = Abs5(dd);
                };
                for (int i = 0; i < domainUpDown9.Items.Count; i++)
                {
                    if (dd == double.Parse(domainUpDown9.Items[i].ToString()))
                    {
                        Flag = true;
                        this.domainUpDown9.SelectedIndex = i;
                        break;
                    };
                };
                if (!Flag) this.domainUpDown9.SelectedIndex = 62;
            }
            catch { this.domainUpDown9.SelectedIndex = 62; }
        }

        /// <summary>
        /// Same snapping for domainUpDown32; the search runs from the first item, so the first
        /// equal entry is taken.
        /// </summary>
        private void domainUpDown32_Leave(object sender, EventArgs e)
        {
            try
            {
                bool Flag = false;
                double dd = 1;
                if (domainUpDown32.Text != "")
                {
                    dd = double.Parse(domainUpDown32.Text.Replace('.', ','));
                    dd = Abs5(dd);
                };
                for (int i = 0; i < domainUpDown32.Items.Count; i++)
                {
                    if (dd == double.Parse(domainUpDown32.Items[i].ToString()))
                    {
                        Flag = true;
                        this.domainUpDown32.SelectedIndex = i;
                        break;
                    };
                };
                if (!Flag) this.domainUpDown32.SelectedIndex = 62;
            }
            catch { this.domainUpDown32.SelectedIndex = 62; }
        }

        /// <summary>
        /// Same for domainUpDown31; "-3.3" rounds to -3.5 and is matched against the items as a
        /// double.
        /// </summary>
        private void domainUpDown31_Leave(object sender, EventArgs e)
        {
            try
            {
                bool Flag = false;
                double dd = 1;
                if (domainUpDown31.Text != "")
                {
                    dd = double.Parse(domainUpDown31.Text.Replace('.', ','));
                    dd = Abs5(dd);
                };
                for (int i = 0; i < domainUpDown31.Items.Count; i++)
                {
                    if (dd == double.Parse(domainUpDown31.Items[i].ToString()))
                    {
                        Flag = true;
                        this.domainUpDown31.SelectedIndex = i;
                        break;
                    };
                };
                if (!Flag) this.domainUpDown31.SelectedIndex = 62;
            }
            catch { this.domainUpDown31.SelectedIndex = 62; }
        }

        /// <summary>
        /// Same for domainUpDown30; "1.0" becomes "1,0" and parses to 1 under a comma-decimal
        /// culture.
        /// </summary>
        private void domainUpDown30_Leave(object sender, EventArgs e)
        {
            try
            {
                bool Flag = false;
                double dd = 1;
                if (domainUpDown30.Text != "")
                {
                    dd = double.Parse(domainUpDown30.Text.Replace('.', ','));
                    dd = Abs5(dd);
                };
                for (int i = 0; i < domainUpDown30.Items.Count; i++)
                {
                    if (dd == double.Parse(domainUpDown30.Items[i].ToString()))
                    {
                        Flag = true;
                        this.domainUpDown30.SelectedIndex = i;
                        break;
                    };
                };
                if (!Flag) this.domainUpDown30.SelectedIndex = 62;
            }
            catch { this.domainUpDown30.SelectedIndex = 62; }
        }

        /// <summary>
        /// Same for domainUpDown29; "-0.8" rounds down a full step to -1.
        /// </summary>
        private void domainUpDown29_Leave(object sender, EventArgs e)
        {
            try
            {
                bool Flag = false;
                double dd = 1;
                if (domainUpDown29.Text != "")
                {
                    dd = double.Parse(domainUpDown29.Text.Replace('.', ','));
                    dd = Abs5(dd);
                };
                for (int i = 0; i < domainUpDown29.Items.Count; i++)
                {
                    if (dd == double.Parse(domainUpDown29.Items[i].ToString()))
                    {
                        Flag = true;
                        this.domainUpDown29.SelectedIndex = i;
                        break;
                    };
                };
                if (!Flag) this.domainUpDown29.SelectedIndex = 62;
            }
            catch { this.domainUpDown29.SelectedIndex = 62; }
        }

        /// <summary>
        /// Same for domainUpDown28; "5.75" truncates to 5, since positive fractions never round up.
        /// </summary>
        private void domainUpDown28_Leave(object sender, EventArgs e)
        {
            try
            {
                bool Flag = false;
                double dd = 1;
                if (domainUpDown28.Text != "")
                {
                    dd = double.Parse(domainUpDown28.Text.Replace('.', ','));
                    dd = Abs5(dd);
                };
                for (int i = 0; i < domainUpDown28.Items.Count; i++)
                {
                    if (dd == double.Parse(domainUpDown28.Items[i].ToString()))
                    {
                        Flag = true;
                        this.domainUpDown28.SelectedIndex = i;
                        break;
                    };
                };
                if (!Flag) this.domainUpDown28.SelectedIndex = 62;
            }
            catch { this.domainUpDown28.SelectedIndex = 62; }
        }

        /// <summary>
        /// Same for domainUpDown27; "-6.5" has fraction -0.5 and stays at -6.5.
        /// </summary>
        private void domainUpDown27_Leave(object sender, EventArgs e)
        {
            try
            {
                bool Flag = false;
                double dd = 1;
                if (domainUpDown27.Text != "")
                {
                    dd = double.Parse(domainUpDown27.Text.Replace('.', ','));
                    dd = Abs5(dd);
                };
                for (int i = 0; i < domainUpDown27.Items.Count; i++)
                {
                    if (dd == double.Parse(domainUpDown27.Items[i].ToString()))
                    {
                        Flag = true;
                        this.domainUpDown27.SelectedIndex = i;
                        break;
                    };
                };
                if (!Flag) this.domainUpDown27.SelectedIndex = 62;
            }
            catch { this.domainUpDown27.SelectedIndex = 62; }
        }

        /// <summary>
        /// Same for domainUpDown26; with no match after the whole loop, Flag stays false and index
        /// 62 is set.
        /// </summary>
        private void domainUpDown26_Leave(object sender, EventArgs e)
        {
            try
            {
                bool Flag = false;
                double dd = 1;
                if (domainUpDown26.Text != "")
                {
                    dd = double.Parse(domainUpDown26.Text.Replace('.', ','));
                    dd = Abs5(dd);
                };
                for (int i = 0; i < domainUpDown26.Items.Count; i++)
                {
                    if (dd == double.Parse(domainUpDown26.Items[i].ToString()))
                    {
                        Flag = true;
                        this.domainUpDown26.SelectedIndex = i;
                        break;
                    };
                };
                if (!Flag) this.domainUpDown26.SelectedIndex = 62;
            }
            catch { this.domainUpDown26.SelectedIndex = 62; }
        }

        /// <summary>
        /// Same for domainUpDown25; "-0.25" keeps C = -0 and matches the item for 0.
        /// </summary>
        private void domainUpDown25_Leave(object sender, EventArgs e)
        {
            try
            {
                bool Flag = false;
                double dd = 1;
                if (domainUpDown25.Text != "")
                {
                    dd = double.Parse(domainUpDown25.Text.Replace('.', ','));
                    dd = Abs5(dd);
                };
                for (int i = 0; i < domainUpDown25.Items.Count; i++)
                {
                    if (dd == double.Parse(domainUpDown25.Items[i].ToString()))
                    {
                        Flag = true;
                        this.domainUpDown25.SelectedIndex = i;
                        break;
                    };
                };
                if (!Flag) this.domainUpDown25.SelectedIndex = 62;
            }
            catch { this.domainUpDown25.SelectedIndex = 62; }
        }

        /// <summary>
        /// Same for domainUpDown24; "12.34" becomes 12 before the list is searched.
        /// </summary>
        private void domainUpDown24_Leave(object sender, EventArgs e)
        {
            try
            {
                bool Flag = false;
                double dd = 1;
                if (domainUpDown24.Text != "")
                {
                    dd = double.Parse(domainUpDown24.Text.Replace('.', ','));
                    dd = Abs5(dd);
                };
                for (int i = 0; i < domainUpDown24.Items.Count; i++)
                {
                    if (dd == double.Parse(domainUpDown24.Items[i].ToString()))
                    {
                        Flag = true;
                        this.domainUpDown24.SelectedIndex = i;
                        break;
                    };
                };
                if (!Flag) this.domainUpDown24.SelectedIndex = 62;
            }
            catch { this.domainUpDown24.SelectedIndex = 62; }
        }

        /// <summary>
        /// Same for domainUpDown23; the text is read only here on Leave, so it is snapped before OK
        /// or Close reads it.
        /// </summary>
        private void domainUpDown23_Leave(object sender, EventArgs e)
        {
            try
            {
                bool Flag = false;
                double dd = 1;
                if (domainUpDown23.Text != "")
                {
                    dd = double.Parse(domainUpDown23.Text.Replace('.', ','));
                    dd = Abs5(dd);
                };
                for (int i = 0; i < domainUpDown23.Items.Count; i++)
                {
                    if (dd == double.Parse(domainUpDown23.Items[i].ToString()))
                    {
                        Flag = true;
                        this.domainUpDown23.SelectedIndex = i;
                        break;
                    };
                };
                if (!Flag) this.domainUpDown23.SelectedIndex = 62;
            }
            catch { this.domainUpDown23.SelectedIndex = 62; }
        }

        /// <summary>
        /// Same for domainUpDown22; "-9.7" has fraction -0.7 and becomes -9.5.
        /// </summary>
        private void domainUpDown22_Leave(object sender, EventArgs e)
        {
            try
            {
                bool Flag = false;
                double dd = 1;
                if (domainUpDown22.Text != "")
                {
                    dd = double.Parse(domainUpDown22.Text.Replace('.', ','));
                    dd = Abs5(dd);
                };
                for (int i = 0; i < domainUpDown22.Items.Count; i++)
                {
                    if (dd == double.Parse(domainUpDown22.Items[i].ToString()))
                    {
                        Flag = true;
                        this.domainUpDown22.SelectedIndex = i;
                        break;
                    };
                };
                if (!Flag) this.domainUpDown22.SelectedIndex = 62;
            }
            catch { this.domainUpDown22.SelectedIndex = 62; }
        }

        /// <summary>
        /// Same for domainUpDown21; "0" stays 0 and selects the first item that parses to 0.
        /// </summary>
        private void domainUpDown21_Leave(object sender, EventArgs e)
        {
            try
            {
                bool Flag = false;
                double dd = 1;
                if (domainUpDown21.Text != "")
                {
                    dd = double.Parse(domainUpDown21.Text.Replace('.', ','));
                    dd = Abs5(dd);
                };
                for (int i = 0; i < domainUpDown21.Items.Count; i++)
                {
                    if (dd == double.Parse(domainUpDown21.Items[i].ToString()))
                    {
                        Flag = true;
                        this.domainUpDown21.SelectedIndex = i;
                        break;
                    };
                };
                if (!Flag) this.domainUpDown21.SelectedIndex = 62;
            }
            catch { this.domainUpDown21.SelectedIndex = 62; }
        }

        /// <summary>
        /// Same for domainUpDown20; a typed "-" alone cannot be parsed, so the catch selects item
        /// 62.
        /// </summary>
        private void domainUpDown20_Leave(object sender, EventArgs e)
        {
            try
            {
                bool Flag = false;
                double dd = 1;
                if (domainUpDown20.Text != "")
                {
                    dd = double.Parse(domainUpDown20.Text.Replace('.', ','));
                    dd = Abs5(dd);
                };
                for (int i = 0; i < domainUpDown20.Items.Count; i++)
                {
                    if (dd == double.Parse(domainUpDown20.Items[i].ToString()))
                    {
                        Flag = true;
                        this.domainUpDown20.SelectedIndex = i;
                        break;
                    };
                };
                if (!Flag) this.domainUpDown20.SelectedIndex = 62;
            }
            catch { this.domainUpDown20.SelectedIndex = 62; }
        }

        /// <summary>
        /// Same for domainUpDown19; "-1.76" has fraction -0.76 and becomes -2.
        /// </summary>
        private void domainUpDown19_Leave(object sender, EventArgs e)
        {
            try
            {
                bool Flag = false;
                double dd = 1;
                if (domainUpDown19.Text != "")
                {
                    dd = double.Parse(domainUpDown19.Text.Replace('.', ','));
                    dd = Abs5(dd);
                };
                for (int i = 0; i < domainUpDown19.Items.Count; i++)
                {
                    if (dd == double.Parse(domainUpDown19.Items[i].ToString()))
                    {
                        Flag = true;
                        this.domainUpDown19.SelectedIndex = i;
                        break;
                    };
                };
                if (!Flag) this.domainUpDown19.SelectedIndex = 62;
            }
            catch { this.domainUpDown19.SelectedIndex = 62; }
        }

        /// <summary>
        /// Same for domainUpDown18; "2.2" truncates to 2.
        /// </summary>
        private void domainUpDown18_Leave(object sender, EventArgs e)
        {
            try
            {
                bool Flag = false;
                double dd = 1;
                if (domainUpDown18.Text != "")
                {
                    dd = double.Parse(domainUpDown18.Text.Replace('.', ','));
                    dd = Abs5(dd);
                };
                for (int i = 0; i < domainUpDown18.Items.Count; i++)
                {
                    if (dd == double.Parse(domainUpDown18.Items[i].ToString()))
                    {
                        Flag = true;
                        this.domainUpDown18.SelectedIndex = i;
                        break;
                    };
                };
                if (!Flag) this.domainUpDown18.SelectedIndex = 62;
            }
            catch { this.domainUpDown18.SelectedIndex = 62; }
        }

        /// <summary>
        /// Same for domainUpDown17; "-5.26" has fraction about -0.26 and becomes -5.5.
        /// </summary>
        private void domainUpDown17_Leave(object sender, EventArgs e)
        {
            try
            {
                bool Flag = false;
                double dd = 1;
                if (domainUpDown17.Text != "")
                {
                    dd = double.Parse(domainUpDown17.Text.Replace('.', ','));
                    dd = Abs5(dd);
                };
                for (int i = 0; i < domainUpDown17.Items.Count; i++)
                {
                    if (dd == double.Parse(domainUpDown17.Items[i].ToString()))
                    {
                        Flag = true;
                        this.domainUpDown17.SelectedIndex = i;
                        break;
                    };
                };
                if (!Flag) this.domainUpDown17.SelectedIndex = 62;
            }
            catch { this.domainUpDown17.SelectedIndex = 62; }
        }

        /// <summary>
        /// Same snapping for domainUpDown64; "3.3" rounds to 3 and selects the item for 3 if
        /// present.
        /// </summary>
        private void domainUpDown64_Leave(object sender, EventArgs e)
        {
            try
            {
                bool Flag = false;
                double dd = 1;
                if (domainUpDown64.Text != "")
                {
                    dd = double.Parse(domainUpDown64.Text.Replace('.', ','));
                    dd = Abs5(dd);
                };
                for (int i = 0; i < domainUpDown64.Items.Count; i++)
                {
                    if (dd == double.Parse(domainUpDown64.Items[i].ToString()))
                    {
                        Flag = true;
                        this.domainUpDown64.SelectedIndex = i;
                        break;
                    };
                };
                if (!Flag) this.domainUpDown64.SelectedIndex = 62;
            }
            catch { this.domainUpDown64.SelectedIndex = 62; }
        }

        /// <summary>
        /// Same for domainUpDown63; "-8.1" has fraction -0.1 and stays at -8 for the item lookup.
        /// </summary>
        private void domainUpDown63_Leave(object sender, EventArgs e)
        {
            try
            {
                bool Flag = false;
                double dd = 1;
                if (domainUpDown63.Text != "")
                {
                    dd = double.Parse(domainUpDown63.Text.Replace('.', ','));
                    dd = Abs5(dd);
                };
                for (int i = 0; i < domainUpDown63.Items.Count; i++)
                {
                    if (dd == double.Parse(domainUpDown63.Items[i].ToString()))
                    {
                        Flag = true;
                        this.domainUpDown63.SelectedIndex = i;
                        break;
                    };
                };
                if (!Flag) this.domainUpDown63.SelectedIndex = 62;
            }
            catch { this.domainUpDown63.SelectedIndex = 62; }
        }
    }
}
