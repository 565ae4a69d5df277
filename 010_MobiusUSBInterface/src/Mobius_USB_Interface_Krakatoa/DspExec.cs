/*
 * Drives sweeps and calibrations on the board through the IMobius layer passed to the constructor,
 * and reads the mode and one-shot flags from the DspConfig shared with the configuration side.
 * Each Start form first writes the measurement direction (in traditional mode only) and the IF-cal
 * request, then starts a sweep only for START_MEASURE_STATE. IF normalization and Q-data
 * collection are requested once, and their flags are cleared afterwards. StartHardwareCal runs an
 * IF or IF filter calibration, reports the result through IFCalStatusEvent and restarts sweeping.
 * Hold, UnHold and Trigger change the layer's sweep state and flags, and many interface members
 * have empty bodies.
 */
using System;
using AC_IntCommonInterfaces;
using static RalleRa.DspConst;
using TIME_STAMP_STRUCT = RalleRa.DspConst.TIME_STAMP_STRUCT;
using BrireZo;
using Mobius_USB_Interface;

using AC_MiddleTierPublic;

namespace Mobius_USB_Interface_Krakatoa
{
    public class DspExec : IDspExec
    {
        /// <summary>
        /// Hardware layer that every command goes through; it is checked for null only in
        /// StartHardwareCal.
        /// </summary>
        private Mobius_USB_Interface.IMobius mobius2;
        /// <summary>
        /// Shared settings object: Start reads MeasureMode, MeasureDirection, IfNormalize and
        /// CollectQData from it, and clears the last two after acting on them.
        /// </summary>
        DspConfig m_dspConfig;
        /// <summary>
        /// Raised by StartHardwareCal with SUCCESS or ERROR after an IF calibration; with no
        /// subscriber the result is dropped and the sweep is not restarted there.
        /// </summary>
        public event EventHandler<OneParamEventArg<MTEnum.CalStatus>> IFCalStatusEvent;

        private DspConfig DspConfig
        {
            get
            {
                return m_dspConfig;
            }
            set
            {
                m_dspConfig = value;
            }
        }

        /// <summary>
        /// Exposes the layer given to the constructor; that field is assigned nowhere else, so it
        /// stays the same for the object's lifetime.
        /// </summary>
        public Mobius_USB_Interface.IMobius MobiusLayer
        {
            get
            {
                return mobius2;
            }
        }
 
        /// <summary>
        /// Neither argument is checked: a null config makes the first Start call throw, and a null
        /// layer makes every board call throw except in StartHardwareCal.
        /// </summary>
        public DspExec(Mobius_USB_Interface.IMobius m, DspConfig config)
        {
            mobius2 = m;
            this.DspConfig = config;
        }

        ~DspExec()
        {
        }

        /// <summary>
        /// Steps run in a fixed order: measurement direction (traditional mode only), IF-cal
        /// request, Q-data collection, sweep start. For any START_FUNCTION other than
        /// START_MEASURE_STATE only the preparation writes happen. Errors from the IF-cal and
        /// Q-data writes are logged and swallowed, so the sweep still starts; a false result from
        /// StartSweep throws.
        /// </summary>
        public void Start(START_FUNCTION value, Boolean repeatSweep)
        {
            if (this.DspConfig.MeasureMode == MEASUREMENT_MODE.TRADITIONAL)
            {
                mobius2.WriteMeasurementType(this.DspConfig.MeasureDirection);
            }
            // IF normalization is one-shot: request byte 1 is sent for this start only and the
            // flag is cleared even if the write failed and was logged, so the next start sends 0
            // unless the flag is set again.
            if (this.DspConfig.IfNormalize)
            {
                try
                {
                    try
                    {
                        mobius2.WriteDoIFCal((Byte)1); // Start IF Calibration
                    }
                    catch (Exception e)
                    {
                        ManagedEventLog.GetInstance().WriteErrorFromSource(ManagedEventLog.LogSources.MobiusDrivers, e.Message + ": DspExec->Start");
                    }
                }
                catch (Exception)
                {
                }
                this.DspConfig.IfNormalize = false;
            }
            else
            {
                try
                {
                    mobius2.WriteDoIFCal((Byte)0);
                }
                catch (Exception e)
                {
                    ManagedEventLog.GetInstance().WriteErrorFromSource(ManagedEventLog.LogSources.MobiusDrivers, e.Message + ": DspExec->Start");
                }
            }

            // Q-data collection is also requested once; the flag is cleared whether or not
            // CollectQData threw.
            if (this.DspConfig.CollectQData)
            {
                try
                {
                    mobius2.CollectQData();
                }
                catch (Exception e)
                {
                    ManagedEventLog.GetInstance().WriteErrorFromSource(ManagedEventLog.LogSources.MobiusDrivers, e.Message + ": DspExec->Start");
                }
                this.DspConfig.CollectQData = false;
            }

            switch (value)
            {
                case START_FUNCTION.START_MEASURE_STATE:
                    // repeatSweep is passed straight to the layer: Start(value) passes false and
                    // StartRepeatSweep passes true.
                    if (!mobius2.StartSweep(repeatSweep))
                    {
                        throw new System.Exception("Error starting sweep.");
                    }
                    break;
                default:
                    break;
            }
        }

