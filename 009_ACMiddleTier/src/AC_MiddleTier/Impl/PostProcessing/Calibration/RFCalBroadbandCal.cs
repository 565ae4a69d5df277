/*
 * Runs a broadband calibration that can combine two correction methods, SOLT and SSST, over one
 * sweep. CalDataIn and EnhancedMatchCalDataIn copy the current S-parameter traces into nested
 * dictionaries keyed by measurement type and port. ProcessCalComplete then uses each subset's
 * break-point frequency to decide whether SOLT, SSST or both are needed. It runs each needed solve
 * through BaseCal and, when both ran, merges the coefficients: SOLT supplies points up to the
 * break index and SSST the points after it. Mixer cals needing both take a separate path that
 * merges term by term before a second BaseCal step. ActiveBroadbandCalType and the channel's
 * non-interpolative coefficient table are shared by all these steps, so the order of calls
 * matters.
 */
namespace AC_MiddleTier.Impl.PostProcessing.Calibration {
	using System;
	using System.Collections.Generic;
	using System.Runtime.Serialization;
	using CenterSpace.NMath.Core;

	using AC_MiddleTierPublic;
	using AC_MiddleTierPublic.PostProcessing.Calibration;
	using static AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst;

	using MTEnum = AC_MiddleTierPublic.MTEnum;

	/// <summary>
	/// GetObjectData writes only PortConnectors, CoaxConnector and CalSubSets on top of the base
	/// state. The measured data, the needed list and the active type are not written, so a
	/// deserialized instance starts with them null or at their defaults.
	/// </summary>
	[Serializable]
	internal class RFCalBroadbandCal : RFCalBase, IBroadbandCal {
		/// <summary>
		/// Per-port connector collection. The kit loaders read each port's reference model from it,
		/// and AssignInitializationObject expects it to be a BroadbandCalPortCollection.
		/// </summary>
		private IBroadbandCalPortCollection portConnectors;
		/// <summary>
		/// Has one entry per port, set to Unk by CreateInitObjects, so its length equals the
		/// maxPorts given to the constructor.
		/// </summary>
		private BroadbandCalConnectorId[] coaxConnectorId;
		/// <summary>
		/// Indexed by CalNum or CalOnePortNum. Each subset supplies the BreakPointFreq that decides
		/// SOLT, SSST or both for that part of the cal.
		/// </summary>
		private IBroadbandCalSubSetCollection calSubSets;
		/// <summary>
		/// Maps measurement type, then cal port, to a list of buffers. Reflect entries hold one
		/// buffer and transmission entries hold four, in the order Sxx, Sxy, Syx, Syy. It is null
		/// until CreateMeasuredData runs and null again after ClearedMeasuredData.
		/// </summary>
		private IDictionary<MTEnum.CalMeasurementType, IDictionary<MTEnum.CalPort, List<IRatioData>>> measuredData;
		/// <summary>
		/// Maps measurement type, then cal port, then active port, to a list of buffers, filled by
		/// EnhancedMatchCalDataIn. Transmission entries hold Sxx, Syy and BXOver1 in that order.
		/// The mixer solve paths read only this table.
		/// </summary>
		private IDictionary<MTEnum.CalMeasurementType, IDictionary<MTEnum.CalPort, IDictionary<MTEnum.CalPort, List<IRatioData>>>> enhanceMatchMeasuredData;
		/// <summary>
		/// Names the method the next solve is for. PerformSOLTCal, PerformSSSTCal and
		/// PerformCombinationMixerCals set it before solving, and CalKitDataIn and CurrentCalMethod
		/// read it.
		/// </summary>
		private MTEnum.BroadbandCalType activeBroadbandCalType;

		/// <summary>
		/// GetNeededBroadbandCal fills this with one entry per port or port pair in the cal, each
		/// holding its method and break frequency. HandleMerge walks it to choose which solve
		/// supplies each term.
		/// </summary>
		private List<IIBroadbandCalLists> calNeededLists;
		/// <summary>
		/// Gates the coefficient table dumps in writeCoefficient.
		/// </summary>
		private readonly bool DJ_DEBUG;
		/// <summary>
		/// Holds the overall result of GetNeededBroadbandCal for the current ProcessCalComplete
		/// run.
		/// </summary>
		private MTEnum.BroadbandCalType calNeeded;

		/// <summary>
		/// ProcessCalComplete recreates the list when it is null and clears it before each run,
		/// because GetNeededBroadbandCal only appends to it.
		/// </summary>
		internal List<IIBroadbandCalLists> CalNeededLists {
			get { return calNeededLists; }
			set { calNeededLists = value; }
		}

		internal MTEnum.BroadbandCalType ActiveBroadbandCalType {
			get { return activeBroadbandCalType; }
			set { activeBroadbandCalType = value; }
		}

		/// <summary>
		/// Any type other than SSST, including Both, maps to the SOLT method. During a combined run
		/// this therefore follows whichever solve set ActiveBroadbandCalType last.
		/// </summary>
		internal MTEnum.CalMethod CurrentCalMethod {
			get {
				if (activeBroadbandCalType == MTEnum.BroadbandCalType.SSST)
					return MTEnum.CalMethod.SSST_BroadbandSolution;
				else
					return MTEnum.CalMethod.SOLT_BroadbandSolution;
			}
		}

		/// <summary>
		/// Returns the live dictionary held in the field. It reads null before the first CalDataIn
		/// and after ClearedMeasuredData.
		/// </summary>
		public IDictionary<MTEnum.CalMeasurementType, IDictionary<MTEnum.CalPort, List<IRatioData>>> MeasuredData {
			get { return measuredData; }
		}

		/// <summary>
		/// The setter replaces the whole table. EnhancedMatchCalDataIn creates a new table whenever
		/// this one is null.
		/// </summary>
		public IDictionary<MTEnum.CalMeasurementType, IDictionary<MTEnum.CalPort, IDictionary<MTEnum.CalPort, List<IRatioData>>>> EnhanceMatchMeasuredData {
			get { return enhanceMatchMeasuredData; }
			set { enhanceMatchMeasuredData = value; }
		}

		/// <summary>
		/// Builds the members in order: the port connectors, the subset collection for the Full cal
		/// number, an empty needed list, and then the connector ids and completed-measurement table
		/// through CreateInitObjects.
		/// </summary>
		public RFCalBroadbandCal(int maxPorts, IICommonRFCalParamAccess commonStruct)
			: base(commonStruct) {
			PortConnectors = new BroadbandCalPortCollection(maxPorts, commonStruct);
			CalSubSets = new BroadbandCalSubSetCollection(MTEnum.CalNum.Full, commonStruct);
			CalNeededLists = new List<IIBroadbandCalLists>();
			CreateInitObjects(maxPorts);
		}

		/// <summary>
		/// Leaves every field at its default. AssignInitializationObject can create calSubSets
		/// later, but it needs PortConnectors to be set already.
		/// </summary>
		public RFCalBroadbandCal() {
		}

		#region initial functions
		/// <summary>
		/// Replaces any existing completed-measurement table with the eight broadband entries and
		/// sets the response type to RESPONSE_BOTH before it fills the id array.
		/// </summary>
		private void CreateInitObjects(int maxPorts) {
			CreateMeasurementCompletedTable();
			ResponseCalType = MTEnum.ResponseCalType.RESPONSE_BOTH;

			coaxConnectorId = new BroadbandCalConnectorId[maxPorts];
			for (int i = 0; i < maxPorts; i++)
				coaxConnectorId[i] = BroadbandCalConnectorId.Unk;
		}
		#endregion

		#region serialization
		/// <summary>
		/// Entries are matched by name, so their order does not matter and unknown names are
		/// ignored. An exception is logged and swallowed, which can leave later fields null while
		/// earlier ones are set.
		/// </summary>
		protected RFCalBroadbandCal(SerializationInfo info, StreamingContext context)
			: base(info, context) {
			try {
				foreach (SerializationEntry entry in info) {
					switch (entry.Name) {
						case "PortConnectors":
							portConnectors = (IBroadbandCalPortCollection)entry.Value;
							break;
						case "CoaxConnector":
							coaxConnectorId = (BroadbandCalConnectorId[])entry.Value;
							break;
						case "CalSubSets":
							calSubSets = (IBroadbandCalSubSetCollection)entry.Value;
							break;
						default:
							break;
					}
				}
			} catch (Exception e) {
				MtELWrapper.WriteErrorToEventLog("Error in Deserialization of RFCalBroadbandCal", e);
			}
		}

		/// <summary>
		/// The base state is written first. The three names used here must match the cases in the
		/// deserialization constructor. Exceptions reach the caller.
		/// </summary>
		public override void GetObjectData(SerializationInfo info, StreamingContext context) {
			try {
				base.GetObjectData(info, context);
				info.AddValue("PortConnectors", portConnectors);
				info.AddValue("CoaxConnector", coaxConnectorId);
				info.AddValue("CalSubSets", calSubSets);
			} catch {
				throw;
			}
		}
		#endregion

		#region Initialization
		/// <summary>
		/// Rebinds the shared parameter access, for example after deserialization. PortConnectors
		/// must be a non-null BroadbandCalPortCollection, or the cast or the call throws. An
		/// existing subset collection keeps its data and only gets a new parent; a missing one is
		/// created for the Full cal number.
		/// </summary>
		internal void AssignInitializationObject(IICommonRFCalParamAccess commonStruct) {
			CommonRFStructures = commonStruct;
			((BroadbandCalPortCollection)PortConnectors).AssignCommonStruct(CommonRFStructures);
			if (calSubSets == null)
				calSubSets = new BroadbandCalSubSetCollection(MTEnum.CalNum.Full, commonStruct);
			else
				((BroadbandCalSubSetCollection)CalSubSets).Parent = CommonRFStructures;
		}

		/// <summary>
		/// With a clone, copies the clone's subset settings; without one, resets the subsets to
		/// their defaults. In both cases the completed-measurement table is then checked so that it
		/// holds all eight broadband types.
		/// </summary>
		internal void InitializeFromClone(IBroadbandCal clone) {
			if (clone != null) {
				((BroadbandCalSubSetCollection)CalSubSets).InitializeFromClone(clone.CalSubSets);
			} else
				SetToDefault();

			CheckIfSufficientMeasurementsCompletedItems();
		}

		/// <summary>
		/// Adds each missing broadband entry, sized by the configured maximum port count, and
		/// leaves existing entries and their progress untouched. A null table is rebuilt in full.
		/// </summary>
		private void CheckIfSufficientMeasurementsCompletedItems() {
			if (MeasurementsCompleted != null) {
				List<MTEnum.CalMeasurementType> expectMeasurementItems = new List<MTEnum.CalMeasurementType>();
				expectMeasurementItems.Add(MTEnum.CalMeasurementType.Broadband_SwitchTerm);
				expectMeasurementItems.Add(MTEnum.CalMeasurementType.Broadband_ReflectMatch);
				expectMeasurementItems.Add(MTEnum.CalMeasurementType.Broadband_IsoCouple);
				expectMeasurementItems.Add(MTEnum.CalMeasurementType.Broadband_Open);
				expectMeasurementItems.Add(MTEnum.CalMeasurementType.Broadband_Short);
				expectMeasurementItems.Add(MTEnum.CalMeasurementType.Broadband_Load);
				expectMeasurementItems.Add(MTEnum.CalMeasurementType.Broadband_Thru);
				expectMeasurementItems.Add(MTEnum.CalMeasurementType.Broadband_ThruRecip);
				foreach (MTEnum.CalMeasurementType type in expectMeasurementItems) {
					if (!MeasurementsCompleted.ContainsKey(type))
						MeasurementsCompleted.Add(type, new CalMeasurementCollection(type, SystemControl.Instance.Configuration.MaxPortsAvailableWithExtTestSetIntVal));
				}
			} else
				CreateMeasurementCompletedTable();
		}

		/// <summary>
		/// The subsets are reset first, so the table check then runs against the default
		/// configuration.
		/// </summary>
		internal void SetToDefault() {
			((BroadbandCalSubSetCollection)CalSubSets).SetToDefault();
			CheckIfSufficientMeasurementsCompletedItems();
		}

		/// <summary>
		/// Base cleanup runs before the three fields are cleared. A failure is logged rather than
		/// thrown, and if the base call throws, the fields stay set.
		/// </summary>
		internal override void CleanUpObjects() {
			try {
				base.CleanUpObjects();
				portConnectors = null;
				coaxConnectorId = null;
				calSubSets = null;

			} catch (Exception ex) {
				MtELWrapper.WriteErrorToEventLog("Exception caught in CleanUp() of RFCalBroadbandCal.cs.", ex);
			}
		}
		#endregion

		#region Properties
		public IBroadbandCalPortCollection PortConnectors {
			get { return portConnectors; }
			set { portConnectors = value; }
		}

		public IBroadbandCalSubSetCollection CalSubSets {
			get { return calSubSets; }
			set { calSubSets = value; }
		}

		/// <summary>
		/// Always returns BroadBandSolution for this class, unlike CurrentCalMethod, which tells
		/// the two solves apart.
		/// </summary>
		public override MTEnum.CalMethod CalMethod {
			get {
				return MTEnum.CalMethod.BroadBandSolution;
			}
		}

		public override MTEnum.LineType LineType {
			// We use LineTypeExt for Broadband Cal
			get { return MTEnum.LineType.LineTypeExt; }
		}
		#endregion

		#region method
		public override void MeasureOffsetShort1(MTEnum.PortNumberEnum port) {
			base.MeasureOffsetShort1(port);
		}

		public override void MeasureOffsetShort2(MTEnum.PortNumberEnum port) {
			base.MeasureOffsetShort2(port);
		}

		public override void MeasureOffsetShort3(MTEnum.PortNumberEnum port) {
			base.MeasureOffsetShort3(port);
		}

		public override void MeasureLoad(MTEnum.PortNumberEnum port) {
			base.MeasureLoad(port);
		}

		/// <summary>
		/// Broadband cal measures only the first load standard. MeasureLoad2, MeasureLoad3,
		/// MeasureShort, the extra transmission standards and the line and match device standards
		/// all throw instead of measuring.
		/// </summary>
		public override void MeasureLoad2(MTEnum.PortNumberEnum port) {
			throw new Exception("The method or operation is not implemented for Broadband cal.");
		}

