/*
 * Collects complex measurement values per point into one in-memory store and tells readers when
 * part of it is complete. In internal-buffer mode the store is up to 40 lists of 1,000,000
 * FloatComplex entries, filled until a target point count; collection then stops and the filled
 * sub-buffers are flagged ready. In stream mode the store is one 3000-entry list used as two
 * 1500-entry halves that take turns. Both StoreDataToInternalBuffer overloads turn each incoming
 * point into one ratio or three values, then hand the new position to CurrentPointCount, whose
 * setter detects the full condition, sets ready flags and raises InternalBufferIsFullEvent.
 * Readers find data through FirstIndexOfReadyInternalBuffer or FirstPointOfReadyStreamingBuffer
 * and release it with DataHasBeenRead, while CollectionStatus and the point-count properties
 * rebuild or reset the store and push the sweep point count to the active channel through
 * SystemControl.
 */
using System;
using System.Collections.Generic;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using RalleRa;
using TRACE_PER_POINT = RalleRa.DspConst.TRACE_PER_POINT;
using System.IO;
using System.Runtime.InteropServices;
using System.Security;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Only dataType, status and the two desired point counts are serialized, through GetObjectData
    /// and the protected constructor. After deserialization DataBuffer is null, the counters and
    /// ready flags hold their initial values, parent is null and the event has no subscribers.
    /// </summary>
    [Serializable]
    internal class InternalDataBufferCollection : IInternalDataBufferCollection, System.Runtime.Serialization.ISerializable
    {
        /// <summary>
        /// Scratch copy of the native block read by the pointer overload of
        /// StoreDataToInternalBuffer. Its size is 216120 = a 120-byte header + 3000 records × 72
        /// bytes, which matches the 3000-point cap that CollectionStatus and
        /// DesirePointsAllowedForIntBuffCollection put on the sweep's NumPoints. Its name differs
        /// from DataBuffer only in case, and GetMyFloatData and GetMyCorrectBs take a parameter of
        /// the same name that hides it.
        /// </summary>
        readonly byte[] dataBuffer = new byte[216120];

        /// <summary>
        /// Points counted for the current fill. Unlike currPointCollIndex, it is not zeroed when a
        /// stream half flips or the internal buffer completes, so the ready-sub-buffer count and
        /// DataHasBeenRead's remainder are computed from it.
        /// </summary>
        private uint pointsCollected;
        /// <summary>
        /// Position in points, not entries, within the current fill (internal buffer or current
        /// stream half); CurrentPointIndexToStoreData converts it to an entry position.
        /// </summary>
        private uint currPointCollIndex;
        /// <summary>
        /// Number of sub-lists actually built, 0 while DataBuffer is null; it bounds the ready-flag
        /// scan and the reset, and sets MaxPointsAllowedForIntBuffCollection.
        /// </summary>
        private int currInternalSubBuffers;
        /// <summary>
        /// Same defaults as SetToDefault; keep the two in step.
        /// </summary>
        private InternalBufferDataType dataType = InternalBufferDataType.ri;
        private InternalBufferCollectionStatusType status = InternalBufferCollectionStatusType.stop;
        /// <summary>
        /// Target points per streaming half, clamped to maxPointsAllowedForStreaming by its setter.
        /// </summary>
        private uint desirePointsAllowedForStreamCollection = 1;
        /// <summary>
        /// Target points for an internal-buffer fill; the property getter caps it by the allocated
        /// capacity while the parent is on.
        /// </summary>
        private uint desirePointsAllowedForIntBuffCollection = 1000000;

        /// <summary>
        /// Number of 1,000,000-entry lists built for internal-buffer mode; subBuffIndexIsReady has
        /// one flag for each.
        /// </summary>
        readonly int maxInternalSubBuffers = 40;
        /// <summary>
        /// Stream mode uses a single list holding both halves.
        /// </summary>
        readonly int maxInternalSubStrBuffers = 1;
        /// <summary>
        /// Points per streaming half; each point takes 3 entries, so a half is 1500 entries.
        /// </summary>
        private uint maxPointsAllowedForStreaming = 500;

        /// <summary>
        /// Ready flag per sub-buffer: 1 means ready to read, the 61166 sentinel means not ready.
        /// Any other value, including the 0 the array starts with, counts as ready in
        /// FirstIndexOfReadyInternalBuffer.
        /// </summary>
        readonly int[] subBuffIndexIsReady = new int[40];
        /// <summary>
        /// Index (0 or 1) of the stream half that is ready to read, or the 61166 sentinel when none
        /// is.
        /// </summary>
        int firstPointOfStreamingBuffIsReady = 61166; // invalid flag

        /// <summary>
        /// Source of IsOn, IsInitialization, FastCWMode and LastMarkerValue. Most members treat a
        /// null parent as switched off.
        /// </summary>
        private IRemoteFastCW parent = null;
        
        /// <summary>
        /// The store: one list per sub-buffer, each pre-filled to full size so entries are written
        /// by index.
        /// </summary>
        private List<List<FloatComplex>> DataBuffer = null;

        /// <summary>
        /// Stream half currently written, toggled between 0 and 1 with ^ 1.
        /// </summary>
        private int doubleStreamingBuffIndexInUse;
        /// <summary>
        /// Multiplier on the computed sub-buffer index: 0 in stream mode so every write goes to
        /// DataBuffer[0], 1 in internal-buffer mode so the index moves up every 1,000,000 entries.
        /// </summary>
        private int currSubBuffIndexFactor;

        /// <summary>
        /// While true, outside stream mode and outside smc trigger mode, both store methods return
        /// without storing.
        /// </summary>
        private bool triggerIsNotPending = true;

        /// <summary>
        /// Set true when an internal-buffer fill completes; nothing in this class sets it back to
        /// false.
        /// </summary>
        private bool wfFullIntBuffer = false;
        /// <summary>
        /// When true, the next point handled by a store method is replaced by a marker value and
        /// the flag is cleared.
        /// </summary>
        private bool pendingInsertMarker = false;

        /// <summary>
        /// Receive the out parameters of GetMyCorrectBs and GetCorrectBs for every point, so no new
        /// locals are needed per point.
        /// </summary>
        FloatComplex b1 = new FloatComplex();
        FloatComplex b2 = new FloatComplex();

        // for returning working variables
        FloatComplex num = new FloatComplex();
        /// <summary>
        /// Numerator and denominator keep their values between points and between calls; any
        /// response case that assigns neither stores the quotient of what they last held.
        /// </summary>
        FloatComplex denom = new FloatComplex();

        /// <summary>
        /// Not serialized, so handlers must be attached again after deserialization.
        /// </summary>
        [field:NonSerialized]
        public event EventHandler<OneParamEventArg<ChannelEnum>> InternalBufferIsFullEvent;

        /// <summary>
        /// Keeps the owner; the store itself is built later, by CreateOrDisposeInternalBuffer or a
        /// CollectionStatus change.
        /// </summary>
        internal InternalDataBufferCollection(IRemoteFastCW Parent)
        {
            parent = Parent;
        }

        /// <summary>
        /// Restores the four serialized settings by entry name and ignores any other entries. A
        /// failed cast ends the loop, so that setting and the ones after it keep their initializer
        /// values, and the error is logged instead of thrown.
        /// </summary>
        protected InternalDataBufferCollection(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
        {
            try
            {
                foreach (System.Runtime.Serialization.SerializationEntry entry in info)
                {
                    switch (entry.Name)
                    {
                        case "DataType":
                            dataType = (InternalBufferDataType)entry.Value;
                            break;
                        case "Status":
                            status = (InternalBufferCollectionStatusType)entry.Value;
                            break;
                        case "DesirePointsAllowedForStreamCollection":
                            desirePointsAllowedForStreamCollection = (UInt32)entry.Value;
                            break;
                        case "DesirePointsAllowedForIntBuffCollection":
                            desirePointsAllowedForIntBuffCollection = (UInt32)entry.Value;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Deserialization constructor of InternalDataBufferCollection", ex);
            }
        }

        /// <summary>
        /// Writes the same four names the deserialization constructor reads; the buffer contents,
        /// counters and parent are not saved.
        /// </summary>
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            try
            {
                info.AddValue("DataType", dataType);
                info.AddValue("Status", status);
                info.AddValue("DesirePointsAllowedForStreamCollection", desirePointsAllowedForStreamCollection);
                info.AddValue("DesirePointsAllowedForIntBuffCollection", desirePointsAllowedForIntBuffCollection);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of InternalDataBufferCollection", ex);
            }
        }

        /// <summary>
        /// Copies the four settings into the fields directly, so none of the property setters' side
        /// effects run: no reallocation, reset or NumPoints commit. The clone's
        /// DesirePointsAllowedForIntBuffCollection getter may already have capped the value if the
        /// clone's parent is on.
        /// </summary>
        internal void InitializeFromClone(IInternalDataBufferCollection clone)
        {
            try
            {
                dataType = clone.InternalBufferDataType;
                status = clone.CollectionStatus;
                desirePointsAllowedForStreamCollection = clone.DesirePointsAllowedForStreamCollection;
                desirePointsAllowedForIntBuffCollection = clone.DesirePointsAllowedForIntBuffCollection;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in InitializeFromClone of InternalDataBufferCollection", ex);
            }
        }

        /// <summary>
        /// Puts the four settings back to the field-initializer values by direct assignment; the
        /// store, counters and flags are left as they are.
        /// </summary>
        internal void SetToDefault()
        {
            try
            {
                dataType = InternalBufferDataType.ri;
                status = InternalBufferCollectionStatusType.stop;
                desirePointsAllowedForStreamCollection = 1;
                desirePointsAllowedForIntBuffCollection = 1000000;
            }
            catch(Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in SetToDefault of InitializeFromClone", ex);
            }
        }

        #region IInternalDataBufferCollection Members

        /// <summary>
        /// Returns the sub-list itself, not a copy, so the caller reads live data. DataBuffer must
        /// exist, and in stream mode only index 0 exists.
        /// </summary>
        public List<FloatComplex> DataBufferPtr(int index)
        {
            return DataBuffer[index];
        }

        public bool TriggerIsNotPending
        {
            get
            {
                return triggerIsNotPending;
            }

            set
            {
                triggerIsNotPending = value;
            }
        }


        /// <summary>
        /// Lets the owner be attached after construction, for example after the deserialization
        /// constructor leaves it null.
        /// </summary>
        internal IRemoteFastCW Parent
        {
            get
            {
                return parent;
            }
            set
            {
                parent = value;
            }
        }

        
        /// <summary>
        /// Consumed by the next point stored; see the marker branch of the store methods.
        /// </summary>
        public bool PendingInsertMarker
        {
            get
            {
                return pendingInsertMarker;
            }
            set
            {
                pendingInsertMarker = value;
            }
        }

        /// <summary>
        /// Releases data a reader has finished with. In stream mode it clears only the ready half
        /// and zeroes pointsCollected; upToIndex is not used. Otherwise it clears the flags of
        /// sub-buffers 0 to upToIndex-1 and sets pointsCollected to the part of the target that
        /// lies beyond them. Example in ratiochpri with a target of 1,500,000 and upToIndex 1:
        /// 1,500,000 - 1,000,000 leaves 500,000. In allrichpri a target of 500,000 is 1,500,000
        /// entries, which leaves 500,000 entries, or 166,666 points.
        /// </summary>
        public void DataHasBeenRead(int upToIndex)
        {
            // only flush firstPointOfStreamingBuffIsReady, when streaming mode
            if (CollectionStatus == InternalBufferCollectionStatusType.stream)
            {
                // With the sentinel back, FirstPointOfReadyStreamingBuffer returns -1 until the
                // next half fills.
                firstPointOfStreamingBuffIsReady = 61166;
                pointsCollected = 0;
                return;
            }
            
            // Any FastCWMode other than allrichpri, and a null parent, are handled as ratiochpri
            // here.
            RemoteFastCWMode mode = RemoteFastCWMode.ratiochpri;
            // Read through the getter, so while the parent is on this is the target already capped
            // by the allocated capacity.
            int newPoints = (int)DesirePointsAllowedForIntBuffCollection;

            // unflag the ready flags for caller (masked by upToIndex)
            for (int i = 0; i < upToIndex; i++)
            {
                // Clears only the flags the caller asked for; sub-buffers at upToIndex and above
                // keep theirs.
                subBuffIndexIsReady[i] = 61166; // set to invalid
            }

            // set in IInternalDataBuffer
            // if null IRemoteFastCW parent then upper level is not IInternalDataBuffer
            // would either have to access this different or turn off interlocks
            if ((parent != null) && (parent.FastCWMode == RemoteFastCWMode.allrichpri))
            {
                mode = RemoteFastCWMode.allrichpri;
            }

            if (mode == RemoteFastCWMode.allrichpri)
            {
                // Converts points to entries, since in allrichpri each point fills three entries.
                newPoints *= 3;
            }

            // A target that fits entirely in the released sub-buffers leaves nothing counted; for
            // example, a target of 2,500,000 with upToIndex 3 gives 0.
            if (newPoints <= upToIndex * 1000000)
            {
                pointsCollected = 0;
            }
            else
            {
                pointsCollected = (uint)(newPoints - (upToIndex * 1000000));
                if (mode == RemoteFastCWMode.allrichpri)
                {
                    // Back from entries to points; uint division drops the remainder.
                    pointsCollected /= 3;
                }

            }
        }

        /// <summary>
        /// Returns the lowest sub-buffer index whose flag is not the sentinel, scanning only the
        /// currInternalSubBuffers lists that exist, or -1 when none is ready or no store is
        /// allocated.
        /// </summary>
        public int FirstIndexOfReadyInternalBuffer
        {
            get
            {
                for (int i = 0; i < currInternalSubBuffers; i++)
                {
                    if (subBuffIndexIsReady[i] != 61166)
                    {
                        return i;
                    }
                }
                return -1;
            }
        }

        /// <summary>
        /// Converts the ready half into its first entry in DataBuffer[0]: half × 500 points × 3
        /// entries, so 0 or 1500; -1 means no half is ready. The ×3 is applied in every FastCW
        /// mode, which matches the offset the store methods use.
        /// </summary>
        public int FirstPointOfReadyStreamingBuffer
        {
            get
            {
                // 61166 is a flag to indicate invalid
                if (firstPointOfStreamingBuffIsReady != 61166)
                {
                    // multiply by 3 ratio/chA/PR -- value stored is to be used in index to DataBuffer
                    return firstPointOfStreamingBuffIsReady * (int)maxPointsAllowedForStreaming * 3;
                }
    
                return -1;
            }
        }

        public InternalBufferDataType InternalBufferDataType
        {
            get
            {
                return dataType;
            }
            set
            {
                dataType = value;
            }
        }

        /// <summary>
        /// The getter is a plain read. The setter applies a new collection mode and, apart from
        /// pausing and resuming, restarts collection and commits a new sweep point count to the
        /// active channel.
        /// </summary>
        public InternalBufferCollectionStatusType CollectionStatus
        {
            get
            {
                return status;
            }
            set
            {
                // Becomes true only when the new status may be applied. If it stays false (same
                // value, a failed dispose or create, or an exception before it is set), status
                // keeps its old value and nothing else happens.
                bool isFlush = false;
                try
                {
                    if (value != status)
                    {
                        // With the parent off or missing, no store is touched; building the store
                        // for the new status is left to CreateOrDisposeInternalBuffer.
                        if ((parent != null) && parent.IsOn)
                        {
                            // Stream and non-stream layouts differ (one 3000-entry list against
                            // forty 1,000,000-entry lists), so only a move into or out of stream
                            // rebuilds the store; start, pause and stop share one layout.
                            if ((status == InternalBufferCollectionStatusType.stream && value != InternalBufferCollectionStatusType.stream ) ||
                                (status != InternalBufferCollectionStatusType.stream && value == InternalBufferCollectionStatusType.stream))
                            {
                                isFlush = DisposeInternalBuffer();
                                if (isFlush)
                                {
                                    // The new value is passed explicitly because status still
                                    // holds the old one until the finally block.
                                    isFlush = CreateInternalBuffer(value);
                                }
                            }
                            else
                            {
                                // no change in buffer
                                isFlush = true;
                            }
                        }
                        else
                        {
                            // just set status, buffer will be created when parent IsOn...
                            isFlush = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught in trying to set CollectionStatus of InternalDataBufferCollection.", ex);
                    
                }
                finally
                {
                    if (isFlush)
                    {
                        // Pause to start and start to pause keep the points already gathered:
                        // indexes, point count and commit are skipped and only status changes.
                        if (!(status == InternalBufferCollectionStatusType.pause && value == InternalBufferCollectionStatusType.start))
                        {
                            // do not flush when resuming from pause or pausing from start...
                            if (!(value == InternalBufferCollectionStatusType.pause && status == InternalBufferCollectionStatusType.start))
                            {
                                // Runs while status still holds the old value, so DataHasBeenRead
                                // inside it clears the streaming flag when leaving stream and the
                                // sub-buffer flags otherwise.
                                ResetCollectionIndexes();

                                // set PointsCollectedPerSweepMeas appropriately
                                if (value == InternalBufferCollectionStatusType.stream)
                                {
                                    // Stream mode sweeps exactly the per-half target, at most 500
                                    // points.
                                    SystemControl.Instance.ChannelCollection.ActiveChannel.CurrentApplication.LinearFrequencySweep.CwMode.NumPoints = (int)DesirePointsAllowedForStreamCollection;
                                }
                                else
                                {
                                    // Internal-buffer mode sweeps the target capped at 3000
                                    // points, which is also the number of 72-byte records the
                                    // scratch array holds after its header.
                                    SystemControl.Instance.ChannelCollection.ActiveChannel.CurrentApplication.LinearFrequencySweep.CwMode.NumPoints = 
                                            ((int)DesirePointsAllowedForIntBuffCollection < 3000 ? (int)DesirePointsAllowedForIntBuffCollection : 3000);
                                }
                                // Applies the new NumPoints to the active channel.
                                SystemControl.Instance.ForceCommit(SystemControl.Instance.ChannelCollection.ActiveChannel.ChannelNumber);
                                
                                // The calling thread is held for one second after the commit
                                // before status changes.
                                System.Threading.Thread.Sleep(1000);
                            }
                        }
                        // Status is assigned last, so every step above sees the previous status.
                        status = value;

                    }

                }
            }

        }


        /// <summary>
        /// Pauses internal-buffer collection by writing status directly, skipping the setter's
        /// reset, commit and delay so points already gathered are kept. Stream mode is left
        /// unchanged. Both store methods return early while paused.
        /// </summary>
        public void SuspendInternalBufferDataCollectionMode()
        {
            try
            {
                if (status != InternalBufferCollectionStatusType.stream)
                {
                    status = InternalBufferCollectionStatusType.pause;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Only a paused collection goes back to start, again by direct assignment, so storing
        /// continues from currPointCollIndex.
        /// </summary>
        public void ResumeInternalBufferDataCollectionMode()
        {
            try
            {
                if (status == InternalBufferCollectionStatusType.pause)
                {
                    status = InternalBufferCollectionStatusType.start;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The setter takes a lock on this instance; the getter reads without it.
        /// </summary>
        public bool WFFullIntBuffer
        {
            get
            {
                return wfFullIntBuffer;
            }
            set
            {
                lock (this)
                {
                    if (wfFullIntBuffer != value)
                    {
                        wfFullIntBuffer = value;
                    }
                }
            }
        }

        #endregion

        #region Internal Buffer Points Indexing and buffer count helpers
        /// <summary>
        /// The getter returns pointsCollected. The setter is the completion check run at the end of
        /// every store call: it records the new position, compares it with the target for the
        /// current mode, and when the target is reached it marks the data ready and raises
        /// InternalBufferIsFullEvent for channelA.
        /// </summary>
        public uint CurrentPointCount
        {
            get
            {
                return pointsCollected;
            }
            set
            {
                //This class rewrote to work 3x data rate because we know that when ratio's off
                //there will also be chA/PR (so 3 traces) and sometimes CWMode in ratio's 8 per pt...
                //HOWEVER, internal storage is same as original FW content, so all values above that
                //retrieve from internal buffer HAVE to account for this...
                pointsCollected = value;
                // Both counters take the new position; only currPointCollIndex is zeroed again on
                // completion.
                currPointCollIndex = value;
                
                uint PointsAllowed = 0;

                if (CollectionStatus == InternalBufferCollectionStatusType.stream)
                {
                    PointsAllowed = DesirePointsAllowedForStreamCollection;
                }
                else
                {
                    PointsAllowed = DesirePointsAllowedForIntBuffCollection;
                }

                // Greater-or-equal, so a position that overshoots the target still completes the
                // fill.
                if (currPointCollIndex >= PointsAllowed)
                {
                    // the buffer is full
                    if (CollectionStatus == InternalBufferCollectionStatusType.stream)
                    {
                        // double buffer for streaming
                        firstPointOfStreamingBuffIsReady = doubleStreamingBuffIndexInUse;
                        // The half just filled becomes the ready one and writing moves to the
                        // other half; collection itself keeps running.
                        doubleStreamingBuffIndexInUse = (doubleStreamingBuffIndexInUse ^ 1);
                    }
                    else
                    {
                        // Converted from points to entries in allrichpri, so the sub-buffer count
                        // below is in entries.
                        int totalpointsInBuffer = (int)pointsCollected; // int shouldn't overflow

                        if ((parent != null) && (parent.FastCWMode == RemoteFastCWMode.allrichpri))
                        {
                            totalpointsInBuffer *= 3;
                        }
                        // Written directly rather than through CollectionStatus, so no reset,
                        // rebuild or commit happens; stop makes both store methods return early
                        // until the status is changed.
                        status = InternalBufferCollectionStatusType.stop;


                        // set subBuffIndexIsReady
                        int numbSubBuffsReady = totalpointsInBuffer / 1000000; // int
                        // Rounds up to whole sub-buffers: 2,500,000 entries flag 3 sub-buffers,
                        // exactly 1,000,000 flags 1. In allrichpri, 1,000,000 points are 3,000,000
                        // entries and flag 3.
                        if (totalpointsInBuffer % 1000000 > 0)
                        {
                            numbSubBuffsReady++;
                        }

                        for (int i = 0; i < numbSubBuffsReady; i++)
                        {
                            subBuffIndexIsReady[i] = 1;  // flag as ready
                        }
                        // Goes through the property so the write takes the lock.
                        WFFullIntBuffer = true;
                    }

                    // Raised for both modes. In stream mode a call that fills a half and still has
                    // points left also raises it from inside the store loop.
                    if (InternalBufferIsFullEvent != null)
                    {
                        InternalBufferIsFullEvent(this, new OneParamEventArg<ChannelEnum>(ChannelEnum.channelA));
                    }

                    // Outside smc trigger mode, the store methods now reject non-stream data until
                    // a caller sets TriggerIsNotPending to false.
                    if (SystemControl.Instance.Trigger.TriggerMode != TriggerMode.smc)
                    {
                        triggerIsNotPending = true;
                    }

                    // reset the current counter to zero
                    currPointCollIndex = 0;
                }
            }
        }


        /// <summary>
        /// Entry position of the current point. In ratiochpri one point is one entry, so the point
        /// index is returned as is; in any other mode, or with no parent, a point is counted as
        /// three entries, so point 400 starts at entry 1200.
        /// </summary>
        internal uint CurrentPointIndexToStoreData
        {
            get
            {
                if ((parent != null) && (parent.FastCWMode == RemoteFastCWMode.ratiochpri))
                {
                    return currPointCollIndex;
                }
                else
                {
                    return currPointCollIndex * 3;
                }
            }
        }

        #endregion

        /// <summary>
        /// Copies the first Marshal.SizeOf(anytype) bytes of rawdatas into a temporary unmanaged
        /// block and marshals a new instance of anytype from it; callers cast the boxed result. An
        /// array shorter than the type throws before anything is allocated.
        /// </summary>
        private static object RawDeserialize(byte[] rawdatas, Type anytype)
        {
            object structure = null;
            try
            {
                int rawsize = Marshal.SizeOf(anytype);
                if (rawsize > rawdatas.Length)
                {
                    throw new System.Exception("Size too small");
                }
                IntPtr buffer = Marshal.AllocHGlobal(rawsize);
                Marshal.Copy(rawdatas, 0, buffer, rawsize);
                structure = Marshal.PtrToStructure(buffer, anytype);
                Marshal.FreeHGlobal(buffer);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            return structure;

        }


        /// <summary>
        /// Reads one receiver value from a 72-byte point record that starts at index. Each value is
        /// two 4-byte floats (real, then imaginary) in native byte order: a1 at +0, a2 +8, b1 +16,
        /// b2 +24, a3 +40, a4 +48, b3 +56, b4 +64; bytes +32 to +39 are not read. These offsets
        /// match the fields GetFloatData picks from TRACE_PER_POINT for the same parameter.
        /// </summary>
        internal FloatComplex GetMyFloatData(byte[] dataBuffer, int index, ParamDefEnum param)
        {
            // A parameter other than the eight below returns 1+0i; used as a denominator, that
            // leaves the numerator unchanged.
            FloatComplex retVal = new FloatComplex(1.0f, 0.0f);
            switch (param)
            {
                case ParamDefEnum.a1:
                    retVal.Real = BitConverter.ToSingle(dataBuffer, index);
                    retVal.Imag = BitConverter.ToSingle(dataBuffer, index + 4);
                    break;
                case ParamDefEnum.a2:
                    retVal.Real = BitConverter.ToSingle(dataBuffer, index + 8);
                    retVal.Imag = BitConverter.ToSingle(dataBuffer, index + 12);
                    break;
                case ParamDefEnum.a3:
                    retVal.Real = BitConverter.ToSingle(dataBuffer, index + 40);
                    retVal.Imag = BitConverter.ToSingle(dataBuffer, index + 44);
                    break;
                case ParamDefEnum.a4:
                    retVal.Real = BitConverter.ToSingle(dataBuffer, index + 48);
                    retVal.Imag = BitConverter.ToSingle(dataBuffer, index + 52);
                    break;
                case ParamDefEnum.b1:
                    retVal.Real = BitConverter.ToSingle(dataBuffer, index + 16);
                    retVal.Imag = BitConverter.ToSingle(dataBuffer, index + 20);
                    break;
                case ParamDefEnum.b2:
                    retVal.Real = BitConverter.ToSingle(dataBuffer, index + 24);
                    retVal.Imag = BitConverter.ToSingle(dataBuffer, index + 28);
                    break;
                case ParamDefEnum.b3:
                    retVal.Real = BitConverter.ToSingle(dataBuffer, index + 56);
                    retVal.Imag = BitConverter.ToSingle(dataBuffer, index + 60);
                    break;
                case ParamDefEnum.b4:
                    retVal.Real = BitConverter.ToSingle(dataBuffer, index + 64);
                    retVal.Imag = BitConverter.ToSingle(dataBuffer, index + 68);
                    break;
            }
            return retVal;
        }


        /// <summary>
        /// Same selection as GetMyFloatData, taken from an already marshalled TRACE_PER_POINT; the
        /// BinaryReader overload uses this one, the pointer overload reads bytes directly.
        /// </summary>
        internal FloatComplex GetFloatData(TRACE_PER_POINT tp, ParamDefEnum param)
        {
            FloatComplex retVal = new FloatComplex(1.0f, 0.0f);
            switch (param)
            {
                case ParamDefEnum.a1:
                    retVal.Real = tp.a1.real;
                    retVal.Imag = tp.a1.imag;
                    break;
                case ParamDefEnum.a2:
                    retVal.Real = tp.a2.real;
                    retVal.Imag = tp.a2.imag;
                    break;
                case ParamDefEnum.a3:
                    retVal.Real = tp.a3.real;
                    retVal.Imag = tp.a3.imag;
                    break;
                case ParamDefEnum.a4:
                    retVal.Real = tp.a4.real;
                    retVal.Imag = tp.a4.imag;
                    break;
                case ParamDefEnum.b1:
                    retVal.Real = tp.b1.real;
                    retVal.Imag = tp.b1.imag;
                    break;
                case ParamDefEnum.b2:
                    retVal.Real = tp.b2.real;
                    retVal.Imag = tp.b2.imag;
                    break;
                case ParamDefEnum.b3:
                    retVal.Real = tp.b3.real;
                    retVal.Imag = tp.b3.imag;
                    break;
                case ParamDefEnum.b4:
                    retVal.Real = tp.b4.real;
                    retVal.Imag = tp.b4.imag;
                    break;
            }
            
            return retVal;
        }

        /// <summary>
        /// Restarts collection at entry 0 of sub-buffer 0, or stream half 0. DataHasBeenRead with
        /// every allocated sub-buffer clears their ready flags (in stream mode, the ready half),
        /// then the counters are zeroed, overwriting any remainder it computed.
        /// </summary>
        public void ResetCollectionIndexes()
        {
            DataHasBeenRead(currInternalSubBuffers);

            currPointCollIndex = 0;
            pointsCollected = 0;
            doubleStreamingBuffIndexInUse = 0;
        }


        // for internal use
        public unsafe void StoreDataToInternalBuffer(byte* rawData, uint newDataSize, PortNumberEnum portNumber)
        {
            // Stores newDataSize points from a native block laid out as a 120-byte header followed
            // by 72-byte records, indexed by point from the start of the block. In ratiochpri each
            // point becomes one entry (num / denom); in other modes it becomes three (b1, b2 and
            // the a-receiver of portNumber). Points are written at the entry position derived from
            // currPointCollIndex, and the finally block passes the new position to
            // CurrentPointCount, which decides whether the buffer or half is full.
            uint currPoint = currPointCollIndex;


            uint i = 0;
            uint decrementFactor = 0;
            uint numPts = 0;

            //Tried to re-use this variable inside this local scope only (and not external)...but performance hit anyway
            int offSet = 0;

            uint PointsAllowed = 0;

            // Stays true unless building a missing store fails; false ends the loop and stops the
            // finally block from advancing the count.
            bool notBufferFull = true; // first time is true, when we try to create the internal/streaming buffer

            FloatComplex markerValue = new FloatComplex();
            
            ITraceCollection thisTraceCollection = SystemControl.Instance.ChannelCollection.ActiveChannel.TransmisionReflection.TraceCollection;
            // The active application's per-port trace points, indexed by point in the three-entry
            // branch.
            IIApplicationAccessPoint iapt = (IIApplicationAccessPoint)SystemControl.Instance.ChannelCollection.ActiveChannel.CurrentApplication.AppAccessPoint;

            // With no parent, or a parent still initializing, no data is taken and no count
            // changes.
            if ((parent == null) || (parent.IsInitialization) )
            {
                return;
            }

            if (CollectionStatus == InternalBufferCollectionStatusType.pause || CollectionStatus == InternalBufferCollectionStatusType.stop)
            {
                return; // no storing
            }

            // Outside stream mode and outside smc trigger mode, data is taken only while a trigger
            // is pending; CurrentPointCount closes that window when the buffer fills.
            if ((CollectionStatus != InternalBufferCollectionStatusType.stream) && (triggerIsNotPending) && (SystemControl.Instance.Trigger.TriggerMode != TriggerMode.smc))
            {
                return; // no more allowed...
            }

            if ((SystemControl.Instance.Trigger.TriggerMode != TriggerMode.smc) && (SystemControl.Instance.Trigger.ActiveTriggerType == TriggerType.manual))
            {
                // it's not an smc trigger and a ManualTrigger already occurred
                triggerIsNotPending = true;
                // With a manual trigger outside smc mode, each call stores a single point. Outside
                // stream mode it also closes the window, so later calls return at the check above
                // until TriggerIsNotPending is cleared.
                newDataSize = 1;// reset the newDataSize, so, Trigger essentially transfers 1 point of data...
            }

            // outer do-blah-while checks to see if the buffer cleanly divided NewDataSize...if data left over from
            // previous buffer...create a new buffer and re-enter for loop...
            try
            {
                int TRACE_PER_POINTSize = Marshal.SizeOf(typeof(RalleRa.DspConst.TRACE_PER_POINT));
                do
                {
                    // Data is stored only when the store exists and its first list has entries;
                    // otherwise the else branch builds it and the loop repeats with the same
                    // newDataSize.
                    if ((DataBuffer.Count != 0) && (DataBuffer[0].Count != 0)) // run-time code glitch protection, do we really need it? Doesn't hurt...
                    {
                        if (CollectionStatus == InternalBufferCollectionStatusType.stream)
                        {
                            // Stream mode may take several passes: each pass writes at most what
                            // is left of the current half, and the rest stays in newDataSize for
                            // the other half. Example: target 500, index 400, 250 new points. This
                            // pass writes 100 and leaves 150, the half flips below, and the next
                            // pass writes 150 from index 0.
                            PointsAllowed = DesirePointsAllowedForStreamCollection;
                            if ((PointsAllowed - currPointCollIndex) >= newDataSize)
                            {
                                numPts = newDataSize;
                            }
                            else
                            {
                                numPts = (PointsAllowed - currPointCollIndex);
                            }
                            // Half 0 starts at entry 0 and half 1 at entry 1500 (500 × 3).
                            offSet = doubleStreamingBuffIndexInUse * (int)maxPointsAllowedForStreaming * 3;
                            newDataSize = newDataSize - numPts;
                            // Factor 0 forces the sub-buffer index to 0, since the streaming store
                            // is one list.
                            currSubBuffIndexFactor = 0;
                        }
                        else
                        {
                            // Internal-buffer mode uses a single pass: newDataSize is zeroed, so
                            // points beyond the remaining capacity are dropped. Example: target
                            // 2000, index 1500, 800 new points; 500 are stored and the buffer
                            // completes in CurrentPointCount.
                            PointsAllowed = DesirePointsAllowedForIntBuffCollection;
                            // Entries per point used in the sub-buffer index: 3 in allrichpri, 1
                            // in every other mode and with no parent.
                            if ((parent == null) || (parent.FastCWMode != RemoteFastCWMode.allrichpri))
                            {
                                decrementFactor = 1;
                            }
                            else
                            {
                                decrementFactor = 3;
                            }
                            if ((PointsAllowed - currPointCollIndex) >= newDataSize)
                            {
                                numPts = newDataSize;
                            }
                            else
                            {
                                numPts = (PointsAllowed - currPointCollIndex);
                            }
                            offSet = 0; 
                            newDataSize = 0; // we're done
                            currSubBuffIndexFactor = 1;
                        }

                        // Entry position inside the current sub-buffer or half. It goes up by one
                        // per entry written and wraps to 0 at 1,000,000, in step with the
                        // sub-buffer index moving up.
                        currPoint = CurrentPointIndexToStoreData % 1000000;
                        // i carries on across passes, so it always indexes the incoming records
                        // from the start of the block; passStart marks where this pass began.
                        uint passStart = i;
                        bool rawCopied = false;
                        // The bound is evaluated on every iteration, so lowering numPts in the
                        // marker branch ends the pass sooner.
                        for (; i < passStart + numPts; i++)
                        {
                            int j = 0;
                            // insert a Marker value here

                            if (pendingInsertMarker)
                            {
                                if (parent != null)
                                {
                                    markerValue.Real = (float)parent.LastMarkerValue;
                                    markerValue.Imag = (float)parent.LastMarkerValue;
                                }

                                // Sub-buffer index = currSubBuffIndexFactor × (entry position of
                                // the point + i × decrementFactor + j) / 1,000,000, where j counts
                                // the entries already written for this point. Example in
                                // allrichpri with currPointCollIndex 333,333: the base is 999,999,
                                // so for i = 0 the first entry goes to sub-buffer 0, slot 999,999,
                                // and the next to sub-buffer 1, slot 0.
                                DataBuffer[(int)(currSubBuffIndexFactor * ((long)(CurrentPointIndexToStoreData + i * decrementFactor) + j++) / 1000000)][offSet + (int)(currPoint++ % 1000000)] = markerValue;


                                // allrichpri fills all three entries of the point with the marker;
                                // other modes write it once.
                                if ((parent != null) && (parent.FastCWMode == RemoteFastCWMode.allrichpri))
                                {
                                    DataBuffer[(int)(currSubBuffIndexFactor * ((long)(CurrentPointIndexToStoreData + i * decrementFactor) + j++) / 1000000)][offSet + (int)(currPoint++ % 1000000)] = markerValue;

                                    DataBuffer[(int)(currSubBuffIndexFactor * ((long)(CurrentPointIndexToStoreData + i * decrementFactor) + j++) / 1000000)][offSet + (int)(currPoint++ % 1000000)] = markerValue;
                                }

                                pendingInsertMarker = false; // unset marker
                                // The marker takes this iteration in place of the record at i, and
                                // lowering numPts makes the pass end one iteration sooner. In
                                // stream mode the point goes back into newDataSize, so the next
                                // pass picks up the record after the last one read.
                                numPts--;

                                if (CollectionStatus == InternalBufferCollectionStatusType.stream)
                                {
                                    // Gives back to newDataSize the point the marker took from
                                    // numPts.
                                    newDataSize++;
                                }
                            }
                            else
                            {
                                // break out processing...we're increasing load by creating
                                // a 72 byte struct....
                                if (!rawCopied)
                                {
                                    // copy the 120 byte header plus 72 bytes per point
                                    Marshal.Copy((IntPtr)rawData, dataBuffer, 0, (int)(72 * (passStart + numPts) + 120));
                                    // The copy covers the header plus every record up to the end
                                    // of this pass, from the start of rawData, and runs once per
                                    // pass; 3000 records fill the scratch array exactly.
                                    rawCopied = true;
                                }

                                // Record i starts after the 120-byte header; for example, record 2
                                // is at byte 264.
                                int index = 120 + (int)i*72;

                                // One entry per point: the quotient of two receivers chosen by the
                                // active trace's response.
                                if ((parent != null) && (parent.FastCWMode == RemoteFastCWMode.ratiochpri))//less work there..
                                {
                                    // The response is read again for every point. Each case picks
                                    // numerator and denominator by byte offset in GetMyFloatData's
                                    // layout; for example, ratiochpri divides b1 (+16) by a1 (+0).
                                    switch (SystemControl.Instance.ChannelCollection.ActiveChannel.TransmisionReflection.TraceCollection.ActiveTrace.Response.ParamName)
                                    {
                                        case ResponseEnum.userdefined:
                                            num = GetMyFloatData(dataBuffer, index, ((IResponseSetting)SystemControl.Instance.ChannelCollection.ActiveChannel.TransmisionReflection.TraceCollection.ActiveTrace.Response).Numerator);
                                            denom = GetMyFloatData(dataBuffer, index, ((IResponseSetting)SystemControl.Instance.ChannelCollection.ActiveChannel.TransmisionReflection.TraceCollection.ActiveTrace.Response).Denominator);
                                            break;
                                        // chA, chB and PR assign neither value, so the stored
                                        // quotient uses whatever num and denom last held, from an
                                        // earlier point or call.
                                        case ResponseEnum.chA: // chA/PR
                                            break;
                                        case ResponseEnum.chB: // chB/PR
                                            break;
                                        case ResponseEnum.PR: // PR/PR
                                            break;
                                        case ResponseEnum.ratiochpri: // ratio chA/PR on PR/PR
                                            denom.Real = BitConverter.ToSingle(dataBuffer, index);
                                            denom.Imag = BitConverter.ToSingle(dataBuffer, index + 4);
                                            num.Real = BitConverter.ToSingle(dataBuffer, index + 16);
                                            num.Imag = BitConverter.ToSingle(dataBuffer, index + 20);
                                            break;
                                        case ResponseEnum.chBpri: // chB/PR on PR/PR
                                            denom.Real = BitConverter.ToSingle(dataBuffer, index + 8);
                                            denom.Imag = BitConverter.ToSingle(dataBuffer, index + 12);
                                            num.Real = BitConverter.ToSingle(dataBuffer, index + 16);
                                            num.Imag = BitConverter.ToSingle(dataBuffer, index + 20);
                                            break;
                                        case ResponseEnum.ratiochB: // ratio chA/PR on chB/PR
                                            denom.Real = BitConverter.ToSingle(dataBuffer, index);
                                            denom.Imag = BitConverter.ToSingle(dataBuffer, index + 4);
                                            num.Real = BitConverter.ToSingle(dataBuffer, index + 24);
                                            num.Imag = BitConverter.ToSingle(dataBuffer, index + 28);
                                            break;
                                        case ResponseEnum.chBrchB:
                                            denom.Real = BitConverter.ToSingle(dataBuffer, index + 8);
                                            denom.Imag = BitConverter.ToSingle(dataBuffer, index + 12);
                                            num.Real = BitConverter.ToSingle(dataBuffer, index + 24);
                                            num.Imag = BitConverter.ToSingle(dataBuffer, index + 28);
                                            break;
                                        case ResponseEnum.ratiochPR:
                                            denom.Real = BitConverter.ToSingle(dataBuffer, index + 40);
                                            denom.Imag = BitConverter.ToSingle(dataBuffer, index + 44);
                                            num.Real = BitConverter.ToSingle(dataBuffer, index + 16);
                                            num.Imag = BitConverter.ToSingle(dataBuffer, index + 20);
                                            break;
                                        case ResponseEnum.chBrchPR:
                                            denom.Real = BitConverter.ToSingle(dataBuffer, index + 40);
                                            denom.Imag = BitConverter.ToSingle(dataBuffer, index + 44);
                                            num.Real = BitConverter.ToSingle(dataBuffer, index + 24);
                                            num.Imag = BitConverter.ToSingle(dataBuffer, index + 28);
                                            break;
                                        case ResponseEnum.ratiochBOnchanA:
                                            denom.Real = BitConverter.ToSingle(dataBuffer, index + 40);
                                            denom.Imag = BitConverter.ToSingle(dataBuffer, index + 44);
                                            num.Real = BitConverter.ToSingle(dataBuffer, index + 56);
                                            num.Imag = BitConverter.ToSingle(dataBuffer, index + 60);
                                            break;
                                        case ResponseEnum.chBOnchAralioOchA:
                                            denom.Real = BitConverter.ToSingle(dataBuffer, index);
                                            denom.Imag = BitConverter.ToSingle(dataBuffer, index + 4);
                                            num.Real = BitConverter.ToSingle(dataBuffer, index + 56);
                                            num.Imag = BitConverter.ToSingle(dataBuffer, index + 60);
                                            break;
                                        case ResponseEnum.chBrchA:
                                            denom.Real = BitConverter.ToSingle(dataBuffer, index + 8);
                                            denom.Imag = BitConverter.ToSingle(dataBuffer, index + 12);
                                            num.Real = BitConverter.ToSingle(dataBuffer, index + 56);
                                            num.Imag = BitConverter.ToSingle(dataBuffer, index + 60);
                                            break;
                                        case ResponseEnum.ratiochBOnPR:
                                            denom.Real = BitConverter.ToSingle(dataBuffer, index + 48);
                                            denom.Imag = BitConverter.ToSingle(dataBuffer, index + 52);
                                            num.Real = BitConverter.ToSingle(dataBuffer, index + 16);
                                            num.Imag = BitConverter.ToSingle(dataBuffer, index + 20);
                                            break;
                                        case ResponseEnum.chBOnPRrchB:
                                            denom.Real = BitConverter.ToSingle(dataBuffer, index + 48);
                                            denom.Imag = BitConverter.ToSingle(dataBuffer, index + 52);
                                            num.Real = BitConverter.ToSingle(dataBuffer, index + 24);
                                            num.Imag = BitConverter.ToSingle(dataBuffer, index + 28);
                                            break;
                                        case ResponseEnum.chBarchPR:
                                            denom.Real = BitConverter.ToSingle(dataBuffer, index + 48);
                                            denom.Imag = BitConverter.ToSingle(dataBuffer, index + 52);
                                            num.Real = BitConverter.ToSingle(dataBuffer, index + 56);
                                            num.Imag = BitConverter.ToSingle(dataBuffer, index + 60);
                                            break;
                                        case ResponseEnum.PRrPR:
                                            denom.Real = BitConverter.ToSingle(dataBuffer, index);
                                            denom.Imag = BitConverter.ToSingle(dataBuffer, index + 4);
                                            num.Real = BitConverter.ToSingle(dataBuffer, index + 64);
                                            num.Imag = BitConverter.ToSingle(dataBuffer, index + 68);
                                            break;
                                        case ResponseEnum.PROnchBrchB:
                                            denom.Real = BitConverter.ToSingle(dataBuffer, index + 8);
                                            denom.Imag = BitConverter.ToSingle(dataBuffer, index + 12);
                                            num.Real = BitConverter.ToSingle(dataBuffer, index + 64);
                                            num.Imag = BitConverter.ToSingle(dataBuffer, index + 68);
                                            break;
                                        case ResponseEnum.PROnchAralioOchA:
                                            denom.Real = BitConverter.ToSingle(dataBuffer, index + 40);
                                            denom.Imag = BitConverter.ToSingle(dataBuffer, index + 44);
                                            num.Real = BitConverter.ToSingle(dataBuffer, index + 64);
                                            num.Imag = BitConverter.ToSingle(dataBuffer, index + 68);
                                            break;
                                        case ResponseEnum.PRonPRrchPR:
                                            denom.Real = BitConverter.ToSingle(dataBuffer, index + 48);
                                            denom.Imag = BitConverter.ToSingle(dataBuffer, index + 52);
                                            num.Real = BitConverter.ToSingle(dataBuffer, index + 64);
                                            num.Imag = BitConverter.ToSingle(dataBuffer, index + 68);
                                            break;
                                    }
                                    DataBuffer[(int)(currSubBuffIndexFactor * ((long)(CurrentPointIndexToStoreData + i * decrementFactor) + j++) / 1000000)][offSet + (int)(currPoint++ % 1000000)] = num / denom;
                                }
                                else
                                {
                                    // Three entries per point: two b-receivers picked by response
                                    // in GetMyCorrectBs, then the a-receiver of the port being
                                    // measured. The TracePoints list for portNumber is indexed at
                                    // i here, so it must hold at least as many points as are being
                                    // stored.
                                    GetMyCorrectBs(iapt.ChannelData.TracePoints[portNumber][(int)i], dataBuffer, index, out b1, out b2, false);

                                    // a1 for Port_1, a2 for Port_2, a3 for Port_3, a4 for Port_4;
                                    // any other port leaves denom as it was.
                                    switch (portNumber)
                                    {
                                        case PortNumberEnum.Port_1:
                                            denom.Real = BitConverter.ToSingle(dataBuffer, index);
                                            denom.Imag = BitConverter.ToSingle(dataBuffer, index + 4);
                                            break;
                                        case PortNumberEnum.Port_2:
                                            denom.Real = BitConverter.ToSingle(dataBuffer, index + 8);
                                            denom.Imag = BitConverter.ToSingle(dataBuffer, index + 12);
                                            break;
                                        case PortNumberEnum.Port_3:
                                            denom.Real = BitConverter.ToSingle(dataBuffer, index + 40);
                                            denom.Imag = BitConverter.ToSingle(dataBuffer, index + 44);
                                            break;
                                        case PortNumberEnum.Port_4:
                                            denom.Real = BitConverter.ToSingle(dataBuffer, index + 48);
                                            denom.Imag = BitConverter.ToSingle(dataBuffer, index + 52);
                                            break;
                                    }
                                    // Order within a point is fixed: b1, b2, then the a-receiver;
                                    // readers of the three-entry layout depend on it.
                                    DataBuffer[(int)(currSubBuffIndexFactor * ((long)(CurrentPointIndexToStoreData + i * decrementFactor) + j++) / 1000000)][offSet + (int)(currPoint++ % 1000000)] = b1;

                                    DataBuffer[(int)(currSubBuffIndexFactor * ((long)(CurrentPointIndexToStoreData + i * decrementFactor) + j++) / 1000000)][offSet + (int)(currPoint++ % 1000000)] = b2;

                                    DataBuffer[(int)(currSubBuffIndexFactor * ((long)(CurrentPointIndexToStoreData + i * decrementFactor) + j++) / 1000000)][offSet + (int)(currPoint++ % 1000000)] = denom;
                                }
                            }
                        }

                        // Points left over while the half is not yet full happen only after a
                        // marker pass gave a point back; the index moves forward and the next pass
                        // continues in the same half.
                        if ((newDataSize > 0) && (CollectionStatus == InternalBufferCollectionStatusType.stream) && (currPointCollIndex + numPts < PointsAllowed))
                        {
                            // the half is not full yet: keep filling it on the next pass
                            currPointCollIndex += numPts;
                        }
                        else if ((newDataSize > 0) && (CollectionStatus == InternalBufferCollectionStatusType.stream))
                        {
                            // The half is full but points remain: it is flagged ready, writing
                            // moves to the other half from index 0, and the event is raised here,
                            // since CurrentPointCount sees only the final position at the end of
                            // the call.
                            firstPointOfStreamingBuffIsReady = doubleStreamingBuffIndexInUse;
                            doubleStreamingBuffIndexInUse = (doubleStreamingBuffIndexInUse ^ 1);
                            currPointCollIndex = 0;// reset

                            if (InternalBufferIsFullEvent != null)
                            {
                                InternalBufferIsFullEvent(this, new OneParamEventArg<ChannelEnum>(ChannelEnum.channelA));
                            }
                        }
                    }
                    else
                    {
                        // Builds the store for the current status; a failure ends the loop and
                        // leaves the count as it was.
                        notBufferFull = CreateOrDisposeInternalBuffer(true);
                    }
                } while ((newDataSize > 0) && (notBufferFull));
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in StoreDataToInternalBuffer routine of InternalDataBufferCollection.", ex);
            }
            finally
            {
                if (notBufferFull)
                {
                    // The new position goes through CurrentPointCount, which detects a full buffer
                    // or half. This runs whenever notBufferFull holds, including after the catch
                    // block logged an exception partway through a pass.
                    CurrentPointCount = currPointCollIndex + numPts;
                }
            }
        }

        // for external (located here for performance purposes but should not be called from within
        // InternalDataBufferCollection...)
        public void StoreDataToInternalBuffer(BinaryReader rdr, uint newDataSize, PortNumberEnum portNumber, bool afterPostProcessing)
        {
            // Same flow as the pointer overload, for data read from rdr or taken from
            // post-processed trace data. Without afterPostProcessing, each stored point consumes
            // one TRACE_PER_POINT record from rdr; marker iterations read nothing, so records stay
            // in order. With afterPostProcessing, rdr is not read and values come from the active
            // trace (ratiochpri) or the channel's TracePoints (other modes), indexed by i.
            uint currPoint = currPointCollIndex;
            
            uint i = 0;
            uint decrementFactor = 0;
            uint numPts = 0;

            //Tried to re-use this variable inside this local scope only (and not external)...but performance hit anyway
            int offSet = 0;

            uint PointsAllowed = 0;

            bool notBufferFull = true; // first time is true, when we try to create the internal/streaming buffer

            FloatComplex markerValue = new FloatComplex();

            ITraceCollection thisTraceCollection = SystemControl.Instance.ChannelCollection.ActiveChannel.TransmisionReflection.TraceCollection;
            // Active trace captured once per call; it supplies FinalData and InOutData after
            // post-processing.
            ITrace tr = thisTraceCollection.ActiveTrace;
            IIApplicationAccessPoint iapt = (IIApplicationAccessPoint)SystemControl.Instance.ChannelCollection.ActiveChannel.CurrentApplication.AppAccessPoint;
            
            // Same entry checks as the pointer overload; the try and finally are not reached, so
            // an early return leaves the count untouched.
            if ((parent == null) || (parent.IsInitialization))
            {
                return;
            }

            if (CollectionStatus == InternalBufferCollectionStatusType.pause || CollectionStatus == InternalBufferCollectionStatusType.stop)
            {
                return; // no storing
            }

            if ((CollectionStatus != InternalBufferCollectionStatusType.stream) && (triggerIsNotPending) && (SystemControl.Instance.Trigger.TriggerMode != TriggerMode.smc))
            {
                return; // no more allowed...
            }
            
            if ((SystemControl.Instance.Trigger.TriggerMode != TriggerMode.smc) && (SystemControl.Instance.Trigger.ActiveTriggerType == TriggerType.manual))
            {
                // it's not an smc trigger and a ManualTrigger already occurred
                triggerIsNotPending = true;
                newDataSize = 1;// reset the newDataSize, so, Trigger essentially transfers 1 point of data...
            }
            
            // outer do-blah-while checks to see if the buffer cleanly divided NewDataSize...if data left over from
            // previous buffer...create a new buffer and re-enter for loop...
            try
            {
                int TRACE_PER_POINTSize = Marshal.SizeOf(typeof(RalleRa.DspConst.TRACE_PER_POINT));
                // Replaced by each ReadBytes result; sized to one record.
                byte[] rawbytes = new byte[TRACE_PER_POINTSize];

                do
                {
                    if ((DataBuffer.Count != 0) && (DataBuffer[0].Count != 0)) // run-time code glitch protection, do we really need it? Doesn't hurt...
                    {
                        if (CollectionStatus == InternalBufferCollectionStatusType.stream)
                        {
                            PointsAllowed = DesirePointsAllowedForStreamCollection;
                            currSubBuffIndexFactor = 0;

                            if ((PointsAllowed - currPointCollIndex) >= newDataSize)
                            {
                                numPts = newDataSize;
                            }
                            else
                            {
                                numPts = (PointsAllowed - currPointCollIndex);
                            }

                            offSet = doubleStreamingBuffIndexInUse * (int)maxPointsAllowedForStreaming * 3;
                            newDataSize = newDataSize - numPts;
                        }
                        else
                        {
                            // As in the pointer overload, one pass only: points beyond the
                            // remaining capacity are dropped.
                            PointsAllowed = DesirePointsAllowedForIntBuffCollection;                            
                            currSubBuffIndexFactor = 1;

                            if ((parent == null) || (parent.FastCWMode != RemoteFastCWMode.allrichpri))
                            {
                                decrementFactor = 1;
                            }
                            else
                            {
                                decrementFactor = 3; // 3 traces for each freq point
                            }
                            
                            if ((PointsAllowed - currPointCollIndex) >= newDataSize)
                            {
                                numPts = newDataSize;
                            }
                            else
                            {
                                numPts = (PointsAllowed - currPointCollIndex);
                            }
                            offSet = 0; // no offset
                            newDataSize = 0; // we're done...numPts set...no more loops
                        }

                        // Entry position inside the current sub-buffer or half, recomputed at the
                        // start of every pass from currPointCollIndex.
                        currPoint = CurrentPointIndexToStoreData % 1000000;

                        uint passStart = i;
                        for (; i < passStart + numPts; i++)
                        {
                            int j = 0;
                            
                            // insert a Marker value here
                            if (pendingInsertMarker)
                            {
                                if (parent != null)
                                {
                                    markerValue.Real = (float)parent.LastMarkerValue;
                                    markerValue.Imag = (float)parent.LastMarkerValue;
                                }
                                
                                // Same sub-buffer index and slot arithmetic as the pointer
                                // overload.
                                DataBuffer[(int)(currSubBuffIndexFactor * ((long)(CurrentPointIndexToStoreData + i * decrementFactor) + j++) / 1000000)][offSet + (int)(currPoint++ % 1000000)] = markerValue;
                                
                                if ((parent != null) && (parent.FastCWMode == RemoteFastCWMode.allrichpri))
                                {
                                    DataBuffer[(int)(currSubBuffIndexFactor * ((long)(CurrentPointIndexToStoreData + i * decrementFactor) + j++) / 1000000)][offSet + (int)(currPoint++ % 1000000)] = markerValue;

                                    DataBuffer[(int)(currSubBuffIndexFactor * ((long)(CurrentPointIndexToStoreData + i * decrementFactor) + j++) / 1000000)][offSet + (int)(currPoint++ % 1000000)] = markerValue;
                                }

                                pendingInsertMarker = false; // unset marker
                                numPts--;

                                if (CollectionStatus == InternalBufferCollectionStatusType.stream)
                                {
                                    newDataSize++;
                                }
                            }
                            else
                            {
                                // Left at its default when afterPostProcessing is set, since those
                                // branches do not read it.
                                TRACE_PER_POINT tp = new TRACE_PER_POINT();

                                if (!afterPostProcessing)
                                {
                                    // At the end of the stream ReadBytes returns fewer bytes;
                                    // RawDeserialize then throws, the catch logs it, and the
                                    // finally still advances the count by numPts.
                                    rawbytes = rdr.ReadBytes(Marshal.SizeOf(typeof(TRACE_PER_POINT)));
                                    tp = (TRACE_PER_POINT)RawDeserialize(rawbytes, tp.GetType());
                                }

                                if ((parent != null) && (parent.FastCWMode == RemoteFastCWMode.ratiochpri))//less work there..
                                {
                                    if (afterPostProcessing)
                                    {
                                        // For real data the entry is built from two final-data
                                        // traces at point i, trace1 as the real part and trace2 as
                                        // the imaginary part; otherwise the trace's complex
                                        // InOutData value is stored as it is.
                                        if (dataType == InternalBufferDataType.real)
                                        {
                                            num.Real = tr.FinalData[FinalDataEnum.trace1][(int)i];
                                            num.Imag = tr.FinalData[FinalDataEnum.trace2][(int)i];
                                            DataBuffer[(int)(currSubBuffIndexFactor * ((long)(CurrentPointIndexToStoreData + i * decrementFactor) + j++) / 1000000)][offSet + (int)(currPoint++ % 1000000)] = num;
                                        }
                                        else
                                        {
                                            DataBuffer[(int)(currSubBuffIndexFactor * ((long)(CurrentPointIndexToStoreData + i * decrementFactor) + j++) / 1000000)][offSet + (int)(currPoint++ % 1000000)] = tr.InOutData[(int)i];
                                        }
                                    }
                                    else
                                    {
                                        // Same receiver pairs as the pointer overload, taken from
                                        // tp fields instead of byte offsets; for example, ratiochB
                                        // divides b2 by a1.
                                        switch (SystemControl.Instance.ChannelCollection.ActiveChannel.TransmisionReflection.TraceCollection.ActiveTrace.Response.ParamName)
                                        {
                                            case ResponseEnum.userdefined:
                                                num = GetFloatData(tp, ((IResponseSetting)SystemControl.Instance.ChannelCollection.ActiveChannel.TransmisionReflection.TraceCollection.ActiveTrace.Response).Numerator);
                                                denom = GetFloatData(tp, ((IResponseSetting)SystemControl.Instance.ChannelCollection.ActiveChannel.TransmisionReflection.TraceCollection.ActiveTrace.Response).Denominator);
                                                break;
                                            case ResponseEnum.chA: // chA/PR
                                                break;
                                            case ResponseEnum.chB: // chB/PR
                                                break;
                                            case ResponseEnum.PR: // PR/PR
                                                break;
                                            case ResponseEnum.ratiochpri: // ratio chA/PR on PR/PR
                                                num.Real = tp.b1.real;
                                                num.Imag = tp.b1.imag;
                                                denom.Real = tp.a1.real;
                                                denom.Imag = tp.a1.imag;
                                                break;
                                            case ResponseEnum.chBpri: // chB/PR on PR/PR
                                                num.Real = tp.b1.real;
                                                num.Imag = tp.b1.imag;
                                                denom.Real = tp.a2.real;
                                                denom.Imag = tp.a2.imag;
                                                break;
                                            case ResponseEnum.ratiochB: // ratio chA/PR on chB/PR
                                                num.Real = tp.b2.real;
                                                num.Imag = tp.b2.imag;
                                                denom.Real = tp.a1.real;
                                                denom.Imag = tp.a1.imag;
                                                break;
                                            case ResponseEnum.chBrchB:
                                                num.Real = tp.b2.real;
                                                num.Imag = tp.b2.imag;
                                                denom.Real = tp.a2.real;
                                                denom.Imag = tp.a2.imag;
                                                break;
                                            case ResponseEnum.ratiochPR:
                                                num.Real = tp.b1.real;
                                                num.Imag = tp.b1.imag;
                                                denom.Real = tp.a3.real;
                                                denom.Imag = tp.a3.imag;
                                                break;
                                            case ResponseEnum.chBrchPR:
                                                num.Real = tp.b2.real;
                                                num.Imag = tp.b2.imag;
                                                denom.Real = tp.a3.real;
                                                denom.Imag = tp.a3.imag;
                                                break;
                                            case ResponseEnum.ratiochBOnchanA:
                                                num.Real = tp.b3.real;
                                                num.Imag = tp.b3.imag;
                                                denom.Real = tp.a3.real;
                                                denom.Imag = tp.a3.imag;
                                                break;
                                            case ResponseEnum.chBOnchAralioOchA:
                                                num.Real = tp.b3.real;
                                                num.Imag = tp.b3.imag;
                                                denom.Real = tp.a1.real;
                                                denom.Imag = tp.a1.imag;
                                                break;
                                            case ResponseEnum.chBrchA:
                                                num.Real = tp.b3.real;
                                                num.Imag = tp.b3.imag;
                                                denom.Real = tp.a2.real;
                                                denom.Imag = tp.a2.imag;
                                                break;
                                            case ResponseEnum.ratiochBOnPR:
                                                num.Real = tp.b1.real;
                                                num.Imag = tp.b1.imag;
                                                denom.Real = tp.a4.real;
                                                denom.Imag = tp.a4.imag;
                                                break;
                                            case ResponseEnum.chBOnPRrchB:
                                                num.Real = tp.b2.real;
                                                num.Imag = tp.b2.imag;
                                                denom.Real = tp.a4.real;
                                                denom.Imag = tp.a4.imag;
                                                break;
                                            case ResponseEnum.chBarchPR:
                                                num.Real = tp.b3.real;
                                                num.Imag = tp.b3.imag;
                                                denom.Real = tp.a4.real;
                                                denom.Imag = tp.a4.imag;
                                                break;
                                            case ResponseEnum.PRrPR:
                                                num.Real = tp.b4.real;
                                                num.Imag = tp.b4.imag;
                                                denom.Real = tp.a1.real;
                                                denom.Imag = tp.a1.imag;
                                                break;
                                            case ResponseEnum.PROnchBrchB:
                                                num.Real = tp.b4.real;
                                                num.Imag = tp.b4.imag;
                                                denom.Real = tp.a2.real;
                                                denom.Imag = tp.a2.imag;
                                                break;
                                            case ResponseEnum.PROnchAralioOchA:
                                                num.Real = tp.b4.real;
                                                num.Imag = tp.b4.imag;
                                                denom.Real = tp.a3.real;
                                                denom.Imag = tp.a3.imag;
                                                break;
                                            case ResponseEnum.PRonPRrchPR:
                                                num.Real = tp.b4.real;
                                                num.Imag = tp.b4.imag;
                                                denom.Real = tp.a4.real;
                                                denom.Imag = tp.a4.imag;
                                                break;
                                        }
                                        // chA, chB and PR leave num and denom from an earlier
                                        // point, as in the pointer overload.
                                        DataBuffer[(int)(currSubBuffIndexFactor * ((long)(CurrentPointIndexToStoreData + i * decrementFactor) + j++) / 1000000)][offSet + (int)(currPoint++ % 1000000)] = num / denom;
                                    }
                                }
                                else
                                {
                                    // 3 traces when ratios dataOrganization
                                    if (afterPostProcessing)
                                    {
                                        // After post-processing the three entries are b1 and b2
                                        // from the TracePoints entry, then that entry's a-receiver
                                        // for portNumber; a port outside the four writes only two
                                        // entries for this point.
                                        GetCorrectBs(iapt.ChannelData.TracePoints[portNumber][(int)i], tp, out b1, out b2, afterPostProcessing);
                                        DataBuffer[(int)(currSubBuffIndexFactor * ((long)(CurrentPointIndexToStoreData + i * decrementFactor) + j++) / 1000000)][offSet + (int)(currPoint++ % 1000000)] = b1;
                                        DataBuffer[(int)(currSubBuffIndexFactor * ((long)(CurrentPointIndexToStoreData + i * decrementFactor) + j++) / 1000000)][offSet + (int)(currPoint++ % 1000000)] = b2;
                                        switch (portNumber)
                                        {
                                            case PortNumberEnum.Port_1:
                                                DataBuffer[(int)(currSubBuffIndexFactor * ((long)(CurrentPointIndexToStoreData + i * decrementFactor) + j++) / 1000000)][offSet + (int)(currPoint++ % 1000000)] = iapt.ChannelData.TracePoints[portNumber][(int)i].a1;
                                                break;
                                            case PortNumberEnum.Port_2:
                                                DataBuffer[(int)(currSubBuffIndexFactor * ((long)(CurrentPointIndexToStoreData + i * decrementFactor) + j++) / 1000000)][offSet + (int)(currPoint++ % 1000000)] = iapt.ChannelData.TracePoints[portNumber][(int)i].a2;
                                                break;
                                            case PortNumberEnum.Port_3:
                                                DataBuffer[(int)(currSubBuffIndexFactor * ((long)(CurrentPointIndexToStoreData + i * decrementFactor) + j++) / 1000000)][offSet + (int)(currPoint++ % 1000000)] = iapt.ChannelData.TracePoints[portNumber][(int)i].a3;
                                                break;
                                            case PortNumberEnum.Port_4:
                                                DataBuffer[(int)(currSubBuffIndexFactor * ((long)(CurrentPointIndexToStoreData + i * decrementFactor) + j++) / 1000000)][offSet + (int)(currPoint++ % 1000000)] = iapt.ChannelData.TracePoints[portNumber][(int)i].a4;
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        // From the raw record: b-receivers from tp, then the
                                        // a-receiver of portNumber as the third entry.
                                        GetCorrectBs(iapt.ChannelData.TracePoints[portNumber][(int)i], tp, out b1, out b2, afterPostProcessing);
                                        switch (portNumber)
                                        {
                                            case PortNumberEnum.Port_1:
                                                denom.Real = tp.a1.real;
                                                denom.Imag = tp.a1.imag;
                                                break;
                                            case PortNumberEnum.Port_2:
                                                denom.Real = tp.a2.real;
                                                denom.Imag = tp.a2.imag;
                                                break;
                                            case PortNumberEnum.Port_3:
                                                denom.Real = tp.a3.real;
                                                denom.Imag = tp.a3.imag;
                                                break;
                                            case PortNumberEnum.Port_4:
                                                denom.Real = tp.a4.real;
                                                denom.Imag = tp.a4.imag;
                                                break;
                                        }
                                        DataBuffer[(int)(currSubBuffIndexFactor * ((long)(CurrentPointIndexToStoreData + i * decrementFactor) + j++) / 1000000)][offSet + (int)(currPoint++ % 1000000)] = b1;
                                        DataBuffer[(int)(currSubBuffIndexFactor * ((long)(CurrentPointIndexToStoreData + i * decrementFactor) + j++) / 1000000)][offSet + (int)(currPoint++ % 1000000)] = b2;
                                        DataBuffer[(int)(currSubBuffIndexFactor * ((long)(CurrentPointIndexToStoreData + i * decrementFactor) + j++) / 1000000)][offSet + (int)(currPoint++ % 1000000)] = denom;
                                    }
                                }
                            }
                        }

                        // Same pass bookkeeping as the pointer overload: carry on in this half
                        // after a marker pass, or flip halves and raise the event when points
                        // remain.
                        if ((newDataSize > 0) && (CollectionStatus == InternalBufferCollectionStatusType.stream) && (currPointCollIndex + numPts < PointsAllowed))
                        {
                            // the half is not full yet: keep filling it on the next pass
                            currPointCollIndex += numPts;
                        }
                        else if ((newDataSize > 0) && (CollectionStatus == InternalBufferCollectionStatusType.stream))
                        {
                            firstPointOfStreamingBuffIsReady = doubleStreamingBuffIndexInUse;
                            doubleStreamingBuffIndexInUse = (doubleStreamingBuffIndexInUse ^ 1);
                            currPointCollIndex = 0;// reset

                            if (InternalBufferIsFullEvent != null)
                            {
                                InternalBufferIsFullEvent(this, new OneParamEventArg<ChannelEnum>(ChannelEnum.channelA));
                            }
                        }
                    }
                    else
                    {
                        // Builds the store for the current status; the loop repeats with the same
                        // newDataSize if that succeeds.
                        notBufferFull = CreateOrDisposeInternalBuffer(true); // since we're writing, set to true
                    }
                } while ((newDataSize > 0) && (notBufferFull));
            }
            catch (System.Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in StoreDataToInternalBuffer routine of InternalDataBufferCollection.", ex);
            }
            finally
            {
                if (notBufferFull)
                {
                    // As in the pointer overload, the count advances whenever the store existed or
                    // was built, even after a logged exception.
                    CurrentPointCount = currPointCollIndex + numPts;
                }
            }
        }

        /// <summary>
        /// Chooses the two b-receivers stored per point in three-entry modes, by the active trace's
        /// response. After post-processing they come from trp; otherwise they come from the 72-byte
        /// record at index in the dataBuffer parameter. The store methods pass the b1 and b2 fields
        /// as the out arguments.
        /// </summary>
        internal void GetMyCorrectBs(TracePoint trp, byte[] dataBuffer, int index, out FloatComplex b1, out FloatComplex b2, bool afterPostProcessing)
        {
            b1 = new FloatComplex();
            b2 = new FloatComplex();

            // resample factorings are complicated, so, [duplicates] may occur...thus, we 
            // split out...responses that require constant lookup (hair ball low level stuff)
            // are outside of this inner decrement loop...
            IApplication app = SystemControl.Instance.ChannelCollection.ActiveChannel.TransmisionReflection;
            ITrace tr = app.TraceCollection.ActiveTrace;

            // A user-defined response gives b1 and b3 whatever its numerator and denominator are.
            if (tr.Response is UserDefined)
            {
                if (afterPostProcessing)
                {
                    b1 = trp.b1;
                    b2 = trp.b3;
                }
                else
                {
                    b1.Real = BitConverter.ToSingle(dataBuffer, index + 16);
                    b1.Imag = BitConverter.ToSingle(dataBuffer, index + 20);
                    b2.Real = BitConverter.ToSingle(dataBuffer, index + 56);
                    b2.Imag = BitConverter.ToSingle(dataBuffer, index + 60);
                }
            }
            else
            {
                switch (tr.TraceResponseName)
                {
                    // This group gives b2 and b3 (+24 and +56 in the record).
                    case ResponseEnum.ratiochB:
                    case ResponseEnum.chBrchB:
                    case ResponseEnum.ratiochBOnchanA:
                    case ResponseEnum.chBOnPRrchB:
                    case ResponseEnum.chBarchPR:
                        if (afterPostProcessing)
                        {
                            b1 = trp.b2;
                            b2 = trp.b3;
                        }
                        else
                        {
                            b1.Real = BitConverter.ToSingle(dataBuffer, index + 24);
                            b1.Imag = BitConverter.ToSingle(dataBuffer, index + 28);
                            b2.Real = BitConverter.ToSingle(dataBuffer, index + 56);
                            b2.Imag = BitConverter.ToSingle(dataBuffer, index + 60);
                        }
                        break;
                    // chBrchPR gives b2 and b4 (+24 and +64).
                    case ResponseEnum.chBrchPR:
                        if (afterPostProcessing)
                        {
                            b1 = trp.b2;
                            b2 = trp.b4;
                        }
                        else
                        {
                            b1.Real = BitConverter.ToSingle(dataBuffer, index + 24);
                            b1.Imag = BitConverter.ToSingle(dataBuffer, index + 28);
                            b2.Real = BitConverter.ToSingle(dataBuffer, index + 64);
                            b2.Imag = BitConverter.ToSingle(dataBuffer, index + 68);
                        }
                        break;
                    // This group gives b1 and b4 (+16 and +64).
                    case ResponseEnum.PRrPR:
                    case ResponseEnum.PROnchBrchB:
                    case ResponseEnum.PROnchAralioOchA:
                    case ResponseEnum.PRonPRrchPR:
                        if (afterPostProcessing)
                        {
                            b1 = trp.b1;
                            b2 = trp.b4;
                        }
                        else
                        {
                            b1.Real = BitConverter.ToSingle(dataBuffer, index + 16);
                            b1.Imag = BitConverter.ToSingle(dataBuffer, index + 20);
                            b2.Real = BitConverter.ToSingle(dataBuffer, index + 64);
                            b2.Imag = BitConverter.ToSingle(dataBuffer, index + 68);
                        }
                        break;
                    // ratiochpri and any response not listed give b1 and b3, the same pair as
                    // user-defined.
                    case ResponseEnum.ratiochpri:
                    default:
                        if (afterPostProcessing)
                        {
                            b1 = trp.b1;
                            b2 = trp.b3;
                        }
                        else
                        {
                            b1.Real = BitConverter.ToSingle(dataBuffer, index + 16);
                            b1.Imag = BitConverter.ToSingle(dataBuffer, index + 20);
                            b2.Real = BitConverter.ToSingle(dataBuffer, index + 56);
                            b2.Imag = BitConverter.ToSingle(dataBuffer, index + 60);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Same response-to-receiver table as GetMyCorrectBs, with raw values read from a
        /// marshalled TRACE_PER_POINT instead of bytes; the BinaryReader overload uses it. A change
        /// to one table needs the same change in the other, or the two input paths store different
        /// receivers.
        /// </summary>
        internal void GetCorrectBs(TracePoint trp, TRACE_PER_POINT tp, 
            out FloatComplex b1, out FloatComplex b2, bool afterPostProcessing)
        {

            b1 = new FloatComplex();
            b2 = new FloatComplex();

            // resample factorings are complicated, so, [duplicates] may occur...thus, we 
            // split out...responses that require constant lookup (hair ball low level stuff)
            // are outside of this inner decrement loop...
            IApplication app = SystemControl.Instance.ChannelCollection.ActiveChannel.TransmisionReflection;
            ITrace tr = app.TraceCollection.ActiveTrace;
            
            if (tr.Response is UserDefined)
            {
                if (afterPostProcessing)
                {
                    b1 = trp.b1;
                    b2 = trp.b3;
                }
                else
                {
                    b1.Real = tp.b1.real;
                    b1.Imag = tp.b1.imag;
                    b2.Real = tp.b3.real;
                    b2.Imag = tp.b3.imag;
                }
            }
            else
            {
                switch (tr.TraceResponseName)
                {
                    case ResponseEnum.ratiochB:
                    case ResponseEnum.chBrchB:
                    case ResponseEnum.ratiochBOnchanA:
                    case ResponseEnum.chBOnPRrchB:
                    case ResponseEnum.chBarchPR:
                        if (afterPostProcessing)
                        {
                            b1 = trp.b2;
                            b2 = trp.b3;
                        }
                        else
                        {
                            b1.Real = tp.b2.real;
                            b1.Imag = tp.b2.imag;
                            b2.Real = tp.b3.real;
                            b2.Imag = tp.b3.imag;
                        }
                        break;
                    case ResponseEnum.chBrchPR:
                        if (afterPostProcessing)
                        {
                            b1 = trp.b2;
                            b2 = trp.b4;
                        }
                        else
                        {
                            b1.Real = tp.b2.real;
                            b1.Imag = tp.b2.imag;
                            b2.Real = tp.b4.real;
                            b2.Imag = tp.b4.imag;
                        }
                        break;
                    case ResponseEnum.PRrPR:
                    case ResponseEnum.PROnchBrchB:
                    case ResponseEnum.PROnchAralioOchA:
                    case ResponseEnum.PRonPRrchPR:
                        if (afterPostProcessing)
                        {
                            b1 = trp.b1;
                            b2 = trp.b4;
                        }
                        else
                        {
                            b1.Real = tp.b1.real;
                            b1.Imag = tp.b1.imag;
                            b2.Real = tp.b4.real;
                            b2.Imag = tp.b4.imag;
                        }
                        break;
                    case ResponseEnum.ratiochpri:
                    default:
                        if (afterPostProcessing)
                        {
                            b1 = trp.b1;
                            b2 = trp.b3;
                        }
                        else
                        {
                            b1.Real = tp.b1.real;
                            b1.Imag = tp.b1.imag;
                            b2.Real = tp.b3.real;
                            b2.Imag = tp.b3.imag;
                        }
                        break;
                }
            }
        }


        #region CreateOrDisposeInternalBuffer

        // two use cases: automatic Dispose when parent goes ON->OFF, and
        // (re)allocate when status is changed...
        public bool CreateOrDisposeInternalBuffer(bool isOn)
        {
            // returns status
            bool retVal = false;
            // true builds the store for the current CollectionStatus, false releases it; the
            // result reports success. Building when a store already exists does nothing and
            // returns true, even if the store has the other layout.
            if (isOn)
            {
                retVal = CreateInternalBuffer(CollectionStatus);
            }
            else
            {
                retVal = DisposeInternalBuffer();
            }

            return retVal;
        }

        /// <summary>
        /// Builds the store for the given status, not the current one, so the CollectionStatus
        /// setter can build the new layout before status changes. Returns false only when not even
        /// one list could be made.
        /// </summary>
        private bool CreateInternalBuffer(InternalBufferCollectionStatusType collStatus)
        {
            int subBuffSize;
            int maxInternalSubBuffs;

            bool retVal = true;

            if (collStatus == InternalBufferCollectionStatusType.stream)
            {
                // Since we're streaming, it's a double buffer...
                // no file IO. So, if you snooze doublebuffer you lose.
                subBuffSize = (int)maxPointsAllowedForStreaming * 2 * 3;
                // Stream: one list of 500 points × 2 halves × 3 entries = 3000 entries. Internal
                // buffer: 40 lists of 1,000,000 entries.
                maxInternalSubBuffs = maxInternalSubStrBuffers;
            }
            else
            {
                subBuffSize = 1000000;
                maxInternalSubBuffs = maxInternalSubBuffers;
            }

            // Nothing is built while a store exists, so a layout change needs
            // DisposeInternalBuffer first, as the CollectionStatus setter does.
            if (DataBuffer == null)
            {
                try
                {
                    DataBuffer = new List<List<FloatComplex>>(maxInternalSubBuffs);
                    GC.GetGeneration(DataBuffer);

                    for (int i = 0; i < maxInternalSubBuffs; i++)
                    {
                        List<FloatComplex> tempBuff = new List<FloatComplex>(subBuffSize);
                        for (int j = 0; j < subBuffSize; j++)
                        {
                            // Every entry is pre-filled with 1+0i so each list has its full Count;
                            // the List indexer can only overwrite existing elements, and the store
                            // methods write by index.
                            FloatComplex tempCmp = new FloatComplex(1, 0);
                            tempBuff.Add(tempCmp);
                        }
                        DataBuffer.Add(tempBuff);
                    }
                    GC.GetGeneration(DataBuffer);
                }
                catch (Exception ex)
                {
                    // if no buffer to start with, exit
                    MtELWrapper.WriteErrorToEventLog("Exception caught in CreateInternalBuffer of InternalDataBufferCollection.", ex);
                    // If building stops partway, for example when memory runs out, the lists
                    // already built are kept; only a store with no lists counts as a failure and
                    // is released.
                    if (DataBuffer.Count == 0)
                    {
                        retVal = false;
                    }
                }
                finally
                {
                    if (!retVal)
                    {
                        DisposeInternalBuffer();
                    }
                    else
                    {
                        // Follows the lists actually built, so a partial store lowers the
                        // capacity: 12 lists give 12,000,000 points in ratiochpri or 4,000,000
                        // otherwise.
                        currInternalSubBuffers = DataBuffer.Count;
                    }
                }

            }
            return retVal;
        }

        /// <summary>
        /// Drops every sub-list and the outer list and sets the sub-buffer count to 0, which makes
        /// MaxPointsAllowedForIntBuffCollection 0. Returns true also when there was nothing to
        /// release, and false only when an exception was logged.
        /// </summary>
        private bool DisposeInternalBuffer()
        {
            bool retVal = true;

            try
            {
                if (DataBuffer != null)
                {
                    // dereference DataBuffer...
                    for (int i = 0; i < DataBuffer.Count; i++)
                    {
                        if (DataBuffer[i] != null)
                        {
                            DataBuffer[i].Clear();
                            DataBuffer[i].TrimExcess();
                            // Clearing, trimming and dropping each list lets the collector reclaim
                            // its backing array even if a caller still holds the list from
                            // DataBufferPtr.
                            DataBuffer[i] = null;
                        }
                    }
                    DataBuffer.Clear();
                    DataBuffer.TrimExcess();
                    DataBuffer = null;
                    currInternalSubBuffers = 0;
                    // Blocks the caller until a full collection and pending finalizers finish, so
                    // the large lists are reclaimed before the CollectionStatus setter builds the
                    // next store.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
            }
            catch (Exception ex)
            {
                retVal = false; // uh-oh...
                MtELWrapper.WriteErrorToEventLog("Exception caught in DisposeInternalBuffer of InternalDataBufferCollection.", ex);
            }

            return retVal;
        }

        #endregion



        #region Transfer is Allowed controls

        /// <summary>
        /// Target points per streaming half, clamped to MaxPointsAllowedForStreamCollection, so 800
        /// is stored as 500. The change test compares against the stored value before clamping, so
        /// setting 800 again repeats the side effects below.
        /// </summary>
        public uint DesirePointsAllowedForStreamCollection
        {
            get
            {
                return desirePointsAllowedForStreamCollection;
            }
            set
            {
                if (value != desirePointsAllowedForStreamCollection)
                {
                    // check that value is <= MaxPointsAllowedForStreamCollection
                    uint max = MaxPointsAllowedForStreamCollection;
                    if (value > max)
                    {
                        value = max;
                    }
                    desirePointsAllowedForStreamCollection = value;

                    // The change takes effect at once only while the parent is on and streaming:
                    // collection restarts, the DSP measurement-configuration flag is raised, and
                    // the sweep point count is set to the new target and committed. Otherwise the
                    // CollectionStatus setter sends it on the next switch to stream.
                    if ((parent != null) && (parent.IsOn) && (CollectionStatus == InternalBufferCollectionStatusType.stream))
                    {
                        ResetCollectionIndexes();
                        SystemControl.Instance.ActionClass.ActionFlag.SetOn(ActionClass.ActionBitField.Flag.DSPSystemMeasConfig);
                        SystemControl.Instance.ActionClass.SettingChanges();

                        SystemControl.Instance.ChannelCollection.ActiveChannel.CurrentApplication.LinearFrequencySweep.CwMode.NumPoints = (int)DesirePointsAllowedForStreamCollection;
                        SystemControl.Instance.ForceCommit(SystemControl.Instance.ChannelCollection.ActiveChannel.ChannelNumber);

                        System.Threading.Thread.Sleep(100);
                    }
                }
            }
        }

        /// <summary>
        /// While the parent is on, the stored target is capped by the allocated capacity, and a
        /// capacity of 0 (no store) is replaced by 3000, so a target of 1,000,000 reads as 3000
        /// until lists exist. With the parent off or null the stored value is returned as it is.
        /// </summary>
        public uint DesirePointsAllowedForIntBuffCollection
        {
            get
            {
                if ((parent != null) && parent.IsOn)
                {
                    uint maxAllowed = MaxPointsAllowedForIntBuffCollection;

                    if (maxAllowed == 0)
                    {
                        maxAllowed = 3000;
                    }

                    if (desirePointsAllowedForIntBuffCollection > maxAllowed)
                    {
                        return maxAllowed;
                    }
                    else
                    {
                        return desirePointsAllowedForIntBuffCollection;
                    }

                }
                else
                {
                    return desirePointsAllowedForIntBuffCollection;
                }
            }
            set
            {
                if (value != desirePointsAllowedForIntBuffCollection)
                {
                    if ((parent != null) && parent.IsOn)
                    {
                        // Unlike the getter, a capacity of 0 is not replaced here, so while no
                        // store exists any positive value is stored as 0.
                        uint max = MaxPointsAllowedForIntBuffCollection;
                        if (value > max)
                        {
                            value = max;
                        }
                        desirePointsAllowedForIntBuffCollection = value;

                        // In stream mode the new target is only stored and used after leaving
                        // stream; otherwise collection restarts and the sweep point count, capped
                        // at 3000, is committed.
                        if (CollectionStatus != InternalBufferCollectionStatusType.stream)
                        {
                            ResetCollectionIndexes();
                            SystemControl.Instance.ActionClass.ActionFlag.SetOn(ActionClass.ActionBitField.Flag.DSPSystemMeasConfig);
                            SystemControl.Instance.ActionClass.SettingChanges();

                            SystemControl.Instance.ChannelCollection.ActiveChannel.CurrentApplication.LinearFrequencySweep.CwMode.NumPoints =
                                ((int)DesirePointsAllowedForIntBuffCollection < 3000 ? (int)DesirePointsAllowedForIntBuffCollection : 3000);
                            SystemControl.Instance.ForceCommit(SystemControl.Instance.ChannelCollection.ActiveChannel.ChannelNumber);

                            // this is just a time to let the PointsCollected to register before planting the flag on WaterfallFullIntBuffer
                            System.Threading.Thread.Sleep(100);
                        }
                    }
                    else
                    {
                        // from deserialization (no parent)...just set the value...
                        desirePointsAllowedForIntBuffCollection = value;
                    }
                }
            }
        }

        /// <summary>
        /// Fixed at maxPointsAllowedForStreaming, 500 points per half.
        /// </summary>
        public uint MaxPointsAllowedForStreamCollection
        {
            get
            {
                return maxPointsAllowedForStreaming;
            }
        }

        /// <summary>
        /// Capacity in points: allocated lists × 1,000,000 entries, divided by 3 wherever a point
        /// takes three entries. 40 lists give 40,000,000 in ratiochpri and 13,333,333 otherwise;
        /// with no store the result is 0.
        /// </summary>
        public uint MaxPointsAllowedForIntBuffCollection
        {
            get
            {
                if ((parent != null) && (Parent.FastCWMode == RemoteFastCWMode.ratiochpri))
                {
                    return (uint)(currInternalSubBuffers * 1000000);
                }
                else
                {
                    return (uint)(currInternalSubBuffers * 1000000) / 3;
                }
            }
        }




        #endregion

    }

}
