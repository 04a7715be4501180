namespace Models
{
    /// <summary>
    /// What an alarm slot found in the readings.
    /// </summary>
    public class OverrunModel
    {
        /// <summary>
        /// Seconds past the limit.
        /// </summary>
        public int Duration { get; set; }
        /// <summary>
        /// Runs of consecutive readings past the limit.
        /// </summary>
        public int Times { get; set; }
        public bool Warning { get; set; }
    }
}
