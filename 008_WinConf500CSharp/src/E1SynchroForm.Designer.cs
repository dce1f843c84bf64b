namespace WinConf500_CSharp
{
    partial class E1SynchroForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label board1Label;
        private System.Windows.Forms.Label board2Label;
        private System.Windows.Forms.ComboBox board1ComboBox;
        private System.Windows.Forms.ComboBox board2ComboBox;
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
            this.board1Label = new System.Windows.Forms.Label();
            this.board2Label = new System.Windows.Forms.Label();
            this.board1ComboBox = new System.Windows.Forms.ComboBox();
            this.board2ComboBox = new System.Windows.Forms.ComboBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // board1Label
            // 
            this.board1Label.AutoSize = true;
            this.board1Label.Location = new System.Drawing.Point(12, 15);
            this.board1Label.Name = "board1Label";
            this.board1Label.TabIndex = 0;
            this.board1Label.Text = "Плата E1 1";
            // 
            // board1ComboBox
            // 
            this.board1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.board1ComboBox.Items.AddRange(new object[] {
                "от линии потока",
                "внутренний генератор"});
            this.board1ComboBox.Location = new System.Drawing.Point(100, 12);
            this.board1ComboBox.Name = "board1ComboBox";
            this.board1ComboBox.Size = new System.Drawing.Size(180, 21);
            this.board1ComboBox.TabIndex = 1;
            // 
            // board2Label
            // 
            this.board2Label.AutoSize = true;
            this.board2Label.Location = new System.Drawing.Point(12, 45);
            this.board2Label.Name = "board2Label";
            this.board2Label.TabIndex = 2;
            this.board2Label.Text = "Плата E1 2";
            // 
            // board2ComboBox
            // 
            this.board2ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.board2ComboBox.Items.AddRange(new object[] {
                "от линии потока",
                "внутренний генератор"});
            this.board2ComboBox.Location = new System.Drawing.Point(100, 42);
            this.board2ComboBox.Name = "board2ComboBox";
            this.board2ComboBox.Size = new System.Drawing.Size(180, 21);
            this.board2ComboBox.TabIndex = 3;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(124, 80);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 4;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(205, 80);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "Отмена";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // E1SynchroForm
            // 
            this.ClientSize = new System.Drawing.Size(294, 115);
            this.Controls.Add(this.board1Label);
            this.Controls.Add(this.board1ComboBox);
            this.Controls.Add(this.board2Label);
            this.Controls.Add(this.board2ComboBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "E1SynchroForm";
            this.Text = "Синхронизация плат E1";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
