/*
 * Runs the ALC cal as a queue of port-and-band steps, and keeps the ALC offset cal's coefficients
 * in an XML file. Each Perform method calls Begin, which refuses while the hardware controller
 * already has a cal in progress and resets the queue. It then queues steps with Add and calls Run,
 * which records the step count and starts the first step through the controller. The controller
 * reports the end of each step to SetCalCompletStatus, which logs it and starts the next step, so
 * steps run strictly one after another. A step on a new port waits for ContinueNextStep. The
 * offset cal skips the queue; LoadCal writes its coefficients back to the DSP.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using AC_MiddleTierPublic;
using AC_MiddleTier.Impl.ActionClass;
using RalleRa;
using VNAException = AC_MiddleTierPublic.VNAException;
using XMLHelper = Mobius_USB_Interface.XMLHelper;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The ALC (automatic level control) cal of the source ports, regular or modular BB: each
    /// port is calibrated in its low and high band against a power meter, one step after the
    /// other, and the ALC offset cal stands beside them. The steps of a cal over several ports
    /// or bands are queued; a step that needs the power sensor moved waits for ContinueNextStep.
    /// The coefficient tables stay in the DSP; the file holds the offset cal.
    /// </summary>
    [Serializable]
    internal class AlcCal : BaseHardwareCal, IAlcCal
    {
        /// <summary>
        /// One queued cal step. It is a struct, so a Step taken from the queue is a copy, and
        /// changing it does not change the queued entry.
        /// </summary>
        private struct Step
        {
            public MTEnum.PortNumberEnum Port;
            public MTEnum.LowHighCalBand Band;
            /// <summary>
            /// Null means StartStep uses the channel the port itself gives for this band; a value
            /// here overrides that.
            /// </summary>
            public MTEnum.PowerMeterChannel? Channel;
            /// <summary>
            /// Set by Add when the step's port differs from the previous queued step's port.
            /// NextStep then pauses for the user instead of starting the step.
            /// </summary>
            public bool NeedsUser;
        }

        private readonly MTEnum.ModuleType moduleType;
        private readonly AlcCalPortCollection alcCalPorts;
        private readonly HardwareCalStatus alcOffsetCalInfo = new HardwareCalStatus();
        /// <summary>
        /// A single start descriptor reused by every queued step. StartStep overwrites its status,
        /// port and channel before each Perform call, so its constructor values only last until the
        /// first step.
        /// </summary>
        private readonly GenericStartThreeParam<DspConst.START_FUNCTION, DspConst.PORT_NUM_TYPE, DspConst.POWER_METER_CHANNEL_TYPE> genericStart =
            new GenericStartThreeParam<DspConst.START_FUNCTION, DspConst.PORT_NUM_TYPE, DspConst.POWER_METER_CHANNEL_TYPE>(
                DspConst.START_FUNCTION.START_ALC_CAL_STATE, DspConst.PORT_NUM_TYPE.PORT_1, DspConst.POWER_METER_CHANNEL_TYPE.CHANNEL_A_HIGH_FREQ);
        /// <summary>
        /// The queue is not serialized. Begin builds a fresh one before any steps are added.
        /// </summary>
        [NonSerialized]
        private Queue<Step> steps = new Queue<Step>();
        private DspConst.ALC_OFFSET_CAL_COEFF alcOffsetLoadedCalSetup;
        /// <summary>
        /// The partial type the whole run was started with. StartStep copies it into currentAlcStep
        /// for each queued step.
        /// </summary>
        private MTEnum.ALCPartialType alcTypePerform = MTEnum.ALCPartialType.FullAlc;
        private MTEnum.ALCPartialType currentAlcStep = MTEnum.ALCPartialType.FullAlc;
        private MTEnum.PortNumberEnum currentPortPerform = MTEnum.PortNumberEnum.Port1;
        private int powerMeterAddress;
        /// <summary>
        /// True from PerformALCOffset until the next Begin. LogStatus then writes to the offset
        /// record rather than a port band, and SetCalCompletStatus does not chain further steps.
        /// </summary>
        private bool offsetCalRunning;

        /// <summary>
        /// Handlers are not serialized with the cal, so subscribers must attach again after
        /// deserialization.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<MTEnum.CalStatus>> CalCompletedEvent;
        [field: NonSerialized]
        public event EventHandler<AlcStepEventArgs> CurrentAlcStepChangeEvent;
        [field: NonSerialized]
        public event EventHandler<TwoParamEventArgs<MTEnum.PowerMeterError, MTEnum.DisplayInfoType>> PowerMeterErrorEvent;
        [field: NonSerialized]
        public event EventHandler<AlcVerifyEventArgs> AlcVerifyFailStatusEvent;
        [field: NonSerialized]
        public event EventHandler InformUserInteractionNeededEvent;
        [field: NonSerialized]
        public event EventHandler<TwoParamEventArgs<float, MTEnum.DisplayInfoType>> AlcMaxErrEvent;
        [field: NonSerialized]
        public event EventHandler<TwoParamEventArgs<MTEnum.ALCBandEnum, MTEnum.DisplayInfoType>> AlcPwrLevelBandEvent;
        [field: NonSerialized]
        public event EventHandler<TwoParamEventArgs<MTEnum.ALCWarningInfo, MTEnum.DisplayInfoType>> AlcWarningEvent;
        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<MTEnum.ALCPartialType>> OverallAlcTypePerformEvent;
        [field: NonSerialized]
        public event EventHandler<DisplayInfoOneParamEventArgs<double>> AlcDisplayInfoWithDoubleValueEvent;

        public AlcCal(IIHardwareCalController ctrl, MTEnum.PortNumberEnum maxPort, MTEnum.ModuleType type) : base(ctrl)
        {
            moduleType = type;
            alcCalPorts = new AlcCalPortCollection(maxPort);
            // Both arrays are sized 2, matching the two Offset entries that SaveCal writes and
            // LoadCal reads.
            alcOffsetLoadedCalSetup = CreateOffsetStruct();
        }

        internal GenericStartThreeParam<DspConst.START_FUNCTION, DspConst.PORT_NUM_TYPE, DspConst.POWER_METER_CHANNEL_TYPE> GenericStart
        {
            get { return genericStart; }
        }

        internal MTEnum.ModuleType ModuleType
        {
            get { return moduleType; }
        }

        /// <summary>
        /// The port whose step runs now.
        /// </summary>
        internal AlcPort ActivePortPerform
        {
            // The cast assumes the collection holds AlcPort instances. The port comes from
            // currentPortPerform, which StartStep sets, so before any step it is Port1.
            get { return (AlcPort)alcCalPorts[currentPortPerform]; }
        }

        internal DspConst.ALC_OFFSET_CAL_COEFF AlcOffsetLoadedCalSetup
        {
            get { return alcOffsetLoadedCalSetup; }
            set { alcOffsetLoadedCalSetup = value; }
        }

        private MTEnum.HardwareCalEnum CalName
        {
            // Modular BB modules report under their own cal name; every other module type uses the
            // regular ALC cal name.
            get { return moduleType == MTEnum.ModuleType.ModularBB ? MTEnum.HardwareCalEnum.ModularBBAlcCal : MTEnum.HardwareCalEnum.AlcCal; }
        }

        private string CalType
        {
            // This string goes into the file header. LoadCal(string) compares it with the file's
            // CalType attribute, so a file written for the other module type is refused.
            get { return moduleType == MTEnum.ModuleType.ModularBB ? "ModularBBAlcCal" : "AlcCal"; }
        }

        #region IAlcCal properties

        public IAlcCalPortCollection AlcCalPorts
        {
            get { return alcCalPorts; }
        }

        public MTEnum.ALCPartialType AlcTypePerform
        {
            get { return alcTypePerform; }
        }

        public MTEnum.ALCPartialType CurrentAlcStep
        {
            get { return currentAlcStep; }
        }

        public MTEnum.PortNumberEnum CurrentPortPerform
        {
            get { return currentPortPerform; }
        }

        public IHardwareCalStatus AlcOffsetCalInfo
        {
            get { return alcOffsetCalInfo; }
        }

        public bool AnyAlcCalExists()
        {
            // Stops at the first port that has either band calibrated. It returns false when no
            // port has any band calibrated, or when the collection is empty.
            foreach (IAlcPort port in alcCalPorts)
            {
                if (port.LowBandCalInfo.CalExist || port.HighBandCalInfo.CalExist)
                {
                    return true;
                }
            }
            return false;
        }

        #endregion

        #region Perform

        private static MTEnum.LowHighCalBand Other(MTEnum.LowHighCalBand band)
        {
            // LowHighCalBand is treated as two-valued here: any value other than LowBand maps to
            // LowBand.
            return band == MTEnum.LowHighCalBand.LowBand ? MTEnum.LowHighCalBand.HighBand : MTEnum.LowHighCalBand.LowBand;
        }

        private void Add(MTEnum.PortNumberEnum port, MTEnum.LowHighCalBand band, MTEnum.PowerMeterChannel? channel)
        {
            // A step on another port than the one before needs the sensor moved first.
            bool needsUser = steps.Count > 0 && currentQueuedPort != port;
            steps.Enqueue(new Step { Port = port, Band = band, Channel = channel, NeedsUser = needsUser });
            // This field is not reset by Begin; that is harmless because the steps.Count check
            // ignores it for the first step of a run.
            currentQueuedPort = port;
        }

        [NonSerialized]
        private MTEnum.PortNumberEnum currentQueuedPort;

        private bool Begin(MTEnum.ALCPartialType type)
        {
            // Returning false here leaves the running cal's queue and state untouched.
            if (HardwareController.CalInProgress)
            {
                return false;
            }
            steps = new Queue<Step>();
            alcTypePerform = type;
            offsetCalRunning = false;
            // The event is reset before any step starts, so waiters block until this run's status
            // is sent.
            CalCompleteAutoEvent.Reset();
            PercentageComplete = 0;
            if (OverallAlcTypePerformEvent != null)
            {
                OverallAlcTypePerformEvent(this, new OneParamEventArg<MTEnum.ALCPartialType>(type));
            }
            return true;
        }

        private bool Run()
        {
            // The count is captured before the first dequeue, so PercentageComplete can measure
            // progress against the full run.
            totalSteps = steps.Count;
            return NextStep();
        }

        [NonSerialized]
        private int totalSteps;

        /// <summary>
        /// Starts the next queued step; false when none is left.
        /// </summary>
        private bool NextStep()
        {
            if (steps.Count == 0)
            {
                return false;
            }
            Step step = steps.Peek();
            // A step waiting for the user is not started. It stays at the front of the queue with
            // NeedsUser cleared, so the next call to NextStep starts it.
            if (step.NeedsUser)
            {
                step.NeedsUser = false;
                steps.Dequeue();
                // Queue<T> cannot change its head in place, so the cleared copy is put first in a
                // new queue and the remaining steps follow in their original order.
                Queue<Step> rest = new Queue<Step>();
                rest.Enqueue(step);
                foreach (Step s in steps)
                {
                    rest.Enqueue(s);
                }
                steps = rest;
                if (InformUserInteractionNeededEvent != null)
                {
                    InformUserInteractionNeededEvent(this, EventArgs.Empty);
                }
                // True here means the run continues, not that hardware started. The caller must
                // call ContinueNextStep once the sensor has been moved.
                return true;
            }
            steps.Dequeue();
            StartStep(step);
            return true;
        }

        private void StartStep(Step step)
        {
            currentPortPerform = step.Port;
            currentAlcStep = alcTypePerform;
            AlcPort port = ActivePortPerform;
            port.BandPerform = step.Band;
            // The channel and band together choose one of four DSP channel types. For example,
            // ChannelB with HighBand gives CHANNEL_B_HIGH_FREQ. Any channel other than ChannelB is
            // treated as channel A.
            MTEnum.PowerMeterChannel channel = step.Channel ?? port.BandPowerMeterChannel(step.Band);
            bool low = step.Band == MTEnum.LowHighCalBand.LowBand;
            if (channel == MTEnum.PowerMeterChannel.ChannelB)
            {
                genericStart.MValue = low ? DspConst.POWER_METER_CHANNEL_TYPE.CHANNEL_B_LOW_FREQ : DspConst.POWER_METER_CHANNEL_TYPE.CHANNEL_B_HIGH_FREQ;
            }
            else
            {
                genericStart.MValue = low ? DspConst.POWER_METER_CHANNEL_TYPE.CHANNEL_A_LOW_FREQ : DspConst.POWER_METER_CHANNEL_TYPE.CHANNEL_A_HIGH_FREQ;
            }
            genericStart.Status = DspConst.START_FUNCTION.START_ALC_CAL_STATE;
            // The port enum is cast through its integer value, so PortNumberEnum and PORT_NUM_TYPE
            // must keep matching numeric values.
            genericStart.SubStatus = (DspConst.PORT_NUM_TYPE)(int)step.Port;
            // The step's start time is stored on the band record. LogStatus later turns this DSP
            // time stamp into the record's DateTime when the step ends OK.
            port.BandCalInfo(step.Band).DspTimeStamp = new TimeStamp(DateTime.Now);
            if (CurrentAlcStepChangeEvent != null)
            {
                CurrentAlcStepChangeEvent(this, new AlcStepEventArgs(step.Port, currentAlcStep, step.Band));
            }
            // The controller runs the step and later calls SetCalCompletStatus, which is what
            // moves the queue forward.
            HardwareController.Perform(DspConst.START_FUNCTION.START_ALC_CAL_STATE, this, CalName);
        }

        public bool PerformBothPortsLowOrHighBand(MTEnum.ALCPartialType type, MTEnum.PortNumberEnum firstPort, MTEnum.PortNumberEnum secondPort, MTEnum.LowHighCalBand band)
        {
            // Each of the two ports is calibrated in the same single band. A user pause comes only
            // when the ports differ.
            return PerformBothPorts(type, firstPort, band, secondPort, band);
        }

        public bool PerformBothPortsFullBand(MTEnum.ALCPartialType type, MTEnum.PortNumberEnum firstPort, MTEnum.PortNumberEnum secondPort, MTEnum.LowHighCalBand bandToPerformFirst, int PowerMterAddress)
        {
            if (!Begin(type))
            {
                return false;
            }
            // Stored only; no other shown code here reads it.
            powerMeterAddress = PowerMterAddress;
            Add(firstPort, bandToPerformFirst, null);
            Add(firstPort, Other(bandToPerformFirst), null);
            Add(secondPort, bandToPerformFirst, null);
            Add(secondPort, Other(bandToPerformFirst), null);
            return Run();
        }

        public bool PerformBothPortsFullBandWithFullRangePowerMeter(MTEnum.ALCPartialType type, MTEnum.PortNumberEnum firstPort, MTEnum.PortNumberEnum secondPort, MTEnum.LowHighCalBand bandToPerformFirst, int PowerMterAddress)
        {
            // Does exactly the same as PerformBothPortsFullBand.
            return PerformBothPortsFullBand(type, firstPort, secondPort, bandToPerformFirst, PowerMterAddress);
        }

        public bool PerformOnePortLowOrHighBand(MTEnum.ALCPartialType type, MTEnum.PortNumberEnum portNum, MTEnum.LowHighCalBand band, MTEnum.PowerMeterChannel channel, int PowerMeterAddress)
        {
            if (!Begin(type))
            {
                return false;
            }
            powerMeterAddress = PowerMeterAddress;
            // The given channel overrides the channel the port gives for this band.
            Add(portNum, band, channel);
            return Run();
        }

        public bool PerformOnePortLowOrHighBand(MTEnum.ALCPartialType type, MTEnum.PortNumberEnum portNum, MTEnum.LowHighCalBand band)
        {
            if (!Begin(type))
            {
                return false;
            }
            Add(portNum, band, null);
            return Run();
        }

        public bool PerformOnePortFullBand(MTEnum.ALCPartialType type, MTEnum.PortNumberEnum portNum, MTEnum.LowHighCalBand bandToPerformFirst)
        {
            if (!Begin(type))
            {
                return false;
            }
            Add(portNum, bandToPerformFirst, null);
            Add(portNum, Other(bandToPerformFirst), null);
            return Run();
        }

        public bool PerformOnePortFullBandWithFullRangePowerMeter(MTEnum.ALCPartialType type, MTEnum.PortNumberEnum portNum, MTEnum.LowHighCalBand bandToPerformFirst, MTEnum.PowerMeterChannel channel, int PowerMterAddress)
        {
            if (!Begin(type))
            {
                return false;
            }
            powerMeterAddress = PowerMterAddress;
            Add(portNum, bandToPerformFirst, channel);
            Add(portNum, Other(bandToPerformFirst), channel);
            return Run();
        }

        public bool PerformOnePortFullBandWithFullRangePowerMeter(MTEnum.ALCPartialType type, MTEnum.PortNumberEnum portNum, MTEnum.LowHighCalBand bandToPerformFirst)
        {
            // The same as PerformOnePortFullBand: no channel override is passed.
            return PerformOnePortFullBand(type, portNum, bandToPerformFirst);
        }

        public bool PerformBothPorts(MTEnum.ALCPartialType type, MTEnum.PortNumberEnum firstPort, MTEnum.LowHighCalBand firstPortBand, MTEnum.PortNumberEnum secondPort, MTEnum.LowHighCalBand secondPortBand)
        {
            if (!Begin(type))
            {
                return false;
            }
            Add(firstPort, firstPortBand, null);
            Add(secondPort, secondPortBand, null);
            return Run();
        }

        public bool PerformALCOffset()
        {
            if (!Begin(MTEnum.ALCPartialType.AlcOffset))
            {
                return false;
            }
            // Nothing is queued, so the offset cal's completion goes straight to SendCalStatus in
            // SetCalCompletStatus.
            offsetCalRunning = true;
            currentAlcStep = MTEnum.ALCPartialType.AlcOffset;
            alcOffsetCalInfo.DspTimeStamp = new TimeStamp(DateTime.Now);
            HardwareController.Perform(DspConst.START_FUNCTION.START_ALC_OFFSET_CAL_STATE, this, MTEnum.HardwareCalEnum.AlcOffset);
            return true;
        }

        public override void Perform()
        {
            // The default cal is a full ALC on Port1, starting with the high band. The boolean
            // result is discarded, so a refused start passes silently.
            PerformOnePortFullBand(MTEnum.ALCPartialType.FullAlc, MTEnum.PortNumberEnum.Port1, MTEnum.LowHighCalBand.HighBand);
        }

        public void ContinueNextStep()
        {
            // Calling this with an empty queue does nothing. Calling it while no step is paused
            // starts the next queued step immediately.
            NextStep();
        }

        public override void AbortCal()
        {
            // The queue is emptied before the base abort. Any completion that arrives afterwards
            // therefore finds no steps and sends the final status instead of starting another
            // step.
            steps.Clear();
            base.AbortCal();
        }

        /// <summary>
        /// A step ended: its band's status is recorded and the next step starts; the cal's status
        /// goes to the client when the last step ended or one failed.
        /// </summary>
        public override void SetCalCompletStatus(OneParamEventArg<MTEnum.CalStatus> arg)
        {
            LogStatus(arg.Arg1);
            if (CalCompletedEvent != null)
            {
                // Clients are told about every step, not only the last one.
                CalCompletedEvent(this, arg);
            }
            if (arg.Arg1 == MTEnum.CalStatus.OK && !offsetCalRunning && steps.Count > 0)
            {
                if (totalSteps > 0)
                {
                    // The finished step has already been dequeued. With 4 steps and 3 left, this
                    // gives 100 * 1 / 4 = 25 percent.
                    PercentageComplete = 100f * (totalSteps - steps.Count) / totalSteps;
                }
                NextStep();
                return;
            }
            // This is reached on failure, on the last step, or after an offset cal. Clearing the
            // queue stops the rest of a failed run.
            steps.Clear();
            SendCalStatus(arg);
        }

        public override void LogStatus(MTEnum.CalStatus status)
        {
            // The status goes to the offset record or to the band that the active port is
            // performing, as set by StartStep.
            HardwareCalStatus info = offsetCalRunning ? alcOffsetCalInfo : ActivePortPerform.BandCalInfo(ActivePortPerform.BandPerform);
            info.LastCalPerformStatus = status;
            if (status == MTEnum.CalStatus.OK)
            {
                ITimeStamp t = info.DspTimeStamp;
                // The DateTime constructor throws on out-of-range parts, so this relies on the DSP
                // time stamp having been filled with a valid date.
                info.TimeStamp = new DateTime((int)t.Year, (int)t.Month, (int)t.Date, (int)t.Hour, (int)t.Minute, (int)t.Second);
                info.CalExist = true;
            }
            MtELWrapper.WriteInfoToServiceLog("ALC Cal (" + currentAlcStep + ", " + currentPortPerform + ") " + status + " on " + DateTime.Now.ToString());
        }

        internal override void InformPowerMeterErrors(MTEnum.PowerMeterError error, MTEnum.DisplayInfoType type)
        {
            if (PowerMeterErrorEvent != null)
            {
                PowerMeterErrorEvent(this, new TwoParamEventArgs<MTEnum.PowerMeterError, MTEnum.DisplayInfoType>(error, type));
            }
        }

        #endregion

        #region Save and load

        private static DspConst.ALC_OFFSET_CAL_COEFF CreateOffsetStruct()
        {
            DspConst.ALC_OFFSET_CAL_COEFF s = new DspConst.ALC_OFFSET_CAL_COEFF();
            s.time_stamp = new DspConst.TIME_STAMP_STRUCT();
            s.dac = new uint[2];
            s.voltage = new float[2];
            return s;
        }

        public override bool SaveCal(XmlTextWriter w)
        {
            // In simulation mode only the time stamp of this local value is set to now before
            // writing; the stored setup is not reassigned.
            DspConst.ALC_OFFSET_CAL_COEFF cal = alcOffsetLoadedCalSetup;
            if (SysCtrl.IsSimulationMode)
            {
                AssignTimeStampToNow(ref cal.time_stamp);
            }
            GenerateHeader(CalType, w);
            XMLHelper.WriteXMLElementInt("CalVersion", 1, w);
            XMLHelper.WriteXMLElementInt("CheckSum", cal.Checksum, w);
            XMLHelper.WriteTimeStampStruct("TimeStamp", cal.time_stamp, w);
            // Exactly two Offset elements are written, one per array entry. The "R" format lets
            // the float voltage parse back to the same value.
            for (int i = 0; i < 2; i++)
            {
                w.WriteStartElement("Offset");
                w.WriteAttributeString("Dac", cal.dac[i].ToString(System.Globalization.CultureInfo.InvariantCulture));
                w.WriteAttributeString("Voltage", cal.voltage[i].ToString("R", System.Globalization.CultureInfo.InvariantCulture));
                w.WriteEndElement();
            }
            w.WriteEndElement();
            return true;
        }

        internal override bool LoadCal(XmlTextReader r)
        {
            DspConst.ALC_OFFSET_CAL_COEFF cal = CreateOffsetStruct();
            int i = 0;
            bool read = false;
            try
            {
                while (r.Read())
                {
                    // Only reaching the closing HardwareCal tag counts as a complete read. If the
                    // stream ends first, read stays false and the loaded setup is left unchanged.
                    if (r.NodeType == XmlNodeType.EndElement && r.Name == "HardwareCal")
                    {
                        read = true;
                        break;
                    }
                    if (r.NodeType != XmlNodeType.Element)
                    {
                        continue;
                    }
                    switch (r.Name)
                    {
                        case "CheckSum":
                            cal.Checksum = r.ReadElementContentAsInt();
                            break;
                        case "TimeStamp":
                            ReadTimeElement(r, ref cal.time_stamp);
                            break;
                        case "Offset":
                            // Offset elements beyond the first two are ignored. A missing Dac or
                            // Voltage attribute makes Parse throw, which the catch turns into
                            // false.
                            if (i < 2)
                            {
                                cal.dac[i] = uint.Parse(r.GetAttribute("Dac"), System.Globalization.CultureInfo.InvariantCulture);
                                cal.voltage[i] = float.Parse(r.GetAttribute("Voltage"), System.Globalization.CultureInfo.InvariantCulture);
                                i++;
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in LoadCal of AlcCal.cs", ex);
                return false;
            }
            if (!read)
            {
                return false;
            }
            // The parsed coefficients replace the stored setup before the controller loads them,
            // so the DSP receives these values.
            alcOffsetLoadedCalSetup = cal;
            HardwareController.CurrentLoadCal.CurrentCalName = MTEnum.HardwareCalEnum.AlcOffset;
            HardwareController.LoadCalFile(this);
            MTEnum.CalStatus stat = HardwareController.CurrentLoadCal.Status;
            alcOffsetCalInfo.LastCalPerformStatus = stat;
            if (stat == MTEnum.CalStatus.OK || stat == MTEnum.CalStatus.OK_NO_FLASH_WRITE)
            {
                DspConst.TIME_STAMP_STRUCT t = cal.time_stamp;
                // A zero year, month or day would make DateTime throw. In that case the time stamp
                // is left as it was, while CalExist can still be set.
                if (t.Year > 0 && t.Month > 0 && t.Date > 0)
                {
                    alcOffsetCalInfo.TimeStamp = new DateTime((int)t.Year, (int)t.Month, (int)t.Date, (int)t.Hour, (int)t.Minute, (int)t.Second);
                }
                alcOffsetCalInfo.CalExist = true;
            }
            // Returns true only for OK_NO_FLASH_WRITE. A plain OK still marks the cal as existing
            // but returns false.
            return stat == MTEnum.CalStatus.OK_NO_FLASH_WRITE;
        }

        public override bool SaveCal(string fileName)
        {
            bool ret = false;
            XmlTextWriter w = null;
            try
            {
                // The file is made writable before writing. The finally block sets it read-only
                // again even if writing fails.
                ResetFileReadOnly(fileName);
                w = XMLHelper.CreateXMLFile(fileName);
                ret = SaveCal(w);
                w.WriteEndDocument();
                w.Flush();
            }
            catch (VNAException.VNASystemException)
            {
                // System exceptions go to the caller. Any other failure is logged and reported as
                // false.
                throw;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in SaveCal of AlcCal.cs", ex);
                ret = false;
            }
            finally
            {
                if (w != null)
                {
                    w.Close();
                }
                SetFileReadOnly(fileName);
            }
            return ret;
        }

        public override bool LoadCal(string fileName)
        {
            XmlTextReader r = null;
            try
            {
                r = new XmlTextReader(fileName);
                // DTDs are prohibited and no resolver is set, so the reader fetches no external
                // entities.
                r.DtdProcessing = DtdProcessing.Prohibit;
                r.XmlResolver = null;
                // The reader stops at the first HardwareCal element. A file whose CalType does not
                // match this module type is refused before any coefficient is read.
                if (!r.ReadToFollowing("HardwareCal") || r.GetAttribute("CalType") != CalType)
                {
                    return false;
                }
                return LoadCal(r);
            }
            catch (VNAException.VNASystemException)
            {
                throw;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in LoadCal of AlcCal.cs", ex);
                return false;
            }
            finally
            {
                if (r != null)
                {
                    r.Close();
                }
            }
        }

        public bool SaveAlcOffsetCal(string fileName)
        {
            // The only file content is the offset cal, so this is the same as SaveCal.
            return SaveCal(fileName);
        }

        public bool LoadAlcOffsetCal(string fileName)
        {
            // The same as LoadCal, including its success rule: true only when the DSP load reports
            // OK_NO_FLASH_WRITE.
            return LoadCal(fileName);
        }

        #endregion
    }
}