		public override void MeasureLoad3(MTEnum.PortNumberEnum port) {
			throw new Exception("The method or operation is not implemented for Broadband cal.");
		}

		public override void MeasureIsolation(MTEnum.TransmissionPort port) {
			base.MeasureIsolation(port);
		}

		public override void MeasureOpen(MTEnum.PortNumberEnum port) {
			base.MeasureOpen(port);
		}

		public override void MeasureShort(MTEnum.PortNumberEnum port) {
			throw new Exception("The method or operation is not implemented for Broadband cal.");
		}

		/// <summary>
		/// Takes the reciprocal measurement only when the port is flagged for it and
		/// ReciprocalAllow accepts the current cal type; otherwise it measures the plain thru.
		/// </summary>
		public override void MeasureTransmission(MTEnum.TransmissionPort port) {
			if (TransmissionPorts[port].UseReciprocal && ReciprocalAllow(CalType)) {
				// This is for two-port calibration for thru reciprocal and through
				base.MeasureRecip(port);
			} else {
				base.MeasureTransmission(port);
			}
		}

		public override void MeasureTransmission2(MTEnum.TransmissionPort port) {
			throw new Exception("The method or operation is not implemented for Broadband cal.");
		}

		public override void MeasureTransmission3(MTEnum.TransmissionPort port) {
			throw new Exception("The method or operation is not implemented for Broadband cal.");
		}

		public override void MeasureTransmission4(MTEnum.TransmissionPort port) {
			throw new Exception("The method or operation is not implemented for Broadband cal.");
		}

		public override void MeasureDevice1Line(MTEnum.TransmissionPort port) {
			throw new Exception("MeasureDevice1Line is not available in Broadband cal.");
		}

		public override void MeasureDevice2Line(MTEnum.TransmissionPort port) {
			throw new Exception("MeasureDevice2Line is not available in Broadband cal.");
		}

		public override void MeasureDevice3Line(MTEnum.TransmissionPort port) {
			throw new Exception("MeasureDevice3Line is not available in Broadband cal.");
		}

		public override void MeasureDevice4Line(MTEnum.TransmissionPort port) {
			throw new Exception("MeasureDevice4Line is not available in Broadband cal.");
		}

		public override void MeasureDevice1Match(MTEnum.PortNumberEnum port) {
			throw new Exception("MeasureDevice1Match is not available in Broadband cal.");
		}

		public override void MeasureDevice2Match(MTEnum.PortNumberEnum port) {
			throw new Exception("MeasureDevice2Match is not available in Broadband cal.");
		}

		public override void MeasureDevice3Match(MTEnum.PortNumberEnum port) {
			throw new Exception("MeasureDevice3Match is not available in Broadband cal.");
		}

		public override void MeasureDevice4Match(MTEnum.PortNumberEnum port) {
			throw new Exception("MeasureDevice4Match is not available in Broadband cal.");
		}
		#endregion

		#region overriden method

		/// <summary>
		/// Builds a fresh table holding the eight broadband measurement types, each sized by the
		/// configured maximum port count including an external test set. Any previous table and its
		/// progress are replaced.
		/// </summary>
		public override void CreateMeasurementCompletedTable() {
			MeasurementsCompleted = new Dictionary<MTEnum.CalMeasurementType, ICalMeasurementCollection>(10);
			MeasurementsCompleted.Add(MTEnum.CalMeasurementType.Broadband_SwitchTerm, new CalMeasurementCollection(MTEnum.CalMeasurementType.Broadband_SwitchTerm, SystemControl.Instance.Configuration.MaxPortsAvailableWithExtTestSetIntVal));
			MeasurementsCompleted.Add(MTEnum.CalMeasurementType.Broadband_ReflectMatch, new CalMeasurementCollection(MTEnum.CalMeasurementType.Broadband_ReflectMatch, SystemControl.Instance.Configuration.MaxPortsAvailableWithExtTestSetIntVal));
			MeasurementsCompleted.Add(MTEnum.CalMeasurementType.Broadband_IsoCouple, new CalMeasurementCollection(MTEnum.CalMeasurementType.Broadband_IsoCouple, SystemControl.Instance.Configuration.MaxPortsAvailableWithExtTestSetIntVal));
			MeasurementsCompleted.Add(MTEnum.CalMeasurementType.Broadband_Open, new CalMeasurementCollection(MTEnum.CalMeasurementType.Broadband_Open, SystemControl.Instance.Configuration.MaxPortsAvailableWithExtTestSetIntVal));
			MeasurementsCompleted.Add(MTEnum.CalMeasurementType.Broadband_Short, new CalMeasurementCollection(MTEnum.CalMeasurementType.Broadband_Short, SystemControl.Instance.Configuration.MaxPortsAvailableWithExtTestSetIntVal));
			MeasurementsCompleted.Add(MTEnum.CalMeasurementType.Broadband_Load, new CalMeasurementCollection(MTEnum.CalMeasurementType.Broadband_Load, SystemControl.Instance.Configuration.MaxPortsAvailableWithExtTestSetIntVal));
			MeasurementsCompleted.Add(MTEnum.CalMeasurementType.Broadband_Thru, new CalMeasurementCollection(MTEnum.CalMeasurementType.Broadband_Thru, SystemControl.Instance.Configuration.MaxPortsAvailableWithExtTestSetIntVal));
			MeasurementsCompleted.Add(MTEnum.CalMeasurementType.Broadband_ThruRecip, new CalMeasurementCollection(MTEnum.CalMeasurementType.Broadband_ThruRecip, SystemControl.Instance.Configuration.MaxPortsAvailableWithExtTestSetIntVal));

		}

		/// <summary>
		/// Clears the base table state and then releases the stored measured data through
		/// ClearedMeasuredData.
		/// </summary>
		public override void ClearMeasurementCompletedTable() {
			base.ClearMeasurementCompletedTable();
			ClearedMeasuredData();
		}

		/// <summary>
		/// Any type other than SSST, including Both, loads the SOLT kit models. The kit data
		/// therefore depends on ActiveBroadbandCalType at the moment of the call, which the solve
		/// routines set before they run.
		/// </summary>
		public override void CalKitDataIn(Rendalor.Calibration.BaseCal cal, MTEnum.CalPort calPort, MTEnum.PortNumberEnum port) {
			// Assign Connector Setup
			if (ActiveBroadbandCalType == MTEnum.BroadbandCalType.SSST) {
				CalKitDataInSSST(cal, calPort, port);
			} else {
				CalKitDataInSOLT(cal, calPort, port);
			}
		}

		/// <summary>
		/// For each standard, measured S1P data is used when the model has it loaded and is set to
		/// use it; otherwise the model parameters are passed one by one. The S1P keys are
		/// SwitchTerm for the short, Open for the open and Short for the load. These are the same
		/// three reflect types that GetAppropriateMeasuredItemForSOLTCal selects.
		/// </summary>
		private void CalKitDataInSOLT(Rendalor.Calibration.BaseCal cal, MTEnum.CalPort calPort, MTEnum.PortNumberEnum port) {
			IBroadbandCalRefModel refModel = PortConnectors[port].Connector.ConnectorInfo;
			// Short Model
			if (refModel.ShortModel.IsLoadS1P && refModel.ShortModel.UseS1PData) {
				cal.SetS1PCharData(MTEnum.CalMeasurementType.Broadband_SwitchTerm, calPort, refModel.ShortModel.S1PData);
			} else {
				cal.CalKitDataIn(MTEnum.StdType.Broadband_Short1, MTEnum.StdParam.Length, calPort, refModel.ShortModel.Length);
				cal.CalKitDataIn(MTEnum.StdType.Broadband_Short1, MTEnum.StdParam.IndLC0, calPort, refModel.ShortModel.Inductance0);
				cal.CalKitDataIn(MTEnum.StdType.Broadband_Short1, MTEnum.StdParam.IndLC1, calPort, refModel.ShortModel.Inductance1);
				cal.CalKitDataIn(MTEnum.StdType.Broadband_Short1, MTEnum.StdParam.IndLC2, calPort, refModel.ShortModel.Inductance2);
				cal.CalKitDataIn(MTEnum.StdType.Broadband_Short1, MTEnum.StdParam.IndLC3, calPort, refModel.ShortModel.Inductance3);
				cal.CalKitDataIn(MTEnum.StdType.Broadband_Short1, MTEnum.StdParam.LossRef_Frequency, calPort, refModel.ShortModel.LossModel.RefFrequency);
				cal.CalKitDataIn(MTEnum.StdType.Broadband_Short1, MTEnum.StdParam.LossRef_Frequency_Loss, calPort, refModel.ShortModel.LossModel.LineLoss);
			}
			// Open Model
			if (refModel.OpenModel.IsLoadS1P && refModel.OpenModel.UseS1PData) {
				cal.SetS1PCharData(MTEnum.CalMeasurementType.Broadband_Open, calPort, refModel.OpenModel.S1PData);
			} else {
				cal.CalKitDataIn(MTEnum.StdType.Broadband_Open1, MTEnum.StdParam.Length, calPort, refModel.OpenModel.Length);
				cal.CalKitDataIn(MTEnum.StdType.Broadband_Open1, MTEnum.StdParam.CapC0, calPort, refModel.OpenModel.Capacitance0);
				cal.CalKitDataIn(MTEnum.StdType.Broadband_Open1, MTEnum.StdParam.CapC1, calPort, refModel.OpenModel.Capacitance1);
				cal.CalKitDataIn(MTEnum.StdType.Broadband_Open1, MTEnum.StdParam.CapC2, calPort, refModel.OpenModel.Capacitance2);
				cal.CalKitDataIn(MTEnum.StdType.Broadband_Open1, MTEnum.StdParam.CapC3, calPort, refModel.OpenModel.Capacitance3);
				cal.CalKitDataIn(MTEnum.StdType.Broadband_Open1, MTEnum.StdParam.LossRef_Frequency, calPort, refModel.OpenModel.LossModel.RefFrequency);
				cal.CalKitDataIn(MTEnum.StdType.Broadband_Open1, MTEnum.StdParam.LossRef_Frequency_Loss, calPort, refModel.OpenModel.LossModel.LineLoss);
			}
			// Load Model
			ILoadModel loadModel = refModel.LoadModel;
			// The parametric load passes three offset lengths, four capacitance and four
			// inductance coefficients, a line impedance and a resistance, all under
			// Broadband_Load1.
			if (loadModel.IsLoadS1P && loadModel.UseS1PData) {
				cal.SetS1PCharData(MTEnum.CalMeasurementType.Broadband_Short, calPort, loadModel.S1PData);
			} else {
				cal.CalKitDataIn(MTEnum.StdType.Broadband_Load1, MTEnum.StdParam.Length, calPort, loadModel.Length);
				cal.CalKitDataIn(MTEnum.StdType.Broadband_Load1, MTEnum.StdParam.Offset_Length_1, calPort, loadModel.Length1);
				cal.CalKitDataIn(MTEnum.StdType.Broadband_Load1, MTEnum.StdParam.Offset_Length_2, calPort, loadModel.Length2);
				cal.CalKitDataIn(MTEnum.StdType.Broadband_Load1, MTEnum.StdParam.Offset_Length_3, calPort, loadModel.Length3);
				cal.CalKitDataIn(MTEnum.StdType.Broadband_Load1, MTEnum.StdParam.CapC0, calPort, loadModel.Capacitance);
				cal.CalKitDataIn(MTEnum.StdType.Broadband_Load1, MTEnum.StdParam.CapC1, calPort, loadModel.Capacitance1);
				cal.CalKitDataIn(MTEnum.StdType.Broadband_Load1, MTEnum.StdParam.CapC2, calPort, loadModel.Capacitance2);
				cal.CalKitDataIn(MTEnum.StdType.Broadband_Load1, MTEnum.StdParam.CapC3, calPort, loadModel.Capacitance3);
				cal.CalKitDataIn(MTEnum.StdType.Broadband_Load1, MTEnum.StdParam.IndLC0, calPort, loadModel.Inductance0);
				cal.CalKitDataIn(MTEnum.StdType.Broadband_Load1, MTEnum.StdParam.IndLC1, calPort, loadModel.Inductance1);
				cal.CalKitDataIn(MTEnum.StdType.Broadband_Load1, MTEnum.StdParam.IndLC2, calPort, loadModel.Inductance2);
				cal.CalKitDataIn(MTEnum.StdType.Broadband_Load1, MTEnum.StdParam.IndLC3, calPort, loadModel.Inductance3);
				cal.CalKitDataIn(MTEnum.StdType.Broadband_Load1, MTEnum.StdParam.LineImped, calPort, loadModel.LineImped);
				cal.CalKitDataIn(MTEnum.StdType.Broadband_Load1, MTEnum.StdParam.Resistance, calPort, loadModel.Resistance);
			}
		}

