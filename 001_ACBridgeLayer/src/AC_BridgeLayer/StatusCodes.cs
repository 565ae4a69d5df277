/*
 * Gives the bridge's uint status codes many names, grouped into enums and static constant classes.
 * Each member either takes a BridgeConstants number, borrows an ErrorCodesEnum member, or
 * continues an implicit count from a fixed start. All values are compile-time constants, so any
 * code that uses them holds the number that was current when it was built. Many names share one
 * code: BridgeConstants.NotAvailable stands behind ErrorCode.FunctionNotSupported,
 * ERROR_CODES.NIVNAPRODUCT_NOT_ASSIGNED, DefaultValues.RetVals.eRetNotApplicable and
 * RENROTIXStatusErrors, so a returned code identifies the condition but not which name produced
 * it.
 */
using System;

namespace AC_BridgeLayer
{
    // The status codes the bridge hands back to its caller as uint. The halves of the bridge name
    // them under many names; each name below stands for one code, 0 is success everywhere, and an
    // error that BridgeConstants already numbers keeps that number (BridgeConstants: "existing
    // numbers must not be changed or reused"). Codes BridgeConstants has no number for are counted
    // on from 2001 (middle-tier exception kinds), 3001 (driver and application status) and 4001
    // (the rest), so no two errors share a code.

    /// <summary>
    /// The bridge's code for each middle-tier exception kind (GetAppropriateExceptionEnum) and for
    /// the session checks.
    /// </summary>
    public enum ErrorCodesEnum : uint
    {
        /// <summary>
        /// The first four members take BridgeConstants numbers. SessionAlreadyOpen shares
        /// DeviceInUse with AC_StatusCodes_enum.STATUS_SESSION_IN_USE, and SystemException shares
        /// OtherException with AC_StatusCodes_enum.STATUS_SYSTEM_ERROR and
        /// Constants.FunctionFailed.
        /// </summary>
        NoError = BridgeConstants.Success,
        SystemException = BridgeConstants.OtherException,
        SessionIdNotExistingInBridgeLayer = BridgeConstants.SessionNotFound,
        SessionAlreadyOpen = BridgeConstants.DeviceInUse,
        /// <summary>
        /// From here each member is one more than the one above it: StaleSessionId is 2001,
        /// InvalidArgumentException is 2003 and NotApplicableInThisMeasurementTypeMessage is 2039.
        /// Inserting or removing a member renumbers everything after it, and 2003 is also held by
        /// ErrorCode.InvalidMultiSrcSetupParameters, ERROR_CODES.INVALID_ARGS and
        /// ProductBridgeLayerErrorConstants.E_INVALIDARGUMENT, so new members go at the end.
        /// </summary>
        StaleSessionId = 2001,
        NotInMeasureStateNotException,
        InvalidArgumentException,
        ArgumentNullException,
        HardwareFailureException,
        TooManyVariablesException,
        NoVariablesProvidedException,
        SegmentsNotContiguouslyDefinedException,
        NoSegmentException,
        TooManySegmentException,
        NoSeriesPointsException,
        MinORMaxOutOfRangeException,
        StartLargerThanStopException,
        StartOutOfRangeException,
        DeviceIDSubstitutedException,
        VariableParameterInvalidRangeException,
        InvalidTimeDomainBandpassSegmentException,
        TimeDomainNotSupport1601PortException,
        CannotModifyCalibrationKitException,
        RegUserDefinedCalKitFailedException,
        InvalidConfigurationFileException,
        SettingCalPropertyParameterException,
        FilterFunctionNotFoundException,
        AcquisitionTimeoutException,
        PortCalibratingException,
        TooManySessionException,
        VNAObjectNotFoundException,
        CalSegmentMissingException,
        CalSegmentConflictException,
        CalSegmentConflictCoupledParamException,
        SegmentStopTooSmallForTimeStimulusException,
        FrequencyPositionNotMonotonicException,
        AttenuatorIndexOutOfRange,
        AttenuatorInvalidValue,
        AttenuatorValueOutOfRange,
        StimulusFrequencyOutOfRange,
        SpacingFunctionOutOfChannelBW,
        NoSelectedTraceWarning,
        NotApplicableInThisMeasurementTypeMessage
    }

