/*
 * Gathers, inside one class, the numbers, enums and fixed-layout structs that the PC side and the
 * DSP must agree on: size limits, message and command ids, status codes, configuration blocks,
 * calibration tables and per-point trace data. Each struct is marshaled in field order.
 * StructLayout's Pack value decides the padding, and MarshalAs ByValArray gives every inline array
 * its length, most of them taken from the constants declared first. Enums without explicit values
 * are numbered by position from zero, so inserting a member renumbers every member after it.
 * Several enums append extra members past a count member, or alias earlier members, so one number
 * can carry several names.
 */
namespace RalleRa
{
  using System;
  using System.Runtime.InteropServices;

  /// <summary>
  /// Everything is nested in DspConst, so outside code writes DspConst.MAX_NUM_POINTS or
  /// DspConst.PCMSG. Nested structs can use the constants unqualified in attribute arguments such
  /// as SizeConst = MAX_NUM_POINTS. Attribute arguments must be compile-time constants, which is
  /// why the sizes are const fields and not static readonly ones.
  /// </summary>
  public class DspConst
  {
    /// <summary>
    /// Sets the length of both coefficient arrays in PRETUNE_CAL_COEFFICIENTS, which hold
    /// MAX_ORDER_OF_EQUATION + 1 = 5 doubles each. Raising this to 5 grows each array to 6 entries
    /// and moves Checksum 16 bytes further out, which changes the struct the DSP reads.
    /// </summary>
    public const int MAX_ORDER_OF_EQUATION = 4;
    /// <summary>
    /// Equals the two-entry length of the port 3/4 arrays (Sweep_Count_p3p4_mp, En_Flatness_MP_Cal,
    /// En_Linear_MP_Cal, powerMP, powerMPAbove54G). Those declarations write the literal 2 and not
    /// this constant, so a change here does not resize them.
    /// </summary>
    public const int MP_P3P4_PORTS = 2;
    /// <summary>
    /// The DMA transfer limit in words. MAX_DMA_SEGMENT_SIZE below subtracts 48 from the same
    /// literal value.
    /// </summary>
    public const int MAX_DMA_TRANSFER_WSIZE = 65472;
    /// <summary>
    /// Matches the marshaled PCMSG_HEADER: four uints take offsets 0 to 15, m_Value is a double at
    /// 16 to 23, and the enum and six uints after it fill 24 to 47, giving 48 bytes with no
    /// padding.
    /// </summary>
    public const int PCMSG_HEADER_SIZE = 48;
    /// <summary>
    /// Works out to 65472 − 48 = 65424 and sizes PCMSG.m_Segment, so one PCMSG marshals to 48 +
    /// 65424 × 4 = 261744 bytes. The expression repeats the literals instead of naming
    /// MAX_DMA_TRANSFER_WSIZE and PCMSG_HEADER_SIZE, so editing either of those leaves this value
    /// unchanged.
    /// </summary>
    public const int MAX_DMA_SEGMENT_SIZE = 65472 - 48;
    public const int DMA_SEGMENT_SIZE = 65420;
    /// <summary>
    /// Sizes both arrays of SQM_CAL_CONFIG. With 501 uints the DAC array ends on a 4-byte but not
    /// an 8-byte boundary, which is what puts padding before the frequency array there.
    /// </summary>
    public const int MAX_SQM_CAL_BANDS = 501;
     
    //SRC1, Rcvr
    public const int SRC_LO_COUNT = 2;

    //FREQ, POWER LIST TERMINATOR
    public const double FREQ_LIST_TERMINATOR = -1.0;
    public const int FREQ_INDEX_TERMINATOR = -1;
    /// <summary>
    /// Typed float to match POWER_LIST.PwrList. 9999 is a whole number well under 2^24, so a float
    /// holds it exactly and an equality test against a stored terminator works. The two index
    /// terminators use -1, which no zero-based index can take, and FREQ_LIST_TERMINATOR's -1.0 is
    /// likewise exact in a double.
    /// </summary>
    public const float POWER_LIST_TERMINATOR = 9999.0f;
    public const int POWER_INDEX_TERMINATOR = -1;
    /// <summary>
    /// Sizes PASS_THROUGH_CONFIG.ascii_data at 10000 uints, 40000 bytes after that struct's 8-byte
    /// attribute header.
    /// </summary>
    public const int MAX_PASS_THROUGH_WORDS = 10000;
    public const int MAX_LVL_PWR_TERM = 180;

    //ALC  
    public const int ALC_MODBB_60000M1H_65000M_NUM_PTS = 26;
    /// <summary>
    /// The thirteen per-band point counts for the modular ALC bands, all 26, one for each
    /// ALC_MODULAR_BB_BAND_TYPE member in the same order. Only this order and the matching names
    /// tie a count to its band.
    /// </summary>
    public const int ALC_MODBB_65000M1H_67500M_NUM_PTS = 26;
    public const int ALC_MODBB_67500M1H_70000M_NUM_PTS = 26;
    public const int ALC_MODBB_70000M1H_75000M_NUM_PTS = 26;
    public const int ALC_MODBB_75000M1H_80000M_NUM_PTS = 26;
    public const int ALC_MODBB_80000M1H_85000M_NUM_PTS = 26;
    public const int ALC_MODBB_85000M1H_90000M_NUM_PTS = 26;
    public const int ALC_MODBB_90000M1H_95000M_NUM_PTS = 26;
    public const int ALC_MODBB_95000M1H_100000M_NUM_PTS = 26;
    public const int ALC_MODBB_100000M1H_105000M_NUM_PTS = 26;
    public const int ALC_MODBB_105000M1H_110000M_NUM_PTS = 26;
    public const int ALC_MODBB_110000M1H_115000M_NUM_PTS = 26;
    public const int ALC_MODBB_115000M1H_120000M_NUM_PTS = 26;

    /// <summary>
    /// Sizes ALC_CAL_DATA.Pwr and ALC_CAL_DATA.Dac at 200 entries each, so every band record spends
    /// 1600 bytes on these two arrays.
    /// </summary>
    public const int ALC_PWR_LVL_NUM_POINTS = 200;
    /// <summary>
    /// From here to ALC_67000M1H_70000M_NUM_PTS there is one count per ALC_BAND_TYPE member, in the
    /// same order. The 26 values range from 6 to 41 and add up to 548 points across all bands.
    /// </summary>
    public const int ALC_70K_200K_NUM_PTS = 6;
    public const int ALC_200K1H_3M_NUM_PTS = 8;
    public const int ALC_3M1H_10M_NUM_PTS = 8; 
    public const int ALC_10M1H_50M_NUM_PTS = 9;   
    public const int ALC_50M1H_500M_NUM_PTS = 19; 
    public const int ALC_500M1H_1500M_NUM_PTS = 41;   
    public const int ALC_1500M1H_2500M_NUM_PTS = 41; 
    public const int ALC_2500M1H_3175M_NUM_PTS = 28;  
    public const int ALC_3175M1H_3500M_NUM_PTS = 20;
    public const int ALC_3500M1H_5000M_NUM_PTS = 20;  
    public const int ALC_5000M1H_6500M_NUM_PTS = 8;
    public const int ALC_6500M1H_8000M_NUM_PTS = 8;
    public const int ALC_8000M1H_9500M_NUM_PTS = 11;
    public const int ALC_9500M1H_10000M_NUM_PTS = 11;
    public const int ALC_10000M1H_13000M_NUM_PTS = 16;
    public const int ALC_13000M1H_16000M_NUM_PTS = 16;
    public const int ALC_16000M1H_19000M_NUM_PTS = 21;
    public const int ALC_19000M1H_20000M_NUM_PTS = 21;
    public const int ALC_20000M1H_27000M_NUM_PTS = 36;
    public const int ALC_27000M1H_33000M_NUM_PTS = 31;
    public const int ALC_33000M1H_38000M_NUM_PTS = 26;
    public const int ALC_38000M1H_40000M_NUM_PTS = 11;
    public const int ALC_40000M1H_50000M_NUM_PTS = 40;
    public const int ALC_50000M1H_60000M_NUM_PTS = 40;   
    public const int ALC_60000M1H_67000M_NUM_PTS = 36;  
    public const int ALC_67000M1H_70000M_NUM_PTS = 16;   
    /// <summary>
    /// Sizes ALC_CAL_DATA.Freq and LvlPwrOfst at 45 entries. That is at least the largest count in
    /// the two lists above (41 for the standard bands, 26 for the modular ones), so every band's
    /// points fit in one record.
    /// </summary>
    public const int ALC_BAND_MAX_NUM_PTS = 45;   
    /// <summary>
    /// Equals the number of ALC_BAND_TYPE members (ALC_70K_200K is 0, ALC_67000M1H_70000M is 25).
    /// It sizes ALC_CAL_COEFFICIENTS.Alc_Cal, and ModularMMALC_TOTAL_BANDS copies it, so adding a
    /// band means changing the enum and this count together.
    /// </summary>
    public const int ALC_TOTAL_BANDS = 26;
    /// <summary>
    /// Equals the thirteen ALC_MODULAR_BB_BAND_TYPE members, numbered 0 through 12.
    /// </summary>
    public const int ModularBBALC_TOTAL_BANDS = 13;

    /// <summary>
    /// Sizes both arrays of LO_CAL_STRUCT. 200 uints end at offset 832, which is already 8-aligned,
    /// so the double array follows them with no padding.
    /// </summary>
    public const int MAX_LO_CAL_DAC_BANDS = 200;

    //Attentuation 
    public const int ATTEN_0DB = 0;
    /// <summary>
    /// Attenuator settings in 10 dB steps from 0 to 70. Each value is the number of dB in its name,
    /// so the constants can be compared or stored directly as dB counts.
    /// </summary>
    public const int ATTEN_10DB = 10;
    public const int ATTEN_20DB = 20;
    public const int ATTEN_30DB = 30;
    public const int ATTEN_40DB = 40;
    public const int ATTEN_50DB = 50;
    public const int ATTEN_60DB = 60;
    public const int ATTEN_70DB = 70;
     
    //Sweep  
    public const int MAX_NUM_POINTS = 25002;
    /// <summary>
    /// Power-sweep limits: a power sweep takes at most 402 frequency points. The linearity cal
    /// table spans 402 frequencies by 200 powers, which is 80400 entries in
    /// LINEAR_CAL_CONFIG.pwr_offset_tbl and in EXT_ALC_LINEAR_CAL_CONFIG.dac_table.
    /// </summary>
    public const int MAX_PWR_SWP_FREQ_PTS = 402;
    public const int MAX_PWR_SWP_CAL_FREQ_PTS = 402;
    public const int MAX_PWR_SWP_CAL_PWR_PTS = 200; 
    /// <summary>
    /// Together with MAX_NUM_POINTS, a swept point count runs from 3 to 25002 with 201 as the
    /// default, while a CW setup may go down to one point. MAX_NUM_POINTS also sizes FREQ_LIST,
    /// FREQ_INDEX, POWER_LIST, POWER_INDEX, TBS_DAC_NUMBER_LIST and both flatness cal tables.
    /// </summary>
    public const int MIN_NUM_POINTS = 3;
    public const int MIN_CW_POINTS = 1;
    public const int DFLT_POINTS = 201;

    /// <summary>
    /// These four methods return the constants at run time. A const read from another assembly is
    /// copied into that assembly when it is built. A call to one of these methods instead reads the
    /// value compiled into this assembly, so callers that use the methods see a changed limit
    /// without being rebuilt.
    /// </summary>
    public static int GetMaxNumPointDefine() { return MAX_NUM_POINTS; }
    public static int GetMaxPwrSwpFreqPts() { return MAX_PWR_SWP_FREQ_PTS; }
    public static int GetMaxPwrSwpCalFreqPts() { return MAX_PWR_SWP_CAL_FREQ_PTS; }
    public static int GetMaxPwrSwpCalPwrPts() { return MAX_PWR_SWP_CAL_PWR_PTS; }

   //Ext Frequency, Alias Frequency
    public const double F_20GHZ = 20.2e9;
    /// <summary>
    /// Frequencies in Hz. The names round the values: F_20GHZ is 20.2e9, F_40GHZ is 40.5e9 and
    /// F_50GHZ is 50.5e9, while F_67GHZ and F_70GHZ are exact. Compare against the value, not the
    /// name.
    /// </summary>
    public const double F_40GHZ = 40.5e9;
    public const double F_50GHZ = 50.5e9;
    public const double F_67GHZ = 67.0e9;
    public const double F_70GHZ = 70.0e9;
     
    //Trace
    public const int MAX_SEGMENTS = 50;
    /// <summary>
    /// Sizes each of GENERAL_INFO's three arrays (int, float, double) at 10 entries, so a
    /// GENERAL_INFO carries ten values of each kind in 40 + 40 + 80 = 160 bytes.
    /// </summary>
    public const int MAX_TRANSFER_DATA_POINTS = 10;
    /// <summary>
    /// Sizes the name and version arrays in DSP_VERSION, EXT_SOURCE_ID and MP_ID at 20 uints, 80
    /// bytes each. The arrays are declared uint, so each element takes four bytes whatever it
    /// holds.
    /// </summary>
    public const int DSP_ASCII_STR_LEN = 20;
    /// <summary>
    /// Sizes MEAS_CONFIG.MltSrcEqn at 50 DSP_MSBAND entries. MAX_SWEEPS and DSP_MAXBANDS are
    /// declared as this same constant, so all three move together.
    /// </summary>
    public const int MAX_BANDS = 50;
    /// <summary>The DSP channel that serves the calibration queries.</summary>
    public enum DSP_CHANNELS { DIF_SVR }

    /// <summary>
    /// Bit flags. The four module values are single bits, and ALL_MOD ORs them to 0xF, so (value
    /// &amp; ALL_MOD) == ALL_MOD tests for all four modules. The board values start at 0x10, above
    /// ALL_MOD, so ALL_MOD includes no board.
    /// </summary>
    public enum HARDWARE_MODULE_TYPE { SRC1_MOD = 0x1,
                                       IF1_MOD = 0x2,
                                       RF_MOD = 0x4,
                                       DSP_MOD = 0x8,
                                       ALL_MOD = (SRC1_MOD | IF1_MOD | RF_MOD | DSP_MOD),
                                       IF_BOARD = 0x10,
                                       MOTHER_BOARD = 0x20,
                                       RF_BOARD = 0x40,
                                       CPU_BOARD = 0x80,
                                       HMT_VESUVIUS_MODULE = 0x10
    }

    public enum MODEL_TYPE {   MODEL_MS4642A,
                               MODEL_MS4644A,
                               MODEL_MS4645A,
                               MODEL_MS4647A, 
                               MODEL_MS4614A, 
                               MODEL_MS4616A, 
                               MODEL_S810E,
                               MODEL_S840E,
                               SM6441,
                               SM6441_8,
                               MODEL_MS4611A 
                               }
  
    public enum APP_STATE { TR, HARMONIC, IMD }

