namespace Sunny.UI.Demo
{
    partial class LineChart
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.uiTabControl1 = new Sunny.UI.UITabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.uiLineChart1 = new Sunny.UI.UILineChart();
            this.uiGroupBox1 = new Sunny.UI.UIGroupBox();
            this.uiPanel2 = new Sunny.UI.UIPanel();
            this.uiPanel3 = new Sunny.UI.UIPanel();
            this.uiDataGridView1 = new Sunny.UI.UIDataGridView();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TheTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Temperature = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Humidity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uiGroupBox2 = new Sunny.UI.UIGroupBox();
            this.uiDataGridView2 = new Sunny.UI.UIDataGridView();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uiPanel1 = new Sunny.UI.UIPanel();
            this.uiTableLayoutPanel1 = new Sunny.UI.UITableLayoutPanel();
            this.uiLabel3 = new Sunny.UI.UILabel();
            this.uiLabel4 = new Sunny.UI.UILabel();
            this.uiLabel5 = new Sunny.UI.UILabel();
            this.uiLabel6 = new Sunny.UI.UILabel();
            this.uiLabel7 = new Sunny.UI.UILabel();
            this.uiLabel8 = new Sunny.UI.UILabel();
            this.uiLabel9 = new Sunny.UI.UILabel();
            this.uiLabel10 = new Sunny.UI.UILabel();
            this.uiLabel11 = new Sunny.UI.UILabel();
            this.uiLabel12 = new Sunny.UI.UILabel();
            this.uiLabel13 = new Sunny.UI.UILabel();
            this.uiLabel14 = new Sunny.UI.UILabel();
            this.uiLabel15 = new Sunny.UI.UILabel();
            this.uiLabel16 = new Sunny.UI.UILabel();
            this.uiLabel17 = new Sunny.UI.UILabel();
            this.uiLabel18 = new Sunny.UI.UILabel();
            this.uiLabel19 = new Sunny.UI.UILabel();
            this.uiLabel20 = new Sunny.UI.UILabel();
            this.uiLabel21 = new Sunny.UI.UILabel();
            this.uiLabel22 = new Sunny.UI.UILabel();
            this.uiLabel23 = new Sunny.UI.UILabel();
            this.uiLabel24 = new Sunny.UI.UILabel();
            this.uiLabel25 = new Sunny.UI.UILabel();
            this.uiLabel26 = new Sunny.UI.UILabel();
            this.uiLabel27 = new Sunny.UI.UILabel();
            this.uiLabel28 = new Sunny.UI.UILabel();
            this.uiLabel29 = new Sunny.UI.UILabel();
            this.uiLabel30 = new Sunny.UI.UILabel();
            this.uiLabel31 = new Sunny.UI.UILabel();
            this.uiLabel32 = new Sunny.UI.UILabel();
            this.uiLabel33 = new Sunny.UI.UILabel();
            this.uiLabel34 = new Sunny.UI.UILabel();
            this.uiLabel35 = new Sunny.UI.UILabel();
            this.uiLabel36 = new Sunny.UI.UILabel();
            this.uiLabel37 = new Sunny.UI.UILabel();
            this.uiLabel38 = new Sunny.UI.UILabel();
            this.uiLabel39 = new Sunny.UI.UILabel();
            this.uiLabel40 = new Sunny.UI.UILabel();
            this.uiLabel41 = new Sunny.UI.UILabel();
            this.uiLabel42 = new Sunny.UI.UILabel();
            this.uiLabel43 = new Sunny.UI.UILabel();
            this.uiLabel44 = new Sunny.UI.UILabel();
            this.uiLabel45 = new Sunny.UI.UILabel();
            this.uiLabel46 = new Sunny.UI.UILabel();
            this.uiLabel47 = new Sunny.UI.UILabel();
            this.uiLabel48 = new Sunny.UI.UILabel();
            this.uiLabel49 = new Sunny.UI.UILabel();
            this.uiLabel50 = new Sunny.UI.UILabel();
            this.uiLabel51 = new Sunny.UI.UILabel();
            this.uiLabel52 = new Sunny.UI.UILabel();
            this.uiLabel53 = new Sunny.UI.UILabel();
            this.uiLabel54 = new Sunny.UI.UILabel();
            this.uiButton1 = new Sunny.UI.UIButton();
            this.uiButton2 = new Sunny.UI.UIButton();
            this.uiButton3 = new Sunny.UI.UIButton();
            this.uiButton4 = new Sunny.UI.UIButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.uiTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.uiGroupBox1.SuspendLayout();
            this.uiGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiDataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiDataGridView2)).BeginInit();
            this.uiPanel1.SuspendLayout();
            this.uiTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiTabControl1
            // 
            this.uiTabControl1.Controls.Add(this.tabPage1);
            this.uiTabControl1.Controls.Add(this.tabPage2);
            this.uiTabControl1.Controls.Add(this.tabPage3);
            this.uiTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiTabControl1.Font = new System.Drawing.Font("Arial", 10F);
            this.uiTabControl1.Name = "uiTabControl1";
            this.uiTabControl1.SelectedIndex = 0;
            this.uiTabControl1.TabIndex = 0;
            this.uiTabControl1.SelectedIndexChanged += new System.EventHandler(this.uiTabControl1_SelectedIndexChanged);
            // 
            // tabPage1: the chart, with the mark list and the mouse tip above it
            // 
            this.tabPage1.Controls.Add(this.uiPanel3);
            this.tabPage1.Controls.Add(this.uiGroupBox1);
            this.tabPage1.Controls.Add(this.uiLineChart1);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "曲线";
            // 
            // uiLineChart1
            // 
            this.uiLineChart1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiLineChart1.Name = "uiLineChart1";
            this.uiLineChart1.TabIndex = 0;
            this.uiLineChart1.PointValue += this.uiLineChart1_PointValue;
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Controls.Add(this.uiPanel2);
            this.uiGroupBox1.Font = new System.Drawing.Font("Arial", 9F);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Padding = new System.Windows.Forms.Padding(2, 20, 2, 2);
            this.uiGroupBox1.Size = new System.Drawing.Size(175, 150);
            this.uiGroupBox1.Text = "Mark";
            this.uiGroupBox1.Visible = false;
            // 
            // uiPanel2
            // 
            this.uiPanel2.AutoScroll = true;
            this.uiPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiPanel2.Font = new System.Drawing.Font("Arial", 9F);
            this.uiPanel2.Name = "uiPanel2";
            this.uiPanel2.Text = null;
            this.uiPanel2.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            // 
            // uiPanel3
            // 
            this.uiPanel3.Font = new System.Drawing.Font("Arial", 9F);
            this.uiPanel3.Name = "uiPanel3";
            this.uiPanel3.Size = new System.Drawing.Size(150, 65);
            this.uiPanel3.Text = null;
            this.uiPanel3.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiPanel3.Visible = false;
            this.uiPanel3.MouseHover += new System.EventHandler(this.uiPanel3_MouseHover);
            // 
            // tabPage2: the readings
            // 
            this.tabPage2.Controls.Add(this.uiDataGridView1);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "数据";
            // 
            // uiDataGridView1
            // 
            this.uiDataGridView1.AllowUserToAddRows = false;
            this.uiDataGridView1.AllowUserToDeleteRows = false;
            this.uiDataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.uiDataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.TheTime,
            this.Temperature,
            this.Humidity,
            this.Column1});
            this.uiDataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiDataGridView1.Name = "uiDataGridView1";
            this.uiDataGridView1.ReadOnly = true;
            this.uiDataGridView1.RowHeadersVisible = false;
            this.uiDataGridView1.TabIndex = 0;
            this.uiDataGridView1.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.uiDataGridView1_ColumnHeaderMouseClick);
            // 
            // ID
            // 
            this.ID.DataPropertyName = "ID";
            this.ID.HeaderText = "序号";
            this.ID.Name = "ID";
            this.ID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.ID.Width = 100;
            // 
            // TheTime
            // 
            this.TheTime.DataPropertyName = "TheTime";
            this.TheTime.HeaderText = "时间";
            this.TheTime.Name = "TheTime";
            this.TheTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.TheTime.Width = 200;
            // 
            // Temperature
            // 
            this.Temperature.DataPropertyName = "Temperature";
            this.Temperature.HeaderText = "温度";
            this.Temperature.Name = "Temperature";
            this.Temperature.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Temperature.Width = 150;
            // 
            // Humidity
            // 
            this.Humidity.DataPropertyName = "Humidity";
            this.Humidity.HeaderText = "湿度";
            this.Humidity.Name = "Humidity";
            this.Humidity.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Humidity.Width = 150;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column1.HeaderText = "";
            this.Column1.Name = "Column1";
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // tabPage3: the signatures
            // 
            this.tabPage3.Controls.Add(this.uiGroupBox2);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "签名";
            // 
            // uiGroupBox2
            // 
            this.uiGroupBox2.Controls.Add(this.uiDataGridView2);
            this.uiGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Padding = new System.Windows.Forms.Padding(2, 20, 2, 2);
            this.uiGroupBox2.Text = "签名";
            this.uiGroupBox2.Visible = false;
            // 
            // uiDataGridView2
            // 
            this.uiDataGridView2.AllowUserToAddRows = false;
            this.uiDataGridView2.AllowUserToDeleteRows = false;
            this.uiDataGridView2.AutoGenerateColumns = false;
            this.uiDataGridView2.BackgroundColor = System.Drawing.Color.White;
            this.uiDataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7});
            this.uiDataGridView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiDataGridView2.Name = "uiDataGridView2";
            this.uiDataGridView2.ReadOnly = true;
            this.uiDataGridView2.RowHeadersVisible = false;
            this.uiDataGridView2.TabIndex = 0;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "ID";
            this.Column2.HeaderText = "序号";
            this.Column2.Name = "Column2";
            this.Column2.Width = 80;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "GroupID";
            this.Column3.HeaderText = "GroupID";
            this.Column3.Name = "Column3";
            this.Column3.Visible = false;
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "UserID";
            this.Column4.HeaderText = "用户名";
            this.Column4.Name = "Column4";
            this.Column4.Width = 150;
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "Name";
            this.Column5.HeaderText = "姓名";
            this.Column5.Name = "Column5";
            this.Column5.Width = 150;
            // 
            // Column6
            // 
            this.Column6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column6.DataPropertyName = "Endorsement";
            this.Column6.HeaderText = "备注";
            this.Column6.Name = "Column6";
            // 
            // Column7
            // 
            this.Column7.DataPropertyName = "AddTime";
            this.Column7.HeaderText = "签名时间";
            this.Column7.Name = "Column7";
            this.Column7.Width = 200;
            // 
            // uiPanel1: the summary and the buttons, right of the tabs
            // 
            this.uiPanel1.AutoScroll = true;
            this.uiPanel1.Controls.Add(this.uiTableLayoutPanel1);
            this.uiPanel1.Controls.Add(this.uiButton1);
            this.uiPanel1.Controls.Add(this.uiButton2);
            this.uiPanel1.Controls.Add(this.uiButton3);
            this.uiPanel1.Controls.Add(this.uiButton4);
            this.uiPanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.uiPanel1.Name = "uiPanel1";
            this.uiPanel1.Size = new System.Drawing.Size(310, 800);
            this.uiPanel1.Text = null;
            // 
            // uiTableLayoutPanel1: caption (odd uiLabel) and value (even uiLabel) in each row
            // 
            this.uiTableLayoutPanel1.ColumnCount = 2;
            this.uiTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.uiTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 190F));
            this.uiTableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.uiTableLayoutPanel1.Name = "uiTableLayoutPanel1";
            this.uiTableLayoutPanel1.RowCount = 26;
            this.uiTableLayoutPanel1.Size = new System.Drawing.Size(300, 650);
            this.uiTableLayoutPanel1.TagString = null;
            Sunny.UI.UILabel[] summaryLabels = {
            this.uiLabel3, this.uiLabel4, this.uiLabel5, this.uiLabel6, this.uiLabel7, this.uiLabel8, this.uiLabel9, this.uiLabel10,
            this.uiLabel11, this.uiLabel12, this.uiLabel13, this.uiLabel14, this.uiLabel15, this.uiLabel16, this.uiLabel17, this.uiLabel18,
            this.uiLabel19, this.uiLabel20, this.uiLabel21, this.uiLabel22, this.uiLabel23, this.uiLabel24, this.uiLabel25, this.uiLabel26,
            this.uiLabel27, this.uiLabel28, this.uiLabel29, this.uiLabel30, this.uiLabel31, this.uiLabel32, this.uiLabel33, this.uiLabel34,
            this.uiLabel35, this.uiLabel36, this.uiLabel37, this.uiLabel38, this.uiLabel39, this.uiLabel40, this.uiLabel41, this.uiLabel42,
            this.uiLabel43, this.uiLabel44, this.uiLabel45, this.uiLabel46, this.uiLabel47, this.uiLabel48, this.uiLabel49, this.uiLabel50,
            this.uiLabel51, this.uiLabel52, this.uiLabel53, this.uiLabel54};
            string[] summaryCaptions = {
            "设备型号:", "设备编号:", "传感器:", "启动模式:", "记录间隔:", "延迟启动:", "时区:", "文档模式:", "运输单号:",
            "最高温度:", "最低温度:", "平均温度:", "最高湿度:", "最低湿度:", "平均湿度:", "MKT:", "开始时间:", "结束时间:",
            "记录数量:", "记录时长:", "报警上限1:", "报警上限2:", "报警上限3:", "报警下限1:", "报警下限2:", "报警下限3:"};
            for (int i = 0; i < summaryLabels.Length; i++)
            {
                this.uiTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
                summaryLabels[i].Dock = System.Windows.Forms.DockStyle.Fill;
                summaryLabels[i].Font = new System.Drawing.Font("Arial", 9F);
                summaryLabels[i].Margin = new System.Windows.Forms.Padding(0);
                summaryLabels[i].Name = "uiLabel" + (i + 3);
                summaryLabels[i].Text = i % 2 == 0 ? summaryCaptions[i / 2] : "";
                summaryLabels[i].TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.uiTableLayoutPanel1.Controls.Add(summaryLabels[i], i % 2, i / 2);
            }
            // 
            // uiButton1: report
            // 
            this.uiButton1.Location = new System.Drawing.Point(10, 665);
            this.uiButton1.Name = "uiButton1";
            this.uiButton1.Size = new System.Drawing.Size(140, 35);
            this.uiButton1.Text = "报告";
            this.uiButton1.Click += new System.EventHandler(this.uiButton1_Click);
            // 
            // uiButton2: filter by time
            // 
            this.uiButton2.Location = new System.Drawing.Point(160, 665);
            this.uiButton2.Name = "uiButton2";
            this.uiButton2.Size = new System.Drawing.Size(140, 35);
            this.uiButton2.Text = "筛选";
            this.uiButton2.Click += new System.EventHandler(this.uiButton2_Click);
            // 
            // uiButton3: save the chart as an image
            // 
            this.uiButton3.Location = new System.Drawing.Point(10, 710);
            this.uiButton3.Name = "uiButton3";
            this.uiButton3.Size = new System.Drawing.Size(140, 35);
            this.uiButton3.Text = "保存图片";
            this.uiButton3.Click += new System.EventHandler(this.uiButton_Click);
            // 
            // uiButton4: sign (shown in FDA mode)
            // 
            this.uiButton4.Location = new System.Drawing.Point(160, 710);
            this.uiButton4.Name = "uiButton4";
            this.uiButton4.Size = new System.Drawing.Size(140, 35);
            this.uiButton4.Text = "签名";
            this.uiButton4.Visible = false;
            this.uiButton4.Click += new System.EventHandler(this.uiButton4_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // LineChart
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1270, 800);
            this.Controls.Add(this.uiTabControl1);
            this.Controls.Add(this.uiPanel1);
            this.Name = "LineChart";
            this.Text = "LineChart";
            this.Load += new System.EventHandler(this.LineChart_Load);
            this.Enter += new System.EventHandler(this.LineChart_Enter);
            this.Leave += new System.EventHandler(this.LineChart_Leave);
            this.uiTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.uiGroupBox1.ResumeLayout(false);
            this.uiGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiDataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiDataGridView2)).EndInit();
            this.uiTableLayoutPanel1.ResumeLayout(false);
            this.uiPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
