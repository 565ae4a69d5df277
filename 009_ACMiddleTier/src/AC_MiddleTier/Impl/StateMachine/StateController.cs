/*
 * StateController forwards run, commit, setting-change and immediate-commit events to whichever
 * IState is current, and it changes the current state only by taking the next state from a
 * blocking queue after each whole-system run. Init must run both in the constructor and after
 * deserialization, because it builds the three states, fetches the DSP command queue from HamClass
 * and seeds the state queue. Setting Channels wires each channel's application events to the state
 * handlers and then calls Start, which registers WaitTraceProc as the trace callback per channel.
 * DequeueChannels and DequeueSystem drain the per-channel and all-channel DSP action queues, with
 * objLock letting only one drain run at a time.
 */
using System;
using System.Collections.Generic;

using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTier.Impl.HardwareAbstraction;
using AC_MiddleTier.Impl.StateMachine;
using System.Threading;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;

namespace AC_MiddleTier.Impl.StateMachine
{
    [Serializable]
    internal class StateController : MTObjectsWithSystemControl, IStateController, System.Runtime.Serialization.IDeserializationCallback
    {
        /// <summary>
        /// Held for a whole ProcessActionQueue call, so two threads never execute queued actions at
        /// the same time, even from different queues.
        /// </summary>
        private object objLock = new object();
        /// <summary>
        /// Pending states: SwitchState adds to it and OnRun takes from it after running the current
        /// state.
        /// </summary>
        BlockingQueue stateQueue;
        IState state;
        ICommandQueue dspCommandQueue;
        private bool inImmediateCommit;
		private IDictionary<StateEnum, IState> states;
        private object stateLock = new object();
        private IChannelCollection channels;
        /// <summary>
        /// Starts at 16, so a first display-count event reporting 16 is ignored and registers
        /// nothing.
        /// </summary>
        private int lastNumberOfDisplayChannel = 16;

        internal ICommandQueue DspCommandQueue
        {
            get { return dspCommandQueue; }
            set { dspCommandQueue = value; }
        }

        public IDictionary<StateEnum, IState> States
        {
            get { return states; }
            internal set { states = value; }
        }

        public object StateLock
        {
            get { return stateLock; }
            set { stateLock = value; }
        }

        /// <summary>
        /// Makes whole passes over the channels until AnyChannelActionOn reports false or a preset
        /// becomes pending. If executed actions keep a channel flag on, the outer loop keeps making
        /// passes.
        /// </summary>
        public void DequeueChannels()
        {
             SystemControl sysCtrl = SysCtrl;
             SysCtrl.HamClass.HamFactory.GetDifClass().GetDataFilter();
            if (sysCtrl.AllowSendingChannelInfoToDSP)
            {
                while (sysCtrl.AnyChannelActionOn() && !sysCtrl.IsPresetPending)
                {
                    for (MTEnum.ChannelEnum i = MTEnum.ChannelEnum.Chan0; i < MTEnum.ChannelEnum.Num; ++i)
                    {
                        // Hidden channels are skipped unless the system is in a preset state whose
                        // type is not Save; their actions stay queued.
                        if (sysCtrl.ChannelCollection[i].IsDisplay ||
                            (sysCtrl.IsInPresetState && sysCtrl.PresetSetting.Type != MTEnum.PresetSetupEnum.Save))
                        {
                            Queue<IIActionClass> actionQueue = DspCommandQueue[i];
                            ProcessActionQueue(actionQueue);
                        }

                        // After each channel, the system queue is drained if any system action
                        // flag is on, so system actions interleave with channel actions.
                        if (sysCtrl.ActionClass.ActionFlag.AnyOn())
                        {
                            DequeueSystem();
                        }
                    }
                }
            }
        }

        public void DequeueSystem()
        {
            // While a preset is pending or a query is in progress, system actions are left in the
            // queue for a later call.
            if (!SysCtrl.IsPresetPending && !SysCtrl.InMiddleOfQuery)
            {
                Queue<IIActionClass> actionQueue = DspCommandQueue[MTEnum.ChannelEnum.All];
                ProcessActionQueue(actionQueue);
            }
        }

