using System.ComponentModel.DataAnnotations.Schema;

namespace Models
{
    /// <summary>
    /// An operation's log text in one language; id follows SType.OperateLogType.
    /// </summary>
    [Table("UserOpeate")]
    public class UserOperate
    {
        public int id { get; set; }
        public string language { get; set; }
        /// <summary>
        /// Type name, an OperateType name.
        /// </summary>
        public string type { get; set; }
        /// <summary>
        /// Detail text with its placeholders ({dmodel}, {dno}, [用户名], ...).
        /// </summary>
        public string detail { get; set; }
    }
}
