namespace WinConf500_CSharp
{
    partial class TSpeedDialingForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView replacementsGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn indexColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn numberColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn replacementColumn;
        private System.Windows.Forms.Panel buttonsPanel;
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
            this.replacementsGridView = new System.Windows.Forms.DataGridView();
            this.indexColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numberColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.replacementColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonsPanel = new System.Windows.Forms.Panel();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.replacementsGridView)).BeginInit();
            this.buttonsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // replacementsGridView
            // 
            this.replacementsGridView.AllowUserToAddRows = false;
            this.replacementsGridView.AllowUserToDeleteRows = false;
            this.replacementsGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.indexColumn,
                this.numberColumn,
                this.replacementColumn});
            this.replacementsGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.replacementsGridView.Name = "replacementsGridView";
            this.replacementsGridView.RowHeadersVisible = false;
            this.replacementsGridView.TabIndex = 0;
            // 
            // indexColumn
            // 
            this.indexColumn.HeaderText = "№";
            this.indexColumn.Name = "indexColumn";
            this.indexColumn.ReadOnly = true;
            this.indexColumn.Width = 40;
            // 
            // numberColumn
            // 
            this.numberColumn.HeaderText = "Набираемый номер";
            this.numberColumn.MaxInputLength = 16;
            this.numberColumn.Name = "numberColumn";
            this.numberColumn.Width = 150;
            // 
            // replacementColumn
            // 
            this.replacementColumn.HeaderText = "Замена номера";
            this.replacementColumn.Name = "replacementColumn";
            this.replacementColumn.Width = 300;
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Controls.Add(this.okButton);
            this.buttonsPanel.Controls.Add(this.cancelButton);
            this.buttonsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonsPanel.Name = "buttonsPanel";
            this.buttonsPanel.Size = new System.Drawing.Size(514, 36);
            this.buttonsPanel.TabIndex = 1;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Location = new System.Drawing.Point(346, 7);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.Location = new System.Drawing.Point(427, 7);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "Отмена";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // TSpeedDialingForm
            // 
            this.ClientSize = new System.Drawing.Size(514, 400);
            this.Controls.Add(this.replacementsGridView);
            this.Controls.Add(this.buttonsPanel);
            this.Name = "TSpeedDialingForm";
            this.Text = "Замена номеров";
            ((System.ComponentModel.ISupportInitialize)(this.replacementsGridView)).EndInit();
            this.buttonsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