    /// <summary>
    /// Status codes numbered by position from UNKNOWN_ERR = 0. The codes appended near the end sit
    /// before LAST_STATUS_TYPE, so that member still equals the count of codes before it and can
    /// size a table indexed by status. Inserting a code anywhere renumbers every code after it.
    /// </summary>
    public enum STATUS_TYPE {   UNKNOWN_ERR,
                                LOCK_FAIL_ERROR,
                                BREAK_LOCK_ERROR,
                                GAIN_RANGING_ERROR,
                                TIME_OUT_ERR,
                                TRIG_TOO_FAST,
                                EXT_10MHZ_CHNG,
                                NO_EXT_TRIG,
                                CAL_PASS,
                                CAL_FAIL,
                                ALC_VERIFY_CAL_FAIL, 
                                SELFTEST_PASS,
                                SELFTEST_FAIL,
                                START_IF_CAL,
        //Query
                                PM_NO_RESPERR,
                                FC_NO_RESPERR,
                                CAL_OUTOF_RNGERR,
                                HW_CAL_PCT_DONE,
                                UNSETTLE_MEAS_FOUND,
        //Data OUT Msg, From DSP -> Proc           
                                UNKNOWN_CONFIG_MSG,
                                UNKNOWN_EXEC_MSG,
                                UNKNOWN_QUERY_MSG,
                                UNKNOWN_DATA_MSG,
                                DSP_DATA_OUT_ERR,
                                SDD_SUCCESS,
                                SDD_FAILURE,
                                ALC_MAX_ERR,
                                PWR_GAP_IN_ALC_CAL,
                                ALC_PWR_LVL_BAND_FAIL,
                                CAL_ABORT,
                                IF_CAL_PASS,
                                IF_CAL_FAIL,
                                IF_CAL_ABORT,
                                POWER_SENSOR_OUT_OF_RNG,
                                FINAL_SELFTEST_PASS,
                                FINAL_SELFTEST_FAIL,
                                TRIGGER_SELFTEST_ABORT,
                                PWRUP_SELFTEST_PCT_DONE,
                                PT_CAL_NOT_EXIST,
                                LO_LOWF_CAL_NOT_EXIST,
                                LO_HIGHF_CAL_NOT_EXIST,
                                ALC_OFFSET_CAL_NOT_EXIST,
                                ALC_CAL_STEP,
                                PC_SENDS_START_SWP_CH17,
                                FLASH_MEM_SEGMENT_OVERFLOW,
                                EXT_SRC_LCKERR ,
                                EXT_SRC_NO_RESPERR  ,
                                EXT_SRC_RF_OFF_FAIL  ,
                                EXT_SRC_RF_ON_FAIL  ,
                                EXT_SRC_FREQLIST_FAIL ,
                                EXT_SRC_FREQ_FAIL  ,
                                EXT_SRC_PWR_FAIL  ,
                                PROGRAM_EXT_SRC_FREQLIST,
                                HWC_10MHZ_CAL_MAX_ERR,
                                HWC_100MHZ_CAL_MAX_ERR,
                                CAL_NOT_EXIST,
                                FPC_CAL_MAX_ERR, 
                                CAL_GOOD,
                                LO_LOWF_CAL_GOOD,
                                LO_HIGHF_CAL_GOOD,
                                CAL_NOT_EXIST_W_INFO,
                                CAL_GOOD_W_INFO,
                                MEAS_MAXP_BELOW_DFTP_AT_FREQ,
                                MEAS_MINP_ABOVE_DFTP_AT_FREQ,
                                MEAS_MINP_ABOVE_SPEC_AT_FREQ,
                                ALC_SLOPE_NOT_INCREASE,
                                ALC_VERIFY_NOT_ACCURATE_AT_FREQ,
                                LPC_CAL_MAX_ERR,
                                EXT_SRC_FAST_TRIG_LCKERR,
                                EXT_SRC_FAST_TRIG_NO_RESPONSE,
                                EXT_10MHZ_REF_CONNECTED,
                                MP_NO_RESPERR,
                                MP_SET_SWITCH_FAIL,
                                SWEEP_TIME_UPDATE,
                                ADCLIPHARDWARE,
                                ALCBANDERROR,
                                ALCCALINPROGRESS,
                                ALCERRWITH_OPT1,
                                ALCERRWITH_OPT1AND2,
                                ALCMAXERROR,
                                ALCOUTPWRERROR,
                                ALCSTEPINFO,
                                ALCUNSETTLEDPWR,
                                ALCWRONGPATH,
                                BAD_CHANNEL_SWITCH_RETURN,
                                BAD_FPGA,
                                CAL_IN_PROGRESS,
                                CHANNELTITLE_ERROR,
                                COUNTER_INIT_ERROR,
                                EXTERNALTESTSET_NORESPONSE,
                                EXTSRC_BAD_FREQ,
                                EXTSRC_FTLOCKFAIL,
                                EXTSRC_FTNORESPONSE,
                                EXTSRC_FT_TRIG_NOT_LOCK,
                                EXTSRC_FT_TRIG_NO_RESPONSE,
                                EXTSRC_INTLOCKFAIL,
                                EXTSRC_MEASFPCERR,
                                EXTSRC_MEASLPCERR,
                                EXTSRC_OVER_RANGE,
                                EXTSRC_UNDER_RANGE,
                                FCT_SELFTEST_FAIL,
                                FCT_SELFTEST_PASS,
                                FLASH_OVERFLOW,
                                GDRIFTVALUE,
                                IFCALFAIL,
                                IFCALGOOD,
                                IFDETECTORDETECT_COMPLETE,
                                POWER_METER_CHANGE_PARAM_ERROR,
                                POWER_METER_INIT_ERROR,
                                PWRFPCWRONGUNIT,
                                PWRLPCWRONGUNIT,
                                PWR_100MHZ_CAL_MEAS_MAX_ERROR,
                                PWR_10MHZ_CAL_MEAS_MAX_ERROR,
                                PWR_FPC_MEAS_MAX_ERROR,
                                PWR_FPC_MORE_PTS_WARN,
                                PWR_LPC_MEAS_MAX_ERROR,
                                PWR_LPC_MORE_PTS_WARN,
                                SELF_CAL_FAIL,
                                SELF_CAL_IN_PROGRESS,
                                SELF_TEST,
                                SRC_PWR_UNCALIBRATED,
                                TENMHZREFWARING,
                                UIUPDATE,
                                UNSUPPORTED_FPGA,
                                ZIFACTORYTEST,

                                // the callers' own codes that have no counterpart above
                                SELFTEST_IN_PROGRESS, SELFTEST_FAIL_COMMA, BAD_DATA, WAIT_FOR_DATA,

                                LAST_STATUS_TYPE   
                            }  

    /// <summary>
    /// CHANNEL1 to CHANNEL16 are 0 to 15, MAX_CHANNEL at 16 is their count, and NA is 17.
    /// DSP_PLC_CHANNEL_NONE takes MAX_CHANNEL's 16 as the channel after the measurement channels.
    /// DEFAULT_MAN_CHANNEL is CHANNEL1's 0 and ACTIVE_CHNL is CHANNEL16's 15.
    /// </summary>
    public enum CHANNEL_TYPE { CHANNEL1, CHANNEL2, CHANNEL3, CHANNEL4, CHANNEL5, CHANNEL6, CHANNEL7, 
                               CHANNEL8, CHANNEL9, CHANNEL10, CHANNEL11, CHANNEL12, CHANNEL13, CHANNEL14, 
                               CHANNEL15, CHANNEL16, MAX_CHANNEL, NA }
    
    /// <summary>
    /// SWEEP_1 to SWEEP_16 are 0 to 15 and MAX_SWEEPS_PER_PORT is 16. None is given 0, the same
    /// number as SWEEP_1, so by number alone code can't tell an unset value from the first sweep.
    /// </summary>
    public enum SWEEP_NUM_TYPE { SWEEP_1, SWEEP_2, SWEEP_3, SWEEP_4, SWEEP_5, SWEEP_6, SWEEP_7, SWEEP_8,
                                 SWEEP_9, SWEEP_10, SWEEP_11, SWEEP_12, SWEEP_13, SWEEP_14, SWEEP_15, SWEEP_16, MAX_SWEEPS_PER_PORT, None = 0}

    /// <summary>
    /// HIGH_FREQ is 0 and LOW_FREQ is 1. TOTAL_FREQ_TYPE (2) is their count, for sizing per-range
    /// arrays.
    /// </summary>
    public enum FREQ_TYPE { HIGH_FREQ, LOW_FREQ, TOTAL_FREQ_TYPE }

    public enum RF_BANDSWITCH_TYPE {
                                      PORT1_NO_ISOL, PORT2_NO_ISOL,
                                      PORT1_ISOL, PORT2_ISOL
                                  }
    
    /// <summary>
    /// EXT_SRC1 to EXT_SRC4 are 0 to 3, and MAX_EXT_SRCS is 4, the length of every
    /// per-external-source array here: MEAS_CONFIG.Ext_Src_Enable, ExtPwrPoints, ExtPwrStart,
    /// ExtPwrStop, ExtPwrStep and UseExtPwrList, plus SYSTEM_MEAS_CONFIG.Ext_Src_addr and
    /// Ext_Src_Pwr. Those arrays write the literal 4 instead of this member.
    /// </summary>
    public enum EXTERNAL_SRCS { EXT_SRC1, EXT_SRC2, EXT_SRC3, EXT_SRC4, MAX_EXT_SRCS }

    /// <summary>
    /// Troubleshooting modes numbered by position from TBS_DFLT_MODE = 0, with TBS_LAST_ENTRY
    /// counting the modes before it. Blank lines and comments between the groups take no numbers,
    /// so the self-test group, the DAC sweeps and the voltage readings run on without gaps.
    /// </summary>
    public enum TBS_MODE      {
        // multi use
        TBS_DFLT_MODE,
        // self-test
        TBS_SRC1_BD_REV,
        TBS_DDS1_REF_V,
        TBS_SRC1_M_V_HB,
        TBS_SRC1_M_V_FREQ_SWP,
        TBS_SRC1_O_V_HB,    
        TBS_SRC1_O_V_FREQ_SWP,
        TBS_SRC1_H_V_HB,      
        TBS_LO1_M_V_HB,    
        TBS_LO1_M_V_FREQ_SWP,
        TBS_LO1_O_V_HB,       
        TBS_LO1_O_V_FREQ_SWP,
        TBS_LO1_H_V_HB,                       
        
        
        TBS_ALC1_LVL_AMP_V_FREQ_SWP,
        TBS_ALC1_LOG_AMP_V_FREQ_SWP,
        TBS_ALC1_PWR_LVL_DAC_V_FREQ_SWP,
        TBS_ALC1_MOD_DR_V_FREQ_SWP,
        TBS_SRC1_PT_DAC_V_FREQ_SWP,
        TBS_LO1_PT_DAC_V_FREQ_SWP,
        TBS_LO1_PWR_FLAT_DAC_V_FREQ_SWP,       
                                             
        TBS_ALC1_LVL_AMP_V_PWR_DAC_SWP,
        TBS_ALC1_LOG_AM_V_PWR_DAC_SWP,
        TBS_ALC1_PWR_LVL_DAC_V_PWR_DAC_SWP,
        TBS_ALC1_MOD_DR_V_PWR_DAC_SWP,    
        TBS_LO1_PWR_FLAT_DAC_V_PWR_DAC_SWP,
        
        TBS_IF1_10MHZ_INT_BAD,
        TBS_IF1_TEMP_SENSOR,
        TBS_IF1_POS_5V,
        TBS_IF1_POS_12V,
        TBS_IF1_POS_3PT3V,
        TBS_IF1_NEG_5V,
        TBS_IF1_BD_REV,
        TBS_IF1_AMON_IN,
             
        TBS_RF_BD_REV,
        TBS_RF_NEG_13PT3V,
        TBS_RF_POS_5V,
        TBS_RF_NEG_10V,
        TBS_RF_NEG_5V,
        TBS_RF_POS_3PT3V,
        TBS_RF_POS_10V,
        TBS_RF_POS_LOG_OUT,        
        //Calibration Testing Mode
        TBS_ALC1_SRC_LVL_DAC_SWP,  
        TBS_ALC1_VERIFY,
        
        
        TBS_SRC_VCO,
        TBS_LO_VCO,
        TBS_REF_VCO,
         
        TBS_PROG_HW,
      
       //Modify when add new entry, needs to be consistent with DSP system_define.h
    
        TBS_LAST_ENTRY
    }

    /// <summary>
    /// Unlike the write-latch enum below, these values are plain positions 0 to 8, not address
    /// offsets.
    /// </summary>
    public enum TBS_READ_LATCH_ADDR_TYPE
    {
        A31_BS1_ADDR,
        A1_BS1_IMAGE_ADDR,
        A2_BS1_IMAGE_ADDR,
        A3_BS1_IMAGE_ADDR,
        A4_BS1_IMAGE_ADDR,
        A6_BS1_IMAGE_ADDR,
        A7_BS1_IMAGE_ADDR,
        A16_BS1_IMAGE_ADDR,
        A26_BS1_IMAGE_ADDR
    }

    /// <summary>
    /// Each value is twice its register number and gives the byte offset from the latch base; for
    /// example, A16_BS1_ADDR is 2 × 16 = 32. The values are explicit, so members can be added or
    /// reordered without moving any offset.
    /// </summary>
    public enum TBS_WRITE_LATCH_ADDR_TYPE
    {

        A1_BS1_ADDR = 2,     /* BASE + 2,  reg 1 */
        A2_BS1_ADDR = 4,     /* BASE + 4,  reg 2 */
        A3_BS1_ADDR = 6,     /* BASE + 6,  reg 3 */
        A4_BS1_ADDR = 8,    /* BASE + 8,  reg 4 */
        A5_BS1_ADDR = 10,    /* BASE + 10, reg 5 */
        A6_BS1_ADDR = 12,    /* BASE + 12, reg 6 */
        A7_BS1_ADDR = 14,    /* BASE + 14, reg 7 */
        A8_BS1_ADDR = 16,    /* BASE + 16, reg 8 */
        A9_BS1_ADDR = 18,    /* BASE + 18, reg 9 */
        A11_BS1_ADDR = 22,    /* BASE + 22, reg 11 */
        A12_BS1_ADDR = 24,    /* BASE + 24, reg 12 */
        A13_BS1_ADDR = 26,    /* BASE + 26, reg 13 */
        A14_BS1_ADDR = 28,    /* BASE + 28, reg 14 */
        A15_BS1_ADDR = 30,    /* BASE + 30, reg 15 */
        A16_BS1_ADDR = 32,    /* BASE + 32, reg 16 */
        A17_BS1_ADDR = 34,    /* BASE + 34, reg 17 */
        A18_BS1_ADDR = 36,    /* BASE + 36, reg 18 */
        A19_BS1_ADDR = 38,    /* BASE + 38, reg 19 */
        A20_BS1_ADDR = 40,    /* BASE + 40, reg 20 */
        A21_BS1_ADDR = 42,    /* BASE + 42, reg 21 */
        A22_BS1_ADDR = 44,    /* BASE + 44, reg 22 */
        A23_BS1_ADDR = 46,    /* BASE + 46, reg 23 */
        A24_BS1_ADDR = 48,    /* BASE + 48, reg 24 */
        A25_BS1_ADDR = 50,    /* BASE + 50, reg 25 */
        A26_BS1_ADDR = 52,    /* BASE + 52, reg 26 */
        A27_BS1_ADDR = 54,    /* BASE + 54, reg 27 */
        A28_BS1_ADDR = 56,    /* BASE + 56, reg 28 */
        A29_BS1_ADDR = 58,    /* BASE + 58, reg 29 */
        A30_BS1_ADDR = 60,    /* BASE + 60, reg 30 */
 
 
    }
    
    /// <summary>
    /// Ch1 to Ch16 are 0 to 15, and System is 16, the same number as CHANNEL_TYPE.MAX_CHANNEL and
    /// DSP_PLC_CHANNEL_NONE. A cast from ChannelEnum.System to CHANNEL_TYPE therefore gives
    /// MAX_CHANNEL.
    /// </summary>
    public enum ChannelEnum {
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
    }

    /// <summary>
    /// PORT_1 is 0, PORT_2 is 1 and MAX_PORTS is 2. PORT_3 is also set to 2, so PORT_4 is 3 and
    /// MP_MAX_PORTS is 4. A test p &lt; MAX_PORTS therefore passes only ports 1 and 2, while p &lt;
    /// MP_MAX_PORTS passes all four. The PORTn and CH_PORTn names are zero-based aliases, so PORT2
    /// and CH_PORT2 mean PORT_3. Unassigned is 1000, far from any port index.
    /// </summary>
    public enum PORT_NUM_TYPE { PORT_1, PORT_2, MAX_PORTS, PORT_3 = 2, PORT_4, MP_MAX_PORTS, Unassigned = 1000,
                                PORT0 = PORT_1, PORT1 = PORT_2, PORT2 = PORT_3, PORT3 = PORT_4,
                                CH_PORT0 = PORT_1, CH_PORT1 = PORT_2, CH_PORT2 = PORT_3, CH_PORT3 = PORT_4 }

    /// <summary>
    /// Sweep kinds numbered by position from LINEAR_FREQ_SWEEP = 0. MEAS_CONFIG.SweepType is of
    /// this type and marshals as a 4-byte integer, so the DSP receives these positions.
    /// </summary>
    public enum SWEEP_TYPE    { LINEAR_FREQ_SWEEP, LOG_FREQ_SWEEP, POWER_SWEEP,
                                MULTI_FREQ_GAIN_CMP,LINEAR_SEGMENT_SWEEP_FREQ_BASED,
                                LINEAR_SEGMENT_SWEEP_POINT_BASED, FREQ_UNITTEST, PWR_SEGMENTED, SEGMENT_IN_PROGRESS, SPECIAL, SWEEP_SEGMENT_COUPLED, SWEEP_SEGMENT_UNCOUPLED, CW_TIME_SWEEP, DISCRETE, SWEEP_CW_ON_LIST, SWEEP_LIST, SWEEP_LIST_LIN, Extended,
                                SWEEP_FREQ, SWEEP_ALT_IF, SWEEP_INDEX, SWEEP_AUTO_INDEX, SWEEP_AUTO_POWER, SWEEP_POWER
                               }

    /// <summary>
    /// A separate uint enum with explicit values 0, 1, 2 and 1000. It is not interchangeable with
    /// SWEEP_TYPE, where 1 means LOG_FREQ_SWEEP and not a power sweep.
    /// </summary>
    public enum SweepType : uint { FREQSWEEP = 0, POWERSWEEP = 1, SEGMENTEDSWEEP = 2, NONE = 1000 }

    /// <summary>
    /// START_MEASURE_STATE to START_VCO_CAL_STATE run 0 to 21 by position, and later members
    /// continue the count, with START_NONE at 22. The alias block names earlier states again, e.g.
    /// IF_CAL = START_AUTO_IF_CAL_STATE = 2 and FLAT_POWER_CAL = START_FLATNESS_CAL_STATE = 7. A
    /// switch statement can't hold case labels for both names of one number, since C# rejects
    /// duplicate case values.
    /// </summary>
    public enum START_FUNCTION  { START_MEASURE_STATE,
                                  START_TRIG_IF_CAL_STATE,
                                  START_AUTO_IF_CAL_STATE,
                                  START_AUTO_10MHZ_CAL_STATE,
                                  START_AUTO_100MHZ_CAL_STATE,
                                  START_PRETUNE_CAL_STATE,
                                  START_RECEIVER_CAL_STATE,
                                  START_FLATNESS_CAL_STATE,
                                  START_LINEAR_CAL_STATE,
                                  START_ALC_CAL_STATE,
                                  START_VERIFY_ALC_CAL_STATE,
                                  START_EXT_ANALOG_IN_CAL_STATE,
                                  START_POWERUP_SELFTEST,
                                  START_TRIGGER_SELFTEST,
                                  START_LO_CAL_STATE,
                                  START_TROUBLESHOOT_STATE,
                                  START_ALC_OFFSET_CAL_STATE,
                                  START_MANUAL_10MHZ_CAL_STATE,
                                  START_MANUAL_100MHZ_CAL_STATE,
                                  START_SQM_CAL_STATE,
                                  START_IF_FILTER_CAL_STATE,
                                  START_VCO_CAL_STATE,
                                  // the callers' own states that have no counterpart above
                                  START_NONE, START_VAC,
                                  ISR_NIOS_GET_SQUARE_UP_CAL_COEFF, ISR_NIOS_GET_100MHZ_LOAD_TIME_BASE_CAL_CONF, Auto_IF_Cal, ThreeStateCalibration, POW_CAL, REREGISTER_AND_HOLD_POINT, START_INVERSE_CAL,
                                  // the PC scheduler's own starts
                                  CALIBRATION, FNC_START_SWEEP, IMMEDIATE, MANUAL_MEASURE, START_ALL,
                                  SERV_CMD_CWT,
    // the callers' own values that have no counterpart above
    A24_INITIATE_USERTRIG_SELF_TEST, A24_START_SELF_TEST, CHANNEL, MFLIBCMD_CAL_AT_THIS_RF, MFLIBCMD_GET_FRONT_PANEL_SELFTEST_STATUS, MFLIBCMD_GET_SYSTEM_SELFTEST_STATUS, MFLIBCMD_REQUEST_CAL_STATUS, START,
                                 // the callers' names for the states above
                                 NONE = START_NONE, FLAT_POWER_CAL = START_FLATNESS_CAL_STATE,
                                 FNC_PERFORM_PRETUNE_CAL = START_PRETUNE_CAL_STATE, IF_CAL = START_AUTO_IF_CAL_STATE,
                                 STARTFN_PER_FORM_T_IF_CAL = START_TRIG_IF_CAL_STATE, STARTFN_PER_FORM_VCO_CAL = START_VCO_CAL_STATE,
                                 STARTFN_MAN_CAL = START_MANUAL_100MHZ_CAL_STATE, SYSTEM_REFERENCE_MANUAL = START_MANUAL_10MHZ_CAL_STATE,
                                 // states of their own
                                 IFCAL_DIRECT_INPUT_GAIN = ISR_NIOS_GET_100MHZ_LOAD_TIME_BASE_CAL_CONF + 1, MODULAR_SYNC_HWCAL,
                                 SPARAM_CALIBRATING, START_MODULAR_MM_ALC_CAL
                                }
     
