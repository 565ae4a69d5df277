using System;
using System.Collections.Generic;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Threading;
using System.Data.SqlClient;
using System.Resources;
using System.Reflection.Emit;

using AC_MiddleTier.Impl;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.Sweep;
using Mobius_USB_Interface;
using BrireZo;

using AC_SerialIO;  // refer to AC_MiddleTier\Impl\AC_SerialIO

using MTEnum = AC_MiddleTierPublic.MTEnum;
using CenterSpace.NMath.Analysis;
using CenterSpace.NMath.Core;

using AC_MiddleTier.Impl.ActionClass;
using AC_Ham;
using System.Windows.Forms;
using System.Timers;
using AC_MiddleTier.Impl.StateMachine;
using AC_MiddleTier.Impl.HardwareAbstraction;
using AC_MiddleTier.Impl.PostProcessing;
namespace AC_MiddleTier.Impl
{
    #region SystemControl
    [Serializable]
    internal partial class SystemControl 
        : MTSerializable,
          ISystemControl, 
          System.Runtime.Serialization.ISerializable
    {
        #region Constant data members
        /// <summary>
        /// Read timeout for NIOS replies, in milliseconds.
        /// </summary>
        private const int NIOS_READ_TIMEOUT = 1000;  //msec
        /// <summary>
        /// Longer NIOS read timeout, in milliseconds, ten times the normal one, used when the TD
        /// option is present.
        /// </summary>
        private const int NIOS_READ_TIMEOUT_TD_OPTION = 10000; //msec
        private const int CHIP_DELAY = 50; // ms

        /// <summary>
        /// Hysteresis threshold for temperature tracking; the 2-port value below is half of it.
        /// </summary>
        private const int HYSTERESIS_THRESHOLD = 4;
        private const int HYSTERESIS_THRESHOLD_2P = 2;
        /// <summary>
        /// Temperature is polled every 30 seconds, so a reading can be up to that old.
        /// </summary>
        private const int TEMPERATURE_POLLING_INTERVAL = 30; // sec
        #endregion

        private bool isGaining;                    // output flag to stimulus answer
        private int maxNumPoints;

        private ISystemPortCollection systemPortCollection;
        /// <summary>
        /// Not serialized; after deserialization this starts false, not the saved value.
        /// </summary>
        [NonSerialized]private bool isFrequencyBlanking = false;
        private bool isActiveChannelChanged;
        private IChannelCollection channelCollection;
        private IIActionClass systemAction;

        private MTEnum.PortNumberEnum sweepingPort;
        private ITrigger trigger;
        private ITriggerOut triggerOut;
        private ISystemConfiguration systemConfiguration;
        private ISystemColorConfig colorConfiguration;
        private IGPIBConfiguration gpibSetup;
        private INetworkConfiguration networkSetup;
        private IUSBConfiguration usbSetup;
        private IHoldConfiguration holdSetup;
        

        private ChannelPostProcessingCollection postProcessingCollection;

        private bool rfRetrace;
        private Exception m_DummyExceptionBucket;

        private uint serialNum;
        private uint serialNumMolly;
        private uint serialNumK2;
        private System.Timers.Timer firmwareCallbackTimer;
        private Mobius_USB_Interface.IMobius mobius2;
        private IHandler ioHandler;

        private FTDIChipControl m_ftdiChipWriter;
        private FTDIChipControl m_ftdiChipReader;

        /// <summary>
        /// this indicates if at some later point ftdiChipWriter and 
        /// ftdiChipReader need to be swapped back
        /// </summary>
        private bool m_ftdireaderwriterSwapped;
        private bool m_ALCOff;

        /// <summary>
        /// Keyed by frequency option; every option that SystemFreqOption can take must have an
        /// entry before the stop frequency properties are read.
        /// </summary>
        Dictionary<MTEnum.FreqEnum, FrequencyRange> stopFrequencies;

        private ActionClass.ActionsCollection actionCollectionInstance;

        private bool initializationPhase;

        private bool inRecallState;

        /// <summary>
        /// Determine if we're in Remote Control mode
        /// </summary>
        private bool inRemote;

        /// <summary>
        /// Determine if we're in Remote Control mode via the GPIB port
        /// </summary>
        private bool gpibInRemote;

        /// <summary>
        /// Determine if the front panel is locked out during remote operation
        /// </summary>
        private bool frontPanelLockedOut;

        /// <summary>
        /// Indicate whether the ac is a NI device controller
        /// </summary>
        private bool isNIDeviceCtrl;

        /// <summary>
        /// indicate whether the commands is being recorded
        /// </summary>
        private bool isRecording;

        /// <summary>
        /// indicates whether the command script is playing
        /// </summary>
        private bool isPlaying;

        /// <summary>
        /// the script player itself
        /// </summary>
        private System.Threading.Thread scriptPlayerThread;

        private IExternalSrcCollection externalSources;
        private IInternalSrcCollection internalSources;

        private IDiagnostics diagnostic;
        /// <summary>
        /// Used to parse display info data, note that the data strings has many non-number stuff
        /// This include the actual number margin being displayed by the front panel
        /// </summary>
        private ParseDisplayInfo displayInfoUtil;
        private LockErrorHandler lockErrHandler;
        private LockErrorHandlerKrakatoa lockErrHandlerKrakatoa; // for krakatoa
        private IMarkerController markerController;

        ChannelBitFieldClass rfCalStateBit;
        private IPowerMeter powerMeterControl;

        /// <summary>
        /// Not serialized, so a deserialized instance has this field null unless it is created
        /// again.
        /// </summary>
        [NonSerialized] private AutoResetEvent resetCompleteEvent = new AutoResetEvent(false);
        private SystemLimitController systemLimitController;

        private ICalKitAccessPoint calKitAccess;

        private IPowerOnSetup powerOnSetting;
        private IPresetSetup presetSetting;
        private bool isInPresetState;
        private MTEnum.TenMHzReference tenMhzRefConnection;
        private MTEnum.HundredMHzReference hundredMhzRefConnection;
        private MTEnum.ConvMode sparamconvmode;
        public IFactoryCal factoryCal;
        private IGpibData gpibdata;
        private bool inMiddleOfQuery;
        private bool suppressStatusMsg;
        private bool inSendingSystemStatus;
        private bool doNotSendGCSystemMsg;

        private MTEnum.RecallType recallType;          // suppose the state machine can remember this

        private MTEnum.FirmwareType firstSweepCallbackType;
        private uint lastSendSerialNum;

        private bool m_UseFakeMeasData;
        private bool m_BypassPhaseLckCheck;

        // least square fit object for calculating iffa on RF sweep closed edge
        CenterSpace.NMath.Core.DoubleLeastSquares lsq = null;
        private uint lastSendSerialNumMolly;

        // for calculating exact turn on time
        private DateTime initialturnontime;
        private ulong elapsedseconds;
        /// <summary>
        /// Not serialized, unlike elapsedseconds, so it restarts at zero after deserialization.
        /// </summary>
        [NonSerialized] private ulong elapsedtime;
        private bool isExitingApp = false;
        private bool isenableunlevel=false;
        private bool autoIfNormalization=false;

        #region Event
        /// <summary>
        /// fired when any of the setting (instruction) has output.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler OnSettingChange;

        /// <summary>
        /// fired when the frequency should be blanked.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler BlankFrequencyEvent;

        /// <summary>
        /// fired when the frequency should be displayed.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<bool>> DisplayFrequencyLabelEvent;
        /// <summary>
        /// Fire when the remote state changes
        /// </summary>
        [field: NonSerialized]
        public event EventHandler RemoteStateChangeEvent;

        /// <summary>
        /// Like the other events, the handler list is not serialized, so subscribers must attach
        /// again after deserialization.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler GpibRemoteStateChangeEvent;
       
        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<string>> LockErrEvent;

        /// <summary>
        /// can not really do as much as power meter
        /// </summary>
        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<bool>> AlcUnlevelOccuredEvent;

        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<MTEnum.SystemStateEnum>> SystemStateChangeEvent;
        
        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<string>> ChangeActiveMenuEvent;

        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<bool>> TouchScreenEnableChangedEvent;

        [field: NonSerialized]
        public event EventHandler<ExtSrcDispInfoEventArg> ExternalSrcInfoEvent;
        [field: NonSerialized]
        public event EventHandler<TwoParamEventArgs<MTEnum.DisplayInfoType, string>> SystemMessageEvent;

        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<MTEnum.PresetStateEnum>> PresetStateChangeEvent;

        [field: NonSerialized]
        public event EventHandler ExitApplicationRequest;

        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<MTEnum.FreqMode>> FreqDispmodeChangedEvent;
        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<MTEnum.ConvMode>> SparamConvModeChangedEvent;

        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<bool>> IncludeOptionalHeaderChangedEvent;

        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<bool>> IsIFBWEnhancerChangeEvent;

        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<MTEnum.ChannelEnum>> RecallRequestedEventHandle;

        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<MTEnum.TenMHzReference>> TenMHzReferenceConnectedEvent;

        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<MTEnum.HundredMHzReference>> HundredMHzReferenceConnectedEvent;
        
        /// <summary>
        /// Raised with the active channel and the kind of power calibration started while under NI
        /// device control.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler<TwoParamEventArgs<MTEnum.ChannelEnum, MTEnum.PowerCalType>> PowerCalInitiatedViaGPIBEvent;

        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<bool>> AppGetUnlevenabledEvent;
        


        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<string>> ScriptsCompletedEvent;

        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<bool>> TDOptionChangedEvent;

        /// <summary>
        /// Raised with a float, a byte and a float reading.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<float, byte, float>> TemperatureEvent;

        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<bool>> SourcesActiveEvent;

        /// <summary>
        /// Fire when the Nios Firmware update process is finished
        /// </summary>
        [field: NonSerialized]
        public event EventHandler FirmwareUpdateComplete;

        /// <summary>
        /// fired when only 'sweeping' port changed
        /// </summary>
        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<MTEnum.PortNumberEnum>> PortChangedEvent;

        #endregion Event

        /// <summary>
        /// HAM related
        /// </summary>
        private IHardwareAbstraction hamClass;
        private SystemScheduler sysScheduler;
        private IStateController stateCtrl;

        internal SystemScheduler SysScheduler
        {
            get { return sysScheduler; }
            // No checks on assignment; null is stored as given.
            set { sysScheduler = value; }
        }

        internal IHardwareAbstraction HamClass
        {
            get { return hamClass; }
            set { hamClass = value; }
        }

        internal ChannelPostProcessingCollection PostProcessingCollection
        {
            get { return postProcessingCollection; }
            set { postProcessingCollection = value; }
        }

        public IFactoryCal FactoryCalRef
        {
            get { return factoryCal; }
            set { factoryCal = value; }
        }

        public bool ALCOff
        {
            get { return m_ALCOff; }
            set 
            { 
                // The flag is stored before Preset() runs, so the preset sees the new ALC state.
                m_ALCOff = value;
                // for PNA-X EPM-P, a preset event knobchange must be fired, otherwise the front panel will
                // not show them as active
                Preset();
            }
        }

        internal UShortBitFieldClass NiosQueryBit
        {
            get { return niosQueryBit; }
            set { niosQueryBit = value; }
        }

        // Temperature related member

        private float m_LastTemperatureReading;
        private float m_LastTrackingTemperature;

        private float m_HysteresisTemperatrue;

        private float m_SimulatedTemperature;

        AC_MiddleTierPublic.MTEnum.ChannelEnum _SweepingChannel;

        #region Type 1 Data Members

        private EventHandler fwUpdateCPLD_wrapper;
        private EventHandler<OneParamEventArg<bool>> fwUpdateFPGA_wrapper;

        #endregion
        
        /// <summary>
        /// Identify the firmware type
        /// </summary>
        private MTEnum.FirmwareType firmwareType;

        public string Identifier
        {
            get { return identifier; }
            set { identifier = value; }
        }

        public string Key
        {
            get { return key; }
            // Only code inside this assembly can change the key.
            internal set { key = value; }
        }

        public IHandler IOHandler
        {
            // Read only; the handler is set inside this class.
            get { return ioHandler; }
        }

        /// <summary>
        /// Gets the current frequency option setting in the system
        /// </summary>
        public MTEnum.FreqEnum SystemFreqOption
        {
            get { return systemfreqopt; }
            set { systemfreqopt = value; }
        }

        public double PresetStopFrequency
        {
            get
            {
                try
                {
                    if (this.SysConfig != null)
                    {
                        if (this.SysConfig.IsExternalPortsTestSetOn)
                        {
                            // The preset stop frequency comes from the entry for the current
                            // frequency option, using the 4-port preset only when the external
                            // ports test set is on. A missing key in stopFrequencies throws
                            // KeyNotFoundException here, not NullReferenceException, so it is not
                            // caught.
                            return stopFrequencies[SystemFreqOption].PresetFreq4P;
                        }
                        else
                        {
                            return stopFrequencies[SystemFreqOption].PresetFreq2P;
                        }
                    }
                    else
                    {
                        return stopFrequencies[SystemFreqOption].PresetFreq2P;
                    }
                }
                catch (NullReferenceException)
                {
                    // This fallback still indexes stopFrequencies, so a null dictionary here
                    // throws again out of the getter.
                    return stopFrequencies[SystemFreqOption].PresetFreq2P;
                }
            }
        }

        public double MaxStopFrequency
        {
            get
            {
                // Has no 2-port or 4-port variant and no fallback; an option missing from
                // stopFrequencies throws.
                return stopFrequencies[SystemFreqOption].MaxMin;
            }
        }

        internal ActionClass.ActionsCollection ActionCollectionInstance
        {
            get { return actionCollectionInstance; }
            set { actionCollectionInstance = value; }
        }

        internal uint LastSendSerialNum
        {
            get { return lastSendSerialNum; }
            set { lastSendSerialNum = value; }
        }

        internal uint LastSendSerialNumMolly
        {
            get { return lastSendSerialNumMolly; }
            set { lastSendSerialNumMolly = value; }
        }

        internal MTEnum.RecallType GetRecallType()
        {
            // Holds the type from the last recall start until the recall path clears it.
            return recallType;
        }

        private void SetRecallType(MTEnum.RecallType type)
        {
            recallType = type;
        }

        /// <summary>
        /// This function will set the inRecallState to true and recallType to the param
        /// Serial.Recall() will reset this two members back to false and RecallType.none
        /// before reading from the port, but has vital data saved in the type parameter 
        /// in this function
        /// </summary>
        private void SetInRecallStateTrue(MTEnum.RecallType type)
        {
            // Both members are set together; the recall type is kept here because the recall path
            // clears inRecallState and recallType before reading from the port.
            inRecallState = true;
            recallType = type;
        }

        internal bool InMiddleOfQuery
        {
            get { return inMiddleOfQuery; }
            // Plain field with no locking; readers on other threads may see a stale value.
            set { inMiddleOfQuery = value; }
        }

        internal void FirePowerCalInitiatedEventIfNeeded(MTEnum.PowerCalType type)
        {
            // Fires only when acting as an NI device controller and someone is subscribed;
            // otherwise a power calibration start is not announced.
            if (IsNiDeviceCtrl && PowerCalInitiatedViaGPIBEvent != null)
            {
                // The event reports the channel active at the time of the call, not the channel
                // the calibration was set up on if they differ.
                PowerCalInitiatedViaGPIBEvent(this, new TwoParamEventArgs<MTEnum.ChannelEnum, MTEnum.PowerCalType>(this.ChannelCollection.ActiveChannelNumber, type));
            }
        }
    }
    #endregion
}
