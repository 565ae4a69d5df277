using AC_MiddleTierPublic;
using RalleRa;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The hardware calibration controller (HardwareCal) as the calibrations it runs see it.
    /// </summary>
    internal interface IIHardwareCalController
    {
        SystemControl SysCtrl { get; }
        bool CalInProgress { get; set; }
        bool InMultipleCals { get; set; }
        bool ChangeInProgress { get; set; }
        IIHardwareCal ActiveHardwareCal { get; set; }
        IICurrentLoadedCal CurrentLoadCal { get; set; }
        void Perform(DspConst.START_FUNCTION function, IIHardwareCal activeHWCal, MTEnum.HardwareCalEnum calType);
        void LoadCalFile(IIHardwareCal activeHWCal);
        void AbortCurrentCal();
    }
}
