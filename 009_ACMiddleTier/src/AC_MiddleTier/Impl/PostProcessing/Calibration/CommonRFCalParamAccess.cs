using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTier.Impl.ActionClass;
using System.Runtime.Serialization;
using AC_MiddleTierPublic.VNAException;
using Rendalor.Calibration;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.Sweep;


namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    /// <summary>
    /// Marked Serializable and implementing ISerializable, so the serialization constructor and
    /// GetObjectData alone define the stored form. Fields that GetObjectData does not write start
    /// after deserialization from their initializers, or null when they have none. These include
    /// the display snapshot, the saved point counts and the links to the factory, base cal and
    /// channel.
    /// </summary>
    [Serializable]
    internal class CommonRFCalParamAccess : IICommonRFCalParamAccess, ICommonRFCalParams, ISerializable, IIHybridCalAcess
    {
        #region Serialization attributes for editing properties
        /// <summary>
        /// Backing field of PortSelection. The constructor and AssignExistCalPortSelection also
        /// write it directly, which skips the setter's XYZA port, cal-list and thru updates.
        /// </summary>
        private MTEnum.CalPort portSelection;
        private bool includeIsolation;
        private double start;
        private double stop;
        private double cwFreq;
        private bool cwMode;
        private CalKitConst.MicrostripKitId microstripKitId;
        /// <summary>
        /// Number of ports the current cal type needs, assigned by AssignCalPortsUsed; its setter
        /// re-checks PortSelection against it.
        /// </summary>
        private PortNumberEnum calPortsUsed;
        /// <summary>
        /// Minimum count of included thru pairs, enforced by ValidateMinThruSelected and stored
        /// under the key MinThrus.
        /// </summary>
        private int minThrusNeeded;
        /// <summary>
        /// Thru pair models keyed by port pair. The public constructor does not create this
        /// dictionary, so it stays null until assigned or deserialized, and
        /// SetToDefaultTransmissionPorts needs it to exist.
        /// </summary>
        private IDictionary<TransmissionPort, IThruRecipModel> transmissionPorts;
        /// <summary>
        /// Pairs that were included when an autocal CalN4 setup was saved;
        /// AssignAutocalThrusIfNeedTo reapplies them.
        /// </summary>
        private IDictionary<TransmissionPort, bool> autocalAdditionalThrus;
        private bool boxbackwards;
        private bool usetruethru;
        private bool useautosense;
        private bool adaptertoleft;
        private double adapterlength;
        /// <summary>
        /// Individual ports of the current PortSelection, filled by AssignCorrespondingXYZAPorts;
        /// slots beyond the selection hold NOT_USED.
        /// </summary>
        private PortNumberEnum portX, portY, portZ, portA;
        #region CalSetups
        /// <summary>
        /// Cal measurement in progress. The public property raises an event and toggles the front
        /// panel, while SetStageForSecondMeasurement writes this field without either.
        /// </summary>
        private bool inRFCalMeasurementState;
        /// <summary>
        /// Channel is in RF cal mode; together with calInitiated it decides whether a change of cal
        /// method or type reorders the base cal at once.
        /// </summary>
        private bool inRFCalState;
        private IIActionClass actionClass;
        protected IIApplicationAccessPoint channelComponents;
        private bool calInitiated;
        /// <summary>
        /// Set at runtime and not serialized; InitializeBaseCal orders baseCal from this factory.
        /// </summary>
        private CalFactory calFactory;
        private BaseCal baseCal;
        /// <summary>
        /// Cached from SysCtrl.IsNiDeviceCtrl by SetLocalNIControlFlag.
        /// </summary>
        private bool niCtrl = false;
        
        /// <summary>
        /// Raised by the InRFCalState setter, only when the value changes, with a
        /// OneParamEventArg&lt;bool&gt; carrying the new state. The accessors are synchronized on
        /// this instance, so concurrent subscribe and unsubscribe calls are serialized against each
        /// other.
        /// </summary>
        public event EventHandler RFCalStateChangeEvent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { bx = (EventHandler)Delegate.Combine(bx, value); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { bx = (EventHandler)Delegate.Remove(bx, value); }
        }
        private EventHandler bx;

        /// <summary>
        /// Raised by the InRFCalMeasurementState setter on every assignment, changed or not, with a
        /// OneParamEventArg&lt;bool&gt; carrying the assigned value.
        /// </summary>
        public event EventHandler RFCalMeasurementStateEvent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { bz = (EventHandler)Delegate.Combine(bz, value); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { bz = (EventHandler)Delegate.Remove(bz, value); }
        }
        private EventHandler bz;
        /// <summary>
        /// sweepCountNeeded is stored by SweepCountNeededForMeasurement; sweepCount counts
        /// end-of-sweep events and is reset only when CurrentMeasurement is set to NULL.
        /// </summary>
        private int sweepCountNeeded = 0;
        private int sweepCount = 0;
        /// <summary>
        /// Backing field of DoneDataCollection; the end-of-sweep handler sets it once enough sweeps
        /// have finished.
        /// </summary>
        private bool startDataCollection;
        /// <summary>
        /// Record whether this instance is subscribed to the restart and end-of-sweep events. The
        /// ListenToStart and ListenForEnd setters use them to avoid subscribing twice or removing a
        /// handler that was never added.
        /// </summary>
        private bool listenToStartEvent;
        private bool listenToEndSweepEvent;

        private IIRFCalibratorCalAction calActions;

        /// <summary>
        /// Hold function that leaving the measurement state restores for non-autocal methods.
        /// </summary>
        private MTEnum.HoldFunctionEnum holdState;

        #endregion
        private IRFCalibrator parent;
        #region Display
        private IITraceColDisplaySetup displaySetup;
        /// <summary>
        /// True between SaveDisplaySetup and RecoverDisplaySetup; recovery and
        /// SetIsolMeasuredOnAbort do nothing while it is false.
        /// </summary>
        private bool setupAlreadySave = false;
        #endregion

        #region Data
        private bool calStatusBeforeCal;
        #endregion
        /// <summary>
        /// Coefficient collection filled by SaveDisplaySetup when a cal exists.
        /// RecoverCoefficientAfterAbort writes it back; RecoverDisplaySetup and ClearTempCoeff drop
        /// it.
        /// </summary>
        private RFCalCoefficientCollection tempCoeff = null;
        /// <summary>
        /// Sweep type the cal was made with, as set by AssignExistingCal or deserialization;
        /// SaveDisplaySetup checks it for the frequency sweep with linear power case.
        /// </summary>
        private SweepTypeEnum calSweepType;
        private IISegSweepSetup segSetup;
        private IMsCalSetup msSetup;
        private IBBWaveCalSetup bbSetup;
        private IRFPowerSweepPortPowerCollection powerSweepSetup;
        private bool isolationMeasured;
        private IWaveguideModel waveGuideParams;
        private bool inTwoMeasurementMode;
        /// <summary>
        /// Set by SaveDisplaySetup when it moved a FREQ_SWEP_W_LINEAR_PWR cal onto a LINEAR sweep;
        /// cleared by RecoverDisplaySetup after switching back.
        /// </summary>
        private bool isInPowerSweepSweptFreq = false;
        /// <summary>
        /// Whether port powers were coupled before SaveDisplaySetup uncoupled them; recovery
        /// re-couples only in that case.
        /// </summary>
        private bool savedIsCouple;
        #endregion

        #region Calibration parameters
        /// <summary>
        /// Field initializers run before the serialization constructor's body as well, so these
        /// defaults also hold for any value that deserialization does not overwrite.
        /// </summary>
        private CalMethod calMethod = CalMethod.IF_CORRECTION;
        private LineType lineType = LineType.COAX;
        private CalType calType = CalType.CalT;
#pragma warning restore 169,414
        private CalType mainCalType = CalType.CalT;
        private int calPoints = 201;
        private int tempCalPoints = 201;
        private double refImpedance = 50.0;
        private CalPort measuredPort = CalPort.PORT_12;

        private CalMeasurementType currentMeasurement = CalMeasurementType.NULL;
        private CalMethod prevMethod = CalMethod.IF_CORRECTION;
        private CalMethod prevACMethod = CalMethod.AUTOCAL_3; 

        private ICalPortUsed isPortUsedInCal;
        private ITwoPortCalSubSetCollection twoPortSubSets;
        private ITFRCalSubSetCollection tfrSubSets;
        private IDictionary<CalPort, CalType> calLists;
        private ILoadTypeSubSetCollection loadTypes;
        /// <summary>
        /// Point counts saved by SaveDisplaySetup for the active sweep type. savedDisplayNumPoints
        /// is used only for FREQ_SWEP_W_LINEAR_PWR, where both the power sweep count and the
        /// frequency sweep count are kept.
        /// </summary>
        private int savedNumPoints = 2;
        private int savedDisplayNumPoints = 2;
        /// <summary>
        /// Source power per port saved before SaveDisplaySetup overwrites the linear frequency
        /// sweep powers; four slots indexed by the integer value of PortNumberEnum.
        /// </summary>
        private float[] savedSourcePower = new float[4];
        private int nonSinglePwrPoints = 0;
        /// <summary>
        /// Ports the cal can use: 1 on VNA_3GHz_Dual, 4 with the external ports test set, 2
        /// otherwise. A stored 4 is cut to 2 whenever the test set is found off.
        /// </summary>
        private int availablePorts = 2;
        /// <summary>
        /// Receiver configuration of the cal; deserialization infers it from the multiple source or
        /// broadband setup when it is stored as UNSPECIFIED.
        /// </summary>
        private MTEnum.AppConfigType rcvrConfig;
        private bool highSensitivity;
        #endregion

        #region Accessors
        public bool InPowerSweepSweptFreq
        {
            get { return isInPowerSweepSweptFreq; }
        }

        public bool InTwoMeasurementsMode
        {
            get { return inTwoMeasurementMode; }
            set { inTwoMeasurementMode = value; }
        }

        /// <summary>
        /// Turns on the given flags in the cal action's needed set, then asks it to act on them;
        /// CalActions must be assigned first.
        /// </summary>
        public void SetCalActions(CalActionBitField.ActionFlag flags)
        {
            calActions.CalActionNeeded.SetOn(flags);
            calActions.CheckNeededAction();
        }

        public IRFCalibrator Parent
        {
            get { return parent; }
            internal set { parent = value; }
        }

        public MTEnum.HoldFunctionEnum HoldStateBeforeMeasurement
        {
            get { return holdState; }
            set { holdState = value; }
        }

        public IIRFCalibratorCalAction CalActions
        {
            get { return calActions; }
            set { calActions = value; }
        }

        /// <summary>
        /// Resolves through ChannelComponents, so it is null until an access point is set, as
        /// during deserialization. A NullReferenceException raised while resolving is also turned
        /// into null.
        /// </summary>
        public ISystemControl SysCtrl
        {
            get
            {
                try
                {
                    if (ChannelComponents != null)
                    {
                        return ChannelComponents.SysControl;
                    }
                    return null;
                }
                catch (NullReferenceException)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Null whenever SysCtrl is null; AvailablePorts and GetObjectData test for that before
        /// reading the test set state.
        /// </summary>
        public ISystemConfiguration SysConfig
        {
            get
            {
                try
                {
                    if (SysCtrl != null)
                    {
                        return SysCtrl.Configuration;
                    }
                    return null;
                }
                catch (NullReferenceException)
                {
                    return null;
                }
            }
        }
        #endregion

        #region Constructor
        public CommonRFCalParamAccess(IIApplicationAccessPoint appAccess)
        {
            // Stored first because every later step reads SysCtrl, which resolves through this
            // access point.
            channelComponents = appAccess;
            CalPortUsed used = new CalPortUsed(PortNumberEnum.PORT_4);
            // The two-port and TFR sub-set collections must exist before CalType is assigned
            // below, since SetMainCalType and AssignCalPortsUsed read them.
            twoPortSubSets = new TwoPortCalSubsetCollection(CalNum.CalB, this, SysCtrl.ValleNor);
            tfrSubSets = new TFRCalSubSetCollection(TransmissionPort.PORT_34, this, SysCtrl.ValleNor);
            IsPortUsedInCal = used;
            Parent = parent;

            // CalMethod already holds IF_CORRECTION from its initializer, so no base cal reinit
            // happens. The setter still runs AssignCalPortsUsed for the current calType, which
            // gives CalT one port and no thru minimum.
            CalMethod = CalMethod.IF_CORRECTION;
            LineType = LineType.COAX;
            CalInitiated = false;
            InRFCalMeasurementState = false;
            InRFCalState = false;
            DoneDataCollection = false;
            IncludeIsolation = false;
            CalPoints = 201;
            TempCalPoints = 201;
            // Each model branch sets its own default cal type, frequency range, CW frequency, port
            // selection and trace display. For a ValleNor outside these four they keep their field
            // defaults, and displaySetup stays null because the DisplaySetup getter knows the same
            // four models only.
            if (SysCtrl.ValleNor == ValleNor.HMC)
            {
                CalType = CalType.CalT;
                StartFrequency = 10E6;
                StopFrequency = 6E9;
                start = 10E6;
                stop = 6E9;
                cwFreq = 10E6;
                mainCalType = CalType.CalT;
                portSelection = CalPort.PORT_1;
                displaySetup = new TraceColDisplaySetup(TraceEnum.TR3);
            }
            else if (SysCtrl.ValleNor == ValleNor.MBTR)
            {
                CalType = CalType.Cal1ThruN;
                StartFrequency = 50e3;
                StopFrequency = 8.5e9;
                start = 50e3;
                stop = 8.5e9;
                cwFreq = 50e3;
                mainCalType = CalType.Cal1ThruN;
                portSelection = CalPort.PORT_12;
                displaySetup = new TraceColDisplaySetup(TraceEnum.TR15);
            }
            else if (SysCtrl.ValleNor == ValleNor.VNA_3GHz)
            {
                CalType = CalType.Cal1ThruN;
                StartFrequency = 1e6;
                StopFrequency = 43.5e9;
                start = 1e6;
                stop = 43.5e9;
                cwFreq = 1e6;
                mainCalType = CalType.Cal1ThruN;
                portSelection = CalPort.PORT_12;
                displaySetup = new TraceColDisplaySetup(TraceEnum.TR15);
            }
            else if (SysCtrl.ValleNor == ValleNor.VNA_3GHz_Dual)
            {
                CalType = CalType.CalT;
                StartFrequency = 150E3;
                StopFrequency = 6E9;
                start = 150E3;
                stop = 6E9;
                cwFreq = 150E3;
                mainCalType = CalType.CalT;
                portSelection = CalPort.PORT_1;
                displaySetup = new TraceColDisplaySetup(TraceEnum.TR15);
            }
            CurrentMeasurement = CalMeasurementType.NULL;
            MicrostripKitId = CalKitConst.MicrostripKitId.KIT_NUM_1;
            RefImpedance = 50.0;
            boxbackwards = false;
            usetruethru = false;
            // Autosense starts off with the external ports test set on, matching the useAutoSense
            // setter, which refuses to turn it on in that case.
            if (SysCtrl.Configuration.IsExternalPortsTestSetOn)
            {
                useautosense = false;
            }
            else
            {
                useautosense = true;
            }
            adaptertoleft = true;
            adapterlength = 0.0;
            msSetup = new MsCalSetup();
            bbSetup = new BBWaveCalSetup();
            
            isolationMeasured = false;
            waveGuideParams = new WaveGuideParams();
            powerSweepSetup = new RFPowerSweepPortPowerCollection(SysCtrl.ValleNor);
            // Created before PortSelection is assigned below, because the setter's
            // GenerateCalLists does nothing while the list is null.
            CalLists = new Dictionary<CalPort, CalType>();
            // Assigning through the property fills PortX to PortA and the used-port flags. For the
            // two-port models mainCalType is set before the setter runs GenerateCalLists, which
            // reads it.
            if (SysCtrl.ValleNor == ValleNor.HMC)
            {
                PortSelection = CalPort.PORT_1;
            }
            else if (SysCtrl.ValleNor == ValleNor.MBTR || SysCtrl.ValleNor == ValleNor.VNA_3GHz)
            {
                mainCalType = CalType.Cal1ThruN;
                PortSelection = CalPort.PORT_12;
            }
            else if (SysCtrl.ValleNor == ValleNor.VNA_3GHz_Dual)
            {
                mainCalType = CalType.CalT;
                PortSelection = CalPort.PORT_1;
            }
            else
            {
                // Other models run the setter again with the field's current value, which still
                // fills the XYZA ports and the flags.
                PortSelection = portSelection;
            }
            loadTypes = new LoadTypeSubSetCollection(CalNum.CalD, this);
            // Example: a VNA_3GHz_Dual unit gets 1 port even with the test set on; any other model
            // gets 4 with the test set and 2 without.
            if (SysCtrl.ValleNor == ValleNor.VNA_3GHz_Dual)
            {
                availablePorts = 1;
            }
            else if (SysCtrl.Configuration.IsExternalPortsTestSetOn)
            {
                availablePorts = 4;
            }
            else
            {
                availablePorts = 2;
            }
            autocalAdditionalThrus = new Dictionary<TransmissionPort, bool>();
            // Goes through the property, which keeps the value only on HMC.
            HighSensitivity = false;
            rcvrConfig = MTEnum.AppConfigType.UNSPECIFIED;
        }
        #endregion

        #region Deserialization and serialization
        /// <summary>
        /// This is the constructor needed by the Serializable framework to deserialize this class
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected CommonRFCalParamAccess(SerializationInfo info, StreamingContext context)
        {
            // Keys read outside the inner try blocks are required: GetValue throws
            // SerializationException for a missing key, and the outer catch rethrows it, so the
            // whole object fails to load.
            try
            {
                // Cals saved before the record existed have none: they keep the empty record.
                foreach (SerializationEntry entry in info)
                {
                    if (entry.Name == "SyntheticCalRecord" && entry.Value != null)
                    {
                        syntheticCalRecord = (SyntheticCalRecord)entry.Value;
                    }
                }
                // A saved autocal method is not restored; it loads as IF_CORRECTION, so the method
                // must be chosen again after loading.
                calMethod = (MTEnum.CalMethod)info.GetValue("CalMethod", typeof(MTEnum.CalMethod));
                if (calMethod == MTEnum.CalMethod.AUTOCAL_2P1T || 
                    calMethod == MTEnum.CalMethod.AUTOCAL_2P2T ||
                    calMethod == MTEnum.CalMethod.AUTOCAL_3)
                {
                    calMethod = MTEnum.CalMethod.IF_CORRECTION;
                }
                lineType = (MTEnum.LineType)info.GetValue("LineType", typeof(MTEnum.LineType));
                calType = (MTEnum.CalType)info.GetValue("CalType", typeof(MTEnum.CalType));
                includeIsolation = info.GetBoolean("IncludeIsolation");
                start = info.GetDouble("StartFreq");
                stop = info.GetDouble("StopFreq");
                calPoints = info.GetInt32("CalPoints");
                tempCalPoints = info.GetInt32("TempCalPoints");
                portSelection = (MTEnum.CalPort)info.GetValue("PortSelection", typeof(MTEnum.CalPort));
                measuredPort = (MTEnum.CalPort)info.GetValue("MeasuredPort", typeof(MTEnum.CalPort));
                microstripKitId = (CalKitConst.MicrostripKitId)info.GetValue("MicrostripKitId", typeof(CalKitConst.MicrostripKitId));
                calPortsUsed = (PortNumberEnum)info.GetValue("CalPortsUsed", typeof(PortNumberEnum));
                transmissionPorts = (IDictionary<TransmissionPort, IThruRecipModel>)info.GetValue("transmissionPorts", typeof(IDictionary<TransmissionPort, IThruRecipModel>));
                refImpedance = info.GetDouble("RefImpedance");
                boxbackwards = info.GetBoolean("Boxbackwards");
                usetruethru = info.GetBoolean("Usetruethru");
                useautosense = info.GetBoolean("Useautosense");
                adaptertoleft = info.GetBoolean("Adaptertoleft");
                adapterlength = info.GetDouble("Adapterlength");
                portX = (PortNumberEnum)info.GetValue("PortX", typeof(PortNumberEnum));
                portY = (PortNumberEnum)info.GetValue("PortY", typeof(PortNumberEnum));
                portZ = (PortNumberEnum)info.GetValue("PortZ", typeof(PortNumberEnum));
                portA = (PortNumberEnum)info.GetValue("PortA", typeof(PortNumberEnum));
                cwMode = info.GetBoolean("CwMode");
                cwFreq = info.GetDouble("CwFreq");
                calSweepType = (MTEnum.SweepTypeEnum)info.GetValue("SweepType", typeof(MTEnum.SweepTypeEnum));
                segSetup = (IISegSweepSetup)info.GetValue("SegSweepSetup", typeof(IISegSweepSetup));
                msSetup = (IMsCalSetup)info.GetValue("MsSetup", typeof(IMsCalSetup));
                isolationMeasured = info.GetBoolean("IsolationMeasured");
                waveGuideParams = (IWaveguideModel)info.GetValue("WaveGuideParams", typeof(IWaveguideModel));
                powerSweepSetup = (IRFPowerSweepPortPowerCollection)info.GetValue("PowerSweepSetup", typeof(IRFPowerSweepPortPowerCollection));
                // Optional group. The first missing key aborts the rest of the group; fields it
                // did not reach keep their initializer values, or stay null and are rebuilt below.
                try
                {
                    bbSetup = (IBBWaveCalSetup)info.GetValue("BBWaveSetup", typeof(IBBWaveCalSetup));
                    isPortUsedInCal = (ICalPortUsed)info.GetValue("IsPortUsedInCal", typeof(ICalPortUsed));
                    minThrusNeeded = info.GetInt32("MinThrus");
                    twoPortSubSets = (ITwoPortCalSubSetCollection)info.GetValue("CalSubSets", typeof(ITwoPortCalSubSetCollection));
                    tfrSubSets = (ITFRCalSubSetCollection)info.GetValue("TFRCalSubSets", typeof(ITFRCalSubSetCollection));
                    calLists = (IDictionary<CalPort, CalType>)info.GetValue("CalLists", typeof(IDictionary<CalPort, CalType>));
                    mainCalType = (CalType)info.GetValue("MainCalType", typeof(CalType));
                    loadTypes = (ILoadTypeSubSetCollection)info.GetValue("LoadTypes", typeof(ILoadTypeSubSetCollection));
                    availablePorts = info.GetInt32("NPorts");
                    autocalAdditionalThrus = (IDictionary<TransmissionPort, bool>)info.GetValue("AutocalThrus", typeof(IDictionary<TransmissionPort, bool>));
                }
                catch (Exception) { }
                // A receiver configuration stored as UNSPECIFIED or as the raw value 9999 is
                // inferred: MULT_SOURCE if the multiple source setup applies in cal, otherwise
                // BB_FUND if the broadband setup does, otherwise left as read.
                try
                {
                    rcvrConfig = (MTEnum.AppConfigType)info.GetValue("RcvrConfig", typeof(MTEnum.AppConfigType));
                    if (rcvrConfig == MTEnum.AppConfigType.UNSPECIFIED || (int)rcvrConfig == 9999)
                    {
                        if (MultipleSrcSetup.MsApplyInCal) rcvrConfig = MTEnum.AppConfigType.MULT_SOURCE;
                        else if (BBWaveSetup.ApplyInCal) rcvrConfig = MTEnum.AppConfigType.BB_FUND;
                    }
                }
                catch (Exception) { }
                // Collections still null after reading are rebuilt with the same defaults as the
                // public constructor; an exception here is logged, not thrown.
                try
                {
                    if (calLists == null)
                    {
                        calLists = new Dictionary<CalPort, CalType>();
                    }
                    if (loadTypes == null)
                    {
                        loadTypes = new LoadTypeSubSetCollection(CalNum.CalD, this);
                    }
                    if (twoPortSubSets == null)
                    {
                        twoPortSubSets = new TwoPortCalSubsetCollection(CalNum.CalB, this, SysCtrl.ValleNor);
                    }
                    if (tfrSubSets == null)
                    {
                        tfrSubSets = new TFRCalSubSetCollection(TransmissionPort.PORT_34, this, SysCtrl.ValleNor);
                    }
                    if (isPortUsedInCal == null)
                    {
                        CalPortUsed used = new CalPortUsed(PortNumberEnum.PORT_4);
                        IsPortUsedInCal = used;
                    }
                }
                catch (Exception ex)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught in deserialization of CommonRFCalParamAccess", ex);
                }
                try
                {
                    // Goes through the property; with no access point yet, SysCtrl is null and the
                    // setter reads the model from the root factory, keeping the value only on HMC
                    // and storing false elsewhere.
                    HighSensitivity = info.GetBoolean("HighSensitivity");
                }
                catch (Exception)
                {
                }
            }
            catch
            {
                throw; //this will be noted by the serialization framework that the exception is thrown.
                //It will then check to set default to the member
            }
        }

        /// <summary>
        /// This is the method needed to be implemented to serialize the class
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // Each key written here must match the name the serialization constructor reads.
                // The outer keys are the ones it requires, apart from SyntheticCalRecord, which it
                // finds by enumerating the entries and may lack.
                info.AddValue("CalMethod", calMethod);
                info.AddValue("SyntheticCalRecord", syntheticCalRecord);
                info.AddValue("LineType", lineType);
                info.AddValue("CalType", calType);
                info.AddValue("IncludeIsolation", includeIsolation);
                info.AddValue("StartFreq", start);
                info.AddValue("StopFreq", stop);
                info.AddValue("CalPoints", calPoints);
                info.AddValue("TempCalPoints", tempCalPoints);
                info.AddValue("PortSelection", portSelection);
                info.AddValue("MeasuredPort", measuredPort);
                info.AddValue("MicrostripKitId", microstripKitId);
                info.AddValue("CalPortsUsed", calPortsUsed);
                info.AddValue("transmissionPorts", transmissionPorts);
                info.AddValue("RefImpedance", refImpedance);
                info.AddValue("Boxbackwards", boxbackwards);
                info.AddValue("Usetruethru", usetruethru);
                info.AddValue("Useautosense", useautosense);
                info.AddValue("Adaptertoleft", adaptertoleft);
                info.AddValue("Adapterlength", adapterlength);
                info.AddValue("PortX", portX);
                info.AddValue("PortY", portY);
                info.AddValue("PortZ", portZ);
                info.AddValue("PortA", portA);
                info.AddValue("CwMode", cwMode);
                info.AddValue("CwFreq", cwFreq);
                info.AddValue("SweepType", calSweepType);
                info.AddValue("SegSweepSetup", segSetup);
                info.AddValue("MsSetup", msSetup);
                info.AddValue("IsolationMeasured", isolationMeasured);
                info.AddValue("WaveGuideParams", waveGuideParams);
                info.AddValue("PowerSweepSetup", powerSweepSetup);
                
                // An exception in this block is swallowed and the keys after it are not written;
                // the reader's optional group copes with their absence by keeping defaults or
                // rebuilding collections.
                try
                {
                    info.AddValue("BBWaveSetup", bbSetup);
                    info.AddValue("IsPortUsedInCal", isPortUsedInCal);
                    info.AddValue("CalSubSets", twoPortSubSets);
                    info.AddValue("TFRCalSubSets", tfrSubSets);
                    info.AddValue("MinThrus", minThrusNeeded);
                    info.AddValue("CalLists", calLists);
                    info.AddValue("MainCalType", mainCalType);
                    info.AddValue("LoadTypes", loadTypes);
                    // A four-port count is stored as two when the external test set is off at save
                    // time, the same correction the AvailablePorts getter makes.
                    if (SysConfig != null && availablePorts == 4 && !SysConfig.IsExternalPortsTestSetOn)
                    {
                        availablePorts = 2;
                    }
                    info.AddValue("NPorts", availablePorts);
                    info.AddValue("AutocalThrus", autocalAdditionalThrus);
                    info.AddValue("RcvrConfig", rcvrConfig);
                    // Written through the property, so any model other than HMC stores false.
                    info.AddValue("HighSensitivity", HighSensitivity);
                }
                catch (Exception) { }
            }
            catch
            {
                throw; //this will be noted by the serialization framework that the exception is thrown.
                //It will then check to set default to the member
            }
        }
        #endregion

        #region helper functions
        /// <summary>
        /// Copies from another instance the runtime links that GetObjectData does not persist: the
        /// action class, cal factory, base cal, cal actions, access point and parent. A
        /// deserialized instance holds none of them until this runs, so SysCtrl, ChanNum and
        /// InitializeBaseCal cannot work on it before then.
        /// </summary>
        public void AssignSerializationObject(IICommonRFCalParamAccess clone)
        {
            this.ActionClass = clone.ActionClass;
            CalFactory = clone.CalFactory;
            BaseCal = clone.BaseCal;
            CalActions = clone.CalActions;
            ChannelComponents = clone.ChannelComponents;
            Parent = clone.Parent;
        }

        internal void CleanUpObjects()
        {
            // After this runs, DisplaySetup builds a fresh snapshot on its next read and LoadType
            // rebuilds loadTypes, but the thru pair dictionary and the cal lists stay null until
            // assigned. An exception is logged and stops the remaining steps.
            try
            {
                //Set to null will force to recreate a deserialization with default param setting
                msSetup = null;
                bbSetup = null;
                segSetup = null;
                waveGuideParams = null;
                powerSweepSetup = null;
                transmissionPorts.Clear();
                transmissionPorts = null;
                DisplaySetup.Traces.Clear();
                calLists.Clear(); 
                calLists = null;
                displaySetup = null;
                AutocalAdditionalThrus.Clear();
                twoPortSubSets = null;
                tfrSubSets = null;
                loadTypes = null;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in CleanUpObjects() of CommonRFCalParamAccess.", ex);
            }
        }

        /// <summary>
        /// Built lazily for the four known models, with a trace collection matching each model's
        /// default; for any other model it stays null.
        /// </summary>
        public IITraceColDisplaySetup DisplaySetup
        {
            get
            {
                if (displaySetup == null)
                {
                    if (SysCtrl.ValleNor == ValleNor.HMC)
                    {
                        displaySetup = new TraceColDisplaySetup(TraceEnum.TR3);
                    }
                    else if (SysCtrl.ValleNor == ValleNor.VNA_3GHz_Dual)
                    {
                        displaySetup = new TraceColDisplaySetup(TraceEnum.TR15);
                    }
                    else if (SysCtrl.ValleNor == ValleNor.MBTR)
                    {
                        displaySetup = new TraceColDisplaySetup(TraceEnum.TR15);
                    }
                    else if (SysCtrl.ValleNor == ValleNor.VNA_3GHz)
                    {
                        displaySetup = new TraceColDisplaySetup(TraceEnum.TR15);
                    }
                }
                return displaySetup;
            }
        }
        /// <summary>
        /// Needs ActionClass, because ChanNum reads the channel number from it.
        /// </summary>
        private IChannel ThisChannel
        {
            get
            {
                return (SysCtrl.ChannelCollection[(int)ChanNum]);
            }
        }

        private ITransmissionReflection ThisApp
        {
            get
            {
                return ThisChannel.TransmisionReflection;
            }
        }

        public bool SetupAlreadySave
        {
            get { return setupAlreadySave; }
            set { setupAlreadySave = value; }
        }
        /// <summary>
        /// True for either segmented sweep type of the channel's current application.
        /// </summary>
        public bool IsInSegSweep()
        {
            bool segOn = false;
            if (SysCtrl.ChannelCollection[(int)this.ChanNum].CurrentApplication.SweepType == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.SEGMENTED_FREQ ||
                    SysCtrl.ChannelCollection[(int)this.ChanNum].CurrentApplication.SweepType == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.SEGMENTED_INDEX)
            {
                segOn = true;
            }
            return segOn;
        }
        /// <summary>
        /// Returns INDEX for any sweep type other than SEGMENTED_FREQ, non-segmented ones included,
        /// so SaveDisplaySetup and RecoverDisplaySetup consult it only after IsInSegSweep.
        /// </summary>
        public SegSweepType SegSweepType
        {
            get
            {
                SegSweepType type = SegSweepType.INDEX;
                if (SysCtrl.ChannelCollection[(int)this.ChanNum].CurrentApplication.SweepType == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.SEGMENTED_FREQ)
                {
                    type = SegSweepType.FREQ;
                }
                return type;
            }
        }
        /// <summary>
        /// Restores the isolation flag from the snapshot only while a snapshot exists.
        /// </summary>
        public void SetIsolMeasuredOnAbort()
        {
            //To make sure the isolation setting will not be messed up
            if (SetupAlreadySave)
            {
                IsolationMeasured = DisplaySetup.IsolationMeasured;
            }
        }
        /// <summary>
        /// Undoes SaveDisplaySetup: layout, displayed trace count, per-trace responses and markers,
        /// segmented sweep range, power-swept frequency state and, on abort, the point counts.
        /// Nothing is restored unless a snapshot exists. Errors are logged and stop the remaining
        /// steps.
        /// </summary>
        public void RecoverDisplaySetup(bool inAbort)
        {
            try
            {
                if (SetupAlreadySave)
                {
                    ThisApp.SubChannelLayout = DisplaySetup.TraceLayout;
                    ThisApp.TraceCollection.NumberOfDisplayTrace = DisplaySetup.NumberOfTrace;
                    ITraceCollection traceCol = ThisApp.TraceCollection;
                    List<IITraceDisplaySetup> disps = DisplaySetup.Traces;
                    // Highest trace index restored, inclusive: 3 on HMC (four traces), 15 on MBTR,
                    // VNA_3GHz and VNA_3GHz_Dual (sixteen), 11 otherwise (twelve).
                    // DisplaySetup.Traces must hold at least that many entries plus one.
                    int maxTrace = 11;
                    if (SysCtrl.ValleNor == ValleNor.MBTR || SysCtrl.ValleNor == ValleNor.VNA_3GHz_Dual)
                    {
                        maxTrace = 15;
                    }
                    else if (SysCtrl.ValleNor == ValleNor.VNA_3GHz)
                    {
                        maxTrace = 15;
                    }
                    else if (SysCtrl.ValleNor == ValleNor.HMC)
                    {
                        maxTrace = 3;
                    }
                    for (int index = 0; index <= maxTrace; index++)
                    {
                        // When several saved traces are active, the last one in index order ends
                        // up as the active trace.
                        if (disps[index].IsActive)
                        {
                            traceCol.ActiveTraceNum = (MTEnum.TraceEnum)index;
                        }
                        traceCol[(TraceEnum)index].SetResponse(disps[index].Response.ParamName);
                        // Numerator, denominator and driving port are restored only for BASIC
                        // responses; other responses are set by their parameter name alone.
                        if (disps[index].Response.ParamName == MTEnum.ResponseEnum.BASIC)
                        {
                            traceCol[(TraceEnum)index].Response.Numerator = disps[index].Response.Numerator;
                            traceCol[(TraceEnum)index].Response.Denominator = disps[index].Response.Denominator;
                            traceCol[(TraceEnum)index].Response.DrivingPort = disps[index].Response.DrivingPort;
                        }

                        if (disps[index].DisplayMarkers.IsAnyMarkerOn)
                        {
                            int markIndex;
                            // Marker slots 0 through 12 inclusive are restored; only markers saved
                            // as on get their position back.
                            for (markIndex = 0; markIndex <= 12; markIndex++)
                            {
                                if (disps[index].DisplayMarkers.Markers[markIndex].IsOn)
                                {
                                    traceCol[(TraceEnum)index].MarkerCollection[(MarkerEnum)markIndex].MarkerPosition = 
                                    disps[index].DisplayMarkers.Markers[markIndex].MarkerPosition;
                                }
                            }

                            // The active marker defaults to MARKER_1, otherwise it is the last
                            // marker saved as active, and its position is written once more at the
                            // end. The lookup uses the marker number as the array index, so each
                            // saved MarkerNum must equal its slot.
                            MTEnum.MarkerEnum actMarker = MTEnum.MarkerEnum.MARKER_1;
                            for (int mrkIndx=0; mrkIndx<=12; mrkIndx++)
                            {
                                if (disps[index].DisplayMarkers.Markers[mrkIndx].IsActive)
                                {
                                    actMarker = disps[index].DisplayMarkers.Markers[mrkIndx].MarkerNum;
                                }
                            }
                            traceCol[(TraceEnum)index].MarkerCollection[actMarker].MarkerPosition = disps[index].DisplayMarkers.Markers[(int)actMarker].MarkerPosition;
                        }
                    }

                    // Segment on/off states and range are restored from segSetup, reversing the
                    // all-segments, full-range setup made before the measurement.
                    if (IsInSegSweep())
                    {
                        RecoverSegmentedSweep(this.SegSweepType, segSetup);
                    }

                    // Reverses what SaveDisplaySetup did for a FREQ_SWEP_W_LINEAR_PWR cal: back to
                    // that sweep type, the saved port powers, and coupling if it was on before.
                    if (isInPowerSweepSweptFreq)
                    {
                        ChannelComponents.ApplicationConfiguration.ActiveSweepType = MTEnum.SweepTypeEnum.FREQ_SWEP_W_LINEAR_PWR;
                        // Steps the port enum from PORT_1 up to, not including, PORT_3, the same
                        // range SaveDisplaySetup saved into savedSourcePower.
                        for (PortNumberEnum portEnum = PortNumberEnum.PORT_1; portEnum < PortNumberEnum.PORT_3; portEnum++)
                        {
                            ChannelComponents.LinearFrequencySweep.PortPowerCollection[portEnum].SourcePower = savedSourcePower[(int)portEnum];
                        }

                        if (savedIsCouple)
                        {
                            ChannelComponents.LinearFrequencySweep.PortPowerCollection.CouplePwrItems = true;
                        }
                        isInPowerSweepSweptFreq = false;
                    }

                    #region Number of Point Recovery
                    // Point counts are restored only on abort. After the power sweep branch above,
                    // the active sweep type was set to FREQ_SWEP_W_LINEAR_PWR, whose case restores
                    // both counts. Sweep types not listed keep their counts.
                    if (inAbort)
                    {
                        switch (ChannelComponents.ApplicationConfiguration.ActiveSweepType)
                        {
                            case MTEnum.SweepTypeEnum.LINEAR:
                            case MTEnum.SweepTypeEnum.LOG:
                            case MTEnum.SweepTypeEnum.SEGMENTED_FREQ:
                            case MTEnum.SweepTypeEnum.SEGMENTED_INDEX:
                                ChannelComponents.FrequencySweep.NumPoints = savedNumPoints;
                                break;
                            case MTEnum.SweepTypeEnum.LIN_POWER:
                                ChannelComponents.LinearPowerSweep.NumPoints = savedNumPoints;
                                break;
                            case MTEnum.SweepTypeEnum.FREQ_SWEP_W_LINEAR_PWR:
                                ChannelComponents.LinearPowerSweep.NumPoints = savedNumPoints;
                                ChannelComponents.FrequencySweep.NumPoints = savedDisplayNumPoints;
                                break;
                        }
                    }
                    #endregion
                }
                // Reached unless an earlier step throws. It drops the coefficient copy, so a
                // caller that wants those coefficients back must call RecoverCoefficientAfterAbort
                // before this method.
                SetupAlreadySave = false;
                ClearTempCoeff();
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in RecoverDisplaySetup", ex);
            }
        }
        /// <summary>
        /// Writes back the saved segment on/off states and range for the given sweep kind, changing
        /// only values that differ, then commits. The loops run over the live segment count, so the
        /// saved setup must hold at least that many segments.
        /// </summary>
        public void RecoverSegmentedSweep(SegSweepType type, IISegSweepSetup segSetup)
        {
            if (type == SegSweepType.INDEX)
            {
                IIndexBasedSegmentedSweep indexSeg = ChannelComponents.LinearSegmentedSweep.IndexBased;
                for (int i = 0; i < indexSeg.NumSegments; i++)
                {
                    if (segSetup.Segments[i].IsOn != indexSeg.Segments[i].IsOn)
                    {
                        indexSeg.Segments[i].IsOn = segSetup.Segments[i].IsOn;
                    }
                }
                if (indexSeg.StopIndex != segSetup.StopIndex)
                {
                    indexSeg.StopIndex = segSetup.StopIndex;
                }
                if (indexSeg.StartIndex != segSetup.StartIndex)
                {
                    indexSeg.StartIndex = segSetup.StartIndex;
                }
            }
            else
            {
                IFreqBasedSegmentedSweep freqSeg = ChannelComponents.LinearSegmentedSweep.FreqBased;
                for (int i = 0; i < freqSeg.NumSegments; i++)
                {
                    if (segSetup.Segments[i].IsOn != freqSeg.Segments[i].IsOn)
                    {
                        freqSeg.Segments[i].IsOn = segSetup.Segments[i].IsOn;
                    }
                }
                if (freqSeg.StopFreq != segSetup.StopFreq)
                {
                    freqSeg.StopFreq = segSetup.StopFreq;
                }
                if (freqSeg.StartFreq != segSetup.StartFreq)
                {
                    freqSeg.StartFreq = segSetup.StartFreq;
                }
            }
            ChannelComponents.ForceCommit();
        }
        /// <summary>
        /// Snapshot taken before cal measurements and undone by RecoverDisplaySetup. It records
        /// point counts, traces, markers and coefficients, then sets the channel up for the
        /// measurement. For a segmented sweep every segment is turned on over the full range; for a
        /// power-swept cal the channel moves to a plain LINEAR sweep. If any step throws, the error
        /// is logged and SetupAlreadySave is not set to true, so recovery then restores nothing.
        /// </summary>
        public void SaveDisplaySetup()
        {
            try
            {
                // Point counts are read here, before the LINEAR switch further down changes the
                // active sweep type.
                switch (ChannelComponents.ApplicationConfiguration.ActiveSweepType)
                {
                    case MTEnum.SweepTypeEnum.LINEAR:
                    case MTEnum.SweepTypeEnum.LOG:
                    case MTEnum.SweepTypeEnum.SEGMENTED_FREQ:
                    case MTEnum.SweepTypeEnum.SEGMENTED_INDEX:
                        savedNumPoints = ChannelComponents.FrequencySweep.NumPoints;
                        break;
                    case MTEnum.SweepTypeEnum.LIN_POWER:
                        savedNumPoints = ChannelComponents.LinearPowerSweep.NumPoints;
                        break;
                    case MTEnum.SweepTypeEnum.FREQ_SWEP_W_LINEAR_PWR:
                        savedNumPoints = ChannelComponents.LinearPowerSweep.NumPoints;
                        savedDisplayNumPoints = ChannelComponents.FrequencySweep.NumPoints;
                        break;
                }
                DisplaySetup.IsolationMeasured = isolationMeasured;
                DisplaySetup.TraceLayout = ThisApp.SubChannelLayout;
                DisplaySetup.NumberOfTrace = ThisApp.TraceCollection.NumberOfDisplayTrace;

                ITraceCollection traceCol = ThisApp.TraceCollection;
                List<IITraceDisplaySetup> disps = DisplaySetup.Traces;
                // Same trace range as in RecoverDisplaySetup, so saving and restoring cover the
                // same indices.
                int maxTrace = 11;
                if (SysCtrl.ValleNor == ValleNor.MBTR || SysCtrl.ValleNor == ValleNor.VNA_3GHz_Dual) 
                {
                    maxTrace = 15;
                }
                else if (SysCtrl.ValleNor == ValleNor.VNA_3GHz)
                {
                    maxTrace = 15;
                }
                else if (SysCtrl.ValleNor == ValleNor.HMC)
                {
                    maxTrace = 3;
                }
                for (int index = 0; index <= maxTrace; index++)
                {
                    disps[index].IsActive = traceCol[(TraceEnum)index].IsActive;
                    disps[index].IsDisplay = traceCol[(TraceEnum)index].IsDisplay;
                    ((ResponseSetting)disps[index].Response).ParamName = traceCol[(TraceEnum)index].Response.ParamName;
                    disps[index].Response.Denominator = traceCol[(TraceEnum)index].Response.Denominator;
                    disps[index].Response.DrivingPort = traceCol[(TraceEnum)index].Response.DrivingPort;
                    disps[index].Response.Numerator = traceCol[(TraceEnum)index].Response.Numerator;
                    disps[index].DisplayMarkers.IsAnyMarkerOn = traceCol[(TraceEnum)index].MarkerCollection.IsAnyMarkerOn;
                    // Per-marker state is copied only when the trace has a marker on; otherwise
                    // the snapshot's marker slots keep whatever they held before.
                    if (traceCol[(TraceEnum)index].MarkerCollection.IsAnyMarkerOn)
                    {
                        for (int markIndex = (int)MarkerEnum.MARKER_1; 
                            markIndex <= 12; 
                            markIndex++)
                        {
                            disps[index].DisplayMarkers.Markers[markIndex].IsActive = 
                                traceCol[(TraceEnum)index].MarkerCollection[(MarkerEnum)markIndex].IsActive;
                            disps[index].DisplayMarkers.Markers[markIndex].IsOn=
                                traceCol[(TraceEnum)index].MarkerCollection[(MarkerEnum)markIndex].IsOn;
                            disps[index].DisplayMarkers.Markers[markIndex].MarkerPosition = 
                                traceCol[(TraceEnum)index].MarkerCollection[(MarkerEnum)markIndex].MarkerPosition;
                        }
                    }
                }
                // When a cal exists, a new coefficient collection for this channel is filled from
                // the live one, for RecoverCoefficientAfterAbort.
                if (Parent.CalExist)
                {
                    tempCoeff = new RFCalCoefficientCollection(ChanNum);
                    RFCalCoefficientCollection.CopyRFCalCollection(tempCoeff, ChannelComponents.TrCalibrator.CoefficientsCollection);
                }
                // The user's segment range and on/off states go into segSetup before every defined
                // segment is turned on and the range is maximized; RecoverSegmentedSweep reverses
                // both.
                if (IsInSegSweep())
                {
                    if (SegSweepType == SegSweepType.INDEX)
                    {
                        // store sweep seg setup
                        segSetup = new SegSweepSetup(
                            ChannelComponents.LinearSegmentedSweep.IndexBased.StartIndex,
                            ChannelComponents.LinearSegmentedSweep.IndexBased.StopIndex,
                            ChannelComponents.LinearSegmentedSweep.IndexBased.Segments, 
                            ChannelComponents);

                        ChannelComponents.LinearSegmentedSweep.IndexBased.TurnOnAllDefineSegments();
                        ChannelComponents.LinearSegmentedSweep.IndexBased.SetRangeToMax();
                    }
                    else
                    {

                        // store sweep seg setup
                        segSetup = new SegSweepSetup(
                            ChannelComponents.LinearSegmentedSweep.FreqBased.StartFreq,
                            ChannelComponents.LinearSegmentedSweep.FreqBased.StopFreq,
                            ChannelComponents.LinearSegmentedSweep.FreqBased.Segments, 
                            ChannelComponents );

                        ChannelComponents.LinearSegmentedSweep.FreqBased.TurnOnAllDefineSegments();
                        ChannelComponents.LinearSegmentedSweep.FreqBased.SetRangeToMax();
                    }
                    ChannelComponents.ForceCommit();
                }
                // Tests the cal's stored sweep type, not the active one. For a
                // FREQ_SWEP_W_LINEAR_PWR cal the channel moves to LINEAR and the port powers are
                // uncoupled. Each port from PORT_1 up to, not including, PORT_3 has its source
                // power saved and then set to the power sweep's start power.
                if (CalSweepType == SweepTypeEnum.FREQ_SWEP_W_LINEAR_PWR)
                {
                    ChannelComponents.ApplicationConfiguration.ActiveSweepType = MTEnum.SweepTypeEnum.LINEAR;
                    savedIsCouple = ChannelComponents.LinearFrequencySweep.PortPowerCollection.CouplePwrItems;
                    if (savedIsCouple)
                    {
                        ChannelComponents.LinearFrequencySweep.PortPowerCollection.CouplePwrItems = false;
                    }
                    for (PortNumberEnum portEnum = PortNumberEnum.PORT_1; portEnum < PortNumberEnum.PORT_3; portEnum++)
                    {
                        savedSourcePower[(int)portEnum] = ChannelComponents.LinearFrequencySweep.PortPowerCollection[portEnum].SourcePower;
                        ChannelComponents.LinearFrequencySweep.PortPowerCollection[portEnum].SourcePower = ChannelComponents.LinearPowerSweep.PowerSweepPortPowerCollection[portEnum].StartPower;
                    }
                    isInPowerSweepSweptFreq = true;
                    ChannelComponents.ForceCommit();
                }
                // The trigger is cast to the concrete type for the model; ValleNor values outside
                // these four skip this step.
                if (this.SysCtrl.ValleNor == ValleNor.VNA_3GHz ||
                    this.SysCtrl.ValleNor == ValleNor.VNA_3GHz_Dual ||
                    this.SysCtrl.ValleNor == ValleNor.HMC)
                {
                    ((Trigger)SysCtrl.Trigger).CheckIfNeedToSetToInternal(true);
                }
                else if (SysCtrl.ValleNor == ValleNor.MBTR)
                {
                    ((TriggerEnhanced)SysCtrl.Trigger).CheckIfNeedToSetToInternal(true);
                }
                // Records the currently included thrus of an autocal CalN4 cal so that
                // AssignAutocalThrusIfNeedTo can reapply them.
                SaveAutocalAdditionalThrus();
                SetupAlreadySave = true;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in SaveDisplaySetup", ex);
            }
        }
        private void cleanUpBaseCal()
        {
        }
        public void InitializeBaseCal()
        {
            // Uses the stored method field rather than the CalMethod getter, so the factory
            // self-cal override does not apply here.
            InitializeBaseCal(calMethod);
        }

        /// <summary>
        /// The same for a given cal method (the MSSST and broadband cals order their own).
        /// </summary>
        public void InitializeBaseCal(MTEnum.CalMethod method)
        {
            // Orders a new cal from CalFactory for the method and MainCalType, then sets its error
            // model, port and reference impedance from this object; CalFactory must be set. The
            // CalMethod and CalType setters call this again while a cal is initiated.
            if (baseCal != null)
            {
                cleanUpBaseCal();
            }
            baseCal = CalFactory.orderCal(method, MainCalType);
            baseCal.ErrorModel = MainCalType;
            baseCal.CalPort = PortSelection;
            baseCal.RefImpedance = RefImpedance;
            
            // Each displayed trace with a MIXED_MODE response gets the mixed-mode init on the new
            // cal, keyed by its trace number.
            foreach (Trace trace in this.TraceCollection)
            {
                if (trace.IsDisplay && trace.Response.ParamName == ResponseEnum.MIXED_MODE)
                {
                    // mixed-mode 3 cal does not tolerate trace modification
                    baseCal.PerformMixedModeInit((int)trace.TraceNum);
                }
            }
        }
        /// <summary>
        /// True only on VNA_3GHz in FACTORY_SELF_CAL state, on channel CH_1, with an ActionClass
        /// set. While it is true, CalMethod reads as IF_CORRECTION and LineType as COAX whatever is
        /// stored.
        /// </summary>
        private bool FactoryRFCalInProgress()
        {
            bool answer = false;
            if (SysCtrl.ValleNor == ValleNor.VNA_3GHz && SysCtrl != null && SysCtrl.SystemState == SystemStateEnum.FACTORY_SELF_CAL &&
                ActionClass != null && ChanNum == ChannelEnum.CH_1)
            {
                answer = true;
            }
            return answer;
        }
        private bool ExtTestSetConnected
        {
            get
            {
                return SysConfig.IsExternalPortsTestSetOn;
            }
        }

        /// <summary>
        /// Derives MainCalType from a requested cal type. The helper first adapts the type to the
        /// test set state, and with the external ports test set on its result is used as is.
        /// Otherwise the type's family picks the variant from PortSelection or the sub-set
        /// settings.
        /// </summary>
        public void SetMainCalType(CalType type, bool isExternalPortsTestSetOn)
        {
            CalType tempCalType = CalType.Cal1ThruN;
            tempCalType = HelperFunctions.GetAppropriateCalTypeBaseOnExtTestSet(type, isExternalPortsTestSetOn);
            if (!isExternalPortsTestSetOn)
            {
                switch (tempCalType)
                {
                    case CalType.CalT:
                        // Example: CalT on MBTR or VNA_3GHz with PortSelection PORT_12 becomes
                        // CalTR15; with PORT_1 or PORT_2 it stays CalT. HMC and VNA_3GHz_Dual
                        // always keep CalT.
                        if (SysCtrl.ValleNor == ValleNor.MBTR || SysCtrl.ValleNor == ValleNor.VNA_3GHz)
                        {
                            if (PortSelection == CalPort.PORT_12)
                            {
                                tempCalType = CalType.CalTR15;
                            }
                            else if (PortSelection == CalPort.PORT_1 || PortSelection == CalPort.PORT_2)
                            {
                                tempCalType = CalType.CalT;
                            }
                        }
                        break;
                    case CalType.CalTR15:
                        if (SysCtrl.ValleNor == ValleNor.MBTR)
                        {
                            tempCalType = CalType.CalTR15;
                        }
                        break;
                    case CalType.TwoPortTRLCal4:
                    case CalType.TwoPortNWAYCal4:
                    case CalType.TwoPortTriIsolationCal4:
                        // The variant follows the TFR cal type of the PORT_12 sub-set; a TFR type
                        // not listed keeps the helper's result.
                        switch (tfrSubSets[TransmissionPort.PORT_12].CalType)
                        {
                            case TFRCalType.TFR_N_WAY_SOT:
                                tempCalType = CalType.TwoPortNWAYCal4;
                                break;
                            case TFRCalType.TFR_TRL_SOLT:
                                tempCalType = CalType.TwoPortTRLCal4;
                                break;
                            case TFRCalType.TFR_TRIISOL_SOT:
                                tempCalType = CalType.TwoPortTriIsolationCal4;
                                break;
                        }
                        break;
                    case CalType.Cal1ThruN:
                    case CalType.OnePortCalA:
                    case CalType.OnePortCalB:
                        // The variant follows the two-port cal type of sub-set A. Example: SOLT_1P
                        // gives OnePortCalA and SOLT_FISH gives OnePortCalB.
                        switch (twoPortSubSets[CalNum.CalA].CalType)
                        {
                            case TwoPortCalType.N_PORT:
                                tempCalType = CalType.Cal1ThruN;
                                break;
                            case TwoPortCalType.SOLT_1P:
                                tempCalType = CalType.OnePortCalA;
                                break;
                            case TwoPortCalType.SOLT_FISH:
                                tempCalType = CalType.OnePortCalB;
                                break;
                        }
                        break;
                    case CalType.TOnePortNWAYCalA:
                    case CalType.TOnePortTRLCalA:
                        // PORT_12 selects the TRL variant; any other selection selects the N-way
                        // one.
                        if (PortSelection == CalPort.PORT_12)
                        {
                            tempCalType = CalType.TOnePortTRLCalA;
                        }
                        else
                        {
                            tempCalType = CalType.TOnePortNWAYCalA;
                        }
                        break;
                }
            }
            MainCalType = tempCalType;
        }
        public CalMethod CalMethod
        {
            get
            {
                // ActionClass is tested first because FactoryRFCalInProgress reads ChanNum, which
                // needs it.
                if (ActionClass != null && FactoryRFCalInProgress())
                {
                    return CalMethod.IF_CORRECTION;
                }
                return calMethod;
            }
            set
            { 
                // A changed method is stored first; the base cal is then reordered if one is
                // initiated, and saved autocal thrus are reapplied.
                if (calMethod != value)
                {
                    calMethod = value;
                    CalMethodChangedCheckIfNeedToInitializeCal();
                    AssignAutocalThrusIfNeedTo();
                }
                // The remaining steps run on every assignment, changed or not. Example: setting
                // RECIPROCITY_LRX while calType is CalT stores Cal1ThruN, because CalT is not an
                // LRX type, and rederives MainCalType.
                CalType tempCalType = CheckAppropriateCalType(calType, value);
                if (tempCalType != calType)
                {
                    calType = tempCalType;
                    SetMainCalType(tempCalType, SysConfig.IsExternalPortsTestSetOn);
                }
                // An autocal method accepts only the listed types; any other type falls back to
                // Cal1ThruN.
                if (isAutocal(calMethod))
                {
                    switch (CalType)
                    {
                        case CalType.Cal1ThruN:
                        case CalType.OnePortCalA:
                        case CalType.OnePortCalB:
                        case CalType.CalT:
                        case CalType.CalN4:
                        case CalType.Cal1Thru_Uncommitted:
                        case CalType.CalT_Uncommitted:
                        case CalType.TOnePortNWAYCalA_Uncommitted:
                        case CalType.CalNonPort:
                            break;
                        default:
                            // Goes through the CalType setter, which runs SetMainCalType and
                            // AssignCalPortsUsed for the new type.
                            CalType = CalType.Cal1ThruN;
                            break;
                    }
                }
                // Recomputes the port count and thru minimum for the final type, whether or not
                // anything changed above.
                AssignCalPortsUsed(calType);
            }
        }
        public LineType LineType
        {
            get
            {
                // Reads as COAX during a factory self-cal, whatever is stored.
                if (FactoryRFCalInProgress())
                {
                    return LineType.COAX;
                }
                return lineType; 
            }
            set
            { lineType = value; }
        }
        /// <summary>
        /// Sets the port count and the minimum included thru pairs for a cal type. CalPortsUsed is
        /// assigned before MinThruNeeded, so PortSelection is corrected first and the thru check
        /// then runs against the corrected selection.
        /// </summary>
        private void AssignCalPortsUsed(CalType type)
        {
            PortNumberEnum portUsed = this.CalPortsUsed;
            int minThruNeeded = 0;
            switch (type)
            {
                // One-port types use a single port and need no thru.
                case CalType.CalT:
                case CalType.TOnePortNWAYCalA:
                case CalType.CalT_Uncommitted:
                    portUsed = PortNumberEnum.PORT_1;
                    minThruNeeded = 0;
                    break;

                case CalType.CalTR15:
                case CalType.TOnePortTRLCalA:
                    portUsed = PortNumberEnum.PORT_2;
                    minThruNeeded = 0;
                    break;

                // For LRX methods the port selection comes from the LRX sub-sets and no thru
                // minimum is imposed. Otherwise one thru is needed and the two-port sub-sets
                // refresh their outer port selection.
                case CalType.Cal1ThruN:
                case CalType.OnePortCalA:
                case CalType.OnePortCalB:
                case CalType.Cal1Thru_Uncommitted:
                    portUsed = PortNumberEnum.PORT_2;
                    if (isLRXCal(calMethod))
                    {
                        PortSelection = Calibrator.LRXParams.LRXSubSetCollections.GetCalPort();
                    }
                    else
                    {
                        minThruNeeded = 1;
                        if (TwoPortSubSets != null)
                        {
                            ((TwoPortCalSubsetCollection)TwoPortSubSets).SetOuterPortSelection();
                        }
                    }
                    break;

                // TFR types need two ports and one thru; the TFR sub-sets refresh their outer port
                // selection.
                case CalType.TwoPortTRLCal4:
                case CalType.TwoPortNWAYCal4:
                case CalType.TwoPortTriIsolationCal4:
                case CalType.CalNonPort:
                    portUsed = PortNumberEnum.PORT_2;
                    minThruNeeded = 1;
                    if (TFRCalSubSets != null)
                    {
                        ((TFRCalSubSetCollection)TFRCalSubSets).SetOuterPortSelection();
                    }
                    break;

                // Example: Cal3Thru with an LRX method whose three-port type is ONE_SHORNT needs
                // one thru; every other LRX case and every non-LRX case needs two.
                case CalType.Cal3Thru_Uncommitted:
                case CalType.Cal3Thru:
                    portUsed = PortNumberEnum.PORT_3;
                    if (isLRXCal(calMethod))
                    {
                        PortSelection = Calibrator.LRXParams.LRXSubSetCollections.GetCalPort();
                        if (Calibrator.LRXParams.LRXSubSetCollections.ThreePortCalType == MTEnum.LRXThreePortCalType.ONE_SHORNT)
                        {
                            minThruNeeded = 1;
                        }
                        else
                        {
                            minThruNeeded = 2;
                        }
                    }
                    else
                    {
                        minThruNeeded = 2;
                    }
                    break;

                // CalN4 needs one thru in a hybrid cal, with an LRX method, or with autocal, which
                // also marks sub-set B as used; any other method needs three.
                case CalType.CalN4:
                    portUsed = PortNumberEnum.PORT_4;
                    if (InHybridCal)
                    {
                        minThruNeeded = 1;
                    }
                    else if (isLRXCal(CalMethod))
                    {
                        PortSelection = Calibrator.LRXParams.LRXSubSetCollections.GetCalPort();
                        minThruNeeded = 1;
                    }
                    else if (isAutocal(CalMethod))
                    {
                        minThruNeeded = 1;
                        if (!(TwoPortSubSets[CalNum.CalB].IsUsed))
                        {
                            TwoPortSubSets.SetCalBIsUsed(true);
                        }
                    }
                    else
                    {
                        minThruNeeded = 3;
                    }
                    break;

                // Any other type counts as one port and keeps the thru minimum at zero.
                default:
                    portUsed = PortNumberEnum.PORT_1;
                    break;
            }
            CalPortsUsed = portUsed;
            MinThruNeeded = minThruNeeded;
        }

        /// <summary>
        /// Maps a port count to the selection of that many ports from port 1 upward, e.g. PORT_3 to
        /// PORT_123; any other value leaves PortSelection as it is. The PortSelection setter does
        /// not call ValidateCorrectPortSelection, so this cannot loop.
        /// </summary>
        private void AssignDefaultPortSelection(PortNumberEnum numPorts)
        {
            PortNumberEnum port = numPorts;
            switch (port)
            {
                case PortNumberEnum.PORT_1:
                    PortSelection = CalPort.PORT_1;
                    break;
                case PortNumberEnum.PORT_2:
                    PortSelection = CalPort.PORT_12;
                    break;
                case PortNumberEnum.PORT_3:
                    PortSelection = CalPort.PORT_123;
                    break;
                case PortNumberEnum.PORT_4:
                    PortSelection = CalPort.PORT_1234;
                    break;
            }
        }
        /// <summary>
        /// Always returns four entries in X, Y, Z, A order; unused slots hold the integer value of
        /// NOT_USED.
        /// </summary>
        public List<int> GetPortLists()
        {
            List<int> ports = new List<int>(4);

            int x = (int)this.PortX;
            int y = (int)this.PortY;
            int z = (int)this.PortZ;
            int a = (int)this.PortA;

            ports.Add(x);
            ports.Add(y);
            ports.Add(z);
            ports.Add(a);

            return ports;
        }

        /// <summary>
        /// Classifies MainCalType, not CalType, as one of the two-port types managed through
        /// TwoPortSubSets.
        /// </summary>
        private bool IsTwoPortCalType()
        {
            bool ret = false;
            switch (this.MainCalType)
            {
                case CalType.Cal1ThruN:
                case CalType.OnePortCalA:
                case CalType.OnePortCalB:
                case CalType.Cal1Thru_Uncommitted:
                    ret = true;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Classifies MainCalType as one of the TFR types managed through TFRCalSubSets.
        /// </summary>
        private bool IsTFRCalType()
        {
            bool ret = false;
            switch (this.MainCalType)
            {
                case CalType.TwoPortTRLCal4:
                case CalType.TwoPortNWAYCal4:
                case CalType.TwoPortTriIsolationCal4:
                case CalType.CalNonPort:
                    ret = true;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Trims the hybrid cal's thru list to the port selection. PORT_12 includes its own pair
        /// and excludes the rest; the other two-port selections exclude every other pair without
        /// including their own. Three-port selections exclude the pairs that touch the missing
        /// port, e.g. PORT_124 excludes 13, 23 and 34; single-port and four-port selections change
        /// nothing.
        /// </summary>
        private void ValidateAppropriateThruForHybridCal()
        {
            switch (this.PortSelection)
            {
                case CalPort.PORT_12:
                    HybridCalTransmissionPorts[TransmissionPort.PORT_12].IsIncluded = true;
                    HybridCalTransmissionPorts[TransmissionPort.PORT_13].IsIncluded = false;
                    HybridCalTransmissionPorts[TransmissionPort.PORT_14].IsIncluded = false;
                    HybridCalTransmissionPorts[TransmissionPort.PORT_23].IsIncluded = false;
                    HybridCalTransmissionPorts[TransmissionPort.PORT_24].IsIncluded = false;
                    HybridCalTransmissionPorts[TransmissionPort.PORT_34].IsIncluded = false;
                    break;
                case CalPort.PORT_13:
                    HybridCalTransmissionPorts[TransmissionPort.PORT_12].IsIncluded = false;
                    HybridCalTransmissionPorts[TransmissionPort.PORT_14].IsIncluded = false;
                    HybridCalTransmissionPorts[TransmissionPort.PORT_23].IsIncluded = false;
                    HybridCalTransmissionPorts[TransmissionPort.PORT_24].IsIncluded = false;
                    HybridCalTransmissionPorts[TransmissionPort.PORT_34].IsIncluded = false;
                    break;
                case CalPort.PORT_14:
                    HybridCalTransmissionPorts[TransmissionPort.PORT_12].IsIncluded = false;
                    HybridCalTransmissionPorts[TransmissionPort.PORT_13].IsIncluded = false;
                    HybridCalTransmissionPorts[TransmissionPort.PORT_23].IsIncluded = false;
                    HybridCalTransmissionPorts[TransmissionPort.PORT_24].IsIncluded = false;
                    HybridCalTransmissionPorts[TransmissionPort.PORT_34].IsIncluded = false;
                    break;
                case CalPort.PORT_23:
                    HybridCalTransmissionPorts[TransmissionPort.PORT_12].IsIncluded = false;
                    HybridCalTransmissionPorts[TransmissionPort.PORT_13].IsIncluded = false;
                    HybridCalTransmissionPorts[TransmissionPort.PORT_14].IsIncluded = false;
                    HybridCalTransmissionPorts[TransmissionPort.PORT_24].IsIncluded = false;
                    HybridCalTransmissionPorts[TransmissionPort.PORT_34].IsIncluded = false;
                    break;
                case CalPort.PORT_24:
                    HybridCalTransmissionPorts[TransmissionPort.PORT_12].IsIncluded = false;
                    HybridCalTransmissionPorts[TransmissionPort.PORT_13].IsIncluded = false;
                    HybridCalTransmissionPorts[TransmissionPort.PORT_14].IsIncluded = false;
                    HybridCalTransmissionPorts[TransmissionPort.PORT_23].IsIncluded = false;
                    HybridCalTransmissionPorts[TransmissionPort.PORT_34].IsIncluded = false;
                    break;
                case CalPort.PORT_34:
                    HybridCalTransmissionPorts[TransmissionPort.PORT_12].IsIncluded = false;
                    HybridCalTransmissionPorts[TransmissionPort.PORT_13].IsIncluded = false;
                    HybridCalTransmissionPorts[TransmissionPort.PORT_14].IsIncluded = false;
                    HybridCalTransmissionPorts[TransmissionPort.PORT_24].IsIncluded = false;
                    HybridCalTransmissionPorts[TransmissionPort.PORT_23].IsIncluded = false;
                    break;
                case CalPort.PORT_123:
                    HybridCalTransmissionPorts[TransmissionPort.PORT_14].IsIncluded = false;
                    HybridCalTransmissionPorts[TransmissionPort.PORT_24].IsIncluded = false;
                    HybridCalTransmissionPorts[TransmissionPort.PORT_34].IsIncluded = false;
                    break;
                case CalPort.PORT_124:
                    HybridCalTransmissionPorts[TransmissionPort.PORT_13].IsIncluded = false;
                    HybridCalTransmissionPorts[TransmissionPort.PORT_23].IsIncluded = false;
                    HybridCalTransmissionPorts[TransmissionPort.PORT_34].IsIncluded = false;
                    break;
                case CalPort.PORT_134:
                    HybridCalTransmissionPorts[TransmissionPort.PORT_12].IsIncluded = false;
                    HybridCalTransmissionPorts[TransmissionPort.PORT_24].IsIncluded = false;
                    HybridCalTransmissionPorts[TransmissionPort.PORT_23].IsIncluded = false;
                    break;
                case CalPort.PORT_234:
                    HybridCalTransmissionPorts[TransmissionPort.PORT_12].IsIncluded = false;
                    HybridCalTransmissionPorts[TransmissionPort.PORT_14].IsIncluded = false;
                    HybridCalTransmissionPorts[TransmissionPort.PORT_13].IsIncluded = false;
                    break;
            }
        }

        private void ValidateAppropriateThru()
        {
            // Picks the hybrid cal's list or the channel's own list, following the parent's hybrid
            // flag.
            if (InHybridCal)
            {
                this.ValidateAppropriateThruForHybridCal();
            }
            else
            {
                ValidateAppropriateThruForNonHybridCal();
            }
        }

        /// <summary>
        /// Rebuilds the included flags of the own thru list in two passes. First, for two-port or
        /// TFR main types, every pair is excluded and only the pairs of the used sub-sets are
        /// included. Then the port selection trims pairs outside it; for PORT_1234 under a CalN4
        /// autocal or LRX cal, the four-port check keeps one cross thru. The indexer reads need all
        /// six pair keys, as SetToDefaultTransmissionPorts creates.
        /// </summary>
        private void ValidateAppropriateThruForNonHybridCal()
        {
            if (IsTwoPortCalType())
            {
                foreach (KeyValuePair<TransmissionPort, IThruRecipModel> thruPair in transmissionPorts)
                {
                    thruPair.Value.IsIncluded = false;
                }
                TransmissionPort tranPort = this.TwoPortSubSets[CalNum.CalA].PortSelection;
                transmissionPorts[tranPort].IsIncluded = true;
                if (TwoPortSubSets[CalNum.CalB].IsUsed)
                {
                    tranPort = TwoPortSubSets[CalNum.CalB].PortSelection;
                    transmissionPorts[tranPort].IsIncluded = true;
                }
            }
            else if (IsTFRCalType())
            {
                foreach (KeyValuePair<TransmissionPort, IThruRecipModel> thruPair in transmissionPorts)
                {
                    thruPair.Value.IsIncluded = false;
                }

                foreach (KeyValuePair<TransmissionPort, ITFRCalSubSet> tfrPair in TFRCalSubSets.Collection)
                {
                    if (tfrPair.Value.IsUsed)
                    {
                        transmissionPorts[tfrPair.Key].IsIncluded = true;
                    }
                }
            }
            switch (this.PortSelection)
            {
                case CalPort.PORT_12:
                    // PORT_12 forces its own pair in on top of whatever the first pass chose.
                    transmissionPorts[TransmissionPort.PORT_12].IsIncluded = true;
                    break;
                case CalPort.PORT_13:
                    transmissionPorts[TransmissionPort.PORT_12].IsIncluded = false;
                    transmissionPorts[TransmissionPort.PORT_14].IsIncluded = false;
                    transmissionPorts[TransmissionPort.PORT_23].IsIncluded = false;
                    transmissionPorts[TransmissionPort.PORT_24].IsIncluded = false;
                    transmissionPorts[TransmissionPort.PORT_34].IsIncluded = false;
                    break;
                case CalPort.PORT_14:
                    transmissionPorts[TransmissionPort.PORT_12].IsIncluded = false;
                    transmissionPorts[TransmissionPort.PORT_13].IsIncluded = false;
                    transmissionPorts[TransmissionPort.PORT_23].IsIncluded = false;
                    transmissionPorts[TransmissionPort.PORT_24].IsIncluded = false;
                    transmissionPorts[TransmissionPort.PORT_34].IsIncluded = false;
                    break;
                case CalPort.PORT_23:
                    transmissionPorts[TransmissionPort.PORT_12].IsIncluded = false;
                    transmissionPorts[TransmissionPort.PORT_13].IsIncluded = false;
                    transmissionPorts[TransmissionPort.PORT_14].IsIncluded = false;
                    transmissionPorts[TransmissionPort.PORT_24].IsIncluded = false;
                    transmissionPorts[TransmissionPort.PORT_34].IsIncluded = false;
                    break;
                case CalPort.PORT_24:
                    transmissionPorts[TransmissionPort.PORT_12].IsIncluded = false;
                    transmissionPorts[TransmissionPort.PORT_13].IsIncluded = false;
                    transmissionPorts[TransmissionPort.PORT_14].IsIncluded = false;
                    transmissionPorts[TransmissionPort.PORT_23].IsIncluded = false;
                    transmissionPorts[TransmissionPort.PORT_34].IsIncluded = false;
                    break;
                case CalPort.PORT_34:
                    transmissionPorts[TransmissionPort.PORT_12].IsIncluded = false;
                    transmissionPorts[TransmissionPort.PORT_13].IsIncluded = false;
                    transmissionPorts[TransmissionPort.PORT_14].IsIncluded = false;
                    transmissionPorts[TransmissionPort.PORT_24].IsIncluded = false;
                    transmissionPorts[TransmissionPort.PORT_23].IsIncluded = false;
                    break;
                // Three-port selections exclude only the pairs that touch the missing port and
                // leave the others as the first pass set them.
                case CalPort.PORT_123:
                    transmissionPorts[TransmissionPort.PORT_14].IsIncluded = false;
                    transmissionPorts[TransmissionPort.PORT_24].IsIncluded = false;
                    transmissionPorts[TransmissionPort.PORT_34].IsIncluded = false;
                    break;
                case CalPort.PORT_124:
                    transmissionPorts[TransmissionPort.PORT_13].IsIncluded = false;
                    transmissionPorts[TransmissionPort.PORT_23].IsIncluded = false;
                    transmissionPorts[TransmissionPort.PORT_34].IsIncluded = false;
                    break;
                case CalPort.PORT_134:
                    transmissionPorts[TransmissionPort.PORT_12].IsIncluded = false;
                    transmissionPorts[TransmissionPort.PORT_24].IsIncluded = false;
                    transmissionPorts[TransmissionPort.PORT_23].IsIncluded = false;
                    break;
                case CalPort.PORT_234:
                    transmissionPorts[TransmissionPort.PORT_12].IsIncluded = false;
                    transmissionPorts[TransmissionPort.PORT_14].IsIncluded = false;
                    transmissionPorts[TransmissionPort.PORT_13].IsIncluded = false;
                    break;
                case CalPort.PORT_1234:
                    // For four ports, only CalN4 with an autocal or LRX method gets the cross-thru
                    // check, using the matching sub-sets' pairs.
                    if (CalType == CalType.CalN4)
                    {
                        if (isAutocal(CalMethod))
                        {
                            this.ValidateAppropriateThruForFourPortCal(twoPortSubSets[CalNum.CalA].PortSelection,
                                                        twoPortSubSets[CalNum.CalB].PortSelection);
                        }
                        else if (isLRXCal(CalMethod))
                        {
                            ILRXSubSetCollection lrx = Calibrator.LRXParams.LRXSubSetCollections;
                            this.ValidateAppropriateThruForFourPortCal(lrx[CalNum.CalA].PortSelection,
                                                        lrx[CalNum.CalB].PortSelection);
                        }

                    }
                    break;
            }
        }

        private void ValidateAppropriateThruForFourPortCal(TransmissionPort calAP, 
                                                            TransmissionPort calBP)
        {
            // The initial values are replaced by the helper results below before any use.
            TransmissionPort tran1 = TransmissionPort.PORT_13;
            TransmissionPort tran2 = TransmissionPort.PORT_14;
            TransmissionPort tran3 = TransmissionPort.PORT_23;
            TransmissionPort tran4 = TransmissionPort.PORT_24;

            PortNumberEnum calAPortEnum1 = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT_1;
            PortNumberEnum calAPortEnum2 = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT_2;

            PortNumberEnum calBPortEnum1 = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT_3;
            PortNumberEnum calBPortEnum2 = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT_4;

            // Splits each sub-set's pair into its two ports; the four calls after this join one
            // port of A with one of B.
            HelperFunctions.GetPortEnumPairFromTransmissionPort(ref calAPortEnum1, ref calAPortEnum2, calAP);
            HelperFunctions.GetPortEnumPairFromTransmissionPort(ref calBPortEnum1, ref calBPortEnum2, calBP);

            tran1 = HelperFunctions.ConvertTwoPortToTransmissionPort(calAPortEnum1, calBPortEnum1);
            tran2 = HelperFunctions.ConvertTwoPortToTransmissionPort(calAPortEnum1, calBPortEnum2);
            tran3 = HelperFunctions.ConvertTwoPortToTransmissionPort(calAPortEnum2, calBPortEnum1);
            tran4 = HelperFunctions.ConvertTwoPortToTransmissionPort(calAPortEnum2, calBPortEnum2);

            // If none of the four joining pairs is included, the first is. Example: when the built
            // pairs are 13, 14, 23 and 24 and none is included, PORT_13 becomes included.
            if (transmissionPorts[tran1].IsIncluded == false &&
                transmissionPorts[tran2].IsIncluded == false &&
                transmissionPorts[tran3].IsIncluded == false &&
                transmissionPorts[tran4].IsIncluded == false)
            {
                transmissionPorts[tran1].IsIncluded = true;
            }

            // The sub-sets' own pairs are excluded, so only joining pairs remain as thrus.
            if (transmissionPorts[calAP].IsIncluded)
            {
                transmissionPorts[calAP].IsIncluded = false;
            }

            if (transmissionPorts[calBP].IsIncluded)
            {
                transmissionPorts[calBP].IsIncluded = false;
            }
        }

        /// <summary>
        /// Makes sure at least MinThruNeeded thru pairs are included. It works on the hybrid cal's
        /// list in a hybrid cal, else on the own list. It returns at once when that list is null,
        /// as in the public constructor before any thru list exists.
        /// </summary>
        private void ValidateMinThruSelected()
        {
            #region count number of thrus selected
            int thruCount = 0;
            IDictionary<TransmissionPort, IThruRecipModel> currentThruPortsListInUsed = transmissionPorts;
            if (InHybridCal)
            {
                currentThruPortsListInUsed = HybridCalTransmissionPorts;
            }

            if (currentThruPortsListInUsed == null)
            {
                return;
            }

            // The list is trimmed to the selection before counting, so the count reflects only
            // pairs the selection allows.
            ValidateAppropriateThru();
            foreach (KeyValuePair<TransmissionPort, IThruRecipModel> thruPair in currentThruPortsListInUsed)
            {
                if (thruPair.Value.IsIncluded)
                {
                    thruCount++;
                }
            }
            #endregion


            // A shortfall adds the default pairs for the selection once, without recounting.
            // Example: PORT_123 with a minimum of 2 and no pair included gets PORT_12 and PORT_13.
            // PORT_1234 adds three pairs, the three a plain CalN4 cal requires; single-port
            // selections add nothing.
            if (thruCount < this.MinThruNeeded)
            {
                switch (this.PortSelection)
                {
                    case MTEnum.CalPort.PORT_12:
                        currentThruPortsListInUsed[TransmissionPort.PORT_12].IsIncluded = true;
                        break;
                    case MTEnum.CalPort.PORT_13:
                        currentThruPortsListInUsed[TransmissionPort.PORT_13].IsIncluded = true;
                        break;
                    case MTEnum.CalPort.PORT_14:
                        currentThruPortsListInUsed[TransmissionPort.PORT_14].IsIncluded = true;
                        break;
                    case MTEnum.CalPort.PORT_23:
                        currentThruPortsListInUsed[TransmissionPort.PORT_23].IsIncluded = true;
                        break;
                    case MTEnum.CalPort.PORT_24:
                        currentThruPortsListInUsed[TransmissionPort.PORT_24].IsIncluded = true;
                        break;
                    case MTEnum.CalPort.PORT_34:
                        currentThruPortsListInUsed[TransmissionPort.PORT_34].IsIncluded = true;
                        break;
                    case MTEnum.CalPort.PORT_123:
                        currentThruPortsListInUsed[TransmissionPort.PORT_12].IsIncluded = true;
                        currentThruPortsListInUsed[TransmissionPort.PORT_13].IsIncluded = true;
                        break;
                    case MTEnum.CalPort.PORT_124:
                        currentThruPortsListInUsed[TransmissionPort.PORT_12].IsIncluded = true;
                        currentThruPortsListInUsed[TransmissionPort.PORT_14].IsIncluded = true;
                        break;
                    case MTEnum.CalPort.PORT_134:
                        currentThruPortsListInUsed[TransmissionPort.PORT_13].IsIncluded = true;
                        currentThruPortsListInUsed[TransmissionPort.PORT_14].IsIncluded = true;
                        break;
                    case MTEnum.CalPort.PORT_234:
                        currentThruPortsListInUsed[TransmissionPort.PORT_23].IsIncluded = true;
                        currentThruPortsListInUsed[TransmissionPort.PORT_24].IsIncluded = true;
                        break;
                    case MTEnum.CalPort.PORT_1234:
                        currentThruPortsListInUsed[TransmissionPort.PORT_12].IsIncluded = true;
                        currentThruPortsListInUsed[TransmissionPort.PORT_13].IsIncluded = true;
                        currentThruPortsListInUsed[TransmissionPort.PORT_14].IsIncluded = true;
                        break;

                }
            }
        }

        /// <summary>
        /// Resets PortSelection to the default for CalPortsUsed when the current selection does not
        /// fit it; comparisons use the enums' integer values. Example: PORT_1 with CalPortsUsed
        /// PORT_2 becomes PORT_12.
        /// </summary>
        private void ValidateCorrectPortSelection()
        {
            switch (PortSelection)
            {
                case CalPort.PORT_1:
                case CalPort.PORT_2:
                case CalPort.PORT_3:
                case CalPort.PORT_4:
                    if ((int)CalPortsUsed > (int)PortNumberEnum.PORT_1)
                    {
                        AssignDefaultPortSelection(CalPortsUsed);
                    }
                    break;
                case CalPort.PORT_12:
                case CalPort.PORT_13:
                case CalPort.PORT_14:
                case CalPort.PORT_23:
                case CalPort.PORT_24:
                case CalPort.PORT_34:
                    // Any two-port selection on HMC is reset. On VNA_3GHz it is reset only when
                    // more than two ports are used; other models keep it.
                    if (SysCtrl.ValleNor == ValleNor.HMC)
                    {
                        AssignDefaultPortSelection(CalPortsUsed);
                    }
                    else if (SysCtrl.ValleNor == ValleNor.VNA_3GHz && (int)CalPortsUsed > (int)PortNumberEnum.PORT_2)
                    {
                        AssignDefaultPortSelection(CalPortsUsed);
                    }
                    break;
                case CalPort.PORT_123:
                case CalPort.PORT_134:
                case CalPort.PORT_234:
                    // PORT_123, PORT_134 or PORT_234 is reset under a two-port main type or when
                    // four ports are used; PORT_124 is never reset here.
                    if (IsTwoPortCalType())
                    {
                        AssignDefaultPortSelection(CalPortsUsed);
                    }
                    else if ((int)CalPortsUsed > (int)PortNumberEnum.PORT_3)
                    {
                        AssignDefaultPortSelection(CalPortsUsed);
                    }
                    break;
                case CalPort.PORT_1234:
                    // PORT_1234 under Cal3Thru is reset to the default for the current port count.
                    if (this.CalType == CalType.Cal3Thru)
                    {
                        AssignDefaultPortSelection(CalPortsUsed);
                    }
                    else if ((int)CalPortsUsed > (int)PortNumberEnum.PORT_4)
                    {
                        AssignDefaultPortSelection(CalPortsUsed);
                    }
                    break;
            }
        }
        /// <summary>
        /// Replaces the thru list contents with one new model per port pair, six in all, each given
        /// this instance. The dictionary must already exist, since this method clears it but never
        /// creates it.
        /// </summary>
        public void SetToDefaultTransmissionPorts()
        {
            transmissionPorts.Clear();
            IThruRecipModel tempModel;

            tempModel = new ThruRecipModel(TransmissionPort.PORT_12, this);
            transmissionPorts.Add(TransmissionPort.PORT_12, tempModel);

            tempModel = new ThruRecipModel(TransmissionPort.PORT_14, this);
            transmissionPorts.Add(TransmissionPort.PORT_14, tempModel);

            tempModel = new ThruRecipModel(TransmissionPort.PORT_13, this);
            transmissionPorts.Add(TransmissionPort.PORT_13, tempModel);

            tempModel = new ThruRecipModel(TransmissionPort.PORT_23, this);
            transmissionPorts.Add(TransmissionPort.PORT_23, tempModel);

            tempModel = new ThruRecipModel(TransmissionPort.PORT_24, this);
            transmissionPorts.Add(TransmissionPort.PORT_24, tempModel);

            tempModel = new ThruRecipModel(TransmissionPort.PORT_34, this);
            transmissionPorts.Add(TransmissionPort.PORT_34, tempModel);
        }

        public CalType CalType
        {
            get
            {
                return calType;
            }
            set
            {
                // Saved autocal thrus are reapplied before the new type is stored, so the check
                // inside uses the old type.
                if (calType != value)
                {
                    AssignAutocalThrusIfNeedTo();
                }
                calType = value;

                CalMethod tempMeThod = calMethod;
                // The counterpart of CheckAppropriateCalType in the CalMethod setter: here the
                // method gives way to the type. Example: with RECIPROCITY_LRX stored, setting
                // CalType to CalT changes the method to IF_CORRECTION and reorders the base cal if
                // one is initiated.
                tempMeThod = CheckAppropriateCalMethod(calMethod, calType);
                
                // MainCalType is rederived for every assignment, changed or not.
                SetMainCalType(calType, SysConfig.IsExternalPortsTestSetOn);
                if (tempMeThod != calMethod)
                {
                    calMethod = tempMeThod;
                    CalMethodChangedCheckIfNeedToInitializeCal();
                }
                // Skipped in a hybrid cal, where port count and thru minimum are not recomputed
                // from this type.
                if (!InHybridCal && !InCalOptions)
                {
                    AssignCalPortsUsed(value);
                }
            }
        }
        private void CalMethodChangedCheckIfNeedToInitializeCal()
        {
            // Reorders the base cal only in RF cal state with a cal already initiated; otherwise
            // the change waits for the next InitializeBaseCal.
            if (InRFCalState && CalInitiated)
            {
                InitializeBaseCal();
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
        public bool IncludeIsolation
        {
            get
            {
                return includeIsolation;
            }
            set
            {
                includeIsolation = value;
            }
        }

        public double StartFrequency
        {
            get
            {
                return start;
            }
            set
            {
                start = value;
            }
        }

        public double StopFrequency
        {
            get
            {
                return stop;
            }
            set
            {
                stop = value;
            }
        }

        public int CalPoints
        {
            get
            {
                return calPoints;
            }
            set
            {
                calPoints = value;
            }
        }

        public int TempCalPoints
        {
            get
            {
                return tempCalPoints;
            }
            set
            {
                tempCalPoints = value;
            }
        }

        /// <summary>
        /// Casts the channel's TrCalibrator to the concrete RFCalibrator; null while no access
        /// point is set.
        /// </summary>
        private AC_MiddleTier.Impl.PostProcessing.RFCalibrator Calibrator
        {
            get
            {
                if (channelComponents != null)
                {
                    return (AC_MiddleTier.Impl.PostProcessing.RFCalibrator)(ChannelComponents.TrCalibrator);
                }
                return null;
            }
        }
        public MTEnum.CalPort PortSelection
        {
            get
            {
                return portSelection;
            }
            set
            {
                // Runs first, so GenerateCalLists and the thru check below see the new ports and
                // flags. An unsupported selection throws here, before the field is stored.
                AssignCorrespondingXYZAPorts(value);
                portSelection = value;
                // Cal lists are built from MainCalType as it stands before the single-port
                // adjustment below.
                GenerateCalLists();
                ValidateMinThruSelected();
                // Any single-port selection makes MainCalType CalT; SetMainCalType below may then
                // refine it from CalType.
                if (portSelection == CalPort.PORT_1 ||
                        portSelection == CalPort.PORT_2 ||
                        portSelection == CalPort.PORT_3 ||
                        portSelection == CalPort.PORT_4)
                {
                    MainCalType = CalType.CalT;
                }

                if (Calibrator != null) Calibrator.SetActionNeeded(4);

                if (MainCalType == CalType.CalT)
                {
                    this.SetMainCalType(CalType, SysConfig.IsExternalPortsTestSetOn);
                }
                // Keeps an already ordered cal's port in step with the new selection.
                if (this.baseCal != null)
                {
                    baseCal.CalPort = portSelection;
                }
            }
        }

        /// <summary>
        /// Forwards the action to the calibrator when one exists; any exception is logged, not
        /// thrown.
        /// </summary>
        public void SetActionNeeded(ushort action)
        {
            try
            {
                if (Calibrator != null)
                {
                    Calibrator.SetActionNeeded(action);
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in SetActionNeeded of CommonRFParam.", ex);
            }
        }

        public BaseCal BaseCal
        {
            get
            {
                return baseCal;
            }
            set
            {
                baseCal = value;
            }
        }

        public CalFactory CalFactory
        {
            get
            {
                return calFactory;
            }
            set
            {
                calFactory = value;
            }
        }

        public MTEnum.CalMeasurementType CurrentMeasurement
        {
            get
            {
                return currentMeasurement;
            }
            set
            {
                // Setting NULL also resets the sweep counter used by the end-of-sweep handler.
                currentMeasurement = value;
                if (value == CalMeasurementType.NULL)
                {
                    SweepCount = 0;
                }
            }
        }

        public IIActionClass ActionClass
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

        /// <summary>
        /// Writes the measurement state field directly. Unlike the property, it raises no event,
        /// does not touch the front panel or the hold state, and starts no listen cycle; it only
        /// clears DoneDataCollection.
        /// </summary>
        public void SetStageForSecondMeasurement(bool val)
        {
            inRFCalMeasurementState = val;
            DoneDataCollection = false;
            
        }
        /// <summary>
        /// Caches the control flag from SysCtrl, so it needs an access point.
        /// </summary>
        public void SetLocalNIControlFlag()
        {
            niCtrl = SysCtrl.IsNiDeviceCtrl;
        }
        public bool InRFCalMeasurementState
        {
            get
            {
                return inRFCalMeasurementState;
            }
            // On a real change DoneDataCollection is cleared. Entering the state starts the listen
            // cycle through ListenToStart and disables the front panel. Leaving it clears the
            // current measurement, which resets SweepCount, and re-enables the front panel unless
            // GPIB is in remote. For non-autocal methods it then restores the saved hold function
            // if it differs from the channel's.
            set
            {
                if (value != inRFCalMeasurementState) //avoid calling events
                {
                    inRFCalMeasurementState = value;
                    DoneDataCollection = false;
                    if (value)
                    {
                        ListenToStart = true;
                        SysCtrl.DisableFrontPanel(true);
                    }
                    else
                    {
                        CurrentMeasurement = CalMeasurementType.NULL;
                        if (!SysCtrl.GpibInRemote)
                        {
                            SysCtrl.DisableFrontPanel(false);
                        }
                        MTEnum.HoldFunctionEnum tempHold = HoldStateBeforeMeasurement;
                        bool holdChanged = false;
                        // For autocal methods holdChanged is set, so the hold restore below is
                        // skipped and the channel's hold state is left as it is.
                        if (isAutocal(CalMethod))
                        {
                            // do not override user's specification
                            holdChanged = true;
                            tempHold = ((RFCalAC)Calibrator.ACParams).HoldStateBeforeCal;
                        }

                        // Only HOLD, CONT and SINGLE are reapplied; any other saved value still
                        // reaches ForceCommit without a hold call.
                        if (!holdChanged && tempHold != SysCtrl.HoldSetup[ChanNum].Function)
                        {
                            switch (tempHold)
                            {
                                case MTEnum.HoldFunctionEnum.HOLD:
                                    SysCtrl.HoldSetup[ChanNum].HoldChannel();
                                    break;
                                case MTEnum.HoldFunctionEnum.CONT:
                                    SysCtrl.HoldSetup[ChanNum].ContinueChannel();
                                    break;
                                case MTEnum.HoldFunctionEnum.SINGLE:
                                    SysCtrl.HoldSetup[ChanNum].SingleSweepHoldChannel();
                                    break;
                            }
                            ChannelComponents.ForceCommit();
                        }
                    }
                }
                // Raised after the state handling, on every assignment, including when the value
                // did not change.
                if (bz != null)
                {
                    bz(this, new OneParamEventArg<bool>(value));
                }
            }
        }

        /// <summary>
        /// Requires ActionClass; ThisChannel, IsInSegSweep, SegSweepType, the hold restore and
        /// AppMeasurementType all read through it.
        /// </summary>
        public MTEnum.ChannelEnum ChanNum
        {
            get
            {
                return this.ActionClass.ChannelNumber;
            }
        }

        public bool InRFCalState
        {
            get
            {
                return inRFCalState;
            }
            set
            {
                // Only a real change sets the system's RF cal state bit for this channel and
                // raises RFCalStateChangeEvent.
                if (inRFCalState != value)
                {
                    inRFCalState = value;
                    ((SystemControl)SysCtrl).SetRfCalStateBit(ChanNum, value);
                    if (bx != null)
                    {
                        bx(this, new OneParamEventArg<bool>(value));
                    }
                }
            }
        }

        public bool CalInitiated
        {
            get
            {
                return calInitiated;
            }
            set
            {
                calInitiated = value;
            }
        }

        /// <summary>
        /// Reads through ChannelComponents on each access, so it needs an access point.
        /// </summary>
        public ITraceCollection TraceCollection
        {
            get
            {
                return ChannelComponents.TraceCollection;
            }
        }

        /// <summary>
        /// Looks up the kit for MicrostripKitId in the system's cal kit access on each read.
        /// </summary>
        public IMicroStripKit MicrostripParams
        {
            get
            {
                return SysCtrl.CalKitAccess.MicrostripKits[MicrostripKitId];
            }
        }

        public CalKitConst.MicrostripKitId MicrostripKitId
        {
            get
            {
                return microstripKitId;
            }
            set
            {
                microstripKitId = value;
            }
        }

        public PortNumberEnum CalPortsUsed
        {
            get
            {
                return calPortsUsed;
            }
            // Every assignment re-checks PortSelection, which may reset it to the default for the
            // new port count.
            set
            {
                calPortsUsed = value;
                ValidateCorrectPortSelection();
            }
        }

        public int MinThruNeeded
        {
            get
            {
                return minThrusNeeded;
            }
            // Every assignment re-validates the included thrus, which may include default pairs to
            // meet the new minimum.
            set
            {
                minThrusNeeded = value;
                ValidateMinThruSelected();
            }
        }

        /// <summary>
        /// The getter rebuilds the load type collection when it is null, as after CleanUpObjects,
        /// but the setter does not. Both read and write sub-set A.
        /// </summary>
        public MTEnum.LoadType LoadType
        {
            get
            {
                if (loadTypes == null)
                {
                    loadTypes = new LoadTypeSubSetCollection(CalNum.CalD, this);
                }
                return loadTypes[CalNum.CalA].LoadType;
            }
            set
            {
                loadTypes[CalNum.CalA].LoadType = value;
            }
        }

        /// <summary>
        /// False without a parent; otherwise the parent's hybrid flag, read through the concrete
        /// RFCalibrator.
        /// </summary>
        private bool InHybridCal
        {
            get
            {
                bool ret = false;
                if (parent != null)
                {
                    ret = ((RFCalibrator)parent).InHybridCal;
                }
                return ret;
            }
        }
        private bool InCalOptions
        {
            get
            {
                bool ret = false;
                return ret;
            }
        }

        /// <summary>
        /// The parent's hybrid cal thru list, or null when there is no parent or no hybrid cal.
        /// </summary>
        private IDictionary<TransmissionPort, IThruRecipModel> HybridCalTransmissionPorts
        {
            get
            {
                if (parent != null)
                {
                    if (parent.HybridCal != null)
                    {
                        return parent.HybridCal.HybridCalTransmissionPorts;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// The getter returns the hybrid cal's list while in a hybrid cal, but the setter always
        /// writes the own list.
        /// </summary>
        public IDictionary<TransmissionPort, IThruRecipModel> TransmissionPorts
        {
            get
            {
                if (InHybridCal)
                {
                    return HybridCalTransmissionPorts;
                }
                else
                {
                    return transmissionPorts;
                }
            }
            set
            {
                transmissionPorts = value;
            }
        }

        public MTEnum.CalPort CurrentMeasuredPort
        {
            get
            {
                return measuredPort;
            }
            set
            {
                measuredPort = value;
            }
        }

        public double RefImpedance
        {
            get
            {
                return refImpedance;
            }
            set
            {
                refImpedance = value;
            }
        }
       

        public bool useTrueThru 
        {
            get { return usetruethru; }
            set { usetruethru = value; }
        }

        public bool useAutoSense 
        {
            get { return useautosense; }
            set
            {
                // Turning autosense on is refused in three cases. In a LIN_POWER sweep it is
                // switched off and a VNAArgumentException reaches the caller. With the external
                // ports test set on it is switched off silently, and on HMC it is always stored as
                // false. Turning it off is always accepted; other exceptions are logged.
                try
                {
                    if (value && ChannelComponents.ApplicationConfiguration.ActiveSweepType == MTEnum.SweepTypeEnum.LIN_POWER)
                    {
                        if (useautosense)
                        {
                            useautosense = false;
                        }
                        throw new VNAArgumentException(ExceptionEnum.ERROR_OUT_OF_RANGE, "Autosense not available in power sweep.", "Not Available");
                    }
                    if (value && SysConfig.IsExternalPortsTestSetOn)
                    {
                        if (useautosense)
                        {
                            useautosense = false;
                        }
                        return;
                    }
                    if (SysCtrl.ValleNor == ValleNor.HMC)
                    {
                        useautosense = false;
                    }
                    else
                    {
                        useautosense = value;
                    } // Autosense feature is not supported in the
                    // HMC model       
                }
                catch (VNAArgumentException notAvailEx)
                {
                    throw notAvailEx;
                }
                catch (Exception ex)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught in setting autosense of IICommonRFCalParamAccess.", ex);
                }
            }
        }

        public bool AdapterToLeft 
        {
            get { return adaptertoleft; }
            set { adaptertoleft = value; }
        }

        public bool ACBoxBackwards
        {
            get { return boxbackwards; }
            set { boxbackwards = value; }
        }

        public double adapterLength
        {
            get { return adapterlength; }
            set { adapterlength = value; }
        }
        /// <summary>
        /// Replaces the cal lists with a single entry for the given port and type; does nothing
        /// while the list is null.
        /// </summary>
        public void GenerateCalLists(MTEnum.CalType type, MTEnum.CalPort port)
        {
            if (calLists == null)
            {
                return;
            }
            calLists.Clear();
            CalLists.Add(port, type);
        }
        /// <summary>
        /// Rebuilds the cal lists, one entry per cal port, from MainCalType and the port or sub-set
        /// settings; does nothing while the list is null, as after CleanUpObjects.
        /// </summary>
        public void GenerateCalLists()
        {
            if (calLists == null)
            {
                return;
            }
            calLists.Clear();

            switch (this.MainCalType)
            {
                case CalType.CalN4:
                    // A four-port cal is always listed under PORT_1234, whatever PortSelection
                    // holds.
                    CalLists.Add(CalPort.PORT_1234, CalType.CalN4);
                    break;
                case CalType.Cal3Thru:
                    CalLists.Add(this.PortSelection, CalType.Cal3Thru);
                    break;
                // Example: with ports 1 and 2 marked used, the lists become PORT_1 and PORT_2,
                // each with CalT. CalTR15 and the uncommitted variant are also recorded as CalT.
                case CalType.CalT:
                case CalType.CalTR15:
                case CalType.CalT_Uncommitted:
                    if (IsPortUsedInCal[PortNumberEnum.PORT_1])
                    {
                        CalLists.Add(CalPort.PORT_1, CalType.CalT);
                    }
                    if (IsPortUsedInCal[PortNumberEnum.PORT_2])
                    {
                        CalLists.Add(CalPort.PORT_2, CalType.CalT);
                    }
                    if (IsPortUsedInCal[PortNumberEnum.PORT_3])
                    {
                        CalLists.Add(CalPort.PORT_3, CalType.CalT);
                    }
                    if (IsPortUsedInCal[PortNumberEnum.PORT_4])
                    {
                        CalLists.Add(CalPort.PORT_4, CalType.CalT);
                    }
                    break;
                // All three one-port variants are recorded as TOnePortNWAYCalA, one entry per used
                // port.
                case CalType.TOnePortNWAYCalA:
                case CalType.TOnePortTRLCalA:
                case CalType.TOnePortNWAYCalA_Uncommitted:
                    if (IsPortUsedInCal[PortNumberEnum.PORT_1])
                    {
                        CalLists.Add(CalPort.PORT_1, CalType.TOnePortNWAYCalA);
                    }
                    if (IsPortUsedInCal[PortNumberEnum.PORT_2])
                    {
                        CalLists.Add(CalPort.PORT_2, CalType.TOnePortNWAYCalA);
                    }
                    if (IsPortUsedInCal[PortNumberEnum.PORT_3])
                    {
                        CalLists.Add(CalPort.PORT_3, CalType.TOnePortNWAYCalA);
                    }
                    if (IsPortUsedInCal[PortNumberEnum.PORT_4])
                    {
                        CalLists.Add(CalPort.PORT_4, CalType.TOnePortNWAYCalA);
                    }
                    break;
                case CalType.Cal1ThruN:
                case CalType.OnePortCalA:
                case CalType.OnePortCalB:
                case CalType.Cal1Thru_Uncommitted:
                    // A hybrid cal lists only PortSelection. Otherwise sub-sets A and B, or their
                    // LRX counterparts, must map to different cal ports, because Dictionary.Add
                    // throws on a duplicate key.
                    if (InHybridCal)
                    {
                        CalLists.Add(this.PortSelection, CalType.Cal1ThruN);
                    }
                    else
                    {
                        if (!isLRXCal(calMethod))
                        {
                            CalLists.Add(HelperFunctions.ConvertTransmissionPortToCalPort(TwoPortSubSets[CalNum.CalA].PortSelection),
                                        HelperFunctions.ConvertTwoPortCalTypeToCalType(TwoPortSubSets[CalNum.CalA].CalType));
                            if (TwoPortSubSets[CalNum.CalB].IsUsed)
                            {
                                CalLists.Add(HelperFunctions.ConvertTransmissionPortToCalPort(TwoPortSubSets[CalNum.CalB].PortSelection),
                                        HelperFunctions.ConvertTwoPortCalTypeToCalType(TwoPortSubSets[CalNum.CalB].CalType));
                            }
                        }
                        else
                        {
                            ILRXSubSetCollection lrx = Calibrator.LRXParams.LRXSubSetCollections;
                            CalPort port = HelperFunctions.ConvertTransmissionPortToCalPort(lrx[CalNum.CalA].PortSelection);
                            CalLists.Add(port, CalType.Cal1ThruN);
                            if (lrx[CalNum.CalB].IsUsed)
                            {
                                port = HelperFunctions.ConvertTransmissionPortToCalPort(lrx[CalNum.CalB].PortSelection);
                                CalLists.Add(port, CalType.Cal1ThruN);
                            }
                        }
                    }
                    break;
                case CalType.TwoPortTRLCal4:
                case CalType.TwoPortNWAYCal4:
                case CalType.TwoPortTriIsolationCal4:
                case CalType.CalNonPort:
                    // One entry per used TFR sub-set, with its TFR type converted to a cal type.
                    foreach (KeyValuePair<TransmissionPort, ITFRCalSubSet> pair in this.TFRCalSubSets.Collection)
                    {
                        if (pair.Value.IsUsed)
                        {
                            CalLists.Add(HelperFunctions.ConvertTransmissionPortToCalPort(pair.Key),
                                        HelperFunctions.ConvertTFRCalTypeToCalType(pair.Value.CalType));
                        }
                    }
                    break;
                // These types produce no cal lists, so the lists stay empty.
                case CalType.Cal_NoDev:
                case CalType.NA_NoCal:
                case CalType.Cal3Thru_Uncommitted:
                case CalType.CalN4_NoCal:
                    break;
            }
        }
        private void AssignCorrespondingXYZAPorts(CalPort port)
        {
            ((CalPortUsed)IsPortUsedInCal).SetAllValues(false);
            switch (port)
            {
                case MTEnum.CalPort.PORT_1:
                    PortX = PortNumberEnum.PORT_1;
                    PortY = PortNumberEnum.NOT_USED;
                    PortZ = PortNumberEnum.NOT_USED;
                    PortA = PortNumberEnum.NOT_USED;
                    break;
                case MTEnum.CalPort.PORT_2:
                    PortX = PortNumberEnum.PORT_2;
                    PortY = PortNumberEnum.NOT_USED;
                    PortZ = PortNumberEnum.NOT_USED;
                    PortA = PortNumberEnum.NOT_USED;
                    break;
                case MTEnum.CalPort.PORT_3:
                    PortX = PortNumberEnum.PORT_3;
                    PortY = PortNumberEnum.NOT_USED;
                    PortZ = PortNumberEnum.NOT_USED;
                    PortA = PortNumberEnum.NOT_USED;
                    break;
                case MTEnum.CalPort.PORT_4:
                    PortX = PortNumberEnum.PORT_4;
                    PortY = PortNumberEnum.NOT_USED;
                    PortZ = PortNumberEnum.NOT_USED;
                    PortA = PortNumberEnum.NOT_USED;
                    break;
                case MTEnum.CalPort.PORT_12:
                    PortX = PortNumberEnum.PORT_1;
                    PortY = PortNumberEnum.PORT_2;
                    PortZ = PortNumberEnum.NOT_USED;
                    PortA = PortNumberEnum.NOT_USED;
                    break;
                case MTEnum.CalPort.PORT_13:
                    PortX = PortNumberEnum.PORT_1;
                    PortY = PortNumberEnum.PORT_3;
                    PortZ = PortNumberEnum.NOT_USED;
                    PortA = PortNumberEnum.NOT_USED;
                    break;
                case MTEnum.CalPort.PORT_14:
                    PortX = PortNumberEnum.PORT_1;
                    PortY = PortNumberEnum.PORT_4;
                    PortZ = PortNumberEnum.NOT_USED;
                    PortA = PortNumberEnum.NOT_USED;
                    break;
                case MTEnum.CalPort.PORT_23:
                    PortX = PortNumberEnum.PORT_2;
                    PortY = PortNumberEnum.PORT_3;
                    PortZ = PortNumberEnum.NOT_USED;
                    PortA = PortNumberEnum.NOT_USED;
                    break;
                case MTEnum.CalPort.PORT_24:
                    PortX = PortNumberEnum.PORT_2;
                    PortY = PortNumberEnum.PORT_4;
                    PortZ = PortNumberEnum.NOT_USED;
                    PortA = PortNumberEnum.NOT_USED;
                    break;
                case MTEnum.CalPort.PORT_34:
                    PortX = PortNumberEnum.PORT_3;
                    PortY = PortNumberEnum.PORT_4;
                    PortZ = PortNumberEnum.NOT_USED;
                    PortA = PortNumberEnum.NOT_USED;
                    break;
                case MTEnum.CalPort.PORT_123:
                    PortX = PortNumberEnum.PORT_1;
                    PortY = PortNumberEnum.PORT_2;
                    PortZ = PortNumberEnum.PORT_3;
                    PortA = PortNumberEnum.NOT_USED;
                    break;
                case MTEnum.CalPort.PORT_124:
                    PortX = PortNumberEnum.PORT_1;
                    PortY = PortNumberEnum.PORT_2;
                    PortZ = PortNumberEnum.PORT_4;
                    PortA = PortNumberEnum.NOT_USED;
                    break;
                case MTEnum.CalPort.PORT_134:
                    PortX = PortNumberEnum.PORT_1;
                    PortY = PortNumberEnum.PORT_3;
                    PortZ = PortNumberEnum.PORT_4;
                    PortA = PortNumberEnum.NOT_USED;
                    break;
                case MTEnum.CalPort.PORT_234:
                    PortX = PortNumberEnum.PORT_2;
                    PortY = PortNumberEnum.PORT_3;
                    PortZ = PortNumberEnum.PORT_4;
                    PortA = PortNumberEnum.NOT_USED;
                    break;
                case MTEnum.CalPort.PORT_1234:
                    PortX = PortNumberEnum.PORT_1;
                    PortY = PortNumberEnum.PORT_2;
                    PortZ = PortNumberEnum.PORT_3;
                    PortA = PortNumberEnum.PORT_4;
                    break;
                default:
                    throw new VNAArgumentException(ExceptionEnum.ERROR_OUT_OF_RANGE, "Selected port not available", "Not Available");
            }
        }

        /// <summary>
        /// NOT_USED and UNSPECIFIED always pass. A real port passes when its enum value is below
        /// the configuration's port maximum with the external test set, compared as integers.
        /// </summary>
        private bool validatePort(PortNumberEnum portSel)
        {
            bool isValid = false;
            if (portSel == PortNumberEnum.NOT_USED ||
                portSel == PortNumberEnum.UNSPECIFIED)
            {
                isValid = true;
            }
            else if (portSel < (PortNumberEnum)SysConfig.MaxPortsAvailableWithExtTestSetIntVal)
            {
                isValid = true;
            }

            return isValid;
        }
        public MTEnum.PortNumberEnum PortX
        {
            get
            {
                return portX;
            }
            // A valid port is stored and, when the helper accepts it as a real port, marked used
            // in IsPortUsedInCal; an invalid one throws and leaves the field unchanged. PortY,
            // PortZ and PortA behave the same.
            set
            {
                if (validatePort(value))
                {
                    portX = value;
                    if (HelperFunctions.IsPortValid(value))
                    {
                        IsPortUsedInCal[value] = true;
                    }
                }
                else
                {
                    throw new VNAArgumentException(ExceptionEnum.ERROR_OUT_OF_RANGE, "Selected port not available", "Not Available");
                }
            }
        }
        public MTEnum.PortNumberEnum PortY
        {
            get
            {
                return portY;
            }
            set
            {
                if (validatePort(value))
                {
                    portY = value;
                    if (HelperFunctions.IsPortValid(value))
                    {
                        IsPortUsedInCal[value] = true;
                    }
                }
                else
                {
                    throw new VNAArgumentException(ExceptionEnum.ERROR_OUT_OF_RANGE, "Selected port not available", "Not Available");
                }
            }
        }
        public MTEnum.PortNumberEnum PortZ
        {
            get
            {
                return portZ;
            }
            set
            {
                if (validatePort(value))
                {
                    portZ = value;
                    if (HelperFunctions.IsPortValid(value))
                    {
                        IsPortUsedInCal[value] = true;
                    }
                }
                else
                {
                    throw new VNAArgumentException(ExceptionEnum.ERROR_OUT_OF_RANGE, "Selected port not available", "Not Available");
                }
            }
        }
        public MTEnum.PortNumberEnum PortA
        {
            get
            {
                return portA;
            }
            set
            {
                if (validatePort(value))
                {
                    portA = value;
                    if (HelperFunctions.IsPortValid(value))
                    {
                        IsPortUsedInCal[value] = true;
                    }
                }
                else
                {
                    throw new VNAArgumentException(ExceptionEnum.ERROR_OUT_OF_RANGE, "Selected port not available", "Not Available");
                }
            }
        }

        /// <summary>
        /// Plain numeric cast between the two enums, unlike ConvertToCalPortEnum, which maps
        /// through a helper.
        /// </summary>
        public PortNumberEnum ConvertToPortNumberEnum(CalPort port)
        {
            return (PortNumberEnum)port;
        }

        public CalPort ConvertToCalPortEnum(PortNumberEnum port)
        {
            return HelperFunctions.ConvertPortNumToCalPort(port);
        }

        /// <summary>
        /// Sweeps to wait for per measurement: 1, or the averaging factor when point averaging is
        /// on. Example: point averaging with factor 8 means the eighth finished sweep marks the
        /// data done; any other averaging type leaves it at 1.
        /// </summary>
        private int SweepCountNeededWithAveraging
        {
            get
            {
                int averageNum = 1;
                AC_MiddleTierPublic.IAveraging averaging = ChannelComponents.AveragingControl;
                if (averaging.AveragingIsOn)
                {
                    if (averaging.Type == AveragingTypeEnum.Point_Averaging)
                    {
                        averageNum = averaging.AveragingFactor;
                    }
                }
                return averageNum;
            }
        }

        public int SweepCountNeededForMeasurement
        {
            get { return sweepCountNeeded; }
            // Setting a new count also clears DoneDataCollection.
            set
            {
                sweepCountNeeded = value;
                DoneDataCollection = false;
            }
        }

        public int SweepCount
        {
            get { return sweepCount; }
            set { sweepCount = value; }
        }

        public bool DoneDataCollection
        {
            get { return startDataCollection; }
            set { startDataCollection = value; }
        }

        private IPostProcessingParam ProcessingParam
        {
            get
            {
                return ChannelComponents.PostProcessingParam;
            }
        }
        public bool ListenToStart
        {
            get { return listenToStartEvent; }
            // Subscribes or unsubscribes the restart handler only on a real change of state, so it
            // is never attached twice. Removing through a new delegate works because delegates to
            // the same method on the same instance compare equal.
            set
            {
                if (!value) //not to listen event to set to false
                {
                    if (listenToStartEvent)
                    {
                        ProcessingParam.SweepRestartEvent -= new EventHandler(ProcessingParam_SweepRestartEvent);
                    }
                }
                else
                {
                    if (!listenToStartEvent)
                    {
                        // Subscribing also resets the channel's sync with the DSP first; see the
                        // note on this line.
                        ActionClass.ResetChannelInSyncWithDSP(); // always reset channel in sync with DSP when asked to listen to start; otherwise, unpredictable results.
                        ProcessingParam.SweepRestartEvent += new EventHandler(ProcessingParam_SweepRestartEvent);
                    }
                }
                listenToStartEvent = value;
            }
        }

        public bool ListenForEnd
        {
            get { return listenToEndSweepEvent; }
            // Same guarded subscribe and unsubscribe as ListenToStart, for the end-of-sweep event,
            // without any reset.
            set
            {
                if (!value)
                {
                    if (listenToEndSweepEvent)
                    {
                        ProcessingParam.ChEndSweepEvent -= new EventHandler(ProcessingParam_ChEndSweepEvent);
                    }
                }
                else
                {
                    if (!listenToEndSweepEvent)
                    {
                        ProcessingParam.ChEndSweepEvent += new EventHandler(ProcessingParam_ChEndSweepEvent);
                    }
                }
                listenToEndSweepEvent = value;
            }
        }

        /// <summary>
        /// First step of the listen cycle: once the sweep restarts, stop watching restarts and
        /// start counting finished sweeps.
        /// </summary>
        private void ProcessingParam_SweepRestartEvent(object sender, EventArgs e)
        {
            ListenToStart = false;
            ListenForEnd = true;
        }

        /// <summary>
        /// Counts each finished sweep; once the count reaches the required number, data collection
        /// is done and counting stops. SweepCount is not reset here, only when CurrentMeasurement
        /// becomes NULL.
        /// </summary>
        private void ProcessingParam_ChEndSweepEvent(object sender, EventArgs e)
        {
            sweepCount++;
            if (SweepCount >= SweepCountNeededWithAveraging)
            {
                DoneDataCollection = true;
                ListenForEnd = false;
            }
        }

        public MTEnum.CalMethod PrevNoACCalMethod
        {
            get
            {
                return prevMethod;
            }
            set
            {
                prevMethod = value;
            }
        }

        public MTEnum.CalMethod PrevACCalMethod
        {
            get
            {
                return prevACMethod;
            }
            set
            {
                prevACMethod = value;
            }
        }

        public bool CwMode
        {
            get
            {
                return cwMode;
            }
            set
            {
                cwMode = value;
            }
        }
        public double CwFrequency
        {
            get { return cwFreq; }
            set { cwFreq = value; }
        }


        public bool CalStatusBeforeCalStart
        {
            get { return calStatusBeforeCal; }
            set { calStatusBeforeCal = value; }
        }

        /// <summary>
        /// Same four types as IsCalTypeAppropriateForLRX.
        /// </summary>
        private bool calTypeAllowInLRX(CalType type)
        {
            bool ret = false;
            switch (type)
            {
                case CalType.Cal1ThruN:
                case CalType.Cal3Thru:
                case CalType.CalN4:
                case CalType.Cal1Thru_Uncommitted:
                    ret = true;
                    break;
                default:
                    ret = false;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// True only for the three reciprocity LRX methods.
        /// </summary>
        public bool isLRXCal(MTEnum.CalMethod method)
        {
            if (method == CalMethod.RECIPROCITY_LRX ||
                method == CalMethod.RECIPROCITY_2_PORT_LRX ||
                method == CalMethod.RECIPROCITY_3_PORT_LRX)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True only for the three autocal methods; deserialization turns any of them into
        /// IF_CORRECTION.
        /// </summary>
        public bool isAutocal(MTEnum.CalMethod method)
        {
            if (method == CalMethod.AUTOCAL_2P1T || 
                method == CalMethod.AUTOCAL_2P2T ||
                method == CalMethod.AUTOCAL_3)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Example: CalT under RECIPROCITY_LRX becomes Cal1ThruN; non-LRX methods keep any type.
        /// </summary>
        private CalType CheckAppropriateCalType(CalType type, CalMethod method)
        {
            CalType tempType = type;
            if (calTypeAllowInLRX(type) == false && isLRXCal(method))
            {
                tempType = CalType.Cal1ThruN;
            }
            return tempType;
        }

        private bool IsCalTypeAppropriateForLRX(CalType type)
        {
            bool ret = false;
            switch (type)
            {
                case CalType.Cal1ThruN:
                case CalType.Cal3Thru:
                case CalType.CalN4:
                case CalType.Cal1Thru_Uncommitted:
                    ret = true;
                    break;
                default:
                    ret = false;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// For an autocal CalN4 cal with saved thrus, each saved pair is included and every other
        /// pair excluded. Exclusion goes through SetIsIncludeWithOutConfiguringBits, inclusion
        /// through the plain IsIncluded setter, and with no saved thrus nothing changes. It reads
        /// TransmissionPorts, so in a hybrid cal the hybrid list is the one changed.
        /// </summary>
        private void AssignAutocalThrusIfNeedTo()
        {
            if (isAutocal(CalMethod) && CalType == CalType.CalN4 && AutocalAdditionalThrus.Count > 0)
            {
                #region count number of thrus selected
                int thruCount = 0;

                foreach (KeyValuePair<TransmissionPort, IThruRecipModel> thruPair in TransmissionPorts)
                {
                    if (AutocalAdditionalThrus.ContainsKey(thruPair.Key))
                    {
                        if (!thruPair.Value.IsIncluded)
                        {
                            thruPair.Value.IsIncluded = true;
                        }
                    }
                    else
                    {
                        if (thruPair.Value.IsIncluded)
                        {
                            ((ThruRecipModel)thruPair.Value).SetIsIncludeWithOutConfiguringBits(false);
                        }
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Replaces the saved set with the pairs included right now, only for an autocal CalN4 cal;
        /// other cals keep the earlier set.
        /// </summary>
        private void SaveAutocalAdditionalThrus()
        {
            if (isAutocal(calMethod) && CalType == CalType.CalN4)
            {
                AutocalAdditionalThrus.Clear();

                foreach (KeyValuePair<TransmissionPort, IThruRecipModel> thruPair in TransmissionPorts)
                {
                    if (thruPair.Value.IsIncluded)
                    {
                        AutocalAdditionalThrus.Add(thruPair.Key, true);
                    }
                }
            }
        }

        /// <summary>
        /// Example: RECIPROCITY_LRX with CalT falls back to IF_CORRECTION; non-LRX methods are
        /// kept.
        /// </summary>
        private CalMethod CheckAppropriateCalMethod(CalMethod method, CalType type)
        {
            CalMethod tempMethod = method;
            if (isLRXCal(method) && IsCalTypeAppropriateForLRX(type) == false)
            {
                tempMethod = CalMethod.IF_CORRECTION;
            }
            return tempMethod;
        }

        /// <summary>
        /// Sets the stored selection without the setter's XYZA port, cal-list and thru updates.
        /// </summary>
        public void AssignExistCalPortSelection(CalPort p)
        {
            portSelection = p;
        }
        /// <summary>
        /// Copies another parameter object's cal settings into this one. MainCalType is derived
        /// before portSelection is copied, so SetMainCalType sees this object's previous selection
        /// and sub-sets. Sub-sets, load types and sub-setups are filled in place, so they must
        /// already exist here. An exception is logged and leaves the copy partly done.
        /// </summary>
        public void AssignExistingCal(IICommonRFCalParamAccess param)
        {
            try
            {
                calMethod = param.CalMethod;
                transmissionPorts = param.TransmissionPorts;
                calType = param.CalType;
                ChannelComponents = param.ChannelComponents;
                SetMainCalType(calType, param.SysConfig.IsExternalPortsTestSetOn);
                calPoints = param.CalPoints;
                tempCalPoints = param.CalPoints;
                refImpedance = param.RefImpedance;
                lineType = param.LineType;
                start = param.StartFrequency;
                stop = param.StopFrequency;
                cwFreq = param.CwFrequency;
                cwMode = param.CwMode;
                portSelection = param.PortSelection;
                // A source in the power-swept frequency mode records FREQ_SWEP_W_LINEAR_PWR,
                // whatever its stored sweep type.
                if (param.InPowerSweepSweptFreq)
                {
                    calSweepType = SweepTypeEnum.FREQ_SWEP_W_LINEAR_PWR;
                }
                else
                {
                    calSweepType = param.CalSweepType;
                }
                // Segmented sweeps get a new segment setup built from the source's bounds and
                // segments; a LIN_POWER cal copies the power sweep settings instead.
                if (CalSweepType == SweepTypeEnum.SEGMENTED_FREQ)
                {
                    segSetup = new SegSweepSetup(param.SegSetup.StartFreq, param.SegSetup.StopFreq,
                            param.SegSetup.Segments, param.ChannelComponents);
                }
                else if (CalSweepType == SweepTypeEnum.SEGMENTED_INDEX)
                {
                    segSetup = new SegSweepSetup(param.SegSetup.StartIndex, param.SegSetup.StopIndex,
                            param.SegSetup.Segments, param.ChannelComponents);
                }
                else if (CalSweepType == SweepTypeEnum.LIN_POWER)
                {
                    ((RFPowerSweepPortPowerCollection)powerSweepSetup).AssignValues(param.ChannelComponents.LinearPowerSweep,
                            param.ChannelComponents.FrequencyIndexes, param, param.NonSinglePwrPoints);
                }

                ((MsCalSetup)msSetup).AssignValues(param.MultipleSrcSetup.MsApplyInCal, param.MultipleSrcSetup.StartFreq,
                    param.MultipleSrcSetup.StopFreq);
                isolationMeasured = param.IsolationMeasured;
                microstripKitId = param.MicrostripKitId;
                waveGuideParams.CutOffFrequency = param.WaveGuideParams.CutOffFrequency;
                waveGuideParams.Dielectric = param.WaveGuideParams.Dielectric;
                ((BBWaveCalSetup)bbSetup).AssignValues(param.BBWaveSetup.ApplyInCal,
                    param.BBWaveSetup.StartFreq, param.BBWaveSetup.StopFreq,
                    param.BBWaveSetup.BreakPointFreq, param.BBWaveSetup.BandType, param.BBWaveSetup.IsBB);

                // Copies used-port flags for each port index below the source's flag count.
                for (PortNumberEnum port = PortNumberEnum.PORT_1; port < (PortNumberEnum)param.IsPortUsedInCal.Count; port++)
                {
                    IsPortUsedInCal[port] = param.IsPortUsedInCal[port];
                }
                CalLists.Clear();
                foreach (KeyValuePair<CalPort, CalType> pair in param.CalLists)
                {
                    CalLists.Add(pair.Key, pair.Value);
                }
                // Each sub-set is matched by its CalNum or pair key, so this object's collections
                // must hold every key the source has.
                foreach (ITwoPortCalSubSet olds in param.TwoPortSubSets)
                {
                    ((TwoPortCalSubSet)TwoPortSubSets[olds.CalNum]).InitializeFromClone(olds);
                }

                foreach (KeyValuePair<TransmissionPort, ITFRCalSubSet> pair in param.TFRCalSubSets.Collection)
                {
                    ((TFRCalSubSet)tfrSubSets[pair.Key]).InitializeFromClone(pair.Value);
                }
                foreach (ILoadTypeSubSet olds in param.LoadTypeCollection)
                {
                    ((LoadTypeSubSet)loadTypes[olds.CalNum]).InitializeFromClone(olds);
                }
                availablePorts = param.AvailablePorts;
                rcvrConfig = param.RcvrConfig;
                HighSensitivity = param.HighSensitivity;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in AssignExistingCal of IICommonRFCalParamAccess.", ex);
            }
        }


        /// <summary>
        /// Assign the segment setup used in the calibration
        /// </summary>
        /// <param name="type">The type of sweep</param>
        /// <param name="setup">the properties used</param>
        public void AssignSegSetup(SweepTypeEnum type, IISegSweepSetup setup)
        {

            // Frequency-based sweeps keep start and stop frequency; every other type is treated as
            // index-based.
            if ( type == SweepTypeEnum.SEGMENTED_FREQ )
            {
                // for frequency based segmented sweep
                // we need to assign start and stop frequency
                segSetup = new SegSweepSetup (
                    setup.StartFreq,
                    setup.StopFreq,
                    setup.Segments, 
                    this.ChannelComponents );
            }
            else
            {
                // for index based segmented sweep
                // we need to assign start and stop index
                segSetup = new SegSweepSetup(
                   setup.StartIndex,
                   setup.StopIndex,
                   setup.Segments, 
                   this.ChannelComponents );
            }

            
        }

        /// <summary>
        /// Recover the state of the RF Calibrator after Abort
        /// </summary>
        public void RecoverCoefficientAfterAbort()
        {
            // Writes the coefficients saved by SaveDisplaySetup back into the parent's collection
            // and drops the copy, so a second call does nothing.
            if (tempCoeff != null)
            {
                RFCalCoefficientCollection.CopyRFCalCollection(Parent.CoefficientsCollection, tempCoeff);
                tempCoeff = null;
            }
        }

        public MTEnum.SweepTypeEnum CalSweepType
        {
            get { return calSweepType; }
            set { calSweepType = value; }
        }


        public IISegSweepSetup SegSetup
        {
            get { return segSetup; }
            set { segSetup = value; }
        }


        public IMsCalSetup MultipleSrcSetup
        {
            get { return msSetup; }
            set { msSetup = value; }
        }


        public IBBWaveCalSetup BBWaveSetup
        {
            get { return bbSetup; }
            set { bbSetup = value; }
        }

        public IRFPowerSweepPortPowerCollection PowerSweepSetup
        {
            get { return powerSweepSetup; }
            set { powerSweepSetup = value; }
        }

        public bool IsolationMeasured
        {
            get { return isolationMeasured; }
            set { isolationMeasured = value; }
        }

        public IWaveguideModel WaveGuideParams
        {
            get { return waveGuideParams; }
            internal set { waveGuideParams = value; }
        }

        public void ClearTempCoeff()
        {
            tempCoeff = null;
        }

        public ICalPortUsed IsPortUsedInCal
        {
            get { return isPortUsedInCal; }
            set { isPortUsedInCal = value; }
        }

        public ErrorTerms GetMaxErrorTermsNeeded()
        {
            ErrorTerms errorTerm = ErrorTerms.Error12;
            // Error40 with the external ports test set on, Error12 otherwise.
            if (SysConfig.IsExternalPortsTestSetOn)
            {
                errorTerm = ErrorTerms.Error40;
            }
            return errorTerm;
        }

        public ITwoPortCalSubSetCollection TwoPortSubSets
        {
            get { return twoPortSubSets; }
            set { twoPortSubSets = value; }
        }

        public ITFRCalSubSetCollection TFRCalSubSets
        {
            get { return tfrSubSets; }
            set { tfrSubSets = value; }
        }

        public IDictionary<CalPort, CalType> CalLists
        {
            get { return calLists; }
            set { calLists = value; }
        }

        public CalType MainCalType
        {
            get { return mainCalType; }
            set { mainCalType = value; }
        }

        public ILoadTypeSubSetCollection LoadTypeCollection
        {
            get { return loadTypes; }
            internal set { loadTypes = value; }
        }

        public int AvailablePorts
        {
            get
            {
                // The getter writes the reduced count back, so a stored 4 stays 2 once read with
                // the test set off.
                if (SysConfig != null && availablePorts == 4 && !SysConfig.IsExternalPortsTestSetOn) // the system gets changed.
                {
                    availablePorts = 2;
                }
                return availablePorts;
            }
            set
            {
                availablePorts = value;
            }
        }

        public IDictionary<TransmissionPort, bool> AutocalAdditionalThrus
        {
            get 
            {
                // Created on first read, so callers never see null even after deserialization
                // without the key.
                if (autocalAdditionalThrus == null)
                    autocalAdditionalThrus = new Dictionary<TransmissionPort, bool>();
                
                return autocalAdditionalThrus; 
            }
            set { autocalAdditionalThrus = value; }
        }

        public int NonSinglePwrPoints
        {
            get { return nonSinglePwrPoints; }
            set { nonSinglePwrPoints = value; }
        }

        public MTEnum.AppConfigType RcvrConfig
        {
            get { return rcvrConfig; }
            set { rcvrConfig = value; }
        }

        public bool HighSensitivity
        {
            // Only HMC keeps this flag; the getter returns false for every other model. Without
            // SysCtrl, as during deserialization, the model is read from the root factory instead.
            get
            {
                if (SysCtrl != null)
                {
                    switch (SysCtrl.ValleNor)
                    {
                        case ValleNor.HMC:
                            return highSensitivity;
                        default:
                            return false;
                    }
                }
                else // the requirement of getting this  is in the setup screen.
                {

                    IObjectFactory objFact = RootFactory.Instance.GetFactory("");
                    ValleNor model =  objFact.GetValleNor();
                     switch (model)
                        {
                            case ValleNor.HMC:
                                return highSensitivity;
                            default:
                                return false;
                        }
                }
            }
            set
            {
                // With SysCtrl, a non-HMC model ignores the value and leaves the field as it was;
                // without SysCtrl, a non-HMC model stores false.
                if (SysCtrl != null)
                {
                    switch (SysCtrl.ValleNor)
                    {
                        case ValleNor.HMC:
                            highSensitivity = value;
                            break;
                    }
                }
                else // the requirement of get this is in the setup screen.
                {
                    IObjectFactory objFact = RootFactory.Instance.GetFactory("");
                    ValleNor model = objFact.GetValleNor();
                    switch (model)
                    {
                        case ValleNor.HMC:
                            highSensitivity = value;
                            break;
                        default:
                            highSensitivity = false;
                            break;
                    }
                }
            }
        }

        internal void RecallFactoryCal()
        {
            // The two-port recall runs unless the external ports test set is on outside simulation
            // mode; in that case the four-port recall runs for the model.
            if (SysCtrl.Configuration.IsExternalPortsTestSetOn == false || SysCtrl.IsSimulationMode)
            {
                CalFactory.RecallFactoryCal();
            }
            else
            {
                CalFactory.RecallFactoryCal4p(SysCtrl.ValleNor);
            }
        }
        #endregion

        #region ICommonRFCalParams pulse, mixer, systems info, optical and measurement type
        /// <summary>The pulse setup the cal was made with; null when the cal is not a pulse cal.</summary>
        public IPulseCalSetup PulseCalSetup { get; internal set; }

        /// <summary>The mixer setup the cal was made with; null when the cal is not a mixer cal.</summary>
        public IMixerCalSetup MixerCalSetup { get; internal set; }

        /// <summary>The systems the cal was made on; null when none was recorded.</summary>
        public IRFCalSystemsInfoColl RFCalSystemsInfo { get; internal set; }

        /// <summary>
        /// These auto-properties are not written by GetObjectData, so after deserialization they
        /// hold their default values.
        /// </summary>
        public OpticalCalType OpticalCalType { get; internal set; }

        public bool UseOldPortSelection { get; internal set; }

        public ApplicationMeasurementEnum AppMeasurementType
        {
            // Reads through the SystemControl singleton rather than SysCtrl, and needs ActionClass
            // for the channel number.
            get { return SystemControl.Instance.ChannelCollection[this.ChanNum].ApplicationMeasurementType; }
        }

        /// <summary>The mixer cal types are those whose name speaks of a mixer.</summary>
        public bool IsMixerCalType
        {
            get { return this.CalType.ToString().IndexOf("mixer", StringComparison.OrdinalIgnoreCase) >= 0; }
        }

        /// <summary>
        /// The advanced fast CW setup the cal was made with (its digitizer processing mode); null
        /// when the cal is not an advanced fast CW cal.
        /// </summary>
        public IDigitizerAppCalSetup AdvancedFastCWCalSetup { get; internal set; }
        #endregion

        public bool InNetworkExtractionMeasurementState { get; set; }

        public bool NetworkExtractionMeasurementInitiated { get; set; }
        /// <summary>
        /// Initialized here so that an instance built by the serialization constructor has an empty
        /// record when the stream holds none, because field initializers run before that
        /// constructor's body.
        /// </summary>
        private SyntheticCalRecord syntheticCalRecord = new SyntheticCalRecord();

        public SyntheticCalRecord SyntheticCalRecord
        {
            get { return syntheticCalRecord; }
        }

        /// <summary>
        /// Not written by GetObjectData, so a deserialized instance starts with a new
        /// ModularCalSetup.
        /// </summary>
        private IModularCalSetup modularCalSetup = new ModularCalSetup();

        /// <summary>The modular module setup the cal was taken with (ApplyInCal when it was on).</summary>
        public IModularCalSetup ModularCalSetup
        {
            get { return modularCalSetup; }
        }
    }
}
