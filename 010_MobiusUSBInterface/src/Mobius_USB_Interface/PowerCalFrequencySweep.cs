/*
 * Calibrates output power for one port across a list of frequencies and saves the resulting
 * frequency/offset pairs to an XML cal file. Perform first requests an IF cal, then runs either
 * the plain frequency sweep, which uses one SourcePower and TargetPower at every point, or the
 * segmented sweep, which takes per-point powers from SegmentedFrequencyPowerList. Each sweep does
 * a power sensor handshake and sends a measurement configuration through the Mobius layer. It then
 * calls SetHardwarePowerLevelandReadSensor_Newton for each in-range point, stores the result in
 * m_FrequencyPowerOffsetList and raises progress and status events. The abort flag set by AbortCal
 * is polled at every point and cleared when a sweep acts on it. The two read methods walk the same
 * element names that saveCalDataFile writes.
 */
using System;
using System.Collections.Generic;
using System.IO;


using System.Xml;
using AC_MiddleTierPublic;
using CalStatus = AC_MiddleTierPublic.MTEnum.CalStatus;
using UserNotificationMessage = AC_MiddleTierPublic.MTEnum.UserNotificationMessage;


namespace Mobius_USB_Interface
{  
    #region Frequency Power Sweep Class

    public class PowerCalFrequencySweep : PowerCalibration
    {
        /// <summary>
        /// Used by Perform_PowerSearch as the target for every point, and written to each table row
        /// of the cal file.
        /// </summary>
        protected float m_TargetPower;
        /// <summary>
        /// Passed unchanged into every Newton call; nothing in this class changes it except the
        /// InternalSourceStatus setter.
        /// </summary>
        AC_MiddleTierPublic.MTEnum.InternalSourceStatus internalSrcStatus = AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Unassigned;
        /// <summary>
        /// Frequencies for SweepType.Frequency, read by index from 0 to NumberOfPoints - 1, so the
        /// array needs at least NumberOfPoints entries. The value is compared against the meter
        /// limits scaled by 1E6.
        /// </summary>
        double[] m_FrequencyList;
        /// <summary>
        /// Write-only through MobiusLayer. RequestanIFCal dereferences it without a null check, but
        /// the two configuration helpers skip sending when it is null.
        /// </summary>
        IMobius m_Mobius;
        /// <summary>
        /// This is applicable to double source mode. This is source power selected for current calibrated path 
        /// </summary>
        float m_SourcePower;

        /// <summary>
        /// Result list with one entry per processed point. Both sweeps clear it at the start, and
        /// so does ReadFrequencyPowerOffsetListALCOrUserPowerCal. saveCalDataFile indexes its first
        /// NumberOfPoints entries.
        /// </summary>
        List<HardwareConfiguration.FREQ_POWER_POWEROFFSET> m_FrequencyPowerOffsetList;

        /// <summary>
        /// Per-point frequency and port 1/port 2 source and target powers for SweepType.Segmented,
        /// read by index up to NumberOfPoints - 1.
        /// </summary>
        List<SegmentConfigInfo> m_SegmentedFrequencyPowerList = new List<SegmentConfigInfo>();

        #region Events Declaration

        /// <summary>
        /// Raised once per point with the percent done, when there is a subscriber.
        /// </summary>
        override public event EventHandler<OneParamEventArg<float>> CalPercentageChangeEvent;
        override public event EventHandler<OneParamEventArg<CalStatus>> CalAbortEvent;
        override public event EventHandler<OneParamEventArg<CalStatus>> PowerCalStatusEvent;
        override public event EventHandler<EventArgs> ProcessCalDataEvent;
        public event EventHandler<OneParamEventArg<float>> TargetPowerChangeEvent;
        public event EventHandler<TwoParamEventArgs<MTEnum.PowerMeterError, MTEnum.DisplayInfoType>> PowerMeterErrorEvent;
        public event EventHandler<OneParamEventArg<UserNotificationMessage>> UserNotification;
        override public event EventHandler<OneParamEventArg<CalStatus>> CalAbortCompleteEvent;
        #endregion

        /// <summary>
        /// Handed to every Newton call alongside the ALC tables below.
        /// </summary>
        MultipleSourceEquationData multipleSourceEquationData = new MultipleSourceEquationData();

        /// <summary>
        /// The ALC DAC, offset and band tables are passed straight to the Newton routine. The band
        /// list is set only through ALCBandList, not by either constructor.
        /// </summary>
        List<HardwareConfiguration.POWER_DAC> m_ALCCalPowerDacList;
        List<HardwareConfiguration.FREQ_POWER_POWEROFFSET> m_ALCFrequencyPowerOffsetList;
        List<HardwareConfiguration.FREQ_BANDS> m_AlcBandList;
        /// <summary>
        /// Set by AbortCal and polled at the top of each point and after a failed Newton call. A
        /// sweep clears it only when it acts on it, so a flag raised after the last check stays set
        /// and stops the next run at its first point.
        /// </summary>
        bool m_AbortCalFlag;
        /// <summary>
        /// Multiplied by 1,000,000 into the microsecond per-point delay, so 0.0005 becomes 500. It
        /// is used only when the configured direction is 3.
        /// </summary>
        double m_sweepTime;
        bool m_sweepDelayEnabled;

        /// <summary>
        /// Stores the target power, the ALC tables and the delay settings, and gives the object an
        /// empty result list. The power meter, timestamp and port go to the base constructor.
        /// </summary>
        public PowerCalFrequencySweep(IPowerMeterControl powermeter,
                                           ITimeStamp timestamp,
                                      MTEnum.PortNumberEnum portnumber,
                                           float targetpower,
                                      List<HardwareConfiguration.POWER_DAC> ALCcalpowerdaclist,
                                      List<HardwareConfiguration.FREQ_POWER_POWEROFFSET> ALCcalpoweroffsetlist,
                                      bool sweepDelayEnabled,
                                      double sweepTime
                                      )
            : base(powermeter, timestamp, portnumber)
        {
            this.m_TargetPower = targetpower;
            this.m_ALCCalPowerDacList = ALCcalpowerdaclist;
            this.m_ALCFrequencyPowerOffsetList = ALCcalpoweroffsetlist;
            this.m_FrequencyPowerOffsetList = new List<HardwareConfiguration.FREQ_POWER_POWEROFFSET>();
            this.m_sweepDelayEnabled = sweepDelayEnabled;
            this.m_sweepTime = sweepTime;
        }


