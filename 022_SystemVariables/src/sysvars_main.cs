using System;
using System.Collections.Generic;
using System.Linq;

namespace SystemVariables
{
    public partial class SYSVars
    {
        /// <summary>
        /// Sets one pulse boolean chosen by which; for the generator cases trace is a 1-based pulse
        /// generator number. Entering or leaving define mode (PULSECONFIG) and the capture-duration
        /// override are allowed at any time; every other case writes only when CheckPulseDefine has
        /// already reported define mode, and otherwise writes nothing and throws after the switch.
        /// </summary>
        private void svs_SetPulseBooleans(sysvarlbs which, int channel, int trace, bool value)
        {
            AC_MiddleTierPublic.IPulse ipulse = this.GetIPL(channel);

            // ok starts as the current define-mode state and later decides whether a status is
            // built; the same value seeds the gate flag that the gated cases test.
            bool ok = this.CheckPulseDefine(channel);
            bool IsInPulseDefineModeChanged = ok;
            bool validated = false;

            switch (which)
            {
                case sysvarlbs.PULSECONFIG:
                    {
                        // Writes define mode itself, then lets ok follow the new state instead of
                        // the old one read by CheckPulseDefine.
                        this.svs_channelptr(channel).CurrentApplication.DefinePulseSetup.IsInDefineMode = value;
                        ok = value;

                        IsInPulseDefineModeChanged = true;
                        // Leaving define mode (value false) sets validated, so the closing status
                        // is built with transitioning true and its text is saved to
                        // PulseStatus.txt; entering it (value true) builds the status without
                        // writing the file.
                        if (ok == false)
                        {
                            validated = true;
                        }
                    }
                    break;
                case sysvarlbs.PULSEUSEDESCAPDUR:
                    {
                        // Marked as allowed whatever the define mode, so this case never reaches
                        // the throw below; ok keeps the CheckPulseDefine result, so outside define
                        // mode no status is built afterwards.
                        IsInPulseDefineModeChanged = true;
                        ipulse.OverrideCaptureDuration = value;
                    }
                    break;
                case sysvarlbs.PULSEEXTTRIGMARK:
                    {
                        // Gated case: outside define mode the write is skipped here, and the check
                        // after the switch then throws.
                        if (IsInPulseDefineModeChanged == true)
                        {
                            ipulse.IsExternalTriggerMarking = value;
                        }
                    }
                    break;
                case sysvarlbs.PULSEGENENABLE:
                    {
                        if (IsInPulseDefineModeChanged == true)
                        {
                            // trace is 1-based: trace 1 casts to PulseGeneratorName value 0, trace
                            // 2 to value 1.
                            ipulse.PulseGenerators[(AC_MiddleTierPublic.MTEnum.PulseGeneratorName)(trace - 1)].IsEnable = value;
                        }
                    }
                    break;
                case sysvarlbs.PULSEGENINVPOLARITY:
                    {
                        if (IsInPulseDefineModeChanged == true)
                        {
                            ipulse.PulseGenerators[(AC_MiddleTierPublic.MTEnum.PulseGeneratorName)(trace - 1)].IsInvertedPolarity = value;
                        }
                    }
                    break;
                case sysvarlbs.CPLRECVPARM:
                    {
                        if (IsInPulseDefineModeChanged == true)
                        {
                            ipulse.CoupleRcvrInfo = value;
                        }
                    }
                    break;
                case sysvarlbs.ZOOMMARKONOFF:
                    {
                        if (IsInPulseDefineModeChanged == true)
                        {
                            ipulse.ZoomMarkerIsOn = value;
                        }
                    }
                    break;
                case sysvarlbs.ENGENMEAS:
                    {
                        if (IsInPulseDefineModeChanged == true)
                        {
                            ipulse.PGOnOnlyDuringMeasurementForProfile = value;
                        }
                    }
                    break;

            }
            // Also reached by a which value that has no case, since the flag then still holds the
            // CheckPulseDefine result and throws outside define mode.
            if (IsInPulseDefineModeChanged == false)
            {
                throw new Exception("Must be in Pulse Define mode to set this value");
            }
            // A status is built when define mode is on after the write, or when PULSECONFIG has
            // just turned it off; svs_create_pulse_status can itself throw when the setup is not
            // fully in spec, so a write that succeeded may still end in an exception.
            if ((ok == true) || (validated == true))
            {
                this.svs_create_pulse_status(channel, validated);
            }
        }

        /// <summary>
        /// Reads one IMD boolean; IMDCONFIG comes from the application's DefineIMDViewSetup while
        /// the other cases read the view returned by GetIMDPointer, and a which value with no case
        /// returns false.
        /// </summary>
        private bool svs_GetIMDBooleans(sysvarlbs which, int channel, int trace)
        {
            AC_MiddleTierPublic.IIMDView imdView = this.GetIMDPointer(channel);
            bool lOnOff = false;
            switch (which)
            {
                case sysvarlbs.IMDCONFIG:
                    lOnOff = this.svs_channelptr(channel).CurrentApplication.DefineIMDViewSetup.IsInDefineMode;
                    break;
                case sysvarlbs.IMDAUTOGAINRANGING:
                    lOnOff = imdView.GainRangingSettings.AutoGainRangingEnabled;
                    break;
                case sysvarlbs.IMDSPECSEGMSECONDORDER:
                    lOnOff = imdView.SpectrumView.IncludeSecondOrder;
                    break;
                case sysvarlbs.IMDAVOIDSPUR:
                    lOnOff = imdView.EnableSpurReduction;
                    break;
                case sysvarlbs.IMDCOUPLEPWR:
                    lOnOff = imdView.CoupleInternalSrcPower;
                    break;
                case sysvarlbs.IMDRESPONSETRACEON:
                    // trace is 1-based, so trace 1 reads the response setup at TraceEnum value 0.
                    lOnOff = imdView.ResponseSetups[(AC_MiddleTierPublic.MTEnum.TraceEnum)(trace - 1)].IsDisplay;
                    break;

            }
            return lOnOff;
        }