    /// <summary>
    /// DEFAULT_STOP to ABORT_ALC_CAL and the members after them count from 0 by position.
    /// ABORT_CALIBRATION is another name for ABORT_CAL_STATE, which is 2.
    /// </summary>
    public enum STOP_FUNCTION   { DEFAULT_STOP, POWERUP_STOP, ABORT_CAL_STATE, 
                                  STOP_FOR_MEASURE_STATE,STOP_FOR_CHANGE_10MHZ_DAC_STATE,
                                  STOP_FOR_SAVE_10MHZ_DAC_STATE, STOP_FOR_SAVE_100MHZ_DAC_STATE,
                                  STOP_FOR_ABORT_10MHZ_DAC_STATE,STOP_POWERUP_SELFTEST,
                                  STOP_TRIGGER_SELFTEST,ABORT_IF_CAL_STATE,ABORT_TRIGGER_SELFTEST,
                                  ABORT_TS_SRC_LVL_DAC_SWEEP,
                                  STOP_DISABLE_RF_AND_IF_SOURCE, STOP_RF_SOURCE, STOP_CAL_FILTER, VCO_CAL, GEN_2, ABORT_ALC_CAL,
                                  // the PC scheduler's own stops
                                  FNC_STOP_SWEEP_NICELY, KILL, STOP_CHANNEL, STOP_COMMANDED_LOOP_END, STOP_IF_NOT_STOPPED_DATA_INVALID,
                                  SERV_CMD_STOP_ABORT,
    // the callers' own values that have no counterpart above
    CHANNEL, STOP_CAL, STOP_IF_CAL, STOP_ONLY, STOP_SELF_TEST,
                                 ABORT_CALIBRATION = ABORT_CAL_STATE, PRESET
                                }  
    
    /// <summary>
    /// HOLD_NOW_PER_DISP_CHAN to FULL_SWEEP are 0 to 9. NONE, Default and ZeroedState are 0, the
    /// same number as HOLD_NOW_PER_DISP_CHAN, so a zeroed field and an immediate per-channel hold
    /// compare equal. ON is set to FULL_SWEEP + 1 = 10, and the members after it count on from
    /// there. HOLD_FUNC_ACTIVE and Hold are 0; HOLD_FUNC_SINGLE and SingleSweep are 2.
    /// </summary>
    public enum HOLD_FUNCTION   { HOLD_NOW_PER_DISP_CHAN, 
                                  HOLD_NOW_ALL_CHAN, 
                                  SINGLE_AND_HOLD_PER_DISP_CHAN, 
                                  SINGLE_AND_HOLD_ALL_DISP_CHAN,
                                  HOLD_COMPUTATIONS, HOLD_COMPUTATIONS_SINGLE, AVERAGE_AND_HOLD,
                                  REPEAT_SINGLE_SWEEP_AND_HOLD, FREQ_HOLD, FULL_SWEEP,
                                  /* the middle tier's names; NONE, Default and ZeroedState are the unset value 0 */
                                  NONE = 0, Default = 0, ZeroedState = 0, ON = FULL_SWEEP + 1, CHOP_OFF, RF, RF_CW, UnholdState, HOLD_SWEEP, HOLD_INSTANTLY,
                                  // the PC scheduler's own holds
                                  MANUAL_HOLD, PC_CONTROL_HOLD, HOLD_ALL_RFCAL, HOLD_ALL_UTILS, HOLD_PULSE, HOLD_READ, DISPLAY_ERROR, NO_HOLD,
                                  SERV_CMD_SING_HOLD,
                                   // the callers' names: hold the active channel now / after one sweep
                                   HOLD_FUNC_ACTIVE = HOLD_NOW_PER_DISP_CHAN, HOLD_FUNC_SINGLE = SINGLE_AND_HOLD_PER_DISP_CHAN,
                                   Hold = HOLD_NOW_PER_DISP_CHAN, SingleSweep = SINGLE_AND_HOLD_PER_DISP_CHAN }

    /// <summary>
    /// CONTINUOUS_SWEEP_PER_DISP_CHAN to UNHOLD_FREQ are 0 to 11, the scheduler's unholds are 12 to
    /// 16, and None is 17. Unlike in HOLD_FUNCTION, the empty value here is not 0.
    /// UNHOLD_FUNC_CONT, Continue and Unhold are all 0.
    /// </summary>
    public enum UNHOLD_FUNCTION { CONTINUOUS_SWEEP_PER_DISP_CHAN, 
                                  RESTART_SWEEP_PER_DISP_CHAN, 
                                  CONTINUOUS_SWEEP_ALL_DISP_CHAN, 
                                  RESTART_SWEEP_ALL_DISP_CHAN,
                                  UNHOLD_COMPUTATIONS, UNHOLD_SWEEP_SINGLE, UNHOLD_COMPUTATIONS_SINGLE,
                                  GO_FROM_CW, GO_FROM_REPEATED_SWEEP_HOLD, GEN, PTGEN, UNHOLD_FREQ,
                                  // the PC scheduler's own unholds
                                  UNHOLD_ALL_RFCAL, UNHOLD_ALL_UTILS, UNHOLD_NEXT, UNHOLD_NOW, UNHOLD_START,
                                  None,
                                   // the callers' names: the active channel sweeps continuously again
                                   UNHOLD_FUNC_CONT = CONTINUOUS_SWEEP_PER_DISP_CHAN, Continue = CONTINUOUS_SWEEP_PER_DISP_CHAN,
                                   Unhold = CONTINUOUS_SWEEP_PER_DISP_CHAN }