        /// <summary>
        /// Only the result list is created here. The target, tables and Mobius layer must be set
        /// through properties before a sweep runs.
        /// </summary>
        public PowerCalFrequencySweep()
        {
            this.m_FrequencyPowerOffsetList = new List<HardwareConfiguration.FREQ_POWER_POWEROFFSET>();
        }

        /// <summary>
        /// Must be set before Perform. A null layer makes RequestanIFCal throw, and Perform reports
        /// that as Failed with -1.
        /// </summary>
        public IMobius MobiusLayer
        {
            set { m_Mobius = value; }
        }

        SweepType m_SweepType;
        /// <summary>
        /// Chooses the branch Perform takes. Any value other than Frequency or Segmented makes
        /// Perform return 0 after the IF cal, without sweeping.
        /// </summary>
        public SweepType SweepType
        {
            get
            { return m_SweepType; }
            set { m_SweepType = value; }
        }

        public List<SegmentConfigInfo> SegmentedFrequencyPowerList
        { 
            get { return m_SegmentedFrequencyPowerList; }
            set { m_SegmentedFrequencyPowerList = value; }
        }

        /// <summary>
        /// Returns the live list, so a caller sees, and can change, the entries a sweep or read
        /// produced.
        /// </summary>
        public List<HardwareConfiguration.FREQ_POWER_POWEROFFSET> FrequencyPowerOffsetList
        {
            get { return m_FrequencyPowerOffsetList; }
        }

        public double[] FrequencyList       
        {
            get { return this.m_FrequencyList; }
            set { this.m_FrequencyList = value; }
        }

        /// <summary>
        /// This is applicable to double source mode. This is source power selected for current calibrated path 
        /// </summary>
        public float SourcePower            
        {
            get { return this.m_SourcePower; }
            set { this.m_SourcePower = value; }
        }

        /// <summary>
        /// Only stored here, written as SourceAtten and read back by ReadUserPowerCalSettings.
        /// </summary>
        public override float SourceAttenuation            
        {
            get { return this.m_SourceAttenuation; }
            set { this.m_SourceAttenuation = value; }
        }

        private uint m_Version;
        /// <summary>
        /// Written to the file as PCFS_Version and read back as an int cast to uint.
        /// </summary>
        public override uint Version
        {
            get { return this.m_Version; }
            set { this.m_Version = value; }
        }

        public float TargetPower            
        {
            get { return this.m_TargetPower; }
            set { m_TargetPower = value; }
        }

        public List<HardwareConfiguration.POWER_DAC> ALCCalPowerDacList
        {
            get { return this.m_ALCCalPowerDacList; }
            set { m_ALCCalPowerDacList = value; }
        }

        public List<HardwareConfiguration.FREQ_BANDS> ALCBandList
        {
            get { return this.m_AlcBandList; }
            set { m_AlcBandList = value; }
        }

        public AC_MiddleTierPublic.MTEnum.InternalSourceStatus InternalSourceStatus
        {
            get { return internalSrcStatus; }
            set { internalSrcStatus = value; }
        }

        public MultipleSourceEquationData MultipleSourceEquationData
        {
            get { return multipleSourceEquationData; }
            set { multipleSourceEquationData = value; }
        }
        #region Abort Power Cal

        /// <summary>
        /// Reports the flag without clearing it.
        /// </summary>
        override public bool isAbortCalCalled()
        {
            return m_AbortCalFlag;
        }

        /// <summary>
        /// Only sets the flag; the running sweep notices it at its next check.
        /// </summary>
        override public void AbortCal()
        {
            m_AbortCalFlag = true ;
        }

        #endregion

        /// <summary>
        /// Always runs the frequency variant, whatever SweepType holds, and discards its return
        /// code.
        /// </summary>
        private void ThreadProc()
        {
            Perform_PowerSearch();
        }

        /// <summary>
        /// The status from PerformIFCal is never inspected. In fake-data mode no IF cal is
        /// requested at all.
        /// </summary>
        void RequestanIFCal()
        {
            RETURN_STATUS_INFO status = RETURN_STATUS_INFO.NIOS_RET_PC_NONE ;

            //don't make measurement in fake mode
            if (!m_Mobius.UseFakeMeasData)
                m_Mobius.PerformIFCal(IFCalMode.IFCal, out status);

        }

        /// <summary>
        /// Returns 0 on success or when no sweep type matches, 1 or -1 as reported by the chosen
        /// sweep, and -1 if anything throws. The thrown case raises PowerCalStatusEvent with Failed
        /// only when it has subscribers.
        /// </summary>
        public override int Perform()
        {
            int returnValue = 0;
            try
            {
                // The IF cal is requested before either sweep starts, so both sweeps run on a
                // freshly calibrated IF path.
                RequestanIFCal();
                if (this.SweepType == SweepType.Frequency)
                {
                    returnValue = Perform_PowerSearch();
                }
                else if (this.SweepType == SweepType.Segmented)
                {
                    returnValue = PerformSegmentedSweepPowerSearch();
                }
            }
            catch(Exception)
            {
                // This path raises the event directly instead of through SendCalStatus, so no
                // direction-3 configuration is sent before the Failed status.
                if (PowerCalStatusEvent != null)
                    PowerCalStatusEvent(this, new OneParamEventArg<CalStatus>(CalStatus.Failed));
                returnValue = -1;
            }

            return returnValue;

        }

        protected void SetHardwarePowerLevelandReadSensor_Secant(double frequency, float targetPower, out float powerLevelCalibrated)
        {
            powerLevelCalibrated = 0;
        }

        /// <summary>
        /// Raises Aborted but leaves m_AbortCalFlag set. It invokes PowerCalStatusEvent without
        /// checking for subscribers.
        /// </summary>
        internal bool CheckAbortCal()
        {
            if (m_AbortCalFlag)
            {
                PowerCalStatusEvent(this, new OneParamEventArg<CalStatus>(CalStatus.Aborted));
                return true;
            }
            else 
            {
                return false;
            }
        }

        /// <summary>
        /// Returns false for an empty string without touching the disk. Otherwise it tries to
        /// create a missing directory, swallows any exception, and reports whether the directory
        /// exists afterwards. A null path also ends as false, because CreateDirectory throws on
        /// null and the exception is swallowed.
        /// </summary>
        public bool MakeSurePathExists(string path)
        {
            bool Exists = false; ;
            if (path != "")
            {
                Exists = Directory.Exists(path);
                if (Exists == false)
                {
                    try
                    {
                        Directory.CreateDirectory(path);
                    }
                    catch
                    {
                    }
                    finally
                    {
                        // Re-checking in finally makes the result reflect the disk, even when
                        // creation failed or another process created the directory first.
                        Exists = Directory.Exists(path);
                    }
                }
            }

            return Exists;
        }

