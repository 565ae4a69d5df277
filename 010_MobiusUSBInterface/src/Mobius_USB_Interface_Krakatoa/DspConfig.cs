using System;
using System.Collections.Generic;
using System.Xml;

namespace Mobius_USB_Interface_Krakatoa
{
    public class DspConfig : AC_IntCommonInterfaces.IDspConfig
    {
        #region Variables
        /// <summary>
        /// Upper bound for the IF bandwidth in ChannelMeasurement, and also the numerator of the
        /// samples-per-point formula. A request at this bandwidth with Average 1 gives 195000 /
        /// 195000 × 1 = 1 sample per point.
        /// </summary>
        private const double IFBW_195KHz = 195e+3;
        private const double IFBW_100Hz = 100;
        private const double IFBW_10Hz = 10;
        /// <summary>
        /// Ceiling for the samples-per-point value that ChannelMeasurement computes. Any larger
        /// product is clipped to this value before it is compared with samplesPerPoint.
        /// </summary>
        private const uint MAXSamples = 65535;
        /// <summary>
        /// Sizes powerList and AlcTimeTempInfo. Valid indexes are 0 to 3, matching the four
        /// per-port ALC flags. PowerList throws IndexOutOfRangeException when a_NumOfPorts exceeds
        /// this value and savePowerList is true.
        /// </summary>
        private const int MAX_NUM_OF_PORTS = 4;
        /// <summary>
        /// Scale between the float values held in the cached tables and the Int32 values in the
        /// device structures. Sending multiplies by it and receiving divides by it: 12.34 becomes
        /// 1234 and 1234 becomes 12.34. The cast to Int32 truncates toward zero, so 1.239 becomes
        /// 123 and the third decimal is lost.
        /// </summary>
        private const int FloatMultiplier = 100;

        /// <summary>
        /// Lets ChannelMeasureTranslation skip the FIFO reset on its very first call only. Every
        /// later call resets the FIFOs.
        /// </summary>
        private bool isFirstTime = true;

        /// <summary>
        /// Holds the mode last written by ChannelMeasurement, and MeasureMode exposes it. It
        /// reports TRADITIONAL until the first ChannelMeasurement call.
        /// </summary>
        RalleRa.DspConst.MEASUREMENT_MODE measureMode = RalleRa.DspConst.MEASUREMENT_MODE.TRADITIONAL;
        RalleRa.DspConst.MEASUREMENT_DIRECTION measureDirection = RalleRa.DspConst.MEASUREMENT_DIRECTION.BOTH;
        /// <summary>
        /// Last samples-per-point value that ChannelMeasurement applied. The start value 195 equals
        /// the result for IFBW 1000 with Average 1 (195000 / 1000 × 1), so a first call with those
        /// settings finds no change and skips the list refresh.
        /// </summary>
        uint samplesPerPoint = 195;
        /// <summary>
        /// Written as the gain type by SetCalibrationMode. It is never changed in the shown code,
        /// so that write sends 0.
        /// </summary>
        uint fixedGainNormal = 0;
        /// <summary>
        /// Copy of the frequencies of the last list passed to FrequencyList with saveFreqList true.
        /// ChannelMeasurement hands it on when samples per point change.
        /// </summary>
        RalleRa.DspConst.FREQ_LIST freqList = new RalleRa.DspConst.FREQ_LIST();
        /// <summary>
        /// Per-port copy of the power lists passed to PowerList with savePowerList true. One slot
        /// exists for each of the MAX_NUM_OF_PORTS ports.
        /// </summary>
        RalleRa.DspConst.POWER_LIST[] powerList = new RalleRa.DspConst.POWER_LIST[MAX_NUM_OF_PORTS];

        /// <summary>
        /// Reported by IfNormalize. FrequencyList and PowerList set it to true after computing a
        /// list whenever autoIfNormation is true.
        /// </summary>
        bool isIfNormalizationNeeded = false;
        bool autoIfNormation = false;
        bool inRFCalibration = false;
        /// <summary>
        /// Set by Collect_QData and read or cleared through the CollectQData property.
        /// </summary>
        bool collectQData = false; 

        /// <summary>
        /// Device interface that receives every hardware write of this class. Only some methods
        /// test it for null: the constructor does not check it, and ChannelMeasurement,
        /// FrequencyList and PowerList dereference it directly. A null filter therefore makes those
        /// calls throw NullReferenceException.
        /// </summary>
        private Mobius_USB_Interface.IMobius mobius2;


        #endregion

        #region The whole ALC MESS
        /// <summary>
        /// Cache that the ALCAvailable getter recomputes on every read. It is never read directly
        /// elsewhere.
        /// </summary>
        private bool m_alcAvailable = false;
        private bool m_LOAvailable = false;
        /// <summary>
        /// The four per-port flags are written by SetALCAvailable with indexes 0 to 3 and read back
        /// by GetALCAvailable. Index 2 and 3 hold the two ports of the second device of a four-port
        /// unit.
        /// </summary>
        private bool m_Port1ALCAvailable = false;
        private bool m_Port2ALCAvailable = false;
        private bool m_Port3ALCAvailable = false;
        private bool m_Port4ALCAvailable = false;
        /// <summary>
        /// Version numbers reported by the hardware. ReceiveALCCalInformation compares the ALC
        /// version with 1000 to choose between the 97/559/9 and 87/350/6 array layouts.
        /// ReceiveLOCalInformationfromNIOS compares the LO version with 1000 and 1101 to choose
        /// between 46 and 20 LO points.
        /// </summary>
        private uint m_alcCalVersion = 0;
        private uint m_alcCalVersionK2 = 0;
        private uint m_loCalVersion = 0;

        /// <summary>
        /// Set only by FrequencyList. Until the first FrequencyList call, ALCAvailable ignores
        /// ports 3 and 4, even on a four-port unit.
        /// </summary>
        private bool m_bIs4p = false;

        /// <summary>
        /// Copied into the HardwareConfiguration by
        /// AssignSegmentedSweepConfigurationToHardwareConfiguration, and only when the measurement
        /// SweepType equals 2.
        /// </summary>
        private RalleRa.DspConst.SEGMENT_SWEEP_CONFIG segmentedSweepConfig = new RalleRa.DspConst.SEGMENT_SWEEP_CONFIG();

        /// <summary>
        /// Passed to every HardwareConfiguration constructor that FrequencyList and PowerList call.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.VNAOperationMode _VNAOperationMode;

        public AC_MiddleTierPublic.MTEnum.VNAOperationMode VNAOperationMode
        {
            get { return _VNAOperationMode; }
            set { _VNAOperationMode = value; }
        }

        public RalleRa.DspConst.SEGMENT_SWEEP_CONFIG SegmentedSweepConfiguration
        {

            get { return segmentedSweepConfig; }
            set { segmentedSweepConfig = value; }
        }

        public uint ALCCalVersion
        {
            get
            {
                return m_alcCalVersion;
            }

            set
            {
                m_alcCalVersion = value;
            }
        }

        public uint ALCCalVersionK2
        {
            get
            {
                return m_alcCalVersionK2;
            }

            set
            {
                m_alcCalVersionK2 = value;
            }
        }

        /// <summary>
        /// Frequency/power-offset rows for device one; the K2 list below holds those of device two.
        /// PopulateFrequencyOffsetData appends rows tagged with port 0 or 1.
        /// GiveMeFrequencyOffsetData reads them back by index range and port tag.
        /// </summary>
        private List<Mobius_USB_Interface.HardwareConfiguration.FREQ_POWER_POWEROFFSET> m_ALCCalFreqAndOffsetTable = new List<Mobius_USB_Interface.HardwareConfiguration.FREQ_POWER_POWEROFFSET>();
        private List<Mobius_USB_Interface.HardwareConfiguration.FREQ_POWER_POWEROFFSET> m_ALCCalFreqAndOffsetTableK2 = new List<Mobius_USB_Interface.HardwareConfiguration.FREQ_POWER_POWEROFFSET>();
        /// <summary>
        /// Power/DAC rows for device one, with the K2 list for device two. They are filled by
        /// PopulatePowerDACData and read by GiveMePowerDACData and FrequencyList. PowerList always
        /// uses the device-one table.
        /// </summary>
        private List<Mobius_USB_Interface.HardwareConfiguration.POWER_DAC> m_ALCCalPowerAndDACTable = new List<Mobius_USB_Interface.HardwareConfiguration.POWER_DAC>();
        private List<Mobius_USB_Interface.HardwareConfiguration.POWER_DAC> m_ALCCalPowerAndDACTableK2 = new List<Mobius_USB_Interface.HardwareConfiguration.POWER_DAC>();

        /// <summary>
        /// User flatness (frequency sweep) coefficients, keyed by zero-based port number.
        /// LoadPowerCalFrequencyOffsetData creates keys 0 to 3, and FrequencyList indexes those
        /// four keys directly.
        /// </summary>
        private System.Collections.Generic.IDictionary<Int32, Mobius_USB_Interface.PowerCalFrequencySweep> m_UserPowerCalFrequencySweepInfo = new Dictionary<Int32, Mobius_USB_Interface.PowerCalFrequencySweep>();
        /// <summary>
        /// User power-sweep coefficients, keyed by zero-based port number.
        /// LoadPowerCalPowerSweepFrequencyOffsetData creates keys 0 and 1, and PowerList indexes
        /// those two keys directly.
        /// </summary>
        private System.Collections.Generic.IDictionary<Int32, Mobius_USB_Interface.PowerCalPowerSweep> m_UserPowerCalPowerSweepInfo = new Dictionary<Int32, Mobius_USB_Interface.PowerCalPowerSweep>();

        /// <summary>
        /// Device-two counterparts of the two dictionaries above. The shown code fills them only
        /// through their public setters.
        /// </summary>
        private System.Collections.Generic.IDictionary<Int32, Mobius_USB_Interface.PowerCalFrequencySweep> m_UserPowerCalFrequencySweepInfoK2 = new Dictionary<Int32, Mobius_USB_Interface.PowerCalFrequencySweep>();
        private System.Collections.Generic.IDictionary<Int32, Mobius_USB_Interface.PowerCalPowerSweep> m_UserPowerCalPowerSweepInfoK2 = new Dictionary<Int32, Mobius_USB_Interface.PowerCalPowerSweep>();

        /// <summary>
        /// ALC band table for device one. The constructor seeds it with six default bands, and
        /// PopulateBandConfiguration replaces it once a device-one port reports ALC available. The
        /// K2 list starts empty.
        /// </summary>
        private List<Mobius_USB_Interface.HardwareConfiguration.FREQ_BANDS> m_AlcBandList = new List<Mobius_USB_Interface.HardwareConfiguration.FREQ_BANDS>();
        private List<Mobius_USB_Interface.HardwareConfiguration.FREQ_BANDS> m_AlcBandListK2 = new List<Mobius_USB_Interface.HardwareConfiguration.FREQ_BANDS>();

        /// <summary>
        /// Time stamp and temperature of each port's ALC calibration. Device two's ports 0 and 1
        /// are stored at indexes 2 and 3; see PopulateBandConfiguration.
        /// </summary>
        public Mobius_USB_Interface.HardwareConfiguration.ALC_TIME_TEMP_INFO[] AlcTimeTempInfo = new Mobius_USB_Interface.HardwareConfiguration.ALC_TIME_TEMP_INFO[MAX_NUM_OF_PORTS];

        /// <summary>
        /// Time stamp and temperature of the LO calibration. PopulateFreqDACData writes it and
        /// GiveMeFrequencyDacData reads it.
        /// </summary>
        public Mobius_USB_Interface.HardwareConfiguration.LO_TIME_TEMP_INFO LoTimeTempInfo;
        private List<Mobius_USB_Interface.HardwareConfiguration.FREQ_DAC> m_LOCalFreqAndDACTable = new List<Mobius_USB_Interface.HardwareConfiguration.FREQ_DAC>();
        /// <summary>
        /// LO frequency/DAC table. It can be filled from the hardware, from an XML file or from the
        /// 17 built-in defaults. When the table is non-empty, FrequencyList and PowerList pass it
        /// to the HardwareConfiguration constructor; otherwise they use the constructor without an
        /// LO table.
        /// </summary>
        private List<Mobius_USB_Interface.HardwareConfiguration.FREQ_DAC> m_LOFreqAndDACTable = new List<Mobius_USB_Interface.HardwareConfiguration.FREQ_DAC>();
        private Mobius_USB_Interface.TIME_STAMP_STRUCT m_LOCalTimeStamp = new Mobius_USB_Interface.TIME_STAMP_STRUCT();

        /// <summary>
        /// Stores the device interface and seeds m_AlcBandList, so that a band configuration exists
        /// before any ALC calibration has been read.
        /// </summary>
        public DspConfig(Mobius_USB_Interface.IMobius filter)
        {
            mobius2 = filter;
            InitDefaultALCBandsSetup();
        }

        ~DspConfig()
        {
        }

        /// <summary>
        /// Written by ReceiveLOCalInformationfromNIOS with the version reported by the hardware,
        /// before the LO data is read.
        /// </summary>
        public uint LOCalVersion
        {
            get
            {
                return m_loCalVersion;
            }

            set
            {
                m_loCalVersion = value;
            }
        }

        /// <summary>
        /// Written only on the 46-point path of ReceiveLOCalInformationfromNIOS. There it is
        /// written even when the LO data was not collected, so it can hold whatever time stamp the
        /// unfilled structure carried.
        /// </summary>
        public Mobius_USB_Interface.TIME_STAMP_STRUCT LOCalTimeStamp
        {
            get
            {
                return m_LOCalTimeStamp;
            }

            set
            {
                m_LOCalTimeStamp = value;
            }
        }

        // The getter for the ALCAvailble property
        public bool ALCAvailable
        {
            get
            {
                // For a 4-port unit, ports 3 and 4 must also be available. The setter ignores
                // writes.
                m_alcAvailable = m_Port1ALCAvailable & m_Port2ALCAvailable;
                // For example, with ports 1 and 2 true and port 3 false, a two-port unit reports
                // true and a four-port unit reports false.
                if (m_bIs4p)
                {
                    m_alcAvailable = m_alcAvailable & m_Port3ALCAvailable & m_Port4ALCAvailable;
                }
                return m_alcAvailable;
            }
            set
            {}
        }

        /// <summary>
        /// The getter returns the cached list itself. Adding to or clearing the returned list
        /// therefore changes the table that FrequencyList and PowerList use.
        /// </summary>
        public List<Mobius_USB_Interface.HardwareConfiguration.FREQ_DAC> LOFreqAndDACTable
        {
            get
            {
                return m_LOFreqAndDACTable;
            }

            set
            {
                m_LOFreqAndDACTable = value;
            }
        }

        /// <summary>
        /// The ALC list setters below replace the cached reference. Lists that callers obtained
        /// earlier keep their contents, but they are no longer the ones that Populate* methods
        /// append to.
        /// </summary>
        public List<Mobius_USB_Interface.HardwareConfiguration.FREQ_POWER_POWEROFFSET> ALCCalFrequencyPowerOffsetList
        {
            get
            {
                return m_ALCCalFreqAndOffsetTable;
            }

            set
            {
                m_ALCCalFreqAndOffsetTable = value;
            }
        }

        public List<Mobius_USB_Interface.HardwareConfiguration.FREQ_POWER_POWEROFFSET> ALCCalFrequencyPowerOffsetListK2
        {
            get
            {
                return m_ALCCalFreqAndOffsetTableK2;
            }

            set
            {
                m_ALCCalFreqAndOffsetTableK2 = value;
            }
        }

        public List<Mobius_USB_Interface.HardwareConfiguration.FREQ_BANDS> AlcBandListK2
        {
            get
            {
                return m_AlcBandListK2;
            }

            set
            {
                m_AlcBandListK2 = value;
            }
        }

        public List<Mobius_USB_Interface.HardwareConfiguration.POWER_DAC> ALCCalPowerDacListK2
        {
            get
            {
                return m_ALCCalPowerAndDACTableK2;
            }

            set
            {
                m_ALCCalPowerAndDACTableK2 = value;
            }
        }

        public List<Mobius_USB_Interface.HardwareConfiguration.FREQ_BANDS> AlcBandList
        {
            get
            {
                return m_AlcBandList;
            }

            set
            {
                m_AlcBandList = value;
            }
        }

        public List<Mobius_USB_Interface.HardwareConfiguration.POWER_DAC> ALCCalPowerDacList
        {
            get
            {
                return m_ALCCalPowerAndDACTable;
            }

            set
            {
                m_ALCCalPowerAndDACTable = value;
            }
        }

        /// <summary>
        /// Reads and writes the same field as UserPowerCalFrequencySweepInfo, so a set through
        /// either property replaces the dictionary seen by both.
        /// </summary>
        public IDictionary<Int32, Mobius_USB_Interface.PowerCalFrequencySweep> FrequencySweepPowerCalCoeffients
        {
            get
            {
                return m_UserPowerCalFrequencySweepInfo;
            }

            set
            {
                m_UserPowerCalFrequencySweepInfo = value;
            }
        }

        /// <summary>
        /// Reads and writes the same field as UserPowerCalPowerSweepInfo, so a set through either
        /// property replaces the dictionary seen by both.
        /// </summary>
        public IDictionary<Int32, Mobius_USB_Interface.PowerCalPowerSweep> PowerSweepPowerCalCoeffients
        {
            get
            {
                return m_UserPowerCalPowerSweepInfo;
            }

            set
            {
                m_UserPowerCalPowerSweepInfo = value;
            }
        }

        /// <summary>
        /// Device-one flatness coefficients. This is the same dictionary as
        /// FrequencySweepPowerCalCoeffients.
        /// </summary>
        public System.Collections.Generic.IDictionary<Int32, Mobius_USB_Interface.PowerCalFrequencySweep> UserPowerCalFrequencySweepInfo
        {
            get
            {
                return m_UserPowerCalFrequencySweepInfo;
            }

            set
            {
                m_UserPowerCalFrequencySweepInfo = value;
            }
        }

