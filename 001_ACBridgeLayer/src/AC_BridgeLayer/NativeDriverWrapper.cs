/*
 * Declares, as nested uint-backed enums of one static class, the number behind each name in the
 * native driver's code sets for traces, display formats, IF bandwidths, averaging, calibration
 * kits, ports, markers, searches, triggering, references, time-domain settings, connectors,
 * layouts and dielectrics. The class has no state and no methods, so each value is fixed at build
 * time and changing it changes the number that any code using that name produces. Because the
 * underlying type is uint, casting any uint to one of these enums succeeds even when no member has
 * that number. Enum.IsDefined is what tells a named value from an unnamed one.
 */
using System;

namespace AC_BridgeLayer
{
    /// <summary>
    /// The native driver's enumerated values, as the driver hands them to KBridgeCom and
    /// ConversionFunctions turns them into middle-tier enums. Written from those callers: each set
    /// is numbered from 0 in the order the conversions list it, parameter defines from 1 (0 stands
    /// for none there). A KittyHawk set goes on from the end of its standard set, because the
    /// conversions consult it only after the standard codes miss, so the two must not share a number.
    /// </summary>
    public static class NativeDriverWrapper
    {
        /// <summary>
        /// Trace Dn is n - 1: aeTraceNumberD1 is 0 and aeTraceNumberD12 is 11, so a one-based trace
        /// number maps by subtracting one, and any value above 11 names no trace.
        /// </summary>
        public enum enumTraceNumbers : uint
        {
            aeTraceNumberD1 = 0,
            aeTraceNumberD2 = 1,
            aeTraceNumberD3 = 2,
            aeTraceNumberD4 = 3,
            aeTraceNumberD5 = 4,
            aeTraceNumberD6 = 5,
            aeTraceNumberD7 = 6,
            aeTraceNumberD8 = 7,
            aeTraceNumberD9 = 8,
            aeTraceNumberD10 = 9,
            aeTraceNumberD11 = 10,
            aeTraceNumberD12 = 11
        }

        /// <summary>
        /// There is no none member here, so default(enumGraphFormat), which is 0, is
        /// aeGraphFormatLog_Magnitude, and a field that was never set reads as that format.
        /// </summary>
        public enum enumGraphFormat : uint
        {
            aeGraphFormatLog_Magnitude = 0,
            aeGraphFormatLinearMagnitude = 1,
            aeGraphFormatPhase = 2,
            aeGraphFormatSmithChartLinear = 3,
            aeGraphFormatSmithChartLog = 4,
            aeGraphFormatPolarLinearMagnitude = 5,
            aeGraphFormatPolarLog_Magnitude = 6,
            aeGraphFormatReal = 7
        }

        /// <summary>
        /// ae10Hz to ae30kHz rise in frequency with their numbers, 0 to 7, and aeNoneIF takes 8,
        /// the last number of the set, so the KittyHawk bandwidths can begin at 9.
        /// </summary>
        public enum enumIFBandwidth : uint
        {
            ae10Hz = 0,
            ae30Hz = 1,
            ae100Hz = 2,
            ae300Hz = 3,
            ae1kHz = 4,
            ae3kHz = 5,
            ae10kHz = 6,
            ae30kHz = 7,
            aeNoneIF = 8
        }

        /// <summary>
        /// The numbers do not follow frequency: ae1MHz is 21, ae200kHz is 22 and ae2Hz is 27, so
        /// sorting or comparing these values does not order bandwidths. A range check has to cover
        /// the whole span from 9 to 27, and 0 to 8 never falls in this set.
        /// </summary>
        public enum enumIFBandwidthKittyHawk : uint
        {
            ae50HzKittyHawk = 9,
            ae70HzKittyHawk = 10,
            ae500HzKittyHawk = 11,
            ae700HzKittyHawk = 12,
            ae5kHz = 13,
            ae7kHz = 14,
            ae50kHz = 15,
            ae70kHz = 16,
            ae100kHz = 17,
            ae300kHz = 18,
            ae500kHz = 19,
            ae700kHz = 20,
            ae1MHz = 21,
            ae200kHz = 22,
            ae20kHz = 23,
            ae2kHz = 24,
            ae200Hz = 25,
            ae20Hz = 26,
            ae2Hz = 27
        }

        /// <summary>
        /// aeAveragingTypeNone is last, at 2, so a default value of 0 means point averaging, not no
        /// averaging.
        /// </summary>
        public enum enumAveragingType : uint
        {
            aeAveragingTypePoint = 0,
            aeAveragingTypeSweep = 1,
            aeAveragingTypeNone = 2
        }

