/*
 * Runs an automatic level control calibration for one port or a pair of ports. It loads band
 * settings from a Bands.config XML file, or from built-in defaults when that fails, and then, for
 * each band, steps a source DAC across a range while reading an external power meter. After that
 * it holds one chosen DAC per band and measures the power at each band frequency to derive a
 * per-frequency offset. Perform drives the sequence: LinearityCharacterization appends one
 * DAC-to-power dictionary per band, and FrequencyResponseCharacterizationAndOffsets reads that
 * table back by band index, so every band's DAC sweep must finish before any frequency pass
 * starts. Results for Port3 and Port4 go to the K2 tables and lists (second device), and those for
 * Port1 and Port2 go to the plain ones; saveCalDataFile then writes the tables, temperature,
 * timestamp and band list to an .alc XML file.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using System.Xml;
using BrireZo;
using System.Threading;
using AC_MiddleTierPublic.VNAException;
using System.Globalization;


namespace Mobius_USB_Interface
{
    public class ALCCalibration : PowerCalibration
    {
        #region Members

        #region Private Members

        /// <summary>
        /// Reference to the Mobius USB Driver Object
        /// </summary>
        private IMobius m_Mobius;

        /// <summary>
        /// Number of points to be measured in the given frequency range
        /// </summary>
        private UInt32 m_NumberOfPoints;

        /// <summary>
        /// Verion number of the calibration
        /// </summary>
        private UInt32 m_Version;

        /// <summary>
        /// This flag allows the user to abort the calibration
        /// in the middle of the perform i.e after the process has
        /// already started.
        /// </summary>
        private bool m_AbortCalFlag;

        private bool m_UnleveledSent;

        /// <summary>
        /// Set by Perform when any band fails ValidatePowers. It is cleared at the start of each
        /// run, so a failure only affects the run in which it happened.
        /// </summary>
        private Boolean m_CalFailed;

        /// <summary>
        /// Update the progress bar corresponding to each successful transaction
        /// </summary>
        private float m_NumOfTransactions;

        /// <summary>
        /// Device-one results from the frequency pass, one FREQ_POWER_POWEROFFSET per measured
        /// frequency; the K2 list below holds device two. Perform creates both only when the
        /// device-one list is null and does not clear them, so entries from earlier runs stay in
        /// the lists.
        /// </summary>
        private List<HardwareConfiguration.FREQ_POWER_POWEROFFSET> m_FrequencyPowerOffsetList;
        private List<HardwareConfiguration.FREQ_POWER_POWEROFFSET> m_FrequencyPowerOffsetListK2;
        /// <summary>
        /// One POWER_DAC per DAC step taken by LinearityCharacterization, device one here and
        /// device two in the K2 list, across all bands in measurement order. Perform creates both
        /// only when PowerDacList is null and does not clear them.
        /// </summary>
        private List<HardwareConfiguration.POWER_DAC> m_PowerDacList;
        private List<HardwareConfiguration.POWER_DAC> m_PowerDacListK2;

        #endregion

        #region Protected Members

        /// <summary>
        /// One dictionary per band, appended in band order by
        /// FrequencyResponseCharacterizationAndOffsets, mapping each band frequency in Hz to its
        /// power offset. Perform clears it before a run, so list position equals band index, which
        /// saveCalDataFile relies on.
        /// </summary>
        protected List<Dictionary<Double, float>> FreqAndOffsetTable = new List<Dictionary<Double, float>>();

        // For K2.
        protected List<Dictionary<Double, float>> FreqAndOffsetTableK2 = new List<Dictionary<Double, float>>();

        /// <summary>
        /// One dictionary per band, appended in band order by LinearityCharacterization, keyed
        /// "CB&lt;band&gt;_Step&lt;n&gt;". Consumers index the list by band number and enumerate a
        /// dictionary's Values to get step order, so a band whose sweep was cut short by an abort
        /// adds no entry and shifts every later index.
        /// </summary>
        protected List<Dictionary<string, HardwareConfiguration.POWER_DAC>> PowerAndDACTable = new List<Dictionary<string, HardwareConfiguration.POWER_DAC>>();
        protected List<Dictionary<string, HardwareConfiguration.POWER_DAC>> PowerAndDACTableK2 = new List<Dictionary<string, HardwareConfiguration.POWER_DAC>>();

        // arrays that contain the information about the temperature sensor and time stamp corresponding to each port
        public HardwareConfiguration.ALC_TIME_TEMP_INFO[] AlcTimeTempInfoK2 = new HardwareConfiguration.ALC_TIME_TEMP_INFO[2];

        #endregion

        #region ShockLineSpecific

        public enum PowerMeterModel : int
        {
            NOMETER = 0,
            ML2438A = 1,
            ML4803A = 2,
            HP437B = 3,
            ML2488A = 4
        };

        protected string m_SerialNumber = String.Empty;

        #endregion

        #endregion

        #region Constructor
        public ALCCalibration(IPowerMeterControl powermeter, ITimeStamp timestamp, MTEnum.PortNumberEnum portnumber, float startpower, float stoppower)
            : base(powermeter, timestamp, portnumber)
        {
        }
        #endregion

        #region Properties

        /// <summary>
        /// Write-only. Perform skips sending the measurement configuration when this is null, but
        /// LinearityCharacterization, FrequencyResponseCharacterizationAndOffsets and SetDACValue
        /// use it directly, so it must be set before Perform.
        /// </summary>
        public IMobius MobiusLayer
        {
            set { m_Mobius = value; }
        }

        /// <summary>
        /// One FREQ_BANDS per band, carrying the band end frequency, ALC mode and DAC limits. It is
        /// rebuilt after the band settings are read, handed to every HardwareConfiguration used for
        /// DAC writes, and its Count sets how many bands saveCalDataFile writes.
        /// </summary>
        List<HardwareConfiguration.FREQ_BANDS> m_AlcBandList = new List<HardwareConfiguration.FREQ_BANDS>();
        public List<HardwareConfiguration.FREQ_BANDS> AlcBandList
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

        /// <summary>
        /// Per-band settings (frequencies, center frequency, DAC start, stop and step, mode, band
        /// end) filled by GetBandTableConfiguration or ReadDefaultALCBandsValues. Both band loops
        /// in Perform iterate over it, and the calibration steps use its index as the band number.
        /// </summary>
        List<HardwareConfiguration.ALC_BAND_SETTING_STRUCT> AlcBandSettingList = new List<HardwareConfiguration.ALC_BAND_SETTING_STRUCT>();
        // arrays that contain the information about the temperature sensor and time stamp corresponding to each port
        public HardwareConfiguration.ALC_TIME_TEMP_INFO[] AlcTimeTempInfo = new HardwareConfiguration.ALC_TIME_TEMP_INFO[4];

        public List<HardwareConfiguration.POWER_DAC> PowerDacList
        {
            get { return m_PowerDacList; }
            set { m_PowerDacList = value; }
        }

        public List<HardwareConfiguration.FREQ_POWER_POWEROFFSET> FrequencyPowerOffsetList
        {
            get { return m_FrequencyPowerOffsetList; }
            set { m_FrequencyPowerOffsetList = value; }
        }

        public List<HardwareConfiguration.POWER_DAC> PowerDacListK2
        {
            get { return m_PowerDacListK2; }
            set { m_PowerDacListK2 = value; }
        }

        public List<HardwareConfiguration.FREQ_POWER_POWEROFFSET> FrequencyPowerOffsetListK2
        {
            get { return m_FrequencyPowerOffsetListK2; }
            set { m_FrequencyPowerOffsetListK2 = value; }
        }


        #region ShockLineSpecific


        /// <summary>
        /// DAC limits copied into every AlcBandList entry; ReadDefaultALCBandsValues sets them to
        /// F000 and 3800 hex, and GetBandTableConfiguration takes them from DACMax and DACMin.
        /// </summary>
        private HardwareConfiguration.ALC_DAC_LIMIT AlcDacLimit = new HardwareConfiguration.ALC_DAC_LIMIT();
        private DACRange DacRange = new DACRange();
        /// <summary>
        /// DAC sweep ranges copied into each band when its ALCMode is read: the plain fields for
        /// closed-loop bands and the FG fields for fixed-gain bands. P_Default is the target power
        /// that FindClosestDACForDefaultPower aims for. Because the band readers copy these values
        /// when they meet ALCMode, the file's DAC elements must be read before the bands.
        /// </summary>
        public struct DACRange
        {
            public long DACStart;
            public long DACStop;
            public long DACStep;
            public long DACStartFG;
            public long DACStopFG;
            public long DACStepFG;
            public Int32 P_Default;
        }

        /// <summary>
        /// Folder under the common application data directory; both the .xml path built in Perform
        /// and the .alc file written by saveCalDataFile are placed here.
        /// </summary>
        public string DependenciesFolderPath
        {
            get { return System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Rendalor Company\AC-VNA-Shockline\Dependencies"; }
        }

        /// <summary>
        /// ValidatePowers requires each band's DAC sweep to reach down to at most P_Spec_Min and up
        /// to at least P_Spec_Max; the magnitude of P_Spec_Min also caps the distance
        /// FindClosestDACForDefaultPower accepts from P_Default.
        /// </summary>
        internal enum AlcPowerSpec : short
        {
            P_Spec_Min = -30,   /// (dBm)
            P_Spec_Max = 10 /// (dBm)
        }


        /// <summary>
        /// Perform casts these to its integer return value, so 0 means Successful and 1 means Fail.
        /// </summary>
        internal enum STATUS : byte
        {
            Successful = (byte)0x00,       /// Successful Status
            Fail                     /// Fail Status
        };

        /// <summary>
        /// This is the address of the powermeter.
        /// </summary>
        public int PowerMeterAddress
        {
            get
            {
                return m_PowerMeterAddress;
            }
            set
            {
                m_PowerMeterAddress = value;
            }
        }

        // The channel of the power meter being used for ALC calibration
        private MTEnum.PowerMeterChannel m_ALCCalChannel;
        /// <summary>
        /// Power Meter Channel
        /// </summary>
        public MTEnum.PowerMeterChannel ALCCalChannel
        {
            get
            {
                return m_ALCCalChannel;
            }
            set
            {
                m_ALCCalChannel = value;
            }
        }

        public string SerialNumber
        {
            get
            {
                return m_SerialNumber;
            }
            set
            {
                m_SerialNumber = value;
            }
        }

        #endregion

        public UInt32 NumberOfPoints
        {
            get
            {
                return m_NumberOfPoints;
            }
            set
            {
                m_NumberOfPoints = value;
            }
        }



        public override float SourceAttenuation
        {
            get { return m_SourceAttenuation; }
            set { m_SourceAttenuation = value; }
        }

        protected Int32 m_PowerMeterAddress;

        public override event EventHandler<OneParamEventArg<float>> CalPercentageChangeEvent;

        public override event EventHandler<OneParamEventArg<MTEnum.CalStatus>> CalAbortEvent;

        public override event EventHandler<OneParamEventArg<MTEnum.CalStatus>> PowerCalStatusEvent;

        public override event EventHandler<EventArgs> ProcessCalDataEvent;

        public override event EventHandler<OneParamEventArg<MTEnum.CalStatus>> CalAbortCompleteEvent;


        public event EventHandler<OneParamEventArg<float>> TargetStartPowerChangeEvent;


        #region ShockLineSpecific

        public event EventHandler<TwoParamEventArgs<MTEnum.PowerMeterError,
                                    MTEnum.DisplayInfoType>> PowerMeterErrorEvent;

        #region ShockLineSpecific

        /// <summary>
        /// Event to launch the user notification dialog.
        /// </summary>
        public event EventHandler<OneParamEventArg
                                    <MTEnum.UserNotificationMessage>> 
                                    UserNotification;

        #endregion


        #endregion

        /// <summary>
        /// Count of DAC steps and frequency points reported so far; each report sends its value
        /// before the increment times m_NumOfTransactions as the percentage. Perform resets it once
        /// per run, so with Port1and2 the second pass carries on from where the first one stopped.
        /// </summary>
        private int ProgressBarCounter;

        /// <summary>
        /// Returns 0 or 1 as a STATUS; the detailed outcome goes out through PowerCalStatusEvent.
        /// The order is band settings, port selection, then one pass per port: configure the
        /// instrument, open the meter, sweep the DAC of every band, measure every band's
        /// frequencies, save the file. PowerCalStatusEvent and CalPercentageChangeEvent are raised
        /// in places without a null check, so a handler should be attached before calling; an
        /// exception raised there inside the try ends in the catch with a Failed status.
        /// </summary>
        public override Int32 Perform()
        {
            HardwareConfiguration.PortNumber localPortNum = new HardwareConfiguration.PortNumber();
            Int32 localNumOfports = 0;
            STATUS Status = STATUS.Fail;

            // Read the calibration the Band config (frequency vs Dac) information.
            string pathName = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) +
                               @"\Rendalor Company\AC-VNA-Shockline\Data\Bands.config";

            // open the file and get Band settings if the file exists.
            Status = GetBandTableConfiguration(pathName);
            // A missing or unreadable Bands.config, or one with any read error, falls back to the
            // nine built-in bands. The PowerMeterError status is raised only when the defaults
            // fail too.
            if (Status != STATUS.Successful)
            {
                // failed to read the Band configuration file., read the default values
                Status = ReadDefaultALCBandsValues();
                if (Status != STATUS.Successful)
                {
                    PowerCalStatusEvent(this, new OneParamEventArg<MTEnum.CalStatus>
                                    (MTEnum.CalStatus.PowerMeterError)); //Spec says ((UInt16)0x0004)PM_ERROR
                    return (Int32)Status;
                }
            }

            // From here Status holds the result of the last band's power validation until the
            // final status block overwrites it.
            Status = STATUS.Fail;

            // Creates the result lists on first use only; later runs append to the same lists.
            if (m_FrequencyPowerOffsetList == null)
            {
                m_FrequencyPowerOffsetList = new List<HardwareConfiguration.FREQ_POWER_POWEROFFSET>();
                m_FrequencyPowerOffsetListK2 = new List<HardwareConfiguration.FREQ_POWER_POWEROFFSET>();
            }

            if (PowerDacList == null)
            {
                PowerDacList = new List<HardwareConfiguration.POWER_DAC>();
                PowerDacListK2 = new List<HardwareConfiguration.POWER_DAC>();
            }

            // Port1and2 runs two passes, Port1 on meter channel A and then Port2 on channel B.
            // Halving the per-step progress increment lets both passes share one 0 to 100 scale:
            // with 75 steps per pass, 100/76 ≈ 1.316 becomes 0.658, and step 150 reports 149 ×
            // 0.658 ≈ 98.
            if (PortNumber == MTEnum.PortNumberEnum.Port1and2)
            {
                localNumOfports = 2;
                localPortNum = HardwareConfiguration.PortNumber.Port1;
                ALCCalChannel = MTEnum.PowerMeterChannel.PowerMeterChannelA;
                m_NumOfTransactions /= 2;
            }
            else
            {
                localNumOfports = 1;
                // Port index 0 goes with Port1 and Port3 and index 1 with the others; this index
                // picks the calibration trigger in SetDACValue, the time and temperature slot, and
                // the .alc file number, so Port1 and Port3 both write ALCCalibration_1.alc.
                localPortNum = (HardwareConfiguration.PortNumber)(((PortNumber == MTEnum.PortNumberEnum.Port1) || (PortNumber == MTEnum.PortNumberEnum.Port3)) ? 0 : 1);
            }

            try
            {
                // Clears the abort and failure flags and the progress count, so an abort or a
                // failed band in an earlier run does not affect this one.
                m_AbortCalFlag = false;
                m_CalFailed = false;
                ProgressBarCounter = 0;

                // Measurement settings shared by all ports; only the direction and source
                // configuration set in the loop below differ by port.
                MEAS_CONFIGURATION ALCMeasConfig = new MEAS_CONFIGURATION();
                // common options
                ALCMeasConfig.TSMode = 0;
                ALCMeasConfig.Application = 0;
                ALCMeasConfig.Number_Avg = 1;
                ALCMeasConfig.PointsToCollect = 8;
                ALCMeasConfig.Single_Sweep = 0;
                ALCMeasConfig.SweepType = 0;
                ALCMeasConfig.Delay_Per_Point_En = 0; 
                ALCMeasConfig.Delay_Per_Point_usec = 0;
                ALCMeasConfig.IFBW = 6;


                // The per-band tables are indexed by band number later, so they must start empty
                // for list position to match band index.
                FreqAndOffsetTable.Clear();
                PowerAndDACTable.Clear();

                FreqAndOffsetTableK2.Clear();
                PowerAndDACTableK2.Clear();

                // One pass per port in localNumOfports: the pass measures, saves, switches to
                // Port2 and meter channel B, and closes the meter session.
                do
                {
                    if (PortNumber == MTEnum.PortNumberEnum.Port1)
                    {
                        ALCMeasConfig.Measuremt_Direction = 1;
                        ALCMeasConfig.SrcConfiguration = 1;
                    }
                    else if (PortNumber == MTEnum.PortNumberEnum.Port2)
                    {
                        ALCMeasConfig.Measuremt_Direction = 2;
                        ALCMeasConfig.SrcConfiguration = 2;
                    }
                    else if (PortNumber == MTEnum.PortNumberEnum.Port3)
                    {
                        ALCMeasConfig.Measuremt_Direction = 1;
                        ALCMeasConfig.SrcConfiguration = 4;
                    }
                    else if (PortNumber == MTEnum.PortNumberEnum.Port4)
                    {
                        ALCMeasConfig.Measuremt_Direction = 1;
                        ALCMeasConfig.SrcConfiguration = 8;
                    }

                    // send the measurement settings to the instrument.
                    if (m_Mobius != null)
                    {
                        // Port1 and Port2 send the configuration on path 1 and Port3 and Port4 on
                        // path 0, matching the RfPath SetDACValue derives from DEVICE_ONE and
                        // DEVICE_TWO. The slot i is 0 for Port1 or Port3 and 1 for Port2 or Port4,
                        // so only the first two entries of AlcTimeTempInfo are written.
                        int i = 0;
                        if (PortNumber == MTEnum.PortNumberEnum.Port1 || PortNumber == MTEnum.PortNumberEnum.Port2)
                        {
                            m_Mobius.SendMeasurementConfigurationInformation(1, ref ALCMeasConfig);
                            i = (PortNumber == MTEnum.PortNumberEnum.Port1) ? 0 : 1;
                            // Get the temperature sensor and timestamp.
                            AlcTimeTempInfo[i].TemperatureSensor = m_Mobius.GetTemperatureSensor();
                            // Stores the local time field by field; saveCalDataFile writes this
                            // stamp for the same port slot.
                            DateTime lDateTimeStamp = System.DateTime.Now;
                            AlcTimeTempInfo[i].TimeStamp.Year = (UInt32)lDateTimeStamp.Year;
                            AlcTimeTempInfo[i].TimeStamp.Month = (UInt32)lDateTimeStamp.Month;
                            AlcTimeTempInfo[i].TimeStamp.Date = (UInt32)lDateTimeStamp.Day;
                            AlcTimeTempInfo[i].TimeStamp.Hour = (UInt32)lDateTimeStamp.Hour;
                            AlcTimeTempInfo[i].TimeStamp.Minute = (UInt32)lDateTimeStamp.Minute;
                            AlcTimeTempInfo[i].TimeStamp.Second = (UInt32)lDateTimeStamp.Second;

                        }
                        else if (PortNumber == MTEnum.PortNumberEnum.Port3 || PortNumber == MTEnum.PortNumberEnum.Port4)
                        {
                            m_Mobius.SendMeasurementConfigurationInformation(0, ref ALCMeasConfig);
                            i = (PortNumber == MTEnum.PortNumberEnum.Port3) ? 0 : 1;
                            // Get the temperature sensor and timestamp.
                            AlcTimeTempInfo[i].TemperatureSensor = m_Mobius.GetTemperatureSensor();
                            DateTime lDateTimeStamp = System.DateTime.Now;
                            AlcTimeTempInfo[i].TimeStamp.Year = (UInt32)lDateTimeStamp.Year;
                            AlcTimeTempInfo[i].TimeStamp.Month = (UInt32)lDateTimeStamp.Month;
                            AlcTimeTempInfo[i].TimeStamp.Date = (UInt32)lDateTimeStamp.Day;
                            AlcTimeTempInfo[i].TimeStamp.Hour = (UInt32)lDateTimeStamp.Hour;
                            AlcTimeTempInfo[i].TimeStamp.Minute = (UInt32)lDateTimeStamp.Minute;
                            AlcTimeTempInfo[i].TimeStamp.Second = (UInt32)lDateTimeStamp.Second;
                        }
                    }

                    // A true return from PowerMeterInitSession is handled as the meter not being
                    // reachable: the session is closed, PowerMeterNotFound is raised and Fail is
                    // returned without measuring.
                    if (PowerMeter.PowerMeterInitSession(PowerMeterAddress, ALCCalChannel))
                    {
                        PowerMeter.PowerMeterCloseSession();
                        PowerCalStatusEvent(this, new OneParamEventArg<MTEnum.CalStatus>
                                    (MTEnum.CalStatus.PowerMeterNotFound));
                        return (Int32)Status;
                    }

                    Int32 minMax;
                    float minMaxPower;

                    // Cal each band in the list and generates a DAC and power list.
                    for (int index = 0; index < AlcBandSettingList.Count; index++)
                    {
                        // Polled before each band. If LinearityCharacterization stops mid-sweep on
                        // an abort it returns without adding that band's table, and this check
                        // then returns Fail at the next band.
                        if (CheckAbortCal())
                        {
                            return (int)STATUS.Fail;
                        }

                        // Port3 and Port4 use the second device and the K2 tables; Port1 and Port2
                        // use the first device and the plain tables.
                        if (PortNumber == MTEnum.PortNumberEnum.Port3 || PortNumber == MTEnum.PortNumberEnum.Port4)
                        {
                            Status = LinearityCharacterization(Device.DEVICE_TWO, localPortNum,
                                                        AlcBandSettingList[index].CenterFrequency, index,
                                                        out minMax, out minMaxPower);
                        }
                        else if (PortNumber == MTEnum.PortNumberEnum.Port1 || PortNumber == MTEnum.PortNumberEnum.Port2)
                        {
                            Status = LinearityCharacterization(Device.DEVICE_ONE, localPortNum,
                                                        AlcBandSettingList[index].CenterFrequency,
                                                        index, out minMax, out minMaxPower);
                        }

                        // Flag the calibration as failed since the power is out of spec.
                        if (Status == STATUS.Fail)
                        {
                            // A band whose powers miss the spec marks the run failed but does not
                            // stop it; the remaining bands are still swept and saved.
                            m_CalFailed = true;
                        }

                    }

                    // calculate frequency response from the band settings.
                    for (int index = 0; index < AlcBandSettingList.Count; index++)
                    {
                        // Needs every band's DAC sweep from the loop above, because it looks up
                        // the band's table by index to choose a DAC and a reference power.
                        if (PortNumber == MTEnum.PortNumberEnum.Port3 || PortNumber == MTEnum.PortNumberEnum.Port4)
                        {
                            FrequencyResponseCharacterizationAndOffsets(Device.DEVICE_TWO,
                                                    index, localPortNum);
                        }
                        else if (PortNumber == MTEnum.PortNumberEnum.Port1 || PortNumber == MTEnum.PortNumberEnum.Port2)
                        {
                            FrequencyResponseCharacterizationAndOffsets(Device.DEVICE_ONE,
                                                    index, localPortNum);
                        }
                    }

                    // get the calibration file path
                    string ALCCalibrationFilePath =
                    DependenciesFolderPath +  @"\ALCCalibrationFrequencyPowerOffset_" 
                    + PortNumber.ToString() + ".xml";

                    // save the file
                    saveCalDataFile(ALCCalibrationFilePath, (int)localPortNum, PortNumber);

                    // Prepares the second pass used by Port1and2; for a single port the count
                    // reaches zero and the loop ends.
                    localPortNum = HardwareConfiguration.PortNumber.Port2;
                    ALCCalChannel = MTEnum.PowerMeterChannel.PowerMeterChannelB;
                    PowerMeter.PowerMeterCloseSession();
                    localNumOfports--;

                }while (localNumOfports > 0);

                // Status is set to Successful whether or not a band failed; only the event tells
                // Failed from Success. With no handler attached, Status keeps its last band's
                // value.
                if (PowerCalStatusEvent != null)
                {
                    if (m_CalFailed)
                    {
                        Status = STATUS.Successful;
                        PowerCalStatusEvent(this, new OneParamEventArg<MTEnum.CalStatus>
                                        (MTEnum.CalStatus.Failed));
                    }
                    else
                    {
                        Status = STATUS.Successful;
                        PowerCalStatusEvent(this, new OneParamEventArg<MTEnum.CalStatus>
                                            (MTEnum.CalStatus.Success));
                    }
                }

            }
            catch (Exception)
            {
                // Any exception from the meter, the instrument, a table lookup or the file write
                // ends here: the meter session is closed, Failed is raised, and the method returns
                // whatever Status held.
                PowerMeter.PowerMeterCloseSession();
                if (PowerCalStatusEvent != null)
                {
                    PowerCalStatusEvent(this, new OneParamEventArg<MTEnum.CalStatus>
                                   (MTEnum.CalStatus.Failed));
                }
            }

            return (Int32)Status ;
        }

        /// <summary>
        /// Unlike isAbortCalCalled this also raises Aborted, and it does so on every call while the
        /// flag is set, so one abort can produce the event more than once as nested loops poll it.
        /// </summary>
        internal bool CheckAbortCal()
        {
            if (m_AbortCalFlag)
            {
                PowerCalStatusEvent(this, 
                        new OneParamEventArg<MTEnum.CalStatus>(MTEnum.CalStatus.Aborted));
                return true;
            }
            return false;
        }

        /// <summary>
        /// Allows the user to check if the user has called the
        ///Abort Calibration in the middle of a calibration process.
        /// </summary>
        /// <returns>true: if user to abort calibration
        /// value false:if user didnt call the abort calibration at all
        /// to return to the ui interface.
        /// </returns>
        public override bool isAbortCalCalled()
        {
            // Reports the flag without raising any event.
            if (m_AbortCalFlag)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only sets the flag; the running calibration stops at its next poll, which is before the
        /// next band, DAC step or frequency.
        /// </summary>
        public override void AbortCal()
        {
            m_AbortCalFlag = true;
        }
        public override void saveCalDataFile(string strFileName)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override uint Version {
            get {
                return m_Version;
            }
            set {
                m_Version = value;
            }
        }

        /// <summary>
        /// Reads the band file without the default fallback, checks the meter, takes one reading at
        /// 2.5e9 Hz, then reports 0 to 100 percent in steps of 10 over eleven two-second sleeps
        /// with no DAC writes or saved data. Errors raise PowerMeterNotFound and are rethrown with
        /// a "Failed to read:" prefix.
        /// </summary>
        public void Perform_Dummy()
        {
            STATUS Status = STATUS.Successful;
            string pathName = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) +
                   @"\Rendalor Company\AC-VNA-Shockline\Data\Bands.config";
            Status = GetBandTableConfiguration(pathName);

            if (Status != STATUS.Successful)
            {
                PowerCalStatusEvent(this, new OneParamEventArg<MTEnum.CalStatus>
                                (MTEnum.CalStatus.PowerMeterError)); 
                return;
            }

            // Check the power meter.
            try
            {
                // A true return is handled as not found, as in Perform, and raises
                // PowerMeterNotFound.
                if (PowerMeter.PowerMeterInitSession(PowerMeterAddress, ALCCalChannel))
                {
                    PowerMeter.PowerMeterCloseSession();
                    PowerCalStatusEvent(this, new OneParamEventArg<MTEnum.CalStatus>
                                    (MTEnum.CalStatus.PowerMeterNotFound));
                }

                PowerMeter.SetFrequency(2.5e9);
                string strDetPower = PowerMeter.GetPower();
                // The meter reply is parsed with the invariant culture, like the readings in Perform.
                float fDetPower = float.Parse(strDetPower, CultureInfo.InvariantCulture);

                // Do some work just to look as if the calibration is being performed.
                for (int PortCounter = 0; PortCounter <= 10; PortCounter++)
                {
                    if (CheckAbortCal())
                        return;
                    Thread.Sleep(2000);
                    if (CalPercentageChangeEvent != null)
                    {
                        CalPercentageChangeEvent(this, new OneParamEventArg<float>(PortCounter * 10));
                    }
                }
            }

            catch (Exception ex)
            {
                PowerMeter.PowerMeterCloseSession();
                PowerCalStatusEvent(this, new OneParamEventArg<MTEnum.CalStatus>
                                   (MTEnum.CalStatus.PowerMeterNotFound));

                throw new Exception("Failed to read: " + ex.Message);
            }

            if (PowerCalStatusEvent != null)
            {
                PowerCalStatusEvent(this, new OneParamEventArg<MTEnum.CalStatus>
                                   (MTEnum.CalStatus.Success));
            }
        }

        protected override void ReadUserPowerCalSettings(string strFileName)
        {

        }

        protected override void ReadFrequencyPowerOffsetListALCOrUserPowerCal(string strFileName)
        {
        }

        /// <summary>
        /// Reads one step-size band from the element after its BandType until BandEnd or the next
        /// end tag, then builds the frequency list from StartFreq to StopFreq in StepFreq steps.
        /// Returns Fail when no points result, for example when StepFreq is missing or not
        /// positive.
        /// </summary>
        private STATUS ReadStepSizeBand(XmlReader r, ref HardwareConfiguration.ALC_BAND_SETTING_STRUCT ALCBand)
        {
            double StartFreq = 0, StopFreq = 0, StepFreq = 0;
            STATUS Status = STATUS.Successful;
            Boolean bEndOfXMLFile = false;

            while (!bEndOfXMLFile)
            {
                r.Read();
                switch (r.NodeType)
                {
                    case XmlNodeType.Element:
                        switch (r.Name)
                        {
                            // Read the start freq
                            case "StartFreq":
                                StartFreq = (double)(r.ReadElementContentAsDouble() * InstrConstants.MEGA);      //Convert from MHz to Hz
                                break;
                            // Read the End freq
                            case "StopFreq":
                                StopFreq = (double)(r.ReadElementContentAsDouble() * InstrConstants.MEGA);   //Convert from MHz to Hz
                                break;
                            // Read the steps
                            case "StepFreq":
                                StepFreq = (double)(r.ReadElementContentAsDouble() * InstrConstants.MEGA);   //Convert from MHz to Hz
                                break;
                            // Read the Center freq
                            case "CenterFreq":
                                ALCBand.CenterFrequency = (double)(r.ReadElementContentAsDouble() * InstrConstants.MEGA);   //Convert from MHz to Hz
                                break;
                            // Read the ALC mode and its DAC range
                            case "ALCMode":
                                // Any ALCMode text other than FixedGain selects closed loop. The
                                // DAC range is copied from DacRange at this moment, so it reflects
                                // the DAC values read before the bands.
                                string szALCMode = r.ReadElementContentAsString();
                                if (szALCMode.CompareTo("FixedGain") == 0)
                                {
                                    ALCBand.DACStart = DacRange.DACStartFG;
                                    ALCBand.DACStop = DacRange.DACStopFG;
                                    ALCBand.DACStep = DacRange.DACStepFG;
                                    ALCBand.ALCMode = HardwareConfiguration.AlcMode.FixedGain;
                                }
                                else
                                {
                                    ALCBand.DACStart = DacRange.DACStart;
                                    ALCBand.DACStop = DacRange.DACStop;
                                    ALCBand.DACStep = DacRange.DACStep;
                                    ALCBand.ALCMode = HardwareConfiguration.AlcMode.ClosedLoop;
                                }
                                break;
                            // Read the band end.
                            case "BandEnd":
                                // BandEnd ends the band, so elements after it in the same band are
                                // left to the caller.
                                ALCBand.BandEnd = (double)(r.ReadElementContentAsDouble() * InstrConstants.MEGA);
                                bEndOfXMLFile = true;
                                break;
                        }
                        break;
                    // Ends the band on the first end tag seen; elements whose content is read are
                    // consumed through their own end tags, so this is normally the end of the
                    // enclosing band element.
                    case XmlNodeType.EndElement:
                        bEndOfXMLFile = true;
                        break;
                }
            }

            // Example: StartFreq 100, StopFreq 500 and StepFreq 100 MHz give 100, 200, 300, 400
            // and 500 MHz; a BandEnd of 450 MHz then removes 500 MHz, leaving four points.
            if (StepFreq > 0)
            {
                while (StartFreq <= StopFreq)
                {
                    ALCBand.Frequency.Add(StartFreq);
                    StartFreq += StepFreq;
                }
            }

            if (ALCBand.Frequency.Count == 0)
            {
                Status = STATUS.Fail;
            }
            else
            {
                // remove the points that are more than the Band end.
                for (int index = ALCBand.Frequency.Count - 1; index >= 0; index--)
                {
                    // Walks backwards so removals do not shift the indexes still to be checked;
                    // points equal to BandEnd are kept.
                    if (ALCBand.Frequency[index] > ALCBand.BandEnd)
                    {
                        ALCBand.Frequency.Remove(ALCBand.Frequency[index]);
                    }
                }

                // Sorted ascending so the frequency pass and the saved table run from low to high
                // frequency.
                ALCBand.Frequency.Sort();
            }

            return Status;
        }

        /// <summary>
        /// Like ReadStepSizeBand, but any element whose name contains "Freq_" adds one explicit
        /// frequency in MHz as well, and the StartFreq to StopFreq range is appended after the
        /// explicit points. StartFreq, StopFreq, StepFreq and CenterFreq have no underscore, so
        /// they reach the switch below. The merged list is trimmed at BandEnd and sorted; a value
        /// present in both parts stays twice, and the frequency pass then throws on the duplicate
        /// dictionary key.
        /// </summary>
        private STATUS ReadHybridBand(XmlReader r, ref HardwareConfiguration.ALC_BAND_SETTING_STRUCT ALCBand)
        {
            double StartFreq = 0, StopFreq = 0, StepFreq = 0;
            STATUS Status = STATUS.Successful;
            Boolean bEndOfXMLFile = false;

            while (!bEndOfXMLFile)
            {
                r.Read();
                switch (r.NodeType)
                {
                    case XmlNodeType.Element:
                        string FreqStr = r.Name;
                        if (FreqStr.Contains("Freq_"))
                        {
                            ALCBand.Frequency.Add(r.ReadElementContentAsDouble() * InstrConstants.MEGA);
                        }
                        else
                        {
                            switch (r.Name)
                            {
                                // Read the start freq
                                case "StartFreq":
                                    StartFreq = (double)(r.ReadElementContentAsDouble() * InstrConstants.MEGA);
                                    break;
                                // Read the End freq
                                case "StopFreq":
                                    StopFreq = (double)(r.ReadElementContentAsDouble() * InstrConstants.MEGA);
                                    break;
                                // Read the steps
                                case "StepFreq":
                                    StepFreq = (double)(r.ReadElementContentAsDouble() * InstrConstants.MEGA);
                                    break;
                                    
                                // Read the Number of Frequency points;
                                case "NumOfFreq":
                                    // The count is read to move past the element; the list length
                                    // comes from the Freq_ elements actually present.
                                    r.ReadElementContentAsInt();
                                    break;
                                // Read the Center freq
                                case "CenterFreq":
                                    ALCBand.CenterFrequency = (double)(r.ReadElementContentAsDouble() * InstrConstants.MEGA);
                                    break;
                                // Read the ALC mode and its DAC range
                                case "ALCMode":
                                    string szALCMode = r.ReadElementContentAsString();
                                    if (szALCMode.CompareTo("FixedGain") == 0)
                                    {
                                        ALCBand.DACStart = DacRange.DACStartFG;
                                        ALCBand.DACStop = DacRange.DACStopFG;
                                        ALCBand.DACStep = DacRange.DACStepFG;
                                        ALCBand.ALCMode = HardwareConfiguration.AlcMode.FixedGain;
                                    }
                                    else
                                    {
                                        ALCBand.DACStart = DacRange.DACStart;
                                        ALCBand.DACStop = DacRange.DACStop;
                                        ALCBand.DACStep = DacRange.DACStep;
                                        ALCBand.ALCMode = HardwareConfiguration.AlcMode.ClosedLoop;
                                    }
                                    break;
                                // Read the band end.
                                case "BandEnd":
                                    ALCBand.BandEnd = r.ReadElementContentAsDouble() * InstrConstants.MEGA;
                                    bEndOfXMLFile = true;
                                    break;
                            }
                        }
                        break;
                    case XmlNodeType.EndElement:
                        bEndOfXMLFile = true;
                        break;
                }
            }

            if (StepFreq > 0)
            {
                while (StartFreq <= StopFreq)
                {
                    ALCBand.Frequency.Add(StartFreq);
                    StartFreq += StepFreq;
                }
            }

            if (ALCBand.Frequency.Count == 0)
            {
                Status = STATUS.Fail;
            }
            else
            {

                // remove the points that are more than the Band end.
                for (int index = ALCBand.Frequency.Count - 1; index >= 0; index--)
                {

                    if (ALCBand.Frequency[index] > ALCBand.BandEnd)
                    {
                        ALCBand.Frequency.Remove(ALCBand.Frequency[index]);
                    }
                }

                ALCBand.Frequency.Sort();
            }

            return Status;
        }

        /// <summary>
        /// Reads a band made only of explicit Freq_ elements in MHz, plus center frequency, ALC
        /// mode and band end, then trims points above BandEnd and sorts. Returns Fail when no
        /// frequencies were read.
        /// </summary>
        private STATUS ReadDiscreteBand(XmlReader r, ref HardwareConfiguration.ALC_BAND_SETTING_STRUCT ALCBand)
        {
            STATUS Status = STATUS.Successful;
            Boolean bEndOfXMLFile = false;
            double Freq = 0;

            while (!bEndOfXMLFile)
            {
                r.Read();
                switch (r.NodeType)
                {
                    case XmlNodeType.Element:
                        string FreqStr = r.Name;
                        if (FreqStr.Contains("Freq_"))
                        {
                            Freq = r.ReadElementContentAsDouble() * InstrConstants.MEGA;
                            ALCBand.Frequency.Add(Freq);
                        }
                        else
                        {
                            switch (r.Name)
                            {
                                // Read the Number of Frequency points;
                                case "NumOfFreq":
                                    r.ReadElementContentAsInt();
                                    break;
                                // Read the Center freq
                                case "CenterFreq":
                                    Freq = r.ReadElementContentAsDouble() * InstrConstants.MEGA;
                                    ALCBand.CenterFrequency = Freq;
                                    break;
                                // Read the ALC mode and its DAC range
                                case "ALCMode":
                                    string szALCMode = r.ReadElementContentAsString();
                                    if (szALCMode.CompareTo("FixedGain") == 0)
                                    {
                                        ALCBand.DACStart = DacRange.DACStartFG;
                                        ALCBand.DACStop = DacRange.DACStopFG;
                                        ALCBand.DACStep = DacRange.DACStepFG;
                                        ALCBand.ALCMode = HardwareConfiguration.AlcMode.FixedGain;
                                    }
                                    else
                                    {
                                        ALCBand.DACStart = DacRange.DACStart;
                                        ALCBand.DACStop = DacRange.DACStop;
                                        ALCBand.DACStep = DacRange.DACStep;
                                        ALCBand.ALCMode = HardwareConfiguration.AlcMode.ClosedLoop;
                                    }
                                    break;
                                // Read the band end.
                                case "BandEnd":
                                    Freq = r.ReadElementContentAsDouble() * InstrConstants.MEGA;
                                    ALCBand.BandEnd = Freq;
                                    bEndOfXMLFile = true;
                                    break;
                            }
                        }
                        break;
                    case XmlNodeType.EndElement:
                        bEndOfXMLFile = true;
                        break;
                }
            }

            if (ALCBand.Frequency.Count == 0)
            {
                Status = STATUS.Fail;
            }
            else
            {

                // remove the points that are more than the Band end.
                for (int index = ALCBand.Frequency.Count - 1; index >= 0; index--)
                {

                    if (ALCBand.Frequency[index] > ALCBand.BandEnd)
                    {
                        ALCBand.Frequency.Remove(ALCBand.Frequency[index]);
                    }
                }

                ALCBand.Frequency.Sort();
            }
            return Status;
        }

        /// <summary>
        /// Reads one band: the BandType text picks the sub-reader, which continues from the same
        /// reader position, and the band is appended to AlcBandSettingList. A BandType other than
        /// Discrete, Hybrid or StepSize adds nothing. The method always returns true and stops at
        /// the first end tag after the sub-reader returns.
        /// </summary>
        protected Boolean readBandContent(XmlReader r)
        {
            Boolean bValStatus = true;
            Boolean bEndOfXMLFile = false;
            HardwareConfiguration.ALC_BAND_SETTING_STRUCT ALCBandSetting = new HardwareConfiguration.ALC_BAND_SETTING_STRUCT();
            ALCBandSetting.Frequency = new List<double>();
            while (!bEndOfXMLFile)
            {
                r.Read();
                switch (r.NodeType)
                {
                    case XmlNodeType.Element:
                        switch (r.Name)
                        {
                            // BandType has to come before the band's other elements, since the
                            // sub-reader only sees what follows it.
                            case "BandType":
                                string szBand = r.ReadElementContentAsString();
                                switch (szBand)
                                {
                                    case "Discrete":
                                        ReadDiscreteBand(r, ref ALCBandSetting);
                                        AlcBandSettingList.Add(ALCBandSetting);
                                        break;
                                    case "Hybrid":
                                        ReadHybridBand(r, ref ALCBandSetting);
                                        AlcBandSettingList.Add(ALCBandSetting);
                                        break;
                                    case "StepSize":
                                        ReadStepSizeBand(r, ref ALCBandSetting);
                                        AlcBandSettingList.Add(ALCBandSetting);
                                        break;
                                }
                                break;
                        }
                        break;
                    case XmlNodeType.EndElement:
                        bEndOfXMLFile = true;
                        break;
                }
            }
            return bValStatus;
        }

        /// <summary>
        /// Sets the percentage added per progress report from the number of DAC steps and frequency
        /// points over all bands. The DAC step count uses integer division plus one for the start
        /// point: a fixed-gain band from 9000 to EC00 hex in steps of 150 hex gives 23552 / 336 =
        /// 70, plus 1 = 71 steps, matching the 71 readings LinearityCharacterization takes. Adding
        /// its 4 frequencies gives 75.
        /// </summary>
        private void CalculateNumberOfTransactions()
        {
            Int64 TotalNumberOfCalSteps = 0; //+1 is added to include the DAC Max point.
            //Calculate the total number of transactions.
            for (int a_iIndex = 0; a_iIndex < AlcBandSettingList.Count; a_iIndex++)
            {
                //Add 1 because the stop point has to be included.
                TotalNumberOfCalSteps += ((Math.Abs(AlcBandSettingList[a_iIndex].DACStop - AlcBandSettingList[a_iIndex].DACStart) / AlcBandSettingList[a_iIndex].DACStep) + 1);
                TotalNumberOfCalSteps += AlcBandSettingList[a_iIndex].Frequency.Count;
            }
            // The extra 1 in the divisor keeps the total just under 100: with 75 steps the
            // increment is 100/76 ≈ 1.316, and the last report, at count 74, shows about 97.4.
            // With no bands the increment is 100.
            m_NumOfTransactions = 100f / (TotalNumberOfCalSteps + 1);
        }

        /// <summary>
        /// Builds the nine built-in bands: a fixed-gain band below 0.3 MHz, then closed-loop bands
        /// up to 8.6 MHz band end in GHz. Frequencies are stored in Hz through the KILO, MEGA and
        /// GIGA factors. The band list, AlcBandList, DAC limits and DAC ranges are all replaced,
        /// and the progress step is recomputed even when an exception sets Fail.
        /// </summary>
        private STATUS ReadDefaultALCBandsValues()
        {

            HardwareConfiguration.ALC_BAND_SETTING_STRUCT Band = new HardwareConfiguration.ALC_BAND_SETTING_STRUCT();
            Band.Frequency = new List<double>();

            HardwareConfiguration.ALC_BAND_SETTING_STRUCT Band2 = new HardwareConfiguration.ALC_BAND_SETTING_STRUCT();
            Band2.Frequency = new List<double>();

            HardwareConfiguration.ALC_BAND_SETTING_STRUCT Band3 = new HardwareConfiguration.ALC_BAND_SETTING_STRUCT();
            Band3.Frequency = new List<double>();

            HardwareConfiguration.ALC_BAND_SETTING_STRUCT Band4 = new HardwareConfiguration.ALC_BAND_SETTING_STRUCT();
            Band4.Frequency = new List<double>();

            HardwareConfiguration.ALC_BAND_SETTING_STRUCT Band5 = new HardwareConfiguration.ALC_BAND_SETTING_STRUCT();
            Band5.Frequency = new List<double>();

            HardwareConfiguration.ALC_BAND_SETTING_STRUCT Band6 = new HardwareConfiguration.ALC_BAND_SETTING_STRUCT();
            Band6.Frequency = new List<double>();

            HardwareConfiguration.ALC_BAND_SETTING_STRUCT Band7 = new HardwareConfiguration.ALC_BAND_SETTING_STRUCT();
            Band7.Frequency = new List<double>();

            HardwareConfiguration.ALC_BAND_SETTING_STRUCT Band8 = new HardwareConfiguration.ALC_BAND_SETTING_STRUCT();
            Band8.Frequency = new List<double>();

            HardwareConfiguration.ALC_BAND_SETTING_STRUCT Band9 = new HardwareConfiguration.ALC_BAND_SETTING_STRUCT();
            Band9.Frequency = new List<double>();

            STATUS Status = STATUS.Successful;
            // Drops any bands a failed file read had already added, so the defaults do not mix
            // with partial file data.
            AlcBandSettingList.Clear();

            double freqPoint; // Variable to store the frequency being calculated.

            try
            {
                // Read the DAC limits.
                AlcDacLimit.Max = 0xF000;
                // Default sweep: closed loop runs down from D000 to 3800 in steps of 280 hex,
                // which is 61 readings, and fixed gain runs up from 9000 to EC00 in steps of 150
                // hex, which is 71 readings; the default target power is 0.
                AlcDacLimit.Min = 0x3800;

                // Reading the calibration power limits
                //These are hardcoded right now, The min and max specs for the calibration cannot be changed by the user currently;
                DacRange.DACStart = 0xD000;
                DacRange.DACStep = 0x0280;
                DacRange.DACStop = 0x3800;
                DacRange.DACStartFG = 0x9000;
                DacRange.DACStepFG = 0x0150;
                DacRange.DACStopFG = 0xEC00;
                DacRange.P_Default = 0;

                // The only fixed-gain band: four points from 50 kHz to 0.29 MHz, ending at 0.299
                // MHz.
                Band.Frequency.Clear();
                Band.Frequency.Add(50 * InstrConstants.KILO);    // Convert to Hz from KHz.
                Band.Frequency.Add(0.1 * InstrConstants.MEGA);   // Convert to Hz from MHz.
                Band.Frequency.Add(0.2 * InstrConstants.MEGA);   // Convert to Hz from MHz.
                Band.Frequency.Add(0.29 * InstrConstants.MEGA);  // Convert to Hz from MHz.
                Band.CenterFrequency = 0.2 * InstrConstants.MEGA;//Convert to Hz from MHz.
                Band.DACStart = DacRange.DACStartFG;
                Band.DACStop = DacRange.DACStopFG;
                Band.DACStep = DacRange.DACStepFG;
                Band.ALCMode = HardwareConfiguration.AlcMode.FixedGain;
                Band.BandEnd = 0.299 * InstrConstants.MEGA;      // Convert to Hz from MHz.
                AlcBandSettingList.Add(Band);

                // Closed-loop points from 0.3 MHz to 9.9 MHz, ending at 10 MHz.
                Band2.Frequency.Add(0.3 * InstrConstants.MEGA);  // Convert to Hz from MHz.
                Band2.Frequency.Add(0.5 * InstrConstants.MEGA);  // Convert to Hz from MHz.
                Band2.Frequency.Add(1 * InstrConstants.MEGA);    // Convert to Hz from MHz.
                Band2.Frequency.Add(3 * InstrConstants.MEGA);    // Convert to Hz from MHz.
                Band2.Frequency.Add(5 * InstrConstants.MEGA);    // Convert to Hz from MHz.
                Band2.Frequency.Add(9.9 * InstrConstants.MEGA);  // Convert to Hz from MHz.
                Band2.CenterFrequency = 0.5 * InstrConstants.MEGA;       // Convert to Hz from MHz.
                Band2.DACStart = DacRange.DACStart;
                Band2.DACStop = DacRange.DACStop;
                Band2.DACStep = DacRange.DACStep;
                Band2.ALCMode = HardwareConfiguration.AlcMode.ClosedLoop;
                Band2.BandEnd = 10 * InstrConstants.MEGA;        // Convert to Hz from MHz.
                AlcBandSettingList.Add(Band2);

                // 30 MHz and 50 MHz, then 100 MHz steps while not above 2.499 GHz, so the last
                // generated point is 2.4 GHz, 26 points in all. The following bands use the same
                // stepping between their own limits.
                Band3.Frequency.Add(30 * InstrConstants.MEGA);   // Convert to Hz from MHz.
                Band3.Frequency.Add(50 * InstrConstants.MEGA);   // Convert to Hz from MHz.
                //The following needs to be in incremental steps of 100MHz
                for (freqPoint = 100 * InstrConstants.MEGA; freqPoint <= (2.499 * InstrConstants.GIGA); freqPoint += (100 * InstrConstants.MEGA))
                {
                    Band3.Frequency.Add(freqPoint);
                }
                Band3.CenterFrequency = 1 * InstrConstants.GIGA;         // Convert to Hz from GHz.
                Band3.DACStart = DacRange.DACStart;
                Band3.DACStop = DacRange.DACStop;
                Band3.DACStep = DacRange.DACStep;
                Band3.ALCMode = HardwareConfiguration.AlcMode.ClosedLoop;
                Band3.BandEnd = 2.499 * InstrConstants.GIGA;     // Convert to Hz from GHz.
                AlcBandSettingList.Add(Band3);

                //The following needs to be in incremental steps of 100MHz
                for (freqPoint = 2.5 * InstrConstants.GIGA; freqPoint <= (2.999 * InstrConstants.GIGA); freqPoint += (100 * InstrConstants.MEGA))
                {
                    Band4.Frequency.Add(freqPoint);
                }
                Band4.CenterFrequency = 2.6 * InstrConstants.GIGA;       // Convert to Hz from GHz.
                Band4.DACStart = DacRange.DACStart;
                Band4.DACStop = DacRange.DACStop;
                Band4.DACStep = DacRange.DACStep;
                Band4.ALCMode = HardwareConfiguration.AlcMode.ClosedLoop;
                Band4.BandEnd = 2.999 * InstrConstants.GIGA;     // Convert to Hz from GHz.
                AlcBandSettingList.Add(Band4);

                //The following needs to be in incremental steps of 100MHz
                for (freqPoint = 3 * InstrConstants.GIGA; freqPoint <= (4.499 * InstrConstants.GIGA); freqPoint += (100 * InstrConstants.MEGA))
                {
                    Band5.Frequency.Add(freqPoint);
                }
                Band5.CenterFrequency = 4.2 * InstrConstants.GIGA;       // Convert to Hz from GHz.
                Band5.DACStart = DacRange.DACStart;
                Band5.DACStop = DacRange.DACStop;
                Band5.DACStep = DacRange.DACStep;
                Band5.ALCMode = HardwareConfiguration.AlcMode.ClosedLoop;
                Band5.BandEnd = 4.499 * InstrConstants.GIGA;     // Convert to Hz from GHz.
                AlcBandSettingList.Add(Band5);

                //The following needs to be in incremental steps of 100MHz
                for (freqPoint = 4.5 * InstrConstants.GIGA; freqPoint <= (4.999 * InstrConstants.GIGA); freqPoint += (100 * InstrConstants.MEGA))
                {
                    Band6.Frequency.Add(freqPoint);
                }
                Band6.CenterFrequency = 4.7 * InstrConstants.GIGA;       // Convert to Hz from GHz.
                Band6.DACStart = DacRange.DACStart;
                Band6.DACStop = DacRange.DACStop;
                Band6.DACStep = DacRange.DACStep;
                Band6.ALCMode = HardwareConfiguration.AlcMode.ClosedLoop;
                Band6.BandEnd = 4.999 * InstrConstants.GIGA;     // Convert to Hz from GHz.
                AlcBandSettingList.Add(Band6);

                //The following needs to be in incremental steps of 100MHz
                for (freqPoint = 5.0 * InstrConstants.GIGA; freqPoint <= (5.9 * InstrConstants.GIGA); freqPoint += (100 * InstrConstants.MEGA))
                {
                    Band7.Frequency.Add(freqPoint);
                }
                Band7.CenterFrequency = 5.5 * InstrConstants.GIGA;       // Convert to Hz from GHz.
                Band7.DACStart = DacRange.DACStart;
                Band7.DACStop = DacRange.DACStop;
                Band7.DACStep = DacRange.DACStep;
                Band7.ALCMode = HardwareConfiguration.AlcMode.ClosedLoop;
                Band7.BandEnd = 5.999 * InstrConstants.GIGA;     // Convert to Hz from GHz.
                AlcBandSettingList.Add(Band7);

                //The following needs to be in incremental steps of 100MHz
                for (freqPoint = 6.0 * InstrConstants.GIGA; freqPoint <= (6.9 * InstrConstants.GIGA); freqPoint += (100 * InstrConstants.MEGA))
                {
                    Band8.Frequency.Add(freqPoint);
                }
                Band8.CenterFrequency = 6.5 * InstrConstants.GIGA;       // Convert to Hz from GHz.
                Band8.DACStart = DacRange.DACStart;
                Band8.DACStop = DacRange.DACStop;
                Band8.DACStep = DacRange.DACStep;
                Band8.ALCMode = HardwareConfiguration.AlcMode.ClosedLoop;
                Band8.BandEnd = 6.999 * InstrConstants.GIGA;     // Convert to Hz from GHz.
                AlcBandSettingList.Add(Band8);

                //The following needs to be in incremental steps of 100MHz
                for (freqPoint = 7.0 * InstrConstants.GIGA; freqPoint <= (8.5 * InstrConstants.GIGA); freqPoint += (100 * InstrConstants.MEGA))
                {
                    Band9.Frequency.Add(freqPoint);
                }
                Band9.CenterFrequency = 8 * InstrConstants.GIGA;         // Convert to Hz from GHz.
                Band9.DACStart = DacRange.DACStart;
                Band9.DACStop = DacRange.DACStop;
                Band9.DACStep = DacRange.DACStep;
                Band9.ALCMode = HardwareConfiguration.AlcMode.ClosedLoop;
                Band9.BandEnd = 8.6 * InstrConstants.GIGA;       // Convert to Hz from GHz.
                AlcBandSettingList.Add(Band9);

                // The count 9 matches the nine bands added above. Each entry takes the shared DAC
                // limits plus the band's mode and band end, so the band end stands for the band in
                // AlcBandList.
                AlcBandList.Clear();
                HardwareConfiguration.FREQ_BANDS FreqBands = new HardwareConfiguration.FREQ_BANDS();
                for (int index = 0; index < 9; index++)
                {
                    FreqBands.AlcDacLimit.Max = AlcDacLimit.Max;
                    FreqBands.AlcDacLimit.Min = AlcDacLimit.Min;
                    FreqBands.ALCMode = AlcBandSettingList[index].ALCMode;
                    FreqBands.Frequency = AlcBandSettingList[index].BandEnd;
                    AlcBandList.Add(FreqBands);
                }
            }
            catch (Exception)
            {
                Status = STATUS.Fail;
            }
            // Runs outside the try, so the progress step is set even when building the defaults
            // failed.
            CalculateNumberOfTransactions();
            return Status;
        }

        /// <summary>
        /// Parses the band file in a fixed order: a HardwareCal element whose CalType must be ALC,
        /// DAC settings up to the first end tag, then NumOfBands followed by that many bands. Any
        /// exception in that sequence, such as a missing file, a wrong CalType or a value that does
        /// not parse, returns Fail, and Perform then loads the defaults.
        /// </summary>
        private STATUS GetBandTableConfiguration(string pathName)
        {
            bool endOfXMLFile = false;
            STATUS Status = STATUS.Successful;

            int numOfBands = 0;
            string strTemp = String.Empty;
                
            AlcBandSettingList.Clear();

            // Open the config file.
            try
            {
                using (XmlTextReader r = new XmlTextReader(pathName))
                {
                    // With no resolver, external entities and DTDs the file refers to are not
                    // fetched.
                    r.XmlResolver = null;
                    r.ReadToFollowing("HardwareCal");
                    strTemp = r.GetAttribute("CalType");

                    if (strTemp.CompareTo("ALC") != 0)
                    {
                        Status = STATUS.Fail;
                        throw new VNASystemException(ExceptionEnum.ExceptionFileIsNotValid,
                        "File not valid for this cal.", "Invalid File");
                    }
                    // DAC settings are accepted in any order until the first end tag; names
                    // outside the list are skipped.
                    while (endOfXMLFile == false)
                    {
                        r.Read();
                        switch (r.NodeType)
                        {
                            // Read the contexts for this Calibration Type
                            case XmlNodeType.Element:

                                switch (r.Name)
                                {
                                    case "DACMax":
                                        //Read the DAC maximum
                                        strTemp = r.ReadElementContentAsString();
                                        // Hex digits without a 0x prefix, so "F000" parses to
                                        // 61440; a prefix or non-hex text throws and the whole
                                        // read returns Fail.
                                        AlcDacLimit.Max = Int32.Parse(strTemp, NumberStyles.AllowHexSpecifier);
                                        break;
                                    case "DACMin":
                                        //Read the DAC minimum
                                        strTemp = r.ReadElementContentAsString();
                                        AlcDacLimit.Min = Int32.Parse(strTemp, NumberStyles.AllowHexSpecifier);
                                        break;
                                    case "DACStart":
                                        //Read the DAC start
                                        strTemp = r.ReadElementContentAsString();
                                        DacRange.DACStart = Int32.Parse(strTemp, NumberStyles.AllowHexSpecifier);
                                        break;
                                    case "DACStep":
                                        //Read the DAC step
                                        strTemp = r.ReadElementContentAsString();
                                        DacRange.DACStep = Int32.Parse(strTemp, NumberStyles.AllowHexSpecifier);
                                        break;
                                    case "DACStop":
                                        //Read the DAC stop
                                        strTemp = r.ReadElementContentAsString();
                                        DacRange.DACStop = Int32.Parse(strTemp, NumberStyles.AllowHexSpecifier);
                                        break;
                                    case "DACStartFG":
                                        //Read the fixed gain DAC start
                                        strTemp = r.ReadElementContentAsString();
                                        DacRange.DACStartFG = Int32.Parse(strTemp, NumberStyles.AllowHexSpecifier);
                                        break;
                                    case "DACStepFG":
                                        //Read the fixed gain DAC step
                                        strTemp = r.ReadElementContentAsString();
                                        DacRange.DACStepFG = Int32.Parse(strTemp, NumberStyles.AllowHexSpecifier);
                                        break;
                                    case "DACStopFG":
                                        //Read the fixed gain DAC stop
                                        strTemp = r.ReadElementContentAsString();
                                        DacRange.DACStopFG = Int32.Parse(strTemp, NumberStyles.AllowHexSpecifier);
                                        break;
                                    case "P_Default":
                                        //Read the default power
                                        DacRange.P_Default = r.ReadElementContentAsInt();
                                        break;
                                }
                                break;
                            case XmlNodeType.EndElement:
                                endOfXMLFile = true;
                                break;
                        }
                    }
                    
                    // Scans for NumOfBands and reads that many bands right after it, stopping at
                    // the next end tag.
                    endOfXMLFile = false;
                    while (!endOfXMLFile)
                    {
                        r.Read();
                        switch (r.NodeType)
                        {
                            case XmlNodeType.Element:
                                // loop to find the band count
                                string FreqStr = r.Name;
                                if (FreqStr.CompareTo("NumOfBands") == 0)
                                {
                                    numOfBands = r.ReadElementContentAsInt();
                                    // Read the bands
                                    for (int index = 0; index < numOfBands; index++)
                                    {
                                        readBandContent(r);
                                    }
                                }
                                break;
                            case XmlNodeType.EndElement:
                                endOfXMLFile = true;
                                break;
                        }
                    }
                    r.Close();

                    // Fill out the band list.
                    HardwareConfiguration.FREQ_BANDS FreqBands = new HardwareConfiguration.FREQ_BANDS();
                    // Indexed by NumOfBands, so if fewer bands were added, for example because of
                    // an unknown BandType, the lookup throws and the read returns Fail.
                    AlcBandList.Clear();
                    for (int index = 0; index < numOfBands; index++)
                    {
                        FreqBands.AlcDacLimit.Max = AlcDacLimit.Max;
                        FreqBands.AlcDacLimit.Min = AlcDacLimit.Min;
                        FreqBands.ALCMode = AlcBandSettingList[index].ALCMode;
                        FreqBands.Frequency = AlcBandSettingList[index].BandEnd;
                        AlcBandList.Add(FreqBands);
                    }
                }
            }
            catch (Exception)
            {
                // Bands read before the error stay in AlcBandSettingList until
                // ReadDefaultALCBandsValues clears the list.
                Status = STATUS.Fail;
            }
            CalculateNumberOfTransactions();
            return Status;
        }

        /// <summary>
        /// Sets a new DAC value for the calibration, sends the DAC value 
        /// to Kitty Hawk, and returns the power measured after the DAC
        /// value has been set
        /// </summary>
        /// <param name="a_PortNum"></param>
        /// <param name="a_lDacValue"></param>
        /// <param name="a_dFrequency"></param>
        /// <param name="a_MyComputation"></param>
        /// <returns></returns>
        internal float SetDACValue(HardwareConfiguration.PortNumber a_PortNum,
                                   Int64 a_lDacValue,
                                   double a_dFrequency, HardwareConfiguration a_MyComputation)
        {
            float power = 0;
            PC_TRIG_ACTION Action;
            RETURN_STATUS_INFO l_ReturnStatus = new RETURN_STATUS_INFO();
            Int32 l_iBandNum = 0;              // The corresponding band number
            AC_MiddleTierPublic.MTEnum.InternalSourceStatus SourceBandInternal = AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1Auto_Source2Auto;
            // The same DAC value fills both entries of the array ChangePowerBasedOnDAC takes, and
            // the single frequency is passed as start, stop and center.
            Int64[] DacValue = new Int64[2];
            DacValue[0] = a_lDacValue;
            DacValue[1] = a_lDacValue;
            SourceBandInternal = AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Unassigned;
            // l_iBandNum is not used by the steps below.
            a_MyComputation.FindCorrespondingBand(a_dFrequency, out l_iBandNum);

            try
            {
                // Port1 uses the first ALC trigger and every other port the second.
                if (a_PortNum == HardwareConfiguration.PortNumber.Port1)
                {
                    Action = PC_TRIG_ACTION.PC_TRIG_ALC_CAL1;
                }
                else
                {
                    Action = PC_TRIG_ACTION.PC_TRIG_ALC_CAL2;
                }

                // The meter is set to the measured frequency before the DAC change.
                PowerMeter.SetFrequency(a_dFrequency);


                a_MyComputation.ChangePowerBasedOnDAC(DacValue, a_dFrequency, 
                                    a_dFrequency, a_dFrequency, false, SourceBandInternal);

                // The configuration bytes computed into DataBuffer are downloaded before the power
                // calibration trigger, so the trigger acts on the new DAC setting.
                m_Mobius.WriteChannelBeingDownload();
                Int32 NumBytes = a_MyComputation.NumberOfBytesInList();
                m_Mobius.WriteMsgData(CommandType.CONFIG, MessageType.ISR_OUT_DATA_READY, ref a_MyComputation.DataBuffer,
                        ref NumBytes);
                m_Mobius.ConfigurePowerCalibration(Action, REQUEST_STATUS_INFO.PC_REQ_ALC_LEVEL,
                        out l_ReturnStatus);
                // Any status other than NIOS_RET_PC_LEVEL is only written to the event log; the
                // reading below is still taken and returned.
                if (l_ReturnStatus != RETURN_STATUS_INFO.NIOS_RET_PC_LEVEL)
                {
                    ManagedEventLog.GetInstance().WriteErrorFromSource(ManagedEventLog.LogSources.AmalfiCom,
                        "ConfigureALCCalibration " + l_ReturnStatus.ToString());
                }

                // sleep for 500 ms after setting DAC value. 
                Thread.Sleep(500);

                // get power from the power meter.
                string strDetPower = PowerMeter.GetPower();
                // Parsing with the invariant culture means a reply such as "-3.25" reads as -3.25
                // whatever the machine's locale.
                power = float.Parse(strDetPower, CultureInfo.InvariantCulture);
            }
            catch (Exception e)
            {
                // Any failure is rethrown as a plain Exception with the message prefixed, so
                // callers see one exception type for instrument and meter errors.
                throw new Exception("Failed to read Power Meter: " + e.Message);
            }

            return power;
        }

        /// <summary>
        /// The overload used by the calibration steps. It follows the same sequence as the one
        /// above, but sends data and the trigger on an RF path derived from the device and waits
        /// 2500 ms instead of 500 ms before reading the meter.
        /// </summary>
        internal float SetDACValue(Device device, HardwareConfiguration.PortNumber a_PortNum,
                                   Int64 a_lDacValue,
                                   double a_dFrequency, HardwareConfiguration a_MyComputation)
        {
            float power = 0;
            PC_TRIG_ACTION Action;
            RETURN_STATUS_INFO l_ReturnStatus = new RETURN_STATUS_INFO();
            Int32 l_iBandNum = 0;              // The corresponding band number
            AC_MiddleTierPublic.MTEnum.InternalSourceStatus SourceBandInternal = AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1Auto_Source2Auto;
            Int64[] DacValue = new Int64[2];
            DacValue[0] = a_lDacValue;
            DacValue[1] = a_lDacValue;
            SourceBandInternal = AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Unassigned;
            a_MyComputation.FindCorrespondingBand(a_dFrequency, out l_iBandNum);

            try
            {
                if (a_PortNum == HardwareConfiguration.PortNumber.Port1)
                {
                    Action = PC_TRIG_ACTION.PC_TRIG_ALC_CAL1;
                }
                else
                {
                    Action = PC_TRIG_ACTION.PC_TRIG_ALC_CAL2;
                }

                PowerMeter.SetFrequency(a_dFrequency);


                a_MyComputation.ChangePowerBasedOnDAC(DacValue, a_dFrequency,
                                    a_dFrequency, a_dFrequency, false, SourceBandInternal);

                m_Mobius.WriteChannelBeingDownload();
                Int32 NumBytes = a_MyComputation.NumberOfBytesInList();

                // Path 1 for the first device and 0 for the second, the same values Perform uses
                // when sending the measurement configuration.
                uint RfPath = (uint)(device == Device.DEVICE_ONE ? 1 : 0);

                m_Mobius.WriteMsgData(RfPath, CommandType.CONFIG, MessageType.ISR_OUT_DATA_READY, ref a_MyComputation.DataBuffer,
                        ref NumBytes);

                m_Mobius.ConfigurePowerCalibration(RfPath, Action, REQUEST_STATUS_INFO.PC_REQ_ALC_LEVEL,
                        out l_ReturnStatus);

                // A non-level status is logged only; the reading is still used.
                if (l_ReturnStatus != RETURN_STATUS_INFO.NIOS_RET_PC_LEVEL)
                {
                    ManagedEventLog.GetInstance().WriteErrorFromSource(ManagedEventLog.LogSources.AmalfiCom,
                        "ConfigureALCCalibration " + l_ReturnStatus.ToString());
                }

                // sleep for 2500 ms after setting DAC value. 
                Thread.Sleep(2500);
                // get power from the power meter.
                string strDetPower = PowerMeter.GetPower();
                // Parsed with the invariant culture, so the meter's decimal point is read the same
                // way on any locale.
                power = (float)float.Parse(strDetPower, CultureInfo.InvariantCulture);
            }
            catch (Exception e)
            {
                throw new Exception("Failed to read Power Meter: " + e.Message);
            }

            return power;
        }


        /// <summary>
        /// Steps the DAC over the range of the band at the given
        /// frequency, records the measured power for each step and
        /// checks the recorded powers against the power spec.
        /// </summary>
        /// <param name="device"></param>
        /// <param name="a_PortNum"></param>
        /// <param name="a_dFrequency"></param>
        /// <param name="a_iBandNum"></param>
        /// <param name="MinMax"></param>
        /// <param name="Power"></param>
        /// <returns></returns>
        internal STATUS LinearityCharacterization(Device device, HardwareConfiguration.PortNumber a_PortNum,
                                                double a_dFrequency, Int32 a_iBandNum,
                                                out Int32 MinMax, out float Power)
        {
            // Takes one reading per DAC step from DACStart toward DACStop, records each one in the
            // device's list and in a per-band dictionary, then checks the band's range with
            // ValidatePowers. On abort it returns Successful without adding the band's dictionary,
            // leaving Perform's next abort check to end the run.
            long lDacValue, theDAC = 0;
            float thepower = 0;
            STATUS Status = STATUS.Successful;
            bool bFixedGain = false;
            MinMax = 0;
            Power = 0;


            // Check the direction of operation.
            lDacValue = AlcBandSettingList[a_iBandNum].DACStart;
            theDAC = AlcBandSettingList[a_iBandNum].DACStop;
            long lDacStep;

            // Fixed gain sweeps the DAC upward and closed loop downward, matching the default
            // ranges: 9000 up to EC00, and D000 down to 3800 hex.
            if (AlcBandSettingList[a_iBandNum].ALCMode == HardwareConfiguration.AlcMode.FixedGain)
            {
                bFixedGain = true;
                lDacStep = AlcBandSettingList[a_iBandNum].DACStep;
            }
            else
            {
                bFixedGain = false;
                lDacStep = -AlcBandSettingList[a_iBandNum].DACStep;
            }

            // One HardwareConfiguration for the whole sweep, disposed when the block ends,
            // including on an early return for abort.
            using (HardwareConfiguration Computation = new HardwareConfiguration(device, 1, m_Mobius.FrequencyPlanRevision, MTEnum.VNAOperationMode.Shockline, false))
            {
                Computation.AlcBandList = AlcBandList;
                Dictionary<string, HardwareConfiguration.POWER_DAC> DACAndPower = new Dictionary<string, HardwareConfiguration.POWER_DAC>();
                HardwareConfiguration.POWER_DAC PowerDac = new HardwareConfiguration.POWER_DAC();
                string str = "";
                int step = 0;
                do
                {
                    // Checked before every DAC write, so an abort stops within one reading.
                    if (CheckAbortCal())
                    {
                        return Status;
                    }

                    thepower = SetDACValue(device, a_PortNum, lDacValue, a_dFrequency, Computation);
                    PowerDac.band = a_iBandNum;
                    PowerDac.port = (int)a_PortNum;
                    PowerDac.dac = lDacValue;
                    PowerDac.power = thepower;
                    // The step counter makes each key unique within the band, so Add cannot
                    // collide.
                    str = "CB" + a_iBandNum + "_Step" + step++;
                    DACAndPower.Add(str, PowerDac);
                    // The device decides which result list gets the reading: first device to
                    // PowerDacList, second to PowerDacListK2.
                    if (device == Device.DEVICE_ONE)
                    {
                        PowerDacList.Add(PowerDac);
                    }
                    else if (device == Device.DEVICE_TWO)
                    {
                        PowerDacListK2.Add(PowerDac);
                    }
                    // Closed-loop example: starting at 53248 with step -640, the DAC goes 53248,
                    // 52608 and on to 14848; the next value, 14208, is below the 14336 stop, so
                    // NeedToStop returns false and the loop ends after 61 readings. The body
                    // always runs at least once, so a band always has at least one reading.
                    lDacValue += lDacStep;
                    CalPercentageChangeEvent(this, new OneParamEventArg<float>((ProgressBarCounter++) * m_NumOfTransactions));

                } while (NeedToStop(lDacValue, theDAC, bFixedGain));

                // Appended in band order; Perform cleared the tables first, so this entry's
                // position equals a_iBandNum.
                if (device == Device.DEVICE_ONE)
                {
                    PowerAndDACTable.Add(DACAndPower);
                }
                else if (device == Device.DEVICE_TWO)
                {
                    PowerAndDACTableK2.Add(DACAndPower);
                }

                Status = ValidatePowers(device, a_iBandNum, out MinMax, out Power);
            }
            return Status;
        }

        /// <summary>
        /// Despite the name, it returns true while the next DAC value is still within range, which
        /// is the loop's condition to continue; a value equal to the stop is still measured.
        /// </summary>
        internal bool NeedToStop(long a_DacValue, long a_DacStop, bool a_bFixedGain)
        {
            if (a_bFixedGain)
            {
                return (a_DacValue <= a_DacStop);
            }
            else
            {
                return (a_DacValue >= a_DacStop);
            }
        }

        /// <summary>
        /// Fails the band when the lowest reading is above P_Spec_Min or the highest is below
        /// P_Spec_Max. MinMax is 1 for the low side and 2 for the high side, and Power is the
        /// offending reading; when both fail, the high-side values overwrite the low ones. Example:
        /// readings from -25 to 12 give Fail, MinMax 1, Power -25.
        /// </summary>
        internal STATUS ValidatePowers(Device device, Int32 a_iBandNum, out Int32 MinMax, out float Power)
        {
            float PowerMin = 0, PowerMax = 0;
            STATUS l_Status = STATUS.Successful;
            Power = 0;
            MinMax = 0;

            FindMinMaxPowerRecorded(device, a_iBandNum, out PowerMin, out PowerMax);

            if (PowerMin > (float)AlcPowerSpec.P_Spec_Min)
            {
                ManagedEventLog.GetInstance().WriteErrorFromSource(ManagedEventLog.LogSources.AmalfiCom, " The minimum power " + PowerMin + " more than " + AlcPowerSpec.P_Spec_Min);
                l_Status = STATUS.Fail;
                Power = PowerMin;
                MinMax = 1;
            }
            if (PowerMax < (float)AlcPowerSpec.P_Spec_Max)
            {
                ManagedEventLog.GetInstance().WriteErrorFromSource(ManagedEventLog.LogSources.AmalfiCom, " The maximum power " + PowerMax + " less than " + AlcPowerSpec.P_Spec_Max);
                l_Status = STATUS.Fail;
                Power = PowerMax;
                MinMax = 2;
            }

            return l_Status;
        }

        /// <summary>
        /// Holds one DAC per band, the one whose swept power came closest to P_Default, and
        /// measures every band frequency at it. Each offset is that reference power minus the
        /// reading. Example: reference -3 and a reading of -5 at some frequency give an offset of
        /// 2. A frequency appearing twice in the band makes Dictionary.Add throw, which ends the
        /// run in Perform's catch.
        /// </summary>
        internal void FrequencyResponseCharacterizationAndOffsets(Device device, Int32 a_iBandNum,
                                                                HardwareConfiguration.PortNumber a_PortNum)
        {
            long l_lDacDefault;
            double Frequency;
            float power;
            float fAttenuation;

            Dictionary<Double, float> FreqAndOffset = new Dictionary<Double, float>();
            // Picks the first device's offset list or the K2 list for the second device, so
            // results land with the device being measured.
            List<HardwareConfiguration.FREQ_POWER_POWEROFFSET> freqpower = device == Device.DEVICE_ONE ? FrequencyPowerOffsetList : FrequencyPowerOffsetListK2;
            HardwareConfiguration Computation = new HardwareConfiguration(device, 1,m_Mobius.FrequencyPlanRevision,MTEnum.VNAOperationMode.Shockline, false);

            try
            {
                Computation.AlcBandList = AlcBandList;
                HardwareConfiguration.FREQ_POWER_POWEROFFSET FreqPower = new HardwareConfiguration.FREQ_POWER_POWEROFFSET();

                // Needs this band's entry in the power table from LinearityCharacterization; the
                // out value is the measured power at the chosen DAC and serves as the reference
                // for every offset.
                l_lDacDefault = FindClosestDACForDefaultPower(device, a_iBandNum, out fAttenuation);

                for (int index = 0; index < AlcBandSettingList[a_iBandNum].Frequency.Count; index++)
                {
                    if (CheckAbortCal())
                    {
                        return;
                    }
                    Frequency = AlcBandSettingList[a_iBandNum].Frequency[index];
                    power = SetDACValue(device, a_PortNum, l_lDacDefault, Frequency, Computation);
                    // fAttenuation holds the reference power from FindClosestDACForDefaultPower,
                    // not a stored source attenuation.
                    FreqAndOffset.Add(Frequency, fAttenuation - power);

                    FreqPower.band = a_iBandNum;
                    FreqPower.port = (int)a_PortNum;
                    FreqPower.frequency = Frequency;
                    FreqPower.power = power;
                    FreqPower.powerOffset = fAttenuation - power;

                    freqpower.Add(FreqPower);
                    CalPercentageChangeEvent(this, new OneParamEventArg<float>((ProgressBarCounter++) * m_NumOfTransactions));
                }

                if (device == Device.DEVICE_ONE)
                {
                    FreqAndOffsetTable.Add(FreqAndOffset);
                }
                else if (device == Device.DEVICE_TWO)
                {
                    FreqAndOffsetTableK2.Add(FreqAndOffset);
                }
                
            }
            finally
            {
                // Disposal is in finally, so an abort return or an exception from SetDACValue
                // still releases the configuration.
                Computation.Dispose();
            }
        }


        /// <summary>
        /// Scans the band's recorded powers for the one nearest P_Default, accepting only
        /// differences below the magnitude of P_Spec_Min (30). Example: P_Default 0 and readings
        /// -12, -3 and 4 give differences 12, 3 and 4, so the DAC behind -3 is returned and -3 is
        /// the out power. If no reading is within range, DAC 0 is returned and the out power stays
        /// P_Default. Ties keep the earlier step.
        /// </summary>
        internal long FindClosestDACForDefaultPower(Device device, Int32 a_iBandNum, out float a_fPowerDefault)
        {
            long l_DAC = 0;
            float powerDiff;
            // The starting threshold. A reading must beat it strictly to be chosen, so the
            // threshold shrinks as closer readings are found.
            float def_diff = Math.Abs((int)AlcPowerSpec.P_Spec_Min);

            List<float> listOfPowers = new List<float>();
            int index = 0;
            List<Dictionary<string, HardwareConfiguration.POWER_DAC>> powerAndDACTable = device == Device.DEVICE_ONE ? PowerAndDACTable : PowerAndDACTableK2;

            // Built from the same dictionary's Values as GetListOfPowers uses, so index i in the
            // power list and in this list refers to the same DAC step.
            List<HardwareConfiguration.POWER_DAC> powerAndDACList = new List<HardwareConfiguration.POWER_DAC>(powerAndDACTable[a_iBandNum].Values);

            a_fPowerDefault = DacRange.P_Default; 
            GetListOfPowers(device, a_iBandNum, ref listOfPowers);

            l_DAC = 0;

            // index counts every reading, chosen or not, to stay aligned with powerAndDACList.
            foreach (float power in listOfPowers)
            {
                float currentPower = (float)power;
                powerDiff = (float)Math.Abs((float)DacRange.P_Default - currentPower);
                if (powerDiff < def_diff)
                {
                    def_diff = powerDiff;
                    a_fPowerDefault = currentPower;
                    l_DAC = powerAndDACList[index].dac;
                }
                index++;
            }
            return l_DAC;
        }

        #region File settings

        /// <summary>
        /// Appends the band's powers to a_Powers in the order of the band dictionary's Values, so
        /// the caller's list can already hold entries. Throws when the device's table is empty; a
        /// band index past its end also throws.
        /// </summary>
        internal void GetListOfPowers(Device device, Int32 a_iBandNum,
                                      ref List<float> a_Powers)
        {
            List<Dictionary<string, HardwareConfiguration.POWER_DAC>> powerAndDACTable = device == Device.DEVICE_ONE ? PowerAndDACTable : PowerAndDACTableK2;

            // An empty table means no sweep has run for this device, for example after an abort
            // before the first band finished.
            if (powerAndDACTable != null && powerAndDACTable.Count > 0)
            {
                List<HardwareConfiguration.POWER_DAC> powerAndDACList = new List<HardwareConfiguration.POWER_DAC>(powerAndDACTable[a_iBandNum].Values);
                for (int index = 0; index < powerAndDACList.Count; index++)
                {
                    a_Powers.Add((float)powerAndDACList[index].power);
                }
            }
            else
            {
                throw new Exception("Unable to get the list of powers");
            }
        }

        /// <summary>
        /// Appends the DACs in the same Values order as GetListOfPowers, so the two lists pair up
        /// by index when built for the same band.
        /// </summary>
        internal void GetListOfDACs(Device device, Int32 a_iBandNum,
                                     ref List<Int64> a_DACs)
        {
            List<Dictionary<string, HardwareConfiguration.POWER_DAC>> powerAndDACTable = device == Device.DEVICE_ONE ? PowerAndDACTable : PowerAndDACTableK2;

            if (powerAndDACTable != null && powerAndDACTable.Count > 0)
            {
                List<HardwareConfiguration.POWER_DAC> powerAndDACList = new List<HardwareConfiguration.POWER_DAC>(powerAndDACTable[a_iBandNum].Values);
                for (int index = 0; index < powerAndDACList.Count; index++)
                {
                    a_DACs.Add(powerAndDACList[index].dac);
                }
            }
            else
            {
                throw new Exception("Unable to get the list of DACs");
            }
        }

        /// <summary>
        /// Sorts a copy of the band's powers and returns the first and last values. Each band has
        /// at least one reading because the sweep loop's body runs at least once.
        /// </summary>
        internal void FindMinMaxPowerRecorded(Device device, Int32 a_iBandNum,
                                              out float a_PowerMin, out float a_PowerMax)
        {
            List<float> listOfPowers = new List<float>();
            GetListOfPowers(device, a_iBandNum, ref listOfPowers);
            listOfPowers.Sort();
            a_PowerMin = (float)listOfPowers[0];
            a_PowerMax = (float)listOfPowers[listOfPowers.Count - 1];
        }

        /// <summary>
        /// Writes one .alc XML file for the pass: a header, the 1-based port number, the
        /// temperature and timestamp from AlcTimeTempInfo, the frequency-and-offset table, the
        /// power-and-DAC table, and the band list. strFileName is not used to build the path. Any
        /// exception closes the writer and is rethrown with a "Fail to write:" prefix.
        /// </summary>
        public void saveCalDataFile(string strFileName, int a_iPortNum, MTEnum.PortNumberEnum portNumber)
        {
            Int32 index = 0;
            // Turns the 0-based port index into 1 or 2 for the file name and the PortNumber
            // element; AlcTimeTempInfo is read back at index a_iPortNum - 1, the slot Perform
            // filled.
            a_iPortNum++;
            string strFilePath = DependenciesFolderPath + @"\\ALCCalibration_"
                                                                     + a_iPortNum.ToString() + ".alc";

            XmlTextWriter wr = XMLHelper.CreateXMLFile(strFilePath);

            try
            {
                GenerateHeader("ALC", wr);

                XMLHelper.WriteXMLElementInt("PortNumber", a_iPortNum, wr);

                wr.WriteComment("Temperature in Celcius");
                XMLHelper.WriteXMLElementFloat("Temperature", AlcTimeTempInfo[a_iPortNum - 1].TemperatureSensor, wr);

                XMLHelper.WriteTimeStampStruct("TimeStamp", AlcTimeTempInfo[a_iPortNum - 1].TimeStamp, wr);

                wr.WriteComment("Frequency(Hz), PowerOffset(dB), BandNumber, PortNumber");

                wr.WriteStartElement("FrequencyAndPowerOffsetTable");

                // Port1 and Port2 read the first device's tables and Port3 and Port4 the K2
                // tables. For Port1and2 neither branch matches and the table stays null.
                List<Dictionary<Double, float>> freqAndOffsetTable = null;

                if (portNumber == MTEnum.PortNumberEnum.Port1 || portNumber == MTEnum.PortNumberEnum.Port2)
                {
                    freqAndOffsetTable = FreqAndOffsetTable;
                }
                else if (portNumber == MTEnum.PortNumberEnum.Port3 || portNumber == MTEnum.PortNumberEnum.Port4)
                {
                    freqAndOffsetTable = FreqAndOffsetTableK2;
                }

                // Indexed by AlcBandList position, so both tables must hold one entry per band.
                for (int band = 0; band < AlcBandList.Count; band++)
                {
                    XMLHelper.WriteXMLElementInt("BandNumber", band, wr);
                    List<double> freq = new List<Double>(freqAndOffsetTable[band].Keys);
                    List<float> offset = new List<float>(freqAndOffsetTable[band].Values);
                    for (int step = 0; step < freqAndOffsetTable[band].Count; step++)
                    {
                        // Index numbers run on across bands rather than restarting per band. Each
                        // entry is "frequency, offset, band, port", and this table writes the port
                        // as the enum name.
                        XMLHelper.WriteXMLElementString("Index" + index++,
                                            freq[step] + ", " + offset[step] +
                                             ", " + band + ", " + portNumber.ToString(), wr);
                    }
                }

                wr.WriteEndElement();

                wr.WriteComment("Power(dBm), Dac, BandNumber, PortNumber");
                wr.WriteStartElement("PowerAndDacTable");
                index = 0;
                List<Dictionary<string, HardwareConfiguration.POWER_DAC>> powerAndDACTable = null;
                if (portNumber == MTEnum.PortNumberEnum.Port1 || portNumber == MTEnum.PortNumberEnum.Port2)
                {
                    powerAndDACTable = PowerAndDACTable;
                }
                else if (portNumber == MTEnum.PortNumberEnum.Port3 || portNumber == MTEnum.PortNumberEnum.Port4)
                {
                    powerAndDACTable = PowerAndDACTableK2;
                }

                for (int band = 0; band < AlcBandList.Count; band++)
                {
                    XMLHelper.WriteXMLElementInt("BandNumber", band, wr);
                    List<float> powerList = new List<float>();
                    List<Int64> DACList = new List<Int64>();


                    if (portNumber == MTEnum.PortNumberEnum.Port1 || portNumber == MTEnum.PortNumberEnum.Port2)
                    {
                        GetListOfPowers(Device.DEVICE_ONE, band, ref powerList);
                        GetListOfDACs(Device.DEVICE_ONE, band, ref DACList);
                    }
                    else if (portNumber == MTEnum.PortNumberEnum.Port3 || portNumber == MTEnum.PortNumberEnum.Port4)
                    {
                        GetListOfPowers(Device.DEVICE_TWO, band, ref powerList);
                        GetListOfDACs(Device.DEVICE_TWO, band, ref DACList);
                    }

                    // The power and DAC lists come from the same dictionary in the same order, so
                    // step n pairs a power with its DAC. The DAC is written in hex, for example
                    // 53248 as D000, and the port as the 1-based number, unlike the enum name in
                    // the first table.
                    for (int step = 0; step < powerAndDACTable[band].Count; step++)
                    {

                        XMLHelper.WriteXMLElementString("Index" + index++,
                                            powerList[step] + ", " + DACList[step].ToString("X") +
                                             ", " + band + ", " + a_iPortNum.ToString(), wr);
                    }
                }
                wr.WriteEndElement();


                // write bands to the same cal file incase the AS was using it
                wr.WriteComment("Band configuration");
                // Records each band's DAC limits in hex, its ALC mode as ClosedLoop or FixedGain,
                // and its band end, using the element names the band reader uses.
                wr.WriteStartElement("Bands");

                XMLHelper.WriteXMLElementInt("NumOfBands", AlcBandList.Count, wr);

                for (int band = 0; band < AlcBandList.Count; band++)
                {
                    wr.WriteStartElement("Band" + band);
                    XMLHelper.WriteXMLElementString("DACMax",
                        AlcBandList[band].AlcDacLimit.Max.ToString("X"), wr);
                    XMLHelper.WriteXMLElementString("DACMin",
                        AlcBandList[band].AlcDacLimit.Min.ToString("X"), wr);

                    if (AlcBandList[band].ALCMode == HardwareConfiguration.AlcMode.ClosedLoop)
                    {
                        XMLHelper.WriteXMLElementString("ALCMode", "ClosedLoop", wr);
                    }
                    else
                    {
                        XMLHelper.WriteXMLElementString("ALCMode", "FixedGain", wr);

                    }

                    // Convert freq to MHz since Freq calculations are done in Hz
                    double Freq = AlcBandList[band].Frequency / InstrConstants.MEGA;
                    // Written in MHz because the band readers multiply by MEGA on input; for
                    // example, a band end of 2.499 GHz held in Hz is written as 2499.
                    XMLHelper.WriteXMLElementDouble("BandEnd",
                        Freq, wr);
                    wr.WriteEndElement();
                }
                wr.WriteEndElement();


                wr.WriteEndDocument();
                wr.Close();
            }
            catch (Exception e)
            {
                // The writer is closed before rethrowing, so the partly written file is not left
                // open.
                wr.Close();
                throw new Exception("Fail to write: " + e.Message);
            }
        }
        #endregion

        #endregion

    }
}
