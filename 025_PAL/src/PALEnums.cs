using System;


namespace PAL
{
    /// <summary>
    /// Holds enumerated values for PAL
    /// 
    /// </summary>
    public class PALEnums
    {
        /// <summary>
        /// Bar 0 address of the pulse and gate section (PALConstants.Bar0PGOffset).
        /// </summary>
        public const uint BAR0_PULSE_SECTION_START = PALConstants.Bar0PGOffset;

        /// <summary>
        /// ADP RC control register (start PLL reconfig), read as 0x020050 in the ADP section.
        /// </summary>
        public const uint BAR0_ADPRCCTRL_START_PLLRECONFIG = 0x020050;

        /// <summary>
        /// Bar 0 address of the ADP control register (ADP base plus ADP_CTRL).
        /// </summary>
        public const uint BAR0_ADP_CTRL_ADDR = PALConstants.Bar0ADPOffset + PALConstants.ADP_CTRL;

        /// <summary>
        /// Bar 2 register that reads 0 while DDR2 is not busy. The device's address is not in the
        /// tree: this is the next 0x4000 region after the DMA registers at 0x4000.
        /// </summary>
        public const uint BAR2_REGION2_START = 0x8000;

        /// <summary>
        /// IFDigiitizer sampling frequency states.
        /// </summary>
        public enum ADCFreqEnum
        {
            /// <summary>
            /// 250 MHz - the only frequency implemented.
            /// </summary>
            Freq1 = 0
            ,
            /// <summary>
            /// IFDigitizer should never sample at 100 MHz
            /// </summary>
            Freq2 = 1
            ,
            /// <summary>
            /// IFDigitizer should never sample at 100 MHz
            /// </summary>
            Freq3 = 2
            ,
            /// <summary>
            /// IFDigitizer should never sample at 100 MHz
            /// </summary>
            Freq4 = 3
        }


        /// <summary>
        /// Name: ADP_state 
        /// Description: states of the ADP
        /// </summary>
        public enum ADPAcquisitionState
        {
            /// <summary>
            /// Idle
            /// </summary>
            Idle,
            /// <summary>
            /// Waiting For Sync
            /// </summary>
            WaitingForSync,
            /// <summary>
            /// Acquiring Data from Sync
            /// </summary>
            Acquisiton,
            /// <summary>The PC schedulers' own states: none read yet, scaling the data, and
            /// busy until just now.</summary>
            NONE,
            SCALING,
            FromBusyToIdle
        }

        /// <summary>
        /// IFDigitizer actions.
        /// </summary>
        public enum ActionParameters
        {
            /// <summary>
            /// Reset the Back-End FPGA
            /// </summary>
            FPGA_Reset = 0
            ,
            /// <summary>
            /// Start the ADCs on the IFDigitizer (deprecated)
            /// </summary>
            ADC_Start = 1
        };

        /// <summary>
        /// Register offsets on the board; each comment names the register at that address.
        /// </summary>
        public enum AnalogCfgAddr
        {
            //NMath_FPGA_Base_Address
            Addrx0 = 0x0000000,

            //Address0_Boot_LMK04806
            Addrx4 = 0x0000004,

            //Address0_Boot_ADP
            Addrx8 = 0x0000008,

            //Address0_IFCal_Gen
            Addrxc = 0x000000C,

            //Address0_Mod_Gen_Sw
            Addrx10 = 0x0000010,

            //Address1_AD9912_ADC_DATA
            Addr9912AdcData = 0x0000100,

            //Address1_AD9912_ADC_CMD
            Addr9912AdcCmd = 0x0000104,

            //Address1_AD9912_ADC_RDY
            Addr9912AdcRdy = 0x0000108,

            //Address2_AD9912_IFC_DATA
            Addr9912IfcData = 0x0000200,

            //Address2_AD9912_IFC_CMD
            Addr9912IfcCmd = 0x0000204,

            //Address2_AD9912_IFC_RDY
            Addr9912IfcRdy = 0x0000208,

            //Address3_AD9912_MODGEN_DATA
            Addr9912ModGenData = 0x0000300,

