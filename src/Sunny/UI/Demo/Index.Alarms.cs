/*
 * Handles the alarm threshold settings of the index page and checks recorded data against them.
 * Six rows of controls are edited through check-box handlers: rows 1–3 are upper limits and rows
 * 4–6 are lower limits. Ticking a row unlocks the next one in its chain. The rows are read back
 * into AlarmConfigBase or AlarmConfig objects, and GetAWarningSet(string, …) packs one row into a
 * five-byte block. GetOverrun filters FMain.newRecordList against one AlarmConfig, and
 * GetOverrunModel turns the matches into a duration, an excursion count and a warning flag; its
 * helpers rely on ID order. The file also decodes a stored password field, resets the page for a
 * new start and switches a date picker from a combo box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sunny.UI;
using Models;
using Common;
using System.Threading;
using System.Collections.Concurrent;
using Sunny.UI.Win32;
using static Common.CommandHelper;
using System.Text;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using iTextSharp.text.pdf;
using iTextSharp.text;

namespace Sunny.UI.Demo
{
    public partial class Index : UIPage
    {
        #region 记录启动

        /// <summary>
        /// 获取超阈值的信息
        /// </summary>
        private OverrunModel GetOverrun(AlarmConfig wModel)
        {
            // An unmatched or empty record list falls through to this default model, with zero
            // duration and count and no warning.
            OverrunModel result = new OverrunModel();

            // Sorting by ID is required because ContinuousTimes and MaxContinuousSegment treat two
            // neighbouring entries as one run only when their IDs differ by exactly one. FindAll
            // keeps this order in each filtered list.
            var sortedRecords = FMain.newRecordList.OrderBy(r => r.ID).ToList();
            // This is the lowest-ID record of the whole list, not of the matches, or null when no
            // records exist. GetOverrunModel removes it from the match list before it counts the
            // duration.
            var firstModel = sortedRecords.FirstOrDefault();

            var subList = new List<PackageRecordModel>();

            // Indices 1–3 are the upper-limit rows (IsHeighAlarm is 1 for idx < 4), so a record
            // matches when it is at or above the threshold. Indices 4 and up are lower limits and
            // match at or below it.
            if (wModel.Index < 4)
            {
                if (wModel.RecordType == 0)
                {
                    // A record whose value equals pauseVal or wrongVal never counts as over the
                    // limit, even when it passes the threshold test. RecordType 0 compares
                    // Temperature; any other RecordType compares Humidity.
                    subList = sortedRecords.FindAll(r => r.Temperature >= wModel.ThresholdValue && r.Temperature != pauseVal && r.Temperature != wrongVal);
                    result = GetOverrunModel(firstModel, wModel, subList);
                }
                else
                {
                    subList = sortedRecords.FindAll(r => r.Humidity >= wModel.ThresholdValue && r.Humidity != pauseVal && r.Humidity != wrongVal);
                    result = GetOverrunModel(firstModel, wModel, subList);
                }
            }
            else
            {
                if (wModel.RecordType == 0)
                {
                    // This is the lower-limit branch, with the same exclusions as above. For
                    // example, with threshold 5, a temperature of 3 matches and 5 matches, but 6
                    // does not.
                    subList = sortedRecords.FindAll(r => r.Temperature <= wModel.ThresholdValue && r.Temperature != pauseVal && r.Temperature != wrongVal);
                    result = GetOverrunModel(firstModel, wModel, subList);
                }
                else
                {
                    subList = sortedRecords.FindAll(r => r.Humidity <= wModel.ThresholdValue && r.Humidity != pauseVal && r.Humidity != wrongVal);
                    result = GetOverrunModel(firstModel, wModel, subList);
                }
            }

            return result;
        }

        /// <summary>
        /// 获取
        ///  包含 持续时间，次数
        /// </summary>
        /// <param name="firstModel"></param>
        /// <param name="wModel"></param>
        /// <param name="overrunList"></param>
        /// <returns></returns>
        private OverrunModel GetOverrunModel(PackageRecordModel firstModel, AlarmConfig wModel, List<PackageRecordModel> overrunList)
        {

            // 持续
            int time = 0;
            // 次数
            int times = 0;
            // 连续次数
            int maxContinuous = 0;
            OverrunModel overrunModel = new OverrunModel();
            // With no matches, the default model is returned. This also keeps ContinuousTimes from
            // reporting one run for an empty list.
            if (overrunList.Count == 0)
                return overrunModel;
            // The excursion count and the longest run are both taken before the first record is
            // removed. A match list of IDs 1,2,3,7 therefore gives Times = 2 even though ID 1 is
            // dropped next.
            times = ContinuousTimes(overrunList);
            // maxContinuous stays 0 for any AlarmType other than 16. The warning test at the end
            // can then only pass for AlarmType 16, or for AlarmType 32 through its own branch.
            if (wModel.AlarmType == 16)
            {
                maxContinuous = MaxContinuousSegment(overrunList);
            }
            // Remove does nothing when firstModel is null or is not among the matches. It only
            // trims the duration when the very first record of the whole recording is over the
            // limit.
            overrunList.Remove(firstModel);
            time = overrunList.Count;

            // The duration is the number of remaining matching records times the group's record
            // interval. For example, 4 records at an interval of 60 give 240.
            overrunModel.Duration = time * FMain.newGroup.RecordInterval;

            overrunModel.Times = times;

            // AlarmDelay is in minutes (hours×60 + minutes in the readers below), so AlarmDelay*60
            // is seconds, and the comparison treats RecordInterval in the same unit. AlarmType 32
            // tests the total time over the limit.
            if (wModel.AlarmType == 32)
            {
                if (overrunModel.Duration > wModel.AlarmDelay * 60)
                    overrunModel.Warning = true;
            }
            else
            {
                // The other types test the longest unbroken run. For example, a run of 6 records
                // at a 60 interval is 360, which exceeds a 5-minute delay (300), so Warning is
                // set.
                if ((maxContinuous * FMain.newGroup.RecordInterval) > wModel.AlarmDelay * 60)
                    overrunModel.Warning = true;
            }

            return overrunModel;
        }

        /// <summary>
        /// Counts the separate stretches of consecutive IDs by adding one at every gap. IDs
        /// 3,4,5,9,10,20 give 3. A single entry gives 1, and so does an empty list, because the
        /// loop body never runs.
        /// </summary>
        public int ContinuousTimes(List<PackageRecordModel> overrunList)
        {
            int continuousTimes = 1;
            // Stopping at Count - 1 lets each step compare an entry with its successor without
            // running past the end. The list must already be in ascending ID order.
            for (int i = 0; i < overrunList.Count - 1; i++)
            {
                if ((overrunList[i + 1]).ID - (overrunList[i]).ID == 1)
                {
                    continue;
                }
                else
                {
                    continuousTimes++;
                }
            }

            return continuousTimes;
        }

        /// <summary>
        /// Returns the length of the longest stretch of IDs that rise by exactly one. For IDs
        /// 3,4,5,9,10 the runs are 3 and 2, so the result is 3. A one-entry list, and likewise an
        /// empty one, returns 1 because the final check sees currentLength of 1.
        /// </summary>
        public int MaxContinuousSegment(List<PackageRecordModel> overrunList)
        {
            int maxContinuous = 0;
            int currentLength = 1;

            for (int i = 0; i < overrunList.Count - 1; i++)
            {
                if ((overrunList[i + 1]).ID - (overrunList[i]).ID == 1)
                {
                    currentLength += 1;
                }
                else
                {
                    // A gap ends the current run. Its length is kept if it is the longest so far,
                    // and counting restarts at 1 for the entry after the gap.
                    if (maxContinuous < currentLength)
                        maxContinuous = currentLength;
                    currentLength = 1;
                }

            }
            // The last run has no gap after it, so it is compared here. Without this check, IDs
            // 1,5,6,7 would report 1 instead of 3.
            if (maxContinuous < currentLength)
                maxContinuous = currentLength;
            return maxContinuous;
        }

        /// <summary>
        /// Decodes a password block laid out as byte 0 for the type, byte 1 for the length and the
        /// characters from byte 2 on. The result is stored in SoftPasswordSet when the type is 1
        /// and in DocuPasswordSet for any other type. The array must hold at least length + 2
        /// bytes, or Array.Copy throws.
        /// </summary>
        private void GetPasswordByByte(byte[] passwordField)
        {
            var type = passwordField[0];
            // A type byte of 0xFF leaves both password properties as they were.
            if (type != 0xFF)
            {
                int length = passwordField[1];
                // Only lengths 1 to 6 are accepted. A zero or larger length is ignored, and
                // neither property is touched.
                if (length > 0 && length < 7)
                {
                    var passwordArray = new byte[length];
                    Array.Copy(passwordField, 2, passwordArray, 0, length);
                    // Encoding.Default decodes with the system's current ANSI code page on .NET
                    // Framework, so the text depends on the machine's locale settings.
                    var value = System.Text.Encoding.Default.GetString(passwordArray);
                    if (type == 1)
                        SoftPasswordSet = new PasswordModel { Type = type, Length = length, Value = value };
                    else
                        DocuPasswordSet = new PasswordModel { Type = type, Length = length, Value = value };
                }
            }
        }

        /// <summary>
        /// Copies a saved alarm setting into one row of controls and ticks its check box. The
        /// controls are passed in, so one method serves all six rows.
        /// </summary>
        private void BindWarningSet(AlarmConfigBase model, UICheckBox checkBox, UIRadioButton tRadioBtn, UIRadioButton hRadioBtn, UILabel unitLabel, UITextBox vTextBox,
            UIComboBox wtComboBox, UITextBox dhTextBox, UITextBox dmTextBox)
        {
            checkBox.Checked = true;
            if (model.RecordType == 0)
            {
                tRadioBtn.Checked = true;
                // The unit label shows the text of uiRadioButton7 when baseModel.TemperatureUnit
                // is 0, and the text of uiRadioButton8 otherwise. This is the same pair the
                // check-box handlers read.
                unitLabel.Text = baseModel.TemperatureUnit == 0 ? uiRadioButton7.Text : uiRadioButton8.Text;
            }
            else
            {
                hRadioBtn.Checked = true;
                unitLabel.Text = "%";
            }
            vTextBox.Text = model.ThresholdValue.ToString();
            // The combo box is matched by the AlarmType value as a string. A type with no matching
            // item leaves the selection to the control.
            wtComboBox.SelectedValue = model.AlarmType.ToString();
            // AlarmDelay is a whole number of minutes, and / 60 is integer division. A delay of
            // 135 fills the hour box with "2" and the minute box, on the next line, with "15".
            dhTextBox.Text = Math.Floor(double.Parse((model.AlarmDelay / 60).ToString())).ToString();
            dmTextBox.Text = (model.AlarmDelay % 60).ToString();

        }

        /// <summary>
        /// 获取报警
        /// </summary>
        /// <param name="type"></param>
        /// <param name="thresholdValue"></param>
        /// <param name="recordType"></param>
        /// <param name="hour"></param>
        /// <param name="minute"></param>
        /// <returns></returns>
        private byte[] GetAWarningSet(string type, string thresholdValue, int recordType, string hour, string minute)
        {
            // Builds one five-byte alarm block: byte 0 is the type plus the record type (0 or 1),
            // bytes 1–2 are the threshold times ten, and bytes 3–4 are the delay in minutes.
            // Convert.ToInt32 throws FormatException for text such as "25.5", so the threshold
            // must be a whole number.
            var warningSet = new byte[5] { 0, 0, 0, 0, 0 };

            // 第一个
            warningSet[0] = Convert.ToByte(Convert.ToInt16(type) + recordType);

            // 第二、三个
            var thresholdValueBytes = BitConverter.GetBytes(short.Parse((Convert.ToInt32(thresholdValue) * 10).ToString()));

            // BitConverter gives the low byte first on a little-endian host, so the bytes are
            // swapped into high-then-low order in warningSet[1] and warningSet[2].
            for (int i = 0; i < thresholdValueBytes.Length; i++)
            {
                // For a threshold of "25", the stored value is 250 = 0x00FA, so warningSet[1] gets
                // 0x00 and warningSet[2] gets 0xFA. short.Parse throws OverflowException once the
                // threshold times ten passes 32767. A negative threshold is stored in two's
                // complement.
                if (i == 0)
                {
                    warningSet[2] = thresholdValueBytes[i];
                }
                else
                {
                    warningSet[1] = thresholdValueBytes[i];
                }
            }

            // 第四、五个
            var delayBytes = BitConverter.GetBytes(Convert.ToInt32(hour) * 60 + Convert.ToInt32(minute));

            // Only the two lowest bytes of the four-byte delay are kept, high byte first. For
            // example, 1 hour 30 minutes is 90 minutes, giving warningSet[3] = 0 and warningSet[4]
            // = 90. Delays above 65535 minutes lose their upper bits.
            for (int i = 0; i < 2; i++)
            {
                if (i == 0)
                {
                    warningSet[4] = delayBytes[i];
                }
                else
                {
                    warningSet[3] = delayBytes[i];
                }
            }
            return warningSet;
        }

        /// <summary>
        /// Reads every ticked row into an AlarmConfigBase in row order, with indices 1–3 as upper
        /// limits and 4–6 as lower limits. Unticked rows are skipped, so the list holds between
        /// zero and six entries.
        /// </summary>
        private List<AlarmConfigBase> GetCurrWarningSet()
        {
            var result = new List<AlarmConfigBase>();
            // Convert.ToInt32 throws FormatException on empty text. A ticked row whose threshold
            // box is still blank, as the check-box handlers leave it, stops the whole read.
            if (uiCheckBox1.Checked)
            {
                var recordType = uiRadioButton11.Checked ? 0 : 1;
                var thresholdValue = Convert.ToInt32(uiTextBox14.Text);
                // Row 1 takes its hours from uiTextBox15 and its minutes from uiTextBox16. The
                // other rows use the higher-numbered box for hours, for example uiTextBox22 before
                // uiTextBox21.
                var delay = Convert.ToInt32(uiTextBox15.Text) * 60 + Convert.ToInt32(uiTextBox16.Text);
                result.Add(new AlarmConfigBase { Index = 1, IsHeighAlarm = 1, RecordType = recordType, ThresholdValue = thresholdValue, AlarmType = Convert.ToInt32((uiComboBox4.SelectedValue).ToString()), AlarmDelay = delay });
            }
            if (uiCheckBox2.Checked)
            {
                var recordType = uiRadioButton14.Checked ? 0 : 1;
                var thresholdValue = Convert.ToInt32(uiTextBox8.Text);
                var delay = Convert.ToInt32(uiTextBox22.Text) * 60 + Convert.ToInt32(uiTextBox21.Text);
                result.Add(new AlarmConfigBase { Index = 2, IsHeighAlarm = 1, RecordType = recordType, ThresholdValue = thresholdValue, AlarmType = Convert.ToInt32((uiComboBox5.SelectedValue).ToString()), AlarmDelay = delay });
            }
            if (uiCheckBox3.Checked)
            {
                var recordType = uiRadioButton16.Checked ? 0 : 1;
                var thresholdValue = Convert.ToInt32(uiTextBox17.Text);
                var delay = Convert.ToInt32(uiTextBox24.Text) * 60 + Convert.ToInt32(uiTextBox23.Text);
                result.Add(new AlarmConfigBase { Index = 3, IsHeighAlarm = 1, RecordType = recordType, ThresholdValue = thresholdValue, AlarmType = Convert.ToInt32((uiComboBox6.SelectedValue).ToString()), AlarmDelay = delay });
            }
            if (uiCheckBox4.Checked)
            {
                var recordType = uiRadioButton18.Checked ? 0 : 1;
                var thresholdValue = Convert.ToInt32(uiTextBox18.Text);
                var delay = Convert.ToInt32(uiTextBox26.Text) * 60 + Convert.ToInt32(uiTextBox25.Text);
                // From row 4 on, IsHeighAlarm is 0, which matches the lower-limit branch that
                // GetOverrun selects for Index 4 and above.
                result.Add(new AlarmConfigBase { Index = 4, IsHeighAlarm = 0, RecordType = recordType, ThresholdValue = thresholdValue, AlarmType = Convert.ToInt32((uiComboBox7.SelectedValue).ToString()), AlarmDelay = delay });
            }
            if (uiCheckBox5.Checked)
            {
                var recordType = uiRadioButton20.Checked ? 0 : 1;
                var thresholdValue = Convert.ToInt32(uiTextBox19.Text);
                var delay = Convert.ToInt32(uiTextBox28.Text) * 60 + Convert.ToInt32(uiTextBox27.Text);
                result.Add(new AlarmConfigBase { Index = 5, IsHeighAlarm = 0, RecordType = recordType, ThresholdValue = thresholdValue, AlarmType = Convert.ToInt32((uiComboBox8.SelectedValue).ToString()), AlarmDelay = delay });
            }
            if (uiCheckBox6.Checked)
            {
                var recordType = uiRadioButton22.Checked ? 0 : 1;
                var thresholdValue = Convert.ToInt32(uiTextBox20.Text);
                var delay = Convert.ToInt32(uiTextBox30.Text) * 60 + Convert.ToInt32(uiTextBox29.Text);
                result.Add(new AlarmConfigBase { Index = 6, IsHeighAlarm = 0, RecordType = recordType, ThresholdValue = thresholdValue, AlarmType = Convert.ToInt32((uiComboBox9.SelectedValue).ToString()), AlarmDelay = delay });
            }
            return result;
        }

        /// <summary>
        /// 启动时的报警设置
        /// </summary>
        /// <returns></returns>
        private AlarmConfig GetAWarningSet(int idx, UIRadioButton tRadioBtn, UITextBox vTextBox,
            UIComboBox wtComboBox, UITextBox dhTextBox, UITextBox dmTextBox)
        {
            // Builds the AlarmConfig used at start for one row. The same idx < 4 rule marks rows
            // 1–3 as upper limits, and the row is tagged with the page's groupID.
            var isHighAlarm = idx < 4 ? 1 : 0;

            var recordType = tRadioBtn.Checked ? 0 : 1;
            var thresholdValue = Convert.ToInt32(vTextBox.Text);

            // The delay is stored as total minutes. Hours "1" and minutes "5" give 65, which
            // GetOverrunModel later compares as 3900.
            var delay = Convert.ToInt32(dhTextBox.Text) * 60 + Convert.ToInt32(dmTextBox.Text);

            // SelectedValue is null when a row was cleared by its handler, so calling ToString
            // here throws for an unticked row. This method must only be called for ticked rows.
            var alarmType = Convert.ToInt32((wtComboBox.SelectedValue).ToString());

            var model = new AlarmConfig
            {
                GroupID = groupID,
                Index = idx,
                IsHeighAlarm = isHighAlarm,
                RecordType = recordType,
                ThresholdValue = thresholdValue,
                AlarmType = alarmType,
                AlarmDelay = delay,
            };
            return model;
        }

        /// <summary>
        /// Row 3 is the first of the upper-limit chain. Ticking it opens row 2, and row 2 opens row
        /// 1.
        /// </summary>
        private void uiCheckBox3_CheckedChanged(object sender, EventArgs e)
        {
            if (uiCheckBox3.Checked)
            {
                // Without a connected device, the tick is undone and the method returns before any
                // row control is enabled.
                if (!FMain.deviceConnected)
                {
                    uiCheckBox3.Checked = false;
                    return;
                }
                // Row 2 is unlocked only when the device reports more than two warnings. It is
                // reset to unticked so the user has to tick it deliberately.
                if (baseEnableModel.WarningCount > 2)
                {
                    uiCheckBox2.Enabled = true;
                    uiCheckBox2.Checked = false;
                }

                // CollectionType 0 offers only the temperature choice, 1 offers only humidity, and
                // any other value offers both. The temperature radio is the one GetCurrWarningSet
                // reads as record type 0; it starts checked unless only humidity is collected.
                if (FMain.newGroup.CollectionType == 0)
                {
                    uiRadioButton16.Enabled = true;
                }
                else if (FMain.newGroup.CollectionType == 1)
                {
                    uiRadioButton15.Enabled = true;
                }
                else
                {
                    uiRadioButton16.Enabled = true;
                    uiRadioButton15.Enabled = true;
                }
                (FMain.newGroup.CollectionType == 1 ? uiRadioButton15 : uiRadioButton16).Checked = true;
                // The new row starts with a blank threshold, the first alarm type, and a delay of
                // 0 hours and 0 minutes.
                uiTextBox17.Text = "";
                uiTextBox17.Enabled = true;
                uiComboBox6.SelectedIndex = 0;
                uiComboBox6.Enabled = true;
                uiTextBox24.Text = "0";
                uiTextBox24.Enabled = true;
                uiTextBox23.Text = "0";
                uiTextBox23.Enabled = true;
                // The label shows "%" for humidity. Otherwise it shows the text of whichever
                // temperature-unit radio (7 or 8) is checked.
                uiLabel63.Text = uiRadioButton15.Checked ? "%" : uiRadioButton7.Checked ? uiRadioButton7.Text : uiRadioButton8.Text;
            }
            else
            {
                // Unticking row 3 also disables and unticks row 2, so a later row in the chain
                // cannot stay active without this one. All of this row's inputs are then cleared.
                uiCheckBox2.Enabled = false;
                uiCheckBox2.Checked = false;
                uiRadioButton16.Checked = false;
                uiRadioButton15.Checked = false;
                uiRadioButton16.Enabled = false;
                uiRadioButton15.Enabled = false;
                uiTextBox17.Text = "";
                uiTextBox17.Enabled = false;
                uiComboBox6.SelectedItem = null;
                uiComboBox6.Enabled = false;
                uiTextBox24.Text = "";
                uiTextBox24.Enabled = false;
                uiTextBox23.Text = "";
                uiTextBox23.Enabled = false;
                uiLabel63.Text = "";
            }
        }

        /// <summary>
        /// Row 2 is the middle of the upper-limit chain, and it can only be reached after row 3
        /// enables it.
        /// </summary>
        private void uiCheckBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (uiCheckBox2.Checked)
            {
                if (!FMain.deviceConnected)
                {
                    uiCheckBox2.Checked = false;
                    return;
                }
                // Row 1 needs more than four warnings on the device, a higher bar than the two
                // that row 2 needs.
                if (baseEnableModel.WarningCount > 4)
                {
                    uiCheckBox1.Enabled = true;
                    uiCheckBox1.Checked = false;
                }

                // Radio 14 is the temperature choice and 13 the humidity one, matching how
                // GetCurrWarningSet reads row 2, with the same CollectionType rule as row 3.
                if (FMain.newGroup.CollectionType == 0)
                {
                    uiRadioButton14.Enabled = true;
                }
                else if (FMain.newGroup.CollectionType == 1)
                {
                    uiRadioButton13.Enabled = true;
                }
                else
                {
                    uiRadioButton14.Enabled = true;
                    uiRadioButton13.Enabled = true;
                }
                (FMain.newGroup.CollectionType == 1 ? uiRadioButton13 : uiRadioButton14).Checked = true;
                uiTextBox8.Text = "";
                uiTextBox8.Enabled = true;
                uiComboBox5.SelectedIndex = 0;
                uiComboBox5.Enabled = true;
                uiTextBox22.Text = "0";
                uiTextBox22.Enabled = true;
                uiTextBox21.Text = "0";
                uiTextBox21.Enabled = true;
                uiLabel62.Text = uiRadioButton13.Checked ? "%" : uiRadioButton7.Checked ? uiRadioButton7.Text : uiRadioButton8.Text;
            }
            else
            {
                // Closing row 2 also disables and unticks row 1, the last row in the upper chain.
                uiCheckBox1.Enabled = false;
                uiCheckBox1.Checked = false;
                uiRadioButton13.Checked = false;
                uiRadioButton14.Checked = false;
                uiRadioButton13.Enabled = false;
                uiRadioButton14.Enabled = false;
                uiTextBox8.Text = "";
                uiTextBox8.Enabled = false;
                uiComboBox5.SelectedItem = null;
                uiComboBox5.Enabled = false;
                uiTextBox22.Text = "";
                uiTextBox22.Enabled = false;
                uiTextBox21.Text = "";
                uiTextBox21.Enabled = false;
                uiLabel62.Text = "";
            }
        }

        /// <summary>
        /// Row 1 ends the upper-limit chain, so ticking it unlocks no further row. Otherwise it
        /// follows the same connection check and defaults as the rows before it.
        /// </summary>
        private void uiCheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (uiCheckBox1.Checked)
            {
                if (!FMain.deviceConnected)
                {
                    uiCheckBox1.Checked = false;
                    return;
                }

                uiCheckBox1.Enabled = true;
                if (FMain.newGroup.CollectionType == 0)
                {
                    uiRadioButton11.Enabled = true;
                }
                else if (FMain.newGroup.CollectionType == 1)
                {
                    uiRadioButton12.Enabled = true;
                }
                else
                {
                    uiRadioButton11.Enabled = true;
                    uiRadioButton12.Enabled = true;
                }
                (FMain.newGroup.CollectionType == 1 ? uiRadioButton12 : uiRadioButton11).Checked = true;
                uiTextBox14.Text = "";
                uiTextBox14.Enabled = true;
                uiComboBox4.SelectedIndex = 0;
                uiComboBox4.Enabled = true;
                uiTextBox15.Text = "0";
                uiTextBox15.Enabled = true;
                uiTextBox16.Text = "0";
                uiTextBox16.Enabled = true;
                // Radio 12 is row 1's humidity choice and 11 its temperature choice.
                // GetCurrWarningSet reads radio 11 as record type 0.
                uiLabel61.Text = uiRadioButton12.Checked ? "%" : uiRadioButton7.Checked ? uiRadioButton7.Text : uiRadioButton8.Text;
            }
            else
            {
                uiRadioButton11.Checked = false;
                uiRadioButton12.Checked = false;
                uiRadioButton11.Enabled = false;
                uiRadioButton12.Enabled = false;
                uiTextBox14.Text = "";
                uiTextBox14.Enabled = false;
                uiComboBox4.SelectedItem = null;
                uiComboBox4.Enabled = false;
                uiTextBox15.Text = "";
                uiTextBox15.Enabled = false;
                uiTextBox16.Text = "";
                uiTextBox16.Enabled = false;
                uiLabel61.Text = "";
            }
        }

        /// <summary>
        /// Row 4 starts the lower-limit chain: row 4 opens row 5, and row 5 opens row 6, mirroring
        /// rows 3, 2 and 1.
        /// </summary>
        private void uiCheckBox4_CheckedChanged(object sender, EventArgs e)
        {
            if (uiCheckBox4.Checked)
            {
                if (!FMain.deviceConnected)
                {
                    uiCheckBox4.Checked = false;
                    return;
                }
                // Row 5 uses the same more-than-two-warnings bar as row 2.
                if (baseEnableModel.WarningCount > 2)
                {
                    uiCheckBox5.Enabled = true;
                    uiCheckBox5.Checked = false;
                }

                if (FMain.newGroup.CollectionType == 0)
                {
                    uiRadioButton18.Enabled = true;
                }
                else if (FMain.newGroup.CollectionType == 1)
                {
                    uiRadioButton17.Enabled = true;
                }
                else
                {
                    uiRadioButton18.Enabled = true;
                    uiRadioButton17.Enabled = true;
                }
                (FMain.newGroup.CollectionType == 1 ? uiRadioButton17 : uiRadioButton18).Checked = true;
                uiTextBox18.Text = "";
                uiTextBox18.Enabled = true;
                uiComboBox7.SelectedIndex = 0;
                uiComboBox7.Enabled = true;
                uiTextBox26.Text = "0";
                uiTextBox26.Enabled = true;
                uiTextBox25.Text = "0";
                uiTextBox25.Enabled = true;
                uiLabel64.Text = uiRadioButton17.Checked ? "%" : uiRadioButton7.Checked ? uiRadioButton7.Text : uiRadioButton8.Text;
            }
            else
            {
                // Closing row 4 disables and unticks row 5 so the lower chain stays in order.
                uiCheckBox5.Enabled = false;
                uiCheckBox5.Checked = false;
                uiRadioButton18.Checked = false;
                uiRadioButton17.Checked = false;
                uiRadioButton18.Enabled = false;
                uiRadioButton17.Enabled = false;
                uiTextBox18.Enabled = false;
                uiTextBox18.Text = "";
                uiComboBox7.Enabled = false;
                uiComboBox7.SelectedItem = null;
                uiTextBox26.Enabled = false;
                uiTextBox26.Text = "";
                uiTextBox25.Enabled = false;
                uiTextBox25.Text = "";
                uiLabel64.Text = "";
            }
        }

        /// <summary>
        /// Row 5 is the middle of the lower-limit chain, with radio 20 for temperature and 19 for
        /// humidity.
        /// </summary>
        private void uiCheckBox5_CheckedChanged(object sender, EventArgs e)
        {
            if (uiCheckBox5.Checked)
            {
                if (!FMain.deviceConnected)
                {
                    uiCheckBox5.Checked = false;
                    return;
                }
                // Row 6 needs more than four warnings, like row 1.
                if (baseEnableModel.WarningCount > 4)
                {
                    uiCheckBox6.Enabled = true;
                    uiCheckBox6.Checked = false;
                }

                if (FMain.newGroup.CollectionType == 0)
                {
                    uiRadioButton20.Enabled = true;
                }
                else if (FMain.newGroup.CollectionType == 1)
                {
                    uiRadioButton19.Enabled = true;
                }
                else
                {
                    uiRadioButton20.Enabled = true;
                    uiRadioButton19.Enabled = true;
                }
                (FMain.newGroup.CollectionType == 1 ? uiRadioButton19 : uiRadioButton20).Checked = true;
                uiTextBox19.Text = "";
                uiTextBox19.Enabled = true;
                uiComboBox8.SelectedIndex = 0;
                uiComboBox8.Enabled = true;
                uiTextBox28.Text = "0";
                uiTextBox28.Enabled = true;
                uiTextBox27.Text = "0";
                uiTextBox27.Enabled = true;
                uiLabel65.Text = uiRadioButton19.Checked ? "%" : uiRadioButton7.Checked ? uiRadioButton7.Text : uiRadioButton8.Text;
            }
            else
            {
                uiCheckBox6.Enabled = false;
                uiCheckBox6.Checked = false;
                uiRadioButton20.Checked = false;
                uiRadioButton19.Checked = false;
                uiRadioButton20.Enabled = false;
                uiRadioButton19.Enabled = false;
                uiTextBox19.Text = "";
                uiTextBox19.Enabled = false;
                uiComboBox8.SelectedItem = null;
                uiComboBox8.Enabled = false;
                uiTextBox28.Text = "";
                uiTextBox28.Enabled = false;
                uiTextBox27.Text = "";
                uiTextBox27.Enabled = false;
                uiLabel65.Text = "";
            }
        }

        /// <summary>
        /// Row 6 is the end of the lower-limit chain. It has no follow-on row to open or close.
        /// </summary>
        private void uiCheckBox6_CheckedChanged(object sender, EventArgs e)
        {
            if (uiCheckBox6.Checked)
            {
                if (!FMain.deviceConnected)
                {
                    uiCheckBox6.Checked = false;
                    return;
                }

                if (FMain.newGroup.CollectionType == 0)
                {
                    uiRadioButton22.Enabled = true;
                }
                else if (FMain.newGroup.CollectionType == 1)
                {
                    uiRadioButton21.Enabled = true;
                }
                else
                {
                    uiRadioButton22.Enabled = true;
                    uiRadioButton21.Enabled = true;
                }
                (FMain.newGroup.CollectionType == 1 ? uiRadioButton21 : uiRadioButton22).Checked = true;
                uiTextBox20.Text = "";
                uiTextBox20.Enabled = true;
                uiComboBox9.SelectedIndex = 0;
                uiComboBox9.Enabled = true;
                uiTextBox30.Text = "0";
                uiTextBox30.Enabled = true;
                uiTextBox29.Text = "0";
                uiTextBox29.Enabled = true;
                uiLabel66.Text = uiRadioButton21.Checked ? "%" : uiRadioButton7.Checked ? uiRadioButton7.Text : uiRadioButton8.Text;
            }
            else
            {
                // Only row 6's own inputs are cleared here, because no later row depends on it.
                uiRadioButton22.Checked = false;
                uiRadioButton21.Checked = false;
                uiRadioButton22.Enabled = false;
                uiRadioButton21.Enabled = false;
                uiTextBox20.Text = "";
                uiTextBox20.Enabled = false;
                uiComboBox9.SelectedItem = null;
                uiComboBox9.Enabled = false;
                uiTextBox30.Text = "";
                uiTextBox30.Enabled = false;
                uiTextBox29.Text = "";
                uiTextBox29.Enabled = false;
                uiLabel66.Text = "";
            }
        }

        #endregion
        /// <summary>
        /// Resets the page for a new start while a device is connected. It clears the collected
        /// records, the current group, the downloaded package numbers, the alarm list and the mark
        /// labels before InitConfig runs. Nothing happens when no device is connected.
        /// </summary>
        private void uiButton3_Click(object sender, EventArgs e)
        {
            if (FMain.deviceConnected)
            {
                uiRichTextBox2.Text = "";
                newRecordIsSave = false;
                FMain.newRecordList = new List<PackageRecordModel>();
                FMain.newRecordListBase = new List<PackageRecordModel>();
                FMain.newGroup = new RecordGroup();
                dlSuccessPackageNoList.Clear();
                WarningSetList.Clear();
                //恢复重新启动时的状态
                var markLabelList = uiGroupBox5.GetAllControls();
                // Only controls whose name starts with "uiMarkLabel" are blanked. Other controls
                // in uiGroupBox5 keep their text.
                foreach (var item in markLabelList)
                {
                    if (item.Name.StartsWith("uiMarkLabel"))
                        item.Text = "";
                }
                // The timer is turned back on and the command slots are reset to five empty
                // strings before InitConfig, so initialisation starts from an empty command state.
                timer5.Enabled = true;
                executeCommandArray = new string[] { "", "", "", "", "" };
                InitConfig();
            }
        }

        /// <summary>
        /// Switches between two start options: value "4" enables the date picker, and any other
        /// value enables the two combo boxes instead.
        /// </summary>
        private void uiComboBox10_SelectedValueChanged(object sender, EventArgs e)
        {
            // Returns early when nothing is selected, since SelectedValue would be null and
            // ToString would throw.
            if (uiComboBox10.SelectedItem == null)
                return;
            if (uiComboBox10.SelectedValue.ToString() == "4")
            {
                // The picker copies uiDatetimePicker1's text without its last three characters.
                // That text must be at least three characters long, or Substring throws
                // ArgumentOutOfRangeException.
                uiDatetimePicker2.Text = uiDatetimePicker1.Text.Substring(0, uiDatetimePicker1.Text.Length - 3);
                uiDatetimePicker2.Enabled = true;
                uiComboBox17.SelectedIndex = 0;
                uiComboBox17.Enabled = false;
                uiComboBox18.SelectedIndex = 0;
                uiComboBox18.Enabled = false;
            }
            else
            {
                // For other values, the picker is blanked and locked, and both combo boxes return
                // to their first item and become editable.
                uiDatetimePicker2.Text = "";
                uiDatetimePicker2.Enabled = false;
                uiComboBox17.SelectedIndex = 0;
                uiComboBox17.Enabled = true;
                uiComboBox18.SelectedIndex = 0;
                uiComboBox18.Enabled = true;
            }
        }
    }
}
