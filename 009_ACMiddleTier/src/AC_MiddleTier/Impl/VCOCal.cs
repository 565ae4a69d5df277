/*
 * Runs the VCO calibration through the hardware controller, allowing it only in the normal state
 * and outside simulation, and records pass or fail in the internal calibration info. The class
 * also tracks the sweeps of channel 1's active application. Setting StartCounting to false resets
 * channel DSP sync and subscribes to sweep-restart. A restart sets StartCounting to true, which
 * unsubscribes that handler again. Once counting, the final-data end-sweep handler unsubscribes
 * itself, shows a completion message and re-enables the front panel. Flags guard each subscription
 * so a handler is attached at most once, and the channel objects are looked up again on every
 * access.
 */
using System;
using RalleRa;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTierPublic;
using VNAException = AC_MiddleTierPublic.VNAException;

namespace AC_MiddleTier.Impl
{
    internal class VCOCal : BaseHardwareCal, IVCOCal
    {
        public VCOCal(IIHardwareCalController ctrl) : base(ctrl)
        {
        }

        /// <summary>
        /// Resolves channel 1's current application on every read and casts its access point. A
        /// different access point type makes the cast throw InvalidCastException.
        /// </summary>
        private IIApplicationAccessPoint ChannelComponents
        {
            get {return (IIApplicationAccessPoint)HardwareController.SysCtrl.ChannelCollection[MTEnum.ChannelEnum.CHANNEL_1].CurrentApplication.AppAccessPoint; }
        }

        private IIActionClass Ch1Action
        {
            // Looked up on every access, so subscribe and unsubscribe act on whichever application
            // is active on channel 1 at that moment.
            get { return HardwareController.SysCtrl.ActionCollectionInstance[MTEnum.ChannelEnum.CHANNEL_1].ActiveAppActionObj; }
        }

        private bool startCounting;

        /// <summary>
        /// Compares against the base getter but writes the base field directly, then raises this
        /// class's override event only on a change. For example, setting 50 twice raises the event
        /// once.
        /// </summary>
        public override float PercentageComplete
        {
            get { return base.PercentageComplete; }
            set
            {
                if (base.PercentageComplete != value)
                {
                    percentageComplete = value;
                    if (PercentageCompleteChangeEvent != null)
                    {
                        PercentageCompleteChangeEvent(this, new OneParamEventArg<float>(percentageComplete));
                    }
                }
            }
        }

        bool listenToStartEvent = false;

        /// <summary>
        /// Acts only on transitions. A false-to-true change resets channel DSP sync before
        /// subscribing to sweep restart, and a true-to-false change unsubscribes; repeated
        /// assignments of the same value do nothing.
        /// </summary>
        private bool ListenToStartEvent
        {
            get { return listenToStartEvent; }
            set
            {
                if (value == true)
                {
                    if (listenToStartEvent == false)
                    {
                        Ch1Action.ResetChannelInSyncWithDSP();
                        Ch1Action.ChannelComponents.PostProcessingParam.SweepRestartEvent += PostProcessingParam_SweepRestartEvent;
                    }
                }
                else
                {
                    if (listenToStartEvent == true)
                    {
                        Ch1Action.ChannelComponents.PostProcessingParam.SweepRestartEvent -= PostProcessingParam_SweepRestartEvent;
                    }
                }
                listenToStartEvent = value;
            }
        }

        bool listenToEndSweepEvent = false;

        void PostProcessingParam_SynchronizeDisplayEvent(object sender, EventArgs e)
        {
            StartCounting = true;
        }

        /// <summary>
        /// Same transition-only rule for the final-data end-sweep subscription, without any DSP
        /// sync reset.
        /// </summary>
        public bool ListenToEndSweepEvent
        {
            get { return listenToEndSweepEvent; }
            set
            {
                if (value == true)
                {
                    if (listenToEndSweepEvent == false)
                    {
                        Ch1Action.ChannelComponents.PostProcessingParam.FinalDataEndSweepEvent += PostProcessingParam_FinalDataEndSweepEvent;
                    }
                }
                else
                {
                    if (listenToEndSweepEvent == true)
                    {
                        Ch1Action.ChannelComponents.PostProcessingParam.FinalDataEndSweepEvent -= PostProcessingParam_FinalDataEndSweepEvent;
                    }
                }
                listenToEndSweepEvent = value;
            }
        }

