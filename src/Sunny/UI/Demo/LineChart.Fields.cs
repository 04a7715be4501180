using Common;
using Models;
using Sunny.UI;
using Sunny.UI.Demo;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI.Demo
{
	/// <summary>
	/// All settings are static, so one copy is shared by every page and dialog in the process, and
	/// a change is seen by all readers at once. Screener reads DateTimeFormat and group from here.
	/// DateTimeFormat is copied into a Screener's pickers only when that Screener is constructed.
	/// </summary>
	public partial class LineChart : UIPage
	{
		#region 变量
		/// <summary>
		/// 正常点的颜色
		/// </summary>
		public static Color colorNormal = Color.FromArgb(0, 153, 230);
		/// <summary>
		/// 暂停信号点的值
		/// </summary>
		public static float pauseVal = 2222.2f;
		/// <summary>
		/// 错误点的值
		/// </summary>
		public static float wrongVal = 1111.1f;
		/// <summary>
		/// 空点的值
		/// </summary>
		public static float nullVal = 6553.5f;
		/// <summary>
		/// 分组ID
		/// </summary>
		public static long groupID = 0;
		/// <summary>
		/// 日期时间格式化格式式
		/// </summary>
		public static string DateTimeFormat = "yy-MM-dd HH:mm:ss";
		/// <summary>
		/// 要画的线的根数
		/// </summary>
		public static int order = 2;
		/// <summary>
		/// 上一次拖动的列
		/// </summary>
		public static int orderColumn = 1;
		/// <summary>
		/// 线的条数
		/// </summary>
		public static int lineCount = 1;
		/// <summary>
		/// 摄氏度和华氏度显示
		/// </summary>
		public static string tempUnit = "";
		/// <summary>
		/// 报警限设置列表
		/// </summary>
		public static List<AlarmConfig> alarmConfigList = new List<AlarmConfig>();
		/// <summary>
		/// 当前分组对象
		/// </summary>
		public static RecordGroup group = new RecordGroup();
		/// <summary>
		/// 保存临时部分分组对象
		/// </summary>
		public static RecordGroup partGroup = new RecordGroup();
		/// <summary>
		/// 筛选信息模型类
		/// </summary>
		public static ScreenerModel sModel = new ScreenerModel();
		/// <summary>
		/// 是否筛选/重置
		/// </summary>
		public static bool isScreened = false;
		/// <summary>
		/// 该窗口是否已经载入
		/// </summary>
		public static bool lcPageIsLoad = false;
		#endregion

		/// <summary>
		/// 主窗体的页面，用于返回(当折线图左边按钮调出其他窗口时，会记录当前在主窗体的页面Index)
		/// </summary>
		public static int fromPageIndex = 0;

    }

}
