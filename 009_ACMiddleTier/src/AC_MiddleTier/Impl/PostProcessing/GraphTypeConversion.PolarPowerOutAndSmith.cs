/*
 * Converts a trace's complex samples into X/Y display lists for several graph types: polar with
 * linear or dB magnitude, power out, and Smith real/imaginary. It handles live data, stored memory
 * data and time-domain gate data. Each live conversion reads trace.InOutDataAfterMFGC over the
 * StartProcessIndex..StopProcessIndex window and writes FinalData. When a gate is shown and
 * CalculateTDGate is set, it then converts trace.GateRawBuf into GateData over the whole display
 * and clears that flag. Memory conversions read MemoryInOutBuf into MemoryData from index 0. Each
 * conversion method logs and swallows its own exceptions, so a failure leaves entries already
 * written in place instead of throwing to the caller.
 */
#region Using

using System;
using System.Collections.Generic;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
#endregion

namespace AC_MiddleTier.Impl.PostProcessing
{
	internal partial class GraphTypeConversion : PostProcessingControlBase
	{
		#region Perform Methods

		#region Polar Lin

		/// <summary>
		/// Fills FinalData with linear magnitude in X and, in Y, either phase in degrees or a swept
		/// angle, one point per index of the processing window. Both output lists and the input
		/// must hold at least StopProcessIndex+1 entries; an index past any of them throws, and the
		/// catch below only logs it.
		/// </summary>
		private void PerformLinPolarConversion()
		{
			try
			{
				List<float> displayInX = FinalData[MTEnum.FinalDataEnum.ValuesInX];
				List<float> displayInY = FinalData[MTEnum.FinalDataEnum.ValuesInY];
				ITrace trace = ChannelComponents.TraceCollection[(int) TraceNum];
				List<FloatComplex> input = trace.InOutDataAfterMFGC;

				int start = StartProcessIndex;
				int stop = StopProcessIndex;

				IPolarSetup polarSetup = SysCtrl.ChannelCollection[ChanNum].PolarSetup;
				MTEnum.PolarChartMode chartType = polarSetup.ChartType;
				double startAngle = polarSetup.StartAngle;
				double stopAngle = polarSetup.StopAngle;
				double angleRange = stopAngle - startAngle;

				bool generateDataError = DisplayDataErrorWarning();

				for (int i = start; i <= stop; i++)
				{
					// Linear magnitude is sqrt(re²+im²); for example 3+4j gives 5.
					displayInX[i] = NMathFunctions.Sqrt(input[i].Real*input[i].Real + input[i].Imag*input[i].Imag);
					if (chartType == MTEnum.PolarChartMode.Phase)
					{
						// Atan2 returns radians in (-π, π], and the factor converts radians to
						// degrees, so Y starts in (-180, 180] before the offset shift below. For
						// example 0+1j gives 90.
						displayInY[i] = 57.29578f*NMathFunctions.Atan2(input[i].Imag, input[i].Real);

						//34600 - Trace Phase Offset adjusments
						if (phaseOffset > 0 && displayInY[i] < lowerBound)
						{
							// Adding or subtracting a full turn leaves the angle itself unchanged
							// but moves the point across the wrap. A positive phaseOffset lifts
							// points below lowerBound, and a negative one lowers points above
							// upperBound, so the plotted phase follows the shared offset fields.
							displayInY[i] += 360;
						}
						else if (phaseOffset < 0 && displayInY[i] > upperBound)
						{
							displayInY[i] -= 360;
						}
					}
					else //Ang Sweep
					{
						int startIndex = 0;
						int stopIndex = ProcessingParams.DisplayNumPoints - 1;

						// Y is a straight line from StartAngle to StopAngle across the display
						// points, independent of the sample value. For example, start 0, stop 360
						// and 201 display points give stopIndex 200, so i = 50 maps to 90. The
						// division is in double, so a single display point (stopIndex 0) yields
						// infinity or NaN rather than an exception.
						displayInY[i] = (float)(startAngle + angleRange * (i - startIndex) / stopIndex);
					}
					// Both axes are screened for NaN or infinity at every point after either Y
					// branch; generateDataError is computed once before the loop and passed to
					// each check.
					CheckIfNaNOrInfinity(ref displayInX, i, DataType.Data, generateDataError);
					CheckIfNaNOrInfinity(ref displayInY, i, DataType.Data, generateDataError);
				}

				// Gate data is rebuilt only when a gate is shown, a recalculation was requested
				// and raw gate samples exist. It covers the full display (0..DisplayNumPoints-1),
				// not the processing window, so GateRawBuf and GateData must hold at least
				// DisplayNumPoints entries.
				if (ParentTrace.HasGateShown && ParentTrace.CalculateTDGate && trace.GateRawBuf.Count > 0)
				{
					PerformLinPolarGateConversion(0, processingParams.DisplayNumPoints - 1, GateData, trace.GateRawBuf);
					// Clearing the flag stops later calls from redoing the gate until it is set
					// again. This line still runs if the gate conversion failed, because that
					// method catches its own exceptions.
					SetCalculateTDGate(false);
				}

				// The window is published after the loop, so readers of FinalData see only the
				// indices written in this pass.
				FinalData.StartIndex = start;
				FinalData.StopIndex = stop;
			}
			catch (Exception ex)
			{
				MtELWrapper.WriteErrorToEventLog("Error in PerformLinPolarConversion of GraphtypeConversion.cs", ex);
			}
		}

