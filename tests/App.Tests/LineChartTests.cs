/*
 * Drives the chart page on trips from the simulated logger: its statistics, loading a saved trip,
 * the Screener time filter, saving a PNG and opening the report form. Chart starts the program,
 * waits until readings are saved and no dialog is left open, then shows tab 1 and waits for the
 * chart's series. Clicks that open modal forms go through BeginInvoke, which leaves the test
 * thread free to fill or answer those forms. Results are read from labels, the grid and the static
 * fields LineChart.group and alarmConfigList.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DBHelper;
using Models;
using Sunny.UI;
using Sunny.UI.Demo;
using USB_HID;
using Xunit;

namespace App.Tests
{
    /// <summary>
    /// The chart page (page 1) on a trip downloaded from the simulated logger: readings 5 min apart.
    /// </summary>
    public class LineChartTests
    {
        /// <summary>
        /// Taken 0, 5, 10 and 15 minutes into the trip: temperatures 21.5, 31.5, 1.5 and 22.5,
        /// humidities 55.0, 61.2, 40.5 and 50.0.
        /// </summary>
        private static readonly (double, double)[] Readings = { (21.5, 55.0), (31.5, 61.2), (1.5, 40.5), (22.5, 50.0) };

        private static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true)[0];

        private static string Text(Control page, string name) => Harness.Ui(() => Find<Control>(page, name).Text);

        /// <summary>Starts the program, waits for the download and shows the chart page.</summary>
        private static UIPage Chart(out FMain main)
        {
            var m = main = Harness.Start(readings: Readings);
            // The wait also needs every visible form to be FMain or a UIPage, so no message from
            // the download is still open.
            Harness.WaitFor(() => SqLiteExt.GetAll<RecordSaveModel>().Any()
                && Application.OpenForms.Cast<Form>().All(f => !f.Visible || f is FMain || f is UIPage), 30, "the download");
            Harness.Ui(() => m.MainTabControl.SelectedIndex = 1);
            Harness.WaitFor(() => Find<UILineChart>(m.Pages[1], "uiLineChart1").Option.Series.Count > 0, what: "the chart");
            return main.Pages[1];
        }

        /// <summary>Clicks a page button later, as its handler opens a modal form.</summary>
        private static void Click(Control page, string button) =>
            Harness.Ui(() => page.BeginInvoke(new Action(() => Find<Button>(page, button).PerformClick())));

        [Fact]
        public void ChartOfTheLastDownload()
        {
            var page = Chart(out _);
            var option = Harness.Ui(() => Find<UILineChart>(page, "uiLineChart1").Option);
            Assert.Contains(option.Series.Values, s => s.Name.StartsWith("温度"));
            Assert.Contains(option.Series.Values, s => s.Name.StartsWith("湿度"));
            Assert.Equal(new[] { "30 °C", "2 °C" }, option.YAxisScaleLines.Select(l => l.Name));
            Assert.Equal(4, Harness.Ui(() => Find<DataGridView>(page, "uiDataGridView1").Rows.Count));
            // Max 31.5, min 1.5, mean (21.5 + 31.5 + 1.5 + 22.5) / 4 = 19.25 shown as 19.3,
            // highest humidity 61.2, and 4 readings.
            Assert.Equal(new[] { "31.5 °C", "1.5 °C", "19.3 °C", "61.2%", "4" },
                new[] { "uiLabel22", "uiLabel24", "uiLabel26", "uiLabel28", "uiLabel40" }.Select(n => Text(page, n)));
        }

        [Fact]
        public void ChartOfASavedTripFromTheHistoryPage()
        {
            var main = Harness.Start(readings: Readings);
            Harness.WaitFor(() => SqLiteExt.GetAll<RecordSaveModel>().Any(), 30, "the saved trip");
            // Single fails if more than one trip was saved.
            long id = SqLiteExt.GetAll<RecordGroup>().Single().GroupID;
            // As the history page opens a trip: LineChart.groupID, then page 1 from page 2.
            Harness.Ui(() => { main.MainTabControl.SelectedIndex = 2; LineChart.groupID = id; main.MainTabControl.SelectedIndex = 1; });
            var page = main.Pages[1];
            Harness.WaitFor(() => Find<DataGridView>(page, "uiDataGridView1").Rows.Count == 4, what: "the saved readings");
            // The chart loaded the trip from the database, so LineChart.group is a different
            // object from the FMain.newGroup of the download.
            Assert.NotSame(FMain.newGroup, LineChart.group);
            Assert.Equal("010212345A", Text(page, "uiLabel6"));
            Assert.Equal("31.5 °C", Text(page, "uiLabel22"));
        }

        [Fact]
        public void FilterByTimeKeepsTheSpanInsideTheTrip()
        {
            var page = Chart(out var main);
            DateTime start = LineChart.group.StartTime;
            // A span inside the trip: the 2nd and 3rd readings.
            Filter(page, start.AddMinutes(5), start.AddMinutes(10));
            // uiLabel40 is the reading count, and waiting on it shows that the filter has been
            // applied.
            Harness.WaitFor(() => Text(page, "uiLabel40") == "2", what: "the filtered summary");
            Assert.Equal(new[] { "31.5 °C", "1.5 °C" }, new[] { Text(page, "uiLabel22"), Text(page, "uiLabel24") });
            Assert.Equal(2, Harness.Ui(() => Find<DataGridView>(page, "uiDataGridView1").Rows.Count));
            // A start before the trip is put back to the trip's start.
            Filter(page, start.AddDays(-1), null);
            // The end stays at start + 10 min, so the put-back span holds the readings at 0, 5 and
            // 10 minutes: 3.
            Harness.WaitFor(() => Text(page, "uiLabel40") == "3", what: "the refused span");
            Assert.Equal(start.ToString(LineChart.DateTimeFormat), Text(page, "uiLabel36"));
            // A half-typed start, left for the end box, shows its last good value again: OK keeps the span.
            Harness.ClickWhenShown(f =>
            {
                if (!(f is Screener)) return false;
                var p1 = Find<UIDatetimePicker>(f, "uiDatetimePicker1");
                p1.Focus();
                p1.Text = start.ToString(p1.DateFormat).Substring(0, 6);
                Find<UIDatetimePicker>(f, "uiDatetimePicker2").Focus();
                return true;
            });
            Click(page, "uiButton2");
            Harness.WaitFor(() => !Application.OpenForms.OfType<Screener>().Any(), what: "the screener closed");
            Assert.Empty(Harness.Ui(() => Harness.Dialogs()));
            Assert.Equal(new[] { "3", start.ToString(LineChart.DateTimeFormat) }, new[] { Text(page, "uiLabel40"), Text(page, "uiLabel36") });
            // A half-typed start while the end is set to the trip's end: the start goes back to the trip's start.
            Click(page, "uiButton2");
            Harness.WaitFor(() => Application.OpenForms.OfType<Screener>().Any(f => f.Visible), what: "the screener");
            // Filled directly once the screener is visible, so OK is pressed while the half-typed
            // start is still in the box, with no change of focus.
            Harness.Ui(() =>
            {
                var f = Application.OpenForms.OfType<Screener>().Single();
                var p1 = Find<UIDatetimePicker>(f, "uiDatetimePicker1");
                p1.Text = start.ToString(p1.DateFormat).Substring(0, 6);
                // start + 15 min is the last reading, the trip's end, so all 4 readings come back.
                Find<UIDatetimePicker>(f, "uiDatetimePicker2").Text = start.AddMinutes(15).ToString(p1.DateFormat);
                Find<Button>(f, "btnOK").PerformClick();
            });
            Harness.WaitFor(() => Text(page, "uiLabel40") == "4", what: "the whole trip");
            Assert.Equal(start.ToString(LineChart.DateTimeFormat), Text(page, "uiLabel36"));

            // A high humidity alarm of 60 %RH written to the logger, and a new trip whose humidity pauses
            // once while its temperature goes on: the pause is no overrun, on download nor on the chart.
            var index = main.Pages[0];
            Harness.Ui(() =>
            {
                main.MainTabControl.SelectedIndex = 0;
                Find<CheckBox>(index, "uiCheckBox2").Checked = true;
                Find<RadioButton>(index, "uiRadioButton13").PerformClick();
                Find<TextBox>(index, "uiTextBox8").Text = "60";
            });
            // Writing the settings shows a confirmation and then a result message; the two Answer
            // calls confirm both.
            Click(index, "uiButton1");
            Answer();
            Answer();
            SimulatedLogger.Readings = new List<(double, double)> { (21.5, 55.0), (22.0, 2222.2), (22.5, 50.0), (23.0, 61.2) };
            Click(index, "uiButton3");
            Harness.WaitFor(() => SqLiteExt.GetAll<RecordGroup>().Count() == 2 && Harness.Dialogs().Length == 0, 30, "the new trip");
            // Only the last humidity, 61.2, is above 60, so the rows with RecordType 1 show one
            // overrun of 300 s, one 5-minute interval; the pause adds none.
            Assert.Equal(new[] { 1, 300 }, FMain.alarmConfigList.Where(a => a.RecordType == 1).SelectMany(a => new[] { a.OverLimitTimes, a.OverLimitDuration }));
            Harness.Ui(() => main.MainTabControl.SelectedIndex = 1);
            Harness.WaitFor(() => LineChart.group == FMain.newGroup, what: "the new trip's chart");
            start = LineChart.group.StartTime;
            Filter(page, start.AddMinutes(5), start.AddMinutes(15));
            Harness.WaitFor(() => Text(page, "uiLabel40") == "3", what: "the new trip's span");
            // Filtering to minutes 5 to 15 recounts the alarms on the chart over a span that holds
            // both the pause and the overrun, and gives the same 1 and 300.
            Assert.Equal(new[] { 1, 300 }, LineChart.alarmConfigList.Where(a => a.RecordType == 1).SelectMany(a => new[] { a.OverLimitTimes, a.OverLimitDuration }));
        }

        /// <summary>Confirms the next shown message.</summary>
        private static void Answer()
        {
            Form d = null;
            // Takes the newest open dialog whose type is named StandInDialog and presses its btnOK
            // on the UI thread.
            Harness.WaitFor(() => (d = Harness.Dialogs().LastOrDefault(f => f.GetType().Name == "StandInDialog")) != null, what: "a message");
            Harness.Ui(() => ((Button)d.Controls["btnOK"]).PerformClick());
        }

        /// <summary>Opens the screener (uiButton2), types the span and answers OK.</summary>
        private static void Filter(Control page, DateTime from, DateTime? to)
        {
            Harness.ClickWhenShown(f =>
            {
                if (!(f is Screener)) return false;
                var p1 = Find<UIDatetimePicker>(f, "uiDatetimePicker1");
                // Both boxes use the start picker's DateFormat; a null to leaves the end box as it
                // is.
                p1.Text = from.ToString(p1.DateFormat);
                if (to.HasValue) Find<UIDatetimePicker>(f, "uiDatetimePicker2").Text = to.Value.ToString(p1.DateFormat);
                return true;
            });
            Click(page, "uiButton2");
        }

        [Fact]
        public void SaveTheChartAsPng()
        {
            var page = Chart(out _);
            string path = Path.Combine(Path.GetTempPath(), "chart-" + Guid.NewGuid().ToString("N") + ".png");
            Click(page, "uiButton3");
            Form save = null;
            Harness.WaitFor(() => (save = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Text == "Save As")) != null, what: "the save dialog");
            Harness.Ui(() =>
            {
                var all = Descendants(save);
                // The file-name box is the combo box holding the device number, the default name;
                // the path replaces it.
                all.OfType<ComboBox>().First(c => c.Text == LineChart.group.DeviceNo).Text = path;
                all.OfType<Button>().First(b => b.Text == "Save").PerformClick();
            });
            // The saved image must have the chart control's size.
            Harness.WaitFor(() => File.Exists(path) && new FileInfo(path).Length > 0, what: "the PNG");
            using (var image = Image.FromFile(path))
                Assert.Equal(Harness.Ui(() => Find<UILineChart>(page, "uiLineChart1").Size), image.Size);
        }

        /// <summary>
        /// Every control below c at any depth, each parent listed before its children.
        /// </summary>
        private static Control[] Descendants(Control c) => c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(Descendants(k))).ToArray();

        [Fact]
        public void ReportOpensTheExportFormWithThisTrip()
        {
            var page = Chart(out _);
            long shown = 0;
            // Records Export.group's ID and requires 4 records before pressing btnCancel; shown
            // staying 0 means the form never matched.
            Harness.ClickWhenShown(f => f is Export && (shown = Export.group.GroupID) > 0 && Export.recordList.Count == 4, "btnCancel");
            Click(page, "uiButton1");
            Harness.WaitFor(() => shown > 0 && !Application.OpenForms.OfType<Export>().Any(f => f.Visible), what: "the report form to open and close");
            Assert.Equal(FMain.newGroup.GroupID, shown);
        }
    }
}
