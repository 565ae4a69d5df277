/*
 * Turns the mixer wizard's selected measurements into one setup per channel, applies each setup to
 * the instrument, and returns a status that reports the first problem found. A first pass walks
 * every selected measurement and builds or extends one WizardChanHelper per channel. For each one
 * it works out the source roles, the frequency equations and the port powers. A second pass runs
 * with the wizard in edit mode and pushes each helper into its channel: external sources, internal
 * source states, sweep, power, traces and queued actions. When all of that succeeds, channels the
 * wizard did not touch leave mixer mode, and then the channel layout and the needed calibrations
 * are set.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    using MTEnum = AC_MiddleTierPublic.MTEnum;

    internal partial class MixerWizard
    {
        /// <summary>
        /// The result is the first failing status met, or Valid. Early returns cover a 100K test
        /// set, a failed configuration check, or an X-axis display that cannot be reconciled with a
        /// configuration's signals. On those paths no channel is changed and edit mode is never
        /// entered. A status from a later step can still be hidden: SetupPower runs afterwards and
        /// overwrites it, so that step's result reaches the caller only through the first-failure
        /// record kept in the apply loop.
        /// </summary>
        public MTEnum.MixerValidStatus ConfigureAndValidateSetup()
        {
            // Unknown is only a starting value. Every path that returns assigns a real status
            // first.
            var _validateSetupStatus = MTEnum.MixerValidStatus.Unknown;

            // A 100K test set stops the wizard before any configuration is read or changed. The
            // caller gets a dedicated halt status.
            if( SystemControl.Instance.Is100KSetup == true )
            {
                _validateSetupStatus = MTEnum.MixerValidStatus.TestSetIs100KHaltMixerSetup;
                return _validateSetupStatus;
            }

            // The selected configurations are prepared before validation, so the check runs on the
            // state just configured. If the check returns anything other than Valid, that status
            // is returned unchanged at the end of the method.
            ConfigureConfigurationSelected();
            _validateSetupStatus = ValidateConfiguration();

            if( _validateSetupStatus == MTEnum.MixerValidStatus.Valid )
            {
                // Only grows, and only for measurements whose configuration is selected. After the
                // loop it picks the channel layout through findProperLayout, so a lone measurement
                // on ChannelA keeps the smallest layout.
                MTEnum.ChannelEnum _largestUsedChannel = MTEnum.ChannelEnum.ChannelA; 

                //Create new instance of WizardChanHelper for each channel used
                var _channelValueUsed = new Dictionary<MTEnum.ChannelEnum, WizardChanHelper>();

                //These will hold the information about each source
                IMixerSignalSetup _srcLow = null;
                // These signal references are declared outside the measurement loop. A later
                // measurement therefore starts from whatever the previous one left, unless the
                // SetSignalBaseOnConfigAssociated overload it uses reassigns them. _src2Low, for
                // example, is never written on the single-source path without add or subtract.
                IMixerSignalSetup _src2Low = null;
                IMixerSignalSetup _srcHigh = null;
                IMixerSignalSetup _loSignal = null;
                IMixerSignalSetup _dutSignalSetup = null;

                // these will hold the frequency and power information per source.  
                /* Setting the frequency and power is the last thing that needs to be done in MixerWizard,
                 * This is because we need to get all the configuration first.
                 * In other words if we have three source with three difference test sets.
                 * (Test set 67, 27, 50) we need to determine what the source frequency are going to be
                 * before changing the multiplier and divisor.
                 */
                double _src1StartFreq = 0.0;
                // Frequency spans come from GetFreqNeededPerSignal, offsets from
                // CalculateSignalFrequencyAttributes or from a CW frequency. Like the signal
                // references, they live across all measurements and channels, so they keep their
                // last values between iterations.
                double _src1StopFreq = 0.0;
                double _src2StartFreq = 0.0;
                double _src2StopFreq = 0.0;
                double _src3StartFreq = 0.0;
                double _src3StopFreq = 0.0;
                double _extSrcStartFreq = 0.0;
                double _extSrcStopFreq = 0.0;
                double _src1OffsetFreq = 0.0;
                double _src2OffsetFreq = 0.0;
                double _src3OffsetFreq = 0.0;
                double _extSrcOffsetFreq = 0.0;
                double _dutStartFreq = 0.0;
                double _dutStopFreq = 0.0;

                // A multiplier and divisor of 1 with no offset leave a source following the DUT
                // frequency unchanged. The power-sweep branch resets to these same values.
                int _src1Mult = 1;
                int _src1Div = 1;
                int _src2Mult = 1;
                int _src2Div = 1;
                int _src3Mult = 1;
                int _src3Div = 1;

                // True means the source's equation is fixed at its offset frequency instead of
                // tracking the sweep. These flags are written into each equation's CwFlag.
                bool _src1CWMode = false;
                bool _src2CWMode = false;
                bool _src3CWMode = false;
                
                // Once any channel finds internal sources 1 and 2 both in use under the
                // dual-source architecture, this turns true and stays true. Every later SetupPower
                // call, for every channel, then receives it.
                bool _doubleOffset = false;

                int _extSrcDiv = 1;
                int _extSrcMult = 1;
                bool _extSrcCWMode = false;

                // When this option is present, the richer SetSignalBaseOnConfigAssociated and
                // GetAppropriateDutSignalForFreqSweep overloads are used, and the source-copying
                // rules in the measurement switch are skipped.
                bool _srcsCanAddOrSubtract = SystemControl.Instance.Configuration.OptionsAvailable.SecondSource_031;


                foreach (KeyValuePair<MTEnum.MixerMeasurementEnum, IMixerWizardMeasurement> _measurementSelected in measurementSelected)
                {
                    // Measurements that are not selected, or that don't fit the current sweep
                    // type, are skipped entirely. They create no channel helper, and their signals
                    // are not copied back to the channel.
                    if (_measurementSelected.Value.IsSelected && IsMeasurementAppropForSweepType(_measurementSelected.Key, SweepType))
                    {
                        // Each measurement maps to one wizard configuration. Several measurements
                        // can share a configuration, and likewise several can share a channel.
                        MTEnum.MixerConfigurationSel _configurationAssocWithMeas = GetConfigAssociatedWithMeasurement(_measurementSelected.Key);
                        IMixerWizardConfigurationSetup _configSetup = ConfigurationSelected[_configurationAssocWithMeas];

                        MTEnum.ChannelEnum _channelUsedForMeasurement = _measurementSelected.Value.Channel;

                        // The first measurement that lands on a channel fixes that helper's sweep,
                        // modular band, upconverter, conversion and configuration fields. Later
                        // measurements on the same channel only add to the mask, traces and flags,
                        // or overwrite the per-measurement values set below.
                        if (!_channelValueUsed.ContainsKey(_channelUsedForMeasurement))
                        {
                            var wChanHelper = new WizardChanHelper();
                            _channelValueUsed.Add(_channelUsedForMeasurement, wChanHelper);
                            //inputValue necessary for Freq/Power Calibration
                            _channelValueUsed[_channelUsedForMeasurement].SweepType = SweepType;
                            _channelValueUsed[_channelUsedForMeasurement].EnableModularBB = EnableModularBB;
                            _channelValueUsed[_channelUsedForMeasurement].ModularBandCfg = ModularBandCfg;

                            _channelValueUsed[_channelUsedForMeasurement].EnableUpConverter = EnableUpConverter;
                            _channelValueUsed[_channelUsedForMeasurement].ConversionSelected = _configSetup.ConversionSel;

                            _channelValueUsed[_channelUsedForMeasurement].ConfigNameAssociated = _configurationAssocWithMeas; 
                        }

                        // From here on the helper is modified in place. Its values accumulate over
                        // every measurement that shares this channel.
                        WizardChanHelper _chanHelperModify = _channelValueUsed[_channelUsedForMeasurement]; 

                        // conversion loss is only valid for RO and MixerTestAndTune only
                        if( _measurementSelected.Key == MTEnum.MixerMeasurementEnum.FOM || 
                            _measurementSelected.Key == MTEnum.MixerMeasurementEnum.Conversion ||
                            _measurementSelected.Key == MTEnum.MixerMeasurementEnum.RelativePhaseCal ||
                            _measurementSelected.Key == MTEnum.MixerMeasurementEnum.ConversionCal)
                        {
                            // This flag is never cleared again, so one conversion-type measurement
                            // enables conversion-gain calibration for the whole channel. It is
                            // applied to the mixer setup during the apply loop.
                            _chanHelperModify.CanEnabledMixerConversion = true;

                            // The numerator picks the calibration direction: S21 or S12 gives
                            // upconversion, and any other parameter gives downconversion. With
                            // several conversion measurements on one channel, the last one
                            // processed decides.
                            if( _measurementSelected.Value.Numerator == MTEnum.ParamDefEnum.S21 ||
                                _measurementSelected.Value.Numerator == MTEnum.ParamDefEnum.S12 )
                            {
                                _chanHelperModify.ConversionCalSel = MTEnum.MixerConversionCalDirection.UpconversionIsLoaded; 
                            }
                            else
                            {
                                _chanHelperModify.ConversionCalSel = MTEnum.MixerConversionCalDirection.DownconversionIsLoaded; 
                            }
                        }

                        // The bitwise OR merges the calibration needs of every measurement on the
                        // channel, so the mask only gains bits. CreateCalNeeded later reads the
                        // merged result.
                        _chanHelperModify.CalibrationMask = _chanHelperModify.CalibrationMask |
                                                            GetAppropriateCalMask(_measurementSelected.Key);

                        // Everything inside depends on the configuration being selected. Without
                        // it the channel helper exists but stays unused, and only the signal
                        // copy-back at the end of the iteration happens.
                        if( _configSetup.IsSelected )
                        {
                            if( _channelUsedForMeasurement > _largestUsedChannel )
                            {
                                _largestUsedChannel = _channelUsedForMeasurement;
                            }

                            // Plain assignment, so with several measurements on one channel the
                            // last one processed sets the point count.
                            _chanHelperModify.NumPoints = _configSetup.DataPoints;

                            // Starts from the measurement's ideal X-axis. The helper may replace
                            // it with a display that fits the IF, RF and LO signals, and it is
                            // written back only when that check succeeds.
                            _chanHelperModify.XAxisDisplay = ((MixerWizardMeasurement)_measurementSelected.Value).IdealDisplayXAxis;
                            var _tmpXAxisDisplay = _chanHelperModify.XAxisDisplay;
                            if( MixerHelperFunctions.ValidateAndGetAppropriateXAxisDisplay( ref _tmpXAxisDisplay, _configSetup.IFSignal, _configSetup.RFSignal , _configSetup.LOSignal ) )
                            {
                                _chanHelperModify.XAxisDisplay = _tmpXAxisDisplay;
                            }
                            else
                            {
                                // An X-axis that cannot be reconciled aborts the whole wizard
                                // immediately. Helpers built for earlier measurements are dropped,
                                // and no channel is applied.
                                _validateSetupStatus = MTEnum.MixerValidStatus.ConversionLossException;
                                return _validateSetupStatus;
                            }
                            

                            // IsUsed is what lets the apply loop configure this channel. NumTrace,
                            // counted per measurement here, later sets the number of displayed
                            // traces and the sub-channel layout.
                            _chanHelperModify.IsUsed = true;
                            _chanHelperModify.IncrementNumTrace(_measurementSelected.Key);
                         

                            IMixerSignalSetup _rfSignal = _configSetup.RFSignal;
                            IMixerSignalSetup _ifSignal = _configSetup.IFSignal;
                            IMixerSignalSetup _loSignalSetup = _configSetup.LOSignal;

                            // PORT1 stands only if no architecture branch below assigns a
                            // different DUT signal.
                            MTEnum.MixerSignals _dutSignal = MTEnum.MixerSignals.PORT1; 

                            // default
                            if( DualSourceArchitecture )
                            {
                                // On the dual-source architecture the configuration decides each
                                // internal source's state through the ref arguments. SourceClosed
                                // stays only if that call leaves it unchanged.
                                MTEnum.IntSrcStateEnum _src1StateAssocWithConfig = MTEnum.IntSrcStateEnum.SourceClosed;
                                MTEnum.IntSrcStateEnum _src2StateAssocWithConfig = MTEnum.IntSrcStateEnum.SourceClosed;

                                _dutSignal = SetSignalBaseOnConfigAssociated(_configSetup ,EnableUpConverter , _measurementSelected.Key , ref _loSignal , ref _srcLow , ref _src2Low , ref _srcHigh, ref _dutSignalSetup
                                                                            , ref _src1StateAssocWithConfig , ref _src2StateAssocWithConfig);

                                _chanHelperModify.Src1State = _src1StateAssocWithConfig;
                                _chanHelperModify.Src2State = _src2StateAssocWithConfig;


                                // The dual-drive ports pair an RF or IF port with the LO port.
                                // Two-tuned configurations use the RF port by default and switch
                                // to IF when upconverting. One-tuned configurations do the
                                // opposite. Any other configuration leaves the result as None.
                                if( SystemControl.Instance.Configuration.IsExternalPortsTestSetOn )
                                {
                                    var _appropPorts = MTEnum.DualDrivePorts.None;
                                    var _appropRfIfPort = _configSetup.RFSignal.Port; 

                                    if( _configurationAssocWithMeas == MTEnum.MixerConfigurationSel.DevUnderTestNotConvertedTwoTunedSrc ||
                                        _configurationAssocWithMeas == MTEnum.MixerConfigurationSel.DevUnderTestConvertedTwoTunedSrc )
                                    {
                                        if( EnableUpConverter )
                                            _appropRfIfPort = _configSetup.IFSignal.Port;

                                        _appropPorts = MixerHelperFunctions.GetAppropriateDualDrivePorts(_appropRfIfPort, _configSetup.LOSignal.Port);                                                                            
                                    }
                                    else if( _configurationAssocWithMeas == MTEnum.MixerConfigurationSel.DevUnderTestNotConvertedOneTunedSrc ||
                                             _configurationAssocWithMeas == MTEnum.MixerConfigurationSel.DevUnderTestConvertedOneTunedSrc )
                                    {
                                        _appropRfIfPort = _configSetup.IFSignal.Port;
                                        if( EnableUpConverter )
                                            _appropRfIfPort = _configSetup.RFSignal.Port;

                                        _appropPorts = MixerHelperFunctions.GetAppropriateDualDrivePorts(_appropRfIfPort, _configSetup.LOSignal.Port);                                                                                
                                    }
                                    _chanHelperModify.DualDrivePorts = _appropPorts;
                                }
                            }
                            else
                            {
                                // Without dual sources the LO role comes straight from the
                                // configuration's LO signal before source roles are assigned. Both
                                // internal source states are then forced closed below.
                                _loSignal = _loSignalSetup;

                                if( _srcsCanAddOrSubtract )
                                {
                                    _dutSignal = SetSignalBaseOnConfigAssociated(_configSetup ,_measurementSelected.Key , ref _loSignal , ref _srcLow , ref _src2Low , ref _srcHigh , ref _dutSignalSetup );
                                }
                                else
                                {
                                    // This overload fills only the LO, low and high references.
                                    // The DUT setup is then taken to be the low source, which
                                    // keeps _dutSignalSetup from carrying over from an earlier
                                    // measurement.
                                    _dutSignal = SetSignalBaseOnConfigAssociated(_configSetup , ref _loSignal , ref _srcLow , ref _srcHigh );
                                    _dutSignalSetup = _srcLow;
                                }

                                _chanHelperModify.Src1State = MTEnum.IntSrcStateEnum.SourceClosed;
                                _chanHelperModify.Src2State = MTEnum.IntSrcStateEnum.SourceClosed;
                            }


                            MTEnum.MixerDutType _dutType = MTEnum.MixerDutType.Unknown;

                            // Only frequency sweeps refine which signal is treated as the DUT
                            // signal and its setup. Power sweeps keep the choice made by the
                            // architecture branch.
                            if( SweepType == MTEnum.SweepTypeEnum.SweepFrequecy  )
                            {
                                if( _srcsCanAddOrSubtract )
                                    _dutSignal = MixerHelperFunctions.GetAppropriateDutSignalForFreqSweep( _dutSignal , ref _dutSignalSetup , EnableUpConverter, _srcLow , _src2Low , _srcHigh , _loSignal , ref _dutType );
                                else
                                    _dutSignal = MixerHelperFunctions.GetAppropriateDutSignalForFreqSweep( _dutSignal , ref _dutSignalSetup , _srcLow , _srcHigh , _loSignal , ref _dutType );

                            }

                            MTEnum.MixerConversionCalDirection _conversionCalDirection = MTEnum.MixerConversionCalDirection.Unknown; 
                            MTEnum.TransmissionPort _ifRfPort = MTEnum.TransmissionPort.A;

                            // Conversion-cal checks run only on channels flagged above. The
                            // dual-source form inspects the raw RF, LO and IF signals, while the
                            // single-source form inspects the low and high roles. The resulting
                            // port becomes the channel's calibration port.
                            if( _chanHelperModify.CanEnabledMixerConversion )
                            {
                                if( dualSourceArchitecture )
                                    MixerHelperFunctions.CheckIfCanEnableConversionCal( _configSetup.RFSignal , _configSetup.LOSignal , _configSetup.IFSignal , enableUpConverter , ref _conversionCalDirection , ref _ifRfPort ); 
                                else
                                    MixerHelperFunctions.CheckIfCanEnableConversionCal( _srcLow , _srcHigh , ref _ifRfPort ); 

                                _chanHelperModify.CalPort = _ifRfPort; 
                            }

                            // Each role found is tagged with its equation slot and gets its needed
                            // start and stop frequencies. The low and second-low roles are both
                            // tagged Src1, the high role Src2, and the LO role LO.
                            if( _srcLow != null  )
                            {
                                ((MixerSignal)_srcLow).MsEqnSrcEquivalent = MTEnum.MSEqnSrc.Src1; 
                                MixerHelperFunctions.GetFreqNeededPerSignal( _srcLow , ref _src1StartFreq , ref _src1StopFreq );
                            }

                            if( _src2Low != null )
                            {
                                ((MixerSignal)_src2Low).MsEqnSrcEquivalent = MTEnum.MSEqnSrc.Src1;                                
                                MixerHelperFunctions.GetFreqNeededPerSignal( _src2Low , ref _src2StartFreq , ref _src2StopFreq );
                            }

                            if( _srcHigh != null )
                            {
                                ((MixerSignal)_srcHigh).MsEqnSrcEquivalent = MTEnum.MSEqnSrc.Src2; 
                                MixerHelperFunctions.GetFreqNeededPerSignal( _srcHigh , ref _src3StartFreq , ref _src3StopFreq );
                            }

                            if( _loSignal != null )
                            {
                                ((MixerSignal)_loSignal).MsEqnSrcEquivalent = MTEnum.MSEqnSrc.LO; 
                                MixerHelperFunctions.GetFreqNeededPerSignal( _loSignal , ref _extSrcStartFreq , ref _extSrcStopFreq );
                            }
                            // The DUT span is read every time, with no null check. It is the
                            // reference that CalculateSignalFrequencyAttributes relates each
                            // source to in a frequency sweep.
                            MixerHelperFunctions.GetFreqNeededPerSignal( _dutSignalSetup , ref _dutStartFreq , ref _dutStopFreq );


                            if( SweepType == MTEnum.SweepTypeEnum.SweepFrequecy )
                            {
                                //Since the sources are not available they will not have required values
                                if( _dutSignal == MTEnum.MixerSignals.LOW || _dutSignal == MTEnum.MixerSignals.LOW_LO || _dutSignal == MTEnum.MixerSignals.HIGH )
                                {
                                    // Each call derives one source's divisor, multiplier, offset
                                    // and CW flag from the DUT span and that source's span. The
                                    // four calls fill source 1, source 2, source 3 and the
                                    // external LO in that order.
                                    MixerHelperFunctions.CalculateSignalFrequencyAttributes( _dutSignalSetup , _dutStartFreq , _dutStopFreq , _srcLow , _src1StartFreq , _src1StopFreq , ref _src1Div , ref _src1Mult , ref _src1OffsetFreq , ref _src1CWMode );

                                    MixerHelperFunctions.CalculateSignalFrequencyAttributes( _dutSignalSetup , _dutStartFreq , _dutStopFreq , _src2Low , _src2StartFreq , _src2StopFreq , ref _src2Div , ref _src2Mult , ref _src2OffsetFreq , ref _src2CWMode );

                                    MixerHelperFunctions.CalculateSignalFrequencyAttributes( _dutSignalSetup , _dutStartFreq , _dutStopFreq , _srcHigh , _src3StartFreq , _src3StopFreq , ref _src3Div , ref _src3Mult , ref _src3OffsetFreq , ref _src3CWMode );

                                    MixerHelperFunctions.CalculateSignalFrequencyAttributes( _dutSignalSetup , _dutStartFreq , _dutStopFreq , _loSignal , _extSrcStartFreq , _extSrcStopFreq , ref _extSrcDiv , ref _extSrcMult , ref _extSrcOffsetFreq , ref _extSrcCWMode );
                                }
                            }
                            else // always cw for external source power sweep
                            {
                                // Any sweep type other than a frequency sweep arrives here,
                                // internal power sweeps included. Every source gets a unity
                                // equation in CW mode, and its offset becomes its CW frequency
                                // when it has a port. A source at 2e9 CW then sits fixed at 2e9.
                                _src1OffsetFreq = 0.0;
                                _src1Div = 1;
                                _src1Mult = 1;
                                _src1CWMode = true;

                                _src2OffsetFreq = 0.0;
                                _src2Div = 1;
                                _src2Mult = 1;
                                _src2CWMode = true;

                                _src3OffsetFreq = 0.0;
                                _src3Div = 1;
                                _src3Mult = 1;
                                _src3CWMode = true;

                                _extSrcOffsetFreq = 0.0;
                                _extSrcDiv = 1;
                                _extSrcMult = 1;
                                _extSrcCWMode = true;

                                if( _srcLow != null )
                                {
                                    if( _srcLow.Port != MTEnum.MixerPortSelection.None )
                                        _src1OffsetFreq = _srcLow.CWFreq;
                                }

                                if( _src2Low != null )
                                {
                                    if( _src2Low.Port != MTEnum.MixerPortSelection.None )
                                        _src2OffsetFreq = _src2Low.CWFreq;
                                }

                                if( _srcHigh != null )
                                {
                                    if( _srcHigh.Port != MTEnum.MixerPortSelection.None )
                                        _src3OffsetFreq = _srcHigh.CWFreq;
                                }

                                if( _loSignal != null )
                                {
                                    if( _loSignal.Port != MTEnum.MixerPortSelection.None )
                                        _extSrcOffsetFreq = _loSignal.CWFreq;
                                }
                            }


                            // check if the signal is for external source or not
                            if( _loSignal != null && _loSignal.Port != MTEnum.MixerPortSelection.None && MixerHelperFunctions.isExternalSrcPort(_loSignal.Port))
                            {
                                MTEnum.ExtSrcEnum _extSrcNumberAssocWithSrc = MixerHelperFunctions.GetExtSrcAssociateWithMixerPort(_loSignal.Port);
 
                                _chanHelperModify.IsAnySrcActive = true;
                                _chanHelperModify.ExtSrcNum = _extSrcNumberAssocWithSrc;

                                // Outside external power sweeps the LO runs at its CW power with
                                // no power list.
                                if( SweepType != MTEnum.SweepTypeEnum.SweepPowerExternal )
                                {
                                    _chanHelperModify.ExtSrcStartPower = _loSignal.CwPower; 
                                    _chanHelperModify.UseExtPowerList = false; 
                                }
                                else
                                {
                                    // Auto resolves to the LO's automatic mode before the choice
                                    // is made. CW gives a single power, while Swept gives a start
                                    // and stop power with a power list. Any other mode leaves the
                                    // external power fields unchanged.
                                    MTEnum.MixerMode _modeToQuery = _loSignal.PowerMixerMode;
                                    if (_modeToQuery == MTEnum.MixerMode.Auto)
                                        _modeToQuery = _loSignal.PowerAutoMixerMode;

                                    switch( _modeToQuery )
                                    {
                                        case MTEnum.MixerMode.CW:
                                        {
                                            _chanHelperModify.ExtSrcStartPower = _loSignal.CwPower; 
                                            _chanHelperModify.UseExtPowerList = false; 
                                        }
                                        break; 

                                        case MTEnum.MixerMode.Swept:
                                        {
                                            _chanHelperModify.ExtSrcStartPower = _loSignal.StartPwr; 
                                            _chanHelperModify.ExtSrcStopPower = _loSignal.StopPwr; 
                                            _chanHelperModify.UseExtPowerList = true; 
                                        }
                                        break; 
                                    }
                                }
                            }

                            //Determining if RF or IF uses Source1 or Source2
                            bool _rfIfUsesSrc1 = false;
                            bool _rfIfUsesSrc2 = false;

                            //Assigning power for RF(IF) signal
                            var _signalTemp = _configSetup.RFSignal; 
                            // The stimulus is the RF signal, or the IF signal when upconverting.
                            // Power is set only when it sits on an internal port, not an external
                            // source.
                            if( EnableUpConverter )
                                _signalTemp = _configSetup.IFSignal; 

                            if( _signalTemp.Port != MTEnum.MixerPortSelection.None && !MixerHelperFunctions.isExternalSrcPort(_signalTemp.Port) )
                             {
                                if( MixerHelperFunctions.IsSource1Usage(_signalTemp.Port ) )
                                {
                                    _rfIfUsesSrc1 = true; 
                                }
                                else if( MixerHelperFunctions.IsSource2Usage(_signalTemp.Port) )
                                {
                                    _rfIfUsesSrc2 = true; 
                                }


                                // In the not-converted one-tuned configuration the stimulus power
                                // values go to the port of the other signal (IF, or RF when
                                // upconverting), not to the stimulus's own port. Every other
                                // configuration uses the stimulus port.
                                if( _configSetup.SelectionName == MTEnum.MixerConfigurationSel.DevUnderTestNotConvertedOneTunedSrc )
                                {
                                    var _otherSignalTemp = _configSetup.IFSignal; 
                                    if( EnableUpConverter )
                                        _otherSignalTemp = _configSetup.RFSignal; 

                                    _chanHelperModify.SetPowerSetup(MixerHelperFunctions.GetPortNumberAssociatedWithMixerPort(_otherSignalTemp.Port)
                                                                                     ,_signalTemp.StartPwr,_signalTemp.StopPwr,_signalTemp.CwPower
                                                                                     , MixerHelperFunctions.GetAppropriatePowerMode(SweepType, _signalTemp)
                                                                                     ); 
                                }
                                else
                                {
                                    _chanHelperModify.SetPowerSetup(MixerHelperFunctions.GetPortNumberAssociatedWithMixerPort(_signalTemp.Port)
                                                                                     ,_signalTemp.StartPwr,_signalTemp.StopPwr,_signalTemp.CwPower
                                                                                     , MixerHelperFunctions.GetAppropriatePowerMode(SweepType, _signalTemp)
                                                                                     ); 
                                }

                                // Modular broadband setups also store the powers used above the
                                // breakpoint. These always go to the stimulus signal's own port,
                                // including in the one-tuned case.
                                if (enableModularBB)
                                {
                                    _chanHelperModify.SetPowerSetupAboveCondorBreakPoint(MixerHelperFunctions.GetPortNumberAssociatedWithMixerPort(_signalTemp.Port)
                                                                                            , _signalTemp.StartPwrAboveCondorBreakPoint, _signalTemp.StopPwrAboveCondorBreakPoint, _signalTemp.CwPowerAboveCondorBreakPoint);
                                }
                            }

                            // assigning power for LO
                            _signalTemp = _configSetup.LOSignal; 
                            // The LO gets the same treatment as the stimulus when it is on an
                            // internal port. Its source usage feeds the same two flags, and its
                            // powers are set on its own port.
                            if( _signalTemp.Port != MTEnum.MixerPortSelection.None && !MixerHelperFunctions.isExternalSrcPort(_signalTemp.Port) )
                             {
                                if( MixerHelperFunctions.IsSource1Usage(_signalTemp.Port ) )
                                {
                                    _rfIfUsesSrc1 = true; 
                                }
                                else if( MixerHelperFunctions.IsSource2Usage(_signalTemp.Port) )
                                {
                                    _rfIfUsesSrc2 = true; 
                                }

                                _chanHelperModify.SetPowerSetup(MixerHelperFunctions.GetPortNumberAssociatedWithMixerPort(_signalTemp.Port)
                                                                                 ,_signalTemp.StartPwr,_signalTemp.StopPwr,_signalTemp.CwPower
                                                                                 , MixerHelperFunctions.GetAppropriatePowerMode(SweepType, _signalTemp)
                                                                                 ); 

                                if (enableModularBB)
                                {
                                    _chanHelperModify.SetPowerSetupAboveCondorBreakPoint(MixerHelperFunctions.GetPortNumberAssociatedWithMixerPort(_signalTemp.Port)
                                                                                            , _signalTemp.StartPwrAboveCondorBreakPoint, _signalTemp.StopPwrAboveCondorBreakPoint, _signalTemp.CwPowerAboveCondorBreakPoint);
                                }
                            }


                            //not work for normal 50 ohm
                            // somehow force the test set to use disjoin source select source mode even if they both use same source
                            if( DualSourceArchitecture )
                            {
                                // Needs the dual-source architecture and both internal sources in
                                // use. For example, RF on source 1 and LO on source 2 sets the
                                // double-offset flag passed to SetupPower.
                                if( _rfIfUsesSrc1 )
                                {
                                    if( _rfIfUsesSrc2 )
                                    {
                                        _doubleOffset = true; 
                                    }
                                }
                            }

                            // Records the DUT signal's type, converted to an X-axis display value,
                            // as the channel's chosen DUT.
                            _chanHelperModify.DutChosen = MixerHelperFunctions.ConvertMixerSignalsToXAxisDisplay(_dutSignalSetup.Type); 

                            // Depending on the measurement, source 3's equation is copied from,
                            // copied into, or swapped with source 1 or 2. This keeps the high
                            // source and the low sources consistent for that measurement.
                            // Measurements not listed leave the equations as computed.
                            switch(_measurementSelected.Key)
                            {
                                case MTEnum.MixerMeasurementEnum.FOM:
                                case MTEnum.MixerMeasurementEnum.Conversion:
                                case MTEnum.MixerMeasurementEnum.LO_Bleed:
                                case MTEnum.MixerMeasurementEnum.Group_Delay:
                                {
                                    // On a single-source setup without add or subtract, source 3
                                    // simply mirrors source 1's offset, multiplier, divisor and CW
                                    // flag.
                                    if( !DualSourceArchitecture && !_srcsCanAddOrSubtract )
                                    {
                                        _src3OffsetFreq = _src1OffsetFreq; 
                                        _src3Mult = _src1Mult;
                                        _src3Div = _src1Div;
                                        _src3CWMode = _src1CWMode; 
                                    }
                                    else if( DualSourceArchitecture )
                                    {
                                        // For LO-centric measurements, source 3 copies whichever
                                        // low source carries the LO_LOW... signal type LOW_LO. In
                                        // the not-converted three-tuned configuration, low sources
                                        // that are not LOW_LO first lose their offset and CW mode.
                                        if( IsLoCentricMeasurement( _measurementSelected.Key ))
                                        {
                                            if( _configSetup.SelectionName == MTEnum.MixerConfigurationSel.DevUnderTestNotConvertedThreeTunedSrc )
                                            {
                                                if( _srcLow.Type != MTEnum.MixerSignals.LOW_LO )
                                                {
                                                    _src1OffsetFreq = 0; 
                                                    _src1CWMode = false;
                                                }
                                                if( _src2Low.Type != MTEnum.MixerSignals.LOW_LO )
                                                {
                                                    _src2OffsetFreq = 0; 
                                                    _src2CWMode = false; 
                                                }                                                
                                            }

                                            if( _srcLow.Type == MTEnum.MixerSignals.LOW_LO )
                                            {
                                                _src3OffsetFreq = _src1OffsetFreq;
                                                _src3Mult = _src1Mult; 
                                                _src3Div = _src1Div;
                                                _src3CWMode = _src1CWMode; 
                                            }
                                            else if( _src2Low.Type == MTEnum.MixerSignals.LOW_LO )
                                            {
                                                _src3OffsetFreq = _src2OffsetFreq;
                                                _src3Mult = _src2Mult; 
                                                _src3Div = _src2Div; 
                                                _src3CWMode = _src2CWMode; 
                                            }
                                        }                                        
                                        else if( _srcLow.Type == _dutSignalSetup.Type ) 
                                        {
                                            _src3OffsetFreq = _src1OffsetFreq;
                                            _src3Mult = _src1Mult; 
                                            _src3Div = _src1Div;
                                            _src3CWMode = _src1CWMode; 
                                        }
                                        else if( _src2Low.Type == _dutSignalSetup.Type )
                                        {
                                            _src3OffsetFreq = _src2OffsetFreq;
                                            _src3Mult = _src2Mult; 
                                            _src3Div = _src2Div; 
                                            _src3CWMode = _src2CWMode; 
                                        }
                                    }
                                }
                                break; 

                                // for LeakageMeasurement mode these options are valid
                                case MTEnum.MixerMeasurementEnum.RfLeakage:
                                case MTEnum.MixerMeasurementEnum.IfLeakage:
                                {
                                    // Leakage measurements reverse the mirroring: source 1 takes
                                    // source 3's equation values.
                                    if( !DualSourceArchitecture && !_srcsCanAddOrSubtract )
                                    {
                                        _src1OffsetFreq = _src3OffsetFreq; 
                                        _src1Mult = _src3Mult;
                                        _src1Div = _src3Div;
                                        _src1CWMode = _src3CWMode; 
                                    }
                                }
                                break;

                                case MTEnum.MixerMeasurementEnum.RelativePhaseCal:
                                {
                                    // The temporaries allow a full swap of source 1's and source
                                    // 3's equation values. Neither side is lost.
                                    if( !DualSourceArchitecture && !_srcsCanAddOrSubtract )
                                    {
                                        var _src1OffsetFreqTmp = _src1OffsetFreq;
                                        var _src1DivTmp = _src1Div;
                                        var _src1MultTmp = _src1Mult;
                                        var _src1CWModeTmp = _src1CWMode;

                                        _src1OffsetFreq = _src3OffsetFreq;
                                        _src1Div = _src3Div;
                                        _src1Mult = _src3Mult;
                                        _src1CWMode = _src3CWMode;

                                        _src3OffsetFreq = _src1OffsetFreqTmp;
                                        _src3Div = _src1DivTmp;
                                        _src3Mult = _src1MultTmp;
                                        _src3CWMode = _src1CWModeTmp;
                                    }
                                }
                                break;
                            }


                            // always cw for 10711a
                            bool _isCwMode = MixerHelperFunctions.GetAppropriateCwMode(_dutSignalSetup, SweepType);

                            // The channel's frequency values come from the DUT setup, with CW mode
                            // deciding whether the start and stop span or the CW frequency is used
                            // when the sweep is applied.
                            _chanHelperModify.SetFreqVal(_dutSignalSetup.StartFreq, _dutSignalSetup.StopFreq,
                                                         _dutSignalSetup.CWFreq, _isCwMode);

                            if (_dutSignalSetup != null)
                            {
                                if (!_isCwMode)
                                {
                                    _chanHelperModify.MsBand.StartFreq = _dutSignalSetup.StartFreq;
                                    _chanHelperModify.MsBand.StopFreq = _dutSignalSetup.StopFreq;
                                }
                                else
                                {
                                    // In CW mode the band collapses to a 2.0-wide span starting at
                                    // the CW frequency, for example 1e9 to 1e9 + 2.0, so the band
                                    // keeps a nonzero width.
                                    _chanHelperModify.MsBand.StartFreq = _dutSignalSetup.CWFreq;
                                    _chanHelperModify.MsBand.StopFreq = _dutSignalSetup.CWFreq + 2.0;
                                }
                            }

                            if( _srcLow != null )
                            {
                                // Writes the equation values into the band's equation table,
                                // indexed by equation slot and then source. The low role uses slot
                                // Src1 and source Src1.
                                var _tmpEqn = _chanHelperModify.MsBand.MSEquations[MTEnum.MSEqnSrc.Src1][MTEnum.SrcEnum.Src1]; 

                                _tmpEqn.CwFlag = _src1CWMode; 
                                _tmpEqn.Divisor = _src1Div; 
                                _tmpEqn.Multiplier = _src1Mult;
                                _tmpEqn.Offset = _src1OffsetFreq;
                            }

                            if( _src2Low != null )
                            {
                                // The second low role shares slot Src1 but sits under source Src2.
                                var _tmpEqn = _chanHelperModify.MsBand.MSEquations[MTEnum.MSEqnSrc.Src1][MTEnum.SrcEnum.Src2]; 

                                _tmpEqn.CwFlag = _src2CWMode; 
                                _tmpEqn.Divisor = _src2Div; 
                                _tmpEqn.Multiplier = _src2Mult;
                                _tmpEqn.Offset = _src2OffsetFreq;
                            }


                            if( _srcHigh != null )
                            {
                                // The high role's values are written twice, once into slot Src2
                                // and once into slot Src3, both under source Src1, with identical
                                // contents.
                                var _tmpHighEqn = _chanHelperModify.MsBand.MSEquations[MTEnum.MSEqnSrc.Src2][MTEnum.SrcEnum.Src1];

                                _tmpHighEqn.CwFlag = _src3CWMode; 
                                _tmpHighEqn.Divisor = _src3Div; 
                                _tmpHighEqn.Multiplier = _src3Mult;
                                _tmpHighEqn.Offset = _src3OffsetFreq;

                                _tmpHighEqn = _chanHelperModify.MsBand.MSEquations[MTEnum.MSEqnSrc.Src3][MTEnum.SrcEnum.Src1]; 

                                _tmpHighEqn.CwFlag = _src3CWMode; 
                                _tmpHighEqn.Divisor = _src3Div; 
                                _tmpHighEqn.Multiplier = _src3Mult;
                                _tmpHighEqn.Offset = _src3OffsetFreq;
                            }

                            if( _loSignal != null )
                            {
                                // The LO entry is indexed by ExtSrcNum. That is assigned only in
                                // the external-source branch above; otherwise the helper's
                                // existing value is used.
                                var _tmpLoEqn = _chanHelperModify.MsBand.MSEquations[MTEnum.MSEqnSrc.LO][_chanHelperModify.ExtSrcNum];

                                _tmpLoEqn.CwFlag = _extSrcCWMode; 
                                _tmpLoEqn.Divisor = _extSrcDiv; 
                                _tmpLoEqn.Multiplier = _extSrcMult;
                                _tmpLoEqn.Offset = _extSrcOffsetFreq;
                            }

                        }

                        // Retain Reselect
                        ((MixerSignal)SystemControl.Instance.ChannelCollection[_channelUsedForMeasurement].CurrentApplication.MixerSetup.RFSignal).
                                       InitializeFromClone(_configSetup.RFSignal);
                        ((MixerSignal)SystemControl.Instance.ChannelCollection[_channelUsedForMeasurement].CurrentApplication.MixerSetup.LOSignal).
                                       InitializeFromClone(_configSetup.LOSignal);
                        ((MixerSignal)SystemControl.Instance.ChannelCollection[_channelUsedForMeasurement].CurrentApplication.MixerSetup.IFSignal).
                                       InitializeFromClone(_configSetup.IFSignal);
                    }
                }

                // check the wizard mode to make sure we don't stepping on other wizard setup                
                SetWizardInEditMode(true);

                // Holds the first failure met while applying the channels.
                var _firstFailureStatus = MTEnum.MixerValidStatus.Valid;

                // set dynamic application behavior
                foreach( KeyValuePair<MTEnum.ChannelEnum , WizardChanHelper> _chanValue in _channelValueUsed )
                {
                    // Helpers whose configurations were never selected stay in the dictionary but
                    // are skipped here. They are still passed to CreateCalNeeded at the end.
                    if( _chanValue.Value.IsUsed )
                    {
                        // The modular control bit follows EnableModularBB. With modular broadband
                        // the control type comes from the band configuration; without it the type
                        // is Auto.
                        _chanValue.Value.MsBand.ModularBBExtModuleCtrl.ExtModularCtrlBitEn = EnableModularBB; 
                        
                        if( EnableModularBB )
                        {
                            _chanValue.Value.ExtModuleCtrlType = HelperFunctions.GetAppropriateExtModuleCntrlType(ModularBandCfg);
                            _chanValue.Value.MsBand.ModularBBExtModuleCtrl.ExtModularCtrlBitEn = true; 
                        }
                        else
                        {
                            _chanValue.Value.ExtModuleCtrlType = MTEnum.ExtModuleCtrlType.Auto;
                        }

                        try
                        {
                            // The status is reassigned for each channel here. The first failure is
                            // kept aside and reported after the loop, and an exception
                            // here leaves the previous status in place.
                            _validateSetupStatus = SetupExtSrc(_chanValue.Value , _chanValue.Key);
                            if( _validateSetupStatus != MTEnum.MixerValidStatus.Valid && _firstFailureStatus == MTEnum.MixerValidStatus.Valid )
                                _firstFailureStatus = _validateSetupStatus;
                        }
                        catch (Exception)
                        {
                        }

                        // Pushes the internal source states, and under an external-ports test set
                        // with dual sources also the dual-drive ports, into the live channel. Any
                        // exception here is swallowed and the channel is still processed.
                        try
                        {
                            SystemControl.Instance.ChannelCollection[_chanValue.Key].
                                            InternalSrcControl[MTEnum.IntSrcEnum.IntSrc1].IntSrcState = _chanValue.Value.Src1State;
                            SystemControl.Instance.ChannelCollection[_chanValue.Key].
                                            InternalSrcControl[MTEnum.IntSrcEnum.IntSrc2].IntSrcState = _chanValue.Value.Src2State;
                            if( SystemControl.Instance.Configuration.IsExternalPortsTestSetOn && DualSourceArchitecture )
                            {
                                SystemControl.Instance.ChannelCollection[_chanValue.Key].DualDrivingPorts = _chanValue.Value.DualDrivePorts; 
                            }
                        }
                        catch
                        {
                        }


                        // The channel is configured only if SetupExtSrc returned Valid for it. If
                        // SetupExtSrc threw, the status left by the previous channel decides
                        // instead.
                        if( _validateSetupStatus == MTEnum.MixerValidStatus.Valid )
                        {
                            try
                            {
                                // always following the standard procedures to setup application IE.
                                // setting application type
                                // setting number of points for display
                                // call MultipleSrc.SetupUpMixerBand
                                // setting Frequency or power depending actionFlag to make sure it get recaled
                                #region setting usual things for application
                                if (SystemControl.Instance.ChannelCollection[_chanValue.Key].ApplicationMeasurementType != MTEnum.ApplicationMeasurementEnum.Mixer)
                                {
                                    ((Channel)SystemControl.Instance.ChannelCollection[_chanValue.Key]).ApplicationMeasurementType = MTEnum.ApplicationMeasurementEnum.Mixer;
                                }

                                // A failing mixer band setup marks the frequency range as
                                // exceeded. Configuration still carries on, and the failure is
                                // kept and reported after the loop.
                                if (!((MultipleSourceControl)SystemControl.Instance.ChannelCollection[_chanValue.Key].TransmisionReflection.MultipleSource).SetupUpMixerBand(_chanValue.Value))
                                {
                                    _validateSetupStatus = MTEnum.MixerValidStatus.ExceedRFSourceFrequencyRange;
                                    if (_firstFailureStatus == MTEnum.MixerValidStatus.Valid)
                                        _firstFailureStatus = _validateSetupStatus;
                                }

                                ((Mixer)SystemControl.Instance.ChannelCollection[_chanValue.Key].CurrentApplication.MixerSetup).AllowConversionGainCal = _chanValue.Value.CanEnabledMixerConversion;

                                // Marks the channel's application as a mixer configuration. The
                                // cleanup pass later tests this marker on unused channels.
                                SystemControl.Instance.ChannelCollection[_chanValue.Key].TransmisionReflection.AppConfigType = MTEnum.AppConfigType.Mixer;

                                var _app = SystemControl.Instance.ChannelCollection[_chanValue.Key].TransmisionReflection;

                                // Frequency sweeps get points and either a CW frequency or a start
                                // and stop. Both power sweeps get points and the CW frequency. Any
                                // other sweep type only has its type set.
                                _app.SweepType = SweepType;

                                if (SweepType == MTEnum.SweepTypeEnum.SweepFrequecy)
                                {
                                    _app.LinearFrequencySweep.Frequency.NumPoints = _chanValue.Value.NumPoints;

                                    if (_chanValue.Value.CwMode)
                                    {
                                        // In CW mode only the start frequency and the CW settings
                                        // are written, and the stop frequency is left as it was.
                                        _app.LinearFrequencySweep.Frequency.StartFreq = _chanValue.Value.CwFreq;

                                        _app.LinearFrequencySweep.CwMode.IsCwOn = true; 
                                        _app.LinearFrequencySweep.CwMode.CwFrequency = _chanValue.Value.CwFreq;

                                    }
                                    else
                                    {
                                        _app.LinearFrequencySweep.Frequency.StartFreq = _chanValue.Value.StartFreq;
                                        _app.LinearFrequencySweep.Frequency.StopFreq = _chanValue.Value.StopFreq;

                                        _app.LinearFrequencySweep.CwMode.IsCwOn = false;
                                    }
                                }
                                else if (SweepType == MTEnum.SweepTypeEnum.SweepPowerInternal || 
                                         SweepType == MTEnum.SweepTypeEnum.SweepPowerExternal)
                                {
                                    _app.LinearPowerSweep.NumPoints = _chanValue.Value.NumPoints;
                                    _app.LinearPowerSweep.FrequencyUsed = _chanValue.Value.CwFreq;
                                }
                                #endregion

                                try
                                {
                                    // SetupPower overwrites the status, including an
                                    // ExceedRFSourceFrequencyRange just set by the band setup,
                                    // which is then kept only in the first-failure record. If it
                                    // throws, the earlier status stays.
                                    _validateSetupStatus = SetupPower(_chanValue.Value, _chanValue.Key, _doubleOffset
                                                                      , enableModularBB);
                                }
                                catch (Exception)
                                {
                                }

                                // Trace display status, the count of displayed traces and the
                                // sub-channel layout all come from the number of measurements
                                // counted onto this channel.
                                SystemControl.Instance.ChannelCollection[_chanValue.Key].TransmisionReflection.
                                                                        TraceCollection.SetTraceDisplayStatus((int)_chanValue.Value.NumTrace);
                                SystemControl.Instance.ChannelCollection[_chanValue.Key].TransmisionReflection.
                                                                        TraceCollection.NumberOfDisplayTrace = (int)_chanValue.Value.NumTrace; 

                                SystemControl.Instance.ChannelCollection[_chanValue.Key].CurrentApplication.SubChannelLayout = findProperTraceLayout((int)_chanValue.Value.NumTrace);

                                // Each trace the helper recorded is configured from the wizard
                                // measurement it maps to.
                                foreach (KeyValuePair<MTEnum.TraceEnum, MTEnum.MixerMeasurementEnum> _trace in _chanValue.Value.TraceMeasurement)
                                {
                                    var _currentTrace = _app.TraceCollection[(int) _trace.Key];

                                    SetUpTrace(_currentTrace, MeasurementSelected[_trace.Value]); 
                                }

                                ((MixerController)SystemControl.Instance.MixerController).DoneEditingFromMixerWizard(_chanValue.Value, _chanValue.Key);

                                // Queues the channel's action object only when at least one action
                                // flag is set, so the changes made above get applied.
                                if( ActionClass.ActionsCollection.Instance[_chanValue.Key].ActiveAppActionObj.ActionFlag.AnyOn() )
                                {
                                    ActionClass.ActionsCollection.Instance[_chanValue.Key].ActiveAppActionObj.Enqueue();
                                }

                            }
                            catch (Exception)
                            {
                                // Any exception in this block stops the apply loop, and the
                                // remaining channels stay as they were. The status then becomes
                                // non-Valid, so the cleanup below is skipped, while edit mode is
                                // still turned off.
                                _validateSetupStatus = MTEnum.MixerValidStatus.ExceedRFSourceFrequencyRange;
                                break;
                            }
                        }
                    }
                } // foreach wizard channel used

                // A final Valid status can hide an earlier channel's failure, so the first
                // recorded failure replaces it. A non-Valid final status is kept as it is.
                if ( _validateSetupStatus == MTEnum.MixerValidStatus.Valid )
                    _validateSetupStatus = _firstFailureStatus;

                // mixer wizard setup is complete
                SetWizardInEditMode(false); 

                // Unused-channel cleanup, the layout change and calibration creation happen only
                // when every step ended Valid.
                if ( _validateSetupStatus == MTEnum.MixerValidStatus.Valid )
                {
                    // check for uns-used channel if so 
                    // make sure channel mode is auto
                    // related trace stop only remove items that not have been
                    // modify by wizard setup
                    var _lastChannel = StartingChannel + 5;
                    // Checks six channel values, from StartingChannel through StartingChannel plus
                    // 5 inclusive.
                    for( var _channel = StartingChannel; _channel <= _lastChannel; _channel++ )
                    {
                        var _chanValueUsed = false; 

                        // A channel counts as used if it has any helper, even one that was never
                        // configured.
                        foreach( KeyValuePair<MTEnum.ChannelEnum , WizardChanHelper> _tmpChanValue in _channelValueUsed )
                        {
                            if( _channel == (_tmpChanValue.Key) )
                            {
                                _chanValueUsed = true;
                                break;
                            }


                        }

                        // if the chanel does not being used
                        if( _chanValueUsed == false )
                        {
                            /* removing persistent for multiple source*/
                            var _app = SystemControl.Instance.ChannelCollection[_channel].TransmisionReflection; 

                            // Only channels still flagged as mixer with their multiple source in
                            // mixer are reset to a normal configuration. Channels in any other
                            // state are left alone.
                            if ( _app.AppConfigType == MTEnum.AppConfigType.Mixer && _app.MultipleSource.InMixer )
                            {
                                _app.AppConfigType = MTEnum.AppConfigType.Normal;
                                _app.MultipleSource.InMixer = false;

                                // hard coding for now to be the two we are interested in...
                                // ConvCompMode and Group Delay
                                foreach( ITrace _trace in _app.TraceCollection )
                                {
                                    // Only displayed traces lose their custom name and
                                    // alternate-name display.
                                    if( _trace.IsDisplay )
                                    {
                                        _trace.TraceName = "";
                                        _trace.DisplayAltTraceName = false;
                                    }
                                }
                            }
                        }
                    }
                    // The layout is sized to the highest channel that had a selected
                    // configuration. If none had one, ChannelA is used.
                    var _layoutNeeded = findProperLayout(_largestUsedChannel); 

                    SystemControl.Instance.ChannelCollection.ChannelLayout = _layoutNeeded;

                    // Receives every channel helper built, used or not, with its merged
                    // calibration mask.
                    CreateCalNeeded(_channelValueUsed); 
                }
            }

            // Valid only when configuration, per-channel external-source, band and power setup,
            // and the final combination all ended Valid.
            return _validateSetupStatus; 
        }
    }
}
