/*
 * Declares nested enums inside the partial MTEnum class, along with one small response-config
 * class and one name table that is filled by reflection. A member with no initializer takes the
 * previous member's value plus one, and the first member takes 0. An alias line such as PORT1 =
 * Port1 adds a name, not a value. So default(T) is the first declared member, and a switch that
 * lists a member and its alias will not compile because of a duplicate case label. The aliases are
 * not only case or underscore variants: thru = One and Pair2 = PAIR_3_4 are aliases too.
 * MixerMeasurementName is built once, when MTEnum's static fields are first initialized, by
 * NamesByValue walking MixerMeasurementEnum.
 */
using System;

namespace AC_MiddleTierPublic
{
    /// <summary>
    /// The nested enums that callers use and MTEnum.cs does not hold, with the members they use.
    /// Spellings of one member that differ only in case or underscores stand as aliases of one value.
    /// CalPortBit is a bit field: bit 0 is port 1, bit 1 port 2, and so on.
    /// </summary>
    public partial class MTEnum
    {
        public enum AB
        {
        }

        public enum AF
        {
        }

        /// <summary>
        /// Port1 to Port4 take the zero-based values 0 to 3, so the port number is the value plus
        /// one. default(ALCCalPortType) is Port1.
        /// </summary>
        public enum ALCCalPortType
        {
            Port1,
            Port2,
            Port3,
            Port4,
        }

        /// <summary>
        /// ExternalALC (0) and EXT (1) are separate values, not aliases. A test for EXT does not
        /// match ExternalALC, and a zeroed field reads as ExternalALC.
        /// </summary>
        public enum ALCInput
        {
            ExternalALC,
            EXT,
            INT,
            NOTPRESENT,
        }

        public enum AN
        {
        }

        public enum AV
        {
        }

        public enum AV2
        {
        }

        public enum AccuracyDegradingStandardTypeEnum
        {
        }

        /// <summary>
        /// Action, ActionNeeded, ActionNeededEnum and ActionsNeeded are four distinct types, each
        /// with a single member of value 0. Moving a value from one to another takes an explicit
        /// cast, and the cast carries only the number.
        /// </summary>
        public enum Action
        {
            Cal,
        }

        public enum ActionNeeded
        {
            Autocal,
        }

        public enum ActionNeededEnum
        {
            RFCalCalTypeChanged,
        }

        public enum ActionsNeeded
        {
            InitializegFactoryCal,
        }

        /// <summary>
        /// OFF (0) and None (3) are distinct values here. A comparison with one does not match the
        /// other, and a new or zeroed field reads as OFF.
        /// </summary>
        public enum AdvancedFastCWExternalMarkingType
        {
            OFF,
            External_Falling,
            External_Rising,
            None,
            AnalogMarkerOut,
            HPIB,
        }

        /// <summary>
        /// The modes take 0 to 3 in declared order, so a zeroed field reads as
        /// NonInterpolatedProfile and FullTimeRecord is 3.
        /// </summary>
        public enum AdvancedFastCWMode
        {
            NonInterpolatedProfile,
            NonInterpolatedCSweep,
            PointByPoint,
            FullTimeRecord,
        }

        /// <summary>
        /// POWER is 0, Absolute 1, INDEX 2 and Relative 3. Inserting a member before Relative would
        /// change the stored number of every member after the insertion point.
        /// </summary>
        public enum AlignmentMethod
        {
            POWER,
            Absolute,
            INDEX,
            Relative,
        }

        public enum AnalogueOutConfigBitPosition
        {
            AnalogOutput,
        }

        public enum AppMeasurementTypes
        {
            Iq_Spectrum,
            Modifiable_CW,
        }

        /// <summary>
        /// Distinct members run from Pulse (0) to mixerMeasurement (45) in declared order. Members
        /// with similar names are separate values: NoiseFigure is 1, NoiseFigureApp 7 and
        /// NoiseFigureMeas 9, while FastCW is 4, APPMEAS_FASTCW 16 and FCW 22. Tests against one of
        /// them do not match the others.
        /// </summary>
        public enum ApplicationMeasurementEnum
        {
            Pulse,
            NoiseFigure,
            AdvancedFAsTCW,
            Capture,
            FastCW,
            MixerMeasurements,
            Noise,
            NoiseFigureApp,
            Mixer,
            NoiseFigureMeas,
            PulseApp,
            Pulsed,
            SPARawAnt1,
            SpectrumAnalysis,
            TRANSMISSION_REFLECTION,
            TRRatioAnt1,
            APPMEAS_FASTCW,
            APPMEAS_PULSERMS,
            Classic,
            CompressPulseRFCal,
            DiffNoiseFigureDUT,
            ExternalMode,
            FCW,
            FastCWMeasure,
            IFDigitizerFastCW,
            INVALID,
            MCALPE,
            ModulatedBB,
            NF_Type1,
            NF_Type2,
            OSC,
            POWER,
            PTRMS,
            PulseMeasure,
            PulseProfile,
            PulsedS2P,
            Quasi,
            SPECTRUM,
            SPECTRUM_ANAL,
            SPECTRUM_ANALYZER,
            SParameters,
            SWRSPA,
            StockedApp,
            TwoPort,
            VectorReceiver,
            mixerMeasurement,
            /// <summary>
            /// These seven alias lines add no values. NOISE_FIGURE and Noisefigure are 1,
            /// AdvancedFastCW is 2, FASTCW is 4, PULSE is 0, SPECTRUM_ANALYSIS is 13 and
            /// SpectrumAnalyzer is 39. Enum.Parse, which is case-sensitive by default, accepts each
            /// of these spellings.
            /// </summary>
            NOISE_FIGURE = NoiseFigure,
            AdvancedFastCW = AdvancedFAsTCW,
            FASTCW = FastCW,
            Noisefigure = NoiseFigure,
            PULSE = Pulse,
            SPECTRUM_ANALYSIS = SpectrumAnalysis,
            SpectrumAnalyzer = SPECTRUM_ANALYZER,
        }

        public enum AxOverOneType
        {
        }

        /// <summary>
        /// BBAND (0) and BasebandReceiver (1) are separate values, as are MillimeterWave (2) and
        /// STANDARD (3). A zeroed field reads as BBAND.
        /// </summary>
        public enum BBMMWaveRcvrConfig
        {
            BBAND,
            BasebandReceiver,
            MillimeterWave,
            STANDARD,
        }

        /// <summary>
        /// DIST to UnitLess take 0 to 7. DISTANCE is an alias of DIST, so both names give 0, and
        /// Enum.GetName for 0 may return either of them.
        /// </summary>
        public enum BandedSearchRangeDomainEnum
        {
            DIST,
            FREQ,
            SEGMENTED,
            X_AXIS_FREQ,
            POINT,
            POWER,
            TIME,
            UnitLess,
            DISTANCE = DIST,
        }

        public enum BandedSearchRangeEnum
        {
        }

        /// <summary>
        /// The values follow declared order, not the range numbers in the names. USE_TRACE is 0,
        /// RANGE1 is 1, RANGE10 is 2, RANGE2 is 12 and RANGE9 is 20. A range number cannot be
        /// computed from the value by arithmetic; it has to be mapped name by name.
        /// </summary>
        public enum BandedSearchRangeSelectionEnum
        {
            USE_TRACE,
            RANGE1,
            RANGE10,
            RANGE11,
            RANGE12,
            RANGE13,
            RANGE14,
            RANGE15,
            RANGE16,
            RANGE17,
            RANGE18,
            RANGE19,
            RANGE2,
            RANGE20,
            RANGE3,
            RANGE4,
            RANGE5,
            RANGE6,
            RANGE7,
            RANGE8,
            RANGE9,
        }

        public enum BandwidthNotchReferenceType
        {
        }

        public enum BandwidthNotchReferenceValueStartPosition
        {
        }

        public enum BeepNoErrorBitPosition
        {
            DefaultBeepNoError,
        }

        /// <summary>
        /// Both is 0, SOLT 1 and SSST 2, so a zeroed or default field selects Both.
        /// </summary>
        public enum BroadbandCalType
        {
            Both,
            SOLT,
            SSST,
        }

        /// <summary>
        /// offsetShort1 to offsetShort3 are 0 to 2, and zeroLength is 3, the last value.
        /// </summary>
        public enum BroadbandShortType
        {
            offsetShort1,
            offsetShort2,
            offsetShort3,
            zeroLength,
        }

        /// <summary>
        /// The eleven terms take 0 to 10 in declared order, so ET12 is 8 and ET21 is 10. Any array
        /// indexed by these values needs eleven slots.
        /// </summary>
        public enum Cal12Term
        {
            EP1S,
            EP2L,
            EP2S,
            ED1,
            ED2,
            ET11,
            ET22,
            ET33,
            ET12,
            ET13,
            ET21,
        }

        public enum CalKitAvailability
        {
        }

        /// <summary>
        /// The four members are 0 to 3 in order, not single bits. default(CalMask) is therefore
        /// RECEIVER_CAL_NEEDED, and OR-ing two members does not give a value that can be split back
        /// into them.
        /// </summary>
        public enum CalMask
        {
            RECEIVER_CAL_NEEDED,
            POWER_CAL_NEEDED,
            POWER_SENSOR_CAL_NEEEDED,
            S_PARAM_CAL_NEEDED,
        }

        public enum CalMeasurement
        {
            Port1Reflection,
            // Indices into the calibrator's per-port measurement bit fields (two ports, four with
            // the external test set) and into its single transmission bit field.
            Port2Transmission,
            Port1Transmission,
            Port2Reflection,
            /// <summary>
            /// LSResultsA is an alias of Port1Reflection (0), not a fifth index. Port1Reflection to
            /// Port2Reflection run 0 to 3 in declared order, so Port1Transmission is 2 and
            /// Port2Reflection is 3.
            /// </summary>
            LSResultsA = 0,
        }

        /// <summary>
        /// PORT1 is 0, PORT2 1, Port3 2, Port4 3 and Unk 4. First (5), Full (6) and Second (7) are
        /// separate values and not aliases of the ports. Only Port1 and Port2 share values with
        /// PORT1 and PORT2.
        /// </summary>
        public enum CalOnePortNum
        {
            PORT1,
            PORT2,
            Port3,
            Port4,
            Unk,
            First,
            Full,
            Second,
            Port1 = PORT1,
            Port2 = PORT2,
        }

        /// <summary>
        /// With [Flags], ToString splits an undeclared combination into declared parts.
        /// (CalPortBit)17 (16 | 1) is printed as a port-1 name and a port-5 name. Each declared
        /// value carries many names, up to eighteen for value 2, and the name chosen is not fixed,
        /// so compare values, not strings.
        /// </summary>
        [Flags]
        public enum CalPortBit : ushort
        {
            /// <summary>
            /// Value 1 is bit 0, port 1, under every one of these names, including R1, S11 and
            /// PortA.
            /// </summary>
            CalPort_1 = 1,
            P1 = 1,
            PORT1 = 1,
            PORTS1 = 1,
            PORT_1 = 1,
            PORT_1_BIT = 1,
            Port1 = 1,
            Port1At50_0 = 1,
            PortA = 1,
            PortOne = 1,
            PortOneCalResult = 1,
            PortOneInputData = 1,
            R1 = 1,
            S11 = 1,
            bit0 = 1,
            cp1 = 1,
            port1 = 1,
            /// <summary>
            /// Value 2 is bit 1, port 2, under each name in this run, including S22 and PortB.
            /// </summary>
            CalPort_2 = 2,
            P2 = 2,
            PORT2 = 2,
            PORTS2 = 2,
            PORT_2 = 2,
            PORT_2_BIT = 2,
            Port2 = 2,
            Port2At50_0 = 2,
            PortB = 2,
            PortBit2 = 2,
            PortTwo = 2,
            PortTwoCalResult = 2,
            PortTwoInputData = 2,
            R2 = 2,
            S22 = 2,
            bit1 = 2,
            cp2 = 2,
            port2 = 2,
            /// <summary>
            /// Value 3 is bits 0 and 1 together (1 | 2), ports 1 and 2. S12 and S21 both land here.
            /// Bit3 is the value 3, not bit 3.
            /// </summary>
            BOTH_PORTS = 3,
            Bit3 = 3,
            CalPortBit_12 = 3,
            P12_PORT = 3,
            P1P2 = 3,
            PORT12 = 3,
            PORT1_2 = 3,
            PORTS_12 = 3,
            PORT_12 = 3,
            PORT_1_2 = 3,
            Port12 = 3,
            PortA_PortB = 3,
            PortF1F2 = 3,
            Port_12 = 3,
            R1_R2 = 3,
            S12 = 3,
            S21 = 3,
            cp12 = 3,
            portTwelve = 3,
            /// <summary>
            /// Value 4 is bit 2, port 3. PortC, R3 and bit2 are the same value.
            /// </summary>
            CalPort_3 = 4,
            P3 = 4,
            PORT3 = 4,
            PORTS3 = 4,
            PORT_3 = 4,
            Port3 = 4,
            Port3At50_0 = 4,
            PortC = 4,
            PortThree = 4,
            PortThreeInputData = 4,
            R3 = 4,
            bit2 = 4,
            cp3 = 4,
            port3 = 4,
            portThree = 4,
            /// <summary>
            /// Value 5 is ports 1 and 3 (1 | 4). Bit5 is the value 5, not bit 5, and S31 names this
            /// same set.
            /// </summary>
            Bit5 = 5,
            CalPort1_3 = 5,
            P13_PORT = 5,
            P1P3 = 5,
            PORT13 = 5,
            PORT1_3 = 5,
            PORTS_13 = 5,
            PORT_13 = 5,
            PORT_1_3 = 5,
            Port13 = 5,
            PortA_PortC = 5,
            PortF1F3 = 5,
            Port_13 = 5,
            R1_R3 = 5,
            S31 = 5,
            cp13 = 5,
            /// <summary>
            /// Value 6 is ports 2 and 3 (2 | 4), and S32 names this set.
            /// </summary>
            CalPortBit_23 = 6,
            P23_PORT = 6,
            P2P3 = 6,
            PORT23 = 6,
            PORT2_3 = 6,
            PORTS_23 = 6,
            PORT_23 = 6,
            PORT_2_3 = 6,
            Port23 = 6,
            PortB_PortC = 6,
            PortF3F2 = 6,
            Port_23 = 6,
            R2_R3 = 6,
            S32 = 6,
            cp23 = 6,
            /// <summary>
            /// Value 7 is ports 1, 2 and 3 (1 | 2 | 4). CalPortBit_13 is this three-port set
            /// whatever its digits suggest, so go by the value.
            /// </summary>
            CalPortBit_13 = 7,
            Port123 = 7,
            PortF1F2F3 = 7,
            R1_R2_R3 = 7,
            cp123 = 7,
            /// <summary>
            /// Value 8 is bit 3, port 4. PortD, R4 and bit3 are the same value.
            /// </summary>
            CalPort_4 = 8,
            P4 = 8,
            PORT4 = 8,
            PORTS4 = 8,
            PORT_4 = 8,
            Port4 = 8,
            Port4At50_0 = 8,
            PortD = 8,
            PortFour = 8,
            PortFourInputData = 8,
            R4 = 8,
            bit3 = 8,
            cp4 = 8,
            port4 = 8,
            /// <summary>
            /// Value 9 is ports 1 and 4 (1 | 8). Bit9 is the value 9, not bit 9.
            /// </summary>
            Bit9 = 9,
            P14_PORT = 9,
            P1P4 = 9,
            PORT14 = 9,
            PORT1_4 = 9,
            PORTS_14 = 9,
            PORT_14 = 9,
            PORT_1_4 = 9,
            Port14 = 9,
            PortA_PortD = 9,
            PortF1F4 = 9,
            Port_14 = 9,
            R1_R4 = 9,
            cp14 = 9,
            /// <summary>
            /// Value 10 is ports 2 and 4 (2 | 8).
            /// </summary>
            CalPortBit_24 = 10,
            P24_PORT = 10,
            P2P4 = 10,
            PORT24 = 10,
            PORT2_4 = 10,
            PORTS_24 = 10,
            PORT_24 = 10,
            PORT_2_4 = 10,
            Port24 = 10,
            PortB_PortD = 10,
            PortF4F2 = 10,
            Port_24 = 10,
            R2_R4 = 10,
            cp24 = 10,
            /// <summary>
            /// Value 11 is ports 1, 2 and 4 (1 | 2 | 8). CalPortBit_14 names this three-port set.
            /// </summary>
            CalPortBit_14 = 11,
            Port124 = 11,
            PortF1F2F4 = 11,
            R1_R2_R4 = 11,
            cp124 = 11,
            /// <summary>
            /// Value 12 is ports 3 and 4 (4 | 8).
            /// </summary>
            P34_PORT = 12,
            P3P4 = 12,
            PORT34 = 12,
            PORT3_4 = 12,
            PORTS_34 = 12,
            PORT_34 = 12,
            PORT_3_4 = 12,
            Port34 = 12,
            PortC_PortD = 12,
            PortF4F3 = 12,
            Port_34 = 12,
            R3_R4 = 12,
            cp34 = 12,
            /// <summary>
            /// Value 13 is ports 1, 3 and 4 (1 | 4 | 8).
            /// </summary>
            Port134 = 13,
            PortF1F3F4 = 13,
            R1_R3_R4 = 13,
            cp134 = 13,
            /// <summary>
            /// Value 14 is ports 2, 3 and 4 (2 | 4 | 8). CalPortBit_34 names this three-port set.
            /// </summary>
            CalPortBit_34 = 14,
            Port234 = 14,
            PortF3F2F4 = 14,
            R2_R3_R4 = 14,
            cp234 = 14,
            /// <summary>
            /// Value 15 is all four low bits. ANDing a value with Mask keeps ports 1 to 4 and drops
            /// Port5 and higher: 16 | 3 becomes 3.
            /// </summary>
            FullPort = 15,
            Mask = 15,
            PortF1F2F3F4 = 15,
            R1_R2_R3_R4 = 15,
            /// <summary>
            /// Port5 is bit 4 (16) and Port6 is bit 5 (32). Then 64 and 128 are unnamed, and Port9
            /// and Port10 are bits 8 and 9 (256 and 512). The ushort underlying type holds bits up
            /// to 15.
            /// </summary>
            Port5 = 16,
            portFive = 16,
            Port6 = 32,
            portSix = 32,
            Port9 = 256,
            portNine = 256,
            Port10 = 512,
            portTen = 512,
        }

