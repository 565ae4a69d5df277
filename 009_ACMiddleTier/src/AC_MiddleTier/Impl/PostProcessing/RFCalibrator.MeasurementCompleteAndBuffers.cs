/*
 * Tracks which calibration measurements have finished and decides when a calibration has
 * everything it needs, then routes measured data and S-parameter buffers for post-processing. When
 * a measurement ends, InformCalMeasurementComplete marks it done in MeasurementsCompletedTable and
 * sets bits in the per-port measurementCompleteBitField or in the transmission field
 * transMeasurementCompleteBitField. It then asks ValidateCompleteNeededMeasurement whether those
 * bits cover the needed masks, and sets CompleteNeededMeasurement if they do.
 * InformCalMeasurementComplete and ClearCalMeasurementComplete both raise calMeasureTableEvent so
 * listeners can refresh. SendMeasurementData and PassDeviceThreeIfNeededToCalModule forward
 * measured data to BaseCal, adding a ConvRec pass for some LRX setups. AssignInOutBuffer,
 * AssignPostProcessBuffSparam and AssignAllPostProcessSparamBufferIfNeeded fill trace and
 * S-parameter buffers over the ProcessingParams index range.
 */
using AC_MiddleTier.Impl.ActionClass;
using CenterSpace.NMath.Core;
using AC_MiddleTier.Impl.PostProcessing.Calibration;
using System;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using System.Collections.Generic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.PostProcessing;
using Rendalor.Calibration;

namespace AC_MiddleTier.Impl.PostProcessing
{
    partial class RFCalibrator : PostProcessingControlBase, IRFCalibrator, IIRFCalibratorCalAction
    {
        /// <summary>
        /// Records one measurement as done or undone and updates the bit fields that
        /// ValidateCompleteNeededMeasurement compares against the needed masks. Transmission types
        /// work on the single transmission field at index 0, reflection pairs mark the first port
        /// of the pair, and any other type marks the field indexed by calPort. Errors are logged
        /// and swallowed. The finally block raises calMeasureTableEvent with type, port and done on
        /// every call, including after an exception.
        /// </summary>
        private void InformCalMeasurementComplete(CalMeasurementType type, CalPort calPort, bool done)
        {
            try
            {
                // The done flag is written first, so it is already set before any of the bit
                // updates below can fail.
                this.MeasurementsCompletedTable[type].Measurement[calPort].IsDone = done;
                // Thru, Adapter, AdapterThru, AdapterRecip and Recip all count as transmission
                // measurements and are tracked only in transMeasurementCompleteBitField[0], not
                // per port.
                if (type == CalMeasurementType.Thru || type == CalMeasurementType.Adapter || type == CalMeasurementType.AdapterThru
                    || type == CalMeasurementType.AdapterRecip || type == CalMeasurementType.Recip)
                {
                    // The bit turned on depends on CurrentMeasuredPort rather than on calPort. A
                    // bit chosen by DetermineThruRecipBitToSetOff is cleared right after, so if
                    // both helpers pick the same bit, the clear wins.
                    transMeasurementCompleteBitField[0].SetOn(DetermineThruRecipBitToSet(this.CurrentMeasuredPort));
                    transMeasurementCompleteBitField[0].SetOff(DetermineThruRecipBitToSetOff());
                    // Thru and Recip are kept exclusive per port. Finishing a Recip marks the Thru
                    // for the same calPort as not done. Finishing any other transmission type
                    // marks the Recip as not done, but only when the table has a Recip entry.
                    if (type == CalMeasurementType.Recip)
                    {
                        this.MeasurementsCompletedTable[CalMeasurementType.Thru].Measurement[calPort].IsDone = false;
                    }
                    else if (MeasurementsCompletedTable.ContainsKey(CalMeasurementType.Recip))
                    {
                        this.MeasurementsCompletedTable[CalMeasurementType.Recip].Measurement[calPort].IsDone = false;
                    }
                }
                else
                {
                    // Isolation also goes to the transmission field, using its own bit helper, and
                    // clears nothing.
                    if (type == CalMeasurementType.Isolation)
                    {
                        transMeasurementCompleteBitField[0].SetOn(DeterminIsolBitToSet());
                    }
                    else if (type == CalMeasurementType.ReflectCoeff_APair || type == CalMeasurementType.ReflectCoeff_BPair
                        || type == CalMeasurementType.ReflectCoeff_CPair || type == CalMeasurementType.ReflectCoeff_DPair)
                    {
                        // GetPortEnumPairFromCalPort receives both values by ref and may overwrite
                        // them from calPort; only firstPort is used afterwards.
                        PortNumberEnum firstPort = PortNumberEnum.Port_1;
                        PortNumberEnum secondPort = PortNumberEnum.Port_3;

                        HelperFunctions.GetPortEnumPairFromCalPort(ref firstPort, ref secondPort, calPort);

                        // A reflection-coefficient pair is recorded in the per-port field of the
                        // pair's first port, so ValidateCompleteNeededMeasurement sees it under
                        // that port's index.
                        measurementCompleteBitField[(int)firstPort].SetOn(DetermineBitToSet(type, calPort));
                    }
                    else
                    {
                        // Every other type indexes measurementCompleteBitField by the numeric
                        // value of calPort, so CalPort values must line up with the port indices
                        // used by the needed masks.
                        measurementCompleteBitField[(int)calPort].SetOn(DetermineBitToSet(type, calPort));
                    }
                }

                // This only ever sets CompleteNeededMeasurement to true; a false result leaves an
                // earlier true value in place.
                if (ValidateCompleteNeededMeasurement())
                {
                    this.CompleteNeededMeasurement = true;
                }

            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in RFCalibrator InformCalMeasurementComplete. ", ex);
            }
            finally
            {
                // Raised from finally so listeners hear of every call, even one that failed and
                // was logged above.
                if (calMeasureTableEvent != null) calMeasureTableEvent.Invoke(this, new ThreeParamEventArgs<AC_MiddleTierPublic.CalMeasurementEventArgs>(new CalMeasurementEventArgs(type, calPort, done),
                                                                this.ActionClass.ChannelNumber, this.ActionClass.AppName));
            }
        }

