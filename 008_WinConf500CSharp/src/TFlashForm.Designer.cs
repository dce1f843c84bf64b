namespace WinConf500_CSharp
{
    partial class TFlashForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label minLabel;
        private System.Windows.Forms.Label maxLabel;
        private System.Windows.Forms.Label alLabel;
        private System.Windows.Forms.NumericUpDown alMinUpDown;
        private System.Windows.Forms.NumericUpDown alMaxUpDown;
        private System.Windows.Forms.Label slLabel;
        private System.Windows.Forms.NumericUpDown slMinUpDown;
        private System.Windows.Forms.NumericUpDown slMaxUpDown;
        private System.Windows.Forms.Label staLabel;
        private System.Windows.Forms.NumericUpDown staMinUpDown;
        private System.Windows.Forms.NumericUpDown staMaxUpDown;
        private System.Windows.Forms.Label staDLabel;
        private System.Windows.Forms.NumericUpDown staDMinUpDown;
        private System.Windows.Forms.NumericUpDown staDMaxUpDown;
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
            this.minLabel = new System.Windows.Forms.Label();
            this.maxLabel = new System.Windows.Forms.Label();
            this.alLabel = new System.Windows.Forms.Label();
            this.alMinUpDown = new System.Windows.Forms.NumericUpDown();
            this.alMaxUpDown = new System.Windows.Forms.NumericUpDown();
            this.slLabel = new System.Windows.Forms.Label();
            this.slMinUpDown = new System.Windows.Forms.NumericUpDown();
            this.slMaxUpDown = new System.Windows.Forms.NumericUpDown();
            this.staLabel = new System.Windows.Forms.Label();
            this.staMinUpDown = new System.Windows.Forms.NumericUpDown();
            this.staMaxUpDown = new System.Windows.Forms.NumericUpDown();
            this.staDLabel = new System.Windows.Forms.Label();
            this.staDMinUpDown = new System.Windows.Forms.NumericUpDown();
            this.staDMaxUpDown = new System.Windows.Forms.NumericUpDown();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.alMinUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.alMaxUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slMinUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slMaxUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.staMinUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.staMaxUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.staDMinUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.staDMaxUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // minLabel
            // 
            this.minLabel.Location = new System.Drawing.Point(80, 12);
            this.minLabel.Name = "minLabel";
            this.minLabel.Size = new System.Drawing.Size(80, 16);
            this.minLabel.TabIndex = 0;
            this.minLabel.Text = "От, мс";
            // 
            // maxLabel
            // 
            this.maxLabel.Location = new System.Drawing.Point(170, 12);
            this.maxLabel.Name = "maxLabel";
            this.maxLabel.Size = new System.Drawing.Size(80, 16);
            this.maxLabel.TabIndex = 1;
            this.maxLabel.Text = "До, мс";
            // 
            // alLabel
            // 
            this.alLabel.Location = new System.Drawing.Point(12, 37);
            this.alLabel.Name = "alLabel";
            this.alLabel.Size = new System.Drawing.Size(60, 16);
            this.alLabel.TabIndex = 2;
            this.alLabel.Text = "АЛ";
            // 
            // alMinUpDown
            // 
            this.alMinUpDown.Location = new System.Drawing.Point(80, 34);
            this.alMinUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.alMinUpDown.Name = "alMinUpDown";
            this.alMinUpDown.Size = new System.Drawing.Size(80, 20);
            this.alMinUpDown.TabIndex = 3;
            // 
            // alMaxUpDown
            // 
            this.alMaxUpDown.Location = new System.Drawing.Point(170, 34);
            this.alMaxUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.alMaxUpDown.Name = "alMaxUpDown";
            this.alMaxUpDown.Size = new System.Drawing.Size(80, 20);
            this.alMaxUpDown.TabIndex = 4;
            // 
            // slLabel
            // 
            this.slLabel.Location = new System.Drawing.Point(12, 65);
            this.slLabel.Name = "slLabel";
            this.slLabel.Size = new System.Drawing.Size(60, 16);
            this.slLabel.TabIndex = 5;
            this.slLabel.Text = "СЛ";
            // 
            // slMinUpDown
            // 
            this.slMinUpDown.Location = new System.Drawing.Point(80, 62);
            this.slMinUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.slMinUpDown.Name = "slMinUpDown";
            this.slMinUpDown.Size = new System.Drawing.Size(80, 20);
            this.slMinUpDown.TabIndex = 6;
            // 
            // slMaxUpDown
            // 
            this.slMaxUpDown.Location = new System.Drawing.Point(170, 62);
            this.slMaxUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.slMaxUpDown.Name = "slMaxUpDown";
            this.slMaxUpDown.Size = new System.Drawing.Size(80, 20);
            this.slMaxUpDown.TabIndex = 7;
            // 
            // staLabel
            // 
            this.staLabel.Location = new System.Drawing.Point(12, 93);
            this.staLabel.Name = "staLabel";
            this.staLabel.Size = new System.Drawing.Size(60, 16);
            this.staLabel.TabIndex = 8;
            this.staLabel.Text = "СТА";
            // 
            // staMinUpDown
            // 
            this.staMinUpDown.Location = new System.Drawing.Point(80, 90);
            this.staMinUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.staMinUpDown.Name = "staMinUpDown";
            this.staMinUpDown.Size = new System.Drawing.Size(80, 20);
            this.staMinUpDown.TabIndex = 9;
            // 
            // staMaxUpDown
            // 
            this.staMaxUpDown.Location = new System.Drawing.Point(170, 90);
            this.staMaxUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.staMaxUpDown.Name = "staMaxUpDown";
            this.staMaxUpDown.Size = new System.Drawing.Size(80, 20);
            this.staMaxUpDown.TabIndex = 10;
            // 
            // staDLabel
            // 
            this.staDLabel.Location = new System.Drawing.Point(12, 121);
            this.staDLabel.Name = "staDLabel";
            this.staDLabel.Size = new System.Drawing.Size(60, 16);
            this.staDLabel.TabIndex = 11;
            this.staDLabel.Text = "СТА_Д";
            // 
            // staDMinUpDown
            // 
            this.staDMinUpDown.Location = new System.Drawing.Point(80, 118);
            this.staDMinUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.staDMinUpDown.Name = "staDMinUpDown";
            this.staDMinUpDown.Size = new System.Drawing.Size(80, 20);
            this.staDMinUpDown.TabIndex = 12;
            // 
            // staDMaxUpDown
            // 
            this.staDMaxUpDown.Location = new System.Drawing.Point(170, 118);
            this.staDMaxUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.staDMaxUpDown.Name = "staDMaxUpDown";
            this.staDMaxUpDown.Size = new System.Drawing.Size(80, 20);
            this.staDMaxUpDown.TabIndex = 13;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(94, 154);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 14;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(175, 154);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 15;
            this.cancelButton.Text = "Отмена";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // TFlashForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(262, 189);
            this.Controls.Add(this.minLabel);
            this.Controls.Add(this.maxLabel);
            this.Controls.Add(this.alLabel);
            this.Controls.Add(this.alMinUpDown);
            this.Controls.Add(this.alMaxUpDown);
            this.Controls.Add(this.slLabel);
            this.Controls.Add(this.slMinUpDown);
            this.Controls.Add(this.slMaxUpDown);
            this.Controls.Add(this.staLabel);
            this.Controls.Add(this.staMinUpDown);
            this.Controls.Add(this.staMaxUpDown);
            this.Controls.Add(this.staDLabel);
            this.Controls.Add(this.staDMinUpDown);
            this.Controls.Add(this.staDMaxUpDown);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TFlashForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Длительность флеша";
            this.Load += new System.EventHandler(this.TFlashForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.alMinUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.alMaxUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slMinUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slMaxUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.staMinUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.staMaxUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.staDMinUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.staDMaxUpDown)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