		/// <summary>
		/// Reads three short models, so ShortsModel must hold at least three entries. Their S1P
		/// keys SwitchTerm, ReflectMatch and IsoCouple match the reflect types
		/// GetAppropriateMeasuredItemForSSSTCal selects. Each parametric short is passed as
		/// SSST_Short1, SSST_Short2 or SSST_Short3.
		/// </summary>
		private void CalKitDataInSSST(Rendalor.Calibration.BaseCal cal, MTEnum.CalPort calPort, MTEnum.PortNumberEnum port) {
			IBroadbandCalRefModel refModel = PortConnectors[port].Connector.ConnectorInfo;
			// Short Model
			if (refModel.ShortsModel[0].IsLoadS1P && refModel.ShortsModel[0].UseS1PData) {
				cal.SetS1PCharData(MTEnum.CalMeasurementType.Broadband_SwitchTerm, calPort, refModel.ShortsModel[0].S1PData);
			} else {
				cal.CalKitDataIn(MTEnum.StdType.Broadband_SSST_Short1, MTEnum.StdParam.Length, calPort, refModel.ShortsModel[0].Length);
				cal.CalKitDataIn(MTEnum.StdType.Broadband_SSST_Short1, MTEnum.StdParam.IndLC0, calPort, refModel.ShortsModel[0].Inductance0);
				cal.CalKitDataIn(MTEnum.StdType.Broadband_SSST_Short1, MTEnum.StdParam.IndLC1, calPort, refModel.ShortsModel[0].Inductance1);
				cal.CalKitDataIn(MTEnum.StdType.Broadband_SSST_Short1, MTEnum.StdParam.IndLC2, calPort, refModel.ShortsModel[0].Inductance2);
				cal.CalKitDataIn(MTEnum.StdType.Broadband_SSST_Short1, MTEnum.StdParam.IndLC3, calPort, refModel.ShortsModel[0].Inductance3);
				cal.CalKitDataIn(MTEnum.StdType.Broadband_SSST_Short1, MTEnum.StdParam.LossRef_Frequency, calPort, refModel.ShortsModel[0].LossModel.RefFrequency);
				cal.CalKitDataIn(MTEnum.StdType.Broadband_SSST_Short1, MTEnum.StdParam.LossRef_Frequency_Loss, calPort, refModel.ShortsModel[0].LossModel.LineLoss);
			}

			if (refModel.ShortsModel[1].IsLoadS1P && refModel.ShortsModel[1].UseS1PData) {
				cal.SetS1PCharData(MTEnum.CalMeasurementType.Broadband_ReflectMatch, calPort, refModel.ShortsModel[1].S1PData);
			} else {
				cal.CalKitDataIn(MTEnum.StdType.Broadband_SSST_Short2, MTEnum.StdParam.Length, calPort, refModel.ShortsModel[1].Length);
				cal.CalKitDataIn(MTEnum.StdType.Broadband_SSST_Short2, MTEnum.StdParam.IndLC0, calPort, refModel.ShortsModel[1].Inductance0);
				cal.CalKitDataIn(MTEnum.StdType.Broadband_SSST_Short2, MTEnum.StdParam.IndLC1, calPort, refModel.ShortsModel[1].Inductance1);
				cal.CalKitDataIn(MTEnum.StdType.Broadband_SSST_Short2, MTEnum.StdParam.IndLC2, calPort, refModel.ShortsModel[1].Inductance2);
				cal.CalKitDataIn(MTEnum.StdType.Broadband_SSST_Short2, MTEnum.StdParam.IndLC3, calPort, refModel.ShortsModel[1].Inductance3);
				cal.CalKitDataIn(MTEnum.StdType.Broadband_SSST_Short2, MTEnum.StdParam.LossRef_Frequency, calPort, refModel.ShortsModel[1].LossModel.RefFrequency);
				cal.CalKitDataIn(MTEnum.StdType.Broadband_SSST_Short2, MTEnum.StdParam.LossRef_Frequency_Loss, calPort, refModel.ShortsModel[1].LossModel.LineLoss);
			}

			if (refModel.ShortsModel[2].IsLoadS1P && refModel.ShortsModel[2].UseS1PData) {
				cal.SetS1PCharData(MTEnum.CalMeasurementType.Broadband_IsoCouple, calPort, refModel.ShortsModel[2].S1PData);
			} else {
				cal.CalKitDataIn(MTEnum.StdType.Broadband_SSST_Short3, MTEnum.StdParam.Length, calPort, refModel.ShortsModel[2].Length);
				cal.CalKitDataIn(MTEnum.StdType.Broadband_SSST_Short3, MTEnum.StdParam.IndLC0, calPort, refModel.ShortsModel[2].Inductance0);
				cal.CalKitDataIn(MTEnum.StdType.Broadband_SSST_Short3, MTEnum.StdParam.IndLC1, calPort, refModel.ShortsModel[2].Inductance1);
				cal.CalKitDataIn(MTEnum.StdType.Broadband_SSST_Short3, MTEnum.StdParam.IndLC2, calPort, refModel.ShortsModel[2].Inductance2);
				cal.CalKitDataIn(MTEnum.StdType.Broadband_SSST_Short3, MTEnum.StdParam.IndLC3, calPort, refModel.ShortsModel[2].Inductance3);
				cal.CalKitDataIn(MTEnum.StdType.Broadband_SSST_Short3, MTEnum.StdParam.LossRef_Frequency, calPort, refModel.ShortsModel[2].LossModel.RefFrequency);
				cal.CalKitDataIn(MTEnum.StdType.Broadband_SSST_Short3, MTEnum.StdParam.LossRef_Frequency_Loss, calPort, refModel.ShortsModel[2].LossModel.LineLoss);
			}
		}

		/// <summary>
		/// Connector updates do nothing here; the kit loaders read the connectors from
		/// PortConnectors.
		/// </summary>
		public override void UpdateConnectors(MTEnum.LineType type) {
		}

		/// <summary>
		/// After the base setup and the sliding load, the kit is set up by cal-type family:
		/// one-port, two-port, TRL or differential, and loop types. Any other type, including the
		/// three-port and four-port fulls, gets no extra setup.
		/// </summary>
		public override void SetupCalKit(Rendalor.Calibration.BaseCal cal) {
			base.SetupCalKit(cal);
			SetSlidingLoad(cal);
			switch (MainCalType) {
				case MTEnum.CalType.OnePort_Full:
				case MTEnum.CalType.OnePort_ReflectMatch:
				case MTEnum.CalType.OnePort_Reflect_With_EnhanceMatch:
				case MTEnum.CalType.OnePort_Reflect_With_NALine:
					SetupOnePortCalKit(cal);
					break;

				case MTEnum.CalType.FullTwoPortwithMatch:
				case MTEnum.CalType.FullTwoPort:
				case MTEnum.CalType.TwoPort_Broadband:
				case MTEnum.CalType.TwoPort_Mixer_MatchCal:
				case MTEnum.CalType.TwoPort_SMatch_With_NALine:
				case MTEnum.CalType.TwoPort_SMatch_With_EnhanceMatch:
					SetupTwoPortCalKit(cal);
					break;

				case MTEnum.CalType.FullTwoPort_TRL:
				case MTEnum.CalType.TRLTwoPort:
				case MTEnum.CalType.TwoPort_TRL_Mixer_MatchCal:
				case MTEnum.CalType.TwoPort_DifferentialSystem:
				case MTEnum.CalType.TwoPort_DifferentialSystem_Mixer_MatchCal:
					SetupTwoPortTFR(cal);
					break;

				case MTEnum.CalType.InwardLoop_SMatch:
				case MTEnum.CalType.TwoPort_OutwardLoop:
					SetupFullCalCalKit(cal);
					break;

				default:
					break;
			}
		}

		/// <summary>
		/// Returns CalType unchanged; broadband cal applies no adjustment.
		/// </summary>
		public override MTEnum.CalType CheckAppropriateCalType() {
			MTEnum.CalType type = CalType;
			return type;
		}

		/// <summary>
		/// Microstrip and waveguide parameters are not supported by this cal and throw.
		/// </summary>
		public override void SetupMicrostripParameter(Rendalor.Calibration.BaseCal cal) {
			throw new NotSupportedException();
		}

		public override void SetupWaiveGuideParameter(Rendalor.Calibration.BaseCal cal) {
			throw new NotSupportedException();
		}
		#endregion

		#region Measured Data
		/// <summary>
		/// Translates the cal number to the matching one-port index. Any other value becomes Unk
		/// and is passed on as it is.
		/// </summary>
		public MTEnum.BroadbandCalType GetBroadbandCalTypeUsed(MTEnum.CalNum calNum) {
			MTEnum.CalOnePortNum port = MTEnum.CalOnePortNum.Unk;
			switch (calNum) {
				case MTEnum.CalNum.First:
					port = MTEnum.CalOnePortNum.First;
					break;
				case MTEnum.CalNum.Second:
					port = MTEnum.CalOnePortNum.Second;
					break;
				case MTEnum.CalNum.Full:
					port = MTEnum.CalOnePortNum.Full;
					break;
				default:
					port = MTEnum.CalOnePortNum.Unk;
					break;
			}
			return GetBroadbandCalTypeUsed(port);
		}

		/// <summary>
		/// Appends one needed-list entry per cal part and accumulates their methods. For example,
		/// two ports, one SOLT and one SSST, give Both. If nothing is added, or an exception is
		/// logged, the result stays Both. That happens for TwoPort_Mixer_MatchCal, ThreePort_Full,
		/// TwoPort_TRL_Mixer_MatchCal, FourPort_Full and any type not listed.
		/// </summary>
		private MTEnum.BroadbandCalType GetNeededBroadbandCal(MTEnum.CalType type) {
			MTEnum.BroadbandCalType value = MTEnum.BroadbandCalType.Both;
			try {
				List<int> ports = CommonRFStructures.GetPortLists();
				bool soltNeeded = false;
				bool ssstNeeded = false;
				MTEnum.BroadbandCalType bCalType;
				switch (type) {
					case MTEnum.CalType.OnePort_Full:
					case MTEnum.CalType.OnePort_Reflect_With_EnhanceMatch:
					case MTEnum.CalType.TwoPort_SMatch_With_EnhanceMatch:
						// The scan stops at the first port that fails IsPortValid, so ports listed
						// after it are skipped. Each used port number is cast directly to
						// CalOnePortNum and CalPort, which ties the list values to those enum
						// values.
						foreach (int port in ports) {
							if (!HelperFunctions.IsPortValid((MTEnum.PortNumberEnum)port)) {
								break;
							}
							if (ChannelComponents.TrCalibrator.IsPortUsedInCal[(MTEnum.PortNumberEnum)port]) {
								bCalType = GetBroadbandCalTypeUsed((MTEnum.CalOnePortNum)port);
								DetermineNeededCals(ref soltNeeded, ref ssstNeeded, bCalType);
								calNeededLists.Add(new BroadbandCalLists((MTEnum.CalPort)port, bCalType, calSubSets[(MTEnum.CalOnePortNum)port].BreakPointFreq));
							}
						}
						break;
					case MTEnum.CalType.FullTwoPort:
					case MTEnum.CalType.TRLTwoPort:
					case MTEnum.CalType.FullTwoPort_TRL:
					case MTEnum.CalType.TwoPort_Broadband:
						// The first two-port subset is always entered; the second is entered only
						// when it is marked as used. The port pair comes from the calibrator's
						// subset, and the break frequency comes from this class's matching subset.
						bCalType = GetBroadbandCalTypeUsed(MTEnum.CalNum.First);
						ITwoPortCalSubSet subset = ChannelComponents.TrCalibrator.TwoPortCalSubSet[MTEnum.CalNum.First];
						DetermineNeededCals(ref soltNeeded, ref ssstNeeded, bCalType);
						calNeededLists.Add(new BroadbandCalLists((MTEnum.CalPort)subset.PortSelection, bCalType, calSubSets[MTEnum.CalNum.First].BreakPointFreq));
						if (ChannelComponents.TrCalibrator.TwoPortCalSubSet[MTEnum.CalNum.Second].IsUsed) {
							subset = ChannelComponents.TrCalibrator.TwoPortCalSubSet[MTEnum.CalNum.Second];
							bCalType = GetBroadbandCalTypeUsed(MTEnum.CalNum.Second);
							DetermineNeededCals(ref soltNeeded, ref ssstNeeded, bCalType);
							calNeededLists.Add(new BroadbandCalLists((MTEnum.CalPort)subset.PortSelection, bCalType, calSubSets[MTEnum.CalNum.Second].BreakPointFreq));
						}
						break;

					// Differential types enter a single part, using the port selection of the
					// first mixer-match subset.
					case MTEnum.CalType.TwoPort_DifferentialSystem:
					case MTEnum.CalType.TwoPort_DifferentialSystem_Mixer_MatchCal:
						bCalType = GetBroadbandCalTypeUsed(MTEnum.CalNum.First);
						DetermineNeededCals(ref soltNeeded, ref ssstNeeded, bCalType);
						IMixerMatchCalSubSet mixerSubset = ChannelComponents.TrCalibrator.MixerMatchCalSubSet[MTEnum.CalNum.First];
						calNeededLists.Add(new BroadbandCalLists((MTEnum.CalPort)mixerSubset.PortSelection, bCalType, calSubSets[MTEnum.CalNum.First].BreakPointFreq));
						break;

					// Loop types enter a single part, using this cal's own PortSelection.
					case MTEnum.CalType.InwardLoop_SMatch:
					case MTEnum.CalType.TwoPort_OutwardLoop:
						bCalType = GetBroadbandCalTypeUsed(MTEnum.CalNum.First);
						DetermineNeededCals(ref soltNeeded, ref ssstNeeded, bCalType);
						calNeededLists.Add(new BroadbandCalLists(PortSelection, bCalType, calSubSets[MTEnum.CalNum.First].BreakPointFreq));
						break;

					case MTEnum.CalType.TwoPort_Mixer_MatchCal:
					case MTEnum.CalType.ThreePort_Full:
					case MTEnum.CalType.TwoPort_TRL_Mixer_MatchCal:
					case MTEnum.CalType.FourPort_Full:
						break;
					default:
						break;
				}

				// Both flags set gives Both, and one flag set gives that method. With neither set,
				// the value keeps its initial Both.
				if (ssstNeeded && soltNeeded)
					value = MTEnum.BroadbandCalType.Both;
				else if (ssstNeeded)
					value = MTEnum.BroadbandCalType.SSST;
				else if (soltNeeded)
					value = MTEnum.BroadbandCalType.SOLT;

			} catch (Exception ex) {
				MtELWrapper.WriteErrorToEventLog("Error in RFCalibrator SetNeededBitsBroadbandCal. ", ex);
			}
			return value;
		}

		/// <summary>
		/// Only sets flags and never clears them, so calls across several parts accumulate: SOLT
		/// followed by SSST leaves both true. Any other value leaves the flags unchanged.
		/// </summary>
		private static void DetermineNeededCals(ref bool soltNeeded, ref bool ssstNeeded, MTEnum.BroadbandCalType cType) {
			if (cType == MTEnum.BroadbandCalType.SOLT)
				soltNeeded = true;
			else if (cType == MTEnum.BroadbandCalType.SSST)
				ssstNeeded = true;
			else if (cType == MTEnum.BroadbandCalType.Both) {
				soltNeeded = true;
				ssstNeeded = true;
			}
		}

