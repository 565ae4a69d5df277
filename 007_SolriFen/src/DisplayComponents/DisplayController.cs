namespace SolriFen.DisplayComponents
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using SolriFen.Utilities;
    using AC_MiddleTierPublic;
    using static AC_MiddleTierPublic.MTEnum;
    using AC_MiddleTierPublic.VNAException;
    using SolriFen.MenuComponents.Menus;
    using AC_MiddleTier;
    using AC_DisplayControl;
    using IChannel = AC_MiddleTierPublic.IChannel;
    using ITrace = AC_MiddleTierPublic.ITrace;

    public class DisplayController : IDisplayController, IDisposable
    {
        #region Properties

        /// <summary>
        /// Each call adds the handler once more per channel, so calling this twice makes every
        /// click invoke the handler twice.
        /// </summary>
        public void SetToolStripHandler(EventHandler onToolStripClicked)
        {
            foreach (DisplayControl displayControl in this.DisplayControls)
            {
                displayControl.DisplayChannel.OnToolStrip_Click += onToolStripClicked;
            }
        }

        /// <summary>
        /// This is called on every recall request, whichever channel the event argument names.
        /// </summary>
        public void ResetDcLimitControllers()
        {
            foreach (DisplayControl displayControl in this.DisplayControls)
            {
                displayControl.ReConnectDcLimitControllers();
            }
        }

        /// <summary>
        /// Turns trace math off on every trace of every channel and resets the
        /// lower resolution of minimum group delay traces, depending on the instrument model.
        /// </summary>
        public void ClearDcTraceMathStatusInfo()
        {
            int chan;

            // The bound is inclusive, so the loops below cover 16 channels, indexes 0 to 15.
            int maxChannels = 15;

            ValleNor valleNor = ValleNor.E5071C;
            // The initial E5071C value is always replaced by the factory's answer.
            valleNor = this.m_objectFactory.GetValleNor();

            // E5071C_MX, E5071C_ANT and E5063A clear traces 0 to 15, and LegacyPCIModel clears
            // traces 0 to 3. Any other model is left untouched.
            if (valleNor == ValleNor.E5071C_MX || valleNor == ValleNor.E5071C_ANT)
            {
                for (chan = 0; chan <= maxChannels; chan++)
                {
                    IChannel inActiveMTChan = this.SystemControl.ChannelCollection[(ChannelEnum)chan];
                    for (int tr = 0; tr <= 15; tr++)
                    {
                        ITrace inactiveTr = inActiveMTChan.CurrentApplication.TraceCollection[tr];
                        inactiveTr.IntraTrace.IntraTraceIsOn = false;
                        // Only minimum group delay traces get their lower resolution reset to 45.
                        // Other graph types keep their scaling.
                        if (inactiveTr.GraphType == GraphTypeEnum.MinGroupDelay) inactiveTr.Scaling.LowerResolution = 45;
                    }
                }
            }
            else if (valleNor == ValleNor.E5063A)
            {
                for (chan = 0; chan <= maxChannels; chan++)
                {
                    IChannel inActiveMTChan = this.SystemControl.ChannelCollection[(ChannelEnum)chan];
                    for (int tr = 0; tr <= 15; tr++)
                    {
                        ITrace inactiveTr = inActiveMTChan.CurrentApplication.TraceCollection[tr];
                        inactiveTr.IntraTrace.IntraTraceIsOn = false;
                        if (inactiveTr.GraphType == GraphTypeEnum.MinGroupDelay) inactiveTr.Scaling.LowerResolution = 45;
                    }
                }
            }
            else if (valleNor == ValleNor.LegacyPCIModel)
            {
                for (chan = 0; chan <= maxChannels; chan++)
                {
                    IChannel inActiveMTChan = this.SystemControl.ChannelCollection[(ChannelEnum)chan];
                    for (int tr = 0; tr <= 3; tr++)
                    {
                        ITrace inactiveTr = inActiveMTChan.CurrentApplication.TraceCollection[tr];
                        inactiveTr.IntraTrace.IntraTraceIsOn = false;
                        if (inactiveTr.GraphType == GraphTypeEnum.MinGroupDelay) inactiveTr.Scaling.LowerResolution = 45;
                    }
                }
            }
        }

        #endregion Properties

        #region private members

        private List<IDisplayControl> displayControls;

        private IChannelCollection mtChannels;

        private ChannelSubChannelLayoutEnum channelLayout;

        private VnaDisplayControl displayChannels;

        // Holds the active channel and set to either true or false.
        private IDisplayControl activeChannelDisplay;

        private int maxDisplayChannels;

        private ChannelEnum activeChanNum = ChannelEnum.ChanNil;

        private bool blankFrequency = false;

        private bool displayFrequencyLabel = true;

        private bool isInInitializationPhase = true;

        private bool isDisposed = false;

        /// <summary>
        /// This field is static, so every DisplayController shares one system control, and setting
        /// it on any instance changes it for all instances.
        /// </summary>
        private static ISystemControl mtSystem;
        private IObjectFactory m_objectFactory;

        #endregion

        #region Methods

        public DisplayController(IObjectFactory a_objectFactory)
        {
			m_objectFactory = a_objectFactory;
            displayControls = new List<IDisplayControl>();
        }

        ~DisplayController()
        {
            // We cannot call any other object's method because they may be already disposed.
            // So this Cleanup should only destroy this own managed or unmanaged contents.
            Cleanup();
        }

        public void Dispose()
        {
            Cleanup();
            // Cleanup has already run, so the finalizer is not needed again.
            GC.SuppressFinalize(this);
        }

        protected virtual void Cleanup()
        {
            // We cannot call the other object's method because they may be already disposed.
            // So this Cleanup should only clean up themselves.
            // In the destructor, we don't clean up the thing we don't hold the reference but IDisplayController.
            // In Dispose(),we have to unsubscribe them all.
            if (!isDisposed)
            {
                // The flag is set first, so a second call from Dispose or the finalizer does
                // nothing.
                isDisposed = true;

                // The handlers are removed before the references are nulled, so no event from the
                // middle tier reaches a disposed controller.
                if (DisplayChannels != null && DisplayChannels.ChannelCollection != null)
                {
                    DisplayChannels.ChannelCollection.OnActive -= new EventHandler(DisplayChannel_OnActive);
                }
                if (MTChannels != null)
                {
                    MTChannels.ActiveChannelChangeEvent -= new EventHandler(MTChannels_ActiveChannelChangeEvent);
                    MTChannels.ChannelLayoutEvent -= new EventHandler(MTChannels_ChannelLayoutEvent);
                }
                if (this.SystemControl != null)
                {
                    this.SystemControl.DisplayFrequencyLabelEvent -= new EventHandler<OneParamEventArg<bool>>(SystemControl_DisplayFrequencyLabelEvent);
                    this.SystemControl.RecallRequestedEventHandle -= new EventHandler<OneParamEventArg<MTEnum.ChannelEnum>>(SystemControl_RecallRequestedEventHandle);
                    this.SystemControl.TDOptionChangedEvent -= new EventHandler<OneParamEventArg<bool>>(SystemControl_TDOptionChangedEvent);
                }

                foreach (DisplayControl displayControl in this.displayControls)
                {
                    displayControl.SubscribeEvents(false);
                }

                // this line may causes an exception if this is called first in Finalizer.
                this.displayControls.Clear();

                activeChannelDisplay = null;
                displayChannels = null;
                mtChannels = null;
                m_objectFactory = null;
            }
        }

        // maxChannels is max physical channels
        public void Init(int maxChannels)
        {
            try
            {
                this.isInInitializationPhase = true;

                ValleNor valleNor = this.m_objectFactory.GetValleNor();

                this.DisplayChannels.ChannelLayout = this.MTChannels.ChannelLayout;
                this.channelLayout = this.MTChannels.ChannelLayout;

                for (int ch = 0; ch < maxChannels; ch++)
                {
                    DisplayControl dc = new DisplayControl(this.m_objectFactory);
                    // starting with 0
                    dc.MTChannel = this.MTChannels[ch];
                    // starting with 1
                    // This value control the round robbin 
                    dc.DisplayChannel = this.DisplayChannels.ChannelCollection[(ChannelEnum)ch];

                    // The legacy model has 4 traces and the others have 16.  This statement is to control the round robbin.
                    if (valleNor == ValleNor.E5071C_MX || valleNor == ValleNor.E5071C_ANT)
                    {
                        this.DisplayChannels.ChannelCollection[(ChannelEnum)ch].LargestTraceNumber = TraceEnum.Trace16;
                    }
                    else if (valleNor == ValleNor.E5063A)
                    {
                        this.DisplayChannels.ChannelCollection[(ChannelEnum)ch].LargestTraceNumber = TraceEnum.Trace16;
                    }
                    else if (valleNor == ValleNor.LegacyPCIModel)
                    {
                        this.DisplayChannels.ChannelCollection[(ChannelEnum)ch].LargestTraceNumber = TraceEnum.Trace4;
                    }

                    // Typically these function do the followings:
                    // Doing Subscriptions
                    // Setting up the current trace

                    try
                    {

                        // Only the first DisplayControl receives the system control. The frequency
                        // label and blank properties below are therefore set on index 0 alone,
                        // then every control refreshes its labels.
                        if (ch == 0)
                        {
                            dc.MTSystem = this.SystemControl;
                        }
                    }
                    catch (Exception ex)
                    {
                        ELWrapper.WriteErrorToEventLog("Failed the Systemcontrol assignment in the displaycontrol;", ex);
                    }
                    dc.Initialize(this);
                    dc.UpdateChannelStatusForActiveTrace();
                    // This replaces the model-based limit set above with the application's own
                    // display trace count minus one; for example, 4 display traces give enum value
                    // 3.
                    dc.DisplayChannel.LargestTraceNumber = (TraceEnum)(dc.MTChannel.CurrentApplication.TraceCollection.NumberOfDisplayTrace - 1);
                    DisplayControls.Add(dc);
                }

                // The flag is cleared before the layout, active channel and event wiring below, so
                // those steps run with normal behaviour.
                this.isInInitializationPhase = false;

                // Channel layout in the mtchannels is loaded from the setup always
                // even in the blank setup
                this.maxDisplayChannels = maxChannels;

                this.DisplayChannels.ChannelLayout = this.MTChannels.ChannelLayout;

                this.DisplayChannels.ChannelCollection.OnActive +=
                    new EventHandler(DisplayChannel_OnActive);

                // channelLayout already equals MTChannels.ChannelLayout from the assignment in
                // Init, so this setter only acts if the plot control's layout differs.
                // maxDisplayChannels was set to the physical count just before, so subscriptions
                // are adjusted against that count.
                this.ChannelLayout = this.MTChannels.ChannelLayout;

                // Active chan# in the mtchannels is loaded from the setup always
                // even in the blank setup
                this.ActiveChanNum = this.MTChannels.ActiveChannelNumber;

                // ChannelLayout is the mt property and subscribing this is OK
                // as oppsed to Channellayout in the Sweepmarkercontrol
                this.MTChannels.ActiveChannelChangeEvent +=
                    new EventHandler(MTChannels_ActiveChannelChangeEvent);

                this.MTChannels.ChannelLayoutEvent +=
                    new EventHandler(MTChannels_ChannelLayoutEvent);

                this.SystemControl.DisplayFrequencyLabelEvent += new EventHandler<OneParamEventArg<bool>>(SystemControl_DisplayFrequencyLabelEvent);
                // The current value is read after subscribing, so a change raised between the two
                // steps is not lost.
                this.IsDisplayFrequencyLabel = this.SystemControl.IsDisplayFrequencyLabel;

                this.SystemControl.RecallRequestedEventHandle += new EventHandler<OneParamEventArg<ChannelEnum>>(SystemControl_RecallRequestedEventHandle);
                this.SystemControl.TDOptionChangedEvent += new EventHandler<OneParamEventArg<bool>>(SystemControl_TDOptionChangedEvent);
            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception caught in Init() of DisplayController.", ex);
                // Every failure in Init is logged and then rethrown as an object creation error,
                // and the original exception is not kept as the inner exception.
                throw new VNASystemException(ExceptionEnum.ObjectCreationError, "Exception caught in Init() of DisplayController", "Exception caught in Init() of DisplayController.");
            }
        }
        /// <summary>
        /// e.Arg1 tells each trace whether the time-domain option is now on, and each trace decides
        /// for itself whether to subscribe.
        /// </summary>
        private void SystemControl_TDOptionChangedEvent(object sender, OneParamEventArg<bool> e)
        {
            for (int i = 0; i < this.DisplayControls.Count; i++)
            {
                // The loop always runs Trace1 to Trace16, whatever the model, so every
                // TraceController must answer for all sixteen traces.
                for (TraceEnum j = TraceEnum.Trace1; j <= TraceEnum.Trace16; j++)
                {
                    this.DisplayControls[i].TraceController[j].SubscribeToTDEventsIfNeedTo(e.Arg1);
                }
            }
        }

        private void SystemControl_RecallRequestedEventHandle(object sender, OneParamEventArg<ChannelEnum> e)
        {
            this.ResetDcLimitControllers();
        }

        private void SystemControl_DisplayFrequencyLabelEvent(object sender, OneParamEventArg<bool> e)
        {
            this.IsDisplayFrequencyLabel = e.Arg1;
        }


        public bool IsInInitialization
        {
            get { return isInInitializationPhase; }
            set { isInInitializationPhase = value; }
        }

        private void DisplayChannel_OnActive(object sender, EventArgs e)
        {
            ChannelEvent channelEvent = (ChannelEvent)e;
            // The setter of ActiveChanNum already calls SetActiveChannel on the plot, so a click
            // on the channel that is already active would otherwise raise OnActive again. Skipping
            // the equal id stops that loop and avoids a second commit.
            if (channelEvent.channelId != ActiveChanNum) // eliminate an extra event
            {
                try
                {
                    this.MTChannels.ActiveChannelNumber = channelEvent.channelId;
                }
                catch (VNAArgumentException ex)
                {
                    Console.WriteLine(ex.Message);
                }
                finally
                {
                    // Do the following if an event is canceled.
                    // In other words, when the table is the active.
                    // When the table is active state, an click on the
                    // plot should not affects the plot state.
                    if (this.MTChannels.ActiveChannelNumber != channelEvent.channelId)
                    {
                        this.DisplayChannels.ChannelCollection.SetActiveChannel(this.MTChannels.ActiveChannelNumber);
                    }
                    else
                    {
                        // The middle-tier doesn't hold the strict state like active channel.
                        // Only GUI stores the state that which channel is active.
                        // So MT object doesn't know when it should commits changes.
                        this.MTChannels.ActiveChannel.CurrentApplication.Commit();
                    }
                }
            }

            // This runs on every OnActive, including a repeated one for the same channel and a
            // refused change. Detached trace forms always follow the middle tier's active channel,
            // not the clicked one.
            TraceMenu.DetachedFormsSetActiveChannel(this.MTChannels.ActiveChannelNumber);
        }

        private void MTChannels_ActiveChannelChangeEvent(object sender, EventArgs e)
        {
            OneParamEventArg<ChannelEnum> oneParamEventArg =
                (OneParamEventArg<ChannelEnum>)e;

            // The setter updates ActiveDisplay and the plot. When the change came from the plot,
            // the id already matches, so OnActive does not call back into the middle tier.
            ActiveChanNum = oneParamEventArg.Arg1;
        }

        // A MiddleTier ChannelLayout changed event occured;
        // Get the event and pass along to the GUI ChannelLayout
        // object
        private void MTChannels_ChannelLayoutEvent(object sender,
                    EventArgs e)
        {
            OneParamEventArg<ChannelSubChannelLayoutEnum> oneParamEventArg =
                (OneParamEventArg<ChannelSubChannelLayoutEnum>)e;

            // The setter compares against the cached layout and the plot's layout, so an unchanged
            // layout from the middle tier does nothing.
            ChannelLayout = oneParamEventArg.Arg1;
        }

        /// <summary>
        /// This property is set by the unit upon loading from a file,
        /// and then it signals all DisplayControls that they have
        /// been updated.
        /// </summary>
        public IChannelCollection MTChannels
        {
            get { return mtChannels; }
            set { mtChannels = value; }
        }

        /// <summary>
        /// The channel repsonding to user action.
        /// This property check is for the case
        /// user clicks an "more-in-one" inactive channel.
        /// We don't want to make the same channel head contiue
        /// to go on.
        /// Hence SetActive function will check if we are clicking the
        /// same "more-in-one" channel or not.
        /// </summary>
        public ChannelEnum ActiveChanNum
        {
            get { return activeChanNum; }
            set
            {
                if (activeChanNum != value)
                {
                    activeChanNum = value;
                    // The enum value is used directly as a list index, so this needs Init to have
                    // built a DisplayControl up to that channel. ChanNil or a higher channel
                    // number throws here.
                    ActiveDisplay = displayControls[(int)value];
                }

                // To support more-in-one
                DisplayChannels.ChannelCollection.SetActiveChannel(value);
            }
        }

        /// <summary>
        /// The Channel Layout taken from the system.
        /// Either update is from the VNA File Load, or external
        /// update with Layout command.
        /// </summary>
        public ChannelSubChannelLayoutEnum ChannelLayout
        {
            get { return channelLayout; }
            set
            {
                try
                {
                    // The second test re-applies the layout when the plot control has drifted from
                    // the cached value, even if the requested layout equals the cached one.
                    if (channelLayout != value || this.displayChannels.ChannelLayout != channelLayout)
                    {
                        channelLayout = value;
                        this.DisplayChannels.ChannelLayout = value;

                        int newMaxDisplayChannel = this.MTChannels.NumOfDisplayChannels;

                        // Only the channels in the range [old count, new count) change
                        // subscription. For example, going from 4 to 9 visible channels subscribes
                        // indexes 4 to 8, and going back unsubscribes them again.
                        if (newMaxDisplayChannel > maxDisplayChannels)
                        {
                            // Turning On some channels
                            for (int iChannel = maxDisplayChannels; iChannel < newMaxDisplayChannel; iChannel++)
                            {
                                DisplayControls[iChannel].SubscribeEvents(true);
                            }
                        }
                        else if (newMaxDisplayChannel < maxDisplayChannels)
                        {
                            // Turning off some channels
                            for (int iChannel = newMaxDisplayChannel; iChannel < maxDisplayChannels; iChannel++)
                            {
                                DisplayControls[iChannel].SubscribeEvents(false);
                            }
                        }

                        // For the next
                        maxDisplayChannels = newMaxDisplayChannel;
                    }
                }
                catch (Exception ex)
                {
                    ELWrapper.WriteErrorToEventLog("Exception caught in setting ChannelLayout of DisplayController.", ex);
                }
            }
        }

        /// <summary>
        /// The last known Active DisplayControl to be touched
        /// </summary>
        public IDisplayControl ActiveDisplay
        {
            get { return activeChannelDisplay; }
            set { activeChannelDisplay = value; }
        }

        /// <summary>
        /// the VnaDisplayControl control containing the multiple plots
        /// </summary>
        public VnaDisplayControl DisplayChannels
        {
            get { return displayChannels; }
            set { displayChannels = value; }
        }

        /// <summary>
        /// Collection of Multiple channels
        /// </summary>
        public List<IDisplayControl> DisplayControls
        {
            get { return displayControls; }
            set { displayControls = value; }
        }

        /// <summary>
        /// Indexing into Display Controls
        /// </summary>
        public IDisplayControl this[ChannelEnum index]
        {
            // This cast has the same range rule as ActiveChanNum: the channel must be below Count.
            get { return displayControls[(int)index]; }
        }

        /// <summary>
        /// The number of channel Displays we have.
        /// </summary>
        public int Count
        {
            get { return DisplayControls.Count; }
        }

        public IEnumerator<IDisplayControl> GetEnumerator()
        {
            return DisplayControls.GetEnumerator();
        }

        /// <summary>
        /// Forwarder to the Channel "Max"  button 
        /// within the VnaDisplayControl
        /// </summary>
        public void ChannelMax()
        {
            DisplayChannels.ChannelMax();
        }

        /// <summary>
        /// Property that, when true sets all channels to not blank.
        /// False on all Blanks them.  Requests the DisplayControl
        /// implementation to return any combigraph images to
        /// drawn mode.;
        /// </summary>
        public bool BlankFrequency
        {
            get { return blankFrequency; }
            set
            {
                try
                {
                    blankFrequency = value;
                    // Only the first control carries the blank state. An empty DisplayControls
                    // list throws here, and the exception is logged and swallowed, leaving the
                    // field already updated.
                    var displayControl = DisplayControls[0];
                    displayControl.BlankFrequency = value;
                    foreach (DisplayControl dc in this.DisplayControls)
                    {
                        dc.UpdateChannelStatusForActiveTrace();
                        dc.UpdateIFBWLabel();
                    }
                }
                catch (Exception ex)
                {
                    ELWrapper.WriteErrorToEventLog("Exception caught in setting BlankFrequency of DisplayController.", ex);
                }
            }
        }

        public bool IsDisplayFrequencyLabel
        {
            get { return displayFrequencyLabel; }
            set
            {
                try
                {
                    displayFrequencyLabel = value;
                    // As with BlankFrequency, the field changes first, so a failure here still
                    // leaves the new value stored.
                    IDisplayControl displayControl =
            DisplayControls[0];

                    // Calling this property since only this is subscribed;

                    displayControl.DisplayFrequencyLabel = value;
                    foreach (DisplayControl dc in this.DisplayControls)
                    {
                        dc.UpdateChannelStatusForActiveTrace();
                        dc.UpdateIFBWLabel();
                    }
                }
                catch (Exception ex)
                {
                    ELWrapper.WriteErrorToEventLog("Exception caught in setting DisplayFrequencyLabel of DisplayController.", ex);
                }
            }
        }

        public ISystemControl SystemControl
        {
            get
            { return mtSystem; }
            set
            { mtSystem = value; }
        }

        #endregion
    }
}
