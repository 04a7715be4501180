namespace Models
{
    /// <summary>
    /// A password the logger holds: type 1 software, 2 document.
    /// </summary>
    public class PasswordModel
    {
        public int Type { get; set; }
        public int Length { get; set; }
        public string Value { get; set; }
    }
}
