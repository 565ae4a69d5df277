namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// One step of an AutoCal sequence, as the cal-step builders lay them out and RFCalAC runs
    /// them: orientation, the standards per port, thrus, isolation, and the end markers.
    /// </summary>
    public enum ACDoSteps
    {
        doNoStep,
        doACModConnectionChange,
        doACModConnChangeSinglePort,
        doPreOrient,
        doOrient2,
        doOrient3,
        doOrient4,
        doOrientRest,
        doPostOrient,
        doL1PortA,
        doL1PortB,
        doOPortA,
        doOPortB,
        doSPortA,
        doSPortB,
        doL2PortA,
        doL2PortB,
        doL3PortA,
        doL3PortB,
        doL1SinglePortCal,
        doL2SinglePortCal,
        doL3SinglePortCal,
        doOpenSinglePortCal,
        doShortSinglePortCal,
        doTxx,
        doT2xx,
        doT3xx,
        doT4xx,
        doPreTThru,
        doTrueThru,
        doAdditionalThrus,
        doAfterFirstCal,
        continueAdapterRemovalCal,
        doPreIsolation,
        doIsolation,
        DoneCalSteps,
        TooMany
    }
}
