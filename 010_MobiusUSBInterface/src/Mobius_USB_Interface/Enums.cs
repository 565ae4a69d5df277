namespace Mobius_USB_Interface
{
    #region Enums

    /// <summary>
    /// Frequency,power and configuration constants
    /// </summary>
    public enum CONFIGFREQUENCIES
    {
        MAXPOWER_PORT1_V_START,
        MAXPOWER_PORT1_V_STOP,
        MAXPOWER_PORT1_W_START,
        MAXPOWER_PORT1_W_STOP,
        MAXPOWER_PORT2_V_START,
        MAXPOWER_PORT2_V_STOP,
        MAXPOWER_PORT2_W_START,
        MAXPOWER_PORT2_W_STOP,
        CALIBRATION_PORT1_V_START,
        CALIBRATION_PORT1_V_STOP,
        CALIBRATION_PORT1_W_START,
        CALIBRATION_PORT1_W_STOP,
        CALIBRATION_PORT2_V_START,
        CALIBRATION_PORT2_V_STOP,
        CALIBRATION_PORT2_W_START,
        CALIBRATION_PORT2_W_STOP,
        Unassigned = 9999
    }

    /// <summary>
    /// Status for the method call success
    /// </summary>
    public enum STATUS : byte
    {
        Successful = 0,
        Fail,
        /// <summary>
        /// Also returned by methods that set no result.
        /// </summary>
        Unassigned = 31
    }

    /// <summary>
    /// Defines the board revisions supported
    /// </summary>
    /// 
    public enum BOARDREV : int
    {
        REVI,
        REVII,
        Unassigned
    };

    /// <summary>
    /// Defines the failure code as to why calibration failed
    /// </summary>
    ///
    public enum FAILURECODE : short
    {
        ReachedMaxDac,
        ExceededMaxNumAttemps,
        CalAborted,
        InvalidAMeasurement,
        ExceptionACorrection,
        InvalidACorrection,
        CurveFitError,
        ComputeError,
        /// <summary>
        /// Explicit value; 8 is not used.
        /// </summary>
        ExceptionSingleFreqMeasurements = 9,
        ExceptionLinearSpacing,
        ExceptionCurveFit,
        ExceptionComputeCoefficients,
        ExceptionImproperSeedFile,
        ConfigFileReadError,
        ExceptionConfigFileRead,
        ExceptionValidateACorrection,
        MissingMaxPowerOutput,
        MissingTetheredCalInputs,
        ExceptionMaxAttenuation,
        CalConfigFileNotFound,
        Unassigned = 9999
    }

    /// <summary>
    /// Defines the source of the slope for slope changes
    /// </summary>
    public enum SLOPECALCULATIONTYPE : short
    {
        UseUserInputsTargetPowerNoChange = 0,
        UseTetheredInputsTargetPowerNoChange = 1,
        UseTetheredInputsTargetPowerChange = 2,
        Unassigned = 9999
    }

    /// <summary>
    /// Enum used to define the failure code
    /// </summary>
    public enum FAILURECODEuW : short
    {
        ReachedMaxDac,
        ExceededMaxNumAttemps,
        CalAborted,
        ExceptionSlopeCalculation,
        ExceptionCreateFreqDACColl,
        ExceptionPopulateFBCollection,
        /// <summary>
        /// Explicit values 7 and 8; 6 is not used.
        /// </summary>
        InvalidInflectionPoint = 7,
        NoMoreDACModulation = 8,
        Unassigned = 9999
    }
    #endregion

    public enum SensorRange
    {
        RF,
        uW,
        Unassigned
    }

}
