using System;
using System.Text;

namespace AC_MiddleTierPublic
{
    /// <summary>
    /// Every type here is nested, so callers refer to them as MTEnum.X. Most members take implicit
    /// consecutive values, so inserting one changes the numbers of all members after it. This
    /// matters to any code that stores or compares the numeric values.
    /// </summary>
    [Serializable]
    public class MTEnum
    {
        public enum ACEnum
        {
            AssurancePassed,    
            Update,    
            TrueThru,    
            Adapter,    
            NoModule,
            NoOrient,
            NoFile,
            NoMatch,
            No12T,
            NotAllowed,
            OutOfRange,
            AssuranceFailed,
            Aborted,
            AbortOK,
            AbortNotOK,
            ACError,
            ACFatalError,
            DoneCalculateCoeff,
            ACConnectCalB,
            CharacBad,
            DisplayMessage,
            ConnectToPort1, 
            ConnectToPort2,
            ConnectToPort3,
            ConnectToPort4,
            ConnectToPorts12,
            ConnectToPorts13,
            ConnectToPorts14,
            ConnectToPorts23,
            ConnectToPorts24,
            ConnectToPorts34,
            ConnectThrubwPorts12,
            ConnectThrubwPorts13,
            ConnectThrubwPorts14,
            ConnectThrubwPorts23,
            ConnectThrubwPorts24,
            ConnectThrubwPorts34,
            SequentialBegins,
            ConnectIsolation,
            PowerLevelAdvisory,
            PowerLevelAdvisoryNotRequired,
            UpdatingCharcFile
        };

        public enum ACType
        {
            NoType,
            TopShelf,
            TopShelf40,
            TopShelf70,
            Lightning20,
            Lightning40,
            Autobot
        };

        public enum ACOrient
        {
            FoundNormal,
            FoundReverse,
            CannotDetermine
        };

        public enum ALCBandEnum
        {
	        LowFreq70KhzTo200Khz,	
	        LowFreq200KPlus1HTo3MHz,	
	        LowFreq3MHzPlus1HTo10MHz,	
	        ALC_10M1H_50M,		
	        ALC_50M1H_500M,		
	        ALC_500M1H_1500M,	
	        ALC_1500M1H_2500M,	
	        ALC_2500M1H_3175M,	
	        ALC_3175M1H_5000M,	
	        ALC_5000M1H_6500M,	
	        ALC_6500M1H_8000M,	
	        ALC_8000M1H_10000M,	
	        ALC_10000M1H_13000M,	
	        ALC_13000M1H_16000M,	
	        ALC_16000M1H_20000M,	
	        ALC_20000M1H_27000M,
	        ALC_27000M1H_33000M,
	        ALC_33000M1H_38000M,
	        ALC_38000M1H_40000M,
	        ALC_40000M1H_50000M,
	        ALC_50000M1H_60000M,
	        ALC_60000M1H_67000M,
	        ALC_67000M1H_70000M,
        };

        public enum ALCDisplayInfoType
        {
            PwrGapInALCCal,	        //0
            ALCPwrLvelBandFail,     //1
            ALCVerifyCalFail,       //2
            ALCMaxErr,              //3
        };
        
        public enum ALCPartialType
        {
            SwitchShaperDac, 
            MidLevel, 
            PowerLevelCal, 
            LevelPowerCal,
            AlcVerify, 
            AlcOffset, 
            FullAlc
        };
        
        public enum ALCSequenceType
        {
            SwitchShaperDac, 
            MidLevel, 
            PowerLevelCal, 
            LevelPowerCal,
            AlcVerify, 
            AlcOffset, 
            FullAlc, 
            WaitForUser
        };

        public enum ALCWarningInfo
        {
            UnsettledMeasurementFound,	//0
            PwrGapInAlcCal,             //1
        };

        public enum AUTO_CAL_PORT
        {
            ACPORTA,
            ACPORTB,
            ACPORTC,
            ACPORTD,
            UNASSIGNED
        };

        public enum AdaptorPortSelEnum
        {
            Left, 
            Right
        };

        public enum AdditionalThrus
        {
            X_to_Z,
            X_to_W,
            Y_to_Z,
            Y_to_W,
            Unassigned
        };

        public enum AnalogOutMode
        {
            Horizontal, 
            DrivenPort,
            TTL
        };

        /// <summary>
        /// None = 9999 keeps the sentinel clear of any real configuration number added later.
        /// </summary>
        public enum AppConfigType
        {
            Standard,
            MultipleSource,
            Mobius,
            Mixer,
            MMWaveBroadBand,
            ModularBB,
            None = 9999
        };

        public enum AppDevice
        {
            Dev1,
            Dev2, 
            Dev3, 
            Dev12, 
            Dev13, 
            Dev23, 
            Deemb
        };

        public enum AppType
        {
            NxN,
            S2PReverse,
            S2PDiv2
            
        };

        public enum ApplicationEnum
        {
	        TransmissionReflection,
	        Harmonic,
	        IMD,
	        FTGD,
	        None
        };

        public enum ApplicationDirection
        {
            Hi_Lo,
            Lo_Hi
        };

        public enum ApplicationParam
        {
            S2P,
            IF_Path_Deemb,
            IF_Sweep_Dir,
            Length,
            Solve,
            Modified_IF
        };

        public enum AssuranceEnum
        {
            Directivity, 
            SourceMatch, 
            LoadMatch, 
            TransTrack,
            ReflTrack
        };

        public enum AttenuationSteps
        {
            Zero_dB,
            Ten_dB, 
            Twenty_dB, 
            Thirty_dB, 
            Fourty_dB, 
            Fifty_dB, 
            Sixty_dB, 
            Seventy_dB
        };

        /// <summary>
        /// These explicit values follow the numbering of CalType where the names match: FullOnePort
        /// = 7 and FullFourPort = 15 in both. FullOnePortRev = 8 and AdapterRemoval = 16 take the
        /// numbers that CalType leaves unused. Members are declared out of numeric order, so
        /// declaration order is not value order.
        /// </summary>
        public enum AutoCalType
        {
            None,
            FullTwoPort,
            OnePathTwoPortFoward,
            OnePathTwoPortReverse,
            FullOnePortRev = 8,
            AdapterRemoval = 16,
            FullOnePort = 7,
            FullFourPort = 15,
        };

        public enum AveragingTypeEnum
        {
            PointByPoint,
            SweepBySweep
        };

        public enum BackPlaneTriggerLines
        {
            Line0, Line1, Line2, Line3, Line4, Line5, Line6, Line7, PFI_0, Immediate, DoNotExport, Unassigned
        };

        public enum BandNum
        { 
            BandNum1,
            BandNum2
        };

        public enum BandwidthType
        {
            Bandwidth,
            Notch
        };

        public enum CalConfigType
        {
            Autocal,
            Manual
        };

        public enum CalFilesErrorEnum 
        {
	        InvalidFile, 
	        NoCalExist, 
	        IncompatibleFile,  
	        IncompatibleNumPoints, 
	        IncompatibleCalType,
	        IncompatibleFreq,
	        IncompatibleRecvrType,
	        PointsExceedMax, 
	        PointsLessThanMin, 
	        BadState,
	        InvalidCalType, 
	        ReceiverConfigNotAvailable,
	        Valid, 
	        InvalidPortSelection,
        };

        public enum CalKitColor 
        {
            Red, 
            Blue, 
            Green, 
            Silver, 
            Orange,
            NA
        };

        /// <summary>
        /// Open starts at 1. Values 23 and 24 are unused because Regular jumps to 25, so the
        /// members after it run from 26 to None = 35.
        /// </summary>
        public enum CalMeasurementType
        {
            Open = 1, 
            Short1, 
            Short2, 
            Short3, 
            Load, 
            Thru, 
            Recip, 
            Isol, 
            SlidingLoad1, 
            SlidingLoad2, 
            SlidingLoad3, 
            SlidingLoad4, 
            SlidingLoad5,
            SlidingLoad6, 
            Device1Line, 
            Device2Line,
            Device3Line, 
            Device4Line,
            Device1Match, 
            Device2Match, 
            Device3Match, 
            Device4Match,
            Regular = 25,
            Load2,
            Load3,
            Thru2,
            Thru3,
            Thru4,
            TrueThru,
            Assurance,
            MixerThru,
            RcvrCal,
            None,
        };

        /// <summary>
        /// LRX and LRL both equal 6, so they are one value. A switch cannot have both labels, and
        /// ToString() on 6 may return either name.
        /// </summary>
        public enum CalMethod
        {
            SOLT = 1, 
            SOLR = 3, 
            SSLT = 4, 
            SSST = 5, 
            LRX = 6, 
            LRL = 6,
            LRM = 7,
            TOPSHELF_AUTOCAL = 8,
            TRADITIONAL_AUTOCAL = 9,
            SuperLRM = 10,
            AUTOBOT_AUTOCAL = 11,
            None = 12
        };

        public enum CalMode
        {
	        OnePortNoTestSet,
	        TwoPortNoTestSet,
	        OnePort,
	        TwoPort,
	        FourPort,
	        Unassigned
        };

        public enum CalNum
        {
            CalA, 
            CalB, 
            CalC, 
            CalD
        };

        /// <summary>
        /// Paired and grouped ports use their port digits as the value, for example Port134 = 134.
        /// The single ports are 0..3, not 1..4. None = 1235 sits just above Port1234.
        /// </summary>
        public enum CalPort
        {
	        Port1  , 
	        Port2  , 
	        Port3  ,
	        Port4  ,
	        Port12 = 12 ,
	        Port13 = 13 ,
	        Port14 = 14 , 
	        Port23 = 23 ,
	        Port24 = 24 ,
	        Port34 = 34 ,
	        Port123 = 123 ,
	        Port124 = 124 ,
	        Port134 = 134 ,
	        Port234 = 234 ,
	        Port1234 = 1234,
            None = 1235
        };

        public enum CalStandardModel
        {
            Open, 
            Short, 
            OffsetShort1, 
            OffsetShort2, 
            OffsetShort3, 
            Load, 
            SlidingLoad1, 
            SlidingLoad2, 
            SlidingLoad3, 
            SlidingLoad4, 
            SlidingLoad5, 
            SlidingLoad6, 
            ThruRecip,
            Device1Line, 
            Device2Line, 
            Device3Line, 
            Device4Line,
            Device1Match, 
            Device2Match, 
            Device3Match, 
            Device4Match, 
            Load2, 
            Load3
        };

        public enum CalStatus
        {
            CalPass,
            CalFail,
            CalAbort, 
            CalNotExist,
	        ConfigFileIsCorrupted,
	        PowerMeterNotResponding,
	        CalGood
        };

        public enum CalSweepConfigurationCalStatus
        {
            SequentialOn,
            SequentialOff,
            SimultaneousOn,
            SimultaneousOff,
            Unassigned = 9999
        };

        /// <summary>
        /// Gaps are deliberate. 8, 11 and 16 have no member here: ReflectionBothPort jumps to 9,
        /// ResponseTwoPort to 12 and FullTwoPortQuad to 17. AutoCalType reuses 8 and 16. Unassigned
        /// = 9999 keeps the sentinel away from any real type.
        /// </summary>
        public enum CalType 
        {
            None, 
            FullTwoPort,
            OnePathTwoPortFoward,
            OnePathTwoPortReverse,
            TFRFowardPath,
            TFRReversePath,
            TRFBothPaths,
            FullOnePort,
            ReflectionBothPort = 9,
            ResponseOnePort,
            ResponseTwoPort = 12,
            FullThreePort,
            TwoPathThreePort,
            FullFourPort,
            FullTwoPortQuad = 17,
            FullOnePortQuad,
            ResponseOnePortQuad,
            TFRQuad,
            MixerMatchFoward,
            MixerMatchReverse,
            MixerGainFoward,
            MixerGainReverse,
            MixerMatch,
            Unassigned = 9999
        };

