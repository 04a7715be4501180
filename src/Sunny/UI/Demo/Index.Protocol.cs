/*
 * Decodes the logger's reply frames and builds the frame that writes its settings.
 * device_dataReceived turns each raw message into hex text and hands it on the UI thread to
 * ResultHandleAction. ResultHandleAction splits the frame by its length byte: zero- and one-byte
 * frames are acknowledgements, and longer frames are read only when the head, end and checksum
 * match. The read replies form a chain, E0 to E1 to E2 to E3. Each step records its command in
 * executeCommandArray and writes the next one from commandArray; E3 then binds the page and may
 * start the E4 download, whose packets fill the shared FMain record lists. PageReset and
 * ParametersReset clear the controls and state after a disconnect or a successful write, and
 * SaveBaseData sends the D1 configuration frame built from the controls.
 */
using App_Code;
using Common;
using Models;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Sunny.UI.Demo
{
    public partial class Index : UIPage
    {
        /// <summary>
        /// Frame layout: [0] head, [1] function code, [2] payload length n, then n payload bytes,
        /// [n+3] checksum, [n+4] end flag. A frame shorter than its length byte claims throws
        /// IndexOutOfRangeException, which the catch at the bottom logs.
        /// </summary>
        public void ResultHandleAction(string message)
        {
            // Logged before any parsing, so a message that later fails to parse is still in the
            // log.
            WriteLog(message);
            try
            {
                // The hex text built by device_dataReceived is turned back into bytes here.
                byte[] recData = StringHelper.strToHexBytes(message);
                byte head1 = recData[0];
                byte head2 = recData[1];
                byte lenFlag = recData[2];
                // These positions move with the length byte: for lenFlag 1 the checksum is at [4]
                // and the end flag at [5].
                byte checkCode = recData[(int)lenFlag + 3];
                byte endflag = recData[(int)lenFlag + 4];
                // Sums the head, code, length and payload bytes, that is bytes 0 to lenFlag+2, and
                // only the low byte is compared later. For AA E1 01 BC: 170+225+1+188 = 584 =
                // 0x248, so the expected checksum is 0x48.
                int checkValue = 0;
                for (int i = 0; i < recData[2] + 3; i++)
                {
                    checkValue += recData[i];
                }
                // Zero- and one-byte frames are handled without checking the head, end flag or
                // checksum.
                if (lenFlag == 0x00)
                {
                    switch (head2)
                    {
                        case 0xE0:
                            break;

                        case 0xE1:
                            break;

                        case 0xE2:
                            break;

                        case 0xE3:
                            break;

                        // E5 with no payload is treated as the device going away: the connected
                        // flag drops, and both the controls and the held device state are cleared.
                        case 0xE5:
                            FMain.deviceConnected = false;
                            PageReset();
                            ParametersReset();
                            break;
                    }
                }
                else if (lenFlag == 1)
                {
                    // For one-byte frames, recData[3] is the status of an earlier write, and only
                    // 0xBC leads to any action.
                    switch (head2)
                    {
                        case 0xE0:
                            break;

                        case 0xE1:
                            // Only a successful alarm-setting write saves the warning data
                            // locally; any other status is ignored.
                            int warningStatus = recData[3];
                            if (warningStatus == 0xBC)
                            {
                                // 写报警设置成功
                                SaveWarningData();
                            }
                            break;

                        case 0xE2:
                            // Only a successful description write saves the trip description
                            // locally.
                            int descriptionstatus = recData[3];
                            if (descriptionstatus == 0xBC)
                            {
                                // 写出险描述成功
                                SaveTripDesData();
                            }
                            break;

                        case 0xE3:
                            // A successful configuration write clears the page the same way a
                            // disconnect does and then reports success.
                            int writeConfigStatus = recData[3];
                            if (writeConfigStatus == 0xBC)
                            {
                                // 值：0xbc,成功；0xbd,断电
                                PageReset();
                                ParametersReset();
                                uiComboBox15.SelectedItem = null;
                                pageIsLoaded = false;
                                ShowSuccessDialog(GetTips("msg49"));
                            }
                            break;
                    }
                }//校验成功 才会读取数据
                else if (head1 == 0xAA && endflag == 0xEE && checkCode == (checkValue & 0xFF))
                {
                    // Frames of two or more payload bytes reach here only if the head is 0xAA, the
                    // end is 0xEE and the checksum matches. Any other frame is dropped without a
                    // log entry.
                    switch (head2)
                    {
                        case 0xE0:
                            // E0 is the capability reply: bytes 3 to 22 hold an ASCII type name
                            // padded with NULs, and bytes 23 to 26 hold a big-endian capacity.
                            byte[] deviceTypeBytes = new byte[20];
                            Array.Copy(recData, 3, deviceTypeBytes, 0, 20);
                            string deviceType = Encoding.ASCII.GetString(deviceTypeBytes);
                            // Big-endian: bytes 00 00 27 10 give 10000.
                            int maxCapacity = (recData[23] << 24) + (recData[24] << 16) + (recData[25] << 8) + recData[26];

                            // The NUL padding is removed before the type is stored and used in the
                            // audit text.
                            baseEnableModel.DeviceType = deviceType.Replace("\0", "").Trim();
                            baseEnableModel.MaxCapacity = maxCapacity;
                            baseEnableModel.ExternalSensorEnable = recData[27];
                            baseEnableModel.PauseFunEnable = recData[28];
                            baseEnableModel.RepeatStartEnable = recData[29];
                            baseEnableModel.TempReportEnable = recData[30];
                            baseEnableModel.WarningCount = recData[31];
                            baseEnableModel.SecondEnable = recData[32];
                            // There are nine little-endian marks at bytes 33 to 50, i = 33, 35 …
                            // 49, stored at index (i-33)/2 = 0..8. Bytes 34 12 at i = 35 give
                            // Mark[1] = 0x1234. An FF FF pair leaves that slot as it was.
                            for (int i = 33; i < 50; i += 2)
                            {
                                if (recData[i + 1] == 0xFF && recData[i] == 0xFF)
                                {
                                    continue;
                                }
                                baseEnableModel.Mark[(i - 33) / 2] = (recData[i + 1] << 8) + recData[i];
                            }
                            // The use count is big-endian in bytes 51 and 52. Its decimal text,
                            // left-padded to three digits (7 becomes "007"), becomes the tail of
                            // the group ID, which E1 needs, so E0 must be handled first.
                            baseEnableModel.UseTimes = (recData[51] << 8) + recData[52];
                            groupIDTail = baseEnableModel.UseTimes.ToString().PadLeft(3, '0');

                            // Records the command this reply answers and asks for the next step of
                            // the chain.
                            executeCommandArray[0] = commandArray[0];
                            device.write(StringHelper.strToHexBytes(commandArray[1]));
                            break;

                        case 0xE1:
                            // 设备序号
                            string deviceNoPart1 = recData[3].ToString().PadLeft(2, '0');
                            // The device number is built from two two-digit parts, a 24-bit number
                            // padded to five digits, and one ASCII letter.
                            string deviceNoPart2 = recData[4].ToString().PadLeft(2, '0');
                            string deviceNoNumber = (recData[5] << 16 | recData[6] << 8 | recData[7]).ToString().PadLeft(5, '0');
                            string deviceNoLetter = Encoding.ASCII.GetString(new byte[1] { recData[8] });
                            baseModel.DeviceNo = deviceNoPart1 + deviceNoPart2 + deviceNoNumber + deviceNoLetter;
                            // The group ID head uses the letter's byte value rather than its
                            // character, so the result stays all digits for Convert.ToInt64. For
                            // parts 01 02, number 42 and 'A' (65), the head is "010200042" plus
                            // "65"; with tail "007" the group ID is 1020004265007.
                            groupIDHead = deviceNoPart1 + deviceNoPart2 + deviceNoNumber + recData[8].ToString();
                            groupID = Convert.ToInt64(groupIDHead + groupIDTail);

                            // 工作天数
                            int workDay = (recData[9] << 8) + recData[10];
                            baseModel.WorkDays = workDay;

                            // 记录数
                            baseModel.RecordCount = (recData[11] << 24) + (recData[12] << 16) + (recData[13] << 8) + recData[14];
                            groupRecordCount = baseModel.RecordCount;
                            // Rounding to one decimal and then taking the ceiling gives
                            // ceil(records/14) for whole counts, matching the 14 records per
                            // package that E4 uses. For 30 records, 2.142 rounds to 2.1, so 3
                            // packages.
                            packageCount = Math.Ceiling(Math.Round(groupRecordCount / 14.000, 1));

                            // 记录间隔
                            baseModel.Interval = (recData[15] << 8) + recData[16];

                            // 采集延时
                            baseModel.Delayed = (recData[17] << 8) + recData[18];

                            // 时区
                            baseModel.TimeZone = recData[19];

                            // 报警参数
                            baseModel.AlarmChar = recData[20];
                            // AlarmChar carries the signs of the two one-byte limits: 0 both
                            // positive, 1 lower negative, 2 high negative, any other value both
                            // negative. For AlarmChar 1 with bytes 08 02, the limits are high 8
                            // and low -2. SaveBaseData encodes its warningType with the same
                            // codes.
                            if (baseModel.AlarmChar == 0)
                            {
                                baseModel.AlarmHigh = recData[21];
                                baseModel.AlarmLower = recData[22];
                            }
                            else if (baseModel.AlarmChar == 1)
                            {
                                baseModel.AlarmHigh = recData[21];
                                baseModel.AlarmLower = recData[22] * -1;
                            }
                            else if (baseModel.AlarmChar == 2)
                            {
                                baseModel.AlarmHigh = recData[21] * -1;
                                baseModel.AlarmLower = recData[22];
                            }
                            else
                            {
                                baseModel.AlarmHigh = recData[21] * -1;
                                baseModel.AlarmLower = recData[22] * -1;
                            }

                            // 关机方式
                            baseModel.ShutdownType = recData[23];

                            // 温度单位
                            baseModel.TemperatureUnit = recData[24];

                            // 采样模式
                            baseModel.CollectionType = recData[25];

                            // 时间格式
                            baseModel.TimeFormat = recData[26];

                            // 报表格式
                            baseModel.ReportFormat = recData[27];

                            // 语言
                            baseModel.Language = recData[28];

                            // 启动方式 0：定时启动；  1：立即启动；  2：磁启动；  3：按键启动
                            baseModel.StartUpType = recData[31];

                            // 温度报告
                            baseModel.TempReport = recData[32];

                            // 暂停功能
                            baseModel.PauseFunction = recData[33];

                            // 重复使用
                            baseModel.RepeatUse = recData[34];

                            // 1-内置传感器  2-外置温度传感器  3-外置温度&湿度传感器
                            baseModel.SensorType = recData[35];

                            // RTC剩余电量
                            baseModel.RemainingPower = recData[36];

                            // 设备时间
                            string deviceYear = recData[37].ToString().PadLeft(2, '0');
                            // The time bytes are binary values, so their decimal text is the
                            // calendar field: byte 0x19 reads as day 25.
                            string deviceMonth = recData[38].ToString().PadLeft(2, '0');
                            string deviceDay = recData[39].ToString().PadLeft(2, '0');
                            string deviceHour = recData[40].ToString().PadLeft(2, '0');
                            string deviceMinute = recData[41].ToString().PadLeft(2, '0');
                            string deviceSecond = recData[42].ToString().PadLeft(2, '0');
                            // The device clock is trusted only within five days of the current
                            // time in its time zone, which is UTC shifted by the zone's offset in
                            // hours.
                            DateTime zeroTimeZone = DateTime.UtcNow;
                            int currTimeZone = baseModel.TimeZone;
                            DateTime tempTime = DateTime.MinValue;
                            float hoursByTimeZone = GetHoursByTimeZone(currTimeZone);
                            DateTime currTimeZoneTime = zeroTimeZone.AddHours(hoursByTimeZone);
                            DateTime tempDeviceTime = DateTime.MinValue;
                            // If the date doesn't parse, tempDeviceTime stays DateTime.MinValue,
                            // falls outside the window, and the computed local time is used
                            // instead.
                            DateTime.TryParseExact(deviceYear + deviceMonth + deviceDay, "yyMMdd", null, DateTimeStyles.None, out tempDeviceTime);
                            if (currTimeZoneTime.AddDays(-5) < tempDeviceTime && tempDeviceTime < currTimeZoneTime.AddDays(5))
                            {
                                string temp = deviceYear + "-" + deviceMonth + "-" + deviceDay + " " + deviceHour + ":" + deviceMinute + ":" + deviceSecond;
                                // Format "yy-MM-dd HH:mm:ss". If a field is out of range, for
                                // example hour 25, DeviceTime keeps whatever it held before.
                                if (DateTime.TryParseExact(temp, FMain.standardDateTimeFormat.Replace("yyyy", "yy"), null, DateTimeStyles.None, out tempTime))
                                    baseModel.DeviceTime = temp;
                            }
                            else
                            {
                                baseModel.DeviceTime = currTimeZoneTime.ToString(FMain.standardDateTimeFormat.Replace("yyyy", "yy"));
                            }

                            // 设备状态
                            baseModel.DeviceState = recData[43];
                            // When DeviceState is 0xFE, bytes 44 to 49 are not read and StartTime
                            // is left unchanged.
                            if (baseModel.DeviceState != 0xFE)
                            {
                                // 启动时间
                                string startYear = recData[44].ToString().PadLeft(2, '0');
                                string startMonth = recData[45].ToString().PadLeft(2, '0');
                                string startDay = recData[46].ToString().PadLeft(2, '0');
                                string startHour = recData[47].ToString().PadLeft(2, '0');
                                string startMinute = recData[48].ToString().PadLeft(2, '0');
                                string startSecond = recData[49].ToString().PadLeft(2, '0');
                                string startTime = startYear + "-" + startMonth + "-" + startDay + " " + startHour + ":" + startMinute + ":" + startSecond;
                                // A start time that doesn't parse is estimated backwards from now,
                                // as records × interval. Without SecondEnable each interval unit
                                // is a minute: 100 records at 5 give 30000 s, that is 8 h 20 min
                                // earlier.
                                if (DateTime.TryParseExact(startTime, FMain.standardDateTimeFormat.Replace("yyyy", "yy"), null, DateTimeStyles.None, out tempTime))
                                {
                                    baseModel.StartTime = startTime;
                                }
                                else
                                {
                                    if (baseEnableModel.SecondEnable == 0)
                                    {
                                        baseModel.StartTime = currTimeZoneTime.AddSeconds(baseModel.RecordCount * baseModel.Interval * 60 * -1).ToString(FMain.standardDateTimeFormat.Replace("yyyy", "yy"));
                                    }
                                    else
                                    {
                                        // With SecondEnable set, each interval unit is 10 seconds,
                                        // as the page reads and writes it.
                                        baseModel.StartTime = currTimeZoneTime.AddSeconds(baseModel.RecordCount * baseModel.Interval * 10 * -1).ToString(FMain.standardDateTimeFormat.Replace("yyyy", "yy"));
                                    }
                                }
                            }

                            // In FDA mode each connection is audited. The {dmodel} and {dno}
                            // placeholders of the language's template are filled with the type
                            // from E0 and the number just decoded.
                            if (FMain.FDASwitch)
                            {
                                string UserID = DataCache.GetCache("CurrUserID").ToString();
                                UserOperate operate = LogHelper.GetAOperate((int)SType.OperateLogType.DeviceConnected, FMain.CurrLanguage);
                                string Detail = operate.detail.Replace("{dmodel}", baseEnableModel.DeviceType).Replace("{dno}", baseModel.DeviceNo);
                                Log log = new Log()
                                {
                                    UserID = UserID,
                                    Operate = operate.type,
                                    Detail = Detail,
                                    Level = 1
                                };
                                LogHelper.AddALog(log);
                            }

                            // Second link of the chain: this reply is marked done and the next
                            // request is written.
                            executeCommandArray[1] = commandArray[1];
                            device.write(StringHelper.strToHexBytes(commandArray[2]));
                            break;

                        case 0xE2:
                            // Six alarm slots of five bytes each start at byte 3. Each holds a
                            // type byte (high nibble alarm type, low nibble kind), a signed
                            // big-endian threshold in tenths, and a big-endian delay. A type byte
                            // of 0xFF marks an empty slot.
                            List<AlarmConfig> warningList = new List<AlarmConfig>();
                            for (int i = 0; i < 6; i++)
                            {
                                if (recData[3 + i * 5] == 0xFF)
                                {
                                    continue;
                                }
                                int warningType = recData[3 + i * 5] & 0xF0;
                                int temHumType = recData[3 + i * 5] & 0x0F;
                                // Parsing four hex digits as Int16 keeps the sign, so FF 9C gives
                                // -100. ThresholdValue then divides by 10 in integer arithmetic,
                                // truncating toward zero: -105 becomes -10.
                                int valueConvert = Convert.ToInt16(recData[4 + i * 5].ToString("X2") + recData[5 + i * 5].ToString("X2"), 16);
                                int alarmDelay = (recData[6 + i * 5] << 8) + recData[7 + i * 5];
                                // An odd low nibble marks a high alarm, and a nibble below 2 means
                                // record type 0. Example: slot 11 00 FA 00 3C gives type 0x10, a
                                // high alarm of record type 0, threshold 25 and delay 60.
                                int isHeighAlarm = temHumType % 2 == 1 ? 1 : 0;
                                int recordType = temHumType < 2 ? 0 : 1;

                                warningList.Add(new AlarmConfig
                                {
                                    GroupID = groupID,
                                    Index = i,
                                    IsHeighAlarm = isHeighAlarm,
                                    RecordType = recordType,
                                    ThresholdValue = valueConvert / 10,
                                    AlarmType = warningType,
                                    AlarmDelay = alarmDelay
                                }
                                );
                            }
                            // When all six slots are empty, the previous WarningSetList is kept
                            // rather than emptied.
                            if (warningList.Count > 0)
                                WarningSetList = warningList;

                            // After the 30 bytes of alarm slots come two 8-byte fields, at bytes
                            // 33 to 40 and 41 to 48, and each is handed to GetPasswordByByte.
                            byte[] soft = new byte[8];
                            Array.Copy(recData, 33, soft, 0, 8);
                            GetPasswordByByte(soft);

                            byte[] docu = new byte[8];
                            Array.Copy(recData, 41, docu, 0, 8);
                            GetPasswordByByte(docu);

                            executeCommandArray[2] = commandArray[2];
                            device.write(StringHelper.strToHexBytes(commandArray[3]));
                            break;

                        case 0xE3:
                            // The 50-byte description is decoded with the platform's default
                            // encoding, and its NUL padding is trimmed from both ends.
                            byte[] descriptionArray = new byte[50];
                            Array.Copy(recData, 3, descriptionArray, 0, 50);
                            string description = Encoding.Default.GetString(descriptionArray);
                            tripDescription = description.Trim('\0');

                            executeCommandArray[3] = commandArray[3];
                            string desc = Common.LanguageHelper.GetTips("msg34");
                            // When a software password is set, timer5 is stopped and the user must
                            // enter the password before anything is bound. Cancelling, an empty
                            // entry or a wrong entry all call Reset4Password and return without
                            // binding or downloading.
                            if (SoftPasswordSet != null && !string.IsNullOrEmpty(SoftPasswordSet.Value))
                            {
                                string pwd = "";
                                timer5.Enabled = false;
                                if (UIInputDialog.InputPasswordDialog(ref pwd, false, desc))
                                {
                                    if (string.IsNullOrEmpty(pwd))
                                    {
                                        ShowWarningTip(GetTips("msg51"), 1000);
                                        Reset4Password();
                                        return;
                                    }
                                    else if (pwd != SoftPasswordSet.Value)
                                    {
                                        ShowWarningTip(GetTips("msg19"), 1000);
                                        Reset4Password();
                                        return;
                                    }
                                    else
                                    {
                                        BindConfig();
                                    }
                                }
                                else
                                {
                                    Reset4Password();
                                    return;
                                }
                            }
                            else
                            {
                                BindConfig();
                            }
                            break;

                        case 0xE4:
                            // The download command is recorded on the first packet only.
                            if (string.IsNullOrEmpty(executeCommandArray[4]))
                                executeCommandArray[4] = downloadCommand;

                            // E4 is one download package. Its number is big-endian in bytes 3 and
                            // 4, followed by (length-2)/4 records of four bytes from byte 5. A
                            // length of 58 gives 14 records.
                            int packageNo = (recData[3] << 8) + recData[4];
                            // A package number already stored is not added again, so a repeated
                            // package adds no duplicate records; the progress text is still
                            // recalculated.
                            if (!dlSuccessPackageNoList.Contains(packageNo))
                            {
                                for (int i = 0; i < (recData[2] - 2) / 4; i++)
                                {
                                    int humValue = recData[i * 4 + 6];
                                    int humValueSec = recData[i * 4 + 5];
                                    int temValue = recData[i * 4 + 8];
                                    int temValueSec = recData[i * 4 + 7];
                                    // Empty records are skipped by checking FF FF pairs: bytes 5
                                    // and 6 for collection type 0 or external sensor 1, bytes 7
                                    // and 8 for type 1, and all four bytes for type 2.
                                    if (((baseModel.CollectionType == 0 || baseEnableModel.ExternalSensorEnable == 1) && humValue == 255 && humValueSec == 255))
                                    {
                                        continue;
                                    }
                                    else if (baseModel.CollectionType == 1 && temValue == 255 && temValueSec == 255)
                                    {
                                        continue;
                                    }
                                    else if (baseModel.CollectionType == 2 && humValue == 255 && humValueSec == 255 && temValue == 255 && temValueSec == 255)
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        // On little-endian machines, bytes 5 and 6 are the
                                        // temperature and bytes 7 and 8 the humidity, both in
                                        // tenths: 2C 01 gives 30.0 and 9C FF gives -10.0.
                                        byte[] b = new byte[] { recData[i * 4 + 5], recData[i * 4 + 6] };
                                        short temp = BitConverter.ToInt16(b, 0);
                                        byte[] b2 = new byte[] { recData[i * 4 + 7], recData[i * 4 + 8] };
                                        int hum = BitConverter.ToInt16(b2, 0);

                                        // The ID packageNo*14 + i gives each record its own
                                        // number, for example package 3, record 5 gives 47. The
                                        // two lists get separate objects with equal values, so
                                        // changing an item in one list leaves the other unchanged.
                                        FMain.newRecordList.Add(new PackageRecordModel()
                                        {
                                            ID = packageNo * 14 + i,
                                            GroupID = groupID,
                                            PackageNo = packageNo,
                                            RecordIdx = i,
                                            Temperature = (float)(temp / 10.0000),
                                            Humidity = (float)(hum / 10.0000),
                                        });
                                        FMain.newRecordListBase.Add(new PackageRecordModel()
                                        {
                                            ID = packageNo * 14 + i,
                                            GroupID = groupID,
                                            PackageNo = packageNo,
                                            RecordIdx = i,
                                            Temperature = (float)(temp / 10.0000),
                                            Humidity = (float)(hum / 10.0000),
                                        });
                                    }
                                }
                                dlSuccessPackageNoList.Add(packageNo);
                            }
                            CalculationAndBindTxt();
                            break;

                        case 0xE5:
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure, such as a short frame or a bad hex string, ends handling of this
                // message and is logged with the message text under "Answer".
                LoggerAdvance.AddLog("=>Computer  " + message + " " + e.Message, "Answer");
            }
        }

        /// <summary>
        /// Used when the password step fails or is cancelled: the page is marked not loaded and
        /// SetAllButtonEnabled receives 0.
        /// </summary>
        private void Reset4Password()
        {
            pageIsLoaded = false;
            SetAllButtonEnabled(0);
        }

        /// <summary>
        /// ResultHandleAction already runs on the UI thread, so these Invoke calls run their
        /// actions directly, in order. With no records, no download is sent: the download step is
        /// marked done at once and SetAllButtonEnabled receives 1.
        /// </summary>
        private void BindConfig()
        {
            Action bindData = new Action(BindCurrData);
            this.Invoke(bindData);

            if (baseModel.RecordCount > 0)
            {
                Action sendCommand = new Action(SendDownloadCommand);
                this.Invoke(sendCommand);
            }
            else
            {
                executeCommandArray[4] = downloadCommand;
                SetAllButtonEnabled(1);
            }
        }

        /// <summary>
        /// Clears the controls by name prefix, and uiCheckBox8 keeps its state. The seven
        /// characters of "uiLabel" are cut off and the rest parsed, so every control whose name
        /// starts with uiLabel must end in a number, or int.Parse throws.
        /// </summary>
        private void PageReset()
        {
            // timer3 is stopped before the controls are cleared.
            timer3.Enabled = false;
            int labelNo;
            List<Control> allControls = ControlEx.GetAllControls(this);
            foreach (Control control in allControls)
            {
                if (control.Name.StartsWith("uiMarkLabel"))
                    control.Text = "";
                if (control.Name.StartsWith("uiComboBox"))
                    ((UIComboBox)control).SelectedItem = null;
                if (control.Name.StartsWith("uiTextBox"))
                    ((UITextBox)control).Text = "";
                if (control.Name.StartsWith("uiCheckBox"))
                {
                    if (control.Name != "uiCheckBox8")
                        ((UICheckBox)control).Checked = false;
                }
                if (control.Name.StartsWith("uiRadioButton"))
                    ((UIRadioButton)control).Checked = false;
                if (control.Name.StartsWith("uiLabel"))
                {
                    labelNo = int.Parse(control.Name.Substring(7));
                    // Only labels 61 to 66 and 68 to 85 are blanked; 67 and all others keep their
                    // text.
                    if (labelNo > 67 && labelNo < 86)
                        ((UILabel)control).Text = "";
                    if (labelNo > 60 && labelNo < 67)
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
            uiComboBox11.SelectedItem = null;
            uiComboBox16.SelectedItem = null;
            uiDatetimePicker1.Text = "";
            uiDatetimePicker2.Text = "";
            uiRichTextBox1.Text = "";
            uiRichTextBox1.Text = "";
            // These labels get the placeholder "N/A" and the battery shows full, instead of being
            // left empty.
            uiLabel6.Text = "N/A";
            uiLabel86.Text = "";
            uiBattery1.Power = 100;
            uiLabel60.Text = "N/A";
        }

        /// <summary>
        /// Replaces the device state with new objects instead of clearing them. Anyone still
        /// holding the old FMain record lists keeps their contents, and the next download starts
        /// from package 0 with no package marked received.
        /// </summary>
        private void ParametersReset()
        {
            groupRecordCount = 0;
            packageCount = 0;
            startDateTime = DateTime.Now;
            secondInterval = 0;
            groupID = 0;
            groupIDHead = "";
            groupIDTail = "";
            baseEnableModel = new BaseEnableModel();
            baseModel = new BaseModel();
            WarningSetList = new List<AlarmConfig>();
            SoftPasswordSet = null;
            DocuPasswordSet = null;
            tripDescription = string.Empty;
            FMain.newGroup = new RecordGroup();
            FMain.newRecordList = new List<PackageRecordModel>();
            FMain.newRecordListBase = new List<PackageRecordModel>();
            dlSuccessPackageNoList = new List<int>();
            newRecordIsSave = false;
        }

        /// <summary>
        /// The first byte of each raw message is dropped, and the payload buffer holds at most 128
        /// bytes. Each byte becomes two uppercase hex digits, so 0x0A becomes "0A".
        /// </summary>
        private void device_dataReceived(byte[] message)
        {
            string hexText = string.Empty;
            string byteHex = string.Empty;
            byte[] payload = new byte[128];
            int payloadLength = message.Length - 1;
            Array.Copy(message, 1, payload, 0, message.Length - 1);
            for (int i = 0; i < payloadLength; i++)
            {
                byteHex = Convert.ToString(payload[i], 16);
                byteHex = byteHex.PadLeft(2, '0');
                hexText += byteHex.ToUpper();
            }
            Action<string> action = ResultHandleAction;
            // Invoke runs the handler on the UI thread and waits for it, so messages are handled
            // one at a time, in the order they arrive.
            this.Invoke(action, hexText.Trim());
        }

        /// <summary>
        /// The write goes ahead only if the device is connected, CheckData returns exactly "right",
        /// in FDA mode the user has the configure authority or is an admin, and the user confirms.
        /// </summary>
        private void uiButton1_Click(object sender, EventArgs e)
        {
            if (FMain.deviceConnected)
            {
                string checkResult = CheckData();
                if (checkResult != "right")
                {
                    UIMessageBox.ShowWarning(checkResult);
                    return;
                }
                uiRichTextBox2.Text = "";
                if (FMain.FDASwitch)
                {
                    List<UserAuthority> authorities = (List<UserAuthority>)DataCache.GetCache("AllMyAuthority");
                    UserAuthority configAuthority = authorities.Find(a => a.AuthorityCode == (int)SType.Authority.ConfigureDeviceParameters);
                    User currUser = (User)DataCache.GetCache("CurrUser");
                    if (configAuthority == null && currUser.IsAdmin == 0)
                    {
                        UIMessageBox.ShowWarning(TipsHelper.GetTips("msg1", Name), true);
                        return;
                    }
                }
                if (UIMessageDialog.ShowMessageDialog(GetTips("msg24"), UILocalize.InfoTitle, true, Style, false, false))
                {
                    SaveBaseData();
                }
            }
            else
            {
                UIMessageBox.ShowWarning(GetTips("msg14"));
            }
        }

        /// <summary>
        /// Builds AA D1 length content checksum EE as hex text and writes it. The checksum adds
        /// every content byte, so the checksum sum must be changed together with Content whenever a
        /// field is added, removed or moved.
        /// </summary>
        private void SaveBaseData()
        {
            string headFrame = "AA";
            string functionCode = "D1";
            string frameLength = "";
            string packageCheckCode = "";
            string endFrame = "EE";
            string frame = "";
            int checksumOfUnSetValue = 0;
            string UnsignedWord = "FFFFFFFFFFFF";

            // int.Parse throws on non-numeric text, so CheckData is expected to have checked this
            // box first.
            int workDays = int.Parse(uiTextBox11.Text.Trim());
            // Work days outside 1 to 400 are sent as 0x0190. 250 becomes "00FA".
            string workDaysValue = (workDays > 400 || workDays < 1) ? "0190" : workDays.ToString("X").PadLeft(4, '0');
            // On little-endian, workDaysArray[1] and workDaysArray[0] are the high and low bytes of the
            // value sent, used in the checksum.
            byte[] workDaysArray = BitConverter.GetBytes(Convert.ToInt32(workDaysValue, 16));

            // 保留
            string humidityCompareValue = "FFFFFFFF";

            // 记录间隔 转化成1/10分钟
            int recordInterval = 0;
            // Without SecondEnable the interval is hours×60 + minutes, in minutes. With it the
            // value is seconds/10 with integer division: 1 h 2 min 35 s = 3755 s gives 375. Only
            // the low two bytes are sent, high byte first.
            if (baseEnableModel.SecondEnable == 0)
                recordInterval = (Convert.ToInt32(uiComboBox11.SelectedValue) * 60 + Convert.ToInt32(uiComboBox15.SelectedValue));
            else
                recordInterval = (Convert.ToInt32(uiComboBox11.SelectedValue) * 3600 + Convert.ToInt32(uiComboBox15.SelectedValue) * 60 + Convert.ToInt32(uiComboBox16.SelectedValue)) / 10 ;
            byte[] intervalArray = BitConverter.GetBytes(recordInterval);

            // 时区
            string timeZone = uiComboBox2.SelectedValue.ToString();

            DateTime timeZeroTimeZone = DateTime.UtcNow;
            // The time zone value is hex text. It is sent as-is, and its offset in hours turns UTC
            // into the device's local time.
            int currTimeZone = Convert.ToByte(timeZone, 16);
            float hoursByTimeZone = GetHoursByTimeZone(currTimeZone);
            DateTime currTimeZoneTime = timeZeroTimeZone.AddHours(hoursByTimeZone);

            // 启动延时
            byte[] _delayed = new byte[2];
            int delayed = 0;
            // For startup type 4 the delay is the number of minutes from now until the chosen
            // time, with 30 or more seconds rounding up. For example, 1 d 2 h 3 min 40 s gives
            // 1440+120+3+1 = 1564. Anything over 30 days is sent as 43200, that is 30 days in
            // minutes.
            if (uiComboBox10.SelectedValue.ToString() == "4")
            {
                string temp2 = uiDatetimePicker2.Text + ":00";
                DateTime dt2 = DateTime.ParseExact(temp2, currDateFormat, null);
                TimeSpan tim2 = dt2 - currTimeZoneTime;
                if (tim2.TotalDays > 30)
                    delayed = 43200;
                else
                    delayed = tim2.Days * 24 * 60 + tim2.Hours * 60 + tim2.Minutes + (tim2.Seconds >= 30 ? 1 : 0);
            }
            else
            {
                // For the other startup types the delay is hours×60 + minutes taken from the two
                // boxes.
                delayed = Convert.ToInt32(uiComboBox17.SelectedValue) * 60 + Convert.ToInt32(uiComboBox18.SelectedValue);
            }
            byte[] delayedArray = BitConverter.GetBytes(delayed);
            // The delay is sent big-endian in two bytes: 1564 = 0x061C goes out as 06 1C.
            _delayed[0] = delayedArray[1];
            _delayed[1] = delayedArray[0];

            // 报警类型以及上下限值
            string warningType = "01";
            string warningHighValue = "FF";
            string warningLowerValue = "FF";
            // Only record type 0 alarms count. Slots 0 to 3 are high limits, and the lowest is
            // used; slots 4 to 7 are low limits, and the highest is used. With no alarms, the
            // default is type 01 with both limits FF.
            List<AlarmConfigBase> warningList = GetCurrWarningSet().FindAll(wts => wts.RecordType == 0);
            if (warningList.Count > 0)
            {
                List<AlarmConfigBase> highWarning = warningList.FindAll(h => h.Index < 4).OrderBy(h => h.ThresholdValue).ToList();
                List<AlarmConfigBase> lowerWarning = warningList.FindAll(l => l.Index > 3).OrderByDescending(l => l.ThresholdValue).ToList();
                if (highWarning.Count > 0 && lowerWarning.Count > 0)
                {
                    AlarmConfigBase high = highWarning[0];
                    AlarmConfigBase lower = lowerWarning[0];
                    // The sign code matches the AlarmChar decode in E1. High 30 with low -5 gives
                    // 01, 1E, 05. A negative high with a non-negative low matches no branch and
                    // keeps 01.
                    if (high.ThresholdValue >= 0 && lower.ThresholdValue >= 0)
                        warningType = "00";
                    else if (high.ThresholdValue >= 0 && lower.ThresholdValue < 0)
                        warningType = "01";
                    else if (high.ThresholdValue < 0 && lower.ThresholdValue < 0)
                        warningType = "03";
                    warningHighValue = Math.Abs(high.ThresholdValue).ToString("X2");
                    warningLowerValue = Math.Abs(lower.ThresholdValue).ToString("X2");
                }
                else if (highWarning.Count > 0 && lowerWarning.Count == 0)
                {
                    AlarmConfigBase high = highWarning[0];
                    if (high.ThresholdValue >= 0)
                        warningType = "01";
                    else if (high.ThresholdValue < 0)
                        warningType = "03";
                    warningHighValue = Math.Abs(high.ThresholdValue).ToString("X2");
                }
                else if (highWarning.Count == 0 && lowerWarning.Count > 0)
                {
                    AlarmConfigBase lower = lowerWarning[0];
                    // With only a low limit, a threshold of exactly 0 matches neither branch and
                    // keeps 01.
                    if (lower.ThresholdValue > 0)
                        warningType = "00";
                    else if (lower.ThresholdValue < 0)
                        warningType = "01";
                    warningLowerValue = Math.Abs(lower.ThresholdValue).ToString("X2");
                }
            }

            // 关机方式
            string shutdownType = uiCheckBox7.Checked ? "01" : "02";

            // 温度单位
            string temperatureUnit = uiRadioButton7.Checked ? "00" : "01";

            // 时间格式
            string timeFormat = uiComboBox1.SelectedValue.ToString().PadLeft(2, '0');

            // 报表格式
            string reportFormat = uiComboBox3.SelectedValue.ToString().PadLeft(2, '0');

            // 语言
            string language = uiRadioButton9.Checked ? "00" : "01";

            // 保留
            string retain = "FFFF";

            // 启动方式
            string startupType = uiComboBox10.SelectedValue.ToString().PadLeft(2, '0');

            // 温度报告
            string tempReport = uiRadioButton6.Checked ? "00" : "01";

            // 暂停功能
            string pauseFunction = uiRadioButton1.Checked ? "01" : "00";

            // 是否重复使用设备
            string repeatUse = uiRadioButton3.Checked ? "01" : "00";

            // 传感器方式
            string sensorType = uiComboBox14.SelectedItem == null ? "01" : uiComboBox14.SelectedValue.ToString().PadLeft(2, '0');

            // 采集模式 0-T+H  1-T; 2-H
            string collectionType = baseModel.CollectionType.ToString().PadLeft(2, '0');
            // The collection type sent is forced to T+H when an external sensor of type 02 is
            // chosen on a device reporting enable 1, or when the enable byte is 0x11.
            if ((baseEnableModel.ExternalSensorEnable == 1 && sensorType == "02") || baseEnableModel.ExternalSensorEnable == 0x11)
                collectionType = "00";

            // 是否使用密码
            string isUsePassword = "FF";

            DateTime currTime = currTimeZoneTime;
            // Date and time are sent as binary bytes in hex, for example day 25 goes out as "19".
            // E1 reads them back with decimal ToString, so both sides agree.
            string _year = (currTime.Year % 100).ToString("X2");
            string _month = currTime.Month.ToString("X2");
            string _day = currTime.Day.ToString("X2");
            string _hour = currTime.Hour.ToString("X2");
            string _minute = currTime.Minute.ToString("X2");
            string _second = currTime.Second.ToString("X2");

            // When every field is two hex digits per byte, the content is 41 bytes.
            string Content = UnsignedWord + workDaysValue + humidityCompareValue + intervalArray[1].ToString("X2")
                + intervalArray[0].ToString("X2") + _delayed[0].ToString("X2") + _delayed[1].ToString("X2")
                + timeZone + warningType + warningHighValue + warningLowerValue + shutdownType + temperatureUnit
                + collectionType + timeFormat + reportFormat + language + retain + startupType
                + tempReport + pauseFunction + repeatUse + sensorType + isUsePassword + _year + _month + _day + _hour
                + _minute + _second + "FF";

            // The length byte counts content bytes only, without head, code, checksum or end.
            frameLength = ((Content.Length / 2).ToString("X2"));
            // The constant fields are added as their byte values: six FF for the leading field,
            // four for the reserved humidity field, two for the second reserved field, one for the
            // password flag and one at the end. The work days go in as their high byte then low
            // byte.
            checksumOfUnSetValue = Convert.ToByte(headFrame, 16) + Convert.ToByte(functionCode, 16)
                + Convert.ToByte(frameLength, 16) + 0xFF * 6 + workDaysArray[1] + workDaysArray[0] + 0xFF * 4
                + intervalArray[1] + intervalArray[0] + _delayed[0] + _delayed[1] + Convert.ToByte(timeZone, 16)
                + Convert.ToByte(warningType, 16) + Convert.ToByte(warningHighValue, 16) + Convert.ToByte(warningLowerValue, 16)
                + Convert.ToByte(shutdownType, 16) + Convert.ToByte(temperatureUnit, 16) + Convert.ToByte(collectionType, 16)
                + Convert.ToByte(timeFormat, 16) + Convert.ToByte(reportFormat, 16) + Convert.ToByte(language, 16)
                + 0xFF * 2 + Convert.ToByte(startupType, 16) + Convert.ToByte(tempReport, 16)
                + Convert.ToByte(pauseFunction, 16) + Convert.ToByte(repeatUse, 16) + Convert.ToByte(sensorType, 16) + 0xFF
                + Convert.ToByte(_year, 16) + Convert.ToByte(_month, 16) + Convert.ToByte(_day, 16) + Convert.ToByte(_hour, 16)
                + Convert.ToByte(_minute, 16) + Convert.ToByte(_second, 16) + 0xFF;
            // Only the low byte of the sum is sent, the same rule ResultHandleAction checks on
            // replies.
            packageCheckCode = (checksumOfUnSetValue & 0xFF).ToString("X2");
            frame = headFrame + functionCode + frameLength + Content + packageCheckCode + endFrame;
            WriteLog("=>设备  " + frame);
            byte[] data = StringHelper.strToHexBytes(frame);
            device.write(data);
        }
    }
}