        public System.Collections.Generic.IDictionary<Int32, Mobius_USB_Interface.PowerCalFrequencySweep> UserPowerCalFrequencySweepInfoK2
        {
            get
            {
                return m_UserPowerCalFrequencySweepInfoK2;
            }

            set
            {
                m_UserPowerCalFrequencySweepInfoK2 = value;
            }
        }

        public System.Collections.Generic.IDictionary<Int32, Mobius_USB_Interface.PowerCalPowerSweep> UserPowerCalPowerSweepInfoK2
        {
            get
            {
                return m_UserPowerCalPowerSweepInfoK2;
            }

            set
            {
                m_UserPowerCalPowerSweepInfoK2 = value;
            }
        }

        /// <summary>
        /// Device-one power-sweep coefficients. This is the same dictionary as
        /// PowerSweepPowerCalCoeffients.
        /// </summary>
        public System.Collections.Generic.IDictionary<Int32, Mobius_USB_Interface.PowerCalPowerSweep> UserPowerCalPowerSweepInfo
        {
            get
            {
                return m_UserPowerCalPowerSweepInfo;
            }

            set
            {
                m_UserPowerCalPowerSweepInfo = value;
            }
        }


        #endregion

        /// <summary>
        /// Both values come from the last ChannelMeasurement call, and MeasureDirection is stored
        /// even when the mode is not TRADITIONAL. The defaults are TRADITIONAL and BOTH.
        /// </summary>
        public RalleRa.DspConst.MEASUREMENT_MODE MeasureMode { get { return measureMode; } }
        public RalleRa.DspConst.MEASUREMENT_DIRECTION MeasureDirection { get { return measureDirection; } }

        /// <summary>
        /// Applies a simple channel measurement setup in a fixed order: FIFO reset, mode,
        /// direction, source power, power-on, and finally SetCalibrationMode. SetCalibrationMode
        /// resets the FIFOs a second time. Failures of the power-level and power-control writes are
        /// logged and skipped, so the later steps still run. Failures of the reset, mode or
        /// direction writes propagate to the caller.
        /// </summary>
        public void ChannelMeasurement(RalleRa.DspConst.MEAS_CONFIG config)
        {
            double ifbw;

            float f_powerData;

            // Clamps the requested IFBW into the 10 to 195000 range. For example, 500000 becomes
            // 195000, 2 becomes 10, and 1000 passes unchanged.
            ifbw = config.IFBWVal;
            // limit the IFBW
            if (ifbw > IFBW_195KHz) 
            {
                ifbw = IFBW_195KHz;
            }
            else if (ifbw < IFBW_10Hz) 
            {
                ifbw = IFBW_10Hz;
            }
            // calculate the samples per point.
            uint spp = (uint)((IFBW_195KHz / ifbw) * config.Average);
            // Example: IFBW 1000 with Average 10 gives 1950. IFBW 70 with Average 1 gives 2785.7,
            // which the cast truncates to 2785. IFBW 10 with Average 4 gives 78000, which is
            // clipped to 65535.
            if (spp > MAXSamples)
                spp = MAXSamples;
           
            inRFCalibration = config.InRFCalibration;
            // Runs before the mode is written. SetCalibrationMode at the end of this method resets
            // the FIFOs again.
            mobius2.ResetUSBFifos();

            measureMode = config.Measure_Mode;
            measureDirection = config.Measure_Direction;

            // The enum value is cast to a byte and written as-is. The stored measureMode is what
            // MeasureMode later reports.
            mobius2.WriteMobiusMode((byte)measureMode);

            // Direction is written only in TRADITIONAL mode. In any other mode the device is not
            // sent a direction, although measureDirection is still updated.
            if (config.Measure_Mode == RalleRa.DspConst.MEASUREMENT_MODE.TRADITIONAL)
            {
                mobius2.WriteMeasurementType(measureDirection);
            }
            
            // The list refresh is skipped when the samples per point are unchanged. Otherwise the
            // new value is stored and the saved freqList is passed on with saveFreqList false, so
            // the saved copy is not overwritten.
            if (spp != samplesPerPoint) 
            {
                samplesPerPoint = spp;
                FrequencyList(freqList, false);
            }

            // Only the first power entry of the configuration is written as the source level. Any
            // further entries are ignored here.
            f_powerData = config.power[0];
            // Both hardware writes that follow are wrapped separately and only logged on failure.
            // A failed power-level write does not prevent the power-control write or the
            // calibration-mode reset.
            try
            {
                mobius2.WriteSrcPowerLevel(f_powerData);
            }
            catch (Exception ex)
            {
                BrireZo.ManagedEventLog.GetInstance().WriteErrorFromSource(BrireZo.ManagedEventLog.LogSources.System,
                    ex.Message + ": DspConfig::ChannelMeasurent");
            }

            // Turning the normal power on when measuring here 
            byte bPowerOn = Convert.ToByte(1);

            // Writes power control with the byte value 1. A failure here is logged under the same
            // source tag as the power-level write.
            try
            {
                mobius2.WritePowerControl(bPowerOn);
            }
            catch(Exception ex)
            {
                BrireZo.ManagedEventLog.GetInstance().WriteErrorFromSource(BrireZo.ManagedEventLog.LogSources.System,
                    ex.Message + ": DspConfig::ChannelMeasurent");
            }
            
            // And the normal Calibration Mode..
            SetCalibrationMode();
        }

        /// <summary>
        /// Returns the device to normal gain and calibration mode, then resets the FIFOs.
        /// ChannelMeasurement, FrequencyList and PowerList call it before building or applying a
        /// list. A failed gain-type write is logged. Failures of SetCalMode or ResetUSBFifos
        /// propagate to the caller.
        /// </summary>
        private void SetCalibrationMode()
        {
            try
            {
                // fixedGainNormal is 0 in the shown code, so this writes gain type 0.
                mobius2.WriteGainType((byte)fixedGainNormal);
            }
            catch (Exception e)
            {
                BrireZo.ManagedEventLog.GetInstance().WriteErrorFromSource(BrireZo.ManagedEventLog.LogSources.System,
                    e.Message + ": DspConfig::SetCalibrationMode");
            }

            // And the normal Calibration Mode..
            mobius2.SetCalMode((byte)0);

            // Want to remove data out of channel 0..
            mobius2.ResetUSBFifos();
        }

         public void SystemMeasurement_Notusedanymore(RalleRa.DspConst.SYSTEM_MEAS_CONFIG  config)
         {
             Mobius_USB_Interface.SYSTEM_CONFIGURATION_OLD msgSysMeasConfig = new Mobius_USB_Interface.SYSTEM_CONFIGURATION_OLD();
             try
             {
                 msgSysMeasConfig.UseFakeMeasData = (byte)((mobius2.UseFakeMeasData == true) ? 1 : 0);
                 msgSysMeasConfig.BypassPhaseLckCheck = (byte)((mobius2.BypassPhaseLckCheck == true) ? 1 : 0);              
                 msgSysMeasConfig.Clock_Reference = (byte)config.Clock_Reference;
                                  
                 switch (config.TriggerMode)
                 {
                     case RalleRa.DspConst.TRIGGER_MODE.INT_TRIG_AUTO:
                         msgSysMeasConfig.TriggerType = 0;
                         break;
                     case RalleRa.DspConst.TRIGGER_MODE.EXT_TRIG:
                         msgSysMeasConfig.TriggerType = 1;
                         break;
                     case RalleRa.DspConst.TRIGGER_MODE.EXT_FIRST_TRIGGER:
                         msgSysMeasConfig.TriggerType = 2;
                         break;
                     default:
                         msgSysMeasConfig.TriggerType = 2;
                         break;
                 }

                 msgSysMeasConfig.Edge_Trigger_Type = (UInt16)config.Ext_Trig_Edge;
                 msgSysMeasConfig.PXIe_Trigger_Line_Mask = config.PXIeLineSelection;
             }
             catch (Exception)
             {
                 throw;
             }
         }

         /// <summary>
         /// Builds the system configuration from the current fake-data and phase-lock flags of
         /// mobius2 and from the trigger settings in config, then sends it. Every exception is
         /// rethrown unchanged, so callers see the original failure and stack trace.
         /// </summary>
         public void SystemMeasurement(RalleRa.DspConst.SYSTEM_MEAS_CONFIG config)
         {
             Mobius_USB_Interface.SYSTEM_CONFIGURATION msgSysMeasConfig = new Mobius_USB_Interface.SYSTEM_CONFIGURATION();
             try
             {
                 msgSysMeasConfig.UseFakeMeasData = (byte)((mobius2.UseFakeMeasData == true) ? 1 : 0);
                 msgSysMeasConfig.BypassPhaseLckCheck = (byte)((mobius2.BypassPhaseLckCheck == true) ? 1 : 0);
                 // The clock reference enum is truncated to a byte. The INTERNAL trigger case
                 // below tests this byte and not the enum value.
                 msgSysMeasConfig.Clock_Reference = (byte)config.Clock_Reference;

                 switch (config.TriggerMode)
                 {
                     case RalleRa.DspConst.TRIGGER_MODE.INTERNAL:
                         // CAREFUL - Based on KH clock setting (int or ext) use the correct trigger
                         if (msgSysMeasConfig.Clock_Reference > 0)
                         {
                             msgSysMeasConfig.InternalTrigSrc = 0;    // to use the 10Mhz signal to base Trigger on
                         }
                         else
                         {
                             msgSysMeasConfig.InternalTrigSrc = 1;    // to use the USB READ signal to base Trigger on 
                         }

                         break;
                     case RalleRa.DspConst.TRIGGER_MODE.USB_READ:
                         msgSysMeasConfig.InternalTrigSrc = 0;
                         break;
                     default:
                         break;
                 }

                 // Exactly six external trigger entries are copied. config.Ext_Trigger must hold
                 // at least six elements, or an IndexOutOfRangeException leaves the method before
                 // anything is sent.
                 msgSysMeasConfig.Ext_Trigger = new Mobius_USB_Interface.EXT_TRIGGER_STRUCT[6];

                 msgSysMeasConfig.Ext_Trigger[0].ExtTrigLine = config.Ext_Trigger[0].ExtTrigLine;
                 msgSysMeasConfig.Ext_Trigger[0].ExtTrigType = config.Ext_Trigger[0].ExtTrigType;

                 msgSysMeasConfig.Ext_Trigger[1].ExtTrigLine = config.Ext_Trigger[1].ExtTrigLine;
                 msgSysMeasConfig.Ext_Trigger[1].ExtTrigType = config.Ext_Trigger[1].ExtTrigType;

                 msgSysMeasConfig.Ext_Trigger[2].ExtTrigLine = config.Ext_Trigger[2].ExtTrigLine;
                 msgSysMeasConfig.Ext_Trigger[2].ExtTrigType = config.Ext_Trigger[2].ExtTrigType;

                 msgSysMeasConfig.Ext_Trigger[3].ExtTrigLine = config.Ext_Trigger[3].ExtTrigLine;
                 msgSysMeasConfig.Ext_Trigger[3].ExtTrigType = config.Ext_Trigger[3].ExtTrigType;

                 msgSysMeasConfig.Ext_Trigger[4].ExtTrigLine = config.Ext_Trigger[4].ExtTrigLine;
                 msgSysMeasConfig.Ext_Trigger[4].ExtTrigType = config.Ext_Trigger[4].ExtTrigType;

                 msgSysMeasConfig.Ext_Trigger[5].ExtTrigLine = config.Ext_Trigger[5].ExtTrigLine;
                 msgSysMeasConfig.Ext_Trigger[5].ExtTrigType = config.Ext_Trigger[5].ExtTrigType;
                 

                 if (mobius2 != null)
                     mobius2.SendSystemConfigurationInformation(ref msgSysMeasConfig);

             }
             catch (Exception)
             {
                 throw;
             }
         }

         #region Support Methods used for the Middle Tier Calibration Reads

         /// <summary>
         /// Fills the output arrays with one port's ALC frequency/offset rows. Ports 0 and 1 read
         /// the device-one list and any other port reads the K2 list; ports 0 and 2 are treated as
         /// local port 0 and ports 1 and 3 as local port 1. Local port 0 scans from index 0 to
         /// Count/2, and local port 1 scans from index 97 to Count, keeping only rows whose port
         /// tag matches. For example, with 194 rows, port 0 scans 0–96 and port 1 scans 97–193.
         /// size returns the number of rows written.
         /// </summary>
         private void GiveMeFrequencyOffsetData(Int16 portNumber, ref Int64[] Frequency,ref Int32[] offset,
                                                ref Int32[] band, ref bool isAlcAvailable, out Int32 size)
         {
             int count = 0;
             bool isAlcAvailableTemp = false;
             size = 0;
             // For port numbers outside 0 to 3, GetALCAvailable leaves the temporary flag false,
             // so the zero-fill branch below runs.
             this.GetALCAvailable(portNumber, ref isAlcAvailableTemp);
             isAlcAvailable = isAlcAvailableTemp;

             // The choice of list depends only on the port number, not on a device parameter.
             // Ports 2 and 3 therefore see the K2 list, filtered by tag 0 or 1.
             List<Mobius_USB_Interface.HardwareConfiguration.FREQ_POWER_POWEROFFSET> alcCalFrequencyPowerOffsetList =
                 ((portNumber == 0) || (portNumber == 1)) ? this.ALCCalFrequencyPowerOffsetList : this.ALCCalFrequencyPowerOffsetListK2;

             Int16 portNum = (Int16)((portNumber == 0) || (portNumber == 2) ? 0 : 1);
             Int32 totalNumOfPoints = 0;
             // Example: with 194 rows, port 0 gets a bound of 97 and port 1 gets a bound of 194.
             // The loop start chosen below then splits the list into two halves.
             totalNumOfPoints = ((portNumber == 0) || (portNumber == 2)) ? alcCalFrequencyPowerOffsetList.Count / 2 : alcCalFrequencyPowerOffsetList.Count;
             if (isAlcAvailableTemp)
             {
                 
                 // Local port 1 starts at 97, which matches the 97-element arrays that
                 // GiveMePerPortALCInformation and ReceiveALCCalInformation use for one port's
                 // rows.
                 count = (portNum == 0) ? 0 : 97;

                 for (; count < totalNumOfPoints; count++)
                 {
                     if (alcCalFrequencyPowerOffsetList[count].port == portNum)
                     {
                         Frequency[size] = (Int64)alcCalFrequencyPowerOffsetList[count].frequency;
                         // Scales the float offset into an integer for the device structure; an
                         // offset of 1.25 becomes 125. The frequency cast drops any fraction.
                         offset[size] = (Int32)(alcCalFrequencyPowerOffsetList[count].powerOffset * FloatMultiplier);
                         band[size] = alcCalFrequencyPowerOffsetList[count].band;
                         size++;
                     }
                 }
             }
             else
             {
                
                // When the port has no ALC calibration, the arrays are zeroed up to the computed
                // bound, and size reports that bound rather than 0. The arrays must hold at least
                // that many elements.
                while (size < totalNumOfPoints)
                {
                    Frequency[size] = 0;
                    offset[size] = 0;
                    band[size] = 0;
                    size++;

                }

             }
         }

         /// <summary>
         /// Copies the whole LO table into the output arrays, scaling power by FloatMultiplier; a
         /// power of 3.5 becomes 350. When LO is not marked available, the same number of entries
         /// is zeroed instead. In both cases size equals the table length, so the arrays must be at
         /// least that long; GiveMeLOInformation passes 46-element arrays. The time stamp and
         /// temperature come from LoTimeTempInfo whether or not LO is available.
         /// </summary>
         private void GiveMeFrequencyDacData(ref Int64[] frequency, ref Int32[] power, ref Int32[] dac, ref bool isLoAvailable, ref Mobius_USB_Interface.TIME_STAMP_STRUCT timeStamp, ref Int32 temp, out Int32 size)
         {
             int count = 0;
             bool isLoAvailableTemp = false;
             size = 0;

             // PopulateLOCalInformation sets this flag to true on every receive, whether or not
             // the received struct reported LO data.
             isLoAvailableTemp = this.GetLOAvailable();
             isLoAvailable = isLoAvailableTemp;

             if (isLoAvailableTemp)
             {
                 for (; count < LOFreqAndDACTable.Count; count++)
                 {
                     
                     frequency[size] = (Int64)this.LOFreqAndDACTable[count].Frequency;
                     power[size] = (Int32)(this.LOFreqAndDACTable[count].Power * FloatMultiplier);
                     dac[size] = (Int32)this.LOFreqAndDACTable[count].Dac;
                     size++;
                 }
             }
             else
             {
                
                 while (size < LOFreqAndDACTable.Count)
                 {
                     frequency[size] = 0;
                     power[size] = 0;
                     dac[size] = 0;
                     size++;

                 }
             }
             // A temperature of 25.5 is sent as 2550. The values are whatever LoTimeTempInfo last
             // held, which is the defaults if no LO data has been populated.
             timeStamp = LoTimeTempInfo.TimeStamp;
             temp = (Int32)(LoTimeTempInfo.TemperatureSensor * FloatMultiplier);
         }

