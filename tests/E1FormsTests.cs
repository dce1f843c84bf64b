using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Types;
using Xunit;
using static Tests.TestPaths;

namespace Tests
{
    using WinConf500_CSharp;

    /// <summary>The E1 number tables, opened as MainForm does.</summary>
    public class E1FormsTests : IClassFixture<StandInPbx>, IDisposable
    {
        readonly MainForm main = new MainForm();
        readonly TATSData image;
        readonly Timer closer = new Timer { Interval = 100 };
        readonly List<string> messages = new List<string>();
        Action<Form> dialog;
        DialogResult answer = DialogResult.None;
        const BindingFlags Flags = BindingFlags.NonPublic | BindingFlags.Instance;

        public E1FormsTests()
        {
            main.atsList.options.nComm = 1;
            image = StandInPbx.ReadImage(main.atsList);
            image.e1.FillDefaultData();
            image.e1_in.FillDefaultData();
            image.e1_out.FillDefaultData();
            main.atsList.currentATSData = image;
            // Message boxes are noted and closed; the test drives the dialogs.
            closer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        messages.Add((string)f.GetType().GetField("msgbox_text", Flags).GetValue(f));
                        if (answer != DialogResult.None)
                            f.DialogResult = answer;
                        else
                            f.Close();
                    }
                    else if (f is TE1_RedirectForm || f is TE1_AddOutComingForm)
                        dialog(f);
            };
            closer.Start();
        }

        public void Dispose() { closer.Dispose(); main.Close(); }

        T Open<T>(int tableNum, int row) where T : Form
        {
            typeof(MainForm).GetMethod("OpenE1Row", Flags).Invoke(main, new object[] { tableNum, row });
            return Application.OpenForms.OfType<T>().Last();
        }

        // Incoming table, row r: tag r*4 + 0 number, 1 "Линии", 2 value, 3 type.
        static Control Cell(Form f, int tag) =>
            Get<Panel>(f, "m_panel").Controls.Cast<Control>().First(c => c.Tag is int && (int)c.Tag == tag);

        static string Mask(Form f) => Cell(f, 2).Text + " " + Cell(f, 1).Text;

        static void Row(Form f, int row, string num, int type, string value)
        {
            Cell(f, row * 4).Text = num;
            ((ComboBox)Cell(f, row * 4 + 3)).SelectedIndex = type;
            Cell(f, row * 4 + 2).Text = value;
        }

        [Fact]
        public void IncomingTableSavedGivesItsRecords()
        {
            var f = Open<TE1_InCommingForm_v2>(1, 1);
            Row(f, 0, "1234567", 0, "0x00000005");
            Row(f, 1, "7654321", 1, "5");
            Row(f, 3, "1111111", 2, "25");
            Get<Button>(f, "okButton").PerformClick();
            var t = image.e1_in.userArray[1];
            Assert.True(f.IsDisposed && image.e1_in.GetGlobalFlag());
            Assert.Equal("1234567 0 5|7654321 1 4|1111111 2 37",
                string.Join("|", t.Recs.Take(t.rec_count).Select(r => r.Num + " " + r.type + " " + r.end_point)));
        }

        [Fact]
        public void IncomingTableLongerThan3072BytesIsRefused()
        {
            image.e1.userArray[2].Called_NumLen = 20;
            var f = Open<TE1_InCommingForm_v2>(2, 1);
            for (int i = 0; i < 118; i++)
                Cell(f, i * 4).Text = i.ToString("D20");
            Get<Button>(f, "okButton").PerformClick();
            bool kept = !f.IsDisposed;
            f.Close();
            Assert.Contains(messages, m => m.Contains("допустимый на 1 байт."));
            Assert.True(kept && image.e1_in.userArray[2].rec_count == 0);
        }

        [Fact]
        public void TrunkMaskChosenInTheRedirectFormIsWhatTheRowKeeps()
        {
            var t = image.e1_in.userArray[0];
            t.Recs[0].Num = "1234567";
            t.Recs[0].end_point = 0x80000005;
            t.rec_count = 1;
            var f = Open<TE1_InCommingForm_v2>(0, 1);
            Assert.Equal("0x80000005 3", Mask(f));
            string shown = null;
            dialog = d =>
            {
                var lines = Get<CheckedListBox>(d, "linesCheckedListBox");
                shown = string.Join(",", lines.CheckedIndices.Cast<int>());
                lines.SetItemChecked(0, false);
                lines.SetItemChecked(29, true);
                Get<Button>(d, "okButton").PerformClick();
            };
            ((Button)Cell(f, 1)).PerformClick();
            Assert.Equal("0,2", shown);
            Assert.Equal("0xA0000004 3", Mask(f));
            Get<Button>(f, "okButton").PerformClick();
            Assert.Equal(0xA0000004, image.e1_in.userArray[0].Recs[0].end_point);
        }

        [Fact]
        public void OutgoingNumberIsSavedWithItsAllowedPorts()
        {
            image.e1.userArray[1].Calling_Prefix = "12";
            var ports = image.atsStructure.GetPortList(PortType.AL, PortType.STA, PortType.STA_D);
            var f = Open<TE1_OutCommingForm_v2>(1, 2);
            var line = f.Lines[0];
            line.NumberCEB.Text = "34567";
            line.NumberCountCEB.Text = "3";
            line.RButton.Checked = true;
            dialog = d =>
            {
                var list = Get<ListView>(d, "portsListView");
                list.Items[0].Checked = list.Items[2].Checked = true;
                Get<Button>(d, "okButton").PerformClick();
            };
            typeof(Control).GetMethod("OnDoubleClick", Flags).Invoke(line.NumberListCEB, new object[] { EventArgs.Empty });
            Get<Button>(f, "okButton").PerformClick();
            var t = image.e1_out.userArray[1];
            Assert.True(f.IsDisposed && image.e1_out.GetGlobalFlag());
            // Saved with the prefix the window hides.
            Assert.Equal("1 1234567 3", t.rec_count + " " + t.Recs[0].outnum + " " + t.Recs[0].lim);
            Assert.Equal(new[] { ports[0].serialNum, ports[2].serialNum }, t.Recs[0].ports);
        }

        [Fact]
        public void OutgoingTableWithoutE1ParametersKeepsItsNumbersWhole()
        {
            var t = image.e1_out.userArray[1];
            t.num_len = 7;
            t.Recs[0].outnum = "1234567";
            t.Recs[0].lim = 2;
            t.Recs[0].ports.Add(0xFFFF);
            t.rec_count = 1;
            image.e1.userArray = null;
            answer = DialogResult.OK;
            var f = Open<TE1_OutCommingForm_v2>(1, 2);
            Assert.Equal("1234567", f.Lines[0].NumberCEB.Text);
            f.Lines[1].ChBox.Checked = true;
            f.Lines[1].NumberCEB.Text = "7654321";
            Get<Button>(f, "okButton").PerformClick();
            t = image.e1_out.userArray[1];
            Assert.Equal("2 1234567 7654321", t.rec_count + " " + t.Recs[0].outnum + " " + t.Recs[1].outnum);
        }
    }
}