        /// <summary>
        /// Pulse power-cal accessors go straight to CurrentApplication.PulseSetup and, unlike
        /// svs_SetPulseBooleans, make no define-mode check and build no status.
        /// </summary>
        private void svs_SetPulsedPwrCalBoolean(int channel, bool value)
        {
            AC_MiddleTierPublic.IPulse ilocalPul = this.svs_channelptr(channel).CurrentApplication.PulseSetup;
            ilocalPul.PulsePowerCal.UsePulsedPower = value;
        }

        private bool svs_GetPulsedPwrCalBoolean(int channel)
        {
            AC_MiddleTierPublic.IPulse ilocalPul = this.svs_channelptr(channel).CurrentApplication.PulseSetup;
            return ilocalPul.PulsePowerCal.UsePulsedPower;
        }

        private void svs_SetPulsePwrCalGateStartDouble(int channel, double value)
        {
            AC_MiddleTierPublic.IPulse ilocalPul = this.svs_channelptr(channel).CurrentApplication.PulseSetup;
            ilocalPul.PulsePowerCal.GateStart = value;
        }

        private double svs_GetPulsePwrCalGateStartDouble(int channel)
        {
            AC_MiddleTierPublic.IPulse ilocalPul = this.svs_channelptr(channel).CurrentApplication.PulseSetup;
            return ilocalPul.PulsePowerCal.GateStart;
        }

        private void svs_SetPulsePwrCalGateStopDouble(int channel, double value)
        {
            AC_MiddleTierPublic.IPulse ilocalPul = this.svs_channelptr(channel).CurrentApplication.PulseSetup;
            ilocalPul.PulsePowerCal.GateStop = value;
        }

        private double svs_GetPulsePwrCalGateStopDouble(int channel)
        {
            AC_MiddleTierPublic.IPulse ilocalPul = this.svs_channelptr(channel).CurrentApplication.PulseSetup;
            return ilocalPul.PulsePowerCal.GateStop;
        }

        /// <summary>
        /// Read counterpart of svs_SetPulseBooleans with the same trace - 1 generator indexing;
        /// reads are not gated on define mode, and a which value with no case returns false.
        /// </summary>
        private bool svs_GetPulseBooleans(sysvarlbs which, int channel, int trace)
        {

            AC_MiddleTierPublic.IPulse ipulse = this.GetIPL(channel);
            bool valOut = false;
            switch (which)
            {
                case sysvarlbs.PULSECONFIG:
                    {
                        // Define mode is read from the application's DefinePulseSetup, not from
                        // the pulse object returned by GetIPL.
                        valOut = this.svs_channelptr(channel).CurrentApplication.DefinePulseSetup.IsInDefineMode;
                    }
                    break;
                case sysvarlbs.PULSEUSEDESCAPDUR:
                    {
                        valOut = ipulse.OverrideCaptureDuration;
                    }
                    break;
                case sysvarlbs.PULSEEXTTRIGMARK:
                    {
                        valOut = ipulse.IsExternalTriggerMarking;
                    }
                    break;
                case sysvarlbs.PULSEGENENABLE:
                    {
                        valOut = ipulse.PulseGenerators[(AC_MiddleTierPublic.MTEnum.PulseGeneratorName)(trace - 1)].IsEnable;
                    }
                    break;
                case sysvarlbs.PULSEGENINVPOLARITY:
                    {
                        valOut = ipulse.PulseGenerators[(AC_MiddleTierPublic.MTEnum.PulseGeneratorName)(trace - 1)].IsInvertedPolarity;
                    }
                    break;
                case sysvarlbs.CPLRECVPARM:
                    {
                        valOut = ipulse.CoupleRcvrInfo;
                    }
                    break;
                case sysvarlbs.ZOOMMARKONOFF:
                    {
                        valOut = ipulse.ZoomMarkerIsOn;
                    }
                    break;
                case sysvarlbs.ENGENMEAS:
                    {
                        valOut = ipulse.PGOnOnlyDuringMeasurementForProfile;
                    }
                    break;

            }
            return valOut;
        }

