/*
 * Coordinates per-channel post-processing and sweep bookkeeping. PostProcessingController runs a
 * locked list of processing blocks for one channel, either over a whole sweep or over a start/stop
 * point range. It skips all work during system initialization and logs failures instead of
 * rethrowing them. PostProcessingParam tracks where a channel is within its sweeps: assignments to
 * StartIndex and StopIndex drive chains of counters that raise begin, restart, end and final-data
 * events once ChSweepCountNeeded sweeps are reached. CalStatusWithoutDSPTimeStamp holds
 * calibration existence, last status, a timestamp cut to whole seconds and a temperature, and
 * serializes the first three by name.
 */
using System;

using System.Collections.Generic;
using AC_MiddleTierPublic;
using System.Runtime.CompilerServices;


namespace AC_MiddleTier.Impl.PostProcessing
{
#pragma warning disable 1591

    /// <summary>
    /// Sequences the processing blocks of one channel. ProcessingList must be assigned before any
    /// Execute call, because every overload locks on it. A null list throws inside the try and is
    /// only logged. Each overload holds that lock for its whole pass, so passes over the same list
    /// instance never interleave.
    /// </summary>
    [Serializable()]
    class PostProcessingController : MTObjectsWithSystemControl, IPostProcessingController
    {
        /// <summary>
        /// Index into SysCtrl.ChannelCollection. Only the parameterless Execute uses it, to find
        /// the channel whose abort flag it checks.
        /// </summary>
        MTEnum.ChannelEnum chanNum;
        List<IIPostProcessingControl> processingList;

        public PostProcessingController(MTEnum.ChannelEnum chanNum, ISystemControl sysCtrl)
            : base(sysCtrl)
        {
            this.chanNum = chanNum;
        }

        public List<IIPostProcessingControl> ProcessingList
        {
            get { return processingList; }
            set { processingList = value; }
        }

        /// <summary>
        /// Runs the whole chain once, unless the system is initializing or in recall state. The
        /// channel's abort flag is tested before each block, so an abort stops the chain between
        /// blocks, never inside one.
        /// </summary>
        public void Execute()
        {
            // Holds the type name of the block being run, plus a trailing space, so the log line
            // names the failing block. It stays null if the failure comes before any block, and a
            // null string concatenates as empty.
            string name = null;
            try
            {
                if (this.SysCtrl.InitializationPhase == false)
                {
                    lock (ProcessingList)
                    {
                        if (!this.SysCtrl.InRecallState)
                        {
                            Channel ch;

                            // The cast to the concrete Channel type gives access to the abort
                            // members. A collection entry of another type throws, and that
                            // exception is logged like any block failure.
                            ch = (Channel)SysCtrl.ChannelCollection[(int)chanNum];

                            foreach (IIPostProcessingControl p in ProcessingList)
                            {
                                if (ch.IsAbortPending)
                                    break;

                                name = p.GetType().Name + " ";
                                { p.Execute(); }
                            }

                            // The flag is acknowledged after the loop, whether it was seen before
                            // the first block or only after the last block ran.
                            if (ch.IsAbortPending)
                                ch.AcknowledgeAbortPending();
                            
                        }

                        //p is no longer valid
                    }
                }
            }
            catch (Exception e)
            {
                // The exception is swallowed after logging, so the caller cannot tell that the
                // chain stopped part way.
                MtELWrapper.WriteErrorToEventLog("Error in Execute of PostProcessingController while executing: "
                    + name + e.Message);
                
            }
        }

        /// <summary>
        /// Passes start and stop unchanged to every block. Unlike Execute(), it checks neither
        /// recall state nor abort requests, so every block in the list runs unless one throws.
        /// </summary>
        public void Execute(int start, int stop)
        {
            string name = null;
            try
            {
                if (this.SysCtrl.InitializationPhase == false)
                {
                    lock (ProcessingList)
                    {
                        foreach (IIPostProcessingControl p in ProcessingList)
                        {
                            name = p.GetType().Name + " ";
                            { p.Execute(start, stop); }
                        }
                        //p is no longer valid
                    }
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Execute of PostProcessingController while executing: "
                    + name + e.Message);
            }
        }