		/// <summary>
		/// Compares the sweep span with this subset's break frequency. For a non-mixer cal, the
		/// span runs from the first display frequency to the entry at index Count - 2. For a mixer
		/// cal, the RF start and stop are widened by the IF range when an IF port is set: RF 1 to 3
		/// GHz with IF 0.1 to 0.5 GHz gives 0.1 to 3 GHz. Any exception, such as a list shorter
		/// than two points, is logged and the result is Both.
		/// </summary>
		public MTEnum.BroadbandCalType GetBroadbandCalTypeUsed(MTEnum.CalOnePortNum port) {
			MTEnum.BroadbandCalType calType = MTEnum.BroadbandCalType.Both;
			try {
				double lowerBreakPoint = calSubSets[port].BreakPointFreq;
				double minFreq;
				double maxFreq;
				if (!IsInMixerCalType()) {
					List<double> myFreq = ((ChannelAccessPoint)ChannelComponents).ActualFreqListDisplay;
					int numPts = myFreq.Count - 2;
					minFreq = myFreq[0];
					maxFreq = myFreq[numPts];
				} else {
					minFreq = ChannelComponents.ApplyMixerSetup.RFSignal.StartFreq;
					maxFreq = ChannelComponents.ApplyMixerSetup.RFSignal.StopFreq;
					if (ChannelComponents.ApplyMixerSetup.IFSignal != null && ChannelComponents.ApplyMixerSetup.IFSignal.Port != MTEnum.MixerPortSelection.None) {
						if (ChannelComponents.ApplyMixerSetup.IFSignal.StartFreq < minFreq)
							minFreq = ChannelComponents.ApplyMixerSetup.IFSignal.StartFreq;
						if (ChannelComponents.ApplyMixerSetup.IFSignal.StopFreq > maxFreq)
							maxFreq = ChannelComponents.ApplyMixerSetup.IFSignal.StopFreq;
					}
				}
				calType = GetBroadbandCalTypeUsed(minFreq, maxFreq, lowerBreakPoint);
			} catch (Exception ex) {
				MtELWrapper.WriteErrorToEventLog("Exception caught in GetBroadbandCalTypeUsed.", ex);
			}
			return calType;
		}

		/// <summary>
		/// A break above the whole span gives SOLT only, and a break below it gives SSST only. A
		/// break inside the span, or on either edge, gives Both. With a 1 to 10 GHz span, 20 GHz
		/// gives SOLT, 0.5 GHz gives SSST, and 5 or 10 GHz gives Both.
		/// </summary>
		public MTEnum.BroadbandCalType GetBroadbandCalTypeUsed(double minFreq, double maxFreq, double breakPoint) {
			MTEnum.BroadbandCalType calType = MTEnum.BroadbandCalType.Both;
			try {
				if (breakPoint > maxFreq)
					calType = MTEnum.BroadbandCalType.SOLT;
				else if (breakPoint < minFreq)
					calType = MTEnum.BroadbandCalType.SSST;
				else
					calType = MTEnum.BroadbandCalType.Both;
			} catch (Exception ex) {
				MtELWrapper.WriteErrorToEventLog("Exception caught in GetBroadbandCalTypeUsed.", ex);
			}
			return calType;
		}

		/// <summary>
		/// Applies the same rule as the span overload, taking the span from the list's first entry
		/// and its entry at Count - 2. A list with fewer than two entries throws; the exception is
		/// logged and the result is Both.
		/// </summary>
		public MTEnum.BroadbandCalType GetBroadbandCalTypeUsed(List<double> myFreq, double breakPoint) {
			MTEnum.BroadbandCalType calType = MTEnum.BroadbandCalType.Both;
			try {
				int numPts = myFreq.Count - 2;
				double minFreq = myFreq[0];
				double maxFreq = myFreq[numPts];
				if (breakPoint > maxFreq)
					calType = MTEnum.BroadbandCalType.SOLT;
				else if (breakPoint < minFreq)
					calType = MTEnum.BroadbandCalType.SSST;
				else
					calType = MTEnum.BroadbandCalType.Both;
			} catch (Exception ex) {
				MtELWrapper.WriteErrorToEventLog("Exception caught in GetBroadbandCalTypeUsed.", ex);
			}
			return calType;
		}

		/// <summary>
		/// These reflect types store a single trace per port in CalDataIn. Broadband_Load is not
		/// among them; it is handled as a transmission type.
		/// </summary>
		internal bool IsReflectMeasurement(MTEnum.CalMeasurementType type) {
			bool value = false;
			switch (type) {
				case MTEnum.CalMeasurementType.Broadband_SwitchTerm:
				case MTEnum.CalMeasurementType.Broadband_ReflectMatch:
				case MTEnum.CalMeasurementType.Broadband_IsoCouple:
				case MTEnum.CalMeasurementType.Broadband_Open:
				case MTEnum.CalMeasurementType.Broadband_Short:
					value = true;
					break;
				default:
					value = false;
					break;
			}
			return value;
		}

		/// <summary>
		/// These types store the traces for a port pair. A type in neither list makes CalDataIn and
		/// EnhancedMatchCalDataIn store nothing.
		/// </summary>
		internal bool IsTransmissionMeasurement(MTEnum.CalMeasurementType type) {
			bool value = false;
			switch (type) {
				case MTEnum.CalMeasurementType.Broadband_Thru:
				case MTEnum.CalMeasurementType.Broadband_ThruRecip:
				case MTEnum.CalMeasurementType.Broadband_Load:
				case MTEnum.CalMeasurementType.Broadband_ThruReflect:
				case MTEnum.CalMeasurementType.Broadband_ThruReflectRecip:
				case MTEnum.CalMeasurementType.Broadband_ThruReflect_Thru:
				case MTEnum.CalMeasurementType.Broadband_ThruReflect_ThruRecip:
					value = true;
					break;
				default:
					value = false;
					break;
			}
			return value;
		}

		/// <summary>
		/// The channel's calibrator must be an RFCalibrator; otherwise the cast throws.
		/// </summary>
		private int GetAppropriateNumPoints() {
			return ((RFCalibrator)ChannelComponents.TrCalibrator).GetAppropriateNumPoints();
		}

		/// <summary>
		/// Copies the current S-parameter traces for one standard into measuredData. Any earlier
		/// buffers for the same type and port are replaced, so a re-measured standard does not add
		/// a second set. Reflect types read the port's own reflection trace; transmission types
		/// read the pair's four traces.
		/// </summary>
		internal void CalDataIn(MTEnum.CalMeasurementType type, MTEnum.CalPort calPort) {
			CreateMeasuredData();
			IRatioData buffer = new RatioData(GetAppropriateNumPoints());
			if (IsReflectMeasurement(type)) {
				GetAppropriateMeasuredData(buffer, calPort);
				if (MeasuredData.ContainsKey(type)) {
					if (MeasuredData[type].ContainsKey(calPort)) {
						MeasuredData[type][calPort].Clear();
						MeasuredData[type][calPort].Add(buffer);
					} else {
						MeasuredData[type].Add(calPort, new List<IRatioData>());
						MeasuredData[type][calPort].Add(buffer);
					}
				} else {
					IDictionary<MTEnum.CalPort, List<IRatioData>> calPortData = new Dictionary<MTEnum.CalPort, List<IRatioData>>();
					calPortData.Add(calPort, new List<IRatioData>());
					calPortData[calPort].Add(buffer);
					MeasuredData.Add(type, calPortData);
				}
			} else if (IsTransmissionMeasurement(type)) {
				// Each buffer is sized from the calibrator's point count and filled by its key, so
				// the dictionary's enumeration order does not decide which trace lands in which
				// buffer. Later readers rely on the list order built below.
				IRatioData ForwardTransmissiveBuffer = new RatioData(((RFCalibrator)ChannelComponents.TrCalibrator).GetAppropriateNumPoints());
				IRatioData ForwardCrossTransmissiveBuffer = new RatioData(((RFCalibrator)ChannelComponents.TrCalibrator).GetAppropriateNumPoints());
				IRatioData ReverseCrossTransmissiveBuffer = new RatioData(((RFCalibrator)ChannelComponents.TrCalibrator).GetAppropriateNumPoints());
				IRatioData ReverseTransmissiveBuffer = new RatioData(((RFCalibrator)ChannelComponents.TrCalibrator).GetAppropriateNumPoints());
				IDictionary<TransmissionMeasurement, IRatioData> buffers = new Dictionary<TransmissionMeasurement, IRatioData>();
				buffers.Add(TransmissionMeasurement.Sxx, ForwardTransmissiveBuffer);
				buffers.Add(TransmissionMeasurement.Sxy, ForwardCrossTransmissiveBuffer);
				buffers.Add(TransmissionMeasurement.Syx, ReverseCrossTransmissiveBuffer);
				buffers.Add(TransmissionMeasurement.Syy, ReverseTransmissiveBuffer);
				GetAppropriateTransmissionMeasuredData(buffers, calPort);
				if (MeasuredData.ContainsKey(type)) {
					if (MeasuredData[type].ContainsKey(calPort)) {
						MeasuredData[type][calPort].Clear();
						MeasuredData[type][calPort].Add(ForwardTransmissiveBuffer);
						MeasuredData[type][calPort].Add(ForwardCrossTransmissiveBuffer);
						MeasuredData[type][calPort].Add(ReverseCrossTransmissiveBuffer);
						MeasuredData[type][calPort].Add(ReverseTransmissiveBuffer);
					} else {
						MeasuredData[type].Add(calPort, new List<IRatioData>());
						MeasuredData[type][calPort].Add(ForwardTransmissiveBuffer);
						MeasuredData[type][calPort].Add(ForwardCrossTransmissiveBuffer);
						MeasuredData[type][calPort].Add(ReverseCrossTransmissiveBuffer);
						MeasuredData[type][calPort].Add(ReverseTransmissiveBuffer);
					}
				} else {
					IDictionary<MTEnum.CalPort, List<IRatioData>> calPortData = new Dictionary<MTEnum.CalPort, List<IRatioData>>();
					calPortData.Add(calPort, new List<IRatioData>());
					calPortData[calPort].Add(ForwardTransmissiveBuffer);
					calPortData[calPort].Add(ForwardCrossTransmissiveBuffer);
					calPortData[calPort].Add(ReverseCrossTransmissiveBuffer);
					calPortData[calPort].Add(ReverseTransmissiveBuffer);
					MeasuredData.Add(type, calPortData);
				}
			}
		}

		/// <summary>
		/// Follows the same replace-or-create rule as CalDataIn, with an extra level keyed by the
		/// active port. A standard measured with different driving ports therefore keeps separate
		/// traces. Transmission types store three traces: both reflections and BXOver1.
		/// </summary>
		internal void EnhancedMatchCalDataIn(MTEnum.CalMeasurementType type, MTEnum.CalPort calPort, MTEnum.CalPort activePort) {
			CreateEnhancedMeasuredData();
			IRatioData buffer = new RatioData(GetAppropriateNumPoints());

			if (IsReflectMeasurement(type)) {
				// The trace is chosen by calPort; activePort only decides where it is stored.
				GetAppropriateMeasuredData(buffer, calPort);
				if (EnhanceMatchMeasuredData.ContainsKey(type)) {
					// True-Source is in use.
					if (EnhanceMatchMeasuredData[type].ContainsKey(calPort)) {
						if (EnhanceMatchMeasuredData[type][calPort].ContainsKey(activePort)) {
							EnhanceMatchMeasuredData[type][calPort][activePort].Clear();
							EnhanceMatchMeasuredData[type][calPort][activePort].Add(buffer);
						} else {
							EnhanceMatchMeasuredData[type][calPort].Add(activePort, new List<IRatioData>());
							EnhanceMatchMeasuredData[type][calPort][activePort].Add(buffer);
						}
					} else {
						IDictionary<MTEnum.CalPort, List<IRatioData>> activePortData = new Dictionary<MTEnum.CalPort, List<IRatioData>>();
						activePortData.Add(activePort, new List<IRatioData>());
						activePortData[activePort].Add(buffer);
						EnhanceMatchMeasuredData[type].Add(calPort, activePortData);
					}
				} else {
					// True-Source is maybe disable.
					IDictionary<MTEnum.CalPort, List<IRatioData>> activePortData = new Dictionary<MTEnum.CalPort, List<IRatioData>>();
					activePortData.Add(activePort, new List<IRatioData>());
					activePortData[activePort].Add(buffer);
					IDictionary<MTEnum.CalPort, IDictionary<MTEnum.CalPort, List<IRatioData>>> calPortActivePortData = new Dictionary<MTEnum.CalPort, IDictionary<MTEnum.CalPort, List<IRatioData>>>();
					calPortActivePortData.Add(calPort, activePortData);
					EnhanceMatchMeasuredData.Add(type, calPortActivePortData);
				}
			} else if (IsTransmissionMeasurement(type)) {
				IRatioData ForwardTransmissiveBuffer = new RatioData(((RFCalibrator)ChannelComponents.TrCalibrator).GetAppropriateNumPoints());
				IRatioData ReverseTransmissiveBuffer = new RatioData(((RFCalibrator)ChannelComponents.TrCalibrator).GetAppropriateNumPoints());
				IRatioData BXOver1Buffer = new RatioData(((RFCalibrator)ChannelComponents.TrCalibrator).GetAppropriateNumPoints());
				IDictionary<TransmissionMeasurement, IRatioData> buffers = new Dictionary<TransmissionMeasurement, IRatioData>();
				buffers.Add(TransmissionMeasurement.Sxx, ForwardTransmissiveBuffer);
				buffers.Add(TransmissionMeasurement.Syy, ReverseTransmissiveBuffer);
				buffers.Add(TransmissionMeasurement.BXOver1, BXOver1Buffer);
				GetAppropriateTransmissionMeasuredData(buffers, calPort);
				if (EnhanceMatchMeasuredData.ContainsKey(type)) {
					// True-Source is in use.
					if (EnhanceMatchMeasuredData[type].ContainsKey(calPort)) {
						if (EnhanceMatchMeasuredData[type][calPort].ContainsKey(activePort)) {
							EnhanceMatchMeasuredData[type][calPort][activePort].Clear();
							EnhanceMatchMeasuredData[type][calPort][activePort].Add(ForwardTransmissiveBuffer);
							EnhanceMatchMeasuredData[type][calPort][activePort].Add(ReverseTransmissiveBuffer);
							EnhanceMatchMeasuredData[type][calPort][activePort].Add(BXOver1Buffer);
						} else {
							EnhanceMatchMeasuredData[type][calPort].Add(activePort, new List<IRatioData>());
							EnhanceMatchMeasuredData[type][calPort][activePort].Add(ForwardTransmissiveBuffer);
							EnhanceMatchMeasuredData[type][calPort][activePort].Add(ReverseTransmissiveBuffer);
							EnhanceMatchMeasuredData[type][calPort][activePort].Add(BXOver1Buffer);
						}
					} else {
						IDictionary<MTEnum.CalPort, List<IRatioData>> activePortData = new Dictionary<MTEnum.CalPort, List<IRatioData>>();
						activePortData.Add(activePort, new List<IRatioData>());
						activePortData[activePort].Add(ForwardTransmissiveBuffer);
						activePortData[activePort].Add(ReverseTransmissiveBuffer);
						activePortData[activePort].Add(BXOver1Buffer);
						EnhanceMatchMeasuredData[type].Add(calPort, activePortData);
					}
				} else {
					// True-Source is maybe disable.
					IDictionary<MTEnum.CalPort, List<IRatioData>> activePortData = new Dictionary<MTEnum.CalPort, List<IRatioData>>();
					activePortData.Add(activePort, new List<IRatioData>());
					activePortData[activePort].Add(ForwardTransmissiveBuffer);
					activePortData[activePort].Add(ReverseTransmissiveBuffer);
					activePortData[activePort].Add(BXOver1Buffer);
					IDictionary<MTEnum.CalPort, IDictionary<MTEnum.CalPort, List<IRatioData>>> calPortActivePortData = new Dictionary<MTEnum.CalPort, IDictionary<MTEnum.CalPort, List<IRatioData>>>();
					calPortActivePortData.Add(calPort, activePortData);
					EnhanceMatchMeasuredData.Add(type, calPortActivePortData);
				}
			}
		}

