/*
 * Finishes a device download once every expected data package has arrived. A polling timer tick
 * checks that the number of successfully downloaded packages matches the expected count. It then
 * builds the group summary, the raw record string and the alarm results, and writes them to the
 * SQLite tables. It reads and changes state shared through FMain (newRecordList,
 * newRecordListBase, newGroup, alarmConfigList) and through form fields such as baseModel,
 * secondInterval and WarningSetList, so the download must fill those before the counts match.
 * Setting newRecordIsSave and disabling timer2 make the work run once per download.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using Sunny.UI;
using Sunny.UI.Win32;
using Common;
using App_Code;
using Models;
using System.Data;
using Dapper;
using System.Net.Mail;
using System.Collections.Concurrent;
using System.Drawing.Imaging;
using System.Runtime.Caching;
using System.Drawing.Text;

namespace Sunny.UI.Demo
{
    public partial class Index : UIPage
    {
		/// <summary>
		/// timer2 drives this polling. It only acts when nothing has been saved yet and every
		/// expected package has been reported as downloaded successfully, so earlier ticks return
		/// without effect.
		/// </summary>
		private void timer2_Tick(object sender, EventArgs e)
        {
            if (!newRecordIsSave)
            {
                if (packageCount > 0)
                {
                    // Completion is judged by count alone: with packageCount 4, the save starts on
                    // the first tick where dlSuccessPackageNoList holds four entries.
                    if (packageCount == dlSuccessPackageNoList.Count)
                    {
                        // The other two timers are stopped before the save work begins, while
                        // timer2 is turned off only after the database writes at the end of this
                        // block.
                        timer5.Enabled = false;
                        timer4.Enabled = false;
                        //保存记录
                        RecordSaveModel newrecord = new RecordSaveModel();
                        LoggerAdvance.AddLog("Start", "Log");
                        // The record lists may hold more entries than the device reported, and the
                        // extra tail is cut from both lists by the same amount. For example, 105
                        // records with RecordCount 100 drops the last 5 from both newRecordList
                        // and newRecordListBase.
                        if (FMain.newRecordList.Count > baseModel.RecordCount)
                        {
                            int removeCount = FMain.newRecordList.Count - baseModel.RecordCount;
                            FMain.newRecordList.RemoveRange(FMain.newRecordList.Count - removeCount, removeCount);
                            FMain.newRecordListBase.RemoveRange(FMain.newRecordListBase.Count - removeCount, removeCount);
                        }

                        //记录时间
                        DateTime stime = DateTime.ParseExact(baseModel.StartTime, FMain.standardDateTimeFormat.Replace("yyyy", "yy"), null);
                        // StartTime is parsed with the standard format after its four-digit year
                        // is swapped for a two-digit one. The end time is the start plus
                        // (RecordCount - 1) intervals, since the first record sits at the start:
                        // 100 records every 60 s end 5940 s later.
                        DateTime etime = stime.AddSeconds((baseModel.RecordCount - 1) * secondInterval);
                        TimeSpan recordPeriods = TimeSpan.FromSeconds((baseModel.RecordCount - 1) * secondInterval);

                        //saveData
                        FMain.newGroup.GroupID = groupID;
                        // The group header is filled from the device settings models as read; the
                        // statistics and alarm fields are added further down, before the whole
                        // object is inserted.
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
                        FMain.newGroup.TripDes = tripDescription.Trim('\0');
                        FMain.newGroup.TemperatureUnit = baseModel.TemperatureUnit;
                        FMain.newGroup.StartTime = stime;
                        FMain.newGroup.EndTime = etime;
                        // RecordCount takes groupRecordCount here, not the baseModel.RecordCount
                        // used for the trim and the end time.
                        FMain.newGroup.RecordCount = groupRecordCount;
                        // Stored as plain seconds, e.g. 5940 for 100 records at 60 s.
                        FMain.newGroup.RecordPeriods = recordPeriods.TotalSeconds;
                        FMain.newGroup.DateTimeFormat = baseModel.TimeFormat;
                        FMain.newGroup.SecondEnable = baseEnableModel.SecondEnable;
                        FMain.newGroup.UsageCounter = baseEnableModel.UseTimes;
                        FMain.newGroup.Mark = string.Join(",", baseEnableModel.Mark);
                        // DeviceState values 252 and 2 map to DocumentMode 1; every other value
                        // maps to 2.
                        FMain.newGroup.DocumentMode = (baseModel.DeviceState == 252 || baseModel.DeviceState == 2) ? 1 : 2;
                        try
                        {
                            // The raw record string is built from a copy ordered by ID, so the
                            // stored order follows ID, not the order in which packages arrived.
                            List<PackageRecordModel> sortedNewRecordList = FMain.newRecordList.OrderBy(r => r.ID).ToList();
                            string[] tempValArr = new string[sortedNewRecordList.Count];
                            for (int i = 0; i < sortedNewRecordList.Count; i++)
                            {
                                PackageRecordModel record = sortedNewRecordList[i];
                                // Each record becomes "ID temperature humidity" with one decimal,
                                // and records are joined by '$', e.g. "0 25.3 60.1$1 25.4 60.0".
                                // Temperatures are still in Celsius here, because the list is
                                // converted to Fahrenheit only later.
                                tempValArr[i] = record.ID + " " + record.Temperature.ToString("f1") + " " + record.Humidity.ToString("f1");
                            }
                            newrecord = new RecordSaveModel()
                            {
                                GroupID = groupID,
                                Records = String.Join("$", tempValArr),
                            };
                        }
                        catch (Exception ex)
                        {
                            // If building the string fails, only a log line is written and
                            // newrecord keeps its default content for the insert below.
                            LoggerAdvance.AddLog("Save Record Exception " + ex.Message, "Log");
                        }
                        // Statistics use only readings that are not pause, wrong or null markers,
                        // ordered by package and then by index within the package. The list holds
                        // references to the same record objects as FMain.newRecordList.
                        List<PackageRecordModel> newTempValList = FMain.newRecordList.Where(record => record.Temperature != pauseVal && record.Temperature != wrongVal && record.Temperature != nullVal).OrderBy(record => record.PackageNo).ThenBy(record => record.RecordIdx).ToList();
                        List<PackageRecordModel> newHumValList = new List<PackageRecordModel>();//第一次超限要求和warningset配置中的湿度类型一致
                        // With no valid temperature at all, no statistics or alarm results are
                        // computed, and the configured WarningSetList is saved as it is in the
                        // else branch.
                        if (newTempValList.Count > 0)
                        {
                            //分组数据
                            float newmaxTemp = newTempValList.Max(r => r.Temperature);
                            float newminTemp = newTempValList.Min(r => r.Temperature);
                            float newavgTemp = newTempValList.Average(r => r.Temperature);
                            // This is the mean kinetic temperature. Each reading T in °C adds
                            // exp(-10000 / (T + 273.1)), the terms are averaged, and the result is
                            // -10000 / ln(average) - 273.1. With every reading at 25 °C, each term
                            // is exp(-10000 / 298.1), the log gives back -10000 / 298.1, and the
                            // result is 25 °C again. For usual readings, a spread pulls the result
                            // above the arithmetic mean because hotter readings weigh more.
                            double newKinSum = 0;
                            foreach (var item in newTempValList)
                            {
                                //阿伦尼乌斯公式动力学
                                newKinSum += Math.Exp(-10000 / (item.Temperature + 273.1));
                            }
                            //dT1.85=-^k^/(Ln(exp(-^k^/(T1+273.1))+exp(-^k^/(T2+273.1))+exp(-^k^/(T3+273.1))+......+exp(-^k^/(Tn+273.1))/n))-273.1
                            int newRecordCount = newTempValList.Count;
                            // Divides by the number of valid readings, which the enclosing check
                            // keeps above zero.
                            double newavgkTempA = newKinSum / newRecordCount;//ln(x)x为e的指数返回自然对数
                            double newavgkTemp = -10000 / Math.Log(newavgkTempA) - 273.1;
                            // The results are first stored in Celsius and are overwritten with
                            // Fahrenheit below when the configured unit is 1.
                            float newAvgKinticTemperature = (float)newavgkTemp;
                            FMain.newGroup.MaxTemperature = newmaxTemp;
                            FMain.newGroup.MinTemperature = newminTemp;
                            FMain.newGroup.AvgTemperature = newavgTemp;
                            FMain.newGroup.AvgKinticTemperature = newAvgKinticTemperature;

                            // Humidity statistics default to 0 and stay 0 when CollectionType is 0
                            // or when no valid humidity reading exists.
                            float newmaxHum = 0;
                            float newminHum = 0;
                            float newavgHum = 0;
                            // CollectionType is not assigned in this method, so its value is
                            // whatever newGroup already held.
                            if (FMain.newGroup.CollectionType > 0)
                            {
                                // Humidity is filtered on its own markers, apart from the
                                // temperature filter, so a record can count for one statistic and
                                // not the other.
                                newHumValList = FMain.newRecordList.Where(record => record.Humidity != pauseVal && record.Humidity != wrongVal && record.Humidity != nullVal).OrderBy(record => record.PackageNo).ThenBy(record => record.RecordIdx).ToList();
                                if (newHumValList.Count > 0)
                                {
                                    newmaxHum = newHumValList.Max(r => r.Humidity);
                                    newminHum = newHumValList.Min(r => r.Humidity);
                                    newavgHum = newHumValList.Average(r => r.Humidity);
                                }
                            }
                            FMain.newGroup.MaxHumidity = newmaxHum;
                            FMain.newGroup.MinHumidity = newminHum;
                            FMain.newGroup.AvgHumidity = newavgHum;
                            //显示配置的温度单位
                            if (baseModel.TemperatureUnit == 1)
                            {
                                // With unit 1, each of the four statistics is formatted by
                                // StringHelper.GetStrValue, parsed back and then converted by C2F.
                                // The conversion therefore works on the formatted value rather
                                // than the raw float, and the group fields are overwritten with
                                // the converted numbers.
                                newmaxTemp = StringHelper.C2F(float.Parse(StringHelper.GetStrValue(newmaxTemp)));
                                newminTemp = StringHelper.C2F(float.Parse(StringHelper.GetStrValue(newminTemp)));
                                newavgTemp = StringHelper.C2F(float.Parse(StringHelper.GetStrValue(newavgTemp)));
                                newAvgKinticTemperature = StringHelper.C2F(float.Parse(StringHelper.GetStrValue(newAvgKinticTemperature)));
                                FMain.newGroup.MaxTemperature = newmaxTemp;
                                FMain.newGroup.MinTemperature = newminTemp;
                                FMain.newGroup.AvgTemperature = newavgTemp;
                                FMain.newGroup.AvgKinticTemperature = newAvgKinticTemperature;
                            }
                            // The unit suffix is the text of one of two radio buttons: unit 0
                            // picks the first, any other value the second. The duration label
                            // above shows days only when there is at least one, then hours and
                            // minutes, so 5940 s gives "1H 39M "; seconds are not shown.
                            string tempUnitTxt = baseModel.TemperatureUnit == 0 ? uiRadioButton7.Text : uiRadioButton8.Text;

                            //UI展示
                            uiMarkLabel19.Text = (recordPeriods.Days > 0 ? recordPeriods.Days + "D " : "") + recordPeriods.Hours + "H " + recordPeriods.Minutes + "M ";
                            uiMarkLabel22.Text = StringHelper.GetStrValue(FMain.newGroup.MaxTemperature) + tempUnitTxt;
                            uiMarkLabel23.Text = StringHelper.GetStrValue(FMain.newGroup.MinTemperature) + tempUnitTxt;
                            uiMarkLabel24.Text = StringHelper.GetStrValue(FMain.newGroup.AvgTemperature) + tempUnitTxt;
                            uiMarkLabel25.Text = StringHelper.GetStrValue(FMain.newGroup.AvgKinticTemperature) + tempUnitTxt;
                            // Humidity labels are only updated when humidity is collected;
                            // otherwise they keep their earlier text.
                            if (FMain.newGroup.CollectionType > 0)
                            {
                                uiMarkLabel3.Text = StringHelper.GetStrValue(FMain.newGroup.MaxHumidity) + "%";
                                uiMarkLabel2.Text = StringHelper.GetStrValue(FMain.newGroup.MinHumidity) + "%";
                                uiMarkLabel4.Text = StringHelper.GetStrValue(FMain.newGroup.AvgHumidity) + "%";
                            }
                            // Start and end are shown in currDateFormat, which is separate from
                            // the format used to parse StartTime.
                            uiMarkLabel20.Text = stime.ToString(currDateFormat);
                            uiMarkLabel21.Text = etime.ToString(currDateFormat);
                            if (baseModel.TemperatureUnit == 1)
                            {
                                // Converts the shared record list to Fahrenheit in place, leaving
                                // values equal to pauseVal or wrongVal unchanged. Because
                                // newTempValList holds the same objects, the threshold searches
                                // below compare the converted values.
                                for (int i = 0; i < FMain.newRecordList.Count; i++)
                                {
                                    float currTemp = FMain.newRecordList[i].Temperature;
                                    if (!(currTemp == pauseVal || currTemp == wrongVal))
                                        FMain.newRecordList[i].Temperature = StringHelper.C2F(currTemp);
                                }
                            }
                            LoggerAdvance.AddLog("Calculation Complete", "Log");
                            //warningset
                            uiMarkLabel26.Text = "";
                            uiMarkLabel6.Text = "";
                            // Each threshold stays 0 when no matching alarm setting exists.
                            int thVal = 0;
                            int tlVal = 0;
                            int hhVal = 0;
                            int hlVal = 0;
                            // FirstOverType tells CheckValueIsNormal which bounds apply: 0 for
                            // both, 1 for upper only, -1 for lower only, and -2 when no
                            // temperature threshold is configured.
                            int FirstOverType = -2;
                            List<PackageRecordModel> firstOverRecords = new List<PackageRecordModel>();
                            List<AlarmConfig> highTh = WarningSetList.FindAll(ws => ws.IsHeighAlarm == 1 && ws.RecordType == (int)EnumWarningSetRecordType.Temperature);
                            // Among several upper limits the smallest is used (ascending order,
                            // first item), and among lower limits the largest (last item), so the
                            // narrowest band applies. Upper limits 30 and 35 with lower limits 0
                            // and 2 give 30 and 2.
                            if (highTh.Count > 0)
                                thVal = highTh.OrderBy(th => th.ThresholdValue).FirstOrDefault().ThresholdValue;
                            List<AlarmConfig> lowTh = WarningSetList.FindAll(ws => ws.IsHeighAlarm == 0 && ws.RecordType == (int)EnumWarningSetRecordType.Temperature);
                            if (lowTh.Count > 0)
                                tlVal = lowTh.OrderBy(th => th.ThresholdValue).LastOrDefault().ThresholdValue;
                            if (highTh.Count > 0 && lowTh.Count > 0)
                            {
                                // The bounds are inclusive: with limits 30 and 2, readings of
                                // exactly 30 or 2 count as over limit. The matches are ordered by
                                // ID, so the first element is the earliest.
                                firstOverRecords = newTempValList.FindAll(r => r.Temperature >= thVal || r.Temperature <= tlVal).OrderBy(r => r.ID).ToList();
                                FirstOverType = 0;
                            }
                            else if (highTh.Count > 0 && lowTh.Count == 0)
                            {
                                firstOverRecords = newTempValList.FindAll(r => r.Temperature >= thVal).OrderBy(r => r.ID).ToList();
                                FirstOverType = 1;//上限
                            }
                            else if (highTh.Count == 0 && lowTh.Count > 0)
                            {
                                firstOverRecords = newTempValList.FindAll(r => r.Temperature <= tlVal).OrderBy(r => r.ID).ToList();
                                FirstOverType = -1;//下限
                            }
                            // These flags are computed from the values stored in newGroup, which
                            // are already in the configured unit.
                            FMain.newGroup.MaxTempIsNormal = CheckValueIsNormal(FMain.newGroup.MaxTemperature, thVal, tlVal, FirstOverType);
                            FMain.newGroup.MinTempIsNormal = CheckValueIsNormal(FMain.newGroup.MinTemperature, thVal, tlVal, FirstOverType);
                            FMain.newGroup.AvgTempIsNormal = CheckValueIsNormal(FMain.newGroup.AvgTemperature, thVal, tlVal, FirstOverType);
                            FMain.newGroup.AvgKTempIsNormal = CheckValueIsNormal(FMain.newGroup.AvgKinticTemperature, thVal, tlVal, FirstOverType);
                            if (firstOverRecords.Count > 0)
                            {
                                // The first over-limit time is the start time plus ID intervals,
                                // so ID 10 at 60 s is 600 s after the start; the ID is also stored
                                // as TempFirstOverLimit. Without a match, that field is left as it
                                // was.
                                uiMarkLabel26.Text = stime.AddSeconds(firstOverRecords[0].ID * secondInterval).ToString(currDateFormat);
                                FMain.newGroup.TempFirstOverLimit = firstOverRecords[0].ID;
                            }
                            else
                            {
                                uiMarkLabel26.Text = "";
                            }
                            //warningset
                            if (FMain.newGroup.CollectionType > 0)
                            {
                                // The humidity pass repeats the temperature logic with the
                                // RelativeHumidity settings. FirstOverType is reset so the
                                // temperature result does not carry over.
                                FirstOverType = -2;
                                List<PackageRecordModel> firstOverRecords2 = new List<PackageRecordModel>();
                                List<AlarmConfig> highTh2 = WarningSetList.FindAll(ws => ws.IsHeighAlarm == 1 && ws.RecordType == (int)EnumWarningSetRecordType.RelativeHumidity);
                                if (highTh2.Count > 0)
                                    hhVal = highTh2.OrderBy(th => th.ThresholdValue).FirstOrDefault().ThresholdValue;
                                List<AlarmConfig> lowTh2 = WarningSetList.FindAll(ws => ws.IsHeighAlarm == 0 && ws.RecordType == (int)EnumWarningSetRecordType.RelativeHumidity);
                                if (lowTh2.Count > 0)
                                    hlVal = lowTh2.OrderBy(th => th.ThresholdValue).LastOrDefault().ThresholdValue;
                                if (highTh2.Count > 0 && lowTh2.Count > 0)
                                {
                                    firstOverRecords2 = newHumValList.FindAll(r => r.Humidity >= hhVal || r.Humidity <= hlVal).OrderBy(r => r.ID).ToList();
                                    FirstOverType = 0;
                                }
                                else if (highTh2.Count > 0 && lowTh2.Count == 0)
                                {
                                    firstOverRecords2 = newHumValList.FindAll(r => r.Humidity >= hhVal).OrderBy(r => r.ID).ToList();
                                    FirstOverType = 1;
                                }
                                else if (highTh2.Count == 0 && lowTh2.Count > 0)
                                {
                                    firstOverRecords2 = newHumValList.FindAll(r => r.Humidity <= hlVal).OrderBy(r => r.ID).ToList();
                                    FirstOverType = -1;
                                }
                                // Humidity flags use the humidity thresholds and the humidity
                                // statistics, which are never converted.
                                FMain.newGroup.MaxHumiIsNormal = CheckValueIsNormal(FMain.newGroup.MaxHumidity, hhVal, hlVal, FirstOverType);
                                FMain.newGroup.MinHumiIsNormal = CheckValueIsNormal(FMain.newGroup.MinHumidity, hhVal, hlVal, FirstOverType);
                                FMain.newGroup.AvgHumiIsNormal = CheckValueIsNormal(FMain.newGroup.AvgHumidity, hhVal, hlVal, FirstOverType);
                                if (firstOverRecords2.Count > 0)
                                {
                                    // Same time mapping as for temperature, stored as
                                    // HumiFirstOverLimit.
                                    uiMarkLabel6.Text = stime.AddSeconds(firstOverRecords2[0].ID * secondInterval).ToString(currDateFormat);
                                    FMain.newGroup.HumiFirstOverLimit = firstOverRecords2[0].ID;
                                }
                                else
                                {
                                    uiMarkLabel6.Text = "";
                                }
                            }
                            LoggerAdvance.AddLog("First Alarm Complete", "Log");
                            //warningset
                            List<AlarmConfig> finalAlarmConfigList = new List<AlarmConfig>();
                            // Any exception in the alarm section is logged and skips the remaining
                            // settings. FMain.alarmConfigList then keeps its earlier value,
                            // because it is only assigned after all six blocks.
                            try
                            {
                                // The localized tip msg35 is split on commas. Element 0 is the
                                // text shown for a warning and element 1 the text for none, so the
                                // tip needs at least two parts.
                                String[] yesOrNO = StringEx.Split(LanguageHelper.GetTips("msg35"), ",");
                                if (uiCheckBox1.Checked) //A前温度
                                {
                                    // Each checked box builds one AlarmConfig from its own radio
                                    // button, text boxes and combo box, and asks GetOverrun for
                                    // the result. It shows duration, count and warning text, and
                                    // writes those results back onto the config before adding it
                                    // to the list. The six blocks differ only in setting type and
                                    // controls.
                                    AlarmConfig ac1 = GetAWarningSet((int)EnumWarningSetType.BackwardOverrun, uiRadioButton11, uiTextBox14, uiComboBox4, uiTextBox15, uiTextBox16);
                                    OverrunModel overrun1 = GetOverrun(ac1);
                                    // Duration is formatted by GetString4Second; a count of zero
                                    // shows as an empty label.
                                    uiLabel68.Text = StringHelper.GetString4Second(overrun1.Duration, 0);
                                    uiLabel69.Text = overrun1.Times > 0 ? overrun1.Times.ToString() : "";
                                    uiLabel70.Text = overrun1.Warning ? yesOrNO[0] : yesOrNO[1];
                                    // A warning from any checked setting sets the group's IsAlarm
                                    // to 1; nothing in this method sets it back to 0.
                                    if (overrun1.Warning)
                                        FMain.newGroup.IsAlarm = 1;

                                    ac1.OverLimitDuration = overrun1.Duration;
                                    ac1.OverLimitTimes = overrun1.Times;
                                    ac1.AlarmStatus = overrun1.Warning ? 1 : 0;
                                    finalAlarmConfigList.Add(ac1);
                                }
                                if (uiCheckBox2.Checked)
                                {
                                    AlarmConfig ac2 = GetAWarningSet((int)EnumWarningSetType.TemperatureOverrun, uiRadioButton14, uiTextBox8, uiComboBox5, uiTextBox22, uiTextBox21);
                                    OverrunModel overrun2 = GetOverrun(ac2);
                                    uiLabel71.Text = StringHelper.GetString4Second(overrun2.Duration, 0);
                                    uiLabel72.Text = overrun2.Times > 0 ? overrun2.Times.ToString() : "";
                                    uiLabel73.Text = overrun2.Warning ? yesOrNO[0] : yesOrNO[1];
                                    if (overrun2.Warning)
                                        FMain.newGroup.IsAlarm = 1;

                                    ac2.OverLimitDuration = overrun2.Duration;
                                    ac2.OverLimitTimes = overrun2.Times;
                                    ac2.AlarmStatus = overrun2.Warning ? 1 : 0;
                                    finalAlarmConfigList.Add(ac2);
                                }
                                if (uiCheckBox3.Checked)
                                {
                                    AlarmConfig ac3 = GetAWarningSet((int)EnumWarningSetType.CumulativeTimes, uiRadioButton16, uiTextBox17, uiComboBox6, uiTextBox24, uiTextBox23);
                                    OverrunModel overrun3 = GetOverrun(ac3);
                                    uiLabel74.Text = StringHelper.GetString4Second(overrun3.Duration, 0);
                                    uiLabel75.Text = overrun3.Times > 0 ? overrun3.Times.ToString() : "";
                                    uiLabel76.Text = overrun3.Warning ? yesOrNO[0] : yesOrNO[1];
                                    if (overrun3.Warning)
                                        FMain.newGroup.IsAlarm = 1;

                                    ac3.OverLimitDuration = overrun3.Duration;
                                    ac3.OverLimitTimes = overrun3.Times;
                                    ac3.AlarmStatus = overrun3.Warning ? 1 : 0;
                                    finalAlarmConfigList.Add(ac3);
                                }
                                if (uiCheckBox4.Checked)
                                {
                                    AlarmConfig ac4 = GetAWarningSet((int)EnumWarningSetType.CumulativeEndTime, uiRadioButton18, uiTextBox18, uiComboBox7, uiTextBox26, uiTextBox25);
                                    OverrunModel overrun4 = GetOverrun(ac4);
                                    uiLabel77.Text = StringHelper.GetString4Second(overrun4.Duration, 0);
                                    uiLabel78.Text = overrun4.Times > 0 ? overrun4.Times.ToString() : "";
                                    uiLabel79.Text = overrun4.Warning ? yesOrNO[0] : yesOrNO[1];
                                    if (overrun4.Warning)
                                        FMain.newGroup.IsAlarm = 1;

                                    ac4.OverLimitDuration = overrun4.Duration;
                                    ac4.OverLimitTimes = overrun4.Times;
                                    ac4.AlarmStatus = overrun4.Warning ? 1 : 0;
                                    finalAlarmConfigList.Add(ac4);
                                }
                                if (uiCheckBox5.Checked)
                                {
                                    AlarmConfig ac5 = GetAWarningSet((int)EnumWarningSetType.AvgTKinetic, uiRadioButton20, uiTextBox19, uiComboBox8, uiTextBox28, uiTextBox27);
                                    OverrunModel overrun5 = GetOverrun(ac5);
                                    uiLabel80.Text = StringHelper.GetString4Second(overrun5.Duration, 0);
                                    uiLabel81.Text = overrun5.Times > 0 ? overrun5.Times.ToString() : "";
                                    uiLabel82.Text = overrun5.Warning ? yesOrNO[0] : yesOrNO[1];
                                    if (overrun5.Warning)
                                        FMain.newGroup.IsAlarm = 1;

                                    ac5.OverLimitDuration = overrun5.Duration;
                                    ac5.OverLimitTimes = overrun5.Times;
                                    ac5.AlarmStatus = overrun5.Warning ? 1 : 0;
                                    finalAlarmConfigList.Add(ac5);
                                }
                                if (uiCheckBox6.Checked)
                                {
                                    AlarmConfig ac6 = GetAWarningSet((int)EnumWarningSetType.AvgT, uiRadioButton22, uiTextBox20, uiComboBox9, uiTextBox30, uiTextBox29);
                                    OverrunModel overrun6 = GetOverrun(ac6);
                                    uiLabel83.Text = StringHelper.GetString4Second(overrun6.Duration, 0);
                                    uiLabel84.Text = overrun6.Times > 0 ? overrun6.Times.ToString() : "";
                                    uiLabel85.Text = overrun6.Warning ? yesOrNO[0] : yesOrNO[1];
                                    if (overrun6.Warning)
                                        FMain.newGroup.IsAlarm = 1;

                                    ac6.OverLimitDuration = overrun6.Duration;
                                    ac6.OverLimitTimes = overrun6.Times;
                                    ac6.AlarmStatus = overrun6.Warning ? 1 : 0;
                                    finalAlarmConfigList.Add(ac6);
                                }
                                // Only the checked settings are kept, and they replace the shared
                                // list that the save step inserts.
                                FMain.alarmConfigList = finalAlarmConfigList;
                            }
                            catch (Exception ex)
                            {
                                LoggerAdvance.AddLog("Overrun Data " + groupID + " " + ex.Message, "Log");
                            }
                            LoggerAdvance.AddLog("AlarmConfig Complete", "Log");
                        }
                        else
                        {
                            // With no valid temperature, the alarm settings are saved as
                            // configured, without computed overrun results.
                            FMain.alarmConfigList = WarningSetList;
                        }
                        // When every record carries the wrong marker, all four temperature flags
                        // become 2, overriding whatever was set above.
                        long wrongTempCount = FMain.newRecordList.Count(r => r.Temperature == wrongVal);
                        if (wrongTempCount == FMain.newRecordList.Count)
                        {
                            FMain.newGroup.MaxTempIsNormal = 2;
                            FMain.newGroup.MinTempIsNormal = 2;
                            FMain.newGroup.AvgTempIsNormal = 2;
                            FMain.newGroup.AvgKTempIsNormal = 2;
                        }

                        long pausecount = FMain.newRecordList.Count(r => r.Temperature == pauseVal);
                        // When every record is a pause marker, the flags become 3. Both checks
                        // also match an empty list, since a count of 0 equals a length of 0, and
                        // then the later value 3 remains.
                        if (pausecount == FMain.newRecordList.Count)
                        {
                            FMain.newGroup.MaxTempIsNormal = 3;
                            FMain.newGroup.MinTempIsNormal = 3;
                            FMain.newGroup.AvgTempIsNormal = 3;
                            FMain.newGroup.AvgKTempIsNormal = 3;
                        }
                        // The document password is copied only when a password setting exists.
                        if (DocuPasswordSet != null)
                            FMain.newGroup.Password = DocuPasswordSet.Value;
                        //保存全部
                        try
                        {
                            LoggerAdvance.AddLog("Start Save Group", "Log");
                            // Each table is cleared for this GroupID before inserting, so saving
                            // the same group again replaces its rows instead of adding more. All
                            // steps share one try, so an exception ends the remaining steps and is
                            // only logged.
                            DBHelper.SqLiteExt.DeleteByWhere<RecordGroup>(" where GroupID = " + groupID);
                            DBHelper.SqLiteExt.Insert<RecordGroup>(FMain.newGroup);
                            LoggerAdvance.AddLog("Start Save AlarmConfig", "Log");
                            DBHelper.SqLiteExt.DeleteByWhere<AlarmConfig>(" where GroupID = " + groupID);
                            // Inserts whatever list the alarm section left in
                            // FMain.alarmConfigList.
                            DBHelper.SqLiteExt.InsertBatch<AlarmConfig>(FMain.alarmConfigList);
                            LoggerAdvance.AddLog("Save Success", "Log");
                            LoggerAdvance.AddLog("Start Save Record", "Log");
                            DBHelper.SqLiteExt.DeleteByWhere<RecordSaveModel>(" where GroupID = " + groupID);
                            // The raw record row holds the '$'-joined string built earlier.
                            DBHelper.SqLiteExt.Insert<RecordSaveModel>(newrecord);//保存原始数据
                            LoggerAdvance.AddLog("End Save Record", "Log");
                        }
                        catch (Exception ex)
                        {
                            LoggerAdvance.AddLog("Save All Data " + groupID + " " + ex.Message, "Log");
                        }
                        // These run whether or not the save succeeded. The flag stops later ticks
                        // from doing work, the buttons are re-enabled, and timer2 stops polling.
                        newRecordIsSave = true;
                        SetAllButtonEnabled(1);
                        timer2.Enabled = false;
                        //action
                        if (FMain.FDASwitch)
                        {
                            // With FDASwitch on, an audit entry is written. The user ID comes from
                            // the cache key CurrUserID, and the localized operation text gets its
                            // {dmodel} placeholder replaced by the device type.
                            string currUserID = DataCache.GetCache("CurrUserID").ToString();
                            UserOperate operate = LogHelper.GetAOperate((int)SType.OperateLogType.DownloadedSaved, FMain.CurrLanguage);
                            string detailStr = operate.detail.Replace("{dmodel}", baseEnableModel.DeviceType);
                            Log log = new Log()
                            {
                                UserID = currUserID,
                                Operate = operate.type,
                                Detail = detailStr,
                                Level = 1
                            };
                            // The entry depends only on FDASwitch, so it is added at level 1 even
                            // when the save above failed and was only logged.
                            LogHelper.AddALog(log);
                        }
                    }
                }
            }
        }
    }
}
