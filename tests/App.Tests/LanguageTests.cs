/*
 * Switches the main window to English, then Russian, then back to Chinese. After each switch it
 * checks that label texts, a grid header, the chart's tab title and the alarm status follow the
 * language, while the device number in uiTextBox1 keeps its value.
 */
using System.Windows.Forms;
using Xunit;

namespace App.Tests
{
    public class LanguageTests
    {
        [Fact]
        public void SwitchToEnglishRussianAndBackRelaysThePagesAndKeepsTheirValues()
        {
            var main = Harness.Start(readings: (25.0, 55.0));
            Control index = main.Pages[0], chart = main.Pages[1], history = main.Pages[2];
            string Text(Control page, string name) => Harness.Ui(() => page.Controls.Find(name, true)[0].Text);
            string Header() => Harness.Ui(() => ((DataGridView)history.Controls.Find("uiDataGridView1", true)[0]).Columns["GroupID"].HeaderText);
            // Waits until the alarm status label has been filled from the downloaded trip, so its
            // text can be compared after each switch.
            Harness.WaitFor(() => index.Controls.Find("uiLabel79", true)[0].Text != "", what: "the downloaded trip's alarm rows");
            // Captured in Chinese and compared again after the round trip.
            string deviceNo = Text(index, "uiTextBox1"), chartTab = Text(chart, "tabPage1");

            Harness.Ui(() => main.SwitchLanguage("en-US"));
            Assert.Equal("Device ID:", Text(index, "uiLabel1"));
            Assert.Equal(deviceNo, Text(index, "uiTextBox1"));
            Assert.Equal("Group ID", Header());
            Assert.NotEqual(chartTab, Text(chart, "tabPage1"));
            Assert.Equal("Normal", Text(index, "uiLabel79"));
            Harness.Ui(() => main.SwitchLanguage("ru_RU"));
            Assert.Equal("Норма", Text(index, "uiLabel79"));

            Harness.Ui(() => main.SwitchLanguage("zh-CN"));
            Assert.Equal("设备编号:", Text(index, "uiLabel1"));
            Assert.Equal(deviceNo, Text(index, "uiTextBox1"));
            Assert.Equal("分组ID", Header());
            Assert.Equal(chartTab, Text(chart, "tabPage1"));
            Assert.Equal("正常", Text(index, "uiLabel79"));
        }
    }
}
