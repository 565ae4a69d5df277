/*
 * Keeps one channel's sweep-timing settings: requested sweep time, per-point delay, delay units,
 * mode and enable flags. It keeps time and delay consistent with the channel's IF bandwidth,
 * active point count and needed sweep count. Each public setter stores its value, raises its
 * change event with the channel number and application name, sets an action flag and calls
 * SettingChanges, so ActionClass must be assigned first. In Seconds mode with sweep time enabled,
 * UpdateSweepTime(bool, bool) turns the requested time into a per-point delay, and
 * SubscribeSweepProp hooks the channel events that rerun it.
 */
namespace AC_MiddleTier.Impl
{
    using System;
    using System.Linq;
    using System.Runtime.Serialization;
    using AC_MiddleTierPublic;


    /// <summary>
    /// Defines SweepTime as property of the channel
    /// </summary>
    [Serializable]
    class SweepTime : ISweepTime, ISerializable
    {
        #region Constants

        /// <summary>
        /// Max delay allowed.
        /// </summary>
        private const float SweepDelayMax = 40f;

        #endregion // Constants
        #region Properties

        /// <summary>
        /// Total sweep time in seconds. In Seconds mode with sweep time enabled, UpdateSweepTime
        /// rewrites it to points × sweep count × (1/IFBW + delay).
        /// </summary>
        double sweepTimeValue;
        /// <summary>
        /// Written only by UpdateSweepTime(double, bool), which records every value passed to it
        /// even when sweepTimeValue is left unchanged.
        /// </summary>
        double smallestSweepTimeVal;
        /// <summary>
        /// Per-point delay in seconds, which the SweepDelay setter keeps between 0 and
        /// SweepDelayMax after rounding.
        /// </summary>
        double sweepDelay;
        AC_MiddleTierPublic.MTEnum.SweepDelayType delayType = MTEnum.SweepDelayType.SIUnits;
        /// <summary>
        /// Decimal places that SweepDelay and the advanced delays are rounded to before their range
        /// checks. For example, 0.0000000004 rounds to 0.
        /// </summary>
        int sweepDelayResolution = 9;
        bool displaySweepTimeOn;
        MTEnum.SweepTimeType sweepMode;
        /// <summary>
        /// Setters read the channel number, application name and ActionFlag from this.
        /// GetObjectData does not write it, so a deserialized instance has it null until it is
        /// assigned.
        /// </summary>
        AC_MiddleTier.Impl.ActionClass.IIActionClass actionClass;

        /// <summary>
        /// The EnableSweepTime setter stores true only when the channel's sweep type is Linear or
        /// Logarithmic.
        /// </summary>
        bool enableSweepTime = false;
        bool enableDelayPerPoint = false;
        /// <summary>
        /// Smallest nonzero per-point delay, in seconds, that UpdateSweepTime allows. A requested
        /// time that falls between the no-delay time and the min-delay time snaps up to the
        /// min-delay time.
        /// </summary>
        double minDelay = 1e-3;
        /// <summary>
        /// The backing delegates are NonSerialized, so a deserialized instance starts with no
        /// subscribers.
        /// </summary>
        [NonSerialized]
        private EventHandler<ThreeParamEventArgs<double>> sweepTimeChanged;
        [NonSerialized]
        private EventHandler<ThreeParamEventArgs<MTEnum.SweepTimeType>> sweepTimeModeChanged;
        [NonSerialized]
        private EventHandler<ThreeParamEventArgs<MTEnum.SweepDelayType>> sweepDelayTypeChanged;
        [NonSerialized]
        private EventHandler<ThreeParamEventArgs<double>> sweepDelayChanged;
        [NonSerialized]
        private EventHandler<ThreeParamEventArgs<bool>> displaySweepTimeChanged;
        [NonSerialized]
        private EventHandler<ThreeParamEventArgs<bool>> enableSweepTimeChanged;
        [NonSerialized]
        private EventHandler<ThreeParamEventArgs<bool>> delayPerPointModeChanged;