        public enum CalTypeSubSet 
        {
            None , 
            TwoPort,
            OnePathTwoPort,
            Response,     
            TFR, 
            OnePortCal,
            ThreePortCal, 
            FourPortCal
        };

        public enum CalXConfig
        {
            CalAConfig,
            CalBConfig,
            CalCConfig,
            CalDConfig,
            Unassigned
        };

        /// <summary>
        /// Each channel is one bit: ChannelBitEnum = 1 &lt;&lt; (int)ChannelEnum. For example, Ch3
        /// is index 2 and maps to 4, and System is index 16 and maps to 65536. These values can be
        /// OR-ed into a mask of channels.
        /// </summary>
        public enum ChannelBitEnum
        {
            Ch1 = 1,	
            Ch2 = 2,	
            Ch3 = 4,	
            Ch4 = 8,
            Ch5 = 16,	
            Ch6 = 32,	
            Ch7 = 64,	
            Ch8 = 128,
            Ch9 = 256,	
            Ch10 = 512,	
            Ch11 = 1024,
            Ch12 = 2048,
            Ch13 = 4096,	
            Ch14 = 8192,	
            Ch15 = 16384,	
            Ch16 = 32768,
	        System = 65536
        };

        /// <summary>
        /// The positions here are the shift counts used by ChannelBitEnum. Ch1 = 0 and System = 16.
        /// </summary>
        public enum ChannelEnum
        {
            Ch1, 
            Ch2, 
            Ch3, 
            Ch4, 
            Ch5, 
            Ch6, 
            Ch7, 
            Ch8, 
            Ch9, 
            Ch10, 
            Ch11, 
            Ch12, 
            Ch13, 
            Ch14, 
            Ch15,
            Ch16, 
            System
        };

        public enum ChannelStateEnum
        {
	        RFCalState,
	        AbortCalState,
	        MeasureState,
	        TroubleShootingState,
	        CalState
        };

        /// <summary>
        /// Min = 0 and Max = 21 are aliases of R1C1 and R4C4. Max is a literal, so adding a layout
        /// before R4C4 moves R4C4 to 22 while Max stays 21, and None = 22 then collides.
        /// </summary>
        public enum ChannelSubChannelLayoutEnum
        {
            //Dual pane layout
            R1C1 = 0,
            /// <summary>
            /// Min shares 0 with R1C1.
            /// </summary>
            Min = 0,
            R1C2,
            R2C1,

            //Tri paned layout
            R1C3,
            R3C1,
            R2C2C1,
            R2C1C2,
            C2R2R1,
            C2R1R2,

            //Quad pane layout
            R1C4,
            R4C1,
            R2C2,

            //Hex pane layout
            R2C3,
            R3C2,

            //Oct pane layout
            R2C4,
            R4C2,
            R3C3,

            //10 pane layout
            R5C2,
            R2C5,

            //12 pane layout
            R4C3,
            R3C4,

            //16 pane layout
            R4C4,
            /// <summary>
            /// Max is fixed at 21, which only holds while R4C4 is the 22nd layout (0 to 21).
            /// </summary>
            Max = 21,
            None = 22
        };

        public enum CircuitParam
        {
	        Cap1,
	        Cap2,
	        Ind1,    
	        Ind2,
	        Resistance,
	        Impedance,
	        LineLoss,
	        Length,
	        RelDielectric,
	        RefFrequency,
	        RefImpedance,
	        LineLossOdd,
	        RelDielectricOdd,
	        ImpedanceOdd
        };

        public enum CircuitType
        {
	        LC_LS_CP,
	        LC_CS_LP,   
	        LC_CP_LS,
	        LC_LP_CS,
	        R_RS,
	        R_RP,
	        TLINE,
	        FLATLOSS,
	        NULL,
	        LC4_LS_CP,
	        LC4_CS_LP,
            S2PFILE,
            S4PFile,
            LSCircuit,
            LPCircuit,
            CSCircuit,
            CPCircuit,
            LCircuit4P,
            CCircuit4P,
            TLine4P,
            RCircuit4P

        };

        /// <summary>
        /// None is 0, so a default (zeroed) field of this type reads as None, not Female.
        /// </summary>
        public enum ConnectorSex
        {
            Female = 1,
            Male,
            None = 0
        };

        public enum ConvMode
        {
            RealImag,	//0
            MagPhase,	//1
            LogMagPhase,
        };

        public enum DUTType
        {
	        TwoPort	,   //0	
	        FourPort
        };

        public enum DataUsage
        {
            Upper, 
            Lower, 
            Both
        };

        public enum DielectricEnum
        {
	        Air = 1,	
	        Polyethylene = 2,	
	        Teflon = 3,	
	        MicroporousTeflen = 4,
	        Other = 5
        };

        public enum DisplayInfoType
        {
            Error,	    //0
            Warning,	//1
            Info,		//2
        };

        /// <summary>
        /// The trailing comments record each number. Inserting or removing a member shifts every
        /// later value, so those comments and anything matching on the numbers must move with it.
        /// LAST_STATUS_TYPE is currently 73.
        /// </summary>
        public enum DspStatusType
        {
            //General DSP status message group
            UNKNOWN_ERR,	                //0
            LOCK_FAIL_ERROR,                //1
            BREAK_LOCK_ERROR,               //2
            GAIN_RANGING_ERROR,             //3
            TIME_OUT_ERR,	                //4
            EXT_TRIG_TOO_FAST,	            //5
            EXT_10MHZ_CHNG,	                //6
            NO_EXT_TRIG,	                //7

            //Background calibration status message group
            CAL_PASS,	                    //8
            CAL_FAIL,	                    //9
            ALC_VERIFY_CAL_FAIL,            //10

            //Self test status message group
            SELFTEST_PASS,	                //11
            SELFTEST_FAIL,	                //12

            //IF cal status message group
            START_IF_CAL,		            //13

            //Wait for power meter reading message group
            PM_NO_RESPERR,                  //14


            FC_NO_RESPERR ,                     //15

            //Cal source power out of range message group
            CAL_OUTOF_RNGERR,                    //16

            //Hardware cal status message group
            HW_CAL_PCT_DONE,                    //17
            UNSETTLE_MEAS_FOUND,                //18

            //General DSP comm error message group
            UNKNOWN_CONFIG_MSG,                 //19
            UNKNOWN_EXEC_MSG,                   //20
            UNKNOWN_QUERY_MSG,                  //21
            UNKNOWN_DATA_MSG,                   //22
            DSP_DATA_OUT_ERR,                   //23

            //EEPROM status
            SDD_SUCCESS,                        //24
            SDD_FAILURE,                        //25

            //ALC status
            ALC_MAX_ERR,                        //26
            PWR_GAP_IN_ALC_CAL,                 //27
            ALC_PWR_LVL_BAND_FAIL,              //28

            //IF Cal and Ranging error
            CAL_ABORT,                          //29
            IF_CAL_PASS,                        //30
            IF_CAL_FAIL,                        //31
            IF_CAL_ABORT,                       //32

            //Pwr sensor status
            POWER_SENSOR_OUT_OF_RNG,            //33

            //FPGA version status
            FINAL_SELFTEST_PASS,                //34

            FINAL_SELFTEST_FAIL,                //35

            //Selftest error
            TRIGGER_SELFTEST_ABORT,             //36
            PWRUP_SELFTEST_PCT_DONE,            //37

            //ALC cal table not exist
            PT_CAL_NOT_EXIST,                   //38
            LO_LOWF_CAL_NOT_EXIST,              //39
            LO_HIGHF_CAL_NOT_EXIST,             //40
            ALC_OFFSET_CAL_NOT_EXIST,           //41

            //STEP CAL
            ALC_CAL_STEP,		                //42

            //Threading support
            PC_SENDS_START_SWP_CH17,            //PC can now send start sweep command on channel 17 //43

            //FLASH mem
            FLASH_MEM_SEGMENT_OVERFLOW,         //44

            //Generic Ext Source
            EXT_SRC_LCKERR,						//45
            EXT_SRC_NO_RESPERR,					//46
            EXT_SRC_RF_OFF_FAIL,				//47
            EXT_SRC_RF_ON_FAIL,					//48
            EXT_SRC_FREQLIST_FAIL,				//49
            EXT_SRC_FREQ_FAIL,			        //50
            EXT_SRC_PWR_FAIL,			        //51
            PROGRAM_EXT_SRC_FREQLIST,			//52

            //Hardware table cal reboot
            HWC_10MHZ_CAL_MAX_ERR,                       //53

            //IF Cal mux filter error
            CAL_NOT_EXIST,                      //54

            //Freq cal error
            FPC_CAL_MAX_ERR,                    //55

            //Generic status
            CAL_GOOD,	                        //56
            LO_LOWF_CAL_GOOD,	                //57
            LO_HIGHF_CAL_GOOD,	                //58
            CAL_NOT_EXIST_W_INFO,	            //59
            CAL_GOOD_W_INFO,	                //60

            MEAS_MAXP_BELOW_DFTP_AT_FREQ,	    //61
            MEAS_MINP_ABOVE_DFTP_AT_FREQ,	    //62
            MEAS_MINP_ABOVE_SPEC_AT_FREQ,	    //63
            ALC_SLOPE_NOT_INCREASE,		        //64
            ALC_VERIFY_NOT_ACCURATE_AT_FREQ,	//65

            LPC_CAL_MAX_ERR,                    //66

            //External Source fast trigger error
            EXT_SRC_FAST_TRIG_LCKERR,			//67
            EXT_SRC_FAST_TRIG_NO_RESPONSE,		//68
            /// <summary>
            /// These members continue the numbering without comments: 69 to 72, then
            /// LAST_STATUS_TYPE = 73.
            /// </summary>
            EXT_10MHZ_REF_CONNECTED,

            MP_NO_RESPERR,
            MP_SET_SWITCH_FAIL,
            SWEEP_TIME_UPDATE,
            LAST_STATUS_TYPE
        };

        public enum EDEPortNum
        {
        //"For Existing Data S2PVNA File Conversion"
	Port1,	Port2,	Port3,	Port4, Port12 = 12, Port13 = 13, Port14 = 14, Port23 = 23, Port24 = 24, Port34 = 34

        };
        
        public enum EmbedType
        {
            Embed, 
            Deembed
        };
        
        public enum EoSType : ushort
        {
	        PerMeasurement, 
            PerChannel,
        };
        
        public enum ErrorModelType
        {
	        Full_2 = 1, 
	        S11, 
	        S22, 
	        S11_S22, 
	        S11_S21, 
            S22_S12, 
	        S21, 
	        S12,
	        S21_S12
        };
       
        /// <summary>
        /// The terms are numbered flat across port counts: two-port 0..11, three-port extras
        /// 12..23, four-port extras 24..39. MaxTwoPortErrorTerms = 12 is the two-port count and
        /// also the start of the three-port block. MaxFourPortErrorTerms = 40 is the full four-port
        /// count.
        /// </summary>
        public enum ErrorTerms
        {
	        ED1, 	
            /// <summary>
            /// FirstErrorTerms is an alias of ED1 = 0.
            /// </summary>
            FirstErrorTerms = ED1,
	        EP1S,	
	        ET11,	
	        ET21,	
	        EP2L, 	
	        EX21,	
	        ED2,	
	        EP2S, 	
	        ET22, 	
	        ET12, 	
	        EP1L, 	
	        EX12,	
            /// <summary>
            /// LastTwoPortTerms = 11. The next implicit member, MaxTwoPortErrorTerms, becomes 12.
            /// </summary>
            LastTwoPortTerms = EX12,
            MaxTwoPortErrorTerms,
	    //3-port terms
	    