        public void Start(START_FUNCTION value)
        {
            Start(value, false);
        }

        public void StartRepeatSweep(START_FUNCTION value)
        {
            Start(value, true);
        }

        /// <summary>
        /// Same preparation as Start(value, repeatSweep) but without the Q-data step; channel is
        /// not used, and the sweep starts as non-repeating.
        /// </summary>
        public void Start(START_FUNCTION value, CHANNEL_TYPE channel)
        {
            if (this.DspConfig.MeasureMode == MEASUREMENT_MODE.TRADITIONAL)
            {
                mobius2.WriteMeasurementType(this.DspConfig.MeasureDirection);
            }
            if (this.DspConfig.IfNormalize)
            {
                try
                {
                    mobius2.WriteDoIFCal((Byte)1); // Start IF Calibration
                }
                catch (Exception e)
                {
                    ManagedEventLog.GetInstance().WriteErrorFromSource(ManagedEventLog.LogSources.MobiusDrivers, e.Message + ": DspExec->Start");
                }
                this.DspConfig.IfNormalize = false;
            }
            else
            {
                try
                {
                    mobius2.WriteDoIFCal((Byte)0);
                }
                catch (Exception e)
                {
                    ManagedEventLog.GetInstance().WriteErrorFromSource(ManagedEventLog.LogSources.MobiusDrivers, e.Message + ": DspExec->Start");
                }
            }

            switch (value)
            {
                case START_FUNCTION.START_MEASURE_STATE:
                    if (!mobius2.StartSweep(false))
                    {
                        throw new System.Exception("Error starting sweep.");
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Identical to the channel form; portNumber and targetPower are not used.
        /// </summary>
        public void Start(START_FUNCTION value, CHANNEL_TYPE channel, PORT_NUM_TYPE portNumber, float targetPower)
        {
            if (this.DspConfig.MeasureMode == MEASUREMENT_MODE.TRADITIONAL)
            {
                mobius2.WriteMeasurementType(this.DspConfig.MeasureDirection);
            }
            if (this.DspConfig.IfNormalize)
            {
                try
                {
                    mobius2.WriteDoIFCal((Byte)1); // Start IF Calibration
                }
                catch (Exception e)
                {
                    ManagedEventLog.GetInstance().WriteErrorFromSource(ManagedEventLog.LogSources.MobiusDrivers, e.Message + ": DspExec->Start");
                }
                this.DspConfig.IfNormalize = false;
            }
            else
            {
                try
                {
                    mobius2.WriteDoIFCal((Byte)0);
                }
                catch (Exception e)
                {
                    ManagedEventLog.GetInstance().WriteErrorFromSource(ManagedEventLog.LogSources.MobiusDrivers, e.Message + ": DspExec->Start");
                }
            }

            switch (value)
            {
                case START_FUNCTION.START_MEASURE_STATE:
                    if (!mobius2.StartSweep(false))
                    {
                        throw new System.Exception("Error starting sweep.");
                    }
                    break;
                default:
                    break;
            }
        }

        public void Start(START_FUNCTION value, CHANNEL_TYPE channel, PORT_NUM_TYPE portNumber, float targetPower, TIME_STAMP_STRUCT timeStamp)
        {
        }

        /// <summary>
        /// Sends dacNumber to the time-base DAC; value and timeStamp are not used. In an unchecked
        /// context the cast to UInt16 keeps only the low 16 bits, so 70000 is sent as 4464.
        /// Exceptions reach the caller unchanged.
        /// </summary>
        public void StartTenMHz(START_FUNCTION value, int dacNumber, TIME_STAMP_STRUCT timeStamp)
        {
            try
            {
                mobius2.ChangeTimeBaseDac((UInt16)dacNumber);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Goes to the same ChangeTimeBaseDac call as StartTenMHz, so both forms write the same
        /// setting.
        /// </summary>
        public void StartHundredMHz(START_FUNCTION value, int dacNumber, TIME_STAMP_STRUCT timeStamp)
        {
            try
            {
                mobius2.ChangeTimeBaseDac((UInt16)dacNumber);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void StartHundredMHz(START_FUNCTION value, double frequencyNumber, TIME_STAMP_STRUCT timeStamp)
        {
            
        }

        public void StartGeneric<T, U>(T status, U subStatus, int value)
        {

        }

        public void StartGeneric<T, U>(T status, U subStatus, double value)
        {

        }

        public void StartGeneric<T, U>(T status, U subStatus, TIME_STAMP_STRUCT timeStamp)
        {
            
        }

        public void StartGeneric<T, U>(T status, U subStatus, int value, TIME_STAMP_STRUCT timeStamp)
        {

        }

        public void StartGeneric<T, U>(T status, U subStatus, double value, TIME_STAMP_STRUCT timeStamp)
        {

        }

        /// <summary>
        /// Runs an IF calibration for START_AUTO_IF_CAL_STATE or an IF filter calibration for
        /// START_IF_FILTER_CAL_STATE, and does nothing for every other value. It also returns early
        /// when the layer is null or uses fake measurement data.
        /// </summary>
        public void StartHardwareCal(START_FUNCTION value, TIME_STAMP_STRUCT timeStamp)
        {
            IFCalMode mode = IFCalMode.Unassigned;
            if (START_FUNCTION.START_AUTO_IF_CAL_STATE == value)
                mode = IFCalMode.IFCal;
            else if (START_FUNCTION.START_IF_FILTER_CAL_STATE == value)
                mode = IFCalMode.IFFilterCal;

            if (START_FUNCTION.START_AUTO_IF_CAL_STATE == value || START_FUNCTION.START_IF_FILTER_CAL_STATE == value)
            {
                if (null != this.mobius2)
                {
                    if (this.mobius2.UseFakeMeasData)
                    {
                        return;
                    }
                    
                    try
                    {
                        RETURN_STATUS_INFO status = RETURN_STATUS_INFO.NIOS_RET_PC_NONE;
                        // PerformIFCal returns the board result in status. Only
                        // NIOS_RET_PC_SUCCESS becomes SUCCESS, and any other code is reported as
                        // ERROR.
                        mobius2.PerformIFCal(mode, out status);
                        MTEnum.CalStatus eventArgsStatus;
                        if (this.IFCalStatusEvent != null)
                        {
                            // Translate status enum's
                            if (status == RETURN_STATUS_INFO.NIOS_RET_PC_SUCCESS)
                                eventArgsStatus = MTEnum.CalStatus.SUCCESS;
                            else
                                eventArgsStatus = MTEnum.CalStatus.ERROR;

                            // Handlers run synchronously, before StartSweep is called.
                            this.IFCalStatusEvent(this, new OneParamEventArg<MTEnum.CalStatus>(eventArgsStatus));
                            mobius2.StartSweep(false);
                        }
                    }
                    catch (Exception)
                    {
                        // On any failure the sweep is restarted before the exception is rethrown
                        // to the caller.
                        mobius2.StartSweep(false);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Hands the 10 MHz coefficients to LoadTimeBaseCalConfig; its boolean result is not
        /// checked, and exceptions propagate as they are.
        /// </summary>
        public void LoadedTenMHzCal(HWC_10MHZ_CAL_COEFF config)
        {
            try
            {
                mobius2.LoadTimeBaseCalConfig(config);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same as LoadedTenMHzCal, with the 100 MHz coefficient type.
        /// </summary>
        public void LoadedHundredMHzCal(HWC_100MHZ_CAL_COEFF config)
        {
            try
            {
                mobius2.LoadTimeBaseCalConfig(config);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void Save10MHzDacNum(int dacNumber)
        {

        }


        public void Save100MHzDacNum(int dacNumber)
        {

        }

        /// <summary>
        /// Only the three listed stop kinds stop the sweep, and a false result throws; any other
        /// value returns without touching the board.
        /// </summary>
        public void Stop(STOP_FUNCTION value)
        {
            switch (value)
            {
                case STOP_FUNCTION.STOP_CAL_FILTER:
                case STOP_FUNCTION.ABORT_IF_CAL_STATE:
                case STOP_FUNCTION.DEFAULT_STOP:
                    if (!mobius2.StopSweep())
                    {
                        throw new System.Exception("Error stopping sweep.");
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Same as Stop(value); dacNumber is not used.
        /// </summary>
        public void Stop(STOP_FUNCTION value, int dacNumber)
        {
            switch (value)
            {
                case STOP_FUNCTION.STOP_CAL_FILTER:
                case STOP_FUNCTION.ABORT_IF_CAL_STATE:
                case STOP_FUNCTION.DEFAULT_STOP:
                    if (!mobius2.StopSweep())
                    {
                        throw new System.Exception("Error stopping sweep.");
                    }
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// Maps the hold kind onto the layer's HoldSweepState. Average-and-hold is treated as a
        /// plain hold, and values not listed change nothing.
        /// </summary>
        public void Hold(HOLD_FUNCTION value)
        {
            switch (value)
            {
                case HOLD_FUNCTION.HOLD_NOW_PER_DISP_CHAN:
                    mobius2.HoldSweepState = HoldState.Hold;
                    break;
                case HOLD_FUNCTION.SINGLE_AND_HOLD_PER_DISP_CHAN:
                    mobius2.HoldSweepState = HoldState.SingleSweepAndHold;
                    break;
                case HOLD_FUNCTION.AVERAGE_AND_HOLD:
                    mobius2.HoldSweepState = HoldState.Hold;
                    break;
                // Both flags are set before the state, so they are already in place when
                // HoldSweepState is assigned; UnHold clears all three together.
                case HOLD_FUNCTION.REPEAT_SINGLE_SWEEP_AND_HOLD:
                    mobius2.WriteSingleSweepFlag = true;  // Prevent single sweep flag from being reset every sweep
                    mobius2.CanSendRepeatSweep = true; // Prevent Hold() from sending HOLD
                    mobius2.HoldSweepState = HoldState.SingleSweepAndHold;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Every listed resume kind returns to continuous sweeping: single-sweep byte 0 is written,
        /// then both flags are cleared and the state is set to Sweep. A failed write is logged, and
        /// the flags and state are reset anyway.
        /// </summary>
        public void UnHold(UNHOLD_FUNCTION value)
        {
            switch (value)
            {
                case UNHOLD_FUNCTION.GO_FROM_CW:
                case UNHOLD_FUNCTION.CONTINUOUS_SWEEP_PER_DISP_CHAN:
                case UNHOLD_FUNCTION.RESTART_SWEEP_PER_DISP_CHAN:
                case UNHOLD_FUNCTION.GO_FROM_REPEATED_SWEEP_HOLD:
                    {
                        Byte buf = System.Convert.ToByte(0);
                        try
                        {
                            mobius2.WriteSingleSweep(buf);
                        }
                        catch (Exception e)
                        {
                            ManagedEventLog.GetInstance().WriteErrorFromSource(ManagedEventLog.LogSources.MobiusDrivers, e.Message + ": DspExec->Hold");
                        }

                        mobius2.CanSendRepeatSweep = false;
                        mobius2.WriteSingleSweepFlag = false;
                        mobius2.HoldSweepState = HoldState.Sweep;
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Restarts sweeping with a fresh configuration by calling stop, Reconfigure(0, true) and a
        /// non-repeating start. Their boolean results are not checked, so each step runs whatever
        /// the one before returned.
        /// </summary>
        public void Trigger()
        {
            mobius2.StopSweep();
            mobius2.Reconfigure(0, true);
            mobius2.StartSweep(false);
        }

        // A programmed point (pulse or point-by-point leveling) is executed as this board executes a
        // triggered measurement: through Trigger. The board has no external analog DAC, so that value is
        // not sent (as ExtAnalogOutInputConfig). The special single hold goes as Hold.
        public void ExecutePulseProg(RalleRa.DspConst.CHANNEL_TYPE channel, uint index, uint status, uint contPulse, uint pulseLeveling)
        {
            Trigger();
        }

        public void ExecutePointProgAndExtAnalogDac(RalleRa.DspConst.CHANNEL_TYPE channel, uint index, uint status, uint dac)
        {
            Trigger();
        }

        public void ExecuteExtAnalogDac(RalleRa.DspConst.CHANNEL_TYPE channel, uint dac)
        {
        }

        public void SpecialSingHold(RalleRa.DspConst.HOLD_FUNCTION value)
        {
            Hold(value);
        }

        public void PowerResetDutAut(DUT_AUT_FUNCTION value)
        {
           
        }
        
       public void StartGeneric<T, U>(T status, U subStatus)
       {
           
       }

        public void StopGeneric<T, U>(T status, U subStatus)
        {
            
        }

        /// <summary>
        /// The other generic forms return without effect, but this one throws on every call.
        /// </summary>
        public void StartGeneric<T, U, V>(T status, U subStatus, V subStatus2, int value, TIME_STAMP_STRUCT timeStamp)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
