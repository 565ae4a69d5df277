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
    }
}
