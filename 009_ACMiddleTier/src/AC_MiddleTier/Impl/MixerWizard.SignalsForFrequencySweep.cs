/*
 * Maps a mixer wizard configuration onto the signal roles a frequency sweep uses (external source,
 * internal sources, receiver and master) and builds a text summary of the calibrations each used
 * channel still needs. CreateCalNeeded walks the per-channel helpers, decodes each calibration
 * mask into labels via GetAppropriateChannelString, and writes the finished report into the
 * calNeeded field. The three SetSignalBaseOnConfigAssociated overloads assign roles through ref
 * parameters, choosing by configuration selection, conversion direction, external test set state
 * and port, and return a signal type. The static helpers and the DUT-signal wrapper give fixed
 * role layouts or forward to MixerHelperFunctions.
 */
using System;
using System.Collections.Generic;
using System.Text;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Soap;
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl
{
    partial class MixerWizard : IMixerWizard, ISerializable
    { 
        /// <summary>
        /// Turns a channel enum into the label that starts a report line, such as "Channel 3:" for
        /// Channel_3; any value outside Channel_1 to Channel_16 matches no case and keeps the
        /// initial value.
        /// </summary>
        private string GetAppropriateChannelString(MTEnum.ChannelEnum ch)
        {
            // Initial value returned when no case matches; unlike the case labels it has no
            // trailing colon.
            string retStr = "Channel 1";
            switch(ch)
            {
                case MTEnum.ChannelEnum.Channel_1:
                    retStr = "Channel 1:";
                    break;
                case MTEnum.ChannelEnum.Channel_2:
                    retStr = "Channel 2:";
                    break;
                case MTEnum.ChannelEnum.Channel_3:
                    retStr = "Channel 3:";
                    break;
                case MTEnum.ChannelEnum.Channel_4:
                    retStr = "Channel 4:";
                    break;
                case MTEnum.ChannelEnum.Channel_5:
                    retStr = "Channel 5:";
                    break;
                case MTEnum.ChannelEnum.Channel_6:
                    retStr = "Channel 6:";
                    break;
                case MTEnum.ChannelEnum.Channel_7:
                    retStr = "Channel 7:";
                    break;
                case MTEnum.ChannelEnum.Channel_8:
                    retStr = "Channel 8:";
                    break;
                case MTEnum.ChannelEnum.Channel_9:
                    retStr = "Channel 9:";
                    break;
                case MTEnum.ChannelEnum.Channel_10:
                    retStr = "Channel 10:";
                    break;
                case MTEnum.ChannelEnum.Channel_11:
                    retStr = "Channel 11:";
                    break;
                case MTEnum.ChannelEnum.Channel_12:
                    retStr = "Channel 12:";
                    break;
                case MTEnum.ChannelEnum.Channel_13:
                    retStr = "Channel 13:";
                    break;
                case MTEnum.ChannelEnum.Channel_14:
                    retStr = "Channel 14:";
                    break;
                case MTEnum.ChannelEnum.Channel_15:
                    retStr = "Channel 15:";
                    break;
                case MTEnum.ChannelEnum.Channel_16:
                    retStr = "Channel 16:";
                    break;

            }
            return retStr;
        }
        /// <summary>
        /// Rebuilds calNeeded from scratch on every call. Only helpers with IsUsed set contribute.
        /// The heading is written once, before the first used channel, even when that channel needs
        /// no calibration. When no channel is used, calNeeded ends up as an empty string.
        /// </summary>
        private void CreateCalNeeded(IDictionary<MTEnum.ChannelEnum, WizardChanHelper> tmpWizardChanHelper)
        {
            StringBuilder sb = new StringBuilder("");
            // Despite its name, this becomes true once the heading has been written and stays true
            // for the rest of the loop.
            bool first = false;

            foreach(KeyValuePair<MTEnum.ChannelEnum, WizardChanHelper> ele in tmpWizardChanHelper)
            {
                // Unused channels add neither a heading nor a line.
                if (ele.Value.IsUsed)
                {
                    if (!first)
                    {
                        first = true;
                        sb.AppendLine("\t\t" + "Calibration Required");
                        sb.AppendLine("======================================");
                    }
                    // A bit field starting with all bits cleared, whose mask is then set from the
                    // channel's calibration mask narrowed to ushort, so the AnyOn and AllOn tests
                    // below see only those 16 bits.
                    UShortBitFieldClass test = new UShortBitFieldClass(UShortBitFieldClass.Flag.ALL_CLEARED);
                    test.Mask = (ushort)ele.Value.CalibrationMask;
                    // A channel whose mask has no bits set is used but gets no line under the
                    // heading.
                    if (test.AnyOn())
                    { 
                        // The prefix is the channel label plus three spaces, e.g. "Channel 2:   ",
                        // before any calibration names are appended.
                        string retStr = GetAppropriateChannelString(ele.Key) + "   ";
                        // The three-bit combination is tested first, so a mask with S-parameter,
                        // power, receiver and power-sensor bits all on still gets this single
                        // fixed line instead of the list built below.
                        if (test.AllOn((ushort)(MTEnum.CalMask.S_PARAM_CAL_NEEDED | MTEnum.CalMask.POWER_CAL_NEEDED | MTEnum.CalMask.RECEIVER_CAL_NEEDED)))
                        {
                            retStr += "S-Parameter, Power Cal, Receiver Cal/Normalization or Enhanced-Match Cal";
                            sb.Append(retStr);
                            sb.AppendLine();
                        }
                        else if (test.AllOn((ushort)(MTEnum.CalMask.POWER_SENSOR_CAL_NEEEDED | MTEnum.CalMask.RECEIVER_CAL_NEEDED)))
                        {
                            // Reached only when the three-bit combination above is not fully set
                            // but both power-sensor and receiver bits are; e.g. a mask with just
                            // those two bits prints "Channel 1:   Power Cal, Receiver
                            // Cal/Normalization or Enhanced-Match Cal".
                            retStr += "Power Cal, Receiver Cal/Normalization or Enhanced-Match Cal";
                            sb.Append(retStr);
                            sb.AppendLine();
                        }
                        else
                        {
                            // Otherwise each set bit adds its own label in a fixed order, and
                            // found inserts ", " between labels; e.g. S-parameter plus receiver
                            // bits give "S-Parameter Cal, Receiver Cal/Normalization or
                            // Enhanced-Match Cal".
                            bool found = false;
                            if (test.AllOn((ushort)MTEnum.CalMask.S_PARAM_CAL_NEEDED))
                            {
                                if (found)
                                {
                                    retStr += ", ";
                                }
                                retStr += "S-Parameter Cal";
                                found = true;
                            }
                            if (test.AllOn((ushort)MTEnum.CalMask.POWER_CAL_NEEDED))
                            {
                                if (found)
                                {
                                    retStr += ", ";
                                }
                                retStr += "Power Cal";
                                found = true;
                            }
                            if (test.AllOn((ushort)MTEnum.CalMask.RECEIVER_CAL_NEEDED))
                            {
                                if (found)
                                {
                                    retStr += ", ";
                                }
                                retStr += "Receiver Cal/Normalization or Enhanced-Match Cal";
                                found = true;
                            }
                            // The power-sensor bit is reported under the same "Power Cal" label as
                            // the power-calibration bit.
                            if (test.AllOn((ushort)MTEnum.CalMask.POWER_SENSOR_CAL_NEEEDED))
                            {
                                if (found)
                                {
                                    retStr += ", ";
                                }
                                retStr += "Power Cal";
                                found = true;
                            }
                            // If the mask had bits on but none of the four known flags, found
                            // stays false and no line is written for that channel.
                            if (found)
                            {
                                sb.AppendLine(retStr);
                            }
                        }
                    }
                }
            }
            // Replaces any earlier report held in the field.
            calNeeded = sb.ToString();
        }

        /// <summary>
        /// Picks the external source, internal source and receiver signals for a selection. With
        /// EnableUpConverter the IF signal is on the source side and RF is received; otherwise they
        /// swap. A selection that matches no case leaves all three ref arguments as passed, and the
        /// return value is then read from the caller's srcSignal.
        /// </summary>
        private MTEnum.MixerSignals SetSignalBaseOnConfigAssociated(IMixerWizardConfigurationSetup configToUse, ref IMixerSignalSetup extSrcSignal, ref IMixerSignalSetup srcSignal, ref IMixerSignalSetup rcvrSignal)
        {
            // This default is always replaced by srcSignal.Type before returning.
            MTEnum.MixerSignals signal = MTEnum.MixerSignals.RF;

            switch (configToUse.SelectionName)
            {
                case MTEnum.MixerConfigurationSel.NoFrequencyConversion_ReceiverLoSource:
                    extSrcSignal = configToUse.LOSignal;
                    if(EnableUpConverter)
                    {
                        srcSignal = configToUse.IFSignal;
                        rcvrSignal = configToUse.RFSignal;

                    }
                    else
                    {
                        srcSignal = configToUse.RFSignal;
                        rcvrSignal = configToUse.IFSignal;
                    }
                    break;

                // With the LO on the internal source, the input-side signal (IF when
                // up-converting, RF otherwise) moves to the external source.
                case MTEnum.MixerConfigurationSel.NoFrequencyConversion_SourceLoSource:
                    srcSignal = configToUse.LOSignal;
                    if (EnableUpConverter)
                    {
                        extSrcSignal = configToUse.IFSignal;
                        rcvrSignal = configToUse.RFSignal;
                    }
                    else
                    {
                        extSrcSignal = configToUse.RFSignal;
                        rcvrSignal = configToUse.IFSignal;
                    }
                    break;

                // Here the internal source always carries RF in both directions; only the receiver
                // signal follows EnableUpConverter.
                case MTEnum.MixerConfigurationSel.SingleConversion_LoSource:
                    extSrcSignal = configToUse.LOSignal;
                    if (EnableUpConverter)
                    {
                        rcvrSignal = configToUse.RFSignal;
                    }
                    else
                    {
                        rcvrSignal = configToUse.IFSignal;
                    }
                    srcSignal = configToUse.RFSignal;
                    break;
                // Both double-conversion selections share the same mapping as the receiver-LO
                // no-conversion case.
                case MTEnum.MixerConfigurationSel.DoubleConversion_NoLoSource:
                case MTEnum.MixerConfigurationSel.DoubleConversion_LoSource:
                    extSrcSignal = configToUse.LOSignal;
                    if (EnableUpConverter)
                    {
                        srcSignal = configToUse.IFSignal;
                        rcvrSignal = configToUse.RFSignal;
                    }
                    else
                    {
                        srcSignal = configToUse.RFSignal;
                        rcvrSignal = configToUse.IFSignal;
                    }
                    break;
            }
            signal = srcSignal.Type;
            return signal;
        }

        /// <summary>
        /// Overload that also fills two internal source slots and a master signal, using the
        /// measurement type. masterSetup is the input side (IF when up-converting, RF otherwise)
        /// and secondSetup the output side. Which slot gets which signal depends on the port:
        /// without the external ports test set only Port1 counts as the first source, with it Port1
        /// or Port2 do. The returned type is always masterSetup.Type, even in cases where
        /// masterSignal is set to the LO.
        /// </summary>
        private MTEnum.MixerSignals SetSignalBaseOnConfigAssociated(IMixerWizardConfigurationSetup configToUse, MTEnum.MixerMeasurementEnum measurement, ref IMixerSignalSetup extSrcSignal, ref IMixerSignalSetup src1Signal, ref IMixerSignalSetup src2Signal, ref IMixerSignalSetup rcvrSignal, ref IMixerSignalSetup masterSignal)
        {
            // Always replaced by masterSetup.Type at the end.
            MTEnum.MixerSignals signal = MTEnum.MixerSignals.RF;

            IMixerSignalSetup masterSetup = null;
            IMixerSignalSetup secondSetup = null;
            
            if (EnableUpConverter)
            {
                masterSetup = configToUse.IFSignal;
                secondSetup = configToUse.RFSignal;
            }
            else
            {
                masterSetup = configToUse.RFSignal;
                secondSetup = configToUse.IFSignal;
            }

            switch (configToUse.SelectionName)
            {
                case MTEnum.MixerConfigurationSel.NoFrequencyConversion_ReceiverLoSource:
                    extSrcSignal = configToUse.LOSignal;
                    masterSignal = masterSetup;
                    rcvrSignal = secondSetup;
                    // Example: down-converting with the RF signal on Port2 and no test set puts IF
                    // in src1 and RF in src2.
                    if (!SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
                    {
                        if (masterSetup.Port == MTEnum.MixerPortSelection.Port1)
                        {
                            src1Signal = masterSetup;
                            src2Signal = secondSetup;
                        }
                        else
                        {
                            src1Signal = secondSetup;
                            src2Signal = masterSetup;
                        }
                    }
                    else
                    {
                        if (masterSetup.Port == MTEnum.MixerPortSelection.Port1 || masterSetup.Port == MTEnum.MixerPortSelection.Port2)
                        {
                            src1Signal = masterSetup;
                            src2Signal = secondSetup;
                        }
                        else
                        {
                            src1Signal = secondSetup;
                            src2Signal = masterSetup;
                        }

                    }
                    // For these three measurements the receiver is moved to the master
                    // (input-side) signal, replacing the output-side assignment made above.
                    if (measurement == MTEnum.MixerMeasurementEnum.Gain || measurement == MTEnum.MixerMeasurementEnum.OutputPower || measurement == MTEnum.MixerMeasurementEnum.ConversionLoss)
                    {
                        rcvrSignal = masterSetup;
                    }

                    break;

                // The LO signal becomes both receiver and master, the input side goes to the
                // external source, and the slot ordering follows the LO's port rather than the
                // master's.
                case MTEnum.MixerConfigurationSel.NoFrequencyConversion_SourceLoSource:
                    rcvrSignal = configToUse.LOSignal;
                    masterSignal = configToUse.LOSignal;
                    extSrcSignal = masterSetup;
                    if (!SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
                    {
                        if (configToUse.LOSignal.Port == MTEnum.MixerPortSelection.Port1)
                        {
                            src1Signal = configToUse.LOSignal;
                            src2Signal = secondSetup;
                        }
                        else
                        {
                            src1Signal = secondSetup;
                            src2Signal = configToUse.LOSignal;
                        }
                    }
                    else
                    {
                        if (configToUse.LOSignal.Port == MTEnum.MixerPortSelection.Port1 || configToUse.LOSignal.Port == MTEnum.MixerPortSelection.Port2)
                        {
                            src1Signal = configToUse.LOSignal;
                            src2Signal = secondSetup;
                        }
                        else
                        {
                            src1Signal = secondSetup;
                            src2Signal = configToUse.LOSignal;
                        }

                    }
                    break;

                // The LO serves as external source, receiver and master at once; the input-side
                // signal is paired with it in the two source slots.
                case MTEnum.MixerConfigurationSel.SingleConversion_LoSource:
                    extSrcSignal = configToUse.LOSignal;
                    rcvrSignal = configToUse.LOSignal;
                    masterSignal = configToUse.LOSignal;
                    if (!SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
                    {
                        if (masterSetup.Port == MTEnum.MixerPortSelection.Port1)
                        {
                            src1Signal = masterSetup;
                            src2Signal = configToUse.LOSignal;
                        }
                        else
                        {
                            src1Signal = configToUse.LOSignal;
                            src2Signal = masterSetup;
                        }
                    }
                    else
                    {
                        if (masterSetup.Port == MTEnum.MixerPortSelection.Port1 || masterSetup.Port == MTEnum.MixerPortSelection.Port2)
                        {
                            src1Signal = masterSetup;
                            src2Signal = configToUse.LOSignal;
                        }
                        else
                        {
                            src1Signal = configToUse.LOSignal;
                            src2Signal = masterSetup;
                        }

                    }

                    break;
                // Both double-conversion selections use the same assignments: LO external, output
                // side received, input side as master.
                case MTEnum.MixerConfigurationSel.DoubleConversion_NoLoSource:
                case MTEnum.MixerConfigurationSel.DoubleConversion_LoSource:
                    extSrcSignal = configToUse.LOSignal;
                    rcvrSignal = secondSetup;
                    masterSignal = masterSetup;
                    if (!SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
                    {
                        if (masterSetup.Port == MTEnum.MixerPortSelection.Port1)
                        {
                            src1Signal = masterSetup;
                            src2Signal = secondSetup;
                        }
                        else
                        {
                            src1Signal = secondSetup;
                            src2Signal = masterSetup;
                        }
                    }
                    else
                    {
                        if (masterSetup.Port == MTEnum.MixerPortSelection.Port1 || masterSetup.Port == MTEnum.MixerPortSelection.Port2)
                        {
                            src1Signal = masterSetup;
                            src2Signal = secondSetup;
                        }
                        else
                        {
                            src1Signal = secondSetup;
                            src2Signal = masterSetup;
                        }
                    }
                    break;
            }
            // Read from masterSetup regardless of which case ran or whether any case matched.
            signal = masterSetup.Type;
            return signal;
        }

        /// <summary>
        /// Overload that takes the conversion direction as a parameter instead of the
        /// EnableUpConverter property and also sets an on/off state for each internal source.
        /// signalSetup1 is the input side, signalSetup2 the LO and signalSetup3 the output side.
        /// The port tests use else-if chains, so a port none of them names leaves the source slots
        /// and states unchanged. The return value starts as the input-side type and is overridden
        /// in each case below.
        /// </summary>
        private MTEnum.MixerSignals SetSignalBaseOnConfigAssociated(IMixerWizardConfigurationSetup config, bool enableUpConvertor, MTEnum.MixerMeasurementEnum measurement, ref IMixerSignalSetup extSrcSignal, ref IMixerSignalSetup src1Signal, ref IMixerSignalSetup src2Signal, ref IMixerSignalSetup rcvrSignal, ref IMixerSignalSetup multipleSourceMasterSignal, ref MTEnum.IntSrcStateEnum src1State, ref MTEnum.IntSrcStateEnum src2State)
        {
            IMixerSignalSetup signalSetup1;
            IMixerSignalSetup signalSetup2;
            IMixerSignalSetup signalSetup3;
            MTEnum.MixerSignals type = MTEnum.MixerSignals.RF;
            if (enableUpConvertor)
            {
                signalSetup1 = config.IFSignal;
                signalSetup2 = config.LOSignal;
                signalSetup3 = config.RFSignal;
                // The default return type is the constant IF or RF for the direction, not read
                // from the signal setup.
                type = MTEnum.MixerSignals.IF;
            }
            else
            {
                signalSetup1 = config.RFSignal;
                signalSetup2 = config.LOSignal;
                signalSetup3 = config.IFSignal;
                type = MTEnum.MixerSignals.RF;
            }
            switch (config.SelectionName)
            {
                case MTEnum.MixerConfigurationSel.NoFrequencyConversion_ReceiverLoSource:
                case MTEnum.MixerConfigurationSel.DoubleConversion_NoLoSource:
                    {
                        // Without the test set, the input-side source is set OFF and the LO source
                        // ON; e.g. input on Port2 gives src1 = LO (ON), src2 = input (OFF). With
                        // the test set both sources are ON and only the order changes.
                        if (!SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
                        {
                            if (signalSetup1.Port == MTEnum.MixerPortSelection.Port1)
                            {
                                src1Signal = signalSetup1;
                                src2Signal = signalSetup2;
                                src1State = MTEnum.IntSrcStateEnum.OFF;
                                src2State = MTEnum.IntSrcStateEnum.ON;
                            }
                            else if (signalSetup1.Port == MTEnum.MixerPortSelection.Port2)
                            {
                                src1Signal = signalSetup2;
                                src2Signal = signalSetup1;
                                src1State = MTEnum.IntSrcStateEnum.ON;
                                src2State = MTEnum.IntSrcStateEnum.OFF;
                            }
                        }
                        else
                        {
                            if (signalSetup1.Port == MTEnum.MixerPortSelection.Port1 || signalSetup1.Port == MTEnum.MixerPortSelection.Port2)
                            {
                                src1Signal = signalSetup1;
                                src2Signal = signalSetup2;
                                src1State = MTEnum.IntSrcStateEnum.ON;
                                src2State = MTEnum.IntSrcStateEnum.ON;
                            }
                            else if (signalSetup1.Port == MTEnum.MixerPortSelection.Port3 || signalSetup1.Port == MTEnum.MixerPortSelection.Port4)
                            {
                                src1Signal = signalSetup2;
                                src2Signal = signalSetup1;
                                src1State = MTEnum.IntSrcStateEnum.ON;
                                src2State = MTEnum.IntSrcStateEnum.ON;
                            }
                        }
                        rcvrSignal = signalSetup3;
                        // For frequency response the LO becomes the master and sets the returned
                        // type; other measurements keep the input side as master with the default
                        // type.
                        if (measurement == MTEnum.MixerMeasurementEnum.FrequencyResponse)
                        {
                            multipleSourceMasterSignal = signalSetup2;
                            type = signalSetup2.Type;
                        }
                        else
                        {
                            multipleSourceMasterSignal = signalSetup1;
                        }
                        break;
                    }
                // Without the test set, the slot order follows the input signal's port; with it,
                // the order follows the output signal's port. E.g. no test set and input on Port1
                // gives src1 = LO (ON), src2 = output (OFF).
                case MTEnum.MixerConfigurationSel.NoFrequencyConversion_SourceLoSource:
                case MTEnum.MixerConfigurationSel.DoubleConversion_LoSource:
                    {
                        if (!SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
                        {
                            if (signalSetup1.Port == MTEnum.MixerPortSelection.Port1)
                            {
                                src1Signal = signalSetup2;
                                src2Signal = signalSetup3;
                                src1State = MTEnum.IntSrcStateEnum.ON;
                                src2State = MTEnum.IntSrcStateEnum.OFF;
                            }
                            else if (signalSetup1.Port == MTEnum.MixerPortSelection.Port2)
                            {
                                src1Signal = signalSetup3;
                                src2Signal = signalSetup2;
                                src1State = MTEnum.IntSrcStateEnum.OFF;
                                src2State = MTEnum.IntSrcStateEnum.ON;
                            }
                        }
                        else
                        {
                            if (signalSetup3.Port == MTEnum.MixerPortSelection.Port3 || signalSetup3.Port == MTEnum.MixerPortSelection.Port4)
                            {
                                src1Signal = signalSetup2;
                                src2Signal = signalSetup3;
                                src1State = MTEnum.IntSrcStateEnum.ON;
                                src2State = MTEnum.IntSrcStateEnum.ON;
                            }
                            else if (signalSetup3.Port == MTEnum.MixerPortSelection.Port1 || signalSetup3.Port == MTEnum.MixerPortSelection.Port2)
                            {
                                src1Signal = signalSetup3;
                                src2Signal = signalSetup2;
                                src1State = MTEnum.IntSrcStateEnum.ON;
                                src2State = MTEnum.IntSrcStateEnum.ON;
                            }
                        }
                        // Only these two measurements receive the output-side signal; all others
                        // receive the input side.
                        if (measurement == MTEnum.MixerMeasurementEnum.InputReturnLoss || measurement == MTEnum.MixerMeasurementEnum.HarmonicFrequency)
                        {
                            rcvrSignal = signalSetup3;
                        }
                        else
                        {
                            rcvrSignal = signalSetup1;
                        }
                        // In these selections the output side is always the master, and its type
                        // is returned.
                        multipleSourceMasterSignal = signalSetup3;
                        type = signalSetup3.Type;
                        break;
                    }
                // Single conversion orders the slots by the LO's port, makes the LO receiver and
                // master, and leaves both internal sources OFF whatever the port.
                case MTEnum.MixerConfigurationSel.SingleConversion_LoSource:
                    {
                        if (!SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
                        {
                            if (signalSetup2.Port == MTEnum.MixerPortSelection.Port1)
                            {
                                src1Signal = signalSetup2;
                                src2Signal = signalSetup3;
                            }
                            else if (signalSetup2.Port == MTEnum.MixerPortSelection.Port2)
                            {
                                src1Signal = signalSetup3;
                                src2Signal = signalSetup2;
                            }
                        }
                        else
                        {
                            if (signalSetup2.Port == MTEnum.MixerPortSelection.Port1 || signalSetup2.Port == MTEnum.MixerPortSelection.Port2)
                            {
                                src1Signal = signalSetup2;
                                src2Signal = signalSetup3;
                            }
                            else if (signalSetup2.Port == MTEnum.MixerPortSelection.Port3 || signalSetup2.Port == MTEnum.MixerPortSelection.Port4)
                            {
                                src1Signal = signalSetup3;
                                src2Signal = signalSetup2;
                            }
                        }
                        rcvrSignal = signalSetup2;
                        multipleSourceMasterSignal = signalSetup2;
                        type = signalSetup2.Type;
                        src1State = MTEnum.IntSrcStateEnum.OFF;
                        src2State = MTEnum.IntSrcStateEnum.OFF;
                        break;
                    }
            }

            return type;
        }

        /// <summary>
        /// Straight layout: input drives the internal source, output is received and the LO goes to
        /// the external source. It reads no instance state, so it is static.
        /// </summary>
        private static void GetAppropriateSingalForConfig3FreqSwp(ref IMixerSignalSetup srcSignal, ref IMixerSignalSetup rcvrSignal, ref IMixerSignalSetup extSrcSignal, IMixerSignalSetup inputSignal, IMixerSignalSetup outputSignal, IMixerSignalSetup loSignal)
        {
            srcSignal = inputSignal;
            rcvrSignal = outputSignal;
            extSrcSignal = loSignal;
        }

        /// <summary>
        /// Differs from the layout above only in the sources: the LO drives the internal source and
        /// the input signal goes to the external source.
        /// </summary>
        private static void GetAppropriateSignalForConfig2FreqSwp(ref IMixerSignalSetup srcSignal, ref IMixerSignalSetup rcvrSignal, ref IMixerSignalSetup extSrcSignal, IMixerSignalSetup inputSignal, IMixerSignalSetup outputSignal, IMixerSignalSetup loSignal)
        {
            srcSignal = loSignal;
            rcvrSignal = outputSignal;
            extSrcSignal = inputSignal;
        }

        /// <summary>
        /// Passes every argument unchanged to MixerHelperFunctions; dutSignal and dutFrom are
        /// forwarded by reference, so whatever the helper assigns reaches this method's caller.
        /// </summary>
        private MTEnum.MixerSignals GetAppropriateDutSignalForFreqSweep(MTEnum.MixerSignals prefType, ref IMixerSignalSetup dutSignal, IMixerSignalSetup srcSignal, IMixerSignalSetup rcvrSignal, IMixerSignalSetup extSrcSignal, ref MTEnum.MixerDutType dutFrom)
        {
            return MixerHelperFunctions.GetAppropriateDutSignalForFreqSweep(prefType, ref dutSignal, srcSignal, rcvrSignal, extSrcSignal, ref dutFrom);
        }
    }
}