        /// <summary>
        /// The standards take 0 to 18 in declared order. match_4 follows match_2 with 7, and
        /// thru_p12 is 18, so an array indexed by this enum needs 19 slots.
        /// </summary>
        public enum CalStandardNum
        {
            open_1,
            short_1,
            shortM1,
            shortM2,
            shortM3,
            match_1,
            match_2,
            match_4,
            sloadM1,
            sloadM2,
            sloadM3,
            sloadM4,
            sloadM5,
            sloadM6,
            isolation_p12,
            line_1,
            line_2,
            line_4,
            thru_p12,
        }

        public enum CondorMode
        {
            C50,
            C145,
            C220,
        }

        /// <summary>
        /// SweepTrigger is 0, so a zeroed field selects it. Not_Defined is 4 and is not the
        /// default.
        /// </summary>
        public enum ContinuousAcquisitionControlType
        {
            SweepTrigger,
            Repetitions,
            WithoutGo,
            ExternalTrigger,
            Not_Defined,
            PPSLevel,
            Sync,
            Time,
            TimerControlled,
            WithGo,
        }

        public enum ControlFormatState
        {
            Continuous,
            SPP,
        }

        /// <summary>
        /// Define (1) and DEFINED (11) are separate values, and UNDEFINED is 3. A check written
        /// with one spelling does not match the other.
        /// </summary>
        public enum CreationType
        {
            Apply,
            Define,
            Normal,
            UNDEFINED,
            IMDUI,
            INTERNAL,
            NonUserDefined,
            OnTheFly,
            UserDefined,
            Actual,
            ApplyBand,
            DEFINED,
            CreateNew,
            PresetFull,
        }

        /// <summary>
        /// K285 (2) and K28p5 (3) are distinct, as are UserFixedPattern (0) and UserFixed (5), so a
        /// switch has to list each one it handles.
        /// </summary>
        public enum DataStream
        {
            UserFixedPattern,
            PRBS,
            K285,
            K28p5,
            PrsBS,
            UserFixed,
            Full,
            WholeWave,
        }

        /// <summary>
        /// TAB is 0 and Comma is 1, with Tab and COMMA as their aliases. A zeroed field therefore
        /// selects TAB.
        /// </summary>
        public enum DelimiterEnum
        {
            TAB,
            Comma,
            Tab = TAB,
            COMMA = Comma,
        }

        /// <summary>
        /// Off (0) and NO (2) are separate values, so code that tests for Off does not treat NO as
        /// off.
        /// </summary>
        public enum DeltaDependentAnalysis
        {
            Off,
            Standard,
            NO,
            OnDigFilter,
            Wide,
        }

        /// <summary>
        /// Correlated is 0 and UnCorrelated 6. COMBINER aliases Combiner (1) and Uncorrelated
        /// aliases UnCorrelated (6). OutputCombiner (2) and OutputCombinerMethod (5) stay distinct.
        /// </summary>
        public enum DiffNoiseFigureCalMethod
        {
            Correlated,
            Combiner,
            OutputCombiner,
            Direct,
            BDifferential,
            OutputCombinerMethod,
            UnCorrelated,
            COMBINER = Combiner,
            Uncorrelated = UnCorrelated,
        }

        /// <summary>
        /// The 22 members take 0 to 21 with no aliases. ReceiverB1 (6) and b1 (11) differ, and
        /// Swapped (21) is not SwappedDut (2).
        /// </summary>
        public enum DiffNoiseFigureCombinerData
        {
            SEDut,
            SEDUT2,
            SwappedDut,
            Noise_Recorded_Swapped,
            Noise_Vna_B1,
            Noise_Vna_B2,
            ReceiverB1,
            ReceiverB2,
            SriMinus,
            SriPlus,
            SriPlusMinus,
            b1,
            b2,
            rawData,
            A,
            AB,
            B,
            FIRST_CMB_INP,
            SECOND_CMB_INP,
            SingleEnded1,
            SingleEnded2,
            Swapped,
        }

        /// <summary>
        /// two_Port is 0 and TwoPortDUT is 4. Only TwoPort aliases two_Port. DIFFERENTIAL aliases
        /// Differential (3), and FourPort (1) and FourPortDUT (7) are separate values.
        /// </summary>
        public enum DiffNoiseFigureDUTConfig
        {
            two_Port,
            FourPort,
            SE,
            Differential,
            TwoPortDUT,
            Diff_4PortDUT,
            ExternalSource,
            FourPortDUT,
            InternalLoopback,
            SPara,
            Single,
            StandardS2PFile,
            TwoPort = two_Port,
            DIFFERENTIAL = Differential,
        }

        /// <summary>
        /// Values follow declared order, so Receiver1 is 0, VNA_B1 7, VNA_B2 8 and chan_VNAB1 10.
        /// Similar names such as chan_VNAB1 and VNA_B1 are different values.
        /// </summary>
        public enum DiffNoiseFigureRcvrChannelEnum
        {
            Receiver1,
            DIFF_VNAB1,
            NF2Port,
            NF_Port,
            chan_VNAB2,
            B2,
            DIFF,
            VNA_B1,
            VNA_B2,
            ReceiverB2,
            chan_VNAB1,
            Channel1,
            Port0,
            Port1,
            Rcvr_Single1,
            RcvrChan_Common,
            Rcvr_Both,
            Rcvr_Single2,
            ReceiverB1,
            A,
            B1,
            Configure2,
            RcvrChan_DiffEven,
            RcvrChan_Ratio,
            ReceiverAvgB1B2,
            eDefaultChannelA,
            A1A2,
            B3,
            B3B4,
            BOTH,
            Channel2,
            NF4Port,
            RF2,
            ReferenceChannel,
            /// <summary>
            /// These alias lines give VNAB2 the value 8, VNAB1 the value 7 and Both the value 29,
            /// matching VNA_B2, VNA_B1 and BOTH. Rcvr_Both (16) is not among them.
            /// </summary>
            VNAB2 = VNA_B2,
            VNAB1 = VNA_B1,
            Both = BOTH,
        }

        /// <summary>
        /// RcvrB is 0 and RcvrA 1, so a zeroed field selects RcvrB, not RcvrA.
        /// </summary>
        public enum DiffNoiseFigureReceiverTypeEnum
        {
            RcvrB,
            RcvrA,
            SE,
            DIFF,
            RcvrVNAB1,
            HighBand,
            RcvrVNAB2,
            LowBand,
            DifferentialReceiverB1,
            DifferentialReceiverB2,
            VNAReceiverB1,
            VNAReceiverB2,
        }

        /// <summary>
        /// LO (0) and LOW (4) are distinct values, and only Low aliases LOW. DOBITSTATE_OFF (2) is
        /// a third separate value, so a test for the low state has to say which one it means.
        /// </summary>
        public enum DigitalOutputBitStateEnum
        {
            LO,
            High,
            DOBITSTATE_OFF,
            DOBITSTATE_ON,
            LOW,
            DOBITSTATE_UNKNOWN,
            Low = LOW,
        }

        /// <summary>
        /// The modes take 0 to 34 in declared order. PIP is 0, PointToPoint 3, PointInPulse 26 and
        /// P2P 34, and none of these is an alias of another.
        /// </summary>
        public enum DigitizerProcessingMode
        {
            PIP,
            CPIP_HW,
            CProfiling,
            PointToPoint,
            CIPWithGo,
            DFT_2_5,
            DIRECT_SUBSAMPLE,
            CIPWithoutGo,
            FFT,
            Profiling,
            PulseProfile,
            SISO,
            CW,
            PipByPip,
            Profile,
            SAVE_ON_EVENT,
            C,
            DFT,
            FFTWithPulseProfiling,
            FFTWithPulseProfilingAndFreqOvershoot,
            Fast,
            Frame,
            GatedPCIStream,
            IFFrequency,
            IFFrequencyRatio,
            None,
            PointInPulse,
            SweptCW,
            Waveform,
            Wide_CW_TOI_ExternalFilterControl,
            CSweep,
            ConCATPCIStream,
            DIRECT,
            DIRECT_MINIMUM,
            P2P,
        }

        /// <summary>
        /// AdvancedFastCW is 2, FAST_CW 3, PULSE 5 and PulseApp 6. PULSE and PulseApp are separate
        /// values.
        /// </summary>
        public enum DigitzerAppType
        {
            FDEMOD_APP,
            PulseProfilingOTFApp,
            AdvancedFastCW,
            FAST_CW,
            IFDigitizerContinuousAcquisitionOTFApp,
            PULSE,
            PulseApp,
            Scalar,
        }

        /// <summary>
        /// INVALIDDRIVINGPORT takes 0, so Port1 to Port4 are 1 to 4 and the value equals the port
        /// number. unspecified is 5. The PORTn lines are aliases and add no values.
        /// </summary>
        public enum DrivingPortNumberEnum
        {
            INVALIDDRIVINGPORT,
            Port1,
            Port2,
            Port3,
            Port4,
            unspecified,
            PORT1 = Port1,
            PORT2 = Port2,
            PORT3 = Port3,
            PORT4 = Port4,
        }

        /// <summary>
        /// No two members share a value. P1P3 is 3, Port13 7, Port1And3 9 and _13 is 14, so each
        /// spelling of a port pair is a separate value. None (0) and Off (1) also differ.
        /// </summary>
        public enum DualDrivePorts
        {
            None,
            Off,
            P1P2,
            P1P3,
            P1P4,
            P2P3,
            P2P4,
            Port13,
            Port14,
            Port1And3,
            Port1And4,
            Port24,
            Port2And3,
            Port2And4,
            _13,
            _14,
            _23,
            _24,
            All,
            FOUR_WAY,
            Port23,
            Port_1Drive,
            Undefined,
        }

        public enum DutSetup
        {
        }

        public enum EDE4PortMatrixConfig
        {
        }

        /// <summary>
        /// Several success-like members are distinct values. MessageOK is 0, NONE 1, NoError 2,
        /// ValidationSuccessful 3, MessageNoError 7 and SUCCESS 20, so a success test has to name
        /// every one it accepts.
        /// </summary>
        public enum EOMeasurementErrorEnum
        {
            MessageOK,
            NONE,
            NoError,
            ValidationSuccessful,
            OE_FILE_DEEM_EMBED_INVALID,
            IncorrectPortSelection,
            IncorrectCallType,
            MessageNoError,
            OtherErrors,
            Part2PortFormat,
            InvalidSnPFile,
            CHANNEL_IN_INVALID_CAL_STATE,
            CalMustBeEnabled,
            ClipToFitS2P,
            CorruptS2PFile,
            GenericError,
            MessageBadS2PPort,
            MessageUseUserCalNotRFCalibrationState,
            NotValidTwoPortCal,
            OECalFileNotWithinRange,
            SUCCESS,
            SnPFileNotFound,
            UnknownError,
            CALCULATION_ERROR,
            CHXFileInvalid,
            CalNotPresent,
            CalibrationNotFound,
            CorruptCalibration,
            DUPLICATE_PORT_ASSIGNMENT,
            EXTRAPOLATION_ENABLED,
            FreqNotMatching,
            INVALID_CALTYPE,
            INVALID_CAL_DATA,
            INVALID_FILE,
            INVALID_FRequency_RANGE,
            INVALID_S2P_FILENAME,
            IncorrectPortInFile,
            InvalidS2PFile,
            InvalidS4PFileForEO,
            MessageCalConflict,
            MessageInvalidCHXFile,
            NoOverlapWithS2PFile,
            NotInitiated,
            NotValidS2pFile,
            OPTICAL_CAL_FROM_FILE,
            S2P_FILE_INVALID,
            /// <summary>
            /// CHX_FILE_INVALID aliases CHXFileInvalid (24). It adds no value, so any error count
            /// taken from the member list has to skip it.
            /// </summary>
            CHX_FILE_INVALID = CHXFileInvalid,
        }

        public enum EnumPhaseLocalized
        {
            /// <summary>
            /// DualReflect here is 0, unlike PhaseLocalizedStandard.DualReflect, which is 9999. The
            /// shared name does not carry the value across.
            /// </summary>
            DualReflect,
        }

        /// <summary>
        /// Similar operands are separate values. TRACE is 3 and MEMORY_TRACE 1, while Memory is 10.
        /// SPARAMETER is 5 and Sparam 15, and COMPLEX_SCALAR is 2 and Scalar 13.
        /// </summary>
        public enum EquationOperandType
        {
            SUB_EQUATION,
            MEMORY_TRACE,
            COMPLEX_SCALAR,
            TRACE,
            SNP_PARAMETER,
            SPARAMETER,
            Array,
            Buffer,
            FREQ_POINTS,
            Freq,
            Memory,
            NumPoints,
            Result,
            Scalar,
            SnpSparam,
            Sparam,
        }

        public enum EquationOperationType
        {
            NONE,
        }

        public enum ExtModuleCtrlRFVNALevelingUsageMode
        {
            OFF,
            ON,
            XOR,
        }

        /// <summary>
        /// There are no-module-like names with distinct values: NO_EXT_MODULE is 0, None 8,
        /// EXT_MOD_NONE 13 and NotExternalModuleCtrlled 27. Only NoExtModule and NONE are aliases,
        /// of 0 and 8.
        /// </summary>
        public enum ExtModuleCtrlType
        {
            NO_EXT_MODULE,
            C4LM_C44LM,
            C6016_C040I,
            C6AM_C44AM,
            C6GH_C44GH,
            C6LM_C44LM,
            C6LO_C44LO,
            CN6_OR_CN4_MODULE,
            None,
            Condor_CEBand_BB_Insert_Loss_Comp,
            MMWAVE1_BBAND,
            MODULAR,
            SCC_C64X_MERGE,
            EXT_MOD_NONE,
            EXT_MOD_N_BAND_N_FIRST_OPT_NO_MX,
            EXT_MOD_N_BAND_N_RCVR_FIRST_MIXER,
            EXT_MOD_N_BAND_N_SRC_FIRST_MIXER,
            EXT_MOD_N_FIRST_NO_MIXER,
            EXT_MOD_N_FIRST_W_MIXER,
            EXT_MOD_N_RCVR_FIRST_NO_MIXER,
            EXT_MOD_N_RCVR_FIRST_R_PLUS_ONE_MMWAVE,
            EXT_MOD_N_RCVR_FIRST_W_MIXER,
            EXT_MOD_V_D_W_MIXER,
            GeneralExternalModuleCtrlled,
            MODBB4,
            ModularBBExt220Atten,
            ModularBBExt220AttenBanded,
            NotExternalModuleCtrlled,
            OFF,
            QPhantomVH,
            QPhantomVL,
            QPhantomVM,
            QPhantomWJF,
            Tribrid4511A,
            Tribrid4511B,
            Auto,
            BBDistributed,
            BBPilot,
            BBPlus1,
            BBPlus3,
            BE_banda,
            BIU,
            BROADBAND,
            BW_bandb,
            Bande,
            Bandf,
            BitBanging,
            BroadbandDFB,
            BroadbandMM,
            BroadbandOL,
            BroadbandULFLNOConv,
            BroadbandULFLNOConvFSQ,
            BroadbandULFLNOConvMMW,
            BroadbandULFLNOConvOSQ,
            CE_bandc,
            CNMODULENAMEREQUEST,
            COM2,
            CW_bandd,
            Condor,
            Disable,
            Invalid,
            MMPlus3FlexIO,
            MODULAR_BB,
            MODULAR_BB_EXT,
            MODULAR_BB_EXT_220,
            MODULAR_BB_EXT_220_BANDED,
            MODULAR_BB_EXT_BANDED,
            MODULAR_EBAND,
            MODULAR_MM,
            MODULAR_WBAND,
            MilliMD,
            Modular2UsEBand,
            Modular2UsWBandExtAtten,
            ModularBBExtAtten,
            ModularBBExtAttenBanded,
            ModularMMUnite,
            Module26SOLT,
            Module26T,
            Module40SOLT,
            Module40T,
            ModuleARQ3,
            ModuleARQ4,
            ModuleARQ5,
            PFA110Mto11G53124dBm,
            PFA110Mto11G5324dBm,
            PFA1m2m8m3110GHz,
            PFA1m2m8m340GHz,
            VDIZVAWR1254xy,
            VDIZVAWR1532xy,
            VDIZVAWR1934xy,
            VDIZVAWR282xy,
            VDIZVAWR432xy,
            VDIZVAWR655xy,
            VDIZVAWR853xy,
            Vdi_Ni_mmW_rxrm,
            /// <summary>
            /// NoExtModule is 0, NONE 8, Off 28, Broadband 42 and ModularBB 62, each the value of
            /// the member it names.
            /// </summary>
            NoExtModule = NO_EXT_MODULE,
            NONE = None,
            Off = OFF,
            Broadband = BROADBAND,
            ModularBB = MODULAR_BB,
        }

