/*
 * Unit tests pin down helper behaviour by its observable results. One test checks that FormParams
 * notices edits to controls on a form, nested ones included, until ResetStartParams takes a new
 * baseline. The others check table counts from TTableChoice and string checks in TCommonFunctions.
 */
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    using WinConf500_CSharp;

    public class SupportTypesTests
    {
        [Fact]
        public void FormParams_NoticesEditsAndForgetsThemAfterReset()
        {
            using (Form form = new Form())
            {
                TextBox text = new TextBox { Text = "12" };
                CheckBox check = new CheckBox();
                Panel panel = new Panel();
                panel.Controls.Add(check);
                form.Controls.Add(text);
                form.Controls.Add(panel);
                FormParams p = new FormParams(form);
                Assert.False(p.Changed());
                text.Text = "13";
                Assert.True(p.Changed());
                p.ResetStartParams();
                Assert.False(p.Changed());
                check.Checked = true;
                Assert.True(p.Changed());

                // A control added after construction counts only once ResetStartParams runs again,
                // so reset has to rescan the form's controls.
                NumericUpDown added = new NumericUpDown();
                panel.Controls.Add(added);
                p.ResetStartParams();
                Assert.False(p.Changed());
                added.Value = 5;
                Assert.True(p.Changed());
            }
        }

        [Fact]
        public void TTableChoice_CountsOneStepPerTableCode()
        {
            // With every table chosen, reading counts two more than writing.
            Assert.Equal(34, new TTableChoice(true).GetTableQuantity(ATSRW.Read));
            Assert.Equal(32, new TTableChoice(true).GetTableQuantity(ATSRW.Write));
            TTableChoice choice = new TTableChoice(false) { df = true, sl = true, e1 = true };
            Assert.Equal(8, choice.GetTableQuantity(ATSRW.Read));
            Assert.Equal(6, choice.GetTableQuantity(ATSRW.Write));
        }

        [Fact]
        public void VersionCompare_IsFirstNotBelowSecond()
        {
            Assert.True(TCommonFunctions.VersionCompare("2.4", "2.4"));
            // "2.10" must beat "2.4", so version parts compare as numbers, not as text.
            Assert.True(TCommonFunctions.VersionCompare("2.10", "2.4"));
            Assert.False(TCommonFunctions.VersionCompare("2.3", "2.4"));
        }

        [Fact]
        public void VerifyExtNumSyntax_AcceptsOnlyDialSymbols()
        {
            // An empty result means the string passed; 15 is the length limit.
            Assert.Equal("", TCommonFunctions.VerifyExtNumSyntaxForStupidPause("8W(2.5)12*a(10)#P", 15));
            // The first string has 16 digits, one over the limit of 15.
            foreach (string bad in new[] { "1234567890123456", "1W(8)", "A(5)", "A10", "12 3" })
                Assert.NotEqual("", TCommonFunctions.VerifyExtNumSyntaxForStupidPause(bad, 15));
        }
    }
}
