namespace AC_MiddleTierPublic
{
    /// <summary>
    /// Represents the coefficients calculate of performing factory receiver cal.
    /// </summary>
    public interface IFactoryRcvrCal
    {
        /// <summary>
        /// Receiver cal for one receiver type, done with one driving port and one receiving port.
        /// </summary>
        MTEnum.MeasChannelEnum ReceiverType { get; }
        bool IsCalExist { get; }
        MTEnum.PortNumberEnum CalDrivingPort { get; }
        MTEnum.PortNumberEnum CalReceiverPort { get; }
        /// <summary>
        /// Coefficients for each attenuator step.
        /// </summary>
        IFactoryRcvrCalCoeffCollection CoefficientCollections { get; }
    }
}