        /// <summary>
        /// Returns normally only when ConfigureAndValidateSetup yields exactly
        /// ALLINSPECWITHNOCOERCIONS. The result is tested as flags, so any status carrying the
        /// unstable bit gets the unstable message even when other bits are set too, and every other
        /// result gets the coerced message.
        /// </summary>
        private void svs_imd_configureandvalidate(int channel)
        {
            AC_MiddleTierPublic.IIMDView imdView = this.GetIMDPointer(channel);
            AC_MiddleTierPublic.MTEnum.IMDStatus lError;
            lError = imdView.ConfigureAndValidateSetup();
            if ((lError & AC_MiddleTierPublic.MTEnum.IMDStatus.ALLHARDWARESPECSEXCEEDEDCANLEAVEUNSTABLE) != 0)
            {
                throw new Exception("Configuring the IMD setup resulted in an unstable configuration returned the following error code: " + ((int)lError) + "  ");
            }
            else if (lError != AC_MiddleTierPublic.MTEnum.IMDStatus.ALLINSPECWITHNOCOERCIONS)
            {
               throw new Exception("Configuring the IMD setup cause some parameters to be coerced and returned the following error code: " + ((int)lError) + "  ");
            }
        }
        /// <summary>
        /// NormalizationCALApplied is set only after PerformIMDNormalizationCAL returns, so an
        /// exception from the calibration leaves the flag as it was.
        /// </summary>
        private void svs_imd_perform_normcal(int channel)
        {
            AC_MiddleTierPublic.IIMDView imdView = this.GetIMDPointer(channel);
            imdView.PerformIMDNormalizationCAL();
            this.svs_channelptr(channel).CurrentApplication.NormalizationCALModule.NormalizationCALApplied = true;
        }
        #region Eye Diagram
        /// <summary>
        /// Changes a trace's time-domain mode; the domain-change warning only logs an info message
        /// and never stops the change.
        /// </summary>
        private void svs_setDomainType(int channel, int trace, AC_MiddleTierPublic.MTEnum.TDModeEnum value)
        {
            if (this.svs_channelptr(channel).CurrentApplication.TraceCollection.DisplayDomainChangeWarning())
            {
                BrireZo.ManagedServiceLog.Instance.WriteInfoFromSource(global::BrireZo.ManagedServiceLog.LogSources.Instrument, "Domain Change: Display is turned off for memory data of other traces used in active trace and memory locations containing active trace data used in other traces.");    
            }
            // Non-eye modes are written straight to DomainType; the eye branch validates and sets
            // up the eye diagram instead and does not write DomainType in this method.
            if (value != AC_MiddleTierPublic.MTEnum.TDModeEnum.DTEye)
            {
                this.svs_traceptr(channel, trace).TimeDomain.DomainType = value;
            }
            else
            {
                // Get validation Interface
                AC_MiddleTierPublic.PostProcessing.IEyeDiagram lpEye = this.GetEyeDiagramPointer(channel, trace);
                // This path validates the committed EyeParams, not the staged EyeParamsClone that
                // svs_eye_validateandexecute checks.
                AC_MiddleTierPublic.PostProcessing.IEyeDiagramMsg lMsg = lpEye.ValidateSetupParams(this.svs_traceptr(channel, trace).EyeDiagram.EyeParams);
                if ((lMsg.ErrorCode == AC_MiddleTierPublic.MTEnum.EyeDiagramSetupErrorEnum.NoError) ||
                    (lMsg.ErrorCode == AC_MiddleTierPublic.MTEnum.EyeDiagramSetupErrorEnum.SetupCoerced))
                {
                    // It is Ok to proceed - configure and set data
                    lMsg = this.svs_traceptr(channel, trace).EyeDiagram.SetupEyeDiagram();
                    // A coerced validation is accepted, but SetupEyeDiagram must then report
                    // NoError exactly or the call throws with its code.
                    if (lMsg.ErrorCode != AC_MiddleTierPublic.MTEnum.EyeDiagramSetupErrorEnum.NoError)
                    {
                        throw new Exception("Setting up eye diagram resulted in error and returned the following error code: " + ((int)lMsg.ErrorCode) + "  ");
                    }
                }
                else
                {
                    // Eye Setup Parameters are bad - do not setup the eye and throw error
                    throw new Exception("Configuring the eye diagram parameters resulted in error and returned the following error code: " + ((int)lMsg.ErrorCode) + "  ");
                }
            }
        }

        /// <summary>
        /// Commits staged eye edits. The staged EyeParamsClone is validated; if it passes, the
        /// prior EyeParams are first saved into CurrentEyeParams and then overwritten from the
        /// clone before setup runs. If validation fails, the clone is reset from EyeParams, so the
        /// staged edits are discarded before the throw.
        /// </summary>
        private void svs_eye_validateandexecute(int channel, int trace)
        {
            // Get validation Interface
            AC_MiddleTierPublic.PostProcessing.IEyeDiagram lpEye = this.GetEyeDiagramPointer(channel, trace);
             
            AC_MiddleTierPublic.PostProcessing.IEyeDiagramMsg lMsg = lpEye.ValidateSetupParams(this.svs_traceptr(channel, trace).EyeDiagram.EyeParamsClone);
            // SetupCoerced counts as passing, so a coerced clone is still copied into EyeParams.
            if ((lMsg.ErrorCode == AC_MiddleTierPublic.MTEnum.EyeDiagramSetupErrorEnum.NoError) ||
                (lMsg.ErrorCode == AC_MiddleTierPublic.MTEnum.EyeDiagramSetupErrorEnum.SetupCoerced))
            {
                // Cache current setup in case of error
                this.svs_traceptr(channel, trace).EyeDiagram.CurrentEyeParams.InitEyeDiagramParams(this.svs_traceptr(channel, trace).EyeDiagram.EyeParams);
                // It is Ok to proceed - configure and set data
                this.svs_traceptr(channel, trace).EyeDiagram.EyeParams.InitEyeDiagramParams(this.svs_traceptr(channel, trace).EyeDiagram.EyeParamsClone);
                // If setup fails here, EyeParams already holds the new values; the earlier values
                // remain only in CurrentEyeParams.
                lMsg = this.svs_traceptr(channel, trace).EyeDiagram.SetupEyeDiagram();
                if (lMsg.ErrorCode != AC_MiddleTierPublic.MTEnum.EyeDiagramSetupErrorEnum.NoError)
                {
                    throw new Exception("Setting up eye diagram resulted in error and returned the following error code: " + ((int)lMsg.ErrorCode) + "  ");
                }
            }
            else
            {
                // Return to previous setup
                this.svs_traceptr(channel, trace).EyeDiagram.EyeParamsClone.InitEyeDiagramParams(this.svs_traceptr(channel, trace).EyeDiagram.EyeParams);
                // Eye Setup Parameters are bad - do not setup the eye and throw error
                throw new Exception("Configuring the eye diagram parameters resulted in error and returned the following error code: " + ((int)lMsg.ErrorCode) + "  ");
            }
        }


        /// <summary>
        /// Eye setters all write to EyeParamsClone, the staging copy, and then call
        /// svs_ValidateEyeDiagramParams; EyeParams itself changes only when
        /// svs_eye_validateandexecute copies the clone over it.
        /// </summary>
        private void svs_SetEYEBooleans(sysvarlbs which, int channel, int trace, bool value)
        {
            AC_MiddleTierPublic.PostProcessing.IEyeDiagramParams params_Renamed = this.svs_traceptr(channel, trace).EyeDiagram.EyeParamsClone;
            switch (which)
            {
                case sysvarlbs.EYEJITRMSSTATE:
                    {
                        params_Renamed.RandomRMSSettingsOn = value;
                        break;
                    }
                case sysvarlbs.EYENOISERMSAMPSTATE:
                    {
                        params_Renamed.NoiseRMSAmplSettingsOn = value;
                        break;
                    }
                case sysvarlbs.EYEDIRAC1:
                    {
                        params_Renamed.Dirac1SettingsOn = value;
                        break;
                    }
                case sysvarlbs.EYEDIRAC2:
                    {
                        params_Renamed.Dirac2SettingsOn = value;
                        break;
                    }
                case sysvarlbs.EYESINU1:
                    {
                        params_Renamed.Sin1SettingsOn = value;
                        break;
                    }
                case sysvarlbs.EYESINU2:
                    {
                        params_Renamed.Sin2SettingsOn = value;
                        break;
                    }

            }
            this.svs_ValidateEyeDiagramParams(channel, trace);
        }