        /// <summary>
        /// Builds the mask of transmission bits a thru update needs. Each receive port contributes
        /// one bit: a low bit (0x0001 to 0x0020, for A, B, C, D, X, Y in order) for a plain thru,
        /// or the bit six positions higher (0x0040 to 0x0800) when that port uses a reciprocal.
        /// Example with the test set on and only port A reciprocal: 0x0040 + 0x0002 + 0x0004 +
        /// 0x0008 + 0x0010 + 0x0020 = 0x007E. Each bit is added at most once, so the sums act as a
        /// bitwise OR.
        /// </summary>
        private UInt64 GetThruUpdateCompleteNeededBits()
        {
            UInt64 nNeededBits = 0;

            // With the external ports test set on, all six receive ports are counted.
            if (SysConfig.IsExternalPortsTestSetOn)
            {
                if (this.TransmissionPorts[TransmissionPort.Port_AReceive].UseReciprocal)
                {
                    nNeededBits += 0x0040;
                }
                else
                {
                    nNeededBits += 0x0001;
                }
                if (this.TransmissionPorts[TransmissionPort.Port_BReceive].UseReciprocal)
                {
                    nNeededBits += 0x0080;
                }
                else
                {
                    nNeededBits += 0x0002;
                }
                if (this.TransmissionPorts[TransmissionPort.Port_CReceive].UseReciprocal)
                {
                    nNeededBits += 0x0100;
                }
                else
                {
                    nNeededBits += 0x0004;
                }
                if (this.TransmissionPorts[TransmissionPort.Port_DReceive].UseReciprocal)
                {
                    nNeededBits += 0x0200;
                }
                else
                {
                    nNeededBits += 0x0008;
                }
                if (this.TransmissionPorts[TransmissionPort.Port_XReceive].UseReciprocal)
                {
                    nNeededBits += 0x0400;
                }
                else
                {
                    nNeededBits += 0x0010;
                }
                if (this.TransmissionPorts[TransmissionPort.Port_YReceive].UseReciprocal)
                {
                    nNeededBits += 0x0800;
                }
                else
                {
                    nNeededBits += 0x0020;
                }
            }
            else
            {
                // Without the external test set only port A is considered, so the mask is either
                // 0x0001 or 0x0040.
                if (this.TransmissionPorts[TransmissionPort.Port_AReceive].UseReciprocal)
                {
                    nNeededBits += 0x0040;
                }
                else
                {
                    nNeededBits += 0x0001;
                }
            }
            return nNeededBits;
        }

