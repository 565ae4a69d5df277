/*
 * Works out which mixer signal should drive a measurement, and converts a requested source power
 * into the effective power at a port. It also checks and derives which mixer configurations are
 * selected, and maps mixer port selections to physical ports and reflection parameters. The signal
 * guess is a chain of passes, each tried only while no signal has been chosen, and it fills the
 * caller's source, receiver and external-source slots in one step. The power helpers and the
 * numerator/denominator helpers read global instrument state through SystemControl.Instance, such
 * as attenuators, per-channel port power collections and whether the external ports test set is
 * on. ConfigureConfigurationSelected turns the selected measurements into a bit field, and each
 * configuration's IsSelected flag is set from whether that field overlaps the configuration's
 * mask.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using AC_MiddleTierPublic;
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl
{
    partial class MixerWizard : IMixerWizard,
                                ISerializable
    {
        #region DutGuess
        /// <summary>
        /// Picks which of the three signals acts as the stimulus source and fills the ref slots to
        /// match, trying up to three passes. The first pass takes a signal whose MixerMode is
        /// Source. The second takes one whose MixerMode is Fixed but whose AutoMixerMode is Source.
        /// The third takes a Swept input or output. In each pass prefType sets the search order,
        /// and the first signal with a known port wins. If no pass matches, the ref parameters are
        /// left untouched and Input is returned.
        /// </summary>
        private static MTEnum.MixerDutType GetAppropriateSignalForConfig1FreqSwp(ref IMixerSignalSetup srcSignal,
                                                                                ref IMixerSignalSetup rcvrSignal,
                                                                                ref IMixerSignalSetup extSrcSignal,
                                                                                IMixerSignalSetup inputSignal,
                                                                                IMixerSignalSetup outputSignal,
                                                                                IMixerSignalSetup loSignal,
                                                                                MTEnum.MixerDutType prefType)
        {

            // Default result when no signal qualifies, so callers get Input even if nothing was
            // guessed; check the ref slots, not this value, to tell whether a guess was made.
            MTEnum.MixerDutType dutType = MTEnum.MixerDutType.Input;
            // Gates the later passes: once a signal is chosen, no later pass runs and the first
            // choice is kept.
            bool bDutGuessed = false;

            // First pass: only signals explicitly marked Source count. The preferred type is
            // checked first, then the others in a fixed order.
            switch (prefType)
            {
                case MTEnum.MixerDutType.Input:
                    // try to guess an external signal used as input for the mixer.
                    if (inputSignal.Port != MTEnum.MixerPortSelection.Unknown && inputSignal.MixerMode == MTEnum.MixerMode.Source)
                    {
                        // Role assignment rule used in every branch: input as source makes output
                        // the receiver and LO the external source; output as source makes input
                        // the receiver; LO as source makes output the receiver and input the
                        // external source.
                        srcSignal = inputSignal;
                        bDutGuessed = true;

                        dutType = MTEnum.MixerDutType.Input;
                        rcvrSignal = outputSignal;
                        extSrcSignal = loSignal;
                    }
                    else if (outputSignal.Port != MTEnum.MixerPortSelection.Unknown && outputSignal.MixerMode == MTEnum.MixerMode.Source)
                    {
                        srcSignal = outputSignal;
                        bDutGuessed = true;

                        dutType = MTEnum.MixerDutType.Output;
                        rcvrSignal = inputSignal;
                        extSrcSignal = loSignal;
                    }
                    else if (loSignal.Port != MTEnum.MixerPortSelection.Unknown && loSignal.MixerMode == MTEnum.MixerMode.Source)
                    {
                        srcSignal = loSignal;
                        bDutGuessed = true;

                        dutType = MTEnum.MixerDutType.Lo;
                        rcvrSignal = outputSignal;
                        extSrcSignal = inputSignal;
                    }

                    break;

                // The LO preference tries LO first, then input, then output, so an input source
                // still wins over an output source when LO is not a source.
                case MTEnum.MixerDutType.Lo:
                    // try to guess an external signal used as lo for the mixer.
                    if (loSignal.Port != MTEnum.MixerPortSelection.Unknown && loSignal.MixerMode == MTEnum.MixerMode.Source)
                    {
                        srcSignal = loSignal;
                        bDutGuessed = true;

                        dutType = MTEnum.MixerDutType.Lo;
                        rcvrSignal = outputSignal;
                        extSrcSignal = inputSignal;
                    }
                    else if (inputSignal.Port != MTEnum.MixerPortSelection.Unknown && inputSignal.MixerMode == MTEnum.MixerMode.Source)
                    {
                        srcSignal = inputSignal;
                        bDutGuessed = true;

                        dutType = MTEnum.MixerDutType.Input;
                        rcvrSignal = outputSignal;
                        extSrcSignal = loSignal;
                    }
                    else if (outputSignal.Port != MTEnum.MixerPortSelection.Unknown && outputSignal.MixerMode == MTEnum.MixerMode.Source)
                    {
                        srcSignal = outputSignal;
                        bDutGuessed = true;

                        dutType = MTEnum.MixerDutType.Output;
                        rcvrSignal = inputSignal;
                        extSrcSignal = loSignal;
                    }

                    break;

                // The Output preference tries output, then input, then LO. For example, if input
                // and output are both Source, this picks output with input as receiver, while the
                // Input preference would pick input.
                case MTEnum.MixerDutType.Output:
                    // try to guess an external signal used as output for the mixer.
                    if (outputSignal.Port != MTEnum.MixerPortSelection.Unknown && outputSignal.MixerMode == MTEnum.MixerMode.Source)
                    {
                        srcSignal = outputSignal;
                        bDutGuessed = true;

                        dutType = MTEnum.MixerDutType.Output;
                        rcvrSignal = inputSignal;
                        extSrcSignal = loSignal;
                    }
                    else if (inputSignal.Port != MTEnum.MixerPortSelection.Unknown && inputSignal.MixerMode == MTEnum.MixerMode.Source)
                    {
                        srcSignal = inputSignal;
                        bDutGuessed = true;

                        dutType = MTEnum.MixerDutType.Input;
                        rcvrSignal = outputSignal;
                        extSrcSignal = loSignal;
                    } 
                    else if (loSignal.Port != MTEnum.MixerPortSelection.Unknown && loSignal.MixerMode == MTEnum.MixerMode.Source)
                    {
                        srcSignal = loSignal;
                        bDutGuessed = true;

                        dutType = MTEnum.MixerDutType.Lo;
                        rcvrSignal = outputSignal;
                        extSrcSignal = inputSignal;
                    }

                    break;

                // Any other prefType matches nothing here or in the second pass, and falls to the
                // output-first branch of the third pass.
                default:
                    break;
            }

            // try guessing the DUT assuming the user misinterpreted the mixer mode
            // Now it will try to guess external signals that are supposed to be int or ext and
            // inverse the mode for them,
            if (!bDutGuessed)
            {
                // Second pass: a signal the user set to Fixed whose automatically derived mode is
                // Source is treated as the source, using the same order and role mapping as the
                // first pass.
                switch (prefType)
                {
                    case MTEnum.MixerDutType.Input:
                        // try to guess an external signal used as input for the mixer.
                        if (inputSignal.Port != MTEnum.MixerPortSelection.Unknown && 
                            inputSignal.MixerMode == MTEnum.MixerMode.Fixed &&
                            inputSignal.AutoMixerMode == MTEnum.MixerMode.Source)
                        {
                            srcSignal = inputSignal;
                            bDutGuessed = true;
                            dutType = MTEnum.MixerDutType.Input;
                            rcvrSignal = outputSignal;
                            extSrcSignal = loSignal;
                        }
                        else if (outputSignal.Port != MTEnum.MixerPortSelection.Unknown && 
                                 outputSignal.MixerMode == MTEnum.MixerMode.Fixed &&
                                 outputSignal.AutoMixerMode == MTEnum.MixerMode.Source)
                        {
                            srcSignal = outputSignal;
                            bDutGuessed = true;
                            dutType = MTEnum.MixerDutType.Output;
                            rcvrSignal = inputSignal;
                            extSrcSignal = loSignal;
                        }
                        else if (loSignal.Port != MTEnum.MixerPortSelection.Unknown && 
                                 loSignal.MixerMode == MTEnum.MixerMode.Fixed &&
                                 loSignal.AutoMixerMode == MTEnum.MixerMode.Source)
                        {
                            srcSignal = loSignal;
                            bDutGuessed = true;
                            dutType = MTEnum.MixerDutType.Lo;
                            rcvrSignal = outputSignal;
                            extSrcSignal = inputSignal;
                        }

                        break;

                    case MTEnum.MixerDutType.Lo:
                        // try to guess an external signal used as lo for the mixer.
                        if (loSignal.Port != MTEnum.MixerPortSelection.Unknown && 
                            loSignal.MixerMode == MTEnum.MixerMode.Fixed &&
                            loSignal.AutoMixerMode == MTEnum.MixerMode.Source)
                        {
                            srcSignal = loSignal;
                            bDutGuessed = true;
                            dutType = MTEnum.MixerDutType.Lo;
                            rcvrSignal = outputSignal;
                            extSrcSignal = inputSignal;
                        }
                        else if (inputSignal.Port != MTEnum.MixerPortSelection.Unknown && 
                                 inputSignal.MixerMode == MTEnum.MixerMode.Fixed &&
                                 inputSignal.AutoMixerMode == MTEnum.MixerMode.Source)
                        {
                            srcSignal = inputSignal;
                            bDutGuessed = true;
                            dutType = MTEnum.MixerDutType.Input;
                            rcvrSignal = outputSignal;
                            extSrcSignal = loSignal;
                        }
                        else if (outputSignal.Port != MTEnum.MixerPortSelection.Unknown && 
                                 outputSignal.MixerMode == MTEnum.MixerMode.Fixed &&
                                 outputSignal.AutoMixerMode == MTEnum.MixerMode.Source)
                        {
                            srcSignal = outputSignal;
                            bDutGuessed = true;
                            dutType = MTEnum.MixerDutType.Output;
                            rcvrSignal = inputSignal;
                            extSrcSignal = loSignal;
                        }

                        break;

                    case MTEnum.MixerDutType.Output:
                        // try to guess an external signal used as output for the mixer.
                        if (outputSignal.Port != MTEnum.MixerPortSelection.Unknown && 
                            outputSignal.MixerMode == MTEnum.MixerMode.Fixed &&
                            outputSignal.AutoMixerMode == MTEnum.MixerMode.Source)
                        {
                            srcSignal = outputSignal;
                            bDutGuessed = true;
                            dutType = MTEnum.MixerDutType.Output;
                            rcvrSignal = inputSignal;
                            extSrcSignal = loSignal;
                        }
                        else if (inputSignal.Port != MTEnum.MixerPortSelection.Unknown && 
                                 inputSignal.MixerMode == MTEnum.MixerMode.Fixed &&
                                 inputSignal.AutoMixerMode == MTEnum.MixerMode.Source)
                        {
                            srcSignal = inputSignal;
                            bDutGuessed = true;
                            dutType = MTEnum.MixerDutType.Input;
                            rcvrSignal = outputSignal;
                            extSrcSignal = loSignal;
                        }
                        else if (loSignal.Port != MTEnum.MixerPortSelection.Unknown && 
                                 loSignal.MixerMode == MTEnum.MixerMode.Fixed &&
                                 loSignal.AutoMixerMode == MTEnum.MixerMode.Source)
                        {
                            srcSignal = loSignal;
                            bDutGuessed = true;
                            dutType = MTEnum.MixerDutType.Lo;
                            rcvrSignal = outputSignal;
                            extSrcSignal = inputSignal;
                        }

                        break;

                    default:
                        break;
                }
            }

            // guessing failed, lets just guess by searching for an external port
            // if there was one, assume ext port is source
            if (!bDutGuessed)
            {
                // Third pass: a Swept input or output with a known port is taken as the source. LO
                // is never chosen here, so an LO-only swept setup leaves the slots unset and
                // returns Input.
                if (prefType == MTEnum.MixerDutType.Input)
                {
                    if (inputSignal.Port != MTEnum.MixerPortSelection.Unknown && inputSignal.MixerMode == MTEnum.MixerMode.Swept)
                    {
                        // try to guess an external signal used as input for the mixer.
                        srcSignal = inputSignal;
                        bDutGuessed = true;
                        dutType = MTEnum.MixerDutType.Input;
                        rcvrSignal = outputSignal;
                        extSrcSignal = loSignal;
                    }
                    else if (outputSignal.Port != MTEnum.MixerPortSelection.Unknown && outputSignal.MixerMode == MTEnum.MixerMode.Swept)
                    {
                        // try to guess an external signal used as output for the mixer.
                        srcSignal = outputSignal;
                        bDutGuessed = true;
                        dutType = MTEnum.MixerDutType.Output;
                        rcvrSignal = inputSignal;
                        extSrcSignal = loSignal;
                    }

                    //NOTE: no bDutGuessed search was done for LO because it is guessed last
                }
                else
                {
                    // Every non-Input preference (Lo, Output or any other value) searches output
                    // before input in this last pass.
                    if (outputSignal.Port != MTEnum.MixerPortSelection.Unknown && outputSignal.MixerMode == MTEnum.MixerMode.Swept)
                    {
                        // try to guess an external signal used as output for the mixer.
                        srcSignal = outputSignal;
                        bDutGuessed = true;
                        dutType = MTEnum.MixerDutType.Output;
                        rcvrSignal = inputSignal;
                        extSrcSignal = loSignal;
                    }
                    else if (inputSignal.Port != MTEnum.MixerPortSelection.Unknown && inputSignal.MixerMode == MTEnum.MixerMode.Swept)
                    {
                        // try to guess an external signal used as input for the mixer.
                        srcSignal = inputSignal;
                        bDutGuessed = true;
                        dutType = MTEnum.MixerDutType.Input;
                        rcvrSignal = outputSignal;
                        extSrcSignal = loSignal;
                    }

                    //NOTE: no bDutGuessed search was done for LO because it is guessed last
                }
            }

            // dutType always agrees with whichever signal was assigned to srcSignal, or stays
            // Input if none was.
            return dutType;
        }

        /// <summary>
        /// True only for the two power sweep kinds, LinearPower and LogPower; every other sweep
        /// type, including frequency sweeps, returns false.
        /// </summary>
        private bool IsPowerSweep( MTEnum.SweepTypeEnum type )
        {
            bool res = false;
            switch (type)
            {
                case MTEnum.SweepTypeEnum.LinearPower:
                case MTEnum.SweepTypeEnum.LogPower:
                    res = true;
                    break;
                default:
                    break;
            }
            return res;
        }


        /// <summary>
        /// Looks up the attenuation object of a physical port in the global system port collection;
        /// p must be a key that collection accepts.
        /// </summary>
        private IAttenuation GetAppropriateAttenuator(MTEnum.PortNumberEnum p)
        {
            return SystemControl.Instance.SystemPortCollection[p].Attenuation;
        }

        /// <summary>
        /// Returns the source power minus the port's reference attenuator setting, with no power
        /// calibration applied. For example, srcPwr -5 with a RefAttenuator of 10 gives -15. Mixer
        /// ports that map to None or Port5 return srcPwr unchanged.
        /// </summary>
        public float GetEffectivePortPowerWithoutPwrCal(MTEnum.MixerPortSelection port, float srcPwr)
        {
            float effPwr = srcPwr;
            MTEnum.PortNumberEnum p = MixerHelperFunctions.GetPortNumberAssociatedWithMixerPort(port);
            // None and Port5 are excluded before any attenuator lookup, so those selections never
            // touch SystemPortCollection.
            if (p != MTEnum.PortNumberEnum.None && p != MTEnum.PortNumberEnum.Port5)
            {
                effPwr = srcPwr - this.GetAppropriateAttenuator(p).RefAttenuator;
            }
            return effPwr;
        }

        /// <summary>
        /// Same computation as the overload above, taking the port from signal.Port; signal must
        /// not be null.
        /// </summary>
        public float GetEffectivePortPowerWithoutPwrCal(IMixerSignalSetup signal, float srcPwr)
        {
            float effPwr = srcPwr;
            MTEnum.PortNumberEnum p = MixerHelperFunctions.GetPortNumberAssociatedWithMixerPort(signal.Port);
            if (p != MTEnum.PortNumberEnum.None && p != MTEnum.PortNumberEnum.Port5)
            {
                effPwr = srcPwr - this.GetAppropriateAttenuator(p).RefAttenuator;
            }
            return effPwr;
        }

        /// <summary>
        /// Effective power for a single power point on a channel. For power sweeps it uses the
        /// start value from the channel's power-sweep port power collection; otherwise the
        /// frequency-sweep collection's effective power. None and Port5 pass srcPwr through.
        /// </summary>
        public float GetEffectiveSinglePortPower(MTEnum.MixerPortSelection port, 
                                                 float               srcPwr,
                                                 MTEnum.SweepTypeEnum sweepType, 
                                                 MTEnum.ChannelEnum  ch)
        {
            float effPwr = srcPwr;
            MTEnum.PortNumberEnum p = MixerHelperFunctions.GetPortNumberAssociatedWithMixerPort(port);
            if (p != MTEnum.PortNumberEnum.None && p != MTEnum.PortNumberEnum.Port5)
            {
                // LogPower sweeps also read LinearPowerSweep here, because IsPowerSweep groups
                // both power sweep kinds together.
                if (this.IsPowerSweep(sweepType))
                {
                    // The cast to the concrete PowerSweepPortPowerCollection throws
                    // InvalidCastException if the channel holds a different implementation.
                    effPwr = ((PowerSweepPortPowerCollection)SystemControl.Instance.ChannelCollection[ch].TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection).GetCalculatedStartEffPwr(p, srcPwr);
                }
                else
                {
                    // For any sweep type that is not a power sweep, the frequency-sweep collection
                    // gives the effective power, with the same power for start, stop and single
                    // queries.
                    effPwr = ((PortPowerCollection)SystemControl.Instance.ChannelCollection[ch].TransmisionReflection.LinearFrequencySweep.PortPowerCollection).GetEffectivePower(p, srcPwr);
                }
            }
            return effPwr;
        }

        /// <summary>
        /// Takes the same path as GetEffectiveSinglePortPower: the start-of-sweep effective power
        /// for power sweeps, or the frequency-sweep effective power otherwise.
        /// </summary>
        public float GetEffectiveStartPortPower(MTEnum.MixerPortSelection port, float srcPwr, MTEnum.SweepTypeEnum sweepType, MTEnum.ChannelEnum ch)
        {
            float effPwr = srcPwr;
            MTEnum.PortNumberEnum p = MixerHelperFunctions.GetPortNumberAssociatedWithMixerPort(port);
            if (p != MTEnum.PortNumberEnum.None && p != MTEnum.PortNumberEnum.Port5)
            {
                if (this.IsPowerSweep(sweepType))
                {
                    effPwr = ((PowerSweepPortPowerCollection)SystemControl.Instance.ChannelCollection[ch].TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection).GetCalculatedStartEffPwr(p, srcPwr);
                }
                else
                {
                    effPwr = ((PortPowerCollection)SystemControl.Instance.ChannelCollection[ch].TransmisionReflection.LinearFrequencySweep.PortPowerCollection).GetEffectivePower(p, srcPwr);
                }
            }
            return effPwr;
        }

        /// <summary>
        /// Differs from the start variant only for power sweeps, where it asks for the calculated
        /// stop effective power; frequency sweeps return the same value as start.
        /// </summary>
        public float GetEffectiveStopPortPower(MTEnum.MixerPortSelection port, float srcPwr, MTEnum.SweepTypeEnum sweepType, MTEnum.ChannelEnum ch)
        {
            float effPwr = srcPwr;
            MTEnum.PortNumberEnum p = MixerHelperFunctions.GetPortNumberAssociatedWithMixerPort(port);
            if (p != MTEnum.PortNumberEnum.None && p != MTEnum.PortNumberEnum.Port5)
            {
                if (this.IsPowerSweep(sweepType))
                {
                    effPwr = ((PowerSweepPortPowerCollection)SystemControl.Instance.ChannelCollection[ch].TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection).GetCalculatedStopEffPwr(p, srcPwr);
                }
                else
                {
                    effPwr = ((PortPowerCollection)SystemControl.Instance.ChannelCollection[ch].TransmisionReflection.LinearFrequencySweep.PortPowerCollection).GetEffectivePower(p, srcPwr);
                }
            }
            return effPwr;
        }

        /// <summary>
        /// Overload taking the port from signal.Port, with the same start-value behaviour as the
        /// MixerPortSelection version of GetEffectiveSinglePortPower.
        /// </summary>
        public float GetEffectiveSinglePortPower(IMixerSignalSetup signal, float srcPwr, MTEnum.SweepTypeEnum sweepType, MTEnum.ChannelEnum ch)
        {
            float effPwr = srcPwr;
            MTEnum.PortNumberEnum p = MixerHelperFunctions.GetPortNumberAssociatedWithMixerPort(signal.Port);
            if (p != MTEnum.PortNumberEnum.None && p != MTEnum.PortNumberEnum.Port5)
            {
                if (this.IsPowerSweep(sweepType))
                {
                    effPwr = ((PowerSweepPortPowerCollection)SystemControl.Instance.ChannelCollection[ch].TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection).GetCalculatedStartEffPwr(p, srcPwr);
                }
                else
                {
                    effPwr = ((PortPowerCollection)SystemControl.Instance.ChannelCollection[ch].TransmisionReflection.LinearFrequencySweep.PortPowerCollection).GetEffectivePower(p, srcPwr);
                }
            }
            return effPwr;
        }
        #endregion // DutGuess

        #region Validation

        /// <summary>
        /// Validates only the configurations that are selected and whose sweep type matches the
        /// wizard's current SweepType, and stops at the first status other than Success. With
        /// nothing selected, or no matching sweep type, it returns Success.
        /// </summary>
        private MTEnum.MixerValidStatus ValidateConfiguration()
        {
            MTEnum.MixerValidStatus valid = MTEnum.MixerValidStatus.Success;

            foreach (KeyValuePair<MTEnum.MixerConfigurationSel, IMixerWizardConfigurationSetup> pair in this.configurationSelected)
            {
                // Skipped configurations leave valid unchanged, which is still Success at that
                // point, because any failure would already have ended the loop.
                if (pair.Value.IsSelected &&
                    pair.Value.SweepTypeForConfiguration == this.SweepType)
                {
                    // The cast means every entry in configurationSelected must be a
                    // MixerWizardConfigurationSetup, or this throws.
                    valid = ((MixerWizardConfigurationSetup)pair.Value).ValidateConfiguration();
                }

                if (valid != MTEnum.MixerValidStatus.Success)
                {
                    break;
                }
            }
            return valid;
        }
        #endregion // Validation

        #region Helpers
        /// <summary>
        /// Recomputes the IsSelected flag of Configuration1 to Configuration5 from the currently
        /// selected measurements. Each configuration is marked selected when at least one selected
        /// measurement's mask bit falls inside that configuration's mask. All five flags are
        /// overwritten on every call, so earlier manual selections do not persist.
        /// </summary>
        private void ConfigureConfigurationSelected()
        {
            // first get a long which correspond to the measurement selected.
            BitFieldClass bitField = new BitFieldClass(BitFieldClass.Flag.Clear);

            // Only measurements whose IsSelected is true add their mask to the bit field; if none
            // are selected, every configuration ends up deselected.
            foreach(KeyValuePair<MTEnum.MixerMeasurementEnum, IMixerWizardMeasurement> pair in this.measurementSelected )
            {
                if (pair.Value.IsSelected)
                {
                    bitField.SetOn((BitFieldClass.Flag)MixerHelperFunctions.GetAppropriateMixerMeasurementMask(pair.Key));
                }
            }

            // Configurations 1 to 3 have separate dual-source masks, so the mask is chosen from
            // DualSourceArchitecture before each overlap test.
            MTEnum.MixerMeasurementMask mask = MTEnum.MixerMeasurementMask.Config1;

            if (DualSourceArchitecture == true)
            {
                mask = MTEnum.MixerMeasurementMask.Config1DualSource;
            }

            // AnyOn tests for overlap, not full containment: a single matching measurement bit is
            // enough to select the configuration.
            if (bitField.AnyOn((uint)mask))
            {
                ((MixerWizardConfigurationSetup)this.ConfigurationSelected[MTEnum.MixerConfigurationSel.Configuration1]).IsSelected = true;
            }
            else
            {
                ((MixerWizardConfigurationSetup)this.ConfigurationSelected[MTEnum.MixerConfigurationSel.Configuration1]).IsSelected = false;
            }


            if (DualSourceArchitecture == true)
            {
                mask = MTEnum.MixerMeasurementMask.Config2DualSource;
            }
            else
            {
                mask = MTEnum.MixerMeasurementMask.Config2;
            }

            if (bitField.AnyOn((uint)mask))
            {
                ((MixerWizardConfigurationSetup)this.ConfigurationSelected[MTEnum.MixerConfigurationSel.Configuration2]).IsSelected = true;
            }
            else
            {
                ((MixerWizardConfigurationSetup)this.ConfigurationSelected[MTEnum.MixerConfigurationSel.Configuration2]).IsSelected = false;
            }

            if (DualSourceArchitecture == true)
            {
                mask = MTEnum.MixerMeasurementMask.Config3DualSource;
            }
            else
            {
                mask = MTEnum.MixerMeasurementMask.Config3;
            }

            if (bitField.AnyOn((uint)mask))
            {
                ((MixerWizardConfigurationSetup)this.ConfigurationSelected[MTEnum.MixerConfigurationSel.Configuration3]).IsSelected = true;
            }
            else
            {
                ((MixerWizardConfigurationSetup)this.ConfigurationSelected[MTEnum.MixerConfigurationSel.Configuration3]).IsSelected = false;
            }

            // Configurations 4 and 5 use the same mask whether or not DualSourceArchitecture is
            // set.
            if (bitField.AnyOn((uint)MTEnum.MixerMeasurementMask.Config4))
            {
                ((MixerWizardConfigurationSetup)this.ConfigurationSelected[MTEnum.MixerConfigurationSel.Configuration4]).IsSelected = true;
            }
            else
            {
                ((MixerWizardConfigurationSetup)this.ConfigurationSelected[MTEnum.MixerConfigurationSel.Configuration4]).IsSelected = false;
            }

            if (bitField.AnyOn((uint)MTEnum.MixerMeasurementMask.Config5))
            {
                ((MixerWizardConfigurationSetup)this.ConfigurationSelected[MTEnum.MixerConfigurationSel.Configuration5]).IsSelected = true;
            }
            else
            {
                ((MixerWizardConfigurationSetup)this.ConfigurationSelected[MTEnum.MixerConfigurationSel.Configuration5]).IsSelected = false;
            }
        }

        /// <summary>
        /// Maps Port1 to Port4 one-to-one. Every other selection, including Unknown and the
        /// external ports, falls back to Port1, so the result is never None.
        /// </summary>
        static private MTEnum.PortNumberEnum GetAppropriatePortNumberEnumGivenMixerPortSelection(MTEnum.MixerPortSelection port)
        {
            MTEnum.PortNumberEnum p = MTEnum.PortNumberEnum.Port1;

            switch (port)
            {
                case MTEnum.MixerPortSelection.Port1:
                    p = MTEnum.PortNumberEnum.Port1;
                    break;
                case MTEnum.MixerPortSelection.Port2:
                    p = MTEnum.PortNumberEnum.Port2;
                    break;
                case MTEnum.MixerPortSelection.Port3:
                    p = MTEnum.PortNumberEnum.Port3;
                    break;
                case MTEnum.MixerPortSelection.Port4:
                    p = MTEnum.PortNumberEnum.Port4;
                    break;
                default:
                    p = MTEnum.PortNumberEnum.Port1;
                    break;
            }

            return p;
        }
        #endregion // Helpers

        #region Reflective
        /// <summary>
        /// Fills the reflection response, numerator and denominator through
        /// GetAppropriateReflectiveTerms. It then sets the driving port from sPort, so an external
        /// or unknown sPort drives Port1.
        /// </summary>
        static private void GetAppropriateReflectionResponse(ref MTEnum.ResponseEnum    resp,
                                                             ref MTEnum.ParamDefEnum     numer,
                                                             ref MTEnum.ParamDefEnum     denom,
                                                             ref MTEnum.PortNumberEnum   drivingPort,
                                                             MTEnum.MixerPortSelection   sPort)
        {
            GetAppropriateReflectiveTerms(ref resp,
                                          ref numer,
                                          ref denom,
                                          sPort);

            drivingPort = GetAppropriatePortNumberEnumGivenMixerPortSelection(sPort);

        }
        #endregion // Reflective

        #region Static Helpers
        /// <summary>
        /// Chooses the reflection numerator S-parameter for a mixer port. The mapping depends on
        /// whether the external ports test set is on, and unmatched ports fall back to S11.
        /// </summary>
        private static MTEnum.ParamDefEnum GetAppropriateNumeratorGivenPort(MTEnum.MixerPortSelection p)
        {
            MTEnum.ParamDefEnum numer = MTEnum.ParamDefEnum.S11;

            // Without the external ports test set, only Port2 and ExtD give S22; Port3, Port4 and
            // the remaining external ports all fall to S11 through the default case.
            if (SystemControl.Instance.Configuration.IsExternalPortsTestSetOn == false)
            {
                switch (p)
                {
                    case MTEnum.MixerPortSelection.Unknown:
                    case MTEnum.MixerPortSelection.Port1:
                    case MTEnum.MixerPortSelection.ExtC:
                        numer = MTEnum.ParamDefEnum.S11;
                        break;

                    case MTEnum.MixerPortSelection.Port2:
                    case MTEnum.MixerPortSelection.ExtD:
                        numer = MTEnum.ParamDefEnum.S22;
                        break;

                    default:
                        numer = MTEnum.ParamDefEnum.S11;
                        break;
                }
            }
            else
            {
                // With the test set on, each external port pairs with a physical port: ExtC with
                // Port1, ExtE with Port2, ExtD with Port3 and ExtF with Port4. ExtD therefore
                // moves from S22 to S33 when the test set is switched on.
                switch (p)
                {
                    case MTEnum.MixerPortSelection.Unknown:
                    case MTEnum.MixerPortSelection.Port1:
                    case MTEnum.MixerPortSelection.ExtC:
                        numer = MTEnum.ParamDefEnum.S11;
                        break;

                    case MTEnum.MixerPortSelection.Port2:
                    case MTEnum.MixerPortSelection.ExtE:
                        numer = MTEnum.ParamDefEnum.S22;
                        break;

                    case MTEnum.MixerPortSelection.Port3:
                    case MTEnum.MixerPortSelection.ExtD:
                        numer = MTEnum.ParamDefEnum.S33;
                        break;

                    case MTEnum.MixerPortSelection.Port4:
                    case MTEnum.MixerPortSelection.ExtF:
                        numer = MTEnum.ParamDefEnum.S44;
                        break;

                    default:
                        numer = MTEnum.ParamDefEnum.S11;
                        break;
                }
            }

            return numer;
        }

        /// <summary>
        /// Chooses the reference receiver used as the reflection denominator. Its port mapping
        /// mirrors GetAppropriateNumeratorGivenPort exactly, so an Snn numerator always pairs with
        /// Rn. Any change to one table must be made to the other.
        /// </summary>
        private static MTEnum.ParamDefEnum GetAppropriateDenomGivenPort(MTEnum.MixerPortSelection p)
        {
            MTEnum.ParamDefEnum denom = MTEnum.ParamDefEnum.R1;

            // Test set off: Port2 and ExtD give R2, and everything else, including Port3 and
            // Port4, gives R1.
            if (SystemControl.Instance.Configuration.IsExternalPortsTestSetOn == false)
            {
                switch (p)
                {
                    case MTEnum.MixerPortSelection.Unknown:
                    case MTEnum.MixerPortSelection.Port1:
                    case MTEnum.MixerPortSelection.ExtC:
                        denom = MTEnum.ParamDefEnum.R1;
                        break;

                    case MTEnum.MixerPortSelection.Port2:
                    case MTEnum.MixerPortSelection.ExtD:
                        denom = MTEnum.ParamDefEnum.R2;
                        break;

                    default:
                        denom = MTEnum.ParamDefEnum.R1;
                        break;
                }
            }
            else
            {
                // Test set on: R1 to R4 follow the same pairing of external and physical ports as
                // S11 to S44 in the numerator table, so ExtD gives R3 here.
                switch (p)
                {
                    case MTEnum.MixerPortSelection.Unknown:
                    case MTEnum.MixerPortSelection.Port1:
                    case MTEnum.MixerPortSelection.ExtC:
                        denom = MTEnum.ParamDefEnum.R1;
                        break;

                    case MTEnum.MixerPortSelection.Port2:
                    case MTEnum.MixerPortSelection.ExtE:
                        denom = MTEnum.ParamDefEnum.R2;
                        break;

                    case MTEnum.MixerPortSelection.Port3:
                    case MTEnum.MixerPortSelection.ExtD:
                        denom = MTEnum.ParamDefEnum.R3;
                        break;

                    case MTEnum.MixerPortSelection.Port4:
                    case MTEnum.MixerPortSelection.ExtF:
                        denom = MTEnum.ParamDefEnum.R4;
                        break;

                    default:
                        denom = MTEnum.ParamDefEnum.R1;
                        break;
                }
            }

            return denom;
        }

        #endregion // Static Helpers
    }
}
