/*
 * Builds the page's line chart for a time window. It loads the readings and derives the
 * temperature Y range from the valid readings and the temperature alarm thresholds. It then splits
 * the temperature series, and the humidity series when the group collects humidity, into runs of
 * consecutive readings that share a location code. Each run is handed to PaintingTempLine or
 * PaintingHumiLine together with the code it was collected under, and points placed on a crossed
 * threshold let neighbouring runs meet there. Temperature series names count on from the page
 * member lineCount, while humidity series names count from 1 on every call. Last, the axes, the
 * mark scale lines and the mark text panel are filled in, the option is applied to the chart, and
 * the mouse-move handler is attached again.
 */
using Common;
using Models;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Sunny.UI.Demo
{
    public partial class LineChart : UIPage
    {
        #region 私有方法
        /// <summary>
        /// 获取时间段内的温湿度记录并绘制曲线
        /// </summary>
        /// <param name="startDateTime">开始时间</param>
        /// <param name="endDateTime">结束时间</param>
        private void BindChart(DateTime startDateTime, DateTime endDateTime)
        {
            // Everything below runs only when at least one record comes back. With none, the
            // chart, the axes and the mark panel keep whatever they showed before this call.
            List<RecordModel4Chart> recordList = GetRecordModelsByString4Chart(startDateTime, endDateTime);

            if (recordList.Count > 0)
            {
                //去除tmpPause和tmpWrong
                List<RecordModel4Chart> normalList = recordList.FindAll(delegate (RecordModel4Chart r)
                {
                    // Readings equal to any of the three marker values are left out only when
                    // working out the range, so they cannot stretch the temperature axis. The full
                    // recordList, markers included, is still segmented and painted below.
                    return r.Temperature != pauseVal && r.Temperature != wrongVal && r.Temperature != nullVal;
                });
                // This fallback range of 0 to 100 applies when every reading is a marker value.
                // The alarm thresholds handled next can still widen it.
                double max = 100;
                double min = 0;
                if (normalList.Count > 0)
                {
                    max = normalList.Max(r => r.Temperature);
                    min = normalList.Min(r => r.Temperature);
                }

                // Every series and scale line below is added to this new option, which reaches the
                // chart only through SetOption at the end.
                UILineOption option = new UILineOption();
                option.Title = null;
                option.XAxisType = UIAxisType.Time; //X轴按时间

                // Each temperature alarm gets a red dash-dot scale line labelled with its
                // threshold and the temperature unit. Its threshold is also folded into max and
                // min so the line falls inside the Y range.
                List<AlarmConfig> tempAlarmList = alarmConfigList.FindAll(a => a.RecordType == (int)EnumWarningSetRecordType.Temperature).ToList();
                if (tempAlarmList.Count > 0)
                {
                    foreach (AlarmConfig a in tempAlarmList)
                    {
                        string txt = a.ThresholdValue.ToString() + tempUnit;
                        option.YAxisScaleLines.Add(new UIScaleLine() { Color = Color.Red, Name = txt, Value = a.ThresholdValue, DashDot = true });

                        // High and low alarms widen the range in exactly the same way. For
                        // example, readings of 20 to 25 with a high alarm at 30 give max 30 and
                        // min 20.
                        if (a.IsHeighAlarm == 1)
                        {
                            //高于报警
                            if (a.ThresholdValue > max)
                                max = a.ThresholdValue;
                            if (a.ThresholdValue < min)
                                min = a.ThresholdValue;
                        }
                        else
                        {
                            //低于报警
                            if (a.ThresholdValue > max)
                                max = a.ThresholdValue;
                            if (a.ThresholdValue < min)
                                min = a.ThresholdValue;
                        }
                    }
                }
                // Humidity alarms only add blue scale lines on the secondary axis. They leave max
                // and min alone, because that axis is fixed to 0..100 further down.
                List<AlarmConfig> humiAlarmList = alarmConfigList.FindAll(a => a.RecordType == (int)EnumWarningSetRecordType.RelativeHumidity).ToList();
                if (humiAlarmList.Count > 0)
                {
                    foreach (AlarmConfig a in humiAlarmList)
                    {
                        string txt = a.ThresholdValue.ToString() + "%";
                        option.Y2AxisScaleLines.Add(new UIScaleLine() { Color = Color.Blue, Name = txt, Value = a.ThresholdValue, DashDot = true });
                    }
                }


                // Worked example: max 30.4 and min 20.2 give gap = ceil(10.2) = 11. Then yMax =
                // ceil(30.4 + 1.1) = 32 and yMin = floor(20.2 - 1.1) = 19, so about a tenth of the
                // rounded-up span is added as headroom at each end. yMin is also passed to every
                // PaintingTempLine call.
                double gap = Math.Ceiling(max - min); //温度最大、最小差值
                int yMax = int.Parse(Math.Ceiling((max + gap * 0.1)).ToString());  //Y轴最大值=差值*0.1+最大值
                double yMin = Math.Floor((min - gap * 0.1));   //Y轴最小值=最小值-差值*0.1

                //温度报警
                int? upper = null;  //高于报警阈值
                int? lower = null;  //低于报警阈值
                int? upper1 = null;//高于报警阈值Y2
                int? lower1 = null;//低于报警阈值Y2
                //高
                List<AlarmConfig> highList1 = alarmConfigList.FindAll(a => a.IsHeighAlarm == 1 && a.RecordType == (int)EnumWarningSetRecordType.Temperature).OrderBy(a => a.Index).ToList();
                // Only one threshold per direction drives the splitting. The high alarm with the
                // largest Index becomes upper and the low alarm with the smallest Index becomes
                // lower, even though every alarm was drawn as a scale line above. For example,
                // high alarms at Index 1 = 30 and Index 2 = 35 give upper 35.
                if (highList1.Count > 0)
                    upper = highList1.LastOrDefault().ThresholdValue;
                //低
                List<AlarmConfig> lowerList1 = alarmConfigList.FindAll(a => a.IsHeighAlarm == 0 && a.RecordType == (int)EnumWarningSetRecordType.Temperature).OrderBy(a => a.Index).ToList();
                if (lowerList1.Count > 0)
                    lower = lowerList1.FirstOrDefault().ThresholdValue;
                //高
                List<AlarmConfig> highList2 = alarmConfigList.FindAll(a => a.IsHeighAlarm == 1 && a.RecordType == (int)EnumWarningSetRecordType.RelativeHumidity).OrderBy(a => a.Index).ToList();
                // Humidity uses the same selection to set upper1 and lower1.
                if (highList2.Count > 0)
                    upper1 = highList2.LastOrDefault().ThresholdValue;
                //低
                List<AlarmConfig> lowerList2 = alarmConfigList.FindAll(a => a.IsHeighAlarm == 0 && a.RecordType == (int)EnumWarningSetRecordType.RelativeHumidity).OrderBy(a => a.Index).ToList();
                if (lowerList2.Count > 0)
                    lower1 = lowerList2.FirstOrDefault().ThresholdValue;


                // These localized names, looked up in the page's current language, prefix every
                // series name. A running number is appended, for example the temperature name plus
                // 3, and the counter goes up after each paint so series in one pass get different
                // names.
                string YAxisName = LanguageHelper.GetPageTxt(FMain.CurrLanguage, "LineChartTxt", "YAxisName");
                string HumYAxisName = LanguageHelper.GetPageTxt(FMain.CurrLanguage, "LineChartTxt", "Y2AxisName");

                //高低限都有
                if (upper.HasValue && lower.HasValue)
                {
                    List<RecordModel4Chart> recordListTmp = new List<RecordModel4Chart>();
                    // Exactly one of the four temperature blocks runs, chosen by which of upper
                    // and lower exist. In this block, a change between codes 0 and 1 gets a point
                    // at upper, and a change between 0 and -1 gets a point at lower. A change
                    // between -1 and 1 gets points at both, and any change into or out of code 2
                    // gets no threshold point.
                    int locationStart = CheckLocation(recordList[0].Temperature, upper.Value, lower.Value);
                    for (int i = 0; i < recordList.Count; i++)
                    {
                        RecordModel4Chart currR = recordList[i];
                        // The first record only seeds the open run. Its code was already taken as
                        // locationStart before the loop.
                        if (i == 0)
                        {
                            recordListTmp.Add(currR);
                            continue;
                        }
                        int locationEnd = CheckLocation(currR.Temperature, upper.Value, lower.Value);
                        // If the reading keeps the open run's code, it simply extends the run. A
                        // run is painted only when the code changes or after the loop.
                        if (locationStart == locationEnd)
                        {
                            //结合
                            recordListTmp.Add(currR);
                            continue;
                        }
                        else
                        {
                            //插入过渡
                            RecordModel4Chart insertMiddle = null;
                            // Both codes are ordinary, meaning neither is 2. Threshold points are
                            // added so the closing run ends exactly on the crossed threshold and
                            // the next run can start from it.
                            if ((locationStart != 2 && locationEnd != 2))//过渡
                            {
                                //拆开
                                RecordModel4Chart insertTmp = null;
                                // A single crossing gets one point at the crossed threshold, half
                                // a record interval before the current reading. Example: with
                                // RecordInterval 60 and a reading at 10:01:00, the point sits at
                                // 10:00:30 with Temperature = upper. It carries the current
                                // reading's IsTempNormal.
                                if (locationStart == 0 && locationEnd == 1 || locationStart == 1 && locationEnd == 0)
                                    insertTmp = new RecordModel4Chart() { TheTime = currR.TheTime.AddSeconds(-1 * (group.RecordInterval / 2)), Temperature = upper.Value, IsTempNormal = currR.IsTempNormal };
                                else if (locationStart == 0 && locationEnd == -1 || locationStart == -1 && locationEnd == 0)
                                    insertTmp = new RecordModel4Chart() { TheTime = currR.TheTime.AddSeconds(-1 * (group.RecordInterval / 2)), Temperature = lower.Value, IsTempNormal = currR.IsTempNormal };
                                else
                                {
                                    //中间
                                    List<RecordModel4Chart> recordListTmp2 = new List<RecordModel4Chart>();
                                    // A change between -1 and 1 crosses both thresholds.
                                    // insertTmp2 ends the old run on the first threshold two
                                    // thirds of an interval before the reading, and insertMiddle
                                    // holds the second threshold one third before it. Example:
                                    // RecordInterval 60 and a rise from code -1 to 1 give lower at
                                    // 40 s and upper at 20 s before the reading.
                                    RecordModel4Chart insertTmp2 = new RecordModel4Chart();
                                    if (locationStart == -1 && locationEnd == 1)
                                    {
                                        insertTmp2 = new RecordModel4Chart() { TheTime = currR.TheTime.AddSeconds(-1 * (group.RecordInterval / 3) * 2), Temperature = lower.Value, IsTempNormal = currR.IsTempNormal };
                                        insertMiddle = new RecordModel4Chart() { TheTime = currR.TheTime.AddSeconds(-1 * (group.RecordInterval / 3)), Temperature = upper.Value, IsTempNormal = currR.IsTempNormal };
                                    }
                                    else if (locationStart == 1 && locationEnd == -1)
                                    {
                                        insertTmp2 = new RecordModel4Chart() { TheTime = currR.TheTime.AddSeconds(-1 * (group.RecordInterval / 3) * 2), Temperature = upper.Value, IsTempNormal = currR.IsTempNormal };
                                        insertMiddle = new RecordModel4Chart() { TheTime = currR.TheTime.AddSeconds(-1 * (group.RecordInterval / 3)), Temperature = lower.Value, IsTempNormal = currR.IsTempNormal };
                                    }
                                    recordListTmp.Add(insertTmp2);
                                    recordListTmp2.Add(insertTmp2);
                                    recordListTmp2.Add(insertMiddle);
                                    // The short piece between the two threshold points is painted
                                    // as its own series with code 0, before the old run is
                                    // painted. It takes its own number from lineCount.
                                    PaintingTempLine(option, recordListTmp2, YAxisName + lineCount.ToString(), 0, yMin);
                                    lineCount++;
                                }
                                // insertTmp stays null on a double crossing, because those points
                                // were already added above.
                                if (insertTmp != null)
                                    recordListTmp.Add(insertTmp);
                            }
                            else
                            {
                                //衔接过渡线
                                if (locationStart != 2 && locationEnd == 2)
                                {
                                }
                                else if (locationStart == 2 && locationEnd != 2)
                                {
                                    //插入前一值
                                    RecordModel4Chart tmp = recordListTmp.LastOrDefault();
                                    // When leaving code 2, a copy of the last values is placed at
                                    // the current reading's time. The code-2 run therefore stays
                                    // flat up to that moment and then steps to the new reading at
                                    // the same time. Entering code 2 adds nothing to the closing
                                    // run.
                                    recordListTmp.Add(new RecordModel4Chart() { TheTime = currR.TheTime, Temperature = tmp.Temperature, Humidity = tmp.Humidity, IsTempNormal = tmp.IsTempNormal, IsHumiNormal = tmp.IsHumiNormal });
                                    recordListTmp.Add(currR);
                                }
                            }
                            //先绘制之前的点
                            PaintingTempLine(option, recordListTmp, YAxisName + lineCount.ToString(), locationStart, yMin);
                            lineCount++;
                            //重置currLocation和RecordListTmp
                            if (insertMiddle == null)
                                insertMiddle = recordListTmp.LastOrDefault();

                            // The next run starts from the point the old run ended on:
                            // insertMiddle after a double crossing, otherwise the last point
                            // added. Neighbouring runs thus share an end point, and the curve
                            // shows no gap.
                            recordListTmp.Clear();
                            recordListTmp.Add(insertMiddle);                            
                            //衔接过渡线
                            if (locationEnd == 2)
                            {
                                //插入空白段
                                recordListTmp.Add(new RecordModel4Chart() { TheTime = insertMiddle.TheTime, Temperature = currR.Temperature, IsTempNormal = currR.IsTempNormal, Humidity = currR.Humidity, IsHumiNormal = currR.IsHumiNormal });
                            }
                            // When entering code 2, an extra point with the current values is
                            // placed at the shared point's time, so the new run opens with a
                            // vertical step. The current reading then follows, and its code
                            // becomes the open run's code.
                            recordListTmp.Add(currR);
                            locationStart = locationEnd;
                        }
                    }
                    // This paints the last open run. The list always holds at least one point at
                    // this stage, so the final paint runs whenever this block ran.
                    if (recordListTmp.Count > 0)
                    {
                        PaintingTempLine(option, recordListTmp, YAxisName + lineCount.ToString(), locationStart, yMin);
                        lineCount++;
                    }
                }
                //只有高限
                if (upper.HasValue && !lower.HasValue)
                {
                    List<RecordModel4Chart> recordListTmp = new List<RecordModel4Chart>();
                    // Only upper is set, so CheckLocation1 compares against it alone. An ordinary
                    // change needs just one point at upper, half an interval before the reading.
                    int locationStart = CheckLocation1(recordList[0].Temperature, upper.Value);
                    for (int i = 0; i < recordList.Count; i++)
                    {
                        RecordModel4Chart currR = recordList[i];
                        if (i == 0)
                        {
                            recordListTmp.Add(currR);
                            continue;
                        }
                        int locationEnd = CheckLocation1(currR.Temperature, upper.Value);
                        if (locationStart == locationEnd)
                        {
                            //结合
                            recordListTmp.Add(currR);
                            continue;
                        }
                        else
                        {
                            //插入过渡
                            if (locationStart != 2 && locationEnd != 2)//过渡
                            {
                                //插入空白段
                                RecordModel4Chart tmp1 = new RecordModel4Chart() { TheTime = currR.TheTime.AddSeconds(-1 * (group.RecordInterval / 2)), Temperature = upper.Value, IsTempNormal = currR.IsTempNormal };
                                // The threshold point closes the old run. It is then also the
                                // first point of the next run, through tmp2 below.
                                recordListTmp.Add(tmp1);
                            }
                            else if (locationStart != 2 && locationEnd == 2)
                            { }
                            else if (locationStart == 2 && locationEnd != 2)
                            {
                                //插入前一值
                                RecordModel4Chart tmp = recordListTmp.LastOrDefault();
                                // Leaving code 2 is handled as in the two-threshold block: the run
                                // stays flat up to the current time and then steps to the new
                                // value.
                                recordListTmp.Add(new RecordModel4Chart() { TheTime = currR.TheTime, Temperature = tmp.Temperature, Humidity = tmp.Humidity, IsTempNormal = tmp.IsTempNormal, IsHumiNormal = tmp.IsHumiNormal });
                                recordListTmp.Add(currR);
                            }

                            //先绘制之前的点
                            PaintingTempLine(option, recordListTmp, YAxisName + lineCount.ToString(), locationStart, yMin);
                            lineCount++;
                            //重置currLocation和RecordListTmp
                            RecordModel4Chart tmp2 = recordListTmp.LastOrDefault();
                            // With no double crossing possible here, the last point added always
                            // seeds the next run.
                            recordListTmp.Clear();
                            recordListTmp.Add(tmp2);
                            //衔接过渡线
                            if (locationEnd == 2)
                            {
                                //插入空白段
                                recordListTmp.Add(new RecordModel4Chart() { TheTime = tmp2.TheTime, Temperature = currR.Temperature, IsTempNormal = currR.IsTempNormal, Humidity = currR.Humidity, IsHumiNormal = currR.IsHumiNormal });
                            }
                            recordListTmp.Add(currR);
                            locationStart = locationEnd;
                        }
                    }
                    if (recordListTmp.Count > 0)
                    {
                        PaintingTempLine(option, recordListTmp, YAxisName + lineCount.ToString(), locationStart, yMin);
                        lineCount++;
                    }
                }
                //只有低限
                if (!upper.HasValue && lower.HasValue)
                {
                    List<RecordModel4Chart> recordListTmp = new List<RecordModel4Chart>();
                    // This block mirrors the upper-only block, using CheckLocation2 and lower, and
                    // every threshold point carries lower.
                    int locationStart = CheckLocation2(recordList[0].Temperature, lower.Value);
                    for (int i = 0; i < recordList.Count; i++)
                    {
                        RecordModel4Chart currR = recordList[i];
                        if (i == 0)
                        {
                            recordListTmp.Add(currR);
                            continue;
                        }
                        int locationEnd = CheckLocation2(currR.Temperature, lower.Value);
                        if (locationStart == locationEnd)
                        {
                            //结合
                            recordListTmp.Add(currR);
                            continue;
                        }
                        else
                        {
                            //插入过渡
                            if (locationStart != 2 && locationEnd != 2)//过渡
                            {
                                //插入空白段
                                RecordModel4Chart tmp1 = new RecordModel4Chart() { TheTime = currR.TheTime.AddSeconds(-1 * (group.RecordInterval / 2)), Temperature = lower.Value, IsTempNormal = currR.IsTempNormal };
                                // Example: RecordInterval 30 and a reading at 08:00:30 that
                                // changes code put lower at 08:00:15.
                                recordListTmp.Add(tmp1);
                            }
                            else if (locationStart != 2 && locationEnd == 2)
                            { }
                            else if (locationStart == 2 && locationEnd != 2)
                            {
                                RecordModel4Chart tmp = recordListTmp.LastOrDefault();
                                recordListTmp.Add(new RecordModel4Chart() { TheTime = currR.TheTime, Temperature = tmp.Temperature, Humidity = tmp.Humidity, IsTempNormal = tmp.IsTempNormal, IsHumiNormal = tmp.IsHumiNormal });
                                recordListTmp.Add(currR);
                            }

                            //先绘制之前的点
                            PaintingTempLine(option, recordListTmp, YAxisName + lineCount.ToString(), locationStart, yMin);
                            lineCount++;
                            //重置currLocation和RecordListTmp
                            RecordModel4Chart tmp2 = recordListTmp.LastOrDefault();
                            recordListTmp.Clear();
                            recordListTmp.Add(tmp2);
                            //衔接过渡线
                            if (locationEnd == 2)
                            {
                                //插入空白段
                                recordListTmp.Add(new RecordModel4Chart() { TheTime = tmp2.TheTime, Temperature = currR.Temperature, IsTempNormal = currR.IsTempNormal, Humidity = currR.Humidity, IsHumiNormal = currR.IsHumiNormal });
                            }
                            recordListTmp.Add(currR);
                            locationStart = locationEnd;
                        }
                    }
                    if (recordListTmp.Count > 0)
                    {
                        PaintingTempLine(option, recordListTmp, YAxisName + lineCount.ToString(), locationStart, yMin);
                        lineCount++;
                    }
                }
                //高限低限都没有的时候
                if (!upper.HasValue && !lower.HasValue)
                {
                    List<RecordModel4Chart> recordListTmp = new List<RecordModel4Chart>();
                    // Without temperature alarms, CheckLocation3 takes only the value. A change
                    // between two ordinary codes still ends a run and starts a new one from the
                    // shared last point, but no threshold point is added.
                    int locationStart = CheckLocation3(recordList[0].Temperature);
                    for (int i = 0; i < recordList.Count; i++)
                    {
                        RecordModel4Chart currR = recordList[i];
                        if (i == 0)
                        {
                            recordListTmp.Add(currR);
                            continue;
                        }
                        int locationEnd = CheckLocation3(currR.Temperature);
                        if (locationStart == locationEnd)
                        {
                            //结合
                            recordListTmp.Add(currR);
                            continue;
                        }
                        else
                        {
                            //插入过渡

                            if (locationStart != 2 && locationEnd == 2)
                            { }
                            else if (locationStart == 2 && locationEnd != 2)
                            {
                                //插入一个前值

                                RecordModel4Chart tmp = recordListTmp.LastOrDefault();
                                // Leaving code 2 again gets a flat copy at the current time,
                                // followed by the current reading.
                                recordListTmp.Add(new RecordModel4Chart() { TheTime = currR.TheTime, Temperature = tmp.Temperature, Humidity = tmp.Humidity, IsTempNormal = tmp.IsTempNormal, IsHumiNormal = tmp.IsHumiNormal });
                                recordListTmp.Add(currR);
                            }

                            //先绘制之前的点
                            PaintingTempLine(option, recordListTmp, YAxisName + lineCount.ToString(), locationStart, yMin);
                            lineCount++;
                            //重置currLocation和RecordListTmp
                            RecordModel4Chart tmp2 = recordListTmp.LastOrDefault();
                            recordListTmp.Clear();

                            recordListTmp.Add(tmp2);
                            //衔接过渡线
                            if (locationEnd == 2)
                            {
                                //插入空白段
                                recordListTmp.Add(new RecordModel4Chart() { TheTime = tmp2.TheTime, Temperature = currR.Temperature, IsTempNormal = currR.IsTempNormal, Humidity = currR.Humidity, IsHumiNormal = currR.IsHumiNormal });
                            }
                            recordListTmp.Add(currR);
                            locationStart = locationEnd;

                        }
                    }
                    if (recordListTmp.Count > 0)
                    {
                        // This paints the trailing run with the code of its readings.
                        PaintingTempLine(option, recordListTmp, YAxisName + lineCount.ToString(), locationStart, yMin);
                        lineCount++;
                    }
                }

                // This counter is local, so humidity series names start again from 1 on every
                // call. This is unlike the temperature counter, which is a page member.
                int humilineCount = 1;
                //湿度绘制
                if (group.CollectionType > 0)
                {
                    // Humidity is only drawn when CollectionType is above 0. Otherwise only
                    // temperature series are added.
                    //高低限都有
                    if (upper1.HasValue && lower1.HasValue)
                    {
                        List<RecordModel4Chart> recordListTmp = new List<RecordModel4Chart>();
                        // The humidity blocks repeat the temperature splitting on the Humidity
                        // value, using upper1 and lower1, and paint through PaintingHumiLine,
                        // which takes no yMin. Their threshold points set only TheTime and
                        // Humidity, leaving the other fields at their defaults.
                        int locationStart = CheckLocation(recordList[0].Humidity, upper1.Value, lower1.Value);
                        for (int i = 0; i < recordList.Count; i++)
                        {
                            RecordModel4Chart currR = recordList[i];
                            if (i == 0)
                            {
                                recordListTmp.Add(currR);
                                continue;
                            }
                            int locationEnd = CheckLocation(currR.Humidity, upper1.Value, lower1.Value);
                            if (locationStart == locationEnd)
                            {
                                //结合
                                recordListTmp.Add(currR);
                                continue;
                            }
                            else
                            {
                                RecordModel4Chart insertMiddle = null;
                                //插入过渡
                                if ((locationStart != 2 && locationEnd != 2))//过渡
                                {
                                    //拆开
                                    RecordModel4Chart insertTmp = null;
                                    // Example: RecordInterval 120 and humidity rising past upper1
                                    // put a point at upper1 60 s before the reading.
                                    if (locationStart == 0 && locationEnd == 1 || locationStart == 1 && locationEnd == 0)
                                        insertTmp = new RecordModel4Chart() { TheTime = currR.TheTime.AddSeconds(-1 * (group.RecordInterval / 2)), Humidity = upper1.Value };
                                    else if (locationStart == 0 && locationEnd == -1 || locationStart == -1 && locationEnd == 0)
                                        insertTmp = new RecordModel4Chart() { TheTime = currR.TheTime.AddSeconds(-1 * (group.RecordInterval / 2)), Humidity = lower1.Value };
                                    else
                                    {
                                        //中间
                                        List<RecordModel4Chart> recordListTmp2 = new List<RecordModel4Chart>();
                                        RecordModel4Chart insertTmp2 = new RecordModel4Chart();
                                        if (locationStart == -1 && locationEnd == 1)
                                        {
                                            // For a double crossing with RecordInterval 90, the
                                            // first threshold lands 60 s and the second 30 s
                                            // before the reading.
                                            insertTmp2 = new RecordModel4Chart() { TheTime = currR.TheTime.AddSeconds(-1 * (group.RecordInterval / 3) * 2), Humidity = lower1.Value };
                                            insertMiddle = new RecordModel4Chart() { TheTime = currR.TheTime.AddSeconds(-1 * (group.RecordInterval / 3)), Humidity = upper1.Value };
                                        }
                                        else if (locationStart == 1 && locationEnd == -1)
                                        {
                                            insertTmp2 = new RecordModel4Chart() { TheTime = currR.TheTime.AddSeconds(-1 * (group.RecordInterval / 3) * 2), Humidity = upper1.Value };
                                            insertMiddle = new RecordModel4Chart() { TheTime = currR.TheTime.AddSeconds(-1 * (group.RecordInterval / 3)), Humidity = lower1.Value };
                                        }
                                        recordListTmp.Add(insertTmp2);
                                        recordListTmp2.Add(insertTmp2);
                                        recordListTmp2.Add(insertMiddle);
                                        // The piece between the two humidity thresholds is painted
                                        // on its own with code 0, before the old run is painted.
                                        PaintingHumiLine(option, recordListTmp2, HumYAxisName + humilineCount.ToString(), 0);
                                        humilineCount++;
                                    }
                                    if (insertTmp != null)
                                        recordListTmp.Add(insertTmp);
                                }
                                else
                                {
                                    //衔接过渡线
                                    if (locationStart != 2 && locationEnd == 2)
                                    {
                                    }
                                    else if (locationStart == 2 && locationEnd != 2)
                                    {
                                        RecordModel4Chart tmp = recordListTmp.LastOrDefault();
                                        // When leaving code 2, a copy of the last values at the
                                        // current time keeps the code-2 run flat until the step.
                                        recordListTmp.Add(new RecordModel4Chart() { TheTime = currR.TheTime, Temperature = tmp.Temperature, Humidity = tmp.Humidity, IsHumiNormal = tmp.IsHumiNormal, IsTempNormal = tmp.IsTempNormal });
                                        recordListTmp.Add(currR);
                                    }
                                }
                                //先绘制之前的点
                                PaintingHumiLine(option, recordListTmp, HumYAxisName + humilineCount.ToString(), locationStart);
                                humilineCount++;
                                //重置currLocation和RecordListTmp
                                if (insertMiddle == null)
                                    insertMiddle = recordListTmp.LastOrDefault();
                                // The next run is seeded with the shared end point (insertMiddle
                                // or the last point added), so humidity runs join without a gap.
                                recordListTmp.Clear();
                                recordListTmp.Add(insertMiddle);

                                //衔接过渡线
                                if (locationEnd == 2)
                                {
                                    //插入空白段
                                    recordListTmp.Add(new RecordModel4Chart() { TheTime = insertMiddle.TheTime, Temperature = currR.Temperature, IsTempNormal = currR.IsTempNormal, Humidity = currR.Humidity, IsHumiNormal = currR.IsHumiNormal });
                                }
                                recordListTmp.Add(currR);
                                locationStart = locationEnd;
                            }
                        }
                        if (recordListTmp.Count > 0)
                        {
                            PaintingHumiLine(option, recordListTmp, HumYAxisName + humilineCount.ToString(), locationStart);
                            humilineCount++;
                        }

                    }
                    //只有高限
                    if (upper1.HasValue && !lower1.HasValue)
                    {
                        List<RecordModel4Chart> recordListTmp = new List<RecordModel4Chart>();
                        // Only upper1 is set, so one threshold point per ordinary change is
                        // enough.
                        int locationStart = CheckLocation1(recordList[0].Humidity, upper1.Value);
                        for (int i = 0; i < recordList.Count; i++)
                        {
                            RecordModel4Chart currR = recordList[i];
                            if (i == 0)
                            {
                                recordListTmp.Add(currR);
                                continue;
                            }
                            int locationEnd = CheckLocation1(currR.Humidity, upper1.Value);
                            if (locationStart == locationEnd)
                            {
                                //结合
                                recordListTmp.Add(currR);
                                continue;
                            }
                            else
                            {
                                //插入过渡
                                if (locationStart != 2 && locationEnd != 2)//过渡
                                {
                                    //插入空白段
                                    RecordModel4Chart tmp1 = new RecordModel4Chart() { TheTime = currR.TheTime.AddSeconds(-1 * (group.RecordInterval / 2)), Humidity = upper1.Value };
                                    recordListTmp.Add(tmp1);
                                }
                                else if (locationStart != 2 && locationEnd == 2)
                                { }
                                else if (locationStart == 2 && locationEnd != 2)
                                {
                                    RecordModel4Chart tmp = recordListTmp.LastOrDefault();
                                    recordListTmp.Add(new RecordModel4Chart() { TheTime = currR.TheTime, Temperature = tmp.Temperature, Humidity = tmp.Humidity, IsHumiNormal = tmp.IsHumiNormal, IsTempNormal = tmp.IsTempNormal });
                                    recordListTmp.Add(currR);
                                }

                                //先绘制之前的点
                                PaintingHumiLine(option, recordListTmp, HumYAxisName + humilineCount.ToString(), locationStart);
                                humilineCount++;
                                //重置currLocation和RecordListTmp
                                RecordModel4Chart tmp2 = recordListTmp.LastOrDefault();
                                recordListTmp.Clear();
                                // The last point of the painted run opens the next run.
                                recordListTmp.Add(tmp2);
                                //衔接过渡线
                                if (locationEnd == 2)
                                {
                                    //插入
                                    recordListTmp.Add(new RecordModel4Chart() { TheTime = tmp2.TheTime, Temperature = currR.Temperature, IsTempNormal = currR.IsTempNormal, Humidity = currR.Humidity, IsHumiNormal = currR.IsHumiNormal });
                                }
                                recordListTmp.Add(currR);
                                locationStart = locationEnd;
                            }
                        }
                        if (recordListTmp.Count > 0)
                        {
                            PaintingHumiLine(option, recordListTmp, HumYAxisName + humilineCount.ToString(), locationStart);
                            humilineCount++;
                        }

                    }
                    //只有低限
                    if (!upper1.HasValue && lower1.HasValue)
                    {
                        List<RecordModel4Chart> recordListTmp = new List<RecordModel4Chart>();
                        // Only lower1 is set, so every threshold point carries lower1.
                        int locationStart = CheckLocation2(recordList[0].Humidity, lower1.Value);
                        for (int i = 0; i < recordList.Count; i++)
                        {
                            RecordModel4Chart currR = recordList[i];
                            if (i == 0)
                            {
                                recordListTmp.Add(currR);
                                continue;
                            }
                            int locationEnd = CheckLocation2(currR.Humidity, lower1.Value);
                            if (locationStart == locationEnd)
                            {
                                //结合
                                recordListTmp.Add(currR);
                                continue;
                            }
                            else
                            {
                                //插入过渡
                                if (locationStart != 2 && locationEnd != 2)//过渡
                                {
                                    //插入空白段
                                    RecordModel4Chart tmp1 = new RecordModel4Chart() { TheTime = currR.TheTime.AddSeconds(-1 * (group.RecordInterval / 2)), Humidity = lower1.Value };
                                    recordListTmp.Add(tmp1);
                                }
                                else if (locationStart != 2 && locationEnd == 2)
                                { }
                                else if (locationStart == 2 && locationEnd != 2)
                                {
                                    RecordModel4Chart tmp = recordListTmp.LastOrDefault();
                                    recordListTmp.Add(new RecordModel4Chart() { TheTime = currR.TheTime, Temperature = tmp.Temperature, Humidity = tmp.Humidity, IsHumiNormal = tmp.IsHumiNormal, IsTempNormal = tmp.IsTempNormal });
                                    recordListTmp.Add(currR);
                                }

                                //先绘制之前的点
                                PaintingHumiLine(option, recordListTmp, HumYAxisName + humilineCount.ToString(), locationStart);
                                humilineCount++;
                                //重置currLocation和RecordListTmp
                                RecordModel4Chart tmp2 = recordListTmp.LastOrDefault();
                                recordListTmp.Clear();
                                // The shared end point seeds the next run, as in the other blocks.
                                recordListTmp.Add(tmp2);
                                //衔接过渡线
                                if (locationEnd == 2)
                                {
                                    //插入
                                    recordListTmp.Add(new RecordModel4Chart() { TheTime = tmp2.TheTime, Temperature = currR.Temperature, IsTempNormal = currR.IsTempNormal, Humidity = currR.Humidity, IsHumiNormal = currR.IsHumiNormal });
                                }
                                recordListTmp.Add(currR);
                                locationStart = locationEnd;
                            }
                        }
                        if (recordListTmp.Count > 0)
                        {
                            PaintingHumiLine(option, recordListTmp, HumYAxisName + humilineCount.ToString(), locationStart);
                            humilineCount++;
                        }

                    }
                    //没有高限低限
                    if (!upper1.HasValue && !lower1.HasValue)
                    {
                        List<RecordModel4Chart> recordListTmp = new List<RecordModel4Chart>();
                        // With no humidity alarms, runs split only where the code changes, and no
                        // threshold points are inserted.
                        int locationStart = CheckLocation3(recordList[0].Humidity);
                        for (int i = 0; i < recordList.Count; i++)
                        {
                            RecordModel4Chart currR = recordList[i];
                            if (i == 0)
                            {
                                recordListTmp.Add(currR);
                                continue;
                            }
                            int locationEnd = CheckLocation3(currR.Humidity);
                            if (locationStart == locationEnd)
                            {
                                //结合
                                recordListTmp.Add(currR);
                                continue;
                            }
                            else
                            {
                                //插入过渡
                                if (locationStart != 2 && locationEnd == 2)
                                { }
                                else if (locationStart == 2 && locationEnd != 2)
                                {
                                    RecordModel4Chart tmp = recordListTmp.LastOrDefault();
                                    recordListTmp.Add(new RecordModel4Chart() { TheTime = currR.TheTime, Temperature = tmp.Temperature, Humidity = tmp.Humidity, IsHumiNormal = tmp.IsHumiNormal, IsTempNormal = tmp.IsTempNormal });
                                    recordListTmp.Add(currR);
                                }

                                //先绘制之前的点
                                PaintingHumiLine(option, recordListTmp, HumYAxisName + humilineCount.ToString(), locationStart);
                                humilineCount++;
                                //重置currLocation和RecordListTmp
                                RecordModel4Chart tmp2 = recordListTmp.LastOrDefault();
                                recordListTmp.Clear();
                                // The last painted point opens the next run.
                                recordListTmp.Add(tmp2);
                                //衔接过渡线
                                if (locationEnd == 2)
                                {
                                    //插入
                                    recordListTmp.Add(new RecordModel4Chart() { TheTime = tmp2.TheTime, Temperature = currR.Temperature, IsTempNormal = currR.IsTempNormal, Humidity = currR.Humidity, IsHumiNormal = currR.IsHumiNormal });
                                    // The reading that enters a marker is added too; one that leaves it is kept as tmp2.
                                    recordListTmp.Add(currR);
                                }
                                locationStart = locationEnd;
                            }
                        }
                        if (recordListTmp.Count > 0)
                        {
                            // This paints the trailing humidity run with the code of its readings.
                            PaintingHumiLine(option, recordListTmp, HumYAxisName + humilineCount.ToString(), locationStart);
                            humilineCount++;
                        }

                    }
                }

                // The X axis is pinned to the requested window rather than to the span of the
                // loaded readings. Both ends are converted to the chart's numeric time through
                // DateTimeInt64.
                double xMax = (double)new DateTimeInt64(endDateTime);
                double xMin = (double)new DateTimeInt64(startDateTime);
                option.XAxis = new UIAxis(UIAxisType.Time) { Name = "" };
                option.XAxis.AxisLabel.AutoFormat = false;
                  // Axis labels use the page's DateTimeFormat with a four-digit year shortened to
                  // two digits. For example, yyyy-MM-dd HH:mm becomes yy-MM-dd HH:mm.
                  option.XAxis.AxisLabel.DateTimeFormat = DateTimeFormat.Replace("yyyy","yy");  
                option.XAxis.MinAuto = false;
                option.XAxis.Min = xMin;
                option.XAxis.MaxAuto = false;
                option.XAxis.Max = xMax;

                // The temperature axis takes the range computed above. Math.Floor on yMin changes
                // nothing, because yMin is already a floored value.
                option.YAxis.Name = "[" + tempUnit + "]";
                option.YAxis.MaxAuto = false;
                option.YAxis.Max = yMax;
                option.YAxis.MinAuto = false;
                option.YAxis.Min = Math.Floor(yMin);
                option.YAxis.AxisLabel.AutoFormat = false;
                option.YAxis.AxisLabel.DecimalCount = 2;
                option.ShowZeroLine = false;
                option.ShowZeroValue = false;

                // The secondary axis for humidity always spans 0 to 100, whatever the readings or
                // thresholds are.
                option.Y2Axis.Name = "[RH%]";
                option.Y2Axis.Scale = true;
                option.Y2Axis.MaxAuto = false;
                option.Y2Axis.Max = 100;
                option.Y2Axis.MinAuto = false;
                option.Y2Axis.Min = 0;
                option.Y2Axis.Color = colorNormal;
                //添加Mark
                string[] markAry = group.Mark.Split(",", false);
                // The mark panel text is rebuilt from empty on each call. The marks come from
                // group.Mark, split on commas into record IDs.
                this.uiPanel2.Text = "";
                for (int i = 0; i < markAry.Length; i++)
                {
                    string item = markAry[i];
                    // Convert.ToInt32 throws on an entry that is not an integer. That would end
                    // the binding after the series were built but before SetOption ran.
                    int data4Index = Convert.ToInt32(item);
                    // A mark is used only if a loaded record has that ID. An ID with no matching
                    // record adds neither a line nor text.
                    RecordModel4Chart r = recordList.Find(delegate (RecordModel4Chart r1)
                    {
                        return r1.ID.Equals(data4Index);
                    });



                    if (r != null)
                    {
                        //时区设置处理
                        if (data4Index != -1)
                        {
                            // The scale line position is the window start plus ID × RecordInterval
                            // seconds, shifted back by a zone offset in hours. TimeZone is read
                            // with its high nibble as the sign (above 16 means negative) and its
                            // low nibble as the hours. For example, 40 gives 40 & 240 = 32 > 16
                            // and 40 & 15 = 8, so -8, while 8 gives +8.
                            int pcTimeZone = GetCurrPCTimeZone();
                            int GroupTimeZone = ((group.TimeZone & 240) > 16 ? -1 : 1) * (group.TimeZone & 15);
                            // When the group's zone differs from the PC's, the PC zone replaces
                            // it, so the shift applied always equals pcTimeZone. Example: ID 5
                            // with RecordInterval 60 lands 300 s after the start, minus the PC
                            // offset in hours.
                            double xVal = DateTimeEx.ToDouble(startDateTime.AddHours(GroupTimeZone * -1).AddSeconds(data4Index * group.RecordInterval));
                            if (GroupTimeZone != pcTimeZone)
                                xVal = DateTimeEx.ToDouble(startDateTime.AddHours(pcTimeZone * -1).AddSeconds(data4Index * group.RecordInterval));
                            // Marks are numbered by their position in the Mark list, so an entry
                            // that is skipped leaves a gap in the numbering.
                            option.XAxisScaleLines.Add(new UIScaleLine() { Color = Color.Green, Name = "Mark" + (i + 1).ToString(), Value = xVal });
                        }
                        else
                            continue;
                        // The mark text is the temperature with one decimal plus the unit, for
                        // example 23.46 becomes 23.5. If either value equals the pause or wrong
                        // marker, it becomes pause or error instead. Otherwise humidity is
                        // appended when the group collects it.
                        string data = r.Temperature.ToString("f1") + tempUnit;
                        if (r.Temperature == pauseVal || r.Humidity == pauseVal)
                            data = "pause";
                        else if (r.Temperature == wrongVal || r.Humidity == wrongVal)
                            data = "error";
                        else
                        {
                            if (group.CollectionType > 0)
                                data = data + " " + r.Humidity.ToString("f1") + "%";
                        }

                        // The time written here is the window start plus the mark offset, without
                        // the zone shift used for the scale line, and in the full DateTimeFormat.
                        this.uiPanel2.Text = this.uiPanel2.Text + (i + 1).ToString() + " : " + startDateTime.AddSeconds(data4Index * group.RecordInterval).ToString(DateTimeFormat) + " " + data + Environment.NewLine;
                    }
                }
                // The mark box is shown only when at least one mark produced text. Otherwise it is
                // hidden, so a box from an earlier binding does not stay visible.
                if (!string.IsNullOrEmpty(this.uiPanel2.Text))
                    this.uiGroupBox1.Visible = true;
                else
                    this.uiGroupBox1.Visible = false;

                option.Grid.TopShow = true;
                // The series, scale lines and axes all reach the chart together through this
                // single call.
                uiLineChart1.SetOption(option);
                // Taken off first, so a chart bound again runs the handler once per move.
                this.uiLineChart1.MouseMove -= new System.Windows.Forms.MouseEventHandler(this.uiLineChart1_MouseMove);
                this.uiLineChart1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.uiLineChart1_MouseMove);
            }

        }
        #endregion
    }
}
