/*
 * Restores a saved calibration setup onto the channel when a save set is recalled, and exposes the
 * calibration settings that other code reads and writes. RecallCalSetup is the entry point. It
 * branches on the saved cal's sweep type into the linear, segmented or power handlers, which fit
 * the channel's points, CW state and port settings to the cal. It then raises action flags,
 * recomputes the frequency list and rebuilds BaseCal through RecallBaseCal. The CalMethod,
 * LineType and CalType setters store into the shared CommonRFAccess, set CalActionNeeded flags and
 * run CheckNeededAction. They raise their change event in a finally block, so subscribers are told
 * even when the setter throws. The InRFCalState setter brings back the base cal when a cal is left
 * before anything was measured.
 */
using System;
using S = System.Threading;
using AC_MiddleTierPublic;
using AC_MiddleTier.Impl.PostProcessing.Calibration;
using AC_MiddleTier.Impl.Sweep;
using VNAException = AC_MiddleTierPublic.VNAException;
using CommonSSTCalCalorimetry = Rendalor.Calibration.CommonSSTCalCalorimetry;

namespace AC_MiddleTier.Impl.PostProcessing
{
    internal partial class RFCalibrator
    {
        /// <summary>
        /// Runs the segmented-sweep recall and discards the point count it returns. RecallCalSetup
        /// sets the channel sweep type itself once the segment list has been rebuilt.
        /// </summary>
        internal void HandleRecallCalSetupSegmentedSweep()
        {
               RecallSegmentedSweepCalSetup();
        }

        internal void HandleRecallCalSetupLinearSweep()
        {
            // Only a cal taken in sweep (non-CW) mode constrains the channel's point count.
            if (!existingCal.CwMode)
            {
                // Without interpolation the channel may not have more points than the cal was
                // taken at. For example, a channel at 401 points recalling a 201-point cal drops
                // to 201 points. A channel at 101 points is left alone.
                if (this.ActionClass.Datapoints > existingCal.CalPoints && interpolation == false)
                {
                    this.ChannelComponents.LinearFrequencySweep.Frequency.NumPoints = existingCal.CalPoints;
                }
                if (!Interpolation)
                {
                    // Unless interpolation is on, the action class's point limit is adjusted to
                    // the cal's point count.
                    this.ActionClass.AdjustMaxPoints(this.ExistingCal.CalPoints);
                }
            }

            // The channel's CW on/off state is made to match the cal. It is written only when it
            // differs.
            if (this.ActionClass.ChannelComponents.CwMode.IsCwOn != this.ExistingCal.CwMode)
            {
                this.ActionClass.ChannelComponents.CwMode.IsCwOn = this.ExistingCal.CwMode;
            }

            // The cal's CW frequency is applied only when it lies inside the current start..stop
            // span. For example, a 5 GHz CW cal on a 1–3 GHz sweep leaves the channel's CW
            // frequency as it was.
            if ((this.ExistingCal.CwFrequency >= this.ChannelComponents.LinearFrequencySweep.Frequency.StartFreq) &&
                (this.ExistingCal.CwFrequency <= this.ChannelComponents.LinearFrequencySweep.Frequency.StopFreq))
            {
                this.ActionClass.ChannelComponents.CwMode.CwFrequency = this.ExistingCal.CwFrequency;
            }
        }

        internal void HandleRecallCalSetupPowerSweep()
        {
            // Points are cut to the cal's count only when the cal did not have every valid port at
            // a single power and the channel has more points than the cal.
            if (!this.existingCal.PowerSweepSetup.AllValidPortInSinglePower && this.ActionClass.Datapoints > this.ExistingCal.CalPoints)
            {
                ChannelComponents.LinearPowerSweep.NumPoints = ExistingCal.CalPoints;
            }

            // Interpolation is switched off when a power-sweep cal is recalled.
            if (Interpolation)
            {
                Interpolation = false;
            }

            IRFPowerSweepPortPowerCollection existingItem = ExistingCal.PowerSweepSetup;
            // Power coupling is copied from the cal only if more than one port took part in the
            // cal and the coupling setting differs from the channel's.
            if (existingItem.NumPortUsedDuringCal > 1 &&
               (existingItem.MustBeCoupled != ChannelComponents.LinearFrequencySweep.PortPowerCollection.CouplePwrItems))
            {
                ChannelComponents.LinearFrequencySweep.PortPowerCollection.CouplePwrItems = existingItem.MustBeCoupled;
            }

            IPowerSweepPortPowerCollection currentItem = PowerSweep.PowerSweepPortPowerCollection;

            // The cast requires the concrete PowerSweepPortPowerCollection type. If it fails, the
            // exception reaches RecallCalSetup's catch, which logs it.
            PowerSweepPortPowerCollection pswpcOC = (PowerSweepPortPowerCollection)currentItem;

            pswpcOC.AssignCalibrationPorts(existingItem, true);

            // The point limit goes to the cal's count under the same single-power condition used
            // above.
            if (!Interpolation)
            {
                if (!ExistingCal.PowerSweepSetup.AllValidPortInSinglePower)
                {
                    ActionClass.AdjustMaxPoints(ExistingCal.CalPoints);
                }
            }

        }