            //Address3_AD9912_MODGEN_CMD
            Addr9912ModGenCmd = 0x0000304,

            //Address3_AD9912_MODGEN_RDY
            Addr9912ModGenRdy = 0x0000308,

            //Address4_CDCM7005_INSTR
            AddrCdcm7005Instr = 0x0000400,

            //Address4_CDCM7005_RDY
            AddrCdcm7005Rdy = 0x0000404,

            //Address5_ADF4351_INSTR
            AddrAdf4351Instr = 0x0000440,

            //Address5_ADF4351_RDY
            AddrAdf4351Rdy = 0x0000444
        }

        /// <summary>
        /// Two DMA buffers
        /// </summary>
        public enum DMABuff
        {
            /// <summary>
            /// Buffer One - AB
            /// </summary>
            AB = 0,

            /// <summary>
            /// Buffer Two - CD
            /// </summary>
            CD = 1
        };

        /// <summary>
        /// Names the two buffers the hardware does DMA into.
        /// </summary>
        public enum DMABuffName
        {
            /// <summary>
            /// One of the buffer allocated for the hardware to do DMA
            /// </summary>
            Buff1 = 0,

            /// <summary>
            /// One of the buffer allocated for the hardware to do DMA
            /// </summary>
            Buff2 = 1
        };

        /// <summary>
        /// BITE test result
        /// </summary>
        public enum FPGACheckStatusResult
        { 
            /// <summary>
            /// Pass is 0, so a zero-initialised result reads as Pass rather than NotTested.
            /// </summary>
            Pass = 0,
            Fail = 1,
            NotTested = 2
        }

        /// <summary>
        /// BITE tests
        /// </summary>
        public enum FPGACheckStatusTests
        {
            /// <summary>
            /// The first item checked by PAL_Check_Status. Entries must be made in order as shown here.
            /// No new entries should be made above the "ADP_TESTS_PLL_LOCK" item.
            /// </summary>
            InitialTest = 0,
            /// <summary>
            /// Verifies the ADP PLL is locked.
            /// </summary>
            ADPPLLLock = 0,
            /// <summary>
            /// Verifies the Pulse generation PLL is locked.
            /// </summary>
            PulsePllLock,
            /// <summary>
            /// Verifies the DDR2 memory interface calibration has been successfull for memory storage A and B.
            /// </summary>
            DDR2ABStat,
            /// <summary>
            /// Verifies the DDR2 memory interface calibration has been successfull for memory storage C and D.
            /// </summary>
            DDR2CDStat,
            /// <summary>
            /// Verifies the ADP 396MHz acquisition loogic is 
            /// </summary>
            ADPTest396,
            /// <summary>
            /// These six tests pair an ADP test with a pattern generator test at each of three
            /// clock rates.
            /// </summary>
            PatternGen396,
            ADPTest99,
            PatternGen99,
            ADPTest79Pt2,
            PatternGen79pt2,
            /// <summary>
            /// Initiates the DDR2 interface calibration for memory storage A and B.
            /// </summary>
            DDR2ABCalibration,
            /// <summary>
            /// Initiates the DDR2 interface calibration for memory storage C and D.
            /// </summary>
            DDR2CDCalibration,
            /// <summary>
            /// PulsePLLReset, PulseModuleTimer and PulseSyncFSMTest follow the two calibration
            /// entries in that order.
            /// </summary>
            PulsePLLReset,
            PulseModuleTimer,
            PulseSyncFSMTest,
            /// <summary>
            /// The last item checked by PAL_Check_Status. Entries must be made in order as shown here.
            /// No new entries should be made below the "Pulse_SYNC_TEST" item.
            /// </summary>
            LastTest = PulseSyncFSMTest
        }

        /// <summary>
        /// Frequency band selection for Input and Filter switch setting
        /// </summary>
        public enum FreqBand
        {
            
