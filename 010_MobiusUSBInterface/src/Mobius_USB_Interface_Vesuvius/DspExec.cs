/*
 * Drives the board's sweeps and VCO calibration through the IMobius layer, and reads the mode and
 * one-shot flags from the DspConfig given to the constructor. Each Start form writes the
 * measurement direction (in traditional mode) and the IF-cal request, then starts a sweep or runs
 * StartVCOCal depending on the START_FUNCTION. Only Start(value, repeatSweep) handles the Q-data
 * request. No exception is caught here, so a failing write stops the sequence before later steps
 * and before a flag is cleared. Hold, UnHold and Trigger set the layer's sweep state and
 * single-sweep flags, and many members are empty.
 */
using System;
using RalleRa;
using static RalleRa.DspConst;
using AC_IntCommonInterfaces;
using Mobius_USB_Interface;
using TIME_STAMP_STRUCT = RalleRa.DspConst.TIME_STAMP_STRUCT;

namespace Mobius_USB_Interface_Vesuvius
{
    public class DspExec : IDspExec
    {
        Mobius_USB_Interface.IMobius mobius2;
        /// <summary>
        /// Shared with the configuration side; IfNormalize and CollectQData set there are consumed
        /// and cleared by Start.
        /// </summary>
        DspConfig dspConfig;
        DspConfig DspConfig
        {
            get { return dspConfig; }
            set { dspConfig = value; }
        }


        public DspExec(Mobius_USB_Interface.IMobius m, DspConfig config)
        {
            mobius2 = m;
            dspConfig = config;
        }

       ~DspExec() 
        {
        }


        /// <summary>
        /// Steps run in order: direction write, IF-cal request (1 and clear the flag, or 0), Q-data
        /// collection, then the START_FUNCTION action. If WriteDoIFCal or CollectQData throws, the
        /// flag stays set and is sent again on the next start.
        /// </summary>
        public void Start(START_FUNCTION value, bool repeatSweep)
        {
            if (this.DspConfig.MeasureMode == MEASUREMENT_MODE.TRADITIONAL)
            {
                mobius2.WriteMeasurementType(dspConfig.MeasureDirection);
            }

            if (this.DspConfig.IfNormalize == true)
            {
                mobius2.WriteDoIFCal(1);
                // Clearing the flag through the property writes nothing to the board; only setting
                // it true calls UpdateDateTimeStamp.
                this.DspConfig.IfNormalize = false;

            }
            else
                mobius2.WriteDoIFCal(0);


            if (this.DspConfig.CollectQData == true)
            {
                mobius2.CollectQData();
                this.DspConfig.CollectQData = false;
            }



            switch (value)
            {
                case START_FUNCTION.START_MEASURE_STATE:
                    if (!mobius2.StartSweep(repeatSweep))
                    {
                        throw (new Exception("Error starting sweep."));
                    }


                    break;

                // VCO calibration runs without starting a sweep, and a false result throws. Any
                // other value only performs the preparation above.
                case START_FUNCTION.START_VCO_CAL_STATE:

                    if (mobius2.StartVCOCal() == false)
                    {
                        throw (new Exception("Error running VCO cal."));
                    }

                    break;


                default:

                    break;
            };

        }
        public void Start(START_FUNCTION value)
        {
            this.Start(value, false);
        }

        public void StartRepeatSweep(START_FUNCTION value )
        {
            this.Start(value, true);
        }


