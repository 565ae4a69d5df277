namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// Which of a time-domain gate's four impedances a GateImpedance is: the gate's start and stop
    /// impedances and the defined (user) start and stop impedances (ITimeDomainGate).
    /// </summary>
    internal enum GateImpedanceType
    {
        Start,
        Stop,
        DefineStart,
        DefineStop,
    }
}
