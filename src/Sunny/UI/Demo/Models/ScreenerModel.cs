namespace Models
{
    /// <summary>
    /// The chart filter's span, text in FMain.standardDateTimeFormat.
    /// </summary>
    public class ScreenerModel
    {
        public string StartDT { get; set; }
        public string EndDT { get; set; }
    }
}
