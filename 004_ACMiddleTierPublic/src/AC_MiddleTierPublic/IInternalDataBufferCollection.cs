namespace AC_MiddleTierPublic
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using CenterSpace.NMath.Core;

    // This interface is to collect data from internal digitizer buffer;
    // The interface carries a list of FloatComplex. Whenever the Cwchannel
    // is setup, it should constuct a list of FloatComplex from 0 to latest cw 
    // trace bin count.  When pulse is being setup, latest pulse trace bin count
    // must be used. When Fast cw or AWG (internal source modulation mask) is setup,
    // the latest bin count used by the acquisition time setup should be used for constructing
    // this list of FloatComplex.
    public interface IInternalDataBufferCollection
    {
        event EventHandler<OneParamEventArg<MTEnum.ChannelEnum>> InternalBufferIsFullEvent;
        /// <summary>
        /// A reader takes the buffer at FirstIndexOfReadyInternalBuffer and then calls
        /// DataHasBeenRead with the same index.
        /// </summary>
        List<FloatComplex> DataBufferPtr(int index);
        void DataHasBeenRead(int index);
        int FirstIndexOfReadyInternalBuffer { get; }
        int FirstPointOfReadyStreamingBuffer { get; }
        bool TriggerIsNotPending { get; set; }
        MTEnum.InternalBufferDataType InternalBufferDataType { get; set; }
        MTEnum.InternalBufferCollectionStatusType CollectionStatus { get; set; }
        void SuspendInternalBufferDataCollectionMode();
        void ResumeInternalBufferDataCollectionMode();
        bool CreateOrDisposeInternalBuffer(bool isOn);
        /// <summary>
        /// Reads through a raw pointer, so rawData must stay valid for size units while the call
        /// runs. The BinaryReader overload takes the same size and also states whether
        /// post-processing has been applied.
        /// </summary>
        unsafe void StoreDataToInternalBuffer(byte* rawData, UInt32 size, MTEnum.PortNumberEnum portNumber);
        void StoreDataToInternalBuffer(BinaryReader rdr, UInt32 size, MTEnum.PortNumberEnum portNumber, bool afterPostProcessing);
        void ResetCollectionIndexes();

        /// <summary>
        /// Desired counts can be set; the Max counts are read-only caps.
        /// </summary>
        UInt32 DesirePointsAllowedForStreamCollection { get; set; }
        UInt32 DesirePointsAllowedForIntBuffCollection { get; set; }
        UInt32 MaxPointsAllowedForStreamCollection { get; }
        UInt32 MaxPointsAllowedForIntBuffCollection { get; }
        bool PendingInsertMarker { set; }
        UInt32 CurrentPointCount { get; }
        bool WFFullIntBuffer { get; set; }
    }
}