        //Generate FrequencyPowerOffsetList for Segmented sweep
        public int PerformSegmentedSweepPowerSearch()
        {
            // Segmented sweep: it follows the same clamping and backfilling rules as
            // Perform_PowerSearch, but each point takes its source and target power from
            // SegmentedFrequencyPowerList. It returns 0 on success, 1 on abort, a failed point, a
            // -100 offset or a failed handshake, and -1 when an exception occurs.
            string data =  string.Empty;
            double frequency = 0;
            float powerLevelCalibrated = 0;
            int returnValue = 0;

            bool belowMin = false;
            bool aboveMax = false;
            bool changeFlag = false;
            bool firstDataCollect = false;
            HardwareConfiguration.FREQ_POWER_POWEROFFSET localFrequencyPowerOffset = new HardwareConfiguration.FREQ_POWER_POWEROFFSET();
            /// <summary>
            /// This is port number in PowerCalFrequency sweep of measurement configuration
            /// Port:0 --> PortNumber for Port1
            /// Port:1 --> PortNumber for the other ports
            /// </summary>
            int MeasPortNumber = (PortNumber == MTEnum.PortNumberEnum.Port1) ? 0 : 1;

            // MeasPortNumber above maps Port1 to 0 and every other port to 1, unlike
            // Perform_PowerSearch, which also maps Port3 to 0.
            this.m_FrequencyPowerOffsetList.Clear();

            try
            {
                // Everything else, including the file save, runs only after a successful
                // handshake. A failed handshake skips to FailedHandshake and still reaches the
                // disconnect in finally.
                if (PowerSensorHandshake())
                {
                    // Port1 maps to 0 and every other port is cast from 1, which the branches
                    // below treat as HardwareConfiguration.PortNumber.Port2. Ports 2, 3 and 4
                    // therefore all use the m_fPort2 powers.
                    HardwareConfiguration.PortNumber localPortNum = (HardwareConfiguration.PortNumber)((PortNumber == MTEnum.PortNumberEnum.Port1) ? 0 : 1);
                    
                    if (localPortNum == HardwareConfiguration.PortNumber.Port1)
                    {
                        handlePowerCalMeasurementConfiguration(1);
                    }
                    else if (localPortNum == HardwareConfiguration.PortNumber.Port2)
                    {
                        // Ports 3 and 4 get the device-two configuration. Port2 uses the
                        // single-argument overload, which always targets device 1u.
                        if (PortNumber == MTEnum.PortNumberEnum.Port3 || PortNumber == MTEnum.PortNumberEnum.Port4)
                        {
                            handlePowerCalMeasurementConfiguration(Device.DEVICE_TWO, PortNumber, 2);
                        }
                        else
                        {
                            handlePowerCalMeasurementConfiguration(2);
                        }
                    }

                    // Holds the last calibrated offset. It is added to the point's source power in
                    // the last argument of the next Newton call, so the first calibrated point
                    // gets 0 plus the source power.
                    float prevFrequencyPowerOffset = 0;

                    // Each iteration adds exactly one entry to the result list, even for points
                    // that are skipped, so the list ends with NumberOfPoints entries unless the
                    // sweep returns early.
                    for (int j = 0; j < this.NumberOfPoints; j++)
                    {
                        // Abort is checked before touching the point, so an abort leaves the list
                        // holding only the points finished so far and no file is written.
                        if (m_AbortCalFlag)
                        {
                            m_AbortCalFlag = false;
                            SendCalStatus(new OneParamEventArg<CalStatus>(CalStatus.Aborted));
                            SendCalAbortCompleteEvent(new OneParamEventArg<CalStatus>(CalStatus.Aborted));
                            returnValue = 1;
                            return returnValue;
                        }

                        frequency = SegmentedFrequencyPowerList[j].m_dFrequency;

                        #region Frequency Comparison

                        //-------------------------Check if all cases PORT1 and PORT2 in Comparator Required or not---------------------------
                        if (frequency < PowerMeter.MinFrequency * 1E6)
                        {
                            // firstDataCollect marks that at least one point lay below the meter's
                            // range. Those entries are rewritten once the first in-range point has
                            // been calibrated.
                            firstDataCollect = true;    //flag setup when first data is collected
                            belowMin = true;
                        }
                        else
                        {
                            belowMin = false;
                        }

                        // aboveMax is never cleared inside the loop, so once any point lies above
                        // the range, every later point except the last skips calibration.
                        if (frequency > PowerMeter.MaxFrequency * 1E6)//check if it is last Frequency 
                        {
                            aboveMax = true;
                        }
                        #endregion

                        #region reset Frequency
                        // A point is calibrated only when it is inside the range or is the last
                        // point. With a 10 MHz minimum and points 5, 8, 20 and 30 MHz, points 0
                        // and 1 are stored without calibration and points 2 and 3 are calibrated.
                        if ((aboveMax == false) || (j == (this.NumberOfPoints - 1)))
                        {

                            if ((belowMin == false) || (j == (this.NumberOfPoints - 1)))
                            {
                                // belowMin can only be true here on the last point. That point is
                                // then measured at the meter's minimum, and changeFlag later
                                // copies its offset over every earlier entry.
                                if (belowMin == true)
                                {//When checking for last frequency reset the Frequency
                                    changeFlag = true;
                                    frequency = PowerMeter.MinFrequency * 1E6;
                                 }

                                else if (aboveMax == true)    //last frequency and target fewquency stored as constant and calculate the power offset and fill it
                                {
                                    // This assignment is overwritten by the frequency assignment
                                    // after the calibration. The last above-range point is
                                    // therefore stored at the clamped maximum, not at its
                                    // requested frequency.
                                    localFrequencyPowerOffset.frequency = frequency;
                                    frequency = PowerMeter.MaxFrequency * 1E6;
                                }

                                #region Calculate Power Offset

                                if (localPortNum == HardwareConfiguration.PortNumber.Port1)
                                {
                                    // Any false return ends the sweep with 1. It reports Aborted
                                    // and AbortComplete if the flag was raised during the call,
                                    // and Failed otherwise. No file is saved on this path.
                                    if (SetHardwarePowerLevelandReadSensor_Newton(frequency, SegmentedFrequencyPowerList[j].m_fPort1SrcPower, SegmentedFrequencyPowerList[j].m_fPort1TargetPower, out powerLevelCalibrated, m_ALCCalPowerDacList, m_ALCFrequencyPowerOffsetList, m_AlcBandList, m_Mobius, HardwareConfiguration.PowerCalMode.PowerCalFreqSweep, null, internalSrcStatus, multipleSourceEquationData, prevFrequencyPowerOffset + SegmentedFrequencyPowerList[j].m_fPort1SrcPower) == false)
                                    {
                                        if (m_AbortCalFlag)
                                        {
                                            m_AbortCalFlag = false;
                                            SendCalStatus(new OneParamEventArg<CalStatus>(CalStatus.Aborted));
                                            SendCalAbortCompleteEvent(new OneParamEventArg<CalStatus>(CalStatus.Aborted));
                                        }
                                        else
                                        {
                                            SendCalStatus(new OneParamEventArg<CalStatus>(CalStatus.Failed));
                                        }
                                        returnValue = 1;
                                        return returnValue;
                                    }
                                }
                                else if (localPortNum == HardwareConfiguration.PortNumber.Port2)
                                {
                                    if (SetHardwarePowerLevelandReadSensor_Newton(frequency, SegmentedFrequencyPowerList[j].m_fPort2SrcPower, SegmentedFrequencyPowerList[j].m_fPort2TargetPower, out powerLevelCalibrated, m_ALCCalPowerDacList, m_ALCFrequencyPowerOffsetList, m_AlcBandList, m_Mobius, HardwareConfiguration.PowerCalMode.PowerCalFreqSweep, null, internalSrcStatus, multipleSourceEquationData,  prevFrequencyPowerOffset + SegmentedFrequencyPowerList[j].m_fPort2SrcPower)==false)
                                    {
                                        if (m_AbortCalFlag)
                                        {
                                            m_AbortCalFlag = false;
                                            SendCalStatus(new OneParamEventArg<CalStatus>(CalStatus.Aborted));
                                            SendCalAbortCompleteEvent(new OneParamEventArg<CalStatus>(CalStatus.Aborted));
                                        }
                                        else
                                        {
                                            SendCalStatus(new OneParamEventArg<CalStatus>(CalStatus.Failed));
                                        }
                                        returnValue = 1;
                                        return returnValue;
                                    }
                                }
                                #endregion

                                // The calibrated level is stored as the point's offset and kept in
                                // prevFrequencyPowerOffset for the next point's Newton call.
                                localFrequencyPowerOffset.powerOffset = powerLevelCalibrated;
                                //After comparing the Frequencies When Frequency = MinFreqeuncy , PowerOffset should be of previous calculated data
                                prevFrequencyPowerOffset = powerLevelCalibrated;
                            }
                            // Below-range points that are not last also pass through here, so they
                            // get the port and their own frequency but keep whatever offset the
                            // reused struct last held.
                            localFrequencyPowerOffset.port = MeasPortNumber;
                            localFrequencyPowerOffset.frequency = frequency;
                        }
                        else
                        {
                            // Above-range points that are not last get only a new frequency. Port
                            // and offset stay as the reused local last held them, which is the
                            // last calibrated point's values.
                            localFrequencyPowerOffset.frequency = frequency;
                        }

                        #endregion
                        // The same local is reused for every point, so fields not assigned in this
                        // iteration carry over from earlier points.
                        this.m_FrequencyPowerOffsetList.Add(localFrequencyPowerOffset);

                        // Runs once, at the first in-range point after below-range points, or on
                        // the last point when it lay below range. It rewrites entries 0 to j-1
                        // with the offset just calibrated. In the 5, 8, 20, 30 MHz example,
                        // entries 0 and 1 get the 20 MHz offset.
                        if ((firstDataCollect == true && belowMin == false) || changeFlag == true)
                        {
                            firstDataCollect = false;

                            //--------When Below minFreq is reached calculate the power again and change them in the list if found sufficient---------
                            for (int i = 0; i < j; i++)
                            {
                                // The new entry copies power and frequency from the old one and
                                // takes the current offset. Port is not among the copied fields.
                                HardwareConfiguration.FREQ_POWER_POWEROFFSET localFrequencyPowerOffset1 = new HardwareConfiguration.FREQ_POWER_POWEROFFSET();
                                localFrequencyPowerOffset1.power = this.m_FrequencyPowerOffsetList[i].power;
                                localFrequencyPowerOffset1.frequency = this.m_FrequencyPowerOffsetList[i].frequency;
                                localFrequencyPowerOffset1.powerOffset = localFrequencyPowerOffset.powerOffset;
                                // Remove followed by Insert at the same index replaces the element
                                // in place, so the list length does not change.
                                this.m_FrequencyPowerOffsetList.Remove(this.m_FrequencyPowerOffsetList[i]);
                                this.m_FrequencyPowerOffsetList.Insert(i, localFrequencyPowerOffset1);
                            }

                        }

                        #region Event Notification to GUI
                        //Notify percentage of the power cal progress to Gui
                        if (CalPercentageChangeEvent != null)
                        {
                            // With one point the bar jumps to 100. Otherwise point j of N reports
                            // j/(N-1)*100, so with 5 points, j = 2 gives 50 and the last point
                            // gives 100.
                            if (this.NumberOfPoints == 1)
                            {
                                CalPercentageChangeEvent(this, new OneParamEventArg<Single>(1.0F / this.NumberOfPoints * 100));
                            }
                            else
                            {
                                CalPercentageChangeEvent(this, new OneParamEventArg<Single>((Single)j / (this.NumberOfPoints - 1) * 100));
                            }
                        }

                        #endregion
                    }

                    #region Saving CalData File

                    // The file goes under FlatPowerCal and is named from the port enum's text. The
                    // same name is used by Perform_PowerSearch, so both sweeps overwrite each
                    // other's file for a port.
                    string calDataFilename_full_pathname = this.DependenciesFolderPath + "\\FlatPowerCal\\" + "Ch1_" + PortNumber.ToString() + "FlatnessCal.xml";
                    string calSerializationPath = this.DependenciesFolderPath + "\\Serialization";

                    // Only the dependencies folder and its Serialization subfolder are ensured
                    // here. The file itself is written through saveCalDataFile.
                    MakeSurePathExists(DependenciesFolderPath);
                    MakeSurePathExists(calSerializationPath);
                    // The file is written before the -100 check below, so a run that ends as
                    // Failed still leaves its table on disk.
                    saveCalDataFile(calDataFilename_full_pathname);

                    // Any offset equal to -100 fails the whole run with 1, after the file has
                    // already been saved.
                    for (int i = 0; i < m_FrequencyPowerOffsetList.Count; i++)
                    {
                        if (m_FrequencyPowerOffsetList[i].powerOffset == -100)
                        {
                            SendCalStatus(new OneParamEventArg<CalStatus>(CalStatus.Failed));
                            returnValue = 1;
                            return returnValue;
                        }
                    }

                    #endregion

                    // Success is reported only after every point has been calibrated, the file
                    // written and no -100 offset found.
                    SendCalStatus(new OneParamEventArg<CalStatus>(CalStatus.Success));
                    returnValue = 0;
                    return returnValue;
                }
                else
                {
                    // When the handshake fails, no configuration is sent and the list stays empty.
                    SendCalStatus(new OneParamEventArg<CalStatus>(CalStatus.FailedHandshake));
                    returnValue = 1;
                    return returnValue;
                }
            }
            catch (Exception )
            {
                SendCalStatus(new OneParamEventArg<CalStatus>(CalStatus.Failed));
                returnValue = -1;
            }
            finally
            {
                // Disconnect always runs. A return inside try has already fixed its value, so the
                // -1 set here reaches the caller only on the path that falls through from the
                // catch, although the Failed status is still raised.
                if (PowerSensorHandDisconnect() == false)
                {
                    SendCalStatus(new OneParamEventArg<CalStatus>(CalStatus.Failed));
                    returnValue = -1;
                }

            }
            // Reached only after the catch, so the result here is -1.
            return returnValue;
        }