	        ED3 = MaxTwoPortErrorTerms, 	
	        ET31, 	
	        ET32, 	
	        ET13, 	
	        ET23, 	
	        ET33, 	
	        EP3L, 	
	        EP3S, 	
	        EX31, 	
	        EX32, 	
	        EX13, 	
	        EX23,	
            /// <summary>
            /// LastThreePortTerms = EX23 = 23, and ED4 continues at 24.
            /// </summary>
            LastThreePortTerms = EX23,
        
        //4-port terms
	        ED4, 	
	        ET14, 	
	        ET41, 	
	        ET24, 	
	        ET42, 	
	        ET34, 	
	        ET43, 	
	        ET44, 	
	        EP4L, 	
	        EP4S, 	
	        EX14, 	
	        EX24, 	
	        EX34, 	
	        EX41, 	
	        EX42,	
	        EX43,
	        LastFourPortTerms = EX43,
            /// <summary>
            /// MaxFourPortErrorTerms = 40 follows LastFourPortTerms = EX43 = 39. Inserting a term
            /// anywhere above shifts every later number and both Max values.
            /// </summary>
            MaxFourPortErrorTerms,

            /// <summary>
            /// This count is a literal 16 and is not derived from the terms above.
            /// </summary>
            MaxFourPortFactoryCalTerms = 16
        };
        
        public enum ExtSrcEnum
        {
	        Source1, 
	        Source2, 
	        Source3, 
	        Source4
        };
        
        public enum ExtSrcInfoEnum
        {
	        ExtSrcLckErr,
	        ExtSrcNoResp,
	        ExtSrcRfOffFail,
	        ExtSrcRfOnFail,
	        ExtSrcFreqListFail,
	        ExtSrcFreqFail,
	        ExtSrcPwrFail,
	        ProgramExtSrcFreqList
        };
        
        public enum FTDIThreadFunc
        {
            PortLED = 0,
            FrequencyCal = 1,
            IndexToggle = 2,
        };

        public enum FactoryRFCalResponseType
        {
	        Open,
	        Short
        };
        
        public enum FinalDataEnum
        {
	        Real, 	
	        Imag, 	
	        ConjugateSquare, 	
	        MrkrReal, 	
	        MrkrImag,	
	        LastItem
        };

        public enum FirmwareType
        {
            NIOS,
            FPGA,
            EEPROM
        };

        public enum FlexCalMethodEnum
        {
	        FullTermCals,
	        ReflectionOnly,		
	        CustomizeCal
        };
        
        public enum FreqCounterError
        {
            FreqCounterNotResponding,
        }
        
        public enum FreqEnum
        {
            NONE,
            EightGHz,
            FourGHz,
            SevenGHz,
            FourteenGHz,
            TwentyGHz,
            ThirtyGHz,
            FortyGHz,
            SixGHz,
        };

        public enum FreqMode
        {
            DispHz,		        //0
	        DispKHz,
	        DispMHz,
	        DispGHz
        };

        public enum FreqTableSrcInitEnum
        {
	        Table0,	
	        Table1,	
	        Table2,
	        /// <summary>
	        /// LastTable is an alias of Table2 = 2, not a fourth table.
	        /// </summary>
	        LastTable = Table2
        };

        public enum FrequencyCalMode
        {
	        Old,
	        New,
	        Unassigned
        }

        public enum GCIndicator
        {
            refPt,  //0
            GCPt    //1
        };

        public enum GainCompressionRef
        { 
            MaxValue,
            PsetValue, 
            AtInputPower
        };

        public enum GainRangingChannelEnum
        {
            ChanA1, 
            ChanA2, 
            ChanB1, 
            ChanB2, 
            /// <summary>
            /// LastChan is an alias of ChanB2 = 3. ChanAX = 4 lies outside the A1..B2 range, so a
            /// loop to LastChan skips it.
            /// </summary>
            LastChan = ChanB2, 
            ChanAX
        };

        public enum GainRangingModeEnum
        {
            Sensitive, 
            Normal, 
            Auto,	
            Manual
        };

        public enum GraphDither
        {
            SEND_NONE,
            SEND_FIRST,
            SEND_SECOND,
            SEND_ALL
        };
        
        /// <summary>
        /// GraphTypeString depends on this numbering: the enum value is the array index, so the
        /// order here must follow the order of the names there.
        /// </summary>
        public enum GraphTypeEnum
        {
            LogMag, 
            /// <summary>
            /// InitialGraphType is an alias of LogMag = 0. It is not a separate format, and a
            /// switch cannot list both.
            /// </summary>
            InitialGraphType = LogMag, 
            Phase, 
            LogMagAndPhase, 
            Swr, 
            GroupDelay, 
            PowerOut, 
            PowerIn, 
            LinMag, 
            LinMagAndPhase, 
            Real, 
            Imag, 
            RealAndImag, 
            AmPm, 
            AmAm, 
            ImpedanceReal, 
            ImpedanceImaginary, 
            ImpedanceMagnitude, 
            ImpedanceRealImag, 
            Inductance, 
            Capacitance, 
            SmithAdmittanceLinPhase,
            /// <summary>
            /// StartCircular = 20 and LastCircularGraphType = 31 bound the circular formats. A
            /// check such as value &gt;= StartCircular &amp;&amp; value &lt;= LastCircularGraphType
            /// treats 20..31 as Smith or polar, so a new circular format must go inside this range.
            /// </summary>
            StartCircular = SmithAdmittanceLinPhase, 
            SmithAdmittanceLogPhase, 
            SmithAdmittanceRealImag, 
            SmithAdmittance, 
            SmithImpedanceLinPhase, 
            SmithImpedanceLogPhase, 
            SmithImpedanceRealImag, 
            SmithImpedance , 
            /// <summary>
            /// The explicit 28 is the same number the implicit count already gives after
            /// SmithImpedance = 27. Changing it would open a gap, or cause a collision, and break
            /// the GraphTypeString index.
            /// </summary>
            LinearPolar = 28,
            LinearPolarRealImag, 
            LogPolar,
            LogPolarRealImag,
            LastCircularGraphType = LogPolarRealImag,
            /// <summary>
            /// LastGraphType = 32 is the number of formats and the length of GraphTypeString. It is
            /// a bound, not a format.
            /// </summary>
            LastGraphType, 
        };
        
        public enum GraphTypeGroup
        {
            Rectilinear,	    //0
            DoubleRectilinear,	//1
            Circular,
        };
        
        public enum GroupDelayOrderTypeEnum
        {
            GroupDelayBeforeTraceMath, 
            TraceMathBeforeGroupDelay
        };
        
        public enum HardwareCalBand
        {
	        LowBand,
	        HighBand,
            FullBand
        };
        
        public enum HardwareCalEnum
        {
            PreTuneCal,     //0
            IFCal,			//1
            LOCal,			//2
            AlcCal,			//3
            TenMhzCal,		//4
            HundredMhzCal,	//5
            AnalogInCal,	//6
            AlcOffset,		//7
            SQMPowerCal,	//8
            AllCal,			//9
            ModularBBLOCal,	//10
            ModularBBAlcCal, //11
            SelfTest,		//12
            PowerMeterCal,	//13
            KFactorCal,		//14
            VCOCal,         //15
            FlatnessCal,    //16
            IFFilterCal,    //17
        };
        
        public enum HardwareModuleTypeEnum
        {
	        Src1Mod,	
            /// <summary>
            /// InitialMod is an alias of Src1Mod = 0. LastMod = 5 is the count of modules and is
            /// not a module.
            /// </summary>
            InitialMod = Src1Mod, 
	        IF1Mod,	
	        RFMod, 	
	        DSPMod,	
	        VNA_BOARD, 
	        LastMod
        };
        
        public enum HoldFunctionEnum
        {
            ResumeSweep, 
            ImmediateHold, 
            SingleSweepAndHold
        };
        
        public enum HundredMHzReference
        {
            Internal, 
            External, 
            BackPlane
        };
        
        public enum HundredMhzCalTypeEnum
        {
            Auto, 
            Manual
        }

        public enum HybridCalInputStatus
        {
            InvalidFile,
            NoCalExist,
            IncompatibleFile,
            IncompatibleNumPoints,
            IncompatibleCalType,
            IncompatibleFreq,
            PointsExceedMax,
            PointsLessThanMin,
            BadState,
            InvalidCalType,
            Valid,
            InvalidFilePath,
            InvalidPortSelection,
            InsufficientFilesProvided,
            InvalidThruSelection,
            IncompatibleCalTypeAndCalPort,
            InvalidNumFiles
        };

        public enum HybridCalMethod
        {
            OnePortToTwoPort,
            OnePortToThreePort,
            OnePortToFourPort,
            TwoPortToFourPort
        };

        public enum HybridCalResultantCalPorts
        {
            Port12 = 12,
            Port13 = 13,
            Port14 = 14,
            Port23 = 23,
            Port24 = 24,
            Port34 = 34,
            Port123 = 123,
            Port124 = 124,
            Port134 = 134,
            Port234 = 234,
            Port1234 = 1234,
        };

        public enum HybridCalTypes
        {
            OnePortToTwoThreeFourPorts,
            TwoPortsToFourPorts
        };
        
        public enum IFAnalogDigitalFreqEnum
        {
	        Auto = 1,
	        IF10P7AD13P375MHz ,	
	        IF12AD15MHz ,	
	        IF12P35AD15P4375MHz ,	
	        IF13P65AD17P0625MHz ,	
	        IF13P8AD17P25MHz ,	
	        IF16AD20MHz
        };

        /// <summary>
        /// The numbering is not in bandwidth order: 0..12 run from 1 Hz to 1 MHz and 13..30 fill in
        /// the other steps. Comparing two members by value does not compare their bandwidths. The
        /// Max and Min names are aliases of existing members, not new steps.
        /// </summary>
        public enum IFBWEnum
        {
            IFBW_1HZ,	//0
	        IFBW_3HZ,	//1
            IFBW_10HZ,	//2
            IFBW_30HZ,	//3
            IFBW_100HZ,	//4
            IFBW_300HZ,	//5
            IFBW_1KHZ,	//6
            IFBW_3KHZ,	//7
            IFBW_10KHZ,	//8
            IFBW_30KHZ,	//9
            IFBW_100KHZ,//10
            IFBW_300KHZ,//11
            IFBW_1MHZ,	//12
            IFBW_5HZ,	//13
            IFBW_7HZ,	//14
            IFBW_50HZ,	//15
            IFBW_70HZ,	//16
            IFBW_500HZ,	//17
            IFBW_700HZ,	//18
            IFBW_5KHZ,	//19
            IFBW_7KHZ,	//20
            IFBW_50KHZ,	//21,
            IFBW_70KHZ,	//22
            IFBW_500KHZ,//23
            IFBW_700KHZ,//24
	        IFBW_200KHZ, //25
	        IFBW_20KHZ, //26
	        IFBW_2KHZ, //27
            IFBW_200HZ,
            IFBW_20HZ,
            IFBW_2HZ,
            
            /// <summary>
            /// IFBWMaxKrakatoa is 23 (500 kHz), yet values between 13 and 22 are narrower than
            /// values below 13. A range check by number does not select a bandwidth range.
            /// </summary>
            IFBWMaxKrakatoa = IFBW_500KHZ,
	        IFBWMinKrakatoa = IFBW_1HZ,
	        IFBWMaxKittyHawk = IFBW_1MHZ,
	        IFBWMinKittyHawk = IFBW_1HZ,
	        IFBWMaxONEPort = IFBW_100KHZ,
	        IFBWMinONEPort = IFBW_10HZ,
            IFBWMaxVesuvius = IFBW_30KHZ,
            IFBWMinVesuvius = IFBW_10HZ,
            IFBWMaxVectorStar = IFBW_1MHZ,
            IFBWMinVectorStar = IFBW_1HZ
        };