        /// <summary>
        /// Event for when the sweep time is updated
        /// </summary>
        public event EventHandler<ThreeParamEventArgs<double>> SweepTimeChangeEvent
        {
            // Synchronized accessors lock on this instance, so concurrent subscribe and
            // unsubscribe calls do not lose handlers.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                sweepTimeChanged += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                sweepTimeChanged -= value;
            }
        }
        /// <summary>
        /// Event for when the sweep time mode is updated
        /// </summary>
        public event EventHandler<ThreeParamEventArgs<MTEnum.SweepTimeType>> SweepTimeModeEvent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                sweepTimeModeChanged += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                sweepTimeModeChanged -= value;
            }
        }
        /// <summary>
        /// Event for when the sweep delay type is updated
        /// </summary>
        public event EventHandler<ThreeParamEventArgs<MTEnum.SweepDelayType>> SweepDelayTypeEvent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                sweepDelayTypeChanged += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                sweepDelayTypeChanged -= value;
            }
        }
        /// <summary>
        /// Event for when the sweep delay is updated
        /// </summary>
        public event EventHandler<ThreeParamEventArgs<double>> SweepDelayChangeEvent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                sweepDelayChanged += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                sweepDelayChanged -= value;
            }
        }
        /// <summary>
        /// Event for when the sweep time display setting is updated
        /// </summary>
        public event EventHandler<ThreeParamEventArgs<bool>> DisplaySweepTimeChangeEvent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                displaySweepTimeChanged += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                displaySweepTimeChanged -= value;
            }
        }
        /// <summary>
        /// Event for when the sweep time enable setting is updated
        /// </summary>
        public event EventHandler<ThreeParamEventArgs<bool>> EnableSweepTimeChangeEvent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                enableSweepTimeChanged += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                enableSweepTimeChanged -= value;
            }
        }
        /// <summary>
        /// Event for when the delay per point mode is updated
        /// </summary>
        public event EventHandler<ThreeParamEventArgs<bool>> DelayPerPointModeChangeEvent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                delayPerPointModeChanged += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                delayPerPointModeChanged -= value;
            }
        }

        /// <summary>
        /// Sets the action class which enables bookkeeping of action flags.
        /// </summary>
        public AC_MiddleTier.Impl.ActionClass.IIActionClass ActionClass
        {
            get
            {

                return this.actionClass;
            }
            set
            {

                this.actionClass = value;

            }
        }

        /// <summary>
        /// Chooses the flag that the SweepDelay, EnableSweepTime and EnableDelayPerPoint setters
        /// set. m9375 and m9370 get DSPGenChannelConfig, and m9374 and m9371 get
        /// DSPSendMeasurementConfigAction. Any other value, including this default m9373, sets no
        /// flag but still calls SettingChanges. The value is not serialized.
        /// </summary>
        AC_MiddleTierPublic.MTEnum.ValleNor m_ValleNor = MTEnum.ValleNor.m9373;
        public AC_MiddleTierPublic.MTEnum.ValleNor ValleNor { get { return this.m_ValleNor; } set { this.m_ValleNor = value; } }
        public bool DisplaySweepTime
        {
            get
            {
                return this.displaySweepTimeOn;
            }
            set
            {
                // There is no change check and no action flag here. Every assignment raises the
                // event, which needs ActionClass only when there are subscribers.
                this.displaySweepTimeOn = value;
                if (this.displaySweepTimeChanged != null)
                {
                    this.displaySweepTimeChanged(this, new ThreeParamEventArgs<bool>(this.displaySweepTimeOn, this.ActionClass.ChannelNumber, this.ActionClass.AppName)); // 256.13
                }
            }
        }
        public double SweepTimeValue //256.13 changed set to non ticks
        {
            get
            {
                return this.sweepTimeValue;
            }
            set
            {
                try
                {

                    // The value is stored first, then UpdateSweepTime(false, true) may clamp it
                    // and derive the delay, raising only the delay event. For example, with 201
                    // points, sweep count 1 and IFBW 1000 Hz, setting 0.1 s leaves 0.201 s and a
                    // delay of 0.
                    this.sweepTimeValue = value;
                    this.UpdateSweepTime(false, true);

                }
                catch (Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog("Error in SweepDelayType,", e); ;
                }
                finally
                {
                    // The time event, the DSPSendMeasurementConfigAction flag and SettingChanges
                    // also run after an update failure has been logged. Listeners get the adjusted
                    // value once, from here.
                    if (this.sweepTimeChanged != null)
                    {

                        this.sweepTimeChanged(this, new ThreeParamEventArgs<double>(this.sweepTimeValue, this.ActionClass.ChannelNumber, this.ActionClass.AppName));


                    }
                    this.ActionClass.ActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.DSPSendMeasurementConfigAction); //256.13
                    this.ActionClass.SettingChanges();
                }

            }
        }

        public MTEnum.SweepTimeType SweepTimeMode
        {
            get
            {
                return this.sweepMode;
            }
            set
            {
                // Assigning the current mode again does nothing: no event, no flags, no recompute.
                if (sweepMode != value)
                {
                    this.sweepMode = value;

                    if ((SweepTimeMode == MTEnum.SweepTimeType.Seconds) && EnableSweepTime)// PC: cannot discount minDelay here because of when EnableDelayPerPoint enabled, minDelay is considered
                    {
                        // Entering Seconds with sweep time enabled hooks the channel events, then
                        // sets EnableDelayPerPoint through its property. That property recomputes
                        // and raises its own event and flags, and the next line recomputes once
                        // more.
                        this.SubscribeSweepProp(true);
                        EnableDelayPerPoint = true;
                        this.UpdateSweepTime(true, true);
                    }
                    else
                    {
                        // In every other case the field is cleared directly, so no delay-per-point
                        // event is raised. Hooked channel events remain until
                        // SubscribeSweepProp(false) runs.
                        enableDelayPerPoint = false;
                    }
                    if (this.sweepTimeModeChanged != null)
                    {
                        this.sweepTimeModeChanged(this, new ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.SweepTimeType>(this.sweepMode, this.ActionClass.ChannelNumber, this.ActionClass.AppName)); ; // 256.13
                    }
                    this.ActionClass.ActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.DSPSendMeasurementConfigAction); //256.13
                    this.ActionClass.SettingChanges();
                }
            }
        }

        public MTEnum.SweepDelayType SweepDelayType
        {
            get
            {
                return this.delayType;
            }
            set
            {
                try
                {
                    // Only the unit choice is stored; nothing here converts sweepDelay between
                    // units.
                    this.delayType = value;


                }
                catch (Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog("Error in SweepDelayType,", e); ;
                }
                finally
                {
                    // The event, the DSPSendMeasurementConfigAction flag and SettingChanges run on
                    // every assignment, even of the same value.
                    if (this.sweepDelayTypeChanged != null)
                    {

                        this.sweepDelayTypeChanged(this, new ThreeParamEventArgs<MTEnum.SweepDelayType>(this.delayType, this.ActionClass.ChannelNumber, this.ActionClass.AppName));


                    }
                    this.ActionClass.ActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.DSPSendMeasurementConfigAction); //256.13
                    this.ActionClass.SettingChanges();
                }
            }

        }

        public double SweepDelay //256.13 changed set to non ticks
        {
            get
            {
                return this.sweepDelay;
            }
            set
            {
                try
                {

                    // Rounding happens before the checks, so 40.0000000001 rounds to 40 and is
                    // accepted.
                    double rounded = Math.Round((double)value, this.sweepDelayResolution);
                    value = rounded;
                    // An out-of-range value is clamped into the field before the throw. The
                    // finally block still raises the delay event and sets flags, so the caller
                    // gets the exception while the stored delay is already 40 or 0.
                    if (value > SweepDelayMax)
                    {
                        this.sweepDelay = SweepDelayMax;
                        throw new AC_MiddleTierPublic.VNAException.VNAArgumentOutOfRangeException(
                            AC_MiddleTierPublic.VNAException.ExceptionEnum.WarningException,
                            "Sweep delay cannot exceed 100s.",
                            "Out of Range.");
                    }
                    if (value < 0)//259.6 PC: negative delay no longer possible
                    {
                        this.sweepDelay = 0;
                        throw new AC_MiddleTierPublic.VNAException.VNAArgumentOutOfRangeException(
                            AC_MiddleTierPublic.VNAException.ExceptionEnum.WarningException,
                            "Sweep delay cannot be negative.",  //Partial close. 259.6
                            "Out of Range.");
                    }

                    this.sweepDelay = value;
                    if ((SweepTimeMode == MTEnum.SweepTimeType.Seconds) && EnableSweepTime)// PC: cannot discount minDelay here because of when EnableDelayPerPoint enabled, minDelay is considered
                    {
                        // Rebuilds the total time from the new delay, and UpdateSweepTime then
                        // snaps it. With 201 points, sweep count 1 and IFBW 1000 Hz, a delay of
                        // 0.0005 s gives 0.3015 s, which is below the 0.402 s min-delay time, so
                        // the delay becomes 0.001 s and the time 0.402 s. A delay of 0 stays 0.
                        double ifbw = ((AC_MiddleTierPublic.IApplication)this.ActionClass.ISysCtrl.ChannelCollection[this.ActionClass.ChannelNumber].TransmisionReflection).IFBWVal;
                        int numPts = ((AC_MiddleTierPublic.IApplication)this.ActionClass.ISysCtrl.ChannelCollection[this.ActionClass.ChannelNumber].TransmisionReflection).GetActiveSweepNumPoints();
                        int nSweepCountNeeded = actionClass.ChannelComponents.PostProcessingParam.ChSweepCountNeeded;
                        this.sweepTimeValue = (double)numPts * (double)nSweepCountNeeded * (1.0 / ifbw + this.sweepDelay);
                        // False for the delay suppresses the delay event and the flag block inside
                        // UpdateSweepTime. The finally block then raises the event with the
                        // snapped delay and sets the ValleNor-dependent flag.
                        this.UpdateSweepTime(true, false);
                    }

                }
                catch (AC_MiddleTierPublic.VNAException.VNAArgumentOutOfRangeException e)
                {
                    // Range errors go back to the caller, and any other exception is logged below
                    // and swallowed. In both cases the finally block runs.
                    throw e;
                }
                catch (Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog("Error in SweepDelayType,", e); ;
                }
                finally
                {
                    if (this.sweepDelayChanged != null)
                    {

                        this.sweepDelayChanged(this, new ThreeParamEventArgs<double>(this.sweepDelay, this.ActionClass.ChannelNumber, this.ActionClass.AppName));

                    }
                    if (ValleNor == MTEnum.ValleNor.m9375 || ValleNor == MTEnum.ValleNor.m9370)
                    {
                        this.ActionClass.ActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.DSPGenChannelConfig);
                    }
                    else if (ValleNor == MTEnum.ValleNor.m9374 || ValleNor == MTEnum.ValleNor.m9371) //256.13
                    {
                        this.ActionClass.ActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.DSPSendMeasurementConfigAction);
                    }
                    this.ActionClass.SettingChanges();
                }
            }
        }
        /*
         Determinator of of EnableSweepTime GUI control.
         Pertains to NIVNA Module. NonNIVNA Modules share
         same property but not processed from there.
         */

        public bool EnableSweepTime
        {
            get
            {
                return this.enableSweepTime;
            }
            set
            {
                //pc ono handle other than LINEAR and LOG sweep type
                AC_MiddleTierPublic.MTEnum.SweepTypeEnum sweepType = ((AC_MiddleTierPublic.IApplication)this.ActionClass.ISysCtrl.ChannelCollection[this.ActionClass.ChannelNumber].TransmisionReflection).SweepType;

                // The sweep type is read above before this check, so even a repeated value needs
                // ActionClass and the channel entry. A repeated value then does nothing more.
                if (this.enableSweepTime != value)
                {

                    try
                    {
                        // Other sweep types force false, yet the finally block still raises the
                        // event and sets flags, reporting false to listeners.
                        if (sweepType == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.Linear || sweepType == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.Logarithmic)
                        {
                            this.enableSweepTime = value;
                        }
                        else
                        {
                            this.enableSweepTime = false;
                        }

                        if ((SweepTimeMode == MTEnum.SweepTimeType.Seconds) && EnableSweepTime)// PC: cannot discount minDelay here because of when EnableDelayPerPoint enabled, minDelay is considered
                        {
                            // Uses the same entry sequence as the SweepTimeMode setter. Otherwise
                            // the channel events are unhooked, which SubscribeSweepProp ignores if
                            // they were never hooked.
                            this.SubscribeSweepProp(true);
                            EnableDelayPerPoint = true;
                            this.UpdateSweepTime(true, true);
                        }
                        else
                        {
                            this.SubscribeSweepProp(false);
                        }

                    }
                    catch (AC_MiddleTierPublic.VNAException.VNAArgumentOutOfRangeException e)
                    {
                        throw e;
                    }
                    catch (Exception e)
                    {
                        MtELWrapper.WriteErrorToEventLog("Error in EnableSweepTime,", e); ;
                    }
                    finally
                    {
                        if (this.enableSweepTimeChanged != null)
                        {

                            this.enableSweepTimeChanged(this, new ThreeParamEventArgs<bool>(this.enableSweepTime, this.ActionClass.ChannelNumber, this.ActionClass.AppName));


                        }
                        if (ValleNor == MTEnum.ValleNor.m9375 || ValleNor == MTEnum.ValleNor.m9370)
                        {
                            this.ActionClass.ActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.DSPGenChannelConfig);
                        }
                        else if (ValleNor == MTEnum.ValleNor.m9374 || ValleNor == MTEnum.ValleNor.m9371) //256.13
                        {
                            this.ActionClass.ActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.DSPSendMeasurementConfigAction);
                        }
                        this.ActionClass.SettingChanges();
                    }
                }
            }
        }

        public bool EnableDelayPerPoint
        {
            get
            {
                return this.enableDelayPerPoint;
            }
            set
            {
                try
                {

                    // The field is set before the branch, so the event in the finally block
                    // reports the new value.
                    this.enableDelayPerPoint = value;
                    // Turning delay-per-point off while sweep time is on turns sweep time off
                    // through its property. That unhooks the channel events and raises its own
                    // event and flags. Once sweep time is off, UpdateSweepTime would change
                    // nothing.
                    if (!value && enableSweepTime)
                    {// PC still calling update when user goes delay/pt from sweeptime
                        EnableSweepTime = false; // avoid recall of update
                    }
                    else
                    {
                        // UpdateSweepTime acts only in Seconds mode with sweep time enabled, so in
                        // other states this call changes nothing.
                        this.UpdateSweepTime(true, true);
                    }


                }
                catch (AC_MiddleTierPublic.VNAException.VNAArgumentOutOfRangeException e)
                {
                    throw e;
                }
                catch (Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog("Error in EnableDelayPerPoint,", e); ;
                }
                finally
                {
                    if (this.delayPerPointModeChanged != null)
                    {

                        this.delayPerPointModeChanged(this, new ThreeParamEventArgs<bool>(this.enableDelayPerPoint, this.ActionClass.ChannelNumber, this.ActionClass.AppName));

                    }
                    if (ValleNor == MTEnum.ValleNor.m9375 || ValleNor == MTEnum.ValleNor.m9370)
                    {
                        this.ActionClass.ActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.DSPGenChannelConfig);
                    }
                    else if (ValleNor == MTEnum.ValleNor.m9374 || ValleNor == MTEnum.ValleNor.m9371) //256.13
                    {
                        this.ActionClass.ActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.DSPSendMeasurementConfigAction);
                    }
                    this.ActionClass.SettingChanges();
                }
            }
        }



        /// <summary>
        /// Records the given time in smallestSweepTimeVal. It copies the time into sweepTimeValue
        /// and raises the time event only in Auto mode or when updateFlag is true. It sets no
        /// action flag and does not call SettingChanges.
        /// </summary>
        internal void UpdateSweepTime(double val, bool updateFlag)
        {
            smallestSweepTimeVal = val;
            bool updateTime = false;
            if (SweepTimeMode == MTEnum.SweepTimeType.Auto)
            {
                updateTime = true;
            }
            else
            {
                if (updateFlag)
                {
                    updateTime = true;
                }
            }
            if (updateTime)
            {
                this.sweepTimeValue = val;
                if (this.sweepTimeChanged != null)
                {
                    this.sweepTimeChanged(this, new ThreeParamEventArgs<double>(this.sweepTimeValue, this.ActionClass.ChannelNumber, this.ActionClass.AppName)); // 256.13

                }
            }
        }

        /// <summary>
        /// In Seconds mode with sweep time enabled, clamps sweepTimeValue into one of three bands
        /// and derives sweepDelay from it. The two arguments gate the two events, and only both
        /// together set DSPSendMeasurementConfigAction and call SettingChanges.
        /// </summary>
        internal void UpdateSweepTime(bool updateTime, bool updateDelay)
        {

            bool updateSweepTime = false;
            if ((SweepTimeMode == MTEnum.SweepTimeType.Seconds) && EnableSweepTime)// PC: cannot discount minDelay here because of when EnableDelayPerPoint enabled, minDelay is considered
            {
                updateSweepTime = true;
            }

            // These reads run even when nothing will change, so ActionClass, the channel entry and
            // the post-processing parameters must exist for any call.
            double ifbw = ((AC_MiddleTierPublic.IApplication)this.ActionClass.ISysCtrl.ChannelCollection[this.ActionClass.ChannelNumber].TransmisionReflection).IFBWVal;
            int NumPts = ((AC_MiddleTierPublic.IApplication)this.ActionClass.ISysCtrl.ChannelCollection[this.ActionClass.ChannelNumber].TransmisionReflection).GetActiveSweepNumPoints();
            int nSweepCountNeeded = actionClass.ChannelComponents.PostProcessingParam.ChSweepCountNeeded;

            if (updateSweepTime)
            {
                // shortest sweep without any delay between points
                double noDelaySweepTime = (double)NumPts * (double)nSweepCountNeeded / ifbw;
                // shortest sweep with the minimum delay between points
                double minDelaySweepTime = (double)NumPts * (double)nSweepCountNeeded * (1.0 / ifbw + minDelay);

                // Example with 201 points, sweep count 1 and IFBW 1000 Hz: the no-delay time is
                // 0.201 s and the min-delay time is 0.402 s. A request of 0.1 s becomes 0.201 s
                // with delay 0, and 0.3 s becomes 0.402 s with delay 0.001 s.
                if (noDelaySweepTime >= sweepTimeValue)
                {
                    sweepTimeValue = noDelaySweepTime;
                    sweepDelay = 0;
                }
                else if (minDelaySweepTime >= sweepTimeValue)
                {
                    sweepTimeValue = minDelaySweepTime;
                    sweepDelay = minDelay;
                }
                else
                {
                    // Above the min-delay band, the delay is each point's share of the time minus
                    // one IF period. For 1.005 s over 201 points that is 0.005 s less 0.001 s,
                    // giving 0.004 s.
                    double delayPerPoint = sweepTimeValue / (NumPts * nSweepCountNeeded);
                    delayPerPoint -= 1.0 / ifbw;
                    sweepDelay = delayPerPoint;
                }

                // Recomputing from the chosen delay keeps time = points × count × (1/IFBW + delay)
                // in all three bands. In the third band this reproduces the request up to
                // rounding.
                sweepTimeValue = (double)NumPts * (double)nSweepCountNeeded * (1.0 / ifbw + sweepDelay);

                if (this.sweepTimeChanged != null)
                {
                    if (updateTime)
                    {
                        this.sweepTimeChanged(this, new ThreeParamEventArgs<double>(this.sweepTimeValue, this.ActionClass.ChannelNumber, this.ActionClass.AppName)); // 256.13
                    }
                }
                if (this.sweepDelayChanged != null)
                {
                    if (updateDelay)
                    {
                        this.sweepDelayChanged(this, new ThreeParamEventArgs<double>(this.sweepDelay, this.ActionClass.ChannelNumber, this.ActionClass.AppName)); // 256.13
                    }
                }
                if (updateTime & updateDelay)
                {
                    this.ActionClass.ActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.DSPSendMeasurementConfigAction);
                    this.ActionClass.SettingChanges();
                }
            }
        }
        /// <summary>
        /// Records whether the handlers below are attached, so repeated calls neither attach them
        /// twice nor detach ones that were never attached.
        /// </summary>
        bool subscribed = false;
        internal void SubscribeSweepProp(bool subscribe)
        {
            // Six events are hooked: sweep count, IFBW, CW point count, frequency point count, CW
            // mode and sweep type. Removal with a newly created delegate works because delegates
            // compare equal by target and method.
            if (subscribe != this.subscribed)
            {
                this.subscribed = subscribe;
                if (subscribe)
                {
                    this.actionClass.ChannelComponents.PostProcessingParam.ChSweepCountNeededChangedEvent += new EventHandler(this.SweepTimeProp_Updating);
                    ((AC_MiddleTierPublic.IApplication)this.ActionClass.ISysCtrl.ChannelCollection[this.ActionClass.ChannelNumber].TransmisionReflection).IFBWValEvent += new EventHandler<ThreeParamEventArgs<double>>(this.SweepTimeProp_Updating);
                    ((AC_MiddleTierPublic.IApplication)this.ActionClass.ISysCtrl.ChannelCollection[this.ActionClass.ChannelNumber].TransmisionReflection).LinearFrequencySweep.CwMode.CwNumPointsEvent += new EventHandler<ThreeParamEventArgs<int>>(this.SweepTimeProp_Updating);
                    ((AC_MiddleTierPublic.IApplication)this.ActionClass.ISysCtrl.ChannelCollection[this.ActionClass.ChannelNumber].TransmisionReflection).LinearFrequencySweep.Frequency.FrequencySweepNumPointsEvent += new EventHandler<ThreeParamEventArgs<int>>(this.SweepTimeProp_Updating);
                    ((AC_MiddleTierPublic.IApplication)this.ActionClass.ISysCtrl.ChannelCollection[this.ActionClass.ChannelNumber].TransmisionReflection).LinearFrequencySweep.CwMode.CwModeEvent += new EventHandler<ThreeParamEventArgs<bool>>(this.SweepTimeProp_Updating);
                    ((AC_MiddleTierPublic.IApplication)this.ActionClass.ISysCtrl.ChannelCollection[this.ActionClass.ChannelNumber].TransmisionReflection).SweepTypeChangeEvent += new EventHandler<ThreeParamEventArgs<MTEnum.SweepTypeEnum>>(this.SweepTimeMode_Updating);
                }
                else
                {
                    this.actionClass.ChannelComponents.PostProcessingParam.ChSweepCountNeededChangedEvent -= new EventHandler(this.SweepTimeProp_Updating);
                    ((AC_MiddleTierPublic.IApplication)this.ActionClass.ISysCtrl.ChannelCollection[this.ActionClass.ChannelNumber].TransmisionReflection).IFBWValEvent -= new EventHandler<ThreeParamEventArgs<double>>(this.SweepTimeProp_Updating);
                    ((AC_MiddleTierPublic.IApplication)this.ActionClass.ISysCtrl.ChannelCollection[this.ActionClass.ChannelNumber].TransmisionReflection).LinearFrequencySweep.CwMode.CwNumPointsEvent -= new EventHandler<ThreeParamEventArgs<int>>(this.SweepTimeProp_Updating);
                    ((AC_MiddleTierPublic.IApplication)this.ActionClass.ISysCtrl.ChannelCollection[this.ActionClass.ChannelNumber].TransmisionReflection).LinearFrequencySweep.Frequency.FrequencySweepNumPointsEvent -= new EventHandler<ThreeParamEventArgs<int>>(this.SweepTimeProp_Updating);
                    ((AC_MiddleTierPublic.IApplication)this.ActionClass.ISysCtrl.ChannelCollection[this.ActionClass.ChannelNumber].TransmisionReflection).LinearFrequencySweep.CwMode.CwModeEvent -= new EventHandler<ThreeParamEventArgs<bool>>(this.SweepTimeProp_Updating);
                    ((AC_MiddleTierPublic.IApplication)this.ActionClass.ISysCtrl.ChannelCollection[this.ActionClass.ChannelNumber].TransmisionReflection).SweepTypeChangeEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.SweepTypeEnum>>(this.SweepTimeMode_Updating);
                }
            }
        }
        /// <summary>
        /// The four SweepTimeProp_Updating overloads differ only in the event signature they match.
        /// Each one recomputes, raises both events and sets the flag.
        /// </summary>
        private void SweepTimeProp_Updating(object sender, EventArgs e)
        {
            this.UpdateSweepTime(true, true);
        }

        private void SweepTimeProp_Updating(object sender, ThreeParamEventArgs<double> e)
        {
            this.UpdateSweepTime(true, true);
        }
        private void SweepTimeProp_Updating(object sender, ThreeParamEventArgs<int> e)
        {
            this.UpdateSweepTime(true, true);
        }
        private void SweepTimeProp_Updating(object sender, ThreeParamEventArgs<bool> e)
        {
            this.UpdateSweepTime(true, true);
        }
        /// <summary>
        /// A change to any sweep type other than Linear or Logarithmic turns sweep time off through
        /// its property, which also unhooks these handlers. A change between those two types is
        /// ignored.
        /// </summary>
        private void SweepTimeMode_Updating(object sender, ThreeParamEventArgs<MTEnum.SweepTypeEnum> e)
        {
            if (e.ParamValue != MTEnum.SweepTypeEnum.Linear &&
                e.ParamValue != MTEnum.SweepTypeEnum.Logarithmic && this.EnableSweepTime)
            {
                this.EnableSweepTime = false;
            }
        }

        #endregion // Properties

        #region ISweepTime Members
        #endregion // ISweepTime Members

        #region ISerializable Members

        public SweepTime()
            : base()
        {
        }

        /// <summary>
        /// Field initializers still run, so ActionClass stays null, ValleNor is m9373 and the
        /// advanced delays are 0. A failure on any key is logged, and the keys after it keep their
        /// defaults. A missing EnableDelayPerPoint key alone is ignored and leaves that flag false.
        /// </summary>
        public SweepTime(SerializationInfo info, StreamingContext context)
        {
            try
            {
                this.displaySweepTimeOn = info.GetBoolean("IsSweepTimeOn");
                this.sweepDelay = info.GetDouble("SweepDelay");
                this.delayType = (AC_MiddleTierPublic.MTEnum.SweepDelayType)info.GetValue("DelayType", typeof(AC_MiddleTierPublic.MTEnum.SweepDelayType));
                this.sweepTimeValue = info.GetDouble("SweepTime");
                this.sweepMode = (MTEnum.SweepTimeType)info.GetValue("SweepMode", typeof(MTEnum.SweepTimeType));
                this.enableSweepTime = info.GetBoolean("EnableSweepTime");
                try
                {
                    this.enableDelayPerPoint = info.GetBoolean("EnableDelayPerPoint");
                }
                catch (Exception e)
                {
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Deserialization of SweepTime", e); ;
            }
        }


        /// <summary>
        /// These key names must match the ones read by the deserialization constructor.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                info.AddValue("IsSweepTimeOn", this.displaySweepTimeOn);
                info.AddValue("SweepDelay", this.sweepDelay);
                info.AddValue("DelayType", this.delayType);
                info.AddValue("SweepTime", this.sweepTimeValue);
                info.AddValue("SweepMode", this.sweepMode);
                info.AddValue("EnableSweepTime", this.enableSweepTime);
                try
                {
                    info.AddValue("EnableDelayPerPoint", this.enableDelayPerPoint);
                }
                catch (Exception e)
                {

                }

            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of ExtAnalogOut.", e);
            }
        }

        #endregion // ISerializable Members

        #region Other functions and enums

        /// <summary>
        /// Initialize the properties with clone.
        /// </summary>
        /// <param name="clone">Operator to clone</param>
        internal void InitializeFromClone(ISweepTime clone)
        {
            try
            {

                // DisplaySweepTime goes through its property and raises its event. The next four
                // values are copied into fields with no event and no recompute. The mode must be
                // copied before EnableSweepTime runs, since that setter checks SweepTimeMode.
                this.DisplaySweepTime = clone.DisplaySweepTime;
                this.sweepDelay = clone.SweepDelay;
                this.delayType = clone.SweepDelayType;
                this.sweepTimeValue = clone.SweepTimeValue;
                this.sweepMode = clone.SweepTimeMode;

                // If the value changes and the mode is Seconds, this hooks the channel events and
                // recomputes time and delay from the clone's time. The clone's delay-per-point
                // flag is then written over that directly.
                EnableSweepTime = clone.EnableSweepTime;
                enableDelayPerPoint = clone.EnableDelayPerPoint;
                // DSPGenChannelConfig is set whatever ValleNor is.
                this.ActionClass.ActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.DSPGenChannelConfig);
                this.ActionClass.SettingChanges();



            }
            catch (Exception exception)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of SweepTime.", exception);
            }
        }

        internal void SetToDefault()
        {
            try
            {
                // The setters run in order, each raising its event and setting flags. If the mode
                // is still Seconds with sweep time on, SweepTimeValue 0 snaps to the no-delay
                // time.
                this.DisplaySweepTime = false;
                this.SweepDelay = 0.0;
                this.SweepDelayType = AC_MiddleTierPublic.MTEnum.SweepDelayType.SIUnits; //Ticks and above are SIUnits for now.
                this.SweepTimeValue = 0.0;
                this.SweepTimeMode = MTEnum.SweepTimeType.Auto;
                EnableSweepTime = false;
                enableDelayPerPoint = false;
                // The SweepTimeMode setter never unhooks, and EnableSweepTime unhooks only when
                // its value changes, so handlers attached earlier are dropped here.
                SubscribeSweepProp(false);

            }
            catch (Exception exception)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in SetToDefault of SweepTime.", exception);
            }
        }

        #endregion // Other functions

        #region Advanced sweep delays
        private double beginSweepSweepDelay;
        private double afterLoadPulseSweepDelay;
        private double afterPhaseLockedSweepDelay;

        /// <summary>
        /// Rounds a delay to the sweep delay resolution and checks it against 0 and SweepDelayMax,
        /// as SweepDelay does; an accepted value is flagged as a setting change.
        /// </summary>
        private double ValidateAdvancedDelay(double value)
        {
            double rounded = Math.Round(value, this.sweepDelayResolution);
            if (rounded > SweepDelayMax)
            {
                throw new AC_MiddleTierPublic.VNAException.VNAArgumentOutOfRangeException(
                    AC_MiddleTierPublic.VNAException.ExceptionEnum.WarningException,
                    "Sweep delay cannot exceed " + SweepDelayMax + "s.", "Out of Range.");
            }
            if (rounded < 0)
            {
                throw new AC_MiddleTierPublic.VNAException.VNAArgumentOutOfRangeException(
                    AC_MiddleTierPublic.VNAException.ExceptionEnum.WarningException,
                    "Sweep delay cannot be negative.", "Out of Range.");
            }
            return rounded;
        }

        /// <summary>The delay before each sweep begins, in seconds.</summary>
        public double BeginSweepSweepDelay
        {
            get { return this.beginSweepSweepDelay; }
            set
            {
                // The field is assigned only after validation returns, so a rejected value keeps
                // the old delay. These setters raise no event and set no action flag.
                this.beginSweepSweepDelay = ValidateAdvancedDelay(value);
                this.ActionClass.SettingChanges();
            }
        }

        /// <summary>The delay after the pulse setup is loaded, in seconds.</summary>
        public double AfterLoadPulseSweepDelay
        {
            get { return this.afterLoadPulseSweepDelay; }
            set
            {
                this.afterLoadPulseSweepDelay = ValidateAdvancedDelay(value);
                this.ActionClass.SettingChanges();
            }
        }

        /// <summary>The delay after the source has phase locked, in seconds.</summary>
        public double AfterPhaseLockedSweepDelay
        {
            get { return this.afterPhaseLockedSweepDelay; }
            set
            {
                this.afterPhaseLockedSweepDelay = ValidateAdvancedDelay(value);
                this.ActionClass.SettingChanges();
            }
        }
        #endregion
    }
}
