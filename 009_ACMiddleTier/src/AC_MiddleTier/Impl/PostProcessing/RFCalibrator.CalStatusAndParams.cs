/*
 * Turns the RF calibration on or off for one channel and exposes its related settings. The
 * CalStatus setter checks the stored cal against the receiver setup in ValidateRcvrConfig. It then
 * brings the sweep type, power-sweep ports, point count and frequency limits in line with the cal,
 * and sets whether impedance transformation and flexible cal may be turned on. Finally it sets
 * action flags and pushes them with SettingChanges. Failures are held in one exception and
 * rethrown only after this work, and the finally block always updates the corrected status and
 * raises calStatusEvent. The remaining members pass through to the error-term table, the
 * per-method parameter objects and the display-setup save and restore.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Diagnostics;

using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using CenterSpace.NMath.Core;

using ExceptionEnum = AC_MiddleTierPublic.VNAException.ExceptionEnum;
using VNAArgumentException = AC_MiddleTierPublic.VNAException.VNAArgumentException;
using ActionBitField = AC_MiddleTier.Impl.ActionClass.ActionBitField;

using AC_MiddleTier.Impl.PostProcessing.Calibration;
using Mobius_USB_Interface;

namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// Expose items relating to the RFCalibrator
    /// </summary>
    internal partial class RFCalibrator : PostProcessingControlBase, IRFCalibrator, IIRFCalibratorCalAction
    {
        #region Properties

        /// <summary>
        /// Acts only when ValleNor is E5080 and picks one of three cases. During an RF cal
        /// measurement, auto gain ranging is turned on only if ThruRecip is required, QData is
        /// valid and high sensitivity is on; otherwise it is turned off. Outside a measurement,
        /// with QData present, gain ranging follows calStatus. With no QData, gain ranging is
        /// turned off. calStatus is read only in the second case.
        /// </summary>
        private void HandleCallToEnableQData(bool calStatus)
        {
            if (SysCtrl.ValleNor == ValleNor.E5080)
            {
                // Every branch below reads and writes this one gain-ranging object of the
                // channel's current application.
                IGainRanging gainRanging = SysCtrl.ChannelCollection[ChanNum].CurrentApplication.GainRanging;
                if (InRFCalMeasurementState)
                {
                    if (RFCalibratorHelper.RequireThruRecip(this.CalType) && QDataValid() &&
                        this.HighSensitivityMode)
                    {
                        // Writes and commits only on a real change, so repeated calls during a
                        // measurement do not commit again.
                        if (!gainRanging.AutoGainRangingEnabled)
                        {
                            gainRanging.AutoGainRangingEnabled = true;
                            if (this.IsAutoCal)
                            {
                                // For autocal the channel components are committed directly for
                                // ChanNum; other cal methods go through
                                // ActionClass.SettingChanges.
                                this.ChannelComponents.ForceCommit(ChanNum);
                            }
                            else
                            {
                                ActionClass.SettingChanges();
                            }
                        }
                    }
                    // If Thru.Recip is manual or not required and GR
                    // is still enabled, turn it off
                    else if (gainRanging.AutoGainRangingEnabled)
                    {
                        // Covers both a manual ThruRecip and a ThruRecip that is not needed, so
                        // gain ranging left on from an earlier state is cleared.
                        gainRanging.AutoGainRangingEnabled = false;
                        ActionClass.SettingChanges();
                    }
                }
                // Now proceed with turning on QData
                else if (QDataPresent())
                {
                    if (!this.InRFCalMeasurementState)
                    {
                        // Gain ranging mirrors the requested cal state. For example, CalStatus
                        // going true sets it true, and going false sets it false. When mobius2
                        // exists it is given the same value.
                        gainRanging.AutoGainRangingEnabled = calStatus;
                        ActionClass.SettingChanges();
                        if (mobius2 != null)
                        {
                            mobius2.EnableUseOfQData(calStatus);
                        }
                    }
                }
                else
                {
                    // Turn it off if it's on
                    if (gainRanging.AutoGainRangingEnabled)
                    {
                        // Without QData, gain ranging is forced off whatever calStatus is.
                        gainRanging.AutoGainRangingEnabled = false;
                        ActionClass.SettingChanges();
                    }
                }
            }
        }

        /// <summary>
        /// Callers pass allowed as true. ValleNor.E5080 skips every check. In each rejecting case,
        /// allowed is set to false, an important message is shown and a VNAArgumentException is
        /// thrown. Because allowed is passed by ref, the caller's variable is already false when it
        /// catches the exception. Cases that only warn show a help message and leave allowed
        /// unchanged.
        /// </summary>
        private void ValidateRcvrConfig(ref bool allowed)
        {
            if (SysCtrl.ValleNor == ValleNor.E5080)
            {
                allowed = true;
                return;
            }

            //For external testset.
            //If Cal with MS setup and freq is outside MS Band.
            //Not Allowed.
            //If Cal with Bband setup and freq is outside Switch.
            //Not Allowed.
            //If Cal outside allowable range of freq.

            if (SysConfig.OptionsAvailable.ReceiverOffset_007)
            {
                // The allowable-range test applies only to a cal taken with multiple source or
                // BBWave applied.
                if ((ExistingCal.MultipleSrcSetup.MsApplyInCal)||((ExistingCal.BBWaveSetup != null)&&(ExistingCal.BBWaveSetup.ApplyInCal)))
                {
                    // Rejects only when there is no overlap at all. For example, with MinFreqAllow
                    // at 10 MHz, a 1–5 MHz cal fails because its stop of 5 is below 10. A 5–20 MHz
                    // cal passes on partial overlap.
                    if (ExistingCal.StopFrequency < WorkingChan.MinFreqAllow)
                    {
                        allowed = false;
                        ChannelComponents.InformClientOfDisplayMessage(ChanNum, "Not Allowed.  Calibration freq is outside allowable Range.",
                            DisplayInfoType.Type_Important_Message);
                        throw new VNAArgumentException(ExceptionEnum.Options_Not_Available, "Not Allowed. Range exceed allowable range.", "Not Allowed.");
                    }

                    if (ExistingCal.StartFrequency > WorkingChan.MaxFreqAllow)
                    {
                        allowed = false;
                        ChannelComponents.InformClientOfDisplayMessage(ChanNum, "Not Allowed.  Calibration freq is outside allowable Range.",
                            DisplayInfoType.Type_Important_Message);
                        throw new VNAArgumentException(ExceptionEnum.Options_Not_Available, "Not Allowed. Range exceed allowable range.", "Not Allowed.");                       
                    }

                    if (allowed)
                    {
                        // These are warnings only: the cal was taken with a mode applied that the
                        // channel does not currently have on.
                        if (ExistingCal.MultipleSrcSetup.MsApplyInCal && !this.ChannelComponents.MultipleSourceControl.IsMultipleSourceOn)
                        {
                            this.ChannelComponents.InformClientOfDisplayMessage(ChanNum, "Cal may be invalid.  Cal done with Multiple Src On.",
                                DisplayInfoType.Type_Information_Help);
                        }

                        if ((ExistingCal.BBWaveSetup != null) && (ExistingCal.BBWaveSetup.ApplyInCal) && !this.ChannelComponents.TestSetControl.IsMMWavePanorama)                       
                        {
                            this.ChannelComponents.InformClientOfDisplayMessage(ChanNum, "Cal may be invalid.  Cal done in Panorama or MMWave mode.",
                                DisplayInfoType.Type_Information_Help);
                        }

                    }
                }
                
                //Assumption is that if in MS mode, can only set the leftover as external baseband begin.
                //If Cal with MS setup and freq is outside MS Band.
                //Not Allowed.

                if (this.ChannelComponents.MultipleSourceControl.IsMultipleSourceOn)
                {
                    if (ExistingCal.StopFrequency < this.ChannelComponents.MultipleSourceControl.StartFreq)
                    {
                        allowed = false;
                        ChannelComponents.InformClientOfDisplayMessage(ChanNum, "Not Allowed.  Calibration freq is outside MS band.",
                            DisplayInfoType.Type_Important_Message);
                        throw new VNAArgumentException(ExceptionEnum.Options_Not_Available, "Not Allowed. Range exceed multiple src band.", "Not Allowed.");                      
                    }

                    if (ExistingCal.StartFrequency > this.ChannelComponents.MultipleSourceControl.StopFreq)
                    {
                        allowed = false;
                        ChannelComponents.InformClientOfDisplayMessage(ChanNum, "Not Allowed.  Calibration freq is outside MS band.",
                            DisplayInfoType.Type_Important_Message);
                        throw new VNAArgumentException(ExceptionEnum.Options_Not_Available, "Not Allowed. Range exceed multiple src band.", "Not Allowed.");
                    }

                    // A start equal to the band stop would overlap at a single frequency, so it is
                    // rejected like no overlap.
                    if (ExistingCal.StartFrequency == this.ChannelComponents.MultipleSourceControl.StopFreq)
                    {
                        allowed = false;
                        ChannelComponents.InformClientOfDisplayMessage(ChanNum, "Not Allowed.  Calibration start is same as band stopFreq.",
                            DisplayInfoType.Type_Important_Message);
                        throw new VNAArgumentException(ExceptionEnum.Options_Not_Available, "Not Allowed. Range exceed multiple src band.", "Not Allowed.");
                    }

                    // Because of the else-if, at most one partial-overlap warning is shown even if
                    // the cal sticks out at both ends.
                    if (ExistingCal.StartFrequency < this.ChannelComponents.MultipleSourceControl.StartFreq)
                    {
                        ChannelComponents.InformClientOfDisplayMessage(ChanNum, "Cal may be invalid.  Calibration does not fall in MS Band.",
                            DisplayInfoType.Type_Information_Help);
                    }
                    else if (ExistingCal.StopFrequency > this.ChannelComponents.MultipleSourceControl.StopFreq)
                    {
                        ChannelComponents.InformClientOfDisplayMessage(ChanNum, "Cal may be invalid.  Calibration does not fall in MS Band.",
                            DisplayInfoType.Type_Information_Help);
                    }
                }

                //Assumption is that if in mmwave panorama mode, can only set900k.
                //If Cal with mmwave/panorama setup and freq is outside mmwave/panorama Band.
                //Not Allowed.

                if(this.ChannelComponents.TestSetControl.IsMMWavePanorama)
                {
                    // The lower bound defaults to the test set's band start. In panorama it is
                    // replaced by GetLowSrcFreq, which needs SysConfig to be a SystemConfiguration
                    // for the cast to succeed.
                    double minFreq = this.ChannelComponents.TestSetControl.BandStartFreq;
                    if (this.ChannelComponents.TestSetControl.IsPanorama)
                    {
                        minFreq = ((SystemConfiguration)SysConfig).GetLowSrcFreq();
                    }
                    // Uses the same no-overlap and equal-to-stop rules as the multiple-source
                    // band, but with minFreq as the lower edge.
                    if (ExistingCal.StopFrequency < minFreq)
                    {
                        allowed = false;
                        ChannelComponents.InformClientOfDisplayMessage(ChanNum, "Not Allowed.  Calibration freq is outside range.",
                             DisplayInfoType.Type_Important_Message);
                        throw new VNAArgumentException(ExceptionEnum.Options_Not_Available, "Not Allowed. Range exceed min/max allowed.", "Not Allowed.");
                    }

                    if (ExistingCal.StartFrequency > this.ChannelComponents.TestSetControl.BandStopFreq)
                    {
                        allowed = false;
                        ChannelComponents.InformClientOfDisplayMessage(ChanNum, "Not Allowed.  Calibration freq is outside range.",
                            DisplayInfoType.Type_Important_Message);
                        throw new VNAArgumentException(ExceptionEnum.Options_Not_Available, "Not Allowed. Range exceed min/max allowed.", "Not Allowed.");
                    }

                    if (ExistingCal.StartFrequency == this.ChannelComponents.TestSetControl.BandStopFreq)
                    {
                        allowed = false;
                        ChannelComponents.InformClientOfDisplayMessage(ChanNum, "Not Allowed.  Calibration start is equal to max. band stop freq.",
                            DisplayInfoType.Type_Important_Message);
                        throw new VNAArgumentException(ExceptionEnum.Options_Not_Available, "Not Allowed. Range exceed min/max allowed.", "Not Allowed.");
                    }

                    // Partial overlap with the mmwave/panorama band only warns; the else-if again
                    // limits this to one message.
                    if (ExistingCal.StartFrequency < minFreq)
                    {
                        ChannelComponents.InformClientOfDisplayMessage(ChanNum, "Cal may be invalid.  Calibration does not fall within range of mmwave/panorama band",
                            DisplayInfoType.Type_Information_Help);
                    }
                    else if (ExistingCal.StopFrequency > this.ChannelComponents.TestSetControl.BandStopFreq)
                    {
                        ChannelComponents.InformClientOfDisplayMessage(ChanNum, "Cal may be invalid.  Calibration does not fall within range of mmwave/panorama",
                            DisplayInfoType.Type_Information_Help);
                    }
                }                
            }
            //For external testset 26.5G
            //If cal with ModularBB mode
            //Not allowed
            //If cal outside allowable range of freq.
            if (allowed && ExistingCal.RcvrConfig == AppConfigType.ModulerBB)
            {
                // Without the ModularBB_080 option, the cal must overlap the channel's allowable
                // range, and a passing cal always gets the Modular-BB warning.
                if (!SysCtrl.Configuration.OptionsAvailable.ModularBB_080)
                {
                    if (ExistingCal.StopFrequency < WorkingChan.MinFreqAllow)
                    {
                        allowed = false;
                        ChannelComponents.InformClientOfDisplayMessage(ChanNum, "Not Allowed.  Calibration freq is outside allowable Range.",
                            DisplayInfoType.Type_Important_Message);
                        throw new VNAArgumentException(ExceptionEnum.Options_Not_Available, "Not Allowed. Range exceed allowable range.", "Not Allowed.");
                    }

                    if (ExistingCal.StartFrequency > WorkingChan.MaxFreqAllow)
                    {
                        allowed = false;
                        ChannelComponents.InformClientOfDisplayMessage(ChanNum, "Not Allowed.  Calibration freq is outside allowable Range.",
                            DisplayInfoType.Type_Important_Message);
                        throw new VNAArgumentException(ExceptionEnum.Options_Not_Available, "Not Allowed. Range exceed allowable range.", "Not Allowed.");                       
                    }

                    if (allowed)
                    {
                        ChannelComponents.InformClientOfDisplayMessage(ChanNum, "Cal may be invalid.  Cal done in Modular-BB mode.",
                            DisplayInfoType.Type_Information_Help);
                    }

                }
                else
                {
                    // With the option, a warning is shown only when the channel's current
                    // application is not itself in ModulerBB.
                    AppConfigType TestType = SysCtrl.ChannelCollection[ChanNum].CurrentApplication.AppConfigType;
                    if (TestType != AppConfigType.ModulerBB)
                    {
                        ChannelComponents.InformClientOfDisplayMessage(ChanNum, "Cal may be invalid.  Cal done in Modular-BB mode.",
                            DisplayInfoType.Type_Information_Help);
                    }
                }

            }

        }

        /// <summary>
        /// Apply or unapply calibration
        /// </summary>
        /// <returns> the calibration status</returns>
        public bool CalStatus
        {
            get
            {
                // Returns the stored applyCal flag that the setter leaves behind, which can differ
                // from the last requested value when applying fails.
                return applyCal;
            }
            set
            {
                // Set to false only when an ON request finds no cal or finds RF cal state. That
                // stops the min/max adjustment in the later off path. A validation failure leaves
                // it true.
                bool bCalSet = true;
                // Holds the most recent failure so the rest of the reconfiguration still runs. It
                // is thrown once all flags are set.
                Exception CalSetException = null;
                try
                {
                    // When the value is unchanged, nothing is reconfigured. The E5080 QData
                    // handling and the finally block still run.
                    if (applyCal != value)
                    {
                        // Marks the DSP measurement-translation config as changed before either
                        // branch, so even a failed toggle sends it.
                        this.ActionClass.ActionFlag.SetOn(ActionBitField.Flag.DSPChannelMeasTranslationConfig);

                        #region "ON"
                        if (value)
                        {
                            // Applying needs an existing cal and must not happen while in RF cal
                            // state; otherwise the error branch below runs.
                            if (CalExist && (!InRFCalState))
                            {
                                bool bCalAllowed = true;
                                try
                                {
                                    // A rejection is caught here so it surfaces later. bCalAllowed
                                    // is already false through the ref parameter, so the setup
                                    // block is skipped.
                                    ValidateRcvrConfig(ref bCalAllowed);
                                }
                                catch (VNAArgumentException eCalRcvrConfig)
                                {
                                    CalSetException = eCalRcvrConfig;
                                }

                                try
                                {
                                    #region "calSet try block"
                                    if (bCalAllowed)
                                    {
                                        // Cannot apply indexed segmented sweep calibration with interpolation.
                                        // Apply interpolation will not apply to multiple point power on both source();
                                        if ((this.ExistingCal.CalSweepType == SweepTypeEnum.IndexedBasedSegmented) &&
                                            (this.Interpolation))
                                        {
                                            ChannelComponents.InformClientOfDisplayMessage("Interpolation not apply in indexed base segmented sweep.",
                                                DisplayInfoType.Type_Information_Message);
                                        }

                                        // The power-sweep port setup is restored from the cal only
                                        // for E5071 and TRex.
                                        if ((SysCtrl.ValleNor == ValleNor.E5071) || (SysCtrl.ValleNor == ValleNor.TRex))
                                        {
                                            if (ExistingCal.CalSweepType == SweepTypeEnum.LinearPower)
                                            {
                                                IRFPowerSweepPortPowerCollection refPowerSweepPortPower = ExistingCal.PowerSweepSetup;
                                                // There are no dependencies between the ports in terms of power level coupling 
                                                // if anyone between the calibration is done at one port, it will not require to cal at the other port.
                                                if (refPowerSweepPortPower.NumPortUsedDuringCal > 1)
                                                {
                                                    // Coupled or Uncoupled during Cal, set to coupled to see the cal result.
                                                    if (refPowerSweepPortPower.MustBeCoupled != ChannelComponents.LinearFrequencySweep.PortPowerCollection.CouplePwrItems)
                                                    {
                                                        ChannelComponents.LinearFrequencySweep.PortPowerCollection.CouplePwrItems = refPowerSweepPortPower.MustBeCoupled;
                                                    }
                                                }

                                                // Set the num point when it is single power in calibration
                                                if (refPowerSweepPortPower.AllValidPortInSinglePower)
                                            {
                                                    ((RFPowerSweepPortPowerCollection)refPowerSweepPortPower).NonSinglePwrNumPoints = PowerSweep.NumPoints;
                                                }

                                                // Add port to powersweep.
                                                IPowerSweepPortPowerCollection powerSweepPortPower = this.PowerSweep.PowerSweepPortPowerCollection;
                                                ((PowerSweepPortPowerCollection)powerSweepPortPower).AssignCalibrationPorts(refPowerSweepPortPower, false);
                                                // Unlike the segmented case, a power-sweep cal turns
                                                // Interpolation off after the message.
                                                if(Interpolation)
                                                {
                                                    ChannelComponents.InformClientOfDisplayMessage("Interpolation not apply in powerSweep.",
                                                        DisplayInfoType.Type_Information_Message);
                                                    Interpolation = false;
                                                }
                                            }
                                        }
                                        // Now cal
                                        // Make sure we do not sweep type for CSA and CSB
                                        if (!IsCalInterchangable(this.ChannelSweepType, this.ExistingCal.CalSweepType))
                                        {
                                            try
                                            {
                                                SysCtrl.ChannelCollection[ChanNum].CurrentApplication.SweepType =
                                                    this.ExistingCal.CalSweepType;
                                                // After a successful switch, listeners are told
                                                // through checkAllowThruUpdateEvent with the value
                                                // true for this channel and application.
                                                if (checkAllowThruUpdateEvent != null)
                                                {
                                                    checkAllowThruUpdateEvent(this,
                                                        new ThreeParamEventArgs<bool>(true, ChanNum, AppName));
                                                }
                                            }
                                            catch (VNAArgumentException eUnAllowedSweepType)
                                            {
                                                // A refused sweep-type change is rethrown with the
                                                // inner message appended. The outer catch turns it
                                                // into a failed apply.
                                                ChannelComponents.InformClientOfDisplayMessage(ChanNum, "Not Allowed.  Cannot change sweeptype with current setup.",
                                                    DisplayInfoType.Type_Important_Message);
                                                bCalAllowed = false;
                                                throw new VNAArgumentException(ExceptionEnum.Options_Not_Available, "Not Allowed. Cannot change to sweep type with current setup. " + eUnAllowedSweepType.Message, "Not Allowed.");
                                            }
                                        }

                                        // The segmented-sweep cal setup is recalled only when
                                        // every earlier step allowed the cal.
                                        if (bCalAllowed)
                                            RecallSegmentedSweepCalSetup();
                                    }
                                    #endregion
                                }
                                catch (Exception e)
                                {
                                    // Any failure in the setup block leaves the cal unapplied,
                                    // because applyCal takes bCalAllowed just below.
                                    CalSetException = e;
                                    bCalAllowed = false;
                                }
                                applyCal = bCalAllowed;

                            }
                            else
                            {
                                try
                                {
                                    // In the error branch, applyCal is cleared and
                                    // embedding/de-embedding is turned off. Impedance
                                    // transformation is disallowed because applyCal is now false,
                                    // and for TRex and PUNA flexible cal is disallowed too. The
                                    // throw is caught at once into CalSetException.
                                    applyCal = false;
                                    if (ChannelComponents.EmbeddingDeembedding.IsOn)
                                    {
                                        ChannelComponents.EmbeddingDeembedding.IsOn = false;
                                    }
                                    ((ImpedanceTransformation)this.ChannelComponents.ImpedanceTransformation).AllowToBeTurnOn = this.applyCal;
                                    if (SysCtrl.ValleNor == ValleNor.TRex || SysCtrl.ValleNor == ValleNor.PUNA)
                                    {
                                        ((FlexCal)this.FlexibleCal).AllowToBeTurnOn = false;
                                    }
                                    // The message and exception kind tell RF cal state apart from
                                    // a missing cal. Both clear bCalSet.
                                    if (InRFCalState)
                                    {
                                        ChannelComponents.InformClientOfDisplayMessage(ChanNum, "Not Allowed to turn on RF Cal while in RFCalState.",
                                            DisplayInfoType.Type_Important_Message);
                                        bCalSet = false;
                                        throw new VNAArgumentException(ExceptionEnum.Options_Not_Available, "Not Allowed to turn on RF Cal while in RFCalState.", "Not Allowed.");
                                    }
                                    else
                                    {
                                        ChannelComponents.InformClientOfDisplayMessage(ChanNum, "RF Cal does not exist.",
                                            DisplayInfoType.Type_Important_Message);
                                        bCalSet = false;
                                        throw new VNAArgumentException(ExceptionEnum.CalDoesNotExist, "RF Cal does not exist.", "No Calibration.");
                                    }
                                }
                                catch (Exception e)
                                {
                                    CalSetException = e;
                                }
                            }
                        }
                        #endregion
                        #region "OFF"
                        else 
                        {
                            // Both paths clear applyCal. Only platforms other than E5080 also fix
                            // up the power sweep and embedding.
                            if (SysCtrl.ValleNor == ValleNor.E5080)
                            {
                                applyCal = value;
                            }
                            else
                            {
                                applyCal = value;
                                if (ExistingCal.CalSweepType == SweepTypeEnum.LinearPower)
                                {
                                    // A cal taken as a power sweep leaves the channel at two
                                    // points at least. For example, NumPoints 1 becomes 2, and 5
                                    // stays 5.
                                    if (PowerSweep.NumPoints == 1)
                                    {
                                        PowerSweep.NumPoints = 2;
                                    }
                                }

                                // Embedding/de-embedding is turned off when the cal is removed on
                                // platforms other than E5080.
                                if (ChannelComponents.EmbeddingDeembedding.IsOn)
                                {
                                    ChannelComponents.EmbeddingDeembedding.IsOn = false;
                                }
                            }
                        }
                        #endregion
                        // For E5071 and TRex, decides whether impedance transformation and
                        // flexible cal may be turned on, starting from the resulting applyCal.
                        if ((SysCtrl.ValleNor == ValleNor.E5071) || (SysCtrl.ValleNor == ValleNor.TRex))
                        {
                            bool AllowToBeTurnOn = this.applyCal;
                            // Without the external-ports test set, only a TwoPortNWay cal keeps
                            // the permission, and both features get the same value.
                            if (!SysConfig.IsExternalPortsTestSetOn)
                            {
                                if (ExistingCal.CalType != CalType.TwoPortNWay)
                                {
                                    AllowToBeTurnOn = false;
                                }
                                ((ImpedanceTransformation)ChannelComponents.ImpedanceTransformation).AllowToBeTurnOn = AllowToBeTurnOn;
                                AllowTurnedOnFlexibleCal(AllowToBeTurnOn);
                            }
                            else
                            {
                                // With the external test set, the permission depends on the cal
                                // type and its two-port subsets. bExtOn records whether a
                                // ThreeCal_Default subset was found.
                                bool bExtOn = false;
                                switch (this.ExistingCal.CalType)
                                {
                                    // ACOnly cal types grant both permissions as true even when
                                    // applyCal is false.
                                    case CalType.ThreeCal_ACOnly:
                                    case CalType.MultiCal_ACOnly:
                                        {
                                            bExtOn = true;
                                            AllowTurnedOnFlexibleCal(true);
                                            AllowToBeTurnOn = true;
                                            break;
                                        }
                                    case CalType.TwoPortNWay:
                                        {
                                            // When subset 0 is ThreeCal_Default, flexible cal
                                            // follows applyCal only with the
                                            // TransReflectMeas1AndDirect port selection; otherwise
                                            // it is disallowed.
                                            if (this.ExistingCal.TwoPortSubSets[CalNum.Subset0].CalType == TwoPortCalType.ThreeCal_Default)
                                            {
                                                bExtOn = true;
                                                if (this.ExistingCal.TwoPortSubSets[CalNum.Subset0].PortSelection ==
                                                    TransmissionPort.TransReflectMeas1AndDirect)
                                                {
                                                    AllowTurnedOnFlexibleCal(AllowToBeTurnOn);
                                                }
                                                else
                                                {
                                                    AllowTurnedOnFlexibleCal(false);
                                                }
                                            }
                                            else if (this.ExistingCal.TwoPortSubSets[CalNum.Subset1].IsUsed)
                                            {
                                                if (this.ExistingCal.TwoPortSubSets[CalNum.Subset1].CalType == TwoPortCalType.ThreeCal_Default)
                                                {
                                                    bExtOn = true;
                                                }
                                                AllowTurnedOnFlexibleCal(false);
                                            }
                                            else
                                            {
                                                AllowTurnedOnFlexibleCal(false);
                                            }
                                            // Without a ThreeCal_Default subset, impedance
                                            // transformation is disallowed for TwoPortNWay.
                                            if (bExtOn == false)
                                            {
                                                AllowToBeTurnOn = false;
                                            }
                                            break;
                                        }
                                    default:
                                        {
                                            // Other cal types disallow impedance transformation
                                            // and leave the flexible-cal permission unchanged.
                                            AllowToBeTurnOn = false;
                                            break;
                                        }
                                }
                                ((ImpedanceTransformation)ChannelComponents.ImpedanceTransformation).AllowToBeTurnOn = AllowToBeTurnOn;
                            }
                        }

                        // When the cal is applied, the channel is brought in line with it. An
                        // autocal method only restarts the sweep and reports the frequency change.
                        if (applyCal)
                        {
                            if (CheckIFAutocal(CalMethod))
                            {
                                try
                                {
                                    this.ActionClass.ActionFlag.SetOn(ActionBitField.Flag.RestartSweep);
                                    InformCalOfFreqChange();
                                }
                                catch (System.Exception e)
                                {
                                    MtELWrapper.WriteErrorToEventLog("Exception occur when Cal method is trad.autocal or topshelf in trying to turn on calibration.", e);
                                    CalSetException = e;
                                }
                            }
                            else
                            {
                                try
                                {
                                    //If it is a CW only calibration, no Freq adjustment
                                    //If the full sweep calibration remain the same as cw mode. It will get a arguement error. This is not necessary.
                                    if (!ExistingCal.CwMode && !ExistingCal.PowerSweepSetup.AllValidPortInSinglePower)
                                    {
                                        if (IsLogOrLinearFreqDisplay())
                                        {
                                            if (ActionClass.DisplayDatapoints > ExistingCal.CalPoints)
                                            {
                                                int numPoints = ExistingCal.CalPoints;
                                                if (WorkingChan.MaxPointsAllow < ExistingCal.CalPoints)
                                                {
                                                    numPoints = WorkingChan.MaxPointsAllow;
                                                }
                                                ChannelComponents.LinearFrequencySweep.Frequency.NumPoints = numPoints;
                                            }
                                            else
                                            {
                                                // The numpoint of segment sweep cannot change. If you do this. The freq is monoincreasing, no result for segment sweep
                                                if (((SysCtrl.ValleNor == ValleNor.E5071) || (SysCtrl.ValleNor == ValleNor.TRex))
                                                    && (ChannelSweepType == SweepTypeEnum.SegmentSweep))
                                                {
                                                    int numPoints = ExistingCal.CalPoints;
                                                    if (WorkingChan.MaxPointsAllow < ExistingCal.CalPoints)
                                                    {
                                                        numPoints = WorkingChan.MaxPointsAllow;
                                                        ChannelComponents.LinearFrequencySweep.Frequency.NumPoints = numPoints;
                                                    }
                                                }
                                            }
                                        }
                                        else if (ChannelSweepType == SweepTypeEnum.LinearPower)
                                        {
                                            // A linear power sweep is cut the same way, using
                                            // ActionClass.Datapoints and the channel's
                                            // LinearPowerSweep.
                                            if (this.ActionClass.Datapoints > ExistingCal.CalPoints)
                                            {
                                                int numPoints = ExistingCal.CalPoints;
                                                if (WorkingChan.MaxPointsAllow < ExistingCal.CalPoints)
                                                {
                                                    numPoints = WorkingChan.MaxPointsAllow;
                                                }
                                                ChannelComponents.LinearPowerSweep.NumPoints = numPoints;
                                            }
                                        }

                                        ActionClass.AdjustMaxPoints(WorkingChan.MaxPointsAllow);
                                    }
                                    else if (ExistingCal.PowerSweepSetup.AllValidPortInSinglePower)
                                    {
                                        if (ChannelSweepType == SweepTypeEnum.LinearPower)
                                        {
                                            ChannelComponents.LinearPowerSweep.NumPoints = ExistingCal.PowerSweepSetup.NumPoints;
                                        }
                                    }
                                    // The frequency limits are applied on every non-autocal apply
                                    // path, before CW mode is restored.
                                    ActionClass.AdjustMinMaxFreqs(WorkingChan.MinFreqAllow, WorkingChan.MaxFreqAllow);

                                    // A cal taken in CW mode turns CW on at the cal's CW
                                    // frequency, but only for frequency displays.
                                    if(IsLogOrLinearFreqDisplay() && ExistingCal.CwMode)
                                    {
                                        ActionClass.ChannelComponents.CwMode.IsCwOn = true;
                                        ActionClass.ChannelComponents.CwMode.CwFrequency = ExistingCal.CwFrequency;
                                    }
                                    
                                    // The sweep restart and the frequency-change notice come after
                                    // the point and frequency changes so they see the final
                                    // values.
                                    this.ActionClass.ActionFlag.SetOn(ActionBitField.Flag.RestartSweep);
                                    InformCalOfFreqChange();

                                    
                                }
                                catch (System.Exception e)
                                {
                                    MtELWrapper.WriteErrorToEventLog("Exception occurs when trying to adjust numpoints or freq when trying to turn calibration on.", e);
                                    CalSetException = e;
                                }
                            }
                        }
                        else 
                        {
                            try
                            {
                                // When the cal is off, limits are reapplied unless an ON request
                                // failed for a missing cal or RF cal state. A failed validation
                                // still reaches this path.
                                if (bCalSet)
                                {
                                    ActionClass.AdjustMinMaxFreqs(WorkingChan.MinFreqAllow, WorkingChan.MaxFreqAllow);
                                    ActionClass.AdjustMaxPoints(WorkingChan.MaxPointsAllow);
                                }
                            }
                            catch (System.Exception e)
                            {
                                MtELWrapper.WriteErrorToEventLog("Exception occurs when trying to adjust numpoints or freq when trying to turn calibration on (2).", e);
                                CalSetException = e;
                            }
                        }
                        // On any change of value, these flags and SettingChanges stop and restart
                        // the sweep, clear the buffer and resend the channel and measurement
                        // config.
                        this.ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendStopSweep |
                                                          ActionBitField.Flag.SendStartSweep |
                                                          ActionBitField.Flag.ClearDataBuffer |
                                                          ActionBitField.Flag.SendGenChannelConfig |
                                                          ActionBitField.Flag.SendMeasurementConfig);
                        this.ActionClass.SettingChanges();

                    }
                    if (SysCtrl.ValleNor == ValleNor.E5080)
                    {
                        // Runs even when the value did not change. It passes the stored result,
                        // not the requested value.
                        this.HandleCallToEnableQData(this.CalStatus);
                    }

                    // The deferred failure is thrown only after all reconfiguration and flagging
                    // above.
                    if (CalSetException != null) { throw CalSetException; }
                }
                catch (VNAArgumentException eCalRcvrConfig)
                {
                    // VNAArgumentException passes up without logging; other exceptions are logged
                    // with their full text first.
                    throw eCalRcvrConfig;
                }
                catch (Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception in RFCalibrator.CalStatus: " + e.ToString());
                    throw e;
                }
                finally
                {
                    // Runs after success or failure, so listeners always receive the final
                    // applyCal for this channel and application.
                    SetCalCorrectedStatus();
                    if (calStatusEvent != null)
                    {
                        calStatusEvent(this, new ThreeParamEventArgs<bool>(
                                                            applyCal,
                                                            this.ActionClass.ChannelNumber,
                                                            this.ActionClass.AppName));
                    }
                }
            }
        }

        /// <summary>
        /// Sets the flexible-cal permission through the concrete FlexCal type when it exists. Any
        /// exception is swallowed, so this step never aborts CalStatus.
        /// </summary>
        private void AllowTurnedOnFlexibleCal(bool bAllow)
        {
            try
            {
                if (FlexibleCal != null)
                {
                    ((FlexCal)FlexibleCal).AllowToBeTurnOn = bAllow;
                }
            }
            catch (Exception)
            {
            }            
        }

        /// <summary>
        /// Determines if two types of sweeps are interchangeable.
        /// </summary>
        /// <param name="calA">Type of sweep used for cal A.</param>
        /// <param name="calB">Type of sweep used for cal B.</param>
        /// <returns>Returns if sweeps are interchangeable or not.</returns>
        public bool IsCalInterchangable(SweepTypeEnum calA, SweepTypeEnum calB)
        {
            // The result is symmetric: equal types match, and LinearFrequency and SegmentSweep
            // match each other. For example, (SegmentSweep, LinearFrequency) gives true, and
            // (LinearPower, LinearFrequency) gives false.
            if (calA == calB)
            {
                return true;
            }
            if (calA == SweepTypeEnum.LinearFrequency)
            {
                if (calB == SweepTypeEnum.SegmentSweep)
                {
                    return true;
                }
                return false;
            }
            else if (calA == SweepTypeEnum.SegmentSweep)
            {
                if (calB == SweepTypeEnum.LinearFrequency)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Confirm if calibration 
        /// </summary>
        public bool DisplayCalStatus
        {
            get
            {
                // Returns the stored flag; the setter does not apply or remove any cal.
                return displayCalStatus;
            }
            set
            {
                try
                {
                    // Only the field is stored. The finally block raises displayCalStatusEvent
                    // even when the value was already the same.
                    if (displayCalStatus != value)
                    {
                        displayCalStatus = value;
                    }
                }
                catch (Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception in RFCalibrator.DisplayCalStatus: ", e);
                    throw e;
                }
                finally
                {
                    if (displayCalStatusEvent != null)
                    {
                        displayCalStatusEvent(this, new ThreeParamEventArgs<bool>(
                                                                displayCalStatus,
                                                                this.ActionClass.ChannelNumber,
                                                                this.ActionClass.AppName));
                    }
                }
            }
        }

        /// <summary>
        /// Return the given cal error term.  Can only
        /// be used if an RF Sweep is done
        /// </summary>
        /// <param name="terms">Error Term</param>
        /// <returns>the FloatComplex return value</returns>
        public List<FloatComplex> GetErrorTerms(ErrorTerms terms)
        {
            // Returns the table's DataValue list for the term as it is, so later edits to the list
            // are seen through the table.
            return this.ChannelComponents.RFCalCoefficientsTable[terms].DataValue;
        }

        /// <summary>
        /// Return the given cal error term as float array.  Can only
        /// be used if an RF Sweep is done
        /// </summary>
        /// <param name="dataarray">error term data as float array</param>
        /// <param name="terms">Enum type</param>
        public void GetRFCalErrorTerms(float[] dataarray, ErrorTerms terms)
        {
            try
            {
                // Each point takes two floats, real then imaginary, so the count is capped at half
                // the array length. For example, 201 points into a 300-float array write 150
                // points across indices 0–299. A 301-float array also gets 150, leaving the last
                // slot untouched.
                int numpts = this.ChannelComponents.FrequencySweep.NumPoints;
                if (numpts > dataarray.Length / 2)
                {
                    numpts = dataarray.Length / 2;
                }
                // If the list holds fewer entries than numpts, indexing throws. The catch logs it,
                // and the values already written stay in dataarray.
                List<FloatComplex> complexList = this.ChannelComponents.RFCalCoefficientsTable[terms].DataValue;
                int count = 0;
                for (int i = 0; i < numpts; ++i)
                {
                    dataarray[count++] = complexList[i].Real;
                    dataarray[count++] = complexList[i].Imag;
                }
            }
            catch (Exception e)
            {
                // Errors are logged and not rethrown, so callers get no signal beyond the array
                // contents.
                MtELWrapper.WriteErrorToEventLog("Error in RFCalibrator.GetRFCalErrorTerms. ", e);
            }
        }

        /// <summary>
        /// Exposes access point to the calibration port
        /// </summary>
        public ICalKitAccessPoint CalKitAccess
        {
            get
            {
                // Hands back the system-wide cal kit access point held by SysCtrl rather than one
                // held per channel.
                return SysCtrl.CalKitAccess;
            }
        }

        /// <summary>
        /// Sets the calibration port
        /// </summary>
        public CalPort PortSelection
        {
            get
            {
                return this.CommonRFAccess.PortSelection;
            }
            set
            {
                try
                {
                    // The value is stored by CommonRFAccess. The finally block reports the value
                    // read back from it, which is the old one if the set threw.
                    this.CommonRFAccess.PortSelection = value;
                }
                catch (Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception in RFCalibrator.PortSelection: ", e);
                    throw e;
                }
                finally
                {
                    if (calPortSelectionEvent != null)
                    {
                        calPortSelectionEvent(this, new ThreeParamEventArgs<CalPort>(PortSelection,
                                                                     this.ActionClass.ChannelNumber,
                                                                     this.ActionClass.AppName));
                    }
                }
            }
        }

        /// <summary>
        /// Gets the table with the collection of completed measurements.
        /// </summary>
        public IDictionary<CalMeasurementType, ICalMeasurementCollection> MeasurementsCompletedTable
        {
            // Returns the active cal's completed-measurements dictionary itself, not a copy made
            // here.
            get { return this.InternalActiveCal.MeasurementsCompleted; }
        }

        /// <summary>
        /// Exposes the SOLX Calibration parameters
        /// </summary>
        public ISolxCal SolxParams
        {
            get { return this.solxCal; }
            // The setters cast to the concrete RFCal types. A different implementation of the
            // interface throws InvalidCastException, while null is stored as null.
            set { this.solxCal = (RFCalSolX)value; }
        }

        /// <summary>
        /// Exposes the SSLT Calibration parameters
        /// </summary>
        public ISSLTCal SSLTParams
        {
            get { return this.ssltCal; }
            set { this.ssltCal = (RFCalSSLT)value; }
        }

        /// <summary>
        /// Exposes the SSST Calibration parameters
        /// </summary>
        public ISSSTCal SSSTParams
        {
            get { return this.ssstCal; }
            set { this.ssstCal = (RFCalSSST)value; }
        }
        /// <summary>
        /// Exposes the LRX Calibration parameters
        /// </summary>
        public ILRXCal LRXParams
        {
            get { return this.lrxCal; }
            set { this.lrxCal = (RFCalLRX)value; }
        }
        /// <summary>
        /// Exposes the AC Calibration parameters
        /// </summary>
        public IACCal ACParams
        {
            get { return this.acCal; }
            set { this.acCal = (RFCalAC)value; }
        }
        #endregion

        #region ICommonRFCal_InterfaceMethod
        /// <summary>
        /// Check Cal setup save
        /// </summary>
        public void ACCalCheckSetupSaved()
        {
            // Delegates to CheckSetupSaved.
            CheckSetupSaved();
        }
        /// <summary>
        /// Save Display setup NOT to be called as part of the External API
        /// The actions class wraps the call to this so that it will be available internally
        /// </summary>
        public void AcSaveDisplaySetup()
        {
            // Saves only if no setup is saved yet, so repeated calls keep the first saved display
            // setup.
            if(!CommonRFAccess.SetupAlreadySave)
            {

                CommonRFAccess.SaveDisplaySetup();
            }
        }
        /// <summary>
        /// Restore display setup NOT to be called as part of the External API.
        /// The actions class wraps the call to this so that it will be available internally
        /// </summary>
        /// <param name="isaborting"></param>
        public void AcRestoreDisplaySetup(bool isaborting)
        {
            // Passes isaborting to CommonRFAccess, which restores the display setup saved by
            // AcSaveDisplaySetup.
            CommonRFAccess.RecoverDisplaySetup(isaborting);
        }
        #endregion
    }
}