		/// <summary>
		/// Applies the same magnitude and phase/angle mapping as the live polar conversion to gate
		/// samples over the caller's start..stop, writing into inputData. No NaN/infinity screen is
		/// applied here.
		/// </summary>
		private void PerformLinPolarGateConversion(int start, int stop, IFinalData inputData, List<FloatComplex> rawData)
		{
			try
			{
				List<float> displayInX = inputData[MTEnum.FinalDataEnum.ValuesInX];
				List<float> displayInY = inputData[MTEnum.FinalDataEnum.ValuesInY];

				IPolarSetup polarSetup = SysCtrl.ChannelCollection[ChanNum].PolarSetup;
				MTEnum.PolarChartMode chartType = polarSetup.ChartType;
				double startAngle = polarSetup.StartAngle;
				double stopAngle = polarSetup.StopAngle;
				double angleRange = stopAngle - startAngle;

				for (int i = start; i <= stop; i++)
				{
					displayInX[i] = NMathFunctions.Sqrt(rawData[i].Real * rawData[i].Real + rawData[i].Imag * rawData[i].Imag);
					if (chartType == MTEnum.PolarChartMode.Phase)
					{
						displayInY[i] = 57.29578f * NMathFunctions.Atan2(rawData[i].Imag, rawData[i].Real);
						//34600 - Trace Phase Offset adjusments
						if (phaseOffset > 0 && displayInY[i] < lowerBound)
						{
							displayInY[i] += 360;
						}
						else if (phaseOffset < 0 && displayInY[i] > upperBound)
						{
							displayInY[i] -= 360;
						}
					}	
					else //Ang Sweep
					{
						int startIndex = 0;
						int stopIndex = ProcessingParams.DisplayNumPoints - 1;

						displayInY[i] = (float)(startAngle + angleRange * (i - startIndex) / stopIndex);
					}
				}

				inputData.StartIndex = start;
				inputData.StopIndex = stop;
			}
			catch (Exception ex)
			{
				MtELWrapper.WriteErrorToEventLog("Error in PerformLinPolarGateConversion of GraphtypeConversion.cs", ex);
			}
		}
		#endregion //Polar Lin

		#region Polar Lin Memory
		/// <summary>
		/// Memory version of the linear polar conversion. It reads MemoryInOutBuf from index 0 and
		/// builds its own phase band from the trace's scaling offset instead of the shared bound
		/// fields.
		/// </summary>
		private void PerformMemoryLinPolarConversion()
		{
			try
			{
				List<float> memoryX = MemoryData[MTEnum.FinalDataEnum.ValuesInX];
				List<float> memoryY = MemoryData[MTEnum.FinalDataEnum.ValuesInY];

				ITrace trace = ChannelComponents.TraceCollection[(int)TraceNum];
				List<FloatComplex> dataBuf = MemoryInOutBuf;

				// The range is the whole memory buffer clamped to memoryX, so stop = min(buffer
				// count, memoryX count) - 1. An empty buffer gives stop -1: the loop does nothing
				// and MemoryData is marked 0..-1. memoryY is not checked, so it must be at least
				// as long as memoryX.
				int start = 0;
				int stop = MemoryInOutBuf.Count - 1;

				if (stop > memoryX.Count - 1)
					stop = memoryX.Count - 1;

				float phase = ParentTrace.Scaling.PhaseOffset;
				// The accepted phase band is offset ±180. For example, offset 90 gives -90..270,
				// so an Atan2 result of -120 falls below -90 and becomes 240.
				float above_ref = phase + 180;
				float below_ref = phase - 180;

				IPolarSetup polarSetup = SysCtrl.ChannelCollection[ChanNum].PolarSetup;
				MTEnum.PolarChartMode chartType = polarSetup.ChartType;
				double startAngle = polarSetup.StartAngle;
				double stopAngle = polarSetup.StopAngle;

				bool generateDataError = DisplayDataErrorWarning();

				for (int i = start; i <= stop; i++)
				{
					memoryX[i] = NMathFunctions.Sqrt(dataBuf[i].Real * dataBuf[i].Real + dataBuf[i].Imag * dataBuf[i].Imag);
					if (chartType == MTEnum.PolarChartMode.Phase)
					{
						memoryY[i] = 57.29578f * NMathFunctions.Atan2(dataBuf[i].Imag, dataBuf[i].Real);

						if (phase > 0 && memoryY[i] < below_ref)
						{
							memoryY[i] += 360;
						}
						else if (phase < 0 && memoryY[i] > above_ref)
						{
							memoryY[i] -= 360;
						}
					}					
					else //Ang Sweep
					{
						// Spacing comes from ProcessingParams.DisplayNumPoints, not the memory
						// length, so memory angles use the same spacing as the live display.
						double angleRange = stopAngle - startAngle;
						int startIndex = 0;
						int stopIndex = ProcessingParams.DisplayNumPoints - 1;

						memoryY[i] = (float)(startAngle + angleRange * (i - startIndex) / stopIndex);
					}

					CheckIfNaNOrInfinity(ref memoryX, i, DataType.MemoryData, generateDataError);
					CheckIfNaNOrInfinity(ref memoryY, i, DataType.MemoryData, generateDataError);
				}

				MemoryData.StartIndex = start;
				MemoryData.StopIndex = stop;
			}
			catch (Exception ex)
			{
				MtELWrapper.WriteErrorToEventLog("Error in PerformMemoryLinPolarConversion of GraphtypeConversion.cs", ex);
			}
		}
		#endregion //Polar Lin Memory

