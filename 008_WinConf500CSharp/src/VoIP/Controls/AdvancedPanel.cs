/*
 * Backs the Ethernet adapter page of a VoIP user's settings: the TCP port, an encryption toggle,
 * and server and client PEM key files. LoadData fills the controls from VoipUserStruct through
 * Refresh, pointing the key fields at copies in the temp folder TEMP_FILES_DIR[TableNum]. The
 * check box handlers enable the nested group boxes, and the load buttons pick key files.
 * CheckFields validates the key choices that Apply depends on. Apply writes EthernetConf back into
 * the struct and puts either the keys, with carriage returns removed, or empty files into the temp
 * folder.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text;

using TATSData.TIPSettings;

using WinConf500_CSharp.VoIP.Other;

namespace WinConf500_CSharp.VoIP.Controls
{
    public partial class AdvancedPanel : UserControl, IVoipPanel
    {
        /// <summary>
        /// Null means no server key is chosen; CheckFields tests for null before it reads Exists or
        /// Length.
        /// </summary>
        private FileInfo _serverKeyFile;
        private FileInfo _clientKeyFile;
        private TUserStruct _voipUserStruct;
        /// <summary>
        /// Index into VoIPConstants.TEMP_FILES_DIR; Apply, RefreshKeys and SaveKeyFile all build
        /// their paths from it.
        /// </summary>
        public int TableNum;
        /// <summary>
        /// Change tracking built over this panel; Changed consults it and ResetFormParams resets
        /// it.
        /// </summary>
        private FormParams _params;
        /// <summary>
        /// Set by either load button and cleared by ResetFormParams, so picking a key counts as a
        /// change.
        /// </summary>
        private bool _filesChanged;

        public TUserStruct VoipUserStruct
        {
            get { return _voipUserStruct; }
            set { _voipUserStruct = value; }
        }

        public AdvancedPanel()
        {
            InitializeComponent();
            _params = new FormParams(this);

            _serverKeyFile = null;
            _clientKeyFile = null;
        }

        public string CheckFields()
        {
            // Keys are only checked when both boxes are ticked. Null checks come before the Exists
            // and Length checks so those never run on null. The first failure wins: a 60000-byte
            // server key returns the server size message even if the client key is also too large.
            if (enableEthCheckBox.Checked && shiferCheckBox.Checked)
            {
                if (_serverKeyFile == null)
                {
                    return "Для шифрования и аутентификации необходимо загрузить ключ сервера";
                }
                if (_clientKeyFile == null)
                {
                    return "Для шифрования и аутентификации необходимо загрузить ключ клиента";
                }
                if (!_serverKeyFile.Exists)
                {
                    return "Ключ сервера не найден";
                }
                if (!_clientKeyFile.Exists)
                {
                    return "Ключ клиента не найден";
                }
                if (_serverKeyFile.Length > 51200)
                {
                    return "Размер ключа сервера не должен превышать " + 51200 + " байт";
                }
                if (_clientKeyFile.Length > 51200)
                {
                    return "Размер ключа клиента не должен превышать " + 51200 + " байт";
                }
            }
            // An empty string means the fields passed.
            return String.Empty;
        }

        /// <summary>
        /// Clearing the labels fires their TextChanged handlers, which disable the save buttons.
        /// Unticking the boxes disables both group boxes through their CheckedChanged handlers.
        /// </summary>
        private void ethDefaultButton_Click(object sender, EventArgs e)
        {
            serverKeyFileLabel.Text = "";
            clientKeyFileLabel.Text = "";

            _serverKeyFile = null;
            _clientKeyFile = null;

            shiferCheckBox.Checked = false;
            ethTcpNumUpDown.Value = 2000;
            enableEthCheckBox.Checked = false;
        }

        public void Apply()
        {
            try
            {
                string textInPem = null;
                // A fresh OtherSettings is built, so only EthernetConf is taken from it at the
                // end.
                OtherSettings otherSettings = new OtherSettings();

                otherSettings.EthernetConf.Enabled = enableEthCheckBox.Checked;

                if (otherSettings.EthernetConf.Enabled)
                {
                    // Port and encryption are read only while the adapter is enabled.
                    otherSettings.EthernetConf.TCPPort = (int)ethTcpNumUpDown.Value;
                    otherSettings.EthernetConf.Shifer = shiferCheckBox.Checked;
                }

                string serverPathLocal = VoIPConstants.TEMP_FILES_DIR[TableNum] + @"\server.pem";
                string clientPathLocal = VoIPConstants.TEMP_FILES_DIR[TableNum] + @"\client.pem";

                // Both key fields must be non-null here. A null throws and is reported by the
                // catch below.
                if (otherSettings.EthernetConf.Shifer)
                {
                    // Skipped when the key already is the temp copy, as after Refresh loaded it.
                    // This avoids copying a file onto itself.
                    if (_serverKeyFile.FullName != serverPathLocal)
                    {
                        File.Copy(_serverKeyFile.FullName, serverPathLocal, true);

                        textInPem = File.ReadAllText(_serverKeyFile.FullName, Encoding.UTF8);
                        // The copy is then overwritten with the source text passed through
                        // DeleteCaret, so the temp file ends up with LF-only line endings.
                        File.WriteAllText(serverPathLocal, DeleteCaret(textInPem));
                    }

                    if (_clientKeyFile.FullName != clientPathLocal)
                    {
                        File.Copy(_clientKeyFile.FullName, clientPathLocal, true);

                        textInPem = File.ReadAllText(_clientKeyFile.FullName, Encoding.UTF8);
                        File.WriteAllText(clientPathLocal, DeleteCaret(textInPem));
                    }
                }
                else
                {
                    // Without encryption both temp files are created or truncated to zero length
                    // and closed at once.
                    File.Create(serverPathLocal).Dispose();
                    File.Create(clientPathLocal).Dispose();
                }

                // Only EthernetConf is replaced; the struct's other OtherSettings members are left
                // as they were.
                _voipUserStruct.OtherSettings.EthernetConf = otherSettings.EthernetConf;
                // Runs only on success. After an exception the baseline is kept, so Changed still
                // reports pending edits.
                ResetFormParams();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Неизвестная ошибка при сохранении настроек Ethernet-адаптера", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Works on UTF-8 bytes: every 0x0D byte is dropped, and the array is trimmed to the bytes
        /// kept. Bytes inside multibyte UTF-8 sequences are all 0x80 or above, so no other
        /// character is touched. Example: "A\r\nB" gives bytes 41 0D 0A 42, keeps 41 0A 42, and
        /// returns "A\nB".
        /// </summary>
        public string DeleteCaret(string text)
        {
            byte[] textBytes = Encoding.UTF8.GetBytes(text);
            byte[] newTextBytes = new byte[textBytes.Length];

            int newTextBytesLastIndex = 0;
            for (int i = 0; i < textBytes.Length; i++)
            {
                if (textBytes[i] != '\r')
                {
                    newTextBytes[newTextBytesLastIndex] = textBytes[i];
                    newTextBytesLastIndex++;
                }
            }
            Array.Resize(ref newTextBytes, newTextBytesLastIndex);
            string respText = Encoding.UTF8.GetString(newTextBytes);
            return respText;
        }

        /// <summary>
        /// Points the key fields at the temp copies only when stored settings have both Enabled and
        /// Shifer. Otherwise the fields keep their previous values. Errors are swallowed.
        /// </summary>
        private void RefreshKeys()
        {
            try
            {
                OtherSettings otherSettings = _voipUserStruct.OtherSettings;

                if (otherSettings.EthernetConf.Enabled)
                {
                    if (otherSettings.EthernetConf.Shifer)
                    {
                        _serverKeyFile = new FileInfo(VoIPConstants.TEMP_FILES_DIR[TableNum] + @"\server.pem");
                        _clientKeyFile = new FileInfo(VoIPConstants.TEMP_FILES_DIR[TableNum] + @"\client.pem");
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// The order matters: setting Shifer toggles shiferGroupBox, the keys are resolved before
        /// the labels use them, and Enabled comes last. A stored port outside 2..65534 makes the
        /// NumericUpDown throw, and the empty catch then skips every later step.
        /// </summary>
        public override void Refresh()
        {
            try
            {
                OtherSettings otherSettings = _voipUserStruct.OtherSettings;

                ethTcpNumUpDown.Value = otherSettings.EthernetConf.TCPPort;
                shiferCheckBox.Checked = otherSettings.EthernetConf.Shifer;
                RefreshKeys();

                if (otherSettings.EthernetConf.Shifer)
                {
                    if (_serverKeyFile != null)
                    {
                        // The temp copy's name, "server.pem", is 10 characters, so it shows in
                        // full. That text enables the save button through
                        // serverKeyFileLabel_TextChanged.
                        serverKeyFileLabel.Text = GetSmallName(_serverKeyFile.Name);
                    }
                    if (_clientKeyFile != null)
                    {
                        clientKeyFileLabel.Text = GetSmallName(_clientKeyFile.Name);
                    }
                }

                enableEthCheckBox.Checked = otherSettings.EthernetConf.Enabled;
            }
            catch
            { }
        }

        /// <summary>
        /// Returns the controls and key fields to the same state as the default button: no keys,
        /// encryption off, port 2000, adapter off.
        /// </summary>
        public void Default()
        {
            serverKeyFileLabel.Text = "";
            clientKeyFileLabel.Text = "";

            _serverKeyFile = null;
            _clientKeyFile = null;

            shiferCheckBox.Checked = false;
            ethTcpNumUpDown.Value = 2000;
            enableEthCheckBox.Checked = false;
        }


        /// <summary>
        /// Names over 14 characters keep their first 7 characters, then "...", then the extension.
        /// "my_server_key_2.pem" (19 characters) becomes "my_serv....pem". A long name with no dot
        /// makes LastIndexOf return -1, and Substring then throws.
        /// </summary>
        private string GetSmallName(string fileName)
        {
            if (fileName.Length > 14)
            {
                fileName = fileName.Substring(0, 7) + "..." +
                    fileName.Substring(fileName.LastIndexOf('.'));
            }
            return fileName;
        }

        private void enableEthCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            ethernetGroupBox.Enabled = enableEthCheckBox.Checked;
        }

        private void shiferCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            shiferGroupBox.Enabled = shiferCheckBox.Checked;
        }

        /// <summary>
        /// On OK the key field is set before GetSmallName runs. If the label step throws, the catch
        /// shows the load error, but the new file stays selected.
        /// </summary>
        private void serverKeyDownloadButton_Click(object sender, EventArgs e)
        {
            try
            {
                openFileDialog1.FileName = "server.pem";
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // The file is only referenced here; nothing is read until CheckFields or
                    // Apply.
                    _serverKeyFile = new FileInfo(openFileDialog1.FileName);

                    serverKeyFileLabel.Text = GetSmallName(openFileDialog1.SafeFileName);
                    _filesChanged = true;
                }
            }
            catch
            {
                MessageBox.Show("Не удалось загрузить файл",
                    "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void clientKeyDownloadButton_Click(object sender, EventArgs e)
        {
            try
            {
                openFileDialog1.FileName = "client.pem";
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    _clientKeyFile = new FileInfo(openFileDialog1.FileName);

                    clientKeyFileLabel.Text = GetSmallName(openFileDialog1.SafeFileName);
                    _filesChanged = true;
                }
            }
            catch
            {
                MessageBox.Show("Не удалось загрузить файл",
                    "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public bool Changed()
        {
            // True if tracked control values differ or a key was picked since the last reset.
            return _params.Changed() || _filesChanged;
        }

        public void ResetFormParams()
        {
            _params.ResetStartParams();
            _filesChanged = false;
        }

        /// <summary>
        /// Resetting after Refresh makes the values just loaded count as unchanged.
        /// </summary>
        public void LoadData()
        {
            Refresh();
            ResetFormParams();
        }

        private void serverKeyFileLabel_TextChanged(object sender, EventArgs e)
        {
            // Only the exact text "server.pem" enables saving. That text comes from the temp copy
            // or from a picked file with that exact name.
            if (serverKeyFileLabel.Text == "server.pem")
            {
                serverFileSaveButton.Enabled = true;
            }
            else
            {
                serverFileSaveButton.Enabled = false;
            }
        }

        private void clientKeyFileLabel_TextChanged(object sender, EventArgs e)
        {
            if (clientKeyFileLabel.Text == "client.pem")
            {
                clientFileSaveButton.Enabled = true;
            }
            else
            {
                clientFileSaveButton.Enabled = false;
            }
        }

        /// <summary>
        /// The key file is offered for export, starting in the process's current directory.
        /// </summary>
        private void serverFileSaveButton_Click(object sender, EventArgs e)
        {
            serverSaveFileDialog.InitialDirectory = Directory.GetCurrentDirectory();
            if (serverSaveFileDialog.ShowDialog() == DialogResult.OK)
            {
                SaveKeyFile(_serverKeyFile, "server.pem", serverSaveFileDialog.FileName);
            }
        }

        private void clientFileSaveButton_Click(object sender, EventArgs e)
        {
            clientSaveFileDialog.InitialDirectory = Directory.GetCurrentDirectory();
            if (clientSaveFileDialog.ShowDialog() == DialogResult.OK)
            {
                SaveKeyFile(_clientKeyFile, "client.pem", clientSaveFileDialog.FileName);
            }
        }

        /// <summary>
        /// Copies the key the panel holds (the picked file, or the board's copy in the temp folder)
        /// to target; a failed copy is shown to the user.
        /// </summary>
        private void SaveKeyFile(FileInfo keyFile, string name, string target)
        {
            try
            {
                string sourcePath = keyFile != null
                    ? keyFile.FullName
                    : VoIPConstants.TEMP_FILES_DIR[TableNum] + @"\" + name;
                // The true argument overwrites an existing file at the target.
                File.Copy(sourcePath, target, true);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message,
                    "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// An explicit interface member cannot be reached through this without a cast, so the call
        /// resolves to Control.BringToFront and does not recurse.
        /// </summary>
        void IVoipPanel.BringToFront()
        {
            this.BringToFront();
        }
    }
}
