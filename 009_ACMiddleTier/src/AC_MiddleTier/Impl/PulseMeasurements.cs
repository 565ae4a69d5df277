/*
 * Holds the start delay, stop delay and measurement width of one pulse receiver and checks each
 * change against the digitizer setup that owns it. Before validating, setters rebuild the
 * validator bounds from the parent's application type, processing mode, repetition interval and
 * capture duration. In the Define creation type a change is validated in place. Otherwise it is
 * tried on the setup from GetDefineSetup and kept only if ValidateSetup reports no errors. Start
 * and stop are kept ordered, so moving one can shift the other by one 2.5e-9 step and rewrite the
 * other's validator bound.
 */
using System;
using System.Linq;
using AC_MiddleTierPublic;
using AC_MiddleTier.Impl.Validation;
using System.Runtime.Serialization;
using VNAException = AC_MiddleTierPublic.VNAException;
namespace AC_MiddleTier.Impl
{
    [Serializable]
    class PulseMeasurements : AC_MiddleTierPublic.IPulseMeasurementParameters,ISerializable
    {
        /// <summary>
        /// Has no initializer, so it starts at 0. SetToDefault also resets it to 0.
        /// </summary>
        private double startDelay;

        /// <summary>
        /// Null when built by the single-argument or deserializing constructor. In that case the
        /// delay setters do nothing and IsValid returns true.
        /// </summary>
        private AbstractIFDigitizerSetup parent;
        private Validator<double> widthValidator;
        private Validator<double> startDelayValidator;
        /// <summary>
        /// Written only by its setter and by SetToDefault; nothing in this class reads it.
        /// </summary>
        private UInt64 adcFreq;
        private Validator<double> stopDelayValidator;
        public UInt64 ADCFreq
        {
            get { return adcFreq; }
            set { adcFreq = value; }
        }

        internal Validator<double> StartDelayValidator
        {
            get { return startDelayValidator; }
            set { startDelayValidator = value; }
        }

        public Validator<double> StopDelayValidator
        {
            get { return stopDelayValidator; }
            set { stopDelayValidator = value; }
        }

        internal Validator<double> WidthValidator
        {
            get { return widthValidator; }
            set { widthValidator = value; }
        }

        private MTEnum.PulseReceiverType rcvrType = MTEnum.PulseReceiverType.SIGNAL_A;
        /// <summary>
        /// These are the same width and stop delay that SetToDefault restores.
        /// </summary>
        private double width = 1.0E-6;
        private double stopDelay = 2E-6;

        public PulseMeasurements(MTEnum.PulseReceiverType type, AbstractIFDigitizerSetup parent)
        {
            rcvrType = type;
            this.parent = parent;

            // All three validators use a 2.5e-9 step. The setters and the Change...Accordingly
            // helpers overwrite their Min and Max, so these ranges hold only until the first
            // change.
            startDelayValidator = new PulseTimeValidator(new ValidationSpec<double>(0, 0.5), .0000000025);
            stopDelayValidator = new PulseTimeValidator(new ValidationSpec<double>(0, 0.5), .0000000025);
            widthValidator = new PulseTimeValidator(new ValidationSpec<double>(0.0000000025, 0.25), .0000000025);
        }

        /// <summary>
        /// Leaves parent and validators null. MeasurementWidth assignments then keep the current
        /// width, and StartDelay/StopDelay assignments are ignored.
        /// </summary>
        public PulseMeasurements(MTEnum.PulseReceiverType type)
        {
            rcvrType = type;
        }

