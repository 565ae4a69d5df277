using Rendalor.Calibration;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    using AC_MiddleTierPublic;
    using AC_MiddleTierPublic.PostProcessing.Calibration;
    using System.Collections.Generic;
    using MTEnum = AC_MiddleTierPublic.MTEnum;

    /// <summary>
    /// Common members that every cal kit or action class gives, reached through the shared
    /// CommonRFStructures.
    /// </summary>
    internal interface IIRFCalBase
    {
        /// <summary>
        /// this structure disseminates the cal structure throughout the child objects
        /// </summary>
        IICommonRFCalParamAccess CommonRFStructures
        {
            get;
            set;
        }

        MTEnum.CalMethod CalMethod
        {
            get;
        }

        MTEnum.LineType LineType
        {
            get;
            set;
        }

        MTEnum.CalType CalType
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
        /// Number of frequency cal points
        /// </summary>
        int CalNumPoints { get; }

        /// <summary>
        /// Get or set the name of the load type according to the calibration method
        /// </summary>
        MTEnum.LoadType LoadType
        {
            get;
            set;
        }

        /// <summary>
        /// Get or set the calibrator reference impedance, 50 or 75 Ohms
        /// </summary>
        double ReferenceImpedance
        {
            get;
            set;
        }

        /// <summary>
        /// sweep type
        /// </summary>
        MTEnum.SweepTypeEnum SweepType
        {
            get;
            set;
        }

        /// <summary>
        /// Get the microstrip object used by all micro action classes
        /// </summary>
        IMicroStripKit MicrostripParams
        {
            get;
        }

        /// <summary>
        /// two part membership for each of the MeasurementsCompleted list: first element specifies which measurement it is, and contains a key value.
        /// The second element is a bool member that is used for later checking when cal data needs to be converted.
        /// </summary>
        IDictionary<MTEnum.CalMeasurementType, ICalMeasurementCollection> MeasurementsCompleted
        {
            get;
            set;
        }

        /// <summary>
        /// Method to set up the cal kit model, either from file (InternalCalKits) or from UI (ExternalCalKits)
        /// </summary>
        /// <param name="cal">BaseCal to set up cal kit in</param>
        void SetupThruCalKit(BaseCal cal, MTEnum.CalPort calPort, MTEnum.TransmissionPort tPort);
        /// <summary>
        /// Sets up the cal kit model in the given BaseCal for load-type standards; SetupThruCalKit
        /// is the version for thru standards.
        /// </summary>
        void SetupCalKit(BaseCal cal);

        /// <summary>
        /// Each action class performs a measurement on the instruments involved, using the match or thru adapter connection
        /// </summary>
        void MeasureLoad(MTEnum.PortNumberEnum port); //called with respective port for all cal methods, partial or fully

        void MeasureLoad2(MTEnum.PortNumberEnum port); // Called with respective port for third port cal methods - SSSTQ

        /// <summary>
        /// Third load measurement step, taken per port.
        /// </summary>
        void MeasureLoad3(MTEnum.PortNumberEnum port);

        void MeasureTransmission(MTEnum.TransmissionPort port);

        void MeasureTransmission2(MTEnum.TransmissionPort port); // Thrus reversed

        /// <summary>
        /// Third and fourth transmission steps follow the reversed thru in MeasureTransmission2.
        /// </summary>
        void MeasureTransmission3(MTEnum.TransmissionPort port);

        void MeasureTransmission4(MTEnum.TransmissionPort port);

        void MeasureOpen(MTEnum.PortNumberEnum port); //open measurement

        void MeasureShort(MTEnum.PortNumberEnum port); //short measurement

        void MeasureIsolation(MTEnum.TransmissionPort port); //Isolation measurement

        void MeasureOffsetShort1(MTEnum.PortNumberEnum port);//offset short measurement port 1

        void MeasureOffsetShort2(MTEnum.PortNumberEnum port); //offset short measurement port 2 if not TQESS

        void MeasureOffsetShort3(MTEnum.PortNumberEnum port); //offset short measurement port 3 if TQESS

        void MeasureSlidingLoad1(MTEnum.PortNumberEnum port); //sliding load measurement port 1

        void MeasureSlidingLoad2(MTEnum.PortNumberEnum port); //sliding load measurement port 2

        void MeasureSlidingLoad3(MTEnum.PortNumberEnum port);

        void MeasureSlidingLoad4(MTEnum.PortNumberEnum port);

        void MeasureSlidingLoad5(MTEnum.PortNumberEnum port);

        void MeasureSlidingLoad6(MTEnum.PortNumberEnum port);

        /// <summary>
        /// Line standards for the device, numbered one to four, each on a transmission port.
        /// </summary>
        void MeasureDevice1Line(MTEnum.TransmissionPort port);

        void MeasureDevice2Line(MTEnum.TransmissionPort port);

        void MeasureDevice3Line(MTEnum.TransmissionPort port);

        void MeasureDevice4Line(MTEnum.TransmissionPort port);

        /// <summary>
        /// Match standards for the device, numbered one to four, each on one port.
        /// </summary>
        void MeasureDevice1Match(MTEnum.PortNumberEnum port);

        void MeasureDevice2Match(MTEnum.PortNumberEnum port);

        void MeasureDevice3Match(MTEnum.PortNumberEnum port);

        void MeasureDevice4Match(MTEnum.PortNumberEnum port);

        // change to this version of TFW5-UTMQESS and TFW6-UTMQESSQ2K for LMR
        void setnumberoftraces4();

        /// <summary>
        /// Initialize the cal kit : 1 port / 2 port 
        /// </summary>
        void CalInit();

        /// <summary>
        /// allow matching to switch back from 4 measurement type to generic type
        /// </summary>
        void ClearMeasurementCompletedTable();

        /// <summary>
        /// Attach the connectors to the cal kit object
        /// </summary>
        void UpdateConnectors();

        /// <summary>
        /// dependent on cal method selection, specific kind of cal type will be selected which determine 
        /// loadtype, calkit definition to be loaded for cal.
        /// </summary>
        /// <returns></returns>
        MTEnum.CalType CheckAppropriateCalType();

        /// <summary>
        /// Thru models for each transmission port, read only at this level.
        /// </summary>
        IDictionary<MTEnum.TransmissionPort, IThruRecipModel> TransmissionPorts
        {
            get;
        }

        /// <summary>
        /// Runs the second stage when two measurements are needed.
        /// </summary>
        void PerformTwoMeasurements2ndStage();

        /// <summary>
        /// Checks the thru cal kit in the given BaseCal and sets it up again when the thru is
        /// updated.
        /// </summary>
        void CheckAndSetThruCalKitForThruUpdate(BaseCal cal);
    }
}