        public enum IFCalMode
        {
	        IFCal,
	        IFFilterCal,
	        Unassigned
        };

        public enum IFCalType
        {
            Trigger, 
            Automatic
        };

        public enum IFMeasBandEnum
        {
	        Auto = 1,
	        LowBand,	
	        HighBand,
	        External
        };

        public enum InputTrigger 
        {
            StartTrigger, 
            StepTrigger
        };

        public enum InstrumentType
        {
            VectorStar,
            Vesuvius
        };

        public enum IntSrcEnum
        {
	        Source1, 
	        Source2, 
	        Source3, 
	        Source4,
	        Unassigned = 9999
        };

        public enum InternalSourceStatus
        {
            Source1Auto_Source2Auto,
            Source1Active_Source2_Auto, 
            Source1InActive_Source2Auto,
	        Source1Auto_Source2Active,
	        Source1Auto_Source2Inactive,
	        Source1Active_Source2Active, 
	        Source1Inactive_Source2Active,
	        Source1Active_Source2Inactive,
	        Source1Inactive_Source2Inactive,
	        Unassigned
        };

        public enum IntraTraceDataUsageTypeEnum
        {
            Data = 1, 
            DataMemMath
        };

        public enum LOCalModuleType
        {
            VectorStar,
            ModularBB
        }
        
        public enum LRXDeviceType
        {
            Line = 1, 
            Match, 
            Device1, 
            Device2
        };

        public enum LRXDevicesNum
        {
            Device1, 
            Device2, 
            Device3,
            Device4
        };

        public enum LRXMatchType
        {
            Match1, Match2
        }

        public enum LRXRefPlaneLocation
        {
	        MiddleOfBannd1,
	        EndsOfBand1
        };

        public enum LRXReflectionType
        {
            OpenLike, 
            ShortLike
        };
       
        public enum LRXReflectionTypeUse
        {
            OpenLike,
            ShortLike,
            Both
        };

        public enum LRXSingletonReflectType
        {
	        Open, 
	        Short
        };
        
        public enum LRXSingletonThruLocation
        {
	        BtwnSingletonAndLowerEndedPort,
	        BtwnSingletonAndHigherEndedPort
        };

        public enum LRXThreePortCalType 
        {
	        TwoLRX,
	        OneLRXOneSingleton
        };

        public enum LRXTransmissionPort
        {
            Port13 = 13, 
            Port14 = 14, 
            Port23 = 23, 
            Port24 = 24
        };

        public enum LimitOperationType
        {
            Rectilinear, 
            Circular
        };

        public enum LimitTestType
        {
            None, 
            Upper,
            Lower
        };
        
        public enum LineType
        {
            Coaxial = 1, 
            Waveguide,
	        Microstrip,
	        NonDispersive
        };

        public enum LineTypeParameters
        {
	        FreqCutOff,	//0
	        Dielectric,	//1
	        Impedance,
	        StripWidth,
	        SubstrateThickness,
	        SubstrateDielectric,
	        EffectiveDielectric //6
        };
 
        public enum LoadSelection
        {
            Load1 = 1, 
            Load2
        };

        public enum LoadType 
        {
            BroadBandFixedLoad, 
            SlidingLoad
        };

        public enum LowHighCalBand
        {
            LowBand, 
            HighBand,

        };

        public enum MSEqnSrc
        {
	        ExternalSrc,	
	        InternalSrc,	
	        Receiver,	
	        RcvrSrc,		
        };

        public enum MSEventSrc
        {
	        UpdateAll,
	        FreqRange,
	        ExtModuleCtrlBit,
	        IntModuleCtrlBit,
	        AddBand,
	        DeleteBand,
	        ClearAll,
	        DoneEditing,
	        Others
        };

        public enum MSType
        {
            On = 1, 
            Off, 
            Define
        };

        public enum MTDC_Type
        {
	        DC2_OFF_DC1_OFF,
	        DC2_OFF_DC1_ON,	
	        DC2_ON_DC1_OFF,	
	        DC2_ON_DC1_ON,	
	        MAX_DC_COUNT
        };

        public enum MTMeasParam
        {
	        MEASTRL_MEAS_NONE,   		 // Transmission and reception are completely disabled        
	        MEASTRL_MEAS_A1B1B2,       	 // A1/B1,B2 Normal single-ended measurement                   	
	        MEASTRL_MEAS_A2B1B2,       	           // A2/B1,B2 Normal single-ended measurement                             
	        MEASTRL_MEAS_A1A2B1B2,     	 // Raw ADC for both A1 and A2, ratioed to B1 and B2           
	        MEASTRL_MEAS_A1B1,         	 // A1/B1  Power Meter                                         
	        MEASTRL_MEAS_A1B2,         	 // A1/B2  Power Meter                                         
	        MEASTRL_MEAS_A2B1,          	 // A2/B1  Power Meter                                         
	        MEASTRL_MEAS_A2B2,         	 // A2/B2  Power Meter                                         
	        MEASTRL_MEAS_A1A2B1,       	 // A1 and A2 / B1  Power Meter                                
	        MEASTRL_MEAS_A1A2B2,       	 // A1 and A2 / B2  Power Meter                                
	        MEASTRL_MEAS_A1B1B2_mp70,  	  // A1/B1,B2        Power Meter
	        MEASTRL_MEAS_A2B1B2_mp70,  	 // A2/B1,B2        Power Meter
	        MEASTRL_MEAS_A3B1B2_mp70,  	 // A3/B1,B2        Power Meter
	        MEASTRL_MEAS_A4B1B2_mp70,   	 // A4/B1,B2        Power Meter
	        MEASTRL_MEAS_A1B1B3_mp70,  	 // A1/B1,B3        Power Meter
	        MEASTRL_MEAS_A2B1B3_mp70,  	 // A2/B1,B3        Power Meter
	        MEASTRL_MEAS_A3B1B3_mp70,  	 // A3/B1,B3        Power Meter
	        MEASTRL_MEAS_A4B1B3_mp70,   	 // A4/B1,B3        Power Meter
	        MEASTRL_MEAS_A1B1B4_mp70,  	 // A1/B1,B4        Power Meter
	        MEASTRL_MEAS_A2B1B4_mp70,  	 // A2/B1,B4        Power Meter
	        MEASTRL_MEAS_A3B1B4_mp70,  	 // A3/B1,B4        Power Meter
	        MEASTRL_MEAS_A4B1B4_mp70,   	 // A4/B1,B4        Power Meter
	        MEASTRL_MEAS_A1B2B3_mp70,  	 // A1/B2,B3        Power Meter
	        MEASTRL_MEAS_A2B2B3_mp70,  	 // A2/B2,B3        Power Meter
	        MEASTRL_MEAS_A3B2B3_mp70,  	 // A3/B2,B3        Power Meter
	        MEASTRL_MEAS_A4B2B3_mp70,   	 // A4/B2,B3        Power Meter
	        MEASTRL_MEAS_A1B2B4_mp70,  	 // A1/B2,B4        Power Meter
	        MEASTRL_MEAS_A2B2B4_mp70,  	 // A2/B2,B4        Power Meter
	        MEASTRL_MEAS_A3B2B4_mp70,  	 // A3/B2,B4        Power Meter
	        MEASTRL_MEAS_A4B2B4_mp70,   	 // A4/B2,B4        Power Meter
	        MEASTRL_MEAS_A1B3B4_mp70,  	 // A1/B3,B4        Power Meter
	        MEASTRL_MEAS_A2B3B4_mp70,  	 // A2/B3,B4        Power Meter
	        MEASTRL_MEAS_A3B3B4_mp70,  	 // A3/B3,B4        Power Meter
	        MEASTRL_MEAS_A4B3B4_mp70,   	 // A4/B3,B4        Power Meter
	        MEASTRL_MEAS_A1A3B1B2_mp70,  	// A1&A3/B1,B2     Power Meter
	        MEASTRL_MEAS_A1A4B1B2_mp70, 	 // A1&A4/B1,B2     Power Meter
	        MEASTRL_MEAS_A2A3B1B2_mp70, 	 // A2&A3/B1,B2     Power Meter
	        MEASTRL_MEAS_A2A4B1B2_mp70, 	 // A2&A4/B1,B2     Power Meter
	        MEASTRL_MEAS_A1A3B1B3_mp70,  	// A1&A3/B1,B3     Power Meter
	        MEASTRL_MEAS_A1A4B1B3_mp70, 	 // A1&A4/B1,B3     Power Meter
	        MEASTRL_MEAS_A2A3B1B3_mp70, 	 // A2&A3/B1,B3     Power Meter
	        MEASTRL_MEAS_A2A4B1B3_mp70, 	 // A2&A4/B1,B3     Power Meter
	        MEASTRL_MEAS_A1A3B1B4_mp70,  	// A1&A3/B1,B4     Power Meter
	        MEASTRL_MEAS_A1A4B1B4_mp70, 	 // A1&A4/B1,B4     Power Meter
	        MEASTRL_MEAS_A2A3B1B4_mp70, 	 // A2&A3/B1,B4     Power Meter
	        MEASTRL_MEAS_A2A4B1B4_mp70, 	 // A2&A4/B1,B4     Power Meter
	        MEASTRL_MEAS_A1A3B2B3_mp70,  	// A1&A3/B2,B3     Power Meter
	        MEASTRL_MEAS_A1A4B2B3_mp70, 	 // A1&A4/B2,B3     Power Meter
	        MEASTRL_MEAS_A2A3B2B3_mp70, 	 // A2&A3/B2,B3     Power Meter
	        MEASTRL_MEAS_A2A4B2B3_mp70, 	 // A2&A4/B2,B3     Power Meter
	        MEASTRL_MEAS_A1A3B2B4_mp70,  	// A1&A3/B2,B4     Power Meter
	        MEASTRL_MEAS_A1A4B2B4_mp70, 	 // A1&A4/B2,B4     Power Meter
	        MEASTRL_MEAS_A2A3B2B4_mp70, 	 // A2&A3/B2,B4     Power Meter
	        MEASTRL_MEAS_A2A4B2B4_mp70, 	 // A2&A4/B2,B4     Power Meter
	        MEASTRL_MEAS_A1A3B3B4_mp70,  	// A1&A3/B3,B4     Power Meter
	        MEASTRL_MEAS_A1A4B3B4_mp70, 	 // A1&A4/B3,B4     Power Meter
	        MEASTRL_MEAS_A2A3B3B4_mp70, 	 // A2&A3/B3,B4     Power Meter
	        MEASTRL_MEAS_A2A4B3B4_mp70, 	 // A2&A4/B3,B4     Power Meter
	        MEASTRL_MEAS_A1A2_mp70,		 // A1&A2           Power Meter
	        MEASTRL_MEAS_A3A4_mp70,		 // A3&A4           Power Meter

	        /// <summary>
	        /// MEASTRL_MAX_COUNT = 60 is the number of measurement settings above it, and
	        /// MEASURE_ALL_PARAMS = 61 comes after it. Inserting a setting moves both.
	        /// </summary>
	        MEASTRL_MAX_COUNT,		// maximum # of measurement params
	        MEASURE_ALL_PARAMS,
        };

        public enum MXPFileType
        {
            M2P, 
            M3P, 
            M4POneDiff,          
            M4PTwoDiff
        }

        public enum MarkerEnum
        {
            Mkr1, 
            Mkr2, 
            Mkr3, 
            Mkr4, 
            Mkr5, 
            Mkr6, 
            Mkr7, 
            Mkr8, 
            Mkr9, 
            Mkr10, 
            Mkr11, 
            Mkr12, 
            /// <summary>
            /// RefMrkr = 12 comes right after the twelve numbered markers, which are 0..11.
            /// </summary>
            RefMrkr, 
            Collection
        };

