/*
 * Runs a flat test-port power calibration for one channel and port, and stores its result as an
 * XML file that the calibration data is loaded back from. PerformCal passes the target power and
 * segmented-sweep offset to the action class's StartFunction, starts the hardware run, and then
 * subscribes to whichever power-cal engine the action class exposes. That engine's abort, progress
 * and status events are re-raised through this object, and each handler unsubscribes itself once
 * its stage is done. queryDSPDataSaveToFile reads the DSP coefficients into an XML file.
 * loadSingleCalDataFileToDSP, loadDataForEffectivePower and the pulse helpers parse such a file
 * into the TempFPCCalData object shared through FlatTestPortCalControl. The power-meter members
 * forward to HardwareCal and turn its system exceptions into user-facing error notices.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Xml;

using AC_MiddleTierPublic;
using VNAException = AC_MiddleTierPublic.VNAException;
using AC_MiddleTier.Impl.ActionClass;

using AC_Ham;
using RalleRa;
using AC_IntCommonInterfaces;
using AC_SerialIO;

using Mobius_USB_Interface;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Serialized through ISerializable, which adds only TargetPower to the state the base class
    /// writes.
    /// </summary>
    [Serializable]
    class FlatTestPortCalibration : BasePowerMeterCal, IFlatTestPortCalibration, ISerializable
    {
        /// <summary>
        /// These four events are raised only by the engine handlers further down, always with this
        /// object as sender, so listeners never see the engine itself.
        /// </summary>
        public override event EventHandler<OneParamEventArg<MTEnum.CalStatus>> CalAbortCompleteEvent;
        public override event EventHandler<OneParamEventArg<float>> PercentageCompleteChangeEvent;
        public override event EventHandler<OneParamEventArg<MTEnum.CalStatus>> CalStatusEvent;
        public override event EventHandler<OneParamEventArg<MTEnum.UserNotificationMessage>> UserNotification;

        /// <summary>
        /// Set from the configured default source power in the constructor, bypassing the clamp in
        /// TargetPower; later writes go through that setter.
        /// </summary>
        private float targetPower;
        /// <summary>
        /// Passed to StartFunction in PerformCal. It is not written by GetObjectData, so it does
        /// not survive serialization.
        /// </summary>
        private float segmentedsweeppowerOffset;

        /// <summary>
        /// Cached result of the last successful query; the property getter returns this list
        /// unchanged when the query fails or the controller is not a HardwareCal.
        /// </summary>
        private List<string> listOfAvailablePowerMeters = new List<string>();

        private IPortPower portPower;

        /// <summary>
        /// Looks the port-power object up again on every read, using the current channel and port,
        /// so changing CurrentChannelPerform or CurrentPortPerform takes effect at once; the field
        /// only keeps the last lookup.
        /// </summary>
        private IPortPower PortPower
        {
            get
            {
                portPower = SysCtrl.ChannelCollection[(int)CurrentChannelPerform].CurrentApplication.LinearFrequencySweep.PortPowerCollection[CurrentPortPerform];

                return portPower;
            }
        }

        /// <summary>
        /// The cal file directory and the "FlatnessCal" file-type suffix set here are combined in
        /// queryDSPDataSaveToFile to build file names such as
        /// "&lt;channel&gt;_&lt;port&gt;FlatnessCal.xml".
        /// </summary>
        public FlatTestPortCalibration(IIHardwareCalController ctrl, MTEnum.PortNumberEnum port, MTEnum.ChannelEnum channel) : base(ctrl, port, channel)
        {
            setupdir = sp.DependenciesFolderPath + @"\FlatPowerCal\";
            targetPower = ctrl.SysCtrl.Configuration.DfltSrcPower;
            fileType = "FlatnessCal";
        }

        /// <summary>
        /// Parses one cal XML file into the shared TempFPCCalData object, and updates
        /// InternalCalInfo's existence flag and time stamp from the file's TimeStamp element.
        /// </summary>
        public override void loadSingleCalDataFileToDSP(string filename)
        {
            try
            {
                ///NOTE!!  Technically you CANNOT serialize directly to the DSP structs,
                ///we have to use these classess and marshall their data back and forth
                ///to DSP afterwards.
                IFPCCalData tempCalData = ((FlatTestPortCalControl)SysCtrl.Diagnostics.HardwareCal.FlatTestPortCalCtrl).TempFPCCalData;

                // The loop ends at the first end tag it reads itself. Each header element's own
                // end tag is consumed by ReadElementContentAs*, and the table's end tag is
                // consumed by readContentAsStringList, so the end tag that stops the loop is the
                // document's closing tag.
                bool endOfDocument = false;
                ///reset temp calData's everything...
                XmlTextReader r = new XmlTextReader(filename);
                // With no resolver, no external entities or DTDs are fetched while the file is
                // read.
                r.XmlResolver = null;
                // The frequency and offset lists are cleared because readContentAsStringList only
                // appends. Without this, a second load would double the table.
                tempCalData.Freq.Clear();
                tempCalData.Pwr_offset_tbl.Clear();

                //Read Cal Report
                while (!endOfDocument)
                {
                    r.Read();
                    switch (r.NodeType)
                    {
                        case XmlNodeType.Element:
                            switch (r.Name)
                            {
                                case "ChannelNum":
                                    // The file stores channel and port 1-based (see
                                    // saveSingleCalDataFile), so 1 is subtracted here. For
                                    // example, "1" becomes channel index 0.
                                    tempCalData.ChannelNum = (uint)(r.ReadElementContentAsInt() - 1);
                                    break;
                                case "PortNum":
                                    tempCalData.PortNum = (uint)(r.ReadElementContentAsInt() - 1);
                                    break;
                                case "TargetPower":
                                    tempCalData.TargetPwr = r.ReadElementContentAsFloat();
                                    break;
                                case "PowerOffset":
                                    tempCalData.SegmentedSweepPowerOffset = r.ReadElementContentAsFloat();
                                    break;
                                case "SourcePower":
                                    tempCalData.SourcePwr = r.ReadElementContentAsFloat();
                                    break;
                                case "SourceAtten":
                                    tempCalData.SourceAtten = r.ReadElementContentAsFloat();
                                    break;
                                case "TimeStamp":
                                    ITimeStamp ts = new TimeStamp();
                                    // A time stamp that cannot be read marks the cal as absent in
                                    // InternalCalInfo, even if the rest of the file parses.
                                    if (ReadTimeElement(r, ref ts) == true)
                                    {
                                        tempCalData.TimeStamp = ts;
                                        InternalCalInfo.TimeStamp = 
                                            new DateTime((int)ts.Year, (int)ts.Month, (int)ts.Date, (int)ts.Hour, (int)ts.Minute, (int)ts.Second);
                                        InternalCalInfo.CalExist = true;
                                    }
                                    else
                                    {
                                        InternalCalInfo.CalExist = false;
                                    }
                                break;
                                case "FPC_Version":
                                    tempCalData.Fpc_ver = (uint)r.ReadElementContentAsInt();
                                    break;
                                case "DataPoint":
                                    tempCalData.DataPoint = (uint)(r.ReadElementContentAsInt());
                                break;
                                case "PowerOffsetTable":
                                    // Hands the reader over while it is positioned on the table
                                    // element; the helper reads the Index children and returns
                                    // after the table's end tag.
                                    readContentAsStringList(r, tempCalData);
                                    break;
                                case "Checksum":
                                    tempCalData.CheckSum = r.ReadElementContentAsInt();
                                break;
                            }
                        break;

                        case XmlNodeType.EndElement:
                            endOfDocument = true;
                        break;
                    }
                }
                r.Close();
            }

            //Exception
            catch (Exception e)
            {
                // Any parse or I/O failure comes back as a plain Exception that keeps only the
                // message of the original.
                throw new Exception("Fail to read: " + e.Message);
            }
        }

        #region PowerMeter stuff
        /// <summary>
        /// Asks HardwareCal for the meters each time it is read. A VNASystemException is reported
        /// as an unknown power-meter error, and the previous list is returned.
        /// </summary>
        public List<String> GetListOfAvailablePowerMeters
        {
            get
            {
                if (HardwareController is HardwareCal)
                {
                    HardwareCal hc = (HardwareCal)this.HardwareController;

                    try
                    {
                        listOfAvailablePowerMeters = hc.GetListOfAvailablePowerMeters;
                    }
                    catch (VNAException.VNASystemException)
                    {
                        InformPowerMeterErrors(MTEnum.PowerMeterError.Unknown, MTEnum.DisplayInfoType.nolink);
                    }
                }

                return listOfAvailablePowerMeters;
            }
        }

        /// <summary>
        /// Every power-meter method below has the same shape. Outputs start at safe defaults (empty
        /// string, 0 or false), the call is forwarded only when the controller is a HardwareCal,
        /// and a VNASystemException is reported through InformPowerMeterErrors instead of
        /// propagating.
        /// </summary>
        public void GetPowerMeterDisplayString(int sensorNumber, out string powerMeterString)
        {
            powerMeterString = "";
            if (HardwareController is HardwareCal)
            {
                HardwareCal hc = (HardwareCal)this.HardwareController;

                try
                {
                    hc.GetPowerMeterDisplayString(this, sensorNumber, out powerMeterString);
                }
                catch (VNAException.VNASystemException)
                {
                    InformPowerMeterErrors(MTEnum.PowerMeterError.Unknown, MTEnum.DisplayInfoType.nolink);
                }
            }
        }

        public void GetPowerMeterDisplayString(out string powerMeterString)
        {
            powerMeterString = "";
            if (HardwareController is HardwareCal)
            {
                HardwareCal hc = (HardwareCal)this.HardwareController;

                try
                {
                    hc.GetPowerMeterDisplayString(this, out powerMeterString);
                }
                catch (VNAException.VNASystemException)
                {
                    InformPowerMeterErrors(MTEnum.PowerMeterError.Unknown, MTEnum.DisplayInfoType.nolink);
                }
            }
        }

        /// <summary>
        /// Both outputs stay 0 when the controller is not a HardwareCal or the lookup throws, so a
        /// caller cannot tell that case from a real ID or port of 0.
        /// </summary>
        public void GetPowerMeterIDAndComPort(out int powerMeterID, out int comPort)
        {
            powerMeterID = 0;
            comPort = 0;

            if (HardwareController is HardwareCal)
            {
                HardwareCal hc = (HardwareCal)this.HardwareController;

                try
                {
                    hc.GetPowerMeterIDAndComPort(this, out powerMeterID, out comPort);
                }
                catch (VNAException.VNASystemException)
                {
                    InformPowerMeterErrors(MTEnum.PowerMeterError.Unknown, MTEnum.DisplayInfoType.nolink);
                }
            }
        }

        public void GetPowerMeterComPort(int sensorID, out int comPort)
        {
            comPort = 0;

            if (HardwareController is HardwareCal)
            {
                HardwareCal hc = (HardwareCal)this.HardwareController;

                try
                {
                    hc.GetPowerMeterComPort(this, sensorID, out comPort);
                }
                catch (VNAException.VNASystemException)
                {
                    InformPowerMeterErrors(MTEnum.PowerMeterError.Unknown, MTEnum.DisplayInfoType.nolink);
                }
            }
        }

        /// <summary>
        /// Returns false both when HardwareCal rejects the sensor ID and when the call throws.
        /// </summary>
        public bool SetPowerMeterUsingID(int sensorID)
        {
            Boolean isPowerMetersSet = false;

            if (HardwareController is HardwareCal)
            {
                HardwareCal hc = (HardwareCal)this.HardwareController;

                try
                {
                    isPowerMetersSet = hc.SetPowerMeterUsingID(this, sensorID);                                    
                }
                catch (VNAException.VNASystemException)
                {
                    InformPowerMeterErrors(MTEnum.PowerMeterError.Unknown, MTEnum.DisplayInfoType.nolink);
                    isPowerMetersSet = false;
                }
            }

            return isPowerMetersSet;
        }

        public bool SetPowerMeterUsingComPort(int comPort)
        {
            Boolean isPowerMeterSet = false;

            if (HardwareController is HardwareCal)
            {
                HardwareCal hc = (HardwareCal)this.HardwareController;

                try
                {
                    isPowerMeterSet = hc.SetPowerMeterUsingComPort(this, comPort);
                }
                catch(VNAException.VNASystemException)
                {
                    InformPowerMeterErrors(MTEnum.PowerMeterError.Unknown, MTEnum.DisplayInfoType.nolink);
                    isPowerMeterSet = false;
                }
            }

            return isPowerMeterSet;
        }
        
        /// <summary>
        /// numPowerMeters stays 0 on failure, the same as when no meters are found.
        /// </summary>
        public void EnumeratedPowerMeters(out int numPowerMeters)
        {
            numPowerMeters = 0;

            if (HardwareController is HardwareCal)
            {
                HardwareCal hc = (HardwareCal)this.HardwareController;

                try
                {
                    hc.EnumeratedPowerMeters(this, out numPowerMeters);
                }
                catch (VNAException.VNASystemException)
                {
                    InformPowerMeterErrors(MTEnum.PowerMeterError.Unknown, MTEnum.DisplayInfoType.nolink);
                }
            }

        }

        /// <summary>
        /// Returns false if the controller is not a HardwareCal, if the meter is unreachable, or if
        /// the check throws.
        /// </summary>
        public bool CheckPowerMeterConnection()
        {
            Boolean isConnected = false;

            if (HardwareController is HardwareCal)
            {
                HardwareCal hc = (HardwareCal)this.HardwareController;

                try
                {
                    isConnected = hc.CheckPowerMeterConnectivity(this);
                }
                catch (VNAException.VNASystemException)
                {
                    InformPowerMeterErrors(MTEnum.PowerMeterError.Unknown, MTEnum.DisplayInfoType.nolink);
                    isConnected = false;
                }
            }
            
            return isConnected;
        }

        public bool CheckPowerMeterConnection(int sensorID)
        {
            Boolean isConnected = false;

            if (HardwareController is HardwareCal)
            {
                HardwareCal hc = (HardwareCal)this.HardwareController;

                try
                {
                    isConnected = hc.CheckPowerMeterConnectivity(this, sensorID);
                }
                catch (VNAException.VNASystemException)
                {
                    InformPowerMeterErrors(MTEnum.PowerMeterError.Unknown, MTEnum.DisplayInfoType.nolink);
                    isConnected = false;
                }
            }

            return isConnected;
        }
        #endregion 

        /// <summary>
        /// Reverses checkIfRestoreCalOnNeeded. It turns flatness correction back on only if it is
        /// still off, commits the active channel, and always clears needRestoreCalOn.
        /// </summary>
        protected override void restoreCalOnStatus()
        {
            if (!PortPower.IsFlatnessCal)
            {
                // Both the persisted exist-flag API and the IsFlatnessCal property are set,
                // because the existing comments say the property alone is not enough.
                this.PortPower.SetFlatnessCalExistFlag(true); ///This API keeps track of this information and is always persisted.
                PortPower.IsFlatnessCal = true; ///This value doesn't help us still...

                SysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.Commit(); //If you "pass" the value to the cal, it breaks Host Lock Test Cases.
            }

            needRestoreCalOn = false;
        }

        /// <summary>
        /// Turns flatness correction off for the channel before a new cal and commits at once, so
        /// the measurement is not made through the old correction. needRestoreCalOn records that
        /// restoreCalOnStatus must switch it back on.
        /// </summary>
        protected override void checkIfRestoreCalOnNeeded()
        {
            if (PortPower.IsFlatnessCal)
            {
                PortPower.IsFlatnessCal = false;

                this.SysCtrl.ForceCommit(CurrentChannelPerform);

                needRestoreCalOn = true;
            }
        }


        /// <summary>
        /// Writes the DSP's current coefficients for this channel and port to the setup directory,
        /// then copies that file to the serialization path as a backup.
        /// </summary>
        protected override void queryDSPDataSaveToFile()
        {
            ///This ensures you have the path,
            ///this function does what the erquest says
            ///and does not propogate exceptions,
            MakeSurePathExists(sp.DependenciesFolderPath);
            MakeSurePathExists(setupdir);

            // Example: a channel value named "Ch1" and a port named "Port2" give
            // "Ch1_Port2FlatnessCal.xml".
            string name = CurrentChannelPerform.ToString() + "_" + CurrentPortPerform.ToString() + fileType + ".xml";
            string filename = setupdir + name;

            // Only for these two ValleNor values are the coefficients read from the DSP and a new
            // file written. For any other value, an existing file is just copied.
            if (SysCtrl.ValleNor == MTEnum.ValleNor.NAX9x30B || SysCtrl.ValleNor == MTEnum.ValleNor.NAX9x30C)
            {
                //NOTE!! & WARNING!!
                //DSP CAL DATA STRUCT MUST BE CAREFULLY SYNCRONIZED!!
                //DUE TO THE MIME CODE CALL FOR POINTER ASSOCIATION
                //AND THE POWER CAL CLASS RELIES ON THE ORDER OF DATA TO
                //BE SERIALIZED, BEWARE...
                //THE SAME STRUCT IS USED TO STORE ALL STATES...
                DspConst.FLAT_PWR_CAL_CONFIG data = new DspConst.FLAT_PWR_CAL_CONFIG();
                data.pwr_offset_tbl = new float[25000 + 2]; ///NOTE, "Build the array to 2 larger than the actual size." says C++ Programmer.
                data.freq = new double[25000 + 2]; ///Similar to MAXFREQSTIMSLOTS, we need an additional location to store cal data
                ///This is because the front/back translator pulls one more location after
                ///it read in the last data point required by downstream customers.
                IDspChannel dspChannel = SysCtrl.HamClass.DspChannelCollection.GetChannel((int)MTEnum.ChannelEnum.Grp_2ndTier);
                dspChannel.Query.GetFlatPowerCalCoefficients(ref data, ActionHelper.GetDSPPort(CurrentPortPerform), ActionHelper.GetDSPChannel(CurrentChannelPerform));
                saveSingleCalDataFile(filename, data);
            }

            if (File.Exists(filename))
            {
                //copy it so it can be a back up
                string newCalFileName = SysCtrl.SystemPath.SerializationPath + name;
                // The third argument lets the copy overwrite an older backup of the same name.
                File.Copy(filename, newCalFileName, true);
            }
        }


        /// <summary>
        /// Starts the flat power cal on the hardware, then wires this object to the engine that
        /// reports its progress.
        /// </summary>
        protected override void PerformCal()
        {
            try
            {
                // StartFunction must hold channel, port, target power and offset before Perform
                // runs, because Perform reads the start parameters from the action class.
                ActionClass.StartFunction.ChannelEnum = (int)CurrentChannelPerform;
                ActionClass.StartFunction.Port = (int)CurrentPortPerform;
                ActionClass.StartFunction.TargetPower = TargetPower;
                ActionClass.StartFunction.SegmentedSweepPowerOffset = segmentedsweeppowerOffset;

                SysCtrl.FirePowerCalInitiatedEventIfNeeded(MTEnum.PowerCalType.Flat);

                // A trigger timeout clears InPowerCalState so the UI leaves its busy state. Other
                // VNASystemException codes are caught here and dropped, and the code then goes on
                // to subscribe.
                try
                {
                    HardwareController.Perform(DspConst.START_FUNCTION.FLAT_POWER_CAL, this, MTEnum.HardwareCalEnum.PortPowerCalibration);
                }
                catch (VNAException.VNASystemException ex)
                {
                    if (ex.ErrorCode == VNAException.ExceptionEnum.FPGACalTriggerTimedout)
                    {
                        this.InPowerCalState = false;
                    }
                }


                //Get the FrequencySweep class.....
                if (ActionClass is SystemAction)
                {
                    SystemAction sa = (SystemAction)ActionClass;
                    if (sa.PowerCalFrequencySweep != null)
                    {
                        sa.PowerCalFrequencySweep.CalAbortEvent += new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(m_powerCalFrequencySweep_CalAbortEvent);
                        sa.PowerCalFrequencySweep.CalPercentageChangeEvent += new EventHandler<OneParamEventArg<float>>(m_powerCalFrequencySweep_CalPercentageChangeEvent);
                        sa.PowerCalFrequencySweep.PowerCalStatusEvent += new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(m_powerCalFrequencySweep_PowerCalStatusEvent);
                        sa.PowerCalFrequencySweep.UserNotification += new EventHandler<OneParamEventArg<MTEnum.UserNotificationMessage>>(m_powerCalFrequencySweep_UserNotification);
                        sa.PowerCalFrequencySweep.CalAbortCompleteEvent += new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(m_powerCalFrequencySweep_CalAbortCompleteEvent);
                    }
                    else if(sa.PowerCalKitty != null)
                    {
                        sa.PowerCalKitty.CalAbortEvent += new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(PowerCalKitty_CalAbortEvent);
                        sa.PowerCalKitty.CalPercentageChangeEvent += new EventHandler<OneParamEventArg<float>>(PowerCalKitty_CalPercentageChangeEvent);
                        sa.PowerCalKitty.PowerCalStatusEvent += new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(PowerCalKitty_PowerCalStatusEvent);
                        ((Mobius_USB_Interface.PowerCalibration)sa.PowerCalKitty).UserNotification += new EventHandler<OneParamEventArg<MTEnum.UserNotificationMessage>>(PowerCalKitty_UserNotification);
                        sa.PowerCalKitty.CalAbortCompleteEvent += new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(PowerCalKitty_CalAbortCompleteEvent);
                        
                    }
                }
                
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        #region PowerCalKitty Event Handlers
        /// <summary>
        /// Forwards abort completion and then removes only this handler. Removing with a new
        /// delegate works because delegates compare equal on the same target and method.
        /// </summary>
        void PowerCalKitty_CalAbortCompleteEvent(object sender, OneParamEventArg<MTEnum.CalStatus> e)
        {
            if (CalAbortCompleteEvent != null)
            {
                CalAbortCompleteEvent(this, e);
            }
            // release the event
            SystemAction sa = (SystemAction)ActionClass;
            if (sa.PowerCalKitty != null)
            {
                sa.PowerCalKitty.CalAbortCompleteEvent -= new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(PowerCalKitty_CalAbortCompleteEvent);
            }
        }

        /// <summary>
        /// Pure pass-through. It is unsubscribed by the status handler, not by itself, so
        /// notifications keep flowing until a final status arrives.
        /// </summary>
        void PowerCalKitty_UserNotification(object sender, OneParamEventArg<MTEnum.UserNotificationMessage> e)
        {
            if (UserNotification != null)
            {
                UserNotification(this, e);
            }
        }

        /// <summary>
        /// InPowerCalState is cleared only when someone listens to CalStatusEvent. The status and
        /// user-notification handlers are then removed together, ending the engine's reporting for
        /// this run.
        /// </summary>
        void PowerCalKitty_PowerCalStatusEvent(object sender, OneParamEventArg<MTEnum.CalStatus> e)
        {
            if (CalStatusEvent != null)
            {
                //This needs to be here or else the button may stay in the pressed state
                this.InPowerCalState = false;
                CalStatusEvent(this, e);
            }

            // release the event
            if (ActionClass is SystemAction)
            {
                SystemAction sa = (SystemAction)ActionClass;
                if (sa.PowerCalKitty != null)
                {
                    sa.PowerCalKitty.PowerCalStatusEvent -= new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(PowerCalKitty_PowerCalStatusEvent);
                    ((Mobius_USB_Interface.PowerCalibration)sa.PowerCalKitty).UserNotification -= new EventHandler<OneParamEventArg<MTEnum.UserNotificationMessage>>(PowerCalKitty_UserNotification);
                }
            }
        }

        /// <summary>
        /// Progress is forwarded every time. The handler removes itself only when the value is
        /// exactly 100.0f, so a run that stops short of 100 leaves it attached.
        /// </summary>
        void PowerCalKitty_CalPercentageChangeEvent(object sender, OneParamEventArg<float> e)
        {
            if (PercentageCompleteChangeEvent != null)
            {
                PercentageCompleteChangeEvent(this, e);
            }

            // at the end of cal, release the event
            if (e.Arg1 == 100.0f && ActionClass is SystemAction)
            {
                SystemAction sa = (SystemAction)ActionClass;
                if (sa.PowerCalKitty != null)
                {
                    sa.PowerCalKitty.CalPercentageChangeEvent -= new EventHandler<OneParamEventArg<float>>(PowerCalKitty_CalPercentageChangeEvent);
                }
            }
        }

        /// <summary>
        /// An abort clears InPowerCalState whether or not anyone listens, and is reported through
        /// CalAbortCompleteEvent, not a separate abort event. Only the abort handler is removed
        /// here.
        /// </summary>
        void PowerCalKitty_CalAbortEvent(object sender, OneParamEventArg<MTEnum.CalStatus> e)
        {
            this.InPowerCalState = false;

            if (CalAbortCompleteEvent != null)
            {
                CalAbortCompleteEvent(this, e);
            }

            // release the event
            if (ActionClass is SystemAction)
            {
                SystemAction sa = (SystemAction)ActionClass;
                if (sa.PowerCalKitty != null)
                {
                    sa.PowerCalKitty.CalAbortEvent -= new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(PowerCalKitty_CalAbortEvent);
                }
            }
        }
        #endregion


        #region Power Cal Frequency Sweep Event Handlers
        
        /// <summary>
        /// Mirror of the PowerCalKitty abort-complete handler for the frequency-sweep engine, with
        /// the same unguarded SystemAction cast.
        /// </summary>
        void m_powerCalFrequencySweep_CalAbortCompleteEvent(object sender, OneParamEventArg<MTEnum.CalStatus> e)
        {
            if (CalAbortCompleteEvent != null)
            {
                CalAbortCompleteEvent(this, e);
            }
            // release the event
            SystemAction sa = (SystemAction)ActionClass;
            if (sa.PowerCalFrequencySweep != null)
            {
                sa.PowerCalFrequencySweep.CalAbortCompleteEvent -= new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(m_powerCalFrequencySweep_CalAbortCompleteEvent);
            }
        }

        void m_powerCalFrequencySweep_UserNotification(object sender, OneParamEventArg<MTEnum.UserNotificationMessage> e)
        {
            if (UserNotification != null)
            {
                UserNotification(this, e);
            }
        }

        /// <summary>
        /// Clears InPowerCalState only when CalStatusEvent has a listener, then detaches the status
        /// and notification handlers as a pair.
        /// </summary>
        void m_powerCalFrequencySweep_PowerCalStatusEvent(object sender, OneParamEventArg<MTEnum.CalStatus> e)
        {
            if (CalStatusEvent != null)
            {
                //This needs to be here or else the button may stay in the pressed state
                this.InPowerCalState = false;
                CalStatusEvent(this, e);
            }

            // release the event
            if (ActionClass is SystemAction)
            {
                SystemAction sa = (SystemAction)ActionClass;
                if (sa.PowerCalFrequencySweep != null)
                {
                    sa.PowerCalFrequencySweep.PowerCalStatusEvent -= new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(m_powerCalFrequencySweep_PowerCalStatusEvent);
                    sa.PowerCalFrequencySweep.UserNotification -= new EventHandler<OneParamEventArg<MTEnum.UserNotificationMessage>>(m_powerCalFrequencySweep_UserNotification);
                }
            }
        }

        /// <summary>
        /// Detaches itself only on an exact 100.0f progress value.
        /// </summary>
        void m_powerCalFrequencySweep_CalPercentageChangeEvent(object sender, OneParamEventArg<float> e)
        {
            if (PercentageCompleteChangeEvent != null)
            {
                PercentageCompleteChangeEvent(this, e);
            }

            // at the end of cal, release the event
            if (e.Arg1 == 100.0f && ActionClass is SystemAction)
            {
                SystemAction sa = (SystemAction)ActionClass;
                if (sa.PowerCalFrequencySweep != null)
                {
                    sa.PowerCalFrequencySweep.CalPercentageChangeEvent -= new EventHandler<OneParamEventArg<float>>(m_powerCalFrequencySweep_CalPercentageChangeEvent);
                }
            }
        }

        /// <summary>
        /// Clears the busy state unconditionally, forwards the abort as CalAbortCompleteEvent, and
        /// detaches only this handler.
        /// </summary>
        void m_powerCalFrequencySweep_CalAbortEvent(object sender, OneParamEventArg<MTEnum.CalStatus> e)
        {
            this.InPowerCalState = false;

            if (CalAbortCompleteEvent != null)
            {
                CalAbortCompleteEvent(this, e);
            }

            // release the event
            if (ActionClass is SystemAction)
            {
                SystemAction sa = (SystemAction)ActionClass;
                if (sa.PowerCalFrequencySweep != null)
                {
                    sa.PowerCalFrequencySweep.CalAbortEvent -= new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(m_powerCalFrequencySweep_CalAbortEvent);
                }
            }
        }

        #endregion

        /// <summary>
        /// Asks the DSP to load the flatness coefficients for a port and reports the result that
        /// FlatTestPortCalControl records. The order is fixed: set the send flag, reset the
        /// completion event, then force a commit that acts on both.
        /// </summary>
        protected override bool processLoadCal(int portNum)
        {
            bool recallSuccessed = false;

            #region remove recallCalSegment
            ActionClass.StartFunction.ChannelEnum = (int)CurrentChannelPerform;
            // Here the port is the raw int passed in, not CurrentPortPerform.
            ActionClass.StartFunction.Port = portNum;

            SysCtrl.DisableFrontPanel(true);///this may take a while so we better dissallow for user to do anything..., we cannot necessarily turn this off...
            
            // This flag on the All1 action object is what makes the commit below send the flatness
            // coefficients to the DSP.
            SysCtrl.ActionCollectionInstance[MTEnum.ChannelEnum.All1].TrActionObj.ActionFlag.SetOn(ActionBitField.Flag.DSPSendFlatnessCalCoefficient);

            // Reset before the commit so that a completion signal left from an earlier load cannot
            // be mistaken for this one.
            LoadedCalCompleteEvent.Reset();

            SysCtrl.ForceCommit(MTEnum.ChannelEnum.Grp_2ndTier);

            // Read right after ForceCommit returns. The value is only as current as the commit has
            // made it by then.
            recallSuccessed = ((FlatTestPortCalControl)SysCtrl.Diagnostics.HardwareCal.FlatTestPortCalCtrl).RecallSucceed;
            #endregion

            // Restarts the sweep with the settings just applied, and only then hands the front
            // panel back to the user.
            ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendStartSweep);

            ActionClass.SettingChanges();

            SysCtrl.DisableFrontPanel(false);
            return recallSuccessed;
        }

        /// <summary>
        /// Writes the file format that loadSingleCalDataFileToDSP reads. Channel and port are
        /// stored 1-based, and the table holds one "frequency, offset" pair for each of dataPoint
        /// entries.
        /// </summary>
        private void saveSingleCalDataFile(string filename, DspConst.FLAT_PWR_CAL_CONFIG flatPowerCal)
        {
            XmlTextWriter w = XMLHelper.CreateXMLFile(filename);

            try
            {
                GenerateHeader("FlatPowerCal", w);

                ///This is where the import exporter looks to located the cal data
                XMLHelper.WriteXMLElementInt("ChannelNum", (int)CurrentChannelPerform + 1, w);
                XMLHelper.WriteXMLElementInt("PortNum", (int)CurrentPortPerform + 1, w);
                XMLHelper.WriteXMLElementFloat("TargetPower", TargetPower, w);
                // Source power and attenuation come from the channel's TransmisionReflection
                // application, whereas the PortPower property reads CurrentApplication.
                XMLHelper.WriteXMLElementFloat("SourcePower", SysCtrl.ChannelCollection[channel].TransmisionReflection.LinearFrequencySweep.PortPowerCollection[port].SourcePower, w);
                XMLHelper.WriteXMLElementFloat("SourceAtten", SysCtrl.ChannelCollection[channel].TransmisionReflection.LinearFrequencySweep.PortPowerCollection[port].Attenuation.RefAttenuator, w);
                XMLHelper.WriteTimeStampStruct("TimeStamp", flatPowerCal.time_stamp, w);
                XMLHelper.WriteXMLElementInt("FPC_Version", (int)flatPowerCal.fpc_Ver, w); //FPC Version is in 1 base, so it should be consistent with firmware
                XMLHelper.WriteXMLElementInt("DataPoint", (int)flatPowerCal.dataPoint, w);

                w.WriteComment("Frequency(Hz), PowerOffset(dB)"); 

                w.WriteStartElement("PowerOffsetTable");
                // Only the first dataPoint entries are written, not the two extra slots in the
                // arrays. For example, dataPoint 3 writes Index0, Index1 and Index2.
                for (int i = 0; i < flatPowerCal.dataPoint; i++)
                {
                    // Example: frequency 1000000000 and offset 0.25 become the text "1000000000,
                    // 0.25", which readContentAsStringList splits at the comma.
                    XMLHelper.WriteXMLElementString("Index" + i, flatPowerCal.freq[i] + ", " + flatPowerCal.pwr_offset_tbl[i], w);
                }
                w.WriteEndElement();
                XMLHelper.WriteXMLElementInt("Checksum", flatPowerCal.Checksum, w);

                w.WriteEndDocument();
                w.Close();
            }
            catch(Exception e)
            {
                // The writer is closed before the exception is rethrown with only the inner
                // message, so the file handle is released on failure.
                w.Close();
                throw new Exception("Fail to write: " + e.Message);
            }
        }

        /// <summary>
        /// Appends one frequency and one offset for every child element whose name contains
        /// "Index". It stops at the first end tag it reads itself, which is the table's closing
        /// tag, because ReadElementContentAsString consumes each Index element's own end tag.
        /// </summary>
        private bool readContentAsStringList(XmlReader r, IFPCCalData tempCalData)
        {
            bool success = true;
            string el = "";
            bool endOfDocument = false;
            try
            {
                while (!endOfDocument)
                {
                    r.Read();
                    switch (r.NodeType)
                    {
                        case XmlNodeType.Element:
                            el = r.Name;
                            if (el.Contains("Index"))
                            {
                                string indexText = r.ReadElementContentAsString();
                                // Everything before the first comma is the frequency and the next
                                // part is the offset. A value with no comma makes splitStr[1]
                                // throw, which is wrapped below.
                                string[] splitStr = indexText.Split(new char[] { ',' });
                                tempCalData.Freq.Add(Convert.ToDouble(splitStr[0].Trim()));
                                tempCalData.Pwr_offset_tbl.Add((float)Convert.ToDouble(splitStr[1].Trim()));
                            }
                        break;

                        case XmlNodeType.EndElement:
                            endOfDocument = true;
                        break;
                    }
                }
            }

            catch (Exception e)
            {
                // Any return from this method is true; a failure always leaves by the exception,
                // with the original kept as the inner exception.
                success = false;
                throw new Exception("Fail to read element <Freq, PowerOffset>", e);
            }

            return success;
        }

        /// <summary>
        /// Fills only the header fields (channel, port, target, source power and attenuation) of
        /// the shared TempFPCCalData object from the cal file. Its frequency and offset lists keep
        /// whatever an earlier load left in them.
        /// </summary>
        public IFPCCalData loadDataForEffectivePower()
        {
            IFPCCalData tempCalData = ((FlatTestPortCalControl)SysCtrl.Diagnostics.HardwareCal.FlatTestPortCalCtrl).TempFPCCalData;

            string filename = "";
            try
            {
                // When no cal file exists, the shared object is returned as it was, with nothing
                // read.
                if (CheckIfCalFileExist(ref filename))
                {
                    bool endOfDocument = false;
                    XmlTextReader r = new XmlTextReader(filename);
                    r.XmlResolver = null;

                    // The header elements come before the table, so they are read before the loop
                    // stops at the first end tag inside the table.
                    while (!endOfDocument)
                    {
                        r.Read();
                        switch (r.NodeType)
                        {
                            case XmlNodeType.Element:
                                switch (r.Name)
                                {
                                    case "ChannelNum":
                                        tempCalData.ChannelNum = (uint)(r.ReadElementContentAsInt() - 1);
                                        break;
                                    case "PortNum":
                                        tempCalData.PortNum = (uint)(r.ReadElementContentAsInt() - 1);
                                        break;
                                    case "TargetPower":
                                        tempCalData.TargetPwr = r.ReadElementContentAsFloat();
                                        break;
                                    case "SourcePower":
                                        tempCalData.SourcePwr = r.ReadElementContentAsFloat();
                                        break;
                                    case "SourceAtten":
                                        tempCalData.SourceAtten = r.ReadElementContentAsFloat();
                                        break;
                                }
                                break;

                            case XmlNodeType.EndElement:
                                endOfDocument = true;
                                break;
                        }
                    }
                    r.Close();
                }
            }

            //Exception
            catch (Exception e)
            {
                throw new Exception("Fail to read: " + e.Message);
            }

            return tempCalData;
        }
 
        #region ICalibrationPerformer Members
        /// <summary>
        /// Records the outcome in InternalCalInfo. A success also stamps the DSP time stamp and
        /// logs the cal time; a failure logs the current local time instead.
        /// </summary>
        public override void LogStatus(MTEnum.CalStatus status)
        {
            base.LogStatus(status);

            InternalCalInfo.LastCalPerformStatus = status;
            if (status == MTEnum.CalStatus.SUCCESS)
            {
                AssignTimeStampToDSPTimeStamp();
                InternalCalInfo.LastCalPerformStatus = MTEnum.CalStatus.SUCCESS;
                MtELWrapper.WriteInfoToEventLog("Flat Power Cal for " + CurrentPortPerform.ToString() + " Completed on " + CalInfo.TimeStamp.ToString());
            }
            else
            {
                MtELWrapper.WriteInfoToEventLog("Flat Power Cal for " + CurrentPortPerform.ToString() + " Fail.  Last Trigger On  " + DateTime.Now.ToString());
            }
        }            
        #endregion

        #region IFlatTestPortCalibration Members

        public event EventHandler<OneParamEventArg<float>> TargetPowerChangeEvent;
        public event EventHandler<OneParamEventArg<float>> SegmentedSweepPowerOffsetChanged;

        /// <summary>
        /// Writes are clamped to the range -500 to 500, and the change event fires only when the
        /// clamped value differs. For example, setting 612 stores 500, and setting 500 again raises
        /// nothing.
        /// </summary>
        public float TargetPower
        {
            get
            {
                return this.targetPower;
            }
            set
            {
                if (value > 500f)
                {
                    value = 500f;
                }
                else if (value < -500f)
                {
                    value = -500f;
                }

                if (this.targetPower != value)
                {
                    this.targetPower = value;

                    if (TargetPowerChangeEvent != null)
                    {
                        TargetPowerChangeEvent(this, new OneParamEventArg<float>(targetPower));
                    }
                }
            }
        }

        /// <summary>
        /// Stored unclamped. The change event fires only on a different value, and exact float
        /// comparison decides that.
        /// </summary>
        public float SegmentedSweepPowerOffset
        {
            get
            {
                return this.segmentedsweeppowerOffset;
            }
            set
            {
                if (this.segmentedsweeppowerOffset != value)
                {
                    this.segmentedsweeppowerOffset = value;

                    if (SegmentedSweepPowerOffsetChanged != null)
                    {
                        SegmentedSweepPowerOffsetChanged(this, new OneParamEventArg<float>(segmentedsweeppowerOffset));
                    }
                }
            }
        }

        #endregion

        #region ISerializable Members
        //
        // The special constructor is used to deserialize values.
        //
        private FlatTestPortCalibration(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            try
            {
                // Goes through the setter, so a stored value outside the range is clamped on load.
                // Failures are logged and rethrown, so a bad stream stops deserialization.
                this.TargetPower = info.GetSingle("TargetPower");
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in serialization of FlatPowerCalibration.", e);
                throw;
            }
        }

        // Implement this method to serialize data. The method is called 
        // on serialization.
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // Errors here are logged and swallowed, so serialization can go on with part of
                // this object's state missing.
                base.GetObjectData(info, context);
                info.AddValue("TargetPower", TargetPower);
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of FlatPowerCalibration.", e);
            }
        }

        #endregion

        #region IFlatTestPortCalibration Members

        /// <summary>
        /// Copies only port, channel and target power from the clone. The segmented-sweep offset
        /// and the sensor-selection flags are left as they are.
        /// </summary>
        public void InitializeFromClone(IFlatTestPortCalibration clone)
        {
            this.CurrentPortPerform = clone.CurrentPortPerform;
            this.CurrentChannelPerform = clone.CurrentChannelPerform;
            this.TargetPower = clone.TargetPower;
        }

        /// <summary>
        /// Resets base state first, then restores the configured default source power through the
        /// clamping setter.
        /// </summary>
        public override void  SetToDefault()
        {
            base.SetToDefault();

            TargetPower = this.SysConfig.DfltSrcPower;
        }

        #endregion

        #region Power sensor selection
        /// <summary>The cal measures with the Erickson USB power sensor.</summary>
        public bool IsUSBEricksonPowerSensorRequired { get; set; }

        /// <summary>The cal measures with a USB power sensor rather than a power meter.</summary>
        public bool IsUSBPowerSensorRequired { get; set; }

        /// <summary>The name of the USB power sensor to measure with.</summary>
        public string USBPowerSensorName { get; set; }

        /// <summary>The cal corrects the fundamental power as well.</summary>
        public bool IsFundPowerRequired { get; set; }
        #endregion

        /// <summary>
        /// Like the linear power cal, nothing in this cal's run forbids an abort.
        /// </summary>
        internal bool AbortNotAllowed
        {
            get { return false; }
        }

        /// <summary>Whether the cal was made through the RF combiner.</summary>
        public bool IsCombinerCal { get; internal set; }

        /// <summary>
        /// Interpolates the port's flatness cal (power offset per cal frequency) to each frequency
        /// of the channel's sweep, for the pulse power cal table.
        /// </summary>
        internal void InterpolatePulseBuffers(List<double> freqList)
        {
            // Both pulse lists are emptied first, so a missing cal file leaves them empty and not
            // stale.
            InterpolatedPulseOffsetList.Clear();
            InterpolatedPulseDACList.Clear();
            string filename = "";
            if (!CheckIfCalFileExist(ref filename))
            {
                return;
            }
            // Reloads the file into the shared TempFPCCalData object, overwriting whatever another
            // caller last loaded there.
            loadSingleCalDataFileToDSP(filename);
            IFPCCalData calData = ((FlatTestPortCalControl)SysCtrl.Diagnostics.HardwareCal.FlatTestPortCalCtrl).TempFPCCalData;
            // An embedded or de-embedded network (NetworkExtractionOffsetList, one offset a cal
            // frequency) adds its offset to the flatness offset.
            bool withNetwork = NetworkExtractionOffsetList.Count == calData.Freq.Count;
            foreach (double freq in freqList)
            {
                // Each sweep frequency gets one offset, so InterpolatedPulseOffsetList ends up in
                // the same order and with the same count as freqList.
                float offset = InterpolateTable(calData.Freq, calData.Pwr_offset_tbl, freq);
                if (withNetwork)
                    offset += InterpolateTable(calData.Freq, NetworkExtractionOffsetList, freq);
                InterpolatedPulseOffsetList.Add(offset);
            }
        }

        /// <summary>A frequency sweep levels every point to the port's target power.</summary>
        protected override float GetPulseTargetPower(int pointIndex, int numPoints)
        {
            return TargetPower;
        }

        /// <summary>
        /// The flatness cal's frequencies, read from the port's cal file as InterpolatePulseBuffers
        /// reads them.
        /// </summary>
        internal override List<double> GetCalFileFreqList()
        {
            // Returns an empty list when the port has no cal file, and otherwise reloads it
            // through loadSingleCalDataFileToDSP.
            string filename = "";
            if (!CheckIfCalFileExist(ref filename))
            {
                return new List<double>();
            }
            loadSingleCalDataFileToDSP(filename);
            IFPCCalData calData = ((FlatTestPortCalControl)SysCtrl.Diagnostics.HardwareCal.FlatTestPortCalCtrl).TempFPCCalData;
            // Returns a copy, so the caller can change the list without touching the shared cal
            // data's frequency list.
            return new List<double>(calData.Freq);
        }
    }
}
