/*
 * Holds the settings for a sequential network extraction and, once a measurement completes, turns
 * raw reflection data into a gated defect trace. SetMeasurementComplete copies one reflection
 * term, or a mixed-mode combination of a port pair, into ReflectMeasuredData. It then builds a
 * secondary match correction object with its own gate and range and time-gates that buffer. The
 * buffer is either gated for the defect alone, or a reflect standard is gated first to derive a Q
 * factor that is divided out. CreateMeasureData must run before InitializeBuffer or any
 * measurement, because both working buffers start out null. The shared common RF parameter access
 * supplies the S-parameter collection, calibrator and base calibration routines; it is not
 * serialized and is restored through AssignInitializationObjects. The reflect selections a user
 * may pick are derived from the active calibration's type and port selection.
 */
namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using CenterSpace.NMath.Core;
    using AC_MiddleTier.Impl.Utilities;
    using AC_MiddleTierPublic;
    using static AC_MiddleTierPublic.MTEnum;
    using AC_MiddleTierPublic.PostProcessing;
    using AC_MiddleTierPublic.PostProcessing.Calibration;
    using CenterSpace.NMath.Analysis;
    using MTEnum = AC_MiddleTierPublic.MTEnum;

    /// <summary>
    /// Serialization goes through ISerializable, so only the seven values written in GetObjectData
    /// survive a round trip. The common parameter access, the two working buffers, the gate center
    /// and the debug flag are not persisted.
    /// </summary>
    [Serializable]
    internal class SequentialNetworks : ISequentialExtractionSetup, IINetworkExtractionTypeWithMeasurement, System.Runtime.Serialization.ISerializable
    {
        #region Private data members

        /// <summary>
        /// Estimated defect delay in seconds, exposed as EstimatedDefectDelayInSec. Exactly 0.0
        /// means no estimate, which makes the defect gate be searched for. Any other value is
        /// doubled to give the defect gate center, so 0.75e-9 becomes 1.5e-9.
        /// </summary>
        private Double estimatedFixtureDelay;

        /// <summary>
        /// Reflect standard setup, created in the constructor with this object as its parent.
        /// SetToDefault and InitializeFromClone cast it to SequentialNetworkReflectStandard, so if
        /// it holds another type those calls throw, and the exception is only logged.
        /// </summary>
        private ISequentialNetworkReflectStandard reflectInfo;

        /// <summary>
        /// Common RF parameters are kept in CommonRFCalParamAccess.
        /// </summary>
        protected IICommonRFCalParamAccess commRFCalParamAccess;

        /// <summary>
        /// When false, SetMeasurementComplete only gates the defect; when true, the reflect
        /// standard is gated first and a power of its Q is divided out of the defect data.
        /// </summary>
        private Boolean includeReflectStandard;
        private String s2pFilePath;
        private String s4pFilePath;
        /// <summary>
        /// Chooses the reflection term, single-ended or mixed-mode, that feeds ReflectMeasuredData;
        /// IsMixerModeReflectParam decides which fill routine reads it.
        /// </summary>
        private MTEnum.SequentialExtractionReflectParameters reflectSelection;
        private MTEnum.SequentialExtractionDefectStructure defectStructure;

        /// <summary>
        /// Working buffers that are not serialized: reflectMeasuredData holds the raw reflection
        /// and is corrected in place, while smcData receives the gated reflect standard. Both stay
        /// null until CreateMeasureData runs.
        /// </summary>
        private IRatioData reflectMeasuredData;
        private IRatioData smcData;

        #endregion

        /// <summary>
        /// Center of the last defect gate, set by IsolateDefectOnly or SolveForDefectWithReflect
        /// and exposed as GateCenter. It is not serialized and keeps its previous value until a
        /// measurement stores a new one.
        /// </summary>
        private double gateCenter;

        // Set this flag to true for debugging test cases.
        protected bool Write_DEBUG;

        #region Public interface implementation

        /// <summary>
        /// Occurs when [change param status event].
        /// </summary>
        public event EventHandler ChangeParamStatusEvent;

        #region Constructor

        /// <summary>
        /// Binds the shared parameter access, creates a fresh reflect standard parented to this
        /// object, and sets both file paths to the single-space placeholder. Any exception is only
        /// logged, so construction still returns, possibly without a reflect standard.
        /// </summary>
        public SequentialNetworks(IICommonRFCalParamAccess commonParam)
        {
            try
            {
                this.commRFCalParamAccess = commonParam;
                reflectInfo = new SequentialNetworkReflectStandard(this);
                CreateAndInitializeSnPFilePaths();
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception occurred in Constructor of SequentialNetworks.", ex);
            }
        }

        /// <summary>
        /// Assigns the initialization objects.
        /// </summary>
        /// <param name="commonParam">The common param.</param>
        internal void AssignInitializationObjects(IICommonRFCalParamAccess commonParam)
        {
            // Needed after deserialization, where the normal constructor never runs. It restores
            // the shared parameter access and re-parents the deserialized reflect standard to this
            // instance. It throws if ReflectSetup is null or is not a
            // SequentialNetworkReflectStandard.
            this.commRFCalParamAccess = commonParam;
            ((SequentialNetworkReflectStandard)ReflectSetup).AssignTypeAndParent(this);
        }

        /// <summary>
        /// The common RF structures.
        /// </summary>
        internal IICommonRFCalParamAccess CommonRFStructures
        {
            get{
                return commRFCalParamAccess;
            }
            set{
                commRFCalParamAccess = value;
            }
        }

        #endregion

        /// <summary>
        /// Conversion for the distance to the corrresponding time.
        ///  
        /// </summary>
        /// <param name="distance"></param>
        /// <returns>time</returns>
        public double ConvertDistanceToTime(double distance)
        {
            double time;
            // Uses the reference plane's dielectric value when a parent network extraction exists;
            // otherwise the one-argument MKS conversion is used. Parent is reached through
            // commRFCalParamAccess, so that field must be set before this is called.
            if(Parent != null)
            {
                double dielectric = Parent.CommonRFStructures.ChannelComponents.ReferencePlane.DielectricVal;
                time = AC_MiddleTierPublic.Utilities.UnitConversion.ConvertDistanceToTimeMKS(distance, dielectric);
            }
            else
            {
                time = AC_MiddleTierPublic.Utilities.UnitConversion.ConvertDistanceToTimeMKS(distance);
            }
            return time;
        }

        #region Xml Serialization

        /// <summary>
        /// Reads entries by name: entries with unknown names are skipped, and missing ones leave
        /// their field at its default. A failed cast is logged and stops the loop, so any later
        /// entries stay unread. AssignInitializationObjects and CreateMeasureData must follow
        /// before the object is used.
        /// </summary>
        protected SequentialNetworks(System.Runtime.Serialization.SerializationInfo info,
                                     System.Runtime.Serialization.StreamingContext context)
        {
            try
            {
                foreach (System.Runtime.Serialization.SerializationEntry entry in info)
                {
                    switch (entry.Name)
                    {
                        case "IncludeReflectStandard":
                            includeReflectStandard = (bool)entry.Value;
                            break;
                        case "EstimatedFixtureDelay":
                            estimatedFixtureDelay = (double)entry.Value;
                            break;
                        case "ReflectSetup":
                            // The reflect standard comes back as its own object; its link back to
                            // this instance is restored only by AssignInitializationObjects.
                            reflectInfo = (ISequentialNetworkReflectStandard)entry.Value;
                            break;
                        case "S2PFilePath":
                            s2pFilePath = (string)entry.Value;
                            break;
                        case "S4PFilePath":
                            s4pFilePath = (string)entry.Value;
                            break;
                        case "ReflectSelection":
                            reflectSelection = (MTEnum.SequentialExtractionReflectParameters)entry.Value;
                            break;
                        case "DefectStructure":
                            defectStructure = (MTEnum.SequentialExtractionDefectStructure)entry.Value;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Deserialization of SequentialNetworks", ex);
            }
        }

        /// <summary>
        /// Writes the seven persisted values under the same names the deserialization constructor
        /// switches on. Renaming a key on only one side silently drops that value on load.
        /// ReflectSetup is added as an object, so it must itself be serializable.
        /// </summary>
        public virtual void GetObjectData(System.Runtime.Serialization.SerializationInfo info,
                                             System.Runtime.Serialization.StreamingContext context)
        {
            try
            {
                info.AddValue("IncludeReflectStandard", includeReflectStandard);
                info.AddValue("EstimatedFixtureDelay", estimatedFixtureDelay);
                info.AddValue("ReflectSetup", reflectInfo);
                info.AddValue("S2PFilePath", s2pFilePath);
                info.AddValue("S4PFilePath", s4pFilePath);
                info.AddValue("ReflectSelection", reflectSelection);
                info.AddValue("DefectStructure", defectStructure);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of SequentialNetworks", ex);
            }
        }

        #endregion

        /// <summary>
        ///<remarks>(Use this when cloning is needed.)</remarks>
        ///</summary>
        internal virtual void InitializeFromClone(ISequentialExtractionSetup clone)
        {
            try
            {
                // Copies straight into the fields rather than through the setters, so
                // ChangeParamStatusEvent does not fire. A null clone resets everything through
                // SetToDefault.
                if (clone != null)
                {
                    includeReflectStandard = clone.IncludeReflect;

                    estimatedFixtureDelay = clone.EstimatedDefectDelayInSec;

                    // The clone's reflect settings are copied into the existing instance, which
                    // keeps its parent link, rather than sharing the clone's object. When the
                    // source is null, the current settings stay unchanged.
                    if (clone.ReflectSetup != null)
                    {
                        ((SequentialNetworkReflectStandard)reflectInfo).InitializeFromClone(clone.ReflectSetup);
                    }

                    // Null paths are stored as the same single-space placeholder that
                    // CreateAndInitializeSnPFilePaths uses, so neither path is null after a clone.
                    if(clone.S2PFilePath != null)
                    {
                        s2pFilePath = clone.S2PFilePath;
                    }
                    else{
                        s2pFilePath = " ";
                    }
                    if(clone.S4PFilePath != null)
                    {
                        s4pFilePath = clone.S4PFilePath;
                    }
                    else{
                        s4pFilePath = " ";
                    }

                    reflectSelection = clone.ReflectSelection;
                    defectStructure = clone.DefectStructureType;
                }
                else
                {
                    //scrub it
                    SetToDefault();
                }
            }
            catch(Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in InitializeFromClone of SequentialNetworks", ex);
            }
        }

        /// <summary>
        ///<remarks>(Use this when default initialization is needed.)</remarks>
        ///</summary>
        internal virtual void SetToDefault()
        {
            try
            {
                // Restores defaults without firing ChangeParamStatusEvent: no reflect standard,
                // zero delay (meaning the gate is searched for), reflect term G11 and the defect
                // structure enum's zero value. The reflect standard is reset in place.
                includeReflectStandard = false;
                estimatedFixtureDelay = 0.0;
                ((SequentialNetworkReflectStandard)reflectInfo).SetToDefault();

                reflectSelection = MTEnum.SequentialExtractionReflectParameters.G11;
                defectStructure = 0;
                CreateAndInitializeSnPFilePaths();
            }
            catch(Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in SetToDefault of SequentialNetworks", ex);
            }
        }

        /// <summary>
        /// Create and Initialize SnP File Paths.
        /// </summary>
        private void CreateAndInitializeSnPFilePaths()
        {
            s2pFilePath = " ";
            s4pFilePath = " ";
        }

        #region Public properties

        /// <summary>
        /// Setting the delay raises ChangeParamStatusEvent, as do the setters of IncludeReflect,
        /// ReflectSelection and DefectStructureType. The file path setters and the ReflectSetup
        /// setter do not.
        /// </summary>
        public double EstimatedDefectDelayInSec
        {
            get{
                return estimatedFixtureDelay;
            }
            set{
                estimatedFixtureDelay = value;

                FireChangeParamStatusEvent();
            }
        }

        public ISequentialNetworkReflectStandard ReflectSetup
        {
            get{
                return reflectInfo;
            }
            internal set{
                reflectInfo = value;
            }
        }

        public bool IncludeReflect
        {
            get{
                return includeReflectStandard;
            }
            set{
                includeReflectStandard = value;

                FireChangeParamStatusEvent();
            }
        }

        #endregion

        /// <summary>
        /// Use FireChangeParamStatusEvent().
        /// </summary>
        public void FireChangeParamStatusEvent()
        {
            // Raises the event only when a handler is attached, with this object as sender and
            // empty EventArgs.
            if(ChangeParamStatusEvent != null)
            {
                ChangeParamStatusEvent(this, new EventArgs());
            }
        }

        /// <summary>
        /// Gets the parent.
        /// </summary>
        /// <value>The parent.</value>
        private NetworkExtraction Parent
        {
            // Walks commRFCalParamAccess to the calibrator's network extraction. The explicit cast
            // throws for any other non-null type, while a null extraction yields null, which
            // ConvertDistanceToTime checks for.
            get{
                return (NetworkExtraction)commRFCalParamAccess.ChannelComponents.TrCalibrator.NtwkExtraction;
            }
        }

        /// <summary>
        /// Gets the appropriate S param enum.
        /// </summary>
        /// <param name="p">The sequential extraction reflect standard.</param>
        /// <returns></returns>
        private MTEnum.SparamTableEnum GetAppropriateSParamEnum(MTEnum.SequentialExtractionReflectParameters p)
        {
            // Maps a single-ended reflect selection to its S-parameter table entry. G11 and any
            // other value, including the mixed-mode selections, fall back to A11.
            MTEnum.SparamTableEnum sparamEnum = MTEnum.SparamTableEnum.A11;
            switch(p)
            {
                case MTEnum.SequentialExtractionReflectParameters.G22:
                    sparamEnum = MTEnum.SparamTableEnum.A22;
                    break;
                case MTEnum.SequentialExtractionReflectParameters.G33:
                    sparamEnum = MTEnum.SparamTableEnum.A33;
                    break;
                case MTEnum.SequentialExtractionReflectParameters.G44:
                    sparamEnum = MTEnum.SparamTableEnum.A44;
                    break;
                case MTEnum.SequentialExtractionReflectParameters.G11:
                default:
                    sparamEnum = MTEnum.SparamTableEnum.A11;
                    break;
            }
            return sparamEnum;
        }

        private static void CreateGateAndRangeSetup(IITimeDomain timeDomain, out TimeDomainGate gate, out TimeDomainRange range)
        {
            // Create Gate and Range Setups
            gate = new TimeDomainGate(timeDomain);
            // Each of the four gate and range validators bounds its value to -999.999 through
            // 999.999. The range validators also carry the UpdateTimeList action flag, which the
            // gate validators do not.
            gate.StartValidator = new AC_MiddleTier.Impl.Validation.RangeValidator<double>(new AC_MiddleTier.Impl.Validation.ValidationSpec<double>(-999.999, 999.999));
            gate.StopValidator = new AC_MiddleTier.Impl.Validation.RangeValidator<double>(new AC_MiddleTier.Impl.Validation.ValidationSpec<double>(-999.999, 999.999));
            gate.CenterValidator = new AC_MiddleTier.Impl.Validation.RangeValidator<double>(new AC_MiddleTier.Impl.Validation.ValidationSpec<double>(-999.999, 999.999));
            gate.SpanValidator = new AC_MiddleTier.Impl.Validation.RangeValidator<double>(new AC_MiddleTier.Impl.Validation.ValidationSpec<double>(-999.999, 999.999));
            // In each InitDefaultVal call, the third value is the midpoint of the first two and
            // the fourth is their difference. For the gate, (1e-9 + 2e-9) / 2 = 1.5e-9 and 2e-9 -
            // 1e-9 = 1e-9. For the range, (-1e-9 + 4e-9) / 2 = 1.5e-9 and 4e-9 - (-1e-9) = 5e-9.
            gate.InitDefaultVal(1E-9, 2E-9, 1.5E-9, 1E-9);

            range = new TimeDomainRange(timeDomain);
            range.StartValidator = new AC_MiddleTier.Impl.Validation.RangeValidator<double>(new AC_MiddleTier.Impl.Validation.ValidationSpec<double>(-999.999, 999.999, AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.UpdateTimeList));
            range.StopValidator = new AC_MiddleTier.Impl.Validation.RangeValidator<double>(new AC_MiddleTier.Impl.Validation.ValidationSpec<double>(-999.999, 999.999, AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.UpdateTimeList));
            range.CenterValidator = new AC_MiddleTier.Impl.Validation.RangeValidator<double>(new AC_MiddleTier.Impl.Validation.ValidationSpec<double>(-999.999, 999.999, AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.UpdateTimeList));
            range.SpanValidator = new AC_MiddleTier.Impl.Validation.RangeValidator<double>(new AC_MiddleTier.Impl.Validation.ValidationSpec<double>(-999.999, 999.999, AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.UpdateTimeList));
            range.InitDefaultVal(-1E-9, 4E-9, 1.5E-9, 5E-9);
        }

        /// <summary>
        /// Creates the secondary match obj.
        /// </summary>
        private static SecondaryMatchCorrection CreateSecondaryMatchObj(IIApplicationAccessPoint appObj, Trace traceItem)
        {
            // The SMC object is bound to the given trace and channel components. It is then passed
            // as the time domain that its own gate and range setups are created against.
            SecondaryMatchCorrection smcObj = new SecondaryMatchCorrection(traceItem);
            smcObj.ChannelComponents = appObj ;

            TimeDomainGate gate;
            TimeDomainRange range;
            CreateGateAndRangeSetup(smcObj, out gate, out range);
            smcObj.GateSetup = gate;
            smcObj.RangeSetup = range;

            return smcObj;
        }

        /// <summary>
        /// Sets the measurement complete.
        /// </summary>
        public void SetMeasurementComplete()
        {
            try
            {
                // Steps run in a fixed order: fill ReflectMeasuredData, build the SMC object,
                // compute its alias-free range once, initialize it through the base calibration,
                // then gate. Any exception is logged and ends processing, which can leave the
                // buffers partly processed.
                ISparamDataCollection sparamDataColl = CommonRFStructures.ChannelComponents.SparamData;

                // First get the Reflect parameter from the data collection.
                if(!IsMixerModeReflectParam(reflectSelection))
                {
                    // A single-ended selection copies one table entry, point by point.
                    FillBufferForNonMixedMode(sparamDataColl);
                }
                else// If it is mixed mode parameter...
                {
                    // A mixed-mode selection combines four entries of its port pair into one
                    // differential reflection.
                    FillBufferForMixedMode(sparamDataColl);
                }

                // This dump and the one at the end are written only when Write_DEBUG is set.
                writeBuffer("SeqReflectMeasuredRaw", ReflectMeasuredData.DataBuffer);

                // Create and setup SmcObject.
                // Use A12 port.
                SecondaryMatchCorrection smc = CreateSecondaryMatchObj(CommonRFStructures.ChannelComponents,
                                                                       (Trace)commRFCalParamAccess.ChannelComponents.TraceCollection[0]);

                // The SMC object keeps A12 as its parameter type, and each PerformSmc call in this
                // class also passes A12. LastPeakCenter is cleared so that a 0.0 read later can be
                // taken to mean no peak was recorded.
                smc.SparamType = TDSparamType.A12;
                smc.LastPeakCenter = 0.0;

                // AliasFree Range is calculated only once.
                smc.CalculateAliasFreeRange();

                // This is important for the First Pass(for gate center).
                CommonRFStructures.BaseCal.CreateSmcInit(smc, TDTripDefinitionEnum.TripPermanent, 0,
                                                         smc.SparamType);
                // Check the settings.
                if(IncludeReflect == false)
                {
                    // Without a reflect standard, only the defect is gated, in place in
                    // ReflectMeasuredData, and ReflectSMCData is not used.
                    IsolateDefectOnly(smc);
                }
                else
                {
                    // gateCenterX is the reflect standard's gate center. It later serves both as
                    // the denominator of the exponent and as the range span for the defect gating.
                    double gateCenterX = 0.0;

                    // A defect location of exactly 0.0 means none was entered, so the reflect gate
                    // center is found by max search. Otherwise it is twice the entered location,
                    // so 0.5e-9 gives 1e-9. Either way, ReflectSMCData is passed as the output
                    // buffer for the gated reflect.
                    if(ReflectSetup.DefectLocationInSec.Equals(0.0))
                    {
                        gateCenterX = FindingGateCenterUsingMaxSearchAndPerformSMC(smc, smc.AliasFreeRange, ReflectMeasuredData.DataBuffer, ReflectSMCData.DataBuffer);
                    }
                    else
                    {
                        gateCenterX = ReflectSetup.DefectLocationInSec * 2.0;
                        PerformSMC(smc, gateCenterX, ReflectMeasuredData.DataBuffer, ReflectSMCData.DataBuffer, smc.AliasFreeRange);
                    }

                    // Q must be derived from the gated reflect before SolveForDefectWithReflect
                    // runs, because that method divides ReflectMeasuredData by a power of Q.
                    List<FloatComplex> Q = SolveForReflectQ(ReflectSMCData.DataBuffer);

                    SolveForDefectWithReflect(smc,gateCenterX, Q);
                }

                writeBuffer("SeqReflectMeasuredAfterSMC", ReflectMeasuredData.DataBuffer);
            }
            catch(Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in SetMeasurementComplete of Sequential Networks.", ex);
            }
        }

        /// <summary>
        /// Findings the gate center using max search and perform SMC.
        /// </summary>
        /// <param name="smc">The SMC.</param>
        /// <param name="measuredData">The measured data.</param>
        /// <param name="FGTData">The FGT data.</param>
        /// <returns></returns>
        private double FindingGateCenterUsingMaxSearchAndPerformSMC(SecondaryMatchCorrection smc, double aliasRange, List<FloatComplex> measuredData, List<FloatComplex> FGTData)
        {
            // FindGateCenterUsing MaxSearch.
            double gateCenterXVal = 0.0;

            // Sets up a first pass over the given range span. It then runs the quick first pass to
            // fill normalizedData and takes the index of that data's maximum as the gate position.
            smc.SetupForSMCFirstPass(aliasRange, smc.TraceId.ToString());

            // Normalized Data will be an IFFT of the Reflect Measured Data.
            List<float> normalizedData = new List<float>();

            // Quick Search.
            CommonRFStructures.BaseCal.PerformSmcFirstPass(smc, TDTripDefinitionEnum.TripPermanent, (int)smc.TraceId, measuredData, normalizedData, smc.SparamType);

            Marker gateMarker = new Marker((IIMarkerCollection)smc.ParentTrace.MarkerCollection, MarkerEnum.NormalMarker);
            gateMarker.PerformSearch(normalizedData, MarkerSearchType.MaxValueSearch);
            int maxIndex = (int)gateMarker.MarkerDataPointValue;

            // Converts the peak index to a time across the range. For example, Start -1e-9, Span
            // 5e-9, maxIndex 100 and 201 measured points give -1e-9 + 5e-9 * 100 / 200 = 1.5e-9.
            // The fraction uses the measured point count; with a single point it becomes 0.0 /
            // 0.0, which is NaN.
            gateCenterXVal = smc.RangeSetup.Start + (smc.RangeSetup.Span * ((double)maxIndex / (double)(measuredData.Count - 1)));
            // The dump's GateCenter line shows the gateCenter field as it stands before the caller
            // stores the newly found center.
            writeBuffer("SeqGateCenterUsingMaxSearch",normalizedData,maxIndex,gateCenterXVal,smc);
            // perform SMC.
            smc.SetupForSMCSecondPassWithMinSpan(gateCenterXVal, smc.SparamType);

            // The second pass gates around the found center with the minimum span and writes into
            // FGTData. Callers that correct in place pass the same list for measuredData and
            // FGTData.
            CommonRFStructures.BaseCal.PerformSmc(smc, TDTripDefinitionEnum.TripPermanent, (int)smc.TraceId, measuredData, FGTData, TDSparamType.A12);

            return gateCenterXVal;
        }

        private void SolveForDefectWithReflect(SecondaryMatchCorrection smc,double GateCenterX,List<FloatComplex> Q)
        {
            // Finds the defect gate center Y and divides ReflectMeasuredData in place by Q raised
            // to Y / X. With a nonzero estimate, the defect gate is placed at twice the delay and
            // the reflect center X serves as the range span.
            double estimatedDelay = this.EstimatedDefectDelayInSec;
            if (!estimatedDelay.Equals(0.0))
            {
                // Optimize FGT range for attenuator and defect
                GateCenter = EstimatedDefectDelayInSec * 2.0;

                PerformSMC(smc, GateCenter, ReflectMeasuredData.DataBuffer, ReflectMeasuredData.DataBuffer, GateCenterX);
                // Y is taken from the peak center recorded by the gating rather than from the
                // estimate, and that recorded value is what the exponent uses.
                GateCenter = smc.LastPeakCenter;
                // Solve for Final Defect Data
                GenerateFinalDataWithIncludeReflect(GateCenterX, GateCenter, Q, ReflectMeasuredData.DataBuffer);
            }
            else
            {
                // Without an estimate, min-span gating over span X is tried first. If
                // LastPeakCenter is still 0.0 afterwards, no peak is assumed and a max search over
                // the same span is used instead.
                smc.LastPeakCenter = 0.0;
                smc.PerformSMCWithMinSpan(ReflectMeasuredData.DataBuffer, smc.SparamType, GateCenterX);
                if (smc.LastPeakCenter.Equals(0.0))
                {
                    GateCenter = FindingGateCenterUsingMaxSearchAndPerformSMC(smc, GateCenterX, ReflectMeasuredData.DataBuffer, ReflectMeasuredData.DataBuffer);
                }
                else
                {
                    GateCenter = smc.LastPeakCenter;
                }
                // Solve for Final Defect Data
                GenerateFinalDataWithIncludeReflect(GateCenterX, GateCenter, Q, ReflectMeasuredData.DataBuffer);
            }

            // A debug record of both centers, written only when Write_DEBUG is set.
            writeIncludeReflectGates("SeqWithReflectGatesInfo", GateCenterX, GateCenter);
        }

        /// <summary>
        /// Solves for reflect Q.
        /// </summary>
        /// <param name="smcData">The SMC data.</param>
        /// <returns></returns>
        private List<FloatComplex> SolveForReflectQ(List<FloatComplex> smcData)
        {
            // Solve for Q
            FloatComplex Actual = new FloatComplex(ReflectSetup.Magnitude, 0.0);
            // Each gated reflect point is divided in place by the standard's magnitude, taken as a
            // real complex number, so ReflectSMCData holds the normalized values afterwards.
            int count = smcData.Count;
            for (int i = 0; i < count; i++)
            {
                smcData[i] /= Actual;
            }
            writeBuffer("SeqReflectStndDivGamma", smcData);
            // Takes Square Root.
            List<FloatComplex> Q = new List<FloatComplex>();
            // Each Q entry is the modulus of the normalized point, sqrt(re^2 + im^2), stored as a
            // real value; for example, 0.3 + 0.4i gives 0.5.
            for (int i = 0; i < count; i++)
            {
                Q.Add((float)NMathFunctions.Sqrt(smcData[i].Real * smcData[i].Real + smcData[i].Imag * smcData[i].Imag));
            }
            writeBuffer("SeqQ", Q);
            return Q;
        }

        /// <summary>
        /// Generates the final data with include reflect.
        /// </summary>
        /// <param name="GateCenterX">The gate center X.</param>
        /// <param name="GateCenterY">The gate center Y.</param>
        /// <param name="Q">The Q.</param>
        /// <param name="data">The data.</param>
        private static void GenerateFinalDataWithIncludeReflect(double GateCenterX, double GateCenterY,
                                           List<FloatComplex> Q, List<FloatComplex> data)
        {
            // Raises each Q point to the power Y / X and divides the matching data point by the
            // result. For example, X = 2e-9 and Y = 1e-9 give an exponent of 0.5, so Q = 0.81
            // divides the data by 0.9. Q is indexed with the data's count, so it needs at least as
            // many entries.
            double powerval = (GateCenterY / GateCenterX);
            double lowerLimit = 0.0001;
            int count = data.Count;
            for (int i = 0; i < count; i++)
            {
                DoubleComplex val = NMathFunctions.Pow((DoubleComplex)Q[i], powerval);
                // A result below 0.0001 in magnitude, or one with an infinite part, is replaced by
                // 0.0001. The division then stays finite, but that point is scaled up by 10000.
                if ((NMathFunctions.Abs(val) < lowerLimit) ||
                     double.IsInfinity(val.Real) || double.IsInfinity(val.Imag) )
                {
                    val = new DoubleComplex(lowerLimit, 0.0);
                }

                FloatComplex floatVal = new FloatComplex(val.Real, val.Imag);

                data[i] /= floatVal;
            }
        }

        /// <summary>
        /// Isolates the defect only.
        /// </summary>
        /// <param name="smc">The SMC.</param>
        private void IsolateDefectOnly(SecondaryMatchCorrection smc)
        {
            // Without an estimated delay, min-span gating over the alias-free range is tried, with
            // max search as the fallback when LastPeakCenter stays 0.0. With an estimate, the gate
            // is placed at twice the delay. All gating is done in place on ReflectMeasuredData,
            // and GateCenter records the center used.
            double estimatedDelay = this.EstimatedDefectDelayInSec;
            
            if (estimatedDelay.Equals(0.0))
            {
                smc.PerformSMCWithMinSpan(ReflectMeasuredData.DataBuffer, smc.SparamType, smc.AliasFreeRange);
                if (smc.LastPeakCenter.Equals(0.0))
                {
                    GateCenter = FindingGateCenterUsingMaxSearchAndPerformSMC(smc, smc.AliasFreeRange, ReflectMeasuredData.DataBuffer, ReflectMeasuredData.DataBuffer);
                }
                else
                {
                    GateCenter = smc.LastPeakCenter;
                }
            }
            else
            {
                PerformSMC(smc, EstimatedDefectDelayInSec * 2.0, ReflectMeasuredData.DataBuffer, ReflectMeasuredData.DataBuffer, smc.AliasFreeRange);
                GateCenter = smc.LastPeakCenter;
            }
        }

        /// <summary>
        /// Performs the SMC.
        /// </summary>
        /// <param name="smc">The SMC.</param>
        /// <param name="gateCenter">The gate center.</param>
        /// <param name="dataIn">The data in.</param>
        /// <param name="dataOut">The data out.</param>
        /// <param name="rangeSpan">The range span.</param>
        private void PerformSMC(SecondaryMatchCorrection smc, double gateCenter, List<FloatComplex> dataIn, List<FloatComplex> dataOut, double rangeSpan)
        {
            // Clears LastPeakCenter so callers read only a center from this run. It then
            // configures the first pass with the range span and the second pass with the gate
            // center before gating dataIn into dataOut.
            smc.LastPeakCenter = 0.0;

            smc.SetupForSMCFirstPass(rangeSpan, smc.TraceId.ToString());

            smc.SetupForSMCSecondPassWithMinSpan(gateCenter, smc.SparamType);

            CommonRFStructures.BaseCal.PerformSmc(smc, TDTripDefinitionEnum.TripPermanent,
                (int)smc.TraceId, dataIn, dataOut, TDSparamType.A12);
        }

        /// <summary>
        /// Gets the dominant path for mixed mode.
        /// </summary>
        /// <param name="param">The param.</param>
        /// <returns></returns>
        public TransmissionPort GetDominantPathForMixedMode(MTEnum.SequentialExtractionReflectParameters param)
        {
            // Maps a mixed-mode selection to its port pair, using the same pairing as
            // FillBufferForMixedMode: G1D is ports 1-3, G2D 1-4, G3D 2-3, G4D 2-4 and G5D 3-4. G12
            // and any single-ended value give ports 1-2.
            TransmissionPort gotPort = TransmissionPort.A1B2P12;
            switch(param){
                case MTEnum.SequentialExtractionReflectParameters.G1D:
                    gotPort = TransmissionPort.A1B3P13;
                    break;
                case MTEnum.SequentialExtractionReflectParameters.G2D:
                    gotPort = TransmissionPort.A1B4P14;
                    break;
                case MTEnum.SequentialExtractionReflectParameters.G3D:
                    gotPort = TransmissionPort.A2B3P23;
                    break;
                case MTEnum.SequentialExtractionReflectParameters.G4D:
                    gotPort = TransmissionPort.A2B4P24;
                    break;
                case MTEnum.SequentialExtractionReflectParameters.G5D:
                    gotPort = TransmissionPort.A3B4P34;
                    break;
                case MTEnum.SequentialExtractionReflectParameters.G12:
                default:
                    gotPort = TransmissionPort.A1B2P12;
                    break;
            }
            return gotPort;
        }

        /// <summary>
        /// Fills the copies of data which are common in both the mixed mode.
        /// </summary>
        /// <param name="SparamData">The sparam data.</param>
        private void FillBufferForMixedMode(ISparamDataCollection SparamData)
        {
            List<FloatComplex> A11, A22, A21, A12;

            // Picks the two reflection terms and the two transmission terms of the selected port
            // pair, named locally as if they belonged to ports 1 and 2. Unknown selections use
            // ports 1 and 2.
            switch(reflectSelection)
            {
                case MTEnum.SequentialExtractionReflectParameters.G1D:
                    A11 = SparamData[MTEnum.SparamTableEnum.A11].DataBuffer;
                    A22 = SparamData[MTEnum.SparamTableEnum.A33].DataBuffer;
                    A21 = SparamData[MTEnum.SparamTableEnum.A31].DataBuffer;
                    A12 = SparamData[MTEnum.SparamTableEnum.A13].DataBuffer;
                    break;
                case MTEnum.SequentialExtractionReflectParameters.G2D:
                    A11 = SparamData[MTEnum.SparamTableEnum.A11].DataBuffer;
                    A22 = SparamData[MTEnum.SparamTableEnum.A44].DataBuffer;
                    A21 = SparamData[MTEnum.SparamTableEnum.A41].DataBuffer;
                    A12 = SparamData[MTEnum.SparamTableEnum.A14].DataBuffer;
                    break;
                case MTEnum.SequentialExtractionReflectParameters.G3D:
                    A11 = SparamData[MTEnum.SparamTableEnum.A22].DataBuffer;
                    A22 = SparamData[MTEnum.SparamTableEnum.A33].DataBuffer;
                    A21 = SparamData[MTEnum.SparamTableEnum.A32].DataBuffer;
                    A12 = SparamData[MTEnum.SparamTableEnum.A23].DataBuffer;
                    break;
                case MTEnum.SequentialExtractionReflectParameters.G4D:
                    A11 = SparamData[MTEnum.SparamTableEnum.A22].DataBuffer;
                    A22 = SparamData[MTEnum.SparamTableEnum.A44].DataBuffer;
                    A21 = SparamData[MTEnum.SparamTableEnum.A42].DataBuffer;
                    A12 = SparamData[MTEnum.SparamTableEnum.A24].DataBuffer;
                    break;
                case MTEnum.SequentialExtractionReflectParameters.G5D:
                    A11 = SparamData[MTEnum.SparamTableEnum.A33].DataBuffer;
                    A22 = SparamData[MTEnum.SparamTableEnum.A44].DataBuffer;
                    A21 = SparamData[MTEnum.SparamTableEnum.A43].DataBuffer;
                    A12 = SparamData[MTEnum.SparamTableEnum.A34].DataBuffer;
                    break;
                case MTEnum.SequentialExtractionReflectParameters.G12:
                default:
                    A11 = SparamData[MTEnum.SparamTableEnum.A11].DataBuffer;
                    A22 = SparamData[MTEnum.SparamTableEnum.A22].DataBuffer;
                    A21 = SparamData[MTEnum.SparamTableEnum.A21].DataBuffer;
                    A12 = SparamData[MTEnum.SparamTableEnum.A12].DataBuffer;
                    break;
            }

            IRatioData measureData = ReflectMeasuredData;
            FloatComplex Half = new FloatComplex(0.5, 0);
            // Each point is 0.5 * (Sii - Sij - Sji + Sjj), the differential-mode reflection of the
            // pair; for example, 0.2, 0.1, 0.1 and 0.2 give 0.1. The loop runs to
            // ReflectMeasuredData.NumPoints, so each source buffer needs at least that many
            // points.
            for (int i = 0; i < measureData.NumPoints; i++)
            {
                measureData.DataBuffer[i] = Half * (A11[i] - A12[i] - A21[i] + A22[i]);
            }
        }

        /// <summary>
        /// Fills the specific Non-Mixed mode parameters.
        /// </summary>
        /// <param name="SparamData">The sparam data.</param>
        private void FillBufferForNonMixedMode(ISparamDataCollection SparamData)
        {
            // Return the enum for the Sequential reference modes.
            MTEnum.SparamTableEnum paramEnum = GetAppropriateSParamEnum(reflectSelection);
            IRatioData measureData = ReflectMeasuredData;

            // Copies values into the existing buffer rather than replacing it, so
            // ReflectMeasuredData keeps its own list. The source table entry must have at least
            // NumPoints entries.
            for (int i = 0; i < measureData.NumPoints; i++)
            {
                measureData.DataBuffer[i] = SparamData[paramEnum].DataBuffer[i];
            }
        }

        public void CreateMeasureData()
        {
            try
            {
                // Each buffer is created with zero points only when it is missing, so repeated
                // calls keep existing data. InitializeBuffer sets the real point count later.
                if(reflectMeasuredData == null)
                {
                    ReflectMeasuredData = new RatioData(0);
                }
                if(smcData == null)
                {
                    ReflectSMCData = new RatioData(0);
                }
            }
            catch(Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception occurred in CreateMeasureData", ex);
            }
        }

        public void InitializeBuffer()
        {
            // Resizes both working buffers to the calibrator's point count, changing NumPoints
            // only when it differs. Both buffers must already exist, so CreateMeasureData has to
            // run first, and the calibrator must be an RFCalibrator for the cast. Nothing here
            // catches exceptions.
            int numPoints = ((RFCalibrator)CommonRFStructures.ChannelComponents.TrCalibrator).GetAppropriateNumPoints();
            
            if (ReflectMeasuredData.NumPoints != numPoints )
            {
                ReflectMeasuredData.NumPoints = numPoints;
            }
            
            if( ReflectSMCData.NumPoints != numPoints )
            {
                ReflectSMCData.NumPoints = numPoints;
            }
        }
        
        internal void InitializeRatioBuffer(IRatioData ratioData)
        {
            // Applies the same sizing rule as InitializeBuffer to a buffer supplied by the caller.
            int numPoints = ((RFCalibrator)CommonRFStructures.ChannelComponents.TrCalibrator).GetAppropriateNumPoints();
            
            if (ratioData.NumPoints != numPoints )
            {
                ratioData.NumPoints = numPoints;
            }
        }
        
        public void PrepareForMeasurement(IINetworkExtractionTypeWithMeasurement self)
        {
            // The argument is not used; this instance itself is passed to the parent network
            // extraction, so Parent must be non-null here.
            Parent.PrepareForMeasurement(this);
        }

        public String S2PFilePath
        {
            get{
                return s2pFilePath;
            }
            set{
                s2pFilePath = value;
            }
        }

        public String S4PFilePath
        {
            get{
                return s4pFilePath;
            }
            set{
                s4pFilePath = value;
            }
        }

        public MTEnum.SequentialExtractionReflectParameters ReflectSelection
        {
	        get
	        { 
                return reflectSelection; 

            }
	        set
	        {
                reflectSelection = value;
                FireChangeParamStatusEvent();
            }
        }

        public MTEnum.SequentialExtractionDefectStructure DefectStructureType
        {
	        get
	        { 
                return defectStructure; 
            
            }
	        set
	        {
                defectStructure = value; 
                FireChangeParamStatusEvent();
            }
        }

        /// <summary>
        /// Gets the available reflect parameters based on active cal.
        /// </summary>
        /// <returns></returns>
        public List<MTEnum.SequentialExtractionReflectParameters> GetAvailableReflectParametersBasedOnActiveCal()
        {
            // Builds the list of reflect selections the active calibration supports. Without an
            // existing calibration whose status is true, the list is empty. One-port style types
            // list one term per used port, three-port cals list by port selection, the four-port
            // cal lists all ten, two-port types list by subset, and the other listed types give
            // nothing.
            List<SequentialExtractionReflectParameters> rtn = 
                new List<MTEnum.SequentialExtractionReflectParameters>();

            IRFCalibrator rf = CommonRFStructures.ChannelComponents.TrCalibrator;
            if(!rf.CalExist || !rf.CalStatus)
            {
                return rtn;
            }
            
            switch(rf.ExistingCal.CalType)
            {
                case CalType.ResponseWithIsolationUpConv:
                case CalType.ResponseWithIsolationDownConv:
                case CalType.ResponseConjMatchWithIsolationDownConv:
                case CalType.ResponseConjMatchWithIsolationUpConv:
                case CalType.ShortOpenLoadThruWithIsolationDownConv:
                case CalType.ShortOpenLoadThruWithIsolationUpConv:
                    GetReflectListForOnePortCals(rtn, rf);
                    break;
                case CalType.ThreePortFullSOLT:
                    GetReflectListForThreePortCals(rtn, rf);
                    break;
                case CalType.FourPortCal:
                    GetReflectListForFourPortCal(rtn);
                    break;
                case CalType.FullTwoPort:
                case CalType.FullTwoPortUpConv:
                case CalType.FullTwoPortDownConv:
                case CalType.SixtyEightTerm:
                    GetReflectListForTwoPortCals(rtn, rf);
                    break;
                case CalType.FixtureSimulator:
                    break;
                case CalType.NoCal:
                    break;
                case CalType.TOSM:
                    break;
                case CalType.TrlCal:
                    break;
                case CalType.UserDefineFlatFrequency:
                    break;
                case CalType.UserDefinePowerMeter:
                    break;
                default:
                    break;
            }
            return rtn;
        }

        private static void GetFlexibleCalterms(List<SequentialExtractionReflectParameters> rtn, IRFCalibrator rf)
        {
            // Adds G11 through G44, in port order, for each flexible cal term that is applied;
            // nothing is added when no term is applied.
            if(rf.FlexibleCal.AnyTermsApplied())
            {
                if(rf.FlexibleCal.TermsApplied[ResponseEnum.G11])
                {
                    rtn.Add(SequentialExtractionReflectParameters.G11);
                }
                if(rf.FlexibleCal.TermsApplied[ResponseEnum.G22])
                {
                    rtn.Add(SequentialExtractionReflectParameters.G22);
                }
                if(rf.FlexibleCal.TermsApplied[ResponseEnum.G33])
                {
                    rtn.Add(SequentialExtractionReflectParameters.G33);
                }
                if(rf.FlexibleCal.TermsApplied[ResponseEnum.G44])
                {
                    rtn.Add(SequentialExtractionReflectParameters.G44);
                }
            }
        }

        private static void GetReflectListForTwoPortCals(List<SequentialExtractionReflectParameters> rtn, IRFCalibrator rf)
        {
            // For methods that isLRXCalMethod accepts, or Full3Port, with the old port selection
            // flag set, the list comes only from the cal's port selection and the method returns
            // early. Every other case reads the two-port subsets.
            if(HelperFunctions.isLRXCalMethod(rf.ExistingCal.CalMethod) ||
               rf.ExistingCal.CalMethod == CalMethod.Full3Port)
            {
                if(rf.ExistingCal.UseOldPortSelection)
                {
                    switch(rf.ExistingCal.PortSelection)
                    {
                        case CalPort.P1P3:
                            rtn.Add(SequentialExtractionReflectParameters.G11);
                            rtn.Add(SequentialExtractionReflectParameters.G33);
                            rtn.Add(SequentialExtractionReflectParameters.G1D);
                            break;
                        case CalPort.P1P4:
                            rtn.Add(SequentialExtractionReflectParameters.G11);
                            rtn.Add(SequentialExtractionReflectParameters.G44);
                            rtn.Add(SequentialExtractionReflectParameters.G2D);
                            break;
                        case CalPort.P2P3:
                            rtn.Add(SequentialExtractionReflectParameters.G22);
                            rtn.Add(SequentialExtractionReflectParameters.G33);
                            rtn.Add(SequentialExtractionReflectParameters.G3D);
                            break;
                        case CalPort.P2P4:
                            rtn.Add(SequentialExtractionReflectParameters.G22);
                            rtn.Add(SequentialExtractionReflectParameters.G44);
                            rtn.Add(SequentialExtractionReflectParameters.G4D);
                            break;
                        // With all four ports selected together, only the single-ended terms are
                        // listed, with no mixed-mode pairs.
                        case CalPort.P1P2P3P4:
                            rtn.Add(SequentialExtractionReflectParameters.G11);
                            rtn.Add(SequentialExtractionReflectParameters.G22);
                            rtn.Add(SequentialExtractionReflectParameters.G33);
                            rtn.Add(SequentialExtractionReflectParameters.G44);
                            break;
                        default:
                            break;
                    }
                    return;// don't do anything else on the UseOldPortSelection cases.
                }
                
            }
            // First sub set.
            ITwoPortCalSubSet two = rf.ExistingCal.TwoPortSubSets[CalNum.First];
            // The first subset is always read, while the second adds its terms only when marked as
            // used. Terms shared by both subsets then appear twice; for example, subsets A1B2P12
            // and A1B3P13 each add G11.
            GetSequentialRefListForTwoPortCal(rtn, two);

            // if there is a second one then do the same but key on different port selection
            two = rf.ExistingCal.TwoPortSubSets[CalNum.Second];
            if(two.IsUsed)
            {
                GetSequentialRefListForTwoPortCal(rtn, two);
            }
        }

        private static void GetReflectListForFourPortCal(List<SequentialExtractionReflectParameters> rtn)
        {
            // A four-port cal supports all four single-ended terms and all six mixed-mode pairs.
            rtn.Add(SequentialExtractionReflectParameters.G11);
            rtn.Add(SequentialExtractionReflectParameters.G22);
            rtn.Add(SequentialExtractionReflectParameters.G33);
            rtn.Add(SequentialExtractionReflectParameters.G44);
            rtn.Add(SequentialExtractionReflectParameters.G12);
            rtn.Add(SequentialExtractionReflectParameters.G1D);
            rtn.Add(SequentialExtractionReflectParameters.G2D);
            rtn.Add(SequentialExtractionReflectParameters.G3D);
            rtn.Add(SequentialExtractionReflectParameters.G4D);
            rtn.Add(SequentialExtractionReflectParameters.G5D);

        }

        private static void GetReflectListForThreePortCals(List<SequentialExtractionReflectParameters> rtn, IRFCalibrator rf)
        {
            // Each three-port selection yields its three single-ended terms plus the mixed-mode
            // pairs among those ports. Any other port selection adds nothing.
            switch(rf.ExistingCal.PortSelection)
            {
                case CalPort.P1P2P3:
                    rtn.Add(SequentialExtractionReflectParameters.G11);
                    rtn.Add(SequentialExtractionReflectParameters.G22);
                    rtn.Add(SequentialExtractionReflectParameters.G33);
                    rtn.Add(SequentialExtractionReflectParameters.G12);
                    rtn.Add(SequentialExtractionReflectParameters.G1D);
                    rtn.Add(SequentialExtractionReflectParameters.G3D);
                    break;
                case CalPort.P1P2P4:
                    rtn.Add(SequentialExtractionReflectParameters.G11);
                    rtn.Add(SequentialExtractionReflectParameters.G22);
                    rtn.Add(SequentialExtractionReflectParameters.G44);
                    rtn.Add(SequentialExtractionReflectParameters.G12);
                    rtn.Add(SequentialExtractionReflectParameters.G2D);
                    rtn.Add(SequentialExtractionReflectParameters.G4D);
                    break;
                case CalPort.P1P3P4:
                    rtn.Add(SequentialExtractionReflectParameters.G11);
                    rtn.Add(SequentialExtractionReflectParameters.G33);
                    rtn.Add(SequentialExtractionReflectParameters.G44);
                    rtn.Add(SequentialExtractionReflectParameters.G1D);
                    rtn.Add(SequentialExtractionReflectParameters.G2D);
                    rtn.Add(SequentialExtractionReflectParameters.G5D);
                    break;
                case CalPort.P2P3P4:
                    rtn.Add(SequentialExtractionReflectParameters.G33);
                    rtn.Add(SequentialExtractionReflectParameters.G22);
                    rtn.Add(SequentialExtractionReflectParameters.G44);
                    rtn.Add(SequentialExtractionReflectParameters.G3D);
                    rtn.Add(SequentialExtractionReflectParameters.G4D);
                    rtn.Add(SequentialExtractionReflectParameters.G5D);
                    break;
            }
        }

        private static void GetReflectListForOnePortCals(List<SequentialExtractionReflectParameters> rtn, IRFCalibrator rf)
        {
            // Adds one term per port that the cal marks as used, in port order, with no mixed-mode
            // terms.
            ICalPortUsed ports = rf.ExistingCal.IsPortUsedInCal;
            if(ports[PortNumberEnum.Port1])
            {
                rtn.Add(SequentialExtractionReflectParameters.G11);
            }
            if(ports[PortNumberEnum.Port2])
            {
                rtn.Add(SequentialExtractionReflectParameters.G22);
            }
            if(ports[PortNumberEnum.Port3])
            {
                rtn.Add(SequentialExtractionReflectParameters.G33);
            }
            if(ports[PortNumberEnum.Port4])
            {
                rtn.Add(SequentialExtractionReflectParameters.G44);
            }

        }

        private static void GetSequentialRefListForTwoPortCal(List<SequentialExtractionReflectParameters> rtn, ITwoPortCalSubSet sub)
        {
            //Pre: We already pick up which port goes to the more expanded once.
            TransmissionPort portSel = sub.PortSelection;
            // Each transmission path adds its two reflection terms and its mixed-mode pair, using
            // the same pairing as GetDominantPathForMixedMode. An unknown path adds nothing.
            switch(portSel)
            {
                case TransmissionPort.A1B2P12:
                    rtn.Add(SequentialExtractionReflectParameters.G11);
                    rtn.Add(SequentialExtractionReflectParameters.G22);
                    rtn.Add(SequentialExtractionReflectParameters.G12);
                    break;
                case TransmissionPort.A1B3P13:
                    rtn.Add(SequentialExtractionReflectParameters.G11);
                    rtn.Add(SequentialExtractionReflectParameters.G33);
                    rtn.Add(SequentialExtractionReflectParameters.G1D);
                    break;
                case TransmissionPort.A1B4P14:
                    rtn.Add(SequentialExtractionReflectParameters.G11);
                    rtn.Add(SequentialExtractionReflectParameters.G44);
                    rtn.Add(SequentialExtractionReflectParameters.G2D);
                    break;
                case TransmissionPort.A2B3P23:
                    rtn.Add(SequentialExtractionReflectParameters.G22);
                    rtn.Add(SequentialExtractionReflectParameters.G33);
                    rtn.Add(SequentialExtractionReflectParameters.G3D);
                    break;
                case TransmissionPort.A2B4P24:
                    rtn.Add(SequentialExtractionReflectParameters.G22);
                    rtn.Add(SequentialExtractionReflectParameters.G44);
                    rtn.Add(SequentialExtractionReflectParameters.G4D);
                    break;
                case TransmissionPort.A3B4P34:
                    rtn.Add(SequentialExtractionReflectParameters.G33);
                    rtn.Add(SequentialExtractionReflectParameters.G44);
                    rtn.Add(SequentialExtractionReflectParameters.G5D);
                    break;
            }
        }

        #region ISequentialExtractionSetup Members

        /// <summary>
        /// Determines whether [is reflect param valid] [the specified param].
        /// </summary>
        /// <param name="param">The param.</param>
        /// <returns>
        /// 	<c>true</c> if [is reflect param valid] [the specified param]; otherwise, <c>false</c>.
        /// </returns>
        public bool IsReflectParamValid(SequentialExtractionReflectParameters param)
        {
            // Returns false when the cal offers no selections, or when building the list throws;
            // that exception is logged rather than rethrown.
            bool rtn = false;
            try
            {
                List<MTEnum.SequentialExtractionReflectParameters> validparamLIst = GetAvailableReflectParametersBasedOnActiveCal();
                if(validparamLIst != null &&
                    validparamLIst.Count > 0)
                {
                    rtn = validparamLIst.Contains(param);
                }
            }
            catch(Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in IsReflectParamValid of SequentialExtraction.",ex);
            }
            
            return rtn;
        }

        /// <summary>
        /// Determines whether [is mixer mode reflect param] [the specified val].
        /// </summary>
        /// <param name="val">The val.</param>
        /// <returns>
        /// 	<c>true</c> if [is mixer mode reflect param] [the specified val]; otherwise, <c>false</c>.
        /// </returns>
        public bool IsMixerModeReflectParam(SequentialExtractionReflectParameters val)
        {
            // SetMeasurementComplete uses this test to choose between the two fill routines.
            return HelperFunctions.IsSequentialExtractionParamMixedMode(val);
        }

        #endregion

        #region ISetMeasurementCompleteEvent Members

        public IRatioData ReflectMeasuredData
        {
            get
            {
                return reflectMeasuredData;
            }
            set
            {
                reflectMeasuredData = value;
            }
        }

        public IRatioData ReflectSMCData
        {
            get
            {
                return smcData;
            }
            set
            {
                smcData = value;
            }
        }

        #endregion

        #region IINetworkExtractionTypeWithMeasurement Members

        public bool QuickExtract
        {
            get { return false; }
        }

        protected void writeIncludeReflectGates(string param, double GateCenterX, double GateCenterY)
        {
            try{
                string W_NAME = param;
                // Active only when Write_DEBUG is set. It creates the DJData folder on the C drive
                // if needed and overwrites a text file named after param. Numbers are written with
                // the invariant culture, so the decimal separator is a period.
                if (Write_DEBUG)
                {
                    string drive = "C:\\";
                    if (!Directory.Exists(drive + "DJData"))
                        Directory.CreateDirectory(drive + "DJData");

                    string g_pSaveStr = drive + "\\DJData\\";
                    StreamWriter outFile = new StreamWriter(g_pSaveStr + W_NAME + ".txt");
                    outFile.WriteLine("GateCenterX is: " + GateCenterX.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    outFile.WriteLine("GateCenter Y is : " + GateCenterY.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    outFile.Close();
                }
            }
            catch (Exception)
            {
                // Rethrows unchanged, so file errors reach the caller. Every call to these writers
                // in this class runs within SetMeasurementComplete, which logs the exception.
                throw;
            }
        }

        /// <summary>
        /// Dumps the max-search input. Header lines give the peak index, the computed center, the
        /// range start and stop, and the current gateCenter field; then each point follows on its
        /// own line.
        /// </summary>
        protected void writeBuffer(string param, List<float> data, int maxIndex, double maxValue, SecondaryMatchCorrection smc)
        {
            try
            {
                string W_NAME = param;
                if (Write_DEBUG)
                {
                    string drive = "C:\\";
                    if (!Directory.Exists(drive + "DJData"))
                        Directory.CreateDirectory(drive + "DJData");

                    string g_pSaveStr = drive + "\\DJData\\";
                    StreamWriter outFile = new StreamWriter(g_pSaveStr + W_NAME + ".txt");
                    
                    int count = data.Count;
                    outFile.WriteLine("MaxIndex found at " + maxIndex.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    outFile.WriteLine("MaxValue at " + maxValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    outFile.WriteLine("Range start: " + smc.RangeSetup.Start.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    outFile.WriteLine("Range Stop: " + smc.RangeSetup.Stop.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    outFile.WriteLine("GateCenter :" + gateCenter.ToString(System.Globalization.CultureInfo.InvariantCulture));

                    for (int i = 0; i < count; i++)
                    {
                        // Unlike the header lines, these index and value pairs are formatted with
                        // the current culture.
                        outFile.WriteLine("{0}\t{1}", i, data[i]);
                    }
                    outFile.Close();
                }
            }
            catch (Exception)
            {
                throw;
            }
}
        /// <summary>
        /// Writes one tab-separated line per point, holding the index, the real part and the
        /// imaginary part, formatted with the current culture.
        /// </summary>
        protected void writeBuffer(string param, List<FloatComplex> data)
{
    try{
                string W_NAME = param;
                if (Write_DEBUG)
                {
                    string drive = "C:\\";
                    if (!Directory.Exists(drive + "DJData"))
                        Directory.CreateDirectory(drive + "DJData");

                    string g_pSaveStr = drive + "\\DJData\\";
                    StreamWriter outFile = new StreamWriter(g_pSaveStr + W_NAME + ".txt");
                    int count = data.Count;

                    for (int i = 0; i < count; i++)
                    {
                        outFile.WriteLine("{0}\t{1}\t{2}", i, data[i].Real, data[i].Imag);
                    }
                    outFile.Close();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion

        #region ILocationEstimation Members

        /// <summary>
        /// Readable by any caller but set only within the assembly; the measurement routines store
        /// the defect gate center here.
        /// </summary>
        public double GateCenter {
            get { return gateCenter; }
            internal set { gateCenter = value; }
        }

        #endregion

        #region IINetworkExtractionType Members

        public MTEnum.NtwkExtractionType Type {
            get { return MTEnum.NtwkExtractionType.SequentialExtraction; }
        }

        #endregion

        #region ISetMeasurementCompleteEvent Members


        public void ClearMeasurements()
        {
            
        }

        #endregion
        #endregion
    }
}