		#region Polar Log
		/// <summary>
		/// Same as the linear polar conversion, except that X is the magnitude in dB.
		/// </summary>
		private void PerformLogPolarConversion()
		{
			try
			{
				List<float> displayInX = FinalData[MTEnum.FinalDataEnum.ValuesInX];
				List<float> displayInY = FinalData[MTEnum.FinalDataEnum.ValuesInY];
				ITrace trace = ChannelComponents.TraceCollection[(int)TraceNum];

				List<FloatComplex> input = trace.InOutDataAfterMFGC;


				int start = StartProcessIndex;
				int stop = StopProcessIndex;

				IPolarSetup polarSetup = SysCtrl.ChannelCollection[ChanNum].PolarSetup;
				MTEnum.PolarChartMode chartType = polarSetup.ChartType;
				double startAngle = polarSetup.StartAngle;
				double stopAngle = polarSetup.StopAngle;
				double angleRange = stopAngle - startAngle;

				bool generateDataError = DisplayDataErrorWarning();

				for (int i = start; i <= stop; i++)
				{
					// 10·log10(re²+im²) equals 20·log10|z|; for example 0.5+0j gives
					// 10·log10(0.25) ≈ -6.02. A zero sample takes the log of zero, and the
					// resulting non-finite value reaches the screen below.
					displayInX[i] = 10 * NMathFunctions.Log10(input[i].Real * input[i].Real + input[i].Imag * input[i].Imag);
					if (chartType == MTEnum.PolarChartMode.Phase)
					{
						displayInY[i] = 57.29578f * NMathFunctions.Atan2(input[i].Imag, input[i].Real);

						//34600 - Trace Phase Offset adjusments
						if (phaseOffset > 0 && displayInY[i] < lowerBound)
						{
							displayInY[i] += 360;
						}
						else if (phaseOffset < 0 && displayInY[i] > upperBound)
						{
							displayInY[i] -= 360;
						}
					}						
					else //Ang Sweep
					{
						int startIndex = 0;
						int stopIndex = ProcessingParams.DisplayNumPoints - 1;

						displayInY[i] = (float)(startAngle + angleRange * (i - startIndex) / stopIndex);
					}
					CheckIfNaNOrInfinity(ref displayInX, i, DataType.Data, generateDataError);
					CheckIfNaNOrInfinity(ref displayInY, i, DataType.Data, generateDataError);
				}

				// Follows the same gate rule as the linear polar path, but the gate data gets dB
				// magnitude.
				if (ParentTrace.HasGateShown && ParentTrace.CalculateTDGate && trace.GateRawBuf.Count > 0)
				{
					PerformLogPolarGateConversion(0, processingParams.DisplayNumPoints - 1, GateData, trace.GateRawBuf);
					SetCalculateTDGate(false);
				}

				FinalData.StartIndex = start;
				FinalData.StopIndex = stop;
			}
			catch (Exception ex)
			{
				MtELWrapper.WriteErrorToEventLog("Error in PerformLogPolarConversion of GraphtypeConversion.cs", ex);
			}
		}