		/// <summary>
		/// Releases every stored buffer and sets both tables to null. The enhanced table is kept
		/// while the calibrator reports InProcessingCalComplete. Later stores recreate the tables
		/// through the two Create methods. Failures are logged, not thrown.
		/// </summary>
		public void ClearedMeasuredData() {
			try {
				if (measuredData != null) {
					foreach (KeyValuePair<MTEnum.CalMeasurementType, IDictionary<MTEnum.CalPort, List<IRatioData>>> item in measuredData) {
						foreach (KeyValuePair<MTEnum.CalPort, List<IRatioData>> dataItem in item.Value) {
							for (int i = 0; i < dataItem.Value.Count; i++) {
								dataItem.Value[i].ClearDataBuffer();
								dataItem.Value[i] = null;
							}
						}
					}
					measuredData.Clear();
					measuredData = null;
				}
				if (enhanceMatchMeasuredData != null && !Calibrator.InProcessingCalComplete) {
					foreach (KeyValuePair<MTEnum.CalMeasurementType, IDictionary<MTEnum.CalPort, IDictionary<MTEnum.CalPort, List<IRatioData>>>> item in enhanceMatchMeasuredData) {
						foreach (KeyValuePair<MTEnum.CalPort, IDictionary<MTEnum.CalPort, List<IRatioData>>> calPortItem in item.Value) {
							foreach (KeyValuePair<MTEnum.CalPort, List<IRatioData>> activePortItem in calPortItem.Value) {
								for (int i = 0; i < activePortItem.Value.Count; i++) {
									activePortItem.Value[i].ClearDataBuffer();
									activePortItem.Value[i] = null;
								}
								activePortItem.Value.Clear();
							}
							calPortItem.Value.Clear();
						}
					}
					enhanceMatchMeasuredData.Clear();
					enhanceMatchMeasuredData = null;
				}
			} catch (Exception ex) {
				MtELWrapper.WriteErrorToEventLog("Exception occurred in ClearedMeasuredData of GeneralizedBNetworkExtraction.", ex);
			}
		}

		/// <summary>
		/// Creates the table lazily, so CalDataIn works again after ClearedMeasuredData has set it
		/// to null.
		/// </summary>
		internal void CreateMeasuredData() {
			if (measuredData == null)
				measuredData = new Dictionary<MTEnum.CalMeasurementType, IDictionary<MTEnum.CalPort, List<IRatioData>>>();
		}

		/// <summary>
		/// Creates the table lazily, so EnhancedMatchCalDataIn works again after the table has been
		/// cleared.
		/// </summary>
		internal void CreateEnhancedMeasuredData() {
			if (enhanceMatchMeasuredData == null) {
				enhanceMatchMeasuredData = new Dictionary<MTEnum.CalMeasurementType, IDictionary<MTEnum.CalPort, IDictionary<MTEnum.CalPort, List<IRatioData>>>>();
			}
		}

		/// <summary>
		/// Maps a single port to its reflection trace, from One to S11 through Four to S44. Any
		/// other value, including a pair value, falls back to S11.
		/// </summary>
		private MTEnum.SparamTableEnum GetAppropriateSParamEnumForReflect(MTEnum.CalPort port) {
			MTEnum.SparamTableEnum value;
			switch (port) {
				case MTEnum.CalPort.One:
					value = MTEnum.SparamTableEnum.S11;
					break;
				case MTEnum.CalPort.Two:
					value = MTEnum.SparamTableEnum.S22;
					break;
				case MTEnum.CalPort.Three:
					value = MTEnum.SparamTableEnum.S33;
					break;
				case MTEnum.CalPort.Four:
					value = MTEnum.SparamTableEnum.S44;
					break;
				default:
					value = MTEnum.SparamTableEnum.S11;
					break;
			}
			return value;
		}

		/// <summary>
		/// BXOver1 is read from its own table entry whatever the port. The other measurements map
		/// by port pair, and a pair without its own case uses the Third_Fourth mapping.
		/// </summary>
		private MTEnum.SparamTableEnum GetAppropriateSParamEnumForTransmissive(TransmissionMeasurement type, MTEnum.CalPort port) {
			MTEnum.SparamTableEnum value;
			if (type == TransmissionMeasurement.BXOver1) {
				value = MTEnum.SparamTableEnum.BXOver1;
			} else {
				switch (port) {
					case MTEnum.CalPort.Second_Third:
						value = GetAppropriateSparamTransmissiveForCalPort23(type);
						break;
					case MTEnum.CalPort.Second_Fourth:
						value = GetAppropriateSparamTransmissiveForCalPort24(type);
						break;
					case MTEnum.CalPort.Third_Fourth:
						value = GetAppropriateSparamTransmissiveForCalPort34(type);
						break;
					case MTEnum.CalPort.First_Second:
						value = GetAppropriateSparamTransmissiveForCalPort12(type);
						break;
					case MTEnum.CalPort.First_Third:
						value = GetAppropriateSparamTransmissiveForCalPort13(type);
						break;
					case MTEnum.CalPort.First_Fourth:
						value = GetAppropriateSparamTransmissiveForCalPort14(type);
						break;

					default:
						value = GetAppropriateSparamTransmissiveForCalPort34(type);
						break;
				}
			}
			return value;
		}

		/// <summary>
		/// For ports 3 and 4, Sxx is S33 and Syy is S44, and the cross traces use the S433 and S334
		/// entries.
		/// </summary>
		internal MTEnum.SparamTableEnum GetAppropriateSparamTransmissiveForCalPort34(TransmissionMeasurement type) {
			MTEnum.SparamTableEnum value;

			switch (type) {
				case TransmissionMeasurement.Sxx:
					value = MTEnum.SparamTableEnum.S33;
					break;
				case TransmissionMeasurement.Sxy:
					value = MTEnum.SparamTableEnum.S433;
					break;
				case TransmissionMeasurement.Syx:
					value = MTEnum.SparamTableEnum.S334;
					break;
				case TransmissionMeasurement.Syy:
				default:
					value = MTEnum.SparamTableEnum.S44;
					break;
			}
			return value;
		}

		/// <summary>
		/// For ports 2 and 4, the reflections are S22 and S44, and the cross traces come from S423
		/// and S324.
		/// </summary>
		internal static MTEnum.SparamTableEnum GetAppropriateSparamTransmissiveForCalPort24(TransmissionMeasurement type) {
			MTEnum.SparamTableEnum value;

			switch (type) {
				case TransmissionMeasurement.Sxx:
					value = MTEnum.SparamTableEnum.S22;
					break;
				case TransmissionMeasurement.Sxy:
					value = MTEnum.SparamTableEnum.S423;
					break;
				case TransmissionMeasurement.Syx:
					value = MTEnum.SparamTableEnum.S324;
					break;
				case TransmissionMeasurement.Syy:
				default:
					value = MTEnum.SparamTableEnum.S44;
					break;
			}
			return value;
		}

		/// <summary>
		/// For ports 2 and 3, the reflections are S22 and S33, and the cross traces come from S322
		/// and S233.
		/// </summary>
		internal MTEnum.SparamTableEnum GetAppropriateSparamTransmissiveForCalPort23(TransmissionMeasurement type) {
			MTEnum.SparamTableEnum value;

			switch (type) {
				case TransmissionMeasurement.Sxx:
					value = MTEnum.SparamTableEnum.S22;
					break;
				case TransmissionMeasurement.Sxy:
					value = MTEnum.SparamTableEnum.S322;
					break;
				case TransmissionMeasurement.Syx:
					value = MTEnum.SparamTableEnum.S233;
					break;
				case TransmissionMeasurement.Syy:
				default:
					value = MTEnum.SparamTableEnum.S33;
					break;
			}
			return value;
		}

		/// <summary>
		/// For ports 1 and 4, the reflections are S11 and S44, and the cross traces come from S413
		/// and S314.
		/// </summary>
		internal MTEnum.SparamTableEnum GetAppropriateSparamTransmissiveForCalPort14(TransmissionMeasurement type) {
			MTEnum.SparamTableEnum value;
			switch (type) {
				case TransmissionMeasurement.Sxx:
					value = MTEnum.SparamTableEnum.S11;
					break;
				case TransmissionMeasurement.Sxy:
					value = MTEnum.SparamTableEnum.S413;
					break;
				case TransmissionMeasurement.Syx:
					value = MTEnum.SparamTableEnum.S314;
					break;
				case TransmissionMeasurement.Syy:
				default:
					value = MTEnum.SparamTableEnum.S44;
					break;
			}
			return value;
		}

		/// <summary>
		/// For ports 1 and 3, the reflections are S11 and S33, and the cross traces come from S312
		/// and S213.
		/// </summary>
		internal MTEnum.SparamTableEnum GetAppropriateSparamTransmissiveForCalPort13(TransmissionMeasurement type) {
			MTEnum.SparamTableEnum value;
			switch (type) {
				case TransmissionMeasurement.Sxx:
					value = MTEnum.SparamTableEnum.S11;
					break;
				case TransmissionMeasurement.Sxy:
					value = MTEnum.SparamTableEnum.S312;
					break;
				case TransmissionMeasurement.Syx:
					value = MTEnum.SparamTableEnum.S213;
					break;
				case TransmissionMeasurement.Syy:
				default:
					value = MTEnum.SparamTableEnum.S33;
					break;
			}
			return value;
		}

		/// <summary>
		/// For ports 1 and 2, the four traces map directly: Sxx to S11, Sxy to S12, Syx to S21 and
		/// Syy to S22.
		/// </summary>
		internal MTEnum.SparamTableEnum GetAppropriateSparamTransmissiveForCalPort12(TransmissionMeasurement type) {
			MTEnum.SparamTableEnum value;
			switch (type) {
				case TransmissionMeasurement.Sxx:
					value = MTEnum.SparamTableEnum.S11;
					break;
				case TransmissionMeasurement.Sxy:
					value = MTEnum.SparamTableEnum.S12;
					break;
				case TransmissionMeasurement.Syx:
					value = MTEnum.SparamTableEnum.S21;
					break;
				case TransmissionMeasurement.Syy:
				default:
					value = MTEnum.SparamTableEnum.S22;
					break;
			}
			return value;
		}

		/// <summary>
		/// Copies buffer.NumPoints points from the selected trace, so that trace must hold at least
		/// that many points. The point count comes from the calibrator, not from the trace.
		/// </summary>
		internal void GetAppropriateMeasuredData(IRatioData buffer, MTEnum.CalPort port) {
			ISparamDataCollection sParamData = CommonRFStructures.ChannelComponents.SparamData;
			MTEnum.SparamTableEnum sParamEnum = GetAppropriateSParamEnumForReflect(port);

			for (int i = 0; i < buffer.NumPoints; i++)
				buffer.DataBuffer[i] = sParamData[sParamEnum].DataBuffer[i];
		}

		/// <summary>
		/// Fills each buffer from the trace its key selects for this pair, up to that buffer's
		/// NumPoints.
		/// </summary>
		internal void GetAppropriateTransmissionMeasuredData(IDictionary<TransmissionMeasurement, IRatioData> buffers, MTEnum.CalPort port) {
			ISparamDataCollection sParamData = CommonRFStructures.ChannelComponents.SparamData;
			MTEnum.SparamTableEnum sParamEnum = MTEnum.SparamTableEnum.S11;

			foreach (KeyValuePair<TransmissionMeasurement, IRatioData> item in buffers) {
				sParamEnum = GetAppropriateSParamEnumForTransmissive(item.Key, port);
				for (int i = 0; i < item.Value.NumPoints; i++) {
					item.Value.DataBuffer[i] = sParamData[sParamEnum].DataBuffer[i];
				}
			}
		}

		/// <summary>
		/// CommonRFStructures must be a CommonRFCalParamAccess. This prepares BaseCal for the given
		/// method before any data is fed to it.
		/// </summary>
		private void InitializeBaseCal(MTEnum.CalMethod method) {
			((CommonRFCalParamAccess)CommonRFStructures).InitializeBaseCal(method);
		}
		#endregion
		#region break point at link calculation
		/// <summary>
		/// Selects the mixer SOLT input: SwitchTerm, Open, Short and every transmission type in the
		/// enhanced table. The selected entries refer to the same inner dictionaries as the source
		/// table.
		/// </summary>
		private IDictionary<MTEnum.CalMeasurementType, IDictionary<MTEnum.CalPort, IDictionary<MTEnum.CalPort, List<IRatioData>>>> GetAppropriateMeasuredItemForSOLTMixerCal() {
			IDictionary<MTEnum.CalMeasurementType, IDictionary<MTEnum.CalPort, IDictionary<MTEnum.CalPort, List<IRatioData>>>> mData = new Dictionary<MTEnum.CalMeasurementType, IDictionary<MTEnum.CalPort, IDictionary<MTEnum.CalPort, List<IRatioData>>>>();

			foreach (KeyValuePair<MTEnum.CalMeasurementType, IDictionary<MTEnum.CalPort, IDictionary<MTEnum.CalPort, List<IRatioData>>>> item in enhanceMatchMeasuredData) {
				if (item.Key == MTEnum.CalMeasurementType.Broadband_SwitchTerm || item.Key == MTEnum.CalMeasurementType.Broadband_Open || item.Key == MTEnum.CalMeasurementType.Broadband_Short
					|| IsTransmissionMeasurement(item.Key))
					mData.Add(item);
			}
			return mData;
		}

