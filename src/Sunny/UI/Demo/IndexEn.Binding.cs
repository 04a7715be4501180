/*
 * Shows the settings of a USB HID device on this page and connects to that device by polling.
 * While deviceConnected is false, timer1_Tick resets the page and searches the HID bus for one
 * vendor and product ID. On a match it opens the device and hooks device_dataReceived. It then
 * binds every drop-down's choice list through BindAllComboBox and has InitConfig send the first
 * entry of commandArray on a worker thread. BindCurrData copies baseModel and baseEnableModel into
 * the controls, and it needs those lists already bound: enable flags decide which options may
 * change, model values pick the selections, and values missing from a list fall back to the first
 * entry. BindCurrData sets pageIsLoaded last, and timer1_Tick clears it on every tick without a
 * connection.
 */
using Common;
using Models;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using static Sunny.UI.Demo.FMain;

namespace Sunny.UI.Demo
{
    using App_Code;

    public partial class IndexEn : UIPage
    {
        /// <summary>
        /// Hour count passed to ControlsHelper.GetHour for both hour drop-downs: the interval hours
        /// in uiComboBox11 and the start-delay hours in uiComboBox17.
        /// </summary>
        const int dayHourCount = 24;
        /// <summary>
        /// Holds the result of the last HID enumeration in timer1_Tick; it is only scanned for the
        /// matching vendor and product IDs.
        /// </summary>
        private USB_HID.HIDDevice.interfaceDetails[] devices;
        /// <summary>
        /// A DownLoad form that timer1_Tick disposes on any tick without a connected device, if the
        /// form exists and is not yet disposed.
        /// </summary>
        private DownLoad frm;
        /// <summary>
        /// Static, so one HID handle is shared by every IndexEn instance; timer1_Tick replaces it
        /// on each match, and InitConfig writes through it.
        /// </summary>
        public static USB_HID.HIDDevice device;//声明全局变量--设备
        private UIPanel uiPanel1;
        private UILabel uiLabel3;
        private UILabel uiLabel1;
        private UILabel uiLabel5;
        private UILabel uiLabel2;
        private UILabel uiLabel4;
        private UILabel uiLabel6;
        private UIBattery uiBattery1;
        private UILabel uiLabel12;
        private UILabel uiLabel11;
        private UILabel uiLabel10;
        private UILabel uiLabel9;
        private UILabel uiLabel7;
        private UILabel uiLabel13;
        private UILabel uiLabel18;
        private UILabel uiLabel22;
        private UILabel uiLabel17;
        private UILabel uiLabel21;
        private UILabel uiLabel16;
        private UILabel uiLabel20;
        private UILabel uiLabel15;
        private UILabel uiLabel19;
        private UILabel uiLabel14;
        private UILabel uiLabel24;
        private UIMarkLabel uiMarkLabel20;
        private UIMarkLabel uiMarkLabel19;
        private UILabel uiLabel27;
        private UILabel uiLabel26;
        private UILabel uiLabel25;
        private UILabel uiLabel23;
        private UIMarkLabel uiMarkLabel26;
        private UIMarkLabel uiMarkLabel21;
        private UIMarkLabel uiMarkLabel25;
        private UIMarkLabel uiMarkLabel24;
        private UIMarkLabel uiMarkLabel23;
        private UIMarkLabel uiMarkLabel22;
        private UILabel uiLabel33;
        private UILabel uiLabel28;
        private UILabel uiLabel32;
        private UILabel uiLabel31;
        private UILabel uiLabel30;
        private UILabel uiLabel29;
        private UIGroupBox uiGroupBox1;
        private UIGroupBox uiGroupBox4;
        private UIGroupBox uiGroupBox3;
        private UIGroupBox uiGroupBox2;
        private UIGroupBox uiGroupBox5;
        private UITextBox uiTextBox2;
        private UITextBox uiTextBox1;
        private UIRadioButton uiRadioButton4;
        private UIRadioButton uiRadioButton2;
        private UIRadioButton uiRadioButton3;
        private UIRadioButton uiRadioButton1;
        private UIComboBox uiComboBox1;
        private UIDatetimePicker uiDatetimePicker1;
        private UIComboBox uiComboBox3;
        private UIComboBox uiComboBox2;
        private UIRadioButton uiRadioButton8;
        private UIRadioButton uiRadioButton7;
        private UIRichTextBox uiRichTextBox1;
        private UILabel uiLabel44;
        private UILabel uiLabel43;
        private UIMarkLabel uiMarkLabel6;
        private UILabel uiLabel42;
        private UILabel uiLabel40;
        private UIMarkLabel uiMarkLabel4;
        private UIMarkLabel uiMarkLabel1;
        private UIMarkLabel uiMarkLabel3;
        private UIMarkLabel uiMarkLabel2;
        private UIMarkLabel uiMarkLabel16;
        private UIRadioButton uiRadioButton9;
        private UIRadioButton uiRadioButton10;
        private UIRadioButton uiRadioButton6;
        private UIRadioButton uiRadioButton5;
        private UILabel uiLabel34;
        private UIGroupBox uiGroupBox6;
        private UITableLayoutPanel uiTableLayoutPanel1;
        private UILabel uiLabel38;
        private UILabel uiLabel46;
        private UILabel uiLabel45;
        private UILabel uiLabel41;
        private UICheckBox uiCheckBox1;
        private UITextBox uiTextBox14;
        private UIPanel uiPanel2;
        private UIRadioButton uiRadioButton12;
        private UIRadioButton uiRadioButton11;
        private UIPanel uiPanel3;
        private UITextBox uiTextBox16;
        private UITextBox uiTextBox15;
        private UILabel uiLabel48;
        private UILabel uiLabel47;
        private UIComboBox uiComboBox4;
        private UIDatetimePicker uiDatetimePicker2;
        private UITextBox uiTextBox7;
        private UIPanel uiPanel4;
        private UIRadioButton uiRadioButton13;
        private UIRadioButton uiRadioButton14;
        private UICheckBox uiCheckBox2;
        private UIPanel uiPanel5;
        private UIRadioButton uiRadioButton15;
        private UIRadioButton uiRadioButton16;
        private UICheckBox uiCheckBox3;
        private UIPanel uiPanel6;
        private UIRadioButton uiRadioButton17;
        private UIRadioButton uiRadioButton18;
        private UICheckBox uiCheckBox4;
        private UIPanel uiPanel7;
        private UIRadioButton uiRadioButton19;
        private UIRadioButton uiRadioButton20;
        private UICheckBox uiCheckBox5;
        private UIPanel uiPanel8;
        private UIRadioButton uiRadioButton21;
        private UIRadioButton uiRadioButton22;
        private UICheckBox uiCheckBox6;
        private UITextBox uiTextBox8;
        private UITextBox uiTextBox17;
        private UITextBox uiTextBox18;
        private UITextBox uiTextBox19;
        private UITextBox uiTextBox20;
        private UIComboBox uiComboBox5;
        private UIComboBox uiComboBox6;
        private UIComboBox uiComboBox7;
        private UIComboBox uiComboBox8;
        private UIComboBox uiComboBox9;
        private UIPanel uiPanel9;
        private UITextBox uiTextBox21;
        private UILabel uiLabel50;
        private UILabel uiLabel51;
        private UITextBox uiTextBox22;
        private UIPanel uiPanel10;
        private UITextBox uiTextBox23;
        private UILabel uiLabel52;
        private UILabel uiLabel53;
        private UITextBox uiTextBox24;
        private UIPanel uiPanel11;
        private UITextBox uiTextBox25;
        private UILabel uiLabel54;
        private UILabel uiLabel55;
        private UITextBox uiTextBox26;
        private UIPanel uiPanel12;
        private UITextBox uiTextBox27;
        private UILabel uiLabel56;
        private UILabel uiLabel57;
        private UITextBox uiTextBox28;
        private UIPanel uiPanel13;
        private UITextBox uiTextBox29;
        private UILabel uiLabel58;
        private UILabel uiLabel59;
        private UITextBox uiTextBox30;
        private UIComboBox uiComboBox10;
        private UIButton uiButton1;
        private UIComboBox uiComboBox14;
        private UITextBox uiTextBox3;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private UIButton uiButton3;
        private UIButton uiButton4;
        private UILabel uiLabel36;
        private UILabel uiLabel35;
        private UILabel uiLabel49;
        private UILabel uiLabel60;
        private UICheckBox uiCheckBox8;
        private UICheckBox uiCheckBox7;
        private UIPanel uiPanel14;
        private UILabel uiLabel61;
        private UIPanel uiPanel15;
        private UILabel uiLabel62;
        private UIPanel uiPanel16;
        private UILabel uiLabel63;
        private UIPanel uiPanel17;
        private UILabel uiLabel64;
        private UIPanel uiPanel18;
        private UILabel uiLabel65;
        private UIPanel uiPanel19;
        private UILabel uiLabel66;
        private UIComboBox uiComboBox16;
        private UIComboBox uiComboBox15;
        private UIComboBox uiComboBox11;
        private UIButton uiButton10;
        private System.Windows.Forms.Timer timer3;
        private UIRichTextBox uiRichTextBox2;
        private UITextBox uiTextBox11;
        private UIButton uiButton9;
        private UIComboBox uiComboBox18;
        private UIComboBox uiComboBox17;
        private UILabel uiLabel37;
        private UILabel uiLabel39;
        private UILabel uiLabel67;
        private UILabel uiLabel68;
        private UILabel uiLabel69;
        private UILabel uiLabel70;
        private UILabel uiLabel71;
        private UILabel uiLabel72;
        private UILabel uiLabel73;
        private UILabel uiLabel74;
        private UILabel uiLabel75;
        private UILabel uiLabel76;
        private UILabel uiLabel77;
        private UILabel uiLabel78;
        private UILabel uiLabel79;
        private UILabel uiLabel80;
        private UILabel uiLabel81;
        private UILabel uiLabel82;
        private UILabel uiLabel83;
        private UILabel uiLabel84;
        private UILabel uiLabel85;
        private System.Windows.Forms.Timer timer4;
        private UILabel uiLabel86;
        private System.Windows.Forms.Timer timer5;
        private UITextBox uiTextBox4;
        // Its font is the one UIUnit gives the main window's tagged controls.
        public UILabel labTitle1 = new UILabel();
        private IContainer components = null;