        /// <summary>
        /// When executeNextBlock is false, this behaves exactly like the two-argument overload.
        /// When it is true, each block's successors run right after it, before the next list entry.
        /// </summary>
        public void Execute(int start, int stop, bool executeNextBlock)
        {
            string name = null;
            try
            {
                if (this.SysCtrl.InitializationPhase == false)
                {
                    lock (ProcessingList)
                    {
                        foreach (IIPostProcessingControl p in ProcessingList)
                        {
                            name = p.GetType().Name + " ";
                            p.Execute(start, stop);
                            // With executeNextBlock the blocks chained after p run over the same points.
                            for (IIPostProcessingControl next = executeNextBlock ? p.NextProcessingBlock : null; next != null; next = next.NextProcessingBlock)
                                next.Execute(start, stop);
                        }
                        //p is no longer valid
                    }
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Execute of PostProcessingController while executing: "
                    + name + e.Message);
            }
        }
    }

    /// <summary>
    /// Per-channel sweep state shared with post-processing. Points arrive as StartIndex and
    /// StopIndex assignments. The setters count index-0 starts, finished sweeps and restarts, and
    /// raise events when counts reach ChSweepCountNeeded. Handlers run synchronously inside the
    /// setters, on the thread doing the assignment.
    /// </summary>
    [Serializable()]
    class PostProcessingParam : MTObjectsWithSystemControl, IPostProcessingParam
    {
        public event EventHandler EndSweepEvent;

        public event EventHandler SweepRestartEvent;

        public event EventHandler FinalDataEndSweepEvent;

        public event EventHandler ChEndSweepEvent;

        public event EventHandler ChBeginSweepEvent;

        public event EventHandler SynchronizeDisplayEvent;

        public event EventHandler ChSweepCountNeededChangedEvent;

        /// <summary>
        /// Exposed through SynchObject for callers to lock on; nothing in this class locks on it.
        /// </summary>
        private Object synchObject = new object();
        int startIndex;
        int stopIndex;
        int totalNumPoints;
        int applicationNumPoints;
        int displayNumPoints;
        MTEnum.PortNumberEnum drivingPort;
        bool synchronizeDisplay = false;
        int sweepCountNeeded;
        int sweepCount = 0;
        int sweepStartCount = 0;
        int finalDataSweepCount = 0;
        bool checkSynchronizeFlag;
        bool channelInSyncWithDSP;
        MTEnum.ChannelEnum chanNum;
        /// <summary>
        /// Number of StartIndex assignments to 0 since CheckSynchronized was last cleared. While
        /// checking is on, reaching 5 switches display synchronization on.
        /// </summary>
        int numStartIndex0 = 0;
        int gatherData = 0;
        MTEnum.MTMeasParam measTranslationParam;
        MTEnum.MTDC_Type dcParam;
        ushort measBit;
        int pwrSwpFreqIndex;
        private int pointIndex;

        /// <summary>
        /// Sizes every point count to the model's maximum, using 25000 for models not listed.
        /// stopIndex is written through the field, so no end-of-sweep event fires during
        /// construction.
        /// </summary>
        public PostProcessingParam(MTEnum.ChannelEnum num, ISystemControl sysCtrl)
            : base(sysCtrl)
        {
            if (sysCtrl.ValleNor == MTEnum.ValleNor.M980B)
            {
                this.stopIndex = 3201;
                this.totalNumPoints = 3201;
                this.applicationNumPoints = 3201;
                this.displayNumPoints = 3201;
            }
           else if (sysCtrl.ValleNor == MTEnum.ValleNor.M9918A)
            {
                this.stopIndex = 20001;
                this.totalNumPoints = 20001;
                this.applicationNumPoints = 20001;
                this.displayNumPoints = 20001;
            }
        
            else if(sysCtrl.ValleNor== MTEnum.ValleNor.M980A)
            {
                this.stopIndex = 16001;
                this.totalNumPoints = 16001;
                this.applicationNumPoints = 16001;
                this.displayNumPoints = 16001;
            }
            else if(sysCtrl.ValleNor== MTEnum.ValleNor.M980C)
            {
                this.stopIndex = 20001;
                this.totalNumPoints = 20001;
                this.applicationNumPoints = 20001;
                this.displayNumPoints = 20001;
            }

            else
            {
                this.stopIndex = 25000;
                this.totalNumPoints = 25000;
                this.applicationNumPoints = 25000;
                this.displayNumPoints = 25000;
            }
            // Subscribing its own handler makes each restart raised by StartIndex increment
            // SweepStartCount. Handlers added later run after this one.
            this.SweepRestartEvent += new EventHandler(RestartedSweep);
            this.chanNum = num;
        }

