using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models
{
    /// <summary>
    /// A user of FDA mode.
    /// </summary>
    [Table("User")]
    public class User
    {
        /// <summary>
        /// The log-in name.
        /// </summary>
        [Key]
        public string ID { get; set; }
        /// <summary>
        /// Real name.
        /// </summary>
        public string Name { get; set; }
        public string Password { get; set; }
        /// <summary>
        /// 1 admin: holds every right.
        /// </summary>
        public int IsAdmin { get; set; }
    }
}
