/*
 * Keeps the internal source state, CW mode flag and CW frequency of one spectrum analysis source
 * in step with two other places: the counterpart spectrum analysis settings for the same source,
 * and the live channel data, meaning the channel's internal source control and the second
 * multiple-source equation. Getters prefer the live channel values. They fall back to the fields
 * held in the base class during preset recall or initialization, when the channel is missing, or
 * while the spectrum analysis is applying channel settings. Setters store the value through the
 * base class and then push it to the counterpart and the channel, skipping each write whose target
 * already holds the value.
 */
using System;
using AC_MiddleTierPublic;
using System.Runtime.Serialization;

namespace AC_MiddleTier.Impl
{
    [Serializable]
    class ApplySpectrumAnalysisInternalSrcSettings:SpectrumAnalysisInternalSrcSettings, ISpectrumAnalysisInternalSrcSettings, ISerializable
    {
        public ApplySpectrumAnalysisInternalSrcSettings(ISpectrumAnalysisInternalSrcCollections parent, MTEnum.IntSrcEnum srcNum, ISpectrumAnalysis spa)
            : base(parent, srcNum, spa)
        {
        }

         /// <summary>
        /// Deserialization constructor
        /// Assumes a safe stream
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected ApplySpectrumAnalysisInternalSrcSettings(SerializationInfo info,
            StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Any exception from the base serialization is logged to the event log and swallowed, so
        /// the caller sees no error even if some fields were not written.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                base.GetObjectData(info, context);
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Serialization of ApplySpectrumAnalysisInternalSrcSettings", e);
            }
        }

        private bool IsInRecallPresetOrInitialization
        {
            get
            {
                return SystemControl.Instance.IsInRecallPresetOrInitialization;
            }
        }

        private IChannel CChannel
        {
            get
            {
                // The channel is looked up by the spectrum analysis channel number on every read,
                // so it follows whatever the channel collection currently holds.
                return SystemControl.Instance.ChannelCollection[spa.ChannelNum];
            }
        }

        private bool InSettingChannelSettings
        {
            get
            {
                return spa.InSettingChannelSettings;
            }
        }

        private ISpectrumAnalysisInternalSrcSettings Counter
        {
            get
            {
                // The same source number is used on the counterpart, so source Two here is paired
                // with source Two there.
                return spa.CounterSA.InternalSrcSettings[srcNum];
            }
        }

        private IInternalSrcChanConfig ChanIntSrc
        {
            get
            {
                // Returns null during preset recall or initialization, or when the channel lookup
                // gives null; IntSrcState then falls back to the stored field and skips the
                // channel write.
                if (!this.IsInRecallPresetOrInitialization && CChannel != null)
                {
                    return CChannel.InternalSrcControl[srcNum];
                }

                return null;
            }
        }

        private IMSEqnInfo MSEquationInfo
        {
            get
            {
                if (!this.IsInRecallPresetOrInitialization && CChannel != null)
                {
                    MTEnum.SrcEnum src = MTEnum.SrcEnum.InvalidSrc;
                    // Source Two maps to SrcEnum.Two; every other value, including One, maps to
                    // SrcEnum.One.
                    if (this.srcNum == MTEnum.IntSrcEnum.Two)
                    {
                        src = MTEnum.SrcEnum.Two;
                    }
                    else
                    {
                        src = MTEnum.SrcEnum.One;
                    }

                    // Always reads the first multiple-source entry and its second equation set.
                    return CChannel.CurrentApplication.MultipleSource[0].MSEquations[MTEnum.MSEqnSrc.Second][src];
                }

                return null;
            }
        }
      
        #region "Set and get"
        public override MTEnum.IntSrcStateEnum IntSrcState
        {
            get
            {
                if (ChanIntSrc != null && !this.InSettingChannelSettings)
                {
                    return ChanIntSrc.IntSrcState;
                }
                return this.internalSrcState;
            }
            set
            {
                // The guard compares against the stored field, not the getter, so a change is
                // still propagated when the live channel value already matches.
                if (!internalSrcState.Equals(value))
                {
                    base.IntSrcState = value;
                    //set the Counterpart
                    if (!Counter.IntSrcState.Equals(value))
                    {
                        Counter.IntSrcState = value;
                    }
                    //set the internal Src integrity
                    if (ChanIntSrc != null && !ChanIntSrc.IntSrcState.Equals(value))
                    {
                        ChanIntSrc.IntSrcState = value;
                    }
                }

            }
        }

        public override bool IsCWModeOn
        {
            get
            {
                if (MSEquationInfo != null && !this.InSettingChannelSettings)
                {
                    return MSEquationInfo.CwFlag;
                }

                return this.cwMode;
            }
            set
            {
                if (!cwMode.Equals(value))
                {
                    base.IsCWModeOn = value;
                    if (!Counter.IsCWModeOn.Equals(value))
                    {
                        Counter.IsCWModeOn = value;
                    }

                    if (MSEquationInfo != null)
                    {
                        if (!MSEquationInfo.CwFlag.Equals(value))
                        {
                            MSEquationInfo.CwFlag = value;
                        }
                    }

                }

            }
        }

        public override double CWFrequency
        {
            get
            {
                // The equation offset is read only while the equation's CW flag is on; otherwise
                // the stored field is returned even when live data is available.
                if (MSEquationInfo != null && !this.InSettingChannelSettings && MSEquationInfo.CwFlag)
                {
                    return MSEquationInfo.Offset;
                }

                return this.cwFrequency;
            }
            set
            {
                if (!cwFrequency.Equals(value))
                {
                    base.CWFrequency = value;
                    if (!Counter.CWFrequency.Equals(value))
                    {
                        Counter.CWFrequency = value;
                    }

                    // With the CW flag off, a new frequency updates this object and the
                    // counterpart but leaves the equation offset untouched.
                    if (MSEquationInfo != null && MSEquationInfo.CwFlag)
                    {
                        if (!MSEquationInfo.Offset.Equals(value))
                        {
                            MSEquationInfo.Offset = value;
                        }
                    }

                }
            }
        }


        #endregion
    }
}
