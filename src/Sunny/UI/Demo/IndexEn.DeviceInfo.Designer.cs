namespace Sunny.UI.Demo
{
    public partial class IndexEn : UIPage
    {
        private void InitializeDeviceInfo()
        {
            this.uiComboBox10.Location = new System.Drawing.Point(113, 43);
            this.uiComboBox10.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiComboBox10.MinimumSize = new System.Drawing.Size(63, 0);
            this.uiComboBox10.Name = "uiComboBox10";
            this.uiComboBox10.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.uiComboBox10.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiComboBox10.Size = new System.Drawing.Size(120, 29);
            this.uiComboBox10.Style = Sunny.UI.UIStyle.Colorful;
            this.uiComboBox10.TabIndex = 17;
            this.uiComboBox10.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiComboBox10.SelectedValueChanged += new System.EventHandler(this.uiComboBox10_SelectedValueChanged);
            // 
            // uiDatetimePicker2
            // 
            this.uiDatetimePicker2.CanEmpty = true;
            this.uiDatetimePicker2.Enabled = false;
            this.uiDatetimePicker2.FillColor = System.Drawing.Color.White;
            this.uiDatetimePicker2.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiDatetimePicker2.Font = new System.Drawing.Font("Arial", 12F);
            this.uiDatetimePicker2.IsScaled = false;
            this.uiDatetimePicker2.Location = new System.Drawing.Point(113, 130);
            this.uiDatetimePicker2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiDatetimePicker2.MaxLength = 19;
            this.uiDatetimePicker2.MinimumSize = new System.Drawing.Size(63, 0);
            this.uiDatetimePicker2.Name = "uiDatetimePicker2";
            this.uiDatetimePicker2.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.uiDatetimePicker2.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiDatetimePicker2.Size = new System.Drawing.Size(200, 29);
            this.uiDatetimePicker2.Style = Sunny.UI.UIStyle.Colorful;
            this.uiDatetimePicker2.SymbolDropDown = 61555;
            this.uiDatetimePicker2.SymbolNormal = 61555;
            this.uiDatetimePicker2.TabIndex = 16;
            this.uiDatetimePicker2.Text = "1900-01-01 00:00:00";
            this.uiDatetimePicker2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiDatetimePicker2.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            // 
            // uiRadioButton4
            // 
            this.uiRadioButton4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiRadioButton4.Font = new System.Drawing.Font("Arial", 12F);
            this.uiRadioButton4.GroupIndex = 1;
            this.uiRadioButton4.IsScaled = false;
            this.uiRadioButton4.Location = new System.Drawing.Point(197, 247);
            this.uiRadioButton4.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiRadioButton4.Name = "uiRadioButton4";
            this.uiRadioButton4.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.uiRadioButton4.RadioButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiRadioButton4.Size = new System.Drawing.Size(64, 31);
            this.uiRadioButton4.Style = Sunny.UI.UIStyle.Colorful;
            this.uiRadioButton4.TabIndex = 14;
            this.uiRadioButton4.Text = "No";
            // 
            // uiRadioButton2
            // 
            this.uiRadioButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiRadioButton2.Font = new System.Drawing.Font("Arial", 12F);
            this.uiRadioButton2.IsScaled = false;
            this.uiRadioButton2.Location = new System.Drawing.Point(197, 208);
            this.uiRadioButton2.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiRadioButton2.Name = "uiRadioButton2";
            this.uiRadioButton2.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.uiRadioButton2.RadioButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiRadioButton2.Size = new System.Drawing.Size(64, 29);
            this.uiRadioButton2.Style = Sunny.UI.UIStyle.Colorful;
            this.uiRadioButton2.TabIndex = 14;
            this.uiRadioButton2.Text = "No";
            // 
            // uiRadioButton3
            // 
            this.uiRadioButton3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiRadioButton3.Font = new System.Drawing.Font("Arial", 12F);
            this.uiRadioButton3.GroupIndex = 1;
            this.uiRadioButton3.IsScaled = false;
            this.uiRadioButton3.Location = new System.Drawing.Point(126, 247);
            this.uiRadioButton3.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiRadioButton3.Name = "uiRadioButton3";
            this.uiRadioButton3.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.uiRadioButton3.RadioButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiRadioButton3.Size = new System.Drawing.Size(64, 31);
            this.uiRadioButton3.Style = Sunny.UI.UIStyle.Colorful;
            this.uiRadioButton3.TabIndex = 14;
            this.uiRadioButton3.Text = "Yes";
            // 
            // uiRadioButton1
            // 
            this.uiRadioButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiRadioButton1.Font = new System.Drawing.Font("Arial", 12F);
            this.uiRadioButton1.IsScaled = false;
            this.uiRadioButton1.Location = new System.Drawing.Point(126, 208);
            this.uiRadioButton1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiRadioButton1.Name = "uiRadioButton1";
            this.uiRadioButton1.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.uiRadioButton1.RadioButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiRadioButton1.Size = new System.Drawing.Size(64, 29);
            this.uiRadioButton1.Style = Sunny.UI.UIStyle.Colorful;
            this.uiRadioButton1.TabIndex = 14;
            this.uiRadioButton1.Text = "Yes";
            // 
            // uiLabel7
            // 
            this.uiLabel7.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel7.IsScaled = false;
            this.uiLabel7.Location = new System.Drawing.Point(13, 45);
            this.uiLabel7.Name = "uiLabel7";
            this.uiLabel7.Size = new System.Drawing.Size(104, 23);
            this.uiLabel7.Style = Sunny.UI.UIStyle.Colorful;
            this.uiLabel7.TabIndex = 0;
            this.uiLabel7.Text = "Start Mode:";
            this.uiLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel9
            // 
            this.uiLabel9.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel9.IsScaled = false;
            this.uiLabel9.Location = new System.Drawing.Point(13, 89);
            this.uiLabel9.Name = "uiLabel9";
            this.uiLabel9.Size = new System.Drawing.Size(104, 23);
            this.uiLabel9.Style = Sunny.UI.UIStyle.Colorful;
            this.uiLabel9.TabIndex = 2;
            this.uiLabel9.Text = "Start Delay:";
            this.uiLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel10
            // 
            this.uiLabel10.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel10.IsScaled = false;
            this.uiLabel10.Location = new System.Drawing.Point(13, 133);
            this.uiLabel10.Name = "uiLabel10";
            this.uiLabel10.Size = new System.Drawing.Size(96, 23);
            this.uiLabel10.Style = Sunny.UI.UIStyle.Colorful;
            this.uiLabel10.TabIndex = 4;
            this.uiLabel10.Text = "Start Time:";
            this.uiLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel11
            // 
            this.uiLabel11.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel11.IsScaled = false;
            this.uiLabel11.Location = new System.Drawing.Point(13, 170);
            this.uiLabel11.Name = "uiLabel11";
            this.uiLabel11.Size = new System.Drawing.Size(104, 23);
            this.uiLabel11.Style = Sunny.UI.UIStyle.Colorful;
            this.uiLabel11.TabIndex = 7;
            this.uiLabel11.Text = "Stop Mode:";
            this.uiLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel12
            // 
            this.uiLabel12.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel12.IsScaled = false;
            this.uiLabel12.Location = new System.Drawing.Point(13, 214);
            this.uiLabel12.Name = "uiLabel12";
            this.uiLabel12.Size = new System.Drawing.Size(120, 23);
            this.uiLabel12.Style = Sunny.UI.UIStyle.Colorful;
            this.uiLabel12.TabIndex = 7;
            this.uiLabel12.Text = "Pause:";
            this.uiLabel12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel13
            // 
            this.uiLabel13.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel13.IsScaled = false;
            this.uiLabel13.Location = new System.Drawing.Point(13, 251);
            this.uiLabel13.Name = "uiLabel13";
            this.uiLabel13.Size = new System.Drawing.Size(120, 25);
            this.uiLabel13.Style = Sunny.UI.UIStyle.Colorful;
            this.uiLabel13.TabIndex = 7;
            this.uiLabel13.Text = "Repeat Start:";
            this.uiLabel13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Controls.Add(this.uiTextBox4);
            this.uiGroupBox1.Controls.Add(this.uiLabel60);
            this.uiGroupBox1.Controls.Add(this.uiLabel49);
            this.uiGroupBox1.Controls.Add(this.uiComboBox14);
            this.uiGroupBox1.Controls.Add(this.uiTextBox2);
            this.uiGroupBox1.Controls.Add(this.uiTextBox1);
            this.uiGroupBox1.Controls.Add(this.uiLabel1);
            this.uiGroupBox1.Controls.Add(this.uiLabel6);
            this.uiGroupBox1.Controls.Add(this.uiBattery1);
            this.uiGroupBox1.Controls.Add(this.uiLabel3);
            this.uiGroupBox1.Controls.Add(this.uiLabel5);
            this.uiGroupBox1.Controls.Add(this.uiLabel2);
            this.uiGroupBox1.Controls.Add(this.uiLabel4);
            this.uiGroupBox1.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiGroupBox1.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiGroupBox1.Font = new System.Drawing.Font("Arial", 12F);
            this.uiGroupBox1.IsScaled = false;
            this.uiGroupBox1.Location = new System.Drawing.Point(4, 5);
            this.uiGroupBox1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiGroupBox1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.uiGroupBox1.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiGroupBox1.Size = new System.Drawing.Size(273, 312);
            this.uiGroupBox1.Style = Sunny.UI.UIStyle.Colorful;
            this.uiGroupBox1.TabIndex = 13;
            this.uiGroupBox1.Text = "Device Information";
            this.uiGroupBox1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiLabel60
            // 
            this.uiLabel60.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel60.IsScaled = false;
            this.uiLabel60.Location = new System.Drawing.Point(136, 252);
            this.uiLabel60.Name = "uiLabel60";
            this.uiLabel60.Size = new System.Drawing.Size(127, 23);
            this.uiLabel60.Style = Sunny.UI.UIStyle.Colorful;
            this.uiLabel60.TabIndex = 19;
            this.uiLabel60.Text = "N/A";
            this.uiLabel60.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel49
            // 
            this.uiLabel49.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel49.IsScaled = false;
            this.uiLabel49.Location = new System.Drawing.Point(14, 252);
            this.uiLabel49.Name = "uiLabel49";
            this.uiLabel49.Size = new System.Drawing.Size(120, 23);
            this.uiLabel49.Style = Sunny.UI.UIStyle.Colorful;
            this.uiLabel49.TabIndex = 18;
            this.uiLabel49.Text = "Device Status:";
            this.uiLabel49.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiComboBox14
            // 
            this.uiComboBox14.DataSource = null;
            this.uiComboBox14.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiComboBox14.FillColor = System.Drawing.Color.White;
            this.uiComboBox14.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiComboBox14.Font = new System.Drawing.Font("Arial", 12F);
            this.uiComboBox14.IsScaled = false;
            this.uiComboBox14.Location = new System.Drawing.Point(142, 170);
            this.uiComboBox14.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiComboBox14.MinimumSize = new System.Drawing.Size(63, 0);
            this.uiComboBox14.Name = "uiComboBox14";
            this.uiComboBox14.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.uiComboBox14.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiComboBox14.Size = new System.Drawing.Size(120, 29);
            this.uiComboBox14.Style = Sunny.UI.UIStyle.Colorful;
            this.uiComboBox14.TabIndex = 17;
            this.uiComboBox14.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiComboBox14.SelectedValueChanged += new System.EventHandler(this.uiComboBox14_SelectedValueChanged);
            // 
            // uiTextBox2
            // 
            this.uiTextBox2.ButtonSymbol = 61761;
            this.uiTextBox2.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox2.Enabled = false;
            this.uiTextBox2.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiTextBox2.Font = new System.Drawing.Font("Arial", 12F);
            this.uiTextBox2.IsScaled = false;
            this.uiTextBox2.Location = new System.Drawing.Point(142, 87);
            this.uiTextBox2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox2.Maximum = 2147483647D;
            this.uiTextBox2.Minimum = -2147483648D;
            this.uiTextBox2.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox2.Name = "uiTextBox2";
            this.uiTextBox2.ReadOnly = true;
            this.uiTextBox2.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiTextBox2.Size = new System.Drawing.Size(120, 29);
            this.uiTextBox2.Style = Sunny.UI.UIStyle.Colorful;
            this.uiTextBox2.TabIndex = 13;
            this.uiTextBox2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiTextBox1
            // 
            this.uiTextBox1.ButtonSymbol = 61761;
            this.uiTextBox1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox1.Enabled = false;
            this.uiTextBox1.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiTextBox1.Font = new System.Drawing.Font("Arial", 12F);
            this.uiTextBox1.IsScaled = false;
            this.uiTextBox1.Location = new System.Drawing.Point(142, 42);
            this.uiTextBox1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox1.Maximum = 2147483647D;
            this.uiTextBox1.Minimum = -2147483648D;
            this.uiTextBox1.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox1.Name = "uiTextBox1";
            this.uiTextBox1.ReadOnly = true;
            this.uiTextBox1.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiTextBox1.Size = new System.Drawing.Size(120, 29);
            this.uiTextBox1.Style = Sunny.UI.UIStyle.Colorful;
            this.uiTextBox1.TabIndex = 13;
            this.uiTextBox1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel1
            // 
            this.uiLabel1.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel1.IsScaled = false;
            this.uiLabel1.Location = new System.Drawing.Point(14, 45);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(120, 23);
            this.uiLabel1.Style = Sunny.UI.UIStyle.Colorful;
            this.uiLabel1.TabIndex = 0;
            this.uiLabel1.Text = "Device ID:";
            this.uiLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel6
            // 
            this.uiLabel6.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel6.IsScaled = false;
            this.uiLabel6.Location = new System.Drawing.Point(187, 216);
            this.uiLabel6.Name = "uiLabel6";
            this.uiLabel6.Size = new System.Drawing.Size(54, 23);
            this.uiLabel6.Style = Sunny.UI.UIStyle.Colorful;
            this.uiLabel6.TabIndex = 12;
            this.uiLabel6.Text = "100%";
            this.uiLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiBattery1
            // 
            this.uiBattery1.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiBattery1.Font = new System.Drawing.Font("Arial", 12F);
            this.uiBattery1.IsScaled = false;
            this.uiBattery1.Location = new System.Drawing.Point(135, 215);
            this.uiBattery1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiBattery1.Name = "uiBattery1";
            this.uiBattery1.Size = new System.Drawing.Size(48, 24);
            this.uiBattery1.Style = Sunny.UI.UIStyle.Colorful;
            this.uiBattery1.TabIndex = 11;
            this.uiBattery1.Text = "uiBattery1";
            // 
            // uiLabel3
            // 
            this.uiLabel3.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel3.IsScaled = false;
            this.uiLabel3.Location = new System.Drawing.Point(14, 89);
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.Size = new System.Drawing.Size(120, 23);
            this.uiLabel3.Style = Sunny.UI.UIStyle.Colorful;
            this.uiLabel3.TabIndex = 2;
            this.uiLabel3.Text = "Device Model:";
            this.uiLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel5
            // 
            this.uiLabel5.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel5.IsScaled = false;
            this.uiLabel5.Location = new System.Drawing.Point(14, 133);
            this.uiLabel5.Name = "uiLabel5";
            this.uiLabel5.Size = new System.Drawing.Size(148, 23);
            this.uiLabel5.Style = Sunny.UI.UIStyle.Colorful;
            this.uiLabel5.TabIndex = 4;
            this.uiLabel5.Text = "Recording Type:";
            this.uiLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel2
            // 
            this.uiLabel2.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel2.IsScaled = false;
            this.uiLabel2.Location = new System.Drawing.Point(14, 170);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new System.Drawing.Size(120, 23);
            this.uiLabel2.Style = Sunny.UI.UIStyle.Colorful;
            this.uiLabel2.TabIndex = 7;
            this.uiLabel2.Text = "Sensor Type:";
            this.uiLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel4
            // 
            this.uiLabel4.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel4.IsScaled = false;
            this.uiLabel4.Location = new System.Drawing.Point(14, 214);
            this.uiLabel4.Name = "uiLabel4";
            this.uiLabel4.Size = new System.Drawing.Size(120, 23);
            this.uiLabel4.Style = Sunny.UI.UIStyle.Colorful;
            this.uiLabel4.TabIndex = 7;
            this.uiLabel4.Text = "Battery Level:";
            this.uiLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Interval = 1000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // timer3
            // 
            this.timer3.Interval = 1000;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // timer4
            // 
            this.timer4.Interval = 800;
            this.timer4.Tick += new System.EventHandler(this.timer4_Tick);
            // 
            // timer5
            // 
            this.timer5.Interval = 5000;
            this.timer5.Tick += new System.EventHandler(this.timer5_Tick);
            // 
            // uiTextBox4
            // 
            this.uiTextBox4.ButtonSymbol = 61761;
            this.uiTextBox4.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox4.Enabled = false;
            this.uiTextBox4.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiTextBox4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox4.IsScaled = false;
            this.uiTextBox4.Location = new System.Drawing.Point(142, 127);
            this.uiTextBox4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox4.Maximum = 2147483647D;
            this.uiTextBox4.Minimum = -2147483648D;
            this.uiTextBox4.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox4.Name = "uiTextBox4";
            this.uiTextBox4.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiTextBox4.Size = new System.Drawing.Size(120, 29);
            this.uiTextBox4.Style = Sunny.UI.UIStyle.Colorful;
            this.uiTextBox4.TabIndex = 20;
            this.uiTextBox4.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // IndexEn
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1920, 900);
            this.Controls.Add(this.uiPanel1);
            this.Name = "IndexEn";
            this.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.Style = Sunny.UI.UIStyle.Colorful;
            this.Symbol = 261930;
            this.Text = "Index";
            this.uiPanel1.ResumeLayout(false);
            this.uiGroupBox6.ResumeLayout(false);
            this.uiTableLayoutPanel1.ResumeLayout(false);
            this.uiPanel2.ResumeLayout(false);
            this.uiPanel3.ResumeLayout(false);
            this.uiPanel4.ResumeLayout(false);
            this.uiPanel5.ResumeLayout(false);
            this.uiPanel6.ResumeLayout(false);
            this.uiPanel7.ResumeLayout(false);
            this.uiPanel8.ResumeLayout(false);
            this.uiPanel9.ResumeLayout(false);
            this.uiPanel10.ResumeLayout(false);
            this.uiPanel11.ResumeLayout(false);
            this.uiPanel12.ResumeLayout(false);
            this.uiPanel13.ResumeLayout(false);
            this.uiPanel14.ResumeLayout(false);
            this.uiPanel15.ResumeLayout(false);
            this.uiPanel16.ResumeLayout(false);
            this.uiPanel17.ResumeLayout(false);
            this.uiPanel18.ResumeLayout(false);
            this.uiPanel19.ResumeLayout(false);
            this.uiGroupBox5.ResumeLayout(false);
            this.uiGroupBox4.ResumeLayout(false);
            this.uiGroupBox3.ResumeLayout(false);
            this.uiGroupBox2.ResumeLayout(false);
            this.uiGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
