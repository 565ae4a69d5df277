namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    /// <summary>
    /// The options that pick which calibration steps are built (cal type and method, AutoCal
    /// settings, thru and adapter choices) and the step reached. CCalStepsData implements it.
    /// </summary>
    public interface ICalStepsData
    {
        AC_MiddleTierPublic.MTEnum.CalMode CalMode { get; set; }
        bool UseCalB { get; set; }
        AC_MiddleTierPublic.MTEnum.CalType CalType { get; set; }
        AC_MiddleTierPublic.MTEnum.CalMethod CalMethod { get; set; }
        bool AutoSense { get; set; }
        bool UseTrueThru { get; set; }
        bool AdapterRemoval { get; set; }
        int Step { get; set; }
        AC_MiddleTierPublic.MTEnum.ACType ACType { get; set; }
        AC_MiddleTierPublic.MTEnum.CalPort PortSelection { get; set; }
        bool ACBoxBackwards { get; set; }
    }
}