        /// <summary>
        /// aeCalTypeNone is 4, the top of the standard set, so a cast value from 5 to 12 belongs to
        /// enumCalibrationKitTypeKittyHawk instead; for example, 6 is aeTwoPortKittyHawk there and
        /// undefined here.
        /// </summary>
        public enum enumCalibrationKitType : uint
        {
            aeFullTwoPort = 0,
            aeOnePath2Port = 1,
            aeTRL_TwoPort = 2,
            aeOnePortPlusAve = 3,
            aeCalTypeNone = 4
        }

        public enum enumCalibrationKitTypeKittyHawk : uint
        {
            aeOnePortKittyHawk = 5,
            aeTwoPortKittyHawk = 6,
            aeTRLKittyHawk = 7,
            aeTRLPlusAveKittyHawk = 8,
            aeMOSCALKittyHawk = 9,
            aeMOSCALPlusAveKittyHawk = 10,
            aeESMK4CalKittyHawk = 11,
            aeESMK4CalPlusAveKittyHawk = 12
        }

        /// <summary>
        /// Port aeN is N - 1, so port 1 is 0 and port 4 is 3, and a one-based port number must be
        /// reduced by one before the cast.
        /// </summary>
        public enum enumPortNumber : uint
        {
            ae1 = 0,
            ae2 = 1,
            ae3 = 2,
            ae4 = 3
        }

        public enum enumTrueReciprocal : uint
        {
            aeTrueReciprocalTrue = 0,
            aeTrueReciprocalReciprocal = 1
        }

        public enum enumHold : uint
        {
            aeHoldHold = 0,
            aeHoldNoHold = 1,
            aeHoldSweepOnce = 2
        }

        /// <summary>
        /// This set uses the same zero-based rule as traces: marker n is n - 1, which gives 0 to 5
        /// for markers 1 to 6.
        /// </summary>
        public enum enumMarkerNumber : uint
        {
            aeMarkerNumber1 = 0,
            aeMarkerNumber2 = 1,
            aeMarkerNumber3 = 2,
            aeMarkerNumber4 = 3,
            aeMarkerNumber5 = 4,
            aeMarkerNumber6 = 5
        }

        /// <summary>
        /// Here the none member is 0, so an unset value means no search, and target, peaks and
        /// valleys take 1 to 3.
        /// </summary>
        public enum enumSearchType : uint
        {
            aeSearchTypeNone = 0,
            aeSearchTypeTarget = 1,
            aeSearchTypePeaks = 2,
            aeSearchTypeValleys = 3
        }

        public enum enumPolarity : uint
        {
            aeat_none = 0,
            aeLeftToRight = 1,
            aeRightToLeft = 2
        }

        public enum enumPassFail : uint
        {
            aeFailInside = 0,
            aeFailOutside = 1,
            aePassFailTestOff = 2
        }

        public enum enumTenMHzReference : uint
        {
            aeRefInternal = 0,
            aeRefExternal = 1,
            aeRef10MHzPort2 = 2
        }

        public enum enumHundredMHzReference : uint
        {
            ae100MHzInt = 0,
            ae100FromExt10MHz = 1,
            ae100From10MHzExt2 = 2
        }

        public enum enumTriggerMode : uint
        {
            aeTriggerModeContinuous = 0,
            aeTriggerModeExternal = 1,
            aeTriggerModeSoftware = 2
        }

        /// <summary>
        /// None is 0 and every line is shifted up by one: aeBackplaneTriggerLines0 is 1 and
        /// aeBackplaneTriggerLines7 is 8, so the line index is the value minus one, which is
        /// meaningful only for values 1 to 8.
        /// </summary>
        public enum enumBackplaneTriggerLines : uint
        {
            aeBackplaneTriggerLinesNone = 0,
            aeBackplaneTriggerLines0 = 1,
            aeBackplaneTriggerLines1 = 2,
            aeBackplaneTriggerLines2 = 3,
            aeBackplaneTriggerLines3 = 4,
            aeBackplaneTriggerLines4 = 5,
            aeBackplaneTriggerLines5 = 6,
            aeBackplaneTriggerLines6 = 7,
            aeBackplaneTriggerLines7 = 8
        }

        /// <summary>
        /// Because the set starts at 1, default(enumParameterDefines), which is 0, matches no
        /// member, and Enum.IsDefined returns false for it.
        /// </summary>
        public enum enumParameterDefines : uint
        {
            aeNumberTraces = 1,
            aeCurrentTrace = 2,
            aeActiveMarker = 3,
            aeDataToDisplay = 4,
            aeDataToOutput = 5
        }

        public enum enumResponseType : uint
        {
            aeResponseTypeWide = 0,
            aeResponseTypeR2 = 1,
            aeResponseTypeB = 2,
            aeResponseTypeNone = 3
        }