        /// <summary>
        /// Decides whether every measurement the current calibration needs is complete by comparing
        /// complete bit fields against needed masks. A thru update and a hybrid cal are checked
        /// before MainCalType is looked at. Any MainCalType not listed in the switch yields false.
        /// Exceptions are logged, and the value reached so far is returned.
        /// </summary>
        private bool ValidateCompleteNeededMeasurement()
        {
            bool isCompleteNeededMeasurement = false;

            try
            {
                // Port indices are converted to ints once so they can index
                // measurementCompleteBitField and measurementNeededBitField directly.
                int portX = (int)CommonRFAccess.PortX;
                int portY = (int)CommonRFAccess.PortY;
                int portZ = (int)CommonRFAccess.PortZ;
                int portA = (int)CommonRFAccess.PortA;

                List<int> portList = CommonRFAccess.GetPortLists();

                // In a thru update only the transmission field is consulted. Because AnyOn is
                // used, one finished needed thru or reciprocal bit is enough, but AllowThruUpdate
                // must also permit the update or the result stays false.
                if (inThruUpdate)
                {
                    if (AllowThruUpdate())
                    {
                        if (transMeasurementCompleteBitField[0].AnyOn((CalTransMeasurementBitField.Flag)GetThruUpdateCompleteNeededBits()))
                        {
                            isCompleteNeededMeasurement = true;
                        }
                    }
                }
                else if (inHybridCal)
                {
                    // A hybrid cal needs every needed transmission bit; per-port fields are not
                    // examined.
                    if (transMeasurementCompleteBitField[0].AllOn(transMeasurementNeededBitField[0].Mask))
                    {
                        isCompleteNeededMeasurement = true;
                    }
                }
                else
                {
                    // MainCalType, not CalType, selects the rule below.
                    switch (MainCalType)
                    {
                        case CalType.TRLThru:
                        case CalType.FullTwoPortReceiverCompensation:
                        case CalType.OnePortReceiverCompensation:
                        case CalType.TotalIsolation:
                        case CalType.TransThroughIsolation:
                        case CalType.LinearMixer:
                            // Starts true and is cleared by any port whose complete bits lack a
                            // needed bit. The loop stops at the first port HelperFunctions reports
                            // as invalid, so ports listed after it in portList are not checked. An
                            // empty list leaves the result true.
                            isCompleteNeededMeasurement = true;
                            foreach (int i in portList)
                            {
                                if (!HelperFunctions.IsPortValid((PortNumberEnum)i))
                                    break;

                                if (!measurementCompleteBitField[i].AllOn(measurementNeededBitField[i].Mask))
                                    isCompleteNeededMeasurement = false;
                            }
                            break;

                        case CalType.LinearB:
                        case CalType.LinearC:
                        case CalType.LinearD:
                        case CalType.UncoupledAcquire:
                            // These types depend only on the transmission field.
                            if (transMeasurementCompleteBitField[0].AllOn(transMeasurementNeededBitField[0].Mask))
                            {
                                isCompleteNeededMeasurement = true;
                            }
                            break;

                        case CalType.FullTwoPortPlusOvr:
                        case CalType.TwoPortReceiverCompensation_TOSM_Thenm:
                        case CalType.TwoPortReceiverCompensation_TOSM_ThruOnly:
                        case CalType.CoupledFixtureVectorSubtraction:
                            // Counts valid ports in portList to choose between a four-port check
                            // (X, Y, Z and A plus transmission) and a two-port check (X and Y plus
                            // transmission). Example: three valid ports exceed two, so Z and A are
                            // checked as well.
                            int numOfValidPorts = 0;

                            foreach (int i in portList)
                            {
                                if (HelperFunctions.IsPortValid((PortNumberEnum)i))
                                {
                                    numOfValidPorts += 1;
                                }
                            }
                            if (numOfValidPorts > 2)
                            {
                                if (measurementCompleteBitField[portX].AllOn(measurementNeededBitField[portX].Mask)
                                    && measurementCompleteBitField[portY].AllOn(measurementNeededBitField[portY].Mask)
                                    && measurementCompleteBitField[portZ].AllOn(measurementNeededBitField[portZ].Mask)
                                    && measurementCompleteBitField[portA].AllOn(measurementNeededBitField[portA].Mask)
                                    && (transMeasurementCompleteBitField[0].AllOn(transMeasurementNeededBitField[0].Mask)))
                                {
                                    isCompleteNeededMeasurement = true;
                                }
                            }
                            else
                            {
                                if (measurementCompleteBitField[portX].AllOn(measurementNeededBitField[portX].Mask)
                                    && measurementCompleteBitField[portY].AllOn(measurementNeededBitField[portY].Mask)
                                    && (transMeasurementCompleteBitField[0].AllOn(transMeasurementNeededBitField[0].Mask)))
                                {
                                    isCompleteNeededMeasurement = true;
                                }
                            }
                            break;

                        case CalType.MixerComp:
                            // MixerComp always needs X, Y, Z and A plus the transmission bits,
                            // whatever the number of valid ports.
                            if (measurementCompleteBitField[portX].AllOn(measurementNeededBitField[portX].Mask)
                                    && measurementCompleteBitField[portY].AllOn(measurementNeededBitField[portY].Mask)
                                    && measurementCompleteBitField[portZ].AllOn(measurementNeededBitField[portZ].Mask)
                                    && measurementCompleteBitField[portA].AllOn(measurementNeededBitField[portA].Mask)
                                    && (transMeasurementCompleteBitField[0].AllOn(transMeasurementNeededBitField[0].Mask)))
                            {
                                isCompleteNeededMeasurement = true;
                            }
                            break;

                        case CalType.DiscreteMixerCal:
                            // DiscreteMixerCal needs X, Y and Z plus the transmission bits; port A
                            // is not checked.
                            if (measurementCompleteBitField[portX].AllOn(measurementNeededBitField[portX].Mask)
                                    && measurementCompleteBitField[portY].AllOn(measurementNeededBitField[portY].Mask)
                                    && measurementCompleteBitField[portZ].AllOn(measurementNeededBitField[portZ].Mask)
                                    && (transMeasurementCompleteBitField[0].AllOn(transMeasurementNeededBitField[0].Mask)))
                            {

                                isCompleteNeededMeasurement = true;
                            }
                            break;
                    }
                }

                return isCompleteNeededMeasurement;
            }
            catch (Exception ex)
            {
                // Returns whatever value was reached before the exception; in the per-port loop
                // above this can already be true.
                MtELWrapper.WriteErrorToEventLog("Error in RFCalibrator ValidateCompleteNeededMeasurement. ", ex);
                //otherwise proceed
                return isCompleteNeededMeasurement;
            }
        }
        /// <summary>
        /// Clears the completed-measurement table held by InternalActiveCal. The finally block
        /// always raises calMeasureTableEvent with CalMeasurementEventArgs(false), so listeners
        /// reset their view even if the clear failed. The bit fields used by
        /// ValidateCompleteNeededMeasurement are not touched here.
        /// </summary>
        private void ClearCalMeasurementComplete()
        {
            try
            {
                this.InternalActiveCal.ClearMeasurementCompletedTable();
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Problem in RFCalibrator.ClearCalMeasurementComplete ", ex);
            }
            finally
            {
                if (calMeasureTableEvent != null) calMeasureTableEvent.Invoke(this, new ThreeParamEventArgs<AC_MiddleTierPublic.CalMeasurementEventArgs>(new CalMeasurementEventArgs(false),
                                                            this.ActionClass.ChannelNumber, this.ActionClass.AppName));
            }
        }

