/*
 * Builds the window for editing a list of MySQL connections. Each connection is one Raw row of
 * edit boxes inside RawsPanel. Load decrypts the config file under optform.options.startDir and
 * rebuilds the rows from it. Focus events from a row's child controls set CurrentRawIndx, and the
 * key-press, text-change and delete handlers use that index to find the row they act on. Pressing
 * Enter in the password box connects to the server and fills the row's database list. OK checks
 * every row, encrypts one connection string per row back into the same file, then closes and asks
 * optform to refresh its list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace WinConf500_CSharp
{
    public partial class TOptionsAddDatabaseForm : Form
    {
        
        /// <summary>
        /// One row panel: a number label, server, user and password text boxes, a database
        /// drop-down list and a delete button. The control X positions (37, 163, 289, 415) roughly
        /// line up under the header labels of ColumnsPanel.
        /// </summary>
        public class Raw: Panel
        {
            public Label        NumberLabel;
            public TextBox      ServerTextBox;
            public TextBox      UserTextBox;
            public TextBox      PasswordTextBox;
            public ComboBox     DataBaseComboBox;
            public Button       DeleteButton;

            /// <summary>
            /// Creates the child controls but does not size, place or add them. The form's own code
            /// builds rows only through the image constructor.
            /// </summary>
            public Raw()
            {
                NumberLabel                 = new Label();
                ServerTextBox               = new TextBox();
                UserTextBox                 = new TextBox();
                PasswordTextBox             = new TextBox();
                DataBaseComboBox            = new ComboBox();
                DeleteButton                = new Button();
            }
            
            /// <summary>
            /// The database list starts disabled. It is enabled when databases are fetched or when
            /// the row is loaded from the file. Every child control forwards its focus events to
            /// the row.
            /// </summary>
            public Raw(Image deleteimage)
            {
                Size                        = new System.Drawing.Size(620, 30);
                Anchor                      = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
                BorderStyle                 = BorderStyle.FixedSingle;
                
                NumberLabel                 = new Label();
                NumberLabel.AutoSize        = true;
                NumberLabel.Location        = new Point(12, 8);
                Controls.Add(NumberLabel);
                
                ServerTextBox               = new TextBox();
                ServerTextBox.Location      = new Point(37, 5);
                ServerTextBox.Size          = new System.Drawing.Size(120, 20);
                ServerTextBox.GotFocus      += new EventHandler(control_GotFocus);
                ServerTextBox.LostFocus     += new EventHandler(control_LostFocus);
                Controls.Add(ServerTextBox);

                UserTextBox                 = new TextBox();
                UserTextBox.Location        = new Point(163, 5);
                UserTextBox.Size            = new System.Drawing.Size(120, 20);
                UserTextBox.GotFocus        += new EventHandler(control_GotFocus);
                UserTextBox.LostFocus       += new EventHandler(control_LostFocus);
                Controls.Add(UserTextBox);

                PasswordTextBox             = new TextBox();
                PasswordTextBox.Location    = new Point(289, 5);
                PasswordTextBox.Size        = new System.Drawing.Size(120, 20);
                PasswordTextBox.PasswordChar = '*';
                PasswordTextBox.GotFocus    += new EventHandler(control_GotFocus);
                PasswordTextBox.LostFocus   += new EventHandler(control_LostFocus);
                Controls.Add(PasswordTextBox);

                DataBaseComboBox            = new ComboBox();
                DataBaseComboBox.Location   = new Point(415, 5);
                DataBaseComboBox.Size       = new System.Drawing.Size(121, 21);
                DataBaseComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                DataBaseComboBox.Enabled    = false;
                DataBaseComboBox.GotFocus   += new EventHandler(control_GotFocus);
                DataBaseComboBox.LostFocus  += new EventHandler(control_LostFocus);
                Controls.Add(DataBaseComboBox);
                
                DeleteButton                = new Button();
                DeleteButton.Location       = new Point(542, 2);
                DeleteButton.Size           = new System.Drawing.Size(25, 25);
                DeleteButton.Image          = deleteimage;
                DeleteButton.GotFocus       += new EventHandler(control_GotFocus);
                DeleteButton.LostFocus      += new EventHandler(control_LostFocus);
                Controls.Add(DeleteButton);
            }
            
            /// <summary>
            /// Raises the row panel's own GotFocus when any child control gets focus, so the form's
            /// Raw_GotFocus learns which row the user is working in.
            /// </summary>
            void control_GotFocus(object sender, EventArgs e)
            {
                this.OnGotFocus(e);
            }
            void control_LostFocus(object sender, EventArgs e)
            {
                this.OnLostFocus(e);
            }
        }
        
        
        /// <summary>
        /// List order is the row order. Row i shows the number i+1 and is written as line i+1 of
        /// the config file.
        /// </summary>
        private List<Raw> _raws;
        /// <summary>
        /// Must be set before the form loads, because Load, OK and FormClosing all dereference it.
        /// </summary>
        public  TOptionsForm optform;
        /// <summary>
        /// Index into Raws of the row that last received focus, or -1 when there is none.
        /// </summary>
        private int CurrentRawIndx;
        /// <summary>
        /// Set in Load and again in OK. When there are no rows, OK deletes the file at this path.
        /// </summary>
        private string filename;
        
        
        public List<Raw> Raws
        {
            get { return _raws; }
        }
        
		public TOptionsAddDatabaseForm()
		{
            InitializeComponent();
            _raws = new List<Raw>();
            CurrentRawIndx = -1;
        }
        
        /// <summary>
        /// Appends a row at index rc with the number rc+1 and a default server name, then wires it
        /// to the form's shared handlers.
        /// </summary>
        private void AddButton_Click(object sender, EventArgs e)
        {
        	int 	rc = Raws.Count;
        	Raw     raw = new Raw(imageList1.Images[0]);
            raw.GotFocus += new EventHandler(Raw_GotFocus);
            raw.LostFocus += new EventHandler(Raw_LostFocus);
            // Rows step by Height-1 so that adjacent one-pixel borders overlap. With a height of
            // 30, row 2 sits at 58 plus the scroll offset.
            raw.Location = new Point(0, (raw.Height-1) * rc + RawsPanel.DisplayRectangle.Y);
            raw.Size = new Size(this.Size.Width - 16, 30);
            _raws.Add(raw);
            RawsPanel.Controls.Add(raw);
            raw.NumberLabel.Text        = (rc + 1).ToString();
            raw.ServerTextBox.Text      = "localhost";
            raw.ServerTextBox.TextChanged += new EventHandler(this.TextBox_TextChanged);
            raw.UserTextBox.TextChanged += new EventHandler(this.TextBox_TextChanged);
            raw.PasswordTextBox.TextChanged += new EventHandler(this.TextBox_TextChanged);
            raw.ServerTextBox.KeyPress += new KeyPressEventHandler(this.ServerTextBox_KeyPress);
            raw.UserTextBox.KeyPress += new KeyPressEventHandler(this.UserTextBox_KeyPress);
            raw.PasswordTextBox.KeyPress += new KeyPressEventHandler(this.PasswordTextBox_KeyPress);
            raw.DeleteButton.Click += new EventHandler(this.DeleteButton_Click);
            
            Refresh();
            
            RawsPanel.DisplayRectangle.Inflate(0, 20);
            RawsPanel.ScrollControlIntoView(raw);
            // Focusing the server box raises the row's GotFocus, which makes the new row current.
            raw.ServerTextBox.Focus();
        }
        
        /// <summary>
        /// Restacks every row by its list index so that no gaps remain after a deletion. y_ is
        /// negative when RawsPanel is scrolled down, which keeps positions relative to the scrolled
        /// content.
        /// </summary>
        public override void Refresh()
        {
        	int y_ = RawsPanel.DisplayRectangle.Y;
        	Raws.ForEach(delegate(Raw raw) {
                             raw.Location = new System.Drawing.Point(0, (raw.Height-1) * Raws.IndexOf(raw) + y_);
        	             });
        }

        /// <summary>
        /// Clicking the delete button first gives it focus, which the row forwards to Raw_GotFocus,
        /// so CurrentRawIndx already points at the clicked row.
        /// </summary>
        private void DeleteButton_Click(object sender, EventArgs e)
        {
            try {
                int indx = CurrentRawIndx;
                this.RawsPanel.Controls.Remove(Raws[indx]);
                Raws.RemoveAt(indx);
                // Renumbers the labels so that each label again equals index+1. Raw_GotFocus
                // depends on this to compute the index.
                Raws.ForEach(delegate(Raw raw) {
                                 raw.NumberLabel.Text = (Raws.IndexOf(raw) + 1).ToString();
                             });
                // Focus moves to the row that slid into the deleted slot, or else to the previous
                // row. For example, deleting index 2 of three rows leaves two rows, and row 1 gets
                // focus. Deleting the only row leaves no current row.
                if (indx < Raws.Count)
                    Raws[indx].ServerTextBox.Focus();
                else if (indx-1 < Raws.Count && indx > 0)
                    Raws[indx-1].ServerTextBox.Focus();
                else
                    CurrentRawIndx = -1;
            } catch { }
            Refresh();
        }
        
        /// <summary>
        /// Turns the row's label back into an index, for example "3" gives 2. A label that is not
        /// numeric leaves no current row.
        /// </summary>
        private void Raw_GotFocus(object sender, EventArgs e)
        {
            Raw raw = sender as Raw;
            try {
                CurrentRawIndx = Convert.ToInt32(raw.NumberLabel.Text) - 1;
            } catch {
                CurrentRawIndx = -1;
            }
        }
        
        private void Raw_LostFocus(object sender, EventArgs e)
        {
        }
        
        /// <summary>
        /// Enter moves to the user box only if the server box is filled in; otherwise a message
        /// asks for the server field. The row comes from CurrentRawIndx, not from sender.
        /// </summary>
        private void ServerTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') 
            {
                if (Raws[CurrentRawIndx].ServerTextBox.Text != "")
                {
                    Raws[CurrentRawIndx].UserTextBox.Focus();
                }
                else MessageBox.Show("Заполните поле 'Сервер'!");
            }
        }
        
        /// <summary>
        /// Same Enter handling for the user box, moving on to the password box.
        /// </summary>
        private void UserTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') {
                if (Raws[CurrentRawIndx].UserTextBox.Text != "")
                {
                    Raws[CurrentRawIndx].PasswordTextBox.Focus();
                }
                else MessageBox.Show("Заполните поле 'Пользователь'!");
            }
        }
        
        /// <summary>
        /// Enter here, with server and user filled in, connects without naming a database and lists
        /// the server's databases into the row's drop-down.
        /// </summary>
        private void PasswordTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') {
                try
                {
                    if (Raws[CurrentRawIndx].ServerTextBox.Text != "" && Raws[CurrentRawIndx].UserTextBox.Text != "")
                    {
                        // The list is enabled before connecting, so if the connection fails it
                        // stays enabled but holds whatever it held before.
                        Raws[CurrentRawIndx].DataBaseComboBox.Enabled = true;
                            MySqlConnection myConnection;
                            // PASSWORD is left out of the connection string entirely when the box
                            // is empty.
                            if (Raws[CurrentRawIndx].PasswordTextBox.Text != "")
                                myConnection = new MySqlConnection("SERVER=" + Raws[CurrentRawIndx].ServerTextBox.Text +
                                                                           ";UID=" + Raws[CurrentRawIndx].UserTextBox.Text +
                                                                           ";PASSWORD=" + Raws[CurrentRawIndx].PasswordTextBox.Text + ";");
                            else myConnection = new MySqlConnection("SERVER=" + Raws[CurrentRawIndx].ServerTextBox.Text +
                                                                           ";UID=" + Raws[CurrentRawIndx].UserTextBox.Text + ";");
                            myConnection.Open();

                            // SHOW DATABASES returns one name per row in column 0. The list is
                            // cleared first, so a repeated Enter replaces the names instead of
                            // adding to them.
                            MySqlCommand myCommand = new MySqlCommand("SHOW DATABASES", myConnection);
                            MySqlDataReader myReader = myCommand.ExecuteReader();
                            Raws[CurrentRawIndx].DataBaseComboBox.Items.Clear();
                            while (myReader.Read())
                            {
                                Raws[CurrentRawIndx].DataBaseComboBox.Items.Add(myReader.GetString(0));
                            }
                            myReader.Close();
                            myConnection.Close();
                            Raws[CurrentRawIndx].DataBaseComboBox.Focus();

                    }
                }
                catch (MySqlException ex)
                {
                    // Only MySQL errors are caught and shown here.
                    MessageBox.Show(ex.Message);
                }
            }
        }
        
        
        /// <summary>
        /// Shared by the server, user and password boxes. Any edit throws away a database list
        /// fetched with the old values, so the user must press Enter in the password box again, and
        /// OK will reject the row until then.
        /// </summary>
        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            if (Raws[CurrentRawIndx].DataBaseComboBox.Enabled)
            {
                Raws[CurrentRawIndx].DataBaseComboBox.Items.Clear();
                Raws[CurrentRawIndx].DataBaseComboBox.Enabled = false;
            }
        }
        
        /// <summary>
        /// Derives a 32-byte key (256/8) from fixed passphrase and salt values using SHA1 with 2
        /// iterations, then encrypts the UTF-8 text with Rijndael in CBC mode. These constants must
        /// stay identical to those in Decrypt, or lines already written to the file can no longer
        /// be read. Empty or null input returns "", which Decrypt maps back to "".
        /// </summary>
        public static string Encrypt(string plainText)
        {
            string passPhrase = "pwd";        // can be any string
            string saltValue = "Kosher";        // can be any string
            string hashAlgorithm = "SHA1";
            int passwordIterations = 2;                  // can be any number
            string initVector = "OFRna73m*aze01xY"; // must be 16 bytes
            int keySize = 256;                // can be 192 or 128

            if (string.IsNullOrEmpty(plainText))
                return "";
            byte[] initVectorBytes = Encoding.ASCII.GetBytes(initVector);
            byte[] saltValueBytes = Encoding.ASCII.GetBytes(saltValue);
            byte[] plainTextBytes = Encoding.UTF8.GetBytes(plainText);
            var password = new PasswordDeriveBytes(passPhrase, saltValueBytes, hashAlgorithm, passwordIterations);
            byte[] keyBytes = password.GetBytes(keySize / 8);
            var symmetricKey = new RijndaelManaged();
            symmetricKey.Mode = CipherMode.CBC;
            byte[] cipherTextBytes = null;
            using (ICryptoTransform encryptor = symmetricKey.CreateEncryptor(keyBytes, initVectorBytes))
            {
                using (var memoryStream = new MemoryStream())
                {
                    using (var cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write))
                    {
                        cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
                        cryptoStream.FlushFinalBlock();
                        // The stream is read only after FlushFinalBlock, which writes the last
                        // padded block. A 20-byte input therefore becomes 32 bytes of ciphertext.
                        cipherTextBytes = memoryStream.ToArray();
                        memoryStream.Close();
                        cryptoStream.Close();
                    }
                }
            }
            symmetricKey.Clear();
            // Base64 keeps each record on one text line. For example, 32 ciphertext bytes become
            // 44 characters.
            return Convert.ToBase64String(cipherTextBytes);
        }

         
        /// <summary>
        /// Reverses Encrypt with the same key derivation, IV and mode. Expects a base64 line as
        /// written by Encrypt.
        /// </summary>
        public static string Decrypt(string cipherText)
        {
            string passPhrase = "pwd";        // can be any string
            string saltValue = "Kosher";        // can be any string
            string hashAlgorithm = "SHA1";
            int passwordIterations = 2;                  // can be any number
            string initVector = "OFRna73m*aze01xY"; // must be 16 bytes
            int keySize = 256;                // can be 192 or 128

            if (string.IsNullOrEmpty(cipherText))
                return "";
            byte[] initVectorBytes = Encoding.ASCII.GetBytes(initVector);
            byte[] saltValueBytes = Encoding.ASCII.GetBytes(saltValue);
            byte[] cipherTextBytes = Convert.FromBase64String(cipherText);
            var password = new PasswordDeriveBytes(passPhrase, saltValueBytes, hashAlgorithm, passwordIterations);
            byte[] keyBytes = password.GetBytes(keySize / 8);
            var symmetricKey = new RijndaelManaged();
            symmetricKey.Mode = CipherMode.CBC;
            // The ciphertext is never shorter than the plaintext, so a buffer of ciphertext length
            // is large enough. decryptedByteCount then trims off the unused tail.
            byte[] plainTextBytes = new byte[cipherTextBytes.Length];
            int decryptedByteCount = 0;
            using (ICryptoTransform decryptor = symmetricKey.CreateDecryptor(keyBytes, initVectorBytes))
            {
                using (MemoryStream memoryStream = new MemoryStream(cipherTextBytes))
                {
                    using (var cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read))
                    {
                        decryptedByteCount = cryptoStream.Read(plainTextBytes, 0, plainTextBytes.Length);
                        memoryStream.Close();
                        cryptoStream.Close();
                    }
                }
            }
            symmetricKey.Clear();
            return Encoding.UTF8.GetString(plainTextBytes, 0, decryptedByteCount);
        }
        
        /// <summary>
        /// With at least one row, every row needs a server, a user and a chosen database; the
        /// password may be empty. With no rows, the config file is deleted.
        /// </summary>
        void OkButton_Click(object sender, EventArgs e)
        {
            bool error = false;
            string row = "";
            if (Raws.Count > 0)
            {
                foreach (Raw raw in Raws)
                {
                    // Stops at the first incomplete row and reports its number.
                    if (raw.ServerTextBox.Text == "" || raw.UserTextBox.Text == "" || raw.DataBaseComboBox.Text == "")
                    {
                        error = true;
                        row = raw.NumberLabel.Text;
                        break;
                    }
                }
                if (!error)
                {
                    filename = this.optform.options.startDir + "\\cfg\\WinConf500DB.cfg";
                    // StreamWriter overwrites any existing file, so the file ends up holding
                    // exactly the current rows.
                    StreamWriter SW = new StreamWriter(filename);
                    string RAW,ENC;
                    foreach (Raw raw in Raws)
                    {
                        // Writes the record format that Load parses:
                        // SERVER=...;UID=...;[PASSWORD=...;]DATABASE=..., with the database always
                        // last and without a trailing semicolon.
                        if (raw.PasswordTextBox.Text!="")
                            RAW = "SERVER=" + raw.ServerTextBox.Text + ";UID=" + raw.UserTextBox.Text + ";PASSWORD=" + raw.PasswordTextBox.Text + ";DATABASE=" + raw.DataBaseComboBox.Text;
                        else
                            RAW = "SERVER=" + raw.ServerTextBox.Text + ";UID=" + raw.UserTextBox.Text + ";DATABASE=" + raw.DataBaseComboBox.Text;
                        ENC = Encrypt(RAW);
                        SW.WriteLine(ENC);
                    }
                    SW.Close();
                    optform.options.name = NameTextBox.Text;
                    // The form closes first, then optform reloads its database list from the file
                    // just written.
                    this.Close();
                    optform.RefreshDBList();
                }
                else
                {
                    MessageBox.Show(String.Format("Есть не заполненные поля в строке {0}!", row));
                }
            }
            else 
            {
              // Uses the path set in Load, so saving an empty list removes the file instead of
              // leaving old connections in it.
              File.Delete(filename);
              optform.options.name = NameTextBox.Text;
              this.Close();
              optform.RefreshDBList();
            }  
        }
        
        /// <summary>
        /// Shows the saved name, then rebuilds one row per decrypted file line, in file order.
        /// </summary>
        void TOptionsAddDatabaseForm_Load(object sender, EventArgs e)
        {
            NameTextBox.Text = optform.options.name;
            filename = this.optform.options.startDir + "\\cfg\\WinConf500DB.cfg";
            if (File.Exists(filename))
            {
                Raw raw;
                StreamReader SR = new StreamReader(filename);
                string STR_IN, STR_OUT;
                while ((STR_IN = SR.ReadLine()) != null)
                {
                    STR_OUT = Decrypt(STR_IN);
                    // Lines that do not decrypt to text starting with SERVER= are skipped.
                    if (STR_OUT.IndexOf("SERVER=") == 0)
                    {
                        int rc = Raws.Count;
                        raw = new Raw(imageList1.Images[0]);
                        raw.GotFocus += new EventHandler(Raw_GotFocus);
                        raw.LostFocus += new EventHandler(Raw_LostFocus);
                        raw.Location = new Point(0, (raw.Height-1) * rc + RawsPanel.DisplayRectangle.Y);
                        raw.Size = new Size(this.Size.Width - 16, 30);
                        _raws.Add(raw);
                        RawsPanel.Controls.Add(raw);
                        raw.NumberLabel.Text        = (rc + 1).ToString();
                        // Each field is cut up to the next semicolon and then dropped from the
                        // front of the string. For example,
                        // "SERVER=localhost;UID=root;DATABASE=shop" gives server "localhost", then
                        // user "root", then the remainder "DATABASE=shop".
                        raw.ServerTextBox.Text      = STR_OUT.Substring("SERVER=".Length, STR_OUT.IndexOf(";") - "SERVER=".Length);
                        STR_OUT = STR_OUT.Remove(0, STR_OUT.IndexOf(";") + 1);               
                        raw.UserTextBox.Text        = STR_OUT.Substring("UID=".Length, STR_OUT.IndexOf(";") - "UID=".Length);
                        STR_OUT = STR_OUT.Remove(0, STR_OUT.IndexOf(";") + 1);  
                        // The password field is present only when one was saved.
                        if (STR_OUT.IndexOf("PASSWORD=") == 0)
                        {
                            raw.PasswordTextBox.Text    = STR_OUT.Substring("PASSWORD=".Length, STR_OUT.IndexOf(";") - "PASSWORD=".Length);
                            STR_OUT = STR_OUT.Remove(0, STR_OUT.IndexOf(";") + 1);  
                        }
                        // The saved database becomes the only, selected item in the list. This
                        // lets OK accept the row without connecting again.
                        raw.DataBaseComboBox.Enabled = true;
                        raw.DataBaseComboBox.Items.Add(STR_OUT.Substring("DATABASE=".Length));
                        raw.DataBaseComboBox.SelectedIndex = 0;
                        
                        // The handlers are attached after the fields are filled in. Otherwise
                        // filling the text boxes would trigger TextBox_TextChanged and clear the
                        // loaded database.
                        raw.ServerTextBox.TextChanged += new EventHandler(this.TextBox_TextChanged);
                        raw.UserTextBox.TextChanged += new EventHandler(this.TextBox_TextChanged);
                        raw.PasswordTextBox.TextChanged += new EventHandler(this.TextBox_TextChanged);
                        raw.ServerTextBox.KeyPress += new KeyPressEventHandler(this.ServerTextBox_KeyPress);
                        raw.UserTextBox.KeyPress += new KeyPressEventHandler(this.UserTextBox_KeyPress);
                        raw.PasswordTextBox.KeyPress += new KeyPressEventHandler(this.PasswordTextBox_KeyPress);
                        raw.DeleteButton.Click += new EventHandler(this.DeleteButton_Click);
                            
                        Refresh();
                            
                        RawsPanel.DisplayRectangle.Inflate(0, 20);
                        RawsPanel.ScrollControlIntoView(raw);
                        raw.ServerTextBox.Focus();
                    }
                    
                }
                SR.Close();
            }            
            
        }
        
        
        /// <summary>
        /// CancButton is also the form's CancelButton, so Escape closes the form this way too.
        /// </summary>
        void CancButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        
        /// <summary>
        /// Re-enables the option form's connection-type drop-down whenever this window closes,
        /// whether through OK, Cancel or the title bar.
        /// </summary>
        void TOptionsAddDatabaseForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            optform.connectTypeComboBox.Enabled = true;
        }
    }
}
