/*
 * Validates and supports the logger settings form on this page. CheckData walks the inputs in a
 * fixed order and returns the localized message from GetTips for the first failing check, or
 * "right" if every check passes. The interval boxes (uiComboBox11, 15 and 16), the record count
 * box uiComboBox3 and the duration box uiTextBox11 are kept consistent by change and key handlers.
 * CheckInterval limits the duration to what the records can cover, at most 180 days, and shows
 * that limit in uiLabel86. baseEnableModel.SecondEnable switches all of these between minute and
 * second resolution. The save and open buttons write a fixed list of control states to an XML file
 * under Root/Config and read them back by control name, but only while FMain.deviceConnected is
 * set.
 */
using Common;
using App_Code;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using USB_HID;
using Models;

namespace Sunny.UI.Demo
{
    public partial class IndexEn : UIPage
    {
        /// <summary>
        /// 检查数据
        /// </summary>
        private string CheckData()
        {

            // Stays "right" when every check passes. The early checks return their message at
            // once, but the threshold checks at the end only overwrite this value, so both alarm
            // lists are always examined.
            string tip = "right";

            if (uiComboBox10.SelectedItem == null)
            {
                return GetTips("msg36");
            }

            // SelectedValue "4" picks the branch that needs the two date-time pickers in order.
            // Any other value needs both uiComboBox17 and uiComboBox18 selected instead.
            if (uiComboBox10.SelectedValue.ToString() == "4")
            {
                // Each picker is switched to FMain.standardDateTimeFormat just long enough to read
                // its Text, so DateTime.Parse gets one fixed layout whatever the display format.
                // The display format is put back right after: without ":ss" for uiDatetimePicker2
                // and with it for uiDatetimePicker1.
                uiDatetimePicker2.DateFormat = FMain.standardDateTimeFormat;
                string dt2 = uiDatetimePicker2.Text;
                uiDatetimePicker2.DateFormat = currDateFormat.Replace(":ss", "");
                uiDatetimePicker1.DateFormat = FMain.standardDateTimeFormat;
                string dt1 = uiDatetimePicker1.Text;
                uiDatetimePicker1.DateFormat = currDateFormat;
                // Only an end earlier than the start fails; equal times pass.
                if (DateTime.Parse(dt2) < DateTime.Parse(dt1))
                {
                    return GetTips("msg1");
                }
            }
            else
            {
                if (uiComboBox17.SelectedItem == null || uiComboBox18.SelectedItem == null)
                {
                    return GetTips("msg37");
                }
            }
            // Each of these radio pairs needs one of its two buttons checked.
            if (uiRadioButton1.Checked == false && uiRadioButton2.Checked == false)
            {
                return GetTips("msg38");
            }
            if (uiRadioButton3.Checked == false && uiRadioButton4.Checked == false)
            {
                return GetTips("msg39");
            }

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

            int interval = 0;

            int intervalSeconds = 0;

            // SecondEnable 0 gives an interval in whole minutes, any other value an interval in
            // seconds; uiTextBox11_KeyUp and CheckInterval use the same switch.
            if (baseEnableModel.SecondEnable == 0)
            {
                // With seconds off, interval holds hours*60 + minutes and the next line
                // scales it by 60. Hour 1 and minute 30 give 90, then 5400, which is compared
                // below as seconds.
                interval = Convert.ToInt32(uiComboBox11.SelectedValue) * 60 + Convert.ToInt32(uiComboBox15.SelectedValue);

                intervalSeconds = interval * 60;
            }
            else
            {
                // In seconds mode the three boxes give hours*3600 + minutes*60 + seconds.
                interval = Convert.ToInt32(uiComboBox11.SelectedValue) * 60 * 60 + Convert.ToInt32(uiComboBox15.SelectedValue) * 60 + Convert.ToInt32(uiComboBox16.SelectedValue);

                // Integer division by 10 and the multiply below round the interval down to a
                // multiple of 10 seconds, and interval now counts tens of seconds. 1 min 25 s is
                // 85, then 8, then 80 s; 5 s gives 0 and fails with msg20 below.
                interval = interval / 10;

                intervalSeconds = interval * 10;
            }

            // In minute mode this fails only when hours and minutes are both 0; in seconds mode
            // any total below 10 s fails.
            if (interval <= 0)
            {
                return GetTips("msg20");
            }

            if (uiComboBox3.SelectedItem == null)
            {
                return GetTips("msg43");
            }


            //1s  35000或20000条
            int recordCapacity = (uiComboBox3.SelectedValue.ToString() == "0" ? 35000 : 20000);

            // TryParse fails on empty or non-numeric text, which returns msg47 before the capacity
            // check runs.
            int workDays = 0;
            if (!int.TryParse(uiTextBox11.Text.Trim(), out workDays))
            {
                return GetTips("msg47");
            }

            // The product is widened to long because 35000 records times a one-day interval,
            // 3,024,000,000, exceeds int.MaxValue. Example: 20000 records at 60 s cover 1,200,000
            // s, about 13.9 days, so a duration of 14 days fails with msg21.
            if ((long)recordCapacity * intervalSeconds < TimeSpan.FromDays(workDays).TotalSeconds)
            {
                return GetTips("msg21");
            }

            if (!string.IsNullOrEmpty(uiTextBox7.Text.Trim()))
            {
                // The whole trimmed text must be 1 to 6 ASCII letters or digits, so it fits the
                // 6 bytes that SaveWarningData sends.
                if (!Regex.IsMatch(uiTextBox7.Text.Trim(), "^[0-9a-zA-Z]{1,6}$"))
                {
                    return GetTips("msg15");
                }
            }
            // The same rule as for uiTextBox7, reported as msg16; an empty box skips the pattern
            // check in both cases.
            if (!string.IsNullOrEmpty(uiTextBox3.Text.Trim()))
            {
                if (!Regex.IsMatch(uiTextBox3.Text.Trim(), "^[0-9a-zA-Z]{1,6}$"))
                {
                    return GetTips("msg16");
                }
            }
            // The 50 limit counts bytes in Encoding.Default, not characters, so a character
            // outside ASCII may use more than one.
            byte[] bytes = Encoding.Default.GetBytes(uiRichTextBox1.Text.Trim());
            if (bytes.Length > 50)
            {
                return GetTips("msg13");
            }

            if (uiRadioButton5.Checked == false && uiRadioButton6.Checked == false)
            {
                return GetTips("msg44");
            }
            // Unlike the other pairs, only uiRadioButton9 passes this check; with uiRadioButton10
            // checked it still fails with msg45.
            if (uiRadioButton9.Checked == false)
            {
                return GetTips("msg45");
            }
            if (uiRadioButton7.Checked == false && uiRadioButton8.Checked == false)
            {
                return GetTips("msg46");
            }

            // Every enabled text box in uiTableLayoutPanel1 with empty Text is painted red. The
            // loop keeps going after the first hit, so all empty boxes are marked at once. Text is
            // not trimmed here, so a box holding only spaces counts as filled.
            bool isEmpty = false;
            List<Control> listControl = ControlEx.GetAllControls(uiTableLayoutPanel1);
            foreach (Control item in listControl)
            {
                if (item.Name.StartsWith("uiTextBox"))
                {
                    if (item.Enabled == true && string.IsNullOrEmpty(item.Text))
                    {
                        ((UITextBox)item).Style = UIStyle.Red;
                        if (isEmpty == false)
                        {
                            isEmpty = true;
                        }
                    }
                }
            }
            if (isEmpty == true)
            {
                return GetTips("msg23");
            }

            //告警阈值上限必须大于下限
            #region
            //低于下限告警次数
            List<Models.AlarmConfigBase> listModel = GetCurrWarningSet();
            // Temperature alarms (RecordType 0) taken in Index order must strictly decrease. 10,
            // 5, 0 passes, while 10, 10 fails with msg17.
            List<Models.AlarmConfigBase> temperatureAlarms = listModel.FindAll(w => w.RecordType == 0).OrderBy(w => w.Index).ToList();
            // With fewer than two alarms of a type there is no pair to compare, so the check
            // passes.
            if (temperatureAlarms.Count > 1)
            {
                int threshold = 0, nextThreshold = 0;
                for (int i = 0; i < temperatureAlarms.Count - 1; i++)
                {
                    threshold = temperatureAlarms[i].ThresholdValue;
                    nextThreshold = temperatureAlarms[i + 1].ThresholdValue;
                    // The first pair that is not strictly decreasing stops the loop.
                    if (threshold <= nextThreshold)
                    {
                        // The message is stored, not returned, so the humidity list below is still
                        // checked.
                        tip = GetTips("msg17");
                        break;
                    }
                }
            }
            // Humidity alarms (RecordType 1) are held to the same strictly decreasing rule. If
            // both lists fail, msg18 replaces msg17.
            List<Models.AlarmConfigBase> humidityAlarms = listModel.FindAll(w => w.RecordType == 1).OrderBy(w => w.Index).ToList();
            //高于上限告警次数
            if (humidityAlarms.Count > 1)
            {
                int threshold = 0, nextThreshold = 0;
                for (int i = 0; i < humidityAlarms.Count - 1; i++)
                {
                    threshold = humidityAlarms[i].ThresholdValue;
                    nextThreshold = humidityAlarms[i + 1].ThresholdValue;
                    if (threshold <= nextThreshold)
                    {
                        tip = GetTips("msg18");
                        break;
                    }
                }
            }
            #endregion

            return tip;

        }

