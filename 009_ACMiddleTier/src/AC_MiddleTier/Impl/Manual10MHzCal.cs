/*
 * Drives the manual 10 MHz system-reference calibration. It exposes the DAC and frequency values
 * with change events, and starts, saves, aborts and exits the cal, handing much of the work to the
 * parent TenMHzCal. Each operation branches on HardwareController.SysCtrl.ValleNor. Streamline and
 * StreamlineHW12Kives systems go through the DSP path: the parent save, a DSP channel stop, or
 * ActionClass flags. Other systems use the mobius2 interface to stop sweeping and then save or
 * restore the time-base DAC. Status reaches listeners through SendCalStatus and SetAbortCalStatus.
 */
using System;
using System.Linq;
using AC_MiddleTierPublic;
using Mobius_USB_Interface;
using VNAException = AC_MiddleTierPublic.VNAException;

namespace AC_MiddleTier.Impl
{
    class Manual10MHzCal : Manual10MhzCalAbstract, IManualSystemReferenceCal
    {
        #region Events (4)

        /// <summary>
        /// Event when DAC number has been changed.
        /// </summary>
        public event EventHandler DacNumChangeEvent;
        /// <summary>
        /// Event when frequency number has been changed. 
        /// </summary>
        public event EventHandler FrequencyNumChangeEvent;
        /// <summary>
        /// Event when tell UI that cal status has changed.
        /// </summary>
        public event EventHandler<OneParamEventArg<MTEnum.CalStatus>> CalStatusEvent;
        /// <summary>
        /// Event when tell UI that cal abort has completed.
        /// </summary>
        public event EventHandler<OneParamEventArg<MTEnum.CalStatus>> CalAbortCompleteEvent;

        #endregion Events

        #region Constructor (1)

        /// <summary>
        /// Resolved once in the constructor and possibly null. Every non-Streamline branch checks
        /// it and skips the hardware work when it is null.
        /// </summary>
        private IMobius mobius2;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parent">TenMHzCal object why this one created. </param>
        public Manual10MHzCal(TenMHzCal parent)
            : base(parent)
        {
            mobius2 = HardwareController.SysCtrl.HamClass.HamFactory.GetDifClass().GetDataFilter();
        }

        #endregion Constructor

        #region Methods (5)

        /// <summary>
        /// Get the number of DAC from EEprom.
        /// </summary>
        /// <returns>rtn. DAC number. </returns>
        public uint QueryDACNum()
        {
            try
            {
                return Parent.QueryDACNum();
            }
            catch (Exception exc)
            {
                // Any failure from the parent query reaches the caller. Nothing is logged or
                // swallowed here.
                throw exc;
            }
        }

        /// <summary>
        /// Writes the field directly, so unlike the DacNumber setter it never raises
        /// DacNumChangeEvent.
        /// </summary>
        internal void SetInitialDacNum(uint dac)
        {
            dacNum = dac;
        }
        /// <summary>
        /// Get the value of the DAC number
        /// </summary>
        public uint DacNumber
        {
            get
            {
                // On a Streamline system, while dacNum still holds 1000, each read queries the
                // parent and caches the result. Later reads return the cached value unless the
                // query returned 1000 again. Other system types always return the stored value.
                if (dacNum == 1000 && HardwareController.SysCtrl.ValleNor == MTEnum.ValleNor.Streamline)
                {
                    dacNum = QueryDACNum();
                }
                return dacNum;
            }
            set
            {
                // The event fires only on a real change. Assigning the current value again raises
                // nothing.
                if (dacNum != value)
                {
                    dacNum = value;

                    if (DacNumChangeEvent != null)
                    {
                        DacNumChangeEvent(this, new OneParamEventArg<uint>(dacNum));
                    }
                }
            }
        }

        public uint DacNumberK2
        {
            get
            {
                // The getter always throws VNA_NOT_SUPPORTED, while the setter discards its value.
                throw new VNAException.VNAArgumentException(VNAException.ExceptionEnum.VNA_NOT_SUPPORTED, "Invalid request. No implementation for a 10MHz cal", "Invalid query");
            }
            set
            {
                
            }
        }

