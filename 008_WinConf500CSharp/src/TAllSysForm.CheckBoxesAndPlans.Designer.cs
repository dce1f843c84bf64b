namespace WinConf500_CSharp {
    public partial class TAllSysForm : System.Windows.Forms.Form {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeCheckBoxesAndPlans() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TAllSysForm));

            // 
            // domainUpDown6
            // 
            this.domainUpDown6.Items.Add("-23");
            this.domainUpDown6.Items.Add("-23,5");
            this.domainUpDown6.Items.Add("-24");
            this.domainUpDown6.Items.Add("-24,5");
            this.domainUpDown6.Items.Add("-25");
            this.domainUpDown6.Items.Add("-25,5");
            this.domainUpDown6.Items.Add("-26");
            this.domainUpDown6.Items.Add("-26,5");
            this.domainUpDown6.Items.Add("-27");
            this.domainUpDown6.Items.Add("-27,5");
            this.domainUpDown6.Items.Add("-28");
            this.domainUpDown6.Items.Add("-28,5");
            this.domainUpDown6.Items.Add("-29");
            this.domainUpDown6.Items.Add("-29,5");
            this.domainUpDown6.Items.Add("-30");
            this.domainUpDown6.Items.Add("-30,5");
            this.domainUpDown6.Items.Add("-31");
            this.domainUpDown6.Location = new System.Drawing.Point(39, 134);
            this.domainUpDown6.Name = "domainUpDown6";
            this.domainUpDown6.Size = new System.Drawing.Size(50, 20);
            this.domainUpDown6.TabIndex = 42;
            this.domainUpDown6.Tag = "7";
            this.domainUpDown6.Text = "0";
            this.domainUpDown6.KeyPress +=
                new System.Windows.Forms.KeyPressEventHandler(this.domainUpDown1_KeyPress);
            this.domainUpDown6.Leave += new System.EventHandler(this.domainUpDown6_Leave);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 138);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(13, 13);
            this.label8.TabIndex = 41;
            this.label8.Text = "7";
            // 
            // domainUpDown7
            // 
            this.domainUpDown7.Items.Add("0");
            this.domainUpDown7.Items.Add("-0,5");
            this.domainUpDown7.Items.Add("-1");
            this.domainUpDown7.Items.Add("-1,5");
            this.domainUpDown7.Items.Add("-2");
            this.domainUpDown7.Items.Add("-2,5");
            this.domainUpDown7.Items.Add("-3");
            this.domainUpDown7.Items.Add("-3,5");
            this.domainUpDown7.Items.Add("-4");
            this.domainUpDown7.Items.Add("-4,5");
            this.domainUpDown7.Items.Add("-5");
            this.domainUpDown7.Items.Add("-5,5");
            this.domainUpDown7.Items.Add("-6");
            this.domainUpDown7.Items.Add("-6,5");
            this.domainUpDown7.Items.Add("-7");
            this.domainUpDown7.Items.Add("-7,5");
            this.domainUpDown7.Items.Add("-8");
            this.domainUpDown7.Items.Add("-8,5");
            this.domainUpDown7.Items.Add("-9");
            this.domainUpDown7.Items.Add("-9,5");
            this.domainUpDown7.Items.Add("-10");
            this.domainUpDown7.Items.Add("-10,5");
            this.domainUpDown7.Items.Add("-11");
            this.domainUpDown7.Items.Add("-11,5");
            this.domainUpDown7.Items.Add("-12");
            this.domainUpDown7.Items.Add("-12,5");
            this.domainUpDown7.Items.Add("-13");
            this.domainUpDown7.Items.Add("-13,5");
            this.domainUpDown7.Items.Add("-14");
            this.domainUpDown7.Items.Add("-14,5");
            this.domainUpDown7.Items.Add("-15");
            this.domainUpDown7.Items.Add("-15,5");
            this.domainUpDown7.Items.Add("-16");
            this.domainUpDown7.Items.Add("-16,5");
            this.domainUpDown7.Items.Add("-17");
            this.domainUpDown7.Items.Add("-17,5");
            this.domainUpDown7.Items.Add("-18");
            this.domainUpDown7.Items.Add("-18,5");
            this.domainUpDown7.Items.Add("-19");
            this.domainUpDown7.Items.Add("-19,5");
            this.domainUpDown7.Items.Add("-20");
            this.domainUpDown7.Items.Add("-20,5");
            this.domainUpDown7.Items.Add("-21");
            this.domainUpDown7.Items.Add("-21,5");
            this.domainUpDown7.Items.Add("-22");
            this.domainUpDown7.Items.Add("-22,5");
            this.domainUpDown7.Items.Add("-23");
            this.domainUpDown7.Items.Add("-23,5");
            this.domainUpDown7.Items.Add("-24");
            this.domainUpDown7.Items.Add("-24,5");
            this.domainUpDown7.Items.Add("-25");
            this.domainUpDown7.Items.Add("-25,5");
            this.domainUpDown7.Items.Add("-26");
            this.domainUpDown7.Items.Add("-26,5");
            this.domainUpDown7.Items.Add("-27");
            this.domainUpDown7.Items.Add("-27,5");
            this.domainUpDown7.Items.Add("-28");
            this.domainUpDown7.Items.Add("-28,5");
            this.domainUpDown7.Items.Add("-29");
            this.domainUpDown7.Items.Add("-29,5");
            this.domainUpDown7.Items.Add("-30");
            this.domainUpDown7.Items.Add("-30,5");
            this.domainUpDown7.Items.Add("-31");
            this.domainUpDown7.Location = new System.Drawing.Point(39, 108);
            this.domainUpDown7.Name = "domainUpDown7";
            this.domainUpDown7.Size = new System.Drawing.Size(50, 20);
            this.domainUpDown7.TabIndex = 40;
            this.domainUpDown7.Tag = "6";
            this.domainUpDown7.Text = "0";
            this.domainUpDown7.KeyPress +=
                new System.Windows.Forms.KeyPressEventHandler(this.domainUpDown1_KeyPress);
            this.domainUpDown7.Leave += new System.EventHandler(this.domainUpDown7_Leave);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 112);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(13, 13);
            this.label9.TabIndex = 39;
            this.label9.Text = "6";
            // 
            // domainUpDown8
            // 
            this.domainUpDown8.Items.Add("0");
            this.domainUpDown8.Items.Add("-0,5");
            this.domainUpDown8.Items.Add("-1");
            this.domainUpDown8.Items.Add("-1,5");
            this.domainUpDown8.Items.Add("-2");
            this.domainUpDown8.Items.Add("-2,5");
            this.domainUpDown8.Items.Add("-3");
            this.domainUpDown8.Items.Add("-3,5");
            this.domainUpDown8.Items.Add("-4");
            this.domainUpDown8.Items.Add("-4,5");
            this.domainUpDown8.Items.Add("-5");
            this.domainUpDown8.Items.Add("-5,5");
            this.domainUpDown8.Items.Add("-6");
            this.domainUpDown8.Items.Add("-6,5");
            this.domainUpDown8.Items.Add("-7");
            this.domainUpDown8.Items.Add("-7,5");
            this.domainUpDown8.Items.Add("-8");
            this.domainUpDown8.Items.Add("-8,5");
            this.domainUpDown8.Items.Add("-9");
            this.domainUpDown8.Items.Add("-9,5");
            this.domainUpDown8.Items.Add("-10");
            this.domainUpDown8.Items.Add("-10,5");
            this.domainUpDown8.Items.Add("-11");
            this.domainUpDown8.Items.Add("-11,5");
            this.domainUpDown8.Items.Add("-12");
            this.domainUpDown8.Items.Add("-12,5");
            this.domainUpDown8.Items.Add("-13");
            this.domainUpDown8.Items.Add("-13,5");
            this.domainUpDown8.Items.Add("-14");
            this.domainUpDown8.Items.Add("-14,5");
            this.domainUpDown8.Items.Add("-15");
            this.domainUpDown8.Items.Add("-15,5");
            this.domainUpDown8.Items.Add("-16");
            this.domainUpDown8.Items.Add("-16,5");
            this.domainUpDown8.Items.Add("-17");
            this.domainUpDown8.Items.Add("-17,5");
            this.domainUpDown8.Items.Add("-18");
            this.domainUpDown8.Items.Add("-18,5");
            this.domainUpDown8.Items.Add("-19");
            this.domainUpDown8.Items.Add("-19,5");
            this.domainUpDown8.Items.Add("-20");
            this.domainUpDown8.Items.Add("-20,5");
            this.domainUpDown8.Items.Add("-21");
            this.domainUpDown8.Items.Add("-21,5");
            this.domainUpDown8.Items.Add("-22");
            this.domainUpDown8.Items.Add("-22,5");
            this.domainUpDown8.Items.Add("-23");
            this.domainUpDown8.Items.Add("-23,5");
            this.domainUpDown8.Items.Add("-24");
            this.domainUpDown8.Items.Add("-24,5");
            this.domainUpDown8.Items.Add("-25");
            this.domainUpDown8.Items.Add("-25,5");
            this.domainUpDown8.Items.Add("-26");
            this.domainUpDown8.Items.Add("-26,5");
            this.domainUpDown8.Items.Add("-27");
            this.domainUpDown8.Items.Add("-27,5");
            this.domainUpDown8.Items.Add("-28");
            this.domainUpDown8.Items.Add("-28,5");
            this.domainUpDown8.Items.Add("-29");
            this.domainUpDown8.Items.Add("-29,5");
            this.domainUpDown8.Items.Add("-30");
            this.domainUpDown8.Items.Add("-30,5");
            this.domainUpDown8.Items.Add("-31");
            this.domainUpDown8.Location = new System.Drawing.Point(39, 82);
            this.domainUpDown8.Name = "domainUpDown8";
            this.domainUpDown8.Size = new System.Drawing.Size(50, 20);
            this.domainUpDown8.TabIndex = 38;
            this.domainUpDown8.Tag = "5";
            this.domainUpDown8.Text = "0";
            this.domainUpDown8.KeyPress +=
                new System.Windows.Forms.KeyPressEventHandler(this.domainUpDown1_KeyPress);
            this.domainUpDown8.Leave += new System.EventHandler(this.domainUpDown8_Leave);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 86);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(13, 13);
            this.label10.TabIndex = 37;
            this.label10.Text = "5";
            // 
            // domainUpDown3
            // 
            this.domainUpDown3.Items.Add("0");
            this.domainUpDown3.Items.Add("-0,5");
            this.domainUpDown3.Items.Add("-1");
            this.domainUpDown3.Items.Add("-1,5");
            this.domainUpDown3.Items.Add("-2");
            this.domainUpDown3.Items.Add("-2,5");
            this.domainUpDown3.Items.Add("-3");
            this.domainUpDown3.Items.Add("-3,5");
            this.domainUpDown3.Items.Add("-4");
            this.domainUpDown3.Items.Add("-4,5");
            this.domainUpDown3.Items.Add("-5");
            this.domainUpDown3.Items.Add("-5,5");
            this.domainUpDown3.Items.Add("-6");
            this.domainUpDown3.Items.Add("-6,5");
            this.domainUpDown3.Items.Add("-7");
            this.domainUpDown3.Items.Add("-7,5");
            this.domainUpDown3.Items.Add("-8");
            this.domainUpDown3.Items.Add("-8,5");
            this.domainUpDown3.Items.Add("-9");
            this.domainUpDown3.Items.Add("-9,5");
            this.domainUpDown3.Items.Add("-10");
            this.domainUpDown3.Items.Add("-10,5");
            this.domainUpDown3.Items.Add("-11");
            this.domainUpDown3.Items.Add("-11,5");
            this.domainUpDown3.Items.Add("-12");
            this.domainUpDown3.Items.Add("-12,5");
            this.domainUpDown3.Items.Add("-13");
            this.domainUpDown3.Items.Add("-13,5");
            this.domainUpDown3.Items.Add("-14");
            this.domainUpDown3.Items.Add("-14,5");
            this.domainUpDown3.Items.Add("-15");
            this.domainUpDown3.Items.Add("-15,5");
            this.domainUpDown3.Items.Add("-16");
            this.domainUpDown3.Items.Add("-16,5");
            this.domainUpDown3.Items.Add("-17");
            this.domainUpDown3.Items.Add("-17,5");
            this.domainUpDown3.Items.Add("-18");
            this.domainUpDown3.Items.Add("-18,5");
            this.domainUpDown3.Items.Add("-19");
            this.domainUpDown3.Items.Add("-19,5");
            this.domainUpDown3.Items.Add("-20");
            this.domainUpDown3.Items.Add("-20,5");
            this.domainUpDown3.Items.Add("-21");
            this.domainUpDown3.Items.Add("-21,5");
            this.domainUpDown3.Items.Add("-22");
            this.domainUpDown3.Items.Add("-22,5");
            this.domainUpDown3.Items.Add("-23");
            this.domainUpDown3.Items.Add("-23,5");
            this.domainUpDown3.Items.Add("-24");
            this.domainUpDown3.Items.Add("-24,5");
            this.domainUpDown3.Items.Add("-25");
            this.domainUpDown3.Items.Add("-25,5");
            this.domainUpDown3.Items.Add("-26");
            this.domainUpDown3.Items.Add("-26,5");
            this.domainUpDown3.Items.Add("-27");
            this.domainUpDown3.Items.Add("-27,5");
            this.domainUpDown3.Items.Add("-28");
            this.domainUpDown3.Items.Add("-28,5");
            this.domainUpDown3.Items.Add("-29");
            this.domainUpDown3.Items.Add("-29,5");
            this.domainUpDown3.Items.Add("-30");
            this.domainUpDown3.Items.Add("-30,5");
            this.domainUpDown3.Items.Add("-31");
            this.domainUpDown3.Location = new System.Drawing.Point(39, 56);
            this.domainUpDown3.Name = "domainUpDown3";
            this.domainUpDown3.Size = new System.Drawing.Size(50, 20);
            this.domainUpDown3.TabIndex = 36;
            this.domainUpDown3.Tag = "4";
            this.domainUpDown3.Text = "0";
            this.domainUpDown3.KeyPress +=
                new System.Windows.Forms.KeyPressEventHandler(this.domainUpDown1_KeyPress);
            this.domainUpDown3.Leave += new System.EventHandler(this.domainUpDown3_Leave);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 60);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(13, 13);
            this.label5.TabIndex = 35;
            this.label5.Text = "4";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 34);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(13, 13);
            this.label6.TabIndex = 33;
            this.label6.Text = "3";
            // 
            // disaStyleCheckBox
            // 
            this.disaStyleCheckBox.AutoSize = true;
            this.disaStyleCheckBox.Font =
                new System.Drawing.Font("Microsoft Sans Serif",
                    8.25F,
                    System.Drawing.FontStyle.Regular,
                    System.Drawing.GraphicsUnit.Point,
                    ((byte) (204)));
            this.disaStyleCheckBox.Location = new System.Drawing.Point(15, 103);
            this.disaStyleCheckBox.Name = "disaStyleCheckBox";
            this.disaStyleCheckBox.Size = new System.Drawing.Size(171, 17);
            this.disaStyleCheckBox.TabIndex = 6;
            this.disaStyleCheckBox.Text = "Альтернативный стиль DISA";
            this.disaStyleCheckBox.UseVisualStyleBackColor = true;
            // 
            // SilentSLCallInTalkCheckBox
            // 
            this.SilentSLCallInTalkCheckBox.AutoSize = true;
            this.SilentSLCallInTalkCheckBox.Font =
                new System.Drawing.Font("Microsoft Sans Serif",
                    8.25F,
                    System.Drawing.FontStyle.Regular,
                    System.Drawing.GraphicsUnit.Point,
                    ((byte) (204)));
            this.SilentSLCallInTalkCheckBox.Location = new System.Drawing.Point(15, 80);
            this.SilentSLCallInTalkCheckBox.Name = "SilentSLCallInTalkCheckBox";
            this.SilentSLCallInTalkCheckBox.Size = new System.Drawing.Size(223, 17);
            this.SilentSLCallInTalkCheckBox.TabIndex = 5;
            this.SilentSLCallInTalkCheckBox.Text = "Тихий вызов от СЛ на фоне разговора";
            this.SilentSLCallInTalkCheckBox.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.autoDeletingCheckBox);
            this.groupBox6.Controls.Add(this.mgMNCallWrCheckBox);
            this.groupBox6.Controls.Add(this.outCallWrCheckBox);
            this.groupBox6.Controls.Add(this.appConfigWrCheckBox);
            this.groupBox6.Controls.Add(this.inCallWrCheckBox);
            this.groupBox6.Controls.Add(this.innerCallWrCheckBox);
            this.groupBox6.Controls.Add(this.tarifOnCheckBox);
            this.groupBox6.Location = new System.Drawing.Point(9, 127);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(351, 178);
            this.groupBox6.TabIndex = 7;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Тарификация";
            // 
            // autoDeletingCheckBox
            // 
            this.autoDeletingCheckBox.Font =
                new System.Drawing.Font("Microsoft Sans Serif",
                    8.25F,
                    System.Drawing.FontStyle.Regular,
                    System.Drawing.GraphicsUnit.Point,
                    ((byte) (204)));
            this.autoDeletingCheckBox.Location = new System.Drawing.Point(6, 151);
            this.autoDeletingCheckBox.Name = "autoDeletingCheckBox";
            this.autoDeletingCheckBox.Size = new System.Drawing.Size(336, 16);
            this.autoDeletingCheckBox.TabIndex = 13;
            this.autoDeletingCheckBox.Text = "Автоудаление старых записей.";
            // 
            // mgMNCallWrCheckBox
            // 
            this.mgMNCallWrCheckBox.Font =
                new System.Drawing.Font("Microsoft Sans Serif",
                    8.25F,
                    System.Drawing.FontStyle.Regular,
                    System.Drawing.GraphicsUnit.Point,
                    ((byte) (204)));
            this.mgMNCallWrCheckBox.Location = new System.Drawing.Point(6, 129);
            this.mgMNCallWrCheckBox.Name = "mgMNCallWrCheckBox";
            this.mgMNCallWrCheckBox.Size = new System.Drawing.Size(336, 16);
            this.mgMNCallWrCheckBox.TabIndex = 12;
            this.mgMNCallWrCheckBox.Text = "Тарификация междугородних и международных вызовов.";
            // 
            // outCallWrCheckBox
            // 
            this.outCallWrCheckBox.Font =
                new System.Drawing.Font("Microsoft Sans Serif",
                    8.25F,
                    System.Drawing.FontStyle.Regular,
                    System.Drawing.GraphicsUnit.Point,
                    ((byte) (204)));
            this.outCallWrCheckBox.Location = new System.Drawing.Point(6, 107);
            this.outCallWrCheckBox.Name = "outCallWrCheckBox";
            this.outCallWrCheckBox.Size = new System.Drawing.Size(272, 16);
            this.outCallWrCheckBox.TabIndex = 11;
            this.outCallWrCheckBox.Text = "Тарификация исходящих вызовов. ";
            // 
            // appConfigWrCheckBox
            // 
            this.appConfigWrCheckBox.Font =
                new System.Drawing.Font("Microsoft Sans Serif",
                    8.25F,
                    System.Drawing.FontStyle.Regular,
                    System.Drawing.GraphicsUnit.Point,
                    ((byte) (204)));
            this.appConfigWrCheckBox.Location = new System.Drawing.Point(6, 41);
            this.appConfigWrCheckBox.Name = "appConfigWrCheckBox";
            this.appConfigWrCheckBox.Size = new System.Drawing.Size(272, 16);
            this.appConfigWrCheckBox.TabIndex = 8;
            this.appConfigWrCheckBox.Text = "Запись апп. конфигурации АТС.";
            // 
            // inCallWrCheckBox
            // 
            this.inCallWrCheckBox.Font =
                new System.Drawing.Font("Microsoft Sans Serif",
                    8.25F,
                    System.Drawing.FontStyle.Regular,
                    System.Drawing.GraphicsUnit.Point,
                    ((byte) (204)));
            this.inCallWrCheckBox.Location = new System.Drawing.Point(6, 85);
            this.inCallWrCheckBox.Name = "inCallWrCheckBox";
            this.inCallWrCheckBox.Size = new System.Drawing.Size(272, 16);
            this.inCallWrCheckBox.TabIndex = 10;
            this.inCallWrCheckBox.Text = "Тарификация входящих внешних вызовов.";
            // 
            // innerCallWrCheckBox
            // 
            this.innerCallWrCheckBox.Font =
                new System.Drawing.Font("Microsoft Sans Serif",
                    8.25F,
                    System.Drawing.FontStyle.Regular,
                    System.Drawing.GraphicsUnit.Point,
                    ((byte) (204)));
            this.innerCallWrCheckBox.Location = new System.Drawing.Point(6, 63);
            this.innerCallWrCheckBox.Name = "innerCallWrCheckBox";
            this.innerCallWrCheckBox.Size = new System.Drawing.Size(272, 16);
            this.innerCallWrCheckBox.TabIndex = 9;
            this.innerCallWrCheckBox.Text = "Запись внутренних соединений.";
            // 
            // tarifOnCheckBox
            // 
            this.tarifOnCheckBox.Font =
                new System.Drawing.Font("Microsoft Sans Serif",
                    8.25F,
                    System.Drawing.FontStyle.Bold,
                    System.Drawing.GraphicsUnit.Point,
                    ((byte) (204)));
            this.tarifOnCheckBox.Location = new System.Drawing.Point(6, 19);
            this.tarifOnCheckBox.Name = "tarifOnCheckBox";
            this.tarifOnCheckBox.Size = new System.Drawing.Size(279, 16);
            this.tarifOnCheckBox.TabIndex = 7;
            this.tarifOnCheckBox.Text = "Разрешение тарификации.";
            // 
            // redirectByAnotherDayCheckBox
            // 
            this.redirectByAnotherDayCheckBox.AutoSize = true;
            this.redirectByAnotherDayCheckBox.Font =
                new System.Drawing.Font("Microsoft Sans Serif",
                    8.25F,
                    System.Drawing.FontStyle.Regular,
                    System.Drawing.GraphicsUnit.Point,
                    ((byte) (204)));
            this.redirectByAnotherDayCheckBox.Location = new System.Drawing.Point(15, 57);
            this.redirectByAnotherDayCheckBox.Name = "redirectByAnotherDayCheckBox";
            this.redirectByAnotherDayCheckBox.Size = new System.Drawing.Size(330, 17);
            this.redirectByAnotherDayCheckBox.TabIndex = 4;
            this.redirectByAnotherDayCheckBox.Text =
                "Наведение в соответствии с настройками для особых дней";
            this.redirectByAnotherDayCheckBox.UseVisualStyleBackColor = true;
            // 
            // mnTextBox
            // 
            this.mnTextBox.Location = new System.Drawing.Point(296, 404);
            this.mnTextBox.Name = "mnTextBox";
            this.mnTextBox.Size = new System.Drawing.Size(64, 20);
            this.mnTextBox.TabIndex = 28;
            // 
            // longRingCheckBox
            // 
            this.longRingCheckBox.AutoSize = true;
            this.longRingCheckBox.Font =
                new System.Drawing.Font("Microsoft Sans Serif",
                    8.25F,
                    System.Drawing.FontStyle.Regular,
                    System.Drawing.GraphicsUnit.Point,
                    ((byte) (204)));
            this.longRingCheckBox.Location = new System.Drawing.Point(15, 34);
            this.longRingCheckBox.Name = "longRingCheckBox";
            this.longRingCheckBox.Size = new System.Drawing.Size(251, 17);
            this.longRingCheckBox.TabIndex = 3;
            this.longRingCheckBox.Text = "Стандартные звонки на все АЛ (кроме СТА)";
            this.longRingCheckBox.UseVisualStyleBackColor = true;
            // 
            // mgTextBox
            // 
            this.mgTextBox.Location = new System.Drawing.Point(296, 349);
            this.mgTextBox.Name = "mgTextBox";
            this.mgTextBox.Size = new System.Drawing.Size(64, 20);
            this.mgTextBox.TabIndex = 27;
            // 
            // uniformlySLCheckBox
            // 
            this.uniformlySLCheckBox.Font =
                new System.Drawing.Font("Microsoft Sans Serif",
                    8.25F,
                    System.Drawing.FontStyle.Regular,
                    System.Drawing.GraphicsUnit.Point,
                    ((byte) (204)));
            this.uniformlySLCheckBox.Location = new System.Drawing.Point(15, 12);
            this.uniformlySLCheckBox.Name = "uniformlySLCheckBox";
            this.uniformlySLCheckBox.Size = new System.Drawing.Size(336, 16);
            this.uniformlySLCheckBox.TabIndex = 2;
            this.uniformlySLCheckBox.Text = "Равномерное занятие СЛ.";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(296, 384);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 14);
            this.label2.TabIndex = 28;
            this.label2.Text = "МН";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(296, 324);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 16);
            this.label1.TabIndex = 27;
            this.label1.Text = "МГ";
            // 
            // numerationPlaneGroupBox
            // 
            this.numerationPlaneGroupBox.Controls.Add(this.groupBox4);
            this.numerationPlaneGroupBox.Controls.Add(this.groupBox3);
            this.numerationPlaneGroupBox.Controls.Add(this.groupBox2);
            this.numerationPlaneGroupBox.Controls.Add(this.groupBox1);
            this.numerationPlaneGroupBox.Font =
                new System.Drawing.Font("Microsoft Sans Serif",
                    8.25F,
                    System.Drawing.FontStyle.Bold,
                    System.Drawing.GraphicsUnit.Point,
                    ((byte) (204)));
            this.numerationPlaneGroupBox.Location = new System.Drawing.Point(0, 319);
            this.numerationPlaneGroupBox.Name = "numerationPlaneGroupBox";
            this.numerationPlaneGroupBox.Size = new System.Drawing.Size(288, 182);
            this.numerationPlaneGroupBox.TabIndex = 14;
            this.numerationPlaneGroupBox.TabStop = false;
            this.numerationPlaneGroupBox.Text = "План нумерации";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.extNum3DigitsRadioButton);
            this.groupBox4.Controls.Add(this.extNum4DigitsRadioButton);
            this.groupBox4.Font =
                new System.Drawing.Font("Microsoft Sans Serif",
                    8.25F,
                    System.Drawing.FontStyle.Regular,
                    System.Drawing.GraphicsUnit.Point,
                    ((byte) (204)));
            this.groupBox4.Location = new System.Drawing.Point(7, 134);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(273, 38);
            this.groupBox4.TabIndex = 24;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Записная книжка";
            // 
            // extNum3DigitsRadioButton
            // 
            this.extNum3DigitsRadioButton.Checked = true;
            this.extNum3DigitsRadioButton.Font =
                new System.Drawing.Font("Microsoft Sans Serif",
                    8.25F,
                    System.Drawing.FontStyle.Regular,
                    System.Drawing.GraphicsUnit.Point,
                    ((byte) (204)));
            this.extNum3DigitsRadioButton.Location = new System.Drawing.Point(11, 14);
            this.extNum3DigitsRadioButton.Name = "extNum3DigitsRadioButton";
            this.extNum3DigitsRadioButton.Size = new System.Drawing.Size(91, 18);
            this.extNum3DigitsRadioButton.TabIndex = 25;
            this.extNum3DigitsRadioButton.TabStop = true;
            this.extNum3DigitsRadioButton.Text = "3 цифры";
            // 
            // extNum4DigitsRadioButton
            // 
            this.extNum4DigitsRadioButton.Font =
                new System.Drawing.Font("Microsoft Sans Serif",
                    8.25F,
                    System.Drawing.FontStyle.Regular,
                    System.Drawing.GraphicsUnit.Point,
                    ((byte) (204)));
            this.extNum4DigitsRadioButton.Location = new System.Drawing.Point(189, 14);
            this.extNum4DigitsRadioButton.Name = "extNum4DigitsRadioButton";
            this.extNum4DigitsRadioButton.Size = new System.Drawing.Size(76, 18);
            this.extNum4DigitsRadioButton.TabIndex = 26;
            this.extNum4DigitsRadioButton.Text = "4 цифры";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.direct4DigitsRadioButton);
            this.groupBox3.Controls.Add(this.direct3DigitsRadioButton);
            this.groupBox3.Controls.Add(this.direct2DigitsRadioButton);
            this.groupBox3.Font =
                new System.Drawing.Font("Microsoft Sans Serif",
                    8.25F,
                    System.Drawing.FontStyle.Regular,
                    System.Drawing.GraphicsUnit.Point,
                    ((byte) (204)));
            this.groupBox3.Location = new System.Drawing.Point(7, 94);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(273, 38);
            this.groupBox3.TabIndex = 20;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Направления";
            // 
            // direct4DigitsRadioButton
            // 
            this.direct4DigitsRadioButton.Enabled = false;
            this.direct4DigitsRadioButton.Location = new System.Drawing.Point(189, 14);
            this.direct4DigitsRadioButton.Name = "direct4DigitsRadioButton";
            this.direct4DigitsRadioButton.Size = new System.Drawing.Size(77, 18);
            this.direct4DigitsRadioButton.TabIndex = 23;
            this.direct4DigitsRadioButton.Text = "4 цифр";
            // 
            // direct3DigitsRadioButton
            // 
            this.direct3DigitsRadioButton.Checked = true;
            this.direct3DigitsRadioButton.Location = new System.Drawing.Point(101, 14);
            this.direct3DigitsRadioButton.Name = "direct3DigitsRadioButton";
            this.direct3DigitsRadioButton.Size = new System.Drawing.Size(72, 18);
            this.direct3DigitsRadioButton.TabIndex = 22;
            this.direct3DigitsRadioButton.TabStop = true;
            this.direct3DigitsRadioButton.Text = "3 цифры";
            // 
            // direct2DigitsRadioButton
            // 
            this.direct2DigitsRadioButton.Location = new System.Drawing.Point(11, 14);
            this.direct2DigitsRadioButton.Name = "direct2DigitsRadioButton";
            this.direct2DigitsRadioButton.Size = new System.Drawing.Size(76, 18);
            this.direct2DigitsRadioButton.TabIndex = 21;
            this.direct2DigitsRadioButton.Text = "2 цифры";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.prg5DigitRadioButton);
            this.groupBox2.Controls.Add(this.prg4DigitRadioButton);
            this.groupBox2.Controls.Add(this.prg3DigitRadioButton);
            this.groupBox2.Font =
                new System.Drawing.Font("Microsoft Sans Serif",
                    8.25F,
                    System.Drawing.FontStyle.Regular,
                    System.Drawing.GraphicsUnit.Point,
                    ((byte) (204)));
            this.groupBox2.Location = new System.Drawing.Point(7, 54);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(273, 38);
            this.groupBox2.TabIndex = 17;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Программные номера";
            // 
            // prg5DigitRadioButton
            // 
            this.prg5DigitRadioButton.Location = new System.Drawing.Point(189, 14);
            this.prg5DigitRadioButton.Name = "prg5DigitRadioButton";
            this.prg5DigitRadioButton.Size = new System.Drawing.Size(78, 18);
            this.prg5DigitRadioButton.TabIndex = 19;
            this.prg5DigitRadioButton.Text = "5 цифр";
            // 
            // prg4DigitRadioButton
            // 
            this.prg4DigitRadioButton.Location = new System.Drawing.Point(101, 15);
            this.prg4DigitRadioButton.Name = "prg4DigitRadioButton";
            this.prg4DigitRadioButton.Size = new System.Drawing.Size(72, 18);
            this.prg4DigitRadioButton.TabIndex = 18;
            this.prg4DigitRadioButton.Text = "4 цифры";
            // 
            // prg3DigitRadioButton
            // 
            this.prg3DigitRadioButton.Checked = true;
            this.prg3DigitRadioButton.Location = new System.Drawing.Point(11, 14);
            this.prg3DigitRadioButton.Name = "prg3DigitRadioButton";
            this.prg3DigitRadioButton.Size = new System.Drawing.Size(76, 18);
            this.prg3DigitRadioButton.TabIndex = 17;
            this.prg3DigitRadioButton.TabStop = true;
            this.prg3DigitRadioButton.Text = "3 цифры";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.appNum4DigitRadioButton);
            this.groupBox1.Controls.Add(this.appNum3DigitRadioButton);
            this.groupBox1.Font =
                new System.Drawing.Font("Microsoft Sans Serif",
                    8.25F,
                    System.Drawing.FontStyle.Regular,
                    System.Drawing.GraphicsUnit.Point,
                    ((byte) (204)));
            this.groupBox1.Location = new System.Drawing.Point(7, 14);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(273, 38);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Аппаратные номера";
            // 
            // appNum4DigitRadioButton
            // 
            this.appNum4DigitRadioButton.Checked = true;
            this.appNum4DigitRadioButton.Font =
                new System.Drawing.Font("Microsoft Sans Serif",
                    8.25F,
                    System.Drawing.FontStyle.Regular,
                    System.Drawing.GraphicsUnit.Point,
                    ((byte) (204)));
            this.appNum4DigitRadioButton.Location = new System.Drawing.Point(189, 14);
            this.appNum4DigitRadioButton.Name = "appNum4DigitRadioButton";
            this.appNum4DigitRadioButton.Size = new System.Drawing.Size(75, 18);
            this.appNum4DigitRadioButton.TabIndex = 16;
            this.appNum4DigitRadioButton.TabStop = true;
            this.appNum4DigitRadioButton.Text = "4 цифры";
            // 
            // appNum3DigitRadioButton
            // 
            this.appNum3DigitRadioButton.Enabled = false;
            this.appNum3DigitRadioButton.Font =
                new System.Drawing.Font("Microsoft Sans Serif",
                    8.25F,
                    System.Drawing.FontStyle.Regular,
                    System.Drawing.GraphicsUnit.Point,
                    ((byte) (204)));
            this.appNum3DigitRadioButton.Location = new System.Drawing.Point(11, 14);
            this.appNum3DigitRadioButton.Name = "appNum3DigitRadioButton";
            this.appNum3DigitRadioButton.Size = new System.Drawing.Size(83, 18);
            this.appNum3DigitRadioButton.TabIndex = 15;
            this.appNum3DigitRadioButton.Text = "3 цифры";
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "D:\\Work\\Work\\VC.NET\\WinConf500\\WinConf500\\WinConf500_Help.chm";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.domainUpDown4);
            this.panel3.Controls.Add(this.presetButton5);
            this.panel3.Controls.Add(this.presetButton6);
            this.panel3.Controls.Add(this.acceptButton);
            this.panel3.Controls.Add(this.presetButton4);
            this.panel3.Controls.Add(this.presetButton3);
            this.panel3.Controls.Add(this.presetButton2);
            this.panel3.Controls.Add(this.presetButton1);
            this.panel3.Controls.Add(this.label69);
            this.panel3.Controls.Add(this.label74);
            this.panel3.Controls.Add(this.label70);
            this.panel3.Controls.Add(this.label73);
            this.panel3.Controls.Add(this.label68);
            this.panel3.Controls.Add(this.label72);
            this.panel3.Controls.Add(this.label67);
            this.panel3.Controls.Add(this.label71);
            this.panel3.Controls.Add(this.domainUpDown33);
            this.panel3.Controls.Add(this.label35);
            this.panel3.Controls.Add(this.domainUpDown34);
            this.panel3.Controls.Add(this.label36);
            this.panel3.Controls.Add(this.domainUpDown35);
            this.panel3.Controls.Add(this.label37);
            this.panel3.Controls.Add(this.domainUpDown36);
            this.panel3.Controls.Add(this.label38);
            this.panel3.Controls.Add(this.domainUpDown37);
            this.panel3.Controls.Add(this.label39);
            this.panel3.Controls.Add(this.domainUpDown38);
            this.panel3.Controls.Add(this.label40);
            this.panel3.Controls.Add(this.domainUpDown39);
            this.panel3.Controls.Add(this.label41);
            this.panel3.Controls.Add(this.domainUpDown40);
            this.panel3.Controls.Add(this.label42);
            this.panel3.Controls.Add(this.domainUpDown41);
            this.panel3.Controls.Add(this.label43);
            this.panel3.Controls.Add(this.domainUpDown42);
            this.panel3.Controls.Add(this.label44);
            this.panel3.Controls.Add(this.domainUpDown43);
            this.panel3.Controls.Add(this.label45);
            this.panel3.Controls.Add(this.domainUpDown44);
            this.panel3.Controls.Add(this.label46);
            this.panel3.Controls.Add(this.domainUpDown45);
            this.panel3.Controls.Add(this.label47);
            this.panel3.Controls.Add(this.domainUpDown46);
            this.panel3.Controls.Add(this.label48);
            this.panel3.Controls.Add(this.domainUpDown47);
            this.panel3.Controls.Add(this.label49);
            this.panel3.Controls.Add(this.domainUpDown48);
            this.panel3.Controls.Add(this.label50);
            this.panel3.Controls.Add(this.domainUpDown49);
            this.panel3.Controls.Add(this.label51);
            this.panel3.Controls.Add(this.domainUpDown50);
            this.panel3.Controls.Add(this.label52);
            this.panel3.Controls.Add(this.domainUpDown51);
            this.panel3.Controls.Add(this.label53);
            this.panel3.Controls.Add(this.domainUpDown52);
            this.panel3.Controls.Add(this.label54);
            this.panel3.Controls.Add(this.domainUpDown53);
            this.panel3.Controls.Add(this.label55);
            this.panel3.Controls.Add(this.domainUpDown54);
            this.panel3.Controls.Add(this.label56);
            this.panel3.Controls.Add(this.domainUpDown55);
            this.panel3.Controls.Add(this.label57);
            this.panel3.Controls.Add(this.domainUpDown56);
            this.panel3.Controls.Add(this.label58);
            this.panel3.Controls.Add(this.domainUpDown57);
            this.panel3.Controls.Add(this.label59);
            this.panel3.Controls.Add(this.domainUpDown58);
            this.panel3.Controls.Add(this.label60);
            this.panel3.Controls.Add(this.domainUpDown59);
            this.panel3.Controls.Add(this.label61);
            this.panel3.Controls.Add(this.domainUpDown60);
            this.panel3.Controls.Add(this.label62);
            this.panel3.Controls.Add(this.domainUpDown61);
            this.panel3.Controls.Add(this.label63);
            this.panel3.Controls.Add(this.domainUpDown62);
            this.panel3.Controls.Add(this.label64);
            this.panel3.Controls.Add(this.domainUpDown63);
            this.panel3.Controls.Add(this.label65);
            this.panel3.Controls.Add(this.domainUpDown64);
            this.panel3.Controls.Add(this.label66);
            this.panel3.Controls.Add(this.domainUpDown17);
            this.panel3.Controls.Add(this.label19);
            this.panel3.Controls.Add(this.domainUpDown18);
            this.panel3.Controls.Add(this.label20);
            this.panel3.Controls.Add(this.domainUpDown19);
            this.panel3.Controls.Add(this.label21);
            this.panel3.Controls.Add(this.domainUpDown20);
            this.panel3.Controls.Add(this.label22);
            this.panel3.Controls.Add(this.domainUpDown21);
            this.panel3.Controls.Add(this.label23);
            this.panel3.Controls.Add(this.domainUpDown22);
            this.panel3.Controls.Add(this.label24);
            this.panel3.Controls.Add(this.domainUpDown23);
            this.panel3.Controls.Add(this.label25);
            this.panel3.Controls.Add(this.domainUpDown24);
            this.panel3.Controls.Add(this.label26);
            this.panel3.Controls.Add(this.domainUpDown25);
            this.panel3.Controls.Add(this.label27);
            this.panel3.Controls.Add(this.domainUpDown26);
            this.panel3.Controls.Add(this.label28);
            this.panel3.Controls.Add(this.domainUpDown27);
            this.panel3.Controls.Add(this.label29);
            this.panel3.Controls.Add(this.domainUpDown28);
            this.panel3.Controls.Add(this.label30);
            this.panel3.Controls.Add(this.domainUpDown29);
            this.panel3.Controls.Add(this.label31);
            this.panel3.Controls.Add(this.domainUpDown30);
            this.panel3.Controls.Add(this.label32);
            this.panel3.Controls.Add(this.domainUpDown31);
            this.panel3.Controls.Add(this.label33);
            this.panel3.Controls.Add(this.domainUpDown32);
            this.panel3.Controls.Add(this.label34);
            this.panel3.Controls.Add(this.domainUpDown9);
            this.panel3.Controls.Add(this.label11);
            this.panel3.Controls.Add(this.domainUpDown10);
            this.panel3.Controls.Add(this.label12);
            this.panel3.Controls.Add(this.domainUpDown11);
            this.panel3.Controls.Add(this.label13);
            this.panel3.Controls.Add(this.domainUpDown12);
            this.panel3.Controls.Add(this.label14);
            this.panel3.Controls.Add(this.domainUpDown13);
            this.panel3.Controls.Add(this.label15);
            this.panel3.Controls.Add(this.domainUpDown14);
            this.panel3.Controls.Add(this.label16);
            this.panel3.Controls.Add(this.domainUpDown15);
            this.panel3.Controls.Add(this.label17);
            this.panel3.Controls.Add(this.domainUpDown16);
            this.panel3.Controls.Add(this.label18);
            this.panel3.Controls.Add(this.domainUpDown5);
            this.panel3.Controls.Add(this.label7);
            this.panel3.Controls.Add(this.domainUpDown6);
            this.panel3.Controls.Add(this.label8);
            this.panel3.Controls.Add(this.domainUpDown7);
            this.panel3.Controls.Add(this.label9);
            this.panel3.Controls.Add(this.domainUpDown8);
            this.panel3.Controls.Add(this.label10);
            this.panel3.Controls.Add(this.domainUpDown3);
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Location = new System.Drawing.Point(374, 1);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(389, 509);
            this.panel3.TabIndex = 172;
            // 
            // TAllSysForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(764, 541);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.helpProvider1.SetHelpKeyword(this, "all_sys.htm");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "TAllSysForm";
            this.helpProvider1.SetShowHelp(this, true);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Общесистемные установки";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TAllSysForm_FormClosing);
            this.Load += new System.EventHandler(this.TAllSysForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.numerationPlaneGroupBox.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
