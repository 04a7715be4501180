namespace Models
{
    /// <summary>
    /// 设备能力 (read from the logger's E0 reply; not stored)
    /// </summary>
    public class BaseEnableModel
    {
        public string DeviceType { get; set; }
        public int MaxCapacity { get; set; }
        public int ExternalSensorEnable { get; set; }
        public int PauseFunEnable { get; set; }
        public int RepeatStartEnable { get; set; }
        public int TempReportEnable { get; set; }
        /// <summary>
        /// How many alarm slots the logger offers.
        /// </summary>
        public int WarningCount { get; set; }
        public int SecondEnable { get; set; }
        /// <summary>
        /// The nine marked record IDs; a slot the logger leaves empty (FF FF) stays -1.
        /// </summary>
        public int[] Mark { get; set; } = new int[] { -1, -1, -1, -1, -1, -1, -1, -1, -1 };
        public int UseTimes { get; set; }
    }
}