        /// <summary>
        /// For some response like B2S and B2S - when cal linear sweep and recall to the 
        /// power sweep, the ending frequency maybe out of range.
        /// </summary>
        /// <param name="inStart"></param>
        /// <param name="inStop"></param>
        private void GetAppropriateStartStopFreq(ref double inStart, ref double inStop)
        {
            // Writes the channel's current frequency span into the ref arguments according to the
            // channel sweep type. Sweep types not listed leave the caller's values unchanged.
            switch (ChannelSweepType)
            { 
                case MTEnum.SweepTypeEnum.Linear:
                case MTEnum.SweepTypeEnum.Log:
                case MTEnum.SweepTypeEnum.ListMode:
                    // For linear, log and list sweeps, the frequency sweep's start and stop are
                    // used whether CW is on or not.
                    if (!ChannelComponents.CwMode.IsCwOn)
                    {
                        inStart = this.ChannelComponents.FrequencySweep.StartFreq;
                        inStop = this.ChannelComponents.FrequencySweep.StopFreq;
                    }
                    else
                    {
                        inStart = this.ChannelComponents.FrequencySweep.StartFreq;
                        inStop = this.ChannelComponents.FrequencySweep.StopFreq;
                    }
                    break;
                case MTEnum.SweepTypeEnum.SegmentListMode:
                case MTEnum.SweepTypeEnum.Segmented:
                    inStart = SegSweep.Start;
                    inStop = SegSweep.Stop;
                    break;
                // A power sweep runs at one frequency, so start and stop both receive
                // FrequencyUsed.
                case MTEnum.SweepTypeEnum.Power:
                    inStart = this.PowerSweep.FrequencyUsed;
                    inStop = this.PowerSweep.FrequencyUsed;
                    break;
            }

        }