        /// <summary>
        /// The queue lock is held only around Dequeue and Count and is released before Execute, so
        /// an action can enqueue onto the same queue without deadlock. Example: with three actions,
        /// the counts after each dequeue are 2, 1 and 0, so three actions run and the loop stops.
        /// Anything added during the last Execute waits for the next call. An empty queue gives a
        /// count of 0 and the loop exits with nothing run.
        /// </summary>
        private void ProcessActionQueue(Queue<IIActionClass> actionQueue)
        {
            IIActionClass actionClass = null;
            int count = 0;

            lock (objLock)
            {
                do
                {
                    using (TimedLock timedLockActionQ = TimedLock.Lock(actionQueue, TimeSpan.FromSeconds(5)))
                    {
                        if (actionQueue.Count > 0)
                        {
                            actionClass = actionQueue.Dequeue();
                        }

                        count = actionQueue.Count;
                    }

                    if (actionClass != null)
                    {
                        actionClass.Execute();
                        actionClass = null;
                    }

                } while (count > 0);
            }
        }

        /// <summary>
        /// Deserialization does not run the constructor, so OnDeserialization calls this too,
        /// rebuilding the states, the DSP queue reference and a fresh state queue. PostProcessing
        /// is both the current state and the first queued one, so the first OnRun runs
        /// PostProcessing and keeps it.
        /// </summary>
        private void Init()
        {
            IState postProcessingState = new PostProcessingState();
            IState commandProcessingState = new CommandProcessingState();
            IState configurationState = new ConfigurationState();

            states = new Dictionary<StateEnum, IState>();
            States.Add(StateEnum.PostProcessing, postProcessingState);
            States.Add(StateEnum.Configuration, configurationState);
            States.Add(StateEnum.CommandProcessing, commandProcessingState);
            State = States[StateEnum.PostProcessing];
            dspCommandQueue = SysCtrl.HamClass.GetDspCommandQueue();
            stateQueue = new BlockingQueue(32, 2.0f);
            stateQueue.Enqueue(States[StateEnum.PostProcessing]);
        }

        public ICommandQueue GetDspCommandQueue()
        {
            return dspCommandQueue;
        }

        #region IDeserializationCallback Members

        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            this.Init();
        }

        #endregion

        /// <summary>
        /// Each assignment subscribes the three application handlers on every channel and the
        /// system setting-change handler, then calls Start.
        /// </summary>
        public IChannelCollection Channels
        {
            get { return channels; }
            set
            {
                channels = value;

                for (int i = 0; i < channels.Count; ++i)
                {
                    channels[i].CurrentApplication.OnSettingChange += new EventHandler(CurrentMeasurement_OnSettingChange);
                    channels[i].CurrentApplication.OnCommit += new EventHandler(CurrentMeasurement_OnCommit);
                    channels[i].CurrentApplication.OnImmediateCommit += new EventHandler(CurrentApplication_OnImmediateCommit);
                }

                SysCtrl.OnSettingChange += new EventHandler(System_OnSettingChange);
                Start();
            }
        }

        /// <summary>
        /// Makes Start's registration run only once, however often Channels is set.
        /// </summary>
        bool isStarted = false;
        public void Start()
        {
            if (!isStarted)
            {
                isStarted = true;
                // Registers WaitTraceProc for every channel from Chan0 up to, but not including,
                // Num.
                for (MTEnum.ChannelEnum ch = MTEnum.ChannelEnum.Chan0; ch < MTEnum.ChannelEnum.Num; ++ch)
                {
                    SysCtrl.HamClass.ChannelEventController.RegisterTraceEvent(ch, new WaitOrTimerCallback(WaitTraceProc));
                }

                Channels.NumberOfChanDisplayEvent += new EventHandler(channels_NumberOfChanDisplayEvent);
            }
        }

