namespace WinConf500_CSharp
{
    partial class TATSStructureForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView structureListView;
        private System.Windows.Forms.ColumnHeader boxColumnHeader;
        private System.Windows.Forms.ColumnHeader slotColumnHeader;
        private System.Windows.Forms.ColumnHeader plateColumnHeader;
        private System.Windows.Forms.ColumnHeader portsColumnHeader;
        private System.Windows.Forms.Panel buttonsPanel;
        private System.Windows.Forms.Button closeButton;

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
            this.structureListView = new System.Windows.Forms.ListView();
            this.boxColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.slotColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.plateColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.portsColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.buttonsPanel = new System.Windows.Forms.Panel();
            this.closeButton = new System.Windows.Forms.Button();
            this.buttonsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // structureListView
            // 
            this.structureListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.boxColumnHeader,
            this.slotColumnHeader,
            this.plateColumnHeader,
            this.portsColumnHeader});
            this.structureListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.structureListView.FullRowSelect = true;
            this.structureListView.GridLines = true;
            this.structureListView.HideSelection = false;
            this.structureListView.Location = new System.Drawing.Point(0, 0);
            this.structureListView.MultiSelect = false;
            this.structureListView.Name = "structureListView";
            this.structureListView.Size = new System.Drawing.Size(384, 421);
            this.structureListView.TabIndex = 0;
            this.structureListView.View = System.Windows.Forms.View.Details;
            // 
            // boxColumnHeader
            // 
            this.boxColumnHeader.Text = "Шкаф";
            this.boxColumnHeader.Width = 50;
            // 
            // slotColumnHeader
            // 
            this.slotColumnHeader.Text = "Место";
            this.slotColumnHeader.Width = 50;
            // 
            // plateColumnHeader
            // 
            this.plateColumnHeader.Text = "Плата";
            this.plateColumnHeader.Width = 120;
            // 
            // portsColumnHeader
            // 
            this.portsColumnHeader.Text = "Аппаратные номера";
            this.portsColumnHeader.Width = 140;
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Controls.Add(this.closeButton);
            this.buttonsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonsPanel.Location = new System.Drawing.Point(0, 421);
            this.buttonsPanel.Name = "buttonsPanel";
            this.buttonsPanel.Size = new System.Drawing.Size(384, 40);
            this.buttonsPanel.TabIndex = 1;
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Location = new System.Drawing.Point(297, 8);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 0;
            this.closeButton.Text = "Закрыть";
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // TATSStructureForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(384, 461);
            this.Controls.Add(this.structureListView);
            this.Controls.Add(this.buttonsPanel);
            this.Name = "TATSStructureForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Состав АТС";
            this.Load += new System.EventHandler(this.TATSStructureForm_Load);
            this.buttonsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
