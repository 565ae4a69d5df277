/*
 * Holds the options framework's shared constants: display strings, the license and backup file
 * names and directories, the stored password hash, and the enums that the Utilities converters and
 * the controllers pass around. Many enum members are aliases sharing one value, so comparisons,
 * casts and switches treat every alias of a value alike. Options starts at 1 with gaps, while the
 * other enums count from 0.
 */
using System;
using System.Linq;
using AC_MiddleTierPublic;

namespace SolriFen.Options_Framework_NotUsed
{
    /// <summary>
    /// Serves only as a container. The nested enums are reached as Constants.Options and the like,
    /// and an instance carries no data.
    /// </summary>
    public struct Constants
    {
        /// <summary>
        /// These are const, so their text is copied into each caller when it compiles, and changing
        /// one needs the callers rebuilt. The static readonly fields below are read at run time
        /// instead.
        /// </summary>
        public const string
           INSTALLED = "Installed",
           NOT_INSTALLED = "Not Installed",
           INSTALL_NOW = "Install Now",
           UNINSTALL_NOW = "UnInstall Now",
           INCLUDED = "Included";

        public static readonly int
            NUMBER_OF_OPTIONS = 10;

        /// <summary>
        /// The two serialization paths end in a backslash, so LICENSE_FILE or BACKUP_FILE can be
        /// appended directly to form a full path. PASWRDHASH is the stored value that
        /// AuthenticatePswrd compares user text against.
        /// </summary>
        public static readonly string
            ONEHUNDREDK_SERIALIZATION_PATH = @"C:\Program Files\Rendalor Company\VectorStar_100k\Dependencies\Serialization\",
            TWENTYFIVEK_SERIALIZATION_PATH = @"C:\Program Files\Rendalor Company\VectorStar\Dependencies\Serialization\",
            LICENSE_FILE = "syscom.dat",
            BACKUP_FILE = "syscom.bak",
            PASWRDHASH = @"<PASSWORD_HASH>";

