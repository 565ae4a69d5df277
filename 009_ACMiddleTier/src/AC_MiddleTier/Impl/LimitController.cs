/*
 * Tracks limit-test results across the displayed channels and drives the rear-panel pass/fail
 * output. LimitResultRearPanelOutput holds that output's on/off state and polarity, and raises an
 * event each time either is set. SystemLimitController walks the system's channel collection and
 * reads the limit controllers of each displayed channel's current application, to find which
 * channels are testing and which have failed. ProcessLimit ties these together: it raises
 * LimitTestResult on every pass. Only when the output is on and the result changed, or the
 * polarity was set, does it ask the system control to send the result and channel 1's application
 * to commit. Fail-sign, beep and limit-line color are also held here and pushed out through events
 * or to each limit controller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using AC_MiddleTierPublic;
using AC_MiddleTier.Impl;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTier.Impl.Sweep;
using AC_MiddleTier.Impl.PostProcessing;
using AC_MiddleTier.Impl.PostProcessing.Calibration;


using CenterSpace.NMath.Core;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic.PostProcessing;
using static AC_MiddleTierPublic.MTEnum;



namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Setters fire their event on every assignment, even when the new value equals the old one, so
    /// listeners cannot rely on an event meaning a real change.
    /// </summary>
    internal class LimitResultRearPanelOutput : ILimitResultRearPanelOutput
    {
        private bool isOn = false;
        private OutputPolarityEnum polarity = OutputPolarityEnum.Normal;

        /// <summary>
        /// Goes through the property setters, so both change events fire; the polarity event marks
        /// the owning SystemLimitController so its next ProcessLimit resends the result.
        /// </summary>
        public void SetDefault()
        {
            IsOn = false;
            Polarity = OutputPolarityEnum.Normal;
        }


        public bool IsOn
        {
            get { return isOn; }
            set
            {
                isOn = value;
                if (RearPanelOutputOnOffChanged != null)
                {
                    RearPanelOutputOnOffChanged(this, new TwoParamEventArgs<bool, object>(value, new object()));
                }
            }
        }

        public OutputPolarityEnum Polarity
        {
            get { return polarity; }
            set 
            { 
                polarity = value;
                if (RearPanelOutputPolarityChanged != null)
                {
                    RearPanelOutputPolarityChanged(this, new TwoParamEventArgs<OutputPolarityEnum, object>(value, new object()));
                }
            }
        }

        public event EventHandler<TwoParamEventArgs<bool, object>> RearPanelOutputOnOffChanged;

        public event EventHandler<TwoParamEventArgs<OutputPolarityEnum, object>> RearPanelOutputPolarityChanged;
    }

    [Serializable]
    internal abstract class SystemLimitController : MTObjectsWithSystemControl, ISystemLimitController
    {
        private List<IChannelLimitController> channelLimitControllers = new List<IChannelLimitController>(16);
        /// <summary>
        /// Rebuilt by GatherFailedChannels during each ProcessLimit pass; FailedChannels and the
        /// LimitTestResult event hand out this same list, while GetLimitTestFailedChannels returns
        /// a copy.
        /// </summary>
        private List<ChannelEnum> failedChannels = new List<ChannelEnum>(16);
        private List<ChannelEnum> activeLimitChannels = new List<ChannelEnum>(16);
        private bool isFailSignShowing = false;
        /// <summary>
        /// Always created as LimitResultRearPanelOutput, which SetRearPanelOutputToDefault relies
        /// on when it casts back to that type.
        /// </summary>
        private ILimitResultRearPanelOutput rearPanelOut = new LimitResultRearPanelOutput();

        // so that the SendLimitTestResult only gets sent out when there is an edge or when polarity changes
        private bool isRearPanelOutputPolarityChanged = false;
        /// <summary>
        /// Last pass/fail result sent to the rear panel; starting at true means the first failing
        /// pass with the output on counts as a change and is sent.
        /// </summary>
        private bool isSuccess = true;
        private Color limitLineColor = Color.Red;


        internal SystemLimitController(SystemControl sysCtrl)
            : base(sysCtrl)
        {
            // Only polarity changes are subscribed; switching the output on does not by itself
            // force a resend, which then waits for a pass/fail change.
            rearPanelOut.RearPanelOutputPolarityChanged += new EventHandler<TwoParamEventArgs<OutputPolarityEnum, object>>(rearPanelOut_RearPanelOutputPolarityChanged);
        }

        public void SetRearPanelOutputToDefault()
        {
            LimitResultRearPanelOutput tmp = (LimitResultRearPanelOutput)this.rearPanelOut;
            tmp.SetDefault();
        }

        private void rearPanelOut_RearPanelOutputPolarityChanged(object sender, TwoParamEventArgs<OutputPolarityEnum, object> e)
        {
            this.isRearPanelOutputPolarityChanged = true;
        }


        public List<ChannelEnum> FailedChannels
        {
            get
            {
                return failedChannels;
            }
        }

        public List<ChannelEnum> ActiveLimitChannels
        {
            get
            {
                return activeLimitChannels;
            }
        }

        /// <summary>
        /// A channel counts only when displayed; each entry of its application's
        /// LimitControllerList is enumerated as LimitController, and the first testing one ends the
        /// inner loop, though the outer loop still visits the remaining channels.
        /// </summary>
        public bool IsAnyLimitTestOn()
        {
            IChannelCollection chCollection = this.SysCtrl.ChannelCollection;
            bool bAnyLimitTestOn = false;

            foreach (IChannel ch in chCollection)
            {
                if (ch.IsDisplay)
                {
                    List<ILimitController> list = (ch.CurrentApplication as ApplicationBase).ChannelLimitController.LimitControllerList;
                    foreach (LimitController lc in list)
                    {
                        if (lc.IsTesting)
                        {
                            bAnyLimitTestOn = true;
                            break;
                        }
                    }
                }
            }
            return bAnyLimitTestOn;
        }

        /// <summary>
        /// Cleared and rebuilt on each call; a displayed channel with at least one testing
        /// controller is added once, in collection order.
        /// </summary>
        public void UpdateActiveLimitChannels()
        {
            IChannelCollection chCollection = this.SysCtrl.ChannelCollection;
            activeLimitChannels.Clear();

            foreach (IChannel ch in chCollection)
            {
                if (ch.IsDisplay)
                {
                    List<ILimitController> list = (ch.CurrentApplication as ApplicationBase).ChannelLimitController.LimitControllerList;
                    foreach (LimitController lc in list)
                    {
                        if (lc.IsTesting)
                        {
                            activeLimitChannels.Add(ch.ChannelNumber);
                            break;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// The event carries the system-wide flag from IsAnyLimitTestOn, so turning one channel's
        /// test off still reports true while another channel is testing.
        /// </summary>
        internal void ReportLimitTestStateChanged(ChannelLimitController chLimitController, LimitController limitController)
        {
            bool areAnyChannelTesting = IsAnyLimitTestOn();
            if (LimitTestStateChanged != null)
            {
                LimitTestStateChanged(this, new TwoParamEventArgs<bool, object>(areAnyChannelTesting, new object()));
            }
        }


        /// <summary>
        /// Returns a new list so callers can change it without touching the internal failed-channel
        /// list.
        /// </summary>
        public List<ChannelEnum> GetLimitTestFailedChannels()
        {
            List<ChannelEnum> failedChannels = new List<ChannelEnum>(16);

            foreach (ChannelEnum ch in this.failedChannels)
            {
                failedChannels.Add(ch);
            }

            return failedChannels;
        }


        /// <summary>
        /// A channel fails when any testing controller has its LimitCollection or its
        /// LowerTraceLimitCollection not passing; the break adds it once. Example: channel 2 has A
        /// not testing but failing and B testing with a lower-trace failure, so channel 2 is added
        /// because of B.
        /// </summary>
        public void GatherFailedChannels(IChannelCollection channels)
        {
            if (this.failedChannels == null)
            {
                this.failedChannels = new List<ChannelEnum>(16);
            }
            this.failedChannels.Clear();

            foreach (IChannel ch in channels)
            {
                if (ch.IsDisplay)
                {
                    List<ILimitController> list = ((ApplicationBase)ch.CurrentApplication).ChannelLimitController.LimitControllerList;
                    foreach (LimitController lc in list)
                    {
                        if (lc.IsTesting)
                        {
                            if (!(lc.LimitCollection.IsTestPass && lc.LowerTraceLimitCollection.IsTestPass))
                            {
                                this.failedChannels.Add(ch.ChannelNumber);
                                break;
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Holds the result last sent to the rear panel, which can differ from the latest pass when
        /// the output is off.
        /// </summary>
        public bool OverallLimitTestResult
        {
            get
            {
                return isSuccess;
            }
        }

        /// <summary>
        /// Returns early when no displayed channel is testing, leaving failedChannels and isSuccess
        /// from the previous pass untouched.
        /// </summary>
        internal virtual void ProcessLimit(IChannelCollection channels)
        {
            if (!IsAnyLimitTestOn())
            {
                return;
            }
            GatherFailedChannels(channels);

            bool bSuccess = true;
            if (this.failedChannels.Count > 0)
            {
                bSuccess = false;
            }

            if (LimitTestResult != null)
            {
                LimitTestResult(this, new TwoParamEventArgs<bool, List<ChannelEnum>>(bSuccess, this.failedChannels));
            }

            // isSuccess is only updated inside this branch. Example: it is true, and this pass
            // finds one failed channel, so bSuccess is false and the result is sent; a following
            // pass that still fails sends nothing. While the output is off, changes are not
            // recorded.
            if (RearPanelOutput.IsOn && ((isSuccess != bSuccess) || isRearPanelOutputPolarityChanged))
            {
                this.isSuccess = bSuccess;
                this.isRearPanelOutputPolarityChanged = false;
                this.SysCtrl.SendLimitTestResult();

                //asking ch1 to execute commit action to issue aio1 and aio2 commands
                this.SysCtrl.ChannelCollection[ChannelEnum.Ch1].CurrentApplication.Commit();
            }
        }




        public List<IChannelLimitController> ChannelLimitControllers
        {
            get
            {
                return channelLimitControllers;
            }
        }

        public bool IsFailSignShowing
        {
            get
            {
                return isFailSignShowing;
            }
        }

        public ILimitResultRearPanelOutput RearPanelOutput
        {
            get
            {
                return rearPanelOut;
            }
        }

        /// <summary>
        /// Sets the flag and raises ShowFailSignStateChanged with true; HideFailSign raises the
        /// same event with false.
        /// </summary>
        public void ShowFailSign()
        {
            isFailSignShowing = true;
            if (ShowFailSignStateChanged != null)
            {
                ShowFailSignStateChanged(this, new TwoParamEventArgs<bool, object>(true, new object()));
            }
        }

        public event EventHandler<TwoParamEventArgs<bool, object>> ShowFailSignStateChanged;
        private bool enableLimitBeep;
        public event EventHandler<TwoParamEventArgs<bool, object>> LimitBeepStateChanged;
        /// <summary>
        /// The setter raises LimitBeepStateChanged on every assignment.
        /// </summary>
        public bool EnableLimitBeep
        {
            get { return enableLimitBeep; }
            set
            {
                enableLimitBeep = value;
                if (LimitBeepStateChanged != null)
                {
                    LimitBeepStateChanged(this, new TwoParamEventArgs<bool, object>(enableLimitBeep, new object()));
                }
            }
        }

        public void HideFailSign()
        {
            isFailSignShowing = false;
            if (ShowFailSignStateChanged != null)
            {
                ShowFailSignStateChanged(this, new TwoParamEventArgs<bool, object>(isFailSignShowing, new object()));
            }
        }


        public event EventHandler<TwoParamEventArgs<bool, List<ChannelEnum>>> LimitTestResult;


        public event EventHandler<TwoParamEventArgs<bool, object>> LimitTestStateChanged;


        /// <summary>
        /// The setter stores the color and pushes it to every LimitController in every
        /// ChannelLimitController of ChannelLimitControllers; the getter only returns the stored
        /// value.
        /// </summary>
        public Color LimitLineColor
        {
            get
            {
                return this.limitLineColor;
            }
            set
            {
                this.limitLineColor = value;

                foreach (ChannelLimitController ch in this.ChannelLimitControllers)
                {
                    foreach (LimitController limCtrl in ch.LimitControllerList)
                    {
                        LimitController tmp = limCtrl;
                        tmp.LimitLineColor = value;
                    }
                }
            }
        }
    }



    /// <summary>
    /// Adds nothing to the base; all limit behavior comes from SystemLimitController.
    /// </summary>
    [Serializable]
    internal class BasicSystemLimitController : SystemLimitController
    {
        internal BasicSystemLimitController(SystemControl sysCtrl)
            : base(sysCtrl)
        {
        }
    }
}