		/// <summary>
		/// Selects the non-mixer SOLT input by cal type. One-port and enhance-match types take only
		/// the three SOLT reflect types. Full two-port, TRL, broadband and loop types also take
		/// every transmission type. Any other cal type gets an empty selection, which still reaches
		/// PerformCal.
		/// </summary>
		private IDictionary<MTEnum.CalMeasurementType, IDictionary<MTEnum.CalPort, List<IRatioData>>> GetAppropriateMeasuredItemForSOLTCal() {
			IDictionary<MTEnum.CalMeasurementType, IDictionary<MTEnum.CalPort, List<IRatioData>>> mData = new Dictionary<MTEnum.CalMeasurementType, IDictionary<MTEnum.CalPort, List<IRatioData>>>();
			switch (CalType) {
				case MTEnum.CalType.OnePort_Full:
				case MTEnum.CalType.OnePort_Reflect_With_EnhanceMatch:
				case MTEnum.CalType.TwoPort_SMatch_With_EnhanceMatch:
					foreach (KeyValuePair<MTEnum.CalMeasurementType, IDictionary<MTEnum.CalPort, List<IRatioData>>> item in measuredData) {
						if (item.Key == MTEnum.CalMeasurementType.Broadband_SwitchTerm || item.Key == MTEnum.CalMeasurementType.Broadband_Open || item.Key == MTEnum.CalMeasurementType.Broadband_Short) {
							mData.Add(item);
						}
					}
					break;
				case MTEnum.CalType.FullTwoPort:
				case MTEnum.CalType.TRLTwoPort:
				case MTEnum.CalType.FullTwoPort_TRL:
				case MTEnum.CalType.TwoPort_Broadband:
				case MTEnum.CalType.InwardLoop_SMatch:
				case MTEnum.CalType.TwoPort_OutwardLoop:
					foreach (KeyValuePair<MTEnum.CalMeasurementType, IDictionary<MTEnum.CalPort, List<IRatioData>>> item in measuredData) {
						if (item.Key == MTEnum.CalMeasurementType.Broadband_SwitchTerm || item.Key == MTEnum.CalMeasurementType.Broadband_Open
							|| item.Key == MTEnum.CalMeasurementType.Broadband_Short || IsTransmissionMeasurement(item.Key))
							mData.Add(item);
					}
					break;
				default:
					break;
			}
			return mData;
		}

		/// <summary>
		/// Selects the SSST input the same way as the SOLT selection, with the same cal-type
		/// grouping, but its three reflect types are SwitchTerm, ReflectMatch and IsoCouple.
		/// </summary>
		private IDictionary<MTEnum.CalMeasurementType, IDictionary<MTEnum.CalPort, List<IRatioData>>> GetAppropriateMeasuredItemForSSSTCal() {
			IDictionary<MTEnum.CalMeasurementType, IDictionary<MTEnum.CalPort, List<IRatioData>>> mData = new Dictionary<MTEnum.CalMeasurementType, IDictionary<MTEnum.CalPort, List<IRatioData>>>();
			switch (CalType) {
				case MTEnum.CalType.OnePort_Full:
				case MTEnum.CalType.OnePort_Reflect_With_EnhanceMatch:
				case MTEnum.CalType.TwoPort_SMatch_With_EnhanceMatch:
					foreach (KeyValuePair<MTEnum.CalMeasurementType, IDictionary<MTEnum.CalPort, List<IRatioData>>> item in measuredData) {
						if (item.Key == MTEnum.CalMeasurementType.Broadband_SwitchTerm || item.Key == MTEnum.CalMeasurementType.Broadband_ReflectMatch || item.Key == MTEnum.CalMeasurementType.Broadband_IsoCouple) {
							mData.Add(item);
						}
					}
					break;
				case MTEnum.CalType.FullTwoPort:
				case MTEnum.CalType.TRLTwoPort:
				case MTEnum.CalType.FullTwoPort_TRL:
				case MTEnum.CalType.TwoPort_Broadband:
				case MTEnum.CalType.InwardLoop_SMatch:
				case MTEnum.CalType.TwoPort_OutwardLoop:
					foreach (KeyValuePair<MTEnum.CalMeasurementType, IDictionary<MTEnum.CalPort, List<IRatioData>>> item in measuredData) {
						if (item.Key == MTEnum.CalMeasurementType.Broadband_SwitchTerm || item.Key == MTEnum.CalMeasurementType.Broadband_ReflectMatch
							|| item.Key == MTEnum.CalMeasurementType.Broadband_IsoCouple || IsTransmissionMeasurement(item.Key))
							mData.Add(item);
					}
					break;
				default:
					break;
			}
			return mData;
		}

		/// <summary>
		/// Selects the mixer SSST input from the enhanced table, with no cal-type filter.
		/// </summary>
		private IDictionary<MTEnum.CalMeasurementType, IDictionary<MTEnum.CalPort, IDictionary<MTEnum.CalPort, List<IRatioData>>>> GetAppropriateMeasuredItemForSSSTMixerCal() {
			IDictionary<MTEnum.CalMeasurementType, IDictionary<MTEnum.CalPort, IDictionary<MTEnum.CalPort, List<IRatioData>>>> mData = new Dictionary<MTEnum.CalMeasurementType, IDictionary<MTEnum.CalPort, IDictionary<MTEnum.CalPort, List<IRatioData>>>>();

			foreach (KeyValuePair<MTEnum.CalMeasurementType, IDictionary<MTEnum.CalPort, IDictionary<MTEnum.CalPort, List<IRatioData>>>> item in enhanceMatchMeasuredData) {
				if (item.Key == MTEnum.CalMeasurementType.Broadband_SwitchTerm || item.Key == MTEnum.CalMeasurementType.Broadband_ReflectMatch || item.Key == MTEnum.CalMeasurementType.Broadband_IsoCouple
					|| IsTransmissionMeasurement(item.Key))
					mData.Add(item);
			}
			return mData;
		}

		#endregion
		#region calculation
		/// <summary>
		/// The base cal is reset for SSST and the active type is set before any data or kit is
		/// loaded, because the kit loaders read the active type. The result is then read from the
		/// channel's non-interpolative table into a new collection for the caller.
		/// </summary>
		private RFCalCoefficientCollection PerformSSSTCal() {
			InitializeBaseCal(MTEnum.CalMethod.SSST_BroadbandSolution);
			ActiveBroadbandCalType = MTEnum.BroadbandCalType.SSST;
			if (!IsInMixerCalType()) {
				GetDataAndPerformCal(ActiveBroadbandCalType);
			} else {
				GetDatAndPerformMixerCal(ActiveBroadbandCalType);
			}

			RFCalCoefficientCollection ssstCoeff = new RFCalCoefficientCollection(ChannelComponents.ChanNum);
			RFCalCoefficientCollection.CopyRFCalCollection(ssstCoeff, ChannelComponents.RFCalNonInterpolativeCoefficientsTable);

			return ssstCoeff;
		}

		/// <summary>
		/// Chooses the frequency axis for one mixer error term. The 1 and y terms use
		/// port1FreqList, the 2 and x terms use port2FreqList, and an unknown key gets
		/// port1FreqList. PerformCombinationMixerCals passes the RF list as port1 and the IF list
		/// as port2, after any up-converter swap.
		/// </summary>
		private List<double> GetFreqListForErrorTermsForMixerMatch(string key, List<double> port1FreqList, List<double> port2FreqList) {
			List<double> freqList = port1FreqList;
			switch (key) {
				case "ED1":
				case "EP1S":
				case "ET11":
				case "EDy":
				case "EPyS":
				case "ETyy":
					freqList = port1FreqList;
					break;

				case "ED2":
				case "EP2S":
				case "ET22":
				case "EDx":
				case "EPxS":
				case "ETxx":
					freqList = port2FreqList;
					break;

				default:
					break;
			}
			return freqList;
		}

		/// <summary>
		/// Runs SSST and then SOLT on the enhanced data, each into its own zero-filled term
		/// dictionary, and then builds the output term by term. For each term, points up to the
		/// break index come from SOLT, and the rest, through the end of that term's frequency list,
		/// come from SSST. PerformBroadbandMixerCalPart2 finishes the merged terms, and the result
		/// is read from the channel table.
		/// </summary>
		private RFCalCoefficientCollection PerformCombinationMixerCals() {
			int numPts = GetAppropriateNumPoints();
			IDictionary<MTEnum.CalMeasurementType, IDictionary<MTEnum.CalPort, IDictionary<MTEnum.CalPort, List<IRatioData>>>> mData;
			MTEnum.CalPort drivingPort = MixerHelperFunctions.GetMixerSrcPort(CalType, PortSelection); ;

			List<double> IFRefList = ChannelComponents.MixerIFFreqList;
			List<double> RFRefList = ChannelComponents.MixerRFFreqList;

			// With the up-converter on, the RF and IF reference lists trade places, so the list
			// used for the port-1 terms is the mixer IF list.
			if (ChannelComponents.ApplyMixerSetup.EnableUpConverter) {
				IFRefList = ChannelComponents.MixerRFFreqList;
				RFRefList = ChannelComponents.MixerIFFreqList;
			}

			// Each pass resets the base cal and sets the active type before it selects data, and
			// writes only into its own term dictionary.
			InitializeBaseCal(MTEnum.CalMethod.SSST_BroadbandSolution);
			ActiveBroadbandCalType = MTEnum.BroadbandCalType.SSST;
			mData = GetAppropriateMeasuredItemForSSSTMixerCal();
			IDictionary<string, IRFCalCoefficient> ssstMixerErrorTerms = CreateMixerTermsOut(numPts);
			PerformCalMixer(mData, RFRefList, IFRefList, drivingPort, ssstMixerErrorTerms);

			// Second, SOLT
			InitializeBaseCal(MTEnum.CalMethod.SOLT_BroadbandSolution);
			ActiveBroadbandCalType = MTEnum.BroadbandCalType.SOLT;
			mData = GetAppropriateMeasuredItemForSOLTMixerCal();
			IDictionary<string, IRFCalCoefficient> soltMixerErrorTerms = CreateMixerTermsOut(numPts);
			PerformCalMixer(mData, RFRefList, IFRefList, drivingPort, soltMixerErrorTerms);

			// Third, Lets merge them
			IDictionary<string, IRFCalCoefficient> outMixerError = CreateMixerTermsOut(numPts);
			// The break frequency for the mixer merge is the first subset's, the one
			// GetBroadbandCalTypeUsed reads for a mixer cal. GetNeededBroadbandCal adds no
			// needed-list entry for the mixer cal types, so that list is empty here.
			double breakPointFreq = calSubSets[MTEnum.CalNum.First].BreakPointFreq;
			// The keys of outMixerError decide which terms are merged. Both pass dictionaries come
			// from CreateMixerTermsOut with the same cal type, so every key lookup finds its term.
			foreach (KeyValuePair<string, IRFCalCoefficient> item in outMixerError) {
				List<double> arrFreqList = GetFreqListForErrorTermsForMixerMatch(item.Key, RFRefList, IFRefList);
				// This is the exclusive stop for the SSST part, so the SSST part runs through the
				// last point of that list.
				int numPoints = arrFreqList.Count;
				// Example: a list of 1, 2, 3 and 4 GHz with a 2.5 GHz break. If the lookup returns
				// index 2 (3 GHz), it steps back to 1, so SOLT supplies points 0 and 1 and SSST
				// supplies points 2 and 3.
				int breakPoint = AC_MiddleTier.Impl.ActionClass.ActionHelper.FindClosestPositionalValue(breakPointFreq, arrFreqList, arrFreqList.Count);
				if (arrFreqList[breakPoint] > breakPointFreq) {
					breakPoint--;
				}
				for (int i = 0; i < item.Value.NumPoints; i++) {
					copyErrorTerm(0, breakPoint + 1, soltMixerErrorTerms[item.Key], item.Value);
					copyErrorTerm(breakPoint + 1, numPoints, ssstMixerErrorTerms[item.Key], item.Value);
				}
			}
			BaseCal.PerformBroadbandMixerCalPart2(outMixerError, numPts);

			RFCalCoefficientCollection mixerErrorCollection = new RFCalCoefficientCollection(ChannelComponents.ChanNum);
			RFCalCoefficientCollection.CopyRFCalCollection(mixerErrorCollection, ChannelComponents.RFCalNonInterpolativeCoefficientsTable);

			return mixerErrorCollection;
		}

