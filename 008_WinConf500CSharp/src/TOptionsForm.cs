/*
 * Loads the program options into the dialog, lets the user choose how to reach the exchange and
 * edit the station and profile lists in child windows, and on OK writes the choices back to
 * options and saves them. Station entries come from a plain-text file and database profiles from
 * an encrypted one. Each combo box index points into a parallel list of addresses, ports or
 * connection strings, so filling and reading must stay in step. For the database link the
 * connection is opened before saving, and if that fails the dialog stays open.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace WinConf500_CSharp
{
    /// <summary>
    /// Окно параметров программы: связь с АТС (COM-порт, сетевая станция из списка WinConf500IP.cfg
    /// или база данных из списка профилей WinConf500DB.cfg; списки правят TOptionsAddIPForm и
    /// TOptionsAddDatabaseForm) и флаги работы программы. OK записывает параметры SaveParam().
    /// </summary>
    public partial class TOptionsForm : Form
    {
        /// <summary>
        /// Must be set before the form is shown: Load and both refresh methods read it, and OK
        /// writes into it.
        /// </summary>
        public TOptions options;
        /// <summary>
        /// Строки подключения профилей и адреса и порты станций в порядке списков окна.
        /// </summary>
        private List<string> dbProfiles = new List<string>();
        /// <summary>
        /// ipAddresses[i] and ipPorts[i] belong to ipComboBox item i. RefreshIPList adds to all
        /// three together, and only after the port has parsed.
        /// </summary>
        private List<string> ipAddresses = new List<string>();
        private List<int> ipPorts = new List<int>();
        /// <summary>
        /// At most one child editor of each kind is open at a time; a disposed one is replaced on
        /// the next click.
        /// </summary>
        private TOptionsAddDatabaseForm addDatabaseForm;
        private TOptionsAddIPForm addIPForm;

        public TOptionsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Строки подключения профилей из WinConf500DB.cfg в папке startDir (строки файла
        /// зашифрованы TOptionsAddDatabaseForm.Encrypt).
        /// </summary>
        public static List<string> ReadDBProfiles(string startDir)
        {
            // A missing file gives an empty list. A line whose decrypted text does not start with
            // SERVER= is dropped, so dbProfiles matches the combo items built from it one for one.
            List<string> profiles = new List<string>();
            string filename = startDir + "\\cfg\\WinConf500DB.cfg";
            if (File.Exists(filename))
                foreach (string line in File.ReadAllLines(filename))
                {
                    string profile = TOptionsAddDatabaseForm.Decrypt(line);
                    if (profile.IndexOf("SERVER=") == 0)
                        profiles.Add(profile);
                }
            return profiles;
        }

        /// <summary>
        /// Имя профиля в списке окна, например "winconf@127.0.0.1:3306/winconf500".
        /// </summary>
        public static string DBProfileName(string connectionString)
        {
            MySqlConnectionStringBuilder builder = new MySqlConnectionStringBuilder(connectionString);
            return builder.UserID + "@" + builder.Server + ":" + builder.Port + "/" + builder.Database;
        }

        /// <summary>
        /// Заполняет список профилей баз данных; выбран профиль с именем options.name.
        /// </summary>
        public void RefreshDBList()
        {
            dbProfiles = ReadDBProfiles(options.startDir);
            dbComboBox.Items.Clear();
            foreach (string profile in dbProfiles)
                dbComboBox.Items.Add(DBProfileName(profile));
            // IndexOf gives -1 when options.name is not among the names, which leaves nothing
            // selected; OK then refuses the database link until a profile is picked.
            dbComboBox.SelectedIndex = dbComboBox.Items.IndexOf(options.name);
        }

        /// <summary>
        /// Заполняет список сетевых станций из WinConf500IP.cfg (строки "ADDRESS=..;PORT=..;NAME=.."
        /// TOptionsAddIPForm); выбрана станция options.ipAddress:options.ipPort.
        /// </summary>
        public void RefreshIPList()
        {
            ipAddresses.Clear();
            ipPorts.Clear();
            ipComboBox.Items.Clear();
            string filename = options.startDir + @"\cfg\WinConf500IP.cfg";
            if (File.Exists(filename))
                foreach (string line in File.ReadAllLines(filename))
                {
                    if (line.IndexOf("ADDRESS=") != 0)
                        continue;
                    string[] fields = line.Split(new char[] { ';' }, 3);
                    int port;
                    // A line whose port does not parse is skipped before anything is added, so the
                    // three lists stay aligned.
                    if (!int.TryParse(fields[1].Substring("PORT=".Length), out port))
                        continue;
                    ipAddresses.Add(fields[0].Substring("ADDRESS=".Length));
                    ipPorts.Add(port);
                    ipComboBox.Items.Add(fields[2].Substring("NAME=".Length) + " (" + ipAddresses[ipAddresses.Count - 1] + ":" + ipPorts[ipPorts.Count - 1] + ")");
                    // Each matching line moves the selection, so with duplicates the last one
                    // wins; with no match nothing is selected.
                    if (ipAddresses[ipAddresses.Count - 1] == options.ipAddress && ipPorts[ipPorts.Count - 1] == options.ipPort)
                        ipComboBox.SelectedIndex = ipComboBox.Items.Count - 1;
                }
        }

        private void TOptionsForm_Load(object sender, EventArgs e)
        {
            // Relies on the combo items being in the same order as TOptions.ConnectType; OK casts
            // the index back the same way.
            connectTypeComboBox.SelectedIndex = (int)options.connectType;
            commNumericUpDown.Value = options.nComm;
            realConfigCheckBox.Checked = options.realConfig;
            autoShiftCheckBox.Checked = options.autoShift;
            runIEForReportCheckBox.Checked = options.runIEForReport;
            warningOnEmptyDirectionTableCheckBox.Checked = options.warningOnEmptyDirectionTable;
            RefreshIPList();
            RefreshDBList();
        }

        private void ipListButton_Click(object sender, EventArgs e)
        {
            // The link type is locked once a list editor is opened, and nothing in this form
            // enables it again.
            connectTypeComboBox.Enabled = false;
            if (ReferenceEquals(addIPForm, null) || addIPForm.IsDisposed)
            {
                addIPForm = new TOptionsAddIPForm();
                addIPForm.optform = this;
                addIPForm.Show();
            }
            else
            {
                // An editor that is already open is brought forward and restored from minimized,
                // so no second one is opened.
                addIPForm.Select();
                addIPForm.WindowState = FormWindowState.Normal;
            }
        }

        private void dbListButton_Click(object sender, EventArgs e)
        {
            connectTypeComboBox.Enabled = false;
            if (ReferenceEquals(addDatabaseForm, null) || addDatabaseForm.IsDisposed)
            {
                addDatabaseForm = new TOptionsAddDatabaseForm();
                addDatabaseForm.optform = this;
                addDatabaseForm.Show();
            }
            else
            {
                addDatabaseForm.Select();
                addDatabaseForm.WindowState = FormWindowState.Normal;
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            TOptions.ConnectType connectType = (TOptions.ConnectType)connectTypeComboBox.SelectedIndex;
            // The chosen link type needs a selection in its own list; the other list may stay
            // empty.
            if (connectType == TOptions.ConnectType.Network && ipComboBox.SelectedIndex < 0)
            {
                MessageBox.Show("Выберите сетевую станцию!", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (connectType == TOptions.ConnectType.Database && dbComboBox.SelectedIndex < 0)
            {
                MessageBox.Show("Выберите базу данных!", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // A selected station and profile are stored even when another link type is chosen.
            if (ipComboBox.SelectedIndex >= 0)
            {
                options.ipAddress = ipAddresses[ipComboBox.SelectedIndex];
                options.ipPort = ipPorts[ipComboBox.SelectedIndex];
            }
            if (dbComboBox.SelectedIndex >= 0)
            {
                options.connectionstring = dbProfiles[dbComboBox.SelectedIndex];
                // RefreshDBList matches this displayed name to reselect the profile the next time.
                options.name = dbComboBox.Text;
                // Таблица диал-сервера в базе (sql/winconf500.sql).
                options.mytable = "dial";
            }
            // Only the database link is tested here. On a MySqlException the dialog stays open,
            // and connectType, the flags and the saved file are left unchanged, although the
            // address and profile fields above are already set in options.
            if (connectType == TOptions.ConnectType.Database)
            {
                try
                {
                    options.OpenDB();
                }
                catch (MySqlException ex)
                {
                    MessageBox.Show("Нет связи с базой данных: " + ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            options.connectType = connectType;
            options.nComm = (int)commNumericUpDown.Value;
            options.realConfig = realConfigCheckBox.Checked;
            options.autoShift = autoShiftCheckBox.Checked;
            options.runIEForReport = runIEForReportCheckBox.Checked;
            options.warningOnEmptyDirectionTable = warningOnEmptyDirectionTableCheckBox.Checked;
            options.SaveParam();
            Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Closes without writing anything to options.
            Close();
        }
    }
}