    public static class ErrorCode
    {
        /// <summary>
        /// NoError and SUCCESS are both 0. InvalidSessionId and FunctionNotSupported take the
        /// session-not-found and not-available codes, so they equal
        /// ErrorCodesEnum.SessionIdNotExistingInBridgeLayer and
        /// ERROR_CODES.NIVNAPRODUCT_NOT_ASSIGNED.
        /// </summary>
        public const uint NoError = 0;
        public const uint SUCCESS = 0;
        public const uint InvalidSessionId = (uint)ErrorCodesEnum.SessionIdNotExistingInBridgeLayer;
        public const uint InvalidMultiSrcSetupParameters = (uint)ErrorCodesEnum.InvalidArgumentException;
        public const uint FunctionNotSupported = BridgeConstants.NotAvailable;
    }

    public enum ERROR_CODES : uint
    {
        NO_ERROR = 0,
        INVALID_ARGS = ErrorCodesEnum.InvalidArgumentException,
        NIVNAPRODUCT_NOT_ASSIGNED = BridgeConstants.NotAvailable,
        DEEMBEDDING_FAILED_TO_GET_CIRCUIT = BridgeConstants.EdeDemCircuitNotFound
    }

    public enum AC_StatusCodes_enum : uint
    {
        STATUS_SUCCESS = 0,
        STATUS_SYSTEM_ERROR = BridgeConstants.OtherException,
        STATUS_NO_DEVICE = BridgeConstants.DeviceNotAvailable,
        STATUS_SESSION_IN_USE = BridgeConstants.DeviceInUse,
        STATUS_INCOMPATIBLE = BridgeConstants.IncompatibleVersion,
        STATUS_OUT_OF_MEMORY = BridgeConstants.SystemOutOfMemory,
        troubleshooting_mode_only = BridgeConstants.OnlyAllowInTroubleShooting,
        bad_filename = BridgeConstants.InvalidFileName,
        invalid_file = BridgeConstants.InvalidFile,
        /// <summary>
        /// parameter_out_of_range shares Genrange with VNAErrorCode.INVALID_RANGE, so both names
        /// yield one code.
        /// </summary>
        parameter_out_of_range = BridgeConstants.Genrange,
        NO_CAL = BridgeConstants.NoCalibration,
        internal_error_encountered = BridgeConstants.InternalError,
        autocal_characterization_not_present = BridgeConstants.AutoCalNoCharacterizationFile,
        autocal_module_orientation_unknown = BridgeConstants.UnabletoDetermineAutoCalModuleOriention,
        autocal_module_type_unknown = BridgeConstants.UnabletoDetermineAutoCalModuleType,
        full_two_port_not_dectected = BridgeConstants.No12TCalDetectedForAutoCal,
        unsupported_autocal_operation = BridgeConstants.AutoCalOperationNotAllowed,
        incorrect_sweep_range = BridgeConstants.IncorrectSweepRange,
        bad_characterization_data = BridgeConstants.BadCharacterizationData,
        NO_AUTOCAL_MODULE_DETECTED = BridgeConstants.NoModulesFoundonBus,
        timedomain_option_not_installed = BridgeConstants.NotInstalled,
        api_not_allowed_while_hw_present = BridgeConstants.NotAllowed,
        /// <summary>
        /// Counting restarts at 3001 and runs one by one to
        /// timedomain_window_shape_parameter_invalid at 3048; for example, version_not_compatible
        /// is 3002 and cal_does_not_exist is 3003. New members go at the end so that existing codes
        /// keep their numbers.
        /// </summary>
        STATUS_FILE_ERROR = 3001,
        version_not_compatible,
        cal_does_not_exist,
        STATUS_INCOMPATIBLE_VNA_WITH_CURRENT_FIRMWARE,
        STATUS_NOT_CONNECTED,
        STATUS_NOT_INITIALIZED,
        STATUS_NO_READY_BIT,
        VNA_UNSUPPORTED_PRODUCT_ID,
        AUTOCAL_OPERATING_FREQ_EXCEEDS_CHARACTERIZATION_BOUNDS,
        POWER_METER_COM_PORT_UNABLE_TO_CONNECT,
        /// <summary>
        /// This is counted at 3011 and is a different code from api_not_allowed_while_hw_present,
        /// which takes NotAllowed.
        /// </summary>
        api_not_available_while_hw_present,
        cal_ports_must_match_both_files,
        filename_doesnt_exist,
        firmware_upgrade_required_for_timedomain,
        frequencies_must_match_both_files,
        incorrect_cal_type,
        incorrect_optionkey_entered,
        invalid_file_not_supported_ports,
        label_already_exists,
        label_is_empty,
        missing_options,
        number_of_points_must_match_both_files,
        parameter_unavailable_options,
        timedomain_display_unit_parameter_invalid,
        timedomain_extrapolation_method_parameter_invalid,
        timedomain_extrapolation_type_parameter_invalid,
        timedomain_gate_func_parameter_invalid,
        timedomain_gate_shape_changed_to_wide,
        timedomain_gate_shape_parameter_invalid,
        timedomain_gate_size_out_of_range,
        timedomain_group_delay_not_allowed_in_timedomain,
        timedomain_low_pass_mode_requires_harmonic_sweep,
        timedomain_not_allowed_while_in_cw_mode,
        timedomain_not_allowed_while_in_power_mode,
        timedomain_option_already_installed,
        timedomain_raw_data_available_only_in_bandpass_or_lowpass,
        timedomain_raw_data_output_array_too_small,
        timedomain_raw_data_unavailable,
        timedomain_response_parameter_invalid,
        timedomain_set_gate_func_value_off,
        timedomain_set_graph_unknown_exception_caught,
        timedomain_time_unavailable,
        timedomain_trace_num_parameter_invalid,
        timedomain_trip_defn_parameter_invalid,
        timedomain_type_parameter_invalid,
        timedomain_waveguide_or_microstrip_line_not_allowed_in_low_pass_mode,
        timedomain_window_shape_changed_to_rectangular,
        timedomain_window_shape_parameter_invalid
    }