    public enum POWER_METER_CHANNEL_TYPE { CHANNEL_A_LOW_FREQ,
                                           CHANNEL_A_HIGH_FREQ,
                                           CHANNEL_B_LOW_FREQ,
                                           CHANNEL_B_HIGH_FREQ,
                                          POWER_METER_A
                                         }

public enum LO_CAL_POWER_METER_CHANNEL_TYPE { LO_CHAN_A_LOW_BAND_CONNECT,
                                           LO_CHAN_A_HIGH_BAND_CONNECT,
                                           LO_CHAN_B_LOW_BAND_CONNECT,
                                           LO_CHAN_B_HIGH_BAND_CONNECT
                                         }

/// <summary>
/// Configuration message ids by position, from DIF_MEAS_CONFIG at 0 through DIF_SQM_CAL_COEF_CONFIG
/// at 30. Because they are positions, reordering or inserting an id changes the number for every id
/// after it.
/// </summary>
public enum DIF_CONFIG_ID {
                                                         DIF_MEAS_CONFIG,
                                                         DIF_SYSTEM_MEAS_CONFIG,
                                                         DIF_HW_CONFIG,
                                                         DIF_FREQ_LIST,
                                                         DIF_FREQ_INDEX,
                                                         DIF_SEGMENT_SWEEP_CONFIG,
                                                         DIF_POWER_LIST,
                                                         DIF_POWER_INDEX,
                                                         DIF_ACTIVE_CHANNEL_CONFIG,
                                                         DIF_PASS_THROUGH_MODE,
                                                         DIF_AUX_IO_CONFIG,
                                                         DIF_EXT_ANALOG_OUT_CONFIG,
                                                         DIF_PRETUNE_CAL_COEF_CONFIG,
                                                         DIF_ALC_CAL_COEF_CONFIG,
                                                         DIF_LO_CAL_COEF_CONFIG,
                                                         DIF_IF_GR_CONFIG,
                                                         DIF_TBS_INIT_FREQ_TBL_CONFIG,
                                                         DIF_TBS_WRITE_LATCH_CONFIG,
                                                         DIF_TBS_DAC_NUMBER_LIST,
                                                         DIF_TBS_FREQ_TBL_CONFIG,
                                                         DIF_TBS_ALL_FREQ_TBL_CONFIG,
                                                         DIF_TBS_ALC_CONFIG,
                                                         DIF_ALC_OFFSET_CAL_COEF_CONFIG,
                                                         DIF_APPLY_HW_CAL_CONFIG,
                                                         DIF_ANALOG_IN_CAL_CONFIG,
                                                         DIF_FLAT_PWR_CAL_CONFIG ,
                                                         DIF_INSTRUMENT_SETTINGS ,
                                                         DIF_LINEAR_CAL_CONFIG ,
                                                         DIF_MEAS_TRANSLATION_TABLE,
                                                         DIF_GEN_CHANNEL_CONFIG,
                                                         DIF_SQM_CAL_COEF_CONFIG
                                             }

/// <summary>
/// Query ids by position, from DIF_QUERY_10MHZ_CAL_DAC_NUM at 0 to DIF_QUERY_PASS_THROUGH_MODE at
/// 27.
/// </summary>
public enum DIF_QUERY_ID { 
                                                            DIF_QUERY_10MHZ_CAL_DAC_NUM,
                                                            DIF_QUERY_PRETUNE_CAL_COEF,
                                                            DIF_QUERY_ALC_CAL_COEF,
                                                            DIF_QUERY_LO_CAL_COEF,
                                                            DIF_QUERY_POWER_METER_TYPE,
                                                            DIF_QUERY_TBS_READ_LATCH,
                                                            DIF_QUERY_TBS_RF_BANDSWITCH,
                                                            DIF_QUERY_TBS_FREQ_TABLE,
                                                            DIF_QUERY_TBS_ALL_FREQ_TABLE,
                                                            DIF_QUERY_ALC_OFFSET_CAL_COEF,
                                                            DIF_QUERY_EXT_SRC_ID,
                                                            DIF_QUERY_DSP_VERSION,
                                                            DIF_QUERY_ANALOG_IN_CAL_COEF,
                                                            DIF_QUERY_FLAT_PWR_CAL_COEF,
                                                            DIF_QUERY_IF_CAL_STATUS,
                                                            DIF_QUERY_10MHZ_CAL_STATUS,
                                                            DIF_QUERY_100MHZ_CAL_STATUS,
                                                            DIF_QUERY_PRETUNE_CAL_STATUS,
                                                            DIF_QUERY_ALC_CAL_STATUS,
                                                            DIF_QUERY_ANALOG_IN_CAL_STATUS,
                                                            DIF_QUERY_LO_CAL_STATUS,
                                                            DIF_QUERY_ALC_OFST_CAL_STATUS,
                                                            DIF_QUERY_INSTRUMENT_SETTINGS,
                                                            DIF_QUERY_LINEAR_CAL_COEF,
                                                            DIF_QUERY_SQM_CAL_COEF,
                                                            DIF_QUERY_SQM_CAL_STATUS,
                                                            DIF_QUERY_MP_ID,
                                                            DIF_QUERY_PASS_THROUGH_MODE
                                                         }

/// <summary>
/// Data ids 0 to 5 by position, with DIF_MEASUREMENT_DATA first.
/// </summary>
public enum DIF_DATA_ID {      DIF_MEASUREMENT_DATA,
                                                            DIF_RCV_CAL_COEF,
                                                            DIF_FLATNESS_CAL_COEF,
                                                            DIF_LINEAR_CAL_COEF,
                                                            DIF_TBS_ANALOG_MON_DATA,
                                                            DIF_TBS_ALC_LVL_PWR_DATA
                                                     }

/// <summary>
/// Execute ids 0 to 5 by position, with DIF_STOP_SWEEP first and DIF_PWR_RESET_DUT_AUT last.
/// </summary>
public enum DIF_EXEC_ID {      DIF_STOP_SWEEP,
                               DIF_START_SWEEP,
                               DIF_HOLD_SWEEP,
                               DIF_UNHOLD_SWEEP,
                               DIF_TRIGGER_SWEEP,
                               DIF_PWR_RESET_DUT_AUT
                         }

/// <summary>
/// DIF_LOCK_ERROR to DIF_INFO are 0 to 3, the eight source power messages are 4 to 11, and
/// NO_DISPLAY_INFO is 12. The members after it count on to REMOTE_PROBLEM_MESSAGE at 17.
/// </summary>
public enum DIF_INFO_DISPLAY_ID { DIF_LOCK_ERROR,
                                  DIF_ERROR,
                                  DIF_WARNING,
                                  DIF_INFO,
                                  // the external sources' power messages, which the callers tell apart
                                  _SRC1_CUR_POWER, _SRC2_CUR_POWER, _SRC1_CUR_LOW_POWER, _SRC2_CUR_LOW_POWER,
                                  _SRC1_POWER_OVERRANGE, _SRC2_POWER_OVERRANGE,
                                  _SRC1_OVERRANGE_IN_SWEPT_SWEEP, _SRC2_OVERRANGE_IN_SWEPT_SWEEP,
                                  NO_DISPLAY_INFO,
                                  STATUS,
                                  ERROR_INFO,
                                  ERROR_INFO_NO_SUPPRESS,
                                  PROBLEM_MESSAGE,
                                  REMOTE_PROBLEM_MESSAGE
                           }
 

/// <summary>
/// Starts at 1, so CONFIG_COMMAND is 1, DSP_INFO_DISPLAY_COMMAND is 5 and COMMAND_TYPE_LAST is 6. A
/// zeroed type of 0 matches no command. An array indexed by command type needs COMMAND_TYPE_LAST
/// entries, with slot 0 left over.
/// </summary>
public enum  COMMAND_TYPE { CONFIG_COMMAND = 1,
                            EXECUTE_COMMAND,
                            QUERY_COMMAND,
                            DSP_DATA_COMMAND,
                            DSP_INFO_DISPLAY_COMMAND,
                            COMMAND_TYPE_LAST
                         }

public enum PASS_THROUGH_ENUM {
                                    SEND_MESSAGE,
                                    RECEIVE_MESSAGE
                              }

/// <summary>
/// Value kinds 0 to 4 by position, with NO_TYPE first; OBJECT, appended last, is 5.
/// PCMSG_HEADER.m_Value_Type has this type and marshals as a 4-byte integer.
/// </summary>
public enum DSP_DATA_TYPE { NO_TYPE,
                           INT_TYPE,
                           FLOAT_TYPE,
                           DOUBLE_TYPE,
                           DSP_TRACE_DATA,
    // the callers' own values that have no counterpart above
    OBJECT
                         }

/// <summary>A data message's status, sub-status and value (m_Status, m_SubStatus, m_Value of its header).</summary>
public enum DSP_DATA_STATUS { DSP_NEW_DATA = 3 }
public enum DSP_NEW_DATA_SUBSTATUS { DSP_MEASUREMENT_DATA = 4 }
public enum DSP_VNA_DATA_TYPE { DSP_S_PARAMETER = 1 }

/// <summary>IF_GR_CONFIG.auto_IF_GR: automatic, minimum system distortion, fixed.</summary>
public enum IF_GainRangingTypes { Auto, MinSystemDistortion, AutoFixed }

/// <summary>
/// Trigger modes by position from INT_TRIG_AUTO = 0. SYSTEM_MEAS_CONFIG.TriggerMode holds one as a
/// 4-byte integer, so reordering changes the number sent.
/// </summary>
public enum TRIGGER_MODE { INT_TRIG_AUTO, INT_TRIG_MANUAL, 
                                EXT_TRIG, GPIB_TRIG, INTERNAL, EXTERNAL, EXT_FIRST_TRIGGER, USB_READ, SINGLE, MULTIPLE, CONTINUOUS, HOLD, PERMANENT_HOLD, OD_ONE_SWEEP, OD_MULTI_SWEEP, MANUAL_0, MANUAL_1, INTERNAL_RATIO, RATIO_OFFSET, eExternalGroupIF, eExternalGroupRF }

public enum TRIGGER_TYPE    { TRIG_PER_POINT, TRIG_PER_SWEEP, TRIG_PER_CHAN, TRIG_ALL_CHAN, OUT_TRIGGER, EDGE, GPIB, TRIGGER_CONTINUOUS }

public enum EXT_TRIG_EDGE_TYPE { EXT_TRIG_POS_EDGE, EXT_TRIG_NEG_EDGE }

/// <summary>
/// MEASTRL_MEAS_NONE is 0 and the receiver combinations run to MEASTRL_MEAS_A3A4_mp70 at 59, so
/// MEASTRL_MAX_COUNT is 60. The translations appended after it (B_OVER_A at 61 through INVALID_NUM)
/// are above the count, so a table sized by MEASTRL_MAX_COUNT can't be indexed with them.
/// MEAS_TRANSLATION_TABLE and TRACE_HEAD store these values.
/// </summary>
public enum MEAS_PARAM {      MEASTRL_MEAS_NONE,
                              MEASTRL_MEAS_A1B1B2,
                              MEASTRL_MEAS_A2B1B2,
                              MEASTRL_MEAS_A1A2B1B2,
                              MEASTRL_MEAS_A1B1,
                              MEASTRL_MEAS_A1B2,
                              MEASTRL_MEAS_A2B1,
                              MEASTRL_MEAS_A2B2, 
                              MEASTRL_MEAS_A1A2B1, 
                              MEASTRL_MEAS_A1A2B2, 
                              MEASTRL_MEAS_A1B1B2_mp70, 
                              MEASTRL_MEAS_A2B1B2_mp70, 
                              MEASTRL_MEAS_A3B1B2_mp70, 
                              MEASTRL_MEAS_A4B1B2_mp70, 
                              MEASTRL_MEAS_A1B1B3_mp70, 
                              MEASTRL_MEAS_A2B1B3_mp70, 
                              MEASTRL_MEAS_A3B1B3_mp70, 
                              MEASTRL_MEAS_A4B1B3_mp70, 
                              MEASTRL_MEAS_A1B1B4_mp70, 
                              MEASTRL_MEAS_A2B1B4_mp70, 
                              MEASTRL_MEAS_A3B1B4_mp70, 
                              MEASTRL_MEAS_A4B1B4_mp70, 
                              MEASTRL_MEAS_A1B2B3_mp70, 
                              MEASTRL_MEAS_A2B2B3_mp70, 
                              MEASTRL_MEAS_A3B2B3_mp70, 
                              MEASTRL_MEAS_A4B2B3_mp70, 
                              MEASTRL_MEAS_A1B2B4_mp70, 
                              MEASTRL_MEAS_A2B2B4_mp70, 
                              MEASTRL_MEAS_A3B2B4_mp70, 
                              MEASTRL_MEAS_A4B2B4_mp70, 
                              MEASTRL_MEAS_A1B3B4_mp70, 
                              MEASTRL_MEAS_A2B3B4_mp70, 
                              MEASTRL_MEAS_A3B3B4_mp70, 
                              MEASTRL_MEAS_A4B3B4_mp70, 
                              MEASTRL_MEAS_A1A3B1B2_mp70, 
                              MEASTRL_MEAS_A1A4B1B2_mp70, 
                              MEASTRL_MEAS_A2A3B1B2_mp70, 
                              MEASTRL_MEAS_A2A4B1B2_mp70, 
                              MEASTRL_MEAS_A1A3B1B3_mp70, 
                              MEASTRL_MEAS_A1A4B1B3_mp70, 
                              MEASTRL_MEAS_A2A3B1B3_mp70, 
                              MEASTRL_MEAS_A2A4B1B3_mp70, 
                              MEASTRL_MEAS_A1A3B1B4_mp70, 
                              MEASTRL_MEAS_A1A4B1B4_mp70, 
                              MEASTRL_MEAS_A2A3B1B4_mp70, 
                              MEASTRL_MEAS_A2A4B1B4_mp70, 
                              MEASTRL_MEAS_A1A3B2B3_mp70, 
                              MEASTRL_MEAS_A1A4B2B3_mp70, 
                              MEASTRL_MEAS_A2A3B2B3_mp70, 
                              MEASTRL_MEAS_A2A4B2B3_mp70, 
                              MEASTRL_MEAS_A1A3B2B4_mp70, 
                              MEASTRL_MEAS_A1A4B2B4_mp70, 
                              MEASTRL_MEAS_A2A3B2B4_mp70, 
                              MEASTRL_MEAS_A2A4B2B4_mp70, 
                              MEASTRL_MEAS_A1A3B3B4_mp70, 
                              MEASTRL_MEAS_A1A4B3B4_mp70, 
                              MEASTRL_MEAS_A2A3B3B4_mp70, 
                              MEASTRL_MEAS_A2A4B3B4_mp70, 
                              MEASTRL_MEAS_A1A2_mp70, 
                              MEASTRL_MEAS_A3A4_mp70, 
                              MEASTRL_MAX_COUNT,
                              // one-port and KittyHawk translations (receiver REC, response ports RSP, reference RP)
                              B_OVER_A, A_OVER_B, ANT_A, ANT_B,
                              R_MEAS, REC_PLUS_RP, REC_MINUS_RP, REC_TO_RSP_MEAS1, RSP_MEAS1_TO_REC, RSP_MEAS1_TO_REC_PLUS_RP,
                              REC_TO_RSP_MEAS2, RSP_MEAS2_TO_REC, RSP_MEAS2_TO_REC_PLUS_RP,
                              INVALID_NUM
                           }

/// <summary>
/// The ratio receivers A1, A2, B1 and B2 are 0 to 3, and NO_RATIO_CHANNELS (4) counts them.
/// CHAN_DC1 reuses 4 and CHAN_DC2 is 5, so MEAS_CHANNELS (6) counts the receivers plus the DC
/// inputs. The port 3/4 receivers then reuse 6 to 9. TRACE_PER_POINT declares its fields in this
/// same order.
/// </summary>
public enum MEAS_CHANNEL_TYPE {      CHAN_A1,  /* frequency swept */
                              CHAN_A2, 
                              CHAN_B1, 
                              CHAN_B2,
                              NO_RATIO_CHANNELS, 
                              CHAN_DC1 = NO_RATIO_CHANNELS,     /* used for power swept */
                              CHAN_DC2,
                              MEAS_CHANNELS,                    /* no more ratio */
                              CHAN_A3 = MEAS_CHANNELS,
                              CHAN_A4,
                              CHAN_B3,
                              CHAN_B4
                          }
 

public enum MP_QUERY_TYPE {MP_BOOTUP_QUERY, MP_CONFIG_QUERY,
    // the callers' own values that have no counterpart above
    ExtPortInfo, QUERY_ALL}


/// <summary>
/// A1 to B2 are 0 to 3, LAST_SPARAM_DEF repeats B2's 3 as the last receiver, and UNITY is 4.
/// </summary>
public enum MEAS_PARAM_TYPE { A1, A2, B1, B2, LAST_SPARAM_DEF = B2, UNITY }

/// <summary>
/// The four on/off combinations of the two DC inputs are 0 to 3, followed by MAX_DC_COUNT (4) as
/// their count. DC_NONE is 5, so it falls outside a table sized by the count.
/// MEAS_TRANSLATION_TABLE and TRACE_HEAD store these values.
/// </summary>
public enum DC_TYPE { DC2_OFF_DC1_OFF, DC2_OFF_DC1_ON,
                           DC2_ON_DC1_OFF, DC2_ON_DC1_ON, MAX_DC_COUNT,
                           DC_NONE }

public enum COLLECTION_MODE { SIMULTANEOUS, PORT1_ONLY, PORT2_ONLY }

public enum MEASUREMENT_MODE { TRADITIONAL, REALTIME, MEAS_MODE_8753_COMPATIBLE, None }

/// <summary>
/// FORWARD (1) and REVERSE (2) are bits, and BOTH is their OR, 3. From None (4) on, the values
/// simply count, with RSP_TO_REC at 6 up to ExternalDevice at 14. A bit test such as (d &amp;
/// FORWARD) != 0 is meaningful only for the first three, since RSP_MEAS1_TO_REC (7), for example,
/// has both low bits set.
/// </summary>
public enum MEASUREMENT_DIRECTION 
{ 
    FORWARD = 0x01, REVERSE = 0x02, BOTH = 0x03, None = 4, Unassigned = 5,
    // KittyHawk's response-to-receiver paths and the one-port's double forward
    RSP_TO_REC, RSP_MEAS1_TO_REC, REC_TO_RSP_MEAS2, DOUBLE_FORWARD, S11, S12, S21, S22, ExternalDevice
} 

/// <summary>
/// Repeats the first five numbers of MEASUREMENT_DIRECTION on a uint base. A cast between the two
/// keeps the number, so MEAS_DIR_BOTH becomes BOTH.
/// </summary>
public enum MeasurementDirection : uint
{ 
    MEAS_DIR_FORWARD = 0x01, MEAS_DIR_REVERSE = 0x02, MEAS_DIR_BOTH = 0x03, None = 4, Unassigned = 5 
} 

/// <summary>
/// Receiver configurations by position from STANDARD = 0. MEAS_CONFIG.RcvrConfig holds one as a
/// 4-byte integer, so reordering changes the number stored.
/// </summary>
public enum RCVR_CONFIG { STANDARD, MULT_SRC, MIXER,
                         RCVR_CONFIG_STD, RCVR_CONFIG_BB_PSEUDO, RCVR_CONFIG_CO_ADDREMOVE, RCVR_CONFIG_HYBRID,
                         RCVR_CONFIG_BB_PSEUDO_HYBRID, RCVR_CONFIG_HYBRID_ISHARADETECT, RCVR_CONFIG_BB_ONLY_HYBRIDI,
                         RCVR_CONFIG_BB_ONLY_HYBRIDQ, RCVR_CONFIG_BB_ONLY_MM_HYBRID, RCVR_CONFIG_BB_DPAE,
                         RCVR_CONFIG_HYBRID_3PORT, RCVR_CONFIG_BB_ONLY_FOURIER, RCVR_CONFIG_BB_ONLY_CWPD,
                         RCVR_CONFIG_SELECT_SINGLE_RCVR,
                         // the receiver configurations the PC channel scheduler names
                         BROADBAND, MMWAVE, BB_MMWAVEX, MULTSRC_BROADBAND, MULTSRC_BROADBAND_NO_COMBINERS, MULTSRC_MILLIMETER,
                         MODULAR_BROADBAND, MODULAR_MILLIMETER, MODULAR_MM_MULTI_SRCS, MODULAR_UPCONVERSION,
                         MODULAR_UPCONVERSION_WITH_MULTI_SRCS, MODULAR_SPLITTER_UPCONVERSION,
                         MODULAR_CONDOR_COMBO_MULTI_SRCS, MODULAR_ULFL_COMBO_MULTI_SRCS,
                         RCVR_CONFIG_NORMAL, RCVR_CONFIG_REGULAR, RCVR_CONFIG_REGULAR_EXT_MIXER, RCVR_CONFIG_SERIAL,
                         RCVR_CONFIG_MODULAR_BB, RCVR_CONFIG_MODULAR_BB_WITH_EXT_MIXER, RCVR_CONFIG_MODULAR_BB_EXT_MIXERS_OFF,
                         RCVR_CONFIG_MODULAR_MM, RCVR_CONFIG_MM_EXT_MIXERS, RCVR_CONFIG_MM_MMOption10Mode,
                         RCVR_CONFIG_MM_MMOption10ModeWithBBExtMod, RCVR_CONFIG_MM_MMOption10ExtMixersOff,
                          RCVR_CONFIG_FIXED, RCVR_CONFIG_3_GHZ, RCVR_CONFIG_6_5_GHZ, RCVR_CONFIG_8_5_GHZ }
    
/// <summary>
/// Option bits, each option one bit. OPTION_51_61_62 is 0x10 | 0x20 | 0x40 = 0x70, so (mask &amp;
/// OPTION_51_61_62) != 0 asks whether any of the three is present, and == OPTION_51_61_62 asks
/// whether all are. SYSTEM_MEAS_CONFIG.System_Option holds a mask of this type.
/// </summary>
public enum SYSTEM_OPTION_MASKS { NO_OPTIONS = 0,
                                RACK_MOUNT_001 = 0x001,
                                TIME_DOMAIN_002 = 0x002,
                                ADDITIONAL_SATA_004 = 0x004,
                                RECEIVER_OFFSET_007 = 0x008,
                                DIRECT_ACCESS_LOOPS_051 = 0x010,
                                ACTIVE_MEASUREMENT_SUITE_061 = 0x020,
                                ACTIVE_MEASUREMENT_SUITE_062 = 0x040,
                                OPTION_51_61_62 = (0x010 | 0x020 | 0x040),
                                LOW_END_FREQ_EXTENSION_070 = 0x080,
                                K_CONNECTOR_MALE = 0x100,
                                K_CONNECTOR_FEMALE = 0x200,
                                V_CONNECTOR_MALE = 0x400,
                                V_CONNECTOR_FEMALE = 0x800,
                                MODULAR_BB_80 = 0x1000
                                }

//LOCK ERROR Bits
    public enum LOCK_ERROR_BITS { SRC1_OFST_LCK = 0x1,
                                /// <summary>
                                /// Each member is one bit, so several lock errors can be reported
                                /// together; for example, SRC1_MAIN_LCK | LO1_MAIN_LCK is 0x2 | 0x8
                                /// = 0xA. Test one with (bits &amp; (uint)flag) != 0.
                                /// </summary>
                                SRC1_MAIN_LCK = 0x2,
                                LO1_OFST_LCK = 0x4,
                                LO1_MAIN_LCK = 0x8,
                                LO1_HET_LCK = 0x10,
                                DDS_REF_LCK = 0x20,
                                SRC1_ALC_STATUS = 0x40,
                                SRC1_HET_LCK = 0x80
    }

/// <summary>
/// Starts at 2, so HIGH is 2, LOW is 3 and MAX is 4. 0 and 1 are not members, so a zeroed field
/// holds no named level.
/// </summary>
public enum OUTPUT_LEVEL { HIGH = 2, LOW, MAX }

//IF_AD FREQ
    public enum IF_AD_FREQ_TYPE { IF_12P35MHZ_TYPE,
                                   /// <summary>
                                   /// IF_12P35MHZ_TYPE to IF_10P7MHZ_TYPE are 0 to 5, and
                                   /// TOTAL_IF_AD_TYPES (6) counts them. LOW is 7, past the count.
                                   /// SYSTEM_MEAS_CONFIG.IF_AD_Freq_Type holds one.
                                   /// </summary>
                                   IF_13P65MHZ_TYPE,
                                   IF_12MHZ_TYPE,
                                   IF_16MHZ_TYPE,
                                   IF_13P8MHZ_TYPE,
                                   IF_10P7MHZ_TYPE,
                                   TOTAL_IF_AD_TYPES, LOW
    }
//IF Meas Mux type
    public enum IF_MEAS_BAND_TYPE { LOW_BAND_TYPE, 
                                /// <summary>
                                /// LOW_BAND_TYPE to EXTERNAL_TYPE are 0 to 2, and
                                /// TOTAL_IF_MEAS_BANDS (3) counts them. WIDE (4) and SEMI_WIDE (5)
                                /// come after the count. SYSTEM_MEAS_CONFIG.IF_meas_mux_input holds
                                /// one.
                                /// </summary>
                                HIGH_BAND_TYPE, 
                                EXTERNAL_TYPE, 
                                TOTAL_IF_MEAS_BANDS, WIDE, SEMI_WIDE
    }

public enum DUT_AUT_FUNCTION { DUT_AUT_OFF, DUT_AUT_ON_HOLD_ALL_CHANNELS }

public enum POWER_METER_TYPE
{
    RENDALOR_POWER_METER_ONE_SENSOR,
    RENDALOR_POWER_METER_TWO_SENSORS,
    OTHER_POWER_METER
}

public enum GAIN_RANGE_MODE { AUTO, NORMAL, SENSITIVE }

public enum AUTO_SCALE_TYPE { Auto_Scale_Active_Trace, Auto_Scale_Active_Channel, Auto_Scale_All_Channels }

/// <summary>
/// Self-test items by position, from ST_SRC1_BD_REV = 0 to LAST_SELFTEST_NAME, which counts them.
/// SELFTEST_INFO.test_name holds one as a 4-byte integer. Blank lines between the groups take no
/// numbers.
/// </summary>
public enum SELFTEST_NAME {

                          ST_SRC1_BD_REV, 
                          ST_SRC1_M_LF_LCK,       //2.5GHz lock status
                          ST_SRC1_M_HF_LCK,       //5GHz lock status 
                          ST_SRC1_O_LF_LCK,       //2.5GHz lock status
                          ST_SRC1_O_HF_LCK,       //5GHz lock status    
                          ST_LO1_M_LF_LCK,        //2.5GHz lock status  
                          ST_LO1_M_HF_LCK,        //5GHz lock status    
                          ST_LO1_O_LF_LCK,        //2.5GHz lock status
                          ST_LO1_O_HF_LCK,        //5GHz lock status
                          ST_LO1_H_LF_LCK,        //1GHz lock status
                          ST_LO1_H_HF_LCK,        //2GHz lock status    
                          ST_SRC1_H_LF_LCK,       //1GHz lock status    
                          ST_SRC1_H_HF_LCK,       //2GHz lock status    
                          ST_DDS_LF_LCK,          //2.5GHz lock status                      
                          ST_DDS_HF_LCK,          //5GHz  lock status                     
                          ST_SRC1_ALC_LCK,        //ALC LOCK 

