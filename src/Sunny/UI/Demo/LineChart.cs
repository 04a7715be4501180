/*
 * A history page that shows one saved recording group as a line chart, a sortable table of
 * readings and summary labels. BindHistoryData is the entry point: it loads the group, its alarm
 * settings and its saved record string into shared fields, then calls the chart, grid, text and
 * sign-log binders in turn. BindDataGridView turns the raw readings into display rows, and
 * DataGridViewTxtReplace then rewrites pause and error readings as words. The constructor also
 * shows an extra button when a stored setting switches it on.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DBHelper;
using Models;
using App_Code;
using Common;

namespace Sunny.UI.Demo
{
    public partial class LineChart : UIPage
    {
        private Export frm;
        private Screener sFrm;
        private UITabControl uiTabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private UILineChart uiLineChart1;
        private UITableLayoutPanel uiTableLayoutPanel1;
        private UILabel uiLabel40;
        private UILabel uiLabel39;
        private UILabel uiLabel38;
        private UILabel uiLabel37;
        private UILabel uiLabel36;
        private UILabel uiLabel35;
        private UILabel uiLabel34;
        private UILabel uiLabel33;
        private UILabel uiLabel32;
        private UILabel uiLabel31;
        private UILabel uiLabel30;
        private UILabel uiLabel29;
        private UILabel uiLabel28;
        private UILabel uiLabel27;
        private UILabel uiLabel26;
        private UILabel uiLabel25;
        private UILabel uiLabel24;
        private UILabel uiLabel23;
        private UILabel uiLabel22;
        private UILabel uiLabel21;
        private UILabel uiLabel20;
        private UILabel uiLabel19;
        private UILabel uiLabel16;
        private UILabel uiLabel15;
        private UILabel uiLabel14;
        private UILabel uiLabel13;
        private UILabel uiLabel3;
        private UILabel uiLabel4;
        private UILabel uiLabel5;
        private UILabel uiLabel6;
        private UILabel uiLabel7;
        private UILabel uiLabel8;
        private UILabel uiLabel9;
        private UILabel uiLabel10;
        private UILabel uiLabel11;
        private UILabel uiLabel12;
        private UILabel uiLabel54;
        private UILabel uiLabel53;
        private UILabel uiLabel52;
        private UILabel uiLabel51;
        private UILabel uiLabel50;
        private UILabel uiLabel49;
        private UILabel uiLabel48;
        private UILabel uiLabel47;
        private UILabel uiLabel46;
        private UILabel uiLabel45;
        private UILabel uiLabel44;
        private UILabel uiLabel43;
        private UILabel uiLabel42;
        private UILabel uiLabel41;
        private UILabel uiLabel18;
        private UILabel uiLabel17;
        private System.Windows.Forms.Timer timer1;
        private UIPanel uiPanel3;
        private UIDataGridView uiDataGridView1;
        /// <summary>
        /// The grid code finds these columns by the names "TheTime", "Temperature" and "Humidity",
        /// so renaming them would break those lookups.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn TheTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn Temperature;
        private System.Windows.Forms.DataGridViewTextBoxColumn Humidity;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private UIPanel uiPanel1;
        private UIButton uiButton1;
        private UIGroupBox uiGroupBox1;
        private UIPanel uiPanel2;
        private UIButton uiButton2;
        private UIButton uiButton3;
        private UIButton uiButton4;
        private UIGroupBox uiGroupBox2;
        private UIDataGridView uiDataGridView2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;

        /// <summary>
        /// Filled by BindHistoryData with the '$'-separated pieces of the group's saved record. It
        /// is cleared first, so it never mixes two groups.
        /// </summary>
        public List<String> baseList = new List<String>();
        private System.ComponentModel.IContainer components = null;

        public LineChart()
        {
            InitializeComponent();
            // The page colour is RGB (0, 150, 136), with white as the second colour.
            var color = Color.FromArgb(0, 0x96, 0x88);
            UIStyles.InitColorful(color, Color.White);

            // 不要自动生成列，否则列的顺序每次都不同
            uiDataGridView1.AutoGenerateColumns = false;

            // uiButton4 stays hidden unless a SoftwareSetting row named 'FDASwitch' exists and its
            // Value is exactly "1". A missing row leaves it hidden.
            var switchModel = DBHelper.SqLiteExt.GetByWhere<SoftwareSetting>(" where Name = 'FDASwitch'")
                .FirstOrDefault();
            if (switchModel != null && switchModel.Value == "1")
            {
                uiButton4.Visible = true;
            }

            // These positions are set after InitializeComponent, so they replace whatever the
            // designer placed.
            this.uiGroupBox1.Location = new System.Drawing.Point(785, 5);
            this.uiGroupBox2.Location = new System.Drawing.Point(740, 5);
        }

        /// <summary>
        /// 点击历史记录菜单列表的事件，把历史记录的data绑定到chart中每一项点击同样的代码
        /// </summary>
        private void BindHistoryData(long gID)
        {

            // The query text is built from the numeric gID. The first matching group is used, and
            // the later lines read its fields without checking for null.
            group = DBHelper.SqLiteExt.GetByWhere<RecordGroup>(" where GroupID=" + gID).FirstOrDefault();
            // Alarm settings are sorted by Index so later consumers see them in that order.
            alarmConfigList =
                DBHelper.SqLiteExt.GetByWhere<AlarmConfig>(" where GroupID=" + gID).OrderBy(a => a.Index).ToList();

            tempUnit = group.TemperatureUnit == 0 ? " °C" : " °F";
            // Turns the group's stored date-format label into a .NET format string. ":MM:" becomes
            // ":mm:" only when it sits between colons, so minutes change to lowercase while a
            // month "MM" elsewhere stays uppercase. For example, "YY-MM-DD HH:MM:SS" becomes
            // "yyyy-MM-dd HH:mm:ss". A label with a matching Value must exist, or .Text is read
            // from null.
            DateTimeFormat = ControlsHelper.GetAllTimeFormat()
                .Find(c => c.Value == group.DateTimeFormat.ToString())
                .Text.Replace("YY", "yyyy")
                .Replace("DD", "dd")
                .Replace(":MM:", ":mm:")
                .Replace("SS", "ss");
            // A group with no saved record leaves baseList empty, but the binders below still run.
            var record = DBHelper.SqLiteExt.GetByWhere<RecordSaveModel>(" where GroupID=" + gID).FirstOrDefault();
            baseList.Clear();
            if (record != null)
            {
                string[] recordsArr = record.Records.Split('$');
                for (int a = 0; a < recordsArr.Length; a++)
                {
                    baseList.Add(recordsArr[a]);
                }
            }

            // The binders run after group, tempUnit, DateTimeFormat and baseList are set, because
            // they read those fields.
            BindChart(group.StartTime, group.EndTime);
            BindDataGridView(group.StartTime, group.EndTime);
            BindTxt(group);
            BindSignLog(group.GroupID);
            // Set last, so the flag is true only after every binder has finished.
            lcPageIsLoad = true;
        }

        private void BindDataGridView(DateTime startDateTime, DateTime endDateTime)
        {
            List<RecordModel> list = GetRecordModelsByString(startDateTime, endDateTime);
            // Column index 1 gets the date format, so the time column must stay in second place.
            uiDataGridView1.Columns[1].DefaultCellStyle.Format = DateTimeFormat;
            // CollectionType 0 hides humidity. Any other value shows it.
            if (group.CollectionType == 0)
                uiDataGridView1.Columns["Humidity"].Visible = false;
            else uiDataGridView1.Columns["Humidity"].Visible = true;
            string timeHeaderText = LanguageHelper.GetPageTxt(FMain.CurrLanguage, "LineChartTxt", "XAxisName");
            string tempHeaderText = LanguageHelper.GetPageTxt(FMain.CurrLanguage, "LineChartTxt", "YAxisName");
            string humHeaderText = LanguageHelper.GetPageTxt(FMain.CurrLanguage, "LineChartTxt", "Y2AxisName") + " %";
            List<RecordModel> recordList = new List<RecordModel>();
            // orderColumn chooses the sort key: 1 is record ID (time order), 2 is temperature, and
            // any other value is humidity. The chosen column's header gets an arrow and the other
            // two are reset without one.
            if (orderColumn == 1)
            {
                uiDataGridView1.Columns["Temperature"].HeaderText = tempHeaderText + tempUnit;
                uiDataGridView1.Columns["Humidity"].HeaderText = humHeaderText;
                // Each call flips the direction. If order is 1, the rows sort descending (↓) and
                // order becomes 2; otherwise they sort ascending (↑) and order becomes 1. Calling
                // twice with the same column therefore toggles the sort.
                if (order == 1)
                {
                    uiDataGridView1.Columns["TheTime"].HeaderText = timeHeaderText + " ↓";
                    recordList = list.OrderByDescending(r => r.ID).ToList();
                    order = 2;
                }
                else
                {
                    uiDataGridView1.Columns["TheTime"].HeaderText = timeHeaderText + " ↑";
                    recordList = list.OrderBy(r => r.ID).ToList();
                    order = 1;
                }
            }
            else if (orderColumn == 2)
            {
                uiDataGridView1.Columns["TheTime"].HeaderText = timeHeaderText;
                uiDataGridView1.Columns["Humidity"].HeaderText = humHeaderText;
                if (order == 1)
                {
                    uiDataGridView1.Columns["Temperature"].HeaderText = tempHeaderText + tempUnit + " ↓";
                    recordList = list.OrderByDescending(r => r.Temperature).ToList();
                    order = 2;
                }
                else
                {
                    uiDataGridView1.Columns["Temperature"].HeaderText = tempHeaderText + tempUnit + " ↑";
                    recordList = list.OrderBy(r => r.Temperature).ToList();
                    order = 1;
                }
            }
            else
            {
                uiDataGridView1.Columns["TheTime"].HeaderText = timeHeaderText;
                uiDataGridView1.Columns["Temperature"].HeaderText = tempHeaderText + tempUnit;
                if (order == 1)
                {
                    uiDataGridView1.Columns["Humidity"].HeaderText = humHeaderText + " ↓";
                    recordList = list.OrderByDescending(r => r.Humidity).ToList();
                    order = 2;
                }
                else
                {
                    uiDataGridView1.Columns["Humidity"].HeaderText = humHeaderText + " ↑";
                    recordList = list.OrderBy(r => r.Humidity).ToList();
                    order = 1;
                }
            }
            List<RecordModel4GridView> modelList = new List<RecordModel4GridView>();
            // Commas are added around the mark list so a search for ",7," cannot match inside
            // ",17,".
            String RecordTimeMark = "," + group.Mark + ",";


            for (int i = 0; i < recordList.Count; i++)
            {
                RecordModel r = recordList[i];
                // Record IDs start at 0 but are shown from 1. For example, with Mark "3,7", the
                // record with ID 7 matches ",7," and is shown as "☆  8", while the record with ID
                // 6 is shown as "7".
                var id = RecordTimeMark.Contains("," + r.ID.ToString() + ",") ? "☆  " + (r.ID + 1).ToString() : (r.ID + 1).ToString();
                // Time is worked out from the record index, not stored. With an interval of 60 and
                // ID 3, the time is StartTime plus 180 seconds. Readings become one-decimal text,
                // which DataGridViewTxtReplace then compares against.
                modelList.Add(new RecordModel4GridView
                {
                    ID = id,
                    TheTime = group.StartTime.AddSeconds(r.ID * group.RecordInterval),
                    Temperature = r.Temperature.ToString("f1"),
                    Humidity = r.Humidity.ToString("f1"),
                });
            }
            // The replacement runs after binding because it edits the cells the grid created from
            // modelList.
            uiDataGridView1.DataSource = modelList;
            DataGridViewTxtReplace();
        }


        /// <summary>
        /// 用文本替换记录的值
        /// </summary>
        private void DataGridViewTxtReplace()
        {
            // Compares each cell's text with the text of pauseVal and wrongVal, and replaces a
            // match with "pause" or "error". Temperature is always checked.
            if (uiDataGridView1.Rows.Count > 0)
            {
                foreach (DataGridViewRow dr in uiDataGridView1.Rows)
                {
                    if (dr.Cells["Temperature"].Value.ToString() == pauseVal.ToString())
                    {
                        dr.Cells["Temperature"].Value = "pause";
                    }
                    else if (dr.Cells["Temperature"].Value.ToString() == wrongVal.ToString())
                    {
                        dr.Cells["Temperature"].Value = "error";
                    }

                    // Humidity text is replaced only when CollectionType is 2.
                    if (group.CollectionType == 2)
                    {
                        if (dr.Cells["Humidity"].Value.ToString() == pauseVal.ToString())
                        {
                            dr.Cells["Humidity"].Value = "pause";
                        }
                        else if (dr.Cells["Humidity"].Value.ToString() == wrongVal.ToString())
                        {
                            dr.Cells["Humidity"].Value = "error";
                        }
                    }
                }
            }
        }
    }
}