        /// <summary>
        /// This set continues from aeResponseTypeNone at 3. The narrow responses take 4 to 18, in
        /// name order from 300 kHz down to 7 Hz, and this set has its own none at 19, so the
        /// standard and KittyHawk none codes are different numbers.
        /// </summary>
        public enum enumResponseTypeKittyHawk : uint
        {
            aeResponseTypeNarrow300kHzKittyHawk = 4,
            aeResponseTypeNarrow150kHzKittyHawk = 5,
            aeResponseTypeNarrow70kHzKittyHawk = 6,
            aeResponseTypeNarrow30kHzKittyHawk = 7,
            aeResponseTypeNarrow15kHzKittyHawk = 8,
            aeResponseTypeNarrow7kHzKittyHawk = 9,
            aeResponseTypeNarrow3kHzKittyHawk = 10,
            aeResponseTypeNarrow1_5kHzKittyHawk = 11,
            aeResponseTypeNarrow700HzKittyHawk = 12,
            aeResponseTypeNarrow300HzKittyHawk = 13,
            aeResponseTypeNarrow150HzKittyHawk = 14,
            aeResponseTypeNarrow70HzKittyHawk = 15,
            aeResponseTypeNarrow30HzKittyHawk = 16,
            aeResponseTypeNarrow15HzKittyHawk = 17,
            aeResponseTypeNarrow7HzKittyHawk = 18,
            aeResponseTypeNoneKittyHawk = 19
        }

        /// <summary>
        /// aeErrorNone takes 0, so the eleven error terms run from 1 to 11, and an unset value
        /// means no term.
        /// </summary>
        public enum enumErrorTerm : uint
        {
            aeErrorNone = 0,
            aeErrorDirectivity = 1,
            aeErrorCrosstalk = 2,
            aeErrorSourceMatch = 3,
            aeErrorLoadMatch = 4,
            aeErrorReflectionTracking = 5,
            aeErrorTransmissionTracking = 6,
            aeErrorIsolation = 7,
            aeErrorSourceMatchForwardModel = 8,
            aeErrorSourceMatchReverseModel = 9,
            aeErrorLoadMatchForwardModel = 10,
            aeErrorLoadMatchREverseModel = 11
        }

        public enum enumFileType : uint
        {
            aeFile_HFSS_Project = 0,
            aeFileState = 1
        }

        public enum enumMathOperators : uint
        {
            aeMathOperatorDiv = 0,
            aeMathOperatorMinus = 1,
            aeMathOperatorMult = 2,
            aeMathOperatorNone = 3
        }

        public enum enumViewTraceMode : uint
        {
            aeViewTraceModeData = 0,
            aeViewTraceModeDataMem = 1,
            aeViewTraceModeMem = 2,
            aeViewTraceModeMemOverData = 3,
            aeViewTraceModeNone = 4
        }

        public enum enumTimeDomain : uint
        {
            aeTimeDomainLowPass = 0,
            aeTimeDomainLowPassImpulse = 1,
            aeTimeDomainBandPass = 2,
            aeTimeDomainNone = 3
        }

        public enum enumTimeDomainDisplayUnit : uint
        {
            aeTimeDomainDisplayDistance = 0,
            aeTimeDomainDisplayTime = 1
        }

        public enum enumTimeDomainTripDefn : uint
        {
            aeTimeDomainTripDefinitionMinimum = 0,
            aeTimeDomainTripDefinitionMid = 1,
            aeTimeDomainTripDefinitionMaximum = 2
        }

        /// <summary>
        /// aeTimeDomainWindowShapeMaximum is 4 but aeTimeDomainWindowShapeLarge is 5, so a range
        /// check bounded by Maximum would leave out Large.
        /// </summary>
        public enum enumTimeDomainWindowShape : uint
        {
            aeTimeDomainWindowShapeMinimum = 0,
            aeTimeDomainWindowShapeNominal = 1,
            aeTimeDomainWindowShapeSamll = 2,
            aeTimeDomainWindowShapeNormal = 3,
            aeTimeDomainWindowShapeMaximum = 4,
            aeTimeDomainWindowShapeLarge = 5
        }

        public enum enumTimeDomainGateFunction : uint
        {
            aeTimeDomainGateFunctionBandpass = 0,
            aeTimeDomainGateFunctionBand_Reject = 1,
            aeTimeDomainGateFunctionNotch = 2
        }