		/// <summary>
		/// Creates zero-filled terms of numPts points each. ED1, EP1S and ET11 are of the ED, EPS
		/// and ET kinds; ED2, EP2S and ET22 are of the ELD, ELP and ELT kinds. The x set takes the
		/// first kinds for TwoPort_Mixer_MatchCal and the second kinds otherwise. The y set, added
		/// only with true source match, takes the opposite kinds, giving 9 or 12 terms.
		/// </summary>
		private IDictionary<string, IRFCalCoefficient> CreateMixerTermsOut(int numPts) {
			Dictionary<string, IRFCalCoefficient> termsOut = new Dictionary<string, IRFCalCoefficient>();
			termsOut.Add("ED1", new RFCalCoefficient(numPts, new FloatComplex(0, 0), MTEnum.ErrorTerms.ED));
			termsOut.Add("EP1S", new RFCalCoefficient(numPts, new FloatComplex(0, 0), MTEnum.ErrorTerms.EPS));
			termsOut.Add("ET11", new RFCalCoefficient(numPts, new FloatComplex(0, 0), MTEnum.ErrorTerms.ET));
			termsOut.Add("ED2", new RFCalCoefficient(numPts, new FloatComplex(0, 0), MTEnum.ErrorTerms.ELD));
			termsOut.Add("EP2S", new RFCalCoefficient(numPts, new FloatComplex(0, 0), MTEnum.ErrorTerms.ELP));
			termsOut.Add("ET22", new RFCalCoefficient(numPts, new FloatComplex(0, 0), MTEnum.ErrorTerms.ELT));
			if (CalType == MTEnum.CalType.TwoPort_Mixer_MatchCal) {
				termsOut.Add("EDx", new RFCalCoefficient(numPts, new FloatComplex(0, 0), MTEnum.ErrorTerms.ED));
				termsOut.Add("EPxS", new RFCalCoefficient(numPts, new FloatComplex(0, 0), MTEnum.ErrorTerms.EPS));
				termsOut.Add("ETxx", new RFCalCoefficient(numPts, new FloatComplex(0, 0), MTEnum.ErrorTerms.ET));
				if (ChannelComponents.TrCalibrator.MixerMatchCalSubSet.UseTrueSourceMatch) {
					termsOut.Add("EDy", new RFCalCoefficient(numPts, new FloatComplex(0, 0), MTEnum.ErrorTerms.ELD));
					termsOut.Add("EPyS", new RFCalCoefficient(numPts, new FloatComplex(0, 0), MTEnum.ErrorTerms.ELP));
					termsOut.Add("ETyy", new RFCalCoefficient(numPts, new FloatComplex(0, 0), MTEnum.ErrorTerms.ELT));
				}
			} else {
				termsOut.Add("EDx", new RFCalCoefficient(numPts, new FloatComplex(0, 0), MTEnum.ErrorTerms.ELD));
				termsOut.Add("EPxS", new RFCalCoefficient(numPts, new FloatComplex(0, 0), MTEnum.ErrorTerms.ELP));
				termsOut.Add("ETxx", new RFCalCoefficient(numPts, new FloatComplex(0, 0), MTEnum.ErrorTerms.ELT));
				if (ChannelComponents.TrCalibrator.MixerMatchCalSubSet.UseTrueSourceMatch) {
					termsOut.Add("EDy", new RFCalCoefficient(numPts, new FloatComplex(0, 0), MTEnum.ErrorTerms.ED));
					termsOut.Add("EPyS", new RFCalCoefficient(numPts, new FloatComplex(0, 0), MTEnum.ErrorTerms.EPS));
					termsOut.Add("ETyy", new RFCalCoefficient(numPts, new FloatComplex(0, 0), MTEnum.ErrorTerms.ET));
				}
			}
			return termsOut;
		}

		/// <summary>
		/// Works like PerformSSSTCal but for the SOLT method. ProcessCalComplete calls it first
		/// when both methods are needed.
		/// </summary>
		private RFCalCoefficientCollection PerformSOLTCal() {
			InitializeBaseCal(MTEnum.CalMethod.SOLT_BroadbandSolution);
			ActiveBroadbandCalType = MTEnum.BroadbandCalType.SOLT;
			if (!IsInMixerCalType()) {
				GetDataAndPerformCal(ActiveBroadbandCalType);
			} else {
				GetDatAndPerformMixerCal(ActiveBroadbandCalType);
			}

			RFCalCoefficientCollection soltCoeff = new RFCalCoefficientCollection(ChannelComponents.ChanNum);
			RFCalCoefficientCollection.CopyRFCalCollection(soltCoeff, ChannelComponents.RFCalNonInterpolativeCoefficientsTable);

			return soltCoeff;
		}

		/// <summary>
		/// Picks the SOLT or SSST selection of measuredData and solves on it. Any value other than
		/// SOLT, including Both, takes the SSST selection.
		/// </summary>
		private void GetDataAndPerformCal(MTEnum.BroadbandCalType type) {
			IDictionary<MTEnum.CalMeasurementType, IDictionary<MTEnum.CalPort, List<IRatioData>>> mData;
			if (type == MTEnum.BroadbandCalType.SOLT) {
				mData = GetAppropriateMeasuredItemForSOLTCal();
			} else {
				mData = GetAppropriateMeasuredItemForSSSTCal();
			}
			PerformCal(mData);
		}

		/// <summary>
		/// Does the same as GetDataAndPerformCal on the enhanced table, for mixer cal types; any
		/// value other than SOLT takes the SSST selection.
		/// </summary>
		private void GetDatAndPerformMixerCal(MTEnum.BroadbandCalType type) {
			IDictionary<MTEnum.CalMeasurementType, IDictionary<MTEnum.CalPort, IDictionary<MTEnum.CalPort, List<IRatioData>>>> mData;
			if (type == MTEnum.BroadbandCalType.SOLT) {
				mData = GetAppropriateMeasuredItemForSOLTMixerCal();
			} else {
				mData = GetAppropriateMeasuredItemForSSSTMixerCal();
			}
			PerformCal(mData);
		}

		/// <summary>
		/// Feeds each stored list to BaseCal with its measurement type, cal port and active port,
		/// then sets up the kit and solves into termsOut. A null selection skips both feeding and
		/// solving, leaving termsOut at zero.
		/// </summary>
		private void PerformCalMixer(IDictionary<MTEnum.CalMeasurementType, IDictionary<MTEnum.CalPort, IDictionary<MTEnum.CalPort, List<IRatioData>>>> mData,
			List<double> port1FreqList, List<double> port2FreqList,
			MTEnum.CalPort drivingPort, IDictionary<string, IRFCalCoefficient> termsOut) {
			if (mData != null) {
				foreach (KeyValuePair<MTEnum.CalMeasurementType, IDictionary<MTEnum.CalPort, IDictionary<MTEnum.CalPort, List<IRatioData>>>> item in mData) {
					foreach (KeyValuePair<MTEnum.CalPort, IDictionary<MTEnum.CalPort, List<IRatioData>>> calPortItem in item.Value) {
						foreach (KeyValuePair<MTEnum.CalPort, List<IRatioData>> activePortItem in calPortItem.Value) {
							BaseCal.CalDataIn_MixerMatch(item.Key,
								calPortItem.Key,
								activePortItem.Key,
								activePortItem.Value,
								port1FreqList, port2FreqList, drivingPort);
						}
					}
				}

				SetupCalKit(BaseCal);

				BaseCal.PerformBroadbandMixerCal(termsOut);
			}
		}

		/// <summary>
		/// Used by the non-combined mixer path. The RF and IF lists, swapped for an up-converter,
		/// go into BaseCal with every stored list; then the kit is set up and BaseCal.PerformCal
		/// runs.
		/// </summary>
		private void PerformCal(IDictionary<MTEnum.CalMeasurementType, IDictionary<MTEnum.CalPort, IDictionary<MTEnum.CalPort, List<IRatioData>>>> mData) {
			if (mData != null) {
				MTEnum.CalPort drivingPort = MixerHelperFunctions.GetMixerSrcPort(CalType, PortSelection); ;

				List<double> IFRefList = ChannelComponents.MixerIFFreqList;
				List<double> RFRefList = ChannelComponents.MixerRFFreqList;

				if (ChannelComponents.ApplyMixerSetup.EnableUpConverter) {
					IFRefList = ChannelComponents.MixerRFFreqList;
					RFRefList = ChannelComponents.MixerIFFreqList;
				}

				foreach (KeyValuePair<MTEnum.CalMeasurementType, IDictionary<MTEnum.CalPort, IDictionary<MTEnum.CalPort, List<IRatioData>>>> item in mData) {
					foreach (KeyValuePair<MTEnum.CalPort, IDictionary<MTEnum.CalPort, List<IRatioData>>> calPortItem in item.Value) {
						foreach (KeyValuePair<MTEnum.CalPort, List<IRatioData>> activePortItem in calPortItem.Value) {
							BaseCal.CalDataIn_MixerMatch(item.Key,
								calPortItem.Key,
								activePortItem.Key,
								activePortItem.Value, RFRefList, IFRefList, drivingPort);
						}
					}
				}

				SetupCalKit(BaseCal);

				BaseCal.PerformCal();
			}
		}

		/// <summary>
		/// Passes each type and port list from measuredData to BaseCal.CalDataIn, then sets up the
		/// kit and runs the solve. An empty selection still runs both steps, with no data fed.
		/// </summary>
		private void PerformCal(IDictionary<MTEnum.CalMeasurementType, IDictionary<MTEnum.CalPort, List<IRatioData>>> mData) {
			if (mData != null) {
				foreach (KeyValuePair<MTEnum.CalMeasurementType, IDictionary<MTEnum.CalPort, List<IRatioData>>> item in mData) {
					foreach (KeyValuePair<MTEnum.CalPort, List<IRatioData>> dataItem in item.Value) {
						BaseCal.CalDataIn(item.Key,
							dataItem.Key,
							dataItem.Value);
					}
				}

				SetupCalKit(BaseCal);
				BaseCal.PerformCal();
			}
		}

		/// <summary>
		/// Copy the coefficients of error terms from fromCol to toCol.
		/// NOTE : You have to make sure that their lengths more or less the same.
		/// </summary>
		/// <param name="startIndex"></param>
		/// <param name="stopIndex"></param>
		/// <param name="errorTerm"></param>
		/// <param name="fromCol"></param>
		/// <param name="toCol"></param>
		private void copyErrorTerm(int startIndex, int stopIndex, MTEnum.ErrorTerms errorTerm, IRFCalCoefficientCollection fromCol, IRFCalCoefficientCollection toCol) {
			// stopIndex is exclusive. Both collections must hold the term and have at least
			// stopIndex points, and a start at or past the stop copies nothing.
			for (int i = startIndex; i < stopIndex; i++) {
				toCol[errorTerm].DataValue[i] = fromCol[errorTerm].DataValue[i];
			}
		}

		/// <summary>
		/// Performs the same exclusive-stop copy for a single coefficient. When the break index is
		/// the last point, the SSST range starts at the list length and copies nothing.
		/// </summary>
		private void copyErrorTerm(int startIndex, int stopIndex, IRFCalCoefficient fromCol, IRFCalCoefficient toCol) {
			for (int i = startIndex; i < stopIndex; i++) {
				toCol.DataValue[i] = fromCol.DataValue[i];
			}
		}

		/// <summary>
		/// Appends the four transmission terms for a pair to the caller's list. Ports 1 and 2 use
		/// EXX, TF12, EYY and TF21; every other pair uses its own _MIXER terms. A value not listed
		/// adds nothing.
		/// </summary>
		internal void GetTransmissiveTermsNeeded(MTEnum.TransmissionPort port, List<MTEnum.ErrorTerms> termsNeeded) {
			switch (port) {
				case MTEnum.TransmissionPort.First_Second:
					termsNeeded.Add(MTEnum.ErrorTerms.EXX);
					termsNeeded.Add(MTEnum.ErrorTerms.TF12);
					termsNeeded.Add(MTEnum.ErrorTerms.EYY);
					termsNeeded.Add(MTEnum.ErrorTerms.TF21);
					break;

				case MTEnum.TransmissionPort.First_Third:
					termsNeeded.Add(MTEnum.ErrorTerms.XF13_MIXER);
					termsNeeded.Add(MTEnum.ErrorTerms.XF31_MIXER);
					termsNeeded.Add(MTEnum.ErrorTerms.YF13_MIXER);
					termsNeeded.Add(MTEnum.ErrorTerms.YF31_MIXER);
					break;

				case MTEnum.TransmissionPort.First_Fourth:
					termsNeeded.Add(MTEnum.ErrorTerms.XF14_MIXER);
					termsNeeded.Add(MTEnum.ErrorTerms.XF41_MIXER);
					termsNeeded.Add(MTEnum.ErrorTerms.YF14_MIXER);
					termsNeeded.Add(MTEnum.ErrorTerms.YF41_MIXER);
					break;


				case MTEnum.TransmissionPort.Second_Third:
					termsNeeded.Add(MTEnum.ErrorTerms.XF23_MIXER);
					termsNeeded.Add(MTEnum.ErrorTerms.XF32_MIXER);
					termsNeeded.Add(MTEnum.ErrorTerms.YF23_MIXER);
					termsNeeded.Add(MTEnum.ErrorTerms.YF32_MIXER);
					break;

				case MTEnum.TransmissionPort.Second_Fourth:
					termsNeeded.Add(MTEnum.ErrorTerms.XF24_MIXER);
					termsNeeded.Add(MTEnum.ErrorTerms.XF42_MIXER);
					termsNeeded.Add(MTEnum.ErrorTerms.YF24_MIXER);
					termsNeeded.Add(MTEnum.ErrorTerms.YF42_MIXER);
					break;


				case MTEnum.TransmissionPort.Third_Fourth:
					termsNeeded.Add(MTEnum.ErrorTerms.XF34_MIXER);
					termsNeeded.Add(MTEnum.ErrorTerms.XF43_MIXER);
					termsNeeded.Add(MTEnum.ErrorTerms.YF34_MIXER);
					termsNeeded.Add(MTEnum.ErrorTerms.YF43_MIXER);
					break;
			}
		}