        public enum MarkerPeakSearchType
        {
            SearchPeak, 
            SearchLeft, 
            SearchRight
        };
        
        public enum MarkerSearchDirection
        {
            SearchTarget, 
            SearchLeft, 
            SearchRight
        };
        
        public enum MarkerSearchRangeEnum
        {
            Start, 
            Stop, 
            All
        };
        
        public enum MarkerSearchType
        {
            Max, 
	        Min, 
	        Peak, 
	        Target
        };

        public enum MarkerTargetSearchType
        {
            SearchTarget, 
            SearchLeft,
	        SearchRight
        };

        public enum MarkerTypeEnum
        {
	        Frequency,	//0
	        Power,		//1
	        Time,
	        Distance,
	        CwMode,
	        Dac,
	        IndexBase,
            SinglePower,
        }; 
        
        public enum MathOperationEnum
        {
            Add = 1, 
            Subtract, 
            Multiply, 
            Divide
        };

        public enum MeasChannelEnum
        { 
            Test, 
            Reference
        };

        public enum MeasureSweep
        {
	        Sweep1,	//0
	        Sweep2,	//1
	        Sweep3,	//2
	        /// <summary>
	        /// Sweep1_2 is an alias of Sweep3 = 2, so Sweep4 continues at 3.
	        /// </summary>
	        Sweep1_2 = Sweep3,
	        Sweep4,
	        Sweep5,
	        Sweep6,
	        Sweep7,
	        Sweep8,
	        Sweep9,
	        Sweep10,
	        Sweep11,
	        Sweep12,
	        Sweep13,
	        Sweep14,
	        Sweep15,
	        Sweep16,
	        SweepNone
        };

        public enum MeasurementChannelTypeEnum
        {
            ChanA1, 
            ChanA2, 
            ChanB1, 
            ChanB2, 
	        NoRatioChannels, 
            /// <summary>
            /// ChanDc1 shares 4 with NoRatioChannels. The four ratio channels are 0..3, so
            /// NoRatioChannels also serves as their count.
            /// </summary>
            ChanDc1 = NoRatioChannels,
	        ChanDc2
        };

        public enum MeasurementTypeEnum
        {
            SParameters, 
            UserDefinedSparameters, 
            ExternalAnalogInput, 
            MixedMode
        };

        public enum MixedModeEnum
        {
            SXXOneSingleton,	//0
            SXXTwoSingleton,	//1	
            SXY,                //2
            SYX,                //3
            SYY,                //4

            SXDOneSingleton,	//5
            SXDTwoSingleton,	//6
            SXCOneSingleton,	//7
            SXCTwoSingleton,	//8
            SYD,                //9
            SYC,				//10
            SDXOneSingleton,	//11
            SDXTwoSingleton,	//12
            SDY,                //13
            SCXOneSingleton,	//14
            SCXTwoSingleton,	//15
            SCY,				//16
            SDD,				//17
            SDDOneSingleton,
            SDDTwoSingleton,
            SDC,
            SDCOneSingleton,
            SDCTwoSingleton,
            SCD,
            SCDOneSingleton,
            SCDTwoSingleton,
            SCC,
            SCCOneSingleton,
            SCCTwoSingleton,
            /// <summary>
            /// LastSingletonItems = 28 ends the single-ended-capable parameters. The two-pair block
            /// starts at FirstTwoDiffPairParam = 29 and runs to SC2D2 = 44. Unassigned = 9999 is
            /// far above both.
            /// </summary>
            LastSingletonItems = SCCTwoSingleton,

            SD1D1,
            FirstTwoDiffPairParam = SD1D1,
            SD1D2,
            SD2D1,
            SD2D2,
            SC1C1,
            SC1C2,
            SC2C1,
            SC2C2,
            SD1C1,
            SD1C2,
            SD2C1,
            SD2C2,
            SC1D1,
            SC1D2,
            SC2D1,
            SC2D2,
	          Unassigned = 9999,
        };

        public enum MixedModePortPairEnum
        {
            OneTwo, 
            TwoOne, 
            OneThree,
            ThreeOne, 
            TwoThree, 
            ThreeTwo,
            OneFour,
            FourOne, 
            TwoFour,
            FourTwo, 
            ThreeFour, 
            FourThree,
            NotUse
        };
        
        public enum MixedModeSingleEndedPortEnum
        {
            Port1, 
            Port2, 
            Port3,
            Port4, 
            NotUsed
        };
    
        public enum MixedModeType
        {
	        TwoDifferentialPairs,           //0
	        OneDifferentialPairOneSingleton,//1
	        OneDifferentialPairTwoSingletons,//2
	        OneDifferentialPair,            //3
	        Unassigned = 9999
        };

        public enum Model
        {
            MS4642A, 
            MS4644A,
            MS4647A,
            MS4645A, 
            MS4614A,
            MS4616A, 
            MS4640A, 
            S810E,
            S840E, 
            SM6441, 
            SM6441_8, 
            SM6441_20, 
            SM6441_30,
            SM6441_4, 
            SM6441_14, 
            MS4611A, 
            DEFAULT
        };

        public enum ModelNumber
        {
	        SM6441, 
	        SM6441_8, 
	        SM6441_20, 
	        SM6441_30, 
	        SM6441_4, 
	        SM6441_14
        };

        public enum ModuleType { VectorStar, ModularBB }; 

        public enum NByNStatus
        {
	        InvalidFile,
	        IncompatibleFile,	//1
	        IncompatibleNumPoints, //2
	        IncompatibleFreq, //3
	        PointsExceedMax,	//4
	        PointsLessThanMin,//5
	        BadState,   //6
	        Valid,
	        FileSaveSuccess,	//8
	        InvalidFilePath,	//9
	        NotAllowed	    //10
        };

        /// <summary>
        /// Started and Reading are both 0, so the two states cannot be told apart by value.
        /// Completed continues from 0 and is 1.
        /// </summary>
        public enum NIOSQueryStatus
        {
            Started, 
            Reading = 0, 
            Completed, 
            Fail, 
            NotRead, 
        }

        public enum ValleNor
        {
            Krakatoa, 
            Vesuvius,
            Krakatoa4Port,
            KittyHawk,
            ONEPort,
            Unassigned
        };

        public enum NbyNDeviceEnum
        {
            /// <summary>
            /// These values are not consecutive: All = 8 and IFMod = 10.
            /// </summary>
            Dev1, Dev2, Dev3, All = 8, IFMod = 10,	
        };

        public enum NbyNDevicePairsEnum
        {
            /// <summary>
            /// The pairs start at 3 and All = 7.
            /// </summary>
            Dev12 = 3, Dev13, Dev23, All = 7
        };

        public enum NtwkExtractionFileType
        {
            S2P, 
            S4P = 2
        }
        
        public enum NtwkExtractionStatus
        {
            InvalidFile, 
            NoCalExist, 
            IncompatibleFile,	
            IncompatibleNumPoints, 
            IncompatibleCalType,	
            IncompatibleFreq, //5
            PointsExceedMax, 
            PointsLessThanMin, 
            BadState,
            InvalidCalType, //9,
            Valid, 
	        FileSaveSuccess ,	//11
            NotAllFileSaved, //12
            InvalidFilePath, //13
            InvalidPortSelection, //14
	        CalNeeded	//15
        };

        public enum NtwkExtractionType 
        {
	        TypeA,	
	        TypeB,	
	        TypeC,
	        TypeD,
	        TypeE,
	        TypeF, //5
	        TypeG,
	        None
        };

        /// <summary>
        /// This starts at 1, so a default (zeroed) value is not a member.
        /// </summary>
        public enum NumPointSetupEnum
        {
            TwentyFiveK = 1,
            OneHundredK
        };

        public enum NumberOfSubCals
        {
	        One,
	        Two,
	        Three,
	        Four
        };

        public enum OddEvenType
        {
            Neither, 
            Odd, 
            Even
        };

        public enum OutputEvent
        {
            ReadyForStartEvent, 
            ExportStartTrigger, 
            ReadyForStepEvent, 
            ExportStepTrigger, 
            EndofStep, 
            EndofSweep
        };

        public enum PORT_STATE
        {
            UNKNOWN, 
            Active, 
            Inactive
        };

        /// <summary>
        /// This is a bit set: combine channels with |, for example A1 | B2 = 0x0021. Reference
        /// channels use the low nibble and test channels the next nibble. The First/Last names are
        /// aliases of A1, A4, B1 and B4, not extra bits.
        /// </summary>
        [Flags, Serializable]
        public enum ParamDefEnum : ushort
        {
            Clear = 0,
            FirstRefChan =  0x0001,
            A1 = 0x0001,
            A2 = 0x0002,
            A3 = 0x0004,
            LastRefChan = 0x0008,
            A4 = 0x0008,
            FirstTestChan = 0x0010,
            B1 =  0x0010,
            B2 = 0x0020,
            B3 = 0x0040,
            LastTestChan = 0x0080,
            B4 = 0x0080,
            DC1 = 0x0100,
            DC2 = 0x0200,
            One = 0x0400,
            /// <summary>
            /// None = 0x0401 is One | A1, not an empty set. A test such as (x &amp; A1) != 0 is
            /// also true for None. Clear = 0 is the empty set.
            /// </summary>
            None = 0x0401
        };
        
        public enum PolarChartMode
        {
            MagPhase, //0
            MagSweepPosition
        }

        /// <summary>
        /// TwoPort and Port3 are both 2, so the same number reads as either name. After them Port4
        /// = 3, AllPort = 4 and None = 5.
        /// </summary>
        public enum PortNumberEnum
        {
	        Port1,	//0
	        Port2,	//1
	        TwoPort = 2,
	        Port3 = 2,	//2
	        Port4,	//3
	        AllPort,	//4
	        None
        };

        public enum PortOrientation
        {
            Left, 
            Right, 
            Unassigned
        };

        /// <summary>
        /// PortE = 0xC is PortC | PortD and PortF = 0x3 is PortA | PortB. They are combinations,
        /// not single ports, so a test for a single bit also matches them.
        /// </summary>
        public enum PortSet : ushort
        {
            None = 0,
            PortA = 0x01 ,
	        PortB = 0x02 ,	
            PortC = 0x04 ,
	        PortD = 0x08 ,
            PortE = 0xC ,	
            PortF = 0x3
        };
        
        public enum PostProcessingTypeEnum
        {
	        ImpedTransRefPlane, 
            RefPlaneImpedTransform
        };

        public enum PowerCalType
        {
	        FlatnessCal, 
            LinearCal
        };

        public enum PowerMeterChannel
        {
            ChannelA, 
            ChannelB
        };
        
        public enum PowerMeterError
        {
            PowerMeterNotResponding, 
            PowerSensorOutOfRange
        }
        
        public enum PowerMeterTypeEnum
        {
            RendalorOneSensor, 
            RendalorTwoSensors, 
            OtherPowerMeter, 
            NoMeter
        }

        public enum PowerOnSetupEnum
        {
            Default,	//0							
	        LastSetup,	//1
	        UserSavedSetup	//2
        }
        
        public enum PowerSweepGainCompress
        {
            SFGC, 
            MFGC
        };

        public enum PresetSetupEnum	
        {
            Default, 
            UserSavedSetup, 
            Default0
        };
        
        public enum PresetStateEnum	
        {
            Starting, 
            InProcess, 
            Completed
        }
    
        public enum PrintoutType
        {
	        PassFail,	//0
	        PassFailValue,
	        PassFailValueSpec,
	        PassFailValueWithInfo
        }

        public enum QueryStatus
        {
            Success, 
            Fail, 
            NoResponse
        }