        /// <summary>
        /// NoSync takes 0 by position, and ExternalSrcStateActive is pinned to 1. A member inserted
        /// after NoSync would also take 1 and become an alias of ExternalSrcStateActive.
        /// </summary>
        public enum ExternalSrcStateEnum
        {
            NoSync,
            ExternalSrcStateActive = 1,
        }

        /// <summary>
        /// None is 0, NoError 1 and Success 10, so three members could read as no error. The check
        /// has to name the ones it accepts.
        /// </summary>
        public enum EyeDiagramSetupErrorEnum
        {
            None,
            NoError,
            CalculationError,
            ContinueWithWarning,
            InvalidDirac,
            InvalidFallTime,
            InvalidRiseTime,
            InvalidSinAmplitude,
            InvalidSinFrequency,
            SetupCoerced,
            Success,
            GreaterThan3TimesSamplingFrequency,
            InsufficentMemory,
            InvalidDataStream,
            InvalidDataStreamSelection,
            InvalidDiracOffsets,
            InvalidDiracProb,
            InvalidDiracProbability,
            InvalidHighLowLevel,
            InvalidHighOrLowLevel,
            InvalidLevel1,
            InvalidLevel2,
            InvalidLevel3,
            InvalidNoiseRMSAmp,
            InvalidNoiseRMSValue,
            InvalidPatternLength,
            InvalidPatternLengthFormat,
            InvalidRMS,
            InvalidRandomRMS,
            InvalidSinusoidalAmplitudes,
            InvalidSinusoidalFrequencies,
            InvalidUserFixedPattern,
            Level0HigherThanLevel1,
            Level1HigherThanLevel2,
            Level2HigherThanLevel3,
        }

        /// <summary>
        /// FPCTableType and LPCTableType both have Amplitude 0 and Frequency 1, but they are
        /// separate types, so a value moves between them only through a cast.
        /// </summary>
        public enum FPCTableType
        {
            Amplitude,
            Frequency,
        }

        public enum FinalDataAllocBufEnum
        {
            AdHoc,
            EyeTraceBuffer,
            MemoryTraceBuffer,
        }

        /// <summary>
        /// EOOFourPort is 0, so a zeroed field selects it. StandardConfig is 10, not the default.
        /// </summary>
        public enum FourPortEOOEConfig
        {
            EOOFourPort,
            DifferentialEOandDifferentialOE,
            EOOFourPort2Port,
            EOOFourPort3Port,
            EOOTwoPort,
            EOandOE,
            OE2EO2,
            DifferentialEOandOE,
            DifferentialOEConfig,
            EOandDifferentialOE,
            StandardConfig,
            DifferentialEOConfig,
            DifferentialEOOEConfig,
            OE1EO2,
            OE2EO1,
        }

        public enum FourPortMeasurementType
        {
            Calibration,
            OTA,
            EO,
            EO_FILE,
            Measure,
            OE,
            OE_FILE,
        }

        /// <summary>
        /// The six Port orderings take 0 to 5, Port1234 to Port1432. The cross-talk and reflection
        /// members continue from 6 to 15.
        /// </summary>
        public enum GCrossTalkMeasurementPortAssignment
        {
            Port1234,
            Port1324,
            Port1423,
            Port1243,
            Port1342,
            Port1432,
            CAL_METHOD3_ISO1_ERROR_TERM,
            CAL_METHOD3_ISO2_ERROR_TERM,
            INCLUDE_1_2,
            ISO1,
            ISO2,
            INCLUDE_3_4,
            INCLUDE_5_6,
            INCLUDE_7_8,
            REFLECTION_2_PORTS,
            REFLECTION_4_PORTS,
        }

        /// <summary>
        /// FixedValues (0) and FIXED_VALUE (2) are distinct, as are ExternS1Ps (1) and S1PFile (3).
        /// </summary>
        public enum GCrossTalkReflectionCoefficientsType
        {
            FixedValues,
            ExternS1Ps,
            FIXED_VALUE,
            S1PFile,
        }

        // Standards one to three, numbered from 0 (callers cast the standard's index to a key);
        // the other names are the same three standards.
        public enum GeneralizedBStandardNumKey
        {
            One,
            Two,
            Three,
            /// <summary>
            /// Reflect is 3, one past Three. It has no alias and lies outside the values 0 to 2
            /// that the three standards use.
            /// </summary>
            Reflect,
            thru = One,
            open = Two,
            unknown = Three,
            Standard1 = One,
            Standard2 = Two,
            GeneralizedBKey1 = One,
            GeneralizedBKey2 = Two,
            GeneralizedBKey3 = Three,
            STANDARD_1 = One,
            STANDARD_2 = Two,
            STANDARD_3 = Three,
        }

        /// <summary>
        /// Short is 0, Open 1 and Load 2. The upper-case and lower-case lines, including short_,
        /// are aliases and add no values.
        /// </summary>
        public enum GeneralizedBStandardType
        {
            Short,
            Open,
            Load,
            S1P,
            ABCD,
            GeneralizedBLoad,
            GeneralizedB_S1P,
            Line,
            MEASURED,
            OneS1P,
            OPEN = Open,
            SHORT = Short,
            open = Open,
            short_ = Short,
            LOAD = Load,
        }

        /// <summary>
        /// NoError is 3, not 0, so default(GenericAdapterError) is ConnectorReversed. A field left
        /// unset reads as an error.
        /// </summary>
        public enum GenericAdapterError
        {
            ConnectorReversed,
            DifferentConnectorType,
            FileNotExist,
            NoError,
        }

        /// <summary>
        /// CoupledGrpA is 0, CoupledGrpB 1, Uncoupled 2 and CouplingGroup1 3, so a zeroed field
        /// places a trace in group A.
        /// </summary>
        public enum GraphFormatCouplingGroup
        {
            CoupledGrpA,
            CoupledGrpB,
            Uncoupled,
            CouplingGroup1,
        }

        public enum GroupDelayAperatureMethod
        {
        }

        public enum GroupDelayAperatureUnit
        {
        }

        public enum HardCopyPrintType
        {
            BmpWithPageSetup,
            FourTraceGraphical,
            FourTraceTabular,
        }

        /// <summary>
        /// The first two members take 0 and 1 by position, and the explicit 2 and 3 continue the
        /// same sequence. The four modules are 0 to 3 with no gaps.
        /// </summary>
        public enum HardwareCalModuleToErase
        {
            MmIfLevelingModule,
            MmRfLevelingModule,
            MmSourceIF = 2,
            mmSourceIF2 = 3,
        }

        /// <summary>
        /// FOR_ALL_SRCS (0) and All (2) are distinct values, and Undefined is 6, so a zeroed field
        /// selects FOR_ALL_SRCS.
        /// </summary>
        public enum HardwareSwitchSourceListType
        {
            FOR_ALL_SRCS,
            FOR_MULTISRC,
            All,
            FOR_BB,
            FOR_MOD,
            KA_KaBand,
            Undefined,
            X_KaBand,
        }

        /// <summary>
        /// PINSwitchReflective is 0 and Undefined is 2, so a zeroed field reads as the reflective
        /// switch, not as undefined.
        /// </summary>
        public enum HardwareSwitchType
        {
            PINSwitchReflective,
            PINSwitchTransmissive,
            Undefined,
        }

        /// <summary>
        /// HoldPulse is 0 and None is 4, the last value, so a zeroed field holds a pulse rather
        /// than meaning none.
        /// </summary>
        public enum HoldContinueState
        {
            HoldPulse,
            Cleared,
            HoldAllAndRead,
            UnHoldStart,
            None,
        }

        public enum IFCalPerformType
        {
            System,
        }

        public enum IFDigitizerAnlogMonitorMode
        {
        }

        /// <summary>
        /// IFDigitizer_SaveDataOff (0) and None (1) differ, as do IFDigitizer_SaveDataBinary (2)
        /// and Binary (4). NONE is an alias of None.
        /// </summary>
        public enum IFDigitizerDataExportType
        {
            IFDigitizer_SaveDataOff,
            None,
            IFDigitizer_SaveDataBinary,
            IFDigitizer_SaveDataHDF5,
            Binary,
            HDF5,
            MatLabBinary,
            Noff,
            RawDataIn_C_And_VNA_FormattDataInMatlabFile,
            NONE = None,
        }

        public enum IMDDisplayWarningMessageType
        {
            TriggerTypeSwitched,
            NonModularLostPowerLevelingSettings,
            NonModularOrDifferentExtModuleLostPowerLevelingSettings,
            NonModularOrDifferentExtModuleLostPowerLevelingSettingsAndReferencedLocation,
        }

        public enum IMDLevelingEnum
        {
            MainTones,
        }

        /// <summary>
        /// The five members without initializers take 0 to 4, and the explicit 5, 6 and 7 continue
        /// the run. The values are 0 to 7 without a gap.
        /// </summary>
        public enum IMDPowerTypeUsed
        {
            CW,
            Effective,
            ABOVE54GHZ,
            AverageSweepPower,
            Nominal,
            StandardPower = 5,
            ModifierPower = 6,
            Source = 7,
        }

        /// <summary>
        /// Lower (0) and LowerProduct (3) differ, as do Higher (1) and Upper (2). No member here is
        /// an alias.
        /// </summary>
        public enum IMDProductType
        {
            Lower,
            Higher,
            Upper,
            LowerProduct,
        }

        /// <summary>
        /// One IMD view response: its type, order, side, port and, where the type has them, its
        /// reference plane and reference tone type (null where the type has none).
        /// </summary>
        public class IMDResponseConfig
        {
            public IMDResponseIMTypeEnum IMType;
            public IMDResponseIMOrderEnum IMOrder;
            public IMDResponseIMSideEnum IMSide;
            /// <summary>
            /// RefPlane and RefType are nullable. Null records that the response has no such
            /// parameter, and IsParamApplicableforIMType reads exactly that through HasValue. The
            /// fields are public and can be changed after construction.
            /// </summary>
            public IMDResponseRefPlaneEnum? RefPlane;
            public IMDResponseRefTypeEnum? RefType;
            public PortNumberEnum IMDPortNumber;

            /// <summary>
            /// Whether the parameter of the given enum type applies to this response's IM type:
            /// the reference plane and reference type do only where they are set.
            /// </summary>
            public bool IsParamApplicableforIMType(System.Type paramType)
            {
                // The test is exact Type equality. typeof(IMDResponseRefPlaneEnum?), the nullable
                // form, matches neither branch and falls through to true.
                if (paramType == typeof(IMDResponseRefPlaneEnum))
                    return RefPlane.HasValue;
                if (paramType == typeof(IMDResponseRefTypeEnum))
                    return RefType.HasValue;
                // Any other type returns true, and so does a null paramType, because both equality
                // tests are false. For example, typeof(IMDResponseIMSideEnum) gives true whether
                // or not RefPlane and RefType are set.
                return true;
            }
        }

        /// <summary>
        /// The values follow declared order, not the order in the name. Fifth is 2, Third 3,
        /// ORDER_1 8, ORDER_3 9 and Order9 10, so the number cannot be read from the value.
        /// </summary>
        public enum IMDResponseIMOrderEnum
        {
            First,
            Second,
            Fifth,
            Third,
            ThirdOrder,
            Ninth,
            Seventh,
            fd,
            ORDER_1,
            ORDER_3,
            Order9,
            FirstOrder,
            IP3,
            ORDER_2,
            ORDER_5,
            ORDER_7,
            Spectrum,
            /// <summary>
            /// ORDER_9 aliases Order9 (10) and Order_1 aliases ORDER_1 (8). First (0) and
            /// FirstOrder (11) remain separate values.
            /// </summary>
            ORDER_9 = Order9,
            Order_1 = ORDER_1,
        }

        /// <summary>
        /// Lower (0), Low (3), LOWER_FREQ (4) and LowerSide (12) are all distinct. No member here
        /// is an alias.
        /// </summary>
        public enum IMDResponseIMSideEnum
        {
            Lower,
            Higher,
            Both,
            Low,
            LOWER_FREQ,
            LowerAndHigher,
            AVERAGE,
            Max,
            Min,
            Dominant,
            HIGHEST_FREQ,
            Inferior,
            LowerSide,
            MAXIMUM,
            MINIMUM,
            Middle,
            Upper,
            UpperSide,
        }

        /// <summary>
        /// IM3 (3) and IP3 (27) differ. Gain is the only alias, of GAIN (20).
        /// </summary>
        public enum IMDResponseIMTypeEnum
        {
            Power,
            SpectrumOffTone,
            IM,
            IM3,
            Other,
            RAW_With_Port_cal,
            Raw,
            VerticalSpuriousFree,
            GroupDelay,
            HorizontalSpuriousFree,
            LOSweep,
            Log,
            Magnitude,
            PhaseRelativeToPort1,
            Ratio,
            SpectrumMixedProducts,
            Tone,
            ASYMMETRY,
            CG,
            Fund,
            GAIN,
            HOTOI,
            Harmonic,
            IM1,
            IM2,
            IP,
            IP2,
            IP3,
            PAE,
            SR,
            TYPE_REL_TO_CARRIER,
            TYPE_TONE_POWER,
            Gain = GAIN,
        }

        /// <summary>
        /// PortOne is 0, Receiver 1, Input 2 and OUTPUT 3. INPUT is an alias of Input.
        /// </summary>
        public enum IMDResponseRefPlaneEnum
        {
            PortOne,
            Receiver,
            Input,
            OUTPUT,
            INPUT = Input,
        }

        /// <summary>
        /// Shared names carry different values across these enums. Lower is 2 here but 0 in
        /// IMDResponseIMSideEnum, so an int cast from IMDResponseIMSideEnum.Lower lands on Power
        /// (0).
        /// </summary>
        public enum IMDResponseRefTypeEnum
        {
            Power,
            Higher,
            Lower,
            LowerAndHigherAVG,
            LowerAndHigherMAX,
            LowerAndHigherMIN,
            AVERAGE,
            HIGHEST_FREQ,
            LOWER_FREQ,
            MAXIMUM,
            MINIMUM,
        }

        /// <summary>
        /// External is 0, Source1 1, Src1 9 and ext1 12. The Ext1 to Ext4 lines alias ext1 to ext4
        /// (12 to 15).
        /// </summary>
        public enum IMDSource
        {
            External,
            Source1,
            Internal1,
            srcType5k,
            SCA,
            SCB,
            SCC,
            SCD,
            Source2,
            Src1,
            Src2,
            embL,
            ext1,
            ext2,
            ext3,
            ext4,
            gen,
            INTSRCA,
            INTSRCB,
            MODBB,
            Source3,
            srcType4k,
            Ext1 = ext1,
            Ext2 = ext2,
            Ext3 = ext3,
            Ext4 = ext4,
        }

        /// <summary>
        /// NONE is 0, FAIL 10, IMD_Success 11, PASS 13 and UNINITIALIZED 14. Bit5 is the value 6,
        /// neither bit 5 nor 5.
        /// </summary>
        public enum IMDStatus
        {
            NONE,
            IMD_FC_COERCED,
            ImdViewValidationError,
            IMD_DELTA_COERCED,
            ALLHARDWARESPECSEXCEEDEDCANLEAVEUNSTABLE,
            ALLINSPECWITHNOCOERCIONS,
            Bit5,
            COMPATIBLE_TONES_ERROR,
            ImdViewCondorUnavailableTones,
            CONDOR_SYNTH_INVALID_SETUP_RESULT,
            FAIL,
            IMD_Success,
            ImdViewSetupGenerationError,
            PASS,
            UNINITIALIZED,
            noresponsesselected,
        }

