/*
 * Gives the 100 MHz reference cal an automatic front end over a HundredMHzCal. Perform, AbortCal,
 * progress, the completion handle and cal info all pass straight to the parent. The parent and the
 * display-info utility report back through this object's events. The parent calls
 * InformPercentageComplete, SendCalStatus and SetAbortCalStatus to raise progress and status
 * events. The constructor subscribes to the display utility's 100 MHz max-error and
 * frequency-counter events and re-raises them with this object as sender. The parent and its
 * hardware controller must already exist when the constructor runs, since the subscriptions go
 * through them.
 */
using System;
using AC_MiddleTierPublic;
using AC_MiddleTier.Impl.ActionClass;
using System.Threading;
using VNAException = AC_MiddleTierPublic.VNAException;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The 100 MHz reference cal's auto front end, as Auto10MHzCal is the 10 MHz one's: it turns
    /// parent and display events into its own events.
    /// </summary>
    internal class Auto100MHzCal : IAutoSystemReferenceCal
    {
        /// <summary>
        /// Every property and delegating member reads through this reference, so it must not be
        /// null once the object is in use.
        /// </summary>
        private HundredMHzCal parent;
        #region IAutoSystemReferenceCal Members
        public event EventHandler<OneParamEventArg<AC_MiddleTierPublic.MTEnum.CalStatus>> CalStatusEvent;
        public event EventHandler<OneParamEventArg<AC_MiddleTierPublic.MTEnum.CalStatus>> CalAbortCompleteEvent;
        
        public event EventHandler<OneParamEventArg<float>> PercentageCompleteChangeEvent;

        public event EventHandler<TwoParamEventArgs<float, AC_MiddleTierPublic.MTEnum.DisplayInfoType>> TenMHzCalMaxErrEvent;
        public event EventHandler<TwoParamEventArgs<float, AC_MiddleTierPublic.MTEnum.DisplayInfoType>> HundredMHzCalMaxErrEvent;
        public event EventHandler<TwoParamEventArgs<AC_MiddleTierPublic.MTEnum.FreqCounterError, AC_MiddleTierPublic.MTEnum.DisplayInfoType>> FreqCounterErrorEvent;
        
        internal HundredMHzCal Parent
        {
            get { return parent; }
            set { parent = value; }
        }
     
        /// <summary>
        /// Read through the parent on each call, so it follows whatever controller the parent holds
        /// at that time.
        /// </summary>
        private IIHardwareCalController HardwareController
        {
            get { return Parent.HardwareController; }
        }

        public Auto100MHzCal(HundredMHzCal parent)
        {
            Parent = parent;
            // Subscribed in the constructor and never removed, so the display utility keeps this
            // object alive as long as it lives.
            this.HardwareController.SysCtrl.DisplayInfoUtil.HundredMHzCalMaxErrEvent +=
                new EventHandler<TwoParamEventArgs<float, MTEnum.DisplayInfoType>>(DisplayInfoUtil_HundredMHzCalMaxErrEvent);
						
            this.HardwareController.SysCtrl.DisplayInfoUtil.FreqCounterErrorEvent +=
                new EventHandler<TwoParamEventArgs<AC_MiddleTierPublic.MTEnum.FreqCounterError, AC_MiddleTierPublic.MTEnum.DisplayInfoType>>(DisplayInfoUtil_FreqCounterErrorEvent);
        }

        /// <summary>
        /// Called by the parent as the cal advances; the value goes to listeners unchanged, and
        /// nothing happens when none are subscribed.
        /// </summary>
        internal void InformPercentageComplete(float percentage)
        {
            if (PercentageCompleteChangeEvent != null)
            {
                PercentageCompleteChangeEvent(this, new OneParamEventArg<float>(percentage));
            }
        }

        /// <summary>
        /// The parent's way to report a status; the same argument object it passes is handed to
        /// listeners as is.
        /// </summary>
        internal void SendCalStatus(OneParamEventArg<AC_MiddleTierPublic.MTEnum.CalStatus> arg)
        {
            if (CalStatusEvent != null)
            {
                CalStatusEvent(this, arg);
            }
        }

        internal void SetAbortCalStatus(OneParamEventArg<AC_MiddleTierPublic.MTEnum.CalStatus> arg)
        {
            // An abort once progress reaches 100 is reported as a normal status, since the cal had
            // really finished.
            if (CalAbortCompleteEvent != null && PercentageComplete < 100.0)
            {
                CalAbortCompleteEvent(this, arg);
            }
            else 
            {
                if (CalStatusEvent != null)
                {
                    CalStatusEvent(this, arg);
                }
            }
        }


        /// <summary>
        /// Rebuilds the arguments from Arg1 and Arg2 so that listeners see this object, not the
        /// display utility, as the sender.
        /// </summary>
        private void DisplayInfoUtil_HundredMHzCalMaxErrEvent(object sender, TwoParamEventArgs<float, AC_MiddleTierPublic.MTEnum.DisplayInfoType> e)
        {
            if(this.HundredMHzCalMaxErrEvent != null)
                this.HundredMHzCalMaxErrEvent(this, new TwoParamEventArgs<float, AC_MiddleTierPublic.MTEnum.DisplayInfoType>(e.Arg1, e.Arg2));
        }

        internal IIActionClass ActionClass
        {
            get { return parent.ActionClass; }
        }

        /// <summary>
        /// A frequency-counter error ends the cal: sweep settings are restored and committed before
        /// listeners hear of it, and the cal is then marked FAIL.
        /// </summary>
        private void DisplayInfoUtil_FreqCounterErrorEvent(object sender, TwoParamEventArgs<AC_MiddleTierPublic.MTEnum.FreqCounterError, AC_MiddleTierPublic.MTEnum.DisplayInfoType> e)
        {
            // SendStartSweep is switched on before SettingChanges runs, so that pass finds it set;
            // the application commit then follows these changes.
            ActionClass.SetEndCalState();
            ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendStartSweep);
            ActionClass.SettingChanges();

            Parent.HardwareController.SysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.Commit();
            if (this.FreqCounterErrorEvent != null)
                this.FreqCounterErrorEvent(this, new TwoParamEventArgs<AC_MiddleTierPublic.MTEnum.FreqCounterError, AC_MiddleTierPublic.MTEnum.DisplayInfoType>(e.Arg1, e.Arg2));

            // The FAIL status goes to the parent only after listeners have heard of the counter
            // error.
            Parent.SetCalCompletStatus(new OneParamEventArg<AC_MiddleTierPublic.MTEnum.CalStatus>(AC_MiddleTierPublic.MTEnum.CalStatus.FAIL));
            // HOLD is set only when the system has already left CALIBRATING.
            if (HardwareController.SysCtrl.SystemState != AC_MiddleTierPublic.MTEnum.SystemStateEnum.CALIBRATING)
                HardwareController.SysCtrl.SystemState = AC_MiddleTierPublic.MTEnum.SystemStateEnum.HOLD;
        }

        #endregion

        #region ISystemReferenceCal Members

        /// <summary>
        /// Starts the parent's cal with the S-parameter calibrating start function and the Auto cal
        /// type; a system exception from it is rethrown to the caller.
        /// </summary>
        public void Perform()
        {
            try
            {
                Parent.Perform(RalleRa.DspConst.START_FUNCTION.SPARAM_CALIBRATING,
                    MTEnum.HundredMhzCalTypeEnum.Auto);
            }
            catch (VNAException.VNASystemException vex)
            {
                throw vex;
            }
        }

        /// <summary>
        /// This is the parent's handle, so waiting on it here waits on the parent's cal.
        /// </summary>
        public AutoResetEvent CalCompleteAutoEvent
        {
            get { return Parent.CalCompleteAutoEvent; }
        }

        public void AbortCal()
        {
            Parent.AbortCal();
        }

        public float PercentageComplete
        {
            get
            {
                return Parent.PercentageComplete;
            }
        }
        #endregion

        #region ISystemReferenceCal Members


        public IHardwareCalStatus CalInfo
        {
            get { return Parent.CalInfo; }
        }

        #endregion
    }
}
