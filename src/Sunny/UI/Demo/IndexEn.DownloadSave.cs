/*
 * Finishes a device download once every expected packet has arrived. It trims surplus records,
 * builds FMain.newGroup with its statistics and first over-limit positions, and evaluates each
 * checked alarm row. Results go to the page labels, then the group, the alarm settings and the
 * records are written to SQLite, the records on a separate thread. The steps share
 * FMain.newRecordList, FMain.newGroup, FMain.alarmConfigList, groupID and secondInterval. Their
 * order matters: the group must exist before GetOverrunModel reads its RecordInterval, and the
 * records are converted to Fahrenheit before GetOverrun runs, so alarm rows are compared against
 * converted values when the unit is 1.
 */
using App_Code;
using Common;
using DBHelper;
using Microsoft.Win32;
using Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Sunny.UI.Demo
{
    public partial class IndexEn : UIPage
    {
        /// <summary>
        /// Polled by timer2, this does real work at most once per download: it finishes by setting
        /// newRecordIsSave and disabling timer2. Until all packets are counted, each tick returns
        /// without side effects.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            // Once the download has been saved, further ticks fall through, even if timer2 is
            // still enabled.
            if (!newRecordIsSave)
            {
                // This runs only once every expected packet has arrived, and never when
                // packageCount is 0.
                if (packageCount > 0 && packageCount == dlSuccessPackageNoList.Count)
                {
                    // timer5 is switched off as soon as the packet count is complete, before any
                    // processing.
                    timer5.Enabled = false;
                    //获取临时数据源
                    if (FMain.newRecordList.Count > baseModel.RecordCount) //说明有最后无效数据
                    {
                        // Packets can carry more records than the device reports. With 105
                        // received and RecordCount 100, the last 5 are dropped.
                        int invalidRecordCount = FMain.newRecordList.Count - baseModel.RecordCount;
                        FMain.newRecordList.RemoveRange(FMain.newRecordList.Count - invalidRecordCount, invalidRecordCount);
                    }
                    DateTime startTime = DateTime.MinValue;
                    // The stored start time has a two-digit year. If parsing fails, TryParseExact
                    // leaves startTime at DateTime.MinValue.
                    DateTime.TryParseExact(baseModel.StartTime, FMain.standardDateTimeFormat.Replace("yyyy", "yy"), null, DateTimeStyles.None, out startTime);
                    // The span is RecordCount - 1 intervals. 100 records at 60 s give 5940 s,
                    // shown as 1H 39M.
                    DateTime endTime = startTime.AddSeconds((baseModel.RecordCount - 1) * secondInterval);
                    // With RecordCount 1 the span is zero, so the end time equals the start time.
                    TimeSpan recordSpan = TimeSpan.FromSeconds((baseModel.RecordCount - 1) * secondInterval);

                    //保存分组信息
                    //判断是否为温湿，只有温度，但插头湿温度外置，修改分组记录类型
                    int collType = baseModel.CollectionType;
                    // With these external sensor settings the group is stored as collection type
                    // 0, whatever the device reports.
                    if (((baseEnableModel.ExternalSensorEnable == 1) && (baseModel.SensorType == 2)) || (baseEnableModel.ExternalSensorEnable == 17))
                        collType = 0;
                    // The group's RecordCount comes from groupRecordCount, not from the device's
                    // RecordCount used for the trim and the time span. Mark is stored
                    // comma-joined, and NUL padding is trimmed from both ends of the trip
                    // description.
                    FMain.newGroup = new RecordGroup()
                    {
                        GroupID = groupID,
                        DeviceType = baseEnableModel.DeviceType,
                        DeviceNo = baseModel.DeviceNo,
                        CreateTime = DateTime.Now,
                        SensorType = baseModel.SensorType,
                        CollectionType = collType,
                        StartUpMode = baseModel.StartUpType,
                        ShutDownMode = baseModel.DeviceState,
                        RecordInterval = secondInterval,
                        StartUpDelayed = baseModel.Delayed,
                        RepeatStartUp = baseModel.RepeatUse,
                        TimeZone = baseModel.TimeZone,
                        TripDes = tripDescription.Trim('\0'),
                        TemperatureUnit = baseModel.TemperatureUnit,
                        StartTime = startTime,
                        EndTime = endTime,
                        RecordCount = groupRecordCount,
                        RecordPeriods = recordSpan.TotalSeconds,
                        DateTimeFormat = baseModel.TimeFormat,
                        SecondEnable = baseEnableModel.SecondEnable,
                        UsageCounter = baseEnableModel.UseTimes,
                        Mark = string.Join(",", baseEnableModel.Mark)
                    };
                    // DeviceState 252 or 2 gives document mode 1; any other state gives 2.
                    if (baseModel.DeviceState == 252 || baseModel.DeviceState == 2)
                    {
                        FMain.newGroup.DocumentMode = 1;
                    }
                    else
                    {
                        FMain.newGroup.DocumentMode = 2;
                    }
                    // Pause, error and empty markers are excluded before statistics and threshold
                    // checks. Order is packet number, then index within the packet.
                    var recordList = FMain.newRecordList.Where(record => record.Temperature != pauseVal && record.Temperature != wrongVal && record.Temperature != nullVal).OrderBy(record => record.PackageNo).ThenBy(record => record.RecordIdx).ToList();
                    // This stays empty when the device collects no humidity, so the humidity
                    // threshold code is never given stale records.
                    List<PackageRecordModel> humidityRecordList = new List<PackageRecordModel>();
                    // LINQ Max, Min and Average throw on an empty sequence. This guard protects
                    // them, and it also skips the labels and alarm evaluation when every
                    // temperature is a marker.
                    if (recordList.Count > 0)
                    {
                        //根据温度湿度计算最大值，最小值，平均值
                        float maxTemperature = recordList.Max(r => r.Temperature);
                        float minTemperature = recordList.Min(r => r.Temperature);
                        float avgTemperature = recordList.Average(r => r.Temperature);


                        //【新增平均动力学温度计算】
                        double sum = 0;
                        // The loop runs at least once because recordList is not empty here, so n
                        // is at least 1 and sum / n below is defined.
                        foreach (var r in recordList)
                        {
                            // Mean kinetic temperature uses 10000 K as the activation energy
                            // divided by the gas constant, and 273.1 to convert to kelvin. If
                            // every reading is 25, sum/n is exp(-10000/298.1), and the result is
                            // -273.1 + 298.1 = 25.
                            sum += Math.Exp(-10000 / (r.Temperature + 273.1));
                        }
                        // n counts only valid temperature readings, not the trimmed record total.
                        int n = recordList.Count;
                        double avgKTemp = -273.1 - (10000 / Math.Log(sum / n));
                        // The kinetic temperature is computed in double and narrowed to float only
                        // for storage.
                        float KTemp = (float)avgKTemp;


                        // These are Celsius values at this point; they may be overwritten with
                        // Fahrenheit below.
                        FMain.newGroup.MaxTemperature = maxTemperature;
                        FMain.newGroup.MinTemperature = minTemperature;
                        FMain.newGroup.AvgTemperature = avgTemperature;
                        FMain.newGroup.AvgKinticTemperature = KTemp;
                        // Humidity statistics default to 0 when humidity is not collected or every
                        // humidity reading is a marker.
                        float maxHumidity = 0;
                        float minHumidity = 0;
                        float avgHumidity = 0;
                        // This checks the device's CollectionType, not the collType written to the
                        // group above.
                        if (baseModel.CollectionType > 0)
                        {
                            // Humidity is filtered from the whole record list on its own, so a
                            // record whose temperature is a marker can still count here if its
                            // humidity is valid.
                            humidityRecordList = FMain.newRecordList.Where(record => record.Humidity != pauseVal && record.Humidity != wrongVal && record.Humidity != nullVal).OrderBy(record => record.PackageNo).ThenBy(record => record.RecordIdx).ToList();
                            if (humidityRecordList.Count > 0)
                            {
                                maxHumidity = humidityRecordList.Max(r => r.Humidity);
                                minHumidity = humidityRecordList.Min(r => r.Humidity);
                                avgHumidity = humidityRecordList.Average(r => r.Humidity);
                            }
                        }
                        FMain.newGroup.MaxHumidity = maxHumidity;
                        FMain.newGroup.MinHumidity = minHumidity;
                        FMain.newGroup.AvgHumidity = avgHumidity;

                        // The statistics and mean kinetic temperature are computed in Celsius and
                        // converted only here. Moving the record conversion above them would
                        // convert twice.
                        if (baseModel.TemperatureUnit == 1)
                        {
                            FMain.newGroup.MaxTemperature = maxTemperature.C2F();
                            FMain.newGroup.MinTemperature = minTemperature.C2F();
                            FMain.newGroup.AvgTemperature = avgTemperature.C2F();
                            FMain.newGroup.AvgKinticTemperature = KTemp.C2F();
                        }
                        // The unit suffix is the caption of one of two radio buttons: unit 0 takes
                        // the first, any other unit the second.
                        string tempUnit = baseModel.TemperatureUnit == 0 ? this.uiRadioButton7.Text : this.uiRadioButton8.Text;

                        // Seconds are left out of the displayed span.
                        this.uiMarkLabel19.Text = (recordSpan.Days > 0 ? recordSpan.Days.ToString() + "D " : "") + recordSpan.Hours.ToString() + "H " + recordSpan.Minutes.ToString() + "M ";
                        this.uiMarkLabel22.Text = $"{FMain.newGroup.MaxTemperature.GetStrValue()}{tempUnit}";
                        this.uiMarkLabel23.Text = $"{FMain.newGroup.MinTemperature.GetStrValue()}{tempUnit}";
                        this.uiMarkLabel24.Text = $"{FMain.newGroup.AvgTemperature.GetStrValue()}{tempUnit}";
                        this.uiMarkLabel25.Text = $"{FMain.newGroup.AvgKinticTemperature.GetStrValue()}{tempUnit}";

                        // When humidity is not collected, these labels are not touched and keep
                        // whatever text they had.
                        if (baseModel.CollectionType > 0)
                        {
                            this.uiMarkLabel3.Text = $"{FMain.newGroup.MaxHumidity.GetStrValue()}%";
                            this.uiMarkLabel2.Text = $"{FMain.newGroup.MinHumidity.GetStrValue()}%";
                            this.uiMarkLabel4.Text = $"{FMain.newGroup.AvgHumidity.GetStrValue()}%";
                        }

                        // Both times are shown in currDateFormat, whatever format the device
                        // reports.
                        this.uiMarkLabel20.Text = startTime.ToString(currDateFormat);
                        this.uiMarkLabel21.Text = endTime.ToString(currDateFormat);

                        // PackageRecordModel must be a reference type, since its Temperature is
                        // set through the list indexer. recordList and humidityRecordList share these
                        // objects, so the threshold checks below see Fahrenheit values when the
                        // unit is 1.
                        if (baseModel.TemperatureUnit == 1)
                        {
                            //温度单位转化
                            for (int i = 0; i < FMain.newRecordList.Count; i++)
                            {
                                // Only valid readings are converted, so pause, error and empty
                                // markers keep their raw values and later filters can still
                                // recognise them.
                                float temper = FMain.newRecordList[i].Temperature;
                                if (temper != pauseVal && temper != wrongVal && temper != nullVal)
                                    FMain.newRecordList[i].Temperature = temper.C2F();
                            }
                        }

                        //初始化界面页面超限信息
                        this.uiMarkLabel6.Text = "";
                        // uiMarkLabel26 shows the first temperature over-limit time and
                        // uiMarkLabel6 the humidity one. Both are cleared first so a previous
                        // download's text is not left behind.
                        this.uiMarkLabel26.Text = "";

                        #region 获取超限信息
                        // The 0 defaults reach CheckValueIsNormal even without thresholds, but
                        // type -2 makes it ignore them.
                        int thVal = 0;
                        int tlVal = 0;
                        int hhVal = 0;
                        int hlVal = 0;
                        // -2 means no threshold, 0 means high and low, 1 means high only, -1 means
                        // low only. CheckValueIsNormal reports 1 for -2, and both bounds are
                        // inclusive.
                        int type = -2;

                        // Entries with RecordType 0 are compared against Temperature and
                        // RecordType 1 against Humidity. This list stays empty when no temperature
                        // threshold exists, which leaves TempFirstOverLimit unset.
                        var overrunRecordList = new List<PackageRecordModel>();
                        var thList = WarningSetList.FindAll(ws => ws.IsHeighAlarm == 1 && ws.RecordType == 0);
                        // Of several high thresholds the lowest is used, and of several low
                        // thresholds the highest. High thresholds 30 and 35 give 30; low
                        // thresholds 0 and 5 give 5.
                        if (thList.Count > 0) thVal = thList.OrderBy(th => th.ThresholdValue).FirstOrDefault().ThresholdValue;
                        var tlList = WarningSetList.FindAll(ws => ws.IsHeighAlarm == 0 && ws.RecordType == 0);
                        if (tlList.Count > 0) tlVal = tlList.OrderBy(th => th.ThresholdValue).LastOrDefault().ThresholdValue;
                        if (thList.Count > 0 && tlList.Count > 0)
                        {
                            // Both comparisons are inclusive: with thresholds 30 and 5, readings
                            // of 30 and of 5 are both over limit. The matches are re-sorted by ID
                            // so the first one is the earliest in the recording.
                            overrunRecordList = recordList.FindAll(r => r.Temperature >= thVal || r.Temperature <= tlVal).OrderBy(r => r.ID).ToList();
                            type = 0;
                        }
                        else if (thList.Count > 0 && tlList.Count == 0)
                        {
                            overrunRecordList = recordList.FindAll(r => r.Temperature >= thVal).OrderBy(r => r.ID).ToList();
                            type = 1;
                        }
                        else if (thList.Count == 0 && tlList.Count > 0)
                        {
                            overrunRecordList = recordList.FindAll(r => r.Temperature <= tlVal).OrderBy(r => r.ID).ToList();
                            type = -1;
                        }
                        // When the unit is 1, these compare the Fahrenheit statistics against the
                        // same thresholds used for the converted records.
                        FMain.newGroup.MaxTempIsNormal = CheckValueIsNormal(FMain.newGroup.MaxTemperature, thVal, tlVal, type);
                        FMain.newGroup.MinTempIsNormal = CheckValueIsNormal(FMain.newGroup.MinTemperature, thVal, tlVal, type);
                        FMain.newGroup.AvgTempIsNormal = CheckValueIsNormal(FMain.newGroup.AvgTemperature, thVal, tlVal, type);
                        FMain.newGroup.AvgKTempIsNormal = CheckValueIsNormal(FMain.newGroup.AvgKinticTemperature, thVal, tlVal, type);
                        if (overrunRecordList.Count > 0)
                        {
                            // The first over-limit time is start time plus ID times the interval,
                            // so ID 0 is the start time.
                            this.uiMarkLabel26.Text = startTime.AddSeconds(overrunRecordList[0].ID * secondInterval).ToString(currDateFormat);
                            // The position is stored as a record ID, not as a time; the label
                            // above derives the time from it.
                            FMain.newGroup.TempFirstOverLimit = overrunRecordList[0].ID;
                        }
                        else
                        {
                            this.uiMarkLabel26.Text = "";
                        }
                        if (baseModel.CollectionType > 0)
                        {

                            // type is reset so the humidity checks do not inherit the temperature
                            // mode.
                            type = -2;
                            var hoverrunRecordList = new List<PackageRecordModel>();
                            var hhList = WarningSetList.FindAll(ws => ws.IsHeighAlarm == 1 && ws.RecordType == 1);
                            // As for temperature, the lowest high threshold and the highest low
                            // threshold are used.
                            if (hhList.Count > 0) hhVal = hhList.OrderBy(th => th.ThresholdValue).FirstOrDefault().ThresholdValue;
                            var hlList = WarningSetList.FindAll(ws => ws.IsHeighAlarm == 0 && ws.RecordType == 1);
                            if (hlList.Count > 0) hlVal = hlList.OrderBy(th => th.ThresholdValue).LastOrDefault().ThresholdValue;
                            if (hhList.Count > 0 && hlList.Count > 0)
                            {
                                // This uses humidityRecordList, which already excludes humidity
                                // markers.
                                hoverrunRecordList = humidityRecordList.FindAll(r => r.Humidity >= hhVal || r.Humidity <= hlVal).OrderBy(r => r.ID).ToList();
                                type = 0;
                            }
                            else if (hhList.Count > 0 && hlList.Count == 0)
                            {
                                hoverrunRecordList = humidityRecordList.FindAll(r => r.Humidity >= hhVal).OrderBy(r => r.ID).ToList();
                                type = 1;
                            }
                            else if (hhList.Count == 0 && hlList.Count > 0)
                            {
                                hoverrunRecordList = humidityRecordList.FindAll(r => r.Humidity <= hlVal).OrderBy(r => r.ID).ToList();
                                type = -1;
                            }
                            // These are not written when humidity is not collected, so the group
                            // keeps its defaults for them.
                            FMain.newGroup.MaxHumiIsNormal = CheckValueIsNormal(FMain.newGroup.MaxHumidity, hhVal, hlVal, type);
                            FMain.newGroup.MinHumiIsNormal = CheckValueIsNormal(FMain.newGroup.MinHumidity, hhVal, hlVal, type);
                            FMain.newGroup.AvgHumiIsNormal = CheckValueIsNormal(FMain.newGroup.AvgHumidity, hhVal, hlVal, type);
                            if (hoverrunRecordList.Count > 0)
                            {
                                // The same ID-times-interval rule as for temperature gives the
                                // first humidity over-limit time.
                                this.uiMarkLabel6.Text = startTime.AddSeconds(hoverrunRecordList[0].ID * secondInterval).ToString(currDateFormat);
                                FMain.newGroup.HumiFirstOverLimit = hoverrunRecordList[0].ID;
                            }
                            else
                            {
                                this.uiMarkLabel6.Text = "";
                            }
                        }

                        // A fresh list is built from the six alarm rows on the page; only checked
                        // rows are added.
                        List<AlarmConfig> warningSetList = new List<AlarmConfig>();
                        try
                        {
                            // The tip text is split on commas. Element 0 is shown when an alarm
                            // fires and element 1 otherwise.
                            string[] isWarnings = StringEx.Split(LanguageHelper.GetTips("msg35"), ",", false);
                            #region 温度1
                            // The six blocks differ only in the index (1 to 6) and their controls.
                            // GetOverrun treats indexes 1 to 3 as high alarms and 4 to 6 as low
                            // alarms.
                            if (this.uiCheckBox1.Checked)
                            {
                                var config = GetAWarningSet(1, this.uiRadioButton11, this.uiTextBox14, this.uiComboBox4, this.uiTextBox15, this.uiTextBox16);
                                var overrun = GetOverrun(config);
                                this.uiLabel68.Text = StringHelper.GetString4Second(overrun.Duration);
                                // A count of zero shows as an empty cell rather than "0".
                                this.uiLabel69.Text = overrun.Times > 0 ? overrun.Times.ToString() : "";
                                this.uiLabel70.Text = overrun.Warning ? isWarnings[0] : isWarnings[1];
                                // IsAlarm is only ever set to 1 here; a later config without an
                                // alarm does not clear it.
                                if (overrun.Warning) FMain.newGroup.IsAlarm = 1;
                                // The results are copied onto the config so they are saved with
                                // the AlarmConfig rows.
                                config.OverLimitDuration = overrun.Duration;
                                config.OverLimitTimes = overrun.Times;
                                config.AlarmStatus = overrun.Warning ? 1 : 0;
                                warningSetList.Add(config);
                            }
                            #endregion
                            #region 温度2
                            // Index 2 is the second high-alarm row.
                            if (this.uiCheckBox2.Checked)
                            {
                                var config = GetAWarningSet(2, this.uiRadioButton14, this.uiTextBox8, this.uiComboBox5, this.uiTextBox22, this.uiTextBox21);
                                var overrun = GetOverrun(config);
                                this.uiLabel71.Text = StringHelper.GetString4Second(overrun.Duration);
                                this.uiLabel72.Text = overrun.Times > 0 ? overrun.Times.ToString() : "";
                                this.uiLabel73.Text = overrun.Warning ? isWarnings[0] : isWarnings[1];
                                if (overrun.Warning) FMain.newGroup.IsAlarm = 1;
                                config.OverLimitDuration = overrun.Duration;
                                config.OverLimitTimes = overrun.Times;
                                config.AlarmStatus = overrun.Warning ? 1 : 0;
                                warningSetList.Add(config);
                            }
                            #endregion
                            #region 温度3
                            if (this.uiCheckBox3.Checked)
                            {
                                var config = GetAWarningSet(3, this.uiRadioButton16, this.uiTextBox17, this.uiComboBox6, this.uiTextBox24, this.uiTextBox23);
                                var overrun = GetOverrun(config);
                                this.uiLabel74.Text = StringHelper.GetString4Second(overrun.Duration);
                                this.uiLabel75.Text = overrun.Times > 0 ? overrun.Times.ToString() : "";
                                this.uiLabel76.Text = overrun.Warning ? isWarnings[0] : isWarnings[1];
                                if (overrun.Warning) FMain.newGroup.IsAlarm = 1;
                                config.OverLimitDuration = overrun.Duration;
                                config.OverLimitTimes = overrun.Times;
                                config.AlarmStatus = overrun.Warning ? 1 : 0;
                                warningSetList.Add(config);
                            }
                            #endregion
                            #region 温度4
                            // Index 4 is the first row GetOverrun treats as a low alarm.
                            if (this.uiCheckBox4.Checked)
                            {
                                var config = GetAWarningSet(4, this.uiRadioButton18, this.uiTextBox18, this.uiComboBox7, this.uiTextBox26, this.uiTextBox25);
                                var overrun = GetOverrun(config);
                                this.uiLabel77.Text = StringHelper.GetString4Second(overrun.Duration);
                                this.uiLabel78.Text = overrun.Times > 0 ? overrun.Times.ToString() : "";
                                this.uiLabel79.Text = overrun.Warning ? isWarnings[0] : isWarnings[1];
                                if (overrun.Warning) FMain.newGroup.IsAlarm = 1;
                                config.OverLimitDuration = overrun.Duration;
                                config.OverLimitTimes = overrun.Times;
                                config.AlarmStatus = overrun.Warning ? 1 : 0;
                                warningSetList.Add(config);
                            }
                            #endregion
                            #region 温度5
                            if (this.uiCheckBox5.Checked)
                            {
                                var config = GetAWarningSet(5, this.uiRadioButton20, this.uiTextBox19, this.uiComboBox8, this.uiTextBox28, this.uiTextBox27);
                                var overrun = GetOverrun(config);
                                this.uiLabel80.Text = StringHelper.GetString4Second(overrun.Duration);
                                this.uiLabel81.Text = overrun.Times > 0 ? overrun.Times.ToString() : "";
                                this.uiLabel82.Text = overrun.Warning ? isWarnings[0] : isWarnings[1];
                                if (overrun.Warning) FMain.newGroup.IsAlarm = 1;
                                config.OverLimitDuration = overrun.Duration;
                                config.OverLimitTimes = overrun.Times;
                                config.AlarmStatus = overrun.Warning ? 1 : 0;
                                warningSetList.Add(config);
                            }
                            #endregion
                            #region 温度6
                            if (this.uiCheckBox6.Checked)
                            {
                                var config = GetAWarningSet(6, this.uiRadioButton22, this.uiTextBox20, this.uiComboBox9, this.uiTextBox30, this.uiTextBox29);
                                var overrun = GetOverrun(config);
                                this.uiLabel83.Text = StringHelper.GetString4Second(overrun.Duration);
                                this.uiLabel84.Text = overrun.Times > 0 ? overrun.Times.ToString() : "";
                                this.uiLabel85.Text = overrun.Warning ? isWarnings[0] : isWarnings[1];
                                if (overrun.Warning) FMain.newGroup.IsAlarm = 1;
                                config.OverLimitDuration = overrun.Duration;
                                config.OverLimitTimes = overrun.Times;
                                config.AlarmStatus = overrun.Warning ? 1 : 0;
                                warningSetList.Add(config);
                            }
                            #endregion
                            // This is reached only if no config raised an exception. Otherwise
                            // alarmConfigList keeps its earlier value.
                            FMain.alarmConfigList = warningSetList;
                        }
                        catch (Exception ex)
                        {
                            // Only the message and group ID are logged. Execution then goes on to
                            // save the group, with any labels already set left as they are.
                            LoggerAdvance.AddLog("超限数据 " + groupID.ToString() + " " + ex.Message);
                        }
                        #endregion
                    }
                    else
                    {
                        // With no valid temperature readings, the configured warning set is saved
                        // without any overrun results.
                        FMain.alarmConfigList = WarningSetList;
                    }
                    //添加密码
                    if (DocuPasswordSet != null)
                        FMain.newGroup.Password = DocuPasswordSet.Value;
                    try
                    {
                        // The background save gets its own list object, ordered by ID.
                        List<PackageRecordModel> tempList = new List<PackageRecordModel>();
                        // The background save gets its own list, ordered by ID, instead of
                        // FMain.newRecordList.
                        foreach (var item in FMain.newRecordList.OrderBy(r => r.ID).ToList())
                        {
                            tempList.Add(item);
                        }

                        // The record save runs on its own thread, alongside the group and alarm
                        // writes below.
                        Thread thread = new Thread(SaveAllRecords);
                        // The record save is started before the group rows are written, and the
                        // method does not wait for it.
                        thread.Start(tempList);
                        //先删除分组，根据分组列表显示分组记录，然后就是添加该记录
                        SqLiteExt.DeleteByWhere<RecordGroup>(" where GroupID = " + groupID.ToString());
                        // Deleting by GroupID first means saving the same group again replaces its
                        // row instead of adding a second one.
                        SqLiteExt.Insert(FMain.newGroup);
                        //保存超限设置
                        SqLiteExt.DeleteByWhere<AlarmConfig>(" where GroupID = " + groupID.ToString());
                        // Alarm rows for the group are likewise replaced as a whole.
                        SqLiteExt.InsertBatch(FMain.alarmConfigList);
                    }
                    catch (Exception ex)
                    {
                        // A failure here is logged with the group ID, and the method still marks
                        // the download as saved.
                        LoggerAdvance.AddLog("添加分组数据 " + groupID.ToString() + " " + ex.Message);
                    }
                    // The flag is set even after a logged failure, so later ticks do not process
                    // the same download again.
                    newRecordIsSave = true;
                    // This runs whether or not the saves succeeded.
                    SetAllButtonEnabled(1);
                    // Stopping timer2 together with setting the flag ends the polling for this
                    // download.
                    timer2.Enabled = false;
                }
            }
        }

        //检查当前值是否超限  1正常  0超限
        public int CheckValueIsNormal(float value, float hValue, float lValue, int type)
        {
            // Returns 1 when the value is normal and 0 when it reaches a bound. Both bounds count
            // as over limit.
            int n = 1;
            // With type 0, a high of 30 and a low of 5: a value of 30 gives 0, 29.9 gives 1, and 5
            // gives 0.
            switch (type)
            {
                case 1:
                    if (value >= hValue) n = 0;
                    break;
                case 0:
                    if (value >= hValue || value <= lValue) n = 0;
                    break;
                case -1:
                    if (value <= lValue) n = 0;
                    break;
                // Type -2, and any value not handled above, always reports normal.
                default:
                    n = 1;
                    break;
            }

            return n;
        }
        //新线程保存所有记录
        private void SaveAllRecords(object tempList)
        {
            // This runs on a worker thread. Exceptions are caught and logged here, because an
            // unhandled exception on a thread started this way would end the process.
            try
            {
                // The argument must be a List<PackageRecordModel>; any other type fails the cast,
                // and the exception is logged.
                List<PackageRecordModel> newRecordList = (List<PackageRecordModel>)tempList;
                //先删除分组记录
                SqLiteExt.DeleteByWhere<RecordSaveModel>(" where GroupID = " + groupID.ToString());
                // Each record is written as "ID temperature humidity", and records are joined by
                // commas, for example "0 25.3 60,1 25.4 61".
                string records = "";
                for (int i = 0; i < newRecordList.Count; i++)
                {
                    PackageRecordModel recordModel = newRecordList[i];
                    // When the unit is 1, temperatures are already converted, so they are stored
                    // in Fahrenheit. Marker values are stored as they are.
                    string recordContent = $"{recordModel.ID} {recordModel.Temperature} {recordModel.Humidity}";
                    records += recordContent + ",";
                }
                // This drops the trailing comma; an empty list stores an empty string.
                if (records.Length > 0) records = records.Substring(0, records.Length - 1);
                // All of a group's records are stored together in one row.
                var saveModel = new RecordSaveModel() { GroupID = groupID, Records = records };
                SqLiteExt.Insert(saveModel);
            }
            catch (Exception ex)
            {
                LoggerAdvance.AddLog(ex.Message);
            }
        }

        /// <summary>
        /// Finds every record that reaches one alarm row's threshold and passes them on to
        /// GetOverrunModel for the count, duration and warning flag.
        /// </summary>
        private OverrunModel GetOverrun(AlarmConfig wModel)
        {
            var overrun = new OverrunModel();
            // The list is ordered by ID and contains every record, markers included, so firstModel
            // is the earliest record of the recording.
            var recordList = FMain.newRecordList.OrderBy(r => r.ID).ToList();
            // firstModel is the record with the lowest ID and is passed on to GetOverrunModel,
            // which removes it.
            var firstModel = recordList.FirstOrDefault();
            var overrunList = new List<PackageRecordModel>();
            //小于4为上限报警，其余为下限报警
            if (wModel.Index < 4)
            {
                if (wModel.RecordType == 0)
                {
                    // Pause and error markers are excluded. Both thresholds and readings are in
                    // the unit chosen for the group.
                    overrunList = recordList.FindAll(r => r.Temperature >= wModel.ThresholdValue && r.Temperature != pauseVal && r.Temperature != wrongVal);
                    overrun = GetOverrunModel(firstModel, wModel, overrunList);
                }
                else
                {
                    // Humidity rows use the same inclusive comparison on Humidity.
                    overrunList = recordList.FindAll(r => r.Humidity >= wModel.ThresholdValue && r.Humidity != pauseVal && r.Humidity != wrongVal);
                    overrun = GetOverrunModel(firstModel, wModel, overrunList);
                }
            }
            else
            {
                if (wModel.RecordType == 0)
                {
                    // Low alarms exclude the same markers before comparing.
                    overrunList = recordList.FindAll(r => r.Temperature <= wModel.ThresholdValue && r.Temperature != pauseVal && r.Temperature != wrongVal);
                    overrun = GetOverrunModel(firstModel, wModel, overrunList);
                }
                else
                {
                    // Low humidity alarms use the same inclusive comparison with <=.
                    overrunList = recordList.FindAll(r => r.Humidity <= wModel.ThresholdValue && r.Humidity != pauseVal && r.Humidity != wrongVal);
                    overrun = GetOverrunModel(firstModel, wModel, overrunList);
                }
            }
            return overrun;
        }

        /// <summary>
        /// Turns the over-limit records of one alarm row into a count, a total duration and a
        /// warning flag. The count comes from ContinuousTimes, and for AlarmType 16 the longest run
        /// comes from MaxContinuousSegment. The method reads FMain.newGroup.RecordInterval, so the
        /// group must already be built.
        /// </summary>
        private OverrunModel GetOverrunModel(PackageRecordModel firstModel, AlarmConfig wModel, List<PackageRecordModel> overrunList)
        {
            int duration = 0;
            int count = 0;
            // maxContinuous is computed only for AlarmType 16; otherwise it stays 0.
            int maxContinuous = 0;
            OverrunModel overrun = new OverrunModel();

            // With no over-limit records, the result keeps its default duration, count and
            // warning.
            if (overrunList.Count == 0) return overrun;
            //计算超限次数
            count = ContinuousTimes(overrunList);
            //已经计算过超限次数，就移除掉第一个超限记录
            if (wModel.AlarmType == 16)
            {
                //计算最大连续记录段数
                maxContinuous = MaxContinuousSegment(overrunList);
            }
            // The record with the lowest ID in the whole recording is removed only after the count
            // and the longest run are taken, so those still include it. Ten over-limit records
            // that include it give a duration of nine intervals.
            overrunList.Remove(firstModel);
            //计算超限时长
            duration = overrunList.Count;
            // Duration is the number of remaining over-limit records times the interval. Ten
            // records at 60 s give 600 s.
            overrun.Duration = duration * FMain.newGroup.RecordInterval;
            // Times is the count taken before the first record was removed.
            overrun.Times = count;
            //判断是否符合超限报警类型和延迟时间 
            if (wModel.AlarmType == 32)
            {
                // For AlarmType 32, the total over-limit time must exceed the delay. The delay is
                // in minutes, so 5 means more than 300 s.
                if (overrun.Duration > wModel.AlarmDelay * 60) overrun.Warning = true;
            }
            else
            {
                // For any AlarmType other than 16 or 32, maxContinuous stays 0, so this comparison
                // is never true and Warning stays false.
                if (maxContinuous * FMain.newGroup.RecordInterval > wModel.AlarmDelay * 60)
                    overrun.Warning = true;
            }
            // The returned model is new for each call, so results from one alarm row never leak
            // into another.
            return overrun;
        }
    }
}
