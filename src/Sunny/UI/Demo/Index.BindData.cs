/*
 * Fills a device settings page from the values held in baseModel and baseEnableModel, and polls
 * for a USB HID device while none is connected. timer1_Tick lists the connected HID devices, takes
 * the first one that matches either of two fixed product/vendor ID pairs, hooks its dataReceived
 * event, binds the combo boxes and calls InitConfig. InitConfig writes the first command of
 * commandArray on a background thread. BindCurrData copies the model values, the warning list, the
 * passwords and the trip description into the controls, and lets the capability flags in
 * baseEnableModel decide which controls are enabled. It also sets page state that other members
 * read: secondInterval, currDateFormat, oldIntTimeZone, FMain.newGroup.CollectionType and, as its
 * last step, pageIsLoaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Common;
using Sunny.UI;
using App_Code;
using Models;
using USB_HID;

namespace Sunny.UI.Demo
{
    public partial class Index : UIPage
    {
        /// <summary>
        /// Copies the static models into the controls in a fixed order. The date format is derived
        /// from uiComboBox1 before the device time and start time are shown with it. pageIsLoaded
        /// is set only after every control has been filled, so it marks a finished bind.
        /// </summary>
        private void BindCurrData()
        {

            ///设备编号
            uiTextBox1.Text = baseModel.DeviceNo;
            ///设备型号
            uiTextBox2.Text = baseEnableModel.DeviceType;

            ///已工作天数
            uiTextBox11.Text = baseModel.WorkDays.ToString();
            // ExternalSensorEnable picks the sensor-type list and whether the combo can be edited.
            // Values 1 and 17 use list 1, and 2 and 18 use list 2. Any other value uses list -1.
            // Only 1 and 2 leave the combo enabled.
            if (Index.baseEnableModel.ExternalSensorEnable == 1)
            {
                this.BindComboBox(uiComboBox14.Name, ControlsHelper.GetSensorTypeCnItems(FMain.CurrLanguage, "SensorType", 1));
                uiComboBox14.Enabled = true;
                // With SensorType 2 the collection-type box is left blank. Otherwise it shows
                // CollectionType mapped by GetTxt to its text in the current language.
                if (baseModel.SensorType == 2)
                {
                    uiTextBox4.Text = "";
                }
                else
                {
                    uiTextBox4.Text = baseModel.CollectionType.ToString().GetTxt(ControlsHelper.GetControlItems(FMain.CurrLanguage, "CollectionType"));
                }
            }
            else if (Index.baseEnableModel.ExternalSensorEnable == 2)
            {
                this.BindComboBox(uiComboBox14.Name, ControlsHelper.GetSensorTypeCnItems(FMain.CurrLanguage, "SensorType", 2));
                uiComboBox14.Enabled = true;
                if (baseModel.SensorType == 2)
                {
                    uiTextBox4.Text = "";
                }
                else
                {
                    uiTextBox4.Text = baseModel.CollectionType.ToString().GetTxt(ControlsHelper.GetControlItems(FMain.CurrLanguage, "CollectionType"));
                }
            }
            else if (Index.baseEnableModel.ExternalSensorEnable == 17)
            {
                this.BindComboBox(uiComboBox14.Name, ControlsHelper.GetSensorTypeCnItems(FMain.CurrLanguage, "SensorType", 1));
                uiComboBox14.Enabled = false;
                // For 17 and 18 the collection-type text is always blank, whatever SensorType
                // holds.
                uiTextBox4.Text = "";
            }
            else if (Index.baseEnableModel.ExternalSensorEnable == 18)
            {
                this.BindComboBox(uiComboBox14.Name, ControlsHelper.GetSensorTypeCnItems(FMain.CurrLanguage, "SensorType", 2));
                uiComboBox14.Enabled = false;
                uiTextBox4.Text = "";
            }
            else
            {
                this.BindComboBox(uiComboBox14.Name, ControlsHelper.GetSensorTypeCnItems(FMain.CurrLanguage, "SensorType", -1));
                uiComboBox14.Enabled = false;
                uiTextBox4.Text = baseModel.CollectionType.ToString().GetTxt(ControlsHelper.GetControlItems(FMain.CurrLanguage, "CollectionType"));
            }
            // The value is set after the list is rebound so that it can match one of the new
            // items. SensorType is matched by its string form.
            uiComboBox14.SelectedValue = baseModel.SensorType.ToString();

            // CollectionType 0, or ExternalSensorEnable 17, disables buttons 12, 13, 15, 17, 19
            // and 21 and enables 7 and 8. CollectionType 1 disables 11, 14, 16, 18, 20 and 22, and
            // also 7 and 8. Any other value only enables 7 and 8. Buttons a branch does not name
            // keep their previous Enabled state.
            if (baseModel.CollectionType == 0 || Index.baseEnableModel.ExternalSensorEnable == 17)
            {

                uiRadioButton12.Enabled = false;
                uiRadioButton13.Enabled = false;
                uiRadioButton15.Enabled = false;
                uiRadioButton17.Enabled = false;
                uiRadioButton19.Enabled = false;
                uiRadioButton21.Enabled = false;
                uiRadioButton7.Enabled = true;
                uiRadioButton8.Enabled = true;
            }
            else if (baseModel.CollectionType == 1)
            {
                uiRadioButton11.Enabled = false;
                uiRadioButton14.Enabled = false;
                uiRadioButton16.Enabled = false;
                uiRadioButton18.Enabled = false;
                uiRadioButton20.Enabled = false;
                uiRadioButton22.Enabled = false;
                uiRadioButton7.Enabled = false;
                uiRadioButton8.Enabled = false;
            }
            else
            {
                uiRadioButton7.Enabled = true;
                uiRadioButton8.Enabled = true;
            }

            ///电池电量
            uiLabel6.Text = baseModel.RemainingPower + "%";
            uiBattery1.Power = baseModel.RemainingPower;
            ///记录间隔
            if (baseEnableModel.SecondEnable == 0)
            {
                // An Interval of zero or less selects the first hour item and the second minute
                // item.
                if (baseModel.Interval > 0)
                {
                    // Without seconds, Interval is in minutes. For example, 90 gives 1 h 30 min,
                    // and secondInterval becomes 5400. Whole days count as hours: 1440 gives 24 h.
                    var tspan = TimeSpan.FromMinutes(baseModel.Interval);
                    // TotalHours is truncated, and a result above 24 falls back to the first item.
                    // For example, 1500 minutes gives 25 h, so index 0 is used and the minute is
                    // 0.
                    int hour = (int)tspan.TotalHours;
                    if (-1 < hour && hour < 25)
                    {
                        uiComboBox11.SelectedValue = hour.ToString();
                    }
                    else
                    {
                        uiComboBox11.SelectedIndex = 0;
                    }
                    // Minutes is the minutes part of the span, from 0 to 59, so this check passes
                    // for any positive Interval.
                    int minute = tspan.Minutes;
                    if (-1 < minute && minute < 60)
                    {
                        uiComboBox15.SelectedValue = minute.ToString();
                    }
                    else
                    {
                        uiComboBox15.SelectedIndex = 0;
                    }
                }
                else
                {
                    uiComboBox11.SelectedIndex = 0;
                    uiComboBox15.SelectedIndex = 1;
                }

                // Without second support the seconds combo is fixed to its first item and
                // disabled.
                uiComboBox16.SelectedIndex = 0;
                uiComboBox16.Enabled = false;
                // secondInterval holds the interval in seconds in both branches, so later code can
                // use one unit.
                secondInterval = baseModel.Interval * 60;
            }
            else
            {
                uiComboBox16.Enabled = true;
                // With seconds enabled, Interval counts 10-second steps. For example, 9 gives 90
                // s, which is hour 0, minute 1 and second 30, and secondInterval becomes 90.
                var tspan = TimeSpan.FromSeconds(baseModel.Interval * 10);
                int hour = (int)tspan.TotalHours;
                if (-1 < hour && hour < 25)
                {
                    uiComboBox11.SelectedValue = hour.ToString();
                }
                else
                {
                    uiComboBox11.SelectedIndex = 0;
                }
                int minute = tspan.Minutes;
                if (-1 < minute && minute < 60)
                {
                    uiComboBox15.SelectedValue = minute.ToString();
                }
                else
                {
                    uiComboBox15.SelectedIndex = 0;
                }

                int second = tspan.Seconds;
                // The seconds part of a multiple of 10 seconds is always 0, 10, 20, 30, 40 or 50.
                uiComboBox16.SelectedValue = second.ToString();
                secondInterval = baseModel.Interval * 10;

            }
            ///时区
            int timeZoneCount = ControlsHelper.GetAllTimeZone().FindAll(c => c.Value == baseModel.TimeZone.ToString("X2")).Count;
            // "X2" in the lookup and "X" padded to two digits give the same text: 8 becomes "08"
            // and 26 becomes "1A". A time zone missing from the list falls back to the first item.
            if (timeZoneCount > 0)
            {
                uiComboBox2.SelectedValue = baseModel.TimeZone.ToString("X").PadLeft(2, '0');
            }
            else
            {
                uiComboBox2.SelectedIndex = 0;
            }
            ///设备时间
            int timeFormatCount = ControlsHelper.GetAllTimeFormat().FindAll(c => c.Value == baseModel.TimeFormat.ToString()).Count;
            // A TimeFormat missing from the list selects the first item. The format conversion
            // below then uses that item's text.
            if (timeFormatCount > 0)
            {
                uiComboBox1.SelectedValue = baseModel.TimeFormat.ToString();
            }
            else
            {
                uiComboBox1.SelectedIndex = 0;
            }

            // Converts the chosen date-format text (the device's, or the first one when the device
            // reports an unknown format) to a .NET custom format. Only ":MM:" becomes
            // minutes, so a month "MM" stays as it is. For example, "YY-MM-DD HH:MM:SS" becomes
            // "yyyy-MM-dd HH:mm:ss".
            currDateFormat = ControlsHelper.GetAllTimeFormat().Find(c => c.Value == uiComboBox1.SelectedValue.ToString()).Text.Replace("YY", "yyyy").Replace("DD", "dd").Replace(":MM:", ":mm:").Replace("SS", "ss");
            uiDatetimePicker1.DateFormat = currDateFormat;
            // The start-time picker uses the same format without seconds, for example "yyyy-MM-dd
            // HH:mm".
            uiDatetimePicker2.DateFormat = currDateFormat.Replace(":ss", "");
            // TemperatureUnit 0 checks button 7, and any other value checks button 8.
            if (baseModel.TemperatureUnit == 0)
            {
                uiRadioButton7.Checked = true;

            }
            else
            {
                uiRadioButton8.Checked = true;

            }

            // A ReportFormat missing from the list falls back to the first item, as the other
            // lookups do.
            int reportFormatCount = ControlsHelper.GetAllreportFormat().FindAll(c => c.Value == baseModel.ReportFormat.ToString()).Count;
            if (reportFormatCount > 0)
            {
                uiComboBox3.SelectedValue = baseModel.ReportFormat.ToString();
            }
            else
            {
                uiComboBox3.SelectedIndex = 0;
            }

            // Language 0 checks button 9, and any other value checks button 10.
            if (baseModel.Language == 0)
            {
                uiRadioButton9.Checked = true;
            }
            else
            {
                uiRadioButton10.Checked = true;
            }

            // When the device lacks this feature, the pair is forced to button 6 and both buttons
            // are disabled, so TempReport is not shown. The pause and repeat-start pairs below
            // follow the same pattern.
            if (baseEnableModel.TempReportEnable == 0)
            {
                uiRadioButton6.Checked = true;
                uiRadioButton5.Enabled = false;
                uiRadioButton6.Enabled = false;
            }
            else
            {
                uiRadioButton5.Enabled = true;
                uiRadioButton6.Enabled = true;
                if (baseModel.TempReport == 0)
                {
                    uiRadioButton6.Checked = true;
                }
                else
                {
                    uiRadioButton5.Checked = true;
                }
            }

            // PauseFunEnable 0 forces button 2 and locks the pair. Otherwise PauseFunction 0
            // checks button 2 and any other value checks button 1.
            if (baseEnableModel.PauseFunEnable == 0)
            {
                uiRadioButton2.Checked = true;
                uiRadioButton1.Enabled = false;
                uiRadioButton2.Enabled = false;
            }
            else
            {
                uiRadioButton1.Enabled = true;
                uiRadioButton2.Enabled = true;
                if (baseModel.PauseFunction == 0)
                {
                    uiRadioButton2.Checked = true;
                }
                else
                {
                    uiRadioButton1.Checked = true;
                }
            }

            // RepeatStartEnable 0 forces button 4 and locks the pair. Otherwise RepeatUse 0 checks
            // button 4 and any other value checks button 3.
            if (baseEnableModel.RepeatStartEnable == 0)
            {
                uiRadioButton4.Checked = true;
                uiRadioButton3.Enabled = false;
                uiRadioButton4.Enabled = false;
            }
            else
            {
                uiRadioButton3.Enabled = true;
                uiRadioButton4.Enabled = true;
                if (baseModel.RepeatUse == 0)
                {
                    uiRadioButton4.Checked = true;
                }
                else
                {
                    uiRadioButton3.Checked = true;
                }
            }


            ///日期显示格式
            DateTime dt = DateTime.ParseExact(baseModel.DeviceTime, FMain.standardDateTimeFormat.Replace("yyyy", "yy"), null);
            // DeviceTime is parsed with the standard format cut to a two-digit year. Text that
            // does not match makes ParseExact throw a FormatException. The result is shown in the
            // page's current format before timer3 starts.
            uiDatetimePicker1.Text = (dt.ToString(currDateFormat));
            timer3.Enabled = true;

            //延时启动
            int startUpTypeCount = ControlsHelper.GetControlItems(FMain.CurrLanguage, "StartUpType").FindAll(c => c.Value == baseModel.StartUpType.ToString()).Count;
            // A StartUpType missing from the list selects the first item. The branch below reads
            // the selected value, not the raw model value.
            if (startUpTypeCount > 0)
            {
                uiComboBox10.SelectedValue = baseModel.StartUpType.ToString();
            }
            else
            {
                uiComboBox10.SelectedIndex = 0;
            }
            // Start type "4" uses an absolute start time. The delay hour and minute combos are
            // reset and disabled, and the date picker is enabled.
            if (uiComboBox10.SelectedValue.ToString() == "4")
            {
                uiComboBox17.SelectedIndex = 0;
                uiComboBox17.Enabled = false;
                uiComboBox18.SelectedIndex = 0;
                uiComboBox18.Enabled = false;
                uiDatetimePicker2.Enabled = true;

                // DeviceState 254 blanks the start time. Otherwise a non-empty StartTime is parsed
                // with the same two-digit-year format and shown without seconds.
                if (baseModel.DeviceState == 254)
                {
                    uiDatetimePicker2.Text = "";
                }
                else
                {
                    if (!string.IsNullOrEmpty(baseModel.StartTime))
                    {
                        DateTime dt2 = DateTime.ParseExact(baseModel.StartTime, FMain.standardDateTimeFormat.Replace("yyyy", "yy"), null);
                        uiDatetimePicker2.Text = dt2.ToString(currDateFormat.Replace(":ss", ""));
                    }
                }

            }
            else
            {
                // For other start types, Delayed is a count of minutes split into hours and
                // minutes. For example, 125 gives 2 h 5 min. An hour count above 24 is reset to 0.
                int hour = baseModel.Delayed / 60;
                if (-1 > hour || hour > 24)
                {
                    hour = 0;
                }
                int minute = baseModel.Delayed % 60;
                if (-1 > minute || minute > 60)
                {
                    minute = 0;
                }
                uiComboBox17.SelectedValue = hour.ToString();
                uiComboBox18.SelectedValue = minute.ToString();
                uiDatetimePicker2.Text = "";
                uiDatetimePicker2.Enabled = false;
            }

            //Auto Stop
            if (baseModel.ShutdownType == 1)
            {
                // ShutdownType 1 checks the auto-stop box, and any other value clears it.
                uiCheckBox7.Checked = true;
            }
            else
            {
                uiCheckBox7.Checked = false;
            }

            //设备状态
            uiLabel60.Text = GetDeviceState(baseModel.DeviceState);
            // FMain.newGroup.CollectionType takes the device value. It is overridden to 0 when
            // ExternalSensorEnable is 1 with SensorType 2, or when ExternalSensorEnable is 17.
            FMain.newGroup.CollectionType = baseModel.CollectionType;
            if ((baseEnableModel.ExternalSensorEnable == 1 && baseModel.SensorType == 2) || Index.baseEnableModel.ExternalSensorEnable == 17)
            {
                FMain.newGroup.CollectionType = 0;
            }
            // The first high and first low alarm checkboxes are enabled only when the device
            // reports a WarningCount above zero.
            if (baseEnableModel.WarningCount > 0)
            {
                this.uiCheckBox3.Enabled = true;
                this.uiCheckBox4.Enabled = true;

                // Stored alarms are split into high ones (IsHeighAlarm 1) and low ones (0), each
                // sorted by Index. Each slot has its own fixed set of controls: high slots use
                // checkboxes 3, 2 and 1, and low slots use 4, 5 and 6.
                if (Index.WarningSetList != null && Index.WarningSetList.Count > 0)
                {

                    List<AlarmConfig> highAlarmList = ((Index.WarningSetList.FindAll(w => w.IsHeighAlarm == 1)).OrderBy(w => w.Index)).ToList();
                    if (highAlarmList.Count > 0)
                    {
                        // One entry binds the first slot. Two entries bind one slot when
                        // WarningCount is 2, and otherwise two. Three entries bind one slot when
                        // WarningCount is 2, two when it is 4, and otherwise three. A list with
                        // more than three entries binds no slot.
                        if (highAlarmList.Count == 1)
                        {
                            this.BindWarningSet(highAlarmList[0], this.uiCheckBox3, this.uiRadioButton16, this.uiRadioButton15, this.uiLabel63, this.uiTextBox17, this.uiComboBox6, this.uiTextBox24, this.uiTextBox23);
                        }
                        else if (highAlarmList.Count == 2)
                        {
                            if (Index.baseEnableModel.WarningCount == 2)
                            {
                                this.BindWarningSet(highAlarmList[0], this.uiCheckBox3, this.uiRadioButton16, this.uiRadioButton15, this.uiLabel63, this.uiTextBox17, this.uiComboBox6, this.uiTextBox24, this.uiTextBox23);
                            }
                            else
                            {
                                this.BindWarningSet(highAlarmList[0], this.uiCheckBox3, this.uiRadioButton16, this.uiRadioButton15, this.uiLabel63, this.uiTextBox17, this.uiComboBox6, this.uiTextBox24, this.uiTextBox23);
                                this.BindWarningSet(highAlarmList[1], this.uiCheckBox2, this.uiRadioButton14, this.uiRadioButton13, this.uiLabel62, this.uiTextBox8, this.uiComboBox5, this.uiTextBox22, this.uiTextBox21);
                            }
                        }
                        else if (highAlarmList.Count == 3)
                        {
                            if (Index.baseEnableModel.WarningCount == 2)
                            {
                                this.BindWarningSet(highAlarmList[0], this.uiCheckBox3, this.uiRadioButton16, this.uiRadioButton15, this.uiLabel63, this.uiTextBox17, this.uiComboBox6, this.uiTextBox24, this.uiTextBox23);
                            }
                            else if (Index.baseEnableModel.WarningCount == 4)
                            {
                                this.BindWarningSet(highAlarmList[0], this.uiCheckBox3, this.uiRadioButton16, this.uiRadioButton15, this.uiLabel63, this.uiTextBox17, this.uiComboBox6, this.uiTextBox24, this.uiTextBox23);
                                this.BindWarningSet(highAlarmList[1], this.uiCheckBox2, this.uiRadioButton14, this.uiRadioButton13, this.uiLabel62, this.uiTextBox8, this.uiComboBox5, this.uiTextBox22, this.uiTextBox21);
                            }
                            else
                            {
                                this.BindWarningSet(highAlarmList[0], this.uiCheckBox3, this.uiRadioButton16, this.uiRadioButton15, this.uiLabel63, this.uiTextBox17, this.uiComboBox6, this.uiTextBox24, this.uiTextBox23);
                                this.BindWarningSet(highAlarmList[1], this.uiCheckBox2, this.uiRadioButton14, this.uiRadioButton13, this.uiLabel62, this.uiTextBox8, this.uiComboBox5, this.uiTextBox22, this.uiTextBox21);
                                this.BindWarningSet(highAlarmList[2], this.uiCheckBox1, this.uiRadioButton11, this.uiRadioButton12, this.uiLabel61, this.uiTextBox14, this.uiComboBox4, this.uiTextBox15, this.uiTextBox16);
                            }
                        }


                    }

                    // Low alarms follow the same slot rules as the high ones, using their own
                    // controls.
                    List<AlarmConfig> lowAlarmList = ((Index.WarningSetList.FindAll(w => w.IsHeighAlarm == 0)).OrderBy(w => w.Index)).ToList();
                    if (lowAlarmList.Count > 0)
                    {
                        if (lowAlarmList.Count == 1)
                        {
                            this.BindWarningSet(lowAlarmList[0], this.uiCheckBox4, this.uiRadioButton18, this.uiRadioButton17, this.uiLabel64, this.uiTextBox18, this.uiComboBox7, this.uiTextBox26, this.uiTextBox25);
                        }
                        else if (lowAlarmList.Count == 2)
                        {
                            if (Index.baseEnableModel.WarningCount == 2)
                            {
                                this.BindWarningSet(lowAlarmList[0], this.uiCheckBox4, this.uiRadioButton18, this.uiRadioButton17, this.uiLabel64, this.uiTextBox18, this.uiComboBox7, this.uiTextBox26, this.uiTextBox25);
                            }
                            else
                            {
                                this.BindWarningSet(lowAlarmList[0], this.uiCheckBox4, this.uiRadioButton18, this.uiRadioButton17, this.uiLabel64, this.uiTextBox18, this.uiComboBox7, this.uiTextBox26, this.uiTextBox25);
                                this.BindWarningSet(lowAlarmList[1], this.uiCheckBox5, this.uiRadioButton20, this.uiRadioButton19, this.uiLabel65, this.uiTextBox19, this.uiComboBox8, this.uiTextBox28, this.uiTextBox27);
                            }
                        }
                        else if (lowAlarmList.Count == 3)
                        {
                            if (Index.baseEnableModel.WarningCount == 2)
                            {
                                this.BindWarningSet(lowAlarmList[0], this.uiCheckBox4, this.uiRadioButton18, this.uiRadioButton17, this.uiLabel64, this.uiTextBox18, this.uiComboBox7, this.uiTextBox26, this.uiTextBox25);
                            }
                            else if (Index.baseEnableModel.WarningCount == 4)
                            {
                                this.BindWarningSet(lowAlarmList[0], this.uiCheckBox4, this.uiRadioButton18, this.uiRadioButton17, this.uiLabel64, this.uiTextBox18, this.uiComboBox7, this.uiTextBox26, this.uiTextBox25);
                                this.BindWarningSet(lowAlarmList[1], this.uiCheckBox5, this.uiRadioButton20, this.uiRadioButton19, this.uiLabel65, this.uiTextBox19, this.uiComboBox8, this.uiTextBox28, this.uiTextBox27);
                            }
                            else
                            {
                                this.BindWarningSet(lowAlarmList[0], this.uiCheckBox4, this.uiRadioButton18, this.uiRadioButton17, this.uiLabel64, this.uiTextBox18, this.uiComboBox7, this.uiTextBox26, this.uiTextBox25);
                                this.BindWarningSet(lowAlarmList[1], this.uiCheckBox5, this.uiRadioButton20, this.uiRadioButton19, this.uiLabel65, this.uiTextBox19, this.uiComboBox8, this.uiTextBox28, this.uiTextBox27);
                                this.BindWarningSet(lowAlarmList[2], this.uiCheckBox6, this.uiRadioButton22, this.uiRadioButton21, this.uiLabel66, this.uiTextBox20, this.uiComboBox9, this.uiTextBox30, this.uiTextBox29);
                            }
                        }

                    }

                }
                else
                {
                    // With no stored list, single thresholds are read from the model unless
                    // AlarmChar is 0xff. Each threshold whose absolute value is not 0xff becomes
                    // an alarm, with Index 1 for high or 4 for low. The alarm is bound to the
                    // first slot of its side and appended to WarningSetList.
                    if (baseModel.AlarmChar != 0xff)
                    {
                        if (Math.Abs(baseModel.AlarmHigh) != 0xff)
                        {
                            AlarmConfig model = new AlarmConfig()
                            {
                                Index = 1,
                                IsHeighAlarm = 1,
                                RecordType = 0,
                                AlarmType = 0x20,
                                ThresholdValue = baseModel.AlarmHigh,
                                AlarmDelay = 0
                            };
                            BindWarningSet(model, this.uiCheckBox3, this.uiRadioButton16, this.uiRadioButton15, this.uiLabel63, this.uiTextBox17, this.uiComboBox6, this.uiTextBox24, this.uiTextBox23);
                            WarningSetList.Add(model);
                        }
                        if (Math.Abs(baseModel.AlarmLower) != 0xff)
                        {
                            AlarmConfig model = new AlarmConfig()
                            {
                                Index = 4,
                                IsHeighAlarm = 0,
                                RecordType = 0,
                                AlarmType = 0x20,
                                ThresholdValue = baseModel.AlarmLower,
                                AlarmDelay = 0
                            };
                            BindWarningSet(model, this.uiCheckBox4, this.uiRadioButton18, this.uiRadioButton17, this.uiLabel64, this.uiTextBox18, this.uiComboBox7, this.uiTextBox26, this.uiTextBox25);
                            WarningSetList.Add(model);
                        }
                    }

                }
            }
            else
            {
                // Only the first high and first low checkboxes are disabled here. The other alarm
                // controls keep their current state.
                this.uiCheckBox3.Enabled = false;
                this.uiCheckBox4.Enabled = false;
            }

            // Each password box is filled only when the stored value is non-empty, so otherwise
            // its existing text stays.
            if (SoftPasswordSet != null)
            {
                if (!string.IsNullOrEmpty(SoftPasswordSet.Value))
                {
                    uiTextBox7.Text = SoftPasswordSet.Value;
                }
            }

            if (DocuPasswordSet != null)
            {
                if (!string.IsNullOrEmpty(DocuPasswordSet.Value))
                {
                    uiTextBox3.Text = DocuPasswordSet.Value;
                }
            }

            // Trim('\0') removes NUL padding from both ends of the description before it is shown.
            uiRichTextBox1.Text = tripDescription.Trim('\0');
            uiMarkLabel1.Text = baseEnableModel.MaxCapacity.ToString();//设备总容量
            uiMarkLabel16.Text = baseModel.RecordCount.ToString();//记录容量
            // The loaded time zone is kept in oldIntTimeZone so later code can compare the current
            // selection against it.
            oldIntTimeZone = baseModel.TimeZone;
            CheckInterval();
            pageIsLoaded = true;
        }

        /// <summary>
        /// Disables the page buttons, then converts the hex text of commandArray[0] to bytes and
        /// writes it to the device. The write runs on a new thread, so the UI thread does not wait
        /// on the USB transfer.
        /// </summary>
        private void InitConfig()
        {
            SetAllButtonDisabled();
            //1、读初始配置
            Thread threadInit = new Thread(() =>
            {
                device.write(StringHelper.strToHexBytes(Index.commandArray[0]));
            });
            threadInit.Start();
        }

        /// <summary>
        /// Does work only while FMain.deviceConnected is false. It clears the page and its
        /// parameters, empties the minute combo and marks the page as not loaded, then searches for
        /// a device.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (!FMain.deviceConnected)
            {
                this.PageReset();
                this.ParametersReset();
                this.uiComboBox15.SelectedItem = null;
                pageIsLoaded = false;
                ///1、获取所有设备
                devices = HIDDevice.getConnectedDevices();
                ///2、绑定第一个设备 
                for (int i = 0; i < devices.Length; i++)
                {
                    // A device must match one of two fixed PID/VID pairs. The loop stops at the
                    // first match, even when that device reports as not connected.
                    if ((devices[i].PID == 1026 && devices[i].VID == 17997) || (devices[i].PID == 8226 && devices[i].VID == 9324))
                    {
                        device = new HIDDevice(devices[i]);
                        // The receive handler is attached before InitConfig writes the first
                        // command, so the reply can reach device_dataReceived.
                        device.dataReceived += new HIDDevice.dataReceivedEvent(device_dataReceived);
                        //1、判定是否连接
                        if (device.deviceConnected)
                        {
                            //绑定所有ComboBox   
                            this.BindAllComboBox();
                            // Setting the flag before InitConfig makes the following ticks skip
                            // the whole search block. The start and shutdown time strings are
                            // cleared for the new session.
                            FMain.deviceConnected = true;
                            startupTime = "";
                            shutdownTime = "";
                            InitConfig();
                        }
                        break;
                    }
                }

                // frm is released if it still exists. This runs on every tick while no device is
                // connected, whether or not a device was found.
                if (frm != null)
                {
                    //判断frm是否已经被释放掉
                    if (!frm.IsDisposed)
                    {
                        frm.Dispose();
                        frm.Close();
                    }
                }
            }
        }
    }
}
