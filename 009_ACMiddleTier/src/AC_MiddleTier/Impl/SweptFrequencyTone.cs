/*
 * Models one tone of a swept-frequency IMD setup and caches two source powers, one for the CW case
 * and one for above 54 GHz. For views of INTERNAL creation type, the cache is kept in step with
 * the instrument. The setters push a new power to the tone's port (either an internal port power
 * entry or the external source's power config) and copy it to the matching tone of the counter
 * view, while UpdatePortPowerIfNeeded pulls port-side changes back. Port, channel and power type
 * are resolved on each call through the parent setup and its IMDView. Start and stop frequencies
 * are derived from the parent's centre frequencies and tone delta.
 */
using System;
using AC_MiddleTierPublic;
using AC_MiddleTier.Impl.Utilities;
using AC_MiddleTier.Impl.ActionClass; 

namespace AC_MiddleTier.Impl
{
    [Serializable]
    internal class SweptFrequencyTone : IMDViewTone<SweptFrequencySetup>, ISweptFrequencyTone, System.Runtime.Serialization.ISerializable
    {
        #region IMember
        /// <summary>
        /// Field initialisers run before the base constructor, so both powers hold the configured
        /// default source power until SetToDefault, cloning or deserialization replaces them.
        /// </summary>
        private float power = SystemControl.Instance.Configuration.DfltSrcPower;
        private float powerAbove54GHz = SystemControl.Instance.Configuration.DfltSrcPower;
        #endregion //IMember

        #region private Methods
        public SweptFrequencyTone(SweptFrequencySetup parent, MTEnum.ToneEnum toneNum)
            : base(toneNum, parent)
        {
        }

        /// <summary>
        /// Reads the current port powers through the Associate properties; for non-internal views
        /// or an INVALID port, these just return the cached values. Any exception reverts both
        /// powers to the configured default.
        /// </summary>
        internal void SetToDefault()
        {
            try
            {
                power = AssociatePortPower;
                powerAbove54GHz = AssociatePortPowerAbove54G;
            }
            catch (Exception)
            {
                power = SystemControl.Instance.Configuration.DfltSrcPower;
                powerAbove54GHz = SystemControl.Instance.Configuration.DfltSrcPower; 
            }
        }

        /// <summary>
        /// Copies both powers from the clone, and a null clone falls back to SetToDefault.
        /// Exceptions are swallowed, so a failure can leave power copied but powerAbove54GHz
        /// unchanged.
        /// </summary>
        internal void InitializeFromClone(ISweptFrequencyTone clone)
        {
            try
            {
                if (clone != null)
                {
                    power = clone.Power;
                    powerAbove54GHz = clone.PowerAbove54GHz;
                }
                else
                {
                    SetToDefault();
                }
            }
            catch (Exception)
            {
            }

        }
        #endregion //private Methods

