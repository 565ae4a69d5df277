/*
 * Holds the source power settings of one tone in a spectrum view: a standard value and a second
 * value used above 54G. It keeps both in step with the port or external source that drives the
 * tone. The port is worked out from the tone's source on every access. When the owning IMDView was
 * created as IMDUI, reads and writes go through that port's power settings; otherwise they stay in
 * local fields. Setting a power can also push the value into sweep segments, the counterpart
 * view's matching tone and the other tone, and always ends by raising the parent's power-changed
 * event. ActivePowerUsed picks one of the two values by the parent's power type for this tone.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTier.Impl.Utilities;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Sweep;
using System.Runtime.Serialization;

namespace AC_MiddleTier.Impl
{
    [Serializable]
    internal class SpectrumViewTone : IMDViewTone<SpectrumViewSetup>, ISpectrumViewTone, ISerializable
    {
        #region Private fields

        /// <summary>
        /// Works out, on every read, which port drives this tone. It starts from PortTransition,
        /// which callers treat as "no port". An internal source lets the helper fill in the port,
        /// and that port is replaced by ExtMod when the tone uses standard power on an aux mod
        /// port. An external source maps to ExternalSourcePort. Any exception is logged and
        /// whatever port was set so far is returned.
        /// </summary>
        private PortNumberEnum AssociatedPort
        {
            get
            {
                PortNumberEnum portNumber = PortNumberEnum.PortTransition;
                try
                {
                    if (parent != null && parent.Parent != null)
                    {
                        IMDToneSource toneSource = parent.Parent.GetToneSrcByToneNum(ToneNum);
                        IMDPowerTypeUsed powerTypeUsed = PowerTypeUsed;
                        IntExtSrcTypeEnum intExtSourceType = IMDHelperFunctions.GetIntExtSrcTypeGivenIMDSource(IMDHelperFunctions.GetIMDSourceOfTone(toneSource));
                        if (intExtSourceType == IntExtSrcTypeEnum.Internal)
                        {
                            IMDHelperFunctions.GetPortNumberBasedOnInternalToneSrc(toneSource, ref portNumber,
                                                                                 SystemControl.Instance.
                                                                                     Configuration.
                                                                                     OptionsAvailable.
                                                                                     SecondSource_031,
                                                                                 SystemControl.Instance.
                                                                                     Configuration.
                                                                                     IsExternalPortsTestSetOn,
                                                                                 SystemControl.Instance.
                                                                                     ChannelCollection[
                                                                                         ChanNum].
                                                                                     CurrentApplication);

                            if (powerTypeUsed == IMDPowerTypeUsed.StandardPower &&
                                IMDHelperFunctions.IsAuxModPort(toneSource, portNumber,
                                                             SystemControl.Instance.ChannelCollection[ChanNum].
                                                                 CurrentApplication, ChanNum))
                            {
                                portNumber = PortNumberEnum.ExtMod;
                            }
                        }
                        else if (intExtSourceType == IntExtSrcTypeEnum.External)
                        {
                            portNumber = PortNumberEnum.ExternalSourcePort;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MtELWrapper.WriteErrorToEventLog("Error in get of AssociatedPort property", ex);
                }

                return portNumber;
            }
        }

        /// <summary>
        /// Falls back to StandardPower when there is no parent. Any tone other than Tone2 reads
        /// Tone1PowerTypeUsed, so only Tone2 uses the second setting.
        /// </summary>
        public IMDPowerTypeUsed PowerTypeUsed
        {
            get
            {
                var powerType = IMDPowerTypeUsed.StandardPower;

                if (parent != null)
                {
                    powerType = parent.Tone1PowerTypeUsed;
                    if (ToneNum == ToneEnum.Tone2)
                        powerType = parent.Tone2PowerTypeUsed;
                }

                return powerType;
            }
        }

        /// <summary>
        /// The action object of the active application on this tone's channel.
        /// </summary>
        protected IIActionClass ActionClass
        {
            get { return ActionsCollection.Instance[ChanNum].ActiveAppActionObj; }
        }

        /// <summary>
        /// Without an owning view the channel is ChanGlobal, so lookups by channel then use the
        /// global entry.
        /// </summary>
        ChannelEnum ChanNum
        {
            get
            {
                if (IMDView != null)
                    return IMDView.ChannelNum;
                return ChannelEnum.ChanGlobal;
            }
        }

        #endregion

        #region IMDViewTone<SpectrumViewSetup> Members

        /// <summary>
        /// Places the tones symmetrically about the centre. For example, centre 1,000,000 and delta
        /// 500 give 999,500 for Tone1 and 1,000,500 for any other tone. This needs a parent and
        /// does not check for null.
        /// </summary>
        public long FrequencyUsed
        {
            get
            {
                if (ToneNum == ToneEnum.Tone1)
                {
                    return parent.CenterFrequency - parent.MainToneDelta;
                }
                return parent.CenterFrequency + parent.MainToneDelta;
            }
        }

        /// <summary>
        /// Returns the raw field with no port lookup, unlike AssociatePortPower.
        /// </summary>
        internal float ActualPower
        {
            get { return power; }
        }

        /// <summary>
        /// Returns the raw above-54G field with no port lookup.
        /// </summary>
        internal float ActualPowerAbove54G
        {
            get { return powerAbove54GHz; }
        }

        /// <summary>
        /// These initial values also apply to deserialized objects whose stream lacks the matching
        /// entries. The same pair is the fallback used in SetToDefault.
        /// </summary>
        float power = SystemControl.Instance.Configuration.DfltSrcPower;
        float powerAbove54GHz = -10f;

        /// <summary>
        /// Reads and writes the power held by the tone's port rather than the local field, but only
        /// for views created as IMDUI. An external source uses its own power configuration. Any
        /// other port except PortTransition uses that port's entry in the current application's
        /// linear sweep. With no usable port, the local field is used.
        /// </summary>
        float AssociatePortPower
        {
            get
            {
                if (IMDView != null && IMDView.CreationType == CreationType.IMDUI)
                {
                    PortNumberEnum portNumber = AssociatedPort;
                    if (portNumber == PortNumberEnum.ExternalSourcePort)
                    {
                        return
                        SystemControl.Instance.ExternalSrcs[
                            IMDHelperFunctions.ConvertIMDExtSourceToExtSrcEnum(
                                IMDHelperFunctions.GetIMDSourceOfTone(
                                    parent.Parent.GetToneSrcByToneNum(
                                        ToneNum)))].SrcPowerConfig.Power;
                    }
                    else if (portNumber != PortNumberEnum.PortTransition)
                    {
                        return
                            SystemControl.Instance.ChannelCollection[ChanNum].CurrentApplication.
                                LinearFrequencySweep.PortPowerCollection[portNumber].SourcePower;
                    }

                    return power;

                }
                return power;
            }
            set
            {
                // Writes go to the same place the getter reads from. The local field is updated
                // afterwards in every case, so both stay equal after a set.
                if (IMDView != null && IMDView.CreationType == CreationType.IMDUI)
                {
                    // Changes the source port power accordingly
                    PortNumberEnum portNumber = AssociatedPort;
                    if (portNumber == PortNumberEnum.ExternalSourcePort)
                    {
                        SystemControl.Instance.ExternalSrcs[
                            IMDHelperFunctions.ConvertIMDExtSourceToExtSrcEnum(
                                IMDHelperFunctions.GetIMDSourceOfTone(
                                    parent.Parent.GetToneSrcByToneNum(
                                        ToneNum)))].SrcPowerConfig.Power = value;
                    }
                    else if (portNumber != PortNumberEnum.PortTransition)
                    {
                        SystemControl.Instance.ChannelCollection[ChanNum].CurrentApplication.LinearFrequencySweep.PortPowerCollection
                            [portNumber].
                            SourcePower = value;
                        // Coupling happens only in segment sweeps with CoupleInternalSrcPower set,
                        // and only onto an internal source for the other tone.
                        if (IMDView.SweepType == SweepTypeEnum.Segment)
                        {
                            //auto couple the other tone
                            if (IMDView.CoupleInternalSrcPower)
                            {
                                // Determine other tone number
                                ToneEnum otherToneNum = ToneEnum.Tone1;
                                if (ToneNum == ToneEnum.Tone1)
                                {
                                    otherToneNum = ToneEnum.Tone2;
                                }

                                // Determine other tone's internal power type
                                IntExtSrcTypeEnum otherToneSrcType =
                                    IMDHelperFunctions.GetIntExtSrcTypeGivenIMDSource(
                                        IMDHelperFunctions.GetIMDSourceOfTone(
                                            IMDView.GetToneSrcByToneNum(otherToneNum)));

                                // if the other tone is an internal source power ....
                                if (otherToneSrcType == IntExtSrcTypeEnum.Internal)
                                {
                                    // The comparison skips the write, and the setters and events
                                    // it would trigger, when the other tone already holds the
                                    // value. The write goes through ActivePowerUsed, so it lands
                                    // in the other tone's standard or above-54G value according to
                                    // that tone's power type.
                                    if (IMDView.SpectrumView.ToneSetup[(int)otherToneNum].ActivePowerUsed != value)
                                    {
                                        /*
                                         * Only update the other tone if there is neither a
                                         * ModBB(Both above 50) nor Mod43(Any above 50) present, cause if so,
                                         * the other tone power won't be consistent with this one, since
                                         * they use different ports.
                                         */
                                        if ((!parent.IsAboveCondorSwitchBandWhenInModBB) ||
                                            ((IMDView.GetToneSrcByToneNum(ToneNum) != IMDToneSource.RF) && 
                                            (IMDView.GetToneSrcByToneNum(otherToneNum) != IMDToneSource.RF)))
                                        {
                                            IMDView.SpectrumView.ToneSetup[(int)otherToneNum].ActivePowerUsed = value;
                                        }
                                    }
                                }
                            }

                        }
                    }
                    power = value;

                }
                else
                    power = value;


            }
        }


        /// <summary>
        /// Copies a power into every segment of the channel's segmented sweep so that segment power
        /// follows the tone. It does nothing for external tone sources. Which collection and field
        /// each segment gets depends on whether the source is the power splitter and whether the
        /// parent is above the Condor switch band in ModBB. Failures, such as a sweep that does not
        /// cast to ISegmentedSweep, are logged rather than thrown.
        /// </summary>
        void updateSegmentPower(float value)
        {
            try
            {
                List<IFrequencySweepSegment> sgmnts =
                    ((ISegmentedSweep)SystemControl.Instance.ChannelCollection[ChanNum].TransmisionReflection.LinearSegmentedSweep.FreqBased).
                        Segments;
                // The tone source is read from the view's Tone1Source/Tone2Source fields directly.
                // Any tone other than Tone1 uses Tone2Source.
                IMDToneSource tempToneSrc = ToneNum == ToneEnum.Tone1 ? parent.Parent.Tone1Source : parent.Parent.Tone2Source;
                PortNumberEnum portNumber = default(PortNumberEnum);
                IMDHelperFunctions.GetPortNumberBasedOnInternalToneSrc(tempToneSrc,ref portNumber,
                                                      SystemControl.Instance.Configuration.OptionsAvailable.
                                                          SecondSource_031,
                                                      SystemControl.Instance.Configuration.
                                                          IsExternalPortsTestSetOn,
                                                      SystemControl.Instance.
                                                          ChannelCollection[ChanNum].
                                                          CurrentApplication);
                if (!IMDHelperFunctions.IsToneSrcAnExternalSrc(tempToneSrc))
                {
                    for (int i = 0; i < sgmnts.Count; i++)
                    {
                        if (tempToneSrc == IMDToneSource.PowerSplitter)
                        {
                            // only use the 43db if this is a modbb configuration
                            if (parent.IsAboveCondorSwitchBandWhenInModBB)
                            {
                                // AssociatedPort is evaluated again for each segment write. It
                                // resolves the port afresh every time instead of reusing
                                // portNumber computed above.
                                sgmnts[i].PowerCollections[AssociatedPort].SrcPowerAbove54G = value;
                            }
                            else
                            {
                                sgmnts[i].PowerCollections[PortNumberEnum.InternalSrc].SrcPower = value;
                            }

                        }
                        else
                        {
                            // Above the band, an aux mod port source writes ExtMod as well as the
                            // associated port, so a segment can receive the value in two
                            // collections.
                            if (parent.IsAboveCondorSwitchBandWhenInModBB)
                            {
                                // for non power splitter configs, only 76 and 00 mod is used 
                                if (IMDHelperFunctions.IsAuxModPort(tempToneSrc, portNumber,
                                                                    SystemControl.Instance.ChannelCollection[ChanNum].
                                                                        CurrentApplication, ChanNum))
                                {
                                    sgmnts[i].PowerCollections[PortNumberEnum.ExtMod].SrcPowerAbove54G = value;
                                }
                                sgmnts[i].PowerCollections[AssociatedPort].SrcPowerAbove54G = value;
                            }
                            else
                                sgmnts[i].PowerCollections[AssociatedPort].SrcPower = value;
                        }

                    }
                }
            }
            catch (Exception exc)
            {
                MtELWrapper.WriteErrorToEventLog("Error occurred while setting segmented sweep power", exc);
            }
        }
        

        /// <summary>
        /// Same routing as AssociatePortPower, but for the above-54G value. An external source
        /// still shares its single SrcPowerConfig.Power with the standard value, so both properties
        /// read and write the same number there. This setter does no coupling of the other tone.
        /// </summary>
        float AssociatePortPowerAbove54G
        {
            get
            {
                if (IMDView != null && IMDView.CreationType == CreationType.IMDUI)
                {
                    PortNumberEnum portNumber = AssociatedPort;
                    if (portNumber == PortNumberEnum.ExternalSourcePort)
                    {
                        return
                                SystemControl.Instance.ExternalSrcs[
                                    IMDHelperFunctions.ConvertIMDExtSourceToExtSrcEnum(
                                        IMDHelperFunctions.GetIMDSourceOfTone(
                                            parent.Parent.GetToneSrcByToneNum(
                                                ToneNum)))].SrcPowerConfig.Power;
                    }
                    else if (portNumber != PortNumberEnum.PortTransition)
                    {
                        return
                            SystemControl.Instance.ChannelCollection[ChanNum].CurrentApplication.
                                LinearFrequencySweep.PortPowerCollection[portNumber].SourcePowerAbove54G;
                    }

                    return powerAbove54GHz;
                    
                }
                return powerAbove54GHz;
            }
            set
            {
                if (IMDView != null && IMDView.CreationType == CreationType.IMDUI)
                {
                    PortNumberEnum portNumber = AssociatedPort;
                    if (portNumber == PortNumberEnum.ExternalSourcePort)
                    {
                        SystemControl.Instance.ExternalSrcs[
                                    IMDHelperFunctions.ConvertIMDExtSourceToExtSrcEnum(
                                        IMDHelperFunctions.GetIMDSourceOfTone(
                                            parent.Parent.GetToneSrcByToneNum(
                                                ToneNum)))].SrcPowerConfig.Power = value;
                    }
                    else if (portNumber != PortNumberEnum.PortTransition)
                    {
                        SystemControl.Instance.ChannelCollection[ChanNum].CurrentApplication.LinearFrequencySweep.
                            PortPowerCollection[portNumber].
                            SourcePowerAbove54G = value;
                    }
                    powerAbove54GHz = value;

                }
                else
                    powerAbove54GHz = value;

            }
        }

        /// <summary>
        /// Pulls port-held powers back into the local fields when they differ, for example after
        /// the port power was changed elsewhere. Each changed value is mirrored to the same tone of
        /// the counterpart view. A single event with changeSetting true is raised if either value
        /// changed.
        /// </summary>
        internal void UpdatePortPowerIfNeeded()
        {
            bool powerChange = false;
            if (AssociatePortPower != power)
            {
                power = AssociatePortPower;
                if (IMDView != null && IMDView.CounterIMDView != null)
                {
                    IMDView.CounterIMDView.SpectrumView.ToneSetup[(int)ToneNum].Power = power;
                }
                powerChange = true;
            }

            if (AssociatePortPowerAbove54G != powerAbove54GHz)
            {
                powerAbove54GHz = AssociatePortPowerAbove54G;
                if (IMDView != null && IMDView.CounterIMDView != null)
                {
                    IMDView.CounterIMDView.SpectrumView.ToneSetup[(int)ToneNum].PowerAbove54GHz =
                        powerAbove54GHz;
                }
                powerChange = true;
            }

            if (powerChange)
            {
                FirePowerChangedEvent(true);
            }
        }

        /// <summary>
        /// Reports ActivePowerUsed, not a specific field, so the parent sees whichever value the
        /// current power type selects.
        /// </summary>
        void FirePowerChangedEvent(bool changeSetting)
        {
            if (parent != null)
            {
                parent.FirePowerChangedEvent(ActivePowerUsed, changeSetting);
            }
        }

        /// <summary>
        /// The IMDView is the parent's parent. It is null if either link is missing, and most
        /// members above guard on this.
        /// </summary>
        IMDView IMDView
        {
            get
            {
                if (parent != null && parent.Parent != null)
                    return parent.Parent;
                return null;
            }
        }

        /// <summary>
        /// The field is written first, so it holds the new value even if a later step throws. The
        /// later steps run only for a view with creation type IMDUI.
        /// </summary>
        public float Power
        {
            get
            {
                return power;
            }
            set
            {
                bool powerChange = false;
                try
                {
                    power = value;
                    if (IMDView != null)
                    {
                        if (IMDView.CreationType == CreationType.IMDUI)
                        {
                            //Update the number of pow/seg if in seg power mode
                            if (parent.Parent.SweepType == SweepTypeEnum.Segment &&
                                !parent.IsAboveCondorSwitchBandWhenInModBB)
                            {
                                updateSegmentPower(value);
                            }
                            if (AssociatePortPower != power)
                            {
                                AssociatePortPower = power;
                            }
                           
                            // Keeps the counterpart view's matching tone in step. That tone's own
                            // setter runs, with its own port writes and event.
                            IMDView.CounterIMDView.SpectrumView.ToneSetup[(int)ToneNum].Power = value;
                            powerChange = true;
                        }
                            
                        else if (SystemControl.Instance.GpibInRemote &&
                                 !IMDView.IsInConfigureandValidate)
                        {
                            parent.LastUserConfiguredTonePower = ToneNum;
                        }

                    }
                }
                catch (Exception)
                {

                }

                // Runs after the try block, so the event is raised even when a step above failed.
                // changeSetting is true only on the IMDUI path.
                FirePowerChangedEvent(powerChange);
            }

            
        }

        /// <summary>
        /// Mirrors Power for the above-54G value. Segment updates here happen only when the parent
        /// is above the Condor switch band in ModBB.
        /// </summary>
        public float PowerAbove54GHz
        {
            get
            {
                return powerAbove54GHz;
            }
            set
            {
                bool powerChange = false;
                try
                {
                    powerAbove54GHz = value;
                    if (IMDView != null)
                    {
                        if (IMDView.CreationType == CreationType.IMDUI)
                        {
                            //Update the number of pow/seg if in seg power mode
                            if (parent.Parent.SweepType == SweepTypeEnum.Segment &&
                                parent.IsAboveCondorSwitchBandWhenInModBB)
                            {
                                updateSegmentPower(value);
                            }
                            if (AssociatePortPowerAbove54G != powerAbove54GHz)
                            {
                                AssociatePortPowerAbove54G = powerAbove54GHz;
                            }

                            IMDView.CounterIMDView.SpectrumView.ToneSetup[(int)ToneNum].PowerAbove54GHz = value;
                            powerChange = true;
                        }
                        else if (SystemControl.Instance.GpibInRemote &&
                                 !IMDView.IsInConfigureandValidate)
                        {
                            parent.LastUserConfiguredTonePower = ToneNum;
                        }

                    }
                }
                catch (Exception)
                {

                }

                FirePowerChangedEvent(powerChange);
            }

        }

        #endregion

        public SpectrumViewTone(SpectrumViewSetup parent, ToneEnum toneNum)
            : base(toneNum, parent)
        {
            
        }

		/// <summary>
		/// Copies each clone's two powers into the slot with the same index and creates missing
		/// slots with this tone's parent. The slot index is cast straight to ToneEnum, so slot i
		/// becomes tone i. savedToneSetupList needs at least as many entries as cloneToneSetup. A
		/// null clone list leaves the slots untouched.
		/// </summary>
		public void SaveCurrentToneSetups(SpectrumViewTone[] savedToneSetupList, IList<ISpectrumViewTone> cloneToneSetup)
        {
			try
			{
				if (cloneToneSetup != null)
				{
					for (int i = 0; i < cloneToneSetup.Count; i++)
					{
						if(savedToneSetupList[i] == null)
						{
							savedToneSetupList[i] = new SpectrumViewTone(parent, (ToneEnum) i);
						}

						savedToneSetupList[i].InitializeFromClone(cloneToneSetup[i]);
					}
				}
			}
			catch (Exception)
			{
				
			}
		}

        /// <summary>
        /// Resets the fields to the current port values. If reading the port throws, it falls back
        /// to the configured default source power and -10.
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
                powerAbove54GHz = -10;
            }
        }

        /// <summary>
        /// Copies only the two power values. A null clone resets to the port values through
        /// SetToDefault instead.
        /// </summary>
        internal void InitializeFromClone(ISpectrumViewTone clone)
        {
           try
            {
                 if(clone != null)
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

 		#region deserializer

        
        /// <summary>
        /// Restores the fields by matching entry names against those written in GetObjectData.
        /// Unknown entries are ignored, and missing ones keep the field initial values. A failure
        /// part way through is logged, so fields read before it keep their restored values.
        /// </summary>
        protected SpectrumViewTone(SerializationInfo info, StreamingContext context)
            : base(info, context)
		{
            
            try
            {
                foreach (SerializationEntry entry in info)
                {
					switch (entry.Name)
					{
						case "Power":
                            power = (float)entry.Value;
							break;
						case "PowerAbove54GHz":
                            powerAbove54GHz = (float)entry.Value;
							break;
                    }
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Deserialization of SpectrumViewTone", e);
            }
		}

		/// <summary>
		/// The base data is written first, then the two powers under the names the deserializing
		/// constructor looks for. Renaming either key breaks reading of existing streams.
		/// </summary>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
		    try
		    {
                base.GetObjectData(info, context);
                info.AddValue("Power", power);
                info.AddValue("PowerAbove54GHz", powerAbove54GHz);
            }
            catch (Exception)
            {
                
            }
		}

		#endregion

        /// <summary>
        /// Chooses the value by PowerTypeUsed: StandardPower maps to Power and ModifierPower to
        /// PowerAbove54GHz. Any other type reads the raw power field, and a set with any other type
        /// is ignored. Setting goes through the full setters, so it triggers port, segment,
        /// counterpart and event updates.
        /// </summary>
        public float ActivePowerUsed
        {
            get
            {
                float returnValue = power;
                switch (PowerTypeUsed)
                {
                    case IMDPowerTypeUsed.StandardPower:
                        returnValue = Power;
                        break;

                    case IMDPowerTypeUsed.ModifierPower:
                        returnValue = PowerAbove54GHz;
                        break;
                }
                return returnValue;
            }
            set
            {
                switch (PowerTypeUsed)
                {
                    case IMDPowerTypeUsed.StandardPower:
                        Power = value;
                        break;

                    case IMDPowerTypeUsed.ModifierPower:
                        PowerAbove54GHz = value;
                        break;
                }
            }

        }
    }
}
