/*
 * Sets up a settings page whose layout comes in one of two designer variants chosen by the current
 * language. The constructor builds the controls, applies a colour scheme, blanks the two date
 * pickers and, in one mode, shows a second rich text box. BindAllComboBox fills the page's
 * drop-downs from helper-supplied item lists. It sends each one through BindComboBox, which finds
 * the control by its name and binds the items' Value and Text members. The HID device reference is
 * static, so every instance of the page shares it.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using Sunny.UI;
using Sunny.UI.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static Sunny.UI.UIPage;
namespace Sunny.UI.Demo
{
    public partial class Index : UIPage
    {
        /// <summary>
        /// Array of interface-detail records of the nested USB_HID.HIDDevice.interfaceDetails type,
        /// kept per page instance.
        /// </summary>
        USB_HID.HIDDevice.interfaceDetails[] devices;
        DownLoad frm;
        /// <summary>
        /// Static and public, so one device reference is shared by every Index instance and can be
        /// read or replaced from other classes as Index.device; the last assignment from anywhere
        /// is what all of them see.
        /// </summary>
        public static USB_HID.HIDDevice device;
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
        /// <summary>
        /// These are Windows Forms timers, so their Tick handlers run on the UI thread and may
        /// touch the page's controls directly.
        /// </summary>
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

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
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
        private UIDatetimePicker uiDatetimePicker2;
        private System.Windows.Forms.Timer timer5;
        private UITextBox uiTextBox4;
        public Index()
        {
            // Only the exact, case-sensitive string "zh-CN" selects InitializeComponent; any other
            // value, including "zh-cn" or an empty string, gets InitializeComponentEn. Both
            // variants must create every control the later lines use, such as both date pickers
            // and uiRichTextBox2, or those lines throw a NullReferenceException.
            if (FMain.CurrLanguage != "zh-CN")
                InitializeComponentEn();
            else
                InitializeComponent();
            // The three-argument FromArgb overload builds a fully opaque colour with red 0, green
            // 150 and blue 136.
            System.Drawing.Color defaultColor = System.Drawing.Color.FromArgb(0x00, 0x96, 0x88);
            // Hands that colour and white to the library's UIStyles.InitColorful; this runs only
            // after the designer code, so the controls it may style already exist.
            UIStyles.InitColorful(defaultColor, System.Drawing.Color.White);
            // Done after the layout is built, so any text the designer variant gave the pickers is
            // overwritten with an empty string.
            uiDatetimePicker1.Text = "";
            uiDatetimePicker2.Text = "";
            // Exact string match on "d"; in any other mode uiRichTextBox2 keeps whatever Visible
            // value the chosen designer variant gave it.
            if (FMain.CurrMode == "d")
                this.uiRichTextBox2.Visible = true;
        }

        /// <summary>
        /// Each call passes a control's Name rather than the control itself, so every name used
        /// here must be one that BindComboBox can find on this page.
        /// </summary>
        private void BindAllComboBox()
        {
            BindComboBox(uiComboBox1.Name, App_Code.ControlsHelper.GetAllTimeFormat());
            BindComboBox(uiComboBox2.Name, App_Code.ControlsHelper.GetAllTimeZone());
            BindComboBox(uiComboBox3.Name, App_Code.ControlsHelper.GetAllreportFormat());
            BindComboBox(uiComboBox16.Name, App_Code.ControlsHelper.GetSecond());
            BindComboBox(uiComboBox15.Name, App_Code.ControlsHelper.GetMinutes());
            // The same hour helper is called with 24 for both hour boxes, uiComboBox11 and
            // uiComboBox17, which pair with the minute boxes uiComboBox15 and uiComboBox18.
            BindComboBox(uiComboBox11.Name, App_Code.ControlsHelper.GetHour(24));
            BindComboBox(uiComboBox18.Name, App_Code.ControlsHelper.GetMinutes());
            BindComboBox(uiComboBox17.Name, App_Code.ControlsHelper.GetHour(24));
            // These item lists are looked up by the current language plus a key, so the displayed
            // text follows the same language setting that chose the layout.
            BindComboBox(uiComboBox10.Name, App_Code.ControlsHelper.GetControlItems(FMain.CurrLanguage, "StartUpType"));
            BindComboBox(uiComboBox14.Name, App_Code.ControlsHelper.GetControlItems(FMain.CurrLanguage, "SensorType"));

            // One list instance is fetched once and given to six combo boxes, so all six show the
            // same items and a change made to that list object reaches the data source of every
            // one of them.
            var warningList = App_Code.ControlsHelper.GetControlItems(FMain.CurrLanguage, "WarningType");
            BindComboBox(uiComboBox4.Name, warningList);
            BindComboBox(uiComboBox5.Name, warningList);
            BindComboBox(uiComboBox6.Name, warningList);
            BindComboBox(uiComboBox7.Name, warningList);
            BindComboBox(uiComboBox8.Name, warningList);
            BindComboBox(uiComboBox9.Name, warningList);
        }

        /// <summary>
        /// 绑定下拉框
        /// </summary>
        /// <param name="controlName"></param>
        /// <param name="data"></param>
        private void BindComboBox(string controlName, List<Models.ComboboxItem> data)
        {
            // The looked-up control is cast straight to UIComboBox. If the name belongs to a
            // different control type, the cast throws InvalidCastException. If the lookup returns
            // null, the cast yields null and the next line throws NullReferenceException.
            var combobox = (UIComboBox)ControlEx.GetControl(this, controlName);
            // These member names must match property names on Models.ComboboxItem: Value becomes
            // each entry's selected value and Text becomes what is displayed. They are set before
            // DataSource so both are already in place when the list is attached.
            combobox.ValueMember = "Value";
            combobox.DisplayMember = "Text";
            // Binding replaces any items the designer placed in the box with the entries of the
            // given list, in that list's order.
            combobox.DataSource = data;
        }

        /// <summary>
        /// Has an empty body, so running it changes nothing about the state the constructor leaves.
        /// </summary>
        private void Index_Load(object sender, EventArgs e)
        {

        }
    }
}
