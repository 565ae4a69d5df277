namespace AC_MiddleTierPublic
{
    /// <summary>
    /// A port object that describes the series of factory cal
    /// </summary>
    public interface IFactoryRcvrCalPort
    {
        /// <summary>
        /// Test and reference receiver cals for one port.
        /// </summary>
        IFactoryRcvrCal TestRcvrCal { get; }
        IFactoryRcvrCal RefRcvrCal { get; }
   }
}