        /// <summary>
        /// Eye getters read through svs_EyeDiagramParamsPtr instead of naming EyeParamsClone
        /// directly; a which value with no case returns false.
        /// </summary>
        private bool svs_GetEYEBooleans(sysvarlbs which, int channel, int trace)
        {

            AC_MiddleTierPublic.PostProcessing.IEyeDiagramParams ieyep = this.svs_EyeDiagramParamsPtr(channel, trace);
            bool valOut = false;
            switch (which)
            {
                case sysvarlbs.EYEJITRMSSTATE:
                    {
                        valOut = ieyep.RandomRMSSettingsOn;
                        break;
                    }
                case sysvarlbs.EYENOISERMSAMPSTATE:
                    {
                        valOut = ieyep.NoiseRMSAmplSettingsOn;
                        break;
                    }
                case sysvarlbs.EYEDIRAC1:
                    {
                        valOut = ieyep.Dirac1SettingsOn;
                        break;
                    }
                case sysvarlbs.EYEDIRAC2:
                    {
                        valOut = ieyep.Dirac2SettingsOn;
                        break;
                    }
                case sysvarlbs.EYESINU1:
                    {
                        valOut = ieyep.Sin1SettingsOn;
                        break;
                    }
                case sysvarlbs.EYESINU2:
                    {
                        valOut = ieyep.Sin2SettingsOn;
                        break;
                    }

            }
            return valOut;
        }

        private void svs_SetEYEStrings(sysvarlbs which, int channel, int trace, string value)
        {
            AC_MiddleTierPublic.PostProcessing.IEyeDiagramParams params_Renamed = this.svs_traceptr(channel, trace).EyeDiagram.EyeParamsClone;
            switch (which)
            {
                case sysvarlbs.EYEBITPATTERNUSER:
                    {
                        params_Renamed.UserFixedPattern = value;
                        // Pattern length follows the user string: "1010" gives PatternLength 4,
                        // replacing any length set through EYEBITPATLENGTH. A null value throws at
                        // value.Length after UserFixedPattern has already been assigned.
                        params_Renamed.PatternLength = value.Length;
                        break;
                    }

            }
            this.svs_ValidateEyeDiagramParams(channel, trace);
        }

        private void svs_SetEYEIntegers(sysvarlbs which, int channel, int trace, int value)
        {
            AC_MiddleTierPublic.PostProcessing.IEyeDiagramParams ieyep = this.svs_traceptr(channel, trace).EyeDiagram.EyeParamsClone;
            switch (which)
            {
                case sysvarlbs.EYEPERSISTANCE:
                    {
                        ieyep.Persistence = value;
                        break;
                    }
                case sysvarlbs.EYEBITPATLENGTH:
                    {
                        // value is an exponent: 7 gives 2^7 - 1 = 127. svs_GetEYEIntegers returns
                        // the stored length, so reading back after writing 7 gives 127, not 7.
                        ieyep.PatternLength = ((int)Math.Pow(2, value) - 1);
                        break;
                    }
                case sysvarlbs.EYEBITPATTERN:
                    {
                        // The integer is cast straight to the enum with no range check in this
                        // method; the same holds for SignalingFormat below.
                        ieyep.DataStreamSelection = ((AC_MiddleTierPublic.MTEnum.DataStream)(value));
                        break;
                    }
                case sysvarlbs.EYESIGNALINGTYPE:
                    {
                        ieyep.SignalingFormat = ((AC_MiddleTierPublic.MTEnum.SignalingFormat)(value));
                        break;
                    }

            }
            this.svs_ValidateEyeDiagramParams(channel, trace);
        }

        /// <summary>
        /// Returns PatternLength as stored (for example 127) and enum fields as their int values; a
        /// which value with no case returns 0.
        /// </summary>
        private int svs_GetEYEIntegers(sysvarlbs which, int channel, int trace)
        {
            int lReturnValue = 0;

            AC_MiddleTierPublic.PostProcessing.IEyeDiagramParams ieyep = this.svs_EyeDiagramParamsPtr(channel, trace);
            switch (which)
            {
                case sysvarlbs.EYEPERSISTANCE:
                    {
                        lReturnValue = ieyep.Persistence;
                        break;
                    }
                case sysvarlbs.EYEBITPATLENGTH:
                    {
                        lReturnValue = ieyep.PatternLength;
                        break;
                    }
                case sysvarlbs.EYEBITPATTERN:
                    {
                        lReturnValue = ((int)(ieyep.DataStreamSelection));
                        break;
                    }
                case sysvarlbs.EYESIGNALINGTYPE:
                    {
                        lReturnValue = ((int)(ieyep.SignalingFormat));
                        break;
                    }

            }
            return lReturnValue;
        }

