/*
 * Parses answers from the logger and writes its settings back. device_dataReceived drops the
 * report ID byte of each HID report, turns the rest into hex text and invokes ResultHandleAction
 * on the UI thread, which splits the frame. Replies E0 to E3 arrive in a chain: each fills
 * baseEnableModel, baseModel, the alarm list or the trip text, records itself in
 * executeCommandArray and writes the next entry of commandArray. After E3 checks the software
 * password, BindConfig starts the E4 record download. SaveBaseData builds the D1 frame with the
 * payload layout E1 is read with.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Models;
using System.Text;
using System.Windows.Forms;

namespace Sunny.UI.Demo
{
    public partial class IndexEn : UIPage
    {
        /// <summary>
        /// 处理设备应答
        /// </summary>
        public void ResultHandleAction(string message)
        {
            WriteLog("=>上位机  " + message);
            try
            {
                // Frame layout: byte 0 head, 1 command, 2 payload length n, 3..n+2 payload, n+3
                // checksum, n+4 tail. A frame shorter than n+5 bytes makes the index throw, which
                // the catch logs.
                byte[] bytes = Common.StringHelper.strToHexBytes(message);
                byte head = bytes[0];
                byte command = bytes[1];
                byte length = bytes[2];
                byte checkSum = bytes[length + 3];
                byte tail = bytes[length + 4];
                // The checksum covers head, command, length and payload, and only its low byte is
                // compared: bytes summing to 0x1A3 must carry checksum 0xA3.
                int sum = 0;
                for (int i = 0; i < length + 3; i++)
                {
                    sum += bytes[i];
                }

                // Frames of length 0 and 1 are acted on before head, tail and checksum are
                // compared.
                if (length == 0)
                {
                    //设备断开
                    if (command == 0xE5)
                    {
                        // E5 with no payload clears the page and every per-device field.
                        FMain.deviceConnected = false;
                        PageReset();
                        ParametersReset();
                    }
                    return;
                }

                if (length == 1)
                {
                    switch (command)
                    {
                        // For these one-byte answers only a payload of 0xBC goes on to the save or
                        // reset step; any other value is ignored.
                        case 0xE1:
                            if (bytes[3] == 0xBC)
                                SaveWarningData();
                            break;
                        case 0xE2:
                            if (bytes[3] == 0xBC)
                                SaveTripDesData();
                            break;
                        case 0xE3:
                            if (bytes[3] == 0xBC)
                            {
                                // The page and device state are cleared before the success dialog,
                                // so the form shows nothing read from the device afterwards.
                                PageReset();
                                ParametersReset();
                                uiComboBox15.SelectedItem = null;
                                pageIsLoaded = false;
                                base.ShowSuccessDialog(GetTips("msg49"), false);
                            }
                            break;
                    }
                    return;
                }

                // Frames with two or more payload bytes are dropped silently when the head is not
                // 0xAA, the tail is not 0xEE or the checksum differs.
                if (head != 0xAA || tail != 0xEE || checkSum != (sum & 0xFF))
                    return;

                switch (command)
                {
                    case 0xE0:
                        {
                            //设备能力
                            byte[] typeBytes = new byte[20];
                            // The device type is 20 ASCII bytes with the NUL padding removed.
                            Array.Copy(bytes, 3, typeBytes, 0, 20);
                            string deviceType = Encoding.ASCII.GetString(typeBytes);
                            baseEnableModel.DeviceType = deviceType.Replace("\0", "").Trim();
                            // Multi-byte fields here are big-endian: bytes 00 01 86 A0 give
                            // 100000.
                            baseEnableModel.MaxCapacity = (bytes[23] << 24) + (bytes[24] << 16) + (bytes[25] << 8) + bytes[26];
                            baseEnableModel.ExternalSensorEnable = bytes[27];
                            baseEnableModel.PauseFunEnable = bytes[28];
                            baseEnableModel.RepeatStartEnable = bytes[29];
                            baseEnableModel.TempReportEnable = bytes[30];
                            baseEnableModel.WarningCount = bytes[31];
                            baseEnableModel.SecondEnable = bytes[32];
                            // Nine marks of two bytes each sit at 33..50, low byte first: 10 02
                            // gives 0x0210 = 528 for Mark[0]. FF FF leaves that mark as it was.
                            for (int idx = 33; idx < 50; idx += 2)
                            {
                                if (bytes[idx + 1] == 0xFF && bytes[idx] == 0xFF)
                                    continue;
                                baseEnableModel.Mark[(idx - 33) / 2] = (bytes[idx + 1] << 8) + bytes[idx];
                            }
                            baseEnableModel.UseTimes = (bytes[51] << 8) + bytes[52];
                            // UseTimes is padded to three digits, e.g. 7 gives "007". E1 appends
                            // it to groupID, so E0 must be handled first.
                            groupIDTail = baseEnableModel.UseTimes.ToString().PadLeft(3, '0');
                            // Marks step 0 done and asks for the next answer; the chain continues
                            // in case E1.
                            executeCommandArray[0] = commandArray[0];
                            device.write(Common.StringHelper.strToHexBytes(commandArray[1]));
                            break;
                        }
                    case 0xE1:
                        {
                            //基本参数
                            string noPart1 = bytes[3].ToString().PadLeft(2, '0');
                            // DeviceNo shows byte 8 as its ASCII character, while groupIDHead uses
                            // its decimal value. Bytes 01 02 00 00 7B 41 give "010200123A" and
                            // "01020012365".
                            string noPart2 = bytes[4].ToString().PadLeft(2, '0');
                            string serialNo = ((bytes[5] << 16) + (bytes[6] << 8) + bytes[7]).ToString().PadLeft(5, '0');
                            string noSuffix = Encoding.ASCII.GetString(new byte[] { bytes[8] });
                            baseModel.DeviceNo = noPart1 + noPart2 + serialNo + noSuffix;
                            groupIDHead = noPart1 + noPart2 + serialNo + bytes[8].ToString();
                            // With tail "007" that example gives groupID 1020012365007; the
                            // leading zero is lost in the number.
                            groupID = Convert.ToInt64(groupIDHead + groupIDTail);
                            baseModel.WorkDays = (bytes[9] << 8) + bytes[10];
                            baseModel.RecordCount = (bytes[11] << 24) + (bytes[12] << 16) + (bytes[13] << 8) + bytes[14];
                            groupRecordCount = baseModel.RecordCount;
                            // Records come in packages of 14. 30 records give 30/14 = 2.14,
                            // rounded to 2.1 and up to 3; 28 records give exactly 2. Any remainder
                            // is at least 1/14, so rounding to one decimal never hides it.
                            packageCount = Math.Ceiling(Math.Round(groupRecordCount / 14d, 1));
                            baseModel.Interval = (bytes[15] << 8) + bytes[16];
                            baseModel.Delayed = (bytes[17] << 8) + bytes[18];
                            baseModel.TimeZone = bytes[19];
                            baseModel.AlarmChar = bytes[20];
                            // AlarmChar carries the signs of the two limits, which are sent as
                            // magnitudes: 0 both positive, 1 low negative, 2 high negative, any
                            // other value both negative. SaveBaseData encodes them the same way.
                            if (baseModel.AlarmChar == 0)
                            {
                                baseModel.AlarmHigh = bytes[21];
                                baseModel.AlarmLower = bytes[22];
                            }
                            else if (baseModel.AlarmChar == 1)
                            {
                                baseModel.AlarmHigh = bytes[21];
                                baseModel.AlarmLower = -bytes[22];
                            }
                            else if (baseModel.AlarmChar == 2)
                            {
                                baseModel.AlarmHigh = -bytes[21];
                                baseModel.AlarmLower = bytes[22];
                            }
                            else
                            {
                                baseModel.AlarmHigh = -bytes[21];
                                baseModel.AlarmLower = -bytes[22];
                            }
                            baseModel.ShutdownType = bytes[23];
                            baseModel.TemperatureUnit = bytes[24];
                            baseModel.CollectionType = bytes[25];
                            baseModel.TimeFormat = bytes[26];
                            baseModel.ReportFormat = bytes[27];
                            baseModel.Language = bytes[28];
                            baseModel.StartUpType = bytes[31];
                            baseModel.TempReport = bytes[32];
                            baseModel.PauseFunction = bytes[33];
                            baseModel.RepeatUse = bytes[34];
                            baseModel.SensorType = bytes[35];
                            baseModel.RemainingPower = bytes[36];

                            // Device dates are built as two-digit-year text from decimal bytes.
                            // They are used only if they parse in the program's date format with
                            // yy.
                            string dateFormat = FMain.standardDateTimeFormat.Replace("yyyy", "yy");
                            DateTime parsed;
                            DateTime now = DateTime.Now;
                            string deviceTime = BuildDeviceDateText(bytes, 37);
                            if (DateTime.TryParseExact(deviceTime, dateFormat, null, DateTimeStyles.None, out parsed))
                            {
                                baseModel.DeviceTime = deviceTime;
                            }
                            else
                            {
                                // An unparsable device clock is replaced by the PC clock moved
                                // into the device's zone: local +8 and device +5.5 give now − 2.5
                                // hours.
                                int localHours = System.TimeZone.CurrentTimeZone.GetUtcOffset(now).Hours;
                                float deviceHours = DecodeTimeZoneHours(baseModel.TimeZone);
                                baseModel.DeviceTime = now.AddHours(-1f * (localHours - deviceHours)).ToString(currDateFormat);
                            }

                            // A state of 0xFE skips the start time, leaving StartTime as baseModel
                            // already held it.
                            baseModel.DeviceState = bytes[43];
                            if (baseModel.DeviceState != 0xFE)
                            {
                                string startTime = BuildDeviceDateText(bytes, 44);
                                if (DateTime.TryParseExact(startTime, dateFormat, null, DateTimeStyles.None, out parsed))
                                {
                                    baseModel.StartTime = startTime;
                                }
                                else if (baseEnableModel.SecondEnable == 0)
                                {
                                    // Estimates the start by counting back from now. Interval
                                    // counts minutes here, so 100 records at 5 give 30000 s, 8 h
                                    // 20 min earlier.
                                    baseModel.StartTime = now.AddSeconds(baseModel.RecordCount * baseModel.Interval * 60 * -1).ToString(currDateFormat);
                                }
                                else
                                {
                                    // With SecondEnable set, Interval counts 10-second units,
                                    // which matches SaveBaseData dividing seconds by 10.
                                    baseModel.StartTime = now.AddSeconds(baseModel.RecordCount * baseModel.Interval * 10 * -1).ToString(currDateFormat);
                                }
                            }
                            // Step 1 done; the chain continues in case E2.
                            executeCommandArray[1] = commandArray[1];
                            device.write(Common.StringHelper.strToHexBytes(commandArray[2]));
                            break;
                        }
                    case 0xE2:
                        {
                            //报警设置和密码
                            List<Models.AlarmConfig> alarms = new List<Models.AlarmConfig>();
                            // Six alarm slots of five bytes start at offset 3; a slot whose first
                            // byte is 0xFF is unused.
                            for (int idx = 0; idx < 6; idx++)
                            {
                                int offset = 3 + idx * 5;
                                if (bytes[offset] == 0xFF)
                                    continue;
                                // The high nibble is the alarm type. In the low nibble, an odd
                                // value marks a high alarm, and values under 2 give RecordType 0,
                                // the set that SaveBaseData turns into limits.
                                int alarmType = bytes[offset] & 0xF0;
                                int alarmFlag = bytes[offset] & 0x0F;
                                // Thresholds are signed 16-bit tenths, truncated to whole units:
                                // FF 38 is -200, giving -20; 00 FA gives 25.
                                int threshold = unchecked((short)((bytes[offset + 1] << 8) + bytes[offset + 2])) / 10;
                                int alarmDelay = (bytes[offset + 3] << 8) + bytes[offset + 4];
                                alarms.Add(new Models.AlarmConfig()
                                {
                                    GroupID = groupID,
                                    Index = idx,
                                    IsHeighAlarm = alarmFlag % 2 == 1 ? 1 : 0,
                                    RecordType = alarmFlag < 2 ? 0 : 1,
                                    ThresholdValue = threshold,
                                    AlarmType = alarmType,
                                    AlarmDelay = alarmDelay
                                });
                            }
                            // An answer with every slot unused keeps the previous WarningSetList.
                            if (alarms.Count > 0)
                                WarningSetList = alarms;

                            // Bytes 33..40 and 41..48 each go to GetPasswordByByte.
                            byte[] softPasswordBytes = new byte[8];
                            Array.Copy(bytes, 33, softPasswordBytes, 0, 8);
                            GetPasswordByByte(softPasswordBytes);
                            byte[] docuPasswordBytes = new byte[8];
                            Array.Copy(bytes, 41, docuPasswordBytes, 0, 8);
                            GetPasswordByByte(docuPasswordBytes);
                            // Step 2 done; the chain continues in case E3.
                            executeCommandArray[2] = commandArray[2];
                            device.write(Common.StringHelper.strToHexBytes(commandArray[3]));
                            break;
                        }
                    case 0xE3:
                        {
                            //行程描述
                            byte[] descBytes = new byte[50];
                            Array.Copy(bytes, 3, descBytes, 0, 50);
                            // Decoded with the system's default code page, with NULs trimmed from
                            // both ends.
                            tripDescription = Encoding.Default.GetString(descBytes).Trim('\0');
                            executeCommandArray[3] = commandArray[3];
                            string tips = Common.LanguageHelper.GetTips("msg34");
                            // With no software password set, the chain goes straight on to
                            // BindConfig.
                            if (SoftPasswordSet != null && !string.IsNullOrEmpty(SoftPasswordSet.Value))
                            {
                                string password = "";
                                timer5.Enabled = false;
                                // Cancel, an empty entry or a wrong password each end the chain
                                // through Reset4Password without reaching BindConfig, so no
                                // records are downloaded.
                                if (!UIInputDialog.InputPasswordDialog(ref password, false, tips, UIStyle.Colorful, false, false))
                                {
                                    Reset4Password();
                                    return;
                                }
                                if (string.IsNullOrEmpty(password))
                                {
                                    base.ShowWarningTip(GetTips("msg51"), 1000, true);
                                    Reset4Password();
                                    return;
                                }
                                if (password != SoftPasswordSet.Value)
                                {
                                    base.ShowWarningTip(GetTips("msg19"), 1000, true);
                                    Reset4Password();
                                    return;
                                }
                            }
                            BindConfig();
                            break;
                        }
                    case 0xE4:
                        {
                            //记录数据包
                            if (string.IsNullOrEmpty(executeCommandArray[4]))
                                executeCommandArray[4] = downloadCommand;
                            int packageNo = (bytes[3] << 8) + bytes[4];
                            // A package already stored is ignored, so repeats from the device add
                            // no duplicate records.
                            if (dlSuccessPackageNoList.Contains(packageNo))
                                break;
                            // Each record is 4 bytes starting at offset 5, after the 2-byte
                            // package number: length 58 gives (58−2)/4 = 14 records.
                            for (int idx = 0; idx < (length - 2) / 4; idx++)
                            {
                                int offset = idx * 4;
                                bool noTemperature = bytes[offset + 6] == 0xFF && bytes[offset + 5] == 0xFF;
                                bool noHumidity = bytes[offset + 8] == 0xFF && bytes[offset + 7] == 0xFF;
                                // Skipped records still use up their idx, so IDs keep their slot
                                // within the package.
                                if ((baseModel.CollectionType == 0 || baseEnableModel.ExternalSensorEnable == 1) && noTemperature)
                                    continue;
                                if (baseModel.CollectionType == 1 && noHumidity)
                                    continue;
                                if (baseModel.CollectionType == 2 && noTemperature && noHumidity)
                                    continue;

                                // Temperature is little-endian tenths. When the top nibble of the
                                // high byte is F, the value is sign-extended: 38 FF gives -200,
                                // shown as -20.0.
                                byte sign = (bytes[offset + 6] & 0xF0) == 0xF0 ? (byte)0xFF : (byte)0x00;
                                int temperature = BitConverter.ToInt32(new byte[] { bytes[offset + 5], bytes[offset + 6], sign, sign }, 0);
                                // Humidity is unsigned little-endian tenths: BC 02 gives 700,
                                // shown as 70.0.
                                int humidity = BitConverter.ToInt32(new byte[] { bytes[offset + 7], bytes[offset + 8], 0, 0 }, 0);
                                FMain.newRecordList.Add(new Models.PackageRecordModel()
                                {
                                    ID = packageNo * 14 + idx,
                                    GroupID = groupID,
                                    PackageNo = packageNo,
                                    RecordIdx = idx,
                                    Temperature = (float)(temperature / 10d),
                                    Humidity = (float)(humidity / 10d)
                                });
                            }
                            // A package is marked only after its records are added; an exception
                            // midway leaves it unmarked.
                            dlSuccessPackageNoList.Add(packageNo);
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the parse, including from a short frame, is logged with the raw
                // hex and not rethrown.
                App_Code.LoggerAdvance.AddLog("=>上位机  " + message + " " + ex.Message, "Answer", "", true);
            }
        }

        /// <summary>
        /// 设备时间字节转为 yy-MM-dd HH:mm:ss
        /// </summary>
        private static string BuildDeviceDateText(byte[] bytes, int start)
        {
            // Each byte is written in decimal with two digits. A byte of 0xFF becomes "255", which
            // then fails the date parse.
            return bytes[start].ToString().PadLeft(2, '0') + "-" + bytes[start + 1].ToString().PadLeft(2, '0') + "-" + bytes[start + 2].ToString().PadLeft(2, '0')
                + " " + bytes[start + 3].ToString().PadLeft(2, '0') + ":" + bytes[start + 4].ToString().PadLeft(2, '0') + ":" + bytes[start + 5].ToString().PadLeft(2, '0');
        }

        /// <summary>
        /// 时区编码转为小时数
        /// </summary>
        private static float DecodeTimeZoneHours(int code)
        {
            // Codes below 30: the high nibble counts half hours and the low nibble hours, so 0x18
            // gives 8.5. Higher codes are negative, and an odd high nibble adds half an hour: 0xC5
            // gives -5 and 0xD1 gives -1.5.
            if (code < 30)
                return (float)((code & 0xF0) / 16 * 0.5) + (code & 0x0F);
            return (float)((code & 0xF0) / 16 % 2 * 0.5 * -1d) - (code & 0x0F);
        }

        private void Reset4Password()
        {
            pageIsLoaded = false;
            SetAllButtonEnabled(0);
        }

        private void BindConfig()
        {
            // Invoke runs the delegate on the UI thread and waits for it. When reached through
            // device_dataReceived this code is already on that thread, so the calls run in place.
            base.Invoke(new Action(BindCurrData));
            if (baseModel.RecordCount > 0)
            {
                base.Invoke(new Action(SendDownloadCommand));
            }
            else
            {
                // With no records, the download step counts as done at once.
                executeCommandArray[4] = downloadCommand;
                SetAllButtonEnabled(1);
            }
        }

        private void PageReset()
        {
            timer3.Enabled = false;
            // Controls are matched by name prefix; uiCheckBox8 keeps its state.
            foreach (Control control in ControlEx.GetAllControls(this))
            {
                if (control.Name.StartsWith("uiMarkLabel"))
                    control.Text = "";
                if (control.Name.StartsWith("uiComboBox"))
                    ((UIComboBox)control).SelectedItem = null;
                if (control.Name.StartsWith("uiTextBox"))
                    ((UITextBox)control).Text = "";
                if (control.Name.StartsWith("uiCheckBox") && control.Name != "uiCheckBox8")
                    ((UICheckBox)control).Checked = false;
                if (control.Name.StartsWith("uiRadioButton"))
                    ((UIRadioButton)control).Checked = false;
                if (control.Name.StartsWith("uiLabel"))
                {
                    // The label number is the name after "uiLabel". Labels 61 to 66 and 68 to 85
                    // are cleared; 67 and the rest keep their text.
                    int labelNo = int.Parse(control.Name.Substring(7));
                    if ((labelNo > 67 && labelNo < 86) || (labelNo > 60 && labelNo < 67))
                        ((UILabel)control).Text = "";
                }
            }
            uiComboBox1.SelectedItem = null;
            uiComboBox2.SelectedItem = null;
            uiComboBox3.SelectedItem = null;
            uiComboBox14.SelectedItem = null;
            uiComboBox11.SelectedItem = null;
            uiComboBox17.SelectedItem = null;
            uiComboBox18.SelectedItem = null;
            uiComboBox10.SelectedItem = null;
            uiComboBox15.SelectedItem = null;
            uiComboBox16.SelectedItem = null;
            uiDatetimePicker1.Text = "";
            uiDatetimePicker2.Text = "";
            uiRichTextBox1.Text = "";
            uiLabel6.Text = "N/A";
            uiLabel86.Text = "";
            uiBattery1.Power = 100;
            uiLabel60.Text = "N/A";
        }

        private void ParametersReset()
        {
            // Every per-device value is set to zero or replaced with a new object. The FMain lists
            // are new instances, so anything still holding the old lists keeps their contents.
            groupRecordCount = 0;
            packageCount = 0d;
            startDateTime = DateTime.Now;
            secondInterval = 0;
            groupID = 0L;
            groupIDHead = "";
            groupIDTail = "";
            baseEnableModel = new BaseEnableModel();
            baseModel = new BaseModel();
            WarningSetList = new List<Models.AlarmConfig>();
            SoftPasswordSet = null;
            DocuPasswordSet = null;
            tripDescription = string.Empty;
            FMain.newGroup = new Models.RecordGroup();
            FMain.newRecordList = new List<Models.PackageRecordModel>();
            dlSuccessPackageNoList = new List<int>();
            newRecordIsSave = false;
        }

        private void device_dataReceived(byte[] message)
        {
            // Byte 0 of the report, the report ID, is dropped, and the rest becomes upper-case hex
            // text.
            int count = message.Length - 1;
            // The 128-byte buffer holds the data bytes of a 65-byte report; the hex covers just
            // those count bytes.
            byte[] data = new byte[128];
            Array.Copy(message, 1, data, 0, count);
            StringBuilder hex = new StringBuilder();
            for (int i = 0; i < count; i++)
            {
                hex.Append(data[i].ToString("X2"));
            }
            // HIDDevice raises dataReceived on a background thread, so the handler is moved onto
            // the UI thread.
            base.Invoke(new Action<string>(ResultHandleAction), new object[] { hex.ToString().Trim() });
        }

        private void uiButton1_Click(object sender, EventArgs e)
        {
            if (!FMain.deviceConnected)
            {
                UIMessageBox.ShowWarning(GetTips("msg14"), false, false);
                return;
            }
            // CheckData returns "right" or else the warning text to show.
            string checkResult = CheckData();
            if (checkResult != "right")
            {
                UIMessageBox.ShowWarning(checkResult, false, false);
                return;
            }
            uiRichTextBox2.Text = "";
            if (UIMessageDialog.ShowMessageDialog(GetTips("msg24"), UILocalize.InfoTitle, true, base.Style, false, false))
            {
                SaveBaseData();
            }
        }

        /// <summary>
        /// 写入基本参数
        /// </summary>
        private void SaveBaseData()
        {
            string head = "AA";
            string command = "D1";
            string tail = "EE";
            string deviceNo = "FFFFFFFFFFFF";
            int workDays = int.Parse(uiTextBox11.Text.Trim());
            // Work days outside 1..400 are sent as 0x0190, which is 400; 30 gives "001E".
            string workDaysHex = workDays <= 400 && workDays >= 1 ? workDays.ToString("X").PadLeft(4, '0') : "0190";
            string recordCount = "FFFFFFFF";

            int interval;
            // The interval is in minutes, or with SecondEnable in 10-second units: 1 h 30 min 20 s
            // gives 5420 / 10 = 542.
            if (baseEnableModel.SecondEnable == 0)
                interval = Convert.ToInt32(uiComboBox11.SelectedValue) * 60 + Convert.ToInt32(uiComboBox15.SelectedValue);
            else
                interval = (Convert.ToInt32(uiComboBox11.SelectedValue) * 3600 + Convert.ToInt32(uiComboBox15.SelectedValue) * 60 + Convert.ToInt32(uiComboBox16.SelectedValue)) / 10;
            // BitConverter gives the low byte first; the payload writes [1] then [0], big-endian,
            // as E1 reads it.
            byte[] intervalBytes = BitConverter.GetBytes(interval);

            int delay;
            // Start mode "4" takes the delay from the two date pickers.
            if (uiComboBox10.SelectedValue.ToString() == "4")
            {
                // The pickers are switched to the standard format so Convert.ToDateTime can read
                // them, then set back to the display formats.
                uiDatetimePicker1.DateFormat = FMain.standardDateTimeFormat;
                uiDatetimePicker2.DateFormat = FMain.standardDateTimeFormat;
                TimeSpan span = Convert.ToDateTime(uiDatetimePicker2.Text) - Convert.ToDateTime(uiDatetimePicker1.Text);
                // The delay is whole minutes, with 30 seconds or more rounding up: 1 h 2 min 40 s
                // gives 63.
                delay = span.Days * 24 * 60 + span.Hours * 60 + span.Minutes + (span.Seconds < 30 ? 0 : 1);
                uiDatetimePicker1.DateFormat = currDateFormat;
                uiDatetimePicker2.DateFormat = currDateFormat.Replace(":ss", "");
            }
            else
            {
                delay = Convert.ToInt32(uiComboBox17.SelectedValue) * 60 + Convert.ToInt32(uiComboBox18.SelectedValue);
            }
            byte[] delayBytes = BitConverter.GetBytes(delay);

            // The zone code is the hex text of the selected value, e.g. "C5". It is sent as is and
            // also decoded to hours for the clock shift.
            string timeZone = uiComboBox2.SelectedValue.ToString();
            int localHours = System.TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now).Hours;
            float deviceHours = DecodeTimeZoneHours(Convert.ToByte(timeZone, 16));

            string alarmChar = "01";
            string alarmHigh = "FF";
            string alarmLow = "FF";
            // Only RecordType 0 alarms set the limits; Index 0..3 are high alarms, and 4 and up
            // are low alarms.
            List<Models.AlarmConfigBase> tempAlarms = GetCurrWarningSet().FindAll(w => w.RecordType == 0);
            if (tempAlarms.Count > 0)
            {
                // The lowest high threshold and the highest low threshold are used: highs 30 and
                // 25 give 25, and lows -5 and 2 give 2.
                List<Models.AlarmConfigBase> highAlarms = tempAlarms.FindAll(w => w.Index < 4).OrderBy(w => w.ThresholdValue).ToList();
                List<Models.AlarmConfigBase> lowAlarms = tempAlarms.FindAll(w => w.Index > 3).OrderByDescending(w => w.ThresholdValue).ToList();
                if (highAlarms.Count > 0 && lowAlarms.Count > 0)
                {
                    int high = highAlarms[0].ThresholdValue;
                    int low = lowAlarms[0].ThresholdValue;
                    // The signs become AlarmChar as E1 reads it back: high 25 with low -5 gives
                    // "01", "19", "05".
                    if (high >= 0 && low >= 0)
                        alarmChar = "00";
                    else if (high >= 0 && low < 0)
                        alarmChar = "01";
                    else if (high < 0 && low < 0)
                        alarmChar = "03";
                    else
                        alarmChar = "02";
                    alarmHigh = Math.Abs(high).ToString("X2");
                    alarmLow = Math.Abs(low).ToString("X2");
                }
                else if (highAlarms.Count > 0)
                {
                    int high = highAlarms[0].ThresholdValue;
                    // With high alarms only, the low limit stays FF.
                    alarmChar = high < 0 ? "03" : "01";
                    alarmHigh = Math.Abs(high).ToString("X2");
                }
                else if (lowAlarms.Count > 0)
                {
                    int low = lowAlarms[0].ThresholdValue;
                    // With low alarms only, a low of 0 keeps the default "01".
                    if (low > 0)
                        alarmChar = "00";
                    else if (low < 0)
                        alarmChar = "01";
                    alarmLow = Math.Abs(low).ToString("X2");
                }
            }

            string shutdownType = uiCheckBox7.Checked ? "01" : "02";
            string temperatureUnit = uiRadioButton7.Checked ? "00" : "01";
            string timeFormat = uiComboBox1.SelectedValue.ToString().PadLeft(2, '0');
            string reportFormat = uiComboBox3.SelectedValue.ToString().PadLeft(2, '0');
            string language = uiRadioButton9.Checked ? "00" : "01";
            string reserved = "FFFF";
            string startUpType = uiComboBox10.SelectedValue.ToString().PadLeft(2, '0');
            string tempReport = uiRadioButton6.Checked ? "00" : "01";
            string pauseFunction = uiRadioButton1.Checked ? "01" : "00";
            string repeatUse = uiRadioButton3.Checked ? "01" : "00";
            string sensorType = uiComboBox14.SelectedValue.ToString().PadLeft(2, '0');
            string collectionType = baseModel.CollectionType.ToString().PadLeft(2, '0');
            // The collection type is forced to 0 for an external sensor with type 02, or when
            // ExternalSensorEnable is 17.
            if ((baseEnableModel.ExternalSensorEnable == 1 && sensorType == "02") || baseEnableModel.ExternalSensorEnable == 17)
                collectionType = "00";
            string power = "FF";

            // The PC clock is moved into the device's zone, the reverse of what E1 does.
            DateTime deviceNow = localHours == deviceHours ? DateTime.Now : DateTime.Now.AddHours(-1f * (localHours - deviceHours));

            // Payload offsets match the E1 parse from byte 3: device number 3..8, work days 9..10,
            // record count 11..14, interval 15..16, delay 17..18, zone 19, alarm sign and limits
            // 20..22, and so on to the clock at 37..42. Clock fields are written as the hex of
            // their decimal values, so 25 is sent as 19, which E1 reads back as decimal 25.
            string payload = deviceNo + workDaysHex + recordCount
                + intervalBytes[1].ToString("X2") + intervalBytes[0].ToString("X2")
                + delayBytes[1].ToString("X2") + delayBytes[0].ToString("X2")
                + timeZone + alarmChar + alarmHigh + alarmLow + shutdownType + temperatureUnit + collectionType
                + timeFormat + reportFormat + language + reserved + startUpType + tempReport + pauseFunction + repeatUse + sensorType + power
                + (deviceNow.Year % 100).ToString("X2") + deviceNow.Month.ToString("X2") + deviceNow.Day.ToString("X2")
                + deviceNow.Hour.ToString("X2") + deviceNow.Minute.ToString("X2") + deviceNow.Second.ToString("X2")
                + "FF";
            // The length is the payload in bytes: 41, shown as "29", when every field has its
            // expected width.
            string frame = head + command + (payload.Length / 2).ToString("X2") + payload;

            int sum = 0;
            foreach (byte b in Common.StringHelper.strToHexBytes(frame))
            {
                sum += b;
            }
            // The checksum is the low byte of the sum over head, command, length and payload, the
            // same check the parser makes.
            string order = frame + (sum & 0xFF).ToString("X2") + tail;
            WriteLog("=>设备  " + order);
            device.write(Common.StringHelper.strToHexBytes(order));
        }
    }
}
