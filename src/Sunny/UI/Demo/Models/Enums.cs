namespace Models
{
    /// <summary>
    /// Alarm slots in the order of the page's six check boxes (AlarmConfigBase.Index).
    /// </summary>
    public enum EnumWarningSetType
    {
        BackwardOverrun = 1,
        TemperatureOverrun,
        CumulativeTimes,
        CumulativeEndTime,
        AvgTKinetic,
        AvgT
    }

    /// <summary>
    /// AlarmConfigBase.RecordType.
    /// </summary>
    public enum EnumWarningSetRecordType
    {
        Temperature = 0,
        RelativeHumidity = 1
    }

    /// <summary>
    /// Codes the chart page compares with.
    /// </summary>
    public enum EnumStatus
    {
        /// <summary>
        /// AlarmConfigBase.RecordType of temperature.
        /// </summary>
        TempRecordType = 0,
        /// <summary>
        /// RecordGroup.DocumentMode that can be signed.
        /// </summary>
        UserDocument = 1,
        /// <summary>
        /// RecordModel4Chart markers: paused, wrong and empty readings.
        /// </summary>
        InterruptNormal = 2,
        ErrorNormal = 3,
        NullNormal = 4,
        /// <summary>
        /// AlarmType: single time (longest run) and cumulative.
        /// </summary>
        BeyondTemp = 16,
        OverTemp = 32,
        /// <summary>
        /// UserAuthority.AuthorityCode that allows signing.
        /// </summary>
        SignatureAu = (int)SType.Authority.SignatureData
    }
}
