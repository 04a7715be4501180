/*
 * Runs the device page against the simulated logger through Harness, which starts the program,
 * runs UI work on the UI thread and answers forms as they appear. Each test calls Start, then
 * drives controls by name and checks their text, the static state on Index (pageIsLoaded, groupID,
 * newRecordIsSave) and the rows SqLiteExt reads back. A click that opens a modal form blocks until
 * that form closes, so Answer is armed before the click. The form's lblText ends up in shown for
 * the next assertion.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DBHelper;
using Models;
using Sunny.UI.Demo;
using USB_HID;
using Xunit;

namespace App.Tests
{
    /// <summary>
    /// The device page against the simulated logger: each test starts the program and waits until
    /// the page has read the logger (and downloaded and saved its readings, if it holds any).
    /// </summary>
    public class IndexTests
    {
        /// <summary>
        /// Set by Start; every lookup searches this page's control tree.
        /// </summary>
        private Index page;
        /// <summary>
        /// Written inside the form-matching predicate. string.Concat returns an empty string rather
        /// than null, so the `!= null` test in Answer only records the text and never rejects a
        /// form.
        /// </summary>
        private string shown;

        /// <summary>
        /// Defaults give a Chinese UI, no mode and a logger with no readings, so no trip is
        /// downloaded.
        /// </summary>
        private void Start(string language = "zh-CN", string mode = "", int readings = 0)
        {
            var main = Harness.Start(language, mode: mode, readings: Readings(readings));
            // The page is read on the UI thread and cast to Index, which requires Pages[0] to be
            // the device page.
            page = Harness.Ui(() => (Index)main.Pages[0]);
            WaitReady();
        }

        // Read (and saved), the page turns its buttons on again.
        private void WaitReady() => Harness.WaitFor(() => Index.pageIsLoaded && Get("uiButton3").Enabled, 30, "the logger read");

        /// <summary>
        /// Temperature cycles 25..34 and humidity cycles 55..49. With 20 readings, i = 9 and 19
        /// give the 34 that DownloadShowsTheStatisticsAndSavesTheTrip expects as the maximum.
        /// </summary>
        private static (double, double)[] Readings(int count) => Enumerable.Range(0, count).Select(i => (25.0 + i % 10, 55.0 - i % 7)).ToArray();

        /// <summary>
        /// Searches nested controls and takes the first match; a missing name throws instead of
        /// returning null.
        /// </summary>
        private Control Get(string name) => page.Controls.Find(name, true)[0];
        private string Text(string name) => Harness.Ui(() => Get(name).Text);
        private void Set(string name, string text) => Harness.Ui(() => Get(name).Text = text);
        private void Click(string name) => Harness.Ui(() => ((Button)Get(name)).PerformClick());

        // Answers the next modal form, keeping its message in shown.
        private void Answer(string button = "btnOK", Action<Form> fill = null) => Harness.ClickWhenShown(
            f => f.Modal && (shown = string.Concat(f.Controls.Find("lblText", false).Select(c => c.Text))) != null, button, fill: fill);

        /// <summary>
        /// No button is given; the fill sets the path in the dialog's first editable (DropDown)
        /// combo box.
        /// </summary>
        private void AnswerFileDialog(string path) => Answer(null, f => f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path);

        /// <summary>
        /// The first Answer must be armed before the click, because the click blocks on its modal.
        /// The second Answer catches the message that follows. The wait lasts until that message is
        /// 参数保存成功, so callers continue only after the save.
        /// </summary>
        private void SaveParameters()
        {
            Answer();
            Click("uiButton1");
            Answer();
            Harness.WaitFor(() => shown == "参数保存成功", what: "the saved message");
        }

        [Fact]
        public void ConnectShowsTheLoggersSettings()
        {
            Start();
            Assert.Equal("010212345A", Text("uiTextBox1"));
            Assert.Equal("TH-LOGGER", Text("uiTextBox2"));
            Assert.Equal("100%", Text("uiLabel6"));
            Assert.Equal("30", Text("uiTextBox11"));
            Assert.Equal("0", Text("uiMarkLabel16"));
            Assert.Equal("记录中", Text("uiLabel60"));
            Assert.Equal("5M", Text("uiComboBox15"));
            Assert.True(Harness.Ui(() => ((CheckBox)Get("uiCheckBox3")).Checked && ((CheckBox)Get("uiCheckBox4")).Checked));
            Assert.Equal(new[] { "30", "2" }, new[] { Text("uiTextBox17"), Text("uiTextBox18") });
            Assert.Equal("", Text("uiRichTextBox1"));
        }

        [Fact]
        public void DownloadShowsTheStatisticsAndSavesTheTrip()
        {
            Start(readings: 20);
            Assert.Equal("20", Text("uiMarkLabel16"));
            Assert.Equal(new[] { "报警", "正常" }, new[] { Text("uiLabel76"), Text("uiLabel79") });
            // Single() fails if the download saved no trip, or saved more than one, under the
            // current groupID.
            var group = SqLiteExt.GetByWhere<RecordGroup>(" where GroupID = @GroupID", new { GroupID = Index.groupID }).Single();
            Assert.Equal(20, group.RecordCount);
            Assert.Equal(34f, group.MaxTemperature);
            Assert.Equal(2, SqLiteExt.GetByWhere<AlarmConfig>(" where GroupID = @GroupID", new { GroupID = Index.groupID }).Count());
            // Each reading is stored as one '$'-separated entry, so 20 readings give 20 pieces.
            Assert.Equal(20, SqLiteExt.GetByWhere<RecordSaveModel>(" where GroupID = @GroupID", new { GroupID = Index.groupID }).Single().Records.Split('$').Length);

            // New settings begin a new trip from the readings file; Reload saves it beside the first.
            long first = Index.groupID;
            // The three lines become the three readings of the second trip checked below.
            string file = Path.GetTempFileName();
            File.WriteAllLines(file, new[] { "25.0,55.0", "26.0,56.0", "27.0,57.0" });
            Environment.SetEnvironmentVariable("LOGGER_READINGS", file);
            // The variable is cleared in finally, so a failed save does not leak the readings file
            // into later tests.
            try { SaveParameters(); } finally { Environment.SetEnvironmentVariable("LOGGER_READINGS", null); }
            Click("uiButton3");
            // Each new trip takes the next group ID, so this waits for first + 1 rather than any
            // saved trip.
            Harness.WaitFor(() => Index.newRecordIsSave && Index.groupID == first + 1, 30, "the second trip");
            Assert.Equal(new[] { 20, 3 }, SqLiteExt.GetByWhere<RecordGroup>(" where 1=1").OrderBy(g => g.GroupID).Select(g => g.RecordCount));
        }

        [Fact]
        public void SaveParametersRefusesAMissingDelayThenWritesAndReadsBack()
        {
            Start();
            // Clearing the delay makes the save stop at its first check.
            Harness.Ui(() => ((ComboBox)Get("uiComboBox17")).SelectedItem = null);
            Answer();
            Click("uiButton1");
            Assert.Equal("请选择启动延时", shown);

            // A start at a set time with no time zone chosen asks for the zone (a bound list takes
            // its first clearing as a move to its first item, so it is cleared twice).
            Harness.Ui(() => { ((ComboBox)Get("uiComboBox10")).SelectedValue = "4"; for (int i = 0; i < 2; i++) ((ComboBox)Get("uiComboBox2")).SelectedIndex = -1; });
            // The start time is a day ahead, so it lies in the future, and it uses the picker's
            // two-space text format.
            Set("uiDatetimePicker2", DateTime.Now.AddDays(1).ToString("yyyy-MM-dd  HH:mm"));
            Answer();
            Click("uiButton1");
            Assert.Equal("请选择时区", shown);
            Harness.Ui(() => { ((ComboBox)Get("uiComboBox10")).SelectedIndex = 0; ((ComboBox)Get("uiComboBox2")).SelectedValue = "08"; });

            // Letters in the duration box are cleared when it is left.
            Harness.Ui(() => { Get("uiTextBox11").Focus(); Get("uiTextBox11").Text = "3a"; Get("uiRichTextBox1").Focus(); });
            // The value "3a" is cleared as focus moves to another box.
            Assert.Equal("", Text("uiTextBox11"));

            Harness.Ui(() => ((ComboBox)Get("uiComboBox17")).SelectedIndex = 0);
            Set("uiTextBox11", "20");
            Set("uiRichTextBox1", "Trip 42");
            // The ticked 高于1 and 低于1 rows each keep an alarm type of their own.
            Harness.Ui(() => { ((ComboBox)Get("uiComboBox6")).SelectedIndex = 0; ((ComboBox)Get("uiComboBox7")).SelectedIndex = 1; });
            SaveParameters();
            Click("uiButton3");
            WaitReady();
            // Reloading reads the values back from the logger, so these checks show they were
            // written, not just left in the boxes.
            Assert.Equal("20", Text("uiTextBox11"));
            Assert.Equal("Trip 42", Text("uiRichTextBox1"));
            Assert.Equal(new[] { "连续", "累计" }, new[] { Text("uiComboBox6"), Text("uiComboBox7") });

            // An interval of a whole day reads back as 24 hours.
            Harness.Ui(() => ((ComboBox)Get("uiComboBox11")).SelectedValue = "24");
            SaveParameters();
            Click("uiButton3");
            WaitReady();
            Assert.Equal(new[] { "24H", "0M" }, new[] { Text("uiComboBox11"), Text("uiComboBox15") });
        }

        [Fact]
        public void StopRecordingAfterItsConfirmation()
        {
            Start();
            Answer();
            Click("uiButton4");
            Assert.Equal("确定停止记录吗？", shown);
            // Stopping runs and re-reads the logger in the background, so the test waits for the
            // status label instead of checking it at once.
            Harness.WaitFor(() => Index.pageIsLoaded && Get("uiLabel60").Text == "已停止", 30, "the stopped logger");
            // Once stopped, the stop button stays off.
            Assert.False(Harness.Ui(() => Get("uiButton4").Enabled));
        }

        [Fact]
        public void ReloadReadsTheLoggerAgainInEnglish()
        {
            Start("en-US");
            Assert.Equal("Device ID:", Text("uiLabel1"));
            SimulatedLogger.Readings = Readings(20).ToList();
            Click("uiButton3");
            Harness.WaitFor(() => Index.newRecordIsSave && Get("uiMarkLabel16").Text == "20", 30, "the new readings");

            // A trip the database can't take is shown as a failure over the download window, not marked saved, and
            // Reload stays on.
            WaitReady();
            // Overwriting the database file makes the next save fail when it opens the file.
            File.WriteAllText(SqLiteExt.DbPath, "not a database");
            // This matcher is not limited to modal forms and takes any form with a non-empty
            // lblText, so it catches the failure message shown over the download window.
            Harness.ClickWhenShown(f => (shown = string.Concat(f.Controls.Find("lblText", false).Select(c => c.Text))) != "");
            Click("uiButton3");
            Harness.WaitFor(() => shown != null && shown.Contains("file is not a database"), 30, "the failed save");
            WaitReady();
            // The flag stays false because the failed trip is not marked saved.
            Assert.False(Index.newRecordIsSave);
        }

        [Fact]
        public void ExportedTemplateHoldsTheSettingsAndImportSetsThemAgain()
        {
            Start();
            // A GUID in the name keeps parallel or repeated runs from sharing one template file.
            string file = Path.Combine(Path.GetTempPath(), "template-" + Guid.NewGuid().ToString("N") + ".xml");
            Set("uiRichTextBox1", "Template trip T1");
            AnswerFileDialog(file);
            Click("uiButton10");
            // The export writes each control as an element named after it, with an Enabled
            // attribute and its text.
            Assert.Contains("<uiTextBox11 Enabled=\"1\">30</uiTextBox11>", File.ReadAllText(file));

            Set("uiTextBox11", "7");
            Set("uiTextBox17", "25");
            Set("uiRichTextBox1", "changed");
            AnswerFileDialog(file);
            Click("uiButton9");
            // uiTextBox17 returns to the template's 30 as well, so the import restores more than
            // the fields shown here.
            Assert.Equal(new[] { "30", "30", "Template trip T1" }, new[] { Text("uiTextBox11"), Text("uiTextBox17"), Text("uiRichTextBox1") });

            // A file that is not a template is refused with a message and changes nothing.
            File.WriteAllText(file, "not a template");
            AnswerFileDialog(file);
            Answer();
            Click("uiButton9");
            // The description still holds the last good import, so the rejected file changed
            // nothing.
            Assert.Equal("所选文件不是配置文件", shown);
            Assert.Equal("Template trip T1", Text("uiRichTextBox1"));
        }

        [Fact]
        public void SoftPasswordIsAskedBeforeTheSettingsShow()
        {
            Start();
            Set("uiTextBox7", "1234");
            SaveParameters();
            string deviceNo = null;
            // The fill runs while the password prompt is open. The device number is captured at
            // that moment to show the settings are still blank, and 9999 is entered as the wrong
            // password.
            Answer(fill: f => { deviceNo = Get("uiTextBox1").Text; f.Controls.Find("txtInput", true)[0].Text = "9999"; });
            Click("uiButton3");
            // The refusal is found among all open forms' texts, because it may not come through
            // the armed Answer.
            Harness.WaitFor(() => Harness.OpenFormTexts().Contains("密码错误"), what: "the refusal");
            Assert.Equal("", deviceNo);
            Assert.Equal("", Text("uiTextBox1"));
            // Saving stays off while the settings are withheld.
            Assert.False(Harness.Ui(() => Get("uiButton1").Enabled));

            Answer(fill: f => f.Controls.Find("txtInput", true)[0].Text = "1234");
            Click("uiButton3");
            WaitReady();
            Assert.Equal("010212345A", Text("uiTextBox1"));
        }

        [Fact]
        public void DebugModeShowsTheRawFrames()
        {
            // Mode "d" shows the frame log box.
            Start(mode: "d");
            Assert.True(Harness.Ui(() => Get("uiRichTextBox2").Visible));
            Assert.Contains("AAE0", Text("uiRichTextBox2"));

            // A duration of 0 days (as a template may hold) goes out as 0190, with a checksum that sums the frame.
            Set("uiTextBox11", "0");
            SaveParameters();
            // The log is split at each sent-frame marker, and the first chunk starting with AAD129
            // is kept. Its first 92 hex characters are the 46-byte frame.
            string d1 = Text("uiRichTextBox2").Split(new[] { "=>设备  " }, StringSplitOptions.None).First(t => t.StartsWith("AAD129")).Substring(0, 92);
            // Each pair of hex characters becomes one byte, so byte k is taken from characters 2k
            // and 2k+1.
            byte[] frame = Enumerable.Range(0, d1.Length / 2).Select(i => Convert.ToByte(d1.Substring(2 * i, 2), 16)).ToArray();
            // Characters 6 to 21 are bytes 3 to 10: six FF bytes, then 01 90.
            Assert.Equal("FFFFFFFFFFFF0190", d1.Substring(6, 16));
            // The cast keeps only the low byte of the sum of bytes 0 to 43. For example, a sum of
            // 0x1F4 is checked as 0xF4 in byte 44.
            Assert.Equal(frame[44], (byte)frame.Take(44).Sum(b => b));
        }
    }
}
