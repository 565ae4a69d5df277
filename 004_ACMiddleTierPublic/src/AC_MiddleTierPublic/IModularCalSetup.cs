using AC_MiddleTierPublic;
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic
{
    /// <summary>
    /// Read-only view of the module used by the current calibration.
    /// </summary>
    public interface IModularCalSetup
    {
        /// <summary>
        /// Gets value indicating if modular isn't in cal. this is the same in
        /// both of broadband and modular band cal
        /// </summary>
        bool ApplyInCal { get; }

        /// <summary>
        /// Gets value indicating start frequency of the module.
        /// </summary>
        double StartFreq { get; }

        /// <summary>
        /// Gets value indicating stop frequency of the module.
        /// </summary>
        double StopFreq { get; }

        /// <summary>
        /// Gets the band type of the module being used.
        /// </summary>
        TestSetConst.TestSetBand BandType { get; }

        /// <summary>
        /// Gets the VDI band type of the module being used.
        /// </summary>
        TestSetConst.VDITestSetBand VDIBandType { get; }

        /// <summary>
        /// Get VDI Module type (E5009A, E5104A, etc)
        /// </summary>
        MTEnum.VDIModuleType VDIModuleType { get; }

        /// <summary>
        /// Gets value indicating if module being used is in BB or not.
        /// </summary>
        bool IsBB { get; }

        /// <summary>
        /// Gets the module receiver test configuration being used.
        /// </summary>
        MTEnum.ModularRcvrConfig RcvrConfig { get; }
    }
}
