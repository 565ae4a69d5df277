/*
 * Supplies the BasePowerMeterCal steps for the linear power cal. During a run, the port's linear
 * cal is switched off and committed, the DSP is started in START_LINEAR_CAL_STATE, and the cal is
 * switched back on afterwards. Loading sets the flag that sends the coefficients, commits, and
 * reads the control's RecallSucceed. Parsing fills the control's shared TempLPCCalData, and
 * InterpolatePulseBuffers reuses that parse to build one offset per sweep point. Stop powers are
 * never stored: each one is its start power plus the current power sweep span. Serialization adds
 * the two start powers to the base state.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

using AC_MiddleTierPublic;
using VNAException = AC_MiddleTierPublic.VNAException;
using AC_MiddleTier.Impl.ActionClass;

using RalleRa;
using Mobius_USB_Interface;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The linear (power sweep) power cal of one port of a channel: against a power meter the
    /// DSP measures the power offsets over the sweep's frequencies and powers, from the target
    /// start power. The result is kept in the port's file ("channel_port" + "LinearCal.xml" in
    /// the LinearPowerCal folder), which the action classes send to the DSP. It is the power
    /// sweep's counterpart of FlatTestPortCalibration.
    /// </summary>
    [Serializable]
    class LinearPowerCal : BasePowerMeterCal, ILinearPowerCalibration, ISerializable
    {
        /// <summary>
        /// Both start powers are serialized. The stop powers are derived from them.
        /// </summary>
        private float targetStartPower;
        private float sourceStartPower;

        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<float>> TargetStartPowerChangeEvent;
        [field: NonSerialized]
        public event EventHandler UpdateEffRangeIfNeededEvent;

        /// <summary>
        /// The folder and file type set here make up the file name used by queryDSPDataSaveToFile.
        /// The source start takes minSrcPower, and the target start takes the configured default
        /// source power.
        /// </summary>
        public LinearPowerCal(IIHardwareCalController ctrl, MTEnum.PortNumberEnum port, MTEnum.ChannelEnum channel, float minSrcPower)
            : base(ctrl, port, channel)
        {
            setupdir = sp.DependenciesFolderPath + @"\LinearPowerCal\";
            fileType = "LinearCal";
            sourceStartPower = minSrcPower;
            targetStartPower = ctrl.SysCtrl.Configuration.DfltSrcPower;
        }

        /// <summary>
        /// Looked up on every read from the channel and port currently being performed, so it
        /// always follows CurrentChannelPerform and CurrentPortPerform.
        /// </summary>
        private IPowerSweepPortPower PortPower
        {
            get { return SysCtrl.ChannelCollection[(int)CurrentChannelPerform].TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection[CurrentPortPerform]; }
        }

        /// <summary>
        /// The span of the port's power sweep, which the cal covers from its start powers.
        /// </summary>
        private float PowerSpan
        {
            get
            {
                IPowerSweepPortPower p = PortPower;
                // The span is 0 when the port has no power sweep entry. Example: a sweep from -20
                // to 5 gives 25.
                return p != null ? p.StopPower - p.StartPower : 0f;
            }
        }

        #region ILinearPowerCalibration

        public float TargetStartPower
        {
            get { return targetStartPower; }
            set
            {
                // Clamped as the flatness cal's target power is.
                if (value > 500f)
                {
                    value = 500f;
                }
                else if (value < -500f)
                {
                    value = -500f;
                }
                // The comparison is made after clamping, so setting 600 when the value is already
                // 500 raises nothing. The value event is raised before the effective-range event.
                if (targetStartPower != value)
                {
                    targetStartPower = value;
                    if (TargetStartPowerChangeEvent != null)
                    {
                        TargetStartPowerChangeEvent(this, new OneParamEventArg<float>(value));
                    }
                    if (UpdateEffRangeIfNeededEvent != null)
                    {
                        UpdateEffRangeIfNeededEvent(this, EventArgs.Empty);
                    }
                }
            }
        }

        public float TargetStopPower
        {
            // Example: target start -10 with a sweep from -20 to 5 gives a span of 25 and a target
            // stop of 15. The value changes whenever the sweep changes.
            get { return targetStartPower + PowerSpan; }
        }

        public float SourceStartPower
        {
            get { return sourceStartPower; }
            set { sourceStartPower = value; }
        }

        public float SourceStopPower
        {
            // Uses the same span as TargetStopPower, applied to the source start power.
            get { return sourceStartPower + PowerSpan; }
        }

        /// <summary>
        /// The cal measures through a power combiner (none is set up by this cal).
        /// </summary>
        public bool IsCombinerCal { get; internal set; }

        /// <summary>
        /// Nothing in this cal's run forbids an abort.
        /// </summary>
        internal bool AbortNotAllowed
        {
            get { return false; }
        }

        public bool IsUSBEricksonPowerSensorRequired { get; set; }

        public bool IsUSBPowerSensorRequired { get; set; }

        public string USBPowerSensorName { get; set; }

        public bool IsFundPowerRequired { get; set; }

        /// <summary>
        /// Returns false when the controller is not a HardwareCal. A VNASystemException from the
        /// check is reported as an Unknown/nolink power meter error instead of being thrown. Other
        /// exception types still propagate.
        /// </summary>
        public bool CheckPowerMeterConnection()
        {
            bool isConnected = false;
            if (HardwareController is HardwareCal)
            {
                try
                {
                    isConnected = ((HardwareCal)HardwareController).CheckPowerMeterConnectivity(this);
                }
                catch (VNAException.VNASystemException)
                {
                    InformPowerMeterErrors(MTEnum.PowerMeterError.Unknown, MTEnum.DisplayInfoType.nolink);
                }
            }
            return isConnected;
        }

        #endregion

        #region The run

        /// <summary>
        /// When the port's linear cal is on, it is turned off and the channel force-committed
        /// before the run, and needRestoreCalOn records that restoreCalOnStatus must switch it back
        /// on.
        /// </summary>
        protected override void checkIfRestoreCalOnNeeded()
        {
            if (PortPower.IsLinearCalOn)
            {
                PortPower.IsLinearCalOn = false;
                SysCtrl.ForceCommit(CurrentChannelPerform);
                needRestoreCalOn = true;
            }
        }

        /// <summary>
        /// Commits through the active channel's current application rather than ForceCommit, and
        /// always clears needRestoreCalOn, even when the cal was already on.
        /// </summary>
        protected override void restoreCalOnStatus()
        {
            if (!PortPower.IsLinearCalOn)
            {
                PortPower.IsLinearCalOn = true;
                SysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.Commit();
            }
            needRestoreCalOn = false;
        }

        /// <summary>
        /// Channel and port are set on StartFunction before Perform so that the start function
        /// carries this run's target.
        /// </summary>
        protected override void PerformCal()
        {
            ActionClass.StartFunction.ChannelEnum = (int)CurrentChannelPerform;
            ActionClass.StartFunction.Port = (int)CurrentPortPerform;
            SysCtrl.FirePowerCalInitiatedEventIfNeeded(MTEnum.PowerCalType.LinearCal);
            try
            {
                HardwareController.Perform(DspConst.START_FUNCTION.START_LINEAR_CAL_STATE, this, MTEnum.HardwareCalEnum.PowerCal);
            }
            catch (VNAException.VNASystemException ex)
            {
                // Only a trigger timeout clears InPowerCalState. Other VNASystemException codes
                // are caught with the state left as it was, and other exception types propagate.
                if (ex.ErrorCode == VNAException.ExceptionEnum.FPGACalTriggerTimedout)
                {
                    InPowerCalState = false;
                }
            }
        }

        /// <summary>
        /// The port's file holds the cal; a backup copy goes to the serialization folder. (The
        /// DSP channels' query interface has no read of the linear cal's result, so the file is
        /// not rewritten here, as the flatness cal does not rewrite it on models it cannot query.)
        /// </summary>
        protected override void queryDSPDataSaveToFile()
        {
            // Both folders are created if needed before the file name is built, as
            // <channel>_<port>LinearCal.xml in the setup folder.
            MakeSurePathExists(sp.DependenciesFolderPath);
            MakeSurePathExists(setupdir);
            string name = CurrentChannelPerform.ToString() + "_" + CurrentPortPerform.ToString() + fileType + ".xml";
            string filename = setupdir + name;
            if (File.Exists(filename))
            {
                // Overwrites any earlier backup. When the cal file does not exist, nothing is
                // copied.
                File.Copy(filename, SysCtrl.SystemPath.SerializationPath + name, true);
            }
        }

        /// <summary>
        /// Reads a cal file into the control's linear cal data, which the action class sends to
        /// the DSP.
        /// </summary>
        public override void loadSingleCalDataFileToDSP(string filename)
        {
            // Parses into the control's shared TempLPCCalData. Only the two lists are cleared, so
            // a scalar element missing from the file keeps the value from the previous load.
            ILPCCalData data = ((LinearPowerCalControl)SysCtrl.Diagnostics.HardwareCal.LinearPowerCalCtrl).TempLPCCalData;
            XmlTextReader r = null;
            try
            {
                r = new XmlTextReader(filename);
                // A file with a DTD fails to read, and no external resources are resolved.
                r.DtdProcessing = DtdProcessing.Prohibit;
                r.XmlResolver = null;
                data.DataFreq.Clear();
                data.Pwr_offset_tbl.Clear();
                while (r.Read())
                {
                    if (r.NodeType != XmlNodeType.Element)
                    {
                        continue;
                    }
                    switch (r.Name)
                    {
                        case "ChannelNum":
                            // The file numbers channel and port from 1 and the data from 0, so 1
                            // in the file becomes 0.
                            data.ChannelNum = (uint)(r.ReadElementContentAsInt() - 1);
                            break;
                        case "PortNum":
                            data.PortNum = (uint)(r.ReadElementContentAsInt() - 1);
                            break;
                        case "TargetStartPower":
                            data.TargetStartPwr = r.ReadElementContentAsFloat();
                            break;
                        case "TargetStopPower":
                            data.TargetStopPwr = r.ReadElementContentAsFloat();
                            break;
                        case "StartPower":
                            data.StartPower = r.ReadElementContentAsFloat();
                            break;
                        case "StopPower":
                            data.StopPower = r.ReadElementContentAsFloat();
                            break;
                        case "TimeStamp":
                            // A time element that reads successfully marks the cal as existing.
                            // The cal info time is replaced only when year, month and day are all
                            // nonzero. A nonzero but impossible date makes DateTime throw, and the
                            // catch below reports that.
                            ITimeStamp ts = new TimeStamp();
                            if (ReadTimeElement(r, ref ts))
                            {
                                data.TimeStamp = ts;
                                if (ts.Year > 0 && ts.Month > 0 && ts.Date > 0)
                                {
                                    InternalCalInfo.TimeStamp = new DateTime((int)ts.Year, (int)ts.Month, (int)ts.Date, (int)ts.Hour, (int)ts.Minute, (int)ts.Second);
                                }
                                InternalCalInfo.CalExist = true;
                            }
                            else
                            {
                                InternalCalInfo.CalExist = false;
                            }
                            break;
                        case "LPC_Version":
                            data.Lpc_ver = (uint)r.ReadElementContentAsInt();
                            break;
                        case "NumFreqPts":
                            data.NumFreqPts = (uint)r.ReadElementContentAsInt();
                            break;
                        case "PowerPoints":
                            data.PowerPoints = (uint)r.ReadElementContentAsInt();
                            break;
                        case "Checksum":
                            data.CheckSum = r.ReadElementContentAsInt();
                            break;
                        default:
                            // Each Index element holds one frequency followed by that frequency's
                            // power offsets, separated by commas, and the offsets are appended
                            // after the previous row's. Example: "1e9, 0.2, 0.3" adds 1e9 to
                            // DataFreq and 0.2 and 0.3 to the table. This flat layout is what
                            // InterpolatePulseBuffers indexes as f * powerPts + p.
                            if (r.Name.StartsWith("Index"))
                            {
                                string[] values = r.ReadElementContentAsString().Split(',');
                                // Invariant culture, so the decimal separator in the file is
                                // always a point.
                                data.DataFreq.Add(double.Parse(values[0].Trim(), System.Globalization.CultureInfo.InvariantCulture));
                                for (int j = 1; j < values.Length; j++)
                                {
                                    data.Pwr_offset_tbl.Add(float.Parse(values[j].Trim(), System.Globalization.CultureInfo.InvariantCulture));
                                }
                            }
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                // Any read or parse failure comes out as a plain Exception whose message starts
                // with "Fail to read: ". The data may already be partly filled by then.
                throw new Exception("Fail to read: " + e.Message);
            }
            finally
            {
                // The reader is closed on both the success and the failure path.
                if (r != null)
                {
                    r.Close();
                }
            }
        }

        /// <summary>
        /// Has the action class send the port's cal file to the DSP and waits for its answer.
        /// </summary>
        protected override bool processLoadCal(int portNum)
        {
            // The front panel stays disabled from here until the finally block. The coefficient
            // send flag is set on the All1 action collection's TrActionObj, and the result is read
            // from the control's RecallSucceed after the commit.
            ActionClass.StartFunction.ChannelEnum = (int)CurrentChannelPerform;
            ActionClass.StartFunction.Port = portNum;
            SysCtrl.DisableFrontPanel(true);
            try
            {
                SysCtrl.ActionCollectionInstance[MTEnum.ChannelEnum.All1].TrActionObj.ActionFlag.SetOn(ActionBitField.Flag.DSPSendLinearCalCoefficient);
                // Reset before the commit, so a signal left from an earlier load is not still set
                // when this load is sent.
                LoadedCalCompleteEvent.Reset();
                SysCtrl.ForceCommit(MTEnum.ChannelEnum.Grp_2ndTier);
                return ((LinearPowerCalControl)SysCtrl.Diagnostics.HardwareCal.LinearPowerCalCtrl).RecallSucceed;
            }
            finally
            {
                // Runs even when the load fails or throws: a start sweep is always flagged and
                // applied, and the front panel is enabled again.
                ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendStartSweep);
                ActionClass.SettingChanges();
                SysCtrl.DisableFrontPanel(false);
            }
        }

        public override void LogStatus(MTEnum.CalStatus status)
        {
            base.LogStatus(status);
            // OK and SUCCESS both count as success. A success logs the cal's time stamp; a failure
            // logs the current time. The base logs first.
            if (status == MTEnum.CalStatus.OK || status == MTEnum.CalStatus.SUCCESS)
            {
                MtELWrapper.WriteInfoToEventLog("Linear Power Cal for " + CurrentPortPerform.ToString() + " Completed on " + CalInfo.TimeStamp.ToString());
            }
            else
            {
                MtELWrapper.WriteInfoToEventLog("Linear Power Cal for " + CurrentPortPerform.ToString() + " Fail.  Last Trigger On  " + DateTime.Now.ToString());
            }
        }

        public override void SetToDefault()
        {
            base.SetToDefault();
            TargetStartPower = SysConfig.DfltSrcPower;
        }

        #endregion

        #region ISerializable

        /// <summary>
        /// The base restores its own state first, then the two start powers are read with the keys
        /// GetObjectData writes. No event listeners are restored.
        /// </summary>
        private LinearPowerCal(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            targetStartPower = info.GetSingle("TargetStartPower");
            sourceStartPower = info.GetSingle("SourceStartPower");
        }

        /// <summary>
        /// The base state is written first, then the two start powers. Their keys must match the
        /// deserialization constructor.
        /// </summary>
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("TargetStartPower", targetStartPower);
            info.AddValue("SourceStartPower", sourceStartPower);
        }

        #endregion

        /// <summary>
        /// Interpolates the port's linearity cal (a power offset for each cal frequency and target
        /// power) to the power sweep: at the sweep's frequency, one offset for each of its numPoints
        /// powers from startPower to stopPower.
        /// </summary>
        internal void InterpolatePulseBuffers(double freq, float startPower, float stopPower, int numPoints)
        {
            // Both lists are cleared and the sweep bounds stored before any early return, so a
            // port without a cal file or with an empty table ends with empty lists. This method
            // only fills the offset list.
            InterpolatedPulseOffsetList.Clear();
            InterpolatedPulseDACList.Clear();
            sweepStartPower = startPower;
            sweepStopPower = stopPower;
            string filename = "";
            if (!CheckIfCalFileExist(ref filename))
            {
                return;
            }
            // Reloading the file overwrites the shared TempLPCCalData, which is then read back.
            loadSingleCalDataFileToDSP(filename);
            ILPCCalData calData = ((LinearPowerCalControl)SysCtrl.Diagnostics.HardwareCal.LinearPowerCalCtrl).TempLPCCalData;
            int powerPts = (int)calData.PowerPoints;
            // Uses the smaller of the declared count and the frequencies actually read. Example: a
            // declared 201 with 200 Index rows gives 200.
            int freqPts = Math.Min((int)calData.NumFreqPts, calData.DataFreq.Count);
            if (powerPts == 0 || freqPts == 0)
            {
                return;
            }
            // The table holds the power points of each cal frequency in turn. Each power point's
            // offset is first interpolated to the sweep's frequency.
            System.Collections.Generic.List<double> calPowers = new System.Collections.Generic.List<double>(powerPts);
            System.Collections.Generic.List<float> offsetsAtFreq = new System.Collections.Generic.List<float>(powerPts);
            for (int p = 0; p < powerPts; p++)
            {
                // Cal powers are evenly spaced from target start to target stop. Example: -20 to 0
                // with 5 points gives -20, -15, -10, -5, 0; a single point gives only the start.
                calPowers.Add(powerPts == 1 ? calData.TargetStartPwr
                    : calData.TargetStartPwr + (calData.TargetStopPwr - calData.TargetStartPwr) * p / (powerPts - 1));
                System.Collections.Generic.List<float> column = new System.Collections.Generic.List<float>(freqPts);
                // The column for power point p takes every powerPts-th table entry, starting at p.
                // Example: with 5 powers, p 2 reads entries 2, 7, 12 and so on. A short table ends
                // the column early.
                for (int f = 0; f < freqPts && f * powerPts + p < calData.Pwr_offset_tbl.Count; f++)
                {
                    column.Add(calData.Pwr_offset_tbl[f * powerPts + p]);
                }
                // Each column is interpolated at the sweep frequency, which leaves one offset per
                // cal power.
                offsetsAtFreq.Add(InterpolateTable(calData.DataFreq, column, freq));
            }
            for (int i = 0; i < numPoints; i++)
            {
                // Each sweep point's offset is interpolated across the cal powers at that point's
                // own target power. Example: 3 points from -10 to 0 use -10, -5 and 0.
                InterpolatedPulseOffsetList.Add(InterpolateTable(calPowers, offsetsAtFreq, GetPulseTargetPower(i, numPoints)));
            }
        }

        /// <summary>
        /// These are set only by InterpolatePulseBuffers and read by GetPulseTargetPower. They are
        /// not part of the custom serialized state.
        /// </summary>
        private float sweepStartPower;
        private float sweepStopPower;

        /// <summary>A power sweep levels each point to its own power, start to stop in equal steps.</summary>
        protected override float GetPulseTargetPower(int pointIndex, int numPoints)
        {
            // A count of 0 or 1 gives the start power. Example: start -10, stop 0, 5 points, index
            // 3 gives -10 + 10 * 3 / 4 = -2.5.
            if (numPoints <= 1)
            {
                return sweepStartPower;
            }
            return sweepStartPower + (sweepStopPower - sweepStartPower) * pointIndex / (numPoints - 1);
        }
    }
}