        /// <summary>
        /// Same steps as Start(value, repeatSweep) without Q-data collection, and the sweep is
        /// non-repeating; channel is not used.
        /// </summary>
        public void Start(START_FUNCTION value, CHANNEL_TYPE channel)
        {
            if (this.DspConfig.MeasureMode == MEASUREMENT_MODE.TRADITIONAL)
            {
                mobius2.WriteMeasurementType(this.DspConfig.MeasureDirection);
            }

            if (this.DspConfig.IfNormalize == true)
            {
                mobius2.WriteDoIFCal(1);
                this.DspConfig.IfNormalize = false;

            }
            else
                mobius2.WriteDoIFCal(0);

            switch (value)
            {
                case START_FUNCTION.START_MEASURE_STATE:

                    if (!mobius2.StartSweep(false))
                    {
                        throw (new Exception("Error starting sweep."));
                    }

                    break;

                case START_FUNCTION.START_VCO_CAL_STATE:

                    if (!mobius2.StartVCOCal())
                    {
                        throw (new Exception("Error running VCO cal."));
                    }

                    break;

                default:

                    break;
            };


        }

        /// <summary>
        /// Same as the channel form; portNumber and targetPower are not used.
        /// </summary>
        public void Start(START_FUNCTION value, CHANNEL_TYPE channel, PORT_NUM_TYPE portNumber, float targetPower)
        {
            if (this.DspConfig.MeasureMode == MEASUREMENT_MODE.TRADITIONAL)
            {
                mobius2.WriteMeasurementType(this.DspConfig.MeasureDirection);
            }

            if (this.DspConfig.IfNormalize == true)
            {
                mobius2.WriteDoIFCal(1);
                this.DspConfig.IfNormalize = false;

            }
            else
                mobius2.WriteDoIFCal(0);

            switch (value)
            {
                case START_FUNCTION.START_MEASURE_STATE:

                    if (!mobius2.StartSweep(false))
                    {
                        throw (new Exception("Error starting sweep."));
                    }

                    break;

                case START_FUNCTION.START_VCO_CAL_STATE:
                    if (!mobius2.StartVCOCal())
                    {
                        throw (new Exception("Error running VCO cal."));
                    }

                    break;

                default:

                    break;
            };


        }
        /// <summary>
        /// This is an overloaded method that takes additional parameters.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="timeStamp"></param>
        public void Start(START_FUNCTION value, CHANNEL_TYPE channel, PORT_NUM_TYPE portNumber, float targetPower, TIME_STAMP_STRUCT timeStamp)
        {


        }


        /// <summary>
        /// Sends dacNumber to the time-base DAC as a 16-bit value; value and timeStamp are not
        /// used, and both 100 MHz forms do nothing.
        /// </summary>
        public void StartTenMHz(START_FUNCTION value, int dacNumber, TIME_STAMP_STRUCT timeStamp)
        {

                mobius2.ChangeTimeBaseDac((ushort)dacNumber);


        }

        public void StartHundredMHz(START_FUNCTION value, int dacNumber, TIME_STAMP_STRUCT timeStamp)
        {
        
        }

        public void StartHundredMHz(START_FUNCTION value, Double frequencyNumber, TIME_STAMP_STRUCT timeStamp)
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
        public void StartHardwareCal(START_FUNCTION value, TIME_STAMP_STRUCT timeStamp)
        {

        }

        /// <summary>
        /// The 10 MHz coefficients are sent and a false result throws, while the 100 MHz form below
        /// does nothing.
        /// </summary>
        public void LoadedTenMHzCal(RalleRa.DspConst.HWC_10MHZ_CAL_COEFF config)
        {
            if (mobius2.LoadTimeBaseCalConfig(config) == false)
            {
                throw (new Exception("Error savingCurrentTimeBaseDac."));
            }

        }

        public void LoadedHundredMHzCal(RalleRa.DspConst.HWC_100MHZ_CAL_COEFF config)
        {
        }

        public void Save10MHzDacNum(int dacNumber)
        {
         
        }

        public void Save100MHzDacNum(int dacNumber)
        {
        }

        /// <summary>
        /// Three stop kinds stop the sweep and throw on a false result; GEN_2 and all other values
        /// return without a board call.
        /// </summary>
        public void Stop(STOP_FUNCTION value)
        {

            switch (value)
            {
                case (STOP_FUNCTION.VCO_CAL):
                case (STOP_FUNCTION.DEFAULT_STOP):
                case (STOP_FUNCTION.ABORT_CAL_STATE):
                    if (!mobius2.StopSweep())
                    {
                        throw (new Exception("Error stopping sweep."));
                    }

                    break;

                case (STOP_FUNCTION.GEN_2):
                    break;
            };
        }

