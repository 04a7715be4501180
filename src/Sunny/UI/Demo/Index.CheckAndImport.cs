/*
 * Part of the Index page that checks the logging-configuration form, fetches localized messages,
 * keeps the alarm-row unit labels in step with the radio buttons, sends the stop command to the
 * device and loads a saved XML configuration back into the form. Every user-facing text comes from
 * GetTips, which looks up a message ID in the current language's cached Messages nodes. CheckData
 * and the import handler both work directly on the page's controls and on the shared baseModel and
 * baseEnableModel settings. CheckData finds alarm thresholds through GetCurrWarningSet, and the
 * import handler puts them back through BindWarningSet, matching alarm entries to the six alarm
 * rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using App_Code;
using Models;
using Common;
using System.Xml;

namespace Sunny.UI.Demo
{
    public partial class Index : UIPage
    {
        /// <summary>
        /// 验证录入数据是否合格
        /// </summary>
        /// <returns></returns>
        private string CheckData()
        {
            // "right" is the success value; each failed check returns a localized message instead,
            // so the first failing check decides which message the user sees.
            string result = "right";
            
            // The start-mode combo must be chosen before anything else is checked. Its value
            // decides whether the delayed-start time or the uiComboBox17/18 pair is required.
            if (uiComboBox10.SelectedItem == null)
            {
                return GetTips("msg36");
            }
            else
            {
                //延迟启动时的验证
                if (uiComboBox10.SelectedValue.ToString() == "4")
                {
                    // Seconds are appended so the picker text matches currDateFormat. ParseExact
                    // throws a FormatException if the text still does not match.
                    string inputDateText = uiDatetimePicker2.Text + ":00";
                    DateTime startTime = DateTime.ParseExact(inputDateText, currDateFormat, null);
                    // The device's local time is UTC shifted by the selected time zone's hour
                    // offset, so the start time is compared in the device's zone rather than the
                    // PC's.
                    DateTime currentTime = DateTime.UtcNow;
                    if (uiComboBox2.SelectedItem == null)
                    {
                        return GetTips("msg40");
                    }
                    string timezoneStr = uiComboBox2.SelectedValue.ToString();
                    // The zone value is parsed as a hexadecimal byte (0–255); a value outside that
                    // range or with non-hex characters throws before any message is returned.
                    int tzByte = Convert.ToByte(timezoneStr, 16);
                    float timezone = GetHoursByTimeZone(tzByte);
                    DateTime compareTime = currentTime.AddHours(timezone);
                    // A delayed start must fall between the device's current local time and 30
                    // days after it; both bounds are checked against the same compareTime.
                    if (startTime < compareTime)
                    {
                        return GetTips("msg1");
                    }
                    if (startTime > compareTime.AddDays(30))
                    {
                        return GetTips("msg52");
                    }
                }
                else
                {
                    // For every start mode other than the delayed start, both uiComboBox17 and
                    // uiComboBox18 must have a selection.
                    if (uiComboBox17.SelectedItem == null || uiComboBox18.SelectedItem == null)
                        return GetTips("msg37");
                }
                if (!uiRadioButton1.Checked && !uiRadioButton2.Checked)
                {
                    return GetTips("msg38");
                }
                if (!uiRadioButton3.Checked && !uiRadioButton4.Checked)
                {
                    return GetTips("msg39");
                }
                // The time-zone combo is checked again because the non-delayed path has not looked
                // at it yet.
                if (uiComboBox2.SelectedItem == null)
                {
                    return GetTips("msg40");
                }
                if (uiComboBox1.SelectedItem == null)
                {
                    return GetTips("msg41");
                }
                if (uiComboBox11.SelectedItem == null || uiComboBox15.SelectedItem == null)
                {
                    return GetTips("msg42");
                }
                //记录间隔的选择
                int intTime = 0;
                int sectionTime = 0;
                // SecondEnable 0 means the interval is counted in minutes: 1 h 30 min gives
                // intTime 90 and sectionTime 5400 seconds. Otherwise it is counted in 10-second
                // units with integer division: 0 h 1 min 5 s is 65 s, which gives intTime 6 and
                // sectionTime 60.
                if (baseEnableModel.SecondEnable == 0)
                {
                    intTime = Convert.ToInt32(uiComboBox11.SelectedValue) * 60 + Convert.ToInt32(uiComboBox15.SelectedValue);
                    sectionTime = intTime * 60;
                }
                else
                {
                    intTime = (Convert.ToInt32(uiComboBox11.SelectedValue) * 3600 + Convert.ToInt32(uiComboBox15.SelectedValue) * 60 + Convert.ToInt32(uiComboBox16.SelectedValue)) / 10;
                    sectionTime = intTime * 10;
                }
                // An interval that rounds down to zero units is rejected. In seconds mode this
                // covers anything under 10 seconds, such as 0 h 0 min 5 s.
                if (!(intTime > 0))
                {
                    return GetTips("msg20");
                }
                else if (uiComboBox3.SelectedItem == null)
                {
                    return GetTips("msg43");
                }
                else
                {
                    // Selecting "0" in the capacity combo uses the device's own MaxCapacity; any
                    // other selection uses a fixed 20000 records.
                    long capacity = uiComboBox3.SelectedValue.ToString() == "0" ? baseEnableModel.MaxCapacity : 20000;
                    int days = 0;
                    // The day count must be a whole number after trimming; "7.5" or an empty box
                    // fails here.
                    if (!int.TryParse(uiTextBox11.Text.Trim(), out days))
                    {
                        return GetTips("msg47");
                    }
                    else
                    {
                        // The capacity times the interval in seconds must cover the requested
                        // number of days. capacity is a long, so the product is computed in 64
                        // bits. For example, 20000 × 5400 s = 108,000,000 s, which covers 30 days
                        // (2,592,000 s).
                        if ((capacity * sectionTime) < TimeSpan.FromDays(days).TotalSeconds)
                        {
                            return GetTips("msg21");
                        }
                    }
                }
                // Both code fields are optional. When filled, they must be 1 to 6 ASCII letters or
                // digits.
                if (!string.IsNullOrEmpty(uiTextBox7.Text.Trim()))
                {
                    if (!Regex.IsMatch(uiTextBox7.Text.Trim(), "^[0-9a-zA-Z]{1,6}$"))
                    {
                        return GetTips("msg15");
                    }
                }
                if (!string.IsNullOrEmpty(uiTextBox3.Text.Trim()))
                {
                    if (!Regex.IsMatch(uiTextBox3.Text.Trim(), "^[0-9a-zA-Z]{1,6}$"))
                    {
                        return GetTips("msg16");
                    }
                }

                // The limit is 50 bytes in Encoding.Default, not 50 characters, so text with
                // multi-byte characters reaches the limit sooner.
                Byte[] desc = Encoding.Default.GetBytes(uiRichTextBox1.Text.Trim());
                if (desc.Length > 50)
                {
                    return GetTips("msg13");
                }

                if (!uiRadioButton5.Checked && !uiRadioButton6.Checked)
                {
                    return GetTips("msg44");
                }
                // Unlike the neighbouring pairs, only uiRadioButton9 is accepted here; the check
                // does not allow an alternative button.
                if (!uiRadioButton9.Checked)
                {
                    return GetTips("msg45");
                }
                if (!uiRadioButton7.Checked && !uiRadioButton8.Checked)
                {
                    return GetTips("msg46");
                }
                // Every enabled descendant of uiTableLayoutPanel1 whose name starts with
                // "uiTextBox" is checked. Each empty one is styled red before the method returns,
                // so all empty fields are marked at once. The test does not trim, so a box holding
                // only spaces passes.
                bool hasEmptyValue = false;
                List<Control> childList = ControlEx.GetAllControls(uiTableLayoutPanel1);
                foreach (Control child in childList)
                {
                    if (child.Name.StartsWith("uiTextBox"))
                    {
                        if (child.Enabled == true)
                        {
                            if (string.IsNullOrEmpty(child.Text))
                            {
                                ((UITextBox)child).Style = UIStyle.Red;
                                if (!hasEmptyValue)
                                    hasEmptyValue = true;
                            }
                        }
                    }
                }
                if (hasEmptyValue)
                {
                    return GetTips("msg23");
                }
                else
                {
                    // Alarm entries of each record type are ordered by Index, and each threshold
                    // must be strictly greater than the next one. For example, 40, 35, 30 passes,
                    // while 40, 40 or 30, 35 fails.
                    List<AlarmConfigBase> list = GetCurrWarningSet();
                    
                    List<AlarmConfigBase> tempAlarmList = list.FindAll(w => w.RecordType == 0).OrderBy(w => w.Index).ToList();
                    if (tempAlarmList.Count > 1)
                    {
                        int prev = 0, next = 0;
                        for (int i = 0; i < tempAlarmList.Count - 1; i++)
                        {
                            prev = tempAlarmList[i].ThresholdValue;
                            next = tempAlarmList[i + 1].ThresholdValue;
                            if (prev <= next)
                            {
                                result = GetTips("msg17");
                                break;
                            }
                        }
                    }

                    // The humidity check runs even if the temperature check has already failed.
                    // When both fail, the humidity message replaces the temperature one in result.
                    List<AlarmConfigBase> humiAlarmList = list.FindAll(w => w.RecordType == 1).OrderBy(w => w.Index).ToList();
                    if (humiAlarmList.Count > 1)
                    {
                        int prev = 0, next = 0;
                        for (int i = 0; i < humiAlarmList.Count - 1; i++)
                        {
                            prev = humiAlarmList[i].ThresholdValue;
                            next = humiAlarmList[i + 1].ThresholdValue;
                            if (prev <= next)
                            {
                                result = GetTips("msg18");
                                break;
                            }
                        }
                    }

                    // Reaching this point means every earlier check passed, so result is either
                    // "right" or one of the two threshold-order messages.
                    return result;
                }
            }
        }

        /// <summary>
        /// Converts hour and minute strings to total minutes; "1" and "30" give 90. Convert.ToInt32
        /// returns 0 for a null string and throws on non-numeric text.
        /// </summary>
        private int GetWarningDelay(string hour, string minute)
        {
            return (Convert.ToInt32(hour) * 60 + Convert.ToInt32(minute));
        }

        /// <summary>
        /// 得到当前语言提示
        /// </summary>
        /// <param name="msgID">提示ID</param>
        /// <returns></returns>
        private string GetTips(string msgID)
        {
            // This is a linear scan of the cached Messages nodes for the current language. It
            // returns the first node whose ID attribute matches and falls back to "MessageMissing"
            // when none does. Each node is expected to carry an ID attribute.
            XmlNodeList list = LanguageHelper.GetNodeListFromCache(FMain.CurrLanguage, "Messages");
            for (int i = 0; i < list.Count; i++)
            {
                XmlNode node = list.Item(i);
                if (node.Attributes["ID"].Value == msgID)
                    return node.InnerText;
            }
            return "MessageMissing";
        }

        private string GetDeviceState(int value)
        {
            // The state code is formatted as two uppercase hex digits (10 becomes "0A") before it
            // is looked up in the DeviceState section for the current language.
            return ControlsHelper.GetDeviceState(FMain.CurrLanguage, "DeviceState", value.ToString("X2"));
        }

        private void uiRadioButton7_CheckedChanged(object sender, EventArgs e)
        {
            SetUnit();
        }
        private void uiRadioButton8_CheckedChanged(object sender, EventArgs e)
        {
            SetUnit();
        }
        /// <summary>
        /// For each of the six alarm rows that has its checkbox ticked, the row's unit label shows
        /// the text of the selected temperature-unit radio (uiRadioButton7 or 8) when the row's
        /// unit radio is chosen, and "%" otherwise. Rows that are not ticked keep their current
        /// label.
        /// </summary>
        private void SetUnit()
        {
            bool isC = uiRadioButton7.Checked;
            string CUnit = isC ? uiRadioButton7.Text : uiRadioButton8.Text;
            string tempUnit = "%";
            if (uiCheckBox1.Checked)
            {
                if (uiRadioButton11.Checked)
                {
                    uiLabel61.Text = CUnit;
                }
                else
                    uiLabel61.Text = tempUnit;
            }

            if (uiCheckBox2.Checked)
            {
                if (uiRadioButton14.Checked)
                {
                    uiLabel62.Text = CUnit;
                }
                else
                    uiLabel62.Text = tempUnit;
            }

            if (uiCheckBox3.Checked)
            {
                if (uiRadioButton16.Checked)
                {
                    uiLabel63.Text = CUnit;
                }
                else
                    uiLabel63.Text = tempUnit;
            }

            if (uiCheckBox4.Checked)
            {
                if (uiRadioButton18.Checked)
                {
                    uiLabel64.Text = CUnit;
                }
                else
                    uiLabel64.Text = tempUnit;
            }

            if (uiCheckBox5.Checked)
            {
                if (uiRadioButton20.Checked)
                {
                    uiLabel65.Text = CUnit;
                }
                else
                    uiLabel65.Text = tempUnit;
            }

            if (uiCheckBox6.Checked)
            {
                if (uiRadioButton22.Checked)
                {
                    uiLabel66.Text = CUnit;
                }
                else
                    uiLabel66.Text = tempUnit;
            }
        }

        /// <summary>
        /// Shared handler for the per-row unit radios, matched by control name. The first radio of
        /// each pair sets the row label to the temperature unit. The second sets "%" and then
        /// re-checks that row's threshold box against the 0–100 range.
        /// </summary>
        private void uiRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            bool isC = uiRadioButton7.Checked;
            string CUnit = isC ? uiRadioButton7.Text : uiRadioButton8.Text;
            string tempUnit = "%";
            UIRadioButton btn = (UIRadioButton)sender;
            if (btn.Name == "uiRadioButton11")
                uiLabel61.Text = CUnit;
            if (btn.Name == "uiRadioButton12")
            {
                uiLabel61.Text = tempUnit;
                CheckThresholdValue("h", "uiTextBox14");
            }
            if (btn.Name == "uiRadioButton14")
                uiLabel62.Text = CUnit;
            if (btn.Name == "uiRadioButton13")
            {
                uiLabel62.Text = tempUnit;
                CheckThresholdValue("h", "uiTextBox8");
            }
            if (btn.Name == "uiRadioButton16")
                uiLabel63.Text = CUnit;
            if (btn.Name == "uiRadioButton15")
            {
                uiLabel63.Text = tempUnit;
                CheckThresholdValue("h", "uiTextBox17");
            }
            if (btn.Name == "uiRadioButton18")
                uiLabel64.Text = CUnit;
            if (btn.Name == "uiRadioButton17")
            {
                uiLabel64.Text = tempUnit;
                CheckThresholdValue("h", "uiTextBox18");
            }
            if (btn.Name == "uiRadioButton20")
                uiLabel65.Text = CUnit;
            if (btn.Name == "uiRadioButton19")
            {
                uiLabel65.Text = tempUnit;
                CheckThresholdValue("h", "uiTextBox19");
            }
            if (btn.Name == "uiRadioButton22")
                uiLabel66.Text = CUnit;
            if (btn.Name == "uiRadioButton21")
            {
                uiLabel66.Text = tempUnit;
                CheckThresholdValue("h", "uiTextBox20");
            }
        }
        /// <summary>
        /// 根据温阈值类型进行数值判定
        /// </summary>
        /// <param name="type">h：输入框只能输入0~100的整数</param>
        /// <param name="controlName"></param>
        private void CheckThresholdValue(string type, string controlName)
        {
            // Only type "h" is handled; any other type leaves the box unchanged. A value that is
            // not an integer, or lies outside 0–100, is cleared: "120" and "abc" become empty,
            // "55" stays.
            int value = 0;
            UITextBox textbox = (UITextBox)ControlEx.GetControl(this, controlName);
            if (type == "h")
            {
                if (int.TryParse(textbox.Text, out value))
                {
                    if (value < 0 || value > 100)
                        textbox.Text = "";
                }
                else
                {
                    textbox.Text = "";
                }
            }
        }

        private void uiButton4_Click(object sender, EventArgs e)
        {
            // The stop command is sent only after the user confirms the localized prompt.
            if(UIMessageDialog.ShowMessageDialog(GetTips("msg25"), UILocalize.InfoTitle, true, Style, false, false))
            {
                // stopCommand is a hex string that is turned into raw bytes and written to the
                // device as-is.
                byte[] stop = Common.StringHelper.strToHexBytes(stopCommand);
                device.write(stop);
                #region 美国法规处理
                // With FDASwitch on, each stop is written to the operation log under the current
                // user. Placeholders in the operation text are filled with the device type and
                // device number.
                if (FMain.FDASwitch == true)  //美国法规处理
                {
                    string userKey = App_Code.DataCache.GetCache("CurrUserID").ToString();
                    UserOperate oneOperate = App_Code.LogHelper.GetAOperate((int)SType.OperateLogType.StopDevices, FMain.CurrLanguage);
                    string detail = oneOperate.detail.Replace("{dmodel}", baseEnableModel.DeviceType).Replace("{dno}", baseModel.DeviceNo);
                    Log log = new Log()
                    {
                        UserID = userKey,
                        Operate = oneOperate.type,
                        Detail = detail,
                        Level = 1
                    };
                    App_Code.LogHelper.AddALog(log);
                }
                #endregion
            }
        }

        private void uiButton9Open_Click(object sender, EventArgs e)
        {
            // Importing requires a connected device; without one the user is warned and no file
            // dialog is shown.
            if(!FMain.deviceConnected)
            {
                UIMessageBox.ShowWarning(GetTips("msg50"), false, false);
                return;
            }
            System.Windows.Forms.OpenFileDialog OpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            OpenFileDialog1.Filter = GetTips("msg27");
            OpenFileDialog1.FilterIndex = 1;
            OpenFileDialog1.RestoreDirectory = true;
            if (OpenFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string fileName = OpenFileDialog1.FileName;
                XmlDocument doc = new XmlDocument();
                // With no resolver, external resources referenced by the file are not fetched
                // while it loads.
                doc.XmlResolver = null;
                try
                {
                    doc.Load(fileName);
                }
                catch (XmlException)
                {
                    UIMessageBox.ShowWarning(GetTips("msg53"), false, false);
                    return;
                }
                // "//Root//Config" matches the first Config element found anywhere below a Root
                // element, not only a direct child.
                XmlNode root = doc.SelectSingleNode("//Root//Config");
                if (root == null)
                {
                    UIMessageBox.ShowWarning(GetTips("msg53"), false, false);
                    return;
                }
                XmlNodeList childNodes = root.ChildNodes;//获取Config下所有节点
                // The placeholder is an empty document, so its InnerText is empty when the file
                // has no alarmSet node and the alarm section below is skipped. If several alarmSet
                // nodes exist, the last one is kept.
                XmlNode alarmNode = new XmlDocument();
                for (int i = 0; i < childNodes.Count; i++)
                {
                    XmlNode nd = childNodes.Item(i);
                    if (nd.Name.Equals("alarmSet"))
                    {
                        alarmNode = childNodes.Item(i);
                        continue;
                    }
                    // Every other child is named after a page control and must carry an Enabled
                    // attribute ("1" enables the control). Children whose names match no control
                    // are skipped.
                    string enabled = nd.Attributes["Enabled"].Value;
                    Control uiControl = ControlEx.GetControl(this, nd.Name);
                    if (uiControl != null)
                    {
                        uiControl.Enabled = (enabled == "1");
                        // The value is applied according to the name prefix. For combos, empty
                        // text clears the selection; for checkboxes and radios, "1" means checked
                        // and anything else unchecked.
                        if (nd.Name.StartsWith("uiComboBox"))
                        {
                            if (nd.InnerText != "")
                                ((UIComboBox)uiControl).SelectedValue = nd.InnerText;
                            else
                                ((UIComboBox)uiControl).SelectedItem = null;
                        }
                        if (nd.Name.StartsWith("uiDatetimePicker"))
                            ((UIDatetimePicker)uiControl).Text = nd.InnerText;

                        if (nd.Name.StartsWith("uiTextBox"))
                            ((UITextBox)uiControl).Text = nd.InnerText;

                        if (nd.Name.StartsWith("uiRichTextBox"))
                            ((UIRichTextBox)uiControl).Text = nd.InnerText;

                        if (nd.Name.StartsWith("uiCheckBox"))
                            ((UICheckBox)uiControl).Checked = (nd.InnerText == "1");

                        if (nd.Name.StartsWith("uiRadioButton"))
                            ((UIRadioButton)uiControl).Checked = (nd.InnerText == "1");

                        if (nd.Name.StartsWith("uiLabel"))
                            ((UILabel)uiControl).Text = nd.InnerText;
                    }
                }
                if (!string.IsNullOrEmpty(alarmNode.InnerText))
                {
                    //读取阈值设置
                    List<AlarmConfigBase> alarmConfigSet = Json.Deserialize<List<AlarmConfigBase>>(alarmNode.InnerText);
                    // CollectionType 0 imports only RecordType 0 entries, 1 imports only
                    // RecordType 1 entries, and any other value imports every entry regardless of
                    // record type.
                    if (baseModel.CollectionType == 0)
                    {
                        // High alarms are ordered by descending Index and filled into the
                        // uiCheckBox3 row, then uiCheckBox2, then uiCheckBox1. For example, highs
                        // with Index 1 and 2 put Index 2 in the uiCheckBox3 row and Index 1 in the
                        // uiCheckBox2 row. More than three highs bind nothing.
                        List<AlarmConfigBase> highList = alarmConfigSet.FindAll(s => s.RecordType == 0 && s.IsHeighAlarm==1).OrderByDescending(s => s.Index).ToList();
                        if (highList.Count > 0)
                        {
                            if (highList.Count == 1)
                                BindWarningSet(highList[0], uiCheckBox3, uiRadioButton16, uiRadioButton15, uiLabel63, uiTextBox17, uiComboBox6, uiTextBox24, uiTextBox23);
                            else if (highList.Count == 2)
                            {
                                BindWarningSet(highList[0], uiCheckBox3, uiRadioButton16, uiRadioButton15, uiLabel63, uiTextBox17, uiComboBox6, uiTextBox24, uiTextBox23);
                                BindWarningSet(highList[1], uiCheckBox2, uiRadioButton14, uiRadioButton13, uiLabel62, uiTextBox8, uiComboBox5, uiTextBox22, uiTextBox21);
                            }
                            else if (highList.Count == 3)
                            {
                                BindWarningSet(highList[0], uiCheckBox3, uiRadioButton16, uiRadioButton15, uiLabel63, uiTextBox17, uiComboBox6, uiTextBox24, uiTextBox23);
                                BindWarningSet(highList[1], uiCheckBox2, uiRadioButton14, uiRadioButton13, uiLabel62, uiTextBox8, uiComboBox5, uiTextBox22, uiTextBox21);
                                BindWarningSet(highList[2], uiCheckBox1, uiRadioButton11, uiRadioButton12, uiLabel61, uiTextBox14, uiComboBox4, uiTextBox15, uiTextBox16);
                            }
                        }
                        // Low alarms are ordered by ascending Index and filled into the
                        // uiCheckBox4, 5 and 6 rows in that order; more than three lows bind
                        // nothing.
                        List<AlarmConfigBase> lowList = alarmConfigSet.FindAll(w => w.RecordType == 0 && w.IsHeighAlarm == 0).OrderBy(w => w.Index).ToList();
                        if (lowList.Count > 0)
                        {
                            if (lowList.Count == 1)
                                BindWarningSet(lowList[0], uiCheckBox4, uiRadioButton18, uiRadioButton17, uiLabel64, uiTextBox18, uiComboBox7, uiTextBox26, uiTextBox25);
                            else if (lowList.Count == 2)
                            {
                                BindWarningSet(lowList[0], uiCheckBox4, uiRadioButton18, uiRadioButton17, uiLabel64, uiTextBox18, uiComboBox7, uiTextBox26, uiTextBox25);
                                BindWarningSet(lowList[1], uiCheckBox5, uiRadioButton20, uiRadioButton19, uiLabel65, uiTextBox19, uiComboBox8, uiTextBox28, uiTextBox27);
                            }
                            else if (lowList.Count == 3)
                            {
                                BindWarningSet(lowList[0], uiCheckBox4, uiRadioButton18, uiRadioButton17, uiLabel64, uiTextBox18, uiComboBox7, uiTextBox26, uiTextBox25);
                                BindWarningSet(lowList[1], uiCheckBox5, uiRadioButton20, uiRadioButton19, uiLabel65, uiTextBox19, uiComboBox8, uiTextBox28, uiTextBox27);
                                BindWarningSet(lowList[2], uiCheckBox6, uiRadioButton22, uiRadioButton21, uiLabel66, uiTextBox20, uiComboBox9, uiTextBox30, uiTextBox29);
                            }
                        }
                    }
                    else if (baseModel.CollectionType == 1)
                    {
                        // Same row mapping as the RecordType 0 branch, applied to the RecordType 1
                        // entries.
                        List<AlarmConfigBase> highList = alarmConfigSet.FindAll(s => s.RecordType == 1 && s.IsHeighAlarm == 1).OrderByDescending(s => s.Index).ToList();
                        if (highList.Count > 0)
                        {
                            if (highList.Count == 1)
                                BindWarningSet(highList[0], uiCheckBox3, uiRadioButton16, uiRadioButton15, uiLabel63, uiTextBox17, uiComboBox6, uiTextBox24, uiTextBox23);
                            else if (highList.Count == 2)
                            {
                                BindWarningSet(highList[0], uiCheckBox3, uiRadioButton16, uiRadioButton15, uiLabel63, uiTextBox17, uiComboBox6, uiTextBox24, uiTextBox23);
                                BindWarningSet(highList[1], uiCheckBox2, uiRadioButton14, uiRadioButton13, uiLabel62, uiTextBox8, uiComboBox5, uiTextBox22, uiTextBox21);
                            }
                            else if (highList.Count == 3)
                            {
                                BindWarningSet(highList[0], uiCheckBox3, uiRadioButton16, uiRadioButton15, uiLabel63, uiTextBox17, uiComboBox6, uiTextBox24, uiTextBox23);
                                BindWarningSet(highList[1], uiCheckBox2, uiRadioButton14, uiRadioButton13, uiLabel62, uiTextBox8, uiComboBox5, uiTextBox22, uiTextBox21);
                                BindWarningSet(highList[2], uiCheckBox1, uiRadioButton11, uiRadioButton12, uiLabel61, uiTextBox14, uiComboBox4, uiTextBox15, uiTextBox16);
                            }
                        }
                        List<AlarmConfigBase> lowList = alarmConfigSet.FindAll(w => w.RecordType == 1 && w.IsHeighAlarm == 0).OrderBy(w => w.Index).ToList();
                        if (lowList.Count > 0)
                        {
                            if (lowList.Count == 1)
                                BindWarningSet(lowList[0], uiCheckBox4, uiRadioButton18, uiRadioButton17, uiLabel64, uiTextBox18, uiComboBox7, uiTextBox26, uiTextBox25);
                            else if (lowList.Count == 2)
                            {
                                BindWarningSet(lowList[0], uiCheckBox4, uiRadioButton18, uiRadioButton17, uiLabel64, uiTextBox18, uiComboBox7, uiTextBox26, uiTextBox25);
                                BindWarningSet(lowList[1], uiCheckBox5, uiRadioButton20, uiRadioButton19, uiLabel65, uiTextBox19, uiComboBox8, uiTextBox28, uiTextBox27);
                            }
                            else if (lowList.Count == 3)
                            {
                                BindWarningSet(lowList[0], uiCheckBox4, uiRadioButton18, uiRadioButton17, uiLabel64, uiTextBox18, uiComboBox7, uiTextBox26, uiTextBox25);
                                BindWarningSet(lowList[1], uiCheckBox5, uiRadioButton20, uiRadioButton19, uiLabel65, uiTextBox19, uiComboBox8, uiTextBox28, uiTextBox27);
                                BindWarningSet(lowList[2], uiCheckBox6, uiRadioButton22, uiRadioButton21, uiLabel66, uiTextBox20, uiComboBox9, uiTextBox30, uiTextBox29);
                            }
                        }
                    }
                    else
                    {
                        // Here both lists ignore RecordType, so entries of either type share the
                        // three high rows and the three low rows.
                        List<AlarmConfigBase> highList = alarmConfigSet.FindAll(s => s.IsHeighAlarm == 1).OrderByDescending(s => s.Index).ToList();
                        if (highList.Count > 0)
                        {
                            if (highList.Count == 1)
                                BindWarningSet(highList[0], uiCheckBox3, uiRadioButton16, uiRadioButton15, uiLabel63, uiTextBox17, uiComboBox6, uiTextBox24, uiTextBox23);
                            else if (highList.Count == 2)
                            {
                                BindWarningSet(highList[0], uiCheckBox3, uiRadioButton16, uiRadioButton15, uiLabel63, uiTextBox17, uiComboBox6, uiTextBox24, uiTextBox23);
                                BindWarningSet(highList[1], uiCheckBox2, uiRadioButton14, uiRadioButton13, uiLabel62, uiTextBox8, uiComboBox5, uiTextBox22, uiTextBox21);
                            }
                            else if (highList.Count == 3)
                            {
                                BindWarningSet(highList[0], uiCheckBox3, uiRadioButton16, uiRadioButton15, uiLabel63, uiTextBox17, uiComboBox6, uiTextBox24, uiTextBox23);
                                BindWarningSet(highList[1], uiCheckBox2, uiRadioButton14, uiRadioButton13, uiLabel62, uiTextBox8, uiComboBox5, uiTextBox22, uiTextBox21);
                                BindWarningSet(highList[2], uiCheckBox1, uiRadioButton11, uiRadioButton12, uiLabel61, uiTextBox14, uiComboBox4, uiTextBox15, uiTextBox16);
                            }
                        }
                        List<AlarmConfigBase> lowList = alarmConfigSet.FindAll(w => w.IsHeighAlarm == 0).OrderBy(w => w.Index).ToList();
                        if (lowList.Count > 0)
                        {
                            if (lowList.Count == 1)
                                BindWarningSet(lowList[0], uiCheckBox4, uiRadioButton18, uiRadioButton17, uiLabel64, uiTextBox18, uiComboBox7, uiTextBox26, uiTextBox25);
                            else if (lowList.Count == 2)
                            {
                                BindWarningSet(lowList[0], uiCheckBox4, uiRadioButton18, uiRadioButton17, uiLabel64, uiTextBox18, uiComboBox7, uiTextBox26, uiTextBox25);
                                BindWarningSet(lowList[1], uiCheckBox5, uiRadioButton20, uiRadioButton19, uiLabel65, uiTextBox19, uiComboBox8, uiTextBox28, uiTextBox27);
                            }
                            else if (lowList.Count == 3)
                            {
                                BindWarningSet(lowList[0], uiCheckBox4, uiRadioButton18, uiRadioButton17, uiLabel64, uiTextBox18, uiComboBox7, uiTextBox26, uiTextBox25);
                                BindWarningSet(lowList[1], uiCheckBox5, uiRadioButton20, uiRadioButton19, uiLabel65, uiTextBox19, uiComboBox8, uiTextBox28, uiTextBox27);
                                BindWarningSet(lowList[2], uiCheckBox6, uiRadioButton22, uiRadioButton21, uiLabel66, uiTextBox20, uiComboBox9, uiTextBox30, uiTextBox29);
                            }
                        }
                    }
                }
                #region 美国法规处理
                // With FDASwitch on, a successful import is logged under the current user, using
                // the same placeholder replacement as the stop command.
                if (FMain.FDASwitch == true)  //美国法规处理
                {
                    string userKey = App_Code.DataCache.GetCache("CurrUserID").ToString();
                    UserOperate oneOperate = App_Code.LogHelper.GetAOperate((int)SType.OperateLogType.ImportConfiguration, FMain.CurrLanguage);
                    string detail = oneOperate.detail.Replace("{dmodel}", baseEnableModel.DeviceType).Replace("{dno}", baseModel.DeviceNo);
                    Log log = new Log()
                    {
                        UserID = userKey,
                        Operate = oneOperate.type,
                        Detail = detail,
                        Level = 1
                    };
                    App_Code.LogHelper.AddALog(log);
                }
                #endregion
                // The success tip is shown for 1000 ms whenever a file loads and contains a Config
                // element, even if it has no alarm settings.
                ShowInfoTip(GetTips("msg28"), 1000, true);
            }
        }
    }
}
