/*
 * Declares what the middle tier's action classes expose: the owning channel and application,
 * system control and configuration, pending-input and pending-command flags, action bit fields,
 * frequency and point limits, the start, stop, hold and unhold functions, and a post-processing
 * queue. The operations cover executing or enqueuing the collected work, raising setting and
 * calibration state events, adjusting frequency and point limits, and clearing data.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using AC_MiddleTierPublic;
using AC_MiddleTier.Impl.PostProcessing;
using RalleRa;

namespace AC_MiddleTier.Impl.ActionClass
{
    /// <summary>
    /// Busy state of an action class: IsBusy while it runs, Busy signalled when it is done.
    /// </summary>
    internal interface IIActionBusyObject
    {
        /// <summary>
        /// An AutoResetEvent releases one waiting thread per Set and then resets itself, so each
        /// signal is consumed by a single waiter.
        /// </summary>
        AutoResetEvent Busy { get; }

        bool IsBusy { get; }
    }

    /// <summary>
    /// The action service of one channel application (ApplicationActionBase) or of the system
    /// (SystemAction): collects the setting changes as action flags and sends them to the DSP.
    /// </summary>
    internal interface IIActionClass
    {
        event EventHandler OnSettingChanges;
        event EventHandler OnBeginCalState;
        event EventHandler OnEndCalState;

        ISystemControl ISysCtrl { get; }
        ISystemConfiguration ISysConfig { get; }
        IDiagnostics Diagnostics { get; }
        /// <summary>
        /// LocalAction is read-only while ActionFlag can be replaced, though both are
        /// ActionBitField.
        /// </summary>
        ActionBitField LocalAction { get; }
        ActionBitField ActionFlag { get; set; }
        bool InputPendingFlag { get; set; }
        bool CommandPendingFlag { get; set; }
        MTEnum.ChannelEnum ChannelNumber { get; }
        MTEnum.ApplicationEnum AppName { get; }
        IIApplicationAccessPoint ChannelComponents { get; }
        double MinFreq { get; set; }
        double MaxFreq { get; set; }
        int Datapoints { get; }
        int DisplayDatapoints { get; }
        HwCalStartFunction StartFunction { get; set; }
        DspConst.STOP_FUNCTION StopFunction { get; set; }
        DspConst.HOLD_FUNCTION HoldFunction { get; set; }
        DspConst.UNHOLD_FUNCTION UnHoldFunction { get; set; }
        /// <summary>
        /// A Queue hands post-processing controls out in the order they were enqueued, and the
        /// whole queue can be replaced through the setter.
        /// </summary>
        Queue<IIPostProcessingControl> ProcessingQueue { get; set; }
        IIActionBusyObject BusyObject { get; }
        bool WaitForRegeneratePC { get; set; }
        bool RegenerateWholeSweep { get; set; }

        void Execute();
        void Enqueue();
        void SettingChanges();
        void SetBeginCalState();
        void SetEndCalState();
        void AdjustFreqs();
        /// <summary>
        /// The overloads differ only in whether limits, and additional set limits, are passed in.
        /// </summary>
        void AdjustFreqs(double min, double max);
        void AdjustFreqs(double min, double max, double setMin, double setMax);
        void AdjustMinMaxFreqs(double min, double max);
        void AdjustMinMaxFreqs(double min, double max, double setMin, double setMax);
        void AdjustMaxPoints(int maxPointsAllowed);
        void ResetChannelInSyncWithDSP();
        void ClearDataBuffers();
        PulseActionBitField PulseActionFlag { get; }
        void StopFreqTableCalculationMessage();
        TrueModeStimulusActionBitField TrueModeStimulusActionFlag { get; }
        void SetPowerValidationSpec();
        void ResetIMDValidatorSpec();
    }
}
