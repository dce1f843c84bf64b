/*
 * UI tests of TOptionsForm that drive its controls by name, press OK, and then check one of three
 * things: the options a new TOptions reads, the station and database lists the window shows, or
 * the PBX a fresh image opens. The constructor saves the text of the settings file and of both cfg
 * list files, deletes both lists, and shows the form. Dispose closes any TOptionsAdd* windows and
 * the form, then writes the saved text back. Files that did not exist before are deleted instead.
 * StandInPbx supplies the PBX directory used by the station test.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Xunit;

namespace Tests
{
    using WinConf500_CSharp;

    /// <summary>
    /// The options window as MainForm opens it; the settings and cfg lists are restored afterwards.
    /// </summary>
    public class OptionsTests : IClassFixture<StandInPbx>, IDisposable
    {
        readonly StandInPbx pbx;
        readonly TATSList atsList = new TATSList();
        readonly string[] files, saved;
        readonly TOptionsForm form = new TOptionsForm();

        public OptionsTests(StandInPbx pbx)
        {
            this.pbx = pbx;
            string dir = atsList.options.startDir;
            // The three paths are used by position: 0 is the settings file, 1 the database list
            // and 2 the station list. Later code refers to files[1] and files[2].
            files = new[] { Path.Combine(dir, "WinConf500.settings"), dir + "\\cfg\\WinConf500DB.cfg", dir + @"\cfg\WinConf500IP.cfg" };
            // A null entry marks a file that did not exist, so Dispose deletes it instead of
            // restoring text.
            saved = files.Select(f => File.Exists(f) ? File.ReadAllText(f) : null).ToArray();
            // The lists start empty.
            File.Delete(files[1]);
            File.Delete(files[2]);
            // The form works on the list's options object, so settings accepted with OK show up in
            // atsList.options.
            form.options = atsList.options;
            form.Show();
        }

        public void Dispose()
        {
            // ToArray takes a snapshot first, because closing a form changes Application.OpenForms
            // while it is being enumerated.
            foreach (Form f in Application.OpenForms.OfType<Form>().Where(f => f.Name.StartsWith("TOptionsAdd")).ToArray()) f.Close();
            form.Close();
            for (int i = 0; i < files.Length; i++)
                if (saved[i] == null)
                    File.Delete(files[i]);
                else
                    File.WriteAllText(files[i], saved[i]);
        }

        static T C<T>(Control parent, string name) where T : Control
        {
            // Find searches all nested controls. Indexing [0] throws when no control has that
            // name, so a renamed control fails the test at once.
            return (T)parent.Controls.Find(name, true)[0];
        }

        static T Opened<T>() where T : Form
        {
            // Single throws unless exactly one open form has that type.
            return Application.OpenForms.OfType<T>().Single();
        }

        [Fact]
        public void OptionsSavedInTheWindowAreReadAtTheNextStart()
        {
            C<NumericUpDown>(form, "commNumericUpDown").Value = 5;
            C<CheckBox>(form, "realConfigCheckBox").Checked = false;
            C<CheckBox>(form, "autoShiftCheckBox").Checked = true;
            C<CheckBox>(form, "runIEForReportCheckBox").Checked = false;
            C<CheckBox>(form, "warningOnEmptyDirectionTableCheckBox").Checked = false;
            C<Button>(form, "okButton").PerformClick();

            Assert.True(form.IsDisposed);
            // A new TOptions reads the saved settings as the next start would. The connection type
            // was not touched, so it must still be COM.
            TOptions next = new TOptions();
            Assert.Equal(5, next.nComm);
            Assert.False(next.realConfig);
            Assert.True(next.autoShift);
            Assert.False(next.runIEForReport);
            Assert.False(next.warningOnEmptyDirectionTable);
            Assert.Equal(TOptions.ConnectType.COM, next.connectType);
        }

        [Fact]
        public void StationAddedToTheListIsThePbxTheLinkOpens()
        {
            // The station directory is named address_port inside the PBX root. Its files are the
            // sample ones with the name changed, so its status differs from COM1's.
            string station = Path.Combine(pbx.Root, "127.0.0.1_2001");
            Directory.CreateDirectory(station);
            foreach (string file in Directory.GetFiles(Path.Combine(pbx.Root, "COM1"), "*.txt"))
                File.WriteAllText(Path.Combine(station, Path.GetFileName(file)), File.ReadAllText(file).Replace("Офис", "Склад"));

            // The list button opens the add-station window. AddButton adds an empty row, which is
            // then filled in and accepted with OkButton.
            C<Button>(form, "ipListButton").PerformClick();
            TOptionsAddIPForm add = Opened<TOptionsAddIPForm>();
            C<Button>(add, "AddButton").PerformClick();
            add.Raws[0].AddressTextBox.Text = "127.0.0.1";
            add.Raws[0].PortTextBox.Text = "2001";
            add.Raws[0].NameTextBox.Text = "Склад";
            C<Button>(add, "OkButton").PerformClick();
            // Once the list holds a station, the connection type box must be enabled.
            Assert.True(form.connectTypeComboBox.Enabled);

            ComboBox stations = C<ComboBox>(form, "ipComboBox");
            // Stations are listed as name (address:port).
            Assert.Equal(new object[] { "Склад (127.0.0.1:2001)" }, stations.Items.Cast<object>());
            stations.SelectedIndex = 0;
            // Connection type 1 with the station selected is what makes a new TATSList open that
            // station's directory, as the last assert shows.
            form.connectTypeComboBox.SelectedIndex = 1;
            C<Button>(form, "okButton").PerformClick();
            // The program started anew opens the chosen station.
            Assert.Equal("MXM500 Склад", StandInPbx.ReadImage(new TATSList()).status.atsName);
        }

        [Fact]
        public void SavedStationWithAPortNotANumberIsLeftOutWhenTheWindowOpens()
        {
            // The first line's port is not a number, so only the second entry should appear.
            File.WriteAllLines(files[2], new string[] { "ADDRESS=127.0.0.1;PORT=abc;NAME=Склад", "ADDRESS=127.0.0.1;PORT=2001;NAME=Офис" });
            // A second form is built because this list file is written after the constructor's
            // form was opened.
            TOptionsForm next = new TOptionsForm();
            next.options = atsList.options;
            next.Show();
            ComboBox stations = C<ComboBox>(next, "ipComboBox");
            Assert.Equal(1, stations.Items.Count);
            Assert.Equal("Офис (127.0.0.1:2001)", stations.Items[0]);
            // This form is closed here because Dispose only closes the constructor's form and the
            // TOptionsAdd windows.
            next.Close();
        }

        [Fact]
        public void DatabaseAddedToTheListIsListedAndConnects()
        {
            // WINCONF500_DB, when set, replaces the default local connection string on port 3307.
            string db = Environment.GetEnvironmentVariable("WINCONF500_DB");
            MySqlConnectionStringBuilder b = new MySqlConnectionStringBuilder(String.IsNullOrEmpty(db) ? "SERVER=127.0.0.1;PORT=3307;UID=winconf;PASSWORD=winconf;DATABASE=winconf500" : db);

            C<Button>(form, "dbListButton").PerformClick();
            TOptionsAddDatabaseForm add = Opened<TOptionsAddDatabaseForm>();
            C<Button>(add, "AddButton").PerformClick();
            TOptionsAddDatabaseForm.Raw raw = add.Raws[0];
            // A port other than 3306 goes into the server box.
            raw.ServerTextBox.Text = b.Server + ";PORT=" + b.Port;
            raw.UserTextBox.Text = b.UserID;
            raw.PasswordTextBox.Text = b.Password;
            // Enter in the password box lists the server's databases; the name is chosen from the list.
            raw.PasswordTextBox.Focus();
            // OnKeyPress is protected, so it is called by reflection with a carriage-return key
            // character.
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(raw.PasswordTextBox, new object[] { new KeyPressEventArgs('\r') });
            // IndexOf gives -1 when the database is not listed, which leaves nothing selected.
            raw.DataBaseComboBox.SelectedIndex = raw.DataBaseComboBox.Items.IndexOf(b.Database);
            C<Button>(add, "OkButton").PerformClick();
            // The user name must not appear anywhere in the saved database list file.
            Assert.DoesNotContain(b.UserID, File.ReadAllText(files[1]));

            ComboBox profiles = C<ComboBox>(form, "dbComboBox");
            // Profiles are listed as user@server:port/database.
            Assert.Equal(new object[] { b.UserID + "@" + b.Server + ":" + b.Port + "/" + b.Database }, profiles.Items.Cast<object>());
            profiles.SelectedIndex = 0;
            form.connectTypeComboBox.SelectedIndex = 2;
            C<Button>(form, "okButton").PerformClick();
            // OK with connection type 2 opens the connection on the list's options object straight
            // away.
            Assert.Equal(ConnectionState.Open, atsList.options.mycon.State);
            atsList.options.mycon.Close();

            // The program started anew connects to the chosen profile.
            TOptions next = new TOptions();
            // The query runs on next.mycon with no Open call here, so it passes only if the new
            // TOptions opened the chosen profile and the table exists.
            new MySqlCommand("select count(*) from " + next.mytable + ";", next.mycon).ExecuteScalar();
            next.mycon.Close();
        }
    }
}
