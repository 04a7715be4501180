using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DBHelper;
using Models;
using Sunny.UI;
using Sunny.UI.Demo;
using Xunit;

namespace App.Tests
{
    /// <summary>
    /// The history page (page 2) on the trip the device page saves from the simulated logger (it
    /// passes the 30 °C limit, so it is alarmed) and older trips stored as the device page stores
    /// them: a copy of that trip's rows under another GroupID, with three readings of its own.
    /// </summary>
    public class HistoryDataTests
    {
        private static readonly (double, double)[] Readings = Enumerable.Range(0, 20).Select(i => (20.0 + i * 0.7, 50.0)).ToArray();

        private static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true)[0];

        private static string Texts(Form f) => string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text));

        /// <summary>Starts the program, waits for the saved trip, adds the older trips and shows page 2.</summary>
        private static (FMain, UIPage, long) Start(params (long id, double daysAgo, int alarm)[] trips)
        {
            var main = Harness.Start(readings: Readings);
            // The download dialog keeps the window disabled until it closes, after the save.
            Harness.WaitFor(() => SqLiteExt.GetAll<RecordSaveModel>().Any() && main.Enabled, 30, "the saved trip");
            var saved = SqLiteExt.GetAll<RecordGroup>().Single();
            var alarms = SqLiteExt.GetAll<AlarmConfig>().ToList();
            long savedId = saved.GroupID;
            foreach (var (id, daysAgo, alarm) in trips)
            {
                saved.GroupID = id;
                saved.CreateTime = DateTime.Now.AddDays(-daysAgo);
                saved.IsAlarm = alarm;
                saved.RecordCount = 3;
                SqLiteExt.Insert(saved);
                alarms.ForEach(a => a.GroupID = id);
                SqLiteExt.InsertBatch(alarms);
                SqLiteExt.Insert(new RecordSaveModel { GroupID = id, Records = "0 5.0 40.0$1 6.0 41.0$2 7.0 42.0" });
            }
            Harness.Ui(() => main.MainTabControl.SelectedIndex = 2);
            return (main, main.Pages[2], savedId);
        }

        private static void Search(UIPage page, DateTime? from = null, DateTime? to = null, bool alarmOnly = false) => Harness.Ui(() =>
        {
            if (from != null) Find<UIDatetimePicker>(page, "uiDatetimePicker1").Value = from.Value;
            if (to != null) Find<UIDatetimePicker>(page, "uiDatetimePicker2").Value = to.Value;
            Find<UICheckBox>(page, "uiCheckBox1").Checked = alarmOnly;
            Find<Button>(page, "uiButton1").PerformClick();
        });

        private static DataGridView Grid(UIPage page) => Find<DataGridView>(page, "uiDataGridView1");

        /// <summary>A mouse click in the middle of the cell's content, as the user makes it.</summary>
        private static void ClickCell(DataGridView grid, int row, string column)
        {
            var cell = grid.Rows[row].Cells[column];
            Rectangle r = grid.GetCellDisplayRectangle(cell.ColumnIndex, row, false), c = cell.ContentBounds;
            var args = new MouseEventArgs(MouseButtons.Left, 1, r.X + c.X + c.Width / 2, r.Y + c.Y + c.Height / 2, 0);
            foreach (var name in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
                typeof(Control).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { args });
        }

        private static long[] Listed(UIPage page) => Harness.Ui(() =>
            Grid(page).Rows.Cast<DataGridViewRow>().Select(r => (long)r.Cells["GroupID"].Value).ToArray());

        [Fact]
        public void ListsTheTripsBetweenTheDatesNewestFirstAndKeepsAlarmedOnes()
        {
            var (_, page, saved) = Start((11, 2, 0), (12, 20, 1));
            Search(page);
            Assert.Equal(new[] { saved, 11L }, Listed(page));
            Search(page, alarmOnly: true);
            Assert.Equal(new[] { saved }, Listed(page));
            Search(page, DateTime.Now.AddDays(-25), DateTime.Now.AddDays(-1), true);
            Assert.Equal(new[] { 12L }, Listed(page));
            Search(page, DateTime.Now, DateTime.Now.AddDays(-1));
            Assert.Contains("开始时间不能晚于结束时间", Harness.OpenFormTexts());
            Assert.Equal(new[] { 12L }, Listed(page));
        }

        [Fact]
        public void DateColumnsFollowTheChosenTimeFormat()
        {
            var (_, page, saved) = Start();
            // Before any choice the date boxes follow the first format, MM-DD-YY HH:MM:SS.
            var first = Harness.Ui(() => Find<UIDatetimePicker>(page, "uiDatetimePicker2").Text);
            Assert.True(DateTime.TryParseExact(first, "MM-dd-yyyy HH:mm:ss", null, System.Globalization.DateTimeStyles.None, out _), first);
            Harness.Ui(() => Find<UIComboBox>(page, "uiComboBox1").SelectedIndex = 1);
            var group = SqLiteExt.GetAll<RecordGroup>().Single();
            var shown = Harness.Ui(() => new[] { "StartTime", "EndTime", "CreateTime" }.Select(c => (string)Grid(page).Rows[0].Cells[c].FormattedValue).ToArray());
            Assert.Equal(new[] { group.StartTime, group.EndTime, group.CreateTime }.Select(t => t.ToString("dd-MM-yyyy HH:mm:ss")), shown);
            // The date boxes follow the chosen format too.
            var from = Harness.Ui(() => Find<UIDatetimePicker>(page, "uiDatetimePicker1").Text);
            Assert.True(DateTime.TryParseExact(from, "dd-MM-yyyy HH:mm:ss", null, System.Globalization.DateTimeStyles.None, out _), from);
        }

        [Fact]
        public void DeletesTheSelectedTripsFromAllThreeTables()
        {
            var (_, page, saved) = Start((11, 1, 0), (12, 2, 0));
            Search(page);
            string warned = null;
            Harness.Ui(() => Grid(page).ClearSelection());
            Harness.ClickWhenShown(f => f.Modal && (warned = Texts(f)) != null);
            Harness.Ui(() => Find<Button>(page, "uiButton2").PerformClick());
            Assert.Contains("请至少选择一条记录", warned);
            Assert.Equal(3, SqLiteExt.GetAll<RecordGroup>().Count());

            // A click in a trip's cell, then a second trip added to the selection (as Ctrl+click does).
            Harness.Ui(() => { ClickCell(Grid(page), 0, "DeviceNo"); Grid(page).Rows[1].Selected = true; });
            Harness.ClickWhenShown(f => f.Modal && (warned = Texts(f)).Contains("确定删除所选记录吗"));
            Harness.Ui(() => Find<Button>(page, "uiButton2").PerformClick());
            Assert.Equal(new[] { 12L }, SqLiteExt.GetAll<RecordGroup>().Select(g => g.GroupID));
            Assert.Equal(new[] { 12L }, SqLiteExt.GetAll<RecordSaveModel>().Select(g => g.GroupID));
            Assert.Equal(new[] { 12L }, SqLiteExt.GetAll<AlarmConfig>().Select(g => g.GroupID).Distinct());
            Assert.Equal(new[] { 12L }, Listed(page));
        }

        [Fact]
        public void DetailLinkOpensTheTripOnTheChartPage()
        {
            var (main, page, saved) = Start((11, 1, 0));
            // In English the link's cells hold no value of their own: they show the column's text.
            Harness.Ui(() => main.SwitchLanguage("en-US"));
            Search(page);
            Harness.Ui(() => ClickCell(Grid(page), 1, "lkbtn"));
            var chart = main.Pages[1];
            Harness.WaitFor(() => main.MainTabControl.SelectedIndex == 1 && Find<DataGridView>(chart, "uiDataGridView1").Rows.Count == 3, what: "the trip's readings");
            var temps = Harness.Ui(() => Find<DataGridView>(chart, "uiDataGridView1").Rows.Cast<DataGridViewRow>()
                .Select(r => Convert.ToDouble(r.Cells["Temperature"].Value)).OrderBy(t => t).ToArray());
            Assert.Equal(new[] { 5.0, 6.0, 7.0 }, temps);
            Assert.Equal(11L, LineChart.group.GroupID);
            Assert.Equal(3, Harness.Ui(() => Find<UILineChart>(chart, "uiLineChart1").Option.Series.Values.First(s => s.Name.StartsWith("Temperature")).DataCount));
        }
    }
}