        public int SweepStartCount
        {
            get { return sweepStartCount; }
            set
            {
                sweepStartCount = value;

                // Only the first restart of a group, when the count becomes 1, raises
                // ChBeginSweepEvent, and only while a positive sweep count is required.
                if (value > 0 && ChSweepCountNeeded > 0 && value == 1)
                {
                    if (ChBeginSweepEvent != null)
                    {
                        ChBeginSweepEvent(this, new EventArgs());
                    }
                }
            }
        }

        public int FinalDataSweepCount
        {
            get { return finalDataSweepCount; }
            set
            {
                finalDataSweepCount = value;
                
                // Example with ChSweepCountNeeded 3: three FinalDataEndOfSweep calls take the
                // count to 1, 2 and then 3. At 3, FinalDataEndSweepEvent fires and the count
                // returns to 0.
                if (value > 0 && ChSweepCountNeeded > 0)
                {
                    if (FinalDataSweepCount >= ChSweepCountNeeded)
                    {
                        if (FinalDataEndSweepEvent != null)
                        {
                            FinalDataEndSweepEvent(this, new EventArgs());
                        }
                        finalDataSweepCount = 0;
                    }
                }
                
                // A count back at 0, whether from reaching the target or from a direct reset, also
                // clears SweepStartCount. The next restart then sets it to 1 and raises
                // ChBeginSweepEvent again.
                if (finalDataSweepCount == 0)
                {
                    SweepStartCount = 0;
                }
            }
        }

        public int SweepCount
        {
            get { return sweepCount; }
            set
            {
                sweepCount = value;

                // Unlike FinalDataSweepCount, there is no value > 0 test here. With
                // ChSweepCountNeeded at 0, every assignment, including ResetSweepCount's
                // SweepCount = 0, raises ChEndSweepEvent. Otherwise the event fires once per
                // ChSweepCountNeeded completed sweeps and the count restarts.
                if (sweepCount >= ChSweepCountNeeded)
                {
                    if (ChEndSweepEvent != null)
                    {
                        ChEndSweepEvent(this, new EventArgs());
                    }
                    sweepCount = 0;
                }
            }
        }

        public int TotalNumPoints
        {
            get { return totalNumPoints; }
            set { totalNumPoints = value; }
        }

        public int NumStartIndex0
        {
            get { return numStartIndex0; }
            set
            {
                numStartIndex0 = value;
                // Example: with CheckSynchronized true and the display not yet synchronized, the
                // fifth StartIndex = 0 takes the count to 5. That turns SynchronizeDisplay on,
                // raising SynchronizeDisplayEvent, and clears CheckSynchronized, which zeroes this
                // count.
                if (value > 4
                    && !this.SynchronizeDisplay
                    && this.CheckSynchronized)
                {
                    this.SynchronizeDisplay = true;
                    this.CheckSynchronized = false;

                }
            }
        }

        public int StartIndex
        {
            get { return startIndex; }
            set
            {
                startIndex = value;
                // The counter is incremented before the SynchronizeDisplay test, so the same
                // assignment that turns synchronization on also raises SweepRestartEvent.
                if (startIndex == 0)
                {
                    NumStartIndex0++;
                    if (SynchronizeDisplay && SweepRestartEvent != null)
                    {
                        SweepRestartEvent(this, new EventArgs());
                    }
                }
            }
        }

        public int StopIndex
        {
            get { return stopIndex; }
            set
            {
                stopIndex = value;
                // A sweep ends when the stop index reaches the last point; with
                // ApplicationNumPoints at 3201 that index is 3200. SweepCount advances first, so
                // ChEndSweepEvent, if its target is reached, fires before EndSweepEvent.
                if (stopIndex == ApplicationNumPoints - 1)
                {
                    SweepCount++;
                    if (EndSweepEvent != null)
                    {
                        EndSweepEvent(this, new EventArgs());
                    }
                }
            }
        }

        private int GatherData
        {
            get { return gatherData; }
            set { gatherData = value; }
        }
 

