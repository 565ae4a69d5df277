using System;
using RalleRa;
using AC_MiddleTierPublic;
using AC_MiddleTier.Impl.ActionClass;
using AC_IntCommonInterfaces;

namespace AC_MiddleTier.Impl
{
    class IMDViewSmallDeltaChanSchedular
    {
        private int startIndex = 0;
        private IIPCScheduler schedular;

        private AC_MiddleTierPublic.IChannelAccessPoint accessPt;
        
        private PCChannelSchedular channelSchedular;

        private MTEnum.ChannelEnum chanNum;
        public ManualResetEventWithMonitor SmallDeltaChanSchedularTrigger
        {
            get { return schedular.IMDViewTrigger; }
        }
        /// <summary>
        /// 25000 is only an initial value; Initialize and CurrentCWIndex overwrite these counts.
        /// </summary>
        private int stopIndex = 25000;
        private int cIndex = 0;
        private int totalNumPoints = 25000;
        private int numFcPoints = 25000;
        private Object lockObj = new Object();  
        private bool sweepCompleted = true;
        private int samplingFreqSweepCount = 0;
        


        public IMDViewSmallDeltaChanSchedular(MTEnum.ChannelEnum num, IIPCScheduler sch, IChannelAccessPoint accessPoint, PCChannelSchedular chSch)
        {
            this.accessPt = accessPoint;
            this.schedular = sch;
            this.chanNum = num;
            this.channelSchedular = chSch;
        }

        /// <summary>
        /// Gets/sets the current CW frequency index.
        /// Setting it checks whether the sweep is completed and
        /// resets the start and stop indexes.
        /// </summary>
        public int CurrentCWIndex
        {
            get { return cIndex; }
            // Any assignment, including the increment from StopIndex, tests for sweep completion
            // and resets both indexes to 0.
            set
            {
                cIndex = value;
                CheckIfSweepCompleted();
                startIndex = 0;
                stopIndex = 0;
            }
        }

        /// <summary>
        /// Called at the end of a frequency index to properly
        /// mark the index change.
        /// </summary>
        public void UpdateIndex(uint start, uint stop)
        {
            // StopIndex is set last because its setter may advance the CW index, which clears both
            // indexes.
            StartIndex = (int)start;
            StopIndex = (int)stop;
        }

        private AC_MiddleTierPublic.IChannel CChannel
        {
            get { return SystemControl.Instance.ChannelCollection[chanNum]; }
        }

        private IIActionClass ActionClass
        {
            get { return ActionsCollection.Instance[chanNum].ActiveAppActionObj; }
        }

        private System.Object LockObj
        {
            get
            {
                // Recreates the lock object if it is ever null, so callers never lock on null.
                if (lockObj == null)
                    lockObj = new object();
                return lockObj;
            }
        }

        internal void LinkIMDDigitalFilteringEvent()
        {
            try
            {
                TransmisionReflection tCopy = (TransmisionReflection)CChannel.TransmisionReflection;
                tCopy.IMDViewIFFiltering.IMDViewDigitalFilteringStatusEvent += new System.EventHandler<TwoParamEventArgs<MTEnum.ChannelEnum, MTEnum.IMDViewDigitalFilterStatus>>(IMDViewIFFiltering_IMDViewDigitalFilteringStatusEvent);
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in LinkIMDViewDigitalFilteringEvent of PCChannelSchedular", e);
            }
        }

        public bool IsInIMDView
        {
            get
            {
                bool isInIMDView = false;
                if (SystemControl.Instance.IMDViewObjectCreated)
                {
                    if (CChannel.TransmisionReflection.IMDViewSetup.IsOn)
                        isInIMDView = true;
                }
                return isInIMDView;
            }
        }