        /// <summary>
        /// Send Measurement Configuration
        /// 0 - NONE; 1 - TX_CAL; 2 - RX_CAL; 3 - POWMTR_CAL;
        /// Power Sweep measurement only
        /// </summary>
        /// <param name="iMeasurementDirection"></param>
        private void handlePowerCalMeasurementConfiguration(int iMeasurementDirection)
        {
            MEAS_CONFIGURATION measconfig = new MEAS_CONFIGURATION();
            measconfig.TSMode = 0;
            measconfig.Application = 0;    //Normal
            measconfig.Number_Avg = 1;
            measconfig.PointsToCollect = 8;
            measconfig.Single_Sweep = 0;
            measconfig.SweepType = 0;
            measconfig.Delay_Per_Point_En = 0;
            measconfig.Delay_Per_Point_usec = 0;
            measconfig.IFBW = 1000;
            measconfig.Measuremt_Direction = (byte)iMeasurementDirection;

            // Only direction 3, which SendCalStatus and SendCalAbortCompleteEvent use, carries the
            // sweep delay. For example, m_sweepTime 0.002 with the delay enabled gives
            // Delay_Per_Point_En 1 and 2000 µs.
            if (3 == measconfig.Measuremt_Direction)
            {
                measconfig.Delay_Per_Point_En = (byte)(m_sweepDelayEnabled ? 1 : 0);
                measconfig.Delay_Per_Point_usec = (uint)(m_sweepTime * 1000000);
            }

            if (m_Mobius != null)
            {
                m_Mobius.SendMeasurementConfigurationInformation
                (1u, ref measconfig);
            }
        }