        public enum RFBandSwitchTypeEnum
        {
	        Port1NoIsolation,	
            Port2NoIsolation,	
	        Port1Isolation,	
            Port2Isolation
        };

        public enum RFCalApplyStatusEnum
        {
	        UnCorrected,		
            Corrected,		
            PartiallyCorrected
        };

        public enum RFCalibrationType
        {
	        CalReflection,	
            CalTwoPort,	
            CalThreePort,	
            CalFourPort,	
            CalTwoPathThreePort,	
            CalTranFreqResp	
        };

        public enum RangeType
        {
            Start, 
            Stop, 
            Center, 
            Span
        };

        public enum ReadLatchAddressEnum 
        {
            A31BS1 = 31, 
            A1BS1Image = 1, 
            A2BS1Image = 2, 
            A3BS1Image = 3, 
            A4BS1Image = 4,
            A6BS1Image = 6,
            A7BS1Image = 7,
            A16BS1Image = 16,
            A26BS1Image = 26
        };

        public enum RecallType
        {
            Single, 
            All
        };

        public enum RecipOrthoTableEnum 
        {
	        FirstItem = 0,
	        AYBY_XDriving = 0,	
	        AXBX_YDriving,		
	        SXX,	
	        SXY,		
	        SYX,	
	        SYY, 
	        LastItem
        };
        
        public enum ReflectionPairingType
        {
	        Mixed, 
            Matched
        }

        public enum RemoteInterfaceResponseChangedStatus
        {
            Yes, 
            No, 
            Unassigned
        }

        /// <summary>
        /// Native starts at 1 and ENA jumps to 5, so 0 and 4 are not members.
        /// </summary>
        public enum RemoteLanguageSel
        {
	        Native = 1,
            Lightning,
            HP8510,
            ENA = 5
        }

        public enum ResponseCalType
        {
            Open = 1, Short, OffsetShort1, OffsetShort2, OffsetShort3, None = 0
        };

        /// <summary>
        /// The S-parameters start at 4: S11..S22 are 4..7 and the three-port and four-port terms
        /// are 8..19, so (int)S11 is not 0. LastResponseEnum = 20 is the count.
        /// </summary>
        public enum ResponseEnum
        {
	        UserDefined = 0,	
	        ExternalAnalogIn1 = 1,	
	        ExternalAnalogIn2 = 2,	
	        MixedMode = 3,	
	        Firstsparam = 4,
	        /// <summary>
	        /// S11 is an alias of Firstsparam = 4.
	        /// </summary>
	        S11 = Firstsparam,	
	        S12 = 5,	
	        S21 = 6,	
	        S22 = 7,	
	        Lastsparam = S22,
            LastTwoPortSparam = Lastsparam,
	        S13 = 8,	
	        S23 = 9,	
	        S33 = 10,	
	        S31 = 11,	
	        S32 = 12,	
	        S14 = 13,	
	        S24 = 14,	
	        S34 = 15,	
	        S41 = 16,	
	        S42 = 17,	
	        S43 = 18,	
	        S44 = 19,	
	        LastSparam = S44,
	        LastResponseEnum
        }

        public enum S1PPortEnum
        {
            Port1, 
            Port2, 
            Port3, 
            Port4
        }
        
        public enum S2PPortEnum
        {
            Port12 = 12, 
            Port13 = 13, 
            Port14 = 14, 
            Port23= 23, 
            Port24 = 24, 
            Port34 = 34
        }

        public enum S3PPortEnum
        {
            Port123 = 123,
            Port124 = 124,
            Port134 = 134,
            Port234 = 234,
        }
        
        public enum SXPFileType
        {
            S2P, 
            S3P, 
            S4P, 
            S1P
        }

        public enum SegSweepType
        {
            FrequencyBase, 
            IndexBase 
        };

        public enum SelfTestNameEnum
        {
            ST_TEMPERATURE_SENSOR,
            ST_POS_3P3VNA,
            ST_POS_2P5R,
            ST_POS_12VNA,
            ST_POS_22VNA,
            ST_POS_5VNA,
            ST_RF_BD_ID,
            ST_VT1B_MON,
            ST_VT2_MON,
            ST_DIG_BD_ID,
            ST_VTREF_MON,
            ST_NEG_5VNA,
            ST_INT_REF_LOCK,
            ST_PXIE_BACKPLANE_LOCK,
            ST_1510MHZ_SRC_LOCK,
            ST_2250MHZ_SRC_LOCK,
            ST_2990MHZ_SRC_LOCK,
            ST_1010MHZ_LO_LOCK,
            ST_1500MHZ_LO_LOCK,
            ST_1990MHZ_LO_LOCK,
            ST_10MHZ_HPWR_IF_LOCK,
            ST_150MHZ_HPWR_IF_LOCK,
            ST_250MHZ_HPWR_IF_LOCK,
            ST_1490MHZ_HPWR_IF_LOCK,
            ST_1510MHZ_HPWR_IF_LOCK,
            ST_2990MHZ_HPWR_IF_LOCK,
            ST_3010MHZ_HPWR_IF_LOCK,
            ST_6000MHZ_HPWR_IF_LOCK,
            ST_10MHZ_LPWR_IF_LOCK,
            ST_150MHZ_LPWR_IF_LOCK,
            ST_250MHZ_LPWR_IF_LOCK,
            ST_1490MHZ_LPWR_IF_LOCK,
            ST_1510MHZ_LPWR_IF_LOCK,
            ST_2990MHZ_LPWR_IF_LOCK,
            ST_3010MHZ_LPWR_IF_LOCK,
            ST_6000MHZ_LPWR_IF_LOCK,
            ST_ALL_SELFTEST
        };

        public enum SelfTestNameEnumKittyHawk
        {
            TEST_RAIL_p3V3VD,
            TEST_RAIL_p3V3VA,
            TEST_RAIL_p5VA,
            TEST_RAIL_p5V8A,
            TEST_RAIL_pVSYS,
            TEST_RAIL_p1V8VD,
            TEST_RAIL_n5VA,
            TEST_RAIL_n4VA,
            TEST_RAIL_n2V5A,
            TEST_BOARD_ID,
            TEST_EEPROM,
            TEMPERATURE_READING,
            FREQ_SWEEP_BAND1,
            FREQ_SWEEP_BAND2,
            FREQ_SWEEP_BAND3,
            FREQ_SWEEP_BAND4,
            FREQ_SWEEP_BAND5,
            FREQ_SWEEP_BAND6,
            FREQ_SWEEP_BAND7,
            FREQ_SWEEP_BAND8,
            FREQ_SWEEP_BAND9,
            FREQ_SWEEP_BAND10,
            FREQ_SWEEP_BAND11,
            FREQ_SWEEP_BAND12,
            FREQ_SWEEP_BAND13,
            FREQ_SWEEP_BAND14,
            FREQ_SWEEP_BAND15,
            FREQ_SWEEP_BAND16,
            FREQ_SWEEP_BAND17,
            FREQ_SWEEP_BAND18,
            FREQ_SWEEP_BAND19,
            PORT1_POWERCAL_AVAILABILITY,
            PORT2_POWERCAL_AVAILABILITY,
            LAST_SELFTEST_NAME = PORT1_POWERCAL_AVAILABILITY
        };

        public enum SelfTestNameEnumKrakatoa
        {
            ST_DIG_TEMP_SENSOR,
            ST_DIG_24V,
            ST_DIG_12V,
            ST_DIG_5P8V,
            ST_DIG_4V,
            ST_DIG_3P3V,
            ST_DIG_2P5V,
            ST_DIG_N5P8V,
            ST_P1_PLL1_VTUNE,
            ST_P1_PLL2_VTUNE,
            ST_P1_LEVEL,
            ST_P1_TEMP_SENSOR,
            ST_P1_BD_ID,
            ST_P2_PLL1_VTUNE,
            ST_P2_PLL2_VTUNE,
            ST_P2_LEVEL,
            ST_P2_TEMP_SENSOR,
            ST_P2_BD_ID,
            ST_LO_PLL1_VTUNE,
            ST_LO_PLL2_VTUNE,
            ST_LO_LEVEL,
            ST_LO_TEMP_SENSOR,
            ST_LO_BD_ID,
            ST_500KHZ_SRC1_LOCK,
            ST_2000MHZ_SRC1_LOCK,
            ST_2500MHZ_SRC1_LOCK,
            ST_2750MHZ_SRC1_LOCK,
            ST_3000MHZ_SRC1_LOCK,
            ST_3500MHZ_SRC1_LOCK,
            ST_4000MHZ_SRC1_LOCK,
            ST_5000MHZ_SRC1_LOCK,
            ST_6000MHZ_SRC1_LOCK,
            ST_7000MHZ_SRC1_LOCK,
            ST_8000MHZ_SRC1_LOCK,
            ST_500KHZ_SRC2_LOCK,
            ST_2000MHZ_SRC2_LOCK,
            ST_2500MHZ_SRC2_LOCK,
            ST_2750MHZ_SRC2_LOCK,
            ST_3000MHZ_SRC2_LOCK,
            ST_3500MHZ_SRC2_LOCK,
            ST_4000MHZ_SRC2_LOCK,
            ST_5000MHZ_SRC2_LOCK,
            ST_6000MHZ_SRC2_LOCK,
            ST_7000MHZ_SRC2_LOCK,
            ST_8000MHZ_SRC2_LOCK,
            ST_500KHZ_LO_LOCK,
            ST_2000MHZ_LO_LOCK,
            ST_2500MHZ_LO_LOCK,
            ST_2750MHZ_LO_LOCK,
            ST_3000MHZ_LO_LOCK,
            ST_3500MHZ_LO_LOCK,
            ST_4000MHZ_LO_LOCK,
            ST_5000MHZ_LO_LOCK,
            ST_6000MHZ_LO_LOCK,
            ST_7000MHZ_LO_LOCK,
            ST_8000MHZ_LO_LOCK,
            ST_500KHZ_SRC1_LEVEL,
            ST_2000MHZ_SRC1_LEVEL,
            ST_2500MHZ_SRC1_LEVEL,
            ST_2750MHZ_SRC1_LEVEL,
            ST_3000MHZ_SRC1_LEVEL,
            ST_3500MHZ_SRC1_LEVEL,
            ST_4000MHZ_SRC1_LEVEL,
            ST_5000MHZ_SRC1_LEVEL,
            ST_6000MHZ_SRC1_LEVEL,
            ST_7000MHZ_SRC1_LEVEL,
            ST_8000MHZ_SRC1_LEVEL,
            ST_500KHZ_SRC2_LEVEL,
            ST_2000MHZ_SRC2_LEVEL,
            ST_2500MHZ_SRC2_LEVEL,
            ST_2750MHZ_SRC2_LEVEL,
            ST_3000MHZ_SRC2_LEVEL,
            ST_3500MHZ_SRC2_LEVEL,
            ST_4000MHZ_SRC2_LEVEL,
            ST_5000MHZ_SRC2_LEVEL,
            ST_6000MHZ_SRC2_LEVEL,
            ST_7000MHZ_SRC2_LEVEL,
            ST_8000MHZ_SRC2_LEVEL,
            ST_IF_CAL_A1_NOM,
            ST_IF_CAL_B1_NOM,
            ST_IF_CAL_A2_NOM,
            ST_IF_CAL_B2_NOM,
            ST_IF_CAL_A1_ALT,
            ST_IF_CAL_B1_ALT,
            ST_IF_CAL_A2_ALT,
            ST_IF_CAL_B2_ALT
        };

