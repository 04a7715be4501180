using System;

namespace Models
{
    /// <summary>
    /// A chart point; IsTempNormal/IsHumiNormal hold an EnumStatus marker (0 a real reading).
    /// </summary>
    public class RecordModel4Chart
    {
        public int ID { get; set; }
        public long GroupID { get; set; }
        public DateTime TheTime { get; set; }
        public float Temperature { get; set; }
        public float Humidity { get; set; }
        public int IsTempNormal { get; set; }
        public int IsHumiNormal { get; set; }
    }
}