            /// <summary>
            /// None is -1 so it cannot clash with a band index; Band1 to Band9 map to indices 0 to
            /// 8.
            /// </summary>
            None = -1,
            Band1 = 0,
            Band2 = 1,
            Band3 = 2,
            Band4 = 3,
            Band5 = 4,
            Band6 = 5,
            Band7 = 6,
            Band8 = 7,
            Band9 = 8
        }

        /// <summary>
        /// Gain ranging reference table enumeration.
        /// </summary>
        public enum GainRangeRef
        {
            /// <summary>
            /// Four P entries per channel, eight channels in order A1 to A4 then B1 to B4, so a
            /// value equals 4 times the channel slot plus the P index minus 1; for example B2P3 =
            /// 4*5 + 2 = 22.
            /// </summary>
            A1P1 = 0,
            A1P2 = 1,
            A1P3 = 2,
            A1P4 = 3,
            A2P1 = 4,
            A2P2 = 5,
            A2P3 = 6,
            A2P4 = 7,
            A3P1 = 8,
            A3P2 = 9,
            A3P3 = 10,
            A3P4 = 11,
            A4P1 = 12,
            A4P2 = 13,
            A4P3 = 14,
            A4P4 = 15,
            B1P1 = 16,
            B1P2 = 17,
            B1P3 = 18,
            B1P4 = 19,
            B2P1 = 20,
            B2P2 = 21,
            B2P3 = 22,
            B2P4 = 23,
            B3P1 = 24,
            B3P2 = 25,
            B3P3 = 26,
            B3P4 = 27,
            B4P1 = 28,
            B4P2 = 29,
            B4P3 = 30,
            B4P4 = 31
        }

        /// <summary>
        /// IF Cal Gain setting enumeration.
        /// </summary>
        public enum GainState
        {
            /// <summary>
            /// Two-bit codes from 0 to 3.
            /// </summary>
            Low = 0x0,
            High = 0x1,
            LowOverFlow = 0x2,
            None = 0x3,
            /// <summary>The highest gain setting.</summary>
            MAXGain = High
        }

        /// <summary>
        /// Band which is selected e.g. low band or high band
        /// </summary>
        public enum HighLowBand
        {
            /// <summary>
            /// None is 2, outside the two real bands.
            /// </summary>
            LowBand = 0,
            HighBand = 1,
            None = 2
        }

        /// <summary>
        /// Steps of one band's IF cal, in the order the values run from InitialState to
        /// CalComplete.
        /// </summary>
        public enum IFCalSequencePerBand
        {
            /// <summary>
            /// The numbers are consecutive, so the next step is the current value plus one.
            /// </summary>
            InitialState = 0,
            ConfigFreq = 1,
            CollectLowGain = 2,
            CollectHighGain = 3,
            CollectB1LowGainA1HighGain = 4,
            GenerateCoefficients = 5,
            CalComplete = 6            
        }

        /// <summary>
        /// Byte-backed so the value fits in one byte.
        /// </summary>
        public enum IFDigitizerChipClockType : byte
        {
            /// <summary>
            /// Texas Instruments Clock Chip
            /// </summary>
            CDCM7005 = 0,
            /// <summary>
            /// National Semiconductor Clock Chip
            /// </summary>
            LMK04806 = 1
        }

        /// <summary>
        /// Converts the bits from an XML file into the three 
        /// values.
        /// 
        /// Format of string should match the following:
        /// {&gt;offset&lt;&gt;settings&lt;&gt;fpga&lt;&gt;part&lt;}
        /// 
        /// where offset must be one of the AnalogCfgAddr enums.
        /// </summary>
        public struct IFDigitizerMemoryMap
        {
            /// <summary>
            /// The address to read or write
            /// </summary>
            public uint OffsetAddress;
            /// <summary>
            /// The data to send to the chip
            /// </summary>
            public uint BitSetting;
            /// <summary>
            /// Which FPGA to send the setting to
            /// </summary>
            public uint FPGA;
            /// <summary>
            /// The name of the section loaded from the XML file
            /// </summary>
            public IFDigitizerSection Section;
        }