        public enum SelfTestNameEnumONEPort
        {
            TEST_RAIL_p3V3VD,
            TEST_RAIL_p3V3VA,
            TEST_RAIL_p5VA,
            TEST_RAIL_p5V8A,
            TEST_RAIL_pVSYS,
            TEST_RAIL_p1V8VD,
            TEST_RAIL_n5VA,
            TEST_RAIL_n4VA,
            TEST_RAIL_n2V5A,
            TEST_BOARD_ID,
            TEST_EEPROM,
            TEMPERATURE_READING,
            FREQ_SWEEP_BAND1,
            FREQ_SWEEP_BAND2,
            FREQ_SWEEP_BAND3,
            FREQ_SWEEP_BAND4,
            FREQ_SWEEP_BAND5,
            FREQ_SWEEP_BAND6,
            FREQ_SWEEP_BAND7,
            FREQ_SWEEP_BAND8,
            FREQ_SWEEP_BAND9,
            FREQ_SWEEP_BAND10,
            FREQ_SWEEP_BAND11,
            FREQ_SWEEP_BAND12,
            FREQ_SWEEP_BAND13,
            FREQ_SWEEP_BAND14,
            FREQ_SWEEP_BAND15,
            FREQ_SWEEP_BAND16,
            FREQ_SWEEP_BAND17,
            FREQ_SWEEP_BAND18,
            FREQ_SWEEP_BAND19,
            PORT1_POWERCAL_AVAILABILITY,
            LAST_SELFTEST_NAME = PORT1_POWERCAL_AVAILABILITY
        };

        public enum SelfTestType
        {
            PowerOn, 
            TriggerDevice, 
            TriggerChannel
        };

        public enum SlopeEnum
        {
            Positive, 
            Negative, 
            Zero, 
            Infinity
        };

        /// <summary>
        /// The expand settings are negative numbers and Compress3dB is positive. Normal is 0.
        /// </summary>
        public enum SmithChartScaling
        {
            Normal = 0,
            Expand10dB = -10,
            Expand20dB = -20,
            Expand30dB = -30,
            Compress3dB = 3
        };

        public enum SmithType
        {
              Admittance, //0
              Impedance
        };

        public enum SparamSXPEnum 
        {
	        S11 = 0, 	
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
	        S44
        };

        /// <summary>
        /// Many names share a number. The R, C and P blocks for two ports are 0..3, 4..7 and 8..11.
        /// Three-port raw, corrected and post-processed blocks are 12..16, 17..21 and 22..26.
        /// Four-port blocks are 27..33, 34..40 and 41..47. The three-port and four-port blocks only
        /// hold the S-parameters not already in the smaller blocks, which is why they hold 5 and 7
        /// entries instead of 9 and 16.
        /// </summary>
        public enum SparamTableEnum
        {
	        FirstItem = 0,
//Raw data for all avail s-param combos matrix of 4 x 4
            FirstRawParam = 0,
            StartTwoPortRawItem = 0,
//2-PORT Params including BxOver1R
	        BxOver1R = 0,	
	        S11R = 0,	
	        S12R = 1,	
	        S21R = 2,	
	        S22R = 3, 
	        LastTwoPortRawParam = S22R,
	        /// <summary>
	        /// This is implicit: S22R + 1 = 4, the same as FirstCorrectedParam and S11C.
	        /// </summary>
	        FirstCorrectedTwoPortParam,
//Corrected data for all avail s-param combos
	        FirstCorrectedParam = 4 ,
	        BxOver1C = 4,	
	        S11C = 4,	
	        S12C = 5,	
	        S21C = 6,	
	        S22C = 7, 
	        LastCorrectedTwoPortParam = S22C,
	        /// <summary>
	        /// This is implicit: S22C + 1 = 8, the same as FirstPostProcessParam and S11P.
	        /// </summary>
	        FirstPostProcessTwoPortParam,
//Iamge Impedance extension data with normalization for 2-port
	        FirstPostProcessParam = 8,

             BxOver1P = 8,	
	        S11P = 8,	
	        S12P = 9,	
	        S21P = 10,	
	        S22P = 11,	//11
             LastPostProcessTwoPortItem = 11,
             LastTwoPortItem = 11,
	        /// <summary>
	        /// LastItem = 12 is one past the two-port table and also StartThreePortRawItem. It
	        /// works as a count of 12 for two-port use.
	        /// </summary>
	        LastItem = 12,

//3-PORT MATRIX of 9
             StartThreePortRawItem = 12,
//Raw data for all s-param combos matrix of 9
	        S13R = 12,	
	        S23R = 13,	
	        S31R = 14,	
	        S32R = 15, 
	        S33R = 16, 
	        LastThreePortRawParam = S33R,
	        FirstCorrectedThreePortParam = 17,
//Corrected data for all avail s-param combos
	        S13C = 17, 
	        S23C = 18, 
	        S31C = 19, 
	        S32C = 20,
	        S33C = 21, 
	        LastCorrectedThreePortParam = S33C,
	        FirstPostProcessThreePortParam = 22,
//Iamge Impedance extension data with normalization
	        S13P = 22, 
	        S23P = 23, 
	        S31P = 24, 
	        S32P = 25,
	        S33P = 26, 
	        LastPostProcessThreePortItem = S33P,

// 4-PORT MATRIX of 16
              StartFourPortRawItem = 27,
// Raw data for all avail s-param combos matrix of 16
	        S14R = 27,	
	        S24R = 28,	
	        S34R = 29,	S41R = 30, 	
	        S42R = 31, 	
	        S43R = 32,	
	        S44R = 33,
	        LastFourPortRawItem = S44R,
	        FirstCorrectedFourPortParam = 34,
// Corrected data for all avail s-param combos
	        S14C = 34,	
	        S24C = 35,	
	        S34C = 36,
	        S41C = 37 ,	
	        S42C = 38,	
	        S43C = 39 ,	
	        S44C = 40 ,
	        LastCorrectedFourPortParam = S44C ,
	        FirstPostProcessFourPortItem = 41,
//Iamge Impedance extension data with normalization
	        S14P = 41 ,	
	        S24P = 42,	
	        S34P = 43 , 
	        S41P = 44 , 	
	        S42P = 45,	
	        S43P = 46 ,	
	        S44P = 47 ,
	        LastPostProcessFourPortItem = S44P 
        };

        public enum SpecialParamCombo
        {
            A1A2,	
            A3A4,	
            B1B2, 	
            B3B4, 	
            LastItem
        };

        public enum SrcEnum
        {
	        Source1,	
	        Source2,	
	        Source3,	
	        Source4,	
	        Unassigned = 9999,
        };

        public enum StatisticRangeEnum
        {
            EntireSweep, 
            ActiveToRef
        };

        public enum StdParam
        {
	        Length, 
	        Resistance, 
	        LineImped, 
	        CapZ,	//3
	        Cap1, 
	        Cap2, 
	        Cap3, 
	        IndZ,
	        Ind1, 
	        Ind2, 
	        Ind3, //10
	        LineLoss,
	        RefFrequency,
            Length1, 
            Length2, 
            Length3, 
            ShortAngle,  //16
	        IndZALRM,
            SlidingLoadCutoff
        };
        
        public enum StdType
        {
	        Short1,	    //0
	        Short2,	    //1
	        Short3,	    //2
	        Open, 	    //3
	        Load,	    //4
	        ThruRecip,	//5
	        Device1Line,//6
	        Device2Line,//7
	        Device3Line,//8
	        Device4Line,//9
	        Device1Match,//10
	        Device2Match,//11
            Device3Match, 
            Device4Match, 
            None
        };

        public enum SubCalType 
        {
            None, 
            TwoPort,
            OnePathTwoPortFoward,
            OnePathTwoPortReverse, 
            Response,
            TFR,
            OnePortCal,
            ThreePortCal, 
            FourPortCal
        };

        public enum SuccessFailStatus
        {
            Success,	//0
            Fail,	//1
        };

        public enum SweepDelayType
        {
            BeginningSwp, //0
	        PhaseLocked,
	        LoadPulse,
	        LevelDip
        };

        public enum SweepTimeType
        {
	        Manual,	
	        Auto
        };
        
        public enum SweepTypeEnum 
        {
            LinearFrequencySweep, 
            LogFrequencySweep, 
            PowerSweep, 
            LinearFreqBasedSegmentedSweep,
            LinearIndexBasedSegmentedSweep, 	
            PowerSweepSweptFreq, 	
        }; 

        public enum SystemConnector{	
            KMale = 1, 
            KFemale, 
            VMale, 
            VFemale, 
            NMale, 
            NFemale, 
            GPC7, 
            ThreePtFiveMale, 
            ThreePtFiveFemale, 
            N75OhmF, 
            TOSLK50Male, 
            TOSLK50Female, 
            TOSLNMale, 
            TOSLNFemale
        };

        /// <summary>
        /// This is a 64-bit flag set. One bit per option in the low byte, the connector bits at
        /// 0x100..0x800, ModularBB at 0x1000 and three more options at 0x10000..0x40000. The All
        /// and Default members are precomputed combinations, not options.
        /// </summary>
        [Flags]
        public enum SystemOptionBitMask : ulong
        {
            NoOptions = 0,
            RackMount_001 = 0x00000001,	
            TimeDomain_002 = 0x00000002,	
            AdditionalSATA_004 = 0x00000004,	
	        ReceiverOffset_007 = 0x00000008,	
	        DirectAccessLoops_051 = 0x00000010,	
            ActiveMeasurementSuite_061 = 0x00000020,
	        ActiveMeasurementSuite_062 = 0x00000040,
	        LowEndFrequencyExtension_070 = 0x00000080,
	        K_Connector_Male = 0x00000100,
	        K_Connector_Female = 0x00000200,
	        V_Connector_Male = 0x00000400,	
	        V_Connector_Female = 0x00000800,	
	        ModularBB = 0x00001000,
	        /// <summary>
	        /// AllOptions = 0x10FF is the low eight option bits plus ModularBB. It leaves out the
	        /// four connector bits and the 0x10000..0x40000 options.
	        /// </summary>
	        AllOptions = 0x10FF,
	        /// <summary>
	        /// DefaultOptions = 0x046F is RackMount, TimeDomain, AdditionalSATA, ReceiverOffset,
	        /// both ActiveMeasurementSuite bits and V_Connector_Male.
	        /// </summary>
	        DefaultOptions = 0x046F,
	        LowEndFrequencyExtension_005 = 0x10000,	
	        RealTimeMode_009 = 0x20000,	
	        ExtendedPowerRange_008 = 0x40000,	
	        /// <summary>
	        /// AllOptionsKitty = 0x700FF is the low eight option bits plus
	        /// LowEndFrequencyExtension_005, RealTimeMode_009 and ExtendedPowerRange_008.
	        /// </summary>
	        AllOptionsKitty = 0x700FF,
	        DefaultOptionsKitty = 0x00000,		//      00000 for 50 ohm
	        /// <summary>
	        /// 0x7A is TimeDomain, ReceiverOffset, DirectAccessLoops and both
	        /// ActiveMeasurementSuite bits.
	        /// </summary>
	        AllOptionsONEPort = 0x7A,		//      7A is for 50 ohm
	        DefaultOptionsONEPort = 0x000		//      000 is 50 ohm
        }   

        /// <summary>
        /// These positions are not bit indices of SystemOptionBitMask. ModularBB_080 is 8 here but
        /// 0x1000 there, and LowEndFrequencyExtension_005 is 9 here but 0x10000 there. Map between
        /// the two by name, not by 1 &lt;&lt; value.
        /// </summary>
        public enum SystemOptionEnum
        {
	        RackMount_001, 
            TimeDomain_002, 
            AdditionalSATA_004, 
	        ReceiverOffset_007, 
	        DirectAccessLoops_051, 
	        ActiveMeasurementSuite_061, 
	        ActiveMeasurementSuite_062, 
	        LowEndFrequencyExtension_070, 
	        ModularBB_080,
	        /// <summary>
	        /// The last three options are numbered against their declaration order (11, 10, 9), so
	        /// declaration order is not value order. LastOption = 12 is one past the highest value.
	        /// </summary>
	        ExtendedPowerRange_008 = 11, 	
	        RealTimeMode_009 = 10, 
	        LowEndFrequencyExtension_005 = 9, 
	        LastOption = 12
        };

