/*
 * Converts one trace's complex samples, taken after the MFGC stage, into the float arrays each
 * graph type displays, writing them into the trace's final data buffer and, on request, its memory
 * data and time-domain gate buffers. PerformProcessing is the entry point: PerformConversion picks
 * a converter from GraphType and then runs marker update, marker search, statistics and limit
 * detection, after which GenerateMemoryData converts the memory buffer if CalculateMemoryData is
 * set. The phase helpers read phaseOffset, upperBound, lowerBound and applyPhaseUnWrapping, which
 * PerformConversion sets first. Conversions cover StartProcessIndex through StopProcessIndex
 * inclusive, so a sweep can arrive in chunks.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using CenterSpace.NMath.Core;
using CenterSpace.NMath.Matrix;

namespace AC_MiddleTier.Impl.PostProcessing
{
	/// <summary>
	/// GraphTypeConversion is derived from PostProcessingControlBase.
	/// This class is responsible for performing post processing at the final stage,
	/// based on GraphType and unit type.  It also calculates the memory trace based on
	/// the GraphType.
	/// </summary>
	[Serializable()]
	internal partial class GraphTypeConversion : PostProcessingControlBase
	{
		#region MemberVariables
		/// <summary>
		/// Chooses which converter PerformConversion and PerformMemoryConversion run; a value
		/// matching no case converts nothing.
		/// </summary>
		private MTEnum.GraphTypeEnum graphType;
		private MTEnum.TraceEnum traceNum;
		private IFinalData finalData;
		private IFinalData memoryData;
		/// <summary>
		/// Receives log-magnitude values computed from the trace's gate raw buffer over the full
		/// display point range.
		/// </summary>
		private IFinalData gateData = null;
		/// <summary>
		/// One-shot request: GenerateMemoryData clears it after it has run, so memory data is
		/// converted again only when it is set again.
		/// </summary>
		private bool calculateMemoryData = false;
		private IIParentTrace parentTrace = null;
		/// <summary>
		/// Phase offset in degrees, copied from the trace's scaling at the start of each conversion
		/// pass.
		/// </summary>
		private float phaseOffset = 0f;
		/// <summary>
		/// Set to phaseOffset plus and minus 180; the non-unwrapped phase paths shift values by 360
		/// to keep them near this window.
		/// </summary>
		private double upperBound, lowerBound;
		/// <summary>
		/// Copied from the trace's scaling only at the start of PerformConversion; the memory path
		/// uses whatever value the last data pass left.
		/// </summary>
		private bool applyPhaseUnWrapping = false;
		#endregion



		private bool ApplyPhaseUnWrapping
		{
			get
			{
				return this.applyPhaseUnWrapping;
			}
			set
			{
				this.applyPhaseUnWrapping = value;
			}
		}

		internal IIParentTrace ParentTrace
		{
			get
			{
				return this.parentTrace;
			}
			set
			{
				this.parentTrace = value;
			}
		}
		public List<FloatComplex> MemoryInOutBuf
		{
			get
			{return this.memoryInOutBuf;}
			set
			{memoryInOutBuf = value;}
		}


		/// <summary>
		/// The getter reports false while ActionClass.WaitForRegeneratePC is true without changing
		/// the stored flag, so the request survives and memory data is converted on a later pass.
		/// </summary>
		public bool CalculateMemoryData
		{
			get
			{
				bool temp = this.calculateMemoryData;

				// If R Cal process went through, regenerate memory trace but dont set any flags.
				if (ActionClass.WaitForRegeneratePC == true)
					temp = false;

				return temp;
			}
			set
			{
				this.calculateMemoryData = value;
			}
		}

		/// <summary>
		/// For each index in the current process range whose gain setting equals 1, divides the
		/// complex sample by 1000 in place; for example (2000, -500) becomes (2, -0.5).
		/// </summary>
		private void CorrectSensitiveData()
		{
			ITrace t = ChannelComponents.TraceCollection[(int)TraceNum];
			List<FloatComplex> ioData = t.InOutDataAfterMFGC;
			int sIndex = StartProcessIndex;
			int eIndex = StopProcessIndex;
			IRatioData ratioData = t.Response.DataInterface;
			// The gain list is indexed with the same indices as the sample list, so it needs at
			// least StopProcessIndex + 1 entries.
			List<ushort> gainSettingList = ratioData.GainSetting;
			
			// The loop writes into the trace's sample list, so it runs under a lock on that same
			// list object.
			lock(t.InOutDataAfterMFGC)
			{
				for(int i = sIndex; i <= eIndex; i++)
				{
					if(gainSettingList[i] == 1)
					{
						ioData[i] = FloatComplex.Divide(ioData[i], 1000f);
					}
				}
			}
		}

		/// <summary>
		/// Needs a parent trace whose buffer lists already hold at least one entry, because index 0
		/// is read from each of them.
		/// </summary>
		public GraphTypeConversion(IIParentTrace parentTrace)
			: base(parentTrace.ActionClass)
		{
			this.parentTrace = parentTrace;
			// Takes the parent's list reference, so memory conversions read the same list the
			// parent holds.
			MemoryInOutBuf = parentTrace.MemoryInOutBuf;
			FinalData = parentTrace.FinalDataBuffers[0];
			MemoryData = parentTrace.MemoryDataBuffers[0];
			GateData = parentTrace.GateDataBuffers[0];
			traceNum = parentTrace.TraceNum;
			// Marks this processing step as operating on a trace.
			this.IsATraceProcessing = true;
		}

		public IFinalData FinalData
		{
			get
			{
				return this.finalData;
			}
			set
			{
				this.finalData = value;
			}
		}
		public IFinalData MemoryData
		{
			get
			{
				return this.memoryData;
			}
			set
			{
				this.memoryData = value;
			}
		}
        public IFinalData GateData
        {
            get
            {
                return this.gateData;
            }
            set
            {
                this.gateData = value;
            }
        }
		public MTEnum.TraceEnum TraceNum
		{
			get
			{
				return this.traceNum;
			}
			set
			{
				this.traceNum = value;
			}
		}
		public MTEnum.GraphTypeEnum GraphType
		{
			get
			{
				return this.graphType;
			}
			set
			{
				this.graphType = value;
			}
		}

		/// <summary>
		/// Example for a non-power sweep: with DisplayNumPoints 201 the sweep ends once StopIndex
		/// reaches 200. In a power sweep during receiver calibration, StopIndex must reach the last
		/// datapoint; outside calibration the power-sweep frequency index must also be at its last
		/// display point.
		/// </summary>
		private bool CheckIfEndSweep()
		{
			bool val = false;

			if(ChannelComponents.ApplicationConfiguration.ActiveSweepType == MTEnum.SweepTypeEnum.PWRSWP)
			{
				if(ChannelComponents.RcvrCalModule.InRcvrCalState)
				{
					if(ProcessingParams.StopIndex == ActionClass.Datapoints - 1)
						val = true;
				}
				else
				{
					if(ProcessingParams.PwrSwpFreqIndex == ProcessingParams.DisplayNumPoints - 1)
						if(ProcessingParams.StopIndex == ActionClass.Datapoints - 1)
							val = true;
				}
			}
			else
			{
				if(ProcessingParams.StopIndex == ProcessingParams.DisplayNumPoints - 1)
					val = true;
			}

			return val;
		}

		/// <summary>
		/// Enabling or disabling the calculation of updating the TD gate based on markers.
		/// </summary>
		private void SetCalculateTDGate(bool val)
		{
			ParentTrace.CalculateTDGate = val;
		}

		/// <summary>
		/// LastTrace
		/// </summary>
		private bool LastTrace()
		{
		    // True only for the trace whose number is NumberOfDisplayTrace - 1; with 4 display
		    // traces that is trace 3.
		    return ((int)ParentTrace.TraceNum == (ChannelComponents.TraceCollection.NumberOfDisplayTrace -1)) ? true : false;
		}
		
		/// <summary>
		/// Skips conversion and logs an error when the trace has no samples after MFGC. Exceptions
		/// are logged with the trace number and then rethrown to the caller.
		/// </summary>
		public override void PerformProcessing()
		{
			try
			{
				ITrace t = ChannelComponents.TraceCollection[(int)TraceNum];
				
				if (t.InOutDataAfterMFGC.Count > 0)
				{
					// RegenerateMemoryTrace is cleared only after GenerateMemoryData has run,
					// because that method checks the flag to decide whether memory data must be
					// converted.
					if (ParentTrace.RegenerateMemoryTrace == true)
					{
						this.PerformConversion();
						this.GenerateMemoryData();
                        ParentTrace.RegenerateMemoryTrace = false;
					}
					else
					{
						this.PerformConversion();
						this.GenerateMemoryData();
					}
					
					// End of sweep is signalled only by the last display trace, so it follows the
					// conversion of every trace's chunk.
					if(CheckIfEndSweep() && LastTrace())
					{
						ProcessingParams.FinalDataEndOfSweep();
					}
				}
				else
				{
					MtELWrapper.WriteErrorToEventLog("Error, InoutData count is less than stopIndex -- GraphTypeConversion.");
				}
			}
			catch(Exception ex)
			{
				MtELWrapper.WriteErrorToEventLog("Exception caught in PerformProcessing of Graphtype conversion for trace # :"+ TraceNum.ToString(),ex);
				throw ex;
			}
		}

		/// <summary>
		/// With the flag set, memory data is converted for the data, memory and data-plus-memory
		/// view modes, or when regeneration is pending; the flag is then cleared even if no
		/// conversion ran.
		/// </summary>
		private void GenerateMemoryData()
		{
			if(CalculateMemoryData)
			{
				if(ParentTrace.ViewTraceMode == MTEnum.ViewTraceEnum.VIEW_DATA_AND_MEM
					|| ParentTrace.ViewTraceMode == MTEnum.ViewTraceEnum.VIEW_MEM
					|| ParentTrace.ViewTraceMode == MTEnum.ViewTraceEnum.VIEW_DATA
					|| ParentTrace.RegenerateMemoryTrace == true)
				{
					this.PerformMemoryConversion();
				}
				CalculateMemoryData = false;
			}
		}

		/// <summary>
		/// Example: a phase offset of 30 gives upperBound 210 and lowerBound -150, which the phase
		/// helpers use.
		/// </summary>
		private void PerformConversion()
		{
			phaseOffset = (float)ParentTrace.Scaling.PhaseOffset;
			applyPhaseUnWrapping = ParentTrace.Scaling.PhaseUnWrappingMode;
			upperBound = phaseOffset + 180f;
			lowerBound = phaseOffset - 180f;

			switch(GraphType)
			{
				case MTEnum.GraphTypeEnum.LogMagAndPhase:
					PerformLogMagPhaseConversion();
					break;
				case MTEnum.GraphTypeEnum.LOGMAG:
					PerformLogMagConversion();
					break;
				case MTEnum.GraphTypeEnum.PHASE:
					PerformPhaseConversion();
					break;
				case MTEnum.GraphTypeEnum.GroupDelay:
					PerformGroupDelayConversion();
					break;
				case MTEnum.GraphTypeEnum.LINMAG:
					PerformLinMagConversion();
					break;
				case MTEnum.GraphTypeEnum.LinMagAndPhase:
					PerformLinMagAndPhaseConversion();
					break;
				case MTEnum.GraphTypeEnum.SWR:
					PerformSwrConversion();
					break;
				case MTEnum.GraphTypeEnum.REAL:
					PerformRealConversion();
					break;
				case MTEnum.GraphTypeEnum.Imag:
					PerformImagConversion();
					break;
				case MTEnum.GraphTypeEnum.RealAndImag:
					PerformRealAndImagConversion();
					break;
				case MTEnum.GraphTypeEnum.PowerOut:
				case MTEnum.GraphTypeEnum.PowerIn:
					PerformPowerOutConversion();
					break;
				case MTEnum.GraphTypeEnum.SmithAdmittanceLinPhase:
				case MTEnum.GraphTypeEnum.SmithAdmittanceLogPhase:
				case MTEnum.GraphTypeEnum.SmithAdmittanceRealImag:
				case MTEnum.GraphTypeEnum.SmithAdmittance:
					PerformSmithAdmittanceRealImagConversion();
					break;
				case MTEnum.GraphTypeEnum.SmithImpedanceLinPhase:
				case MTEnum.GraphTypeEnum.SmithImpedanceLogPhase:
				case MTEnum.GraphTypeEnum.SmithImpedanceRealImag:
				case MTEnum.GraphTypeEnum.SmithImpedance:
					PerformSmithImpedanceRealImagConversion();
					break;
				case MTEnum.GraphTypeEnum.ImpedanceReal:
				case MTEnum.GraphTypeEnum.ImpedanceImaginary:
				case MTEnum.GraphTypeEnum.ImpedanceMagnitude:
				case MTEnum.GraphTypeEnum.ImpedanceRealImag:
				case MTEnum.GraphTypeEnum.Inductance:
				case MTEnum.GraphTypeEnum.Capacitance:
					// Inductance and Capacitance first run the impedance conversion and then the
					// LC step for the chosen quantity.
					PerformImpedanceConversion();
					if(GraphType == MTEnum.GraphTypeEnum.Inductance)
					{
						PerformLCConversion(MTEnum.GraphTypeEnum.Inductance);
					}
					if(GraphType == MTEnum.GraphTypeEnum.Capacitance)
					{
						PerformLCConversion(MTEnum.GraphTypeEnum.Capacitance);
					}
					break;
				case MTEnum.GraphTypeEnum.LogPolar:
				case MTEnum.GraphTypeEnum.LogPolarRealImag:
					PerformLogPolarConversion();
					break;
				case MTEnum.GraphTypeEnum.LinearPolar:
				case MTEnum.GraphTypeEnum.LinearPolarRealImag:
					PerformLinPolarConversion();
					break;
			}
			// Runs for every graph type, including one no case matches: markers are updated before
			// the marker search, then statistics, then limit detection.
			this.UpdateMarker();
			PerformMarkerSearch();
			this.UpdateStatistic();
			PerformLimitDetection();
			// In memory-only view with output hold, the memory buffer is copied over both the raw
			// and the formatted data buffers.
			if(ParentTrace.ViewTraceMode == MTEnum.ViewTraceEnum.VIEW_MEM && SysCtrl.ChannelCollection[ChanNum].Hold.Function == MTEnum.HoldFunctionEnum.HOLD_OUTPUT)
			{
				parentTrace.TraceBuffers.CopyFromTo(MTEnum.TraceDataBuffEnum.Mem,MTEnum.TraceDataBuffEnum.DataRaw);
				parentTrace.TraceBuffers.CopyFromTo(MTEnum.TraceDataBuffEnum.Mem,MTEnum.TraceDataBuffEnum.Data);
			}
		}

		/// <summary>
		/// Converts memory only when it was not recalled in formatted form; formatted memory is
		/// left as stored. Bounds are refreshed here, but the unwrap setting is not.
		/// </summary>
		private void PerformMemoryConversion()
		{
			
			phaseOffset = (float)ParentTrace.Scaling.PhaseOffset;
			upperBound = phaseOffset + 180f;
			lowerBound = phaseOffset - 180f;

			//Find out if memory is formatted or unformatted
			if(!ParentTrace.MemoryFormattedRecalled)
			{
				switch(GraphType)
				{
					case MTEnum.GraphTypeEnum.LogMagAndPhase:
						PerformMemoryLogMagPhaseConversion();
						break;
					case MTEnum.GraphTypeEnum.LOGMAG:
						PerformMemoryLogMagConversion();
						break;
					case MTEnum.GraphTypeEnum.PHASE:
						PerformMemoryPhaseConversion();
						break;
					case MTEnum.GraphTypeEnum.GroupDelay:
						PerformMemoryGroupDelayConversion();
						break;
					case MTEnum.GraphTypeEnum.LINMAG:
						PerformMemoryLinMagConversion();
						break;
					case MTEnum.GraphTypeEnum.LinMagAndPhase:
						PerformMemoryLinMagAndPhaseConversion();
						break;
					case MTEnum.GraphTypeEnum.SWR:
						PerformMemorySwrConversion();
						break;
					case MTEnum.GraphTypeEnum.REAL:
						PerformMemoryRealConversion();
						break;
					case MTEnum.GraphTypeEnum.Imag:
						PerformMemoryImagConversion();
						break;
					case MTEnum.GraphTypeEnum.RealAndImag:
						PerformMemoryRealAndImagConversion();
						break;
					case MTEnum.GraphTypeEnum.PowerOut:
					case MTEnum.GraphTypeEnum.PowerIn:
						PerformMemoryPowerOutConversion();
						break;
					case MTEnum.GraphTypeEnum.SmithAdmittanceLinPhase:
					case MTEnum.GraphTypeEnum.SmithAdmittanceLogPhase:
					case MTEnum.GraphTypeEnum.SmithAdmittanceRealImag:
					case MTEnum.GraphTypeEnum.SmithAdmittance:
						PerformMemorySmithAdmittanceRealImagConversion();
						break;
					case MTEnum.GraphTypeEnum.SmithImpedanceLinPhase:
					case MTEnum.GraphTypeEnum.SmithImpedanceLogPhase:
					case MTEnum.GraphTypeEnum.SmithImpedanceRealImag:
					case MTEnum.GraphTypeEnum.SmithImpedance:
						PerformMemorySmithImpedanceRealImagConversion();
						break;
					case MTEnum.GraphTypeEnum.ImpedanceReal:
					case MTEnum.GraphTypeEnum.ImpedanceImaginary:
					case MTEnum.GraphTypeEnum.ImpedanceMagnitude:
					case MTEnum.GraphTypeEnum.ImpedanceRealImag:
					case MTEnum.GraphTypeEnum.Inductance:
					case MTEnum.GraphTypeEnum.Capacitance:
						PerformMemoryImpedanceConversion();
						if(GraphType == MTEnum.GraphTypeEnum.Inductance)
						{
							PerformMemoryLCConversion(MTEnum.GraphTypeEnum.Inductance);
						}
						if(GraphType == MTEnum.GraphTypeEnum.Capacitance)
						{
							PerformMemoryLCConversion(MTEnum.GraphTypeEnum.Capacitance);
						}
						break;
					case MTEnum.GraphTypeEnum.LogPolar:
					case MTEnum.GraphTypeEnum.LogPolarRealImag:
						PerformMemoryLogPolarConversion();
						break;
					case MTEnum.GraphTypeEnum.LinearPolar:
					case MTEnum.GraphTypeEnum.LinearPolarRealImag:
						PerformMemoryLinPolarConversion();
						break;
				}
			}
		}

		private ITrace GetCurrentTrace()
		{
			return ChannelComponents.TraceCollection[(int)this.TraceNum];
		}
		/// <summary>
		/// Computes 10·log10(re² + im²), which equals 20·log10|z|; for example a sample of (0.1, 0)
		/// gives -20 dB.
		/// </summary>
		private void PerformLogMagConversion()
		{
			try
			{
				List<float> logMagValues = this.FinalData[MTEnum.FinalDataEnum.LOGMAG];
				ITrace trace = ChannelComponents.TraceCollection[(int)TraceNum];
				List<FloatComplex> rawData = trace.InOutDataAfterMFGC;
				int start = StartProcessIndex;
				int stop = StopProcessIndex;
			    bool displayWarning;
                
                // Waits at most one second for the lock on the trace's sample list.
                using (TimedLock.Lock(trace.InOutDataAfterMFGC, new TimeSpan(0, 0, 1)))
				{
				    displayWarning = DisplayDataErrorWarning();
					for (int i = start; i <= stop; i++)
					{
						logMagValues[i] = 10f * NMathFunctions.Log10((rawData[i].Real * rawData[i].Real) + (rawData[i].Imag * rawData[i].Imag));
						
						// The NaN/infinity check is skipped only when ValleNor matches the mode
						// tested here and port 2 uses reciprocal while RF calibration is active.
						if (SysCtrl.ValleNor != MTEnum.ValleNor.HP8711)
							CheckIfNaNOrInfinity(ref logMagValues, i, GraphTypeConversion.DataType.Data, displayWarning);
						else if (!ChannelComponents.TrCalibrator.TransmissionPorts[MTEnum.TransmissionPort.Port2].UseReciprocal || !ChannelComponents.TrCalibrator.InRFCalState)
							CheckIfNaNOrInfinity(ref logMagValues, i, GraphTypeConversion.DataType.Data, displayWarning);
					}
				}
				// Gate data is recomputed only when the gate is shown, a recompute was requested
				// and gate raw samples exist; the request is then cleared so later chunks don't
				// repeat it.
				if (ParentTrace.HasGateShown == true && ParentTrace.CalculateTDGate == true && trace.GateRawBuf.Count > 0)
				{
					PerformLogMagGateConversion(0, processingParams.DisplayNumPoints - 1, gateData, trace.GateRawBuf);
					SetCalculateTDGate(false);
				}

				// Start and stop indices are stored before the data-ready event fires, so
				// listeners see the range that was just written.
				this.FinalData.StartIndex = start;
				this.FinalData.StopIndex = stop;
				(this.FinalData as FinalData).FireDataReadyEvent(logMagValues, start, stop);
			}
			catch(Exception exc)
			{
				// Errors are logged and not rethrown, so PerformProcessing carries on with marker
				// and limit processing.
				MtELWrapper.WriteErrorToEventLog("Error in PerformLogMagConversion of GraphtypeConversion.cs",exc);
			}
		}

		//The gate data will always use the display number of data points for puposes of the computation.
		//This will guarantee that the gating will work, regardless of the zoom, or temporal display mode.
		private void PerformLogMagGateConversion(int start, int stop, IFinalData inputData, List<FloatComplex> rawData)
		{
			// Uses the same log-magnitude formula as the data path without the NaN/infinity check.
			// The target list must hold at least stop + 1 entries.
			try
			{
				List<float> gate = inputData[MTEnum.FinalDataEnum.LOGMAG];

				lock(rawData)
				{
					for (int i = start; i <= stop; i++)
					{
						gate[i] = 10f * NMathFunctions.Log10((rawData[i].Real * rawData[i].Real) + (rawData[i].Imag * rawData[i].Imag));
					}
				}

				inputData.StartIndex = start;
				inputData.StopIndex = stop;
			}
			catch(Exception exc)
			{
				MtELWrapper.WriteErrorToEventLog("Error in PerformLogMagGateConversion of GraphtypeConversion.cs",exc);
			}
		}
		private float GetLogMagValue(float index, IFinalData data, bool useMem)
		{
			float value = 0f;
			// The float index is truncated, so 2.7 reads sample 2. An index beyond the count of
			// real values returns 0 instead of reading the buffer.
			if ((int)index < data.RealValues.Count)
			{
				ITrace trace = this.GetCurrentTrace();
				List<FloatComplex> rawData = trace.InOutDataAfterMFGC;
				// When useMem is true, the trace's memory raw buffer is read instead of its MFGC
				// output.
				if (useMem)
				{
					rawData = trace.MemoryRawBuf;
				}
				value = 10f * NMathFunctions.Log10((rawData[(int)index].Real * rawData[(int)index].Real) + (rawData[(int)index].Imag * rawData[(int)index].Imag));
			}
			return value;
		}
		/// <summary>
		/// Interpolates the real and imaginary parts separately at a fractional index such as 2.5,
		/// then takes log magnitude of the result. Out-of-range indices, checked against the
		/// imaginary value count, return 0.
		/// </summary>
		private float GetLogMagInterpolatedValue(float index, IFinalData data, bool useMem)
		{
			float value = 0f;
			if ((int)index < data.ImagValue.Count)
			{
				ITrace trace = this.GetCurrentTrace();
				List<FloatComplex> rawData = trace.InOutDataAfterMFGC;
				if (useMem)
				{
					rawData = trace.MemoryRawBuf;
				}
				float real = this.GetInterpolatedMrkrValue(index, rawData, true);
				float imag = this.GetInterpolatedMrkrValue(index, rawData, false);
				value = 10f * NMathFunctions.Log10((real * real) + (imag * imag));
			}
			return value;
		}
		/// <summary>
		/// Always converts the whole memory buffer from index 0, so it does not depend on the
		/// current chunk range.
		/// </summary>
		private void PerformMemoryLogMagConversion()
		{
			try
			{
				List<float> memLogMag = this.MemoryData[MTEnum.FinalDataEnum.LOGMAG];
				List<FloatComplex> memRaw = memoryInOutBuf;
				int start = 0;
				int stop = MemoryInOutBuf.Count - 1;
				// Clamps stop to the shorter list; a 401-point memory buffer with a 201-entry
				// output stops at 200. An empty buffer leaves stop at -1, so nothing is written.
				if (stop > memLogMag.Count - 1)
				{
					stop = memLogMag.Count - 1;
				}
                bool displayWarning = DisplayDataErrorWarning();
                for (int i = start; i <= stop; i++)
				{
					memLogMag[i] = 10f * NMathFunctions.Log10((memRaw[i].Real * memRaw[i].Real) + (memRaw[i].Imag * memRaw[i].Imag));
					CheckIfNaNOrInfinity(ref memLogMag, i, GraphTypeConversion.DataType.MemoryData, displayWarning);
				}
				
				this.MemoryData.StartIndex = start;
				this.MemoryData.StopIndex = stop;
			}
			catch(Exception exc)
			{
				MtELWrapper.WriteErrorToEventLog("Error in PerformMemoryLogMagConversion of GraphtypeConversion.cs",exc);
			}
		}
		/// <summary>
		/// Copies the earlier unwrapped values, pads with zeros to the input length, then rewrites
		/// indices srtindex + 1 through srtindex + npoints. Each new value is shifted by multiples
		/// of 2π until it is within π of the value before it. Example: after 3.0, an input of -3.0
		/// differs by 6, so 2π is added, giving about 3.28. Index srtindex must already hold a
		/// valid value because it is the first reference.
		/// </summary>
		private List<double> unwrap(List<double> unwrapped_old, List<double> phasein, int srtindex, int npoints)
		{
			int sz = unwrapped_old.Count;
			int nend = srtindex + npoints;
			List<double> unwrap = new List<double>(sz);
			for (int j = 0; j < unwrapped_old.Count; j++)
			{
				unwrap.Add(unwrapped_old[j]);
			}
			if ( unwrap.Count < phasein.Count )
			{
				int sizedif = phasein.Count - unwrap.Count;
				for (int j = 0; j < sizedif; j++)
				{
					unwrap.Add(0);
				}
			}
			for (int j = srtindex + 1; j <= nend; j++)
			{
				unwrap[j] = phasein[j];
				if ((Math.Abs(unwrap[j - 1] - unwrap[j]) > 3.1415926535897931))
				{
					if ((unwrap[j - 1] > phasein[j]))
					{
						while ((Math.Abs(unwrap[j - 1] - unwrap[j]) > 3.1415926535897931))
						{
							unwrap[j] += 2 * 3.1415926535897931;
						}
					}
					else
					{
						while ((Math.Abs(unwrap[j - 1] - unwrap[j]) > 3.1415926535897931))
						{
							unwrap[j] -= 2 * 3.1415926535897931;
						}
					}
				}
			}
			return unwrap;
		}
		/// <summary>
		/// Adjusts the input list in place while comparing each point with its already adjusted
		/// predecessor, and also returns the adjusted values as a new list. An empty input throws
		/// on the read of element 0.
		/// </summary>
		private List<double> unwrap(List<double> phasein)
		{
			int sz = phasein.Count;
			List<double> unwrap = new List<double>(sz);
			unwrap.Add(phasein[0]);
			for (int j = 1; j < sz; j++)
			{
				if ((Math.Abs(phasein[j - 1] - phasein[j]) > 3.1415926535897931))
				{
					if ((phasein[j - 1] > phasein[j]))
					{
						while ((Math.Abs(phasein[j - 1] - phasein[j]) > 3.1415926535897931))
						{
							phasein[j] += 2 * 3.1415926535897931;
						}
					}
					else
					{
						while ((Math.Abs(phasein[j - 1] - phasein[j]) > 3.1415926535897931))
						{
							phasein[j] -= 2 * 3.1415926535897931;
						}
					}
				}
				unwrap.Add(phasein[j]);
			}
			return unwrap;
		}
		/// <summary>
		/// In the case of a FullSweep the phase wrapping is performed in HandlePhaseWrapping_fullSweep().
		/// </summary>
		private void HandlePhaseWrappingByChunks(List<float> phaseValues, List<FloatComplex> rawData,
				ITrace currentTrace, int start, int stop)	
		{
            // In unwrap mode, collects the angle of every sample from 0 to stop. A chunk starting
            // at 0 unwraps against itself; a later chunk rebuilds its predecessors from
            // phaseValues, so indices start through stop are rewritten. A one-point range (start
            // equals stop) writes nothing in this mode.
            bool displayWarning = DisplayDataErrorWarning();
			if (ApplyPhaseUnWrapping == true)
			{
				List<double> tempList = new List<double>();
				int samples = (stop - start);
				if (samples > 0)
				{
					List<double> unwrap = new List<double>(samples);
					for (int i = 0; i <= stop; i++)
					{
						unwrap.Add(NMathFunctions.Arg(rawData[i]));
					}
					// A chunk that does not start at 0 is unwrapped against the phase values of the
					// earlier chunks, converted back to radians, so it continues from them.
					if (start == 0)
					{
						tempList = this.unwrap(unwrap, unwrap, start, samples);
					}
					else
					{
						for (int i = 0; i < start; i++)
						{
							tempList.Add(phaseValues[i] * Math.PI / 180d);
						}
						tempList = this.unwrap(tempList, unwrap, start - 1, samples + 1);
					}
					for (int i = 0; i <= samples; i++)
					{
						phaseValues[i + start] = (float)(tempList[i + start] * 180d / Math.PI);
						CheckIfNaNOrInfinity(ref phaseValues, i + start, GraphTypeConversion.DataType.Data, displayWarning);
					}																		 
				}
			}
			else
			{
				// Without unwrapping, the result is atan2 in degrees, shifted by 360 when outside
				// the offset window. With offset 30 a raw -170 becomes 190; with offset -30 a raw
				// 170 becomes -190. A zero offset leaves values in ±180.
				for (int i = start; i <= stop; i++)
				{
					phaseValues[i] = (float)57.29578 * NMathFunctions.Atan2(rawData[i].Imag, rawData[i].Real);
					if (phaseOffset > 0 && phaseValues[i] < lowerBound)
					{
						phaseValues[i] += 360;
					}
					else if (phaseOffset < 0 && phaseValues[i] > upperBound)
					{
						phaseValues[i] -= 360;
					}
					CheckIfNaNOrInfinity(ref phaseValues, i, GraphTypeConversion.DataType.Data, displayWarning);
				}
			}
		}
			

		/// <summary>
		/// This function handles applying the phase unwrapping algorithm IF the
		/// wrapping of the phase has been requested by the user of the firmware/software
		/// system.  If not, then the function applies a user-defined offset that is
		/// clamped at the top and bottom at +/- 180 degrees.
		/// </summary>
		private void HandlePhaseWrapping_fullSweep(List<float> phaseValues, List<FloatComplex> rawData,
													ITrace currentTrace,int start,int stop)
		{
            // In unwrap mode, nothing is written until stop reaches the last application point;
            // the whole-sweep unwrap then runs once, and a message is sent to the client.
            bool displayWarning = DisplayDataErrorWarning();
            // If the data buffer needs to display phase wrapping then handle it
			if(ApplyPhaseUnWrapping == true)
			{
				List<double> tempList = new List<double>();
				// Perform wrapping ONLY if we have acquired all the points in the sweep.
				if(stop == ProcessingParams.ApplicationNumPoints - 1)
				{
					ChannelComponents.InformClientOfDisplayMessage("Perform phase wrapping.",MTEnum.DisplayInfoType.Analysis);
					// Find out how many data samples were added to the raw data sweep, since
					// the last time this function was called.
					int samples = (stop - start);
					if (samples > 0)
					{
						// Reads and writes indices 0 through stop - start, which is the full sweep
						// only when start is 0.
						List<double> unwrap = new List<double>(samples);
						for (int i = 0; i <= samples; i++)
						{
							unwrap.Add(NMathFunctions.Arg(rawData[i]));
						}
						tempList = this.unwrap(unwrap);
						for (int i = 0; i <= samples; i++)
						{
							tempList[i] = tempList[i] * 180d / Math.PI;
						}
						for (int i = 0; i <= samples; i++)
						{
							phaseValues[i] = (float)tempList[i];
							CheckIfNaNOrInfinity(ref phaseValues, i, GraphTypeConversion.DataType.Data, displayWarning);
						}																		 
						tempList = null;
					}
				}
			}
			// if no wrapping is needed, then just clamp the phase values to +/- 180 degrees
			else
			{
				for (int i = start; i <= stop; i++) 
				{
					phaseValues[i] = (float)57.29578 * NMathFunctions.Atan2(rawData[i].Imag, rawData[i].Real);
					if (phaseOffset > 0 && phaseValues[i] < lowerBound)
					{
						phaseValues[i] += 360;
					}
					else if (phaseOffset < 0 && phaseValues[i] > upperBound)
					{
						phaseValues[i] -= 360;
					}
					CheckIfNaNOrInfinity(ref phaseValues, i, GraphTypeConversion.DataType.Data, displayWarning);
				}
			}
		}
		/// <summary>
		/// In unwrap mode, ignores start and unwraps indices 0 through stop from scratch on every
		/// call; a stop of 0 writes nothing. Otherwise it applies the same offset-window rule as
		/// the other phase helpers, over start through stop.
		/// </summary>
		private void HandlePhaseCalculations(List<float> phaseValues, List<FloatComplex> rawData,
						   int start, int stop, bool displayWarning)
		{
			// If the data buffer needs to display phase wrapping then handle it
			if (ApplyPhaseUnWrapping == true)
			{
				List<double> tempList = new List<double>();
				int samples = stop;

				{
					if (samples > 0)
					{
						List<double> unwrap = new List<double>(samples);
						for (int i = 0; i <= stop; i++)
						{
							unwrap.Add(NMathFunctions.Arg(rawData[i]));
						}
						tempList = this.unwrap(unwrap);
						for (int i = 0; i <= stop; i++)
						{
							tempList[i] = tempList[i] * 180d / Math.PI;
						}
						for (int i = 0; i <= stop; i++)
						{
							phaseValues[i] = (float)tempList[i];
							CheckIfNaNOrInfinity(ref phaseValues, i, GraphTypeConversion.DataType.Data, displayWarning);
						}
						tempList = null;
					}
				}
			}
			// if no wrapping is needed, then just clamp the phase values to +/- 180 degrees
			else
			{
				for (int i = start; i <= stop; i++)
				{
					phaseValues[i] = (float)57.29578 * NMathFunctions.Atan2(rawData[i].Imag, rawData[i].Real);
					if (phaseOffset > 0 && phaseValues[i] < lowerBound)
					{
						phaseValues[i] += 360;
					}
					else if (phaseOffset < 0 && phaseValues[i] > upperBound)
					{
						phaseValues[i] -= 360;
					}
					CheckIfNaNOrInfinity(ref phaseValues, i, GraphTypeConversion.DataType.Data, displayWarning);
				}
			}
		}

		/// <summary>
		/// Same full-range unwrap as HandlePhaseCalculations, but when unwrapping is off it leaves
		/// phaseValues untouched, so the caller must already have filled them.
		/// </summary>
		private void ApplyPhaseWrappingIfNeeded(List<float> phaseValues, List<FloatComplex> rawData,
						int start, int stop, bool displayWarning)
		{
            if (ApplyPhaseUnWrapping == true)
			{
				List<double> tempList = new List<double>();
				int samples = stop;

				{
					if (samples > 0)
					{
						List<double> unwrap = new List<double>(samples);
						for (int i = 0; i <= stop; i++)
						{
							unwrap.Add(NMathFunctions.Arg(rawData[i]));
						}
						tempList = this.unwrap(unwrap);
						for (int i = 0; i <= stop; i++)
						{
							tempList[i] = tempList[i] * 180d / Math.PI;
						}
						for (int i = 0; i <= stop; i++)
						{
							phaseValues[i] = (float)tempList[i];
							CheckIfNaNOrInfinity(ref phaseValues, i, GraphTypeConversion.DataType.Data, displayWarning);
						}
						tempList = null;
					}
				}
			}
		}

		/// <summary>The trace's memory (raw complex) data, read by the memory and group-delay conversions.</summary>
		private List<FloatComplex> memoryInOutBuf = new List<FloatComplex>();
	}
}