        /// <summary>
        /// 获取告警延迟时间
        /// </summary>
        private int GetWarningDelay(string hour, string minute)
        {
            // Gives the delay in minutes: "2" and "15" give 135. Convert.ToInt32 returns 0 for a
            // null string and throws on text that is not a number.
            return Convert.ToInt32(hour) * 60 + Convert.ToInt32(minute);
        }

        /// <summary>
        /// 获取提示信息
        /// </summary>
        /// <param name="msgID">提示信息ID</param>
        private string GetTips(string msgID)
        {

            // Messages come from the cached "Messages" node list for FMain.CurrLanguage, so the
            // text follows the current language.
            var xList = Common.LanguageHelper.GetNodeListFromCache(FMain.CurrLanguage, "Messages");

            for (int i = 0; i < xList.Count; i++)
            {
                XmlNode xNode = xList.Item(i);
                // A linear scan that matches the ID attribute exactly, so the first matching node
                // wins.
                if (xNode.Attributes["ID"].Value.ToString() == msgID)
                {
                    return xNode.InnerText;
                }
            }
            // An unknown ID yields this fixed text instead of null, so callers can always show the
            // result.
            return "MessageMissing";
        }

        /// <summary>
        /// 获取设备状态
        /// </summary>
        /// <param name="value">状态值</param>
        private string GetDeviceState(int value)
        {
            // The state is passed as two uppercase hex digits, so 10 becomes "0A" and 255 becomes
            // "FF". Values above 255 give more digits: 256 gives "100".
            return ControlsHelper.GetDeviceState(FMain.CurrLanguage, "DeviceState", value.ToString("X2"));
        }