		/// <summary>
		/// Gate counterpart of the log polar conversion, over the caller's range into inputData.
		/// Zero samples give non-finite X values, which are stored as they are.
		/// </summary>
		private void PerformLogPolarGateConversion(int start, int stop, IFinalData inputData, List<FloatComplex> rawData)
		{
			try
			{
				List<float> displayInX = inputData[MTEnum.FinalDataEnum.ValuesInX];
				List<float> displayInY = inputData[MTEnum.FinalDataEnum.ValuesInY];

				IPolarSetup polarSetup = SysCtrl.ChannelCollection[ChanNum].PolarSetup;
				MTEnum.PolarChartMode chartType = polarSetup.ChartType;
				double startAngle = polarSetup.StartAngle;
				double stopAngle = polarSetup.StopAngle;
				double angleRange = stopAngle - startAngle;

				for (int i = start; i <= stop; i++)
				{
					displayInX[i] = 10 * NMathFunctions.Log10(rawData[i].Real * rawData[i].Real + rawData[i].Imag * rawData[i].Imag);
					if (chartType == MTEnum.PolarChartMode.Phase)
					{
						displayInY[i] = 57.29578f * NMathFunctions.Atan2(rawData[i].Imag, rawData[i].Real);

						//34600 - Trace Phase Offset adjusments
						if (phaseOffset > 0 && displayInY[i] < lowerBound)
						{
							displayInY[i] += 360;
						}
						else if (phaseOffset < 0 && displayInY[i] > upperBound)
						{
							displayInY[i] -= 360;
						}
					}						
					else //Ang Sweep
					{
						int startIndex = 0;
						int stopIndex = ProcessingParams.DisplayNumPoints - 1;

						displayInY[i] = (float)(startAngle + angleRange * (i - startIndex) / stopIndex);
					}
				}

				inputData.StartIndex = start;
				inputData.StopIndex = stop;
			}
			catch (Exception ex)
			{
				MtELWrapper.WriteErrorToEventLog("Error in PerformLogPolarGateConversion of GraphtypeConversion.cs", ex);
			}
		}
		#endregion //Polar Log

		#region Polar Log Memory
		/// <summary>
		/// Memory counterpart of the log polar conversion, with the same clamped 0-based range and
		/// local offset ±180 phase band as the linear memory path.
		/// </summary>
		private void PerformMemoryLogPolarConversion()
		{
			try
			{
				List<float> memoryX = MemoryData[MTEnum.FinalDataEnum.ValuesInX];
				List<float> memoryY = MemoryData[MTEnum.FinalDataEnum.ValuesInY];
				ITrace trace = ChannelComponents.TraceCollection[(int)TraceNum];

				List<FloatComplex> dataBuf = MemoryInOutBuf;

				int start = 0;
				int stop = MemoryInOutBuf.Count - 1;

				if (stop > memoryX.Count - 1)
					stop = memoryX.Count - 1;

				float phase = ParentTrace.Scaling.PhaseOffset;
				float above_ref = phase + 180;
				float below_ref = phase - 180;

				IPolarSetup polarSetup = SysCtrl.ChannelCollection[ChanNum].PolarSetup;
				MTEnum.PolarChartMode chartType = polarSetup.ChartType;

				double startAngle = polarSetup.StartAngle;
				double stopAngle = polarSetup.StopAngle;

				bool generateDataError = DisplayDataErrorWarning();

				for (int i = start; i <= stop; i++)
				{
					memoryX[i] = 10 * NMathFunctions.Log10(dataBuf[i].Real * dataBuf[i].Real + dataBuf[i].Imag * dataBuf[i].Imag);
					if (chartType == MTEnum.PolarChartMode.Phase)
					{
						memoryY[i] = 57.29578f * NMathFunctions.Atan2(dataBuf[i].Imag, dataBuf[i].Real);

						if (phase > 0 && memoryY[i] < below_ref)
						{
							memoryY[i] += 360;
						}
						else if (phase < 0 && memoryY[i] > above_ref)
						{
							memoryY[i] -= 360;
						}
					}						
					else //Ang Sweep
					{
						double angleRange = stopAngle - startAngle;
						int startIndex = 0;
						int stopIndex = ProcessingParams.DisplayNumPoints - 1;

						memoryY[i] = (float)(startAngle + angleRange * (i - startIndex) / stopIndex);
					}
					CheckIfNaNOrInfinity(ref memoryX, i, DataType.MemoryData, generateDataError);
					CheckIfNaNOrInfinity(ref memoryY, i, DataType.MemoryData, generateDataError);
				}

				MemoryData.StartIndex = start;
				MemoryData.StopIndex = stop;
			}
			catch (Exception ex)
			{
				MtELWrapper.WriteErrorToEventLog("Error in PerformMemoryLogPolarConversion of GraphtypeConversion.cs", ex);
			}
		}
		#endregion //Log Polar Memory

