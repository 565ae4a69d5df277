/*
 * Runs a power-sweep calibration on one port at a single CW frequency and keeps the result as a
 * table of offsets. Perform first requests an IF cal, then Perform_PowerSearch walks
 * NumberOfPowerPoints steps. At each step it sends the source and target power for that point to
 * the base-class call SetHardwarePowerLevelandReadSensor_Newton, appends the returned offset to
 * m_CWFrequencyPowerOffsetList and writes the table to XML. Before a run the caller must fill
 * SrcPowerList and TargetPowerList, set NumberOfPowerPoints and CWFrequency, and assign
 * MobiusLayer. AbortCal sets a flag that the search polls, and results go out through
 * PowerCalStatusEvent. The two readers load the saved XML back, one into the settings properties
 * and one into the offset table.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Mobius_USB_Interface
{
    public class PowerCalPowerSweep : PowerCalibration
    {
        #region Fields

        /// <summary>
        /// Start and stop source powers of the sweep; they are only stored here and round-trip
        /// through the StartPower and StopPower XML elements.
        /// </summary>
        float m_StartPower;
        float m_StopPower;
        /// <summary>
        /// Target start and stop powers; they round-trip through the TargetStartPower and
        /// TargetStopPower XML elements.
        /// </summary>
        float m_TargetStartPower;
        float m_TargetStopPower;
        /// <summary>
        /// Stored and saved as the PowerOffset element but not used by the sweep itself.
        /// </summary>
        float m_PowerOffset;
        /// <summary>
        /// Per-point target powers, indexed in step with m_SrcPowerList; both must hold at least
        /// NumberOfPowerPoints entries, or the search's indexing throws and the run ends as
        /// BadData.
        /// </summary>
        List<float> m_TargetPowerList;
        List<float> m_SrcPowerList;
        /// <summary>
        /// CW frequency in Hz, used for every point of the sweep after being clamped to the meter's
        /// range.
        /// </summary>
        double m_CWFrequency;
        /// <summary>
        /// May be null; the measurement configuration send checks for that, but RequestanIFCal
        /// reads it without a check.
        /// </summary>
        IMobius m_Mobius;

        List<HardwareConfiguration.POWER_DAC> m_PowerDacList;
        /// <summary>
        /// Number of sweep steps; it drives the loop in Perform_PowerSearch and the percentage
        /// calculation.
        /// </summary>
        int m_NumberOfPowerPoints;
        /// <summary>
        /// Result table; one entry is appended per completed point, and it is cleared at the start
        /// of each search and by the table reader.
        /// </summary>
        List<HardwareConfiguration.FREQ_POWER_POWEROFFSET> m_CWFrequencyPowerOffsetList;

        #endregion

        #region Events

        /// <summary>
        /// Raised after each point with i / (N - 1) * 100; e.g. N = 5 and i = 2 gives 50. With N =
        /// 1 the float division is 0/0, which gives NaN.
        /// </summary>
        public override event EventHandler<AC_MiddleTierPublic.OneParamEventArg<float>> CalPercentageChangeEvent;
        public override event EventHandler<AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.CalStatus>> CalAbortEvent;
        /// <summary>
        /// Raised through SendCalStatus, which first sends a direction-3 measurement configuration
        /// when there is a subscriber.
        /// </summary>
        public override event EventHandler<AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.CalStatus>> PowerCalStatusEvent;
        public override event EventHandler<EventArgs> ProcessCalDataEvent;
        public override event EventHandler<AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.CalStatus>> CalAbortCompleteEvent;
        public event EventHandler<AC_MiddleTierPublic.TwoParamEventArgs<AC_MiddleTierPublic.MTEnum.PowerMeterError, AC_MiddleTierPublic.MTEnum.DisplayInfoType>> PowerMeterErrorEvent;
        public event EventHandler<AC_MiddleTierPublic.OneParamEventArg<float>> TargetStartPowerChangeEvent;
        public event EventHandler<AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.UserNotificationMessage>> UserNotification;
        public event EventHandler UpdateEffRangeIfNeededEvent;

        #endregion

        #region Internal Source

        /// <summary>
        /// ALC calibration tables; they are passed unchanged to the base-class search call for
        /// every point.
        /// </summary>
        List<HardwareConfiguration.FREQ_POWER_POWEROFFSET> m_ALCCalFreqOffsetList;
        List<HardwareConfiguration.POWER_DAC> m_ALCCalPowerDacList;
        List<HardwareConfiguration.FREQ_BANDS> m_AlcBandList;

        /// <summary>
        /// Internal source status, passed unchanged to the base-class search call.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.InternalSourceStatus internalSrcStatus = AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Unassigned;
        private MultipleSourceEquationData multipleSourceEquationData = new MultipleSourceEquationData();  //Used for both Internal and External. 

        #endregion

        #region Sweep Delay Support

        /// <summary>
        /// Sweep delay settings; they are applied only when the measurement configuration is built
        /// for direction 3.
        /// </summary>
        bool m_sweepDelayEnabled;
        double m_sweepTime;

        #region Constructors
        /// <summary>
        /// Copies the sweep range, the ALC tables and the delay settings, and clears the abort
        /// flag. Targets, source lists, point count, frequency and the hardware layer must still be
        /// set through properties.
        /// </summary>
        public PowerCalPowerSweep(AC_MiddleTierPublic.IPowerMeterControl powermeter, AC_MiddleTierPublic.ITimeStamp timestamp, AC_MiddleTierPublic.MTEnum.PortNumberEnum portnumber, float startpower, float stoppower, List<HardwareConfiguration.POWER_DAC> alccalpowerdaclist,
                                    List<HardwareConfiguration.FREQ_POWER_POWEROFFSET> alccalfreqoffsetlist, bool sweepDelayEnabled, double sweepTime)
            : base(powermeter, timestamp, portnumber)
        {

            this.m_StartPower = startpower;
            this.m_StopPower = stoppower;
            this.m_ALCCalPowerDacList = alccalpowerdaclist;
            this.m_ALCCalFreqOffsetList = alccalfreqoffsetlist;
            this.m_CWFrequencyPowerOffsetList = new List<HardwareConfiguration.FREQ_POWER_POWEROFFSET>();
            this.m_AbortCal = false;
            this.m_sweepDelayEnabled = sweepDelayEnabled;
            this.m_sweepTime = sweepTime;

        }


        /// <summary>
        /// Creates only the result list; the power lists, ALC tables and hardware layer stay null
        /// until assigned.
        /// </summary>
        public PowerCalPowerSweep()
        {

            this.m_CWFrequencyPowerOffsetList = new List<HardwareConfiguration.FREQ_POWER_POWEROFFSET>();

        }
        #endregion


        /// <summary>
        /// Write-only hook for the hardware layer used for configuration sends, the IF cal and the
        /// search call.
        /// </summary>
        public IMobius MobiusLayer
        {
            set { this.m_Mobius = value; }
        }
        public List<HardwareConfiguration.POWER_DAC> PowerDacList
        {
            get { return m_PowerDacList; }
        }

        /// <summary>
        /// Returns the same list instance that the search fills and clears, so holding it across
        /// runs shows the newest data.
        /// </summary>
        public List<HardwareConfiguration.FREQ_POWER_POWEROFFSET> CWFrequencyPowerOffsetList
        {
            get { return this.m_CWFrequencyPowerOffsetList; }
        }

        public List<float> TargetPowerList
        {
            get { return m_TargetPowerList; }
            set { m_TargetPowerList = value; }
        }

        public List<float> SrcPowerList
        {
            get { return m_SrcPowerList; }
            set { m_SrcPowerList = value; }
        }

        public override float SourceAttenuation
        {
            get
            {
                return this.m_SourceAttenuation;
            }
            set
            {
                this.m_SourceAttenuation = value;
            }
        }

        /// <summary>
        /// Backing value for Version, which is saved as PCPS_Version and read back from it.
        /// </summary>
        private uint c_version;
        public override uint Version
        {
            get { return this.c_version; }
            set { this.c_version = value; }
        }

        public double CWFrequency
        {
            get
            {
                return this.m_CWFrequency;
            }
            set
            {
                this.m_CWFrequency = value;
            }
        }

        public float StartPower
        {
            get
            {
                return this.m_StartPower;
            }
            set
            {
                this.m_StartPower = value;
            }
        }

        public float StopPower
        {
            get
            {
                return this.m_StopPower;
            }
            set
            {
                this.m_StopPower = value;
            }
        }

        public float TargetStartPower
        {
            get
            {
                return this.m_TargetStartPower;
            }
            set
            {
                this.m_TargetStartPower = value;
            }
        }

        public float TargetStopPower
        {
            get
            {
                return this.m_TargetStopPower;
            }
            set
            {
                this.m_TargetStopPower = value;
            }
        }

        public List<HardwareConfiguration.POWER_DAC> ALCCalPowerDacList
        {
            get
            {
                return this.m_ALCCalPowerDacList;
            }
            set
            {
                this.m_ALCCalPowerDacList = value;
            }
        }

        public List<HardwareConfiguration.FREQ_POWER_POWEROFFSET> ALCCalFreqOffsetList
        {
            get
            {
                return this.m_ALCCalFreqOffsetList;
            }
            set
            {
                this.m_ALCCalFreqOffsetList = value;
            }

        }
        public List<HardwareConfiguration.FREQ_BANDS> ALCBandList
        {
            set
            {
                this.m_AlcBandList = value;
            }
            get
            {
                return m_AlcBandList;
            }

        }

        public float PowerOffset
        {
            set { this.m_PowerOffset = value; }
            get { return this.m_PowerOffset; }
        }


        public AC_MiddleTierPublic.MTEnum.InternalSourceStatus InternalSourceStatus
        {
            get { return this.internalSrcStatus; }
            set { this.internalSrcStatus = value; }
        }

        public MultipleSourceEquationData MultipleSourceEquationData
        {
            get { return multipleSourceEquationData; }
            set { multipleSourceEquationData = value; }
        }


        #endregion

        #region Members
        bool m_AbortCal;
        #endregion

        #region Public Methods
        /// <summary>
        /// Only sets a flag. The search checks it before each point and after a failed point, so a
        /// hardware call already in progress finishes first.
        /// </summary>
        public override void AbortCal()
        {
            this.m_AbortCal = true;
        }

        /// <summary>
        /// Reports the abort flag; the search resets it to false once it has acted on it.
        /// </summary>
        public override bool isAbortCalCalled()
        {
            return m_AbortCal;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Returns whether the directory exists after an attempt to create it. An empty string
        /// returns false without touching the disk. Any exception from CreateDirectory, for example
        /// on a null path, is swallowed, and the result comes from the re-check in finally.
        /// </summary>
        public bool MakeSurePathExists(string path)
        {
            bool result = false;
            if (path != "")
            {

                result = System.IO.Directory.Exists(path);

                if (!result)
                {
                    try
                    {
                        System.IO.Directory.CreateDirectory(path);
                    }
                    catch
                    {; }
                    finally
                    {
                        result = System.IO.Directory.Exists(path);
                    }

                }

            }
            return result;
        }



        /// <summary>
        /// Builds the measurement configuration sent to the hardware layer. Direction 1 is used for
        /// Port1 and 2 for Port2 at the start of a search, and 3 on every status report. Only
        /// direction 3 copies the sweep delay settings.
        /// </summary>
        void handlePowerCalMeasurementConfiguration(int iMeasurementDirection)
        {

            MEAS_CONFIGURATION measConfig = new MEAS_CONFIGURATION();

            measConfig.TSMode = 0;                 //Set to swept
            measConfig.Application = 0;            //Full calibration
            measConfig.Number_Avg = 1;             //No Average
            measConfig.PointsToCollect = 8;        //Setting to eight becuase 8 is the smallest allowed sweep point. Less then 8 is going to rounded up on the HW
            measConfig.Single_Sweep = 0;           //Continious Sweep
            measConfig.SweepType = 0;              //Linear
            measConfig.Delay_Per_Point_En = 0;     //Disable by Deafult.  Will be changed later if required
            measConfig.Delay_Per_Point_usec = 0;   //Changed later in code, if required
            measConfig.IFBW = 1000;                //Always 1KHz for HW based power cals
            measConfig.Measuremt_Direction = (byte)iMeasurementDirection;   // Forward or Reverse.  Primary port brach source module pwr cal and secondary port is backwards 

            // Converts seconds to microseconds; e.g. a sweep time of 0.002 s gives 2000 µs.
            if (3 == measConfig.Measuremt_Direction)   //Sweep 
            {
                measConfig.Delay_Per_Point_En = (byte)(this.m_sweepDelayEnabled ? 1 : 0);
                measConfig.Delay_Per_Point_usec = (uint)(this.m_sweepTime * 1e6);  //Note that the Mobius and NIOS convert this to seconds
            }


            // Without a hardware layer nothing is sent, and the configuration object is discarded.
            if (this.m_Mobius != null)
            {
                m_Mobius.SendMeasurementConfigurationInformation(1, ref measConfig);
            }
        }

        /// <summary>
        /// Does nothing, not even the hardware configuration send, when nobody subscribes to
        /// PowerCalStatusEvent. Otherwise every status report resends the direction-3 configuration
        /// before raising the event.
        /// </summary>
        internal void SendCalStatus(AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.CalStatus> args)
        {
            if(this.PowerCalStatusEvent != null)
            {
                //Hack to get the number of points and locations.  
                //No point in all this if the cal event is not subscribned to
                handlePowerCalMeasurementConfiguration(3);
                PowerCalStatusEvent(this, args);
            }
        }

        /// <summary>
        /// Same pattern as SendCalStatus, but only when CalAbortCompleteEvent has subscribers.
        /// </summary>
        internal void SendCalAbortCompleteEvent(AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.CalStatus> args)
        {
            if (this.CalAbortCompleteEvent != null)
            {
                //Hack to get the number of points and locations.  
                //No point in all this if the cal event is not subscribned to
                handlePowerCalMeasurementConfiguration(3);
                CalAbortCompleteEvent(this, args);
            }
        }


        /// <summary>
        /// Returns 0 when every point completes and no offset equals -100, and 1 on abort, point
        /// failure, bad offset, failed handshake or exception. The finally's -1 reaches the caller
        /// only on the exception path, because the returns inside try have already taken their
        /// value when finally runs. The power sensor is disconnected on every exit.
        /// </summary>
        public int Perform_PowerSearch()
        {
            string strError = string.Empty; //Used by readcalData function
 
            double m_CW_Frequency = 0.0;  //Used for Sending to HW
         
            float new_offset = 0;
            int ret = 0;

            // Port index 0 or 1 stored in each result row.
            int port = (this.PortNumber == AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port1) ? 0 : 1; //External Use
            HardwareConfiguration.PortNumber port_num;
            HardwareConfiguration.FREQ_POWER_POWEROFFSET data;
            data = new HardwareConfiguration.FREQ_POWER_POWEROFFSET();

            //Clear stuff
            this.m_CWFrequencyPowerOffsetList.Clear();
          
            try
            {
                //make sure everything is ok with the meter.  Do not proceed if meter is bad.
                bool bControllerState = this.PowerSensorHandshake();

                // A failed handshake skips the whole sweep and reports ControllerStateError.
                if (bControllerState)
                {

                    #region Set all the parameters necessary for cal
                    port_num = (this.PortNumber == AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port1) ? HardwareConfiguration.PortNumber.Port1 : HardwareConfiguration.PortNumber.Port2;

                    // The direction sent follows the port: 1 for Port1, 2 for Port2.
                    if (port_num == HardwareConfiguration.PortNumber.Port1)
                    {
                        //Primary Port 
                        this.handlePowerCalMeasurementConfiguration(1);
                    }
                    else if (port_num == HardwareConfiguration.PortNumber.Port2)
                    {
                        //Secondary Port 
                        this.handlePowerCalMeasurementConfiguration(2);
                    }

                    //Based on the test 
                    m_CW_Frequency = this.CWFrequency;

                    #region Set the power level and perform the cal
                    // Holds the previous point's offset. Each call passes SrcPowerList[i] plus it
                    // as its last argument; e.g. a source of -10 with a previous offset of 1.5
                    // passes -8.5, and the first point adds 0.
                    float new_src_pwr = 0.0f;
                    for (int i = 0; i < NumberOfPowerPoints; i++)
                    {
                        // An abort requested between points reports Cancelled to both events,
                        // clears the flag and returns 1 without saving.
                        if (m_AbortCal)
                        {
                            this.m_AbortCal = false;
                            this.SendCalStatus(new AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.CalStatus>(AC_MiddleTierPublic.MTEnum.CalStatus.Cancelled));
                            this.SendCalAbortCompleteEvent(new AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.CalStatus>(AC_MiddleTierPublic.MTEnum.CalStatus.Cancelled));
                            ret = 1;
                            return ret;
                        }

                        // Clamps the frequency to the meter limits, which are scaled by 1e6; e.g.
                        // a MinFrequency of 10 makes a 5e6 Hz request 10e6 Hz.
                        if (m_CW_Frequency < (this.PowerMeter.MinFrequency * 1e6))
                            m_CW_Frequency = this.PowerMeter.MinFrequency * 1e6;
                        else if (m_CW_Frequency > (this.PowerMeter.MaxFrequency * 1e6))
                            m_CW_Frequency = this.PowerMeter.MaxFrequency * 1e6;


                        // A false return ends the sweep. If the abort flag was set during the
                        // call, it is Cancelled; otherwise it is BadData. No file is written on
                        // this path.
                        if (!SetHardwarePowerLevelandReadSensor_Newton(m_CW_Frequency, this.SrcPowerList[ i], this.TargetPowerList[i],
                                                            out new_offset, this.m_ALCCalPowerDacList, this.m_ALCCalFreqOffsetList,
                                                            this.m_AlcBandList, this.m_Mobius, HardwareConfiguration.PowerCalMode.PowerCalPowerSweep, null, this.internalSrcStatus, this.multipleSourceEquationData,
                                                            this.SrcPowerList[i]+ new_src_pwr))
                        {
                            if (m_AbortCal)
                            {
                                this.m_AbortCal = false;
                                this.SendCalStatus(new AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.CalStatus>(AC_MiddleTierPublic.MTEnum.CalStatus.Cancelled));
                                this.SendCalAbortCompleteEvent(new AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.CalStatus>(AC_MiddleTierPublic.MTEnum.CalStatus.Cancelled));
                            }
                            else
                            {
                                this.SendCalStatus(new AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.CalStatus>(AC_MiddleTierPublic.MTEnum.CalStatus.BadData));
                            }
                            ret = 1;
                            return ret;
                        }


                        //Record the Frequency to Offset Data
                        data.powerOffset = new_offset;
                        // Carries this offset into the next point's starting argument.
                        new_src_pwr = new_offset;
                        data.port = port;
                        data.frequency = m_CW_Frequency;
                        data.power = SrcPowerList[i];
                        data.targetpower = TargetPowerList[i];

                        // Adds the point's row; a failed point returns before this line, so rows
                        // exist only for completed points.
                        this.m_CWFrequencyPowerOffsetList.Add(data);

                        //Send the calculation complete event
                        if (this.CalPercentageChangeEvent != null)
                            this.CalPercentageChangeEvent(this, new AC_MiddleTierPublic.OneParamEventArg<float>((float)(i) / ((float)this.NumberOfPowerPoints - 1) * 100));

                    }
                    #endregion
                    #endregion

                    #region check the power list and set the cal type.
                    // With Port1 the file is
                    // DependenciesFolderPath\LinearPowerCal\Ch1_Port1LinearCal.xml. Only
                    // DependenciesFolderPath and its Serialization folder are ensured here.
                    string strTmpDataFile = DependenciesFolderPath + "\\LinearPowerCal\\Ch1_" + this.PortNumber.ToString() + "LinearCal.xml"; 
                    string TempCalFileSerialization = DependenciesFolderPath + "\\Serialization";
                    this.MakeSurePathExists(DependenciesFolderPath);
                    this.MakeSurePathExists(TempCalFileSerialization);
                    // The file is written before the offsets are checked, so it exists even when
                    // the check below reports BadData.
                    this.saveCalDataFile(strTmpDataFile);
                    for (int i = 0; i < m_CWFrequencyPowerOffsetList.Count; i++)
                    {
                        // An offset of exactly -100 in any row makes the run report BadData and
                        // return 1 without reporting Successful.
                        if (m_CWFrequencyPowerOffsetList[i].powerOffset == -100f)
                        {
                            this.SendCalStatus(new AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.CalStatus>(AC_MiddleTierPublic.MTEnum.CalStatus.BadData));
                            return 1; //We are not doing save cal
                        }
                    }
                    //If we reached here then we should have a valid cal
                    this.SendCalStatus(new AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.CalStatus>(AC_MiddleTierPublic.MTEnum.CalStatus.Successful));

                    #endregion
                    ret = 0;
                    return ret;
                }
                else
                {
                    this.SendCalStatus(new AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.CalStatus>(AC_MiddleTierPublic.MTEnum.CalStatus.ControllerStateError));
                }

                ret = 1;
                return ret;
            }
            catch (Exception)
            {
                ret = 1;
                this.SendCalStatus(new AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.CalStatus>(AC_MiddleTierPublic.MTEnum.CalStatus.BadData));
            }
            finally
            {//always disconnect
                // Runs on every exit, including the early returns above.
                if (!this.PowerSensorHandDisconnect())
                {
                    ret = -1;
                }
            }

            return ret;
        }
        /// <summary>
        /// Runs the search and discards its return code, so callers see the outcome only through
        /// events.
        /// </summary>
        private void ThreadProc()
        {
            this.Perform_PowerSearch();
        }

        /// <summary>
        /// Skipped when the hardware layer uses fake measurement data; the returned status is not
        /// inspected.
        /// </summary>
        void RequestanIFCal()
        {
            RETURN_STATUS_INFO rStatus = RETURN_STATUS_INFO.NIOS_RET_PC_NONE;

            if (!m_Mobius.UseFakeMeasData)
            {
                this.m_Mobius.PerformIFCal(IFCalMode.IFCal, out rStatus);
            }
        }

        /// <summary>
        /// Runs the IF calibration before the power search. An exception in either is reported as
        /// BadData, and the method then returns 1.
        /// </summary>
        public override int Perform()
        {
            int ret = 0;

            try
            {
                // Perform_PowerSearch catches its own exceptions, so this catch mainly sees
                // failures from the IF cal request.
                this.RequestanIFCal();
                ret = Perform_PowerSearch();
            }
            catch (Exception)
            {
                ret = 1;
                // Raises the event directly, so no direction-3 configuration is sent on this path.
                if (this.PowerCalStatusEvent != null)
                    this.PowerCalStatusEvent(this, new AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.CalStatus>(AC_MiddleTierPublic.MTEnum.CalStatus.BadData));
            }

            return ret;
        }


        #endregion


        public int NumberOfPowerPoints
        {
            get { return m_NumberOfPowerPoints; }
            set { m_NumberOfPowerPoints = value; }
        }

        /// <summary>
        /// Writes the header, the settings, then one IndexN element per result row. Each row holds
        /// the frequency, the offset, the source power and the target power, formatted with
        /// ToString and joined by ", ". On failure the writer is closed and an Exception with a
        /// "Fail to write:" message is thrown.
        /// </summary>
        public override void saveCalDataFile(string strFileName)
        {
            XmlTextWriter c_xmlTextWriter = XMLHelper.CreateXMLFile(strFileName);

            try
            {
                //Generic Header
                GenerateHeader("PowerCalPowerSweep", c_xmlTextWriter);

                //Notes
                c_xmlTextWriter.WriteComment("Note: All units are MKS.");

                //Port Number
                XMLHelper.WriteXMLElementInt("PortNum", (int)(this.PortNumber + 1), c_xmlTextWriter); //Note the + 1

                //Write Target Start Power
                XMLHelper.WriteXMLElementFloat("TargetStartPower", this.TargetStartPower, c_xmlTextWriter);

                //Write Target Stop Power
                XMLHelper.WriteXMLElementFloat("TargetStopPower", this.TargetStopPower, c_xmlTextWriter);

                //Write number of points
                XMLHelper.WriteXMLElementInt("NumFreqPts", (int)(this.NumberOfPoints), c_xmlTextWriter);

                // PowerPoints is the element ReadUserPowerCalSettings uses to restore
                // NumberOfPowerPoints.
                XMLHelper.WriteXMLElementInt("PowerPoints", this.NumberOfPowerPoints, c_xmlTextWriter);

                //Write Start Power
                XMLHelper.WriteXMLElementFloat("StartPower", this.StartPower, c_xmlTextWriter);

                //Write Stop Power
                XMLHelper.WriteXMLElementFloat("StopPower", this.StopPower, c_xmlTextWriter);

                //Write Source Attenuation
                XMLHelper.WriteXMLElementFloat("SourceAtten", this.SourceAttenuation, c_xmlTextWriter);

                //Write Power Offset
                XMLHelper.WriteXMLElementFloat("PowerOffset", this.PowerOffset, c_xmlTextWriter);

                //Write the version.
                XMLHelper.WriteXMLElementInt("PCPS_Version", (int)this.Version, c_xmlTextWriter);

                //---------------------------------------------------------------------
                //Export the Cal table
                //---------------------------------------------------------------------
                //Write Cal Comments,Please don't move it.
                c_xmlTextWriter.WriteComment("CW Frequency(Hz), PowerOffset(dB), Source Power (dBm), Target Power (dBm)");

                //Start Cal Tables
                c_xmlTextWriter.WriteStartElement("PowerSweepFrequencyAndPowerOffsetTable");

                // One row is written for each entry in CWFrequencyPowerOffsetList.
                for (int i = 0; i < this.m_CWFrequencyPowerOffsetList.Count; i++)
                {
                    //Point Index
                    string strIndex = "Index" + i;

                    //Write out both the Frequency and Offset and attenuation in a csv string
                    string strFreqPowerOffsetAtten = this.CWFrequencyPowerOffsetList[i].frequency.ToString() + ", " + this.m_CWFrequencyPowerOffsetList[i].powerOffset.ToString() + ", " + this.m_CWFrequencyPowerOffsetList[i].power.ToString() + ", " + this.m_CWFrequencyPowerOffsetList[i].targetpower.ToString();

                    // Row elements are named Index0, Index1 and so on, in list order.
                    XMLHelper.WriteXMLElementString(strIndex, strFreqPowerOffsetAtten, c_xmlTextWriter);
                }

                //End Cal Tables
                c_xmlTextWriter.WriteEndElement();
                c_xmlTextWriter.WriteEndDocument();
                c_xmlTextWriter.Close();
            }
            catch (Exception exp)
            {
                c_xmlTextWriter.Close();
                throw new Exception("Fail to write: " + exp.Message);
            }

        }

        /// <summary>
        /// Walks the file node by node and copies each known settings element into its property;
        /// unknown element names are ignored. The loop ends at the first EndElement node that Read
        /// lands on, and any read error is rethrown with a "Failed to read:" message.
        /// </summary>
        protected override void ReadUserPowerCalSettings(string strFileName)
        {
            bool bComplete = false;
            XmlTextReader c_xmlTextReader = new XmlTextReader(strFileName);
            c_xmlTextReader.XmlResolver = null;

            try
            {
                while (!bComplete)
                {
                    //get the config data
                    c_xmlTextReader.Read();

                    switch (c_xmlTextReader.NodeType)
                    {
                        case XmlNodeType.Element:
                            switch (c_xmlTextReader.Name)
                            {
                                case "PortNum":
                                    // Reverses the + 1 applied when saving: a stored 1 maps to
                                    // Port1, and any other value maps to Port2.
                                    PortNumber = ((c_xmlTextReader.ReadElementContentAsInt() - 1) == 0) ?
                                                                            AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port1 : 
                                                                            AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port2;
                                    break;

                                case "TargetStartPower":
                                    this.TargetStartPower = c_xmlTextReader.ReadElementContentAsFloat();
                                    break;

                                case "TargetStopPower":
                                    this.TargetStopPower = c_xmlTextReader.ReadElementContentAsFloat();
                                    break;

                                case "StartPower":
                                    this.StartPower = c_xmlTextReader.ReadElementContentAsFloat();
                                    break;

                                case "StopPower":
                                    this.StopPower = c_xmlTextReader.ReadElementContentAsFloat();
                                    break;

                                case "SourceAtten":
                                    this.SourceAttenuation = c_xmlTextReader.ReadElementContentAsFloat();
                                    break;

                                case "PCPS_Version":
                                    this.Version = (uint)c_xmlTextReader.ReadElementContentAsInt();
                                    break;

                                case "PowerPoints":
                                    this.NumberOfPowerPoints = c_xmlTextReader.ReadElementContentAsInt();
                                    break;

                                case "NumFreqPts":
                                    this.NumberOfPoints = (uint)c_xmlTextReader.ReadElementContentAsInt();
                                    break;
                                case "PowerOffset":
                                    this.PowerOffset = c_xmlTextReader.ReadElementContentAsFloat();
                                    break;
                            }
                            break;

                        case XmlNodeType.EndElement:
                            // Ends the walk at the first end tag that Read lands on.
                            bComplete = true;
                            break;


                    }//end of switch

                }//end of while loop
                c_xmlTextReader.Close();
            }
            catch (Exception exp)
            {
                throw new Exception("Failed to read: " + exp.Message);
            }
        }

        /// <summary>
        /// Uses the same walk as ReadUserPowerCalSettings, but reads the settings elements only to
        /// move past them. It passes the table element to readContentAsStringList, which fills
        /// m_CWFrequencyPowerOffsetList by reference.
        /// </summary>
        protected override void ReadFrequencyPowerOffsetListALCOrUserPowerCal(string strFileName)
        {
            bool bComplete = false;
            XmlTextReader c_xmlTextReader = new XmlTextReader(strFileName);
            c_xmlTextReader.XmlResolver = null;
            // Cleared before parsing, so a file that fails partway leaves the table empty or
            // partial, never holding the previous run's rows.
            m_CWFrequencyPowerOffsetList.Clear();

            try
            {
                while (!bComplete)
                {
                    //get the config data
                    c_xmlTextReader.Read();

                    switch (c_xmlTextReader.NodeType)
                    {
                        case XmlNodeType.Element:

                            switch (c_xmlTextReader.Name)
                            {
   
                                case "PortNum":
                                    c_xmlTextReader.ReadElementContentAsInt();
                                    break;

                                case "TargetStartPower":
                                    c_xmlTextReader.ReadElementContentAsFloat();
                                    break;

                                case "TargetStopPower":
                                    c_xmlTextReader.ReadElementContentAsFloat();
                                    break;

                                case "StartPower":
                                    c_xmlTextReader.ReadElementContentAsFloat();
                                    break;

                                case "StopPower":
                                    c_xmlTextReader.ReadElementContentAsFloat();
                                    break;

                                case "SourceAtten":
                                    c_xmlTextReader.ReadElementContentAsFloat();
                                    break;

                                case "PCPS_Version":
                                    c_xmlTextReader.ReadElementContentAsInt();
                                    break;

                                case "PowerPoints":
                                    c_xmlTextReader.ReadElementContentAsInt();
                                    break;

                                case "NumFreqPts":
                                    c_xmlTextReader.ReadElementContentAsInt();
                                    break;
                                case "PowerOffset":
                                    c_xmlTextReader.ReadElementContentAsFloat();
                                    break;

                                case "PowerSweepFrequencyAndPowerOffsetTable":
                                    // Only this element fills the table; the settings cases above
                                    // keep no values.
                                    readContentAsStringList(c_xmlTextReader, ref m_CWFrequencyPowerOffsetList);
                                    break;

                            }
                            break;

                        case XmlNodeType.EndElement:
                            bComplete = true;
                            break;


                    }//end of switch

                }//end of while loop
                c_xmlTextReader.Close();
            }
            catch (Exception exp)
            {
                // Any parse error is rethrown with a "Fail to read:" message.
                throw new Exception("Fail to read: " + exp.Message);
            }
        }
    }
}
