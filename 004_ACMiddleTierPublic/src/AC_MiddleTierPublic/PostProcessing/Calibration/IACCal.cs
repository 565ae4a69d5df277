/*
 * Declares the contract for an automatic (AC) calibration object built on IRFCalBase. It holds the
 * calibration settings: port connectors, waveguide kit, serial port name, per-standard averaging
 * counts and adapter options. It also covers the operations that begin or abort a calibration, run
 * characterization, step through adapter removal and finish a calibration. Progress and messages
 * reach the caller through events keyed by MTEnum.ACEnum, and several settings have a change event
 * of their own.
 */
using System;
using System.Xml.Serialization;
using System.IO.Ports;

using AC_MiddleTierPublic.Utilities;
using CenterSpace.NMath.Core;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    /// <summary>
    /// Interface for AC Calibration object
    /// </summary>
    public interface IACCal : IRFCalBase
    {

        #region ... ...
        /// <summary>
        /// Each progress report carries an ACEnum value together with an integer percentage.
        /// </summary>
        event EventHandler<TwoParamEventArgs<MTEnum.ACEnum, int>> PercentCompleteChangeEvent;
        event EventHandler<TwoParamEventArgs<MTEnum.ACEnum, string>> MessageDisplayRequestToGUI;
        event EventHandler useAutoSenseEvent;
        event EventHandler ACBoxBackwardsEvent;
        event EventHandler AdapterToLeftEvent;
        event EventHandler useTrueThruEvent;
        event EventHandler isAdapterRemovalEvent;
        event EventHandler adapterLengthEvent;
        event EventHandler ACComPortNameChanged;
        event EventHandler ACCalCompleteEH;
        /// <summary>
        /// Because this is an AutoResetEvent, each Set releases one waiting thread and then resets,
        /// so each waiter needs its own signal.
        /// </summary>
        System.Threading.AutoResetEvent ACCalCompleteAutoEvent { get; }
        #endregion

        #region ... Properties ...

        IACCalPortCollection PortConnectors { get; }
        /// <summary>
        /// Setting the kit id is the only way to choose a kit here; WaveGuideParams is read-only.
        /// </summary>
        CalKitConst.ACWaveGuideKitId WaveGuideKitId { get; set; }

        IACWaveGuideKit WaveGuideParams { get; }

        /// <summary>
        /// The port name can be set through this property or through SetACComPortName, and
        /// ACComPortNameChanged is the event for it.
        /// </summary>
        string ACComPortName { get; set; }
        int SwitchAveraging { get; set; }
        int ReflectionAveraging { get; set; }
        int LoadAveraging { get; set; }
        int ThruAveraging { get; set; }
        int IsolationAveraging { get; set; }
        bool useTrueThru { get; set; }
        bool useAutoSense { get; set; }
        bool AdapterToLeft { get; set; }
        bool ACBoxBackwards { get; set; }
        double adapterLength { get; set; }
        bool doingAdapterRemoval { get; set; }
        bool isAdapterRemoval { get; set; }
        bool doingCalA { get; set; }
        bool PerformAssurance { get; }
        MTEnum.ACEnum ACCalStatus { get; }
        ICharacterization Characterization { get; }
        #endregion

        #region ... AC Interface Methods ...

        bool sendResetCommand();
        int getHandShake();
        int getSwitchType();
        string getSerialNumber();
        /// <summary>
        /// Returns a bool success flag, not an ACEnum status; ACCalStatus exposes that status
        /// separately.
        /// </summary>
        bool BeginCalibration();
        bool AbortCalibration(bool sayabort);

        #region . AC Assurance . 
        bool PreAutoCalibrationPowerLevelCheck();


        #endregion

        #region /// True Thru . 

        void MeasureTrueThru();
        #endregion

        #region . AC Characterization .
        bool StartCharacterization();
        bool AbortCharacterization(bool sayabort);
        #endregion

        #region . AdapterRemoval .
        /// <summary>
        /// Adapter removal is exposed as setup, next step, clear and abort, with
        /// ContinueAdapterRemovalCalibration as a separate entry.
        /// </summary>
        void SetupAdapterRemoval();
        void NextStepAdapterRemoval();
        void ClearAdapterRemoval();
        void AbortAdapterRemoval(bool sayabort);

        #endregion

        void CalComplete(bool bComplete);

        // Main CAL Routine

        void Calibrate(ref bool bStatus);
        // RF Isolation

        void MeasureIsolationExternal();

        void ContinueAdapterRemovalCalibration();
        void SetACComPortName(string name);

        #endregion

        int useAutobotNumPorts { get; set; }
    }
}