        /// <summary>
        /// swept_frequency is 0, SpectrumView 2, FrequencySweep 4, sweptDelta 12, PowerSweep 14,
        /// swept_power 16 and SweepPower 27. Look-alike names stay distinct unless they are aliased
        /// below.
        /// </summary>
        public enum IMDSweepModeEnum
        {
            swept_frequency,
            fast,
            SpectrumView,
            SweepFreq,
            FrequencySweep,
            SpectrumSearch,
            SwitchFrequencyAndPowerSimultaneously,
            Condor,
            Continuous,
            Spectrum,
            SweepFrequency_SweptFrequency,
            SweepSpectrum_SpectrumView,
            sweptDelta,
            Frequency,
            PowerSweep,
            SweepSpectrum_SweptFrequency,
            swept_power,
            Mode_Spectrum,
            Mode_SweptFrequency,
            SingleTrig,
            SweepedFrequency,
            TWO_TONE_SWEEP_SV,
            TWO_TONE_SWEP_FREQ,
            LogarithmicFixedOffset,
            SetCenterRange,
            SpectrumTimeSampling,
            SweepDelta,
            SweepPower,
            sweptLO,
            sweptSettingItem,
            CENTER_FREQ,
            CWFixedOffset,
            Fixed,
            FreqList,
            SMARTFlexifrequency,
            SM_UP_DOWN,
            TWO_TONE_POWER_SWEEP,
            UNKNOWN,
            /// <summary>
            /// These aliases map spectrumView to 2, sweptFrequency to 0, SweptDelta to 12 and
            /// sweptPower to 16.
            /// </summary>
            spectrumView = SpectrumView,
            sweptFrequency = swept_frequency,
            SweptDelta = sweptDelta,
            sweptPower = swept_power,
        }

        /// <summary>
        /// Names shared with IMDSweepModeEnum have different values here: FrequencySweep is 2 (4
        /// there), PowerSweep 9 (14 there) and SpectrumView 12 (2 there). Converting between the
        /// two by number mismatches them.
        /// </summary>
        public enum IMDSweepModeWithSweepTypeEnum
        {
            ControlledLinearFrequencySweep,
            ControlledPowerSweep,
            FrequencySweep,
            LinearControlledPowerSweep,
            LinearCwFrequencySweep,
            LinearFrequencySweep,
            LinearModifiedFrequencySweep,
            LinearPowerSweep,
            MultiToneSingleSeg,
            PowerSweep,
            SpectrumSLFView,
            SpectrumSSSView,
            SpectrumView,
            Spectrum_Above54G_SSSView,
            Spectrum_AdpatToChPower_SLFView,
            Spectrum_AdpatToChPower_SSSView,
            SweptDelta,
            SweptIntercept_AdaptToRxPower_SSSView,
            SweptIntercept_SLFView,
            SweptIntercept_SSSView,
            SwitchPowerOffsetSweep,
        }

        /// <summary>
        /// IntSrc1SingleM is 0, so a zeroed field selects it. Port1 is 34, not 0 or 1.
        /// </summary>
        public enum IMDToneSource
        {
            IntSrc1SingleM,
            SrcPort1,
            IntSrc2SingleF,
            ExtSource1,
            Source1_Src1,
            Dual2S3M4MTone2,
            Dual2S4M3MTone2,
            ExtSrc1,
            Source2_Src1,
            DualAMIntSrc2LeftF,
            DualAMIntSrc2RightF,
            ExtSrc1Port1,
            ExternalSrc,
            IntSource4,
            Single3M4MTone2,
            Source1_Src2,
            Source1_Src3,
            Source1_Src4,
            Source2_Src2,
            Src2,
            Src2Port4,
            SrcPort2,
            SrcPort4,
            ExtSource2,
            ExtSource3,
            ExtSource4,
            ExtSrc2,
            ExtSrc3,
            ExtSrc4,
            IMPort_1_Mixer_1,
            IMPort_2_Mixer_1,
            IMPort_3_Mixer_1,
            IMPort_4_Mixer_1,
            IntSource1,
            Port1,
            Port2_8753_Option031,
            Source2_Src3,
            Source2_Src4,
            intL,
            ExtSrc1Port2,
            ExtSrc2Port1,
            ExtSrc2Port2,
            ExtSrc3Port1,
            ExtSrc3Port2,
            ExtSrc4Port1,
            ExtSrc4Port2,
            Fundamental_Drive_Source1,
            Fundamental_Drive_Source1_AM_CP,
            Fundamental_Drive_Source1_CP,
            Fundamental_Drive_Source2,
            Fundamental_Drive_Source2_AM_CP,
            Fundamental_Drive_Source2_CP,
            IM3_High_Tone,
            IM3_Low_Tone,
            IM5_High_Tone,
            IM5_Low_Tone,
            IMPort_1_Mixer_2,
            IMPort_2_Mixer_2,
            IMPort_3_Mixer_2,
            IMPort_4_Mixer_2,
            IntSource5,
            IntSource8,
            Port3,
            RF,
            Single3M4MTone1,
            Source1_ModBB1,
            Source1_ModBB2,
            Source1_ModBB3,
            Source1_ModBB4,
            Source1_Port2_Pwr14,
            Source1_Port2_Pwr50,
            Source2_Port2_Pwr14,
            Source2_Port2_Pwr50,
            Source3_Port2_Pwr14,
            Source3_Port2_Pwr50,
            Source4_Port2_Pwr14,
            Source4_Port2_Pwr50,
            Src2Port2,
            Src2Port3,
            SrcPort3,
            Tone1_NA4405_Bypassed,
            embL,
            CM_IF_Bandwidth,
            ComR,
            None,
            PowerSplitter,
            embLCondor,
            intH,
        }

        /// <summary>
        /// The seventeen indices take 0 to 16 in declared order. MainTone is 16, so an array
        /// indexed by this enum needs seventeen slots.
        /// </summary>
        public enum IMDTonesFreqIdx
        {
            IMDHigherRefTone_F2,
            IMDLowerRefTone_F1,
            IMDHigherIMGain3_2F1_F2,
            IMDLowerIMGain3_2F2_F1,
            IMDHigherIMGain5_3F1_F2,
            IMDHigherSideBand_F1_F2,
            IMDLowerIMGain5_3F2_F1,
            IMDLowerSideBand_F2_F1,
            IMDHigherIMGain7_4F1_F2,
            IMDLowerIMGain7_4F2_F1,
            IMDHigherIMGain9_5F1_F2,
            IMDLowerIMGain9_5F2_F1,
            CF_P_Delta,
            NDBW2_IMDTONESFREQ_INDEX,
            NONE_IMDTONESFREQ_INDEX,
            IntOrder_minus4,
            MainTone,
        }

        public enum IMDViewDigitalFilterStatus
        {
            DONE,
            ERROR,
            SLIDER_MOVED,
        }

        /// <summary>
        /// Port1 is 0 and AuxMod 1, so Port2 to Port4 are 2 to 4. Only those three equal their port
        /// number.
        /// </summary>
        public enum IMDViewNormalizationDrivingPort
        {
            Port1,
            AuxMod,
            Port2,
            Port3,
            Port4,
        }

        public enum ImpedanceMode
        {
            Differential,
            Common,
            Difference,
            GammasOnly,
            DIFFERENTIAL = Differential,
            COMMON = Common,
        }

        /// <summary>
        /// Config12_34 to Config14_23 are 0 to 2. Configuration2_1324 (8), Configuration3_1423 (9)
        /// and Normal_1234 (10) are separate values, not aliases.
        /// </summary>
        public enum ImpedancePortConfiguration
        {
            Config12_34,
            Config13_24,
            Config14_23,
            THREE_PORT_LEFT_EXTERNAL,
            UNKNOWN,
            NA,
            THREE_PORT_BOTH_EXTERNAL,
            THREE_PORT_RIGHT_EXTERNAL,
            Configuration2_1324,
            Configuration3_1423,
            Normal_1234,
        }

        /// <summary>
        /// Port pairs of the impedance transformation of a 4-port instrument, in order (PAIR_1_2 ..
        /// PAIR_3_4 are walked as one contiguous range). Pair1 .. Pair6 name them by configuration:
        /// 12_34 has Pair1 (1-2) and Pair2 (3-4), 13_24 Pair3 (1-3) and Pair4 (2-4), 14_23 Pair5
        /// (1-4) and Pair6 (2-3).
        /// </summary>
        public enum ImpedancePortPair
        {
            PAIR_1_2,
            PAIR_1_3,
            PAIR_1_4,
            PAIR_2_3,
            PAIR_2_4,
            PAIR_3_4,
            /// <summary>
            /// NA is 6, right after PAIR_3_4 (5). A loop from PAIR_1_2 up to and including PAIR_3_4
            /// covers six pairs and stops before NA.
            /// </summary>
            NA,
            /// <summary>
            /// PORT12 and Pair1 alias PAIR_1_2 (0). Pair1 to Pair6 are not in value order: their
            /// values are 0, 5, 1, 4, 2 and 3.
            /// </summary>
            PORT12 = PAIR_1_2,
            Pair1 = PAIR_1_2,
            Pair2 = PAIR_3_4,
            Pair3 = PAIR_1_3,
            Pair4 = PAIR_2_4,
            Pair5 = PAIR_1_4,
            Pair6 = PAIR_2_3,
        }

        public enum ImpedanceTransformationSelectByType
        {
        }

        public enum InstrumentTypeEnum
        {
            REX,
        }

        /// <summary>
        /// Internal is 0 and EXTERNAL 3. External and ExtSrc alias 3, and INTERNAL and IntSrc alias
        /// 0. InternalSource (2) is separate.
        /// </summary>
        public enum IntExtSrcTypeEnum
        {
            Internal,
            FourPortTest,
            InternalSource,
            EXTERNAL,
            NonTwoPortTest,
            TwoPortTest,
            External = EXTERNAL,
            INTERNAL = Internal,
            ExtSrc = EXTERNAL,
            IntSrc = Internal,
        }

        /// <summary>
        /// OFF is 0, Inactive 3, IntSrcStateOn 4, IntSrcStateOff 11 and NONE 12. Those on and off
        /// spellings are distinct values.
        /// </summary>
        public enum IntSrcStateEnum
        {
            OFF,
            Active,
            ON,
            Inactive,
            IntSrcStateOn,
            SourceClosed,
            Automatic,
            ON_CD,
            Auto,
            Failed,
            IntSrcDisabled,
            IntSrcStateOff,
            NONE,
            NaReqdSettingState,
            SrcOn,
            Independent,
            /// <summary>
            /// None aliases NONE (12) and On aliases ON (2). Neither is IntSrcStateOn (4).
            /// </summary>
            None = NONE,
            On = ON,
        }

        /// <summary>
        /// stream is 0, pause 1, stop 2 and start 3, so a zeroed field reads as stream.
        /// </summary>
        public enum InternalBufferCollectionStatusType
        {
            stream,
            pause,
            stop,
            start,
            CONTINUOUS_COLLECTION,
            NONE_COLLECTION,
        }

        public enum InternalBufferDataType
        {
            Complex,
            Corrected,
            ri,
            DataMem,
            Raw,
            real,
        }

        public enum IntraTraceDataUsageTypeEquationEditorEnum
        {
            CurrentTrace,
            DataOnly,
            Memory,
        }

        public enum KrakPersonality
        {
            Kraken,
            Kraken_TG_A,
        }

        public enum LPCTableType
        {
            Amplitude,
            Frequency,
        }

        public enum LRXBandDeviceType
        {
            LINEAR,
            DevX,
            DevY,
            MTSPLIT,
        }

        /// <summary>
        /// The four breakpoints between five LRX bands, in frequency order (slots 0 to 3).
        /// </summary>
        public enum LRXBreakPointBand
        {
            LOWBREAK1,
            LOWBREAK2,
            HIGHBREAK1,
            HIGHBREAK2,
            /// <summary>
            /// BP1 to BP4, One to Four and bp1_2 to bp4_5 each map to 0 to 3 in the same order.
            /// bp2_3, for example, is 1, the second breakpoint.
            /// </summary>
            BP1 = LOWBREAK1, BP2 = LOWBREAK2, BP3 = HIGHBREAK1, BP4 = HIGHBREAK2,
            One = LOWBREAK1, Two = LOWBREAK2, Three = HIGHBREAK1, Four = HIGHBREAK2,
            bp1_2 = LOWBREAK1, bp2_3 = LOWBREAK2, bp3_4 = HIGHBREAK1, bp4_5 = HIGHBREAK2,
        }

        /// <summary>
        /// The sixteen base members take 0 to 15, from Delay to RelativeDelay. Length (1),
        /// PhysicalLength (2) and LineLength (3) are separate values.
        /// </summary>
        public enum LRXLineRepresentation
        {
            Delay,
            Length,
            PhysicalLength,
            LineLength,
            LineLengthPhy,
            UnNormalizedPhyLength,
            PHYLENGTH,
            Attenuation,
            EFFECTIVE_LENGTH,
            Physical,
            effLength,
            Angle,
            Effective,
            En,
            Equivalent_Delay,
            RelativeDelay,
            /// <summary>
            /// These alias lines add no values. LENGTH and length are 1, DELAY and delay 0,
            /// PHYSICAL_LENGTH and Physical_Length 2, and Effective_Length and EffectiveLength 8.
            /// </summary>
            LENGTH = Length,
            length = Length,
            DELAY = Delay,
            delay = Delay,
            Effective_Length = EFFECTIVE_LENGTH,
            PHYSICAL_LENGTH = PhysicalLength,
            Physical_Length = PhysicalLength,
            EffectiveLength = EFFECTIVE_LENGTH,
            /// <summary>
            /// Line is pinned to 16, one past RelativeDelay (15), which is the same value position
            /// would give.
            /// </summary>
            Line = 16,
        }

        /// <summary>
        /// Straight is 0 and is aliased by STANDARD, so a zeroed field selects no swap.
        /// </summary>
        public enum LRXmTRLSwapCalPorts
        {
            Straight,
            AllPortsA,
            AllPortsB,
            SwapPortsA,
            CalASwap,
            CalBSwap,
            swapFirstAllPorts,
            swapSecondAllPorts,
            STANDARD = Straight,
        }

        /// <summary>
        /// The values follow declared order: LINE1 is 1, One 4, Ten 5 and Three 6. The number in a
        /// name cannot be taken from the value.
        /// </summary>
        public enum LineNum
        {
            NumLinesPerMTRLPerPath,
            LINE1,
            NUM_DETERMINATION_LINES,
            MAX_LINES,
            One,
            Ten,
            Three,
            LINE_1 = LINE1,
        }

        public enum LineSelection
        {
            LineAdapterLine,
            Custom,
            ThroughS2P,
        }

        public enum MSSSShortNum
        {
        }

        /// <summary>
        /// OFF (0) and NONE (7) are separate values, as are HIGH_GAIN (1) and High (9). Only Off
        /// aliases OFF.
        /// </summary>
        public enum ManualGainRangingEnum
        {
            OFF,
            HIGH_GAIN,
            LNA,
            LNA_ATT1,
            LNA_ATT1_BUFFAMP,
            LOW_GAIN,
            MED_GAIN,
            NONE,
            AGR_0_DB,
            High,
            Low,
            Medium,
            Off = OFF,
        }

        /// <summary>
        /// Custom is 0 and TopRight 11, so the explicit Top = 12 and Bottom = 13 continue the
        /// sequence without a gap.
        /// </summary>
        public enum MarkerLocation
        {
            Custom,
            UpperLeft,
            UpperRight,
            BottomLeft,
            BottomRight,
            LowerLeft,
            LowerRight,
            Off,
            TopLeft,
            DisplayOff,
            EyeStatCustom,
            TopRight,
            Top = 12,
            Bottom = 13,
        }

        public enum MeasTranslationEnum
        {
        }

        public enum MeasTypesEnum
        {
        }

        public enum MeasurementEnum
        {
            MEAS_MAX_NUM_OF_TRACES,
        }

        public enum MeasurementResponseEnum
        {
            Transmission,
        }

        public enum MemoryTraceEnum
        {
            // One memory slot a value from 0 (kMem1 = MemoryTrace1 = Memory1 = Mem1 = MEM1): the memory
            // collection indexes its list by the value, the trace memory setup holds kMem1 up to kNumMemories.
            kMem1,
            kMem2,
            kMem3,
            kMem4,
            kMem5,
            kMem6,
            kMem7,
            kMem8,
            kMem9,
            kMem10,
            kMem11,
            kMem12,
            kMem13,
            kMem14,
            kMem15,
            kMem16,
            /// <summary>
            /// kNumMemories is 16, one past kMem16 (15). A loop from kMem1 while below kNumMemories
            /// visits the sixteen slots 0 to 15.
            /// </summary>
            kNumMemories,
            /// <summary>
            /// MemoryTrace1 to MemoryTrace20 take 0 to 19. MemoryTrace17 to MemoryTrace20 reach 16
            /// to 19, so MemoryTrace17 has the same value as kNumMemories.
            /// </summary>
            MemoryTrace1 = 0,
            MemoryTrace2 = 1,
            MemoryTrace3 = 2,
            MemoryTrace4 = 3,
            MemoryTrace5 = 4,
            MemoryTrace6 = 5,
            MemoryTrace7 = 6,
            MemoryTrace8 = 7,
            MemoryTrace9 = 8,
            MemoryTrace10 = 9,
            MemoryTrace11 = 10,
            MemoryTrace12 = 11,
            MemoryTrace13 = 12,
            MemoryTrace14 = 13,
            MemoryTrace15 = 14,
            MemoryTrace16 = 15,
            MemoryTrace17 = 16,
            MemoryTrace18 = 17,
            MemoryTrace19 = 18,
            MemoryTrace20 = 19,
            Memory1 = 0,
            Memory2 = 1,
            Memory3 = 2,
            Memory4 = 3,
            Memory5 = 4,
            Memory6 = 5,
            Memory7 = 6,
            Memory8 = 7,
            Memory9 = 8,
            Memory10 = 9,
            Memory11 = 10,
            Memory12 = 11,
            Memory13 = 12,
            Memory14 = 13,
            Memory15 = 14,
            Memory16 = 15,
            Memory17 = 16,
            Memory18 = 17,
            Memory19 = 18,
            Memory20 = 19,
            Mem1 = 0,
            Mem2 = 1,
            Mem3 = 2,
            Mem4 = 3,
            Mem5 = 4,
            Mem6 = 5,
            Mem7 = 6,
            Mem8 = 7,
            Mem9 = 8,
            Mem10 = 9,
            Mem11 = 10,
            Mem12 = 11,
            Mem13 = 12,
            Mem14 = 13,
            Mem15 = 14,
            Mem16 = 15,
            Mem17 = 16,
            Mem18 = 17,
            Mem19 = 18,
            Mem20 = 19,
            /// <summary>
            /// MEM1 aliases kMem1 (0). The memory1 to memory20 lines alias Memory1 to Memory20 and
            /// give 0 to 19.
            /// </summary>
            MEM1 = kMem1,
            memory1 = Memory1,
            memory2 = Memory2,
            memory3 = Memory3,
            memory4 = Memory4,
            memory5 = Memory5,
            memory6 = Memory6,
            memory7 = Memory7,
            memory8 = Memory8,
            memory9 = Memory9,
            memory10 = Memory10,
            memory11 = Memory11,
            memory12 = Memory12,
            memory13 = Memory13,
            memory14 = Memory14,
            memory15 = Memory15,
            memory16 = Memory16,
            memory17 = Memory17,
            memory18 = Memory18,
            memory19 = Memory19,
            memory20 = Memory20,
            /// <summary>
            /// Current is pinned to 20, one past the last twenty-slot name (19). None then takes 21
            /// by position.
            /// </summary>
            Current = 20,
            None,
        }

