/*
 * Runs a manual 100 MHz reference calibration that adjusts a time-base DAC. The constructor gets a
 * data-filter object from the hardware factory and reads the stored time-base DAC from it to seed
 * the DAC value. Start requests go to the parent HundredMHzCal, and so do abort requests made
 * outside the manual 100 MHz state. Save and abort act on the hardware only while the system is in
 * that state. Save stores the DAC the hardware holds; abort and exit stop the sweep and reload the
 * stored DAC into DacNumber. Exit then restarts the sweep, returns the system to normal and
 * reports PASS.
 */
#region

using System;
using AC_MiddleTierPublic;
using Mobius_USB_Interface;
using VNAException = AC_MiddleTierPublic.VNAException;

#endregion

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Class for 100 MHz Cal.
    /// </summary>
    internal class Manual100MHzCal : Manual100MhzCalAbstract, IManualSystemReferenceCal
    {
        /// <summary>
        /// Data filter fetched once in the constructor. If it is null, every hardware step below is
        /// skipped, but state changes and events still happen.
        /// </summary>
        private IMobius mobius2;

        #region IManualSystemReferenceCal Members
        /// <summary>
        /// Declared as a plain EventHandler, yet the DacNumber setter raises it with a
        /// OneParamEventArg&lt;UInt32&gt; that carries the new value, so handlers must cast the
        /// argument.
        /// </summary>
        public event EventHandler DacNumChangeEvent;

        /// <summary>
        /// Dac value change event K2
        /// </summary>
        public event EventHandler DacNumChangeEventK2;

        /// <summary>
        /// Raised by the FrequencyNumber setter with a OneParamEventArg&lt;double&gt; that carries
        /// the new frequency.
        /// </summary>
        public event EventHandler FrequencyNumChangeEvent;

        /// <summary>
        /// Receives every status passed to SendCalStatus. It receives statuses from
        /// SetAbortCalStatus only when no abort-complete handler is attached.
        /// </summary>
        public event EventHandler<OneParamEventArg<MTEnum.CalStatus>> CalStatusEvent;

        ///<summary>
        /// <see cref="IManualSystemReferenceCal.CalAbortCompleteEvent"/>
        ///</summary>
        public event EventHandler<OneParamEventArg<AC_MiddleTierPublic.MTEnum.CalStatus>> CalAbortCompleteEvent;

        #endregion

        /// <summary>
        /// tempDac starts at 0, so with no data filter the initial DAC is zero; otherwise
        /// RestoreTimeBaseDac fills it by reference. Seeding goes through SetInitialDacNum, so no
        /// DacNumChangeEvent fires during construction.
        /// </summary>
        public Manual100MHzCal(HundredMHzCal parent) : base(parent)
        {
            mobius2 = HardwareController.SysCtrl.HamClass.HamFactory.GetDifClass().GetDataFilter();
            ushort tempDac = 0;
            if (mobius2 != null)
            {
                mobius2.RestoreTimeBaseDac(ref tempDac);
            }
            SetInitialDacNum(tempDac);
        }
        ///<summary>
        ///returns DAC Number
        ///</summary>
        public UInt32 QueryDACNum()
        {
            try
            {
                // The value is read from the parent calibration object, not from the dacNum field
                // that DacNumber exposes.
                return Parent.QueryDACNum();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Set initial dac number.
        /// </summary>
        /// <param name="dac"></param>
        internal void SetInitialDacNum(UInt32 dac)
        {
            // Writes the field directly and bypasses the DacNumber setter, so listeners are not
            // told about this value.
            dacNum = dac;
        }

        public UInt32 DacNumber
        {
            get { return dacNum; }
            set
            {
                // Assigning the current value raises nothing. For example, if abort restores a DAC
                // of 2048 while DacNumber is already 2048, no event is sent.
                if (dacNum != value)
                {
                    dacNum = value;
                    if (DacNumChangeEvent != null)
                    {
                        DacNumChangeEvent(this, new OneParamEventArg<UInt32>(dacNum));
                    }
                }
            }
        }

        public UInt32 DacNumberK2
        {
            get { return dacNumK2; }
            set
            {
                if (dacNumK2 != value)
                {
                    dacNumK2 = value;
                    if (DacNumChangeEventK2 != null)
                    {
                        DacNumChangeEventK2(this, new OneParamEventArg<UInt32>(dacNumK2));
                    }
                }
            }
        }

        public double FrequencyNumber
        {
            get { return frequencyNum; }
            set
            {
                if (frequencyNum != value)
                {
                    frequencyNum = value;
                    if (FrequencyNumChangeEvent != null)
                    {
                        FrequencyNumChangeEvent(this, new OneParamEventArg<double>(frequencyNum));
                    }
                }
            }
        }


        /// <summary>
        /// Does nothing unless the system is in the manual 100 MHz cal state. The front panel is
        /// disabled and Parent.SavingManualCal is set while the sweep is stopped and the DAC is
        /// saved. A failing save is only logged, so the flag and the front panel are still restored
        /// afterwards. The sweep is not restarted here.
        /// </summary>
        public void SaveCal()
        {
            try
            {
                if (HardwareController.SysCtrl.SystemState == MTEnum.SystemStateEnum.SYSTEM_STATE_MANUAL_HUNDRED_MHZ_CAL)
                {
                    HardwareController.SysCtrl.DisableFrontPanel(true);
                    Parent.SavingManualCal = true;
                    if (mobius2 != null)
                    {
                        mobius2.StopSweep();
                        try
                        {
                            // No value is passed from this class, so what gets stored is whatever
                            // DAC the hardware currently holds, not DacNumber.
                            mobius2.SaveCurrentTimeBaseDac();
                        }
                        catch (Exception ex)
                        {
                            MtELWrapper.WriteErrorToEventLog(ex.Message + ": SaveCal in HundredMHzCal.cs");
                        }
                    }
                    Parent.SavingManualCal = false;
                    HardwareController.SysCtrl.DisableFrontPanel(false);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Set cal abort completion status.
        /// Send abortion event.
        /// </summary>
        /// <param name="arg"></param>
        internal void SetAbortCalStatus(OneParamEventArg<MTEnum.CalStatus> arg)
        {
            // An attached abort-complete handler takes the status exclusively, and the return
            // keeps it from also reaching CalStatusEvent. CalStatusEvent is only the fallback when
            // no such handler exists.
            if (CalAbortCompleteEvent != null)
            {
                CalAbortCompleteEvent(this, arg);
                return;
            }

            if (CalStatusEvent != null)
            {
                CalStatusEvent(this, arg);
            }
        }
        /// <summary>
        /// Override of the base hook; it forwards the status to CalStatusEvent subscribers with no
        /// state check.
        /// </summary>
        internal override void SendCalStatus(OneParamEventArg<AC_MiddleTierPublic.MTEnum.CalStatus> arg)
        {
            if (CalStatusEvent != null)
            {
                CalStatusEvent(this, arg);
            }
        }


        public void Perform()
        {
            try
            {
                // Starting is delegated entirely to the parent, using the manual-cal start
                // function and the time-base DAC calibration type.
                Parent.Perform(RalleRa.DspConst.START_FUNCTION.STARTFN_MAN_CAL,
                               MTEnum.HundredMhzCalTypeEnum.CAL_TYPE_TIME_BASE_DAC);
            }
            catch (VNAException.VNASystemException ex)
            {
                throw ex;
            }
        }

        public void AbortCal()
        {
            try
            {
                // In the manual 100 MHz state, abort is handled locally: the sweep is stopped and
                // the stored DAC is reloaded through DacNumber, so listeners see the revert. In
                // any other state the parent's AbortCal runs instead. Unlike ExitCalMode, this
                // path does not restart the sweep.
                if (HardwareController.SysCtrl.SystemState == MTEnum.SystemStateEnum.SYSTEM_STATE_MANUAL_HUNDRED_MHZ_CAL)
                {
                    if (mobius2 != null)
                    {
                        // Stays 0 if RestoreTimeBaseDac throws before filling it. In that case
                        // DacNumber is not assigned, because the exception skips the next line.
                        ushort orgDac = 0;
                        mobius2.StopSweep();
                        try
                        {
                            mobius2.RestoreTimeBaseDac(ref orgDac);
                            DacNumber = orgDac;
                        }
                        catch (Exception ex)
                        {
                            MtELWrapper.WriteErrorToEventLog(ex.Message + ": AbortCal in HundredMHzCal.cs");
                        }
                    }
                }
                else
                {
                    Parent.AbortCal();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }


        }

        /// <summary>
        /// Runs whatever the current state is. It reverts the DAC, restarts the sweep, leaves the
        /// calibration state and always reports PASS through the base SetCalCompletStatus.
        /// </summary>
        public void ExitCalMode()
        {
            try
            {
                if (mobius2 != null)
                {
                    ushort orgDac = 0;
                    mobius2.StopSweep();
                    try
                    {
                        mobius2.RestoreTimeBaseDac(ref orgDac);
                        DacNumber = orgDac;
                    }
                    catch (Exception ex)
                    {
                        MtELWrapper.WriteErrorToEventLog(ex.Message + ": AbortCal in HundredMHzCal.cs");
                    }
                    // Reached even when the restore failed, because that exception is caught and
                    // logged above.
                    mobius2.StartSweepIfNeeded(false);
                }
                // A processor-error state is kept as it is. Every other state is replaced by
                // normal.
                if (HardwareController.SysCtrl.SystemState != MTEnum.SystemStateEnum.SYSTEM_STATE_ACTIVE_PROCESSOR_ERROR)
                {
                    HardwareController.SysCtrl.SystemState = MTEnum.SystemStateEnum.SYSTEM_STATE_NORMAL;
                }
                SetCalCompletStatus(new OneParamEventArg<MTEnum.CalStatus>(MTEnum.CalStatus.PASS));
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
    }
}