        public IndexEn()
        {
            InitializeComponent();
            Color color = Color.FromArgb(0, 150, 136);
            UIStyles.InitColorful(color, Color.White);
            // Both pickers start blank; BindCurrData later writes the device clock into the first
            // and, for start type 4, the start time into the second.
            uiDatetimePicker1.Text = "";
            uiDatetimePicker2.Text = "";
        }

        #region 加载数据
        /// <summary>
        /// 绑定所有的下拉列表
        /// </summary>
        private void BindAllComboBox()
        {
            // Runs once per successful connection in timer1_Tick, before InitConfig. It gives
            // every list that BindCurrData selects from its items; BindCurrData then rebinds
            // uiComboBox14 with a sensor list filtered by the device's external sensor flag.
            BindComboBox(uiComboBox1.Name, ControlsHelper.GetAllTimeFormat());
            BindComboBox(uiComboBox2.Name, ControlsHelper.GetAllTimeZone());
            BindComboBox(uiComboBox3.Name, ControlsHelper.GetAllreportFormat());
            // The interval is split over uiComboBox11, uiComboBox15 and uiComboBox16 as hours,
            // minutes and seconds; the start delay is split over uiComboBox17 and uiComboBox18 as
            // hours and minutes.
            BindComboBox(uiComboBox16.Name, ControlsHelper.GetSecond());
            BindComboBox(uiComboBox15.Name, ControlsHelper.GetMinutes());
            BindComboBox(uiComboBox11.Name, ControlsHelper.GetHour(dayHourCount));
            BindComboBox(uiComboBox18.Name, ControlsHelper.GetMinutes());
            BindComboBox(uiComboBox17.Name, ControlsHelper.GetHour(dayHourCount));
            // These lists are fetched for CurrLanguage, so their display texts follow the current
            // language while their values stay the codes the model holds.
            BindComboBox(uiComboBox10.Name, ControlsHelper.GetControlItems(CurrLanguage, "StartUpType"));
            BindComboBox(uiComboBox14.Name, ControlsHelper.GetControlItems(CurrLanguage, "SensorType"));
            // The six warning-type boxes, one per alarm slot, all receive this same list instance.
            var comboData = ControlsHelper.GetControlItems(CurrLanguage, "WarningType");
            BindComboBox(uiComboBox4.Name, comboData);
            BindComboBox(uiComboBox5.Name, comboData);
            BindComboBox(uiComboBox6.Name, comboData);
            BindComboBox(uiComboBox7.Name, comboData);
            BindComboBox(uiComboBox8.Name, comboData);
            BindComboBox(uiComboBox9.Name, comboData);
        }
        /// <summary>
        /// 给下拉列表绑定数据
        /// </summary>
        /// <param name="controlName">控件名称</param>
        /// <param name="data">源数据</param>
        private void BindComboBox(string controlName, List<ComboboxItem> data)
        {
            // Finds the control by name through ControlEx.GetControl; the cast requires that name
            // to resolve to a UIComboBox.
            UIComboBox comboBox = (UIComboBox)ControlEx.GetControl(this, controlName);
            // ValueMember and DisplayMember are set before DataSource, so the items show
            // ComboboxItem.Text while SelectedValue yields the Value string that BindCurrData
            // compares and assigns.
            comboBox.ValueMember = "Value";
            comboBox.DisplayMember = "Text";
            comboBox.DataSource = data;
        }

