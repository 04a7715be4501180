using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models
{
    /// <summary>
    /// A named program setting ('FDASwitch' "1" on, 'FirstStartup' a date).
    /// </summary>
    [Table("SoftwareSetting")]
    public class SoftwareSetting
    {
        [Key]
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