                          ST_SRC1_M_C_2P5G_LCK,   //2.5GHz coarse lock status
                          ST_SRC1_M_C_3P75G_LCK,  //3.75GHz coarse lock status 
                          ST_SRC1_M_C_5G_LCK,     //5GHz coarse lock status    
                          ST_SRC1_M_I_2P5G_LCK,   //2.5GHz fine lock status    
                          ST_SRC1_M_I_3P75G_LCK,  //3.75GHz fine lock status   
                          ST_SRC1_M_I_5G_LCKT,    //5GHz fine lock status      
                          ST_SRC1_O_I_2P5G_LCK,   //2.5GHz fine lock status    
                          ST_SRC1_O_I_3P75G_LCK,  //3.75GHz fine lock status    
                          ST_SRC1_O_I_5G_LCK,     //5GHz fine lock status      
                          ST_LO1_M_C_2P5G_LCK,    //2.5GHz coarse lock status   
                          ST_LO1_M_C_3P75G_LCK,   //3.75GHz coarse lock status 
                          ST_LO1_M_C_5G_LCK,      //5GHz coarse lock status     
                          ST_LO1_M_I_2P5G_LCK,    //2.5GHz fine lock status     
                          ST_LO1_M_I_3P75G_LCK,   //3.75GHz fine lock status    
                          ST_LO1_M_I_5G_LCK,      //5GHz fine lock status      
                          ST_LO1_O_C_2P5G_LCK,    //2.5GHz coarse lock status    
                          ST_LO1_O_C_3P75G_LCK,   //3.75GHz coarse lock status  
                          ST_LO1_O_C_5G_LCK,      //5GHz coarse lock status    
                          ST_LO1_O_I_2P5G_LCK,    //2.5GHz fine lock status     
                          ST_LO1_O_I_3P75G_LCK,   //3.75GHz fine lock status    
                          ST_LO1_O_I_5G_LCK,      //5GHz fine lock status      
                          ST_LO1_H_C_1G_LCK,      //1GHz coarse lock status     
                          ST_LO1_H_C_2G_LCK,      //2GHz coarse lock status     
                          ST_LO1_H_I_1G_LCK,      //1GHz fine lock status       
                          ST_LO1_H_I_2G_LCK,      //2GHz fine lock status       
                          ST_SRC1_H_I_1G_LCK,     //1GHz fine lock status       
                          ST_SRC1_H_I_2G_LCK,     //2GHz fine lock status       
                          ST_DDS_I_3P75G_LCK,     //3.75GHz fine lock status     

                          ST_SRC1_M_C_2P5G_V,     //2.5GHz coarserf tuned voltage  
                          ST_SRC1_M_C_3P75G_V,    //3.75GHz coarserf tuned voltage  
                          ST_SRC1_M_C_5G_V,       //5GHz coarserf tuned voltage     
                          ST_SRC1_M_I_2P5G_V,     //2.5GHz finerf tuned voltage     
                          ST_SRC1_M_I_3P75G_V,    //3.75GHz finerf tuned voltage    
                          ST_SRC1_M_I_5G_V,       //5GHz finerf tuned voltage       
                          ST_SRC1_O_I_2P5G_V,     //2.5GHz re-calibrated voltage     
                          ST_SRC1_O_I_3P75G_V,    //3.75GHz re-calibrated voltage    
                          ST_SRC1_O_I_5G_V,       //5GHz re-calibrated voltage       
                          ST_LO1_M_C_2P5G_V,      //2.5GHz loose tuned voltage       
                          ST_LO1_M_C_3P75G_V,     //3.75GHz loose tuned voltage      
                          ST_LO1_M_C_5G_V,        //5GHz loose tuned voltage         
                          ST_LO1_M_I_2P5G_V,      //2.5GHz tight tuned voltage       
                          ST_LO1_M_I_3P75G_V,     //3.75GHz tight tuned voltage      
                          ST_LO1_M_I_5G_V,        //5GHz tight tuned voltage        
                          ST_LO1_O_C_2P5G_V,      //2.5GHz re-calibrated voltage     
                          ST_LO1_O_C_3P75G_V,     //3.75GHz re-calibrated voltage    
                          ST_LO1_O_C_5G_V,        //5GHz re-calibrated voltage       
                          ST_LO1_O_I_2P5G_V,      //2.5GHz re-re-calibrated voltage    
                          ST_LO1_O_I_3P75G_V,     //3.75GHz re-re-calibrated voltage 
                          ST_LO1_O_I_4P95G_V,     //5GHz re-re-calibrated voltage    
                          ST_LO1_H_I_1G_V,        //1GHz first loop lock voltage     
                          ST_LO1_H_I_2G_V,        //2.0GHz second loop lock voltage  
                          ST_SRC1_H_I_1G_V,       //1GHz First LLoadoper lock Voltage   
                          ST_SRC1_H_I_2G_V,       //2.0GHz Second LLoadoper lock voltage 
                          ST_DDS_REF_I_3P75G_V,   //3.75GHz LLoad locked voltage          
                          ST_SRC1_ALCAMP_C_2P5G_V,//2.5GHz Coarse Roughly ALC comp amp voltage 
                          ST_SRC1_ALCAMP_C_3P75G_V,//3.75GHz Coarse Roughly ALC comp amp voltage 
                          ST_SRC1_ALCAMP_C_5G_V,  //5GHz Coarse Roughly ALC comp amp voltage 

                          ST_IF1_BD_REV, 

                          ST_IF1_10M_INT_BAD,     //Internal 10M REF lock lose indicator
                          ST_IF1_TEMP_SENSOR,     //Temp Sensor
                          ST_IF1_POS_5V,          //+ 5V alarm
                          ST_IF1_POS_12V,         //+ 12V alarm
                          ST_IF1_POS_3P3V,        //+ 3.3V alarm
                          ST_IF1_NEG_5V,          //- 5V alarm

                          ST_IF1_F1_AX_T1,        // power meter measured value F1_AX path -7dBm
                          ST_IF1_F1_AX_T2,        // power meter measured value F1_AX path -17dBm
                          ST_IF1_F1_AX_T3,        // power meter measured value F1_AX path -27dBm
                          ST_IF1_F1_AX_T4,        // power meter measured value F1_AX path -38dBm
                          ST_IF1_F1_AX_T5,        // power meter measured value F1_AX path -45dBm
                          ST_IF1_F1_B1_T1,        // power meter measured value F1_B1 path -7dBm
                          ST_IF1_F1_B1_T2,        // power meter measured value F1_B1 path -17dBm
                          ST_IF1_F1_B1_T3,        // power meter measured value F1_B1 path -27dBm
                          ST_IF1_F1_B1_T4,        // power meter measured value F1_B1 path -38dBm
                          ST_IF1_F1_B1_T5,        // power meter measured value F1_B1 path -45dBm
                          ST_IF1_F1_B2_T1,        // power meter measured value F1_B2 path -7dBm
                          ST_IF1_F1_B2_T2,        // power meter measured value F1_B2 path -17dBm
                          ST_IF1_F1_B2_T3,        // power meter measured value F1_B2 path -27dBm
                          ST_IF1_F1_B2_T4,        // power meter measured value F1_B2 path -38dBm
                          ST_IF1_F1_B2_T5,        // power meter measured value F1_B2 path -45dBm
                          ST_IF1_F2_AX_T1,        // power meter measured value F2_AX path -7dBm
                          ST_IF1_F2_AX_T2,        // power meter measured value F2_AX path -17dBm
                          ST_IF1_F2_AX_T3,        // power meter measured value F2_AX path -27dBm
                          ST_IF1_F2_AX_T4,        // power meter measured value F2_AX path -38dBm
                          ST_IF1_F2_AX_T5,        // power meter measured value F2_AX path -45dBm
                          ST_IF1_F2_B1_T1,        // power meter measured value F2_B1 path -7dBm
                          ST_IF1_F2_B1_T2,        // power meter measured value F2_B1 path -17dBm
                          ST_IF1_F2_B1_T3,        // power meter measured value F2_B1 path -27dBm
                          ST_IF1_F2_B1_T4,        // power meter measured value F2_B1 path -38dBm
                          ST_IF1_F2_B1_T5,        // power meter measured value F2_B1 path -45dBm
                          ST_IF1_F2_B2_T1,        // power meter measured value F2_B2 path -7dBm
                          ST_IF1_F2_B2_T2,        // power meter measured value F2_B2 path -17dBm
                          ST_IF1_F2_B2_T3,        // power meter measured value F2_B2 path -27dBm
                          ST_IF1_F2_B2_T4,        // power meter measured value F2_B2 path -38dBm
                          ST_IF1_F2_B2_T5,        // power meter measured value F2_B2 path -45dBm

                          ST_RF_BD_REV, 

                          ST_RF_NEG_13P3V,        // -13.3V Regulator alarm
                          ST_RF_POS_5V,           // +5V Regulator alarm
                          ST_RF_NEG_10V,          // -10V Regulator alarm 
                          ST_RF_NEG_5V,           // -5V Regulator alarm
                          ST_RF_POS_3P3V,         // +3.3V Regulator alarm
                          ST_RF_POS_10V,          // +10V Regulator alarm
                          
                          ST_DSP_CHIP_REV,
                          ST_FPGA_SW_REV,
                          ST_DSP_FPGA_WR_COMM,
                          ST_DSP_INT_MEM,
                          ST_DSP_SDRAM_MEM,
                          ST_FLASH_MEM,
                          ST_DMA_INT_SDRAM_MEM,
                          ST_DMA_SDRAM_INT_MEM,
                          ST_IRQ,
                          ST_LINK_PORT,
                          ST_TIMER,
                          LAST_SELFTEST_NAME
}

/// <summary>
/// One id plus one field each of double, bool, int and string. The type itself does not record
/// which field holds the value for a given id. [Serializable] lets .NET serializers write it, and
/// stringValue may be null.
/// </summary>
[Serializable]
public struct SCRIPT_INFO
{
    public SCRIPT_ID scriptId;
    public double doubleValue;
    public Boolean boolValue;
    public int intValue;
    public string stringValue;
}

/// <summary>
/// Setting ids by position from Script_Id_None = 0, held in SCRIPT_INFO.scriptId. NULL_CMD is
/// declared as Script_Id_None, so it is 0.
/// </summary>
public enum SCRIPT_ID
{
    Script_Id_None,
    FrequencySweep_Frequency_StartFreq,
    FrequencySweep_Frequency_StopFreq,
    FrequencySweep_Frequency_CenterFreq,
    FrequencySweep_Frequency_SpanFreq,
    FrequencySweep_Frequency_NumPoints,
    FrequencySweep_Frequency_CwFreq,
    FrequencySweep_CwMode_IsCwOn,
    Marker_MarkerCollection_MrkrNum,
    Marker_NumericValueChanged,
    Marker_SetAllMarkerOnOrOff,
    Marker_MarkerTable,
    Marker_CoupledMarkers,
    Marker_DispalyMarkers,
    Marker_MarkerMode,
    Marker_DisplayStatistics,
    Sweep_Types,
    Sweep_GraphMode,
    Sweep_DisplayIFBW,
    Sweep_DisplayPower,
    Sweep_DisplayAveraging,
    Sweep_HoldFunctions,
    Hold_BiasTee,
    Hold_RF,
    Hold_DUT_Protection,
    Trigger_TriggerMode,
    Trigger_ManualTrigger,
    Trigger_ExternalTrigger,
    Trigger_GPIBTrigger,
    Trigger_TriggerDelay,
    Trigger_TriggerOn,
    Trigger_Handshake,
    Averaging_AveragingIsOn,
    Averaging_AveragingFactor,
    Averaging_AveragingType,
    Averaging_IFBW,
    Averaging_TraceSmoothing,
    Averaging_Smoothing,
    Power_Port1_Power,
    Power_Port2_Power,
    Power_Source_Attenuator1,
    Power_Test_Attenuator1,
    Power_Source_Attenuator2,
    Power_Test_Attenuator2,
    Power_Cal_Port_Selection,
    Power_Cal_Target_Power,
    Power_Cal_Target_Start_Power,
    Power_Receiver_Port2_Ref,
    Power_Receiver_Type,
    Power_Receiver_Port,
    Power_Receiver_Driver_Port,
    Power_Receiver_Begin_Cal,
    Power_Setup_Port_Selection,
    Power_Setup_Apply_Slope,
    Power_Setup_Slope,
    Power_Setup_Port_Power,
    Power_External_Source,
    Power_Ext_Source_Power,
    Power_Apply_Cal_To_SParam,
    Channel_Setup_Number,
    Channel_Setup_Layout,
    Channel_Set_Active_Channel,
    Channel_Toggle_Maximum,
    Trace_Set_Trace_Number,
    Trace_Set_Active_Trace,
    Trace_Set_Layout,
    Response_Item,
    Response_Numerator,
    Response_Denominator,
    Response_Driving_Port,
    Scale_LogMag_Resolution,
    Scale_LogMag_Reference_Value,
    Scale_LogMag_Reference_Position,
    Scale_Phase_Resolution,
    Scale_Phase_Reference_Value,
    Scale_Phase_Reference_Position,
    Scale_Phase_Wrap_Offset,
    Scale_Auto_Scale,
    Scale_Vertical_Divisions,
    Scale_Apply_Divisions_To_All,
    Trace_Format_Graph_Type,
    Trace_Format_Trace_Impedence,
    Trace_Format_Chart_Mode,
    Trace_Format_Start_Angle,
    Trace_Format_Stop_Angle,
    Measurement_Embedding_Is_On,
    Measurement_Embedding_Recall_Setting,
    Measurement_Imped_Xfer_Transformation,
    Measurement_Imped_Xfer_Port,
    Measurement_Imped_Xfer_Resistive_Term,
    Measurement_Imped_Xfer_Reactive_Term,
    Measurement_Line_Type,
    Measurement_Dielectric,
    Measurement_Spur_Reduction,
    Measurement_Realtime,
    Measurement_RefPlane_Port,
    Measurement_RefPlane_Distance,
    Measurement_RefPlane_Time,
    Measurement_RefPlane_Phase_Offset,
    Measurement_RefPlane_Loss,
    Measurement_RefPlane_Order,
    Measurement_Group_Delay_Order,
    Utility_Frequency_Blanking,
    Utility_IFBW_Enhancer,
    Utility_Factory_RF_Cal,
    Utility_Factory_Receiver_Cal,
    Utility_Auto_Sense,
    Utility_Module_Orientation,
    Utility_Load_Characterization,
    Utility_Gain_Ranging,
    Utility_Gain_Mode,
    // the callers' own ids that have no counterpart above
    ACTV_APPTYPE,
    ACTV_CH,
    CHANGE_MARKERONOFF,
    CHANGE_NUMDIVISION,
    DWLP_LAYOUT,
    EXEC_AUTOGAINRANGING,
    EXEC_AUTOSCALE,
    EXEC_CHANGENUMDIVISIONALLCHAN,
    EXEC_HOLDFUNCCHAN,
    EXEC_RUNRECEIVERCAL,
    LOAD_CHARACTERIZATION,
    NULL_CMD = Script_Id_None,
    NUM_CH,
    SEL_ACTV,
    SEL_TALK,
    SET_ACBUS_AUTOSENSE,
    SET_ACBUS_BACKWARDS,
    SET_APPLYCALCORRECTION,
    SET_AVERAGING,
    SET_AVERAGINGFACTOR,
    SET_AVERAGINGSELECTION,
    SET_AVERAGINGTYPE,
    SET_BLANK_FREQUENCIES,
    SET_COUPLEMARKERS,
    SET_COUPLEPWRS,
    SET_CTRFREQ,
    SET_CURRENTCHAINRECEIVERBSOURCELEVEL,
    SET_CURRENTSOURCE,
    SET_CURRENTSOURCELEVEL,
    SET_CWFREQ,
    SET_CWMODEON,
    SET_DC_IMPEDANCE,
    SET_DISCRETEMARKERMODE,
    SET_DISPLAYMARKERMARKERREADOUT,
    SET_EMBEDDING_CONFIG_STATUS,
    SET_EMBEDDING_FILE,
    SET_EMBEDDING_STATUS,
    SET_ENABLEMARKERS,
    SET_ENABLEMARKERTABLE,
    SET_EXTERNALTRIGGER,
    SET_FIRSTREFRECEIVERATTEN,
    SET_FIRSTSOURCELEVEL,
    SET_FIRSTTESTRECEIVERATTEN,
    SET_FREQUENCYDISPLAYMODE,
    SET_GAINRANGINGMODE,
    SET_GDPROCESSING,
    SET_GPIBTRIGGER,
    SET_GRATYPE,
    SET_HANDSHAKINGMODE,
    SET_HOLDCONDITIONBIASTEE,
    SET_HOLDCONDITIONDUTAUT,
    SET_HOLDCONDITIONRF,
    SET_IFBW,
    SET_IFBWSELECTION,
    SET_IFBW_ENHANCER,
    SET_IMAGEINDEX,
    SET_IMAGELAYOUT,
    SET_MANUALTRIGGER,
    SET_MARKERPOSITION,
    SET_MEASUREMENTMODE,
    SET_NUMBEROFTRACES,
    SET_NUMPOINTS,
    SET_PHASEOFFSET,
    SET_POSITIVEEDGE,
    SET_POWERPROCESSING,
    SET_POWERSELECTION,
    SET_POWERSLOPE,
    SET_POWERSLOPEON,
    SET_RCVR_CAL,
    SET_RECEIVERPORTSELECT,
    SET_RECEIVERTYPE,
    SET_REFERENCEIMPEDANCEPORT,
    SET_REFERENCEIMPEDANCEREACTIVE,
    SET_REFERENCEIMPEDANCERESISTIVE,
    SET_REFERENCEPLANEDIELECTRIC,
    SET_REFERENCEPLANEDISTANCE,
    SET_REFERENCEPLANELOSS,
    SET_REFERENCEPLANEPHASEOFFSET,
    SET_REFERENCEPLANEPORTNUMBER,
    SET_REFERENCEPLANETIME,
    SET_REFLINETYPE,
    SET_REFPOS,
    SET_REFVAL,
    SET_REFVALTYPE,
    SET_RESPONSE,
    SET_RESPONSEPORT,
    SET_RESPONSE_DEN,
    SET_RESPONSE_NUM,
    SET_SAMPLERDCBOUNCE,
    SET_SCALE,
    SET_SCALETYPE,
    SET_SECONDREFRECEIVERATTEN,
    SET_SECONDSOURCELEVEL,
    SET_SECONDTESTRECEIVERATTEN,
    SET_SMOOTHINGON,
    SET_SMOOTHINGPERCENTAGE,
    SET_SOURCELEVEL,
    SET_SOURCEPORTSELECT,
    SET_SOURCE_CAL,
    SET_SPANFREQ,
    SET_STARTANGLE,
    SET_STARTFREQ,
    SET_STATISTICMARKERMODE,
    SET_STOPANGLE,
    SET_STOPFREQ,
    SET_SWEEPTYPE,
    SET_TRIGGERDELAY,
    SET_TRIGGERMODE,
    SET_TYPE