        private void svs_SetEYEFloats(sysvarlbs which, int channel, int trace, float value)
        {
            AC_MiddleTierPublic.PostProcessing.IEyeDiagramParams params_Renamed = this.svs_traceptr(channel, trace).EyeDiagram.EyeParamsClone;
            switch (which)
            {
                case sysvarlbs.EYEDRATE:
                    {
                        params_Renamed.DataRate = value;
                        break;
                    }
                case sysvarlbs.EYERTIME:
                    {
                        params_Renamed.RiseTime = value;
                        break;
                    }
                case sysvarlbs.EYEFTIME:
                    {
                        params_Renamed.FallTime = value;
                        break;
                    }
                case sysvarlbs.EYEHLEVEL:
                    {
                        params_Renamed.HighLevel = value;
                        break;
                    }
                case sysvarlbs.EYELLEVEL:
                    {
                        params_Renamed.LowLevel = value;
                        break;
                    }
                case sysvarlbs.EYEHSHIFT:
                    {
                        params_Renamed.HorizontalShift = value;
                        break;
                    }
                case sysvarlbs.EYEJITRMSVALUE:
                    {
                        params_Renamed.RandomRMS = value;
                        break;
                    }
                case sysvarlbs.EYENOISERMSAMPVALUE:
                    {
                        params_Renamed.NoiseRMSAmp = value;
                        break;
                    }
                case sysvarlbs.EYEDIRACOFF1:
                    {
                        params_Renamed.Dirac1Offset = value;
                        break;
                    }
                case sysvarlbs.EYEDIRACOFF2:
                    {
                        params_Renamed.Dirac2Offset = value;
                        break;
                    }
                case sysvarlbs.EYEDIRACPROB1:
                    {
                        params_Renamed.Dirac1Prob = value;
                        break;
                    }
                case sysvarlbs.EYEDIRACPROB2:
                    {
                        params_Renamed.Dirac2Prob = value;
                        break;
                    }
                case sysvarlbs.EYESINUAMPL1:
                    {
                        params_Renamed.Sin1Amplitude = value;
                        break;
                    }
                case sysvarlbs.EYESINUAMPL2:
                    {
                        params_Renamed.Sin2Amplitude = value;
                        break;
                    }
                case sysvarlbs.EYESINUFREQ1:
                    {
                        params_Renamed.Sin1Frequency = value;
                        break;
                    }
                case sysvarlbs.EYESINUFREQ2:
                    {
                        params_Renamed.Sin2Frequency = value;

                        break;
                    }

            }
            this.svs_ValidateEyeDiagramParams(channel, trace);
        }

        /// <summary>
        /// Each property is cast to float before it is returned; a which value with no case returns
        /// 0.
        /// </summary>
        private float svs_GetEYEFloats(sysvarlbs which, int channel, int trace)
        {

            float valOut = (float)0;
            AC_MiddleTierPublic.PostProcessing.IEyeDiagramParams ieyep = this.svs_EyeDiagramParamsPtr(channel, trace);
            switch (which)
            {
                case sysvarlbs.EYEDRATE:
                    {
                        valOut = (float)(ieyep.DataRate);
                        break;
                    }
                case sysvarlbs.EYERTIME:
                    {
                        valOut = (float)(ieyep.RiseTime);
                        break;
                    }
                case sysvarlbs.EYEFTIME:
                    {
                        valOut = (float)(ieyep.FallTime);
                        break;
                    }

                case sysvarlbs.EYEHLEVEL:
                    {
                        valOut = (float)(ieyep.HighLevel);
                        break;
                    }
                case sysvarlbs.EYELLEVEL:
                    {
                        valOut = (float)(ieyep.LowLevel);
                        break;
                    }
                case sysvarlbs.EYEHSHIFT:
                    {
                        valOut = (float)(ieyep.HorizontalShift);
                        break;
                    }

                case sysvarlbs.EYEJITRMSVALUE:
                    {
                        valOut = (float)(ieyep.RandomRMS);
                        break;
                    }
                case sysvarlbs.EYENOISERMSAMPVALUE:
                    {
                        valOut = (float)(ieyep.NoiseRMSAmp);
                        break;
                    }
                case sysvarlbs.EYEDIRACOFF1:
                    {
                        valOut = (float)(ieyep.Dirac1Offset);
                        break;
                    }
                case sysvarlbs.EYEDIRACOFF2:
                    {
                        valOut = (float)(ieyep.Dirac2Offset);
                        break;
                    }
                case sysvarlbs.EYEDIRACPROB1:
                    {
                        valOut = (float)(ieyep.Dirac1Prob);
                        break;
                    }
                case sysvarlbs.EYEDIRACPROB2:
                    {
                        valOut = (float)(ieyep.Dirac2Prob);
                        break;
                    }
                case sysvarlbs.EYESINUAMPL1:
                    {
                        valOut = (float)(ieyep.Sin1Amplitude);
                        break;
                    }
                case sysvarlbs.EYESINUAMPL2:
                    {
                        valOut = (float)(ieyep.Sin2Amplitude);
                        break;
                    }
                case sysvarlbs.EYESINUFREQ1:
                    {
                        valOut = (float)(ieyep.Sin1Frequency);
                        break;
                    }
                case sysvarlbs.EYESINUFREQ2:
                    {
                        valOut = (float)(ieyep.Sin2Frequency);
                        break;
                    }

            }
            return valOut;
        }
        #endregion
        #region Limits

        /// <summary>
        /// Limit setters write the same X value into LimitCollection and into the entry at the same
        /// index of LowerTraceLimitCollection, keeping both collections aligned; here the index
        /// comes from svs_limlineidx.
        /// </summary>
        private void svs_setLimitLineStartX(int channel, int trace, double value)
        {
            this.svs_traceptr(channel, trace).LimitController.LimitCollection[this.svs_limlineidx(channel, trace)].X1 = value;
            this.svs_traceptr(channel, trace).LimitController.LowerTraceLimitCollection[this.svs_limlineidx(channel, trace)].X1 = value;

        }
        private void svs_setLimitLineStopX(int channel, int trace, double value)
        {
            this.svs_traceptr(channel, trace).LimitController.LimitCollection[this.svs_limlineidx(channel, trace)].X2 = value;
            this.svs_traceptr(channel, trace).LimitController.LowerTraceLimitCollection[this.svs_limlineidx(channel, trace)].X2 = value;
        }

        /// <summary>
        /// marker is 1-based: marker 1 addresses index 0 in both collections.
        /// </summary>
        private void svs_setLimitNLineStartX(int channel, int trace, int marker, double value)
        {
            this.svs_traceptr(channel, trace).LimitController.LimitCollection[marker - 1].X1 = value;
            this.svs_traceptr(channel, trace).LimitController.LowerTraceLimitCollection[marker - 1].X1 = value;

        }
        private void svs_setLimitNLineStopX(int channel, int trace, int marker, double value)
        {
            this.svs_traceptr(channel, trace).LimitController.LimitCollection[marker - 1].X2 = value;
            this.svs_traceptr(channel, trace).LimitController.LowerTraceLimitCollection[marker - 1].X2 = value;
        }