        /// <summary>
        /// This is called when a recall of a save set is done.
        /// </summary>
        internal void RecallCalSetup(bool generateFreqOnInit)
        {
            try
            {
                // When applyCal is false, the channel is not reshaped to the cal. Only the port
                // selection, the interpolation step and the base cal recall below still run.
                if (this.applyCal)
                {
                    {
                        // The sweep type is switched to the cal's here only if the current type
                        // cannot use the cal and the cal is not segmented. For segmented cals the
                        // switch happens in the switch below, after their segment list is rebuilt.
                        if (!IsCalInterchangable(this.ChannelSweepType, this.ExistingCal.CalSweepType) &&
                            this.ExistingCal.CalSweepType != MTEnum.SweepTypeEnum.Segmented &&
                            this.ExistingCal.CalSweepType != MTEnum.SweepTypeEnum.SegmentListMode)
                        {
                            this.SysCtrl.ChannelCollection[ChanNum].CurrentApplication.SweepType = this.ExistingCal.CalSweepType;
                        }
                    }

                    switch (this.ExistingCal.CalSweepType)
                    {
                        case MTEnum.SweepTypeEnum.Linear:
                        case MTEnum.SweepTypeEnum.Log:
                        case MTEnum.SweepTypeEnum.ListMode:
                            HandleRecallCalSetupLinearSweep();
                            break;
                        case MTEnum.SweepTypeEnum.Segmented:
                        case MTEnum.SweepTypeEnum.SegmentListMode:
                            HandleRecallCalSetupSegmentedSweep();
                            // The sweep type is set only after the cloned segments have produced a
                            // frequency list.
                            this.SysCtrl.ChannelCollection[ChanNum].CurrentApplication.SweepType = ExistingCal.CalSweepType;
                            break;
                        case MTEnum.SweepTypeEnum.Power:
                            HandleRecallCalSetupPowerSweep();
                            break;
                    }
                    // The channel's allowed minimum and maximum frequencies are passed to the
                    // action class after the sweep has been reshaped.
                    ActionClass.AdjustMinMaxFreqs(this.WorkingChan.MinFreqAllow, this.WorkingChan.MaxFreqAllow);
                    // Marks the power and recall-setup work as pending for later cal processing.
                    // The following lines flag a sweep restart and recompute the frequency list,
                    // honouring generateFreqOnInit.
                    this.CalActionNeeded.SetOn((Calibration.CalActionBitField.ActionFlag)(CalActionBitField.ActionFlag.Power |
                                                                                   CalActionBitField.ActionFlag.RecalCalSetup));

                    this.ActionClass.ActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.RestartSweep);
                    ((AC_MiddleTier.Impl.ActionClass.TransmissionReflectionAction)this.ActionClass).CalculateFreqListOnInitialization(generateFreqOnInit);

                    /// Inform the calibration object that the frequency sweeping has been rearranged.
                    this.InformCalOfFreqChange();

                    // What the recall enables depends on the ValleNor mode. Legacy and NVNA allow
                    // impedance transformation for full-term cals and then deserialize the Q data.
                    // OSL also allows FlexCal for full-term cals.
                    if (SysCtrl.ValleNor == MTEnum.ValleNor.Legacy || SysCtrl.ValleNor == MTEnum.ValleNor.NVNA)
                    {
                        if (RFCalibratorHelper.IsFullTermCal(this.existingCal.CalType))
                        {
                            ((ImpedanceTransformation)ChannelComponents.ImpedanceTransformation).AllowToBeTurnOn = true;
                        }
                        DeserializeQData();
                    }
                    else if (SysCtrl.ValleNor == MTEnum.ValleNor.OSL)
                    {
                        if (RFCalibratorHelper.IsFullTermCal(this.existingCal.CalType))
                        {
                            ((ImpedanceTransformation)ChannelComponents.ImpedanceTransformation).AllowToBeTurnOn  = true;
                            ((FlexCal)flexCal).AllowToBeTurnOn = true;
                        }
                    }
                    else if (SysCtrl.ValleNor == MTEnum.ValleNor.XVNA)
                    {
                        RFCalibratorHelper.IsFullTermCal(this.existingCal.CalType);
                    }
                    // CalStatus is set true only on the applyCal path.
                    this.CalStatus = true;
                }
                // The port selection is restored from the cal even when the cal is not applied.
                this.PortSelection = this.ExistingCal.PortSelection;


                // With interpolation, the frequency list is computed again and interpolation runs
                // before the base cal is recalled. Without it, the base cal is recalled directly.
                if (Interpolation)
                {
                    ((AC_MiddleTier.Impl.ActionClass.TransmissionReflectionAction)this.ActionClass).CalculateFreqListOnInitialization(generateFreqOnInit);
                    PerformInterpCalOnRecall();
                    RecallBaseCal();
                }
                else
                {
                    RecallBaseCal();
                }

                // Leaving recall always ends a pending hybrid cal and stops it from measuring the
                // thru.
                if (this.inHybridCal)
                {
                     this.inHybridCal = false;
                    if (this.hybridCal != null)
                    {
                        ((Calibration.HybridCal)this.HybridCal).CanMeasureThru = false;
                    }
                }

           }
            catch (Exception ex) 
            {
                // Exceptions are logged and not rethrown. Any steps already done stay applied.
                MtELWrapper.WriteErrorToEventLog("Exception caught in RecallCalSetup of RFCalibrator.", ex);
            } 
        }