        /// <summary>
        /// 设置单位
        /// </summary>
        private void uiRadioButton7_CheckedChanged(object sender, EventArgs e)
        {
            // Both temperature unit buttons call SetUnit, so every row whose checkbox is checked
            // is refreshed whichever button changes.
            SetUnit();
        }

        private void uiRadioButton8_CheckedChanged(object sender, EventArgs e)
        {
            SetUnit();
        }

        /// <summary>
        /// Recomputes all six unit labels. The temperature unit is the caption of uiRadioButton7 if
        /// it is checked, otherwise of uiRadioButton8; humidity is always "%". Rows whose checkbox
        /// is not checked keep their old label text.
        /// </summary>
        private void SetUnit()
        {
            string tempUnit = uiRadioButton7.Checked ? uiRadioButton7.Text : uiRadioButton8.Text;
            string humidUnit = "%";
            if (uiCheckBox1.Checked)
            {
                // The row pairs are uiCheckBox1 with uiRadioButton11 and uiLabel61, then 2 with 14
                // and 62, 3 with 16 and 63, 4 with 18 and 64, 5 with 20 and 65, and 6 with 22 and
                // 66. The listed button selects the temperature unit.
                if (uiRadioButton11.Checked)
                    uiLabel61.Text = tempUnit;
                else
                    uiLabel61.Text = humidUnit;
            }
            if (uiCheckBox2.Checked)
            {
                if (uiRadioButton14.Checked)
                    uiLabel62.Text = tempUnit;
                else
                    uiLabel62.Text = humidUnit;
            }
            if (uiCheckBox3.Checked)
            {
                if (uiRadioButton16.Checked)
                    uiLabel63.Text = tempUnit;
                else
                    uiLabel63.Text = humidUnit;
            }
            if (uiCheckBox4.Checked)
            {
                if (uiRadioButton18.Checked)
                    uiLabel64.Text = tempUnit;
                else
                    uiLabel64.Text = humidUnit;
            }
            if (uiCheckBox5.Checked)
            {
                if (uiRadioButton20.Checked)
                    uiLabel65.Text = tempUnit;
                else
                    uiLabel65.Text = humidUnit;
            }
            if (uiCheckBox6.Checked)
            {
                if (uiRadioButton22.Checked)
                    uiLabel66.Text = tempUnit;
                else
                    uiLabel66.Text = humidUnit;
            }
        }