		/// <summary>
		/// Appends to the caller's list and never clears it, so each caller passes a new list. Each
		/// single port adds four terms, and each pair adds its two ports plus four transmission
		/// terms. First_Second gives 12 terms, a three-port set gives 24 and all four ports give
		/// 40.
		/// </summary>
		internal void GetTermsNeeded(MTEnum.CalPort port, List<MTEnum.ErrorTerms> termsNeeded) {
			switch (port) {
				case MTEnum.CalPort.One:
					termsNeeded.Add(MTEnum.ErrorTerms.ED);
					termsNeeded.Add(MTEnum.ErrorTerms.ET);
					termsNeeded.Add(MTEnum.ErrorTerms.EPS);
					termsNeeded.Add(MTEnum.ErrorTerms.EPS_V_ECHO);
					break;

				case MTEnum.CalPort.Two:
					termsNeeded.Add(MTEnum.ErrorTerms.ELD);
					termsNeeded.Add(MTEnum.ErrorTerms.ELT);
					termsNeeded.Add(MTEnum.ErrorTerms.ELP);
					termsNeeded.Add(MTEnum.ErrorTerms.ELP_V_ECHO);
					break;

				case MTEnum.CalPort.Three:
					termsNeeded.Add(MTEnum.ErrorTerms.EDD);
					termsNeeded.Add(MTEnum.ErrorTerms.ETT);
					termsNeeded.Add(MTEnum.ErrorTerms.EPP);
					termsNeeded.Add(MTEnum.ErrorTerms.EPP_V_ECHO);
					break;

				case MTEnum.CalPort.Four:
					termsNeeded.Add(MTEnum.ErrorTerms.EDDD);
					termsNeeded.Add(MTEnum.ErrorTerms.ETTT);
					termsNeeded.Add(MTEnum.ErrorTerms.EPPP);
					termsNeeded.Add(MTEnum.ErrorTerms.EPPP_V_ECHO);
					break;

				case MTEnum.CalPort.First_Second:
					GetTermsNeeded(MTEnum.CalPort.One, termsNeeded);
					GetTermsNeeded(MTEnum.CalPort.Two, termsNeeded);
					GetTransmissiveTermsNeeded(MTEnum.TransmissionPort.First_Second, termsNeeded);
					break;

				case MTEnum.CalPort.First_Third:
					GetTermsNeeded(MTEnum.CalPort.One, termsNeeded);
					GetTermsNeeded(MTEnum.CalPort.Three, termsNeeded);
					GetTransmissiveTermsNeeded(MTEnum.TransmissionPort.First_Third, termsNeeded);
					break;

				case MTEnum.CalPort.First_Second_Third:
					GetTermsNeeded(MTEnum.CalPort.One, termsNeeded);
					GetTermsNeeded(MTEnum.CalPort.Two, termsNeeded);
					GetTermsNeeded(MTEnum.CalPort.Three, termsNeeded);
					GetTransmissiveTermsNeeded(MTEnum.TransmissionPort.First_Second, termsNeeded);
					GetTransmissiveTermsNeeded(MTEnum.TransmissionPort.First_Third, termsNeeded);
					GetTransmissiveTermsNeeded(MTEnum.TransmissionPort.Second_Third, termsNeeded);
					break;

				case MTEnum.CalPort.First_Second_Fourth:
					GetTermsNeeded(MTEnum.CalPort.One, termsNeeded);
					GetTermsNeeded(MTEnum.CalPort.Two, termsNeeded);
					GetTermsNeeded(MTEnum.CalPort.Four, termsNeeded);
					GetTransmissiveTermsNeeded(MTEnum.TransmissionPort.First_Second, termsNeeded);
					GetTransmissiveTermsNeeded(MTEnum.TransmissionPort.First_Fourth, termsNeeded);
					GetTransmissiveTermsNeeded(MTEnum.TransmissionPort.Second_Fourth, termsNeeded);
					break;

				case MTEnum.CalPort.First_Third_Fourth:
					GetTermsNeeded(MTEnum.CalPort.One, termsNeeded);
					GetTermsNeeded(MTEnum.CalPort.Three, termsNeeded);
					GetTermsNeeded(MTEnum.CalPort.Four, termsNeeded);
					GetTransmissiveTermsNeeded(MTEnum.TransmissionPort.First_Third, termsNeeded);
					GetTransmissiveTermsNeeded(MTEnum.TransmissionPort.First_Fourth, termsNeeded);
					GetTransmissiveTermsNeeded(MTEnum.TransmissionPort.Third_Fourth, termsNeeded);
					break;

				case MTEnum.CalPort.Second_Third_Fourth:
					GetTermsNeeded(MTEnum.CalPort.Two, termsNeeded);
					GetTermsNeeded(MTEnum.CalPort.Three, termsNeeded);
					GetTermsNeeded(MTEnum.CalPort.Four, termsNeeded);
					GetTransmissiveTermsNeeded(MTEnum.TransmissionPort.Second_Third, termsNeeded);
					GetTransmissiveTermsNeeded(MTEnum.TransmissionPort.Second_Fourth, termsNeeded);
					GetTransmissiveTermsNeeded(MTEnum.TransmissionPort.Third_Fourth, termsNeeded);
					break;

				case MTEnum.CalPort.Second_Third:
					GetTermsNeeded(MTEnum.CalPort.Two, termsNeeded);
					GetTermsNeeded(MTEnum.CalPort.Three, termsNeeded);
					GetTransmissiveTermsNeeded(MTEnum.TransmissionPort.Second_Third, termsNeeded);
					break;

				case MTEnum.CalPort.First_Fourth:
					GetTermsNeeded(MTEnum.CalPort.One, termsNeeded);
					GetTermsNeeded(MTEnum.CalPort.Four, termsNeeded);
					GetTransmissiveTermsNeeded(MTEnum.TransmissionPort.First_Fourth, termsNeeded);
					break;

				case MTEnum.CalPort.Second_Fourth:
					GetTermsNeeded(MTEnum.CalPort.Two, termsNeeded);
					GetTermsNeeded(MTEnum.CalPort.Four, termsNeeded);
					GetTransmissiveTermsNeeded(MTEnum.TransmissionPort.Second_Fourth, termsNeeded);
					break;

				case MTEnum.CalPort.Third_Fourth:
					GetTermsNeeded(MTEnum.CalPort.Three, termsNeeded);
					GetTermsNeeded(MTEnum.CalPort.Four, termsNeeded);
					GetTransmissiveTermsNeeded(MTEnum.TransmissionPort.Third_Fourth, termsNeeded);
					break;

				case MTEnum.CalPort.First_Second_Third_Fourth:
					GetTermsNeeded(MTEnum.CalPort.One, termsNeeded);
					GetTermsNeeded(MTEnum.CalPort.Two, termsNeeded);
					GetTermsNeeded(MTEnum.CalPort.Three, termsNeeded);
					GetTermsNeeded(MTEnum.CalPort.Four, termsNeeded);
					GetTransmissiveTermsNeeded(MTEnum.TransmissionPort.First_Second, termsNeeded);
					GetTransmissiveTermsNeeded(MTEnum.TransmissionPort.First_Third, termsNeeded);
					GetTransmissiveTermsNeeded(MTEnum.TransmissionPort.First_Fourth, termsNeeded);
					GetTransmissiveTermsNeeded(MTEnum.TransmissionPort.Second_Third, termsNeeded);
					GetTransmissiveTermsNeeded(MTEnum.TransmissionPort.Second_Fourth, termsNeeded);
					GetTransmissiveTermsNeeded(MTEnum.TransmissionPort.Third_Fourth, termsNeeded);
					break;

				default:
					break;
			}
		}

		/// <summary>
		/// Builds a new table sized for the maximum error-term count, fills it from the needed list
		/// and then copies it into the channel's non-interpolative table. For a Both entry, each of
		/// its terms is split at the break index; for a SOLT or SSST entry, all numPts points come
		/// from that one solve. Terms for ports missing from the list are copied from neither
		/// solve.
		/// </summary>
		internal void HandleMerge(IRFCalCoefficientCollection soltCoeff, IRFCalCoefficientCollection ssstCoeff) {

			// create the coefficient table from the given list (soltCoeff)
			int numPts = GetAppropriateNumPoints();
			RFCalCoefficientCollection finalCalCoeff = new RFCalCoefficientCollection(ChannelComponents.ChanNum);
			finalCalCoeff.CreateCoefficientTable(CommonRFStructures.GetMaxErrorTermsNeeded(), numPts);

			// Assign those frequency list to the final Cal coefficient.
			List<double> freqList = ((ChannelAccessPoint)ChannelComponents).ActualFreqListDisplay;
			finalCalCoeff.CreateFreqList(numPts, freqList);

			// Both solve collections must be non-null here; ProcessCalComplete calls this only
			// after both solves have run.
			for (int j = 0; j < CalNeededLists.Count; j++) {
				List<MTEnum.ErrorTerms> termsNeeded = new List<MTEnum.ErrorTerms>();
				IIBroadbandCalLists calData = calNeededLists[j];
				GetTermsNeeded(calData.CalPort, termsNeeded);

				if (calData.BroadbandCalType == MTEnum.BroadbandCalType.Both) {
					// Uses the same break-index rule as the mixer merge, on the display frequency
					// list. With 1, 2, 3, 4 and 5 GHz and a 2.6 GHz break, a returned index 2
					// steps back to 1, so SOLT fills points 0 and 1 and SSST fills points 2 to 4.
					int breakPoint = AC_MiddleTier.Impl.ActionClass.ActionHelper.FindClosestPositionalValue(calData.BreakPointFreq, freqList, freqList.Count);
					if (freqList[breakPoint] > calData.BreakPointFreq) {
						breakPoint--;
					}
					for (int i = 0; i < termsNeeded.Count; i++) {
						copyErrorTerm(0, breakPoint + 1, termsNeeded[i], soltCoeff, finalCalCoeff);
						// The upper bound is exclusive and equals freqList.Count, so SSST fills
						// through the last point.
						copyErrorTerm(breakPoint + 1, freqList.Count, termsNeeded[i], ssstCoeff, finalCalCoeff);
					}
				} else if (calData.BroadbandCalType == MTEnum.BroadbandCalType.SOLT) {
					for (int i = 0; i < termsNeeded.Count; i++)
						copyErrorTerm(0, numPts, termsNeeded[i], soltCoeff, finalCalCoeff);
				} else if (calData.BroadbandCalType == MTEnum.BroadbandCalType.SSST) {
					for (int i = 0; i < termsNeeded.Count; i++)
						copyErrorTerm(0, numPts, termsNeeded[i], ssstCoeff, finalCalCoeff);
				}
			}

			// Copy the finalcoeff to final RFCalNonInterpolative Coefficients.
			RFCalCoefficientCollection.CopyRFCalCollection(ChannelComponents.RFCalNonInterpolativeCoefficientsTable, finalCalCoeff, true);
		}
		#endregion
		/// <summary>
		/// Dumps a coefficient table under a name prefix only when DJ_DEBUG is set. Failures are
		/// logged, so they do not stop the cal.
		/// </summary>
		protected void writeCoefficient(string param, RFCalCoefficientCollection coll) {
			try {
				if (DJ_DEBUG) {
					coll.WriteCoefficientTable(param);
				}
			} catch (Exception ex) {
				MtELWrapper.WriteErrorToEventLog("Excepton caught in writeCoefficient of RFCalBroadbandCal.", ex);
			}
		}

		/// <summary>
		/// The channel's TrCalibrator must be an RFCalibrator; otherwise the cast throws.
		/// </summary>
		private RFCalibrator Calibrator {
			get {
				return (RFCalibrator)this.ChannelComponents.TrCalibrator;
			}
		}

		/// <summary>
		/// Get or Set the calNeeded 
		/// </summary>
		private MTEnum.BroadbandCalType CalNeeded {
			get { return calNeeded; }
			set { calNeeded = value; }
		}

		/// <summary>
		/// Process the measured items in order to obtain the the Cal Coefficients.
		/// The cal coefficient will be stored in RFCalNonInterpolativeCoefficientsTable.
		/// </summary>
		internal void ProcessCalComplete() {
			// The steps run in order: rebuild the needed list and overall method, size the channel
			// table and assign its frequency list, solve, merge when both methods ran, then
			// release the measured data. For a mixer cal needing both methods, one combined run
			// replaces the separate solves and the merge. Any exception is logged rather than
			// thrown and skips releasing the measured data.
			try {
				// get measurement items needed to get the coeff table
				if (CalNeededLists == null) {
					calNeededLists = new List<IIBroadbandCalLists>();
				}
				CalNeededLists.Clear();
				// GetNeededBroadbandCal appends to CalNeededLists, which is why the list is
				// cleared just before this call.
				CalNeeded = GetNeededBroadbandCal(CalType);

				int numPts = GetAppropriateNumPoints();

				//pass the error terms to Cal Coefficients
				((RFCalCoefficientCollection)ChannelComponents.RFCalNonInterpolativeCoefficientsTable).CreateCoefficientTable(CommonRFStructures.GetMaxErrorTermsNeeded(), numPts);

				//Assign the marker freq list to final coefficient collection
				Calibrator.AssignFreqListToCoeff(ChannelComponents.RFCalNonInterpolativeCoefficientsTable);

				RFCalCoefficientCollection soltColl = null;
				RFCalCoefficientCollection ssstColl = null;

				// Mixer types for which GetNeededBroadbandCal adds no entry also reach this branch
				// when IsInMixerCalType holds, because their result defaults to Both.
				if (calNeeded == MTEnum.BroadbandCalType.Both && IsInMixerCalType()) {
					soltColl = PerformCombinationMixerCals();
				} else {
					// For Both, SOLT runs first and SSST second. Each solve sets
					// ActiveBroadbandCalType, so it is SSST after this block.
					switch (calNeeded) {
						case MTEnum.BroadbandCalType.Both:
							soltColl = PerformSOLTCal();
							ssstColl = PerformSSSTCal();
							break;

						case MTEnum.BroadbandCalType.SSST:
							ssstColl = PerformSSSTCal();
							break;

						case MTEnum.BroadbandCalType.SOLT:
							soltColl = PerformSOLTCal();
							break;

						// Any other value runs SSST alone.
						default:
							ssstColl = PerformSSSTCal();
							break;
					}

					// Only the Both case merges; for a single method, nothing here writes the
					// channel table after the solve.
					if (calNeeded == MTEnum.BroadbandCalType.Both)
						HandleMerge(soltColl, ssstColl);
					if (soltColl != null)
						writeCoefficient("SOLT_", soltColl);
					if (ssstColl != null)
						writeCoefficient("SSST_", ssstColl);
				}
				writeCoefficient("FinalCoeff_", (RFCalCoefficientCollection)ChannelComponents.RFCalNonInterpolativeCoefficientsTable);

				// Reached only after a pass without exceptions, so a failed run keeps its
				// measurements.
				ClearedMeasuredData();
			} catch (Exception ex) {
				MtELWrapper.WriteErrorToEventLog("Exception occurred in ProcessCalComplete of BroadbandCal.", ex);
			}
		}
		/// <summary>
		/// Gives the trace roles for a port pair, as the ports 1 and 2 mapping shows. Sxx and Syy
		/// are the reflections at the first and second port, Sxy and Syx are the cross traces, and
		/// BXOver1 is a separate table entry read regardless of the pair.
		/// </summary>
		internal enum TransmissionMeasurement {
			Sxx = 0,
			Sxy = 1,
			Syx = 2,
			Syy = 3,
			BXOver1 = 4,
		}

		/// <summary>
		/// The table is sized by this cal itself, whatever port count is passed.
		/// </summary>
		public override void CreateMeasurementCompletedTable(int numPorts)
		{
			CreateMeasurementCompletedTable();
		}
	}
}
