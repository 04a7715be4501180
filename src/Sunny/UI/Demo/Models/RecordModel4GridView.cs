using System;

namespace Models
{
    /// <summary>
    /// A row of the chart page's readings grid: the shown ID (from 1, starred when marked) and
    /// the values as one-decimal text.
    /// </summary>
    public class RecordModel4GridView
    {
        public string ID { get; set; }
        public DateTime TheTime { get; set; }
        public string Temperature { get; set; }
        public string Humidity { get; set; }
    }
}
