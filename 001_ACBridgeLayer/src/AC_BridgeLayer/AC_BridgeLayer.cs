/*
 * Defines the enumerations and the internal session contract that the bridge layer uses to
 * describe a VNA and drive it through the middle tier. The enums name product models, power
 * calibration kinds, port operating modes, connector identities and calibration line types, and
 * each has an Unassigned member. ISessionObj exposes the middle tier's channel, trace and
 * application objects and the commit calls. It also exposes the status flags, waits and steps used
 * for power, IF, RF and receiver calibration. Only code in this assembly can implement or use the
 * interface.
 */
#define TVS

using System;
using System.Numerics;

using DriverWrapper_Vesuvius;

namespace AC_BridgeLayer
{
    /// <summary>
    /// Product Name of the NI VNA
    /// </summary>
    public enum NIVNAProduct
    {
        /// <summary>
        /// Values are explicit and start at 0, so a default NIVNAProduct reads as Vesuvius.
        /// Unassigned is 4, in the middle of the list, so a test such as value &gt;= Unassigned
        /// would also match PNAL, Picasso and Concord.
        /// </summary>
        Vesuvius = 0,
        Krakatoa = 1,
        KittyHawk = 2,
        ONEPort = 3,
        Unassigned = 4,
        PNAL = 5,
        Picasso = 6,
        Concord = 7
    }

    public enum PowerCalibrationType
    {
        /// <summary>
        /// PerformPowerCalibration and AbortPowerCalibration take this value. Because PowerSweep is
        /// 0, an uninitialised field selects a power sweep rather than Unassigned.
        /// </summary>
        PowerSweep = 0,
        FrequencySweep = 1,
        Unassigned = 2
    }

    public enum OperatingMode
    {
        /// <summary>
        /// TwoPort is 0, so a default OperatingMode means two-port rather than Unassigned.
        /// </summary>
        TwoPort = 0,
        FourPort = 1,
        Unassigned = 2
    }

    /// <summary>
    /// Backed by short, with no member at 0. A default S1PConnectorId is therefore 0, which is
    /// neither a connector nor Unassigned. Unassigned is 1000, well above the eight user slots 1 to
    /// 8.
    /// </summary>
    public enum S1PConnectorId : short
    {
        UserDefined1 = 1,
        UserDefined2 = 2,
        UserDefined3 = 3,
        UserDefined4 = 4,
        UserDefined5 = 5,
        UserDefined6 = 6,
        UserDefined7 = 7,
        UserDefined8 = 8,
        Unassigned = 1000
    }

    /// <summary>
    /// Uses the same numbering as S1PConnectorId: no zero member and 1000 for Unassigned, so
    /// default(MaleFemale) is an undefined value.
    /// </summary>
    public enum MaleFemale : short
    {
        Male = 1,
        Female = 2,
        Unassigned = 1000
    }

    /// <summary>
    /// The three line-type enums share the values 1, 2, 3 and 1000. A cast between them keeps coax,
    /// non-dispersive, microstrip and Unassigned aligned.
    /// </summary>
    public enum LineTypeCalMethodSOLT : short
    {
        CoaxSOLT = 1,
        NonDispersiveSOLT = 2,
        MicrostripSOLT = 3,
        Unassigned = 1000
    }

    public enum LineTypeCalMethodSSST : short
    {
        CoaxSSST = 1,
        NonDispersiveSSST = 2,
        MicrostripSSST = 3,
        Unassigned = 1000
    }

    public enum LineTypeCalMethodSSLT : short
    {
        CoaxSSLT = 1,
        NonDispersiveSSLT = 2,
        MicrostripSSLT = 3,
        Unassigned = 1000
    }

    internal interface ISessionObj
    {
        #region Session Attributes

        global::System.DateTime CreationTime { get; }
        uint DeviceId { get; set; }
        uint SessionId { get; set; }
        uint ProductId { get; set; }
        NIVNAProduct ProductName { get; }

        global::AC_MiddleTierPublic.ISystemControl SystemControl { get; }
        /// <summary>The instrument's data filter, reached past the middle tier's queued actions.</summary>
        Mobius_USB_Interface.IMobius RawDriverComm { get; }
        global::AC_MiddleTierPublic.ITrace ActiveTrace { get; }
        global::AC_MiddleTierPublic.ITraceCollection TraceCollection { get; }
        global::AC_MiddleTierPublic.IChannel ActiveChannel { get; }
        global::AC_MiddleTierPublic.MTEnum.ChannelEnum ActiveChannelNumber { get; set; }
        int NumOfDisplayChannels { get; set; }
        global::AC_MiddleTierPublic.ITransmissionReflection TRApp { get; }
        global::AC_MiddleTierPublic.IChannelAccessPoint ChannelComponents { get; }
        global::AC_MiddleTierPublic.INByN NXNApp { get; }

        #endregion

        #region Commit Methods

        /// <summary>
        /// Send a Commit Action.
        /// It is recommended that you commit the changes after changing the state of the instrument.
        /// </summary>
        void SendCommit();

        /// <summary>
        /// This method commits the changes associated with the software channel. 
        /// It is a non-blocking call that commits all the current configuration settings to the VNA hardware.
        /// This is needed to start a sweep for example.
        /// </summary>
        void SendCommitWithoutWaiting(int sleepTime);

        /// <summary>
        /// Send commit and wait until freqencyList is calculated
        /// </summary>        
        void SendCommitAndWaitTillFreqListReady();

        /// <summary>
        /// Send commit and wait until all the Action Pending have been processed
        /// </summary>        
        void SendCommitAndWaitNoMoreActionPending();

