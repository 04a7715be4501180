using System.ComponentModel.DataAnnotations.Schema;

namespace Models
{
    /// <summary>
    /// An alarm slot of a saved trip with its result; a trip has one row per slot.
    /// </summary>
    [Table("AlarmConfig")]
    public class AlarmConfig : AlarmConfigBase
    {
        public long GroupID { get; set; }
        /// <summary>
        /// Seconds past the limit.
        /// </summary>
        public int OverLimitDuration { get; set; }
        public int OverLimitTimes { get; set; }
        /// <summary>
        /// 1 alarm, 0 OK.
        /// </summary>
        public int AlarmStatus { get; set; }
    }
}
