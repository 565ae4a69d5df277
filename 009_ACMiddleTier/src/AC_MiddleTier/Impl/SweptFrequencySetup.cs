/*
 * Holds the swept-frequency settings of an IMD view: center start and stop frequencies, main tone
 * delta, point count and two tones. For Normal-created setups, the start and stop setters write
 * the channel's linear frequency sweep and mirror the value to the counter IMD view through its
 * NoCheck setters. Those setters store the value and raise events but never mirror back, so
 * mirroring stops after one hop. While the parent is on, changes either restart the sweep, reapply
 * channel settings with a stopped sweep, or set action flags. Custom serialization writes six
 * named entries and reads them back by name. Event delegates live in NonSerialized fields with
 * lock-free add and remove.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl
{
    [Serializable]
    class SweptFrequencySetup
        : IMDViewSetup<AC_MiddleTierPublic.ISweptFrequencyTone, AC_MiddleTierPublic.ISweptFrequencySetup>, AC_MiddleTierPublic.ISweptFrequencySetup
    {
        /// <summary>
        /// Non-serialized, so after deserialization every event starts with no subscribers.
        /// </summary>
        [NonSerialized]
        private System.EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.IMDSweepModeEnum, AC_MiddleTierPublic.MTEnum.ChannelEnum, float>> _powerChangedEvent;
        [NonSerialized]
        private System.EventHandler _deltaOnDisplayEvent;
        [NonSerialized]
        private System.EventHandler _centerStartFreqEvent;
        [NonSerialized]
        private System.EventHandler _centerStopFreqEvent;

        public SweptFrequencySetup(IMDView parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Add and remove use a compare-exchange retry loop. Each attempt reads the delegate and
        /// builds the combined or removed list from it. The swap happens only if the field still
        /// holds what was read; otherwise the loop retries with the newer value, so concurrent
        /// subscriptions are not lost.
        /// </summary>
        public event System.EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.IMDSweepModeEnum, AC_MiddleTierPublic.MTEnum.ChannelEnum, float>> PowerChangedEvent
        {
            add
            {
                System.EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.IMDSweepModeEnum, AC_MiddleTierPublic.MTEnum.ChannelEnum, float>> prevHandler;
                System.EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.IMDSweepModeEnum, AC_MiddleTierPublic.MTEnum.ChannelEnum, float>> currHandler = _powerChangedEvent;
                do
                {
                    prevHandler = currHandler;
                    System.EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.IMDSweepModeEnum, AC_MiddleTierPublic.MTEnum.ChannelEnum, float>> newHandler = (System.EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.IMDSweepModeEnum, AC_MiddleTierPublic.MTEnum.ChannelEnum, float>>)System.Delegate.Combine(prevHandler, value);
                    currHandler = System.Threading.Interlocked.CompareExchange<System.EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.IMDSweepModeEnum, AC_MiddleTierPublic.MTEnum.ChannelEnum, float>>>(ref _powerChangedEvent, newHandler, prevHandler);
                } while ((object)currHandler != (object)prevHandler);
            }
            remove
            {
                System.EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.IMDSweepModeEnum, AC_MiddleTierPublic.MTEnum.ChannelEnum, float>> prevHandler;
                System.EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.IMDSweepModeEnum, AC_MiddleTierPublic.MTEnum.ChannelEnum, float>> currHandler = _powerChangedEvent;
                do
                {
                    prevHandler = currHandler;
                    System.EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.IMDSweepModeEnum, AC_MiddleTierPublic.MTEnum.ChannelEnum, float>> newHandler = (System.EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.IMDSweepModeEnum, AC_MiddleTierPublic.MTEnum.ChannelEnum, float>>)System.Delegate.Remove(prevHandler, value);
                    currHandler = System.Threading.Interlocked.CompareExchange<System.EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.IMDSweepModeEnum, AC_MiddleTierPublic.MTEnum.ChannelEnum, float>>>(ref _powerChangedEvent, newHandler, prevHandler);
                } while ((object)currHandler != (object)prevHandler);
            }
        }

        /// <summary>
        /// Does nothing without a Parent. Otherwise it raises the power change with Frequency sweep
        /// mode and the parent's channel. When updateSettings is set and the parent is on, it also
        /// asks the parent, as an ApplyIMDView, to restart the sweep.
        /// </summary>
        internal void FirePowerChangedEvent(float val, bool updateSettings)
        {
            //fire event to GUI
            if (null != Parent)
            {
                if (null != _powerChangedEvent)
                {
                    _powerChangedEvent(this, new AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.IMDSweepModeEnum, AC_MiddleTierPublic.MTEnum.ChannelEnum, float>(MTEnum.IMDSweepModeEnum.Frequency, Parent.ChannelNum, val));
                }
                if (updateSettings && Parent.IsOn)
                {
                    ((ApplyIMDView)Parent).SetRestartSweepAction();
                }
            }
        }
        #region Private Members

        /// <summary>
        /// Returns the active application's action object for the parent's channel from the
        /// ActionsCollection singleton, or null when there is no Parent. The setters below use it
        /// only after checking Parent.
        /// </summary>
        protected AC_MiddleTier.Impl.ActionClass.IIActionClass ActionClass
        {
            get
            {
                if (null != Parent)
                {
                    return AC_MiddleTier.Impl.ActionClass.ActionsCollection.Instance[Parent.ChannelNum].ActiveAppActionObj;
                }
                return null;
            }
        }

        #region Serialization
        /// <summary>
        /// Entries are matched by name, and unknown names are ignored. A missing entry leaves the
        /// field initializer's default in place. Each cast unboxes, so the stored type must match
        /// exactly: long for frequencies and deltas, uint for NumPoints.
        /// </summary>
        protected SweptFrequencySetup(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            try
            {
                foreach (SerializationEntry entry in info)
                {
                    switch (entry.Name)
                    {
                        case "CenterStartFrequency":
                            _centerStartFreq = (long)entry.Value;
                            break;
                        case "CenterStopFrequency":
                            _centerStopFreq = (long)entry.Value;
                            break;
                        case "MainToneDelta":
                            _mainToneDelta = (long)entry.Value;
                            break;
                        case "MainToneDeltaOnDisplay":
                            _mainToneDeltaOnDisplay = (long)entry.Value;
                            break;
                        case "ToneSetup":
                            toneSetup = ((System.Collections.Generic.IList<AC_MiddleTierPublic.ISweptFrequencyTone>)entry.Value);
                            break;
                        case "NumPoints":
                            _numberOfPoints = (uint)entry.Value;
                            break;
                    }
                }
            }
            catch (System.Exception eX)
            {
                // Any failure is logged and ends the loop, so entries after the failing one keep
                // their defaults.
                MtELWrapper.WriteErrorToEventLog("Error in Deserialization of SpectrumViewSetup", eX);
            }
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // Base data is written first, and then the six names that the deserializing
                // constructor looks for.
                base.GetObjectData(info, context);
                info.AddValue("CenterStartFrequency", this._centerStartFreq);
                info.AddValue("CenterStopFrequency", this._centerStopFreq);
                info.AddValue("MainToneDelta", this._mainToneDelta);
                info.AddValue("MainToneDeltaOnDisplay", this._mainToneDeltaOnDisplay);
                info.AddValue("ToneSetup", this.toneSetup);
                info.AddValue("NumPoints", this._numberOfPoints);
            }
            catch (System.Exception)
            { }
        }
        #endregion
        #endregion
        #region ISweptFrequencySetup Members
        /// <summary>
        /// Appends one tone per ToneEnum value 0 and 1 without clearing the list, so a second call
        /// leaves four tones.
        /// </summary>
        public override void CreateTones()
        {
            for (int i = 0; i < 2; i++)
            {
                toneSetup.Add(new SweptFrequencyTone(this, (AC_MiddleTierPublic.MTEnum.ToneEnum)i));
            }
        }

        /// <summary>
        /// Starts at 3000000 and returns to that value in SetToDefault; the setter stores without
        /// side effects.
        /// </summary>
        private long _mainToneDelta = 3000000L;
        public long MainToneDelta
        {
            get
            {
                return _mainToneDelta;
            }
            set
            {
                _mainToneDelta = value;
            }
        }
        private long _mainToneDeltaOnDisplay = 3000000L;

        public long MainToneDeltaOnDisplay
        {
            get
            {
                return _mainToneDeltaOnDisplay;
            }
            set
            {
                _mainToneDeltaOnDisplay = value;
                // The value is stored before the parent is told, so the parent sees the new delta.
                InformParentOfDeltaChange();

                if (null != Parent)
                {
                    if (_deltaOnDisplayEvent != null)
                    { 
                        // Uses ActionClass, which is non-null here only because Parent was checked
                        // above.
                        _deltaOnDisplayEvent.Invoke(this, new AC_MiddleTierPublic.ThreeParamEventArgs<long>(_mainToneDeltaOnDisplay, Parent.ChannelNum, ActionClass.AppName));
                    }
                    if (Parent.CreationType == MTEnum.CreationType.Normal)
                    {
                        // The equality check ends the mirror: the counter's setter calls back into
                        // this one, finds the value already equal, and does not write again.
                        if (Parent.CounterIMDView.SweptFrequency.MainToneDeltaOnDisplay != value)
                        {
                            Parent.CounterIMDView.SweptFrequency.MainToneDeltaOnDisplay = value;
                        }
                        /*when the value is changed, the sweep has to be restarted.*/
                        if (Parent.IsOn)
                        {
                            SystemControl.Instance.IMDViewController.SetChannelSettingsWithStopSweep((ApplyIMDView)Parent);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Stores the start frequency and raises CenterStartFreqEvent, but never touches the
        /// channel sweep or the counter view; the mirroring setters call it for that reason.
        /// </summary>
        public long CenterStartFreqNoCheck
        {
            get { return _centerStartFreq; }
            set
            {
                long oldValue = _centerStartFreq;
                _centerStartFreq = value;
                if (null != Parent)
                {
                    if (_centerStartFreqEvent != null)
                    { 
                        _centerStartFreqEvent.Invoke(this, new AC_MiddleTierPublic.ThreeParamEventArgs<long>(_centerStartFreq, Parent.ChannelNum, ActionClass.AppName));   
                    }
                    // Reacts only to an upward crossing of CondorSrcSwitchedFreq, with old at or
                    // below the threshold and new above it. With threshold T, moving from T to T+1
                    // sets the DSP translation config flag and applies setting changes. Moving
                    // from T+1 to T+5, or downward, does not. The setup must also be Normal, on
                    // and in ModBB.
                    if (Parent.CreationType == MTEnum.CreationType.Normal && Parent.IsOn && Parent.IsInModBB &&
                         oldValue <= SystemControl.Instance.CondorSrcSwitchedFreq && value > SystemControl.Instance.CondorSrcSwitchedFreq)
                    {
                        ActionClass.ActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.DSPChannelMeasTranslationConfig);
                        ActionClass.SettingChanges();
                        //do a settings change
                    }
                }
            }
        }

        
        /// <summary>
        /// These initializers read SystemControl.Instance.Configuration whenever an instance is
        /// built, including during deserialization, so the singleton must be ready by then.
        /// </summary>
        private long _centerStartFreq = (long)SystemControl.Instance.Configuration.LowSrcFreq;
        private long _centerStopFreq = (long)SystemControl.Instance.Configuration.HighSrcFreq;

        /// <summary>
        /// For Normal setups the value goes to the channel's linear frequency sweep and not to
        /// _centerStartFreq. Other creation types store it directly. Without a Parent the
        /// assignment is ignored.
        /// </summary>
        public long CenterStartFreq
        {
            get { return _centerStartFreq; }
            set
            {
                if (null != Parent)
                {
                    if (Parent.CreationType == MTEnum.CreationType.Normal)
                    {
                        SystemControl.Instance.ChannelCollection[Parent.ChannelNum].CurrentApplication.LinearFrequencySweep.Frequency.StartFreq = value;
                        if (Parent.IsOn)
                        {
                            SystemControl.Instance.IMDViewController.SetChannelSettingsWithStopSweep((ApplyIMDView)Parent);
                        }
                    }
                    else
                    {
                        _centerStartFreq = value;
                    }
                    if (Parent.CreationType == MTEnum.CreationType.Normal)
                    { 
                        //this part to change the Counter IMD Start freq
                        if (Parent.CounterIMDView.SweptFrequency.CenterStartFreqNoCheck != value)
                        {
                            // Goes through the counter's NoCheck setter, which does not mirror
                            // back, and only when the value differs.
                            Parent.CounterIMDView.SweptFrequency.CenterStartFreqNoCheck = value;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Only Normal setups store the pair; other creation types ignore the call. Parent is
        /// dereferenced without a check, so it must be set.
        /// </summary>
        internal void SetCenterStartStop(long start,long stop)
        {
            if (Parent.CreationType == MTEnum.CreationType.Normal)
            {
                _centerStartFreq = start;
                _centerStopFreq = stop;
            }
        }

        /// <summary>
        /// Like CenterStartFreqNoCheck it stores and raises its event, but it has no
        /// threshold-crossing action.
        /// </summary>
        public long CenterStopFreqNoCheck
        {
            get
            {
                return _centerStopFreq;
            }
            set{
                 _centerStopFreq = value;
                if (null != Parent)
                {
                    if (_centerStopFreqEvent != null)
                    {
                        _centerStopFreqEvent.Invoke(this, new AC_MiddleTierPublic.ThreeParamEventArgs<long>(_centerStopFreq, Parent.ChannelNum, ActionClass.AppName));   
                    }
                }
            }
        
        }

        /// <summary>
        /// Same routing as CenterStartFreq: Normal setups write the channel sweep's stop frequency,
        /// other setups store the field, and there is no effect without a Parent. Unlike the start
        /// setter, this one issues no stop-sweep reapply.
        /// </summary>
        public long CenterStopFreq
        {
            get
            {
                return _centerStopFreq;
            }
            set
            {
                if (null != Parent)
                {
                    if (Parent.CreationType == MTEnum.CreationType.Normal)
                    {
                        SystemControl.Instance.ChannelCollection[Parent.ChannelNum].CurrentApplication.LinearFrequencySweep.Frequency.StopFreq = value;
                    }
                    else
                    {
                        _centerStopFreq = value;
                    }
                    if (Parent.CreationType == MTEnum.CreationType.Normal)
                    {
                        //this part to change the Counter IMD Stop freq
                        if (Parent.CounterIMDView.SweptFrequency.CenterStopFreqNoCheck != value)
                        {
                            Parent.CounterIMDView.SweptFrequency.CenterStopFreqNoCheck = value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same compare-exchange add and remove loop as PowerChangedEvent, here for the
        /// delta-on-display delegate.
        /// </summary>
        public event System.EventHandler MainToneDeltaOnDisplayEvent
        {
            add
            {
                System.EventHandler prevHandler;
                System.EventHandler currHandler = _deltaOnDisplayEvent;
                do
                {
                    prevHandler = currHandler;
                    System.EventHandler newHandler = (System.EventHandler)System.Delegate.Combine(prevHandler, value);
                    currHandler = System.Threading.Interlocked.CompareExchange<System.EventHandler>(ref _deltaOnDisplayEvent, newHandler, prevHandler);
                } while ((object)currHandler != (object)prevHandler);
            }
            remove
            {
                System.EventHandler prevHandler;
                System.EventHandler currHandler = _deltaOnDisplayEvent;
                do
                {
                    prevHandler = currHandler;
                    System.EventHandler newHandler = (System.EventHandler)System.Delegate.Remove(prevHandler, value);
                    currHandler = System.Threading.Interlocked.CompareExchange<System.EventHandler>(ref _deltaOnDisplayEvent, newHandler, prevHandler);
                } while ((object)currHandler != (object)prevHandler);
            }
        }

        /// <summary>
        /// Same lock-free subscription loop, for the start-frequency delegate.
        /// </summary>
        public event System.EventHandler CenterStartFreqEvent
        {
            add
            {
                System.EventHandler prevHandler;
                System.EventHandler currHandler = _centerStartFreqEvent;
                do
                {
                    prevHandler = currHandler;
                    System.EventHandler newHandler = (System.EventHandler)System.Delegate.Combine(prevHandler, value);
                    currHandler = System.Threading.Interlocked.CompareExchange<System.EventHandler>(ref _centerStartFreqEvent, newHandler, prevHandler);
                } while ((object)currHandler != (object)prevHandler);
            }
            remove
            {
                System.EventHandler prevHandler;
                System.EventHandler currHandler = _centerStartFreqEvent;
                do
                {
                    prevHandler = currHandler;
                    System.EventHandler newHandler = (System.EventHandler)System.Delegate.Remove(prevHandler, value);
                    currHandler = System.Threading.Interlocked.CompareExchange<System.EventHandler>(ref _centerStartFreqEvent, newHandler, prevHandler);
                } while ((object)currHandler != (object)prevHandler);
            }
        }

        /// <summary>
        /// Same lock-free subscription loop, for the stop-frequency delegate.
        /// </summary>
        public event System.EventHandler CenterStopFreqEvent
        {
            add
            {
                System.EventHandler prevHandler;
                System.EventHandler currHandler = _centerStopFreqEvent;
                do
                {
                    prevHandler = currHandler;
                    System.EventHandler newHandler = (System.EventHandler)System.Delegate.Combine(prevHandler, value);
                    currHandler = System.Threading.Interlocked.CompareExchange<System.EventHandler>(ref _centerStopFreqEvent, newHandler, prevHandler);
                } while ((object)currHandler != (object)prevHandler);
            }
            remove
            {
                System.EventHandler prevHandler;
                System.EventHandler currHandler = _centerStopFreqEvent;
                do
                {
                    prevHandler = currHandler;
                    System.EventHandler newHandler = (System.EventHandler)System.Delegate.Remove(prevHandler, value);
                    currHandler = System.Threading.Interlocked.CompareExchange<System.EventHandler>(ref _centerStopFreqEvent, newHandler, prevHandler);
                } while ((object)currHandler != (object)prevHandler);
            }
        }

        /// <summary>
        /// Restores the same defaults as the field initializers: the two deltas at 3000000, the
        /// configuration's low and high source frequencies, and 201 points. Each existing tone is
        /// reset in place, which requires every tone to be a SweptFrequencyTone.
        /// </summary>
        internal override void SetToDefault()
        {
            _mainToneDelta = 3000000L;
            _mainToneDeltaOnDisplay = 3000000L;
            _centerStartFreq = (long)SystemControl.Instance.Configuration.LowSrcFreq;
            _centerStopFreq = (long)SystemControl.Instance.Configuration.HighSrcFreq;
            foreach (AC_MiddleTierPublic.ISweptFrequencyTone tone in ToneSetup)
            {
                 ((SweptFrequencyTone)tone).SetToDefault();
            }
            _numberOfPoints = (uint)201;
        }

        private uint _numberOfPoints = (uint)201;

        public uint NumberOfPoints
        {
            get
            {
                return _numberOfPoints;
            }
            // ValidateNumPoints writes the accepted value into initValue, and the finally block
            // stores it. If validation throws, the count is kept and the exception is rethrown.
            set
            {
                // The zero is never stored as such: on success the out parameter overwrites it,
                // and on failure the catch replaces it with the current count. Parent must be set
                // for the validation call.
                uint initValue = (uint)0;
                try
                {
                    Parent.ValidateNumPoints(value, out initValue);

                }
                catch (System.Exception eX)
                {
                    initValue = _numberOfPoints;
                    throw eX;//this is done so that the finally part is executed. this will be handled gracefully by the callers.
                }
                finally
                {
                    if (_numberOfPoints != initValue)
                    {
                        _numberOfPoints = initValue;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Tones are copied index by index for as many tones as the clone has, so this setup must
        /// already hold at least that many, for example from CreateTones. A null clone or null tone
        /// list resets to defaults instead.
        /// </summary>
        internal override void InitializeFromClone(AC_MiddleTierPublic.ISweptFrequencySetup clone)
        {
            try
            {
                if (null != clone && null != clone.ToneSetup)
                {
                    _centerStartFreq = clone.CenterStartFreq;
                    _centerStopFreq = clone.CenterStopFreq;
                    _mainToneDelta = clone.MainToneDelta;
                    _mainToneDeltaOnDisplay = clone.MainToneDeltaOnDisplay;
                    for (int i = 0; i < clone.ToneSetup.Count; i++)
                    {
                        ((SweptFrequencyTone)this.toneSetup[i]).InitializeFromClone(clone.ToneSetup[i]);
                    }
                    try
                    {
                        // The point count is copied only when the clone casts to
                        // SweptFrequencySetup; otherwise the current count is kept silently.
                        _numberOfPoints = ((SweptFrequencySetup)clone).NumberOfPoints;
                    }
                    catch (System.Exception )
                    {
                    }
                }
                else
                {
                    SetToDefault();
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// True only when both start and stop are above CondorSrcSwitchedFreq. With threshold 100,
        /// the range 150..200 gives true, 50..90 gives false, and the straddling range 50..150 also
        /// gives false. Without a Parent, or outside ModBB, it returns false.
        /// </summary>
        internal bool IsAboveCondorSwitchBandWhenInModBB
        {
            get
            {
                bool retVal = false;
                if (null != Parent && Parent.IsInModBB)
                {
                    long thresholdFreq = (long)SystemControl.Instance.CondorSrcSwitchedFreq;
                    if (_centerStartFreq <= thresholdFreq && _centerStopFreq <= thresholdFreq)
                    {
                        retVal = false;
                    }
                    else if (_centerStartFreq > thresholdFreq && _centerStopFreq > thresholdFreq)
                    {
                        retVal = true;
                    }
                }
                return retVal;
            }
        }

        /// <summary>
        /// Defaults to AverageSweepPower without a Parent. Otherwise the helper decides from tone
        /// 1's source, the second-source option and whether the whole range lies above the switch
        /// threshold.
        /// </summary>
        internal AC_MiddleTierPublic.MTEnum.IMDPowerTypeUsed Tone1PowerTypeUsed
        {
            get
            {
                MTEnum.IMDPowerTypeUsed retVal = MTEnum.IMDPowerTypeUsed.AverageSweepPower;
                if (null != Parent)
                {
                    retVal = Utilities.IMDHelperFunctions.GetPowerTypeUsedforIMD(
                        Parent.Tone1Source, SystemControl.Instance.Configuration.OptionsAvailable.SecondSource_031,
                        this.IsAboveCondorSwitchBandWhenInModBB);
                }
                return retVal;
            }
        }

        /// <summary>
        /// Same rule as Tone1PowerTypeUsed, but based on tone 2's source.
        /// </summary>
        internal AC_MiddleTierPublic.MTEnum.IMDPowerTypeUsed Tone2PowerTypeUsed
        {
            get
            {
                MTEnum.IMDPowerTypeUsed retVal = MTEnum.IMDPowerTypeUsed.AverageSweepPower;
                if (null != Parent)
                {
                    retVal = Utilities.IMDHelperFunctions.GetPowerTypeUsedforIMD(
                        Parent.Tone2Source, SystemControl.Instance.Configuration.OptionsAvailable.SecondSource_031,
                        this.IsAboveCondorSwitchBandWhenInModBB);
                }
                return retVal;
            }
        }
    }
}
