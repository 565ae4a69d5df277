using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.VNAException;
using CenterSpace.NMath.Core;


namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// This class is used to represent the measure.
    /// </summary>
    internal partial class Trace : ITrace, ISerializable, IIParentTrace, IDisposable
    {
        /// <summary>
        /// Gets a value indicating whether this instance is circular graph.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is circular graph; otherwise, <c>false</c>.
        /// </value>
        internal bool IsCircularGraph
        {
            get
            {
                bool rtnValue = false;
                // Polar, Smith-polar and contour graph types return true. Plain Smith and MagPlane
                // are not in this list.
                switch (graphType)
                {
                    case GraphTypeEnum.SmithPolar:
                    case GraphTypeEnum.ExtendedPhasePolar:
                    case GraphTypeEnum.ExtendedLogPolar:
                    case GraphTypeEnum.LinearMagNPhasePolar:
                    case GraphTypeEnum.LinearMagPolar:
                    case GraphTypeEnum.LinearRealPolar:
                    case GraphTypeEnum.LogMagNPhasePolar:
                    case GraphTypeEnum.LogMagPolar:
                    case GraphTypeEnum.LogRealPolar:
                    case GraphTypeEnum.Inverse_Smith:
                    case GraphTypeEnum.ContourAdmittance:
                    case GraphTypeEnum.ContourImpedance:
                    case GraphTypeEnum.ContourLnGamma:
                    case GraphTypeEnum.ContourSParam:
                        rtnValue = true;
                        break;
                    default:
                        rtnValue = false;
                        break;

                }
                return rtnValue;
            }
        }
        /// <summary>
        /// Gets the final data corresponding to the requested graph type.
        /// </summary>
        /// <param name="isMemory">if set to <c>true</c> [is memory].</param>
        /// <returns></returns>
        public IFinalData GetFinalData(bool isMemory)
        {
            IFinalData rtnValue = null;
            // Smith data is rebuilt point by point through the graph conversion block, which gives
            // gamma-plane coordinates instead of the stored impedance form. It returns a new
            // FinalData object, not the shared one.
            if (IsSmith)
            {//convert impdence to complex plane by gamma
                rtnValue = new PostProcessing.FinalData(TraceBuffEnum.FinalDataSmith);
                rtnValue.NumPoints = this.FinalData.NumPoints;
                float realValue = 0.0f;
                float imagValue = 0.0f;
                // The loop runs over the trace's numPoints, while the result's size comes from
                // FinalData.NumPoints. Both counts are expected to be equal.
                for (int i = 0; i < this.numPoints; i++)
                {
                    float index = i;
                    // Each point index is passed as a float and by ref, because the marker lookup
                    // takes fractional positions and may change it. Only the real and imaginary
                    // outputs are used afterward.
                    this.GraphTypeConversion.GetMrkrValue(ref index, ref realValue, ref imagValue, isMemory);
                    rtnValue.RealValues[i] = realValue;
                    rtnValue.ImagValue[i] = imagValue;
                }
                return rtnValue;
            }
            // When not on a Smith chart, memory data comes from the dominant save/recall location,
            // which is the same slot SetMemoryFinalData writes to.
            if (isMemory )
            {
                MemoryTraceEnum loc = this.MemoryConfiguration.DominantSaveRecallMemory;
                rtnValue = this.MemoryConfiguration[loc].MemoryData;
                return rtnValue;
            }
            // The live FinalData object is returned, not a copy, so callers see later processing
            // updates.
            return this.FinalData;
        }
        /// <summary>
        /// Gets the memory final data (upper and lower inputed one after other in buff of dataOut.
        /// </summary>
        /// <param name="dataOut">The data out.</param>
        public void GetMemoryFinalData(float[] dataOut)
        {
            // The output is interleaved as real then imaginary, so dataOut must hold at least 2 ×
            // NumPoints floats. For 201 points that is 402.
            int outIndex = 0;
            MemoryTraceEnum loc = this.MemoryConfiguration.DominantSaveRecallMemory;
            IFinalData data = this.MemoryConfiguration[loc].MemoryData;
            for (int uIndx = 0; uIndx < data.NumPoints; uIndx++)
            {
                dataOut[outIndex++] = data.RealValues[uIndx];
                dataOut[outIndex++] = data.ImagValue[uIndx];
            }
        }

        /// <summary>
        /// Sets the memory trace data that has been recalled into memory.
        /// </summary>
        /// <param name="dataIn">The data in.</param>
        public void SetMemoryFinalData(float[] dataIn)
        {
            // The input is interleaved real/imaginary pairs, and an odd trailing float is ignored.
            // The first element of each pair goes to upper and the second to lower.
            int numPoints = dataIn.Length / 2;
            List<float> upper = new List<float>();
            List<float> lower = new List<float>();

            lock (this.MemoryData)
            {
                int dataIndex = 0;
                for (int uIndx = 0; uIndx < numPoints; uIndx++)
                {
                    float realValue = dataIn[dataIndex++];
                    float imagValue = dataIn[dataIndex++];
                    upper.Add(realValue);
                    lower.Add(imagValue);
                }
            }
            // These index writes happen before the overload below resets NumPoints, so the
            // overload writes the full valid range again after the resize.
            this.MemoryData.StartIndex = 0;  //make full range valid
            this.MemoryData.StopIndex = this.MemoryData.NumPoints - 1;
            // Memory counts as available only when the recalled point count equals the current
            // sweep's point count. A memory with a different size is kept but not shown.
            if (numPoints == this.InOutDataAfterMFGC.Count)
            {
                this.MemoryTraceAvailable = true;
            }
            else
            {
                this.MemoryTraceAvailable = false;
            }

            this.MemoryFormattedRecalled = true;
            this.MemoryFormattedRecalledGraphType = this.GraphType;
            this.finalDataRecall = true;
            // The overload repeats the availability and recall flags and may switch the view to
            // memory, so those flags end up matching the final state.
            SetMemoryFinalData(upper, lower, numPoints, DataUsage.real_and_imaginary);
           
        }

        /// <summary>
        /// Sets the memory final data.  (just like SetTraceData, but at the end of spline instead of mem.
        /// </summary>
        /// <param name="upper">The upper data.</param>
        /// <param name="lower">The lower data.</param>
        /// <param name="numPoints">The number of points.</param>
        /// <param name="usage">Which parts of the data are used.</param>
        public void SetMemoryFinalData(List<float> upper, List<float> lower, int numPoints, DataUsage usage)
        {
            // Writing always targets the dominant save/recall memory, and that slot is made
            // current before the buffers are resized.
            MemoryTraceEnum loc = this.MemoryConfiguration.DominantSaveRecallMemory;
            TraceMemory memory = (TraceMemory)this.MemoryConfiguration.MemorySetup[loc];            
            // The flag stays false while the buffers are being rewritten and becomes true only
            // after the data and trace number are assigned below.
            memory.MemoryFormattedRecalled = false;
            // The memory location is made current and the active buffers are switched first, so
            // that this.MemoryData refers to the buffer for loc before its NumPoints is set.
            this.SetCurrentMemoryLocationAndSwitchMemoryBuffers(loc);
            this.MemoryData.NumPoints = numPoints;
            IFinalData data = this.MemoryConfiguration[loc].MemoryData;
            // The slot's data and the active MemoryData are both resized to the same count, so
            // readers of either see the same length.
            data.NumPoints = numPoints;

            lock (this.MemoryData)
            {
                // For real_only or imaginary_only, the other component keeps its earlier values.
                // Any usage value not listed here copies nothing, but the indices and flags are
                // still updated.
                switch (usage)
                {
                    case DataUsage.real_and_imaginary:
                        for (int index = 0; index < numPoints; index++)
                        {
                            data.RealValues[index] = upper[index];
                            data.ImagValue[index] = lower[index];
                        }
                        break;
                    case DataUsage.real_only:
                        for (int index = 0; index < numPoints; index++)
                        {
                            data.RealValues[index] = upper[index];
                        }
                        break;
                    case DataUsage.imaginary_only:
                        for (int index = 0; index < numPoints; index++)
                        {
                            data.ImagValue[index] = lower[index];
                        }
                        break;
                }
                // A zero-point recall leaves StopIndex at -1, which marks an empty valid range.
                data.StartIndex = 0;
                data.StopIndex = numPoints - 1;
                this.MemoryData.StartIndex = 0;  //make full range valid
                this.MemoryData.StopIndex = this.MemoryData.NumPoints - 1;
             }

            // The memory takes this trace's number, and its graph type is marked for
            // recalculation, so the memory is formatted like the owning trace.
            this.AssignRecallMemoryData(memory);
            memory.MemoryFormattedRecalled = true;
            this.finalDataRecall = true;
            // The view switches to memory only when the sizes match. When they differ, the data
            // stays stored but is not marked available.
            if (this.MemoryData.NumPoints == this.InOutDataAfterMFGC.Count)
            {
                this.MemoryTraceAvailable = true; //(note if this changes here, it will need to change for unformatted recalls too)
                memory.Display = true;
                // Only views that can show the live trace are forced to Memory. A view already in
                // Memory is not changed, so it is not reprocessed or re-announced.
                switch (ViewTraceMode)//pvcs note fix first log entry on fmt reacall
                {
                    case ViewTraceEnum.Trace:
                    case ViewTraceEnum.Both:
                    case ViewTraceEnum.MemoryMath:
                        // The backing field is set directly, and the math block is then given the
                        // same mode, so both agree before reprocessing starts.
                        viewTraceMode = ViewTraceEnum.Memory;
                        ((PostProcessing.TraceMathOperation)this.TraceMath).ViewTraceMode = viewTraceMode;
                        // The graph conversion block is told about the memory trace before
                        // processing is queued, so the reprocessed data uses the memory path.
                        this.InformGraphConversionOfMemoryTrace(false);
                        this.TracePostProcessingStartBlock.AddToProcessQueue(true);
                        if (this.ViewTraceModeChangeEvent != null)
                        {
                            // The view-mode event carries the channel and application name, so
                            // clients can match it to their own channel view.
                            this.ViewTraceModeChangeEvent(this, new ThreeParamEventArgs<ViewTraceEnum>(viewTraceMode,this.ActionClass.ChannelNumber,this.ActionClass.AppName)); //will cause trace to resend and clients to update
                        }
                        break;
                }
            }
            else
            {
                this.MemoryTraceAvailable = false; //(note if this changes here, it will need to change for unformatted recalls too)
            }
            // The trace and the memory record the graph type in effect at recall time, which lets
            // a later graph type change be detected.
            this.MemoryFormattedRecalledGraphType = memory.MemoryFormattedRecalledGraphType = this.GraphType;
        }

        /// <summary>
        /// Assigns the recall memory trace number and calculates the graph type on the memory.
        /// </summary>
        /// <param name="tMemory">The TMemory.</param>
        private void AssignRecallMemoryData(TraceMemory tMemory)
        {
            // The trace number ties the recalled memory to the trace that owns it.
            tMemory.Memory.TraceNum = this.TraceNum;
            tMemory.ProcessGraphType = true;
        }
        /// <summary>
        /// Sets the tracememory to this last loaded trace. (used in recalls where traces are recalled in pairs)
        /// </summary>
        /// <param name="loc">The location.</param>
        private void SetCurrentMemoryLocationAndSwitchMemoryBuffers(MemoryTraceEnum loc)
        {
            // Setting the location alone does not retarget MemoryData. The active buffers must be
            // switched as well.
            this.MemoryConfiguration.SetTraceMemoryLocation(loc);
            this.SwitchActiveMemoryBuffers(loc);
        }

        /// <summary>
        /// Gets a value indicating whether [time domain is apply].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [time domain is apply]; otherwise, <c>false</c>.
        /// </value>
        public bool TimeDomainIsApply
        {
            get
            {
                // The option check comes first, so TimeDomain is never dereferenced when the
                // time-domain option is missing.
                return this.TimeDomainOptionsAvailable && this.TimeDomain.IsApply;
            }
        }
        /// <summary>
        /// Gets a value indicating whether [secondary match corr apply].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [secondary match corr apply]; otherwise, <c>false</c>.
        /// </value>
        public bool SecondaryMatchCorrApply
        {
            get
            {
                return this.SecondaryMatchCorr.IsApply;
            }
        }
        /// <summary>
        /// Gets a value indicating whether this instance is in time axis.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is in time axis; otherwise, <c>false</c>.
        /// </value>
        public bool IsInTimeAxis
        {
            get
            {
                return this.TimeDomainOptionsAvailable && this.TimeDomain.IsInTimeAxis;
            }
        }
        /// <summary>
        /// Gets or sets the num eye plotting points.
        /// </summary>
        /// <value>
        /// The num eye plotting points.
        /// </value>
        public int NumEyePlottingPoints
        {
            get
            {
                return numEyePlottingPoints;
            }
            set
            {
                numEyePlottingPoints = value;
            }
        }
        /// <summary>
        /// Sets the trace data.
        /// </summary>
        /// <param name="realBuff">The real data in.</param>
        /// <param name="imagBuff">The imag data in.</param>
        /// <param name="numPonts">The number of points.</param>
        /// <exception cref="VNAArgumentException">Numpoint does not match, will only input points being passed in</exception>
        public void SetTraceData(List<float> realBuff, List<float> imagBuff, int numPonts)
        {
            int numPoints = numPonts;
            try
            {
                // The expected count is the size of the post-MFGC buffer, not FinalData, because
                // that buffer is what the processing chain runs on.
                if (numPoints != this.InOutDataAfterMFGC.Count)
                {
                    throw new VNAArgumentException(ExceptionEnum.NumPointsMismatch, "Numpoint does not match, will only input points being passed in", "Wrong NumPoint"); 
                }
            }
            finally
            {
                // This block runs even when the mismatch exception above is thrown, so the points
                // are still written before the exception leaves the method. The count is clamped
                // to the buffer size, so a longer input writes only the first
                // InOutDataAfterMFGC.Count points.
                lock (this.InOutDataAfterMFGC)
                {
                  if (numPoints > this.InOutDataAfterMFGC.Count)
                  {
                    numPoints = this.InOutDataAfterMFGC.Count;
                  }
                    for (int uIndx = 0; uIndx < numPoints; uIndx++)
                    {
                        float realValue = realBuff[uIndx];
                        float imagValue = imagBuff[uIndx];
                        FloatComplex val = new FloatComplex(realValue, imagValue);
                        this.InOutDataAfterMFGC[uIndx] = val;
                        // Both pre-processing buffers get the same value, so memory math and
                        // post-processing start from the recalled points and not from the last
                        // sweep.
                        this.TraceBuffers[TraceDataBuffEnum.DataBeforeMemMath][uIndx] = this.TraceBuffers[TraceDataBuffEnum.DataBeforePostProcessing][uIndx] = val;
                        //NOTE: we are not to copy to inout data or initial recall trace data here.  That is for trace round trip data only
                    }                
                    // Queuing from the start block reruns the whole post-processing chain, so
                    // FinalData catches up with the new points.
                    this.TracePostProcessingStartBlock.AddToProcessQueue(true);

                }
            }
        }

        /// <summary>
        /// Sets the trace data.
        /// </summary>
        /// <param name="dataIn">The data in.</param>
        /// <exception cref="VNAArgumentException">Numpoint does not match</exception>
        public void SetTraceData(float[] dataIn)
        {
            // The input holds interleaved real/imaginary pairs. An odd trailing float is dropped
            // by the integer division, so 7 floats give 3 points.
            int numPoints = dataIn.Length / 2;
            if (numPoints != this.InOutDataAfterMFGC.Count)
            {
                throw new VNAArgumentException(ExceptionEnum.WrongNumPoints, "Numpoint does not match", "Wrong NumPoint"); //pvcs note differrent parse file
            }
            // The points are written only when the count check has passed. Pairs are read
            // as real then imaginary, so 2N floats give N complex points.
            lock (this.InOutDataAfterMFGC)
            {
                int startSweepIndex = 0;
                for (int uIndx = 0; uIndx < numPoints; uIndx++)
                {
                    float realValue = dataIn[startSweepIndex++];
                    float imagValue = dataIn[startSweepIndex++];
                    FloatComplex val = new FloatComplex(realValue, imagValue);
                    // Only InOutDataAfterMFGC is written here. The DataBeforeMemMath and
                    // DataBeforePostProcessing buffers keep their contents.
                    this.InOutDataAfterMFGC[uIndx] = val;
                    //NOTE: this is for round trip traces.  we aren't supposed to copy into any original input buffers 
                }
                 this.TracePostProcessingStartBlock.AddToProcessQueue(true);
            }
        }

        /// <summary>
        /// Gets or sets the trace impedance.
        /// </summary>
        /// <value>
        /// The trace impedance.
        /// </value>
        public float TraceImpedance
        {
            get
            {
                return this.traceImpedanceComplex.Real;
            }
            set
            {
                // Changing the reference impedance recomputes the time-domain reflection
                // coefficient and the Smith chart center before clients are notified, so the event
                // reports a value that is already applied.
                this.traceImpedanceComplex.Real = value;
                if (this.TimeDomainOptionsAvailable)
                {
                    ((Impl.PostProcessing.TimeDomainRange)this.TimeDomain.RangeSetup).CalculateReflectionCoefficient();
                }
                if (this.IsSmith)
                {
                    this.scaling.UpdateSmithCenterforChangesinImpedance();
                }
                if (this.TraceImpedanceChangeEvent != null)
                {
                    this.TraceImpedanceChangeEvent(this, new ThreeParamEventArgs<float>(traceImpedanceComplex.Real,this.ActionClass.ChannelNumber,this.ActionClass.AppName));
                }
            }
        }
        /// <summary>
        /// Gets or sets the trace impedance complex.
        /// </summary>
        /// <value>
        /// The trace impedance complex.
        /// </value>
        public FloatComplex TraceImpedanceComplex
        {
            get
            {
                return this.traceImpedanceComplex;
            }
            set
            {
                // This setter only stores the value. It does not recompute anything or raise
                // events, unlike TraceImpedance and TraceImpedanceReactiveTerm.
                this.traceImpedanceComplex = value;
            }
        }
        /// <summary>
        /// Sets the trace impedance reactive term.
        /// </summary>
        /// <value>
        /// The trace impedance reactive term.
        /// </value>
        public float TraceImpedanceReactiveTerm
        {
            set
            {
                // Same order as TraceImpedance. Derived values are recalculated first, then the
                // imaginary part is announced.
                this.traceImpedanceComplex.Imag = value;
                if (this.TimeDomainOptionsAvailable)
                {
                    ((Impl.PostProcessing.TimeDomainRange)this.TimeDomain.RangeSetup).CalculateReflectionCoefficient();
                }
                if (this.IsSmith)
                {
                    this.scaling.UpdateSmithCenterforChangesinImpedance();
                }
                if (this.TraceImpedanceReactiveChangeEvent != null)
                {
                    this.TraceImpedanceReactiveChangeEvent(this, new ThreeParamEventArgs<float>(traceImpedanceComplex.Imag,this.ActionClass.ChannelNumber,ActionClass.AppName));
                }
            }
            get
            {
                return this.traceImpedanceComplex.Imag;
            }
        }
        /// <summary>
        /// Gets the response collection.
        /// </summary>
        /// <value>
        /// The response collection.
        /// </value>
        public ITraceResponseCollection ResponseCollection
        {
            get
            {
                return this.responseCollection;
            }
            internal set
            {
                this.responseCollection = value;
            }
        }

        /// <summary>
        /// Gets the intra trace op.
        /// </summary>
        /// <value>
        /// The intra trace op.
        /// </value>
        public AC_MiddleTierPublic.PostProcessing.IIntraTraceOp IntraTrace
        {
            get
            {
                return this.mathOperation;
            }
        }
        /// <summary>
        /// Gets  the limit controller.
        /// </summary>
        /// <value>
        /// The limit controller.
        /// </value>
        public ILimitController LimitController
        {
            get
            {
                return this.limitController;
            }
            set
            {
                this.limitController = value;
            }
        }
        /// <summary>
        ///  Sets the trace data before mem math.
        /// </summary>
        /// <param name="dataIn">The data in.</param>
        public void SetTraceDataBeforeMemMath(float[] dataIn)
        {
            // The interleaved array is split into lists and passed to the list overload, which
            // also fills the pre-memory-math buffers and applies its size clamp.
            int numPoints = dataIn.Length / 2;
            List<float> realPart = new List<float>();
            List<float> imagPart = new List<float>();
            int startSweepIndex = 0;                       
            for (int uIndx = 0; uIndx < numPoints; uIndx++)
            {
                realPart.Add( dataIn[startSweepIndex++]);
                imagPart.Add(dataIn[startSweepIndex++]);                
            }
            this.SetTraceData(realPart, imagPart, numPoints);
        }

        /// <summary>
        /// Sets the trace final data.
        /// </summary>
        /// <param name="dataIn">The data in.</param>
        /// <exception cref="VNAArgumentException">Wrong NumPoint</exception>
        public void SetTraceFinalData(float[] dataIn)
        {
            int numPoints = dataIn.Length / 2;

            // Unlike the other setters, a count mismatch here throws before anything is written.
            if (numPoints != this.InOutDataAfterMFGC.Count)
            {
                throw new VNAArgumentException(ExceptionEnum.WrongNumPoints, "Numpoint does not match", "Wrong NumPoint"); //pvcs note differrent parse file
            }
            else
            {
                // Values are written straight into FinalData without queuing processing, so the
                // next processing pass may overwrite them.
                lock (this.FinalData)//note if more points are needed here we can just copy some of the points
                {
                    int startSweepIndex = 0;
                    for (int uIndx = 0; uIndx < numPoints; uIndx++)
                    {
                        float realValue = dataIn[startSweepIndex++];
                        float imagValue = dataIn[startSweepIndex++];
                        this.FinalData.RealValues[uIndx] = realValue;
                        this.FinalData.ImagValue[uIndx] = imagValue;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the data before post processing.
        /// </summary>
        /// <value>
        /// The data before post processing.
        /// </value>
        public List<FloatComplex> DataBeforePostProcessing
        {
            get
            {
                return this.Response.DataBuffer;
            }
        }

        /// <summary>
        /// Sets the trace data before post processing.
        /// </summary>
        /// <param name="dataIn">The data in.</param>
        /// <exception cref="VNAArgumentException">Wrong NumPoint</exception>
        internal void SetTraceDataBeforePostProcessing(float[] dataIn)
        {
            int numPoints = dataIn.Length / 2;
            try
            {
                // This check uses InOutData, not InOutDataAfterMFGC, because the buffer being
                // written sits before post-processing.
                if (numPoints != this.InOutData.Count)
                {
                    throw new VNAArgumentException(ExceptionEnum.WrongNumPoints, "Numpoint does not match", "Wrong NumPoint"); //pvcs note differrent parse file
                }
            }
            finally
            {
                // The response's own buffer is written, so every trace that shares this response
                // sees the new data.
                List<FloatComplex> dataBeforePP = this.Response.DataBuffer;
                lock (dataBeforePP)
                {
                    int startSweepIndex = 0;
                    for (int uIndx = 0; uIndx < numPoints; uIndx++)
                    {
                        float realValue = dataIn[startSweepIndex++];
                        float imagValue = dataIn[startSweepIndex++];
                        FloatComplex val = new FloatComplex(realValue, imagValue);
                        // The response buffer and InOutData receive the same value. An S-parameter
                        // also gets its raw interface buffer written, so later processing that
                        // reads raw data sees the same points.
                        dataBeforePP[uIndx] = this.InOutData[uIndx] = val;
                        if (this.Response is SParameter)
                        {
                            ((SParameter)this.Response).RawDataInterface.DataBuffer[uIndx] = val;
                        }
                        //NOTE: this is for round trip traces.  we aren't supposed to copy into any original input buffers 
                    }
                }
                // Traces that share the same S-parameter name have their time-domain block
                // requeued, because their time-domain result depends on this parameter's data.
                if (this.Response is SParameter)
                {//update the td traces for this sparam only
                    foreach (ITrace trace in this.ActionClass.ChannelComponents.TraceCollection)
                    {
                        if (trace.Response is SParameter)
                        {
                            if (((IResponseSetting)trace.Response).ParamName == ((IResponseSetting)this.Response).ParamName)
                            {
                                // The time-domain block is queued only when the option is licensed
                                // and a TimeDomain object exists.
                                if (trace.TimeDomainOptionsAvailable == true)
                                {//only do for params that we know are requiring both ch's of data
                                    ((Impl.PostProcessing.TimeDomain)trace.TimeDomain).AddToProcessQueue(true);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Saves the trace formatted data.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="tabflag">if set to <c>true</c> [tabflag].</param>
        /// <param name="useMemoryData">if set to <c>true</c> uses the memory data</param>
        /// <exception cref="VNAArgumentException">No Memory trace stored for this trace.</exception>
        public void SaveTraceFormattedData(string fileName, bool tabflag, bool useMemoryData)
        {
            try
            {
            // While the eye diagram is on, nothing is saved and no exception is raised.
            if (!this.EyeDiagramOn)
            {
                TXTformat txtformat = TXTformat.CSV;
                if (tabflag)
                {
                    txtformat = TXTformat.TabDelimitedText;
                }
                // This overload checks SaveRecallMemoryTraceAvailable, while the TXTformat
                // overload checks MemoryTraceAvailable. The two flags are not always equal.
                if (useMemoryData && !MemoryConfiguration.SaveRecallMemoryTraceAvailable)
                {
                    throw new VNAArgumentException(ExceptionEnum.NoMemoryTraceStored, "No Memory trace stored for this trace.", "Not Available.");
                }
                this.Helper.GenerateTraceFormattedDataFile(fileName, txtformat, useMemoryData);
            }
          }
          catch (VNAArgumentException e)
          {
            // Argument errors go back to the caller, while any other failure is only logged to the
            // event log.
            throw e;
          }
          catch (Exception ex)
          {
            // The caller is not told about this failure. The file may be missing or only partly
            // written.
            MtELWrapper.WriteErrorToEventLog("Exception caught in SaveTraceFormattedData.", ex);
          }
        }

        /// <summary>
        /// Saves the trace formatted data.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="txtformat">The txtformat.</param>
        /// <param name="useMemoryData">if set to <c>true</c> uses the memory data</param>
        /// <exception cref="VNAArgumentException">No Memory trace stored for this trace.</exception>
        public void SaveTraceFormattedData(string fileName, TXTformat txtformat, bool useMemoryData)
        {
          try
          {
            if (!this.EyeDiagramOn)
            {
              if (useMemoryData && !this.MemoryTraceAvailable)
              {
                  throw new VNAArgumentException(ExceptionEnum.NoMemoryTraceStored, "No Memory trace stored for this trace.", "Not Available.");
              }
                this.Helper.GenerateTraceFormattedDataFile(fileName, txtformat, useMemoryData);
            }
          }
          catch (VNAArgumentException e)
          {
            throw e;
          }
          catch (Exception ex)
          {
            MtELWrapper.WriteErrorToEventLog("Exception caught in SaveTraceFormattedData.", ex);
          }
        }

        /// <summary>
        /// Saves the trace un formatted data.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="tabflag">if set to <c>true</c> [tabflag].</param>
        /// <param name="useMemoryTrace">if set to <c>true</c> [use memory trace].</param>
        /// <exception cref="VNAArgumentException">No Memory trace stored for this trace.</exception>
        public void SaveTraceUnFormattedData(string fileName, bool tabflag, bool useMemoryTrace)
        {
          try
          {
            if (!this.EyeDiagramOn)
            {
              TXTformat txtformat = TXTformat.CSV;
              if (tabflag)
              {
                  txtformat = TXTformat.TabDelimitedText;
              }
              if (useMemoryTrace && !this.MemoryTraceAvailable)
              {
                  throw new VNAArgumentException(ExceptionEnum.NoMemoryTraceStored, "No Memory trace stored for this trace.", "Not Available.");
              }
                this.Helper.GenerateTraceUnFormattedDataFile(fileName, txtformat, useMemoryTrace);
            }
          }
          catch (VNAArgumentException ex)
          {
            throw ex;
          }
          catch (Exception ex)
          {
            MtELWrapper.WriteErrorToEventLog("Exception caught in SaveTraceFormattedData.", ex);
          }
        }

        /// <summary>
        /// Saves the trace un formatted data.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="txtformat">The txtformat.</param>
        /// <param name="useMemoryTrace">if set to <c>true</c> [use memory trace].</param>
        /// <exception cref="VNAArgumentException">No Memory trace stored for this trace.</exception>
        public void SaveTraceUnFormattedData(string fileName, TXTformat txtformat, bool useMemoryTrace)
        {
          try
          {
            if (!this.EyeDiagramOn)
            {
              if (useMemoryTrace && !this.MemoryTraceAvailable)
              {
                  throw new VNAArgumentException(ExceptionEnum.NoMemoryTraceStored, "No Memory trace stored for this trace.", "Not Available.");
              }
                this.Helper.GenerateTraceUnFormattedDataFile(fileName, txtformat, useMemoryTrace);
            }
          }
          catch (VNAArgumentException ex)
          {
            throw ex;
          }
          catch (Exception ex)
          {
            MtELWrapper.WriteErrorToEventLog("Exception caught in SaveTraceFormattedData.", ex);
          }
        }

        /// <summary>
        /// Recalls the formatted data.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="recallIntoMemory">if set to <c>true</c> [recall into memory].</param>
        public void RecallFormattedData(string fileName, bool recallIntoMemory)
        {
            if (!this.EyeDiagramOn)
            {
                this.Helper.ParseFormattedDataFile(fileName, recallIntoMemory);            
            
                if (recallIntoMemory)
                {
                    // This is set after parsing, so it overrides any value the parser set for this
                    // recall.
                    this.MemoryFormattedRecalled = true;
                    // The status message is suppressed for the NiDeviceCtrl application, where
                    // many traces are recalled in a row.
                    if (!SystemControl.Instance.IsNiDeviceCtrl)
                    {//not to be reported with the nidevicectrl (multi-port) app because it stacks up message because of all the trace recalls.
                        SystemControl.Instance.InformClientOfDisplayMessage("Note formatted data into memory is only temporary.", DisplayInfoType.StatusStrip);
                    }
                }
            }
        }
        /// <summary>
        /// Recalls the unformatted data.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="isIntoMemory">if set to <c>true</c> [is into memory].</param>
        public void RecallUnformattedData(string fileName, bool isIntoMemory)
        {
            if (!this.EyeDiagramOn)
            {
                // The flag is cleared before parsing, so the parser and later limit generation
                // treat the memory as unformatted.
                this.MemoryFormattedRecalled = false; // Note: Use this variable to get the final datapoints from the graph type conversion block
                // for manual limit generation to get the smarter initial limits
                this.Helper.ParseUnFormattedDataFile(fileName, isIntoMemory);    
            }
        }
        /// <summary>
        /// Enum to represent the traces data type per the current graphType.
        /// </summary>
        [Serializable]
        protected enum FinalDataEnum
        {
            /// <summary>
            /// Upper data is final
            /// </summary>
            upper = 0,
            /// <summary>
            /// lower is the final data
            /// </summary>
            lower,
            /// <summary>
            /// both upper and lower are final
            /// </summary>
            both
        }
        /// <summary>
        /// Gets the type of the trace data.
        /// </summary>
        /// <returns></returns>
        protected FinalDataEnum GetTraceDataType()
        {
            // Graph types not listed here default to upper, so a new graph type is treated as
            // upper-only until it is added.
            FinalDataEnum rtnValue = FinalDataEnum.upper;
            try
            {
                switch (this.GraphType)
                {
                    case GraphTypeEnum.LogMag:
                    case GraphTypeEnum.LogTimeReflection:
                    case GraphTypeEnum.LogPhaseRepeatability:
                    case GraphTypeEnum.UpperLinear_II:
                    case GraphTypeEnum.Capacitance:
                    case GraphTypeEnum.VSWRTR:
                    case GraphTypeEnum.PhaseOffset:
                    case GraphTypeEnum.FCSE_UpperPhase:
                    case GraphTypeEnum.Linear_RealPart:
                        rtnValue = FinalDataEnum.upper;
                        break;
                    case GraphTypeEnum.Phase:
                    case GraphTypeEnum.GroupDelay:
                    case GraphTypeEnum.PhaseRepeatability:
                    case GraphTypeEnum.Unwrapped_Phase:
                    case GraphTypeEnum.TimeReflection:
                    case GraphTypeEnum.MagPhaseRepeatability:
                    case GraphTypeEnum.GD_UnwrappedPhase:
                        rtnValue = FinalDataEnum.lower;
                        break;
                    case GraphTypeEnum.Smith:
                    case GraphTypeEnum.MagPlane:
                    case GraphTypeEnum.LinearPolar:
                    case GraphTypeEnum.LogPolar:
                    case GraphTypeEnum.SmithPolar:
                    case GraphTypeEnum.ExtendedPhasePolar:
                    case GraphTypeEnum.ExtendedLogPolar:
                    case GraphTypeEnum.LinearMagNPhasePolar:
                    case GraphTypeEnum.LinearMagPolar:
                    case GraphTypeEnum.LinearRealPolar:
                    case GraphTypeEnum.LogMagNPhasePolar:
                    case GraphTypeEnum.LogMagPolar:
                    case GraphTypeEnum.LogRealPolar:
                    case GraphTypeEnum.Inverse_Smith:
                    case GraphTypeEnum.ContourAdmittance:
                    case GraphTypeEnum.ContourImpedance:
                    case GraphTypeEnum.ContourLnGamma:
                    case GraphTypeEnum.ContourSParam:
                        rtnValue = FinalDataEnum.both;
                        break;
                }
            }
            catch
            {
                throw;
            }
            return rtnValue;
        }

        /// <summary>
        /// Autoscales this instance.
        /// </summary>
        public void Autoscale()
        {
            // These three graph types use the group-delay worker, and all others use the generic
            // worker.
            AutoScaleWorker trace;
            switch (GraphType)
            {
                case GraphTypeEnum.GroupDelay:
                case GraphTypeEnum.MagPhaseRepeatability:
                case GraphTypeEnum.GD_UnwrappedPhase:
                    trace = new GroupDelayScaleWorker(this);
                    break;
                default:
                    trace = new AutoScaleWorker(this);
                    break;
            }
            trace.Invoke();
            // Graph types with data in both parts also get the sub-trace worker, which runs once
            // after the main scaling.
            if (GetTraceDataType() == FinalDataEnum.both)
            {//do this only once
                SubTraceAutoScaleWorker subTrace = new SubTraceAutoScaleWorker(this);
                subTrace.Invoke();
            }
        }

        /// <summary>
        /// Gets a value indicating whether [time domain options available].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [time domain options available]; otherwise, <c>false</c>.
        /// </value>
        public bool TimeDomainOptionsAvailable
        {
            get
            {
                // Both the licensed option and a TimeDomain instance are required. Code that
                // reaches TimeDomain goes through this check first.
                if (SystemControl.Instance.Configuration.OptionsAvailable.TimeDomain_002 && this.TimeDomain != null)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [eye diagram option available].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [eye diagram option available]; otherwise, <c>false</c>.
        /// </value>
        public bool EyeDiagramOptionAvailable
        {
            get
            {
                if (SystemControl.Instance.Configuration.OptionsAvailable.EyeDiagram_047 && this.EyeDiagram != null)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [eye diagram on].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [eye diagram on]; otherwise, <c>false</c>.
        /// </value>
        public bool EyeDiagramOn
        {
            get
            {
                // EyeDiagram is dereferenced only after the option check has confirmed it is not
                // null.
                if (this.EyeDiagramOptionAvailable && this.EyeDiagram.EyeDiagramIsOn)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [has gate shown].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [has gate shown]; otherwise, <c>false</c>.
        /// </value>
        public bool HasGateShown
        {
            get
            {
                return this.TimeDomainOptionsAvailable && this.TimeDomain.HasGateShown;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [calculate TD gate].
        /// </summary>
        /// <value>
        /// <c>true</c> if [calculate TD gate]; otherwise, <c>false</c>.
        /// </value>
        public bool CalculateTDGate
        {
            get
            {
                return calcTDGate;
            }
            set
            {
                calcTDGate = value;
            }
        }
        /// <summary>
        /// Performs the needed action for phase offset change for a method already being memory math.
        /// </summary>
        public void PerformNeededActionForPhaseOffsetChange()
        {
            // Passing true tells graph conversion that memory math is already active, whereas a
            // formatted recall passes false.
            InformGraphConversionOfMemoryTrace(true);
        }

        /// <summary>
        /// Gets or sets the group delay order.
        /// </summary>
        /// <value>
        /// The group delay order.
        /// </value>
        public GroupDelayOrderTypeEnum GroupDelayOrder
        {
            get
            {
                return groupDelayOrder;
            }
            set
            {
                groupDelayOrder = value;
            }
        }

    }
}
