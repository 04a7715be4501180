/*
 * Drives a device settings page. It exports the page's settings controls and alarm set to an XML
 * file, ticks the displayed device clock and shifts it when the time zone changes, and ties the
 * interval combos, the storage choice and the duration box together so the duration never exceeds
 * what capacity times interval allows or 180 days. It also checks alarm threshold boxes for blanks
 * and ordering, starts a data download on a background thread behind a modal dialog, and watches
 * for missing packages. FMain.deviceConnected gates the export, clock and download paths.
 * dlSuccessPackageNoList, packageCount and tempDownLoadSuccessCount carry download progress
 * between SendDownloadCommand and timer4.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Models;
using USB_HID;
using Sunny.UI;
using Dapper;
using App_Code;
using Common;

namespace Sunny.UI.Demo
{
    public partial class Index : UIPage
    {
        /// <summary>
        /// Writes the current settings to a user-chosen XML file under Root/Config. Nothing is
        /// saved unless a device is connected; otherwise a warning is shown and the method returns
        /// before the dialog opens.
        /// </summary>
        private void uiButton10Save_Click(object sender, EventArgs e)
        {
            if (!FMain.deviceConnected)
            {
                UIMessageBox.ShowWarning(GetTips("msg48"), showMask: false);
                return;
            }

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = GetTips("msg27");
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.RestoreDirectory = true;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                string fileName = saveFileDialog.FileName;
                XmlDocument doc = new XmlDocument();

                XmlDeclaration dec = doc.CreateXmlDeclaration("1.0", "UTF-8", null);

                doc.AppendChild(dec);

                XmlElement Root = doc.CreateElement("Root");
                doc.AppendChild(Root);

                XmlElement Config = doc.CreateElement("Config");
                Root.AppendChild(Config);

                //风格和语言不保存
                string eleList = "uiComboBox10,uiComboBox17,uiComboBox18,uiDatetimePicker1,uiDatetimePicker2,uiCheckBox7,uiCheckBox8,uiRadioButton1,uiRadioButton2,uiRadioButton3,uiRadioButton4,uiComboBox1,uiComboBox2,uiComboBox11,uiComboBox15,uiComboBox16,uiTextBox11,uiComboBox3,uiRadioButton5,uiRadioButton6,uiRadioButton7,uiRadioButton8,uiRadioButton9,uiRadioButton10,uiRichTextBox1";
                // Each listed name is looked up on this page and becomes an element of the same
                // name with an Enabled attribute of "1" or "0". The name prefix picks how the
                // value is read. Combo boxes store SelectedValue rather than the shown text, and
                // check boxes and radio buttons store "1" or "0". A name matching no prefix gets
                // only the Enabled attribute and empty text.
                string[] eleArray = eleList.Split(',');
                foreach (string eleName in eleArray)
                {
                    Control ctrl = ControlEx.GetControl(this, eleName);
                    XmlElement element = doc.CreateElement(eleName);
                    XmlAttribute attrEnable = doc.CreateAttribute("Enabled");
                    attrEnable.Value = ctrl.Enabled ? "1" : "0";
                    element.Attributes.Append(attrEnable);
                    if (eleName.StartsWith("uiComboBox"))
                    {
                        // SelectedItem is tested before SelectedValue.ToString() is called, so a
                        // combo with nothing selected is written as empty text instead of
                        // throwing.
                        if (((UIComboBox)ctrl).SelectedItem != null)
                            element.InnerText = ((UIComboBox)ctrl).SelectedValue.ToString();
                        else
                            element.InnerText = "";
                    }
                        
                    // The date is stored as the picker's displayed text, so it is in whatever
                    // format the picker currently uses.
                    if (eleName.StartsWith("uiDatetimePicker"))
                        element.InnerText = ((UIDatetimePicker)ctrl).Text;
                    if (eleName.StartsWith("uiTextBox"))
                        element.InnerText = ((UITextBox)ctrl).Text;
                    if (eleName.StartsWith("uiRichTextBox"))
                        element.InnerText = ((UIRichTextBox)ctrl).Text;
                    if (eleName.StartsWith("uiCheckBox"))
                        element.InnerText = ((UICheckBox)ctrl).Checked ? "1" : "0";
                    if (eleName.StartsWith("uiRadioButton"))
                        element.InnerText = ((UIRadioButton)ctrl).Checked ? "1" : "0";
                    if (eleName.StartsWith("uiLabel"))
                        element.InnerText = ((UILabel)ctrl).Text;
                    Config.AppendChild(element);
                }

                //目标报警设置
                XmlElement alarmSet = doc.CreateElement("alarmSet");

                // The whole alarm configuration goes into one alarmSet element as a JSON string;
                // an empty list leaves the element's text empty.
                List<AlarmConfigBase> alarmSets = GetCurrWarningSet();
                if (alarmSets.Count > 0)
                {
                    alarmSet.InnerText = Json.Serialize(alarmSets);
                }
                else
                    alarmSet.InnerText = "";
                Config.AppendChild(alarmSet);

                // Save writes to the chosen path and replaces any file already there.
                doc.Save(fileName);

                // With FDASwitch on, the export is logged under the cached current user ID. The
                // {dmodel} and {dno} placeholders in the operation text are filled with the device
                // type and device number.
                if (FMain.FDASwitch)
                {
                    string userid = DataCache.GetCache("CurrUserID").ToString();
                    //uioperate操作
                    UserOperate operate = LogHelper.GetAOperate((int)SType.OperateLogType.ExportConfiguration, FMain.CurrLanguage);
                    string detail1 = operate.detail.Replace("{dmodel}", baseEnableModel.DeviceType).Replace("{dno}", baseModel.DeviceNo);
                    Log log = new Log() { UserID = userid, Operate = operate.type, Detail = detail1, Level = 1 };
                    LogHelper.AddALog(log);
                }

                // The success tip is shown for 1000 ms.
                ShowInfoTip(GetTips("msg29"), 1000);

            }
        }

        /// <summary>
        /// Advances the displayed device clock by one second per tick, only while a device is
        /// connected.
        /// </summary>
        private void timer3_Tick(object sender, EventArgs e)
        {
            if (FMain.deviceConnected)
            {
                try
                {
                    // The picker is switched to the fixed standard format just long enough to read
                    // its value in that format. ParseExact below then matches whatever display
                    // format currDateFormat holds, and the display format is restored before the
                    // new value is written.
                    uiDatetimePicker1.DateFormat = FMain.standardDateTimeFormat;
                    string oldValue = uiDatetimePicker1.Text;
                    uiDatetimePicker1.DateFormat = currDateFormat;
                    DateTime dt = DateTime.ParseExact(oldValue, FMain.standardDateTimeFormat, System.Globalization.CultureInfo.CurrentCulture);
                    dt = dt.AddSeconds(1);

                    uiDatetimePicker1.Text = dt.ToString(currDateFormat);
                }
                catch (Exception)
                {
                    // If the text cannot be parsed, for example when it is empty, the clock
                    // restarts from the computer's local time.
                    uiDatetimePicker1.Text = DateTime.Now.ToString(currDateFormat);
                }
               
            }
        }

        /// <summary>
        /// Newest entries go on top because each command is prepended; nothing is written unless
        /// FMain.CurrMode is "d".
        /// </summary>
        private void WriteLog(string command)
        {
            if (FMain.CurrMode == "d")
                uiRichTextBox2.Text = command + Environment.NewLine + uiRichTextBox2.Text;
        }
      
        /// <summary>
        /// A value of "24" forces uiComboBox18 back to its first item and locks it; any other value
        /// unlocks it. A cleared selection is ignored.
        /// </summary>
        private void uiComboBox17_SelectedValueChanged(object sender, EventArgs e)
        {
            if (uiComboBox17.SelectedItem == null) return;
            var v = uiComboBox17.SelectedValue.ToString();
            if (v == "24")
            {
                uiComboBox18.SelectedIndex = 0;
                uiComboBox18.Enabled = false;
                return;
            }
            else
                uiComboBox18.Enabled = true;
        }

        /// <summary>
        /// Hours combo of the recording interval; CheckInterval treats uiComboBox11 as hours,
        /// uiComboBox15 as minutes and uiComboBox16 as seconds. At "24", minutes and seconds go to
        /// their first item and are locked; seconds are touched only when SecondEnable is 1. At
        /// "0", minutes on the first item move to the second. The duration limit is recomputed at
        /// the end.
        /// </summary>
        private void uiComboBox11_SelectedValueChanged(object sender, EventArgs e)
        {
            if (uiComboBox11.SelectedItem == null) return;

            if (uiComboBox11.SelectedValue.ToString() == "24")
            {
                uiComboBox15.SelectedIndex = 0;
                uiComboBox15.Enabled = false;
                if (baseEnableModel.SecondEnable==1)
                {
                    uiComboBox16.SelectedIndex = 0;
                    uiComboBox16.Enabled = false;
                }
            }
            else if (uiComboBox11.SelectedValue.ToString() == "0")
            {
                if (uiComboBox15.SelectedIndex == 0)
                {
                    uiComboBox15.SelectedIndex = 1;
                }
                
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
            CheckInterval();
        }

        /// <summary>
        /// Returns early while any of the minute, seconds or storage combos has no selection. If
        /// hours, minutes and seconds all sit on their first item, one of them is moved to the
        /// second item. That is the minutes combo when seconds are not enabled (SecondEnable 0),
        /// otherwise the seconds combo.
        /// </summary>
        private void uiComboBox15_SelectedValueChanged(object sender, EventArgs e)
        {
            if (uiComboBox15.SelectedItem == null ||
               uiComboBox3.SelectedItem == null ||
                uiComboBox16.SelectedItem == null)
                return;
            if (uiComboBox11.SelectedIndex == 0 && uiComboBox15.SelectedIndex == 0 && uiComboBox16.SelectedIndex == 0)
            {
                if (baseEnableModel.SecondEnable == 0)
                    uiComboBox15.SelectedIndex = 1;
                else
                    uiComboBox16.SelectedIndex = 1;
            }
            CheckInterval();
        }

        private void uiTextBox11_Leave(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(uiTextBox11.Text.Trim()))
            {
                // The red style flags a missing duration, but only once pageIsLoaded is set.
                if (pageIsLoaded)
                    uiTextBox11.Style = UIStyle.Red;
            }
            else
            {
                // Values below 1, and text that is no whole number (taken as 0), are cleared and
                // flagged.
                int.TryParse(uiTextBox11.Text, out int v);
                if (v < 1)
                {
                    uiTextBox11.Text = "";
                    uiTextBox11.Style = UIStyle.Red;
                    return;
                }
                else
                    uiTextBox11.Style = UIStyle.Colorful;
            }
        }

        /// <summary>
        /// Limits the duration in days as the user types; only top-row and numpad digit keys are
        /// handled. The capacity is baseEnableModel.MaxCapacity when uiComboBox3 is "0", else
        /// 20000. Capacity times the interval in seconds is the longest span that can be recorded.
        /// A null seconds selection converts to 0 through Convert.ToInt32.
        /// </summary>
        private void uiTextBox11_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (uiComboBox3.SelectedValue == null || uiComboBox11.SelectedValue == null || uiComboBox15.SelectedValue == null) return;
                if (e.KeyCode < Keys.D0 || (e.KeyCode > Keys.D9 && e.KeyCode < Keys.NumPad0) || e.KeyCode > Keys.NumPad9) return;
                int v = Convert.ToInt32(uiTextBox11.Text);
                double timespan = TimeSpan.FromDays(v).TotalSeconds;
                long cap= uiComboBox3.SelectedValue.ToString() == "0" ? baseEnableModel.MaxCapacity : 20000;
                long seconds = Convert.ToInt32(uiComboBox11.SelectedValue) * 3600 + Convert.ToInt32(uiComboBox15.SelectedValue) * 60 + Convert.ToInt32(uiComboBox16.SelectedValue);
                // If the requested days exceed capacity times interval, the last typed character
                // is dropped. Example: capacity 20000 and a 60 s interval give 1,200,000 s (about
                // 13.9 days). Typing "14" (1,209,600 s) turns the text back into "1".
                if (cap * seconds < timespan)
                {
                    uiTextBox11.Text = uiTextBox11.Text.Substring(0, uiTextBox11.Text.Length - 1);
                    uiTextBox11.Select(this.uiTextBox11.TextLength, 0);
                }
                // This check uses the seconds computed from the text before any trimming above;
                // anything over 180 days becomes "180" with the caret at the end.
                if (TimeSpan.FromDays(180).TotalSeconds < timespan)
                {
                    uiTextBox11.Text = "180";
                    uiTextBox11.Select(this.uiTextBox11.TextLength, 0);
                }
            }
            catch (Exception ex)
            {
                // Text that does not convert to an integer, such as an empty box after deleting,
                // clears the box.
                uiTextBox11.Text = "";
            }
        }

        /// <summary>
        /// 限制输入-200 --- 200
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uiTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Only digit keys are acted on, so typing a minus sign alone changes nothing until
                // a digit follows.
                if (e.KeyCode < Keys.D0 || (e.KeyCode > Keys.D9 && e.KeyCode < Keys.NumPad0) || e.KeyCode > Keys.NumPad9) return;
                UITextBox control = (UITextBox)sender;
                var textBoxName = control.Name;
                // The number after the nine-character "uiTextBox" prefix picks the radio button
                // that sets the range. For example, "uiTextBox14" gives 14, which reads
                // uiRadioButton12. A checked radio gives type 1 (0 to 100); otherwise, and for any
                // other box, type 0 (-200 to 200) applies.
                var index = Convert.ToInt32(textBoxName.Substring(9));
                int type = 0;
                if (index == 14)
                {
                    //先判断是温度还是湿度
                    type = uiRadioButton12.Checked ? 1 : 0;
                }
                else if (index == 8)
                {
                    type = uiRadioButton13.Checked ? 1 : 0;
                }
                else if (index == 17)
                {
                    type = uiRadioButton15.Checked ? 1 : 0;
                }
                else if (index == 18)
                {
                    type = uiRadioButton17.Checked ? 1 : 0;
                }
                else if (index == 19)
                {
                    type = uiRadioButton19.Checked ? 1 : 0;
                }
                else if (index == 20)
                {
                    type = uiRadioButton21.Checked ? 1 : 0;
                }
                // Leading zeros are removed from text longer than one character: "007" becomes "7"
                // and "000" becomes "0". Text starting with "-" is untouched here.
                if (control.Text.Length > 1)
                    control.Text = String.IsNullOrEmpty(control.Text.TrimStart('0')) ? "0" : control.Text.TrimStart('0');
                int v = Convert.ToInt32(control.Text.Trim());
                // Handles a zero after the sign: "-05" parses to -5 and is rewritten as "-5".
                if (control.Text.StartsWith("-0") && v < 0)
                    control.Text = "-" + Math.Abs(v).ToString().TrimStart('0');
                // Out-of-range values lose their last character: "201" becomes "20" and "-201"
                // becomes "-20". A zero value such as "-0" is normalised to "0".
                if (type == 0)
                {
                    if (v > 200 || v < -200)
                    {
                        control.Text = control.Text.Substring(0, control.Text.Length - 1);
                    }
                    if (v == 0)
                        control.Text = "0";
                    control.Select(control.TextLength, 0);
                }
                else
                {
                    // In the 0 to 100 range any negative or zero value becomes "0", and a value
                    // over 100 loses its last digit, so "101" becomes "10". Conversion errors are
                    // swallowed and leave the text as typed.
                    if (v <= 0)
                        control.Text = "0";
                    if (v > 100)
                    {
                        control.Text = control.Text.Substring(0, control.Text.Length - 1);
                    }
                    control.Select(control.TextLength, 0);
                }
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Storage choice "1" clears and disables uiTextBox3. Any other value enables it and
        /// refills it from DocuPasswordSet when that holds a non-empty value. CheckInterval follows
        /// because this combo also decides whether the capacity is MaxCapacity or 20000.
        /// </summary>
        private void uiComboBox3_SelectedValueChanged(object sender, EventArgs e)
        {
            if (uiComboBox3.SelectedItem == null) return;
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
            CheckInterval();
        }

        /// <summary>
        /// Recomputes the longest allowed duration as whole days of capacity times interval
        /// seconds. It lowers the duration box to that if it asks for more, caps it at 180, and
        /// shows the limit in uiLabel86 between the msg30 and msg31 texts. Example: capacity 20000
        /// and a 600 s interval give 12,000,000 s, or 138 days after truncation, so a box holding
        /// 150 becomes "138".
        /// </summary>
        private void CheckInterval()
        {
            try
            {
                int v = Convert.ToInt32(uiTextBox11.Text);
                double timespan = TimeSpan.FromDays(v).TotalSeconds;
                long cap= uiComboBox3.SelectedValue.ToString() == "0" ? baseEnableModel.MaxCapacity : 20000 ;
                long seconds = Convert.ToInt32(uiComboBox11.SelectedValue) * 3600 + Convert.ToInt32(uiComboBox15.SelectedValue) * 60 + Convert.ToInt32(uiComboBox16.SelectedValue);
                long totalseconds= cap * seconds;

                var days = Math.Truncate(TimeSpan.FromSeconds(totalseconds).TotalDays);
                if (totalseconds < timespan)
                {
                    uiTextBox11.Text = Math.Truncate(TimeSpan.FromSeconds(totalseconds).TotalDays).ToString();
                }
                else
                {
                    if (v > 180)
                    {
                        uiTextBox11.Text = "180";
                        uiLabel86.Text = GetTips("msg30") + days.ToString() + GetTips("msg31");
                    }
                }
                // The label never shows more than 180 days, even when capacity would allow more.
                // Any exception, such as an empty box or a missing selection, is swallowed and the
                // label keeps its old text.
                if(days>180)
                    days = 180;
                uiLabel86.Text = GetTips("msg30") + days.ToString() + GetTips("msg31");
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Entering a box clears its red error style so it looks normal while being edited.
        /// </summary>
        private void uiTextBox_Enter(object sender, EventArgs e)
        {
            UITextBox uiTextBox = (UITextBox)sender;
            if (uiTextBox.Style == UIStyle.Red)
                uiTextBox.Style = UIStyle.Colorful;

        }

        /// <summary>
        /// Validates alarm threshold boxes on leaving one. Every enabled "uiTextBox…" control in
        /// uiTableLayoutPanel1 with empty text is turned red. If any is empty, the ordering check
        /// is skipped.
        /// </summary>
        private void uiTextBox_Leave(object sender, EventArgs e)
        {
            UITextBox uiTextBox = (UITextBox)sender;
            bool isEmpty = false;
            List<Control> lst = ControlEx.GetAllControls(this.uiTableLayoutPanel1);
            foreach (Control control in lst)
            {
                if (control.Name.StartsWith("uiTextBox"))
                    if (control.Enabled && string.IsNullOrEmpty(control.Text))
                    {
                        ((UITextBox)control).Style = UIStyle.Red;
                        if (!isEmpty)
                            isEmpty = true;
                    }
            }

            if (isEmpty)
                return;
            // The record type comes from the radio button paired with the box just left: checked
            // gives 0, unchecked gives 1. Any box not named here is treated as uiTextBox20 with
            // uiRadioButton22.
            int rType = -1;
            if (uiTextBox.Name == "uiTextBox14")
            {
                rType = uiRadioButton11.Checked ? 0 : 1;
            }
            else if (uiTextBox.Name == "uiTextBox8")
            {
                rType = uiRadioButton14.Checked ? 0 : 1;
            }
            else if (uiTextBox.Name == "uiTextBox17")
            {
                rType = uiRadioButton16.Checked ? 0 : 1;
            }
            else if (uiTextBox.Name == "uiTextBox18")
            {
                rType = uiRadioButton18.Checked ? 0 : 1;
            }
            else if (uiTextBox.Name == "uiTextBox19")
            {
                rType = uiRadioButton20.Checked ? 0 : 1;
            }
            else
            {
                rType = uiRadioButton22.Checked ? 0 : 1;
            }

            // Alarms of that record type, ordered by Index, must have strictly falling thresholds.
            // At the first pair where a threshold is not above the next one, the earlier alarm's
            // Index is kept.
            List<AlarmConfigBase> alarmConfigLst = GetCurrWarningSet();
            List<AlarmConfigBase> sameTypeAlarms = alarmConfigLst.FindAll(w => w.RecordType == rType).OrderBy(w => w.Index).ToList();
            int errorIndex = -1;
            if (sameTypeAlarms.Count > 1)
            {
                int tempI = 0;
                int tempJ = 0;

                for (int i = 0; i < sameTypeAlarms.Count - 1; i++)//遍历前count-1项
                {
                    tempI = sameTypeAlarms[i].ThresholdValue;
                    tempJ = sameTypeAlarms[i + 1].ThresholdValue;
                    if (tempI <= tempJ)
                    {
                        errorIndex = sameTypeAlarms[i].Index;
                        break;
                    }
                }
                // The Index selects the box to clear: 1 to 5 map to uiTextBox14, 8, 17, 18 and 19,
                // and anything else to uiTextBox20. Example: indices 1, 2, 3 with thresholds 50,
                // 40, 45 stop at Index 2 because 40 is not above 45, so uiTextBox8 is emptied.
                if (errorIndex > -1)
                {
                    if (errorIndex == 1)
                        uiTextBox14.Text = "";
                    else if (errorIndex == 2)
                        uiTextBox8.Text = "";
                    else if (errorIndex == 3)
                        uiTextBox17.Text = "";
                    else if (errorIndex == 4)
                        uiTextBox18.Text = "";
                    else if (errorIndex == 5)
                        uiTextBox19.Text = "";
                    else
                        uiTextBox20.Text = "";
                }
            }
        }

        /// <summary>
        /// Same blank-field marking as uiTextBox_Leave, without the record type lookup or the
        /// threshold ordering check.
        /// </summary>
        private void uiTextBox_Leave2(object sender, EventArgs e)
        {
            UITextBox uiTextBox = (UITextBox)sender;
            bool isEmpty = false;
            List<Control> lst = ControlEx.GetAllControls(this.uiTableLayoutPanel1);
            foreach (Control control in lst)
            {
                if (control.Name.StartsWith("uiTextBox"))
                    if (control.Enabled && string.IsNullOrEmpty(control.Text))
                    {
                        ((UITextBox)control).Style = UIStyle.Red;
                        if (!isEmpty)
                            isEmpty = true;
                    }
            }
        }

        /// <summary>
        /// Starts a data download. Without a connection it shows an error box with the literal text
        /// "UnConnected".
        /// </summary>
        public void SendDownloadCommand()
        {
            if (FMain.deviceConnected)
            {
                if (FMain.FDASwitch)
                {
                    string userid = DataCache.GetCache("CurrUserID").ToString();
                    //uioperate操作
                    UserOperate operate = LogHelper.GetAOperate((int)SType.OperateLogType.DownloadData, FMain.CurrLanguage);
                    string detail1 = operate.detail.Replace("{dmodel}", baseEnableModel.DeviceType);
                    Log log = new Log() { UserID = userid, Operate = operate.type, Detail = detail1, Level = 1 };
                    LogHelper.AddALog(log);
                }
                // The received-package list and both FMain record lists are reset before the
                // command is sent, so only packages from this download are counted.
                dlSuccessPackageNoList.Clear();
                FMain.newRecordList = new List<PackageRecordModel>();
                FMain.newRecordListBase = new List<PackageRecordModel>();
                // The command is written on a separate thread while the UI thread opens the
                // DownLoad dialog. ShowDialog blocks this method until the dialog closes.
                Thread thread = new Thread(new ThreadStart(() =>
                {
                    device.write(StringHelper.strToHexBytes(downloadCommand));
                }));
                thread.Start();
                frm = new DownLoad();
                frm.TopMost = true;

                frm.Text = UILocalize.DownLoadTitle;
                frm.ShowDialog();
                // If the dialog reports failure, SetAllButtonEnabled(0) re-enables only uiButton3.
                // timer4 then starts checking the received packages for gaps.
                if (!frm.IsOK)
                {
                    SetAllButtonEnabled(0);
                }
                newRecordIsSave = false;

                timer4.Enabled = true;
            }
            else
                UIMessageBox.ShowError("UnConnected", showMask: false);
        }

        /// <summary>
        /// Disables every control on the page whose name starts with "uiButton", at any nesting
        /// depth ControlEx.GetAllControls returns.
        /// </summary>
        public void SetAllButtonDisabled()
        {
            List<Control> lst = ControlEx.GetAllControls(this);
            foreach (Control control in lst)
            {
                if (control.Name.StartsWith("uiButton"))
                    control.Enabled = false;
            }
        }

        /// <summary>
        /// With 1, all "uiButton" controls are enabled except uiButton4, which is enabled only when
        /// the device state is 2 or 0xFC. With any other value, only uiButton3 is enabled and the
        /// rest keep their state.
        /// </summary>
        public void SetAllButtonEnabled(int isPasswordRight = 1)
        {
            if (isPasswordRight == 1)
            {
                List<Control> lst = ControlEx.GetAllControls(this);
                foreach (Control control in lst)
                {
                    if (control.Name == "uiButton4") continue;
                    if (control.Name.StartsWith("uiButton"))
                        control.Enabled = true;
                }
                if (baseModel.DeviceState != 2 && baseModel.DeviceState != 0xFC)
                    uiButton4.Enabled = false;
                else
                    uiButton4.Enabled = true;
            }
            else
            {
                uiButton3.Enabled = true;
            }
        }

        /// <summary>
        /// While the received count keeps growing between ticks, the new count is stored and the
        /// check waits. Once a tick sees no growth, the count is compared with packageCount.
        /// </summary>
        private void timer4_Tick(object sender, EventArgs e)
        {
            if (dlSuccessPackageNoList.Count > tempDownLoadSuccessCount)
            {
                tempDownLoadSuccessCount = dlSuccessPackageNoList.Count;
                return;
            }
            //判断是否有丢包
            if (dlSuccessPackageNoList.Count != packageCount)
            {
                // Lists every package number from 0 to packageCount-1 not received. Example:
                // packageCount 5 with packages 0, 1 and 3 received logs groupID followed by ":5/3"
                // and "2,4,".
                string missPackage = "";
                for (int i = 0; i < packageCount; i++)
                {
                    if (!dlSuccessPackageNoList.Contains(i))
                        missPackage += i.ToString() + ",";
                }
                LoggerAdvance.AddLog(groupID + ":" + packageCount + "/" + dlSuccessPackageNoList.Count + (missPackage.Length > 0 ? missPackage : ""), "MissPackage", "", true);
            }
        }

        /// <summary>
        /// The selected value is a hex byte time zone code. The clock is shifted by the hour
        /// difference between the previous code (oldIntTimeZone) and the new one, and the new code
        /// then becomes the previous one. Example: going from 0x08 (8 h) to 0x85 (-5 h) moves the
        /// clock back 13 hours.
        /// </summary>
        private void uiComboBox2_SelectedValueChanged(object sender, EventArgs e)
        {
            if (uiComboBox2.SelectedItem == null) return;
            if (baseModel == null) return;
            if (string.IsNullOrEmpty(uiDatetimePicker1.Text)) return;
            var c = uiComboBox2.SelectedValue.ToString();
            int value = Convert.ToByte(c, 16);
            float oldTimeZone = GetHoursByTimeZone(oldIntTimeZone);
            float newTimeZone = GetHoursByTimeZone(value);
            DateTime dt = DateTime.ParseExact(uiDatetimePicker1.Text, currDateFormat, System.Globalization.CultureInfo.CurrentCulture);
            uiDatetimePicker1.Text = dt.AddHours((double)(newTimeZone - oldTimeZone)).ToString(currDateFormat);
            oldIntTimeZone = value;
        }

        /// <summary>
        /// Codes below 30 give the low nibble in hours plus 0.5 per unit of the high nibble: 0x08
        /// gives 8 and 0x18 gives 8.5. Other codes are negative, with 0.5 added when the high
        /// nibble is odd: 0x85 gives -5 and 0x95 gives -5.5.
        /// </summary>
        private float GetHoursByTimeZone(int timeZone)
        {
            float result = 0;
            if (timeZone < 30)
                result = float.Parse(((timeZone & 0xF0) / 16 * 0.5).ToString()) + (timeZone & 0x0F);
            else
                result = float.Parse(((timeZone & 0xF0) / 16 % 2 * 0.5 * -1).ToString()) - (timeZone & 0x0F);
            return result;
        }

        private void uiRichTextBox1_KeyUp(object sender, KeyEventArgs e)
        {
            // Arrow keys are ignored so moving the caret does not rewrite the text and send the
            // caret to the end.
            if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) return;
            string s = uiRichTextBox1.Text.Trim();
            // Characters that StringHelper.HasChinese flags are removed one by one, and the kept
            // text is trimmed. The text is then cut to at most 50 characters and the caret is put
            // at the end.
            if (StringHelper.HasChinese(s))
            {
                string temp = "";
                foreach (var v in s)
                {
                    if (!StringHelper.HasChinese(v.ToString()))
                    {
                        temp += v.ToString();
                    }
                }
                uiRichTextBox1.Text = temp;
            }

            s = uiRichTextBox1.Text.Trim();
            if (s.Length > 50)
            {
                s = s.Substring(0, 50);
                uiRichTextBox1.Text = s;
            }

            this.uiRichTextBox1.Select(this.uiRichTextBox1.TextLength, 0);
        }

        /// <summary>
        /// Resends one pending command per tick. The first empty slot of executeCommandArray is
        /// found, and slots 0 to 3 resend the matching commandArray entry while later slots resend
        /// downloadCommand. When no slot is empty, including an empty array, timer5 stops.
        /// </summary>
        private void timer5_Tick(object sender, EventArgs e)
        {
            bool isExecuteSuc = true;
            for (int i = 0; i < executeCommandArray.Length; i++)
            {
                if (string.IsNullOrEmpty(executeCommandArray[i]))
                {
                    isExecuteSuc = false;
                    if (i < 4)
                        device.write(StringHelper.strToHexBytes(commandArray[i]));
                    else
                        device.write(StringHelper.strToHexBytes(downloadCommand));
                    break;
                }
            }

            if (isExecuteSuc)
            {
                timer5.Enabled = false;
            }
        }

        /// <summary>
        /// Value "1" shows baseModel's collection type and enables the second radio of each
        /// threshold pair when that type is above 0. Otherwise the type shown is "2" when
        /// ExternalSensorEnable is 2 or 18, else "0".
        /// </summary>
        private void uiComboBox14_SelectedValueChanged(object sender, EventArgs e)
        {
            if (uiComboBox14.SelectedItem == null) return;
            var v = uiComboBox14.SelectedValue.ToString();
            if (v == "1")
            {
                uiTextBox4.Text = ControlsHelper.GetTxt(baseModel.CollectionType.ToString(), ControlsHelper.GetControlItems(FMain.CurrLanguage, "CollectionType"));
                if (baseModel.CollectionType > 0)
                {
                    uiRadioButton12.Enabled = true;
                    uiRadioButton13.Enabled = true;
                    uiRadioButton15.Enabled = true;
                    uiRadioButton17.Enabled = true;
                    uiRadioButton19.Enabled = true;
                    uiRadioButton21.Enabled = true;
                }
                else
                {
                    // Disabling the radios 12, 13, 15, 17, 19 and 21 also unchecks them, which
                    // puts their boxes back on the -200 to 200 range in uiTextBox_KeyUp. Their
                    // partners 11, 14, 16, 18, 20 and 22 are checked only where uiCheckBox1 to 6
                    // are checked.
                    uiRadioButton12.Enabled = false;
                    uiRadioButton13.Enabled = false;
                    uiRadioButton15.Enabled = false;
                    uiRadioButton17.Enabled = false;
                    uiRadioButton19.Enabled = false;
                    uiRadioButton21.Enabled = false;
                    uiRadioButton12.Checked = false;
                    if (uiCheckBox1.Checked)
                        uiRadioButton11.Checked = true;
                    uiRadioButton13.Checked = false;
                    if (uiCheckBox2.Checked)
                        uiRadioButton14.Checked = true;
                    uiRadioButton15.Checked = false;
                    if (uiCheckBox3.Checked)
                        uiRadioButton16.Checked = true;
                    uiRadioButton17.Checked = false;
                    if (uiCheckBox4.Checked)
                        uiRadioButton18.Checked = true;
                    uiRadioButton19.Checked = false;
                    if (uiCheckBox5.Checked)
                        uiRadioButton20.Checked = true;
                    uiRadioButton21.Checked = false;
                    if (uiCheckBox6.Checked)
                        uiRadioButton22.Checked = true;
                }
            }
            else
            {
                if (baseEnableModel.ExternalSensorEnable == 2 || baseEnableModel.ExternalSensorEnable == 18)
                {
                    uiTextBox4.Text = ControlsHelper.GetTxt("2", ControlsHelper.GetControlItems(FMain.CurrLanguage, "CollectionType"));
                    uiRadioButton12.Enabled = true;
                    uiRadioButton13.Enabled = true;
                    uiRadioButton15.Enabled = true;
                    uiRadioButton17.Enabled = true;
                    uiRadioButton19.Enabled = true;
                    uiRadioButton21.Enabled = true;
                }
                else
                {
                    // Same reset as the CollectionType 0 case above, with collection type "0"
                    // shown instead of the device's value.
                    uiTextBox4.Text = ControlsHelper.GetTxt("0", ControlsHelper.GetControlItems(FMain.CurrLanguage, "CollectionType"));
                    uiRadioButton12.Enabled = false;
                    uiRadioButton13.Enabled = false;
                    uiRadioButton15.Enabled = false;
                    uiRadioButton17.Enabled = false;
                    uiRadioButton19.Enabled = false;
                    uiRadioButton21.Enabled = false;
                    uiRadioButton12.Checked = false;
                    if (uiCheckBox1.Checked)
                        uiRadioButton11.Checked = true;
                    uiRadioButton13.Checked = false;
                    if (uiCheckBox2.Checked)
                        uiRadioButton14.Checked = true;
                    uiRadioButton15.Checked = false;
                    if (uiCheckBox3.Checked)
                        uiRadioButton16.Checked = true;
                    uiRadioButton17.Checked = false;
                    if (uiCheckBox4.Checked)
                        uiRadioButton18.Checked = true;
                    uiRadioButton19.Checked = false;
                    if (uiCheckBox5.Checked)
                        uiRadioButton20.Checked = true;
                    uiRadioButton21.Checked = false;
                    if (uiCheckBox6.Checked)
                        uiRadioButton22.Checked = true;
                }
            }
        }
    }
}