        public enum MenuEnum
        {
        }

        /// <summary>
        /// The value is the position, not the digit in the name: User_Kit1Id is 0 and User_Kit8Id
        /// is 1.
        /// </summary>
        public enum MicrostripKitId
        {
            User_Kit1Id,
            User_Kit8Id,
        }

        public enum MiddleTierConstants
        {
            eMTcOne,
        }

        public enum MismatchLevelEnum
        {
            MATCH,
            MISMATCH,
            MISSING,
            PARTIAL_MATCH,
            PARTIAL_MISSING,
        }

        public enum MixedModePattern
        {
            DifferentialDifferential,
            CommonCommon,
            CommonDifferential,
            DifferentialCommon,
            MM_TTTR,
        }

        public enum MixerCalPowerSettingType
        {
            Attenuator,
            SrcCondorBreak,
            SrcPower,
        }

        /// <summary>
        /// FORWARD to NormalBB take 0 to 6 in order, not single bits, so default is FORWARD, and
        /// OR-ing two members gives another member's value.
        /// </summary>
        public enum MixerCalibrationMask
        {
            FORWARD,
            CplDivCombRF,
            FORWARD_AND_2ND_HARMONIC,
            Full,
            NormalCombRF,
            SWEPT_LO,
            NormalBB,
        }

        /// <summary>
        /// One (6), Config1 (8), Config3 (20), Configuration1 (21) and Config2 (36) are separate
        /// values, each given by its position in the list.
        /// </summary>
        public enum MixerConfigurationSel
        {
            NO_GROUPING,
            Config1FreqSweep,
            Config1PwrSweep,
            Config2FreqSweep,
            Config2PwrSweep,
            Config3FreqSweep,
            One,
            PowerSweep2,
            Config1,
            Config1_FrequencySweep,
            Config1_PowerSweep,
            Config2_FrequencySweep,
            Config2_PowerSweep,
            Config3_FrequencySweep,
            DoubleConversion_LoSource,
            DoubleConversion_NoLoSource,
            NoFrequencyConversion_ReceiverLoSource,
            NoFrequencyConversion_SourceLoSource,
            RF,
            SingleConversion_LoSource,
            Config3,
            Configuration1,
            Configuration2,
            Configuration3,
            Configuration4,
            Configuration5,
            DevUnderTestNotConvertedOneTunedSrc,
            FullyLeveledCompressionSweep,
            IF,
            IF_Source,
            LO,
            LoIfIsolSweep,
            PartiallyLeveledSweep,
            PowerSweep1,
            RF_Source,
            Config1Pwr,
            Config2,
            Config2Pwr,
            DevUnderTestConvertedOneTunedSrc,
            DevUnderTestConvertedTwoTunedSrc,
            DevUnderTestNotConvertedThreeTunedSrc,
            DevUnderTestNotConvertedTwoTunedSrc,
            VECTOR_TEST_SET_SP6T,
        }

        public enum MixerConversion
        {
            DOWNMINUS,
            DOWNPLUS,
            MIXERCONVERSION_DOWNCONVERT,
            MIXERCONVERSION_UPCONVERT,
            MIXERCONVERSION_VTJUNCTIONFREQ_OFFSET,
            UPMINUS,
            Conversion1,
            Conversion_1_LOx1_IFx1_RF,
            IF_Plus_LO,
            RFPLUSLOILOWSIDE,
            Conversion2,
            Conversion_2_LOx1_IFx1_RF,
            Conversion_3_LOx1_IFx1_RF,
            Conversion_TwoStep,
            LOMINUSRFILOWSIDE,
            LO_Minus_IF,
            RFMINUSLOILOWSIDE,
            RF_Minus_LO,
            None,
            UP,
            Upconvert,
        }

        public enum MixerConversionCalDirection
        {
            MixerConv_Forward,
            MixerConv_Reverse,
            INTERNAL_CONVERSION,
            UNDEFINED,
            EXTERNAL_CONVERSION,
            DownconversionIsLoaded,
            RfToIf,
            Unknown,
            UpconversionIsLoaded,
        }

        /// <summary>
        /// Fourteen members take 0 to 13, and Normal is pinned to 14, the next value in the
        /// sequence.
        /// </summary>
        public enum MixerDutType
        {
            Input,
            Output,
            Lo,
            MixerDut_Input,
            MixerDut_Output,
            UPCNVT,
            DUT_DOWNCONV,
            DUT_UPCONV,
            LoInMixer,
            MixerDut_LO,
            DOWNCNVT,
            Rfin,
            DUT_AMPLIFIER,
            Unknown,
            Normal = 14,
        }

        public enum MixerGainType
        {
            MIXERTYPE_NORMAL,
            LO,
            UP,
            MIXERTYPE_RECIPROCITY,
        }

        public enum MixerMatchCalType
        {
            Mixer_Gain_IF,
            Mixer_Gain_LO,
            TransAndRecievePortMatch,
            ConversionLoss,
            ConversionMatch,
        }

        /// <summary>
        /// The trace name of each mixer measurement, indexed by MixerMeasurementEnum's value: the
        /// measurement's (first declared) name.
        /// </summary>
        public static readonly string[] MixerMeasurementName = NamesByValue(typeof(MixerMeasurementEnum));

        /// <summary>
        /// Builds a table from each value of an enum to one member name, for MixerMeasurementName.
        /// The enum's underlying type must be int, and every value must be zero or more. Slots for
        /// values that no member carries end up as empty strings.
        /// </summary>
        private static string[] NamesByValue(System.Type enumType)
        {
            // count ends as the largest value plus one: for MixerMeasurementEnum, whose values run
            // 0 to 108, it is 109. An enum with no members leaves 0 and returns an empty array.
            int count = 0;
            foreach (object v in System.Enum.GetValues(enumType))
                count = System.Math.Max(count, (int)v + 1);
            string[] names = new string[count];
            // Enum members are public static fields, so these flags select exactly them and skip
            // the instance field value__ that every enum carries.
            foreach (System.Reflection.FieldInfo field in enumType.GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static))
            {
                // GetValue(null) reads the static field and returns the boxed enum value, which
                // the cast unboxes to int as above.
                int value = (int)field.GetValue(null);
                // The null check keeps the first name met for each value. When INPUT_MATCH (44)
                // and its alias InputMatch both come up, the later one does not replace the
                // earlier.
                if (names[value] == null)
                    names[value] = field.Name;
            }
            // Slots no member filled are still null and become empty strings here, so no slot is
            // null. MixerMeasurementEnum has no gaps, so this step changes nothing for it.
            for (int i = 0; i < count; i++)
                if (names[i] == null)
                    names[i] = "";
            return names;
        }

        /// <summary>
        /// 109 members run from CONVERSION_GAIN (0) to RfLeakage (108), then three aliases follow.
        /// Inserting a member shifts the value of each later one: the name table rebuilds itself,
        /// but a stored number would then mean a different member.
        /// </summary>
        public enum MixerMeasurementEnum
        {
            CONVERSION_GAIN,
            ConvGnRij,
            IF_LO_ISOLATION,
            IF_RF_ISOLATION,
            INPUT_COMPRESSION_RF,
            INPUT_RETURN_LOSS_LO,
            INPUT_RETURN_LOSS_RF,
            LO_IF_ISOLATION,
            LO_RF_ISOLATION,
            MagRfX,
            NF,
            OUTPUT_RETURN_LOSS_IF,
            RF_IF_ISOLATION,
            RF_LO_ISOLATION,
            CrGndOX,
            CrLoLeak,
            CrLoY,
            MeasIndex_FwIPOint,
            MeasIndex_InputMatch,
            PwrGndOX,
            PwrLoInLoY,
            ZinLO,
            LoLeakRfIn,
            MeasIndex_InputImpedance,
            MeasIndex_OutputImpedance,
            MeasIndex_ReverConversionGainLoss,
            MixerCompressionPoutVsPinMeas,
            MixerConversionGainLossSweptLOMeas,
            SaGndOX,
            LOMatch,
            MeasIndex_FwConversionGainLoss,
            MeasIndex_LoPowerToIFLeakage,
            MeasIndex_LoPowerToRFLeakage,
            MeasIndex_OutputMatch,
            MeasIndex_ReversIsolationConfigOuputToInputMatch,
            COMPRESSION_POUT_VS_PIN,
            CONVERSION_SWEPT_LO,
            CONV_FORWARD,
            CONV_REVERSE,
            CalibratedLoss,
            Compression,
            Conversion,
            FOM,
            IFOutputToMixerIFInputIsolation,
            INPUT_MATCH,
            ISOLATION,
            ISOLATION_LO_TO_INPUT,
            ISOLATION_LO_TO_OUTPUT,
            ISOLATION_OUTPUT_TO_INPUT,
            InpMatch,
            InputLOToIFOutputConversionGainLoss,
            InputLOToIFOutputConversionGainLossForSweptLo,
            InputLOToMixerOutputIsolation,
            InputSweep,
            Isol_InpToOutp,
            LOPortTracking,
            LOToMixerInputIsolation,
            LOToMixerOutputIsolation,
            MeasIndex_Isolation,
            MixerConversionGainLossFormdMeas,
            MixerConversionGainLossReverseMeas,
            MixerInputMatchMeas,
            MixerInputToMixerOutputConversionGainLoss,
            MixerInputToMixerOutputConversionGainLossForSweptRF,
            MixerIsolationInputToOutMeas,
            MixerIsolationLOToInputMeas,
            MixerIsolationLOToOutputMeas,
            MixerIsolationOutputToInputMeas,
            MixerLOMatchMeas,
            MixerMeasurement_A1fIfRfLo,
            MixerMeasurement_A1fRFLo,
            MixerMeasurement_A2B1fRF_A2USBfLo_A2LSBfLo,
            MixerMeasurement_A2fLo,
            MixerMeasurement_B2B1fRF_B2USBfLo_B2LSBfLo,
            MixerMeasurement_B2fIfLo,
            MixerMeasurement_B2fRFLo,
            MixerMeasurement_Phase,
            MixerMeasurement_Ratio_A1fRFLo_A2fLo,
            MixerMeasurement_Ratio_B2fIfRf_B1fRF,
            MixerMeasurement_Ratio_B2fRFLo_A2fLo,
            MixerOutputMatchMeas,
            OUTPUT_MATCH,
            OutputSweep,
            PowerLinearity,
            PowerSplitterMagnitude,
            PowerSplitterMagnitudeAndRatio,
            PowerSplitterRatio,
            RFOutToIFOutLO1Leakage,
            RelativePhaseCal,
            Compression_SweptRF,
            ConvGainLoss_InpToOutp,
            ConvGainLoss_OutpToInp,
            ConvGainLoss_SweptLO,
            ConversionCal,
            ConversionLoss,
            FrequencyResponse,
            Gain,
            Group_Delay,
            HarmonicFrequency,
            IfLeakage,
            InputReturnLoss,
            Isol_LOToInp,
            Isol_LOToOutp,
            Isol_OutpToInp,
            LOFeedthrough,
            LO_Bleed,
            OutpMatch,
            OutputPower,
            RfLeakage,
            /// <summary>
            /// InputMatch aliases INPUT_MATCH (44), LO_MATCH aliases LOMatch (29) and OutputMatch
            /// aliases OUTPUT_MATCH (81). None adds a slot to the name table.
            /// </summary>
            InputMatch = INPUT_MATCH,
            LO_MATCH = LOMatch,
            OutputMatch = OUTPUT_MATCH,
        }

        /// <summary>
        /// Config1 to Config5 take 0 to 7 by position, with the DualSource variants between them.
        /// </summary>
        public enum MixerMeasurementMask
        {
            Config1,
            Config1DualSource,
            Config2,
            Config2DualSource,
            Config3,
            Config3DualSource,
            Config4,
            Config5,
            // one bit per mixer measurement (receiver and frequency), as the wizard ORs them together
            MixerMeasurementMask_A1fRFLo = 0x100,
            MixerMeasurementMask_Phase = 0x200,
            MixerMeasurementMask_Ratio_B2fRFLo_A2fLo = 0x400,
            MixerMeasurementMask_Ratio_B2fIfRf_B1fRF = 0x800,
            MixerMeasurementMask_A2B1fRF_A2USBfLo_A2LSBfLo = 0x1000,
            MixerMeasurementMask_B2fRFLo = 0x2000,
            MixerMeasurementMask_B2B1fRF_B2USBfLo_B2LSBfLo = 0x4000,
            MixerMeasurementMask_A2fLo = 0x8000,
            MixerMeasurementMask_B2fIfLo = 0x10000,
            MixerMeasurementMask_A1fIfRfLo = 0x20000,
            MixerMeasurementMask_Ratio_A1fRFLo_A2fLo = 0x40000,
        }

        /// <summary>
        /// SweptMode is 0 and Swept 4, CW is 3, Auto 6 and MixerAuto 8. Those spellings are
        /// distinct values unless an alias line joins them.
        /// </summary>
        public enum MixerMode
        {
            SweptMode,
            Fixed,
            FixedMode,
            CW,
            Swept,
            MixerCw,
            Auto,
            Source,
            MixerAuto,
            AutoTrack,
            Mixer_Fixed,
            None,
            MixerSweep,
            LOsweptOnly,
            Mixer_Swept,
            SWEPT_HARMONIC,
            SWEPT_SSB,
            Single,
            AutoRange,
            CW_FREQ,
            Normal,
            SweepFreq,
            Tracking,
            /// <summary>
            /// SWEPT aliases Swept (4), AUTO aliases Auto (6), Mixer_Auto aliases MixerAuto (8), Cw
            /// aliases CW (3) and CW_Freq aliases CW_FREQ (19).
            /// </summary>
            SWEPT = Swept,
            AUTO = Auto,
            Mixer_Auto = MixerAuto,
            Cw = CW,
            CW_Freq = CW_FREQ,
        }

        /// <summary>
        /// None is 0 and Port1 to Port4 are 1 to 4, but Port5 is 22 and Port6 is 29, so only the
        /// first four values equal their port numbers.
        /// </summary>
        public enum MixerPortSelection
        {
            None,
            Port1,
            Port2,
            Port3,
            Port4,
            Source1,
            Source2,
            Unknown,
            TestSetPort2,
            TestSetPort1,
            PM_CAL,
            ExtSrc1,
            ExtSrc4,
            PM_0,
            PortC,
            SRC1_SRC3_HybExt,
            TestSetPort9,
            ExtSrc2,
            ExtSrc3,
            PM_1,
            PortE,
            SRC2_SRC4_HybExt,
            Port5,
            External,
            ExternalSource,
            ExternalSource2,
            Mixer_Port_7,
            SLP,
            UNUSED,
            Port6,
            b1input,
            b2input,
            B1,
            B2,
            LO2,
            PM_3,
            PR_1,
            PR_2,
            Port_SGPort2,
            SRC_Hybrid,
            ExtC,
            ExtD,
            ExternalSrc0,
            InputPort,
            PM_2,
            PortA,
            SRC_Port1,
            SRC_Port3,
            SRC_Port4,
            TestSetPort10,
            ExternalSrc1,
            ExternalSrc2,
            ExternalSrc3,
            Fixed,
            LO1,
            Port2_Src1,
            Port4_Src2,
            EXT1,
            ExtE,
            ExtF,
            INPORT1,
            INPORT2,
            OUTPORT5,
            OUTPORT6,
            PORT7,
            PORT8,
            PortB,
            PortI,
            SRC3_ExtSrc1,
            SRC_Port2,
            TestSetPort3,
            AC_MIXER_PORT1,
            AC_MIXER_PORT2,
            AC_MIXER_PORT4,
            DUT_SOURCE,
            EXT_SRC1_IN,
            OutputPort,
            PORT_ERROR,
            PortJ,
            R1,
            R2,
            SRC_ExtSrc1,
            SRC_ExtSrc4,
            TS_SRCExt,
            /// <summary>
            /// NONE is 0, EXTSRC1 11 and EXTSRC2 17. PORT1 to PORT6 repeat the values of Port1 to
            /// Port6.
            /// </summary>
            NONE = None,
            EXTSRC1 = ExtSrc1,
            EXTSRC2 = ExtSrc2,
            EXTSRC3 = ExtSrc3,
            EXTSRC4 = ExtSrc4,
            PORT1 = Port1,
            PORT2 = Port2,
            PORT3 = Port3,
            PORT4 = Port4,
            PORT5 = Port5,
            PORT6 = Port6,
        }