        public enum SystemStateEnum
        {
            InitializationState,	//0
	        MeasureState,		//1
	        RFCalState,		//2
	        TroubleshootingState,	//3
	        HardwareCalState,   	//4
	        IFCalState,		//5
	        IFCalAbortState,	//6
	        AbortState,		//7
	        PowerUpSelfTest,	//8
	        TriggerSelfTest,	//9
	        FactoryRFCalState,	//10,
	        FactoryRcvrCalState,	//11
	        IfNormalizationState	//12
        };
        
        public enum TDDCTerm
        {
	        AutoExtrapolate, 
            LineImpedance, 
            Open,
	        Short, 
            Other
        };

        public enum TDDisplayUnitEnum
        {
            Distance, 
            Time
        };

        public enum TDExtrapolationMethodType
        {
            MagPhase, 
            PhaseOnly, 
            UserDefined
        };

        public enum TDGateFunctionEnum
        {
            On, 
            Off, 
            Display
        };

        public enum TDGateShapeEnum
        {
            Minimum, 
            Nominal, 
            Wide,
            Maximum, 
            DolphChebyshev, 
            KaiserBessel
        };

        public enum TDModeEnum
        {
            FrequencyNoTimeGate, 
            FrequencyTimeGate, 
            TimeLowPass, 
            TimeBandPass
        };
        
        public enum TDResponseEnum
        {
            Impulse, 
            Step
        };

        public enum TDSparamType
        {
            Reflective, 
            Transmissive
        };

        public enum TDTripDefinitionEnum
        {
            OneWay, 
            RoundTrip, 
            Auto
        };

        public enum TDWindowShapeEnum
        {
	        Rectangular,	
	        Nominal,	        
	        LowSideLobe,	
	        MinSideLobe, 	
	        DolphChebyshev, 
	        KaiserBessel
        };
        
        public enum TFRCalType
        {
            Foward, 
            Reverse, 
            Both
        };

        public enum TSALCVerifyTypeEnum
        {
            DacSwpXAxis, 
            FreqSwpXAxis
        };

        public enum TS_BOARD_TYPE
        {
            TS_UNKNOWN = 0, TS_P1 = 1, TS_LO, TS_P2
        };

        public enum TS_MODE
        {
            TS_NONE = 0,
            TS_P1_PLL1_TUNING_MODE,
            TS_P1_PLL2_TUNING_MODE,
            TS_P1_LEVEL_MONITOR_MODE,
            TS_P2_PLL1_TUNING_MODE,
            TS_P2_PLL2_TUNING_MODE,
            TS_P2_LEVEL_MONITOR_MODE,
            TS_LO_PLL1_TUNING_MODE,
            TS_LO_PLL2_TUNING_MODE,
            TS_LO_LEVEL_MONITOR_MODE,
        };
        
        public enum TTLLevel
        {
	        Low, 	
            High,	
            LowPulse,  
            HighPulse
        };

        public enum TXTformat
	    {
		    Ascii=1, 	
		    Txt=2,  	
		    Csv=3,      	
		    Hdr=4 
	    };

        public enum TenMHzReference
        {
            Internal, 
            External, 
            BackPlane
        };
        
        public enum TenMhzCalTypeEnum
        {
            Auto, 
            Manual
        };

        public enum TraceBuffEnum
        {
            Foreground, 
            Background, 
            LastItem
        }
        
        public enum TraceConversionEnum
        {
            ZReflection = 1, 
            ZTransmission, 
            YReflection,
            YTransmission, 
            OneOverS
        }
        
        public enum TraceDataBuffEnum
        {
            InOutData, 
            DataBeforeMemMath, 
            DataAfterMemMath, 
            DataBeforeTracePostProcessing,
            InOutDataAfterMFGC
        }
        
        public enum TraceDomainEnum
        {
            Frequency, 
            Time
        };
         
        public enum TraceEnum
        {
            Tr1, 
            Tr2, 
            Tr3, 
            Tr4, 
            Tr5, 
            Tr6, 
            Tr7, 
            Tr8, 
            Tr9, 
            Tr10, 
            Tr11, 
            Tr12, 
            Tr13, 
            Tr14, 
            Tr15, 
            Tr16, 
            /// <summary>
            /// TraceMax = 16 is the trace count, one past Tr16.
            /// </summary>
            TraceMax
	    };
        
        public enum TraceMemoryBuffEnum
        {
            RawData, 
            DataBeforeFormatted
        };

        public enum TransitionEnum
        {
            Positive, 
            Negative, 
            Both
        };
     
        public enum TransmissionPort
        {
            Port12 = 12, 
            Port13 = 13, 
            Port14 = 14, 
            Port23 = 23, 
            Port24 = 24, 
            Port34 = 34, 
            Unassigned
        };

        public enum TriggerCategory
        {
            Input, 
            Output,
            Unassigned
        };

        public enum TriggerEventType
        {
            Input, 
            Output,
            Unassigned
        };

        public enum TriggerLocationLineType
        {
            Location, 
            LineType,
            Unassigned
        };

        public enum TriggerMode
        {
            InternalTriggerAuto = 1, 
            InternalTriggerManual,	
            ExternalTrigger, 
            GPIBTrigger, 
            BackPlane, 
            Triggering, 
            Internal,
            External,
            Unassigned
        };

        public enum TriggerOutPolarity
        {
            Positive, 
            Negative
        };

        public enum TriggerPXILineType
        {
            Positive,
            Negative,
            High,
            Low,
            Unassigned,
        };

        public enum TriggerShape
        {
            PositiveEdge, 
            NegativeRdge, 
            HighLevel, 
            LowLevel
        };

        public enum TriggerType
        {
            PerPoint = 1, 
            PerPort, 
            PerChan, 
            AllChan,
            Unassigned
        };

        public enum Triggers
        {
            StartSweep, 
            StartStep, 
            ReadyforStart,
            ReadyforStep, 
            EndofSweep,
            EndofStep,
            Unassigned
        };
        
        public enum TroubleShootingMode
        {
	        Default   =1,
	        Src1BoardRevision,
	        DDS1ReferenceVoltage,
	        Src1MainVoltageBaseBand,
	        Src1MainVoltage,
	        Src1OffsetVoltageBaseBand,
	        Src1OffsetVoltage,
	        Src1HetVoltageBaseBand,  //8,		
	        Lo1MainVoltageBaseBand,
	        Lo1MainVoltage,
	        Lo1OffsetVoltageBaseBand,
	        Lo1OffsetVoltage,
	        Lo1HetVcoBaseBand,
	        Alc1LevelAmplifierVoltage,
	        Alc1LogAmplifierVoltage,
	        Alc1PwrLvlDacVoltage, //16,		
	        Alc1ModulatorDriverVoltage,
	        Src1PretuneDacVoltage,
	        Lo1PreturnDacVoltage,
	        Lo1PwrFlatteningDacVoltage,
	        Alc1LevelAmplifierVoltagePwrDacSwp,
	        Alc1LogAmplifierVoltagePwrDacSwp,
	        Alc1PwrLevelDacVoltagePwrDacSwp,
	        Alc1ModulatorDriveVoltagePwrDacSwp, 
	        Lo1PwrFlatteningDacVoltagePwrDacSwp,
	        IF110MhzInternalOscillator,
	        IF1TemperatorSensor,
	        IF1Positive5Volt,
	        IF1Positive12Volt,
	        IF1Postive3Pt3Volt,
	        IF1Negative5Volt,
	        IF1BoardRevision,
	        IF1AnologMonitorIn,
	        RFBoardRevision,
	        RFNegative13Pt3Volt,
	        RFPositive5Volt,
	        RFNegative10Volt,
	        RFNegative5Volt,
	        RFPositive3PT3Volt,
	        RFPositive10Volt,
	        RFPositiveLog9Volt,
	        Alc1SrcLvlVerificationDacSwp,
	        Alc1SrcLvlVerification,	
            TSSrcVCOTuningMode,
            TSLOVCOTuningMode,
            TSRefVCOTuningMode,
            TSProgramHWMode
        };

        public enum TrueReciprocal
        {
            Internal, 
            True, 
            Unassigned
        };

        public enum TwoPortCalType
        {
            FullTwoPort = 1, 
            OnePathTwoPortF, 
            OnePathTwoPortR
        };

        public enum UpdateFirmwareStatus
        {
            Started, 
            Completed, 
            Fail
        }

        public enum UserNotificationMessage
        {
            DisconnectSensor, 
            ReconnectSensor, 
            Unassigned
        };

        public enum VCXOTableSrcInitEnum 
        {
	        Table0,	
	        Table1,	
	        Table2,  
	        Table3,
	        /// <summary>
	        /// LastTable is an alias of Table3 = 3.
	        /// </summary>
	        LastTable = Table3
        };

        public enum VNAOperationMode
        {
            Sequential, 
            Mobius, 
            Unassigned = 9999
        }

        public enum ValidTriggerAssignment
        {
            Yes, 
            No,
            Unassigned
        };

        public enum VariableSpanTypeEnum
        {
            StartStop = 1, 
            StartStepSize
        }
        
        public enum ViewTraceEnum
        {
            Data, //0 
            Memory, //1
            DataAndMemory, //2
            DataMemoryMath, //3
            IntraTraceMath, //4
            Off //5
        }
        
        public enum WriteLatchAddressEnum
        {
            A1BS1 = 1, 
            A2BS1 = 2, 
            A3BS1 = 3, 
            A4BS1 = 4, 
            A5BS1 = 5, 
            A6BS1 = 6, 
            A7BS1 = 7, 
            A8BS1 = 8, 
            A9BS1 = 9, 
            A11BS1 = 11, 
            A12BS1 = 12, 
            A13BS1 = 13, 
            A14BS1 = 14, 
            A15BS1 = 15, 
            A16BS1 = 16, 
            A17BS1 = 17, 
            A18BS1 = 18, 
            A19BS1 = 19, 
            A20BS1 = 20, 
            A21BS1 = 21, 
            A22BS1 = 22, 
            A23BS1 = 23, 
            A24BS1 = 24, 
            A25BS1 = 25, 
            A26BS1 = 26, 
            A27BS1 = 27, 
            A28BS1 = 28, 
            A29BS1 = 29, 
            A30BS1 = 30
        };

        /// <summary>
        /// Index this array by GraphTypeEnum: entry i is the name of value i. It holds 32 names,
        /// LogMag = 0 to LogPolarRealImag = 31, which matches LastGraphType = 32. Adding, removing
        /// or reordering a GraphTypeEnum member without the same change here shifts every later
        /// name. For example, SmithImpedance = 27 would then show the name of its neighbour.
        /// </summary>
        public static string[] GraphTypeString = {"LogMag", "Phase", "LogMagAndPhase", "Swr", "GroupDelay", "PowerOut", "PowerIn", "LinMag", "LinMagAndPhase", "Real", "Imag", "RealAndImag",
            "AmPm", "AmAm", "ImpedanceReal", "ImpedanceImaginary", "ImpedanceMagnitude", "ImpedanceRealImag", "Inductance", "Capacitance", "SmithAdmittanceLinPhase", "SmithAdmittanceLogPhase",
            "SmithAdmittanceRealImag", "SmithAdmittance", "SmithImpedanceLinPhase", "SmithImpedanceLogPhase", "SmithImpedanceRealImag", "SmithImpedance", "LinearPolar", "LinearPolarRealImag", "LogPolar", "LogPolarRealImag"};
    }
}
