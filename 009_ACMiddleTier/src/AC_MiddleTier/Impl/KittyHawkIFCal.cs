/*
 * Specializes the IF calibration for one hardware variant. Automatic IF cal always reads as off,
 * and Perform always starts the aux-gain IF_CAL hardware function whatever the cal mode. While
 * that cal runs, a 1.5 second timer keeps repeating the progress message. LogStatus then stops the
 * message, reports the outcome and records it as the base does. Perform attaches the timer handler
 * and starts the timer. LogStatus or a failed Perform must detach and stop it. IF normalization
 * and abort signalling throw when called on this type.
 */
using System;
using AC_MiddleTierPublic;
using System.Timers;
using RalleRa;
using VNAException = AC_MiddleTierPublic.VNAException;

namespace AC_MiddleTier.Impl
{
    internal class KittyHawkIFCal:IFCal
    {

       
        /// <summary>
        /// Repeats the progress message every 1500 ms. Its handler is attached only between Perform
        /// and LogStatus, or until Perform fails.
        /// </summary>
        private Timer ifCalMessageTimer;

        public KittyHawkIFCal(IIHardwareCalController ctrl) : base(ctrl)
        {
            ifCalMessageTimer = new Timer();
            this.ifCalMessageTimer.Interval = 1500D;
        }


        /// <summary>
        /// Declared with new rather than override, so code holding an IFCal reference still reaches
        /// the base property. Through this type the getter is always false and the setter discards
        /// the value.
        /// </summary>
        public new bool EnableAutomaticIFCal
        {
            get
            {
                // allowing no IF Cal...
                return false;
            }
            set
            {
                //Allowing no IF Cal...
            }
        }



        /// <summary>
        /// Unlike the base, this does no hardware-variant check and ignores calMode. The message
        /// and timer start before the state checks, so every failing path must undo them in the
        /// catch block.
        /// </summary>
        public override void Perform()
        {
            try
            {
                SysCtrl.InformClientOfDisplayMessage("IF Gain Cal in Progress ...", MTEnum.DisplayInfoType.Warning);
                // Each call adds another handler. It is removed again in LogStatus or in the catch
                // block below.
                ifCalMessageTimer.Elapsed += new ElapsedEventHandler(ifCalMessageTimer_Elapsed);
                CalType = MTEnum.IFCalType.User;

                ifCalMessageTimer.Start();

                if (SysCtrl.SystemState == MTEnum.SystemStateEnum.Online)
                {
                    if (!SysCtrl.IsSimulationMode)
                    {
                        this.CalCompleteAutoEvent.Reset();

                        HardwareController.Perform(DspConst.START_FUNCTION.IF_CAL, this,
                                                    MTEnum.HardwareCalEnum.IF_CAL);
                    }
                    else
                    {
                        throw new VNAException.VNASystemException(VNAException.ExceptionEnum.VNABadUsage,
                                "IF Cal not allowed in simulation mode.",
                                "Bad state");
                    }                                       
                }
                else
                {
                    MtELWrapper.WriteErrorToServiceLog("Cannot perform cal in current state");
                    throw new VNAException.VNASystemException(VNAException.ExceptionEnum.VNABadUsage,
                                  "Cannot perform cal in current state :" + SysCtrl.SystemState.ToString(),
                                  "Bad state");
                }
            }
            catch (VNAException.VNASystemException se)
            {
                // Removing a newly built delegate works because delegate equality compares the
                // target and the method. This leaves the timer as it was before Perform.
                ifCalMessageTimer.Elapsed -= new ElapsedEventHandler(ifCalMessageTimer_Elapsed);
                ifCalMessageTimer.Stop();

                throw se;
            }


        }
        void ifCalMessageTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            SysCtrl.InformClientOfDisplayMessage("IF Gain Cal in Progress ...", MTEnum.DisplayInfoType.Warning);
        }

        /// <summary>
        /// Stops the repeating progress message first, so the progress text stops being resent
        /// before the result is shown. Then it records the status the same way the base LogStatus
        /// does.
        /// </summary>
        public override void LogStatus(MTEnum.CalStatus status)
        {
            ifCalMessageTimer.Elapsed -= new ElapsedEventHandler(ifCalMessageTimer_Elapsed);
            ifCalMessageTimer.Stop();

            String strCalStatus = (status == MTEnum.CalStatus.Success) ? "Succeed." : "Failed.";

            SysCtrl.InformClientOfDisplayMessage("IF Gain Cal " + strCalStatus, MTEnum.DisplayInfoType.Warning);

            this.InternalCalInfo.LastCalPerformStatus = status;
            if (status == MTEnum.CalStatus.Success)
            {
                this.InternalCalInfo.CalExist = true;
                this.AssignTimeStampToDSPTimeStamp();
                MtELWrapper.WriteInfoToServiceLog("IF cal Completed on " + CalInfo.TimeStamp.ToString());
            }
            else
            {
                MtELWrapper.WriteInfoToServiceLog("IF cal Fail.  Last Trigger On  " + DateTime.Now.ToString());
            }
        }

        #region AutoIFNorm
        //This method disables the AutoIFNorm.
        public void PerformIfNormalization()
        {
            // Throws whenever called through this type. A caller holding an IFCal reference still
            // reaches the base method, because this one hides it rather than overriding it.
            throw new Exception("The method or operation is not implemented.");
        }
        
        /// <summary>
        /// Throws whenever called through this type. Code calling through an IFCal reference, such
        /// as the abort handshake, still reaches the base method.
        /// </summary>
        public void SetAutoIFCalAbortEvent()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion
    }
}
