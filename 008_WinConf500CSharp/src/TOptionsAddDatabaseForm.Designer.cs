namespace WinConf500_CSharp
{
    partial class TOptionsAddDatabaseForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button AddButton;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button CancButton;
        private System.Windows.Forms.Panel ColumnsPanel;
        private System.Windows.Forms.Panel RawsPanel;
        private System.Windows.Forms.Label ServerLabel;
        private System.Windows.Forms.Label DataBaseLabel;
        private System.Windows.Forms.Label PasswordLabel;
        private System.Windows.Forms.Label UserLabel;
        private System.Windows.Forms.Panel ButtonsPanel;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.TextBox NameTextBox;
        private System.Windows.Forms.Label NameLabel;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TOptionsAddDatabaseForm));
            this.AddButton = new System.Windows.Forms.Button();
            this.OkButton = new System.Windows.Forms.Button();
            this.CancButton = new System.Windows.Forms.Button();
            this.ColumnsPanel = new System.Windows.Forms.Panel();
            this.NameTextBox = new System.Windows.Forms.TextBox();
            this.NameLabel = new System.Windows.Forms.Label();
            this.DataBaseLabel = new System.Windows.Forms.Label();
            this.PasswordLabel = new System.Windows.Forms.Label();
            this.UserLabel = new System.Windows.Forms.Label();
            this.ServerLabel = new System.Windows.Forms.Label();
            this.RawsPanel = new System.Windows.Forms.Panel();
            this.ButtonsPanel = new System.Windows.Forms.Panel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.ColumnsPanel.SuspendLayout();
            this.ButtonsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // AddButton
            // 
            this.AddButton.Location = new System.Drawing.Point(255, 7);
            this.AddButton.Name = "AddButton";
            this.AddButton.Size = new System.Drawing.Size(97, 24);
            this.AddButton.TabIndex = 1;
            this.AddButton.Text = "Добавить";
            this.AddButton.UseVisualStyleBackColor = true;
            this.AddButton.Click += new System.EventHandler(this.AddButton_Click);
            // 
            // OkButton
            // 
            this.OkButton.Location = new System.Drawing.Point(477, 7);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(97, 24);
            this.OkButton.TabIndex = 3;
            this.OkButton.Text = "Ок";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // CancButton
            // 
            this.CancButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancButton.Location = new System.Drawing.Point(11, 7);
            this.CancButton.Name = "CancButton";
            this.CancButton.Size = new System.Drawing.Size(97, 24);
            this.CancButton.TabIndex = 4;
            this.CancButton.Text = "Отмена";
            this.CancButton.UseVisualStyleBackColor = true;
            this.CancButton.Click += new System.EventHandler(this.CancButton_Click);
            // 
            // ColumnsPanel
            // 
            this.ColumnsPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ColumnsPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ColumnsPanel.Controls.Add(this.NameTextBox);
            this.ColumnsPanel.Controls.Add(this.NameLabel);
            this.ColumnsPanel.Controls.Add(this.DataBaseLabel);
            this.ColumnsPanel.Controls.Add(this.PasswordLabel);
            this.ColumnsPanel.Controls.Add(this.UserLabel);
            this.ColumnsPanel.Controls.Add(this.ServerLabel);
            this.ColumnsPanel.Location = new System.Drawing.Point(0, 0);
            this.ColumnsPanel.Name = "ColumnsPanel";
            this.ColumnsPanel.Size = new System.Drawing.Size(587, 69);
            this.ColumnsPanel.TabIndex = 5;
            // 
            // NameTextBox
            // 
            this.NameTextBox.Location = new System.Drawing.Point(422, 7);
            this.NameTextBox.Name = "NameTextBox";
            this.NameTextBox.Size = new System.Drawing.Size(139, 20);
            this.NameTextBox.TabIndex = 5;
            // 
            // NameLabel
            // 
            this.NameLabel.AutoSize = true;
            this.NameLabel.Location = new System.Drawing.Point(39, 10);
            this.NameLabel.Name = "NameLabel";
            this.NameLabel.Size = new System.Drawing.Size(29, 13);
            this.NameLabel.TabIndex = 4;
            this.NameLabel.Text = "Имя";
            // 
            // DataBaseLabel
            // 
            this.DataBaseLabel.AutoSize = true;
            this.DataBaseLabel.Location = new System.Drawing.Point(419, 38);
            this.DataBaseLabel.Name = "DataBaseLabel";
            this.DataBaseLabel.Size = new System.Drawing.Size(58, 13);
            this.DataBaseLabel.TabIndex = 3;
            this.DataBaseLabel.Text = "Имя базы";
            // 
            // PasswordLabel
            // 
            this.PasswordLabel.AutoSize = true;
            this.PasswordLabel.Location = new System.Drawing.Point(292, 38);
            this.PasswordLabel.Name = "PasswordLabel";
            this.PasswordLabel.Size = new System.Drawing.Size(45, 13);
            this.PasswordLabel.TabIndex = 2;
            this.PasswordLabel.Text = "Пароль";
            // 
            // UserLabel
            // 
            this.UserLabel.AutoSize = true;
            this.UserLabel.Location = new System.Drawing.Point(168, 38);
            this.UserLabel.Name = "UserLabel";
            this.UserLabel.Size = new System.Drawing.Size(80, 13);
            this.UserLabel.TabIndex = 1;
            this.UserLabel.Text = "Пользователь";
            // 
            // ServerLabel
            // 
            this.ServerLabel.AutoSize = true;
            this.ServerLabel.Location = new System.Drawing.Point(39, 38);
            this.ServerLabel.Name = "ServerLabel";
            this.ServerLabel.Size = new System.Drawing.Size(44, 13);
            this.ServerLabel.TabIndex = 0;
            this.ServerLabel.Text = "Сервер";
            // 
            // RawsPanel
            // 
            this.RawsPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.RawsPanel.AutoScroll = true;
            this.RawsPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RawsPanel.Location = new System.Drawing.Point(0, 66);
            this.RawsPanel.Name = "RawsPanel";
            this.RawsPanel.Size = new System.Drawing.Size(587, 189);
            this.RawsPanel.TabIndex = 6;
            // 
            // ButtonsPanel
            // 
            this.ButtonsPanel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ButtonsPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ButtonsPanel.Controls.Add(this.CancButton);
            this.ButtonsPanel.Controls.Add(this.OkButton);
            this.ButtonsPanel.Controls.Add(this.AddButton);
            this.ButtonsPanel.Location = new System.Drawing.Point(0, 253);
            this.ButtonsPanel.Name = "ButtonsPanel";
            this.ButtonsPanel.Size = new System.Drawing.Size(587, 44);
            this.ButtonsPanel.TabIndex = 7;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "DeleteHS.png");
            // 
            // TOptionsAddDatabaseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancButton;
            this.ClientSize = new System.Drawing.Size(587, 297);
            this.Controls.Add(this.ButtonsPanel);
            this.Controls.Add(this.RawsPanel);
            this.Controls.Add(this.ColumnsPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(625, 3000);
            this.Name = "TOptionsAddDatabaseForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Редактирование списка подключаемых БД";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TOptionsAddDatabaseForm_FormClosing);
            this.Load += new System.EventHandler(this.TOptionsAddDatabaseForm_Load);
            this.ColumnsPanel.ResumeLayout(false);
            this.ColumnsPanel.PerformLayout();
            this.ButtonsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