        void IMDViewIFFiltering_IMDViewDigitalFilteringStatusEvent(object sender, TwoParamEventArgs<MTEnum.ChannelEnum, MTEnum.IMDViewDigitalFilterStatus> e)
        {
            
            // Events for other channels or while IMD view is off are ignored.
            if (chanNum == e.Arg1 && IsInIMDView)
                if (!SmallDeltaChanSchedularTrigger.WasDisposed)
                {
                    // Until a sampling frequency is found, each status event counts as one search
                    // sweep; any status other than SLIDER_MOVED marks it found and resets the
                    // count.
                    if (!channelSchedular.GetIMDViewConfigurationHelper().DigitalFilteringSamplingFrequencyFound)
                    {
                        SamplingFreqSweepCount++;
                        if (e.Arg2 != MTEnum.IMDViewDigitalFilterStatus.SLIDER_MOVED)
                        {
                            channelSchedular.GetIMDViewConfigurationHelper().DigitalFilteringSamplingFrequencyFound = true;
                            SamplingFreqSweepCount = 0;
                        }
                        TransmisionReflection tCopy = (TransmisionReflection)CChannel.TransmisionReflection;
                        tCopy.IMDViewIFFiltering.Initialize();
                        channelSchedular.SendMeasureConfigForIMD();
                        // Filtering is reinitialized, IMD measure config resent and the sweep
                        // restarted from CW index 0.
                        CurrentCWIndex = 0;
                    }
                    SmallDeltaChanSchedularTrigger.Set();
                    // Sleeps one millisecond after signalling the trigger.
                    System.Threading.Thread.Sleep(1);
                }
        }

        /// <summary>
        /// Gets whether the schedular has been cancelled for HAM buffer stream collection.
        /// </summary>
        public bool IsCancel
        {
            get { return (schedular == null) ? true : schedular.IsCancel; }
        }

        int SamplingFreqSweepCount
        {
            get { return samplingFreqSweepCount; }
            set
            {
                samplingFreqSweepCount = value;
                // From 10 failed sweeps onward the error message is shown on every increment; at
                // 30 the count drops back to 10 so it stays bounded while the message keeps
                // repeating.
                if (samplingFreqSweepCount >= 10)
                {
                    SystemControl.Instance.InformClientOfDisplayMessageIgnoringSuppress("Error: Please check connections or Tones' configuration.", MTEnum.DisplayInfoType.INFO_INV_TONE_SETTING);

                    if (samplingFreqSweepCount >= 30)
                        samplingFreqSweepCount = 10;
                }
            }
        }

        /// <summary>
        /// Executing small delta IMD view schedular. 
        /// </summary>
        public void Execute()
        {
            // Clears completion and the failure count so each Execute runs a fresh sweep.
            sweepCompleted = false;
            SamplingFreqSweepCount = 0;
            // Each pass waits for the IMD trigger, then sends stop, frequency index and start to
            // the DSP for the current CW index.
            while (!SweepCompleted && !schedular.IsCancel)
            {
                if (!schedular.ChannelTrigger.WasDisposed && !SmallDeltaChanSchedularTrigger.WasDisposed)
                {
                    schedular.IsWaitingForIMDViewTrigger = true;

                    SmallDeltaChanSchedularTrigger.WaitOne();
                    SmallDeltaChanSchedularTrigger.Reset();
                }
                schedular.IsWaitingForIMDViewTrigger = false;
                // Rechecked after waking, because cancel or completion may have been set while
                // waiting.
                if (schedular.IsCancel || sweepCompleted)
                    return;
                TriggerPointOrSweepForIMD();
            }
        }

        private void TriggerPointOrSweepForIMD()
        {
            if (!IsCancel)
            {
                // The sweep is stopped before the frequency index changes and restarted after it.
                SendStopSweep();            
                handleSendFreqIndexAction();
                SendStartSweep();
            }
        }

        internal bool SweepCompleted
        {
            get { return sweepCompleted; }
            set
            {
                sweepCompleted = value;
            }
        }


        /// <summary>
        /// Prepare for the HAMParser.
        /// Initializes the HAMParser with the number of HAM Buffer frequency index,
        /// the number of actual frequency points in a sweep, and the number of
        /// sample points for each frequency point.
        /// </summary>
        /// <param name="points"></param>
        /// <param name="samplePoints"></param>
        public void Initialize( int points, int samplePoints)
        {
            NumFcPoints = points;
            totalNumPoints = samplePoints;
            cIndex = 0;

            // Signals the trigger so a waiting Execute loop starts the first point.
            SmallDeltaChanSchedularTrigger.Set();
        }