        /// <summary>
        /// Resolves two reference device types to the type stored for an actual device:
        /// LRXDEVICE2MATCHED takes DEVICE1's type, and LRXDEVICE2NONCOUPLED takes DEVICE2's type.
        /// Any other type is returned unchanged. The lookup is not repeated, so if DEVICE1 itself
        /// holds a reference type, that type is returned as it is.
        /// </summary>
        private LRXDeviceType GetProperDeviceType(LRXDeviceType type)
        {
            LRXDeviceType retDeviceType = type;
            if (type == LRXDeviceType.LRXDEVICE2MATCHED)
            {
                retDeviceType = LRXParams.LRXDevice[LRXDevicesNum.DEVICE1].Type;
            }
            else if (type == LRXDeviceType.LRXDEVICE2NONCOUPLED)
            {
                retDeviceType = LRXParams.LRXDevice[LRXDevicesNum.DEVICE2].Type;
            }
            return retDeviceType;
        }

        /// <summary>
        /// Forwards the finished measurement of the given type for CurrentMeasuredPort to
        /// BaseCal.CalDataIn. One path goes through PassDeviceThreeIfNeededToCalModule, which may
        /// send an extra ConvRec measurement: a non-ValleNor.ENA model with an LRX cal, two bands,
        /// and a device three that is not LRXDEVICE2CASCADED. All other cases send just the one
        /// type.
        /// </summary>
        private void SendMeasurementData(CalMeasurementType type)
        {
            //if ENA Model
            if (SysCtrl.ValleNor == ValleNor.ENA)
            {
                BaseCal.CalDataIn(type, CurrentMeasuredPort);
            }
            else
            {
                if (this.isLRXCal())
                {
                    LRXDeviceType deviceThreeType = LRXParams.LRXDevice[LRXDevicesNum.DEVICE3].Type;

                    if ((LRXParams.NumBands == 2) && (deviceThreeType != LRXDeviceType.LRXDEVICE2CASCADED))
                    {
                        PassDeviceThreeIfNeededToCalModule(type);
                    }
                    else
                    {
                        BaseCal.CalDataIn(type, CurrentMeasuredPort);
                    }
                }
                else
                {
                    BaseCal.CalDataIn(type, CurrentMeasuredPort);
                }
            }
        }