        /// <summary>
        /// A failed read is not rethrown; it sets the global SerializationException flag. Values
        /// read before the failure stay assigned, and the rest keep their initializer values.
        /// </summary>
        protected PulseMeasurements(SerializationInfo info, StreamingContext context)
        {
            try
            {
                width = info.GetDouble("Width");
                startDelay = info.GetDouble("StartDelay");
                stopDelay = info.GetDouble("StopDelay");
            }
            catch (Exception)
            {
                SystemControl.Instance.SerializationException = true;
            }

        }
        /// <summary>
        /// Writes the same three keys the deserializing constructor reads; any error is swallowed.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                info.AddValue("Width", width);
                info.AddValue("StartDelay", startDelay);
                info.AddValue("StopDelay", stopDelay);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Copies the three values straight into the fields, bypassing validators, ordering rules
        /// and client notification.
        /// </summary>
        internal void InitializeFromClone(IPulseMeasurementParameters clone)
        {
            try
            {
                this.startDelay = clone.StartDelay;
                this.stopDelay = clone.StopDelay;
                this.width = clone.MeasurementWidth;
            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// Does not validate, notify or touch any validator bound.
        /// </summary>
        internal void SetToDefault()
        {
            try
            {
                startDelay = 0;
                stopDelay = 2E-6;
                width = 1.0E-6;
                adcFreq = 396000000;
            }
            catch (Exception)
            {

            }
        }

        public MTEnum.PulseReceiverType ReceiverType
        {
            get { return rcvrType; }
        }

        /// <summary>
        /// Same direct copy as InitializeFromClone but with no try block, so exceptions from the
        /// source's getters propagate.
        /// </summary>
        internal void SetRange(IPulseMeasurementParameters param)
        {
            this.width=param.MeasurementWidth;
            this.startDelay=param.StartDelay;
            this.stopDelay=param.StopDelay;
        }

        /// <summary>
        /// Rounding to 15 decimals removes floating-point noise before IsValid compares the sum
        /// with the repetition interval.
        /// </summary>
        internal double Total
        {
            get { return Math.Round(MeasurementWidth + StartDelay, 15); }
        }

        public double MeasurementWidth
        {
            get
            {
                return width;
            }
            set
            {
                // ex holds a validation failure until the apply-mode check has run. The finally
                // block still stores result and notifies the client before the exception leaves.
                Exception ex = null;
                double result = width;
                double oldval = width;
                try
                {
                    if (WidthValidator != null)
                    {
                        // The width floor is 2.5e-9, raised to 5e-9 in DIRECT_SUBSAMPLE and to at
                        // least 5.5e-8 for FDEMOD_APP with a CW frequency below the threshold.
                        // Example: FDEMOD_APP in DIRECT_SUBSAMPLE with a low CW gives max(5e-9,
                        // 5.5e-8) = 5.5e-8.
                        double extraMinLimt = .0000000025;
                        if (parent.ProcessingMode == MTEnum.DigitizerProcessingMode.DIRECT_SUBSAMPLE)
                            extraMinLimt = .000000005;
                        //add DesiredCapture Limit
                        if (parent.AppType == MTEnum.DigitzerAppType.FDEMOD_APP && parent.IsCwFreqLessThenThresholdFreq())
                        {
                            double temp = 5.5E-8;
                            if (temp > extraMinLimt)
                                extraMinLimt = temp;
                        }

                        WidthValidator.ValidationSpec.Min = extraMinLimt;

                        // The width ceiling starts at the max PRI. For FDEMOD_APP it drops to
                        // capture duration minus stop delay (SAVE_ON_EVENT) or to repetition
                        // interval minus start delay (DIRECT_SUBSAMPLE) when that is smaller.
                        // Example: max PRI 1e-3, interval 1e-5 and start 1e-6 give a ceiling of
                        // 9e-6.
                        double testPri = parent.GetMaxPRI();
                        if (parent.AppType == MTEnum.DigitzerAppType.FDEMOD_APP)
                        {
                            double Limit = testPri;
                            if (parent.ProcessingMode == MTEnum.DigitizerProcessingMode.SAVE_ON_EVENT)
                                Limit = parent.GetCaptureDuration() - stopDelay;
                            else if (parent.ProcessingMode == MTEnum.DigitizerProcessingMode.DIRECT_SUBSAMPLE)
                                Limit = parent.RepetitionInterval - startDelay;
                            if (Limit < testPri)
                                testPri = Limit;

                        }
                        WidthValidator.ValidationSpec.Max = testPri;

                        // Validate reports through result. A VNAArgumentException is caught into
                        // ex so the apply-mode check and the finally block still run.
                        WidthValidator.Validate(value, ref result);
                    }
                }
                catch (VNAException.VNAArgumentException e)
                {
                    ex = e;
                }
                try
                {
                    // Apply mode tries the new width on the GetDefineSetup copy. If ValidateSetup
                    // reports errors, the copy is set back, result reverts to the old width and a
                    // DSP_INVALID_MEAS_WIDTH error is raised. In Define mode the validated result
                    // is kept.
                    if (result != oldval)
                    {
                        if (parent.CreationType == MTEnum.CreationType.Apply)
                        {
                            AbstractIFDigitizerSetup cpy = parent.GetDefineSetup();
                            if (cpy != null)
                            {
                                cpy.PulseMeasurements[this.ReceiverType].MeasurementWidth = result;
                                IPulseStatus status = parent.ValidateSetup(cpy);
                                if (status.OveralStat == MTEnum.PulseValidStatus.PULSE_VALID_NO_ERROR)
                                {
                                    parent.PerformDoneEditing();
                                }
                                else
                                {
                                    result = oldval;
                                    cpy.PulseMeasurements[this.ReceiverType].MeasurementWidth = result;
                                    ex = new VNAException.VNAArgumentException(VNAException.ExceptionEnum.DSP_INVALID_MEAS_WIDTH, "Width changes causes some invalid parameter.", "Invalid setup.");
                                }
                            }
                        }
                    }
                    if (ex != null)
                        throw ex;


                }
                catch (VNAException.VNAArgumentException e)
                {
                    throw e;
                }
                finally
                {
                    // Runs on every path, including a rethrow, so the field ends as result and the
                    // client is told of the attempt even when it failed.
                    width = result;
                    if (parent != null)
                        parent.InformClientOfMeasurementChange(rcvrType, MTEnum.PulseMeasurementParam.SIGNAL_A_WIDTH);
                }
                ;
            }
        }

        /// <summary>
        /// The stop delay's floor tracks the current start delay.
        /// </summary>
        private void ChangeStartSetValidatorAccordingly(double start)
        {
            StopDelayValidator.ValidationSpec.Min = start;
        }

        /// <summary>
        /// The start delay's ceiling is the smaller of the stop delay and GetStartDelayMax.
        /// Example: stop 2e-6 with GetStartDelayMax 0.5 gives a start ceiling of 2e-6.
        /// </summary>
        private void ChangeStopSetValidatorAccordingly(double stop)
        {
            double limit = stop;
            double sderelation = GetStartDelayMax();

            if (sderelation < stop)
                limit = sderelation;

            StartDelayValidator.ValidationSpec.Max = limit;
        }

        /// <summary>
        /// Define-mode core of a start change. It snaps the value to the step and moves the stop
        /// when needed so it stays at least one step above the start, then lets StartDelayValidator
        /// settle the stored start. Returns the adjusted request, which can differ from what is
        /// stored.
        /// </summary>
        private double SetStartDelay(double value)
        {
            if (this.StartDelayValidator != null)
            {
                double oldval = startDelay;
                try
                {
                    value = (StartDelayValidator as PulseTimeValidator).EnsureStepSize(value);

                    // The stop ceiling is refreshed first because the branches below compare
                    // against it.
                    SetStopDelayValidationMaxBaseOnResolution();

                    // A start equal to the current stop skips every stop adjustment, and oldval is
                    // preset to it for Validate.
                    if (value == this.StopDelay)
                    {
                        oldval = value;
                    }
                    else
                    {
                        // A start exactly at the stop ceiling pins the stop to that ceiling; a
                        // start above the ceiling is clamped down to it.
                        if (value == StopDelayValidator.ValidationSpec.Max)
                        {
                            stopDelay = StopDelayValidator.ValidationSpec.Max;
                            ChangeStopSetValidatorAccordingly(stopDelay);
                        }
                        else if (value > StopDelayValidator.ValidationSpec.Max)
                        {
                            value = StopDelayValidator.ValidationSpec.Max;
                        }

                        if (value > stopDelay)
                        {
                            // When the start passes the stop, the stop is pushed one step above
                            // it; for example stop 2e-6 and start 3e-6 give stop 3.0000025e-6. A
                            // start at the ceiling instead drops one step below it while the stop
                            // takes the ceiling, so a ceiling of 1e-5 gives start 9.9975e-6 and
                            // stop 1e-5.
                            if (value >= StopDelayValidator.ValidationSpec.Min && value < StopDelayValidator.ValidationSpec.Max)
                            {
                                    stopDelay = value + .0000000025;
                                    ChangeStopSetValidatorAccordingly(stopDelay);
                            }
                            else
                            {
                                value = StopDelayValidator.ValidationSpec.Max - .0000000025;
                                stopDelay = value + .0000000025;
                                ChangeStopSetValidatorAccordingly(stopDelay);
                            }
                        }
                        else
                        {
                            //move the ceiling or floor to accomadate the step size.
                            if (stopDelay - value < .0000000025)
                            {
                                // A start below the stop by less than a step moves the stop up one
                                // step. If that would reach the ceiling, the gap stays under a
                                // step.
                                double testvalue = value + .0000000025;
                                //if limit is not exceed then move stop.
                                if (testvalue < StopDelayValidator.ValidationSpec.Max)
                                {
                                    stopDelay = testvalue;

                                    ChangeStopSetValidatorAccordingly(stopDelay);
                                }
                            }
                        }
                    }

                    // Validate reports through oldval. The finally block stores whatever oldval
                    // then holds as the start and makes it the stop's floor, even when an
                    // exception is rethrown.
                    StartDelayValidator.Validate(value, ref oldval);
                }
                catch (VNAException.VNAArgumentException e)
                {
                    throw e;
                }
                finally
                {
                    startDelay = oldval;
                    ChangeStartSetValidatorAccordingly(oldval);
                }
            }
            return value;
        }

        /// <summary>
        /// Define-mode core of a stop change, the mirror of SetStartDelay: it moves the start when
        /// needed so it stays at least one step below the stop, then validates the stop. Unlike
        /// SetStartDelay, errors other than VNAArgumentException are logged here and do not
        /// propagate.
        /// </summary>
        private double SetStopDelay(double value)
        {
            if (StopDelayValidator != null)
            {
                // oldval starts at the current stop delay. On a path that never reaches
                // Validate, the finally block keeps the previous stop delay.
                double oldval = stopDelay;
                try
                {
                    // Here the ceiling is refreshed before snapping, the reverse of
                    // SetStartDelay's order.
                    SetStopDelayValidationMaxBaseOnResolution();
                    value = (StopDelayValidator as PulseTimeValidator).EnsureStepSize(value);



                    // A stop equal to the current start is stored without calling Validate.
                    if (value == StartDelay)
                    {
                        oldval = value;
                    }
                    else
                    {
                        // A stop below the start's floor is raised to that floor.
                        if (value < StartDelayValidator.ValidationSpec.Min)
                        {
                            value = StartDelayValidator.ValidationSpec.Min;
                        }
                        if (value < startDelay)
                        {
                            // A stop below the start moves the start one step below it, for
                            // example start 1e-6, floor 0 and stop 5e-7 give start 4.975e-7. A
                            // stop on the floor makes the start equal to it. A stop within one
                            // step above the floor becomes floor + 2.5e-9, with the start on the
                            // floor.
                            if (value == StartDelayValidator.ValidationSpec.Min)
                            {
                                startDelay = value;
                                ChangeStartSetValidatorAccordingly(startDelay);
                            }
                            else if (value > StartDelayValidator.ValidationSpec.Min + .0000000025)
                            {
                                startDelay = value - .0000000025;
                                ChangeStartSetValidatorAccordingly(startDelay);
                            }
                            else
                            {
                                value = StartDelayValidator.ValidationSpec.Min + .0000000025;
                                startDelay = value - .0000000025;
                                ChangeStartSetValidatorAccordingly(startDelay);
                            }
                        }
                        else
                        {
                            //move the ceiling or floor to accomadate the step size.
                            if (value - startDelay < .0000000025)
                            {
                                // A stop above the start by less than a step pulls the start down
                                // to one step below it.
                                startDelay = value - .0000000025;
                                ChangeStartSetValidatorAccordingly(startDelay);
                            }
                        }
                        StopDelayValidator.Validate(value, ref oldval);
                    }
                }
                catch (VNAException.VNAArgumentException e)
                {
                    throw e;
                }
                catch (Exception ex)
                {
                    MtELWrapper.WriteErrorToEventLog("Error in setting StopDelay.", ex);
                }
                finally
                {
                    // Stores the validated or kept stop and recomputes the start ceiling from it.
                    stopDelay = oldval;
                    ChangeStopSetValidatorAccordingly(oldval);
                }
            }
            return value;
        }

        /// <summary>
        /// The stop ceiling is twice the max PRI. For FDEMOD_APP in SAVE_ON_EVENT it is capped at
        /// capture duration minus width and floored at 0. Example: max PRI 1e-3, capture 1e-4 and
        /// width 1e-6 give 9.9e-5 before snapping to the step.
        /// </summary>
        private void SetStopDelayValidationMaxBaseOnResolution()
        {
            double testPri = 2 * parent.GetMaxPRI();
            if (parent.AppType == MTEnum.DigitzerAppType.FDEMOD_APP && parent.ProcessingMode == MTEnum.DigitizerProcessingMode.SAVE_ON_EVENT)
            {
                double Limit = parent.GetCaptureDuration() - MeasurementWidth;
                if (Limit < testPri)
                    testPri = Limit;

                if (testPri < 0)
                    testPri = 0;
            }

            testPri = (StopDelayValidator as PulseTimeValidator).EnsureStepSize(testPri);
            StopDelayValidator.ValidationSpec.Max = testPri;
        }

        /// <summary>
        /// Runs SetStartDelay, rethrowing argument errors and logging other errors. It always
        /// notifies the client with SIGNAL_A_START_DELAY for this receiver. Without a validator the
        /// value is stored unchecked and no one is notified.
        /// </summary>
        private void SetStartDelayInDefineMode(double val)
        {
            if (this.StartDelayValidator != null)
            {
                try
                {
                    val = SetStartDelay(val);
                }
                catch (VNAException.VNAArgumentException e)
                {
                    throw e;
                }
                catch (Exception ex)
                {
                    MtELWrapper.WriteErrorToEventLog("Error in setting startdelay.", ex);
                }
                finally
                {
                    if (this.parent != null)
                        parent.InformClientOfMeasurementChange(rcvrType, MTEnum.PulseMeasurementParam.SIGNAL_A_START_DELAY);
                }
            }
            else
            {
                this.startDelay = val;
            }
        }

        /// <summary>
        /// Apply-mode path. The change is tried on the GetDefineSetup copy; a clean ValidateSetup
        /// commits it through PerformDoneEditing, and otherwise the copy is restored and
        /// DSP_INVALID_MEAS_DELAY is thrown. An unchanged value only triggers the notification.
        /// </summary>
        private void SetStartDelayInApplyMode(double val)
        {
            Exception ex = null;
            double result = val;
            double oldval = startDelay;
            try
            {

                if (result != oldval)
                {
                    AbstractIFDigitizerSetup cpy = parent.GetDefineSetup();


                    // Exceptions from the copy's own setter are swallowed, and ValidateSetup then
                    // judges the copy as it stands.
                    try
                    {
                        cpy.PulseMeasurements[this.ReceiverType].StartDelay = result;
                    }
                    catch (Exception)
                    {
                    }
                    IPulseStatus status = parent.ValidateSetup(cpy);
                    if (status.OveralStat == MTEnum.PulseValidStatus.PULSE_VALID_NO_ERROR)
                    {
                        parent.PerformDoneEditing();

                    }
                    else
                    {
                        result = oldval;
                        cpy.PulseMeasurements[this.ReceiverType].StartDelay = result;
                        ex = new VNAException.VNAArgumentException(VNAException.ExceptionEnum.DSP_INVALID_MEAS_DELAY, "Delay changes causes some invalid setup.", "Invalid setup.");
                    }
                }
                if (ex != null)
                    throw ex;

            }
            catch (VNAException.VNAArgumentException e)
            {
                throw e;
            }
            finally
            {
                if (this.parent != null)
                    parent.InformClientOfMeasurementChange(rcvrType, MTEnum.PulseMeasurementParam.SIGNAL_A_START_DELAY);
            }
        }

        /// <summary>
        /// Raises the start delay to the given mode's minimum, bypassing validators and
        /// notification. Returns true only when it had to raise it.
        /// </summary>
        public bool ValidateStartDelay(MTEnum.DigitizerProcessingMode mode)
        {
            bool changed = false;
            double val=PulseHelperFunctions.GetMinStartDelayAllowed(mode);
            if(this.StartDelay<val)
            {
                startDelay=val;
                changed=true;
            }
            return changed;
        }

        /// <summary>
        /// The start ceiling is 0.5. For FDEMOD_APP in DIRECT_SUBSAMPLE it becomes repetition
        /// interval minus width minus 5e-16 when that is smaller, then is snapped to the step.
        /// Example: interval 1e-5 and width 1e-6 give just under 9e-6 before snapping.
        /// </summary>
        private double GetStartDelayMax()
        {
            double result = 0.5;

            if (parent != null && parent.AppType == MTEnum.DigitzerAppType.FDEMOD_APP && parent.ProcessingMode == MTEnum.DigitizerProcessingMode.DIRECT_SUBSAMPLE)
            {
                double tempval = parent.RepetitionInterval - width - .0000000000000005;

                if (tempval < result)
                    result = tempval;
            }

            result = (StartDelayValidator as PulseTimeValidator).EnsureStepSize(result);
            return result;
        }

        public double StartDelay
        {
            get
            {
                return startDelay;
            }
            set
            {

                // Without a validator or parent, the assignment is ignored. Floor and ceiling are
                // recomputed on every set from the current mode, width and repetition interval.
                if (this.StartDelayValidator != null&&parent!=null)
                {
                    startDelayValidator.ValidationSpec.Min = PulseHelperFunctions.GetMinStartDelayAllowed(parent.ProcessingMode);
                    startDelayValidator.ValidationSpec.Max = GetStartDelayMax();

                    //if in setup mode, check validator
                    if (parent.CreationType == MTEnum.CreationType.Define)
                    {
                        // Define mode validates in place; any other creation type goes through the
                        // define copy.
                        SetStartDelayInDefineMode(value);
                    }
                    else
                    {
                        SetStartDelayInApplyMode(value);
                    }
                }
            }
        }

        /// <summary>
        /// Stop-delay counterpart of SetStartDelayInDefineMode; it notifies with
        /// SIGNAL_A_STOP_DELAY.
        /// </summary>
        private void SetStopDelayInDefineMode(double val)
        {
            if (this.StopDelayValidator != null)
            {
                try
                {
                    val = SetStopDelay(val);
                }
                catch (VNAException.VNAArgumentException e)
                {
                    throw e;
                }
                catch (Exception ex)
                {
                    MtELWrapper.WriteErrorToEventLog("Error in setting stopdelay.", ex);
                }
                finally
                {
                    if (this.parent != null)
                        parent.InformClientOfMeasurementChange(rcvrType, MTEnum.PulseMeasurementParam.SIGNAL_A_STOP_DELAY);
                }
            }
            else
            {
                this.stopDelay = val;
            }
        }

        /// <summary>
        /// Stop-delay counterpart of SetStartDelayInApplyMode, with the same commit-or-restore
        /// rule.
        /// </summary>
        private void SetStopDelayInApplyMode(double val)
        {
            Exception ex = null;
            double result = val;
            double oldval = stopDelay;
            try
            {

                if (result != oldval)
                {
                    AbstractIFDigitizerSetup cpy = parent.GetDefineSetup();

                    try
                    {
                        cpy.PulseMeasurements[this.ReceiverType].StopDelay = result;
                    }
                    catch (Exception)
                    {
                    }
                    IPulseStatus status = parent.ValidateSetup(cpy);
                    if (status.OveralStat == MTEnum.PulseValidStatus.PULSE_VALID_NO_ERROR)
                    {
                        parent.PerformDoneEditing();

                    }
                    else
                    {
                        result = oldval;
                        cpy.PulseMeasurements[this.ReceiverType].StopDelay = result;
                        ex = new VNAException.VNAArgumentException(VNAException.ExceptionEnum.DSP_INVALID_MEAS_DELAY, "Delay changes causes some invalid setup.", "Invalid setup.");
                    }
                }
                if (ex != null)
                    throw ex;

            }
            catch (VNAException.VNAArgumentException e)
            {
                throw e;
            }
            finally
            {
                if (this.parent != null)
                    parent.InformClientOfMeasurementChange(rcvrType, MTEnum.PulseMeasurementParam.SIGNAL_A_STOP_DELAY);
            }
        }


        public double StopDelay
        {
            get
            {
                return stopDelay;
            }
            set
            {
                // Ignored without a validator or parent. Unlike StartDelay, this setter leaves the
                // bounds alone; SetStopDelay refreshes the ceiling itself.
                if (this.StopDelayValidator != null && parent != null)
                {
                    if (parent.CreationType == MTEnum.CreationType.Define)
                    {
                        SetStopDelayInDefineMode(value);
                    }
                    else
                    {
                        SetStopDelayInApplyMode(value);
                    }
                }
            }
        }

        /// <summary>
        /// Stop minus start, rounded to 15 decimals; IsValid uses it for the width-versus-span
        /// rule.
        /// </summary>
        internal double Span
        {
            get { return Math.Round(StopDelay - StartDelay, 15); }
        }
        /// <summary>
        ///  True if the set of measurements is valid.
        /// </summary>
        public bool IsValid
        {
            get
            {
                // The result starts valid and checks can only clear it, so a failed
                // DIRECT_SUBSAMPLE check stays failed even if the later mode checks pass.
                bool isValid = true;

                if (parent != null)
                {
                    double pri = parent.GetMaxPRI();
                    //get the hardware maximum
                    double hcd = parent.GetMaxCaptureDuration();
                    if (parent.ProcessingMode == MTEnum.DigitizerProcessingMode.DIRECT_SUBSAMPLE)
                    {
                        // In DIRECT_SUBSAMPLE, (points + 1) repetition intervals plus start and
                        // width must fit in the hardware max capture duration, within 5e-16.
                        // Example: 10 points, interval 1e-5, start 1e-6 and width 1e-6 need
                        // 1.12e-4. The width must also be at least 5e-9.
                        if ((parent.ModeSelectedNumberOfPointsOrPulses + (uint)1) * parent.RepetitionInterval + StartDelay + MeasurementWidth > hcd + .0000000000000005)
                        {
                            isValid = false;
                        }
                        else if (width < Math.Round(.000000005, 15))
                        {
                            isValid = false;
                        }

                    }
                    // In the direct modes, start plus width must stay below one repetition
                    // interval.
                    if (parent.ProcessingMode == MTEnum.DigitizerProcessingMode.DIRECT || parent.ProcessingMode == MTEnum.DigitizerProcessingMode.DIRECT_SUBSAMPLE || parent.ProcessingMode == MTEnum.DigitizerProcessingMode.DIRECT_MINIMUM)
                    {
                        if (Total >= parent.RepetitionInterval + .0000000000000005)
                        {
                            isValid = false;
                        }
                    }
                    else if (parent.ProcessingMode == MTEnum.DigitizerProcessingMode.SAVE_ON_EVENT)
                    {
                        // In SAVE_ON_EVENT, stop plus width must fit in the capture duration
                        // returned with override.
                        if (StopDelay + width > (parent.GetAppropriateCaptureDurationWithOverride()) + .0000000000000005)
                        {
                            isValid = false;
                        }

                    }
                    else if (width > 2 * Span && Span != 0)
                    {
                        // In other modes the width may not exceed twice a nonzero span, and stop
                        // plus width may not exceed three repetition intervals.
                        isValid = false;
                    }
                    else if (StopDelay + width > 3 * parent.RepetitionInterval)
                        isValid = false;
                }

                return (isValid);
            }
        }



        public bool IsAtMinMeasWidth
        {
            get
            {
                bool atMinWidth = false;
                // Exact floating-point comparison with 2.5e-9, so a width that is only close to it
                // reads as false.
                if (MeasurementWidth == .0000000025)
                {
                    atMinWidth = true;
                }

                return atMinWidth;
            }
        }
    }
}
