/*
 * Runs the ALC verification calibration used in troubleshooting and reports its outcome. Perform
 * puts the troubleshooting parent into ALC verification or profile setup mode when it is not
 * already in ALC verify mode. It then points channel 1's active trace at the requested port,
 * checks that a power meter type is known, flags the DSP ALC configuration, commits channel 1 and
 * passes itself to the hardware controller to start the ALCVerification calibration. LogStatus
 * records each result in the internal cal info and the service log, and power-meter errors go to
 * subscribers of PowerMeterErrorEvent. Channel 1 is used throughout, whichever channel is active.
 */
using System;
using RalleRa;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTierPublic;
using VNAExceptionEnum = AC_MiddleTierPublic.VNAException.ExceptionEnum;
using VNAException = AC_MiddleTierPublic.VNAException;


namespace AC_MiddleTier.Impl
{
    class TSAlcVerifyControl : BaseHardwareCal, ITSAlcVerifyConfig
    {
        // MemberVariables
        //Event for power metererrors
        EventHandler<OneParamEventArg<MTEnum.PowerMeterError>> powerMeterErrorHandler; 
       
        /// <summary>
        /// Read by the two-argument Perform when the parent is not yet in ALC verify mode; the
        /// three-argument Perform passes its type straight to SetAlcVerifyMode and does not store
        /// it here.
        /// </summary>
        MTEnum.TSALCVerifyTypeEnum alcVerifyType;
        bool enableFixedGain;
        MTEnum.PortNumberEnum portUse;

        IITroubleShooting parent;