        /// <summary>
        /// Same fixed settings, but direction and source configuration come from the port switch,
        /// and the configuration is sent to the given device number.
        /// </summary>
        private void handlePowerCalMeasurementConfiguration(Device device, MTEnum.PortNumberEnum portNum, int iMeasurementDirection)
        {
            MEAS_CONFIGURATION measconfig = new MEAS_CONFIGURATION();
            measconfig.TSMode = 0;
            measconfig.Application = 0;    //Normal
            measconfig.Number_Avg = 1;
            measconfig.PointsToCollect = 8;
            measconfig.Single_Sweep = 0;
            measconfig.SweepType = 0;
            measconfig.Delay_Per_Point_En = 0;
            measconfig.Delay_Per_Point_usec = 0;
            measconfig.IFBW = 1000;

            if (3 == measconfig.Measuremt_Direction)
            {
                measconfig.Delay_Per_Point_En = (byte)(m_sweepDelayEnabled ? 1 : 0);
                measconfig.Delay_Per_Point_usec = (uint)(m_sweepTime * 1000000);
            }


            // Ports 1, 3 and 4 use direction 1 and port 2 uses direction 2. The source
            // configuration is 1, 2, 4 or 8, one distinct bit per port. Any other port leaves both
            // fields at their defaults.
            MTEnum.PortNumberEnum localPort = portNum;
            switch (localPort)
            {
                case MTEnum.PortNumberEnum.Port1:
                    measconfig.Measuremt_Direction = 1;
                    measconfig.SrcConfiguration = 1;
                    break;
                case MTEnum.PortNumberEnum.Port2:
                    measconfig.Measuremt_Direction = 2;
                    measconfig.SrcConfiguration = 2;
                    break;
                case MTEnum.PortNumberEnum.Port3:
                    measconfig.Measuremt_Direction = 1;
                    measconfig.SrcConfiguration = 4;
                    break;
                case MTEnum.PortNumberEnum.Port4:
                    measconfig.Measuremt_Direction = 1;
                    measconfig.SrcConfiguration = 8;
                    break;
                default:
                    break;
            }

            if (m_Mobius != null)
            {
                m_Mobius.SendMeasurementConfigurationInformation
                ((uint)device, ref measconfig);
            }
        }

        /// <summary>
        /// When PowerCalStatusEvent has subscribers, a direction-3 configuration is sent to device
        /// 1u before the status is raised. Without subscribers, neither the configuration nor the
        /// event goes out.
        /// </summary>
        internal void SendCalStatus(OneParamEventArg<CalStatus> args)
        {
            if (PowerCalStatusEvent != null)
            {
                handlePowerCalMeasurementConfiguration(3);
                PowerCalStatusEvent(this, args);
            }
        }


        /// <summary>
        /// Follows the same pattern as SendCalStatus: it sends the direction-3 configuration only
        /// when someone listens for the abort-complete event.
        /// </summary>
        internal void SendCalAbortCompleteEvent(OneParamEventArg<CalStatus> args)
        {
            if (CalAbortCompleteEvent != null)
            {
                handlePowerCalMeasurementConfiguration(3);
                CalAbortCompleteEvent(this, args);
            }
        }

