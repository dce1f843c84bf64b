/*
 * Drives the sound-fragment window opened from the main window's menu: loading a wave file,
 * converting it, cropping it and writing it to the PBX that the StandInPbx fixture serves. A 100
 * ms timer answers whatever the window raises. It records and closes any message box, and it gives
 * any visible open or save dialog the current fileName and confirms it. Click sets fileName before
 * it presses a toolbar button, so the dialog that button opens takes that path. Non-public fields
 * are reached through Field, and the work happens in a folder that is made the current directory
 * and emptied on Dispose.
 */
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

    /// <summary>Сервис > Звуковые фрагменты, with sox.</summary>
    public class SoundTests : IClassFixture<StandInPbx>, IDisposable
    {
        /// <summary>
        /// dir becomes the current directory during the test, and cwd is kept so Dispose can
        /// restore it.
        /// </summary>
        readonly string com1, dir = Path.Combine(TestPaths.Bin, "sound"), cwd = Environment.CurrentDirectory;
        readonly string[] dialogs = { "openFileDialog1", "saveFileDialog1" };
        readonly MainForm main = new MainForm();
        readonly TSoundWorkerForm form;
        readonly Timer closer = new Timer { Interval = 100 };
        readonly List<string> messages = new List<string>();
        string fileName;

        /// <summary>
        /// Reads a non-public instance field; type names the declaring class when the field sits on
        /// FileDialog rather than on the object's own type.
        /// </summary>
        static T Field<T>(object o, string name, Type type = null) =>
            (T)(type ?? o.GetType()).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        public SoundTests(StandInPbx pbx)
        {
            // Written fragments appear in the fixture's COM1 folder.
            com1 = Path.Combine(pbx.Root, "COM1");
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
            main.atsList.options.nComm = 1;
            main.Show();
            Field<MenuItem>(main, "soundMenuItem").PerformClick();
            form = Application.OpenForms.OfType<TSoundWorkerForm>().Single();
            // The dialogs (in dir, which stays) get fileName and OK; a message box is noted and closed.
            foreach (string d in dialogs)
                Field<FileDialog>(form, d).InitialDirectory = dir;
            closer.Tick += (s, e) =>
            {
                // The message box form is matched by its type name.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box != null)
                {
                    messages.Add(Field<string>(box, "msgbox_text"));
                    box.Close();
                }
                foreach (string d in dialogs)
                {
                    FileDialog dialog = Field<FileDialog>(form, d);
                    Button ok = Field<Button>(dialog, "openSaveButton", typeof(FileDialog));
                    // A dialog is answered only while its OK button is visible, so dialogs that
                    // are not showing are skipped.
                    if (ok.Visible)
                    {
                        Field<ComboBox>(dialog, "fileNameComboBox", typeof(FileDialog)).Text = fileName;
                        ok.PerformClick();
                    }
                }
            };
            closer.Start();
        }

        public void Dispose()
        {
            closer.Dispose();
            // Any write form left open is closed first, then the sound window and the main window.
            Application.OpenForms.OfType<TWriteSoundForm>().SingleOrDefault()?.Close();
            form.Close();
            main.Close();
            Environment.CurrentDirectory = cwd;
            // The folder is deleted and made again, so the next test starts with an empty folder.
            Directory.Delete(dir, true);
            Directory.CreateDirectory(dir);
        }

        void Click(string button, string file = null)
        {
            // fileName is set before the click because the timer reads it when the dialog appears.
            fileName = file;
            Field<ToolStripButton>(form, button).PerformClick();
        }

        // 2 s of 440 Hz, 44.1 kHz stereo.
        string MakeWave()
        {
            string path = Path.Combine(dir, "tone.wav");
            using (BinaryWriter w = new BinaryWriter(File.Create(path)))
            {
                // n = 88200 frames of 4 bytes give 352800 data bytes, and the RIFF size adds the
                // 36 header bytes that follow it.
                int n = 2 * 44100, size = n * 4;
                w.Write("RIFF".ToCharArray()); w.Write(36 + size); w.Write("WAVEfmt ".ToCharArray());
                // The fmt chunk: size 16, PCM format 1, 2 channels, 44100 Hz, a byte rate of 44100
                // * 4, block align 4 and 16 bits per sample.
                w.Write(16); w.Write((short)1); w.Write((short)2); w.Write(44100); w.Write(44100 * 4); w.Write((short)4); w.Write((short)16);
                w.Write("data".ToCharArray()); w.Write(size);
                // i / 2 is the frame index, so both channels get the same sample.
                for (int i = 0; i < 2 * n; i++)
                    w.Write((short)(8000 * Math.Sin(2 * Math.PI * 440 * (i / 2) / 44100)));
            }
            return path;
        }

        [Fact]
        public void AWaveConvertedAndCroppedGives8kHzALawOfTheCroppedLength()
        {
            Click("openFileButton", MakeWave());
            // A 44.1 kHz wave is not written as is, so writing stays disabled.
            Assert.False(Field<ToolStripButton>(form, "writeInATSButton").Enabled);
            Click("convertButton", Path.Combine(dir, "converted.wav"));
            // Two seconds at 8000 one-byte samples a second give 16000 bytes.
            Assert.Equal(16000, Field<byte[]>(form, "AtsArray").Length);

            // Play until the seek bar has the length, pause, drag to 1.5 s, cut the end.
            TrackBar track = Field<TrackBar>(form, "trackBar1");
            Click("pausePlayButton");
            // Polls up to 100 times, 20 ms apart, until the track bar maximum reaches 2000, the
            // two seconds in milliseconds.
            for (int i = 0; i < 100 && track.Maximum != 2000; i++, System.Threading.Thread.Sleep(20))
                Application.DoEvents();
            Click("pausePlayButton");
            track.Value = 1500;
            Click("cutEndButton");

            // AtsArray is filled only from an 8 kHz A-law WAV.
            Assert.Equal(12000, Field<byte[]>(form, "AtsArray").Length);
            Assert.True(Field<ToolStripButton>(form, "writeInATSButton").Enabled);
            // Converting again converts the cropped file.
            Click("convertButton", Path.Combine(dir, "converted2.wav"));
            Assert.Equal(12000, Field<byte[]>(form, "AtsArray").Length);
        }

        /// <summary>
        /// Saves the bytes as an A-law wave, opens it, opens the write form and presses its write
        /// button, then returns that form for the caller's checks.
        /// </summary>
        TWriteSoundForm WriteFragment(byte[] alaw)
        {
            AudioConverter.CreateWaveFile(Path.Combine(dir, "fragment.wav"), true, alaw);
            Click("openFileButton", Path.Combine(dir, "fragment.wav"));
            Click("writeInATSButton");
            TWriteSoundForm write = Application.OpenForms.OfType<TWriteSoundForm>().Single();
            Field<Button>(write, "writeButton").PerformClick();
            return write;
        }

        [Fact]
        public void AFragmentWrittenToThePbxIsKeptThere()
        {
            // A 1000-byte varying pattern, so the byte-exact comparison with the stored file can
            // catch reordered or dropped bytes.
            byte[] alaw = Enumerable.Range(0, 1000).Select(i => (byte)(i * 7)).ToArray();
            TWriteSoundForm write = WriteFragment(alaw);
            Assert.Equal("Звуковой фрагмент записан в АТС", Field<Label>(write, "statusLabel").Text);
            // The fixture keeps the written fragment as music_fragment.bin in its COM1 folder.
            Assert.Equal(alaw, File.ReadAllBytes(Path.Combine(com1, "music_fragment.bin")));
        }

        [Fact]
        public void WithoutAPbxOnThePortNothingIsWritten()
        {
            // Port 9 has no PBX behind it, so the write raises exactly one message box naming COM9
            // and the write button stays enabled.
            main.atsList.options.nComm = 9;
            TWriteSoundForm write = WriteFragment(new byte[300]);
            Assert.Equal(new[] { "Нет связи с АТС (COM9)" }, messages);
            Assert.True(Field<Button>(write, "writeButton").Enabled);
        }
    }
}