		#region PowerOut
		/// <summary>
		/// Writes only X, as dB magnitude, and leaves Y untouched. It is the only conversion here
		/// that raises FinalData's data-ready event, passing listeners the X list and the processed
		/// window.
		/// </summary>
		private void PerformPowerOutConversion()
		{
			try
			{
				List<float> displayInX = FinalData[MTEnum.FinalDataEnum.ValuesInX];
				ITrace trace = ChannelComponents.TraceCollection[(int)TraceNum];

				List<FloatComplex> input = trace.InOutDataAfterMFGC;

				int start = StartProcessIndex;
				int stop = StopProcessIndex;

				bool generateDataError = DisplayDataErrorWarning();

				for (int i = start; i <= stop; i++)
				{
					displayInX[i] = 10 * NMathFunctions.Log10(input[i].Real * input[i].Real + input[i].Imag * input[i].Imag);
					CheckIfNaNOrInfinity(ref displayInX, i, DataType.Data, generateDataError);
				}

				if (ParentTrace.HasGateShown && ParentTrace.CalculateTDGate && trace.GateRawBuf.Count > 0)
				{
					PerformPowerOutGateConversion(0, processingParams.DisplayNumPoints - 1, GateData, trace.GateRawBuf);
					SetCalculateTDGate(false);
				}

				// The window is set before the data-ready event, so handlers reading FinalData see
				// this pass's indices. The event call casts to the concrete FinalData class; any
				// other IFinalData makes the cast throw, which is caught and logged.
				FinalData.StartIndex = start;
				FinalData.StopIndex = stop;

				((FinalData)FinalData).FireDataReadyEvent(displayInX, start, stop);
			}
			catch (Exception ex)
			{
				MtELWrapper.WriteErrorToEventLog("Error in PerformPowerOutConversion of GraphtypeConversion.cs", ex);
			}
		}

		/// <summary>
		/// Gate counterpart of power out, writing dB magnitude into inputData's X list over
		/// start..stop.
		/// </summary>
		private void PerformPowerOutGateConversion(int start, int stop, IFinalData inputData, List<FloatComplex> rawData)
		{
			try
			{
				List<float> displayInX = inputData[MTEnum.FinalDataEnum.ValuesInX];

				for (int i = start; i <= stop; i++)
				{
					displayInX[i] = 10 * NMathFunctions.Log10(rawData[i].Real * rawData[i].Real + rawData[i].Imag * rawData[i].Imag);
				}

				inputData.StartIndex = start;
				inputData.StopIndex = stop;
			}
			catch (Exception ex)
			{
				MtELWrapper.WriteErrorToEventLog("Error in PerformPwrOutGateConversion of GraphtypeConversion.cs", ex);
			}
		}
		#endregion //Power Out

		#region PowerOut Memory
		/// <summary>
		/// Memory power out: writes the dB magnitude of MemoryInOutBuf into MemoryData X from index
		/// 0, with the range clamped to the shorter of the buffer and memoryX.
		/// </summary>
		private void PerformMemoryPowerOutConversion()
		{
			try
			{
				List<float> memoryX = MemoryData[MTEnum.FinalDataEnum.ValuesInX];
				List<FloatComplex> dataBuf = MemoryInOutBuf;

				int start = 0;
				int stop = MemoryInOutBuf.Count - 1;

				if (stop > memoryX.Count - 1)
					stop = memoryX.Count - 1;
				bool generateDataError = DisplayDataErrorWarning();

				for (int i = start; i <= stop; i++)
				{
					memoryX[i] = 10 * NMathFunctions.Log10(dataBuf[i].Real * dataBuf[i].Real + dataBuf[i].Imag * dataBuf[i].Imag);
					CheckIfNaNOrInfinity(ref memoryX, i, DataType.MemoryData, generateDataError);
				}

				MemoryData.StartIndex = start;
				MemoryData.StopIndex = stop;
			}
			catch (Exception ex)
			{
				MtELWrapper.WriteErrorToEventLog("Error in PerformMemoryPowerOutConversion of GraphtypeConversion.cs", ex);
			}
		}
		#endregion //Power Out Memory


		/// <summary>
		/// Read from the channel on every access, so a changed reference impedance takes effect on
		/// the next conversion. Callers wrap it as a complex value with zero imaginary part.
		/// </summary>
		private float ChanRefImped
		{
			get { return SysCtrl.ChannelCollection[ChanNum].ReferenceImpedance; }
		}

		#region Data Processing Range Overrides

		/// <summary>
		/// Picks the first processed index from whichever stage trims the data. MFGC, when present
		/// and on, wins. Otherwise a group-delay graph uses the group-delay range for second order;
		/// for other orders it uses the smoothing range if smoothing is on, else the group-delay
		/// range. Other graphs use smoothing's range when it is on, and the base value otherwise.
		/// </summary>
		public override int StartProcessIndex
		{
			get
			{
				int returnStart = base.StartProcessIndex;

				if (parentTrace.MFGC != null && parentTrace.MFGC.IsOn)
				{
					returnStart = parentTrace.MFGC.DisplayStart;
				}
				else if (GraphType == MTEnum.GraphTypeEnum.GroupDelay)
				{
					if (ParentTrace.GroupDelayOrder == GroupDelayOrderTypeEnum.Second)
						returnStart = ParentTrace.GroupDelay.DisplayStart;
					else if (ParentTrace.Smoothing.IsOn)
						returnStart = ParentTrace.Smoothing.DisplayStart;
					else
						returnStart = ParentTrace.GroupDelay.DisplayStart;
				}
				else if (ParentTrace.Smoothing.IsOn)
					returnStart = ParentTrace.Smoothing.DisplayStart;

				return returnStart;
			}
		}