        AC_MiddleTierPublic.MTEnum.CalMeasurementType LastCalMeasurementType { get; }

        bool LastRFCalStandardMeasurementDone { get; }

        #endregion

        #region Power Calibration

        /// <summary>
        /// These are read-only status flags. ConnectTrueThru, ConnectIsolation, FlipModule and
        /// ConnectACModuleToPort2 each match one of the argument-free Continue methods declared
        /// below.
        /// </summary>
        bool AutoCalComplete { get; }

        bool ConnectTrueThru { get; }

        bool ConnectIsolation { get; }

        bool FlipModule { get; }

        bool ConnectACModuleToPort2 { get; }

        bool AutoCalibrationPassed { get; }

        bool IFCalibrationSuccessful { get; }

        bool LinearPowerCalibrationComplete { get; }

        bool LinearPowerCalibrationSuccessful { get; }

        bool FlatnessPowerCalibrationComplete { get; }

        bool FlatnessPowerCalibrationSuccessful { get; }

        bool CalibrationInPowerMeterFrequencyRange { get; }

        bool PowerMeterCheckConnectivityGood { get; }

        float PowerCalibrationPercentageCompleted { get; }

        /// <summary>
        /// This is a ManualResetEvent, so a caller can block on WaitOne until the implementation
        /// sets it. Once set, it stays signalled for every waiter until it is reset.
        /// </summary>
        global::System.Threading.ManualResetEvent PowerCalReadyForAbort { get; }

        bool PowerCalInProgress { get; }

        /// <summary>
        /// Takes the same port and calibration-type pair as PerformPowerCalibration.
        /// </summary>
        void AbortPowerCalibration(global::AC_MiddleTierPublic.MTEnum.PortNumberEnum portNumberEnum, PowerCalibrationType powercalType);

        void PerformPowerCalibration(global::AC_MiddleTierPublic.MTEnum.PortNumberEnum portNumberEnum, PowerCalibrationType powerCalibrationType);

        void PerformIFCalibration();

        void MeasureRFCalReflectionStandard(global::AC_MiddleTierPublic.MTEnum.PortNumberEnum port, global::AC_MiddleTierPublic.MTEnum.CalStandardModel m);

        void MeasureRfCalTransmissionStandard(global::AC_MiddleTierPublic.MTEnum.TransmissionPort port, bool isThruReciprocal);

        void MeasureRFCalIsolationStandard(global::AC_MiddleTierPublic.MTEnum.TransmissionPort port);

        void MeasureLRXLineMatch(global::AC_MiddleTierPublic.MTEnum.TransmissionPort portNumber, 
                                 global::AC_MiddleTierPublic.MTEnum.PortNumberEnum portNumberEnum, 
                                 global::AC_MiddleTierPublic.MTEnum.LRXDeviceType deviceType, 
                                 global::AC_MiddleTierPublic.MTEnum.LRXDevicesNum device);

        void BeginCalibration();

        void ContinueCalibrationWithTrueThru();

        void ContinueCalibrationWithIsolation();

        void ContinueAdapterRemovalCalAfterFlippingModule();

        void ContinueCalibrationAfterACModulePort2Connection();

        /// <summary>
        /// Both waits return bool, unlike the void commit calls, so the caller learns the outcome
        /// of the wait.
        /// </summary>
        bool WaitForRegenerateWholeSweepComplete(int waitTime);

        bool WaitForIFCalComplete(int sleepTime);

        /// <summary>
        /// Together with SetRegenerateWholeSweepComplete and WaitForRegenerateWholeSweepComplete,
        /// this forms a set, mark-complete and wait group around one regenerate-whole-sweep state.
        /// </summary>
        void SetRegenerateWholeSweepFlagForChange();

        void SetRegenerateWholeSweepComplete(bool isComplete);


        void RecallSetupAndCal(string fileName);

        void RecallFlatnessPowerCal(string strFileNameWithPath);


        bool PerformTriggerSelftest();

        /// <summary>
        /// The result comes back through a ref parameter rather than a return value. C# requires
        /// the caller to pass an already assigned variable, and the variable holds the answer after
        /// the call.
        /// </summary>
        void ValidateTriggeringConfigurationbeforeHWCommit(ref bool bSuccessful);

        /// <summary>
        /// The failing trigger is written into the ref argument, so the caller must supply an
        /// initialised Triggers variable.
        /// </summary>
        void GetTriggerthatFailedValidation(ref global::AC_MiddleTierPublic.MTEnum.Triggers trigger);
        #endregion

        /// <summary>
        /// Receiver calibration has a start call, a wait that reports completion through ref bool,
        /// and a status query. The query takes the receiver port again and reports a CalStatus
        /// through ref.
        /// </summary>
        void PerformReceiverCalibration(global::AC_MiddleTierPublic.MTEnum.MeasChannelEnum receiverType, 
                                         global::AC_MiddleTierPublic.MTEnum.PortNumberEnum receiverPort, 
                                         global::AC_MiddleTierPublic.MTEnum.PortNumberEnum drivingPort);

        /// <summary>
        /// Completion is reported through the ref bool, not a return value, so the caller reads
        /// bComplete after the call.
        /// </summary>
        void WaitForReceiverCalibrationCompletion(int waittimeinmillisecs, ref bool bComplete);

        void IsReceiverCalibrationSuccessful(global::AC_MiddleTierPublic.MTEnum.PortNumberEnum receiverPort,
                                            global::AC_MiddleTierPublic.MTEnum.MeasChannelEnum testReference,
                                            ref global::AC_MiddleTierPublic.MTEnum.CalStatus bStatus);
    }
}