        #endregion
        #region NA Specific
        /// <summary>
        /// Matching is done on the uppercased text, so "ext", "External" and "int" are all
        /// accepted; any other text throws and leaves ALCInput unchanged, and a null value throws
        /// at ToUpper.
        /// </summary>
        private void svs_SetALCInput(int channel, string value)
        {
            AC_MiddleTierPublic.IChannel ichan = this.svs_channelptr(channel);

            switch (value.ToUpper())
            {
                case "EXT":
                case "EXTERNAL":
                    ichan.ALCInput = AC_MiddleTierPublic.MTEnum.ALCInput.EXT;
                    break;
                case "INT":
                case "INTERNAL":
                    ichan.ALCInput = AC_MiddleTierPublic.MTEnum.ALCInput.INT;
                    break;

                default:
                    throw new Exception("Invalid input.");

            }

        }


        /// <summary>
        /// NOTPRESENT is reported as "INT"; any ALCInput value without a case returns the empty
        /// string.
        /// </summary>
        private string svs_GetALCInput(int channel)
        {
            AC_MiddleTierPublic.IChannel ichan = this.svs_channelptr(channel);

            string outputString = string.Empty;
            switch (ichan.ALCInput)
            {
                case AC_MiddleTierPublic.MTEnum.ALCInput.EXT:
                    outputString = "EXT";
                    break;
                case AC_MiddleTierPublic.MTEnum.ALCInput.INT:
                case AC_MiddleTierPublic.MTEnum.ALCInput.NOTPRESENT:
                    outputString = "INT";
                    break;

            }
            return outputString;
        }
        #endregion
        #region Diagnostics SCPI

        /// <summary>
        /// ReadTemperature is called before Temperature is read, so the returned value follows this
        /// request.
        /// </summary>
        public int svs_read_digitizer_temperature()
        {
            this.mts.Diagnostics.IFDigitizerTroubleShooting.RegControl.ReadTemperature();
            return this.mts.Diagnostics.IFDigitizerTroubleShooting.RegControl.Temperature;

        }
        /// <summary>
        /// The write-side bar, address and data properties are all set first and WriteRegister is
        /// called last; the read path uses separate BarRd and AddressRd properties.
        /// </summary>
        public void svs_write_digitizer_register(int bar, int address, int value)
        {
            this.mts.Diagnostics.IFDigitizerTroubleShooting.RegControl.BarWr = bar;
            this.mts.Diagnostics.IFDigitizerTroubleShooting.RegControl.AddressWr = address;
            this.mts.Diagnostics.IFDigitizerTroubleShooting.RegControl.DataWr = value;
            this.mts.Diagnostics.IFDigitizerTroubleShooting.RegControl.WriteRegister();
        }
        /// <summary>
        /// BarRd and AddressRd are set before ReadRegister, and DataRd is read only after it
        /// returns.
        /// </summary>
        public int svs_read_digitizer_register(int bar, int address)
        {
            this.mts.Diagnostics.IFDigitizerTroubleShooting.RegControl.BarRd = bar;
            this.mts.Diagnostics.IFDigitizerTroubleShooting.RegControl.AddressRd = address;
            this.mts.Diagnostics.IFDigitizerTroubleShooting.RegControl.ReadRegister();
            return this.mts.Diagnostics.IFDigitizerTroubleShooting.RegControl.DataRd;

        }
       
