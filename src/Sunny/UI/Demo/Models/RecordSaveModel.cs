using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models
{
    /// <summary>
    /// The readings of a saved trip.
    /// </summary>
    [Table("RecordSaveModel")]
    public class RecordSaveModel
    {
        [Key]
        public long GroupID { get; set; }
        /// <summary>
        /// "ID temperature humidity" per reading, joined with "$".
        /// </summary>
        public string Records { get; set; }
    }
}
