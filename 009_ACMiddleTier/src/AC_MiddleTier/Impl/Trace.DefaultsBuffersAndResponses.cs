using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Diagnostics.CodeAnalysis;
using CenterSpace.NMath.Core;
using AC_MiddleTier.Impl.PostProcessing;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using System.Diagnostics;
using System.Drawing;
using BrireZo;
using AC_DspTypes;

namespace AC_MiddleTier.Impl
{
	///<summary>
    ///Implementation of ITrace
    ///</summary>
	internal partial class Trace : ITrace, ISerializable, IIParentTrace, IDisposable
	{
        /// <summary>
        ///Sets all the settings for a trace to the power up state.
        /// </summary>
        internal void SetToDefault()
        {
            // Each defaulting stage below has its own try/catch, so one failing stage is logged
            // and the remaining stages still reset. Only the last exception caught is kept and
            // rethrown at the end; earlier ones survive only in the event log.
            Exception exceptionToReThrow = null;
            try
            {
                // Fallback values for traces that the per-trace tables leave untouched. Without an
                // external test set, traces after the fourth keep S11 and log magnitude here and
                // are hidden.
                MTEnum.ResponseEnum response = MTEnum.ResponseEnum.S11;
                MTEnum.GraphTypeEnum graph = MTEnum.GraphTypeEnum.LogMag;

                #region Initialize trace defaults 

                // With the external ports test set on, traces five to sixteen get their own
                // S-parameter defaults but start hidden. Otherwise only the first four traces are
                // defined.
                if (SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
                {
                    // isDisplay is a field passed by ref, so the table writes the visibility
                    // straight into this trace.
                    defaultTraceWithExtTestSet(ref response, ref graph, ref isDisplay);
                }
                else
                {
                    defaultTrace(ref response, ref graph, ref isDisplay);
                }
                #endregion

                try
                {
                    // The response is set first because the lines that follow configure members of
                    // the response collection, such as UserDefine and the optical power responses.
                    this.SetResponse(response);
                    this.noiseFigurePostProcessing = MTEnum.NoiseFigurePostProcessingEnum.SourceSideNoiseFigureMagnitude;
                    // The user-defined response defaults to the ratio B over A, driven from port
                    // 1.
                    this.UserDefine.DrivingPort = MTEnum.PortNumberEnum.Port1;
                    this.UserDefine.Denominator = MTEnum.ParamDefEnum.A;
                    this.UserDefine.Numerator = MTEnum.ParamDefEnum.B;
                    this.noiseFigureResponseConfiguration = MTEnum.NoiseFigureResponseConfigurationEnum.S21AndNF_S11;
                    this.ExternalAnalog1.DrivingPort = MTEnum.PortNumberEnum.Port1;
                    this.ExternalAnalog2.DrivingPort = MTEnum.PortNumberEnum.Port1;
                    this.MeanOpticalPower1.DrivingPort = MTEnum.PortNumberEnum.Port1;
                    // The default responsivity of 0.65 is set on both mean optical power
                    // responses, so they start out identical.
                    this.MeanOpticalPower1.Responsivity = 0.65F;
                    this.MeanOpticalPower2.DrivingPort = MTEnum.PortNumberEnum.Port1;
                    this.MeanOpticalPower2.Responsivity = 0.65F;
                }
                catch (Exception ex)
                {
                    // The trace number is put after a trailing period in the message, as in the
                    // other log lines of this method.
                    MtELWrapper.WriteErrorToEventLog("Exception caught when trying to default trace response related items for ." + traceNum.ToString(), ex);
                    exceptionToReThrow = ex;
                }

                this.DisplayAnnotation = true;

                try
                {
                    ((Scaling)this.Scaling).SetToDefault();
                }
                catch (Exception ex)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught when trying to default scaling items for ." + traceNum.ToString(), ex);
                    exceptionToReThrow = ex;
                }

                try
                {
                    mathOperation.SetToDefault();
                    ((EquationEditorParser)this.equationEditorParser).SetToDefault(EquationEditorHelperFunctions.GetCurrentChannelNum(this.ActionClass));
                    ((TraceMemoryConfiguration)this.MemoryConfiguration).SetToDefault();
                    // Memory is marked unavailable, and its point count and raw buffer are emptied
                    // below, so no stale memory trace survives a reset.
                    this.memoryTraceAvailable = false;

                    // NumPoints is written only when it is not already zero, which skips any work
                    // the setter does for an unchanged value.
                    if (this.MemoryData.NumPoints != 0)
                    {
                        this.MemoryData.NumPoints = 0;
                    }
                    this.MemoryRawBuf.Clear();
                    this.ViewTraceMode = MTEnum.ViewTraceEnum.Fine;
                    // This asks the graph type conversion to recalculate memory data on its next
                    // pass, now that the memory buffers are empty.
                    this.graphTypeConversion.CalculateMemoryData = true;
                }
                catch (Exception ex)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught when trying to default traceoperation related items.", ex);
                    exceptionToReThrow = ex;
                }

                // After a reset the trace name is just the trace number, and the alternate name is
                // hidden.
                this.TraceName = this.traceNum.ToString();
                this.DisplayAltTraceName = false;
                this.TraceCouplingGroup = MTEnum.GraphFormatCouplingGroup.CouplingGroup1;
                // The reference impedance is reset to 50 + 0j. GetAppropriateTraceImpedance scales
                // this value for mixed-mode responses.
                traceImpedanceComplex.Real = 50.0F;
                traceImpedanceComplex.Imag = 0;

                try
                {
                    ((PostProcessing.TraceConversion)this.traceConversion).SetToDefault();
                }
                catch (Exception ex)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught when trying to default trace conversion items for ." + traceNum.ToString(), ex);
                    exceptionToReThrow = ex;
                }