         /// <summary>
         /// Same scheme as GiveMeFrequencyOffsetData, applied to the power/DAC rows. Ports 0 and 1
         /// use the device-one list and other ports the K2 list. Local port 0 scans from 0 to
         /// Count/2 and local port 1 from 559 to Count, keeping rows with a matching tag. For
         /// example, with 1118 rows, port 0 scans 0–558 and port 1 scans 559–1117. Unlike the
         /// offset method, it does not report availability to the caller.
         /// </summary>
         private void GiveMePowerDACData(Int16 portNumber, ref Int32[] power, ref Int32[] DAC, ref Int32[] band, out Int32 size)
         {
             int count = 0;
             bool isAlcAvailableTemp = false;
             size = 0;
             this.GetALCAvailable(portNumber, ref isAlcAvailableTemp);

             // The list choice depends only on the port number, in the same way as in
             // GiveMeFrequencyOffsetData.
             List<Mobius_USB_Interface.HardwareConfiguration.POWER_DAC> alcCalPowerDacList =
                (portNumber == 0) || (portNumber == 1) ? this.ALCCalPowerDacList : this.ALCCalPowerDacListK2;

             Int16 portNum = (Int16)((portNumber == 0) || (portNumber == 2) ? 0 : 1);
             Int32 totalNumOfPoints = 0;
             totalNumOfPoints = ((portNumber == 0) || (portNumber == 2)) ? alcCalPowerDacList.Count / 2 : alcCalPowerDacList.Count;
             if (isAlcAvailableTemp)
             {
                 // 559 matches the length of the per-port power, DAC and band arrays that
                 // GiveMePerPortALCInformation supplies.
                 count = (portNum == 0) ? 0 : 559;

                 for (; count < totalNumOfPoints; count++)
                 {
                     
                     if (alcCalPowerDacList[count].port == portNum)
                     {
                         power[size] = (Int32)(alcCalPowerDacList[count].power * FloatMultiplier);
                         DAC[size] = (Int32)alcCalPowerDacList[count].dac;
                         band[size] = alcCalPowerDacList[count].band;                         
                         size++;
                     }
                 }
             }
             else
             {
                 while (size < totalNumOfPoints)
                 {
                     power[size] = 0;
                     DAC[size] = 0;
                     band[size] = 0;
                     size++;

                 }
             }
         }

         /// <summary>
         /// Copies every band of the chosen band list into frequency and ALCMode and returns the
         /// band count in size. The DAC limit is taken from the first band only, because
         /// PopulateBandConfiguration gives every band the same limit. When the list is empty, size
         /// is 0 and the DAC limit, time stamp and temperature keep the values the caller passed
         /// in.
         /// </summary>
         private void GiveMeBandConfiguration(Int16 portNumber, ref Int64[] frequency, ref Int32[] ALCMode, ref Mobius_USB_Interface.TIME_STAMP_STRUCT timeStamp, ref Mobius_USB_Interface.HardwareConfiguration.ALC_DAC_LIMIT alcDacLimit,
                                              ref Int32 temp, out Int32 size)
         {
             int count = 0;
             // Ports 0 and 1 read AlcBandList, which starts with six default bands. Other ports
             // read AlcBandListK2, which starts empty.
             List<Mobius_USB_Interface.HardwareConfiguration.FREQ_BANDS> alcBandList =
                 ((portNumber == 0) || (portNumber == 1)) ? this.AlcBandList : this.AlcBandListK2;

             // The output arrays must hold at least as many elements as there are bands.
             // GiveMePerPortALCInformation passes nine.
             if (alcBandList.Count > 0)
             {
                 while (count < alcBandList.Count)
                 {
                     frequency[count] = (Int64)alcBandList[count].Frequency;
                     ALCMode[count] = (Int32)alcBandList[count].ALCMode;
                     count++;
                 }

                 alcDacLimit = alcBandList[0].AlcDacLimit;

                 // AlcTimeTempInfo has four slots. For a port number outside 0 to 3 the
                 // IndexOutOfRangeException is swallowed, and the time stamp and temperature are
                 // left as the caller passed them.
                 try
                 {
                     timeStamp = this.AlcTimeTempInfo[portNumber].TimeStamp;
                     temp = (Int32)(AlcTimeTempInfo[portNumber].TemperatureSensor * FloatMultiplier);
                 }
                 catch (Exception)
                 { }


             }
             // On an empty band list this reports 0.
             size = count;
         }         

         /// <summary>
         /// Seeds the device-one band list with six start frequencies. 10e6 uses fixed gain; 2.5e9,
         /// 3e9, 4e9, 6e9 and 8.6e9 use closed loop. AlcDacLimit is left at the value of the
         /// freshly constructed entry. PopulateBandConfiguration clears and replaces these defaults
         /// once a device-one port reports ALC available.
         /// </summary>
         private void InitDefaultALCBandsSetup()
         {
             Mobius_USB_Interface.HardwareConfiguration.FREQ_BANDS bandInfo = new Mobius_USB_Interface.HardwareConfiguration.FREQ_BANDS();

             bandInfo.Frequency = (Int64)10e+6;
             bandInfo.ALCMode = Mobius_USB_Interface.HardwareConfiguration.AlcMode.FixedGain;
             m_AlcBandList.Add(bandInfo);
             
             bandInfo.Frequency = 2.5e+9;
             bandInfo.ALCMode = Mobius_USB_Interface.HardwareConfiguration.AlcMode.ClosedLoop;
             m_AlcBandList.Add(bandInfo);

             bandInfo.Frequency = 3e+9;
             bandInfo.ALCMode = Mobius_USB_Interface.HardwareConfiguration.AlcMode.ClosedLoop;
             m_AlcBandList.Add(bandInfo);

             bandInfo.Frequency = 4e+9;
             bandInfo.ALCMode = Mobius_USB_Interface.HardwareConfiguration.AlcMode.ClosedLoop;
             m_AlcBandList.Add(bandInfo);

             bandInfo.Frequency = 6e+9;
             bandInfo.ALCMode = Mobius_USB_Interface.HardwareConfiguration.AlcMode.ClosedLoop;
             m_AlcBandList.Add(bandInfo);

             bandInfo.Frequency = 8.6e+9;
             bandInfo.ALCMode = Mobius_USB_Interface.HardwareConfiguration.AlcMode.ClosedLoop;
             m_AlcBandList.Add(bandInfo);

         }

         /// <summary>
         /// Appends one row per received point to the given list. Each offset is divided by
         /// FloatMultiplier (125 becomes 1.25) and tagged with portNumber. Nothing is appended when
         /// GetALCAvailable reports the port unavailable. The list is appended to, never cleared,
         /// so repeated calls duplicate rows unless ClearALCLists runs first, as
         /// ReceiveALCCalibrationInformationFromNIOS does.
         /// </summary>
         private void PopulateFrequencyOffsetData(Int16 portNumber, Int64[] Frequency, Int32[] offset,Int32[] band,
                                                  bool isAlcAvailable, Int32 size, ref List<Mobius_USB_Interface.HardwareConfiguration.FREQ_POWER_POWEROFFSET> alcCalFrequencyPowerOffsetList)
         {
             Mobius_USB_Interface.HardwareConfiguration.FREQ_POWER_POWEROFFSET frqPwrOffset =
                                          new Mobius_USB_Interface.HardwareConfiguration.FREQ_POWER_POWEROFFSET();
             bool isAlcAvailableTemp = false;
             this.GetALCAvailable(portNumber, ref isAlcAvailableTemp);

             // The availability parameter of this method is not consulted. Only the flag that
             // GetALCAvailable returns for portNumber decides whether rows are added.
             if (isAlcAvailableTemp)
             {
                 for (int count = 0; count < size; count++)
                 {
                     frqPwrOffset.frequency = Frequency[count];
                     // The cast to float happens before the division, so the two decimals are
                     // kept: 125 / 100 gives 1.25 and not 1.
                     frqPwrOffset.powerOffset = (float)offset[count] / FloatMultiplier;
                     frqPwrOffset.band = band[count];
                     frqPwrOffset.port = portNumber;
                     alcCalFrequencyPowerOffsetList.Add(frqPwrOffset);
                 }
             }
         }

         /// <summary>
         /// Appends size LO entries to LOFreqAndDACTable, dividing power by FloatMultiplier, then
         /// records the LO time stamp and temperature. It appends without clearing, so
         /// ReceiveLOCalInformationfromNIOS clears the table before the receive.
         /// </summary>
         private void PopulateFreqDACData(Int32[] Power, Int32[] DAC, Int64[] Frequency, Mobius_USB_Interface.TIME_STAMP_STRUCT timeStamp,
                                          Int32 temp, Int32 size)
         {
             Mobius_USB_Interface.HardwareConfiguration.FREQ_DAC freqDAC = new Mobius_USB_Interface.HardwareConfiguration.FREQ_DAC();

             for (int count = 0; count < size; count++)
             {
                 freqDAC.Dac = DAC[count];
                 freqDAC.Frequency = Frequency[count];
                 freqDAC.Power = (float)Power[count] / FloatMultiplier;
                 // Goes through the property, so the rows land in the cached table that
                 // FrequencyList and PowerList pass to HardwareConfiguration.
                 this.LOFreqAndDACTable.Add(freqDAC);
             }
             // A temperature of 2550 is stored as 25.5.
             LoTimeTempInfo.TimeStamp = timeStamp;
             LoTimeTempInfo.TemperatureSensor = (float)temp / FloatMultiplier;
         }

         /// <summary>
         /// Appends one power/DAC row per received point, scaling power down by FloatMultiplier and
         /// tagging the row with portNumber. Like the offset data, nothing is added when the port
         /// is not ALC-available, and the list is never cleared here.
         /// </summary>
         private void PopulatePowerDACData(Int16 portNumber, Int32[] power, Int32[] DAC, Int32[] band,
                                           Int32 size, ref List<Mobius_USB_Interface.HardwareConfiguration.POWER_DAC> alcCalPowerDacList)
         {
             Mobius_USB_Interface.HardwareConfiguration.POWER_DAC powerDac =
                                          new Mobius_USB_Interface.HardwareConfiguration.POWER_DAC();
             bool isAlcAvailableTemp = false;
             this.GetALCAvailable(portNumber, ref isAlcAvailableTemp);

             if (isAlcAvailableTemp)
             {
                 for (int count = 0; count < size; count++)
                 {
                     powerDac.power = (float)power[count] / FloatMultiplier;
                     powerDac.dac = DAC[count];
                     powerDac.band = band[count];
                     powerDac.port = portNumber;
                     alcCalPowerDacList.Add(powerDac);
                 }
             }
         }

         /// <summary>
         /// Rebuilds a band list from received band frequencies and modes, giving every band the
         /// same DAC limit, then stores the calibration time stamp and temperature. The rebuild
         /// happens only when the port is ALC-available; otherwise the previous bands stay in
         /// place, which are the six defaults for device one. The time stamp and temperature are
         /// written in either case.
         /// </summary>
         private void PopulateBandConfiguration(Mobius_USB_Interface.Device device, Int16 portNum, Int64[] frequency, Int32[] ALCMode, Mobius_USB_Interface.HardwareConfiguration.ALC_DAC_LIMIT AlcDacLimit, Mobius_USB_Interface.TIME_STAMP_STRUCT timeStamp,
                                      Int32 temp, Int32 numOfBands, ref List<Mobius_USB_Interface.HardwareConfiguration.FREQ_BANDS> alcBandList)
         {
             Mobius_USB_Interface.HardwareConfiguration.FREQ_BANDS freqBand = new Mobius_USB_Interface.HardwareConfiguration.FREQ_BANDS();
             bool isAlcAvailableTemp = false;
             this.GetALCAvailable(portNum, ref isAlcAvailableTemp);

             if (isAlcAvailableTemp)
             {
                 // The list is cleared before the rebuild, so the bands of an earlier read are
                 // replaced rather than merged.
                 alcBandList.Clear();
                 for (int count = 0; count < numOfBands; count++)
                 {
                     freqBand.Frequency = frequency[count];
                     freqBand.ALCMode = (Mobius_USB_Interface.HardwareConfiguration.AlcMode)ALCMode[count];
                     freqBand.AlcDacLimit = AlcDacLimit;
                     // Rows that compare equal to one already added are skipped. For example,
                     // three identical unused trailing rows in the received arrays add one entry,
                     // not three.
                     if (!alcBandList.Contains(freqBand))
                     {
                         alcBandList.Add(freqBand);
                     }

                 }
             }
            
             // Maps device two's local ports onto the upper slots of AlcTimeTempInfo: port 0
             // becomes slot 2 and port 1 becomes slot 3. Device one's ports keep slots 0 and 1.
             if (device == Mobius_USB_Interface.Device.DEVICE_TWO)
             {
                 if (portNum == 0)
                 {
                     portNum = 2;
                 }
                 else if (portNum == 1)
                 {
                     portNum = 3;
                 }
             }
             // A port number above 3 here throws IndexOutOfRangeException, which
             // PopulatePerPortALCCalInformation rethrows.
             this.AlcTimeTempInfo[portNum].TimeStamp = timeStamp;
             this.AlcTimeTempInfo[portNum].TemperatureSensor =
                (float)temp / FloatMultiplier;

         }
         /// <summary>
         /// Empties the four ALC offset and power/DAC tables before fresh calibration is read. The
         /// band lists and the user power-cal dictionaries are left as they are.
         /// </summary>
         public void ClearALCLists()
         {
             this.ALCCalFrequencyPowerOffsetList.Clear();
             this.ALCCalPowerDacList.Clear();
             this.ALCCalFrequencyPowerOffsetListK2.Clear();
             this.ALCCalPowerDacListK2.Clear();
         }

         /// <summary>
         /// Stores the flag for port 0 to 3 and returns true; any other port number returns false
         /// without storing. Whenever isAvailable is true, the user power-cal files are reloaded,
         /// even for an out-of-range port. A load failure is logged and not thrown. During a
         /// calibration read, each port that reports ALC data therefore triggers its own reload.
         /// </summary>
         public bool SetALCAvailable(Int32 portNumber, bool isAvailable)
         {
             bool retVal = false;
             if (portNumber == 0)
             {
                 m_Port1ALCAvailable = isAvailable;
                 retVal = true;
             }
             else if (1 == portNumber)
             {
                 m_Port2ALCAvailable = isAvailable;
                 retVal = true;
             }
             else if (2 == portNumber)
             {
                 m_Port3ALCAvailable = isAvailable;
                 retVal = true;
             }
             else if (3 == portNumber)
             {
                 m_Port4ALCAvailable = isAvailable;
                 retVal = true;
             }
             // A false value only clears the flag and never reloads the files.
             if (isAvailable)
             {
                 try
                 {
                     this.LoadUserPowerCalAndALCData();
                 }
                 catch (Exception ex)
                 {
                     BrireZo.ManagedEventLog.GetInstance().WriteErrorFromSource(BrireZo.ManagedEventLog.LogSources.System,
                         ex.Message + " Failed to read the ALCCal and/or Power cal data");

                 }
             }
             return retVal;
         }

         /// <summary>
         /// Returns true and sets isAvailable for port 0 to 3. For any other port it returns false
         /// and leaves isAvailable untouched, which is why every caller initialises its flag to
         /// false first.
         /// </summary>
         public bool GetALCAvailable(Int32 portNumber, ref bool isAvailable)
         {
             bool retVal = false;
             if (portNumber == 0)
             {
                 isAvailable = m_Port1ALCAvailable;
                 retVal = true;
             }
             else if (1 == portNumber)
             {
                 isAvailable = m_Port2ALCAvailable;
                 retVal = true;
             }
             else if (2 == portNumber)
             {
                 isAvailable = m_Port3ALCAvailable;
                 retVal = true;
             }
             else if (3 == portNumber)
             {
                 isAvailable = m_Port4ALCAvailable;
                 retVal = true;
             }
             return retVal;
         }

         /// <summary>
         /// Plain LO availability flag. PopulateLOCalInformation sets it to true, and
         /// GiveMeFrequencyDacData reads it.
         /// </summary>
         public void SetLOAvailable(bool isAvailable)
         {
             m_LOAvailable = isAvailable;
         }

         public bool GetLOAvailable()
         {
             return m_LOAvailable;
         }

         #endregion

         #region GiveMe PerPort ALCCalInformation
         /// <summary>
         /// Builds one port's ALCCalStruct for sending, using fixed array sizes: 97 offset rows,
         /// 559 power/DAC rows and 9 bands. Rows that the port does not have stay zero in the
         /// padded arrays. The point counts returned by the three helpers are overwritten in turn
         /// and are not stored in the struct.
         /// </summary>
         private void GiveMePerPortALCInformation(Int32 portNumber, ref Mobius_USB_Interface.ALCCalStruct alcCalInfo)
         {
             bool isAvailable = false;
             Int32 totalnumOfPoints = 0;
             try
             {
                 Mobius_USB_Interface.TIME_STAMP_STRUCT timestamp = new Mobius_USB_Interface.TIME_STAMP_STRUCT();
                 timestamp = default(Mobius_USB_Interface.TIME_STAMP_STRUCT);


                 // These sizes match the 1000-version layout that ReceiveALCCalInformation
                 // allocates, so the structure sent and the one received have the same shape.
                 Int64[] tempFrequencyArray = new Int64[97];
                 Int32[] tempPowerOffsetArray = new Int32[97];
                 Int32[] tempfrequencyBandArray = new Int32[97];
                 Int32[] tempPowerArray = new Int32[559];
                 Int32[] tempDacArray = new Int32[559];
                 Int32[] temppowerDacBandArray = new Int32[559];
                 Int64[] tempbandConfigurationFreqArray = new Int64[9];
                 Int32[] tempbandConfigurationALCModeArray = new Int32[9];

                 Mobius_USB_Interface.HardwareConfiguration.ALC_DAC_LIMIT tempAlcDacLimit = new Mobius_USB_Interface.HardwareConfiguration.ALC_DAC_LIMIT();

                 Int32 tempCalTemperature = 0;

                 // The three helpers are called in this order; each reads its own table and none
                 // depends on another's output.
                 GiveMeFrequencyOffsetData((Int16)portNumber, ref tempFrequencyArray, ref tempPowerOffsetArray, ref tempfrequencyBandArray, ref isAvailable, out totalnumOfPoints);
                 GiveMePowerDACData((Int16)portNumber, ref tempPowerArray, ref tempDacArray, ref temppowerDacBandArray, out totalnumOfPoints);
                 GiveMeBandConfiguration((Int16)portNumber, ref tempbandConfigurationFreqArray, ref tempbandConfigurationALCModeArray, ref timestamp, ref tempAlcDacLimit, ref tempCalTemperature, out totalnumOfPoints);

                 alcCalInfo.Frequency = tempFrequencyArray;
                 alcCalInfo.PowerOffset = tempPowerOffsetArray;
                 alcCalInfo.FrequencyBand = tempfrequencyBandArray;
                 alcCalInfo.Power = tempPowerArray;
                 alcCalInfo.DAC = tempDacArray;
                 alcCalInfo.PowerDACBand = temppowerDacBandArray;
                 alcCalInfo.BandConfigurationFrequency = tempbandConfigurationFreqArray;
                 alcCalInfo.BandConfigurationALCMode = tempbandConfigurationALCModeArray;
                 alcCalInfo.BandConfigurationTimeStamp = timestamp;
                 // The DAC limits come from the first band, as GiveMeBandConfiguration returns
                 // them. If the band list is empty they stay at the defaults of the new
                 // ALC_DAC_LIMIT.
                 alcCalInfo.DACLimitMax = tempAlcDacLimit.Max;
                 alcCalInfo.DACLimitMin = tempAlcDacLimit.Min;
                 alcCalInfo.CalTemperature = tempCalTemperature;
                 // Re-reads the flag for portNumber. For a port outside 0 to 3 it keeps the value
                 // that GiveMeFrequencyOffsetData returned, which is false.
                 this.GetALCAvailable(portNumber, ref isAvailable);

                 alcCalInfo.isALCCalAvailable = Convert.ToByte(isAvailable);

                 // The struct carries the device-local port: ports 0 and 2 are sent as 0, and
                 // ports 1 and 3 as 1.
                 Int16 portNum = (Int16)((portNumber == 0) || (portNumber == 2) ? 0 : 1);

                 alcCalInfo.portNumber = portNum;


             }
             catch (Exception)
             {
                 throw;
             }
         }
         #endregion