        /// <summary>
        /// Handles the twelve row buttons by name, and any other sender changes nothing. The label
        /// follows which button raised the event, not its Checked value, and it is set even when
        /// that row's checkbox is not checked. In rows 2 to 6 the temperature button has the higher
        /// number (14 over 13), unlike row 1 (11 over 12).
        /// </summary>
        private void uiRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            string tempUnit = uiRadioButton7.Checked ? uiRadioButton7.Text : uiRadioButton8.Text;
            string humidUnit = "%";
            UIRadioButton rb = (UIRadioButton)sender;
            if (rb.Name == "uiRadioButton11")
                uiLabel61.Text = tempUnit;
            if (rb.Name == "uiRadioButton12")
                uiLabel61.Text = humidUnit;
            if (rb.Name == "uiRadioButton14")
                uiLabel62.Text = tempUnit;
            if (rb.Name == "uiRadioButton13")
                uiLabel62.Text = humidUnit;
            if (rb.Name == "uiRadioButton16")
                uiLabel63.Text = tempUnit;
            if (rb.Name == "uiRadioButton15")
                uiLabel63.Text = humidUnit;
            if (rb.Name == "uiRadioButton18")
                uiLabel64.Text = tempUnit;
            if (rb.Name == "uiRadioButton17")
                uiLabel64.Text = humidUnit;
            if (rb.Name == "uiRadioButton20")
                uiLabel65.Text = tempUnit;
            if (rb.Name == "uiRadioButton19")
                uiLabel65.Text = humidUnit;
            if (rb.Name == "uiRadioButton22")
                uiLabel66.Text = tempUnit;
            if (rb.Name == "uiRadioButton21")
                uiLabel66.Text = humidUnit;
        }

        /// <summary>
        /// 停止
        /// </summary>
        private void uiButton4_Click(object sender, EventArgs e)
        {
            // Nothing is sent unless the user confirms msg25. stopCommand is converted by
            // StringHelper.strToHexBytes and written to device as one buffer.
            if (UIMessageDialog.ShowMessageDialog(GetTips("msg25"), UILocalize.InfoTitle, true, Style, false, false))
            {
                byte[] bytes = StringHelper.strToHexBytes(stopCommand);
                device.write(bytes);
            }
        }

