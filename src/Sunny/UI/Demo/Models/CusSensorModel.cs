/*
 * Maps a row of the CusSensor table, holding an external sensor's model name and its Plflag value.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models
{
    /// <summary>
    /// 外部传感器
    /// </summary>
    [Table("CusSensor")]
    public class CusSensorModel
    {
        /// <summary>
        /// 型号
        /// </summary>
        public string SensorName { get; set; }

        public int Plflag { get; set; }
    }
}
