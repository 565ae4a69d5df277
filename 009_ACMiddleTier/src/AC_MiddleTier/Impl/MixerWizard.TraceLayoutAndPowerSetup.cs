/*
 * Turns mixer measurement choices into instrument settings. It maps a trace count or a channel to
 * a ChannelSubChannelLayoutEnum value, and for each measurement it picks a configuration group, a
 * preferred source signal and a calibration mask, and answers the two NeedToSet checks. Several of
 * these choices depend on the wizard's DualSourceArchitecture flag or its SweepType, which are
 * state shared across the wizard. SetWizardInEditMode chains the sweep-type filter, the
 * configuration lookup and the SystemControl channel collection to toggle edit mode on the
 * wizard's signals and on each channel's signals. Power and external-source setup are handed to
 * MixerHelperFunctions, and any active external sources on the channel are switched off first.
 */
using System.Collections.Generic;

using AC_MiddleTierPublic;
using System.Xml.Serialization;
using AC_MiddleTier.Impl;
using System.Runtime.Serialization;

namespace AC_MiddleTier.Impl {
    internal partial class MixerWizard : IMixerWizard, ISerializable {
        /// <summary>
        /// Maps a trace count to a layout: 1→One, 2→Two, 3→Three, 4→One_Four, 5→One_Four_Six. Any
        /// other count, including 0, negatives and anything above 5, keeps the initial One.
        /// </summary>
        private MTEnum.ChannelSubChannelLayoutEnum findProperTraceLayout(int numTrace)
        {
            MTEnum.ChannelSubChannelLayoutEnum layout = MTEnum.ChannelSubChannelLayoutEnum.One; 
            switch (numTrace) 
            { 
                case 1: 
                    layout = MTEnum.ChannelSubChannelLayoutEnum.One;
                    break; 
                case 2: 
                    layout = MTEnum.ChannelSubChannelLayoutEnum.Two;
                    break; 
                case 3: 
                    layout = MTEnum.ChannelSubChannelLayoutEnum.Three;
                    break; 
                case 4: 
                    layout = MTEnum.ChannelSubChannelLayoutEnum.One_Four;
                    break; 
                case 5: 
                    layout = MTEnum.ChannelSubChannelLayoutEnum.One_Four_Six;
                    break; 
            } 
            return layout;
        }

        /// <summary>
        /// Maps a channel to a layout that grows with the channel number. Channels that share a
        /// layout fall through together, so Five and Six both give One_Four_Six, and Seven and
        /// Eight both give One_Four_Six_Seven. Thirteen through Sixteen and every unlisted value
        /// give AllTraces. Unlike findProperTraceLayout, this method never falls back to One for an
        /// unexpected input.
        /// </summary>
        private MTEnum.ChannelSubChannelLayoutEnum findProperLayout(MTEnum.ChannelEnum ch)
        {
            MTEnum.ChannelSubChannelLayoutEnum layout = MTEnum.ChannelSubChannelLayoutEnum.One; 
            switch (ch) 
            {
                case MTEnum.ChannelEnum.One: 
                    layout = MTEnum.ChannelSubChannelLayoutEnum.One;
                    break; 
                case MTEnum.ChannelEnum.Two: 
                    layout = MTEnum.ChannelSubChannelLayoutEnum.Two;
                    break; 
                case MTEnum.ChannelEnum.Three:
                    layout = MTEnum.ChannelSubChannelLayoutEnum.Three;
                    break; 
                case MTEnum.ChannelEnum.Four: 
                    layout = MTEnum.ChannelSubChannelLayoutEnum.One_Four;
                    break; 
                case MTEnum.ChannelEnum.Five: 
                case MTEnum.ChannelEnum.Six: 
                    layout = MTEnum.ChannelSubChannelLayoutEnum.One_Four_Six;
                    break; 
                case MTEnum.ChannelEnum.Seven: 
                case MTEnum.ChannelEnum.Eight: 
                    layout = MTEnum.ChannelSubChannelLayoutEnum.One_Four_Six_Seven;
                    break; 
                case MTEnum.ChannelEnum.Nine: 
                    layout = MTEnum.ChannelSubChannelLayoutEnum.One_Four_Six_Seven_Nine;
                    break; 
                case MTEnum.ChannelEnum.Ten: 
                    layout = MTEnum.ChannelSubChannelLayoutEnum.One_Four_Six_Seven_Nine_Ten;
                    break; 
                case MTEnum.ChannelEnum.Eleven: 
                case MTEnum.ChannelEnum.Twelve:
                    layout = MTEnum.ChannelSubChannelLayoutEnum.One_Four_Six_Seven_Nine_Ten_Eleven;
                    break;
                case MTEnum.ChannelEnum.Thirteen:
                case MTEnum.ChannelEnum.Fourteen:
                case MTEnum.ChannelEnum.Fifteen:
                case MTEnum.ChannelEnum.Sixteen:
                    layout = MTEnum.ChannelSubChannelLayoutEnum.AllTraces;
                    break;
                default:
                    layout = MTEnum.ChannelSubChannelLayoutEnum.AllTraces;
                    break;
            }
            return layout; 
        }

