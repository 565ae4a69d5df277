/*
 * Runs instrument calibrations through the mts diagnostics objects, and steps an AC calibration,
 * returning each one's final status. Each calibration follows one sequence: store the running
 * calibration in calineffect, start it and call svs_commit, then poll its completion event until
 * it signals or dcloccurred is set, aborting on the latter. svs_aborthwcal reads calineffect to
 * abort the current calibration, so each method resets it to NoCal when done. Event handlers copy
 * a maximum error into svs_calval and count unsettled readings in svs_unsettled. AC calibration
 * steps share the beginreceived flag across calls.
 */
using System;
using AC_MiddleTierPublic;
using MTEnum = AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace SystemVariables
{
    public partial class SYSVars
    {
        /// <summary>
        /// Picks the ALC calibration object from bbtype, starts the variant named by alccaltype,
        /// and blocks until it completes or a device clear arrives. Returns Aborted on device
        /// clear, otherwise the LastCalPerformStatus read from AlcOffsetCalInfo.
        /// </summary>
        public MTEnum.CalStatus svs_alccal(ALCCalType alccaltype, ALCBBType bbtype)
        {
            // NOTDONE marks that no maximum-error value has arrived yet, and the max-error handler
            // overwrites it; the unsettled count starts again at zero for this run.
            svs_calval = NOTDONE;
            svs_unsettled = 0;
            MTEnum.CalStatus retval = MTEnum.CalStatus.NotValidated;

            IAlcCal alcCal = null;
            // Each baseband type sets both the object to drive and the calineffect value that
            // svs_aborthwcal later switches on.
            switch (bbtype)
            {

                case ALCBBType.Normalalc:
                    this.calineffect = CalInEffect.SourceCal;
                    alcCal = mts.Diagnostics.HardwareCal.AlcCal;
                    break;

                case ALCBBType.BBalc:
                    this.calineffect = CalInEffect.BBStdAlcCal;
                    alcCal = mts.Diagnostics.HardwareCal.ModularBBStdAlcCal;
                    break;

                case ALCBBType.BBIFalc:
                    this.calineffect = CalInEffect.BBIFLevelingAlcCal;
                    alcCal = mts.Diagnostics.HardwareCal.ModBBAlcCals.IFLevelingCal;
                    break;

                case ALCBBType.BBRFalc:
                    this.calineffect = CalInEffect.BBRFLevelingAlcCal;
                    alcCal = mts.Diagnostics.HardwareCal.ModBBAlcCals.RFLevelingCal;
                    break;

            }

            // Only the calls that start the calibration run with IsNiDeviceCtrl true; it is
            // cleared after svs_commit and before the wait.
            mts.IsNiDeviceCtrl = true;
            // The case names give ports and bands. For example, ALCHL calibrates ReceiverA in the
            // high band and ReceiverB in the low band, ALC1H calibrates only ReceiverA in the high
            // band, and ALC2L calibrates only ReceiverB in the low band. Every variant uses
            // StepAttenuatorsAndCore.
            switch (alccaltype)
            {
                case ALCCalType.ALCFF:
                    // Only this full-band variant is given the GPIB power meter address. The
                    // one-port full-band cases pass just a port and the Low band.
                    alcCal.PerformBothPortsFullBandWithFullRangePowerMeter(
                                  MTEnum.ALCPartialType.StepAttenuatorsAndCore,
                                  MTEnum.PortNumberEnum.ReceiverA,
                                  MTEnum.PortNumberEnum.ReceiverB,
                                  MTEnum.LowHighCalBand.Low,
                                  mts.GpibSetup.PowerMeterAddress);
                    break;

                case ALCCalType.ALCHH:
                    alcCal.PerformBothPortsLowOrHighBand(
                              MTEnum.ALCPartialType.StepAttenuatorsAndCore,
                              MTEnum.PortNumberEnum.ReceiverA,
                              MTEnum.PortNumberEnum.ReceiverB,
                              MTEnum.LowHighCalBand.High);
                    break;

                case ALCCalType.ALCLL:
                    alcCal.PerformBothPortsLowOrHighBand(
                              MTEnum.ALCPartialType.StepAttenuatorsAndCore,
                              MTEnum.PortNumberEnum.ReceiverA,
                              MTEnum.PortNumberEnum.ReceiverB,
                              MTEnum.LowHighCalBand.Low);
                    break;

                case ALCCalType.ALCHL:
                    alcCal.PerformBothPorts(
                              MTEnum.ALCPartialType.StepAttenuatorsAndCore,
                              MTEnum.PortNumberEnum.ReceiverA,
                              MTEnum.LowHighCalBand.High,
                              MTEnum.PortNumberEnum.ReceiverB,
                              MTEnum.LowHighCalBand.Low);
                    break;

                case ALCCalType.ALCLH:
                    alcCal.PerformBothPorts(
                              MTEnum.ALCPartialType.StepAttenuatorsAndCore,
                              MTEnum.PortNumberEnum.ReceiverA,
                              MTEnum.LowHighCalBand.Low,
                              MTEnum.PortNumberEnum.ReceiverB,
                              MTEnum.LowHighCalBand.High);
                    break;

                case ALCCalType.ALC1F:
                    alcCal.PerformOnePortFullBandWithFullRangePowerMeter(
                              MTEnum.ALCPartialType.StepAttenuatorsAndCore,
                              MTEnum.PortNumberEnum.ReceiverA,
                              MTEnum.LowHighCalBand.Low);
                    break;

                case ALCCalType.ALC1H:
                    alcCal.PerformOnePortLowOrHighBand(
                              MTEnum.ALCPartialType.StepAttenuatorsAndCore,
                              MTEnum.PortNumberEnum.ReceiverA,
                              MTEnum.LowHighCalBand.High);
                    break;

                case ALCCalType.ALC1L:
                    alcCal.PerformOnePortLowOrHighBand(
                              MTEnum.ALCPartialType.StepAttenuatorsAndCore,
                              MTEnum.PortNumberEnum.ReceiverA,
                              MTEnum.LowHighCalBand.Low);
                    break;

                case ALCCalType.ALC2F:
                    alcCal.PerformOnePortFullBandWithFullRangePowerMeter(
                              MTEnum.ALCPartialType.StepAttenuatorsAndCore,
                              MTEnum.PortNumberEnum.ReceiverB,
                              MTEnum.LowHighCalBand.Low);
                    break;

                case ALCCalType.ALC2H:
                    alcCal.PerformOnePortLowOrHighBand(
                              MTEnum.ALCPartialType.StepAttenuatorsAndCore,
                              MTEnum.PortNumberEnum.ReceiverB,
                              MTEnum.LowHighCalBand.High);
                    break;

                case ALCCalType.ALC2L:
                    alcCal.PerformOnePortLowOrHighBand(
                              MTEnum.ALCPartialType.StepAttenuatorsAndCore,
                              MTEnum.PortNumberEnum.ReceiverB,
                              MTEnum.LowHighCalBand.Low);
                    break;
            }
            svs_commit();

            mts.IsNiDeviceCtrl = false;

            // The max-error and unsettled handlers are attached after the calibration has been
            // started and committed, and they stay attached during the wait below.
            svs_registeralcmaxerrevent(true);
            svs_registeralcunsettledevent(true);

            mts.SetDrawOnIdleFlag(true);
            // Each WaitOne blocks for at most TM500MS, so dcloccurred is rechecked at least once
            // per interval. The loop ends when the completion event is signalled or a device clear
            // is seen. The true argument makes the wait exit the synchronization context first.
            bool stateSet = alcCal.CalCompleteAutoEvent.WaitOne(TM500MS, true);
            while ((dcloccurred != true) && (stateSet != true))
            {
                stateSet = alcCal.CalCompleteAutoEvent.WaitOne(TM500MS, true);
            }
            // dcloccurred is tested before the completion result. If the calibration finished in
            // the same interval as a device clear, the result is still Aborted and AbortCal is
            // still called.
            if (dcloccurred == true)
            {
                alcCal.AbortCal();
                svs_commit();
                retval = MTEnum.CalStatus.Aborted;
                svs_debugmsg("SVS: ALC Cal aborted due to DCL");
            }
            else
            {
                retval = alcCal.AlcOffsetCalInfo.LastCalPerformStatus;
            }

            // Once calineffect is NoCal, a later svs_aborthwcal call aborts nothing for this
            // calibration.
            calineffect = this.calineffect = CalInEffect.NoCal;
            svs_registeralcunsettledevent(false);
            // On success the max-error subscription stays in place, and svs_alcmaxerreventhandler
            // removes it after storing a value. On any other status it is removed here.
            if (retval != MTEnum.CalStatus.Success) svs_registeralcmaxerrevent(false);
            return retval;
        }

        /// <summary>
        /// Adds or removes svs_alcmaxerreventhandler on Alccal.AlcMaxErrEvent. Removal with a new
        /// delegate instance works because delegates compare equal by target and method.
        /// Subscribing twice adds two entries, which need two removals.
        /// </summary>
        public void svs_registeralcmaxerrevent(bool subscribe)
        {
            if (subscribe == true)
            {
                Alccal.AlcMaxErrEvent += new System.EventHandler<AC_MiddleTierPublic.TwoParamEventArgs<Single, MTEnum.DisplayInfoType>>(svs_alcmaxerreventhandler);
            }
            else
            {
                Alccal.AlcMaxErrEvent -= new System.EventHandler<AC_MiddleTierPublic.TwoParamEventArgs<Single, MTEnum.DisplayInfoType>>(svs_alcmaxerreventhandler);
            }
        }

        /// <summary>
        /// Stores the error from Arg1 in svs_calval and then unsubscribes, so with a single
        /// subscription only the first event's value is kept.
        /// </summary>
        public void svs_alcmaxerreventhandler(object sender, AC_MiddleTierPublic.TwoParamEventArgs<Single, MTEnum.DisplayInfoType> e)
        {
            svs_calval = e.Arg1;
            svs_registeralcmaxerrevent(false);
        }

        public void svs_registeralcunsettledevent(bool subscribe)
        {
            if (subscribe == true)
            {
                Alccal.AlcDisplayInfoWithDoubleValueEvent += new System.EventHandler<DisplayInfoOneParamEventArgs<Double>>(svs_alcunsettledeventhandler);
            }
            else
            {
                Alccal.AlcDisplayInfoWithDoubleValueEvent -= new System.EventHandler<DisplayInfoOneParamEventArgs<Double>>(svs_alcunsettledeventhandler);
            }
        }

        /// <summary>
        /// Counts every unsettled-measurement notification and ignores the event value.
        /// svs_unsettled is shared with the flat test port handler, and both the ALC and flat test
        /// port calibrations reset it to zero.
        /// </summary>
        public void svs_alcunsettledeventhandler(object sender, AC_MiddleTierPublic.DisplayInfoOneParamEventArgs<Double> e)
        {
            svs_unsettled++;
        }

        /// <summary>
        /// Starts the source calibration and waits in the same polling loop as the others,
        /// returning Aborted on device clear or else LastCalPerformStatus. It subscribes to no
        /// events and leaves svs_calval unchanged.
        /// </summary>
        public MTEnum.CalStatus svs_sourcecal()
        {
            MTEnum.CalStatus retval = MTEnum.CalStatus.NotValidated;
            calineffect = CalInEffect.SourceCal;

            mts.IsNiDeviceCtrl = true;
            mts.Diagnostics.HardwareCal.SourceCal.Perform();
            svs_commit();
            mts.IsNiDeviceCtrl = false;

            mts.SetDrawOnIdleFlag(true);
            bool stateSet = mts.Diagnostics.HardwareCal.SourceCal.CalCompleteAutoEvent.WaitOne(TM500MS, true);
            while ((dcloccurred != true) && (stateSet != true))
            {
                stateSet = mts.Diagnostics.HardwareCal.SourceCal.CalCompleteAutoEvent.WaitOne(TM500MS, true);
            }
            if (dcloccurred == true)
            {
                mts.Diagnostics.HardwareCal.SourceCal.AbortCal();
                svs_commit();
                retval = MTEnum.CalStatus.Aborted;
                svs_debugmsg("SVS: Source Cal aborted due to DCL");
            }
            else
            {
                retval = mts.Diagnostics.HardwareCal.SourceCal.CalInfo.LastCalPerformStatus;
            }
            calineffect = CalInEffect.NoCal;
            return retval;
        }

        /// <summary>
        /// Assigns the power meter channel for the requested band on the Source1 LO calibration
        /// before performing it: Low sets LowBandPowerMeterChannel and High sets
        /// HighBandPowerMeterChannel. For any other caltype, no channel is assigned and Perform
        /// still runs with that band.
        /// </summary>
        public MTEnum.CalStatus svs_srclocal(MTEnum.HardwareCalBand caltype, MTEnum.PowerMeterChannel chanab)
        {
            MTEnum.CalStatus retval = MTEnum.CalStatus.NotValidated;
            calineffect = CalInEffect.LoCals;

            mts.IsNiDeviceCtrl = true;
            switch (caltype)
            {
                case MTEnum.HardwareCalBand.Low:
                    mts.Diagnostics.HardwareCal.LoCals[MTEnum.IntSrcEnum.Source1].LowBandPowerMeterChannel = chanab;
                    // The channel setting is committed with IsNiDeviceCtrl cleared, as a separate
                    // step before the calibration is started below.
                    mts.IsNiDeviceCtrl = false;
                    svs_commit();
                    break;
                case MTEnum.HardwareCalBand.High:
                    mts.Diagnostics.HardwareCal.LoCals[MTEnum.IntSrcEnum.Source1].HighBandPowerMeterChannel = chanab;
                    mts.IsNiDeviceCtrl = false;
                    svs_commit();
                    break;
            }

            mts.IsNiDeviceCtrl = true;
            mts.Diagnostics.HardwareCal.LoCals[MTEnum.IntSrcEnum.Source1].Perform(caltype);
            svs_commit();
            mts.IsNiDeviceCtrl = false;

            mts.SetDrawOnIdleFlag(true);
            bool stateSet = mts.Diagnostics.HardwareCal.LoCals[MTEnum.IntSrcEnum.Source1].CalCompleteAutoEvent.WaitOne(TM500MS, true);
            while ((dcloccurred != true) && (stateSet != true))
            {
                stateSet = mts.Diagnostics.HardwareCal.LoCals[MTEnum.IntSrcEnum.Source1].CalCompleteAutoEvent.WaitOne(TM500MS, true);
            }
            if (dcloccurred == true)
            {
                mts.Diagnostics.HardwareCal.LoCals[MTEnum.IntSrcEnum.Source1].AbortCal();
                svs_commit();
                retval = MTEnum.CalStatus.Aborted;
                svs_debugmsg("SVS: Lo Cals aborted due to DCL");
            }
            else
            {
                retval = mts.Diagnostics.HardwareCal.LoCals[MTEnum.IntSrcEnum.Source1].CalInfo.LastCalPerformStatus;
            }

            calineffect = CalInEffect.NoCal;
            return retval;
        }

        /// <summary>
        /// Follows the same sequence as svs_srclocal for the modular baseband LO calibration, but
        /// always on the high band: chanab becomes HighBandPowerMeterChannel and Perform is called
        /// with High.
        /// </summary>
        public MTEnum.CalStatus svs_bblocal(MTEnum.PowerMeterChannel chanab)
        {
            MTEnum.CalStatus retval = MTEnum.CalStatus.NotValidated;
            calineffect = CalInEffect.BBLoCal;

            mts.IsNiDeviceCtrl = true;
            mts.Diagnostics.HardwareCal.ModularBBLoCal.HighBandPowerMeterChannel = chanab;
            mts.IsNiDeviceCtrl = false;
            svs_commit();

            mts.IsNiDeviceCtrl = true;
            mts.Diagnostics.HardwareCal.ModularBBLoCal.Perform(MTEnum.HardwareCalBand.High);
            svs_commit();
            mts.IsNiDeviceCtrl = false;

            mts.SetDrawOnIdleFlag(true);
            bool stateSet = mts.Diagnostics.HardwareCal.ModularBBLoCal.CalCompleteAutoEvent.WaitOne(TM500MS, true);
            while ((dcloccurred != true) && (stateSet != true))
            {
                stateSet = mts.Diagnostics.HardwareCal.ModularBBLoCal.CalCompleteAutoEvent.WaitOne(TM500MS, true);
            }
            if (dcloccurred == true)
            {
                mts.Diagnostics.HardwareCal.ModularBBLoCal.AbortCal();
                svs_commit();
                retval = MTEnum.CalStatus.Aborted;
                svs_debugmsg("SVS: BB Lo Cal aborted due to DCL");
            }
            else
            {
                retval = mts.Diagnostics.HardwareCal.ModularBBLoCal.CalInfo.LastCalPerformStatus;
            }

            calineffect = CalInEffect.NoCal;
            return retval;
        }

        /// <summary>
        /// Runs the SQM power calibration of Source1 only, with no power meter setup and no event
        /// subscriptions.
        /// </summary>
        public MTEnum.CalStatus svs_sqmcal()
        {
            MTEnum.CalStatus retval = MTEnum.CalStatus.NotValidated;
            calineffect = CalInEffect.SQMPowerCals;

            mts.IsNiDeviceCtrl = true;

            mts.Diagnostics.HardwareCal.SQMPowerCals[MTEnum.IntSrcEnum.Source1].Perform();
            svs_commit();
            mts.IsNiDeviceCtrl = false;

            mts.SetDrawOnIdleFlag(true);
            bool stateSet = mts.Diagnostics.HardwareCal.SQMPowerCals[MTEnum.IntSrcEnum.Source1].CalCompleteAutoEvent.WaitOne(TM500MS, true);
            while ((dcloccurred != true) && (stateSet != true))
            {
                stateSet = mts.Diagnostics.HardwareCal.SQMPowerCals[MTEnum.IntSrcEnum.Source1].CalCompleteAutoEvent.WaitOne(TM500MS, true);
            }
            if (dcloccurred == true)
            {
                mts.Diagnostics.HardwareCal.SQMPowerCals[MTEnum.IntSrcEnum.Source1].AbortCal();
                svs_commit();
                retval = MTEnum.CalStatus.Aborted;
                svs_debugmsg("SVS: SQM Cal aborted due to DCL");
            }
            else
            {
                retval = mts.Diagnostics.HardwareCal.SQMPowerCals[MTEnum.IntSrcEnum.Source1].CalInfo.LastCalPerformStatus;
            }

            calineffect = CalInEffect.NoCal;
            return retval;
        }

        /// <summary>
        /// Unlike the ALC calibration, the max-error handler is attached before Perform, so a value
        /// raised while the calibration is starting is also captured in svs_calval.
        /// </summary>
        public MTEnum.CalStatus svs_tenmhzcal()
        {
            svs_calval = NOTDONE;
            svs_registertenmhzmaxerrevent(true);
            MTEnum.CalStatus retval = MTEnum.CalStatus.NotValidated;
            calineffect = CalInEffect.TenMHzCal;

            mts.IsNiDeviceCtrl = true;
            mts.Diagnostics.HardwareCal.TenMHzCal.AutoCal.Perform();
            svs_commit();
            mts.IsNiDeviceCtrl = false;

            mts.SetDrawOnIdleFlag(true);
            Boolean stateSet = mts.Diagnostics.HardwareCal.TenMHzCal.AutoCal.CalCompleteAutoEvent.WaitOne(TM500MS, true);
            while ((dcloccurred != true) && (stateSet != true))
            {
                stateSet = mts.Diagnostics.HardwareCal.TenMHzCal.AutoCal.CalCompleteAutoEvent.WaitOne(TM500MS, true);
            }
            if (dcloccurred == true)
            {
                mts.Diagnostics.HardwareCal.TenMHzCal.AutoCal.AbortCal();
                svs_commit();
                retval = MTEnum.CalStatus.Aborted;
                svs_debugmsg("SVS: 10 MHz Cal aborted due to DCL");
            }
            else
            {
                retval = mts.Diagnostics.HardwareCal.TenMHzCal.AutoCal.CalInfo.LastCalPerformStatus;
            }

            calineffect = this.calineffect = CalInEffect.NoCal;
            // On success the subscription is left for svs_tenmhzmaxerreventhandler to remove after
            // it stores a value; on any other status it is removed here.
            if (retval != MTEnum.CalStatus.Success) svs_registertenmhzmaxerrevent(false);
            return retval;
        }

        public void svs_registertenmhzmaxerrevent(Boolean subscribe)
        {
            if (subscribe == true)
            {
                mts.Diagnostics.HardwareCal.TenMHzCal.AutoCal.TenMHzCalMaxErrEvent += new EventHandler<TwoParamEventArgs<Single, MTEnum.DisplayInfoType>>(svs_tenmhzmaxerreventhandler);
            }
            else
            {
                mts.Diagnostics.HardwareCal.TenMHzCal.AutoCal.TenMHzCalMaxErrEvent -= new EventHandler<TwoParamEventArgs<Single, MTEnum.DisplayInfoType>>(svs_tenmhzmaxerreventhandler);
            }
        }
        /// <summary>
        /// Copies the 10 MHz maximum error into svs_calval, replacing NOTDONE, and then detaches
        /// itself.
        /// </summary>
        public void svs_tenmhzmaxerreventhandler(Object sender, TwoParamEventArgs<Single, MTEnum.DisplayInfoType> e)
        {
            svs_calval = e.Arg1;
            this.svs_registertenmhzmaxerrevent(false);
        }

        /// <summary>
        /// Performs one AC calibration action on the channel's RF calibrator parameters and waits
        /// for ACCalCompleteAutoEvent. Returns UserAborted on device clear, otherwise the
        /// ACCalStatus the calibrator reports after the step.
        /// </summary>
        public MTEnum.ACEnum svs_accalibration(Int32 channel, SvsACType actype)
        {
            MTEnum.ACEnum retval = MTEnum.ACEnum.NoStatus;
            this.svs_rfcalibratorptr(channel);
            IACCal Accal = this.svs_rfcalibratorptr(channel).ACParams;
            calineffect = CalInEffect.ACCalibration;

            mts.IsNiDeviceCtrl = true;
            switch (actype)
            {
                case SvsACType.ACCalibrate:
                    // The first ACCalibrate call sets CalMethod to CalDLL and begins calibration.
                    // While beginreceived stays true, later calls complete the current step with
                    // CalComplete(true), the same action as ACNextStep.
                    if (this.beginreceived)
                    {
                        Accal.CalComplete(true);
                    }
                    else
                    {
                        this.svs_rfcalibratorptr(channel).CalMethod = MTEnum.CalMethod.CalDLL;
                        Accal.BeginCalibration();
                        this.beginreceived = true;
                    }
                    break;
                case SvsACType.ContAdapterRemoval:
                    // Begins calibration without setting CalMethod and without touching
                    // beginreceived.
                    Accal.BeginCalibration();
                    break;
                case SvsACType.MeasTrueThru:
                    Accal.MeasureTrueThru();
                    break;
                case SvsACType.ACCharacterize:
                    Accal.StartCharacterization();
                    break;
                case SvsACType.ACNextStep:
                    Accal.CalComplete(true);
                    break;
            }
            // Here IsNiDeviceCtrl is cleared before svs_commit, whereas the hardware calibrations
            // commit while it is still set.
            mts.IsNiDeviceCtrl = false;

            svs_commit();

            mts.SetDrawOnIdleFlag(true);
            bool stateSet = Accal.ACCalCompleteAutoEvent.WaitOne(TM500MS, true);
            while ((dcloccurred != true) && (stateSet != true))
            {
                stateSet = Accal.ACCalCompleteAutoEvent.WaitOne(TM500MS, true);
            }
            if (dcloccurred == true)
            {
                // Cleared only when a device clear aborts the step, so a further ACCalibrate call
                // completes the current step unless the calibration was aborted.
                this.beginreceived = false;
                Accal.AbortCalibration(true);
                svs_commit();
                retval = MTEnum.ACEnum.UserAborted;
                svs_debugmsg("SVS: Autocal aborted due to DCL");
            }
            else
            {
                // svs_takeautocaldata reads this status back to choose the next action.
                retval = Accal.ACCalStatus;
            }

            calineffect = CalInEffect.NoCal;

            return retval;
        }

        /// <summary>
        /// Chooses the next AC calibration action from the calibrator's current ACCalStatus and
        /// runs it through svs_accalibration. Only ContAdapterRemoval, ACNextStep and MeasTrueThru
        /// can be reached from here; ACCalibrate and ACCharacterize are never chosen.
        /// </summary>
        public MTEnum.ACEnum svs_takeautocaldata(Int32 channel)
        {
            MTEnum.ACEnum retval = MTEnum.ACEnum.NoStatus;

            switch (svs_rfcalibratorptr(channel).ACParams.ACCalStatus)
            {
                case MTEnum.ACEnum.ContAdapterRemovalInstruction:
                    retval = svs_accalibration(channel, SvsACType.ContAdapterRemoval);
                    break;
                // Several cases are integer constants cast to MTEnum.ACEnum. They share this group
                // with the named statuses that advance through CalComplete(true).
                case (MTEnum.ACEnum)SG19:
                case MTEnum.ACEnum.ACDetectorInstruction:
                case (MTEnum.ACEnum)LIM3:
                case (MTEnum.ACEnum)LIM4:
                case (MTEnum.ACEnum)NUMLIMITS:
                case MTEnum.ACEnum.ABSCalFinished:
                case MTEnum.ACEnum.PortIVSourceMatchCalibrationFinished:
                case MTEnum.ACEnum.PortIVDetectorCalibrationFinished:
                case MTEnum.ACEnum.OriginalE5061BEarlyRevision:
                case MTEnum.ACEnum.DionCheckNeedsOutputPath:
                case (MTEnum.ACEnum)THIRTY:
                    retval = svs_accalibration(channel, SvsACType.ACNextStep);
                    break;

                // These statuses call for a true-thru measurement. For example,
                // PortIVDetectorThruInstruction leads to Accal.MeasureTrueThru().
                case MTEnum.ACEnum.SourceMatchInstruction:
                case MTEnum.ACEnum.ABSCalBeginInstruction:
                case MTEnum.ACEnum.PortIVConnectionCalibrationFinished:
                case MTEnum.ACEnum.PortIVDetectorCalibrationFailed:
                case MTEnum.ACEnum.PortIVSourceMatchCalibrationFailed:
                case MTEnum.ACEnum.PortIVDetectorThruInstruction:
                case MTEnum.ACEnum.PortIVSourceSRCMInstruction:
                    retval = svs_accalibration(channel, SvsACType.MeasTrueThru);
                    break;

                // Any status without a case, NoStatus included, throws here, so the caller gets an
                // exception rather than a returned status.
                default:
                    throw new Exception("No Autocal step to take");
            }
            return retval;
        }

        /// <summary>
        /// Runs the analog input calibration with the shared start, commit and poll sequence,
        /// returning Aborted on device clear or else LastCalPerformStatus.
        /// </summary>
        public MTEnum.CalStatus svs_analogincal()
        {
            MTEnum.CalStatus retval = MTEnum.CalStatus.NotValidated;
            calineffect = CalInEffect.AnalogInCal;
            mts.IsNiDeviceCtrl = true;
            mts.Diagnostics.HardwareCal.AnalogInCal.Perform();
            svs_commit();
            mts.IsNiDeviceCtrl = false;

            mts.SetDrawOnIdleFlag(true);
            bool stateSet = mts.Diagnostics.HardwareCal.AnalogInCal.CalCompleteAutoEvent.WaitOne(TM500MS, true);
            while ((dcloccurred != true) && (stateSet != true))
            {
                stateSet = mts.Diagnostics.HardwareCal.AnalogInCal.CalCompleteAutoEvent.WaitOne(TM500MS, true);
            }
            if (dcloccurred == true)
            {
                mts.Diagnostics.HardwareCal.AnalogInCal.AbortCal();
                svs_commit();
                retval = MTEnum.CalStatus.Aborted;
                svs_debugmsg("SVS: Analog in Cal aborted due to DCL");
            }
            else
            {
                retval = mts.Diagnostics.HardwareCal.AnalogInCal.CalInfo.LastCalPerformStatus;
            }
            calineffect = CalInEffect.NoCal;
            return retval;
        }

        /// <summary>
        /// Aborts whichever calibration calineffect names and commits. channel is read only for
        /// ACCalibration. FPCCalibration uses currentpowerport, which svs_fpccal holds while its
        /// calibration runs, and LinCalibration uses powersweepport. NoCal, and any value without a
        /// case, aborts nothing.
        /// </summary>
        public void svs_aborthwcal(Int32 channel)

        {
            switch (calineffect)
            {
                case CalInEffect.SourceCal:
                    mts.Diagnostics.HardwareCal.SourceCal.AbortCal();
                    svs_commit();
                    break;
                case CalInEffect.AlcCal:
                    mts.Diagnostics.HardwareCal.AlcCal.AbortCal();
                    svs_commit();
                    break;
                case CalInEffect.SelfTest:
                    mts.Diagnostics.SelfTest.AbortCal();
                    svs_commit();
                    break;
                case CalInEffect.TenMHzCal:
                    mts.Diagnostics.HardwareCal.TenMHzCal.AutoCal.AbortCal();
                    svs_commit();
                    break;
                case CalInEffect.AnalogInCal:
                    mts.Diagnostics.HardwareCal.AnalogInCal.AbortCal();
                    svs_commit();
                    break;
                case CalInEffect.ACCalibration:
                    this.svs_rfcalibratorptr(channel).ACParams.AbortCalibration(true);
                    svs_commit();
                    break;
                case CalInEffect.FPCCalibration:
                    this.currentpowerport.FlatTestPort.AbortCal();
                    svs_commit();
                    break;
                case CalInEffect.LinCalibration:
                    this.powersweepport.LinearPowerCal.AbortCal();
                    svs_commit();
                    break;
                case CalInEffect.SQMPowerCals:
                    mts.Diagnostics.HardwareCal.SQMPowerCals[MTEnum.IntSrcEnum.Source1].AbortCal();
                    svs_commit();
                    break;
                case CalInEffect.LoCals:
                    mts.Diagnostics.HardwareCal.LoCals[MTEnum.IntSrcEnum.Source1].AbortCal();
                    svs_commit();
                    break;
                case CalInEffect.BBLoCal:
                    mts.Diagnostics.HardwareCal.ModularBBLoCal.AbortCal();
                    svs_commit();
                    break;
                case CalInEffect.BBIFLevelingAlcCal:
                    mts.Diagnostics.HardwareCal.ModBBAlcCals.IFLevelingCal.AbortCal();
                    svs_commit();
                    break;
                case CalInEffect.BBRFLevelingAlcCal:
                    mts.Diagnostics.HardwareCal.ModBBAlcCals.RFLevelingCal.AbortCal();
                    svs_commit();
                    break;
                case CalInEffect.BBStdAlcCal:
                    mts.Diagnostics.HardwareCal.ModularBBStdAlcCal.AbortCal();
                    svs_commit();
                    break;
                case CalInEffect.MMIFLevelingAlcCal:
                    mts.Diagnostics.HardwareCal.ModularMMIFLevelingAlcCal.AbortCal();
                    svs_commit();
                    break;
                case CalInEffect.NoCal:
                    break;
            }
            // These steps run even when nothing was aborted, so calineffect always ends as NoCal.
            mts.SetDrawOnIdleFlag(true);
            calineffect = CalInEffect.NoCal;
        }

        /// <summary>
        /// Runs the flat test port power calibration for one channel and port. Both handlers are
        /// attached before Perform, so svs_calval and svs_unsettled cover the whole run. On success
        /// the calibration is saved to svs_fpcpath() and the flat-cal flag for the current mode is
        /// set; otherwise the max-error handler is detached.
        /// </summary>
        public MTEnum.CalStatus svs_fpccal(Int32 channel, Int32 port)
        {
            svs_calval = NOTDONE;
            svs_unsettled = 0;
            svs_registerftpmaxerrevent(true);
            svs_registerftpunsettledevent(true);
            MTEnum.CalStatus retval = MTEnum.CalStatus.NotValidated;
            calineffect = CalInEffect.FPCCalibration;

            mts.IsNiDeviceCtrl = true;
            // currentpowerport holds the port while the calibration runs so that svs_aborthwcal
            // can reach its FlatTestPort, and it is set back to null afterwards.
            currentpowerport = svs_portptr(channel, port);
            currentpowerport.FlatTestPort.Perform();
            svs_commit();
            mts.IsNiDeviceCtrl = false;

            mts.SetDrawOnIdleFlag(true);
            bool stateSet = currentpowerport.FlatTestPort.CalCompleteAutoEvent.WaitOne(TM500MS, true);
            while ((dcloccurred != true) && (stateSet != true))
            {
                stateSet = currentpowerport.FlatTestPort.CalCompleteAutoEvent.WaitOne(TM500MS, true);
            }
            if (dcloccurred == true)
            {
                currentpowerport.FlatTestPort.AbortCal();
                svs_commit();
                retval = MTEnum.CalStatus.Aborted;
                svs_debugmsg("SVS: FTP Cal aborted due to DCL");
            }
            else
            {
                retval = currentpowerport.FlatTestPort.CalInfo.LastCalPerformStatus;
            }

            calineffect = CalInEffect.NoCal;
            currentpowerport = null;
            svs_registerftpunsettledevent(false);
            if (retval == MTEnum.CalStatus.Success)
            {
                // currentpowerport is already null here, so the port is looked up again with
                // svs_portptr to save its calibration.
                svs_portptr(channel, port).FlatTestPort.SaveCal(svs_fpcpath());
                svs_set_isFlatCalExist(true);
            }
            else
            {
                svs_registerftpmaxerrevent(false);
            }
            return retval;
        }

        /// <summary>
        /// Writes one of three flags chosen by mode: isSPGCA selects isFlatCalExist, otherwise
        /// isSFGCA selects isFlatCalExist2, and otherwise isFlatCalExist1 is used. If both mode
        /// flags are true, isSPGCA wins.
        /// </summary>
        public void svs_set_isFlatCalExist(Boolean flag)
        {
            if (mts.gpibData.isSPGCA == true)
            {
                mts.gpibData.isFlatCalExist = flag;
                return;
            }
            else if (mts.gpibData.isSFGCA == true)
            {
                mts.gpibData.isFlatCalExist2 = flag;
                return;
            }
            mts.gpibData.isFlatCalExist1 = flag;
        }

        /// <summary>
        /// Reads the flag with the same precedence as svs_set_isFlatCalExist, so a get after a set,
        /// with the mode flags unchanged, returns the value that was set.
        /// </summary>
        public Boolean svs_get_isFlatCalExist()
        {
            Boolean retval = false;
            if (mts.gpibData.isSPGCA == true)
            {
                retval = mts.gpibData.isFlatCalExist;
            }
            else if (mts.gpibData.isSFGCA == true)
            {
                retval = mts.gpibData.isFlatCalExist2;
            }
            else retval = mts.gpibData.isFlatCalExist1;
            return retval;
        }

        /// <summary>
        /// Attaches or detaches svs_ftpmaxerreventhandler on the shared FlatTestPortCalCtrl, not on
        /// the port's own FlatTestPort.
        /// </summary>
        public void svs_registerftpmaxerrevent(Boolean subscribe)
        {
            if (subscribe == true)
            {
                mts.Diagnostics.HardwareCal.FlatTestPortCalCtrl.FPCCalMaxErrEvent += new EventHandler<TwoParamEventArgs<Single, MTEnum.DisplayInfoType>>(svs_ftpmaxerreventhandler);
            }
            else
            {
                mts.Diagnostics.HardwareCal.FlatTestPortCalCtrl.FPCCalMaxErrEvent -= new EventHandler<TwoParamEventArgs<Single, MTEnum.DisplayInfoType>>(svs_ftpmaxerreventhandler);
            }
        }
        /// <summary>
        /// Stores the flat test port maximum error in svs_calval and detaches itself. The ALC, 10
        /// MHz and flat test port handlers all write this same field.
        /// </summary>
        public void svs_ftpmaxerreventhandler(object sender, TwoParamEventArgs<Single, MTEnum.DisplayInfoType> e)
        {
            svs_calval = e.Arg1;
            this.svs_registerftpmaxerrevent(false);
        }

        public void svs_registerftpunsettledevent(Boolean subscribe)
        {
            if (subscribe == true)
            {
                mts.Diagnostics.HardwareCal.FlatTestPortCalCtrl.FPCUnsettledMeasurementFoundEvent += new EventHandler<DisplayInfoOneParamEventArgs<Double>>(svs_ftpunsettledeventhandler);
            }
            else
            {
                mts.Diagnostics.HardwareCal.FlatTestPortCalCtrl.FPCUnsettledMeasurementFoundEvent -= new EventHandler<DisplayInfoOneParamEventArgs<Double>>(svs_ftpunsettledeventhandler);
            }
        }
        /// <summary>
        /// Adds one to svs_unsettled for each unsettled measurement found; svs_fpccal resets the
        /// field before attaching this handler.
        /// </summary>
        public void svs_ftpunsettledeventhandler(Object sender, DisplayInfoOneParamEventArgs<Double> e)
        {
            svs_unsettled++;
        }
    }
}
