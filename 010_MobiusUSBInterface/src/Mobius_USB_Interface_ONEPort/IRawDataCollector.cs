/*
 * Declares the contract for a raw data collector: write-only packet size and samples-per-point
 * settings, read-only temperature and started state, start and stop calls for collection and for
 * sweeps, and events that deliver trace data, lock failures, cancellation and device checks.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
namespace Mobius_USB_Interface_ONEPort
{
    public interface IRawDataCollector
    {
        uint PacketSize { set; }
        float Temperature { get; }
        List<uint> SamplePerPointList { set; }
        Mobius_USB_Interface.HoldState SweepHoldState { set; get; }
        bool IsStarted { get; }
        bool IsSingleSweep { get; set; }

        void StartCollection();
        void StopCollection();

        bool StartSweep();
        bool StopSweep();

        event EventHandler<ThreeParamEventArgs<byte, string, string>> LockFailureEvent;
        event EventHandler<OneParamEventArg<byte[][]>> SendTraceDataEvent;
        event EventHandler CancelAsyncEvent;
        event EventHandler<OneParamEventArg<uint>> VerifyDeviceEvent;
    }
}
