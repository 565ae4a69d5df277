/*
 * Gathers static helpers for setting up mixer measurements. It maps mixer port selections onto
 * physical port numbers, cal-direction strings and transmission pairs, and works out effective
 * port powers through the channel's frequency-sweep or power-sweep power collections. It decides
 * whether conversion and enhanced-match cals can be enabled, validates a mixer configuration, and
 * pushes wizard power and external-source settings into a channel. Most methods read shared
 * instrument state through SystemControl.Instance: option flags, the external-ports test-set flag,
 * and the port, channel and external-source collections. The integer-fraction helpers feed
 * ApplyHarmonicLOParams and CalculateSignalFrequencyAttributes, which turn frequency spans into
 * multiplier, divisor and offset values, while ValidateSetup chains the separate checks and
 * returns the first failing status.
 */
using System;
using System.Collections.Generic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.VNAException;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Holds no fields. Each result comes from the arguments plus whatever SystemControl.Instance
    /// reports at call time, so the same call can give a different answer after a configuration
    /// change.
    /// </summary>
    internal static class MixerHelperFunctions
    {
        #region "Port Functions"

        /// <summary>
        /// Builds the arrow label for a two-port cal pair, and isReverse puts the higher-numbered
        /// port first. Example: Port24 with isReverse false gives "(2-&gt;4)", and with isReverse
        /// true gives "(4-&gt;2)".
        /// </summary>
        public static string GetPortSelectionStringForMixerCals(CalPort port, bool isReverse)
        {
            string retVal = string.Empty;

            // Ports outside these six pairs return an empty string.
            switch (port)
            {
                case CalPort.Port12:
                    if (isReverse)
                    {
                        retVal = "(2->1)";
                    }
                    else
                    {
                        retVal = "(1->2)";
                    }

                    break;
                case CalPort.Port13:
                    if (isReverse)
                    {
                        retVal = "(3->1)";
                    }
                    else
                    {
                        retVal = "(1->3)";
                    }
                    break;
                case CalPort.Port14:
                    if (isReverse)
                    {
                        retVal = "(4->1)";
                    }
                    else
                    {
                        retVal = "(1->4)";
                    }
                    break;
                case CalPort.Port23:
                    if (isReverse)
                    {
                        retVal = "(3->2)";
                    }
                    else
                    {
                        retVal = "(2->3)";
                    }
                    break;
                case CalPort.Port24:
                    if (isReverse)
                    {
                        retVal = "(4->2)";
                    }
                    else
                    {
                        retVal = "(2->4)";
                    }
                    break;
                case CalPort.Port34:
                    if (isReverse)
                    {
                        retVal = "(4->3)";
                    }
                    else
                    {
                        retVal = "(3->4)";
                    }
                    break;

            }

            return retVal;
        }

        public static CalPort GetMixerSrcPort(CalType type, CalPort calPort)
        {
            // port1 and port2 go by ref to HelperFunctions.GetTwoPortsFromCalPorts to receive the
            // split pair. Their Port1 and Port2 starting values remain wherever that helper does
            // not overwrite them.
            CalPort retVal = CalPort.Port1;
            CalPort port1 = CalPort.Port1;
            CalPort port2 = CalPort.Port2;


            // Splits the cal port pair: forward and LO-IF types source from the first port,
            // reverse and RF-IF types from the second. Any other type returns port 1.
            HelperFunctions.GetTwoPortsFromCalPorts(calPort, ref port1, ref port2);


            switch (type)
            {
                case CalType.MixerConv_Forward:
                case CalType.MixerConv_LO_IF:
                    retVal = port1;


                    break;
                case CalType.MixerConv_Reverse:
                case CalType.MixerConv_RF_IF:
                    retVal = port2;
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Only the two ModBB power-sweep types count here. The effective-power getters below use
        /// this test to choose between the channel's power-sweep collection and its frequency-sweep
        /// collection.
        /// </summary>
        private static bool IsPowerSweep(SweepTypeEnum type)
        {
            bool retVal = false;
            switch (type)
            {
                case SweepTypeEnum.ModBB_PowerSweep_Rx_LO:
                case SweepTypeEnum.ModBB_PowerSweep_Src1_IF:
                    retVal = true;
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// Gets the appropriate source1 mixer port.
        /// </summary>
        public static MixerPortSelection GetDefaultSource1MixerPort()
        {
            MixerPortSelection retVal = MixerPortSelection.Source1;

            if (SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
            {
                retVal = MixerPortSelection.Source1;
            }

            return retVal;
        }

        /// <summary>
        /// Gets the appropriate source2 mixer port.
        /// </summary>
        public static MixerPortSelection GetDefaultSource2MixerPort()
        {
            MixerPortSelection retVal = MixerPortSelection.Source2;

            if (SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
            {
                retVal = MixerPortSelection.Source2;
            }

            return retVal;
        }

        /// <summary>
        /// Determines whether [is source1 usage] [the specified p].
        /// </summary>
        /// <param name="p">The p.</param>
        /// <returns>
        /// 	<c>true</c> if [is source1 usage] [the specified p]; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsSource1Usage(MixerPortSelection p)
        {
            // Membership depends on two configuration flags, the second-source option and the
            // external-ports test set, which give four port sets. Any selection outside the chosen
            // set returns false, including None and every external source. Example: with the
            // second source but no test set, Port1 and Source1 are true while Port2 is false,
            // because Port2 then counts as source-2 usage.
            bool retVal = false;

            if (SystemControl.Instance.Configuration.OptionsAvailable.SecondSource_031==true)
            {
                if (SystemControl.Instance.Configuration.IsExternalPortsTestSetOn == true)
                {
                    // With the second source on the test set, source 1 drives ports 1 and 2 and
                    // their aliases. Without the second source, all physical ports count as
                    // source-1 usage.
                    if ( p == MixerPortSelection.Port1 || p == MixerPortSelection.Port2 ||
                         p == MixerPortSelection.Source1 || p == MixerPortSelection.Port5 )
                    {
                        retVal = true;
                    }
                }
                else
                {
                    if ( p == MixerPortSelection.Port1 || p == MixerPortSelection.Source1 )
                    {
                        retVal = true;
                    }
                }
            }
            else
            {
                if (SystemControl.Instance.Configuration.IsExternalPortsTestSetOn == true)
                {
                    if (p == MixerPortSelection.Port1 || p == MixerPortSelection.Port2 ||
                         p == MixerPortSelection.Port3 || p == MixerPortSelection.Port4)
                    {
                        retVal = true;
                    }
                }
                else
                {
                    // With neither the second source nor the test set, Port3 and Port4 return
                    // false, as do the aliases Source1 and Port5 and all external sources.
                    if (p == MixerPortSelection.Port1 || p == MixerPortSelection.Port2)
                    {
                        retVal = true;
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Determines whether [is source2 usage] [the specified p].
        /// </summary>
        /// <param name="p">The p.</param>
        /// <returns>
        /// 	<c>true</c> if [is source2 usage] [the specified p]; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsSource2Usage(MixerPortSelection p)
        {
            // Works as the mirror of IsSource1Usage for the second source. With the test set,
            // ports 3 and 4 and the aliases Source2 and Port6 belong to source 2; without it, only
            // Port2 and Source2 do. Example: on the test set, Port2 is source-1 usage and not
            // source-2 usage, while Port6 is source-2 usage.
            bool retVal = false;
            if (SystemControl.Instance.Configuration.OptionsAvailable.SecondSource_031)
            {
                if (SystemControl.Instance.Configuration.IsExternalPortsTestSetOn == true)
                {
                    if ( p == MixerPortSelection.Port3 || p == MixerPortSelection.Port4 ||
                         p == MixerPortSelection.Source2 || p == MixerPortSelection.Port6 )
                    {
                        retVal = true;
                    }
                }
                else
                {
                    if ( p == MixerPortSelection.Port2 || p == MixerPortSelection.Source2 )
                    {
                        retVal = true;
                    }
                }
            }
            else
            {
                // Source-2 usage is impossible without the second-source option.
                return false;
            }

            return retVal;
        }

        /// <summary>
        /// Determines whether [is source2 mixer port] [the specified p].
        /// </summary>
        /// <param name="p">The p.</param>
        /// <returns>
        /// 	<c>true</c> if [is source2 mixer port] [the specified p]; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsSource2MixerPort(MixerPortSelection p)
        {
            // Checks only the source-2 alias selections, not plain ports, and ignores the
            // second-source option that IsSource2Usage requires. Source2 is always true, Port6
            // counts only when the test set is on, and Port3 and Port4 return false in every
            // configuration.
            bool retVal = false;

            if (SystemControl.Instance.Configuration.IsExternalPortsTestSetOn == false)
            {
                if (p == MixerPortSelection.Source2)
                {
                    retVal = true;
                }
            }
            else
            {
                if ( p == MixerPortSelection.Source2 ||
                    p == MixerPortSelection.Port6 )
                {
                    retVal = true;
                }
            }

            return retVal;
        }

        private static IAttenuation GetAppropriateAttenuator(PortNumberEnum p)
        {
            // Looks up the attenuation object of a physical port in the system port collection.
            // Callers exclude None and External before calling, so only real port numbers reach
            // the indexer.
            return SystemControl.Instance.SystemPortCollection[p].Attenuation;
        }
        /// <summary>
        /// Gets the effective port power without power cal.
        /// </summary>
        /// <param name="port">The port.</param>
        /// <param name="srcPwr">The SRC PWR.</param>
        public static float GetEffectivePortPowerWithoutPwrCal(MixerPortSelection port, float srcPwr)
        {
            float pwr = srcPwr;

            // Aliases and source selections resolve here. When dual source is unavailable, Source1
            // and Source2 come back as None, so the source power passes through unchanged.
            PortNumberEnum portEnum = GetPortNumberAssociatedWithMixerPort(port);

            // None and External have no port power entry, so in those cases the source power is
            // returned unchanged.
            if (portEnum != PortNumberEnum.None_portnumberenum && portEnum != PortNumberEnum.External)
            {
                // Effective power is the source power minus the reference attenuator. Example: 0
                // dBm with a 10 dB attenuator gives -10 dBm.
                pwr = srcPwr - GetAppropriateAttenuator(portEnum).RefAttenuator;
            }
            return pwr;
        }

        /// <summary>
        /// Gets the effective port power without power cal.
        /// </summary>
        /// <param name="signal">The signal.</param>
        /// <param name="srcPwr">The source PWR.</param>
        public static float GetEffectivePortPowerWithoutPwrCal(IMixerSignalSetup signal, float srcPwr)
        {
            float pwr = srcPwr;

            // Uses the same calculation as the MixerPortSelection overload but takes the port from
            // the signal. The signal's Port is read directly, so signal must not be null.
            PortNumberEnum portEnum = GetPortNumberAssociatedWithMixerPort(signal.Port);

            if (portEnum != PortNumberEnum.None_portnumberenum && portEnum != PortNumberEnum.External)
            {
                pwr = srcPwr - GetAppropriateAttenuator(portEnum).RefAttenuator;
            }
            return pwr;
        }

         /// <summary>
         /// Resolves the mixer selection to a physical port, then lets the channel's power
         /// collection compute the effective single power from srcPwr. For power sweeps, the single
         /// value uses the start calculation, so it equals GetEffectiveStartPortPower for the same
         /// inputs.
         /// </summary>
         public static float GetEffectiveSinglePortPower(MixerPortSelection port, float srcPwr, SweepTypeEnum sweepType, ChannelEnum ch)
        {
            float pwr = srcPwr;

            PortNumberEnum portEnum = GetPortNumberAssociatedWithMixerPort(port);

            if (portEnum != PortNumberEnum.None_portnumberenum && portEnum != PortNumberEnum.External)
            {
                // Power-sweep types read the power-sweep collection; every other sweep type reads
                // the frequency-sweep collection.
                if ( IsPowerSweep(sweepType) == true )
                {
                    // The collection is cast to its concrete class to reach
                    // GetCalculatedStartEffPwr. A channel whose collection is another
                    // implementation raises InvalidCastException here.
                    pwr = ((PowerSweepPortPowerCollection)SystemControl.Instance.ChannelCollection[ch].TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection).GetCalculatedStartEffPwr(portEnum, srcPwr);
                }
                else
                {
                    // Frequency sweeps ask the port power collection for GetEffectivePower on the
                    // same source power. The channel index ch must exist in ChannelCollection.
                    pwr = ((PortPowerCollection)SystemControl.Instance.ChannelCollection[ch].TransmisionReflection.LinearFrequencySweep.PortPowerCollection).GetEffectivePower(portEnum, srcPwr);
                }
            }
            return pwr;
        }

        /// <summary>
        /// Start-power variant. Its body matches GetEffectiveSinglePortPower: the start calculation
        /// for power sweeps and GetEffectivePower otherwise.
        /// </summary>
        public static float GetEffectiveStartPortPower(MixerPortSelection port, float srcPwr, SweepTypeEnum sweepType, ChannelEnum ch)
        {
            float pwr = srcPwr;

            PortNumberEnum portEnum = GetPortNumberAssociatedWithMixerPort(port);

            if (portEnum != PortNumberEnum.None_portnumberenum && portEnum != PortNumberEnum.External)
            {
                if (IsPowerSweep(sweepType) == true)
                {
                    pwr = ((PowerSweepPortPowerCollection)SystemControl.Instance.ChannelCollection[ch].TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection).GetCalculatedStartEffPwr(portEnum, srcPwr);
                }
                else
                {
                    pwr = ((PortPowerCollection)SystemControl.Instance.ChannelCollection[ch].TransmisionReflection.LinearFrequencySweep.PortPowerCollection).GetEffectivePower(portEnum, srcPwr);
                }
            }
            return pwr;
        }

        /// <summary>
        /// Stop-power variant. Only the power-sweep branch differs, calling
        /// GetCalculatedStopEffPwr; the frequency-sweep branch gives the same value as the start
        /// and single variants.
        /// </summary>
        public static float GetEffectiveStopPortPower(MixerPortSelection port, float srcPwr, SweepTypeEnum sweepType, ChannelEnum ch)
        {
            float pwr = srcPwr;

            PortNumberEnum portEnum = GetPortNumberAssociatedWithMixerPort(port);

            if (portEnum != PortNumberEnum.None_portnumberenum && portEnum != PortNumberEnum.External)
            {
                if (IsPowerSweep(sweepType) == true)
                {
                    pwr = ((PowerSweepPortPowerCollection)SystemControl.Instance.ChannelCollection[ch].TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection).GetCalculatedStopEffPwr(portEnum, srcPwr);
                }
                else
                {
                    pwr = ((PortPowerCollection)SystemControl.Instance.ChannelCollection[ch].TransmisionReflection.LinearFrequencySweep.PortPowerCollection).GetEffectivePower(portEnum, srcPwr);
                }
            }
            return pwr;
        }

        /// <summary>
        /// The above-54G variants follow the same resolve-then-compute path. For power sweeps they
        /// call the collection's above-breakpoint calculation, and for frequency sweeps they call
        /// GetEffectivePowerWithoutAttenuator instead of GetEffectivePower.
        /// </summary>
        public static float GetEffectiveSinglePortPowerAbove54G(MixerPortSelection port, float srcPwr, SweepTypeEnum sweepType, ChannelEnum ch)
        {
            float pwr = srcPwr;

            PortNumberEnum portEnum = GetPortNumberAssociatedWithMixerPort(port);

            if (portEnum != PortNumberEnum.None_portnumberenum && portEnum != PortNumberEnum.External)
            {
                if (IsPowerSweep(sweepType) == true)
                {
                    pwr = ((PowerSweepPortPowerCollection)SystemControl.Instance.ChannelCollection[ch].TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection).GetCalculatedStartEffPwrAbove54G(portEnum, srcPwr);
                }
                else
                {
                    pwr = ((PortPowerCollection)SystemControl.Instance.ChannelCollection[ch].TransmisionReflection.LinearFrequencySweep.PortPowerCollection).GetEffectivePowerWithoutAttenuator(portEnum, srcPwr);
                }
            }
            return pwr;
        }

        /// <summary>
        /// Start above-54G variant, with the same body as the single above-54G variant that takes a
        /// source power.
        /// </summary>
        public static float GetEffectiveStartPortPowerAbove54G(MixerPortSelection port, float srcPwr, SweepTypeEnum sweepType, ChannelEnum ch)
        {
            float pwr = srcPwr;

            PortNumberEnum portEnum = GetPortNumberAssociatedWithMixerPort(port);

            if (portEnum != PortNumberEnum.None_portnumberenum && portEnum != PortNumberEnum.External)
            {
                if (IsPowerSweep(sweepType) == true)
                {
                    pwr = ((PowerSweepPortPowerCollection)SystemControl.Instance.ChannelCollection[ch].TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection).GetCalculatedStartEffPwrAbove54G(portEnum, srcPwr);
                }
                else
                {
                    pwr = ((PortPowerCollection)SystemControl.Instance.ChannelCollection[ch].TransmisionReflection.LinearFrequencySweep.PortPowerCollection).GetEffectivePowerWithoutAttenuator(portEnum, srcPwr);
                }
            }
            return pwr;
        }

        public static float GetEffectiveStopPortPowerAbove54G(MixerPortSelection port, float srcPwr, SweepTypeEnum sweepType, ChannelEnum ch)
        {
            float pwr = srcPwr;

            PortNumberEnum portEnum = GetPortNumberAssociatedWithMixerPort(port);

            if (portEnum != PortNumberEnum.None_portnumberenum && portEnum != PortNumberEnum.External)
            {
                if (IsPowerSweep(sweepType) == true)
                {
                    // This stop variant calls the start calculation for power sweeps
                    // (GetCalculatedStartEffPwrAbove54G), so its result matches
                    // GetEffectiveStartPortPowerAbove54G.
                    pwr = ((PowerSweepPortPowerCollection)SystemControl.Instance.ChannelCollection[ch].TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection).GetCalculatedStartEffPwrAbove54G(portEnum, srcPwr);
                }
                else
                {
                    pwr = ((PortPowerCollection)SystemControl.Instance.ChannelCollection[ch].TransmisionReflection.LinearFrequencySweep.PortPowerCollection).GetEffectivePowerWithoutAttenuator(portEnum, srcPwr);
                }
            }
            return pwr;
        }

        /// <summary>
        /// These three overloads take no source power. They read values already stored on the
        /// collection's per-port entries, so the result reflects whatever was last written there.
        /// </summary>
        public static float GetEffectiveSinglePortPowerAbove54G(MixerPortSelection port, SweepTypeEnum sweepType, ChannelEnum ch)
        {
            // With no physical port, these overloads return 0 instead of a source power.
            float pwr = 0.0f;

            PortNumberEnum portEnum = GetPortNumberAssociatedWithMixerPort(port);

            if (portEnum != PortNumberEnum.None_portnumberenum && portEnum != PortNumberEnum.External)
            {
                if (IsPowerSweep(sweepType) == true)
                {
                    // Indexes PortPowers by the integer value of the port enum, so the
                    // collection's index order must follow PortNumberEnum.
                    pwr = ((PowerSweepPortPowerCollection)SystemControl.Instance.ChannelCollection[ch].TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection).PortPowers[(int)portEnum].EffSinglePowerAbove54G;
                }
                else
                {
                    // For frequency sweeps, the single, start and stop stored-value overloads all
                    // return this same EffectivePowerWithoutAtten field.
                    pwr = ((PortPowerCollection)SystemControl.Instance.ChannelCollection[ch].TransmisionReflection.LinearFrequencySweep.PortPowerCollection).PortPowers[(int)portEnum].EffectivePowerWithoutAtten;
                }
            }
            return pwr;
        }

        /// <summary>
        /// Start counterpart of the stored-value overload, reading EffStartPowerAbove54G for power
        /// sweeps.
        /// </summary>
        public static float GetEffectiveStartPortPowerAbove54G(MixerPortSelection port, SweepTypeEnum sweepType, ChannelEnum ch)
        {
            float pwr = 0.0f;

            PortNumberEnum portEnum = GetPortNumberAssociatedWithMixerPort(port);

            if (portEnum != PortNumberEnum.None_portnumberenum && portEnum != PortNumberEnum.External)
            {
                if (IsPowerSweep(sweepType) == true)
                {
                    pwr = ((PowerSweepPortPowerCollection)SystemControl.Instance.ChannelCollection[ch].TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection).PortPowers[(int)portEnum].EffStartPowerAbove54G;
                }
                else
                {
                    pwr = ((PortPowerCollection)SystemControl.Instance.ChannelCollection[ch].TransmisionReflection.LinearFrequencySweep.PortPowerCollection).PortPowers[(int)portEnum].EffectivePowerWithoutAtten;
                }
            }
            return pwr;
        }

        /// <summary>
        /// Stop counterpart of the stored-value overload, reading EffStopPowerAbove54G for power
        /// sweeps.
        /// </summary>
        public static float GetEffectiveStopPortPowerAbove54G(MixerPortSelection port, SweepTypeEnum sweepType, ChannelEnum ch)
        {
            float pwr = 0.0f;

            PortNumberEnum portEnum = GetPortNumberAssociatedWithMixerPort(port);

            if (portEnum != PortNumberEnum.None_portnumberenum && portEnum != PortNumberEnum.External)
            {
                if (IsPowerSweep(sweepType) == true)
                {
                    pwr = ((PowerSweepPortPowerCollection)SystemControl.Instance.ChannelCollection[ch].TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection).PortPowers[(int)portEnum].EffStopPowerAbove54G;
                }
                else
                {
                    pwr = ((PortPowerCollection)SystemControl.Instance.ChannelCollection[ch].TransmisionReflection.LinearFrequencySweep.PortPowerCollection).PortPowers[(int)portEnum].EffectivePowerWithoutAtten;
                }
            }
            return pwr;
        }

        /// <summary>
        /// Signal-based form of GetEffectiveSinglePortPower. It resolves signal.Port and then takes
        /// the same power-sweep or frequency-sweep branch.
        /// </summary>
        public static float GetEffectiveSinglePortPower(IMixerSignalSetup signal, float srcPwr, SweepTypeEnum sweepType, ChannelEnum ch)
        {
            float pwr = srcPwr;

            PortNumberEnum portEnum = GetPortNumberAssociatedWithMixerPort(signal.Port);

            if (portEnum != PortNumberEnum.None_portnumberenum && portEnum != PortNumberEnum.External)
            {
                if ( IsPowerSweep(sweepType))
                {
                    pwr = ((PowerSweepPortPowerCollection)SystemControl.Instance.ChannelCollection[ch].TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection).GetCalculatedStartEffPwr(portEnum, srcPwr);
                }
                else
                {
                    pwr = ((PortPowerCollection)SystemControl.Instance.ChannelCollection[ch].TransmisionReflection.LinearFrequencySweep.PortPowerCollection).GetEffectivePower(portEnum, srcPwr);
                }
            }
            return pwr;
        }

        /// <summary>
        /// Setups the mixer eqn based on WZD helper.
        /// </summary>
        /// <param name="eqn">The eqn.</param>
        /// <param name="eqnHelper">The eqn helper.</param>
        public static void SetupMsEqnBaseOnWzdHelper(IMSEqnInfo eqn, IIMixerWizardMsEqnHelper eqnHelper)
        {
            // Copies the CW flag, divisor, multiplier and offset from the wizard helper onto the
            // equation object, each value as given.
            eqn.CwFlag = eqnHelper.CwFlag;
            eqn.Divisor = eqnHelper.Divisor;
            eqn.Multiplier = eqnHelper.Multiplier;
            eqn.Offset = eqnHelper.Offset;
        }

        /// <summary>
        /// Determines whether [is ordinary port] [the specified p].
        /// </summary>
        /// <param name="p">The p.</param>
        /// <returns>
        /// 	<c>true</c> if [is ordinary port] [the specified p]; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsOrdinaryPort(MixerPortSelection p)
        {
            // Only the four plain port selections count as ordinary. Source1, Source2, Port5 and
            // Port6 are excluded even though GetPortNumberAssociatedWithMixerPort can resolve them
            // to physical ports, and so are None and every external source.
            bool retVal = false;

            switch (p)
            {
                case MixerPortSelection.Port1:
                case MixerPortSelection.Port2:
                case MixerPortSelection.Port3:
                case MixerPortSelection.Port4:
                    retVal = true;
                    break;
                default:
                    retVal = false;
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Gets the type of the transmission port from two mixer port selection.
        /// </summary>
        /// <param name="firstPort">The first port.</param>
        /// <param name="secondPort">The second port.</param>
        public static TransmissionPort GetTransmissionPortFromTwoMixerPortSelection(MixerPortSelection firstPort, MixerPortSelection secondPort)
        {
            // Combines two plain ports into an unordered transmission pair, so Port3 with Port1
            // gives Port13, the same as Port1 with Port3. A pair of the same port, such as Port4
            // with Port4, reaches the default and gives Port14.
            TransmissionPort retVal = TransmissionPort.TrnCombosErrs;
            switch (firstPort)
            {
                case MixerPortSelection.Port1:

                    switch (secondPort)
                    {
                        case MixerPortSelection.Port2:

                            retVal = TransmissionPort.Port12;
                            break;
                        case MixerPortSelection.Port3:

                            retVal = TransmissionPort.Port13;
                            break;
                        case MixerPortSelection.Port4:

                            retVal = TransmissionPort.Port14;
                            break;
                        default:
                            // Unlisted second ports fall back to the lowest pair containing the
                            // first port. An unlisted first port returns TrnCombosErrs.
                            retVal = TransmissionPort.Port12;
                            break;
                    }

                    break;
                case MixerPortSelection.Port2:

                    switch (secondPort)
                    {
                        case MixerPortSelection.Port1:

                            retVal = TransmissionPort.Port12;
                            break;
                        case MixerPortSelection.Port3:

                            retVal = TransmissionPort.Port23;
                            break;
                        case MixerPortSelection.Port4:

                            retVal = TransmissionPort.Port24;
                            break;
                        default:
                            retVal = TransmissionPort.Port12;
                            break;
                    }

                    break;
                case MixerPortSelection.Port3:

                    switch (secondPort)
                    {
                        case MixerPortSelection.Port1:

                            retVal = TransmissionPort.Port13;
                            break;
                        case MixerPortSelection.Port2:

                            retVal = TransmissionPort.Port23;
                            break;
                        case MixerPortSelection.Port4:

                            retVal = TransmissionPort.Port34;
                            break;
                        default:
                            retVal = TransmissionPort.Port13;
                            break;
                    }


                    break;
                case MixerPortSelection.Port4:

                    switch (secondPort)
                    {
                        case MixerPortSelection.Port1:

                            retVal = TransmissionPort.Port14;
                            break;
                        case MixerPortSelection.Port2:

                            retVal = TransmissionPort.Port24;
                            break;
                        case MixerPortSelection.Port3:

                            retVal = TransmissionPort.Port34;
                            break;
                        default:
                            retVal = TransmissionPort.Port14;
                            break;
                    }


                    break;
            }


            return retVal;
        }

        /// <summary>
        /// Checks if can enable conversion cal.
        /// </summary>
        /// <param name="rfSignal">The rf signal.</param>
        /// <param name="ifSignal">The if signal.</param>
        /// <param name="calPort">The cal port.</param>
        public static bool CheckIfCanEnableConversionCal(IMixerSignalSetup rfSignal, IMixerSignalSetup ifSignal,
            ref TransmissionPort calPort)
        {
            // A conversion cal is only possible when both RF and IF sit on ordinary ports 1 to 4.
            bool retVal = false;
            // Counts how many of the two signals sit on ordinary ports, and only a count of two
            // sets calPort, so on false the caller's calPort stays unchanged. Example: RF on Port3
            // and IF on Port1 give true with Port13, while RF on Source1 gives false.
            int conditionHitCounter = 0;



            if (IsOrdinaryPort(rfSignal.Port) == true)
            {
                conditionHitCounter += 1;
            }

            if (IsOrdinaryPort(ifSignal.Port) == true)
            {
                conditionHitCounter += 1;
            }

            if (conditionHitCounter == 2)
            {
                calPort = GetTransmissionPortFromTwoMixerPortSelection(rfSignal.Port, ifSignal.Port);

                retVal = true;
            }

            return retVal;
        }

        /// <summary>
        /// Checks if can enable conversion cal.
        /// </summary>
        /// <param name="rfSignal">The rf signal.</param>
        /// <param name="loSignal">The lo signal.</param>
        /// <param name="ifSignal">The if signal.</param>
        /// <param name="enableUpConverter">if set to <c>true</c> [enable up converter].</param>
        /// <param name="calDirection">The cal direction.</param>
        /// <param name="calPort">The cal port.</param>
        public static bool CheckIfCanEnableConversionCal(IMixerSignalSetup rfSignal,
            IMixerSignalSetup loSignal,
            IMixerSignalSetup ifSignal,
            bool enableUpConverter,
            ref MixerConversionCalDirection calDirection,
            ref TransmissionPort calPort)
        {
            IMixerSignalSetup input1 = null;
            IMixerSignalSetup input2 = null;

            bool retVal = false;

            // For an up-converter, IF is the input and RF the output; otherwise the roles swap.
            // The cases below are written for the input/output pair.
            if (enableUpConverter == true)
            {
                input1 = ifSignal;
                input2 = rfSignal;
            }
            else
            {
                input1 = rfSignal;
                input2 = ifSignal;
            }

            // Without the external test set, only ports 1 and 2 can take a conversion cal, and the
            // calPort is always Port12. The direction depends on which source drives the LO.
            if (SystemControl.Instance.Configuration.IsExternalPortsTestSetOn == false)
            {
                // A null input leaves the result false with both ref outputs untouched. loSignal
                // is read in every matched branch, so it must be non-null whenever the input ports
                // match a case.
                if (input1 != null && input2 != null)
                {
                    // Example: a down-converter with RF on Port1, IF on Port2 and the LO on
                    // Source2 makes input1 Port1 and input2 Port2, giving MixerConv_Forward on
                    // Port12. The same ports with the LO on Source1 give MixerConv_Reverse. Any
                    // other LO selection, such as Port3, leaves the result false.
                    if (input1.Port == MixerPortSelection.Port1)
                    {
                        if (input2.Port == MixerPortSelection.ExternalSource ||
                        input2.Port == MixerPortSelection.ExternalSource2)
                        {
                            // With an external source on the output, the cal is allowed only when
                            // the LO does not use the same internal source as port 1.
                            if (loSignal.Port != MixerPortSelection.Source1)
                            {
                                retVal = true;
                                calDirection = MixerConversionCalDirection.MixerConv_Forward;
                                calPort = TransmissionPort.Port12;
                            }

                        }
                        else if (input2.Port == MixerPortSelection.Port2)
                        {
                            // An LO on Source1, which shares port 1's source, makes the cal
                            // reverse. An LO on Source2 or an external source makes it forward.
                            if (loSignal.Port == MixerPortSelection.Source1)
                            {
                                retVal = true;
                                calDirection = MixerConversionCalDirection.MixerConv_Reverse;
                                calPort = TransmissionPort.Port12;
                            }
                            else if (loSignal.Port == MixerPortSelection.Source2)
                            {
                                retVal = true;
                                calDirection = MixerConversionCalDirection.MixerConv_Forward;
                                calPort = TransmissionPort.Port12;
                            }
                            else if (loSignal.Port == MixerPortSelection.None || isExternalSrcPort(loSignal.Port))
                            {
                                retVal = true;
                                calDirection = MixerConversionCalDirection.MixerConv_Forward;
                                calPort = TransmissionPort.Port12;
                            }

                        }
                    }
                    else if (input1.Port == MixerPortSelection.Port2)
                    {
                        // Mirrors the port-1 case with input1 on port 2. With an external source
                        // on the output, the LO must avoid Source2, which
                        // GetPortNumberAssociatedWithMixerPort maps to port 2 when dual source is
                        // available and the test set is off.
                        if (input2.Port == MixerPortSelection.ExternalSource ||
                       input2.Port == MixerPortSelection.ExternalSource2)
                        {
                            if (loSignal.Port != MixerPortSelection.Source2)
                            {
                                retVal = true;
                                calDirection = MixerConversionCalDirection.MixerConv_Forward;
                                calPort = TransmissionPort.Port12;
                            }

                        }
                        else if (input2.Port == MixerPortSelection.Port1)
                        {
                            // With input1 on port 2 and input2 on port 1, the directions flip
                            // compared with the port-1 case. An LO on Source2 gives reverse, an LO
                            // on Source1 gives forward, and None or an external LO gives reverse.
                            if (loSignal.Port == MixerPortSelection.Source2)
                            {
                                retVal = true;
                                calDirection = MixerConversionCalDirection.MixerConv_Reverse;
                                calPort = TransmissionPort.Port12;
                            }
                            else if (loSignal.Port == MixerPortSelection.Source1)
                            {
                                retVal = true;
                                calDirection = MixerConversionCalDirection.MixerConv_Forward;
                                calPort = TransmissionPort.Port12;
                            }
                            else if (loSignal.Port == MixerPortSelection.None || isExternalSrcPort(loSignal.Port))
                            {
                                retVal = true;
                                calDirection = MixerConversionCalDirection.MixerConv_Reverse;
                                calPort = TransmissionPort.Port12;
                            }

                        }
                    }
                }
            }
            else
            {
                // On the external-ports test set, the port pairs 1-2 and 3-4 can both take a
                // conversion cal. Mixed pairs, such as input1 on Port1 with input2 on Port3, match
                // no case and return false.
                if (input1 != null && input2 != null)
                {
                    if (input1.Port == MixerPortSelection.Port1)
                    {
                        if (input2.Port == MixerPortSelection.ExternalSource ||
                        input2.Port == MixerPortSelection.ExternalSource2)
                        {
                            // On the test set, port 1 and port 2 and their aliases (Source1,
                            // Port5) belong to source 1, so the LO must not use any of them.
                            if (loSignal.Port != MixerPortSelection.Source1 &&
                                loSignal.Port != MixerPortSelection.Port5 &&
                                loSignal.Port != MixerPortSelection.Port2)
                            {
                                retVal = true;
                                calDirection = MixerConversionCalDirection.MixerConv_Forward;
                                calPort = TransmissionPort.Port12;
                            }

                        }
                        else if (input2.Port == MixerPortSelection.Port2)
                        {
                            // The LO may use any source-2 selection (Source2, Port6, Port3,
                            // Port4), None, or an external source, and both permitted groups give
                            // a forward cal on Port12. An LO on a source-1 selection returns
                            // false.
                            if (loSignal.Port == MixerPortSelection.Source2 ||
                                loSignal.Port == MixerPortSelection.Port6 ||
                                loSignal.Port == MixerPortSelection.Port3 ||
                                loSignal.Port == MixerPortSelection.Port4)
                            {
                                retVal = true;
                                calDirection = MixerConversionCalDirection.MixerConv_Forward;
                                calPort = TransmissionPort.Port12;
                            }
                            else if (loSignal.Port == MixerPortSelection.None || isExternalSrcPort(loSignal.Port))
                            {
                                retVal = true;
                                calDirection = MixerConversionCalDirection.MixerConv_Forward;
                                calPort = TransmissionPort.Port12;
                            }

                        }
                    }
                    else if (input1.Port == MixerPortSelection.Port2)
                    {
                        // With input1 on port 2 and an external output, the LO must avoid source
                        // 1's selections. Port1 is excluded here, where the port-1 case excluded
                        // Port2.
                        if (input2.Port == MixerPortSelection.ExternalSource ||
                       input2.Port == MixerPortSelection.ExternalSource2)
                        {
                            if (loSignal.Port != MixerPortSelection.Source1 &&
                                loSignal.Port != MixerPortSelection.Port5 &&
                                loSignal.Port != MixerPortSelection.Port1)
                            {
                                retVal = true;
                                calDirection = MixerConversionCalDirection.MixerConv_Forward;
                                calPort = TransmissionPort.Port12;
                            }



                        }
                        else if (input2.Port == MixerPortSelection.Port1)
                        {
                            // Applies the same LO rule as the Port1-to-Port2 case, but every
                            // allowed LO gives a reverse cal on Port12.
                            if (loSignal.Port == MixerPortSelection.Source2 ||
                                loSignal.Port == MixerPortSelection.Port6 ||
                                loSignal.Port == MixerPortSelection.Port3 ||
                                loSignal.Port == MixerPortSelection.Port4)
                            {
                                retVal = true;
                                calDirection = MixerConversionCalDirection.MixerConv_Reverse;
                                calPort = TransmissionPort.Port12;
                            }
                            else if (loSignal.Port == MixerPortSelection.None || isExternalSrcPort(loSignal.Port))
                            {
                                retVal = true;
                                calDirection = MixerConversionCalDirection.MixerConv_Reverse;
                                calPort = TransmissionPort.Port12;
                            }

                        }
                    }
                    else if (input1.Port == MixerPortSelection.Port3)
                    {
                        // Ports 3 and 4 pair only on the test set, and only with each other, so an
                        // external-source output on these ports matches no case and returns false.
                        // The LO must sit on a source-1 selection or be None or external,
                        // mirroring the 1-2 cases.
                        if (input2.Port == MixerPortSelection.Port4)
                        {
                            if (loSignal.Port == MixerPortSelection.Source1 ||
                                loSignal.Port == MixerPortSelection.Port5 ||
                                loSignal.Port == MixerPortSelection.Port1 ||
                                loSignal.Port == MixerPortSelection.Port2)
                            {
                                retVal = true;
                                calDirection = MixerConversionCalDirection.MixerConv_Forward;
                                calPort = TransmissionPort.Port34;
                            }
                            else if (loSignal.Port == MixerPortSelection.None || isExternalSrcPort(loSignal.Port))
                            {
                                retVal = true;
                                calDirection = MixerConversionCalDirection.MixerConv_Forward;
                                calPort = TransmissionPort.Port34;
                            }
                        }

                    }
                    else if (input1.Port == MixerPortSelection.Port4)
                    {
                        // Input1 on Port4 with input2 on Port3 uses the same LO rule but gives a
                        // reverse cal on Port34.
                        if (input2.Port == MixerPortSelection.Port3)
                        {
                            if (loSignal.Port == MixerPortSelection.Source1 ||
                                loSignal.Port == MixerPortSelection.Port5 ||
                                loSignal.Port == MixerPortSelection.Port1 ||
                                loSignal.Port == MixerPortSelection.Port2)
                            {
                                retVal = true;
                                calDirection = MixerConversionCalDirection.MixerConv_Reverse;
                                calPort = TransmissionPort.Port34;
                            }
                            else if (loSignal.Port == MixerPortSelection.None || isExternalSrcPort(loSignal.Port))
                            {
                                retVal = true;
                                calDirection = MixerConversionCalDirection.MixerConv_Reverse;
                                calPort = TransmissionPort.Port34;
                            }

                        }

                    }
                }

            }

            // Returns false when no case matched, and calDirection and calPort then keep the
            // caller's values.
            return retVal;
        }


        /// <summary>
        /// Checks if can enable enhanced match cal.
        /// </summary>
        /// <param name="rfSignal">The rf signal.</param>
        /// <param name="loSignal">The lo signal.</param>
        /// <param name="ifSignal">The if signal.</param>
        /// <param name="enableUpConverter">if set to <c>true</c> [enable up converter].</param>
        /// <param name="dualSourceConfig">if set to <c>true</c> [dual source config].</param>
        public static bool CheckIfCanEnableEnhancedMatchCal(IMixerSignalSetup rfSignal, IMixerSignalSetup loSignal,
                                                    IMixerSignalSetup ifSignal, bool enableUpConverter,
                                                    bool dualSourceConfig)
        {
            IMixerSignalSetup outputSignal=null;
            bool retVal = true;

            if (dualSourceConfig == true)
            {
                retVal = true;

                // In a dual-source setup, an LO on any source-1 or source-2 port disables enhanced
                // match, and so does an output that has no physical port. Outside dual-source
                // config this always returns true.
                if (loSignal != null)
                {
                    if (loSignal.Port == MixerPortSelection.Port1 ||
                         loSignal.Port == MixerPortSelection.Source1 ||
                         loSignal.Port == MixerPortSelection.Port2 ||
                         loSignal.Port == MixerPortSelection.Source2 ||
                         loSignal.Port == MixerPortSelection.Port5)
                    {
                        retVal = false;
                    }
                }

                // The output is RF for an up-converter and IF otherwise, the same role swap that
                // the conversion-cal check uses.
                if (enableUpConverter == true)
                {
                    outputSignal = rfSignal;
                }
                else
                {
                    outputSignal = ifSignal;
                }

                // Only a null output, None and the two ExternalSource aliases disqualify the
                // output. ExternalSrc0 to ExternalSrc3 are not in this list, so an output on one
                // of them leaves the result true. Example: a down-converter with the LO on Port3
                // and IF on Port4 returns true.
                if (outputSignal == null || outputSignal.Port == MixerPortSelection.ExternalSource ||
                    outputSignal.Port == MixerPortSelection.ExternalSource2 ||
                    outputSignal.Port == MixerPortSelection.None)
                {
                    retVal = false;
                }
            }


            return retVal;
        }

        /// <summary>
        /// Gets the appropriate cw mode.
        /// </summary>
        /// <param name="signal">The signal.</param>
        /// <param name="type">The type.</param>
        public static bool GetAppropriateCwMode(IMixerSignalSetup signal, SweepTypeEnum type)
        {
            // Decides whether the signal runs at a fixed frequency. A signal in MixerSweep mode,
            // or in auto mode resolving to anything other than CW, returns false unless the sweep
            // type is the Src1_IF power sweep.
            bool retVal = false;

            // The Src1_IF power sweep always holds frequency fixed, whatever the signal's own
            // mode.
            if (type == SweepTypeEnum.ModBB_PowerSweep_Src1_IF)
            {
                retVal = true;
            }
            else if (signal.MixerMode == MixerMode.MixerCw)
            {
                retVal = true;
            }
            else if (signal.MixerMode == MixerMode.MixerAuto && signal.AutoMixerMode == MixerMode.MixerCw)
            {
                retVal = true;
            }

            return retVal;
        }

        /// <summary>
        /// Same test as the sweep-type overload but without the power-sweep override. The
        /// DUT-signal selectors below use it to tell swept signals from fixed ones.
        /// </summary>
        public static bool GetAppropriateCwMode(IMixerSignalSetup signal)
        {
            bool retVal = false;

            if (signal.MixerMode == MixerMode.MixerCw)
            {
                retVal = true;
            }
            else if (signal.MixerMode == MixerMode.MixerAuto && signal.AutoMixerMode == MixerMode.MixerCw)
            {
                retVal = true;
            }

            return retVal;
        }

        /// <summary>
        /// Clones the mixer signal.
        /// </summary>
        /// <param name="signal">The signal.</param>
        /// <param name="clone">The clone.</param>
        public static bool CloneMixerSignal(IMixerSignalSetup signal, IMixerSignalSetup clone)
        {
            ((MixerSignal)signal).InitializeFromClone(clone);
            // Data flows from the second argument into the first, because signal is initialized
            // from clone. The result is always true, and failures, including InvalidCastException
            // when signal is not a MixerSignal, leave as exceptions.
            return true;
        }

        /// <summary>
        /// Gets the appropriate mixer measurement mask.
        /// </summary>
        /// <param name="type">The type.</param>
        public static MixerMeasurementMask GetAppropriateMixerMeasurementMask(MixerMeasurementEnum type)
        {
            // Maps each measurement to the mask of the matching name. Any measurement not listed
            // falls back to the A1fRFLo mask that retVal starts with.
            MixerMeasurementMask retVal = MixerMeasurementMask.MixerMeasurementMask_A1fRFLo;

            switch (type)
            {
                case MixerMeasurementEnum.MixerMeasurement_Phase:
                    retVal = MixerMeasurementMask.MixerMeasurementMask_Phase;
                    break;
                case MixerMeasurementEnum.MixerMeasurement_Ratio_B2fRFLo_A2fLo:
                    retVal = MixerMeasurementMask.MixerMeasurementMask_Ratio_B2fRFLo_A2fLo;
                    break;
                case MixerMeasurementEnum.MixerMeasurement_Ratio_B2fIfRf_B1fRF:
                    retVal = MixerMeasurementMask.MixerMeasurementMask_Ratio_B2fIfRf_B1fRF;
                    break;
                case MixerMeasurementEnum.MixerMeasurement_A2B1fRF_A2USBfLo_A2LSBfLo:
                    retVal = MixerMeasurementMask.MixerMeasurementMask_A2B1fRF_A2USBfLo_A2LSBfLo;
                    break;
                case MixerMeasurementEnum.MixerMeasurement_A1fRFLo:
                    retVal = MixerMeasurementMask.MixerMeasurementMask_A1fRFLo;
                    break;
                case MixerMeasurementEnum.MixerMeasurement_B2fRFLo:
                    retVal = MixerMeasurementMask.MixerMeasurementMask_B2fRFLo;
                    break;
                case MixerMeasurementEnum.MixerMeasurement_B2B1fRF_B2USBfLo_B2LSBfLo:
                    retVal = MixerMeasurementMask.MixerMeasurementMask_B2B1fRF_B2USBfLo_B2LSBfLo;
                    break;
                case MixerMeasurementEnum.MixerMeasurement_A2fLo:
                    retVal = MixerMeasurementMask.MixerMeasurementMask_A2fLo;
                    break;
                case MixerMeasurementEnum.MixerMeasurement_B2fIfLo:
                    retVal = MixerMeasurementMask.MixerMeasurementMask_B2fIfLo;
                    break;
                case MixerMeasurementEnum.MixerMeasurement_A1fIfRfLo:
                    retVal = MixerMeasurementMask.MixerMeasurementMask_A1fIfRfLo;
                    break;
                case MixerMeasurementEnum.MixerMeasurement_Ratio_A1fRFLo_A2fLo:
                    retVal = MixerMeasurementMask.MixerMeasurementMask_Ratio_A1fRFLo_A2fLo;
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// GCDs the specified in1.
        /// </summary>
        /// <param name="in1">The in1.</param>
        /// <param name="in2">The in2.</param>
        public static int GCD(int in1, int in2)
        {
            // Negative inputs are made positive first, so the result is never negative. Example:
            // GCD(12, -18) turns -18 into 18, swaps to 18 and 12, keeps 6 after 18 % 12, swaps to
            // 12 and 6, and returns 6 once 12 % 6 is 0.
            if (in1 < 0)
            {
                in1 = -in1;
            }


            if (in2 < 0)
            {
                in2 = -in2;
            }

            // Euclid's algorithm on the absolute values, with the larger value kept in in1. If in2
            // is 0 on the first pass, the modulo throws DivideByZeroException.
            do
            {
                // The swap keeps the larger value as the dividend so each modulo step shrinks the
                // pair. The last nonzero divisor left in in2 is the result.
                if (in1 < in2)
                {
                    int tmp = in1;
                    in1 = in2;
                    in2 = tmp;
                }
                in1 %= in2;
            }
            while (in1 != 0);
            return in2;
        }

        /// <summary>
        /// Reduces the fraction.
        /// </summary>
        /// <param name="numer">The numer.</param>
        /// <param name="denom">The denom.</param>
        public static void ReduceFraction(ref int numer, ref int denom)
        {
            // Exceptions are swallowed here, for example division by zero when both inputs are 0.
            // The refs then keep whatever values had already been written.
            try
            {
                // A zero numerator forces the denominator to 1, so the GCD is the denominator and
                // 0/x reduces to 0/1.
                if (numer == 0)
                {
                    denom = 1;
                }

                // Example: 6/-8 gives a GCD of 2, so the fraction becomes 3/-4 and then -3/4 after
                // the sign step below.
                int gcd = MixerHelperFunctions.GCD(numer, denom);

                numer = numer / gcd;
                denom = denom / gcd;

                // Keeps any sign on the numerator so the denominator always comes out positive.
                // Example: 3/-6 becomes -1/2.
                if (denom < 0)
                {
                    numer = (numer * -1);
                    denom = (denom * -1);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Gets the fractional digits.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="numer">The numer.</param>
        /// <param name="denom">The denom.</param>
        public static void GetFractionalDigits(double value, ref int numer, ref int denom)
        {
            try
            {
                // Whole numbers skip the string scan and come back as value/1.
                if (value % 1 == 0)
                {
                    // Example: 3.0 gives 3/1 and -2.0 gives -2/1, because value % 1 is 0 for both.
                    numer = (int)value;
                    denom = 1;
                }
                else
                {
                    double _value = value;
                    int _denom = 1;

                    // The count of fractional digits comes from the text of the value, so it
                    // depends on how value.ToString formats it. The callers in this file pass
                    // values already rounded to nine decimals.
                    string strVal = value.ToString();
                    int pos = 0;

                    // Scans for the '.' in the text of the value. The whole method is inside a try
                    // block, so a string with no '.' (exponent form, or a culture with another
                    // separator) ends in the catch and leaves numer and denom unchanged.
                    for (pos = 0; strVal[pos] != '.'; pos++) ;

                    
                    // Example: "0.125" has its '.' at position 1 and a length of 5, so precision
                    // is 3 and the loop below multiplies value and denominator by 10 three times.
                    int precision = strVal.Length - pos - 1;
                 

                    // Shifts the decimal point once per fractional digit found in the string. It
                    // stops early if either the value or the denominator would reach int.MaxValue,
                    // so the int cast below cannot overflow. Example: 0.25 becomes 25/100, which
                    // reduces to 1/4.
                    while (Math.Abs(_value * 10) < int.MaxValue && (_denom * 10 < int.MaxValue) && precision > 0)
                    {
                        _value = _value * 10;
                        _denom = _denom * 10;
                        precision--;
                    }

                    // Rounding before the int cast absorbs floating-point residue from the
                    // repeated multiplications. If the loop stopped early on the int limits, the
                    // digits not yet shifted are rounded away here and the fraction is
                    // approximate.
                    int _numer = (int)Math.Round(_value);
                    MixerHelperFunctions.ReduceFraction(ref _numer, ref _denom);

                    // The refs are written only after the reduction, so an exception anywhere
                    // above leaves the caller's numer and denom as they were.
                    numer = _numer;
                    denom = _denom;
                }
            }

            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Example: (75, 100) recurses through (100, 75), (75, 25) and (25, 0), returning 25. The
        /// decimal GetFractionalDigits uses this form to reduce its digit fraction.
        /// </summary>
        public static int GreatestcommonDivisor(int valA, int valB)
        {
            // Recursive Euclid's algorithm. It returns valA when valB reaches 0 and keeps the sign
            // of the inputs.
            if (valB == 0)
                return valA;
            else
                return GreatestcommonDivisor(valB, valA % valB);
        }

        public static void GetFractionalDigits(decimal value, ref int numer, ref int denom)
        {
            // Math.Truncate rounds toward zero, so a negative value leaves a negative fractional
            // part and takes the else branch below.
            Decimal intPart = Math.Truncate(value);
            Decimal fracPart = value - intPart;

            denom = 0;
            numer = 1;

            // Only a positive fractional part takes this branch. Example: 2.75 gives a fraction of
            // 0.75, so str is "75", denom is 100 and numer is 75, which reduce to 3/4. The integer
            // part is not folded into the result.
            if(fracPart > new Decimal(0.0))
            {
               // Removes the leading "0." from the text of the fraction to keep only its digits.
               string str = fracPart.ToString().Remove(0, 2);
               // The denominator is 10 raised to the number of fractional digits. Example: the
               // digits "125" give 1000, so 125/1000 reduces to 1/8.
               denom = (int) Math.Pow(10, (double)(uint)str.Length);           
               // TryParse sets numer to 0 when the digits cannot be parsed into an int. The
               // reduction then gives 0/1, because GreatestcommonDivisor(0, denom) returns denom.
               Int32.TryParse(str,out numer);
               int gDiv = GreatestcommonDivisor(numer, denom);
               denom =  denom / gDiv;
               numer =  numer / gDiv;

            }
            else
            {
                // For a value with no fractional part, the outputs are inverted: the value goes
                // into denom and numer is 1.
                denom = Convert.ToInt32(value);
                numer = 1;
            }
            return;
        }
        #endregion

        #region "General Functions"
        /// <summary>
        /// Determines whether [is valid mixer cal port] [the specified p].
        /// </summary>
        /// <param name="p">The p.</param>
        /// <returns>
        /// 	<c>true</c> if [is valid mixer cal port] [the specified p]; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsValidMixerCalPort(MixerPortSelection p)
        {
            // Rejects None, the four ExternalSrc selections and the two ExternalSource aliases.
            // Every other selection counts as a valid cal port, including Source1, Source2, Port5
            // and Port6.
            bool retVal = true;

            if (p == MixerPortSelection.None || isExternalSrcPort(p) || p == MixerPortSelection.ExternalSource ||
                p == MixerPortSelection.ExternalSource2 )
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Gets the port number associated with mixer port.
        /// </summary>
        /// <param name="p">The p.</param>
        public static PortNumberEnum GetPortNumberAssociatedWithMixerPort(MixerPortSelection p)
        {
            // Translates a mixer selection into the physical port whose attenuator and power
            // entries the power getters use. None_portnumberenum means there is no physical port
            // to look up.
            PortNumberEnum retVal = PortNumberEnum.PortNumberOne_portnumberenum;

            switch (p)
            {
                case MixerPortSelection.Port1:
                    retVal = PortNumberEnum.PortNumberOne_portnumberenum;
                    break;
                case MixerPortSelection.Port2:
                    retVal = PortNumberEnum.PortNumberTwo_portnumberenum;
                    break;
                case MixerPortSelection.Port3:
                    retVal = PortNumberEnum.PortNumberThree_portnumberenum;
                    break;
                case MixerPortSelection.Port4:
                    retVal = PortNumberEnum.PortNumberFour_portnumberenum;
                    break;
                case MixerPortSelection.Source1:
                case MixerPortSelection.ExternalSource:
                    retVal = PortNumberEnum.None_portnumberenum;
                    // Source1 and ExternalSource map to a physical port only when dual source is
                    // available. Otherwise they return None, so callers skip the attenuator and
                    // power-collection lookups.
                    if (DualSourceAvailable() == true)
                    {
                        retVal = PortNumberEnum.PortNumberOne_portnumberenum;
                    }
                    break;
                case MixerPortSelection.Source2:
                case MixerPortSelection.ExternalSource2:
                    retVal = PortNumberEnum.None_portnumberenum;
                    if (DualSourceAvailable() == true)
                    {
                        // With the external-ports test set on, source 2 drives port 3; without it,
                        // source 2 drives port 2.
                        if (SystemControl.Instance.Configuration.IsExternalPortsTestSetOn == true)
                        {
                            retVal = PortNumberEnum.PortNumberThree_portnumberenum;
                        }
                        else
                        {
                            retVal = PortNumberEnum.PortNumberTwo_portnumberenum;
                        }
                    }
                    break;
                // Port5 and Port6 are aliases that share port 2 and port 4.
                case MixerPortSelection.Port5:
                    retVal = PortNumberEnum.PortNumberTwo_portnumberenum;
                    break;
                case MixerPortSelection.Port6:
                    retVal = PortNumberEnum.PortNumberFour_portnumberenum;
                    break;
                // None, ExternalSrc0 to ExternalSrc3 and any selection not named above reach this
                // default and map to None.
                default:
                    retVal = PortNumberEnum.None_portnumberenum;
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Gets the ext SRC associate with mixer port.
        /// </summary>
        /// <param name="extSrcSel">Source SRC SEL.</param>
        public static ExtSrcEnum GetExtSrcAssociateWithMixerPort(MixerPortSelection extSrcSel)
        {
            // A non-external selection also returns Ext_0, so the result alone cannot tell
            // ExternalSrc0 apart from other selections. GetMaxPointsAvailable keeps its own
            // mapping behind an isExternalSrcPort check.
            ExtSrcEnum retVal = ExtSrcEnum.Ext_0;

            switch (extSrcSel)
            {
                case MixerPortSelection.ExternalSrc0:
                    retVal = ExtSrcEnum.Ext_0;
                    break;
                case MixerPortSelection.ExternalSrc1:
                    retVal = ExtSrcEnum.Ext_1;
                    break;
                case MixerPortSelection.ExternalSrc2:
                    retVal = ExtSrcEnum.Ext_2;
                    break;
                case MixerPortSelection.ExternalSrc3:
                    retVal = ExtSrcEnum.Ext_3;
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// Determines whether [is external SRC port] [the specified p].
        /// </summary>
        /// <param name="p">The p.</param>
        /// <returns>
        /// 	<c>true</c> if [is external SRC port] [the specified p]; otherwise, <c>false</c>.
        /// </returns>
        public static bool isExternalSrcPort(MixerPortSelection p)
        {
            // Covers only ExternalSrc0 to ExternalSrc3. ExternalSource and ExternalSource2 are
            // separate selections that return false, so several checks in this file test them
            // explicitly alongside this call.
            bool retVal = false;

            switch (p)
            {
                case MixerPortSelection.ExternalSrc0:
                case MixerPortSelection.ExternalSrc1:
                case MixerPortSelection.ExternalSrc2:
                case MixerPortSelection.ExternalSrc3:
                    retVal = true;
                    break;
                default:
                    retVal = false;
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Sets the mixer setup from wizard chan helper.
        /// </summary>
        /// <param name="hlper">The HLPER.</param>
        /// <param name="mixer">The mixer.</param>
        public static void SetMixerSetupFromWizardChanHelper(IIWizardChanHelper hlper, IMixer mixer)
        {
            ((Mixer)mixer).AllowConversionGainCal = hlper.CanEnabledMixerConversion;
            // The scalar settings are copied before the signals, and the sweep type and cal
            // settings come last. The mixer must be the concrete Mixer class and its signals
            // MixerSignal objects, or a cast throws partway through.
            mixer.ConversionSel = hlper.ConversionSelected;
            mixer.DataPoints = hlper.NumPoints;
            mixer.DisplayXAxis = hlper.XAxisDisplay;
            mixer.DutChosen = hlper.DutChosen;
            mixer.EnableModularBB = hlper.EnableModularBB;
            mixer.EnableUpConverter = hlper.EnableUpConverter;

            // The signal setups are copied from the wizard configuration named by the helper. An
            // unknown name fails in that lookup before any signal is changed, but the fields set
            // above keep their new values.
            IMixerWizardConfigurationSetup setup = SystemControl.Instance.MixerController.DefineMixerWizard.ConfigurationSelected[hlper.ConfigNameAssociated];

            ((MixerSignal)mixer.RFSignal).InitializeFromClone(setup.RFSignal);
            ((MixerSignal)mixer.IFSignal).InitializeFromClone(setup.IFSignal);
            ((MixerSignal)mixer.LOSignal).InitializeFromClone(setup.LOSignal);

            mixer.SweepType = hlper.SweepType;

            ((Mixer)mixer).ConversionCalAvail = hlper.ConversionCalSel;
            ((Mixer)mixer).CalPort = hlper.CalPort;
        }


        /// <summary>
        /// Gets the freq needed per signal.
        /// </summary>
        /// <param name="signal">The signal.</param>
        /// <param name="start">The start.</param>
        /// <param name="stop">The stop.</param>
        /// <param name="auto">if set to <c>true</c> [auto].</param>
        public static void GetFreqNeededPerSignal(IMixerSignalSetup signal, ref double start, ref double stop, ref bool auto, ref bool startGreaterThanStop)
        {
            // auto is cleared first, so a None-port signal reports false. startGreaterThanStop is
            // written on every path. Example: a sweep from 3 GHz down to 1 GHz gives start 3 GHz,
            // stop 1 GHz and a true flag.
            auto = false;

            if (signal.Port == MixerPortSelection.None)
            {
                start = 0;
                stop = 0;
            }
            else
            {
                if (signal.MixerMode == MixerMode.MixerCw)
                {
                    start = signal.CWFreq;
                    stop = signal.CWFreq;
                }
                else if (signal.MixerMode == MixerMode.MixerSweep)
                {
                    start = signal.StartFreq;
                    stop = signal.StopFreq;
                }
                else
                {
                    // Any mode other than CW or Sweep is treated as auto and resolved through
                    // AutoMixerMode, where anything but CW selects the start and stop fields.
                    auto = true;
                    if (signal.AutoMixerMode == MixerMode.MixerCw)
                    {
                        start = signal.CWFreq;
                        stop = signal.CWFreq;
                    }
                    else
                    {
                        start = signal.StartFreq;
                        stop = signal.StopFreq;
                    }
                }

                // For an LO, the returned range is scaled by its harmonic multiplier/divisor. The
                // flag then compares the scaled values, and a None port gives 0..0, which is not
                // reversed.
                if (signal.Type == MixerSignals.LocalOscillatorIn)
                {
                    ApplyHarmonicLOParams((IMixerLOSignalSetup)signal, ref start, ref stop, true);
                }
            }

            if (start > stop)
            {
                startGreaterThanStop = true;
            }
            else
            {
                startGreaterThanStop = false;
            }
        }

        /// <summary>
        /// Selects start and stop the same way as the five-argument overload, but without the LO
        /// harmonic scaling and without reporting auto mode or direction.
        /// </summary>
        public static void GetFreqNeededPerSignal(IMixerSignalSetup signal, ref double start, ref double stop)
        {
            if (signal.Port == MixerPortSelection.None)
            {
                start = 0;
                stop = 0;
            } else if (signal.MixerMode == MixerMode.MixerCw)
            {
                start = signal.CWFreq;
                stop = signal.CWFreq;
            }
            else if (signal.MixerMode == MixerMode.MixerSweep)
            {
                start = signal.StartFreq;
                stop = signal.StopFreq;
            }
            else
            {
                if (signal.AutoMixerMode == MixerMode.MixerCw)
                {
                    start = signal.CWFreq;
                    stop = signal.CWFreq;
                }
                else
                {
                    start = signal.StartFreq;
                    stop = signal.StopFreq;
                }
            }
        }

        /// <summary>
        /// Validates if dut decreasing is valid.
        /// </summary>
        /// <param name="input1">The input1.</param>
        /// <param name="input1DecreasingFreq">if set to <c>true</c> [input1 decreasing freq].</param>
        /// <param name="input2">The input2.</param>
        /// <param name="input2DecreasingFreq">if set to <c>true</c> [input2 decreasing freq].</param>
        public static bool ValidateIfDutDecreasingIsValid(IMixerSignalSetup input1, bool input1DecreasingFreq, IMixerSignalSetup input2, bool input2DecreasingFreq)
        {
            // Example: input 1 sweeping down from 3 GHz to 1 GHz with input 2 in CW returns false.
            // The same input 1 with input 2 also sweeping returns true.
            bool retVal = true;

            // A decreasing sweep on one input cannot be paired with a CW or auto-CW other input.
            // When input 1 is decreasing, input 2's decreasing state is not examined.
            if (input1DecreasingFreq == true)
            {
                if (input2.MixerMode == MixerMode.MixerCw ||
                    (input2.MixerMode == MixerMode.MixerAuto && input2.AutoMixerMode == MixerMode.MixerCw))
                {
                    retVal = false;
                }
            }
            else if (input2DecreasingFreq == true)
            {
                if (input1.MixerMode == MixerMode.MixerCw ||
                    (input1.MixerMode == MixerMode.MixerAuto && input1.AutoMixerMode == MixerMode.MixerCw))
                {
                    retVal = false;
                }
            }

            return retVal;
        }



        /// <summary>
        /// True when either input has no port. The three-argument overload below checks the output
        /// as well.
        /// </summary>
        public static bool IsAnyInputNone(MixerPortSelection input1, MixerPortSelection input2)
        {
            bool retVal = false;

            if (input1 == MixerPortSelection.None || input2==MixerPortSelection.None)
            {
                retVal = true;
            }

            return retVal;
        }
        public static bool IsAnyInputNone(MixerPortSelection input1, MixerPortSelection input2,MixerPortSelection output)
        {
            bool retVal = false;

            if (input1 == MixerPortSelection.None || input2 == MixerPortSelection.None || output==MixerPortSelection.None)
            {
                retVal = true;
            }

            return retVal;
        }

        /// <summary>
        /// Counts auto-mode signals among those that have a port, so a None-port signal left in
        /// auto does not count. Two or three auto signals make the result false, and zero or one
        /// keeps it true.
        /// </summary>
        public static bool ValidateOneAuto(IMixerSignalSetup RFSignal, IMixerSignalSetup IFSignal,IMixerSignalSetup LOSignal)
        {
            bool retVal = true;
            int count = 0;
            if ( RFSignal.Port != MixerPortSelection.None && RFSignal.MixerMode == MixerMode.MixerAuto)
            {
                count++;
            }

            if (LOSignal.Port != MixerPortSelection.None && LOSignal.MixerMode == MixerMode.MixerAuto)
            {
                count++;
            }

            if (IFSignal.Port != MixerPortSelection.None && IFSignal.MixerMode == MixerMode.MixerAuto)
            {
                count++;
            }

            if (count > 1)
            {
                retVal = false;
            }

            return retVal;
        }

        public static bool ValidateMaxAutoReached(IMixerSignalSetup RFSignal, IMixerSignalSetup IFSignal, IMixerSignalSetup LOSignal,bool upConverter)
        {
            bool retVal = false;
            int count = 0;
            // By default RF and LO are the inputs and IF is the output. An up-converter swaps RF
            // and IF, and the LO always stays input2.
            IMixerSignalSetup input1 = RFSignal;
            IMixerSignalSetup input2 = LOSignal;
            IMixerSignalSetup output = IFSignal;
            if (upConverter == true)
            {
                input1 = IFSignal;
                output = RFSignal;
            }

            int maxCountAllowed = 0;
            // Auto mode is allowed on one signal only when both inputs have ports; otherwise no
            // signal may be auto. The method returns true when that limit is exceeded.
            if (input1.Port != MixerPortSelection.None && input2.Port != MixerPortSelection.None)
            {
                maxCountAllowed = 1;
            }

            if (input1.Port != MixerPortSelection.None && input1.MixerMode == MixerMode.MixerAuto)
            {
                count++;
            }

            if (input2.Port != MixerPortSelection.None && input2.MixerMode == MixerMode.MixerAuto)
            {
                count++;
            }

            if (output.Port != MixerPortSelection.None && output.MixerMode == MixerMode.MixerAuto)
            {
                count++;
            }

            // Example: a down-converter with RF on None, LO and IF on ports and IF in auto allows
            // 0 auto signals, counts 1 and returns true. With RF also on a port, the limit becomes
            // 1 and the same setup returns false.
            if (count > maxCountAllowed)
            {
                retVal = true;
            }

            return retVal;
        }

        public static bool ValidateIfTwoFixedFreqAndOneSweep(IMixerSignalSetup RFSignal, IMixerSignalSetup IFSignal, IMixerSignalSetup LOSignal)
        {
            // Signals in auto mode or on None are counted in neither tally. Example: RF in CW, IF
            // in auto and the LO sweeping give one fixed and one swept signal, so the result is
            // false.
            bool retVal = false;
            int countFixed = 0;
            int countSweep = 0;

            if (RFSignal.Port != MixerPortSelection.None)
            {
                if (RFSignal.MixerMode == MixerMode.MixerCw)
                {
                    countFixed++;
                }
                else if (RFSignal.MixerMode == MixerMode.MixerSweep)
                {
                    countSweep++;
                }
            }
            if (IFSignal.Port != MixerPortSelection.None)
            {
                if (IFSignal.MixerMode == MixerMode.MixerCw)
                {
                    countFixed++;
                }
                else if (IFSignal.MixerMode == MixerMode.MixerSweep)
                {
                    countSweep++;
                }
            }
            if (LOSignal.Port != MixerPortSelection.None)
            {
                if (LOSignal.MixerMode == MixerMode.MixerCw)
                {
                    countFixed++;
                }
                else if (LOSignal.MixerMode == MixerMode.MixerSweep)
                {
                    countSweep++;
                }
            }


            // Returns true when exactly two signals are CW and one sweeps. ValidateSetup treats
            // true as a failure and reports TwoFixedAndOneSweepRequired.
            if (countFixed == 2 && countSweep == 1)
            {
                retVal = true;
            }

            return retVal;
        }

        private static bool CheckIfPortIsNone( MixerPortSelection port)
        {
            bool retVal = false;

            if (port == MixerPortSelection.None)
            {
                retVal = true;
            }

            return retVal;
        }

        public static bool ValidateAndGetAppropriateXAxisDisplay(ref XAxisDisplayEnum xAxisDisplay, IMixerSignalSetup IFSignal, IMixerSignalSetup RFSignal, IMixerSignalSetup LOSignal)
        {
            // The fallback order depends on the requested axis: IF tries LO then RF, RF tries LO
            // then IF, and LO tries RF then IF. Example: an IF request with IF and LO on None and
            // RF on a port switches to the RF axis and returns true. An axis whose own signal has
            // a port stays unchanged.
            bool retVal = true;

            // When the requested x-axis signal has no port, it switches to the first signal that
            // does. It returns false only when all three signals are None.
            if (xAxisDisplay == XAxisDisplayEnum.xAxis_IFMixerFreq &&
                CheckIfPortIsNone(IFSignal.Port) == true)
            {
                if (CheckIfPortIsNone(LOSignal.Port) == false)
                {
                    xAxisDisplay = XAxisDisplayEnum.xAxis_LOMixerFreq;
                    retVal = true;
                }
                else if (CheckIfPortIsNone(RFSignal.Port) == false)
                {
                    xAxisDisplay = XAxisDisplayEnum.xAxis_RFMixerFreq;
                    retVal = true;
                }
                else
                {
                    retVal = false;
                }
            }
            else if (xAxisDisplay == XAxisDisplayEnum.xAxis_RFMixerFreq &&
                CheckIfPortIsNone(RFSignal.Port) == true)
            {
                if (CheckIfPortIsNone(LOSignal.Port) == false)
                {
                    xAxisDisplay = XAxisDisplayEnum.xAxis_LOMixerFreq;
                    retVal = true;
                }
                else if (CheckIfPortIsNone(IFSignal.Port) == false)
                {
                    xAxisDisplay = XAxisDisplayEnum.xAxis_IFMixerFreq;
                    retVal = true;
                }
                else
                {
                    retVal = false;
                }
            }
            else if (xAxisDisplay == XAxisDisplayEnum.xAxis_LOMixerFreq &&
                CheckIfPortIsNone(LOSignal.Port) == true)
            {
                if (CheckIfPortIsNone(RFSignal.Port) == false)
                {
                    xAxisDisplay = XAxisDisplayEnum.xAxis_RFMixerFreq;
                    retVal = true;
                }
                else if (CheckIfPortIsNone(IFSignal.Port) == false)
                {
                    xAxisDisplay = XAxisDisplayEnum.xAxis_IFMixerFreq;
                    retVal = true;
                }
                else
                {
                    retVal = false;
                }
            }

            return retVal;
        }

        public static void SetupPowerItems(PortNumberEnum p, IIWizardPowerSetup pwrSetup, IPowerSweepPortPowerCollection pwrCol, bool enableModBB)
        {
            // In CW mode only the start power and single power are written, and the stop power
            // keeps its previous value. pwrCol[p] must be a PowerSweepPortPower for the casts in
            // both branches to succeed.
            if (pwrSetup.IsCwMode == true)
            {
                pwrCol[p].StartPower = pwrSetup.CwPower;
                pwrCol[p].IsSinglePowerOn = true;
                ((PowerSweepPortPower)pwrCol[p]).SetSinglePowerValue(pwrSetup.CwPower);

            }
            else
            {
                pwrCol[p].StartPower = pwrSetup.StartPower;
                pwrCol[p].StopPower = pwrSetup.StopPower;
                pwrCol[p].IsSinglePowerOn = false;

                // For a power sweep, the single power is the larger of start and stop, so a
                // descending sweep still uses its highest level.
                float usedPw = pwrSetup.StopPower;
                if (usedPw < pwrSetup.StartPower)
                {
                    usedPw = pwrSetup.StartPower;
                }

                ((PowerSweepPortPower)pwrCol[p]).SetSinglePowerValue(usedPw);
                ((PowerSweepPortPower)pwrCol[p]).InformClientOfSinglePowerChanged();

            }

            // Above-breakpoint values are written only when modular BB is enabled, after the base
            // values have been set.
            if (enableModBB == true)
            {
                SetupPowerItemsAboveCondorBreakPoint(p, pwrSetup, pwrCol);
            }
        }

        /// <summary>
        /// Works as the above-54G counterpart of the power-sweep SetupPowerItems and reads the
        /// CondorBreakPoint fields of the wizard setup. In CW mode the above-54G stop power is left
        /// as it was.
        /// </summary>
        public static void SetupPowerItemsAboveCondorBreakPoint(PortNumberEnum p, IIWizardPowerSetup pwrSetup, IPowerSweepPortPowerCollection pwrCol)
        {
            if (pwrSetup.IsCwMode == true)
            {
                pwrCol[p].StartPowerAbove54G = pwrSetup.CwPowerAboveCondorBreakPoint;
                ((PowerSweepPortPower)pwrCol[p]).SetSinglePowerValueAbove54G(pwrSetup.CwPowerAboveCondorBreakPoint);

            }
            else
            {
                pwrCol[p].StartPowerAbove54G = pwrSetup.StartPowerAboveCondorBreakPoint;
                pwrCol[p].StopPowerAbove54G = pwrSetup.StopPowerAboveCondorBreakPoint;


                // Example: an above-breakpoint start of -10 dBm and stop of -20 dBm set the single
                // above-54G value to -10 dBm.
                float usedPwr = pwrSetup.StopPowerAboveCondorBreakPoint;
                if (usedPwr < pwrSetup.StartPowerAboveCondorBreakPoint)
                {
                    usedPwr = pwrSetup.StartPowerAboveCondorBreakPoint;
                }

                ((PowerSweepPortPower)pwrCol[p]).SetSinglePowerValueAbove54G(usedPwr);
                ((PowerSweepPortPower)pwrCol[p]).InformClientOfSinglePowerChanged();

            }



        }


        /// <summary>
        /// Frequency-sweep form. Only CwPower is written, as the port's SourcePower, and the
        /// setup's start and stop powers are never read, even when IsCwMode is false.
        /// </summary>
        public static void SetupPowerItems(PortNumberEnum p, IIWizardPowerSetup pwrSetup, IPortPowerCollection pwrCol, bool enableModBB)
        {
            pwrCol[p].SourcePower = pwrSetup.CwPower;

            if (enableModBB == true)
            {
                SetupPowerItemsAboveCondorBreakPoint(p, pwrSetup, pwrCol);
            }
        }

        public static void SetupPowerItemsAboveCondorBreakPoint(PortNumberEnum p, IIWizardPowerSetup pwrSetup, IPortPowerCollection pwrCol)
        {
            pwrCol[p].SourcePowerAbove54G = pwrSetup.CwPowerAboveCondorBreakPoint;
        }

        public static bool GetAppropriatePowerMode(SweepTypeEnum sweepType, IMixerSignalSetup signal)
        {
            bool retVal = true;

            // Every sweep type except the Src1_IF power sweep counts as CW power. For that sweep,
            // it follows the signal's power mode, resolving auto through PowerAutoMixerMode.
            if (sweepType != SweepTypeEnum.ModBB_PowerSweep_Src1_IF)
            {
                retVal = true;
            }
            else if (signal.PowerMixerMode == MixerMode.MixerCw)
            {
                retVal = true;
            }
            else if (signal.PowerMixerMode == MixerMode.MixerAuto)
            {
                if (signal.PowerAutoMixerMode == MixerMode.MixerCw)
                {
                    retVal = true;
                }
                else
                {
                    retVal = false;
                }
            }
            else
            {
                // Reached during the Src1_IF power sweep when the power mode is MixerSweep or any
                // other mode that is neither CW nor auto.
                retVal = false;
            }

            return retVal;
        }

        public static int GetMaxPointsAvailable(IMixerSignalSetup LOSignal, IMixerSignalSetup RFSignal, IMixerSignalSetup IFSignal)
        {
            // Allows 25000 points with no external source. Otherwise the limit comes from the
            // first external source found, checked in the order LO, RF, IF.
            int retVal = 25000;
            bool hasExternalSrc = false;
            MixerPortSelection port = MixerPortSelection.ExternalSrc0;
            if (MixerHelperFunctions.isExternalSrcPort(LOSignal.Port) == true)
            {
                port = LOSignal.Port;
                hasExternalSrc = true;
            }
            else if (MixerHelperFunctions.isExternalSrcPort(RFSignal.Port) == true)
            {
                port = RFSignal.Port;
                hasExternalSrc = true;
            }
            else if (MixerHelperFunctions.isExternalSrcPort(IFSignal.Port) == true)
            {
                port = IFSignal.Port;
                hasExternalSrc = true;
            }

            if (hasExternalSrc == true)
            {
                ExtSrcEnum extSrc = ExtSrcEnum.Ext_0;

                // Uses the same mapping as GetExtSrcAssociateWithMixerPort. One case always
                // matches, because port leaves its default only after an isExternalSrcPort hit.
                switch (port)
                {
                    case MixerPortSelection.ExternalSrc0:
                        extSrc = ExtSrcEnum.Ext_0;
                        break;
                    case MixerPortSelection.ExternalSrc1:
                        extSrc = ExtSrcEnum.Ext_1;
                        break;
                    case MixerPortSelection.ExternalSrc2:
                        extSrc = ExtSrcEnum.Ext_2;
                        break;
                    case MixerPortSelection.ExternalSrc3:
                        extSrc = ExtSrcEnum.Ext_3;
                        break;
                }

                // Example: an LO on ExternalSrc2 and RF on ExternalSrc0 take the limit of Ext_2,
                // since the LO is checked first. ValidateSetup compares DataPoints against this
                // value.
                retVal = SystemControl.Instance.ExternalSrcs[extSrc].MaxPtsAllowForSrc;

            }

            return retVal;
        }

        public static XAxisDisplayEnum GetIdealDisplayXAxis(MixerMeasurementEnum type, bool upConverter)
        {
            // The first group displays against RF for a down-converter and IF for an up-converter,
            // the second group does the reverse, and the LO-based groups always use LO.
            // Measurements not listed keep the RF default.
            XAxisDisplayEnum retVal = XAxisDisplayEnum.xAxis_RFMixerFreq;
            switch (type)
            {
                case MixerMeasurementEnum.MixerMeasurement_A1fRFLo:
                case MixerMeasurementEnum.MixerMeasurement_B2fRFLo:
                case MixerMeasurementEnum.MixerMeasurement_Ratio_B2fRFLo_A2fLo:
                    if (upConverter == true)
                    {
                        retVal = XAxisDisplayEnum.xAxis_IFMixerFreq;
                    }
                    else
                    {
                        retVal = XAxisDisplayEnum.xAxis_RFMixerFreq;
                    }

                    break;
                case MixerMeasurementEnum.MixerMeasurement_A1fIfRfLo:
                case MixerMeasurementEnum.MixerMeasurement_B2fIfLo:
                case MixerMeasurementEnum.MixerMeasurement_Ratio_B2fIfRf_B1fRF:
                    if (upConverter == true)
                    {
                        retVal = XAxisDisplayEnum.xAxis_RFMixerFreq;
                    }
                    else
                    {
                        retVal = XAxisDisplayEnum.xAxis_IFMixerFreq;
                    }
                    break;
                case MixerMeasurementEnum.MixerMeasurement_A2fLo:
                case MixerMeasurementEnum.MixerMeasurement_Ratio_A1fRFLo_A2fLo:
                case MixerMeasurementEnum.MixerMeasurement_B2B1fRF_B2USBfLo_B2LSBfLo:
                    retVal = XAxisDisplayEnum.xAxis_LOMixerFreq;
                    break;
                case MixerMeasurementEnum.MixerMeasurement_A2B1fRF_A2USBfLo_A2LSBfLo:
                    retVal = XAxisDisplayEnum.xAxis_LOMixerFreq;
                    break;
                case MixerMeasurementEnum.MixerMeasurement_Phase:
                    retVal = XAxisDisplayEnum.xAxis_RFMixerFreq;
                    break;

            }
            return retVal;

        }

        /// <summary>
        /// Converts the MIXER signals to X axis display.
        /// </summary>
        /// <param name="type">The type.</param>
        public static XAxisDisplayEnum ConvertMixerSignalsToXAxisDisplay(MixerSignals type)
        {
            // Maps each signal type to its own axis, and any other signal type falls back to the
            // IF axis.
            XAxisDisplayEnum retVal = XAxisDisplayEnum.xAxis_IFMixerFreq;

            switch (type)
            {
                case MixerSignals.IFDutFrequency:
                    retVal = XAxisDisplayEnum.xAxis_IFMixerFreq;
                    break;
                case MixerSignals.LocalOscillatorIn:
                    retVal = XAxisDisplayEnum.xAxis_LOMixerFreq;
                    break;
                case MixerSignals.RFDutFrequency:
                    retVal = XAxisDisplayEnum.xAxis_RFMixerFreq;
                    break;
                default:
                    retVal = XAxisDisplayEnum.xAxis_IFMixerFreq;
                    break;
            }

            return retVal;
        }

        public static MixerSignals GetAppropriateDutSignalForFreqSweep(MixerSignals prefType, ref IMixerSignalSetup dutSignal, IMixerSignalSetup srcSignal,
            IMixerSignalSetup rcvrSignal, IMixerSignalSetup extSrcSignal, ref MixerDutType dutFrom)
        {
            // When neither pass finds a signal, the result is RFDutFrequency and both refs are
            // left unchanged.
            MixerSignals retVal = MixerSignals.RFDutFrequency;

            bool found = false;

            // Prefers a swept source, then a swept receiver, then a swept external source. If none
            // sweeps, it falls back to a CW source or receiver; if still nothing is found,
            // dutSignal and dutFrom keep their incoming values.
            if (srcSignal.Port != MixerPortSelection.None && MixerHelperFunctions.GetAppropriateCwMode(srcSignal) == false)
            {
                dutSignal = srcSignal;
                found = true;
                retVal = srcSignal.Type;
                dutFrom = MixerDutType.MixerDut_Input;
            }
            else if (rcvrSignal.Port != MixerPortSelection.None && MixerHelperFunctions.GetAppropriateCwMode(rcvrSignal) == false)
            {
                dutSignal = rcvrSignal;
                found = true;
                retVal = rcvrSignal.Type;
                dutFrom = MixerDutType.MixerDut_Output;
            }
            else if (extSrcSignal.Port != MixerPortSelection.None && MixerHelperFunctions.GetAppropriateCwMode(extSrcSignal) == false)
            {
                dutSignal = extSrcSignal;
                found = true;
                retVal = dutSignal.Type;
                dutFrom = MixerDutType.MixerDut_LO;
            }

            if (found == false)
            {
                // The fallback tests MixerMode for CW directly, so a signal in auto mode that
                // resolves to CW is not picked here. The external source is not a fallback
                // candidate.
                if (srcSignal.Port != MixerPortSelection.None && srcSignal.MixerMode == MixerMode.MixerCw)
                {
                    dutSignal = srcSignal;
                    found = true;
                    retVal = srcSignal.Type;
                    dutFrom = MixerDutType.MixerDut_Input;
                }
                else if (rcvrSignal.Port != MixerPortSelection.None && rcvrSignal.MixerMode == MixerMode.MixerCw)
                {
                    dutSignal = rcvrSignal;
                    found = true;
                    retVal = rcvrSignal.Type;
                    dutFrom = MixerDutType.MixerDut_Output;
                }
            }

            return retVal;
        }
        public static MixerSignals GetAppropriateDutSignalForFreqSweep( MixerSignals masterMixerPortCurrent, ref IMixerSignalSetup masterMultipleSourceSignal, bool upConverterEnabled, 
            IMixerSignalSetup source1Signal, IMixerSignalSetup source2Signal, IMixerSignalSetup receiverSignal, IMixerSignalSetup externalSourceSignal, ref MixerDutType masterMixerPortType )
        {
            MixerSignals retVal = masterMixerPortCurrent;

            // Picks the first swept, non-None signal as master, in this order: current master,
            // source 1, source 2, receiver, external source. If none sweeps, it falls back to CW
            // signals, then to source1Signal, which is dereferenced without a null check.
            if ((masterMultipleSourceSignal != null) && (masterMultipleSourceSignal.Port != MixerPortSelection.None && MixerHelperFunctions.GetAppropriateCwMode(masterMultipleSourceSignal) == false))
            {
                retVal = masterMultipleSourceSignal.Type;
            }
            else if ((source1Signal != null) && (source1Signal.Port != MixerPortSelection.None && MixerHelperFunctions.GetAppropriateCwMode(source1Signal) == false))
            {
                retVal = source1Signal.Type;
                masterMultipleSourceSignal = source1Signal;
            }
            else if ((source2Signal != null) && (source2Signal.Port != MixerPortSelection.None && MixerHelperFunctions.GetAppropriateCwMode(source2Signal) == false))
            {
                retVal = source2Signal.Type;
                masterMultipleSourceSignal = source2Signal;
            }
            else if ((receiverSignal != null) && (receiverSignal.Port != MixerPortSelection.None && MixerHelperFunctions.GetAppropriateCwMode(receiverSignal) == false))
            {
                retVal = receiverSignal.Type;
                masterMultipleSourceSignal = receiverSignal;
            }
            else if ((externalSourceSignal != null) && (externalSourceSignal.Port != MixerPortSelection.None && MixerHelperFunctions.GetAppropriateCwMode(externalSourceSignal) == false))
            {
                retVal = externalSourceSignal.Type;
                masterMultipleSourceSignal = externalSourceSignal;
            }
            else
            {
                // Keeps the current master when it is a CW signal whose type matches source 1,
                // source 2 or the receiver. This condition reads the Type of all three, so they
                // must be non-null whenever a master is passed in.
                if ((masterMultipleSourceSignal != null) && 
                    ( ( masterMixerPortCurrent == source1Signal.Type ) || (masterMixerPortCurrent == source2Signal.Type) || (masterMixerPortCurrent == receiverSignal.Type) ) &&
                    (masterMultipleSourceSignal.Port != MixerPortSelection.None && masterMultipleSourceSignal.MixerMode == MixerMode.MixerCw))
                {
                    retVal = masterMultipleSourceSignal.Type;
                }
                else if ((source1Signal != null) && source1Signal.Port != MixerPortSelection.None && source1Signal.MixerMode == MixerMode.MixerCw)
                {
                    retVal = source1Signal.Type;
                    masterMultipleSourceSignal = source1Signal;
                }
                else if ((source2Signal != null) && source2Signal.Port != MixerPortSelection.None && source2Signal.MixerMode == MixerMode.MixerCw)
                {
                    retVal = source2Signal.Type;
                    masterMultipleSourceSignal = source2Signal;
                }
                else if ((receiverSignal != null) && receiverSignal.Port != MixerPortSelection.None && receiverSignal.MixerMode == MixerMode.MixerCw)
                {
                    retVal = receiverSignal.Type;
                    masterMultipleSourceSignal = receiverSignal;
                }
                else
                {
                    retVal = source1Signal.Type;
                    masterMultipleSourceSignal = source1Signal;
                }
            }

            // The IO role comes from whichever signal ended up as master, using the up-converter
            // role mapping. Every branch above sets the return value from that same signal, so the
            // ref type always agrees with the returned signal.
            masterMixerPortType = GetMixerSignalIoType(masterMultipleSourceSignal, upConverterEnabled);

            return retVal;
        }

        public static MixerDutType GetMixerSignalIoType(IMixerSignalSetup signal, bool upConverter)
        {
            // The LO is always MixerDut_LO. For an up-converter IF is the input and RF the output,
            // otherwise the roles swap, and any other signal type returns MixerDut_Input.
            MixerDutType retVal = MixerDutType.MixerDut_Input;

            if (upConverter == true)
            {
                if (signal.Type == MixerSignals.IFDutFrequency)
                {
                    retVal = MixerDutType.MixerDut_Input;
                }
                else if (signal.Type == MixerSignals.LocalOscillatorIn)
                {
                    retVal = MixerDutType.MixerDut_LO;
                }
                else if (signal.Type == MixerSignals.RFDutFrequency)
                {
                    retVal = MixerDutType.MixerDut_Output;
                }
            }
            else
            {
                if (signal.Type == MixerSignals.IFDutFrequency)
                {
                    retVal = MixerDutType.MixerDut_Output;
                }
                else if (signal.Type == MixerSignals.LocalOscillatorIn)
                {
                    retVal = MixerDutType.MixerDut_LO;
                }
                else if (signal.Type == MixerSignals.RFDutFrequency)
                {
                    retVal = MixerDutType.MixerDut_Input;
                }
            }


            return retVal;
        }

        public static MixerValidStatus ValidateExternalSrcAvailable(MixerPortSelection p)
        {
            MixerValidStatus retStatus = MixerValidStatus.MixerValidStatus_Success;

            // Checks the external source state only on hardware, not in simulation mode. The query
            // refreshes IsOn before it is tested, and the mixer channel is committed whichever
            // status results.
            if (SystemControl.Instance.IsSimulationMode == false && isExternalSrcPort(p) == true)
            {
                // HelperFunctions maps the selection to the external-source enum that indexes
                // ExternalSrcs for the query and the IsOn test.
                ExtSrcEnum srcUsed = HelperFunctions.GetAppropriateExtSrEnumFromMixerPort(p);

                ((ExternalSrc)SystemControl.Instance.ExternalSrcs[srcUsed]).QueryExtSrcInfo();

                if (SystemControl.Instance.ExternalSrcs[srcUsed].IsOn == false)
                {
                    switch (srcUsed)
                    {
                        case ExtSrcEnum.Ext_0:
                            retStatus = MixerValidStatus.MixerValidStatus_ExternalSrc0IsOff;
                            break;
                        case ExtSrcEnum.Ext_1:
                            retStatus = MixerValidStatus.MixerValidStatus_ExternalSrc1IsOff;
                            break;
                        case ExtSrcEnum.Ext_2:
                            retStatus = MixerValidStatus.MixerValidStatus_ExternalSrc2IsOff;
                            break;
                        case ExtSrcEnum.Ext_3:
                            retStatus = MixerValidStatus.MixerValidStatus_ExternalSrc3IsOff;
                            break;
                    }
                }
                SystemControl.Instance.ForceCommit(ChannelEnum.MixerChannel);
            }
            return retStatus;
        }

        public static MixerValidStatus ValidateSetup(IMixerConfig config, XAxisDisplayEnum xAxisDisplay)
        {
            MixerValidStatus  retStatus = MixerValidStatus.MixerValidStatus_Success;

            // The checks run in a fixed order and the first failure is returned. Cheap mode checks
            // come before external-source queries, which talk to hardware.
            if (ValidateMaxAutoReached(config.RFSignal, config.IFSignal, config.LOSignal, config.EnableUpConverter) == true)
            {
                retStatus = MixerValidStatus.MixerValidStatus_MaxAutoModeReached;
                return retStatus;
            }

            if (ValidateIfTwoFixedFreqAndOneSweep(config.RFSignal, config.IFSignal, config.LOSignal) == true)
            {
                retStatus = MixerValidStatus.MixerValidStatus_TwoFixedAndOneSweepRequired;
                return retStatus;
            }

            // RF, IF and LO are checked in that order, so when two external sources are off, the
            // status names the one RF uses first.
            if ((retStatus =MixerHelperFunctions.ValidateExternalSrcAvailable(config.RFSignal.Port)) != MixerValidStatus.MixerValidStatus_Success)
            {
                return retStatus;
            }

            if ((retStatus=MixerHelperFunctions.ValidateExternalSrcAvailable(config.IFSignal.Port)) != MixerValidStatus.MixerValidStatus_Success)
            {
                return retStatus;
            }

            if ((retStatus = MixerHelperFunctions.ValidateExternalSrcAvailable(config.LOSignal.Port)) != MixerValidStatus.MixerValidStatus_Success)
            {
                return retStatus;
            }

            // Runs after the source checks, so a point count above the limit is reported only when
            // every external source in use is on.
            if (config.DataPoints > MixerHelperFunctions.GetMaxPointsAvailable(config.LOSignal, config.RFSignal, config.IFSignal))
            {
                retStatus = MixerValidStatus.MixerValidStatus_TooMuchPoints;
                return retStatus;
            }

            // A single point is rejected as well, because the check is <= 1 despite the status
            // name.
            if (config.DataPoints <= 1)
            {
                retStatus = MixerValidStatus.MixerValidStatus_PointsLessThanOne;
                return retStatus;
            }

            // Unlike ValidateAndGetAppropriateXAxisDisplay, these checks never switch axes, so a
            // chosen axis whose signal has no port fails.
            if (xAxisDisplay == XAxisDisplayEnum.xAxis_IFMixerFreq && config.IFSignal.Port == MixerPortSelection.None)
            {
                retStatus = MixerValidStatus.MixerValidStatus_IfPortInvalidForXAxis;
                return retStatus;
            }

            if (xAxisDisplay == XAxisDisplayEnum.xAxis_RFMixerFreq && config.RFSignal.Port == MixerPortSelection.None)
            {
                retStatus = MixerValidStatus.MixerValidStatus_RFPortInvalidForXAxis;
                return retStatus;
            }

            if (xAxisDisplay == XAxisDisplayEnum.xAxis_LOMixerFreq && config.LOSignal.Port == MixerPortSelection.None)
            {
                retStatus = MixerValidStatus.MixerValidStatus_LoPortInvalidForXAxis;
                return retStatus;
            }


            // errMsg goes by ref to the frequency and power range checks, but only the status
            // leaves this method.
            string errMsg = " ";
            if ( ( retStatus = SystemControl.Instance.MixerController.ValidateFreqRange( config.RFSignal, config.IFSignal, config.LOSignal, config.EnableModularBB, config.ModularBandCfg, 
                config.ConversionSel, config.EnableUpConverter, config.SweepType, ref errMsg )) != MixerValidStatus.MixerValidStatus_Success)
            {
                return retStatus;
            }

            // The power range is checked on the mixer input: IF for an up-converter, RF otherwise.
            IMixerSignalSetup testSig = config.RFSignal;
            if (config.EnableUpConverter == true)
            {
                testSig = config.IFSignal;
            }

            if ( (retStatus = SystemControl.Instance.MixerController.ValidatePwrRange(testSig, config.LOSignal, config.EnableUpConverter, config.EnableModularBB, ref errMsg)) != MixerValidStatus.MixerValidStatus_Success)
            {
                return retStatus;
            }

            // Reaching here means every check passed, so the status is Success.
            return retStatus;
        }

        /// <summary>
        /// IsActive is written first for the source chosen by ExtSrcNum, even when it is being
        /// turned off. The power settings change only when a source is active.
        /// </summary>
        public static MixerValidStatus SetupExtSrc(IIWizardChanHelper wzdHlp, ChannelEnum chanNum, SweepTypeEnum sweepType)
        {
            MixerValidStatus  retVal = MixerValidStatus.MixerValidStatus_Success;

            try
            {
                SystemControl.Instance.ChannelCollection[chanNum].ExternalSrcControl[wzdHlp.ExtSrcNum].IsActive = wzdHlp.IsAnySrcActive;
                if (wzdHlp.IsAnySrcActive == true)
                {
                    IExternalSrcChanConfig cfg = SystemControl.Instance.ChannelCollection[chanNum].ExternalSrcControl[wzdHlp.ExtSrcNum];

                    // A start and stop power list is used only for the Src1_IF power sweep when
                    // the wizard asks for it. In every other case a single power is set from
                    // ExtSrcStartPower.
                    if (sweepType == SweepTypeEnum.ModBB_PowerSweep_Src1_IF && wzdHlp.UseExtPowerList == true)
                    {
                        ((ExternalSrcChanConfig)cfg).UseExtPwrList = true;
                        cfg.StartPwr = wzdHlp.ExtSrcStartPower;
                        cfg.StopPwr = wzdHlp.ExtSrcStopPower;
                    }
                    else
                    {
                        ((ExternalSrcChanConfig)cfg).UseExtPwrList = false;
                        // Without a power list, the single power is written through the source
                        // info, and the start and stop power fields are left as they were.
                        cfg.SrcInfo.SrcPowerConfig.Power = wzdHlp.ExtSrcStartPower;
                    }
                }
            }
            catch (AC_MiddleTierPublic.VNAException.VNAArgumentException exp)
            {
                // An out-of-range argument returns at once with the power-extremes status; any
                // other failure reports that the source could not be set up.
                if (exp.ErrorCode == ExceptionEnum.ArgumentOutOfRangeException)
                {
                    retVal = MixerValidStatus.MixerValidStatus_ExternalOutsidePowerExtremes;
                    return retVal;
                }
                else
                {
                    retVal = MixerValidStatus.MixerValidStatus_ExtrnalSrcCouldntBeSetup;
                }
            }
            catch (Exception)
            {
                retVal = MixerValidStatus.MixerValidStatus_ExtrnalSrcCouldntBeSetup;
            }

            return retVal;
        }

        /// <summary>
        /// Without the test set, ports 1 and 2 are handled by fixed key. Any exception while
        /// writing becomes PwrSetupFailed, and powers written before the failure are not undone.
        /// </summary>
        public static MixerValidStatus SetupPower(IIWizardChanHelper wzdHlp, ChannelEnum chanNum, bool bUsedMultiInterSrc, bool isExtTestSet, bool enableModBB)
        {
            if (isExtTestSet == true)
            {
                return SetupPowerExternalTestSet(wzdHlp, chanNum, bUsedMultiInterSrc, enableModBB);
            }
            else
            {
                MixerValidStatus retVal = MixerValidStatus.MixerValidStatus_Success;
                try
                {
                    bool bContainsSrc1 = false;
                    bool bCoupledParams = false;
                    IIWizardPowerSetup src1Setup = null;
                    IIWizardPowerSetup src2Setup = null;

                    // Having both ports present makes this a two-port setup that can be coupled.
                    // Example: ports 1 and 2 both in CW at -10 dBm with bUsedMultiInterSrc false
                    // are coupled, so only port 1 is written below.
                    if (wzdHlp.PowerSetup.ContainsKey(PortNumberEnum.PortNumberOne_portnumberenum) &&
                        wzdHlp.PowerSetup.ContainsKey(PortNumberEnum.PortNumberTwo_portnumberenum))
                    {
                        bContainsSrc1 = true;
                        src1Setup = wzdHlp.PowerSetup[PortNumberEnum.PortNumberOne_portnumberenum];
                        src2Setup = wzdHlp.PowerSetup[PortNumberEnum.PortNumberTwo_portnumberenum];


                        if (bUsedMultiInterSrc == false)
                        {
                            // The two ports count as coupled only when both use the same mode with
                            // equal power values. Then only port 1 is written, and the coupled
                            // collection carries it to port 2.
                            if (src1Setup.IsCwMode == src2Setup.IsCwMode)
                            {
                                if (src1Setup.IsCwMode == true)
                                {
                                    if (src1Setup.CwPower == src2Setup.CwPower)
                                    {
                                        bCoupledParams = true;
                                    }
                                }
                                else
                                {
                                    if (src1Setup.StartPower == src2Setup.StartPower && src1Setup.StopPower == src2Setup.StopPower)
                                    {
                                        bCoupledParams = true;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        if (wzdHlp.PowerSetup.ContainsKey(PortNumberEnum.PortNumberOne_portnumberenum))
                        {
                            src1Setup = wzdHlp.PowerSetup[PortNumberEnum.PortNumberOne_portnumberenum];
                        }

                        if (wzdHlp.PowerSetup.ContainsKey(PortNumberEnum.PortNumberTwo_portnumberenum))
                        {
                            src2Setup = wzdHlp.PowerSetup[PortNumberEnum.PortNumberTwo_portnumberenum];
                        }
                    }

                    // CwTime and TimeSweep make no power changes and return Success, and any sweep
                    // type not listed is skipped the same way.
                    switch (wzdHlp.SweepType)
                    {
                        case SweepTypeEnum.FrequencySweep:
                        case SweepTypeEnum.CwFrequency:
                            IPortPowerCollection usedCollection = SystemControl.Instance.ChannelCollection[chanNum].TransmisionReflection.LinearFrequencySweep.PortPowerCollection;
                            if (bContainsSrc1 == true)
                            {
                                if (bCoupledParams == false)
                                {
                                    // Uncouples before writing different powers, so writing port 1
                                    // does not overwrite port 2.
                                    if (usedCollection.CouplePwrItems == true)
                                    {
                                        usedCollection.CouplePwrItems = false;
                                    }
                                }

                                SetupPowerItems(PortNumberEnum.PortNumberOne_portnumberenum, src1Setup, usedCollection, enableModBB);

                                if (bCoupledParams == false)
                                {
                                    SetupPowerItems(PortNumberEnum.PortNumberTwo_portnumberenum, src2Setup, usedCollection, enableModBB);
                                }
                            }
                            else
                            {
                                if (src1Setup != null)
                                {
                                    SetupPowerItems(PortNumberEnum.PortNumberOne_portnumberenum, src1Setup, usedCollection, enableModBB);
                                }

                                if (src2Setup != null)
                                {
                                    SetupPowerItems(PortNumberEnum.PortNumberTwo_portnumberenum, src2Setup, usedCollection, enableModBB);
                                }
                            }

                            break;
                        case SweepTypeEnum.ModBB_PowerSweep_Src1_IF:
                            IPowerSweepPortPowerCollection usedPowCol = SystemControl.Instance.ChannelCollection[chanNum].TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection;
                            if (bContainsSrc1 == true)
                            {
                                if (bCoupledParams == false)
                                {
                                    if (usedPowCol.IntSrcPowerIsCoupled == true)
                                    {
                                        SystemControl.Instance.ChannelCollection[chanNum].TransmisionReflection.LinearFrequencySweep.PortPowerCollection.CouplePwrItems = false;
                                    }
                                }

                                SetupPowerItems(PortNumberEnum.PortNumberOne_portnumberenum, src1Setup, usedPowCol, enableModBB);

                                if (bCoupledParams == false)
                                {
                                    SetupPowerItems(PortNumberEnum.PortNumberTwo_portnumberenum, src2Setup, usedPowCol, enableModBB);
                                }
                            }
                            else
                            {
                                if (src1Setup != null)
                                {
                                    SetupPowerItems(PortNumberEnum.PortNumberOne_portnumberenum, src1Setup, usedPowCol, enableModBB);
                                    // When internal source power is coupled, the single available
                                    // setup is applied to both ports so they stay equal.
                                    if (usedPowCol.IntSrcPowerIsCoupled == true)
                                    {
                                        SetupPowerItems(PortNumberEnum.PortNumberTwo_portnumberenum, src1Setup, usedPowCol, enableModBB);
                                    }
                                }

                                // At most one of src1Setup and src2Setup is non-null in this
                                // branch, since having both takes the two-port path above.
                                if (src2Setup != null)
                                {
                                    SetupPowerItems(PortNumberEnum.PortNumberTwo_portnumberenum, src2Setup, usedPowCol, enableModBB);
                                    if (usedPowCol.IntSrcPowerIsCoupled == true)
                                    {
                                        SetupPowerItems(PortNumberEnum.PortNumberOne_portnumberenum, src2Setup, usedPowCol, enableModBB);
                                    }
                                }

                            }

                            break;
                        case SweepTypeEnum.CwTime:
                            break;
                        case SweepTypeEnum.TimeSweep:
                            break;
                    }
                }
                catch (VNAArgumentException)
                {
                    retVal = MixerValidStatus.MixerValidStatus_PwrSetupFailed;
                }
                catch (Exception)
                {
                    retVal = MixerValidStatus.MixerValidStatus_PwrSetupFailed;
                }

                return retVal;
            }
        }

        public static MixerValidStatus SetupPowerExternalTestSet(IIWizardChanHelper wzdHlp, ChannelEnum chanNum, bool bUsedMultiInterSrc, bool enableModBB)
        {
            MixerValidStatus retVal = MixerValidStatus.MixerValidStatus_Success;
            try
            {
                bool bContainsSrc12Port = false;
                bool bCoupledParams = false;
                IIWizardPowerSetup sChange1Setup = null;
                IIWizardPowerSetup sChange2Setup = null;

                // Port order follows the dictionary's key enumeration, and usedPorts[0] is treated
                // as the first source. An empty PowerSetup throws at usedPorts[0], and that ends
                // up as PwrSetupFailed.
                List<PortNumberEnum> usedPorts = new System.Collections.Generic.List<PortNumberEnum>( wzdHlp.PowerSetup.Keys );


                // With two or more keys, only the first two in key order are considered, and
                // further ports in PowerSetup are not written.
                if (usedPorts.Count >= 2)
                {
                    bContainsSrc12Port = true;
                    sChange1Setup = wzdHlp.PowerSetup[usedPorts[0]];
                    sChange2Setup = wzdHlp.PowerSetup[usedPorts[1]];


                    if (bUsedMultiInterSrc == false)
                    {
                        if (sChange1Setup.IsCwMode == sChange2Setup.IsCwMode)
                        {
                            if (sChange1Setup.IsCwMode == true)
                            {
                                if (sChange1Setup.CwPower == sChange2Setup.CwPower)
                                {
                                    bCoupledParams = true;
                                }
                            }
                            else
                            {
                                if (sChange1Setup.StartPower == sChange2Setup.StartPower && sChange1Setup.StopPower == sChange2Setup.StopPower)
                                {
                                    bCoupledParams = true;
                                }
                            }
                        }
                    }
                }
                else
                {
                   // A single entry becomes the only setup and is written to its own port below.
                   sChange1Setup = wzdHlp.PowerSetup[usedPorts[0]];

                }

                switch (wzdHlp.SweepType)
                {
                    case SweepTypeEnum.FrequencySweep:
                    case SweepTypeEnum.CwFrequency:
                        IPortPowerCollection usedCollection = SystemControl.Instance.ChannelCollection[chanNum].TransmisionReflection.LinearFrequencySweep.PortPowerCollection;
                        if (bContainsSrc12Port == true)
                        {
                            if (bCoupledParams == false)
                            {
                                if (usedCollection.CouplePwrItems == true)
                                {
                                    usedCollection.CouplePwrItems = false;
                                }
                            }

                           SetupPowerItems(usedPorts[0], sChange1Setup, usedCollection, enableModBB);

                            if (bCoupledParams == false)
                            {
                                SetupPowerItems(usedPorts[1], sChange2Setup, usedCollection, enableModBB);
                            }
                        }
                        else
                        {
                            if (sChange1Setup != null)
                            {
                                SetupPowerItems( usedPorts[0], sChange1Setup, usedCollection, enableModBB);
                            }

                        }

                        break;
                    case SweepTypeEnum.ModBB_PowerSweep_Src1_IF:
                        IPowerSweepPortPowerCollection usedPowCol = SystemControl.Instance.ChannelCollection[chanNum].TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection;
                        if (bContainsSrc12Port == true)
                        {
                            if (bCoupledParams == false)
                            {
                                if (usedPowCol.IntSrcPowerIsCoupled == true)
                                {
                                    SystemControl.Instance.ChannelCollection[chanNum].TransmisionReflection.LinearFrequencySweep.PortPowerCollection.CouplePwrItems = false;
                                }
                            }

                            SetupPowerItems(usedPorts[0], sChange1Setup, usedPowCol, enableModBB);

                            if (bCoupledParams == false)
                            {
                                SetupPowerItems(usedPorts[1], sChange2Setup, usedPowCol, enableModBB);
                            }
                        }
                        else
                        {
                            if (sChange1Setup != null)
                            {
                                SetupPowerItems(usedPorts[0], sChange1Setup, usedPowCol, wzdHlp.EnableModularBB);
                                if (usedPowCol.IntSrcPowerIsCoupled == true)
                                {
                                    // When internal source power is coupled, the one setup is also
                                    // written to port 2, and to ports 3 and 4 as well when the
                                    // test set is on.
                                    SetupPowerItems(PortNumberEnum.PortNumberTwo_portnumberenum, sChange1Setup, usedPowCol, enableModBB);
                                    if (SystemControl.Instance.Configuration.IsExternalPortsTestSetOn == true)
                                    {
                                        SetupPowerItems(PortNumberEnum.PortNumberThree_portnumberenum, sChange1Setup, usedPowCol, enableModBB);
                                        SetupPowerItems(PortNumberEnum.PortNumberFour_portnumberenum, sChange1Setup, usedPowCol, enableModBB);
                                    }
                                }
                            }

                        }

                        break;
                    case SweepTypeEnum.CwTime:
                        break;
                    case SweepTypeEnum.TimeSweep:
                        break;
                }
            }
            catch (VNAArgumentException)
            {
                retVal = MixerValidStatus.MixerValidStatus_PwrSetupFailed;
            }
            catch (Exception)
            {
                retVal = MixerValidStatus.MixerValidStatus_PwrSetupFailed;
            }

            return retVal;

        }

        public static bool DualSourceAvailable()
        {
            // Read from configuration on each call, so the resolution of Source1 and Source2 in
            // GetPortNumberAssociatedWithMixerPort follows any option change.
            bool retVal = false;
            // Dual source needs the second-source option together with either the
            // active-measurements or the direct-access-loops option.
            if (SystemControl.Instance.Configuration.OptionsAvailable.SecondSource_031==true)
            {
                if ((SystemControl.Instance.Configuration.OptionsAvailable.ActiveMeasurementsOptionsAvailable == true) ||
                    SystemControl.Instance.Configuration.OptionsAvailable.DirectAccessLoops_051)
                {
                    retVal = true;
                }
            }
            return retVal;
        }


        /// <summary>
        /// Calculates the signal frequency attributes.
        /// </summary>
        /// <param name="masterSignal">The master signal.</param>
        /// <param name="masterFreqStart">The master freq start.</param>
        /// <param name="masterFreqStop">The master freq stop.</param>
        /// <param name="signal">The signal.</param>
        /// <param name="signalFreqStart">The signal freq start.</param>
        /// <param name="signalFreqStop">The signal freq stop.</param>
        /// <param name="signalDivisor">The signal divisor.</param>
        /// <param name="signalMultiplier">The signal multiplier.</param>
        /// <param name="signalOffset">The signal offset.</param>
        /// <param name="signalCwMode">if set to <c>true</c> [signal cw mode].</param>
        public static void CalculateSignalFrequencyAttributes(IMixerSignalSetup masterSignal, double masterFreqStart, double masterFreqStop,
            IMixerSignalSetup signal, double signalFreqStart, double signalFreqStop, ref int signalDivisor, ref int signalMultiplier, ref double signalOffset, ref bool signalCwMode)
        {
            // Outputs start at identity values (1/1, offset 0, not CW). A null signal, a None
            // port, or a non-CW signal of the master's own type returns them unchanged.
            signalDivisor = 1;
            signalMultiplier = 1;
            signalOffset = 0;
            double deltaDivisor = 1;
            signalCwMode = false;


            // Both spans are later converted to GHz and rounded to nine decimals before
            // GetFractionalDigits, which keeps their whole parts small for the int cast inside it.
            double masterDelta = masterFreqStop - masterFreqStart;


            if (signal != null)
            {
                if (signal.Type == MixerSignals.LocalOscillatorIn)
                {
                    MixerHelperFunctions.ApplyHarmonicLOParams((IMixerLOSignalSetup)signal, ref signalFreqStart, ref signalFreqStop, true);
                }

                if (signal.Port != MixerPortSelection.None)
                {
                    // A CW signal does not follow the master's span. Its offset is its CW
                    // frequency, and the multiplier and divisor stay at 1.
                    if (MixerHelperFunctions.GetAppropriateCwMode(signal) == true)
                {
                    signalOffset = signal.CWFreq;
                    signalCwMode = true;
                }
                else if (masterSignal.Type != signal.Type)
                {
                    int numerStart = 1;
                    int denomStart = 1;
                    int numerEnd = 1;
                    int denomEnd = 1;

                    double deltaSignal = signalFreqStop - signalFreqStart;
                    deltaSignal = deltaSignal / 1e9;
                    // Example: a 1.5 GHz span becomes 1.5, which GetFractionalDigits turns into
                    // 15/10 and reduces to 3/2.
                    MixerHelperFunctions.GetFractionalDigits(Math.Round(deltaSignal, 9), ref numerStart, ref denomStart);


                    double deltaRFSig = masterDelta / 1e9;
                    MixerHelperFunctions.GetFractionalDigits(Math.Round(deltaRFSig, 9), ref numerEnd, ref denomEnd);


                    // Cross-multiplies the two reduced fractions so the signal span and the master
                    // span share one scale. Example: a 2 GHz signal span gives 2/1 and a 1 GHz
                    // master span gives 1/1, so the values are 2 and 1 and the multiplier is 2
                    // over a divisor of 1.
                    double intermediateSig = numerStart * denomEnd;
                    double intermediateLO = denomStart * numerEnd;


                    MixerHelperFunctions.ResolveFractionalMultDiv(intermediateSig, intermediateLO, ref signalMultiplier, ref signalDivisor);
                    // deltaDivisor is the same span ratio as a double, rounded to nine decimals,
                    // and it drives the offset calculation below.
                    deltaDivisor = Math.Round(intermediateSig / intermediateLO, 9);

                    // Solves signalStop = ratio * (masterStop + offset) for the offset. Example:
                    // ratio 2, masterStop 1 GHz and signalStop 3 GHz give an offset of (3 - 2) / 2
                    // = 0.5 GHz.
                    double cwOffset = (signalFreqStop - (deltaDivisor * masterFreqStop)) / deltaDivisor;
                    // Rounds the offset to whole hertz by working in GHz with nine decimals, which
                    // removes floating-point residue before the offset is stored.
                    signalOffset = Math.Round(cwOffset / 1e9, 9) * 1e9;

                    if (signal.Type == MixerSignals.LocalOscillatorIn)
                    {
                        IMixerLOSignalSetup loSignal = (IMixerLOSignalSetup)signal;

                        // For an LO, folds the LO's own harmonic multiplier and divisor into the
                        // span ratio. The span was measured after ApplyHarmonicLOParams scaled it.
                        intermediateSig = signalMultiplier * loSignal.Divisor;
                        intermediateLO = signalDivisor * loSignal.Multiplier;

                        // Example: a span ratio of 2/1 with an LO multiplier of 2 and divisor of 1
                        // gives 2*1 over 1*2, which reduces to 1/1.
                        MixerHelperFunctions.ResolveFractionalMultDiv(intermediateSig, intermediateLO, ref signalMultiplier, ref signalDivisor);
                    }
                }
            }

                // Undoes the harmonic scaling applied at the start. The frequencies are passed by
                // value, so this does not reach the caller's values.
                if (signal.Type == MixerSignals.LocalOscillatorIn)
                {
                    MixerHelperFunctions.ApplyHarmonicLOParams((IMixerLOSignalSetup)signal, ref signalFreqStart, ref signalFreqStop, false);
                }
            }
        }

        public static void ApplyHarmonicLOParams(IMixerLOSignalSetup lsignal, ref double startFreq, ref double stopFreq, bool multiply)
        {
            int hMultNumer = 1, hMultDenom = 1, hDivisorNumer = 1, hDivisorDeom = 1;
            // The multiplier and divisor become integer fractions first, so a non-integer setting
            // such as 1.5 becomes 3/2 before the ratio is formed.
            MixerHelperFunctions.GetFractionalDigits(Math.Round(lsignal.Multiplier, 9), ref hMultNumer, ref hMultDenom);
            MixerHelperFunctions.GetFractionalDigits(Math.Round(lsignal.Divisor, 9), ref hDivisorNumer, ref hDivisorDeom);

            // Expresses multiplier/divisor as a single ratio of integers. Example: a multiplier of
            // 1.5 (3/2) and a divisor of 2 (2/1) give 3*1 over 2*2, a factor of 3/4.
            double hMulResult = hMultNumer * hDivisorDeom;
            double hDivResult = hDivisorNumer * hMultDenom; 
            if ( multiply == true )
            {
                // With multiply true, frequencies are scaled by multiplier/divisor. With multiply
                // false, the inverse is applied, so a call with true followed by one with false
                // gives back the starting values.
                startFreq = (startFreq * hMulResult) / hDivResult;
                stopFreq = (stopFreq * hMulResult) / hDivResult;
            }
            else
            {
                startFreq = (startFreq * hDivResult) / hMulResult;
                stopFreq = (stopFreq * hDivResult) / hMulResult;
            }
        }

        private static void ResolveFractionalMultDiv(double mult, double div, ref int signalMultiplier, ref int signalDivisor)
        {
            // Example: mult 3 and div 6 give a multiplier of 3/1 and then a divisor of 6/1 from
            // 6*1. Multiplying by the leftover denominator 1 keeps 3, and the reduction turns 3/6
            // into 1/2. sigDenom holds first the multiplier's denominator and then the divisor's.
            int sigDenom = 1;
            // The multiplier's denominator is moved onto the divisor side so both come out as
            // integers. Example: mult 1.5 gives 3/2, so the divisor is taken from div*2 and the
            // result is reduced.
            MixerHelperFunctions.GetFractionalDigits(Math.Round(mult, 9), ref signalMultiplier, ref sigDenom);
            MixerHelperFunctions.GetFractionalDigits(Math.Round(div * sigDenom, 9), ref signalDivisor, ref sigDenom);

            // Scales the multiplier by any denominator left over from the divisor. Example: div
            // 0.5 gives 1/2, so the multiplier is doubled.
            signalMultiplier = signalMultiplier * sigDenom;
            MixerHelperFunctions.ReduceFraction(ref signalMultiplier, ref signalDivisor);
        }



        /// <summary>
        /// Gets the appropriate dual drive ports.
        /// </summary>
        /// <param name="firstPort">The first port.</param>
        /// <param name="secondPort">The second port.</param>
        public static DualDrivePorts GetAppropriateDualDrivePorts( MixerPortSelection firstPort, MixerPortSelection secondPort)
        {
            DualDrivePorts retVal = DualDrivePorts.None;

            // Maps source aliases to their physical ports (Source2 to 3, Port6 to 4, Source1 to 1,
            // Port5 to 2), so only cross pairs between {1,2} and {3,4} produce a value.
            if (secondPort == MixerPortSelection.Source2)
            {
                secondPort = MixerPortSelection.Port3;
            }
            else if (secondPort == MixerPortSelection.Port6)
            {
                secondPort = MixerPortSelection.Port4;
            }
            else if (secondPort == MixerPortSelection.Source1)
            {
                secondPort = MixerPortSelection.Port1;
            }
            else if (secondPort == MixerPortSelection.Port5)
            {
                secondPort = MixerPortSelection.Port2;
            }

            // Only the second port is alias-mapped, so Source1 or Port5 as the first port gives
            // None. Example: Port2 with Source2 maps the second port to Port3 and gives _23, while
            // Port1 with Port2 gives None.
            if (firstPort == MixerPortSelection.Port1)
            {
                if (secondPort == MixerPortSelection.Port3)
                {
                    retVal = DualDrivePorts._13;
                }
                else if (secondPort == MixerPortSelection.Port4)
                {
                    retVal = DualDrivePorts._14;
                }

            }
            else if (firstPort == MixerPortSelection.Port2)
            {
                if (secondPort == MixerPortSelection.Port3)
                {
                    retVal = DualDrivePorts._23;
                }
                else if (secondPort == MixerPortSelection.Port4)
                {
                    retVal = DualDrivePorts._24;
                }
            }
            else if (firstPort == MixerPortSelection.Port3)
            {
                if (secondPort == MixerPortSelection.Port1)
                {
                    retVal = DualDrivePorts._13;
                }
                else if (secondPort == MixerPortSelection.Port2)
                {
                    retVal = DualDrivePorts._23;
                }
            }
            else if (firstPort == MixerPortSelection.Port4)
            {
                if (secondPort == MixerPortSelection.Port1)
                {
                    retVal = DualDrivePorts._14;
                }
                else if (secondPort == MixerPortSelection.Port2)
                {
                    retVal = DualDrivePorts._24;
                }
            }

            return retVal;
        }
        #endregion
    }
}