        public int ApplicationNumPoints
        {
            get
            {
                return applicationNumPoints;
            }
            set
            {
                if (value != this.applicationNumPoints)
                {
                    // A change of point count discards the gathered-data count, while assigning
                    // the same value keeps it.
                    this.gatherData = 0;
                }
                applicationNumPoints = value;
               
            }
        }

        public int DisplayNumPoints
        {
            get { return displayNumPoints; }
            set { displayNumPoints = value; }
        }

        public void RestartedSweep(object sender, EventArgs e)
        {
            this.SweepStartCount++;
        }

        public void FinalDataEndOfSweep()
        {
            this.FinalDataSweepCount++;
        }

        /// <summary>
        /// The final-data count is reset first, and its setter also zeroes SweepStartCount.
        /// </summary>
        public void ResetSweepCount()
        {
            FinalDataSweepCount = 0;
            SweepCount = 0;
        }

        public MTEnum.PortNumberEnum CurrentDrivingPort
        {
            get { return drivingPort; }
            set { drivingPort = value; }
        }

        /// <summary>The conversion (e.g. mixer) the current sweep is measured with; NONE for a plain sweep.</summary>
        public MTEnum.SweepConversionType SweepConversion { get; internal set; }

        /// <summary>The port driven together with the current driving port in a dual-drive sweep.</summary>
        public MTEnum.PortNumberEnum CurrentDrivingPortMate { get; internal set; }

        public bool SynchronizeDisplay
        {
            get { return synchronizeDisplay; }
            set
            {
                // Assigning the current value does nothing. Only the change to true raises
                // SynchronizeDisplayEvent; turning it off raises no event.
                if (value != synchronizeDisplay)
                {
                    synchronizeDisplay = value;
                    if (value && SynchronizeDisplayEvent != null)
                    {
                        SynchronizeDisplayEvent(this, new EventArgs());
                    }
                }
            }
        }

        /// <summary>
        /// Raises the changed event on every assignment, even an unchanged value. Counts already in
        /// progress are not reset.
        /// </summary>
        public int ChSweepCountNeeded
        {
            get { return sweepCountNeeded; }
            set
            {
                {
                    sweepCountNeeded = value;
                    if (ChSweepCountNeededChangedEvent != null)
                    {
                        ChSweepCountNeededChangedEvent(this, new EventArgs());
                    }
                }
            }
        }

        public bool CheckSynchronized
        {
            get { return this.checkSynchronizeFlag; }
            set
            {
                checkSynchronizeFlag = value;
                // Clearing writes the field rather than NumStartIndex0, so the reset cannot
                // trigger the synchronization check again.
                if (value == false)
                {
                    this.numStartIndex0 = 0;
                }
            }
        }

        public bool ChannelInSyncWithDSP
        {
            get { return channelInSyncWithDSP; }
            set { channelInSyncWithDSP = value; }
        }
 

        private void SetMeasBit(MTEnum.MTMeasParam param, bool isExternalTestSetOn)
        {
            measBit = ResponseHelper.ConvertMTMeasParamToAppropriateBit(param, isExternalTestSetOn);
        }

        public MTEnum.MTMeasParam MeasTranslationParam
        {
            get { return measTranslationParam; }
            set
            {
                measTranslationParam = value;
                // MeasBit is derived from the external test set setting as it stands at this
                // assignment. A later configuration change leaves it as it is until the parameter
                // is set again, and MeasBit can also be overwritten directly.
                SetMeasBit(value, SysCtrl.Configuration.IsExternalPortsTestSetOn);
            }
        }

        public ushort MeasBit
        {
            get { return measBit; }
            set { measBit = value; }
        }

        public MTEnum.MTDC_Type DCParam
        {
            get { return dcParam; }
            set { dcParam = value; }
        }

        public Object SynchObject
        {
            get { return this.synchObject; }
        }

        public int PwrSwpFreqIndex
        {
            get { return pwrSwpFreqIndex; }
            set { pwrSwpFreqIndex = value; }
        }

        public int PointIndex
        {
            get { return pointIndex; }
            set { pointIndex = value; }
        }

        public MTEnum.ChannelEnum ChanNum
        {
            get { return chanNum; }
        }
    }

    /// <summary>
    /// Calibration status kept without a DSP-supplied timestamp. Custom serialization stores
    /// CalExist, TimeStamp and LastCalStatus under those names. Temperature is not serialized, so a
    /// deserialized instance reads 0.
    /// </summary>
    [Serializable()]
    
