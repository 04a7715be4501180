/*
 * Holds the IndexEn page's shared state as public static fields: three float marker values, record
 * counters, group identifier parts, alarm and password settings, fixed command strings, start and
 * stop times, and flags. Because every field is static, all IndexEn instances and any other code
 * read and write the same values. Each field keeps its initializer until it is reassigned, and
 * startDateTime holds the clock reading taken when the type is initialized, not when a page opens.
 */
using System;
using System.Collections.Generic;
using Models;

namespace Sunny.UI.Demo
{
    public partial class IndexEn : UIPage
    {
        // 暂停值
        public static float pauseVal = 2222.2f;
        // 超量程数
        public static float wrongVal = 1111.1f;
        // NULL值
        public static float nullVal = 6553.5f;
        // 当前日期
        public static string currDateFormat = "yyyy-MM-dd HH:mm:ss";
        // 采集组数
        public static int groupRecordCount = 0;
        // 总包
        public static double packageCount = 0;
        // 开始时间
        public static DateTime startDateTime = DateTime.Now;
        // 采集组数的秒数
        public static int secondInterval = 0;
        // 组株
        public static long groupID = 0;
        // 组株头
        public static string groupIDHead = "";
        // 组株尾
        public static string groupIDTail = "";
        // 记录开始时间
        public static BaseEnableModel baseEnableModel = new BaseEnableModel();
        // 记录结束时间
        public static BaseModel baseModel = new BaseModel();
        // 设定温度警报
        public static List<Models.AlarmConfig> WarningSetList = new List<Models.AlarmConfig>();
        // 打印软件密码设置
        public static Models.PasswordModel SoftPasswordSet = new Models.PasswordModel();
        // Docusafe密码设置
        public static Models.PasswordModel DocuPasswordSet = new Models.PasswordModel();
        // 试验说明
        public static string tripDescription = string.Empty;
        /// <summary>
        /// Package numbers kept in a static list that starts empty and is shared by every IndexEn
        /// instance; a List&lt;int&gt; accepts duplicate entries.
        /// </summary>
        public static List<int> dlSuccessPackageNoList = new List<int>();
        // 是否保存
        public static bool newRecordIsSave = false;
        // 开始记录/采集组数/秒数/报警/记录温度
        public static string[] commandArray = new string[] { "AAD0007AEE", "AAD1007BEE", "AAD2007CEE", "AAD3007DEE" };
        // 判断执行命令选择条件
        public static string[] executeCommandArray = new string[] { "", "", "", "", "" };
        // 数据下载
        public static string downloadCommand = "AAD4007EEE";
        // 停止记录
        public static string stopCommand = "AAD5007FEE";
        // 开始记录时间
        public static string startupTime = "";
        // 结束记录时间
        public static string shutdownTime = "";
        // 页面是否加载
        public static bool pageIsLoaded = false;
        // 数据下载记录组数
        private static int tempDownLoadSuccessCount = 0;
        // 上一次选择的时区值
        public static int oldIntTimeZone = 13;
    }
}