        public enum MixerRcvrCalSteps
        {
            Combine,
            PerformRcvrCalForRcvrFreq,
            PerformRcvrCalForDrivingPortFreq,
        }

        /// <summary>
        /// RF (0), RFSignal (2), RFFreq (13) and RFSrc (20) are four separate values. No member
        /// here is an alias.
        /// </summary>
        public enum MixerSignals
        {
            RF,
            IF,
            RFSignal,
            IFSignal,
            LOSignal,
            LO,
            LocalOscillatorIn,
            LOW_LO,
            RFDutFrequency,
            IFDutFrequency,
            IFRF,
            IFFreq,
            LOFreq,
            RFFreq,
            ExtSrc,
            HIGH,
            IFSrc,
            LO1,
            LOW,
            PORT1,
            RFSrc,
        }

        /// <summary>
        /// Several success-like members are distinct: GOOD is 1, Valid 2, MixerValidStatus_Success
        /// 3, SUCCESS 5, SetupOK 12 and ParametersOk 58. EQUATIONOUTOFRANGE is 0, so a zeroed
        /// status reads as an error.
        /// </summary>
        public enum MixerValidStatus
        {
            EQUATIONOUTOFRANGE,
            GOOD,
            Valid,
            MixerValidStatus_Success,
            MixerValidStatus_PwrSetupFailed,
            SUCCESS,
            ExceedRFSourceFrequencyRange,
            InvalidGeneral,
            LOOUTOFRANGE,
            LOPWROUTOFRANGE,
            MixerValidStatus_ExtrnalSrcCouldntBeSetup,
            OutOfRangeDataPoint,
            SetupOK,
            AUTO_FREQ_COUNT_EXCEED_LIMIT,
            AddOnoutsideSourceRange,
            CANNOTSOLVE,
            ConversionLossException,
            EXTSRC1_MISSING,
            EXTSRC2_MISSING,
            EXTSRC3_MISSING,
            EXTSRC4_MISSING,
            EXT_SRC_SETUP_ERROR,
            ExtSrc1NotPresent,
            ExtSrc2NotPresent,
            ExtSrc3NotPresent,
            ExtSrc4NotPresent,
            ExtSrcFailed,
            IFOUTOFRANGE,
            IFPWROUTOFRANGE,
            IF_FREQ_OUT_OF_RANGE,
            IF_POWER_OUT_OF_RANGE,
            IFfixedFreqOutOfRange,
            INVALID_2FIXED_FREQ_1_SWEPT_FREQ,
            InvalidDataPoints,
            InvalidSegmentedSweepType,
            InvalidXAxis,
            LONotSupported,
            LO_FREQ_OUT_OF_RANGE,
            LO_POWER_OUT_OF_RANGE,
            LofixedFreqOutOfRange,
            MaxAuto,
            MixerValidStatus_ExternalOutsidePowerExtremes,
            MixerValidStatus_ExternalSrc0IsOff,
            MixerValidStatus_ExternalSrc1IsOff,
            MixerValidStatus_ExternalSrc2IsOff,
            MixerValidStatus_ExternalSrc3IsOff,
            MixerValidStatus_IfPortInvalidForXAxis,
            MixerValidStatus_LoPortInvalidForXAxis,
            MixerValidStatus_MaxAutoModeReached,
            MixerValidStatus_PointsLessThanOne,
            MixerValidStatus_RFPortInvalidForXAxis,
            MixerValidStatus_TooMuchPoints,
            MixerValidStatus_TwoFixedAndOneSweepRequired,
            NOT_SUPPORTED,
            NUMPOINTS_LOW_LIMIT,
            NUMPOINTS_UPPER_LIMIT,
            OUTOFRANGE,
            PORT_SELECTION_INVALID,
            ParametersOk,
            PortConfigNotPermitted,
            PowerUnleveled,
            RFLessThanLO,
            RFOUTOFRANGE,
            RFPWROUTOFRANGE,
            RF_FREQ_OUT_OF_RANGE,
            RF_POWER_OUT_OF_RANGE,
            RFfixedFreqOutOfRange,
            RequiredAutoSelect,
            RequiredPortNotSetup,
            SUCCESS_RAW,
            TestSetIs100KHaltMixerSetup,
            TooFewSweeps,
            TooManyPoints,
            UNAVAIL,
            Unknown,
            W_OR_E_BAND_NOT_SUPPORTED_UPC,
            XAXIS_NOT_RF,
            datapoint0TooHigh,
            datapoint0TooLow,
            isSetup2FixedFreqAndOneSwept,
            xAxisError,
            /// <summary>
            /// VALID aliases Valid (2) and Success aliases SUCCESS (5). IFpwrOutOfRange,
            /// LopwrOutOfRange and RFpwrOutOfRange are 28, 9 and 63.
            /// </summary>
            VALID = Valid,
            Success = SUCCESS,
            IFpwrOutOfRange = IFPWROUTOFRANGE,
            LopwrOutOfRange = LOPWROUTOFRANGE,
            RFpwrOutOfRange = RFPWROUTOFRANGE,
        }

        public enum MobiusIndex
        {
            MOBIUS_ONE,
            MOBIUS_TWO,
        }

        public enum ModMMAlcCalSetupMode
        {
            Default,
            CW,
            Custom,
        }

        /// <summary>
        /// SSShort1 is 0 and SSShort2 1, but SSShort3 is 4, because Short and Open sit between
        /// them.
        /// </summary>
        public enum ModelEnum
        {
            SSShort1,
            SSShort2,
            Short,
            Open,
            SSShort3,
            Waveguide,
            Model_2a,
            Unassigned,
        }

        public enum ModularBBAlcEnum
        {
            Base,
            Bases,
            IF,
            RF,
            Invalid,
            Trasition,
        }

        /// <summary>
        /// ModularBB145 aliases ModularBB150 (1), so the two names cannot be told apart by value.
        /// </summary>
        public enum ModularBBModule
        {
            ModularBB125,
            ModularBB150,
            OneTwoFiveGHz,
            EightGHz,
            ModularBB220,
            ModularBBExtreme,
            ModularBB145 = ModularBB150,
        }

        /// <summary>
        /// None (21), Off (22) and Undefined (37) are three separate values, while the first
        /// member, Modular_050To150_BroadBand, is 0 and is the default.
        /// </summary>
        public enum ModularBand
        {
            Modular_050To150_BroadBand,
            Modular_050To150_Lowband,
            Modular_060To90,
            Modular_070To220_Lowband,
            Modular_075To115,
            Modular_080_086_200To220_BroadBand,
            Broadband080,
            Broadband084,
            Broadband086,
            Broadband110,
            Broadband200,
            Broadband220,
            Broadband330,
            Bw220E_Band,
            Bw220E_Band65,
            Bw220JER56,
            Bw220NotConfigured,
            Bw220W_Band75,
            EBand,
            Modular_080_086_200To175_BroadBand,
            Modular_080_086_200To175_Lowband,
            None,
            Off,
            BAND_208_MHz,
            BE_banda,
            BW_bandb,
            Bande,
            Bandf,
            Broadband150G,
            Broadband150GBanded,
            Broadband220G,
            Broadband220GBanded,
            Bw145,
            Bw220JER54,
            CE_bandc,
            CW_bandd,
            EBand199,
            Undefined,
            WBand,
            WBand199,
        }

        public enum ModularRcvrConfig
        {
            Broadband220,
            Broadband080,
            Broadband110,
            Broadband084,
            Broadband330,
            Broadband200,
            FOUR_PORT_VNA,
            OML,
            Broadband_54_145,
            EBand,
            Vdi,
            Broadband086,
            Broadband_54_175,
            Broadband_54_220,
            None,
            WBand,
            BroadbandTo125,
            BroadbandTo175,
            BroadbandTo220,
            AMPLITUDE_RCVR_ONLY,
            BroadbandTo145,
            BroadbandTo200,
            Config3R,
            GENERAL_PURPOSE_RCVR_ONLY4_PORT,
            GENERAL_PURPOSE_RCVR_ONLY5_PORT,
            LO_RCVR_ONLY,
            LO_RCVR_ONLY4_PORT,
            LO_RCVR_ONLY5_PORT,
            SCC_MERGE_RCVR,
            U456V,
            W356V,
            ActiveSplitterUpConversionBB,
            BB,
            Broadband,
            BroadbandTo110,
            BroadbandTo170,
            BroadbandTo250,
            BroadbandTo56,
            Config3,
            Config6,
            Config6R,
            Config7,
            Config7B,
            Config7R,
            DC1,
            DoubleDOwr,
            FULL_MODULAR,
            FourPortBB,
            IMDViewCondorCEBand,
            IMDViewQPhantomVH,
            IMDViewQPhantomVL,
            IMDViewQPhantomVM,
            IMDViewQPhantomWJF,
            Ka,
            MODULAR_RCVR_CONFIG_NO_MIXER,
            MODULAR_RCVR_CONFIG_WITH_BB_EXTERNAL_MIXER,
            MTMW_NLTL_Modular,
            MillimeterWave,
            ModularReceiver,
            OnePortBB_54_220,
            Single,
            Tribrid4511A,
            Tribrid4511B,
            TwoPortBB,
            U434V,
            UpConversionBB,
            WaveguideAbove110,
            mmOML,
            mmVDI,
            VDI = Vdi,
        }

        public enum MultiStandardDominantPath
        {
            Port1,
            DominantPath1,
            Path12_34,
            Path12_43,
            Path13_24,
            Path13_42,
            D2,
            Direct_Counterclockwise,
            Dominant222_ET31,
            ED3,
            ET32,
            Path14_23,
            Path14_32,
            Port2,
            Port3,
            Through1,
            Through2,
            D1,
            Direct_Clockwise,
            Dominant222_D,
            Dominant222_ET32,
            Dominant222_X12,
            Dominant222_X13,
            Dominant222_X21,
            EP1L,
            ET12,
            ET14,
            ET31,
            ET34,
            EX12,
            NA_PORTS_P1P3DOMINANT_112,
            NA_PORTS_P1P3DOMINANT_213,
            NA_PORTS_P1P4DOMINANT_212,
            NA_PORTS_P1P4DOMINANT_212TO121,
            NA_PORTS_P1P4DOMINANT_212_213,
            NA_PORTS_P1P4DOMINANT_213TO123,
            P1L,
            P234_P257_P317_P356,
            P234_P257_P346_P357,
            P235_P247_P367_P368,
            P236_P247_P257_P458,
            P237_P247_P257_P359,
            Port12,
            Port13,
            Port212,
            Ports13,
            Ports1342,
            Ports2431,
            Ports31,
            Ports42,
            S41,
            THROUGH14,
            THROUGH34,
            THROUGH41,
            THROUGH43,
            WAS12REFL34,
            WAS21REFL34,
        }

        public enum MultiStandardMeasureType
        {
            Line1,
            Line2,
            MeasureLine1,
            MeasureLine2,
            MeasureReflect,
            ReflectBStandard,
            Line,
            LineData,
            Reflect,
            ReflectData,
            Standard,
            Throughdata,
            Throughthru,
            ThruData,
        }

        /// <summary>
        /// TypeF (0) and F (7) differ, as do Step1D (15) and TypeD (19). Values here also differ
        /// from same-named members of PhaseLocalizedNtwkExtractionType.
        /// </summary>
        public enum MultiStandardNtwkExtractionType
        {
            TypeF,
            TypeG,
            TypeD2P,
            TypeD4P,
            Step1F,
            Step1FD,
            D4P,
            F,
            ForwardSwitchTerms,
            G,
            MstdDOption1,
            MstdFOption1,
            MstdGOption1,
            ReflectionMatched,
            ReverseSwitchTerms,
            Step1D,
            GII,
            LineShortF,
            LineShortG,
            TypeD,
            TypeDUFX,
        }

        public enum MultiStandardPortAssignment
        {
            CurrentFile,
            FirstFile,
            PortAssignmentABCD,
            Default,
        }

        /// <summary>
        /// CurrentFile is 0 in this enum and in MultiStandardPortAssignment, but FirstFile is 2
        /// here and 1 there.
        /// </summary>
        public enum NetworkExtractionPortAssignment
        {
            CurrentFile,
            DEFAULT,
            FirstFile,
            PORT_1_23_4,
            Select_PowerOn_From_Instrument,
            UseCurrentDominant,
            UseDefinedPorts,
            blank,
        }

        /// <summary>
        /// NumOfCalTypes has the value 5, its position. The members after it run from 6 to
        /// Undefined at 20.
        /// </summary>
        public enum NoiseFigureCalType
        {
            RevDiffRcvrCal,
            CombinedCal_2Port,
            CombinedCal_4Port,
            CorrelatedCal_2Port,
            NoiseSource4PortCal,
            NumOfCalTypes,
            SourceMatchCal_RetainExistingRcvrCalOffset,
            SourceMatchCal_SingleEndedDUT,
            SourceMatchCal_SingleEndedDUT2,
            SourceMatchCal_SwappingDUT,
            FwdCorrelatedCal,
            FwdDiffNoiseCal,
            FwdDiffRcvrCal,
            FwdDiffRecombCal,
            FwdNoiseCal,
            RevCorrelatedCal,
            RevDiffRecombCal,
            Reversed,
            NoiseSource2PortCal_2PortDUT,
            NoiseSource2PortCal_4PortDUT,
            Undefined,
        }

        /// <summary>
        /// FileDoesntExist is 0, so a zeroed result reads as an error. NFSuccess (3), NoError (4),
        /// NoiseFigureOk (8) and ValidFile (11) are separate values.
        /// </summary>
        public enum NoiseFigureErrorEnum
        {
            FileDoesntExist,
            FileDeleteOrMove,
            NFStartStopErr,
            NFSuccess,
            NoError,
            SnPAndSweep_NonOverlapping,
            AutoDeviceEmbColOutofRange,
            NFSelectFile,
            NoiseFigureOk,
            S3PFreqOutofRange,
            SnPAndSweep_PartialOverlap,
            ValidFile,
        }

        public enum NoiseFigureGainType
        {
            HighGain,
            User,
            AvailableGain,
            InsertionGain,
            Setup,
        }

        /// <summary>
        /// AvailableGain aliases AVAILABLE_GAIN (3) and InsertionGain aliases INSERTION_GAIN (4).
        /// NOISE_FIGURE is 5.
        /// </summary>
        public enum NoiseFigurePostProcessingEnum
        {
            NOISE_POWER,
            NoiseFigureGainCorrection,
            NoiseTemp_K,
            AVAILABLE_GAIN,
            INSERTION_GAIN,
            NOISE_FIGURE,
            NOISE_TEMP,
            NoisePower_dBc,
            NormalSmoothing,
            SourceSideNoiseFigureMagnitude,
            AvailableGain = AVAILABLE_GAIN,
            InsertionGain = INSERTION_GAIN,
        }

        public enum NoiseFigureResponseConfigurationEnum
        {
            DUT_ReceiverB2,
            B1,
            B2,
            DUT_ReceiverB1,
            CC1,
            CC4,
            InputB2OutputB1,
            COMM,
            DIFF,
            InputB1OutputB2,
            TransmissionReflection,
            CommonModeOnly,
            DifferentialModeOnly,
            COMMON,
            DUTSrcPort,
            GROUND,
            LOAD,
            MTTE_DEVMODE,
            NoiseFigure,
            RCVR_1_BOTH_RCVR,
            ReverseModeDUT,
            S21AndNF_S11,
            Source,
        }

        /// <summary>
        /// Port1 is 0 and Port2 is 1, zero-based, unlike DrivingPortNumberEnum, where Port1 is 1.
        /// </summary>
        public enum NonExtTestSetPortNumberEnum
        {
            Port1,
            Port2,
        }

        public enum NonMeasBasedStandardTypeEnum
        {
        }

        /// <summary>
        /// S1P (5), S1PFile (14) and USE_S1P_FILE (17) are separate values, so each one has to be
        /// handled where S1P input is accepted.
        /// </summary>
        public enum NtwkExtractionLineReflectType
        {
            Standard,
            CustomReflectStandard,
            XtraS1P,
            Line,
            MEASURED,
            S1P,
            S2PFile,
            Select,
            Single_Measured,
            Specified,
            UseTRLLine,
            CustomReflectS1P,
            FROM_FILE,
            OPEN,
            S1PFile,
            S2P,
            Transmission,
            USE_S1P_FILE,
        }

