/*
 * Turns a finished download into a saved trip once every expected package has arrived. It trims
 * the shared record list to the device's record count and fills the shared group header in
 * FMain.newGroup. It serializes the readings and computes temperature and humidity statistics,
 * including a mean kinetic temperature. It then finds the first over-limit reading, evaluates each
 * alarm rule ticked on the page and writes the group, alarm configs and records to SQLite.
 * CheckValueIsNormal grades each statistic against the thresholds, using a status code that this
 * method picks from the configured warning settings.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Sunny.UI;
using Common;

namespace Sunny.UI.Demo
{
    public partial class Index : UIPage
    {

        /// <summary>
        /// Acts only when packageCount is positive and the count of successfully downloaded package
        /// numbers equals it; otherwise it returns without touching anything.
        /// </summary>
        private void CalculationAndBindTxt()
        {
            if (packageCount > 0 && packageCount == dlSuccessPackageNoList.Count)
            {
                // Timers 5 and 4 are stopped before any work; timer2 is stopped only further down,
                // after every database write has succeeded.
                timer5.Enabled = false;
                timer4.Enabled = false;
                // Starts as an empty save model; if building the record string throws, this empty
                // model is what gets inserted later.
                Models.RecordSaveModel newRecordSave = new Models.RecordSaveModel();
                App_Code.LoggerAdvance.AddLog("Start", "Log", "", true);
                //保存记录
                DateTime start;
                DateTime end;
                TimeSpan timespan;
                List<Models.PackageRecordModel> tempList;
                List<Models.PackageRecordModel> humiList = new List<Models.PackageRecordModel>();
                // Keeps only the first RecordCount entries in list order: with 1005 records and
                // RecordCount 1000, removeCount is 5 and indices 1000 to 1004 are dropped.
                if (FMain.newRecordList.Count > baseModel.RecordCount)
                {
                    int removeCount = FMain.newRecordList.Count - baseModel.RecordCount;
                    FMain.newRecordList.RemoveRange(FMain.newRecordList.Count - removeCount, removeCount);
                }
                // The stored start time uses a two-digit year, so "yyyy" in the standard format is
                // swapped for "yy" before parsing. A null provider means the current culture, and
                // a mismatch throws here, before anything is saved.
                start = DateTime.ParseExact(baseModel.StartTime, FMain.standardDateTimeFormat.Replace("yyyy", "yy"), null);
                // The first reading falls at start, so the span covers RecordCount - 1 intervals:
                // 10 readings at 60 s end 540 s after start.
                end = start.AddSeconds((baseModel.RecordCount - 1) * secondInterval);
                timespan = TimeSpan.FromSeconds((baseModel.RecordCount - 1) * secondInterval);
                FMain.newGroup.GroupID = groupID;
                FMain.newGroup.DeviceType = baseEnableModel.DeviceType;
                FMain.newGroup.DeviceNo = baseModel.DeviceNo;
                FMain.newGroup.CreateTime = DateTime.Now;
                FMain.newGroup.SensorType = baseModel.SensorType;
                FMain.newGroup.StartUpMode = baseModel.StartUpType;
                FMain.newGroup.ShutDownMode = baseModel.DeviceState;
                FMain.newGroup.RecordInterval = secondInterval;
                FMain.newGroup.StartUpDelayed = baseModel.Delayed;
                FMain.newGroup.RepeatStartUp = baseModel.RepeatUse;
                FMain.newGroup.TimeZone = baseModel.TimeZone;
                // Strips NUL padding from the device's fixed-width description text.
                FMain.newGroup.TripDes = tripDescription.Trim('\0');
                FMain.newGroup.TemperatureUnit = baseModel.TemperatureUnit;
                FMain.newGroup.StartTime = start;
                FMain.newGroup.EndTime = end;
                // The stored count comes from groupRecordCount, not from baseModel.RecordCount,
                // which was used for trimming and for the end time.
                FMain.newGroup.RecordCount = groupRecordCount;
                FMain.newGroup.RecordPeriods = timespan.TotalSeconds;
                FMain.newGroup.DateTimeFormat = baseModel.TimeFormat;
                FMain.newGroup.SecondEnable = baseEnableModel.SecondEnable;
                FMain.newGroup.UsageCounter = baseEnableModel.UseTimes;
                FMain.newGroup.Mark = string.Join(",", baseEnableModel.Mark);
                // DocumentMode is 1 for DeviceState 252 or 2, and 2 for every other state.
                FMain.newGroup.DocumentMode = (baseModel.DeviceState == 252 || baseModel.DeviceState == 2) ? 1 : 2;
                try
                {
                    // Each reading becomes "ID temperature humidity" with one decimal in the
                    // current culture, and readings are joined by "$", e.g. ID 3, 21.46, 55 gives
                    // "3 21.5 55.0". These strings are built before the Fahrenheit conversion
                    // below, so stored records keep the unit the device delivered.
                    List<Models.PackageRecordModel> tempRecord = FMain.newRecordList.OrderBy(r => r.ID).ToList();
                    string[] recordString = new string[tempRecord.Count];
                    for (int i = 0; i < tempRecord.Count; i++)
                    {
                        Models.PackageRecordModel model = tempRecord[i];
                        recordString[i] = string.Format("{0} {1} {2}", model.ID, model.Temperature.ToString("f1"), model.Humidity.ToString("f1"));
                    }
                    newRecordSave = new Models.RecordSaveModel
                    {
                        GroupID = groupID,
                        Records = string.Join("$", recordString)
                    };
                }
                catch (Exception ex)
                {
                    App_Code.LoggerAdvance.AddLog("Save Record Exception " + ex.Message, "Log", "", true);
                }
                // Statistics use only readings whose temperature is none of the pause, error or
                // null sentinels, ordered by package and then by index within the package.
                tempList = FMain.newRecordList.Where(record => record.Temperature != pauseVal && record.Temperature != wrongVal && record.Temperature != nullVal)
                                        .OrderBy(record => record.PackageNo).ThenBy(record => record.RecordIdx).ToList();

                // With no valid temperature, all statistics, over-limit checks and alarm
                // evaluation are skipped, and the warning settings are stored unchanged in the
                // else branch.
                if (tempList.Count > 0)
                {
                    float tempMax = tempList.Max(r => r.Temperature);
                    float tempMin = tempList.Min(r => r.Temperature);
                    float tempAvg = tempList.Average(r => r.Temperature);
                    // Mean kinetic temperature with a fixed 10000 K constant: average
                    // exp(-10000/(T+273.1)) over the readings, then invert. A constant 25 gives
                    // exp(-10000/298.1) for every term, the log returns -10000/298.1, and the
                    // result is 298.1 - 273.1 = 25. Warmer readings weigh more than in a plain
                    // average.
                    double tempKKtSum = 0;
                    foreach (Models.PackageRecordModel model in tempList)
                    {
                        tempKKtSum += Math.Exp(-10000d / (model.Temperature + 273.1));
                    }
                    int tempKKtCount = tempList.Count;
                    double tempKKtTemp = (-10000d / Math.Log(tempKKtSum / tempKKtCount)) - 273.1;
                    float tempKKt = (float)tempKKtTemp;
                    FMain.newGroup.MaxTemperature = tempMax;
                    FMain.newGroup.MinTemperature = tempMin;
                    FMain.newGroup.AvgTemperature = tempAvg;
                    FMain.newGroup.AvgKinticTemperature = tempKKt;
                    // Humidity statistics stay 0 when humidity is not collected or no humidity
                    // reading is valid.
                    float humiMax = 0;
                    float humiMin = 0;
                    float humiAvg = 0;
                    // CollectionType is not set in this method, so it must already be on newGroup.
                    // Humidity is filtered from the full record list, independently of which
                    // temperatures were valid.
                    if (FMain.newGroup.CollectionType > 0)
                    {
                        humiList = FMain.newRecordList.Where(record => record.Humidity != pauseVal && record.Humidity != wrongVal && record.Humidity != nullVal)
                            .OrderBy(record => record.PackageNo).ThenBy(record => record.RecordIdx).ToList();
                        if (humiList.Count > 0)
                        {
                            humiMax = humiList.Max(r => r.Humidity);
                            humiMin = humiList.Min(r => r.Humidity);
                            humiAvg = humiList.Average(r => r.Humidity);
                        }
                    }
                    FMain.newGroup.MaxHumidity = humiMax;
                    FMain.newGroup.MinHumidity = humiMin;
                    FMain.newGroup.AvgHumidity = humiAvg;

                    // For unit 1 each statistic goes through GetStrValue and is parsed back before
                    // C2F, so the Fahrenheit value is derived from that formatted Celsius value
                    // rather than the raw float.
                    if (baseModel.TemperatureUnit == 1)
                    {
                        FMain.newGroup.MaxTemperature = StringHelper.C2F(float.Parse(StringHelper.GetStrValue(tempMax)));
                        FMain.newGroup.MinTemperature = StringHelper.C2F(float.Parse(StringHelper.GetStrValue(tempMin)));
                        FMain.newGroup.AvgTemperature = StringHelper.C2F(float.Parse(StringHelper.GetStrValue(tempAvg)));
                        FMain.newGroup.AvgKinticTemperature = StringHelper.C2F(float.Parse(StringHelper.GetStrValue(tempKKt)));
                    }
                    string tempUnitTxt = baseModel.TemperatureUnit == 0 ? uiRadioButton7.Text : uiRadioButton8.Text;

                    // Days appear only when nonzero and seconds are dropped: 90061 s shows "1D 1H
                    // 1M ".
                    uiMarkLabel19.Text = (timespan.Days > 0 ? timespan.Days.ToString() + "D " : "")
                                                  + timespan.Hours.ToString() + "H " + timespan.Minutes.ToString() + "M ";

                    uiMarkLabel22.Text = StringHelper.GetStrValue(FMain.newGroup.MaxTemperature) + tempUnitTxt;
                    uiMarkLabel23.Text = StringHelper.GetStrValue(FMain.newGroup.MinTemperature) + tempUnitTxt;
                    uiMarkLabel24.Text = StringHelper.GetStrValue(FMain.newGroup.AvgTemperature) + tempUnitTxt;
                    uiMarkLabel25.Text = StringHelper.GetStrValue(FMain.newGroup.AvgKinticTemperature) + tempUnitTxt;
                    if (FMain.newGroup.CollectionType > 0)
                    {
                        uiMarkLabel3.Text = StringHelper.GetStrValue(FMain.newGroup.MaxHumidity) + "%";
                        uiMarkLabel2.Text = StringHelper.GetStrValue(FMain.newGroup.MinHumidity) + "%";
                        uiMarkLabel4.Text = StringHelper.GetStrValue(FMain.newGroup.AvgHumidity) + "%";
                    }
                    uiMarkLabel20.Text = start.ToString(currDateFormat);
                    uiMarkLabel21.Text = end.ToString(currDateFormat);

                    #region 转换摄氏度到华氏度
                    // Converts the stored readings in place, leaving pause and error sentinels as
                    // they are. tempList holds the same record objects, so the threshold checks
                    // below compare the converted values.
                    if (baseModel.TemperatureUnit == 1)
                    {
                        for (int i = 0; i < FMain.newRecordList.Count; i++)
                        {
                            float temp = FMain.newRecordList[i].Temperature;
                            if (temp != pauseVal && temp != wrongVal)
                                FMain.newRecordList[i].Temperature = StringHelper.C2F(temp);
                        }
                    }
                    #endregion

                    App_Code.LoggerAdvance.AddLog("Calculation Complete", "Log", "", true);

                    uiMarkLabel6.Text = "";
                    uiMarkLabel26.Text = "";
                    //温度
                    int thVal = 0, tlVal = 0, hhVal = 0, hlVal = 0;
                    int status = -2;
                    List<Models.PackageRecordModel> allOverLimitRecords = new List<Models.PackageRecordModel>();
                    // The tightest band is used: the lowest of all high thresholds and the highest
                    // of all low thresholds. Highs 30 and 35 give 30; lows 0 and 2 give 2.
                    var allHighAlarmListTrue = WarningSetList.FindAll(ws => ws.IsHeighAlarm == 1 && ws.RecordType == (int)Models.EnumWarningSetRecordType.Temperature);
                    if (allHighAlarmListTrue.Count > 0)
                        thVal = allHighAlarmListTrue.OrderBy(th => th.ThresholdValue).FirstOrDefault().ThresholdValue;
                    var allLowAlarmListTrue = WarningSetList.FindAll(ws => ws.IsHeighAlarm == 0 && ws.RecordType == (int)Models.EnumWarningSetRecordType.Temperature);
                    if (allLowAlarmListTrue.Count > 0)
                        tlVal = allLowAlarmListTrue.OrderBy(th => th.ThresholdValue).LastOrDefault().ThresholdValue;

                    if (allHighAlarmListTrue.Count > 0 && allLowAlarmListTrue.Count > 0)
                    {
                        // Bounds are inclusive, and sorting by ID puts the earliest offending
                        // reading first. The status chosen here (0 both, 1 high only, -1 low only)
                        // is the type code CheckValueIsNormal expects.
                        allOverLimitRecords = tempList.FindAll(r => r.Temperature >= thVal || r.Temperature <= tlVal).OrderBy(r => r.ID).ToList();
                        status = 0;
                    }
                    else if (allHighAlarmListTrue.Count > 0 && allLowAlarmListTrue.Count == 0)
                    {
                        allOverLimitRecords = tempList.FindAll(r => r.Temperature >= thVal).OrderBy(r => r.ID).ToList();
                        status = 1;
                    }
                    else if (allHighAlarmListTrue.Count == 0 && allLowAlarmListTrue.Count > 0)
                    {
                        allOverLimitRecords = tempList.FindAll(r => r.Temperature <= tlVal).OrderBy(r => r.ID).ToList();
                        status = -1;
                    }
                    // The statistics are graded against the same thresholds, in whichever unit
                    // they were converted to above.
                    FMain.newGroup.MaxTempIsNormal = CheckValueIsNormal(FMain.newGroup.MaxTemperature, thVal, tlVal, status);
                    FMain.newGroup.MinTempIsNormal = CheckValueIsNormal(FMain.newGroup.MinTemperature, thVal, tlVal, status);
                    FMain.newGroup.AvgTempIsNormal = CheckValueIsNormal(FMain.newGroup.AvgTemperature, thVal, tlVal, status);
                    FMain.newGroup.AvgKTempIsNormal = CheckValueIsNormal(FMain.newGroup.AvgKinticTemperature, thVal, tlVal, status);

                    if (allOverLimitRecords.Count > 0)
                    {
                        // ID counts intervals from start, so ID 12 at 60 s is shown as 720 s after
                        // the start time.
                        uiMarkLabel26.Text = start.AddSeconds(allOverLimitRecords[0].ID * secondInterval).ToString(currDateFormat);
                        FMain.newGroup.TempFirstOverLimit = allOverLimitRecords[0].ID;
                    }
                    else
                    {
                        uiMarkLabel26.Text = "";
                    }

                    if (FMain.newGroup.CollectionType > 0)
                    {
                        //湿度
                        status = -2;
                        // Status is reset to -2 above so the temperature case cannot carry over
                        // into the humidity grading; the humidity branches mirror the temperature
                        // ones.
                        List<Models.PackageRecordModel> humiOverLimitRecords = new List<Models.PackageRecordModel>();
                        var allHighAlarmListTrue2 = WarningSetList.FindAll(ws => ws.IsHeighAlarm == 1 && ws.RecordType == (int)Models.EnumWarningSetRecordType.RelativeHumidity);
                        if (allHighAlarmListTrue2.Count > 0)
                            hhVal = allHighAlarmListTrue2.OrderBy(th => th.ThresholdValue).FirstOrDefault().ThresholdValue;
                        var allLowAlarmListTrue2 = WarningSetList.FindAll(ws => ws.IsHeighAlarm == 0 && ws.RecordType == (int)Models.EnumWarningSetRecordType.RelativeHumidity);
                        if (allLowAlarmListTrue2.Count > 0)
                            hlVal = allLowAlarmListTrue2.OrderBy(th => th.ThresholdValue).LastOrDefault().ThresholdValue;

                        if (allHighAlarmListTrue2.Count > 0 && allLowAlarmListTrue2.Count > 0)
                        {
                            humiOverLimitRecords = humiList.FindAll(r => r.Humidity >= hhVal || r.Humidity <= hlVal).OrderBy(r => r.ID).ToList();
                            status = 0;
                        }
                        else if (allHighAlarmListTrue2.Count > 0 && allLowAlarmListTrue2.Count == 0)
                        {
                            humiOverLimitRecords = humiList.FindAll(r => r.Humidity >= hhVal).OrderBy(r => r.ID).ToList();
                            status = 1;
                        }
                        else if (allHighAlarmListTrue2.Count == 0 && allLowAlarmListTrue2.Count > 0)
                        {
                            humiOverLimitRecords = humiList.FindAll(r => r.Humidity <= hlVal).OrderBy(r => r.ID).ToList();
                            status = -1;
                        }
                        FMain.newGroup.MaxHumiIsNormal = CheckValueIsNormal(FMain.newGroup.MaxHumidity, hhVal, hlVal, status);
                        FMain.newGroup.MinHumiIsNormal = CheckValueIsNormal(FMain.newGroup.MinHumidity, hhVal, hlVal, status);
                        FMain.newGroup.AvgHumiIsNormal = CheckValueIsNormal(FMain.newGroup.AvgHumidity, hhVal, hlVal, status);

                        if (humiOverLimitRecords.Count > 0)
                        {
                            uiMarkLabel6.Text = start.AddSeconds(humiOverLimitRecords[0].ID * secondInterval).ToString(currDateFormat);
                            FMain.newGroup.HumiFirstOverLimit = humiOverLimitRecords[0].ID;
                        }
                        else
                        {
                            uiMarkLabel6.Text = "";
                        }
                    }
                    App_Code.LoggerAdvance.AddLog("First Alarm Complete", "Log", "", true);
                    //统计超限情况
                    List<Models.AlarmConfig> newAlarmList = new List<Models.AlarmConfig>();
                    try
                    {
                        // The localized tip must split into at least two entries: index 0 is shown
                        // when a rule warns and index 1 when it does not. With fewer entries the
                        // indexing throws into the catch below.
                        string[] alarmTips = StringEx.Split(LanguageHelper.GetTips("msg35"), ",", false);
                        if (uiCheckBox1.Checked)
                        {
                            // Each ticked rule is built from its own group of controls, then
                            // GetOverrun supplies duration, count and warning. The results go to
                            // the labels and back onto the config. A warning sets IsAlarm to 1,
                            // and nothing here resets it to 0.
                            Models.AlarmConfig ac1 = GetAWarningSet((int)Models.EnumWarningSetType.BackwardOverrun, uiRadioButton11, uiTextBox14, uiComboBox4, uiTextBox15, uiTextBox16);
                            Models.OverrunModel ac1_model = GetOverrun(ac1);
                            uiLabel68.Text = StringHelper.GetString4Second(ac1_model.Duration, 0);
                            uiLabel69.Text = ac1_model.Times > 0 ? ac1_model.Times.ToString() : "";
                            uiLabel70.Text = ac1_model.Warning ? alarmTips[0] : alarmTips[1];
                            if (ac1_model.Warning)
                                FMain.newGroup.IsAlarm = 1;
                            ac1.OverLimitDuration = ac1_model.Duration;
                            ac1.OverLimitTimes = ac1_model.Times;
                            ac1.AlarmStatus = ac1_model.Warning ? 1 : 0;
                            newAlarmList.Add(ac1);
                        }
                        if (uiCheckBox2.Checked)
                        {
                            Models.AlarmConfig ac2 = GetAWarningSet((int)Models.EnumWarningSetType.TemperatureOverrun, uiRadioButton14, uiTextBox8, uiComboBox5, uiTextBox22, uiTextBox21);
                            Models.OverrunModel ac2_model = GetOverrun(ac2);
                            uiLabel71.Text = StringHelper.GetString4Second(ac2_model.Duration, 0);
                            uiLabel72.Text = ac2_model.Times > 0 ? ac2_model.Times.ToString() : "";
                            uiLabel73.Text = ac2_model.Warning ? alarmTips[0] : alarmTips[1];
                            if (ac2_model.Warning)
                                FMain.newGroup.IsAlarm = 1;
                            ac2.OverLimitDuration = ac2_model.Duration;
                            ac2.OverLimitTimes = ac2_model.Times;
                            ac2.AlarmStatus = ac2_model.Warning ? 1 : 0;
                            newAlarmList.Add(ac2);
                        }
                        if (uiCheckBox3.Checked)
                        {
                            Models.AlarmConfig ac3 = GetAWarningSet((int)Models.EnumWarningSetType.CumulativeTimes, uiRadioButton16, uiTextBox17, uiComboBox6, uiTextBox24, uiTextBox23);
                            Models.OverrunModel ac3_model = GetOverrun(ac3);
                            uiLabel74.Text = StringHelper.GetString4Second(ac3_model.Duration, 0);
                            uiLabel75.Text = ac3_model.Times > 0 ? ac3_model.Times.ToString() : "";
                            uiLabel76.Text = ac3_model.Warning ? alarmTips[0] : alarmTips[1];
                            if (ac3_model.Warning)
                                FMain.newGroup.IsAlarm = 1;
                            ac3.OverLimitDuration = ac3_model.Duration;
                            ac3.OverLimitTimes = ac3_model.Times;
                            ac3.AlarmStatus = ac3_model.Warning ? 1 : 0;
                            newAlarmList.Add(ac3);
                        }
                        if (uiCheckBox4.Checked)
                        {
                            Models.AlarmConfig ac4 = GetAWarningSet((int)Models.EnumWarningSetType.CumulativeEndTime, uiRadioButton18, uiTextBox18, uiComboBox7, uiTextBox26, uiTextBox25);
                            Models.OverrunModel ac4_model = GetOverrun(ac4);
                            uiLabel77.Text = StringHelper.GetString4Second(ac4_model.Duration, 0);
                            uiLabel78.Text = ac4_model.Times > 0 ? ac4_model.Times.ToString() : "";
                            uiLabel79.Text = ac4_model.Warning ? alarmTips[0] : alarmTips[1];
                            if (ac4_model.Warning)
                                FMain.newGroup.IsAlarm = 1;
                            ac4.OverLimitDuration = ac4_model.Duration;
                            ac4.OverLimitTimes = ac4_model.Times;
                            ac4.AlarmStatus = ac4_model.Warning ? 1 : 0;
                            newAlarmList.Add(ac4);
                        }
                        //湿度
                        if (uiCheckBox5.Checked)
                        {
                            Models.AlarmConfig ac5 = GetAWarningSet((int)Models.EnumWarningSetType.AvgTKinetic, uiRadioButton20, uiTextBox19, uiComboBox8, uiTextBox28, uiTextBox27);
                            Models.OverrunModel ac5_model = GetOverrun(ac5);
                            uiLabel80.Text = StringHelper.GetString4Second(ac5_model.Duration, 0);
                            uiLabel81.Text = ac5_model.Times > 0 ? ac5_model.Times.ToString() : "";
                            uiLabel82.Text = ac5_model.Warning ? alarmTips[0] : alarmTips[1];
                            if (ac5_model.Warning)
                                FMain.newGroup.IsAlarm = 1;
                            ac5.OverLimitDuration = ac5_model.Duration;
                            ac5.OverLimitTimes = ac5_model.Times;
                            ac5.AlarmStatus = ac5_model.Warning ? 1 : 0;
                            newAlarmList.Add(ac5);
                        }

                        if (uiCheckBox6.Checked)
                        {
                            Models.AlarmConfig ac6 = GetAWarningSet((int)Models.EnumWarningSetType.AvgT, uiRadioButton22, uiTextBox20, uiComboBox9, uiTextBox30, uiTextBox29);
                            Models.OverrunModel ac6_model = GetOverrun(ac6);
                            uiLabel83.Text = StringHelper.GetString4Second(ac6_model.Duration, 0);
                            uiLabel84.Text = ac6_model.Times > 0 ? ac6_model.Times.ToString() : "";
                            uiLabel85.Text = ac6_model.Warning ? alarmTips[0] : alarmTips[1];
                            if (ac6_model.Warning)
                                FMain.newGroup.IsAlarm = 1;
                            ac6.OverLimitDuration = ac6_model.Duration;
                            ac6.OverLimitTimes = ac6_model.Times;
                            ac6.AlarmStatus = ac6_model.Warning ? 1 : 0;
                            newAlarmList.Add(ac6);
                        }
                        // The evaluated list replaces FMain.alarmConfigList only if every ticked
                        // rule succeeded; after an exception the previous list is kept and saved.
                        FMain.alarmConfigList = newAlarmList;
                    }
                    catch (Exception ex)
                    {
                        App_Code.LoggerAdvance.AddLog("Overrun Data " + groupID.ToString() + " " + ex.Message, "Log", "", true);
                    }
                    App_Code.LoggerAdvance.AddLog("AlarmConfig Complete", "Log", "", true);
                }
                else
                {
                    // Without valid temperatures the warning settings themselves are saved as the
                    // alarm configs, without durations, counts or status.
                    FMain.alarmConfigList = WarningSetList;
                }
                if (DocuPasswordSet != null)
                {
                    FMain.newGroup.Password = DocuPasswordSet.Value;
                }

                // Grade 2 marks all readings as errors and grade 3 all as paused, overriding the
                // threshold grades. With an empty list both counts equal 0, so both branches run
                // and 3 wins.
                long wrongCount = FMain.newRecordList.Count(r => r.Temperature == wrongVal);
                long pauseCount = FMain.newRecordList.Count(r => r.Temperature == pauseVal);
                if (wrongCount == FMain.newRecordList.Count)
                {
                    FMain.newGroup.MaxTempIsNormal = 2;
                    FMain.newGroup.MinTempIsNormal = 2;
                    FMain.newGroup.AvgTempIsNormal = 2;
                    FMain.newGroup.AvgKTempIsNormal = 2;
                }
                if (pauseCount == FMain.newRecordList.Count)
                {
                    FMain.newGroup.MaxTempIsNormal = 3;
                    FMain.newGroup.MinTempIsNormal = 3;
                    FMain.newGroup.AvgTempIsNormal = 3;
                    FMain.newGroup.AvgKTempIsNormal = 3;
                }
                //保存数据
                try
                {
                    App_Code.LoggerAdvance.AddLog("Start Save Group", "Log", "", true);
                    // Each table is cleared for this GroupID before its insert, so saving again
                    // replaces rows instead of duplicating them. A failure in a later step leaves
                    // the earlier tables already written.
                    DBHelper.SqLiteExt.DeleteByWhere<Models.RecordGroup>(" where GroupID = " + groupID.ToString());
                    DBHelper.SqLiteExt.Insert(FMain.newGroup);
                    App_Code.LoggerAdvance.AddLog("Start Save AlarmConfig", "Log", "", true);
                    DBHelper.SqLiteExt.DeleteByWhere<Models.AlarmConfig>(" where GroupID = " + groupID.ToString());
                    DBHelper.SqLiteExt.InsertBatch<Models.AlarmConfig>(FMain.alarmConfigList);
                    App_Code.LoggerAdvance.AddLog("Save Success", "Log", "", true);
                    App_Code.LoggerAdvance.AddLog("Start Save Record", "Log", "", true);
                    DBHelper.SqLiteExt.DeleteByWhere<Models.RecordSaveModel>(" where GroupID = " + groupID.ToString());
                    DBHelper.SqLiteExt.Insert<Models.RecordSaveModel>(newRecordSave);
                    App_Code.LoggerAdvance.AddLog("End Save Record", "Log", "", true);
                }
                catch (Exception ex)
                {
                    App_Code.LoggerAdvance.AddLog("Save All Data " + groupID.ToString() + " " + ex.Message, "Log", "", true);
                    // The trip is not marked saved: the user is told, and Reload downloads it again.
                    SetAllButtonEnabled(1);
                    UIMessageBox.ShowError(ex.Message);
                    // Returning here leaves newRecordIsSave unset and timer2 still enabled.
                    return;
                }
                // Set only after group, alarm configs and records were all written.
                newRecordIsSave = true;
                SetAllButtonEnabled(1);
                timer2.Enabled = false;
                // With the FDA switch on, an audit entry is written for the current cached user,
                // with "{dmodel}" in the localized operation text replaced by the device type.
                if (FMain.FDASwitch)
                {
                    string CurrUserID = App_Code.DataCache.GetCache("CurrUserID").ToString();
                    Models.UserOperate operate = App_Code.LogHelper.GetAOperate((int)SType.OperateLogType.DownloadedSaved, FMain.CurrLanguage);
                    string downloadDetail = operate.detail.Replace("{dmodel}", baseEnableModel.DeviceType);
                    Models.Log log = new Models.Log
                    {
                        UserID = CurrUserID,
                        Operate = operate.type,
                        Detail = downloadDetail,
                        Level = 1
                    };
                    App_Code.LogHelper.AddALog(log);
                }
            }
        }

        /// <summary>
        /// Returns 0 when the value breaks the bounds for the given type and 1 otherwise. Type 1
        /// checks only the high bound, 0 checks both, -1 checks only the low bound, and any other
        /// code (such as -2) is normal. Both bounds are inclusive: value 30 with high 30 and type 1
        /// returns 0.
        /// </summary>
        public int CheckValueIsNormal(float value, float hValue, float lValue, int type)
        {
            int isNormal = 1;
            switch (type)
            {
                case 1:
                    if (value >= hValue) isNormal = 0;
                    break;
                case 0:
                    if (value >= hValue || value <= lValue) isNormal = 0;
                    break;
                case -1:
                    if (value <= lValue) isNormal = 0;
                    break;
                default:
                    isNormal = 1;
                    break;
            }
            return isNormal;
        }
    }
}