                try
                {
                    // Time domain is reset only when that option is available. Eye diagram is
                    // nested inside it, so eye diagram is never reset when time domain is
                    // unavailable.
                    if (this.TimeDomainOptionsAvailable)
                    {
                        ((PostProcessing.TimeDomain)this.TimeDomain).SetToDefault();

                        // An eye diagram failure is caught here, so it does not skip the time
                        // domain failure path below, which would log it a second time.
                        try
                        {
                            if (this.EyeDiagramOptionAvailable)
                            {
                                ((PostProcessing.EyeDiagram)this.eyeDiagram).SetToDefault();
                            }
                        }
                        catch (Exception ex)
                        {
                            MtELWrapper.WriteErrorToEventLog("Exception caught when trying to default trace EyeDiagram related items for ." + traceNum.ToString(), ex);
                            exceptionToReThrow = ex;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught when trying to default trace timeDomain items for ." + traceNum.ToString(), ex);
                    exceptionToReThrow = ex;
                }

                // The graph type is applied after the time domain reset, so the format chosen by
                // the trace table is the one that remains.
                this.GraphType = graph;

                try
                {
                    ((PostProcessing.Smoothing)this.Smoothing).SetToDefault();
                }
                catch (Exception ex)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught when trying to default trace smoothing items for ." + traceNum.ToString(), ex);
                    exceptionToReThrow = ex;
                }

                try
                {
                    ((PostProcessing.GroupDelay)this.GroupDelay).SetToDefault();
                }
                catch (Exception ex)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught when trying to default trace groupDelay items for ." + this.traceNum.ToString(), ex);
                    exceptionToReThrow = ex;
                }
                try
                {
                    ((PostProcessing.DifferentialAmPm)this.DiffAmPm).SetToDefault();
                }
                catch (Exception ex)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught when trying to default trace DiffAmPm items for ." + this.traceNum.ToString(), ex);
                    exceptionToReThrow = ex;
                }
                try
                {
                    ((PostProcessing.GainCompression)this.GainCompression).SetToDefault();
                }
                catch (Exception ex)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught when trying to default gain compression items for ." + this.traceNum.ToString(), ex);
                    exceptionToReThrow = ex;
                }
                try
                {
                    ((PostProcessing.MFGC)this.MFGC).SetToDefault();
                }
                catch (Exception ex)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught when trying to default MFGC items for ." + this.traceNum.ToString(), ex);
                    exceptionToReThrow = ex;
                }
                try
                {
                    // Secondary match correction may not have been created, so a null object is
                    // skipped rather than defaulted.
                    if (this.secondaryMatchCorr != null)
                    {
                        ((PostProcessing.SecondaryMatchCorrection)this.secondaryMatchCorr).SetToDefault();
                    }
                }
                catch (Exception ex)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught when trying to default trace secondary match items for ." + traceNum.ToString(), ex);
                    exceptionToReThrow = ex;
                }
                // The exception is rethrown only after every stage has had its chance to reset.
                if (exceptionToReThrow != null)
                {
                    throw exceptionToReThrow;
                }
            }
            catch (Exception ex)
            {
                // This logs again at trace level. A stage exception gets logged twice, once in its
                // own handler and once here. "throw ex" resets the stack trace of the exception.
                MtELWrapper.WriteErrorToEventLog("Exception caught when trying to default trace items for ." + traceNum.ToString(), ex);
                throw ex;
            }
        }

        /// <summary>
        /// Sets all the settings for a trace to the power up state.
        /// </summary>
        /// <param name="res">ResponseEnum res</param>
        /// <param name="graphT">GraphTypeEnum graph</param>
        /// <param name="isDisplay">Display or hide the trace.</param>
        private void defaultTrace(ref MTEnum.ResponseEnum res, ref MTEnum.GraphTypeEnum graphT, ref bool isDisplay)
        {
            // Traces one to four get S11, S12, S21 and S22. The reflection traces use the linear polar chart and
            // the transmission traces use log magnitude. Any other trace keeps the caller's
            // response and graph and is hidden.
            switch (this.traceNum)
            {
                case MTEnum.TraceEnum.First:
                    res = MTEnum.ResponseEnum.S11;
                    graphT = MTEnum.GraphTypeEnum.LinearPolar;
                    isDisplay = true;
                    break;
                case MTEnum.TraceEnum.Second:
                    res = MTEnum.ResponseEnum.S12;
                    graphT = MTEnum.GraphTypeEnum.LogMag;
                    isDisplay = true;
                    break;
                case MTEnum.TraceEnum.Third:
                    res = MTEnum.ResponseEnum.S21;
                    graphT = MTEnum.GraphTypeEnum.LogMag;
                    isDisplay = true;
                    break;
                case MTEnum.TraceEnum.Fourth:
                    res = MTEnum.ResponseEnum.S22;
                    graphT = MTEnum.GraphTypeEnum.LinearPolar;
                    isDisplay = true;
                    break;
                default:
                    isDisplay = false;
                    break;
            }
        }

        /// <summary>
        /// Sets all the settings for a trace to the power up state.
        /// </summary>
        /// <param name="res">ResponseEnum res</param>
        /// <param name="graphT">GraphTypeEnum graph</param>
        /// <param name="isDisplay">Display or hide the trace.</param>
        private void defaultTraceWithExtTestSet(ref MTEnum.ResponseEnum res, ref MTEnum.GraphTypeEnum graphT, ref bool isDisplay)
        {
            // This has the same first four traces as defaultTrace. Traces five to sixteen cover
            // the rest of the 4x4 S matrix in row order, all hidden. S33 and S44 use the Smith chart, like
            // the other reflection terms.
            switch (this.traceNum)
            {
                case MTEnum.TraceEnum.First:
                    res = MTEnum.ResponseEnum.S11;
                    graphT = MTEnum.GraphTypeEnum.LinearPolar;
                    isDisplay = true;
                    break;
                case MTEnum.TraceEnum.Second:
                    res = MTEnum.ResponseEnum.S12;
                    graphT = MTEnum.GraphTypeEnum.LogMag;
                    isDisplay = true;
                    break;
                case MTEnum.TraceEnum.Third:
                    res = MTEnum.ResponseEnum.S21;
                    graphT = MTEnum.GraphTypeEnum.LogMag;
                    isDisplay = true;
                    break;
                case MTEnum.TraceEnum.Fourth:
                    res = MTEnum.ResponseEnum.S22;
                    graphT = MTEnum.GraphTypeEnum.LinearPolar;
                    isDisplay = true;
                    break;
                case MTEnum.TraceEnum.Fifth:
                    res = MTEnum.ResponseEnum.S13;
                    isDisplay = false;
                    graphT = MTEnum.GraphTypeEnum.LogMag;
                    break;
                case MTEnum.TraceEnum.Sixth:
                    res = MTEnum.ResponseEnum.S14;
                    isDisplay = false;
                    graphT = MTEnum.GraphTypeEnum.LogMag;
                    break;
                case MTEnum.TraceEnum.Seventh:
                    res = MTEnum.ResponseEnum.S23;
                    isDisplay = false;
                    graphT = MTEnum.GraphTypeEnum.LogMag;
                    break;
                case MTEnum.TraceEnum.Eight:
                    res = MTEnum.ResponseEnum.S24;
                    isDisplay = false;
                    graphT = MTEnum.GraphTypeEnum.LogMag;
                    break;
                case MTEnum.TraceEnum.Nineth:
                    res = MTEnum.ResponseEnum.S31;
                    isDisplay = false;
                    graphT = MTEnum.GraphTypeEnum.LogMag;
                    break;
                case MTEnum.TraceEnum.Tenth:
                    res = MTEnum.ResponseEnum.S32;
                    isDisplay = false;
                    graphT = MTEnum.GraphTypeEnum.LogMag;
                    break;
                case MTEnum.TraceEnum.Eleventh:
                    res = MTEnum.ResponseEnum.S33;
                    isDisplay = false;
                    graphT = MTEnum.GraphTypeEnum.LinearPolar;
                    break;
                case MTEnum.TraceEnum.Twelvth:
                    res = MTEnum.ResponseEnum.S34;
                    isDisplay = false;
                    graphT = MTEnum.GraphTypeEnum.LogMag;
                    break;
                case MTEnum.TraceEnum.Thirteenth:
                    res = MTEnum.ResponseEnum.S41;
                    isDisplay = false;
                    graphT = MTEnum.GraphTypeEnum.LogMag;
                    break;
                case MTEnum.TraceEnum.Fourteenth:
                    res = MTEnum.ResponseEnum.S42;
                    isDisplay = false;
                    graphT = MTEnum.GraphTypeEnum.LogMag;
                    break;
                case MTEnum.TraceEnum.Fifteenth:
                    res = MTEnum.ResponseEnum.S43;
                    isDisplay = false;
                    graphT = MTEnum.GraphTypeEnum.LogMag;
                    break;
                case MTEnum.TraceEnum.Sixteenth:
                    res = MTEnum.ResponseEnum.S44;
                    isDisplay = false;
                    graphT = MTEnum.GraphTypeEnum.LinearPolar;
                    // There is no default branch, so a trace outside First to Sixteenth leaves
                    // res, graphT and isDisplay unchanged.
                    break;
            }
        }

		/// <summary>
		/// Sets or Gets the TracePostProcessingStartBlock.
		/// </summary>
		/// <value>StartTracePostProcessingBlock value.</value>
		public StartTracePostProcessingBlock TracePostProcessingStartBlock
		{
			get
			{
				return tracePostProcessingStartBlock;
			}
			set
			{
				tracePostProcessingStartBlock = value;
			}
		}

		/// <summary>
		/// Sets or Gets the IMDViewCalculationBlock.
		/// </summary>
		/// <value>IMDViewCalc value.</value>
		public IMDViewCalc IMDViewCalculationBlock
		{
			get { return imdCalc; }
			set { imdCalc = value; }
		}

		/// <summary>
		/// Sets or Gets the DataBeforeTraceMathBlock.
		/// </summary>
		/// <value>GetDataBeforeMemMath value.</value>
		internal GetDataBeforeMemMath DataBeforeTraceMathBlock
		{
			get { return dataBeforeTraceMathBlock; }
			set { dataBeforeTraceMathBlock = value; }
		}

        /// <summary>
        /// Returns the trace impedance.  When impedance transformation is not applied and the response
        /// is a mixed-mode parameter, differential-mode terms return 2 * TraceImpedanceComplex and
        /// common-mode terms return TraceImpedanceComplex / 2.
        /// </summary>
        /// <returns></returns>
        public FloatComplex GetAppropriateTraceImpedance()
        {
            // With transformation off, Sdd terms get twice the impedance and Scc terms get half.
            // For example, 50 Ω becomes 100 Ω differential and 25 Ω common. Other responses,
            // including mixed-mode types not listed, return the stored value unchanged.
            FloatComplex exportValue = this.TraceImpedanceComplex;

            if (!this.ActionClass.ChannelComponents.ImpedanceTransformation.IsApply)
            {
                if (this.Response.ParamName == MTEnum.ResponseEnum.MixedModeSdd)
                {
                    switch (this.MixedMode.ResponseType)
                    {
                        case MTEnum.MixedModeEnum.Sdd11:
                        case MTEnum.MixedModeEnum.Sdd22:
                        case MTEnum.MixedModeEnum.Sdd12:
                        case MTEnum.MixedModeEnum.Sdd21:
                        case MTEnum.MixedModeEnum.Sdd11Meas:
                        case MTEnum.MixedModeEnum.Sdd22Meas:
                            // Both parts of the complex impedance are scaled, so 50 + 10j becomes
                            // 100 + 20j.
                            exportValue = 2 * exportValue;
                            break;
                        case MTEnum.MixedModeEnum.Scc11:
                        case MTEnum.MixedModeEnum.Scc22:
                        case MTEnum.MixedModeEnum.Scc12:
                        case MTEnum.MixedModeEnum.Scc21:
                        case MTEnum.MixedModeEnum.Scc11Meas:
                        case MTEnum.MixedModeEnum.Scc22Meas:
                            exportValue /= 2.0F;
                            break;
                        default:
                            break;
                    }
                }
            }

            return exportValue;
        }

		/// <summary>
		/// Query to see if differential AM/PM is supported in the current application mode
		/// </summary>
		private bool DifferentialAMPMValidInPulseMode()
		{
			// Outside pulsed measurement this is always true. In pulsed mode only the synthetic
			// modes allow differential AM/PM.
			bool result = true;
			Channel channel = (Channel)SystemControl.Instance.ChannelCollection[(int)ActionClass.ChannelNumber];
			if (channel.ApplicationMeasurementType == MTEnum.ApplicationMeasurementEnum.Pulsed)
			{
				switch (channel.TransmisionReflection.PulseSetup.PulseMode)
				{
					case MTEnum.PulseMode.SyntheticInternal:
					case MTEnum.PulseMode.SyntheticExternal:
						break;
					default:
						result = false;
						break;
				}
			}
			return result;
		}

		/// <summary>
		/// Query to see if group delay is supported in the current application mode
		/// </summary>
		private bool GroupDelayValidInPulseMode()
		{
			// This is the inverse rule of the AM/PM check. Group delay is blocked only in the
			// integrated pulse modes, so any other pulse mode allows it.
			bool result = true;
			Channel channel = (Channel)SystemControl.Instance.ChannelCollection[(int)ActionClass.ChannelNumber];

			if (channel.ApplicationMeasurementType == MTEnum.ApplicationMeasurementEnum.Pulsed)
			{
				MTEnum.PulseMode pm = channel.TransmisionReflection.PulseSetup.PulseMode;
				if (pm == MTEnum.PulseMode.IntegratedInternal ||
					pm == MTEnum.PulseMode.IntegratedExternal)
				{
					result = false;
				}
			}
			return result;
		}
		/// <summary>
		/// Both the global IMD view object and the channel's IMD view setting must be on.
		/// </summary>
		private bool IsInIMDView { get { return (SystemControl.Instance.IMDViewObjectCreated && this.ActionClass.ChannelComponents.ApplicationConfiguration.IsIMDViewOn); } }

		/// <summary>
		/// Data before transition to reference plane
		/// </summary>
		public List<FloatComplex> DataBeforeRefPlane
		{
			get
			{
				// The getter creates a placeholder of 500 points all equal to 1 on first read, so
				// callers never get null.
				if (dataBeforeRefPlane == null)
				{
					dataBeforeRefPlane = new List<FloatComplex>(500);
					FloatComplex one = new FloatComplex(1.0f);
					for (int i = 0; i < 500; ++i)
						dataBeforeRefPlane.Add(one);
				}

				return dataBeforeRefPlane;
			}
			set
			{
				// Any placeholder built here is replaced at once by value. Assigning null leaves
				// the field null, and the next get then rebuilds the 500-point default.
				if (dataBeforeRefPlane == null)
				{
					dataBeforeRefPlane = new List<FloatComplex>();
					FloatComplex one = new FloatComplex(1.0f);
					for (int i = 0; i < 50; ++i)
						dataBeforeRefPlane.Add(one);
				}

				dataBeforeRefPlane = value;
			}
		}

		/// <summary>
		/// Gets or sets the List of Memory Buffers of the Trace Specified at Construction!
		/// </summary>
		/// <value>The memory buffers.</value>
		public TraceMemoryBuff MemoryBuffers
		{
			get { return memoryBuffers; }
			set { memoryBuffers = value; }
		}

		/// <summary>
		/// Gets or sets the List of Data Buffers of the Trace Specified at Construction!
		/// </summary>
		/// <value>The Trace buffers.</value>
		public TraceDataBuff TraceBuffers
		{
			get { return traceBuffers; }
			set { traceBuffers = value; }
		}

        /// <summary>
        /// Gets the List of Data Buffers of the Trace Specified at Construction!
        /// </summary>
        /// <value>The Trace buffers.</value>
        /// <remarks>This property differs from TraceBuffers in that it is a Read-Only interface.</remarks>
        public ITraceDataBuffs TracePostProcessingDataBuffers
        {
            // This returns the same buffer object as TraceBuffers, but through the read-only
            // interface.
            get { return traceBuffers; }
        }

		/// <summary>
		/// Gets or sets the memory raw buf, which represents the measuared data for this trace.
		/// </summary>
		/// <value>The memory raw buf.</value>
		public List<FloatComplex> MemoryRawBuf
		{
			// This indexes MemoryBuffers by enum. The list belongs to MemoryBuffers, so setting it
			// here replaces that entry.
			get { return MemoryBuffers[ MTEnum.TraceMemoryBuffEnum.MemoryRaw ]; }
			internal set { MemoryBuffers[ MTEnum.TraceMemoryBuffEnum.MemoryRaw ] = value; }
		}

		/// <summary>
		/// Gets or sets the memory in out buf.
		/// </summary>
		/// <value>The memory in out buf.</value>
		public List<FloatComplex> MemoryInOutBuf
		{
			get { return MemoryBuffers[ MTEnum.TraceMemoryBuffEnum.MemoryInOut ]; }
			internal set { MemoryBuffers[ MTEnum.TraceMemoryBuffEnum.MemoryInOut ] = value; }
		}

        /// <summary>
        /// Gets data from gate in Time Domain
        /// </summary>
        public List<FloatComplex> GateRawBuf
        {
            get
            {
                // This reads the time domain block directly. No availability check is made here.
                return this.timeDomain.RawGateData;
            }
        }

		/// <summary>
		/// Gets or sets the current buff id.
		/// </summary>
		/// <value>The current buff id.</value>
		public MTEnum.TraceBuffEnum CurrentBuffId
		{
			get { return currentBuffId; }
			internal set { currentBuffId = value; }
		}

		/// <summary>
		/// Gets or sets the final data buffers, which are created by GetTraceDataInFormat.
		/// </summary>
		/// <value>The final data buffers.</value>
		public List<IFinalData> FinalDataBuffers
		{
			get { return finalDataBuffers; }
			internal set { finalDataBuffers = value; }
		}

		/// <summary>
		/// Gets or sets the memory data buffers.
		/// </summary>
		/// <value>The memory data buffers.</value>
		public List<IFinalData> MemoryDataBuffers
		{
			get { return memoryDataBuffers; }
			internal set { memoryDataBuffers = value; }
		}

		/// <summary>
		/// Gets or sets the gate data buffers.
		/// </summary>
		/// <value>The gate data buffers.</value>
		public List<IFinalData> GateDataBuffers
		{
			get { return gateDataBuffers; }
			internal set { gateDataBuffers = value; }
		}

		/// <summary>
		/// Gets or sets the graph type conversion, which calculates memory data, and gate data when needed.
		/// </summary>
		/// <value>The graph type conversion.</value>
		public GraphTypeConversion GraphTypeConversion
		{
			get { return graphTypeConversion; }
			set { graphTypeConversion = value; }
		}

		#region Response Params

		/// <summary>
		/// Gets the S11.
		/// </summary>
		internal IResponse S11
		{
			get
			{
				return responseCollection[ MTEnum.ResponseEnum.S11 ];
			}
		}

		/// <summary>
		/// Gets the S22.
		/// </summary>
		internal IResponse S22
		{
			get
			{
				return responseCollection[ MTEnum.ResponseEnum.S22 ];
			}
		}

		/// <summary>
		/// Gets the BxOver1.
		/// </summary>
		internal IResponse BxOver1
		{
			get
			{
				return responseCollection[ MTEnum.ResponseEnum.ReceiverRatio ];
			}
		}

		/// <summary>
		/// Gets the AxOver1.
		/// </summary>
		internal IResponse AxOver1
		{
			get
			{
				return responseCollection[ MTEnum.ResponseEnum.SourceRatio ];
			}
		}

		/// <summary>
		/// Gets the S12.
		/// </summary>
		internal IResponse S12
		{
			get
			{
				return responseCollection[ MTEnum.ResponseEnum.S12 ];
			}
		}

		/// <summary>
		/// Gets the S21.
		/// </summary>
		internal IResponse S21
		{
			get
			{
				return responseCollection[ MTEnum.ResponseEnum.S21 ];
			}
		}

		/// <summary>
		/// Gets the S13.
		/// </summary>
		internal IResponse S13
		{
			get
			{
				return responseCollection[ MTEnum.ResponseEnum.S13 ];
			}
		}

		/// <summary>
		/// Gets the S23.
		/// </summary>
		internal IResponse S23
		{
			get
			{
				return responseCollection[ MTEnum.ResponseEnum.S23 ];
			}
		}

		/// <summary>
		/// Gets the S31.
		/// </summary>
		internal IResponse S31
		{
			get
			{
				return responseCollection[ MTEnum.ResponseEnum.S31 ];
			}
		}

		/// <summary>
		/// Gets the S32.
		/// </summary>
		internal IResponse S32
		{
			get
			{
				return responseCollection[ MTEnum.ResponseEnum.S32 ];
			}
		}

		/// <summary>
		/// Gets the S33.
		/// </summary>
		internal IResponse S33
		{
			get
			{
				return responseCollection[ MTEnum.ResponseEnum.S33 ];
			}
		}

		/// <summary>
		/// Gets the S14.
		/// </summary>
		internal IResponse S14
		{
			get
			{
				return responseCollection[ MTEnum.ResponseEnum.S14 ];
			}
		}

		/// <summary>
		/// Gets the S24.
		/// </summary>
		internal IResponse S24
		{
			get
			{
				return responseCollection[ MTEnum.ResponseEnum.S24 ];
			}
		}

		/// <summary>
		/// Gets the S34.
		/// </summary>
		internal IResponse S34
		{
			get
			{
				return responseCollection[ MTEnum.ResponseEnum.S34 ];
			}
		}

		/// <summary>
		/// Gets the S41.
		/// </summary>
		internal IResponse S41
		{
			get
			{
				return responseCollection[ MTEnum.ResponseEnum.S41 ];
			}
		}

		/// <summary>
		/// Gets the S42.
		/// </summary>
		internal IResponse S42
		{
			get
			{
				return responseCollection[ MTEnum.ResponseEnum.S42 ];
			}
		}

		/// <summary>
		/// Gets the S43.
		/// </summary>
		internal IResponse S43
		{
			get
			{
				return responseCollection[ MTEnum.ResponseEnum.S43 ];
			}
		}

		/// <summary>
		/// Gets the S44.
		/// </summary>
		internal IResponse S44
		{
			get
			{
				return responseCollection[ MTEnum.ResponseEnum.S44 ];
			}
		}

		/// <summary>
		/// Gets the ExternalAnalog1.
		/// </summary>
		public IResponse ExternalAnalog1
		{
			get
			{
				// The "as" cast returns null if the stored response is not an IResponse. The
				// optical power getters use a direct cast instead, which throws on a wrong type.
				return responseCollection[ MTEnum.ResponseEnum.ExternalAnalog1 ] as IResponse;
			}
		}

		/// <summary>
		/// Gets the ExternalAnalog2.
		/// </summary>
		public IResponse ExternalAnalog2
		{
			get
			{
				return responseCollection[ MTEnum.ResponseEnum.ExternalAnalog2 ];
			}
		}

		/// <summary>
		/// Gets the MeanOpticalPower1.
		/// </summary>
        public IMeanOpticalPowerResponse MeanOpticalPower1
		{
			get
			{
                return (IMeanOpticalPowerResponse)responseCollection[MTEnum.ResponseEnum.MeanOpticalPower1];
			}
		}

		/// <summary>
		/// Gets the MeanOpticalPower2.
		/// </summary>
        public IMeanOpticalPowerResponse MeanOpticalPower2
		{
			get
			{
                return (IMeanOpticalPowerResponse)responseCollection[MTEnum.ResponseEnum.MeanOpticalPower2];
			}
		}

		/// <summary>
		/// Gets the UserDefine.
		/// </summary>
		public IResponse UserDefine
		{
			get
			{
				return responseCollection[ MTEnum.ResponseEnum.UserDefine ];
			}
		}

		/// <summary>
		/// Gets the MixedMode S Parameter Responses.
		/// </summary>
		public IResponse MixedModeResponse
		{
			get
			{
				return responseCollection[ MTEnum.ResponseEnum.MixedMode ];
			}
		}

		/// <summary>
		/// Gets the Switch Correction A2/A1 Response.
		/// </summary>
		public IResponse SwitchCorrectionTermA2A1
		{
			get
			{
				return responseCollection[ MTEnum.ResponseEnum.SwitchCorrectionTermA2A1 ];
			}
		}

		/// <summary>
		/// Gets the Switch Correction A3/A1 Response.
		/// </summary>
		public IResponse SwitchCorrectionTermA3A1
		{
			get
			{
				return responseCollection[ MTEnum.ResponseEnum.SwitchCorrectionTermA3A1 ];
			}
		}

		/// <summary>
		/// Gets the Switch Correction A4/A2 Response.
		/// </summary>
		public IResponse SwitchCorrectionTermA4A2
		{
			get
			{
				return responseCollection[ MTEnum.ResponseEnum.SwitchCorrectionTermA4A2 ];
			}
		}

		/// <summary>
		/// Gets the Switch Correction A3/A2 Response.
		/// </summary>
		public IResponse SwitchCorrectionTermA3A2
		{
			get
			{
				return responseCollection[ MTEnum.ResponseEnum.SwitchCorrectionTermA3A2 ];
			}
		}

		/// <summary>
		/// Gets the Switch Correction A4/A1 Response.
		/// </summary>
		public IResponse SwitchCorrectionTermA4A1
		{
			get
			{
				return responseCollection[ MTEnum.ResponseEnum.SwitchCorrectionTermA4A1 ];
			}
		}

		/// <summary>
		/// Gets the Mixed Mode object.
		/// </summary>
		public IMixedModeResponse MixedMode
		{
			get
			{
				// A direct cast, so it throws if the MixedModeSdd entry does not implement
				// IMixedModeResponse. GetAppropriateTraceImpedance reads through this property.
				return (IMixedModeResponse)this.MixedModeResponse;
			}
		}

		internal IResponse NoisePower
		{
			get
			{
				return responseCollection[ MTEnum.ResponseEnum.NoisePower ];
			}
		}
		#endregion

		/// <summary>
		/// Gets or Sets the TracePostProcessingController
		/// </summary>
		/// <value>The trace post processing controller.</value>
		public PostProcessingController TracePostProcessingController
		{
			get
			{
				return tracePostProcessingController;
			}
			internal set
			{
				tracePostProcessingController = value;
			}
		}

		/// <summary>
		/// Sets or Gets the Color of the trace.
		/// </summary>
		/// <value>System.Drawing.Color value.</value>
		public System.Drawing.Color Color
		{
			get
			{
				return traceColor;
			}
			set
			{
                // The finally block raises TraceColorChangeEvent after every assignment, even when
                // the value is unchanged.
                try
                {
                    traceColor = value;
                }
                catch (Exception e)
                {
                    throw e;
                }
                finally
                {
                    //Invoke the Delegate to launch the Event
                    if (TraceColorChangeEvent != null)
                    {
                        TraceColorChangeEvent(this,
                        new ThreeParamEventArgs<System.Drawing.Color>(
                        this.traceColor, this.ActionClass.ChannelNumber, this.ActionClass.AppName));
                    }
                }
			}
		}

		/// <summary>
		/// Sets or Gets the Scaling.
		/// </summary>
		/// <value>Scaling value.</value>
		public IScaling Scaling
		{
			get
			{
				return scaling;
			}
			internal set
			{
				scaling = value;
			}
		}

		/// <summary>
		/// Gets or sets the marker collection.
		/// </summary>
		/// <value>The marker collection.</value>
		public IMarkerCollection MarkerCollection
		{
			get { return markerCollection; }
			internal set { markerCollection = value; }
		}

		/// <summary>
		/// Gain Compression Post Processing Block
		/// </summary>
		public IGainCompression GainCompression
		{
			get { return gainCompression; }
			internal set { gainCompression = value; }
		}

		/// <summary>
		/// MFGC Post Processing Block
		/// </summary>
		public IMFGC MFGC
		{
			get { return mfgc; }
			internal set { mfgc = value; }
		}

		/// <summary>
		/// NoiseFigure tracePostProcessing
		/// </summary>
		public INoiseFigureTracePostProcessing NoiseFigure
		{
			get { return noiseFigure; }
			internal set { noiseFigure = value; }
		}

        /// <summary>
        /// Processing that is Applicable to Eye Diagram
        /// </summary>
        public IEyeDiagram EyeDiagram
        {
            get { return eyeDiagram; }
            internal set { eyeDiagram = value; }
        }

		/// <summary>
		/// Smoothing Post Processing Block
		/// </summary>
		public ISmoothing Smoothing
		{
			get { return smoothing; }
			internal set { smoothing = value; }
		}

		/// <summary>
		/// Group Delay Post Processing Block
		/// </summary>
		public IGroupDelay GroupDelay
		{
			get { return groupDelay; }
			internal set { groupDelay = value; }
		}

		/// <summary>
		/// Differential Am/Pm Post Processing Block
		/// </summary>
		public IDifferentialAmPm DiffAmPm
		{
			get { return diffAmPm; }
			internal set { diffAmPm = value; }
		}

	}
}