        /// <summary>
        /// Same as Stop(value); dacNumber is not used.
        /// </summary>
        public void Stop(STOP_FUNCTION value, int dacNumber)
        {

            switch (value)
            {
                case (STOP_FUNCTION.VCO_CAL):
                case (STOP_FUNCTION.DEFAULT_STOP):
                case (STOP_FUNCTION.ABORT_CAL_STATE):
                    if (!mobius2.StopSweep())
                    {
                        throw (new Exception("Error stopping sweep."));
                    }

                    break;

                case (STOP_FUNCTION.GEN_2):
                    break;
            };
        }

        /// <summary>
        /// Maps the hold kind onto HoldSweepState: all-channel hold and frequency hold become Hold,
        /// and per-display-channel hold becomes SingleSweepAndHold. Values not listed change
        /// nothing.
        /// </summary>
        public void Hold(HOLD_FUNCTION value)
        {
            byte m_singleSweep;

            switch (value)
            {
                case HOLD_FUNCTION.HOLD_NOW_ALL_CHAN:
                    mobius2.HoldSweepState = Mobius_USB_Interface.HoldState.Hold;
                    break;


                case HOLD_FUNCTION.HOLD_NOW_PER_DISP_CHAN:
                    mobius2.HoldSweepState = Mobius_USB_Interface.HoldState.SingleSweepAndHold;
                    break;


                case HOLD_FUNCTION.FREQ_HOLD:
                    mobius2.HoldSweepState = Mobius_USB_Interface.HoldState.Hold;
                    break;

                // Writes single-sweep byte 1 first and throws on failure before any flag changes.
                // On success both flags are set before the state becomes SingleSweepAndHold, and
                // UnHold later clears the same three.
                case (HOLD_FUNCTION.FULL_SWEEP):

                    m_singleSweep = System.Convert.ToByte(1);


                    if (!mobius2.WriteSingleSweep(m_singleSweep))
                    {
                        throw new Exception("Error setting single sweep and hold per disp channel sweep.");
                    }

                    mobius2.WriteSingleSweepFlag = true;
                    mobius2.CanSendRepeatSweep = true;
                    mobius2.HoldSweepState = Mobius_USB_Interface.HoldState.SingleSweepAndHold;

                    break;

            };

        }

        /// <summary>
        /// The four listed kinds write single-sweep byte 0, and only then clear both flags and
        /// return to Sweep. If the write fails, the exception leaves the hold state and flags as
        /// they were.
        /// </summary>
        public void UnHold(UNHOLD_FUNCTION value)
        {
            byte m_singleSweep;


            switch (value)
            {
                case (UNHOLD_FUNCTION.CONTINUOUS_SWEEP_ALL_DISP_CHAN):
                case (UNHOLD_FUNCTION.GEN):
                case (UNHOLD_FUNCTION.PTGEN):
                case (UNHOLD_FUNCTION.UNHOLD_FREQ):



                    m_singleSweep = System.Convert.ToByte(0);

                    if (!mobius2.WriteSingleSweep(m_singleSweep))
                    {
                        throw new Exception("Error setting single sweep and hold per disp channel sweep.");
                    }

                    mobius2.CanSendRepeatSweep = false;
                    mobius2.WriteSingleSweepFlag = false;
                    mobius2.HoldSweepState = Mobius_USB_Interface.HoldState.Sweep;


                    break;

            };


        }





        /// <summary>
        /// Runs stop, Reconfigure(0, true) and a non-repeating start in sequence; their boolean
        /// results are not checked.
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
        /// This form throws on every call, while the other generic forms return without effect.
        /// </summary>
        public void StartGeneric<T, U, V>(T status, U subStatus, V subStatus2, int value, TIME_STAMP_STRUCT timeStamp)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