        /// <summary>
        /// When the displayed-channel count changes, the trace callback is registered again for the
        /// channels below the enum value cast from the count. Example: an event with 4 after the
        /// initial 16 registers the first four channels and stores 4, and a second event with 4
        /// then returns early.
        /// </summary>
        void channels_NumberOfChanDisplayEvent(object sender, EventArgs e)
        {
            OneParamEventArg<int> arg = (OneParamEventArg<int>)e;
            int numDisplay = arg.Arg1;

            if (numDisplay == lastNumberOfDisplayChannel)
            {
                return;
            }

            for (MTEnum.ChannelEnum ch = (MTEnum.ChannelEnum)numDisplay, j = MTEnum.ChannelEnum.Chan0; j < ch; j = j + 1)
            {
                SysCtrl.HamClass.ChannelEventController.RegisterTraceEvent(j, new WaitOrTimerCallback(WaitTraceProc));
            }

            lastNumberOfDisplayChannel = numDisplay;
        }

        /// <summary>
        /// Returns without doing anything if there is no system control. Otherwise it unregisters
        /// the trace callback for every channel and the DSP info event, then closes the state queue
        /// that OnRun takes from.
        /// </summary>
        public void Stop()
        {
            if (SysCtrl == null)
            {
                return;
            }

            for (MTEnum.ChannelEnum ch = MTEnum.ChannelEnum.Chan0; ch < MTEnum.ChannelEnum.Num; ++ch)
            {
                SysCtrl.HamClass.ChannelEventController.UnRegisterTraceEvent(ch);
            }

            if (SysCtrl.HamClass.ChannelEventController != null)
            {
                SysCtrl.HamClass.ChannelEventController.UnRegisterDspInfoEvent();
            }

            stateQueue.Close();
        }

        /// <summary>
        /// With WaitOrTimerCallback, timeOut is false when the wait was signaled. A signaled
        /// channel always runs, while a timed-out wait runs the channel only if it is displayed.
        /// </summary>
        internal void WaitTraceProc(Object state, bool timeOut)
        {
            ChannelTaskInfo info = (ChannelTaskInfo)state;
            if (!timeOut)
            {
                OnRun(info.ChannelIndex);
                return;
            }

            Channel channel = Channels[info.ChannelIndex] as Channel;
            if (channel.IsDisplay)
            {
                OnRun(info.ChannelIndex);
            }
        }

        void CurrentApplication_OnImmediateCommit(object sender, EventArgs e)
        {
            this.OnImmediateCommit();
        }

        void System_OnSettingChange(object sender, EventArgs e)
        {
            this.OnSettingChanged();
        }

        /// <summary>
        /// Writes the channel collection under one name, then each channel's own streams through
        /// SerializeChannel.
        /// </summary>
        public void SerializeAllChannels(string pathName)
        {
            BinarySerializer<ChannelCollection> cc = new BinarySerializer<ChannelCollection>("ChannelCollection");
            cc.ToStream((ChannelCollection)Channels);
            for (MTEnum.ChannelEnum i = MTEnum.ChannelEnum.Chan0; i < MTEnum.ChannelEnum.Num; i = i + 1)
            {
                SerializeChannel(i);
            }
        }

        /// <summary>
        /// Runs SerializeAllChannels through BeginInvoke with an empty path, so the caller returns
        /// before serialization finishes.
        /// </summary>
        public void SerializeAllChannelsAsync()
        {
            Action<string> act = new Action<string>(this.SerializeAllChannels);
            act.BeginInvoke("", null, null);
        }

        /// <summary>
        /// Stream names are built from the channel number: the channel itself, then the number plus
        /// "Limit" for the limit controller and plus "Marker" for its marker. A failure in the
        /// marker or RF calibration step is logged on its own, after the channel and limits have
        /// been written. A failure before that skips the rest and is caught by the outer handler.
        /// </summary>
        public void SerializeChannel(MTEnum.ChannelEnum index)
        {
            try
            {
                Channel channel = (Channel)Channels[(int)index];
                BinarySerializer<Channel> ch = new BinarySerializer<Channel>(channel.ChannelNumber.ToString());
                ch.ToStream(channel);
                BinarySerializer<ChannelLimitController> limits = new BinarySerializer<ChannelLimitController>(channel.ChannelNumber.ToString() + "Limit");
                limits.ToStream(((ApplicationBase)channel.CurrentApplication).ChannelLimitController);

                try
                {
                    BinarySerializer<ChanMarker> marker = new BinarySerializer<ChanMarker>(channel.ChannelNumber.ToString() + "Marker");
                    if (SysCtrl != null)
                    {
                        marker.ToStream((ChanMarker)((IMarkerTable)SysCtrl.MarkerController)[channel.ChannelNumber]);
                    }

                    ((PostProcessing.RFCalibrator)channel.TransmisionReflection.RFCalibrator).SerializeRFCal();

                }
                catch (Exception e) {
                    MtELWrapper.WriteErrorToEventLog("Error in deserialization of RFCalibrator.", e);                    
                }

            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("error in SerializeChannel", e);
            }
        }

