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
        public static string CurrLanguage = App_Code.ControlsHelper.GetLanguageType().Any(l => l.Value == systemCulturalCode) ? systemCulturalCode : "zh-CN";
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
        private readonly ComboBox languageBox = new ComboBox { Dock = DockStyle.Right, Width = 160, DropDownStyle = ComboBoxStyle.DropDownList };

        public FMain()
        {
            ClientSize = new Size(1920, 1000);
            WindowState = FormWindowState.Maximized;
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(mainTabControl);
            var bar = new Panel { Dock = DockStyle.Top, Height = 28 };
            bar.Controls.Add(languageBox);
            Controls.Add(bar);
            languageBox.DataSource = App_Code.ControlsHelper.GetLanguageType();
            languageBox.DisplayMember = "Text";
            languageBox.ValueMember = "Value";
            // The page being left is the one the chart page came from, which that page reads.
            mainTabControl.Deselecting += (s, e) => LineChart.fromPageIndex = e.TabPageIndex;
            AddPage(new Index());
            AddPage(new LineChart());
            AddPage(new HistoryData());
            if (FDASwitch)
                AddPage(new Audit());
            ApplyTexts();
            languageBox.SelectedValue = CurrLanguage;
            languageBox.SelectedIndexChanged += (s, e) => SwitchLanguage((string)languageBox.SelectedValue);
        }

        /// <summary>
        /// Sets the language the pages read, lays out and reloads each shown page in it, and makes
        /// the audit page again, as it reads its texts only when it is made.
        /// </summary>
        public void SwitchLanguage(string language)
        {
            if (language == null || language == CurrLanguage)
                return;
            CurrLanguage = systemLanguage = language;
            ((Index)Pages[0]).PageReload();
            ((LineChart)Pages[1]).PageReload();
            ((HistoryData)Pages[2]).PageReload();
            if (Pages.Count > 3)
            {
                mainTabControl.TabPages.RemoveAt(3);
                Pages[3].Dispose();
                Pages.RemoveAt(3);
                AddPage(new Audit());
            }
            ApplyTexts();
        }

        /// <summary>The window's, the tabs' and the library's texts in the current language.</summary>
        private void ApplyTexts()
        {
            Text = TipsHelper.GetTips("Title", "FMain");
            for (int i = 0; i < mainTabControl.TabPages.Count; i++)
                mainTabControl.TabPages[i].Text = TipsHelper.GetTips("page" + i, "FMain");
            foreach (var field in typeof(UILocalize).GetFields())
            {
                string txt = TipsHelper.GetTips(field.Name, "FMain");
                if (txt != "")
                    field.SetValue(null, txt);
            }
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