        /// <summary>
        /// Sections named in the XML memory map; values run from Sync = 0 upward in declared order,
        /// so inserting an entry renumbers every one after it.
        /// </summary>
        public enum IFDigitizerSection
        {
                // Sets Sync 1,2 options
                Sync = 0,
                // Sets Pulse1x, Pulse1y, Pulse2x, Pulse2y
                PulseGenerators,
                // Sets Capture duration (in 8us intervals)
                Capture_Duration,
                // Sets ADP Setup options
                ADP_Setup,
                // Sets ADP PC Trigger options
                ADP_SetupPCTrigger,
                // Boot time setup of the ADC clock
                Boot_ADC_Clock,
                // Boot time setup of the DDS chips
                Boot_DDS,
                // Boot time setup of the CDCM chip
                Boot_CDCM,
                // Boot time setup of the IFCal Gen
                Boot_IFCalGen,
                // Boot time setup of the Mod Gen
                Boot_ModGen,
                // Boot time setup of the Input and Filter Paths
                Boot_SetupPath,
                // Selects ADC and IF Cal PG_Ctrl__Enable
                PG_Enable,
                // DDS_ADC PLL control
                DDS_Adc,
                // DDS_IFCAL PLL control
                DDS_IF_Cal,
                // DDS_MODGEN PLL control
                DDS_ModGen,
                //VGA A1 Gain control
                VGA_A1,
                //VGA B1 Gain control
                VGA_B1,
                //VGA A2 Gain control
                VGA_A2,
                //VGA B2 Gain control
                VGA_B2,
                //VGA IFC Gain control
                VGA_IFC,
                //VGA Mod Gain control
                VGA_ModGen,
                //AAF Filter control
                AAF_Filter,
                //IF Filter Input Switch control
                MUX_CNTRL,
                //Frequency conversion control (run time)
                DDS_FILTER,
                //Turns the module generator on
                A1_MOD_ON,
                // Enables the A2 channel
                A2_MOD_ON,
                // Turns the if cal on
                IF_CAL_ON,
                // Sets the ADP mode setup register
                ADPCtrl_Setup_PatternGen,
                // Sets the ADP Capture Duration register (in uS)
                Capture_Duration_PatternGen,
                // Sets the ADP mode register
                ADPMode,
                // Sets the ADP clock. 396 or 079 point 2
                CDMC_Clock,
                // Sets the pattern generators
                PG_CTRL,
                // Sets the analog monitor
                Anlg_Mon,
                //ADP cal control; software reset to cal engine
                ADPCalCtrlSoftwareReset,
                //ADP cal control; reset PLLs on cal engine
                ADPCalCtrlPllReset,
                //ADP cal control; start cal procedure on demand
                ADPCalCtrlStartCal,
                //ADP reconfig control; start pll reconfig procedure on demand
                ADPRCCtrlStartPllReconfig,
                //ADC data to buffer conditioning
                ADCCtrl,
                //Pulse ON/OFF control
                PulseSpec,
                //T0 Location Control
                InternalT0,
                //HSTL/LVDS configuration option
                HSTL,
                //Boot time setup of the LMK04806 Clock Chip
                Boot_LMK04806B,
                //PAE IFTx Amplifier 1 - Enable/Disable
                PAE_A1_EN,
                //PAE IFTx Amplifier 2 - Enable/Disable
                PAE_A2_EN,
                //Full Sync/Half Sync MODE
                SYNCH_MODE_EN,
                //Boot time setup of the ADC Clock for test
                Boot_ADC_ClockTest

        }
        /// <summary>
        /// IF frequencies for cal.
        /// </summary>
        public enum IFFreqEnum
        {
            /// <summary>
            /// 99.0 MHz
            /// </summary>
            Freq1 = 0,
            /// <summary>
            /// 24.75 MHz
            /// </summary>
            Freq2 = 1,
            /// <summary>
            /// 19.8 MHz
            /// </summary>
            Freq3 = 2
        }


