namespace AC_MiddleTierPublic
{
    public interface ITrueBurstSetup : IPulseInfo
    {
        /// <summary>
        /// Period should be at least WantedPulseTime + TBClockPeriodPulseTime * (NumberOfBursts -
        /// 1).
        /// </summary>
        uint NumberOfBursts { get; set; }
        //Should be at least WantedPulseTime + TBClockPeriodPulseTime * (numberOfBursts - 1)
        // This is PRI for the burst generator
        double Period { get; set; }
    }
}