        /// <summary>
        /// Sends type to BaseCal and, in two cases, follows it with a ConvRec measurement for the
        /// same port. Those cases are ConvLO1 when device three is LRXDEVICE2MATCHED, and ConvLO2
        /// when device three is LRXDEVICE2NONCOUPLED. The given type is always sent first, so the
        /// calibration module receives the LO value before the ConvRec value.
        /// </summary>
        private void PassDeviceThreeIfNeededToCalModule(CalMeasurementType type)
        {
            if (type == CalMeasurementType.ConvLO1)
            {
                if (LRXParams.LRXDevice[LRXDevicesNum.DEVICE3].Type ==
                    LRXDeviceType.LRXDEVICE2MATCHED)
                {
                    //pass Frequency Source Power value measurement
                    BaseCal.CalDataIn(type, CurrentMeasuredPort);
                    //pass Mixer Input Power value measurement.
                    BaseCal.CalDataIn(CalMeasurementType.ConvRec, CurrentMeasuredPort);
                }
                else
                {
                    BaseCal.CalDataIn(type, CurrentMeasuredPort);
                }
            }
            else if (type == CalMeasurementType.ConvLO2)
            {
                if (LRXParams.LRXDevice[LRXDevicesNum.DEVICE3].Type ==
                     LRXDeviceType.LRXDEVICE2NONCOUPLED)
                {
                    // Same pairing as the ConvLO1 case, keyed on LRXDEVICE2NONCOUPLED instead.
                    BaseCal.CalDataIn(type, CurrentMeasuredPort);
                    BaseCal.CalDataIn(CalMeasurementType.ConvRec, CurrentMeasuredPort);
                }
                else
                {
                    BaseCal.CalDataIn(type, CurrentMeasuredPort);
                }
            }
            else //pass other measurements when device3 is used as thru
            {
                BaseCal.CalDataIn(type, CurrentMeasuredPort);
            }
        }
        /// <summary>
        /// Works through the response flags that ResponseHelper derives from the TR calibrator. For
        /// each flag that is on, it calls CopyList on a base S-parameter buffer and its 515
        /// counterpart over the ProcessingParams range. The flags are checked independently, so
        /// several pairs can be processed in one call, and a bit field of zero skips everything.
        /// Exceptions are logged as info and rethrown to the caller.
        /// </summary>
        private void AssignPostProcessBuffSparam()
        {
            try
            {
                UInt16 responseTableBitField =
                    ResponseHelper.DetermineSParamNeededInTR(this.ChannelComponents.TrCalibrator);

                if (responseTableBitField != 0)
                {
                    ResponseTableBitField rTbitField = new ResponseTableBitField(responseTableBitField);

                    // Example: StartIndex 0 and StopIndex 200 give endIndex 201, so points 0 to
                    // 200 are covered.
                    Int32 startIndex = this.ProcessingParams.StartIndex;
                    //use +1 to use it as end index of the range
                    Int32 endIndex = this.ProcessingParams.StopIndex + 1;

                    // The S11 pair is fetched up front for the first flag; every later flag
                    // rebinds the two locals to its own pair.
                    List<FloatComplex> postProcessBuffer = ChannelComponents.SparamData[SparamTableEnum.S11].DataBuffer;
                    List<FloatComplex> postProcessBufferForUnity = ChannelComponents.SparamData[SparamTableEnum.S11515].DataBuffer;

                    // The flag-to-buffer mapping is fixed by this code: VAL_RESPONSE_S21 selects
                    // the S11 pair, VAL_RESPONSE_S21A the S21 pair, and so on down the list.
                    if (rTbitField.AllOn(ResponseTableBitField.VAL_RESPONSE_S21))
                    {
                        ActionHelper.CopyList<FloatComplex>(postProcessBufferForUnity, postProcessBuffer, startIndex, endIndex);
                    }

                    if (rTbitField.AllOn(ResponseTableBitField.VAL_RESPONSE_S21A))
                    {
                        postProcessBuffer = ChannelComponents.SparamData[SparamTableEnum.S21].DataBuffer;
                        postProcessBufferForUnity = ChannelComponents.SparamData[SparamTableEnum.S21515].DataBuffer;

                        ActionHelper.CopyList<FloatComplex>(postProcessBufferForUnity, postProcessBuffer, startIndex, endIndex);
                    }
                    if (rTbitField.AllOn(ResponseTableBitField.VAL_RESPONSE_ASAVB))
                    {
                        postProcessBuffer = ChannelComponents.SparamData[SparamTableEnum.S12].DataBuffer;
                        postProcessBufferForUnity = ChannelComponents.SparamData[SparamTableEnum.S12515].DataBuffer;
                        ActionHelper.CopyList<FloatComplex>(postProcessBufferForUnity, postProcessBuffer, startIndex, endIndex);
                    }
                    if (rTbitField.AllOn(ResponseTableBitField.VAL_RESPONSE_BSAVA))
                    {
                        postProcessBuffer = ChannelComponents.SparamData[SparamTableEnum.S22].DataBuffer;
                        postProcessBufferForUnity = ChannelComponents.SparamData[SparamTableEnum.S22515].DataBuffer;
                        ActionHelper.CopyList<FloatComplex>(postProcessBufferForUnity, postProcessBuffer, startIndex, endIndex);
                    }

                    if (rTbitField.AllOn(ResponseTableBitField.VAL_RESPONSE_S43ReceiveOnly))
                    {
                        postProcessBuffer = ChannelComponents.SparamData[SparamTableEnum.S33].DataBuffer;
                        postProcessBufferForUnity = ChannelComponents.SparamData[SparamTableEnum.S33515].DataBuffer;
                        ActionHelper.CopyList<FloatComplex>(postProcessBufferForUnity, postProcessBuffer, startIndex, endIndex);
                    }

                    if (rTbitField.AllOn(ResponseTableBitField.VAL_RESPONSE_S45))
                    {
                        postProcessBuffer = ChannelComponents.SparamData[SparamTableEnum.S431].DataBuffer;
                        postProcessBufferForUnity = ChannelComponents.SparamData[SparamTableEnum.S431515].DataBuffer;
                        ActionHelper.CopyList<FloatComplex>(postProcessBufferForUnity, postProcessBuffer, startIndex, endIndex);
                    }

                    // The remaining flags select the a, b and higher-port pairs (S11a, S11b, S21a,
                    // S21b, S12a, S12b, S22a, S22b, S13, S14) in the same way.
                    if (rTbitField.AllOn(ResponseTableBitField.VAL_RESPONSE_S13A))
                    {
                        postProcessBuffer = ChannelComponents.SparamData[SparamTableEnum.S11a].DataBuffer;
                        postProcessBufferForUnity = ChannelComponents.SparamData[SparamTableEnum.S11a515].DataBuffer;
                        ActionHelper.CopyList<FloatComplex>(postProcessBufferForUnity, postProcessBuffer, startIndex, endIndex);
                    }

                    if (rTbitField.AllOn(ResponseTableBitField.VAL_RESPONSE_S14A))
                    {
                        postProcessBuffer = ChannelComponents.SparamData[SparamTableEnum.S11b].DataBuffer;
                        postProcessBufferForUnity = ChannelComponents.SparamData[SparamTableEnum.S11b515].DataBuffer;
                        ActionHelper.CopyList<FloatComplex>(postProcessBufferForUnity, postProcessBuffer, startIndex, endIndex);
                    }

                    if (rTbitField.AllOn(ResponseTableBitField.VAL_RESPONSE_S31ASAVB))
                    {
                        postProcessBuffer = ChannelComponents.SparamData[SparamTableEnum.S21a].DataBuffer;
                        postProcessBufferForUnity = ChannelComponents.SparamData[SparamTableEnum.S21a515].DataBuffer;
                        ActionHelper.CopyList<FloatComplex>(postProcessBufferForUnity, postProcessBuffer, startIndex, endIndex);
                    }

                    if (rTbitField.AllOn(ResponseTableBitField.VAL_RESPONSE_S41ASAVB))
                    {
                        postProcessBuffer = ChannelComponents.SparamData[SparamTableEnum.S21b].DataBuffer;
                        postProcessBufferForUnity = ChannelComponents.SparamData[SparamTableEnum.S21b515].DataBuffer;
                        ActionHelper.CopyList<FloatComplex>(postProcessBufferForUnity, postProcessBuffer, startIndex, endIndex);
                    }

                    if (rTbitField.AllOn(ResponseTableBitField.VAL_RESPONSE_S13BSBVA))
                    {
                        postProcessBuffer = ChannelComponents.SparamData[SparamTableEnum.S12a].DataBuffer;
                        postProcessBufferForUnity = ChannelComponents.SparamData[SparamTableEnum.S12a515].DataBuffer;
                        ActionHelper.CopyList<FloatComplex>(postProcessBufferForUnity, postProcessBuffer, startIndex, endIndex);
                    }

                    if (rTbitField.AllOn(ResponseTableBitField.VAL_RESPONSE_S14BSBVA))
                    {
                        postProcessBuffer = ChannelComponents.SparamData[SparamTableEnum.S12b].DataBuffer;
                        postProcessBufferForUnity = ChannelComponents.SparamData[SparamTableEnum.S12b515].DataBuffer;
                        ActionHelper.CopyList<FloatComplex>(postProcessBufferForUnity, postProcessBuffer, startIndex, endIndex);
                    }

                    if (rTbitField.AllOn(ResponseTableBitField.VAL_RESPONSE_S32BSBVA))
                    {
                        postProcessBuffer = ChannelComponents.SparamData[SparamTableEnum.S22a].DataBuffer;
                        postProcessBufferForUnity = ChannelComponents.SparamData[SparamTableEnum.S22a515].DataBuffer;
                        ActionHelper.CopyList<FloatComplex>(postProcessBufferForUnity, postProcessBuffer, startIndex, endIndex);
                    }

                    if (rTbitField.AllOn(ResponseTableBitField.VAL_RESPONSE_S42BSBVA))
                    {
                        postProcessBuffer = ChannelComponents.SparamData[SparamTableEnum.S22b].DataBuffer;
                        postProcessBufferForUnity = ChannelComponents.SparamData[SparamTableEnum.S22b515].DataBuffer;
                        ActionHelper.CopyList<FloatComplex>(postProcessBufferForUnity, postProcessBuffer, startIndex, endIndex);
                    }

                    if (rTbitField.AllOn(ResponseTableBitField.VAL_RESPONSE_S13C))
                    {
                        postProcessBuffer = ChannelComponents.SparamData[SparamTableEnum.S13].DataBuffer;
                        postProcessBufferForUnity = ChannelComponents.SparamData[SparamTableEnum.S13515].DataBuffer;
                        ActionHelper.CopyList<FloatComplex>(postProcessBufferForUnity, postProcessBuffer, startIndex, endIndex);
                    }

                    if (rTbitField.AllOn(ResponseTableBitField.VAL_RESPONSE_S14CD))
                    {
                        postProcessBuffer = ChannelComponents.SparamData[SparamTableEnum.S14].DataBuffer;
                        postProcessBufferForUnity = ChannelComponents.SparamData[SparamTableEnum.S14515].DataBuffer;
                        ActionHelper.CopyList<FloatComplex>(postProcessBufferForUnity, postProcessBuffer, startIndex, endIndex);
                    }

                }
            }
            catch (Exception ex)
            {
                // Logged at info level rather than as an error before being rethrown.
                MtELWrapper.WriteInfoToEventLog("Exception in RFCalibrator.AssignPostProcessBuffSparam: ", ex);
                throw ex;
            }
        }