        #endregion
        /// <summary>
        /// In IMD define mode a fresh ValidateSetup is run, otherwise
        /// LastConfigureAndValidateStatus is reused. When transitioning is true the result text is
        /// written to IMDStatus.txt under the DefaultData Temp folder, and the method then throws
        /// unless the status is exactly ALLINSPECWITHNOCOERCIONS.
        /// </summary>
        public void svs_create_imd_status(int channel, bool transitioning)
        {
            bool bret = false;
            System.IO.FileStream ifs = null;
            System.IO.StreamWriter sw = null;
            AC_MiddleTierPublic.IApplication lpapp = this.svs_channelptr(channel).CurrentApplication;
            string s = "";

            AC_MiddleTierPublic.IIMDStatus lStatus = null;
            bool ok = this.CheckIMDDefine(channel);
            if (ok)
            {
                lStatus = lpapp.DefineIMDViewSetup.ValidateSetup();

            }
            else
            {
                lStatus = lpapp.DefineIMDViewSetup.LastConfigureAndValidateStatus;
            }
            // In both branches the saved text is LastConfigureAndValidateSetupResult, trimmed.
            s = lpapp.DefineIMDViewSetup.LastConfigureAndValidateSetupResult.Trim();
            bret = false;
            if (lStatus != null)
            {
                if (lStatus.OveralStat == AC_MiddleTierPublic.MTEnum.IMDStatus.ALLINSPECWITHNOCOERCIONS)
                {
                    // all is well
                    bret = true;
                }
            }
            if (transitioning == true)
            {
                // FileMode.Create overwrites any earlier status file, so it holds only the latest
                // text.
                ifs = new System.IO.FileStream(this.mts.SystemPath.DefaultData + "\\Temp\\IMDStatus.txt", System.IO.FileMode.Create, System.IO.FileAccess.Write);
                sw = new System.IO.StreamWriter(ifs);
                if (ifs != null)
                {
                    if (sw != null)
                    {
                        sw.Write(s);
                        sw.Flush();
                        ifs.Flush(true);
                        sw.Close(); sw.Dispose(); // this goes first
                    }
                    ifs.Close(); ifs.Dispose();
                }

            }
            if (bret == false)
            {
                // Here the unstable case is an exact match, so a status that combines the unstable
                // bit with others gets the coerced message; svs_imd_configureandvalidate tests the
                // bit instead.
                if (lStatus.OveralStat == AC_MiddleTierPublic.MTEnum.IMDStatus.ALLHARDWARESPECSEXCEEDEDCANLEAVEUNSTABLE)
                {
                    throw new Exception("Configuring the IMD setup resulted in an unstable configuration returned the following error code: " + ((int)lStatus.OveralStat) + "  ");
                }
                else
                {
                    throw new Exception("Configuring the IMD setup cause some parameters to be coerced and returned the following error code: " + ((int)lStatus.OveralStat) + "  ");                    
                }

            }
            
        }
        /// <summary>
        /// Pulse counterpart of svs_create_imd_status, writing PulseStatus.txt; on failure it
        /// throws the status text itself instead of an error code, and a null status also counts as
        /// failure.
        /// </summary>
        public void svs_create_pulse_status(int channel, bool transitioning)
        {
            bool bret = false;
            System.IO.FileStream ifs = null;
            System.IO.StreamWriter sw = null;
            AC_MiddleTierPublic.IApplication lpapp = this.svs_channelptr(channel).CurrentApplication;
            string s = "";

            AC_MiddleTierPublic.IPulseStatus lpStatus = null;
            bool ok = this.CheckPulseDefine(channel);
            if (ok)
            {
                lpStatus = lpapp.DefinePulseSetup.ValidateSetup();

            }
            else
            {
                lpStatus = lpapp.DefinePulseSetup.LastConfigureAndValidateStatus;
            }
            s = lpapp.DefinePulseSetup.LastConfigureAndValidateSetupResult.Trim();
            bret = false;
            if (lpStatus != null)
            {
                if (lpStatus.OveralStat == AC_MiddleTierPublic.MTEnum.PulseValidStatus.ALLINSPECWITHNOCOERCIONS)
                {
                    // all is well
                    bret = true;
                }
            }
            if (transitioning == true)
            {
                ifs = new System.IO.FileStream(this.mts.SystemPath.DefaultData + "\\Temp\\PulseStatus.txt", System.IO.FileMode.Create, System.IO.FileAccess.Write);
                sw = new System.IO.StreamWriter(ifs);
                if (ifs != null)
                {
                    if (sw != null)
                    {
                        sw.Write(s);
                        sw.Flush();
                        ifs.Flush(true);
                        sw.Close(); sw.Dispose(); // this goes first
                    }
                    ifs.Close(); ifs.Dispose();
                }

            }
            if (bret == false)
            {
                // Line breaks become commas so the text fits one exception message: "A\r\nB"
                // becomes "A,,B" and then "A,B".
                s = s.Replace('\r', ',');
                s = s.Replace('\n', ',');
                s = s.Replace(",,", ",");
                throw new Exception(s);
            }
        }
        /// <summary>
        /// Returns 0 when the overall check result is PASS and 1 for any other result, instead of
        /// throwing.
        /// </summary>
        public int svs_IFDigitizerStatusCheck()
        {
            int bret = 0;
            AC_MiddleTierPublic.IIFDigitizerTroubleshooting lp = this.mts.Diagnostics.IFDigitizerTroubleShooting;
            lp.PerformIFDigitizerCheckStatus();
            if (lp.LastIFDigitizerCheckStatusOverallResult != AC_MiddleTierPublic.MTEnum.CalStatus.PASS)
            {
                bret = 1;
            }
            
            return bret;
        }
	    /// <summary>
	    /// Calls svs_SetLocalRemote(false) before capturing and svs_SetLocalRemote(true)
	    /// afterwards, pausing TM500MS on each side of CaptureScreen; if the capture throws, the
	    /// closing svs_SetLocalRemote(true) is not reached.
	    /// </summary>
	    public void svs_CaptureFullScreen(string filePath)
	    {
		    svs_SetLocalRemote(false);
		    System.Threading.Thread.Sleep(TM500MS);
		    managedbitmap.ManagedBmp.CaptureScreen(filePath);
		    System.Threading.Thread.Sleep(TM500MS);
		    svs_SetLocalRemote(true);
	    }

        /// <summary>
        /// Maps a 1-based trace number to TraceEnum, with 0 meaning the active trace. A nonzero
        /// number must be in the channel's display list: trace 2 maps to TraceEnum value 1 and
        /// throws "SVS:Invalid Trace" if that trace is not displayed, and negative numbers always
        /// throw.
        /// </summary>
        public AC_MiddleTierPublic.MTEnum.TraceEnum svs_traceenum(int channel, int trace)
        {
            AC_MiddleTierPublic.MTEnum.TraceEnum lvalout = AC_MiddleTierPublic.MTEnum.TraceEnum.TR1;
            AC_MiddleTierPublic.ITraceCollection lpTrace = this.svs_channelptr(channel).CurrentApplication.TraceCollection;
            if (trace != 0)
            {
                List<AC_MiddleTierPublic.MTEnum.TraceEnum> lDisplayList = this.svs_channelptr(channel).CurrentApplication.TraceCollection.GetDisplayTraceList(lpTrace.NumberOfDisplayTrace);
                if ((trace < 0) || !lDisplayList.Contains((AC_MiddleTierPublic.MTEnum.TraceEnum)(trace - 1)))
                {
                    throw new Exception("SVS:Invalid Trace");
                }
            }
            if (trace == 0)
            {
                lvalout = lpTrace.ActiveTraceNum;
            }
            else
            {
                lvalout = (AC_MiddleTierPublic.MTEnum.TraceEnum)(trace - 1);
            }
            return lvalout;
        }


        /// <summary>
        /// Same mapping as svs_traceenum without the display-list check, so any nonzero number is
        /// cast as trace - 1 whether or not that trace is shown.
        /// </summary>
        public AC_MiddleTierPublic.MTEnum.TraceEnum svs_getTraceEnum(int channel, int trace)
        {
            AC_MiddleTierPublic.MTEnum.TraceEnum lvalout = AC_MiddleTierPublic.MTEnum.TraceEnum.TR1;

            AC_MiddleTierPublic.ITraceCollection lpTrace = this.svs_channelptr(channel).CurrentApplication.TraceCollection;

            if (trace == 0)
            {
                lvalout = lpTrace.ActiveTraceNum;
            }
            else
            {
                lvalout = (AC_MiddleTierPublic.MTEnum.TraceEnum)(trace - 1);
            }
            return lvalout;
        }