        /// <summary>
        /// Frequency sweep: FrequencyList supplies each point, and SourcePower and TargetPower are
        /// the same for all points. It returns 0 on success, -1 on abort, a -100 offset, a failed
        /// handshake or an exception, and 1 when the Newton routine fails at a point.
        /// </summary>
        public int Perform_PowerSearch()
        {
            string data = string.Empty;
            double frequency = 0;
            float powerLevelCalibrated = 0;
            int returnValue = 0;
            bool belowMin = false;
            bool aboveMax = false;
            bool changeFlag = false;
            bool firstDataCollect = false;
            HardwareConfiguration.FREQ_POWER_POWEROFFSET localFrequencyPowerOffset = new HardwareConfiguration.FREQ_POWER_POWEROFFSET();

            /// <summary>
            /// This is port number in PowerCalFrequency sweep of measurement configuration
            /// Port:0 --> PortNumber for Port1 and Port3
            /// Port:1 --> PortNumber for Port2 and Port4
            /// </summary>
            int MeasPortNumber = (PortNumber == MTEnum.PortNumberEnum.Port2 
                                  || PortNumber == MTEnum.PortNumberEnum.Port4) ? 1 : 0;
            // MeasPortNumber above maps Port2 and Port4 to 1 and the rest to 0. Each calibrated
            // entry is tagged with that port index.
            this.m_FrequencyPowerOffsetList.Clear();

            try
            {
                if (PowerSensorHandshake())
                {

                    // Ports 1 and 2 are configured on device one, ports 3 and 4 on device two.
                    // Port 3 gets direction 1 and port 4 gets direction 2 from the switch inside
                    // the overload. Any other port sends no configuration.
                    switch (PortNumber)
                    {
                        case MTEnum.PortNumberEnum.Port1:
                            handlePowerCalMeasurementConfiguration(Device.DEVICE_ONE,
                                            MTEnum.PortNumberEnum.Port1, 1);
                            break;
                        case MTEnum.PortNumberEnum.Port2:
                            handlePowerCalMeasurementConfiguration(Device.DEVICE_ONE,
                                            MTEnum.PortNumberEnum.Port2, 2);
                            break;
                        case MTEnum.PortNumberEnum.Port3:
                            handlePowerCalMeasurementConfiguration(Device.DEVICE_TWO,
                                            MTEnum.PortNumberEnum.Port3, 1);
                            break;
                        case MTEnum.PortNumberEnum.Port4:
                            handlePowerCalMeasurementConfiguration(Device.DEVICE_TWO,
                                            MTEnum.PortNumberEnum.Port4, 2);
                            break;
                    }

                    float prevFrequencyPowerOffset = 0;

                    for (int j = 0; j < this.NumberOfPoints; j++)
                    {
                        if (m_AbortCalFlag)
                        {
                            m_AbortCalFlag = false;
                            SendCalStatus(new OneParamEventArg<CalStatus>(CalStatus.Aborted));
                            SendCalAbortCompleteEvent(new OneParamEventArg<CalStatus>(CalStatus.Aborted));
                            // Unlike the segmented sweep, an abort at the top of a point returns
                            // -1 here.
                            returnValue = -1;
                            return returnValue;
                        }

                        frequency = this.FrequencyList[j];

                        #region Frequency Comparison

                        //-------------------------Check if all cases PORT1 and PORT2 in Comparator Required or not---------------------------
                        if (frequency < PowerMeter.MinFrequency * 1E6)
                        {
                            firstDataCollect = true;    //flag setup when first data is collected
                            belowMin = true;
                        }
                        else
                        {
                            belowMin = false;
                        }

                        if (frequency > PowerMeter.MaxFrequency * 1E6)//check if it is last Frequency 
                        {
                            aboveMax = true;
                        }
                        #endregion

                        #region reset Frequency
                        // The clamping rules match the segmented sweep. Below-range points wait
                        // for the first in-range offset, above-range points copy the last one, and
                        // the last point is always measured, at the nearer limit when it is out of
                        // range.
                        if ((aboveMax == false) || (j == (this.NumberOfPoints - 1)))
                        {

                            if ((belowMin == false) || (j == (this.NumberOfPoints - 1)))
                            {
                                if (belowMin == true)
                                {//When checking for last frequency reset the Frequency
                                    changeFlag = true;
                                    frequency = PowerMeter.MinFrequency * 1E6;
                                }

                                else if (aboveMax == true)    //last frequency and target frequency stored as constant and calculate the power offset and fill it
                                {
                                    localFrequencyPowerOffset.frequency = frequency;
                                    frequency = PowerMeter.MaxFrequency * 1E6;
                                }
                                #region Calculate Power Offset

                                // Every point uses the same source and target. The last argument
                                // is the previous calibrated offset plus SourcePower, for example
                                // 1.5 + (-10) = -8.5.
                                if (SetHardwarePowerLevelandReadSensor_Newton(frequency, SourcePower, TargetPower, out powerLevelCalibrated, m_ALCCalPowerDacList, m_ALCFrequencyPowerOffsetList, m_AlcBandList, m_Mobius, HardwareConfiguration.PowerCalMode.PowerCalFreqSweep, null, internalSrcStatus, multipleSourceEquationData, prevFrequencyPowerOffset + SourcePower) == false)
                                {
                                    if (m_AbortCalFlag)
                                    {
                                        m_AbortCalFlag = false;
                                        SendCalStatus(new OneParamEventArg<CalStatus>(CalStatus.Aborted));
                                        SendCalAbortCompleteEvent(new OneParamEventArg<CalStatus>(CalStatus.Aborted));
                                    }
                                    else
                                    {
                                        SendCalStatus(new OneParamEventArg<CalStatus>(CalStatus.Failed));
                                    }
                                    returnValue = 1;
                                    return returnValue;
                                }
                                #endregion

                                localFrequencyPowerOffset.powerOffset = powerLevelCalibrated;
                                //After comparing the Frequencies When Frequency = MinFreqeuncy , PowerOffset should be of previous calculated data
                                prevFrequencyPowerOffset = powerLevelCalibrated;
                            }
                            localFrequencyPowerOffset.port = MeasPortNumber;
                            localFrequencyPowerOffset.frequency = frequency;
                        }
                        else
                        {
                            localFrequencyPowerOffset.frequency = frequency;
                        }


                        #endregion

                        // As in the segmented sweep, the same local is reused, so unassigned
                        // fields carry over from the previous point.
                        this.m_FrequencyPowerOffsetList.Add(localFrequencyPowerOffset);

                        if ((firstDataCollect == true && belowMin == false) || changeFlag == true)
                        {
                            firstDataCollect = false;

                            //--------When Below minFreq is reached calculate the power again and change them in the list if found sufficient---------
                            for (int i = 0; i < j; i++)
                            {
                                HardwareConfiguration.FREQ_POWER_POWEROFFSET localFrequencyPowerOffset1 = new HardwareConfiguration.FREQ_POWER_POWEROFFSET();
                                localFrequencyPowerOffset1.power = this.m_FrequencyPowerOffsetList[i].power;
                                localFrequencyPowerOffset1.frequency = this.m_FrequencyPowerOffsetList[i].frequency;
                                localFrequencyPowerOffset1.powerOffset = localFrequencyPowerOffset.powerOffset;
                                this.m_FrequencyPowerOffsetList.Remove(this.m_FrequencyPowerOffsetList[i]);
                                this.m_FrequencyPowerOffsetList.Insert(i, localFrequencyPowerOffset1);
                            }
                        }

                        #region Event Notification to GUI
                        //Notify percentage of the power cal progress to Gui
                        if (CalPercentageChangeEvent != null)
                        {
                            if (this.NumberOfPoints == 1)
                            {
                                CalPercentageChangeEvent(this, new OneParamEventArg<Single>(1.0F / this.NumberOfPoints * 100));
                            }
                            else
                            {
                                CalPercentageChangeEvent(this, new OneParamEventArg<Single>((Single)j / (this.NumberOfPoints - 1) * 100));
                            }
                        }
                        #endregion
                    }

                    #region Saving CalData File

                    // Uses the same file name as the segmented sweep.
                    string calDataFilename_full_pathname = this.DependenciesFolderPath + "\\FlatPowerCal\\" + "Ch1_" + PortNumber.ToString() + "FlatnessCal.xml";
                    string calSerializationPath = this.DependenciesFolderPath + "\\Serialization";

                    MakeSurePathExists(DependenciesFolderPath);
                    MakeSurePathExists(calSerializationPath);
                    saveCalDataFile(calDataFilename_full_pathname);
                    for (int i = 0; i < m_FrequencyPowerOffsetList.Count; i++)
                    {
                        if (m_FrequencyPowerOffsetList[i].powerOffset == -100)
                        {
                            SendCalStatus(new OneParamEventArg<CalStatus>(CalStatus.Failed));
                            // Unlike the segmented sweep, a -100 offset returns -1 here.
                            returnValue = -1;
                            return returnValue;
                        }
                    }

                    #endregion
                    SendCalStatus(new OneParamEventArg<CalStatus>(CalStatus.Success));
                    returnValue = 0;
                    return returnValue;
                }
                else
                {
                    SendCalStatus(new OneParamEventArg<CalStatus>(CalStatus.FailedHandshake));
                    returnValue = -1;
                    return returnValue;
                }
            }
            catch (Exception )
            {
                SendCalStatus(new OneParamEventArg<CalStatus>(CalStatus.Failed));
                returnValue = -1;
            }
            finally
            {
                // Unlike the segmented sweep, a failed disconnect raises no status event. Because
                // try returns by value, the -1 affects only the path that falls through from the
                // catch.
                if (PowerSensorHandDisconnect() == false)
                {
                    returnValue = -1;
                }
            }
            return returnValue;
        }
        /// <summary>
        /// Per point, it sets the meter frequency, waits, reads the sensor and fills DacTable and
        /// PowerOffsetTable, then saves to a separate file name and reports Success. It makes no
        /// handshake and sends no configuration.
        /// </summary>
        public void Perform_Actual()
        {
            string data = string.Empty;
            float powerLevel = 0;
            double frequency = 0;
            long trialDac = 0;

            float deltaPowerLevel = 0;
            float deltaPowerLevel_Target = 0;
            long finalDac = 0;

            bool found = false;


            short portIndex = (short)((PortNumber == MTEnum.PortNumberEnum.Port1)?0:1);

            for (int i = 0; i < this.NumberOfPoints; i++)
            {


                frequency = this.FrequencyList[i];
                // The frequency goes to the meter unscaled, unlike the sweeps, which compare
                // against the meter limits multiplied by 1E6.
                this.PowerMeter.SetFrequency(frequency);


                //Observing first power meter may provide invalid power level. 
                //we need to test with power sensors used in Mobius. 
                //This delay needs to be tested for all power sensors.
                System.Threading.Thread.Sleep(500);

                // GetPower is retried with no limit until it returns something other than "ERR",
                // so a sensor that keeps failing blocks this loop.
                do
                {
                    data = this.PowerMeter.GetPower();
                } while (data == "ERR");

                // Parsing uses the invariant culture, so the reading must use '.' as the decimal
                // separator. Any other non-numeric text throws out of the method.
                powerLevel = float.Parse(data, System.Globalization.CultureInfo.InvariantCulture);

                if (this.TargetPower != powerLevel)
                {
                    for (int j = 0; j < 30; j++)
                    {
                        if (Math.Abs(this.TargetPower - deltaPowerLevel) < 0.1)
                        {
                            this.DacTable[portIndex][i] = trialDac;
                            this.PowerOffsetTable[i] = this.TargetPower - deltaPowerLevel;
                            found = true;
                            break;
                        }
                        else
                        {
                            if (Math.Abs(this.TargetPower - deltaPowerLevel) < Math.Abs(this.TargetPower - deltaPowerLevel_Target))
                            {
                                finalDac = trialDac;
                                deltaPowerLevel_Target = deltaPowerLevel;
                            }
                        }
                    }
                    if (!found)
                    {
                        this.DacTable[portIndex][i] = finalDac;
                        this.PowerOffsetTable[i] = deltaPowerLevel;
                    }
                }
                else
                {
                    this.DacTable[portIndex][i] = finalDac;
                    this.PowerOffsetTable[i] = deltaPowerLevel;
                }

                if (this.CalPercentageChangeEvent != null)
                {
                    this.CalPercentageChangeEvent(this, new OneParamEventArg<Single>((Single)i / (this.NumberOfPoints - 1) * 100));
                }
                found = false;

            }


            // Saved directly under DependenciesFolderPath as PowerCalFrequencySweep_<port>.xml,
            // apart from the FlatPowerCal files the sweeps write.
            string calFileName = this.DependenciesFolderPath + "\\" + "PowerCalFrequencySweep_" + PortNumber.ToString() + ".xml";
            saveCalDataFile(calFileName);

            if (this.PowerCalStatusEvent != null)
            {
                this.PowerCalStatusEvent(this, new OneParamEventArg<CalStatus>(CalStatus.Success));
            }

        }

