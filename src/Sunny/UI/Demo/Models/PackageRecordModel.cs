using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models
{
    /// <summary>
    /// 数据包记录
    /// </summary>
    [Table("PackageRecord")]
    public class PackageRecordModel
    {
        /// <summary>
        /// Built as PackageNo × 14 + RecordIdx when packages are parsed, so package 3, record 5
        /// gives 47. The parser always sets Temperature and Humidity.
        /// </summary>
        public long ID { get; set; }
        /// <summary>
        /// 组Id
        /// </summary>
        public long GroupID { get; set; }

        /// <summary>
        /// 包号
        /// </summary>
        public int PackageNo { get; set; }

        /// <summary>
        /// 索引
        /// </summary>
        public int RecordIdx { get; set; }

        /// <summary>
        /// 温度
        /// </summary>
        public float Temperature { get; set; }

        /// <summary>
        /// 湿度
        /// </summary>
        public float Humidity { get; set; }
    }
}