        /// <summary>
        /// 打开文件
        /// </summary>
        private void uiButton9Open_Click(object sender, EventArgs e)
        {
            // Loading is refused with msg50 while no device is connected.
            if (!FMain.deviceConnected)
            {
                UIMessageBox.ShowWarning(GetTips("msg50"), false, false);
                return;
            }

            OpenFileDialog openFileDialog = new OpenFileDialog();
            // The file filter text comes from the message table (msg27), so it changes with the
            // language.
            openFileDialog.Filter = GetTips("msg27");
            openFileDialog.FilterIndex = 1;
            openFileDialog.RestoreDirectory = true;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string filename = openFileDialog.FileName.ToString();
                XmlDocument xDoc = new XmlDocument();
                // With no resolver, loading does not fetch external DTDs or entities that the file
                // references.
                xDoc.XmlResolver = null;
                try
                {
                    // Only XmlException is caught and reported as msg53; other load errors, such
                    // as a missing or locked file, propagate.
                    xDoc.Load(filename);
                }
                catch (XmlException)
                {
                    UIMessageBox.ShowWarning(GetTips("msg53"), false, false);
                    return;
                }
                // The XPath takes the first Config element found anywhere below a Root element; a
                // file without one gets msg53.
                XmlNode root = xDoc.SelectSingleNode("//Root//Config");
                if (root == null)
                {
                    UIMessageBox.ShowWarning(GetTips("msg53"), false, false);
                    return;
                }
                XmlNodeList nodes = root.ChildNodes;
                // Each child element is named after a control and must carry an Enabled attribute.
                // The control type is told from the name prefix, and the controls are set in the
                // file's element order. For files written by uiButton10Save_Click, that is the
                // order of its ids list.
                for (int i = 0; i < nodes.Count; i++)
                {
                    XmlNode node = nodes.Item(i);
                    string enabled = node.Attributes["Enabled"].Value;
                    // Element names that match no control on the page are skipped.
                    Control control = this.GetControl(node.Name);
                    if (control != null)
                    {
                        // Only "1" enables the control; any other text disables it.
                        control.Enabled = (enabled == "1" ? true : false);
                        if (node.Name.StartsWith("uiComboBox"))
                        {
                            // Empty text clears the selection, which matches how
                            // uiButton10Save_Click writes a combo box with no selection.
                            if (node.InnerText != "")
                                ((UIComboBox)control).SelectedValue = node.InnerText;
                            else
                                ((UIComboBox)control).SelectedItem = null;
                        }
                        if (node.Name.StartsWith("uiDatetimePicker"))
                            ((UIDatetimePicker)control).Text = node.InnerText;
                        if (node.Name.StartsWith("uiTextBox"))
                            ((UITextBox)control).Text = node.InnerText;
                        if (node.Name.StartsWith("uiRichTextBox"))
                            ((UIRichTextBox)control).Text = node.InnerText;
                        // Checkboxes and radio buttons are checked only by the text "1".
                        if (node.Name.StartsWith("uiCheckBox"))
                            ((UICheckBox)control).Checked = (node.InnerText == "1" ? true : false);
                        if (node.Name.StartsWith("uiRadioButton"))
                            ((UIRadioButton)control).Checked = (node.InnerText == "1" ? true : false);
                        if (node.Name.StartsWith("uiLabel"))
                            ((UILabel)control).Text = node.InnerText;
                    }
                }
                ShowInfoTip(GetTips("msg28"));
            }
        }

        /// <summary>
        /// 保存文件
        /// </summary>
        private void uiButton10Save_Click(object sender, EventArgs e)
        {
            // Saving is refused with msg48 while no device is connected; the open button uses
            // msg50 instead.
            if (!FMain.deviceConnected)
            {
                UIMessageBox.ShowWarning(GetTips("msg48"), false, false);
                return;
            }

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = GetTips("msg27");
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.RestoreDirectory = true;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                string filename = saveFileDialog.FileName.ToString();
                XmlDocument xDoc = new XmlDocument();
                xDoc.AppendChild(xDoc.CreateXmlDeclaration("1.0", "UTF-8", null));
                XmlElement root = xDoc.CreateElement("Root");
                xDoc.AppendChild(root);
                XmlElement config = xDoc.CreateElement("Config");
                root.AppendChild(config);
                // This fixed list decides which controls are stored and the order in which
                // uiButton9Open_Click later applies them. Each name must match a control on the
                // page.
                string ids = "uiComboBox10,uiComboBox17,uiComboBox18,uiDatetimePicker1,uiDatetimePicker2,uiCheckBox7,uiCheckBox8,uiRadioButton1,uiRadioButton2,uiRadioButton3,uiRadioButton4,uiComboBox1,uiComboBox2,uiComboBox11,uiComboBox15,uiComboBox16,uiTextBox11,uiComboBox3,uiRadioButton5,uiRadioButton6,uiRadioButton7,uiRadioButton8,uiRadioButton9,uiRadioButton10,uiRichTextBox1,uiCheckBox3,uiRadioButton16,uiRadioButton15,uiTextBox17,uiComboBox6,uiTextBox24,uiTextBox23,uiCheckBox2,uiRadioButton14,uiRadioButton13,uiTextBox8,uiComboBox5,uiTextBox22,uiTextBox21,uiCheckBox1,uiRadioButton11,uiRadioButton12,uiTextBox14,uiComboBox4,uiTextBox15,uiTextBox16,uiCheckBox4,uiRadioButton18,uiRadioButton17,uiTextBox18,uiComboBox7,uiTextBox26,uiTextBox25,uiCheckBox5,uiRadioButton20,uiRadioButton19,uiTextBox19,uiComboBox8,uiTextBox28,uiTextBox27,uiCheckBox6,uiRadioButton22,uiRadioButton21,uiTextBox20,uiComboBox9,uiTextBox30,uiTextBox29,uiLabel61,uiLabel62,uiLabel63,uiLabel64,uiLabel65,uiLabel66";
                string[] children = ids.Split(',');
                for (int i = 0; i < children.Length; i++)
                {
                    string name = children[i];
                    Control control = this.GetControl(name);
                    XmlElement node = xDoc.CreateElement(name);
                    XmlAttribute attrEnabled = xDoc.CreateAttribute("Enabled");
                    // Every entry stores "1" or "0" for Enabled, so loading restores which fields
                    // were greyed out.
                    attrEnabled.Value = (control.Enabled ? "1" : "0");
                    node.Attributes.Append(attrEnabled);

                    if (name.StartsWith("uiComboBox"))
                    {
                        // A combo box without a selection is saved as empty text, which loading
                        // turns back into no selection.
                        if (((UIComboBox)control).SelectedItem != null)
                            node.InnerText = ((UIComboBox)control).SelectedValue.ToString();
                        else
                            node.InnerText = "";

                    }
                    if (name.StartsWith("uiDatetimePicker"))
                        node.InnerText = ((UIDatetimePicker)control).Text;
                    if (name.StartsWith("uiTextBox"))
                        node.InnerText = ((UITextBox)control).Text;
                    if (name.StartsWith("uiCheckBox"))
                        node.InnerText = (((UICheckBox)control).Checked ? "1" : "0");
                    if (name.StartsWith("uiRadioButton"))
                        node.InnerText = (((UIRadioButton)control).Checked ? "1" : "0");
                    // The six unit labels are stored as well, so a loaded file shows the units it
                    // was saved with.
                    if (name.StartsWith("uiLabel"))
                        node.InnerText = ((UILabel)control).Text;
                    config.AppendChild(node);
                }
                // XmlDocument.Save overwrites an existing file of the same name.
                xDoc.Save(filename);
                ShowInfoTip(GetTips("msg29"));
            }
        }

        /// <summary>
        /// While a device is connected, each tick moves the time in uiDatetimePicker1 one second
        /// forward, so the picker acts as a running clock.
        /// </summary>
        private void timer3_Tick(object sender, EventArgs e)
        {
            if (FMain.deviceConnected)
            {
                try
                {
                    // As in CheckData, the format is switched to FMain.standardDateTimeFormat only
                    // to read the text, so TryParseExact gets that exact format. It is restored
                    // before the new value is written back in currDateFormat.
                    uiDatetimePicker1.DateFormat = FMain.standardDateTimeFormat;
                    string dtnow = uiDatetimePicker1.Text;
                    uiDatetimePicker1.DateFormat = currDateFormat;
                    DateTime dt = DateTime.MinValue;
                    DateTime.TryParseExact(dtnow, FMain.standardDateTimeFormat, null, System.Globalization.DateTimeStyles.None, out dt);
                    dt = dt.AddSeconds(1);
                    uiDatetimePicker1.Text = dt.ToString(currDateFormat);
                }
                catch (Exception)
                {
                    // If anything throws, the picker is reset to the local current time.
                    uiDatetimePicker1.Text = DateTime.Now.ToString(currDateFormat);
                }
            }
        }

        private void WriteLog(string command)
        {
            // Commands containing the marker text are left out of the log. Trim('0') strips '0'
            // characters from both ends only, so "00AB1200" becomes "AB12". Each entry goes above
            // the older ones, so the newest is first.
            if (!command.Contains("上位机  AAE4"))
            uiRichTextBox2.Text = command.Trim('0') + Environment.NewLine + uiRichTextBox2.Text;//错误日志中00太多，暂时去掉
        }

        private void uiComboBox17_SelectedValueChanged(object sender, EventArgs e)
        {
            if (uiComboBox17.SelectedItem == null)
            {
                return;
            }
            // Value "24" puts uiComboBox18 on its first item and locks it. Any other value unlocks
            // it and keeps its current selection.
            if (uiComboBox17.SelectedValue.ToString() == "24")
            {
                uiComboBox18.SelectedIndex = 0;
                uiComboBox18.Enabled = false;
            }
            else
            {
                uiComboBox18.Enabled = true;
            }
        }

        private void uiComboBox11_SelectedValueChanged(object sender, EventArgs e)
        {
            if (uiComboBox11.SelectedItem == null)
            {
                return;
            }
            //如果为24h，分钟和秒钟为灰色，置为00
            if (uiComboBox11.SelectedValue.ToString() == "24")
            {
                uiComboBox15.SelectedIndex = 0;
                uiComboBox15.Enabled = false;
                // The seconds box is only reset when seconds mode is on; in minute mode it is left
                // as it is.
                if (baseEnableModel.SecondEnable == 1)
                {
                    uiComboBox16.SelectedIndex = 0;
                    uiComboBox16.Enabled = false;
                }
            }
            else if (uiComboBox11.SelectedValue.ToString() == "0")
            {
                // For value "0" the minute box moves to its second item and stays editable, so
                // hour and minute are not left together on their first items.
                uiComboBox15.SelectedIndex = 1;
                uiComboBox15.Enabled = true;
                if (baseEnableModel.SecondEnable == 1)
                    uiComboBox16.Enabled = true;
            }
            else
            {
                uiComboBox15.Enabled = true;
                if (baseEnableModel.SecondEnable == 1)
                    uiComboBox16.Enabled = true;
            }
            // Every interval change re-runs CheckInterval, so the duration and the uiLabel86 limit
            // follow it.
            CheckInterval();
        }

        private void uiComboBox15_SelectedValueChanged(object sender, EventArgs e)
        {
            // Nothing happens until both the minute box and uiComboBox3 have a selection.
            if (uiComboBox15.SelectedItem == null || uiComboBox3.SelectedItem == null)
            {
                return;
            }
            // In minute mode, hour and minute both on their first items are not allowed, so the
            // minute box moves to its second item. In seconds mode this is left alone, because the
            // seconds box can still make the interval non-zero.
            if (uiComboBox11.SelectedIndex == 0 && uiComboBox15.SelectedIndex == 0)
            {
                if (baseEnableModel.SecondEnable == 0)
                {
                    uiComboBox15.SelectedIndex = 1;
                }
            }
            CheckInterval();
        }

        private void uiTextBox11_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(uiTextBox11.Text.Trim()))
            {
                // An empty duration is marked red only after the page has loaded, so the initial load
                // does not flag it.
                if (pageIsLoaded)
                    uiTextBox11.Style = UIStyle.Red;
            }
            else
            {
                int days = Convert.ToInt32(uiTextBox11.Text);
                // A duration below 1 is cleared and marked red.
                if (days < 1)
                {
                    uiTextBox11.Text = "";
                    uiTextBox11.Style = UIStyle.Red;
                }
                else
                    uiTextBox11.Style = UIStyle.Colorful;
            }
        }

        /// <summary>
        /// 记录开始按延迟时间调整间隔时间
        /// </summary>
        private void uiTextBox11_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // The check waits until uiComboBox3 and both interval boxes hold values.
                if (uiComboBox3.SelectedValue == null || uiComboBox11.SelectedValue == null || uiComboBox15.SelectedValue == null)
                {
                    return;
                }
                // Only digit keys go on: key codes 48 to 57 are the top-row digits and 96 to 105
                // the keypad digits. Backspace, Delete and all other keys skip the capacity check.
                if (!(((int)e.KeyCode >= 48 && (int)e.KeyCode <= 57) || ((int)e.KeyCode >= 96)) || (int)e.KeyCode > 105)
                {
                    return;
                }
                // The whole current text is parsed, not only the key just typed.
                int days = Convert.ToInt32(uiTextBox11.Text);
                double workSeconds = TimeSpan.FromDays(days).TotalSeconds;
                // long keeps recordCapacity * interval from overflowing int: 35000 records at 24 h
                // is 3,024,000,000.
                long recordCapacity = (uiComboBox3.SelectedValue.ToString() == "0" ? 35000 : 20000);
                long interval = 0;
                if (baseEnableModel.SecondEnable == 0)
                    interval = (Convert.ToInt32(uiComboBox11.SelectedValue) * 60 + Convert.ToInt32(uiComboBox15.SelectedValue)) * 60;
                else
                    interval = Convert.ToInt32(uiComboBox11.SelectedValue) * 3600 + Convert.ToInt32(uiComboBox15.SelectedValue) * 60 + Convert.ToInt32(uiComboBox16.SelectedValue);
                // A duration beyond capacity drops the last typed character, so with 20000 records at
                // 60 s, typing "14" falls back to "1". Unlike CheckData, the seconds mode here is
                // not rounded down to a multiple of 10.
                if (recordCapacity * interval < workSeconds)
                {
                    uiTextBox11.Text = uiTextBox11.Text.Substring(0, uiTextBox11.Text.Length - 1);
                    // After the text is shortened, the caret goes back to the end so typing
                    // continues there.
                    uiTextBox11.Select(uiTextBox11.TextLength, 0);
                }

                // Whatever the capacity, a duration above 180 days is replaced by 180.
                if (TimeSpan.FromDays(180).TotalSeconds < workSeconds)
                {
                    uiTextBox11.Text = "180";
                    uiTextBox11.Select(uiTextBox11.TextLength, 0);
                }
            }
            catch (Exception)
            {
                // Any failure clears the box. For example, eleven nines exceed int.MaxValue, so
                // Convert.ToInt32 throws OverflowException and the text is emptied.
                uiTextBox11.Text = "";
            }
        }

        /// <summary>
        /// 检查输入值是否有效
        /// </summary>
        private void uiTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            // Parse failures, such as text that is not a number, are swallowed and leave the text
            // as typed.
            try
            {
                // The same digit-key filter as in uiTextBox11_KeyUp; other keys leave the text
                // alone.
                if (!(((int)e.KeyCode >= 48 && (int)e.KeyCode <= 57) || ((int)e.KeyCode >= 96)) || (int)e.KeyCode > 105)
                {
                    return;
                }
                UITextBox tb = (UITextBox)sender;
                string name = tb.Name;
                //控件索引
                int index = Convert.ToInt32(name.Substring(9));
                // Type 1, chosen when the row's humidity button is checked, limits the box to
                // 0..100; type 0 limits it to -200..200. Boxes other than the six listed keep type
                // 0.
                int type = 0;
                //温度
                if (index == 14) type = uiRadioButton12.Checked ? 1 : 0;
                //湿度
                else if (index == 8) type = uiRadioButton13.Checked ? 1 : 0;
                //另1点
                else if (index == 17) type = uiRadioButton15.Checked ? 1 : 0;
                //另2点
                else if (index == 18) type = uiRadioButton17.Checked ? 1 : 0;
                //另3点
                else if (index == 19) type = uiRadioButton19.Checked ? 1 : 0;
                //另4点
                else if (index == 20) type = uiRadioButton21.Checked ? 1 : 0;

                // Leading zeros are stripped from text longer than one character, so "007" becomes
                // "7" and "000" becomes "0". A leading minus sign stops this trim, and the next
                // step handles that case.
                if (tb.Text.Length > 1) tb.Text = string.IsNullOrEmpty(tb.Text.TrimStart('0')) ? "0" : tb.Text.TrimStart('0');

                int value = Convert.ToInt32(tb.Text.Trim());
                // Text such as "-05" parses to -5 and is rewritten as "-5".
                if (tb.Text.StartsWith("-0") && value < 0)
                    tb.Text = "-" + Math.Abs(value).ToString().TrimStart('0');
                if (type == 0)
                {
                    // A value outside -200..200 loses its last digit, so "201" becomes "20". A
                    // value of 0, such as "-0", is shown as "0".
                    if (value > 200 || value < -200) tb.Text = tb.Text.Substring(0, tb.Text.Length - 1);
                    if (value == 0) tb.Text = "0";
                    tb.Select(tb.TextLength, 0);
                }
                else
                {
                    // Zero or negative values are shown as "0", and anything above 100 loses its
                    // last digit, so "101" becomes "10".
                    if (!(value > 0)) tb.Text = "0";
                    if (value > 100) tb.Text = tb.Text.Substring(0, tb.Text.Length - 1);
                    tb.Select(tb.TextLength, 0);
                }
            }
            catch (Exception)
            {
            }
        }


        private void uiComboBox3_SelectedValueChanged(object sender, EventArgs e)
        {
            if (uiComboBox3.SelectedItem == null)
            {
                return;
            }
            // Value "1" empties and locks uiTextBox3. Any other value unlocks it and refills it
            // from DocuPasswordSet.Value when that is non-empty, or leaves it empty otherwise.
            if (uiComboBox3.SelectedValue.ToString() == "1")
            {
                uiTextBox3.Text = "";
                uiTextBox3.Enabled = false;
            }
            else
            {
                uiTextBox3.Enabled = true;
                if (DocuPasswordSet != null && DocuPasswordSet.Value != "")
                    uiTextBox3.Text = DocuPasswordSet.Value;
                else
                    uiTextBox3.Text = "";

            }
            // The record count depends on this box, so the duration limit is checked again.
            CheckInterval();
        }

        private void CheckInterval()
        {
            // Any failure is swallowed and leaves the box and label as they were. Examples are
            // empty or non-numeric duration text, or no selection in uiComboBox3.
            try
            {
                int days = Convert.ToInt32(uiTextBox11.Text);
                double workSeconds = TimeSpan.FromDays(days).TotalSeconds;
                long recordCapacity = (uiComboBox3.SelectedValue.ToString() == "0" ? 35000 : 20000);
                long interval = 0;
                if (baseEnableModel.SecondEnable == 0)
                    interval = (Convert.ToInt32(uiComboBox11.SelectedValue) * 60 + Convert.ToInt32(uiComboBox15.SelectedValue)) * 60;
                else
                    interval = Convert.ToInt32(uiComboBox11.SelectedValue) * 3600 + Convert.ToInt32(uiComboBox15.SelectedValue) * 60 + Convert.ToInt32(uiComboBox16.SelectedValue);
                // The product is computed in long, for the same overflow reason as in
                // uiTextBox11_KeyUp.
                long capacitySeconds = recordCapacity * interval;

                // capacityDays is the recording capacity in whole days, truncated. 35000 records at 600 s
                // is 21,000,000 s, about 243.06 days, giving 243, which the cap below shows as
                // 180.
                double capacityDays = Math.Truncate(TimeSpan.FromSeconds(capacitySeconds).TotalDays);

                // A duration longer than the capacity is cut down to the whole days that fit. 20000
                // records at 60 s give 13.
                if (capacitySeconds < workSeconds)
                {
                    uiTextBox11.Text = Math.Truncate(TimeSpan.FromSeconds(capacitySeconds).TotalDays).ToString();
                }
                else if (days > 180)
                {
                    uiTextBox11.Text = "180";
                    uiLabel86.Text = GetTips("msg30") + capacityDays.ToString() + GetTips("msg31");
                }

                // The shown limit is capped at 180 even when the records would cover more. The
                // label is written on every pass that reaches here, which replaces the text set
                // just above.
                if (capacityDays > 180) capacityDays = 180;
                uiLabel86.Text = GetTips("msg30") + capacityDays.ToString() + GetTips("msg31");
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// 提示信息
        /// </summary>
        private void uiTextBox_Enter(object sender, EventArgs e)
        {
            // The cast needs the sender to be a UITextBox. Entering a box clears the red mark left
            // by CheckData or uiTextBox11_Leave by switching back to Colorful; any other style is
            // kept.
            UITextBox tb = (UITextBox)sender;
            if (tb.Style == UIStyle.Red)
                tb.Style = UIStyle.Colorful;

        }
    }
}