        /// <summary>
        /// As with window shapes, aeTimeDomainGateShapeMaximum is 4 and aeTimeDomainGateShapeWidest
        /// is 5, so Maximum is not the highest value of the set.
        /// </summary>
        public enum enumTimeDomainGateShape : uint
        {
            aeTimeDomainGateShapeMinimum = 0,
            aeTimeDomainGateShapeNormal = 1,
            aeTimeDomainGateShapeWide = 2,
            aeTimeDomainGateShapeWider = 3,
            aeTimeDomainGateShapeMaximum = 4,
            aeTimeDomainGateShapeWidest = 5
        }

        public enum enumTimeDomainResponse : uint
        {
            aeTimeDomainResponseRejection = 0,
            aeTimeDomainResponseTransmission = 1
        }

        public enum enumTimeDomainDCTerm : uint
        {
            aeTimeDomainDCTermNone = 0,
            aeTimeDomainDCTermExtrapolation = 1
        }

        public enum enumTimeDomainDCTermType : uint
        {
            aeTimeDomainDCTermTypeLinear = 0,
            aeTimeDomainDCTermTypeConstant = 1,
            aeTimeDomainDCTermTypeSmooth = 2
        }

        /// <summary>
        /// The twelve plain connectors take 0 to 11, and their User_Defined forms follow in the
        /// same order at 12 to 23, so a user-defined value is its plain counterpart plus 12 (3_5mm
        /// male 0 becomes 12, 1_85 female 11 becomes 23). Even values are male and odd values are
        /// female throughout.
        /// </summary>
        public enum enumConnectorType : uint
        {
            aeConnectorType3_5mm_Male = 0,
            aeConnectorType3_5_mm_Female = 1,
            aeConnectorTypeAPCType7Male = 2,
            aeConnectorTypeAPCType7Female = 3,
            aeConnectorType1_0mmMale = 4,
            aeConnectorType1_0mmFemale = 5,
            aeConnectorType2_4mmMale = 6,
            aeConnectorType2_4mmFemale = 7,
            aeConnectorType2_92mmMale = 8,
            aeConnectorType2_92mmFemale = 9,
            aeOpenType1_85Male = 10,
            aeConnectorType1_85mmFemale = 11,
            aeConnectorType3_5_mm_Male_User_Defined = 12,
            aeConnectorType3_5_mm_Female_User_Defined = 13,
            aeConnectorTypeAPCType7Male_User_Defined = 14,
            aeConnectorTypeAPCType7Female_User_Defined = 15,
            aeConnectorTypeType1_0mmMale_User_Defined = 16,
            aeConnectorType1_0mmFemale_User_Defined = 17,
            aeConnectorType2_4mmMale_User_Defined = 18,
            aeConnectorType2_4mmFemale_User_Defined = 19,
            aeConnectorType2_92mmMale_User_Defined = 20,
            aeConnectorTypeType2_92mmFemale_User_Defined = 21,
            aeOpenType1_85Male_User_Defined = 22,
            aeConnectorTypeType1_85Female_User_Defined = 23
        }

        public enum enumUDCFileType : uint
        {
            aeRaw = 0,
            aeSOL = 1
        }

        public enum enumTerminalStandardType : uint
        {
            aeLoadTermStdType = 0,
            aeDelayTermStdType = 1,
            aeOpenTermStdType = 2
        }

        /// <summary>
        /// None is 0 and the eleven layouts take 1 to 11, so 0 is the only value that selects no
        /// layout.
        /// </summary>
        public enum enumChannelSubChannelLayout : uint
        {
            aeChannelSubChannelLayoutNone = 0,
            aeChannelSubChannelLayout1x1 = 1,
            aeChannelSubChannelLayout1x2 = 2,
            aeChannelSubChannelLayout2x1 = 3,
            aeChannelSubChannelLayout2x2 = 4,
            aeChannelSubChannelLayout2x3 = 5,
            aeChannelSubChannelLayout2x4 = 6,
            aeChannelSubChannelLayout3x2 = 7,
            aeChannelSubChannelLayout4x2 = 8,
            aeChannelSubChannelLayout2x2x2 = 9,
            aeChannelSubChannelLayout1x2x2 = 10,
            aeChannelSubChannelLayout2x2x1 = 11
        }

        public enum enumDielectricType : uint
        {
            aeDielectricAir = 0,
            aeDielectricPTFE = 1,
            aeDielectricPolyeth = 2,
            aeDielectricFoam90 = 3,
            aeDielectricFoam85 = 4
        }

        /// <summary>
        /// NoError is 0, matching the zero that every success name in the bridge's status codes
        /// carries.
        /// </summary>
        public enum PowerSensorError : uint
        {
            NoError = 0,
            OVEN_FAULT = 1,
            OFFSET_DATA_ERROR = 2
        }
    }
}