        public override event EventHandler<OneParamEventArg<float>> PercentageCompleteChangeEvent;

        /// <summary>
        /// Setting false arms the wait for a sweep restart, and setting true disarms it. Every
        /// assignment reaches ListenToStartEvent, but that setter acts only when the value changes.
        /// </summary>
        private bool StartCounting
        {
            get { return startCounting; }
            set
            {
                startCounting = value;
                if (value == false)
                {
                    ListenToStartEvent = true;
                }
                else
                {
                    ListenToStartEvent = false;
                }
            }
        }

        /// <summary>
        /// The first restart starts counting, and StartCounting then unsubscribes this handler, so
        /// later restarts are not seen.
        /// </summary>
        void PostProcessingParam_SweepRestartEvent(object sender, EventArgs e)
        {
            StartCounting = true;
        }


        void PostProcessingParam_ChEndSweepEvent(object sender, EventArgs e)
        {
            if (StartCounting == true)
            {
                SysCtrl.InformClientOfDisplayMessage("IF Normalization Completed....", MTEnum.DisplayInfoType.INFO);
                SysCtrl.DisableFrontPanel(false);
                ListenToEndSweepEvent = false;
            }
        }

        /// <summary>
        /// Ignored until counting has started. The handler then unsubscribes itself first, so later
        /// end-sweeps are not handled, and then reports completion and re-enables the front panel.
        /// </summary>
        void PostProcessingParam_FinalDataEndSweepEvent(object sender, EventArgs e)
        {
            if (StartCounting == true)
            {
                ListenToEndSweepEvent = false;
                SysCtrl.InformClientOfDisplayMessage("IF Normalization Completed....", MTEnum.DisplayInfoType.INFO);
                SysCtrl.DisableFrontPanel(false);
            }
        }

        /// <summary>
        /// Allowed only in the normal state and outside simulation mode; both rejections throw
        /// BAD_STATE. Unlike the one-port IF cal, no progress message or timer is used.
        /// </summary>
        public override void Perform()
        {
            try
            {
                if (HardwareController.SysCtrl.SystemState == MTEnum.SystemStateEnum.SYSTEM_STATE_NORMAL)
                {
                    if (!HardwareController.SysCtrl.IsSimulationMode)
                    {
                        // Cleared before the hardware start, so a completion signal from an
                        // earlier run does not count for this one.
                        CalCompleteAutoEvent.Reset();
                        HardwareController.Perform(DspConst.START_FUNCTION.STARTFN_PER_FORM_VCO_CAL, this,
                                                   MTEnum.HardwareCalEnum.VCOCal);
                    }
                    else
                    {
                        throw new VNAException.VNASystemException(VNAException.ExceptionEnum.BAD_STATE,
                                                                  "VCOCal not allowed in simulation mode.",
                                                                  "Bad state");
                    }
                }
                else
                {
                    MtELWrapper.WriteErrorToServiceLog("Cannot perform cal in current state");
                    throw new VNAException.VNASystemException(VNAException.ExceptionEnum.BAD_STATE,
                                                              "Cannot perform cal in current state :" +
                                                              HardwareController.SysCtrl.SystemState.ToString(),
                                                              "Bad state");
                }
            }
            catch (VNAException.VNASystemException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Any status other than PASS takes the failure branch and logs the current local time. A
        /// pass marks the calibration as existing and takes the DSP time stamp.
        /// </summary>
        public override void LogStatus(MTEnum.CalStatus status)
        {
            InternalCalInfo.LastCalPerformStatus = status;
            if (status == MTEnum.CalStatus.PASS)
            {
                InternalCalInfo.CalExist = true;
                AssignTimeStampToDSPTimeStamp();
                MtELWrapper.WriteInfoToServiceLog("IF cal Completed on " + CalInfo.TimeStamp.ToString());
            }
            else
            {
                MtELWrapper.WriteInfoToServiceLog("IF cal Fail.  Last Trigger On  " + DateTime.Now.ToString());
            }
        }
    }
}
