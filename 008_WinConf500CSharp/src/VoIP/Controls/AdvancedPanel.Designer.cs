namespace WinConf500_CSharp.VoIP.Controls
{
    partial class AdvancedPanel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedPanel));
            this.ethDefaultButton = new System.Windows.Forms.Button();
            this.enableEthCheckBox = new System.Windows.Forms.CheckBox();
            this.ethernetGroupBox = new System.Windows.Forms.GroupBox();
            this.shiferCheckBox = new System.Windows.Forms.CheckBox();
            this.shiferGroupBox = new System.Windows.Forms.GroupBox();
            this.clientFileSaveButton = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.serverFileSaveButton = new System.Windows.Forms.Button();
            this.clientKeyFileLabel = new System.Windows.Forms.Label();
            this.serverKeyFileLabel = new System.Windows.Forms.Label();
            this.serverKeyLabel = new System.Windows.Forms.Label();
            this.clientKeyLabel = new System.Windows.Forms.Label();
            this.clientKeyDownloadButton = new System.Windows.Forms.Button();
            this.serverKeyDownloadButton = new System.Windows.Forms.Button();
            this.ethTcpNumUpDown = new System.Windows.Forms.NumericUpDown();
            this.ethTcpPortlabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.serverSaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.clientSaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.ethernetGroupBox.SuspendLayout();
            this.shiferGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ethTcpNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // ethDefaultButton
            // 
            this.ethDefaultButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ethDefaultButton.Location = new System.Drawing.Point(193, 213);
            this.ethDefaultButton.Name = "ethDefaultButton";
            this.ethDefaultButton.Size = new System.Drawing.Size(152, 23);
            this.ethDefaultButton.TabIndex = 5;
            this.ethDefaultButton.Text = "Задать всё по умолчанию";
            this.ethDefaultButton.UseVisualStyleBackColor = true;
            this.ethDefaultButton.Click += new System.EventHandler(this.ethDefaultButton_Click);
            // 
            // enableEthCheckBox
            // 
            this.enableEthCheckBox.AutoSize = true;
            this.enableEthCheckBox.Location = new System.Drawing.Point(24, 41);
            this.enableEthCheckBox.Name = "enableEthCheckBox";
            this.enableEthCheckBox.Size = new System.Drawing.Size(113, 17);
            this.enableEthCheckBox.TabIndex = 0;
            this.enableEthCheckBox.Text = "Ethernet адаптер ";
            this.enableEthCheckBox.UseVisualStyleBackColor = true;
            this.enableEthCheckBox.CheckedChanged += new System.EventHandler(this.enableEthCheckBox_CheckedChanged);
            // 
            // ethernetGroupBox
            // 
            this.ethernetGroupBox.Controls.Add(this.shiferCheckBox);
            this.ethernetGroupBox.Controls.Add(this.shiferGroupBox);
            this.ethernetGroupBox.Controls.Add(this.ethTcpNumUpDown);
            this.ethernetGroupBox.Controls.Add(this.ethTcpPortlabel);
            this.ethernetGroupBox.Enabled = false;
            this.ethernetGroupBox.Location = new System.Drawing.Point(16, 43);
            this.ethernetGroupBox.Name = "ethernetGroupBox";
            this.ethernetGroupBox.Size = new System.Drawing.Size(329, 164);
            this.ethernetGroupBox.TabIndex = 1;
            this.ethernetGroupBox.TabStop = false;
            // 
            // shiferCheckBox
            // 
            this.shiferCheckBox.AutoSize = true;
            this.shiferCheckBox.Location = new System.Drawing.Point(26, 57);
            this.shiferCheckBox.Name = "shiferCheckBox";
            this.shiferCheckBox.Size = new System.Drawing.Size(186, 17);
            this.shiferCheckBox.TabIndex = 2;
            this.shiferCheckBox.Text = "Шифрование и аутентификация";
            this.shiferCheckBox.UseVisualStyleBackColor = true;
            this.shiferCheckBox.CheckedChanged += new System.EventHandler(this.shiferCheckBox_CheckedChanged);
            // 
            // shiferGroupBox
            // 
            this.shiferGroupBox.Controls.Add(this.clientFileSaveButton);
            this.shiferGroupBox.Controls.Add(this.serverFileSaveButton);
            this.shiferGroupBox.Controls.Add(this.clientKeyFileLabel);
            this.shiferGroupBox.Controls.Add(this.serverKeyFileLabel);
            this.shiferGroupBox.Controls.Add(this.serverKeyLabel);
            this.shiferGroupBox.Controls.Add(this.clientKeyLabel);
            this.shiferGroupBox.Controls.Add(this.clientKeyDownloadButton);
            this.shiferGroupBox.Controls.Add(this.serverKeyDownloadButton);
            this.shiferGroupBox.Enabled = false;
            this.shiferGroupBox.Location = new System.Drawing.Point(17, 59);
            this.shiferGroupBox.Name = "shiferGroupBox";
            this.shiferGroupBox.Size = new System.Drawing.Size(295, 89);
            this.shiferGroupBox.TabIndex = 3;
            this.shiferGroupBox.TabStop = false;
            // 
            // clientFileSaveButton
            // 
            this.clientFileSaveButton.Enabled = false;
            this.clientFileSaveButton.ImageIndex = 0;
            this.clientFileSaveButton.ImageList = this.imageList1;
            this.clientFileSaveButton.Location = new System.Drawing.Point(266, 50);
            this.clientFileSaveButton.Name = "clientFileSaveButton";
            this.clientFileSaveButton.Size = new System.Drawing.Size(23, 23);
            this.clientFileSaveButton.TabIndex = 15;
            this.clientFileSaveButton.UseVisualStyleBackColor = true;
            this.clientFileSaveButton.Click += new System.EventHandler(this.clientFileSaveButton_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "SaveHL.bmp");
            // 
            // serverFileSaveButton
            // 
            this.serverFileSaveButton.Enabled = false;
            this.serverFileSaveButton.ImageIndex = 0;
            this.serverFileSaveButton.ImageList = this.imageList1;
            this.serverFileSaveButton.Location = new System.Drawing.Point(266, 23);
            this.serverFileSaveButton.Name = "serverFileSaveButton";
            this.serverFileSaveButton.Size = new System.Drawing.Size(23, 23);
            this.serverFileSaveButton.TabIndex = 14;
            this.serverFileSaveButton.UseVisualStyleBackColor = true;
            this.serverFileSaveButton.Click += new System.EventHandler(this.serverFileSaveButton_Click);
            // 
            // clientKeyFileLabel
            // 
            this.clientKeyFileLabel.AutoSize = true;
            this.clientKeyFileLabel.Location = new System.Drawing.Point(184, 55);
            this.clientKeyFileLabel.Name = "clientKeyFileLabel";
            this.clientKeyFileLabel.Size = new System.Drawing.Size(0, 13);
            this.clientKeyFileLabel.TabIndex = 13;
            this.clientKeyFileLabel.TextChanged += new System.EventHandler(this.clientKeyFileLabel_TextChanged);
            // 
            // serverKeyFileLabel
            // 
            this.serverKeyFileLabel.AutoSize = true;
            this.serverKeyFileLabel.Location = new System.Drawing.Point(184, 28);
            this.serverKeyFileLabel.Name = "serverKeyFileLabel";
            this.serverKeyFileLabel.Size = new System.Drawing.Size(0, 13);
            this.serverKeyFileLabel.TabIndex = 12;
            this.serverKeyFileLabel.TextChanged += new System.EventHandler(this.serverKeyFileLabel_TextChanged);
            // 
            // serverKeyLabel
            // 
            this.serverKeyLabel.AutoSize = true;
            this.serverKeyLabel.Location = new System.Drawing.Point(10, 28);
            this.serverKeyLabel.Name = "serverKeyLabel";
            this.serverKeyLabel.Size = new System.Drawing.Size(78, 13);
            this.serverKeyLabel.TabIndex = 11;
            this.serverKeyLabel.Text = "Ключ сервера";
            // 
            // clientKeyLabel
            // 
            this.clientKeyLabel.AutoSize = true;
            this.clientKeyLabel.Location = new System.Drawing.Point(10, 55);
            this.clientKeyLabel.Name = "clientKeyLabel";
            this.clientKeyLabel.Size = new System.Drawing.Size(77, 13);
            this.clientKeyLabel.TabIndex = 10;
            this.clientKeyLabel.Text = "Ключ клиента";
            // 
            // clientKeyDownloadButton
            // 
            this.clientKeyDownloadButton.Location = new System.Drawing.Point(99, 50);
            this.clientKeyDownloadButton.Name = "clientKeyDownloadButton";
            this.clientKeyDownloadButton.Size = new System.Drawing.Size(79, 23);
            this.clientKeyDownloadButton.TabIndex = 4;
            this.clientKeyDownloadButton.Text = "Загрузить...";
            this.clientKeyDownloadButton.UseVisualStyleBackColor = true;
            this.clientKeyDownloadButton.Click += new System.EventHandler(this.clientKeyDownloadButton_Click);
            // 
            // serverKeyDownloadButton
            // 
            this.serverKeyDownloadButton.Location = new System.Drawing.Point(99, 23);
            this.serverKeyDownloadButton.Name = "serverKeyDownloadButton";
            this.serverKeyDownloadButton.Size = new System.Drawing.Size(79, 23);
            this.serverKeyDownloadButton.TabIndex = 3;
            this.serverKeyDownloadButton.Text = "Загрузить...";
            this.serverKeyDownloadButton.UseVisualStyleBackColor = true;
            this.serverKeyDownloadButton.Click += new System.EventHandler(this.serverKeyDownloadButton_Click);
            // 
            // ethTcpNumUpDown
            // 
            this.ethTcpNumUpDown.Location = new System.Drawing.Point(116, 25);
            this.ethTcpNumUpDown.Maximum = new decimal(new int[] {
            65534,
            0,
            0,
            0});
            this.ethTcpNumUpDown.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.ethTcpNumUpDown.Name = "ethTcpNumUpDown";
            this.ethTcpNumUpDown.Size = new System.Drawing.Size(79, 20);
            this.ethTcpNumUpDown.TabIndex = 1;
            this.ethTcpNumUpDown.Value = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            // 
            // ethTcpPortlabel
            // 
            this.ethTcpPortlabel.AutoSize = true;
            this.ethTcpPortlabel.Location = new System.Drawing.Point(23, 27);
            this.ethTcpPortlabel.Name = "ethTcpPortlabel";
            this.ethTcpPortlabel.Size = new System.Drawing.Size(54, 13);
            this.ethTcpPortlabel.TabIndex = 2;
            this.ethTcpPortlabel.Text = "TCP порт";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new System.Drawing.Point(18, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(183, 15);
            this.label1.TabIndex = 19;
            this.label1.Text = "Дополнительные сервисы";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "pem files (*.pem)|*.pem";
            // 
            // serverSaveFileDialog
            // 
            this.serverSaveFileDialog.FileName = "server.pem";
            this.serverSaveFileDialog.Filter = "Файлы шифрования | *.pem";
            // 
            // clientSaveFileDialog
            // 
            this.clientSaveFileDialog.FileName = "client.pem";
            this.clientSaveFileDialog.Filter = "Файлы шифрования | *.pem";
            // 
            // AdvancedPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ethDefaultButton);
            this.Controls.Add(this.enableEthCheckBox);
            this.Controls.Add(this.ethernetGroupBox);
            this.Name = "AdvancedPanel";
            this.Size = new System.Drawing.Size(366, 466);
            this.ethernetGroupBox.ResumeLayout(false);
            this.ethernetGroupBox.PerformLayout();
            this.shiferGroupBox.ResumeLayout(false);
            this.shiferGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ethTcpNumUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button ethDefaultButton;
        private System.Windows.Forms.CheckBox enableEthCheckBox;
        private System.Windows.Forms.GroupBox ethernetGroupBox;
        private System.Windows.Forms.CheckBox shiferCheckBox;
        private System.Windows.Forms.GroupBox shiferGroupBox;
        private System.Windows.Forms.Label clientKeyFileLabel;
        private System.Windows.Forms.Label serverKeyFileLabel;
        private System.Windows.Forms.Label serverKeyLabel;
        private System.Windows.Forms.Label clientKeyLabel;
        private System.Windows.Forms.Button clientKeyDownloadButton;
        private System.Windows.Forms.Button serverKeyDownloadButton;
        private System.Windows.Forms.NumericUpDown ethTcpNumUpDown;
        private System.Windows.Forms.Label ethTcpPortlabel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Button clientFileSaveButton;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button serverFileSaveButton;
        private System.Windows.Forms.SaveFileDialog serverSaveFileDialog;
        private System.Windows.Forms.SaveFileDialog clientSaveFileDialog;
    }
}
