/*
 * Holds one channel's RF calibration state and keeps it across save and restore. That state is the
 * parameter object for each calibration kind, the coefficient collections that correction reads,
 * the bit fields that track needed and completed measurements, and the change events that
 * listeners subscribe to. The action constructor builds the live object. The serialization
 * constructor and GetObjectData restore and persist the state under fixed string keys, so the two
 * must agree. SerializeRFCal takes the channel lock, aborts any calibration in progress, writes
 * the binary stream and, for ValleNor 1 or 0, also writes a QData XML file. Dispose and
 * CleanUpObjects release the parameter objects.
 */
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTier.Impl.PostProcessing;
using AC_MiddleTier.Impl.PostProcessing.Calibration;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using Mobius_USB_Interface;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Threading;

namespace AC_MiddleTier.Impl.PostProcessing
{
    [Serializable]
    internal partial class RFCalibrator : PostProcessingControlBase, IRFCalibrator, IIPostProcessingControl, IIRFCalibratorCalAction, ISerializable, IDisposable
    {
        /// <summary>
        /// Every event backing field here is NonSerialized, so subscribers are never written with
        /// the calibration state. After the serialization constructor runs they are all null until
        /// listeners subscribe again through the event accessors below.
        /// </summary>
        [NonSerialized]
        private EventHandler<ThreeParamEventArgs<bool>> calStatusEvent;

        [NonSerialized]
        private EventHandler<ThreeParamEventArgs<RFCalApplyStatusEnum>> rfCalCorrectedEvent;

        [NonSerialized]
        private EventHandler<ThreeParamEventArgs<bool>> calInterpolationEvent;

        [NonSerialized]
        private EventHandler<ThreeParamEventArgs<bool>> displayCalStatusEvent;

        [NonSerialized]
        private EventHandler calMethodEvent;

        [NonSerialized]
        private EventHandler calTypeEvent;

        [NonSerialized]
        private EventHandler lineTypeEvent;

        [NonSerialized]
        private EventHandler calPortSelectionEvent;

        [NonSerialized]
        private EventHandler<ThreeParamEventArgs<bool>> includeIsolationEvent;

        [NonSerialized]
        private EventHandler loadTypeEvent;

        [NonSerialized]
        private EventHandler<ThreeParamEventArgs<bool>> calCompleteEvent;

        [NonSerialized]
        private EventHandler<ThreeParamEventArgs<CalMeasurementEventArgs>> calMeasureTableEvent;

        [NonSerialized]
        private EventHandler refImpedanceEvent;

        [NonSerialized]
        private EventHandler completeNeededMeasurementEvent;

        [NonSerialized]
        private EventHandler<ThreeParamEventArgs<bool>> checkAllowThruUpdateEvent;

        [NonSerialized]
        private EventHandler<ThreeParamEventArgs<bool>> isolationMeasuredChangeEvent;

        /// <summary>
        /// There is one parameter object per calibration kind. GetObjectData writes all five, the
        /// serialization constructor reads them back (SSLT, SSST and LRX only when present), and
        /// CleanUpObjects sets all five to null.
        /// </summary>
        private RFCalSolX solxCal;

        private RFCalSSLT ssltCal;

        private RFCalSSST ssstCal;

        private RFCalLRX lrxCal;

        private RFCalAC acCal;

        private ICommonRFCalParams existingCalStructures;

        /// <summary>
        /// The serialization constructor reads this before lrxCal so that a restored LRX object can
        /// be pointed at it through CommonRFStructures.
        /// </summary>
        private IICommonRFCalParamAccess commonRFCalAcces;

        private bool disposed;

        private bool calComplete;

        /// <summary>
        /// This is public and persisted under "CalExist". The action constructor resets it to
        /// false.
        /// </summary>
        public bool calExist;

        private bool displayCalStatus;

        private bool interpolation;

        private bool isSimulatedCal;

        /// <summary>
        /// GetObjectData persists only this collection, not interpolativeCoefficientCollection.
        /// After a restore the interpolative one is null, so ActiveCoefficientsCollection falls
        /// back to this one.
        /// </summary>
        private IRFCalCoefficientCollection coefficientsCollection;

        private IRFCalCoefficientCollection interpolativeCoefficientCollection;

        private bool applyCal;

        /// <summary>
        /// The action constructor sets this to EMPTY. It is not persisted, so a restored object
        /// keeps the enum default.
        /// </summary>
        private RFCalApplyStatusEnum calCorrectedStatus;

