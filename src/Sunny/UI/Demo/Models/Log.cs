using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models
{
    /// <summary>
    /// 操作日志: one audit entry.
    /// </summary>
    [Table("Log")]
    public class Log
    {
        /// <summary>
        /// Given by the database.
        /// </summary>
        [Key]
        public long ID { get; set; }
        /// <summary>
        /// Text in "yyyy-MM-dd HH:mm:ss".
        /// </summary>
        public string LogTime { get; set; }
        public string UserID { get; set; }
        /// <summary>
        /// The operation's type name (UserOperate.type).
        /// </summary>
        public string Operate { get; set; }
        public string Detail { get; set; }
        /// <summary>
        /// 1 user action, 2 device action.
        /// </summary>
        public int Level { get; set; }
    }
}