        #region Calibration
        /// <summary>
        /// Uses whatever svs_file1 and svs_file2 hold at the time of the call and returns the
        /// result enum as an int.
        /// </summary>
        private int svs_perform_hybrid_enhanced_match_calibration(int channel)
        {
            int val = (int)this.svs_rfcalibratorptr(channel).InputHybridEnhancedMatchCalSetupAndPerformCal(this.svs_file1, this.svs_file2);
            return val;
        }
        /// <summary>
        /// Only the exact, case-sensitive string "TRX" selects TRXParams; every other method name,
        /// including lowercase "trx", selects LRXParams, and a null calMethod throws at Equals.
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.Calibration.ITRXCal svs_GetLRXTRXCalParams(int channel, string calMethod)
        {
             AC_MiddleTierPublic.PostProcessing.IRFCalibrator irfcal = this.svs_rfcalibratorptr(channel);
            if (calMethod.Equals("TRX"))
            {
                return (AC_MiddleTierPublic.PostProcessing.Calibration.ITRXCal)(irfcal.TRXParams);
            }
            else
            {
                return (AC_MiddleTierPublic.PostProcessing.Calibration.ITRXCal)(irfcal.LRXParams);
            } 
        }


        private void svs_loadlrlcalkit(int channel, int calnum, string calKitFilePath, string calMethod)
        {
            
            // The file is checked first, so a missing path raises FileNotFoundException before any
            // calibrator state is read or changed.
            if (!System.IO.File.Exists(calKitFilePath))
            {
                throw new System.IO.FileNotFoundException("Unable to find LRL/TRL cal kit file.", calKitFilePath);
            }

            AC_MiddleTierPublic.PostProcessing.IRFCalibrator irfcal = this.svs_rfcalibratorptr(channel);
            AC_MiddleTierPublic.MTEnum.LineType lineType = irfcal.LineType;
            Boolean isLoadKitSuccessullyWithMultiKit = true;

            // ReadKitFromXMLFile can replace lineType through ref; the new type is copied back
            // only when it differs, and this happens before the failure check, so a failed load
            // can still change LineType.
            isLoadKitSuccessullyWithMultiKit = svs_GetLRXTRXCalParams(channel, calMethod).ReadKitFromXMLFile(calKitFilePath, ref lineType, (AC_MiddleTierPublic.MTEnum.CalNum)calnum);

            if (irfcal.LineType != lineType)
            {
                irfcal.LineType = lineType;
            }

            if (!isLoadKitSuccessullyWithMultiKit)
            {
                throw new Exception("Error occurred while loading the LRL/TRL cal kit file.");
            }

        }

        private void svs_savelrlcalkit(int channel, int calnum, string calKitFilePath, string calMethod)
        {
            // A path with no directory part gives an empty dirPath; the file then goes to the
            // current directory and no directory is created.
            string dirPath = System.IO.Path.GetDirectoryName(calKitFilePath);
            if (!string.IsNullOrEmpty(dirPath) && !System.IO.Directory.Exists(dirPath))
            {
                System.IO.Directory.CreateDirectory(dirPath);
            }

            AC_MiddleTierPublic.PostProcessing.IRFCalibrator irfcal = this.svs_rfcalibratorptr(channel);
            AC_MiddleTierPublic.MTEnum.LineType lineType = irfcal.LineType;

            AC_MiddleTierPublic.PostProcessing.Calibration.ITRXCal itrxCalLRX = svs_GetLRXTRXCalParams(channel, calMethod);
          
            // The kit name saved is the one last loaded into the subset for calnum, and it is
            // written together with the calibrator's current LineType.
            String kitName = ((AC_MiddleTierPublic.PostProcessing.Calibration.ITRXSubSet)((AC_MiddleTierPublic.PostProcessing.Calibration.ILineRelfectCalSubSetCollection)itrxCalLRX.LRXSubSetCollections)[(AC_MiddleTierPublic.MTEnum.CalNum)calnum]).LastLoadedCAlKitName;
                       
            itrxCalLRX.WriteKitToXMLFile(lineType, calKitFilePath, kitName, (AC_MiddleTierPublic.MTEnum.CalNum)calnum);

        }
        /// <summary>
        /// true selects FULL_TWO_PORT and false ACTIVE_DEVICE; the getter below reports false only
        /// for ACTIVE_DEVICE, so any other control type reads back as true.
        /// </summary>
        private void svs_setPhaseLocalizedReflectControlType(AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType ntwk, bool value)
        {
           
            AC_MiddleTierPublic.MTEnum.PhaseLocalizedReflectCtrlType val = AC_MiddleTierPublic.MTEnum.PhaseLocalizedReflectCtrlType.ACTIVE_DEVICE;
            if (value)
            {
                val = AC_MiddleTierPublic.MTEnum.PhaseLocalizedReflectCtrlType.FULL_TWO_PORT;
            }

            ntwk.Reflect.ReflectCtrlType = val;
        }

        private Boolean svs_getPhaseLocalizedReflectControlType(AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType ntwk)
        {
            Boolean valOut = true;
            if (ntwk.Reflect.ReflectCtrlType == AC_MiddleTierPublic.MTEnum.PhaseLocalizedReflectCtrlType.ACTIVE_DEVICE)
            {
                valOut = false;
            }

            return valOut;
        }

        /// <summary>
        /// Converts channel with svs_mtenumchan and returns the result of the mts
        /// check-and-wait-with-timeout call for that channel.
        /// </summary>
        public bool svs_ActionComplete(int channel)
        {
            return this.mts.CheckSystemAndActiveChanLocalActionAndWaitWithTimeout((AC_MiddleTierPublic.MTEnum.ChannelEnum)(this.svs_mtenumchan(channel)));
        }
        #endregion


    }
}
