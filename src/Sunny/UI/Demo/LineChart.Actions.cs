/*
 * Turns the raw record strings in baseList (space-separated ID, temperature and humidity) into
 * timed records for the chart, grid, report and alarm checks, and handles the report, filter,
 * language, tab and signature buttons of the page. Each record's time is group.StartTime plus ID ×
 * RecordInterval seconds, and temperatures that are not sentinel values are converted to
 * Fahrenheit when group.TemperatureUnit is 1. The filter button sets the shared state (isScreened,
 * sModel, partGroup and alarmConfigList), and the report button then reads that state to choose
 * between the full group and the filtered window. GetOverrun and GetOverrunModel use
 * ContinuousTimes and MaxContinuousSegment to count over-limit runs, work out a duration and
 * decide whether to warn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common;
using App_Code;
using Models;
using Dapper;
using System.Data.SQLite;

namespace Sunny.UI.Demo
{
    public partial class LineChart : UIPage
    {
        /// <summary>
        /// 生成报告
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uiButton1_Click(object sender, EventArgs e)
        {
            // The report covers every record when no filter is active, and only the filtered
            // window when one is.
            var exportList = new List<RecordModel4Export>();

            if (!isScreened)
            {
                Export.isScreened = false;

                foreach (var data in baseList)
                {
                    // Each entry must have at least three space-separated fields, and a field that
                    // does not parse makes int.Parse or float.Parse throw, which aborts the
                    // export.
                    var tmpArr = data.Split(' ');
                    var id = int.Parse(tmpArr[0]);
                    var temperature = float.Parse(tmpArr[1]);
                    // pauseVal, wrongVal and nullVal are stored unchanged so the report can still
                    // recognise them, and only real readings are unit-converted.
                    if (!(temperature == pauseVal || temperature == wrongVal || temperature == nullVal))
                    {
                        if (group.TemperatureUnit == 1)
                        {
                            //摄氏 转为 华氏
                            temperature = StringHelper.C2F(temperature);
                        }
                    }

                    // For example, with StartTime 08:00:00, RecordInterval 60 and ID 5, TheTime is
                    // 08:05:00. Humidity is never converted.
                    exportList.Add(new RecordModel4Export()
                    {
                        ID = id.ToString(),
                        TheTime = group.StartTime.AddSeconds(id * group.RecordInterval),
                        Temperature = temperature,
                        Humidity = float.Parse(tmpArr[2])
                    });
                }

                // Export takes its inputs from static fields, so these must be set before the
                // Export form is created below.
                Export.group = group;
                Export.recordList = exportList;
                Export.alarmConfigList = alarmConfigList;
            }
            else
            {
                // sModel holds the strings that uiButton2_Click wrote in
                // FMain.standardDateTimeFormat, and ParseExact throws if they do not match that
                // format.
                var startTime = DateTime.ParseExact(sModel.StartDT, FMain.standardDateTimeFormat, null);
                var endTime = DateTime.ParseExact(sModel.EndDT, FMain.standardDateTimeFormat, null);

                // These models are already unit-converted and limited to the window, and partGroup
                // is the summary built from this same window.
                var models = GetRecordModelsByString(startTime, endTime);
                Export.group = partGroup;
                Export.isScreened = true;

                foreach (var dataModel in models)
                {
                    var temperature = dataModel.Temperature;

                    exportList.Add(new RecordModel4Export()
                    {
                        ID = dataModel.ID.ToString(),
                        TheTime = dataModel.TheTime,
                        Temperature = temperature,
                        Humidity = dataModel.Humidity
                    });
                }
                Export.recordList = exportList;
                Export.alarmConfigList = alarmConfigList;
            }
            //保存图表
            uiLineChart1.ZoomNormal();
            // The zoom is reset first so the saved image shows the whole series and not the user's
            // current zoom.
            Export.theChartImg = uiLineChart1.SaveToImage();

            frm = new Export();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // by hand.
            frm.ShowDialog();
            frm.Dispose();
        }

        /// <summary>
        /// 筛选数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uiButton2_Click(object sender, EventArgs e)
        {
            // With no active filter, the screener opens prefilled with the full group range;
            // otherwise it shows the last filter window.
            if(!isScreened) {
                sModel.StartDT = group.StartTime.ToString(FMain.standardDateTimeFormat);
                sModel.EndDT = group.EndTime.ToString(FMain.standardDateTimeFormat);
            }

            sFrm = new Screener();
            sFrm.StartDT = sModel.StartDT;
            sFrm.EndDT = sModel.EndDT;
            sFrm.ShowDialog();
            if (sFrm.IsOK)
            {
                //重绘
                ReSetPage();
                //筛选器赋值
                sModel = new ScreenerModel()
                {
                    StartDT = sFrm.StartDT,
                    EndDT = sFrm.EndDT
                };
                // isScreened and sModel together select the filtered branch of the report in
                // uiButton1_Click.
                isScreened = true;

                var startTime = DateTime.ParseExact(sModel.StartDT, FMain.standardDateTimeFormat, null);
                var endTime = DateTime.ParseExact(sModel.EndDT, FMain.standardDateTimeFormat, null);
                //绑定图表
                BindChart(startTime, endTime);
                //绑定表格
                BindDataGridView(startTime, endTime);

                var models = GetRecordModelsByString(startTime, endTime);
                // partGroup and alarmConfigList are rebuilt from the filtered subset so that the
                // text boxes and report statistics match the chosen window.
                partGroup = GetPartGroup(models);
                BindTxt(partGroup);
                alarmConfigList = GetPartAlarmConfigList(models);
            }
            else
            {
                //重绘
                ReSetPage();
                //绘制原曲线
                BindChart(group.StartTime, group.EndTime);
                //绑定表格
                BindDataGridView(group.StartTime, group.EndTime);
                //绑定文本框
                BindTxt(group);
                // Cancelling the screener clears any active filter: the page rebinds to the full
                // range, partGroup is emptied and isScreened returns to false.
                partGroup = new RecordGroup();

                var models = GetRecordModelsByString(group.StartTime, group.EndTime);
                alarmConfigList = GetPartAlarmConfigList(models);
                isScreened = false;
            }
            sFrm.Dispose();
        }

        public void PageReload()
        {
            // Texts are reapplied first, then combo boxes and text boxes, picked by their name
            // prefix, are refreshed so they repaint with the new text.
            loadLanguage();
            //刷新
            var allControl = ControlEx.GetAllControls(this);
            foreach (Control item in allControl)
            {
                if (item.Name.StartsWith("uiComboBox") || item.Name.StartsWith("uiTextBox")) item.Refresh();
            }
        }

        private void loadLanguage()
        {
            // Nodes are looked up by the current language and this page's Name, and each node's
            // NodeType attribute chooses whether it sets a control's Text or a column header of
            // one of the two grids.
            var nodeList = LanguageHelper.GetNodeList(FMain.CurrLanguage, Name);
            for (int i = 0; i < nodeList.Count; i++)
            {
                var node = nodeList.Item(i);
                if (node.Attributes["NodeType"].Value == "control")
                {
                    // A control node whose name matches no control is skipped.
                    var ctrl = ControlEx.GetControl(this, node.Name);
                    if (ctrl != null) ctrl.Text = node.InnerText;
                }
                else if (node.Attributes["NodeType"].Value == "headtext1")
                {
                    // Header nodes address grid columns by the node's name.
                    this.uiDataGridView1.Columns[node.Name].HeaderText = node.InnerText;
                }
                else if (node.Attributes["NodeType"].Value == "headtext2")
                {
                    this.uiDataGridView2.Columns[node.Name].HeaderText = node.InnerText;
                }
            }
        }

        /// <summary>
        /// 根据字符串
        /// </summary>
        /// <param name="startDateTime"></param>
        /// <param name="endDateTime"></param>
        /// <returns></returns>
        private List<RecordModel> GetRecordModelsByString(DateTime startDateTime, DateTime endDateTime)
        {
            // The whole baseList is parsed, and the records in the window are returned in baseList
            // order with temperatures converted as in the report.
            var models = new List<RecordModel>();

            foreach (var data in baseList)
            {
                var tmpArr = data.Split(' ');
                var id = int.Parse(tmpArr[0]);
                var temperature = float.Parse(tmpArr[1]);
                if (!(temperature == pauseVal || temperature == wrongVal || temperature == nullVal))
                {
                    if (group.TemperatureUnit == 1)
                    {
                        //摄氏 转为 华氏
                        temperature = StringHelper.C2F(temperature);
                    }
                }

                var model = new RecordModel()
                {
                    ID = id,
                    GroupID = group.GroupID,
                    TheTime = group.StartTime.AddSeconds(id * group.RecordInterval),
                    Temperature = temperature,
                    Humidity = float.Parse(tmpArr[2])
                };

                // Both ends of the window are inclusive.
                if (startDateTime <= model.TheTime && model.TheTime <= endDateTime) models.Add(model);
            }

            return models;
        }

        private List<RecordModel4Chart> GetRecordModelsByString4Chart(DateTime startDateTime, DateTime endDateTime)
        {
            // Unlike GetRecordModelsByString, sentinel readings are kept but flagged through
            // IsTempNormal or IsHumiNormal with their EnumStatus value, and unit conversion is
            // done only for records inside the window.
            var models = new List<RecordModel4Chart>();

            foreach (var data in baseList)
            {
                var tmpArr = data.Split(' ');
                var id = int.Parse(tmpArr[0]);
                var temperature = float.Parse(tmpArr[1]);
                var humidity = float.Parse(tmpArr[2]);

                var model = new RecordModel4Chart()
                {
                    ID = id,
                    GroupID = group.GroupID,
                    TheTime = group.StartTime.AddSeconds(id * group.RecordInterval),
                    Temperature = temperature,
                    Humidity = humidity,
                };

                if (startDateTime <= model.TheTime && model.TheTime <= endDateTime)
                {
                    if (!(temperature == pauseVal || temperature == wrongVal || temperature == nullVal))
                    {
                        if (group.TemperatureUnit == 1)
                        {
                            //摄氏 转为 华氏
                            model.Temperature = StringHelper.C2F(temperature);
                        }
                    }
                    else
                    {
                        if (temperature == pauseVal
                          ) model.IsTempNormal = (int)EnumStatus.InterruptNormal;
                        else if (temperature == wrongVal
                           ) model.IsTempNormal = (int)EnumStatus.ErrorNormal;
                        else if (temperature == nullVal
                         ) model.IsTempNormal = (int)EnumStatus.NullNormal;
                    }

                    // Humidity is checked on its own, whatever the temperature was, and it is
                    // never unit-converted.
                    if (humidity == pauseVal
                          ) model.IsHumiNormal = (int)EnumStatus.InterruptNormal;
                    else if (humidity == wrongVal
                       ) model.IsHumiNormal = (int)EnumStatus.ErrorNormal;
                    else if (humidity == nullVal
                     ) model.IsHumiNormal = (int)EnumStatus.NullNormal;

                    models.Add(model);
                }
            }

            return models;
        }

        /// <summary>
        /// 图表和表格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uiTabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tab 0 resets the chart zoom, and tab 2 reloads the signature log for the group each
            // time it is selected. Other tabs do nothing here.
            if (uiTabControl1.SelectedIndex == 0)
            {
                uiLineChart1.ZoomNormal();
            }
            else if (uiTabControl1.SelectedIndex == 2)
            {
                BindSignLog(group.GroupID);
            }
        }

        //判断超限
        private OverrunModel GetOverrun(List<RecordModel> recordList, AlarmConfig wModel)
        {
            var ovModel = new OverrunModel();
            // The first record of the window is passed on so that GetOverrunModel can leave it out
            // of the duration count.
            var firstModel = recordList.FirstOrDefault();
            // An Index below 4 selects an upper-limit rule (value >= ThresholdValue); otherwise it
            // is a lower-limit rule (value <= ThresholdValue). RecordType picks temperature or
            // humidity, and records equal to pauseVal or wrongVal never count as over the limit.
            List<RecordModel> overrunList = new List<RecordModel>();
            //报警条件：上限和下限
            if (wModel.Index < 4)
            {
                //上限
                if (wModel.RecordType == (int)EnumStatus.TempRecordType)
                {
                    overrunList = recordList.FindAll(r => r.Temperature >= wModel.ThresholdValue && r.Temperature != pauseVal && r.Temperature != wrongVal);
                    ovModel = GetOverrunModel(firstModel, wModel, overrunList);
                }
                else
                {
                    overrunList = recordList.FindAll(r => r.Humidity >= wModel.ThresholdValue && r.Humidity != pauseVal && r.Humidity != wrongVal);
                    ovModel = GetOverrunModel(firstModel, wModel, overrunList);
                }
            }
            else
            {
                //下限
                if (wModel.RecordType == (int)EnumStatus.TempRecordType)
                {
                    overrunList = recordList.FindAll(r => r.Temperature <= wModel.ThresholdValue && r.Temperature != pauseVal && r.Temperature != wrongVal);
                    ovModel = GetOverrunModel(firstModel, wModel, overrunList);
                }
                else
                {
                    overrunList = recordList.FindAll(r => r.Humidity <= wModel.ThresholdValue && r.Humidity != pauseVal && r.Humidity != wrongVal);
                    ovModel = GetOverrunModel(firstModel, wModel, overrunList);
                }
            }

            return ovModel;
        }

        //获取OverrunMode
        private OverrunModel GetOverrunModel(RecordModel firstModel, AlarmConfig wModel, List<RecordModel> overrunList)
        {
            int total = 0;
            int times = 0;
            int maxLength = 0;
            var ovModel = new OverrunModel();
            // With no over-limit records, a default OverrunModel is returned.
            if (overrunList.Count == 0) return ovModel;

            // Run counts are taken before the window's first record is removed, so they still
            // include it.
            times = ContinuousTimes(overrunList);
            if (wModel.AlarmType == (int)EnumStatus.BeyondTemp)
            {
                maxLength = MaxContinuousSegment(overrunList);
            }
            overrunList.Remove(firstModel);
            total = overrunList.Count;
            // For example, with over-limit IDs 0,1,2,5,6 where ID 0 is the first record and
            // RecordInterval is 60: times is 2, the longest run is 3, total becomes 4 and Duration
            // is 240 seconds.
            ovModel.Duration = total * group.RecordInterval;
            ovModel.Times = times;
            // With AlarmDelay 3 (180 seconds), OverTemp warns because 240 > 180, while the
            // longest-run check gives 3 × 60 = 180, which is not greater, so it does not warn.
            // Unless AlarmType is BeyondTemp, maxLength stays 0 and that branch never warns.
            if (wModel.AlarmType == (int)EnumStatus.OverTemp)
            {
                if (ovModel.Duration > (wModel.AlarmDelay * 60))
                    ovModel.Warning = true;
            }
            else
            {
                if ((maxLength * group.RecordInterval) > (wModel.AlarmDelay * 60))
                    ovModel.Warning = true;
            }

            return ovModel;
        }

        public int ContinuousTimes(List<RecordModel> overrunList)
        {
            // Counts the runs of consecutive IDs, assuming the list is in ascending ID order. For
            // IDs 3,4,5,9,10 there is one gap, so the result is 2. An empty or one-item list gives
            // 1, so callers check for empty first, as GetOverrunModel does.
            int runCount = 1;
            for (int i = 0; i < overrunList.Count() - 1; i++)
            {
                if ((overrunList[i + 1].ID - overrunList[i].ID) == 1) continue;
                else runCount++;
            }
            return runCount;
        }
        public int MaxContinuousSegment(List<RecordModel> overrunList)
        {
            // Returns the length of the longest run of consecutive IDs; for IDs 3,4,5,9,10 it is
            // 3. An empty or one-item list gives 1.
            int each = 1;
            int max = 0;
            for (int i = 0; i < overrunList.Count() - 1; i++)
            {
                if ((overrunList[i + 1].ID - overrunList[i].ID) == 1) each++;
                else
                {
                    if (max < each) max = each;
                    each = 1;
                }
            }
            // This closes the last run, which the loop never compares because no gap follows it.
            if (max < each) max = each;
            return max;
        }

        /// <summary>
        /// 电子签名
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uiButton4_Click(object sender, EventArgs e)
        {
            if (FMain.FDASwitch)
            {
                //获取权限
                List<UserAuthority> mAuList = (List<UserAuthority>)App_Code.DataCache.GetCache("AllMyAuthority");
                // When FDASwitch is on, signing needs the SignatureAu authority or an admin user.
                // Both cache entries must be present, or the casts and lookups fail.
                var hasAu = mAuList.Find(a => a.AuthorityCode == (int)EnumStatus.SignatureAu);
                var currUser = (User)App_Code.DataCache.GetCache("CurrUser");
                if (hasAu == null && currUser.IsAdmin == 0)
                {
                    UIMessageBox.ShowWarning(TipsHelper.GetTips("msg1", Name));
                    return;
                }
            }

            // Only groups in UserDocument mode open the verification dialog for this GroupID;
            // other groups just show the msg2 tip.
            if (group.DocumentMode == (int)EnumStatus.UserDocument)
            {
                UserVerify uFrm = new UserVerify(group.GroupID);
                uFrm.ShowDialog();
                uFrm.Dispose();
            }
            else
            {
                UIMessageBox.Show(TipsHelper.GetTips("msg2", Name));
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The designer components are released only on an explicit Dispose, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