		/// <summary>
		/// Must keep the same precedence as StartProcessIndex so that start and stop always come
		/// from one stage; the conversion loops run inclusively from start to stop.
		/// </summary>
		public override int StopProcessIndex
		{
			get
			{
				int returnStop = base.StopProcessIndex;

				if (ParentTrace.MFGC != null && parentTrace.MFGC.IsOn)
				{
					returnStop = parentTrace.MFGC.DisplayStop;
				}
				else if (GraphType == MTEnum.GraphTypeEnum.GroupDelay)
				{
					if (ParentTrace.GroupDelayOrder == GroupDelayOrderTypeEnum.Second)
						returnStop = ParentTrace.GroupDelay.DisplayStop;
					else if (ParentTrace.Smoothing.IsOn)
						returnStop = ParentTrace.Smoothing.DisplayStop;
					else
						returnStop = ParentTrace.GroupDelay.DisplayStop;
				}
				else if (ParentTrace.Smoothing.IsOn)
					returnStop = ParentTrace.Smoothing.DisplayStop;

				return returnStop;
			}
		}

		#endregion Data Processing Range Overrides

		#region SmithImpedanceRealImag

		/// <summary>
		/// Copies the trace's complex samples unchanged, real into X and imaginary into Y. Unlike
		/// the gate and marker paths, no impedance formula is applied here.
		/// </summary>
		private void PerformSmithImpedanceRealImagConversion()
		{
			try
			{
				FloatComplex refImped = new FloatComplex(ChanRefImped, 0);

				List<float> displayInX = FinalData[MTEnum.FinalDataEnum.ValuesInX];
				List<float> displayInY = FinalData[MTEnum.FinalDataEnum.ValuesInY];

				ITrace trace = ChannelComponents.TraceCollection[(int)TraceNum];
				List<FloatComplex> input = trace.InOutDataAfterMFGC;

				int start = StartProcessIndex;
				int stop = StopProcessIndex;

				bool generateDataError;

				// The lock covers the error-flag query and the whole copy, so code that also locks
				// this list cannot change it between reads. Code that writes the list without
				// locking it is not held off.
				lock (trace.InOutDataAfterMFGC)
				{
					generateDataError = DisplayDataErrorWarning();

					for (int i = start; i <= stop; i++)
					{
						displayInX[i] = input[i].Real;
						displayInY[i] = input[i].Imag;
						CheckIfNaNOrInfinity(ref displayInX, i, DataType.Data, generateDataError);
						CheckIfNaNOrInfinity(ref displayInY, i, DataType.Data, generateDataError);
					}
				}

				if (ParentTrace.HasGateShown && ParentTrace.CalculateTDGate && trace.GateRawBuf.Count > 0)
				{
					PerformSmithImpedanceRealImagGateConversion(0, processingParams.DisplayNumPoints - 1, GateData, trace.GateRawBuf);
					SetCalculateTDGate(false);
				}

				FinalData.StartIndex = start;
				FinalData.StopIndex = stop;
			}
			catch (Exception ex)
			{
				MtELWrapper.WriteErrorToEventLog("Error in PerformSmithImpedanceRealImagConversion of GraphtypeConversion.cs", ex);
			}
		}

