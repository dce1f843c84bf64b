namespace WinConf500_CSharp
{
    partial class TVoIPBoardForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListBox pagesListBox;
        private WinConf500_CSharp.VoIP.Controls.AdvancedPanel advancedPanel;
        private WinConf500_CSharp.VoIP.Controls.SipTrunksConfPanel sipTrunksConfPanel;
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
            this.pagesListBox = new System.Windows.Forms.ListBox();
            this.advancedPanel = new WinConf500_CSharp.VoIP.Controls.AdvancedPanel();
            this.sipTrunksConfPanel = new WinConf500_CSharp.VoIP.Controls.SipTrunksConfPanel();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // pagesListBox
            // 
            this.pagesListBox.IntegralHeight = false;
            this.pagesListBox.Items.AddRange(new object[] {
            "Дополнительные сервисы",
            "Конфигурация sip транков"});
            this.pagesListBox.Location = new System.Drawing.Point(12, 12);
            this.pagesListBox.Name = "pagesListBox";
            this.pagesListBox.Size = new System.Drawing.Size(160, 466);
            this.pagesListBox.TabIndex = 0;
            this.pagesListBox.SelectedIndexChanged += new System.EventHandler(this.pagesListBox_SelectedIndexChanged);
            // 
            // advancedPanel
            // 
            this.advancedPanel.Location = new System.Drawing.Point(178, 12);
            this.advancedPanel.Name = "advancedPanel";
            this.advancedPanel.TabIndex = 1;
            // 
            // sipTrunksConfPanel
            // 
            this.sipTrunksConfPanel.Location = new System.Drawing.Point(178, 12);
            this.sipTrunksConfPanel.Name = "sipTrunksConfPanel";
            this.sipTrunksConfPanel.TabIndex = 2;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(388, 490);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 3;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(469, 490);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = "Отмена";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // TVoIPBoardForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(556, 525);
            this.Controls.Add(this.pagesListBox);
            this.Controls.Add(this.advancedPanel);
            this.Controls.Add(this.sipTrunksConfPanel);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TVoIPBoardForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Параметры платы VoIP";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TVoIPBoardForm_FormClosing);
            this.Load += new System.EventHandler(this.TVoIPBoardForm_Load);
            this.ResumeLayout(false);
        }
    }
}