         #region GiveMe LO CalInformation
         /// <summary>
         /// Builds the 46-point LO structure for sending. Availability is stored as the byte 1 or
         /// 0. Entries beyond the table length stay zero, and a table longer than 46 entries makes
         /// GiveMeFrequencyDacData throw IndexOutOfRangeException.
         /// </summary>
         private void GiveMeLOInformation(ref Mobius_USB_Interface.LOCalStruct_46Pts loCalInfo)
         {
             bool isAvailable = false;
             Int32 totalnumOfPoints = 0;
             try
             {
                 Mobius_USB_Interface.TIME_STAMP_STRUCT timestamp = new Mobius_USB_Interface.TIME_STAMP_STRUCT();
                 timestamp = default(Mobius_USB_Interface.TIME_STAMP_STRUCT);



                 // The 46-element size matches the layout used on the 46-point receive path.
                 Int64[] tempFrequencyArray = new Int64[46];
                 Int32[] tempPowerArray = new Int32[46];
                 Int32[] tempdacArray = new Int32[46];
                 Int32 temp = 0;

                 GiveMeFrequencyDacData(ref tempFrequencyArray, ref tempPowerArray, ref tempdacArray, ref isAvailable, ref timestamp, ref temp, out totalnumOfPoints);

                 loCalInfo.Frequency = tempFrequencyArray;
                 loCalInfo.Power = tempPowerArray;
                 loCalInfo.DAC = tempdacArray;
                 loCalInfo.CalTemperature = temp;
                 loCalInfo.isLOCalAvailable = Convert.ToByte(isAvailable);
                 loCalInfo.ConfigurationTimeStamp = timestamp;
             }
             catch (Exception)
             {
                 throw;
             }

         }
         #endregion

         #region PopulateLOCalInformation

         /// <summary>
         /// Handles a 46-point LO receive. It marks LO available in every case, then appends the
         /// received table when the structure reports 1, and otherwise appends the 17 built-in
         /// defaults. The point count is taken from the Power array length, so DAC and Frequency
         /// must be at least as long.
         /// </summary>
         private void PopulateLOCalInformation(Mobius_USB_Interface.LOCalStruct_46Pts loCalInformation)
         {
             this.SetLOAvailable(true);
             // Any value other than 1, including other non-zero values, falls back to the
             // defaults.
             if (loCalInformation.isLOCalAvailable == 1)
             {
                 this.PopulateFreqDACData(loCalInformation.Power,
                                          loCalInformation.DAC,
                                          loCalInformation.Frequency,
                                          loCalInformation.ConfigurationTimeStamp,
                                          loCalInformation.CalTemperature,
                                          loCalInformation.Power.Length);
             }
             else
             {
                 this.PopulateDeafultLOValues();
             }
         }

         /// <summary>
         /// Same handling as the 46-point overload, applied to the 20-point LO structure.
         /// </summary>
         private void PopulateLOCalInformation(Mobius_USB_Interface.LOCalStruct_20Pts loCalInformation)
         {
             this.SetLOAvailable(true);
             if (loCalInformation.isLOCalAvailable == 1)
             {
                 this.PopulateFreqDACData(loCalInformation.Power,
                                          loCalInformation.DAC,
                                          loCalInformation.Frequency,
                                          loCalInformation.ConfigurationTimeStamp,
                                          loCalInformation.CalTemperature,
                                          loCalInformation.Power.Length);
             }
             else
             {
                 this.PopulateDeafultLOValues();
             }
         }

         #endregion

         #region GetPowerCalBufferList
         /// <summary>
         /// Returns the flatness coefficient dictionary of the given device through the ref
         /// parameter. When mobius2 is null, or the device is neither DEVICE_ONE nor DEVICE_TWO,
         /// the parameter keeps its incoming value, which is null from every shown caller. The four
         /// buffer getters below follow the same pattern for their own tables.
         /// </summary>
         private void getUserFreqSweepPowerCalBuffer(Mobius_USB_Interface.Device device, ref System.Collections.Generic.IDictionary<Int32, Mobius_USB_Interface.PowerCalFrequencySweep> userPowerCalFreqSweepColl)
         {
             if (mobius2 != null)
             {
                 if (device == Mobius_USB_Interface.Device.DEVICE_ONE)
                 {
                     userPowerCalFreqSweepColl = this.UserPowerCalFrequencySweepInfo;
                 }
                 else if (device == Mobius_USB_Interface.Device.DEVICE_TWO)
                 {
                     userPowerCalFreqSweepColl = this.UserPowerCalFrequencySweepInfoK2;
                 }
             }
         }

         /// <summary>
         /// Same selection as above, for the power-sweep coefficient dictionaries.
         /// </summary>
         private void getUserPowerSweepPowerCalBuffer(Mobius_USB_Interface.Device device, ref System.Collections.Generic.IDictionary<Int32, Mobius_USB_Interface.PowerCalPowerSweep> userPowerCalPowerSweepColl)
         {
             if (mobius2 != null)
             {
                 if (device == Mobius_USB_Interface.Device.DEVICE_ONE)
                 {
                     userPowerCalPowerSweepColl = this.UserPowerCalPowerSweepInfo;
                 }
                 else if (device == Mobius_USB_Interface.Device.DEVICE_TWO)
                 {
                     userPowerCalPowerSweepColl = this.UserPowerCalPowerSweepInfoK2;
                 }
             }
         }

         /// <summary>
         /// Returns the device's frequency/offset table itself, so rows that
         /// PopulateFrequencyOffsetData appends through this reference go into the cached table.
         /// </summary>
         private void getFrequencyOffsetBuffer(Mobius_USB_Interface.Device device, ref System.Collections.Generic.List<Mobius_USB_Interface.HardwareConfiguration.FREQ_POWER_POWEROFFSET> freqPowerPowerOffsetColl)
         {
             if (mobius2 != null)
             {
                 if (device == Mobius_USB_Interface.Device.DEVICE_ONE)
                 {
                     freqPowerPowerOffsetColl = this.ALCCalFrequencyPowerOffsetList;
                 }
                 else if (device == Mobius_USB_Interface.Device.DEVICE_TWO)
                 {
                     freqPowerPowerOffsetColl = this.ALCCalFrequencyPowerOffsetListK2;
                 }
             }
         }

         private void getPowerDACBuffer(Mobius_USB_Interface.Device device, ref System.Collections.Generic.List<Mobius_USB_Interface.HardwareConfiguration.POWER_DAC> powerDacColl)
         {
             if (mobius2 != null)
             {
                 if (device == Mobius_USB_Interface.Device.DEVICE_ONE)
                 {
                     powerDacColl = this.ALCCalPowerDacList;
                 }
                 else if (device == Mobius_USB_Interface.Device.DEVICE_TWO)
                 {
                     powerDacColl = this.ALCCalPowerDacListK2;
                 }
             }
         }

         private void getBandConfigurationBuffer(Mobius_USB_Interface.Device device, ref System.Collections.Generic.List<Mobius_USB_Interface.HardwareConfiguration.FREQ_BANDS> freqBandsColl)
         {
             if (mobius2 != null)
             {
                 if (device == Mobius_USB_Interface.Device.DEVICE_ONE)
                 {
                     freqBandsColl = this.AlcBandList;
                 }
                 else if (device == Mobius_USB_Interface.Device.DEVICE_TWO)
                 {
                     freqBandsColl = this.AlcBandListK2;
                 }
             }
         }

         #endregion

         /// <summary>
         /// Stores one received ALC calibration in the 1000-version layout. First the port is
         /// marked available when the struct reports 1: device two's ports 0 and 1 set flags 2 and
         /// 3, and device one's ports set flags 0 and 1. Then the device's offset, power/DAC and
         /// band tables are filled. A struct reporting 0 never clears an earlier true flag. Any
         /// exception is rethrown to ReceiveALCCalInformation.
         /// </summary>
         private void PopulatePerPortALCCalInformation(Mobius_USB_Interface.Device device, int portNumber, Mobius_USB_Interface.ALCCalStruct alcCalInformation)
         {
             List<Mobius_USB_Interface.HardwareConfiguration.FREQ_POWER_POWEROFFSET> freqPowerPowerOffsetColl = null;
             List<Mobius_USB_Interface.HardwareConfiguration.POWER_DAC> powerDacColl = null;
             List<Mobius_USB_Interface.HardwareConfiguration.FREQ_BANDS> freqBandsColl = null;
             try
             {
                 // Setting a flag to true also reloads the power-cal files through
                 // SetALCAvailable, before the tables are filled below.
                 if (alcCalInformation.isALCCalAvailable == 1)
                 {
                     // For device two, only ports 0 and 1 are mapped; any other port number sets
                     // no flag.
                     if (device == Mobius_USB_Interface.Device.DEVICE_TWO)
                     {
                         switch (portNumber)
                         {
                             case 0:
                                 {
                                     this.SetALCAvailable(2, Convert.ToBoolean(alcCalInformation.isALCCalAvailable));
                                     break;
                                 }
                             case 1:
                                 {
                                     this.SetALCAvailable(3, Convert.ToBoolean(alcCalInformation.isALCCalAvailable));
                                     break;
                                 }
                             default:
                                 break;
                         }
                     }
                     else
                     {
                         this.SetALCAvailable(portNumber, Convert.ToBoolean(alcCalInformation.isALCCalAvailable));
                     }     

                 }
                 // The getter must run first, because it is the getter that makes the local
                 // reference point at the device's cached table.
                 this.getFrequencyOffsetBuffer(device, ref freqPowerPowerOffsetColl);
                 this.PopulateFrequencyOffsetData((Int16)portNumber,
                                            alcCalInformation.Frequency,
                                            alcCalInformation.PowerOffset,
                                            alcCalInformation.FrequencyBand,
                                            Convert.ToBoolean(alcCalInformation.isALCCalAvailable),
                                            alcCalInformation.Frequency.Length, ref freqPowerPowerOffsetColl);

                 this.getPowerDACBuffer(device, ref powerDacColl);
                 this.PopulatePowerDACData((Int16)portNumber,
                                            alcCalInformation.Power,
                                            alcCalInformation.DAC,
                                            alcCalInformation.PowerDACBand,
                                            alcCalInformation.Power.Length, ref powerDacColl);

                 // One DAC limit is built from the received minimum and maximum and applied to
                 // every band of the rebuilt list.
                 Mobius_USB_Interface.HardwareConfiguration.ALC_DAC_LIMIT tempDACLimit = new Mobius_USB_Interface.HardwareConfiguration.ALC_DAC_LIMIT();
                 tempDACLimit.Max = alcCalInformation.DACLimitMax;
                 tempDACLimit.Min = alcCalInformation.DACLimitMin;

                 this.getBandConfigurationBuffer(device, ref freqBandsColl);
                 this.PopulateBandConfiguration(device,
                                                (Int16)portNumber,
                                                alcCalInformation.BandConfigurationFrequency,
                                                alcCalInformation.BandConfigurationALCMode,
                                                tempDACLimit,
                                                alcCalInformation.BandConfigurationTimeStamp,
                                                alcCalInformation.CalTemperature,
                                                alcCalInformation.BandConfigurationFrequency.Length, ref freqBandsColl);
             }
             catch (Exception)
             {
                 throw;
             }
         }
         /// <summary>
         /// Stores one received ALC calibration in the six-band layout of 87/350/6 entries. It
         /// follows the same order as the 1000-version overload: set availability, then fill the
         /// offset, power/DAC and band tables.
         /// </summary>
         private void PopulatePerPortALCCalInformation(Mobius_USB_Interface.Device device, int portNumber, Mobius_USB_Interface.ALCCalStruct_6Band alcCalInformation)
         {
             List<Mobius_USB_Interface.HardwareConfiguration.FREQ_POWER_POWEROFFSET> freqPowerPowerOffsetColl = null;
             List<Mobius_USB_Interface.HardwareConfiguration.POWER_DAC> powerDacColl = null;
             List<Mobius_USB_Interface.HardwareConfiguration.FREQ_BANDS> freqBandsColl = null;
             try
             {
                 if (alcCalInformation.isALCCalAvailable == 1)
                 {
                     this.SetALCAvailable(portNumber, Convert.ToBoolean(alcCalInformation.isALCCalAvailable));
                 }
                 this.getFrequencyOffsetBuffer(device, ref freqPowerPowerOffsetColl);
                 this.PopulateFrequencyOffsetData((Int16)portNumber,
                                            alcCalInformation.Frequency,
                                            alcCalInformation.PowerOffset,
                                            alcCalInformation.FrequencyBand,
                                            Convert.ToBoolean(alcCalInformation.isALCCalAvailable),
                                            alcCalInformation.Frequency.Length, ref freqPowerPowerOffsetColl);

                 this.getPowerDACBuffer(device, ref powerDacColl);
                 this.PopulatePowerDACData((Int16)portNumber,
                                            alcCalInformation.Power,
                                            alcCalInformation.DAC,
                                            alcCalInformation.PowerDACBand,
                                            alcCalInformation.Power.Length, ref powerDacColl);

                 Mobius_USB_Interface.HardwareConfiguration.ALC_DAC_LIMIT tempDACLimit = new Mobius_USB_Interface.HardwareConfiguration.ALC_DAC_LIMIT();
                 tempDACLimit.Max = alcCalInformation.DACLimitMax;
                 tempDACLimit.Min = alcCalInformation.DACLimitMin;

                 this.getBandConfigurationBuffer(device, ref freqBandsColl);
                 this.PopulateBandConfiguration(device,
                                                (Int16)portNumber,
                                                alcCalInformation.BandConfigurationFrequency,
                                                alcCalInformation.BandConfigurationALCMode,
                                                tempDACLimit,
                                                alcCalInformation.BandConfigurationTimeStamp,
                                                alcCalInformation.CalTemperature,
                                                alcCalInformation.BandConfigurationFrequency.Length, ref freqBandsColl);
             }
             catch (Exception)
             {
                 throw;
             }
         }
         #region SendLOCalInformationToPC
         /// <summary>
         /// Sends the LO calibration to the hardware. Exceptions reach
         /// CompileLOCalibrationInformation, which logs them.
         /// </summary>
         private void SendLOCalInformation()
         {
             try
             {
                 Mobius_USB_Interface.LOCalStruct_46Pts loCalInfo = new Mobius_USB_Interface.LOCalStruct_46Pts();

                 this.GiveMeLOInformation(ref loCalInfo);
                 if (mobius2 != null)
                     mobius2.SendLOCalInformation(ref loCalInfo);
             }
             catch (Exception)
             {

                 throw;
             }
         }
         #endregion
         #region Send ALCCalInformationToPC
         /// <summary>
         /// Sends one port's ALC calibration. Exceptions reach CompileALCCalibrationInformation,
         /// which logs them.
         /// </summary>
         private void SendALCCalInformation(Int32 portNumber)
         {

             try
             {
                 Mobius_USB_Interface.ALCCalStruct alcCalInfo = new Mobius_USB_Interface.ALCCalStruct();

                 GiveMePerPortALCInformation(portNumber, ref alcCalInfo);
                 if (mobius2 != null)
                     mobius2.SendALCCalInformation(portNumber, ref alcCalInfo);
             }
             catch (Exception)
             {
                 throw;
             }
         }
         #endregion