		/// <summary>
		/// Performs conversion to time domain gating for the Smith chart impedance Re/Im conversion
		/// </summary>
		/// <param name="start">The start index into the data.</param>
		/// <param name="stop">The stop index into the data.</param>
		/// <param name="inputData">A reference into the output display data.</param>
		/// <param name="rawData">The raw input data.</param>
		private void PerformSmithImpedanceRealImagGateConversion(int start, int stop, IFinalData inputData, List<FloatComplex> rawData)
		{
			try
			{
				FloatComplex refImped = new FloatComplex(ChanRefImped, 0);

				List<float> displayInX = inputData[MTEnum.FinalDataEnum.ValuesInX];
				List<float> displayInY = inputData[MTEnum.FinalDataEnum.ValuesInY];

				for (int i = start; i <= stop; i++)
				{
						// Computes impedance from the reflection coefficient Γ = a + jb as Z =
						// Z0(1+Γ)/(1-Γ), where (1+Γ)/(1-Γ) = (qres + j2b)/denom, denom = |1-Γ|²
						// and qres = 1 - |Γ|². With Z0 = 50, Γ = 0 gives 50 + j0; Γ = 0.5 gives
						// qres 0.75 and denom 0.25, so Z = 150. Γ = 1 makes denom 0, and the float
						// division is then non-finite.
						float denom = (1 - rawData[i].Real) * (1 - rawData[i].Real) + rawData[i].Imag * rawData[i].Imag;
						float qres = 1 - rawData[i].Real * rawData[i].Real - rawData[i].Imag * rawData[i].Imag;
						// The refImped.Imag terms carry a complex Z0 through the product. Here Z0
						// has zero imaginary part, so they add nothing.
						float zr1 = (qres * refImped.Real - 2 * refImped.Imag * rawData[i].Imag) / denom;
						float zi1 = (2 * rawData[i].Imag * refImped.Real + qres * refImped.Imag) / denom;

					displayInX[i] = zr1;
					displayInY[i] = zi1;
				}

				inputData.StartIndex = start;
				inputData.StopIndex = stop;
			}
			catch (Exception ex)
			{
				MtELWrapper.WriteErrorToEventLog("Error in PerformSmithImpedanceRealImagGateConversion of GraphtypeConversion.cs", ex);
			}
		}

		/// <summary>
		/// Gets the smith impedance RealImag marker values.
		/// </summary>
		/// <param name="index">The index.</param>
		/// <param name="upperValue">The upper (Real) value reference.</param>
		/// <param name="lowerValue">The lower (Imag) value reference.</param>
		/// <param name="data">The data.</param>
		/// <param name="useMem">if set to <c>true</c> [use mem].</param>
		private void GetSmithImpedanceMrkr(float index, ref float upperValue, ref float lowerValue, IFinalData data, bool useMem)
		{
			try
			{
				// The fractional marker position is cut toward zero, so 12.7 reads point 12. An
				// index at or past data.RealValues.Count, or a failed DataPointReady check,
				// returns without touching upperValue and lowerValue, so callers keep the values
				// they passed in.
				int trucIndex = (int)index;
				if (trucIndex < data.RealValues.Count)
				{
					// This reference impedance is a FloatComplex that may carry an imaginary part,
					// so the X0 terms below can take effect. With useMem set, stored memory
					// samples are read instead of live ones.
					FloatComplex refImped = GetAppropriateTraceImpedance();

					ITrace trace = ChannelComponents.TraceCollection[(int)TraceNum];
					List<FloatComplex> input = trace.InOutDataAfterMFGC;
					if (useMem)
						input = trace.MemoryRawBuf;

					if (!DataPointReady(input.Count, "GetSmithImpedanceMrkr"))
						return;

					// The real part (qres·R0 - 2b·X0)/denom and imaginary part (2b·R0 +
					// qres·X0)/denom are the expansion of Z0 = R0 + jX0 times (qres + j2b)/denom.
					float denom = (1 - input[trucIndex].Real) * (1 - input[trucIndex].Real) + input[trucIndex].Imag * input[trucIndex].Imag;
					float qres = 1 - input[trucIndex].Real * input[trucIndex].Real - input[trucIndex].Imag * input[trucIndex].Imag;
					float zr1 = (qres * refImped.Real - 2 * refImped.Imag * input[trucIndex].Imag) / denom;
					float zi1 = (2 * input[trucIndex].Imag * refImped.Real + qres * refImped.Imag) / denom;

					upperValue = zr1;
					lowerValue = zi1;
				}
			}
			catch (Exception ex)
			{
				MtELWrapper.WriteErrorToEventLog("Error in GetSmithImpedanceMrkr of GraphtypeConversion.cs", ex);
			}
		}
		#endregion //SmithImpedanceRealImag

		#region SmithImpedanceRealImag Memory

		/// <summary>
		/// Memory counterpart of the live impedance copy: the real and imaginary parts of
		/// MemoryInOutBuf go into MemoryData X and Y unchanged over the clamped 0-based range.
		/// </summary>
		private void PerformMemorySmithImpedanceRealImagConversion()
		{
			try
			{
				FloatComplex refImped = new FloatComplex(ChanRefImped, 0);

				List<float> memoryX = MemoryData[MTEnum.FinalDataEnum.ValuesInX];
				List<float> memoryY = MemoryData[MTEnum.FinalDataEnum.ValuesInY];

				List<FloatComplex> dataBuf = MemoryInOutBuf;

				int start = 0;
				int stop = MemoryInOutBuf.Count - 1;

				if (stop > memoryX.Count - 1)
					stop = memoryX.Count - 1;

				bool generateDataError = DisplayDataErrorWarning();

				for (int i = start; i <= stop; i++)
				{
					memoryX[i] = dataBuf[i].Real;
					memoryY[i] = dataBuf[i].Imag;
					CheckIfNaNOrInfinity(ref memoryX, i, DataType.MemoryData, generateDataError);
					CheckIfNaNOrInfinity(ref memoryY, i, DataType.MemoryData, generateDataError);
				}

				MemoryData.StartIndex = start;
				MemoryData.StopIndex = stop;
			}
			catch (Exception ex)
			{
				MtELWrapper.WriteErrorToEventLog("Error in PerformMemorySmithImpedanceRealImagConversion of GraphtypeConversion.cs", ex);
			}
		}
		#endregion //SmithImpedanceRealImag Memory