        /// <summary>
        /// No member is 0, so default(Options), for example an unset field or a new array element,
        /// is neither a named option nor Unassigned. The values 2 and 8 to 11 are also unused.
        /// </summary>
        public enum Options
        {
           TimeDomain_002 = 1,
           ReceiverOffset_007 = 3,
           DirectAccessLoops_051 = 4,
           ActiveMeasurementSuite_061 = 5,
           ActiveMeasurementSuite_062 = 6,
           LowEndFrequencyExtension_070 = 7,
           /// <summary>
           /// Unassigned is 12, not 0, and it is what the Utilities converter writes for empty or
           /// unknown text.
           /// </summary>
           Unassigned = 12,
           // The other names the callers give these options stand as aliases of one value; the
           // options that have no member above number on from 13.
           ACTIVE_MEAS_SUITE_2_ATTN = ActiveMeasurementSuite_061,
           ACTIVE_MEASUREMENT_SUITE_TWO_STEP = ActiveMeasurementSuite_061,
           stActiveMeasurementSuiteTwoStepAttenuators = ActiveMeasurementSuite_061,
           Option_61 = ActiveMeasurementSuite_061,
           Option61To40GhzSource = ActiveMeasurementSuite_061,
           ACTIVE_MEAS_SUITE_4_ATTN = ActiveMeasurementSuite_062,
           ACTIVE_MEASUREMENT_SUITE_FOUR_STEP = ActiveMeasurementSuite_062,
           stActiveMeasurementSuiteFourStepAttenuators = ActiveMeasurementSuite_062,
           Option_62 = ActiveMeasurementSuite_062,
           Option62VNARangeControl = ActiveMeasurementSuite_062,
           TIME_DOMAIN = TimeDomain_002,
           stTimeDomain = TimeDomain_002,
           RECEIVER_OFFSET = ReceiverOffset_007,
           stReceiverOffset = ReceiverOffset_007,
           DIRECT_ACCESS_LOOP = DirectAccessLoops_051,
           DIRECT_ACCESS_LOOPS = DirectAccessLoops_051,
           stDirectAccessLoop = DirectAccessLoops_051,
           LOW_FREQUENCY_EXTENSION = LowEndFrequencyExtension_070,
           LOW_END_FREQUENCY_EXTENSION = LowEndFrequencyExtension_070,
           st70KHzLowEndFreqExtension = LowEndFrequencyExtension_070,
           UNKNOWN = Unassigned,
           None = Unassigned,
           stNone = Unassigned,
           Option_4 = 13,
           Option4InternalACPowerSupply = Option_4,
           /// <summary>
           /// The explicit 14 restarts the count, and each later member adds one:
           /// ExtendedPowerrange_Gen2 is 15, RealTimeMode_Gen2 is 16, BB_MMWAVE_3739_TEST_SET is 17
           /// and stModularBB is 49. Inserting a member in this run shifts every value after it.
           /// </summary>
           LowEndFrequencyExtension_Gen2 = 14,
           ExtendedPowerrange_Gen2,
           RealTimeMode_Gen2,
           BB_MMWAVE_3739_TEST_SET,
           MMWAVE_3739_TEST_SET,
           MMWAVE_3739_TEST_SET_2_SOURCE,
           BB_MMWAVE_110_TEST_SET,
           V_CONNECTOR,
           TWO_POINT_FOUR_MM_CONNECTOR,
           K_CONNECTOR,
           THREE_POINT_FIVE_MM_CONNECTOR,
           N_CONNECTOR,
           MODULATION_VIEW,
           UNIVERSAL_FIXTURE_EXTRACTION,
           WAVEFORM_VIEW,
           NOISE_FIGURE,
           UNIVERSAL_FIXTURE_EXTRACTION_SCATTERING_MATRIX,
           PULSE_VIEW,
           BROADBAND_PRE_AMPLIFIER,
           DIGITIZER_BOARD,
           EXPAND_DIGITIZER_MEMORY,
           RF_COMBINER,
           HIGH_POWER_AMPLIFIER,
           TRUE_MODE_STIMULUS,
           IMD_VIEW,
           PALT_APP,
           FAST_CW,
           EYE_DIAGRAM,
           SPECTRUM_ANALYZER_APP,
           PRE_REFERENCE_ACCESS_LOOP,
           EXTERNAL_ALC_INPUT,
           ENHANCED_ACTIVE_MEAS_SUITE_2_ATTN,
           ENHANCED_ACTIVE_MEAS_SUITE_4_ATTN,
           CONDOR,
           ID_FIXTURE,
           stModularBB
        }

        /// <summary>
        /// The enums from here on number from 0. An unset field of one of these types therefore
        /// reads as its first member, for example Pass for Result, not Unassigned. The names that
        /// follow Unassigned in each are the callers' other spellings (aliases of one value) and
        /// the values that only they use.
        /// </summary>
        public enum OptionStatus
        {
            Available,
            NotAvailable,
            NotAvailableInThisModel,
            Unassigned,
            Installed,
            NotInstalled,
            Disabled,
            EvalOption,
            RefMixersNotConnected,
            /// <summary>
            /// Because aliases share a value, Enum.ToString on such a value may return any of its
            /// names. Writing an aliased value back as text therefore need not give the Available
            /// or NotAvailable spellings that ConvertStringToEnum reads.
            /// </summary>
            INSTALLED = Installed,
            optionInstalled = Installed,
            LicensedInstalled = Installed,
            UNINSTALLED = NotInstalled,
            optionNotInstalled = NotInstalled,
            option_Is_Available = Available,
            SUPPORTED = Available,
            option_Is_Unavailable = NotAvailable,
            NOT_SUPPORTED = NotAvailable,
            DONT_KNOW = Unassigned,
            NotSet = Unassigned,
            option_Is_Unknown = Unassigned,
            optionStateUnKnown = Unassigned,
            stUndetermined = Unassigned
        }

