// Plain stand-in for the SunnyUI library, built on WinForms: extension methods, JSON, the
// date mapping of the chart, styles and the localised texts.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Web.Script.Serialization;
using System.Windows.Forms;

namespace Sunny.UI
{
    public static class ControlEx
    {
        // Every control below ctrl, at any depth.
        public static List<Control> GetAllControls(this Control ctrl)
        {
            var list = new List<Control>();
            foreach (Control c in ctrl.Controls)
            {
                list.Add(c);
                list.AddRange(c.GetAllControls());
            }
            return list;
        }

        // The first control below ctrl, at any depth, whose Name is childName; null if none.
        public static Control GetControl(this Control ctrl, string childName)
        {
            foreach (Control c in ctrl.Controls)
            {
                if (c.Name == childName) return c;
                var found = c.GetControl(childName);
                if (found != null) return found;
            }
            return null;
        }

        public static Bitmap SaveToImage(this Control ctrl)
        {
            var bmp = new Bitmap(Math.Max(1, ctrl.Width), Math.Max(1, ctrl.Height));
            ctrl.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
            return bmp;
        }
    }

    public static class StringEx
    {
        public static string[] Split(this string s, string separator, bool ignoreEmpty = false)
            => s.Split(new[] { separator }, ignoreEmpty ? StringSplitOptions.RemoveEmptyEntries : StringSplitOptions.None);
    }

    public static class DateTimeEx
    {
        // Days since 1970-01-01, the X value of the chart's time axis.
        public static double ToDouble(this DateTime dt) => (double)new DateTimeInt64(dt);
    }

    public struct DateTimeInt64
    {
        private static readonly DateTime Epoch = new DateTime(1970, 1, 1);
        private readonly long ticks;

        public DateTimeInt64(DateTime dt)
        {
            ticks = dt.Ticks;
        }

        public DateTimeInt64(double days)
        {
            ticks = Epoch.Ticks + (long)Math.Round(days * TimeSpan.TicksPerDay / TimeSpan.TicksPerMillisecond) * TimeSpan.TicksPerMillisecond;
        }

        public static explicit operator double(DateTimeInt64 d) => (double)(d.ticks - Epoch.Ticks) / TimeSpan.TicksPerDay;

        public static explicit operator DateTime(DateTimeInt64 d) => new DateTime(d.ticks);
    }

    public static class Json
    {
        public static string Serialize(object obj) => new JavaScriptSerializer { MaxJsonLength = int.MaxValue }.Serialize(obj);

        public static T Deserialize<T>(string json) => new JavaScriptSerializer { MaxJsonLength = int.MaxValue }.Deserialize<T>(json);
    }

    /// <summary>
    /// InitColorful has an empty body in this stub, so calling it changes nothing, unlike SunnyUI,
    /// whose InitColorful sets the colours of its Colorful style.
    /// </summary>
    public static class UIStyles
    {
        // The stand-in draws with the colours set on each control; nothing to keep here.
        public static void InitColorful(Color styleColor, Color foreColor)
        {
        }
    }

    // Texts shown by the library; the program replaces them on a language switch.
    public static class UILocalize
    {
        public static string InfoTitle = "提示";
        public static string YesText = "是";
        public static string NoText = "否";
        public static string DownLoadTitle = "数据下载";
        public static string UsageMode1 = "使用模式1";
        public static string UsageMode21 = "使用模式2-1";
        public static string UsageMode22 = "使用模式2-2";
        public static string UsageMode23 = "使用模式2-3";
        public static string UsageMode31 = "使用模式3-1";
        public static string UsageMode32 = "使用模式3-2";
        public static string ManualTime = "手动时间";
        public static string AutomaticTime = "自动时间";
        public static string ManualUseType = "手动启动";
        public static string AutomaticUseType = "自动启动";
        public static string FirstUseTime = "首次使用时间";
        public static string F24BeforeUseTime = "使用前24小时";
        public static string HeightAlarm = "上限报警";
        public static string LowerAlarm = "下限报警";
        public static string ExternalSensorMark = "外置传感器";
        public static string Switch = "开关";
        public static string Button = "按键";
        public static string Warning1OnOption = "报警1开";
        public static string Warning1OffOption = "报警1关";
        public static string Warning2OnOption = "报警2开";
        public static string Warning2OffOption = "报警2关";
    }

    internal static class StandInDraw
    {
        internal static StringFormat Format(ContentAlignment a)
        {
            var f = new StringFormat();
            int v = (int)a;
            f.Alignment = (v & 0x111) != 0 ? StringAlignment.Near : (v & 0x222) != 0 ? StringAlignment.Center : StringAlignment.Far;
            f.LineAlignment = v <= 0x4 ? StringAlignment.Near : v <= 0x40 ? StringAlignment.Center : StringAlignment.Far;
            return f;
        }

        internal static HorizontalAlignment Horizontal(ContentAlignment a)
        {
            int v = (int)a;
            return (v & 0x111) != 0 ? HorizontalAlignment.Left : (v & 0x222) != 0 ? HorizontalAlignment.Center : HorizontalAlignment.Right;
        }
    }
}

namespace Sunny.UI.Win32
{
    // The program imports this namespace but uses nothing from it.
    public static class Win32StandIn
    {
    }
}