        /// <summary>
        /// 绑定指令读取到的基础数据
        /// </summary>
        private void BindCurrData()
        {
            // Every SelectedValue and SelectedIndex below assumes BindAllComboBox has already
            // bound the lists; the rest reads baseModel, baseEnableModel, the warning list, the
            // two password settings and tripDescription.
            uiTextBox1.Text = baseModel.DeviceNo;
            uiTextBox2.Text = baseEnableModel.DeviceType;
            uiTextBox11.Text = baseModel.WorkDays.ToString();
            // ExternalSensorEnable picks the sensor list filter and whether the sensor type may
            // change. Values 1 and 2 allow a change with filter 1 or 2, 17 and 18 lock the type
            // with the same filters, and any other value locks it with filter -1. uiTextBox4 shows
            // the collection-type text, except for a changeable sensor of type 2 or a lock at 17
            // or 18.
            if (baseEnableModel.ExternalSensorEnable == 1)
            {
                BindComboBox(uiComboBox14.Name, ControlsHelper.GetSensorTypeCnItems(CurrLanguage, "SensorType", 1));
                uiComboBox14.Enabled = true;
                if (baseModel.SensorType == 2)
                    uiTextBox4.Text = "";
                else
                    uiTextBox4.Text = ControlsHelper.GetTxt(baseModel.CollectionType.ToString(), ControlsHelper.GetControlItems(CurrLanguage, "CollectionType"));
            }
            else if (baseEnableModel.ExternalSensorEnable == 2)
            {
                BindComboBox(uiComboBox14.Name, ControlsHelper.GetSensorTypeCnItems(CurrLanguage, "SensorType", 2));
                uiComboBox14.Enabled = true;
                if (baseModel.SensorType == 2)
                    uiTextBox4.Text = "";
                else
                    uiTextBox4.Text = ControlsHelper.GetTxt(baseModel.CollectionType.ToString(), ControlsHelper.GetControlItems(CurrLanguage, "CollectionType"));
            }
            else if (baseEnableModel.ExternalSensorEnable == 17)
            {
                BindComboBox(uiComboBox14.Name, ControlsHelper.GetSensorTypeCnItems(CurrLanguage, "SensorType", 1));
                uiComboBox14.Enabled = false;
                uiTextBox4.Text = "";
            }
            else if (baseEnableModel.ExternalSensorEnable == 18)
            {
                BindComboBox(uiComboBox14.Name, ControlsHelper.GetSensorTypeCnItems(CurrLanguage, "SensorType", 2));
                uiComboBox14.Enabled = false;
                uiTextBox4.Text = "";
            }
            else
            {
                BindComboBox(uiComboBox14.Name, ControlsHelper.GetSensorTypeCnItems(CurrLanguage, "SensorType", -1));
                uiComboBox14.Enabled = false;
                uiTextBox4.Text = ControlsHelper.GetTxt(baseModel.CollectionType.ToString(), ControlsHelper.GetControlItems(CurrLanguage, "CollectionType"));
            }
            // Set after the rebinding above, so it is matched against the sensor list just bound.
            uiComboBox14.SelectedValue = baseModel.SensorType.ToString();
            // Collection type 0, or flag 17, disables radio buttons 12, 13, 15, 17, 19 and 21 and
            // allows the unit buttons 7 and 8. Type 1 disables buttons 11, 14, 16, 18, 20 and 22
            // as well as 7 and 8. Any other type only enables 7 and 8.
            if (baseModel.CollectionType == 0 || baseEnableModel.ExternalSensorEnable == 17)
            {
                uiRadioButton12.Enabled = false;
                uiRadioButton13.Enabled = false;
                uiRadioButton15.Enabled = false;
                uiRadioButton17.Enabled = false;
                uiRadioButton19.Enabled = false;
                uiRadioButton21.Enabled = false;

                uiRadioButton7.Enabled = true;
                uiRadioButton8.Enabled = true;
            }
            else if (baseModel.CollectionType == 1)
            {
                uiRadioButton11.Enabled = false;
                uiRadioButton14.Enabled = false;
                uiRadioButton16.Enabled = false;
                uiRadioButton18.Enabled = false;
                uiRadioButton20.Enabled = false;
                uiRadioButton22.Enabled = false;

                uiRadioButton7.Enabled = false;
                uiRadioButton8.Enabled = false;
            }
            else
            {
                uiRadioButton7.Enabled = true;
                uiRadioButton8.Enabled = true;
            }
            // RemainingPower is shown both as percentage text and as the battery gauge level.
            uiLabel6.Text = baseModel.RemainingPower.ToString() + "%";
            uiBattery1.Power = baseModel.RemainingPower;
            // SecondEnable 0 means Interval counts minutes: 90 gives hour 1 and minute 30, and
            // secondInterval becomes 90 * 60 = 5400. A non-positive Interval selects hour index 0
            // and minute index 1 and leaves secondInterval unchanged. In this mode the seconds box
            // is pinned to its first entry and disabled.
            if (baseEnableModel.SecondEnable == 0)
            {
                if (baseModel.Interval > 0)
                {
                    int hour = baseModel.Interval / 60;
                    // Hours outside 0 to 24 fall back to the first entry rather than assigning a
                    // SelectedValue the list does not contain.
                    if (hour > -1 && hour < 25)
                        uiComboBox11.SelectedValue = hour.ToString();
                    else
                        uiComboBox11.SelectedIndex = 0;
                    int minute = baseModel.Interval % 60;
                    if (minute > -1 && minute < 60)
                        uiComboBox15.SelectedValue = minute.ToString();
                    else
                        uiComboBox15.SelectedIndex = 0;
                    // Converted to seconds here and in the 10-second branch, so secondInterval has
                    // the same unit whichever way the device counts.
                    secondInterval = baseModel.Interval * 60;
                }
                else
                {
                    uiComboBox11.SelectedIndex = 0;
                    uiComboBox15.SelectedIndex = 1;
                }
                uiComboBox16.SelectedIndex = 0;
                uiComboBox16.Enabled = false;
            }
            else
            {
                uiComboBox16.Enabled = true;
                // With seconds enabled, Interval counts steps of 10 seconds, as SaveBaseData writes it.
                int hour = baseModel.Interval / (360);
                if (hour > -1 && hour < 25)
                    uiComboBox11.SelectedValue = hour.ToString();
                else
                    uiComboBox11.SelectedIndex = 0;
                // Each minute is 6 steps of 10 seconds: Interval 400 gives hour 400 / 360 = 1 and
                // minute (400 % 360) / 6 = 40 / 6 = 6.
                int minute = (baseModel.Interval % 360) / 6;
                if (minute > -1 && minute < 60)
                    uiComboBox15.SelectedValue = minute.ToString();
                else
                    uiComboBox15.SelectedIndex = 0;
                // The remaining steps give the seconds: (400 % 6) * 10 = 40, so only multiples of
                // 10 up to 50 result, and each is checked against GetSecond's list before being
                // selected.
                int second = (baseModel.Interval % 6) * 10;
                if (ControlsHelper.GetSecond().FindAll(c => c.Value == second.ToString()).Count > 0)
                    uiComboBox16.SelectedValue = second.ToString();
                else
                    uiComboBox16.SelectedIndex = 0;
                // With Interval 400, secondInterval is 4000, which matches 1 h 6 min 40 s.
                secondInterval = baseModel.Interval * 10;
            }
            // The zone is matched as two-digit upper-case hex, so TimeZone 30 is looked up as "1E"
            // and 8 as "08"; an unlisted zone selects the first entry.
            var timeZoneCount = ControlsHelper.GetAllTimeZone().FindAll(c => c.Value == baseModel.TimeZone.ToString("X2")).Count();
            if (timeZoneCount > 0)
                uiComboBox2.SelectedValue = baseModel.TimeZone.ToString("X").PadLeft(2, '0');
            else
                uiComboBox2.SelectedIndex = 0;
            // Time format, report format and start-up type use the same pattern: select the
            // device's value if the list holds it, else index 0.
            var timeFormatCount = ControlsHelper.GetAllTimeFormat().FindAll(c => c.Value == baseModel.TimeFormat.ToString()).Count();
            if (timeFormatCount > 0)
                uiComboBox1.SelectedValue = baseModel.TimeFormat.ToString();
            else
                uiComboBox1.SelectedIndex = 0;
            // The chosen format text (the device's, or the first one when the device reports an
            // unknown format) is turned into a .NET pattern, so "YY-MM-DD HH:MM:SS"
            // becomes "yyyy-MM-dd HH:mm:ss". Only ":MM:" is lowered, which keeps the month's MM
            // upper case and turns the minutes into mm.
            currDateFormat = ControlsHelper.GetAllTimeFormat().Find(c => c.Value == uiComboBox1.SelectedValue.ToString()).Text.Replace("YY", "yyyy").Replace("DD", "dd").Replace(":MM:", ":mm:").Replace("SS", "ss");
            uiDatetimePicker1.DateFormat = currDateFormat;
            // The start-time picker uses the same pattern with the seconds dropped.
            uiDatetimePicker2.DateFormat = currDateFormat.Replace(":ss", "");
            // Unit 0 checks uiRadioButton7 and any other value checks uiRadioButton8; language
            // uses the same zero-versus-other split with buttons 9 and 10.
            if (baseModel.TemperatureUnit == 0)
                uiRadioButton7.Checked = true;
            else
                uiRadioButton8.Checked = true;
            var reportFormatCount = ControlsHelper.GetAllreportFormat().FindAll(c => c.Value == baseModel.ReportFormat.ToString()).Count();
            if (reportFormatCount > 0)
                uiComboBox3.SelectedValue = baseModel.ReportFormat.ToString();
            else
                uiComboBox3.SelectedIndex = 0;
            if (baseModel.Language == 0)
                uiRadioButton9.Checked = true;
            else
                uiRadioButton10.Checked = true;
            // When an enable flag is 0, the feature's pair is forced to its off choice and both
            // buttons are disabled; otherwise both are enabled and the model value picks one.
            // Pause and repeat start follow this rule too.
            if (baseEnableModel.TempReportEnable == 0)
            {
                uiRadioButton6.Checked = true;
                uiRadioButton5.Enabled = false;
                uiRadioButton6.Enabled = false;
            }
            else
            {
                uiRadioButton5.Enabled = true;
                uiRadioButton6.Enabled = true;
                if (baseModel.TempReport == 0)
                    uiRadioButton6.Checked = true;
                else
                    uiRadioButton5.Checked = true;
            }
            if (baseEnableModel.PauseFunEnable == 0)
            {
                uiRadioButton2.Checked = true;
                uiRadioButton1.Enabled = false;
                uiRadioButton2.Enabled = false;
            }
            else
            {
                uiRadioButton1.Enabled = true;
                uiRadioButton2.Enabled = true;
                if (baseModel.PauseFunction == 0)
                    uiRadioButton2.Checked = true;
                else
                    uiRadioButton1.Checked = true;
            }
            if (baseEnableModel.RepeatStartEnable == 0)
            {
                uiRadioButton4.Checked = true;
                uiRadioButton3.Enabled = false;
                uiRadioButton4.Enabled = false;
            }
            else
            {
                uiRadioButton3.Enabled = true;
                uiRadioButton4.Enabled = true;
                if (baseModel.RepeatUse == 0)
                    uiRadioButton4.Checked = true;
                else
                    uiRadioButton3.Checked = true;
            }
            // The device clock is parsed with the year in standardDateTimeFormat cut to two
            // digits. If parsing fails, TryParseExact sets standardDate to DateTime.MinValue, and
            // the picker shows that.
            DateTime standardDate = DateTime.MinValue;
            DateTime.TryParseExact(baseModel.DeviceTime, standardDateTimeFormat.Replace("yyyy", "yy"), null, System.Globalization.DateTimeStyles.None, out standardDate);
            uiDatetimePicker1.Text = standardDate.ToString(currDateFormat);
            timer3.Enabled = true;
            var startUpTypeCount = ControlsHelper.GetControlItems(CurrLanguage, "StartUpType").FindAll(c => c.Value == baseModel.StartUpType.ToString()).Count();
            if (startUpTypeCount > 0)
                uiComboBox10.SelectedValue = baseModel.StartUpType.ToString();
            else
                uiComboBox10.SelectedIndex = 0;
            // Start type 4 uses an absolute start time in uiDatetimePicker2 and resets and
            // disables the delay boxes; every other type uses an hour and minute delay and clears
            // and disables the picker.
            if (uiComboBox10.SelectedValue.ToString() == "4")
            {
                uiComboBox17.SelectedIndex = 0;
                uiComboBox17.Enabled = false;
                uiComboBox18.SelectedIndex = 0;
                uiComboBox18.Enabled = false;
                uiDatetimePicker2.Enabled = true;
                // DeviceState 254 blanks the start time; otherwise a non-empty StartTime is parsed
                // with the two-digit-year pattern and shown without seconds.
                if (baseModel.DeviceState != 254)
                {
                    if (!string.IsNullOrEmpty(baseModel.StartTime))
                    {
                        DateTime standardDate2 = DateTime.Now;
                        DateTime.TryParseExact(baseModel.StartTime, standardDateTimeFormat.Replace("yyyy", "yy"), null, System.Globalization.DateTimeStyles.None, out standardDate2);
                        uiDatetimePicker2.Text = standardDate2.ToString(currDateFormat.Replace(":ss", ""));
                    }
                }
                else
                {
                    uiDatetimePicker2.Text = "";
                }
            }
            else
            {
                // Delayed counts minutes: 135 gives hour 135 / 60 = 2 and minute 135 % 60 = 15. An
                // hour above 24 or a minute above 60 is replaced by 0 before selection.
                int hour = baseModel.Delayed / 60;
                if (-1 > hour || hour > 24)
                    hour = 0;
                int minute = baseModel.Delayed % 60;
                if (-1 > minute || minute > 60)
                    minute = 0;
                uiComboBox17.SelectedValue = hour.ToString();
                uiComboBox18.SelectedValue = minute.ToString();
                uiDatetimePicker2.Text = "";
                uiDatetimePicker2.Enabled = false;
            }
            if (baseModel.ShutdownType == 1)
                uiCheckBox7.Checked = true;
            else
                uiCheckBox7.Checked = false;
            // GetDeviceState turns the numeric DeviceState into the status text.
            uiLabel60.Text = GetDeviceState(baseModel.DeviceState);
            // Warnings from the device are split into high (IsHeighAlarm 1) and low (IsHeighAlarm
            // 0) groups, each sorted by Index and bound to three fixed slots. High entries fill
            // uiCheckBox3, uiCheckBox2 and uiCheckBox1 in that order, and low entries fill
            // uiCheckBox4, uiCheckBox5 and uiCheckBox6. A group is bound only when it has one to
            // three entries.
            if (WarningSetList != null && WarningSetList.Count > 0)
            {
                var warnLinkList = WarningSetList;
                var warnHighList = warnLinkList.FindAll(w => w.IsHeighAlarm == 1).OrderBy(w => w.Index).ToList();
                if (warnHighList.Count > 0)
                {
                    if (warnHighList.Count == 1)
                        BindWarningSet(warnHighList[0], uiCheckBox3, uiRadioButton16, uiRadioButton15, uiLabel63, uiTextBox17, uiComboBox6, uiTextBox24, uiTextBox23);
                    else if (warnHighList.Count == 2)
                    {
                        BindWarningSet(warnHighList[0], uiCheckBox3, uiRadioButton16, uiRadioButton15, uiLabel63, uiTextBox17, uiComboBox6, uiTextBox24, uiTextBox23);
                        BindWarningSet(warnHighList[1], uiCheckBox2, uiRadioButton14, uiRadioButton13, uiLabel62, uiTextBox8, uiComboBox5, uiTextBox22, uiTextBox21);
                    }
                    else if (warnHighList.Count == 3)
                    {
                        BindWarningSet(warnHighList[0], uiCheckBox3, uiRadioButton16, uiRadioButton15, uiLabel63, uiTextBox17, uiComboBox6, uiTextBox24, uiTextBox23);
                        BindWarningSet(warnHighList[1], uiCheckBox2, uiRadioButton14, uiRadioButton13, uiLabel62, uiTextBox8, uiComboBox5, uiTextBox22, uiTextBox21);
                        BindWarningSet(warnHighList[2], uiCheckBox1, uiRadioButton11, uiRadioButton12, uiLabel61, uiTextBox14, uiComboBox4, uiTextBox15, uiTextBox16);
                    }
                }
                var warnLowList = warnLinkList.FindAll(w => w.IsHeighAlarm == 0).OrderBy(w => w.Index).ToList();
                if (warnLowList.Count > 0)
                {
                    if (warnLowList.Count == 1)
                        BindWarningSet(warnLowList[0], uiCheckBox4, uiRadioButton18, uiRadioButton17, uiLabel64, uiTextBox18, uiComboBox7, uiTextBox26, uiTextBox25);
                    else if (warnLowList.Count == 2)
                    {
                        BindWarningSet(warnLowList[0], uiCheckBox4, uiRadioButton18, uiRadioButton17, uiLabel64, uiTextBox18, uiComboBox7, uiTextBox26, uiTextBox25);
                        BindWarningSet(warnLowList[1], uiCheckBox5, uiRadioButton20, uiRadioButton19, uiLabel65, uiTextBox19, uiComboBox8, uiTextBox28, uiTextBox27);
                    }
                    else if (warnLowList.Count == 3)
                    {
                        BindWarningSet(warnLowList[0], uiCheckBox4, uiRadioButton18, uiRadioButton17, uiLabel64, uiTextBox18, uiComboBox7, uiTextBox26, uiTextBox25);
                        BindWarningSet(warnLowList[1], uiCheckBox5, uiRadioButton20, uiRadioButton19, uiLabel65, uiTextBox19, uiComboBox8, uiTextBox28, uiTextBox27);
                        BindWarningSet(warnLowList[2], uiCheckBox6, uiRadioButton22, uiRadioButton21, uiLabel66, uiTextBox20, uiComboBox9, uiTextBox30, uiTextBox29);
                    }
                }
            }
            else
            {
                // Without a warning list, the single AlarmHigh and AlarmLower thresholds are used
                // unless AlarmChar is 0xff; a threshold whose absolute value is 255 counts as
                // unset and is skipped.
                const int max = 255;
                if (baseModel.AlarmChar != 0xff)
                {
                    if (Math.Abs(baseModel.AlarmHigh) != max)
                    {
                        // The high alarm built here takes Index 1 and the first high slot, and the
                        // low one below takes Index 4 and the first low slot. Both are appended to
                        // WarningSetList, so the list holds them afterwards.
                        var high = new AlarmConfig()
                        {
                            Index = 1,
                            IsHeighAlarm = 1,
                            RecordType = 0,
                            AlarmType = 32,
                            ThresholdValue = baseModel.AlarmHigh,
                            AlarmDelay = 0
                        };
                        BindWarningSet(high, uiCheckBox3, uiRadioButton16, uiRadioButton15, uiLabel63, uiTextBox17, uiComboBox6, uiTextBox24, uiTextBox23);
                        WarningSetList.Add(high);
                    }
                    if (Math.Abs(baseModel.AlarmLower) != max)
                    {
                        var lower = new AlarmConfig()
                        {
                            Index = 4,
                            IsHeighAlarm = 0,
                            RecordType = 0,
                            AlarmType = 32,
                            ThresholdValue = baseModel.AlarmLower,
                            AlarmDelay = 0
                        };
                        BindWarningSet(lower, uiCheckBox4, uiRadioButton18, uiRadioButton17, uiLabel64, uiTextBox18, uiComboBox7, uiTextBox26, uiTextBox25);
                        WarningSetList.Add(lower);
                    }
                }
            }
            // The passwords overwrite their text boxes only when a non-empty value exists;
            // otherwise the boxes keep their current text.
            if (SoftPasswordSet != null)
            {
                if (!string.IsNullOrEmpty(SoftPasswordSet.Value))
                {
                    uiTextBox7.Text = SoftPasswordSet.Value;
                }
            }
            if (DocuPasswordSet != null)
            {
                if (!string.IsNullOrEmpty(DocuPasswordSet.Value))
                {
                    uiTextBox3.Text = DocuPasswordSet.Value;
                }
            }
            // NUL characters are trimmed from both ends of the trip description before display.
            uiRichTextBox1.Text = tripDescription.Trim('\0');
            // Maximum capacity comes from the enable model and the stored record count from the
            // base model.
            uiMarkLabel1.Text = baseEnableModel.MaxCapacity.ToString();
            uiMarkLabel16.Text = baseModel.RecordCount.ToString();
            // Keeps the time zone the device reported in oldIntTimeZone.
            oldIntTimeZone = baseModel.TimeZone;
            CheckInterval();
            // pageIsLoaded is raised only after every control above has been filled.
            pageIsLoaded = true;
        }
        #endregion
        /// <summary>
        /// 初始化相关数据
        /// </summary>
        private void InitConfig()
        {
            // Disables all buttons, then sends the first string in commandArray, converted from
            // hex text to bytes, from a new thread, so the HID write does not run on the UI
            // thread.
            SetAllButtonDisabled();
            Thread thread = new Thread(() =>
            {
                // device is read when the thread runs, so the write goes to whatever handle the
                // static field holds at that moment.
                device.write(StringHelper.strToHexBytes(commandArray[0]));
            });
            thread.Start();
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Acts only while no device is connected. On each such tick the page and parameters
            // are reset, the minute selection is cleared and pageIsLoaded is lowered, and then the
            // HID bus is enumerated again.
            if (!deviceConnected)
            {
                PageReset();
                ParametersReset();
                uiComboBox15.SelectedItem = null;
                pageIsLoaded = false;
                devices = USB_HID.HIDDevice.getConnectedDevices();
                for (int i = 0; i < devices.Length; i++)
                {
                    // Opens the first device with product ID 1026 and vendor ID 17997 and attaches
                    // the data handler. The loop stops at that device even when its handle reports
                    // no connection, and the next tick searches again.
                    if (devices[i].PID == 1026 && devices[i].VID == 17997)//判断是否存在设备
                    {
                        device = new USB_HID.HIDDevice(devices[i]);
                        device.dataReceived += device_dataReceived;
                        if (device.deviceConnected)
                        {
                            // Lists are bound and deviceConnected is set before InitConfig sends
                            // the first command, so later ticks skip the search; the startup and
                            // shutdown times are cleared for the new connection.
                            BindAllComboBox();
                            deviceConnected = true;
                            startupTime = "";
                            shutdownTime = "";
                            InitConfig();
                        }
                        break;
                    }
                }
                // An open DownLoad form is disposed on every tick without a connection, whether or
                // not a device was found on that tick.
                if (frm != null)
                    if (!frm.IsDisposed)
                    {
                        frm.Dispose();
                        frm.Close();
                    }
            }
        }
    }
}
