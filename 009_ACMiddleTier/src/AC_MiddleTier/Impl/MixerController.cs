/*
 * Keeps the mixer wizard state and per-channel mixer setups for a measurement channel, and checks
 * mixer signal frequencies and powers against source limits. Editing works on a working copy:
 * changes go into defineMixerWizard and defineMixerSetup, and DoneEditingFromMixerWizard then
 * DoneEditingFromMixerSetup copy them into the live mixerWizard and mixerSetup and notify the
 * channel. IsDualSourceArchitecture switches the working wizard by swapping it with
 * inactiveMixerWizard, so the other variant's settings are kept for switching back. Frequency
 * validation checks RF, IF and LO one by one, solves one signal left in auto mode from the
 * conversion equation and writes the result back into that signal, then checks the whole equation.
 * Power validation checks each signal against the instrument source limits or the limits of its
 * external source, and the remaining public methods pass straight through to MixerHelperFunctions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Only the three wizards are written and read back through ISerializable, under the keys
    /// "MixerWizard", "DefineMixerWizard" and "InactiveMixerWizard". The two per-channel setup
    /// dictionaries are not part of the serialized state.
    /// </summary>
    [Serializable]
    class MixerController : IMixerController, System.Runtime.Serialization.ISerializable
    {
        /// <summary>
        /// Tolerance for the swept power order check: a sweep fails only when start &gt;= stop +
        /// 1e-05. So start 0, stop 0 passes as a flat sweep, while start 5, stop 0 fails.
        /// </summary>
        private const double SMALLESTSWEEP = 1e-05;

        // tmp used while editing
        IMixerWizard mixerWizard;
        /// <summary>
        /// Working copy that edits go into and that IsDualSourceArchitecture reads; it is copied
        /// into mixerWizard only by DoneEditingFromMixerWizard.
        /// </summary>
        IMixerWizard defineMixerWizard;
        /// <summary>
        /// Holds the other architecture variant while it is not in use. The constructor builds it
        /// with the opposite constructor flag from the other two, and the dual-source setter swaps
        /// it with defineMixerWizard.
        /// </summary>
        IMixerWizard inactiveMixerWizard;

        /// <summary>
        /// Live mixer setup per channel. It starts empty, and DoneEditingFromMixerSetup indexes it
        /// directly, so an entry for a channel must exist before that call or the dictionary
        /// indexer throws.
        /// </summary>
        IDictionary<MTEnum.ChannelEnum, IMixer> mixerSetup;
        /// <summary>
        /// Working setup per channel, filled from the wizard helper in DoneEditingFromMixerWizard
        /// and then copied into mixerSetup. The same channel key must be present here.
        /// </summary>
        IDictionary<MTEnum.ChannelEnum, IMixer> defineMixerSetup; // tmp used while editing

        public MixerController()
        {
            // Any exception is logged to the event log and swallowed, so the object is still built
            // but the fields after the failing step stay null.
            try
            {
                mixerWizard = new MixerWizard(false);
                defineMixerWizard = new MixerWizard(false);  // used while editing
                inactiveMixerWizard = new MixerWizard(true);

                mixerSetup = new Dictionary<MTEnum.ChannelEnum, IMixer>();
                defineMixerSetup = new Dictionary<MTEnum.ChannelEnum, IMixer>();
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("error in Constructor of MixerController.", e);
            }

        }

        #region ISerializable Members

        /// <summary>
        /// Restores the wizards under the same keys that GetObjectData writes. Any failure is
        /// swallowed, leaving the affected fields null. The setup dictionaries are not created
        /// here.
        /// </summary>
        protected MixerController(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            try
            {
                mixerWizard = (IMixerWizard)info.GetValue("MixerWizard", typeof(IMixerWizard));
                defineMixerWizard = (IMixerWizard)info.GetValue("DefineMixerWizard", typeof(IMixerWizard));
                inactiveMixerWizard = (IMixerWizard)info.GetValue("InactiveMixerWizard", typeof(IMixerWizard));
            }
            catch (Exception) {;}
        }


        /// <summary>
        /// The key names here must match those read in the deserialization constructor, or the
        /// wizards are not restored.
        /// </summary>
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            try
            {
                info.AddValue("MixerWizard", mixerWizard);
                info.AddValue("DefineMixerWizard", defineMixerWizard);
                info.AddValue("InactiveMixerWizard", inactiveMixerWizard);
            }
            catch (Exception) { ;}
        }

        #endregion


        /// <summary>
        /// Copies each wizard from the matching wizard of clone, in the order live, working,
        /// inactive. Each target is cast to the concrete MixerWizard. An exception stops the
        /// remaining copies silently, so a failure partway leaves the earlier wizards updated and
        /// the later ones unchanged.
        /// </summary>
        internal void InitializeFromClone(IMixerController clone)
        {
            try
            {
                ((MixerWizard)this.mixerWizard).InitializeFromClone(clone.MixerWizard);
                ((MixerWizard)this.defineMixerWizard).InitializeFromClone(clone.DefineMixerWizard);
                ((MixerWizard)this.inactiveMixerWizard).InitializeFromClone(clone.InactiveMixerWizard);
            }
            catch (Exception) {; }
        }

        /// <summary>
        /// Resets all three wizards to their defaults, in the same order and with the same
        /// swallow-on-exception behaviour as InitializeFromClone.
        /// </summary>
        internal void SetToDefault()
        {
            try
            {
                ((MixerWizard)(this.mixerWizard)).SetToDefault();
            ((MixerWizard)(this.defineMixerWizard)).SetToDefault();
            ((MixerWizard)(this.inactiveMixerWizard)).SetToDefault();
        }
            catch (Exception) {; }
        }



    #region IMixerController Members
    // read only
    public IMixerWizard MixerWizard
        {
            // The internal setter replaces the live wizard reference directly, without copying.
            get { return this.mixerWizard; }
            internal set { this.mixerWizard = value; }
        }
        // read/write
        public IMixerWizard DefineMixerWizard
        {
            // The setter and IsDualSourceArchitecture both replace this reference, so callers that
            // hold the old wizard keep editing an object the controller no longer uses.
            get { return this.defineMixerWizard; }
            internal set { this.defineMixerWizard = value; }
        }

        // read only
        public IMixerWizard InactiveMixerWizard
        {
            // After a swap this holds the former working wizard, keeping its settings for a later
            // switch back.
            get { return this.inactiveMixerWizard;  }
            internal set { this.inactiveMixerWizard = value; }
        }

        // read only
        public IDictionary<MTEnum.ChannelEnum, IMixer> MixerSetups
        {
            // Returns the dictionary itself, not a copy, so entries callers add or replace become
            // the controller's live state.
            get { return this.mixerSetup; }
        }
        
        // read/write
        public IDictionary<MTEnum.ChannelEnum, IMixer> DefineMixerSetups
        {
            // Returns the working dictionary itself; DoneEditingFromMixerWizard writes into the
            // entry for a channel before it is copied to the live setup.
            get { return this.defineMixerSetup; }
        }

        /// <summary>
        /// The getter reports the working wizard's flag. The setter only changes the working wizard
        /// when its flag differs from the requested architecture; if it already matches, nothing
        /// happens.
        /// </summary>
        public bool IsDualSourceArchitecture
        {
            get { return DefineMixerWizard.DualSourceArchitecture; }
            set
            {
                if (value)
                {
                    // Dual requested and available: if the inactive wizard is dual it is swapped
                    // in, keeping the current single one as inactive. If neither is dual, the
                    // working wizard is replaced by a new dual one, and its previous settings are
                    // dropped while the inactive wizard stays untouched.
                    if (MixerHelperFunctions.DualSourceAvailable())//dual available
                    {
                        if (!DefineMixerWizard.DualSourceArchitecture && inactiveMixerWizard.DualSourceArchitecture)
                            SwapMixerWizards(ref defineMixerWizard, ref inactiveMixerWizard);
                        else if (!DefineMixerWizard.DualSourceArchitecture && !inactiveMixerWizard.DualSourceArchitecture)
                            defineMixerWizard = new MixerWizard(true);
                    }
                    else// else dual not available
                    {
                        // Dual requested but not available is handled exactly like a request for
                        // single: a dual working wizard is swapped with a single inactive one, or
                        // replaced by a new single wizard when both are dual.
                        if (DefineMixerWizard.DualSourceArchitecture && !inactiveMixerWizard.DualSourceArchitecture)
                            SwapMixerWizards(ref defineMixerWizard, ref inactiveMixerWizard);
                        else if (DefineMixerWizard.DualSourceArchitecture && inactiveMixerWizard.DualSourceArchitecture)
                            defineMixerWizard = new MixerWizard(false);
                    }
                }
                else // set to Single
                {
                    // Single requested: a single inactive wizard is swapped in, so the dual
                    // settings are kept as inactive. When both are dual, a new single wizard
                    // replaces the working one.
                    if (DefineMixerWizard.DualSourceArchitecture && !inactiveMixerWizard.DualSourceArchitecture)
                        SwapMixerWizards(ref defineMixerWizard, ref inactiveMixerWizard);
                    else if (DefineMixerWizard.DualSourceArchitecture && inactiveMixerWizard.DualSourceArchitecture)
                        defineMixerWizard = new MixerWizard(false);
                }
            }
        }

        /// <summary>
        /// Swaps through ref so that the two fields themselves exchange references; neither wizard
        /// is copied or reset.
        /// </summary>
        private void SwapMixerWizards(ref IMixerWizard mixerWizard1, ref IMixerWizard mixerWizard2)
        {
            IMixerWizard temp = mixerWizard1;
            mixerWizard1 = mixerWizard2;
            mixerWizard2 = temp;
        }

        /// <summary>
        /// A signal on port NONE always passes. PowerMixerMode picks swept or CW checking. For any
        /// other PowerMixerMode, PowerAutoMixerMode decides: SWEPT uses the swept check, and
        /// anything else falls back to the CW power.
        /// </summary>
        private bool ValidatePwrMaxMin(IMixerSignalSetup signal, float max, float min)
        {
            bool retstat = true;

            if (signal.Port == MTEnum.MixerPortSelection.NONE)
                return retstat;

            if (signal.PowerMixerMode == MTEnum.MixerMode.SWEPT)
            {
                retstat = ValidateSweptPowerMode(signal.StartPwr, signal.StopPwr, 
                                                 max, min); 
            }
            else if (signal.PowerMixerMode == MTEnum.MixerMode.CW)
            {
                retstat = ValidateCwPowerMode(signal.CwPower, max, min);
            }
            else if (signal.PowerAutoMixerMode == MTEnum.MixerMode.SWEPT)
            {
                retstat = ValidateSweptPowerMode(signal.StartPwr, signal.StopPwr, max, min);
            }
            else
            {
                retstat = ValidateCwPowerMode(signal.CwPower, max, min);
            }
            return retstat;
        }

        /// <summary>
        /// Same mode selection as ValidatePwrMaxMin, but checks the start, stop and CW powers kept
        /// above the Condor break point. ValidatePwrRange uses it only for the second, fixed-limit
        /// check.
        /// </summary>
        private bool ValidatePwrMaxMinCondor(IMixerSignalSetup signal, float max, float min)
        {
            bool retstat = true;

            if (signal.Port == MTEnum.MixerPortSelection.NONE)
                return retstat;

            if (signal.PowerMixerMode == MTEnum.MixerMode.SWEPT)
            {
                retstat = ValidateSweptPowerMode(signal.StartPwrAboveCondorBreakPoint, signal.StopPwrAboveCondorBreakPoint, max, min);
            }
            else if (signal.PowerMixerMode == MTEnum.MixerMode.CW)
            {
                retstat = ValidateCwPowerMode(signal.CwPowerAboveCondorBreakPoint, max, min);
            }
            else if (signal.PowerAutoMixerMode == MTEnum.MixerMode.SWEPT)
            {
                retstat = ValidateSweptPowerMode(signal.StartPwrAboveCondorBreakPoint, signal.StopPwrAboveCondorBreakPoint, max, min);
            }
            else
            {
                retstat = ValidateCwPowerMode(signal.CwPowerAboveCondorBreakPoint, max, min);
            }
            return retstat;
        }

        /// <summary>
        /// Both bounds are inclusive. With max 10 and min -20, a value of 10 or -20 passes and 10.5
        /// fails.
        /// </summary>
        private bool ValidateCwPowerMode(float val, float max, float min)
        {
            bool retstat = true;

            if ((val < min) || (val > max))
                retstat = false;

            return retstat;
        }

        /// <summary>
        /// The order check and the range check both run, and a failure in either leaves the result
        /// false. With max 10 and min -20: start -10, stop 5 passes; start 5, stop -10 fails the
        /// order check; start -25 fails the range check.
        /// </summary>
        private bool ValidateSweptPowerMode(double StartPwr, double StopPwr, float max, float min)
        {
            bool retstat = true;

            if( (StartPwr) >= (StopPwr + SMALLESTSWEEP) )
                retstat = false;

            if ((StartPwr) > max || StartPwr < min)
            {
                retstat = false;
            }
            else if ((StopPwr) > max || StopPwr < min)
            {
                retstat = false;
            }
            return retstat;
        }

        /// <summary>
        /// Callers pass the signal's own MixerMode as mode. SWEPT and CW are checked directly. For
        /// any other mode, AutoMixerMode decides: CW checks CWFreq, and anything else uses the
        /// swept checks. For an auto signal, AutoMixerMode is the one set when the public
        /// ValidateFreqRange solved it.
        /// </summary>
        private bool ValidateFreqMaxMin(IMixerSignalSetup signal, 
                                        double max, 
                                        double min, 
                                        MTEnum.MixerMode mode)
        {
            bool retstat = true;

            if (signal.Port == MTEnum.MixerPortSelection.NONE)
                return retstat;
            
            // Swept checks run in the order start range, stop range, then minimum span, and each
            // returns at its first failure. Both bounds are inclusive.
            if (mode == MTEnum.MixerMode.SWEPT)
            {
                if (signal.StartFreq > max || signal.StartFreq < min)
                {
                    retstat = false;
                    return retstat;
                }

                if (signal.StopFreq > max || signal.StopFreq < min)
                {
                    retstat = false;
                    return retstat;
                }

                // A sweep whose start and stop are less than 1 apart in either direction is
                // rejected, for example start 100 and stop 100.5.
                if ( Math.Abs(signal.StartFreq - signal.StopFreq) < 1 )
                {
                    retstat = false;
                    return retstat;
                }
            }
            else if (mode == MTEnum.MixerMode.CW)
            {
                if (signal.CWFreq < min || signal.CWFreq > max)
                {
                    retstat = false;
                    return retstat;
                }
            }
            else if (signal.AutoMixerMode == MTEnum.MixerMode.CW)
            {
                if (signal.CWFreq < min || signal.CWFreq > max)
                {
                    retstat = false;
                    return retstat;
                }
            }
            else
            {
                if (signal.StartFreq > max || signal.StartFreq < min)
                {
                    retstat = false;
                    return retstat;
                }

                if (signal.StopFreq > max || signal.StopFreq < min)
                {
                    retstat = false;
                    return retstat;
                }

                // Same minimum-span rule as the SWEPT branch, applied when the auto solution was a
                // sweep.
                if (Math.Abs(signal.StartFreq - signal.StopFreq) < 1)
                {
                    retstat = false;
                    return retstat;
                }
            }

            return retstat;
        }
        
        /// <summary>
        /// Thin wrapper so the validation methods share one test for external source ports.
        /// </summary>
        private bool isExternalSrcPort(MTEnum.MixerPortSelection p)
        {
            return MixerHelperFunctions.isExternalSrcPort(p);
        }

        /// <summary>
        /// Checks one signal's frequency against source limits and maps a failure to RFOUTOFRANGE,
        /// IFOUTOFRANGE or LOOUTOFRANGE, setting errorMsg. With ignoreAuto true, a signal in AUTO
        /// mode is accepted without checks, because its frequencies are not solved yet.
        /// </summary>
        private MTEnum.MixerValidStatus ValidateFreqRange(IMixerSignalSetup signal, bool enableModBB, MTEnum.ModularBand ModularBandCfg, ref string errorMsg, MTEnum.SweepTypeEnum swpType, bool ignoreAuto)
        {
            MTEnum.MixerValidStatus resstat = MTEnum.MixerValidStatus.GOOD;
            MTEnum.MixerMode mode = signal.MixerMode;

            //If we're ignoring auto mode and this signal is auto mode, return GOOD.
            if (ignoreAuto && mode == MTEnum.MixerMode.AUTO)
            {
                return resstat;
            }

            // Default limits come from the system configuration. They are passed by ref to
            // GetModularBandHighLowFreq when enableModBB is set, which may replace them for the
            // selected band.
            double high = SystemControl.Instance.Configuration.HighSrcFreqFudge;
            double low = SystemControl.Instance.Configuration.LowSrcFreqFudge;

            if (enableModBB == true)
            {
                HelperFunctions.GetModularBandHighLowFreq(ModularBandCfg, ref high, ref low);
            }

            // check for external sources
            MTEnum.ExtSrcEnum ext = MTEnum.ExtSrcEnum.EXTSRC1;
            // External source limits are applied last, so for an external source port they take
            // precedence over both the configuration and the modular band limits.
            if (isExternalSrcPort(signal.Port))
            {
                ext = HelperFunctions.GetAppropriateExtSrEnumFromMixerPort(signal.Port);
                high = SystemControl.Instance.ExternalSrcs[ext].HighFreq;
                low = SystemControl.Instance.ExternalSrcs[ext].LowFreq;
                
            }

            if (!ValidateFreqMaxMin(signal, high, low, mode))
            {
                // Types other than LO, IF and RF map to LOOUTOFRANGE; see
                // GetAppropriateFreqRangeStatus.
                resstat = GetAppropriateFreqRangeStatus(signal.Type);
                errorMsg = signal.Type.ToString() + " Frequency set is out of min/max range.";

                return resstat;
            }

            return resstat;
        }

        /// <summary>
        /// Validates an RF/IF/LO mixer setup in stages: each signal on its own, then solving a
        /// single auto signal from the conversion equation, then the whole equation. Solving
        /// changes the auto signal itself: it sets AutoMixerMode and the CW or start/stop
        /// frequencies. The first failure found sets errorMsg and decides the returned status.
        /// </summary>
        public MTEnum.MixerValidStatus  ValidateFreqRange(IMixerSignalSetup RF, 
                                                          IMixerSignalSetup IF,                                                          
                                                          IMixerLOSignalSetup LO, 
                                                          bool enableModBB, 
                                                          MTEnum.ModularBand ModularBandCfg, 
                                                          MTEnum.MixerConversion conv, 
                                                          bool enableUpConverter,
                                                          MTEnum.SweepTypeEnum sweepType,
                                                          ref string errorMsg)
        {
            MTEnum.MixerValidStatus resstat = MTEnum.MixerValidStatus.GOOD;

            // frequency checks per signal
            resstat = ValidateFreqRange(RF, enableModBB, ModularBandCfg, ref errorMsg, sweepType, true);  //Ignore auto mode for RF
            // Signals are checked in the order RF, IF, LO, with auto-mode signals skipped, and the
            // first out-of-range signal is returned at once.
            if (resstat == MTEnum.MixerValidStatus.GOOD)
            {
                resstat = ValidateFreqRange(IF, enableModBB, ModularBandCfg, ref errorMsg, sweepType, true);//Ignore auto mode for IF
                if (resstat == MTEnum.MixerValidStatus.GOOD)
                {
                    resstat = ValidateFreqRange(LO, enableModBB, ModularBandCfg, ref errorMsg, sweepType, true); //Ignore auto mode for LO
                    if (resstat != MTEnum.MixerValidStatus.GOOD)
                        return resstat;
                }
                else
                    return resstat;
            }
            else
                return resstat;
            

            // check equation covering entire spectrum
            double lowIF = 0;
            // GetFreqNeededPerSignal fills each signal's low and high frequency and its auto
            // flags. The *_np flags are passed on to ValidateIfDutDecreasingIsValid further down.
            double lowLO = 0;
            double lowRF = 0;
            double highIF = 0;
            double highRF = 0;
            double highLO = 0;
            bool   ifauto = false;
            bool   rfauto = false;
            bool   loauto = false;
            bool   ifauto_np = false;
            bool   rfauto_np = false;
            bool   loauto_np = false;
            // These defaults decide which auto signal makes the exact equation check be skipped.
            // By default an auto IF does (ifdut is UPCNVT); with enableUpConverter the two swap,
            // and an auto RF does instead (lodut is UPCNVT).
            MTEnum.MixerDutType lodut = MTEnum.MixerDutType.DOWNCNVT; // default to down conversion
            MTEnum.MixerDutType ifdut = MTEnum.MixerDutType.UPCNVT; // default to up conversion 
            
            if (enableUpConverter)  // going up toggle both
            {
                ifdut = MTEnum.MixerDutType.DOWNCNVT;
                lodut = MTEnum.MixerDutType.UPCNVT;
            }


            // get if needed
            MixerHelperFunctions.GetFreqNeededPerSignal(IF, ref lowIF, ref highIF, ref ifauto, ref ifauto_np);

            // get lo needed
            MixerHelperFunctions.GetFreqNeededPerSignal(LO, ref lowLO, ref highLO, ref loauto, ref loauto_np);

            // get rf needed
            MixerHelperFunctions.GetFreqNeededPerSignal(RF, ref lowRF, ref highRF, ref rfauto, ref rfauto_np);

            // Only one auto signal is solved: IF first, then RF, then LO. If several are auto,
            // only the first in that order is solved here.
            if (ifauto || rfauto || loauto)
            {
                if (ifauto == true)
                {
                    // IF is derived from RF and LO. For DOWNPLUS with RF 10 to 12 and LO 8 to 9,
                    // IF is 2 to 3. For any other conversion value, the low and high read from the
                    // signal are left unchanged.
                    switch (conv)
                    {
                        case MTEnum.MixerConversion.DOWNPLUS:
                            lowIF = lowRF - lowLO;
                            highIF = highRF - highLO;
                            break;
                        case MTEnum.MixerConversion.UPMINUS:
                            lowIF = lowLO - lowRF;
                            highIF = highLO - highRF;
                            break;
                        case MTEnum.MixerConversion.DOWNMINUS:
                            lowIF = lowRF + lowLO;
                            highIF = highRF + highLO;
                            break;
                    }

                    // check for <= ZERO ie. Not Valid
                    if (lowIF <= 0 || highIF <= 0)
                    {
                        // A result at or below zero cannot be set. For UPMINUS with LO 5 and RF 6,
                        // IF would be -1, which gives EQUATIONOUTOFRANGE at once.
                        resstat = MTEnum.MixerValidStatus.EQUATIONOUTOFRANGE;
                        errorMsg = "Equation out of range base on Conversion selected.  IF set to Auto is out of range";
                        return resstat;
                    }

                    // check for equal start/stop ie. CW
                    
                    if(lowIF == highIF)
                    {
                        ((MixerSignal)IF).AutoMixerMode = MTEnum.MixerMode.CW;
                        // Equal low and high make the solved IF a CW point; otherwise it becomes a
                        // sweep. IF must be a concrete MixerSignal, because AutoMixerMode is set
                        // through that cast.
                        IF.CWFreq = lowIF;
                    }
                    else
                    {
                        ((MixerSignal)IF).AutoMixerMode = MTEnum.MixerMode.SWEPT;
                        IF.StartFreq = lowIF;
                        IF.StopFreq = highIF;
                    }
                    // Rechecks the solved IF with ignoreAuto false, so ValidateFreqMaxMin uses the
                    // AutoMixerMode just set. Any failure is reported as an equation error but
                    // does not return here. The IF low and high are then read back from the
                    // updated signal before the later checks.
                    resstat = ValidateFreqRange(IF, enableModBB, ModularBandCfg, ref errorMsg, sweepType, false);
                    if ( resstat != MTEnum.MixerValidStatus.GOOD)
                    {
                        resstat = MTEnum.MixerValidStatus.EQUATIONOUTOFRANGE;
                        errorMsg = "Equation out of range base on Conversion selected.  IF set to Auto is out of range";
                    }
                    // reset to non-auto for rest
                    MixerHelperFunctions.GetFreqNeededPerSignal(IF, ref lowIF, ref highIF, ref ifauto, ref ifauto_np);
                }
                else if (rfauto == true)// recalcs for RF
                {
                    // RF is derived from IF and LO. For DOWNPLUS with IF 2 and LO 8, RF is 10.
                    // UPMINUS and DOWNMINUS rearrange the same equation.
                    switch (conv)
                    {
                        case MTEnum.MixerConversion.DOWNPLUS:
                            lowRF = lowIF + lowLO;
                            highRF = highIF + highLO;
                            break;
                        case MTEnum.MixerConversion.UPMINUS:
                            lowRF = lowLO - lowIF;
                            highRF = highLO - highIF;
                            break;
                        case MTEnum.MixerConversion.DOWNMINUS:
                            lowRF = lowIF - lowLO;
                            highRF = highIF - highLO;
                            break;
                    }

                    // check for <= ZERO ie. Not Valid
                    if (lowRF <= 0 || highRF <= 0)
                    {
                        resstat = MTEnum.MixerValidStatus.EQUATIONOUTOFRANGE;
                        errorMsg = "Equation out of range base on Conversion selected.  RF set to Auto is out of range";
                        return resstat;
                    }

                    // check for equal start/stop ie. CW
                    
                    if(lowRF == highRF)
                    {
                        ((MixerSignal)RF).AutoMixerMode = MTEnum.MixerMode.CW;
                        // Like the IF case, the solved RF becomes CW for equal ends or a sweep
                        // otherwise, then is rechecked and read back.
                        RF.CWFreq = lowRF;
                    }
                    else
                    {
                        ((MixerSignal)RF).AutoMixerMode = MTEnum.MixerMode.SWEPT;
                        RF.StartFreq = lowRF;
                        RF.StopFreq = highRF;
                    }
                    resstat = ValidateFreqRange(RF, enableModBB, ModularBandCfg, ref errorMsg, sweepType, false);
                    if ( resstat != MTEnum.MixerValidStatus.GOOD)
                    {
                        resstat = MTEnum.MixerValidStatus.EQUATIONOUTOFRANGE;
                        errorMsg = "Equation out of range base on Conversion selected.  RF set to Auto is out of range";
                    }
                    // reset to non-auto for rest
                    MixerHelperFunctions.GetFreqNeededPerSignal(RF, ref lowRF, ref highRF, ref rfauto, ref rfauto_np);
                }
                else if (loauto == true)// recalcs for LO
                {
                    // LO is derived from RF and IF. For UPMINUS with RF 1 and IF 9, LO is 10; for
                    // DOWNPLUS with RF 10 and IF 2, LO is 8.
                    switch (conv)
                    {
                        case MTEnum.MixerConversion.DOWNPLUS:
                            lowLO = lowRF - lowIF;
                            highLO = highRF - highIF;
                            break;
                        case MTEnum.MixerConversion.UPMINUS:
                            lowLO = lowRF + lowIF;
                            highLO = highRF + highIF;
                            break;
                        case MTEnum.MixerConversion.DOWNMINUS:
                            lowLO = lowIF - lowRF;
                            highLO = highIF - highRF;
                            break;
                    }

                    //From here on we know the LO is Auto.  In harmonic mode we want to have this LO be a virtual source.  That way we can set any frequency (i.e. 11.451234GHz) as
                    //   the LO, and not restrict it to a harmonic center (likeboth 11 and 12 GHz+/- a span).  We need to check it's validity before modifying it's type though.
                    double lowVirtLO = lowLO;
                    double highVirtLO = highLO;

                    // The harmonic adjustment works on copies. The positivity test, the
                    // CW-or-swept choice and the values written into LO all use the adjusted
                    // copies, and lowLO and highLO take them only when read back from LO
                    // afterwards.
                    MixerHelperFunctions.ApplyHarmonicLOParams(LO, ref lowVirtLO, ref highVirtLO, false);

                    // check for <= ZERO ie. Not Valid
                    if (lowVirtLO <= 0 || highVirtLO <= 0)
                    {
                        resstat = MTEnum.MixerValidStatus.EQUATIONOUTOFRANGE;
                        errorMsg = "Equation out of range base on Conversion selected.  LO set to Auto is out of range";
                        return resstat;
                    }

                    // check for equal start/stop ie. CW                    
                    if(lowVirtLO == highVirtLO)
                    {
                        ((MixerSignal)LO).AutoMixerMode = MTEnum.MixerMode.CW;
                        LO.CWFreq = lowVirtLO;
                    }
                    else
                    {
                        ((MixerSignal)LO).AutoMixerMode = MTEnum.MixerMode.SWEPT;
                        LO.StartFreq = lowVirtLO;
                        LO.StopFreq = highVirtLO;
                    }

                    // An out-of-range solved LO is reported as EQUATIONOUTOFRANGE, matching the IF
                    // and RF branches.
                    resstat = ValidateFreqRange(LO, enableModBB, ModularBandCfg, ref errorMsg, sweepType, false);
                    if (resstat != MTEnum.MixerValidStatus.GOOD)
                    {
                        resstat = MTEnum.MixerValidStatus.EQUATIONOUTOFRANGE;
                        errorMsg = "Equation out of range base on Conversion selected.  LO set to Auto is out of range";
                    }
                    // reset to non-auto for rest
                    MixerHelperFunctions.GetFreqNeededPerSignal(LO, ref lowLO, ref highLO, ref loauto, ref loauto_np);
                }
            }

            // part of Equation out of range base on Conversion selected.  and covered by previous function
            if (resstat != MTEnum.MixerValidStatus.GOOD)
                return resstat;

            //These are not part of any of the conversion calculations and were causing issue when the UpConverter and OpConverter were pointing at the SweptLO
            //  and we were trying to validate the Conversions.  needed to exclude them.
            bool isValidConver = true;
            // Uses the auto flags as last written by GetFreqNeededPerSignal. The first matching
            // condition marks the setup as not covered by the exact equations: an auto IF or RF on
            // the up-converting path, or any of the three ports set to NONE.
            if (ifdut == MTEnum.MixerDutType.UPCNVT && ifauto != false)
                isValidConver = false;
            else if (lodut == MTEnum.MixerDutType.UPCNVT && rfauto != false)
                isValidConver = false;
            else if (MixerHelperFunctions.IsAnyInputNone(RF.Port, LO.Port, IF.Port))
                isValidConver = false;

            if (!isValidConver)
            {
                // Only the first NONE port in the order RF, IF, LO picks the pair of remaining
                // signals to compare. If no port is NONE, for example when the auto IF or RF rule
                // caused the skip, isIfDutValid stays true and the result stays GOOD.
                bool isIfDutValid = true;
                if (RF.Port == MTEnum.MixerPortSelection.NONE)
                {
                    //If we have a decreasing IF path then we need to check if it crosses over with the LO
                    isIfDutValid = MixerHelperFunctions.ValidateIfDutDecreasingIsValid(IF, ifauto_np, LO, loauto_np); //no RF but others, find out about the decreasing IF or not 
                }
                else if (IF.Port == MTEnum.MixerPortSelection.NONE)
                {
                    //If we have a decreasing IF path then we need to check if it crosses over with the RF
                    isIfDutValid = MixerHelperFunctions.ValidateIfDutDecreasingIsValid(RF, rfauto_np, LO, loauto_np); //no IF but others, find out about the decreasing IF or not 
                }
                else if (LO.Port == MTEnum.MixerPortSelection.NONE)
                {
                    //If we have a decreasing IF path then we need to check if it crosses over with the RF
                    isIfDutValid = MixerHelperFunctions.ValidateIfDutDecreasingIsValid(IF, ifauto_np, RF, rfauto_np); 
                }
                if (!isIfDutValid)
                {
                    // A crossing reported by ValidateIfDutDecreasingIsValid cannot be solved for
                    // this setup, so it is reported separately from range errors.
                    resstat = MTEnum.MixerValidStatus.CANNOTSOLVE;
                    errorMsg = "Current setup not supported.";
                }
            }
            else
            {
                // entire spectrum equations
                switch (conv)
                {
                    // Exact equality of doubles: for DOWNPLUS with RF 10 to 12 and LO 8 to 9, IF
                    // must be exactly 2 at the low end and 3 at the high end. Any difference, even
                    // from rounding, fails. Conversion values other than the three cases skip this
                    // check and stay GOOD.
                    case MTEnum.MixerConversion.DOWNPLUS:
                        if (lowIF != (lowRF - lowLO))
                        {
                            resstat = MTEnum.MixerValidStatus.EQUATIONOUTOFRANGE;
                            errorMsg = "Equation out of range base on Conversion selected.";
                            return resstat;
                        }
                        if (highIF != (highRF - highLO))
                        {
                            resstat = MTEnum.MixerValidStatus.EQUATIONOUTOFRANGE;
                            errorMsg = "Equation out of range base on Conversion selected.";
                            return resstat;
                        }
                        break;
                    // UPMINUS requires IF = LO - RF at both ends; for example LO 10 to 11 with RF
                    // 1 to 2 needs IF exactly 9 at both ends.
                    case MTEnum.MixerConversion.UPMINUS:
                        if (lowIF != (lowLO - lowRF))
                        {
                            resstat = MTEnum.MixerValidStatus.EQUATIONOUTOFRANGE;
                            errorMsg = "Equation out of range base on Conversion selected.";
                            return resstat;
                        }
                        if (highIF != (highLO - highRF))
                        {
                            resstat = MTEnum.MixerValidStatus.EQUATIONOUTOFRANGE;
                            errorMsg = "Equation out of range base on Conversion selected.";
                            return resstat;
                        }
                        break;
                    // DOWNMINUS requires IF = RF + LO at both ends; for example RF 1 to 2 with LO
                    // 3 to 4 needs IF 4 to 6.
                    case MTEnum.MixerConversion.DOWNMINUS:
                        if (lowIF != (lowRF + lowLO))
                        {
                            resstat = MTEnum.MixerValidStatus.EQUATIONOUTOFRANGE;
                            errorMsg = "Equation out of range base on Conversion selected.";
                            return resstat;
                        }
                        if (highIF != (highRF + highLO))
                        {
                            resstat = MTEnum.MixerValidStatus.EQUATIONOUTOFRANGE;
                            errorMsg = "Equation out of range base on Conversion selected.";
                            return resstat;
                        }
                        break;
                }
            }

            return resstat;
        }

        /// <summary>
        /// Signal types without a case fall back to LOPWROUTOFRANGE, the initial value.
        /// </summary>
        private MTEnum.MixerValidStatus GetAppropriatePwrRangeStatus(MTEnum.MixerSignals signal)
        {
            MTEnum.MixerValidStatus resstat = MTEnum.MixerValidStatus.LOPWROUTOFRANGE;

            switch (signal)
            {
                case MTEnum.MixerSignals.LO:
                    resstat = MTEnum.MixerValidStatus.LOPWROUTOFRANGE;
                    break;
                case MTEnum.MixerSignals.IF:
                    resstat = MTEnum.MixerValidStatus.IFPWROUTOFRANGE;
                    break;
                case MTEnum.MixerSignals.RF:
                    resstat = MTEnum.MixerValidStatus.RFPWROUTOFRANGE;
                    break;
            }
            return resstat;

        }

        /// <summary>
        /// Signal types without a case fall back to LOOUTOFRANGE, the initial value.
        /// </summary>
        private MTEnum.MixerValidStatus GetAppropriateFreqRangeStatus(MTEnum.MixerSignals signal)
        {
            MTEnum.MixerValidStatus resstat = MTEnum.MixerValidStatus.LOOUTOFRANGE;

            switch (signal)
            {
                case MTEnum.MixerSignals.LO:
                    resstat = MTEnum.MixerValidStatus.LOOUTOFRANGE;
                    break;
                case MTEnum.MixerSignals.IF:
                    resstat = MTEnum.MixerValidStatus.IFOUTOFRANGE;
                    break;
                case MTEnum.MixerSignals.RF:
                    resstat = MTEnum.MixerValidStatus.RFOUTOFRANGE;
                    break;
            }

            return resstat;
        }

        /// <summary>
        /// Checks one signal's power in up to two passes. The first uses the configuration source
        /// limits, or the external source limits for an external port. When enableModBB is set and
        /// the port is not external, the Condor break-point powers are also checked against fixed
        /// limits. The first pass returns on failure; the second only sets the status and message.
        /// </summary>
        private MTEnum.MixerValidStatus ValidatePwrRange(IMixerSignalSetup Input, bool enableModBB, ref string errorMsg)
        {
            MTEnum.MixerValidStatus resstat = MTEnum.MixerValidStatus.GOOD;

           
            float high = SystemControl.Instance.Configuration.MaxSrcPower;
            float low = SystemControl.Instance.Configuration.MinSrcPower;

            // check for external sources
            MTEnum.ExtSrcEnum ext = MTEnum.ExtSrcEnum.EXTSRC1;
            bool isExtSrc = false;
            if (isExternalSrcPort(Input.Port))
            {
                ext = HelperFunctions.GetAppropriateExtSrEnumFromMixerPort(Input.Port);
                high = SystemControl.Instance.ExternalSrcs[ext].HighPwr;
                low = SystemControl.Instance.ExternalSrcs[ext].LowPwr;
                isExtSrc = true;
            }

            if (!ValidatePwrMaxMin(Input, high, low))
            {
                
                resstat = GetAppropriatePwrRangeStatus(Input.Type);
                errorMsg = Input.Type.ToString() + " Power set is out of min/max range.";

                return resstat;
            }

            if (enableModBB && !isExtSrc)
            {
                // check alternative port Max/Min
                
                high = 15f;
                // Fixed inclusive bounds used only for the Condor break-point powers, in place of
                // the configuration or external limits.
                low = -80f;


                if (!ValidatePwrMaxMinCondor(Input, high, low))
                {

                    resstat = GetAppropriatePwrRangeStatus(Input.Type);
                    // The message includes the frequency from CondorSrcSwitchedFreqInGHz, so the
                    // user can tell this failure apart from the first-pass range error.
                    string msg= "(>" + SystemControl.Instance.CondorSrcSwitchedFreqInGHz.ToString() + " GHz)";
                    errorMsg = Input.Type.ToString() + " Power" + msg
                               + " set is out of min/max range.";

                }
            }

            return resstat;
        }

        /// <summary>
        /// Checks Input then Input2 and stops at the first failure, so errorMsg always describes
        /// the first signal that failed.
        /// </summary>
        public MTEnum.MixerValidStatus ValidatePwrRange(IMixerSignalSetup Input, IMixerSignalSetup Input2,
                                                        bool enableUpConverter, bool enabledModBB, ref string errorMsg)
        {
            MTEnum.MixerValidStatus resstat = MTEnum.MixerValidStatus.GOOD;

            resstat = ValidatePwrRange(Input, enabledModBB, ref errorMsg);
            if (resstat == MTEnum.MixerValidStatus.GOOD)
            {
                resstat = ValidatePwrRange(Input2, enabledModBB, ref errorMsg);
            }

            return resstat;
        }

        public IMixerSignalSetup GetTempMixerSignal(
                    MTEnum.MixerSignals type,
                    MTEnum.MixerPortSelection port,
                    MTEnum.MixerMode mode,
                    MTEnum.MixerMode pwrMixerMode)
        {
            // Builds a new signal that is not stored in the controller; the caller owns it and
            // uses it for temporary edits.
            return (IMixerSignalSetup)new MixerSignal(type, port, mode, pwrMixerMode);
        }

        public IMixerLOSignalSetup GetTempLOMixerSignal(
                    MTEnum.MixerSignals type,
                    MTEnum.MixerPortSelection port,
                    MTEnum.MixerMode mode,
                    MTEnum.MixerMode pwrMixerMode)
        {
            // LO counterpart of GetTempMixerSignal, returning a standalone MixerLOSignal.
            return (IMixerLOSignalSetup)new MixerLOSignal(type, port, mode, pwrMixerMode);
        }

        public bool CloneMixerSignal(IMixerSignalSetup signal, IMixerSignalSetup clone)
        {
            return MixerHelperFunctions.CloneMixerSignal(signal, clone);
        }

        /// <summary>
        /// Copies the frequency items from clone into signal, which must be a concrete MixerSignal.
        /// It returns true in every case where the cast succeeds; a failed cast throws.
        /// </summary>
        public bool CloneMixerSignalFreqItems(IMixerSignalSetup signal, IMixerSignalSetup clone)
        {
            ((MixerSignal)signal).InitializeFromCloneFreqItems(clone);
            return true;
        }

        /// <summary>
        /// Same as CloneMixerSignalFreqItems for LO signals; signal must be a concrete
        /// MixerLOSignal.
        /// </summary>
        public bool CloneMixerLOSignalFreqItems(IMixerLOSignalSetup signal, IMixerLOSignalSetup clone)
        {
            ((MixerLOSignal)signal).InitializeFromCloneFreqItems(clone);
            return true;
        }

        /// <summary>
        /// Copies only the power items from clone into signal and returns true; a signal that is
        /// not a MixerSignal throws on the cast.
        /// </summary>
        public bool CloneMixerSignalPwrItems(IMixerSignalSetup signal, IMixerSignalSetup clone)
        {
            ((MixerSignal)signal).InitializeFromClonePwrItems(clone);
            return true;
        }

        /// <summary>
        /// Copies the working setup for channel ch into the live setup, then tells the channel to
        /// refresh its X-axis display. The notification is skipped when no channel collection
        /// exists yet.
        /// </summary>
        internal void DoneEditingFromMixerSetup(MTEnum.ChannelEnum ch)
        {
            // update
            ((Mixer)this.MixerSetups[ch]).InitializeFromClone(this.DefineMixerSetups[ch]);

            if (SystemControl.Instance.ChannelCollection != null)
            {
                ((Channel)SystemControl.Instance.ChannelCollection[ch]).InformListenerOfXAxisDisplayChange();
            }
        }

        /// <summary>
        /// The order matters: the working wizard is made live first, then the wizard helper data is
        /// written into the working setup for ch, and only then is that setup copied into the live
        /// one. Copying earlier would publish the setup from before this edit.
        /// </summary>
        internal void DoneEditingFromMixerWizard(IIWizardChanHelper wzdHlper, MTEnum.ChannelEnum ch)
        {
            // update
            ((MixerWizard)this.MixerWizard).InitializeFromClone(this.DefineMixerWizard);
            // get wizard data into mixer setup
            MixerHelperFunctions.SetMixerSetupFromWizardChanHelper(wzdHlper, this.DefineMixerSetups[ch]);

            // update current from edit
            DoneEditingFromMixerSetup(ch);
        }        

        /// <summary>
        /// Pure pass-through to MixerHelperFunctions; this class adds no state or checks to the
        /// effective-power calculations below.
        /// </summary>
        public float GetEffectivePortPowerWithoutPwrCal(MTEnum.MixerPortSelection port, float srcPwr)
        {
            return MixerHelperFunctions.GetEffectivePortPowerWithoutPwrCal(port, srcPwr);
        }

        public float GetEffectivePortPowerWithoutPwrCal(IMixerSignalSetup signal, float srcPwr)
        {
            return MixerHelperFunctions.GetEffectivePortPowerWithoutPwrCal(signal, srcPwr);
        }

        /// <summary>
        /// The port-based and signal-based overloads both forward sweepType and ch unchanged to
        /// MixerHelperFunctions.
        /// </summary>
        public float GetEffectiveSinglePortPower(MTEnum.MixerPortSelection port, float srcPwr, MTEnum.SweepTypeEnum sweepType, MTEnum.ChannelEnum ch)
        {
            return MixerHelperFunctions.GetEffectiveSinglePortPower(port, srcPwr, sweepType, ch);
        }

        //No Pwr Cal
        public float GetEffectiveSinglePortPowerAbove54G(MTEnum.MixerPortSelection port, float srcPwr, AC_MiddleTierPublic.MTEnum.SweepTypeEnum sweepType, AC_MiddleTierPublic.MTEnum.ChannelEnum ch)
        {
            // Overload with a source power. The two-argument overload below lets
            // MixerHelperFunctions pick the power itself.
            return MixerHelperFunctions.GetEffectiveSinglePortPowerAbove54G(port, srcPwr, sweepType, ch);
        }

        //No Pwr Cal and No Condor Above 41G
        public float GetEffectiveSinglePortPowerAbove54G(MTEnum.MixerPortSelection port, AC_MiddleTierPublic.MTEnum.SweepTypeEnum sweepType, AC_MiddleTierPublic.MTEnum.ChannelEnum ch)
        {
            return MixerHelperFunctions.GetEffectiveSinglePortPowerAbove54G(port, sweepType, ch);
        }

        public float GetEffectiveSinglePortPower(IMixerSignalSetup signal, float srcPwr, MTEnum.SweepTypeEnum sweepType,MTEnum.ChannelEnum ch)
        {
            return MixerHelperFunctions.GetEffectiveSinglePortPower(signal, srcPwr, sweepType, ch);
        }

        /// <summary>
        /// Start and stop variants forward to the matching MixerHelperFunctions start and stop
        /// methods, with the same arguments.
        /// </summary>
        public float GetEffectiveStartPortPower(MTEnum.MixerPortSelection port, float srcPwr, MTEnum.SweepTypeEnum sweepType, MTEnum.ChannelEnum ch)
        {
            return MixerHelperFunctions.GetEffectiveStartPortPower(port, srcPwr, sweepType, ch);
        }

        public float GetEffectiveStopPortPower(MTEnum.MixerPortSelection port, float srcPwr, MTEnum.SweepTypeEnum sweepType, MTEnum.ChannelEnum ch)
        {
            return MixerHelperFunctions.GetEffectiveStopPortPower(port, srcPwr, sweepType, ch);
        }

        //No Pwr Cal
        public float GetEffectiveStartPortPowerAbove54G(MTEnum.MixerPortSelection port, float srcPwr, AC_MiddleTierPublic.MTEnum.SweepTypeEnum sweepType, AC_MiddleTierPublic.MTEnum.ChannelEnum ch)
        {
            // Above54G start variant that takes an explicit source power; its stop counterpart
            // follows.
            return MixerHelperFunctions.GetEffectiveStartPortPowerAbove54G(port, srcPwr, sweepType, ch);
        }

        //No Pwr Cal
        public float GetEffectiveStopPortPowerAbove54G(MTEnum.MixerPortSelection port, float srcPwr, AC_MiddleTierPublic.MTEnum.SweepTypeEnum sweepType, AC_MiddleTierPublic.MTEnum.ChannelEnum ch)
        {
            return MixerHelperFunctions.GetEffectiveStopPortPowerAbove54G(port, srcPwr, sweepType, ch);
        }

        //No Pwr Cal and No Condor
        public float GetEffectiveStartPortPowerAbove54G(MTEnum.MixerPortSelection port, AC_MiddleTierPublic.MTEnum.SweepTypeEnum sweepType, AC_MiddleTierPublic.MTEnum.ChannelEnum ch)
        {
            // Above54G start and stop variants without a source power argument, forwarding only
            // port, sweepType and ch.
            return MixerHelperFunctions.GetEffectiveStartPortPowerAbove54G(port, sweepType, ch);
        }

        //No Pwr Cal and No Condor
        public float GetEffectiveStopPortPowerAbove54G(MTEnum.MixerPortSelection port, AC_MiddleTierPublic.MTEnum.SweepTypeEnum sweepType, AC_MiddleTierPublic.MTEnum.ChannelEnum ch)
        {
            return MixerHelperFunctions.GetEffectiveStopPortPowerAbove54G(port, sweepType, ch);
        }
        #endregion
    }
}
