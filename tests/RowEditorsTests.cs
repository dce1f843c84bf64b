/*
 * Drives the main window's row editors on a new image built from a plate layout, then checks what
 * each edit leaves in the image's tables and in the list view. Each test sets the list view's tag,
 * calls the matching refresh method, selects a row by its text and sends Enter to a non-public key
 * handler by reflection. That opens an editor form or an in-place cell. The test then finds the
 * form among the open forms, sets its controls by name and clicks its buttons. The constructor
 * clears two options before showing the window, and Dispose disposes the window after each test.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Types;
using Xunit;
using static Tests.TestPaths;

namespace Tests
{
    using WinConf500_CSharp;

    public class RowEditorsTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets its own main window and
        /// its own image.
        /// </summary>
        readonly MainForm mf = new MainForm();
        readonly TATSData image;

        public RowEditorsTests()
        {
            // A 3 by 16 plate layout in which only the first two slots of the first row are
            // filled; every other slot keeps the enum's default value.
            var plates = new PlateType[3, 16];
            plates[0, 0] = PlateType.SA55;   // SL 00 000-00 004, AL 2005-2009
            plates[0, 1] = PlateType.AA10;   // AL 2010-2019
            image = NewImage(mf.atsList, plates);
            // Both options are cleared before Show, so the edits below run without the auto shift
            // and without the empty-direction-table warning.
            mf.atsList.options.autoShift = false;
            mf.atsList.options.warningOnEmptyDirectionTable = false;
            mf.Show();
        }

        public void Dispose() => mf.Dispose();

        /// <summary>
        /// Finds the button by name with Get and raises its Click through PerformClick, as a user
        /// click would.
        /// </summary>
        static void Click(Control f, string n) => Get<Button>(f, n).PerformClick();
        /// <summary>
        /// Invokes a non-public MainForm handler by name with a null sender and an Enter key event,
        /// standing in for a real key press.
        /// </summary>
        void Enter(string m) => typeof(MainForm).GetMethod(m, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(mf, new object[] { null, new KeyEventArgs(Keys.Enter) });
        /// <summary>
        /// Single throws unless exactly one form of that type is open, so each lookup also checks
        /// that the editor opened exactly once.
        /// </summary>
        static T Open<T>() where T : Form => Application.OpenForms.OfType<T>().Single();
        /// <summary>
        /// FindItemWithText returns the first item that begins with the given text, and the value
        /// read is that row's second column.
        /// </summary>
        string Cell(string row) => mf.listView1.FindItemWithText(row).SubItems[1].Text;

        /// <summary>
        /// The tag picks which table the list view shows, refresh fills its rows, and the row is
        /// selected first so the key handler has a row to act on.
        /// </summary>
        void Enter(string tag, Action refresh, string row)
        {
            mf.listView1.Tag = tag;
            refresh();
            mf.listView1.FindItemWithText(row).Selected = true;
            Enter("listView1_KeyDown");
        }

        [Fact]
        public void ALRowAppliedToLineGroupNameAndNumber()
        {
            // In the plate comment AL rows run from 2005, so 2006 is AL index 1, which is the
            // index the checks below use.
            Enter("AnalogAL", mf.RefreshAL, "2006");
            var f = Open<TALForm>();
            // Before any edit, the label shows the row and the group box starts at group 10.
            Assert.Equal("2006 10", Get<Label>(f, "label2").Text + " " + Get<ComboBox>(f, "nGroupComboBox").Text);
            Get<ComboBox>(f, "nGroupComboBox").SelectedIndex = 2;
            Get<CheckBox>(f, "grDisable8CheckBox").Checked = true;
            Get<TextBox>(f, "rNameTextBox").Text = "Секретарь";
            Get<BmpAnimation.NumericEditBox>(f, "prgNumTextBox").Text = "512";
            Click(f, "applyButton");
            // Apply must store group 2 on the AL, set right 10 in group 2's rights and mark the
            // image as changed.
            Assert.True(image.al.userArray[1].group == 2 && image.groupAL.userArray[2].rights[10] && image.Changed);
            // Exactly one AL change flag may be set, the one for this row, along with the change
            // flag of the edited group.
            Assert.True(Array.FindAll(image.al.changes, c => c).Length == 1 && image.al.changes[1] && image.groupAL.changes[2]);
            // The name and program number go to their own tables, and the list view cell is
            // refreshed to show the new program number.
            Assert.Equal("Секретарь 512 512", image.names.GetRName("2006") + " " + image.prgNum.GetPrgNum("2006") + " " + Cell("2006"));
            Click(f, "next");
            // next loads the following AL row, and the main list view's index follows it to 2
            // (2005 is 0, so 2007 is 2).
            Assert.StartsWith("2 АЛ 2007", mf.listViewIdx + " " + f.Text);
            Click(f, "cancelButton");
        }

        [Fact]
        public void SLRowSavedThenStepAndCloseReselect()
        {
            // Row 00 001 is the SL that the getters below read back by app number 2001.
            Enter("SL", mf.RefreshSL, "00 001");
            var f = Open<TSLForm>();
            Get<CheckBox>(f, "enableDTMFCheckBox").Checked = true;
            Get<TextBox>(f, "autoDialTextBox").Text = "123";
            Get<ComboBox>(f, "blockSLComboBox").SelectedItem = "00 003";
            Click(f, "applyButton");
            Assert.Equal("True 123 00 003", image.sl.GetEnableDTMF(2001) + " " + image.sl.GetAutoDial(2001) + " " + image.sl.GetBlockSL(2001));
            // Two steps forward and one back leave the form on 00 002, as its title then shows.
            foreach (var b in "next next prev".Split())
                Click(f, b + "SLButton");
            Assert.StartsWith("СЛ 00 002", f.Text);
            Click(f, "okButton");
            // OK disposes the form, and the main list reselects the row the form ended on rather
            // than the row it was opened from.
            Assert.Equal("True 00 002", f.IsDisposed + " " + mf.listView1.SelectedItems[0].Text);
        }

        [Fact]
        public void DoorPhonePortAndGridIntoDf()
        {
            // Row 02 is read back from index 1 of the df array, which is where the checks below
            // look.
            Enter("Df", mf.RefreshDF, "02");
            var f = Open<TDfForm>();
            Assert.Equal("Домофон 02", f.Text);
            var port = Get<ComboBox>(f, "portComboBox");
            // FindString returns the first entry that begins with 2007, so the port is picked by
            // its app number.
            port.SelectedIndex = port.FindString("2007");
            Get<ComboBox>(f, "nav00ComboBox").SelectedItem = "03";
            Click(f, "okButton");
            // The navigation cell chosen as "03" is stored as the number 3.
            Assert.Equal("2007 3", image.df.userArray[1].port.appNum + " " + image.df.userArray[1].navigationArray[0, 0]);
        }

        /// <summary>
        /// Types into the shared in-place text box and sends Enter to its non-public key handler,
        /// as a user finishing a cell edit would.
        /// </summary>
        void EditCell(string text)
        {
            Get<TextBox>(mf, "universalTextBox").Text = text;
            Enter("universalTextBox_KeyDown");
        }

        [Fact]
        public void InPlaceNamesAndProgramNumbers()
        {
            // A name typed into the cell is stored in the names table as soon as Enter is pressed.
            Enter("Names", mf.RefreshNames, "2010");
            EditCell("Вахта");
            Assert.Equal("Вахта", image.names.GetRName("2010"));
            Enter("PrgNum", mf.RefreshEvery, "2011");
            EditCell("777");
            // Unlike names, a program number is not stored on Enter; the table still returns an
            // empty string until the main OK button is pressed.
            Assert.Equal("", image.prgNum.GetPrgNum("2011"));
            Click(mf, "okButton");
            Assert.Equal("777", image.prgNum.GetPrgNum("2011"));
            Enter("PrgNum", mf.RefreshEvery, "2011");
            EditCell("778");
            // Cancel drops the pending 778, and both the table and the list cell keep 777.
            Click(mf, "cancelButton");
            Assert.Equal("777 777", image.prgNum.GetPrgNum("2011") + " " + Cell("2011"));
        }

        [Fact]
        public void RouteNumberTakesThePickedSL()
        {
            // A route row with no SL but SL group 3 is added before the list is shown, so its
            // editor opens on the group tab with group 3 listed as 013.
            var row = new TATSData.TRouteNumbers.TUserStruct { num = "55", slGroup = 3 };
            image.route_numbers.userList.Add(row);
            string shown = null;
            // The editor is driven from a timer because the Enter call below does not return until
            // the form is closed; the timer polls every 50 ms for a visible form.
            var t = new Timer { Interval = 50, Enabled = true };
            t.Tick += (s, e) =>
            {
                var f = Application.OpenForms.OfType<TRouteNumbersAddForm>().FirstOrDefault(x => x.Visible);
                if (f == null)
                    return;
                // The timer is stopped first so that later ticks do not act on the form a second
                // time.
                t.Stop();
                // The record shows which tab was open and which group was selected when the form
                // appeared.
                shown = f.tabControl.SelectedIndex + " " + f.GroupListView.SelectedItems[0].Text;
                f.tabControl.SelectedIndex = 0;
                f.SL_listView.FindItemWithText("00 002").Selected = true;
                Click(f, "okButton");
            };
            Enter("RouteNumbers", mf.RefreshRouteNumbers, "55");
            // Picking SL 00 002 sets slGroup to 255, and the cell shows the SL instead of a group.
            Assert.Equal("1 013; 00 002 255 00 002", shown + "; " + row.sl.SLAppNum + " " + row.slGroup + " " + Cell("55"));
        }
    }
}