        /// <summary>
        /// Forwards to OnCommit, which reaches the current state only while doCommit is true.
        /// </summary>
        void CurrentMeasurement_OnCommit(object sender, EventArgs e)
        {
            OnCommit();
            TwoParamEventArgs<MTEnum.ChannelEnum, MTEnum.ApplicationEnum> arg = (TwoParamEventArgs<MTEnum.ChannelEnum, MTEnum.ApplicationEnum>)e;
            MTEnum.ChannelEnum chan = arg.Arg1;
            MTEnum.ApplicationEnum app = arg.Arg2;
        }

        void CurrentMeasurement_OnSettingChange(object sender, EventArgs e)
        {
            OnSettingChanged();
        }

        /// <summary>
        /// The setter assigns under SynRoot, while the getter reads without a lock.
        /// </summary>
        public IState State
        {
            get
            {
                return state;
            }
            set
            {
                lock (SynRoot)
                {
                    state = value;
                }
            }
        }

        public DateTime LastStartTime = new DateTime();

        internal StateController(ISystemControl sysCtrl)
            : base(sysCtrl)
        {
            this.Init();
        }

        private Object SynRoot = new Object();
        /// <summary>
        /// Gates OnCommit; it starts true.
        /// </summary>
        private bool doCommit = true;

        public bool IsSystemStart { get; set; }

        /// <summary>
        /// Sets IsSystemStart before asking HamClass to start a sweep with an argument of 1.
        /// </summary>
        public void StartSystem()
        {
           IsSystemStart = true;
           SysCtrl.HamClass.StartSweep(1);            
        }

        /// <summary>
        /// Runs the current state unless the app is exiting, then takes the next queued state. A
        /// state requested through SwitchState therefore takes effect only after the current run
        /// finishes, and a null result leaves the state unchanged.
        /// </summary>
        public void OnRun()
        {
           if (SysCtrl != null && !SysCtrl.IsExitingApp)
           {
              State.OnRun(this);
           }

           IState state = (IState)stateQueue.Dequeue();
           if (state != null)
           {
              State = state;
           }           
        }

        /// <summary>
        /// InImmediateCommit is true only while the state's handler runs, so code reached from that
        /// handler can tell it is inside an immediate commit.
        /// </summary>
        public void OnImmediateCommit()
        {
            InImmediateCommit = true;
            State.OnImmediateCommit(this);
            InImmediateCommit = false;
        }

        public void OnSettingChanged()
        {
            State.OnSettingChanged(this);
        }

        public void OnCommit()
        {
            if (doCommit)
            {
                State.OnCommit(this);
            }
        }

        /// <summary>
        /// Runs a single channel on the current state directly and neither reads nor changes the
        /// state queue.
        /// </summary>
        public  void OnRun(MTEnum.ChannelEnum ch)
        {
            State.OnRun(ch, this);
        }

        /// <summary>
        /// Queues the state rather than assigning it, so the switch happens at the next OnRun. For
        /// any enum value not listed, newState stays null, and OnRun ignores a null taken from the
        /// queue.
        /// </summary>
        public void SwitchState(StateEnum state)
        {
            IState newState = null;
            switch(state)
            {
                case StateEnum.CommandProcessing:
                    newState = States[StateEnum.CommandProcessing];
                    break;
                case StateEnum.Configuration:
                    newState = States[StateEnum.Configuration];
                    break;
                case StateEnum.PostProcessing:
                    newState = States[StateEnum.PostProcessing];
                    break;
            }
            stateQueue.Enqueue(newState);
        }

        public bool InImmediateCommit
        {
            get { return inImmediateCommit; }
            set { inImmediateCommit = value; }
        }
    }
}