        private IManualAdapterRemoval manualAdapterRemoval;

        private ICalMerge calMerge;

        private INetworkExtraction ntwkExtraction;

        private IFlexCal flexCal;

        private IHybridCal hybridCal;

        /// <summary>
        /// The action constructor sizes the per-port needed and complete bit fields by the
        /// configured port count, including the external test set, and sizes the transmission ones
        /// with 1. None of the four is persisted.
        /// </summary>
        private CalMeasurementBitFieldCollection measurementNeededBitField;

        private CalMeasurementBitFieldCollection measurementCompleteBitField;

        private CalTransMeasurementBitFieldCollection transMeasurementNeededBitField;

        private CalTransMeasurementBitFieldCollection transMeasurementCompleteBitField;

        /// <summary>
        /// The action constructor creates this with flag value 0 and then turns on flag value 4.
        /// </summary>
        private CalActionBitField calActionNeeded;

        private bool completeNeededMeasurement;

        private bool inThruUpdate;

        private bool inRecallCalSetup;

        private bool inGpibCtrl;

        private bool inProcessingCalComplete;

        /// <summary>
        /// This starts at TransmissionPort value 12 rather than the enum default. Field
        /// initializers like this one run for every constructor here, including the serialization
        /// constructor.
        /// </summary>
        private TransmissionPort savedReciprocalPort = (TransmissionPort)12;

        private bool savedReciprocalStatus;

        private bool inCalOptions;

        private bool inHybridCal;

        private IAutoCalConfigColl m_AutoCalConfigColl;

        private bool inSecondStageMeasurement;

        /// <summary>
        /// This data-filter object is reached through HamFactory in both non-serialization
        /// constructors. The serialization constructor does not set it, so the QData methods check
        /// it for null first.
        /// </summary>
        private IMobius mobius2;

        private AppConfigType _calSweepConfiguration;

        private bool _bSimultaneousModeCalStatus;

        private bool _bSequentialModeCalStatus;

        private object lockObj = new object();

        /// <summary>
        /// This records the time the object was built, and that includes construction during
        /// deserialization.
        /// </summary>
        private DateTime LastIFCal = DateTime.Now;

        /// <summary>
        /// This starts at CalSweepConfigurationCalStatus value 1.
        /// </summary>
        private CalSweepConfigurationCalStatus _calSweepConfigurationCalStatus = (CalSweepConfigurationCalStatus)1;

