/*
 * Builds a data-logger report for one recording group and writes it as a PDF, CSV or TXT file,
 * each chosen through its own image button. Callers fill the static fields (group, recordList,
 * alarmConfigList, theChartImg) before the form is shown. Export_Shown then derives the values
 * every exporter reads: date format, stop mode, time zone text, temperature unit, the innermost
 * alarm limits and the count of normal samples. ExportPDF draws a summary page at absolute
 * iTextSharp coordinates, then data pages through DataPager and CreatePart at 720 samples a page,
 * and in FDA mode signature and audit pages, each finished by CreateFooter. CheckValueIsNormal
 * classifies each sample as high, low or normal for all three formats, and AddALog records every
 * successful export when FDA mode is on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Models;
using Common;
using System.IO;
using Sunny.UI;
using DBHelper;
using System.Xml;
using App_Code;
using SType;

namespace Sunny.UI.Demo
{
    /// <summary>
    /// 表单提供功能导出PDF、Csv、Txt数据
    /// </summary>
    public partial class Export : UIEditForm
    {
        /// <summary>
        /// Same RGB as the lighter blue that CreatePart uses for in-range humidity readings in the
        /// PDF data grid.
        /// </summary>
        public static Color colorNormal = Color.FromArgb(0, 153, 230);
        /// <summary>
        /// Sentinel readings: a Temperature or Humidity exactly equal to pauseVal marks a paused
        /// sample and wrongVal a failed one. Every exporter compares against them with == before
        /// formatting, so the sentinel prints as PAUSE or ERROR and never as a number.
        /// </summary>
        public static float pauseVal = 2222.2f, wrongVal = 1111.1f;
        /// <summary>
        /// Chart bitmap placed on the first PDF page. It must be set before a PDF export: a null
        /// here throws inside ExportPDF, and the catch there deletes the file.
        /// </summary>
        public static Bitmap theChartImg;
        /// <summary>
        /// The recording group being reported. Its times, statistics, Mark list and unit and format
        /// codes feed every section of every export, and Export_Shown derives the per-form strings
        /// from it.
        /// </summary>
        public static RecordGroup group = new RecordGroup();
        /// <summary>
        /// Alarm configurations of the group. Export_Shown derives the alarm limits from them, and
        /// ExportPDF lays up to three high and three low entries, ordered by Index, into the alarm
        /// table.
        /// </summary>
        public static List<AlarmConfig> alarmConfigList = new List<AlarmConfig>();
        /// <summary>
        /// Samples in output order. The PDF pages them 720 to a page, CSV and TXT write one line
        /// each, and record IDs listed in group.Mark are matched against the string ID field.
        /// </summary>
        public static List<RecordModel4Export> recordList = new List<RecordModel4Export>();
        public static bool isScreened = false;
        /// <summary>
        /// Unit suffixes: Export_Shown picks TempUnit1 when group.TemperatureUnit is 0 and
        /// TempUnit2 for any other value; HumiUnit is appended to every humidity figure.
        /// </summary>
        public static string TempUnit1 = "°C";
        public static string TempUnit2 = "°F";
        public static string HumiUnit = "%";


        //表格默认采用标准时间格式,若型号不同，选择不同的时间格式
        //ttd标准：04/12/21 08:00:00  yyd标准：21/12/04 08:00:00  dtd标准：21/04/12 08:00:00
        public static string currDateTimeFormat = "dd/mm/yy HH:MM:ss";

        // 以下是标志位
        public static bool FDASwitch = false;   // FDA 检查点 特别附加值 默认为 false

        /// <summary>
        /// Standard Helvetica with Windows-1252 encoding and no font embedding, so all PDF text is
        /// limited to that character set. The bold face serves titles, the mark asterisk and the
        /// date cells of the data grid.
        /// </summary>
        iTextSharp.text.pdf.BaseFont bfNormal = BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, false);
        iTextSharp.text.pdf.BaseFont bfBold = BaseFont.CreateFont(BaseFont.HELVETICA_BOLD, BaseFont.CP1252, false);

        /// <summary>
        /// Filled by Export_Shown and empty until then, so every export relies on the form having
        /// been shown before a button is clicked.
        /// </summary>
        private string currTempUnit = "";
        public string currTimeZone = "";
        /// <summary>
        /// Total printed in each footer as pageIndex/PageCount. ExportPDF sets it to the data pages
        /// plus the summary page, then raises it by one for each signature or audit page just
        /// before drawing that page.
        /// </summary>
        public static double PageCount = 0;
        /// <summary>
        /// Date last printed in the data grid. CreatePart compares each sample's date with it to
        /// decide when a cell shows the date in bold instead of the time; Export_Shown seeds it
        /// with the start date.
        /// </summary>
        public string shortDate = "";
        public string stopMode = "";

        /// <summary>
        /// Innermost alarm limits, each null when no alarm of that kind exists. thVal is the lowest
        /// high-temperature threshold and tlVal the highest low-temperature threshold; hhVal and
        /// hlVal are the same for humidity. For example, high thresholds 30, 35 and 40 give thVal
        /// 30.
        /// </summary>
        int? thVal = null, tlVal = null, hhVal = null, hlVal = null;
        /// <summary>
        /// Number of samples strictly between tlVal and thVal, computed in Export_Shown; ExportPDF
        /// turns it into the total time shown in the Ideal Region row.
        /// </summary>
        int normalCount = 0;

        /// <summary>
        /// Runs the designer setup, hides the OK button so the three image buttons start the
        /// exports, and reads the FDA setting from SQLite.
        /// </summary>
        public Export()
        {
            InitializeComponent();

            btnOK.Visible = false;

            // FDA检查点---------------------------------------------------
            SoftwareSetting fDASetting = DBHelper.SqLiteExt.GetByWhere<SoftwareSetting>(" where Name = 'FDASwitch'").FirstOrDefault();
            // Only a stored value of exactly "1" turns FDA mode on. FDASwitch is static and is
            // never set to false here, so once it is on it stays on for later instances in the
            // same process.
            if (fDASetting != null && fDASetting.Value == "1")
            {
                FDASwitch = true;
            }
        }

        /// <summary>
        /// Writes the whole PDF to PdfSavePath: the summary page (header, marks, configuration,
        /// statistics, alarm table, chart), then the data pages, then optional signature and audit
        /// pages. Everything is drawn through the writer's DirectContent at absolute coordinates,
        /// with the origin at the bottom-left of an A4 page of 595 × 842 points.
        /// </summary>
        private void ExportPDF(string fileName, string PdfSavePath)
        {
            iTextSharp.text.Document document;
            document = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4);
            // FileMode.Create truncates any existing file. The stream stays open until the
            // document and writer are closed, or it is closed on its own in the catch.
            FileStream fs = new FileStream(PdfSavePath, FileMode.Create);
            PdfWriter writer = PdfWriter.GetInstance(document, fs);

            try
            {
                // 活动键
                string startMode = "Button";
                // StartUpMode 2 shows as Software and 4 as Timed Start; every other code,
                // including unknown ones, keeps the Button default.
                if (group.StartUpMode == 2)
                {
                    startMode = "Software";
                }
                if (group.StartUpMode == 4)
                {
                    startMode = "Timed Start";
                }

                // 启动延迟
                string StartUpDelayed = group.StartUpDelayed.ToString() + " min";

                // 记录间隔分钟
                string RecordInterval = TimeSpan.FromSeconds(group.RecordInterval).TotalMinutes.ToString() + " min";

                // 起始时间
                string startTime = group.StartTime.ToString(currDateTimeFormat);
                // 结束时间
                string endTime = group.EndTime.ToString(currDateTimeFormat);
                // 经过时间
                TimeSpan RecordPeriods = TimeSpan.FromSeconds(group.RecordPeriods);
                // Formats the logged duration as days, hours and minutes. For example, 93784
                // seconds is 1 d 2 h 3 min 4 s and gives "01d02h03m". Days of 10 or more print
                // unpadded, and seconds are dropped in this form.
                string ElapsedTime = (RecordPeriods.Days < 10 ? RecordPeriods.Days.ToString().PadLeft(2, '0') : RecordPeriods.Days.ToString())
               + "d" + RecordPeriods.Hours.ToString().PadLeft(2, '0') + "h" + RecordPeriods.Minutes.ToString().PadLeft(2, '0') + "m";
                //  修改经过时间、时间间隔S（秒）
                if (group.SecondEnable == 1)
                {
                    // In seconds mode the interval prints in whole seconds, so 90 s shows as "90
                    // sec" instead of "1.5 min". The elapsed time gains a seconds field: the same
                    // 93784 s gives "01d02h03m04s".
                    RecordInterval = TimeSpan.FromSeconds(group.RecordInterval).TotalSeconds.ToString() + " sec";
                    ElapsedTime = (RecordPeriods.Days < 10 ? RecordPeriods.Days.ToString().PadLeft(2, '0') : RecordPeriods.Days.ToString())
                   + "d" + RecordPeriods.Hours.ToString().PadLeft(2, '0') + "h" + RecordPeriods.Minutes.ToString().PadLeft(2, '0') + "m" + RecordPeriods.Seconds.ToString().PadLeft(2, '0') + "s";
                }




                //写入密钥：设置加密和权限
                if (!string.IsNullOrEmpty(group.Password))
                { // 设置打开密码
                    // Encryption must be set before document.Open. With a user password the reader
                    // asks for it before opening the file. In either branch only printing and
                    // copying are permitted, and the strength flag true selects 128-bit
                    // encryption.
                    writer.SetEncryption(true, group.Password, "OWNER_PASSWORD", PdfWriter.ALLOW_PRINTING | PdfWriter.ALLOW_COPY);
                }
                else
                {// 无打开密码，仅设置权限
                    // With a null user password the file opens without a prompt but keeps the same
                    // permission limits.
                    writer.SetEncryption(true, null, "OWNER_PASSWORD", PdfWriter.ALLOW_PRINTING | PdfWriter.ALLOW_COPY);
                }

                document.Open();
                document.AddTitle("Obnelor");
                PdfContentByte cb = writer.DirectContent;
                // The first text block holds only the big title. It is ended before the images are
                // added, because images and paths cannot be placed inside a PDF text object.
                cb.BeginText();

                #region 页眉页脚

                // 大标题
                cb.SetFontAndSize(bfBold, 34);
                // Coordinates are in points from the bottom-left corner, so y 775 puts the
                // 34-point title near the top of the 842-point page.
                cb.SetTextMatrix(37, 775);
                cb.ShowText("Data Report");
                cb.EndText();

                // 品牌Logo
                string imagURL = System.Environment.CurrentDirectory + "/Resources/xjlogo.png";
                // The logo path is built from the process's current working directory, which can
                // differ from the executable's folder. A missing file throws, and the catch then
                // deletes the report.
                iTextSharp.text.Image jpg1 = iTextSharp.text.Image.GetInstance(imagURL);
                //按百分比缩放
                jpg1.ScaleToFit(100, 76);
                //设置位置
                jpg1.SetAbsolutePosition(450, 750);
                //添加到模板
                cb.AddImage(jpg1);

                //判断当前记录中是否有报警，根据报警状态显示
                string imagURL2 = System.Environment.CurrentDirectory + "/Resources/xjalarm.png";
                // An IsAlarm of 0 swaps the alarm badge for the normal one; any other value keeps
                // the alarm image.
                if (group.IsAlarm == 0)
                {
                    imagURL2 = System.Environment.CurrentDirectory + "/Resources/xjnormal.png";
                }
                iTextSharp.text.Image jpgAlarm = iTextSharp.text.Image.GetInstance(imagURL2);
                //按百分比缩放
                jpgAlarm.ScaleToFit(50, 50);
                //设置位置
                jpgAlarm.SetAbsolutePosition(508, 685);
                //添加到模板
                cb.AddImage(jpgAlarm);

                // Second text block. It stays open through the header lines, marks, configuration,
                // statistics and alarm table, and is ended only after the Ideal Region time,
                // before the box lines are drawn.
                cb.BeginText();
                cb.SetFontAndSize(bfNormal, 7);
                cb.SetTextMatrix(42, 740);
                cb.ShowText("File Created At:");
                cb.SetTextMatrix(110, 740);
                // The creation time is followed by its format pattern in brackets, upper-cased, so
                // the reader sees for example "[DD/MM/YY HH:MM:SS]".
                cb.ShowText(DateTime.Now.ToString(currDateTimeFormat));
                cb.SetTextMatrix(200, 740);
                cb.ShowText("[" + currDateTimeFormat.ToUpper() + "]");
                cb.SetTextMatrix(380, 740);
                cb.ShowText("Usage Counter: " + group.UsageCounter.ToString());

                //小标题1
                cb.SetFontAndSize(bfBold, 12);
                cb.SetTextMatrix(45, 720);
                cb.ShowText("Device Information");

                //设备信息
                cb.SetFontAndSize(bfNormal, 8);
                cb.SetTextMatrix(45, 705);
                cb.ShowText("Device Name");
                cb.SetTextMatrix(115, 705);
                cb.ShowText(group.DeviceType);
                cb.SetTextMatrix(220, 705);
                cb.ShowText("Probe Type");
                cb.SetTextMatrix(290, 705);
                // SensorType 1 prints INNER; every other value prints EXTERNAL.
                cb.ShowText(group.SensorType == 1 ? "INNER" : "EXTERNAL");
                cb.SetTextMatrix(393, 705);
                cb.ShowText("Firmware Version  V2.0");

                cb.SetTextMatrix(45, 695);
                cb.ShowText("Serial Number");
                cb.SetTextMatrix(115, 695);
                cb.ShowText(group.DeviceNo);
                cb.SetTextMatrix(220, 695);
                cb.ShowText("Trip Description");
                cb.SetTextMatrix(290, 695);
                cb.ShowText(group.TripDes);

                //Makr
                cb.SetFontAndSize(bfBold, 12);
                cb.SetTextMatrix(45, 670);
                cb.ShowText("Mark Event");
                cb.SetFontAndSize(bfNormal, 8);
                // group.Mark is a comma-separated list of record IDs. Each entry is parsed as an
                // integer and -1 ends the list. An entry that is not an integer makes int.Parse
                // throw, which ends in the catch below.
                string[] marks = group.Mark.Split(new char[] { ',' });
                for (int i = 0; i < marks.Length; i++)
                {
                    int mID = int.Parse(marks[i]);
                    if (mID == -1)
                    {
                        break;
                    }
                    // IDs are compared as strings, so mID is turned back into text. A mark whose
                    // ID is not in recordList prints nothing but still uses up its number i+1,
                    // leaving a gap in the layout.
                    List<string> ids = recordList.Select(r => r.ID).ToList();
                    if (ids.Contains(mID.ToString()))
                    {
                        RecordModel4Export recordModel = recordList.Find(r => r.ID == mID.ToString());
                        string Mindex = (i + 1).ToString();
                        // Marks fill columns of three: x moves 165 points every three marks and y
                        // steps down 10 points within a column. For example, mark i = 4 goes to x
                        // 45 + 1 × 165 = 210 and y 658 − 1 × 10 = 648.
                        cb.SetTextMatrix(45 + i / 3 * 165, 658 - i % 3 * 10);
                        // A sentinel reading prints PAUSE or ERROR instead of a value, whatever
                        // the collection type.
                        if (recordModel.Temperature == pauseVal)
                        {
                            cb.ShowText(Mindex + ": " + recordModel.TheTime.ToString(currDateTimeFormat) + "  PAUSE");
                        }
                        else if (recordModel.Temperature == wrongVal)
                        {
                            cb.ShowText(Mindex + ": " + recordModel.TheTime.ToString(currDateTimeFormat) + "  ERROR");
                        }
                        else
                        {
                            // 温度数据
                            if (group.CollectionType == 0)
                            {
                                // CollectionType 0 prints temperature only, 1 prints humidity
                                // only, and any other value prints both.
                                cb.ShowText(Mindex + ": " + recordModel.TheTime.ToString(currDateTimeFormat) + "  " +
                                    recordModel.Temperature.ToString() + currTempUnit);
                            }
                            // 湿度数据
                            else if (group.CollectionType == 1)
                            {
                                cb.ShowText(Mindex + ": " + recordModel.TheTime.ToString(currDateTimeFormat) + "  " +
                                    recordModel.Humidity.ToString() + HumiUnit);
                            }
                            // 温湿度数据
                            else
                            {
                                cb.ShowText(Mindex + ": " + recordModel.TheTime.ToString(currDateTimeFormat) + "  " +
                                    recordModel.Temperature.ToString() + currTempUnit + "  " +
                                    recordModel.Humidity.ToString() + HumiUnit);
                            }
                        }
                    }
                }

                //小标题2
                cb.SetFontAndSize(bfBold, 10);
                cb.SetTextMatrix(45, 615);
                cb.ShowText("Configuration Information");
                //配置信息
                cb.SetFontAndSize(bfNormal, 8);
                // Labels and values form two aligned columns at x 45 and x 115, stepping down 10
                // points per row from y 605 to y 535.
                cb.SetTextMatrix(45, 605);
                cb.ShowText("Start Mode");
                cb.SetTextMatrix(45, 595);
                cb.ShowText("Start Delay");
                cb.SetTextMatrix(45, 585);
                cb.ShowText("Time Zone");
                cb.SetTextMatrix(45, 575);
                cb.ShowText("Log Interval");
                cb.SetTextMatrix(45, 565);
                cb.ShowText("Stop Mode");
                cb.SetTextMatrix(45, 555);
                cb.ShowText("Start Time");
                cb.SetTextMatrix(45, 545);
                cb.ShowText("Stop Time");
                cb.SetTextMatrix(45, 535);
                cb.ShowText("Elapsed Time");

                cb.SetTextMatrix(115, 605);
                cb.ShowText(startMode);
                cb.SetTextMatrix(115, 595);
                cb.ShowText(StartUpDelayed);
                cb.SetTextMatrix(115, 585);
                cb.ShowText(currTimeZone);
                cb.SetTextMatrix(115, 575);
                cb.ShowText(RecordInterval);
                cb.SetTextMatrix(115, 565);
                cb.ShowText(stopMode);
                cb.SetTextMatrix(115, 555);
                cb.ShowText(startTime);
                cb.SetTextMatrix(115, 545);
                cb.ShowText(endTime);
                cb.SetTextMatrix(115, 535);
                cb.ShowText(ElapsedTime);

                //小标题3
                cb.SetFontAndSize(bfBold, 10);
                cb.SetTextMatrix(220, 615);
                cb.ShowText("Temperature Information");
                //这里是温度信息
                cb.SetFontAndSize(bfNormal, 8);
                // An IsNormal flag of 0 or 2 paints the value red, and 2 also replaces the number
                // with ERR. The fill colour stays set until it is changed, so each statistic sets
                // it before its own text.
                if (group.MaxTempIsNormal == 0 || group.MaxTempIsNormal == 2)
                    cb.SetColorFill(iTextSharp.text.BaseColor.Red);
                else
                    cb.SetColorFill(iTextSharp.text.BaseColor.Black);
                cb.SetTextMatrix(220, 605);
                cb.ShowText("Highest");
                cb.SetTextMatrix(280, 605);
                if (group.MaxTempIsNormal == 2)
                    cb.ShowText("ERR");
                else
                    cb.ShowText(StringHelper.GetStrValue(group.MaxTemperature) + currTempUnit);

                if (group.MinTempIsNormal == 0 || group.MinTempIsNormal == 2)
                    cb.SetColorFill(iTextSharp.text.BaseColor.Red);
                else
                    cb.SetColorFill(iTextSharp.text.BaseColor.Black);
                cb.SetTextMatrix(220, 595);
                cb.ShowText("Lowest");
                cb.SetTextMatrix(280, 595);
                if (group.MinTempIsNormal == 2)
                    cb.ShowText("ERR");
                else
                    cb.ShowText(StringHelper.GetStrValue(group.MinTemperature) + currTempUnit);

                if (group.AvgTempIsNormal == 0 || group.AvgTempIsNormal == 2)
                    cb.SetColorFill(iTextSharp.text.BaseColor.Red);
                else
                    cb.SetColorFill(iTextSharp.text.BaseColor.Black);
                cb.SetTextMatrix(220, 585);
                cb.ShowText("Average");
                cb.SetTextMatrix(280, 585);
                if (group.AvgTempIsNormal == 2)
                    cb.ShowText("ERR");
                else
                    cb.ShowText(StringHelper.GetStrValue(group.AvgTemperature) + currTempUnit);

                if (group.AvgKTempIsNormal == 0 || group.AvgKTempIsNormal == 2)
                    cb.SetColorFill(iTextSharp.text.BaseColor.Red);
                else
                    cb.SetColorFill(iTextSharp.text.BaseColor.Black);
                cb.SetTextMatrix(220, 575);
                cb.ShowText("MKT");
                cb.SetTextMatrix(280, 575);
                if (group.AvgKTempIsNormal == 2)
                    cb.ShowText("ERR");
                else
                    cb.ShowText(StringHelper.GetStrValue(group.AvgKinticTemperature) + currTempUnit);

                // Reset to black so that Alarm At and Data Points are never red after an
                // out-of-range statistic.
                cb.SetColorFill(iTextSharp.text.BaseColor.Black);
                cb.SetTextMatrix(220, 565);
                cb.ShowText("Alarm At");
                // TempFirstOverLimit is a sample index, and -1 means no breach. The breach time is
                // StartTime plus index × RecordInterval seconds, so index 5 at a 60 s interval
                // gives StartTime + 300 s.
                if (group.TempFirstOverLimit > -1)
                {
                    cb.SetTextMatrix(280, 565);
                    cb.ShowText(group.StartTime.AddSeconds(group.RecordInterval * group.TempFirstOverLimit).ToString(currDateTimeFormat));
                }
                cb.SetTextMatrix(220, 555);
                cb.ShowText("Data Points");
                cb.SetTextMatrix(280, 555);
                cb.ShowText(group.RecordCount.ToString());

                // The humidity column appears only when CollectionType is above 0. It mirrors the
                // temperature column at x 393 and x 453, and its ERR cells keep the % suffix.
                if (group.CollectionType > 0)
                {
                    //小标题4
                    cb.SetFontAndSize(bfBold, 10);
                    cb.SetTextMatrix(393, 615);
                    cb.ShowText("Humidity Information");
                    //这里是湿度信息
                    cb.SetFontAndSize(bfNormal, 8);
                    if (group.MaxHumiIsNormal == 0 || group.MaxHumiIsNormal == 2)
                        cb.SetColorFill(iTextSharp.text.BaseColor.Red);
                    else
                        cb.SetColorFill(iTextSharp.text.BaseColor.Black);
                    cb.SetTextMatrix(393, 605);
                    cb.ShowText("Highest");
                    cb.SetTextMatrix(453, 605);
                    if (group.MaxHumiIsNormal == 2)
                        cb.ShowText("ERR" + HumiUnit);
                    else
                        cb.ShowText(StringHelper.GetStrValue(group.MaxHumidity) + HumiUnit);

                    if (group.MinHumiIsNormal == 0 || group.MinHumiIsNormal == 2)
                        cb.SetColorFill(iTextSharp.text.BaseColor.Red);
                    else
                        cb.SetColorFill(iTextSharp.text.BaseColor.Black);
                    cb.SetTextMatrix(393, 595);
                    cb.ShowText("Lowest");
                    cb.SetTextMatrix(453, 595);
                    if (group.MinHumiIsNormal == 2)
                        cb.ShowText("ERR" + HumiUnit);
                    else
                        cb.ShowText(StringHelper.GetStrValue(group.MinHumidity) + HumiUnit);

                    if (group.AvgHumiIsNormal == 0 || group.AvgHumiIsNormal == 2)
                        cb.SetColorFill(iTextSharp.text.BaseColor.Red);
                    else
                        cb.SetColorFill(iTextSharp.text.BaseColor.Black);
                    cb.SetTextMatrix(393, 585);
                    cb.ShowText("Average");
                    cb.SetTextMatrix(453, 585);
                    if (group.AvgHumiIsNormal == 2)
                        cb.ShowText("ERR" + HumiUnit);
                    else
                        cb.ShowText(StringHelper.GetStrValue(group.AvgHumidity) + HumiUnit);

                    cb.SetColorFill(iTextSharp.text.BaseColor.Black);
                    cb.SetTextMatrix(393, 575);
                    cb.ShowText("Alarm At");
                    // Same breach-time rule as for temperature: StartTime plus HumiFirstOverLimit
                    // × RecordInterval seconds, and nothing is printed when the index is -1.
                    if (group.HumiFirstOverLimit > -1)
                    {
                        cb.SetTextMatrix(453, 575);
                        cb.ShowText(group.StartTime.AddSeconds(group.RecordInterval * group.HumiFirstOverLimit).ToString(currDateTimeFormat));
                    }
                    cb.SetTextMatrix(393, 565);
                    cb.ShowText("Data Points");
                    cb.SetTextMatrix(453, 565);
                    cb.ShowText(group.RecordCount.ToString());
                }

                //报警信息
                cb.SetFontAndSize(bfBold, 8);
                // The alarm table has seven columns 70 points apart, starting at x 45, with bold
                // headings at y 510.
                cb.SetTextMatrix(45, 510);
                cb.ShowText("Alarm Zone");
                cb.SetTextMatrix(125, 510);
                cb.ShowText("Alarm Limits");
                cb.SetTextMatrix(195, 510);
                cb.ShowText("Alarm Delay");
                cb.SetTextMatrix(265, 510);
                cb.ShowText("Alarm Type");
                cb.SetTextMatrix(335, 510);
                cb.ShowText("Total Time");
                cb.SetTextMatrix(405, 510);
                cb.ShowText("Violations");
                cb.SetTextMatrix(475, 510);
                cb.ShowText("Status");

                cb.SetFontAndSize(bfNormal, 8);
                // Fixed row labels run from H3 at y 500 down to L3 at y 440 in 10-point steps. The
                // alarm rows drawn below must land on exactly these y values.
                cb.SetTextMatrix(45, 500);
                cb.ShowText("H3");
                cb.SetTextMatrix(45, 490);
                cb.ShowText("H2");
                cb.SetTextMatrix(45, 480);
                cb.ShowText("H1");
                cb.SetTextMatrix(45, 470);
                cb.ShowText("Ideal Region");
                cb.SetTextMatrix(45, 460);
                cb.ShowText("L1");
                cb.SetTextMatrix(45, 450);
                cb.ShowText("L2");
                cb.SetTextMatrix(45, 440);
                cb.ShowText("L3");

                // High alarms are sorted by Index. With three they fill H3, H2 and H1 at y 500,
                // 490 and 480. Fewer are pushed toward the Ideal Region: two fill H2 and H1, one
                // fills H1. A count of zero or above three leaves the high rows empty.
                List<AlarmConfig> highAlarms = alarmConfigList.FindAll(a => a.IsHeighAlarm == 1).OrderBy(a => a.Index).ToList();
                if (highAlarms.Count == 3)
                {
                    for (int i = 1; i <= 3; i++)
                    {
                        // The row index gives y = 500 − 10 × seq, so seq 0, 1 and 2 land on the
                        // H3, H2 and H1 rows.
                        int seq = i - 1;      // 行号
                        AlarmConfig alarm = highAlarms[i - 1];

                        cb.SetTextMatrix(125, 500 - seq * 10);
                        // The threshold's unit follows the alarm's own RecordType, not the group's
                        // CollectionType.
                        cb.ShowText(alarm.ThresholdValue.ToString() + (alarm.RecordType == (int)EnumWarningSetRecordType.Temperature ? currTempUnit : HumiUnit));
                        cb.SetTextMatrix(195, 500 - seq * 10);
                        cb.ShowText(alarm.AlarmDelay.ToString() + "min");
                        cb.SetTextMatrix(265, 500 - seq * 10);
                        // An AlarmType equal to EnumStatus.BeyondTemp prints Single Time; every
                        // other value prints Cumulative.
                        cb.ShowText(alarm.AlarmType == (int)EnumStatus.BeyondTemp ? "Single Time" : "Cumulative");

                        // Only an active alarm fills its Total Time and Violations cells, in red.
                        // For example, an OverLimitDuration of 90061 s prints "01d01h01m01s".
                        if (alarm.AlarmStatus == 1)  // 有报警
                        {
                            cb.SetColorFill(iTextSharp.text.BaseColor.Red);
                            cb.SetTextMatrix(335, 500 - seq * 10);
                            TimeSpan overLimitSpan = TimeSpan.FromSeconds(alarm.OverLimitDuration);
                            string overLimitText = (overLimitSpan.Days < 10 ? overLimitSpan.Days.ToString().PadLeft(2, '0') : overLimitSpan.Days.ToString())
                            + "d" + overLimitSpan.Hours.ToString().PadLeft(2, '0') + "h" + overLimitSpan.Minutes.ToString().PadLeft(2, '0') + "m" + overLimitSpan.Seconds.ToString().PadLeft(2, '0') + "s";
                            cb.ShowText(overLimitText);
                            cb.SetTextMatrix(405, 500 - seq * 10);
                            cb.ShowText(alarm.OverLimitTimes.ToString());
                        }
                        else
                            cb.SetColorFill(iTextSharp.text.BaseColor.Black);

                        cb.SetTextMatrix(475, 500 - seq * 10);
                        cb.ShowText(alarm.AlarmStatus == 1 ? "Alarm" : "OK");
                        // The fill is reset to black after the status cell, so the next row and
                        // the following text start black.
                        cb.SetColorFill(iTextSharp.text.BaseColor.Black);
                    }

                }
                else if (highAlarms.Count == 2)
                {
                    // The loop runs i = 2..3, so seq is 1 and 2 (y 490 and 480) while the list
                    // index i − 2 is 0 and 1.
                    for (int i = 2; i <= 3; i++)
                    {
                        int seq = i - 1;     // 行号
                        AlarmConfig alarm = highAlarms[i - 2];

                        cb.SetTextMatrix(125, 500 - seq * 10);
                        cb.ShowText(alarm.ThresholdValue.ToString() + (alarm.RecordType == (int)EnumWarningSetRecordType.Temperature ? currTempUnit : HumiUnit));
                        cb.SetTextMatrix(195, 500 - seq * 10);
                        cb.ShowText(alarm.AlarmDelay.ToString() + "min");
                        cb.SetTextMatrix(265, 500 - seq * 10);
                        cb.ShowText(alarm.AlarmType == (int)EnumStatus.BeyondTemp ? "Single Time" : "Cumulative");

                        if (alarm.AlarmStatus == 1)  // 有报警
                        {
                            cb.SetColorFill(iTextSharp.text.BaseColor.Red);
                            cb.SetTextMatrix(335, 500 - seq * 10);
                            TimeSpan overLimitSpan = TimeSpan.FromSeconds(alarm.OverLimitDuration);
                            string overLimitText = (overLimitSpan.Days < 10 ? overLimitSpan.Days.ToString().PadLeft(2, '0') : overLimitSpan.Days.ToString())
                            + "d" + overLimitSpan.Hours.ToString().PadLeft(2, '0') + "h" + overLimitSpan.Minutes.ToString().PadLeft(2, '0') + "m" + overLimitSpan.Seconds.ToString().PadLeft(2, '0') + "s";
                            cb.ShowText(overLimitText);
                            cb.SetTextMatrix(405, 500 - seq * 10);
                            cb.ShowText(alarm.OverLimitTimes.ToString());
                        }
                        else
                            cb.SetColorFill(iTextSharp.text.BaseColor.Black);

                        cb.SetTextMatrix(475, 500 - seq * 10);
                        cb.ShowText(alarm.AlarmStatus == 1 ? "Alarm" : "OK");
                        cb.SetColorFill(iTextSharp.text.BaseColor.Black);
                    }
                }
                else if (highAlarms.Count == 1)
                {
                    // A single high alarm goes to seq 2, the H1 row at y 480, next to the Ideal
                    // Region.
                    int seq = 2;    // 行号
                    AlarmConfig alarm = highAlarms[0];

                    cb.SetTextMatrix(125, 500 - seq * 10);
                    cb.ShowText(alarm.ThresholdValue.ToString() + (alarm.RecordType == (int)EnumWarningSetRecordType.Temperature ? currTempUnit : HumiUnit));
                    cb.SetTextMatrix(195, 500 - seq * 10);
                    cb.ShowText(alarm.AlarmDelay.ToString() + "min");
                    cb.SetTextMatrix(265, 500 - seq * 10);
                    cb.ShowText(alarm.AlarmType == (int)EnumStatus.BeyondTemp ? "Single Time" : "Cumulative");

                    if (alarm.AlarmStatus == 1)  // 有报警
                    {
                        cb.SetColorFill(iTextSharp.text.BaseColor.Red);
                        cb.SetTextMatrix(335, 500 - seq * 10);
                        TimeSpan overLimitSpan = TimeSpan.FromSeconds(alarm.OverLimitDuration);
                        string overLimitText = (overLimitSpan.Days < 10 ? overLimitSpan.Days.ToString().PadLeft(2, '0') : overLimitSpan.Days.ToString())
                        + "d" + overLimitSpan.Hours.ToString().PadLeft(2, '0') + "h" + overLimitSpan.Minutes.ToString().PadLeft(2, '0') + "m" + overLimitSpan.Seconds.ToString().PadLeft(2, '0') + "s";
                        cb.ShowText(overLimitText);
                        cb.SetTextMatrix(405, 500 - seq * 10);
                        cb.ShowText(alarm.OverLimitTimes.ToString());
                    }
                    else
                        cb.SetColorFill(iTextSharp.text.BaseColor.Black);

                    cb.SetTextMatrix(475, 500 - seq * 10);
                    cb.ShowText(alarm.AlarmStatus == 1 ? "Alarm" : "OK");
                    cb.SetColorFill(iTextSharp.text.BaseColor.Black);
                }

                // Low alarms use the same scheme from the Ideal Region downward. Three fill L1, L2
                // and L3 (seq 4..6, y 460, 450, 440), two fill L1 and L2, and one fills L1.
                List<AlarmConfig> lowAlarms = alarmConfigList.FindAll(a => a.IsHeighAlarm == 0).OrderBy(a => a.Index).ToList();
                if (lowAlarms.Count == 3)
                {
                    for (int i = 1; i <= 3; i++)
                    {
                        // seq 4, 5 and 6 give y 460, 450 and 440 for list indexes 0, 1 and 2.
                        int seq = i + 3;    // 行号
                        AlarmConfig alarm = lowAlarms[i - 1];


                        cb.SetTextMatrix(125, 500 - seq * 10);
                        cb.ShowText(alarm.ThresholdValue.ToString() + (alarm.RecordType == (int)EnumWarningSetRecordType.Temperature ? currTempUnit : HumiUnit));
                        cb.SetTextMatrix(195, 500 - seq * 10);
                        cb.ShowText(alarm.AlarmDelay.ToString() + "min");
                        cb.SetTextMatrix(265, 500 - seq * 10);
                        cb.ShowText(alarm.AlarmType == (int)EnumStatus.BeyondTemp ? "Single Time" : "Cumulative");

                        if (alarm.AlarmStatus == 1)  // 有报警
                        {
                            cb.SetColorFill(iTextSharp.text.BaseColor.Red);
                            cb.SetTextMatrix(335, 500 - seq * 10);
                            TimeSpan overLimitSpan = TimeSpan.FromSeconds(alarm.OverLimitDuration);
                            string overLimitText = (overLimitSpan.Days < 10 ? overLimitSpan.Days.ToString().PadLeft(2, '0') : overLimitSpan.Days.ToString())
                            + "d" + overLimitSpan.Hours.ToString().PadLeft(2, '0') + "h" + overLimitSpan.Minutes.ToString().PadLeft(2, '0') + "m" + overLimitSpan.Seconds.ToString().PadLeft(2, '0') + "s";
                            cb.ShowText(overLimitText);
                            cb.SetTextMatrix(405, 500 - seq * 10);
                            cb.ShowText(alarm.OverLimitTimes.ToString());
                        }
                        else
                            cb.SetColorFill(iTextSharp.text.BaseColor.Black);

                        cb.SetTextMatrix(475, 500 - seq * 10);
                        cb.ShowText(alarm.AlarmStatus == 1 ? "Alarm" : "OK");
                        cb.SetColorFill(iTextSharp.text.BaseColor.Black);
                    }
                }
                else if (lowAlarms.Count == 2)
                {
                    for (int i = 2; i <= 3; i++)
                    {
                        // seq = i + 2 gives 4 and 5, that is y 460 and 450, for list indexes 0 and
                        // 1.
                        int seq = i + 2;    // 行号
                        AlarmConfig alarm = lowAlarms[i - 2];

                        cb.SetTextMatrix(125, 500 - seq * 10);
                        cb.ShowText(alarm.ThresholdValue.ToString() + (alarm.RecordType == (int)EnumWarningSetRecordType.Temperature ? currTempUnit : HumiUnit));
                        cb.SetTextMatrix(195, 500 - seq * 10);
                        cb.ShowText(alarm.AlarmDelay.ToString() + "min");
                        cb.SetTextMatrix(265, 500 - seq * 10);
                        cb.ShowText(alarm.AlarmType == (int)EnumStatus.BeyondTemp ? "Single Time" : "Cumulative");

                        if (alarm.AlarmStatus == 1)  // 有报警
                        {
                            cb.SetColorFill(iTextSharp.text.BaseColor.Red);
                            cb.SetTextMatrix(335, 500 - seq * 10);
                            TimeSpan overLimitSpan = TimeSpan.FromSeconds(alarm.OverLimitDuration);
                            string overLimitText = (overLimitSpan.Days < 10 ? overLimitSpan.Days.ToString().PadLeft(2, '0') : overLimitSpan.Days.ToString())
                            + "d" + overLimitSpan.Hours.ToString().PadLeft(2, '0') + "h" + overLimitSpan.Minutes.ToString().PadLeft(2, '0') + "m" + overLimitSpan.Seconds.ToString().PadLeft(2, '0') + "s";
                            cb.ShowText(overLimitText);
                            cb.SetTextMatrix(405, 500 - seq * 10);
                            cb.ShowText(alarm.OverLimitTimes.ToString());
                        }
                        else
                            cb.SetColorFill(iTextSharp.text.BaseColor.Black);

                        cb.SetTextMatrix(475, 500 - seq * 10);
                        cb.ShowText(alarm.AlarmStatus == 1 ? "Alarm" : "OK");
                        cb.SetColorFill(iTextSharp.text.BaseColor.Black);
                    }
                }
                else if (lowAlarms.Count == 1)
                {
                    // A single low alarm goes to seq 4, the L1 row at y 460, just below the Ideal
                    // Region.
                    int seq = 4;    // 行号
                    AlarmConfig alarm = lowAlarms[0];

                    cb.SetTextMatrix(125, 500 - seq * 10);
                    cb.ShowText(alarm.ThresholdValue.ToString() + (alarm.RecordType == (int)EnumWarningSetRecordType.Temperature ? currTempUnit : HumiUnit));
                    cb.SetTextMatrix(195, 500 - seq * 10);
                    cb.ShowText(alarm.AlarmDelay.ToString() + "min");
                    cb.SetTextMatrix(265, 500 - seq * 10);
                    cb.ShowText(alarm.AlarmType == (int)EnumStatus.BeyondTemp ? "Single Time" : "Cumulative");

                    if (alarm.AlarmStatus == 1)  // 有报警
                    {
                        cb.SetColorFill(iTextSharp.text.BaseColor.Red);
                        cb.SetTextMatrix(335, 500 - seq * 10);
                        TimeSpan overLimitSpan = TimeSpan.FromSeconds(alarm.OverLimitDuration);
                        string overLimitText = (overLimitSpan.Days < 10 ? overLimitSpan.Days.ToString().PadLeft(2, '0') : overLimitSpan.Days.ToString())
                        + "d" + overLimitSpan.Hours.ToString().PadLeft(2, '0') + "h" + overLimitSpan.Minutes.ToString().PadLeft(2, '0') + "m" + overLimitSpan.Seconds.ToString().PadLeft(2, '0') + "s";
                        cb.ShowText(overLimitText);
                        cb.SetTextMatrix(405, 500 - seq * 10);
                        cb.ShowText(alarm.OverLimitTimes.ToString());
                    }
                    else
                        cb.SetColorFill(iTextSharp.text.BaseColor.Black);

                    cb.SetTextMatrix(475, 500 - seq * 10);
                    cb.ShowText(alarm.AlarmStatus == 1 ? "Alarm" : "OK");
                    cb.SetColorFill(iTextSharp.text.BaseColor.Black);
                }

                long IdealSeconds = 0;
                // Ideal Region time counts the intervals between normal samples, not the samples.
                // For example, 10 normal samples at a 60 s interval give 9 × 60 = 540 s, printed
                // "00d00h09m00s". No normal samples give zero.
                IdealSeconds = normalCount == 0 ? 0 : (normalCount - 1) * group.RecordInterval;
                TimeSpan ts2 = TimeSpan.FromSeconds(IdealSeconds);
                string IdealTime = (ts2.Days < 10 ? ts2.Days.ToString().PadLeft(2, '0') : ts2.Days.ToString())
               + "d" + ts2.Hours.ToString().PadLeft(2, '0') + "h" + ts2.Minutes.ToString().PadLeft(2, '0') + "m" + ts2.Seconds.ToString().PadLeft(2, '0') + "s";

                cb.SetColorFill(iTextSharp.text.BaseColor.Black);
                // Placed in the Total Time column of the Ideal Region row at y 470.
                cb.SetTextMatrix(335, 470);
                cb.ShowText(IdealTime);

                // The text object must be closed here before the box lines, because path operators
                // are not allowed inside a text block.
                cb.EndText();

                //------虚线-------
                cb.SetLineWidth(1);
                // The dash pattern is 3 points on and 2 off, starting at phase 0.
                cb.SetLineDash(3, 2, 0);//枚举类型决定了虚线的类型和用法

                // Box corners: left edge x 37, right edge x 558. Horizontal rules at y 735, 685,
                // 630, 525 and 430 frame the header, marks, information and alarm bands. The
                // verticals at x 210 and 383 split the information band into the configuration,
                // temperature and humidity columns.
                Point p1 = new Point(37, 635 + 100), p2 = new Point(37, 585 + 100), p3 = new Point(37, 530 + 100),
                    p4 = new Point(37, 425 + 100), p5 = new Point(37, 330 + 100), p6 = new Point(558, 635 + 100),
                    p7 = new Point(558, 585 + 100), p8 = new Point(558, 530 + 100), p9 = new Point(558, 425 + 100),
                    p10 = new Point(558, 330 + 100), p11 = new Point(210, 530 + 100), p12 = new Point(210, 425 + 100),
                    p13 = new Point(383, 530 + 100), p14 = new Point(383, 425 + 100);

                cb.MoveTo(p1.X, p1.Y);
                cb.LineTo(p6.X, p6.Y);

                cb.MoveTo(p1.X, p1.Y);
                cb.LineTo(p5.X, p5.Y);

                cb.MoveTo(p6.X, p6.Y);
                cb.LineTo(p10.X, p10.Y);

                cb.MoveTo(p5.X, p5.Y);
                cb.LineTo(p10.X, p10.Y);

                cb.MoveTo(p2.X, p2.Y);
                cb.LineTo(p7.X, p7.Y);

                cb.MoveTo(p3.X, p3.Y);
                cb.LineTo(p8.X, p8.Y);

                cb.MoveTo(p4.X, p4.Y);
                cb.LineTo(p9.X, p9.Y);

                cb.MoveTo(p11.X, p11.Y);
                cb.LineTo(p12.X, p12.Y);

                cb.MoveTo(p13.X, p13.Y);
                cb.LineTo(p14.X, p14.Y);

                // One Stroke paints every segment built by the MoveTo/LineTo pairs above in the
                // current dash pattern.
                cb.Stroke();

                #endregion

                #region 数据图和数据页

                // 图片数据
                System.Drawing.Image img = theChartImg;
                // The chart bitmap is re-encoded as PNG in memory so that iTextSharp can read it
                // as image bytes.
                MemoryStream imgStream = new MemoryStream();
                img.Save(imgStream, System.Drawing.Imaging.ImageFormat.Png);
                iTextSharp.text.Image tpl = iTextSharp.text.Image.GetInstance(imgStream.ToArray());
                // Stretched to the page width less 30 points (565 wide) and to 270 points high,
                // without keeping its aspect ratio. Placed at (15, 135) it spans y 135 to 405,
                // below the alarm table's box at y 430.
                tpl.ScaleAbsolute(PageSize.A4.Width - 30, 270);
                // 图片在PDF页面的绝对位置，参考坐标系与Excel不同，是左下角为原点
                tpl.SetAbsolutePosition(15, 135);
                // An image with an absolute position is drawn on the current page at that spot,
                // not in the text flow. The summary page footer and the first NewPage follow.
                document.Add(tpl);
                // 分页计算
                PageCount = Math.Ceiling((double)recordList.Count / 720) + 1;
                // 打印数据页Footer
                CreateFooter(cb, bfNormal, 1);
                // 打印下一页，数据的页眉页脚
                document.NewPage();

                // 数据页
                List<RecordModel4Export> tempList = new List<RecordModel4Export>();
                // Samples are cut into pages of 720, six columns of 120. For 1000 samples,
                // PageCount is ceil(1000 / 720) + 1 = 3. The full batch ends at i = 719 and
                // becomes page (719 + 1) / 720 + 1 = 2, and the 280 left over are drawn below as
                // page 3.
                for (int i = 0; i < recordList.Count; i++)
                {
                    tempList.Add(recordList[i]);
                    if (tempList.Count == 720)
                    {
                        //中途不是1号，计算
                        int pageIndex = (i + 1) / 720 + 1;    //算出来一定会是整数，按理只会加上pageIndex而不会减去1
                        DataPager(cb, bfNormal, tempList, pageIndex);

                        // DataPager has already drawn the batch, so the page is closed and the
                        // buffer cleared for the next 720 samples.
                        document.NewPage();
                        tempList.Clear();
                    }
                }
                // A remainder below 720 is always the last data page, hence PageCount as its
                // number. When the count is an exact multiple of 720 this block is skipped, and
                // with no samples no data page is drawn at all.
                if (tempList.Count > 0)
                {
                    DataPager(cb, bfNormal, tempList, PageCount);

                    document.NewPage();
                    tempList.Clear();
                }
                // Signature and audit pages are added only in FDA mode. Each added page raises
                // PageCount before it is drawn, so its own footer shows the new number.
                if (FDASwitch)
                {
                    // 添加签字记录
                    List<SignLog> signLogs = SqLiteExt.GetByWhere<SignLog>(" where GroupID=@GroupID;", new { GroupID = group.GroupID.ToString() }).ToList();
                    // All signature entries of the group go on a single page through SignLog.
                    if (signLogs.Count > 0)
                    {
                        PageCount++;
                        SignLog(cb, bfNormal, signLogs, PageCount);
                        document.NewPage();
                    }
                    // 添加操作日志
                    long CurrLoginLogID = Convert.ToInt32(DataCache.GetCache("CurrLoginLogID").ToString());
                    var OperationLogs = SqLiteExt.GetByWhere<Log>(" where ID >= " + CurrLoginLogID.ToString()).ToList();
                    if (OperationLogs.Count > 0)
                    {
                        // Up to 48 log rows fit a page, because 48 rows plus a title and header
                        // row of 15 points each run from y = 780 down to 30, just above the footer
                        // line at 27. For example, 100 logs give (100 + 47) / 48 = 3 pages of 48,
                        // 48 and 4, and 48 logs give one page.
                        int OperationPageCount = (OperationLogs.Count + 47) / 48;
                        // Each chunk of up to 48 entries gets its own page: Skip(j × 48).Take(48)
                        // yields entries 0–47, then 48–95, and so on.
                        for (int j = 0; j < OperationPageCount; j++)
                        {
                            PageCount++;
                            OperateLog(cb, bfNormal, OperationLogs.Skip(j * 48).Take(48).ToList(), PageCount);
                            document.NewPage();
                        }
                    }
                }
                #endregion
                // Closing the document finishes the last page and writes out the PDF. Only after
                // both closes succeed is the export logged and reported as successful.
                document.Close();
                writer.Close();

                // The export is written to the audit log only in FDA mode, and only after the file
                // is complete.
                if (FDASwitch)
                {
                    // PDF 数据表生成 记录额外操作日志
                    AddALog((int)OperateLogType.ExportFile, "PDF");
                }
                // Success text is looked up under the ExportTxt page, key ExportResult, in the
                // current language.
                UIMessageBox.ShowSuccess(LanguageHelper.GetPageTxt(FMain.CurrLanguage, "ExportTxt", "ExportResult"), false, false);
            }
            catch (Exception e)
            {
                // The exception message goes to the log file, and the user sees the localized
                // failure text under key ExportResultF.
                LoggerAdvance.AddLog(e.Message, "Exception");
                UIMessageBox.ShowError(LanguageHelper.GetPageTxt(FMain.CurrLanguage, "ExportTxt", "ExportResultF"), false, false);
                // On failure the partial file is closed and removed, so no broken report is left
                // behind. A text block left open makes closing the document throw, so the file
                // stream is then closed on its own.
                try
                {
                    document.Close();
                    writer.Close();
                }
                catch (Exception)
                {
                    fs.Close();
                }
                if (File.Exists(PdfSavePath))
                    File.Delete(PdfSavePath);
            }
        }

        /// <summary>
        /// Draws the footer shared by every PDF page: a solid rule at y 27 from x 37 to 558, the
        /// site text at bottom-left, and "pageIndex/PageCount" at x 540. It opens and closes its
        /// own text block, so callers must have ended theirs first.
        /// </summary>
        public void CreateFooter(PdfContentByte cb, iTextSharp.text.pdf.BaseFont bfNormal, double pageIndex)
        {
            //------虚线-------
            cb.SetLineWidth(1);
            // An off length of 0 leaves no gaps, so the rule draws solid. The data, signature and
            // audit grids use the same setting.
            cb.SetLineDash(3, 0, 0);//枚举类型决定了虚线的类型和用法
            cb.MoveTo(37, 27);
            cb.LineTo(558, 27);
            cb.Stroke();

            cb.BeginText();
            cb.SetFontAndSize(bfNormal, 7);
            cb.SetTextMatrix(37, 17);
            cb.ShowText("www.datalogger.example");

            cb.SetTextMatrix(540, 17);
            // Both values are doubles, and whole numbers print without decimals, so page 2 of 3
            // prints "2/3".
            cb.ShowText(pageIndex.ToString() + "/" + PageCount.ToString());
            cb.EndText();
        }

        /// <summary>
        /// Draws one data page: a three-line header, column titles for six 90-point columns, the
        /// samples in columns of 120 through CreatePart, the grid and the footer. From ExportPDF,
        /// dataList holds at most 720 samples.
        /// </summary>
        public void DataPager(PdfContentByte cb, iTextSharp.text.pdf.BaseFont bfNormal, List<RecordModel4Export> dataList, double pageIndex)
        {
            cb.BeginText();

            cb.SetFontAndSize(bfNormal, 8);
            cb.SetTextMatrix(25, 805);
            cb.ShowText("Device ID:" + group.DeviceNo);                                                       //设备名称
            cb.SetTextMatrix(25, 795);
            cb.ShowText("File Created Time:" + DateTime.Now.ToString(currDateTimeFormat));       //文件创建时间
            cb.SetTextMatrix(25, 785);
            cb.ShowText("Note:All times shown are based on " + currTimeZone + " and 24-Hour clock[" + currDateTimeFormat.ToUpper() + "]");       //注释

            //数据表头
            cb.SetFontAndSize(bfNormal, 9);
            // Six column headings at x 30, 120, … 480. Within each column the time heading sits at
            // +0, the temperature unit at +35, and %RH at +60 when humidity is collected.
            for (int i = 0; i < 6; i++)
            {
                cb.SetTextMatrix(25 + 5 + 90 * i, 767);
                cb.ShowText("Time");
                cb.SetTextMatrix(60 + 5 + 90 * i, 767);
                cb.ShowText(currTempUnit);
                if (group.CollectionType > 0)
                {
                    cb.SetTextMatrix(85 + 5 + 90 * i, 767);
                    cb.ShowText("%RH");
                }

            }
            cb.SetFontAndSize(bfNormal, 6);
            // 增加数据项的地方
            List<RecordModel4Export> tempList = new List<RecordModel4Export>();
            // Samples are split into columns of 120. A full column at i = 119 is part (119 + 1) /
            // 120 − 1 = 0, at i = 239 part 1, up to part 5 at i = 719.
            for (int i = 0; i < dataList.Count; i++)
            {
                tempList.Add(dataList[i]);
                if (tempList.Count == 120)
                {
                    int part = (i + 1) / 120 - 1;   //算出来一定会是整数，按理只会加上pageIndex而不会减去1
                    // pageIndex-------------确定是第几张
                    // 一张图共720行数据，6列！
                    CreatePart(cb, tempList, pageIndex, part);
                    tempList.Clear();
                }
            }
            if (tempList.Count > 0)
            {
                // Leftover samples go into the next free column. For example, 250 samples fill
                // parts 0 and 1, and 250 / 120 = 2 puts the last 10 in the third column. This runs
                // only when the count is not a multiple of 120, so it never reuses a filled
                // column.
                int part = dataList.Count / 120;
                // pageIndex-------------确定是第几张
                // 一张图共720行数据，6列！
                CreatePart(cb, tempList, pageIndex, part);
            }
            // Text is ended before the grid, because lines cannot be drawn inside a text block.
            cb.EndText();
            //------虚线-------
            Point p1 = new Point(25, 780), p2 = new Point(25 + 90, 780), p3 = new Point(25 + 180, 780), p4 = new Point(25 + 270, 780),
                p5 = new Point(25 + 360, 780), p6 = new Point(25 + 450, 780), p7 = new Point(25 + 540, 780), p8 = new Point(25, 34),
                p9 = new Point(25 + 90, 34), p10 = new Point(25 + 180, 34), p11 = new Point(25 + 270, 34), p12 = new Point(25 + 360, 34),
                p13 = new Point(25 + 450, 34), p14 = new Point(25 + 540, 34), p15 = new Point(25 + 0, 760), p16 = new Point(25 + 540, 760);
            // The grid has seven verticals at x 25 + 90k from y 780 down to 34, horizontal rules
            // at 780 and 34 that close it, and one more at 760 under the headings.
            cb.SetLineWidth(1);
            cb.SetLineDash(3, 0, 0);//枚举类型决定了虚线的类型和用法

            cb.MoveTo(p1.X, p1.Y);
            cb.LineTo(p8.X, p8.Y);

            cb.MoveTo(p2.X, p2.Y);
            cb.LineTo(p9.X, p9.Y);

            cb.MoveTo(p3.X, p3.Y);
            cb.LineTo(p10.X, p10.Y);

            cb.MoveTo(p4.X, p4.Y);
            cb.LineTo(p11.X, p11.Y);

            cb.MoveTo(p5.X, p5.Y);
            cb.LineTo(p12.X, p12.Y);

            cb.MoveTo(p6.X, p6.Y);
            cb.LineTo(p13.X, p13.Y);

            cb.MoveTo(p7.X, p7.Y);
            cb.LineTo(p14.X, p14.Y);

            cb.MoveTo(p1.X, p1.Y);
            cb.LineTo(p7.X, p7.Y);

            cb.MoveTo(p8.X, p8.Y);
            cb.LineTo(p14.X, p14.Y);

            cb.MoveTo(p15.X, p15.Y);
            cb.LineTo(p16.X, p16.Y);

            cb.Stroke();

            // The fill is reset to black because CreatePart may leave red or blue set from the
            // last value drawn.
            cb.SetColorFill(iTextSharp.text.BaseColor.Black);

            CreateFooter(cb, bfNormal, pageIndex);
        }

        /// <summary>
        /// Draws one page that lists every signature entry in a ruled table. The table has a title
        /// row, a header row, then one 15-point row per entry, under the same three-line header as
        /// the data pages. Entries are numbered from 1 in list order.
        /// </summary>
        public void SignLog(PdfContentByte cb, iTextSharp.text.pdf.BaseFont bfNormal, List<SignLog> dataList, double pageIndex)
        {
            cb.BeginText();

            cb.SetFontAndSize(bfNormal, 8);
            cb.SetTextMatrix(25, 805);
            cb.ShowText("Device ID:" + group.DeviceNo);                                                       //设备名称
            cb.SetTextMatrix(25, 795);
            cb.ShowText("File Created Time:" + DateTime.Now.ToString(currDateTimeFormat));       //文件创建时间
            cb.SetTextMatrix(25, 785);
            cb.ShowText("Note:All times shown are based on " + currTimeZone + " and 24-Hour clock[" + currDateTimeFormat.ToUpper() + "]");       //注释

            cb.EndText();
            //------虚线1-------
            int rows = dataList.Count + 2; //行数
            // rows counts the title and header rows plus one per entry. Three entries give 5 rows,
            // so the frame runs from y 780 down to 780 − 5 × 15 = 705.
            int rowLen = 15;   //行高
            // The right edge is at x 565, so the table is 540 points wide, matching the data grid.
            Point p1 = new Point(25, 780), p2 = new Point(p1.X + 565 - 25, p1.Y);
            //不同列框的宽度：编号XY、用户名xy、真实姓名xy、签名时间
            Point p1x = new Point(p1.X + 60, p1.Y - rowLen);
            // Column dividers sit at x 85, 185, 285 and 405 (number, user, real name, comments,
            // time). They start one row down, so the title row spans the full width.
            Point p1y = new Point(p1.X + 100 + 60, p1.Y - rowLen);
            Point p1s = new Point(p1.X + 100 + 100 + 60, p1.Y - rowLen);
            Point p1t = new Point(p1.X + 100 + 100 + 60 + 120, p1.Y - rowLen);

            cb.SetLineWidth(1);
            cb.SetLineDash(3, 0, 0);//枚举类型决定了虚线的类型和用法

            cb.MoveTo(p1.X, p1.Y);
            cb.LineTo(p2.X, p2.Y);
            cb.MoveTo(p1.X, p1.Y);
            // The outer frame's left and right edges drop rows × 15 points, and the bottom rule
            // closes it at the same depth.
            cb.LineTo(p1.X, p1.Y - rows * rowLen);
            cb.MoveTo(p2.X, p2.Y);
            cb.LineTo(p2.X, p2.Y - rows * rowLen);
            cb.MoveTo(p1.X, (p1.Y - rows * rowLen));
            cb.LineTo(p2.X, (p2.Y - rows * rowLen));

            //横线
            for (int i = 1; i <= dataList.Count + 1; i++)
            {
                // One inner rule per row boundary: under the title at 765, under the header at
                // 750, and on down to the last entry.
                cb.MoveTo(p1.X, p1.Y - rowLen * i);
                cb.LineTo(p2.X, p2.Y - rowLen * i);
            }
            //竖线
            cb.MoveTo(p1x.X, p1x.Y);
            // Each divider runs rows − 1 rows, from y 765 to the bottom edge of the frame.
            cb.LineTo(p1x.X, p1x.Y - (rows - 1) * rowLen);
            cb.MoveTo(p1y.X, p1y.Y);
            cb.LineTo(p1y.X, p1y.Y - (rows - 1) * rowLen);
            cb.MoveTo(p1s.X, p1s.Y);
            cb.LineTo(p1s.X, p1s.Y - (rows - 1) * rowLen);
            cb.MoveTo(p1t.X, p1t.Y);
            cb.LineTo(p1t.X, p1t.Y - (rows - 1) * rowLen);
            cb.Stroke();

            cb.BeginText();

            cb.SetFontAndSize(bfBold, 9);
            // The title baseline sits 11 points under the top rule, inside the 15-point title row.
            // Headers sit at 780 − 25 = 755 and entry i at 755 − 15i, each 4 points right of its
            // divider.
            cb.SetTextMatrix(245, p1.Y - 11);
            cb.ShowText("Signature Information");
            //数据表头
            cb.SetTextMatrix(p1.X + 4, p1.Y - 25);
            cb.ShowText("NO.");
            cb.SetTextMatrix(p1x.X + 4, p1.Y - 25);
            cb.ShowText("User Name");
            cb.SetTextMatrix(p1y.X + 4, p1.Y - 25);
            cb.ShowText("Real Name");
            cb.SetTextMatrix(p1s.X + 4, p1.Y - 25);
            cb.ShowText("Comments");
            cb.SetTextMatrix(p1t.X + 4, p1.Y - 25);
            cb.ShowText("Signature Time");

            cb.SetFontAndSize(bfNormal, 8);
            for (int i = 1; i <= dataList.Count; i++)
            {
                SignLog log = dataList[i - 1];
                cb.SetTextMatrix(p1.X + 4, p1.Y - 25 - i * 15);
                cb.ShowText(i.ToString());
                cb.SetTextMatrix(p1x.X + 4, p1.Y - 25 - i * 15);
                cb.ShowText(log.UserID);
                cb.SetTextMatrix(p1y.X + 4, p1.Y - 25 - i * 15);
                cb.ShowText(log.Name);
                cb.SetTextMatrix(p1s.X + 4, p1.Y - 25 - i * 15);
                cb.ShowText(log.Endorsement);
                cb.SetTextMatrix(p1t.X + 4, p1.Y - 25 - i * 15);
                // The signature time uses the report's date-time format, unlike the CSV and TXT
                // lists.
                cb.ShowText(log.AddTime.ToString(currDateTimeFormat));
            }
            cb.EndText();

            cb.SetColorFill(iTextSharp.text.BaseColor.Black);

            // The footer comes last, after all text blocks of this page are closed.
            CreateFooter(cb, bfNormal, pageIndex);
        }

        /// <summary>
        /// Same layout as SignLog but for audit entries, with four columns (time, user, operation,
        /// detail). ExportPDF passes at most 48 entries, so the table ends above the footer rule.
        /// </summary>
        public void OperateLog(PdfContentByte cb, iTextSharp.text.pdf.BaseFont bfNormal, List<Log> dataList, double pageIndex)
        {
            cb.BeginText();

            cb.SetFontAndSize(bfNormal, 8);
            cb.SetTextMatrix(25, 805);
            cb.ShowText("Device ID:" + group.DeviceNo);                                                       //设备名称
            cb.SetTextMatrix(25, 795);
            cb.ShowText("File Created Time:" + DateTime.Now.ToString(currDateTimeFormat));       //文件创建时间
            cb.SetTextMatrix(25, 785);
            cb.ShowText("Note:All times shown are based on " + currTimeZone + " and 24-Hour clock[" + currDateTimeFormat.ToUpper() + "]");       //注释

            cb.EndText();
            //------虚线1-------
            int rows = dataList.Count + 2; //行数
            int rowLen = 15;   //行高
            Point p1 = new Point(25, 780), p2 = new Point(p1.X + 565 - 25, p1.Y);
            //不同列框的宽度：时间、用户名、操作、详细信息
            Point p1x = new Point(p1.X + 90, p1.Y - rowLen);
            // Column dividers sit at x 115, 195 and 275, leaving the widest column for the detail
            // text.
            Point p1y = new Point(p1.X + 90 + 80, p1.Y - rowLen);
            Point p1s = new Point(p1.X + 90 + 80 + 80, p1.Y - rowLen);

            cb.SetLineWidth(1);
            cb.SetLineDash(3, 0, 0);//枚举类型决定了虚线的类型和用法

            cb.MoveTo(p1.X, p1.Y);
            cb.LineTo(p2.X, p2.Y);
            cb.MoveTo(p1.X, p1.Y);
            cb.LineTo(p1.X, p1.Y - rows * rowLen);
            cb.MoveTo(p2.X, p2.Y);
            cb.LineTo(p2.X, p2.Y - rows * rowLen);
            cb.MoveTo(p1.X, (p1.Y - rows * rowLen));
            cb.LineTo(p2.X, (p2.Y - rows * rowLen));

            //横线
            for (int i = 1; i <= dataList.Count + 1; i++)
            {
                cb.MoveTo(p1.X, p1.Y - rowLen * i);
                cb.LineTo(p2.X, p2.Y - rowLen * i);
            }
            //竖线
            cb.MoveTo(p1x.X, p1x.Y);
            cb.LineTo(p1x.X, p1x.Y - (rows - 1) * rowLen);
            cb.MoveTo(p1y.X, p1y.Y);
            cb.LineTo(p1y.X, p1y.Y - (rows - 1) * rowLen);
            cb.MoveTo(p1s.X, p1s.Y);
            cb.LineTo(p1s.X, p1s.Y - (rows - 1) * rowLen);

            cb.Stroke();

            cb.BeginText();

            cb.SetFontAndSize(bfBold, 9);
            // The title is placed at x 275, and each row's text sits 4 points right of its
            // divider, 15 points per row.
            cb.SetTextMatrix(275, p1.Y - 11);
            cb.ShowText("Audit");
            //数据表头
            cb.SetTextMatrix(p1.X + 4, p1.Y - 25);
            cb.ShowText("Time");
            cb.SetTextMatrix(p1x.X + 4, p1.Y - 25);
            cb.ShowText("User Name");
            cb.SetTextMatrix(p1y.X + 4, p1.Y - 25);
            cb.ShowText("Operate");
            cb.SetTextMatrix(p1s.X + 4, p1.Y - 25);
            cb.ShowText("Detailed Information");

            cb.SetFontAndSize(bfNormal, 8);
            for (int i = 1; i <= dataList.Count; i++)
            {
                Log log = dataList[i - 1];
                cb.SetTextMatrix(p1.X + 4, p1.Y - 25 - i * 15);
                // LogTime is printed as the stored text, not reformatted with currDateTimeFormat.
                cb.ShowText(log.LogTime);
                cb.SetTextMatrix(p1x.X + 4, p1.Y - 25 - i * 15);
                cb.ShowText(log.UserID);
                cb.SetTextMatrix(p1y.X + 4, p1.Y - 25 - i * 15);
                cb.ShowText(log.Operate);
                cb.SetTextMatrix(p1s.X + 4, p1.Y - 25 - i * 15);
                cb.ShowText(log.Detail);
            }
            cb.EndText();

            cb.SetColorFill(iTextSharp.text.BaseColor.Black);

            CreateFooter(cb, bfNormal, pageIndex);
        }

        /// <summary>
        /// Writes one column c (0–5) of a data page. Each of up to 120 samples takes a 6-point row,
        /// from y 753 down to 753 − 119 × 6 = 39, just above the grid's bottom rule at 34. The time
        /// cell normally shows the time of day, but shows the date in bold when the date differs
        /// from shortDate.
        /// </summary>
        public void CreatePart(PdfContentByte cb, List<RecordModel4Export> tempList, double pageIndex, int c)
        {
            for (int i = 0; i < tempList.Count; i++)
            {
                RecordModel4Export recordModel = tempList[i];
                // currDateTimeFormat must contain a space: the part before it formats the date and
                // the part after it the time. "dd/MM/yy HH:mm:ss" yields a date cell in dd/MM/yy
                // and a time cell in HH:mm:ss.
                string[] timeFormatS = currDateTimeFormat.Split(new char[] { ' ' });
                string date = recordModel.TheTime.ToString(timeFormatS[0]);
                string time = recordModel.TheTime.ToString(timeFormatS[1]);

                // 对应序号的数据列表
                cb.SetColorFill(iTextSharp.text.BaseColor.Black);
                // Wrapping both sides in commas matches whole IDs only. With Mark "3,15", ID 5 is
                // not found, because ",5," is not in ",3,15,". A match draws a bold 12-point
                // asterisk just left of the time, 4.5 points below the row's baseline.
                if (("," + group.Mark + ",").Contains("," + recordModel.ID + ","))
                {
                    //----------------记录---------
                    cb.SetFontAndSize(bfBold, 12);
                    cb.SetTextMatrix(25.5f + 90 * c, 753 - i * 6 - 4.5f);
                    cb.ShowText("*");
                }
                // The font is reset on every row because the asterisk or a date cell may have left
                // the bold face set.
                cb.SetFontAndSize(bfNormal, 6);

                // ios导出文件需要修改，第二页第一条数据不会显示改变日期，固定调整成每页第一个数据项都加上文变日期
                if (pageIndex == 2 && c == 0 && i == 0)
                {
                    time = shortDate;
                    cb.SetFontAndSize(bfBold, 6);
                }
                // A change of date replaces this row's time with the new date in bold and stores
                // it in shortDate. Each new day therefore opens with a date cell, across columns
                // and pages alike.
                if (shortDate != date)
                {
                    shortDate = date;
                    time = date;
                    cb.SetFontAndSize(bfBold, 6);
                }

                #region PDF固定宽度，数据项宽度每项占45个像素
                // 第一项数据，assic值100(d) 占5个字母  标点符号：ASCII=110  1个汉字长度为2个字母
                cb.SetTextMatrix(25 + 5 + 90 * c, 753 - i * 6);
                cb.ShowText(time);
                // 第二、三、四项
                cb.SetTextMatrix(60 + 5 + 90 * c, 753 - i * 6);
                // The temperature cell prints PAUSE or ERROR in black for sentinels; otherwise it
                // prints the value, and the humidity cell follows only for real readings.
                if (recordModel.Temperature == pauseVal)
                {
                    cb.SetColorFill(iTextSharp.text.BaseColor.Black);
                    cb.ShowText("PAUSE");
                }
                else if (recordModel.Temperature == wrongVal)
                {
                    cb.SetColorFill(iTextSharp.text.BaseColor.Black);
                    cb.ShowText("ERROR");
                }
                else
                {
                    // Out-of-range temperatures are red: a result of 1 or −1 from
                    // CheckValueIsNormal both count.
                    if (CheckValueIsNormal(recordModel.Temperature, 0) != 0)
                        cb.SetColorFill(iTextSharp.text.BaseColor.Red);
                    else
                        cb.SetColorFill(iTextSharp.text.BaseColor.Black);
                    // One decimal place, so a reading of 23.46 prints as "23.5".
                    cb.ShowText(recordModel.Temperature.ToString("f1"));
                    if (group.CollectionType > 0)
                    {
                        cb.SetTextMatrix(85 + 5 + 90 * c, 753 - i * 6);
                        // Humidity sentinels are checked separately here, because the temperature
                        // of the same sample was a real reading.
                        if (recordModel.Humidity == pauseVal)
                        {
                            cb.SetColorFill(iTextSharp.text.BaseColor.Black);
                            cb.ShowText("PAUSE");
                        }
                        else if (recordModel.Humidity == wrongVal)
                        {
                            cb.SetColorFill(iTextSharp.text.BaseColor.Black);
                            cb.ShowText("ERROR");
                        }
                        else
                        {
                            // Out-of-range humidity is drawn in blue, and in-range humidity in the
                            // lighter blue (0, 153, 230).
                            if (CheckValueIsNormal(recordModel.Humidity, 1) != 0)
                                cb.SetColorFill(iTextSharp.text.BaseColor.Blue);
                            else
                                cb.SetColorFill(new iTextSharp.text.BaseColor(0, 153, 230));
                            cb.ShowText(recordModel.Humidity.ToString("f1") + "%");
                        }

                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// 判断数据是否为正常状态
        /// </summary>
        /// <param name="val"></param>
        /// <param name="TorH"></param>
        /// <returns></returns>
        public int CheckValueIsNormal(float val, int TorH)
        {
            // Returns 1 for a reading at or above the high limit, −1 for one at or below the low
            // limit, and 0 otherwise, including when no limit is set. TorH 0 selects the
            // temperature limits and any other value the humidity limits. A reading equal to a
            // limit is never 0, which matches the strict bounds of normalCount.
            int type = 0;
            if (TorH == 0)
            {
                if (thVal != null && tlVal != null)
                {
                    // With both temperature limits set, the high test runs last, so a value
                    // meeting both conditions reads as high. With tlVal 2 and thVal 30: 30 → 1, 2
                    // → −1, 15 → 0.
                    if (val <= (float?)tlVal) type = -1;
                    if (val >= (float?)thVal) type = 1;
                }
                else if (thVal != null && tlVal == null)
                {
                    // Only a high limit: values at or above it give 1, and all others are normal.
                    if (val >= (float?)thVal) type = 1;
                }
                else if (thVal == null && tlVal != null)
                {
                    // Only a low limit: values at or below it give −1, and all others are normal.
                    if (val <= (float?)tlVal) type = -1;
                }
            }
            else
            {
                if (hhVal != null && hlVal != null)
                {
                    // For humidity the order is reversed: the low test runs last and decides when
                    // both conditions hold.
                    if (val >= (float?)hhVal) type = 1;
                    if (val <= (float?)hlVal) type = -1;
                }
                else if (hhVal != null && hlVal == null)
                {
                    if (val >= (float?)hhVal) type = 1;
                }
                else if (hhVal == null && hlVal != null)
                {
                    if (val <= (float?)hlVal) type = -1;
                }
            }

            return type;
        }

        /// <summary>
        /// Proposes DeviceNo as the file name, with a 14-digit yyyyMMddHHmmss timestamp appended in
        /// FDA mode so each export gets a new name. RestoreDirectory puts the working directory
        /// back after the dialog, which keeps the image paths built from
        /// Environment.CurrentDirectory in ExportPDF valid.
        /// </summary>
        private void uiImageButton1_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "PDF File(*.pdf)|*.pdf";
            sfd.FilterIndex = 1;
            sfd.RestoreDirectory = true;
            if (FDASwitch)
                sfd.FileName = group.DeviceNo + "_" + DateTime.Now.ToString("yyyyMMddHHmmss");
            else
                sfd.FileName = group.DeviceNo;
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                string fileName = sfd.FileName;
                // An existing file at the chosen path is deleted first, so after a failed export
                // nothing remains there.
                if (File.Exists(fileName)) File.Delete(fileName);
                ExportPDF(fileName, fileName);
            }
        }

        /// <summary>
        /// Same dialog rules as the PDF button, filtered to .csv; an existing file is truncated by
        /// ExportDataToCSV rather than deleted.
        /// </summary>
        private void uiImageButton2_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "CSV File(*.csv)|*.csv";
            sfd.FilterIndex = 1;
            sfd.RestoreDirectory = true;
            if (FDASwitch)
                sfd.FileName = group.DeviceNo + "_" + DateTime.Now.ToString("yyyyMMddHHmmss");
            else
                sfd.FileName = group.DeviceNo;
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                ExportDataToCSV(sfd.FileName);
            }
        }

        /// <summary>
        /// Same dialog rules as the PDF button, filtered to .txt; ExportDataToTXT truncates any
        /// existing file.
        /// </summary>
        private void uiImageButton3_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "TXT File(*.txt)|*.txt";
            sfd.FilterIndex = 1;
            sfd.RestoreDirectory = true;
            if (FDASwitch)
                sfd.FileName = group.DeviceNo + "_" + DateTime.Now.ToString("yyyyMMddHHmmss");
            else
                sfd.FileName = group.DeviceNo;
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                ExportDataToTXT(sfd.FileName);
            }
        }

        #region Event
        /// <summary>
        /// Localizes the form. Each XML node for this form's Name either sets the Text of the
        /// control named like the node (NodeType "control") or sets the window title (NodeType
        /// "title"). Other node types, and names matching no control, change nothing.
        /// </summary>
        private void Export_Load(object sender, EventArgs e)
        {
            XmlNodeList nodes = LanguageHelper.GetNodeList(FMain.CurrLanguage, Name);
            for (int i = 0; i < nodes.Count; i++)
            {
                XmlNode node = nodes.Item(i);

                if (node.Attributes["NodeType"].Value == "control")
                {
                    Control c = this.GetControl(node.Name);
                    if (c != null) c.Text = node.InnerText;
                }
                else if (node.Attributes["NodeType"].Value == "title")
                    this.Text = node.InnerText;
            }

        }

        /// <summary>
        /// Builds a 90 × 6 bitmap, the size of one cell in the data grid (90-point columns, 6-point
        /// rows). It fills the bitmap with a solid brush and adds it to the page as an image whose
        /// lower-left corner is at (x, y).
        /// </summary>
        public void SetBGC(PdfContentByte cb, float x, float y)
        {
            //create a bitmap 90*6
            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(90, 6);
            System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bitmap);
            System.Drawing.Color color = System.Drawing.Color.FromArgb(0xCCCCCC);
            System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(color);
            g.FillRectangle(brush, 0, 0, 90, 8);
            System.Drawing.Image image = bitmap;
            // The bitmap is saved as PNG in memory so that iTextSharp can read it as image bytes.
            MemoryStream imgStream = new MemoryStream();
            image.Save(imgStream, System.Drawing.Imaging.ImageFormat.Png);
            iTextSharp.text.Image img = iTextSharp.text.Image.GetInstance(imgStream.ToArray());
            img.SetAbsolutePosition(x, y);
            cb.AddImage(img);
        }

        /// <summary>
        /// Writes the report as comma-separated text in the system's default ANSI encoding. It
        /// holds the title, note, creation time, device configuration and summary, then one line
        /// per sample and, in FDA mode, signature and audit tables. Every field is followed by a
        /// comma, so each line ends with an empty field.
        /// </summary>
        private void ExportDataToCSV(string fileName)
        {
            // 记录间隔
            string RecordInterval = TimeSpan.FromSeconds(group.RecordInterval).TotalMinutes.ToString() + " min";
            // 启动延迟
            string StartUpDelayed = group.StartUpDelayed.ToString() + " min";
            // 经过时间
            TimeSpan RecordPeriods = TimeSpan.FromSeconds(group.RecordPeriods);
            // Same day/hour/minute text as the PDF without seconds: 93784 s gives "01d02h03m".
            string ElapsedTime = (RecordPeriods.Days < 10 ? RecordPeriods.Days.ToString().PadLeft(2, '0') : RecordPeriods.Days.ToString())
            + "d" + RecordPeriods.Hours.ToString().PadLeft(2, '0') + "h" + RecordPeriods.Minutes.ToString().PadLeft(2, '0') + "m";
            // 文件流
            FileStream fs = new FileStream(fileName, FileMode.Create);
            // Encoding.Default is the system's ANSI code page, so the °C and °F units are written
            // in that code page's bytes.
            StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.Default);

            // The date column heading is the date part of the format, upper-cased: "dd/MM/yy
            // HH:mm:ss" gives "DD/MM/YY".
            string csvDate = currDateTimeFormat.ToUpper().Split(new char[] { ' ' })[0];
            string csvNotes = "Note:All times shown are based on " + currTimeZone + " and 24-Hour clock[" + currDateTimeFormat.ToUpper() + "]";


            try
            {
                //写标题
                sw.Write("Data Report,");
                sw.WriteLine();
                sw.WriteLine();
                sw.Write(csvNotes + ",");
                sw.WriteLine();
                //// 文件创建时间---------------------
                sw.Write("File Created Time:,");
                sw.Write(DateTime.Now.ToString(currDateTimeFormat) + ",");
                sw.WriteLine();
                // ---------配置信息---------------
                sw.Write("Device Configuration,");
                sw.WriteLine();
                // The ",,," between the pairs leaves two empty columns, so the second label and
                // value line up in the fifth and sixth columns.
                sw.Write("Device:," + group.DeviceType + ",,,Firmware:,Firmware_V2.0,");
                sw.WriteLine();
                sw.Write("Device ID:," + group.DeviceNo + ",,,Log Interval/cycle:," + RecordInterval + ",");
                sw.WriteLine();
                sw.Write("Stop Mode:," + stopMode + ",,,Start Delay:," + StartUpDelayed + ",");
                sw.WriteLine();
                sw.WriteLine();
                // -------------报告摘要--------------
                sw.Write("Logging Summary,");
                sw.WriteLine();
                sw.Write("Highest Temperature:," + StringHelper.GetStrValue(group.MaxTemperature) + currTempUnit + ",,,Start Time/First Point:,"
                    + group.StartTime.ToString(currDateTimeFormat) + ",");
                sw.WriteLine();
                // Stop Time here is StartTime plus RecordPeriods seconds, whereas the PDF prints
                // group.EndTime.
                sw.Write("Lowest Temperature:," + StringHelper.GetStrValue(group.MinTemperature) + currTempUnit + ",,,Stop Time:,"
                    + group.StartTime.AddSeconds(group.RecordPeriods).ToString(currDateTimeFormat) + ",");
                sw.WriteLine();
                sw.Write("Average Temperature:," + StringHelper.GetStrValue(group.AvgTemperature) + currTempUnit + ",,,Data Point:," + group.RecordCount.ToString() + ",");
                sw.WriteLine();
                sw.Write("Mean Kinetic Temperature:," + StringHelper.GetStrValue(group.AvgKinticTemperature) + currTempUnit + ",,,Trip Length:," + ElapsedTime + ",");
                sw.WriteLine();
                if (group.CollectionType > 0)
                {
                    sw.Write("Highest Humidity:," + StringHelper.GetStrValue(group.MaxHumidity) + HumiUnit + ",,,Start Time/First Point:,"
                    + group.StartTime.ToString(currDateTimeFormat) + ",");
                    sw.WriteLine();
                    sw.Write("Lowest Humidity:," + StringHelper.GetStrValue(group.MinHumidity) + HumiUnit + ",,,Stop Time:,"
                        + group.StartTime.AddSeconds(group.RecordPeriods).ToString(currDateTimeFormat) + ",");
                    sw.WriteLine();
                    sw.Write("Average Humidity:," + StringHelper.GetStrValue(group.AvgHumidity) + HumiUnit + ",,,Data Point:," + group.RecordCount.ToString() + ",");
                    sw.WriteLine();
                }
                sw.WriteLine();


                // -------------日期戳数据表------------
                string tempLine = csvDate + "\t" + ",HH/MM/SS\t" + ",Centigrade\t" + ",TemperatureStatus\t" + ",";
                // TemperatureUnit 1 labels the value column Fahrenheit and any other value
                // Centigrade; the readings are written as stored, not converted.
                if (group.TemperatureUnit == 1)
                    tempLine = csvDate + "\t" + ",HH/MM/SS\t" + ",Fahrenheit\t" + ",TemperatureStatus\t" + ",";
                if (group.CollectionType > 0)
                {
                    tempLine += "Humidity" + "\t" + ",HumidityStatus\t" + ",";
                }
                sw.Write(tempLine);
                sw.WriteLine();
                for (int i = 0; i < recordList.Count; i++)
                {
                    RecordModel4Export recordModel = recordList[i];
                    // As in CreatePart, the format is split at the space into its date and time
                    // patterns, so it must contain one.
                    string[] timeFormatS = currDateTimeFormat.Split(new char[] { ' ' });
                    string date = recordModel.TheTime.ToString(timeFormatS[0]);
                    string time = recordModel.TheTime.ToString(timeFormatS[1]);

                    string tempV = recordModel.Temperature.ToString("f1");
                    string humiV = recordModel.Humidity.ToString("f1");
                    // A sentinel in Temperature replaces both values, so a paused or failed sample
                    // shows PAUSE or ERROR in both columns whatever Humidity holds.
                    if (recordModel.Temperature == pauseVal)
                    {
                        tempV = "PAUSE";
                        humiV = "PAUSE";
                    }
                    else if (recordModel.Temperature == wrongVal)
                    {
                        tempV = "ERROR";
                        humiV = "ERROR";
                    }

                    string th = "";
                    // 状态集合“，”相连
                    // A paused or failed sample has no status, as in the TXT report.
                    int tempNormal = tempV == "PAUSE" || tempV == "ERROR" ? 0 : CheckValueIsNormal(recordModel.Temperature, 0);
                    if (tempNormal == 1)
                        th = "H";
                    else if (tempNormal == -1)
                        th = "L";
                    else
                        th = "";

                    // Each value is followed by a tab inside its field before the comma. A normal
                    // 23.5 reading gives "23.5\t," and then an empty status "\t,".
                    string datastr = date + "\t," + time + "\t," + tempV + "\t," + th + "\t,";
                    if (group.CollectionType > 0)
                    {
                        string hh = "";

                        // Humidity gets H, L or blank by the humidity limits; a sentinel row
                        // leaves it blank.
                        int humiNormal = humiV == "PAUSE" || humiV == "ERROR" ? 0 : CheckValueIsNormal(recordModel.Humidity, 1);
                        if (humiNormal == 1)
                            hh = "H";
                        else if (humiNormal == -1)
                            hh = "L";
                        else
                            hh = "";

                        datastr = datastr + humiV + "\t," + hh + "\t,";
                    }

                    // WriteLine ends the sample row; the trailing comma already written leaves an
                    // empty last field.
                    sw.WriteLine(datastr);    // 数据列表
                }

                //---------------签字记录和操作记录--------------
                if (FDASwitch)
                {
                    sw.WriteLine();
                    // 添加签字记录
                    List<SignLog> signLogs = SqLiteExt.GetByWhere<SignLog>(" where GroupID=@GroupID;", new { GroupID = group.GroupID.ToString() }).ToList();
                    if (signLogs.Count > 0)
                    {
                        sw.WriteLine(" Signature Information,");
                        sw.WriteLine("NO.,User Name,Real Name,Comments,Signature Time,");
                        for (int i = 1; i <= signLogs.Count; i++)
                        {
                            SignLog log = signLogs[i - 1];
                            // AddTime uses the default DateTime text here, not currDateTimeFormat.
                            sw.WriteLine(i.ToString() + "," + log.UserID + "," + log.Name + "," + log.Endorsement + "," + log.AddTime.ToString() + ",");
                        }
                    }
                    // 添加操作日志
                    long CurrLoginLogID = Convert.ToInt32(DataCache.GetCache("CurrLoginLogID").ToString());
                    // Same audit selection as the PDF: every log entry from the cached
                    // CurrLoginLogID onward, one line each, unpaged.
                    var OperationLogs = SqLiteExt.GetByWhere<Log>(" where ID >= " + CurrLoginLogID.ToString()).ToList();
                    if (OperationLogs.Count > 0)
                    {
                        sw.WriteLine(" Audit,");
                        sw.WriteLine("Time,User Name,Operate,Detailed Information,");
                        for (int j = 1; j <= OperationLogs.Count; j++)
                        {
                            Log log = OperationLogs[j - 1];
                            sw.WriteLine(log.LogTime.ToString() + "," + log.UserID + "," + log.Operate + "," + log.Detail + ",");
                        }
                    }
                }

                //1、确保所有缓冲区中的数据都被写入文件
                sw.Flush();
                //2、关闭流
                sw.Close();
                // The export is logged only in FDA mode and only after the writer has been flushed
                // and closed.
                if (FDASwitch)
                {
                    // CSV 数据表生成 记录额外操作日志
                    AddALog((int)OperateLogType.ExportFile, "CSV");
                }
                UIMessageBox.ShowSuccess(LanguageHelper.GetPageTxt(FMain.CurrLanguage, "ExportTxt", "ExportResult"), false, false);
            }
            catch (Exception msg)
            {
                // On failure the full exception text is shown and the writer is closed. Unlike the
                // PDF export, the partly written file is kept.
                MessageBox.Show(msg.ToString());
                sw.Close();
            }
        }

        /// <summary>
        /// Writes the same report as fixed-width plain text: title, note and creation time, summary
        /// lines as label:value, a padded table with one line per sample, and in FDA mode signature
        /// and audit lists. Alignment comes from PadRight, so a value longer than its width pushes
        /// later columns right.
        /// </summary>
        private void ExportDataToTXT(string fileName)
        {
            // 记录间隔
            string RecordInterval = TimeSpan.FromSeconds(group.RecordInterval).TotalMinutes.ToString() + " min";
            // 启动延迟
            string StartUpDelayed = group.StartUpDelayed.ToString() + " min";
            // 经过时间
            TimeSpan RecordPeriods = TimeSpan.FromSeconds(group.RecordPeriods);
            // Same duration text as the CSV export: days, hours and minutes without seconds.
            string ElapsedTime = (RecordPeriods.Days < 10 ? RecordPeriods.Days.ToString().PadLeft(2, '0') : RecordPeriods.Days.ToString())
            + "d" + RecordPeriods.Hours.ToString().PadLeft(2, '0') + "h" + RecordPeriods.Minutes.ToString().PadLeft(2, '0') + "m";
            // 文件流
            FileStream fs = new FileStream(fileName, FileMode.Create);
            StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.Default);

            try
            {
                //写标题
                sw.WriteLine("                                       Data Report");
                sw.WriteLine();
                //// 注释
                sw.WriteLine("Note:All times shown are based on " + currTimeZone + " and 24-Hour clock[" + currDateTimeFormat.ToUpper() + "]");
                //// 文件创建时间
                sw.WriteLine("                                                           File Created Time:" + DateTime.Now.ToString(currDateTimeFormat));
                sw.WriteLine();
                // ---------配置信息---------------
                sw.WriteLine("Device:" + group.DeviceType);
                sw.WriteLine("Device ID:" + group.DeviceNo);
                sw.WriteLine("Firmware:Firmware_V2.0");
                sw.WriteLine("Log Interval/cycle:" + RecordInterval);
                sw.WriteLine("Stop Mode:" + stopMode);
                sw.WriteLine("Start Delay:" + StartUpDelayed);
                // -------------报告摘要--------------
                sw.WriteLine("Highest Temperature:" + StringHelper.GetStrValue(group.MaxTemperature) + currTempUnit);
                sw.WriteLine("Start Time/First Point:" + group.StartTime.ToString(currDateTimeFormat));
                sw.WriteLine("Lowest Temperature:" + StringHelper.GetStrValue(group.MinTemperature) + currTempUnit);
                sw.WriteLine("Stop Time:" + group.StartTime.AddSeconds(group.RecordPeriods).ToString(currDateTimeFormat));
                sw.WriteLine("Average Temperature:" + StringHelper.GetStrValue(group.AvgTemperature) + currTempUnit);
                sw.WriteLine("Data Point:" + group.RecordCount.ToString());
                sw.WriteLine("Mean Kinetic Temperature:" + StringHelper.GetStrValue(group.AvgKinticTemperature) + currTempUnit);
                sw.WriteLine("Trip Length:" + ElapsedTime);
                if (group.CollectionType > 0)
                {
                    sw.WriteLine("Highest Humidity:" + StringHelper.GetStrValue(group.MaxHumidity) + HumiUnit);
                    sw.WriteLine("Start Time/First Point:" + group.StartTime.ToString(currDateTimeFormat));
                    sw.WriteLine("Lowest Humidity:" + StringHelper.GetStrValue(group.MinHumidity) + HumiUnit);
                    sw.WriteLine("Stop Time:" + group.StartTime.AddSeconds(group.RecordPeriods).ToString(currDateTimeFormat));
                    sw.WriteLine("Average Humidity:" + StringHelper.GetStrValue(group.AvgHumidity) + HumiUnit);
                    sw.WriteLine("Data Point:" + group.RecordCount.ToString());
                }
                sw.WriteLine();

                // -------------日期戳数据表------------
                string tempLine = " DateTime".PadRight(29, ' ') + "Centigrade".PadRight(15, ' ') + "Status".PadRight(20, ' ');
                // TemperatureUnit 1 heads the value column Fahrenheit and any other value
                // Centigrade; widths 29, 15 and 20 set the layout each row follows.
                if (group.TemperatureUnit == 1)
                    tempLine = " DateTime".PadRight(29, ' ') + "Fahrenheit".PadRight(15, ' ') + "Status".PadRight(20, ' ');
                if (group.CollectionType > 0)
                {
                    tempLine += "Humidity".PadRight(15, ' ') + "Status".PadRight(15, ' ');
                }
                sw.WriteLine(tempLine);
                for (int i = 0; i < recordList.Count; i++)
                {
                    RecordModel4Export recordModel = recordList[i];
                    // Marked samples get a leading *, others a space, so the date columns line up
                    // either way.
                    string DT = recordModel.TheTime.ToString(currDateTimeFormat);
                    // 对应序号的数据列表
                    if (("," + group.Mark + ",").Contains("," + recordModel.ID + ","))
                        DT = "*" + DT;
                    else
                        DT = " " + DT;

                    string tempV = recordModel.Temperature.ToString("f1");
                    string humiV = recordModel.Humidity.ToString("f1");
                    // Both statuses start as Normal and are overwritten below for sentinel or
                    // out-of-range readings.
                    string th = "Normal";
                    // 状态集合“，”相连
                    string hh = "Normal";
                    // For a sentinel, the temperature text becomes PAUSE or ERROR, and the
                    // humidity value and both statuses are blanked.
                    if (recordModel.Temperature == pauseVal)
                    {
                        tempV = "PAUSE";
                        humiV = "";
                        th = "";
                        hh = "";
                    }
                    else if (recordModel.Temperature == wrongVal)
                    {
                        tempV = "ERROR";
                        humiV = "";
                        th = "";
                        hh = "";
                    }
                    else
                    {
                        int tempNormal = CheckValueIsNormal(recordModel.Temperature, 0);
                        if (tempNormal == 1)
                            th = "High";
                        else if (tempNormal == -1)
                            th = "Low";
                        else
                            th = "Normal";
                    }
                    // The status is padded to 6 and then the whole cell to 20; the value to 10 and
                    // then 15. Rows therefore match the header widths of 29, 15 and 20.
                    th = th.PadRight(6, ' ');
                    tempV = tempV.PadRight(10, ' ');
                    string datastr = DT.PadRight(29, ' ') + tempV.PadRight(15, ' ') + th.PadRight(20, ' ');

                    if (group.CollectionType > 0)
                    {
                        // The humidity check also runs for sentinel rows, but its result is
                        // dropped there because humiV is blank.
                        int humiNormal = CheckValueIsNormal(recordModel.Humidity, 1);
                        if (humiNormal == 1)
                            hh = "High";
                        else if (humiNormal == -1)
                            hh = "Low";
                        else
                            hh = "Normal";
                        humiV = humiV.PadRight(10, ' ');
                        // A blank humidity, as on a sentinel row, blanks its status; otherwise the
                        // status is padded to 8 and then to 15.
                        hh = (humiV.Trim() == "") ? "" : hh.PadRight(8, ' ');
                        datastr = datastr + humiV.PadRight(15, ' ') + hh.PadRight(15, ' ');
                    }
                    sw.WriteLine(datastr);    // 数据列表
                }

                //---------------签字记录和操作记录--------------
                if (FDASwitch)
                {
                    sw.WriteLine();
                    // 添加签字记录
                    List<SignLog> signLogs = SqLiteExt.GetByWhere<SignLog>(" where GroupID=@GroupID;", new { GroupID = group.GroupID.ToString() }).ToList();
                    if (signLogs.Count > 0)
                    {
                        sw.WriteLine(" Signature Information");
                        sw.WriteLine("NO.".PadRight(27, ' ') + "User Name".PadRight(27, ' ') + "Real Name".PadRight(27, ' ')
                            + "Comments".PadRight(27, ' ') + "Signature Time");
                        for (int i = 1; i <= signLogs.Count; i++)
                        {
                            SignLog log = signLogs[i - 1];
                            // Each signature field is padded to 29 characters, and AddTime uses
                            // the default DateTime text.
                            sw.WriteLine(i.ToString().PadRight(29, ' ') + log.UserID.PadRight(29, ' ') + log.Name.PadRight(29, ' ')
                                + log.Endorsement.PadRight(29, ' ') + log.AddTime.ToString());
                        }
                    }
                    // 添加操作日志
                    long CurrLoginLogID = Convert.ToInt32(DataCache.GetCache("CurrLoginLogID").ToString());
                    var OperationLogs = SqLiteExt.GetByWhere<Log>(" where ID >= " + CurrLoginLogID.ToString()).ToList();
                    if (OperationLogs.Count > 0)
                    {
                        sw.WriteLine(" Audit");
                        sw.WriteLine("Time".PadRight(33, ' ') + "User Name".PadRight(29, ' ') + "Operate".PadRight(29, ' ') + "Detailed Information");
                        for (int j = 1; j <= OperationLogs.Count; j++)
                        {
                            Log log = OperationLogs[j - 1];
                            // Audit rows pad time, user and operation to 29 characters, and the
                            // detail text runs to the end of the line.
                            sw.WriteLine(log.LogTime.ToString().PadRight(29, ' ') + log.UserID.PadRight(29, ' ')
                                + log.Operate.PadRight(29, ' ') + log.Detail);
                        }
                    }
                }

                //1、确保所有缓冲区中的数据都被写入文件
                sw.Flush();
                //2、关闭流
                sw.Close();
                // The export is logged only in FDA mode, after the file is flushed and closed.
                if (FDASwitch)
                {
                    // TXT文本 数据表生成 记录额外操作日志
                    AddALog((int)OperateLogType.ExportFile, "TXT");
                }
                UIMessageBox.ShowSuccess(LanguageHelper.GetPageTxt(FMain.CurrLanguage, "ExportTxt", "ExportResult"), false, false);
            }
            catch (Exception msg)
            {
                // As in the CSV export, the exception text is shown, the writer is closed, and the
                // partly written file is kept.
                MessageBox.Show(msg.ToString());
                sw.Close();
            }
        }

        /// <summary>
        /// Prepares every per-form value the exporters read. Shown fires once, after Load, when the
        /// form first appears. DateTimeFormat 0 selects month/day/year, 1 day/month/year, and any
        /// other value year/month/day, each with a 24-hour time after a space.
        /// </summary>
        private void Export_Shown(object sender, EventArgs e)
        {
            // 根据时间格式设置页面文本格式，导出文档时间格式应当统一
            if (group.DateTimeFormat == 0)
                currDateTimeFormat = "MM/dd/yy HH:mm:ss";
            else
            if (group.DateTimeFormat == 1)
                currDateTimeFormat = "dd/MM/yy HH:mm:ss";
            else
                currDateTimeFormat = "yy/MM/dd HH:mm:ss";
            // 停止方式
            if (group.ShutDownMode == 1)
            {
                // ShutDownMode 1 maps to Button, 2 or 252 to Temporary, 3 to Automatic and 4 to
                // Software; any other code shows WARNING.
                stopMode = "Button";
            }
            else
            if (group.ShutDownMode == 2 || group.ShutDownMode == 252)
            {
                stopMode = "Temporary";
            }
            else if (group.ShutDownMode == 3)
            {
                stopMode = "Automatic";
            }
            else if (group.ShutDownMode == 4)
            {
                stopMode = "Software";
            }
            else
            {
                stopMode = "WARNING";
            }
            // 有效时区
            currTimeZone = App_Code.ControlsHelper.GetTxt(group.TimeZone.ToString("X2"), App_Code.ControlsHelper.GetAllTimeZone());

            // The time zone was looked up by its code as two uppercase hex digits (8 → "08", 26 →
            // "1A"). shortDate is seeded with the start date, which CreatePart prints in bold as
            // the first cell of the first data page.
            shortDate = group.StartTime.ToString(currDateTimeFormat.Split(new char[] { ' ' })[0]);
            // TemperatureUnit 0 picks TempUnit1; any other value picks TempUnit2. The unit is only
            // a suffix: readings are never converted.
            currTempUnit = group.TemperatureUnit == 0 ? TempUnit1 : TempUnit2;

            // The innermost high-temperature limit: thresholds are sorted ascending and the first,
            // lowest one is taken, so 30, 35 and 40 give 30.
            List<AlarmConfig> alarmT1 = alarmConfigList.FindAll(ws => ws.IsHeighAlarm == 1 && ws.RecordType == (int)EnumWarningSetRecordType.Temperature);
            if (alarmT1.Count > 0)
                thVal = alarmT1.OrderBy(th => th.ThresholdValue).FirstOrDefault().ThresholdValue;
            // The innermost low limit is the highest low threshold, so 2, 0 and −5 give 2.
            List<AlarmConfig> alarmT2 = alarmConfigList.FindAll(ws => ws.IsHeighAlarm == 0 && ws.RecordType == (int)EnumWarningSetRecordType.Temperature);
            if (alarmT2.Count > 0)
                tlVal = alarmT2.OrderBy(th => th.ThresholdValue).LastOrDefault().ThresholdValue;

            // Humidity limits are set only when humidity is collected; otherwise they stay null
            // and every humidity check returns 0.
            if (group.CollectionType > 0)
            {
                List<AlarmConfig> alarmH1 = alarmConfigList.FindAll(ws => ws.IsHeighAlarm == 1 && ws.RecordType == (int)EnumWarningSetRecordType.RelativeHumidity);
                if (alarmH1.Count > 0)
                    hhVal = alarmH1.OrderBy(th => th.ThresholdValue).FirstOrDefault().ThresholdValue;
                List<AlarmConfig> alarmH2 = alarmConfigList.FindAll(ws => ws.IsHeighAlarm == 0 && ws.RecordType == (int)EnumWarningSetRecordType.RelativeHumidity);
                if (alarmH2.Count > 0)
                    hlVal = alarmH2.OrderBy(th => th.ThresholdValue).LastOrDefault().ThresholdValue;
            }

            // Normal samples lie strictly between the limits. With tlVal 2 and thVal 30, readings
            // of exactly 2 and 30 are left out and 15 counts. With no limits, every sample counts.
            if (thVal != null && tlVal != null)
                normalCount = recordList.FindAll(r => r.Temperature < (float?)thVal && r.Temperature > (float?)tlVal).Count;
            else if (thVal != null && tlVal == null)
                normalCount = recordList.FindAll(r => r.Temperature < (float?)thVal).Count;
            else if (thVal == null && tlVal != null)
                normalCount = recordList.FindAll(r => r.Temperature > (float?)tlVal).Count;
            else
                normalCount = recordList.Count;
        }

        /// <summary>
        /// Writes one audit entry for an export. It fetches the template for opType from LogHelper
        /// in the current language, fills in its placeholders, and stores the entry at level 1,
        /// with the template's type as the operation.
        /// </summary>
        public void AddALog(int opType, string type = "PDF")
        {
            // 查询操作员
            string userID = DataCache.GetCache("CurrUserID").ToString();
            // 日志全生命周期
            UserOperate log = LogHelper.GetAOperate(opType, FMain.CurrLanguage);
            string tempDetail = log.detail;
            // {userid} is replaced only when the cached user ID is non-empty; otherwise the
            // placeholder stays in the text.
            if (!string.IsNullOrEmpty(userID))
                tempDetail = tempDetail.Replace("{userid}", userID);
            // {type} becomes the format name passed in, such as "PDF", "CSV" or "TXT".
            tempDetail = tempDetail.Replace("{type}", type);
            Log model = new Log
            {
                UserID = userID,
                Operate = log.type,
                Detail = tempDetail,
                Level = 1
            };

            // The finished entry is handed to LogHelper for storage, so it appears in later audit
            // listings selected by ID.
            LogHelper.AddALog(model);
        }
        #endregion
    }
}