         /// <summary>
         /// Reads one port's ALC calibration from one device. The version chooses the array layout,
         /// the receive call fills the structure, and the Populate overload stores it. Only port
         /// numbers 0 and 1 issue a receive. For any other port, isCollected stays false and
         /// nothing changes apart from ALCCalVersion.
         /// </summary>
         private void ReceiveALCCalInformation(Mobius_USB_Interface.Device device, Int32 portNumber)
         {
             try
             {
                 bool isCollected = false;
                 uint alcCalVersion = 0;
                 // Each device read overwrites ALCCalVersion. After a four-port read it therefore
                 // holds the version reported for the last device queried, and ALCCalVersionK2 is
                 // not written here.
                 mobius2.GetALCCalVersionInfo(device, ref alcCalVersion);
                 this.ALCCalVersion = alcCalVersion;

                 // Version 1000 selects the 97/559/9 layout. Every other value, including 0 when
                 // nothing was reported, selects the 87/350/6 layout.
                 if (alcCalVersion == 1000)
                 {
                     Mobius_USB_Interface.ALCCalStruct alcCalInfo = new Mobius_USB_Interface.ALCCalStruct();
                     // populate the emptry arrays with a known size
                     alcCalInfo.Frequency = new Int64[97];
                     alcCalInfo.DAC = new Int32[559];
                     alcCalInfo.BandConfigurationALCMode = new Int32[9];
                     alcCalInfo.BandConfigurationFrequency = new Int64[9];
                     alcCalInfo.FrequencyBand = new Int32[97];
                     alcCalInfo.PowerDACBand = new Int32[559];
                     alcCalInfo.PowerOffset = new Int32[97];
                     alcCalInfo.Power = new Int32[559];

                     if (mobius2 != null)
                     {
                         // Port 0 uses trigger action PC_TRIG_ALC_CAL1 and port 1 uses
                         // PC_TRIG_ALC_CAL2, for either device.
                         if (portNumber == 0)
                         {
                             isCollected = mobius2.ReceivePortALCCalData(device, Mobius_USB_Interface.PC_TRIG_ACTION.PC_TRIG_ALC_CAL1, ref alcCalInfo);
                         }
                         else if (1 == portNumber)
                         {
                             isCollected = mobius2.ReceivePortALCCalData(device, Mobius_USB_Interface.PC_TRIG_ACTION.PC_TRIG_ALC_CAL2, ref alcCalInfo);
                         }
                         if (isCollected)
                         {
                             this.PopulatePerPortALCCalInformation(device, portNumber, alcCalInfo);
                         }
                     }
                 }
                 else
                 {
                     // The six-band layout is handed to the ALCCalStruct_6Band overload of
                     // PopulatePerPortALCCalInformation.
                     Mobius_USB_Interface.ALCCalStruct_6Band alcCalInfo = new Mobius_USB_Interface.ALCCalStruct_6Band();
                     // populate the emptry arrays with a known size
                     alcCalInfo.Frequency = new Int64[87];
                     alcCalInfo.DAC = new Int32[350];
                     alcCalInfo.BandConfigurationALCMode = new Int32[6];
                     alcCalInfo.BandConfigurationFrequency = new Int64[6];
                     alcCalInfo.FrequencyBand = new Int32[87];
                     alcCalInfo.PowerDACBand = new Int32[350];
                     alcCalInfo.PowerOffset = new Int32[87];
                     alcCalInfo.Power = new Int32[350];

                     if (mobius2 != null)
                     {
                         if (portNumber == 0)
                         {
                             isCollected = mobius2.ReceivePortALCCalData(device, Mobius_USB_Interface.PC_TRIG_ACTION.PC_TRIG_ALC_CAL1, ref alcCalInfo);
                         }
                         else if (1 == portNumber)
                         {
                             isCollected = mobius2.ReceivePortALCCalData(device, Mobius_USB_Interface.PC_TRIG_ACTION.PC_TRIG_ALC_CAL2, ref alcCalInfo);
                         }
                         if (isCollected)
                         {
                             this.PopulatePerPortALCCalInformation(device, portNumber, alcCalInfo);
                         }
                     }
                 }
                 
             }
             catch (Exception)
             {
                 throw;
             }

         }
         #region Outside world LO calls
         /// <summary>
         /// Public entry for sending LO calibration. A failure is logged rather than thrown, so
         /// callers get no indication of it.
         /// </summary>
         public void CompileLOCalibrationInformation()
         {
             try
             {
                 this.SendLOCalInformation();
             }
             catch (Exception e)
             {
                 BrireZo.ManagedEventLog.GetInstance().WriteErrorFromSource(BrireZo.ManagedEventLog.LogSources.System,
                    e.Message + "LO Calibration data send to the Hardware failed");
             }

         }
         #endregion
         #region Outside world ALC Calls

         /// <summary>
         /// Public entry for sending one port's ALC calibration. As with the LO call, a failure is
         /// only logged, and the log text includes the port number.
         /// </summary>
         public void CompileALCCalibrationInformation(Int32 portNumber)
         {
             try
             {
                 this.SendALCCalInformation(portNumber);
             }
             catch (Exception ex)
             {
                 BrireZo.ManagedEventLog.GetInstance().WriteErrorFromSource(BrireZo.ManagedEventLog.LogSources.System,
                    ex.Message + ": DspConfig->Port" + portNumber + "ALC Calibration data send to the Hardware failed");

             }
         }

         /// <summary>
         /// Appends LO frequency/DAC pairs read from an XML file to LOFreqAndDACTable. It returns
         /// false when the file does not exist or when any exception occurs; rows appended before a
         /// failure stay in the table. It returns true otherwise, including when no LOTable element
         /// is found and nothing is added. Existing rows are kept, so the caller clears the table
         /// first if replacement is wanted.
         /// </summary>
         internal bool ReceiveLOInformation(string LOPath)
         {
             bool isParsed = false;
             bool isSuccess = true;
             string parseName = string.Empty;
             string tableValue = string.Empty;
             string[] arrayOfValues = null;
             Mobius_USB_Interface.HardwareConfiguration.FREQ_DAC freqDac = new Mobius_USB_Interface.HardwareConfiguration.FREQ_DAC();
             try
             {
                 // Constructing the reader here is followed by the existence check inside the
                 // using block, which still disposes the reader when the method returns early.
                 using (XmlTextReader textReader = new XmlTextReader(LOPath))
                 {
                     // A null resolver stops the reader from fetching external resources that the
                     // document refers to.
                     textReader.XmlResolver = null;
                     // The missing-file case returns false directly rather than going through the
                     // exception path.
                     bool isFileExist = System.IO.File.Exists(LOPath);
                     if (!isFileExist)
                     {
                         return false;
                     }

                     // Positions the reader on the first LOTable element. If there is none, the
                     // reader reaches the end of the stream, Read returns false and the loop ends
                     // at once.
                     textReader.ReadToFollowing("LOTable");

                     while (isParsed == false)
                     {
                         // Parsing ends when Read reports the end of the stream or, below, at the
                         // first EndElement node that is met.
                         isParsed = !textReader.Read();

                         switch (textReader.NodeType)
                         {
                             case XmlNodeType.Element:
                                 parseName = textReader.Name;
                                 // Any element whose name contains "Index" is taken as a row. Its
                                 // text is split on commas, and the first two fields are used.
                                 if (parseName.Contains("Index"))
                                 {
                                     tableValue = textReader.ReadElementContentAsString();
                                     arrayOfValues = tableValue.Split(',');
                                     freqDac.Frequency = Convert.ToDouble(arrayOfValues[0].Trim()) * 1e6;
                                     // The second field is parsed as hexadecimal without a prefix:
                                     // "1F" gives 31. A "0x" prefix or a missing second field
                                     // throws, and the method then returns false.
                                     freqDac.Dac = Int32.Parse(arrayOfValues[1].Trim(), System.Globalization.NumberStyles.AllowHexSpecifier);
                                     this.LOFreqAndDACTable.Add(freqDac);
                                 }
                                 break;
                             // ReadElementContentAsString moves past each Index element's own end
                             // tag. The EndElement that stops the loop is therefore normally the
                             // closing tag of the enclosing table.
                             case XmlNodeType.EndElement:
                                 isParsed = true;
                                 break;
                             default:
                                 break;
                         }

                     }
                     textReader.Close();
                 }
             }
             catch (Exception)
             {
                 // Any exception, including a missing LOTable structure, malformed XML or a bad
                 // number, becomes a false return. The exception is not logged.
                 isSuccess = false;
             }
             return isSuccess;
         }

         /// <summary>
         /// Appends 17 fixed LO frequency/DAC pairs in ascending frequency, from 9.71e6 to 8.01e9.
         /// PopulateLOCalInformation uses them when the received LO structure reports no
         /// calibration. Power stays at the value of the freshly constructed entry. The rows are
         /// appended, so the table must be cleared first to avoid duplicates, as
         /// ReceiveLOCalInformationfromNIOS does.
         /// </summary>
         internal void PopulateDeafultLOValues()
         {
             Mobius_USB_Interface.HardwareConfiguration.FREQ_DAC freqDac = new Mobius_USB_Interface.HardwareConfiguration.FREQ_DAC();
             freqDac.Frequency = 9710000.000000;
             freqDac.Dac = 0x0000A700;
             this.LOFreqAndDACTable.Add(freqDac);
             freqDac.Frequency = 20000000.000000;
             freqDac.Dac = 0x0000A700;
             this.LOFreqAndDACTable.Add(freqDac);
             freqDac.Frequency = 100000000.000000;
             freqDac.Dac = 0x0000A700;
             this.LOFreqAndDACTable.Add(freqDac);
             freqDac.Frequency = 1000000000.000000;
             freqDac.Dac = 0x0000AA00;
             this.LOFreqAndDACTable.Add(freqDac);
             freqDac.Frequency = 1500000000.000000;
             freqDac.Dac = 0x0000AA00;
             this.LOFreqAndDACTable.Add(freqDac);
             freqDac.Frequency = 1800000000.000000;
             freqDac.Dac = 0x0000AA00;
             this.LOFreqAndDACTable.Add(freqDac);
             freqDac.Frequency = 2499000000.000000;
             freqDac.Dac = 0x0000A700;
             this.LOFreqAndDACTable.Add(freqDac);
             freqDac.Frequency = 2501000000.000000;
             freqDac.Dac = 0x0000A000;
             this.LOFreqAndDACTable.Add(freqDac);
             freqDac.Frequency = 3500000000.000000;
             freqDac.Dac = 0x0000A800;
             this.LOFreqAndDACTable.Add(freqDac);
             freqDac.Frequency = 3999000000.000000;
             freqDac.Dac = 0x0000AE00;
             this.LOFreqAndDACTable.Add(freqDac);
             freqDac.Frequency = 4000000000.000000;
             freqDac.Dac = 0x0000AE00;
             this.LOFreqAndDACTable.Add(freqDac);
             freqDac.Frequency = 4300000000.000000;
             freqDac.Dac = 0x0000AE00;
             this.LOFreqAndDACTable.Add(freqDac);
             freqDac.Frequency = 5000000000.000000;
             freqDac.Dac = 0x0000AE00;
             this.LOFreqAndDACTable.Add(freqDac);
             freqDac.Frequency = 6000000000.000000;
             freqDac.Dac = 0x0000AD00;
             this.LOFreqAndDACTable.Add(freqDac);
             freqDac.Frequency = 7200000000.000000;
             freqDac.Dac = 0x0000B000;
             this.LOFreqAndDACTable.Add(freqDac);
             freqDac.Frequency = 7500000000.000000;
             freqDac.Dac = 0x0000B700;
             this.LOFreqAndDACTable.Add(freqDac);
             freqDac.Frequency = 8010000000.000000;
             freqDac.Dac = 0x0000C400;
             this.LOFreqAndDACTable.Add(freqDac);


         }
        
         #endregion

        #region ReadLoInformationfromNIOS

        /// <summary>
        /// Public wrapper that logs a failed LO read instead of throwing it.
        /// </summary>
        public void ReceiveLOInformationFromNIOS(bool is4p)
        {
            try
            {
                this.ReceiveLOCalInformationfromNIOS(is4p);
            }
            catch (Exception ex)
            {
                BrireZo.ManagedEventLog.GetInstance().WriteErrorFromSource(BrireZo.ManagedEventLog.LogSources.System,
                    ex.Message + ": DspConfig->LO Calibration data receive from the PC failed");

            }
        }