        /// <summary>
        /// Both accessors are marked Synchronized, so adding and removing handlers lock on this
        /// instance.
        /// </summary>
        public event EventHandler<OneParamEventArg<MTEnum.PowerMeterError>> PowerMeterErrorEvent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                powerMeterErrorHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                powerMeterErrorHandler -= value;
            }
        }
        
        public TSAlcVerifyControl(IIHardwareCalController ctrl, 
            IITroubleShooting parent)
            : base(ctrl)
        {
            Parent = parent;
        }

        internal IITroubleShooting  Parent
        {
            get
            {
                return parent;
            }
           
            set
            {
                parent = value;
            }
        }

        public override IIActionClass ActionClass
        {
            get
            {
                return base.ActionClass;
            }
        }

        public IIActionClass ChActionClass
        {
            get
            {
                // Always the trace action object of channel 1.
                return SysCtrl.ActionCollectionInstance[MTEnum.ChannelEnum.Ch1].TrActionObj;
            }
        }

        public AC_MiddleTierPublic.MTEnum.TSALCVerifyTypeEnum AlcVerifyType
        {
            get
            {
                return alcVerifyType;
            }
            internal set
            {
                alcVerifyType = value;
            }
        }

        public bool CalInProcess
        {
            get
            {
                // The cast throws InvalidCastException if the diagnostics HardwareCal object is
                // not a HardwareCal.
                return ((HardwareCal)HardwareController.SysCtrl.Diagnostics.HardwareCal).CalInProgress;
            }
        }

        public bool EnableFixedGain
        {
            get
            {
                return enableFixedGain;
            }

            internal set
            {
                enableFixedGain = value;
            }
        }
        /// <summary>
        /// determine if power meter is available
        /// </summary>
        /// <returns>false if not available</returns>
        bool PowerMeterReady()
        {
            bool powerMeterReady = true;
            // Any power meter type other than UnKnown counts as ready; this check makes no
            // connection test.
            MTEnum.PowerMeterTypeEnum pmType = HardwareController.SysCtrl.PowerMeterControl.GetPowerMeterType();

            if (pmType == MTEnum.PowerMeterTypeEnum.UnKnown)
            {
                powerMeterReady = false;
                
            }
            return powerMeterReady;
        }

        public void Perform(bool EnableFixedGain, 
            MTEnum.PortNumberEnum port, MTEnum.TSALCVerifyTypeEnum type)
        {

           

            // use the setup for ALC if ALC verification hasn't been started.
            // even if its already in ALC verification mode, we still need to call this function
            // in case settings such as port have been changed.
            if (!Parent.IsInALCVerifyMode)
            {
                SetAlcVerifyMode(type);
            }
            
            Perform(EnableFixedGain, port);
        }

        void SetAlcVerifyMode(MTEnum.TSALCVerifyTypeEnum type)
        {
            // AverageAlc selects ALCVerificationSetup; every other type selects ALCProfileSetup.
            if (type == MTEnum.TSALCVerifyTypeEnum.AverageAlc)
            {
                Parent.SetTroubleshootingMode(MTEnum.TroubleShootingMode.ALCVerificationSetup);
            }
            else
            {
                Parent.SetTroubleshootingMode(MTEnum.TroubleShootingMode.ALCProfileSetup);
            }
        }
        /// <summary>
        /// configure to the normal trouble shooting mode
        /// </summary>
        /// <param name="hold">keep all settings unchanged if true</param>
        public void SetToDefaultTSMode(bool hold)
        {
                if (hold)
                {
                    // The channel is held before SettingChanges and the switch to Normal mode, and
                    // only when hold is true.
                    HardwareController.SysCtrl.HoldSetup[MTEnum.ChannelEnum.Ch1].HoldChannel();
                }
                ChActionClass.SettingChanges();
                Parent.SetTroubleshootingMode(MTEnum.TroubleShootingMode.Normal);
        }

        public override  void SetCalCompletStatus(OneParamEventArg<MTEnum.CalStatus> arg)
        {
            base.SetCalCompletStatus(arg);

        }

        /// <summary>
        /// perform alc only cal with given port and fixd gain option
        /// </summary>
        /// <param name="enableFixedGain">fixed gain if true</param>
        /// <param name="port">port to perform alc verify</param>
        public  void Perform(bool enableFixedGain, MTEnum.PortNumberEnum port)
        {

            try
            {
                // The port is recorded and applied to the trace before the power meter check, so
                // it stays changed even when that check throws.
                PortUse = port;
                AC_MiddleTierPublic.ITraceCollection trColl =
                    HardwareController.SysCtrl.ChannelCollection[MTEnum.ChannelEnum.Ch1].CurrentApplication.TraceCollection;

                // Set the driving port of the active trace
                if (port != trColl.ActiveTrace.ExternalAnalog1.DrivingPort)
                {
                    trColl.ActiveTrace.ExternalAnalog1.DrivingPort = port;
                }
                if (!PowerMeterReady())
                {
                    // Thrown as InvalidCalSetup before any mode change or commit, so no
                    // calibration is started.
                    throw new VNAException.VNASystemException(VNAExceptionEnum.InvalidCalSetup,
                        "Power Meter not Available.", "Not Available.");
                }
                if (!Parent.IsInALCVerifyMode) 
                {
                    // The parent's ALC verify setup runs first, and then the mode is taken from
                    // the stored AlcVerifyType, not from a parameter.
                    Parent.SetAlcVerifySetup();
                    SetAlcVerifyMode(AlcVerifyType);
                }

                EnableFixedGain = enableFixedGain;
                // The DSP config flag, SettingChanges and ForceCommit run in this order after
                // EnableFixedGain is stored, so channel 1 is committed with the new setting before
                // the calibration is started.
                ChActionClass.ActionFlag.SetOn(ActionBitField.Flag.DSPSendTBSALCConfig);
                ChActionClass.SettingChanges();
                HardwareController.SysCtrl.ForceCommit(MTEnum.ChannelEnum.Ch1);

                Parent.SetProperGenericStartTroubleshooting(Parent.TroubleshootingMode);
                // Passes this object to the hardware controller as the calibration for the
                // ALCVerification hardware cal.
                HardwareController.Perform(
                    DspConst.START_FUNCTION.CALIBRATION, this, AC_MiddleTierPublic.MTEnum.HardwareCalEnum.ALCVerification);
               
            }
            catch (VNAException.VNAArgumentException ex)
            {
                throw ex;
            }
            catch (VNAException.VNASystemException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The port use
        /// </summary>
        public MTEnum.PortNumberEnum PortUse
        {
            get
            {
                return portUse;
            }

            internal set
            {
                portUse = value;
            }
        }

        /// <summary>
        /// inform any power meter error to user
        /// </summary>
        /// <param name="error"></param>
        internal void InformPowerMeterErrors(MTEnum.PowerMeterError error)
        {
            if (powerMeterErrorHandler != null)
            {
                // Raised only when at least one handler is subscribed, with this control as the
                // sender.
                powerMeterErrorHandler(this, new OneParamEventArg<MTEnum.PowerMeterError>(error));
            }
        }

        public override void Perform()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// log status to event or to service log
        /// </summary>
        /// <param name="status">cal status</param>
        public override void LogStatus(AC_MiddleTierPublic.MTEnum.CalStatus status)
        {
            // The status is stored before branching, so failures are recorded too. CalExist is set
            // only on success and keeps its earlier value after a failure.
            InternalCalInfo.LastCalPerformStatus = status;

            if (status == MTEnum.CalStatus.CalSucess)
            {
                AssignTimeStampToDSPTimeStamp();
               InternalCalInfo.CalExist = true;

               // Success logs CalInfo.TimeStamp after AssignTimeStampToDSPTimeStamp has run, while
               // failure logs the current clock time.
               MtELWrapper.WriteInfoToServiceLog("Alc Verification Cal Completed on " + CalInfo.TimeStamp.ToString());
            }
            else
            {
                MtELWrapper.WriteInfoToServiceLog("Alc Verification Cal Fail.  Last Trigger On  " + System.DateTime.Now.ToString());
            }
        }          
    }

}