        /// <summary>
        /// This is the standard dispose pattern. Finalization is suppressed because Dispose(true)
        /// has already released the parameter objects.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The SolX and AC parameter objects are disposed for every ValleNor value, but the SSLT,
        /// SSST and LRX ones only when ValleNor is 0, 3 or 4. The disposed flag is set whether or
        /// not disposing is true, so any later call does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    ((RFCalBase)SolxParams).Dispose();
                    ((RFCalBase)ACParams).Dispose();
                    if (SysCtrl.ValleNor == (ValleNor)0 || SysCtrl.ValleNor == (ValleNor)3 || SysCtrl.ValleNor == (ValleNor)4)
                    {
                        ((RFCalBase)SSLTParams).Dispose();
                        ((RFCalBase)SSSTParams).Dispose();
                        ((RFCalBase)LRXParams).Dispose();
                    }
                }
            }
            disposed = true;
        }

        /// <summary>
        /// Each event in this block follows the same pattern. Synchronized accessors lock the
        /// instance, so concurrent subscribe and unsubscribe calls cannot lose a handler while
        /// Delegate.Combine or Delegate.Remove builds a new invocation list and assigns it back.
        /// </summary>
        public event EventHandler<ThreeParamEventArgs<bool>> CalStatusEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                calStatusEvent = (EventHandler<ThreeParamEventArgs<bool>>)Delegate.Combine(calStatusEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                calStatusEvent = (EventHandler<ThreeParamEventArgs<bool>>)Delegate.Remove(calStatusEvent, value);
            }
        }

        public event EventHandler<ThreeParamEventArgs<RFCalApplyStatusEnum>> RFCalCorrectedEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                rfCalCorrectedEvent = (EventHandler<ThreeParamEventArgs<RFCalApplyStatusEnum>>)Delegate.Combine(rfCalCorrectedEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                rfCalCorrectedEvent = (EventHandler<ThreeParamEventArgs<RFCalApplyStatusEnum>>)Delegate.Remove(rfCalCorrectedEvent, value);
            }
        }

        public event EventHandler<ThreeParamEventArgs<bool>> CalInterpolationEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                calInterpolationEvent = (EventHandler<ThreeParamEventArgs<bool>>)Delegate.Combine(calInterpolationEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                calInterpolationEvent = (EventHandler<ThreeParamEventArgs<bool>>)Delegate.Remove(calInterpolationEvent, value);
            }
        }

        public event EventHandler<ThreeParamEventArgs<bool>> DisplayCalStatusEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                displayCalStatusEvent = (EventHandler<ThreeParamEventArgs<bool>>)Delegate.Combine(displayCalStatusEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                displayCalStatusEvent = (EventHandler<ThreeParamEventArgs<bool>>)Delegate.Remove(displayCalStatusEvent, value);
            }
        }

        public event EventHandler CalMethodEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                calMethodEvent = (EventHandler)Delegate.Combine(calMethodEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                calMethodEvent = (EventHandler)Delegate.Remove(calMethodEvent, value);
            }
        }

        public event EventHandler CalTypeEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                calTypeEvent = (EventHandler)Delegate.Combine(calTypeEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                calTypeEvent = (EventHandler)Delegate.Remove(calTypeEvent, value);
            }
        }

        public event EventHandler LineTypeEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                lineTypeEvent = (EventHandler)Delegate.Combine(lineTypeEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                lineTypeEvent = (EventHandler)Delegate.Remove(lineTypeEvent, value);
            }
        }

        public event EventHandler CalPortSelectionEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                calPortSelectionEvent = (EventHandler)Delegate.Combine(calPortSelectionEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                calPortSelectionEvent = (EventHandler)Delegate.Remove(calPortSelectionEvent, value);
            }
        }

        public event EventHandler<ThreeParamEventArgs<bool>> IncludeIsolationEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                includeIsolationEvent = (EventHandler<ThreeParamEventArgs<bool>>)Delegate.Combine(includeIsolationEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                includeIsolationEvent = (EventHandler<ThreeParamEventArgs<bool>>)Delegate.Remove(includeIsolationEvent, value);
            }
        }

        public event EventHandler LoadTypeEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                loadTypeEvent = (EventHandler)Delegate.Combine(loadTypeEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                loadTypeEvent = (EventHandler)Delegate.Remove(loadTypeEvent, value);
            }
        }

        public event EventHandler<ThreeParamEventArgs<bool>> CalCompleteEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                calCompleteEvent = (EventHandler<ThreeParamEventArgs<bool>>)Delegate.Combine(calCompleteEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                calCompleteEvent = (EventHandler<ThreeParamEventArgs<bool>>)Delegate.Remove(calCompleteEvent, value);
            }
        }

        public event EventHandler<ThreeParamEventArgs<CalMeasurementEventArgs>> CalMeasureTableEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                calMeasureTableEvent = (EventHandler<ThreeParamEventArgs<CalMeasurementEventArgs>>)Delegate.Combine(calMeasureTableEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                calMeasureTableEvent = (EventHandler<ThreeParamEventArgs<CalMeasurementEventArgs>>)Delegate.Remove(calMeasureTableEvent, value);
            }
        }

        public event EventHandler RefImpedanceEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                refImpedanceEvent = (EventHandler)Delegate.Combine(refImpedanceEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                refImpedanceEvent = (EventHandler)Delegate.Remove(refImpedanceEvent, value);
            }
        }

        public event EventHandler CompleteNeededMeasurementEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                completeNeededMeasurementEvent = (EventHandler)Delegate.Combine(completeNeededMeasurementEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                completeNeededMeasurementEvent = (EventHandler)Delegate.Remove(completeNeededMeasurementEvent, value);
            }
        }

        public event EventHandler<ThreeParamEventArgs<bool>> CheckAllowThruUpdateEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                checkAllowThruUpdateEvent = (EventHandler<ThreeParamEventArgs<bool>>)Delegate.Combine(checkAllowThruUpdateEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                checkAllowThruUpdateEvent = (EventHandler<ThreeParamEventArgs<bool>>)Delegate.Remove(checkAllowThruUpdateEvent, value);
            }
        }

        public event EventHandler<ThreeParamEventArgs<bool>> IsolationMeasuredChangeEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                isolationMeasuredChangeEvent = (EventHandler<ThreeParamEventArgs<bool>>)Delegate.Combine(isolationMeasuredChangeEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                isolationMeasuredChangeEvent = (EventHandler<ThreeParamEventArgs<bool>>)Delegate.Remove(isolationMeasuredChangeEvent, value);
            }
        }

        /// <summary>
        /// The action constructor sets both flags to false. No code shown here sets them to
        /// anything else.
        /// </summary>
        internal bool InCalOptions => inCalOptions;

        public bool InHybridCal => inHybridCal;

        /// <summary>
        /// This is set to false in the action constructor and is not persisted.
        /// </summary>
        internal bool InSecondStageMeasurement
        {
            get
            {
                return inSecondStageMeasurement;
            }
            set
            {
                inSecondStageMeasurement = value;
            }
        }

        public IRFCalCoefficientCollection CoefficientsCollection
        {
            get
            {
                return coefficientsCollection;
            }
            set
            {
                coefficientsCollection = value;
            }
        }

        public IAutoCalConfigColl AutoCalConfigColl
        {
            get
            {
                return m_AutoCalConfigColl;
            }
            set
            {
                m_AutoCalConfigColl = value;
            }
        }

        /// <summary>
        /// The interpolated coefficients win only when CalStatus and Interpolation are both true
        /// and an interpolative collection exists. For example, with interpolation on but no
        /// interpolative collection, as after a restore, the stored coefficientsCollection is
        /// returned.
        /// </summary>
        public IRFCalCoefficientCollection ActiveCoefficientsCollection
        {
            get
            {
                if (CalStatus && Interpolation && InterpolativeCoefficientCollection != null)
                {
                    return interpolativeCoefficientCollection;
                }
                return coefficientsCollection;
            }
        }

        public IRFCalCoefficientCollection InterpolativeCoefficientCollection
        {
            get
            {
                return interpolativeCoefficientCollection;
            }
            set
            {
                interpolativeCoefficientCollection = value;
            }
        }

        /// <summary>
        /// This constructor builds only the auto-cal configuration and the data filter. It leaves
        /// the bit fields, CalActionNeeded and ExistingCal unset, unlike the action constructor.
        /// </summary>
        internal RFCalibrator()
        {
            m_AutoCalConfigColl = new AutoCalConfigCollection(this);
            mobius2 = ((SystemControl)SysCtrl).HamClass.HamFactory.GetDifClass().GetDataFilter();
        }

        /// <summary>
        /// The fields are built in order. Any exception is written to the event log and not
        /// rethrown, so a failure part way leaves only the fields assigned before it, and the
        /// caller still receives an object.
        /// </summary>
        internal RFCalibrator(IIActionClass action)
            : base(action)
        {
            try
            {
                ISystemConfiguration configuration = action.ChannelComponents.SysControl.Configuration;
                calExist = false;
                applyCal = false;
                calCorrectedStatus = RFCalApplyStatusEnum.EMPTY;
                isSimulatedCal = false;
                // The needed and complete collections get the same port count, so the two can be
                // compared port by port.
                measurementCompleteBitField = new CalMeasurementBitFieldCollection(configuration.MaxPortsAvailableWithExtTestSetIntVal);
                measurementNeededBitField = new CalMeasurementBitFieldCollection(configuration.MaxPortsAvailableWithExtTestSetIntVal);
                transMeasurementCompleteBitField = new CalTransMeasurementBitFieldCollection(1);
                transMeasurementNeededBitField = new CalTransMeasurementBitFieldCollection(1);
                CalActionNeeded = new CalActionBitField((CalActionBitField.ActionFlag)0);
                CalActionNeeded.SetOn((CalActionBitField.ActionFlag)4);
                // The action is handed to the existing common-access object when there is one.
                // ExistingCal is then assigned a new CommonRFCalParamAccess built from the
                // channel's components.
                if (CommonRFAccess != null)
                {
                    CommonRFAccess.ActionClass = action;
                }
                ExistingCal = new CommonRFCalParamAccess(ActionClass.ChannelComponents);
                m_AutoCalConfigColl = new AutoCalConfigCollection(this);
                InSecondStageMeasurement = false;
                inCalOptions = false;
                inHybridCal = false;
                mobius2 = ((SystemControl)action.ChannelComponents.SysControl).HamClass.HamFactory.GetDifClass().GetDataFilter();
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in RFCalibrator constructor. ", ex);
            }
        }

        /// <summary>
        /// Each listed CalType maps to the AutoCalType with the same numeric value (7, 1, 2, 3 and
        /// 0). Any other value, for example CalType 5, falls to the default and becomes AutoCalType
        /// 0.
        /// </summary>
        private AutoCalType ConvertToAutoCalType(CalType autoCalType)
        {
            AutoCalType result = (AutoCalType)0;
            switch (autoCalType)
            {
                case (CalType)7:
                    result = (AutoCalType)7;
                    break;
                case (CalType)1:
                    result = (AutoCalType)1;
                    break;
                case (CalType)2:
                    result = (AutoCalType)2;
                    break;
                case (CalType)3:
                    result = (AutoCalType)3;
                    break;
                case (CalType)0:
                    result = (AutoCalType)0;
                    break;
                default:
                    result = (AutoCalType)0;
                    break;
            }
            return result;
        }

        /// <summary>
        /// This is the public entry point that just delegates to CleanUpObjects.
        /// </summary>
        public void Cleanup()
        {
            CleanUpObjects();
        }

        /// <summary>
        /// Each non-null SolX, SSLT, SSST and LRX object is asked to clean up before every field is
        /// set to null. The AC object is only set to null and is not asked to clean up.
        /// </summary>
        internal void CleanUpObjects()
        {
            if (SolxParams != null)
            {
                ((RFCalBase)SolxParams).CleanUpObjects();
            }
            if (SSLTParams != null)
            {
                ((RFCalBase)SSLTParams).CleanUpObjects();
            }
            if (SSSTParams != null)
            {
                ((RFCalBase)SSSTParams).CleanUpObjects();
            }
            if (LRXParams != null)
            {
                ((RFCalBase)LRXParams).CleanUpObjects();
            }
            solxCal = null;
            ssltCal = null;
            ssstCal = null;
            lrxCal = null;
            acCal = null;
            if (commonRFCalAcces != null)
            {
                ((CommonRFCalParamAccess)commonRFCalAcces).CleanUpObjects();
            }
            // The frequency lists are cleared, but both coefficient collections stay referenced.
            // After cleanup they are non-null with empty frequency lists, not null.
            if (coefficientsCollection != null && coefficientsCollection.FrequencyList != null)
            {
                coefficientsCollection.FrequencyList.Clear();
            }
            if (interpolativeCoefficientCollection != null && interpolativeCoefficientCollection.FrequencyList != null)
            {
                interpolativeCoefficientCollection.FrequencyList.Clear();
            }
            // These are set to null only after CleanUpObjects has run on commonRFCalAcces above,
            // because that call needs the reference.
            commonRFCalAcces = null;
            ntwkExtraction = null;
            flexCal = null;
            calMerge = null;
            manualAdapterRemoval = null;
        }

        /// <summary>
        /// This is the deserialization constructor, and keys are read in a fixed order. A missing
        /// SolxParams, AutoCal, CalComplete, CalExist, DisplayCalStatus, Interpolation, ApplyCal,
        /// CoefficientsCollection, ExistingCal or CommonRFCalAccess key makes GetValue or
        /// GetBoolean throw. That error is logged and rethrown, so the object is not created.
        /// </summary>
        protected RFCalibrator(SerializationInfo info, StreamingContext context)
        {
            try
            {
                solxCal = (RFCalSolX)info.GetValue("SolxParams", typeof(RFCalSolX));
                // SSLT and SSST are read in their own empty catch blocks, so a stream without them
                // still loads and the fields stay null.
                try
                {
                    ssltCal = (RFCalSSLT)info.GetValue("SSLTParams", typeof(RFCalSSLT));
                }
                catch
                {
                }
                try
                {
                    ssstCal = (RFCalSSST)info.GetValue("SSSTParams", typeof(RFCalSSST));
                }
                catch
                {
                }
                acCal = (RFCalAC)info.GetValue("AutoCal", typeof(RFCalAC));
                calComplete = info.GetBoolean("CalComplete");
                calExist = info.GetBoolean("CalExist");
                displayCalStatus = info.GetBoolean("DisplayCalStatus");
                interpolation = info.GetBoolean("Interpolation");
                applyCal = info.GetBoolean("ApplyCal");
                coefficientsCollection = (IRFCalCoefficientCollection)info.GetValue("CoefficientsCollection", typeof(IRFCalCoefficientCollection));
                existingCalStructures = (ICommonRFCalParams)info.GetValue("ExistingCal", typeof(ICommonRFCalParams));
                commonRFCalAcces = (IICommonRFCalParamAccess)info.GetValue("CommonRFCalAccess", typeof(IICommonRFCalParamAccess));
                // The GetValue check on LRXParams skips the block when the stored value is null,
                // which GetObjectData writes when there is no LRX object. A missing key throws
                // instead and is logged. In that case ManualAdapterRemoval is not read either,
                // because it comes after LRXParams in the same block.
                try
                {
                    if (info.GetValue("LRXParams", typeof(RFCalLRX)) != null)
                    {
                        lrxCal = (RFCalLRX)info.GetValue("LRXParams", typeof(RFCalLRX));
                        // This relies on commonRFCalAcces having been read above. Moving this
                        // block earlier would leave the restored LRX object pointing at null.
                        lrxCal.CommonRFStructures = commonRFCalAcces;
                    }
                    if (info.GetValue("ManualAdapterRemoval", typeof(IManualAdapterRemoval)) != null)
                    {
                        manualAdapterRemoval = (IManualAdapterRemoval)info.GetValue("ManualAdapterRemoval", typeof(IManualAdapterRemoval));
                    }
                }
                catch (Exception ex)
                {
                    MtELWrapper.WriteErrorToEventLog("No LRL and Manual adaptercal info from this recall file.", ex);
                }
                // SSLT and SSST are read a second time here together with the later optional
                // parts. The first missing key stops the rest of this block: for example, without
                // a CalMerge key, NtwkExtraction, FlexibleCal and HybridCal all stay null.
                try
                {
                    ssltCal = (RFCalSSLT)info.GetValue("SSLTParams", typeof(RFCalSSLT));
                    ssstCal = (RFCalSSST)info.GetValue("SSSTParams", typeof(RFCalSSST));
                    calMerge = (ICalMerge)info.GetValue("CalMerge", typeof(ICalMerge));
                    ntwkExtraction = (INetworkExtraction)info.GetValue("NtwkExtraction", typeof(INetworkExtraction));
                    flexCal = (IFlexCal)info.GetValue("FlexibleCal", typeof(IFlexCal));
                    hybridCal = (IHybridCal)info.GetValue("HybridCal", typeof(IHybridCal));
                }
                catch (Exception ex2)
                {
                    MtELWrapper.WriteErrorToEventLog("No Flexible cal from this recall file.", ex2);
                }
                // Sweep configuration and the mode status flags are optional. If any of them is
                // absent the error is dropped without logging, and any value not yet read keeps
                // its default.
                try
                {
                    CalSweepConfiguration = (AppConfigType)info.GetValue("CalSweepConfiguration", typeof(AppConfigType));
                    SimultaneousModeCalStatus = info.GetBoolean("SimultaneousModeCalStatus");
                    SequentialModeCalStatus = info.GetBoolean("SequentialModeCalStatus");
                }
                catch (Exception)
                {
                }
            }
            catch (Exception ex3)
            {
                MtELWrapper.WriteErrorToEventLog("Error in serialization of RFCalibrator.", ex3);
                throw;
            }
        }

        /// <summary>
        /// This writes the keys read back by the serialization constructor, and the two sets of
        /// names must match exactly. The interpolative collection, the bit fields, isSimulatedCal
        /// and calCorrectedStatus are not written. Any failure outside the HybridCal write is
        /// logged and rethrown to the serializer.
        /// </summary>
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                info.AddValue("SolxParams", (object)solxCal);
                info.AddValue("SSLTParams", (object)ssltCal);
                info.AddValue("SSSTParams", (object)ssstCal);
                info.AddValue("LRXParams", (object)lrxCal);
                info.AddValue("CalSweepConfiguration", (object)CalSweepConfiguration);
                info.AddValue("SimultaneousModeCalStatus", SimultaneousModeCalStatus);
                info.AddValue("SequentialModeCalStatus", SequentialModeCalStatus);
                info.AddValue("AutoCal", (object)acCal);
                info.AddValue("CalComplete", calComplete);
                info.AddValue("CalExist", calExist);
                info.AddValue("DisplayCalStatus", displayCalStatus);
                info.AddValue("Interpolation", interpolation);
                info.AddValue("ApplyCal", applyCal);
                info.AddValue("CoefficientsCollection", (object)coefficientsCollection);
                info.AddValue("ExistingCal", (object)existingCalStructures);
                info.AddValue("CommonRFCalAccess", (object)commonRFCalAcces);
                info.AddValue("ManualAdapterRemoval", (object)manualAdapterRemoval);
                info.AddValue("CalMerge", (object)calMerge);
                info.AddValue("NtwkExtraction", (object)ntwkExtraction);
                info.AddValue("FlexibleCal", (object)flexCal);
                try
                {
                    // Only the HybridCal write is wrapped so that its failure is dropped, leaving
                    // the stream without that key. The reader tolerates that because HybridCal is
                    // the last value read in its block.
                    info.AddValue("HybridCal", (object)hybridCal);
                }
                catch (Exception)
                {
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of RFCalibrator", ex);
                throw;
            }
        }

        /// <summary>
        /// This returns false without asking the data filter unless ValleNor is 1 or 0 and mobius2
        /// exists. Otherwise it returns whatever the data filter reports.
        /// </summary>
        private bool QDataValid()
        {
            bool result = false;
            if (SysCtrl.ValleNor == (ValleNor)1 || SysCtrl.ValleNor == (ValleNor)0)
            {
                if (mobius2 != null)
                {
                    result = mobius2.QDataValid();
                }
            }
            return result;
        }

        /// <summary>
        /// This does not touch the data filter. It is true only for ValleNor 1 or 0 when a thru
        /// update can be measured and the existing calibration has HighSensitivity set, which is
        /// the same gate that the QData save and load use.
        /// </summary>
        private bool QDataPresent()
        {
            bool result = false;
            if (SysCtrl.ValleNor == (ValleNor)1 || SysCtrl.ValleNor == (ValleNor)0)
            {
                if (CanMeasureThruUpdate() && ((IICommonRFCalParamAccess)ExistingCal).HighSensitivity)
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// The file name is the serialization folder path with the channel number and "QData.XML"
        /// appended directly. For example, channel 2 gives the folder path followed by
        /// "2QData.XML". The conditions match SerializeRFCal, so only a file that this
        /// configuration would have written is read.
        /// </summary>
        internal void DeserializeQData()
        {
            if (SysCtrl.ValleNor == (ValleNor)1 || SysCtrl.ValleNor == (ValleNor)0)
            {
                if (CanMeasureThruUpdate() && ((IICommonRFCalParamAccess)ExistingCal).HighSensitivity && mobius2 != null)
                {
                    string filePath = Utlities.getPath(Utlities.PATHCONSTANTS.SERIALIZATION) + ChanNum + "QData.XML";
                    mobius2.DeserializeQData(filePath);
                }
            }
        }

        /// <summary>
        /// The whole save runs under the channel's sync object, which Monitor.Exit releases in the
        /// finally block. Errors are only logged, so a failed save is not reported to the caller.
        /// </summary>
        internal void SerializeRFCal()
        {
            object syncObject = base.ChannelComponents.ChannelSynObject;
            Monitor.Enter(syncObject);
            try
            {
                // A calibration in progress is aborted first, so the stream holds the state after
                // the abort rather than a partly measured calibration.
                if (InRFCalState)
                {
                    AbortCal();
                }
                // The stream name is the channel number followed by "RFCalibrator", for example
                // "1RFCalibrator" for channel 1. Writing it goes through GetObjectData.
                new BinarySerializer<RFCalibrator>(((object)ChanNum).ToString() + "RFCalibrator").ToStream(this);
                // QData is written after the main stream under the same ValleNor, thru-update,
                // HighSensitivity and mobius2 conditions that DeserializeQData checks, and to the
                // same file path.
                if (SysCtrl.ValleNor == (ValleNor)1 || SysCtrl.ValleNor == (ValleNor)0)
                {
                    if (CanMeasureThruUpdate() && ((IICommonRFCalParamAccess)ExistingCal).HighSensitivity && mobius2 != null)
                    {
                        string filePath = Utlities.getPath(Utlities.PATHCONSTANTS.SERIALIZATION) + ChanNum + "QData.XML";
                        mobius2.SerializeQData(filePath);
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in serialization of RFCalibrator.", ex);
            }
            finally
            {
                Monitor.Exit(syncObject);
            }
        }
    }
}
