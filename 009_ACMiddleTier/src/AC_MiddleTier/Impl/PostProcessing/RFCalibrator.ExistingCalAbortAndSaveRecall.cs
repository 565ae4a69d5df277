/*
 * Keeps a channel's RF calibration consistent through assigning, aborting, resetting, entering cal
 * state, recalling and saving. AssignExistingCal copies the channel's sweep, port, line-type and
 * source settings into the shared CommonRFAccess parameters, then pushes them into ExistingCal and
 * the coefficient frequency list. Many steps do not act at once: they set flags in
 * CalActionNeeded, and CheckNeededAction then handles those flags in a fixed order, turning each
 * one off once it is done. CommonRFAccess, ExistingCal, the measurement bit fields, CalInitiated,
 * InRFCalState and inHybridCal are shared by these methods. SetRFCalState saves the status that
 * AbortCal later restores.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.IO;
using System.Linq;
using System.ComponentModel.Design;
using System.Security.Cryptography;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.VNAException;
using AC_MiddleTierPublic.Sweep;
using AC_MiddleTier.Impl.PostProcessing.Calibration;
using AC_MiddleTier.Impl.Sweep;
using AC_MiddleTier.Impl;
using static AC_MiddleTierPublic.MTEnum;
using CenterSpace.NMath.Core;

namespace AC_MiddleTier.Impl.PostProcessing
{
    internal partial class RFCalibrator : PostProcessingControlBase, 
        IRFCalibrator, IIRFCalibratorCalAction, ISerializable
    {
        #region CalMerge Detector Code

        #region Assign Existing Cal Methods
        /// <summary>
        /// Builds the existing-cal description from the live channel. It fills CommonRFAccess first
        /// (points, ports, CW, line type, receiver config and, for the remaining configurations,
        /// source and power-sweep setups), then copies it into ExistingCal. Next it rebuilds the
        /// coefficient frequency list and sets trace impedance. Finally it handles the autocal and
        /// MMS follow-ups.
        /// </summary>
        internal void AssignExistingCal()
        {
            // When the method is an autocal, the calibrator switches to the previous method for
            // the assignment. It remembers that, so RecallBaseCal runs and calComplete is set once
            // everything else has been assigned.
            bool rememberCalMethod = false;
            if (CheckIFAutocal(this.CalMethod))
            {
                this.SetCalMethodToPrev();
                rememberCalMethod = true;
            }

            // This is the same point count that AssignFreqListToCoeff uses when the display is
            // neither log nor linear, so ExistingCal and the coefficient list agree.
            int CalPoints = GetAppropriateNumPoints();
            CommonRFAccess.CalPoints = CalPoints;

            // this used to be set in assigcommonparams, but that runs the risk of having the value overwritten by the set commonparams
            if (SysConfig.IsExternalPortsTestSetOn)
            {
                // Port count per setup: 4 with the external ports test set on, 1 for FENotreeB, 2
                // for everything else. The test-set check wins, even on FENotreeB.
                CommonRFAccess.AvailablePorts = 4;
            }
            else if(this.SysCtrl.ValleNor == ValleNor.FENotreeB)
            {
                CommonRFAccess.AvailablePorts = 1;
            }
            else
            {
                CommonRFAccess.AvailablePorts = 2;//need to parse from topology file.
            }

            SetCommonParams();

            // The CW frequency and state are copied only for log or linear frequency displays. For
            // any other display the cal is recorded with CW off, and the stored CwFrequency is
            // left as it was.
            if (IsLogOrLinearFreqDisplay())
            {
                CommonRFAccess.CwFrequency = this.ChannelComponents.CwMode.CwFrequency;
                CommonRFAccess.CwMode = ChannelComponents.CwMode.IsCwOn;
            }
            else
            {
                CommonRFAccess.CwMode = false;
            }

            // FENotree and FE record only the line type and leave the receiver config at NONE.
            // FENotreeB adds waveguide or microstrip parameters and the application's receiver
            // config. Every other configuration also copies multiple-source, BB-wave and
            // power-sweep setups.
            if(this.SysCtrl.ValleNor == ValleNor.FENotree || this.SysCtrl.ValleNor == ValleNor.FE)
            {
                this.ChannelComponents.ReferencePlane.LineType = this.LineType;
                CommonRFAccess.RcvrConfig = AppConfigType.NONE;
            }
            else if (this.SysCtrl.ValleNor == ValleNor.FENotreeB )
            {
                // EVanguard pushes waveguide cut-off and dielectric into CommonRFAccess and the
                // reference plane. Microstrip51 pushes the microstrip parameters. Any other line
                // type only sets the reference plane's line type.
                if (LineType == LineType.EVanguard)
                {
                    AssignWaveGuideParams();
                    this.ChannelComponents.ReferencePlane.LineType = LineType.EVanguard;
                }
                else if (this.LineType == LineType.Microstrip51)
                {
                    ((ReferencePlane)this.ChannelComponents.ReferencePlane).AssignMicroStripParams(MicrostripParam);
                    this.ChannelComponents.ReferencePlane.LineType = LineType.Microstrip51;
                }
                else
                {
                    this.ChannelComponents.ReferencePlane.LineType = this.LineType;
                }

                // The receiver config comes from the application currently on this channel
                // (ChanNum indexes ChannelCollection), so it follows whatever application is
                // active at assign time.
                AppConfigType type = SysCtrl.ChannelCollection[ChanNum].CurrentApplication.AppConfigType;

                CommonRFAccess.RcvrConfig = type;
            }
            else
            {

                #region Set Multiple Source if there is.
                IMultipleSourceControl msc;
                // A failure while reading the multiple-source or test-set controls is logged and
                // swallowed, so the assignment still completes. If the multiple-source step
                // throws, the BB-wave setup below it is skipped as well.
                try
                {
                    msc = this.channelComponents.MultipleSourceControl;

                    ((MsCalSetup)CommonRFAccess.MultipleSrcSetup).AssignValues(
                        msc.IsMultipleSourceOn, msc.StartFreq, msc.StopFreq);

                    ITestSetControl tSc = channelComponents.TestSetControl;

                    ((BBWaveCalSetup)CommonRFAccess.BBWaveSetup).AssignValues(
                        tSc.IsMMWavePanorama, 
                        tSc.BandStartFreq,
                        tSc.BandStopFreq, 
                        tSc.BBBreakFreq, 
                        tSc.BandId, 
                        tSc.IsPanorama);
                }
                catch (Exception exc)
                {
                    MtELWrapper.WriteErrorToEventLog("Error trying to AssignValues for Multiple Source, BBWaveSetup.", exc);
                }

                #endregion

                #region Set Power Sweep if Any on the Channel
                //The following code was causing a problem during the recallcalibrator. 
                //The power sweep is suppose to recalled with the cal, but it was not.
                //Preliminary fix is below by adding checking the power sweep and not get from current channel.  However, the port power for the receivers are not recalled, so during ThruUpdate, the port_power is diff.
                if (this.ChannelSweepType == SweepTypeEnum.PwrSweep)
                {
                    ((RFPowerSweepPortPowerCollection)CommonRFAccess.PowerSweepSetup).
                        AssignValues(PowerSweep, ChannelComponents.FrequencyIndexes, CommonRFAccess, CommonRFAccess.NonSinglePwrPoints);
                }

                #endregion

                // Same line-type handling as the FENotreeB branch, applied after the source and
                // power-sweep setups have been copied.
                if(this.LineType == LineType.EVanguard)
                {
                    AssignWaveGuideParams();
                    this.ChannelComponents.ReferencePlane.LineType = LineType.EVanguard;
                }
                else if (this.LineType == LineType.Microstrip51)
                {
                    ((ReferencePlane)this.ChannelComponents.ReferencePlane).AssignMicroStripParams(MicrostripParam);
                    this.ChannelComponents.ReferencePlane.LineType = LineType.Microstrip51;
                }
                else
                {
                    this.ChannelComponents.ReferencePlane.LineType = this.LineType;
                }

                AppConfigType type = SysCtrl.ChannelCollection[ChanNum].CurrentApplication.AppConfigType;

                CommonRFAccess.RcvrConfig = type;
            }

            ((IICommonRFCalParamAccess)ExistingCal).AssignExistingCal(CommonRFAccess);

            //Assign LRX port number only after the port config is assinged.
            if (this.SysCtrl.ValleNor == ValleNor.MMS)
            {
                if (this.isLRXCal(this.CalMethod))
                {
                    ((IICommonRFCalParamAccess)this.ExistingCal).AssignExistCalPortSelection(this.LRXParams.LRXSubSetCollections.GetCalPort());
                }
            }

            // The coefficient frequency list is rebuilt from the current channel. Every trace then
            // takes the existing cal's reference impedance, narrowed to float.
            AssignFreqListToCoeff(CoefficientsCollection);
            ((TraceCollection)this.TraceCollection).SetAllTracesImpedance((float)ExistingCal.RefImpedance);

            // This is only reached when the method was switched away from an autocal at the start.
            // The base cal is recalled and the cal is marked complete.
            if (rememberCalMethod == true)
            {
                this.RecallBaseCal();
                calComplete = true;
            }

            if (this.SysCtrl.ValleNor == ValleNor.MMS)
            {
                try
                {
                    ((FlexCal)this.FlexibleCal).SetTermsCanBeApplied();
                }
                catch (Exception exc)
                {
                    //have to do this, since the flexCal isn't fully set up until autoinitis are created.
                    //which occurs after we change and assign this instance to the app.
                    MtELWrapper.WriteErrorToEventLog("Error in SetTermsCanBeapplied of flexCal.", exc);
                }
            }
        }


        /// <summary>
        /// Method to assign the waveguide cut off frequency and dielectric
        /// Assign ONLY if they are part of the Non Coax
        /// </summary>
        private void AssignWaveGuideParams()
        {
            // Both values stay 0 when the cal is not LRX and the method is none of SOLR, SOLT,
            // SSLT or SSST. In that case zeros are written to CommonRFAccess and the reference
            // plane.
            double cutOff = 0d;
            double Dielec = 0d;
            // LRX parameters take precedence over the method switch below.
            if (isLRXCal())
            {
                cutOff = LRXParams.WaveGuideParams.CutOffFreq;
                Dielec = LRXParams.WaveGuideParams.Dieletric;
            }
            else
            {
                switch (CalMethod)
                {
                    // SOLR and SOLT share the same SolxParams waveguide settings.
                    case CalMethod.SOLR:
                    case CalMethod.SOLT:
                        cutOff = SolxParams.WaveGuideParams.CutOffFreq;
                        Dielec = SolxParams.WaveGuideParams.Dieletric;

                        break;
                    case CalMethod.SSLT:

                        cutOff = SSLTParams.WaveGuideParams.CutOffFreq;
                        Dielec = SSLTParams.WaveGuideParams.Dieletric;

                        break;
                    case CalMethod.SSST:
                        cutOff = SSSTParams.WaveGuideParams.CutOffFreq;
                        Dielec = SSSTParams.WaveGuideParams.Dieletric;

                        break;
                    default:
                        break;
                }
            }

            // The same pair goes to CommonRFAccess and the reference plane. Note that the
            // reference plane call takes the dielectric first and the cut-off second.
            this.CommonRFAccess.WaveGuideParams.Dielectric = Dielec;
            this.CommonRFAccess.WaveGuideParams.CutOffFrequency = cutOff;
            ((ReferencePlane)this.ChannelComponents.ReferencePlane).AssignWaveGuideParams(Dielec, cutOff);
        }

        /// <summary>
        /// Chooses the point count and frequency list for the coefficient collection. With CW on it
        /// uses 1 point, the frequency at FrequencyIndexes[0]. A log or linear sweep with NumPoints
        /// 201 gives 201 points over the channel's FrequencyList. Any other display uses
        /// GetAppropriateNumPoints with the full list.
        /// </summary>
        internal void AssignFreqListToCoeff(IRFCalCoefficientCollection col)
        {
            List<double> ans = null;
            int points;

            if (IsLogOrLinearFreqDisplay())
            {
                if (ChannelComponents.CwMode.IsCwOn)
                {
                    points = 1;
                    ans = new List<double>(1);

                    // With points fixed at 1, this loop adds exactly one entry, the frequency
                    // selected by the first frequency index.
                    for (int i = 0; i < points; i++)
                    {
                        ans.Add(ChannelComponents.FrequencyList[ChannelComponents.FrequencyIndexes[i]]);
                    }
                }
                else
                {
                    points = ChannelComponents.FrequencySweep.NumPoints;
                    ans = ChannelComponents.FrequencyList;
                }
            }
            else
            {
                points = GetAppropriateNumPoints();
                ans = ChannelComponents.FrequencyList;
            }
            ((RFCalCoefficientCollection)col).CreateFreqList(points, ans);
        }
        #endregion

        /// <summary>
        /// Abort order: leave hybrid cal, clear cal-state flags, recover coefficients, reload Q
        /// data and the base cal, restore or invalidate the setup, restore reciprocal use and cal
        /// status, then queue and run the clearing actions. Any exception is logged and not
        /// rethrown, so callers cannot detect a failed abort.
        /// </summary>
        internal void AbortCal(bool recoverSetup)
        {
            try
            {
                if (this.inHybridCal)
                {
                    // Turning off thru measurement on the hybrid cal keeps a later measurement
                    // from running against the aborted hybrid sequence.
                    this.inHybridCal = false;
                    ((HybridCal)this.HybridCal).CanMeasureThru = false;
                }

                this.CommonRFAccess.InRFCalState = false;
                this.InRFCalMeasurementState = false;

                #region Recover Invalid Cal Points
                // Coefficients are recovered before DeserializeQData and RecallBaseCal reload the
                // saved cal state.
                this.CommonRFAccess.RecoverCoefficientAfterAbort();
                #endregion
                this.DeserializeQData();
                RecallBaseCal();
                #region Recover Setup if We Needed To
                // With recovery, isolation is marked as measured for the abort and the display
                // setup is restored. Without it, SetupAlreadySave is cleared so the setup is sent
                // again later.
                if(recoverSetup)
                {
                    CommonRFAccess.SetIsolMeasuredOnAbort();
                    CommonRFAccess.RecoverDisplaySetup(true);   //Call this method to restore the RF setup, to abort will remove all measurements that was done so far.
                }
                else
                {
                    //Since the command does a lot of stuff in order to Apply the cal to the channel, and the control setup to apply cal is not saved here, we want to put 
                    //in place the proper controls as it relates to setup to aplly cal.
                    //EX:  turning off pwr sweep and cw mode, in case it was required for the cal, but SendSetup(false) will never be called.
                    CommonRFAccess.SetupAlreadySave = false;  
                }
                #endregion
                #region restore reciprocal setting if needed
                // Only the single port recorded in savedReciprocalPort gets UseReciprocal back.
                // The flag is then reset, so a second abort does not reapply it.
                if (this.savedReciprocalStatus)
                {
                    this.TransmissionPorts[savedReciprocalPort].UseReciprocal = true;
                    savedReciprocalStatus = false;
                }
                #endregion
                // CalStatusBeforeCalStart is captured by SetRFCalState when cal state is entered,
                // so the channel returns to its pre-cal status.
                this.CalStatus = this.CommonRFAccess.CalStatusBeforeCalStart;
                // These flags are processed at once by CheckNeededAction. There, needed bits are
                // cleared before ConfigureBitsNeeded recomputes them from the current type and
                // method.
                this.CalActionNeeded.SetOn(CalActionBitField.ActionFlag.ClearCalMeasurementTable
                                        | CalActionBitField.ActionFlag.ConfigureBitsNeeded
                                        | CalActionBitField.ActionFlag.ClearBitNeededFlags
                                        | CalActionBitField.ActionFlag.ClearBitCompletedFlags
                                        | CalActionBitField.ActionFlag.ClearCalInitiated);
                this.CheckNeededAction();
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in RFCalibrator AbortCal. ", e);
            }
        }

        /// <summary>
        /// The public entry point always restores the display setup.
        /// </summary>
        public void AbortCal()
        {
            AbortCal(true);
        }

        internal CalPort CurrentMeasuredPort
        {
            get { return this.CommonRFAccess.CurrentMeasuredPort; }
            set { this.CommonRFAccess.CurrentMeasuredPort = value; }
        }

        /// <summary>
        /// Runs the queued cal actions in a fixed order, skipping flags that are off and turning
        /// each handled flag off. ClearBitNeededFlags runs before ConfigureBitsNeeded, so freshly
        /// configured bits are not wiped in the same pass. ValidateCompleteNeededBits runs last and
        /// sees the final bit state. Exceptions are logged and rethrown.
        /// </summary>
        public void CheckNeededAction()
        {
            try
            {
                if (this.CalActionNeeded.AnyOn())
                {
                    // When the None flag tests as on, the field is cleared before any other flag
                    // is examined.
                    if (this.CalActionNeeded.AnyOn(CalActionBitField.ActionFlag.None))
                    {
                        this.CalActionNeeded.ClearField();
                    }

                    if (this.CalActionNeeded.AnyOn(CalActionBitField.ActionFlag.ClearCalInitiated))
                    {
                        this.CalInitiated = false;
                        this.measurementCompleteBitField.ClearAllFields();
                        this.transMeasurementCompleteBitField.ClearAllFields();
                        this.CalActionNeeded.SetOff(CalActionBitField.ActionFlag.ClearCalInitiated);
                    }

                    // Outside a thru update, a frequency change drops CalInitiated and clears the
                    // completion bits and measurement table. During a thru update, only
                    // InformCalOfFreqChange runs, so the measurements already taken survive.
                    if (this.CalActionNeeded.AnyOn(CalActionBitField.ActionFlag.InformCalFreqChange))
                    {
                        if (this.inThruUpdate == false)
                        {
                            if(this.CalInitiated == true)
                                this.CalInitiated = false;
                        }
                        this.InformCalOfFreqChange();

                        if (this.inThruUpdate == false)
                        {
                            this.measurementCompleteBitField.ClearAllFields();
                            this.transMeasurementCompleteBitField.ClearAllFields();
                            this.ClearCalMeasurementComplete();
                        }
                        this.CalActionNeeded.SetOff(CalActionBitField.ActionFlag.InformCalFreqChange);
                    }
                    // Clearing the completion bits also resets CompleteNeededMeasurement, since
                    // nothing counts as measured any more.
                    if (this.CalActionNeeded.AnyOn(CalActionBitField.ActionFlag.ClearBitCompletedFlags))
                    {
                        this.measurementCompleteBitField.ClearAllFields();
                        this.transMeasurementCompleteBitField.ClearAllFields();
                        this.CompleteNeededMeasurement = false;
                        this.CalActionNeeded.SetOff(CalActionBitField.ActionFlag.ClearBitCompletedFlags);
                    }
                    if (this.CalActionNeeded.AnyOn(CalActionBitField.ActionFlag.ClearCalMeasurementTable))
                    {
                        this.ClearCalMeasurementComplete();
                        this.CalActionNeeded.SetOff(CalActionBitField.ActionFlag.ClearCalMeasurementTable);
                    }
                    if (this.CalActionNeeded.AnyOn(CalActionBitField.ActionFlag.ClearBitNeededFlags))
                    {
                        this.measurementNeededBitField.ClearAllFields();
                        this.transMeasurementNeededBitField.ClearAllFields();
                        this.CalActionNeeded.SetOff(CalActionBitField.ActionFlag.ClearBitNeededFlags);
                    }
                    // Needed bits are rebuilt from MainCalType and CalMethod as they are at the
                    // moment this flag is processed.
                    if (this.CalActionNeeded.AnyOn(CalActionBitField.ActionFlag.ConfigureBitsNeeded))
                    {
                        this.SetNeededBits(this.MainCalType, this.CalMethod);
                        this.CalActionNeeded.SetOff(CalActionBitField.ActionFlag.ConfigureBitsNeeded);
                    }
                    // Every transmission-port thru model is excluded without reconfiguring bits.
                    // Configuration is handled separately by ConfigureBitsNeeded.
                    if (this.CalActionNeeded.AnyOn(CalActionBitField.ActionFlag.ClearTransmissionPorts))
                    {
                        foreach (KeyValuePair<TransmissionPort, IThruRecipModel> kvp in this.TransmissionPorts)
                        {
                            ((ThruRecipModel)kvp.Value).SetIsIncludeWithOutConfiguringBits(false);
                        }
                        this.CalActionNeeded.SetOff(CalActionBitField.ActionFlag.ClearTransmissionPorts);
                    }
                    if (this.CalActionNeeded.AnyOn(CalActionBitField.ActionFlag.ValidateCompleteNeededBits))
                    {

                        // CompleteNeededMeasurement simply mirrors the validation result.
                        if (this.ValidateCompleteNeededMeasurement() == true)
                        {
                            this.CompleteNeededMeasurement = true;
                        }
                        else
                        {
                            this.CompleteNeededMeasurement = false;
                        }
                        this.CalActionNeeded.SetOff(CalActionBitField.ActionFlag.ValidateCompleteNeededBits);
                    }
                }
            }
            catch (Exception exc)
            {
                MtELWrapper.WriteInfoToEventLog("Exception in RFCalibrator.CheckNeededAction: ", exc);
                throw exc;
            }
        }
        #region SetToDefault Methods
        /// <summary>
        /// Unlike SetToDefault, this marks the setup unsaved, sets reference impedance to 50 and
        /// also queues ClearCalInitiated. It processes the queued flags immediately. It does not
        /// change max points, raise the cal status event or reset autocal configs. Exceptions are
        /// logged and swallowed.
        /// </summary>
        internal void DefaultSetup()
        {
            try
            {
                this.CommonRFAccess.SetupAlreadySave = false;
                // A stop/start sweep is requested and SettingChanges is called so the action class
                // acts on it.
                this.ActionClass.ActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.SendStopStartSweep);
                this.ActionClass.SettingChanges();
                this.calExist = false;
                this.applyCal = false;
                this.InRFCalMeasurementState = false;
                this.InRFCalState = false;
                this.CalMethod = CalMethod.SOLR;
                // FENotree and FENotreeB default to FOUR_THROUGH. FE and MMS default to
                // TWO_PORT_ONE_PATH, except during a factory cal with the external ports test set
                // on, which uses FULL_PORT_SELECT on Port1234. Other configurations keep their
                // current CalType.
                if (this.SysCtrl.ValleNor == ValleNor.FENotree || this.SysCtrl.ValleNor == ValleNor.FENotreeB)
                {
                    this.CalType = CalType.FOUR_THROUGH;
                }
                else if (this.SysCtrl.ValleNor == ValleNor.FE || this.SysCtrl.ValleNor == ValleNor.MMS)
                {
                    // when running in the factory we want to make sure we default to the proper portselection
                    if (this.FactoryCalInProgress())
                    {
                        if (!SysConfig.IsExternalPortsTestSetOn)
                        {
                            this.CalType = CalType.TWO_PORT_ONE_PATH;
                        }
                        else
                        {
                            this.CalType = CalType.FULL_PORT_SELECT;
                            this.PortSelection = CalPort.Port1234;
                        }
                    }
                    else
                    {
                        this.CalType = CalType.TWO_PORT_ONE_PATH;
                    }
                }
                this.LineType = LineType.Coax;
                this.CalInitiated = false;
                this.DisplayCalStatus = false;
                this.IncludeIsolation = false;
                this.Interpolation = false;
                this.IsolationMeasured = false;
                this.RefImpedance = 50;
                this.CalActionNeeded.SetOn(CalActionBitField.ActionFlag.ClearCalMeasurementTable
                                        | CalActionBitField.ActionFlag.ConfigureBitsNeeded
                                        | CalActionBitField.ActionFlag.ClearBitNeededFlags
                                        | CalActionBitField.ActionFlag.ClearBitCompletedFlags
                                        | CalActionBitField.ActionFlag.ClearCalInitiated);

                // HybridCal can be null here, so it is checked before use.
                if (this.HybridCal != null)
                {
                    ((HybridCal)this.HybridCal).CanMeasureThru = false;
                }

                // Runs the queued clearing and configuring actions now rather than leaving them
                // for a later call.
                HighSensitivityMode = false;
                this.CheckNeededAction();
            }
            catch (Exception exc)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in call to RFCalibrator.SetToDefault ", exc);
            }
        }

        public void SetToDefault()
        {
            try
            {
                this.ActionClass.ActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.SendStopStartSweep);
                this.ActionClass.SettingChanges();
                this.calExist = false;
                // Max points per configuration: FENotree 3201, FE and FENotreeB 20001, MMS 16001,
                // any other 25000.
                if(this.SysCtrl.ValleNor == ValleNor.FENotree)
                {
                    this.ActionClass.AdjustMaxPoints(3201);
                }
                else if (this.SysCtrl.ValleNor == ValleNor.FE)
                {
                    this.ActionClass.AdjustMaxPoints(20001);
                }
                else if (this.SysCtrl.ValleNor == ValleNor.MMS)
                {
                    this.ActionClass.AdjustMaxPoints(16001);
                }
                else if(this.SysCtrl.ValleNor == ValleNor.FENotreeB)
                {
                    this.ActionClass.AdjustMaxPoints(20001);
                }
                else
                {
                    this.ActionClass.AdjustMaxPoints(25000);
                }

                this.applyCal = false;

                // Listeners are told that the cal is no longer applied. The event carries the
                // now-false applyCal, the channel number and the application name.
                if (this.calStatusEvent != null)
                {
                    this.calStatusEvent.Invoke(this, new ThreeParamEventArgs<bool>(this.applyCal, this.ChanNum, this.AppName));
                }

                this.InRFCalMeasurementState = false;
                this.InRFCalState = false;
                this.CalMethod = CalMethod.SOLR;
                // There is no factory-cal branch here. FE and MMS always get TWO_PORT_ONE_PATH,
                // and other configurations keep their CalType.
                if (this.SysCtrl.ValleNor == ValleNor.FENotree || this.SysCtrl.ValleNor == ValleNor.FENotreeB)
                {
                    this.CalType = CalType.FOUR_THROUGH;
                }
                else if (this.SysCtrl.ValleNor == ValleNor.FE)
                {
                    this.CalType = CalType.TWO_PORT_ONE_PATH;
                }
                else if (this.SysCtrl.ValleNor == ValleNor.MMS)
                {
                    this.CalType = CalType.TWO_PORT_ONE_PATH;
                }

                // Both autocal configs A and B are reset to no true-reciprocal setup, QUICK type,
                // and Port12 not reversed.
                this.AutoCalConfigColl[CalXConfig.A].TrueReciprocalSetup = TrueReciprocal.None;
                this.AutoCalConfigColl[CalXConfig.B].TrueReciprocalSetup = TrueReciprocal.None;

                this.ACParams.useAutoSense = true;

                this.AutoCalConfigColl[CalXConfig.A].CalType = AutoCalType.QUICK;
                this.AutoCalConfigColl[CalXConfig.B].CalType = AutoCalType.QUICK;
                this.AutoCalConfigColl[CalXConfig.B].SetACBoxBackwards(CalPort.Port12, false);
                this.AutoCalConfigColl[CalXConfig.A].SetACBoxBackwards(CalPort.Port12, false);
                this.AutoCalConfigColl[CalXConfig.B].SetACBoxBackwards(CalPort.Port12, false);

                this.LineType = LineType.Coax;

                this.CalInitiated = false;
                this.DisplayCalStatus = false;
                this.IncludeIsolation = false;
                this.IsolationMeasured = false;
                this.Interpolation = false;
                this.HighSensitivityMode = false;
                // ClearCalInitiated is not queued and CheckNeededAction is not called, so these
                // flags wait until the next CheckNeededAction run.
                this.CalActionNeeded.SetOn(CalActionBitField.ActionFlag.ClearCalMeasurementTable
                                        | CalActionBitField.ActionFlag.ConfigureBitsNeeded
                                        | CalActionBitField.ActionFlag.ClearBitNeededFlags
                                        | CalActionBitField.ActionFlag.ClearBitCompletedFlags);

                // Transmission ports are reset to their defaults through the common cal
                // parameters.
                this.commonRFCalAcces.SetToDefaultTransmissionPorts();
            }
            catch (Exception exc)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in call to RFCalibrator.SetToDefault ", exc);
            }
        }
        #endregion
        /// <summary>
        /// Enters or leaves cal state. It throws in troubleshooting mode, does nothing when the
        /// state is unchanged, and ignores the request while a cal is initiated. On entry it saves
        /// CalStatus for AbortCal to restore. The finally block on MMS commits the application
        /// unless a system status message is being sent, even after a throw.
        /// </summary>
        public void SetRFCalState(bool set)
        {
            #region Try/Catch/Finally Block
            try
            {
                if (SysCtrl.Diagnostics.TroubleShooting.InTroubleShootingMode == true)
                {
                    throw new VNAArgumentException(ExceptionEnum.NotAllowedInTroubleShootingMode, "Not Allow in Troubleshooting.", "Not Allowed In Troubleshooting.");
                }

                if (set != this.InRFCalState)
                {
                    if (!this.CalInitiated)
                    {
                        if (set == true)
                        {//Save off the status before entering cal state
                            this.CommonRFAccess.CalStatusBeforeCalStart = this.CalStatus;
                        }

                        this.InRFCalState = set;
                    }
                }
            }
            catch (VNAArgumentException exc)
            {
                throw exc;
            }
            finally
            {
                if (this.SysCtrl.ValleNor == ValleNor.MMS)
                {
                    if (!((SystemControl)this.SysCtrl).InSendingSystemStatusMsg)
                    {
                        this.SysCtrl.ChannelCollection[this.ChanNum].CurrentApplication.Commit();
                    }
                }
            }
            #endregion
        }

        //Note if CalData = null and CalBackup != null during a recall, then it is possible that
        //the calibration coefficients were not properly stored on an earlier save/recall operation.
        //It is possible that AttenMode has changed since Cal Coefficients were last saved.
        //Help customer out by letting them know in the event that coefficients are not valid.
        public void RecallCal(string pathName)
        {
            #region Try/Catch Block
            // Recall flow: under the lock, check the file exists, clear CalStatus, deserialize
            // into this instance and drop any hybrid-cal state. Outside the lock, set
            // LocalPassThru, commit the application and let embedding/de-embedding store the new
            // cal.
            try
            {
                //A read prior to writing could cause a failure and a bag lock.
                lock (this)
                {
                    // A missing file throws InvalidFile. It leaves through the
                    // VNAArgumentException handler unchanged, and the finally block still raises
                    // the thru-update event.
                    if (File.Exists(pathName))
                    {
                        // CalStatus is cleared before deserializing, so the channel is not left
                        // showing the old cal as on if loading fails.
                        if (this.CalStatus == true)
                            this.CalStatus = false;

                        // inRecallCalSetup stays true only while the file is deserialized. The
                        // finally block resets it on every path.
                        inRecallCalSetup = true;

                        BinarySerializer<RFCalibrator> b = new BinarySerializer<RFCalibrator>(pathName);

                        // The file's contents are loaded into this calibrator rather than into a
                        // new object, with SysCtrl passed for channel context.
                        SerializerDeserializerFilesHandler.DeserializeChannelRFCalibrator(b, this, pathName, true, this.SysCtrl);

                        // Hybrid cal progress is never carried over from a recalled file. Thru
                        // measurement is disabled when the hybrid cal exists.
                        if(this.inHybridCal)
                        {
                            this.inHybridCal = false;
                            
                            if (this.hybridCal != null)
                                ((HybridCal)this.HybridCal).CanMeasureThru = false;
                        }
                    }
                    else
                    {
                        throw new VNAArgumentException(ExceptionEnum.InvalidFile, "File does not exist.", "Invalid file");
                    }
                }

                // LocalPassThru is flagged before Commit so the commit acts on it.
                this.ActionClass.ActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.LocalPassThru);
                this.SysCtrl.ChannelCollection[ChanNum].CurrentApplication.Commit();

                if (this.ChannelComponents.EmbeddingDeembedding != null)
                    this.ChannelComponents.EmbeddingDeembedding.SaveNewCal();
            }
            catch (VNAArgumentOutOfRangeException exc)
            {
                throw exc;
            }
            catch (VNAArgumentException exc)
            {
                throw exc;
            }
            catch (Exception exc)
            {
                inRecallCalSetup = false;
                MtELWrapper.WriteErrorToEventLog("Error in RecallCal", exc);
                this.ChannelComponents.InformClientOfDisplayMessage(
                    "Error in Recalling Cal.",
                    DisplayInfoType.Error);
                throw exc;
            }
            #endregion
            finally
            {
                if (inRecallCalSetup == true)
                    inRecallCalSetup = false;

                // The thru-update check is always raised with true after a recall, whether it
                // succeeded or failed.
                if (this.checkAllowThruUpdateEvent != null)
                {
                    this.checkAllowThruUpdateEvent.Invoke(this, new ThreeParamEventArgs<bool>(true, this.ChanNum, this.AppName));
                }
            }
        }

        /// <summary>
        /// File extension is always .xml   
        /// </summary>
        /// <param name="fileName"></param>
        public void SaveCal(string fileName)
        {
            // Saving copies the channel's already-written calibrator file rather than serializing
            // current state here. For channel 2 the source is XMLfilePath followed by
            // "2RFCalibrator.xml".
            try
            {
                string xmlPath = IntMTConstants.XMLfilePath;
                string calibrator = xmlPath + ChanNum.ToString() + "RFCalibrator.xml";

                SerializerDeserializerFilesHandler.CopyFile(calibrator, fileName);
            }
            catch (Exception exc)
            {
                MtELWrapper.WriteErrorToEventLog("Error in SaveCal", exc);
                throw exc;
            }
        }

        public bool AllowThruUpdate()
        {
            // Thru update is allowed only when a cal exists, ExistingCal is set, the channel's
            // sweep type matches the cal's, and the cal type requires thru/reciprocal measurement.
            if (this.CalExist && this.ExistingCal != null && this.ChannelSweepType == this.ExistingCal.CalSweepType)
            {
                if (RFCalibratorHelper.RequireThruRecip(this.ExistingCal.CalType))
                    return true;

                return false;
            }
            else
                return false;
        }

        /// <summary>
        /// The sub-calibration components are readable by clients but can only be replaced from
        /// inside this assembly.
        /// </summary>
        public IManualAdapterRemoval ManualAdapterRemoval
        {
            get
            {
                return this.manualAdapterRemoval;
            }
            internal set
            {
                this.manualAdapterRemoval = value;
            }
        }

        public ICalMerge CalMerge
        {
            get
            {
                return this.calMerge;
            }
            internal set
            {
                this.calMerge = value;
            }
        }

        public INetworkExtraction NtwkExtraction
        {
            get
            {
                return this.ntwkExtraction;
            }
            internal set
            {
                this.ntwkExtraction = value;
            }
        }

        public IFlexCal FlexibleCal
        {
            get
            {
                return this.flexCal;
            }
            internal set
            {
                this.flexCal = value;
            }
        }

        public IHybridCal HybridCal
        {
            get
            {
                return this.hybridCal;
            }
            internal set
            {
                this.hybridCal = value;
            }
        }

        /// <summary>
        /// Copies another calibrator's existing-cal parameters and waveguide settings into this one
        /// field by field. When assignFreqList is true, it rebuilds this coefficient list from the
        /// other calibrator's frequency list and its CalPoints.
        /// </summary>
        private void AssignExistingCal(RFCalibrator cal, bool assignFreqList)
        {
            ((IICommonRFCalParamAccess)this.ExistingCal).CalMethod = cal.ExistingCal.CalMethod;
            ((IICommonRFCalParamAccess)this.ExistingCal).CalType = cal.ExistingCal.CalType;
            ((IICommonRFCalParamAccess)this.ExistingCal).CalPoints = cal.ExistingCal.CalPoints;
            ((IICommonRFCalParamAccess)this.ExistingCal).RefImpedance = cal.ExistingCal.RefImpedance;

            ((IICommonRFCalParamAccess)this.ExistingCal).LineType = cal.ExistingCal.LineType;
            ((IICommonRFCalParamAccess)this.ExistingCal).StartFrequency = cal.ExistingCal.StartFrequency;
            ((IICommonRFCalParamAccess)this.ExistingCal).StopFrequency = cal.ExistingCal.StopFrequency;
            ((IICommonRFCalParamAccess)this.ExistingCal).CwFrequency = cal.ExistingCal.CwFrequency;
            ((IICommonRFCalParamAccess)this.ExistingCal).CwMode = cal.ExistingCal.CwMode;
            ((IICommonRFCalParamAccess)this.ExistingCal).CalSweepType = cal.ExistingCal.CalSweepType;
            ((IICommonRFCalParamAccess)this.ExistingCal).RcvrConfig = cal.ExistingCal.RcvrConfig;

            this.ExistingCal.WaveGuideParams.CutOffFrequency = cal.ExistingCal.WaveGuideParams.CutOffFrequency;
            this.ExistingCal.WaveGuideParams.Dielectric = cal.ExistingCal.WaveGuideParams.Dielectric;

            if (assignFreqList == true)
            {

                List<double> ans = null;
                    ans = cal.CoefficientsCollection.FrequencyList;

                ((RFCalCoefficientCollection)CoefficientsCollection).CreateFreqList(cal.ExistingCal.CalPoints, ans);
            }
        }

        /// <summary>
        /// Loads a calibrator from a file without touching this instance.
        /// </summary>
        private RFCalibrator GetRFCalibrator(string pathName)
        {
            return SerializerDeserializerFilesHandler.GetRFCalibrator(pathName);
        }
        #endregion       

        /// <summary>
        /// Backing field for the lazily built hybrid enhanced-match cal. It stays null until
        /// HybridEnhancedMatchCal is first read.
        /// </summary>
        private HybridEnhancedMatchCal hybridEnhancedMatchCal;

        /// <summary>
        /// The hybrid enhanced-match cal of this calibrator, made on first use over the
        /// calibrator's common cal parameters.
        /// </summary>
        public IHybridEnhancedMatchCal HybridEnhancedMatchCal
        {
            get { return hybridEnhancedMatchCal ?? (hybridEnhancedMatchCal = new HybridEnhancedMatchCal(CommonRFAccess)); }
        }

        /// <summary>
        /// Sets up and performs the hybrid enhanced-match cal from the input and output DUT cal
        /// files, for the measurement type of this calibrator's channel.
        /// </summary>
        public HybridCalInputStatus InputHybridEnhancedMatchCalSetupAndPerformCal(string file1Path, string file2Path)
        {
            // Reading the property guarantees the backing field has been created before it is used
            // on the next line. The measurement type comes from this channel's application.
            IHybridEnhancedMatchCal cal = HybridEnhancedMatchCal;
            return hybridEnhancedMatchCal.InputHybridCalSetup(this, file1Path, file2Path,
                SystemControl.Instance.ChannelCollection[ChanNum].ApplicationMeasurementType);
        }
    }
}
