/*
 * One memory trace slot tied to a source trace. It keeps raw and in-out complex buffers and
 * exchanges raw and final data through float arrays the caller supplies. Flags report formatted,
 * unformatted and overall availability, and events signal changes to availability, source trace or
 * raw data.
 */
namespace AC_MiddleTierPublic
{
    using System;
    using System.Collections.Generic;
    using CenterSpace.NMath.Core;

    public interface IMemory
    {
        event EventHandler<ThreeParamEventArgs<bool>> MemoryTraceAvailableChangeEvent;
        event EventHandler<ThreeParamEventArgs<MTEnum.TraceEnum>> MemorySourceTraceChangeEvent;
        event EventHandler<ThreeParamEventArgs<bool>> MemoryRawDataChangeEvent;

        MTEnum.MemoryTraceEnum MemoryNum { get; }
        bool HasMemoryStored { get; }
        MTEnum.TraceEnum TraceNum { get; set; }

        List<FloatComplex> MemoryRawBuf { get; set; }
        List<FloatComplex> MemoryInOutBuff { get; set; }
        void GetMemoryRawData(float[] dataOut);
        void SetMemoryRawData(float[] dataIn);
        void GetMemoryFinalData(float[] dataOut);
        void SetMemoryFinalData(float[] dataIn);
        int MemoryTraceNumPoint { get; }
        bool FormattedMemoryDataAvailable { get; }
        bool UnformatttedMemoryDataAvailable { get; }
        bool MemoryTraceAvailable { get; set; }
        bool IsMemValidMemory { get; }

        void InformDependenciesForRawDataStored();
    }
}
