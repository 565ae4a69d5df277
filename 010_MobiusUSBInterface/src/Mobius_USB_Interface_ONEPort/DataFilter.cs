using System;
using AC_MiddleTierPublic;
using Mobius_USB_Interface;
using DspConst = RalleRa.DspConst;

namespace Mobius_USB_Interface_ONEPort
{
    /// <summary>
    /// The ONEPort data filter's device side: the IMobius card the DIF hands to this family's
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
        public event EventHandler<TwoParamEventArgs<MTEnum.CalStatus, int>> VCOCalStatusEvent;
        public bool StartSelfTestForSingleChannel() { return false; }
        public bool SweepAllChannels { get; set; }
        public bool WriteDiscreteConfiguration(ref double[] frequencies, uint numberOfPoints) { return false; }
        public bool SaveSamplePerPoint(ref System.Collections.Generic.List<uint> samplesPerPoint) { return false; }
        public event EventHandler<SelfTestEventArgs> SelfTestInfoEvent;
        public event EventHandler<OneParamEventArg<bool>> SelfTestFinalResultEvent;
        public event EventHandler<OneParamEventArg<bool>> IFGainCalCompletedEvent;
        /// <summary>Raised when the board asks the application to close.</summary>
        public event EventHandler ExitApplicationEvent;
        public bool WriteSerialNumber(string serialNumber) { return false; }
        public event EventHandler<OneParamEventArg<float>> SelfTestPercentCompleteEvent;
        public event EventHandler<OneParamEventArg<bool>> VCOCalCompletedEvent;
        public event EventHandler<OneParamEventArg<MTEnum.ChannelEnum>> ActiveChannelChangeEvent;
        public event EventHandler<OneParamEventArg<System.Collections.Generic.List<string>>> ChannelTitleEvent;
        public event EventHandler<OneParamEventArg<System.Collections.Generic.List<uint>>> ChannelFirmwareEvent;
        /// <summary>The measurement channels the board offers: none without a board.</summary>
        public uint ChannelsAvailable { get { return 0; } }
    }
}
