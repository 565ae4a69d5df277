/*
 * Moves a deserialized RFCalibrator's state into this instance. AssignSerializationObject takes
 * over the clone's channel components, traces, action class and measurement bit fields. It first
 * assigns the common RF parameters from the clone, then points each calibration sub-object and
 * subset collection at commonRFCalAcces; which ones depends on the ValleNor mode.
 * AssignSerializationParam copies the status flags. When recallAll is set, it keeps applyCal only
 * if the saved cal's frequency span fits within the channel's allowed range.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using AC_MiddleTier.Impl.PostProcessing.Calibration;

namespace AC_MiddleTier.Impl.PostProcessing
{
    internal partial class RFCalibrator
    {
        internal void AssignSerializationObject (RFCalibrator clone)
        {
            try
            {
                /// There are three posibilities here for when the RFCalibrator is deserializeD.
                /// 1 - When the application is restarted.
                /// 2 - When recalling saveset.
                /// 3 - When doing an "undo" in the edit menu.
                /// 
                channelComponents = clone.channelComponents;
                NextProcessingBlock = clone.NextProcessingBlock;
                this.ChannelComponents.PostProcessingParam = clone.ProcessingParams;
                this.TraceCollection = clone.TraceCollection;
                calActionNeeded = clone.calActionNeeded;
                this.ActionClass = clone.ActionClass;

                // The common parameters are assigned first. The sub-calibrations below are then
                // pointed at commonRFCalAcces.
                this.CommonRFAccess.AssignSerializationObject(clone.CommonRFAccess);

                solxCal.CommonRFStructures = commonRFCalAcces;
                solxCal.PortConnectors.AssignCommonStruct(commonRFCalAcces);

                acCal.CommonRFStructures = commonRFCalAcces;
                this.existingCal.AssignSerializationObject(clone.CommonRFAccess);

                // SSLT and SSST cals are created when absent, sized from the SOLX cal's connector
                // count.
                if (ssltCal == null)
                {
                    ssltCal = new RFCalSSLT(solxCal.PortConnectors.Count, commonRFCalAcces);
                }

                if (ssstCal == null)
                {
                    ssstCal = new RFCalSSST(solxCal.PortConnectors.Count, commonRFCalAcces);
                }

                // Need to do this for backward compability
                ssltCal.CommonRFStructures = commonRFCalAcces;
                ssltCal.PortConnectors.AssignCommonStruct(commonRFCalAcces);

                ssstCal.CommonRFStructures = commonRFCalAcces;
                ((Calibration.SSSTCalPortCollection)ssstCal.PortConnectors).AssignCommonStruct(commonRFCalAcces);

                //if Cal is calmegnals, then it is one of those lrx cal.
                //So we have to fix the parent structure.
                try
                {
                    // Legacy re-parents the LRX subsets and devices. OSL re-parents the SSLT/SSST,
                    // LRX, adapter removal, merge, extraction and flex cals. Failures inside this
                    // block are swallowed.
                    if (SysCtrl.ValleNor == MTEnum.ValleNor.Legacy)
                    {
                        if (commonRFCalAcces != null)
                        {
                            if (lrxCal != null)
                            {
                                lrxCal.CommonRFStructures = commonRFCalAcces;
                                foreach (Impl.PostProcessing.Calibration.LRXSubSet subSetCollection in lrxCal.LRXSubSetCollections)
                                {
                                    subSetCollection.SetParent(lrxCal.CommonRFStructures);
                                    subSetCollection.LRXDevice.SetParent(lrxCal.CommonRFStructures);
                                }
                            }
                            if (manualAdapterRemoval != null)
                            {
                                ((ManualAdapterRemoval)manualAdapterRemoval).CommonRFStructures = commonRFCalAcces;
                            }
                        }
                    }
                    else if (SysCtrl.ValleNor == MTEnum.ValleNor.OSL)
                    {
                        try
                        {
                            ssltCal.CommonRFStructures = commonRFCalAcces;
                            ssltCal.PortConnectors.AssignCommonStruct(commonRFCalAcces);

                            ssstCal.CommonRFStructures = commonRFCalAcces;
                            ((Calibration.SSSTCalPortCollection)ssstCal.PortConnectors).AssignCommonStruct(commonRFCalAcces);
                        }
                        catch (Exception) { }
                        lrxCal.CommonRFStructures = commonRFCalAcces;
                        ((ManualAdapterRemoval)manualAdapterRemoval).CommonRFStructures = commonRFCalAcces;
                        
						try
						{
							((CalMerge)calMerge).CommonRFStructures = commonRFCalAcces;
							((NetworkExtraction)ntwkExtraction).CommonRFStructures = commonRFCalAcces;
						}
						catch (System.Exception)
						{
						}

                        ((FlexCal)flexCal).CommonRFStructures = commonRFCalAcces;
                    }
                }
                catch (Exception)
                {
                }

                try
                {
                    // The measurement bit fields come from the clone, and the subset collections
                    // and thru models are re-parented. Any exception in this block is swallowed,
                    // so later steps in it may be skipped.
                    this.measurementNeededBitField = clone.measurementNeededBitField;
                    this.measurementCompleteBitField = clone.measurementCompleteBitField;
                    this.transMeasurementNeededBitField = clone.transMeasurementNeededBitField;
                    this.transMeasurementCompleteBitField = clone.transMeasurementCompleteBitField;
                    ((TFRCalSubSetCollection)TFRCalSubSet).Parent = commonRFCalAcces;
                    ((TwoPortCalSubsetCollection)TwoPortCalSubSet).Parent = commonRFCalAcces;
                    foreach (KeyValuePair<MTEnum.TransmissionPort, AC_MiddleTierPublic.PostProcessing.Calibration.IThruRecipModel> thruRecip in TransmissionPorts)
                    {
                        ((ThruRecipModel)thruRecip.Value).SetParent(commonRFCalAcces);
                    }
                    ((LoadTypeSubSetCollection)this.LoadTypeCollection).Parent = commonRFCalAcces;
                    ((RFCalAC)this.ACParams).MaxPorts = ((RFCalAC)clone.ACParams).MaxPorts;
                }
                catch (Exception) { }
                
            }
            catch (Exception ex)
            {
                // Failures outside the inner blocks are logged and rethrown.
                MtELWrapper.WriteErrorToEventLog("Exception caught in AssignSerializationObject of RFCalibrator.", ex);
                throw ex;
            }

        }

        internal void AssignSerializationParam(RFCalibrator clone, bool recallAll)
        {
            try
            {
                calExist = clone.calExist;

                // A partial recall marks no cal as existing, so the cal does not become active,
                // and does not copy calComplete.
                if (!recallAll)
                {
                    calExist = false;
                    displayCalStatus = clone.displayCalStatus;
                    interpolation = clone.interpolation;
                }
                else 
                {
                    calComplete = clone.calComplete;
                    displayCalStatus = clone.displayCalStatus;
                    interpolation = clone.interpolation;
                    // applyCal is changed only when both applyCal and calExist are set on the
                    // clone. Then it stays true only if the cal's start and stop both lie within
                    // the channel's allowed range. For example, a 10 MHz–20 GHz cal on a channel
                    // limited to 10 MHz–8 GHz has stop > max, so applyCal becomes false.
                    if (clone.applyCal)
                    {
                        bool applyCal2 = clone.applyCal;
                        if (clone.calExist)
                        {
                            if (clone.ExistingCal.StartFrequency < this.WorkingChan.MinFreqAllow)
                            {
                                applyCal2 = false;
                            }
                            else if (clone.ExistingCal.StopFrequency > this.WorkingChan.MaxFreqAllow)
                            {
                                applyCal2 = false;
                            }
                            else if (clone.ExistingCal.StopFrequency < this.WorkingChan.MinFreqAllow)
                            {
                                applyCal2 = false;
                            }
                            else if (clone.ExistingCal.StartFrequency > this.WorkingChan.MaxFreqAllow)
                            {
                                applyCal2 = false;
                            }
                            this.applyCal = applyCal2;
                        }
                    }
                }

                // Connectors are refreshed in both modes. Errors here are logged and not rethrown.
                this.InternalActiveCal.UpdateConnectors();
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in AssignSerializationParam of RFCalibrator.", ex);
            }
        }
    }
}
