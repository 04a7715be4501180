namespace Sunny.UI.Demo
{
    partial class IndexEn
    {
        private void InitializeAlarmRows()
        {
            this.uiPanel5.TabIndex = 2;
            this.uiPanel5.Text = null;
            this.uiPanel5.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiRadioButton15
            // 
            this.uiRadioButton15.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiRadioButton15.Enabled = false;
            this.uiRadioButton15.Font = new System.Drawing.Font("Arial", 12F);
            this.uiRadioButton15.GroupIndex = 7;
            this.uiRadioButton15.IsScaled = false;
            this.uiRadioButton15.Location = new System.Drawing.Point(253, 2);
            this.uiRadioButton15.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiRadioButton15.Name = "uiRadioButton15";
            this.uiRadioButton15.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.uiRadioButton15.RadioButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiRadioButton15.Size = new System.Drawing.Size(130, 29);
            this.uiRadioButton15.Style = Sunny.UI.UIStyle.Custom;
            this.uiRadioButton15.TabIndex = 2;
            this.uiRadioButton15.Text = "Humidity";
            this.uiRadioButton15.CheckedChanged += new System.EventHandler(this.uiRadioButton_CheckedChanged);
            // 
            // uiRadioButton16
            // 
            this.uiRadioButton16.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiRadioButton16.Enabled = false;
            this.uiRadioButton16.Font = new System.Drawing.Font("Arial", 12F);
            this.uiRadioButton16.GroupIndex = 7;
            this.uiRadioButton16.IsScaled = false;
            this.uiRadioButton16.Location = new System.Drawing.Point(99, 2);
            this.uiRadioButton16.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiRadioButton16.Name = "uiRadioButton16";
            this.uiRadioButton16.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.uiRadioButton16.RadioButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiRadioButton16.Size = new System.Drawing.Size(130, 29);
            this.uiRadioButton16.Style = Sunny.UI.UIStyle.Custom;
            this.uiRadioButton16.TabIndex = 2;
            this.uiRadioButton16.Text = "Temperature";
            this.uiRadioButton16.CheckedChanged += new System.EventHandler(this.uiRadioButton_CheckedChanged);
            // 
            // uiCheckBox3
            // 
            this.uiCheckBox3.CheckBoxColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiCheckBox3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiCheckBox3.Font = new System.Drawing.Font("Arial", 12F);
            this.uiCheckBox3.IsScaled = false;
            this.uiCheckBox3.Location = new System.Drawing.Point(0, 3);
            this.uiCheckBox3.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiCheckBox3.Name = "uiCheckBox3";
            this.uiCheckBox3.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.uiCheckBox3.Size = new System.Drawing.Size(90, 28);
            this.uiCheckBox3.Style = Sunny.UI.UIStyle.Custom;
            this.uiCheckBox3.TabIndex = 1;
            this.uiCheckBox3.Text = "H1:";
            this.uiCheckBox3.CheckedChanged += new System.EventHandler(this.uiCheckBox3_CheckedChanged);
            // 
            // uiPanel6
            // 
            this.uiPanel6.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiPanel6.Controls.Add(this.uiRadioButton17);
            this.uiPanel6.Controls.Add(this.uiRadioButton18);
            this.uiPanel6.Controls.Add(this.uiCheckBox4);
            this.uiPanel6.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiPanel6.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiPanel6.Font = new System.Drawing.Font("Arial", 12F);
            this.uiPanel6.IsScaled = false;
            this.uiPanel6.Location = new System.Drawing.Point(2, 162);
            this.uiPanel6.Margin = new System.Windows.Forms.Padding(1);
            this.uiPanel6.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel6.Name = "uiPanel6";
            this.uiPanel6.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiPanel6.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.uiPanel6.Size = new System.Drawing.Size(398, 37);
            this.uiPanel6.Style = Sunny.UI.UIStyle.Custom;
            this.uiPanel6.TabIndex = 2;
            this.uiPanel6.Text = null;
            this.uiPanel6.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiRadioButton17
            // 
            this.uiRadioButton17.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiRadioButton17.Enabled = false;
            this.uiRadioButton17.Font = new System.Drawing.Font("Arial", 12F);
            this.uiRadioButton17.GroupIndex = 8;
            this.uiRadioButton17.IsScaled = false;
            this.uiRadioButton17.Location = new System.Drawing.Point(253, 2);
            this.uiRadioButton17.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiRadioButton17.Name = "uiRadioButton17";
            this.uiRadioButton17.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.uiRadioButton17.RadioButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiRadioButton17.Size = new System.Drawing.Size(130, 29);
            this.uiRadioButton17.Style = Sunny.UI.UIStyle.Custom;
            this.uiRadioButton17.TabIndex = 2;
            this.uiRadioButton17.Text = "Humidity";
            this.uiRadioButton17.CheckedChanged += new System.EventHandler(this.uiRadioButton_CheckedChanged);
            // 
            // uiRadioButton18
            // 
            this.uiRadioButton18.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiRadioButton18.Enabled = false;
            this.uiRadioButton18.Font = new System.Drawing.Font("Arial", 12F);
            this.uiRadioButton18.GroupIndex = 8;
            this.uiRadioButton18.IsScaled = false;
            this.uiRadioButton18.Location = new System.Drawing.Point(99, 4);
            this.uiRadioButton18.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiRadioButton18.Name = "uiRadioButton18";
            this.uiRadioButton18.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.uiRadioButton18.RadioButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiRadioButton18.Size = new System.Drawing.Size(130, 29);
            this.uiRadioButton18.Style = Sunny.UI.UIStyle.Custom;
            this.uiRadioButton18.TabIndex = 2;
            this.uiRadioButton18.Text = "Temperature";
            this.uiRadioButton18.CheckedChanged += new System.EventHandler(this.uiRadioButton_CheckedChanged);
            // 
            // uiCheckBox4
            // 
            this.uiCheckBox4.CheckBoxColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiCheckBox4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiCheckBox4.Font = new System.Drawing.Font("Arial", 12F);
            this.uiCheckBox4.IsScaled = false;
            this.uiCheckBox4.Location = new System.Drawing.Point(0, 4);
            this.uiCheckBox4.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiCheckBox4.Name = "uiCheckBox4";
            this.uiCheckBox4.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.uiCheckBox4.Size = new System.Drawing.Size(90, 28);
            this.uiCheckBox4.Style = Sunny.UI.UIStyle.Custom;
            this.uiCheckBox4.TabIndex = 1;
            this.uiCheckBox4.Text = "L1:";
            this.uiCheckBox4.CheckedChanged += new System.EventHandler(this.uiCheckBox4_CheckedChanged);
            // 
            // uiPanel7
            // 
            this.uiPanel7.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiPanel7.Controls.Add(this.uiRadioButton19);
            this.uiPanel7.Controls.Add(this.uiRadioButton20);
            this.uiPanel7.Controls.Add(this.uiCheckBox5);
            this.uiPanel7.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiPanel7.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiPanel7.Font = new System.Drawing.Font("Arial", 12F);
            this.uiPanel7.IsScaled = false;
            this.uiPanel7.Location = new System.Drawing.Point(2, 202);
            this.uiPanel7.Margin = new System.Windows.Forms.Padding(1);
            this.uiPanel7.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel7.Name = "uiPanel7";
            this.uiPanel7.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiPanel7.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.uiPanel7.Size = new System.Drawing.Size(398, 37);
            this.uiPanel7.Style = Sunny.UI.UIStyle.Custom;
            this.uiPanel7.TabIndex = 2;
            this.uiPanel7.Text = null;
            this.uiPanel7.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiRadioButton19
            // 
            this.uiRadioButton19.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiRadioButton19.Enabled = false;
            this.uiRadioButton19.Font = new System.Drawing.Font("Arial", 12F);
            this.uiRadioButton19.GroupIndex = 9;
            this.uiRadioButton19.IsScaled = false;
            this.uiRadioButton19.Location = new System.Drawing.Point(253, 1);
            this.uiRadioButton19.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiRadioButton19.Name = "uiRadioButton19";
            this.uiRadioButton19.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.uiRadioButton19.RadioButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiRadioButton19.Size = new System.Drawing.Size(130, 29);
            this.uiRadioButton19.Style = Sunny.UI.UIStyle.Custom;
            this.uiRadioButton19.TabIndex = 2;
            this.uiRadioButton19.Text = "Humidity";
            this.uiRadioButton19.CheckedChanged += new System.EventHandler(this.uiRadioButton_CheckedChanged);
            // 
            // uiRadioButton20
            // 
            this.uiRadioButton20.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiRadioButton20.Enabled = false;
            this.uiRadioButton20.Font = new System.Drawing.Font("Arial", 12F);
            this.uiRadioButton20.GroupIndex = 9;
            this.uiRadioButton20.IsScaled = false;
            this.uiRadioButton20.Location = new System.Drawing.Point(99, 3);
            this.uiRadioButton20.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiRadioButton20.Name = "uiRadioButton20";
            this.uiRadioButton20.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.uiRadioButton20.RadioButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiRadioButton20.Size = new System.Drawing.Size(130, 29);
            this.uiRadioButton20.Style = Sunny.UI.UIStyle.Custom;
            this.uiRadioButton20.TabIndex = 2;
            this.uiRadioButton20.Text = "Temperature";
            this.uiRadioButton20.CheckedChanged += new System.EventHandler(this.uiRadioButton_CheckedChanged);
            // 
            // uiCheckBox5
            // 
            this.uiCheckBox5.CheckBoxColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiCheckBox5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiCheckBox5.Enabled = false;
            this.uiCheckBox5.Font = new System.Drawing.Font("Arial", 12F);
            this.uiCheckBox5.IsScaled = false;
            this.uiCheckBox5.Location = new System.Drawing.Point(0, 3);
            this.uiCheckBox5.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiCheckBox5.Name = "uiCheckBox5";
            this.uiCheckBox5.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.uiCheckBox5.Size = new System.Drawing.Size(90, 28);
            this.uiCheckBox5.Style = Sunny.UI.UIStyle.Custom;
            this.uiCheckBox5.TabIndex = 1;
            this.uiCheckBox5.Text = "L2:";
            this.uiCheckBox5.CheckedChanged += new System.EventHandler(this.uiCheckBox5_CheckedChanged);
            // 
            // uiPanel8
            // 
            this.uiPanel8.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiPanel8.Controls.Add(this.uiRadioButton21);
            this.uiPanel8.Controls.Add(this.uiRadioButton22);
            this.uiPanel8.Controls.Add(this.uiCheckBox6);
            this.uiPanel8.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiPanel8.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiPanel8.Font = new System.Drawing.Font("Arial", 12F);
            this.uiPanel8.IsScaled = false;
            this.uiPanel8.Location = new System.Drawing.Point(2, 242);
            this.uiPanel8.Margin = new System.Windows.Forms.Padding(1);
            this.uiPanel8.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel8.Name = "uiPanel8";
            this.uiPanel8.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiPanel8.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.uiPanel8.Size = new System.Drawing.Size(398, 43);
            this.uiPanel8.Style = Sunny.UI.UIStyle.Custom;
            this.uiPanel8.TabIndex = 2;
            this.uiPanel8.Text = null;
            this.uiPanel8.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiRadioButton21
            // 
            this.uiRadioButton21.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiRadioButton21.Enabled = false;
            this.uiRadioButton21.Font = new System.Drawing.Font("Arial", 12F);
            this.uiRadioButton21.GroupIndex = 10;
            this.uiRadioButton21.IsScaled = false;
            this.uiRadioButton21.Location = new System.Drawing.Point(253, 3);
            this.uiRadioButton21.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiRadioButton21.Name = "uiRadioButton21";
            this.uiRadioButton21.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.uiRadioButton21.RadioButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiRadioButton21.Size = new System.Drawing.Size(130, 29);
            this.uiRadioButton21.Style = Sunny.UI.UIStyle.Custom;
            this.uiRadioButton21.TabIndex = 2;
            this.uiRadioButton21.Text = "Humidity";
            this.uiRadioButton21.CheckedChanged += new System.EventHandler(this.uiRadioButton_CheckedChanged);
            // 
            // uiRadioButton22
            // 
            this.uiRadioButton22.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiRadioButton22.Enabled = false;
            this.uiRadioButton22.Font = new System.Drawing.Font("Arial", 12F);
            this.uiRadioButton22.GroupIndex = 10;
            this.uiRadioButton22.IsScaled = false;
            this.uiRadioButton22.Location = new System.Drawing.Point(99, 5);
            this.uiRadioButton22.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiRadioButton22.Name = "uiRadioButton22";
            this.uiRadioButton22.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.uiRadioButton22.RadioButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiRadioButton22.Size = new System.Drawing.Size(130, 29);
            this.uiRadioButton22.Style = Sunny.UI.UIStyle.Custom;
            this.uiRadioButton22.TabIndex = 2;
            this.uiRadioButton22.Text = "Temperature";
            this.uiRadioButton22.CheckedChanged += new System.EventHandler(this.uiRadioButton_CheckedChanged);
            // 
            // uiCheckBox6
            // 
            this.uiCheckBox6.CheckBoxColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiCheckBox6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiCheckBox6.Enabled = false;
            this.uiCheckBox6.Font = new System.Drawing.Font("Arial", 12F);
            this.uiCheckBox6.IsScaled = false;
            this.uiCheckBox6.Location = new System.Drawing.Point(0, 3);
            this.uiCheckBox6.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiCheckBox6.Name = "uiCheckBox6";
            this.uiCheckBox6.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.uiCheckBox6.Size = new System.Drawing.Size(90, 28);
            this.uiCheckBox6.Style = Sunny.UI.UIStyle.Custom;
            this.uiCheckBox6.TabIndex = 1;
            this.uiCheckBox6.Text = "L3:";
            this.uiCheckBox6.CheckedChanged += new System.EventHandler(this.uiCheckBox6_CheckedChanged);
            // 
            // uiComboBox5
            // 
            this.uiComboBox5.DataSource = null;
            this.uiComboBox5.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiComboBox5.Enabled = false;
            this.uiComboBox5.FillColor = System.Drawing.Color.White;
            this.uiComboBox5.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiComboBox5.Font = new System.Drawing.Font("Arial", 12F);
            this.uiComboBox5.IsScaled = false;
            this.uiComboBox5.Location = new System.Drawing.Point(569, 86);
            this.uiComboBox5.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiComboBox5.MinimumSize = new System.Drawing.Size(63, 0);
            this.uiComboBox5.Name = "uiComboBox5";
            this.uiComboBox5.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.uiComboBox5.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiComboBox5.Size = new System.Drawing.Size(150, 29);
            this.uiComboBox5.Style = Sunny.UI.UIStyle.Custom;
            this.uiComboBox5.TabIndex = 15;
            this.uiComboBox5.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiComboBox6
            // 
            this.uiComboBox6.DataSource = null;
            this.uiComboBox6.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiComboBox6.Enabled = false;
            this.uiComboBox6.FillColor = System.Drawing.Color.White;
            this.uiComboBox6.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiComboBox6.Font = new System.Drawing.Font("Arial", 12F);
            this.uiComboBox6.IsScaled = false;
            this.uiComboBox6.Location = new System.Drawing.Point(569, 126);
            this.uiComboBox6.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiComboBox6.MinimumSize = new System.Drawing.Size(63, 0);
            this.uiComboBox6.Name = "uiComboBox6";
            this.uiComboBox6.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.uiComboBox6.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiComboBox6.Size = new System.Drawing.Size(150, 29);
            this.uiComboBox6.Style = Sunny.UI.UIStyle.Custom;
            this.uiComboBox6.TabIndex = 15;
            this.uiComboBox6.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiComboBox7
            // 
            this.uiComboBox7.DataSource = null;
            this.uiComboBox7.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiComboBox7.Enabled = false;
            this.uiComboBox7.FillColor = System.Drawing.Color.White;
            this.uiComboBox7.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiComboBox7.Font = new System.Drawing.Font("Arial", 12F);
            this.uiComboBox7.IsScaled = false;
            this.uiComboBox7.Location = new System.Drawing.Point(569, 166);
            this.uiComboBox7.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiComboBox7.MinimumSize = new System.Drawing.Size(63, 0);
            this.uiComboBox7.Name = "uiComboBox7";
            this.uiComboBox7.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.uiComboBox7.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiComboBox7.Size = new System.Drawing.Size(150, 29);
            this.uiComboBox7.Style = Sunny.UI.UIStyle.Custom;
            this.uiComboBox7.TabIndex = 15;
            this.uiComboBox7.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiComboBox8
            // 
            this.uiComboBox8.DataSource = null;
            this.uiComboBox8.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiComboBox8.Enabled = false;
            this.uiComboBox8.FillColor = System.Drawing.Color.White;
            this.uiComboBox8.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiComboBox8.Font = new System.Drawing.Font("Arial", 12F);
            this.uiComboBox8.IsScaled = false;
            this.uiComboBox8.Location = new System.Drawing.Point(569, 206);
            this.uiComboBox8.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiComboBox8.MinimumSize = new System.Drawing.Size(63, 0);
            this.uiComboBox8.Name = "uiComboBox8";
            this.uiComboBox8.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.uiComboBox8.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiComboBox8.Size = new System.Drawing.Size(150, 29);
            this.uiComboBox8.Style = Sunny.UI.UIStyle.Custom;
            this.uiComboBox8.TabIndex = 15;
            this.uiComboBox8.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiComboBox9
            // 
            this.uiComboBox9.DataSource = null;
            this.uiComboBox9.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiComboBox9.Enabled = false;
            this.uiComboBox9.FillColor = System.Drawing.Color.White;
            this.uiComboBox9.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiComboBox9.Font = new System.Drawing.Font("Arial", 12F);
            this.uiComboBox9.IsScaled = false;
            this.uiComboBox9.Location = new System.Drawing.Point(569, 246);
            this.uiComboBox9.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiComboBox9.MinimumSize = new System.Drawing.Size(63, 0);
            this.uiComboBox9.Name = "uiComboBox9";
            this.uiComboBox9.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.uiComboBox9.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiComboBox9.Size = new System.Drawing.Size(150, 29);
            this.uiComboBox9.Style = Sunny.UI.UIStyle.Custom;
            this.uiComboBox9.TabIndex = 15;
            this.uiComboBox9.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiPanel9
            // 
            this.uiPanel9.Controls.Add(this.uiTextBox21);
            this.uiPanel9.Controls.Add(this.uiLabel50);
            this.uiPanel9.Controls.Add(this.uiLabel51);
            this.uiPanel9.Controls.Add(this.uiTextBox22);
            this.uiPanel9.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiPanel9.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiPanel9.Font = new System.Drawing.Font("Arial", 12F);
            this.uiPanel9.IsScaled = false;
            this.uiPanel9.Location = new System.Drawing.Point(747, 82);
            this.uiPanel9.Margin = new System.Windows.Forms.Padding(1);
            this.uiPanel9.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel9.Name = "uiPanel9";
            this.uiPanel9.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiPanel9.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.uiPanel9.Size = new System.Drawing.Size(198, 37);
            this.uiPanel9.Style = Sunny.UI.UIStyle.Custom;
            this.uiPanel9.TabIndex = 14;
            this.uiPanel9.Text = null;
            this.uiPanel9.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiTextBox21
            // 
            this.uiTextBox21.ButtonSymbol = 61761;
            this.uiTextBox21.CanEmpty = true;
            this.uiTextBox21.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox21.Enabled = false;
            this.uiTextBox21.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiTextBox21.Font = new System.Drawing.Font("Arial", 12F);
            this.uiTextBox21.IsScaled = false;
            this.uiTextBox21.Location = new System.Drawing.Point(109, 5);
            this.uiTextBox21.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox21.Maximum = 2147483647D;
            this.uiTextBox21.MaxLength = 3;
            this.uiTextBox21.Minimum = -2147483648D;
            this.uiTextBox21.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox21.Name = "uiTextBox21";
            this.uiTextBox21.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiTextBox21.Size = new System.Drawing.Size(47, 29);
            this.uiTextBox21.Style = Sunny.UI.UIStyle.Custom;
            this.uiTextBox21.TabIndex = 13;
            this.uiTextBox21.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox21.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            this.uiTextBox21.Leave += new System.EventHandler(this.uiTextBox_Leave2);
            this.uiTextBox21.Enter += new System.EventHandler(this.uiTextBox_Enter);
            // 
            // uiLabel50
            // 
            this.uiLabel50.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel50.IsScaled = false;
            this.uiLabel50.Location = new System.Drawing.Point(160, 8);
            this.uiLabel50.Name = "uiLabel50";
            this.uiLabel50.Size = new System.Drawing.Size(41, 23);
            this.uiLabel50.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel50.TabIndex = 0;
            this.uiLabel50.Text = "M";
            this.uiLabel50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel51
            // 
            this.uiLabel51.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel51.IsScaled = false;
            this.uiLabel51.Location = new System.Drawing.Point(52, 8);
            this.uiLabel51.Name = "uiLabel51";
            this.uiLabel51.Size = new System.Drawing.Size(41, 23);
            this.uiLabel51.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel51.TabIndex = 0;
            this.uiLabel51.Text = "H";
            this.uiLabel51.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiTextBox22
            // 
            this.uiTextBox22.ButtonSymbol = 61761;
            this.uiTextBox22.CanEmpty = true;
            this.uiTextBox22.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox22.Enabled = false;
            this.uiTextBox22.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiTextBox22.Font = new System.Drawing.Font("Arial", 12F);
            this.uiTextBox22.IsScaled = false;
            this.uiTextBox22.Location = new System.Drawing.Point(3, 5);
            this.uiTextBox22.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox22.Maximum = 2147483647D;
            this.uiTextBox22.MaxLength = 3;
            this.uiTextBox22.Minimum = -2147483648D;
            this.uiTextBox22.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox22.Name = "uiTextBox22";
            this.uiTextBox22.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiTextBox22.Size = new System.Drawing.Size(47, 29);
            this.uiTextBox22.Style = Sunny.UI.UIStyle.Custom;
            this.uiTextBox22.TabIndex = 13;
            this.uiTextBox22.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox22.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            this.uiTextBox22.Leave += new System.EventHandler(this.uiTextBox_Leave2);
            this.uiTextBox22.Enter += new System.EventHandler(this.uiTextBox_Enter);
            // 
            // uiPanel10
            // 
            this.uiPanel10.Controls.Add(this.uiTextBox23);
            this.uiPanel10.Controls.Add(this.uiLabel52);
            this.uiPanel10.Controls.Add(this.uiLabel53);
            this.uiPanel10.Controls.Add(this.uiTextBox24);
            this.uiPanel10.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiPanel10.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiPanel10.Font = new System.Drawing.Font("Arial", 12F);
            this.uiPanel10.IsScaled = false;
            this.uiPanel10.Location = new System.Drawing.Point(747, 122);
            this.uiPanel10.Margin = new System.Windows.Forms.Padding(1);
            this.uiPanel10.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel10.Name = "uiPanel10";
            this.uiPanel10.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiPanel10.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.uiPanel10.Size = new System.Drawing.Size(198, 37);
            this.uiPanel10.Style = Sunny.UI.UIStyle.Custom;
            this.uiPanel10.TabIndex = 14;
            this.uiPanel10.Text = null;
            this.uiPanel10.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiTextBox23
            // 
            this.uiTextBox23.ButtonSymbol = 61761;
            this.uiTextBox23.CanEmpty = true;
            this.uiTextBox23.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox23.Enabled = false;
            this.uiTextBox23.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiTextBox23.Font = new System.Drawing.Font("Arial", 12F);
            this.uiTextBox23.IsScaled = false;
            this.uiTextBox23.Location = new System.Drawing.Point(109, 5);
            this.uiTextBox23.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox23.Maximum = 2147483647D;
            this.uiTextBox23.MaxLength = 3;
            this.uiTextBox23.Minimum = -2147483648D;
            this.uiTextBox23.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox23.Name = "uiTextBox23";
            this.uiTextBox23.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiTextBox23.Size = new System.Drawing.Size(47, 29);
            this.uiTextBox23.Style = Sunny.UI.UIStyle.Custom;
            this.uiTextBox23.TabIndex = 13;
            this.uiTextBox23.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox23.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            this.uiTextBox23.Leave += new System.EventHandler(this.uiTextBox_Leave2);
            this.uiTextBox23.Enter += new System.EventHandler(this.uiTextBox_Enter);
            // 
            // uiLabel52
            // 
            this.uiLabel52.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel52.IsScaled = false;
            this.uiLabel52.Location = new System.Drawing.Point(160, 8);
            this.uiLabel52.Name = "uiLabel52";
            this.uiLabel52.Size = new System.Drawing.Size(41, 23);
            this.uiLabel52.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel52.TabIndex = 0;
            this.uiLabel52.Text = "M";
            this.uiLabel52.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel53
            // 
            this.uiLabel53.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel53.IsScaled = false;
            this.uiLabel53.Location = new System.Drawing.Point(52, 8);
            this.uiLabel53.Name = "uiLabel53";
            this.uiLabel53.Size = new System.Drawing.Size(41, 23);
            this.uiLabel53.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel53.TabIndex = 0;
            this.uiLabel53.Text = "H";
            this.uiLabel53.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiTextBox24
            // 
            this.uiTextBox24.ButtonSymbol = 61761;
            this.uiTextBox24.CanEmpty = true;
            this.uiTextBox24.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox24.Enabled = false;
            this.uiTextBox24.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiTextBox24.Font = new System.Drawing.Font("Arial", 12F);
            this.uiTextBox24.IsScaled = false;
            this.uiTextBox24.Location = new System.Drawing.Point(3, 5);
            this.uiTextBox24.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox24.Maximum = 2147483647D;
            this.uiTextBox24.MaxLength = 3;
            this.uiTextBox24.Minimum = -2147483648D;
            this.uiTextBox24.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox24.Name = "uiTextBox24";
            this.uiTextBox24.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiTextBox24.Size = new System.Drawing.Size(47, 29);
            this.uiTextBox24.Style = Sunny.UI.UIStyle.Custom;
            this.uiTextBox24.TabIndex = 13;
            this.uiTextBox24.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox24.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            this.uiTextBox24.Leave += new System.EventHandler(this.uiTextBox_Leave2);
            this.uiTextBox24.Enter += new System.EventHandler(this.uiTextBox_Enter);
            // 
            // uiPanel11
            // 
            this.uiPanel11.Controls.Add(this.uiTextBox25);
            this.uiPanel11.Controls.Add(this.uiLabel54);
            this.uiPanel11.Controls.Add(this.uiLabel55);
            this.uiPanel11.Controls.Add(this.uiTextBox26);
            this.uiPanel11.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiPanel11.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiPanel11.Font = new System.Drawing.Font("Arial", 12F);
            this.uiPanel11.IsScaled = false;
            this.uiPanel11.Location = new System.Drawing.Point(747, 162);
            this.uiPanel11.Margin = new System.Windows.Forms.Padding(1);
            this.uiPanel11.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel11.Name = "uiPanel11";
            this.uiPanel11.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiPanel11.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.uiPanel11.Size = new System.Drawing.Size(198, 37);
            this.uiPanel11.Style = Sunny.UI.UIStyle.Custom;
            this.uiPanel11.TabIndex = 14;
            this.uiPanel11.Text = null;
            this.uiPanel11.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiTextBox25
            // 
            this.uiTextBox25.ButtonSymbol = 61761;
            this.uiTextBox25.CanEmpty = true;
            this.uiTextBox25.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox25.Enabled = false;
            this.uiTextBox25.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiTextBox25.Font = new System.Drawing.Font("Arial", 12F);
            this.uiTextBox25.IsScaled = false;
            this.uiTextBox25.Location = new System.Drawing.Point(109, 5);
            this.uiTextBox25.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox25.Maximum = 2147483647D;
            this.uiTextBox25.MaxLength = 3;
            this.uiTextBox25.Minimum = -2147483648D;
            this.uiTextBox25.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox25.Name = "uiTextBox25";
            this.uiTextBox25.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiTextBox25.Size = new System.Drawing.Size(47, 29);
            this.uiTextBox25.Style = Sunny.UI.UIStyle.Custom;
            this.uiTextBox25.TabIndex = 13;
            this.uiTextBox25.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox25.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            this.uiTextBox25.Leave += new System.EventHandler(this.uiTextBox_Leave2);
            this.uiTextBox25.Enter += new System.EventHandler(this.uiTextBox_Enter);
            // 
            // uiLabel54
            // 
            this.uiLabel54.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel54.IsScaled = false;
            this.uiLabel54.Location = new System.Drawing.Point(160, 8);
            this.uiLabel54.Name = "uiLabel54";
            this.uiLabel54.Size = new System.Drawing.Size(41, 23);
            this.uiLabel54.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel54.TabIndex = 0;
            this.uiLabel54.Text = "M";
            this.uiLabel54.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel55
            // 
            this.uiLabel55.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel55.IsScaled = false;
            this.uiLabel55.Location = new System.Drawing.Point(52, 8);
            this.uiLabel55.Name = "uiLabel55";
            this.uiLabel55.Size = new System.Drawing.Size(41, 23);
            this.uiLabel55.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel55.TabIndex = 0;
            this.uiLabel55.Text = "H";
            this.uiLabel55.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiTextBox26
            // 
            this.uiTextBox26.ButtonSymbol = 61761;
            this.uiTextBox26.CanEmpty = true;
            this.uiTextBox26.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox26.Enabled = false;
            this.uiTextBox26.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiTextBox26.Font = new System.Drawing.Font("Arial", 12F);
            this.uiTextBox26.IsScaled = false;
            this.uiTextBox26.Location = new System.Drawing.Point(3, 5);
            this.uiTextBox26.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox26.Maximum = 2147483647D;
            this.uiTextBox26.MaxLength = 3;
            this.uiTextBox26.Minimum = -2147483648D;
            this.uiTextBox26.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox26.Name = "uiTextBox26";
            this.uiTextBox26.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiTextBox26.Size = new System.Drawing.Size(47, 29);
            this.uiTextBox26.Style = Sunny.UI.UIStyle.Custom;
            this.uiTextBox26.TabIndex = 13;
            this.uiTextBox26.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox26.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            this.uiTextBox26.Leave += new System.EventHandler(this.uiTextBox_Leave2);
            this.uiTextBox26.Enter += new System.EventHandler(this.uiTextBox_Enter);
            // 
            // uiPanel12
            // 
            this.uiPanel12.Controls.Add(this.uiTextBox27);
            this.uiPanel12.Controls.Add(this.uiLabel56);
            this.uiPanel12.Controls.Add(this.uiLabel57);
            this.uiPanel12.Controls.Add(this.uiTextBox28);
            this.uiPanel12.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiPanel12.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiPanel12.Font = new System.Drawing.Font("Arial", 12F);
            this.uiPanel12.IsScaled = false;
            this.uiPanel12.Location = new System.Drawing.Point(747, 202);
            this.uiPanel12.Margin = new System.Windows.Forms.Padding(1);
            this.uiPanel12.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel12.Name = "uiPanel12";
            this.uiPanel12.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiPanel12.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.uiPanel12.Size = new System.Drawing.Size(198, 37);
            this.uiPanel12.Style = Sunny.UI.UIStyle.Custom;
            this.uiPanel12.TabIndex = 14;
            this.uiPanel12.Text = null;
            this.uiPanel12.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiTextBox27
            // 
            this.uiTextBox27.ButtonSymbol = 61761;
            this.uiTextBox27.CanEmpty = true;
            this.uiTextBox27.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox27.Enabled = false;
            this.uiTextBox27.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiTextBox27.Font = new System.Drawing.Font("Arial", 12F);
            this.uiTextBox27.IsScaled = false;
            this.uiTextBox27.Location = new System.Drawing.Point(109, 5);
            this.uiTextBox27.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox27.Maximum = 2147483647D;
            this.uiTextBox27.MaxLength = 3;
            this.uiTextBox27.Minimum = -2147483648D;
            this.uiTextBox27.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox27.Name = "uiTextBox27";
            this.uiTextBox27.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiTextBox27.Size = new System.Drawing.Size(47, 29);
            this.uiTextBox27.Style = Sunny.UI.UIStyle.Custom;
            this.uiTextBox27.TabIndex = 13;
            this.uiTextBox27.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox27.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            this.uiTextBox27.Leave += new System.EventHandler(this.uiTextBox_Leave2);
            this.uiTextBox27.Enter += new System.EventHandler(this.uiTextBox_Enter);
            // 
            // uiLabel56
            // 
            this.uiLabel56.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel56.IsScaled = false;
            this.uiLabel56.Location = new System.Drawing.Point(160, 8);
            this.uiLabel56.Name = "uiLabel56";
            this.uiLabel56.Size = new System.Drawing.Size(41, 23);
            this.uiLabel56.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel56.TabIndex = 0;
            this.uiLabel56.Text = "M";
            this.uiLabel56.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel57
            // 
            this.uiLabel57.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel57.IsScaled = false;
            this.uiLabel57.Location = new System.Drawing.Point(52, 8);
            this.uiLabel57.Name = "uiLabel57";
            this.uiLabel57.Size = new System.Drawing.Size(41, 23);
            this.uiLabel57.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel57.TabIndex = 0;
            this.uiLabel57.Text = "H";
            this.uiLabel57.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiTextBox28
            // 
            this.uiTextBox28.ButtonSymbol = 61761;
            this.uiTextBox28.CanEmpty = true;
            this.uiTextBox28.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox28.Enabled = false;
            this.uiTextBox28.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiTextBox28.Font = new System.Drawing.Font("Arial", 12F);
            this.uiTextBox28.IsScaled = false;
            this.uiTextBox28.Location = new System.Drawing.Point(3, 5);
            this.uiTextBox28.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox28.Maximum = 2147483647D;
            this.uiTextBox28.MaxLength = 3;
            this.uiTextBox28.Minimum = -2147483648D;
            this.uiTextBox28.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox28.Name = "uiTextBox28";
            this.uiTextBox28.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiTextBox28.Size = new System.Drawing.Size(47, 29);
            this.uiTextBox28.Style = Sunny.UI.UIStyle.Custom;
            this.uiTextBox28.TabIndex = 13;
            this.uiTextBox28.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox28.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            this.uiTextBox28.Leave += new System.EventHandler(this.uiTextBox_Leave2);
            this.uiTextBox28.Enter += new System.EventHandler(this.uiTextBox_Enter);
            // 
            // uiPanel13
            // 
            this.uiPanel13.Controls.Add(this.uiTextBox29);
            this.uiPanel13.Controls.Add(this.uiLabel58);
            this.uiPanel13.Controls.Add(this.uiLabel59);
            this.uiPanel13.Controls.Add(this.uiTextBox30);
            this.uiPanel13.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiPanel13.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiPanel13.Font = new System.Drawing.Font("Arial", 12F);
            this.uiPanel13.IsScaled = false;
            this.uiPanel13.Location = new System.Drawing.Point(747, 242);
            this.uiPanel13.Margin = new System.Windows.Forms.Padding(1);
            this.uiPanel13.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel13.Name = "uiPanel13";
            this.uiPanel13.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiPanel13.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.uiPanel13.Size = new System.Drawing.Size(198, 37);
            this.uiPanel13.Style = Sunny.UI.UIStyle.Custom;
            this.uiPanel13.TabIndex = 14;
            this.uiPanel13.Text = null;
            this.uiPanel13.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiTextBox29
            // 
            this.uiTextBox29.ButtonSymbol = 61761;
            this.uiTextBox29.CanEmpty = true;
            this.uiTextBox29.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox29.Enabled = false;
            this.uiTextBox29.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiTextBox29.Font = new System.Drawing.Font("Arial", 12F);
            this.uiTextBox29.IsScaled = false;
            this.uiTextBox29.Location = new System.Drawing.Point(109, 5);
            this.uiTextBox29.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox29.Maximum = 2147483647D;
            this.uiTextBox29.MaxLength = 3;
            this.uiTextBox29.Minimum = -2147483648D;
            this.uiTextBox29.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox29.Name = "uiTextBox29";
            this.uiTextBox29.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiTextBox29.Size = new System.Drawing.Size(47, 29);
            this.uiTextBox29.Style = Sunny.UI.UIStyle.Custom;
            this.uiTextBox29.TabIndex = 13;
            this.uiTextBox29.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox29.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            this.uiTextBox29.Leave += new System.EventHandler(this.uiTextBox_Leave2);
            this.uiTextBox29.Enter += new System.EventHandler(this.uiTextBox_Enter);
            // 
            // uiLabel58
            // 
            this.uiLabel58.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel58.IsScaled = false;
            this.uiLabel58.Location = new System.Drawing.Point(160, 8);
            this.uiLabel58.Name = "uiLabel58";
            this.uiLabel58.Size = new System.Drawing.Size(41, 23);
            this.uiLabel58.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel58.TabIndex = 0;
            this.uiLabel58.Text = "M";
            this.uiLabel58.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel59
            // 
            this.uiLabel59.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel59.IsScaled = false;
            this.uiLabel59.Location = new System.Drawing.Point(52, 8);
            this.uiLabel59.Name = "uiLabel59";
            this.uiLabel59.Size = new System.Drawing.Size(41, 23);
            this.uiLabel59.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel59.TabIndex = 0;
            this.uiLabel59.Text = "H";
            this.uiLabel59.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiTextBox30
            // 
            this.uiTextBox30.ButtonSymbol = 61761;
            this.uiTextBox30.CanEmpty = true;
            this.uiTextBox30.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox30.Enabled = false;
            this.uiTextBox30.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiTextBox30.Font = new System.Drawing.Font("Arial", 12F);
            this.uiTextBox30.IsScaled = false;
            this.uiTextBox30.Location = new System.Drawing.Point(3, 5);
            this.uiTextBox30.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox30.Maximum = 2147483647D;
            this.uiTextBox30.MaxLength = 3;
            this.uiTextBox30.Minimum = -2147483648D;
            this.uiTextBox30.MinimumSize = new System.Drawing.Size(1, 16);
        }
    }
}
