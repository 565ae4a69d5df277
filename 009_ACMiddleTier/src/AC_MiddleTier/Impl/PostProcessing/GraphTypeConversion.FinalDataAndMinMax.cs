/*
 * Reads and writes a trace's post-processed upper and lower data buffers according to the selected
 * graph type. GetMrkrValue and GetMinMaxIndex both read from FinalData, or from MemoryData when
 * the parent trace is in memory view, and route each graph type to the upper or the lower list.
 * FindMinMaxIndex does the index scan for GetMinMaxIndex. SetFinalData copies freshly computed
 * lists into FinalData while holding a lock on that object, resets the displayed range and fires
 * the data-ready event. CheckIfNaNOrInfinity patches non-finite points with the previous value,
 * and DisplayDataErrorWarning decides whether the caller should warn the client.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using AC_MiddleTier.Impl.ActionClass;

namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// A class to convert the data as per the graphtype selected
    /// </summary>
    internal partial class GraphTypeConversion:PostProcessingControlBase
    {
        #region Functions

        /// <summary>
        /// This function gets the marker's value from the currently selected graph type
        /// </summary>
        public void GetMrkrValue(ref float index,ref float upperValue,ref float lowerValue)
        {
            // Any exception is logged and swallowed, so the ref outputs may keep their incoming
            // values or be only partly written.
            try
            {
                // Returns with all three ref values unchanged while the system initializes or
                // before data points are ready.
                if (SysCtrl.InitializationPhase || !DataPointReady())
                    return;

                // Locks the same object that SetFinalData locks, so a marker read never sees a
                // half-written buffer; the lock is on FinalData even when MemoryData is the buffer
                // read.
                lock (FinalData)
                {
                    bool isMemoryData = false;
                    // index is a float position that is clamped to 0..DisplayDatapoints-1 and
                    // written back to the caller through ref, then truncated with (int) for list
                    // access. Example: with 801 display points, index 900.4 becomes 800, and 12.7
                    // reads element 12.
                    if ((int)index >= ActionClass.DisplayDatapoints)
                    {
                        index = ActionClass.DisplayDatapoints - 1;
                    }
                    if ((int)index < 0)
                    {
                        index = 0;
                    }
                    IFinalData finalData = FinalData;
                    // In memory view the marker reads the stored memory trace instead of live
                    // data, and the helper conversions are told so through isMemoryData.
                    if (ParentTrace.ViewTraceMode == MTEnum.ViewTraceEnum.Memory)
                    {
                        finalData = MemoryData;
                        isMemoryData = true;
                    }
                    // Points at or beyond the chosen buffer's own NumPoints leave the outputs
                    // untouched.
                    if (index < finalData.NumPoints)
                    {
                        // Graph types not listed here, Phase among them, leave both outputs
                        // unchanged.
                        switch (GraphType)
                        {
                            case MTEnum.GraphTypeEnum.LogMag:
                            case MTEnum.GraphTypeEnum.SWR:
                            case MTEnum.GraphTypeEnum.Q:
                            case MTEnum.GraphTypeEnum.InvQ:
                            case MTEnum.GraphTypeEnum.LinGroup:
                            case MTEnum.GraphTypeEnum.NegGroupDelay:
                            case MTEnum.GraphTypeEnum.Kelvin:
                            case MTEnum.GraphTypeEnum.Fahrenheit:
                            case MTEnum.GraphTypeEnum.Celsius:
                            case MTEnum.GraphTypeEnum.GroupDelay:
                                // These formats take the upper value from RealValues and the lower
                                // value from ImagValue at the same truncated index.
                                upperValue = finalData.RealValues[(int)index];
                                lowerValue = finalData.ImagValue[(int)index];
                                break;

                            case MTEnum.GraphTypeEnum.LinearMag:
                            case MTEnum.GraphTypeEnum.UnWrapPhase:
                            case MTEnum.GraphTypeEnum.Normalized_UnWrap_Phase:
                            case MTEnum.GraphTypeEnum.LogLin:
                            case MTEnum.GraphTypeEnum.Real_Only:
                            case MTEnum.GraphTypeEnum.Imag_Only:
                                // These formats set only lowerValue; upperValue keeps whatever the
                                // caller passed in.
                                lowerValue = finalData.ImagValue[(int)index];
                                break;

                            case MTEnum.GraphTypeEnum.Smith:  //Smith
                            case MTEnum.GraphTypeEnum.LinearPhase_LogLog:
                            case MTEnum.GraphTypeEnum.Normalized_LinearPhase_LogLog:
                            case MTEnum.GraphTypeEnum.Real:   //Real subset of Real & Imag
                            case MTEnum.GraphTypeEnum.Normalized_Normalized_Smith_Imp:
                            case MTEnum.GraphTypeEnum.Normalized_Smith_Imp:
                                upperValue = finalData.RealValues[(int)index];
                                lowerValue = finalData.ImagValue[(int)index];
                                break;

                            case MTEnum.GraphTypeEnum.LinearPolar:
                            case MTEnum.GraphTypeEnum.LinMagAndPhase:
                            case MTEnum.GraphTypeEnum.SmithImpedanceLinPhase:
                            case MTEnum.GraphTypeEnum.SmithAdmittanceLinPhase:
                                // Dual formats are converted by helpers that take the index, the
                                // chosen buffer and the memory flag, one helper for each output.
                                upperValue = GetLinMagValue(index, finalData, isMemoryData);
                                lowerValue = GetPhaseValue(index, finalData, isMemoryData);
                                break;

                            case MTEnum.GraphTypeEnum.LogMag_and_Phase:
                            case MTEnum.GraphTypeEnum.Normalized_LogMag_and_Phase:
                            case MTEnum.GraphTypeEnum.SWR_and_Phase:
                            case MTEnum.GraphTypeEnum.Normalized_SWR_and_Phase:
                            case MTEnum.GraphTypeEnum.LogPolar:
                            case MTEnum.GraphTypeEnum.SmithImpedanceLogPhase:
                            case MTEnum.GraphTypeEnum.SmithAdmittanceLogPhase:
                                upperValue = GetLogMagValue(index, finalData, isMemoryData);
                                lowerValue = GetPhaseValue(index, finalData, isMemoryData);
                                break;

                            case MTEnum.GraphTypeEnum.Polar:
                            case MTEnum.GraphTypeEnum.Normalized_Polar:
                            case MTEnum.GraphTypeEnum.Normalized_Smith_Admit:
                            case MTEnum.GraphTypeEnum.Real_and_Imag:
                            case MTEnum.GraphTypeEnum.LinearPolarRealImag:
                            case MTEnum.GraphTypeEnum.LogPolarRealImag:
                            case MTEnum.GraphTypeEnum.SmithImpedanceRealImag:
                            case MTEnum.GraphTypeEnum.SmithAdmittanceRealImag:
                                upperValue = GetRealValue(index, finalData, isMemoryData);
                                lowerValue = GetImagValue(index, finalData, isMemoryData);
                                break;

                            case MTEnum.GraphTypeEnum.Smith_Imp:
                            case MTEnum.GraphTypeEnum.SmithImpedance:
                                // Smith impedance and admittance markers are filled in by their
                                // helpers through the ref outputs rather than by return values.
                                GetSmithImpedanceMrkr(index, ref upperValue, ref lowerValue, finalData, isMemoryData);
                                break;

                            case MTEnum.GraphTypeEnum.Smith_Admit:
                            case MTEnum.GraphTypeEnum.SmithAdmittance:
                                GetSmithAdmittanceMrkr(index, ref upperValue, ref lowerValue, finalData, isMemoryData);
                                break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetMrkrValue of GraphtypeConversion.cs",e);
            }
        }
        
        /// <summary>
        /// Finds the indexes of the largest and smallest points between start and stop inclusive in
        /// the buffer matching the graph type; types not listed in the switch leave maxIndex and
        /// minIndex unchanged. Unlike GetMrkrValue it takes no lock and does not clamp start or
        /// stop.
        /// </summary>
        internal void GetMinMaxIndex(ref int maxIndex,ref int minIndex,int start,int stop)
        {
            try
            {
                IFinalData finalData = FinalData;
                if (ParentTrace.ViewTraceMode == MTEnum.ViewTraceEnum.Memory)
                {
                    finalData = MemoryData;
                }
                // Both lists are fetched through the indexer, though each case scans only one of
                // them.
                List<float> upper = finalData[MTEnum.FinalDataEnum.UpperFinalData];
                List<float> lower = finalData[MTEnum.FinalDataEnum.LowerFinalData];
                switch (GraphType)
                {
                    case MTEnum.GraphTypeEnum.LogMag:
                    case MTEnum.GraphTypeEnum.Phase:
                    case MTEnum.GraphTypeEnum.SWR:
                    case MTEnum.GraphTypeEnum.Q:
                    case MTEnum.GraphTypeEnum.InvQ:
                    case MTEnum.GraphTypeEnum.LinGroup:
                    case MTEnum.GraphTypeEnum.NegGroupDelay:
                    case MTEnum.GraphTypeEnum.Kelvin:
                    case MTEnum.GraphTypeEnum.Fahrenheit:
                    case MTEnum.GraphTypeEnum.Celsius:
                    case MTEnum.GraphTypeEnum.GroupDelay:
                        FindMinMaxIndex(upper, ref maxIndex, ref minIndex, start, stop);
                        break;

                    case MTEnum.GraphTypeEnum.LinearMag:
                    case MTEnum.GraphTypeEnum.UnWrapPhase:
                    case MTEnum.GraphTypeEnum.Normalized_UnWrap_Phase:
                    case MTEnum.GraphTypeEnum.LogLin:
                    case MTEnum.GraphTypeEnum.Real_Only:
                    case MTEnum.GraphTypeEnum.Imag_Only:
                        // These types keep their values in the lower list, matching GetMrkrValue,
                        // which sets only lowerValue for them.
                        FindMinMaxIndex(lower, ref maxIndex, ref minIndex, start, stop);
                        break;

                    case MTEnum.GraphTypeEnum.Smith:  //Smith
                    case MTEnum.GraphTypeEnum.LinearPhase_LogLog:
                    case MTEnum.GraphTypeEnum.Normalized_LinearPhase_LogLog:
                    case MTEnum.GraphTypeEnum.Real:   //Real subset of Real & Imag
                    case MTEnum.GraphTypeEnum.Normalized_Normalized_Smith_Imp:
                    case MTEnum.GraphTypeEnum.Normalized_Smith_Imp:
                        FindMinMaxIndex(upper, ref maxIndex, ref minIndex, start, stop);
                        break;

                    case MTEnum.GraphTypeEnum.LogMag_and_Phase:
                    case MTEnum.GraphTypeEnum.Normalized_LogMag_and_Phase:
                        FindMinMaxIndex(upper, ref maxIndex, ref minIndex, start, stop);
                        break;

                    case MTEnum.GraphTypeEnum.SWR_and_Phase:
                    case MTEnum.GraphTypeEnum.Normalized_SWR_and_Phase:
                        FindMinMaxIndex(upper, ref maxIndex, ref minIndex, start, stop);
                        break;

                    case MTEnum.GraphTypeEnum.Polar:
                    case MTEnum.GraphTypeEnum.Normalized_Polar:
                    case MTEnum.GraphTypeEnum.Normalized_Smith_Admit:
                    case MTEnum.GraphTypeEnum.Real_and_Imag:
                        FindMinMaxIndex(upper, ref maxIndex, ref minIndex, start, stop);
                        break;

                    case MTEnum.GraphTypeEnum.Smith_Imp:
                        FindMinMaxIndex(upper, ref maxIndex, ref minIndex, start, stop);
                        break;

                    case MTEnum.GraphTypeEnum.Smith_Admit:
                        FindMinMaxIndex(upper, ref maxIndex, ref minIndex, start, stop);
                        break;
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetMinMaxIndex of GraphtypeConversion.cs",e);
            }
        }

        /// <summary>
        /// Seeds both extremes with data[start], then scans start..stop inclusive. Comparisons are
        /// strict, so ties keep the earliest index. Example: data 3, 5, 1, 5 with start 0 and stop
        /// 3 gives max 1 and min 2.
        /// </summary>
        private void FindMinMaxIndex(List<float> data, ref int max, ref int min, int start, int stop)
        {
            try
            {
                double maxVal = data[start];
                double minVal = data[start];
                max = min = start;
                // A stop past the end of the list throws inside the loop; the catch logs it,
                // leaving max and min at the best indexes found so far.
                for (int i = start; i <= stop; i++)
                {
                    // else-if is enough: the running maximum is never below the running minimum,
                    // so a value above the maximum cannot also be below the minimum.
                    if (data[i] > maxVal)
                    {
                        maxVal = data[i];
                        max = i;
                    }
                    else if (data[i] < minVal)
                    {
                        minVal = data[i];
                        min = i;
                    }
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in FindMinMax of GraphtypeConversion.cs", e);
            }
        }
        #endregion

        #region Set Function For Graphtype Conversion

        /// <summary>
        /// Overwrites the first numPoints entries of both destination lists in place; assigning
        /// through the List indexer does not grow a list, so each destination must already hold at
        /// least numPoints entries.
        /// </summary>
        private void AssignBothFinalData(List<float> upper, List<float> lower, int numPoints, IFinalData dataBuff)
        {
            for (int i = 0; i < numPoints; i++)
            {
                dataBuff[MTEnum.FinalDataEnum.UpperFinalData][i] = upper[i];
                dataBuff[MTEnum.FinalDataEnum.LowerFinalData][i] = lower[i];
            }
        }

        /// <summary>
        /// Same in-place copy as AssignBothFinalData, for the upper list only.
        /// </summary>
        private void AssignUpperFinalData(List<float> upper, int numPoints, IFinalData dataBuff)
        {
            for (int i = 0; i < numPoints; i++)
            {
                dataBuff[MTEnum.FinalDataEnum.UpperFinalData][i] = upper[i];
            }
        }

        /// <summary>
        /// Same in-place copy as AssignBothFinalData, for the lower list only.
        /// </summary>
        private void AssignLowerFinalData(List<float> lower, int numPoints, IFinalData dataBuff)
        {
            for (int i = 0; i < numPoints; i++)
            {
                dataBuff[MTEnum.FinalDataEnum.LowerFinalData][i] = lower[i];
            }
        }

        /// <summary>
        /// usageType decides which lists are written: Both writes upper and lower, ImagOnly only
        /// lower, RealOnly only upper; any list not written keeps its old contents.
        /// </summary>
        internal void SetFinalData(List<float> upper, List<float> lower, int numPoints, MTEnum.DataUsage usageType)
        {
            lock (FinalData)
            {
                IFinalData dataBuff = this.FinalData;
                List<float> oneDimenData = null;
                switch (usageType)
                {
                    case MTEnum.DataUsage.Both:
                        AssignBothFinalData(upper, lower, numPoints, dataBuff);
                        // oneDimenData is the list handed to data-ready listeners: RealValues for
                        // Both and RealOnly, ImagValue for ImagOnly.
                        oneDimenData = dataBuff.RealValues;
                        break;
                    case MTEnum.DataUsage.ImagOnly:
                        AssignLowerFinalData(lower, numPoints, dataBuff);
                        oneDimenData = dataBuff.ImagValue;
                        break;
                    case MTEnum.DataUsage.RealOnly:
                        AssignUpperFinalData(upper, numPoints, dataBuff);
                        oneDimenData = dataBuff.RealValues;
                        break;
                }
                // The announced range comes from processingParams.DisplayNumPoints, not from
                // numPoints; with 201 display points StopIndex becomes 200.
                dataBuff.StartIndex = 0;
                dataBuff.StopIndex = processingParams.DisplayNumPoints - 1;
                (FinalData as FinalData).FireDataReadyEvent(oneDimenData, 0, dataBuff.StopIndex);
            }
        }

        #endregion

        /// <summary>
        /// Warnings stay on only in a live measurement; the checks run in order and the first match
        /// turns them off: simulation mode, the RegeneratePCFromZero action flag, a trace whose
        /// driving port is not the sweeping port, a channel on Hold, or a recall in progress.
        /// </summary>
        private bool DisplayDataErrorWarning()
        {
            bool displayWarning = true;
            if (SysCtrl.IsSimulationMode)
            {
                displayWarning = false;
            }
            else if (ActionClass.LocalAction.AnyOn(ActionBitField.Flag.RegeneratePCFromZero))
            {
                displayWarning = false;
            }
            else if (((IResponseSetting)ParentTrace.Response).DrivingPort != SysCtrl.SweepingPort)
            {
                displayWarning = false;
            }
            else if (SysCtrl.ChannelCollection[ChanNum].ChannelState == MTEnum.ChannelStateEnum.Hold)
            {
                displayWarning = false;
            }
            else if (((SystemControl)SysCtrl).InRecallState)
            {
                displayWarning = false;
            }
            return displayWarning;
        }

        /// <summary>
        /// Checks one point: a NaN or infinite value is replaced with the previous point, or with 0
        /// at index 0, and true is returned, while a finite value returns false untouched. Example:
        /// 1.5, NaN, 2.0 checked at index 1 becomes 1.5, 1.5, 2.0. When callers walk indexes
        /// upward, each point in a run of bad points takes the last finite value before it.
        /// </summary>
        internal bool CheckIfNaNOrInfinity(ref List<float> data, int index, DataType type, bool displayWarning)
        {
            bool bRetVal = false;
            float prev = 0.0f;
            if (index != 0)
                prev = data[index-1];

            float cur = data[index];
            if (Single.IsInfinity(cur) || Single.IsNaN(cur))
            {
                if (displayWarning)
                {
                    // The message is sent once for every bad point while displayWarning is true,
                    // and it starts with the DataType name, for example GateData.
                    ChannelComponents.InformClientOfDisplayMessage(type.ToString() + " Calculation Error Occured, Check Parameters.",
                           MTEnum.DisplayInfoType.WarningInformation);
                }
                data[index] = prev;
                bRetVal = true;
            }
            return bRetVal;
        }

        /// <summary>
        /// Names the data source in the calculation warning text through ToString.
        /// </summary>
        internal enum DataType
        {
            Data,
            MemoryData,
            GateData
        }
    }
}