    //For new prop, Added New Entry here, Tail append
}

//For TTL DEC command set TTL_LEVEL first
public enum TTL_LEVEL { HIGH_TTL, LOW_TTL, HIGH_PULSE_TTL, LOW_PULSE_TTL, InputHighZ, InputTerm
                        }


/// <summary>
/// DLY_BEFORE_START_SWEEP to DLY_LEVEL_DIP are 0 to 3, and DLY_OFF repeats 3, so off and the
/// level-dip delay are one number. GEN_CHANNEL_CONFIG.SweepDelayType holds one.
/// </summary>
public enum SWEEP_DELAY_TYPE{ 
                        DLY_BEFORE_START_SWEEP,
                        DLY_AFTER_PHASE_LOCK,
                        DLY_AFTER_LLOAD,
                        DLY_LEVEL_DIP,
                        DLY_OFF = DLY_LEVEL_DIP
                        }

/// <summary>
/// The first four modes have explicit values 0 to 3; Port_1, Port_2 and Port_1_2 continue at 4, 5
/// and 6. EXT_ANALOG_OUT_INPUT_CONFIG.mode holds one as a 4-byte integer.
/// </summary>
public enum EXT_ANALOG_OUT_MODE {
                        EXT_ANLG_OUT_OFF = 0,
                        VOLTAGE_SWEEP_RANGE = 1,
                        DRIVEN_PORT = 2,
                        TTL = 3, Port_1, Port_2, Port_1_2
                        }

/// <summary>
/// Sub-status codes by position from NO_SUBSTAT = 0. ALC_CAL_STEP here is 4 and is a different
/// member from STATUS_TYPE.ALC_CAL_STEP, so the two can't be compared without a cast.
/// </summary>
public enum SUB_STATUS_TYPE 
{ 
    NO_SUBSTAT, ALC_VERIFY_FAIL_SSTAT, LOCK_ERROR_SSTAT, SELFTEST_SSTAT,
    ALC_CAL_STEP, GENERAL_SSTAT, MISC_SSTAT,
    // the callers' own values that have no counterpart above
    SET_VOLTAGE_FOR_PLLNA,
    SWEEP_TIME, LOCK_ERROR_TYPE, LPC_TABLE, FPC_TABLE
} 

/// <summary>
/// DISABLE is 0, ENABLE is 1, and TOTAL_ALC_FIXED_GAIN_CNT (2) is their count.
/// TBS_ALC_CONFIG.fix_gain_mode holds one.
/// </summary>
public enum ALC_FIXED_GAIN_TYPE
{
    ALC_FIXED_GAIN_DISABLE,
    ALC_FIXED_GAIN_ENABLE,
    TOTAL_ALC_FIXED_GAIN_CNT
}

/// <summary>
/// Explicit 0 and 1. ALC_OFFSET_CAL_COEFF.dac and voltage have two entries each, the same count.
/// </summary>
public enum ALC_CHANNEL_TYPE
{
    CHANNEL_A = 0,
    CHANNEL_B = 1
}
/// <summary>
/// Bit flags on a uint base. Src1 to Src4 are 0x1 to 0x8, so Src1 | Src3 is 0x5 and all four
/// together are 0xF.
/// </summary>
public enum SrcConfig : uint { Src1=0x1, Src2=0x2, Src3=0x4, Src4=0x8 }

/// <summary>
/// SRC1_IDX is 0 and LO1_IDX is 1. SRC_LO_COUNT (2) matches the class constant of the same name.
/// </summary>
public enum SRC_LO_TYPE { SRC1_IDX, LO1_IDX, SRC_LO_COUNT }

/// <summary>
/// ALC cal steps by position from SWITCH_SHAPER_STEP = 0, so BAND1 to BAND3 are 5 to 7.
/// </summary>
public enum ALC_STEP_TYPE
{
    SWITCH_SHAPER_STEP,
    PWR_LVL_STEP,
    LVL_PWR_STEP,
    ALC_VERIFY_STEP,
    INITIALIZE_ALC,
    BAND1,
    BAND2,
    BAND3
}
 

/// <summary>
/// Two shaper bands, 0 and 1, with ALC_SHAPER_TOTAL_BANDS (2) as their count.
/// ALC_CAL_COEFFICIENTS.Shaper_Dac has two entries, written as a literal.
/// </summary>
public enum ALC_SHAPER_DAC_BANDS  { ALC_SHAPER_10000M1H_20000M,
                                    ALC_SHAPER_20000M1H_40000M,
                                    ALC_SHAPER_TOTAL_BANDS }

public enum ALC_CAL_MODULE_TYPE { ALC_CAL_VS,
                                  ALC_CAL_MOD_BB,
                                 ALC_CAL_MODULAR_MM_IF_LEVEL, ALC_CAL_MODULAR_MM_RF_LEVEL
                                }

/// <summary>
/// The thirteen modular bands, 0 to 12 by position. The trailing comma after the last member is
/// allowed and adds no member, so ModularBBALC_TOTAL_BANDS (13) still counts them.
/// </summary>
public enum ALC_MODULAR_BB_BAND_TYPE  {             ALC_MODBB_60000M1H_65000M,
                                                    ALC_MODBB_65000M1H_67500M,
                                                    ALC_MODBB_67500M1H_70000M,
                                                    ALC_MODBB_70000M1H_75000M,
                                                    ALC_MODBB_75000M1H_80000M,
                                                    ALC_MODBB_80000M1H_85000M,
                                                    ALC_MODBB_85000M1H_90000M,
                                                    ALC_MODBB_90000M1H_95000M,
                                                    ALC_MODBB_95000M1H_100000M,
                                                    ALC_MODBB_100000M1H_105000M,
                                                    ALC_MODBB_105000M1H_110000M,
                                                    ALC_MODBB_110000M1H_115000M,
                                                    ALC_MODBB_115000M1H_120000M,

}

public enum LO_CAL_MODULE_TYPE { LO_CAL_VS,
                                 LO_CAL_MOD_BB
                                }

/// <summary>
/// The 26 standard bands, 0 to 25. This order indexes ALC_CAL_COEFFICIENTS.Alc_Cal and matches the
/// order of the NUM_PTS constants of the same names.
/// </summary>
public enum ALC_BAND_TYPE  {         ALC_70K_200K,
                                     ALC_200K1H_3M,
                                     ALC_3M1H_10M,
                                     ALC_10M1H_50M,
                                     ALC_50M1H_500M,
                                     ALC_500M1H_1500M,
                                     ALC_1500M1H_2500M,
                                     ALC_2500M1H_3175M,
                                     ALC_3175M1H_3500M,
                                     ALC_3500M1H_5000M,
                                     ALC_5000M1H_6500M,
                                     ALC_6500M1H_8000M,
                                     ALC_8000M1H_9500M,
                                     ALC_9500M1H_10000M,
                                     ALC_10000M1H_13000M,
                                     ALC_13000M1H_16000M,
                                     ALC_16000M1H_19000M,
                                     ALC_19000M1H_20000M,
                                     ALC_20000M1H_27000M,
                                     ALC_27000M1H_33000M,
                                     ALC_33000M1H_38000M,
                                     ALC_38000M1H_40000M,
                                     ALC_40000M1H_50000M,
                                     ALC_50000M1H_60000M,
                                     ALC_60000M1H_67000M,
                                     ALC_67000M1H_70000M
                                      }

//Structures shared with the DSP

[StructLayout(LayoutKind.Sequential, Pack = 4)]
public struct TIME_STAMP_STRUCT
{
    /// <summary>
    /// Six uints, 24 bytes, with no padding under any Pack value. Date is the second field and
    /// Month the third; the layout is sequential, so this order is the order the bytes go out in.
    /// </summary>
    public uint Year;
    public uint Date;
    public uint Month;
    public uint Hour;
    public uint Minute;
    public uint Second;
}

/// <summary>
/// Marshals to 72 bytes: 16 uints at 0 to 63, one per measurement channel; ActiveChannel at 64; and
/// SweepAllChannels at 68. A bool field without MarshalAs marshals as a 4-byte Win32 BOOL. A
/// default instance leaves AvailableChannels null, so code filling the struct allocates it with 16
/// elements.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 4)]
public struct ACTIVE_CHANNEL_CONFIG
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
    public uint[] AvailableChannels;
    public uint ActiveChannel;
    public bool SweepAllChannels;
}

/// <summary>
/// Layout under Pack 8: Alc_Ver at 0, time_stamp at 4 to 27, and Shaper_Dac's two uints at 28 to
/// 35. Then 4 bytes of padding make Alc_Cal, whose records hold doubles, start 8-aligned at 40. 26
/// records of 2152 bytes end at 55992, Checksum follows there, and the struct is padded to 56000
/// bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 8)]
public struct ALC_CAL_COEFFICIENTS
{
    public uint Alc_Ver;
    public TIME_STAMP_STRUCT time_stamp;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public uint[] Shaper_Dac;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = ALC_TOTAL_BANDS)]
    public ALC_CAL_DATA[] Alc_Cal;
    public int Checksum;
}

/// <summary>
/// One band's record, 2152 bytes. PwrCalDataPnts (4 bytes), Pwr and Dac (800 each) and
/// LvlCalDataPnts (4) bring the offset to 1608, which is 8-aligned, so Freq's 45 doubles follow
/// directly to 1968. LvlPwrOfst's 45 floats end at 2148, and 4 bytes of padding round the record to
/// 2152. Changing ALC_PWR_LVL_NUM_POINTS or ALC_BAND_MAX_NUM_PTS changes this size and every offset
/// in ALC_CAL_COEFFICIENTS after the first record.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 8)]
public struct ALC_CAL_DATA
{
    public uint PwrCalDataPnts;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = ALC_PWR_LVL_NUM_POINTS)]
    public float[] Pwr;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = ALC_PWR_LVL_NUM_POINTS)]
    public uint[] Dac;
    public uint LvlCalDataPnts;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = ALC_BAND_MAX_NUM_PTS)]
    public double[] Freq;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = ALC_BAND_MAX_NUM_PTS)]
    public float[] LvlPwrOfst;
}

[StructLayout(LayoutKind.Sequential, Pack = 8)]
public struct ALC_MAX_PWR
{
    public double max_high_pwr;
    public double max_low_pwr;
}

/// <summary>
/// time_stamp (24 bytes), two DAC values, two voltages and Checksum make 44 bytes. There is no
/// padding, because no member is wider than four bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 8)]
public struct ALC_OFFSET_CAL_COEFF
{
    public TIME_STAMP_STRUCT time_stamp;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public uint[] dac;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public float[] voltage;
    public int Checksum;
}

/// <summary>
/// verify_freq is a double at 0, followed by the two floats at 8 and 12, 16 bytes in all. With the
/// double first, no padding is needed.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 8)]
public struct ALC_VERIFY_FAIL_INFO
{
    public double verify_freq;
    public float expect_pwr;
    public float meas_pwr;
}

[StructLayout(LayoutKind.Sequential, Pack = 8)]
public struct ANALOG_IN_CAL_CONFIG
{
    public TIME_STAMP_STRUCT time_stamp;
    public float slope;
    public float anlg_in_0v;
    public int Checksum;
}

[StructLayout(LayoutKind.Sequential, Pack = 4)]
public struct APPLY_HW_CAL_CONFIG
{
    public uint Apply_ALC_Cal;
}

[StructLayout(LayoutKind.Sequential, Pack = 4)]
public struct AUX_IO_CONFIG
{
    public uint LimitPassFailEnable;
    public uint LimitPassFail;
    public uint OutputEnable;
    public uint OutputValue;
    public uint InputEnable;
    public uint InputValue;
}

/// <summary>
/// Under Pack 8 this marshals to 32 bytes: cw_flag at 0, 4 bytes of padding, mult at 8, div at 16,
/// 4 more bytes of padding, and offset at 24. It is embedded eight times in each DSP_MSBAND and
/// twice in BB_MMWAVE_EXT_MSBAND, so its size multiplies through those structs.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 8)]
public struct DSP_EQNINFO
{
    public int cw_flag;
    public double mult;
    public int div;
    public double offset;
}

/// <summary>
/// rcvr_freq at 0, LO at 8, RF at 40, CommOffset at 72 and 4 bytes of tail padding, 80 bytes.
/// MEAS_CONFIG embeds one as BB_mmWaveEqn.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 8)]
public struct BB_MMWAVE_EXT_MSBAND
{
    public double rcvr_freq;
    public DSP_EQNINFO LO;
    public DSP_EQNINFO RF;
    public uint CommOffset;
}

/// <summary>
/// Two floats, 8 bytes, one complex value. TRACE_PER_POINT holds eight of them.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 4)]
public struct CMPLX
{
    public float real;
    public float imag;
}

[StructLayout(LayoutKind.Sequential, Pack = 4)]
public struct MAGPHASE
{
    public float magnitude;
    public float phase;
}

/// <summary>
/// Pack 1 lays the fields end to end: CW_Mode at 0, SinglePwr_Mode at 1 and 2, Reserved1 at 3, then
/// the four uints at 4 to 19, 20 bytes. With the reserved byte in place the uints land on 4-byte
/// offsets even though Pack 1 adds no padding.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct DATA_POINT_ATTRIBUTES
{
    public byte CW_Mode;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public byte[] SinglePwr_Mode;
    public byte Reserved1;
    public uint FreqSweepPoints;
    public uint FreqTotalPoints;
    public uint PwrSweepPoints;
    public uint PwrTotalPoints;
}

/// <summary>
/// One band of a multiple-source sweep, 328 bytes under Pack 8. The band edges are at 0 and 8, the
/// seven equations from intSrc1 to rcvr_src at 16 to 239, and Ext_mmWave_En at 240. Then 4 bytes of
/// padding put intSrc2 at 248. The seven 4-byte fields take 280 to 307, 4 bytes of padding put
/// VCO_Overrange at 312, and DigOutControlBits at 320 is followed by tail padding. Adding a 4-byte
/// field can fill or create padding, so recompute the offsets. MltSrcEqn's 50 copies take 16400
/// bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 8)]
public struct DSP_MSBAND
{
    public double strtFreq;
    public double stpFreq;
    public DSP_EQNINFO intSrc1;
    public DSP_EQNINFO ExtSrc1;
    public DSP_EQNINFO ExtSrc2;
    public DSP_EQNINFO ExtSrc3;
    public DSP_EQNINFO ExtSrc4;
    public DSP_EQNINFO rcvr;
    public DSP_EQNINFO rcvr_src;
    public uint Ext_mmWave_En;
    public DSP_EQNINFO intSrc2;
    public uint Ext_Mod_BandOn;
    public uint Modular_BB_Ext_Mod_SrcOn;
    public uint Modular_BB_Ext_Mod_RcvrOn;
    public uint Modular_BB_IF_Leveling;
    public uint Modular_BB_Delay_On;
    public float Modular_BB_BandDelay;
    public uint Common_mode_offset;
    public double VCO_Overrange;
    /// <summary>The band's digital output lines to the modular mm-wave module (bit 0 Fsx, 1 Fsy, 2 Mm, 3 Modular, 4 IF ALC).</summary>
    public uint DigOutControlBits;
}

/// <summary>
/// Twenty uints, 80 bytes, sized by DSP_ASCII_STR_LEN.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 4)]
public struct DSP_VERSION
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = DSP_ASCII_STR_LEN)]
    public uint[] VerName;
}

/// <summary>
/// 32 bytes: mode at 0 as a 4-byte integer, StartV and StopV at 4 and 8, the two voltages at 12 to
/// 19, the two TTL_LEVEL values at 20 to 27, and ttl_pulse_width at 28. No member needs 8-byte
/// alignment, so Pack 8 adds no padding.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 8)]
public struct EXT_ANALOG_OUT_INPUT_CONFIG
{
    public EXT_ANALOG_OUT_MODE mode;
    public float StartV;
    public float StopV;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public float[] Voltage;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public TTL_LEVEL[] ttl_level;
    public float ttl_pulse_width;
}

/// <summary>
/// 112 bytes with no padding. SrcName takes 0 to 79 and MaxNumPoint and VerID sit at 80 and 84, so
/// the doubles start 8-aligned at 88 and 96. The power limits take 104 to 111.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 8)]
public struct EXT_SOURCE_ID
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = DSP_ASCII_STR_LEN)]
    public uint[] SrcName;
    public uint MaxNumPoint;
    public float VerID;
    public double LowFreq;
    public double HighFreq;
    public float LowPwr;
    public float HighPwr;
}

/// <summary>
/// Four bytes; SYSTEM_MEAS_CONFIG holds six of these at its end.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct EXT_TRIGGER_STRUCT
{
    public byte ExtTrigLine;
    public byte ExtTrigType;
    public byte Reserved1;
    public byte Reserved2;
}

/// <summary>
/// pwr_offset_tbl and freq each hold MAX_NUM_POINTS entries, 100008 and 200016 bytes, so one struct
/// is about 300 KB. dataPoint is a field of its own, and the ByValArray arrays are marshaled at
/// full length whatever it says. Checksum comes last here, whereas LINEAR_CAL_CONFIG puts it before
/// its tables.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 8)]
public struct FLAT_PWR_CAL_CONFIG
{
    public uint fpc_Ver;
    public TIME_STAMP_STRUCT time_stamp;
    public uint dataPoint;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_NUM_POINTS)]
    public float[] pwr_offset_tbl;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_NUM_POINTS)]
    public double[] freq;
    public int Checksum;
}

