/*
 * Lists recorded groups in a grid, filtered by a creation-time range and an optional alarm flag,
 * with the newest first. It lets the user delete the selected groups together with their related
 * rows, and open one group from a link column. The date pickers and check box feed QueryData,
 * which builds a WHERE clause and hands it to BindData. BindData reapplies the display format
 * chosen in the combo box, then fetches and binds the rows. The static currDateTimeFormat is
 * shared by every instance; the combo box's TextChanged handler rewrites it and pushes it into
 * both pickers.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using App_Code;
using Common;
using DBHelper;
using Models;
using SType;

#endregion

namespace Sunny.UI.Demo
{
    public class HistoryData : UIPage
    {
        /// <summary>
        /// Starts as a two-digit-year format and is replaced whenever the combo box text contains
        /// "YY".
        /// </summary>
        public static string currDateTimeFormat = "yy-MM-dd HH:mm:ss";

        public HistoryData()
        {
            InitializeComponent();
            uiDataGridView1.AutoGenerateColumns = false;
            uiDataGridView1.Columns["CreateTime"].DefaultCellStyle.Format = currDateTimeFormat;
            uiDataGridView1.Columns["StartTime"].DefaultCellStyle.Format = currDateTimeFormat;
            uiDataGridView1.Columns["EndTime"].DefaultCellStyle.Format = currDateTimeFormat;

            uiDatetimePicker1.DateFormat = currDateTimeFormat;
            // The default window runs from ten days ago to three hours ahead of now.
            uiDatetimePicker1.Value = DateTime.Now.AddDays(-10);
            uiDatetimePicker2.DateFormat = currDateTimeFormat;
            uiDatetimePicker2.Value = DateTime.Now.AddHours(3);

            BindComboBox(uiComboBox1.Name, ControlsHelper.GetAllTimeFormat());
            var color1 = System.Drawing.Color.FromArgb(0, 150, 136);
            var color2 = System.Drawing.Color.White;
            UIStyles.InitColorful(color1, color2);
        }

        /// <summary>
        /// Binds the list through its Value and Text properties and selects the first item.
        /// </summary>
        private void BindComboBox(string controlName, List<ComboboxItem> data)
        {
            var combobox = (UIComboBox)ControlEx.GetControl(this, controlName);
            combobox.DataSource = data;
            combobox.ValueMember = "Value";
            combobox.DisplayMember = "Text";
            combobox.SelectedIndex = 0;
        }

        public void BindData(string sqlWhere)
        {
            //根据设定的时间格式动态刷新grid中时间列表的显示格式
            var format = ((ComboboxItem)uiComboBox1.SelectedItem).Text
                .Replace("YY", "yyyy").Replace("DD", "dd").Replace(":MM:", ":mm:").Replace("SS", "ss");
            // Indexes 4, 5 and 7 are StartTime, EndTime and CreateTime in the AddRange order in
            // InitializeComponent, so reordering those columns changes which ones get this format.
            // For example, a selected text of "YY-MM-DD HH:MM:SS" becomes "yyyy-MM-dd HH:mm:ss".
            // Only the MM between colons becomes minutes; the first MM stays months.
            uiDataGridView1.Columns[4].DefaultCellStyle.Format = format;
            uiDataGridView1.Columns[5].DefaultCellStyle.Format = format;
            uiDataGridView1.Columns[7].DefaultCellStyle.Format = format;

            // An empty or null filter becomes " where 1=1", which returns every group.
            sqlWhere = string.IsNullOrEmpty(sqlWhere) ? "1=1" : sqlWhere;
            var groupList = SqLiteExt.GetByWhere<RecordGroup>(" where " + sqlWhere).OrderByDescending(r => r.CreateTime).ToList();
            uiDataGridView1.DataSource = groupList;

            // Other languages keep the column text "detail" from UseColumnTextForLinkValue; in
            // Chinese the cells show their own value.
            lkbtn.UseColumnTextForLinkValue = FMain.CurrLanguage != "zh-CN";
            // The loop writes the Chinese link text into each row, because the column text is not
            // used for that language.
            if ((FMain.CurrLanguage == "zh-CN") && uiDataGridView1.Rows.Count > 0)
                for (var i = 0; i < uiDataGridView1.Rows.Count; i++)
                    uiDataGridView1.Rows[i].Cells["lkbtn"].Value = "详情";
        }

        private void uiButton1_Click(object sender, EventArgs e)
        {
            QueryData();
        }

        private void QueryData()
        {
            //时间验证
            DateTime dt1 = uiDatetimePicker1.Value; //起始时间
            DateTime dt2 = uiDatetimePicker2.Value; //结束时间
            // A start later than the end shows an error tip and runs no query; equal times are
            // allowed.
            if (dt1 > dt2) ShowErrorTip(LanguageHelper.GetPageTxt(FMain.CurrLanguage, "HistoryDataTxt", "node1"), 1000);
            else
            {
                // Both bounds are inclusive and always use a four-digit-year text, whatever
                // display format is chosen.
                var sqlWhere = " CreateTime >='" + dt1.ToString("yyyy-MM-dd HH:mm:ss") + "' and CreateTime <='" +
                               dt2.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                if (uiCheckBox1.Checked) sqlWhere += " and IsAlarm=1";
                BindData(sqlWhere);
            }
        }

        //批量删除
        private void uiButton2_Click(object sender, EventArgs e)
        {
            //权限验证
            if (FMain.FDASwitch)
            {
                // The permission check runs only when FDASwitch is on. A user without DeleteData
                // authority whose IsAdmin is 0 gets a warning, and nothing is deleted.
                var MyAuthority = (List<UserAuthority>)DataCache.GetCache("AllMyAuthority");
                var currAuth =
                    MyAuthority.Find(a => a.AuthorityCode == (int)Authority.DeleteData);
                var currUser = (User)DataCache.GetCache("CurrUser");
                if ((currAuth == null) && (currUser.IsAdmin == 0))
                {
                    UIMessageBox.ShowWarning(TipsHelper.GetTips("msg1", Name));
                    return;
                }
            }

            //至少选择一条记录
            var targetNum = uiDataGridView1.SelectedRows.Count;
            if (targetNum > 0)
            {
                if (UIMessageDialog.ShowMessageDialog(LanguageHelper.GetTips("msg32"), UILocalize.InfoTitle, true, Style))
                {
                    // Each selected row's GroupID is parsed and used to delete matching rows from
                    // three tables, starting with the group row itself.
                    for (var i = 0; i < targetNum; i++)
                    {
                        var groupID =
                            long.Parse(uiDataGridView1.SelectedRows[i].Cells["GroupID"].Value.ToString());
                        SqLiteExt.DeleteByWhere<RecordGroup>(" Where GroupID = " + groupID);
                        SqLiteExt.DeleteByWhere<RecordSaveModel>(" Where GroupID = " + groupID);
                        SqLiteExt.DeleteByWhere<AlarmConfig>(" Where GroupID = " + groupID);
                    }

                    // Rebinds with no filter, so the current date range and alarm choice are not
                    // reapplied after a delete.
                    BindData("");

                    // One log entry at level 1 is written per confirmed batch, whatever the number
                    // of rows deleted.
                    if (FMain.FDASwitch)
                    {
                        var currUserID = DataCache.GetCache("CurrUserID").ToString();
                        var optInfo = LogHelper.GetAOperate((int)OperateLogType.DeleteGroup, FMain.CurrLanguage);
                        var optType = optInfo.type;
                        var detail = optInfo.detail;
                        var log = new Log
                        {
                            UserID = currUserID,
                            Operate = optType,
                            Detail = detail,
                            Level = 1
                        };
                        LogHelper.AddALog(log);
                    }
                }
            }
            else
            {
                //未选择
                ShowWarningDialog(LanguageHelper.GetPageTxt(FMain.CurrLanguage, "HistoryDataTxt", "node2"), false);
            }
        }

        //查看详情
        private void uiDataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks have RowIndex -1 and are ignored. Only the link column sets the static
            // LineChart.groupID and switches the main tab control to index 1.
            if (e.RowIndex != -1)
                if (uiDataGridView1.Columns[e.ColumnIndex].Name == "lkbtn")
                {
                    LineChart.groupID = long.Parse(uiDataGridView1.Rows[e.RowIndex].Cells["GroupID"].Value.ToString());
                    Frame.MainTabControl.SelectedIndex = 1;
                }
        }

        private void HistoryData_Load(object sender, EventArgs e)
        {
            loadLanguage();
        }

        private void uiComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A non-null selection reruns the current query, so the grid's time columns pick up
            // the newly chosen format.
            if (uiComboBox1.SelectedItem != null) QueryData();
        }

        /// <summary>
        /// Reapplies the language texts, then refreshes every combo box and text box found by name
        /// prefix.
        /// </summary>
        public void PageReload()
        {
            loadLanguage();
            var ctr = ControlEx.GetAllControls(this);
            foreach (Control c in ctr)
                if (c.Name.StartsWith("uiComboBox") || c.Name.StartsWith("uiTextBox"))
                    c.Refresh();
        }

        /// <summary>
        ///     加载本页面的语言数据
        /// </summary>
        private void loadLanguage()
        {
            // Nodes of type "control" set the Text of the control with the same name, skipping it
            // if none is found. Nodes of type "headtext" set the grid column header of that name.
            // Any other type is ignored.
            var nodes = LanguageHelper.GetNodeList(FMain.CurrLanguage, Name);
            for (var i = 0; i < nodes.Count; i++)
            {
                var node = nodes.Item(i);
                if (node.Attributes["NodeType"].Value == "control")
                {
                    var thisControl = ControlEx.GetControl(this, node.Name);
                    if (thisControl != null) thisControl.Text = node.InnerText;
                }
                else if (node.Attributes["NodeType"].Value == "headtext")
                {
                    uiDataGridView1.Columns[node.Name].HeaderText = node.InnerText;
                }
            }
        }

        private void uiComboBox1_TextChanged(object sender, EventArgs e)
        {
            // Text without "YY" leaves the shared format and the pickers unchanged.
            if (uiComboBox1.Text.Contains("YY"))
            {
                var format = uiComboBox1.Text.Replace("YY", "yyyy")
                    .Replace("DD", "dd").Replace(":MM:", ":mm:").Replace("SS", "ss");
                // The same conversion as in BindData is applied, and the result is stored in the
                // static field shared by all instances.
                currDateTimeFormat = format;

                uiDatetimePicker1.DateFormat = currDateTimeFormat;
                uiDatetimePicker2.DateFormat = currDateTimeFormat;
            }
        }

        #region

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container, if one exists, before the base page.
            if (disposing && components != null) components.Dispose();

            base.Dispose(disposing);
        }

        #region  

        /// <summary>
        /// Builds the grid, its ten columns and the filter panel, and wires every event handler.
        /// The picker values set here are replaced by the constructor right after this call.
        /// </summary>
        private void InitializeComponent()
        {
            var dataGridViewCellStyle1 = new DataGridViewCellStyle();
            var dataGridViewCellStyle2 = new DataGridViewCellStyle();
            var dataGridViewCellStyle3 = new DataGridViewCellStyle();
            var dataGridViewCellStyle4 = new DataGridViewCellStyle();
            var dataGridViewCellStyle5 = new DataGridViewCellStyle();
            uiDataGridView1 = new UIDataGridView();
            lkbtn = new DataGridViewLinkColumn();
            GroupID = new DataGridViewTextBoxColumn();
            DeviceType = new DataGridViewTextBoxColumn();
            DeviceNo = new DataGridViewTextBoxColumn();
            StartTime = new DataGridViewTextBoxColumn();
            EndTime = new DataGridViewTextBoxColumn();
            RecordCount = new DataGridViewTextBoxColumn();
            CreateTime = new DataGridViewTextBoxColumn();
            TripDes = new DataGridViewTextBoxColumn();
            FileName = new DataGridViewTextBoxColumn();
            uiButton1 = new UIButton();
            uiPanel1 = new UIPanel();
            uiComboBox1 = new UIComboBox();
            uiLabel3 = new UILabel();
            uiButton2 = new UIButton();
            uiCheckBox1 = new UICheckBox();
            uiLabel2 = new UILabel();
            uiLabel1 = new UILabel();
            uiDatetimePicker2 = new UIDatetimePicker();
            uiDatetimePicker1 = new UIDatetimePicker();
            ((ISupportInitialize)uiDataGridView1).BeginInit();
            uiPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // uiDataGridView1
            // 
            uiDataGridView1.AllowUserToAddRows = false;
            uiDataGridView1.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(238, 251, 250);
            uiDataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            uiDataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            uiDataGridView1.BackgroundColor = System.Drawing.Color.White;
            uiDataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(0, 190, 172);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 12F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(0, 190, 172);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            uiDataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            uiDataGridView1.ColumnHeadersHeight = 32;
            uiDataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            uiDataGridView1.Columns.AddRange(lkbtn, GroupID, DeviceType, DeviceNo, StartTime, EndTime, RecordCount, CreateTime, TripDes, FileName);
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 12F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(204, 242, 238);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            uiDataGridView1.DefaultCellStyle = dataGridViewCellStyle3;
            uiDataGridView1.EnableHeadersVisualStyles = false;
            uiDataGridView1.Font = new System.Drawing.Font("Arial", 12F);
            uiDataGridView1.GridColor = System.Drawing.Color.FromArgb(0, 190, 172);
            uiDataGridView1.Location = new System.Drawing.Point(2, 92);
            uiDataGridView1.Name = "uiDataGridView1";
            uiDataGridView1.ReadOnly = true;
            uiDataGridView1.RectColor = System.Drawing.Color.FromArgb(0, 190, 172);
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(238, 251, 250);
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Arial", 12F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(0, 190, 172);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            uiDataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            uiDataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle5;
            uiDataGridView1.RowTemplate.Height = 23;
            uiDataGridView1.SelectedIndex = -1;
            uiDataGridView1.ShowGridLine = true;
            uiDataGridView1.Size = new System.Drawing.Size(1697, 708);
            uiDataGridView1.StripeOddColor = System.Drawing.Color.FromArgb(238, 251, 250);
            uiDataGridView1.Style = UIStyle.Custom;
            uiDataGridView1.TabIndex = 0;
            uiDataGridView1.CellContentClick += uiDataGridView1_CellContentClick;
            // 
            // lkbtn
            // 
            lkbtn.HeaderText = "";
            lkbtn.Name = "lkbtn";
            lkbtn.ReadOnly = true;
            lkbtn.Text = "detail";
            lkbtn.UseColumnTextForLinkValue = true;
            // 
            // GroupID
            // 
            GroupID.DataPropertyName = "GroupID";
            GroupID.HeaderText = "分组ID";
            GroupID.Name = "GroupID";
            GroupID.ReadOnly = true;
            GroupID.Width = 150;
            // 
            // DeviceType
            // 
            DeviceType.DataPropertyName = "DeviceType";
            DeviceType.HeaderText = "设备型号";
            DeviceType.Name = "DeviceType";
            DeviceType.ReadOnly = true;
            DeviceType.Width = 120;
            // 
            // DeviceNo
            // 
            DeviceNo.DataPropertyName = "DeviceNo";
            DeviceNo.HeaderText = "设备编号";
            DeviceNo.Name = "DeviceNo";
            DeviceNo.ReadOnly = true;
            DeviceNo.Width = 150;
            // 
            // StartTime
            // 
            StartTime.DataPropertyName = "StartTime";
            StartTime.HeaderText = "开始时间";
            StartTime.Name = "StartTime";
            StartTime.ReadOnly = true;
            StartTime.Width = 180;
            // 
            // EndTime
            // 
            EndTime.DataPropertyName = "EndTime";
            EndTime.HeaderText = "结束时间";
            EndTime.Name = "EndTime";
            EndTime.ReadOnly = true;
            EndTime.Width = 180;
            // 
            // RecordCount
            // 
            RecordCount.DataPropertyName = "RecordCount";
            RecordCount.HeaderText = "记录数量";
            RecordCount.Name = "RecordCount";
            RecordCount.ReadOnly = true;
            RecordCount.Width = 110;
            // 
            // CreateTime
            // 
            CreateTime.DataPropertyName = "CreateTime";
            CreateTime.HeaderText = "时间";
            CreateTime.Name = "CreateTime";
            CreateTime.ReadOnly = true;
            CreateTime.Width = 180;
            // 
            // TripDes
            // 
            TripDes.DataPropertyName = "TripDes";
            TripDes.HeaderText = "行程描述";
            TripDes.Name = "TripDes";
            TripDes.ReadOnly = true;
            TripDes.Width = 400;
            // 
            // FileName
            // 
            FileName.HeaderText = "FileName";
            FileName.Name = "FileName";
            FileName.ReadOnly = true;
            FileName.Visible = false;
            // 
            // uiButton1
            // 
            uiButton1.Cursor = Cursors.Hand;
            uiButton1.FillColor = System.Drawing.Color.FromArgb(0, 190, 172);
            uiButton1.FillColor2 = System.Drawing.Color.FromArgb(0, 190, 172);
            uiButton1.FillHoverColor = System.Drawing.Color.FromArgb(51, 203, 189);
            uiButton1.FillPressColor = System.Drawing.Color.FromArgb(0, 152, 138);
            uiButton1.FillSelectedColor = System.Drawing.Color.FromArgb(0, 152, 138);
            uiButton1.Font = new System.Drawing.Font("Arial", 12F);
            uiButton1.IsScaled = false;
            uiButton1.Location = new System.Drawing.Point(676, 26);
            uiButton1.MinimumSize = new System.Drawing.Size(1, 1);
            uiButton1.Name = "uiButton1";
            uiButton1.RectColor = System.Drawing.Color.FromArgb(0, 190, 172);
            uiButton1.RectHoverColor = System.Drawing.Color.FromArgb(51, 203, 189);
            uiButton1.RectPressColor = System.Drawing.Color.FromArgb(0, 152, 138);
            uiButton1.RectSelectedColor = System.Drawing.Color.FromArgb(0, 152, 138);
            uiButton1.Size = new System.Drawing.Size(100, 35);
            uiButton1.Style = UIStyle.Custom;
            uiButton1.TabIndex = 1;
            uiButton1.Text = "查询";
            uiButton1.Click += uiButton1_Click;
            // 
            // uiPanel1
            // 
            uiPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            uiPanel1.Controls.Add(uiComboBox1);
            uiPanel1.Controls.Add(uiLabel3);
            uiPanel1.Controls.Add(uiButton2);
            uiPanel1.Controls.Add(uiCheckBox1);
            uiPanel1.Controls.Add(uiLabel2);
            uiPanel1.Controls.Add(uiLabel1);
            uiPanel1.Controls.Add(uiDatetimePicker2);
            uiPanel1.Controls.Add(uiDatetimePicker1);
            uiPanel1.Controls.Add(uiButton1);
            uiPanel1.FillColor = System.Drawing.Color.FromArgb(238, 251, 250);
            uiPanel1.FillColor2 = System.Drawing.Color.FromArgb(238, 251, 250);
            uiPanel1.Font = new System.Drawing.Font("Arial", 12F);
            uiPanel1.IsScaled = false;
            uiPanel1.Location = new System.Drawing.Point(2, 1);
            uiPanel1.Margin = new Padding(4, 5, 4, 5);
            uiPanel1.MinimumSize = new System.Drawing.Size(1, 1);
            uiPanel1.Name = "uiPanel1";
            uiPanel1.RectColor = System.Drawing.Color.FromArgb(0, 190, 172);
            uiPanel1.Size = new System.Drawing.Size(1697, 91);
            uiPanel1.Style = UIStyle.Custom;
            uiPanel1.TabIndex = 2;
            uiPanel1.Text = null;
            uiPanel1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiComboBox1
            // 
            uiComboBox1.DataSource = null;
            uiComboBox1.DropDownStyle = UIDropDownStyle.DropDownList;
            uiComboBox1.FillColor = System.Drawing.Color.White;
            uiComboBox1.FillColor2 = System.Drawing.Color.FromArgb(238, 251, 250);
            uiComboBox1.Font = new System.Drawing.Font("Arial", 12F);
            uiComboBox1.IsScaled = false;
            uiComboBox1.Location = new System.Drawing.Point(1116, 27);
            uiComboBox1.Margin = new Padding(4, 5, 4, 5);
            uiComboBox1.MinimumSize = new System.Drawing.Size(63, 0);
            uiComboBox1.Name = "uiComboBox1";
            uiComboBox1.Padding = new Padding(0, 0, 30, 2);
            uiComboBox1.RectColor = System.Drawing.Color.FromArgb(0, 190, 172);
            uiComboBox1.Size = new System.Drawing.Size(210, 29);
            uiComboBox1.Style = UIStyle.Custom;
            uiComboBox1.TabIndex = 7;
            uiComboBox1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            uiComboBox1.TextChanged += uiComboBox1_TextChanged;
            uiComboBox1.SelectedIndexChanged += uiComboBox1_SelectedIndexChanged;
            // 
            // uiLabel3
            // 
            uiLabel3.Font = new System.Drawing.Font("Arial", 12F);
            uiLabel3.IsScaled = false;
            uiLabel3.Location = new System.Drawing.Point(994, 30);
            uiLabel3.Name = "uiLabel3";
            uiLabel3.Size = new System.Drawing.Size(115, 23);
            uiLabel3.Style = UIStyle.Custom;
            uiLabel3.TabIndex = 6;
            uiLabel3.Text = "时间格式";
            uiLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiButton2
            // 
            uiButton2.Cursor = Cursors.Hand;
            uiButton2.FillColor = System.Drawing.Color.FromArgb(0, 190, 172);
            uiButton2.FillColor2 = System.Drawing.Color.FromArgb(0, 190, 172);
            uiButton2.FillHoverColor = System.Drawing.Color.FromArgb(51, 203, 189);
            uiButton2.FillPressColor = System.Drawing.Color.FromArgb(0, 152, 138);
            uiButton2.FillSelectedColor = System.Drawing.Color.FromArgb(0, 152, 138);
            uiButton2.Font = new System.Drawing.Font("Arial", 12F);
            uiButton2.IsScaled = false;
            uiButton2.Location = new System.Drawing.Point(826, 26);
            uiButton2.MinimumSize = new System.Drawing.Size(1, 1);
            uiButton2.Name = "uiButton2";
            uiButton2.RectColor = System.Drawing.Color.FromArgb(0, 190, 172);
            uiButton2.RectHoverColor = System.Drawing.Color.FromArgb(51, 203, 189);
            uiButton2.RectPressColor = System.Drawing.Color.FromArgb(0, 152, 138);
            uiButton2.RectSelectedColor = System.Drawing.Color.FromArgb(0, 152, 138);
            uiButton2.Size = new System.Drawing.Size(100, 35);
            uiButton2.Style = UIStyle.Custom;
            uiButton2.TabIndex = 5;
            uiButton2.Text = "删除";
            uiButton2.Click += uiButton2_Click;
            // 
            // uiCheckBox1
            // 
            uiCheckBox1.CheckBoxColor = System.Drawing.Color.FromArgb(0, 190, 172);
            uiCheckBox1.Cursor = Cursors.Hand;
            uiCheckBox1.Font = new System.Drawing.Font("Arial", 12F);
            uiCheckBox1.IsScaled = false;
            uiCheckBox1.Location = new System.Drawing.Point(534, 30);
            uiCheckBox1.MinimumSize = new System.Drawing.Size(1, 1);
            uiCheckBox1.Name = "uiCheckBox1";
            uiCheckBox1.Padding = new Padding(22, 0, 0, 0);
            uiCheckBox1.Size = new System.Drawing.Size(136, 29);
            uiCheckBox1.Style = UIStyle.Custom;
            uiCheckBox1.TabIndex = 4;
            uiCheckBox1.Text = "是否报警";
            // 
            // uiLabel2
            // 
            uiLabel2.Font = new System.Drawing.Font("Arial", 12F);
            uiLabel2.IsScaled = false;
            uiLabel2.Location = new System.Drawing.Point(287, 30);
            uiLabel2.Name = "uiLabel2";
            uiLabel2.Size = new System.Drawing.Size(12, 23);
            uiLabel2.Style = UIStyle.Custom;
            uiLabel2.TabIndex = 3;
            uiLabel2.Text = "-";
            uiLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel1
            // 
            uiLabel1.Font = new System.Drawing.Font("Arial", 12F);
            uiLabel1.IsScaled = false;
            uiLabel1.Location = new System.Drawing.Point(10, 30);
            uiLabel1.Name = "uiLabel1";
            uiLabel1.Size = new System.Drawing.Size(63, 23);
            uiLabel1.Style = UIStyle.Custom;
            uiLabel1.TabIndex = 3;
            uiLabel1.Text = "时间";
            uiLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiDatetimePicker2
            // 
            uiDatetimePicker2.FillColor = System.Drawing.Color.White;
            uiDatetimePicker2.FillColor2 = System.Drawing.Color.FromArgb(238, 251, 250);
            uiDatetimePicker2.Font = new System.Drawing.Font("Arial", 12F);
            uiDatetimePicker2.IsScaled = false;
            uiDatetimePicker2.Location = new System.Drawing.Point(306, 30);
            uiDatetimePicker2.Margin = new Padding(4, 5, 4, 5);
            uiDatetimePicker2.MaxLength = 19;
            uiDatetimePicker2.MinimumSize = new System.Drawing.Size(63, 0);
            uiDatetimePicker2.Name = "uiDatetimePicker2";
            uiDatetimePicker2.Padding = new Padding(0, 0, 30, 2);
            uiDatetimePicker2.RectColor = System.Drawing.Color.FromArgb(0, 190, 172);
            uiDatetimePicker2.Size = new System.Drawing.Size(200, 29);
            uiDatetimePicker2.Style = UIStyle.Custom;
            uiDatetimePicker2.SymbolDropDown = 61555;
            uiDatetimePicker2.SymbolNormal = 61555;
            uiDatetimePicker2.TabIndex = 2;
            uiDatetimePicker2.Text = "2021-11-22 15:03:55";
            uiDatetimePicker2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            uiDatetimePicker2.Value = new System.DateTime(2021, 11, 22, 15, 3, 55, 134);
            // 
            // uiDatetimePicker1
            // 
            uiDatetimePicker1.FillColor = System.Drawing.Color.White;
            uiDatetimePicker1.FillColor2 = System.Drawing.Color.FromArgb(238, 251, 250);
            uiDatetimePicker1.Font = new System.Drawing.Font("Arial", 12F);
            uiDatetimePicker1.IsScaled = false;
            uiDatetimePicker1.Location = new System.Drawing.Point(80, 30);
            uiDatetimePicker1.Margin = new Padding(4, 5, 4, 5);
            uiDatetimePicker1.MaxLength = 19;
            uiDatetimePicker1.MinimumSize = new System.Drawing.Size(63, 0);
            uiDatetimePicker1.Name = "uiDatetimePicker1";
            uiDatetimePicker1.Padding = new Padding(0, 0, 30, 2);
            uiDatetimePicker1.RectColor = System.Drawing.Color.FromArgb(0, 190, 172);
            uiDatetimePicker1.Size = new System.Drawing.Size(200, 29);
            uiDatetimePicker1.Style = UIStyle.Custom;
            uiDatetimePicker1.SymbolDropDown = 61555;
            uiDatetimePicker1.SymbolNormal = 61555;
            uiDatetimePicker1.TabIndex = 2;
            uiDatetimePicker1.Text = "2021-11-22 15:03:55";
            uiDatetimePicker1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            uiDatetimePicker1.Value = new System.DateTime(2021, 11, 22, 15, 3, 55, 134);
            // 
            // HistoryData
            // 
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(1700, 800);
            Controls.Add(uiPanel1);
            Controls.Add(uiDataGridView1);
            Name = "HistoryData";
            Text = "HistoryData";
            Load += HistoryData_Load;
            ((ISupportInitialize)uiDataGridView1).EndInit();
            uiPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private UIDataGridView uiDataGridView1;
        private UIButton uiButton1;
        private UIPanel uiPanel1;
        private UILabel uiLabel2;
        private UILabel uiLabel1;
        private UIDatetimePicker uiDatetimePicker2;
        private UIDatetimePicker uiDatetimePicker1;
        private UICheckBox uiCheckBox1;
        private UIButton uiButton2;
        private UILabel uiLabel3;
        private UIComboBox uiComboBox1;
        /// <summary>
        /// With UseColumnTextForLinkValue on, every cell shows the column Text "detail"; BindData
        /// turns this off for Chinese.
        /// </summary>
        private DataGridViewLinkColumn lkbtn;
        private DataGridViewTextBoxColumn GroupID;
        private DataGridViewTextBoxColumn DeviceType;
        private DataGridViewTextBoxColumn DeviceNo;
        private DataGridViewTextBoxColumn StartTime;
        private DataGridViewTextBoxColumn EndTime;
        private DataGridViewTextBoxColumn RecordCount;
        private DataGridViewTextBoxColumn CreateTime;
        private DataGridViewTextBoxColumn TripDes;
        /// <summary>
        /// Has no DataPropertyName and is hidden, so it stays empty when the grid is bound.
        /// </summary>
        private DataGridViewTextBoxColumn FileName;
        /// <summary>
        ///     必需的设计器变量。
        /// </summary>
        private IContainer components = null;
        #endregion
    }
}