        /// <summary>
        /// Writes the header, the scalar settings and one "Index&lt;i&gt;" element per point
        /// holding "frequency, offset, target". Any failure closes the writer and rethrows as a
        /// plain Exception whose message starts with "Fail to write: ".
        /// </summary>
        public override void saveCalDataFile(string strFileName)
        {
            XmlTextWriter tw = XMLHelper.CreateXMLFile(strFileName);
            try
            {
                //Generate file header for compatibility check. It's only needed by the cal file
                GenerateHeader("PowerCalFrequencySweep", tw);

                //This is to make compatible with IStarMain application since port number starts at 1 instead of 0
                XMLHelper.WriteXMLElementInt("PortNum", (int)this.PortNumber + 1, tw);

                XMLHelper.WriteXMLElementFloat("TargetPower", this.TargetPower, tw);
                XMLHelper.WriteXMLElementFloat("SourcePower", this.SourcePower, tw);
                XMLHelper.WriteXMLElementFloat("SourceAtten", this.SourceAttenuation, tw);
                // Version is a uint cast to int on write; ReadUserPowerCalSettings casts it back.
                XMLHelper.WriteXMLElementInt("PCFS_Version", (int)this.Version, tw);

                // DataPoint records NumberOfPoints, not the list count. The loop below indexes the
                // list up to that number, so a shorter list throws and ends in the catch.
                XMLHelper.WriteXMLElementInt("DataPoint", (int)this.NumberOfPoints, tw);
                tw.WriteComment("Frequency(Hz), PowerOffset(dB), Target Power (dBm)");            
                tw.WriteStartElement("FrequencyAndPowerOffsetTable");
                for (int i = 0; i < this.NumberOfPoints; i++)
                {
                    // Each value is turned to text with the current culture's ToString, and the
                    // three values are joined with ", ".
                    XMLHelper.WriteXMLElementString("Index" + i, m_FrequencyPowerOffsetList[i].frequency.ToString() + ", " + this.m_FrequencyPowerOffsetList[i].powerOffset.ToString() + ", " + this.TargetPower.ToString(), tw);
                }
                tw.WriteEndElement();
                tw.WriteEndDocument();
                // On success the writer is closed here. The catch closes it on failure.
                tw.Close();
            }
            catch (Exception e)
            {
                tw.Close();
                throw new Exception("Fail to write: " + e.Message);
            }
        }

