using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Models;

namespace Sunny.UI.Demo
{
    /// <summary>
    /// The main window: it holds the state the pages share and hosts them in order
    /// (0 Index, 1 LineChart, 2 HistoryData, then Audit in FDA mode).
    /// </summary>
    public class FMain : Form, IFrame
    {
        public static string standardDateTimeFormat = "yyyy-MM-dd HH:mm:ss";
        public static string systemCulturalCode = CultureInfo.CurrentUICulture.Name;
        public static string CurrLanguage = App_Code.ControlsHelper.GetLanguageType().Any(l => (string)l.Value == systemCulturalCode) ? systemCulturalCode : "zh-CN";
        public static string systemLanguage = CurrLanguage;
        public static string CurrMode = "";
        public static bool FDASwitch = false;
        public static bool deviceConnected = false;
        public static RecordGroup newGroup = new RecordGroup();
        public static List<PackageRecordModel> newRecordList = new List<PackageRecordModel>();
        public static List<PackageRecordModel> newRecordListBase = new List<PackageRecordModel>();
        public static List<AlarmConfig> alarmConfigList = new List<AlarmConfig>();

        private readonly UITabControl mainTabControl = new UITabControl { Dock = DockStyle.Fill };
        public UITabControl MainTabControl => mainTabControl;
        public readonly List<UIPage> Pages = new List<UIPage>();

        public FMain()
        {
            Text = "USB Temperature & Humidity Data Logger";
            ClientSize = new Size(1280, 860);
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(mainTabControl);
            // The page being left is the one the chart page came from (LineChart.3.cs reads it).
            //PAGE mainTabControl.Deselecting += (s, e) => LineChart.fromPageIndex = e.TabPageIndex;
            //PAGE AddPage(new Index());
            //PAGE AddPage(new LineChart());
            //PAGE AddPage(new HistoryData());
            //PAGE if (FDASwitch)
                //PAGE AddPage(new Audit());
        }

        private void AddPage(UIPage page)
        {
            page.TopLevel = false;
            page.FormBorderStyle = FormBorderStyle.None;
            page.Dock = DockStyle.Fill;
            page.Frame = this;
            var tab = new TabPage(page.Text) { Name = page.GetType().Name };
            tab.Controls.Add(page);
            mainTabControl.TabPages.Add(tab);
            Pages.Add(page);
            page.Show();
        }
    }
}
