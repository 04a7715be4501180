using System.ComponentModel.DataAnnotations.Schema;

namespace Models
{
    /// <summary>
    /// A right a user holds.
    /// </summary>
    [Table("UserAuthority")]
    public class UserAuthority
    {
        public string UserID { get; set; }
        /// <summary>
        /// A SType.Authority value.
        /// </summary>
        public int AuthorityCode { get; set; }
    }
}
