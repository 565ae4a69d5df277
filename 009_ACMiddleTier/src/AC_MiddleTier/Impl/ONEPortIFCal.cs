/*
 * Runs the one-port IF gain calibration. Perform shows a progress message, hooks a 1.5-second
 * timer that repeats it, tags the calibration as one-port and asks the hardware controller to run
 * the IF cal. It does this only in the normal state and outside simulation; otherwise it unhooks
 * the timer and throws BAD_STATE. LogStatus ends a run: it unhooks and stops the timer, shows pass
 * or fail, records the status, and on a pass marks the calibration as existing and takes the DSP
 * time stamp. Each Perform adds the Elapsed handler again, so Perform should be followed by
 * LogStatus before the next Perform.
 */
using System;
using RalleRa;
using AC_MiddleTierPublic;
using System.Timers;
using VNAException = AC_MiddleTierPublic.VNAException;

namespace AC_MiddleTier.Impl
{
    internal class ONEPortIFCal: IFCal
    {
        #region Timers

        /// <summary>
        /// System.Timers.Timer with a 1500 ms interval. It auto-resets by default, so the message
        /// repeats about every 1.5 s until it is stopped, and Elapsed runs on a thread-pool thread.
        /// </summary>
        private Timer ifCalMessageTimer;

        #endregion

        public ONEPortIFCal(IIHardwareCalController ctrl)
            : base(ctrl)
        {
            ifCalMessageTimer = new Timer(1500);
        }


        /// <summary>
        /// Always reports false, and assignments are ignored.
        /// </summary>
        public bool EnableAutomaticIFCal
        {
            get { return false; }
            set { }
        }

        public override void Perform()
        {
            try
            {
                SysCtrl.InformClientOfDisplayMessage("IF Gain Cal in Progress ...", MTEnum.DisplayInfoType.INFO);
                ifCalMessageTimer.Elapsed += ifCalMessageTimer_Elapsed;
                // Set before the state check, so even a rejected call leaves CalType at V_1_PORT.
                CalType = MTEnum.IFCalType.V_1_PORT;
                // The timer starts before the state check, so a rejected call stops it again
                // before throwing.
                ifCalMessageTimer.Start();
                if (SysCtrl.SystemState == MTEnum.SystemStateEnum.SYSTEM_STATE_NORMAL)
                {
                    if (!SysCtrl.IsSimulationMode)
                    {
                        // Cleared before the hardware start, so a completion signal left over from
                        // an earlier run is not taken as this run's result.
                        CalCompleteAutoEvent.Reset();
                        HardwareController.Perform(DspConst.START_FUNCTION.STARTFN_PER_FORM_T_IF_CAL, this,
                                                   MTEnum.HardwareCalEnum.TeledyneIFCal);
                    }
                    else
                    {
                        ifCalMessageTimer.Elapsed -= ifCalMessageTimer_Elapsed;
                        ifCalMessageTimer.Stop();
                        throw new VNAException.VNASystemException(VNAException.ExceptionEnum.BAD_STATE,
                                                                  "IF Cal not allowed in simulation mode.",
                                                                  "Bad state");
                    }
                }
                else
                {
                    MtELWrapper.WriteErrorToServiceLog("Cannot perform cal in current state");
                    ifCalMessageTimer.Elapsed -= ifCalMessageTimer_Elapsed;
                    ifCalMessageTimer.Stop();
                    throw new VNAException.VNASystemException(VNAException.ExceptionEnum.BAD_STATE,
                                                              "Cannot perform cal in current state :" +
                                                              SysCtrl.SystemState.ToString(),
                                                              "Bad state");
                }

            }
            catch (VNAException.VNASystemException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Re-sends the same progress text on every tick, so the message stays displayed while the
        /// calibration runs.
        /// </summary>
        void ifCalMessageTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            SysCtrl.InformClientOfDisplayMessage("IF Gain Cal in Progress ...", MTEnum.DisplayInfoType.INFO);
        }

        public override void LogStatus(MTEnum.CalStatus status)
        {
            ifCalMessageTimer.Elapsed -= ifCalMessageTimer_Elapsed;
            ifCalMessageTimer.Stop();
            // Any status other than PASS is shown as a failure.
            String val = (status == MTEnum.CalStatus.PASS) ? "Succeed." : "Failed.";
            SysCtrl.InformClientOfDisplayMessage("IF Gain Cal " + val, MTEnum.DisplayInfoType.INFO);
            InternalCalInfo.LastCalPerformStatus = status;
            if (status == MTEnum.CalStatus.PASS)
            {
                InternalCalInfo.CalExist = true;
                // The DSP time stamp is taken only on a pass. The failure branch logs the current
                // local time instead.
                AssignTimeStampToDSPTimeStamp();
                MtELWrapper.WriteInfoToServiceLog("IF cal Completed on " + CalInfo.TimeStamp.ToString());
            }
            else
            {
                MtELWrapper.WriteInfoToServiceLog("IF cal Fail.  Last Trigger On  " + DateTime.Now.ToString());
            }
        }

        public void PerformIfNormalization()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void SetAutoIFCalAbortEvent()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
