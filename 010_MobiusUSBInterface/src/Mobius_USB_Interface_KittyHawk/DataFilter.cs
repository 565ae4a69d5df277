using System;
using AC_MiddleTierPublic;
using Mobius_USB_Interface;
using DspConst = RalleRa.DspConst;

namespace Mobius_USB_Interface_KittyHawk
{
    /// <summary>
    /// The KittyHawk data filter's device side: the IMobius card the DIF hands to this family's
    /// DspConfig, DspExec and DspQuery. It speaks to the board as the Krakatoa data filter does,
    /// and, as that one, answers as the board does with no device attached: nothing is written,
    /// nothing is read, and the calls report failure.
    /// </summary>
    public class DataFilter : Mobius_USB_Interface_Krakatoa.DataFilter
    {
        /// <summary>IF gain calibration status and progress (percent; 100 ends it).</summary>
        public event EventHandler<TwoParamEventArgs<MTEnum.CalStatus, int>> IFCalStatusEvent;
        public bool StartIFGainCal() { return false; }
        public bool StartSelfTestAndGetResult() { return false; }
        public bool ReadInstrumentSettings(ref DspConst.INSTRUMENT_SETTINGS settings) { return false; }
        /// <summary>End-of-sweep status of the external trigger: 0, none seen.</summary>
        public int GetExtTriggerEOSstatus() { return 0; }
        /// <summary>Readies the board's mask for a change between sweep and hold.</summary>
        public void HoldPrep() { }
        public void SingleSweepAndHold() { HoldSweepState = HoldState.SingleSweepAndHold; }
        public void SetToContinuousSweep() { HoldSweepState = HoldState.Sweep; }
        public void StartDataFilterThread() { StartThread(); }
        /// <summary>Keeps the sweep's settings for the power calibration to restore.</summary>
        public void CaptureExistingSweepConfiguration() { }
        public bool SendPowerLevelArray(ref byte[] powerLevelPerPoint, uint numPoints) { return false; }
        public event EventHandler<SelfTestEventArgs> SelfTestInfoEvent;
        public event EventHandler<OneParamEventArg<bool>> SelfTestFinalResultEvent;
        public event EventHandler<OneParamEventArg<bool>> IFGainCalCompletedEvent;
        /// <summary>Raised when the board asks the application to close.</summary>
        public event EventHandler ExitApplicationEvent;
        public bool WriteSerialNumber(string serialNumber) { return false; }
        /// <summary>The instrument model the board's frequency plan follows.</summary>
        public void SetModelConfig(MTEnum.Model model) { modelConfig = model; }
        private MTEnum.Model modelConfig;
    }
}
