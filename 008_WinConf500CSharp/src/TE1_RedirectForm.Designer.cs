namespace WinConf500_CSharp
{
    partial class TE1_RedirectForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label linesLabel;
        private System.Windows.Forms.CheckedListBox linesCheckedListBox;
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
            this.linesLabel = new System.Windows.Forms.Label();
            this.linesCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // linesLabel
            // 
            this.linesLabel.AutoSize = true;
            this.linesLabel.Location = new System.Drawing.Point(12, 9);
            this.linesLabel.Name = "linesLabel";
            this.linesLabel.TabIndex = 0;
            this.linesLabel.Text = "Линии потока для вызовов по номеру:";
            // 
            // linesCheckedListBox
            // 
            this.linesCheckedListBox.CheckOnClick = true;
            this.linesCheckedListBox.ColumnWidth = 100;
            this.linesCheckedListBox.Location = new System.Drawing.Point(12, 30);
            this.linesCheckedListBox.MultiColumn = true;
            this.linesCheckedListBox.Name = "linesCheckedListBox";
            this.linesCheckedListBox.Size = new System.Drawing.Size(310, 170);
            this.linesCheckedListBox.TabIndex = 1;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(166, 212);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(247, 212);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "Отмена";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // TE1_RedirectForm
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(334, 247);
            this.Controls.Add(this.linesLabel);
            this.Controls.Add(this.linesCheckedListBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TE1_RedirectForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Линии E1";
            this.Load += new System.EventHandler(this.TE1_RedirectForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