        public enum OOAmplitudeDefinition
        {
            Modulation,
            AmplitudeInWatts,
            OpticalPower,
        }

        public enum OOCharacterizationType
        {
            Raw,
            Unselected_Cal,
        }

        /// <summary>
        /// SHIFT_SHORT_1 (0) and OffsetShort1 (4) differ. The Offset_Short_n and eOffsetShortn
        /// lines alias OffsetShort1 to OffsetShort3, which are 4, 7 and 8.
        /// </summary>
        public enum OffsetShortType
        {
            SHIFT_SHORT_1,
            SHIFT_SHORT_2,
            Offset,
            Offset2,
            OffsetShort1,
            One,
            SHIFT_SHORT_3,
            OffsetShort2,
            OffsetShort3,
            Three,
            Two,
            Fixed,
            OffsetShortTypeNone,
            Short1,
            Short2,
            Short3,
            Offset_Short_1 = OffsetShort1,
            Offset_Short_2 = OffsetShort2,
            Offset_Short_3 = OffsetShort3,
            eOffsetShort1 = OffsetShort1,
            eOffsetShort2 = OffsetShort2,
            eOffsetShort3 = OffsetShort3,
        }

        public enum OpticalCalType
        {
            EOOEMeasurement,
            DirectModulated,
            EOOEO,
            Raw,
            Touchstone,
            Uncal,
            Unknown,
        }

        public enum OpticalMeasSetupType
        {
            UseCurrent,
            UseNew,
        }

        public enum OutputCombinerMeasurement
        {
            PAE_to_CxTerminatedPAE,
            Swapped,
            Unswapped,
            LoadPull,
            oc1ns,
        }

        /// <summary>
        /// S2P_File is 0 and is aliased by S2PFile, so a zeroed field selects the file option.
        /// </summary>
        public enum OutputRefPlaneDifType
        {
            S2P_File,
            Trans_Line,
            Set_To_Cal_Adaptors,
            S2PFile = S2P_File,
        }

        public enum PCSchedularState
        {
            IDLE,
            DONE,
            Executing,
        }

        public enum PatternLength
        {
            _127,
            _131071,
            _2047,
            _2097151,
            _31,
            _32767,
            _511,
            _524287,
            _8191,
        }

        /// <summary>
        /// Port12_34 (11) and use12_34 (45) are separate values despite naming the same ports.
        /// </summary>
        public enum PhaseLocalizedDominantPath
        {
            MediaI,
            Port12_43DominantPath,
            Port13_42DominantPath,
            Port14_32DominantPath,
            Port13_24DominantPath,
            PD_A,
            Pathwayone,
            Pathwayone3,
            Pathwayone3421,
            Pathwayone4231,
            Pathwaythree,
            Port12_34,
            Port12_43,
            Port13_24,
            Port13_42,
            Port14_23,
            Port14_32,
            Ports12,
            Ports13,
            Ports2413,
            Ports3412,
            PortsReverse13,
            PortsReverse2413,
            port1_twoport_12__port3_twoport_34,
            port2_twoport_12__port3_twoport_34,
            port2_twoport_34__port3_twoport_12,
            port3_twoport_12__port4_twoport_23,
            port3_twoport_14__port2_twoport_23,
            CROSSTALK,
            CROSSTALKSYM,
            ONLY_1423_DOMINANT,
            PD_D,
            PD_G,
            PD_H,
            Port14_23DominantPath,
            Port1Before2,
            Port1Before3,
            Port2Before1,
            Port3Before1,
            Port3Before2,
            THROUGH,
            THROUGHSYM,
            WAS_12_REFL34,
            WAS_21_REFL34,
            port1_twoport_14__port2_twoport_23,
            use12_34,
            use14_23,
            use34_12,
            useReverse12_34,
            useReverse14_23,
            useReverse34_12,
        }

        public enum PhaseLocalizedMeasurementType
        {
            Reflect,
            Thru,
            ThruNet,
            Both,
            ReflectStandards,
            ReflectFlushThru,
            Type1P,
            BothBranches,
            Reflection,
            ThruAndReflectTogether,
            ThruCal,
            Type2P,
            UseProvidedAdapter,
            UseThruTypeReflectStandards,
            blank,
            calREFLECT,
            calTHRU,
        }

        /// <summary>
        /// Step1D is 0 and Step1F 1 here, while TypeD is 14 and TypeF 15. These differ from
        /// MultiStandardNtwkExtractionType's values.
        /// </summary>
        public enum PhaseLocalizedNtwkExtractionType
        {
            Step1D,
            Step1F,
            DifferentialNetwork,
            PhaseLocalizedReflectionTypeG2,
            _NonLocalized_Reflect_Standard2_,
            MixedMode,
            NetworkExtraction2Network,
            NetworkExtraction4PortNetworkTwo4PortNetworks,
            NetworkExtractionFourPort2PortNetworks,
            PhaseLocalizedReflectionTypeF2,
            Step1FD,
            ForwardSwitchTerms,
            Reflection,
            ReverseSwitchTerms,
            TypeD,
            TypeF,
            PhaseLocalized10Term,
            PhaseLocalized12Term,
            PlocDOption1,
            PlocFOption1,
            PlocGOption1,
            Switched1Port,
            TypeFDot5,
            TypeG,
            SE,
            TYPE_4_QUAD_NTWK,
            ToSnP,
            ToStdFourSnP,
            ToStdSnP,
            UnSwitched,
            _NonLocalized_Reflect_Standard3_,
            OpenShortMatchSoft,
            PhaseLocalizedTypeD,
            PhaseLocalizedTypeF,
            Standard2x1,
            Step1FDCrossTalk,
            TypeGExtractor,
            TypeGWithCoupling,
        }

        public enum PhaseLocalizedReflectCtrlType
        {
            ACTIVE_DEVICE,
            Automatic,
            FULL_TWO_PORT,
            Manual,
            Normal,
            OPEN,
            Port,
            UseReflectOnLargerSide,
            aggressive,
        }

        public enum PhaseLocalizedReflectStandard
        {
            Reflect,
            Reflect2,
            Open,
            Reflect1,
            Ambiguous,
            Both,
            OpenShort,
            REFL_REFL_COMBINED,
            Short,
            TwoProbe,
            Use2SameReflectStandards,
            /// <summary>
            /// REFLECT aliases Reflect (0), so a zeroed field selects Reflect.
            /// </summary>
            REFLECT = Reflect,
        }

        public enum PhaseLocalizedStandard
        {
            /// <summary>
            /// None to Line take 0 to 9 by position, and DualReflect is pinned far above them.
            /// </summary>
            None,
            Thru,
            Reflect,
            Open,
            Short,
            MedLineAndMatch,
            Reflect2,
            Through,
            Unknown,
            Line,
            /// <summary>
            /// The second measurement of a dual-reflect extraction; the remote layer tests it as 9999.
            /// </summary>
            DualReflect = 9999,
        }

        /// <summary>
        /// No member is 0, so default(PointMultiplier) has no name and Enum.IsDefined returns false
        /// for it. FourPoint is 4 and ThirtyPoint 30.
        /// </summary>
        public enum PointMultiplier
        {
            FourPoint = 4,
            ThirtyPoint = 30,
        }

        public enum PoleEnum
        {
        }

        /// <summary>
        /// Port1 to Port3 are 0 to 2, zero-based, and the en lines are aliases.
        /// </summary>
        public enum PortNumberPlacement
        {
            Port1,
            Port2,
            Port3,
            enPort1 = Port1,
            enPort2 = Port2,
            enPort3 = Port3,
        }

        public enum PostProcessingBlockType
        {
            ClassicalSweepDecimation,
            DiffNoiseFigureCorr,
            DifferentialAmPm,
            EyeDiagram,
            IMDVIEWFILTERING,
            IMDView,
            IMDViewCalc,
            NoiseFigure,
            SecondaryMatchCorrection,
            TIMEDOMAIN,
            TMSMODE,
        }

        /// <summary>
        /// InvalidS2P is 0 and ValidS2P 5, so a zeroed result reads as invalid.
        /// </summary>
        public enum PowCalEmbErrorEnum
        {
            InvalidS2P,
            WrongCalFileRangeInNWExtraction,
            WrongRangeInNWExtraction,
            EmbPowCalWarning_ExtrapolateUsed,
            InsufficientData,
            ValidS2P,
        }

        /// <summary>
        /// LOG_MAGNITUDE_PHASE (1) and Log_Mag_and_Phase (3) differ, as do REAL_IMAG (6) and
        /// RealAndImag (7).
        /// </summary>
        public enum PowSweepFileFormat
        {
            PARAMETER,
            LOG_MAGNITUDE_PHASE,
            Lin_Mag_and_phase,
            Log_Mag_and_Phase,
            MAGNITUDE_PHASE,
            PowerOut_And_Phase,
            REAL_IMAG,
            RealAndImag,
        }

        public enum PowerCalRefPlane
        {
            MainPorts,
        }

        public enum PowerMeterSel
        {
            ELVADBndPowerMeter,
            ELVAGBndPowerMeter,
            PM_DBND_ELVA,
            PM_GBND_ELVA,
            PM_GPIB,
            PM_BB_ZV,
            PM_HF_GPIB,
        }

        /// <summary>
        /// FILE_LOAD_ERROR is 0, NO_ERROR 1 and Success 6, so a zeroed result reads as a load
        /// error.
        /// </summary>
        public enum PowerSweepEdeErrorEnum
        {
            FILE_LOAD_ERROR,
            NO_ERROR,
            ErrorLineFound,
            INVALID_LINE_ERROR,
            POWER_BEYOND_MIX_MAX_ERROR,
            POWER_NOT_MATCH_ERROR,
            Success,
            FILE_NOT_FOUND_ERROR,
            Fail,
            FileNotFound,
            FilePowerRangeNotCovered,
            FileReadError,
            INVALID_FILE_ERROR,
            InvalidFileSyntax,
            NO_DATA_LINE_ERROR,
            NoValidDataPoints,
        }

        /// <summary>
        /// A2 is 0 and A1 1, the reverse of the digits.
        /// </summary>
        public enum PulseAxType
        {
            A2,
            A1,
        }

        public enum PulseExt10MHzStatus
        {
            Lock,
            LossLock,
            NotInitialized,
            DoingCalibration,
            Finished,
            PreLock,
        }

        /// <summary>
        /// doublet (3), Dual (9) and Double (12) are three separate values. No member here is an
        /// alias.
        /// </summary>
        public enum PulseGeneratorMode
        {
            Single,
            SingleWide,
            TrueBurst,
            doublet,
            livePulse,
            quadruplet,
            singlet,
            triplet,
            Burst,
            Dual,
            Quad,
            Triple,
            Double,
            DoubleWide,
            QuadWide,
            Stagger_Double,
            Staggered,
            TripleWide,
        }

        public enum PulseGeneratorName
        {
            A,
            ONE,
            B1,
            B2,
            B3,
            PulseDn1,
            PulseDn2,
            PulseUp1,
            PulseUp2,
            PG1,
            Pulse_Generator_1,
            Pulse_Generator_2,
            Pulse_Generator_3,
            Pulse_Generator_4,
            PG4,
        }

        /// <summary>
        /// Off (2), NoPtByPtLeveling (7) and None (8) are distinct, and RealTimeCW is 0, the
        /// default.
        /// </summary>
        public enum PulseLevelingMode
        {
            RealTimeCW,
            PerPoint,
            Off,
            PerPointPulsed,
            PerSweep,
            PerSweepPulsed,
            PointByPoint,
            NoPtByPtLeveling,
            None,
            PtByPtLeveling,
            Sweep,
        }

        public enum PulseMeasurementParam
        {
            SIGNAL_A_START_DELAY,
            SIGNAL_A_STOP_DELAY,
            SIGNAL_A_WIDTH,
        }

        /// <summary>
        /// ContinuousPointInPulse is 0, PIP 1, P2P 10, PulseToPulse 12 and PointInPulse 20.
        /// Spellings that mean alike stay distinct unless aliased below.
        /// </summary>
        public enum PulseMode
        {
            ContinuousPointInPulse,
            PIP,
            Profile,
            ContinuousProfile,
            Loopback,
            CPIP,
            CProfile,
            CWPIP,
            CWProfiling,
            CWPAP,
            P2P,
            Profiling,
            PulseToPulse,
            Pulse_Profile,
            C,
            ContinuousProfiling,
            DIP,
            DOUBLE_PULSE,
            NORMAL,
            P,
            PointInPulse,
            RANGE_GATING,
            WIDE_PULSE,
            iD,
            CProfilePlus,
            CWIP,
            IntegratedExternal,
            IntegratedInternal,
            Off,
            PipDiffAMPhase,
            SyntheticExternal,
            SyntheticInternal,
            /// <summary>
            /// Point_In_Pulse aliases PointInPulse (20), Pulse_to_Pulse aliases PulseToPulse (12)
            /// and Pip aliases PIP (1).
            /// </summary>
            Point_In_Pulse = PointInPulse,
            Pulse_to_Pulse = PulseToPulse,
            Pip = PIP,
        }

        /// <summary>
        /// A1 (8), A (18), PulseReceiver_A1 (23) and REC_A (83) are separate values. No member here
        /// is an alias.
        /// </summary>
        public enum PulseReceiverType
        {
            ONEA_REFCHNL,
            ONEB_REFCHNL,
            TWOA_REFCHNL,
            TWOB_REFCHNL,
            FOURA_REFCHNL,
            FOURB_REFCHNL,
            THREEA_REFCHNL,
            THREEB_REFCHNL,
            A1,
            DA1,
            DA2,
            DB1,
            DB2,
            A2,
            ReflectionA,
            B2,
            B1,
            B,
            A,
            B2_ONLY,
            A5,
            A6,
            ExtPeakPower1,
            PulseReceiver_A1,
            PulseReceiver_B2,
            A1Over1,
            A1ReceiverStatistics,
            A1_ONLY,
            A2Over1,
            A2ReceiverStatistics,
            A2_ONLY,
            A3,
            A4,
            AT_received_B2,
            B1Over1,
            B1ReceiverStatistics,
            B1_AND_B2,
            B1_ONLY,
            B2Over1,
            B2ReceiverStatistics,
            B3,
            B4,
            C,
            D,
            DA3,
            DA4,
            DB3,
            DB4,
            ExtIPower1,
            ExtIPower2,
            ExtPeakPower2,
            PulseReceiver_A2,
            PulseReceiver_A3,
            PulseReceiver_A4,
            PulseReceiver_B1,
            PulseReceiver_B3,
            PulseReceiver_B4,
            R1,
            R2,
            R3,
            R4,
            ReceiverA,
            ReceiverB,
            ReceiverC,
            ReceiverD,
            ReceiverR1,
            ReceiverR2,
            ReceiverR3,
            ReceiverR4,
            TypeA_WideIF_OneTerminal,
            AT_received_B1,
            AT_received_B3,
            AT_received_B4,
            AllReceivers,
            B5,
            B6,
            Five,
            Four,
            NA_Received_A1,
            NA_Received_A2,
            NA_Received_A3,
            NA_Received_A4,
            One,
            REC_A,
            REC_B,
            REC_C,
            REC_D,
            REC_E,
            REC_F,
            REC_G,
            REC_H,
            Reference,
            SIGNAL_A,
            Start,
            Stop,
            Three,
            Two,
            WideIF_One_Terminal_Pair_A_Apply,
        }

        /// <summary>
        /// Internal is 0 and EXTERNAL 1. The lines after SoftTrigger alias these and CONTINUOUS
        /// (6), EXT_FALLING (7), EXT_RISING (8) and Video (12).
        /// </summary>
        public enum PulseSyncType
        {
            Internal,
            EXTERNAL,
            PRFDiv,
            EXT_TRIGGER,
            Synthesizer,
            ADP,
            CONTINUOUS,
            EXT_FALLING,
            EXT_RISING,
            N_A,
            RF,
            TrigMark,
            Video,
            ExternalIFDigitizerTrigger,
            ExternalModeControllerTrigger,
            InternalSystemSync,
            Manual,
            Outside,
            PRI,
            Pulsed,
            SoftTrigger,
            External = EXTERNAL,
            INTERNAL = Internal,
            Continuous = CONTINUOUS,
            EXT_Falling = EXT_FALLING,
            EXT_Rising = EXT_RISING,
            VIDEO = Video,
        }

        public enum PulseTimingReference
        {
            Sync,
        }

        /// <summary>
        /// SetupIsValid is 0, PULSE_VALID_NO_ERROR 3, Valid 7 and IsValid 11. A validity test has
        /// to name each one it accepts.
        /// </summary>
        public enum PulseValidStatus
        {
            SetupIsValid,
            PulseInfo1Invalid,
            InvalidPulseWidth,
            PULSE_VALID_NO_ERROR,
            PulseInfo2Invalid,
            MeasInfoInvalid,
            PulseInfo3Invalid,
            Valid,
            BurstInfoInvalid,
            ConfigAndValidWithWarning,
            InvalidMeasParams,
            IsValid,
            ModeInvalidForSysFreq,
            Never_Pulsed,
            PriMeasWidthInvalidForSysFreq,
            PulseInfo4Invalid,
            ALLINSPECWITHNOCOERCIONS,
            BadPulseState,
            InvalidBurstParameter,
            NumberOfPointsTooLarge,
            NumberOfPointsTooSmall,
            PRFSetToOutOfRange,
            PRISetToOutOfRange,
            PULSE_VALID_CHECK_ERRORS,
            PulseInfoInvalid,
            SetupNotSupported,
            SetupNotValidForLeveling,
            WidthResolution,
        }

