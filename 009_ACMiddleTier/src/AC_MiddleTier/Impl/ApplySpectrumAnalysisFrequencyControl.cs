/*
 * Keeps a spectrum-analysis frequency setup (point count, start, stop, center, span, zero-span
 * state and zero-span frequency) in step with the transmission/reflection sweep of the parent's
 * channel. Each getter reads the live value from the channel found through SystemControl.Instance
 * by parent.ChannelNum. It falls back to the cached base field while a preset recall or
 * initialization is running, while the parent is applying channel settings, or when no channel is
 * found. Each setter does nothing if the value equals the cached field; otherwise it updates the
 * cache, copies the value to Counter, and writes it to the channel's linear sweep or CW mode only
 * where the channel's value differs. Zero span maps to the channel's CW mode.
 */
using System;
using AC_MiddleTierPublic;
using System.Runtime.Serialization;

namespace AC_MiddleTier.Impl
{
    [Serializable()]
    internal class ApplySpectrumAnalysisFrequencyControl : SpectrumAnalysisFrequencyControl
    {
        /// <summary>
        /// The parent passed here is kept by the base class and later supplies the channel number
        /// and the in-setting-channel-settings flag read below.
        /// </summary>
        public ApplySpectrumAnalysisFrequencyControl(SpectrumAnalysis parent)
            :
            base(parent)
        {
        }
        /// <summary>
        /// Deserialization constructor; restoring state is left entirely to the base class.
        /// </summary>
        protected ApplySpectrumAnalysisFrequencyControl(SerializationInfo info, StreamingContext context)
            :
            base(info, context) { }

        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
           try
           {
              base.GetObjectData(info, context);
           }
           catch (Exception)
           {

           }
        }
        /// <summary>
        /// While this system-wide flag is set, every getter below returns its cached field and
        /// never reads the channel.
        /// </summary>
        private bool IsInRecallPresetOrInitialization
        {
           get
           {
              return SystemControl.Instance.IsInRecallPresetOrInitialization;
           }
        }
        /// <summary>
        /// Looked up again on every access by the parent's channel number, so one getter or setter
        /// may index the collection several times; callers test it for null before using it.
        /// </summary>
        private IChannel CChannel
        {
            get
            {
                return SystemControl.Instance.ChannelCollection[parent.ChannelNum];
            }
        }
        /// <summary>
        /// Mirrors the parent's flag; while it is true the getters return cached fields even when a
        /// channel exists.
        /// </summary>
        bool InSettingChannelSettings
        { get { return parent.InSettingChannelSettings; } }

