using System;

namespace Models
{
    /// <summary>
    /// A reading of a trip with its time, in the display unit.
    /// </summary>
    public class RecordModel
    {
        public int ID { get; set; }
        public long GroupID { get; set; }
        public DateTime TheTime { get; set; }
        public float Temperature { get; set; }
        public float Humidity { get; set; }
    }
}
