namespace WinConf500_CSharp
{
    partial class TOptionsForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox connectGroupBox;
        private System.Windows.Forms.Label connectTypeLabel;
        public System.Windows.Forms.ComboBox connectTypeComboBox;
        private System.Windows.Forms.Label commLabel;
        private System.Windows.Forms.NumericUpDown commNumericUpDown;
        private System.Windows.Forms.Label ipLabel;
        private System.Windows.Forms.ComboBox ipComboBox;
        private System.Windows.Forms.Button ipListButton;
        private System.Windows.Forms.Label dbLabel;
        private System.Windows.Forms.ComboBox dbComboBox;
        private System.Windows.Forms.Button dbListButton;
        private System.Windows.Forms.CheckBox realConfigCheckBox;
        private System.Windows.Forms.CheckBox autoShiftCheckBox;
        private System.Windows.Forms.CheckBox runIEForReportCheckBox;
        private System.Windows.Forms.CheckBox warningOnEmptyDirectionTableCheckBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;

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
            this.connectGroupBox = new System.Windows.Forms.GroupBox();
            this.connectTypeLabel = new System.Windows.Forms.Label();
            this.connectTypeComboBox = new System.Windows.Forms.ComboBox();
            this.commLabel = new System.Windows.Forms.Label();
            this.commNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.ipLabel = new System.Windows.Forms.Label();
            this.ipComboBox = new System.Windows.Forms.ComboBox();
            this.ipListButton = new System.Windows.Forms.Button();
            this.dbLabel = new System.Windows.Forms.Label();
            this.dbComboBox = new System.Windows.Forms.ComboBox();
            this.dbListButton = new System.Windows.Forms.Button();
            this.realConfigCheckBox = new System.Windows.Forms.CheckBox();
            this.autoShiftCheckBox = new System.Windows.Forms.CheckBox();
            this.runIEForReportCheckBox = new System.Windows.Forms.CheckBox();
            this.warningOnEmptyDirectionTableCheckBox = new System.Windows.Forms.CheckBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.connectGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.commNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // connectGroupBox
            // 
            this.connectGroupBox.Controls.Add(this.connectTypeLabel);
            this.connectGroupBox.Controls.Add(this.connectTypeComboBox);
            this.connectGroupBox.Controls.Add(this.commLabel);
            this.connectGroupBox.Controls.Add(this.commNumericUpDown);
            this.connectGroupBox.Controls.Add(this.ipLabel);
            this.connectGroupBox.Controls.Add(this.ipComboBox);
            this.connectGroupBox.Controls.Add(this.ipListButton);
            this.connectGroupBox.Controls.Add(this.dbLabel);
            this.connectGroupBox.Controls.Add(this.dbComboBox);
            this.connectGroupBox.Controls.Add(this.dbListButton);
            this.connectGroupBox.Location = new System.Drawing.Point(8, 8);
            this.connectGroupBox.Name = "connectGroupBox";
            this.connectGroupBox.Size = new System.Drawing.Size(424, 144);
            this.connectGroupBox.TabIndex = 0;
            this.connectGroupBox.TabStop = false;
            this.connectGroupBox.Text = "Связь с АТС";
            // 
            // connectTypeLabel
            // 
            this.connectTypeLabel.AutoSize = true;
            this.connectTypeLabel.Location = new System.Drawing.Point(12, 23);
            this.connectTypeLabel.Name = "connectTypeLabel";
            this.connectTypeLabel.Size = new System.Drawing.Size(98, 13);
            this.connectTypeLabel.TabIndex = 0;
            this.connectTypeLabel.Text = "Тип подключения:";
            // 
            // connectTypeComboBox
            // 
            this.connectTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.connectTypeComboBox.Items.AddRange(new object[] {
            "COM-порт",
            "Сетевая станция",
            "База данных"});
            this.connectTypeComboBox.Location = new System.Drawing.Point(130, 20);
            this.connectTypeComboBox.Name = "connectTypeComboBox";
            this.connectTypeComboBox.Size = new System.Drawing.Size(200, 21);
            this.connectTypeComboBox.TabIndex = 1;
            // 
            // commLabel
            // 
            this.commLabel.AutoSize = true;
            this.commLabel.Location = new System.Drawing.Point(12, 53);
            this.commLabel.Name = "commLabel";
            this.commLabel.Size = new System.Drawing.Size(59, 13);
            this.commLabel.TabIndex = 2;
            this.commLabel.Text = "COM-порт:";
            // 
            // commNumericUpDown
            // 
            this.commNumericUpDown.Location = new System.Drawing.Point(130, 51);
            this.commNumericUpDown.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.commNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.commNumericUpDown.Name = "commNumericUpDown";
            this.commNumericUpDown.Size = new System.Drawing.Size(60, 20);
            this.commNumericUpDown.TabIndex = 3;
            this.commNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // ipLabel
            // 
            this.ipLabel.AutoSize = true;
            this.ipLabel.Location = new System.Drawing.Point(12, 83);
            this.ipLabel.Name = "ipLabel";
            this.ipLabel.Size = new System.Drawing.Size(96, 13);
            this.ipLabel.TabIndex = 4;
            this.ipLabel.Text = "Сетевая станция:";
            // 
            // ipComboBox
            // 
            this.ipComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ipComboBox.Location = new System.Drawing.Point(130, 80);
            this.ipComboBox.Name = "ipComboBox";
            this.ipComboBox.Size = new System.Drawing.Size(200, 21);
            this.ipComboBox.TabIndex = 5;
            // 
            // ipListButton
            // 
            this.ipListButton.Location = new System.Drawing.Point(336, 79);
            this.ipListButton.Name = "ipListButton";
            this.ipListButton.Size = new System.Drawing.Size(80, 23);
            this.ipListButton.TabIndex = 6;
            this.ipListButton.Text = "Список...";
            this.ipListButton.UseVisualStyleBackColor = true;
            this.ipListButton.Click += new System.EventHandler(this.ipListButton_Click);
            // 
            // dbLabel
            // 
            this.dbLabel.AutoSize = true;
            this.dbLabel.Location = new System.Drawing.Point(12, 113);
            this.dbLabel.Name = "dbLabel";
            this.dbLabel.Size = new System.Drawing.Size(75, 13);
            this.dbLabel.TabIndex = 7;
            this.dbLabel.Text = "База данных:";
            // 
            // dbComboBox
            // 
            this.dbComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dbComboBox.Location = new System.Drawing.Point(130, 110);
            this.dbComboBox.Name = "dbComboBox";
            this.dbComboBox.Size = new System.Drawing.Size(200, 21);
            this.dbComboBox.TabIndex = 8;
            // 
            // dbListButton
            // 
            this.dbListButton.Location = new System.Drawing.Point(336, 109);
            this.dbListButton.Name = "dbListButton";
            this.dbListButton.Size = new System.Drawing.Size(80, 23);
            this.dbListButton.TabIndex = 9;
            this.dbListButton.Text = "Список...";
            this.dbListButton.UseVisualStyleBackColor = true;
            this.dbListButton.Click += new System.EventHandler(this.dbListButton_Click);
            // 
            // realConfigCheckBox
            // 
            this.realConfigCheckBox.AutoSize = true;
            this.realConfigCheckBox.Location = new System.Drawing.Point(16, 162);
            this.realConfigCheckBox.Name = "realConfigCheckBox";
            this.realConfigCheckBox.Size = new System.Drawing.Size(300, 17);
            this.realConfigCheckBox.TabIndex = 1;
            this.realConfigCheckBox.Text = "Показывать только порты, имеющиеся в составе АТС";
            this.realConfigCheckBox.UseVisualStyleBackColor = true;
            // 
            // autoShiftCheckBox
            // 
            this.autoShiftCheckBox.AutoSize = true;
            this.autoShiftCheckBox.Location = new System.Drawing.Point(16, 185);
            this.autoShiftCheckBox.Name = "autoShiftCheckBox";
            this.autoShiftCheckBox.Size = new System.Drawing.Size(300, 17);
            this.autoShiftCheckBox.TabIndex = 2;
            this.autoShiftCheckBox.Text = "После изменения строки переходить к следующей";
            this.autoShiftCheckBox.UseVisualStyleBackColor = true;
            // 
            // runIEForReportCheckBox
            // 
            this.runIEForReportCheckBox.AutoSize = true;
            this.runIEForReportCheckBox.Location = new System.Drawing.Point(16, 208);
            this.runIEForReportCheckBox.Name = "runIEForReportCheckBox";
            this.runIEForReportCheckBox.Size = new System.Drawing.Size(300, 17);
            this.runIEForReportCheckBox.TabIndex = 3;
            this.runIEForReportCheckBox.Text = "Открывать отчет в Internet Explorer";
            this.runIEForReportCheckBox.UseVisualStyleBackColor = true;
            // 
            // warningOnEmptyDirectionTableCheckBox
            // 
            this.warningOnEmptyDirectionTableCheckBox.AutoSize = true;
            this.warningOnEmptyDirectionTableCheckBox.Location = new System.Drawing.Point(16, 231);
            this.warningOnEmptyDirectionTableCheckBox.Name = "warningOnEmptyDirectionTableCheckBox";
            this.warningOnEmptyDirectionTableCheckBox.Size = new System.Drawing.Size(300, 17);
            this.warningOnEmptyDirectionTableCheckBox.TabIndex = 4;
            this.warningOnEmptyDirectionTableCheckBox.Text = "Предупреждать о выборе пустой таблицы наведения";
            this.warningOnEmptyDirectionTableCheckBox.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(264, 262);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(80, 24);
            this.okButton.TabIndex = 5;
            this.okButton.Text = "ОК";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(352, 262);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(80, 24);
            this.cancelButton.TabIndex = 6;
            this.cancelButton.Text = "Отмена";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // TOptionsForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(440, 296);
            this.Controls.Add(this.connectGroupBox);
            this.Controls.Add(this.realConfigCheckBox);
            this.Controls.Add(this.autoShiftCheckBox);
            this.Controls.Add(this.runIEForReportCheckBox);
            this.Controls.Add(this.warningOnEmptyDirectionTableCheckBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TOptionsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Параметры";
            this.Load += new System.EventHandler(this.TOptionsForm_Load);
            this.connectGroupBox.ResumeLayout(false);
            this.connectGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.commNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
