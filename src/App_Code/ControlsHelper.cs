/*
 * Builds the value and text pairs that combo boxes bind to, from fixed lists, counted ranges or
 * the node lists LanguageHelper returns for a language and node name. Each list method builds a
 * new List<ComboboxItem> on every call and keeps no state between calls. GetTxt and GetDeviceState
 * go the other way, from a stored value to the text shown for it.
 */
using Common;
using Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace App_Code
{
    /// <summary>
    /// 控件帮助类
    /// 主要用于获取comboBox等控件的绑定数据
    /// </summary>
    public static class ControlsHelper
    {
        /// <summary>
        /// 获取时区表
        /// </summary>
        /// <returns></returns>
        public static List<ComboboxItem> GetAllTimeZone()
        {
            var items = new List<ComboboxItem>();
            
            // Steps from +12 down to -12 in half hours, giving 49 entries in that order, and stops
            // once i reaches -12.5. Halves and their sums are exact in a double, so the == and %
            // tests below compare exactly.
            for (double i = 12.0; i > -12.5; i-=0.5)
            {
                ComboboxItem model = new ComboboxItem();

                // Whole hours of the offset without its sign, e.g. 5 for both 5.5 and -5.5; the
                // hex code is built from it.
                int integerPart = int.Parse(Math.Truncate(Math.Abs(i)).ToString());
                //值的设置
                if (i > 0)
                {
                    // For positive i, i % 1 is 0.5 on half hours, and 16 is added before writing
                    // hex, e.g. 5.5 gives 21, "15". Whole hours stay plain hex padded to two
                    // digits, e.g. 8 gives "08" and 12 gives "0C".
                    if (i % 1 == 0.5)
                        model.Value = string.Format("{0:X}", integerPart + 16);
                    else
                        model.Value = string.Format("{0:X}", integerPart).PadLeft(2, '0');
                }
                else if (i == 0)
                {
                    // Zero gets its own code, and the text below still shows it as UTC+00:00
                    // because the sign test is i >= 0.
                    model.Value = "00";
                }
                else
                {
                    // Math.Abs is needed because % keeps the sign, so -5.5 % 1 is -0.5. Negative
                    // half hours add 48, e.g. -3.5 gives 51, "33", and negative whole hours add
                    // 32, e.g. -5 gives 37, "25". Since integerPart is at most 12, the leading hex
                    // digit is 0, 1, 2 or 3 for the four cases.
                    if (Math.Abs(i) % 1 == 0.5)
                        model.Value = string.Format("{0:X}", integerPart + 48);
                    else
                        model.Value = string.Format("{0:X}", integerPart + 32);
                }
                //UTC-05:30
                model.Text = "UTC" + (i >= 0 ? "+" : "-") 
                    + (Math.Abs(i) % 1 == 0 ? int.Parse(Math.Abs(i).ToString()).ToString().PadLeft(2, '0') 
                    : int.Parse(Math.Truncate(Math.Abs(i)).ToString()).ToString().PadLeft(2, '0')) + ":"
                    + (Math.Abs(i) % 1 == 0 ? "00" : "30");

                // Each entry pairs that code with text such as UTC+05:30 or UTC-12:00: two-digit
                // whole hours, then :00 or :30 from the fraction.
                items.Add(model);
            }
            return items;

        }

        /// <summary>
        /// 获取时间格式
        /// </summary>
        /// <returns></returns>
        public static List<ComboboxItem> GetAllTimeFormat()
        {
            var items = new List<ComboboxItem>();

            // Values are the position as a string, 0 to 2; GetTxt maps a stored value back to this
            // text.
            items.Add(new ComboboxItem() { Value = "0", Text = "MM-DD-YY HH:MM:SS" });
            items.Add(new ComboboxItem() { Value = "1", Text = "DD-MM-YY HH:MM:SS" });
            items.Add(new ComboboxItem() { Value = "2", Text = "YY-MM-DD  HH:MM:SS" });

            return items;
        }
        /// <summary>
        /// 获取是否
        /// </summary>
        /// <returns></returns>
        public static List<ComboboxItem> GetYesNo()
        {
            var items = new List<ComboboxItem>();

            // Yes comes first with value 1 and No second with value 0, so list order is not value
            // order.
            items.Add(new ComboboxItem() { Value = "1", Text = "是" });
            items.Add(new ComboboxItem() { Value = "0", Text = "否" });

            return items;
        }
        /// <summary>
        /// 获取报告格式
        /// </summary>
        /// <returns></returns>
        public static List<ComboboxItem> GetAllreportFormat()
        {
            var items = new List<ComboboxItem>();

            items.Add(new ComboboxItem() { Value = "0", Text = "PDF" });
            items.Add(new ComboboxItem() { Value = "1", Text = "CSV" });
            items.Add(new ComboboxItem() { Value = "2", Text = "PDF&CSV" });
            return items;
        }

        /// <summary>
        /// 从语言类属性文件中获取combobox下拉框内的选择项
        /// </summary>
        /// <param name="language">语言路径</param>
        /// <param name="controlName">语言文件中的控件节点名称</param>
        /// <returns></returns>
        public static List<ComboboxItem> GetControlItems(string language,string controlName)
        {
            var items = new List<ComboboxItem>();
            // Each node supplies its value attribute as Value and its inner text as Text, and
            // items keep node order.
            var nodeList = LanguageHelper.GetNodeList(language, controlName);
            for (int i = 0; i < nodeList.Count; i++)
            {
                var node = nodeList.Item(i);
                string text = node.InnerText;

                // Only these two node names get the replacement, in which every TandH in the text
                // becomes a single ampersand.
                if (controlName == "CollectionType" || controlName == "SensorType")
                {
                    text = node.InnerText.Replace("TandH", "&");
                }
                items.Add(new ComboboxItem() { Value = node.Attributes["value"].Value, Text = text });
            }

            return items;
        }
        
        /// <summary>
        /// 获取sensor类型，如果为-1，则获取有温湿度、风速风向以及空气质量的传感器类型
        /// </summary>
        /// <param name="language">语言</param>
        /// <param name="controlName">控件名称</param>
        /// <param name="type">筛选条件</param>
        /// <returns></returns>
        public static List<ComboboxItem> GetSensorTypeCnItems(string language, string controlName,int type)
        {
            var items = new List<ComboboxItem>();
            var nodeList = LanguageHelper.GetNodeList(language, controlName);
            for (int i = 0; i < nodeList.Count; i++)
            {
                var node = nodeList.Item(i);
                // -1 keeps every node. Any other type keeps a node when its type attribute text
                // contains the digits of type, as a substring test, e.g. type 2 keeps attribute
                // text "2" and also "12". Unlike GetControlItems, TandH is replaced whatever the
                // node name is.
                if (type == -1)
                {
                    items.Add(new ComboboxItem() { Value = node.Attributes["value"].Value, Text = node.InnerText.Replace("TandH", "&") });
                }
                else
                {
                    if (node.Attributes["type"].Value.Contains(type.ToString()))
                        items.Add(new ComboboxItem() { Value = node.Attributes["value"].Value, Text = node.InnerText.Replace("TandH", "&") });
                }
            }

            return items;
        }
        /// <summary>
        /// 获取语言类型
        /// </summary>
        /// <returns></returns>
        public static List<ComboboxItem> GetLanguageType()
        {
            var items = new List<ComboboxItem>();
            // The list is fixed in code and not read from the language files; Value is the code
            // that goes with each language name.
            items.Add(new ComboboxItem() { Value = "zh-CN", Text = "简体中文" });
            items.Add(new ComboboxItem() { Value = "en-US", Text = "English" });
            items.Add(new ComboboxItem() { Value = "ru_RU", Text = "русский" });
            items.Add(new ComboboxItem() { Value = "es_ES", Text = "español" });

            return items;
        }

        /// <summary>
        /// 获取设备状态的信息
        /// </summary>
        /// <param name="language">语言</param>
        /// <param name="nodeName">语言属性文件中的节点名称DeviceState，SensorStsteInfo</param>
        /// <param name="value">值</param>
        /// <returns></returns>
        public static string GetDeviceState(string language, string nodeName, string value)
        {
            // Returned when no node's value attribute equals value, which includes an empty node
            // list.
            string str = "UnknowState";
            var nodeList = LanguageHelper.GetNodeList(language, nodeName);
            for (int i = 0; i < nodeList.Count; i++)
            {
                var node = nodeList.Item(i);
                // The loop does not stop on a match, so if several nodes share the value, the text
                // of the last one wins.
                if (node.Attributes["value"].Value == value)
                    str= node.InnerText;
            }
            return str;

        }

        /// <summary>
        /// 获取小时
        /// </summary>
        /// <param name="maxHour">最大小时数</param>
        /// <returns></returns>
        public static List<ComboboxItem> GetHour(int maxHour)
        {
            var items = new List<ComboboxItem>();
            // Both bounds are inclusive, so maxHour 23 gives 24 items, 0H to 23H, and a negative
            // maxHour gives an empty list.
            for (int i = 0; i <= maxHour; i++)
            {
                items.Add(new ComboboxItem() { Value = i.ToString(), Text = i.ToString() + "H" });
            }
            return items;
        }

        /// <summary>
        /// 获取分钟
        /// </summary>
        /// <returns></returns>
        public static List<ComboboxItem> GetMinutes()
        {
            var items = new List<ComboboxItem>();
            // 60 items, 0M to 59M, with Value the bare number.
            for (int i = 0; i < 60; i++)
            {
                items.Add(new ComboboxItem() { Value = i.ToString(), Text = i.ToString() + "M" });
            }

            return items;
        }
        /// <summary>
        /// 获取秒
        /// </summary>
        /// <returns></returns>
        public static List<ComboboxItem> GetSecond()
        {
            var items = new List<ComboboxItem>();
            // Steps of ten give 0, 10, 20, 30, 40 and 50, six items in all; the < 59 bound stops
            // before 60.
            for (int i = 0; i < 59; i += 10)
            {
                items.Add(new ComboboxItem() { Value = i.ToString(), Text = i.ToString() + "S" });
            }

            return items;
        }
        /// <summary>
        /// 获取显示的文字
        /// </summary>
        /// <param name="val"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        public static string GetTxt(this string val, List<ComboboxItem> list)
        {
            // Stays empty when no item matches, and a null list throws in the foreach.
            string txt = "";
            foreach (var item in list)
            {
                // The comparison is ordinal and the first matching item wins, unlike
                // GetDeviceState, where the last match wins.
                if (item.Value == val)
                {
                    txt = item.Text;
                    break;
                }
            }
            return txt;
        }

    }
}
