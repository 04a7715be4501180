/*
 * Shows one recorded logger trip on a WinForms page: labels for device settings and statistics, a
 * line chart of temperature and humidity series coloured by alarm state, a sign-log grid and a
 * tooltip that follows the mouse. On Enter, ReSetPage clears everything, and then either
 * BindHistoryData or LoadLastData runs; LoadLastData copies the group, alarm configs and records
 * from FMain and calls BindChart, BindDataGridView, BindTxt and BindSignLog in that order. The
 * methods share page fields such as group, alarmConfigList, tempUnit, DateTimeFormat, isScreened,
 * order and orderColumn. After a filter, GetPartGroup and BindTxtPart show statistics for the
 * chosen range, and ReLoad restores the whole trip. A timer resets the page when the device
 * disconnects after live data was loaded.
 */
using DBHelper;
using Models;
using App_Code;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Sunny.UI.Demo
{
    public partial class LineChart : UIPage
    {
        #region 工具方法


        /// <summary>
        /// 绘制摄氏温度色条带
        /// </summary>
        /// <param name="temp"></param>
        /// <param name="hValue"></param>
        /// <param name="lValue"></param>
        /// <returns>
        /// 1  温度>=高温告警值(红色)
        /// -1 温度<=低温告警值(红色)
        /// 0  温度在正常范围内(绿色)
        /// 2  黄色高亮
        /// </returns>
        private int CheckLocation(float temp,int hValue,int lValue)
        {
            // Pause and error readings are checked first, so they give 2 whatever the thresholds
            // are. Both boundaries count as alarms: with hValue 8 and lValue 2, a temperature of 8
            // gives 1, 5 gives 0 and 2 gives -1, because the middle range excludes both ends.
            if (temp == wrongVal||temp==pauseVal)return 2;
            else if (temp >= hValue )return 1; 
            else if (temp < hValue && temp > lValue)return 0;
            else return -1;
        }
        /// <summary>
        /// Only the upper limit is checked, so nothing is ever classified -1 here: with hValue 8, a
        /// temperature of 8 gives 1 and -30 gives 0.
        /// </summary>
        private int CheckLocation1(float temp, int hValue)
        {
            if (temp == wrongVal || temp == pauseVal) return 2;
            else if (temp >= hValue) return 1;
            else return 0;
        }
        /// <summary>
        /// Only the lower limit is checked, and it includes the boundary: with lValue 2, a
        /// temperature of 2 gives -1 and 50 gives 0.
        /// </summary>
        private int CheckLocation2(float temp,int lValue)
        {
            if (temp == wrongVal || temp == pauseVal) return 2;
            else if (temp <= lValue) return -1;
            else return 0;
        }
        /// <summary>
        /// With no thresholds, only a pause or error reading is marked 2; every other reading gives
        /// 0.
        /// </summary>
        private int CheckLocation3(float temp)
        {
            if (temp == wrongVal || temp == pauseVal) return 2;
            else return 0;
        }

        /// <summary>
        /// 绘制温度折线
        /// </summary>
        /// <param name="option"></param>
        /// <param name="list"></param>
        /// <param name="lineName"></param>
        /// <param name="location"></param>
        private void PaintingTempLine(UILineOption option,List<RecordModel4Chart> list,string lineName,int location,double minYValue)
        {
            // Black stays the colour for in-range segments (0) and for any code other than 1, -1
            // and 2; both alarm codes use the same red.
            Color color = Color.Black;
            bool activity = false;
            if (location == 1)
                color = Color.Red;
            else if (location == -1)
                color = Color.Red;
            else if (location == 2)
            {
                color = Color.Yellow;
                activity = true;
            }
            if (location == 2)
            {
                // Status is read from the second element, so the list needs at least two items
                // here. The first two characters of the name are replaced, so "xx3" becomes
                // "PauseT3" or "ErrorT3", which uiLineChart1_MouseMove uses to show pause or error
                // in the tooltip.
                if (list[1].IsTempNormal == (int)EnumStatus.InterruptNormal) lineName = "PauseT"+ lineName.Substring(2);
                if (list[1].IsTempNormal == (int)EnumStatus.ErrorNormal) lineName = "ErrorT" + lineName.Substring(2);
            }
            // The last constructor argument is false here and true in PaintingHumiLine; the series
            // is registered under lineName, so names must differ between segments.
            var lineSeries = option.AddSeries(new UILineSeries(lineName, color, activity, false));
            foreach (var item in list)
            {
                // Sentinel readings are drawn at minYValue, so the line stays continuous along the
                // bottom of the axis instead of jumping to the raw sentinel value.
                if (item.Temperature == pauseVal || item.Temperature == wrongVal)
                    lineSeries.Add(item.TheTime, minYValue);
                else
                    lineSeries.Add(item.TheTime, item.Temperature);
            }
            // Point markers are switched off and only the connecting line is drawn; the symbol
            // sizes matter only if Symbol is changed.
            lineSeries.Symbol = UILinePointSymbol.None;
            lineSeries.SymbolSize = 2;
            lineSeries.SymbolLineWidth = 1;
            lineSeries.ShowLine = true;
        }
        /// <summary>
        /// 绘制湿度折线
        /// </summary>
        /// <param name="option"></param>
        /// <param name="list"></param>
        /// <param name="y2Name"></param>
        /// <param name="location"></param>
        private void PaintingHumiLine(UILineOption option, List<RecordModel4Chart> list, string y2Name, int location)
        {
            // In-range humidity uses the colorNormal field rather than black, and both alarm codes
            // use blue, which keeps humidity segments apart from red temperature segments.
            Color color = colorNormal;
            bool activity = false;
            if (location == 1)
                color = Color.Blue;
            else if (location == -1)
                color = Color.Blue;
            else if (location == 2)
            {
                color = Color.Yellow;
                activity = true;
            }
            if (location == 2)
            {
                // Same renaming rule as for temperature, but it uses IsHumiNormal of the second
                // element and the PauseH/ErrorH prefixes.
                if (list[1].IsHumiNormal == (int)EnumStatus.InterruptNormal) y2Name = "PauseH" + y2Name.Substring(2);
                if (list[1].IsHumiNormal == (int)EnumStatus.ErrorNormal) y2Name = "ErrorH" + y2Name.Substring(2);
            }
            var lineSeries = option.AddSeries(new UILineSeries(y2Name, color, activity, true));
            foreach (var item in list)
            {
                // The test uses the record's Temperature, so a humidity point is placed at 0.2
                // whenever the temperature of the same record is a pause or error value, whatever
                // the humidity reading is.
                if (item.Temperature == pauseVal || item.Temperature == wrongVal)
                    lineSeries.Add(item.TheTime, 0.2);
                else
                    lineSeries.Add(item.TheTime,item.Humidity);
            }
            lineSeries.Symbol = UILinePointSymbol.None;
            lineSeries.SymbolSize = 2;
            lineSeries.SymbolLineWidth = 1;
            lineSeries.ShowLine = true;
        }

        /// <summary>
        /// 将暂停和错误的数据替换为EWR-Light一致的特殊赋值
        /// </summary>
        /// <param name="list"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private List<RecordModel4Chart> ReplaceData(List<RecordModel4Chart> list,double value,bool isHumi=false)
        {
            // The items are modified in place; the returned list holds the same objects, so the
            // caller's list sees the replaced values too.
            var listR = new List<RecordModel4Chart>();
            foreach (var item in list)
            {
                if (item.Temperature == wrongVal || item.Temperature == pauseVal)
                {
                    // Every temperature sentinel gets the same replacement value, cast to float,
                    // for example the chart's lower bound.
                    item.Temperature = (float)value;
                }
                // Humidity sentinels are replaced only when isHumi is set, and always with 0.2,
                // the same placeholder level that PaintingHumiLine plots.
                if (isHumi)
                {
                    if (item.Humidity == wrongVal || item.Humidity == pauseVal)
                    {
                        item.Humidity = 0.2F;
                    }
                }
                listR.Add(item);
            }
            return listR;
        }

        /// <summary>
        /// 绑定Label中的数据
        /// </summary>
        /// <param name="displayGroup"></param>
        private void BindTxt(RecordGroup displayGroup)
        {
            // The current language selects which localized item lists are used to turn stored
            // codes into display text.
            var lanSelected = FMain.CurrLanguage;

            //设备型号
            uiLabel4.Text = displayGroup.DeviceType;
            //设备SN
            uiLabel6.Text = displayGroup.DeviceNo;
            //配存类型
            uiLabel8.Text = GetParameterText(ControlsHelper.GetControlItems(lanSelected, "SensorType"), displayGroup.SensorType);
            //启记录模式
            uiLabel10.Text = GetParameterText(ControlsHelper.GetControlItems(lanSelected, "StartUpType"), displayGroup.StartUpMode);
            //记录间隔
            int interval = displayGroup.RecordInterval;
            // RecordInterval is in seconds; 3725 splits into Hours 1, Minutes 2 and Seconds 5.
            var ts1 = TimeSpan.FromSeconds(interval); //转为时分秒
            string hourInterval = ts1.Hours > 0 ? ts1.Hours.ToString()+"hour ":"";
            // With seconds disabled, minutes are always shown, even when zero: 3600 gives "1hour
            // 0min " and 120 gives "2min ".
            string minInterval = ts1.Minutes.ToString()+"min ";
            if (displayGroup.SecondEnable == 0)
            {
                uiLabel12.Text = hourInterval + minInterval;
            }
            else
            {
                // With seconds enabled, zero minutes are dropped and seconds are always shown:
                // 3605 gives "1hour 5sec ", 65 gives "1min 5sec " and 5 gives "5sec ".
                minInterval = ts1.Minutes > 0 ? ts1.Minutes.ToString()+"min ":"";
                var secInterval = ts1.Seconds.ToString() + "sec ";
                if (string.IsNullOrEmpty(hourInterval))
                {
                    if (string.IsNullOrEmpty(minInterval))
                    {
                        uiLabel12.Text = secInterval;
                    }
                    else
                    {
                        uiLabel12.Text = minInterval + secInterval;
                    }
                }
                else
                {
                    uiLabel12.Text = hourInterval + minInterval + secInterval;
                }
            }


            //延迟启动
            var ts2 = TimeSpan.FromMinutes(displayGroup.StartUpDelayed);
            // StartUpDelayed is in minutes, and zero parts are skipped: 90 gives "1hour 30min", 60
            // gives "1hour " and 0 falls back to "0min".
            string startUpDelayed = "";
            if (ts2.Hours > 0) startUpDelayed = startUpDelayed + ts2.Hours.ToString() + "hour ";
            if (ts2.Minutes > 0) startUpDelayed = startUpDelayed + ts2.Minutes.ToString() + "min";
            uiLabel14.Text = string.IsNullOrEmpty(startUpDelayed) ? "0min" : startUpDelayed;
            //时区
            uiLabel16.Text = GetParameterText(ControlsHelper.GetAllTimeZone(), displayGroup.TimeZone, true);
            //文档模式
            uiLabel18.Text = displayGroup.DocumentMode == 1 ? Common.LanguageHelper.GetPageTxt(FMain.CurrLanguage, "LineChartTxt", "DocumentMode1") : Common.LanguageHelper.GetPageTxt(FMain.CurrLanguage, "LineChartTxt", "DocumentMode2");
            //运输单号
            uiLabel20.Text = string.IsNullOrEmpty(displayGroup.TripDes) ? "" : displayGroup.TripDes;
            //最高温度
            uiLabel22.Text = Common.StringHelper.GetStrValue(displayGroup.MaxTemperature) + tempUnit;
            //最低温度
            uiLabel24.Text = Common.StringHelper.GetStrValue(displayGroup.MinTemperature) + tempUnit;
            //平均温度
            uiLabel26.Text = Common.StringHelper.GetStrValue(displayGroup.AvgTemperature) + tempUnit;
            //MKT温度
            uiLabel34.Text = Common.StringHelper.GetStrValue(displayGroup.AvgKinticTemperature) + tempUnit;
            
            // Status 2, which GetPartGroup sets when every temperature is an error reading,
            // replaces the numeric text with "ERR "; status 3 (all paused) keeps the numbers.
            if (displayGroup.MaxTempIsNormal == 2) uiLabel22.Text = "ERR ";
            if (displayGroup.MinTempIsNormal == 2) uiLabel24.Text = "ERR ";
            if (displayGroup.AvgTempIsNormal == 2) uiLabel26.Text = "ERR ";
            if (displayGroup.AvgKTempIsNormal == 2) uiLabel34.Text = "ERR ";
            //最高湿度
            if (displayGroup.CollectionType == 2)
            {
                // Humidity statistics are shown only for CollectionType 2; any other type shows
                // N/A, even though GetPartGroup computes humidity for any type above 0.
                uiLabel28.Text = Common.StringHelper.GetStrValue(displayGroup.MaxHumidity) + "%";
                //最低湿度
                uiLabel30.Text = Common.StringHelper.GetStrValue(displayGroup.MinHumidity) + "%";
                //平均湿度
                uiLabel32.Text = Common.StringHelper.GetStrValue(displayGroup.AvgHumidity) + "%";
            }
            else
            {
                uiLabel28.Text = "N/A";
                uiLabel30.Text = "N/A";
                uiLabel32.Text = "N/A";
            }
            //开始时间
            uiLabel36.Text = displayGroup.StartTime.ToString(DateTimeFormat);
            //结束时间
            uiLabel38.Text = displayGroup.EndTime.ToString(DateTimeFormat);
            //记录数量
            uiLabel40.Text = displayGroup.RecordCount.ToString();
            //记录时长
            uiLabel42.Text = Common.StringHelper.GetString4Second(int.Parse(displayGroup.RecordPeriods.ToString()), 1);
            //温度上限1报警值
            uiLabel44.Text = GetWarningSet(1, tempUnit);
            //温度上限2报警值
            uiLabel46.Text = GetWarningSet(2, tempUnit);
            //温度上限3报警值
            uiLabel48.Text = GetWarningSet(3, tempUnit);
            //温度下限1报警值
            uiLabel50.Text = GetWarningSet(4, tempUnit);
            //温度下限2报警值
            uiLabel52.Text = GetWarningSet(5, tempUnit);
            //温度下限3报警值
            uiLabel54.Text = GetWarningSet(6, tempUnit);
        }
        /// <summary>
        /// Column 5 of the sign-log grid uses the page date format. The group box is only ever made
        /// visible here, never hidden, so with no logs it keeps its earlier visibility.
        /// </summary>
        private void BindSignLog(long groupID)
        {
            uiDataGridView2.Columns[5].DefaultCellStyle.Format = DateTimeFormat;
            // The logs for the group are sorted by AddTime, oldest first, before binding.
            List<SignLog> signLogs = SqLiteExt.GetByWhere<SignLog>(" where GroupID='" + groupID + "';", null, null, null, null).OrderBy(l => l.AddTime).ToList();
            if (signLogs.Count > 0)
            {
                uiDataGridView2.DataSource = signLogs;
                uiGroupBox2.Visible = true;
            }
        }
        /// <summary>
        /// 重新获取GroupModel
        /// </summary>
        /// <param name="recordList"></param>
        private RecordGroup GetPartGroup(List<RecordModel> recordList)
        {
            // Start and end times come from the first and last elements, so recordList must be in
            // time order for them to bound the selected range.
            var firstRecord = recordList.FirstOrDefault();
            var lastRecord = recordList.LastOrDefault();
            // Pause and error readings are left out of every temperature statistic; with no valid
            // readings, max, min and average are all 0.
            var validRecordList = recordList.FindAll(r => r.Temperature != pauseVal && r.Temperature != wrongVal).ToList();
            float maxTemp = validRecordList.Count > 0 ? validRecordList.Max(r => r.Temperature) : 0;
            float minTemp = validRecordList.Count > 0 ? validRecordList.Min(r => r.Temperature) : 0;
            float avgTemp = validRecordList.Count > 0 ? validRecordList.Average(r => r.Temperature) : 0;
            double sumT = 0;
            foreach (var r in validRecordList)
            {
                // Each valid reading adds exp(-10000 / (T + 273.1)), using 10000 K as the
                // activation-energy-over-gas-constant term of mean kinetic temperature.
                sumT = sumT + Math.Exp(-10000 / (r.Temperature + 273.1));
            }
            var valueCount = validRecordList.Count;
            // The sum is inverted back to Celsius. A single reading of 25 gives exp(-10000/298.1),
            // whose log is -10000/298.1, so MKT = 298.1 - 273.1 = 25; with several readings the
            // result leans toward the higher temperatures.
            var mktValue = -10000 / Math.Log(sumT / valueCount) - 273.1;
            float avgKinticTemperature = (float)mktValue;
            float maxHumi = 0, minHumi = 0, avgHumi = 0;
            // Whether humidity is computed depends on the page's group, not on the records.
            // Humidity also excludes nullVal, and the ID ordering does not change max, min or
            // average.
            if (group.CollectionType > 0)
            {
                var validRecordList2 = recordList.Where(record => record.Humidity != pauseVal && record.Humidity != wrongVal && record.Humidity != nullVal).OrderBy(record => record.ID).ToList();
                if (validRecordList2.Count > 0)
                {
                    maxHumi = validRecordList2.Max(r => r.Humidity);
                    minHumi = validRecordList2.Min(r => r.Humidity);
                    avgHumi = validRecordList2.Average(r => r.Humidity);
                }
            }

            // The JSON round trip builds a separate RecordGroup, so the range statistics set below
            // do not overwrite the whole-trip values held in group.
            var json = Json.Serialize(group);
            RecordGroup part = Json.Deserialize<RecordGroup>(json);
            part.MaxTemperature = maxTemp;
            part.MinTemperature = minTemp;
            part.AvgTemperature = avgTemp;
            part.AvgKinticTemperature = avgKinticTemperature;
            part.MaxHumidity = maxHumi;
            part.MinHumidity = minHumi;
            part.AvgHumidity = avgHumi;
            part.RecordCount = recordList.Count;
            part.StartTime = firstRecord.TheTime;
            part.EndTime = lastRecord.TheTime;
            // Duration counts intervals between samples: 10 records at 60 s give 9 × 60 = 540 s.
            part.RecordPeriods = (recordList.Count() - 1) * group.RecordInterval;
            // Status 2 is set when every record is an error reading and 3 when every record is
            // paused; with mixed readings the statuses copied from group stay as they were.
            var wrongC = recordList.Count(r => r.Temperature == wrongVal);
            if (wrongC == recordList.Count)
            {
                part.MaxTempIsNormal = 2;
                part.MinTempIsNormal = 2;
                part.AvgTempIsNormal = 2;
                part.AvgKTempIsNormal = 2;
            }
            var pauseC = recordList.Count(r => r.Temperature == pauseVal);
            if (pauseC == recordList.Count)
            {
                part.MaxTempIsNormal = 3;
                part.MinTempIsNormal = 3;
                part.AvgTempIsNormal = 3;
                part.AvgKTempIsNormal = 3;
            }
            return part;
        }

        /// <summary>
        /// 获取报警配置
        /// </summary>
        /// <param name="recordList"></param>
        /// <returns></returns>
        private List<AlarmConfig> GetPartAlarmConfigList(List<RecordModel> recordList)
        {
            List<AlarmConfig> alarmConfigListR = new List<AlarmConfig>();
            foreach (var item in alarmConfigList)
            {
                // item is the entry of alarmConfigList itself, so the overrun figures are also
                // written into alarmConfigList.
                var om = GetOverrun(recordList, item);
                // Overrun duration, count and warning are recomputed for each configured alarm
                // from the given records only; AlarmStatus is 1 when GetOverrun reports a warning
                // and 0 otherwise.
                item.OverLimitDuration = om.Duration;
                item.OverLimitTimes = om.Times;
                item.AlarmStatus = om.Warning ? 1 : 0;
                alarmConfigListR.Add(item);
            }
            return alarmConfigListR;
        }
        /// <summary>
        /// 绑定Label中的数据 重新部分
        /// </summary>
        /// <param name="group"></param>
        private void BindTxtPart(RecordGroup group)
        {
            //最高温度
            uiLabel22.Text = Common.StringHelper.GetStrValue(group.MaxTemperature) + tempUnit;
            //最低温度
            uiLabel24.Text = Common.StringHelper.GetStrValue(group.MinTemperature) + tempUnit;
            //平均温度
            uiLabel26.Text = Common.StringHelper.GetStrValue(group.AvgTemperature) + tempUnit;
            //MKT温度
            uiLabel34.Text = Common.StringHelper.GetStrValue(group.AvgKinticTemperature) + tempUnit;
            // Only the statistic, time and count labels are rewritten; the device, settings and
            // alarm-threshold labels from BindTxt keep their text. A status of 2 again replaces
            // the value with "ERR ".
            if (group.MaxTempIsNormal == 2) uiLabel22.Text = "ERR ";
            if (group.MinTempIsNormal == 2) uiLabel24.Text = "ERR ";
            if (group.AvgTempIsNormal == 2) uiLabel26.Text = "ERR ";
            if (group.AvgKTempIsNormal == 2) uiLabel34.Text = "ERR ";
            //最高湿度
            if (group.CollectionType == 2)
            {
                uiLabel28.Text = Common.StringHelper.GetStrValue(group.MaxHumidity) + "%";
                //最低湿度
                uiLabel30.Text = Common.StringHelper.GetStrValue(group.MinHumidity) + "%";
                //平均湿度
                uiLabel32.Text = Common.StringHelper.GetStrValue(group.AvgHumidity) + "%";
            }
            else
            {
                uiLabel28.Text = "N/A";
                uiLabel30.Text = "N/A";
                uiLabel32.Text = "N/A";
            }
            //开始时间
            uiLabel36.Text = group.StartTime.ToString(DateTimeFormat);
            //结束时间
            uiLabel38.Text = group.EndTime.ToString(DateTimeFormat);
            //记录数量
            uiLabel40.Text = group.RecordCount.ToString();
            //记录时长
            uiLabel42.Text = Common.StringHelper.GetString4Second(int.Parse(group.RecordPeriods.ToString()), 1);
        }
        /// <summary>
        /// 获取报警设置
        /// </summary>
        /// <param name="index">1-6行,从上往下,1-3为高温,4-6为低温</param>
        /// <returns></returns>
        private string GetWarningSet(int index,string unit)
        {
            // Rows 1–3 take high alarms (IsHeighAlarm 1) and rows 4–6 take low alarms, each set
            // sorted by Index.
            List<AlarmConfig> alarmList = alarmConfigList.FindAll(a => a.IsHeighAlarm == 1).OrderBy(a => a.Index).ToList();
            if (index > 3) alarmList = alarmConfigList.FindAll(a => a.IsHeighAlarm == 0).OrderBy(a => a.Index).ToList();
            // The initial instance is replaced in every branch of the switch, so only an assigned
            // config or null reaches the check below.
            AlarmConfig rstH = new AlarmConfig();
            switch (index)
            {
                // High alarms are aligned to the bottom rows: with two high alarms, row 1 is N/A
                // and rows 2 and 3 get the first and second; with one, only row 3 gets it.
                case 1:
                    if (alarmList.Count == 3)
                    {
                        rstH = alarmList[0];
                    }
                    else rstH = null;
                    break;
                case 2:
                    if (alarmList.Count == 3)
                    {
                        rstH = alarmList[1];
                    }else if (alarmList.Count == 2)
                    {
                        rstH = alarmList[0];
                    }
                    else rstH = null;
                    break;
                case 3:
                    if (alarmList.Count == 3)
                    {
                        rstH = alarmList[2];
                    }
                    else if (alarmList.Count == 2)
                    {
                        rstH = alarmList[1];
                    }
                    else if (alarmList.Count == 1)
                    {
                        rstH = alarmList[0];
                    }
                    else rstH = null;
                    break;
                // Low alarms fill from the top instead: with one low alarm, row 4 gets it and rows
                // 5 and 6 show N/A.
                case 4:
                    if (alarmList.Count > 0)
                    {
                        rstH = alarmList[0];
                    }else rstH = null;
                    break;
                case 5:
                    if (alarmList.Count > 1)
                    {
                        rstH = alarmList[1];
                    }else rstH = null;
                    break;
                case 6:
                    if (alarmList.Count > 2)
                    {
                        rstH = alarmList[2];
                    }else rstH = null;
                    break;
                default:
                    rstH = null;
                    break;
            }
            // An empty row shows N/A. Otherwise the text is a localized type label plus the
            // threshold, with the temperature unit for temperature alarms and "%" for any other
            // record type.
            if (rstH == null) return "N/A";
            else
            {
                string rst = "";
                if (rstH.RecordType == (int)EnumWarningSetRecordType.Temperature) rst = Common.LanguageHelper.GetPageTxt(FMain.CurrLanguage, "LineChartTxt", "WarningSetTypeT") + rstH.ThresholdValue + unit;
                else rst = Common.LanguageHelper.GetPageTxt(FMain.CurrLanguage, "LineChartTxt", "WarningSetTypeH") + rstH.ThresholdValue + "%";
                return rst;
            }
        }
        /// <summary>
        /// 在参数列表list中，匹配value对应的Text值，并返回
        /// </summary>
        /// <param name="list"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private string GetParameterText(List<ComboboxItem> list, int value, bool isX2 = false)
        {
            // "NaN" is returned when no item matches, and the first match wins.
            string text = "NaN";
            foreach (var row in list)
            {
                if(isX2)
                {
                    // In hex mode the value is written as two uppercase hex digits before
                    // comparing, so 8 matches "08" and 26 matches "1A"; BindTxt uses this for the
                    // time-zone list.
                    if (row.Value.ToString() == value.ToString("X2"))
                    {
                        text = row.Text;
                        break;
                    }
                }
                else
                {
                    if (row.Value.ToString() == value.ToString())
                    {
                        text = row.Text;
                        break;
                    }
                }
            }

            return text;
        }

        #endregion

        private void LineChart_Load(object sender, EventArgs e)
        {
            // Localized texts are applied once, when the page first loads.
            loadLanguage();
        }

        private void ReSetPage()
        {
            //清空图表
            uiLineChart1.Option.Clear();
            // Series and the scale lines of every axis are removed, so threshold lines from an
            // earlier trip are not drawn on the next one.
            uiLineChart1.Option.XAxisScaleLines.Clear();
            uiLineChart1.Option.YAxisScaleLines.Clear();
            uiLineChart1.Option.Y2AxisScaleLines.Clear();

            //清空底部选择图表区域的控件
            uiLineChart1.ClearBaseArea();

            uiPanel2.Text = "";

            //清空汇总数据
            uiDataGridView1.DataSource = new List<RecordModel4GridView>();

            //清空和Label相关的数据，Tip：Label的Text为空表示没有加载过数据，程序不再可以进行筛选操作
            List<Control> allControls = ControlEx.GetAllControls(uiTableLayoutPanel1);
            // Labels are named "uiLabel" plus a number, so each such name must end in an integer
            // or int.Parse throws. Even-numbered labels hold values and are emptied; odd-numbered
            // ones keep their captions.
            foreach (Control c in allControls)
            {
                var cName = c.Name;
                if (cName.StartsWith("uiLabel"))
                {
                    int cIndex = int.Parse(cName.Substring(7));
                    if (cIndex % 2 == 0)
                        c.Text = "";
                }
            }
            // Sort settings go back to their defaults, and clearing isScreened makes ReLoad do
            // nothing until a filter is applied again.
            order = 2;
            orderColumn = 1;
            isScreened = false;
        }

        private void LineChart_Enter(object sender, EventArgs e)
        {


            // The page is always cleared first, so data from two trips never mixes.
            ReSetPage();
            if (fromPageIndex == 2)
            {
                if(groupID > 0)
                {
                    BindHistoryData(groupID);
                    // The timer is stopped for a stored trip so that timer1_Tick cannot reset the
                    // page when no device is connected.
                    timer1.Enabled = false;
                }
                else
                {
                    LoadLastData();
                }
            }
            else
            {
                //加载最新数据
                LoadLastData();
            }
        }

        public void LoadLastData()
        {

            //获取数据
            group = FMain.newGroup;
            // The shared group and alarm list from FMain become the page's state, and every later
            // bind and filter reads them.
            alarmConfigList = FMain.alarmConfigList;
            //摄氏还是华氏
            tempUnit = group.TemperatureUnit == 0 ? " °C" : " °F";
            // GroupID 0 or below means nothing has been read yet, and an error dialog is shown
            // instead. For a loaded group, the device date pattern is turned into .NET specifiers
            // (YY→yyyy, DD→dd, :MM:→:mm:, SS→ss), so MM stays month except between colons.
            if (group.GroupID > 0)
            {
                //最近从仪器读取的原始数据
                var newRecordList = FMain.newRecordListBase.OrderBy(r => r.ID).ToList();
                //时间格式
                DateTimeFormat = App_Code.ControlsHelper.GetAllTimeFormat().Find(c => c.Value == group.DateTimeFormat.ToString()).Text.Replace("YY","yyyy").Replace("DD","dd").Replace(":MM:",":mm:").Replace("SS", "ss");
                //生成临时的recordList，记录每个采集点的ID时间和温度用于导出数据
                baseList.Clear();
                // baseList gets one "ID temperature humidity" string per record, in ID order.
                for(int i=0;i < newRecordList.Count; i++)
                {
                    baseList.Add(newRecordList[i].ID + " " + newRecordList[i].Temperature + " " + newRecordList[i].Humidity);
                }
                //绘制Chart
                BindChart(group.StartTime, group.EndTime);

                //绘制DataGridView
                BindDataGridView(group.StartTime, group.EndTime);

                //绑定描述信息
                BindTxt(group);
                // Sign logs are bound after the labels because they need only the group ID.
                BindSignLog(group.GroupID);

                // Setting the flag and starting the timer arms the disconnect check in timer1_Tick
                // for live data.
                lcPageIsLoad = true;
                timer1.Enabled = true;
            }
            else
            {
                //显示错误窗口
                string content = Common.LanguageHelper.GetPageTxt(FMain.CurrLanguage, "LineChartTxt", "ErrorTxt");
                ShowErrorDialog(content, false);
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            //页面已加载数据且仪器已断开时，重置当前页面
            if (FMain.deviceConnected == false && lcPageIsLoad == true)
            {
                // Before the page is reset, the window held in frm is disposed if it is still
                // open.
                if (frm != null)
                {
                    if (frm.IsDisposed == false)
                    {
                        frm.Dispose();
                        frm.Close();
                    }
                }
                uiLineChart1.Option.Clear();
                uiDataGridView1.DataSource = new List<RecordModel4GridView>();
                ReSetPage();
                // The timer and the loaded flag are cleared together, so the reset runs only once
                // per disconnect.
                timer1.Enabled = false;
                lcPageIsLoad = false;
                isScreened = false;
                // After the reset, the main tab control goes back to its first tab.
                Frame.MainTabControl.SelectedIndex = 0;
            }
        }


        private void LineChart_Leave(object sender, EventArgs e)
        {
            // Leaving the page stops the disconnect check and restores the unfiltered view if a
            // filter was active.
            timer1.Enabled = false;
            ReLoad();
        }

        /// <summary>
        /// 重新载入当前分组的全部数据（取消筛选）
        /// </summary>
        public override void ReLoad()
        {
            // Only a filtered page differs from the whole trip; a page with no data stays empty.
            if (!isScreened) return;
            // The page is rebuilt in the same order as LoadLastData, over the full group range.
            ReSetPage();
            BindChart(group.StartTime, group.EndTime);
            BindDataGridView(group.StartTime, group.EndTime);
            BindTxt(group);
            partGroup = new RecordGroup();
            // Overruns are recomputed over the whole trip and written back into alarmConfigList,
            // replacing figures left by a filtered range.
            alarmConfigList = GetPartAlarmConfigList(GetRecordModelsByString(group.StartTime, group.EndTime));
        }

        private void uiLineChart1_MouseMove(object sender, MouseEventArgs e)
        {
            var option = uiLineChart1.Option;
            // The tooltip is handled only while the pointer is inside the plot grid horizontally
            // and between the grid top and y 705.
            if (e.X > option.Grid.Left && e.X < uiLineChart1.Width - option.Grid.Right && e.Y > option.Grid.Top && e.Y < 705)
            {
                DateTime dateTime = DateTime.MinValue;
                string tip = "[" + tempUnit + "]";
                string tip1 = "";
                string tip2 = "";
                // Each non-empty series is searched for the point nearest the pointer within 4 px
                // on X. The time comes from the last series that matched, and tip1 and tip2 hold
                // the last temperature and humidity texts found.
                foreach (UILineSeries series in option.Series.Values)
                {
                    if (series.DataCount == 0)
                        continue;
                    double value1;
                    double value2;
                    int n;
                    if (series.GetNearestPointX(e.Location, 4, out value1, out value2, out n))
                    {
                        // X values are stored as DateTimeInt64 ticks and converted back to a
                        // DateTime here.
                        dateTime = (DateTime)new DateTimeInt64(value1);
                        if (series.Name.Contains("温") || series.Name.ToLower().Contains("temp"))
                            tip1 = tip+":" + Common.StringHelper.GetStrValue((float)value2);
                        if (series.Name.Contains("湿") || series.Name.ToLower().Contains("humi"))
                            tip2 = "[RH%]:" + Common.StringHelper.GetStrValue((float)value2);
                        // The prefix checks come after the name checks, so a renamed pause or
                        // error segment shows "pause" or "error" instead of its plotted
                        // placeholder value.
                        if (series.Name.StartsWith("PauseT"))
                        {
                            tip1 = tip + ": pause";
                        }
                        if (series.Name.StartsWith("PauseH"))
                        {
                            tip2 = "[RH%]: pause";
                        }
                        if (series.Name.StartsWith("ErrorT"))
                        {
                            tip1 = tip + ": error";
                        }
                        if (series.Name.StartsWith("ErrorH"))
                        {
                            tip2 = "[RH%]: error";
                        }
                    }
                }
                // The tooltip appears only when some series had a point near the pointer; the
                // humidity line is added only when one was found.
                if (dateTime != DateTime.MinValue)
                {
                    uiPanel3.Text =
                        dateTime.ToString(DateTimeFormat) + Environment.NewLine +
                        tip1;
                    if(!string.IsNullOrEmpty(tip2))
                        uiPanel3.Text =
                            uiPanel3.Text + Environment.NewLine +
                            tip2;
                    // The panel sits 15 px right of and below the pointer. Within 300 px of the
                    // right edge it moves 165 px to the left, and within 220 px of the bottom it
                    // moves 80 px above the pointer.
                    if (e.X < (this.Width - 300) && e.Y < (this.Height - 220))
                        uiPanel3.Location = new Point(e.X + 15, e.Y + 15);
                    else if (e.X > (this.Width - 300) && e.Y < (this.Height - 220))
                        uiPanel3.Location = new Point(e.X - 165, e.Y + 15);
                    else if (e.X < (this.Width - 300) && e.Y >(this.Height - 220))
                        uiPanel3.Location = new Point(e.X + 15, e.Y - 80);
                    else
                        uiPanel3.Location = new Point(e.X - 165, e.Y - 80);
                    uiPanel3.Visible = true;
                }
                else uiPanel3.Visible = false;
            }
            else
            {
                uiPanel3.Visible = false;
            }
        }

        private void uiPanel3_MouseHover(object sender, EventArgs e)
        {
            // The panel is hidden once the mouse rests on it, so it does not stay stuck under the
            // pointer.
            uiPanel3.Visible = false;
        }

        private int GetCurrPCTimeZone()
        {
            // Only the whole-hour part of the local UTC offset is returned: an offset of +5:30
            // gives 5.
            return TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now).Hours;
        }

        private void uiLineChart1_PointValue(object sender, UILineSelectPoint[] points)
        {
            StringBuilder sb = new StringBuilder();
            foreach (var point in points)
            {
                // Each point is written as name, index, X and Y with no separator between points,
                // and the line goes to the console.
                sb.Append(point.Name+", "+point.Index+", "+point.X+", "+point.Y);
            }
            Console.WriteLine(sb.ToString());
        }

        private void uiDataGridView1_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                var index = e.ColumnIndex;
                // Only headers 1 to 3 change the sort column and rebind the grid; any exception
                // from that is caught, so a header click never raises an error.
                if (index > 0 && index < 4)
                {
                    orderColumn = index;
                    BindDataGridView(group.StartTime, group.EndTime);
                }
            }
            catch (Exception )
            {

            }
        }

        private void uiButton_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            // The dialog offers only PNG files and suggests the device number as the file name.
            saveFileDialog.Filter = "图片（*.png）|*.png";
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.FileName = group.DeviceNo;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                //保存路径
                string path = saveFileDialog.FileName;

                // The chart control as currently drawn is saved to the chosen path as a PNG.
                ControlEx.SaveToImage(uiLineChart1, path, ImageFormat.Png);
            }
        }
    }
}