        public override uint NumberOfPoints
        {
            get
            {
               // The live value wins only when no recall or initialization is running, a channel
               // exists and the parent is not applying channel settings; e.g. with a channel
               // present and both flags false the count comes from GetNonCWNumPoints, otherwise
               // from numPoints.
               if (!IsInRecallPresetOrInitialization)
               {
                   if ((CChannel != null) && (!InSettingChannelSettings))
                       return GetNonCWNumPoints();
               }
               return numPoints;
            }
            set
            {
                // Compared against the cached numPoints, not the live getter, so when the cache
                // already holds the value neither Counter nor the channel is updated, even if the
                // channel's count differs.
                if (numPoints != value)
                {
                    base.NumberOfPoints = value;
                    if (Counter.NumberOfPoints != value)
                    {
                        Counter.NumberOfPoints = value;
                    }
                    
                    if (CChannel != null)
                    {
                        // Checked against the count the channel currently reports, so the linear
                        // sweep's NumPoints is written only when it would change; the uint is cast
                        // to int for that property.
                        if (GetNonCWNumPoints() != value)
                        {
                            CChannel.TransmisionReflection.LinearFrequencySweep.Frequency.NumPoints = (int)value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the channel's active-sweep point count, except that with the cached zero-span
        /// flag set and a Transmission or Reflection sweep it returns the linear sweep's NumPoints
        /// instead; e.g. zero span on with a Transmission sweep reads the linear sweep's count,
        /// while zero span off reads the active sweep. Callers must ensure CChannel is not null.
        /// </summary>
        private uint GetNonCWNumPoints()
        {
            ITransmissionReflection transrefl = CChannel.TransmisionReflection;
            uint nPts = (uint)transrefl.GetActiveSweepNumPoints();
            if (isZeroSpan)
            {
                if ((transrefl.SweepType == MTEnum.SweepTypeEnum.Transmission)
                    || (transrefl.SweepType == MTEnum.SweepTypeEnum.Reflection))
                    nPts = (uint)transrefl.LinearFrequencySweep.Frequency.NumPoints;
            }
            return nPts;
        }

        public override double StartFrequency
        {
            get
            {
               // The live value comes from StartRange; the setter below also compares against
               // StartRange but writes LinearFrequencySweep.Frequency.StartFreq.
               if (!IsInRecallPresetOrInitialization)
               {
                   if ((CChannel != null) && (!InSettingChannelSettings))
                           return CChannel.TransmisionReflection.StartRange;
               }
                return startFreq;
            }
            set
            {
                if (startFreq.Equals(value) == false)
                {
                   base.StartFrequency = value;
                   if (Counter.StartFrequency != value)
                   {
                      Counter.StartFrequency = value;
                   }
                  
                    if (CChannel != null)
                    {
                        if (CChannel.TransmisionReflection.StartRange.Equals(value) == false)
                        {
                            CChannel.TransmisionReflection.LinearFrequencySweep.Frequency.StartFreq = value;
                        }
                    }
                }
            }
        }

        public override double StopFrequency
        {
            get
            {
               // Same pattern as StartFrequency: live reads use StopRange and writes go to the
               // linear sweep's StopFreq.
               if (!IsInRecallPresetOrInitialization)
               {
                   if ((CChannel != null) && (!InSettingChannelSettings))
                       return CChannel.TransmisionReflection.StopRange;
               }
                return stopFreq;
            }
            set
            {
                if (stopFreq.Equals(value) == false)
                {
                   base.StopFrequency = value;
                   if (Counter.StopFrequency != value)
                   {
                      Counter.StopFrequency = value;
                   }
                  
                    if (CChannel != null)
                    {
                        if (CChannel.TransmisionReflection.StopRange.Equals(value) == false)
                        {
                            CChannel.TransmisionReflection.LinearFrequencySweep.Frequency.StopFreq = value;
                        }
                    }
                }
            }
        }

        public override double CenterFrequency
        {
            get
            {
               // Unlike start and stop, the center is read from and written to the same
               // linear-sweep Frequency property.
               if (!IsInRecallPresetOrInitialization)
               {
                   if ((CChannel != null) && (!InSettingChannelSettings))
                       return CChannel.TransmisionReflection.LinearFrequencySweep.Frequency.CenterFreq;
               }
                return centerFreq;
            }
            set
            {
                if (centerFreq.Equals(value) == false)
                {
                    base.CenterFrequency = value;
                    if (Counter.CenterFrequency.Equals(value) == false)
                    {
                        Counter.CenterFrequency = value;
                    }
                    
                    if (CChannel != null)
                    {
                        if (CChannel.TransmisionReflection.LinearFrequencySweep.Frequency.CenterFreq.Equals(value) == false)
                        {
                            CChannel.TransmisionReflection.LinearFrequencySweep.Frequency.CenterFreq = value;
                        }
                    }
                }
            }
        }

        public override double SpanFrequency
        {
            get
            {
               if (!IsInRecallPresetOrInitialization)
               {
                   if ((CChannel != null) && (!InSettingChannelSettings))
                       return CChannel.TransmisionReflection.LinearFrequencySweep.Frequency.SpanFreq;
               }
                return spanFreq;
            }
            set
            {
                if (spanFreq.Equals(value) == false)
                {
                    // The span is stored straight into spanFreq rather than through the base
                    // setter that the other properties use.
                    spanFreq = value;
                    if (Counter.SpanFrequency.Equals(value) == false)
                    {
                        Counter.SpanFrequency = value;
                    }
                    
                    if (CChannel != null)
                    {
                        if (CChannel.TransmisionReflection.LinearFrequencySweep.Frequency.SpanFreq.Equals(value) == false)
                        {
                            CChannel.TransmisionReflection.LinearFrequencySweep.Frequency.SpanFreq = value;
                        }
                    }
                }
            }
        }

        public override bool IsZeroSpanOn
        {
            get
            {
               // Zero span is exposed as the channel's CW mode, so the live read reports whether
               // CW is on for that channel.
               if (!IsInRecallPresetOrInitialization)
               {
                   if ((CChannel != null) && (!InSettingChannelSettings))
                       return CChannel.TransmisionReflection.LinearFrequencySweep.CwMode.IsCwOn;
               }
                return isZeroSpan;
            }
            set
            {
                if (isZeroSpan.Equals(value) == false)
                {
                    base.IsZeroSpanOn = value;
                    if (Counter.IsZeroSpanOn.Equals(value) == false)
                    {
                        Counter.IsZeroSpanOn = value;
                    }

                    if (CChannel != null)
                    {
                        if (CChannel.TransmisionReflection.LinearFrequencySweep.CwMode.IsCwOn.Equals(value) == false)
                        {
                            CChannel.TransmisionReflection.LinearFrequencySweep.CwMode.IsCwOn = value;
                        }
                    }	
                }
            }
        }

        public override double ZeroSpanFreq
        {
            get
            {
               // The live zero-span frequency is the channel's CW frequency.
               if (!IsInRecallPresetOrInitialization)
               {
                   if ((CChannel != null) && (!InSettingChannelSettings))
                   {
                       return CChannel.TransmisionReflection.LinearFrequencySweep.CwMode.CwFrequency;
                   }
               }
                return zeroSpanFreq;
            }
            set
            {
                if (zeroSpanFreq.Equals(value) == false)
                {
                    base.ZeroSpanFreq = value;
                    if (Counter.ZeroSpanFreq.Equals(value) == false)
                    {
                        Counter.ZeroSpanFreq = value;
                    }

                    if (CChannel != null)
                    {
                        if (CChannel.TransmisionReflection.LinearFrequencySweep.CwMode.CwFrequency.Equals(value) == false)
                        {
                            CChannel.TransmisionReflection.LinearFrequencySweep.CwMode.CwFrequency = value;
                        }
                    }
                }
            }
        }
    }
}