    public static class DefaultValues
    {
        /// <summary>
        /// eRetValBadArgument uses BadParameter, like Error.InvalidStringBuff, rather than the 2003
        /// of ErrorCodesEnum.InvalidArgumentException. A bad argument can therefore come back under
        /// either of two numbers, depending on which name the caller used.
        /// </summary>
        public enum RetVals : uint
        {
            eRetValSuccess = 0,
            eRetValException = BridgeConstants.OtherException,
            eRetValNotImplemented = BridgeConstants.NotImplementedYet,
            eRetValBadArgument = BridgeConstants.BadParameter,
            eRetValNoSuchPath = BridgeConstants.DirectorynotFound,
            eRetNotApplicable = BridgeConstants.NotAvailable,
            eRetNoCalibrationExists = BridgeConstants.NoCalibration
        }
    }

    public static class ReturnVal
    {
        /// <summary>
        /// INVALID_SESSION_ID equals ErrorCode.InvalidSessionId. ERROR_SAVING_CAL_FILE reuses
        /// InvalidFile, so a failed save reads the same as AC_StatusCodes_enum.invalid_file.
        /// </summary>
        public enum RC : uint
        {
            SUCCESS = 0,
            INVALID_SESSION_ID = BridgeConstants.SessionNotFound,
            ERROR_SAVING_CAL_FILE = BridgeConstants.InvalidFile,
            NO_POWER_CAL_EXISTANCE = BridgeConstants.NoCalibration
        }
    }

