namespace Models
{
    /// <summary>
    /// One alarm slot as the logger holds it.
    /// </summary>
    public class AlarmConfigBase
    {
        /// <summary>
        /// Slot: 1-3 high limits, 4-6 low limits.
        /// </summary>
        public int Index { get; set; }
        /// <summary>
        /// 1 high limit, 0 low limit.
        /// </summary>
        public int IsHeighAlarm { get; set; }
        /// <summary>
        /// 0 temperature, 1 humidity.
        /// </summary>
        public int RecordType { get; set; }
        public int ThresholdValue { get; set; }
        /// <summary>
        /// 16 single time (longest run), 32 cumulative.
        /// </summary>
        public int AlarmType { get; set; }
        /// <summary>
        /// Minutes.
        /// </summary>
        public int AlarmDelay { get; set; }
    }
}