        /// <summary>
        /// Chooses the configuration group for a measurement, and the answer depends on
        /// DualSourceArchitecture. For example, CrLoY gives LO with dual sources but RF without,
        /// MagRfX gives IF versus LO, and NF gives RF versus IF. CrLoLeak (IF_Source) and ZinLO
        /// (RF_Source) map the same way in both. A measurement not named in the active switch keeps
        /// the RF default. The result is used as a key into ConfigurationSelected.
        /// </summary>
        private MTEnum.MixerConfigurationSel GetConfigAssociatedWithMeasurement(MTEnum.MixerMeasurementEnum measurement) {
            MTEnum.MixerConfigurationSel retVal = MTEnum.MixerConfigurationSel.RF;
            if (DualSourceArchitecture) {
                switch (measurement) {
                    case MTEnum.MixerMeasurementEnum.CrGndOX:
                    case MTEnum.MixerMeasurementEnum.PwrGndOX:
                    case MTEnum.MixerMeasurementEnum.SaGndOX:
                    case MTEnum.MixerMeasurementEnum.NF:
                        retVal = MTEnum.MixerConfigurationSel.RF;
                        break;
                    case MTEnum.MixerMeasurementEnum.CrLoY:
                    case MTEnum.MixerMeasurementEnum.PwrLoInLoY:
                    case MTEnum.MixerMeasurementEnum.LoLeakRfIn:
                        retVal = MTEnum.MixerConfigurationSel.LO;
                        break;
                    case MTEnum.MixerMeasurementEnum.MagRfX:
                    case MTEnum.MixerMeasurementEnum.ConvGnRij:
                        retVal = MTEnum.MixerConfigurationSel.IF;
                        break;
                    case MTEnum.MixerMeasurementEnum.CrLoLeak:
                        retVal = MTEnum.MixerConfigurationSel.IF_Source;
                        break;
                    case MTEnum.MixerMeasurementEnum.ZinLO:
                        retVal = MTEnum.MixerConfigurationSel.RF_Source;
                        break;
                }
            } else {
                switch (measurement) {
                    case MTEnum.MixerMeasurementEnum.CrGndOX:
                    case MTEnum.MixerMeasurementEnum.PwrGndOX:
                    case MTEnum.MixerMeasurementEnum.SaGndOX:
                    case MTEnum.MixerMeasurementEnum.CrLoY:
                    case MTEnum.MixerMeasurementEnum.PwrLoInLoY:
                    case MTEnum.MixerMeasurementEnum.LoLeakRfIn:
                        retVal = MTEnum.MixerConfigurationSel.RF;
                        break;
                    case MTEnum.MixerMeasurementEnum.MagRfX:
                    case MTEnum.MixerMeasurementEnum.ConvGnRij:
                        retVal = MTEnum.MixerConfigurationSel.LO;
                        break;
                    case MTEnum.MixerMeasurementEnum.NF:
                        retVal = MTEnum.MixerConfigurationSel.IF;
                        break;
                    case MTEnum.MixerMeasurementEnum.CrLoLeak:
                        retVal = MTEnum.MixerConfigurationSel.IF_Source;
                        break;
                    case MTEnum.MixerMeasurementEnum.ZinLO:
                        retVal = MTEnum.MixerConfigurationSel.RF_Source;
                        break;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Copies a measurement's settings onto a trace. SetResponse runs first, so the numerator,
        /// denominator and driving port are written onto the response after its type is set. Those
        /// three are copied only for TransmissionSParam and are left untouched for any other
        /// response. The alternate trace name display is switched on in every case.
        /// </summary>
        private void SetUpTrace(ITrace traceToUse, IMixerWizardMeasurement measurement) {
            traceToUse.SetResponse(measurement.Response);
            if (measurement.Response == MTEnum.ResponseEnum.TransmissionSParam) {
                traceToUse.Response.Numerator = measurement.Numerator;
                traceToUse.Response.Denominator = measurement.Denominator;
                traceToUse.Response.DrivingPort = measurement.DrivingPort;
            }
            traceToUse.GraphType = measurement.Format;
            traceToUse.TraceName = measurement.TraceName;
            traceToUse.DisplayAltTraceName = true;
        }

        /// <summary>
        /// Returns true for CrGndOX, PwrGndOX, MagRfX, ConvGnRij and NF. This set does not overlap
        /// with the one in NeedToSetSrcEqEqualsRcvrEq, so no measurement gets true from both
        /// checks.
        /// </summary>
        private bool NeedToSetRcvrEqEqualsSrcEq(MTEnum.MixerMeasurementEnum measName) {
            bool retVal = false;
            switch (measName) {
                case MTEnum.MixerMeasurementEnum.CrGndOX:
                case MTEnum.MixerMeasurementEnum.PwrGndOX:
                case MTEnum.MixerMeasurementEnum.MagRfX:
                case MTEnum.MixerMeasurementEnum.ConvGnRij:
                case MTEnum.MixerMeasurementEnum.NF:
                    retVal = true;
                    break;
                default:
                    retVal = false;
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// Returns true only for CrLoY and PwrLoInLoY. Every other measurement returns false,
        /// including those for which NeedToSetRcvrEqEqualsSrcEq is true.
        /// </summary>
        private bool NeedToSetSrcEqEqualsRcvrEq(MTEnum.MixerMeasurementEnum measName) {
            bool retVal = false;
            switch (measName) {
                case MTEnum.MixerMeasurementEnum.CrLoY:
                case MTEnum.MixerMeasurementEnum.PwrLoInLoY:
                    retVal = true;
                    break;
                default:
                    retVal = false;
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// Picks the source signal for a measurement. The six cases listed first give Rfin. MagRfX,
        /// ConvGnRij, NF and every unlisted measurement give LoInMixer. The three cases mapped to
        /// LoInMixer by name are the same set IsLoCentricMeasurement reports.
        /// </summary>
        private MTEnum.MixerDutType GetPreferableSrcSignal(MTEnum.MixerMeasurementEnum measurement) {
            MTEnum.MixerDutType signal = MTEnum.MixerDutType.Rfin;
            switch (measurement) {
                case MTEnum.MixerMeasurementEnum.CrGndOX:
                case MTEnum.MixerMeasurementEnum.PwrGndOX:
                case MTEnum.MixerMeasurementEnum.SaGndOX:
                case MTEnum.MixerMeasurementEnum.CrLoY:
                case MTEnum.MixerMeasurementEnum.PwrLoInLoY:
                case MTEnum.MixerMeasurementEnum.LoLeakRfIn:
                    signal = MTEnum.MixerDutType.Rfin;
                    break;
                case MTEnum.MixerMeasurementEnum.MagRfX:
                case MTEnum.MixerMeasurementEnum.ConvGnRij:
                    signal = MTEnum.MixerDutType.LoInMixer;
                    break;
                case MTEnum.MixerMeasurementEnum.NF:
                    signal = MTEnum.MixerDutType.LoInMixer;
                    break;
                default:
                    signal = MTEnum.MixerDutType.LoInMixer;
                    break;
            }
            return signal;
        }

        /// <summary>
        /// Picks the calibration mask for a measurement. ZinLO and CrLoLeak get NormalCombRF,
        /// SaGndOX and LoLeakRfIn get CplDivCombRF, and the remaining seven listed measurements get
        /// NormalBB. A measurement not named here returns default(MTEnum.MixerCalibrationMask),
        /// which is the enum's zero value.
        /// </summary>
        private MTEnum.MixerCalibrationMask GetAppropriateCalMask(MTEnum.MixerMeasurementEnum meas) {
            MTEnum.MixerCalibrationMask retVal = default(MTEnum.MixerCalibrationMask);
            switch (meas) {
                case MTEnum.MixerMeasurementEnum.ZinLO:
                    retVal = MTEnum.MixerCalibrationMask.NormalCombRF; 
                    break;
                case MTEnum.MixerMeasurementEnum.SaGndOX:
                    retVal = MTEnum.MixerCalibrationMask.CplDivCombRF;
                    break;
                case MTEnum.MixerMeasurementEnum.LoLeakRfIn:
                    retVal = MTEnum.MixerCalibrationMask.CplDivCombRF;
                    break;
                case MTEnum.MixerMeasurementEnum.CrLoLeak:
                    retVal = MTEnum.MixerCalibrationMask.NormalCombRF;
                    break;
                case MTEnum.MixerMeasurementEnum.CrGndOX:
                case MTEnum.MixerMeasurementEnum.PwrGndOX:
                case MTEnum.MixerMeasurementEnum.CrLoY:
                case MTEnum.MixerMeasurementEnum.PwrLoInLoY:
                case MTEnum.MixerMeasurementEnum.MagRfX:
                case MTEnum.MixerMeasurementEnum.ConvGnRij:
                case MTEnum.MixerMeasurementEnum.NF:
                    retVal = MTEnum.MixerCalibrationMask.NormalBB;
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// Adds the global IsExternalPortsTestSetOn setting from SystemControl's configuration
        /// before delegating to MixerHelperFunctions.SetupPower, so callers do not have to read it
        /// themselves.
        /// </summary>
        private MTEnum.MixerValidStatus SetupPower(IIWizardChanHelper wzdHlp, MTEnum.ChannelEnum chanNum, bool bUsedMultiInterSrc, bool enableModBB) {
            return MixerHelperFunctions.SetupPower(wzdHlp, chanNum, bUsedMultiInterSrc, SystemControl.Instance.Configuration.IsExternalPortsTestSetOn, enableModBB);
        }

        /// <summary>
        /// Deactivates any active external sources on the channel, then hands off to
        /// MixerHelperFunctions.SetupExtSrc with the wizard's current SweepType.
        /// </summary>
        public MTEnum.MixerValidStatus SetupExtSrc(IIWizardChanHelper wzdHlp, MTEnum.ChannelEnum chanNum) {
            // The loop steps the enum's underlying integer, so it visits every value numerically
            // from ExtSrc_1 through ExtSrc_4. Only sources found active are written.
            for (MTEnum.ExtSrcEnum ix = MTEnum.ExtSrcEnum.ExtSrc_1; ix <= MTEnum.ExtSrcEnum.ExtSrc_4; ix++) {
                if (SystemControl.Instance.ChannelCollection[chanNum].ExternalSrcControl[ix].IsActive) {
                    SystemControl.Instance.ChannelCollection[chanNum].ExternalSrcControl[ix].IsActive = false;
                }
            }
            return MixerHelperFunctions.SetupExtSrc(wzdHlp, chanNum, SweepType);
        }

        /// <summary>
        /// Filters measurements by sweep type. Under FrequencyOffset only CrLoLeak and ZinLO pass.
        /// Under Frequency those two are the only ones rejected. Any other sweep type accepts every
        /// measurement, because isAppropriate starts as true.
        /// </summary>
        private bool IsMeasurementAppropForSweepType(MTEnum.MixerMeasurementEnum type, MTEnum.SweepTypeEnum swpType) {
            bool isAppropriate = true;
            if (swpType == MTEnum.SweepTypeEnum.FrequencyOffset) {
                switch (type) {
                    case MTEnum.MixerMeasurementEnum.CrLoLeak:
                    case MTEnum.MixerMeasurementEnum.ZinLO:
                        isAppropriate = true;
                        break;
                    default:
                        isAppropriate = false;
                        break;
                }
            } else if (swpType == MTEnum.SweepTypeEnum.Frequency) {
                switch (type) {
                    case MTEnum.MixerMeasurementEnum.CrLoLeak:
                    case MTEnum.MixerMeasurementEnum.ZinLO:
                        isAppropriate = false;
                        break;
                    default:
                        isAppropriate = true;
                        break;
                }
            }
            return isAppropriate;
        }

        /// <summary>
        /// This function will set the edit mode of all the signals related to the measurements that are selected.
        /// </summary>
        /// <param name="value">The edit mode to set.</param>
        internal void SetWizardInEditMode(bool value)
        {
            // Only measurements that are selected and also pass the sweep-type filter are touched.
            // Several measurements may map to the same configuration group or channel; the same
            // signals are then simply written again with the same value.
            foreach (KeyValuePair<MTEnum.MixerMeasurementEnum, IMixerWizardMeasurement> measSelection in measurementSelected)
            {
                if (measSelection.Value.IsSelected && IsMeasurementAppropForSweepType(measSelection.Key, SweepType))
                {
                    MTEnum.MixerConfigurationSel config = this.GetConfigAssociatedWithMeasurement(measSelection.Key);
                    // The indexer throws KeyNotFoundException if the group returned above has no
                    // entry in ConfigurationSelected.
                    IMixerWizardConfigurationSetup configSetup = ConfigurationSelected[config];
                    configSetup.RFSignal.InEditMode = value;
                    configSetup.LOSignal.InEditMode = value;
                    configSetup.IFSignal.InEditMode = value;
                    
                    // Since we've cloned varibles previously, we have to explicitly 
                    // set the value of InEditmode again.
                    ((MixerSignal)SystemControl.Instance.ChannelCollection[measSelection.Value.Channel].CurrentApplication.MixerSetup.RFSignal).InEditMode = value;
                    ((MixerSignal)SystemControl.Instance.ChannelCollection[measSelection.Value.Channel].CurrentApplication.MixerSetup.LOSignal).InEditMode = value;
                    ((MixerSignal)SystemControl.Instance.ChannelCollection[measSelection.Value.Channel].CurrentApplication.MixerSetup.IFSignal).InEditMode = value;
                }
            }
        }

        /// <summary>
        /// Returns true for NF, MagRfX and ConvGnRij, the three measurements that
        /// GetPreferableSrcSignal maps to LoInMixer by name. Any other value returns false.
        /// </summary>
        private bool IsLoCentricMeasurement(MTEnum.MixerMeasurementEnum measurement) {
            bool retVal = false;
            if (measurement == MTEnum.MixerMeasurementEnum.NF
                || measurement == MTEnum.MixerMeasurementEnum.MagRfX
                || measurement == MTEnum.MixerMeasurementEnum.ConvGnRij) {

                retVal = true;
            }
            return retVal;
        }
    }
}
