/*
 * Holds the Index page's shared state as static fields: reading thresholds, packet and group
 * counters, download timing, settings models, alarm and password settings, and fixed command
 * strings. Because every field is static, all Index instances share one copy for the life of the
 * process.
 */
using Models;
using Common;
using Sunny.UI.Win32;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO.Ports;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Sunny.UI.Demo
{
    public partial class Index : UIPage
    {
        //各门限判断阈值
        public static float pauseVal = 2222.2F;
        public static float wrongVal = 1111.1F;
        public static float nullVal = 6553.5F;
        /// <summary>
        /// Uses 24-hour hours ("HH"), with "MM" for month and "mm" for minutes.
        /// </summary>
        public static string currDateFormat = "yyyy-MM-dd HH:mm:ss";
        public static int groupRecordCount = 0;  //组包数据条数
        public static double packageCount = 0;   //包数
        /// <summary>
        /// Set once, when the static fields are first initialised, not each time a page opens.
        /// </summary>
        public static DateTime startDateTime = DateTime.Now;    //从设备读取起始时间
        public static int secondInterval = 0;  //相邻两条数据的时间间隔（秒）
        public static long groupID = 0;   //组ID（包号）
        public static string groupIDHead = "";   //组ID前缀
        public static string groupIDTail = "";   //组ID后缀
        public static BaseEnableModel baseEnableModel = new BaseEnableModel();
        public static BaseModel baseModel = new BaseModel();
        public static List<AlarmConfig> WarningSetList = new List<AlarmConfig>();
        public static PasswordModel SoftPasswordSet = new PasswordModel();
        public static PasswordModel DocuPasswordSet = new PasswordModel();
        public static string tripDescription = string.Empty;
        public static List<int> dlSuccessPackageNoList = new List<int>();
        public static bool newRecordIsSave = false;
        /// <summary>
        /// Holds four fixed command strings, while executeCommandArray starts as five empty
        /// strings.
        /// </summary>
        public static string[] commandArray = new string[] { "AAD0007AEE", "AAD1007BEE", "AAD2007CEE", "AAD3007DEE" };
        public static string[] executeCommandArray = new string[] { "", "", "", "", "" };
        public static string downloadCommand = "AAD4007EEE";
        public static string stopCommand = "AAD5007FEE";
        public static string startupTime = "";
        public static string shutdownTime = "";
        public static bool pageIsLoaded = false;
        /// <summary>
        /// Private, so only the Index partial class can change this counter.
        /// </summary>
        private static int tempDownLoadSuccessCount = 0;
        public static int oldIntTimeZone = 13;
    }
}
