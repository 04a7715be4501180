using System.ComponentModel.DataAnnotations.Schema;

namespace Models
{
    /// <summary>
    /// An operation type name in one language (the audit page's filter).
    /// </summary>
    [Table("OperateType")]
    public class OperateType
    {
        public string name { get; set; }
        public string language { get; set; }
    }
}
