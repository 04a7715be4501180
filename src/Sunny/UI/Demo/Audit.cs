/*
 * Shows a filterable audit-log grid. The constructor fills the filter controls from the SQLite
 * store, loads the level icons, then calls GetData, which runs the first query. GetData builds a
 * WHERE clause from the date pickers and the two combo boxes, then binds the matching Log rows to
 * the grid with the newest ID first. The search button and the page's Enter event both call
 * GetData again. CellFormatting turns the Level column into icons, and Audit_Load applies
 * localized texts from an XML node list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common;
using DBHelper;
using Models;
using Sunny.UI;
using App_Code;
using System.Data;

namespace Sunny.UI.Demo
{
    public class Audit : UIPage
    {
		/// <summary>
		/// Icons shown for Level values 1, 2 and 3; each field stays null if its file was not
		/// loaded.
		/// </summary>
		private Image iconSystemEvent;
		private Image iconSystemAudit;
		private Image iconAnalysisAudit;

        private UIPanel uiPanel1;
        private UIComboBox uiComboBox2;
        private UILabel uiLabel4;
        private UIComboBox uiComboBox1;
        private UILabel uiLabel3;
        private UILabel uiLabel2;
        private UILabel uiLabel1;
        private UIDatetimePicker uiDatetimePicker2;
        private UIDatetimePicker uiDatetimePicker1;
        private UIButton uiButton1;
        private UIDataGridView uiDataGridView1;
        private DataGridViewTextBoxColumn Column0;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;

        /// <summary>
        /// Replaced in the constructor by the record whose ID matches the cached CurrUserID, or by
        /// null if there is none.
        /// </summary>
        internal User theUser = new User();

        private IContainer components = null;

        public Audit()
        {
            InitializeComponent();

            // The start picker defaults to the stored FirstStartup setting, so the first query
            // covers every log since then.
            SoftwareSetting date_settings = SqLiteExt.GetByWhere<SoftwareSetting>(" where Name = 'FirstStartup'").FirstOrDefault();
            uiDatetimePicker1.Text = date_settings.Value;

			// The end time is one hour ahead, so entries written right after the page opens still
			// fall inside the range.
			uiDatetimePicker2.Text = DateTime.Now.AddHours(1).ToString(FMain.standardDateTimeFormat);
			var optypes = SqLiteExt.GetByWhere<OperateType>(" where language=@Language;", new { Language = FMain.CurrLanguage }).ToList();
			// An "all type" entry is added at index 0; GetData compares against this same string
			// to skip the operation filter.
			optypes.Insert(0, new OperateType { name = "all type" });

			uiComboBox1.DataSource = optypes;
			uiComboBox1.ValueMember = "name";
			uiComboBox1.DisplayMember = "name";

			var users = SqLiteExt.GetAll<User>().ToList();
            // An "all users" entry is added the same way and is matched literally in GetData.
            users.Insert(0, new User { ID = "all users" });

            uiComboBox2.DataSource = users;
            uiComboBox2.ValueMember = "ID";
            uiComboBox2.DisplayMember = "ID";


            string user_id = DataCache.GetCache("CurrUserID").ToString();
            theUser = SqLiteExt.GetByWhere<User>(" where ID=@ID;", new { ID = user_id }).FirstOrDefault();

            loadImages();

			GetData();
        }

		/// <summary>
		/// Load failures are ignored, and once one file fails, the files after it are not tried;
		/// rows with those levels then show no icon.
		/// </summary>
		private void loadImages()
		{
			try
			{
				this.iconSystemEvent = Image.FromFile(Environment.CurrentDirectory + "/Resources/Icons/audit-sys-event@16.png");
				this.iconSystemAudit = Image.FromFile(Environment.CurrentDirectory + "/Resources/Icons/audit-sys@16.png");
				this.iconAnalysisAudit = Image.FromFile(Environment.CurrentDirectory + "/Resources/Icons/audit@16.png");
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// The filters are combined with AND and the date bounds are exclusive; all four parameters
		/// are always passed, even when the clause does not use them.
		/// </summary>
		public void GetData()
		{
			string start_time = uiDatetimePicker1.Text;
			string end_time = uiDatetimePicker2.Text;
			string opTypeSelectedValue = uiComboBox1.SelectedText.ToString();
			string userSelectedValue = uiComboBox2.SelectedText.ToString();
			string whereCondition = " where LogTime>@StartTime and LogTime <@EndTime";
			if (opTypeSelectedValue != "all type")
				whereCondition = whereCondition + " and Operate=@OpType";
			if (userSelectedValue != "all users")
				whereCondition = whereCondition + " and UserID=@UserID";

			List<Log> loginfodata;
			loginfodata = SqLiteExt.GetByWhere<Log>(whereCondition, new { StartTime = start_time, EndTime = end_time, OpType = opTypeSelectedValue, UserID = userSelectedValue }).OrderByDescending(l => l.ID).ToList();
			uiDataGridView1.DataSource = loginfodata;

		}

		private void uiButton1_Click(object sender, EventArgs e)
		{
			GetData();

		}

		/// <summary>
		/// Column5 is hidden and bound to Level, so this mapping only applies if that column is
		/// made visible. Any value other than "1", "2" or "3" becomes null.
		/// </summary>
		private void uiDataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			if (e.Value == null)
				return;
			if (uiDataGridView1.Columns[e.ColumnIndex].DataPropertyName.Equals("Level"))
			{
				switch (e.Value.ToString())
				{
					case "1":
						e.Value = this.iconSystemEvent;
						break ;
					case "2":
						e.Value = this.iconSystemAudit;
						break;
					case "3":
						e.Value = this.iconAnalysisAudit;
						break;
					default:
						e.Value = null;
						break;
				}
			}
		}

		private void Audit_Load(object sender, EventArgs e)
		{

            System.Xml.XmlNodeList nodeList = LanguageHelper.GetNodeList(FMain.CurrLanguage,Name);
            for (int i = 0; i < nodeList.Count; i++)
            {
                System.Xml.XmlNode node = nodeList.Item(i);


                // The NodeType attribute chooses the target: a named control's Text, the page
                // title, or a grid column header.
                if (node.Attributes["NodeType"].Value == "control")
                {
                    Control control = ControlEx.GetControl(this, node.Name);
                    if (control != null)
                        control.Text = node.InnerText;
                }
                else if (node.Attributes["NodeType"].Value == "title")
                    Text = node.InnerText;
                else if (node.Attributes["NodeType"].Value == "headtext")
                {
                    // Only whole hours of the base offset are used. For example, 8 gives "
                    // (UTC+8:00)", -5 gives " (UTC-5:00)", and 0 gives " (UTC0:00)".
                    int offset = TimeZoneInfo.Local.BaseUtcOffset.Hours;
                    string strOffset = (offset > 0) ? " (UTC+" + offset + ":00)" : " (UTC" + offset + ":00)";
                    if (node.Name == "Column1")
                        uiDataGridView1.Columns[node.Name].HeaderText = node.InnerText + strOffset;
                    else
                        uiDataGridView1.Columns[node.Name].HeaderText = node.InnerText;
                }
            }
		}

		/// <summary>
		/// The query runs again every time the page gains focus, so newly written logs appear
		/// without pressing the search button.
		/// </summary>
		private void Audit_Enter(object sender, EventArgs e)
		{
			GetData();
		}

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
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            this.uiPanel1 = new UIPanel();
            this.uiComboBox2 = new UIComboBox();
            this.uiLabel4 = new UILabel();
            this.uiComboBox1 = new UIComboBox();
            this.uiLabel3 = new UILabel();
            this.uiLabel2 = new UILabel();
            this.uiLabel1 = new UILabel();
            this.uiDatetimePicker2 = new UIDatetimePicker();
            this.uiDatetimePicker1 = new UIDatetimePicker();
            this.uiButton1 = new UIButton();
            this.uiDataGridView1 = new UIDataGridView();
            this.Column0 = new DataGridViewTextBoxColumn();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.uiPanel1.SuspendLayout();
            ((ISupportInitialize)(this.uiDataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // uiPanel1
            // 
            this.uiPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.uiPanel1.Controls.Add(this.uiComboBox2);
            this.uiPanel1.Controls.Add(this.uiLabel4);
            this.uiPanel1.Controls.Add(this.uiComboBox1);
            this.uiPanel1.Controls.Add(this.uiLabel3);
            this.uiPanel1.Controls.Add(this.uiLabel2);
            this.uiPanel1.Controls.Add(this.uiLabel1);
            this.uiPanel1.Controls.Add(this.uiDatetimePicker2);
            this.uiPanel1.Controls.Add(this.uiDatetimePicker1);
            this.uiPanel1.Controls.Add(this.uiButton1);
            this.uiPanel1.FillColor = Color.FromArgb(238, 251, 250);
            this.uiPanel1.FillColor2 = Color.FromArgb(238, 251, 250);
            this.uiPanel1.Font = new Font("Arial", 12F);
            this.uiPanel1.IsScaled = false;
            this.uiPanel1.Location = new Point(1, 3);
            this.uiPanel1.Margin = new Padding(4, 5, 4, 5);
            this.uiPanel1.MinimumSize = new Size(1, 1);
            this.uiPanel1.Name = "uiPanel1";
            this.uiPanel1.RectColor = Color.FromArgb(0, 190, 172);
            this.uiPanel1.Size = new Size(1697, 95);
            this.uiPanel1.TabIndex = 3;
            this.uiPanel1.Text = null;
            this.uiPanel1.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // uiComboBox2
            // 
            this.uiComboBox2.DataSource = null;
            this.uiComboBox2.DropDownStyle = UIDropDownStyle.DropDownList;
            this.uiComboBox2.FillColor = Color.White;
            this.uiComboBox2.FillColor2 = Color.FromArgb(238, 251, 250);
            this.uiComboBox2.Font = new Font("Arial", 12F);
            this.uiComboBox2.IsScaled = false;
            this.uiComboBox2.Location = new Point(1038, 30);
            this.uiComboBox2.Margin = new Padding(4, 5, 4, 5);
            this.uiComboBox2.MinimumSize = new Size(63, 0);
            this.uiComboBox2.Name = "uiComboBox2";
            this.uiComboBox2.Padding = new Padding(0, 0, 30, 2);
            this.uiComboBox2.RectColor = Color.FromArgb(0, 190, 172);
            this.uiComboBox2.Size = new Size(161, 29);
            this.uiComboBox2.TabIndex = 9;
            this.uiComboBox2.TextAlignment = ContentAlignment.MiddleLeft;
            // 
            // uiLabel4
            // 
            this.uiLabel4.Font = new Font("Arial", 12F);
            this.uiLabel4.IsScaled = false;
            this.uiLabel4.Location = new Point(932, 30);
            this.uiLabel4.Name = "uiLabel4";
            this.uiLabel4.Size = new Size(99, 23);
            this.uiLabel4.Style = UIStyle.Custom;
            this.uiLabel4.TabIndex = 8;
            this.uiLabel4.Text = "用户名";
            this.uiLabel4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiComboBox1
            // 
            this.uiComboBox1.DataSource = null;
            this.uiComboBox1.DropDownStyle = UIDropDownStyle.DropDownList;
            this.uiComboBox1.FillColor = Color.White;
            this.uiComboBox1.FillColor2 = Color.FromArgb(238, 251, 250);
            this.uiComboBox1.Font = new Font("Arial", 12F);
            this.uiComboBox1.IsScaled = false;
            this.uiComboBox1.Location = new Point(657, 30);
            this.uiComboBox1.Margin = new Padding(4, 5, 4, 5);
            this.uiComboBox1.MinimumSize = new Size(63, 0);
            this.uiComboBox1.Name = "uiComboBox1";
            this.uiComboBox1.Padding = new Padding(0, 0, 30, 2);
            this.uiComboBox1.RectColor = Color.FromArgb(0, 190, 172);
            this.uiComboBox1.Size = new Size(253, 29);
            this.uiComboBox1.TabIndex = 7;
            this.uiComboBox1.TextAlignment = ContentAlignment.MiddleLeft;
            // 
            // uiLabel3
            // 
            this.uiLabel3.Font = new Font("Arial", 12F);
            this.uiLabel3.IsScaled = false;
            this.uiLabel3.Location = new Point(551, 30);
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.Size = new Size(99, 23);
            this.uiLabel3.Style = UIStyle.Custom;
            this.uiLabel3.TabIndex = 6;
            this.uiLabel3.Text = "操作类型";
            this.uiLabel3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiLabel2
            // 
            this.uiLabel2.Font = new Font("Arial", 12F);
            this.uiLabel2.IsScaled = false;
            this.uiLabel2.Location = new Point(287, 30);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new Size(12, 23);
            this.uiLabel2.Style = UIStyle.Custom;
            this.uiLabel2.TabIndex = 3;
            this.uiLabel2.Text = "-";
            this.uiLabel2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiLabel1
            // 
            this.uiLabel1.Font = new Font("Arial", 12F);
            this.uiLabel1.IsScaled = false;
            this.uiLabel1.Location = new Point(10, 30);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new Size(63, 23);
            this.uiLabel1.Style = UIStyle.Custom;
            this.uiLabel1.TabIndex = 3;
            this.uiLabel1.Text = "时间";
            this.uiLabel1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiDatetimePicker2
            // 
            this.uiDatetimePicker2.FillColor = Color.White;
            this.uiDatetimePicker2.FillColor2 = Color.FromArgb(238, 251, 250);
            this.uiDatetimePicker2.Font = new Font("Arial", 12F);
            this.uiDatetimePicker2.IsScaled = false;
            this.uiDatetimePicker2.Location = new Point(306, 30);
            this.uiDatetimePicker2.Margin = new Padding(4, 5, 4, 5);
            this.uiDatetimePicker2.MaxLength = 19;
            this.uiDatetimePicker2.MinimumSize = new Size(63, 0);
            this.uiDatetimePicker2.Name = "uiDatetimePicker2";
            this.uiDatetimePicker2.Padding = new Padding(0, 0, 30, 2);
            this.uiDatetimePicker2.RectColor = Color.FromArgb(0, 190, 172);
            this.uiDatetimePicker2.Size = new Size(200, 29);
            this.uiDatetimePicker2.SymbolDropDown = 61555;
            this.uiDatetimePicker2.SymbolNormal = 61555;
            this.uiDatetimePicker2.TabIndex = 2;
            this.uiDatetimePicker2.Text = "2021-11-22 15:03:55";
            this.uiDatetimePicker2.TextAlignment = ContentAlignment.MiddleLeft;
            this.uiDatetimePicker2.Value = new DateTime(2021, 11, 22, 15, 3, 55, 134);
            // 
            // uiDatetimePicker1
            // 
            this.uiDatetimePicker1.FillColor = Color.White;
            this.uiDatetimePicker1.FillColor2 = Color.FromArgb(238, 251, 250);
            this.uiDatetimePicker1.Font = new Font("Arial", 12F);
            this.uiDatetimePicker1.IsScaled = false;
            this.uiDatetimePicker1.Location = new Point(80, 30);
            this.uiDatetimePicker1.Margin = new Padding(4, 5, 4, 5);
            this.uiDatetimePicker1.MaxLength = 19;
            this.uiDatetimePicker1.MinimumSize = new Size(63, 0);
            this.uiDatetimePicker1.Name = "uiDatetimePicker1";
            this.uiDatetimePicker1.Padding = new Padding(0, 0, 30, 2);
            this.uiDatetimePicker1.RectColor = Color.FromArgb(0, 190, 172);
            this.uiDatetimePicker1.Size = new Size(200, 29);
            this.uiDatetimePicker1.SymbolDropDown = 61555;
            this.uiDatetimePicker1.SymbolNormal = 61555;
            this.uiDatetimePicker1.TabIndex = 2;
            this.uiDatetimePicker1.Text = "2021-11-22 15:03:55";
            this.uiDatetimePicker1.TextAlignment = ContentAlignment.MiddleLeft;
            this.uiDatetimePicker1.Value = new DateTime(2021, 11, 22, 15, 3, 55, 134);
            // 
            // uiButton1
            // 
            this.uiButton1.Cursor = Cursors.Hand;
            this.uiButton1.FillColor = Color.FromArgb(0, 190, 172);
            this.uiButton1.FillColor2 = Color.FromArgb(0, 190, 172);
            this.uiButton1.FillHoverColor = Color.FromArgb(51, 203, 189);
            this.uiButton1.FillPressColor = Color.FromArgb(0, 152, 138);
            this.uiButton1.FillSelectedColor = Color.FromArgb(0, 152, 138);
            this.uiButton1.Font = new Font("Arial", 12F);
            this.uiButton1.IsScaled = false;
            this.uiButton1.Location = new Point(1285, 24);
            this.uiButton1.MinimumSize = new Size(1, 1);
            this.uiButton1.Name = "uiButton1";
            this.uiButton1.RectColor = Color.FromArgb(0, 190, 172);
            this.uiButton1.RectHoverColor = Color.FromArgb(51, 203, 189);
            this.uiButton1.RectPressColor = Color.FromArgb(0, 152, 138);
            this.uiButton1.RectSelectedColor = Color.FromArgb(0, 152, 138);
            this.uiButton1.Size = new Size(100, 35);
            this.uiButton1.Style = UIStyle.Custom;
            this.uiButton1.TabIndex = 1;
            this.uiButton1.Text = "查询";
            this.uiButton1.Click += new EventHandler(this.uiButton1_Click);
            // 
            // uiDataGridView1
            // 
            this.uiDataGridView1.AllowUserToAddRows = false;
            this.uiDataGridView1.AllowUserToDeleteRows = false;
            this.uiDataGridView1.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(238, 251, 250);
            this.uiDataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.uiDataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.uiDataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.uiDataGridView1.BackgroundColor = Color.White;
            this.uiDataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(0, 190, 172);
            dataGridViewCellStyle2.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = Color.White;
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(0, 190, 172);
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.uiDataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.uiDataGridView1.ColumnHeadersHeight = 32;
            this.uiDataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.uiDataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.Column0,
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5});
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Window;
            dataGridViewCellStyle3.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(204, 242, 238);
            dataGridViewCellStyle3.SelectionForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            this.uiDataGridView1.DefaultCellStyle = dataGridViewCellStyle3;
            this.uiDataGridView1.EnableHeadersVisualStyles = false;
            this.uiDataGridView1.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiDataGridView1.GridColor = Color.FromArgb(0, 190, 172);
            this.uiDataGridView1.Location = new Point(1, 106);
            this.uiDataGridView1.MultiSelect = false;
            this.uiDataGridView1.Name = "uiDataGridView1";
            this.uiDataGridView1.ReadOnly = true;
            this.uiDataGridView1.RectColor = Color.FromArgb(0, 190, 172);
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = Color.FromArgb(238, 251, 250);
            dataGridViewCellStyle4.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle4.SelectionBackColor = Color.FromArgb(0, 190, 172);
            dataGridViewCellStyle4.SelectionForeColor = Color.White;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            this.uiDataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.uiDataGridView1.RowHeadersVisible = false;
            dataGridViewCellStyle5.BackColor = Color.White;
            this.uiDataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.uiDataGridView1.RowTemplate.Height = 23;
            this.uiDataGridView1.SelectedIndex = -1;
            this.uiDataGridView1.ShowGridLine = true;
            this.uiDataGridView1.Size = new Size(1697, 692);
            this.uiDataGridView1.StripeOddColor = Color.FromArgb(238, 251, 250);
            this.uiDataGridView1.Style = UIStyle.Custom;
            this.uiDataGridView1.TabIndex = 4;
            this.uiDataGridView1.CellFormatting += new DataGridViewCellFormattingEventHandler(this.uiDataGridView1_CellFormatting);
            // 
            // Column0
            // 
            this.Column0.DataPropertyName = "ID";
            this.Column0.HeaderText = "ID";
            this.Column0.Name = "Column0";
            this.Column0.ReadOnly = true;
            this.Column0.Visible = false;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.Column1.DataPropertyName = "LogTime";
            this.Column1.FillWeight = 83.78461F;
            this.Column1.HeaderText = "时间";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 180;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.Column2.DataPropertyName = "UserID";
            this.Column2.FillWeight = 104.4189F;
            this.Column2.HeaderText = "用户名";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 120;
            // 
            // Column3
            // 
            this.Column3.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.Column3.DataPropertyName = "Operate";
            this.Column3.FillWeight = 203.0457F;
            this.Column3.HeaderText = "操作";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 170;
            // 
            // Column4
            // 
            this.Column4.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Column4.DataPropertyName = "Detail";
            this.Column4.FillWeight = 8.750836F;
            this.Column4.HeaderText = "详情";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "Level";
            this.Column5.HeaderText = "Column5";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Visible = false;
            // 
            // Audit
            // 
            this.AutoScaleDimensions = new SizeF(9F, 18F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1700, 800);
            this.Controls.Add(this.uiDataGridView1);
            this.Controls.Add(this.uiPanel1);
            this.Name = "Audit";
            this.Text = "Audit";
            this.Load += new EventHandler(this.Audit_Load);
            this.Enter += new EventHandler(this.Audit_Enter);
            this.uiPanel1.ResumeLayout(false);
            ((ISupportInitialize)(this.uiDataGridView1)).EndInit();
            this.ResumeLayout(false);
        }
	}
}
