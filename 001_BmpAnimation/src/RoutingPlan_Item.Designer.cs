namespace BmpAnimation
{
    partial class RoutingPlan_Item
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RoutingPlan_Item));
            this.Body = new System.Windows.Forms.GroupBox();
            this.SelectionRB = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.TabEditBox = new CleverEditBox();
            this.button1 = new System.Windows.Forms.Button();
            this.TimePanel = new System.Windows.Forms.GroupBox();
            this.DayAndNightCB = new System.Windows.Forms.CheckBox();
            this.EndTime = new System.Windows.Forms.DateTimePicker();
            this.StartTime = new System.Windows.Forms.DateTimePicker();
            this.Calendar = new System.Windows.Forms.GroupBox();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.checkBox8 = new System.Windows.Forms.CheckBox();
            this.checkBox9 = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox0 = new System.Windows.Forms.CheckBox();
            this.Body.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.TimePanel.SuspendLayout();
            this.Calendar.SuspendLayout();
            this.SuspendLayout();
            // 
            // Body
            // 
            this.Body.Controls.Add(this.SelectionRB);
            this.Body.Controls.Add(this.groupBox1);
            this.Body.Controls.Add(this.TimePanel);
            this.Body.Controls.Add(this.Calendar);
            this.Body.Location = new System.Drawing.Point(0, 0);
            this.Body.Name = "Body";
            this.Body.Size = new System.Drawing.Size(591, 82);
            this.Body.TabIndex = 10;
            this.Body.TabStop = false;
            // 
            // SelectionRB
            // 
            this.SelectionRB.Location = new System.Drawing.Point(569, 32);
            this.SelectionRB.Name = "SelectionRB";
            this.SelectionRB.Size = new System.Drawing.Size(17, 17);
            this.SelectionRB.TabIndex = 12;
            this.SelectionRB.TabStop = true;
            this.SelectionRB.Text = "radioButton1";
            this.SelectionRB.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.TabEditBox);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Location = new System.Drawing.Point(458, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(105, 65);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Таб. маршрутов";
            // 
            // TabEditBox
            // 
            this.TabEditBox.DataType = En_CEB_DataType.Digits;
            this.TabEditBox.ExcludeKeys = ((System.Collections.Generic.List<System.Windows.Forms.Keys>)(resources.GetObject("TabEditBox.ExcludeKeys")));
            this.TabEditBox.fValue = 0;
            this.TabEditBox.iMaxValue = 60;
            this.TabEditBox.iMinValue = 1;
            this.TabEditBox.iValue = ((uint)(0));
            this.TabEditBox.Location = new System.Drawing.Point(17, 13);
            this.TabEditBox.MaxLength = 2;
            this.TabEditBox.MinLength = 0;
            this.TabEditBox.Name = "TabEditBox";
            this.TabEditBox.NullLenExcept = false;
            this.TabEditBox.Size = new System.Drawing.Size(66, 20);
            this.TabEditBox.TabIndex = 1;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(6, 37);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(93, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "Выбрать";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // TimePanel
            // 
            this.TimePanel.Controls.Add(this.DayAndNightCB);
            this.TimePanel.Controls.Add(this.EndTime);
            this.TimePanel.Controls.Add(this.StartTime);
            this.TimePanel.Enabled = false;
            this.TimePanel.Location = new System.Drawing.Point(6, 10);
            this.TimePanel.Name = "TimePanel";
            this.TimePanel.Size = new System.Drawing.Size(126, 65);
            this.TimePanel.TabIndex = 10;
            this.TimePanel.TabStop = false;
            this.TimePanel.Text = "Время действия";
            // 
            // DayAndNightCB
            // 
            this.DayAndNightCB.AutoSize = true;
            this.DayAndNightCB.Location = new System.Drawing.Point(6, 45);
            this.DayAndNightCB.Name = "DayAndNightCB";
            this.DayAndNightCB.Size = new System.Drawing.Size(100, 17);
            this.DayAndNightCB.TabIndex = 2;
            this.DayAndNightCB.Text = "Круглосуточно";
            this.DayAndNightCB.UseVisualStyleBackColor = true;
            this.DayAndNightCB.CheckedChanged += new System.EventHandler(this.DayAndNightCB_CheckedChanged);
            // 
            // EndTime
            // 
            this.EndTime.CustomFormat = "HH:mm";
            this.EndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.EndTime.Location = new System.Drawing.Point(66, 19);
            this.EndTime.Name = "EndTime";
            this.EndTime.ShowUpDown = true;
            this.EndTime.Size = new System.Drawing.Size(54, 20);
            this.EndTime.TabIndex = 1;
            this.EndTime.Value = new System.DateTime(2010, 11, 16, 0, 1, 0, 0);
            // 
            // StartTime
            // 
            this.StartTime.CustomFormat = "HH:mm";
            this.StartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.StartTime.Location = new System.Drawing.Point(6, 19);
            this.StartTime.Name = "StartTime";
            this.StartTime.ShowUpDown = true;
            this.StartTime.Size = new System.Drawing.Size(54, 20);
            this.StartTime.TabIndex = 0;
            this.StartTime.Value = new System.DateTime(2010, 11, 16, 0, 0, 0, 0);
            this.StartTime.ValueChanged += new System.EventHandler(this.StartTime_ValueChanged);
            // 
            // Calendar
            // 
            this.Calendar.Controls.Add(this.checkBox7);
            this.Calendar.Controls.Add(this.checkBox8);
            this.Calendar.Controls.Add(this.checkBox9);
            this.Calendar.Controls.Add(this.checkBox5);
            this.Calendar.Controls.Add(this.checkBox6);
            this.Calendar.Controls.Add(this.checkBox4);
            this.Calendar.Controls.Add(this.checkBox3);
            this.Calendar.Controls.Add(this.checkBox2);
            this.Calendar.Controls.Add(this.checkBox1);
            this.Calendar.Controls.Add(this.checkBox0);
            this.Calendar.Location = new System.Drawing.Point(138, 10);
            this.Calendar.Name = "Calendar";
            this.Calendar.Size = new System.Drawing.Size(314, 65);
            this.Calendar.TabIndex = 9;
            this.Calendar.TabStop = false;
            this.Calendar.Text = "Дни действия плана";
            // 
            // checkBox7
            // 
            this.checkBox7.AutoSize = true;
            this.checkBox7.Location = new System.Drawing.Point(6, 45);
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.Size = new System.Drawing.Size(56, 17);
            this.checkBox7.TabIndex = 9;
            this.checkBox7.Text = "Будни";
            this.checkBox7.UseVisualStyleBackColor = true;
            this.checkBox7.CheckedChanged += new System.EventHandler(this.checkBox0_CheckedChanged);
            // 
            // checkBox8
            // 
            this.checkBox8.AutoSize = true;
            this.checkBox8.Location = new System.Drawing.Point(94, 45);
            this.checkBox8.Name = "checkBox8";
            this.checkBox8.Size = new System.Drawing.Size(78, 17);
            this.checkBox8.TabIndex = 8;
            this.checkBox8.Text = "Выходные";
            this.checkBox8.UseVisualStyleBackColor = true;
            this.checkBox8.CheckedChanged += new System.EventHandler(this.checkBox0_CheckedChanged);
            // 
            // checkBox9
            // 
            this.checkBox9.AutoSize = true;
            this.checkBox9.Location = new System.Drawing.Point(182, 45);
            this.checkBox9.Name = "checkBox9";
            this.checkBox9.Size = new System.Drawing.Size(66, 17);
            this.checkBox9.TabIndex = 7;
            this.checkBox9.Text = "Особые";
            this.checkBox9.UseVisualStyleBackColor = true;
            this.checkBox9.CheckedChanged += new System.EventHandler(this.checkBox0_CheckedChanged);
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.Location = new System.Drawing.Point(226, 19);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(39, 17);
            this.checkBox5.TabIndex = 6;
            this.checkBox5.Text = "Сб";
            this.checkBox5.UseVisualStyleBackColor = true;
            this.checkBox5.CheckedChanged += new System.EventHandler(this.checkBox0_CheckedChanged);
            // 
            // checkBox6
            // 
            this.checkBox6.AutoSize = true;
            this.checkBox6.Location = new System.Drawing.Point(270, 19);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new System.Drawing.Size(39, 17);
            this.checkBox6.TabIndex = 5;
            this.checkBox6.Text = "Вс";
            this.checkBox6.UseVisualStyleBackColor = true;
            this.checkBox6.CheckedChanged += new System.EventHandler(this.checkBox0_CheckedChanged);
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Location = new System.Drawing.Point(182, 18);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(39, 17);
            this.checkBox4.TabIndex = 4;
            this.checkBox4.Text = "Пт";
            this.checkBox4.UseVisualStyleBackColor = true;
            this.checkBox4.CheckedChanged += new System.EventHandler(this.checkBox0_CheckedChanged);
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new System.Drawing.Point(138, 18);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(39, 17);
            this.checkBox3.TabIndex = 3;
            this.checkBox3.Text = "Чт";
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox0_CheckedChanged);
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(94, 19);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(39, 17);
            this.checkBox2.TabIndex = 2;
            this.checkBox2.Text = "Ср";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox0_CheckedChanged);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(50, 19);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(38, 17);
            this.checkBox1.TabIndex = 1;
            this.checkBox1.Text = "Вт";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox0_CheckedChanged);
            // 
            // checkBox0
            // 
            this.checkBox0.AutoSize = true;
            this.checkBox0.Location = new System.Drawing.Point(6, 19);
            this.checkBox0.Name = "checkBox0";
            this.checkBox0.Size = new System.Drawing.Size(40, 17);
            this.checkBox0.TabIndex = 0;
            this.checkBox0.Text = "Пн";
            this.checkBox0.UseVisualStyleBackColor = true;
            this.checkBox0.CheckedChanged += new System.EventHandler(this.checkBox0_CheckedChanged);
            // 
            // RoutingPlan_Item
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Body);
            this.MinimumSize = new System.Drawing.Size(572, 86);
            this.Name = "RoutingPlan_Item";
            this.Size = new System.Drawing.Size(596, 86);
            this.Body.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.TimePanel.ResumeLayout(false);
            this.TimePanel.PerformLayout();
            this.Calendar.ResumeLayout(false);
            this.Calendar.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private CleverEditBox TabEditBox;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.GroupBox TimePanel;
        private System.Windows.Forms.CheckBox DayAndNightCB;
        private System.Windows.Forms.DateTimePicker EndTime;
        private System.Windows.Forms.DateTimePicker StartTime;
        private System.Windows.Forms.GroupBox Calendar;
        private System.Windows.Forms.CheckBox checkBox7;
        private System.Windows.Forms.CheckBox checkBox8;
        private System.Windows.Forms.CheckBox checkBox9;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.CheckBox checkBox6;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox0;
        public System.Windows.Forms.GroupBox Body;
        public System.Windows.Forms.RadioButton SelectionRB;
    }
}