        /// <summary>
        /// Handle sending frequency index change action.
        /// </summary>
        private void handleSendFreqIndexAction()
        {
            try
            {
                DspConst.FREQ_INDEX fIndex = GetFrequencyIndex(cIndex);
                DspChannelToUse.Config.FrequencyIndex(fIndex);
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in sending freq index.", e);
            }
        }

        /// <summary>
        /// Generate frequency index.
        /// </summary>
        private DspConst.FREQ_INDEX GetFrequencyIndex(int index)
        {
            DspConst.FREQ_INDEX fIndex = new DspConst.FREQ_INDEX();
            try
            {
                int count = SampleNumPoints; ;
                fIndex.Attr.CwMode = (uint)1;
                // The index array holds one entry per sample point, all equal to the CW index,
                // plus a trailing -1; e.g. 3 samples at index 7 give {7,7,7,-1}.
                fIndex.Index = new int[count + 1];
                for (int i = 0; i < count; i++)
                {
                    fIndex.Index[i] = index;
                }
                fIndex.Index[count] = -1;
                fIndex.Attr.DataPoints = (uint)count;
            }
            catch (Exception e)
            {
                // On error the partly filled index is still returned.
                MtELWrapper.WriteErrorToEventLog("Error in GetFrequencyIndexof IMDViewChanSchedular : " + e.Message);
            }
            return fIndex;
        }


        /// <summary>
        /// Gets/sets the access point to a channel.
        /// </summary>
        public IChannelAccessPoint ChannelComponents
        {
            get { return accessPt; }
            set {accessPt = value; }
        }

        /// <summary>
        /// Gets the channel number in the channel schedular.
        /// </summary>
        public MTEnum.ChannelEnum ChanNum
        {
            get { return chanNum; }
        }

        /// <summary>
        /// Gets/sets the total number of receiver data in the HAM buffer
        /// for different sample points per IF BW.
        /// </summary>
        public int TotalNumPoints
        {
            get { return totalNumPoints; }
            set { totalNumPoints = value; }
        }

        /// <summary>
        /// Gets the number of sample points.
        /// </summary>
        private int SampleNumPoints
        {
            get { return totalNumPoints; }
        }

        /// <summary>
        /// Access the start index of a sweep.
        /// </summary>
        public int StartIndex
        {
            get { return startIndex; }
            set { startIndex = value; }
        }


        /// <summary>
        /// Helper method to send "start sweep" command to the DSP.
        /// </summary>
        private void SendStartSweep()
        {
            DspChannelToUse.Execute.Start(DspConst.START_FUNCTION.FNC_START_SWEEP);
        }



        /// <summary>
        /// Helper method to send "stop sweep " command to the DSP.
        /// </summary>
        private void SendStopSweep()
        {
            DspChannelToUse.Execute.Stop(DspConst.STOP_FUNCTION.FNC_STOP_SWEEP_NICELY);
        }

        internal AC_IntCommonInterfaces.IDspChannel DspChannelToUse
        {
            get { return channelSchedular.DspChannelToUse; } 
        }

        /// <summary>
        /// Gets the stop index of a sweep.
        /// </summary>
        public int StopIndex
        {
            get { return stopIndex; }
            set
            {
                stopIndex = value;
                // Reaching the last sample, e.g. stop 24999 of 25000, advances to the next CW
                // index.
                if (stopIndex >= (SampleNumPoints - 1))
                    CurrentCWIndex++;
            }
        }

        private void CheckIfSweepCompleted()
        {
            if (CurrentCWIndex >= NumFcPoints)
            {
                SweepCompleted = true;
            }
        }

        /// <summary>
        /// Gets/sets the number of sweep points on a channel initialized by Channel.
        /// </summary>
        private int NumFcPoints
        {
            get { return numFcPoints; }
            set { numFcPoints = value; }
        }
    }
}
