using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Types;
using Xunit;
using static Tests.TestPaths;

namespace Tests
{
    using WinConf500_CSharp;

    public class MainWindowTests : IClassFixture<StandInPbx>
    {
        MainForm mf = new MainForm();
        /// <summary>
        /// The trailing slash lets file names be appended directly.
        /// </summary>
        string dir = Environment.GetEnvironmentVariable("MXM500_PBX_DIR") + "/";

        // The report's browser is the stand-in, logging into the PBX folder.
        public MainWindowTests(StandInPbx pbx)
        {
            mf.Show();
            Environment.SetEnvironmentVariable("IEXPLORE_LOG", dir + "ie.log");
            // The stubs folder goes first on PATH, so the stub browser is found before any other.
            Environment.SetEnvironmentVariable("PATH", TestPaths.Root + "/stubs:" + Environment.GetEnvironmentVariable("PATH"));
        }

        static void Click(Form f, string n) => Get<Button>(f, n).PerformClick();
        static bool Ticked(Form f, string n) => Get<CheckBox>(f, n + "CheckBox").Checked;
        /// <summary>
        /// Names port 2010 "Секретарь"; Name2010 reads that name back from whichever image is
        /// current.
        /// </summary>
        static TATSData Rename(TATSData i) { i.names.SetERName("Secr", "Секретарь", "2010"); return i; }
        string Name2010 => mf.atsList.currentATSData.names.GetRName("2010");

        static void Pump(Func<bool> done)
        {
            // Pumps events up to 300 times, 100 ms apart (about 30 s), then asserts that the
            // condition was met.
            for (int i = 0; i < 300 && !done(); i++, Thread.Sleep(100))
                Application.DoEvents();
            Assert.True(done());
        }

        // As the menu opens it.
        Form Choice(string mode, string file = null, Action<Form> choose = null)
        {
            var f = new TTableChoiceForm { atsList = mf.atsList, Text = mode, mainForm = mf };
            // Only the factory parameters title puts the window in default mode.
            f.SetDefaultMode(mode == "Установка заводских параметров");
            f.Show();
            // The test's adjustments run after Show and before OK.
            choose?.Invoke(f);
            return Ok(f, file);
        }

        // OK; a timer answers its file dialog or message box.
        Form Ok(Form f, string file)
        {
            // The timer starts only when a file is given. Factory defaults pass "" so that their
            // modal window is still answered, with an empty text.
            var t = new System.Windows.Forms.Timer { Interval = 99, Enabled = file != null };
            // On the first tick that finds modal windows, the timer stops, fills every combo box
            // of each one with the file name, and presses its accept button.
            t.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(d => d.Modal).ToList().ForEach(d =>
            {
                t.Stop();
                d.Controls.OfType<ComboBox>().ToList().ForEach(c => c.Text = file);
                d.AcceptButton.PerformClick();
            });
            Click(f, "okButton");
            // The window either closes itself or stays open with OK enabled again once its work is
            // done; the report window is reused that way below.
            Pump(() => f.IsDisposed || Get<Button>(f, "okButton").Enabled);
            return f;
        }

        TATSData Read()
        {
            // The window is closed after the read; the image it read is now the current one.
            Choice("Чтение АТС").Close();
            return mf.atsList.currentATSData;
        }