[StructLayout(LayoutKind.Sequential, Pack = 4)]
public struct FREQ_ATTRIBUTES
{
    public uint DataPoints;
    public uint CwMode;
}

/// <summary>
/// Attr (8 bytes) is followed by 25002 ints, 100016 bytes in all. FREQ_INDEX_TERMINATOR's -1 can't
/// clash with an entry, because indexes start at 0.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 4)]
public struct FREQ_INDEX
{
    public FREQ_ATTRIBUTES Attr;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_NUM_POINTS)]
    public int[] Index;
}

/// <summary>
/// 25002 doubles, 200016 bytes. FREQ_LIST_TERMINATOR is -1.0, which lies below any frequency in Hz.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 8)]
public struct FREQ_LIST
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_NUM_POINTS)]
    public double[] Freq;
}

/// <summary>
/// Three arrays of ten entries each: the ints at 0 to 39, the floats at 40 to 79, and the doubles,
/// already 8-aligned, at 80 to 159, 160 bytes in all.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 8)]
public struct GENERAL_INFO
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_TRANSFER_DATA_POINTS)]
    public int[] intVal;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_TRANSFER_DATA_POINTS)]
    public float[] floatVal;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_TRANSFER_DATA_POINTS)]
    public double[] doubleVal;
}

/// <summary>
/// Seven 4-byte fields and two bools. Each bool without MarshalAs marshals as a 4-byte BOOL, so the
/// struct is 36 bytes and the DSP sees each flag as a 32-bit zero or nonzero word.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 8)]
public struct GEN_CHANNEL_CONFIG
{
    public uint ExtSrcFastTrigMode;
    public uint SweepTimeEnable;
    public float SweepDelay;
    public float ManualSweepTime;
    public SWEEP_DELAY_TYPE SweepDelayType;
    public uint PointCollectNeeded;
    public uint AutoSweepTimeMode;
    public bool AutoIfNormalization;
    public bool EnableDelayPerPoint;
}

/// <summary>
/// time_stamp at 0 to 23 and dac as a 2-byte ushort at 24, then 2 bytes of padding put
/// TemperatureSensor at 28 and Checksum at 32, 36 bytes. HWC_10MHZ_CAL_COEFF below has the
/// identical layout.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 4)]
public struct HWC_100MHZ_CAL_COEFF
{
    public TIME_STAMP_STRUCT time_stamp;
    public ushort dac;
    public float TemperatureSensor;
    public int Checksum;
}

[StructLayout(LayoutKind.Sequential, Pack = 4)]
public struct HWC_10MHZ_CAL_COEFF
{
    public TIME_STAMP_STRUCT time_stamp;
    public ushort dac;
    public float TemperatureSensor;
    public int Checksum;
}

/// <summary>
/// Four attenuator words at 0 to 15, four 4-byte flags and Hold_Src1_Power, 36 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 4)]
public struct HW_CONFIG
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public uint[] atten;
    public uint BiasTee;
    public uint RF;
    public uint Force_BiasTee_Off;
    public uint Force_RF_Off;
    public float Hold_Src1_Power;
}

/// <summary>
/// auto_IF_GR and GR_Type, then two four-entry uint arrays, 40 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 4)]
public struct IF_GR_CONFIG
{
    public uint auto_IF_GR;
    public uint GR_Type;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public uint[] IF_atten_value;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public uint[] IF_GR_value;
}

/// <summary>
/// Eight arrays of 128 uints, 512 bytes each, 4096 bytes in all. A default instance leaves every
/// array null, so each is allocated at 128 before the struct is filled.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 8)]
public struct INSTRUMENT_SETTINGS
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
    public uint[] Serial_num;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
    public uint[] System_Model;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
    public uint[] Option_str;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
    public uint[] KeyOne;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
    public uint[] KeyTwo;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
    public uint[] Scramble;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
    public uint[] Inst_pswd;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
    public uint[] Admin_pswd;
}

/// <summary>
/// Layout under Pack 8: lpc_Ver at 0, time_stamp at 4, Checksum at 28, and the two counts and the
/// power range at 32 to 47. datafreq's 402 doubles take 48 to 3263, and pwr_offset_tbl's 80400
/// floats run to 324863, 324864 bytes in all. numFreqPts and power_Pts are separate fields, and the
/// arrays are marshaled at their full declared length regardless.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 8)]
public struct LINEAR_CAL_CONFIG
{
    public uint lpc_Ver;
    public TIME_STAMP_STRUCT time_stamp;
    public int Checksum;
    public int numFreqPts;
    public int power_Pts;
    public float power_start;
    public float power_stop;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_PWR_SWP_CAL_FREQ_PTS)]
    public double[] datafreq;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_PWR_SWP_CAL_FREQ_PTS * MAX_PWR_SWP_CAL_PWR_PTS)]
    public float[] pwr_offset_tbl;
}

/// <summary>
/// lock_err_bits at 0, Driving_Port at 4 and src1_power at 8, then 4 bytes of padding put src1_freq
/// 8-aligned at 16. Later runs of uints between doubles pad the same way whenever they leave an odd
/// count of 4-byte words, as the three DAC fields before lo1_freq do.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 8)]
public struct LOCK_ERROR_INFO
{
    public uint lock_err_bits;
    public uint Driving_Port;
    public float src1_power;
    public double src1_freq;
    public double src1_main_freq;
    public double src1_ofst_freq;
    public double src1_dds_freq;
    public double src1_het_freq;
    public uint src1_pretune_dac;
    public uint src1_level_dac;
    public uint src1_shaper_dac;
    public double lo1_freq;
    public double lo1_main_freq;
    public double lo1_ofst_freq;
    public double lo1_dds_freq;
    public double lo1_het_freq;
    public uint lo1_pretune_dac;
    public uint lo1_level_dac;
    public uint common_offset;
    public uint a0_bs1_control_bits;
    public double IF_freq;
    public uint a4_bs1;
    public uint a6_bs1;
    public uint a7_bs1;
    public uint a16_bs1;
    public uint a17_bs1;
    public uint a18_bs1;
}

/// <summary>
/// Lo_Ver at 0, time_stamp at 4 to 27, DacPts at 28, Dac_Num at 32 to 831, freq at 832 to 2431,
/// Checksum at 2432, and 4 bytes of tail padding, 2440 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 8)]
public struct LO_CAL_STRUCT
{
    public uint Lo_Ver;
    public TIME_STAMP_STRUCT time_stamp;
    public uint DacPts;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_LO_CAL_DAC_BANDS)]
    public uint[] Dac_Num;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_LO_CAL_DAC_BANDS)]
    public double[] freq;
    public int Checksum;
}

/// <summary>
/// The main per-channel measurement block, marshaled in field order under Pack 8. It embeds 50
/// DSP_MSBAND records (16400 bytes) and one BB_MMWAVE_EXT_MSBAND. Fields typed with
/// AC_MiddleTierPublic.MTEnum and AC_HamDefs enums marshal at their own underlying size. A default
/// instance leaves every array null, so code filling the struct allocates each at its SizeConst
/// length.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 8)]
public struct MEAS_CONFIG
{
    public uint application;
    public uint Average;
    public uint IFBW;
    public double IFBWVal;
    public uint PlainSParam;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public float[] power;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public float[] Pwr_Offset;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public int[] En_Flatness_Cal;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public int[] En_Linear_Cal;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public uint[] Ext_Src_Enable;
    public uint MltSrc_Enable;
    public uint NumBands;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_BANDS)]
    public DSP_MSBAND[] MltSrcEqn;
    /// <summary>
    /// Typed SWEEP_TYPE, not the uint-based SweepType enum, so it carries positions such as
    /// POWER_SWEEP = 2.
    /// </summary>
    public SWEEP_TYPE SweepType;
    public uint InternalMeasChannels;
    public uint MltSrc_Ext_mmWave_En;
    public uint BB_mmWave_En;
    public uint BB_mmWave_extended;
    public double BB_mmWave_extended_break_freq;
    public BB_MMWAVE_EXT_MSBAND BB_mmWaveEqn;
    public uint Modular_BB_En;
    public uint PwrSlope_En;
    public MEASUREMENT_MODE Measure_Mode;
    public MEASUREMENT_DIRECTION Measure_Direction;
    public MEASUREMENT_DIRECTION Measure_Direction4p;
    /// <summary>
    /// A bool, so like the other bool fields in these structs it marshals as a 4-byte BOOL.
    /// </summary>
    public bool InRFCalibration;
    // The PC channel scheduler's settings: averaging, the external sources' power sweeps, the
    // internal sources' states, pulsed power cal gating and the true-mode stimulus switches.
    public uint AveragePerSweep;
    public uint ALCBandWidthHigh;
    public AC_MiddleTierPublic.MTEnum.DualDrivePorts DualDrivePorts;
    public int En_AuxMod_Flatness_Cal;
    public int En_AuxMod_Linear_Cal;
    public uint ExtModRFVNALevelingUsage;
    /// <summary>Per external source (four): points, start, stop and step of its power sweep.</summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public uint[] ExtPwrPoints;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public float[] ExtPwrStart;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public float[] ExtPwrStop;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public float[] ExtPwrStep;
    /// <summary>One state per internal synthesizer source.</summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public INT_SRC_STATE_ENUM[] InternalSourceStatus;
    public uint PhaseSyncOn;
    public AC_MiddleTierPublic.MTEnum.PowerCalRefPlane PowerCalRefPlane;
    public uint PulsedPowerInUse;
    public double PulsedPowerCalGateStart;
    public double PulsedPowerCalGateStop;
    public uint UseAlternativeIFFreq;
    public uint commonOffsetModeOn;
    public uint isPcCtrlPointByPoint;
    public uint isPhaseSweepOn;
    public uint numCWRMSpts;
    /// <summary>Per port (two): the source power used above 54 GHz.</summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public float[] powerAbove54G;
    public uint spurAvoidanceOn;
    public uint RFCombinerSwitchOn;
    /// <summary>Ports 3 and 4 (external ports test set) at indexes 0 and 1.</summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public int[] En_Flatness_MP_Cal;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public int[] En_Linear_MP_Cal;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public float[] powerMP;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public float[] powerMPAbove54G;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public uint[] UseExtPwrList;
    public AC_HamDefs.DspChannelDC_DiffNoiseFigureRcvrChan32 DiffNoiseFigureRcvrChannel;
    public AC_HamDefs.DspChannelDC_DiffNoiseFigureCalMethod32 DiffNoiseFigureCalMethod;
    public uint TMSCoherence;
    public uint TimestampEnable;
    public uint isBothSrcOn;
    public float PulsePRI;
    public float PulseNetMeasWidth;
    public RCVR_CONFIG RcvrConfig;
    public uint HighStabilityHB3State;
    public uint IsRFPowerOff;
    public ALC_INPUT ALCInput;
}

/// <summary>
/// Pack 1 means no padding at all: Application at 0, the two bytes at 4 and 5, then SweepType at 6,
/// Number_Points at 10 and so on. The uints and doubles after the two bytes sit at unaligned
/// offsets, with Start_Freq at 26. Delay_Per_Point_En is a 2-byte short that shifts everything
/// after it by two more bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct MEAS_CONFIGURATION
{
    public uint Application;
    public byte MulipleSrcType_fwd;
    public byte MulipleSrcType_rev;
    public uint SweepType;
    public uint Number_Points;
    public uint PointsToCollect;
    public uint CW_Mode;
    public uint TS_Mode;
    public double Start_Freq;
    public double Stop_Freq;
    public double CW_Freq;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public uint[] SinglePwr_Mode;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public float[] Start_Src_Power;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public float[] Stop_Src_Power;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public float[] Single_Src_Power;
    public uint Number_Avg;
    public uint Single_Sweep;
    public uint Measuremt_Direction;
    public uint Measuremt_Direction4p;
    public uint Total_Number_Points;
    public short Delay_Per_Point_En;
    public int Delay_Per_Point_usec;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public int[] En_Flatness_Cal;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public int[] En_Linear_Cal;
    public int CurrentPowerCalFrequencySweepPortNumber;
    public int CurrentPowerCalPowerSweepPortNumber;
    public float TargetStartPower;
    public float TargetStopPower;
    public float SourceStartPower;
    public float SourceStopPower;
    public uint IFBW;
    public uint SrcConfiguration;
}

/// <summary>
/// 804 bytes with no padding, since no member is wider than four bytes. The port 1/2 block
/// (SamplerBounceEn, two sweep counts, 32 MEAS_PARAM and 32 DC_TYPE entries) comes first, then the
/// port 3/4 block, the two 32-entry sweep conversion arrays and the four DrivingPortMate ports.
/// Each enum entry marshals as a 4-byte integer, so a 32-entry array takes 128 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 8)]
public struct MEAS_TRANSLATION_TABLE
{
    public uint SamplerBounceEn;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public uint[] Sweep_Count;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
    public MEAS_PARAM[] Meas_trans_tbl;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
    public DC_TYPE[] Ext_Analog_In;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public uint[] Sweep_Count_p3p4_mp;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
    public MEAS_PARAM[] Meas_trans_tbl_p3p4_mp;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
    public DC_TYPE[] Ext_Analog_In_p3p4_mp;
    /// <summary>The sweep conversion of each entry, for ports 1/2 and for ports 3/4.</summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
    public MEAS_SWEEP_CONVERSION_TYPE[] Meas_Swp_Sel;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
    public MEAS_SWEEP_CONVERSION_TYPE[] Meas_Swp_Sel_p3p4_mp;
    /// <summary>The port each of the four driving ports is paired with (Unassigned: none).</summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public PORT_NUM_TYPE[] DrivingPortMate;
}

/// <summary>
/// Three 20-uint arrays, 240 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 4)]
public struct MP_ID
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = DSP_ASCII_STR_LEN)]
    public uint[] MP_Name;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = DSP_ASCII_STR_LEN)]
    public uint[] RevID;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = DSP_ASCII_STR_LEN)]
    public uint[] VerID;
}

/// <summary>
/// GPIB_addr and ascii_data_size, 8 bytes. PASS_THROUGH_CONFIG puts these in front of its
/// 10000-word buffer.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 4)]
public struct PASS_THROUGH_ATTRIBUTES
{
    public uint GPIB_addr;
    public uint ascii_data_size;
}

[StructLayout(LayoutKind.Sequential, Pack = 4)]
public struct PASS_THROUGH_CONFIG
{
    public PASS_THROUGH_ATTRIBUTES attr;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_PASS_THROUGH_WORDS)]
    public uint[] ascii_data;
}

/// <summary>
/// Offsets: m_Type 0, m_Id 4, m_Status 8, m_SubStatus 12, m_Value 16 to 23, m_Value_Type 24,
/// m_channel_Num 28, m_Segment_Words 32, m_Start_Segment 36, m_Remain_Segment_Words 40,
/// m_SubStatus2 44. The double falls on an 8-byte boundary without padding, so the header is 48
/// bytes, the same as PCMSG_HEADER_SIZE. An extra 4-byte field before m_Value would add padding as
/// well and grow the header past 48.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 8)]
public struct PCMSG_HEADER
{
    public uint m_Type;
    public uint m_Id;
    public uint m_Status;
    public uint m_SubStatus;
    public double m_Value;
    public DSP_DATA_TYPE m_Value_Type;
    public uint m_channel_Num;
    public uint m_Segment_Words;
    public uint m_Start_Segment;
    public uint m_Remain_Segment_Words;
    public uint m_SubStatus2;
}

/// <summary>
/// The 48-byte header is followed by 65424 uints at 48 onward, 261744 bytes in all. A default
/// instance leaves m_Segment null, so it is allocated at MAX_DMA_SEGMENT_SIZE before marshaling.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 4)]
public struct PCMSG
{
    public PCMSG_HEADER pcmsg_header;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_DMA_SEGMENT_SIZE)]
    public uint[] m_Segment;
}

[StructLayout(LayoutKind.Sequential, Pack = 4)]
public struct POWER_ATTRIBUTES
{
    public uint PwrDataPoints;
    public uint Single_Pwr_Mode;
}

/// <summary>
/// pwr_attr (8 bytes) is followed by 25002 ints, 100016 bytes. POWER_INDEX_TERMINATOR's -1 lies
/// outside any zero-based index.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 4)]
public struct POWER_INDEX
{
    public POWER_ATTRIBUTES pwr_attr;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_NUM_POINTS)]
    public int[] PwrIndex;
}

/// <summary>
/// 25002 floats, 100008 bytes. POWER_LIST_TERMINATOR is 9999.0f, a float like the list's elements.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 4)]
public struct POWER_LIST
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_NUM_POINTS)]
    public float[] PwrList;
}

/// <summary>
/// time_stamp takes 0 to 23. Both five-double arrays follow without padding, since 24 is a multiple
/// of eight, and end at 104. Checksum sits at 104 and 4 bytes of tail padding make 112 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 8)]
public struct PRETUNE_CAL_COEFFICIENTS
{
    public TIME_STAMP_STRUCT time_stamp;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_ORDER_OF_EQUATION + 1)]
    public double[] PTC_src_coeffs;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_ORDER_OF_EQUATION + 1)]
    public double[] PTC_lo_coeffs;
    public int Checksum;
}

[StructLayout(LayoutKind.Sequential, Pack = 4)]
public struct QDATA_CAL_CONFIG
{
    public uint CalEnabled;
}

/// <summary>
/// 48 bytes under Pack 4. SegIFBW is at 0 and SegIFBWVal at 4, since Pack 4 caps the double's
/// alignment at four. SegAvg is at 12, then the internal and external power arrays at 16 and 32.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 4)]
public struct SEGMENT_PARAMS
{
    public uint SegIFBW;
    public double SegIFBWVal;
    public uint SegAvg;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public float[] Int_SegPwr;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public float[] Ext_SegPwr;
}