    class CalStatusWithoutDSPTimeStamp : IHardwareCalStatus, System.Runtime.Serialization.ISerializable
    {
        bool calExist;
        DateTime timeStamp = new DateTime();
        MTEnum.CalStatus lastCalStatus;
        private float temperature;

        /// <summary>
        /// Leaves calExist false and the timestamp at DateTime's default value.
        /// </summary>
        internal CalStatusWithoutDSPTimeStamp()
        {
        }


        internal CalStatusWithoutDSPTimeStamp(System.DateTime date)
        {
            // Rebuilding from components drops fractions of a second, so 12:00:05.750 becomes
            // 12:00:05, and the result's Kind is Unspecified.
            timeStamp = new System.DateTime(date.Year, date.Month, date.Day,
                                   date.Hour, date.Minute, date.Second);
        }


        /// <summary>
        /// Called during deserialization. A missing or mistyped entry is logged and the exception
        /// is rethrown, so no instance is produced.
        /// </summary>
        private CalStatusWithoutDSPTimeStamp(System.Runtime.Serialization.SerializationInfo info,
                                           System.Runtime.Serialization.StreamingContext context)
        {
            try
            {
                calExist = info.GetBoolean("CalExist");
                timeStamp = info.GetDateTime("TimeStamp");
                lastCalStatus = (MTEnum.CalStatus)info.GetValue("LastCalStatus", typeof(MTEnum.CalStatus));
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Serialization of CalStatusWithoutDSPTimeStamp."
                        , e);
                throw e;
            }
        }


        #region ISerializable Members
        void System.Runtime.Serialization.ISerializable.GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            try
            {
                info.AddValue("CalExist", calExist);
                info.AddValue("TimeStamp", timeStamp);
                info.AddValue("LastCalStatus", lastCalStatus);
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of CalStatusWithoutDSPTimeStamp."
                    , e);
                throw e;
            }
        } 
        #endregion

        /// <summary>
        /// Copies the fields directly, so CalExistChangeEvent is not raised, unlike SetTimeStamp.
        /// The timestamp is truncated to whole seconds here as well.
        /// </summary>
        internal void InitializeFromClone(IHardwareCalStatus clone)
        {
            this.calExist = clone.CalExist;
            this.lastCalStatus = clone.LastCalPerformStatus;
            this.timeStamp = new System.DateTime(clone.TimeStamp.Year, clone.TimeStamp.Month, 
                                   clone.TimeStamp.Day, clone.TimeStamp.Hour
                                   , clone.TimeStamp.Minute
                                   , clone.TimeStamp.Second);
            this.temperature = clone.TemperatureInCelcuis;
        }

        public bool CalExist
        {
            get
            {
                return calExist;
            }
            set
            {
                this.calExist = value;

                // Raised on every assignment, even when the value does not change.
                if (CalExistChangeEvent != null)
                {
                    CalExistChangeEvent(this, new OneParamEventArg<bool>(value));
                }
            }
        }

        public DateTime TimeStamp
        {
            get
            {
                return timeStamp;
            }
            set { timeStamp = value; }
        }

        public MTEnum.CalStatus LastCalPerformStatus
        {
            get
            {
                return lastCalStatus;
            }
            internal set
            {
                lastCalStatus = value;
            }
        }
        public event EventHandler<AC_MiddleTierPublic.OneParamEventArg<bool>> CalExistChangeEvent;

        /// <summary>
        /// Goes through the CalExist property, so listeners are notified, and then marks the last
        /// result as CalUnknown. If a handler throws, the exception is logged and swallowed, and
        /// the status and timestamp keep their old values.
        /// </summary>
        internal void SetTimeStamp(bool calExist, DateTime date)
        {
            try
            {
                this.CalExist = calExist;
                this.LastCalPerformStatus = MTEnum.CalStatus.CalUnknown;
                this.TimeStamp = new System.DateTime(date.Year, date.Month, date.Day, date.Hour
                        , date.Minute, date.Second);
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in SetTimeStamp."
                       , e);
            }
        }

        /// <summary>
        /// Set only by InitializeFromClone; otherwise it reads 0.
        /// </summary>
        public float TemperatureInCelcuis
        {
            get { return this.temperature; }
        }
    }
}