        public enum OptionType
        {
            SWOnly,
            HWOnly,
            SWAndHW,
            NotSWNotHW,
            Unassigned,
            NEEDS_CONNECTOR,
            DOES_NOT_NEED_CONNECTOR,
            NEEDS_PORT1,
            NONE,
            stImmutable,
            stMutable,
            stPartlyMutable,
            stNonApplicable,
            /// <summary>
            /// SOFTWARE is another name for SWOnly, so both are 0, the value of an unset
            /// OptionType.
            /// </summary>
            SOFTWARE = SWOnly
        }

        public enum PromotionalStatus
        {
            Yes, 
            No,
            Unassigned,
            NO = No,
            stNo = No
        }

        public enum VectorStarModelType
        {
            MS2642A_10M_20G,
            MS2644A_10M_40G,
            MS2645A_10M_50G,
            MS2647A_10M_70G,
            Unassigned,
            MS4614A,
            MS4616A,
            S810E,
            S840E,
            SM6441,
            SM6441_08,
            S6423C,
            /// <summary>
            /// ME7828A is 12 and ME7828B is 13, the values ConvertMTModelToVSModel gives for the
            /// MTEnum models of the same name.
            /// </summary>
            ME7828A,
            ME7828B,
            MODEL_ZVLSERIES,
            ActiveMeasurment,
            /// <summary>
            /// The MS464x names equal the MS264x values, 0 to 3, so either spelling compares equal
            /// and satisfies the same switch case.
            /// </summary>
            MS4642A = MS2642A_10M_20G,
            MS4644A = MS2644A_10M_40G,
            MS4645A = MS2645A_10M_50G,
            MS4647A = MS2647A_10M_70G,
            UNKNOWN = Unassigned,
            MODEL_UNKNOWN = Unassigned
        }

        public enum Result
        {
            Pass,
            Fail,
            Indeterminate,
            /// <summary>
            /// Unassigned, value 3, is the starting value in every Utilities hash method and stays
            /// if the hash helper writes no verdict.
            /// </summary>
            Unassigned,
            SUCCEEDED_HASH = Pass,
            SUCCESS = Pass,
            success = Pass,
            FAILED_HASH = Fail,
            fail = Fail
        }

        public enum ErrorStatus
        {
            Success,
            Error,
            InDeterminate,
            Unassigned,
            CORRUPTED_OPTIONS_SOURCE,
            error_Status_Ok_Custom_Message,
            error_Status_Serious_Problem,
            error_Status_Possible_Serious_Problem,
            /// <summary>
            /// OK, stSUCCESS and Success are all 0, so an unset ErrorStatus reads as success rather
            /// than as Unassigned or NotSet.
            /// </summary>
            OK = Success,
            stSUCCESS = Success,
            GENERAL_ERROR = Error,
            error_Status_General_Error = Error,
            stGENERAL_FAILURE = Error,
            stRESERVED_ERROR = Unassigned,
            NotSet = Unassigned
        }

        public enum SearchFunction
        {
            Alter, 
            Lookup, 
            Unassigned,
            search_Exists,
            /// <summary>
            /// The search_ aliases reuse Alter and Lookup, but search_Exists, value 3, is a
            /// separate value of its own.
            /// </summary>
            search_Get = Lookup,
            search_Modify = Alter
        }

        public enum Stream
        {
            /// <summary>
            /// Only two members exist, and an unset Stream reads as File.
            /// </summary>
            File,
            Memory
        }

        public enum UserType
        {
            Admin, 
            Standard,
            ListViewDisplay,  
            Unassigned,
            Engineer,
            MSFT,
            Restricted,
            Unrestricted,
            /// <summary>
            /// Regular is an alias of Standard, value 1, while Admin is 0 and is what an unset
            /// UserType reads as.
            /// </summary>
            Regular = Standard
        }

        public enum AllowUse
        {
            Yes, 
            No, 
            Unassigned,
            YES = Yes,
            NO = No
        }

    }
}