        /// <summary>
        /// Measurement direction
        /// </summary>
        public enum MEASUREMENT_DIRECTION
        {
            /// <summary>
            /// FORWARD starts at 1, so 0 is not a defined direction; REVERSE is 2 and BOTH is 3.
            /// </summary>
            FORWARD = 1,
            REVERSE,
            BOTH
        }

        /// <summary>
        /// PAL Timer Indexes
        /// </summary>
        public enum PalTimerType
        {
            /// <summary>
            /// Index values into the PAL timers; Data is 1.
            /// </summary>
            IFCal = 0,
            Data
        }

        /// <summary>
        /// Pulsed Power Measurement Routine process steps.
        /// </summary>
        /// <remarks>Typical sequence of operation is 
        /// InitializingFromRestart
        /// ConfiguringFreqPlanRegisters
        /// Trigger
        /// DataInterruptReceived
        /// DataRead
        /// HandlingData
        /// PerformProcessing
        /// ProcessingCompleted
        /// PackingData
        /// DataGivenToBackgroundThread
        /// ReadyForNextData
        /// HandlingDataCompleted
        /// UpdatingIndex</remarks>
        public enum PulseProgStep
        {
            /// <summary>Nothing in progress.</summary>
            None,
            /// <summary>Initializing the IFDigitizer from a previous error/shutdown condition.</summary>
            InitializingFromRestart,
            /// <summary>Configuring the IF and LO subsystems for the first measurement.</summary>
            ConfiguringFreqPlanRegisters,
            /// <summary>Trigger issued to DMA buffers.</summary>
            Trigger,
            /// <summary>One of the DMA buffers has received data and has issued an interrrupt 
            /// back to the driver.  DMAComplete has been called.  The buffer contents can
            /// be read out.</summary>
            DataInterruptReceived,
            /// <summary>The measurement data has been read out of the buffer into a local memory 
            /// area and the buffer has been cleared so that it can accept more data.</summary>
            DataRead,
            /// <summary>Local pulse indicies arrays have been populated with measurements.</summary>
            HandlingData,
            /// <summary>About to manipulate pulse finder parameters.</summary>
            PerformProcessing,
            /// <summary>Pulse finder manipulations complete.</summary>
            ProcessingCompleted,
            /// <summary>The pulse indices are being moved from the local memory
            /// to the background thread's allocated memory.</summary>
            PackingData,
            /// <summary>Measurement data is given to the background thread for 
            /// additional processing (eg to check for errors in the measurement data).</summary>
            DataGivenToBackgroundThread,
            /// <summary>Everything is in the right place to process another round of measurement.</summary>
            ReadyForNextData,
            /// <summary>Main logic handler is done with handling the pulse data.</summary>
            HandlingDataCompleted,
            /// <summary>Updating the index of the buffer that is being written to.</summary>
            UpdatingIndex,
            /// <summary>
            /// The PC schedulers' programming steps, in the order a point goes through them: a
            /// step after SynthProgrammed and before Idle means the point's data is still being
            /// handled.
            /// </summary>
            NotInProgress,
            NotInitialized,
            ProgramWait,
            SynthProgrammed,
            Programmed,
            PulseProgSent,
            WaitForTrigger2,
            Execute,
            RetriggerPoint,
            HandlingOfData,
            Idle
        }
        /// <summary>
        /// Values the board can be queried for.
        /// </summary>
        public enum QueryParameters
        {
            /// <summary>
            /// Back-End FPGA Revision
            /// </summary>
            FPGA_Revision = 0,
            /// <summary>
            /// Location of internal sync 1
            /// </summary>
            T0Location1 = 1,
            /// <summary>
            /// Location of internal sync 2
            /// </summary>
            T0Location2 = 2,
            /// <summary>
            /// The last interrupt status from the IFDigitizer ADP firmware
            /// </summary>
            ADC_InterruptStatus = 3
        };

        /// <summary>
        /// The reference channel
        /// </summary>
        public enum VGARefChannel
        {
            /// <summary>
            /// These values match the order in which GainRangingCoeff adds its channels.
            /// </summary>
            A1 = 0,
            A2 = 1,
            B1 = 2,
            B2 = 3
        }
    }
}
