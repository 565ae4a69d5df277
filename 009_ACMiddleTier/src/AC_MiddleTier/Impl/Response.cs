/// <summary>
/// 	Interface for All Measurement Response
/// </summary>

using System;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Collections.Generic;
using CenterSpace.NMath.Core;
using Rendalor.Calibration;
using AC_MiddleTier.Impl.ActionClass;
using MiddleTierPublic = AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
	/// <summary>
	/// Summary description for Response.
	/// </summary>
	[Serializable()]
	internal abstract partial class Response : MiddleTierPublic.IResponse, MiddleTierPublic.IResponseSetting, ISerializable
	{
		/// <summary>
		/// One ResponseTableBitField per driving-port index, looked up with (int)drivingPort. The
		/// Numerator, Denominator and DrivingPort setters keep the entry for the current driving
		/// port holding the numerator and denominator bits. DoPostProcessing tests incoming
		/// measurement bits against that same entry.
		/// </summary>
		private ResponseTableBitField[] bitField;
		protected string label;
		protected MiddleTierPublic.IRatioData dataInterface;
		protected MiddleTierPublic.MTEnum.ResponseEnum paramName;
		protected MiddleTierPublic.MTEnum.ParamDefEnum numerator;
		protected MiddleTierPublic.MTEnum.ParamDefEnum denominator;
		protected MiddleTierPublic.MTEnum.ChannelEnum chanNum;
		protected MiddleTierPublic.MTEnum.MeasureSweep sweepAssign;
		protected MiddleTierPublic.MTEnum.PortNumberEnum drivingPort;
		protected uint receiverPort;
		/// <summary>
		/// Source of SysCtrl, averaging control, frequency lists and the interpolation start/stop
		/// indices. Nearly every member dereferences it, so it must be assigned through the
		/// constructor or the ChannelComponents property before those members run.
		/// </summary>
		private IIApplicationAccessPoint channelComponents;
		private ActionClass.IIActionClass actionClass;
		/// <summary>
		/// Allocated empty for MMVNA channels by InitializeRawMobiusDataBuffer and exposed through
		/// ActiveRawData.
		/// </summary>
		private List<CenterSpace.NMath.Core.FloatComplex> _ActiveRawData;
		/// <summary>
		/// Read by both interpolation routines, which copy a window of it starting at their
		/// computed lower index. It must be at least as long as the receiver frequency list up to
		/// stop.
		/// </summary>
		private CenterSpace.NMath.Core.FloatComplex[] _RawMobiusDataBuffer;
		/// <summary>
		/// Each constructor sets this to 3. CanInterpolate only accepts a start index greater than
		/// this value minus one.
		/// </summary>
		private int _NumPointsPerDataCollection;
		private Stopwatch stopwatch;

		internal abstract bool IsSpecialCombo();

		/// <summary>
		/// Reads back the same keys that GetObjectData writes. BitField and ReceiverPort sit in
		/// their own try blocks, so a stream without them still loads; bitField then stays null and
		/// receiverPort stays 0. A missing key among the other four is logged and rethrown.
		/// channelComponents is not restored here, so ChannelComponents has to be set again before
		/// SysCtrl-based members are used.
		/// </summary>
		private Response(SerializationInfo info, StreamingContext context)
		{
			_NumPointsPerDataCollection = 3;
			stopwatch = new Stopwatch();
			try
			{
				try
				{
					bitField = (ResponseTableBitField[])info.GetValue("BitField", typeof(ResponseTableBitField[]));
				}
				catch (Exception)
				{
				}
				// The port is read as a uint and then cast to the port enum.
				drivingPort = (MiddleTierPublic.MTEnum.PortNumberEnum)(uint)info.GetValue("DrivingPort", typeof(uint));
				denominator = (MiddleTierPublic.MTEnum.ParamDefEnum)info.GetValue("Denominator", typeof(MiddleTierPublic.MTEnum.ParamDefEnum));
				numerator = (MiddleTierPublic.MTEnum.ParamDefEnum)info.GetValue("Numerator", typeof(MiddleTierPublic.MTEnum.ParamDefEnum));
				paramName = (MiddleTierPublic.MTEnum.ResponseEnum)info.GetValue("ParamName", typeof(MiddleTierPublic.MTEnum.ResponseEnum));
				chanNum = (MiddleTierPublic.MTEnum.ChannelEnum)info.GetValue("ChanNum", typeof(MiddleTierPublic.MTEnum.ChannelEnum));
				try
				{
					receiverPort = (uint)info.GetValue("ReceiverPort", typeof(uint));
				}
				catch (Exception)
				{
				}
			}
			catch (Exception e)
			{
				MtELWrapper.WriteErrorToEventLog("Error in Deserialization of Response.", e);
				throw e;
			}
		}
		/// <summary>
		/// Builds the display label from ParamName; any enum value not listed falls back to "S11".
		/// For Sij, both ports are zero-based and shown one-based: ReceiverPort 2 with DrivingPort
		/// index 0 gives "S31". UserDefined combines the numerator and denominator param-def
		/// strings with the driving port, e.g. (ReceiverA,1) over (ReceiverB,0) driven from index 0
		/// gives "[A2/B1|P1]".
		/// </summary>
		public string ParamString
		{
			get
			{
				string paramString = "S11";
				switch (ParamName)
				{
					case MiddleTierPublic.MTEnum.ResponseEnum.S11:
						paramString = "S11";
						break;
					case MiddleTierPublic.MTEnum.ResponseEnum.S12:
						paramString = "S12";
						break;
					case MiddleTierPublic.MTEnum.ResponseEnum.S21:
						paramString = "S21";
						break;
					case MiddleTierPublic.MTEnum.ResponseEnum.S22:
						paramString = "S22";
						break;
					case MiddleTierPublic.MTEnum.ResponseEnum.ExtIn1:
						paramString = "Ext.In [DC1|" + GetDrivingPortString((uint)DrivingPort) + "]";
						break;
					case MiddleTierPublic.MTEnum.ResponseEnum.ExtIn2:
						paramString = "Ext.In [DC2|" + GetDrivingPortString((uint)DrivingPort) + "]";
						break;
					case MiddleTierPublic.MTEnum.ResponseEnum.UserDefined:
						paramString = "[" + GetProperParamDefString(NumeratorParamDef) + "/" + GetProperParamDefString(DenominatorParamDef) + "|" + GetDrivingPortString((uint)DrivingPort) + "]";
						break;
					case MiddleTierPublic.MTEnum.ResponseEnum.S13:
						paramString = "S13";
						break;
					case MiddleTierPublic.MTEnum.ResponseEnum.S23:
						paramString = "S23";
						break;
					case MiddleTierPublic.MTEnum.ResponseEnum.S31:
						paramString = "S31";
						break;
					case MiddleTierPublic.MTEnum.ResponseEnum.S32:
						paramString = "S32";
						break;
					case MiddleTierPublic.MTEnum.ResponseEnum.S33:
						paramString = "S33";
						break;
					case MiddleTierPublic.MTEnum.ResponseEnum.S14:
						paramString = "S14";
						break;
					case MiddleTierPublic.MTEnum.ResponseEnum.S24:
						paramString = "S24";
						break;
					case MiddleTierPublic.MTEnum.ResponseEnum.S34:
						paramString = "S34";
						break;
					case MiddleTierPublic.MTEnum.ResponseEnum.S41:
						paramString = "S41";
						break;
					case MiddleTierPublic.MTEnum.ResponseEnum.S42:
						paramString = "S42";
						break;
					case MiddleTierPublic.MTEnum.ResponseEnum.S43:
						paramString = "S43";
						break;
					case MiddleTierPublic.MTEnum.ResponseEnum.S44:
						paramString = "S44";
						break;
					case MiddleTierPublic.MTEnum.ResponseEnum.MixedMode:
						paramString = "Mixed-Mode";
						break;
					case MiddleTierPublic.MTEnum.ResponseEnum.Sij:
						paramString = "S" + (ReceiverPort + 1).ToString() + ((uint)DrivingPort + 1).ToString();
						break;
					case MiddleTierPublic.MTEnum.ResponseEnum.MaxEfficiency:
						paramString = "Max Efficiency";
						break;
				}
				return paramString;
			}
		}
		/// <summary>
		/// Converts a zero-based port index to a one-based label, so index 0 becomes "P1" and index
		/// 3 becomes "P4".
		/// </summary>
		private static string GetDrivingPortString(uint portIndex)
		{
			string portString = "P" + (portIndex + 1).ToString();
			return portString;
		}
		/// <summary>
		/// ReceiverA is accepted only when its value is below 255, while ReceiverB takes any value.
		/// Every other case yields "1". Examples: (ReceiverB,3) gives "B4" and (ReceiverA,255)
		/// gives "1".
		/// </summary>
		private static string GetProperParamDefString(KeyValuePair<MiddleTierPublic.MTEnum.MeasChannelEnum, uint> arg)
		{
			string paramDefString = "1";
			if (arg.Key == MiddleTierPublic.MTEnum.MeasChannelEnum.ReceiverA && arg.Value < 255)
			{
				paramDefString = "A" + (arg.Value + 1).ToString();
			}
			else if (arg.Key == MiddleTierPublic.MTEnum.MeasChannelEnum.ReceiverB)
			{
				paramDefString = "B" + (arg.Value + 1).ToString();
			}
			return paramDefString;
		}
		/// <summary>
		/// Writes the seven keys that the deserialization constructor reads. ParamName and BitField
		/// go through their properties, so a derived override of ParamName is what gets stored. Any
		/// failure is logged to the event log and rethrown.
		/// </summary>
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			try
			{
				info.AddValue("BitField", BitField);
				info.AddValue("DrivingPort", drivingPort);
				info.AddValue("Denominator", denominator);
				info.AddValue("Numerator", numerator);
				info.AddValue("ParamName", ParamName);
				info.AddValue("ChanNum", chanNum);
				info.AddValue("ReceiverPort", receiverPort);
			}
			catch (Exception e)
			{
				MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of Response.", e);
				throw e;
			}
		}
		/// <summary>
		/// The Numerator, Denominator and DrivingPort setters dereference this in their finally
		/// blocks. It must therefore be assigned before any of those setters runs, or they throw
		/// after updating the bit fields.
		/// </summary>
		internal ActionClass.IIActionClass ActionClass
		{
			get
			{
				return actionClass;
			}
			set
			{
				actionClass = value;
			}
		}
		public virtual event EventHandler ResponseNumerEvent;
		public virtual event EventHandler ResponseNumerParamDefEvent;
		public virtual event EventHandler ResponseDenomEvent;
		public virtual event EventHandler ResponseDenomParamDefEvent;
		public virtual event EventHandler ResponseDrivingPortEvent;
		public virtual event EventHandler ResponseReceiverPortEvent;

		/// <summary>
		/// Always allocates four cleared bit-field entries and leaves channelComponents null.
		/// ChannelComponents must be set before anything that reaches SysCtrl.
		/// </summary>
		public Response()
		{
			_NumPointsPerDataCollection = 3;
			stopwatch = new Stopwatch();
			int count = 4;
			bitField = new ResponseTableBitField[count];	// Create array for DSP
			for (int i = 0; i < count; ++i)
			{
				bitField[i].ClearField();					// set all bits to 0
			}

		}
		/// <summary>
		/// accessPt is stored before the entry count is chosen because SysCtrl reads through
		/// ChannelComponents. The count is 16 for the VLA family and 4 for every other family, and
		/// each entry starts cleared.
		/// </summary>
		public Response(IIApplicationAccessPoint accessPt)
		{
			_NumPointsPerDataCollection = 3;
			stopwatch = new Stopwatch();
			channelComponents = accessPt;
			int count = (SysCtrl.ValleNor == MiddleTierPublic.MTEnum.ValleNor.VLA) ? 16 : 4;
			bitField = new ResponseTableBitField[count];	// Create array for DSP

			for (int i = 0; i < count; ++i)
			{
				bitField[i].ClearField();					// set all bits to 0
			}
		}

		protected MiddleTierPublic.ISystemConfiguration SysConfig
		{
			get
			{
				return SysCtrl.Configuration;
			}
		}
		public IIApplicationAccessPoint ChannelComponents
		{
			get
			{
				return channelComponents;
			}
			set
			{
				channelComponents = value;
			}
		}
		/// <summary>
		/// Every system-level query in this class passes through ChannelComponents.SysControl, so a
		/// null ChannelComponents surfaces here as a NullReferenceException.
		/// </summary>
		protected MiddleTierPublic.ISystemControl SysCtrl
		{
			get
			{
				return ChannelComponents.SysControl;
			}
		}
		/// <summary>
		/// Indexed by (int)DrivingPort, so a driving port value must be below the array length of 4
		/// or 16.
		/// </summary>
		public ResponseTableBitField[] BitField
		{
			get
			{
				return bitField;
			}
			set
			{
				bitField = value;
			}
		}



		/// <summary>
		/// Returns true only when all four conditions hold: the sweep is not segmented, the
		/// response is not MaxEfficiency, averaging is on, and the averaging type is
		/// point-by-point. Calculate uses this result to choose between its two paths.
		/// </summary>
		private bool ShouldCalculateWithAveraging()
		{
			bool bReturn = false;

			MiddleTierPublic.IAveraging averaging = ChannelComponents.AveragingControl;

			if (!ChannelComponents.ApplicationConfiguration.IsSegmentedSweepMode &&
				(paramName != MiddleTierPublic.MTEnum.ResponseEnum.MaxEfficiency) &&
				averaging.AveragingIsOn &&
				(averaging.Type == MiddleTierPublic.MTEnum.AveragingTypeEnum.PointByPoint))
			{
				bReturn = true;
			}
			return bReturn;
		}

		/// <summary>
		/// For every step index from StartIndex to StopIndex inclusive, this gives this response's
		/// driving-port trace point its own copies of the source and receiver tables taken from the
		/// port currently driving. The Dictionary copy constructor creates separate dictionaries,
		/// so later edits on one port do not change the other. CheckDrivingPortMatch calls this
		/// when an external test set pairs port 2 with 0 or port 3 with 1.
		/// </summary>
		private void CopyDataBuffers(MiddleTierPublic.IPostProcessingParam processingParams)
		{
			try
			{
				ChannelData channelData = ChannelComponents.ChannelData;

				MiddleTierPublic.MTEnum.PortNumberEnum currentDrivingPort = processingParams.CurrentDrivingPort;


				for (int stepIndex = processingParams.StartIndex; stepIndex <= processingParams.StopIndex; stepIndex++)
				{
					channelData.TracePoints[DrivingPort][stepIndex].srcTable = new Dictionary<ushort, FloatComplex>(channelData.TracePoints[currentDrivingPort][stepIndex].srcTable);

					channelData.TracePoints[DrivingPort][stepIndex].rcvrTable = new Dictionary<ushort, FloatComplex>(channelData.TracePoints[currentDrivingPort][stepIndex].rcvrTable);
				}

			}
			catch (Exception)
			{
				throw;
			}
		}

		#region Debug Code 
		/// <summary>
		///  Temporary debug write
		/// </summary>
		/// <param name="param"></param>
		/// <param name="data"></param>
		/// <param name="freqListUser"></param>
		protected void writeStandard(string param, List<FloatComplex> data, List<double> freqListUser)
		{
			// Writes tab-separated lines of frequency, real part and imaginary part to a text file
			// named after param inside a folder on C:, creating the folder first if needed. Any
			// I/O or index failure is swallowed, so the caller is never interrupted.
			try
			{
				string yourpath = @"C:\";

				if (!System.IO.Directory.Exists(yourpath + "DJData"))
				{
					System.IO.Directory.CreateDirectory(yourpath + "DJData");
				}

				string path = yourpath + @"\DJData\";
				System.IO.StreamWriter writer = new System.IO.StreamWriter(path + param + ".txt");

				for (int i = 0; i < freqListUser.Count - 1; i++)
				{
					writer.WriteLine("{0}\t{1}\t{2}", freqListUser[i], data[i].Real, data[i].Imag);
				}

				writer.Close();
			}
			catch
			{
				// absorb
			}
		}
		#endregion
		public List<CenterSpace.NMath.Core.FloatComplex> ActiveRawData
		{
			get { return _ActiveRawData; }
			set { _ActiveRawData = value; }
		}
		public CenterSpace.NMath.Core.FloatComplex[] RawMobiusDataBuffer
		{
			set { _RawMobiusDataBuffer = value; }
			get { return _RawMobiusDataBuffer; }
		}
		/// <summary>
		/// Only has an effect when the given channel's application is MMVNA. It then sizes
		/// RawMobiusDataBuffer to the current DataBuffer count, starts ActiveRawData as an empty
		/// list and clears ChannelComponents.ActiveFrequencyList. DataInterface must already be
		/// set, because DataBuffer reads through it.
		/// </summary>
		protected void InitializeRawMobiusDataBuffer(int count, MiddleTierPublic.IPostProcessingParam processingParams)
		{
			if (SysCtrl.ChannelCollection[processingParams.ChanNum].CurrentApplication.AppConfigType == MiddleTierPublic.MTEnum.AppConfigType.MMVNA)
			{
				RawMobiusDataBuffer = null;
				RawMobiusDataBuffer = new FloatComplex[this.DataBuffer.Count];
				ActiveRawData = null;
				// allocate memory for active buffer
				ActiveRawData = new List<FloatComplex>();
				ChannelComponents.ActiveFrequencyList = null;
			}
		}

		private bool IsDataInterpolated()
		{
			bool bIsDataInterpolated = false;

			return bIsDataInterpolated;
		}
		/// <summary>
		/// Returns true when start is at least _NumPointsPerDataCollection and stop is the
		/// second-to-last frequency index, and then reports the range 1..stop-1. Example: with 101
		/// frequencies, start 5 and stop 99 give true, 1 and 98; with start 2, both outputs are 0
		/// and the result is false.
		/// </summary>
		private bool CanInterpolate(uint start, uint stop, ref uint interpStart, ref uint interpStop, Channel channel)
		{
			ApplicationBase app = (ApplicationBase)channel.CurrentApplication;
			int lastFreqIndex = app.ChannelComponents.FrequencyList.Count - 1;

			bool retVal = false;

			if (_NumPointsPerDataCollection - 1 < start && stop == lastFreqIndex - 1)
			{
				interpStart = 1;
				interpStop = stop - 1;

				retVal = true;
			}
			else
			{
				interpStart = 0;
				interpStop = 0;
				retVal = false;
			}
			return retVal;
		}


		private void ExtractSourceReceiverChannelData(MiddleTierPublic.MTEnum.PortNumberEnum portNumber, List<TracePoint> portData, ref List<FloatComplex> AX, ref List<FloatComplex> BX)
		{
		}
		/// <summary>
		/// Predicate for FindIndex that matches a frequency entry equal to exactly -1, which
		/// HandlePerPortMobiusInterpolation treats as a marker to set aside.
		/// </summary>
		private static bool FindExtraneousElement(double val)
		{
			bool isExtraneous = -1 == val ? true : false;

			return isExtraneous;
		}
		/// <summary>
		/// Does nothing unless the channel runs MMVNA and stop is nonzero. It sets aside a -1
		/// marker, interpolates by sweep type, writes the results into both buffers, then restores
		/// the marker. The segmented routine rewrites ChannelComponents.InterpolationStartIndex and
		/// StopIndex, and ReplaceMobiusData reads them afterward, so the call order matters. Sweep
		/// types other than linear, log and the two segmented kinds produce no values and leave
		/// both buffers unchanged.
		/// </summary>
		protected void HandlePerPortMobiusInterpolation(uint start, uint stop, List<double> freqListUser, MiddleTierPublic.MTEnum.PortNumberEnum portNumber, FloatComplex[] rawMobiusData, ref List<FloatComplex> rawDataInterface, ref List<FloatComplex> postProcessDataInterface, ChannelData channelData, MiddleTierPublic.MTEnum.ResponseEnum response, MiddleTierPublic.MTEnum.ChannelEnum ch)
		{
			bool bExistExtraneous = false;
			if (SysCtrl.ChannelCollection[ch].CurrentApplication.AppConfigType != MiddleTierPublic.MTEnum.AppConfigType.MMVNA || stop == 0)
			{
				return;
			}

			// Only the first -1 entry is removed, and only for the duration of the interpolation.
			int ind = freqListUser.FindIndex(FindExtraneousElement);
			if (-1 != ind)
			{
				freqListUser.RemoveAt(ind);
				bExistExtraneous = true;
			}

			List<FloatComplex> freqListUser2 = new List<FloatComplex>(freqListUser.Count);
            if(ChannelComponents.ApplicationConfiguration.ActiveSweepType == MiddleTierPublic.MTEnum.SweepTypeEnum.LINear || ChannelComponents.ApplicationConfiguration.ActiveSweepType == MiddleTierPublic.MTEnum.SweepTypeEnum.LOG)
			FrequencyOffsetInterpolation(start, stop, ref freqListUser2);
            else if (ChannelComponents.ApplicationConfiguration.ActiveSweepType == MiddleTierPublic.MTEnum.SweepTypeEnum.Segmented || ChannelComponents.ApplicationConfiguration.ActiveSweepType == MiddleTierPublic.MTEnum.SweepTypeEnum.SegmentedMixedMode)
				FrequencyOffsetInterpolationSegmentedSweep(start, stop, ref freqListUser2);

			// An empty result, from an unsupported sweep type or from an interpolation that failed
			// and only traced its error, leaves both buffers untouched.
			if (freqListUser2.Count > 0)
			{
				ReplaceMobiusData(channelComponents.InterpolationStartIndex, channelComponents.InterpolationStopIndex, freqListUser2, ref rawDataInterface, ref postProcessDataInterface);
			}
			// The marker is appended at the end of the list, not reinserted at the position it was
			// removed from.
			if (bExistExtraneous)
			{
				freqListUser.Add(-1);
				bExistExtraneous = false;	// not really needed but put in to clean up code
			}
		}
		private FloatComplex GetRatio(MiddleTierPublic.MTEnum.ResponseEnum response, TracePoint trace)
		{
			FloatComplex result = new FloatComplex();

			return result;
		}
		private FloatComplex GetFloatComplexData(TracePoint traceData, MiddleTierPublic.MTEnum.PortNumberEnum port, MiddleTierPublic.MTEnum.ParamDefEnum param)
		{
			FloatComplex result = new FloatComplex(1.0f, 0);
			return result;
		}
		/// <summary>
		/// Prepends one extra point, at GetMobiusStartFrequency's result, to both frequency lists,
		/// along with a matching value in rawData. PostFirstPointProcessing removes index 0 from
		/// the same three lists, so the two calls have to be used as a pair to restore the original
		/// lengths.
		/// </summary>
		private void AdjustMobiusFrequencyData(ref List<double> portFrequencyList,
							   ref List<double> freqListUser,
							   ref List<FloatComplex> rawData,
							   ref List<FloatComplex> portDataInterp,
							   MiddleTierPublic.MTEnum.PortNumberEnum portNumber,
							   ChannelData channelData,
							   MiddleTierPublic.MTEnum.ResponseEnum response)
		{
			double mobiusStartFrequency = GetMobiusStartFrequency(freqListUser);

			freqListUser.Insert(0, mobiusStartFrequency);
			portFrequencyList.Insert(0, mobiusStartFrequency);

			FloatComplex CalTrace = GetRatio(response, channelData.FirstTracePoint[portNumber]);
			rawData.Insert(0, CalTrace);

		}

		private void PostFirstPointProcessing(ref List<double> portFrequencyList,
											  ref List<double> freqListUser,
											  ref List<FloatComplex> rawData,
											  ref List<FloatComplex> portDataInterp)
		{
			portFrequencyList.RemoveAt(0);
			freqListUser.RemoveAt(0);
			rawData.RemoveAt(0);
		}
		/// <summary>
		/// Returns a frequency one step below the first entry, or 0 when the list has fewer than
		/// two entries or reading it throws. The step is the list's own first spacing, unless that
		/// spacing is smaller than the fixed spacing or would land below 50 kHz. In those cases the
		/// fixed spacing is used, chosen by whether the external test set is on. Example without
		/// the test set: [100e6,110e6] gives 90e6, and [100e6,101e6] gives 100e6-8631111.11, about
		/// 91368888.89.
		/// </summary>
		protected double GetMobiusStartFrequency(List<double> freqList)
		{
			double mSF = 0;
			double delFreq = 0;
			double spacing1 = 8631111.111111112;
			double spacing2 = 5933888.88888889;
			double spacing = 0;
			try
			{
				if (freqList.Count > 1)
				{
					delFreq = (double)(freqList[1] - freqList[0]);
					spacing = SysCtrl.Configuration.IsExternalPortsTestSetOn ? spacing2 : spacing1;
					if (delFreq < spacing)
					{
						mSF = (double)(freqList[0] - spacing);
					}
					else
					{
						mSF = (double)(freqList[0] - delFreq);
						if (mSF < 50e3) //50 kHz
							mSF = (double)(freqList[0] - spacing);
					}
				}
			}
			catch (Exception)
			{
			}
			return mSF;
		}
		/// <summary>
		/// Appends the real or imaginary part of each value to the list it is given, without
		/// clearing what is already there.
		/// </summary>
		private void GetData(RealImag realImag, List<FloatComplex> from, ref List<double> to)
		{
			switch (realImag) {
				case RealImag.Real:
					foreach (FloatComplex c in from)
						to.Add(c.Real);
					break;
				case RealImag.Imag:
					foreach (FloatComplex c in from)
						to.Add(c.Imag);
					break;
			}
		}
		/// <summary>
		/// Copies source element j into both buffers at position i, for i from start to stop
		/// inclusive and j counting up from 0. For example, start 10 and stop 12 take source
		/// elements 0 to 2. If the source or either buffer is too short, the exception is traced
		/// and swallowed, and the positions already written stay changed.
		/// </summary>
		private void ReplaceMobiusData(uint start, uint stop, List<FloatComplex> portDataInterpResponse, ref List<FloatComplex> rawDataInterface, ref List<FloatComplex> postProcessDataInterface)
		{
			try
			{
				uint j = 0;
				for (uint i = start; i <= stop; i++)
				{
					rawDataInterface[(int)i] = portDataInterpResponse[(int)j];
					postProcessDataInterface[(int)i] = portDataInterpResponse[(int)j];
					++j;
				}
			}
			catch (Exception e)
			{
				System.Diagnostics.Trace.WriteLine(e.Message + "; Error during replacing with Mobius data  ; start " + start + "; stop " + stop + "");
			}
		}
		/// <summary>
		/// Appends the port's trace points from start to stop inclusive; it does not clear portData
		/// first.
		/// </summary>
		private void ExtractData(uint start,
								uint stop,
								MiddleTierPublic.MTEnum.PortNumberEnum portNumber,
								ChannelData channelData,
								ref List<TracePoint> portData)
		{
			for (uint i = start; i <= stop; i++)
			{
				portData.Add(channelData.TracePoints[portNumber][(int)i]);
			}
		}
		/// <summary>
		/// Appends the current application's frequencies from start to stop inclusive onto
		/// freqList.
		/// </summary>
		private void ExtractFrequencyList(uint start, uint stop, Channel channel, ref List<double> freqList)
		{
			ApplicationBase app = (ApplicationBase)channel.CurrentApplication;
			for (uint i = start; i <= stop; i++)
			{
				freqList.Add(app.ChannelComponents.FrequencyList[(int)i]);
			}

		}
		/// <summary>
		/// Picks a fixed per-port offset and hands it to GiveMePortFrequencyList. Any port not
		/// listed uses 0.
		/// </summary>
		private void DeterminePortFrequencyOld(uint start, uint stop, List<double> frequencyList, MiddleTierPublic.MTEnum.PortNumberEnum portNumber, ref List<double> portfrequencyList)
		{
			double ifFrequency = 0;

			switch (portNumber)
			{
				case MiddleTierPublic.MTEnum.PortNumberEnum.PP_Port1:
					ifFrequency = 9710000;
					break;
				case MiddleTierPublic.MTEnum.PortNumberEnum.PP_Port2:
					ifFrequency = 8631111.111111112;
					break;
				case MiddleTierPublic.MTEnum.PortNumberEnum.PP_Port3:
					ifFrequency = 7012777.777777778;
					break;
				case MiddleTierPublic.MTEnum.PortNumberEnum.PP_Port4:
					ifFrequency = 5933888.88888889;
					break;
			}
			GiveMePortFrequencyList(start, stop, ifFrequency, frequencyList, ref portfrequencyList);
		}
		/// <summary>
		/// Port 2 copies from the start of its list, while ports 3 and 4 copy beginning at index
		/// start. Port 1 and any other value leave the array unchanged. The target must hold at
		/// least frequencyListCount elements.
		/// </summary>
		private void DeterminePortFrequency(uint start, uint stop, int frequencyListCount, MiddleTierPublic.MTEnum.PortNumberEnum portNumber, ref double[] portFrequencyList)
		{
			switch (portNumber)
			{
				case MiddleTierPublic.MTEnum.PortNumberEnum.PP_Port1:
					break;
				case MiddleTierPublic.MTEnum.PortNumberEnum.PP_Port2:
					Array.Copy(ChannelComponents.MobiusFrequencyListP2.ToArray(), 0, portFrequencyList, 0, frequencyListCount);
					break;
				case MiddleTierPublic.MTEnum.PortNumberEnum.PP_Port3:
					Array.Copy(ChannelComponents.MobiusFrequencyListP3.ToArray(), start, portFrequencyList, 0, frequencyListCount);
					break;
				case MiddleTierPublic.MTEnum.PortNumberEnum.PP_Port4:
					Array.Copy(ChannelComponents.MobiusFrequencyListP4.ToArray(), start, portFrequencyList, 0, frequencyListCount);
					break;
			}
		}
		/// <summary>
		/// Each output is freq + 9710000 - ifFrequency, appended in input order. With the port 1
		/// offset the output equals the input. With the port 2 offset, 1e9 becomes about
		/// 1001078888.89.
		/// </summary>
		private void GiveMePortFrequencyList(uint start, uint stop, double ifFrequency, List<double> freqList, ref List<double> portFrequenyList)
		{
			double portFrequency = 0;
			double portFrequency1 = 0;

			double a = (double)9710000;

            foreach (double freq in freqList)
            {
                portFrequency = (double)freq;
                portFrequency1 = portFrequency + a;
                portFrequency = portFrequency1 - ifFrequency;
                portFrequenyList.Add(portFrequency);
            }
		}
		private List<FloatComplex> ConvertTracePointBufferToFloatComplex(List<TracePoint> fromData)
		{
			List<FloatComplex> dataReturn = new List<FloatComplex>(fromData.Count);
			return dataReturn;
		}
		private List<TracePoint> ConvertFloatComplexBufferToTracePoint(List<FloatComplex> fromData)
		{
			List<TracePoint> dataReturn = new List<TracePoint>(fromData.Count);
			return dataReturn;
		}
		/// <summary>
		/// Returns the fixed per-port value truncated to int and integer-divided by stepSize,
		/// raised to at least 1. Port 1 and any other value give 0. Example for port 2: a step of
		/// 1e6 gives 8631111/1000000 = 8, and a step of 10e6 gives 0, which is raised to 1. For
		/// ports 2 to 4, a stepSize of 0 throws DivideByZeroException.
		/// </summary>
		private int DetermineMobiusSearchWidth(int stepSize, MiddleTierPublic.MTEnum.PortNumberEnum port)
		{
			double ifFreq = 0.0;

			int mobiusWidth = 0;
			switch (port)
			{
				case MiddleTierPublic.MTEnum.PortNumberEnum.PP_Port1:
					break;
				case MiddleTierPublic.MTEnum.PortNumberEnum.PP_Port2:
					ifFreq = 8631111.111111112;
					mobiusWidth = (int)ifFreq / stepSize;
					if (mobiusWidth == 0)
						mobiusWidth = 1;
					break;
				case MiddleTierPublic.MTEnum.PortNumberEnum.PP_Port3:
					ifFreq = 7012777.777777778;
					mobiusWidth = (int)ifFreq / stepSize;
					if (mobiusWidth == 0)
						mobiusWidth = 1;
					break;
				case MiddleTierPublic.MTEnum.PortNumberEnum.PP_Port4:
					ifFreq = 5933888.88888889;
					mobiusWidth = (int)ifFreq / stepSize;
					if (mobiusWidth == 0)
						mobiusWidth = 1;
					break;
			}
			return mobiusWidth;
		}
		/// <summary>
		/// Takes a window of receiver frequencies, raw data and active-port frequencies that
		/// reaches mobiusWidth+2 points below start and ends at stop. It fits natural cubic splines
		/// of magnitude and phase over the active frequencies, then evaluates them at the receiver
		/// frequencies between the interpolation start and stop frequencies. Each result is
		/// appended to toData as a polar value. Any exception is only traced, so toData can end up
		/// empty or partly filled.
		/// </summary>
		private void FrequencyOffsetInterpolation(uint start, uint stop, ref List<FloatComplex> toData)
		{
			try
			{
				double[] mobiusFreqListArray = ChannelComponents.RcvrFrequencyList.ToArray();

				List<double> activeFrequencyList = new List<double>();
				MiddleTierPublic.MTEnum.PortNumberEnum currentP = (MiddleTierPublic.MTEnum.PortNumberEnum)MiddleTierPublic.MTEnum.MeasNDefPort.NotDefined;
				GetActivePortFrequencyList(ref activeFrequencyList, ref currentP);
				double[] activeFrequencyListArray = activeFrequencyList.ToArray();

				double mobiusStartf = mobiusFreqListArray[channelComponents.InterpolationStartIndex];
				double mobiusEndf = mobiusFreqListArray[channelComponents.InterpolationStopIndex];

				// The step size is taken from the first two entries of FrequencyList and truncated
				// to int, so the list needs at least two entries.
				int stepsize = (int)(ChannelComponents.FrequencyList[1] - ChannelComponents.FrequencyList[0]);
				int mobiusWidth = DetermineMobiusSearchWidth(stepsize, currentP);

				// The uint/int arithmetic is done in long, so the value can go negative before the
				// int cast. Example: start 5 with width 8 gives -5, the fallback gives -3, and the
				// index is clamped to 0. Start 20 with width 8 gives 10.
				int startingIndex = (int)(start - mobiusWidth - 2);
				if (startingIndex < 0)
				{
					startingIndex = (int)(start - mobiusWidth);
					if (startingIndex < 0)
					{
						startingIndex = 0;
					}
				}
				// The window runs from startingIndex to stop inclusive; for example, stop 30 with
				// startingIndex 10 gives 21 points.
				int size = (int)(stop - startingIndex + 1);


				double[] truncatedMobiusFreqList = new double[size];
				double[] truncatedActiveFreqList = new double[size];
				FloatComplex[] truncatedRawDataBuffer = new FloatComplex[size];
				Array.Copy(mobiusFreqListArray, startingIndex, truncatedMobiusFreqList, 0, size);
				Array.Copy(RawMobiusDataBuffer, startingIndex, truncatedRawDataBuffer, 0, size);
				Array.Copy(activeFrequencyListArray, startingIndex, truncatedActiveFreqList, 0, size);
				DoubleVector activeFreqVector = new DoubleVector(truncatedActiveFreqList);

				FloatComplexVector data = new FloatComplexVector(truncatedRawDataBuffer);
				int dataLen = truncatedRawDataBuffer.Length;

				// Magnitude and phase are interpolated separately and recombined with FromPolar.
				// The phase spline is built on the output of BaseCal.unwrap_dj rather than on the
				// raw Arg values.
				DoubleVector dat = (DoubleVector)NMathFunctions.Abs(data);
				DoubleVector arrg = (DoubleVector)NMathFunctions.Arg(data);
				DoubleVector arrg2;
				BaseCal.unwrap_dj(arrg, out arrg2, 0.1);



				NaturalCubicSpline mag = new NaturalCubicSpline(activeFreqVector, dat);
				NaturalCubicSpline arg = new NaturalCubicSpline(activeFreqVector, arrg2);

				int startInterp = 0;
				int stopInterp = 0;

                //mobius bug where the start/end frequency don't exactly match start/end frequency
                try
                {
                    // When the window was not clamped, receiver index start sits at position
                    // mobiusWidth+2, so the start frequency is expected there when
                    // InterpolationStartIndex equals start. Position mobiusWidth+1 is tried next,
                    // and after that a full scan for an exact match, where the last match wins.
                    // The stop position is found the same way, using the span between the two
                    // interpolation indices.
                    startInterp = mobiusWidth + 2;
                    if (truncatedMobiusFreqList[startInterp] != mobiusStartf)
                    {
                        startInterp = mobiusWidth + 1;
                        if (truncatedMobiusFreqList[startInterp] != mobiusStartf)
                            for (int i = 0; i < truncatedMobiusFreqList.Length; i++)
                                if (truncatedMobiusFreqList[i] == mobiusStartf)
                                {
                                    startInterp = i;
                                }
                    }
                    stopInterp = mobiusWidth + (int)channelComponents.InterpolationStopIndex - (int)channelComponents.InterpolationStartIndex + 1;
                    if (truncatedMobiusFreqList[stopInterp] != mobiusEndf)
                    {
                        stopInterp = mobiusWidth + (int)channelComponents.InterpolationStopIndex - (int)channelComponents.InterpolationStartIndex + 2;
                        if (truncatedMobiusFreqList[stopInterp] != mobiusEndf)
                            for (int i = 0; i < truncatedMobiusFreqList.Length; i++)
                                if (truncatedMobiusFreqList[i] == mobiusEndf)
                                {
                                    stopInterp = i;
                                }
                    }
                }
                catch (Exception)
                {
                    // An index that falls outside the window lands here. A full scan then sets
                    // startInterp at the start frequency and stopInterp at the end frequency, and
                    // an entry equal to both only sets startInterp.
                    for (int i = 0; i < truncatedMobiusFreqList.Length; i++)
                    {
                        if (truncatedMobiusFreqList[i] == mobiusStartf)
                            startInterp = i;
                        else if (truncatedMobiusFreqList[i] == mobiusEndf)
                            stopInterp = i;
                    }
                }

				double valueM = 0;
				double valueP = 0;

				double x = 0;

				// Appends stopInterp-startInterp+1 values. ReplaceMobiusData writes them over
				// positions InterpolationStartIndex through InterpolationStopIndex.
				for (int i = startInterp; i <= stopInterp; ++i)
				{
					x = truncatedMobiusFreqList[i];
					valueM = ((OneVariableFunction)mag).Evaluate(x);
					valueP = ((OneVariableFunction)arg).Evaluate(x);
					toData.Add(FloatComplex.FromPolar(Convert.ToSingle(valueM), Convert.ToSingle(valueP)));		//final result
				}
			}
			catch (Exception e)
			{
				System.Diagnostics.Trace.WriteLine(e.Message + "; Error during interpolation  ; start " + start + "; stop " + stop + "");
			}

		}
		private void GetActivePortFrequencyList(ref List<double> freqList, ref MiddleTierPublic.MTEnum.PortNumberEnum portNumber)
		{
		}

        /// <summary>
        /// Returns true as soon as two consecutive absolute steps differ after a nonzero step has
        /// been seen, and false for uniform spacing or fewer than three points. Examples: [1,2,3,5]
        /// gives true, and [1,2,3] gives false. A leading zero step is not compared, so [1,1,2,4]
        /// only returns true when the step changes from 1 to 2.
        /// </summary>
        private bool DetermineSegmentedSweepStart(double[] freqList)
        {
            double freqStep = 0;
            double lastFreqStep = 0;
            bool ret = false;

            for (int i = 0; i < freqList.Length; i++)
            {
                if (i + 1 < freqList.Length)
                {
                    freqStep = Math.Abs(freqList[i + 1] - freqList[i]);
                    if (lastFreqStep != 0 && freqStep != lastFreqStep)
                    {
                        ret = true;
                        break;
                    }
                    else
                    {
                        ret = false;
                        lastFreqStep = freqStep;
                    }
                }
                else
                {
                    ret = false;
                    break;
                }
            }

            return ret;
        }

		/// <summary>
		/// Variant for segmented sweeps. Starting at start, it looks for a receiver frequency that
		/// has an active-port frequency below it. It builds the window from that lower active index
		/// up to stop and overwrites ChannelComponents.InterpolationStartIndex and StopIndex with
		/// the range it found. Values are only produced when such a point exists. With uneven
		/// spacing in the window, each point copies the nearest tabulated sample instead of
		/// evaluating the splines.
		/// </summary>
		private void FrequencyOffsetInterpolationSegmentedSweep(uint start, uint stop, ref List<FloatComplex> toData)
		{
			try
			{
				double[] mobiusFreqListArray = ChannelComponents.RcvrFrequencyList.ToArray();

				List<double> activeFrequencyList = new List<double>();
				MiddleTierPublic.MTEnum.PortNumberEnum currentP = (MiddleTierPublic.MTEnum.PortNumberEnum)MiddleTierPublic.MTEnum.MeasNDefPort.NotDefined;
				GetActivePortFrequencyList(ref activeFrequencyList, ref currentP);
				double[] activeFrequencyListArray = activeFrequencyList.ToArray();

				double mobiusStartf = mobiusFreqListArray[channelComponents.InterpolationStartIndex];
				double mobiusEndf = mobiusFreqListArray[channelComponents.InterpolationStopIndex];

                bool bStaticShiftNeeded = false;

				int lowerMSF = 0;
				int upperMSF = 0;

				int lowerFIndex = 0;

				// The backward search starts one index below start, or at 0 when start is 0.
				if (start == 0)
					lowerFIndex = (int)start;
				else
					lowerFIndex = (int)start - 1;

				bool finished = false;

				// Both indices are zeroed before the search and are only set again on success. On
				// failure toData stays empty, so the zeroed range is never written by
				// ReplaceMobiusData.
				channelComponents.InterpolationStartIndex = 0;
				channelComponents.InterpolationStopIndex = 0;

				int fIndex0 = 0;
				int lowerFIndex0 = 0;

				if (lowerFIndex >= 0)
				{
					lowerFIndex0 = (int)start;
					double dummyF = mobiusFreqListArray[lowerFIndex0];
					double lowF = activeFrequencyListArray[lowerFIndex];

					// Walks lowerFIndex down toward 0, looking for an active frequency below the
					// receiver frequency at lowerFIndex0. If the walk passes 0, lowerFIndex0 moves
					// up one and the walk restarts two below it. Once lowerFIndex0 passes stop,
					// the search gives up. Example: if the active frequency at start-1 is below
					// the receiver frequency at start, it succeeds immediately with fIndex0 =
					// start-1 and the range start..stop.
					while (lowerFIndex >= 0)
					{
						lowF = activeFrequencyListArray[lowerFIndex];

						if (dummyF > lowF)
						{
							mobiusStartf = mobiusFreqListArray[lowerFIndex0];
							mobiusEndf = mobiusFreqListArray[stop];
							channelComponents.InterpolationStartIndex = (uint)lowerFIndex0;
							channelComponents.InterpolationStopIndex = stop;

							finished = true;
							fIndex0 = lowerFIndex;
							break;
						}
						else
						{
							lowerFIndex--;
							if (0 > lowerFIndex && !finished)
							{
								lowerFIndex0++;
								lowerFIndex = lowerFIndex0 - 1;
								if (lowerFIndex0 <= stop)
								{
									dummyF = mobiusFreqListArray[lowerFIndex0];
									lowerFIndex--;
								}
								else
								{
									fIndex0 = 0; //break out with indeces  select the whole thing
									break;
								}
							}
						}
					}
					if (!finished)
					{
						fIndex0 = 0;
					}
				}
				// The window begins at the lower active index that was found, or at 0 when nothing
				// was found, and ends at stop.
				int size = (int)(stop - fIndex0 + 1);

				double[] truncatedMobiusFreqList = new double[size];
				double[] truncatedActiveFreqList = new double[size];
				FloatComplex[] truncatedRawDataBuffer = new FloatComplex[size];
				Array.Copy(mobiusFreqListArray, fIndex0, truncatedMobiusFreqList, 0, size);
				Array.Copy(RawMobiusDataBuffer, fIndex0, truncatedRawDataBuffer, 0, size);
				Array.Copy(activeFrequencyListArray, fIndex0, truncatedActiveFreqList, 0, size);

				DoubleVector freqVector = new DoubleVector(truncatedActiveFreqList);
				// Uneven step sizes inside the window switch the output to nearest-sample copying
				// below.
				bStaticShiftNeeded = DetermineSegmentedSweepStart(truncatedActiveFreqList);
				FloatComplexVector data = new FloatComplexVector(truncatedRawDataBuffer);
				int dataLen = truncatedRawDataBuffer.Length;

				double valueM = 0;
				double valueP = 0;
				double x = 0;

				DoubleVector dat = (DoubleVector)NMathFunctions.Abs(data);
				DoubleVector arrg = (DoubleVector)NMathFunctions.Arg(data);
				DoubleVector arrg2;
				BaseCal.unwrap_dj(arrg, out arrg2, 0.1);

				NaturalCubicSpline mag = new NaturalCubicSpline(freqVector, dat);
				NaturalCubicSpline arg = new NaturalCubicSpline(freqVector, arrg2);


				// lowerMSF and upperMSF become the last positions that exactly match the start and
				// end frequencies, and stay 0 if there is no match.
				if (finished)
				{
					for (int i = 0; i < truncatedMobiusFreqList.Length; i++)
					{
						if (truncatedMobiusFreqList[i] == mobiusStartf)
							lowerMSF = i;
						if (truncatedMobiusFreqList[i] == mobiusEndf)
							upperMSF = i;
					}

					for (int i = lowerMSF; i <= upperMSF; ++i)
					{
						x = truncatedMobiusFreqList[i];
						if (!bStaticShiftNeeded)
						{
							// The receiver frequency is rounded to the nearest whole hertz with
							// Math.Round, which rounds halves to even, before the splines are
							// evaluated.
							valueM = ((OneVariableFunction)mag).Evaluate(Math.Round(x));
							valueP = ((OneVariableFunction)arg).Evaluate(Math.Round(x));
							toData.Add(FloatComplex.FromPolar(Convert.ToSingle(valueM), Convert.ToSingle(valueP)));		//final result
						}
						else
						{
							// Instead of evaluating the splines, this copies magnitude and phase
							// from a tabulated sample. m and p keep updating while the distance
							// from x to each tabulated frequency shrinks from one sample to the
							// next, so for ascending tabulated frequencies the final values come
							// from the sample nearest x.
							double delta = 0;
							double oldDelta = 0;
							double p = 0;
							double m = 0;
							for (int j = 0; j < mag.NumberOfTabulatedValues; j++)
							{
								oldDelta = delta;
								delta = Math.Abs(x - mag.GetX(j));
								if (oldDelta != 0 && delta < oldDelta)
								{
									double onePoint = mag.GetX(j);
									m = mag.GetY(j);
									p = arg.GetY(j);
								}
								else if (oldDelta == 0)
								{
									double onePoint = mag.GetX(j);
									m = mag.GetY(j);
									p = arg.GetY(j);
								}
							}
							toData.Add(FloatComplex.FromPolar(Convert.ToSingle(m), Convert.ToSingle(p)));
						}
					}

				}
			}
			catch (Exception e)
			{
				System.Diagnostics.Trace.WriteLine(e.Message + "; Error during interpolation  ; start " + start + "; stop " + stop + "");
			}

		}
		/// <summary>
		/// With exactly one source frequency, the output references are pointed at the input lists
		/// themselves, so they share the same list objects. Otherwise, real and imaginary parts get
		/// separate cubic splines, evaluated at to[i] for i from InterpolationStartIndex to
		/// InterpolationStopIndex, and appended. to must contain those indices.
		/// </summary>
		private void FrequencyOffsetInterpolationCS(uint start, uint stop, List<double> from, List<double> to, List<double> fromDataReal, List<double> fromDataImag, ref List<double> toDataReal, ref List<double> toDataImag)
		{
			if (1 == from.Count)
			{
				toDataReal = fromDataReal;
				toDataImag = fromDataImag;
			}
			else
			{
				CubicSpline reSpline = new CubicSpline(from.ToArray(), fromDataReal.ToArray());
				CubicSpline imSpline = new CubicSpline(from.ToArray(), fromDataImag.ToArray());
				for (int i = (int)channelComponents.InterpolationStartIndex; i <= (int)channelComponents.InterpolationStopIndex; i++)
				{
					toDataReal.Add(reSpline.SplineInterpolation(to[i]));
					toDataImag.Add(imSpline.SplineInterpolation(to[i]));
				}
			}
		}
		/// <summary>
		/// Without the external test set, the response matches only when its driving port equals
		/// the current one. With it, current port 0 matches responses on 0 or 2, and current port 1
		/// matches responses on 1 or 3. For ports 2 and 3, the trace tables are copied from the
		/// current port before returning true. Any other current port gives false.
		/// </summary>
		private bool CheckDrivingPortMatch(MiddleTierPublic.IPostProcessingParam param)
		{
			if (!SysCtrl.Configuration.IsExternalPortsTestSetOn)
			{
				return drivingPort == param.CurrentDrivingPort;
			}
			else
			{
				switch ((uint)param.CurrentDrivingPort)
				{
					case 0:
						if ((uint)drivingPort == 2)
							CopyDataBuffers(param);
						return (((uint)drivingPort == 0) || ((uint)drivingPort == 2)) ? true : false;
					case 1:
						if ((uint)drivingPort == 3)
							CopyDataBuffers(param);
						return (((uint)drivingPort == 1) || ((uint)drivingPort == 3)) ? true : false;
				}
				return false;
			}
		}
		protected virtual bool DoPostProcessing(MiddleTierPublic.IPostProcessingParam param)
		{
			bool bMatch = false;

			// The MMVNA check uses the sweeping channel's application, not this response's own
			// channel.
			if (SysCtrl.ChannelCollection[SysCtrl.SweepingChannel].CurrentApplication.AppConfigType != MiddleTierPublic.MTEnum.AppConfigType.MMVNA)
			{
				if (drivingPort == param.CurrentDrivingPort)
				{
					// Builds a bit field from the incoming measurement bits and tests it with
					// AllOn against the mask this response keeps for its driving port. Outside
					// MMVNA the ports must also be equal. Under MMVNA only the mask test decides.
					ResponseTableBitField bitField1 = new ResponseTableBitField(param.MeasBit);
					if (bitField1.AllOn(this.BitField[(int)drivingPort].Mask))
						bMatch = true;
				}

			}
			else
			{
				ResponseTableBitField bitField1 = new ResponseTableBitField(param.MeasBit);
				if (bitField1.AllOn(this.BitField[(int)drivingPort].Mask))			// all bits in bit1 matches driving
				{
					bMatch = true;
				}
			}
			return bMatch;
		}

		/// <summary>
		/// Chooses the averaging path only when ShouldCalculateWithAveraging allows it; both paths
		/// are virtual and can be replaced by derived responses.
		/// </summary>
		public virtual void Calculate()
		{
			MiddleTierPublic.IAveraging averaging = ChannelComponents.AveragingControl;

			if (this.ShouldCalculateWithAveraging())
			{
				this.CalculateResponseWAveraging();
			}
			else
			{
                CalculateResponse();
			}
		}
		public virtual void CalculateResponse()
		{
			MiddleTierPublic.IPostProcessingParam processingParams = ChannelComponents.PostProcessingParam;

			int loopStart = processingParams.StartIndex;
			int loopStop = processingParams.StopIndex;
			for (int stepIdx = loopStart; stepIdx <= loopStop; stepIdx++)
			{
			}
		}
		public virtual void CalculateResponseWAveraging()
		{
			MiddleTierPublic.IPostProcessingParam processingParams = ChannelComponents.PostProcessingParam;
			int loopStart = processingParams.StartIndex;
			int loopStop = processingParams.StopIndex;

			for (int i = loopStart; i <= loopStop; i++)
			{
			}
		}
		public MiddleTierPublic.IAveraging Averaging
		{
			get
			{
				return ChannelComponents.AveragingControl;
			}
		}
		/// <summary>
		/// Resolves this response's own channel by chanNum, which is not necessarily the
		/// collection's active channel.
		/// </summary>
		private MiddleTierPublic.IChannel GetActiveChannel
		{
			get
			{
				return SysCtrl.ChannelCollection[this.chanNum];
			}
		}
		/// <summary>
		/// A response counts as a ratio unless its numerator or its denominator is VSWR, and only
		/// ratios get their phase inverted.
		/// </summary>
		internal bool IsRatio()
		{
			bool isRatio = true;
			if ((numerator == MiddleTierPublic.MTEnum.ParamDefEnum.VSWR) ||
				(denominator == MiddleTierPublic.MTEnum.ParamDefEnum.VSWR))
				isRatio = false;
			return isRatio;
		}
		/// <summary>
		/// Negates the imaginary part when the application has phase inversion applied and the
		/// response is a ratio. For CustomTest, inversion is skipped at or below the break
		/// frequency, except for a single point sitting exactly on the break. Example with a break
		/// at 100 and a first frequency of 50: f=80 is left alone and f=120 is inverted; a sweep
		/// where f, the first frequency and the break are all 100 is inverted.
		/// </summary>
		internal void InvertPhaseIfNeeded(ref CenterSpace.NMath.Core.FloatComplex val, int index)
		{
			MiddleTierPublic.IApplication app = this.GetActiveChannel.CurrentApplication;
			if (app.PhaseInversionApplied)
			{
				// Phase inversion of linear change is applicable only to META mode and not for any other applications
				// Temporary solution to fix the phase inversion problem for custom test (META) mode.
				// In this mode, frequency setting is independent of existing configuration (break frequency, and driver config is set whenever we change config/frequency etc).
				// Since two connectors/ports are used for the measurement, configuration never changes.But in other regular measurements, driver are configured for each freq setting.
				bool bInvert = true;
				if (app.AppConfigType == MiddleTierPublic.MTEnum.AppConfigType.CustomTest)
				{	// temporary solution because the meta will invert once we have less than the 40Mhz for panorma
					// The test-set controller here comes from the collection's active channel,
					// while app comes from this response's channel.
					MiddleTierPublic.ITestSetControl controller = SysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.TestSet;

					if (controller.IsMMWavePanorama && !controller.IsPanorama)
					{
						// we want to keep the meta inversion for panorama
						bInvert = true;
					}
					else
					{
						double bb = app.TestSet.BBBreakFreq;
						// index is a position in FrequencyIndexes, which maps it to an entry in
						// FrequencyList; position 0 gives the sweep's first frequency.
						double f = ChannelComponents.FrequencyList[ChannelComponents.FrequencyIndexes[index]];
						double b = ChannelComponents.FrequencyList[ChannelComponents.FrequencyIndexes[0]];
						if ((f == bb) && (f == b))
						{
							bInvert = true; // This is also a single point sweep with break frequency
						}
						else if (f <= bb)
						{
							bInvert = false;
						}
					}
				}
				if (IsRatio())
				{
					if (bInvert)
						val.Imag = -val.Imag;
				}
			}
		}
		public virtual MiddleTierPublic.MTEnum.ParamDefEnum Numerator
		{
			get
			{
				return numerator;
			}
			set
			{
				try
				{ //"Response setting."
					// The old numerator bit is cleared before the new one is set on the current
					// driving port's entry, so the entry tracks the latest numerator.
					bitField[(int)drivingPort].SetOff(numerator);
					numerator = value;
					bitField[(int)drivingPort].SetOn(numerator);
				}
				finally
				{
					// Runs in finally, so flags, SettingChanges and the event happen even when the
					// bit update throws, before that exception propagates. MG and VNA request a
					// translation config, MM a measurement config, and VLA a full
					// stop/clear/reconfigure/restart. Other families set no flag but still call
					// SettingChanges.
					if (SysCtrl.ValleNor == MiddleTierPublic.MTEnum.ValleNor.MG || SysCtrl.ValleNor == MiddleTierPublic.MTEnum.ValleNor.VNA)
					{
						ActionClass.ActionFlag.SetOn(ActionBitField.Flag.DSPChannelMeasTranslationConfig);
					}
					else if (SysCtrl.ValleNor == MiddleTierPublic.MTEnum.ValleNor.MM)
					{
						ActionClass.ActionFlag.SetOn(ActionBitField.Flag.DSPSendMeasurementConfigAction);
                    }
                    else if (SysCtrl.ValleNor == MiddleTierPublic.MTEnum.ValleNor.VLA)
                    {
                        ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendStopSweep | ActionBitField.Flag.SendStartSweep | ActionBitField.Flag.ClearDataBuffer |
                        ActionBitField.Flag.SendMeasTranslationConfig | ActionBitField.Flag.SendMeasurementConfig);
                    }

					ActionClass.SettingChanges();
					if (ResponseNumerEvent != null)
						ResponseNumerEvent(this, (new MiddleTierPublic.OneParamEventArg<MiddleTierPublic.MTEnum.ParamDefEnum>(numerator)));
				}
			}
		}
		/// <summary>
		/// The base pair is fixed at (ReceiverA, NotDefined), and the base setter discards its
		/// value. ParamString uses whatever a derived override returns.
		/// </summary>
		public virtual KeyValuePair<MiddleTierPublic.MTEnum.MeasChannelEnum, uint> NumeratorParamDef
		{
			get
			{
				return new KeyValuePair<MiddleTierPublic.MTEnum.MeasChannelEnum, uint>(MiddleTierPublic.MTEnum.MeasChannelEnum.ReceiverA, (uint)MiddleTierPublic.MTEnum.MeasNDefPort.NotDefined);
			}
			set
			{
			}
		}
		public virtual MiddleTierPublic.MTEnum.ParamDefEnum Denominator
		{
			get
			{
				return denominator;
			}
			set
			{
				try
				{
					// Mirrors the Numerator setter, clearing and setting the denominator bit on
					// the current driving port's entry and raising ResponseDenomEvent.
					bitField[(int)drivingPort].SetOff(denominator);
					denominator = value;
					bitField[(int)drivingPort].SetOn(denominator);
				}
				finally
				{
					if (SysCtrl.ValleNor == MiddleTierPublic.MTEnum.ValleNor.MG || SysCtrl.ValleNor == MiddleTierPublic.MTEnum.ValleNor.VNA)
					{
                        ActionClass.ActionFlag.SetOn(ActionBitField.Flag.DSPChannelMeasTranslationConfig);
					}
                    else if (SysCtrl.ValleNor == MiddleTierPublic.MTEnum.ValleNor.MM)
                    {
                        ActionClass.ActionFlag.SetOn(ActionBitField.Flag.DSPSendMeasurementConfigAction);
                    }
					else if (SysCtrl.ValleNor == MiddleTierPublic.MTEnum.ValleNor.VLA)
					{
						ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendStopSweep | ActionBitField.Flag.SendStartSweep | ActionBitField.Flag.ClearDataBuffer |
						ActionBitField.Flag.SendMeasTranslationConfig | ActionBitField.Flag.SendMeasurementConfig);
					}
					ActionClass.SettingChanges();
					if (ResponseDenomEvent != null)
						ResponseDenomEvent(this, (new MiddleTierPublic.OneParamEventArg<MiddleTierPublic.MTEnum.ParamDefEnum>(denominator)));
				}
			}
		}
		public virtual KeyValuePair<MiddleTierPublic.MTEnum.MeasChannelEnum, uint> DenominatorParamDef
		{
			get
			{
				return new KeyValuePair<MiddleTierPublic.MTEnum.MeasChannelEnum, uint>(MiddleTierPublic.MTEnum.MeasChannelEnum.ReceiverA, (uint)MiddleTierPublic.MTEnum.MeasNDefPort.NotDefined);
			}
			set
			{
			}
		}
		public virtual MiddleTierPublic.MTEnum.PortNumberEnum DrivingPort
		{
			get
			{
				return drivingPort;
			}
			set
			{
				try
				{
					// Clears the whole entry of the old port, not just the two bits, then sets
					// both numerator and denominator bits on the new port's entry. The new value
					// must index BitField.
					this.BitField[(int)drivingPort].ClearField();
					drivingPort = value;
					BitField[(int)drivingPort].SetOn(numerator);
					BitField[(int)drivingPort].SetOn(denominator);
				}
				finally
				{
					// Unlike the Numerator and Denominator setters, VLA receives the same single
					// measurement-config flag as MM here, without the stop/clear/restart set.
					if (SysCtrl.ValleNor == MiddleTierPublic.MTEnum.ValleNor.MG || SysCtrl.ValleNor == MiddleTierPublic.MTEnum.ValleNor.VNA)
					{
						ActionClass.ActionFlag.SetOn(ActionBitField.Flag.DSPChannelMeasTranslationConfig);
					}
					else if (SysCtrl.ValleNor == MiddleTierPublic.MTEnum.ValleNor.MM || SysCtrl.ValleNor == MiddleTierPublic.MTEnum.ValleNor.VLA)
					{
                        ActionClass.ActionFlag.SetOn(ActionBitField.Flag.DSPSendMeasurementConfigAction);
                    }
					ActionClass.SettingChanges();
					if (ResponseDrivingPortEvent != null)
						ResponseDrivingPortEvent(this, (new MiddleTierPublic.OneParamEventArg<uint>((uint)drivingPort)));
				}
			}
		}
		/// <summary>
		/// Within this class, receiverPort is only assigned by the deserialization constructor; the
		/// base setter discards its value.
		/// </summary>
		public virtual uint ReceiverPort
		{
			get
			{
				return receiverPort;
			}
			set
			{
			}
		}
		public virtual MiddleTierPublic.MTEnum.ResponseEnum ParamName
		{
			get
			{
				return paramName;
			}
		}
		public virtual string Label
		{
			get
			{
				return label;
			}
			set
			{
				label = value;
			}
		}
		/// <summary>
		/// Passes straight through to DataInterface, which must be set before use.
		/// </summary>
		public List<CenterSpace.NMath.Core.FloatComplex> DataBuffer
		{
			get
			{
				return DataInterface.DataBuffer;
			}
			set
			{
				DataInterface.DataBuffer = value;
			}
		}
		public virtual MiddleTierPublic.IRatioData DataInterface
		{
			get
			{
				return dataInterface;
			}
			set
			{
				dataInterface = value;
			}
		}
		/// <summary>
		/// Stores the magnitude in Real and sets Imag to 0; for example, 3+4i becomes 5+0i.
		/// </summary>
		public FloatComplex ConvertRIToScalarMagPhase(FloatComplex val)
		{
			FloatComplex convertVal = new FloatComplex();
			convertVal.Real = NMathFunctions.Sqrt(val.Real * val.Real + val.Imag * val.Imag);
			convertVal.Imag = 0;
			return convertVal;
		}
		/// <summary>
		/// Stores the magnitude in Real and the phase in degrees in Imag; Atan2 keeps the phase
		/// within -180 to 180. Example: 0+1i becomes (1, 90).
		/// </summary>
		public FloatComplex ConvertRIToLinMagPhase(FloatComplex val)
		{
			FloatComplex convertVal = new FloatComplex();
			convertVal.Real = NMathFunctions.Sqrt(val.Real * val.Real + val.Imag * val.Imag);
			convertVal.Imag = 57.29578f * NMathFunctions.Atan2(val.Imag, val.Real);
			return convertVal;
		}
		/// <summary>
		/// Inverse of ConvertRIToLinMagPhase: Real is the magnitude and Imag the phase in degrees.
		/// Example: (2, 90) becomes about 0+2i.
		/// </summary>
		public FloatComplex ConvertLinMagPhaseToRI(FloatComplex val)
		{
			FloatComplex convertVal = new FloatComplex();
			float phaseInRad = (float)(val.Imag * 0.017453292519943295);
			convertVal.Real = val.Real * NMathFunctions.Cos(phaseInRad);
			convertVal.Imag = val.Real * NMathFunctions.Sin(phaseInRad);
			return convertVal;
		}
		/// <summary>
		/// Read from this response's own channel; MeasureSweep uses it together with
		/// ExtTestSetConnected.
		/// </summary>
		protected bool SamplerBounce
		{
			get
			{
				return SysCtrl.ChannelCollection[this.chanNum].SamplerBounce;
			}
		}
		protected bool ExtTestSetConnected
		{
			get
			{
				return SysConfig.IsExternalPortsTestSetOn;
			}
		}
		public virtual MiddleTierPublic.MTEnum.MeasureSweep SweepAssign
		{
			get
			{
				return sweepAssign;
			}
			set
			{
				this.sweepAssign = value;
			}
		}
		/// <summary>
		/// Each call starts a new background thread that writes the port indicator byte, named
		/// after the calling thread's hash code. The caller does not wait for the write to finish.
		/// </summary>
		private void LEDControl(MiddleTierPublic.MTEnum.PortNumberEnum port)
		{
			System.Threading.Thread ledProcessor = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(ProcessRequest));

			int id = System.Threading.Thread.CurrentThread.GetHashCode();
			ledProcessor.Name = "LEDProcessor " + id;
			ledProcessor.IsBackground = true;                   // use background thread..so when it dies, it wont stop the app from terminating
			ledProcessor.Start(port);
		}
		private void ProcessRequest(object ThreadContext)
		{
			// A new byte array starts at 0, so any port not listed, NotDefined included, ends up
			// sending 0.
			byte[] LEDData = new byte[1];
			uint numBytesWritten = 0;

			MiddleTierPublic.MTEnum.PortNumberEnum port = (MiddleTierPublic.MTEnum.PortNumberEnum)ThreadContext;

			switch (port)
			{
				case MiddleTierPublic.MTEnum.PortNumberEnum.PP_Port1:
					LEDData[0] = 1;         // P1 = 1
					break;
				case MiddleTierPublic.MTEnum.PortNumberEnum.PP_Port2:
					LEDData[0] = 2;         // P2 = 2
					break;
				case MiddleTierPublic.MTEnum.PortNumberEnum.PP_Port3:
					LEDData[0] = 3;         // P3 = 3
					break;
				case MiddleTierPublic.MTEnum.PortNumberEnum.PP_Port4:
					LEDData[0] = 4;         // P4 = 4
					break;
				default:
					if (port == (MiddleTierPublic.MTEnum.PortNumberEnum)MiddleTierPublic.MTEnum.MeasNDefPort.NotDefined)
					{
						LEDData[0] = 0;
					}
					break;
			}
			try
			{
				// Sends one byte through the writer instance; any failure is swallowed, so the
				// caller never learns whether it was written.
				AC_MiddleTierPublic.Utilities.FTDIChipController.Instance(AC_MiddleTierPublic.Utilities.FTDIChipIdentifier.WRITER).WriteToBus(LEDData, 1, ref numBytesWritten);
			}
			catch (Exception)
			{
			}

		}
		// Capture the sweeping port 
		// This Port# will make main Frequency band request
		// during the mobius interrupt
		internal void SetSweepingPort(uint port)
		{
			// The port is stored on SysCtrl rather than on this response.
			this.SysCtrl.SweepingPort = (MiddleTierPublic.MTEnum.PortNumberEnum)port;
		}
		/// <summary>
		/// Stays Main_Sampler unless sampler bounce or the external test set is active. Then the
		/// numerator decides: A gives Ext_A, B gives Ext_B, R2 gives Ext_AB, R1 and VSWR give
		/// Main_Sampler. Any other numerator gives DSP_Crossed when SamplerBounce is set and
		/// Main_Sampler otherwise. This is computed on each read and is separate from the stored
		/// SweepAssign.
		/// </summary>
		public virtual MiddleTierPublic.MTEnum.MeasureSweep MeasureSweep
		{
			get
			{
				MiddleTierPublic.MTEnum.MeasureSweep ms = MiddleTierPublic.MTEnum.MeasureSweep.Main_Sampler;
				if (!SamplerBounce && !ExtTestSetConnected)
				{
					ms = MiddleTierPublic.MTEnum.MeasureSweep.Main_Sampler;
				}
				else
				{
					switch (numerator)
					{
						case MiddleTierPublic.MTEnum.ParamDefEnum.A:
							ms = MiddleTierPublic.MTEnum.MeasureSweep.Ext_A;
							break;
						case MiddleTierPublic.MTEnum.ParamDefEnum.B:
							ms = MiddleTierPublic.MTEnum.MeasureSweep.Ext_B;
							break;
						case MiddleTierPublic.MTEnum.ParamDefEnum.R1:
							ms = MiddleTierPublic.MTEnum.MeasureSweep.Main_Sampler;
							break;
						case MiddleTierPublic.MTEnum.ParamDefEnum.R2:
							ms = MiddleTierPublic.MTEnum.MeasureSweep.Ext_AB;
							break;
						case MiddleTierPublic.MTEnum.ParamDefEnum.VSWR:
							ms = MiddleTierPublic.MTEnum.MeasureSweep.Main_Sampler;
							break;
						default:
							if (this.SamplerBounce)
							{
								ms = MiddleTierPublic.MTEnum.MeasureSweep.DSP_Crossed;
							}
							else
							{
								ms = MiddleTierPublic.MTEnum.MeasureSweep.Main_Sampler;
							}
							break;
					}
				}
				return ms;
			}
		}
		/// <summary>
		/// The raw and post-processed buffers that a response hands to HandlePerPortMobiusInterpolation.
		/// </summary>
		protected List<CenterSpace.NMath.Core.FloatComplex> rawData;
		protected List<CenterSpace.NMath.Core.FloatComplex> postProcessedData;
		/// <summary>
		/// Selects which part of each complex value GetData copies.
		/// </summary>
		private enum RealImag { Real, Imag }
	}
}
