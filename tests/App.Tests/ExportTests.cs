/*
 * Drives the real main window through Harness and the simulated logger. Each test downloads a
 * trip, then opens the chart page's report form, clicks a format button and types a fresh
 * temporary path into the save dialog. It then reads the written file back: the PDF with
 * iTextSharp, the CSV and text files in the default encoding. Every helper waits for the form the
 * previous step opens, so their order matters.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using iTextSharp.text.pdf;
using Sunny.UI.Demo;
using USB_HID;
using Xunit;

namespace App.Tests
{
    /// <summary>
    /// Reports of a trip downloaded from the simulated logger: chart page → Report → a format
    /// button, the save dialog answered with a fresh path.
    /// </summary>
    public class ExportTests
    {
        /// <summary>
        /// Temperature and humidity pairs. 31.5 and 1.5 fall outside the temperature limits, so the
        /// CSV and text tests expect H/High and L/Low for them and plain values for 21.5 and 22.5.
        /// </summary>
        private static readonly (double, double)[] Readings = { (21.5, 55.0), (31.5, 61.2), (1.5, 40.5), (22.5, 50.0) };
        /// <summary>
        /// Control.OnClick is protected, so reflection is the only way to raise a click on controls
        /// that are not Buttons, such as the image buttons.
        /// </summary>
        private static readonly MethodInfo OnClick = typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);

        /// <summary>
        /// Flattens the control tree depth first: each control, then all its descendants. The save
        /// dialog nests its combo box and buttons too deep for a direct Controls lookup.
        /// </summary>
        private static Control[] All(Control c) => c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(All(k))).ToArray();
        /// <summary>
        /// Takes the first match of a recursive search; a missing name throws
        /// IndexOutOfRangeException.
        /// </summary>
        private static Control Find(Control c, string name) => c.Controls.Find(name, true)[0];

        /// <summary>Clicks on the UI thread without waiting, as the modal form the click opens would block.</summary>
        private static void ClickLater(Control c) => Harness.Ui(() => c.BeginInvoke(new Action(() =>
        {
            // Buttons get PerformClick; any other control gets the reflected OnClick.
            if (c is Button b) b.PerformClick();
            else OnClick.Invoke(c, new object[] { EventArgs.Empty });
        })));

        /// <summary>Confirms the next shown message and returns its text.</summary>
        private static string Answer()
        {
            Form f = null;
            // The assignment inside the condition keeps the last shown message box, so the next
            // line can read its text and confirm it.
            Harness.WaitFor(() => (f = Harness.Dialogs().LastOrDefault(d => d.GetType().Name == "StandInDialog")) != null, what: "a message");
            return Harness.Ui(() => { string text = f.Controls["lblText"].Text; ((Button)f.Controls["btnOK"]).PerformClick(); return text; });
        }

        private static FMain Download((double, double)[] readings)
        {
            var main = Harness.Start(readings: readings);
            // A positive GroupID, the full reading count and no open dialog together mean the
            // download has finished and its dialog has closed.
            Harness.WaitFor(() => FMain.newGroup.GroupID > 0 && FMain.newRecordListBase.Count == readings.Length && Harness.Dialogs().Length == 0, 30, "the download");
            return main;
        }

        /// <summary>Opens the report form from the chart page, clicks the format's button, saves under a
        /// fresh path, confirms the result message and closes the form; returns the path.</summary>
        private static string Report(FMain main, string button, string extension)
        {
            Harness.Ui(() => main.MainTabControl.SelectedIndex = 1);
            // This button opens the report form modally, so it is clicked later rather than waited
            // on.
            ClickLater(Find(main.Pages[1], "uiButton1"));
            Export export = null;
            Harness.WaitFor(() => (export = Harness.Dialogs().OfType<Export>().FirstOrDefault()) != null, what: "the report form");
            ClickLater(Find(export, button));
            Form save = null;
            Harness.WaitFor(() => (save = Harness.Dialogs().FirstOrDefault(f => f.Text == "Save As")) != null, what: "the save dialog");
            string path = Path.Combine(Path.GetTempPath(), "export-" + Guid.NewGuid().ToString("N") + extension);
            Harness.Ui(() =>
            {
                // The exact type check skips ComboBox subclasses; the editable DropDown box is the
                // one that takes the file name.
                All(save).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                All(save).OfType<Button>().First(b => b.Text == "Save").PerformClick();
            });
            // The success message must show before the file is read, or the test would read a file
            // not yet written.
            Assert.Equal("导出成功", Answer());
            Harness.Ui(() => export.Close());
            return path;
        }

        [Fact]
        public void PdfReportOfATripWithADocumentPasswordOpensOnlyWithIt()
        {
            // 725 readings: 720 fill the first data page, the last 5 go on a second one.
            var readings = Enumerable.Range(0, 725).Select(i => i == 1 ? (31.5, 61.2) : i == 2 ? (2.5, 40.5) : i == 724 ? (25.5, 66.6) : (20 + i % 50 / 10.0, 50.0 + i % 10)).ToArray();
            // The reading at i = 49 gives 20 + 49 / 10.0 = 24.9, the largest ordinary value, which
            // the data page must show.
            var main = Download(readings);
            // The document password goes to the logger (Save Parameter, confirmed), then the logger is read again.
            var index = main.Pages[0];
            Harness.Ui(() => Find(index, "uiTextBox3").Text = "ab12");
            ClickLater(Find(index, "uiButton1"));
            Answer();
            Answer();
            SimulatedLogger.Readings = readings.ToList();   // the new trip the settings begin holds the same readings
            ClickLater(Find(index, "uiButton3"));
            // Waiting for Password == "ab12" confirms that the logger was read again after the
            // password was saved.
            Harness.WaitFor(() => FMain.newGroup.Password == "ab12" && FMain.newRecordListBase.Count == readings.Length && Harness.Dialogs().Length == 0, 30, "the new download");

            var path = Report(main, "uiImageButton1", ".pdf");

            // Without a password, opening the file throws BadPasswordException, which shows that
            // it is encrypted.
            Assert.Throws<BadPasswordException>(() => new PdfReader(path));
            var reader = new PdfReader(path, Encoding.ASCII.GetBytes("ab12"));
            // Code page 1252 decodes the degree sign as a single byte, so literals such as
            // "(31.5°C)" match.
            var pages = Enumerable.Range(1, reader.NumberOfPages).Select(i => Encoding.GetEncoding(1252).GetString(reader.GetPageContent(i))).ToArray();
            // Three pages: the summary page, one data page of 720 readings and one with the last
            // 5.
            Assert.Equal(3, pages.Length);
            foreach (var text in new[] { "(Data Report)", "(010212345A)", "(Configuration Information)", "(31.5°C)", "(2.5°C)", "(Alarm)", "(OK)" })
                Assert.Contains(text, pages[0]);
            Assert.Contains("/img", pages[0]);
            foreach (var text in new[] { "(20.0)", "(31.5)", "(2.5)", "(24.9)", "(61.2%)", "(2/3)" })
                Assert.Contains(text, pages[1]);
            Assert.Contains("(25.5)", pages[2]);
            Assert.Contains("(66.6%)", pages[2]);
            // The last reading, 25.5 at index 724, appears only on the third page.
            Assert.DoesNotContain("(25.5)", pages[1]);
        }

        [Fact]
        public void CsvReportHoldsTheTripAndOneRowPerReadingWithItsStatus()
        {
            // The last sample is paused: it has no status.
            var lines = File.ReadAllLines(Report(Download(Readings.Concat(new[] { (2222.2, 2222.2) }).ToArray()), "uiImageButton2", ".csv"), Encoding.Default);
            Assert.Equal("Data Report,", lines[0]);
            Assert.Contains("Device ID:,010212345A,,,Log Interval/cycle:,5 min,", lines);
            int head = Array.FindIndex(lines, l => l.Contains("Centigrade"));
            // Cells are split on commas and stripped of tabs. The first two columns are skipped
            // and empty cells are dropped, leaving each row's values and status marks.
            var rows = lines.Skip(head + 1).Select(l => l.Split(',').Select(c => c.Trim('\t')).ToArray()).ToArray();
            // The 2222.2 sample is the paused one; both of its values print as PAUSE.
            Assert.Equal(new[] { "21.5 55.0", "31.5 H 61.2", "1.5 L 40.5", "22.5 50.0", "PAUSE PAUSE" }, rows.Select(r => string.Join(" ", r.Skip(2).Where(c => c != ""))));
        }

        [Fact]
        public void TxtReportHoldsTheTripAndOneRowPerReadingWithItsStatus()
        {
            var lines = File.ReadAllLines(Report(Download(Readings), "uiImageButton3", ".txt"), Encoding.Default);
            Assert.Equal("Data Report", lines[0].Trim());
            Assert.Contains("Device ID:010212345A", lines);
            int head = Array.FindIndex(lines, l => l.Contains("Centigrade"));
            // Text rows are padded with spaces, so runs of spaces separate the cells.
            var rows = lines.Skip(head + 1).Select(l => string.Join(" ", l.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Skip(2))).ToArray();
            Assert.Equal(new[] { "21.5 Normal 55.0 Normal", "31.5 High 61.2 Normal", "1.5 Low 40.5 Normal", "22.5 Normal 50.0 Normal" }, rows);
        }
    }
}
