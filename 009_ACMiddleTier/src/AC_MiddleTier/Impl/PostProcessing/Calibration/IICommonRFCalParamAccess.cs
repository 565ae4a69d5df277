using System;
using System.Collections.Generic;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    using AC_MiddleTierPublic;
    using static AC_MiddleTierPublic.MTEnum;
    using AC_MiddleTierPublic.PostProcessing;
    using AC_MiddleTierPublic.PostProcessing.Calibration;
    using MTEnum = AC_MiddleTierPublic.MTEnum;

    /// <summary>
    /// The interface is filled with common RF Cal value accessor
    /// Most implementers are RFCalibrator and AutoCalibrator itself
    /// </summary>
    internal interface IICommonRFCalParamAccess
    {
        /// <summary>
        /// Raised when the calibration state changes, so listeners can follow entry into and exit
        /// from calibration.
        /// </summary>
        event EventHandler RFCalStateChangeEvent;
        /// <summary>
        /// Raised when the calibration measurement state changes, apart from the overall
        /// calibration state.
        /// </summary>
        event EventHandler RFCalMeasurementStateEvent;

        /// <summary>
        /// Method used by the calibration; PrevNoACCalMethod and PrevACCalMethod hold separate
        /// earlier values of the same enum.
        /// </summary>
        MTEnum.CalMethod CalMethod
        {
            get;
            set;
        }

        /// <summary>
        /// Earlier cal method kept for the non-autocal path, apart from the current CalMethod.
        /// </summary>
        MTEnum.CalMethod PrevNoACCalMethod
        {
            get;
            set;
        }

        /// <summary>
        /// Earlier cal method kept for the autocal path, apart from the current CalMethod.
        /// </summary>
        MTEnum.CalMethod PrevACCalMethod
        {
            get;
            set;
        }

        /// <summary>
        /// Get or set the calibration line type 
        /// </summary>
        MTEnum.LineType LineType
        {
            get;
            set;
        }

        /// <summary>
        /// The cal type is the cal method for the top level of the cal tree.  Main cal type = calmethod 
        /// plus additional flag, example is Unknown thru, test set on , LRX whatever
        /// PSG workaround where we need to add thru to every other source and do 2 sweep, first pass with PSG, 2nd pass with VNA
        /// </summary>
        MTEnum.CalType CalType
        {
            get;
            set;
        }

        /// <summary>
        /// The cal type is the cal method for the top level of the cal tree.  
        /// main cal type does not add any extension flag
        /// example is Unknown thru, test set on , LRX whatever
        /// it is used for generating calibration list, which contains transmission and load measurements
        /// At the end of process we update the coefficients NAME  which will include extended flag.
        /// </summary>
        MTEnum.CalType MainCalType
        {
            get;
            set;
        }

        /// <summary>
        /// Get or set boolean to indicate that isolation will be measured
        /// Default = true
        /// </summary>
        bool IncludeIsolation
        {
            get;
            set;
        }

        /// <summary>
        /// indicate if isolation measured regardless of include isolation flag.  Since if it was not included, we should not save isolation at all.
        /// However we need to know during the measurement if isolation has been measured, and we update that flag.
        /// </summary>
        bool IsolationMeasured { get; set; }

        /// <summary>
        /// Get or set the start frequency as a double, in Hz
        /// </summary>
        double StartFrequency
        {
            get;
            set;
        }

        /// <summary>
        /// Get or set the stop frequency as a double, in Hz
        /// </summary>
        double StopFrequency
        {
            get;
            set;
        }

        /// <summary>
        /// Get or set the cal number of points as an int
        /// </summary>
        int CalPoints
        {
            get;
            set;
        }

        /// <summary>
        /// record how many point was actually measured during calibration, 
        /// this number will be used to compensate actual calibrated frequency band to get entire channel sweep in case some
        /// point was skipped due to power unstable.
        /// </summary>
        int TempCalPoints
        {
            get;
            set;
        }

        /// <summary>
        /// Recording the number of power specified but skipped due to extreme low or high power during cal
        /// will need this number at end of the cal to create calibration data file to keep in format with other
        /// source.
        /// </summary>
        int NonSinglePwrPoints
        {
            get;
            set;
        }

        /// <summary>
        /// Get or set the port selection for the transmission measurement, e.g Port2 not port 3
        /// </summary>
        MTEnum.CalPort PortSelection
        {
            get;
            set;
        }

        /// <summary>
        /// to track which port is currently measured so that we can generate transmission/load list
        /// </summary>
        MTEnum.CalPort CurrentMeasuredPort
        {
            get;
            set;
        }

        /// <summary>
        /// to track which measurement is currently being measured so that we can generate transmission/load list
        /// </summary>
        MTEnum.CalMeasurementType CurrentMeasurement
        {
            get;
            set;
        }

        /// <summary>
        /// action class which responsible to plot the standard info
        /// </summary>
        ActionClass.IIActionClass ActionClass
        {
            get;
            set;
        }

        /// <summary>
        /// Get or set the InRFCalMeasurementState boolean which flags when the cal routine started
        /// </summary>
        /// 
        bool InRFCalMeasurementState
        {
            get;
            set;
        }

        /// <summary>
        /// Get or set the InRFCalState boolean which flags when the system is performing calibration
        /// </summary>
        bool InRFCalState 
        {
            get; 
            set; 
        }

        /// <summary>
        /// Get the richness value of that channel on whether it is in sweep power mode either one or more port differ from 0 delta
        /// this is better to push down to RFChannelComponenets level because many class have repeated code to look into PowerSweepSetup
        /// </summary>
        bool InPowerSweepSweptFreq
        {
            get;
        }

        /// <summary>
        /// Get or set the channel component object which holds all the subordinates such as
        /// instruments, hardware and automation objects.
        /// This saves getting access to these components through the parent-children relationships.
        /// </summary>
        IIApplicationAccessPoint ChannelComponents
        {
            get;
            set;
        }

        /// <summary>
        /// Get or set the whether calibration has been initiated or not, needed to start DSP communication RESTART.
        /// </summary>
        /// 
        bool CalInitiated
        {
            get;
            set;
        }

        /// <summary>
        /// Get or set the Rendalor BaseCal object which contains all the calculated cal coefficients
        /// </summary>
        Rendalor.Calibration.BaseCal BaseCal
        {
            get;
            set;
        }

        /// <summary>
        /// Get or set a specific Rendalor CalFactory object used to create cals
        /// </summary>
        Rendalor.Calibration.CalFactory CalFactory
        {
            get;
            set;
        }

        /// <summary>
        /// Get or set the trace collection that contains load data
        /// </summary>
        ITraceCollection TraceCollection
        {
            get;
        }

        /// <summary>
        /// Get or set the Microstrip kit used for calibration
        /// </summary>
        CalKitConst.MicrostripKitId MicrostripKitId
        {
            get;
            set;
        }

        /// <summary>
        /// Get or set a MicroStripKit object, containing all relevant parameters about the microstrips
        /// </summary>
        IMicroStripKit MicrostripParams
        {
            get;
        }

        /// <summary>
        /// Get or set the Calibrator Port numbers computed from all the port escape information
        /// </summary>
        PortNumberEnum CalPortsUsed
        {
            get;
        }

        /// <summary>
        /// Internal SW representation of load type (QSP, QSPNR or MSSLID etc).
        /// </summary>
        LoadType LoadType
        {
            get;
            set;
        }

        /// <summary>
        /// Get or set a LoadTypeCollection object, used to filter a specific set of L (and isolation) measurement records
        /// </summary>
        ILoadTypeSubSetCollection LoadTypeCollection
        {
            get;
        }

        /// <summary>
        /// Get or set Dictionary containing T measurements required for a specific cal/port selection
        /// </summary>
        IDictionary<TransmissionPort, IThruRecipModel> TransmissionPorts
        {
            get;
            set;
        }

        /// <summary>
        /// Get or set Dictionary containing T measurements required for autocal ports
        /// </summary>
        IDictionary<TransmissionPort, bool> AutocalAdditionalThrus
        {
            get;
            set;
        }

        /// <summary>
        /// Get or set the calibrator reference impedance, 50 or 75 Ohms
        /// </summary>
        double RefImpedance
        {
            get;
            set;
        }

        /// <summary>
        /// PortX, PortY, PortZ and PortA are four separate port assignments, each held as a
        /// PortNumberEnum.
        /// </summary>
        PortNumberEnum PortX
        {
            get;
            set;
        }

        PortNumberEnum PortY
        {
            get;
            set;
        }

        PortNumberEnum PortZ
        {
            get;
            set;
        }

        PortNumberEnum PortA
        {
            get;
            set;
        }

        /// <summary>
        /// Maps a CalPort to the PortNumberEnum used by the measurement methods;
        /// ConvertToCalPortEnum goes the other way.
        /// </summary>
        PortNumberEnum ConvertToPortNumberEnum(CalPort port);

        /// <summary>
        /// Inverse of ConvertToPortNumberEnum, from PortNumberEnum back to CalPort.
        /// </summary>
        CalPort ConvertToCalPortEnum(PortNumberEnum port);

        /// <summary>
        /// Get or set variable containing number of step sweeps per Measurement
        /// </summary>
        int SweepCount
        {
            get;
            set;
        }

        /// <summary>
        /// Get or set boolean indicating data collection is complete
        /// </summary>
        bool DoneDataCollection
        {
            get;
            set;
        }

        /// <summary>
        /// Get or set Cal method delegate base class that will do the calibration
        /// </summary>
        IIRFCalibratorCalAction CalActions
        {
            get;
            set;
        }

        /// <summary>
        /// Enables/disables true thru feature
        /// </summary>
        bool useTrueThru
        {
            get;
            set;
        }

        /// <summary>
        /// Enables/disables Unknown thru feature
        /// </summary>
        bool useAutoSense
        {
            get;
            set;
        }

        /// <summary>
        /// For Direct Loop FB device, half of them is test fixture.  In this variable so that we know
        /// in which end is port 1.
        /// </summary>
        bool AdapterToLeft
        {
            get;
            set;
        }

        /// <summary>
        /// To swap 2 ACbox connection for Direct Loop FB
        /// </summary>
        bool ACBoxBackwards
        {
            get;
            set;
        }

        /// <summary>
        /// In FB device, adapter to left test fixture to right, we need this length
        /// to correct test fixture length to reference to DUT connector
        /// </summary>
        double adapterLength
        {
            get;
            set;
        }

        /// <summary>
        /// Get the channel number providing the data context
        /// </summary>
        ChannelEnum ChanNum
        {
            get;
        }

        /// <summary>
        /// Get or set Setup on how to handle hold function before temporary stopping
        /// </summary>
        HoldFunctionEnum HoldStateBeforeMeasurement
        {
            get;
            set;
        }

        /// <summary>
        /// Get the parent object
        /// </summary>
        IRFCalibrator Parent
        {
            get;
        }

        /// <summary>
        /// Display setup that SaveDisplaySetup stores and RecoverDisplaySetup puts back.
        /// </summary>
        IITraceColDisplaySetup DisplaySetup
        {
            get;
        }

        /// <summary>
        /// encapsulate cal display setup later than a couple places can called it
        /// </summary>
        void SaveDisplaySetup();

        /// <summary>
        /// encapsulate code to recover cal display setup later than a couple places can called it
        /// </summary>
        /// <param name="inAbort">bool true if caller is abort sweep handler, the main flow will not
        /// need to set power sweep state back to proper level since it's not changed
        /// Abort handler main flow will first call Instrusment.IterateMode to stop measurement, and
        /// Instrument.CloseChannel need it set except for two measurement  mode which will go off
        /// at first and back on for second.  Hard to tell in here, so instead just accommodate
        /// 2 measurement guys by not closing their instruments in there
        /// </param>
        void RecoverDisplaySetup(bool inAbort);

        /// <summary>
        /// perform code to set IsolationMeasured in abort handler only if SweepComplete has not been called yet
        /// because SweepComplete handler has taken care of it early if it gets there.
        /// </summary>
        void SetIsolMeasuredOnAbort();

        /// <summary>
        /// encapsulate the segmented sweep restotation into function which can be called by
        /// normal sweep complete or abort handler, same code located in both places, lets reuse and reduce
        /// code redundancy
        /// </summary>
        /// <param name="type"></param>
        /// <param name="setup"></param>
        void RecoverSegmentedSweep(SegSweepType type, IISegSweepSetup setup);

        /// <summary>
        /// Flag for whether the display setup has already been saved, so the save and restore calls
        /// can be paired.
        /// </summary>
        bool SetupAlreadySave
        {
            get;
            set;
        }

        /// <summary>
        /// to support CW mode with recover normal calibration mode
        /// </summary>
        bool CwMode
        {
            get;
            set;
        }

        /// <summary>
        /// Frequency used while CwMode is set.
        /// </summary>
        double CwFrequency
        {
            get;
            set;
        }

        /// <summary>
        /// In calibration, we need to insert calibration controller into state machine which
        /// will take care of changing setting wherever via it's properties, if the system was slept
        /// at that time, system will be woken up.  The opposite effort need to be done upon exiting
        /// cal process.  BaseCals are always need to be disposed
        /// in exiting cal process.  More detail of how system is woken up, and goes to sleep
        /// could be found in StateControllerCalController.  Bottom line is after cal
        /// finish, restore system sleep status if calibration has put system into wake up status.
        /// 
        /// Calibration should have the capability to restore the system, so the calibration controller
        /// code on system configuration should stay here, not in cal-management-dialog.
        /// Plus there are other entrance to cal module, such as auto cal, cal mgt dialog is not the only one.
        /// </summary>
        bool CalStatusBeforeCalStart
        {
            get;
            set;
        }

        /// <summary>
        /// This function is called once the calibration commences. It initializes the BaseCal in within the "CalInit" function
        /// and sets the BaseCal in the param struct, which is accessible to all involved objects.
        /// The param struct is handed over to all action classes, so these actions always acces the same BaseCal object.
        /// </summary>
        void InitializeBaseCal();

        /// <summary>
        /// If we are in "edit mode", i.e we want to start a new cal after one or more ports have been added,
        /// we need a copy of the previous cal's param struct. Therefore we turn off the BaseCal setup in the "CalInit"
        /// function and retrieve the BaseCal from the "old" param strucure
        /// This BaseCal and all the other params structure entries, incl. the flag InternalPortsTestSetOn are
        /// assigned
        /// </summary>
        /// <param name="param">references the pre-calc param structure</param>
        void AssignExistingCal(IICommonRFCalParamAccess param);

        /// <summary>
        /// inverse if adding external software calkit calibration over existing port 1 / 2 check same
        /// thing is done in createcal dialog, if port 1 / 2 added with external calkit, then assign CalKitId
        /// to previously defined as IncludeTestSet
        /// </summary>
        /// <param name="p"></param>
        void AssignExistCalPortSelection(CalPort p);

        /// <summary>
        /// based upon existing setting in power sweep and segment sweep, load the calibration coefficient with 
        /// accurate information of frequency plan, so the coefficient can be found later upon initiate proper kind of sweep.
        /// </summary>
        void RecoverCoefficientAfterAbort();

        /// <summary>
        /// Get and set the sweep type : usually is SingleSweep or SegmentedSweep or Analog. 
        /// </summary>
        SweepTypeEnum CalSweepType
        {
            get;
            set;
        }

        /// <summary>
        /// Get/Set the MultiSrcCalSetup containing all relevant information on the multi-tone setup
        /// </summary>
        IMsCalSetup MultipleSrcSetup
        {
            get;
            set;
        }

        /// <summary>
        /// Get/Set the BB-Waveform cal setup
        /// </summary>
        IBBWaveCalSetup BBWaveSetup { get; set; }

        /// <summary>
        /// Get/Set the SegmentedSweepSetup containing all relevant information on the segmented sweep setup
        /// </summary>
        IISegSweepSetup SegSetup
        {
            get;
            set;
        }

        /// <summary>
        /// Get/Set the PowerSweepSetup containing all relevant information on the power sweep setup
        /// </summary>
        IRFPowerSweepPortPowerCollection PowerSweepSetup
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the WaveGuideParams structure, valid only after use of the TRL method and Resetting has occured
        /// to a WaveGuideParams object.
        /// </summary>
        IWaveguideModel WaveGuideParams
        {
            get;
        }

        /// <summary>
        /// In normal case, the result flows one way only, however in some case, there could be two
        /// more measurement required through the instrument driver.  e.g Two Measurement mode for Unkown Thru ,
        /// and we will iterate the measurement for 2 times.
        /// </summary>
        bool InTwoMeasurementsMode
        {
            get;
            set;
        }

        /// <summary>
        /// Readies the second pass when InTwoMeasurementsMode is set.
        /// </summary>
        void SetStageForSecondMeasurement(bool val);

        void SetLocalNIControlFlag();

        /// <summary>
        /// For TFR+TOI calibration processing, the original rfCal object is also used as temporary calibration based upon
        /// RFCalibrator properties, however that rfCal object/ssetting should not be used subsequent during sweep.
        /// </summary>
        void ClearTempCoeff();

        /// <summary>
        /// for microstrip, we need to force the coax side back to port 1 / 2 since we have internally removed exterior pieces.
        /// a simple setting should be enough because most work will  done via BaseCal which is loaded separately.
        /// </summary>
        void SetToDefaultTransmissionPorts();

        /// <summary>
        /// determine if current sweep uses SegSweep
        /// </summary>
        /// <returns></returns>
        bool IsInSegSweep();

        /// <summary>
        /// Kind of segmented sweep in use, of the same type that RecoverSegmentedSweep takes.
        /// </summary>
        SegSweepType SegSweepType
        {
            get;
        }

        /// <summary>
        /// Records which ports take part in the calibration.
        /// </summary>
        ICalPortUsed IsPortUsedInCal
        {
            get;
            set;
        }

        /// <summary>
        /// Two-port calibration subsets.
        /// </summary>
        ITwoPortCalSubSetCollection TwoPortSubSets { get; set; }

        /// <summary>
        /// TFR calibration subsets.
        /// </summary>
        ITFRCalSubSetCollection TFRCalSubSets { get; set; }

        /// <summary>
        /// based upon rfcalibrator method and number of ports selected, this function will compute all those port
        /// list combination.
        /// </summary>
        /// <returns></returns>
        List<int> GetPortLists();

        /// <summary>
        /// Largest set of error terms the current calibration setup needs.
        /// </summary>
        ErrorTerms GetMaxErrorTermsNeeded();

        /// <summary>
        /// Cal type to apply for each calibration port; GenerateCalLists fills it.
        /// </summary>
        IDictionary<CalPort, CalType> CalLists
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the action needed, given as a 16-bit value.
        /// </summary>
        void SetActionNeeded(ushort action);

        /// <summary>
        /// Tells whether the given method is an LRX calibration.
        /// </summary>
        bool isLRXCal(CalMethod method);

        int AvailablePorts // for display: denotes which ports are "available" depending on the selected cal method ex: AvailablePorts = "4" in case of 4-port cal
        {
            get;
            set;
        }

        /// <summary>
        /// Builds the calibration lists for one port and cal type; the overload with no arguments
        /// builds them from the current settings.
        /// </summary>
        void GenerateCalLists(CalType type, CalPort port);

        void GenerateCalLists();

        ISystemControl SysCtrl
        {
            get;
        }

        ISystemConfiguration SysConfig
        {
            get;
        }

        /// <summary>
        /// Sets the flags the cal actions are run with.
        /// </summary>
        void SetCalActions(CalActionBitField.ActionFlag flags);

        /// <summary>
        /// Flag for high sensitivity mode during calibration.
        /// </summary>
        bool HighSensitivity { get; set; }

        /// <summary>
        /// Method needs to be set separately from cal type. Investigated use of Cal Type instead
        /// of this new property, but the FactoryCal parameter may be set to false and reset in the
        /// following calls from the middle tier.
        /// </summary>
        AppConfigType RcvrConfig { get; set; }
        /// <summary>
        /// assigning calibration type from dialog while setting up channel, only use of this member
        /// is in RFCalLRR class where there are three possible setting of CalType dependent on factory cal mode:
        /// currently it is sent by calbox number
        /// </summary>
        /// <param name="type"></param>
        /// <param name="isExternalPortsTestSetOn"> "true" if the cal adapters are part of the EXTERNAL cal kit definition;
        /// "false" if adapters are internal
        /// </param>
        void SetMainCalType(CalType type, bool isExternalPortsTestSetOn);

        /// <summary>
        /// A network extraction is measuring its standards; cleared when the extraction's
        /// measurement ends or is abandoned.
        /// </summary>
        bool InNetworkExtractionMeasurementState { get; set; }

        /// <summary>
        /// The network extraction's measurement has been started; cleared with
        /// InNetworkExtractionMeasurementState.
        /// </summary>
        bool NetworkExtractionMeasurementInitiated { get; set; }
        /// <summary>
        /// The record of a synthesized (one-port from stored terms) cal, kept with the cal.
        /// </summary>
        SyntheticCalRecord SyntheticCalRecord { get; }

        /// <summary>
        /// Copies the cal parameters of a recalled or restored copy into this object.
        /// </summary>
        void AssignSerializationObject(IICommonRFCalParamAccess clone);

    }

}