        /// <summary>
        /// PRI_Adjusted is 0, so a zeroed status reads as that warning. The values are positions,
        /// not bits.
        /// </summary>
        public enum PulseWarningStatus
        {
            PRI_Adjusted,
            DesiredCaptureDurationChanged,
            StartDelayChanged,
            LargePRI,
            NegativeStartDelay,
        }

        public enum Quantity
        {
            Length,
            LineLoss,
        }

        /// <summary>
        /// The first four members take 0 to 3, and Enable is pinned to 4, the next value.
        /// </summary>
        public enum RFLevelDip
        {
            On,
            Off,
            OffForCwRetrace,
            TRM,
            Enable = 4,
        }

        public enum RecommendedStandardTypeEnum
        {
        }

        public enum RefPlaneSelectBy
        {
            OnePort,
            Port,
            TRACE,
            TwoPort,
        }

        public enum ReferencePlaneTerminatorType
        {
            ConjugateExtrapolation,
            General,
            ShortLoad,
            VectorNetworkAnalyzer,
            Open,
            Short,
        }

        /// <summary>
        /// Port1 is 1 and Port2 is 6. PORT1 and PORT2 alias them, and Both is 0.
        /// </summary>
        public enum ReflectPortToUse
        {
            Both,
            Port1,
            FIXED_REFLECT,
            PORT1_2,
            Port2,
            PortY,
            Reflect1andReflect2,
            UsePortXOnly,
            UsePortsXAndY,
            Use_5_3_2,
            ALL_PORTS,
            BothPorts,
            CentralFixture,
            PortX,
            Reflect1,
            Reflect2,
            UsePortYOnly,
            PORT1 = Port1,
            PORT2 = Port2,
        }

        public enum RemoteFastCWMode
        {
            allrichpri,
            ratiochpri,
            LARGE_BUFF_533_KHZ,
            Mode1,
            Mode2,
            SMALL_BUFF_533_KHZ,
        }

        /// <summary>
        /// ABSOLUT_VALUE is 0. margin aliases MARGIN (2) and off aliases OFF (3). RPV_OFF (4) is
        /// separate.
        /// </summary>
        public enum RippleValueEnum
        {
            ABSOLUT_VALUE,
            Hz,
            MARGIN,
            OFF,
            RPV_OFF,
            absolute,
            margin = MARGIN,
            off = OFF,
        }

        /// <summary>
        /// Mean (0) and MeanDetection (4) differ. Minimum (3), MinimumDetection (5) and Min (8) are
        /// three separate values.
        /// </summary>
        public enum SADetectionMode
        {
            Mean,
            Peak,
            RMS,
            Minimum,
            MeanDetection,
            MinimumDetection,
            PeakDetection,
            CLASSIC,
            Min,
            RMSDetection,
        }

        /// <summary>
        /// Classical (0) and CLASSIC (1) are separate values, and SADetectionMode has its own
        /// CLASSIC at 7.
        /// </summary>
        public enum SAMode
        {
            Classical,
            CLASSIC,
            VectorNumberAnalyzer,
            ClassicalDetection,
            REALTIME,
            Swept,
            VNALike,
        }

        public enum SAValidStatus
        {
            VALID,
            ERROR,
            OkNoChange,
        }

        public enum SAWarningStatus
        {
        }

        public enum SMCSetupType
        {
            FASTEST,
            Normal,
            ElectricallyLong,
            ADVANCED,
            DirectTestPort,
            DirectlyConnected,
        }

        public enum SOLTSwapCalPorts
        {
        }

        public enum SOLTSwapPortConfig
        {
            CalPort12,
            XXXX,
        }

        /// <summary>
        /// The value is the position, not the digit: User_SOLX1 is 0 and User_SOLX8 is 1.
        /// </summary>
        public enum SOLXID
        {
            User_SOLX1,
            User_SOLX8,
        }

        public enum SSLTId
        {
            S00ID,
            S77ID,
        }

        public enum SSLTWaveguideId
        {
            /// <summary>
            /// Waveguide_SSLT10 is 0 and Waveguide_SSLT3 is 1, by position.
            /// </summary>
            Waveguide_SSLT10,
            Waveguide_SSLT3,
        }

        public enum SSSTId
        {
            S000ID,
            S777ID,
        }

        /// <summary>
        /// RefValue (8) and ReferenceValue (10) differ, as do LowerRefValue (1) and
        /// LowerReferenceValue (3).
        /// </summary>
        public enum ScaleParam
        {
            LowerResolution,
            LowerRefValue,
            LowerReferenceLine,
            LowerReferenceValue,
            LowerScale,
            Pha_Offset,
            PhaseOffset,
            PhaseUnWrappingMode,
            RefValue,
            ReferenceLine,
            ReferenceValue,
            Resolution,
            Scale,
            SmithAdmittanceCenter,
            SmithAdmittanceScaling,
            SmithImpedanceCenter,
            SmithImpedanceScaling,
        }

        public enum SequentialExtractionDefectStructure
        {
            SeriesZ,
            ShuntY,
            SERIES_Z = SeriesZ,
        }

        /// <summary>
        /// The G terms take 0 to 9 (G11 to G5D), S11 to S44 take 10 to 13, and SDD12 to SDD24 take
        /// 14 to 18.
        /// </summary>
        public enum SequentialExtractionReflectParameters
        {
            G11,
            G22,
            G33,
            G44,
            G1D,
            G2D,
            G3D,
            G4D,
            G12,
            G5D,
            S11,
            S22,
            S33,
            S44,
            SDD12,
            SDD13,
            SDD14,
            SDD23,
            SDD24,
        }

        /// <summary>
        /// The offset shorts of a multi-short (MSSS) calibration in order; Eleventh is one past the
        /// tenth and last.
        /// </summary>
        public enum ShortNum
        {
            First, Second, Third, Fourth, Fifth, Sixth, Seventh, Eighth, Ninth, Tenth, Eleventh,
            /// <summary>
            /// S1 and SHORT_1 alias First (0).
            /// </summary>
            S1 = First,
            SHORT_1 = First,
        }

        /// <summary>
        /// PAM4 is 0 and NONE 3, so default(SignalingFormat) is PAM4, not NONE. Nrz aliases NRZ
        /// (1), and PAM_4 and Pam4 alias PAM4.
        /// </summary>
        public enum SignalingFormat
        {
            PAM4,
            NRZ,
            PAM2,
            NONE,
            Nrz = NRZ,
            PAM_4 = PAM4,
            Pam4 = PAM4,
        }

        public enum SingleEndedPort
        {
        }

        public enum SnPInterpolationType
        {
            Auto,
            Linear,
            Cubic,
            Spline,
        }

        /// <summary>
        /// s4p is 0, so a zeroed field selects s4p. s2p (1) and TwoPort (4) differ, and s3pType (6)
        /// and s4pType (7) are separate from s3p and s4p.
        /// </summary>
        public enum SnPType
        {
            s4p,
            s2p,
            s3p,
            FourPort,
            TwoPort,
            ThreePort,
            s3pType,
            s4pType,
            S2p = s2p,
            S3p = s3p,
            S4p = s4p,
            S4P = s4p,
            S2P = s2p,
            S3P = s3p,
        }

        /// <summary>
        /// The sixteen members before Auto take 0 to 15, and Auto is pinned to 16, the next value.
        /// </summary>
        public enum SourceLeveling
        {
            SRC_LVL,
            GEOMETRIC,
            IF,
            IFLeveling,
            LINEAR,
            RF,
            RFLeveling,
            ALC,
            BySelf,
            RFPowerLeveling,
            A_LOW,
            B_HIGH,
            INTERNAL,
            OPEN_LOOP,
            SourceIF,
            SourceRF,
            Auto = 16,
        }

        public enum SourcePreTuneCalState
        {
            source1,
            source2,
        }

        /// <summary>
        /// S11 (0) and SparamCTable_S11 (7) differ. S33 is 20, S44 21 and SparamCTableNone 22.
        /// </summary>
        public enum SparamCTableEnum
        {
            S11,
            S22,
            S12,
            S21,
            SparamCTable_S12,
            SparamCTable_S21,
            SparamCTable_S22,
            SparamCTable_S11,
            SparamCTable_S13,
            SparamCTable_S14,
            SparamCTable_S23,
            SparamCTable_S24,
            SparamCTable_S31,
            SparamCTable_S32,
            SparamCTable_S33,
            SparamCTable_S34,
            SparamCTable_S41,
            SparamCTable_S42,
            SparamCTable_S43,
            SparamCTable_S44,
            S33,
            S44,
            SparamCTableNone,
        }

        public enum SparamComponentEnum
        {
            Corrected,
            PostProcessed,
            Raw,
        }

        /// <summary>
        /// The MFGC sweep-buffer keys: the S-parameters in SparamSXPEnum's order, then the same
        /// S-parameters as the four-port test set measures them with its switched terms.
        /// </summary>
        public enum SparamSXPWithSwitchedTermsEnum
        {
            S11,
            S12,
            S21,
            S22,
            S13,
            S31,
            S23,
            S32,
            S33,
            S14,
            S24,
            S34,
            S41,
            S42,
            S43,
            S44,
            /// <summary>
            /// Each switched term sits 16 above its plain S-parameter: S21 is 2 and
            /// S21_SwitchedTerms is 18, so subtracting 16 maps back.
            /// </summary>
            S11_SwitchedTerms,
            S12_SwitchedTerms,
            S21_SwitchedTerms,
            S22_SwitchedTerms,
            S13_SwitchedTerms,
            S31_SwitchedTerms,
            S23_SwitchedTerms,
            S32_SwitchedTerms,
            S33_SwitchedTerms,
            S14_SwitchedTerms,
            S24_SwitchedTerms,
            S34_SwitchedTerms,
            S41_SwitchedTerms,
            S42_SwitchedTerms,
            S43_SwitchedTerms,
            S44_SwitchedTerms,
        }

        public enum StandardTypeEnum
        {
        }

        public enum StoreToMemorySelectionHandling
        {
            SameLoc,
            UserSelected,
            Increment,
            ShowDialog,
            NextAvailableMemory,
            kReplaceableRollingMemory,
        }

        public enum SweepConversionType
        {
            NONE,
        }

        public enum SystemCalStatus
        {
        }

        public enum TDResponseCalcType
        {
            BP_COMPLEX,
            BP_MAG,
            LP_COMPLEX,
            LP_MAG,
        }

        /// <summary>
        /// Off is 0, TMS_OFF 1, TMSStateOff 2 and Disabled 13. OFF and disabled alias Off and
        /// Disabled only.
        /// </summary>
        public enum TMSState
        {
            Off,
            TMS_OFF,
            TMSStateOff,
            TMSState50,
            TMSStateFwd,
            TMSStateRev,
            SOURCE_PROCESSING,
            SourceMatching,
            MEASURE,
            TrueMode,
            UnprocessedWithTMSFromReverse,
            CALIBRATE_COMMON,
            CALIBRATE_DIFFERENTIAL,
            Disabled,
            Norm3Sweeps,
            ReverseTMS,
            Source,
            TMSDrive,
            UnprocessedWithTMSFromForward,
            MXM,
            NONE,
            NoControl,
            ON_12,
            ON_T,
            SOURCE_XFORMATION,
            STIMULUS_SENSOR,
            TMSMeasurementMode,
            TMSStimulusMode,
            OFF = Off,
            disabled = Disabled,
        }

        /// <summary>
        /// Idle is 0 and is aliased by IDLE. TMS_NOT_ON (1), notInTms (2) and OFF (9) are separate
        /// values.
        /// </summary>
        public enum TMSSweepState
        {
            Idle,
            TMS_NOT_ON,
            notInTms,
            DONE_CALC_S_PARAM,
            Finish,
            IsTMSSweeping,
            MEAS_POWER_RATIOS,
            NotInTMSProcessing,
            NotInTMSSweeping,
            OFF,
            ProcessingSweepinProgress,
            inTms,
            IDLE = Idle,
        }

        /// <summary>
        /// The 28 terms take 0 to 27 in declared order, so an array indexed by them needs 28 slots.
        /// </summary>
        public enum TMSTerms
        {
            Port1_To_Port1,
            Port1_To_Port2_Common,
            Port1_To_Port2_Differential,
            Port1_To_Port3_Common,
            Port1_To_Port3_Differential,
            Port1_To_Port4_Common,
            Port1_To_Port4_Differential,
            Port2_To_Port1_Common,
            Port2_To_Port1_Differential,
            Port2_To_Port2_Common,
            Port2_To_Port2_Differential,
            Port2_To_Port3_Common,
            Port2_To_Port3_Differential,
            Port2_To_Port4_Common,
            Port2_To_Port4_Differential,
            Port3_To_Port1,
            Port3_To_Port3,
            Port3_To_Port4,
            Port4_To_Port1,
            Port4_To_Port2,
            Port4_To_Port3,
            Port4_To_Port4,
            Reverse_Syx_Common,
            Reverse_Syx_Differential,
            Sxx_Common,
            Sxx_Differential,
            Syx_Common,
            Syx_Differential,
        }

        public enum TargetRelativeToType
        {
        }

        public enum TargetSearchType
        {
        }

        /// <summary>
        /// Tone1 (0) and one (1) differ, as do Tone2 (2) and two (3). TONE1 and TONE2 alias Tone1
        /// and Tone2.
        /// </summary>
        public enum ToneEnum
        {
            Tone1,
            one,
            Tone2,
            two,
            TONE1 = Tone1,
            TONE2 = Tone2,
        }

        public enum TrEnum
        {
        }

        /// <summary>
        /// FILE is 0 and is aliased by File. OFF is 3, so a zeroed field selects FILE, not OFF.
        /// </summary>
        public enum TraceMathDataModeEnum
        {
            FILE,
            MEMORY_DATA,
            MEMORY_DATA_MATH,
            OFF,
            File = FILE,
        }

        public enum TraceMathSourceCalculation
        {
            EquationEditor,
            Formatted,
        }

        /// <summary>
        /// The values follow declared order, not trace numbers: Tr1 is 0, Tr10 1, Tr2 11, Tr20 12
        /// and Tr9 19.
        /// </summary>
        public enum TraceNameEnum
        {
            Tr1,
            Tr10,
            Tr11,
            Tr12,
            Tr13,
            Tr14,
            Tr15,
            Tr16,
            Tr17,
            Tr18,
            Tr19,
            Tr2,
            Tr20,
            Tr3,
            Tr4,
            Tr5,
            Tr6,
            Tr7,
            Tr8,
            Tr9,
        }

        public enum TransmissionPortBit
        {
        }

        public enum VDIModuleType
        {
            VDI_NEG20,
            Vdi_Neg20Gen,
            VDI_NEG24,
            Vdi_Neg24Gen,
            Modular_BBVDI,
            VDI2,
        }

        public enum VNASystemType
        {
            Master,
        }

        /// <summary>
        /// None is 2, so a zeroed field selects VersionDabfd.
        /// </summary>
        public enum VersionScheme
        {
            VersionDabfd,
            VersionThreeVerNTS,
            None,
            VersionThreeVer,
        }

        public enum WarningError
        {
            None,
            PowerSensorOffsetDataError,
            PowerSensorOvenFault,
        }

        public enum WindowSizeEnum
        {
            Off,
        }

        /// <summary>
        /// RF (0) and xAxis_RFMixerFreq (3) differ, as do IF (1) and xAxis_IFMixerFreq (2), and LO
        /// (4) and xAxis_LOMixerFreq (5).
        /// </summary>
        public enum XAxisDisplayEnum
        {
            RF,
            IF,
            xAxis_IFMixerFreq,
            xAxis_RFMixerFreq,
            LO,
            xAxis_LOMixerFreq,
            Freq,
            RF_IPOwner,
        }

        /// <summary>
        /// The explicit 0 makes LOGO_NORMAL_NORMAL the default value.
        /// </summary>
        public enum logoTypeEnum
        {
            LOGO_NORMAL_NORMAL = 0,
        }

        /// <summary>
        /// The first eight members take 0 to 7, and Noleveling is pinned to 8, the next value.
        /// These values differ from SourceLeveling's.
        /// </summary>
        public enum mmWaveAlcSourceLevelingType
        {
            UnKnown,
            Linear,
            IFLeveling,
            Geometric,
            IF,
            RFLeveling,
            RF,
            VNALeveling,
            Noleveling = 8,
        }

        /// <summary>
        /// The port of a measurement parameter that names none; it is the PortNumberEnum value.
        /// </summary>
        public enum MeasNDefPort
        {
            /// <summary>
            /// The (int) cast is needed because a member initializer must be a constant of the
            /// underlying type. The value is PortNumberEnum.NotDefined's number, and comparing with
            /// a PortNumberEnum still takes a cast.
            /// </summary>
            NotDefined = (int)PortNumberEnum.NotDefined,
        }
    }
}