        /// <summary>
        /// Replaces the LO table with the hardware's LO calibration. The table is cleared, the LO
        /// version is read, and the version and is4p choose a 46-point or 20-point structure to
        /// receive. If the receive or the version read fails, the table stays empty. FrequencyList
        /// and PowerList then build HardwareConfiguration without an LO table.
        /// </summary>
        public void ReceiveLOCalInformationfromNIOS(bool is4p)
        {
            // The table is cleared before anything is read, so stale rows never survive, even when
            // the read that follows fails.
            this.LOFreqAndDACTable.Clear();
            uint loCalVersion = 0;
            mobius2.GetLOCalVersionInfo(ref loCalVersion);
            this.LOCalVersion = loCalVersion;
            try
            {
                bool isCollected = false;
                // is4p forces the 46-point layout whatever the version. A two-port unit uses 46
                // points only for versions 1000 and 1101, and 20 points for any other version.
                if ((this.LOCalVersion == 1000) || (this.LOCalVersion == 1101) || (is4p))
                {
                    Mobius_USB_Interface.LOCalStruct_46Pts loCalInfo = new Mobius_USB_Interface.LOCalStruct_46Pts();
                    // populate the emptry arrays with a known size
                    loCalInfo.Frequency = new Int64[46];
                    loCalInfo.DAC = new Int32[46];
                    loCalInfo.Power = new Int32[46];
                    if (mobius2 != null)
                    {

                        isCollected = mobius2.ReceiveLOCalData(Mobius_USB_Interface.PC_TRIG_ACTION.PC_TRIG_LO_CAL, ref loCalInfo);
                        // The time stamp is stored whether or not the data was collected. The
                        // 20-point path below never updates LOCalTimeStamp.
                        this.LOCalTimeStamp = loCalInfo.ConfigurationTimeStamp;
                        if (isCollected)
                        {
                            this.PopulateLOCalInformation(loCalInfo);
                        }
                    }
                }
                else
                {
                    // Points received on this path go through the LOCalStruct_20Pts overload of
                    // PopulateLOCalInformation. As on the 46-point path, they are stored only when
                    // isCollected is true.
                    Mobius_USB_Interface.LOCalStruct_20Pts loCalInfo = new Mobius_USB_Interface.LOCalStruct_20Pts();
                    // populate the emptry arrays with a known size
                    loCalInfo.Frequency = new Int64[20];
                    loCalInfo.DAC = new Int32[20];
                    loCalInfo.Power = new Int32[20];
                    if (mobius2 != null)
                    {

                        isCollected = mobius2.ReceiveLOCalData(Mobius_USB_Interface.PC_TRIG_ACTION.PC_TRIG_LO_CAL, ref loCalInfo);
                        if (isCollected)
                        {
                            this.PopulateLOCalInformation(loCalInfo);
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

        }

        #endregion

        #region ReadALCCalInformationFromTheCRIO
        /// <summary>
        /// Clears the ALC lists of both devices. Port 0 and
        /// port 1 are read in separate try blocks so that a failure on one does not prevent reading
        /// the other.
        /// </summary>
        public void ReceiveALCCalibrationInformationFromNIOS(bool bIs4p)
        {
            // Clearing first keeps the appending Populate methods from accumulating rows across
            // repeated reads.
            this.ClearALCLists();
            try
            {
                if (bIs4p == false)
                {
                    this.ReceiveALCCalInformation(Mobius_USB_Interface.Device.DEVICE_ONE, 0);
                }
                else
                {
                    // Device one and device two for port 0 share a single try block. A failure on
                    // device one's port 0 therefore skips device two's port 0, although the port 1
                    // reads below still run.
                    this.ReceiveALCCalInformation(Mobius_USB_Interface.Device.DEVICE_ONE, 0);
                    this.ReceiveALCCalInformation(Mobius_USB_Interface.Device.DEVICE_TWO, 0);
                }
            }
            catch (Exception ex)
            {
                BrireZo.ManagedEventLog.GetInstance().WriteErrorFromSource(BrireZo.ManagedEventLog.LogSources.System,
                    ex.Message + ": DspConfig->Port1  ALC Calibration data receive from the Hardware failed");
                
            }

            // Same sequence for port 1. Device one is read first, and device two is read only on a
            // four-port unit.
            try
            {
                if (bIs4p == false)
                {
                    this.ReceiveALCCalInformation(Mobius_USB_Interface.Device.DEVICE_ONE, 1);
                }
                else
                {
                    this.ReceiveALCCalInformation(Mobius_USB_Interface.Device.DEVICE_ONE, 1);
                    this.ReceiveALCCalInformation(Mobius_USB_Interface.Device.DEVICE_TWO, 1);
                }
            }
            catch (Exception ex)
            {
                BrireZo.ManagedEventLog.GetInstance().WriteErrorFromSource(BrireZo.ManagedEventLog.LogSources.System,
                    ex.Message + ": DspConfig->Port2  ALC Calibration data receive from the Hardware failed");
                
            }
        }
        #endregion

         public void SystemHardware(RalleRa.DspConst.HW_CONFIG config)
         {
         }
         /// <summary>
         /// This overload throws on every call and rethrows the exception unchanged. Sweep lists
         /// are built by the multi-argument FrequencyList.
         /// </summary>
         public void FrequencyList(RalleRa.DspConst.FREQ_LIST config)
         {
             try
             {
                 throw new Exception("No support for FrequencyList(DspConst.FREQ_LIST) in Krakatoa!!)");
             }
             catch (Exception)
             {
                 throw;
             }

         }

         #region Loading the alc cal files from the dependencies folder
         private void LoadALCCalFrequencyPowerOffsetData()
         {
             Mobius_USB_Interface.PowerCalFrequencySweep pwrCalInfo = new Mobius_USB_Interface.PowerCalFrequencySweep();
             string filepath = pwrCalInfo.DependenciesFolderPath + "\\ALCCalibrationFrequencyPowerOffset.xml";
             if ((m_ALCCalFreqAndOffsetTable.Count == 0) && (System.IO.File.Exists(filepath)))
             {
                 pwrCalInfo.LoadALCCalFrequencyPowerOffsetData(filepath, ref m_ALCCalFreqAndOffsetTable);
             }
             else if ((m_ALCCalFreqAndOffsetTable.Count == 0))
             {
                 Exception ex = new System.IO.FileNotFoundException("ALC Calibration frequency power offset file not found.");
                 throw ex;

             }
         }

         private void LoadALCCalPowerDacData()
         {
             Mobius_USB_Interface.PowerCalFrequencySweep pwrCalInfo = new Mobius_USB_Interface.PowerCalFrequencySweep();
             string filepath = pwrCalInfo.DependenciesFolderPath + "\\ALCCalibrationPowerDac.xml";
             if ((m_ALCCalPowerAndDACTable.Count == 0) && (System.IO.File.Exists(filepath)))
             {
                 pwrCalInfo.LoadALCCalPowerDacData(filepath, ref m_ALCCalPowerAndDACTable);
             }
             else if ((m_ALCCalPowerAndDACTable.Count == 0))
             {
                 Exception ex = new System.IO.FileNotFoundException("ALC Calibration Power Dac file not found.");
                 throw ex;

             }
         }

         #endregion

        #region Loading the Power cal files from the dependencies folder
         /// <summary>
         /// Loads the power-sweep coefficients first and then the flatness coefficients. It is the
         /// same work SetALCAvailable does through LoadUserPowerCalAndALCData, but in the opposite
         /// order.
         /// </summary>
         public void LoadPowerCalData()
         {
             this.LoadPowerCalPowerSweepFrequencyOffsetData();
             this.LoadPowerCalFrequencyOffsetData();
         }

         /// <summary>
         /// Ensures keys 0 and 1 of the power-sweep dictionary exist, then loads the Port1 and
         /// Port2 files when present. Example: on a first call with no files, both keys get empty
         /// new objects. On a later call where the Port1 file exists and yields entries, key 0 is
         /// replaced by the freshly loaded object. When a file is missing or yields no entries, the
         /// existing entry is kept.
         /// </summary>
         private void LoadPowerCalPowerSweepFrequencyOffsetData()
         {
             Mobius_USB_Interface.PowerCalPowerSweep pwrCalInfo = new Mobius_USB_Interface.PowerCalPowerSweep();
             Mobius_USB_Interface.PowerCalPowerSweep pwrCalInfo2 = new Mobius_USB_Interface.PowerCalPowerSweep();
             string filepath = pwrCalInfo.DependenciesFolderPath + "\\Serialization\\Ch1_Port1LinearCal.xml";
             // When the key is absent, the same object that is about to be loaded is inserted
             // here. The load below then fills that stored entry directly, and the replace branch
             // re-inserts the same object.
             if (!this.m_UserPowerCalPowerSweepInfo.ContainsKey(0))
             {
                 this.m_UserPowerCalPowerSweepInfo.Add(0, pwrCalInfo);
             }


             // A failing load here is not caught in this method. It propagates to LoadPowerCalData
             // or, through SetALCAvailable, is logged there.
             if (System.IO.File.Exists(filepath))
             {
                 pwrCalInfo.LoadPowerCalFrequencyOffsetData(filepath);
                 // The replacement only happens when the file produced at least one CW
                 // frequency/offset row, so an empty file does not wipe earlier coefficients.
                 if (pwrCalInfo.CWFrequencyPowerOffsetList.Count != 0)
                 {
                     if (!this.m_UserPowerCalPowerSweepInfo.ContainsKey(0))
                     {
                         this.m_UserPowerCalPowerSweepInfo.Add(0, pwrCalInfo);
                     }
                     else
                     {
                         this.m_UserPowerCalPowerSweepInfo.Remove(0);
                         this.m_UserPowerCalPowerSweepInfo.Add(0, pwrCalInfo);
                     }
                 }
             }

             filepath = pwrCalInfo2.DependenciesFolderPath + "\\Serialization\\Ch1_Port2LinearCal.xml";
             if (!this.m_UserPowerCalPowerSweepInfo.ContainsKey(1))
             {
                 this.m_UserPowerCalPowerSweepInfo.Add(1, pwrCalInfo2);
             }

             if (System.IO.File.Exists(filepath))
             {
                 pwrCalInfo2.LoadPowerCalFrequencyOffsetData(filepath);
                 if (pwrCalInfo2.CWFrequencyPowerOffsetList.Count != 0)
                 {
                     if (!this.m_UserPowerCalPowerSweepInfo.ContainsKey(1))
                     {
                         this.m_UserPowerCalPowerSweepInfo.Add(1, pwrCalInfo2);
                     }
                     else
                     {
                         this.m_UserPowerCalPowerSweepInfo.Remove(1);
                         this.m_UserPowerCalPowerSweepInfo.Add(1, pwrCalInfo2);
                     }
                 }
             }
         }

         /// <summary>
         /// Loads one port's flatness file into the frequency-sweep dictionary under a zero-based
         /// key. It first guarantees that the key exists, then replaces the entry when the file
         /// yields rows. Any exception is swallowed, so a bad file leaves the key holding the
         /// placeholder object or the previous coefficients.
         /// </summary>
         private void LoadPerPortPowerCalFrequencyOffsetData(Mobius_USB_Interface.HardwareConfiguration.PortNumber portNum)
         {
             try
             {
                 Mobius_USB_Interface.PowerCalFrequencySweep pwrCalInfo = new Mobius_USB_Interface.PowerCalFrequencySweep();
                 // Port1 maps to key 0 and Port4 to key 3. FrequencyList expects these four keys
                 // when user power cal is applied.
                 int portNumber = (Int32)portNum - 1;  //Hardware configuration enums has port number starting from 1, so pcal prot nums.
                 // The enum name forms part of the file name; for example, Port3 gives
                 // "Ch1_Port3FlatnessCal.xml" under FlatPowerCal. If the key is absent, the
                 // placeholder inserted here is the object that the load below fills.
                 string filepath = pwrCalInfo.DependenciesFolderPath + "\\FlatPowerCal\\Ch1_" + portNum.ToString() + "FlatnessCal.xml"; if (!this.m_UserPowerCalFrequencySweepInfo.ContainsKey(portNumber))
                 {
                     this.m_UserPowerCalFrequencySweepInfo.Add(portNumber, pwrCalInfo);
                 }


                 // The file is loaded only when it exists. A missing file keeps the placeholder or
                 // the previous coefficients under this key.
                 if (System.IO.File.Exists(filepath))
                 {
                     pwrCalInfo.LoadPowerCalFrequencyOffsetData(filepath);
                     if (pwrCalInfo.FrequencyPowerOffsetList.Count != 0)
                     {
                         if (!this.m_UserPowerCalFrequencySweepInfo.ContainsKey(portNumber))
                         {
                             this.m_UserPowerCalFrequencySweepInfo.Add(portNumber, pwrCalInfo);
                         }
                         else
                         {
                             this.m_UserPowerCalFrequencySweepInfo.Remove(portNumber);
                             this.m_UserPowerCalFrequencySweepInfo.Add(portNumber, pwrCalInfo);
                         }
                     }
                 }
             }
             catch (Exception)
             {
             }
         }

         /// <summary>
         /// Loads ports 1 to 4 in turn, so keys 0 to 3 exist afterwards even when no file is
         /// present.
         /// </summary>
         private void LoadPowerCalFrequencyOffsetData()
         {
             this.LoadPerPortPowerCalFrequencyOffsetData(Mobius_USB_Interface.HardwareConfiguration.PortNumber.Port1);
             this.LoadPerPortPowerCalFrequencyOffsetData(Mobius_USB_Interface.HardwareConfiguration.PortNumber.Port2);
             this.LoadPerPortPowerCalFrequencyOffsetData(Mobius_USB_Interface.HardwareConfiguration.PortNumber.Port3);
             this.LoadPerPortPowerCalFrequencyOffsetData(Mobius_USB_Interface.HardwareConfiguration.PortNumber.Port4);

         }

         /// <summary>
         /// Called from SetALCAvailable whenever a port is marked available. It loads the flatness
         /// coefficients before the power-sweep ones.
         /// </summary>
         private void LoadUserPowerCalAndALCData()
         {
             this.LoadPowerCalFrequencyOffsetData();
             this.LoadPowerCalPowerSweepFrequencyOffsetData();
             // Reading the property recomputes m_alcAvailable from the per-port flags; the local
             // value itself is not used.
             bool availability = this.ALCAvailable;
         }
         #endregion

         #region Lowest frequency so far
         /// <summary>
         /// Copies the stored segmented-sweep configuration into the hardware configuration only
         /// when SweepType equals 2. For other sweep types, hardwareConfig keeps its own segmented
         /// settings.
         /// </summary>
         private void AssignSegmentedSweepConfigurationToHardwareConfiguration(RalleRa.DspConst.MEAS_CONFIGURATION measConfig, ref Mobius_USB_Interface.HardwareConfiguration hardwareConfig)
         {
             try
             {
                 // SegmentedSweepConfiguration is set only through its property, so this copies
                 // whatever the caller last stored, or a default-constructed config.
                 if (2 == measConfig.SweepType)
                     hardwareConfig.SegmentedSweepConfiguration = this.SegmentedSweepConfiguration;
             }
             catch (Exception)
             {
                 throw;
             }
         }
         /// <summary>
         /// Builds and downloads the frequency sweep list for one device. The order is: FIFO reset,
         /// optional copy of the list, calibration-mode reset, and creation of a
         /// HardwareConfiguration with or without the LO table. Then one of four
         /// ComputeFrequencyList paths is chosen, per-point receiver frequencies and IF bands are
         /// loaded, the measurement configuration is sent, and the list buffer is written. The
         /// HardwareConfiguration is disposed in the finally block, even when a step throws.
         /// </summary>
         public void FrequencyList(Mobius_USB_Interface.Device deviceIdx, RalleRa.DspConst.FREQ_LIST fls, RalleRa.DspConst.MEAS_CONFIGURATION config, RalleRa.DspConst.DATA_POINT_ATTRIBUTES datapointattributes, bool saveFreqList, bool[] applyUserPowerCal, bool TSFixedGainMode, Int64 TSDACValue,
                                   AC_MiddleTierPublic.MTEnum.InternalSourceStatus internalSrcStatus, Mobius_USB_Interface.MultipleSourceEquationData multipleSrcEquationData, bool isALCOff, bool is4p)
         {
             // FIFO reset number one. SetCalibrationMode below resets the FIFOs again before the
             // list is built.
             mobius2.ResetUSBFifos();
             // Recording the unit type here changes what ALCAvailable reports for the rest of this
             // call and afterwards.
             this.m_bIs4p = is4p;
             float[] cw_PwrData;
             int i;
             cw_PwrData = new float[2];
             // Only the first two single-source powers are used for the ALC paths.
             // config.Single_Src_Power must hold at least two entries.
             cw_PwrData[0] = config.Single_Src_Power[0];
             cw_PwrData[1] = config.Single_Src_Power[1];

             // The copy keeps the list for ChannelMeasurement. Element-by-element copying means
             // later changes to fls do not alter freqList.
             if (saveFreqList)
             {
                 freqList.Freq = new double[fls.Freq.Length];
                 for (i = 0; i < fls.Freq.Length; i++)
                 {
                     freqList.Freq[i] = fls.Freq[i];
                 }
             }

             // Normal gain and calibration mode are restored before any list is computed, and the
             // FIFOs are reset once more.
             this.SetCalibrationMode();

             uint FreqTotalPoints;
             FreqTotalPoints = datapointattributes.FreqTotalPoints;

             float[] single_src_power = new float[2];
             single_src_power = config.Single_Src_Power;

             Mobius_USB_Interface.HardwareConfiguration hardwareConfiguration;
             // A non-empty LO table, from hardware, XML or defaults, is handed to
             // HardwareConfiguration. With an empty table the shorter constructor is used.
             if (LOFreqAndDACTable.Count != 0)
             {
                 hardwareConfiguration = new Mobius_USB_Interface.HardwareConfiguration(deviceIdx, FreqTotalPoints,
                                                                                        this.LOFreqAndDACTable,
                                                                                        mobius2.FrequencyPlanRevision, VNAOperationMode, is4p);
             }
             else
             {
                 hardwareConfiguration = new Mobius_USB_Interface.HardwareConfiguration(deviceIdx, FreqTotalPoints,
                                                                                        mobius2.FrequencyPlanRevision, VNAOperationMode, is4p);
             }
             if (hardwareConfiguration != null)
                 this.AssignSegmentedSweepConfigurationToHardwareConfiguration(config, ref hardwareConfiguration);
                 

             IDictionary<Int32, Mobius_USB_Interface.PowerCalFrequencySweep> userPowerCalFreqSweepColl = null;
             List<Mobius_USB_Interface.HardwareConfiguration.FREQ_POWER_POWEROFFSET> freqPowerPowerOffsetColl = null;
             List<Mobius_USB_Interface.HardwareConfiguration.POWER_DAC> powerDacColl = null;
             List<Mobius_USB_Interface.HardwareConfiguration.FREQ_BANDS> freqBandsColl = null;
             

             try
             {    
                 // All four buffers are chosen by deviceIdx. With a null mobius2 or an unknown
                 // device they stay null, and the power-cal null checks below then fail.
                 this.getBandConfigurationBuffer(deviceIdx, ref freqBandsColl);
                 this.getFrequencyOffsetBuffer(deviceIdx, ref freqPowerPowerOffsetColl);
                 this.getPowerDACBuffer(deviceIdx, ref powerDacColl);
                 this.getUserFreqSweepPowerCalBuffer(deviceIdx, ref userPowerCalFreqSweepColl);
                 
                 // The band list set here is DEVICE_ONE's or DEVICE_TWO's, as chosen above, or
                 // null for an unknown device.
                 hardwareConfiguration.AlcBandList = freqBandsColl;

                 bool isPowerCalApplied = false;
                 // A single true anywhere in applyUserPowerCal selects the user power-cal path.
                 // For example, [false, true, false, false] selects it, and an empty array does
                 // not.
                 foreach (bool isPowerCalApply in applyUserPowerCal)
                 {
                     if(isPowerCalApply)
                     {
                         isPowerCalApplied = true;
                     }
                 }

                 if(isPowerCalApplied)
                 {
                     // Keys 0 to 3 must all exist in m_UserPowerCalFrequencySweepInfo.
                     // LoadPowerCalFrequencyOffsetData creates them, and any missing key throws
                     // KeyNotFoundException out of this method. The list is computed when at least
                     // one port has a coefficient list and both device buffers were found.
                     if (((m_UserPowerCalFrequencySweepInfo[0].FrequencyPowerOffsetList != null) && (freqPowerPowerOffsetColl != null) && (powerDacColl != null)) ||
                         ((m_UserPowerCalFrequencySweepInfo[1].FrequencyPowerOffsetList != null) && (freqPowerPowerOffsetColl != null) && (powerDacColl != null)) ||
                         ((m_UserPowerCalFrequencySweepInfo[2].FrequencyPowerOffsetList != null) && (freqPowerPowerOffsetColl != null) && (powerDacColl != null)) ||
                         ((m_UserPowerCalFrequencySweepInfo[3].FrequencyPowerOffsetList != null) && (freqPowerPowerOffsetColl != null) && (powerDacColl != null)))
                     {
                         hardwareConfiguration.ComputeFrequencyList(config, cw_PwrData, datapointattributes.FreqTotalPoints,
                                                                           (UInt16)config.Measuremt_Direction, fls,
                                                                           this.m_UserPowerCalFrequencySweepInfo, freqPowerPowerOffsetColl,
                                                                           powerDacColl, Mobius_USB_Interface.HardwareConfiguration.PowerCalMode.PowerCalFreqSweep, TSFixedGainMode,
                                                                           TSDACValue, applyUserPowerCal, internalSrcStatus, multipleSrcEquationData, isALCOff);
                     }
                 }
                 else
                 {
                     // ALC path. The user coefficients are passed only when the dictionary holds
                     // more entries than CurrentPowerCalFrequencySweepPortNumber. For port number
                     // 2 that means at least 3 entries; otherwise null is passed in their place.
                     if (this.ALCAvailable)
                     {
                         if ((m_UserPowerCalFrequencySweepInfo != null) && (m_UserPowerCalFrequencySweepInfo.Count >= (config.CurrentPowerCalFrequencySweepPortNumber + 1)))
                         {
                             hardwareConfiguration.ComputeFrequencyList(config, cw_PwrData, datapointattributes.FreqTotalPoints,
                                                                    (UInt16)config.Measuremt_Direction, fls,
                                                                    this.m_UserPowerCalFrequencySweepInfo, freqPowerPowerOffsetColl,
                                                                   powerDacColl, Mobius_USB_Interface.HardwareConfiguration.PowerCalMode.ALCCalFreqSweep, TSFixedGainMode,
                                                                   TSDACValue, applyUserPowerCal, internalSrcStatus, multipleSrcEquationData, isALCOff);
                         }
                         else
                         {
                             // Same ALC computation with no user coefficients; the cast
                             // disambiguates the null argument between overloads.
                             hardwareConfiguration.ComputeFrequencyList(config, cw_PwrData, datapointattributes.FreqTotalPoints,
                                                          (UInt16)config.Measuremt_Direction, fls,
                                                          (System.Collections.Generic.IDictionary<int, Mobius_USB_Interface.PowerCalFrequencySweep>)null, freqPowerPowerOffsetColl,
                                                         powerDacColl, Mobius_USB_Interface.HardwareConfiguration.PowerCalMode.ALCCalFreqSweep, TSFixedGainMode,
                                                         TSDACValue, applyUserPowerCal, internalSrcStatus, multipleSrcEquationData, isALCOff);
                         }

                     }
                     else
                     {
                         // Without ALC calibration the simpler overload is used, with the
                         // single-source powers and no calibration tables.
                         hardwareConfiguration.ComputeFrequencyList(single_src_power, FreqTotalPoints,
                                                                    (UInt16)config.Measuremt_Direction, fls, TSFixedGainMode,
                                                                    TSDACValue, internalSrcStatus, multipleSrcEquationData, isALCOff);
                     }
                 }

                 // Receiver frequency per point: the LO frequency minus a fixed offset chosen by
                 // the IF band. Example: an LO of 1009710000 on band 0 gives 1000000000, while on
                 // any other band it gives 1000720000. The subtraction is on UInt64, so an LO
                 // below the offset wraps in an unchecked context.
                 UInt64[] mobileFrequency = new UInt64[FreqTotalPoints];
                 byte[] bandOfSweep = new byte[FreqTotalPoints];

                 for (UInt32 point = 0; point < FreqTotalPoints; point++)
                 {
                     // The computed list must hold at least FreqTotalPoints entries, since it is
                     // indexed by every point up to that count.
                     if (hardwareConfiguration.FrequencyList[point].IF_Chain.IF_BAND_NUM == 0)
                         mobileFrequency[point] = hardwareConfiguration.FrequencyList[point].Synth_LO.freq - 9710000;
                     else
                         mobileFrequency[point] = hardwareConfiguration.FrequencyList[point].Synth_LO.freq - 8990000;
                     bandOfSweep[point] = hardwareConfiguration.FrequencyList[point].IF_Chain.IF_BAND_NUM;
                 }
                 // Loads the receiver frequencies and bands before the measurement configuration
                 // and the list download below.
                 mobius2.LoadRcvrFreq(FreqTotalPoints, mobileFrequency, bandOfSweep);

                 // IF normalisation is flagged only when autoIfNormation is set. The flag is never
                 // cleared here.
                 if (autoIfNormation)
                     isIfNormalizationNeeded = true;

                 try
                 {
                     // A failed measurement-configuration send is logged and the list download
                     // still goes ahead. The device index is passed as its numeric enum value.
                     this.MeasurementConfigurationInfo(ref config, (uint)deviceIdx);
                 }
                 catch (Exception ex)
                 {
                     BrireZo.ManagedEventLog.GetInstance().WriteErrorFromSource(BrireZo.ManagedEventLog.LogSources.System,
                        ex.Message + ": DspConfig->FrequencyList");

                 }

                 // Read before WriteChannelBeingDownload; the byte count comes from the list just
                 // computed.
                 int numOfBytes = hardwareConfiguration.NumberOfBytesInList();

                 mobius2.WriteChannelBeingDownload(); //Helps to make sure that the middle tier is aware of the fact that channel 0  is being downloaded

                 uint messageindex = 0;
                 // Message index: a two-port unit uses 0, and a four-port unit uses 1 for
                 // DEVICE_ONE and 0 for any other device.
                 if (is4p == false)
                 {
                     messageindex = 0;
                 }
                 else
                 {
                     if (deviceIdx == Mobius_USB_Interface.Device.DEVICE_ONE)
                     {
                         messageindex = 1;
                     }
                     else
                     {
                         messageindex = 0;
                     }
                 }
                 
                 // Writes the list buffer with the byte count, tagged as configuration data ready.
                 mobius2.WriteMessageData(messageindex, Mobius_USB_Interface.CommandType.CONFIG, Mobius_USB_Interface.MessageType.ISR_OUT_DATA_READY, ref hardwareConfiguration.DataBuffer, ref numOfBytes);
             }
             finally
             {
                 // Dispose runs on success and on any exception, including the
                 // KeyNotFoundException that can come from the power-cal check.
                 if (hardwareConfiguration != null)
                     ((IDisposable)hardwareConfiguration).Dispose();
             }

         }
         #endregion
         private void RefreshMSStatus(Mobius_USB_Interface.Device device, AC_MiddleTierPublic.MTEnum.InternalSourceStatus internalSrcStatus, ref RalleRa.DspConst.MEAS_CONFIGURATION measConfig)
         {
             byte fwd = 0x0;
             byte rev = 0x0;
             this.HandleMSSourceProgramming(device, ref internalSrcStatus, ref fwd, ref rev);
             measConfig.MulipleSrcType_fwd = fwd;
             measConfig.MulipleSrcType_rev = rev;
         }
        #region Send the PowerList
         /// <summary>
         /// Builds and downloads a power sweep list. The HardwareConfiguration is always
         /// constructed for DEVICE_ONE, and the device-one ALC tables are passed. deviceIdx reaches
         /// only MeasurementConfigurationInfo. The sequence otherwise mirrors FrequencyList: FIFO
         /// reset, optional copy, calibration-mode reset, list computation, measurement
         /// configuration, then the download.
         /// </summary>
         public void PowerList(Mobius_USB_Interface.Device deviceIdx, RalleRa.DspConst.POWER_LIST[] pwls, int a_NumOfPorts, RalleRa.DspConst.MEAS_CONFIGURATION config, RalleRa.DspConst.DATA_POINT_ATTRIBUTES datapointattributes, bool savePowerList, bool[] applyUserPowerCal, bool TSFixedGainMode, Int64 TSDACValue,
                                AC_MiddleTierPublic.MTEnum.InternalSourceStatus internalSrcStatus, Mobius_USB_Interface.MultipleSourceEquationData multipleSrcEquationData, bool is4p)
         {
             mobius2.ResetUSBFifos();

             int numOfPoints = 0;
             double startFreq = 0; 

             // Every port's list is copied using the length of port 0's list. pwls must hold
             // a_NumOfPorts entries with at least that many powers each, and a_NumOfPorts must not
             // exceed four.
             if (savePowerList)
             {
                 // Example: a port 0 list of 11 powers with a_NumOfPorts 2 copies 11 values for
                 // ports 0 and 1.
                 numOfPoints = pwls[0].PwrList.Length;
                 for (int i = 0; i < a_NumOfPorts; i++)
                 {
                     powerList[i].PwrList = new float[numOfPoints];

                     for (int j = 0; j < numOfPoints; j++)
                     {
                         powerList[i].PwrList[j] = pwls[i].PwrList[j];
                     }
                 }
             }

             // As in FrequencyList, the calibration mode is reset, which also clears the FIFOs
             // again.
             this.SetCalibrationMode();

             uint PwrSweepPoints;
             PwrSweepPoints = datapointattributes.PwrSweepPoints;
             startFreq = config.Start_Freq;

             Mobius_USB_Interface.HardwareConfiguration hardwareConfiguration;
             // The LO table decides between the two constructors, just as in FrequencyList.
             if (LOFreqAndDACTable.Count != 0)
             {
                 hardwareConfiguration = new Mobius_USB_Interface.HardwareConfiguration(Mobius_USB_Interface.Device.DEVICE_ONE, PwrSweepPoints
                                                                                        , this.LOFreqAndDACTable,
                                                                                        mobius2.FrequencyPlanRevision , VNAOperationMode, is4p);
             }
             else
             {
                 hardwareConfiguration = new Mobius_USB_Interface.HardwareConfiguration(Mobius_USB_Interface.Device.DEVICE_ONE, PwrSweepPoints,
                                                                                        mobius2.FrequencyPlanRevision, VNAOperationMode, is4p);
             }

             if (hardwareConfiguration != null)
                 this.AssignSegmentedSweepConfigurationToHardwareConfiguration(config, ref hardwareConfiguration);

             try
             {
                 // Device one's band list is used here for every device index.
                 hardwareConfiguration.AlcBandList = this.AlcBandList;

                 // Only the first two flags are consulted, so applyUserPowerCal needs at least two
                 // elements. Keys 0 and 1 must exist; LoadPowerCalPowerSweepFrequencyOffsetData
                 // creates them.
                 if ((applyUserPowerCal[0] == true) || (applyUserPowerCal[1] == true))
                 {
                     if (((m_UserPowerCalPowerSweepInfo[0].CWFrequencyPowerOffsetList != null) && (m_ALCCalFreqAndOffsetTable != null) && (m_ALCCalPowerAndDACTable != null)) ||
                         ((m_UserPowerCalPowerSweepInfo[1].CWFrequencyPowerOffsetList != null) && (m_ALCCalFreqAndOffsetTable != null) && (m_ALCCalPowerAndDACTable != null)))
                     {
                         hardwareConfiguration.ComputePowerList(config, datapointattributes.PwrSweepPoints,
                                                                      (UInt16)config.Measuremt_Direction, config.CW_Freq,
                                                                      pwls, config.SinglePwr_Mode, config.Single_Src_Power,
                                                                      m_UserPowerCalPowerSweepInfo, this.m_ALCCalFreqAndOffsetTable,
                                                                      this.m_ALCCalPowerAndDACTable, Mobius_USB_Interface.HardwareConfiguration.PowerCalMode.PowerCalPowerSweep,
                                                                      TSFixedGainMode, TSDACValue, applyUserPowerCal,
                                                                      internalSrcStatus, multipleSrcEquationData);
                     }

                 }
                 else
                 {
                     // ALC path. The user power-sweep coefficients are passed whenever the
                     // dictionary has any entry at all.
                     if (this.ALCAvailable)
                     {
                         // Unlike FrequencyList, this checks only for a non-empty dictionary and
                         // does not compare with a port number.
                         if (m_UserPowerCalPowerSweepInfo.Count > 0)
                         {
                             hardwareConfiguration.ComputePowerList(config, datapointattributes.PwrSweepPoints,
                                                             (UInt16)config.Measuremt_Direction, config.CW_Freq,
                                                             pwls, config.SinglePwr_Mode, config.Single_Src_Power,
                                                             this.m_UserPowerCalPowerSweepInfo, this.m_ALCCalFreqAndOffsetTable,
                                                             this.m_ALCCalPowerAndDACTable, Mobius_USB_Interface.HardwareConfiguration.PowerCalMode.ALCCalPowerSweep,
                                                             TSFixedGainMode, TSDACValue, applyUserPowerCal,
                                                             internalSrcStatus, multipleSrcEquationData);
                         }
                         else
                         {
                             // The ALC computation without user coefficients; the cast selects the
                             // dictionary-typed overload.
                             hardwareConfiguration.ComputePowerList(config, datapointattributes.PwrSweepPoints,
                                                                          (UInt16)config.Measuremt_Direction, config.CW_Freq,
                                                                          pwls, config.SinglePwr_Mode, config.Single_Src_Power,
                                                                          (System.Collections.Generic.IDictionary<int, Mobius_USB_Interface.PowerCalPowerSweep>)null, this.m_ALCCalFreqAndOffsetTable,
                                                                          this.m_ALCCalPowerAndDACTable, Mobius_USB_Interface.HardwareConfiguration.PowerCalMode.ALCCalPowerSweep,
                                                                          TSFixedGainMode, TSDACValue, applyUserPowerCal,
                                                                          internalSrcStatus, multipleSrcEquationData);
                         }
                     }
                     else
                     {
                         // Without ALC calibration, the list is computed from the start frequency,
                         // the powers and the single-source settings alone.
                         hardwareConfiguration.ComputePowerList(startFreq, PwrSweepPoints,
                                                                     pwls, config.SinglePwr_Mode, config.Single_Src_Power,
                                                                     (UInt16)config.Measuremt_Direction, TSFixedGainMode,
                                                                     TSDACValue, internalSrcStatus, multipleSrcEquationData);
                     }
                 }
                 if (autoIfNormation)
                     isIfNormalizationNeeded = true;

                 try
                 {
                     // A failure here is logged under the FrequencyList tag, and the download
                     // continues.
                     this.MeasurementConfigurationInfo(ref config, (uint)deviceIdx);
                 }
                 catch (Exception ex)
                 {
                     BrireZo.ManagedEventLog.GetInstance().WriteErrorFromSource(BrireZo.ManagedEventLog.LogSources.System,
                                ex.Message + ": DspConfig->FrequencyList");
                 }

                 mobius2.WriteChannelBeingDownload();

                 int numOfBytes = hardwareConfiguration.NumberOfBytesInList();
                 // Uses WriteMsgData without a message index, unlike FrequencyList's
                 // WriteMessageData.
                 mobius2.WriteMsgData(Mobius_USB_Interface.CommandType.CONFIG, Mobius_USB_Interface.MessageType.ISR_OUT_DATA_READY, ref hardwareConfiguration.DataBuffer, ref numOfBytes);
             }
             finally
             {
                 // Dispose runs whether or not the computation or the download threw.
                 if (hardwareConfiguration != null)
                     ((IDisposable)hardwareConfiguration).Dispose();
             }
         }
        #endregion 
         private void FrequencyList(RalleRa.DspConst.FREQ_LIST config, bool saveFreqList)
         {
         }

         private void FrequencyListYoda(RalleRa.DspConst.FREQ_LIST config, bool saveFreqList)
         {
         }

         /// <summary>
         /// A false return from the device becomes an exception, and the index list is not retried.
         /// </summary>
         public void FrequencyIndex(RalleRa.DspConst.FREQ_INDEX freqIndex)
         {
             if (!mobius2.InputFreqIndexList(freqIndex))
                 throw new Exception("Error writing FREQ_Index configuration.");
         }

         /// <summary>
         /// Limits the active channel to the first unavailable receiver and writes a sweep bit
         /// mask. For example, AvailableChannels [1,1,1,0,…] with ActiveChannel 5 gives
         /// availableIndex 3 and ActiveChannel 3, so the mask is 1 &lt;&lt; 3 = 8. With
         /// SweepAllChannels the mask is (1 &lt;&lt; 3) − 1 = 7, covering channels 0 to 2. With no
         /// zero among the 16 entries, availableIndex stays 16 and sweeping all gives 0xFFFF.
         /// </summary>
         public void ActiveChannel(RalleRa.DspConst.ACTIVE_CHANNEL_CONFIG config)
         {
             uint availableIndex = 16;
             uint TOTAL_Receivers = 16;
         
             // Assigning TOTAL_Receivers to i ends the scan at the first zero. AvailableChannels
             // must have 16 entries unless a zero appears earlier.
             for (uint i = 0; i < TOTAL_Receivers; i++) {
                 if (config.AvailableChannels[i] == 0) {
                     availableIndex = i;
                     if (config.ActiveChannel > availableIndex)
                         config.ActiveChannel = availableIndex;
                     i = TOTAL_Receivers;
                 }
             }

             ulong checkSweepMask;
             // ActiveChannel must be below 64 for the shift to set the intended bit of the 64-bit
             // mask.
             checkSweepMask = (ulong)1 << (int)config.ActiveChannel;
             if (config.SweepAllChannels)
             {
                 // All bits below the first unavailable index are set. If index 0 is unavailable,
                 // the mask is 0.
                 checkSweepMask = (((ulong)1 << (int)availableIndex) - ((ulong)1));
             }
             // The mask is written through the property on mobius2; nothing else is sent here.
             mobius2.ChannelsToSweep = checkSweepMask;
         }


         /// <summary>
         /// Sends the IF gain-ranging type and, for type 0, four gain values. Any exception is
         /// rethrown to the caller unchanged.
         /// </summary>
         public void GainRanging(RalleRa.DspConst.IF_GR_CONFIG ifGrConfig)
         {
             Mobius_USB_Interface.IF_GAIN_RANGING_STRUCT ifGainRanging = new Mobius_USB_Interface.IF_GAIN_RANGING_STRUCT();
             ifGainRanging.GR = new byte[4];
             try
             {
                 // Convert.ToByte throws OverflowException for numeric values outside 0 to 255, so
                 // an out-of-range type aborts before anything is sent.
                 ifGainRanging.GR_Type = Convert.ToByte(ifGrConfig.GR_Type);
                 // Only type 0 fills the gain array. Every other type sends the four zero bytes of
                 // the new array.
                 if (ifGrConfig.GR_Type == 0)
                 {
                     // The values are reordered on the way out: input [a, b, c, d] is sent as [a,
                     // c, d, b].
                     ifGainRanging.GR[0] = Convert.ToByte(ifGrConfig.IF_GR_value[0]);
                     ifGainRanging.GR[1] = Convert.ToByte(ifGrConfig.IF_GR_value[2]);
                     ifGainRanging.GR[2] = Convert.ToByte(ifGrConfig.IF_GR_value[3]);
                     ifGainRanging.GR[3] = Convert.ToByte(ifGrConfig.IF_GR_value[1]);
                 }
                 // Nothing is sent when mobius2 is null.
                 if (mobius2 != null)
                     mobius2.SendIFGainRangingInformation(ref ifGainRanging);
             }
             catch (Exception)
             {
                 throw;
             }
         }

         /// <summary>
         /// The translation table is not used. Every call after the first resets the FIFOs, and the
         /// first call only clears isFirstTime.
         /// </summary>
         public void ChannelMeasureTranslation(RalleRa.DspConst.MEAS_TRANSLATION_TABLE config)
         {
             if (!isFirstTime)
                 mobius2.ResetUSBFifos();
             isFirstTime = false;
         }

         /// <summary>
         /// Seg Sweep Config
         /// </summary>
         /// <param name="config">Specify the Segment nos, Points to collect, averaging and IFBW configuration.</param>
         public void ChannelSegSweepConfig(RalleRa.DspConst.SEGMENT_SWEEP_CONFIG config )
         {
             // Exactly 50 segments are copied, so SegmentPts, PointsToCollect and SegmentParam
             // must each hold at least 50 entries.
             Mobius_USB_Interface.SEGMENT_SWEEP_CONFIG segSweepConfig = new Mobius_USB_Interface.SEGMENT_SWEEP_CONFIG();
             
             segSweepConfig.Pts = new System.Int32[50];              //starting point of segment
             segSweepConfig.PtsToCollect = new System.UInt32[50];    //points to collect after triggered, Valid Values 1 -20

             segSweepConfig.Number_Avg = new System.UInt32[50];
             segSweepConfig.IFBW = new System.UInt32[50];

             // The search starts from segment 0's unclamped value. If segment 0 asks for 0 points,
             // the lowest stays 0, and every segment is sent with 0 points to collect.
             uint lowestPointsToCollect = config.PointsToCollect[0];

             try
             {
                 for (Int32 i = 0; i < 50; i++)
                 {
                         segSweepConfig.Pts[i] = config.SegmentPts[i];
                         segSweepConfig.PtsToCollect[i] = config.PointsToCollect[i];

                         // Each segment's count is clamped to 20 before it takes part in the
                         // search; 25 becomes 20.
                         if (segSweepConfig.PtsToCollect[i] > 20)
                         {
                             segSweepConfig.PtsToCollect[i] = 20;
                         }

                         // Zero-point segments are ignored in the search. Example: [5, 0, 3, 25]
                         // becomes [5, 0, 3, 20] and gives a lowest value of 3.
                         if ((lowestPointsToCollect > segSweepConfig.PtsToCollect[i]) && (segSweepConfig.PtsToCollect[i] != 0))
                         {
                             lowestPointsToCollect = segSweepConfig.PtsToCollect[i];
                         }

                         System.Diagnostics.Trace.WriteLine("LowestPointsToCollect: " + lowestPointsToCollect.ToString() + "Segment" + i + ":" + segSweepConfig.PtsToCollect[i].ToString());

                         segSweepConfig.Number_Avg[i] = config.SegmentParam[i].SegAvg;
                         segSweepConfig.IFBW[i] = config.SegmentParam[i].SegIFBW;
                 }

                 System.Diagnostics.Trace.WriteLine("Final LowestPointsToCollect: " + lowestPointsToCollect.ToString());

                 //Make the same for lowest set of points to collect
                 for (Int32 i = 0; i < 50; i++)
                 {
                     // Every segment, including zero-point ones, is overwritten with the lowest
                     // count, so [5, 0, 3, 20] is sent as [3, 3, 3, 3].
                     segSweepConfig.PtsToCollect[i] = lowestPointsToCollect;
                 }

                 // A false return from the device is turned into an exception, which the catch
                 // block passes on unchanged.
                 if (!mobius2.SendSegmentedSweepConfigInformation(segSweepConfig))
                 {
                     throw new Exception("Error writing the segmented sweep configuration;");
                 }
             }
             catch (Exception)
             {
                 throw;
             }
         }


         /// <summary>
         /// Copies the data-point attributes into the device structure and maps the sweep type.
         /// LINEAR_FREQ_SWEEP and FREQ_UNITTEST map to Frequency, POWER_SWEEP to Power, and the two
         /// segmented types to Segmented. Other types keep Unassigned. The ref parameter is only
         /// read. Nothing is sent when mobius2 is null.
         /// </summary>
         public void DataPointAttributeInfo(RalleRa.DspConst.SWEEP_TYPE sweepType, ref RalleRa.DspConst.DATA_POINT_ATTRIBUTES dataPointAttributesInfo)
         {
             Mobius_USB_Interface.DATA_POINT_ATTRIBUTES dataPointInfo = new Mobius_USB_Interface.DATA_POINT_ATTRIBUTES();
             Mobius_USB_Interface.SweepType sweepMode = Mobius_USB_Interface.SweepType.Unassigned;
             try
             {
                 dataPointInfo.CW_Mode = dataPointAttributesInfo.CW_Mode;
                 dataPointInfo.FreqSweepPoints = dataPointAttributesInfo.FreqSweepPoints;
                 dataPointInfo.FreqTotalPoints = dataPointAttributesInfo.FreqTotalPoints;
                 dataPointInfo.PwrSweepPoints = dataPointAttributesInfo.PwrSweepPoints;
                 dataPointInfo.PwrTotalPoints = dataPointAttributesInfo.PwrTotalPoints;
                 dataPointInfo.SinglePwr_Mode = dataPointAttributesInfo.SinglePwr_Mode;

                 if (mobius2 != null)
                 {
                     // The sweep mode is computed inside the null check, so with a null mobius2
                     // the method only copies the attributes and returns.
                     if ((sweepType == RalleRa.DspConst.SWEEP_TYPE.LINEAR_FREQ_SWEEP) || (sweepType == RalleRa.DspConst.SWEEP_TYPE.FREQ_UNITTEST))
                     {
                         sweepMode = Mobius_USB_Interface.SweepType.Frequency;
                     }
                     else if (sweepType == RalleRa.DspConst.SWEEP_TYPE.POWER_SWEEP)
                     {
                         sweepMode = Mobius_USB_Interface.SweepType.Power;
                     }
                     else if ((sweepType == RalleRa.DspConst.SWEEP_TYPE.LINEAR_SEGMENT_SWEEP_FREQ_BASED) || (sweepType == RalleRa.DspConst.SWEEP_TYPE.PWR_SEGMENTED))
                     {
                         sweepMode = Mobius_USB_Interface.SweepType.Segmented;
                     }

                     // The device structure is passed by ref along with the mapped sweep mode.
                     mobius2.SendDataPointAttributeInformation(sweepMode, ref dataPointInfo);
                 }
             }
             catch (Exception)
             {
                 throw;
             }
         }

        
         private void HandleMSSourceProgramming(Mobius_USB_Interface.Device deviceIdx, ref AC_MiddleTierPublic.MTEnum.InternalSourceStatus internalSourceStatus, ref byte fwd, ref byte rev)
         {
             switch (internalSourceStatus)
             {
                 case AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1Inactive_Source2Inactive:
                     fwd = (byte)0x00;
                     rev = (byte)0x00;
                     break;
                 case AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1Active_Source2Inactive:
                     fwd = (byte)0x01;
                     rev = (byte)0x01;
                     break;
                 case AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1Inactive_Source2Active:
                     fwd = (byte)0x02;
                     rev = (byte)0x02;
                     break;
                 case AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1Active_Source2Active:
                     fwd = (byte)0x03;
                     rev = (byte)0x03;
                     break;
                 case AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1Auto_Source2Auto:
                     fwd = (byte)0x01;
                     rev = (byte)0x02;
                     break;
                 case AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1Active_Source2_Auto:
                     fwd = (byte)0x01;
                     rev = (byte)0x03;
                     break;
                 case AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1InActive_Source2Auto:
                      fwd = (byte)0x00;
                     rev = (byte)0x02;
                     break;
                 case AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1Auto_Source2Active:
                     fwd = (byte)0x03;
                     rev = (byte)0x02;
                     break;
                 case AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1Auto_Source2Inactive:
                     fwd = (byte)0x01;
                     rev = (byte)0x00;
                     break;
             }
                 
         }
         #region --------------- Added from Yoda ------------------
         /// <summary>
         /// Copies the measurement configuration into the device structure and sends it for the
         /// given device. When mobius2 is the Krakatoa DataFilter, it also switches that filter's
         /// operation mode: Application 2 selects Production, and any other value selects
         /// Engineering.
         /// </summary>
         public void MeasurementConfigurationInfo(ref RalleRa.DspConst.MEAS_CONFIGURATION measurementConfiguration, uint deviceIdx )
         {
             try
             {
                 Mobius_USB_Interface.MEAS_CONFIGURATION measConfig = new Mobius_USB_Interface.MEAS_CONFIGURATION();
                 measConfig.TSMode = (byte)measurementConfiguration.TS_Mode;
                 measConfig.Application = (byte)measurementConfiguration.Application;

                 if ((mobius2 != null) && (mobius2 is Mobius_USB_Interface_Krakatoa.DataFilter))
                 {
                     Mobius_USB_Interface_Krakatoa.DataFilter filter = mobius2 as Mobius_USB_Interface_Krakatoa.DataFilter;
                     // The mode is set on the DataFilter only; this class's own VNAOperationMode
                     // property is not changed here.
                     if (measurementConfiguration.Application == 2)
                     {
                         filter.VNAOperationMode = AC_MiddleTierPublic.MTEnum.VNAOperationMode.Production;
                     }
                     else
                     {
                         filter.VNAOperationMode = AC_MiddleTierPublic.MTEnum.VNAOperationMode.Engineering;
                     }
                 }
                 
                 measConfig.MulipleSrcType_fwd = measurementConfiguration.MulipleSrcType_fwd;
                 measConfig.MulipleSrcType_rev = measurementConfiguration.MulipleSrcType_rev;
                 measConfig.Measuremt_Direction = (byte)measurementConfiguration.Measuremt_Direction;

                 // For device index 0, Measuremt_Direction4p replaces the direction copied just
                 // above.
                 if (deviceIdx == 0)
                     measConfig.Measuremt_Direction = (byte)measurementConfiguration.Measuremt_Direction4p;

                 measConfig.SrcConfiguration = measurementConfiguration.SrcConfiguration;
                 measConfig.Number_Avg = measurementConfiguration.Number_Avg;
                 measConfig.IFBW = measurementConfiguration.IFBW;
                 measConfig.PointsToCollect = measurementConfiguration.PointsToCollect;
                 measConfig.Single_Sweep = (byte)measurementConfiguration.Single_Sweep;
                 measConfig.SweepType = (byte)measurementConfiguration.SweepType; 
                 measConfig.Delay_Per_Point_En = (byte)measurementConfiguration.Delay_Per_Point_En;
                 measConfig.Delay_Per_Point_usec = (UInt32)measurementConfiguration.Delay_Per_Point_usec;
                 if (mobius2 != null)
                 {
                     mobius2.SendMeasurementConfigurationInformation(deviceIdx, ref measConfig);
                 }


             }
             catch (Exception)
             {
                 throw;
             }
         }

         /// <summary>
         /// Sets the packet size when PointCollectNeeded is positive, then writes the per-point
         /// delay. A failed delay write is logged; a conversion failure is not caught.
         /// </summary>
         public void GenChannelConfig(RalleRa.DspConst.GEN_CHANNEL_CONFIG config)
         {
             // A value of 0 leaves the packet size as it was.
             if(config.PointCollectNeeded > 0)
                mobius2.PacketSize = config.PointCollectNeeded;
          
             // SweepDelay is scaled by 1e6; for example, 0.0015 becomes 1500.
             double usecDelay = config.SweepDelay * 1e6;
             // Convert.ToUInt32 rounds to the nearest integer, with ties going to the even value
             // (2.5 gives 2). A negative or oversized delay throws OverflowException outside the
             // try block below.
             uint uiUsecDelay = Convert.ToUInt32(usecDelay);
             try
             {
                 mobius2.SetDelayPerPoint(config.EnableDelayPerPoint, uiUsecDelay);
             }
             catch (Exception ex)
             {
                 BrireZo.ManagedEventLog.GetInstance().WriteErrorFromSource(BrireZo.ManagedEventLog.LogSources.System,
                                              ex.Message + ": DspConfig->GenChannelConfig");
             }
         }

       
        public void SetIfNormalize(RalleRa.DspConst.IF_GR_CONFIG ifGrConfig)
         {
         }

         /// <summary>
         /// Setting true calls UpdateDateTimeStamp on every such set, even when the flag is already
         /// true. Setting false only clears the flag.
         /// </summary>
         public bool IfNormalize
         {
             get
             {
                 return isIfNormalizationNeeded;
             }
             set
             {
                 if (value)
                     mobius2.UpdateDateTimeStamp();
                 isIfNormalizationNeeded = value;
             }
         }

         /// <summary>
         /// The configuration is ignored; only the flag is raised. It is cleared through
         /// CollectQData.
         /// </summary>
         public void Collect_QData(RalleRa.DspConst.QDATA_CAL_CONFIG config)
        {
            // No need to turn it on always, all it needs to change to is calMode=q
            collectQData = true;
        }

         public bool CollectQData
         {
             get
             {
                 return collectQData;
             }
             set
             {
                 collectQData = value;
             }
         }

         #endregion

         #region Outside world serial number
         /// <summary>
         /// A false return from the device is turned into an exception. The serial-number and
         /// firmware methods below follow the same pattern.
         /// </summary>
         public void SendSerialNumber(UInt32 serialNum)
         {
            if (!mobius2.SendSerialNumber(serialNum))
            throw new Exception("Error writing in SendSerialNumber");
         }
         public void SendSerialNumberMolly(UInt32 serialNum)
         {
            if (!mobius2.SendSerialNumberMolly(serialNum))
            throw new Exception("Error writing in Molly SendSerialNumber");
         }
         /// <summary>
         /// Both firmware overloads throw a generic exception on a false result, without further
         /// detail from the device.
         /// </summary>
         public void UpdateFirmware(string pathname, uint type)
         {
            if (!mobius2.UpdateFirmware(pathname, type))
            throw new Exception("Error updating firmware");
         }
         public void UpdateFirmware(System.Collections.Generic.List<string> pathNames,uint type)
         {
             if (!mobius2.UpdateFirmware(pathNames, type))
                 throw new Exception("Error updating firmware");
         }
         #endregion

         public void UpdateEEPROM()
         {
         }

         /// <summary>
         /// The power index list is written for the given port, and a false return becomes an
         /// exception.
         /// </summary>
         public void PowerIndex(RalleRa.DspConst.POWER_INDEX config, RalleRa.DspConst.PORT_NUM_TYPE port) 
         {
             if (!mobius2.InputPowerIndexList(config, port))
                 throw new Exception("Error writing Power index list");
         }
         public void ApplyHardwareCal(RalleRa.DspConst.APPLY_HW_CAL_CONFIG config) {}
         public void AuxIOConfig(RalleRa.DspConst.AUX_IO_CONFIG config) {}
         public void ExtAnalogOutInputConfig(RalleRa.DspConst.EXT_ANALOG_OUT_INPUT_CONFIG config) {}
         public void AnalogInCalConfig(RalleRa.DspConst.ANALOG_IN_CAL_CONFIG config) {}
         public void FlatPowerCalConfig(RalleRa.DspConst.FLAT_PWR_CAL_CONFIG config, RalleRa.DspConst.PORT_NUM_TYPE port, RalleRa.DspConst.CHANNEL_TYPE channel) { }
         public void LinearPowerCalConfig(RalleRa.DspConst.LINEAR_CAL_CONFIG config, RalleRa.DspConst.PORT_NUM_TYPE port, RalleRa.DspConst.CHANNEL_TYPE channel) { }

         // The pulse forms of the power cal configs (power update only, combiner match index) hand on
         // to the three-argument forms; the external ALC tables are taken as those are.
         public void FlatPowerCalConfig(RalleRa.DspConst.FLAT_PWR_CAL_CONFIG config, RalleRa.DspConst.PORT_NUM_TYPE port, RalleRa.DspConst.CHANNEL_TYPE channel, uint pulsePowerUpdateOnly, uint index) { FlatPowerCalConfig(config, port, channel); }
         public void LinearPowerCalConfig(RalleRa.DspConst.LINEAR_CAL_CONFIG config, RalleRa.DspConst.PORT_NUM_TYPE port, RalleRa.DspConst.CHANNEL_TYPE channel, uint pulsePowerUpdateOnly, uint index) { LinearPowerCalConfig(config, port, channel); }
         public void ExtAlcFlatPowerCalConfig(RalleRa.DspConst.EXT_ALC_FLAT_PWR_CAL_CONFIG config, RalleRa.DspConst.PORT_NUM_TYPE port, RalleRa.DspConst.CHANNEL_TYPE channel, uint pulsePowerUpdateOnly, uint index) { }
         public void ExtAlcLinearPowerCalConfig(RalleRa.DspConst.EXT_ALC_LINEAR_CAL_CONFIG config, RalleRa.DspConst.PORT_NUM_TYPE port, RalleRa.DspConst.CHANNEL_TYPE channel, uint pulsePowerUpdateOnly, uint index) { }

         // The board takes its frequency reference from the configuration's Clock_Reference; the
         // reference frequency itself is not sent.
         public void SystemMeasurement(RalleRa.DspConst.SYSTEM_MEAS_CONFIG config, uint systemFreqRef) { SystemMeasurement(config); }

         // The true mode stimulus lists (phase list, power offset list and its use state) and the phase
         // offset and phase cal state: like the other lists and cal loads of this class, nothing is done here.
         public void PhaseList(RalleRa.DspConst.PHASE_LIST config) { }
         public void LoadPowerOffsetList(RalleRa.DspConst.POWER_OFFSET_LIST_CONFIG config) { }
         public void PowerOffsetListUseState(int powerOffsetListUseState, int refport) { }
         public void PhaseOffset(double phaseOffset) { }
         public void PhaseCalState(int phaseCalState) { }
         public void InstrumentSettingConfig(RalleRa.DspConst.INSTRUMENT_SETTINGS config) { }
         public void LoadedPretuneCal(RalleRa.DspConst.PRETUNE_CAL_COEFFICIENTS config) { }
         public void LoadedAlcCal(RalleRa.DspConst.ALC_CAL_COEFFICIENTS config, RalleRa.DspConst.PORT_NUM_TYPE port, RalleRa.DspConst.FREQ_TYPE freqType) { }
         public void LoadedAnalogInCal(RalleRa.DspConst.ANALOG_IN_CAL_CONFIG config) { }
         public void LoadedLOPowerCal(RalleRa.DspConst.LO_CAL_STRUCT config, RalleRa.DspConst.FREQ_TYPE freqType) { }
         public void LoadedAlcOffsetCal(RalleRa.DspConst.ALC_OFFSET_CAL_COEFF config) { }
         public void PowerList(RalleRa.DspConst.POWER_LIST config, RalleRa.DspConst.PORT_NUM_TYPE port) { }
         public void LoadedSqmPowerCal(RalleRa.DspConst.SQM_CAL_CONFIG config) { }
         /// <summary>
         /// Both module-type overloads throw on every call, while the overloads without a module
         /// type return without doing anything.
         /// </summary>
         public void LoadedAlcCal(RalleRa.DspConst.ALC_CAL_COEFFICIENTS config, RalleRa.DspConst.PORT_NUM_TYPE port, RalleRa.DspConst.FREQ_TYPE freqType, RalleRa.DspConst.ALC_CAL_MODULE_TYPE moduleType) { throw new Exception("The method or operation is not implemented."); }
         public void LoadedLOPowerCal(RalleRa.DspConst.LO_CAL_STRUCT config, RalleRa.DspConst.FREQ_TYPE freqType, RalleRa.DspConst.LO_CAL_MODULE_TYPE moduleType) { throw new Exception("The method or operation is not implemented."); }
        // Phase cal loads (frequency list, coefficients per port pair, phase offset list and its use
        // state): like the other cal loads of this class, nothing is done here.
        public void LoadPhaseCalFrequencyList(RalleRa.DspConst.PHASE_CAL_FREQ_CONFIG config)
        {
        }

        public void LoadPhaseCalCoeff(int portPairIndex, RalleRa.DspConst.PHASE_CAL_COEFF_CONFIG config)
        {
        }

        public void LoadPhaseOffsetList(RalleRa.DspConst.PHASE_OFFSET_LIST_CONFIG config)
        {
        }

        public void PhaseOffsetListUseState(int phaseOffsetListUseState)
        {
        }
    }
}
