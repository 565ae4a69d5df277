/*
 * Manages how many points a trace holds, and copies trace data into memory locations for later
 * display and trace math. Setting NumPoints resizes the final, gate and in-out buffers, updates
 * the memory configuration, then tells the smoothing, group delay and differential AM-PM blocks.
 * Storing picks a memory location and hides clashing memories in other traces. It then points the
 * active memory buffers at that location, copies the data under nested locks and queues a
 * post-processing pass. ViewTraceMode checks memory or file availability before switching buffers.
 * The MemoryTraceAvailable setter can push ViewTraceMode back to Normal. The shared state is
 * MemoryConfiguration's current location together with the RegenerateMemoryTrace and
 * MemoryFormattedRecalled flags, which the store and recall paths set and clear.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Runtime.Serialization;

using AC_MiddleTierPublic;
using VNAException = AC_MiddleTierPublic.VNAException;

namespace AC_MiddleTier.Impl
{
    partial class Trace : AC_MiddleTierPublic.ITrace, System.Runtime.Serialization.ISerializable, IIParentTrace, IDisposable
    {
        #region Configure

        /// <summary>
        /// Sizes each final-data buffer and the first gate buffer to displayPoints, not points,
        /// then passes both counts on to ConfigureInOutBuffSize. Locking FinalData and GateData
        /// keeps other code that locks the same objects from reading them while they are resized.
        /// </summary>
        private void ConfigureDataBuffSize(int points, int displayPoints)
        {
            lock (FinalData)
            {
                // The loop walks the enum by incrementing it, so it covers every member whose
                // integer value lies between these two bounds. Reordering the enum changes which
                // buffers get sized.
                for (MTEnum.TraceBuffEnum bufName = MTEnum.TraceBuffEnum.InOut_After_Tasks;
                     bufName <= MTEnum.TraceBuffEnum.Final_After_Response_Conversion;
                     ++bufName)
                {
                    // Assigns only when the count differs, so a buffer that is already the right
                    // size is left untouched.
                    if (FinalDataBuffers[(int)bufName].NumPoints != displayPoints)
                        FinalDataBuffers[(int)bufName].NumPoints = displayPoints;
                }                
            }
            lock (GateData)
            {
                // The value-list count is also checked, so a buffer whose stored NumPoints matches
                // but whose RealValues list has a different length is still reassigned.
                if (GateDataBuffers[0].NumPoints != displayPoints || GateDataBuffers[0].RealValues.Count != displayPoints)
                {
                    GateDataBuffers[0].NumPoints = displayPoints;
                }
            }
            // In-out buffers receive both counts, unlike the final and gate buffers above, which
            // only use the display count.
            ConfigureInOutBuffSize(points, displayPoints);
        }

        #endregion

        /// <summary>
        /// The display count is stored first because ConfigureDataBuffSizeDueToNumPointsChanged
        /// reads displayNumPoints when sizing. With the order reversed, the final buffers would be
        /// sized with the old display count.
        /// </summary>
        internal void SetNumPointsWithDisplayPoints(int val)
        {
            displayNumPoints = val;
            NumPoints = val;
        }
        public int NumPoints
        {
            get
            {
                return numPoints;
            }
            // Reconfigures when the value differs from the stored count. It also reconfigures when
            // the value is equal but FinalData.NumPoints has drifted, for example after a
            // display-count change. When both match, nothing happens.
            set
            {
                if (numPoints != value)
                {
                    ConfigureDataBuffSizeDueToNumPointsChanged(value);
                    return;
                }
                else
                {
                    if (FinalData.NumPoints != value)
                    {
                        ConfigureDataBuffSizeDueToNumPointsChanged(value);
                    }
                }
            }
        }

        /// <summary>
        /// Order matters here. Buffers are resized with the new value first, then the memory
        /// configuration is updated while numPoints still holds the old count, and only then is the
        /// field written. Going from 201 to 401 on a non-segmented sweep therefore calls
        /// ConfigureMemoryAvailable(401, 201).
        /// </summary>
        private void ConfigureDataBuffSizeDueToNumPointsChanged(int value)
        {
            ConfigureDataBuffSize(value, displayNumPoints);
            try
            {
                int numPointMemoryConfig = value;
                // Segmented IFBW sweeps size memory from the post-processing display point count
                // instead of the new value.
                if (SystemControl.Instance.ChannelCollection[this.ActionClass.ChannelComponents.ChanNum].CurrentApplication.SweepType == MTEnum.SweepTypeEnum.Segmented_IFBW)
                {
                    numPointMemoryConfig = this.ActionClass.ChannelComponents.PostProcessingParam.DisplayNumPoints;
                }
                ((TraceMemoryConfiguration)MemoryConfiguration).ConfigureMemoryAvailable(numPointMemoryConfig, numPoints);
            }
            catch (Exception ex)
            {
                // A failure in the memory configuration is logged and swallowed, so the field
                // update and the notifications below still run.
                MtELWrapper.WriteErrorToEventLog("Exception caught in ConfigureDataBuffSizeDueToNumPointsChanged when ConfigrureMemoryAvailable", ex);
            }
            // The field is updated before the post-processing blocks are notified, so any
            // NumPoints read from them returns the new count.
            numPoints = value;
            ((PostProcessing.Smoothing)smoothing).NumPointsChanged();
            ((PostProcessing.GroupDelay)GroupDelay).NumPointsChanged();
            ((PostProcessing.DifferentialAmPm)DiffAmPm).NumPointsChanged();

            // Memory data follows the new count only in the file-based view modes: DataFileDiv,
            // DataFileMath and FileDATA.
            if (RequireFileTrace(viewTraceMode))
            {
                MemoryData.NumPoints = value;
            }
        }

        /// <summary>
        /// Records the memory trace availability value first, then recomputes memory availability
        /// from it.
        /// </summary>
        internal void SetMemoryTraceAvailable(int value)
        {
            ((TraceMemoryConfiguration)MemoryConfiguration).ConfigureMemoryTraceAvailable(value);
            ((TraceMemoryConfiguration)MemoryConfiguration).ConfigureMemoryAvailable();
        }

        public int DisplayNumPoints
        {
            get
            {
                return displayNumPoints;
            }
            internal set
            {
                // Resizes the buffers with the current numPoints before storing the new display
                // count. It does not go through the NumPoints setter, so the memory configuration
                // and post-processing blocks are not notified here.
                if (displayNumPoints != value)
                {
                    ConfigureDataBuffSize(numPoints, value);
                    displayNumPoints = value;
                }
            }
        }
        /// <summary>
        /// These three properties return the graph conversion's objects, which are the same objects
        /// ConfigureDataBuffSize locks on.
        /// </summary>
        public AC_MiddleTierPublic.IFinalData FinalData
        {
            get
            {
                return GraphTypeConversion.FinalData;
            }
        }
        public AC_MiddleTierPublic.IFinalData MemoryData
        {
            get
            {
                return GraphTypeConversion.MemoryData;
            }
        }
        public AC_MiddleTierPublic.IFinalData GateData
        {
            get
            {
                return GraphTypeConversion.GateData;
            }
        }

        public bool DisplayAnnotation
        {
            get
            {
                return displayAnnotation;
            }
            set
            {
                displayAnnotation = value;
            }
        }

        /// <summary>
        /// Returns the live calibrated in-out list, the same list InOutData returns.
        /// </summary>
        public List<CenterSpace.NMath.Core.FloatComplex> GetAppropriateInOutBuffForTMS()
        {
            return InOutData;
        }

        public List<CenterSpace.NMath.Core.FloatComplex> InOutData
        {
            get
            {
                return TraceBuffers[AC_MiddleTierPublic.MTEnum.TraceDataBuffEnum.InOut_Calibrated];
            }
        }

        public List<CenterSpace.NMath.Core.FloatComplex> InOutDataAfterMFGC
        {
            get
            {
                return TraceBuffers[AC_MiddleTierPublic.MTEnum.TraceDataBuffEnum.InOut_Calibrated_after_MFGC];
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException when Response does not implement IResponseSetting.
        /// </summary>
        public AC_MiddleTierPublic.MTEnum.ResponseEnum TraceResponseName
        {
            get
            {
                return ((AC_MiddleTierPublic.IResponseSetting)this.Response).ParamName;
            }
        }

        public string TraceName
        {
            get
            {
                return traceName;
            }
            // Names of 13 or more characters are rejected and the old name is kept. A null value
            // throws from CompareTo, and the catch does not handle that exception. An equal name
            // leaves the field as it is.
            set
            {
                try
                {
                    if (value.CompareTo(traceName) != 0)
                    {
                        if (value.Length >= 13)
                        {
                            throw new VNAException.VNAArgumentOutOfRangeException(VNAException.ExceptionEnum.TraceNameOutOfRange, "Max. of 10 chars allowed.", "Exceeded max. chars allowed.");
                        }
                        
                        traceName = value;
                    }
                }
                catch (VNAException.VNAArgumentOutOfRangeException ex)
                {
                    throw ex;
                }
                finally
                {
                    // This runs in finally, so the change event fires on every set, including
                    // rejected and unchanged ones, and always carries the current traceName.
                    if (TraceNameChangeEvent != null)
                    {
                        TraceNameChangeEvent(this, new ThreeParamEventArgs<string>(traceName, ActionClass.ChannelNumber, ActionClass.AppName));
                    }
                }
            }
        }

        public string TraceMemMathInfo
        {
            get
            {
                return traceMemMathInfo;
            }
            set
            {
                traceMemMathInfo = value;
            }
        }

        public AC_MiddleTierPublic.MTEnum.ViewTraceEnum ViewTraceMode
        {
            get
            {
                return viewTraceMode;
            }
            set
            {
                try
                {
                    // Runs when the mode changes, or when the system is recalling a state, so
                    // recall reapplies a mode even if it is already set.
                    if (value != viewTraceMode || SystemControl.Instance.InRecallState)
                    {
                        if (ValidateTraceView(value))
                        {
                            // Eye-diagram traces refuse DataMEMMath even when the memory is valid.
                            if (value == AC_MiddleTierPublic.MTEnum.ViewTraceEnum.DataMEMMath && EyeDiagramOn)
                            {
                                throw new VNAException.VNAArgumentException(VNAException.ExceptionEnum.VNA_INVALID_COMMAND, "Data Mem Math would not be available on eye diagram traces.  ", "ViewTraceMode");

                            }
                            // The mode is committed before the buffer switch and the trace math
                            // update, so both see the new mode.
                            viewTraceMode = value;
                            if (viewTraceMode == AC_MiddleTierPublic.MTEnum.ViewTraceEnum.DataMEMMath)
                            {
                                // DataMEMMath reads from the memory designated for trace math.
                                // Every other mode uses the current memory location.
                                SwitchActiveMemoryBuffers(MemoryConfiguration.MemoryUseForTraceMath);
                            }
                            else
                            {
                                SwitchActiveMemoryBuffers(MemoryConfiguration.CurrentMemoryLocation);
                            }
                            ((PostProcessing.TraceMathOperation)TraceMath).ViewTraceMode = viewTraceMode;
                            if (RequireFileTrace(viewTraceMode))
                            {
                                MemoryData.NumPoints = NumPoints;
                            }
                            // In a non-Normal mode, memory conversion is enabled and a pass is
                            // queued unless the trace is in a TMS drive. It is also skipped for an
                            // OSC measurement, except during initialization or recall. Normal mode
                            // turns memory calculation off.
                            if (viewTraceMode != AC_MiddleTierPublic.MTEnum.ViewTraceEnum.Normal)
                            {
                                Channel ch = (Channel)SystemControl.Instance.ChannelCollection[ActionClass.ChannelNumber];
                                if ((ch.ApplicationMeasurementType != MTEnum.ApplicationMeasurementEnum.OSC || SystemControl.Instance.InitializationPhase || SystemControl.Instance.InRecallState)
                                    && !ch.IsInTMSDrive)
                                {
                                    // Passing false keeps the graph conversion block from being
                                    // queued directly. The start block is queued on the next line
                                    // instead.
                                    InformGraphConversionOfMemoryTrace(false);
                                    TracePostProcessingStartBlock.AddToProcessQueue(true);

                                }
                            }
                            else
                            {
                                GraphTypeConversion.CalculateMemoryData = false;
                            }
                        }
                        else
                        {
                            throw new VNAException.VNAArgumentException(VNAException.ExceptionEnum.VNA_INVALID_COMMAND, "Memory trace is invalid or not stored", "ViewTraceMode");
                        }
                    }
                }
                catch (VNAException.VNAArgumentException ex)
                {
                    throw ex;
                }
                finally
                {
                    // Fires whether the set succeeded, threw or changed nothing, and carries the
                    // current viewTraceMode.
                    if (ViewTraceModeChangeEvent != null)
                    {
                        ViewTraceModeChangeEvent(this, new ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.ViewTraceEnum>(viewTraceMode, ActionClass.ChannelNumber, ActionClass.AppName));
                    }
                }
            }
        }

        public AC_MiddleTierPublic.PostProcessing.ITraceMathOperations TraceMath
        {
            get
            {
                return mathOperation;
            }
        }

        public AC_MiddleTierPublic.PostProcessing.ITraceConversion TraceConversion
        {
            get
            {
                return traceConversion;
            }
            internal set
            {
                traceConversion = value;
            }
        }

        /// <summary>
        /// Marks displayed memories for graph-type processing and enables memory calculation. When
        /// addToProcess is true, it queues only the graph conversion block. Every call in this file
        /// passes false.
        /// </summary>
        private void InformGraphConversionOfMemoryTrace(bool addToProcess)
        {
            SetMemoryProcessGraphType(true);
            GraphTypeConversion.CalculateMemoryData = true;
            if (addToProcess)
            {
                GraphTypeConversion.AddToProcessQueue(true);
            }
        }

        /// <summary>
        /// Only memories with Display set are changed. Hidden memories keep their previous
        /// ProcessGraphType.
        /// </summary>
        private void SetMemoryProcessGraphType(bool val)
        {
            foreach (var item in MemoryConfiguration.MemorySetup.Values)
            {
                if (item.Display)
                {
                    item.ProcessGraphType = val;
                }
            }
        }

        /// <summary>
        /// Same as InformGraphConversionOfMemoryTrace, except that it queues the post-processing
        /// start block instead of the graph conversion block.
        /// </summary>
        private void InformGraphConversionOfMemoryTraceUsingStart(bool addToProcess)
        {
            SetMemoryProcessGraphType(true);
            GraphTypeConversion.CalculateMemoryData = true;
            if (addToProcess)
            {
                TracePostProcessingStartBlock.AddToProcessQueue(true);
            }
        }

        /// <summary>
        /// With a memory configuration present, availability is the flag of the current memory
        /// location. The private field is used only when the configuration is null.
        /// </summary>
        public bool MemoryTraceAvailable
        {
            get
            {
                if (MemoryConfiguration != null)
                {
                    return MemoryConfiguration.MemorySetup[MemoryConfiguration.CurrentMemoryLocation].Memory.MemoryTraceAvailable;
                }
                return memoryTraceAvailable;
            }
            internal set
            {
                if (MemoryConfiguration != null)
                {
                    MemoryConfiguration.MemorySetup[MemoryConfiguration.CurrentMemoryLocation].Memory.MemoryTraceAvailable = value;
                    // The event fires before any view-mode fallback, so listeners see the new
                    // availability first.
                    if (MemoryTraceAvailableChangeEvent != null)
                    {
                        MemoryTraceAvailableChangeEvent(this, new ThreeParamEventArgs<bool>(MemoryConfiguration.MemorySetup[MemoryConfiguration.CurrentMemoryLocation].Memory.MemoryTraceAvailable, ActionClass.ChannelNumber, ActionClass.AppName));
                    }

                    // When memory becomes unavailable and the view mode needs it, setting
                    // ViewTraceMode to Normal also switches buffers and fires
                    // ViewTraceModeChangeEvent.
                    if (!MemoryConfiguration.MemorySetup[MemoryConfiguration.CurrentMemoryLocation].Memory.MemoryTraceAvailable && RequireMemoryTrace(ViewTraceMode))
                    {
                        ViewTraceMode = AC_MiddleTierPublic.MTEnum.ViewTraceEnum.Normal;
                    }
                }
                else
                {
                    memoryTraceAvailable = value;
                    if (MemoryTraceAvailableChangeEvent != null)
                    {
                        MemoryTraceAvailableChangeEvent(this, new ThreeParamEventArgs<bool>(memoryTraceAvailable, ActionClass.ChannelNumber, ActionClass.AppName));
                    }

                    if (!memoryTraceAvailable && HelperFunctions.RequireMemoryTrace(this.ViewTraceMode))
                    {
                        ViewTraceMode = AC_MiddleTierPublic.MTEnum.ViewTraceEnum.Normal;
                    }
                }

            }
        }

        private bool RequireMemoryTrace(AC_MiddleTierPublic.MTEnum.ViewTraceEnum mode)
        {
            return HelperFunctions.RequireMemoryTrace(mode);
        }

        /// <summary>
        /// True only for power sweeps whose EDE reports file data. Every other sweep type returns
        /// false.
        /// </summary>
        public bool FileTraceAvailable
        {
            get
            {
                if ((SystemControl.Instance.ChannelCollection[this.ActionClass.ChannelComponents.ChanNum].CurrentApplication.SweepType ==
                                                            AC_MiddleTierPublic.MTEnum.SweepTypeEnum.PowerSweep)
                    && PowerSweepEde.FileDataAvailable)
                {
                    return true;
                }

                return false;
            }
        }

        private AC_MiddleTierPublic.IPowerSweepEde PowerSweepEde
        {
            get
            {
                return (SystemControl.Instance.ChannelCollection[this.ActionClass.ChannelNumber].PowerSweepEde);
            }
        }

        /// <summary>
        /// Permanently switches store handling to UserSelected, so later calls to the parameterless
        /// StoreTraceToMemory also store to the current location.
        /// </summary>
        public void StoreTraceToMemory(AC_MiddleTierPublic.MTEnum.MemoryTraceEnum memLoc)
        {
            if (MemoryConfiguration.StoreToMemoryConfigType != MTEnum.StoreToMemorySelectionHandling.UserSelected)
            {
                MemoryConfiguration.StoreToMemoryConfigType = MTEnum.StoreToMemorySelectionHandling.UserSelected;
                
            }
            StoreTraceToMemory(MemoryConfiguration.StoreToMemoryConfigType, memLoc);
        }

        /// <summary>
        /// A null item yields false. An item that is not a Response throws from the cast.
        /// </summary>
        private bool IsSparamResponse(IResponse item)
        {
            bool retVal = false;
            var rsp = (Response)item;

            if (rsp is SParameter)
            {
                retVal = true;
            }

            return retVal;
        }

        private void StoreTraceToMemory(AC_MiddleTierPublic.MTEnum.StoreToMemorySelectionHandling memSelectionType, AC_MiddleTierPublic.MTEnum.MemoryTraceEnum memLocation)
        {
            // UserSelected sets the location and NextAvailableMemory assigns one. Any other
            // handling leaves the current location unchanged.
            if (memSelectionType == MTEnum.StoreToMemorySelectionHandling.UserSelected)
            {
                MemoryConfiguration.SetTraceMemoryLocation(memLocation);
            }
            else if (memSelectionType == MTEnum.StoreToMemorySelectionHandling.NextAvailableMemory)
            {
                MemoryConfiguration.AssignNextAvailableMemoryLocation();
            }
            MTEnum.MemoryTraceEnum memLoc = MemoryConfiguration.CurrentMemoryLocation;
            var trcMemory = (TraceMemory)MemoryConfiguration.MemorySetup[memLoc];
            //Check if the memory location is used somewhere else
            var trcCollection = ActionClass.ChannelComponents.TraceCollection;
            // For each trace, a displayed memory at this location is hidden when its owning trace,
            // found through Memory.TraceNum, differs from this trace in eye-diagram state. This
            // keeps eye and regular data from being shown together at one location.
            foreach (var item in trcCollection)
            {
                var otherTrcMemory = item.MemoryConfiguration.MemorySetup[memLoc];
                if (otherTrcMemory.Display)
                {
                    if ((EyeDiagramOn && (!trcCollection[otherTrcMemory.Memory.TraceNum].EyeDiagramOn))
                        || (!EyeDiagramOn && trcCollection[otherTrcMemory.Memory.TraceNum].EyeDiagramOn))
                    {
                        otherTrcMemory.Display = false;
                    }
                }
            }
            // Ownership is recorded before the buffer switch and data copy, so the loops above and
            // below see this trace as the owner.
            trcMemory.Memory.TraceNum = TraceNum;
            
            SwitchActiveMemoryBuffers(memLoc);
            // Peak information for secondary match correction is saved only in one case. The
            // calibrator must allow the correction, the response must be an S-parameter, and the
            // peak table must have an entry for this response type.
            if (trcMemory.SMCMemorySetup != null)
            {
                //Update SMC memspec
                var rfcal = (PostProcessing.RFCalibrator)SystemControl.Instance.ChannelCollection[this.ActionClass.ChannelNumber].TransmisionReflection.RFCalibrator;
                bool canApply = rfcal.CanApplySecondaryMatchCorrection;
                if (canApply && IsSparamResponse(response))
                {
                    var smckeys = rfcal.SMCPeakParameters;
                    if (smckeys.ContainsKey(ResponseType))
                    {
                        ((SMCMemorySetup)trcMemory.SMCMemorySetup).SetPeakInfoDuringSave(smckeys[ResponseType]);
                    }
                }
                
            }
        
            // Throws SystemBusy when not ready. By then TraceNum and the buffer switch have
            // already been applied, but the memory is not marked valid or displayed.
            StoreTraceDataToMemory();
            trcMemory.IsMemValidTraceMem = true;
            
            // After the copy, MemoryInOutBuf holds the count of the post-MFGC buffer. Eye-diagram
            // traces use the eye data count instead, which can differ.
            int dataBufNumPoints = MemoryInOutBuf.Count;
            if (EyeDiagramOn)
            {
                dataBufNumPoints = trcMemory.MemoryEyeDataAfterGTC.NumPoints;
            }
            (trcMemory).MemoryData.NumPoints = dataBufNumPoints; //if eye diagram then it could be actually different than the base data for regular traces
            // Every trace's memory at this location, this trace's included, takes on the eye flag
            // and point count of the stored data, so all views of the location agree.
            foreach (var item in this.ActionClass.ChannelComponents.TraceCollection)
            {
                TraceMemory otherTrcMemory = (TraceMemory)item.MemoryConfiguration.MemorySetup[memLoc];
                otherTrcMemory.IsEyeData = this.EyeDiagramOn;                
                if (otherTrcMemory.MemoryData.NumPoints != dataBufNumPoints)
                {
                    otherTrcMemory.MemoryData.NumPoints = dataBufNumPoints;
                }
            }
            // Events fire before the memory is marked displayed. Dependencies are informed and
            // availability is recomputed last.
            FireTraceMathAvailableEvents();
            trcMemory.Display = true;
            SystemControl.Instance.ChannelCollection[this.ActionClass.ChannelNumber].CurrentApplication.MemoryCollection[memLoc].InformDependenciesForRawDataStored();
            ((TraceMemoryConfiguration)MemoryConfiguration).ConfigureMemoryAvailable();
        }
        /// <summary>
        /// Returns true only when the configuration and setup exist, the location is present, its
        /// Memory is non-null and it was recalled as formatted data. Any missing piece gives false.
        /// </summary>
        private bool CheckIfFormattedRecall(AC_MiddleTierPublic.MTEnum.MemoryTraceEnum memTraceLocation)
        {
            bool retVal = false;
            if (MemoryConfiguration != null)
            {
                if (MemoryConfiguration.MemorySetup != null && MemoryConfiguration.MemorySetup.ContainsKey(memTraceLocation))
                {
                    if ((this.MemoryConfiguration[memTraceLocation].Memory != null) &&
                        (this.MemoryConfiguration[memTraceLocation].MemoryFormattedRecalled))
                    {
                        retVal = true;
                    }
                }
            }
            return retVal;
        }

        internal void SwitchActiveMemoryBuffers(MTEnum.MemoryTraceEnum memTraceLocation)
        {
            // Formatted-recalled memories keep their current buffers. Rebuilding them from raw
            // data would replace the recalled formatted content.
            if (!CheckIfFormattedRecall(memTraceLocation))
            {
                MemoryBuffers = new TraceMemoryBuff(this, memTraceLocation);
                if (MathOperation != null)
                {
                    // Trace math is pointed at the new location's in-out buffer so that math reads
                    // the memory just switched to.
                    MathOperation.MemoryInOutBuf = MemoryInOutBuf;
                }
                if (MemoryDataBuffers != null)
                {
                    // The list is cleared and refilled with a single MemoryData, so
                    // MemoryDataBuffers always holds exactly one entry after a switch.
                    this.MemoryDataBuffers.Clear();
                    AC_MiddleTierPublic.IFinalData newBuffer = new PostProcessing.MemoryData(this, memTraceLocation, MTEnum.TraceBuffEnum.InOut_After_Tasks);
                    if (this.EyeDiagramOn)
                    {
                        newBuffer.NumPoints = ((TraceMemory)this.MemoryConfiguration.MemorySetup[memTraceLocation]).MemoryEyeDataAfterGTC.NumPoints;
                    }
                    else
                    {
                        newBuffer.NumPoints = this.MemoryInOutBuf.Count;
                        // For regular traces, the graph conversion's MemoryData is aligned with
                        // the point count stored at the location.
                        if (MemoryData.NumPoints != ((TraceMemory)this.MemoryConfiguration.MemorySetup[memTraceLocation]).MemoryData.NumPoints)
                        {
                            MemoryData.NumPoints = ((TraceMemory)this.MemoryConfiguration.MemorySetup[memTraceLocation]).MemoryData.NumPoints;
                        }
                    }
                    this.MemoryDataBuffers.Add(newBuffer);
                }
            }
        }

        /// <summary>
        /// Ready when the channel hold function is SINGLE. Otherwise it is ready only while graph
        /// conversion is not already calculating memory data.
        /// </summary>
        private bool ProcessStoreTraceToMemory()
        {
            bool retVal = false;
            try
            {
                if (SystemControl.Instance.ChannelCollection[this.ActionClass.ChannelNumber].Hold.Function == AC_MiddleTierPublic.MTEnum.HoldFunctionEnum.SINGLE)
                {
                    retVal = true;
                }
                else
                {
                    retVal = !GraphTypeConversion.CalculateMemoryData;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return retVal;
        }


        /// <summary>
        /// The locks are taken in a fixed order: the post-processing sync object, the post-MFGC
        /// buffer, the display buffer, then the memory in-out buffer. Other code that holds several
        /// of these at once must follow the same order to avoid deadlock.
        /// </summary>
        private void StoreTraceDataToMemory()
        {
            try
            {
                if (!ProcessStoreTraceToMemory())
                    throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(VNAException.ExceptionEnum.SystemBusy, "Not Ready, Please Try Again.", "Not Ready.");
                lock (this.ActionClass.ChannelComponents.PostProcessingParam.SynchObject)
                {

                    lock (this.TraceBuffers[MTEnum.TraceDataBuffEnum.InOut_Calibrated_after_MFGC])
                    {
                        lock (this.TraceBuffers[MTEnum.TraceDataBuffEnum.InOut_Calibrated_Display])
                        {
                            lock (this.MemoryInOutBuf)
                            {
                                    //Formatting of raw data is only done on display trace number of points. hence use inoutafter mfgc
                                    MemoryDataBuffers[0].NumPoints = InOutDataAfterMFGC.Count;
                                    // MemoryData is sized from MemoryDataBuffers[0], which was
                                    // just set to the post-MFGC count. For example, 401 post-MFGC
                                    // points make both 401.
                                    MemoryData.NumPoints = MemoryDataBuffers[0].NumPoints;
                                    ConfigureMemoryInOutBuffSize(InOutDataAfterMFGC.Count);
                                    // Setting this fires the availability event while the locks
                                    // are still held.
                                    MemoryTraceAvailable = true;
                                    // Clearing both recall flags lets later buffer switches
                                    // rebuild from raw data, and RegenerateMemoryTrace requests a
                                    // fresh memory trace.
                                    this.MemoryFormattedRecalled = false;
                                    this.finalDataRecall = false;
                                    RegenerateMemoryTrace = true;                                    
                            }
                            // Post-processing is queued after the memory buffer lock is released
                            // but while the trace buffer locks are still held.
                            InformGraphConversionOfMemoryTrace(false);
                            TracePostProcessingStartBlock.AddToProcessQueue(true);

                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void StoreTraceToMemory()
        {
            StoreTraceToMemory(MemoryConfiguration.StoreToMemoryConfigType, MemoryConfiguration.CurrentMemoryLocation);
        }

        /// <summary>
        /// Allowed only for DataMEMMath with memory available, or DataFileMath with file data
        /// available. Anything else throws VNA_INVALID_PARAMETER. Either case throws SystemBusy
        /// while memory data is still being calculated.
        /// </summary>
        public void StoreDataMemMathToMemory()
        {
            try
            {
                if ((ViewTraceMode == MTEnum.ViewTraceEnum.DataMEMMath && MemoryTraceAvailable) ||
                    (ViewTraceMode == MTEnum.ViewTraceEnum.DataFileMath && FileTraceAvailable))
                {
                    if (GraphTypeConversion.CalculateMemoryData)
                    throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(VNAException.ExceptionEnum.SystemBusy, "Not Ready, Please Try Again.", "Not Ready.");
                    // DataFileMath goes through the ordinary store path, which also moves the
                    // store location.
                    if (this.ViewTraceMode == MTEnum.ViewTraceEnum.DataFileMath)
                    {
                        StoreTraceToMemory();
                    }
                    else
                    {
                        // Matches the DataMEMMath store in StoreTraceDataToMemory, but without the
                        // post-processing sync lock. It sizes MemoryData directly and sets
                        // TraceMathSaveWithMemoryTrace.
                        lock (this.TraceBuffers[MTEnum.TraceDataBuffEnum.InOut_Calibrated_after_MFGC])
                        {
                            lock ( this.TraceBuffers[MTEnum.TraceDataBuffEnum.InOut_Calibrated_Display])
                            {
                                lock (this.MemoryInOutBuf)
                                {
                                    //Formatting of raw data is only done on display trace number of points. hence use inoutafter mfgc
                                    MemoryData.NumPoints = InOutDataAfterMFGC.Count;
                                    this.TraceMathSaveWithMemoryTrace = true;
                                    ConfigureMemoryInOutBuffSize(InOutDataAfterMFGC.Count);
                                    MemoryTraceAvailable = true;
                                    this.MemoryFormattedRecalled = false;
                                    this.finalDataRecall = false;
                                    RegenerateMemoryTrace = true;
                                }
                                InformGraphConversionOfMemoryTrace(false);
                                TracePostProcessingStartBlock.AddToProcessQueue(true);
                            }
                        }
                    }
                }
                else
                {
                    throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(VNAException.ExceptionEnum.VNA_INVALID_PARAMETER, "Cannot Store DataMemMath/DataFileMath if DataMemMath/DataFileMath is not available.", "Not Allowed.");
                }
            }
            catch (AC_MiddleTierPublic.VNAException.VNAArgumentException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Memory counts as stored when the raw memory buffer has at least one point.
        /// </summary>
        private bool CheckMemoryStored()
        {
            bool retVal = false;
            if (MemoryRawBuf.Count > 0)
            {
                retVal = true;
            }
            return retVal;
        }

        internal bool RequireFileTrace(MTEnum.ViewTraceEnum mode)
        {
            if (mode == MTEnum.ViewTraceEnum.DataFileDiv ||
                mode == MTEnum.ViewTraceEnum.DataFileMath || mode == MTEnum.ViewTraceEnum.FileDATA)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Modes that need no memory and no file are always valid.
        /// </summary>
        private bool ValidateTraceView(AC_MiddleTierPublic.MTEnum.ViewTraceEnum mode)
        {
            bool retVal = true;
            if (HelperFunctions.RequireMemoryTrace(mode))
            {
                // DataMEMMath checks the trace-math memory location rather than the current one.
                if (mode == AC_MiddleTierPublic.MTEnum.ViewTraceEnum.DataMEMMath)
                {
                    retVal = this.MemoryConfiguration.MemorySetup[this.MemoryConfiguration.MemoryUseForTraceMath].Memory.MemoryTraceAvailable;
                    
                }
                else
                {
                    if (!MemoryTraceAvailable)
                    {
                        retVal = false;
                    }
                    else if (MemoryFormattedRecalled)
                    {
                        // A formatted recall stays valid only for the graph type it was recalled
                        // with. On a mismatch, availability is cleared, which can itself set
                        // ViewTraceMode to Normal before the caller throws.
                        if (GraphType != this.MemoryFormattedRecalledGraphType)
                        {
                            retVal = false;
                            this.MemoryTraceAvailable = false;
                        }
                    }
                }
            }
            else if (RequireFileTrace(mode))
            {
                if (FileTraceAvailable)
                {
                    retVal = true;
                }
                else
                {
                    retVal = false;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Switches the current memory location to the dominant save/recall memory as a side
        /// effect. It then writes interleaved pairs, so 3 points fill dataOut as r0, i0, r1, i1,
        /// r2, i2. dataOut must hold at least twice MemoryRawBuf.Count floats, or indexing throws.
        /// </summary>
        public void GetMemoryRawData(float[] dataOut)
        {
            int index = 0;
            //switch to Dominent location
            var memTrcLoc = MemoryConfiguration.DominantSaveRecallMemory;
            SetCurrentMemoryLocationAndSwitchMemoryBuffers(memTrcLoc);
            for (int i = 0; i < MemoryRawBuf.Count; i++)
            {
                dataOut[index++] = MemoryRawBuf[i].Real;
                dataOut[index++] = MemoryRawBuf[i].Imag;
            }
        }

        public void SetMemoryRawData(float[] dataIn)
        {
            // Pairs are read from interleaved input, so 7 floats give 3 points and the last float
            // is ignored.
            int numPoints = dataIn.Length / 2;
            var memTrcLoc = MemoryConfiguration.DominantSaveRecallMemory;
            SetCurrentMemoryLocationAndSwitchMemoryBuffers(memTrcLoc);
            TraceMemory trcMemory = (TraceMemory)MemoryConfiguration.MemorySetup[memTrcLoc];
            MemoryData.NumPoints = numPoints;
            // The in-out buffers are resized before filling, so MemoryRawBuf has room for
            // numPoints entries.
            ConfigureMemoryInOutBuffSize(numPoints);
            float real;
            float imag;
            int index;
            lock (MemoryRawBuf)
            {
                index = 0;
                for (int i = 0; i < numPoints; i++)
                {
                    real = dataIn[index++];
                    imag = dataIn[index++];
                    var data = new CenterSpace.NMath.Core.FloatComplex(real, imag);
                    MemoryRawBuf[i] = data;
                }
            }
            // Availability needs the point count to equal the post-MFGC buffer count. A mismatch
            // clears it, which can drop the view mode to Normal.
            AssignRecallMemoryData(trcMemory);
            if (numPoints == InOutDataAfterMFGC.Count)
            {
                MemoryTraceAvailable = true;
            }
            else
            {
                MemoryTraceAvailable = false;
            }
            this.MemoryFormattedRecalled = false;
            this.finalDataRecall = false;
            if (MemoryTraceAvailable)
            {
                RegenerateMemoryTrace = true;
                // DoNotOverrideRawMemory keeps the regenerated memory trace from overwriting the
                // raw data just written.
                DoNotOverrideRawMemory = true;
                InformGraphConversionOfMemoryTrace(false);
                TracePostProcessingStartBlock.AddToProcessQueue(true);
            }
        }

        /// <summary>
        /// realBuff and imagBuff must each hold at least numPoints entries. Unlike the array
        /// overload, this one fills the in-out buffer too, and on a count match it marks the memory
        /// valid and displayed and recomputes availability.
        /// </summary>
        public void SetMemoryRawData(List<float> realBuff, List<float> imagBuff, int numPoints)
        {
            var memTrcLoc = MemoryConfiguration.DominantSaveRecallMemory;
            TraceMemory trcMemory = (TraceMemory)MemoryConfiguration.MemorySetup[memTrcLoc];
            int noOfDataPoints = numPoints;
            SetCurrentMemoryLocationAndSwitchMemoryBuffers(memTrcLoc);
            MemoryData.NumPoints = noOfDataPoints;
            ConfigureMemoryInOutBuffSize(noOfDataPoints);
            float real, imag;
            lock(MemoryRawBuf)
            {
                for (int i = 0; i < noOfDataPoints; i++)
                {
                    real = realBuff[i];
                    imag = imagBuff[i];
                    var data = new CenterSpace.NMath.Core.FloatComplex(real, imag);                    
                    // The chained assignment gives both the raw and in-out buffers the same point.
                    MemoryRawBuf[i] = MemoryInOutBuf[i] = data;
                }
            }
            AssignRecallMemoryData(trcMemory);
            if (noOfDataPoints == InOutDataAfterMFGC.Count)
            {
                MemoryTraceAvailable = true;
                trcMemory.IsMemValidTraceMem = true;
                trcMemory.Display = true;
                ((TraceMemoryConfiguration)MemoryConfiguration).ConfigureMemoryAvailable();
            }
            else
            {
                MemoryTraceAvailable = false;
            }
            this.MemoryFormattedRecalled = false;
            this.finalDataRecall = false;
            if (MemoryTraceAvailable)
            {
                RegenerateMemoryTrace = true;
                DoNotOverrideRawMemory = true;
                InformGraphConversionOfMemoryTrace(false);
                TracePostProcessingStartBlock.AddToProcessQueue(true);
            }
            
        }

        /// <summary>
        /// Reports the raw buffer length, which can differ from MemoryData.NumPoints for
        /// eye-diagram memories.
        /// </summary>
        public int MemoryTraceNumPoint
        {
            get
            {
                return MemoryRawBuf.Count;
            }
        }

        /// <summary>
        /// True for the polar, Smith, inverse Smith, R+jX/Zo, Nyquist and inverse Nyquist graph
        /// types. Coordinates and any other type give false.
        /// </summary>
        internal bool IsSmith
        {
            get
            {
                bool retVal = false;
                switch (this.graphType)
                {
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Polar_LinearMagnitude:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Polar_LogMagnitude:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Polar_Phase:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Polar_Real:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Polar_Imaginary:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Smith_Chart:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.InverseSmith_Chart:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.R_Plus_jX_OverZo:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Nyquist:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Inv_Nyquist:
                        retVal = true; 
                        break;
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Coordinates:
                    default: retVal = false;
                        break;
                }
                return retVal;
            }
        }

    }
}