    /// <summary>
    /// MiddleTierErrCode plus an MTErrorCodes value gives the bridge code of that condition.
    /// </summary>
    public static class ErrorCodes
    {
        public const uint MiddleTierErrCode = 1000;
        /// <summary>
        /// This takes NotAllowed, the same code as
        /// AC_StatusCodes_enum.api_not_allowed_while_hw_present and
        /// ProductBridgeLayerErrorConstants.E_INVALIDOPERATION.
        /// </summary>
        public const uint MTERROR_BRIDGELAYER1007 = BridgeConstants.NotAllowed;
        /// <summary>
        /// The 4001 range is spread over several types: this constant is 4001,
        /// BridgeLayerExceptionEnum takes 4002 to 4004, and VNAErrorCode.VNA_PORT_NOT_CAL_PORT is
        /// 4005. No single counter guards this range, so the next such code must be chosen by hand
        /// above 4005.
        /// </summary>
        public const uint COMMON_PORTSSELECTED_INCOMPATIBLE_WITH_RF_CALS = 4001;
    }

    public enum MTErrorCodes : uint
    {
        /// <summary>
        /// This is stored as SessionNotFound minus 1000, so adding MiddleTierErrCode gives
        /// SessionNotFound back. Constant uint subtraction is checked at compile time, so this
        /// builds only while SessionNotFound is at least 1000.
        /// </summary>
        MT_ERR_INVALID_SESSION = BridgeConstants.SessionNotFound - ErrorCodes.MiddleTierErrCode
    }

    public enum ProductBridgeLayerErrorConstants : uint
    {
        S_OK = 0,
        E_INVALIDARGUMENT = ErrorCodesEnum.InvalidArgumentException,
        E_INVALIDOPERATION = BridgeConstants.NotAllowed
    }

    public enum BridgeLayerExceptionEnum : uint
    {
        /// <summary>
        /// InvalidPortNumber is fixed at 4002, and the next two members follow it:
        /// IFCalNotSuccessful is 4003 and CalTypeIsNotSupported is 4004.
        /// </summary>
        InvalidPortNumber = 4002,
        IFCalNotSuccessful,
        CalTypeIsNotSupported
    }

    public enum VNAErrorCode : uint
    {
        INVALID_RANGE = BridgeConstants.Genrange,
        VNA_PORT_NOT_CAL_PORT = 4005
    }

    public enum RENROTIXStatusErrors : uint
    {
        VI_RENROTIX_ERROR_NOT_SUPPORTED = BridgeConstants.NotAvailable
    }

    public static class Error
    {
        public const uint Noerr = 0;
        /// <summary>
        /// Both string errors share BadParameter, so the returned code alone does not tell them
        /// apart.
        /// </summary>
        public const uint InvalidStringBuff = BridgeConstants.BadParameter;
        public const uint InvalidStringNoBuf = BridgeConstants.BadParameter;
    }

    public static class Constants
    {
        public const uint FunctionSucceeded = 0;
        public const uint FunctionFailed = BridgeConstants.OtherException;
    }

    /// <summary>
    /// These one-member types, and the ones below, are all 0, so comparing a returned code with 0
    /// is the same as comparing it with any of them.
    /// </summary>
    public static class Helpers { public const uint RET_NORMAL = 0; }
    public static class ClassConstants { public const uint ErrorNone = 0; }
    public static class VesuviusStatus { public const uint VNA_NO_ERROR = 0; }
    public static class ErrCode { public const uint NO_ERROR = 0; }
    public static class Defines { public const uint VI_SUCCESS = 0; }
    public enum PNAXPosixStatusCodes : uint { VI_SUCCESS = 0 }
    public enum VesuviusStatusCodes : uint { VI_SUCCESS = 0 }
    public enum VersionConstants : uint { S_OK = 0 }
    public enum ERROR : uint { NOERROR = 0 }

    public partial class BridgeClass
    {
        /// <summary>
        /// This is private to BridgeClass, so only its own members can use it, and like every
        /// success name above it is 0.
        /// </summary>
        const uint RETURN_SUCCESS = 0;
    }
}
