namespace Models
{
    /// <summary>
    /// 设备参数 (read from the logger's E1 reply; not stored)
    /// </summary>
    public class BaseModel
    {
        /// <summary>
        /// 设备编码
        /// </summary>
        public string DeviceNo { get; set; }

        /// <summary>
        /// 设备电量
        /// </summary>
        public int RemainingPower { get; set; }

        /// <summary>
        /// 工作日期
        /// </summary>
        public int WorkDays { get; set; }

        /// <summary>
        /// 记录总个数
        /// </summary>
        public int RecordCount { get; set; }

        /// <summary>
        /// 时区
        /// </summary>
        public int TimeZone { get; set; }

        /// <summary>
        /// Sign byte of the two alarm limits (0 both positive, 1 lower negative, 2 upper negative).
        /// </summary>
        public int AlarmChar { get; set; }

        /// <summary>
        /// 报警温度 大的
        /// </summary>
        public int AlarmHigh { get; set; }

        /// <summary>
        /// 报警温度 小的
        /// </summary>
        public int AlarmLower { get; set; }

        /// <summary>
        /// 启动方式
        /// </summary>
        public int StartUpType { get; set; }

       
        public int Interval { get; set; }

        /// <summary>
        /// 延迟启动
        /// </summary>
        public int Delayed { get; set; }

        /// <summary>
        /// 温度关闭方式
        /// </summary>
        public int ShutdownType { get; set; }

        /// <summary>
        /// 温度单位
        /// </summary>
        public int TemperatureUnit { get; set; }

        /// <summary>
        /// Collection type code. The download parser treats 0, 1 and 2 differently when choosing
        /// which missing readings to skip.
        /// </summary>
        public int CollectionType { get; set; }
        /// <summary>
        /// Time format, report format and language hold option codes that the device frame carries
        /// in one byte each.
        /// </summary>
        public int TimeFormat { get; set; }
        public int ReportFormat { get; set; }
        public int Language { get; set; }

        /// <summary>
        /// 温度报告是否允许
        /// </summary>
        public int TempReport { get; set; }
        /// <summary>
        /// Pause function flag; the settings frame only ever carries 00 or 01 for it.
        /// </summary>
        public int PauseFunction { get; set; }

        /// <summary>
        /// 重复使用
        /// </summary>
        public int RepeatUse { get; set; }

        /// <summary>
        /// 传感器类型
        /// </summary>
        public int SensorType { get; set; }

        /// <summary>
        /// 时间（启动时间）, text in "yy-MM-dd HH:mm:ss"
        /// </summary>
        public string StartTime { get; set; }

        /// <summary>
        /// Device clock, text in "yy-MM-dd HH:mm:ss".
        /// </summary>
        public string DeviceTime { get; set; }

        /// <summary>
        /// 设备状态 (2 or 0xFC recording, 0xFE no start time)
        /// </summary>
        public int DeviceState { get; set; }
    }
}
