namespace AC_MiddleTierPublic.VNAException
{

    /// <summary>
    /// Error codes sent to clients; values follow member order, so insert new members only just
    /// above None.
    /// </summary>
    public enum ExceptionEnum : int
    {
        CalBadStr, 
        FlatFreqStr, 
        NeedCharacterization, 
        NotAllowedInTroubleShooting, 
        NotAvailable, 
        NoCalibration, 
        SystemOutOfMemory, 
        NotAllowed,
        InvalidFileName,
        OnlyAllowInTroubleShooting,
        Genrange,
        StrtStop,
        IntSrc1EqnError ,
        ExtSrc1EqnError,
        ExtSrc2EqnError,
        ExtSrc3EqnError ,
        ExtSrc4EqnError ,
        ReceiverEqnError ,
        RcvrSrcEqnError ,
        MSEqnError ,
        PowerMeterError,
        InvalidFile,
        BadParameter ,
        NotInstalled ,
        InternalError,
        IncompatibleVersion,
        DeviceInUse ,
        DisplayControlIssue,
        AutoCalNoCharacterizationFile,
        NoAutocalModuleDetected,
        UnabletoDetermineAutoCalModuleOriention,
        UnabletoDetermineAutoCalModuleType,
        No12TCalDetectedForAutoCal,
        AutoCalOperationNotAllowed,
        IncorrectSweepRange,
        BadCharacterizationData,
        /// <summary>
        /// These codes report driver and card access failures.
        /// </summary>
        WD_VESUVIUS_NO_WD_HANDLE,
        WD_VESUVIUS_NO_LICENSE,
        WD_VESUVIUS_VERSION_ERR,
        WD_VESUVIUS_SCAN_CARDS_ERR,
        WD_VESUVIUS_FOUND_NO_CARDS,
        WD_VESUVIUS_NOT_ALLOCATE_MEM,
        WD_VESUVIUS_NOT_REG_CARD,
        WD_VESUVIUS_NOT_DETECT_CARD_ITEMS,
        WD_VESUVIUS_GET_DEV_INFO_ERR,
        WD_VESUVIUS_ACCESS_INTERRUPT_ERR,
        WD_VESUVIUS_READ_ERR,
        WD_VESUVIUS_WRITE_ERR,
        WD_VESUVIUS_CARD_ALREADY_REGISTER,
        WD_VESUVIUS_DEVICE_DRIVER_DISABLE,
        /// <summary>
        /// Codes for time-domain settings rejected by the sweep state or the installed option.
        /// </summary>
        TimeDomainNotAllowedInCWMode,
        TimeDomainNotAllowedInPowerSweepMode,
        TimeDomainLowPassRequiresHarmonicSweep,
        TimeDomainLowPassNotAllowedWaveGuideOrMicroStripLineType,
        TimeDomainNoGroupDelay,
        TimeDomainSetException,
        TimeDomainOptionNotInstalled,
        TimeDomainOptionInstalled,
        TimeDomainOptionKeyInvalid,
        TimeDomainModeForGateDataInvalid,
        TimeDomainGateSizeOutofAliasFreeRange,
        TimeDomainWindowShapeValidationFailed,
        TimeDomainWindowShapeInputValidationFailed,
        TimeDomainGateShapeValidationFailed,
        TimeDomainGateShapeInputValidationFailed,
        TimeDomainDisplayUnitValidationFailed,
        TimeDomainTripDefinitionValidationFailed,
        TimeDomainResponseValidationFailed,
        TimeDomainExtrapolationTypeValidationFailed,
        TimeDomainExtrapolationMethodValidationFailed,
        TimeDomainGateFunctionValidationFailed,
        TimeDomainTraceNumberValidationFailed,
        TimeDomainTypeValidationFailed,
        TimeDomainRawDataOutputBufferSizeIncorrect,
        TimeDomainRawDataGateFunctionInvalid,
        TimeDomainTimeListNotAvailable,
        TimeDomainRawGateDataNotReady,
        /// <summary>
        /// Codes for user-defined calibration kit file and label problems.
        /// </summary>
        UserDefinedCalKitFileNotFound,
        UserDefinedCalKitBlankLabelForConnectorType,
        UserDefinedCalKitLabelIsAlreadyTaken,
        TimeDomainNotAvailableInThisFirmwareRevision,
        AutoCalPowerLevelAdvisory,
        AutoCalPowerLevelAdvisoryNotRequired,
        UnSupportedNIVNAProductId,
        KrakatoaOnlyParameter,
        NoStopFrequencyintheCWMode,
        /// <summary>
        /// Codes for adapter removal calibration input that does not match the present calibration.
        /// </summary>
        ManualAdapterRemovalCalInvalidFile,
        ManualAdapterRemovalCalIncompatibleCalType,
        ManualAdapterRemovalCalNoCalExists,
        ManualAdapterRemovalCalIncompatibleFrequency,
        ManualAdapterRemovalCalIncompatibleNumPoints,
        ManualAdapterRemovalCalInvalidPortSelection,
        ManualAdapterRemovalCalIncompatibleFile,
        AutoCalFreqRangeOutOfBounds,
        NoMoreUserHandles,
        InvalidSetup,
        /// <summary>
        /// Last member, so its value equals the count of the codes above it.
        /// </summary>
        None
    }
}