        /// <summary>
        /// Calls the private handler with a null sender, as only its event arguments matter here.
        /// </summary>
        void Call(string m, EventArgs e) => typeof(MainForm).GetMethod(m, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(mf, new object[] { null, e });

        /// <summary>
        /// The first child of the seventh top node is the SL table's node, as its double-click
        /// tagging the list "SL" shows.
        /// </summary>
        TreeNode SLNode => Get<TreeView>(mf, "treeView1").Nodes[6].Nodes[0];

        [Fact]
        public void MainFormStartsWithTheTreeGreyed()
        {
            Assert.Equal(Color.LightGray, SLNode.ForeColor);
        }

        [Fact]
        public void ANewImageShowsInTheImageListAndEnablesTheTree()
        {
            var f = new TNewATSForm { atsList = mf.atsList, mainForm = mf };
            f.Show();
            // The board type is taken from the Tag of the first group box.
            Get<GroupBox>(f, "groupBox000").Tag = PlateType.ptSA101;
            Click(f, "okButton");
            Assert.StartsWith("MXM500. Создана", Get<ListView>(mf, "atsImageListView").Items[0].Text);
            Assert.Equal(SystemColors.ControlText, SLNode.ForeColor);
        }

        [Fact]
        public void ATreeNodeDoubleClickListsItsTable()
        {
            Read();
            DoubleClick(SLNode);
            // Same rather than Equal: the tag must be that very string instance, which the
            // interned literal matches.
            Assert.Same("SL", mf.listView1.Tag);
            Assert.Equal(15, mf.listView1.Items.Count);
            // With the other branches collapsed, a double-click below the nodes does nothing.
            TreeView tree = Get<TreeView>(mf, "treeView1");
            foreach (TreeNode node in tree.Nodes)
                if (node != SLNode.Parent)
                    node.Collapse();
            // A click two pixels above the tree's bottom edge, below every node once the other
            // branches are collapsed.
            Call("treeView1_MouseDown", new MouseEventArgs(MouseButtons.Left, 2, 2, tree.ClientSize.Height - 2, 0));
            Call("treeView1_DoubleClick", null);
            Assert.Same("SL", mf.listView1.Tag);
        }

        void DoubleClick(TreeNode node)
        {
            // The node is selected and the click placed 2 px inside its bounds, so the mouse-down
            // hits it.
            Rectangle r = (Get<TreeView>(mf, "treeView1").SelectedNode = node).Bounds;
            Call("treeView1_MouseDown", new MouseEventArgs(MouseButtons.Left, 2, r.X + 2, r.Y + 2, 0));
            Call("treeView1_DoubleClick", null);
        }

        [Fact]
        public void TheFlashNodeOfAnImageReadWithoutItShowsItsMessage()
        {
            // The PBX is read without the flash table, so its node has nothing to open.
            Choice("Чтение АТС", null, f => Get<CheckBox>(f, "flashCheckBox").Checked = false).Close();
            string shown = "";
            var t = new System.Windows.Forms.Timer { Interval = 99, Enabled = true };
            t.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(d => d.Modal).ToList().ForEach(d =>
            {
                t.Stop();
                // The shown text is collected from every private string field of the modal window,
                // so no field name is needed.
                foreach (FieldInfo field in d.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
                    shown += field.GetValue(d) as string;
                d.Close();
            });
            DoubleClick(Get<TreeView>(mf, "treeView1").Nodes[4]);
            Assert.StartsWith("Отсутствует таблица флешей", shown);
            // Only the message appears; no flash window is opened.
            Assert.Empty(Application.OpenForms.OfType<TFlashForm>());
        }

        [Fact]
        public void AReadFromThePbxGivesAnImageWithItsTables()
        {
            TATSData image = Read();
            Assert.Equal("MXM500 Офис", image.status.atsName);
            Assert.True(image.sl.IsUserDataPresent() && image.al.IsUserDataPresent());
        }

        [Fact]
        public void AChangedTableWrittenAndReadBackShowsTheChange()
        {
            TATSData image = Rename(Read());
            image.names.SetAllChanges(true, true);
            // Flagging the names table ticks names in the write window and leaves al unticked.
            Choice("Запись данных в АТС", null, f => Assert.True(Ticked(f, "names") && !Ticked(f, "al")));
            // Read replaces the current image, so Name2010 now reads from the image read back.
            Assert.NotSame(image, Read());
            Assert.Equal("Секретарь", Name2010);
        }

        [Fact]
        public void ATableTickedInTheWriteWindowIsWrittenThoughNotMarked()
        {
            // The flash table is changed without being flagged; ticking it by hand in the write
            // window still writes it.
            Read().flash.userArray[0].maxTime = 77;
            Choice("Запись данных в АТС", null, f => Get<CheckBox>(f, "flashCheckBox").Checked = true);
            Assert.Equal(77, Read().flash.userArray[0].maxTime);
        }

        [Fact]
        public void ABoardUntickedInTheNamesWindowIsNotWrittenWhileTheOthersAre()
        {
            TATSData image = Read();
            image.names.SetERName("Boss", "Шеф", "2010");
            image.names.SetERName("Line", "Линия", "2221");
            Choice("Запись данных в АТС", null, f =>
            {
                var t = new System.Windows.Forms.Timer { Interval = 99, Enabled = true };
                t.Tick += (s, e) =>
                {
                    t.Stop();
                    Form d = Application.OpenForms.OfType<TChangedTablesForm>().First();
                    var list = Get<CheckedListBox>(d, "entriesCheckedListBox");
                    // The two boards holding ports 2010 and 2221 start checked.
                    Assert.Equal(2, list.CheckedItems.Count);
                    list.SetItemChecked(list.Items.IndexOf("Плата, порты 2010 - 2019"), false);
                    Click(d, "okButton");
                };
                // button3 opens the TChangedTablesForm that the timer then edits.
                Click(f, "button3");
            });
            Assert.NotEqual("Шеф", Read().names.GetRName("2010"));
            // The second board, left ticked, was written, as the read above replaced the current
            // image.
            Assert.Equal("Линия", mf.atsList.currentATSData.names.GetRName("2221"));
        }

        [Fact]
        public void AFileSavedAndOpenedGivesEqualTables()
        {
            TATSData image = Rename(Read());
            Choice("Запись данных в файл", dir + "a.mxm500");
            Choice("Чтение файла", dir + "a.mxm500");
            Assert.NotSame(image, mf.atsList.currentATSData);
            Assert.Equal("Секретарь", Name2010);
        }

        [Fact]
        public void FactoryDefaultsResetTheChosenTables()
        {
            TATSData image = Rename(Read());
            image.prgNum.userArray[0].port.prgNum = "10500";
            // Only names is chosen after selectButton, so the program number set above keeps its
            // value.
            Choice("Установка заводских параметров", "", f => { Click(f, "selectButton"); Get<CheckBox>(f, "namesCheckBox").Checked = true; });
            Assert.Equal("", Name2010);
            Assert.Equal("10500", image.prgNum.userArray[0].port.prgNum);
        }

        [Fact]
        public void AReportFileIsWritten()
        {
            Read();
            Choice("Создание отчета", dir + "r.html");
            Assert.Contains("MXM500", File.ReadAllText(dir + "r.html"));
            // The stub browser logs the path it was asked to open, followed by a newline.
            Pump(() => File.Exists(dir + "ie.log") && File.ReadAllText(dir + "ie.log") == dir + "r.html\n");
        }

        [Fact]
        public void AFileSavedAfterAReportInTheSameWindowIsAConfigurationFile()
        {
            Read();
            Form f = Choice("Создание отчета", dir + "r2.html");
            // The same window is retitled for saving; the name "b" gets the .mxm500 extension
            // added.
            f.Text = "Запись данных в файл";
            Ok(f, dir + "b");
            Assert.True(File.Exists(dir + "b.mxm500"));
        }

        [Fact]
        public void TAllSysFormOkChangesAllSys()
        {
            TATSData image = Read();
            var f = new TAllSysForm { atsList = mf.atsList, mainForm = mf };
            f.Show();
            // Applied to the PBX first: OK still keeps the edits made after that.
            Click(f, "acceptButton");
            Get<CheckBox>(f, "longRingCheckBox").Checked = true;
            Click(f, "okButton");
            // OK applies the tick made after the accept, and marks the image changed.
            Assert.True(f.IsDisposed && image.allSys.LongRing && image.Changed);
        }
    }
}
