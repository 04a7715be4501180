using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models
{
    /// <summary>
    /// 记录组: one downloaded trip, its settings and its summary.
    /// </summary>
    [Table("RecordGroup")]
    public class RecordGroup
    {
        /// <summary>
        /// 分组ID: the logger's trip number, given by the program.
        /// </summary>
        [Key]
        public long GroupID { get; set; }
        public string DeviceType { get; set; }
        public string DeviceNo { get; set; }
        public DateTime CreateTime { get; set; }
        public int SensorType { get; set; }
        /// <summary>
        /// 0 temperature only; above 0 humidity too (2 temperature and humidity).
        /// </summary>
        public int CollectionType { get; set; }
        public int StartUpMode { get; set; }
        /// <summary>
        /// The device state at download.
        /// </summary>
        public int ShutDownMode { get; set; }
        /// <summary>
        /// Seconds between readings.
        /// </summary>
        public int RecordInterval { get; set; }
        /// <summary>
        /// Minutes.
        /// </summary>
        public int StartUpDelayed { get; set; }
        public int RepeatStartUp { get; set; }
        public int TimeZone { get; set; }
        public string TripDes { get; set; }
        /// <summary>
        /// 0 Celsius, 1 Fahrenheit.
        /// </summary>
        public int TemperatureUnit { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public int RecordCount { get; set; }
        /// <summary>
        /// Seconds from the first to the last reading.
        /// </summary>
        public double RecordPeriods { get; set; }
        /// <summary>
        /// Value of ControlsHelper.GetAllTimeFormat.
        /// </summary>
        public int DateTimeFormat { get; set; }
        public int SecondEnable { get; set; }
        public int UsageCounter { get; set; }
        /// <summary>
        /// Marked record IDs joined with ",", -1 for an unused mark.
        /// </summary>
        public string Mark { get; set; }
        /// <summary>
        /// 1 when downloaded while recording (a user document), 2 otherwise.
        /// </summary>
        public int DocumentMode { get; set; }
        public float MaxTemperature { get; set; }
        public float MinTemperature { get; set; }
        public float AvgTemperature { get; set; }
        public float AvgKinticTemperature { get; set; }
        public float MaxHumidity { get; set; }
        public float MinHumidity { get; set; }
        public float AvgHumidity { get; set; }
        /// <summary>
        /// The *IsNormal flags: 1 normal, 0 past a limit, 2 every reading wrong, 3 every reading paused.
        /// </summary>
        public int MaxTempIsNormal { get; set; }
        public int MinTempIsNormal { get; set; }
        public int AvgTempIsNormal { get; set; }
        public int AvgKTempIsNormal { get; set; }
        public int MaxHumiIsNormal { get; set; }
        public int MinHumiIsNormal { get; set; }
        public int AvgHumiIsNormal { get; set; }
        /// <summary>
        /// ID of the first reading past a limit, -1 when none is.
        /// </summary>
        public long TempFirstOverLimit { get; set; } = -1;
        public long HumiFirstOverLimit { get; set; } = -1;
        /// <summary>
        /// 1 when any alarm went off.
        /// </summary>
        public int IsAlarm { get; set; }
        /// <summary>
        /// Document password; the PDF report is encrypted with it when set.
        /// </summary>
        public string Password { get; set; }
    }
}
