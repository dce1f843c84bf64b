using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    using WinConf500_CSharp;

    /// <summary>ErrorDumpForm opened from the main menu (Сервис), run against the stand-in PBX.</summary>
    public class ErrorDumpTests : IClassFixture<StandInPbx>, IDisposable
    {
        readonly string com1;
        readonly MainForm main = new MainForm();
        readonly ErrorDumpForm form;
        readonly Timer closer = new Timer { Interval = 100 };
        readonly List<string> messages = new List<string>();
        string saveAs;

        /// <summary>
        /// GetField with NonPublic and Instance does not return private fields declared in a base
        /// class, so the loop climbs base types until one declares the field.
        /// </summary>
        static T Field<T>(object o, string name)
        {
            Type t = o.GetType();
            while (t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance) == null)
                t = t.BaseType;
            return (T)t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        public ErrorDumpTests(StandInPbx pbx)
        {
            com1 = Path.Combine(pbx.Root, "COM1");
            main.atsList.options.nComm = 1;
            main.Show();
            Field<MenuItem>(main, "errorDumpMenuItem").PerformClick();
            // Single throws unless the menu click opened exactly one ErrorDumpForm.
            form = Application.OpenForms.OfType<ErrorDumpForm>().Single();
            // Modal windows: the save dialog gets saveAs and OK, a message box is noted and closed.
            closer.Tick += (s, e) =>
            {
                SaveFileDialog dialog = Field<SaveFileDialog>(form, "saveFileDialog1");
                // The message box window is matched by its type name, not by a type reference.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box != null)
                {
                    messages.Add(Field<string>(box, "msgbox_text"));
                    box.Close();
                }
                else if (Field<Button>(dialog, "openSaveButton").Visible)
                {
                    Field<ComboBox>(dialog, "fileNameComboBox").Text = saveAs;
                    Field<Button>(dialog, "openSaveButton").PerformClick();
                }
            };
            closer.Start();
        }

        public void Dispose()
        {
            closer.Dispose();
            form.Close();
            main.Close();
        }

        [Fact]
        public void TariffDumpReadIntoAFileHoldsTheBlocksInOrder()
        {
            // The dump is written next to the COM1 folder rather than inside it.
            saveAs = Path.Combine(com1, "..", "dump.bin");
            Field<RadioButton>(form, "tarifErrorRadioButton").Checked = true;
            Field<Button>(form, "readButton").PerformClick();
            byte[] blocks = File.ReadAllLines(Path.Combine(com1, "err_dump_tarif.txt"))
                .Where(l => l.Trim() != "" && !l.StartsWith("#"))
                .SelectMany(l => l.Split(' ').Select(h => Convert.ToByte(h, 16))).ToArray();
            // There must be exactly one message: the confirmation naming the saved file.
            Assert.Equal(new[] { "Дамп записан в файл " + saveAs }, messages);
            Assert.Equal(blocks, File.ReadAllBytes(saveAs));
        }

        [Fact]
        public void DumpWithoutAPbxOnThePortIsReported()
        {
            main.atsList.options.nComm = 2;
            Field<Button>(form, "readButton").PerformClick();
            Assert.Equal(new[] { "Неполадки при чтении дампа ошибок(1): Нет связи с АТС (COM2)" }, messages);
        }

        [Fact]
        public void OnePassOfATableTestLeavesTheTestDataInThePbx()
        {
            // With the image cleared and main tables ticked, the test itself must fill
            // currentATSData again; the comparison below reads from it.
            main.atsList.currentATSData = null;
            Field<CheckBox>(form, "readMainTablesCheckBox").Checked = true;
            Field<ComboBox>(form, "numberOfCicleComboBox").Text = "1";
            Field<ComboBox>(form, "testchoiceComboBox").SelectedItem = "Установки АЛ";
            Button start = Field<Button>(form, "startButton");
            // The start button is enabled by hand before the click.
            start.Enabled = true;
            start.PerformClick();
            Assert.Empty(messages);
            // The caption returning to the start text shows the test has finished.
            Assert.Equal("Запустить тест.", start.Text);
            Func<TATSData, string> al = image => string.Join(";", image.al.userArray.Select(r => r.group + " " + r.priority + " " + r.autoDial));
            TATSData again = StandInPbx.ReadImage(main.atsList);
            again.al.ReadATS();
            Assert.Equal(al(main.atsList.currentATSData), al(again));
            // The PBX must hold real data, not group 0, priority -1 and an empty auto dial in
            // every row.
            Assert.NotEqual(string.Join(";", again.al.userArray.Select(r => "0 -1 ")), al(again));
        }

        [Fact]
        public void DspTestWritesEachBlockIntoItsOwnFile()
        {
            File.Copy(Path.Combine(TestPaths.Root, "stubs", "pbx", "COM1", "dsp_answer.bin"), Path.Combine(com1, "dsp_answer.bin"));
            string cwd = Environment.CurrentDirectory;
            // The block files are expected in COM1, so the working directory points there during
            // the click and is restored in finally.
            Environment.CurrentDirectory = com1;
            try
            {
                Button start = Field<Button>(form, "startTestDSPButton");
                start.Enabled = true;
                start.PerformClick();
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
            }
            Assert.Equal(new byte[] { 0x55, 0x55, 0x55, 0x55, 0x55, 0x55 }, File.ReadAllBytes(Path.Combine(com1, "dsp_written.bin")));
            // Only the existing files among Block0 to Block4 are joined, each as its bytes written
            // in decimal. "1;2;3;4" therefore needs exactly four of them, with those contents in
            // that order.
            Assert.Equal("1;2;3;4", string.Join(";", Enumerable.Range(0, 5).Select(i => Path.Combine(com1, "Block" + i))
                .Where(File.Exists).Select(f => string.Concat(File.ReadAllBytes(f)))));
        }
    }
}