        /// <summary>
        /// This function assigns Raw data to InOutData for trace which is ON and Response Type is SParameter.
        /// </summary>
        private void AssignInOutBuffer()
        {
            try
            {
                // Read once so every access in the loop goes through the same collection
                // reference.
                ITraceCollection traceCollection = this.TraceCollection;
                //Parse through all traces
                for (int iTrace = 0; iTrace < traceCollection.NumberOfDisplayTrace; iTrace++)
                {
                    //if Trace is ON and Response is SParameter, Assign:InnOutData=SParameter.CorrectedData 
                    if (traceCollection[iTrace].IsDisplay)
                    {
                        //lock the Response object, so that no one can modify the Response, before InOut data till
                        //assigned
                        lock (traceCollection[iTrace].Response)
                        {
                            // Only S-parameter responses are handled; displayed traces with other
                            // response types are left untouched.
                            if (traceCollection[iTrace].Response is SParameter)
                            {
                                // The Response lock is held while the InOutData lock is taken, so
                                // other code that locks both objects should take them in this same
                                // order.
                                SParameter sParam = (SParameter)traceCollection[iTrace].Response;

                                //lock the InOutData, it should not be editable/readable while updating the process
                                lock (traceCollection[iTrace].InOutData)
                                {
                                    // Ensures index StopIndex exists: StopIndex 200 needs at least
                                    // 201 entries. A shorter buffer is logged and skipped for this
                                    // trace only.
                                    if (traceCollection[iTrace].InOutData.Count > this.ProcessingParams.StopIndex)
                                    {
                                        // The range includes StopIndex; entries outside StartIndex
                                        // to StopIndex keep their previous values.
                                        for (int j = this.ProcessingParams.StartIndex; j <= this.ProcessingParams.StopIndex; ++j)
                                        {
                                            //InOutData is assigned with Raw data though we want Sparameter in postprocessing 
                                            traceCollection[iTrace].InOutData[j] = ((SParameter)traceCollection[iTrace].Response).CorrectedDataInterface.DataBuffer[j];
                                            //assign the Raw data received to the PostProcessedData buffer so that we end up in atleast getting raw data,
                                            //should be in case no postprocessing is done.
                                            sParam.PostProcessDataInterface.DataBuffer[j] = sParam.CorrectedDataInterface.DataBuffer[j];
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
                    // This call is inside the trace loop but outside the display check. It runs
                    // once per trace index, displayed or not, and not at all when
                    // NumberOfDisplayTrace is zero; repeated runs redo the same assignments.
                    AssignAllPostProcessSparamBufferIfNeeded();
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteInfoToEventLog("Exception in RFCalibrator.AssignInOutBuffer: ", ex);
                throw ex;
            }
        }

        /// <summary>
        /// For a time sweep only, sets the DataBuffer of each S-parameter entry from S11515 through
        /// S22515 to that of the entry four positions earlier in SparamTableEnum, relying on that
        /// enum's ordering. Other sweep types leave the buffers as they are.
        /// </summary>
        private void AssignAllPostProcessSparamBufferIfNeeded()
        {
            if (this.ChannelComponents.ApplicationConfiguration.ActiveSweepType == SweepTypeEnum.Time)
            {
                for (int i = (int)SparamTableEnum.S11515; i <= (int)SparamTableEnum.S22515; i++)
                {
                    this.ChannelComponents.SparamData[(SparamTableEnum)i].DataBuffer = this.ChannelComponents.SparamData[(SparamTableEnum)(i - 4)].DataBuffer;
                }
            }
        }

        /// <summary>
        /// Reset the cal method to Prev to accomodate users for resuming a cal by selecting No Cal method and continue a
        /// cal.
        /// </summary>
        public void SetCalMethodToPrev()
        {
            // A previous Mechanical method is restored only for FullTwoPortPlusOvr; for any other
            // CalType it becomes Disabled. That downgrade is written back to PrevCalMethod as well
            // as to CalMethod. Other previous methods are restored unchanged.
            if ((PrevCalMethod == CalMethod.Mechanical) && (CalType != CalType.FullTwoPortPlusOvr))
            {
                PrevCalMethod = CalMethod.Disabled;
            }

            this.CalMethod = PrevCalMethod;
        }

        /// <summary>
        /// Returns the point count the calibration should expect for the channel's sweep type.
        /// Frequency, log frequency and time sweeps use the frequency sweep's point count, or 1
        /// when CW mode is on. Segment sweeps use the display point total of the frequency-based or
        /// index-based segment table, and power sweeps use the power sweep's point count. Any other
        /// sweep type returns the starting value 1.
        /// </summary>
        internal int GetAppropriateNumPoints()
        {
            int numPoints = 1;
            switch (ChannelSweepType)
            {
                case SweepTypeEnum.Freq:
                case SweepTypeEnum.LogFrequencySweep:
                case SweepTypeEnum.Time:
                    if (ChannelComponents.LinearFrequencySweep.CwMode.IsCwOn == true)
                    {
                        //Full cal is allowed for CW mode.
                        //Hence numPoints is set to 1.
                        numPoints = 1;
                    }
                    else
                    {
                        numPoints = this.ChannelComponents.FrequencySweep.NumPoints;
                    }
                    break;
                case SweepTypeEnum.Segment:
                    numPoints = this.ChannelComponents.LinearSegmentedSweep.FreqBased.TotalDisplayPoints;
                    break;
                case SweepTypeEnum.SegmentIndex:
                    numPoints = this.ChannelComponents.LinearSegmentedSweep.IndexBased.TotalDisplayPoints;
                    break;
                case SweepTypeEnum.Power:
                    numPoints = this.ChannelComponents.LinearPowerSweep.NumPoints;
                    break;
            }
            return numPoints;
        }

        /// <summary>
        /// The receiver cal step of a mixer (conversion) cal has finished: the current measurement
        /// is recorded as done for its port and the measurement state is left, as at the end of
        /// any other cal measurement.
        /// </summary>
        internal void InformMixerRcvrCalComplete()
        {
            // Reports CurrentMeasurement on CurrentMeasuredPort as done through the same path as
            // other measurements, so the bits, the completeness check and calMeasureTableEvent all
            // run.
            this.InformCalMeasurementComplete(this.CurrentMeasurement, this.CurrentMeasuredPort, true);
            // The measurement state is cleared only after that report has run, including when the
            // report logged an error.
            this.InRFCalMeasurementState = false;
        }
    }
}
