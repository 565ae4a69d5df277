/*
 * Translates status reports from the hardware layer into the middle tier's own events. The
 * constructor subscribes handlers to the typed display-info events of SysCtrl.HamClass. On real
 * hardware of the SI or KITTY_HAWK kind it also subscribes to the data filter's self-test,
 * calibration, channel and exit events. Each handler maps DSP status codes, display ids and values
 * onto middle-tier enums and argument types, then raises the matching private delegate, which
 * clients reach through the public event accessors. Some cases instead log, pass plain text
 * through SysCtrl.InformClientOfDisplayMessage, or write channel titles and firmware straight into
 * SysCtrl.ChannelCollection.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTier.Impl.HardwareAbstraction;
using AC_MiddleTier.Impl.ActionClass;
using RalleRa;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.Utilities.Terminator;
using static AC_MiddleTierPublic.MTEnum;
namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Holds one private delegate per outgoing notification. Every raise site tests its delegate
    /// for null first, so a notification that arrives with no subscriber is simply dropped. The
    /// class keeps no other state; everything else it reads comes from SysCtrl at the moment a
    /// report arrives.
    /// </summary>
    internal class ParseDisplayInfo : MTObjectsWithSystemControl
    {
      
        /// <summary>
        /// Subscriptions are made once, here. The only one this class ever removes is the data
        /// filter's exit event. Any exception while wiring is logged and swallowed, so the object
        /// is still built even if only some handlers were attached.
        /// </summary>
        public ParseDisplayInfo(SystemControl sysCtrl)
            :base(sysCtrl)
        {
            try
            {
                // The HamClass events are wired unconditionally, so they are active in simulation
                // mode and for every ValleNor value.
                sysCtrl.HamClass.DspInfoAsDouble += new EventHandler<DspDisplayInfoArgs<double>>(ParseDisplayInfo_DspInfoAsDouble);
                sysCtrl.HamClass.DspInfoAsFloat += new EventHandler<DspDisplayInfoArgs<float>>(ParseDisplayInfo_DspInfoAsFloat);
                sysCtrl.HamClass.DspInfoAsInteger += new EventHandler<DspDisplayInfoArgs<int>>(ParseDisplayInfo_DspInfoAsInteger);
                sysCtrl.HamClass.DspInfoAsObject += new EventHandler<DspDisplayInfoArgs<object>>(ParseDisplayInfo_DspInfoAsObject);
                sysCtrl.HamClass.DspLockErrorInfo += new EventHandler<DspDisplayInfoArgs<DspConst.LOCK_ERROR_INFO>>(ParseDisplayInfo_DspLockErrorInfo);
                sysCtrl.HamClass.DspAlcVerifyFailInfo += new EventHandler<DspDisplayInfoArgs<DspConst.ALC_VERIFY_FAIL_INFO>>(ParseDisplayInfo_DspAlcVerifyFailInfo);
                sysCtrl.HamClass.DspSelfTestInfo += new EventHandler<DspDisplayInfoArgs<DspConst.SELFTEST_INFO>>(ParseDisplayInfo_DspSelfTestInfo);
                sysCtrl.HamClass.DspFinalSelfTestInfo += new EventHandler<DspDisplayInfoArgs<object>>(ParseDisplayInfo_DspFinalSelfTestInfo);
                sysCtrl.HamClass.DspExtSrcInfo += new EventHandler<DspDisplayInfoArgs<DspExtSrcDisplayInfo>>(ParseDisplayInfo_DspExtSrcInfo);
                sysCtrl.HamClass.DspSweepTimeInfo += new EventHandler<DspDisplayInfoArgs<DspSweepTimeInfo>>(ParseDisplayInfo_DspSweepTimeInfo);

                // Data filter events are wired only on real hardware and only for SI or
                // KITTY_HAWK. In simulation mode, or for any other ValleNor value, only the
                // HamClass events above feed this object.
                if (SysCtrl.ValleNor == ValleNor.SI)
                {
                    if (!SysCtrl.IsSimulationMode)
                    {
                        // The explicit cast requires the SI data filter to be the KittyHawk
                        // interface type. Any other type throws InvalidCastException, which the
                        // catch below logs, leaving the HamClass subscriptions already made in
                        // place.
                        Mobius_USB_Interface_KittyHawk.DataFilter instance = (Mobius_USB_Interface_KittyHawk.DataFilter)(sysCtrl.HamClass.HamFactory.GetDifClass().GetDataFilter());
                        // The SI path gets no percent-complete, channel title, channel firmware or
                        // per-step calibration status events. Only IF gain completion reaches
                        // Instance_CalCompletedEvent.
                        instance.SelfTestInfoEvent += new EventHandler<SelfTestEventArgs>(DataFilter_SelfTestInfoEvent);
                        instance.SelfTestFinalResultEvent += new EventHandler<OneParamEventArg<bool>>(DataFilter_SelfTestFinalResultEvent);
                        instance.IFGainCalCompletedEvent += new EventHandler<OneParamEventArg<bool>>(Instance_CalCompletedEvent);
                        instance.ExitApplicationEvent += new EventHandler(Instance_ExitApplicationEvent);
                    }
                }
                else if (SysCtrl.ValleNor == ValleNor.KITTY_HAWK)
                {
                    if (!SysCtrl.IsSimulationMode)
                    {
                        // KITTY_HAWK uses the ONEPort data filter. Beyond self-test results, it
                        // also reports self-test progress, calibration progress, the active
                        // channel, and per-channel titles and firmware.
                        Mobius_USB_Interface_ONEPort.DataFilter instance = (Mobius_USB_Interface_ONEPort.DataFilter)(sysCtrl.HamClass.HamFactory.GetDifClass().GetDataFilter());
                        instance.SelfTestPercentCompleteEvent += new EventHandler<OneParamEventArg<float>>(DataFilter_SelfTestPercentCompleteEvent);
                        instance.SelfTestInfoEvent += new EventHandler<SelfTestEventArgs>(DataFilter_SelfTestInfoEvent);
						instance.SelfTestFinalResultEvent += new EventHandler<OneParamEventArg<bool>>(DataFilter_SelfTestFinalResultEvent);
						// IF and VCO calibration share one status handler and one completion
						// handler. Subscribers therefore cannot tell which of the two calibrations
						// a percentage or a result belongs to.
						instance.IFCalStatusEvent += new EventHandler<TwoParamEventArgs<CalStatus, int>>(Instance_CalStatusEvent);
						instance.IFGainCalCompletedEvent +=new EventHandler<OneParamEventArg<bool>>(Instance_CalCompletedEvent);
						instance.VCOCalStatusEvent += new EventHandler<TwoParamEventArgs<CalStatus, int>>(Instance_CalStatusEvent);
						instance.VCOCalCompletedEvent += new EventHandler<OneParamEventArg<bool>>(Instance_CalCompletedEvent);
                        instance.ActiveChannelChangeEvent += new EventHandler<OneParamEventArg<ChannelEnum>>(Instance_ActiveChannelChangeEvent);
                        instance.ChannelTitleEvent += new EventHandler<OneParamEventArg<List<string>>>(Instance_ChannelTitleEvent);
                        instance.ChannelFirmwareEvent += new EventHandler<OneParamEventArg<List<uint>>>(Instance_ChannelFirmwareEvent);
                        instance.ExitApplicationEvent += new EventHandler(Instance_ExitApplicationEvent);
                    }
                }
            }
            catch (Exception e)
            {
                // Logging is the only reaction to a wiring failure; the constructor still returns
                // normally and the caller gets no signal.
                MtELWrapper.WriteErrorToEventLog("Problem with creating ParseDisplayInfo", e);
            }
        }

		/// <summary>
		/// Runs when the data filter asks the application to exit. It first unhooks itself from the
		/// same filter type the constructor chose for the current ValleNor. Only then does it call
		/// SysCtrl.ExitApplication, so a repeated exit event from that filter does not reach this
		/// handler a second time.
		/// </summary>
		void Instance_ExitApplicationEvent(object sender, EventArgs e)
		{
			if (SysCtrl != null)
			{
                if (SysCtrl.ValleNor == ValleNor.SI)
                {
                    Mobius_USB_Interface_KittyHawk.DataFilter instance = (Mobius_USB_Interface_KittyHawk.DataFilter)(SysCtrl.HamClass.HamFactory.GetDifClass().GetDataFilter());
                    // Removing a freshly created delegate works because delegate equality compares
                    // target and method. It therefore matches the handler added in the
                    // constructor.
                    instance.ExitApplicationEvent -= new EventHandler(Instance_ExitApplicationEvent);
                }
                else if (SysCtrl.ValleNor == ValleNor.KITTY_HAWK)
                {
                    Mobius_USB_Interface_ONEPort.DataFilter instance = (Mobius_USB_Interface_ONEPort.DataFilter)(SysCtrl.HamClass.HamFactory.GetDifClass().GetDataFilter());
                    instance.ExitApplicationEvent -= new EventHandler(Instance_ExitApplicationEvent);
                }
				// Shutdown is requested for any ValleNor value once SysCtrl is non-null, even when
				// no filter was unhooked above.
				SysCtrl.ExitApplication();
			}
		}
		#region event caller
		#region event declaration




        #region Volume test info

        /// <summary>
        /// Backing delegates for the public events below. Null means no subscriber, and each raise
        /// site checks that before invoking.
        /// </summary>
        private EventHandler<OneParamEventArg<CalStatus>> m_CalStatusChangedEvent;
        private EventHandler<OneParamEventArg<CalStatus>> m_CalAbortEvent;
        private EventHandler<OneParamEventArg<CalStatus>> m_IFCalAbortEvent;
        private EventHandler<OneParamEventArg<CalStatus>> m_IFCalStatusChangedEvent;
        private EventHandler<OneParamEventArg<float>> m_CalPercentageChangeEvent;
        private EventHandler<OneParamEventArg<DspConst.LOCK_ERROR_INFO>> m_LockErrorChangeEvent;
        private EventHandler<TwoParamEventArgs<PowerMeterError, DisplayInfoType>> m_PowerMeterErrorEvent;
        private EventHandler<TwoParamEventArgs<FreqCounterError, DisplayInfoType>> m_FreqCounterErrorEvent;
        private EventHandler<OneParamEventArg<CalStatus>> m_FinalSelfTestStatusEvent;
        private EventHandler<OneParamEventArg<float>> m_PwrUpSelfTestPercentageChangeEvent;
        private EventHandler<SelfTestEventArgs> m_SelfTestInfoEvent;
        private EventHandler<AlcVerifyEventArgs> m_AlcVerifyInfoEvent;
        private EventHandler<OneParamEventArg<ALCPartialType>> m_AlcStepEvent;
        private EventHandler<TwoParamEventArgs<float, DisplayInfoType>> m_AlcMaxErrEvent;
        private EventHandler<TwoParamEventArgs<float, DisplayInfoType>> m_TenMHzCalMaxErrEvent;
        private EventHandler<TwoParamEventArgs<float, DisplayInfoType>> m_HundredMHzCalMaxErrEvent;
        private EventHandler<TwoParamEventArgs<float, DisplayInfoType>> m_FPCCalMaxErrEvent;
        private EventHandler<TwoParamEventArgs<float, DisplayInfoType>> m_LPCCalMaxErrEvent;
        private EventHandler<TwoParamEventArgs<ALCBandEnum, DisplayInfoType>> m_AlcPwrLvlBandErrEvent;
        /// <summary>
        /// Raised only for unsettled ALC power reports that arrive under the PROBLEM_MESSAGE
        /// display id.
        /// </summary>
        private EventHandler<DisplayInfoOneParamEventArgs<double>> m_UnsettledMeasurementFoundEvent;
        private EventHandler<TwoParamEventArgs<ALCWarningInfo, DisplayInfoType>> m_AlcRelatedEvent;
        private EventHandler<PortRelatedParamEventArgs<CalStatus>> m_FlatPowerCalGoodNotWInfoEvent;
        private EventHandler<PortRelatedParamEventArgs<CalStatus>> m_LinearPowerCalGoodNotWInfoEvent;
        private EventHandler<ExtSrcDispInfoEventArg> m_ExtSrcDisplayInfoEvent;
        private EventHandler<OneParamEventArg<CalStatus>> m_HardwareCalStatusEvent;
        /// <summary>
        /// Shared by several DSP statuses: the drift value and several ALC and power-cal warnings.
        /// Subscribers tell them apart by the DspStatusType carried in the argument.
        /// </summary>
        private EventHandler<DisplayInfoOneParamEventArgs<double>> m_DisplayInfoWithDoubleEvent;
        private EventHandler<OneParamEventArg<DisplayInfoType>> m_TriggerTooFastEvent;
        private EventHandler<OneParamEventArg<TenMHzReference>> m_TenMHzReferenceChangeEvent;
        private EventHandler<OneParamEventArg<HundredMHzReference>> m_HundredMHzReferenceChangeEvent;

        private EventHandler<SweepTimeDisplayInfoEventArg> m_SweepTimeInfoEvent;
        /// <summary>
        /// Non-generic and always raised with null arguments, so subscribers learn only that the
        /// active channel changed, not which channel it is.
        /// </summary>
        private EventHandler m_ActiveChannelChangeEvent;

        #endregion Volume test info


        /// <summary>
        /// Explicit add and remove accessors route subscriptions to the private delegate fields,
        /// which the handlers below invoke directly.
        /// </summary>
        public event EventHandler<OneParamEventArg<CalStatus>> CalStatusChangedEvent
        {
            add { this.m_CalStatusChangedEvent += value; }
            remove { this.m_CalStatusChangedEvent -= value; }
        }
        public event EventHandler<OneParamEventArg<CalStatus>> CalAbortEvent
        {
            add { this.m_CalAbortEvent += value; }
            remove { this.m_CalAbortEvent -= value; }
        }
        public event EventHandler<OneParamEventArg<CalStatus>> IFCalAbortEvent
        {
            add { this.m_IFCalAbortEvent += value; }
            remove { this.m_IFCalAbortEvent-= value; }
        }
        public event EventHandler<OneParamEventArg<CalStatus>> IFCalStatusChangedEvent
        {
            add { this.m_IFCalStatusChangedEvent += value; }
            remove { this.m_IFCalStatusChangedEvent -= value; }
        }
        public event EventHandler<OneParamEventArg<float>> CalPercentageChangeEvent
        {
            add { this.m_CalPercentageChangeEvent += value; }
            remove { this.m_CalPercentageChangeEvent -= value; }
        }
        public event EventHandler<OneParamEventArg<DspConst.LOCK_ERROR_INFO>> LockErrorChangeEvent
        {
            add { this.m_LockErrorChangeEvent += value; }
            remove { this.m_LockErrorChangeEvent -= value; }
        }
        public event EventHandler<TwoParamEventArgs<PowerMeterError, DisplayInfoType>> PowerMeterErrorEvent
        {
            add { this.m_PowerMeterErrorEvent += value; }
            remove { this.m_PowerMeterErrorEvent -= value; }
        }
        public event EventHandler<TwoParamEventArgs<FreqCounterError, DisplayInfoType>> FreqCounterErrorEvent
        {
            add { this.m_FreqCounterErrorEvent += value; }
            remove { this.m_FreqCounterErrorEvent -= value; }
        }
        public event EventHandler<OneParamEventArg<CalStatus>> FinalSelfTestStatusEvent
        {
            add { this.m_FinalSelfTestStatusEvent += value; }
            remove { this.m_FinalSelfTestStatusEvent -= value; }
        }
        public event EventHandler<OneParamEventArg<float>> PwrUpSelfTestPercentageChangeEvent
        {
            add { this.m_PwrUpSelfTestPercentageChangeEvent += value; }
            remove { this.m_PwrUpSelfTestPercentageChangeEvent -= value; }
        }
        public event EventHandler<SelfTestEventArgs> SelfTestInfoEvent
        {
            add { this.m_SelfTestInfoEvent += value; }
            remove { this.m_SelfTestInfoEvent -= value; }
        }
        public event EventHandler<AlcVerifyEventArgs> AlcVerifyInfoEvent
        {
            add { this.m_AlcVerifyInfoEvent += value; }
            remove { this.m_AlcVerifyInfoEvent -= value; }
        }
        public event EventHandler<OneParamEventArg<ALCPartialType>> AlcStepEvent
        {
            add { this.m_AlcStepEvent += value; }
            remove { this.m_AlcStepEvent -= value; }
        }
        public event EventHandler<TwoParamEventArgs<float, DisplayInfoType>> AlcMaxErrEvent
        {
            add { this.m_AlcMaxErrEvent += value; }
            remove { this.m_AlcMaxErrEvent -= value; }
        }
        public event EventHandler<TwoParamEventArgs<float, DisplayInfoType>> TenMHzCalMaxErrEvent
        {
            add { this.m_TenMHzCalMaxErrEvent += value; }
            remove { this.m_TenMHzCalMaxErrEvent -= value; }
        }
        public event EventHandler<TwoParamEventArgs<float, DisplayInfoType>> HundredMHzCalMaxErrEvent
        {
            add { this.m_HundredMHzCalMaxErrEvent += value; }
            remove { this.m_HundredMHzCalMaxErrEvent -= value; }
        }
        public event EventHandler<TwoParamEventArgs<float, DisplayInfoType>> FPCCalMaxErrEvent
        {
            add { this.m_FPCCalMaxErrEvent += value; }
            remove { this.m_FPCCalMaxErrEvent -= value; }
        }
        public event EventHandler<TwoParamEventArgs<ALCBandEnum, DisplayInfoType>> AlcPwrLvlBandErrEvent
        {
            add { this.m_AlcPwrLvlBandErrEvent += value; }
            remove { this.m_AlcPwrLvlBandErrEvent -= value; }
        }
        public event EventHandler<DisplayInfoOneParamEventArgs<double>> UnsettledMeasurementFoundEvent
        {
            add { this.m_UnsettledMeasurementFoundEvent += value; }
            remove { this.m_UnsettledMeasurementFoundEvent -= value; }
        }
        public event EventHandler<TwoParamEventArgs<ALCWarningInfo, DisplayInfoType>> AlcRelatedEvent
        {
            add { this.m_AlcRelatedEvent += value; }
            remove { this.m_AlcRelatedEvent -= value; }
        }
        public event EventHandler<PortRelatedParamEventArgs<CalStatus>> FlatPowerCalGoodNotWInfoEvent
        {
            add { this.m_FlatPowerCalGoodNotWInfoEvent += value; }
            remove { this.m_FlatPowerCalGoodNotWInfoEvent -= value; }
        }
        public event EventHandler<PortRelatedParamEventArgs<CalStatus>> LinearPowerCalGoodNotWInfoEvent
        {
            add { this.m_LinearPowerCalGoodNotWInfoEvent += value; }
            remove { this.m_LinearPowerCalGoodNotWInfoEvent -= value; }
        }
        public event EventHandler<ExtSrcDispInfoEventArg> ExtSrcDisplayInfoEvent
        {
            add { this.m_ExtSrcDisplayInfoEvent += value; }
            remove { this.m_ExtSrcDisplayInfoEvent -= value; }
        }


        /// <summary>
        /// Raised for FPGA problems reported by the DSP and through SendHardwareCalStatusEvent by
        /// other middle-tier code.
        /// </summary>
        public event EventHandler<OneParamEventArg<CalStatus>> HardwareCalStatusEvent
        {
            add { this.m_HardwareCalStatusEvent += value; }
            remove { this.m_HardwareCalStatusEvent -= value; }
        }
        public event EventHandler<DisplayInfoOneParamEventArgs<double>> DisplayInfoWithDoubleEvent
        {
            add { this.m_DisplayInfoWithDoubleEvent += value; }
            remove { this.m_DisplayInfoWithDoubleEvent -= value; }
        }
        public event EventHandler<TwoParamEventArgs<float, DisplayInfoType>> LPCCalMaxErrEvent
        {
            add { this.m_LPCCalMaxErrEvent += value; }
            remove { this.m_LPCCalMaxErrEvent -= value; }
        }
        public event EventHandler<OneParamEventArg<DisplayInfoType>> TriggerTooFastEvent
        {
            add { this.m_TriggerTooFastEvent += value; }
            remove { this.m_TriggerTooFastEvent -= value; }
        }
        public event EventHandler<OneParamEventArg<TenMHzReference>> TenMHzReferenceChangeEvent
        {
            add { this.m_TenMHzReferenceChangeEvent += value; }
            remove { this.m_TenMHzReferenceChangeEvent -= value; }
        }

        public event EventHandler<OneParamEventArg<HundredMHzReference>> HundredMHzReferenceChangeEvent
        {
            add { this.m_HundredMHzReferenceChangeEvent += value; }
            remove { this.m_HundredMHzReferenceChangeEvent -= value; }
        }
        public event EventHandler<SweepTimeDisplayInfoEventArg> SweepTimeInfoEvent
        {
            add { this.m_SweepTimeInfoEvent += value; }
            remove { this.m_SweepTimeInfoEvent -= value; }
        }
        public event EventHandler ActiveChannelChangeEvent
        {
            add { this.m_ActiveChannelChangeEvent += value; }
            remove { this.m_ActiveChannelChangeEvent -= value; }
        }
        #endregion
        /// <summary>
        /// Forwards a channel change only when the channel named by the filter already equals the
        /// collection's active channel; a report about any other channel is ignored.
        /// </summary>
        void Instance_ActiveChannelChangeEvent(object sender, OneParamEventArg<ChannelEnum> e)
        {
            if (m_ActiveChannelChangeEvent != null)
            {
                if (SysCtrl.ChannelCollection.ActiveChannelNumber == e.Arg1)
                    m_ActiveChannelChangeEvent(this, null);
            }
        }

        /// <summary>
        /// Applies a list of titles from the filter to SysCtrl.ChannelCollection, indexed by the
        /// numeric value of each ChannelEnum from Channel_1 up to the list count. An empty title
        /// hides its channel and turns title mode off. A non-empty title shows the channel, turns
        /// title mode on, can raise the display count and can preset the channel.
        /// </summary>
        void Instance_ChannelTitleEvent(object sender, OneParamEventArg<List<string>> e)
        {
            // only for ONEPort
            List<string> title = e.Arg1;
            // The list length, cast to ChannelEnum, is the exclusive upper bound of the loop
            // below.
            ChannelEnum maxNumChannel = (ChannelEnum)title.Count;
            ChannelEnum activeChanNum = SysCtrl.ChannelCollection.ActiveChannelNumber;
            // An empty title for the active channel marks the report as a first one. The list must
            // contain an entry at the active channel's number, or List indexing throws.
            bool isFirstTime = (title[(int)SysCtrl.ChannelCollection.ActiveChannelNumber] == "");
            for (ChannelEnum i = ChannelEnum.Channel_1; i < maxNumChannel; i++)
            {
                // The old title is kept so the preset rule below can compare it with the new one.
                string originalTitle = SysCtrl.ChannelCollection[i].ChannelTitle;

                SysCtrl.ChannelCollection[i].ChannelTitle = title[(int)i];
                // Empty title: the channel is hidden, even if it was shown before.
                if (title[(int)i] == "")
                {
                    SysCtrl.ChannelCollection[i].ChannelTitleMode = false;
                    ((Channel)SysCtrl.ChannelCollection[i]).IsDisplay = false;
                   
                }
                else
                {
                    SysCtrl.ChannelCollection[i].ChannelTitleMode = true;
                    // When a titled channel lies at or beyond the current display count, the count
                    // jumps to the whole list length, not just this index plus one. Example:
                    // display count 2, list of 4 titles, non-empty title at index 2, so the count
                    // becomes 4.
                    if ((int)i >= SysCtrl.ChannelCollection.NumOfDisplayChannels)
                        SysCtrl.ChannelCollection.NumOfDisplayChannels = (int)maxNumChannel;
                    ((Channel)SysCtrl.ChannelCollection[i]).IsDisplay = true;

                    // On a first report the first titled channel in loop order replaces the active
                    // one. The active channel's own title is empty in that case, so it never
                    // matches i here. Once activeChanNum has moved, the first condition is false
                    // for all later channels, so only one replacement happens.
                    if (isFirstTime)
                    {
                        if (activeChanNum == SysCtrl.ChannelCollection.ActiveChannelNumber && i != activeChanNum)
                            activeChanNum = i;
                    }


                                        // A channel is preset when it had no title before, or when
                                        // its old title was its own index as text and
                                        // initialization is over. Example: index 3 titled "3" that
                                        // receives a new title after startup is preset; during
                                        // initialization it is left as is.
                                        if (originalTitle == "" || (originalTitle == ((int)i).ToString() && !SysCtrl.InitializationPhase))
                    {
                        SysCtrl.PresetChannel(i);
                    }
                }
            }

            // The new active channel is applied only after the loop, so every comparison inside
            // the loop saw the original active number. If every title is empty, the same value is
            // written back.
            if (isFirstTime)
                SysCtrl.ChannelCollection.ActiveChannelNumber = activeChanNum;
        }

        /// <summary>
        /// Copies firmware versions onto channels by index, bounded by the list length. Channels
        /// beyond the end of the list keep their previous value.
        /// </summary>
        void Instance_ChannelFirmwareEvent(object sender, OneParamEventArg<List<uint>> e)
        {
            List<uint> firmware = e.Arg1;
            for (ChannelEnum i = ChannelEnum.Channel_1; i < (ChannelEnum)firmware.Count; i++)
                SysCtrl.ChannelCollection[i].DeviceFirmwareVersion = firmware[(int)i];

        }

		/// <summary>
		/// Only the integer progress in Arg2 is forwarded, converted to float; the CalStatus in
		/// Arg1 is not read. This serves both IF and VCO calibration status.
		/// </summary>
		void Instance_CalStatusEvent(object sender, TwoParamEventArgs<CalStatus, int> e)
		{
			if (m_CalPercentageChangeEvent != null)
				m_CalPercentageChangeEvent(this, new OneParamEventArg<float>(e.Arg2));
		}

		/// <summary>
		/// Maps the completion flag to Good or Fail for CalStatusChangedEvent. It is shared by IF
		/// gain completion and VCO completion.
		/// </summary>
		void Instance_CalCompletedEvent(object sender, OneParamEventArg<bool> e)
		{
			CalStatus status = e.Arg1 ? CalStatus.Good : CalStatus.Fail;
			if (m_CalStatusChangedEvent != null)
				m_CalStatusChangedEvent(this, new OneParamEventArg<CalStatus>(status));
		}

        /// <summary>
        /// Subscribers are raised even when the sub-status is not SWEEP_TIME, in which case the
        /// argument is null and they must handle that.
        /// </summary>
        void ParseDisplayInfo_DspSweepTimeInfo(object sender, DspDisplayInfoArgs<DspSweepTimeInfo> e)
        {
            SweepTimeDisplayInfoEventArg arg = null;
            DspSweepTimeInfo info = e.m_Value;
            if (info.subStatus == DspConst.SUB_STATUS_TYPE.SWEEP_TIME)
            {
                bool timeTooShort = false;
                // Only an intVal[0] of exactly 1 marks the sweep time as too short; 0, 2 or any
                // other value leaves it false.
                if (info.generalInfo.intVal[0] == 1)
                    timeTooShort = true;
                // The channel number passes through int before becoming ChannelEnum, which keeps
                // its numeric value. floatVal[0] goes in as the third argument.
                arg = new SweepTimeDisplayInfoEventArg((ChannelEnum)(int)info.channelNum, timeTooShort, info.generalInfo.floatVal[0]);
            }

            if (m_SweepTimeInfoEvent != null)
                m_SweepTimeInfoEvent(this, arg);
        }
		#region test info processing
        /// <summary>
        /// Maps the filter's boolean final result to Good or Fail. It feeds
        /// FinalSelfTestStatusEvent, the same event the DSP final self-test path raises.
        /// </summary>
        void DataFilter_SelfTestFinalResultEvent(object sender, OneParamEventArg<bool> e)
		{
            CalStatus status = CalStatus.Good;
			if (e.Arg1)
				status = CalStatus.Good;
			else
				status = CalStatus.Fail;

			if (m_FinalSelfTestStatusEvent != null)
				m_FinalSelfTestStatusEvent(this, new OneParamEventArg<CalStatus>(status));
		}

        /// <summary>
        /// The MKS conversion is done only when there is a subscriber to receive it.
        /// </summary>
        void DataFilter_SelfTestInfoEvent(object sender, SelfTestEventArgs e)
        {

            if (m_SelfTestInfoEvent != null)
                m_SelfTestInfoEvent(this, SelfTestInfoToMSKUnit(e));
        }

        /// <summary>
        /// Passes the filter's argument object on as the event argument to power-up self-test
        /// progress subscribers.
        /// </summary>
        void DataFilter_SelfTestPercentCompleteEvent(object sender, OneParamEventArg<float> e)
        {
            if (m_PwrUpSelfTestPercentageChangeEvent != null)
                m_PwrUpSelfTestPercentageChangeEvent(this, e);
        }

        /// <summary>
        /// Builds a new SelfTestEventArgs whose measured value and both limits go through
        /// UnitConversion.ConvertToMKSUnit. TstValue2 to TstValue4 and all other fields pass
        /// through unchanged.
        /// </summary>
        private SelfTestEventArgs SelfTestInfoToMSKUnit(SelfTestEventArgs args)
        {
            // The terminator type comes from a per-ValleNor table indexed by the numeric value of
            // the test name. Each table must therefore have an entry for every SelfTestNameEnum
            // value that can arrive, or indexing throws.
            TerminatorType type = TerminatorType.None;
            if (SysCtrl.ValleNor == ValleNor.SI)
                type = DiagnosticConstants.SelfTestTerminatorKittyHawk[(int)args.TestName];
            else if (SysCtrl.ValleNor == ValleNor.KITTY_HAWK)
                type = DiagnosticConstants.SelfTestTerminatorONEPort[(int)args.TestName];
            else if (SysCtrl.ValleNor == ValleNor.KRAKATOA)
                type = DiagnosticConstants.SelfTestTerminatorKrakatoa[(int)args.TestName];
            else
                type = DiagnosticConstants.SelfTestTerminator[(int)args.TestName];
            TerminatorPrefix pre;
            // One prefix is chosen per terminator type and used for all three conversions: Milli
            // for WattsPwr, Pure for dBmPwr, Mega for any other type.
            switch (type)
            {
                case TerminatorType.WattsPwr: pre = TerminatorPrefix.Milli; break;
                case TerminatorType.dBmPwr: pre = TerminatorPrefix.Pure; break;
                default: pre = TerminatorPrefix.Mega; break;
            }
            double tstValue = UnitConversion.ConvertToMKSUnit(args.TstValue, type, pre);
            double newValueTested = UnitConversion.ConvertToMKSUnit(args.MaximumValueTestedAgainst, type, pre);
            double newMinValueTested = UnitConversion.ConvertToMKSUnit(args.MinimumValueTestedAgainst, type, pre);

            // The converted maximum limit is passed before the converted minimum.
            return new SelfTestEventArgs(args.HardwareModule, args.TestName, args.TestResult, tstValue, args.TstValue2, args.TstValue3, args.TstValue4, newValueTested, newMinValueTested);
        }
        
        /// <summary>
        /// One-to-one mapping of the eight external-source DSP statuses. Any other status falls
        /// back to EXTSRC_FTLOCKFAIL, so an unrelated status reads as a fast-trigger lock failure.
        /// </summary>
        private ExtSrcInfoEnum GetExtSrcInfoEnum(DspConst.STATUS_TYPE status)
        {
            ExtSrcInfoEnum retVal = ExtSrcInfoEnum.EXTSRC_FTLOCKFAIL;
            switch (status)
            {
                case DspConst.STATUS_TYPE.EXTSRC_FTLOCKFAIL: retVal = ExtSrcInfoEnum.EXTSRC_FTLOCKFAIL; break;
                case DspConst.STATUS_TYPE.EXTSRC_FTNORESPONSE: retVal = ExtSrcInfoEnum.EXTSRC_FTNORESPONSE; break;
                case DspConst.STATUS_TYPE.EXTSRC_OVER_RANGE: retVal = ExtSrcInfoEnum.EXTSRC_OVER_RANGE; break;
                case DspConst.STATUS_TYPE.EXTSRC_UNDER_RANGE: retVal = ExtSrcInfoEnum.EXTSRC_UNDER_RANGE; break;
                case DspConst.STATUS_TYPE.EXTSRC_BAD_FREQ: retVal = ExtSrcInfoEnum.EXTSRC_BAD_FREQ; break;
                case DspConst.STATUS_TYPE.EXTSRC_INTLOCKFAIL: retVal = ExtSrcInfoEnum.EXTSRC_INTLOCKFAIL; break;
                case DspConst.STATUS_TYPE.EXTSRC_MEASLPCERR: retVal = ExtSrcInfoEnum.EXTSRC_MEASLPCERR; break;
                case DspConst.STATUS_TYPE.EXTSRC_MEASFPCERR: retVal = ExtSrcInfoEnum.EXTSRC_MEASFPCERR; break;
            }

            return retVal;
        }


        /// <summary>
        /// Builds the external-source argument. The message type comes from the DSP display id
        /// through ActionHelper, and the info kind from the status mapping above.
        /// </summary>
        private void ParseDisplayInfo_DspExtSrcInfo(object sender, DspDisplayInfoArgs<DspExtSrcDisplayInfo> e)
        {
            // convert from DSP enum to MT enum
            DisplayInfoType msgType = DisplayInfoType.UNKNOWN;
            msgType = ActionHelper.GetMTDisplayInfo(e.m_Id);

            ExtSrcInfoEnum exSrcInfo = GetExtSrcInfoEnum(e.m_Status);

            DspExtSrcDisplayInfo info = e.m_Value;
            ExtSrcEnum extSrcNum = ActionHelper.GetMTExtSrcEnum(e.m_Value.srcNum);
            ExtSrcDispInfoEventArg args = null;
            // Only the lock-error sub-status carries doubleVal[0] as an extra value; every other
            // sub-status uses the shorter constructor without it.
            if (info.subStatus == DspConst.SUB_STATUS_TYPE.LOCK_ERROR_TYPE)
            {
                args = new ExtSrcDispInfoEventArg(
                    ActionHelper.GetMTExtSrcEnum(info.srcNum),
                    (ChannelEnum)((int)info.channelNum), exSrcInfo,
                    (double)info.generalInfo.doubleVal[0], msgType);
            }
            else
            {
                args = new ExtSrcDispInfoEventArg(
                    ActionHelper.GetMTExtSrcEnum(info.srcNum),
                    (ChannelEnum)((int)info.channelNum), exSrcInfo, msgType);

            }

            if (m_ExtSrcDisplayInfoEvent != null)
                m_ExtSrcDisplayInfoEvent(this, args);
        }

        /// <summary>
        /// Maps DSP ALC steps to INITIALIZE or BAND1 to BAND3. An unknown step yields INITIALIZE.
        /// </summary>
        private ALCPartialType ConvertDSPAlcStepToMTAlcStep(DspConst.ALC_STEP_TYPE step)
        {
            ALCPartialType mtAlcStep = ALCPartialType.INITIALIZE;
            switch (step)
            {
                case DspConst.ALC_STEP_TYPE.INITIALIZE_ALC: mtAlcStep = ALCPartialType.INITIALIZE; break;
                case DspConst.ALC_STEP_TYPE.BAND1: mtAlcStep = ALCPartialType.BAND1; break;
                case DspConst.ALC_STEP_TYPE.BAND2: mtAlcStep = ALCPartialType.BAND2; break;
                case DspConst.ALC_STEP_TYPE.BAND3: mtAlcStep = ALCPartialType.BAND3; break;
                default: break;
            }
            return mtAlcStep;
        }

        /// <summary>
        /// Converts the DSP hardware module type used in self-test reports.
        /// </summary>
        private HardwareModuleTypeEnum ConvertDSPModuleTypeToMTModuleType(DspConst.HARDWARE_MODULE_TYPE type)
        {
            HardwareModuleTypeEnum mtEnum = HardwareModuleTypeEnum.IF_BOARD;

            // For SI and KITTY_HAWK every module is reported as RECEIVER whatever the DSP type
            // says.
            if (SysCtrl.ValleNor == ValleNor.SI ||
				SysCtrl.ValleNor == ValleNor.KITTY_HAWK)
            {
                mtEnum = HardwareModuleTypeEnum.RECEIVER;
                return mtEnum;
            }

            // For other ValleNor values the four known boards map by name, and any other type
            // becomes IF_BOARD.
            switch (type)
            {
                case DspConst.HARDWARE_MODULE_TYPE.IF_BOARD: mtEnum = HardwareModuleTypeEnum.IF_BOARD; break;
                case DspConst.HARDWARE_MODULE_TYPE.MOTHER_BOARD: mtEnum = HardwareModuleTypeEnum.MOTHER_BOARD; break;
                case DspConst.HARDWARE_MODULE_TYPE.RF_BOARD: mtEnum = HardwareModuleTypeEnum.RF_BOARD; break;
                case DspConst.HARDWARE_MODULE_TYPE.CPU_BOARD: mtEnum = HardwareModuleTypeEnum.CPU_BOARD; break;
                default: mtEnum = HardwareModuleTypeEnum.IF_BOARD; break;
            }
            return mtEnum;
        }

        #region cal events processing

        /// <summary>
        /// Derives the final self-test status from the DSP status alone; e.m_Value is not read. Any
        /// status other than FCT_SELFTEST_PASS or FCT_SELFTEST_FAIL reports Good.
        /// </summary>
        private void ParseDisplayInfo_DspFinalSelfTestInfo(object sender, DspDisplayInfoArgs<object> e)
        {
            CalStatus status = CalStatus.Good;
            DspConst.STATUS_TYPE dspStatus = e.m_Status;
            switch (dspStatus)
            {
                case DspConst.STATUS_TYPE.FCT_SELFTEST_PASS: status = CalStatus.Good; break;
                case DspConst.STATUS_TYPE.FCT_SELFTEST_FAIL: status = CalStatus.Fail; break;
                default: break;
            }

            if (m_FinalSelfTestStatusEvent != null)
                m_FinalSelfTestStatusEvent(this, new OneParamEventArg<CalStatus>(status));
        }

        /// <summary>
        /// A status of SELF_TEST marks the test as failed, and any other status reports Good.
        /// Unlike the data filter path, values and limits are forwarded as received, without MKS
        /// conversion. test_name is cast straight to SelfTestNameEnum.
        /// </summary>
        private void ParseDisplayInfo_DspSelfTestInfo(object sender, DspDisplayInfoArgs<DspConst.SELFTEST_INFO> e)
        {
            DspConst.SELFTEST_INFO tstInfo = e.m_Value; ;
            CalStatus stat = CalStatus.Good;
            if (e.m_Status == DspConst.STATUS_TYPE.SELF_TEST)
                stat = CalStatus.Fail;

            if (m_SelfTestInfoEvent != null)
                m_SelfTestInfoEvent(this, new SelfTestEventArgs(ConvertDSPModuleTypeToMTModuleType(tstInfo.hw_type), (SelfTestNameEnum)tstInfo.test_name,
                    stat, tstInfo.selftest_val, tstInfo.selftest_val2, tstInfo.selftest_val3, tstInfo.selftest_val4, tstInfo.max_high, tstInfo.max_low));
        }
       
        /// <summary>
        /// Forwards measured power, expected power and verify frequency from the DSP structure
        /// unchanged.
        /// </summary>
        private void ParseDisplayInfo_DspAlcVerifyFailInfo(object sender, DspDisplayInfoArgs<DspConst.ALC_VERIFY_FAIL_INFO> e)
        {
            if (m_AlcVerifyInfoEvent != null)
                m_AlcVerifyInfoEvent(this, new AlcVerifyEventArgs(e.m_Value.meas_pwr, e.m_Value.expect_pwr, e.m_Value.verify_freq));
        }

        /// <summary>
        /// Passes the DSP lock-error structure through as is.
        /// </summary>
        private void ParseDisplayInfo_DspLockErrorInfo(object sender, DspDisplayInfoArgs<DspConst.LOCK_ERROR_INFO> e)
        {
            if (m_LockErrorChangeEvent != null)
                m_LockErrorChangeEvent(this, new OneParamEventArg<DspConst.LOCK_ERROR_INFO>(e.m_Value));
        }


        #endregion

        #region send events


        //Sending notification
        internal void SendCalStatusEvent(CalStatus calStatus)
        {
            // Lets other middle-tier code raise CalStatusChangedEvent with any status, through the
            // same delegate the DSP and data filter handlers use.
            if (m_CalStatusChangedEvent != null)
                m_CalStatusChangedEvent(this, new OneParamEventArg<CalStatus>(calStatus));
        }

        internal void SendHardwareCalStatusEvent(CalStatus calStatus)
        {
            // Lets other middle-tier code raise HardwareCalStatusEvent, the same delegate the FPGA
            // status cases use.
            if (m_HardwareCalStatusEvent != null)
                m_HardwareCalStatusEvent(this, new OneParamEventArg<CalStatus>(calStatus));
        }

        #endregion
        #endregion
        #endregion
        #region dsp callback functions
   
        /// <summary>
        /// Dispatches object-valued DSP reports by display id, then by status; the object value is
        /// never read. Display ids other than STATUS, ERROR_INFO and ERROR_INFO_NO_SUPPRESS are
        /// ignored.
        /// </summary>
        private void ParseDisplayInfo_DspInfoAsObject(object sender, DspDisplayInfoArgs<object> e)
        {
            DspConst.DIF_INFO_DISPLAY_ID id = e.m_Id;
            switch (id)
            {
                case DspConst.DIF_INFO_DISPLAY_ID.STATUS:
                    switch (e.m_Status)
                    {
                        // These progress statuses are accepted here without raising anything. The
                        // float handler is where CAL_IN_PROGRESS and SELF_CAL_IN_PROGRESS
                        // percentages are forwarded.
                        case DspConst.STATUS_TYPE.SELF_CAL_IN_PROGRESS: break;
                        case DspConst.STATUS_TYPE.CAL_IN_PROGRESS: break;
                        case DspConst.STATUS_TYPE.ZIFACTORYTEST: break;
                        case DspConst.STATUS_TYPE.ALCCALINPROGRESS: break;
                            // start self test gives cal in progress
                        case DspConst.STATUS_TYPE.CAL_GOOD:
                            if (m_CalStatusChangedEvent != null)
                                m_CalStatusChangedEvent(this, new OneParamEventArg<CalStatus>(CalStatus.Good));
                            break;
                        // CAL_FAIL and ADCLIPHARDWARE share the abort path, so subscribers to
                        // CalAbortEvent cannot tell them apart.
                        case DspConst.STATUS_TYPE.CAL_FAIL:
                        case DspConst.STATUS_TYPE.ADCLIPHARDWARE:
                            if (m_CalAbortEvent != null)
                                m_CalAbortEvent(this, new OneParamEventArg<CalStatus>(CalStatus.Good));
                            break;
                        // IF calibration success and failure use separate delegates:
                        // IFCalStatusChangedEvent and IFCalAbortEvent.
                        case DspConst.STATUS_TYPE.IFCALGOOD:
                            if (m_IFCalStatusChangedEvent != null)
                                this.m_IFCalStatusChangedEvent(this, new OneParamEventArg<CalStatus>(CalStatus.Good));
                            break;
						case DspConst.STATUS_TYPE.IFCALFAIL:
							if (m_IFCalAbortEvent != null)
								this.m_IFCalAbortEvent(this, new OneParamEventArg<CalStatus>(CalStatus.Good));
							break;
                        // FPGA problems go to HardwareCalStatusEvent, with UnsupportedFpga or
                        // BadFpga as the status.
                        case DspConst.STATUS_TYPE.UNSUPPORTED_FPGA:
                             if (m_HardwareCalStatusEvent != null)
								 m_HardwareCalStatusEvent(this, new OneParamEventArg<CalStatus>(CalStatus.UnsupportedFpga));
							break;
						case DspConst.STATUS_TYPE.BAD_FPGA:
							if (m_HardwareCalStatusEvent != null)
								m_HardwareCalStatusEvent(this, new OneParamEventArg<CalStatus>(CalStatus.BadFpga));
							break;
                        default: break;
                    }
                    break;

                // Every typed event raised for ERROR_INFO uses HIGH_PRIORITY.
                case DspConst.DIF_INFO_DISPLAY_ID.ERROR_INFO:
                    switch (e.m_Status)
                    {
                        case DspConst.STATUS_TYPE.POWER_METER_CHANGE_PARAM_ERROR:
                            if (m_PowerMeterErrorEvent != null)
                                m_PowerMeterErrorEvent(this, new TwoParamEventArgs<PowerMeterError,DisplayInfoType>(PowerMeterError.UnableChangeParameter, DisplayInfoType.HIGH_PRIORITY));
                            break;
							
                        // An uncalibrated source power status is reported through
                        // TriggerTooFastEvent.
                        case DspConst.STATUS_TYPE.SRC_PWR_UNCALIBRATED:
                            if (m_TriggerTooFastEvent != null)
                                m_TriggerTooFastEvent(this, new OneParamEventArg<DisplayInfoType>(DisplayInfoType.HIGH_PRIORITY));
                            break;
                        case DspConst.STATUS_TYPE.ALCWRONGPATH:
                            if (m_AlcRelatedEvent != null)
                                m_AlcRelatedEvent(this, new TwoParamEventArgs<ALCWarningInfo,DisplayInfoType>(ALCWarningInfo.NoRFPath, DisplayInfoType.HIGH_PRIORITY));
                            break;
                        // UIUPDATE only writes a fixed text to the event log; no event is raised.
                        case DspConst.STATUS_TYPE.UIUPDATE:
                            MtELWrapper.WriteErrorToEventLog("PC sends Start sweep Ch17 to DSP.");
                            break;
                        // The switch message is shown only when the external ports test set is
                        // configured on; otherwise the status is dropped.
                        case DspConst.STATUS_TYPE.BAD_CHANNEL_SWITCH_RETURN:
                            if (SysCtrl.Configuration.IsExternalPortsTestSetOn)
                                SysCtrl.InformClientOfDisplayMessage("Problem when setting switch for Ext. Test Port.", DisplayInfoType.HIGH_PRIORITY);
                            break;
                        default: break;
                    }
                    break;
                   
                // ERROR_INFO_NO_SUPPRESS cases use NORMAL_PRIORITY, plain text, or a service log
                // entry for flash overflow.
                case DspConst.DIF_INFO_DISPLAY_ID.ERROR_INFO_NO_SUPPRESS:
                    switch (e.m_Status)
                    {
						case DspConst.STATUS_TYPE.FLASH_OVERFLOW:
							MtELWrapper.WriteErrorToServiceLog("Flash memory segment overflow");
							break;
                        case DspConst.STATUS_TYPE.POWER_METER_INIT_ERROR:
                            if (m_PowerMeterErrorEvent != null)
                                m_PowerMeterErrorEvent(this, new TwoParamEventArgs<PowerMeterError,DisplayInfoType>(PowerMeterError.NoResponse, DisplayInfoType.NORMAL_PRIORITY));
                            break;
                        case DspConst.STATUS_TYPE.COUNTER_INIT_ERROR:
                            if (m_FreqCounterErrorEvent != null)
                                m_FreqCounterErrorEvent(this, new TwoParamEventArgs<FreqCounterError,DisplayInfoType>(FreqCounterError.NoResponse, DisplayInfoType.NORMAL_PRIORITY));
                            break;
                        // Self-cal failure reuses CalStatusChangedEvent with Fail, the same event
                        // that carries calibration success.
                        case DspConst.STATUS_TYPE.SELF_CAL_FAIL:
                            if (m_CalStatusChangedEvent != null)
                                m_CalStatusChangedEvent(this, new OneParamEventArg<CalStatus>(CalStatus.Fail));
                            break;
                        // IFDETECTORDETECT_COMPLETE raises IFCalStatusChangedEvent with Fail.
                        case DspConst.STATUS_TYPE.IFDETECTORDETECT_COMPLETE:
                            if (m_IFCalStatusChangedEvent != null)
                                this.m_IFCalStatusChangedEvent(this, new OneParamEventArg<CalStatus>(CalStatus.Fail));
                            break;
                        // These external-source and test-set problems skip the typed events and
                        // reach the client as plain text.
                        case DspConst.STATUS_TYPE.EXTSRC_FT_TRIG_NOT_LOCK:
                            SysCtrl.InformClientOfDisplayMessage("Ext. Src Fast Trigger Mode Not Locked.", DisplayInfoType.NORMAL_PRIORITY);
                            break;
                        case DspConst.STATUS_TYPE.EXTSRC_FT_TRIG_NO_RESPONSE:
                            SysCtrl.InformClientOfDisplayMessage("Ext. Src Fast Trigger Mode No Response Error.", DisplayInfoType.NORMAL_PRIORITY);
                            break;
                        case DspConst.STATUS_TYPE.CHANNELTITLE_ERROR:
                            SysCtrl.InformClientOfDisplayMessage("No response from external test set.", DisplayInfoType.NORMAL_PRIORITY);
                            break;
                        default: break;
                    }
                    break;
                default: return;

            }

        }

        /// <summary>
        /// Integer-valued reports are dispatched on status alone. The display id is not checked
        /// here, unlike in the object, float and double handlers.
        /// </summary>
        private void ParseDisplayInfo_DspInfoAsInteger(object sender, DspDisplayInfoArgs<int> e)
        {
            DspConst.STATUS_TYPE status = e.m_Status;
            switch (status)
            {
                case DspConst.STATUS_TYPE.ALCSTEPINFO:
                    if (m_AlcStepEvent != null)
                        m_AlcStepEvent(this, new OneParamEventArg<ALCPartialType>(ConvertDSPAlcStepToMTAlcStep((DspConst.ALC_STEP_TYPE)e.m_Value)));
                    break;
                case DspConst.STATUS_TYPE.ALCBANDERROR:
                    if (m_AlcPwrLvlBandErrEvent != null)
                        m_AlcPwrLvlBandErrEvent(this, new TwoParamEventArgs<ALCBandEnum,DisplayInfoType>((ALCBandEnum)e.m_Value, DisplayInfoType.NORMAL_PRIORITY));
                    break;
                case DspConst.STATUS_TYPE.PWRLPCWRONGUNIT:
                    // Amplitude and frequency linear-power tables both raise the same Bad status,
                    // with the channel number and with the integer value as the port number; the
                    // table kind is not passed on. Other sub-statuses raise nothing.
                    if ((e.m_SubStatus == DspConst.SUB_STATUS_TYPE.LPC_TABLE) && (e.m_SubStatus2 == (uint)LPCTableType.Amplitude))
                        if (m_LinearPowerCalGoodNotWInfoEvent != null)
                            m_LinearPowerCalGoodNotWInfoEvent(this, new PortRelatedParamEventArgs<CalStatus>(CalStatus.Bad, (ChannelEnum)e.channelNum, ApplicationEnum.PowerCal, (PortNumberEnum)e.m_Value));
                   
                    if ((e.m_SubStatus == DspConst.SUB_STATUS_TYPE.LPC_TABLE) && (e.m_SubStatus2 == (uint)LPCTableType.Frequency))
                        if (m_LinearPowerCalGoodNotWInfoEvent != null)
                            m_LinearPowerCalGoodNotWInfoEvent(this, new PortRelatedParamEventArgs<CalStatus>(CalStatus.Bad, (ChannelEnum)e.channelNum, ApplicationEnum.PowerCal, (PortNumberEnum)e.m_Value));
                    break;

                case DspConst.STATUS_TYPE.PWRFPCWRONGUNIT:
                    // Same pattern for flat-power tables: either table kind raises a Bad status
                    // with channel and port. Any other sub-status is dropped.
                    if ((e.m_SubStatus == DspConst.SUB_STATUS_TYPE.FPC_TABLE) && (e.m_SubStatus2 == (uint)FPCTableType.Amplitude))
                        if (m_FlatPowerCalGoodNotWInfoEvent != null)
                            m_FlatPowerCalGoodNotWInfoEvent(this, new PortRelatedParamEventArgs<CalStatus>(CalStatus.Bad, (ChannelEnum)e.channelNum, ApplicationEnum.PowerCal, (PortNumberEnum)e.m_Value));
                   
                    if ((e.m_SubStatus == DspConst.SUB_STATUS_TYPE.FPC_TABLE) && (e.m_SubStatus2 == (uint)FPCTableType.Frequency))
                        if (m_FlatPowerCalGoodNotWInfoEvent != null)
                            m_FlatPowerCalGoodNotWInfoEvent(this, new PortRelatedParamEventArgs<CalStatus>(CalStatus.Bad, (ChannelEnum)e.channelNum, ApplicationEnum.PowerCal, (PortNumberEnum)e.m_Value));
                    break;

                // Zero means locked and any non-zero value means unlocked.
                case DspConst.STATUS_TYPE.TENMHZREFWARING :
                    // value = 0, Ext locked (10MHz), value = 1, External_Unlocked (10MHz)
                    if (e.m_Value == 0)
                    {
                        // KITTY_HAWK reports through the 100 MHz reference event, and every other
                        // ValleNor value through the 10 MHz one.
                        if (SysCtrl.ValleNor == ValleNor.KITTY_HAWK)
                        {
                            if (m_HundredMHzReferenceChangeEvent != null)
                                m_HundredMHzReferenceChangeEvent(this, new OneParamEventArg<HundredMHzReference>(HundredMHzReference.External_Locked));
                        }
                        else
                        {

                            if (m_TenMHzReferenceChangeEvent != null)
                                m_TenMHzReferenceChangeEvent(this, new OneParamEventArg<TenMHzReference>(TenMHzReference.External_Locked));
                        }
                    }
                    else
                    {
                        if (SysCtrl.ValleNor == ValleNor.KITTY_HAWK)
                        {
                            if (m_HundredMHzReferenceChangeEvent != null)
                                m_HundredMHzReferenceChangeEvent(this, new OneParamEventArg<HundredMHzReference>(HundredMHzReference.External_Unlocked));

                        }
                        else
                        {
                            if (m_TenMHzReferenceChangeEvent != null)
                                m_TenMHzReferenceChangeEvent(this, new OneParamEventArg<TenMHzReference>(TenMHzReference.External_Unlocked));
                        }
                    }
                    break;
                 // Shown only with the external ports test set on. This status and
                 // CHANNELTITLE_ERROR produce the same texts as the object handler's matching
                 // cases.
                 case DspConst.STATUS_TYPE.EXTERNALTESTSET_NORESPONSE:
                    if (SysCtrl.Configuration.IsExternalPortsTestSetOn)
                       SysCtrl.InformClientOfDisplayMessage("Problem when setting switch for Ext. Test Port.", DisplayInfoType.HIGH_PRIORITY);
                       break;
                 case DspConst.STATUS_TYPE.CHANNELTITLE_ERROR:
                    SysCtrl.InformClientOfDisplayMessage("No response from external test set.", DisplayInfoType.NORMAL_PRIORITY);
                    break;
                default:
                    break;
           
            }
        }
        #region parse hardware cal info
        void ParseHardwareCalStatusInfo(DspConst.STATUS_TYPE status)
        {
        }

        /// <summary>
        /// Routes float progress by status: CAL_IN_PROGRESS to CalPercentageChangeEvent,
        /// SELF_CAL_IN_PROGRESS to the power-up self-test progress event, anything else is dropped.
        /// It is reached only for STATUS-id float reports that are not one of the max-error
        /// statuses.
        /// </summary>
        void ParseHardwareCalPercentageInfo(DspDisplayInfoArgs<float> e)
        {
            switch (e.m_Status)
            {
                case DspConst.STATUS_TYPE.CAL_IN_PROGRESS:
                    if (m_CalPercentageChangeEvent != null)
                        m_CalPercentageChangeEvent(this, new OneParamEventArg<float>(e.m_Value));
                    break;
                case DspConst.STATUS_TYPE.SELF_CAL_IN_PROGRESS:
                    if (this.m_PwrUpSelfTestPercentageChangeEvent != null)
                        m_PwrUpSelfTestPercentageChangeEvent(this, new OneParamEventArg<float>(e.m_Value));
                    break;
                default: break;
            }
        }


        #endregion
        /// <summary>
        /// Only the STATUS display id is handled. The five max-error statuses are raised with
        /// REMOTE_PROBLEM_MESSAGE, and every other status falls through to the percentage parser.
        /// Example: CAL_IN_PROGRESS with value 42 reaches CalPercentageChangeEvent as 42.
        /// </summary>
        private void ParseDisplayInfo_DspInfoAsFloat(object sender, DspDisplayInfoArgs<float> e)
        {
            switch (e.m_Id)
            {
                case DspConst.DIF_INFO_DISPLAY_ID.STATUS:
                    if (e.m_Status == DspConst.STATUS_TYPE.ALCMAXERROR)
                    {
                        if (m_AlcMaxErrEvent != null)
                            m_AlcMaxErrEvent(this, new TwoParamEventArgs<float,DisplayInfoType>(e.m_Value, DisplayInfoType.REMOTE_PROBLEM_MESSAGE));
                    }
                    else if (e.m_Status == DspConst.STATUS_TYPE.PWR_10MHZ_CAL_MEAS_MAX_ERROR)
                    {
                        if (m_TenMHzCalMaxErrEvent != null)
                            m_TenMHzCalMaxErrEvent(this, new TwoParamEventArgs<float,DisplayInfoType>(e.m_Value, DisplayInfoType.REMOTE_PROBLEM_MESSAGE));
                    }
                    else if (e.m_Status == DspConst.STATUS_TYPE.PWR_100MHZ_CAL_MEAS_MAX_ERROR)
                    {
                        if (m_HundredMHzCalMaxErrEvent != null)
                            m_HundredMHzCalMaxErrEvent(this, new TwoParamEventArgs<float,DisplayInfoType>(e.m_Value, DisplayInfoType.REMOTE_PROBLEM_MESSAGE));
                    }
                    else if (e.m_Status == DspConst.STATUS_TYPE.PWR_FPC_MEAS_MAX_ERROR)
                    {
                        if (m_FPCCalMaxErrEvent != null)
                            m_FPCCalMaxErrEvent(this, new TwoParamEventArgs<float,DisplayInfoType>(e.m_Value, DisplayInfoType.REMOTE_PROBLEM_MESSAGE));
                    }
                    else if (e.m_Status == DspConst.STATUS_TYPE.PWR_LPC_MEAS_MAX_ERROR)
                    {
                        if (m_LPCCalMaxErrEvent != null)
                            m_LPCCalMaxErrEvent(this, new TwoParamEventArgs<float,DisplayInfoType>(e.m_Value, DisplayInfoType.REMOTE_PROBLEM_MESSAGE));
                    }
                    else
                        ParseHardwareCalPercentageInfo(e);
                    break;
                default: break;
            }
        }

        /// <summary>
        /// Double reports must match both display id and status; the id decides the DisplayInfoType
        /// placed in the argument. The status is cast to DspStatusType, which keeps its numeric
        /// value. Ids not listed are ignored.
        /// </summary>
        private void ParseDisplayInfo_DspInfoAsDouble(object sender, DspDisplayInfoArgs<double> e)
        {
            DspConst.DIF_INFO_DISPLAY_ID id = e.m_Id;
            switch (id)
            {
                case DspConst.DIF_INFO_DISPLAY_ID.NO_DISPLAY_INFO:
                    switch (e.m_Status)
                    {
                        // GDRIFTVALUE is passed on with NO_DISPLAY_INFO, so subscribers get the
                        // value without a display category.
                        case DspConst.STATUS_TYPE.GDRIFTVALUE:
                            if (m_DisplayInfoWithDoubleEvent != null)
                                m_DisplayInfoWithDoubleEvent(this, new DisplayInfoOneParamEventArgs<double>(e.m_Value, (DspStatusType)e.m_Status,  DisplayInfoType.NO_DISPLAY_INFO));
                            break;
                        default: break;
                    }
                    break;
                case DspConst.DIF_INFO_DISPLAY_ID.PROBLEM_MESSAGE:
                    switch (e.m_Status)
                    {
                        // Unsettled ALC power is the only status accepted under PROBLEM_MESSAGE.
                        case DspConst.STATUS_TYPE.ALCUNSETTLEDPWR:
                            if (m_UnsettledMeasurementFoundEvent != null)
                                m_UnsettledMeasurementFoundEvent(this, new DisplayInfoOneParamEventArgs<double>(e.m_Value, (DspStatusType)e.m_Status,  DisplayInfoType.PROBLEM_MESSAGE));
                            break;
                        default: break;
                    }
                    break;
                case DspConst.DIF_INFO_DISPLAY_ID.REMOTE_PROBLEM_MESSAGE:
                    switch (e.m_Status)
                    {
                        // These five statuses share one delegate; the DspStatusType in the
                        // argument is what separates them for subscribers.
                        case DspConst.STATUS_TYPE.ALCOUTPWRERROR:
                        case DspConst.STATUS_TYPE.ALCERRWITH_OPT1:
                        case DspConst.STATUS_TYPE.ALCERRWITH_OPT1AND2:
                        case DspConst.STATUS_TYPE.PWR_LPC_MORE_PTS_WARN:
                        case DspConst.STATUS_TYPE.PWR_FPC_MORE_PTS_WARN:
                        if (m_DisplayInfoWithDoubleEvent != null)
                            m_DisplayInfoWithDoubleEvent(this, new DisplayInfoOneParamEventArgs<double>(e.m_Value, (DspStatusType)e.m_Status,  DisplayInfoType.REMOTE_PROBLEM_MESSAGE));
                            break;
                        default: break;
                    }

					break;
                default: return;
            }
        }
        #endregion

        /// <summary>
        /// The power cal of the frequency table being calculated is extrapolated beyond its
        /// measured range (the frequency table message shows it while it is displayed).
        /// </summary>
        public event EventHandler<DisplayInfoOneParamEventArgs<double>> PowerCalExtrapolationEvent;

    }
}
