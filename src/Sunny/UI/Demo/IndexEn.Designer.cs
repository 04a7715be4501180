namespace Sunny.UI.Demo
{
    public partial class IndexEn
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.uiPanel1 = new Sunny.UI.UIPanel();
            this.uiRichTextBox2 = new Sunny.UI.UIRichTextBox();
            this.uiButton10 = new Sunny.UI.UIButton();
            this.uiButton9 = new Sunny.UI.UIButton();
            this.uiButton4 = new Sunny.UI.UIButton();
            this.uiButton3 = new Sunny.UI.UIButton();
            this.uiButton1 = new Sunny.UI.UIButton();
            this.uiGroupBox6 = new Sunny.UI.UIGroupBox();
            this.uiTableLayoutPanel1 = new Sunny.UI.UITableLayoutPanel();
            this.uiLabel46 = new Sunny.UI.UILabel();
            this.uiLabel45 = new Sunny.UI.UILabel();
            this.uiLabel41 = new Sunny.UI.UILabel();
            this.uiLabel38 = new Sunny.UI.UILabel();
            this.uiPanel2 = new Sunny.UI.UIPanel();
            this.uiRadioButton12 = new Sunny.UI.UIRadioButton();
            this.uiRadioButton11 = new Sunny.UI.UIRadioButton();
            this.uiCheckBox1 = new Sunny.UI.UICheckBox();
            this.uiPanel3 = new Sunny.UI.UIPanel();
            this.uiTextBox16 = new Sunny.UI.UITextBox();
            this.uiLabel48 = new Sunny.UI.UILabel();
            this.uiLabel47 = new Sunny.UI.UILabel();
            this.uiTextBox15 = new Sunny.UI.UITextBox();
            this.uiComboBox4 = new Sunny.UI.UIComboBox();
            this.uiPanel4 = new Sunny.UI.UIPanel();
            this.uiRadioButton13 = new Sunny.UI.UIRadioButton();
            this.uiRadioButton14 = new Sunny.UI.UIRadioButton();
            this.uiCheckBox2 = new Sunny.UI.UICheckBox();
            this.uiPanel5 = new Sunny.UI.UIPanel();
            this.uiRadioButton15 = new Sunny.UI.UIRadioButton();
            this.uiRadioButton16 = new Sunny.UI.UIRadioButton();
            this.uiCheckBox3 = new Sunny.UI.UICheckBox();
            this.uiPanel6 = new Sunny.UI.UIPanel();
            this.uiRadioButton17 = new Sunny.UI.UIRadioButton();
            this.uiRadioButton18 = new Sunny.UI.UIRadioButton();
            this.uiCheckBox4 = new Sunny.UI.UICheckBox();
            this.uiPanel7 = new Sunny.UI.UIPanel();
            this.uiRadioButton19 = new Sunny.UI.UIRadioButton();
            this.uiRadioButton20 = new Sunny.UI.UIRadioButton();
            this.uiCheckBox5 = new Sunny.UI.UICheckBox();
            this.uiPanel8 = new Sunny.UI.UIPanel();
            this.uiRadioButton21 = new Sunny.UI.UIRadioButton();
            this.uiRadioButton22 = new Sunny.UI.UIRadioButton();
            this.uiCheckBox6 = new Sunny.UI.UICheckBox();
            this.uiComboBox5 = new Sunny.UI.UIComboBox();
            this.uiComboBox6 = new Sunny.UI.UIComboBox();
            this.uiComboBox7 = new Sunny.UI.UIComboBox();
            this.uiComboBox8 = new Sunny.UI.UIComboBox();
            this.uiComboBox9 = new Sunny.UI.UIComboBox();
            this.uiPanel9 = new Sunny.UI.UIPanel();
            this.uiTextBox21 = new Sunny.UI.UITextBox();
            this.uiLabel50 = new Sunny.UI.UILabel();
            this.uiLabel51 = new Sunny.UI.UILabel();
            this.uiTextBox22 = new Sunny.UI.UITextBox();
            this.uiPanel10 = new Sunny.UI.UIPanel();
            this.uiTextBox23 = new Sunny.UI.UITextBox();
            this.uiLabel52 = new Sunny.UI.UILabel();
            this.uiLabel53 = new Sunny.UI.UILabel();
            this.uiTextBox24 = new Sunny.UI.UITextBox();
            this.uiPanel11 = new Sunny.UI.UIPanel();
            this.uiTextBox25 = new Sunny.UI.UITextBox();
            this.uiLabel54 = new Sunny.UI.UILabel();
            this.uiLabel55 = new Sunny.UI.UILabel();
            this.uiTextBox26 = new Sunny.UI.UITextBox();
            this.uiPanel12 = new Sunny.UI.UIPanel();
            this.uiTextBox27 = new Sunny.UI.UITextBox();
            this.uiLabel56 = new Sunny.UI.UILabel();
            this.uiLabel57 = new Sunny.UI.UILabel();
            this.uiTextBox28 = new Sunny.UI.UITextBox();
            this.uiPanel13 = new Sunny.UI.UIPanel();
            this.uiTextBox29 = new Sunny.UI.UITextBox();
            this.uiLabel58 = new Sunny.UI.UILabel();
            this.uiLabel59 = new Sunny.UI.UILabel();
            this.uiTextBox30 = new Sunny.UI.UITextBox();
            this.uiPanel14 = new Sunny.UI.UIPanel();
            this.uiLabel61 = new Sunny.UI.UILabel();
            this.uiTextBox14 = new Sunny.UI.UITextBox();
            this.uiPanel15 = new Sunny.UI.UIPanel();
            this.uiLabel62 = new Sunny.UI.UILabel();
            this.uiTextBox8 = new Sunny.UI.UITextBox();
            this.uiPanel16 = new Sunny.UI.UIPanel();
            this.uiLabel63 = new Sunny.UI.UILabel();
            this.uiTextBox17 = new Sunny.UI.UITextBox();
            this.uiPanel17 = new Sunny.UI.UIPanel();
            this.uiLabel64 = new Sunny.UI.UILabel();
            this.uiTextBox18 = new Sunny.UI.UITextBox();
            this.uiPanel18 = new Sunny.UI.UIPanel();
            this.uiLabel65 = new Sunny.UI.UILabel();
            this.uiTextBox19 = new Sunny.UI.UITextBox();
            this.uiPanel19 = new Sunny.UI.UIPanel();
            this.uiLabel66 = new Sunny.UI.UILabel();
            this.uiTextBox20 = new Sunny.UI.UITextBox();
            this.uiLabel37 = new Sunny.UI.UILabel();
            this.uiLabel39 = new Sunny.UI.UILabel();
            this.uiLabel67 = new Sunny.UI.UILabel();
            this.uiLabel68 = new Sunny.UI.UILabel();
            this.uiLabel69 = new Sunny.UI.UILabel();
            this.uiLabel70 = new Sunny.UI.UILabel();
            this.uiLabel71 = new Sunny.UI.UILabel();
            this.uiLabel72 = new Sunny.UI.UILabel();
            this.uiLabel73 = new Sunny.UI.UILabel();
            this.uiLabel74 = new Sunny.UI.UILabel();
            this.uiLabel75 = new Sunny.UI.UILabel();
            this.uiLabel76 = new Sunny.UI.UILabel();
            this.uiLabel77 = new Sunny.UI.UILabel();
            this.uiLabel78 = new Sunny.UI.UILabel();
            this.uiLabel79 = new Sunny.UI.UILabel();
            this.uiLabel80 = new Sunny.UI.UILabel();
            this.uiLabel81 = new Sunny.UI.UILabel();
            this.uiLabel82 = new Sunny.UI.UILabel();
            this.uiLabel83 = new Sunny.UI.UILabel();
            this.uiLabel84 = new Sunny.UI.UILabel();
            this.uiLabel85 = new Sunny.UI.UILabel();
            this.uiGroupBox5 = new Sunny.UI.UIGroupBox();
            this.uiMarkLabel19 = new Sunny.UI.UIMarkLabel();
            this.uiLabel23 = new Sunny.UI.UILabel();
            this.uiLabel44 = new Sunny.UI.UILabel();
            this.uiLabel29 = new Sunny.UI.UILabel();
            this.uiLabel25 = new Sunny.UI.UILabel();
            this.uiLabel43 = new Sunny.UI.UILabel();
            this.uiLabel30 = new Sunny.UI.UILabel();
            this.uiLabel26 = new Sunny.UI.UILabel();
            this.uiMarkLabel6 = new Sunny.UI.UIMarkLabel();
            this.uiMarkLabel26 = new Sunny.UI.UIMarkLabel();
            this.uiLabel42 = new Sunny.UI.UILabel();
            this.uiLabel31 = new Sunny.UI.UILabel();
            this.uiMarkLabel21 = new Sunny.UI.UIMarkLabel();
            this.uiLabel27 = new Sunny.UI.UILabel();
            this.uiMarkLabel25 = new Sunny.UI.UIMarkLabel();
            this.uiLabel32 = new Sunny.UI.UILabel();
            this.uiMarkLabel20 = new Sunny.UI.UIMarkLabel();
            this.uiLabel28 = new Sunny.UI.UILabel();
            this.uiLabel40 = new Sunny.UI.UILabel();
            this.uiLabel33 = new Sunny.UI.UILabel();
            this.uiMarkLabel4 = new Sunny.UI.UIMarkLabel();
            this.uiMarkLabel24 = new Sunny.UI.UIMarkLabel();
            this.uiMarkLabel1 = new Sunny.UI.UIMarkLabel();
            this.uiMarkLabel3 = new Sunny.UI.UIMarkLabel();
            this.uiMarkLabel22 = new Sunny.UI.UIMarkLabel();
            this.uiMarkLabel2 = new Sunny.UI.UIMarkLabel();
            this.uiMarkLabel16 = new Sunny.UI.UIMarkLabel();
            this.uiMarkLabel23 = new Sunny.UI.UIMarkLabel();
            this.uiGroupBox4 = new Sunny.UI.UIGroupBox();
            this.uiLabel36 = new Sunny.UI.UILabel();
            this.uiLabel35 = new Sunny.UI.UILabel();
            this.uiLabel24 = new Sunny.UI.UILabel();
            this.uiRichTextBox1 = new Sunny.UI.UIRichTextBox();
            this.uiTextBox7 = new Sunny.UI.UITextBox();
            this.uiRadioButton9 = new Sunny.UI.UIRadioButton();
            this.uiRadioButton10 = new Sunny.UI.UIRadioButton();
            this.uiRadioButton6 = new Sunny.UI.UIRadioButton();
            this.uiTextBox3 = new Sunny.UI.UITextBox();
            this.uiRadioButton8 = new Sunny.UI.UIRadioButton();
            this.uiRadioButton5 = new Sunny.UI.UIRadioButton();
            this.uiRadioButton7 = new Sunny.UI.UIRadioButton();
            this.uiComboBox3 = new Sunny.UI.UIComboBox();
            this.uiLabel19 = new Sunny.UI.UILabel();
            this.uiLabel20 = new Sunny.UI.UILabel();
            this.uiLabel21 = new Sunny.UI.UILabel();
            this.uiLabel22 = new Sunny.UI.UILabel();
            this.uiGroupBox3 = new Sunny.UI.UIGroupBox();
            this.uiLabel86 = new Sunny.UI.UILabel();
            this.uiComboBox16 = new Sunny.UI.UIComboBox();
            this.uiComboBox15 = new Sunny.UI.UIComboBox();
            this.uiComboBox11 = new Sunny.UI.UIComboBox();
            this.uiDatetimePicker1 = new Sunny.UI.UIDatetimePicker();
            this.uiComboBox2 = new Sunny.UI.UIComboBox();
            this.uiComboBox1 = new Sunny.UI.UIComboBox();
            this.uiLabel14 = new Sunny.UI.UILabel();
            this.uiLabel15 = new Sunny.UI.UILabel();
            this.uiLabel34 = new Sunny.UI.UILabel();
            this.uiLabel17 = new Sunny.UI.UILabel();
            this.uiLabel18 = new Sunny.UI.UILabel();
            this.uiTextBox11 = new Sunny.UI.UITextBox();
            this.uiLabel16 = new Sunny.UI.UILabel();
            this.uiGroupBox2 = new Sunny.UI.UIGroupBox();
            this.uiCheckBox8 = new Sunny.UI.UICheckBox();
            this.uiComboBox18 = new Sunny.UI.UIComboBox();
            this.uiCheckBox7 = new Sunny.UI.UICheckBox();
            this.uiComboBox17 = new Sunny.UI.UIComboBox();
            this.uiComboBox10 = new Sunny.UI.UIComboBox();
            this.uiDatetimePicker2 = new Sunny.UI.UIDatetimePicker();
            this.uiRadioButton4 = new Sunny.UI.UIRadioButton();
            this.uiRadioButton2 = new Sunny.UI.UIRadioButton();
            this.uiRadioButton3 = new Sunny.UI.UIRadioButton();
            this.uiRadioButton1 = new Sunny.UI.UIRadioButton();
            this.uiLabel7 = new Sunny.UI.UILabel();
            this.uiLabel9 = new Sunny.UI.UILabel();
            this.uiLabel10 = new Sunny.UI.UILabel();
            this.uiLabel11 = new Sunny.UI.UILabel();
            this.uiLabel12 = new Sunny.UI.UILabel();
            this.uiLabel13 = new Sunny.UI.UILabel();
            this.uiGroupBox1 = new Sunny.UI.UIGroupBox();
            this.uiLabel60 = new Sunny.UI.UILabel();
            this.uiLabel49 = new Sunny.UI.UILabel();
            this.uiComboBox14 = new Sunny.UI.UIComboBox();
            this.uiTextBox2 = new Sunny.UI.UITextBox();
            this.uiTextBox1 = new Sunny.UI.UITextBox();
            this.uiLabel1 = new Sunny.UI.UILabel();
            this.uiLabel6 = new Sunny.UI.UILabel();
            this.uiBattery1 = new Sunny.UI.UIBattery();
            this.uiLabel3 = new Sunny.UI.UILabel();
            this.uiLabel5 = new Sunny.UI.UILabel();
            this.uiLabel2 = new Sunny.UI.UILabel();
            this.uiLabel4 = new Sunny.UI.UILabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.timer4 = new System.Windows.Forms.Timer(this.components);
            this.timer5 = new System.Windows.Forms.Timer(this.components);
            this.uiTextBox4 = new UITextBox();
            this.uiPanel1.SuspendLayout();
            this.uiGroupBox6.SuspendLayout();
            this.uiTableLayoutPanel1.SuspendLayout();
            this.uiPanel2.SuspendLayout();
            this.uiPanel3.SuspendLayout();
            this.uiPanel4.SuspendLayout();
            this.uiPanel5.SuspendLayout();
            this.uiPanel6.SuspendLayout();
            this.uiPanel7.SuspendLayout();
            this.uiPanel8.SuspendLayout();
            this.uiPanel9.SuspendLayout();
            this.uiPanel10.SuspendLayout();
            this.uiPanel11.SuspendLayout();
            this.uiPanel12.SuspendLayout();
            this.uiPanel13.SuspendLayout();
            this.uiPanel14.SuspendLayout();
            this.uiPanel15.SuspendLayout();
            this.uiPanel16.SuspendLayout();
            this.uiPanel17.SuspendLayout();
            this.uiPanel18.SuspendLayout();
            this.uiPanel19.SuspendLayout();
            this.uiGroupBox5.SuspendLayout();
            this.uiGroupBox4.SuspendLayout();
            this.uiGroupBox3.SuspendLayout();
            this.uiGroupBox2.SuspendLayout();
            this.uiGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiPanel1
            // 
            this.uiPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uiPanel1.AutoScroll = true;
            this.uiPanel1.Controls.Add(this.uiRichTextBox2);
            this.uiPanel1.Controls.Add(this.uiButton10);
            this.uiPanel1.Controls.Add(this.uiButton9);
            this.uiPanel1.Controls.Add(this.uiButton4);
            this.uiPanel1.Controls.Add(this.uiButton3);
            this.uiPanel1.Controls.Add(this.uiButton1);
            this.uiPanel1.Controls.Add(this.uiGroupBox6);
            this.uiPanel1.Controls.Add(this.uiGroupBox5);
            this.uiPanel1.Controls.Add(this.uiGroupBox4);
            this.uiPanel1.Controls.Add(this.uiGroupBox3);
            this.uiPanel1.Controls.Add(this.uiGroupBox2);
            this.uiPanel1.Controls.Add(this.uiGroupBox1);
            this.uiPanel1.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiPanel1.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiPanel1.Font = new System.Drawing.Font("Arial", 12F);
            this.uiPanel1.IsScaled = false;
            this.uiPanel1.Location = new System.Drawing.Point(4, 5);
            this.uiPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel1.Name = "uiPanel1";
            this.uiPanel1.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiPanel1.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.uiPanel1.Size = new System.Drawing.Size(1912, 890);
            this.uiPanel1.Style = Sunny.UI.UIStyle.Custom;
            this.uiPanel1.TabIndex = 0;
            this.uiPanel1.Text = null;
            this.uiPanel1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiRichTextBox2
            // 
            this.uiRichTextBox2.AutoWordSelection = true;
            this.uiRichTextBox2.FillColor = System.Drawing.Color.White;
            this.uiRichTextBox2.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiRichTextBox2.Font = new System.Drawing.Font("Arial", 12F);
            this.uiRichTextBox2.IsScaled = false;
            this.uiRichTextBox2.Location = new System.Drawing.Point(1699, 479);
            this.uiRichTextBox2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiRichTextBox2.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiRichTextBox2.Name = "uiRichTextBox2";
            this.uiRichTextBox2.Padding = new System.Windows.Forms.Padding(2);
            this.uiRichTextBox2.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiRichTextBox2.Size = new System.Drawing.Size(204, 363);
            this.uiRichTextBox2.Style = Sunny.UI.UIStyle.Custom;
            this.uiRichTextBox2.TabIndex = 28;
            this.uiRichTextBox2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiRichTextBox2.Visible = false;
            this.uiRichTextBox2.WordWrap = true;
            // 
            // uiButton10
            // 
            this.uiButton10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiButton10.Enabled = false;
            this.uiButton10.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiButton10.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiButton10.FillHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(203)))), ((int)(((byte)(189)))));
            this.uiButton10.FillPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(152)))), ((int)(((byte)(138)))));
            this.uiButton10.FillSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(152)))), ((int)(((byte)(138)))));
            this.uiButton10.Font = new System.Drawing.Font("Arial", 12F);
            this.uiButton10.IsScaled = false;
            this.uiButton10.Location = new System.Drawing.Point(1719, 282);
            this.uiButton10.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiButton10.Name = "uiButton10";
            this.uiButton10.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiButton10.RectHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(203)))), ((int)(((byte)(189)))));
            this.uiButton10.RectPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(152)))), ((int)(((byte)(138)))));
            this.uiButton10.RectSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(152)))), ((int)(((byte)(138)))));
            this.uiButton10.Size = new System.Drawing.Size(150, 35);
            this.uiButton10.Style = Sunny.UI.UIStyle.Custom;
            this.uiButton10.TabIndex = 27;
            this.uiButton10.Text = "Export Template";
            this.uiButton10.Click += new System.EventHandler(this.uiButton10Save_Click);
            // 
            // uiButton9
            // 
            this.uiButton9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiButton9.Enabled = false;
            this.uiButton9.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiButton9.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiButton9.FillHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(203)))), ((int)(((byte)(189)))));
            this.uiButton9.FillPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(152)))), ((int)(((byte)(138)))));
            this.uiButton9.FillSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(152)))), ((int)(((byte)(138)))));
            this.uiButton9.Font = new System.Drawing.Font("Arial", 12F);
            this.uiButton9.IsScaled = false;
            this.uiButton9.Location = new System.Drawing.Point(1719, 237);
            this.uiButton9.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiButton9.Name = "uiButton9";
            this.uiButton9.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiButton9.RectHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(203)))), ((int)(((byte)(189)))));
            this.uiButton9.RectPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(152)))), ((int)(((byte)(138)))));
            this.uiButton9.RectSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(152)))), ((int)(((byte)(138)))));
            this.uiButton9.Size = new System.Drawing.Size(150, 35);
            this.uiButton9.Style = Sunny.UI.UIStyle.Custom;
            this.uiButton9.TabIndex = 26;
            this.uiButton9.Text = "Import Template";
            this.uiButton9.Click += new System.EventHandler(this.uiButton9Open_Click);
            // 
            // uiButton4
            // 
            this.uiButton4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiButton4.Enabled = false;
            this.uiButton4.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiButton4.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiButton4.FillHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(203)))), ((int)(((byte)(189)))));
            this.uiButton4.FillPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(152)))), ((int)(((byte)(138)))));
            this.uiButton4.FillSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(152)))), ((int)(((byte)(138)))));
            this.uiButton4.Font = new System.Drawing.Font("Arial", 12F);
            this.uiButton4.IsScaled = false;
            this.uiButton4.Location = new System.Drawing.Point(1719, 153);
            this.uiButton4.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiButton4.Name = "uiButton4";
            this.uiButton4.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiButton4.RectHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(203)))), ((int)(((byte)(189)))));
            this.uiButton4.RectPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(152)))), ((int)(((byte)(138)))));
            this.uiButton4.RectSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(152)))), ((int)(((byte)(138)))));
            this.uiButton4.Size = new System.Drawing.Size(150, 35);
            this.uiButton4.Style = Sunny.UI.UIStyle.Custom;
            this.uiButton4.TabIndex = 23;
            this.uiButton4.Text = "Stop Recording";
            this.uiButton4.Click += new System.EventHandler(this.uiButton4_Click);
            // 
            // uiButton3
            // 
            this.uiButton3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiButton3.Enabled = false;
            this.uiButton3.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiButton3.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiButton3.FillHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(203)))), ((int)(((byte)(189)))));
            this.uiButton3.FillPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(152)))), ((int)(((byte)(138)))));
            this.uiButton3.FillSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(152)))), ((int)(((byte)(138)))));
            this.uiButton3.Font = new System.Drawing.Font("Arial", 12F);
            this.uiButton3.IsScaled = false;
            this.uiButton3.Location = new System.Drawing.Point(1719, 95);
            this.uiButton3.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiButton3.Name = "uiButton3";
            this.uiButton3.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiButton3.RectHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(203)))), ((int)(((byte)(189)))));
            this.uiButton3.RectPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(152)))), ((int)(((byte)(138)))));
            this.uiButton3.RectSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(152)))), ((int)(((byte)(138)))));
            this.uiButton3.Size = new System.Drawing.Size(150, 35);
            this.uiButton3.Style = Sunny.UI.UIStyle.Custom;
            this.uiButton3.TabIndex = 22;
            this.uiButton3.Text = "Reloading";
            this.uiButton3.Click += new System.EventHandler(this.uiButton3_Click);
            // 
            // uiButton1
            // 
            this.uiButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiButton1.Enabled = false;
            this.uiButton1.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiButton1.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiButton1.FillHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(203)))), ((int)(((byte)(189)))));
            this.uiButton1.FillPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(152)))), ((int)(((byte)(138)))));
            this.uiButton1.FillSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(152)))), ((int)(((byte)(138)))));
            this.uiButton1.Font = new System.Drawing.Font("Arial", 12F);
            this.uiButton1.IsScaled = false;
            this.uiButton1.Location = new System.Drawing.Point(1719, 41);
            this.uiButton1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiButton1.Name = "uiButton1";
            this.uiButton1.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiButton1.RectHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(203)))), ((int)(((byte)(189)))));
            this.uiButton1.RectPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(152)))), ((int)(((byte)(138)))));
            this.uiButton1.RectSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(152)))), ((int)(((byte)(138)))));
            this.uiButton1.Size = new System.Drawing.Size(150, 35);
            this.uiButton1.Style = Sunny.UI.UIStyle.Custom;
            this.uiButton1.TabIndex = 19;
            this.uiButton1.Text = "Save Parameter";
            this.uiButton1.Click += new System.EventHandler(this.uiButton1_Click);
            // 
            // uiGroupBox6
            // 
            this.uiGroupBox6.Controls.Add(this.uiTableLayoutPanel1);
            this.uiGroupBox6.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiGroupBox6.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiGroupBox6.Font = new System.Drawing.Font("Arial", 12F);
            this.uiGroupBox6.IsScaled = false;
            this.uiGroupBox6.Location = new System.Drawing.Point(4, 522);
            this.uiGroupBox6.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiGroupBox6.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiGroupBox6.Name = "uiGroupBox6";
            this.uiGroupBox6.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.uiGroupBox6.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiGroupBox6.Size = new System.Drawing.Size(1671, 325);
            this.uiGroupBox6.Style = Sunny.UI.UIStyle.Custom;
            this.uiGroupBox6.TabIndex = 18;
            this.uiGroupBox6.Text = null;
            this.uiGroupBox6.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiTableLayoutPanel1
            // 
            this.uiTableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uiTableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.uiTableLayoutPanel1.ColumnCount = 7;
            this.uiTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 400F));
            this.uiTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 162F));
            this.uiTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.uiTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.uiTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.uiTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.uiTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.uiTableLayoutPanel1.Controls.Add(this.uiLabel46, 3, 0);
            this.uiTableLayoutPanel1.Controls.Add(this.uiLabel45, 2, 0);
            this.uiTableLayoutPanel1.Controls.Add(this.uiLabel41, 1, 0);
            this.uiTableLayoutPanel1.Controls.Add(this.uiLabel38, 0, 0);
            this.uiTableLayoutPanel1.Controls.Add(this.uiPanel2, 0, 1);
            this.uiTableLayoutPanel1.Controls.Add(this.uiPanel3, 3, 1);
            this.uiTableLayoutPanel1.Controls.Add(this.uiComboBox4, 2, 1);
            this.uiTableLayoutPanel1.Controls.Add(this.uiPanel4, 0, 2);
            this.uiTableLayoutPanel1.Controls.Add(this.uiPanel5, 0, 3);
            this.uiTableLayoutPanel1.Controls.Add(this.uiPanel6, 0, 4);
            this.uiTableLayoutPanel1.Controls.Add(this.uiPanel7, 0, 5);
            this.uiTableLayoutPanel1.Controls.Add(this.uiPanel8, 0, 6);
            this.uiTableLayoutPanel1.Controls.Add(this.uiComboBox5, 2, 2);
            this.uiTableLayoutPanel1.Controls.Add(this.uiComboBox6, 2, 3);
            this.uiTableLayoutPanel1.Controls.Add(this.uiComboBox7, 2, 4);
            this.uiTableLayoutPanel1.Controls.Add(this.uiComboBox8, 2, 5);
            this.uiTableLayoutPanel1.Controls.Add(this.uiComboBox9, 2, 6);
            this.uiTableLayoutPanel1.Controls.Add(this.uiPanel9, 3, 2);
            this.uiTableLayoutPanel1.Controls.Add(this.uiPanel10, 3, 3);
            this.uiTableLayoutPanel1.Controls.Add(this.uiPanel11, 3, 4);
            this.uiTableLayoutPanel1.Controls.Add(this.uiPanel12, 3, 5);
            this.uiTableLayoutPanel1.Controls.Add(this.uiPanel13, 3, 6);
            this.uiTableLayoutPanel1.Controls.Add(this.uiPanel14, 1, 1);
            this.uiTableLayoutPanel1.Controls.Add(this.uiPanel15, 1, 2);
            this.uiTableLayoutPanel1.Controls.Add(this.uiPanel16, 1, 3);
            this.uiTableLayoutPanel1.Controls.Add(this.uiPanel17, 1, 4);
            this.uiTableLayoutPanel1.Controls.Add(this.uiPanel18, 1, 5);
            this.uiTableLayoutPanel1.Controls.Add(this.uiPanel19, 1, 6);
            this.uiTableLayoutPanel1.Controls.Add(this.uiLabel37, 4, 0);
            this.uiTableLayoutPanel1.Controls.Add(this.uiLabel39, 5, 0);
            this.uiTableLayoutPanel1.Controls.Add(this.uiLabel67, 6, 0);
            this.uiTableLayoutPanel1.Controls.Add(this.uiLabel68, 4, 1);
            this.uiTableLayoutPanel1.Controls.Add(this.uiLabel69, 5, 1);
            this.uiTableLayoutPanel1.Controls.Add(this.uiLabel70, 6, 1);
            this.uiTableLayoutPanel1.Controls.Add(this.uiLabel71, 4, 2);
            this.uiTableLayoutPanel1.Controls.Add(this.uiLabel72, 5, 2);
            this.uiTableLayoutPanel1.Controls.Add(this.uiLabel73, 6, 2);
            this.uiTableLayoutPanel1.Controls.Add(this.uiLabel74, 4, 3);
            this.uiTableLayoutPanel1.Controls.Add(this.uiLabel75, 5, 3);
            this.uiTableLayoutPanel1.Controls.Add(this.uiLabel76, 6, 3);
            this.uiTableLayoutPanel1.Controls.Add(this.uiLabel77, 4, 4);
            this.uiTableLayoutPanel1.Controls.Add(this.uiLabel78, 5, 4);
            this.uiTableLayoutPanel1.Controls.Add(this.uiLabel79, 6, 4);
            this.uiTableLayoutPanel1.Controls.Add(this.uiLabel80, 4, 5);
            this.uiTableLayoutPanel1.Controls.Add(this.uiLabel81, 5, 5);
            this.uiTableLayoutPanel1.Controls.Add(this.uiLabel82, 6, 5);
            this.uiTableLayoutPanel1.Controls.Add(this.uiLabel83, 4, 6);
            this.uiTableLayoutPanel1.Controls.Add(this.uiLabel84, 5, 6);
            this.uiTableLayoutPanel1.Controls.Add(this.uiLabel85, 6, 6);
            this.uiTableLayoutPanel1.Location = new System.Drawing.Point(3, 35);
            this.uiTableLayoutPanel1.Name = "uiTableLayoutPanel1";
            this.uiTableLayoutPanel1.RowCount = 7;
            this.uiTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.uiTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.uiTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.uiTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.uiTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.uiTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.uiTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.uiTableLayoutPanel1.Size = new System.Drawing.Size(1661, 287);
            this.uiTableLayoutPanel1.Style = Sunny.UI.UIStyle.Custom;
            this.uiTableLayoutPanel1.TabIndex = 0;
            this.uiTableLayoutPanel1.TagString = null;
            // 
            // uiLabel46
            // 
            this.uiLabel46.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel46.IsScaled = false;
            this.uiLabel46.Location = new System.Drawing.Point(749, 11);
            this.uiLabel46.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.uiLabel46.Name = "uiLabel46";
            this.uiLabel46.Size = new System.Drawing.Size(147, 23);
            this.uiLabel46.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel46.TabIndex = 0;
            this.uiLabel46.Text = "Alarm Delay";
            this.uiLabel46.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel45
            // 
            this.uiLabel45.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel45.IsScaled = false;
            this.uiLabel45.Location = new System.Drawing.Point(568, 11);
            this.uiLabel45.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.uiLabel45.Name = "uiLabel45";
            this.uiLabel45.Size = new System.Drawing.Size(151, 23);
            this.uiLabel45.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel45.TabIndex = 0;
            this.uiLabel45.Text = "Alarm Type";
            this.uiLabel45.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel41
            // 
            this.uiLabel41.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel41.IsScaled = false;
            this.uiLabel41.Location = new System.Drawing.Point(405, 11);
            this.uiLabel41.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.uiLabel41.Name = "uiLabel41";
            this.uiLabel41.Size = new System.Drawing.Size(139, 23);
            this.uiLabel41.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel41.TabIndex = 0;
            this.uiLabel41.Text = "Alarm Threshold";
            this.uiLabel41.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel38
            // 
            this.uiLabel38.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel38.IsScaled = false;
            this.uiLabel38.Location = new System.Drawing.Point(4, 11);
            this.uiLabel38.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.uiLabel38.Name = "uiLabel38";
            this.uiLabel38.Size = new System.Drawing.Size(191, 23);
            this.uiLabel38.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel38.TabIndex = 0;
            this.uiLabel38.Text = "Alarm";
            this.uiLabel38.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiPanel2
            // 
            this.uiPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uiPanel2.Controls.Add(this.uiRadioButton12);
            this.uiPanel2.Controls.Add(this.uiRadioButton11);
            this.uiPanel2.Controls.Add(this.uiCheckBox1);
            this.uiPanel2.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiPanel2.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiPanel2.Font = new System.Drawing.Font("Arial", 12F);
            this.uiPanel2.IsScaled = false;
            this.uiPanel2.Location = new System.Drawing.Point(2, 42);
            this.uiPanel2.Margin = new System.Windows.Forms.Padding(1);
            this.uiPanel2.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel2.Name = "uiPanel2";
            this.uiPanel2.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiPanel2.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.uiPanel2.Size = new System.Drawing.Size(398, 37);
            this.uiPanel2.Style = Sunny.UI.UIStyle.Custom;
            this.uiPanel2.TabIndex = 2;
            this.uiPanel2.Text = null;
            this.uiPanel2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiRadioButton12
            // 
            this.uiRadioButton12.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiRadioButton12.Enabled = false;
            this.uiRadioButton12.Font = new System.Drawing.Font("Arial", 12F);
            this.uiRadioButton12.GroupIndex = 5;
            this.uiRadioButton12.IsScaled = false;
            this.uiRadioButton12.Location = new System.Drawing.Point(253, 3);
            this.uiRadioButton12.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiRadioButton12.Name = "uiRadioButton12";
            this.uiRadioButton12.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.uiRadioButton12.RadioButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiRadioButton12.Size = new System.Drawing.Size(130, 29);
            this.uiRadioButton12.Style = Sunny.UI.UIStyle.Custom;
            this.uiRadioButton12.TabIndex = 2;
            this.uiRadioButton12.Text = "Humidity";
            this.uiRadioButton12.CheckedChanged += new System.EventHandler(this.uiRadioButton_CheckedChanged);
            // 
            // uiRadioButton11
            // 
            this.uiRadioButton11.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiRadioButton11.Enabled = false;
            this.uiRadioButton11.Font = new System.Drawing.Font("Arial", 12F);
            this.uiRadioButton11.GroupIndex = 5;
            this.uiRadioButton11.IsScaled = false;
            this.uiRadioButton11.Location = new System.Drawing.Point(99, 2);
            this.uiRadioButton11.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiRadioButton11.Name = "uiRadioButton11";
            this.uiRadioButton11.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.uiRadioButton11.RadioButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiRadioButton11.Size = new System.Drawing.Size(130, 29);
            this.uiRadioButton11.Style = Sunny.UI.UIStyle.Custom;
            this.uiRadioButton11.TabIndex = 2;
            this.uiRadioButton11.Text = "Temperature";
            this.uiRadioButton11.CheckedChanged += new System.EventHandler(this.uiRadioButton_CheckedChanged);
            // 
            // uiCheckBox1
            // 
            this.uiCheckBox1.CheckBoxColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiCheckBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiCheckBox1.Enabled = false;
            this.uiCheckBox1.Font = new System.Drawing.Font("Arial", 12F);
            this.uiCheckBox1.IsScaled = false;
            this.uiCheckBox1.Location = new System.Drawing.Point(0, 3);
            this.uiCheckBox1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiCheckBox1.Name = "uiCheckBox1";
            this.uiCheckBox1.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.uiCheckBox1.Size = new System.Drawing.Size(90, 28);
            this.uiCheckBox1.Style = Sunny.UI.UIStyle.Custom;
            this.uiCheckBox1.TabIndex = 1;
            this.uiCheckBox1.Text = "H3:";
            this.uiCheckBox1.CheckedChanged += new System.EventHandler(this.uiCheckBox1_CheckedChanged);
            // 
            // uiPanel3
            // 
            this.uiPanel3.Controls.Add(this.uiTextBox16);
            this.uiPanel3.Controls.Add(this.uiLabel48);
            this.uiPanel3.Controls.Add(this.uiLabel47);
            this.uiPanel3.Controls.Add(this.uiTextBox15);
            this.uiPanel3.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiPanel3.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiPanel3.Font = new System.Drawing.Font("Arial", 12F);
            this.uiPanel3.IsScaled = false;
            this.uiPanel3.Location = new System.Drawing.Point(747, 42);
            this.uiPanel3.Margin = new System.Windows.Forms.Padding(1);
            this.uiPanel3.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel3.Name = "uiPanel3";
            this.uiPanel3.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiPanel3.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.uiPanel3.Size = new System.Drawing.Size(198, 37);
            this.uiPanel3.Style = Sunny.UI.UIStyle.Custom;
            this.uiPanel3.TabIndex = 14;
            this.uiPanel3.Text = null;
            this.uiPanel3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiTextBox16
            // 
            this.uiTextBox16.ButtonSymbol = 61761;
            this.uiTextBox16.CanEmpty = true;
            this.uiTextBox16.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox16.Enabled = false;
            this.uiTextBox16.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiTextBox16.Font = new System.Drawing.Font("Arial", 12F);
            this.uiTextBox16.IsScaled = false;
            this.uiTextBox16.Location = new System.Drawing.Point(109, 5);
            this.uiTextBox16.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox16.Maximum = 2147483647;
            this.uiTextBox16.MaxLength = 3;
            this.uiTextBox16.Minimum = -2147483648;
            this.uiTextBox16.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox16.Name = "uiTextBox16";
            this.uiTextBox16.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiTextBox16.Size = new System.Drawing.Size(47, 29);
            this.uiTextBox16.Style = Sunny.UI.UIStyle.Custom;
            this.uiTextBox16.TabIndex = 13;
            this.uiTextBox16.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox16.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            this.uiTextBox16.Leave += new System.EventHandler(this.uiTextBox_Leave2);
            this.uiTextBox16.Enter += new System.EventHandler(this.uiTextBox_Enter);
            // 
            // uiLabel48
            // 
            this.uiLabel48.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel48.IsScaled = false;
            this.uiLabel48.Location = new System.Drawing.Point(160, 8);
            this.uiLabel48.Name = "uiLabel48";
            this.uiLabel48.Size = new System.Drawing.Size(41, 23);
            this.uiLabel48.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel48.TabIndex = 0;
            this.uiLabel48.Text = "M";
            this.uiLabel48.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel47
            // 
            this.uiLabel47.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel47.IsScaled = false;
            this.uiLabel47.Location = new System.Drawing.Point(52, 8);
            this.uiLabel47.Name = "uiLabel47";
            this.uiLabel47.Size = new System.Drawing.Size(41, 23);
            this.uiLabel47.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel47.TabIndex = 0;
            this.uiLabel47.Text = "H";
            this.uiLabel47.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiTextBox15
            // 
            this.uiTextBox15.ButtonSymbol = 61761;
            this.uiTextBox15.CanEmpty = true;
            this.uiTextBox15.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox15.Enabled = false;
            this.uiTextBox15.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiTextBox15.Font = new System.Drawing.Font("Arial", 12F);
            this.uiTextBox15.IsScaled = false;
            this.uiTextBox15.Location = new System.Drawing.Point(3, 5);
            this.uiTextBox15.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox15.Maximum = 2147483647;
            this.uiTextBox15.MaxLength = 3;
            this.uiTextBox15.Minimum = -2147483648;
            this.uiTextBox15.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox15.Name = "uiTextBox15";
            this.uiTextBox15.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiTextBox15.Size = new System.Drawing.Size(47, 29);
            this.uiTextBox15.Style = Sunny.UI.UIStyle.Custom;
            this.uiTextBox15.TabIndex = 13;
            this.uiTextBox15.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox15.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            this.uiTextBox15.Leave += new System.EventHandler(this.uiTextBox_Leave2);
            this.uiTextBox15.Enter += new System.EventHandler(this.uiTextBox_Enter);
            // 
            // uiComboBox4
            // 
            this.uiComboBox4.DataSource = null;
            this.uiComboBox4.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiComboBox4.Enabled = false;
            this.uiComboBox4.FillColor = System.Drawing.Color.White;
            this.uiComboBox4.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiComboBox4.Font = new System.Drawing.Font("Arial", 12F);
            this.uiComboBox4.IsScaled = false;
            this.uiComboBox4.Location = new System.Drawing.Point(569, 46);
            this.uiComboBox4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiComboBox4.MinimumSize = new System.Drawing.Size(63, 0);
            this.uiComboBox4.Name = "uiComboBox4";
            this.uiComboBox4.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.uiComboBox4.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiComboBox4.Size = new System.Drawing.Size(150, 29);
            this.uiComboBox4.Style = Sunny.UI.UIStyle.Custom;
            this.uiComboBox4.TabIndex = 15;
            this.uiComboBox4.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiPanel4
            // 
            this.uiPanel4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uiPanel4.Controls.Add(this.uiRadioButton13);
            this.uiPanel4.Controls.Add(this.uiRadioButton14);
            this.uiPanel4.Controls.Add(this.uiCheckBox2);
            this.uiPanel4.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiPanel4.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiPanel4.Font = new System.Drawing.Font("Arial", 12F);
            this.uiPanel4.IsScaled = false;
            this.uiPanel4.Location = new System.Drawing.Point(2, 82);
            this.uiPanel4.Margin = new System.Windows.Forms.Padding(1);
            this.uiPanel4.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel4.Name = "uiPanel4";
            this.uiPanel4.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiPanel4.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.uiPanel4.Size = new System.Drawing.Size(398, 37);
            this.uiPanel4.Style = Sunny.UI.UIStyle.Custom;
            this.uiPanel4.TabIndex = 2;
            this.uiPanel4.Text = null;
            this.uiPanel4.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiRadioButton13
            // 
            this.uiRadioButton13.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiRadioButton13.Enabled = false;
            this.uiRadioButton13.Font = new System.Drawing.Font("Arial", 12F);
            this.uiRadioButton13.GroupIndex = 6;
            this.uiRadioButton13.IsScaled = false;
            this.uiRadioButton13.Location = new System.Drawing.Point(253, 3);
            this.uiRadioButton13.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiRadioButton13.Name = "uiRadioButton13";
            this.uiRadioButton13.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.uiRadioButton13.RadioButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiRadioButton13.Size = new System.Drawing.Size(130, 29);
            this.uiRadioButton13.Style = Sunny.UI.UIStyle.Custom;
            this.uiRadioButton13.TabIndex = 2;
            this.uiRadioButton13.Text = "Humidity";
            this.uiRadioButton13.CheckedChanged += new System.EventHandler(this.uiRadioButton_CheckedChanged);
            // 
            // uiRadioButton14
            // 
            this.uiRadioButton14.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiRadioButton14.Enabled = false;
            this.uiRadioButton14.Font = new System.Drawing.Font("Arial", 12F);
            this.uiRadioButton14.GroupIndex = 6;
            this.uiRadioButton14.IsScaled = false;
            this.uiRadioButton14.Location = new System.Drawing.Point(99, 2);
            this.uiRadioButton14.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiRadioButton14.Name = "uiRadioButton14";
            this.uiRadioButton14.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.uiRadioButton14.RadioButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiRadioButton14.Size = new System.Drawing.Size(130, 29);
            this.uiRadioButton14.Style = Sunny.UI.UIStyle.Custom;
            this.uiRadioButton14.TabIndex = 2;
            this.uiRadioButton14.Text = "Temperature";
            this.uiRadioButton14.CheckedChanged += new System.EventHandler(this.uiRadioButton_CheckedChanged);
            // 
            // uiCheckBox2
            // 
            this.uiCheckBox2.CheckBoxColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiCheckBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiCheckBox2.Enabled = false;
            this.uiCheckBox2.Font = new System.Drawing.Font("Arial", 12F);
            this.uiCheckBox2.IsScaled = false;
            this.uiCheckBox2.Location = new System.Drawing.Point(0, 3);
            this.uiCheckBox2.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiCheckBox2.Name = "uiCheckBox2";
            this.uiCheckBox2.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.uiCheckBox2.Size = new System.Drawing.Size(90, 28);
            this.uiCheckBox2.Style = Sunny.UI.UIStyle.Custom;
            this.uiCheckBox2.TabIndex = 1;
            this.uiCheckBox2.Text = "H2:";
            this.uiCheckBox2.CheckedChanged += new System.EventHandler(this.uiCheckBox2_CheckedChanged);
            // 
            // uiPanel5
            // 
            this.uiPanel5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uiPanel5.Controls.Add(this.uiRadioButton15);
            this.uiPanel5.Controls.Add(this.uiRadioButton16);
            this.uiPanel5.Controls.Add(this.uiCheckBox3);
            this.uiPanel5.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiPanel5.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiPanel5.Font = new System.Drawing.Font("Arial", 12F);
            this.uiPanel5.IsScaled = false;
            this.uiPanel5.Location = new System.Drawing.Point(2, 122);
            this.uiPanel5.Margin = new System.Windows.Forms.Padding(1);
            this.uiPanel5.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel5.Name = "uiPanel5";
            this.uiPanel5.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiPanel5.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.uiPanel5.Size = new System.Drawing.Size(398, 37);
            this.uiPanel5.Style = Sunny.UI.UIStyle.Custom;
            this.InitializeAlarmRows();
            this.InitializeAlarmLimits();
            this.InitializeSettings();
            this.InitializeDeviceInfo();
        }
    }
}
