namespace WinConf500_CSharp
{
    partial class TE1_AddOutComingForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label portsLabel;
        private System.Windows.Forms.ListView portsListView;
        private System.Windows.Forms.ColumnHeader appColumnHeader;
        private System.Windows.Forms.ColumnHeader prgColumnHeader;
        private System.Windows.Forms.ColumnHeader nameColumnHeader;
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
            this.portsLabel = new System.Windows.Forms.Label();
            this.portsListView = new System.Windows.Forms.ListView();
            this.appColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.prgColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.nameColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // portsLabel
            // 
            this.portsLabel.AutoSize = true;
            this.portsLabel.Location = new System.Drawing.Point(12, 9);
            this.portsLabel.Name = "portsLabel";
            this.portsLabel.TabIndex = 0;
            this.portsLabel.Text = "Абоненты, использующие данный номер:";
            // 
            // appColumnHeader
            // 
            this.appColumnHeader.Text = "Апп.";
            this.appColumnHeader.Width = 80;
            // 
            // prgColumnHeader
            // 
            this.prgColumnHeader.Text = "Прг.";
            this.prgColumnHeader.Width = 70;
            // 
            // nameColumnHeader
            // 
            this.nameColumnHeader.Text = "Имя";
            this.nameColumnHeader.Width = 170;
            // 
            // portsListView
            // 
            this.portsListView.CheckBoxes = true;
            this.portsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                this.appColumnHeader,
                this.prgColumnHeader,
                this.nameColumnHeader});
            this.portsListView.FullRowSelect = true;
            this.portsListView.Location = new System.Drawing.Point(12, 30);
            this.portsListView.Name = "portsListView";
            this.portsListView.Size = new System.Drawing.Size(350, 330);
            this.portsListView.TabIndex = 1;
            this.portsListView.View = System.Windows.Forms.View.Details;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(206, 372);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(287, 372);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "Отмена";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // TE1_AddOutComingForm
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(374, 407);
            this.Controls.Add(this.portsLabel);
            this.Controls.Add(this.portsListView);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TE1_AddOutComingForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Абоненты исходящего номера";
            this.Load += new System.EventHandler(this.TE1_AddOutComingForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
