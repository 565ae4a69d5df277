using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Instances are saved and restored through the ISerializable members below, so a field only
    /// survives a round trip if it appears in both GetObjectData and the deserializing constructor.
    /// </summary>
    [Serializable()]
    internal class Memory : IMemory,ISerializable
    {
        #region Private member variables

        /// <summary>
        /// Neither flag is serialized, cloned or reset by SetToDefault, so both start false after
        /// restore and keep their value across a clone.
        /// </summary>
        private bool formattedMemoryDataAvailable, unformattedMemoryDataAvailable;
        private bool hasMemoryStored;
        
        /// <summary>
        ///  Data + M
        /// This key defines which memory it holds.
        /// </summary>
        private readonly MemoryTraceEnum key;
        /// <summary>
        /// Not readonly, unlike key, because SetMemoryRawData, SetToDefault, cloning and
        /// deserialization all replace it.
        /// </summary>
        private TraceEnum traceNumStored;

        // Need to store these two data and return
        // depending on whether formatted or Unformatted data is available.
        private List<FloatComplex> memRawData;
        private List<FloatComplex> memDataBeforeFormatted;
        /// <summary>
        /// Backs MemoryTraceAvailable; kept apart from hasMemoryStored because SetMemoryRawData
        /// sets this one but leaves hasMemoryStored unchanged.
        /// </summary>
        private bool isMemTraceAvailable;
        #endregion

        #region Events
        /// <summary>
        /// Event to fire when memory trace number is set.
        /// </summary>
        public event EventHandler<ThreeParamEventArgs<TraceEnum>> MemorySourceTraceChangeEvent;
        /// <summary>
        /// Event to fire when IsMemoryAvilable property changes.
        /// This event will be handeld by VNAData to assign to its
        /// Private variable.
        /// </summary>
        public event EventHandler<ThreeParamEventArgs<bool>> MemoryTraceAvailableChangeEvent;
        /// <summary>
        /// To fire event when raw data isStored.
        /// </summary>
        public event EventHandler<ThreeParamEventArgs<bool>> MemoryRawDataChangeEvent; 
        #endregion
        
        #region PublicVariables

        
        /// <summary>
        /// Flag that shows whether memory is valid memroy or not.
        /// </summary>
        private bool isMemValidMemory = true;
        #endregion

        #region Construction

        /// <summary>
        /// Default Construction that will init number of points.
        /// </summary>
        /// <param name="key">which memory it is</param>
        /// <param name="pts">number of points.</param>
        public Memory(MemoryTraceEnum key, int pts)
        {
            // The key is not serialized, so an instance built by deserialization keeps the enum's
            // default value here.
            this.key = key;
            // Capacity only; both buffers start empty, so MemoryTraceNumPoint is 0 until data is
            // stored.
            MemoryRawBuf = new List<FloatComplex>(pts);
            MemoryInOutBuff = new List<FloatComplex>(pts);
        }
        #endregion

        #region ISerializable
        /// <summary>
        /// Entries are matched by name and unknown names are skipped, so a stream without one of
        /// these entries leaves that field at its default, which for the buffers is null rather
        /// than an empty list.
        /// </summary>
        private Memory(SerializationInfo info,StreamingContext context)
        {
            try
            {
                foreach (SerializationEntry userInfo in info)
                {
                    switch (userInfo.Name)
                    {
                        case "HasMemoryStored":
                            hasMemoryStored = (bool)userInfo.Value;
                            break;
                        case "MemTraceAvailable":
                            isMemTraceAvailable = (bool)userInfo.Value;
                            break;
                        case "MemoryRawBuff":
                            memRawData = (List<FloatComplex>)userInfo.Value;
                            break;
                        case "MemoryInOutBuff":
                            memDataBeforeFormatted = (List<FloatComplex>)userInfo.Value;
                            break;
                        case "TraceNumStored":
                            traceNumStored = (TraceEnum)userInfo.Value;
                            break;
                        case "IsMemValidMemory":
                            isMemValidMemory = (bool)userInfo.Value;
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Deserialization of MemoryCollection.", e);
                // Rethrown after logging so a failed restore is not mistaken for an empty memory.
                throw;
            }

        }
        /// <summary>
        /// Entry names written here must match the case labels in the deserializing constructor
        /// exactly, or the value is dropped on restore.
        /// </summary>
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                info.AddValue("HasMemoryStored", hasMemoryStored);
                //Changing Memoryable not to store formatted data, because we need to store and restore
                //only Raw data.
                bool isMemTraceAvail = isMemTraceAvailable;
                info.AddValue("MemTraceAvailable", isMemTraceAvail);

                // Both buffers are written as they are; if either is null it is stored as null and
                // comes back as null.
                info.AddValue("MemoryRawBuff", memRawData);
                info.AddValue("MemoryInOutBuff", memDataBeforeFormatted);
                
                info.AddValue("TraceNumStored", traceNumStored);
                info.AddValue("IsMemValidMemory", isMemValidMemory);

            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of Impl.Memory.", e);
                throw;
            }
        }

        #endregion

        #region IMemory Members
        /// <summary>
        /// Initialize data from cloned instance of IMemory
        /// </summary>
        /// <param name="clone"></param>
        public void InitializeFromClone(IMemory clone)
        {
            try
            {
                // A null clone resets to defaults instead of failing, so callers can pass a
                // missing source to clear this memory.
                if (clone != null)
                {
                    hasMemoryStored = clone.HasMemoryStored;
                    isMemTraceAvailable = clone.MemoryTraceAvailable;
                    // The lists are assigned by reference, so this memory and the clone share the
                    // same buffers afterwards, and a later Clear on either empties both.
                    memRawData = clone.MemoryRawBuf;
                    memDataBeforeFormatted = clone.MemoryInOutBuff;
                    // Assigning the field directly does not raise MemorySourceTraceChangeEvent,
                    // unlike the TraceNum setter.
                    traceNumStored = clone.TraceNum;
                    isMemValidMemory = clone.IsMemValidMemory;
                }
                else
                {
                    SetToDefault();
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in calling InitializeFromClone of Memory.", e);
                throw;
            }
        }

        #region PublicProperties

        /// <summary>
        /// Returns true after SetMemoryFinalData is called.
        /// </summary>
        public bool FormattedMemoryDataAvailable
        {
            get { return formattedMemoryDataAvailable; }
            internal set
            {
                formattedMemoryDataAvailable = value;
            }
        }



        /// <summary>
        /// Returns true after SetMemoryFinalData or SetMemoryRawData is called.
        /// </summary>
        public bool HasMemoryStored
        {
            get { return hasMemoryStored; }
            internal set
            {
                hasMemoryStored = value;
            }
        }


        /// <summary>
        /// This member variable is teh key for dictionary and also shows which
        /// memory vcna in the instance of dictoinary represents.
        /// </summary>
        public MemoryTraceEnum MemoryNum
        {
            get { return key; }
        }

        /// <summary>
        /// Should be called only on initialization and not when list is cloned/reinitialized.
        /// </summary>
        public void InformDependenciesForRawDataStored()
        {
            if (MemoryRawDataChangeEvent != null)
            {
                MemoryRawDataChangeEvent(this, new ThreeParamEventArgs<bool>(true));
            }
        }

        /// <summary>
        /// Raw memory buffer.
        /// </summary>
        public List<FloatComplex> MemoryRawBuf
        {
            get { return memRawData; }
            set
            {
                memRawData = value;
            }
        }

        /// <summary>
        /// Returns memory raw buf
        /// </summary>
        public List<FloatComplex> MemoryInOutBuff
        {
            get { return memDataBeforeFormatted; }
            set
            {
                memDataBeforeFormatted = value;
            }
        }

        /// <summary>
        /// Returns total number of points stored
        /// </summary>
        public int MemoryTraceNumPoint
        {
            // Throws if the raw buffer is null, which can happen after deserialization or cloning
            // from a memory with no buffer.
            get { return MemoryRawBuf.Count; }
        }


        /// <summary>
        /// Trace Number selected for opearation.
        /// </summary>
        public TraceEnum TraceNum
        {
            get 
            {
                return traceNumStored;
            }
            set
            {
                // The field is set before the event is raised so that handlers reading TraceNum
                // see the new trace.
                traceNumStored = value; 
                if (MemorySourceTraceChangeEvent!=null)
                {
                    MemorySourceTraceChangeEvent(this, new ThreeParamEventArgs<TraceEnum>(value));

                }
            }
        }

        /// <summary>
        /// Returns true after SetMemoryRaw data is called.
        /// </summary>
        public bool UnformatttedMemoryDataAvailable
        {
            get { return unformattedMemoryDataAvailable; }
            internal set 
            {
                
                unformattedMemoryDataAvailable = value;
                
            }
        }
        #endregion

        /// <summary>
        /// Needs both buffers to hold at least numPoints values; with numPoints 0 the memory is
        /// emptied but still marked available.
        /// </summary>
        internal void SetMemoryRawData(List<float> realBuff, List<float> imagBuff,int numPoints,TraceEnum tr,bool isMemValid)
        {
            int localNumPoints = numPoints;
            float real;
            float imag;
            
            // The lock is on the current raw list object; if MemoryRawBuf is replaced, later
            // callers lock on a different object.
            lock (MemoryRawBuf)
            {
                MemoryRawBuf.Clear();
                MemoryInOutBuff.Clear();
                for (int i = 0; i < localNumPoints; i++)
                {
                    real = realBuff[i];
                    imag = imagBuff[i];
                    // FloatComplex is a value type, so each buffer gets its own copy of the point
                    // and changing one buffer does not change the other.
                    FloatComplex fc = new FloatComplex(real, imag);

                    // Store formatted.
                    MemoryInOutBuff.Add(fc);
                    //Store date
                    MemoryRawBuf.Add(fc);
                }
                // Going through the property raises MemorySourceTraceChangeEvent while the lock is
                // still held.
                TraceNum = tr;
                MemoryTraceAvailable = true;
                isMemValidMemory = isMemValid;
                
                // Handlers run inside the lock, after the buffers, trace and validity flag are all
                // updated, so they see the finished state.
                InformDependenciesForRawDataStored();
                
            }
        }

        public bool MemoryTraceAvailable
        {
            get
            {
                return isMemTraceAvailable;
            }
            set
            {
                isMemTraceAvailable = value;
                if (MemoryTraceAvailableChangeEvent != null)
                {
                    MemoryTraceAvailableChangeEvent(this, new ThreeParamEventArgs<bool>(value));
                }
            }
        }

        internal void SetToDefault()
        {
            MemoryTraceAvailable = false;
            HasMemoryStored = false;
            // Uses the property, so resetting also raises MemorySourceTraceChangeEvent with
            // InvalidTrace.
            TraceNum = TraceEnum.InvalidTrace;
            IsMemValidMemory = false;
            // Clears the lists in place, so any object sharing them through a clone is emptied
            // too.
            MemoryRawBuf.Clear();
            MemoryInOutBuff.Clear();
        }

        /// <summary>
        /// Shows that memory followed eCAl path or not.
        /// </summary>
        public bool IsMemValidMemory
        {
            get
            {
                return isMemValidMemory;
            }
            internal set
            {
                isMemValidMemory = value;
            }
        }
        #endregion

        #region IMemory raw and final data as interleaved real/imaginary floats
        /// <summary>Writes the raw memory as real, imaginary pairs; dataOut holds two floats a point.</summary>
        public void GetMemoryRawData(float[] dataOut)
        {
            int index = 0;
            lock (MemoryRawBuf)
            {
                foreach (FloatComplex fc in MemoryRawBuf)
                {
                    dataOut[index++] = fc.Real;
                    dataOut[index++] = fc.Imag;
                }
            }
        }

        /// <summary>Stores interleaved real, imaginary pairs as the raw memory of the same trace.</summary>
        public void SetMemoryRawData(float[] dataIn)
        {
            int numPoints = dataIn.Length / 2;
            List<float> realBuff = new List<float>(numPoints);
            List<float> imagBuff = new List<float>(numPoints);
            for (int i = 0; i < numPoints; i++)
            {
                realBuff.Add(dataIn[2 * i]);
                imagBuff.Add(dataIn[2 * i + 1]);
            }
            SetMemoryRawData(realBuff, imagBuff, numPoints, traceNumStored, true);
            UnformatttedMemoryDataAvailable = true;
            HasMemoryStored = true;
        }

        /// <summary>Writes the formatted memory as real, imaginary pairs; dataOut holds two floats a point.</summary>
        public void GetMemoryFinalData(float[] dataOut)
        {
            int index = 0;
            lock (MemoryRawBuf)
            {
                foreach (FloatComplex fc in MemoryInOutBuff)
                {
                    dataOut[index++] = fc.Real;
                    dataOut[index++] = fc.Imag;
                }
            }
        }

        /// <summary>Stores interleaved real, imaginary pairs as the formatted memory.</summary>
        public void SetMemoryFinalData(float[] dataIn)
        {
            int numPoints = dataIn.Length / 2;
            lock (MemoryRawBuf)
            {
                MemoryInOutBuff.Clear();
                for (int i = 0; i < numPoints; i++)
                {
                    MemoryInOutBuff.Add(new FloatComplex(dataIn[2 * i], dataIn[2 * i + 1]));
                }
            }
            FormattedMemoryDataAvailable = true;
            HasMemoryStored = true;
        }
        #endregion
    }
}
