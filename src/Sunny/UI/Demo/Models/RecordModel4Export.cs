using System;

namespace Models
{
    /// <summary>
    /// A reading as the report writes it.
    /// </summary>
    public class RecordModel4Export
    {
        public string ID { get; set; }
        public DateTime TheTime { get; set; }
        public float Temperature { get; set; }
        public float Humidity { get; set; }
    }
}
