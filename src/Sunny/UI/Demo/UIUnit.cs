/*
 * Applies translated text to a form's controls. setMultiLanguageLabel walks the form's top-level
 * controls. Notebook pages get their caption from the Tab table, or from a U3<n> table by Tag if
 * unnamed, and their direct children go to setUIControlText; other controls are handled together
 * with their direct children. setUIControlText acts only on controls with a non-empty string Tag:
 * combo boxes get option lists from createList, and labels and other controls get text by name
 * from the U<n> table. setGridViewLanguage sets grid column headers from the GridHeader table.
 */
using Sunny.UI.Demo;
using Common;
using System;
using System.Collections.Generic;
using System.Text;

namespace Sunny.UI.Demo
{
    // A tab control whose pages UIUnit translates.
    public class Notebook : System.Windows.Forms.TabControl { }

    public class UIUnit
    {
        /// <summary>
        /// 设置界面字体
        /// </summary>
        /// <returns></returns>
        public static void setMultiLanguageLabel(IndexEn indexEn, System.Windows.Forms.Form form, int languageNo = 0)
        {
            try
            {
                foreach (System.Windows.Forms.Control c in form.Controls)
                {
                    // Only a Notebook gets the page treatment; any other tab control is handled as
                    // a plain control.
                    if (c is Notebook)
                    {
                        foreach (System.Windows.Forms.TabPage p in ((Notebook)c).TabPages)
                        {
                            if (string.IsNullOrEmpty(p.Name))
                            {
                                // Unnamed pages are looked up by Tag in table "U3" plus the
                                // number: languageNo 0 gives "U30".
                                p.Text = LanguageHelper.getMessage(p.Tag.ToString(), new StringBuilder().Append("U3").Append(languageNo).ToString(), "English.xml");
                            }
                            else
                            {
                                p.Text = LanguageHelper.getMessage(p.Name, "Tab", "English.xml");
                                foreach (System.Windows.Forms.Control p2 in p.Controls)
                                {
                                    // Page children are passed with the page as parent, so the
                                    // FMain font rule in setUIControlText does not reach them.
                                    setUIControlText(indexEn, p, p2, languageNo);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Only two levels are handled, the control and its direct children; deeper
                        // controls keep their text.
                        setUIControlText(indexEn, form, c, languageNo);
                        foreach (System.Windows.Forms.Control p2 in c.Controls)
                        {
                            setUIControlText(indexEn, form, p2, languageNo);
                        }
                    }

                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public static void setGridViewLanguage(System.Windows.Forms.DataGridView grid, int languageNo = 0)
        {
            try
            {
                foreach (System.Windows.Forms.DataGridViewColumn c in grid.Columns)
                {
                    // Headers are keyed by column Name in the GridHeader table.
                    c.HeaderText = LanguageHelper.getMessage(c.Name, "GridHeader", "English.xml");
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 设置界面控件字体
        /// </summary>
        /// <param name="form"></param>
        /// <param name="p2"></param>
        /// <param name="ind"></param>
        /// <returns></returns>
        private static void setUIControlText(IndexEn indexEn, System.Windows.Forms.Control form, System.Windows.Forms.Control p2, int ind = 0)
        {
            // A missing, empty or non-string Tag leaves the control untouched.
            if (string.IsNullOrEmpty(p2.Tag as string)) { }
            else
            {
                if (p2 is UICheckBox)
                {
                    // Check boxes are matched by Tag, not Name, and only these two get item texts.
                    switch (p2.Tag)
                    {
                        case "uiCheckBox9": ((UICheckBox)(p2)).ItemsText = new string[] { UILocalize.YesText, UILocalize.NoText }; break;
                        case "uiCheckBox10": ((UICheckBox)(p2)).ItemsText = new string[] { UILocalize.ManualTime, UILocalize.AutomaticTime }; break;
                    }
                }
                else if (p2 is UIButton)
                {
                    ((UIButton)(p2)).Text = "";
                }
                else if (p2 is UIComboBox)
                {
                    // The Tag picks the option list. Through createList, "1,31" gives "01".."31",
                    // "c0,cd" gives "C0".."CD", "0,23" gives "00".."23", "0,6" gives "0".."6"
                    // unpadded, and "500,-200" gives 500.0 down to -200.0 in steps of 0.1.
                    switch (p2.Tag)
                    {
                        case "uiComboBox1":
                        case "uiComboBox3": ((UIComboBox)(p2)).Items = createList("1,31"); break;
                        case "uiComboBox2": ((UIComboBox)(p2)).Items = createList("c0,cd"); break;
                        case "uiComboBox4": ((UIComboBox)(p2)).Items = new List<string> { UILocalize.ExternalSensorMark }; break;
                        case "uiComboBox5": ((UIComboBox)(p2)).Items = createList("1,20"); break;
                        case "uiComboBox6"://小时
                        case "uiComboBox7": ((UIComboBox)(p2)).Items = createList("0,23"); break;
                        case "uiComboBox8"://分钟
                        case "uiComboBox9": ((UIComboBox)(p2)).Items = createList("0,59"); break;
                        case "uiComboBox10": ((UIComboBox)(p2)).Items = new List<string> { UILocalize.UsageMode1, UILocalize.UsageMode21, UILocalize.UsageMode22, UILocalize.UsageMode23, UILocalize.UsageMode31, UILocalize.UsageMode32 }; break;
                        case "uiComboBox14":
                        case "uiComboBox15": ((UIComboBox)(p2)).Items = createList("0,30"); break;
                        case "uiComboBox16": ((UIComboBox)(p2)).Items = createList("0,6"); break;
                        case "uiComboBox17": ((UIComboBox)(p2)).Items = createList("0,23"); break;
                        case "uiComboBox18": ((UIComboBox)(p2)).Items = createList("0,59"); break;
                        case "uiComboBox19": ((UIComboBox)(p2)).Items = new List<string> { UILocalize.HeightAlarm, UILocalize.LowerAlarm }; break;
                        case "uiComboBox20": ((UIComboBox)(p2)).Items = createList("500,-200", 2, true); break;
                        case "uiComboBox22": ((UIComboBox)(p2)).Items = new List<string> { "0:00", "0:15", "0:30", "0:45", "1:00", "1:15", "1:30", "1:45", "2:00", "2:15", "2:30", "2:45", "3:00", "3:15", "3:30", "3:45", "4:00", "4:15", "4:30", "4:45", "5:00", "5:15", "5:30", "5:45", "6:00", "6:15", "6:30", "6:45", "7:00", "7:15", "7:30", "7:45", "8:00", "8:15", "8:30", "8:45", "9:00", "9:15", "9:30", "9:45", "10:00", "10:15", "10:30", "10:45", "11:00", "11:15", "11:30", "11:45", "12:00", "12:15", "12:30", "12:45", "-1:00", "-0:45", "-0:30", "-0:15" }; break;
                        case "uiComboBox25": ((UIComboBox)(p2)).Items = new List<string> { UILocalize.ManualUseType, UILocalize.AutomaticUseType }; break;
                        case "uiComboBox26": ((UIComboBox)(p2)).Items = new List<string> { UILocalize.FirstUseTime, UILocalize.F24BeforeUseTime }; break;
                        case "uiComboBox27": ((UIComboBox)(p2)).Items = new List<string> { UILocalize.Switch, UILocalize.Button }; break;
                        case "uiComboBox28": ((UIComboBox)(p2)).Items = new List<string> { UILocalize.Warning1OnOption, UILocalize.Warning1OffOption }; break;
                        case "uiComboBox29": ((UIComboBox)(p2)).Items = new List<string> { UILocalize.Warning2OnOption, UILocalize.Warning2OffOption }; break;
                    }
                }
                else if (p2 is UILabel)
                {
                    switch (p2.Tag)
                    {
                        case "uiLabel60":
                            // uiLabel60 holds "prefix:key" plus one trailing character. The key is
                            // translated and the prefix kept, so "State:msg5." becomes "State:"
                            // followed by msg5's text. Any text after a second colon is dropped.
                            var splitStr = (p2 as UILabel).Text.Split(':');
                            if (splitStr.Length > 1)
                            {
                                var messageKey = splitStr[1].Substring(0, splitStr[1].Length - 1);
                                (p2 as UILabel).Text = splitStr[0] + ":" + LanguageHelper.GetTips(messageKey);
                            }
                            break;
                        case "uiLabel86": (p2 as UILabel).Text = LanguageHelper.GetTips(((UILabel)p2).Text); break;
                        default:
                            // Other labels are looked up by Name in table "U" plus the number,
                            // e.g. "U0".
                            p2.Text = LanguageHelper.getMessage(p2.Name, new StringBuilder().Append("U").Append(ind).ToString(), "English.xml");
                            break;
                    }
                }
                else
                {
                    p2.Text = LanguageHelper.getMessage(p2.Name, new StringBuilder().Append("U").Append(ind).ToString(), "English.xml");
                }
                // form is the parent passed in, either a form or a tab page, so on the form named
                // FMain this reaches only controls handled directly under it.
                if (form.Name == "FMain" && p2.Name != "labTitle")
                {
                    // Each such control except labTitle becomes bold 10 pt in labTitle1's font
                    // family, keeping labTitle1's other style flags.
                    p2.Font = new System.Drawing.Font(indexEn.labTitle1.Font.FontFamily.Name, 10F, indexEn.labTitle1.Font.Style | System.Drawing.FontStyle.Bold);
                }
            }
        }

        /// <summary>
        /// 创建combox选项  
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private static List<string> createList(string str, int fillCount = 2, bool replaceZero = false)
        {
            string[] arr = str.Split(',');
            List<string> list = new List<string>();
            if (replaceZero)
            {
                // Lists downward in decimal steps of 0.1, which are exact, so "500,-200" ends on
                // "-200.0" after 7001 items.
                decimal begin = decimal.Parse(arr[0]);
                decimal end = decimal.Parse(arr[1]);
                for (decimal i = begin; i >= end; i -= .1m)
                {
                    list.Add(i.ToString("f1"));
                }
                return list;
            }
            else
            {
                // A two-character first value not starting with '0' is a hex range ("c0,cd"),
                // which fillList lists before any number is parsed.
                if (arr[0].Length == 2 && !arr[0].Substring(0, 1).Equals("0"))
                {
                    return fillList(str, fillCount);
                }

                // These are parsed before the length test, so non-numeric parts throw even for a
                // four-character spec.
                int begin = Convert.ToInt32(arr[0]);
                int end = Convert.ToInt32(arr[1]);
                // A four-character spec goes to fillList and yields two-digit decimals, so "1,20"
                // gives "01" to "20" and "0,23" gives "00" to "23".
                if (str.Length == 4)
                {
                    return fillList(str, fillCount);
                }

                // Specs of other lengths, such as "0,6", list plain numbers, here "0" to "6".
                for (int j = begin; j <= end; j++)
                {
                    list.Add(j.ToString());
                }

                List<string> mylist = new List<string>();
                if (str == "0,23" || str == "0,59")
                    for (int k = 0; k < list.Count; k++)
                    {
                        mylist.Add(list[k].PadLeft(2, '0'));
                    }
                else mylist = list;
                return mylist;
            }

        }

        private static List<string> fillList(string val, int fillCount)
        {
            var list = new List<string>();

            // The hex spec is listed as the numbers 192..205 in upper-case hex, padded: "C0" to
            // "CD".
            if (val == "c0,cd")
            {
                for (int i = 192; i <= 205; i++)
                {
                    list.Add(i.ToString("X").PadLeft(fillCount, '0'));
                }
            }
            else
            {
                var nums = val.Split(',');
                if (nums.Length == 2)
                {
                    var begin = Convert.ToInt32(nums[0]);
                    var end = Convert.ToInt32(nums[1]);
                    // A reversed range, or a spec without exactly two parts, returns an empty
                    // list.
                    if (begin <= end)
                    {
                        for (int j = begin; j <= end; j++)
                        {
                            list.Add(j.ToString().PadLeft(fillCount, '0'));
                        }
                    }
                }
            }

            return list;
        }
    }
}
