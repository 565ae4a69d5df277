/*
 * Holds a channel's receiver calibration (selected receiver, receiver port, driving port, per-port
 * coefficients) and runs one calibration at a time. PerformRcvrCal, reached directly or through
 * the noise, noise figure and mixer thru entry points, records the selection, clears the run
 * flags, resets the completion handle, enters the calibration state and queues the module. When
 * the queued PerformProcessing pass finds the data collected or AbortCal called,
 * SetCalCompleteEvent leaves the state, settles any noise figure collection, signals the handle
 * and raises the completion and apply events. SaveDisplaySetup snapshots channel settings before a
 * run changes them. SaveCal, LoadCal and LoadTestRcvrCal move coefficients through an
 * RcvrCal/RcvrPort_N/Test|Reference XML layout, and each load ends by re-interpolating onto the
 * present frequencies.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Threading;
using System.Xml;
using XMLHelper = Mobius_USB_Interface.XMLHelper;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Sweep;

namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// The receiver calibration of a channel: which receiver (test or reference) of which port is
    /// calibrated with which driving port, the coefficients per port, and the channel settings that
    /// are saved while the calibration sweeps run and put back when it ends. It sits in the
    /// channel's post-processing list; the normalization calibrations derive from it.
    /// </summary>
    [Serializable]
    internal class RcvrCalModule : PostProcessingControlBase, IRcvrCalModule, ISerializable
    {
        #region Events
        /// <summary>
        /// Handler fields are NonSerialized and have no initializer, so a deserialized module
        /// starts with no subscribers and listeners must subscribe again.
        /// </summary>
        [NonSerialized]
        private EventHandler<ThreeParamEventArgs<MTEnum.MeasChannelEnum>> receiverTypeChanged;
        /// <summary>
        /// Explicit accessors keep the delegate in a private field, which the property setters test
        /// for null before raising.
        /// </summary>
        public event EventHandler<ThreeParamEventArgs<MTEnum.MeasChannelEnum>> ReceiverTypeChangedEvent
        {
            add { receiverTypeChanged += value; }
            remove { receiverTypeChanged -= value; }
        }
        [NonSerialized]
        private EventHandler<ThreeParamEventArgs<MTEnum.PortNumberEnum>> receiverPortChanged;
        public event EventHandler<ThreeParamEventArgs<MTEnum.PortNumberEnum>> ReceiverPortChangedEvent
        {
            add { receiverPortChanged += value; }
            remove { receiverPortChanged -= value; }
        }
        [NonSerialized]
        private EventHandler<ThreeParamEventArgs<MTEnum.PortNumberEnum>> drivingPortChanged;
        public event EventHandler<ThreeParamEventArgs<MTEnum.PortNumberEnum>> DrivingPortChangedEvent
        {
            add { drivingPortChanged += value; }
            remove { drivingPortChanged -= value; }
        }
        /// <summary>
        /// Raised at the end of every calibration run and after every re-interpolation, so
        /// listeners refresh the applied cal in both cases.
        /// </summary>
        [NonSerialized]
        private EventHandler updateRcvrCalApply;
        public event EventHandler UpdateRcvrCalApplyEvent
        {
            add { updateRcvrCalApply += value; }
            remove { updateRcvrCalApply -= value; }
        }
        [NonSerialized]
        private EventHandler<ThreeParamEventArgs<bool>> applyRcvrToSparamChanged;
        public event EventHandler<ThreeParamEventArgs<bool>> ApplyRcvrToSparamChangedEvent
        {
            add { applyRcvrToSparamChanged += value; }
            remove { applyRcvrToSparamChanged -= value; }
        }
        /// <summary>
        /// Raised only from SetCalCompleteEvent, after the wait handle is set, for both completed
        /// and aborted runs.
        /// </summary>
        [NonSerialized]
        private EventHandler completeNeededMeasurement;
        public event EventHandler CompleteNeededMeasurementEvent
        {
            add { completeNeededMeasurement += value; }
            remove { completeNeededMeasurement -= value; }
        }
        #endregion

        #region Selection
        /// <summary>
        /// These defaults match what SetToDefault restores.
        /// </summary>
        protected MTEnum.MeasChannelEnum receiverType = MTEnum.MeasChannelEnum.Test;
        protected MTEnum.PortNumberEnum receiverPort = MTEnum.PortNumberEnum.PORT1;
        protected MTEnum.PortNumberEnum drivingPort = MTEnum.PortNumberEnum.PORT1;
        protected MTEnum.PortNumberEnum imdViewDrivingPort = MTEnum.PortNumberEnum.PORT1;
        /// <summary>
        /// Indexed by port number. While it is null, SaveCal and LoadCal return false and
        /// InterpolateRcvrCalDueToFreqChange returns without raising its event.
        /// </summary>
        protected IRcvrCalPortCollection receiverCalPorts;
        /// <summary>
        /// Nothing in this class assigns it. ProcessRcvrForMFGC does nothing while it is null.
        /// </summary>
        protected IRcvrCal activeRcvrCal;
        private bool applyRcvrToSparam;
        /// <summary>
        /// Serialized with the module. SetToDefault replaces it with a new list, and
        /// InitializeFromClone copies it, so two modules never share one list.
        /// </summary>
        protected List<double> freqList = new List<double>();
        #endregion

        #region Calibration sequence state
        /// <summary>
        /// Manual-reset and initially unset. The initializer runs in both constructors, so a
        /// deserialized module gets its own handle. It stays signaled after a run until the next
        /// PerformRcvrCal resets it, so a late waiter returns at once.
        /// </summary>
        [NonSerialized]
        protected ManualResetEvent calCompleteEvent = new ManualResetEvent(false);
        /// <summary>
        /// Set only by AbortCal and cleared only by PerformRcvrCal. SetCalCompleteEvent reads it to
        /// choose between aborting and completing the noise figure collection.
        /// </summary>
        [NonSerialized]
        protected bool abortCal;
        /// <summary>
        /// Set by PerformCalForMixerThru and cleared by SetCalCompleteEvent.
        /// </summary>
        [NonSerialized]
        protected bool inMixerThru;
        /// <summary>
        /// Reset to zero by PerformRcvrCal at the start of every run.
        /// </summary>
        [NonSerialized]
        protected int sweepCount;
        [NonSerialized]
        protected int sweepCountNeeded;
        [NonSerialized]
        protected object tempRcvrCalSaved;
        /// <summary>
        /// True from PerformRcvrCal until SetCalCompleteEvent. PerformProcessing acts only while it
        /// is true, so completion fires once per run.
        /// </summary>
        [NonSerialized]
        private bool inRcvrCalState;
        [NonSerialized]
        private bool inSettingUpForRcvrCal;
        /// <summary>
        /// Cleared at the start of a run. This flag or abortCal lets PerformProcessing end the run.
        /// </summary>
        [NonSerialized]
        private bool doneDataCollection;

        /// <summary>
        /// Set by PerformNoiseCal and cleared only by SetNoiseFigureCalStatus, not at the end of a
        /// run. SaveDisplaySetup reads it to decide whether to save the data trace's noise scaling.
        /// </summary>
        internal bool IsNoiseCal { get; set; }
        /// <summary>
        /// Passed to the collection's HandleAbort when a noise figure run is aborted.
        /// </summary>
        internal MTEnum.NoiseFigureCalType NFCalType { get; set; }
        internal bool ListenToStart { get; set; }
        internal bool ListenForEnd { get; set; }
        /// <summary>
        /// Set only at the end of SaveDisplaySetup's try block, so it stays false when any read
        /// there throws.
        /// </summary>
        internal bool SetupAlreadySave { get; set; }
        internal MTEnum.HoldFunctionEnum HoldStateBeforeMeasurement { get; set; }
        internal bool IMDSavedStatus { get; set; }
        internal int IMDSourceSweepNumberPoints { get; set; }
        internal int IMDNumberReceiverPointsNeededPerSourceSweepPoint { get; set; }
        internal int IMDMaximumNumberAchievableCalibrationRcvrPoints { get; set; }
        #endregion

        #region Settings saved while the calibration runs
        /// <summary>
        /// Written by SaveDisplaySetup, which must run before the calibration changes the channel;
        /// a later call overwrites them with whatever the channel holds then.
        /// </summary>
        protected MTEnum.SweepTypeEnum savedSweepType;
        protected MTEnum.ApplicationMeasurementEnum saveAppMeasurement;
        protected bool savedCalStatus;
        protected bool savedCwMode;
        protected bool savedCwModeF;
        protected bool savedCwModeR;
        protected bool savedIsCouple;
        protected bool savedCommonOffset;
        protected bool savedSuppressSystemMsg;
        /// <summary>
        /// savedNumPoints comes from the linear power sweep and savedDisplayNumPoints from the
        /// frequency sweep.
        /// </summary>
        protected int savedNumPoints;
        protected int savedDisplayNumPoints;
        protected float savedSinglePowerVal;
        /// <summary>
        /// Names ending in R hold the receiver port's power values; the others hold the driving
        /// port's.
        /// </summary>
        protected float savedSinglePowerValR;
        protected float savedStartPower;
        protected float savedStopPower;
        protected float savedStartPowerR;
        protected float savedStopPowerR;
        /// <summary>
        /// The three scaling values and the noise post-processing are saved only for a noise cal.
        /// </summary>
        protected int savedReferenceLine;
        protected float savedReferenceValue;
        protected float savedScalingResolution;
        protected MTEnum.NoiseFigurePostProcessingEnum saveNoiseFigurePostProcessing;
        protected MTEnum.TMSState savedTMSMode;
        protected List<IFrequencySweepSegment> savedSegmentedFreqList;
        #endregion

        /// <summary>
        /// The action is handed to the base; all run state starts at its field defaults.
        /// </summary>
        public RcvrCalModule(IIActionClass action)
            : base(action)
        {
        }

        /// <summary>
        /// Runs through the base's parameterless constructor and reads back only the five values
        /// GetObjectData writes. The key strings must match those in GetObjectData exactly, or
        /// existing setup files no longer load.
        /// </summary>
        protected RcvrCalModule(SerializationInfo info, StreamingContext context)
        {
            receiverType = (MTEnum.MeasChannelEnum)info.GetValue("ReceiverType", typeof(MTEnum.MeasChannelEnum));
            receiverPort = (MTEnum.PortNumberEnum)info.GetValue("ReceiverPort", typeof(MTEnum.PortNumberEnum));
            drivingPort = (MTEnum.PortNumberEnum)info.GetValue("DrivingPort", typeof(MTEnum.PortNumberEnum));
            applyRcvrToSparam = info.GetBoolean("ApplyRcvrToSparam");
            freqList = (List<double>)info.GetValue("FreqList", typeof(List<double>));
        }

        /// <summary>
        /// Only the selection, apply flag and frequency list are written; the coefficients and run
        /// state are not. Overrides in the normalization calibrations must call this to keep these
        /// five values.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("ReceiverType", receiverType);
            info.AddValue("ReceiverPort", receiverPort);
            info.AddValue("DrivingPort", drivingPort);
            info.AddValue("ApplyRcvrToSparam", applyRcvrToSparam);
            info.AddValue("FreqList", freqList);
        }

        #region IRcvrCalModule
        /// <summary>
        /// Each selection setter raises its event on every assignment, even when the value does not
        /// change.
        /// </summary>
        public MTEnum.MeasChannelEnum ReceiverTypeSelected
        {
            get { return receiverType; }
            set
            {
                // The field is assigned before raising, so handlers that read the property see the
                // new value.
                receiverType = value;
                if (receiverTypeChanged != null)
                    receiverTypeChanged(this, new ThreeParamEventArgs<MTEnum.MeasChannelEnum>(value));
            }
        }

        public MTEnum.PortNumberEnum ReceiverPortSelected
        {
            get { return receiverPort; }
            set
            {
                receiverPort = value;
                if (receiverPortChanged != null)
                    receiverPortChanged(this, new ThreeParamEventArgs<MTEnum.PortNumberEnum>(value));
            }
        }

        public MTEnum.PortNumberEnum DrivingPortSelected
        {
            get { return drivingPort; }
            set
            {
                drivingPort = value;
                if (drivingPortChanged != null)
                    drivingPortChanged(this, new ThreeParamEventArgs<MTEnum.PortNumberEnum>(value));
            }
        }

        /// <summary>
        /// Unlike the selection setters, assigning the collection raises no event.
        /// </summary>
        public IRcvrCalPortCollection RcvrCalCoeffPorts
        {
            get { return receiverCalPorts; }
            set { receiverCalPorts = value; }
        }

        public IRcvrCal ActiveRcvrCal
        {
            get { return activeRcvrCal; }
        }

        /// <summary>
        /// The setter is protected; PerformRcvrCal and SetCalCompleteEvent change the field
        /// directly.
        /// </summary>
        public bool InRcvrCalState
        {
            get { return inRcvrCalState; }
            protected set { inRcvrCalState = value; }
        }

        /// <summary>
        /// Nothing in this class reads this flag; it is kept for callers.
        /// </summary>
        public bool InSettingUpForRcvrCal
        {
            get { return inSettingUpForRcvrCal; }
            set { inSettingUpForRcvrCal = value; }
        }

        /// <summary>Every sweep the calibration needs has been measured.</summary>
        internal bool DoneDataCollection
        {
            get { return doneDataCollection; }
            set { doneDataCollection = value; }
        }

        /// <summary>
        /// The same handle serves every run; a caller waits on it after starting one with
        /// PerformRcvrCal.
        /// </summary>
        public ManualResetEvent CalCompleteAutoEvent
        {
            get { return calCompleteEvent; }
        }

        public bool ApplyRcvrToSparam
        {
            get { return applyRcvrToSparam; }
            set
            {
                applyRcvrToSparam = value;
                if (applyRcvrToSparamChanged != null)
                    applyRcvrToSparamChanged(this, new ThreeParamEventArgs<bool>(value));
            }
        }

        /// <summary>
        /// Returns the live list, not a copy.
        /// </summary>
        public List<double> RcvrFreqList
        {
            get { return freqList; }
        }

        /// <summary>Marks the running calibration to stop; PerformProcessing ends it.</summary>
        public void AbortCal()
        {
            // Only raises the flag. The run ends on the next PerformProcessing pass while the
            // module is in calibration state.
            abortCal = true;
        }

        public virtual void PerformRcvrCal(MTEnum.MeasChannelEnum rvrType, MTEnum.PortNumberEnum rcvrPort, MTEnum.PortNumberEnum srcPort)
        {
            // All run state is reset before AddToProcessQueue, so a pass that runs at once sees a
            // fresh run rather than the previous run's doneDataCollection or abortCal.
            receiverType = rvrType;
            receiverPort = rcvrPort;
            drivingPort = srcPort;
            abortCal = false;
            sweepCount = 0;
            doneDataCollection = false;
            // The handle is reset before the state is entered, so waiters block until this run
            // ends.
            calCompleteEvent.Reset();
            inRcvrCalState = true;
            AddToProcessQueue();
        }

        public virtual void PerformNoiseCal(MTEnum.MeasChannelEnum measChannel, MTEnum.PortNumberEnum port, MTEnum.PortNumberEnum targetPort)
        {
            // Set before the run starts, so the run and SaveDisplaySetup treat it as a noise cal.
            IsNoiseCal = true;
            PerformRcvrCal(measChannel, port, targetPort);
        }

        public virtual void SetNoiseFigureCalStatus()
        {
            // Clears only the noise flag; nothing else changes.
            IsNoiseCal = false;
        }

        /// <summary>Writes every port's test and reference receiver cal to an XML file.</summary>
        public virtual bool SaveCal(string pathName)
        {
            // With no coefficient collection, returns false without creating a file.
            if (receiverCalPorts == null)
                return false;
            XmlTextWriter w = null;
            try
            {
                // WriteEndDocument closes any open elements, and Flush writes them before
                // returning true. The finally block closes the writer on success and on failure,
                // and exceptions are logged and reported as false.
                w = XMLHelper.CreateXMLFile(pathName);
                WriteContentToFile(w);
                w.WriteEndDocument();
                w.Flush();
                return true;
            }
            catch (Exception exc)
            {
                MtELWrapper.WriteErrorToEventLog("Error in SaveCal of RcvrCalModule.", exc);
                return false;
            }
            finally
            {
                if (w != null)
                    w.Close();
            }
        }

        /// <summary>The RcvrCal element: one RcvrPort_N element a port, each with its Test and Reference cal.</summary>
        protected void WriteContentToFile(XmlTextWriter w)
        {
            w.WriteStartElement("RcvrCal");
            // Every port gets a RcvrPort_N element. N is the test cal's own receiver port value
            // plus one, so a port whose enum value is 1 is written as RcvrPort_2 and LoadCal maps
            // it back to 1.
            foreach (IRcvrCalPort port in receiverCalPorts)
            {
                RcvrCal test = (RcvrCal)port.TestRcvrCal;
                w.WriteStartElement("RcvrPort_" + ((int)test.CalReceiverPort + 1));
                w.WriteStartElement("Test");
                test.WriteRcvrCalCoeffDetail(w);
                w.WriteEndElement();
                w.WriteStartElement("Reference");
                ((RcvrCal)port.RefRcvrCal).WriteRcvrCalCoeffDetail(w);
                w.WriteEndElement();
                w.WriteEndElement();
            }
            w.WriteEndElement();
        }

        /// <summary>Reads a file written by SaveCal into the ports' receiver cals.</summary>
        public virtual bool LoadCal(string pathName)
        {
            // A missing file or collection returns false before anything is read.
            if (receiverCalPorts == null || !System.IO.File.Exists(pathName))
                return false;
            try
            {
                using (XmlTextReader r = new XmlTextReader(pathName))
                {
                    // Remembers the last RcvrPort_N element seen, so each Test or Reference
                    // element loads into that port; any that come before the first port element
                    // are ignored.
                    IRcvrCalPort port = null;
                    while (r.Read())
                    {
                        if (r.NodeType != XmlNodeType.Element)
                            continue;
                        // Substring(9) drops the nine-character "RcvrPort_" prefix: RcvrPort_3
                        // gives 3 and enum value 2. A non-numeric suffix throws, and the catch
                        // below returns false with the ports read before it already loaded.
                        if (r.Name.StartsWith("RcvrPort_"))
                            port = receiverCalPorts[(MTEnum.PortNumberEnum)(int.Parse(r.Name.Substring(9)) - 1)];
                        else if (port != null && r.Name == "Test")
                            ((RcvrCal)port.TestRcvrCal).ReadRcvrCalCoeffDetail(r);
                        else if (port != null && r.Name == "Reference")
                            ((RcvrCal)port.RefRcvrCal).ReadRcvrCalCoeffDetail(r);
                    }
                }
                // Read coefficients are fitted onto the channel's present frequencies, which also
                // raises the apply event.
                InterpolateRcvrCalDueToFreqChange();
                return true;
            }
            catch (Exception exc)
            {
                MtELWrapper.WriteErrorToEventLog("Error in LoadCal of RcvrCalModule.", exc);
                return false;
            }
        }
        #endregion


        #region Display setup saved while the calibration runs
        [NonSerialized]
        private IITraceColDisplaySetup displaySetup;
        [NonSerialized]
        protected IISegSweepSetup segSetup;

        /// <summary>The traces as they were before the calibration changed them.</summary>
        protected IITraceColDisplaySetup DisplaySetup
        {
            get
            {
                // Created on first use and reused afterwards, so each SaveDisplaySetup overwrites
                // the same object.
                if (displaySetup == null)
                    displaySetup = new TraceColDisplaySetup(MTEnum.TraceEnum.TR15);
                return displaySetup;
            }
        }

        protected bool IsInSegSweep()
        {
            MTEnum.SweepTypeEnum type = SysCtrl.ChannelCollection[(int)ChanNum].CurrentApplication.SweepType;
            return type == MTEnum.SweepTypeEnum.SEGMENTED_FREQ || type == MTEnum.SweepTypeEnum.SEGMENTED_INDEX;
        }

        protected MTEnum.SegSweepType SegSweepType
        {
            get
            {
                // Every sweep type other than SEGMENTED_FREQ maps to INDEX, so this is meaningful
                // only when IsInSegSweep is true.
                return SysCtrl.ChannelCollection[(int)ChanNum].CurrentApplication.SweepType == MTEnum.SweepTypeEnum.SEGMENTED_FREQ
                    ? MTEnum.SegSweepType.FREQ : MTEnum.SegSweepType.INDEX;
            }
        }

        /// <summary>
        /// Records what RecoverDisplaySetup puts back: the measurement type, sweep type and its
        /// points, CW mode and the powers of the driving and receiving ports, the calibration
        /// status, the traces, the noise trace's scaling, the TMS mode and the segment setup.
        /// </summary>
        protected void SaveDisplaySetup()
        {
            try
            {
                IIApplicationAccessPoint cc = ChannelComponents;
                // The measurement type comes from the system's channel collection; every other
                // value comes from the channel's access point.
                saveAppMeasurement = SystemControl.Instance.ChannelCollection[ChanNum].ApplicationMeasurementType;
                savedSweepType = cc.ApplicationConfiguration.ActiveSweepType;
                savedCwMode = cc.CwMode.IsCwOn;
                savedCwModeF = cc.CwMode.IsCwOn;
                savedDisplayNumPoints = cc.FrequencySweep.NumPoints;
                savedNumPoints = cc.LinearPowerSweep.NumPoints;
                savedIsCouple = cc.LinearPowerSweep.PowerSweepPortPowerCollection.IntSrcPowerIsCoupled;
                // Both ports' powers come from the linear power sweep's per-port collection,
                // indexed by the currently selected ports.
                PowerSweepPortPower drive = (PowerSweepPortPower)cc.LinearPowerSweep.PowerSweepPortPowerCollection[drivingPort];
                PowerSweepPortPower rcvr = (PowerSweepPortPower)cc.LinearPowerSweep.PowerSweepPortPowerCollection[receiverPort];
                savedStartPower = drive.AppropStartPower;
                savedStopPower = drive.AppropStopPower;
                savedSinglePowerVal = drive.AppropSinglePowerValue;
                savedStartPowerR = rcvr.AppropStartPower;
                savedStopPowerR = rcvr.AppropStopPower;
                savedSinglePowerValR = rcvr.AppropSinglePowerValue;
                savedCwModeR = rcvr.IsSinglePowerOn;
                savedCalStatus = cc.TrCalibrator.CalStatus;

                ITraceCollection traceCol = ThisApp.TraceCollection;
                List<IITraceDisplaySetup> disps = DisplaySetup.Traces;
                // Copied by index, so the channel's trace collection must hold at least as many
                // traces as DisplaySetup.Traces. A shortfall throws into the catch, leaving
                // SetupAlreadySave false.
                for (int index = 0; index < disps.Count; index++)
                {
                    disps[index].IsDisplay = traceCol[index].IsDisplay;
                    ((ResponseSetting)disps[index].Response).ParamName = traceCol[index].Response.ParamName;
                    disps[index].Response.Numerator = traceCol[index].Response.Numerator;
                    disps[index].Response.Denominator = traceCol[index].Response.Denominator;
                    disps[index].Response.DrivingPort = traceCol[index].Response.DrivingPort;
                    disps[index].GraphType = traceCol[index].GraphType;
                }
                DisplaySetup.NumberOfTrace = traceCol.NumberOfDisplayTrace;
                DisplaySetup.ActiveTraceNum = traceCol.ActiveTraceNum;
                // The data trace's noise processing and scaling are saved only for a noise cal.
                if (IsNoiseCal)
                {
                    Trace t = (Trace)traceCol[(int)MTEnum.TraceEnum.Data];
                    saveNoiseFigurePostProcessing = t.NoiseFigurePostProcessing;
                    savedScalingResolution = t.Scaling.Resolution;
                    savedReferenceValue = t.Scaling.ReferenceValue;
                    savedReferenceLine = t.Scaling.ReferenceLine;
                }
                savedTMSMode = cc.TrueModeStimulus.TMSMode;
                // Segments are saved only in a segmented sweep; otherwise segSetup keeps whatever
                // an earlier save left in it.
                if (IsInSegSweep())
                {
                    if (SegSweepType == MTEnum.SegSweepType.INDEX)
                        segSetup = new SegSweepSetup(cc.LinearSegmentedSweep.IndexBased.StartIndex, cc.LinearSegmentedSweep.IndexBased.StopIndex, cc.LinearSegmentedSweep.IndexBased.Segments, cc);
                    else
                        segSetup = new SegSweepSetup(cc.LinearSegmentedSweep.FreqBased.StartFreq, cc.LinearSegmentedSweep.FreqBased.StopFreq, cc.LinearSegmentedSweep.FreqBased.Segments, cc);
                }
                // Reached only when every read above succeeded.
                SetupAlreadySave = true;
            }
            catch (Exception exc)
            {
                // Errors are logged, not rethrown; fields assigned before the failure keep their
                // new values.
                MtELWrapper.WriteErrorToEventLog("Error in SaveDisplaySetup of RcvrCalModule", exc);
            }
        }

        /// <summary>Puts back which segments were on and the range, as saved by SaveDisplaySetup.</summary>
        protected void RecoverSegmentedSweep(MTEnum.SegSweepType type, IISegSweepSetup setup)
        {
            // With nothing saved, the segmented sweep is left as it is.
            if (setup == null)
                return;
            if (type == MTEnum.SegSweepType.INDEX)
            {
                IIndexBasedSegmentedSweep seg = ChannelComponents.LinearSegmentedSweep.IndexBased;
                // Bounded by both counts, so only the common prefix is restored. With 5 segments
                // now and 3 saved, only segments 0 to 2 get their on state back.
                for (int i = 0; i < seg.NumSegments && i < setup.Segments.Count; i++)
                    seg.Segments[i].IsOn = setup.Segments[i].IsOn;
                seg.StopIndex = setup.StopIndex;
                seg.StartIndex = setup.StartIndex;
            }
            else
            {
                IFreqBasedSegmentedSweep seg = ChannelComponents.LinearSegmentedSweep.FreqBased;
                for (int i = 0; i < seg.NumSegments && i < setup.Segments.Count; i++)
                    seg.Segments[i].IsOn = setup.Segments[i].IsOn;
                seg.StopFreq = setup.StopFreq;
                seg.StartFreq = setup.StartFreq;
            }
        }

        /// <summary>Shows two traces and makes trace num the ratio numer/denom driven from drivingPort.</summary>
        protected void SetUserDefineTrace(MTEnum.TraceEnum num, MTEnum.PortNumberEnum drivePort, MTEnum.ParamDefEnum numer, MTEnum.ParamDefEnum denom)
        {
            ITraceCollection traces = ThisApp.TraceCollection;
            // Always shows two traces, whichever trace num is.
            traces.NumberOfDisplayTrace = 2;
            traces[(int)num].GraphType = MTEnum.GraphTypeEnum.Magnitude;
            // The response is switched to ratioed first, and then read back, so the port and
            // parameters land on the ratioed response.
            traces[num].SetResponse(MTEnum.ResponseEnum.Ratioed);
            IResponseSetting res = (IResponseSetting)traces[(int)num].Response;
            res.DrivingPort = drivePort;
            res.Numerator = numer;
            res.Denominator = denom;
        }
        #endregion

        #region Sequence helpers
        /// <summary>Ends a calibration: releases those waiting on it and tells listeners.</summary>
        protected virtual void SetCalCompleteEvent()
        {
            // The state is cleared first, so a later PerformProcessing pass does not complete the
            // same run again.
            inRcvrCalState = false;
            inMixerThru = false;
            if (noiseFigureCollection != null)
            {
                // A noise figure cal run ends: an abort restores the collection's saved cals, a
                // completed run drops them.
                if (abortCal)
                    noiseFigureCollection.HandleAbort(NFCalType);
                else
                    noiseFigureCollection.InformCalCompletes();
                // Dropped after settling, so the next run does not settle the same collection
                // twice.
                noiseFigureCollection = null;
            }
            // The handle is set before the events, so a waiting thread can resume while listeners
            // are still running.
            calCompleteEvent.Set();
            if (completeNeededMeasurement != null)
                completeNeededMeasurement(this, EventArgs.Empty);
            if (updateRcvrCalApply != null)
                updateRcvrCalApply(this, EventArgs.Empty);
        }

        /// <summary>Puts the channel in a state (calibration while the sweeps run).</summary>
        protected void SetChannelState(MTEnum.ChannelStateEnum state)
        {
            ((Channel)SysCtrl.ChannelCollection[ChanNum]).ChannelState = state;
        }

        /// <summary>The channel's access point, as the normalization calibrations name it.</summary>
        protected IIApplicationAccessPoint channelComponents
        {
            get { return ChannelComponents; }
        }

        protected ITransmissionReflection ThisApp
        {
            get { return SysCtrl.ChannelCollection[ChanNum].TransmisionReflection; }
        }

        protected ITraceCollection TraceCollection
        {
            get { return ThisApp.TraceCollection; }
        }

        /// <summary>
        /// Base hook returns the selected driving port; derived calibrations may return another.
        /// </summary>
        protected virtual MTEnum.PortNumberEnum GetUserDefineDrivingPort()
        {
            return drivingPort;
        }

        internal virtual MTEnum.PortNumberEnum GetAppropriatePortPowerForSegSweep()
        {
            return drivingPort;
        }

        /// <summary>
        /// Empty in this class.
        /// </summary>
        internal virtual void UpdateSettingsForIMDView(bool isOn)
        {
        }

        /// <summary>
        /// Loads a mixer receiver cal combined from the driving port's and the receiver port's
        /// cals as the receiver port's test receiver cal, and selects that receiver and ports.
        /// </summary>
        internal void LoadMixerRcvrCal(List<IIRcvrCalObject> combined, MTEnum.MeasChannelEnum measChannel,
            MTEnum.PortNumberEnum rcvrPort, MTEnum.PortNumberEnum drivingPort)
        {
            // Goes through the public setters, so each changed event is raised before the combined
            // cal is loaded. The coefficient collection must already be set.
            ReceiverTypeSelected = measChannel;
            ReceiverPortSelected = rcvrPort;
            DrivingPortSelected = drivingPort;
            ((RcvrCal)RcvrCalCoeffPorts[rcvrPort].TestRcvrCal).LoadCombined(combined, drivingPort);
        }

        internal virtual void SetToDefault()
        {
            // Coefficients and subscribers are left untouched. freqList gets a new list, so anyone
            // holding the old one keeps its contents.
            receiverType = MTEnum.MeasChannelEnum.Test;
            receiverPort = MTEnum.PortNumberEnum.PORT1;
            drivingPort = MTEnum.PortNumberEnum.PORT1;
            applyRcvrToSparam = false;
            freqList = new List<double>();
            inRcvrCalState = false;
        }

        internal void InitializeFromClone(RcvrCalModule clone)
        {
            receiverType = clone.receiverType;
            receiverPort = clone.receiverPort;
            drivingPort = clone.drivingPort;
            applyRcvrToSparam = clone.applyRcvrToSparam;
            // Copied, so later changes to either module's list do not reach the other.
            freqList = new List<double>(clone.freqList);
        }

        /// <summary>
        /// Re-interpolates every receiver's cal onto the channel's present frequencies, after the
        /// sweep's frequencies changed.
        /// </summary>
        public void InterpolateRcvrCalDueToFreqChange()
        {
            if (receiverCalPorts == null)
                return;
            foreach (IRcvrCalPort port in receiverCalPorts)
            {
                // Each port's test, reference and noise cals are handled alike; null entries and
                // cals that are not RcvrCal are skipped.
                foreach (IRcvrCal cal in new IRcvrCal[] { port.TestRcvrCal, port.RefRcvrCal, port.NoiseRcvrCal })
                {
                    RcvrCal rc = cal as RcvrCal;
                    if (rc != null)
                    {
                        // Assigns this module as controller only when none is set, so an existing
                        // controller is kept.
                        if (rc.Controller == null)
                            rc.Controller = this;
                        rc.InterpolatedFlatnessCal();
                    }
                }
            }
            // Raised once, after every port has been re-interpolated.
            if (updateRcvrCalApply != null)
                updateRcvrCalApply(this, EventArgs.Empty);
        }

        /// <summary>
        /// In a power sweep each sweep measures one point of the cal: its coefficient is the data
        /// trace's first point, at the receiver's frequency and the driving port's present power.
        /// </summary>
        protected void ProcessRcvrForMFGC(int point)
        {
            IRcvrCal cal = ActiveRcvrCal;
            // A point at or beyond the coefficient list is ignored. With 11 coefficients, only
            // points 0 to 10 are stored.
            if (cal == null || point >= cal.CalCoeffList.Count)
                return;
            // Each power sweep step is one point, so its coefficient is the magnitude of the data
            // trace's first buffer entry.
            cal.CalCoeffList[point] = HelperFunctions.CalculateMag(TraceCollection[(int)MTEnum.TraceEnum.Data].Response.DataBuffer[0]);
            cal.CalFreqList[point] = ChannelComponents.RcvrFrequencyList[0];
            // The stored power is the driving port's effective single power at this step.
            cal.CalEffPwrUsed[point] = ChannelComponents.LinearPowerSweep.PowerSweepPortPowerCollection[drivingPort].EffSinglePowerValue;
        }

        /// <summary>Whether the tone source drives port dp through the auxiliary modulation path.</summary>
        protected bool IsAuxModPort(MTEnum.IMDToneSource toneSrc, MTEnum.PortNumberEnum dp)
        {
            return AC_MiddleTier.Impl.Utilities.IMDHelperFunctions.IsAuxModPort(toneSrc, dp,
                SysCtrl.ChannelCollection[(int)ChanNum].CurrentApplication, ChanNum);
        }

        /// <summary>Switches the channel's internal sources' common offset on or off.</summary>
        protected void SetCommonOffset(bool on)
        {
            SysCtrl.ChannelCollection[(int)ChanNum].InternalSrcControl.CommonOffsetEnabled = on;
        }

        /// <summary>Writes the calibration in the channel's setup file.</summary>
        internal virtual void SerializeRcvrCal()
        {
            // The name is the channel number followed by RCVRCal; channel 2 gives "2RCVRCal".
            string fileName = SysCtrl.ChannelCollection[(int)ChanNum].ChannelNumber.ToString() + "RCVRCal";
            // Serializes the module through GetObjectData, so only its five values reach the file.
            new BinarySerializer<RcvrCalModule>(fileName).ToStream(this);
        }

        public override void PerformProcessing()
        {
            // Does nothing outside a run or while data is still being collected, so repeated
            // passes are harmless.
            if (inRcvrCalState && (doneDataCollection || abortCal))
                SetCalCompleteEvent();
        }
        #endregion

        /// <summary>
        /// The port's noise receiver calibration coefficient at a point (linear); 0 when the
        /// port has no noise receiver cal or the point lies beyond it.
        /// </summary>
        public double GetNoiseCalValue(int index, MTEnum.PortNumberEnum port)
        {
            // Requires the coefficient collection to be set. Any out-of-range index returns 0:
            // with 201 coefficients, index 201 or -1 gives 0.0.
            IRcvrCal cal = RcvrCalCoeffPorts[port].NoiseRcvrCal;
            if (cal == null || !cal.IsCalExist || cal.CalCoeffList == null || index < 0 || index >= cal.CalCoeffList.Count)
                return 0.0;
            return cal.CalCoeffList[index];
        }

        [NonSerialized]
        private NoiseFigureCollection noiseFigureCollection;

        /// <summary>
        /// Runs the noise receiver cal of a noise figure cal type: the 2-port DUT cal on the
        /// noise figure receiver port (port 1, port 2 with the external test set), the other types
        /// on port 2 (port 4 with the external test set), as RecallRcvrCal maps them. The
        /// collection is told at the end whether the run completed or was aborted.
        /// </summary>
        internal void PerformNoiseFigureCals(MTEnum.NoiseFigureCalType calType, NoiseFigureCollection collection)
        {
            // The external test set moves both choices to the higher port: port 1 to 2, and port 2
            // to 4.
            bool isExternal = SysCtrl.Configuration.IsExternalPortsTestSetOn;
            MTEnum.PortNumberEnum port;
            if (calType == MTEnum.NoiseFigureCalType.NoiseSource2PortCal_2PortDUT)
                port = isExternal ? MTEnum.PortNumberEnum.Port2 : MTEnum.PortNumberEnum.Port1;
            else
                port = isExternal ? MTEnum.PortNumberEnum.Port4 : MTEnum.PortNumberEnum.Port2;
            // Stored before the run starts, so SetCalCompleteEvent can tell the collection how the
            // run ended.
            NFCalType = calType;
            noiseFigureCollection = collection;
            // The test receiver of the chosen port is calibrated with that same port driving.
            PerformNoiseCal(MTEnum.MeasChannelEnum.Test, port, port);
        }

        /// <summary>
        /// Loads the test receiver cal of one port from a file written by SaveCal: the file's
        /// entry for that port, or its first test receiver cal when it has none for the port.
        /// </summary>
        internal bool LoadTestRcvrCal(string pathName, MTEnum.PortNumberEnum port)
        {
            // A missing file or collection returns false. Unlike LoadCal, read errors here are not
            // caught and reach the caller.
            if (receiverCalPorts == null || !System.IO.File.Exists(pathName))
                return false;
            string portElement = "RcvrPort_" + ((int)port + 1);
            bool hasPort = false;
            // The first pass only finds out whether the file has an element for this port.
            using (XmlTextReader r = new XmlTextReader(pathName))
            {
                while (r.Read())
                {
                    if (r.NodeType == XmlNodeType.Element && r.Name == portElement)
                    {
                        hasPort = true;
                        break;
                    }
                }
            }
            using (XmlTextReader r = new XmlTextReader(pathName))
            {
                // With no entry for the port, inPort starts and stays true, so the file's first
                // Test element is read. With an entry, only the Test inside it is read.
                bool inPort = !hasPort;
                while (r.Read())
                {
                    if (r.NodeType != XmlNodeType.Element)
                        continue;
                    // Each port element switches inPort, so a Test under another port's element is
                    // skipped.
                    if (r.Name.StartsWith("RcvrPort_"))
                        inPort = !hasPort || r.Name == portElement;
                    else if (inPort && r.Name == "Test")
                    {
                        ((RcvrCal)receiverCalPorts[port].TestRcvrCal).ReadRcvrCalCoeffDetail(r);
                        // Stops after the first Test read; reference cals and other ports stay
                        // unchanged.
                        break;
                    }
                }
            }
            // Re-interpolates every port's cals, not only the loaded one, and raises the apply
            // event.
            InterpolateRcvrCalDueToFreqChange();
            return true;
        }

        /// <summary>
        /// A receiver cal step of a mixer thru cal: the receiver of the given port is calibrated
        /// at that port's frequencies while the driving port drives the thru.
        /// </summary>
        internal void PerformCalForMixerThru(MTEnum.MeasChannelEnum measChannel, MTEnum.PortNumberEnum rcvrPort,
            MTEnum.PortNumberEnum drivingPort, MTEnum.PortNumberEnum port)
        {
            // Flagged before the run starts. The receiver of port is calibrated, with drivingPort
            // as the source.
            inMixerThru = true;
            PerformRcvrCal(measChannel, port, drivingPort);
        }

        /// <summary>
        /// Whether the thru of the mixer receiver cal is characterized by the S2P file of the
        /// channel's RF calibrator (ExtractS2PThruInfo reads it when the cal starts).
        /// </summary>
        internal bool MixerThruFromS2P { get; private set; }

        internal void ExtractS2PThruInfo()
        {
            // The calibrator comes from the action class's channel components; without one, the
            // flag is false.
            AC_MiddleTierPublic.PostProcessing.IRFCalibrator calibrator = ActionClass.ChannelComponents.TrCalibrator;
            MixerThruFromS2P = calibrator != null && calibrator.UseS2PThru;
        }
    }
}
