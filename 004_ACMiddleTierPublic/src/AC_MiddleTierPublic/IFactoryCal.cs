using CenterSpace.NMath.Core;

namespace AC_MiddleTierPublic
{
    /// <summary>
    /// Wrapper for factory related calibrations
    /// </summary>
    public interface IFactoryCal
    {
        /// <summary>
        /// RF and receiver factory cals, reached from one place.
        /// </summary>
        IFactoryRFCal RFCal{get;}
        IFactoryRcvrCalModule RcvrCalModule { get; } 
        IFactoryPhaseCal GetPhaseCal();
    }
}
