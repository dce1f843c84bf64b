namespace WinConf500_CSharp
{
    partial class TCalendarForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox zonesGroupBox;
        private System.Windows.Forms.DataGridView zonesGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn dayTypeColumn;
        private System.Windows.Forms.GroupBox daysGroupBox;
        private System.Windows.Forms.ListView daysListView;
        private System.Windows.Forms.ColumnHeader dateColumnHeader;
        private System.Windows.Forms.ColumnHeader dayTypeColumnHeader;
        private System.Windows.Forms.Label dayLabel;
        private System.Windows.Forms.NumericUpDown dayUpDown;
        private System.Windows.Forms.Label monthLabel;
        private System.Windows.Forms.NumericUpDown monthUpDown;
        private System.Windows.Forms.Label dayTypeLabel;
        private System.Windows.Forms.ComboBox dayTypeComboBox;
        private System.Windows.Forms.Button addButton;
        private System.Windows.Forms.Button removeButton;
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
            this.zonesGroupBox = new System.Windows.Forms.GroupBox();
            this.zonesGridView = new System.Windows.Forms.DataGridView();
            this.dayTypeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.daysGroupBox = new System.Windows.Forms.GroupBox();
            this.daysListView = new System.Windows.Forms.ListView();
            this.dateColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.dayTypeColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.dayLabel = new System.Windows.Forms.Label();
            this.dayUpDown = new System.Windows.Forms.NumericUpDown();
            this.monthLabel = new System.Windows.Forms.Label();
            this.monthUpDown = new System.Windows.Forms.NumericUpDown();
            this.dayTypeLabel = new System.Windows.Forms.Label();
            this.dayTypeComboBox = new System.Windows.Forms.ComboBox();
            this.addButton = new System.Windows.Forms.Button();
            this.removeButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.zonesGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zonesGridView)).BeginInit();
            this.daysGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dayUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.monthUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // zonesGroupBox
            // 
            this.zonesGroupBox.Controls.Add(this.zonesGridView);
            this.zonesGroupBox.Location = new System.Drawing.Point(8, 8);
            this.zonesGroupBox.Name = "zonesGroupBox";
            this.zonesGroupBox.Size = new System.Drawing.Size(640, 124);
            this.zonesGroupBox.TabIndex = 0;
            this.zonesGroupBox.TabStop = false;
            this.zonesGroupBox.Text = "Начала временных зон (ЧЧ:ММ)";
            // 
            // zonesGridView
            // 
            this.zonesGridView.AllowUserToAddRows = false;
            this.zonesGridView.AllowUserToDeleteRows = false;
            this.zonesGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.dayTypeColumn});
            this.zonesGridView.Location = new System.Drawing.Point(8, 20);
            this.zonesGridView.Name = "zonesGridView";
            this.zonesGridView.RowHeadersVisible = false;
            this.zonesGridView.Size = new System.Drawing.Size(624, 96);
            this.zonesGridView.TabIndex = 0;
            // 
            // dayTypeColumn
            // 
            this.dayTypeColumn.HeaderText = "Тип дня";
            this.dayTypeColumn.Name = "dayTypeColumn";
            this.dayTypeColumn.ReadOnly = true;
            this.dayTypeColumn.Width = 100;
            // 
            // daysGroupBox
            // 
            this.daysGroupBox.Controls.Add(this.daysListView);
            this.daysGroupBox.Controls.Add(this.dayLabel);
            this.daysGroupBox.Controls.Add(this.dayUpDown);
            this.daysGroupBox.Controls.Add(this.monthLabel);
            this.daysGroupBox.Controls.Add(this.monthUpDown);
            this.daysGroupBox.Controls.Add(this.dayTypeLabel);
            this.daysGroupBox.Controls.Add(this.dayTypeComboBox);
            this.daysGroupBox.Controls.Add(this.addButton);
            this.daysGroupBox.Controls.Add(this.removeButton);
            this.daysGroupBox.Location = new System.Drawing.Point(8, 140);
            this.daysGroupBox.Name = "daysGroupBox";
            this.daysGroupBox.Size = new System.Drawing.Size(640, 220);
            this.daysGroupBox.TabIndex = 1;
            this.daysGroupBox.TabStop = false;
            this.daysGroupBox.Text = "Дни-исключения";
            // 
            // daysListView
            // 
            this.daysListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                this.dateColumnHeader,
                this.dayTypeColumnHeader});
            this.daysListView.FullRowSelect = true;
            this.daysListView.HideSelection = false;
            this.daysListView.Location = new System.Drawing.Point(8, 20);
            this.daysListView.Name = "daysListView";
            this.daysListView.Size = new System.Drawing.Size(300, 192);
            this.daysListView.TabIndex = 0;
            this.daysListView.View = System.Windows.Forms.View.Details;
            // 
            // dateColumnHeader
            // 
            this.dateColumnHeader.Text = "Дата";
            this.dateColumnHeader.Width = 80;
            // 
            // dayTypeColumnHeader
            // 
            this.dayTypeColumnHeader.Text = "Тип дня";
            this.dayTypeColumnHeader.Width = 180;
            // 
            // dayLabel
            // 
            this.dayLabel.AutoSize = true;
            this.dayLabel.Location = new System.Drawing.Point(324, 24);
            this.dayLabel.Name = "dayLabel";
            this.dayLabel.TabIndex = 1;
            this.dayLabel.Text = "День";
            // 
            // dayUpDown
            // 
            this.dayUpDown.Location = new System.Drawing.Point(400, 20);
            this.dayUpDown.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.dayUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.dayUpDown.Name = "dayUpDown";
            this.dayUpDown.Size = new System.Drawing.Size(60, 20);
            this.dayUpDown.TabIndex = 2;
            this.dayUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // monthLabel
            // 
            this.monthLabel.AutoSize = true;
            this.monthLabel.Location = new System.Drawing.Point(324, 52);
            this.monthLabel.Name = "monthLabel";
            this.monthLabel.TabIndex = 3;
            this.monthLabel.Text = "Месяц";
            // 
            // monthUpDown
            // 
            this.monthUpDown.Location = new System.Drawing.Point(400, 48);
            this.monthUpDown.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
            this.monthUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.monthUpDown.Name = "monthUpDown";
            this.monthUpDown.Size = new System.Drawing.Size(60, 20);
            this.monthUpDown.TabIndex = 4;
            this.monthUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // dayTypeLabel
            // 
            this.dayTypeLabel.AutoSize = true;
            this.dayTypeLabel.Location = new System.Drawing.Point(324, 80);
            this.dayTypeLabel.Name = "dayTypeLabel";
            this.dayTypeLabel.TabIndex = 5;
            this.dayTypeLabel.Text = "Тип дня";
            // 
            // dayTypeComboBox
            // 
            this.dayTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dayTypeComboBox.Location = new System.Drawing.Point(400, 76);
            this.dayTypeComboBox.Name = "dayTypeComboBox";
            this.dayTypeComboBox.Size = new System.Drawing.Size(150, 21);
            this.dayTypeComboBox.TabIndex = 6;
            // 
            // addButton
            // 
            this.addButton.Location = new System.Drawing.Point(400, 110);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(150, 23);
            this.addButton.TabIndex = 7;
            this.addButton.Text = "Добавить";
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // removeButton
            // 
            this.removeButton.Location = new System.Drawing.Point(400, 140);
            this.removeButton.Name = "removeButton";
            this.removeButton.Size = new System.Drawing.Size(150, 23);
            this.removeButton.TabIndex = 8;
            this.removeButton.Text = "Удалить выбранные";
            this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(492, 370);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(573, 370);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "Отмена";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // TCalendarForm
            // 
            this.ClientSize = new System.Drawing.Size(656, 402);
            this.Controls.Add(this.zonesGroupBox);
            this.Controls.Add(this.daysGroupBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "TCalendarForm";
            this.Text = "Календарь АТС";
            this.Load += new System.EventHandler(this.TCalendarForm_Load);
            this.zonesGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.zonesGridView)).EndInit();
            this.daysGroupBox.ResumeLayout(false);
            this.daysGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dayUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.monthUpDown)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
