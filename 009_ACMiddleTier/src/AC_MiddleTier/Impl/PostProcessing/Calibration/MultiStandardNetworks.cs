/*
 * Holds the setup and measured data for a multi-standard network extraction: two line standards
 * and one reflect standard, their use flags, match and coupling flags, and four per-port file
 * names. The constructor builds the standards and a map from measure type to each standard's
 * S-parameter buffers. Measure checks the calibrator, records which standard is being measured and
 * hands off to the calibrator's network extraction object. SetMeasurementComplete then copies the
 * relevant S-parameters from the channel's data into that standard's buffers, marks it measured
 * and raises MeasurementStatusEvent. Serialization keeps the flags, standards and port file names,
 * but not the extraction type, the common parameters or the measured-data map.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security;
using System.Threading;
using System.Runtime.Serialization;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.VNAException;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
	[Serializable]
	internal abstract class MultiStandardNetworks : IMultiStandardNetworkExtractionSetup, IINetworkExtractionTypeWithMeasurement, ISerializable
	{
		/// <summary>
		/// Both events use a lock-free add/remove. The handler is read, a new combined delegate is
		/// built, and CompareExchange stores it only if the field still holds what was read;
		/// otherwise the loop retries with the newer value, so concurrent subscribers are not lost.
		/// </summary>
		public event EventHandler ChangeParamStatusEvent
		{
			add
			{
				EventHandler eventHandler = this.changeParamStatusEvent;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.changeParamStatusEvent, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			remove
			{
				EventHandler eventHandler = this.changeParamStatusEvent;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.changeParamStatusEvent, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		public event EventHandler<ThreeParamEventArgs<MultiStandardMeasureType>> MeasurementStatusEvent
		{
			add
			{
				EventHandler<ThreeParamEventArgs<MultiStandardMeasureType>> eventHandler = this.measurementStatusEvent;
				EventHandler<ThreeParamEventArgs<MultiStandardMeasureType>> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<ThreeParamEventArgs<MultiStandardMeasureType>> value2 = (EventHandler<ThreeParamEventArgs<MultiStandardMeasureType>>)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<ThreeParamEventArgs<MultiStandardMeasureType>>>(ref this.measurementStatusEvent, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			remove
			{
				EventHandler<ThreeParamEventArgs<MultiStandardMeasureType>> eventHandler = this.measurementStatusEvent;
				EventHandler<ThreeParamEventArgs<MultiStandardMeasureType>> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<ThreeParamEventArgs<MultiStandardMeasureType>> value2 = (EventHandler<ThreeParamEventArgs<MultiStandardMeasureType>>)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<ThreeParamEventArgs<MultiStandardMeasureType>>>(ref this.measurementStatusEvent, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		/// <summary>
		/// Builds a fresh setup: a reflect standard, line standards under keys 0 and 1, and port
		/// file names under keys 0 to 3. Later code indexes these keys directly. CreateMeasureData
		/// must run after the line and reflect objects exist, because it reads from them. Any
		/// exception is logged and swallowed, which can leave the object partly built.
		/// </summary>
		public MultiStandardNetworks(IICommonRFCalParamAccess commonParam, MultiStandardNtwkExtractionType type)
		{
			try
			{
				this.commRFCalParamAccess = commonParam;
				this.extractionType = type;
				this.reflectSetup = new GeneralizedBStandards(GeneralizedBStandardNumKey.Reflect);
				this.line = new Dictionary<uint, IMultiStandardLineInfo>();
				// Exactly two lines are created: key 0 maps to Line1 and key 1 to Line2 in the
				// measured-data map.
				for (uint lineIndex = 0U; lineIndex < 2U; lineIndex += 1U)
				{
					IMultiStandardLineInfo value = new MultiStandardLineInfo();
					this.line.Add(lineIndex, value);
				}
				this.portFileName = new Dictionary<uint, string>();
				for (uint portIndex = 0U; portIndex < 4U; portIndex += 1U)
				{
					this.portFileName.Add(portIndex, "Select File");
				}
				this.CreateMeasureData();
			}
			catch (Exception ex)
			{
				MtELWrapper.WriteErrorToEventLog("Exception occurred in Constructor of MultiStandardNetworks.", ex);
			}
		}

		/// <summary>
		/// Sets the two values that GetObjectData does not persist, so a deserialized instance has
		/// its common parameters and extraction type again.
		/// </summary>
		internal void AssignInitializationObjects(IICommonRFCalParamAccess commonParam, MultiStandardNtwkExtractionType type)
		{
			this.commRFCalParamAccess = commonParam;
			this.extractionType = type;
		}

		internal IICommonRFCalParamAccess CommonRFStructures
		{
			get
			{
				return this.commRFCalParamAccess;
			}
			set
			{
				this.commRFCalParamAccess = value;
			}
		}

		/// <summary>
		/// Restores only the entries that GetObjectData writes, and ignores unknown names. A
		/// missing entry leaves its field at the language default, for example a null line
		/// dictionary. measuredData is not restored here, so it stays null until CreateMeasureData
		/// runs.
		/// </summary>
		protected MultiStandardNetworks(SerializationInfo info, StreamingContext context)
		{
			try
			{
				foreach (SerializationEntry serializationEntry in info)
				{
					string name;
					switch (name = serializationEntry.Name)
					{
					case "ZeroMatchTerms":
						this.zeroMatchTerms = (bool)serializationEntry.Value;
						break;
					case "Line":
						this.line = (IDictionary<uint, IMultiStandardLineInfo>)serializationEntry.Value;
						break;
					case "ReflectSetup":
						this.reflectSetup = (IGeneralizedBStandards)serializationEntry.Value;
						break;
					case "UseReflectSetup":
						this.useReflectSetup = (bool)serializationEntry.Value;
						break;
					case "UseLine2":
						this.useLine2 = (bool)serializationEntry.Value;
						break;
					case "PortFileName":
						this.portFileName = (IDictionary<uint, string>)serializationEntry.Value;
						break;
					case "QuickExtract":
						this.quickExtract = (bool)serializationEntry.Value;
						break;
					case "ZeroCouplingTerms":
						this.zeroCouplingTerms = (bool)serializationEntry.Value;
						break;
					}
				}
			}
			catch (Exception ex)
			{
				MtELWrapper.WriteErrorToEventLog("Error in Deserialization of MultiStandardNetworks", ex);
			}
		}

		/// <summary>
		/// The key names must match the cases in the deserialization constructor exactly, or the
		/// value is silently dropped on load.
		/// </summary>
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			try
			{
				info.AddValue("ZeroMatchTerms", this.zeroMatchTerms);
				info.AddValue("UseReflectSetup", this.useReflectSetup);
				info.AddValue("UseLine2", this.useLine2);
				info.AddValue("Line", this.line);
				info.AddValue("ReflectSetup", this.reflectSetup);
				info.AddValue("PortFileName", this.portFileName);
				info.AddValue("QuickExtract", this.quickExtract);
				info.AddValue("ZeroCouplingTerms", this.zeroCouplingTerms);
			}
			catch (Exception ex)
			{
				MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of MultiStandardNetworks", ex);
			}
		}

		/// <summary>
		/// Copies values into the existing line, reflect and port-name objects instead of replacing
		/// the references. The line and reflect objects must already exist, and the clone's Line
		/// must hold keys 0 and 1 and its PortFileName keys 0 to 3. A null clone resets everything
		/// through SetToDefault. An exception partway through is logged, and the fields copied so
		/// far keep their new values.
		/// </summary>
		internal virtual void InitializeFromClone(IMultiStandardNetworkExtractionSetup clone)
		{
			try
			{
				if (clone != null)
				{
					this.zeroMatchTerms = clone.ZeroMatchTerms;
					if (clone.Line != null)
					{
						((MultiStandardLineInfo)this.line[0U]).InitializeFromClone(clone.Line[0U]);
						((MultiStandardLineInfo)this.line[1U]).InitializeFromClone(clone.Line[1U]);
					}
					this.useLine2 = clone.UseLine2;
					this.useReflectSetup = clone.UseReflectSetup;
					this.quickExtract = clone.QuickExtract;
					if (clone.ReflectSetup != null)
					{
						((GeneralizedBStandards)this.reflectSetup).InitializeFromClone(clone.ReflectSetup);
					}
					if (clone.PortFileName != null)
					{
						this.portFileName[0U] = clone.PortFileName[0U];
						this.portFileName[1U] = clone.PortFileName[1U];
						this.portFileName[2U] = clone.PortFileName[2U];
						this.portFileName[3U] = clone.PortFileName[3U];
					}
					this.zeroCouplingTerms = clone.ZeroCouplingTerms;
				}
				else
				{
					this.SetToDefault();
				}
			}
			catch (Exception ex)
			{
				MtELWrapper.WriteErrorToEventLog("Error in InitializeFromClone of MultiStandardNetworks", ex);
			}
		}

		/// <summary>
		/// Resets the flags and the three standards in place, and puts every port name back to the
		/// constructor's placeholder text. line and reflectSetup are cast and used without a null
		/// check. Only portFileName is guarded.
		/// </summary>
		internal virtual void SetToDefault()
		{
			try
			{
				this.zeroMatchTerms = false;
				this.useReflectSetup = false;
				this.useLine2 = false;
				this.quickExtract = false;
				((MultiStandardLineInfo)this.line[0U]).SetToDefault();
				((MultiStandardLineInfo)this.line[1U]).SetToDefault();
				((GeneralizedBStandards)this.reflectSetup).SetToDefault();
				if (this.portFileName != null)
				{
					this.portFileName[0U] = "Select File";
					this.portFileName[1U] = "Select File";
					this.portFileName[2U] = "Select File";
					this.portFileName[3U] = "Select File";
				}
				this.zeroCouplingTerms = false;
			}
			catch (Exception ex)
			{
				MtELWrapper.WriteErrorToEventLog("Error in SetToDefault of MultiStandardNetworks", ex);
			}
		}

		public MultiStandardNtwkExtractionType ExtractionType
		{
			get
			{
				return this.extractionType;
			}
			set
			{
				this.extractionType = value;
			}
		}

		/// <summary>
		/// Converts the multi-standard type to the general extraction type. G and any value not
		/// listed fall into the default branch and give G. The initial GII assignment is
		/// overwritten in every branch.
		/// </summary>
		public NtwkExtractionType Type
		{
			get
			{
				NtwkExtractionType result = NtwkExtractionType.GII;
				switch (this.extractionType)
				{
				case MultiStandardNtwkExtractionType.GII:
					result = NtwkExtractionType.GII;
					break;
				case MultiStandardNtwkExtractionType.D4P:
					result = NtwkExtractionType.D4P;
					break;
				case MultiStandardNtwkExtractionType.F:
					result = NtwkExtractionType.F;
					break;
				case MultiStandardNtwkExtractionType.G:
				default:
					result = NtwkExtractionType.G;
					break;
				}
				return result;
			}
		}

		public IGeneralizedBStandards ReflectSetup
		{
			get
			{
				return this.reflectSetup;
			}
			internal set
			{
				this.reflectSetup = value;
			}
		}

		public IDictionary<uint, IMultiStandardLineInfo> Line
		{
			get
			{
				return this.line;
			}
			internal set
			{
				this.line = value;
			}
		}

		public bool UseLine2
		{
			get
			{
				return this.useLine2;
			}
			set
			{
				this.useLine2 = value;
			}
		}

		public bool QuickExtract
		{
			get
			{
				return this.quickExtract;
			}
			set
			{
				this.quickExtract = value;
			}
		}

		public bool UseReflectSetup
		{
			get
			{
				return this.useReflectSetup;
			}
			set
			{
				this.useReflectSetup = value;
			}
		}

		public bool ZeroMatchTerms
		{
			get
			{
				return this.zeroMatchTerms;
			}
			set
			{
				this.zeroMatchTerms = value;
			}
		}

		public bool ZeroCouplingTerms
		{
			get
			{
				return this.zeroCouplingTerms;
			}
			set
			{
				this.zeroCouplingTerms = value;
			}
		}

		/// <summary>
		/// Raises ChangeParamStatusEvent with empty arguments only if something has subscribed.
		/// </summary>
		public void FireChangeParamStatusEvent()
		{
			if (this.changeParamStatusEvent != null)
			{
				this.changeParamStatusEvent(this, new EventArgs());
			}
		}

		public IDictionary<uint, string> PortFileName
		{
			get
			{
				return this.portFileName;
			}
			set
			{
				this.portFileName = value;
			}
		}

		/// <summary>
		/// Runs only once, while measuredData is null. Each standard first creates its own measured
		/// data, and then the dictionary that its MultiStandardMeasureData property returns is
		/// stored under Line1, Line2 or ReflectBStandard. Calling it again does nothing, even after
		/// a standard's data has changed.
		/// </summary>
		public void CreateMeasureData()
		{
			try
			{
				if (this.measuredData == null)
				{
					this.measuredData = new Dictionary<MultiStandardMeasureType, IDictionary<SparamTableEnum, IRatioData>>();
					((MultiStandardLineInfo)this.line[0U]).CreateMultiStandardMeasuredData();
					this.measuredData.Add(MultiStandardMeasureType.Line1, ((MultiStandardLineInfo)this.line[0U]).MultiStandardMeasureData);
					((MultiStandardLineInfo)this.line[1U]).CreateMultiStandardMeasuredData();
					this.measuredData.Add(MultiStandardMeasureType.Line2, ((MultiStandardLineInfo)this.line[1U]).MultiStandardMeasureData);
					((GeneralizedBStandards)this.reflectSetup).CreateMultiStandardMeasuredData();
					this.measuredData.Add(MultiStandardMeasureType.ReflectBStandard, ((GeneralizedBStandards)this.reflectSetup).MultiStandardMeasureData);
				}
			}
			catch (Exception ex)
			{
				MtELWrapper.WriteErrorToEventLog("Exception occurred in CreateMeasureData", ex);
			}
		}

		public IDictionary<MultiStandardMeasureType, IDictionary<SparamTableEnum, IRatioData>> MeasuredData
		{
			get
			{
				return this.measuredData;
			}
		}

		/// <summary>
		/// Clears the buffers of all three standards and resets both measurement-state flags in the
		/// common parameters. With no common parameters, the buffers are still cleared before the
		/// exception is logged.
		/// </summary>
		internal void ClearedMeasuredData()
		{
			try
			{
				((MultiStandardLineInfo)this.line[0U]).ClearMultiStandardDataBuffer();
				((MultiStandardLineInfo)this.line[1U]).ClearMultiStandardDataBuffer();
				((GeneralizedBStandards)this.reflectSetup).ClearMultiStandardDataBuffer();
				this.CommonRFStructures.InNetworkExtractionMeasurementState = false;
				this.CommonRFStructures.NetworkExtractionMeasurementInitiated = false;
			}
			catch (Exception ex)
			{
				MtELWrapper.WriteErrorToEventLog("Exception occurred in ClearedMeasuredData of MultiStandardNetworkExtraction.", ex);
			}
		}

		public void ClearMeasurements()
		{
			this.ClearedMeasuredData();
		}

		/// <summary>
		/// Only Line1 and Line2 map to a line. Every other measure type clears the reflect
		/// standard's flag.
		/// </summary>
		public void ClearMeasureFlag(MultiStandardMeasureType measureType)
		{
			if (measureType == MultiStandardMeasureType.Line1)
			{
				((MultiStandardLineInfo)this.line[0U]).IsMeasured = false;
				return;
			}
			if (measureType == MultiStandardMeasureType.Line2)
			{
				((MultiStandardLineInfo)this.line[1U]).IsMeasured = false;
				return;
			}
			((GeneralizedBStandards)this.reflectSetup).IsMeasured = false;
		}

		/// <summary>
		/// Line1 is always required. Line2 is checked only when useLine2 is set, and the reflect
		/// standard only when useReflectSetup is set. Example: useLine2 false, Line1 measured,
		/// useReflectSetup true and reflect not measured gives false. Unlike most methods here,
		/// exceptions are logged and rethrown.
		/// </summary>
		public bool IsNeededMeasurementMade()
		{
			bool result = true;
			try
			{
				if (!((MultiStandardLineInfo)this.line[0U]).IsMeasured)
				{
					result = false;
				}
				else if (this.useLine2 && !((MultiStandardLineInfo)this.line[1U]).IsMeasured)
				{
					result = false;
				}
				else if (this.useReflectSetup && !((GeneralizedBStandards)this.reflectSetup).IsMeasured)
				{
					result = false;
				}
			}
			catch (Exception ex)
			{
				result = false;
				MtELWrapper.WriteErrorToEventLog("Exception occurred in IsNeededMeasurementMade of MultiStandardNetworkExtractionSetup.", ex);
				throw;
			}
			return result;
		}

		/// <summary>
		/// Falls back to ChannelNotDefined when there are no common parameters, instead of
		/// throwing.
		/// </summary>
		private ChannelEnum ChanNum
		{
			get
			{
				if (this.CommonRFStructures != null)
				{
					return this.CommonRFStructures.ChanNum;
				}
				return ChannelEnum.ChannelNotDefined;
			}
		}

		/// <summary>
		/// Returns null if either the common parameters or the channel components are missing.
		/// Measure relies on this to report Failed instead of throwing.
		/// </summary>
		private IRFCalibrator Calibrator
		{
			get
			{
				if (this.CommonRFStructures != null && this.CommonRFStructures.ChannelComponents != null)
				{
					return this.CommonRFStructures.ChannelComponents.TrCalibrator;
				}
				return null;
			}
		}

		/// <summary>
		/// Sets NumPoints on every buffer of both lines and the reflect standard to the count the
		/// calibrator reports. This count bounds the copy loop in GetAppropriateBuffers. There is
		/// no null check or catch, and TrCalibrator must be an RFCalibrator, or the cast throws to
		/// the caller.
		/// </summary>
		public void InitializeBuffer()
		{
			int appropriateNumPoints = ((RFCalibrator)this.CommonRFStructures.ChannelComponents.TrCalibrator).GetAppropriateNumPoints();
			foreach (KeyValuePair<SparamTableEnum, IRatioData> keyValuePair in ((MultiStandardLineInfo)this.Line[0U]).MultiStandardMeasureData)
			{
				RatioData ratioData = (RatioData)keyValuePair.Value;
				ratioData.NumPoints = appropriateNumPoints;
			}
			foreach (KeyValuePair<SparamTableEnum, IRatioData> keyValuePair2 in ((MultiStandardLineInfo)this.Line[1U]).MultiStandardMeasureData)
			{
				RatioData ratioData2 = (RatioData)keyValuePair2.Value;
				ratioData2.NumPoints = appropriateNumPoints;
			}
			foreach (KeyValuePair<SparamTableEnum, IRatioData> keyValuePair3 in ((GeneralizedBStandards)this.ReflectSetup).MultiStandardMeasureData)
			{
				RatioData ratioData3 = (RatioData)keyValuePair3.Value;
				ratioData3.NumPoints = appropriateNumPoints;
			}
		}

		public void PrepareForMeasurement()
		{
			this.PrepareForMeasurement(this);
		}

		/// <summary>
		/// Passes the given object to the calibrator's network extraction, which must be a
		/// NetworkExtraction. The parameterless overload passes this instance.
		/// </summary>
		public void PrepareForMeasurement(IINetworkExtractionTypeWithMeasurement self)
		{
			((NetworkExtraction)this.CommonRFStructures.ChannelComponents.TrCalibrator.NtwkExtraction).PrepareForMeasurement(self);
		}

		/// <summary>
		/// Returns Failed with no calibrator and CoefficientDataNotAvailable when CalStatus is
		/// false. In both cases nothing is started and lastMeasuredType is left unchanged.
		/// lastMeasuredType is set before PrepareForMeasurement so that SetMeasurementComplete
		/// later fills the right standard. VNAArgumentException propagates. Any other exception
		/// becomes Failed.
		/// </summary>
		public NtwkExtractionStatus Measure(MultiStandardMeasureType measureType)
		{
			NtwkExtractionStatus ntwkExtractionStatus = NtwkExtractionStatus.Passed;
			try
			{
				if (this.Calibrator == null)
				{
					ntwkExtractionStatus = NtwkExtractionStatus.Failed;
				}
				else if (!this.Calibrator.CalStatus)
				{
					ntwkExtractionStatus = NtwkExtractionStatus.CoefficientDataNotAvailable;
				}
				else
				{
					this.lastMeasuredType = measureType;
					this.PrepareForMeasurement();
				}
			}
			catch (VNAArgumentException ex)
			{
				MtELWrapper.WriteErrorToEventLog("Exception caught in Measure of MultiStandardNetworkExtractionSetup.", ex);
				throw;
			}
			catch (Exception ex2)
			{
				MtELWrapper.WriteErrorToEventLog("Error in Measure routine of MultiStandardNetworkExtractionSetup.", ex2);
				ntwkExtractionStatus = NtwkExtractionStatus.Failed;
			}
			return ntwkExtractionStatus;
		}

		/// <summary>
		/// Adds the two reflection terms of the selected port pair. Example: Two_Four adds S_22 and
		/// S_44. An unlisted pair falls back to ports 1 and 2.
		/// </summary>
		private void BuildListSParamsForReflectTypeMultiStandardD4P(List<SparamTableEnum> listSParams)
		{
			switch (this.Calibrator.NtwkExtraction.MultiStandardTypeD4P.SelectedPorts)
			{
			case TransmissionPort.One_Two:
				listSParams.Add(SparamTableEnum.S_11);
				listSParams.Add(SparamTableEnum.S_22);
				return;
			case TransmissionPort.One_Three:
				listSParams.Add(SparamTableEnum.S_11);
				listSParams.Add(SparamTableEnum.S_33);
				return;
			case TransmissionPort.One_Four:
				listSParams.Add(SparamTableEnum.S_11);
				listSParams.Add(SparamTableEnum.S_44);
				return;
			case TransmissionPort.Two_Three:
				listSParams.Add(SparamTableEnum.S_22);
				listSParams.Add(SparamTableEnum.S_33);
				return;
			case TransmissionPort.Two_Four:
				listSParams.Add(SparamTableEnum.S_22);
				listSParams.Add(SparamTableEnum.S_44);
				return;
			case TransmissionPort.Three_Four:
				listSParams.Add(SparamTableEnum.S_33);
				listSParams.Add(SparamTableEnum.S_44);
				return;
			default:
				listSParams.Add(SparamTableEnum.S_11);
				listSParams.Add(SparamTableEnum.S_22);
				return;
			}
		}

		/// <summary>
		/// Adds four transmission terms chosen by DominantPathV2. D1 or Through2 gives the 1-3 and
		/// 2-4 pairs, D2 or Through1 gives 1-2 and 3-4, and either Direct path gives 1-4 and 2-3.
		/// Any other value adds nothing.
		/// </summary>
		private void BuildListSParamsForReflectTypeMultiStandardG(List<SparamTableEnum> listSParams)
		{
			MultiStandardDominantPath dominantPathV = this.Calibrator.NtwkExtraction.MultiStandardTypeG.DominantPathV2;
			if (dominantPathV == MultiStandardDominantPath.D1 || dominantPathV == MultiStandardDominantPath.Through2)
			{
				listSParams.Add(SparamTableEnum.S_31);
				listSParams.Add(SparamTableEnum.S_13);
				listSParams.Add(SparamTableEnum.S_42);
				listSParams.Add(SparamTableEnum.S_24);
				return;
			}
			if (dominantPathV == MultiStandardDominantPath.D2 || dominantPathV == MultiStandardDominantPath.Through1)
			{
				listSParams.Add(SparamTableEnum.S_21);
				listSParams.Add(SparamTableEnum.S_12);
				listSParams.Add(SparamTableEnum.S_43);
				listSParams.Add(SparamTableEnum.S_34);
				return;
			}
			if (dominantPathV == MultiStandardDominantPath.Direct_Clockwise || dominantPathV == MultiStandardDominantPath.Direct_Counterclockwise)
			{
				listSParams.Add(SparamTableEnum.S_41);
				listSParams.Add(SparamTableEnum.S_14);
				listSParams.Add(SparamTableEnum.S_32);
				listSParams.Add(SparamTableEnum.S_23);
			}
		}

		/// <summary>
		/// Adds both reflection terms and both transmission directions for the selected port pair.
		/// Example: One_Three adds S_11, S_33, S_31 and S_13. An unlisted pair falls back to ports
		/// 1 and 2.
		/// </summary>
		private void BuildListSParamsForThruTypeMultiStandardD4P(List<SparamTableEnum> listSParams)
		{
			switch (this.Calibrator.NtwkExtraction.MultiStandardTypeD4P.SelectedPorts)
			{
			case TransmissionPort.One_Two:
				listSParams.Add(SparamTableEnum.S_11);
				listSParams.Add(SparamTableEnum.S_22);
				listSParams.Add(SparamTableEnum.S_21);
				listSParams.Add(SparamTableEnum.S_12);
				return;
			case TransmissionPort.One_Three:
				listSParams.Add(SparamTableEnum.S_11);
				listSParams.Add(SparamTableEnum.S_33);
				listSParams.Add(SparamTableEnum.S_31);
				listSParams.Add(SparamTableEnum.S_13);
				return;
			case TransmissionPort.One_Four:
				listSParams.Add(SparamTableEnum.S_11);
				listSParams.Add(SparamTableEnum.S_44);
				listSParams.Add(SparamTableEnum.S_41);
				listSParams.Add(SparamTableEnum.S_14);
				return;
			case TransmissionPort.Two_Three:
				listSParams.Add(SparamTableEnum.S_22);
				listSParams.Add(SparamTableEnum.S_33);
				listSParams.Add(SparamTableEnum.S_32);
				listSParams.Add(SparamTableEnum.S_23);
				return;
			case TransmissionPort.Two_Four:
				listSParams.Add(SparamTableEnum.S_22);
				listSParams.Add(SparamTableEnum.S_44);
				listSParams.Add(SparamTableEnum.S_42);
				listSParams.Add(SparamTableEnum.S_24);
				return;
			case TransmissionPort.Three_Four:
				listSParams.Add(SparamTableEnum.S_33);
				listSParams.Add(SparamTableEnum.S_44);
				listSParams.Add(SparamTableEnum.S_43);
				listSParams.Add(SparamTableEnum.S_34);
				return;
			default:
				listSParams.Add(SparamTableEnum.S_11);
				listSParams.Add(SparamTableEnum.S_22);
				listSParams.Add(SparamTableEnum.S_21);
				listSParams.Add(SparamTableEnum.S_12);
				return;
			}
		}

		/// <summary>
		/// D2 or Direct_Counterclockwise selects the 1-3 and 2-4 pairs, and Through1 or Through2
		/// selects 1-4 and 2-3. Every other value falls through to 1-2 and 3-4.
		/// </summary>
		private void BuildListSParamsForThruTypeMultiStandardF(List<SparamTableEnum> listSParams)
		{
			MultiStandardDominantPath dominantPathV = this.Calibrator.NtwkExtraction.MultiStandardTypeF.DominantPathV2;
			if (dominantPathV == MultiStandardDominantPath.D2 || dominantPathV == MultiStandardDominantPath.Direct_Counterclockwise)
			{
				listSParams.Add(SparamTableEnum.S_31);
				listSParams.Add(SparamTableEnum.S_13);
				listSParams.Add(SparamTableEnum.S_42);
				listSParams.Add(SparamTableEnum.S_24);
				return;
			}
			if (dominantPathV == MultiStandardDominantPath.Through1 || dominantPathV == MultiStandardDominantPath.Through2)
			{
				listSParams.Add(SparamTableEnum.S_41);
				listSParams.Add(SparamTableEnum.S_14);
				listSParams.Add(SparamTableEnum.S_32);
				listSParams.Add(SparamTableEnum.S_23);
				return;
			}
			listSParams.Add(SparamTableEnum.S_21);
			listSParams.Add(SparamTableEnum.S_12);
			listSParams.Add(SparamTableEnum.S_43);
			listSParams.Add(SparamTableEnum.S_34);
		}

		/// <summary>
		/// Adds all twelve transmission terms of a four-port network, with no dependence on the
		/// dominant path.
		/// </summary>
		private void BuildListSParamsForThruTypeMultiStandardG(List<SparamTableEnum> listSParams)
		{
			listSParams.Add(SparamTableEnum.S_13);
			listSParams.Add(SparamTableEnum.S_31);
			listSParams.Add(SparamTableEnum.S_43);
			listSParams.Add(SparamTableEnum.S_34);
			listSParams.Add(SparamTableEnum.S_24);
			listSParams.Add(SparamTableEnum.S_42);
			listSParams.Add(SparamTableEnum.S_21);
			listSParams.Add(SparamTableEnum.S_12);
			listSParams.Add(SparamTableEnum.S_41);
			listSParams.Add(SparamTableEnum.S_14);
			listSParams.Add(SparamTableEnum.S_23);
			listSParams.Add(SparamTableEnum.S_32);
		}

		/// <summary>
		/// Builds the list of S-parameters to keep for the measured standard and copies each one
		/// from the channel's S-parameter data into the measured buffers. Example: a reflect
		/// measurement with type G and DominantPathV2 D1 gives S_11, S_22, S_33, S_44, S_31, S_13,
		/// S_42 and S_24. For reflect with GII, only S_11 and S_22 are kept.
		/// </summary>
		private void GetAppropriateBuffers(MultiStandardMeasureType measureType)
		{
			ISparamDataCollection sparamData = this.CommonRFStructures.ChannelComponents.SparamData;
			List<SparamTableEnum> list = new List<SparamTableEnum>();
			if (measureType == MultiStandardMeasureType.ReflectBStandard)
			{
				if (this.ExtractionType == MultiStandardNtwkExtractionType.D4P)
				{
					this.BuildListSParamsForReflectTypeMultiStandardD4P(list);
				}
				else
				{
					list.Add(SparamTableEnum.S_11);
					list.Add(SparamTableEnum.S_22);
				}
				// F and G add the port 3 and 4 reflections after the first pair. For D4P the port
				// pair already came from the port selection.
				if (this.extractionType == MultiStandardNtwkExtractionType.F || this.extractionType == MultiStandardNtwkExtractionType.G)
				{
					list.Add(SparamTableEnum.S_33);
					list.Add(SparamTableEnum.S_44);
					if (this.extractionType == MultiStandardNtwkExtractionType.G)
					{
						this.BuildListSParamsForReflectTypeMultiStandardG(list);
					}
				}
			}
			else if (this.extractionType == MultiStandardNtwkExtractionType.GII)
			{
				list.Add(SparamTableEnum.S_11);
				list.Add(SparamTableEnum.S_22);
				list.Add(SparamTableEnum.S_21);
				list.Add(SparamTableEnum.S_12);
			}
			else if (this.extractionType == MultiStandardNtwkExtractionType.D4P)
			{
				this.BuildListSParamsForThruTypeMultiStandardD4P(list);
			}
			else
			{
				list.Add(SparamTableEnum.S_11);
				list.Add(SparamTableEnum.S_22);
				list.Add(SparamTableEnum.S_33);
				list.Add(SparamTableEnum.S_44);
				if (this.extractionType == MultiStandardNtwkExtractionType.F)
				{
					this.BuildListSParamsForThruTypeMultiStandardF(list);
				}
				else
				{
					this.BuildListSParamsForThruTypeMultiStandardG(list);
				}
			}
			// The target buffer is looked up by lastMeasuredType, not by the measureType argument.
			// Every listed parameter must be a key in that standard's data. The copy runs for the
			// target's NumPoints, so the source buffer needs at least that many points.
			for (int i = 0; i < list.Count; i++)
			{
				IRatioData ratioData = this.MeasuredData[this.lastMeasuredType][list[i]];
				for (int j = 0; j < ratioData.NumPoints; j++)
				{
					ratioData.DataBuffer[j] = sparamData[list[i]].DataBuffer[j];
				}
			}
		}

		/// <summary>
		/// Does nothing unless the common parameters report that a network extraction measurement
		/// is in progress. Otherwise it copies the data for lastMeasuredType, marks that standard
		/// measured and notifies subscribers. As in ClearMeasureFlag, any type other than Line1 or
		/// Line2 is treated as the reflect standard.
		/// </summary>
		public void SetMeasurementComplete()
		{
			if (this.CommonRFStructures.InNetworkExtractionMeasurementState)
			{
				this.GetAppropriateBuffers(this.lastMeasuredType);
				if (this.lastMeasuredType == MultiStandardMeasureType.Line1)
				{
					((MultiStandardLineInfo)this.Line[0U]).IsMeasured = true;
				}
				else if (this.lastMeasuredType == MultiStandardMeasureType.Line2)
				{
					((MultiStandardLineInfo)this.Line[1U]).IsMeasured = true;
				}
				else
				{
					((GeneralizedBStandards)this.ReflectSetup).IsMeasured = true;
				}
				if (this.measurementStatusEvent != null)
				{
					this.measurementStatusEvent(this, new ThreeParamEventArgs<MultiStandardMeasureType>(this.lastMeasuredType));
				}
			}
		}

		private EventHandler changeParamStatusEvent;

		private EventHandler<ThreeParamEventArgs<MultiStandardMeasureType>> measurementStatusEvent;

		/// <summary>
		/// Protected so that derived classes can reach the shared calibration parameters. It is not
		/// serialized.
		/// </summary>
		protected IICommonRFCalParamAccess commRFCalParamAccess;

		/// <summary>
		/// Maps each measure type to the dictionary that its standard returned when
		/// CreateMeasureData ran. It is null until that method runs.
		/// </summary>
		private IDictionary<MultiStandardMeasureType, IDictionary<SparamTableEnum, IRatioData>> measuredData;

		private MultiStandardNtwkExtractionType extractionType;

		/// <summary>
		/// Keys 0 to 3, one per port. They are initialized to the placeholder text and persisted
		/// with the setup.
		/// </summary>
		private IDictionary<uint, string> portFileName;

		private bool zeroMatchTerms;

		private bool zeroCouplingTerms;

		private IGeneralizedBStandards reflectSetup;

		private IDictionary<uint, IMultiStandardLineInfo> line;

		private bool useReflectSetup;

		private bool useLine2;

		/// <summary>
		/// Holds the default enum value until Measure first records a type. It is not serialized,
		/// and it is read by SetMeasurementComplete and GetAppropriateBuffers.
		/// </summary>
		private MultiStandardMeasureType lastMeasuredType;

		private bool quickExtract;
	}
}