        /// <summary>
        /// Loads the scalar settings into properties, stopping at the first EndElement node read.
        /// It does not load the offset table; ReadFrequencyPowerOffsetListALCOrUserPowerCal does
        /// that.
        /// </summary>
        protected override void ReadUserPowerCalSettings(string strFileName)
        {
            bool isReadFinished = false;
            int portIndex;


            XmlTextReader tr = new XmlTextReader(strFileName);
            // With no resolver, external DTDs or entities referenced by the file are not fetched.
            tr.XmlResolver = null;
            try
            {
                // The ReadElementContentAs calls consume each scalar element through its end tag,
                // so the EndElement that stops the loop is one not consumed that way.
                while (!isReadFinished)
                {
                    tr.Read();
                    switch (tr.NodeType)
                    {
                        case XmlNodeType.Element:
                            //Read phase 1 calibration data
                            switch (tr.Name)
                            {
                                case "PortNum":
                                    // The file stores ports from 1, so one is subtracted. Stored
                                    // ports 1 and 3 become Port1, and 2 and 4 become Port2. Any
                                    // other value leaves PortNumber unchanged.
                                    portIndex = tr.ReadElementContentAsInt() - 1;
                                    switch (portIndex)
                                    {
                                        case 0:
                                        case 2:
                                            this.PortNumber = MTEnum.PortNumberEnum.Port1;
                                            break;
                                        case 1:
                                        case 3:
                                            this.PortNumber = MTEnum.PortNumberEnum.Port2;
                                            break;
                                    }
                                    break;

                                case "TargetPower":
                                    this.TargetPower = tr.ReadElementContentAsFloat();
                                    break;

                                case "SourcePower":
                                    this.SourcePower = tr.ReadElementContentAsFloat();
                                    break;

                                case "SourceAtten":
                                    this.SourceAttenuation = tr.ReadElementContentAsFloat();
                                    break;

                                case "PCFS_Version":
                                    this.Version = (uint)tr.ReadElementContentAsInt();
                                    break;

                                case "DataPoint":
                                    // NumberOfPoints is set from the file, and a later
                                    // saveCalDataFile uses it to index the offset list.
                                    this.NumberOfPoints = (uint)tr.ReadElementContentAsInt();
                                    break;
                            }
                            break;

                        case XmlNodeType.EndElement:
                            isReadFinished = true;
                            break;
                    }
                }
                tr.Close();
            }
            catch (Exception e)
            {
                // The original message is kept, prefixed with "Failed to read: ". On this path the
                // reader is not closed here.
                throw new Exception("Failed to read: " + e.Message);
            }

        }

        /// <summary>
        /// Clears the offset list and then refills it from the FrequencyAndPowerOffsetTable
        /// element. The scalar elements are read only to move the reader past them, and none of
        /// them changes this object.
        /// </summary>
        protected override void ReadFrequencyPowerOffsetListALCOrUserPowerCal(string strFileName)
        {
            bool isReadFinished = false;
            XmlTextReader tr = new XmlTextReader(strFileName);
            tr.XmlResolver = null;
            this.m_FrequencyPowerOffsetList.Clear();
            try
            {
                while (!isReadFinished)
                {
                    tr.Read();
                    switch (tr.NodeType)
                    {
                        case XmlNodeType.Element:
                            //Read phase 1 calibration data
                            switch (tr.Name)
                            {
                                // Each scalar is read and discarded so the reader moves past it
                                // and does not stop on its end tag.
                                case "PortNum":
                                    tr.ReadElementContentAsInt();
                                    break;

                                case "TargetPower":
                                    tr.ReadElementContentAsFloat();
                                    break;

                                case "SourcePower":
                                    tr.ReadElementContentAsFloat();
                                    break;

                                case "SourceAtten":
                                    tr.ReadElementContentAsFloat();
                                    break;

                                case "PCFS_Version":
                                    tr.ReadElementContentAsInt();
                                    break;

                                case "DataPoint":
                                    tr.ReadElementContentAsInt();
                                    break;

                                // The list is handed over by ref to readContentAsStringList, which
                                // parses the table rows.
                                case "FrequencyAndPowerOffsetTable":
                                    readContentAsStringList(tr, ref m_FrequencyPowerOffsetList);
                                    break;
                            }
                            break;

                        case XmlNodeType.EndElement:
                            isReadFinished = true;
                            break;
                    }
                }
                tr.Close();
            }
            catch (Exception e)
            {
                // Any read or parse error surfaces as a plain Exception whose message starts with
                // "Fail to read: ".
                throw new Exception("Fail to read: " + e.Message);
            }
        }
    }
    #endregion

}