/// <summary>
/// 50 SEGMENT_PARAMS records (2400 bytes) are followed by 50 point counts and 50 points-to-collect
/// values, 2800 bytes. All three arrays have MAX_SEGMENTS entries.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 4)]
public struct SEGMENT_SWEEP_CONFIG
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_SEGMENTS)]
    public SEGMENT_PARAMS[] SegmentParam;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_SEGMENTS)]
    public int[] SegmentPts;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_SEGMENTS)]
    public uint[] PointsToCollect;
}

/// <summary>
/// hw_type and test_name are 4-byte integers at 0 and 4, then six doubles, 8-aligned from 8, 56
/// bytes. hw_type holds a HARDWARE_MODULE_TYPE value, whose members are bit values and not
/// positions.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 8)]
public struct SELFTEST_INFO
{
    public HARDWARE_MODULE_TYPE hw_type;
    public SELFTEST_NAME test_name;
    public double max_low;
    public double max_high;
    public double selftest_val;
    public double selftest_val2;
    public double selftest_val3;
    public double selftest_val4;
}

/// <summary>
/// SQM_cal_Ver and Number_Of_Band_Use at 0 and 4, time_stamp at 8 to 31, and Dac_Num's 501 uints at
/// 32 to 2035. Because 2036 is not a multiple of eight, 4 bytes of padding put freq at 2040 to
/// 6047. Checksum follows at 6048, and 4 bytes of tail padding make 6056 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 8)]
public struct SQM_CAL_CONFIG
{
    public uint SQM_cal_Ver;
    public uint Number_Of_Band_Use;
    public TIME_STAMP_STRUCT time_stamp;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_SQM_CAL_BANDS)]
    public uint[] Dac_Num;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_SQM_CAL_BANDS)]
    public double[] freq;
    public int Checksum;
}

/// <summary>
/// Instrument-wide settings under Pack 8. TriggerMode, TriggerType and GainRangingEn take 0 to 11,
/// then 4 bytes of padding put the four frequency limits at 16 to 47. System_Model and
/// System_Option marshal as 4-byte integers, and System_Option carries SYSTEM_OPTION_MASKS bits.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 8)]
public struct SYSTEM_MEAS_CONFIG
{
    public TRIGGER_MODE TriggerMode;
    public TRIGGER_TYPE TriggerType;
    public uint GainRangingEn;
    public double LowSrcFreq;
    public double HighSrcFreq;
    public double LowRcvrFreq;
    public double HighRcvrFreq;
    public float Src_Reset_Pwr;
    public float LowSysPwr;
    public float HighSysPwr;
    public float MaxGuaranteePwr;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public uint[] Ext_Src_addr;
    public uint Power_Meter_addr;
    public uint Freq_Counter_addr;
    public uint LockStatusEn;
    public uint TriggerHandshakeEn;
    public uint BlankFreq;
    public MODEL_TYPE System_Model;
    public SYSTEM_OPTION_MASKS System_Option;
    public uint SpurCheckEn;
    public uint comm_ofst_en;
    public uint auto_aaf;
    public uint aaf_value;
    public uint auto_IF_AD_Freq;
    public IF_AD_FREQ_TYPE IF_AD_Freq_Type;
    public uint auto_IF_meas_mux_input;
    public IF_MEAS_BAND_TYPE IF_meas_mux_input;
    public uint IF_Meas_Path_en;
    public uint IF_Amp_Low_Gain;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public float[] Ext_Src_Pwr;
    public uint Lvl_Status_En;
    public EXT_TRIG_EDGE_TYPE Ext_Trig_Edge;
    public float Trig_Delay;
    public uint IFBW_Enhance_En;
    public uint MP_addr;
    public uint MP_En;
    public uint user_lvl_dip_disable;
    public uint PXIeLineSelection;
    public uint Clock_Reference;
    /// <summary>
    /// A single byte. The six 4-byte EXT_TRIGGER_STRUCT records follow it directly, since they hold
    /// only bytes and need no alignment.
    /// </summary>
    public byte InternalTriggerSource;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
    public EXT_TRIGGER_STRUCT[] Ext_Trigger;
}

/// <summary>
/// port_num and fix_gain_mode, two 4-byte integers, 8 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 4)]
public struct TBS_ALC_CONFIG
{
    public PORT_NUM_TYPE port_num;
    public ALC_FIXED_GAIN_TYPE fix_gain_mode;
}

/// <summary>
/// 25002 uints, 100008 bytes, sized by MAX_NUM_POINTS like the other per-point lists.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 4)]
public struct TBS_DAC_NUMBER_LIST
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_NUM_POINTS)]
    public uint[] dac_num;
}

/// <summary>
/// Marshals to 376 bytes: 52 uints at 0 to 207, ten doubles at 208 to 287 (208 is already
/// 8-aligned), then 22 uints to 375, with no padding. One more uint among the first 52 would end
/// them at 212 and add 4 bytes of padding before the doubles.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 8)]
public struct TBS_FREQ_TABLE
{
    public uint Src_PLL_Reg_0;
    public uint Src_PLL_Reg_1;
    public uint Src_PLL_Reg_2;
    public uint Src_PLL_Reg_3;
    public uint Src_PLL_Reg_4;
    public uint Src_PLL_Reg_5;
    public uint Src_PLL_Reg_6;
    public uint Src_PLL_Reg_7;
    public uint LO_PLL_Reg_0;
    public uint LO_PLL_Reg_1;
    public uint LO_PLL_Reg_2;
    public uint LO_PLL_Reg_3;
    public uint LO_PLL_Reg_4;
    public uint LO_PLL_Reg_5;
    public uint LO_PLL_Reg_6;
    public uint LO_PLL_Reg_7;
    public uint Src_Ouput_Atten_Val;
    public uint Src_Preester_DAC_Val;
    public uint LO_Preester_DAC_Val;
    public uint A1_IF_DAC_Val;
    public uint B1_IF_DAC_Val;
    public uint B2_IF_DAC_Val;
    public uint Ref_Pretune_DAC_Val;
    public uint Src_PLD_Div_Val;
    public uint LO_PLD_Div_Val;
    public uint OUTGT4G_en;
    public uint PLLDAC_SH_LO_en;
    public uint DBLR_EN_en;
    public uint OUTGT1pt5G_en;
    public uint HIPWR_EN_en;
    public uint MEDPWR_EN_en;
    public uint DIVA_EN_en;
    public uint DIVB_EN_en;
    public uint DIVB_SW1_en;
    public uint DIV1_DIS_en;
    public uint DIVC_EN_en;
    public uint DIVA_SW1_en;
    public uint REF_TUNE_SEL1_en;
    public uint PLLDAC_SH_RF_en;
    public uint A1B_10DB_L_en;
    public uint A1B_20DB_L_en;
    public uint B2_30DB_SEL_en;
    public uint B1_SEL_en;
    public uint B2_SEL_en;
    public uint B1_B_10DB_L_en;
    public uint B1_B_20DB_L_en;
    public uint B2_B_10DB_L_en;
    public uint B2_B_20DB_L_en;
    public uint B1_30DB_SEL_en;
    public uint REF_TUNE_SEL0_en;
    public uint A1_30DB_SEL_en;
    public uint A1_SEL_en;
    public double Src_ofst_freq;
    public double Src_lower_bound_freq;
    public double Src_upper_bound_freq;
    public double Lo_ofst_freq;
    public double Lo_lower_bound_freq;
    public double Lo_upper_bound_freq;
    public double Het_osc_Lo_freq;
    public double Het_osc_Src_freq;
    public double Src_DDS_freq;
    public double Lo_DDS_freq;
    public uint Src_level_dac_p1;
    public uint Src_level_dac_p2;
    public uint Lo_level_dac;
    public uint Src_shaper_dac_p1;
    public uint Src_shaper_dac_p2;
    public uint src_clamp_dac_p1;
    public uint src_clamp_dac_p2;
    public uint Src_pretune_dac;
    public uint Lo_pretune_dac;
    public uint Lo_VCO_Band_en;
    public uint Src_VCO_Band_en;
    public uint ALC_bandwidth_en2;
    public uint Lo_switch_filter_control_en;
    public uint Lo_high_band_en;
    public uint Src_high_band_en;
    public uint Het2_Osc_en;
    public uint Shaper_Gain_en;
    public uint Low_band_ALC_en;
    public uint High_band_ALC_en;
    public uint ALC_bandwidth_en;
    public uint SQM_ALC_en;
    public uint Het1_Osc_en;
}

/// <summary>
/// Seven arrays of 40, 32, 24, 40, 32, 24 and 40 uints, which is 232 words or 928 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 4)]
public struct TBS_INIT_FREQ_TABLE
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
    public uint[] FreqTable0;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
    public uint[] FreqTable1;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
    public uint[] FreqTable2;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
    public uint[] VcxoTable0;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
    public uint[] VcxoTable1;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
    public uint[] VcxoTable2;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
    public uint[] VcxoTable3;
}

/// <summary>
/// 48 bytes: Refchannel at 0, the four uints at 4 to 19, SweepTime at 20, MeasTranslationParam and
/// DC_Param at 24 and 28, PwrSwp_FreqIdx at 32, and the three spare ints at 36 to 47. The
/// properties below read and write those spare fields and declare no storage of their own, so they
/// add nothing to the layout.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 4)]
public struct TRACE_HEAD
{
    public PORT_NUM_TYPE Refchannel;
    public uint TraceStartIndex;
    public uint TraceStopIndex;
    public uint SweepCount;
    public uint Synchronize_Display;
    public float SweepTime;
    public MEAS_PARAM MeasTranslationParam;
    public DC_TYPE DC_Param;
    public uint PwrSwp_FreqIdx;
    public int spare1;
    /// <summary>
    /// Private, so outside code reaches these two words only through Spare1 and Spare2. spare1
    /// stays public, and PortMate reads it as a port.
    /// </summary>
    private int spare2;
    private int spare3;

    /// <summary>
    /// The pulse family's names for the three spare words: the mate of the reference port, then
    /// two spares.
    /// </summary>
    public PORT_NUM_TYPE PortMate { get { return (PORT_NUM_TYPE)spare1; } set { spare1 = (int)value; } }
    /// <summary>
    /// The names are shifted by one: Spare1 reads field spare2 and Spare2 reads field spare3, while
    /// field spare1 backs PortMate. PortMate casts without checking, so any stored int comes back
    /// as a PORT_NUM_TYPE; for example, 1000 reads as Unassigned and 7 as an unnamed value.
    /// </summary>
    public int Spare1 { get { return spare2; } set { spare2 = value; } }
    public int Spare2 { get { return spare3; } set { spare3 = value; } }
}

/// <summary>
/// 76 bytes: a1, a2, b1 and b2 at 0 to 31, dc1 and dc2 at 32 and 36, a3, a4, b3 and b4 at 40 to 71,
/// and the two ushorts at 72 and 74. The field order follows MEAS_CHANNEL_TYPE's numbering, with
/// the DC inputs between the port 1/2 and port 3/4 receivers.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 4)]
public struct TRACE_PER_POINT
{
    public CMPLX a1;
    public CMPLX a2;
    public CMPLX b1;
    public CMPLX b2;
    public float dc1;
    public float dc2;
    public CMPLX a3;
    public CMPLX a4;
    public CMPLX b3;
    public CMPLX b4;
    public ushort measurementDirection;
    public ushort gainSettingBitmap;
}

/// <summary>
/// The size of MEAS_CONFIG.MltSrcEqn as the PC channel scheduler allocates it: one band
/// equation per multiple-source band.
/// </summary>
public const int MAX_SWEEPS = MAX_BANDS;

/// <summary>An internal synthesizer source's state: off, sweeping, or on at a CW frequency.</summary>
public enum INT_SRC_STATE_ENUM { INT_SRC_OFF, INT_SRC_SWEPT, INT_SRC_CW_ON }

/// <summary>How a translation-table entry's sweep is converted before it is measured.</summary>
public enum MEAS_SWEEP_CONVERSION_TYPE { NO_CONVERSION }

/// <summary>
/// The pulse (PC-controlled) scheduler's DSP channel when no measurement channel is meant: the
/// extra channel after the sixteen measurement channels.
/// </summary>
public enum DSP_PLC_CHANNEL { DSP_PLC_CHANNEL_NONE = (int)CHANNEL_TYPE.MAX_CHANNEL }

/// <summary>
/// The flatness power cal table of a port levelled by the external ALC input: DAC numbers per
/// frequency point instead of power offsets. dataPoint gives how many entries are used.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 8)]
public struct EXT_ALC_FLAT_PWR_CAL_CONFIG
{
    public uint fpc_Ver;
    public TIME_STAMP_STRUCT time_stamp;
    public uint dataPoint;
    /// <summary>
    /// dac_table is uint where FLAT_PWR_CAL_CONFIG has the float pwr_offset_tbl. Both element types
    /// are 4 bytes, so the two structs share every size and offset and differ only in how the
    /// table's words are read.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_NUM_POINTS)]
    public uint[] dac_table;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_NUM_POINTS)]
    public double[] freq;
    public int Checksum;
}

/// <summary>
/// The linearity (power sweep) cal table of a port levelled by the external ALC input: DAC numbers
/// per frequency/power pair. numFreqPts and power_Pts give the used part of the table.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 8)]
public struct EXT_ALC_LINEAR_CAL_CONFIG
{
    public uint lpc_Ver;
    public TIME_STAMP_STRUCT time_stamp;
    public int Checksum;
    public int numFreqPts;
    public int power_Pts;
    public float power_start;
    public float power_stop;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_PWR_SWP_CAL_FREQ_PTS)]
    public double[] datafreq;
    /// <summary>
    /// 80400 entries, as in LINEAR_CAL_CONFIG, but holding uint DAC numbers. With 4-byte elements
    /// in both, the two structs have identical layouts.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_PWR_SWP_CAL_FREQ_PTS * MAX_PWR_SWP_CAL_PWR_PTS)]
    public uint[] dac_table;
}

/// <summary>
/// The number of multiple-source bands; MEAS_CONFIG.MltSrcEqn holds this many.
/// </summary>
public const int DSP_MAXBANDS = MAX_BANDS;

/// <summary>
/// Values follow MTEnum.ALCInput, from which the channel's setting is cast.
/// </summary>
public enum ALC_INPUT { EXT_ALC_INPUT_IS_EXT = 1 }

/// <summary>
/// The internal sources; INT_SRC_MAX sizes MEAS_CONFIG.InternalSourceStatus.
/// </summary>
public enum INT_SRC { INT_SRC1, INT_SRC2, INT_SRC_MAX }

/// <summary>
/// numPoints of the 25002 values are valid.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 8)]
public struct POWER_OFFSET_LIST_CONFIG
{
    /// <summary>
    /// The size is the literal 25002, equal to MAX_NUM_POINTS but not written with it, so it stays
    /// 25002 if that constant changes. The 100008 bytes of floats come first, and numPoints sits
    /// after them at offset 100008.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25002)]
    public float[] powerOffsetList;
    public int numPoints;
}

    /// <summary>The DSP channel the manual 10 MHz cal runs on.</summary>
    public static class CHANNEL_NUMBER
    {
        /// <summary>
        /// CHANNEL_TYPE.CHANNEL1 as an int, which is 0.
        /// </summary>
        public const int DEFAULT_MAN_CHANNEL = (int)CHANNEL_TYPE.CHANNEL1;
    }

    /// <summary>The DSP channel that settings of the whole instrument (source cal …) go through.</summary>
    public static class DSP_Accessed_Channels
    {
        /// <summary>
        /// CHANNEL_TYPE.CHANNEL16 as an int, which is 15, the last measurement channel and one
        /// below DSP_PLC_CHANNEL_NONE's 16.
        /// </summary>
        public const int ACTIVE_CHNL = (int)CHANNEL_TYPE.CHANNEL16;
    }

    /// <summary>The modular mm-wave ALC cal file has at most one band per ALC_CAL_COEFFICIENTS.Alc_Cal entry.</summary>
    public const int ModularMMALC_TOTAL_BANDS = ALC_TOTAL_BANDS;

    /// <summary>The port pair whose phase cal coefficients a list holds.</summary>
    public enum PHASE_CAL_PORT_PAIR_INDEX { PORT_PAIR_1_2 }

    /// <summary>The phase cal frequency list (Hz) as the FPGA code takes it.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct PHASE_CAL_FREQ_CONFIG
    {
        /// <summary>
        /// Pack 4 puts freqArray at 8, right after the two ints, so the struct is 8 + 7500 × 8 =
        /// 60008 bytes. numCalPoints is a separate count, and the array is marshaled at its full
        /// 7500 entries.
        /// </summary>
        public int calValuesGood;
        public int numCalPoints;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7500)]
        public double[] freqArray;
    }

    /// <summary>One port pair's phase cal coefficients (phase deltas) as the FPGA code takes them.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct PHASE_CAL_COEFF_CONFIG
    {
        /// <summary>
        /// The same two leading ints as PHASE_CAL_FREQ_CONFIG, then 7500 floats, 30008 bytes. Both
        /// lists have the same capacity.
        /// </summary>
        public int calValuesGood;
        public int numCalPoints;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7500)]
        public float[] phaseDeltaArray;
    }

    /// <summary>The phase offset list of a true mode stimulus sweep.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct PHASE_OFFSET_LIST_CONFIG
    {
        /// <summary>
        /// numPoints comes first here but last in POWER_OFFSET_LIST_CONFIG, so the two list structs
        /// can't be swapped even though both hold 25002 floats. This one is 4 + 100008 = 100012
        /// bytes.
        /// </summary>
        public int numPoints;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25002)]
        public float[] phaseOffsetList;
    }

    /// <summary>The phases of a phase sweep, ended by -1.0.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct PHASE_LIST
    {
        public int NumPoints;
        public double[] Phase;
    }
}
 
}
