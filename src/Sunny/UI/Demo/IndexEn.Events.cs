/*
 * Event handlers for a device settings page. They flag empty alarm-threshold boxes and clear one
 * that breaks the required descending order. They also start a packaged-record download from the
 * device and re-request lost packages or unanswered commands on timers. Other handlers shift the
 * shown time when the time zone changes and limit the description box. The download path shares
 * dlSuccessPackageNoList, packageCount and tempDownLoadSuccessCount: SendDownloadCommand clears
 * the list and enables timer4, and timer4 keeps asking for missing package numbers until the list
 * count reaches packageCount.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Dapper;
using Models;
using Sunny.UI;

namespace Sunny.UI.Demo
{
    public partial class IndexEn : UIPage
    {
        #region Event

        /// <summary>
        /// 
        /// </summary>
        private void uiTextBox_Leave(object sender, EventArgs e)
        {
            // The cast assumes this handler is attached only to UITextBox controls.
            UITextBox txt = (UITextBox)sender;
            bool hasEmptyBox = false;
            // Every enabled control in the panel whose name starts with uiTextBox and has no text
            // is styled red; boxes that are filled are not restyled here.
            List<Control> lstControl = ControlEx.GetAllControls(uiTableLayoutPanel1);
            foreach (Control item in lstControl)
            {
                if (item.Name.StartsWith("uiTextBox"))
                {
                    if (item.Enabled)
                    {
                        if (string.IsNullOrEmpty(item.Text))
                        {
                            ((UITextBox)item).Style = UIStyle.Red;
                            if (!hasEmptyBox)
                            {
                                hasEmptyBox = true;
                            }
                        }
                    }
                }
            }

            // The ordering check below only runs once no enabled threshold box is empty.
            if (hasEmptyBox)
            {
                return;
            }

            // 判断填的值是否正确
            int rType = -1;
            // Each threshold box has a radio button that selects record type 0 or 1; any other
            // sender name, uiTextBox20 included, uses uiRadioButton22.
            if (txt.Name == "uiTextBox14")
            {
                rType = uiRadioButton11.Checked ? 0 : 1;
            }
            else if (txt.Name == "uiTextBox8")
            {
                rType = uiRadioButton14.Checked ? 0 : 1;
            }
            else if (txt.Name == "uiTextBox17")
            {
                rType = uiRadioButton16.Checked ? 0 : 1;
            }
            else if (txt.Name == "uiTextBox18")
            {
                rType = uiRadioButton18.Checked ? 0 : 1;
            }
            else if (txt.Name == "uiTextBox19")
            {
                rType = uiRadioButton20.Checked ? 0 : 1;
            }
            else
            {
                rType = uiRadioButton22.Checked ? 0 : 1;
            }

            var lst = GetCurrWarningSet();
            // Only warnings of the chosen record type take part, sorted by Index so that
            // neighbours can be compared.
            var lstFilter = lst.FindAll(w => w.RecordType == rType).OrderBy(w => w.Index).ToList();

            int unorderedIndex = -1;
            if (lstFilter.Count > 1)
            {
                int firAlarmValue = 0;
                int secAlarmValue = 0;
                // Thresholds must strictly fall as Index rises; the first pair where the earlier
                // value is not larger marks the earlier Index. Example: Index 1 = 80 and Index 2 =
                // 90 gives unorderedIndex 1.
                for (int i = 0; i < lstFilter.Count - 1; i++)
                {
                    firAlarmValue = lstFilter[i].ThresholdValue;
                    secAlarmValue = lstFilter[i + 1].ThresholdValue;
                    if (firAlarmValue <= secAlarmValue)
                    {
                        unorderedIndex = lstFilter[i].Index;
                        break;
                    }
                }

                if (unorderedIndex > -1)
                {
                    // Index 1 to 5 map to the boxes listed, and any other Index maps to
                    // uiTextBox20; clearing the box makes it empty, so the next Leave styles it
                    // red.
                    if (unorderedIndex == 1)
                        uiTextBox14.Text = "";
                    else if (unorderedIndex == 2)
                        uiTextBox8.Text = "";
                    else if (unorderedIndex == 3)
                        uiTextBox17.Text = "";
                    else if (unorderedIndex == 4)
                        uiTextBox18.Text = "";
                    else if (unorderedIndex == 5)
                        uiTextBox19.Text = "";
                    else
                        uiTextBox20.Text = "";
                }
            }
        }
        private void uiTextBox_Leave2(object sender, EventArgs e)
        {
            // Same empty-box highlighting as uiTextBox_Leave, without the threshold ordering
            // check.
            UITextBox txt = (UITextBox)sender;
            bool hasEmptyBox = false;
            List<Control> lstControl = ControlEx.GetAllControls(uiTableLayoutPanel1);
            foreach (Control item in lstControl)
            {
                if (item.Name.StartsWith("uiTextBox"))
                {
                    if (item.Enabled)
                    {
                        if (string.IsNullOrEmpty(item.Text))
                        {
                            ((UITextBox)item).Style = UIStyle.Red;
                            if (!hasEmptyBox)
                            {
                                hasEmptyBox = true;
                            }
                        }
                    }
                }
            }

            if (hasEmptyBox)
            {
                return;
            }
        }

        /// <summary>
        /// 发送下载命令
        /// </summary>
        public void SendDownloadCommand()
        {
            // When no device is connected, only an error box is shown and no download state is
            // reset.
            if (FMain.deviceConnected)
            {
                // Per-download state is reset before the command is written, so packages that
                // arrive are counted for this download only.
                FMain.newGroup = new RecordGroup();
                dlSuccessPackageNoList.Clear();
                FMain.newRecordList = new List<PackageRecordModel>();

                // The write and the modal DownLoad dialog each run on their own new thread, so
                // neither blocks the caller; frm keeps the dialog instance.
                System.Threading.Thread threadDl = new System.Threading.Thread(delegate ()
                {
                    device.write(Common.StringHelper.strToHexBytes(downloadCommand));
                });
                threadDl.Start();

                System.Threading.Thread thread = new System.Threading.Thread(delegate ()
                {
                    frm = new DownLoad();
                    frm.TopMost = true;
                    frm.Text = UILocalize.DownLoadTitle;
                    frm.ShowDialog();
                });
                thread.Start();
                // Enabling timer4 starts the missing-package retry loop in timer4_Tick;
                // newRecordIsSave is reset to false for the new download.
                timer2.Enabled = true;
                timer4.Enabled = true;
                newRecordIsSave = false;
            }
            else
                UIMessageBox.ShowError("UnConnected", false, false);
        }

        /// <summary>
        /// 设置所有按钮不可用
        /// </summary>
        public void SetAllButtonDisabled()
        {
            // Walks every control on the page, not only one panel, and disables each one whose
            // name starts with uiButton.
            List<Control> lstControl = ControlEx.GetAllControls(this);
            foreach (Control item in lstControl)
            {
                if (item.Name.StartsWith("uiButton"))
                    item.Enabled = false;
            }
        }
        /// <summary>
        /// 设置所有按钮可用
        /// </summary>
        public void SetAllButtonEnabled(int isPasswordRight = 1)
        {
            // Any value other than 1 re-enables only uiButton3.
            if (isPasswordRight == 1)
            {
                List<Control> lstControl = ControlEx.GetAllControls(this);
                foreach (Control item in lstControl)
                {
                    // uiButton4 is left out of the loop and then set from the device state,
                    // enabled only when DeviceState is 2 or 0xFC.
                    if (item.Name == "uiButton4")
                    {
                        continue;
                    }
                    if (item.Name.StartsWith("uiButton"))
                        item.Enabled = true;
                }
                if (baseModel.DeviceState != 2 && baseModel.DeviceState != 0xFC)
                {
                    uiButton4.Enabled = false;
                }
                else
                {
                    uiButton4.Enabled = true;
                }
            }
            else
            {
                uiButton3.Enabled = true;
            }
        }
        #endregion

        private void timer4_Tick(object sender, EventArgs e)
        {
            // If more packages arrived since the last tick, the tick only records the new count,
            // so retries happen only after a tick with no progress.
            if (dlSuccessPackageNoList.Count > tempDownLoadSuccessCount)
            {
                tempDownLoadSuccessCount = dlSuccessPackageNoList.Count;
            }
            else
            {
                if (dlSuccessPackageNoList.Count < packageCount)
                {
                    string head = "AA";
                    string order = "D4";
                    string cmdLen = "02";
                    string crc = "";
                    byte[] packageNoBytes;
                    string pkgNo = "";
                    string tail = "EE";
                    string frame = "";
                    int headInt = Convert.ToByte(head, 16);
                    int orderInt = Convert.ToByte(order, 16);
                    int cmdLenInt = Convert.ToByte(cmdLen, 16);
                    // Each missing package gets the frame AA D4 02, then the package number as
                    // four hex digits, then a checksum byte and EE. Example for package 5:
                    // 0xAA+0xD4+0x02 = 384, plus bytes 0 and 5 = 389 = 0x185, low byte 85, frame
                    // AAD402000585EE.
                    for (uint i = 0; i < packageCount; i++)
                    {
                        if (!dlSuccessPackageNoList.Contains((int)i))
                        {
                            int cumulativeAdditionResult = headInt + orderInt + cmdLenInt;
                            pkgNo = i.ToString("X").PadLeft(4, '0');
                            // On little-endian machines byte 0 is the low byte and byte 1 the high
                            // byte of the package number, which match the two bytes written in
                            // pkgNo.
                            packageNoBytes = BitConverter.GetBytes(i);
                            cumulativeAdditionResult = cumulativeAdditionResult + packageNoBytes[1] + packageNoBytes[0];
                            crc = (cumulativeAdditionResult & 0xFF).ToString("X2");
                            frame = head + order + cmdLen + pkgNo + crc + tail;
                            byte[] bCommand = Common.StringHelper.strToHexBytes(frame);
                            device.write(bCommand);
                            // The 30 ms pause paces the frames, so a tick with many missing
                            // packages takes about 30 ms per frame.
                            System.Threading.Thread.Sleep(30);
                        }
                    }
                }
                else
                {
                    // Once every package is received, the retry timer stops and the progress
                    // counter is reset for the next download.
                    timer4.Enabled = false;
                    tempDownLoadSuccessCount = 0;
                }
            }
        }

        private void uiComboBox2_SelectedValueChanged(object sender, EventArgs e)
        {
            if (uiComboBox2.SelectedItem == null)
                return;
            if (baseModel == null)
                return;
            if (string.IsNullOrEmpty(uiDatetimePicker1.Text))
                return;

            string strTimeZoneValue = uiComboBox2.SelectedValue.ToString();
            // The selected value is read as a hex byte code for the time zone.
            int intTimeZone = Convert.ToByte(strTimeZoneValue, 16);//new selected time zone

            float hours = 0;
            // Codes below 30 decode as positive: high nibble times 0.5 plus low nibble. For
            // example, "18" is 24, which gives 0.5 + 8 = 8.5. Other codes decode as negative: odd
            // high nibble gives -0.5, minus the low nibble. For example, "95" gives -5.5.
            if (intTimeZone < 30)
                hours = Convert.ToSingle(((intTimeZone & 0xF0) / 16 * 0.5)) + (intTimeZone & 0x0F);
            else
                hours = Convert.ToSingle((((intTimeZone & 0xF0) / 16) % 2 * 0.5 * -1)) - (intTimeZone & 0x0F);

            float oldHours = 0;
            if (oldIntTimeZone < 30)
                oldHours = Convert.ToSingle(((oldIntTimeZone & 0xF0) / 16 * 0.5)) + (oldIntTimeZone & 0x0F);
            else
                oldHours = Convert.ToSingle((((oldIntTimeZone & 0xF0) / 16) % 2 * 0.5 * -1)) - (oldIntTimeZone & 0x0F);

            DateTime pickerTime = DateTime.MinValue;
            // The picker text is parsed in the standard format and then switched back to
            // currDateFormat for display.
            uiDatetimePicker1.DateFormat = FMain.standardDateTimeFormat;
            // If parsing fails, pickerTime is DateTime.MinValue.
            DateTime.TryParseExact(uiDatetimePicker1.Text, FMain.standardDateTimeFormat, null, System.Globalization.DateTimeStyles.None, out pickerTime);
            uiDatetimePicker1.DateFormat = currDateFormat;
            // The time moves by the new offset minus the old one. Going from 8 to 8.5 calls
            // AddHours(0.5).
            uiDatetimePicker1.Text = pickerTime.AddHours(-1 * (oldHours - hours)).ToString(currDateFormat);
            // Stored so that the next change is measured from this zone; the first change uses
            // whatever oldIntTimeZone held before.
            oldIntTimeZone = intTimeZone;
        }

        private void uiRichTextBox1_KeyUp(object sender, KeyEventArgs e)
        {
            // Arrow keys are ignored so that moving the caret does not rewrite the text.
            if (e.KeyCode == System.Windows.Forms.Keys.Left || e.KeyCode == System.Windows.Forms.Keys.Right || e.KeyCode == System.Windows.Forms.Keys.Up || e.KeyCode == System.Windows.Forms.Keys.Down)
            {
                return;
            }

            string currDesc = uiRichTextBox1.Text.Trim();

            // Characters that HasChinese detects are removed one at a time, and the rest keep
            // their order.
            if (Common.StringHelper.HasChinese(currDesc))
            {
                string tempDesc = "";
                foreach (var item in currDesc)
                {
                    if (!Common.StringHelper.HasChinese(item.ToString()))
                    {
                        tempDesc += item.ToString();
                    }
                }
                uiRichTextBox1.Text = tempDesc;
            }

            currDesc = uiRichTextBox1.Text.Trim();
            // The trimmed text is capped at 50 characters.
            if (currDesc.Length > 50)
            {
                currDesc = currDesc.Substring(0, 50);
                uiRichTextBox1.Text = (currDesc);
            }

            // Assigning Text moves the caret, so it is put back at the end.
            uiRichTextBox1.Select(uiRichTextBox1.TextLength, 0);
        }

        private void timer5_Tick(object sender, EventArgs e)
        {
            bool canClose = true;
            // Only the first empty slot of executeCommandArray is resent per tick. Slots 0 to 3
            // resend the matching commandArray entry, and any later slot resends downloadCommand.
            for (int i = 0; i < executeCommandArray.Length; i++)
            {
                if (string.IsNullOrEmpty(executeCommandArray[i]))
                {
                    canClose = false;

                    if (i < 4)
                        device.write(Common.StringHelper.strToHexBytes(commandArray[i]));
                    else
                        device.write(Common.StringHelper.strToHexBytes(downloadCommand));

                    break;
                }
            }
            // The timer stops only when every slot has content.
            if (canClose)
            {
                timer5.Enabled = false;
            }
        }

        private void uiComboBox14_SelectedValueChanged(object sender, EventArgs e)
        {
            if (uiComboBox14.SelectedItem == null)
                return;
            string sel = uiComboBox14.SelectedValue.ToString();
            // Mode "1" fills uiTextBox4 with the display text for baseModel.CollectionType from
            // the current language's CollectionType items; any other mode clears it.
            if (sel == "1")//固定时间长度模式
                uiTextBox4.Text = App_Code.ControlsHelper.GetTxt(baseModel.CollectionType.ToString(), App_Code.ControlsHelper.GetControlItems(FMain.CurrLanguage, "CollectionType"));
            else
                uiTextBox4.Text = "";
        }

        protected override void Dispose(bool disposing)
        {
            // The designer's components container is disposed only on an explicit Dispose, before
            // the base page releases its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
