/*
 * Runs the per-sweep RF calibration step for this calibrator and picks one of three paths: apply
 * the active correction, book a finished calibration-standard measurement, or apply the factory RF
 * correction. PerformProcessing is the entry point. It first asks CheckNeededAction, then uses
 * CalStatus and InRFCalMeasurementState to choose the path. Corrected results are copied from each
 * S-parameter response into the trace InOut buffers over ProcessingParams.StartIndex..StopIndex.
 * Small helpers turn measurement types and ports into completion-flag bits and choose the
 * calibration object for the current CalMethod. Measurement, point-count, sweep-type and
 * sweep-count state is not held here; it lives on CommonRFAccess and is shared through forwarding
 * properties.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Soap;

using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTier.Impl.PostProcessing.Calibration;
using AC_DspTypes;
using CenterSpace.NMath.Core;

namespace AC_MiddleTier.Impl.PostProcessing
{
    //NOTE THIS IS NOT AN APPLIANCE CONTROL BECAUSE BaseCal is needed by other processing control like Formatter. The look-up is generic in the
    //ProcessingControls on the traceCollection
    /// <summary>
    /// RF Calibration control.  Process the response appropriately;
    /// </summary>
    internal partial class RFCalibrator : PostProcessingControlBase, IRFCalibrator
    {
        #region Interface IPostProcessControl
        #region property
        /// <summary>
        /// True only when all three hold: the calibration is Super LRM (judged from the first LRX
        /// cal subset's band methods), no thru update is in progress, and the system is not under
        /// NI device control. If any one fails, the result is false.
        /// </summary>
        internal bool NeedToCalculateMatchesForALRM()
        {
            if ( this.isSuperLRM() && !this.inThruUpdate && !SysCtrl.IsNiDeviceCtrl ) 
            {
                return true;
            }
            return false;
        }
        #endregion property
        #endregion
        #region Interface IRFCalibratorCalAction
        #region property
        
        /// <summary>
        /// After this call, use TraceSetting.GetResponse to see the correction applied correction versus calibration standard.
        /// </summary>
        public override void PerformProcessing()
        {
            // The whole dispatch sits in this try; any exception is logged with the method name
            // and then rethrown to the caller.
            try
            {
                //show POST, after calling 'calrecall' in ProcessStateEngine.Recall(), the HandleRecallResult method gets called and
                //falsely assumes that for 3 port fullband 1st stage, the 2nd stage is needed for recall call, so it calls 
                //the processing.GetResponse(false), which leads into RFCalibrator.Execute(), which set all the InOutBuffer (under
                //ProcessingParam.StartIndex to ProcessingParams.StopIndex) to zero, and u then mess up with the GetResponse
                //(useSavedState).
                //If in POST, we need to recall saved state, and since the recall is not done for RF post processing control, then
                //we should not try to perform RF calibration, instead we just do acquiring.
                //POST trap start
                if (inRecallCalSetup)
                {
                    return;
                } //POST trap end
                // CheckNeededAction runs before CalStatus is read. The branches below then pick
                // correction (CalStatus true), calibration-standard bookkeeping
                // (InRFCalMeasurementState true), or factory RF correction.
                this.CheckNeededAction();
                if (CalStatus == true)
                    { 
                        // The correction runs before any buffer assignment below. The later copies
                        // then move the data this pass produced.
                        this.ApplyCalibration();
                        this.AssignPostProcessBuffSparam();
                        // A network extraction standard was being measured: its sweep is done
                        // and the corrected data are handed to the extraction's setup.
                        if (CommonRFAccess.InNetworkExtractionMeasurementState && DoneDataCollection
                            && this.ntwkExtraction is NetworkExtraction)
                        {
                            ((NetworkExtraction)this.ntwkExtraction).SetMeasurementComplete();
                        }
                    
                        // This mirrors the branching in ApplyCalibration. On the s2VNA_2ch and
                        // s2VNA_4ch ValleNor values, plain correction always runs and the InOut
                        // buffer is always assigned.
                        if(SysCtrl.ValleNor == MTEnum.ValleNor.s2VNA_2ch || SysCtrl.ValleNor == MTEnum.ValleNor.s2VNA_4ch)
                        {
                            this.AssignInOutBuffer();
                        }
                        else
                        {
                            // With FlexCal on but no terms applied, ApplyCalibration performs no
                            // correction. The InOut buffer is then left unassigned and keeps what
                            // it held before.
                            if (FlexibleCal.FlexCalIsOn)
                            {
                                //If FlexCal is On, we only Assign InOutBuffer if
                                //FlexCalApplied. 
                                if (FlexibleCal.AnyTermsApplied())
                                {
                                    this.AssignInOutBuffer();
                                }
                            }
                            else
                            {
                                this.AssignInOutBuffer();
                            }
                        }
                        
                    }
                else if (this.InRFCalMeasurementState == true)
                {
                    // Kludgey - based on lack of time
                    //     theory - thoughtful design avoids things like this by avoiding coming here
                    if (InternalActiveCal == (IIRFCalBase) acCal)
                    {
                        // An aborted auto cal is torn down with ACCalAbort(false), and the method
                        // returns at once. InRFCalMeasurementState is left unchanged and no data
                        // are sent.
                        if (acCal.AbortCalFlag)
                        {
                            acCal.ACCalAbort(false);
                            return;
                        }
                    }

                    // Until DoneDataCollection is true nothing happens here.
                    // InRFCalMeasurementState stays true, so a later pass comes back to this
                    // branch.
                    if (DoneDataCollection == true)
                    {
                        // NPortDone ends the measurement sequence. The state flag is cleared, and
                        // the factory correction is applied to the display unless a factory RF cal
                        // is running.
                        if (this.CurrentMeasurement == MTEnum.CalMeasurementType.NPortDone)
                        {
                            this.InRFCalMeasurementState = false;

                            if (SysCtrl.FactoryCal.RFCal.CalStarted == false)
                            {
                                this.ValidateProcessingParam();
                                this.ApplyFactoryRFCal();
                            }
                            return;

                        } 

                        // Auto cal path. The measurement type is captured first so that the
                        // completion flags below use the measurement just taken, whatever
                        // SendMeasurementData and doNextCalStep do to CurrentMeasurement.
                        if (InternalActiveCal == (IIRFCalBase) acCal)  // auto cal uses the flattened hierarchy of a lot of these
                        {
                            MTEnum.CalMeasurementType oldMeasurementState = this.CurrentMeasurement;
                            // Measured data reach the auto cal only when its ACStoreData flag is
                            // set. Otherwise the step still advances without sending them.
                            if (acCal.ACStoreData == true)
                                this.SendMeasurementData(oldMeasurementState);

                            // A Thru2p4mm measurement always marks the FirstPort entry for the
                            // current port as done and sets its thru-or-reciprocal bit. A
                            // FirstPort measurement does so only while the auto cal is in its
                            // doAdditionalThrus step.
                            if ((oldMeasurementState == MTEnum.CalMeasurementType.Thru2p4mm) ||
                                (oldMeasurementState == MTEnum.CalMeasurementType.FirstPort))
                            {
                                if (oldMeasurementState == MTEnum.CalMeasurementType.Thru2p4mm)
                                {
                                    this.MeasurementsCompletedTable[MTEnum.CalMeasurementType.FirstPort].Measurement[this.CurrentMeasuredPort].IsDone = true;
                                    // Bit field index 0 receives the Recip or Thru flag for the
                                    // measured port. For example, Thru12 with UseReciprocal false
                                    // sets Flag.Thru12; a port that is not a thru pair yields
                                    // Flag.Clear.
                                    this.transMeasurementCompleteBitField[0].SetOn(this.DetermineThruRecipBitToSet(CurrentMeasuredPort));
                                }
                                else
                                {
                                    // additional thrus offset avoid used for 2nd port and shunt avoid the use of 1st port
                                    ACDoSteps autocalstep = acCal.GetCurrentAutoCalStep();
                                    if (autocalstep == ACDoSteps.doAdditionalThrus)
                                    {                                        
                                        this.MeasurementsCompletedTable[MTEnum.CalMeasurementType.FirstPort].Measurement[this.CurrentMeasuredPort].IsDone = true;
                                        this.transMeasurementCompleteBitField[0].SetOn(this.DetermineThruRecipBitToSet(CurrentMeasuredPort));

                                    }
                                
                                }
                            }

                            // The measurement state is cleared before the auto cal is told to move
                            // on. Any measurement it starts from doNextCalStep can then set the
                            // state again.
                            this.InRFCalMeasurementState = false;
                            acCal.doNextCalStep();

                            return;
                        }
                        else if (CommonRFAccess.InTwoMeasurementsMode == true)
                        {
                            // While PerformTwoMeasurements2ndStage runs, inSecondStageMeasurement
                            // is true only when the external ports test set is on. Afterwards it
                            // is reset together with InTwoMeasurementsMode.
                            if (SysConfig.IsExternalPortsTestSetOn) //once its true we should not set it false.
                            {
                                inSecondStageMeasurement = true;
                            }
                            // The stage is switched off before the second-stage measurement is
                            // requested.
                            CommonRFAccess.SetStageForSecondMeasurement(false);
                            this.InternalActiveCal.PerformTwoMeasurements2ndStage();
                            CommonRFAccess.InTwoMeasurementsMode = inSecondStageMeasurement = false;
                        }
                        else
                        {
                            // Non-auto, single-stage path, in this order: send the data for the
                            // current measurement, set the local NI control flag, report the
                            // measurement and port as complete, then leave the measurement state.
                            this.SendMeasurementData(this.CurrentMeasurement);
                            this.CommonRFAccess.SetLocalNIControlFlag();
                            this.InformCalMeasurementComplete(this.CurrentMeasurement,this.CurrentMeasuredPort,true);

                            this.InRFCalMeasurementState = false;
                        }
                    }
                }
                else
                {
                    //If not in special state then apply factory cal.
                    if (this.InRFCalMeasurementState == false && SysCtrl.FactoryCal.RFCal.CalStarted == false)
                    {
                        // Processing parameters are validated before the factory correction, as on
                        // the NPortDone path, because that correction indexes buffers by
                        // StartIndex and StopIndex.
                        this.ValidateProcessingParam();
                        this.ApplyFactoryRFCal();
                    }
                }
            }
            catch(Exception ex)

            {
                // The exception is logged, then rethrown so the caller still sees the failure.
                MtELWrapper.WriteErrorToEventLog("Exception in RFCalibrator.Execute: ",ex);
                throw ex;
            }
        }

        /// <summary>
        /// Nothing happens unless BaseCal exists and IsRFFactoryCalBeingApplied is true. Each
        /// displayed S-parameter trace then gets the factory correction for its parameter, and the
        /// corrected points are copied into both the trace's InOutData and the response's
        /// post-process buffer.
        /// </summary>
        private void ApplyFactoryRFCal()
        {
            try
            {
                if (this.BaseCal != null)
                {
                    if (IsRFFactoryCalBeingApplied)   // factory RF cal and flags
                    {
                        // Holds one flag per response parameter from param1 to endParam. When
                        // several displayed traces show the same parameter, the factory correction
                        // for it runs only once per call.
                        List<bool> applied = new List<bool>();
                        // The list gets (int)endParam - (int)param1 + 1 entries, because the loop
                        // below walks the enum inclusively. With the external ports test set the
                        // range extends to param16.
                        MTEnum.ResponseEnum endParam = MTEnum.ResponseEnum.param4;

                        if (SysConfig.IsExternalPortsTestSetOn)
                        {
                            endParam = MTEnum.ResponseEnum.param16; // this number can change if we end up adding S13, S31, S32, etc.

                        }
                        //b42465 change to for loop from 4 hardcode to 12 to 16 for 12port switch.
                        for (MTEnum.ResponseEnum i = MTEnum.ResponseEnum.param1; i <= endParam; i++)
                        {
                            bool inst = false;
                            applied.Add(inst);
                        }

                        ITraceCollection temppar = this.TraceCollection;
                        // Every display trace index is visited. Traces whose IsDisplay is not true
                        // are skipped, not treated as the end of the list.
                        for (int ii = 0; ii < temppar.NumberOfDisplayTrace; ii++)
                        {
                            if (temppar[ii].IsDisplay == true)
                            {
                                // Locks are taken in the order Response, then InOutData, and both
                                // are held while the buffers are copied.
                                lock (temppar[ii].Response)
                                {
                                    if (temppar[ii].Response is SParameter)
                                    {
                                        MTEnum.ResponseEnum er = ((IResponseSetting)temppar[ii].Response).ParamName;

                                        // The list index is the parameter's integer value minus 4;
                                        // for example, a ParamName worth 5 maps to index 1. A
                                        // value outside the built range throws, and the exception
                                        // is logged and rethrown below.
                                        int ernum = (int)er - 4;
                                        if (applied[ernum] == false)
                                        {
                                            // Without the external ports test set the plain
                                            // factory correction is used; with it, the 4p variant
                                            // is used.
                                            if (SysConfig.IsExternalPortsTestSetOn == false)
                                            {
                                                this.BaseCal.PerformFactoryCorrection(er);
                                            }
                                            else
                                            {
                                                this.BaseCal.PerformFactoryCorrection4p(er);
                                            }
                                            applied[ernum] = true;
                                        }

                                        SParameter spar = (SParameter)temppar[ii].Response;
                                        lock (temppar[ii].InOutData)
                                        {
                                            // Count must exceed StopIndex so that StopIndex is a
                                            // valid index. For example, StopIndex 200 needs at
                                            // least 201 entries. A shorter buffer is only logged,
                                            // and that trace is left untouched.
                                            if (temppar[ii].InOutData.Count > ProcessingParams.StopIndex)
                                            {
                                                // The range is inclusive of both ends. Each point is
                                                // copied from the corrected buffer into both the
                                                // trace InOut data and the response post-process
                                                // buffer.
                                                for (int jj = ProcessingParams.StartIndex; jj <= ProcessingParams.StopIndex; jj++)
                                                {
                                                    (temppar[ii]).InOutData[jj] = ((SParameter)temppar[ii].Response).CorrectedDataInterface.DataBuffer[jj];
                                                    spar.PostProcessDataInterface.DataBuffer[jj] = spar.CorrectedDataInterface.DataBuffer[jj];
                                                }
                                            }
                                            else
                                            {
                                                MtELWrapper.WriteErrorToEventLog("Error, InoutData count is less than stopIndex -- RFCalibrator.");
                                            }
                                        }
                                    }
                                }
                            }
                        }                        
                    }
                }
            }
            catch (Exception e)
            {
                // The exception is logged and rethrown to the caller.
                MtELWrapper.WriteInfoToEventLog("Exception in RFCalibrator.AssignInOutBuffer: ", e);
                throw e;
            }
        }
        #endregion property
        #endregion
        #region Interface IRFCalibratorCalMeasurments
		#region property
        /// <summary>
        /// Returns false whenever the calibration is not LRX or lrxCal is null. Otherwise it checks
        /// only the FirstCal subset, in which either band may use Super_LRM.
        /// </summary>
        private bool isSuperLRM()
        {
            bool ret = false;
            if (this.isLRXCal())
            {
                if (this.lrxCal != null)
                {
                    if (this.isSuperLRM(this.lrxCal.LRXSubSetCollections[MTEnum.CalNum.FirstCal]))
                    {
                        ret = true;
                    }
                }
            }
            return ret;
        }
        //Fatal error might occur by sweeping with a 3-port TRL calibration setup
        //For 3-port Singleton using SignleEndPort 1 or Single End Port 2; FirstCal has to be a Through..
        private bool isThreePortSingletonCalType()
        {
            // True only for a ThreePortLRL calibration that also uses an LRX method and whose
            // three-port cal type is Singleton. DetermineBitToSet uses this to pick the plain Open
            // and Short bits on the single-ended port.
            bool res = false;
            if (this.CalType == MTEnum.CalType.ThreePortLRL && this.isLRXCal() && this.LRXParams.LRXSubSetCollections.ThreePortCalType == MTEnum.LRXThreePortCalType.Singleton)
            {
                res = true;
            }
            //if Fatal Error happens, appliance control goes away; then the InternalActiveCal methods cannot be called so it will end up jumping
            //into the else section of the Internal Active Cal, which causes a fatal error again, and stuck in an infinite loop...
            return res;
        }

        /// <summary>
        /// Either band is enough. For example, Band1 LRM with Band2 Super_LRM returns true.
        /// </summary>
        private bool isSuperLRM(ILRXSubSet cal)
        {
            if (cal.Band1CalMethod == AC_MiddleTierPublic.MTEnum.CalMethod.Super_LRM ||
                cal.Band2CalMethod == AC_MiddleTierPublic.MTEnum.CalMethod.Super_LRM)
            {
                return true;
            }
            return false;

        }

        /// <summary>
        /// The LRX group is exactly LRM_LRM, LRM_LRL and Super_LRM, tested on this calibrator's
        /// CalMethod.
        /// </summary>
        private bool isLRXCal()
        {
            if (this.CalMethod == MTEnum.CalMethod.LRM_LRM ||
                this.CalMethod == MTEnum.CalMethod.LRM_LRL ||
                this.CalMethod == MTEnum.CalMethod.Super_LRM)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same three-method test, applied to a method passed by the caller instead of this
        /// calibrator's CalMethod.
        /// </summary>
        private bool isLRXCal(AC_MiddleTierPublic.MTEnum.CalMethod method)
        {
            if (method == MTEnum.CalMethod.LRM_LRM ||
                method == MTEnum.CalMethod.LRM_LRL ||
                method == MTEnum.CalMethod.Super_LRM)
            {
                return true;
            }
            return false;
        }
        #endregion property  
        #region method
        /// <summary>
        /// Maps the current measured thru pair to its isolation flag. Any port that is not one of
        /// the six thru pairs yields Flag.Clear.
        /// </summary>
        private CalTransMeasurementBitField.Flag DeterminIsolBitToSet()
        {
            CalTransMeasurementBitField.Flag ret = CalTransMeasurementBitField.Flag.Clear;

            switch (this.CurrentMeasuredPort)
            {
                case MTEnum.CalPort.Thru12:
                    ret = CalTransMeasurementBitField.Flag.Isol12;
                    break;
                case MTEnum.CalPort.Thru13:
                    ret = CalTransMeasurementBitField.Flag.Isol13;
                    break;
                case MTEnum.CalPort.Thru23:
                    ret = CalTransMeasurementBitField.Flag.Isol23;
                    break;
                case MTEnum.CalPort.Thru14:
                    ret = CalTransMeasurementBitField.Flag.Isol14;
                    break;
                case MTEnum.CalPort.Thru24:
                    ret = CalTransMeasurementBitField.Flag.Isol24;
                    break;
                case MTEnum.CalPort.Thru34:
                    ret = CalTransMeasurementBitField.Flag.Isol34;
                    break;
                default:
                    break;
            }
            return ret;
        }
        /// <summary>
        /// Same mapping as the parameterless overload, for a port passed by the caller.
        /// </summary>
        private CalTransMeasurementBitField.Flag DeterminIsolBitToSet(AC_MiddleTierPublic.MTEnum.CalPort port)
        {
            CalTransMeasurementBitField.Flag ret = CalTransMeasurementBitField.Flag.Clear;

            switch (port)
            {
                case MTEnum.CalPort.Thru12:
                    ret = CalTransMeasurementBitField.Flag.Isol12;
                    break;
                case MTEnum.CalPort.Thru13:
                    ret = CalTransMeasurementBitField.Flag.Isol13;
                    break;
                case MTEnum.CalPort.Thru23:
                    ret = CalTransMeasurementBitField.Flag.Isol23;
                    break;
                case MTEnum.CalPort.Thru14:
                    ret = CalTransMeasurementBitField.Flag.Isol14;
                    break;
                case MTEnum.CalPort.Thru24:
                    ret = CalTransMeasurementBitField.Flag.Isol24;
                    break;
                case MTEnum.CalPort.Thru34:
                    ret = CalTransMeasurementBitField.Flag.Isol34;
                    break;
                default:
                    break;
            }
            return ret;
        }
        /// <summary>
        /// Returns the Recip flag when the pair's UseReciprocal is set, else the Thru flag. The
        /// setting is looked up in TransmissionPorts under the matching TransmissionPort key. Ports
        /// outside the six pairs give Flag.Clear.
        /// </summary>
        private CalTransMeasurementBitField.Flag DetermineThruRecipBitToSet(AC_MiddleTierPublic.MTEnum.CalPort measuredPort)
        {
            CalTransMeasurementBitField.Flag ret = CalTransMeasurementBitField.Flag.Clear;
            IDictionary<AC_MiddleTierPublic.MTEnum.TransmissionPort, IThruRecipModel> thruRecips = this.TransmissionPorts;
            switch (measuredPort)
            {
                case MTEnum.CalPort.Thru12:
                    if (thruRecips[MTEnum.TransmissionPort.Thru12].UseReciprocal)
                    {
                        ret = CalTransMeasurementBitField.Flag.Recip12;
                    }
                    else
                    {
                        ret = CalTransMeasurementBitField.Flag.Thru12;
                    }
                    break;
                case MTEnum.CalPort.Thru13:
                    if (thruRecips[MTEnum.TransmissionPort.Thru13].UseReciprocal)
                    {
                        ret = CalTransMeasurementBitField.Flag.Recip13;
                    }
                    else
                    {
                        ret = CalTransMeasurementBitField.Flag.Thru13;
                    }
                    break;
                case MTEnum.CalPort.Thru23:
                    if (thruRecips[MTEnum.TransmissionPort.Thru23].UseReciprocal)
                    {
                        ret = CalTransMeasurementBitField.Flag.Recip23;
                    }
                    else
                    {
                        ret = CalTransMeasurementBitField.Flag.Thru23;
                    }
                    break;
                case MTEnum.CalPort.Thru14:
                    if (thruRecips[MTEnum.TransmissionPort.Thru14].UseReciprocal)
                    {
                        ret = CalTransMeasurementBitField.Flag.Recip14;
                    }
                    else
                    {
                        ret = CalTransMeasurementBitField.Flag.Thru14;
                    }
                    break;
                case MTEnum.CalPort.Thru24:
                    if (thruRecips[MTEnum.TransmissionPort.Thru24].UseReciprocal)
                    {
                        ret = CalTransMeasurementBitField.Flag.Recip24;
                    }
                    else
                    {
                        ret = CalTransMeasurementBitField.Flag.Thru24;
                    }
                    break;
                case MTEnum.CalPort.Thru34:
                    if (thruRecips[MTEnum.TransmissionPort.Thru34].UseReciprocal)
                    {
                        ret = CalTransMeasurementBitField.Flag.Recip34;
                    }
                    else
                    {
                        ret = CalTransMeasurementBitField.Flag.Thru34;
                    }
                    break;
                default:
                    break;
            }
            return ret;
        }
        /// <summary>
        /// Returns the other flag of the pair, that is, the bit not chosen by
        /// DetermineThruRecipBitToSet for the current port. For example, Thru13 with UseReciprocal
        /// true gives Flag.Thru13 here, against Recip13 there.
        /// </summary>
        private CalTransMeasurementBitField.Flag DetermineThruRecipBitToSetOff()
        {
            CalTransMeasurementBitField.Flag ret = CalTransMeasurementBitField.Flag.Clear;

            switch (this.CurrentMeasuredPort)
            {
                case MTEnum.CalPort.Thru12:
                    if (this.TransmissionPorts[MTEnum.TransmissionPort.Thru12].UseReciprocal)
                    {
                        ret = CalTransMeasurementBitField.Flag.Thru12;
                    }
                    else
                    {
                        ret = CalTransMeasurementBitField.Flag.Recip12;
                    }
                    break;
                case MTEnum.CalPort.Thru13:
                    if (this.TransmissionPorts[MTEnum.TransmissionPort.Thru13].UseReciprocal)
                    {
                        ret = CalTransMeasurementBitField.Flag.Thru13;
                    }
                    else
                    {
                        ret = CalTransMeasurementBitField.Flag.Recip13;
                    }

                    break;
                case MTEnum.CalPort.Thru23:
                    if (this.TransmissionPorts[MTEnum.TransmissionPort.Thru23].UseReciprocal)
                    {
                        ret = CalTransMeasurementBitField.Flag.Thru23;
                    }
                    else
                    {
                        ret = CalTransMeasurementBitField.Flag.Recip23;
                    }
                    break;
                case MTEnum.CalPort.Thru14:
                    if (this.TransmissionPorts[MTEnum.TransmissionPort.Thru14].UseReciprocal)
                    {
                        ret = CalTransMeasurementBitField.Flag.Thru14;
                    }
                    else
                    {
                        ret = CalTransMeasurementBitField.Flag.Recip14;
                    }
                    break;
                case MTEnum.CalPort.Thru24:
                    if (this.TransmissionPorts[MTEnum.TransmissionPort.Thru24].UseReciprocal)
                    {
                        ret = CalTransMeasurementBitField.Flag.Thru24;
                    }
                    else
                    {
                        ret = CalTransMeasurementBitField.Flag.Recip24;
                    }
                    break;
                case MTEnum.CalPort.Thru34:
                    if (this.TransmissionPorts[MTEnum.TransmissionPort.Thru34].UseReciprocal)
                    {
                        ret = CalTransMeasurementBitField.Flag.Thru34;
                    }
                    else
                    {
                        ret = CalTransMeasurementBitField.Flag.Recip34;
                    }
                    break;
                default:
                    break;
            }
            return ret;
        }
        /// <summary>
        /// Maps a measurement type to its completion bit, and unlisted types give Flag.Clear.
        /// Load2..Load5 map to Device1..4Line, and Load6..Load9 map to Device1..4Match. In an LRX
        /// cal, Open and Short1 map to the "Like" bits, except on the single-ended port of a
        /// three-port singleton cal.
        /// </summary>
        private CalMeasurementBitField.Flag DetermineBitToSet(MTEnum.CalMeasurementType type, MTEnum.CalPort p)
        {

            CalMeasurementBitField.Flag bitToSet = CalMeasurementBitField.Flag.Clear;
            try
            {
                switch (type)
                {
                    case MTEnum.CalMeasurementType.Load1:
                        bitToSet = CalMeasurementBitField.Flag.Load;
                        break;
                    case MTEnum.CalMeasurementType.Open:
                        if (isLRXCal() == true)
                        {
                            bitToSet = CalMeasurementBitField.Flag.OpenLike;
                            // The port and ThreePortSingleEndedPort are compared as integers
                            // because they are different enum types. The match therefore depends
                            // on their numeric values lining up.
                            if (isThreePortSingletonCalType() && (int)p == (int)LRXParams.LRXSubSetCollections.ThreePortSingleEndedPort)
                            {
                                bitToSet = CalMeasurementBitField.Flag.Open;
                            }
                        }
                        else
                        {
                            bitToSet = CalMeasurementBitField.Flag.Open;
                        }
                        break;
                    case MTEnum.CalMeasurementType.Short1:
                        if (isLRXCal() == true)
                        {
                            bitToSet = CalMeasurementBitField.Flag.ShortLike;
                            if (isThreePortSingletonCalType() && (int)p == (int)LRXParams.LRXSubSetCollections.ThreePortSingleEndedPort)
                            {
                                bitToSet = CalMeasurementBitField.Flag.Short1;
                            }
                        }
                        else
                        {
                            bitToSet = CalMeasurementBitField.Flag.Short1;
                        }
                        break;
                    case MTEnum.CalMeasurementType.Short2:
                        bitToSet = CalMeasurementBitField.Flag.Short2;
                        break;
                    case MTEnum.CalMeasurementType.Short3:
                        bitToSet = CalMeasurementBitField.Flag.Short3;
                        break;
                    case MTEnum.CalMeasurementType.SlidingLoad1:
                        bitToSet = CalMeasurementBitField.Flag.SlidingL1;
                        break;
                    case MTEnum.CalMeasurementType.SlidingLoad2:
                        bitToSet = CalMeasurementBitField.Flag.SlidingL2;
                        break;
                    case MTEnum.CalMeasurementType.SlidingLoad3:
                        bitToSet = CalMeasurementBitField.Flag.SlidingL3;
                        break;
                    case MTEnum.CalMeasurementType.SlidingLoad4:
                        bitToSet = CalMeasurementBitField.Flag.SlidingL4;
                        break;
                    case MTEnum.CalMeasurementType.SlidingLoad5:
                        bitToSet = CalMeasurementBitField.Flag.SlidingL5;
                        break;
                    case MTEnum.CalMeasurementType.SlidingLoad6:
                        bitToSet = CalMeasurementBitField.Flag.SlidingL6;
                        break;
                    case MTEnum.CalMeasurementType.Load2:
                        bitToSet = CalMeasurementBitField.Flag.Device1Line;
                        break;
                    case MTEnum.CalMeasurementType.Load3:
                        bitToSet = CalMeasurementBitField.Flag.Device2Line;
                        break;
                    case MTEnum.CalMeasurementType.Load4:
                        bitToSet = CalMeasurementBitField.Flag.Device3Line;
                        break;
                    case MTEnum.CalMeasurementType.Load5:
                        bitToSet = CalMeasurementBitField.Flag.Device4Line;
                        break;
                    case MTEnum.CalMeasurementType.Load6:
                        bitToSet = CalMeasurementBitField.Flag.Device1Match;
                        break;
                    case MTEnum.CalMeasurementType.Load7:
                        bitToSet = CalMeasurementBitField.Flag.Device2Match;
                        break;
                    case MTEnum.CalMeasurementType.Load8:
                        bitToSet = CalMeasurementBitField.Flag.Device3Match;
                        break;
                    case MTEnum.CalMeasurementType.Load9:
                        bitToSet = CalMeasurementBitField.Flag.Device4Match;
                        break;
                    case MTEnum.CalMeasurementType.LoadIsolation:
                        bitToSet = CalMeasurementBitField.Flag.Isolation;
                        break;
                    default:
                        break;
                }
                return bitToSet;
            }
            catch (Exception err)
            {
                // Unlike the other methods here, a failure is only logged, not rethrown. The bit
                // chosen so far, Flag.Clear if none, is returned.
                MtELWrapper.WriteErrorToEventLog("Error in RFCalibrator.DetermineBitToSet. ", err);
                return bitToSet;
            }
        }
        #endregion method
		#endregion

        /// <summary>
        /// The LRX methods are checked before the switch. For an LRX method the result is lrxCal
        /// even when it is null, and there is no fallback to solxCal in that case.
        /// PerformProcessing compares this result with acCal to detect the auto cal path.
        /// </summary>
        private IIRFCalBase InternalActiveCal
        {
            get
            {
                try
                {
                    IIRFCalBase rcActiveCal = null;
                    //LRM needs to be checked first
                    if (isLRXCal())
                    {
                        if (this.lrxCal != null)
                        {
                            rcActiveCal = this.lrxCal;
                        }
                    }
                    else
                    {

                        switch (this.CalMethod)
                        {
                            case MTEnum.CalMethod.TRL_Enhanced:
                            case MTEnum.CalMethod.QuickTRL:
                                rcActiveCal = this.solxCal;
                                break;
                            case MTEnum.CalMethod.Subsampled_LT:

                                rcActiveCal = this.ssltCal;
                                break;

                            case MTEnum.CalMethod.Subsampled_ST:

                                rcActiveCal = this.ssstCal;
                                break;

                            case MTEnum.CalMethod.Automatic:
                            case MTEnum.CalMethod.Auto_ENHANCED_RESPONSE:
                            case MTEnum.CalMethod.Standard_Range_Auto_Cal:
                                rcActiveCal = this.acCal;
                                break;
                            case MTEnum.CalMethod.UserDefined://User Defined cal go to else part.
                            default:
                                rcActiveCal = this.solxCal; //gives solx a default solution because, its the most basic.
                                break;
                        }
                    }
                    return rcActiveCal;
                }
                catch (Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception in RFCalibrator.InternalActiveCal: ", e);
                    throw e;
                }
            }
        }

        /// <summary>
        /// This property and the next three store nothing here; they read and write CommonRFAccess,
        /// so the values are shared with every other user of that object.
        /// </summary>
        internal MTEnum.CalMeasurementType CurrentMeasurement
        {
            get
            {
                return this.CommonRFAccess.CurrentMeasurement;
            }
            set
            {
                this.CommonRFAccess.CurrentMeasurement = value;
            }
        }
        internal int CalNumPoints
        {
            get
            {
                return this.CommonRFAccess.CalPoints;
            }
            set
            {
                this.CommonRFAccess.CalPoints = value;
            }
        }
        internal MTEnum.SweepTypeEnum CalSweepType
        {
            get
            {
                return this.CommonRFAccess.CalSweepType;
            }
            set
            {
                this.CommonRFAccess.CalSweepType = value;
            }
        }
        internal int SweepCount
        {
            get
            {
                return this.CommonRFAccess.SweepCount;
            }
            set
            {
                this.CommonRFAccess.SweepCount = value;
            }
        }
        /// <summary>
        /// Follows the same branching as the InOut buffer assignment in PerformProcessing. On s2VNA
        /// ValleNor values and with FlexCal off, plain correction runs; with FlexCal on, flex
        /// correction runs only when some term is applied.
        /// </summary>
        private void ApplyCalibration()
        {
            try
            {
                if (this.SysCtrl.ValleNor == MTEnum.ValleNor.s2VNA_2ch || this.SysCtrl.ValleNor == MTEnum.ValleNor.s2VNA_4ch)
                {
                    this.BaseCal.PerformCorrection();
                }
                else
                {
                    if (FlexibleCal.FlexCalIsOn)
                    {
                        // The lock spans both the AnyTermsApplied test and PerformFlexCorrection.
                        // Any code that also locks TermsApplied therefore cannot change the terms
                        // between the check and their use.
                        lock (FlexibleCal.TermsApplied)
                        {
                            if (FlexibleCal.AnyTermsApplied()) // then flexcal on (user selected ippaterm on) but this correction doesnt actually use it.
                            {
                                //Proper Vernier set up should be done when FlexCal is on also.
                                this.BaseCal.PerformFlexCorrection(FlexibleCal.TermsApplied);
                            }
                        }
                    }
                    else
                    {
                        // normal correction. Could break process model for channel creation
                        this.BaseCal.PerformCorrection();
                    }
                }
            }
            catch (Exception er)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in RFCalibrator.ApplyCalibration: ",er);
                throw er;
            }
        }
        /// <summary>
        /// Walks the display traces in index order and asks BaseCal to transform each one whose
        /// response is a MixedModeResponse. The trace index is passed through, and nothing happens
        /// when BaseCal is null.
        /// </summary>
        private void PerformMixedModeProcessing()
        {
            try
            {
                if (this.BaseCal != null)
                {
                    ITraceCollection temppar = this.TraceCollection;
                    for (int i = 0; i < temppar.NumberOfDisplayTrace; i++)
                    {
                        if (temppar[i].IsDisplay != true)
                        {
                            // Here the loop ends at the first trace that is not displayed, so
                            // later traces are never visited. ApplyFactoryRFCal, by contrast,
                            // skips such traces and goes on.
                            break;
                        }
                        lock (temppar[i].Response)
                        {
                            if (temppar[i].Response is MixedModeResponse)
                            {
                                MTEnum.ResponseEnum re = ((IResponseSetting)(temppar[i].Response)).ParamName;
                                IMixedModeResponse mmt = temppar[i].MixedMode;
                                this.BaseCal.PerformMixedModeTransform(i);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The exception is logged and rethrown to the caller.
                MtELWrapper.WriteInfoToEventLog("Exception in RFCalibrator.PerformMixedModeProcessing: ",e);
                throw e;
            }
        }
    }
}
