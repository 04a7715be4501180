/*
 * Checks that the main window's tabs host Index, LineChart and HistoryData in that order, each
 * named by the type of its tab's first control.
 */
using System.Linq;
using Sunny.UI.Demo;
using Xunit;

namespace App.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void MainWindowHostsItsPagesInOrder()
        {
            var main = Harness.Start();
            var pages = Harness.Ui(() => main.MainTabControl.TabPages.Cast<System.Windows.Forms.TabPage>()
                .Select(t => t.Controls[0].GetType().Name).ToArray());
            Assert.Equal(new[] { "Index", "LineChart", "HistoryData" }, pages);
        }
    }
}