        /// <summary>
        /// Get the value of the frequency number
        /// </summary>
        public double FrequencyNumber
        {
            get
            {
                return frequencyNum;
            }
            set
            {
                // Uses exact double equality, so setting 10000000.0 twice in a row raises
                // FrequencyNumChangeEvent only once.
                if (frequencyNum != value)
                {
                    frequencyNum = value;

                    if (FrequencyNumChangeEvent != null)
                    {
                        FrequencyNumChangeEvent(this,
                            new OneParamEventArg<double>(frequencyNum));

                    }

                }
            }
        }

        /// <summary>
        /// Save this cal.
        /// </summary>
        public void SaveCal()
        {
            try
            {
                // Outside ManualCalMode, SaveCal returns without doing anything.
                if (HardwareController.SysCtrl.SystemState == MTEnum.SystemStateEnum.ManualCalMode)
                {
                    if (HardwareController.SysCtrl.ValleNor == MTEnum.ValleNor.Streamline || HardwareController.SysCtrl.ValleNor == MTEnum.ValleNor.StreamlineHW12Kives)
                    {
                        // First save in DSP
                        Parent.SendLoadedCalToDspToSaveManualCal();
                    }
                    else
                    {
                        // The front panel and the SavingManualCal flag bracket the hardware save.
                        // Because the inner catch only logs SaveCurrentTimeBaseDac failures, the
                        // flag is still cleared and the panel re-enabled afterwards.
                        HardwareController.SysCtrl.DisableFrontPanel(true);     // disable front panel control
                        Parent.SavingManualCal = true;           // start saving manual cal

                        if (mobius2 != null)
                        {
                            // The sweep is stopped before the current time-base DAC is written.
                            mobius2.StopSweep();
                            try
                            {
                                mobius2.SaveCurrentTimeBaseDac();
                            }
                            catch(Exception exc)
                            {
                                MtELWrapper.WriteErrorToEventLog(exc.Message + ": SaveCal in TenMHzCal.cs");
                            }
                        }

                        Parent.SavingManualCal = false;           // end saving manual cal

                        HardwareController.SysCtrl.DisableFrontPanel(false);    // enable front panel control
                    }
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// This func is for send event to UI about abort cal complete. 
        /// </summary>
        /// <param name="arg">event arg. </param>
        internal void SetAbortCalStatus(OneParamEventArg<MTEnum.CalStatus> arg)
        {
            // Only one event carries the abort result. CalAbortCompleteEvent takes it when it has
            // subscribers, and CalStatusEvent receives it only otherwise.
            if (CalAbortCompleteEvent != null)
            {
                CalAbortCompleteEvent(this, arg);
            }
            else if (CalStatusEvent != null)
            {
                CalStatusEvent(this, arg);
            }
        }

        internal override void SendCalStatus(OneParamEventArg<MTEnum.CalStatus> arg)
        {
            // With no subscribers, the status is simply dropped.
            if (CalStatusEvent != null)
            {
                CalStatusEvent(this, arg);
            }
        }

        #endregion Methods
        #region IManualSystemReferenceCal Members

        /// <summary>
        /// Perform the 10MHz cal. 
        /// </summary>
        public void Perform()
        {
            try
            {
                // Starts the parent cal with the manual system-reference start function and the 10
                // MHz type. Only VNASystemException is caught and rethrown; other exceptions
                // propagate unchanged.
                Parent.Perform(RalleRa.DspConst.START_FUNCTION.SYSTEM_REFERENCE_MANUAL, MTEnum.TenMhzCalTypeEnum.Type_10_MHz);
            }
            catch (VNAException.VNASystemException exc)
            {
                throw exc;
            }
        }
        /// <summary>
        /// Abort the current cal
        /// </summary>
        public new void AbortCal()
        {
            try
            {
                // In ManualCalMode the abort is handled here. In any other state it is passed to
                // the parent.
                if (HardwareController.SysCtrl.SystemState == MTEnum.SystemStateEnum.ManualCalMode)
                {
                    if (HardwareController.SysCtrl.ValleNor == MTEnum.ValleNor.Streamline || HardwareController.SysCtrl.ValleNor == MTEnum.ValleNor.StreamlineHW12Kives)
                    {
                        AC_IntCommonInterfaces.IDspChannelCollection dspChannelCollection = HardwareController.SysCtrl.HamClass.DspChannelCollection;
                        // Sends ABORT_CALIBRATION on the default manual DSP channel. It then
                        // re-reads the DAC through the DacNumber setter, so subscribers see the
                        // restored value if it differs.
                        AC_IntCommonInterfaces.IDspChannel dspChannel = dspChannelCollection.GetChannel(RalleRa.DspConst.CHANNEL_NUMBER.DEFAULT_MAN_CHANNEL);

                        dspChannel.Execute.Stop(RalleRa.DspConst.STOP_FUNCTION.ABORT_CALIBRATION);
                        MtELWrapper.WriteInfoToEventLog("Send abort to manual 10MHz cal.");

                        DacNumber = QueryDACNum();
                    }
                    else if (mobius2 != null)
                    {
                        mobius2.StopSweep();

                        // Starts at 0 because a ref argument must be assigned first.
                        // RestoreTimeBaseDac fills it in. If the restore throws, the failure is
                        // logged and DacNumber keeps its old value.
                        ushort eepromNumber = 0;

                        try
                        {
                            mobius2.RestoreTimeBaseDac(ref eepromNumber);
                            DacNumber = eepromNumber;
                        }
                        catch(Exception exc)
                        {
                            MtELWrapper.WriteErrorToEventLog(exc.Message + ": AbortCal in TenMHzCal.cs");
                        }
                    }
                }
                else
                {
                    Parent.AbortCal();
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }


        }

        /// <summary>
        /// Exit the current cal procedure and back to monitor mode
        /// </summary>
        public new void ExitCalMode()
        {
            try
            {
                // Unlike AbortCal, ExitCalMode does not check for ManualCalMode. On Streamline
                // systems the PRESET stop is flagged and applied through SettingChanges first. The
                // start-sweep flag is applied in a second SettingChanges call, so the stop is
                // processed before sweeping resumes.
                if (HardwareController.SysCtrl.ValleNor == MTEnum.ValleNor.Streamline || HardwareController.SysCtrl.ValleNor == MTEnum.ValleNor.StreamlineHW12Kives)
                {
                    ActionClass.StopFunction = RalleRa.DspConst.STOP_FUNCTION.PRESET;
                    ActionClass.ActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.DSPStopFunction);
                    ActionClass.SettingChanges();

                    ActionClass.ActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.SendStartSweep);
                    ActionClass.SettingChanges();
                }
                else if (mobius2 != null)
                {
                    // Follows the same restore sequence as AbortCal, but also restarts sweeping
                    // afterwards.
                    ushort eepromNumber = 0;

                    mobius2.StopSweep();

                                        
                    try
                    {
                        mobius2.RestoreTimeBaseDac(ref eepromNumber);
                        DacNumber = eepromNumber;
                    }
                    catch(Exception exc) 
                    {
                        MtELWrapper.WriteErrorToEventLog(exc.Message + ": AbortCal in TenMHzCal.cs");
                    }

                    // Runs even when the restore failed and was only logged.
                    mobius2.StartSweepIfNeeded(false);
                }

                // FirstRunMode is kept as it is; every other state returns to Monitor.
                if (HardwareController.SysCtrl.SystemState != MTEnum.SystemStateEnum.FirstRunMode)
                {
                    HardwareController.SysCtrl.SystemState = MTEnum.SystemStateEnum.Monitor;
                }

                // PASSED is reported on every path that reaches this line, including when mobius2
                // is null and no hardware was touched.
                SetCalCompletStatus(new OneParamEventArg<MTEnum.CalStatus>(MTEnum.CalStatus.PASSED));

            }
            catch (Exception exc)
            {
                throw exc;
            }
        }


        #endregion
    }
}