        #region Serialization
        /// <summary>
        /// Reads back the two names written by GetObjectData, and a missing entry keeps the default
        /// from the field initialiser. Each value must be a boxed float; otherwise the cast throws,
        /// the error is logged and later entries are skipped.
        /// </summary>
        protected SweptFrequencyTone(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            try
            {
                System.Runtime.Serialization.SerializationInfoEnumerator entryEnumerator = info.GetEnumerator();
                while (entryEnumerator.MoveNext())
                {
                    System.Runtime.Serialization.SerializationEntry entry = entryEnumerator.Current;
                    switch (entry.Name)
                    {
                        case "Power":
                            this.power = (float)entry.Value;
                            break;
                        case "PowerAbove54GHz":
                            this.powerAbove54GHz = (float)entry.Value;
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Deserialization of SpectrumViewTone", e);
            }
        }

        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            try
            {
                // Base data is written first, then both powers under the names the deserialization
                // constructor looks for.
                base.GetObjectData(info, context);
                info.AddValue("Power", power);
                info.AddValue("PowerAbove54GHz", powerAbove54GHz);
            }
            catch (Exception)
            {
            }
        }
        #endregion //Serialization

        #region Internal Properties

        /// <summary>
        /// Resolves the port driving this tone from the tone source that the grandparent view
        /// assigns to ToneNum. An internal source gets its port from the helper, and becomes
        /// IMD_MOD when the power type is CW and the helper reports an aux modulation port. An
        /// external source maps to EXT3. With no parent or view, for another source type, or if a
        /// lookup throws (which is logged), the result is whatever access holds at that point:
        /// INVALID unless the helper already set it.
        /// </summary>
        private MTEnum.PortNumberEnum AssociatedPort
        {
            get
            {
                MTEnum.PortNumberEnum access = MTEnum.PortNumberEnum.INVALID;
                try
                {
                    if (parent != null && parent.Parent != null)
                    {
                        MTEnum.IMDToneSource toneSrc = parent.Parent.GetToneSrcByToneNum(this.ToneNum);
                        MTEnum.IMDPowerTypeUsed powerType = PowerTypeUsed;
                        MTEnum.IntExtSrcTypeEnum sourceType = IMDHelperFunctions.GetIntExtSrcTypeGivenIMDSource(IMDHelperFunctions.GetIMDSourceOfTone(toneSrc));
                        if (sourceType == MTEnum.IntExtSrcTypeEnum.INTERNAL)
                        {
                            IMDHelperFunctions.GetPortNumberBasedOnInternalToneSrc(toneSrc, ref access, SystemControl.Instance.Configuration.OptionsAvailable.SecondSource_031, SystemControl.Instance.Configuration.IsExternalPortsTestSetOn, SystemControl.Instance.ChannelCollection[ChanNum].CurrentApplication);
                            if (powerType == MTEnum.IMDPowerTypeUsed.CW && IMDHelperFunctions.IsAuxModPort(toneSrc, access, SystemControl.Instance.ChannelCollection[ChanNum].CurrentApplication, ChanNum))
                            {
                                access = MTEnum.PortNumberEnum.IMD_MOD;
                            }
                        }
                        else if (sourceType == MTEnum.IntExtSrcTypeEnum.EXTERNAL)
                        {
                            access = MTEnum.PortNumberEnum.EXT3;
                        }
                    }
                }
                catch (Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog("Error in get of AssociatedPort property", e);
                }
                return access;
            }
        }

        /// <summary>
        /// Takes the parent's Tone1 power type unless this is TONE2, and falls back to CW when
        /// there is no parent.
        /// </summary>
        public MTEnum.IMDPowerTypeUsed PowerTypeUsed
        {
            get
            {
                MTEnum.IMDPowerTypeUsed powerType = MTEnum.IMDPowerTypeUsed.CW;
                if (parent != null)
                {
                    powerType = parent.Tone1PowerTypeUsed;
                    if (ToneNum == MTEnum.ToneEnum.TONE2)
                    {
                        powerType = parent.Tone2PowerTypeUsed;
                    }
                }
                return powerType;

            }
        }

        /// <summary>
        /// Looks up the active application's action object for this tone's channel, which falls
        /// back to CHANNEL_1 through ChanNum.
        /// </summary>
        protected IIActionClass ActionClass
        {
            get
            {
                return ActionsCollection.Instance[ChanNum].ActiveAppActionObj;
            }
        }
        /// <summary>
        /// CHANNEL_1 is only a fallback, so channel-indexed lookups still have an index when the
        /// tone is detached from a view.
        /// </summary>
        private MTEnum.ChannelEnum ChanNum
        {
            get
            {
                if (IMDView != null)
                {
                    return IMDView.ChannelNum;
                }
                else
                {
                    //default just for error protection 
                    return MTEnum.ChannelEnum.CHANNEL_1;
                }
            }
        }

        /// <summary>
        /// Raw cached values, read without any port lookup.
        /// </summary>
        internal float ActualPower
        {
            get
            {
                return power;
            }
        }

        internal float ActualPowerAbove54G
        {
            get
            {
                return powerAbove54GHz;
            }
        }
        /// <summary>
        /// Only views of INTERNAL creation type are tied to instrument settings. For those, EXT3
        /// reads the external source's power config, any other valid port reads that port's source
        /// power in the current application's linear frequency sweep, and an INVALID port returns
        /// the cached power. Each access resolves AssociatedPort again.
        /// </summary>
        private float AssociatePortPower
        {
            get
            {
                if (this.IMDView != null && this.IMDView.CreationType == MTEnum.CreationType.INTERNAL)
                {
                    MTEnum.PortNumberEnum portNum = AssociatedPort;
                    if(portNum == MTEnum.PortNumberEnum.EXT3)
                    {
                        return SystemControl.Instance.ExternalSrcs[IMDHelperFunctions.ConvertIMDExtSourceToExtSrcEnum(IMDHelperFunctions.GetIMDSourceOfTone(parent.Parent.GetToneSrcByToneNum(this.ToneNum)))].SrcPowerConfig.Power;
                    }
                    else if (portNum != MTEnum.PortNumberEnum.INVALID)
                    {
                        return SystemControl.Instance.ChannelCollection[ChanNum].CurrentApplication.LinearFrequencySweep.PortPowerCollection[portNum].SourcePower; 
                    }                    
                    else
                    {
                        return power;
                    }                    
                }
                else
                {
                    return power;
                }
            }
            // Writes through to the same instrument setting the getter reads and then updates the
            // cache. With an INVALID port or a non-internal view, only the cache changes.
            set
            {
                if (this.IMDView != null && this.IMDView.CreationType == MTEnum.CreationType.INTERNAL)
                {
                    MTEnum.PortNumberEnum portNum = AssociatedPort;
                    if (portNum == MTEnum.PortNumberEnum.EXT3)
                    {
                        SystemControl.Instance.ExternalSrcs[IMDHelperFunctions.ConvertIMDExtSourceToExtSrcEnum(IMDHelperFunctions.GetIMDSourceOfTone(parent.Parent.GetToneSrcByToneNum(this.ToneNum)))].SrcPowerConfig.Power = value;
                    }
                    else if (portNum != MTEnum.PortNumberEnum.INVALID )
                    {
                        SystemControl.Instance.ChannelCollection[ChanNum].CurrentApplication.LinearFrequencySweep.PortPowerCollection[portNum].SourcePower = value;
                    }                    
                    power = value;
                }
                else
                {
                    power = value;
                }
            }
        }

        /// <summary>
        /// Uses the same routing as AssociatePortPower but reads the port's above-54-GHz power. An
        /// external source has one power setting, so EXT3 gives the same value for both properties.
        /// </summary>
        private float AssociatePortPowerAbove54G
        {
            get
            {
                if (this.IMDView != null && this.IMDView.CreationType == MTEnum.CreationType.INTERNAL)
                {
                    MTEnum.PortNumberEnum portNum = AssociatedPort;
                    if (portNum == MTEnum.PortNumberEnum.EXT3)
                    {
                        return SystemControl.Instance.ExternalSrcs[IMDHelperFunctions.ConvertIMDExtSourceToExtSrcEnum(IMDHelperFunctions.GetIMDSourceOfTone(parent.Parent.GetToneSrcByToneNum(this.ToneNum)))].SrcPowerConfig.Power;
                    }
                    else if (portNum != MTEnum.PortNumberEnum.INVALID)
                    {
                        return SystemControl.Instance.ChannelCollection[ChanNum].CurrentApplication.LinearFrequencySweep.PortPowerCollection[portNum].SourcePowerAbove54G;
                    }
                    else
                    {
                        return powerAbove54GHz;
                    }
                }
                else
                {
                    return powerAbove54GHz;
                }
            }
            set
            {
                if (this.IMDView != null && this.IMDView.CreationType == MTEnum.CreationType.INTERNAL)
                {
                    MTEnum.PortNumberEnum portNum = AssociatedPort;
                    if (portNum == MTEnum.PortNumberEnum.EXT3)
                    {
                        SystemControl.Instance.ExternalSrcs[IMDHelperFunctions.ConvertIMDExtSourceToExtSrcEnum(IMDHelperFunctions.GetIMDSourceOfTone(parent.Parent.GetToneSrcByToneNum(this.ToneNum)))].SrcPowerConfig.Power = value;
                    }
                    else if (portNum != MTEnum.PortNumberEnum.INVALID)
                    {
                        SystemControl.Instance.ChannelCollection[ChanNum].CurrentApplication.LinearFrequencySweep.PortPowerCollection[portNum].SourcePowerAbove54G = value;
                    }
                    powerAbove54GHz = value;
                }
                else
                {
                    powerAbove54GHz = value;
                }
            }
        }

        /// <summary>
        /// Pulls instrument-side changes into the cache. Example: the cached power is 0 and the
        /// port now reports -5, so power becomes -5 and the counter view's tone at index
        /// (int)ToneNum is set to -5. One power-changed event then fires with updateSetting true,
        /// even if both powers changed. Each comparison and assignment reads the port power again.
        /// </summary>
        internal void UpdatePortPowerIfNeeded()
        {
            bool fireEvent = false;
            if (AssociatePortPower != power)
            {
                power = AssociatePortPower;
                if (this.IMDView != null && this.IMDView.CounterIMDView != null)
                {
                    this.IMDView.CounterIMDView.SweptFrequency.ToneSetup[(int)this.ToneNum].Power = power; 
                }                
                fireEvent = true;
            }
            if (AssociatePortPowerAbove54G != powerAbove54GHz)
            {
                powerAbove54GHz = AssociatePortPowerAbove54G;
                if (this.IMDView != null && this.IMDView.CounterIMDView != null)
                {
                    this.IMDView.CounterIMDView.SweptFrequency.ToneSetup[(int)this.ToneNum].PowerAbove54GHz = powerAbove54GHz;
                }
                fireEvent = true;
            }
            if (fireEvent)
            {
                FirePowerChangedEvent(true);
            }
        }

        #endregion //Internal Properties
        /// <summary>
        /// Reports ActivePowerUsed, so listeners see the CW or above-54-GHz value according to the
        /// current power type.
        /// </summary>
        private void FirePowerChangedEvent(bool updateSetting)
        {
            if (parent != null)
            {
                parent.FirePowerChangedEvent(ActivePowerUsed, updateSetting);                
            }
        }     
   
        #region ISweptFrequencyTone Members
        /// <summary>
        /// Returns the parent setup's IMDView, or null when the tone or its setup is detached. The
        /// Power setters and the Associate properties check this before touching instrument state.
        /// </summary>
        private IMDView IMDView
        {
            get
            {
                if (parent != null && parent.Parent != null)
                {
                    return parent.Parent;
                }
                return null;
            }
        }
           

    
        public float Power
        {
            get
            {
                return power;
            }
            // Caches the value first. For INTERNAL views, it pushes the value to the port only
            // when it differs, then copies it to the counter view's matching tone; only this path
            // sets updateSetting true. For other views under GPIB remote outside
            // configure-and-validate, it records this tone in the parent's
            // LastUserConfiguredTonePower. Exceptions are swallowed, and the event fires in every
            // case.
            set
            {
                bool fireEvent = false;
                try
                {
                    power = value;
                    if (this.IMDView != null)
                    {
                        if (this.IMDView.CreationType == MTEnum.CreationType.INTERNAL)
                        {
                            if (AssociatePortPower != power)
                            {
                                AssociatePortPower = power;
                            }
                            this.IMDView.CounterIMDView.SweptFrequency.ToneSetup[(int)this.ToneNum].Power = value; 
                            fireEvent = true;
                        }
                        else if (SystemControl.Instance.GpibInRemote && !this.IMDView.IsInConfigureandValidate)
                        {
                            parent.LastUserConfiguredTonePower = this.ToneNum; 
                        }
                    }
                }
                catch (System.Exception)
                {
                }
                FirePowerChangedEvent(fireEvent);
            }
        }

        public float PowerAbove54GHz
        {
            get
            {
                return powerAbove54GHz;
            }
            // Mirrors the Power setter for the above-54-GHz value, including the port push, the
            // counter-view copy, the remote bookkeeping and the unconditional event.
            set
            {
                bool fireEvent = false;
                try
                {
                    powerAbove54GHz = value;
                    if (this.IMDView != null)
                    {
                        if (this.IMDView.CreationType == MTEnum.CreationType.INTERNAL)
                        {
                            if (AssociatePortPowerAbove54G != powerAbove54GHz)
                            {
                                AssociatePortPowerAbove54G = powerAbove54GHz;
                            }
                            this.IMDView.CounterIMDView.SweptFrequency.ToneSetup[(int)this.ToneNum].PowerAbove54GHz = value; 
                            fireEvent = true;
                        }
                        else if (SystemControl.Instance.GpibInRemote && !this.IMDView.IsInConfigureandValidate)
                        {
                            parent.LastUserConfiguredTonePower = this.ToneNum; 
                        }
                    }
                }
                catch (System.Exception)
                {
                }
                FirePowerChangedEvent(fireEvent);
            }
        }

        /// <summary>
        /// Tone 1 sits MainToneDelta above the centre start frequency and tone 2 the same amount
        /// below. With a centre of 1,000,000,000 and a delta of 500,000, tone 1 starts at
        /// 1,000,500,000 and tone 2 at 999,500,000. Any ToneNum other than TONE1 is treated as tone
        /// 2, and a parent setup is required.
        /// </summary>
        public long StartFreq
        {
            get 
            {
                if (this.ToneNum == MTEnum.ToneEnum.TONE1)
                {
                    //this is tone 1 
                    return parent.CenterStartFreq + parent.MainToneDelta;
                }
                else
                {
                    // this is tone 2 
                    return parent.CenterStartFreq - parent.MainToneDelta;
                }

            }
        }

        /// <summary>
        /// Applies the same offsets to the centre stop frequency, so both tones sweep the same
        /// span, 2 × MainToneDelta apart.
        /// </summary>
        public long StopFreq
        {
            get
            {
                if (this.ToneNum == MTEnum.ToneEnum.TONE1)
                {
                    //this is tone 1
                    return parent.CenterStopFreq + parent.MainToneDelta;
                }
                else
                {
                    // this is tone 2 
                    return parent.CenterStopFreq - parent.MainToneDelta;
                }
            }
        }

        /// <summary>
        /// Chooses between the two cached powers by PowerTypeUsed. For any other power type, reads
        /// return the CW power and writes are ignored.
        /// </summary>
        public float ActivePowerUsed
        {
            get
            {
                float activePower = this.power;
                switch (PowerTypeUsed)
                {
                    case MTEnum.IMDPowerTypeUsed.CW:
                        activePower = Power;
                        break;
                    case MTEnum.IMDPowerTypeUsed.ABOVE54GHZ:
                        activePower = PowerAbove54GHz;
                        break;
                    default:
                        break;
                }
                return activePower; 
            }
            set
            {
                switch (PowerTypeUsed)
                {
                    case MTEnum.IMDPowerTypeUsed.CW:
                        Power = value;
                        break;
                    case MTEnum.IMDPowerTypeUsed.ABOVE54GHZ:
                        PowerAbove54GHz = value;
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion
    }
}