        /// <summary>
        /// Rebuilds the channel's segment list from the cal's segment setup and returns the total
        /// point count. It returns 0 if the cal is not segmented or if a failure occurs before the
        /// clone sets the count.
        /// </summary>
        private int RecallSegmentedSweepCalSetup()
        {
            IISegSweepSetup segSetup = null;
            int segCount = 0;
            try
            {
                switch (this.ExistingCal.CalSweepType)
                {
                    case MTEnum.SweepTypeEnum.Segmented:
                        // Frequency-based: the cal's segments are cloned into the channel, and
                        // TotalNumPoints is set to the count that CloneSegmentList reports through
                        // segCount.
                        AC_MiddleTierPublic.Sweep.IFreqBasedSegmentedSweep segBase = ChannelComponents.LinearSegmentedSweep.FreqBased;
                        segSetup = ((IICommonRFCalParamAccess)this.ExistingCal).SegSetup;
                        HelperFunctions.CloneSegmentList(segSetup.Segments, ChannelComponents.LinearSegmentedSweep.FreqBased.Segments,
                                                                               MTEnum.SegSweepType.FrequencyBased, ref segCount, 
                                                                                 (SegmentedSweepBase)segBase, SysCtrl.ValleNor, ChannelComponents);
                        ((FrequencyBaseSegmentedSweep)ChannelComponents.LinearSegmentedSweep.FreqBased).TotalNumPoints = segCount;
                        // The first segment's IsDiscrete flag decides the source of the frequency
                        // list. Discrete lists come from the coefficient collection's stored
                        // frequencies; otherwise the list is generated from the segment
                        // definitions. An empty segment list makes this index fail, and the catch
                        // below logs it.
                        if (((IICommonRFCalParamAccess)this.ExistingCal).SegSetup.Segments[0].IsDiscrete)
                        {
                            ((LinearSegSweep)ChannelComponents.LinearSegmentedSweep).GenerateDiscreteFreqList(CoefficientsCollection.FrequencyList);
                        }
                        else
                        {
                            ((FrequencyBaseSegmentedSweep)ChannelComponents.LinearSegmentedSweep.FreqBased).NeedToGenerateFreqList = true;
                            ((LinearSegSweep)ChannelComponents.LinearSegmentedSweep).GenerateSegFreqList();
                        }
                        break;

                    // Index-based segments always regenerate their list from the segments.
                    case MTEnum.SweepTypeEnum.SegmentListMode:
                        AC_MiddleTierPublic.Sweep.IIndexBasedSegmentedSweep segBaseIndex = ChannelComponents.LinearSegmentedSweep.IndexBased;
                        segSetup = ((IICommonRFCalParamAccess)this.ExistingCal).SegSetup;
                        HelperFunctions.CloneSegmentList(segSetup.Segments, ChannelComponents.LinearSegmentedSweep.IndexBased.Segments,
                                                                              MTEnum.SegSweepType.IndexBased, ref segCount,
                                                                                  (SegmentedSweepBase)segBaseIndex, SysCtrl.ValleNor, ChannelComponents);
                        ((IndexBaseSegmentedSweep)ChannelComponents.LinearSegmentedSweep.IndexBased).TotalNumPoints = segCount;
                        ((IndexBaseSegmentedSweep)ChannelComponents.LinearSegmentedSweep.IndexBased).NeedToGenerateFreqList = true;
                        ((LinearSegSweep)ChannelComponents.LinearSegmentedSweep).GenerateSegFreqList();
                        break;

                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in RecallSegmentedSweepCalSetup of RFCalibrator.", ex);
            }
            return segCount;
        }

        /// <summary>
        /// Recall the correct error coefficients and apply normalization if necessary based on recall setup and conditions.
        /// </summary>
        private void RecallBaseCal()
        {
            try
            {
                // Runs only when a cal exists. The cal type is adjusted for the external ports
                // test set before the factory recreates BaseCal. BaseCal then gets the error
                // model, cal ports and reference impedance from the saved cal.
                if (this.CalExist)
                {
                    MTEnum.CalType calType = HelperFunctions.GetAppropriateCalTypeBaseOnExtTestSet(this.ExistingCal.CalType, this.SysCtrl.Configuration.IsExternalPortsTestSetOn, this.ExistingCal);
                    BaseCal = CalFactory.RecallCal(calType);
                    CalInitiated = true;
                    BaseCal.ErrorModel = calType;
                    BaseCal.CalPort = ExistingCal.PortSelection;
                    BaseCal.RefImpedance = ExistingCal.RefImpedance;

                    // Mixed-mode initialisation runs once for each displayed trace whose response
                    // is StimValueMixedModePower.
                    foreach (AC_MiddleTier.Impl.Trace thisTrace in TraceCollection)
                    {
                        if (thisTrace.IsDisplay && thisTrace.Response.ParamName == MTEnum.ResponseEnum.StimValueMixedModePower)
                        {
                            BaseCal.PerformMixedModeInit((int)thisTrace.TraceNum);
                        }
                    }

                    // A synthesized cal record is exported only once, because
                    // HandleSynthesizedCalRecord clears IsSynthesized.
                    if (existingCal.SyntheticCalRecord.IsSynthesized == true)
                    {
                        HandleSynthesizedCalRecord();
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in RecallBaseCal() routine of RFCalibrator", ex);
            }
        }

        /// <summary>
        /// For each tag equal to 1, exports a Refl1Port / Port1Reflection error-coefficient set and
        /// stores the serialized text. Tag1 passes 1 and fills CalSpecString0; Tag2 passes 2 and
        /// fills CalSpecString1. The single-element objRecord array is reused for both exports.
        /// </summary>
        private void HandleSynthesizedCalRecord()
        {
            String  calRecord= String.Empty;
            String temp = String.Empty;
            String[] objRecord = {null};

            MTEnum.CalType [] calTypeList = {MTEnum.CalType.Refl1Port};
            AC_MiddleTierPublic.MTEnum.CalMeasurement [] measKeys = {MTEnum.CalMeasurement.Port1Reflection};
            int [] numObjs ={1};

            if (this.existingCal.SyntheticCalRecord.Tag1 == 1)
            {
                objRecord[0] = this.calFactory.Calorimetry.ExportPublicErrCoeffSetForSerialization(calTypeList[0], 1, measKeys[0], numObjs[0]);
                calRecord = ((SerializationCoeff)CoefficientsCollection).Serialize(objRecord);
                this.existingCal.SyntheticCalRecord.CalSpecString0 = calRecord;
            }

            if (this.existingCal.SyntheticCalRecord.Tag2 == 1)
            {
                objRecord[0] = this.calFactory.Calorimetry.ExportPublicErrCoeffSetForSerialization(calTypeList[0], 2, measKeys[0], numObjs[0]);
                calRecord = ((SerializationCoeff)CoefficientsCollection).Serialize(objRecord);
                this.existingCal.SyntheticCalRecord.CalSpecString1 = calRecord;
            }

            // The flag is cleared even when neither tag is 1.
            this.existingCal.SyntheticCalRecord.IsSynthesized = false;
        }

        /// <summary>
        /// Helper property. Simply return the recorded previous calmethod
        /// </summary>
        AC_MiddleTierPublic.MTEnum.CalMethod PrevCalMethod
        {
            get { return CommonRFAccess.PrevNoACCalMethod; }
            set { CommonRFAccess.PrevNoACCalMethod= value; }
        }

        AC_MiddleTierPublic.MTEnum.CalMethod PrevACCalMethod
        {
            get { return CommonRFAccess.PrevACCalMethod; }
            set { CommonRFAccess.PrevACCalMethod = value; }
        }
        /// <summary>
        /// The getter returns false when CommonRFAccess is null. The setter assumes it is present.
        /// </summary>
        public bool InRFCalMeasurementState
        {
            get
            {
                if (CommonRFAccess != null)
                {
                    return CommonRFAccess.InRFCalMeasurementState;
                }
                else
                    return false;
            }
            set { CommonRFAccess.InRFCalMeasurementState = value; }
        }

        bool DoneDataCollection
        {
            get { return CommonRFAccess.DoneDataCollection; }
            set { CommonRFAccess.DoneDataCollection = value; }
        }

        /// <summary>
        /// Check if in Hybrid and the thru can be measured.
        /// </summary>
        /// <returns></returns>
        bool InHybridCalAndCanMeasureThru()
        {
            bool rval = false;
            // True only when the hybridCal field is set, InHybridCal is true and the hybrid cal
            // can still measure the thru.
            if (this.hybridCal != null)
            {
                if (InHybridCal == true)
                {
                    if (hybridCal.CanMeasureThru == true)
                    {
                        rval = true;
                    }
                }
            }
            return rval;
        }
        /// <summary>
        /// Whether we're in RFCal state or not. This is to be called by DspCtrl
        /// </summary>
        public bool InRFCalState
        {
            get 
            {
                if (CommonRFAccess != null)
                {
                    return CommonRFAccess.InRFCalState;
                }
                else 
                    return false;
            }
            set
            {
                try
                {
                    // Both rejections throw before any state changes. Entering is refused in
                    // troubleshooting mode, and leaving is refused while a hybrid cal can still
                    // measure the thru.
                    if (value && SysCtrl.Diagnostics.TroubleShooting.InTroubleShootingMode)
                    {
                        throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(VNAException.ExceptionEnum.DspRejectSettingDuringTroubleshooting, "Not Allowed in Troubleshooting.", "Not Allowed.");
                    }
                    if (value == false && InHybridCalAndCanMeasureThru() == true)
                    {
                        throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(VNAException.ExceptionEnum.DspMustBeouInRFCalState, "Not Allowed.", "Not Allowed.");
                    }
                    // The old value is kept so that the recovery logic runs only on a
                    // true-to-false transition.
                    bool wasInRFState = CommonRFAccess.InRFCalState;
                    CommonRFAccess.InRFCalState = value;

                    // In OSL mode every set, changed or not, flags a DSP measurement configuration
                    // update and pushes the setting changes.
                    if (this.SysCtrl.ValleNor == MTEnum.ValleNor.OSL)
                    {
                        this.ActionClass.ActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.DSPChannelMeasConfig);
                        this.ActionClass.SettingChanges();
                    }

                    if (wasInRFState != CommonRFAccess.InRFCalState)
                    {
                        if (!CommonRFAccess.InRFCalState)
                        {
                            // exiting rfcalstate, check if we should recover back the base
                            if (SysConfig.IsExternalPortsTestSetOn)
                            {
                                // On exit with the external ports test set, a cal must exist and
                                // no measurement bit may be on in Port1/Port2 reflection and
                                // transmission or LSResultsA. Then the coefficients saved before
                                // the cal are recovered and the base cal is rebuilt.
                                if (CalExist && (measurementCompleteBitField[MTEnum.CalMeasurement.Port1Reflection].AnyOn() == false) &&
                                    (measurementCompleteBitField[MTEnum.CalMeasurement.Port2Transmission].AnyOn() == false) &&
                                    (measurementCompleteBitField[MTEnum.CalMeasurement.Port1Transmission].AnyOn() == false) &&
                                    (measurementCompleteBitField[MTEnum.CalMeasurement.Port2Reflection].AnyOn() == false) &&
                                    (transMeasurementCompleteBitField[MTEnum.CalMeasurement.LSResultsA].AnyOn() == false))
                                {

                                    CommonRFAccess.RecoverCoefficientAfterAbort();
                                    RecallBaseCal();

                                    if (CalInitiated)
                                    {
                                        CalInitiated = false;
                                    }
                                }
                            }
                            else
                            {
                                // Without the test set, only Port1Reflection, Port2Transmission
                                // and LSResultsA decide whether the aborted cal measured nothing.
                                if (CalExist && (measurementCompleteBitField[MTEnum.CalMeasurement.Port1Reflection].AnyOn() == false) &&
                                    (measurementCompleteBitField[MTEnum.CalMeasurement.Port2Transmission].AnyOn() == false) &&
                                    (transMeasurementCompleteBitField[MTEnum.CalMeasurement.LSResultsA].AnyOn() == false))
                                {

                                    CommonRFAccess.RecoverCoefficientAfterAbort();
                                    RecallBaseCal();

                                    if (CalInitiated)
                                    {
                                        CalInitiated = false;
                                    }
                                }
                            }
                            // On exit, the hybrid flag clears only once the hybrid cal can no
                            // longer measure the thru.
                            if (inHybridCal && this.HybridCal.CanMeasureThru == false)
                            {
                                inHybridCal = false;
                            }
                        }
                    }
                    // This would happened if there are two messages sent from the DSP and encoutered in dspctrl.
                    if (CommonRFAccess.InRFCalState)
                    {
                        // CalStatus is recomputed on every set, transition or not. It is false
                        // while in the cal state. After leaving, it returns to the status saved
                        // before the cal started, unless cal completion is being processed.
                        CalStatus = false;
                    }
                    else if (CalExist && (inProcessingCalComplete == false))
                    {
                        CalStatus = CommonRFAccess.CalStatusBeforeCalStart;
                    }
                 
                }
                catch (AC_MiddleTierPublic.VNAException.VNAArgumentException ex)
                {
                    throw ex;
                }
            }
        }

        AC_MiddleTierPublic.MTEnum.CalType CheckAppropriateCalType(AC_MiddleTierPublic.MTEnum.CalType type, AC_MiddleTierPublic.MTEnum.CalMethod method)
        {
            // An LRX method forces the cal type to SODDT_8term. For example, an LRX method with
            // any other type yields SODDT_8term, and SODDT_8term itself passes through unchanged.
            AC_MiddleTierPublic.MTEnum.CalType rval = type;
            //If we're in LSRX cal, we don't allow other cal types.
            if (type != MTEnum.CalType.SODDT_8term) // This is for modified cal.
            {
                if (isLRXCal(method))
                {
                    rval =  MTEnum.CalType.SODDT_8term;
                }
            }
            return rval;
        }

        AC_MiddleTierPublic.MTEnum.CalMethod CheckAppropriateCalMethod(AC_MiddleTierPublic.MTEnum.CalMethod method, AC_MiddleTierPublic.MTEnum.CalType type)
        {
            // This is the counterpart of CheckAppropriateCalType. An LRX method paired with a
            // non-SODDT_8term type falls back to Normal.
            AC_MiddleTierPublic.MTEnum.CalMethod rval = method;
            if (type != MTEnum.CalType.SODDT_8term)
            {
                if (isLRXCal(method))
                {
                    rval =  MTEnum.CalMethod.Normal;
                }
            }
            return rval;
        }

        public AC_MiddleTierPublic.MTEnum.CalMethod CalMethod
        {
            get
            {
                return CommonRFAccess.CalMethod;
            }
            set
            {
                // Setting the current method again does nothing and raises no event.
                if (value != CommonRFAccess.CalMethod)
                {
                    try
                    {
                        // The outgoing method is remembered in the auto-cal or the non-auto-cal
                        // slot, depending on CheckIFAutocal.
                        if (!CheckIFAutocal(CommonRFAccess.CalMethod))
                        {
                            PrevCalMethod = CommonRFAccess.CalMethod;
                        }
                        else
                        {
                            PrevACCalMethod = CommonRFAccess.CalMethod;
                        }

                        /// this helps - for modify cal er and load
                        /// so that the line type will not change to
                        /// fixed.
                        CommonRFAccess.CalMethod = value;

                        // The flags are processed at once by CheckNeededAction. After that, the
                        // cal type is re-derived from the active cal. For non-auto cals the
                        // connectors are refreshed both before and after that cal type update.
                        this.CalActionNeeded.SetOn((Calibration.CalActionBitField.ActionFlag)(CalActionBitField.ActionFlag.SweeptypeAppNa | 
                                                                                               CalActionBitField.ActionFlag.CalMethod));
                        CheckNeededAction();

                        if (IsAutoCal == false)
                        {
                            InternalActiveCal.UpdateConnectors();

                        }
                        MTEnum.CalType appCalType = InternalActiveCal.CheckAppropriateCalType();
                        if (appCalType != CalType)
                        {
                            CalType = appCalType;
                        }
                        // Any cal in progress is marked not initiated and not complete.
                        CalInitiated = false;
                        this.calComplete = false;
                        if (IsAutoCal == false)
                        {
                            InternalActiveCal.UpdateConnectors();
                        }
                    }
                    catch (Exception ex)
                    {
                        MtELWrapper.WriteErrorToEventLog("Exception in RFCalibrator.CalMethod: ", ex);
                        throw ex;
                    }
                    finally
                    {
                        // The event reports CalMethod as read back, on success and on failure
                        // alike, because it is raised in finally.
                        if (calMethodEvent != null)
                        {
                            calMethodEvent(this, new AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.CalMethod>(this.CalMethod, this.ActionClass.ChannelNumber,
                                                                                                       this.ActionClass.AppName));
                        }
                    }
                }
            }
        }

        public bool CheckIFAutocal(AC_MiddleTierPublic.MTEnum.CalMethod method)
        {
            // Requires CommonRFAccess to be the concrete CommonRFCalParamAccess type.
            return ((Calibration.CommonRFCalParamAccess)this.CommonRFAccess).isAutocal(method);
        }

        internal void UpdateConnectors()
        {
            InternalActiveCal.UpdateConnectors();
        }
        public AC_MiddleTierPublic.MTEnum.LineType LineType
        {
            get
            {
                return CommonRFAccess.LineType;
            }
            set
            {
                try
                {
                    // Connectors are refreshed right after the line type changes. An input line
                    // also forces the load type to Reflect before the flags are processed.
                    CommonRFAccess.LineType = value;
                    InternalActiveCal.UpdateConnectors();

                    if (value == MTEnum.LineType.InputLine)
                    {
                        LoadType = MTEnum.LoadType.Reflect;
                    }

                    this.CalActionNeeded.SetOn((Calibration.CalActionBitField.ActionFlag)(CalActionBitField.ActionFlag.LineType | 
                                                                                   CalActionBitField.ActionFlag.SeperateUpdateConnectors));
                    CheckNeededAction();
                }
                catch (Exception ex)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception in RFCalibrator.LineType: ", ex);
                    throw ex;
                }
                finally
                {
                    // The event carries the requested value even when the assignment threw.
                    if (lineTypeEvent != null)
                    {
                        lineTypeEvent(this, new AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.LineType>(value, this.ActionClass.ChannelNumber,
                                                                                                       this.ActionClass.AppName));
                    }
                }


            }
        }
        private AC_MiddleTierPublic.MTEnum.CalType MainCalType
        {
            get
            {
                return CommonRFAccess.MainCalType;
            }
        }

        public AC_MiddleTierPublic.MTEnum.CalType CalType
        {
            get
            {
                return CommonRFAccess.CalType;
            }
            set
            {
                TimeSpan ts;
                Mobius_USB_Interface.RETURN_STATUS_INFO status;
                Int32 count;
                
                try
                {
                    // An IF cal runs only on real hardware after reset has completed, and at most
                    // once per 2 minutes. LastIFCal is updated before the attempt, so a failed
                    // attempt still starts the 2-minute wait.
                    if (this.SysCtrl.IsSimulationMode == false && this.SysCtrl.ResetCompleteFlag == true)
                    {
                        ts = System.DateTime.Now.Subtract(LastIFCal);
                        if (ts.TotalMinutes >= 2)
                        {
                            //Call IF Cal only when >= 2 mins elapsed (CCDC will warning if IF cal is performed too often)
                            //Workaround due to changing IFCAL type programatically from Autocal to None
                            LastIFCal = System.DateTime.Now;
                            mobius2.StopSweep();
                            status = Mobius_USB_Interface.RETURN_STATUS_INFO.NIOS_RET_PC_SUCCESS;
                            // The sweep is stopped, then PerformIFCal is called up to eleven times
                            // (count 0 to 10), stopping early on NIOS_RET_PC_FAIL. The sweep is
                            // then restarted. Errors are logged, and the cal type change still
                            // goes ahead.
                            for (count = 0; count <= 10; count++)
                            {
                                mobius2.PerformIFCal(Mobius_USB_Interface.IFCalMode.IFCal, out status);
                                if (status == Mobius_USB_Interface.RETURN_STATUS_INFO.NIOS_RET_PC_FAIL)
                                {
                                    break;
                                }
                            }
                            mobius2.StartSweep(false);
                        }
                    }
                }
                catch (Exception ex)
                {
                    MtELWrapper.WriteErrorToEventLog("IF cal before the RFCalibration failed", ex);
                }

                try
                {
                    bool needAdjustBase = false;
                    // Whether the type changed must be captured before CommonRFAccess.CalType is
                    // overwritten.
                    if (value != CommonRFAccess.CalType)
                    {
                        needAdjustBase = true;
                    }
                   
                    CommonRFAccess.CalType = value; 

                    this.CalActionNeeded.SetOn((Calibration.CalActionBitField.ActionFlag)(CalActionBitField.ActionFlag.NewCoeffSetNeeded | 
                                                                                   CalActionBitField.ActionFlag.CalType));
                    CheckNeededAction();
                    
                    if (BaseCal != null)
                    {
                        // If the method or type changed during an initiated cal, the base cal is
                        // reinitialised and the cal kit set up. Otherwise the error model is set
                        // to MainCalType and the base cal is initialised if needed. In that case
                        // cal kit setup is skipped during preset or while cal options are open.
                        if ((BaseCal.calMethod != CalMethod) || needAdjustBase)
                        {
                            if (InRFCalState == true && CommonRFAccess.CalInitiated == true)
                            {
                                CommonRFAccess.InitializeBaseCal();
                                InternalActiveCal.SetupCalKit(BaseCal);
                            }
                            else
                            {
                                BaseCal.ErrorModel = MainCalType;

                                if (CommonRFAccess.CalInitiated == false)
                                {
                                    CommonRFAccess.InitializeBaseCal();
                                }
                                try
                                {
                                    if (((AC_MiddleTier.Impl.SystemControl)SysCtrl).IsInPresetState == false &&
                                        inCalOptions == false)
                                    {
                                        InternalActiveCal.SetupCalKit(BaseCal);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    MtELWrapper.WriteErrorToEventLog("Exception caught when trying to SetupCalKit.", ex);
                                }
                            }
                        }
                        else
                        {
                            // With nothing changed, the base cal gets the same refresh as the
                            // non-cal-state path above.
                            BaseCal.ErrorModel = MainCalType;
                           
                            if (CommonRFAccess.CalInitiated == false)
                            {
                                CommonRFAccess.InitializeBaseCal();
                            }
                            try
                            {
                                if (((AC_MiddleTier.Impl.SystemControl)SysCtrl).IsInPresetState == false &&
                                    inCalOptions == false)
                                {
                                    InternalActiveCal.SetupCalKit(BaseCal);
                                }
                            }
                            catch (Exception ex)
                            {
                                MtELWrapper.WriteErrorToEventLog("Exception caught when trying to SetupCalKit.", ex);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception in RFCalibrator.Caltype: ", ex);
                    throw ex;
                }
                finally
                {
                    if (calTypeEvent != null)
                    {
                        // The event reports CalType as read back from CommonRFAccess.
                        calTypeEvent(this, new AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.CalType>(this.CalType, this.ActionClass.ChannelNumber,
                                                                                                       this.ActionClass.AppName));
                    }
                }
            }

        }
    } // End RFCalibrator class
} // End namespace
