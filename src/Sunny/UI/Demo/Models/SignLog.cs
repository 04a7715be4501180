using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models
{
    /// <summary>
    /// 电子签名: one signature on a trip.
    /// </summary>
    [Table("SignLog")]
    public class SignLog
    {
        [Key]
        public long ID { get; set; }
        public long GroupID { get; set; }
        public string UserID { get; set; }
        /// <summary>
        /// The signer's real name.
        /// </summary>
        public string Name { get; set; }
        public string Endorsement { get; set; }
        public DateTime AddTime { get; set; }
    }
}