		#region SmithAdmittanceRealImag

		/// <summary>
		/// Like the live impedance path, copies raw real and imaginary parts into X and Y. The
		/// admittance formula and ConjugateSquare are written only by the gate path.
		/// </summary>
		private void PerformSmithAdmittanceRealImagConversion()
		{
			try
			{
				FloatComplex refImped = new FloatComplex(ChanRefImped, 0);

				List<float> displayInX = FinalData[MTEnum.FinalDataEnum.ValuesInX];
				List<float> displayInY = FinalData[MTEnum.FinalDataEnum.ValuesInY];
				List<float> displayInZ = FinalData.ConjugateSquare;

				ITrace trace = ChannelComponents.TraceCollection[(int)TraceNum];
				List<FloatComplex> input = trace.InOutDataAfterMFGC;

				int start = StartProcessIndex;
				int stop = StopProcessIndex;


				bool generateDataError = DisplayDataErrorWarning();

				for (int i = start; i <= stop; i++)
				{
					displayInX[i] = input[i].Real;
					displayInY[i] = input[i].Imag;
					CheckIfNaNOrInfinity(ref displayInX, i, DataType.Data, generateDataError);
					CheckIfNaNOrInfinity(ref displayInY, i, DataType.Data, generateDataError);
				}

				if (ParentTrace.HasGateShown && ParentTrace.CalculateTDGate && trace.GateRawBuf.Count > 0)
				{
					PerformSmithAdmittanceRealImagGateConversion(0, processingParams.DisplayNumPoints - 1, GateData, trace.GateRawBuf);
					SetCalculateTDGate(false);
				}

				FinalData.StartIndex = start;
				FinalData.StopIndex = stop;
			}
			catch (Exception ex)
			{
				MtELWrapper.WriteErrorToEventLog("Error in PerformSmithAdmittanceRealImagConversion of GraphtypeConversion.cs", ex);
			}
		}

		/// <summary>
		/// Performs conversion to time domain gating for the Smith Chart Admittance Re/Im graph type.
		/// </summary>
		/// <param name="start">The start index into the data.</param>
		/// <param name="stop">The stop index into the data.</param>
		/// <param name="inputData">A reference into the output display data.</param>
		/// <param name="rawData">The raw input data.</param>
		private void PerformSmithAdmittanceRealImagGateConversion(int start, int stop, IFinalData inputData, List<FloatComplex> rawData)
		{
			try
			{
				FloatComplex refImped = new FloatComplex(ChanRefImped, 0);

				List<float> displayInX = inputData[MTEnum.FinalDataEnum.ValuesInX];
				List<float> displayInY = inputData[MTEnum.FinalDataEnum.ValuesInY];
				List<float> displayInZ = inputData.ConjugateSquare;

				for (int i = start; i <= stop; i++)
				{
					// Computes impedance exactly as the impedance gate path does, then inverts it
					// below.
					float denom = (1 - rawData[i].Real) * (1 - rawData[i].Real) + rawData[i].Imag * rawData[i].Imag;
					float qres = 1 - rawData[i].Real * rawData[i].Real - rawData[i].Imag * rawData[i].Imag;
					float zr1 = (qres * refImped.Real - 2 * refImped.Imag * rawData[i].Imag) / denom;
					float zi1 = (2 * rawData[i].Imag * refImped.Real + qres * refImped.Imag) / denom;

					// Admittance is Y = 1/Z = (zr - j·zi)/|Z|², and |Z|² is also stored in
					// ConjugateSquare for each point. With Z0 = 50 and Γ = 0.5, Z = 150 and |Z|² =
					// 22500, so X ≈ 0.00667 and Y = 0. Γ = -1 gives Z = 0, making |Z|² zero and
					// both outputs non-finite.
					denom = zr1 * zr1 + zi1 * zi1;
					displayInZ[i] = denom;

					displayInX[i] = zr1 / denom;
					displayInY[i] = -zi1 / denom;
				}

				inputData.StartIndex = start;
				inputData.StopIndex = stop;
			}
			catch (Exception ex)
			{
				MtELWrapper.WriteErrorToEventLog("Error in PerformSmithAdmittanceRealImagGateConversion of GraphtypeConversion.cs", ex);
			}
		}
		#endregion //SmithAdmittanceRealImag

		#endregion Perform Methods
	}
}
