/*
 * Holds one memory trace's buffers: real, imaginary and conjugateSquare float lists kept at a
 * point count, plus a list of lists named data that is the only part serialized. SetNumPoints does
 * the sizing: the trace-based constructor calls it with the trace's point count, and it pads or
 * trims each list with its own fill value and resets the start and stop indexes.
 * InitializeFromClone shares another instance's data rather than copying it.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using System.Runtime.Serialization;

namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// Memory Data class which holds data for Memory trace.
    /// </summary>
    [Serializable]
    internal partial class MemoryData : AbstractDataClass, ISerializable
    {
        #region Constructor
        /// <summary>
        /// Starts with three empty lists and records which trace buffer this is in id; nothing is
        /// sized until SetNumPoints runs.
        /// </summary>
        public MemoryData(MTEnum.TraceBuffEnum type)
            : base()
        {
            realValues = new List<float>();
            imagValues = new List<float>();
            conjugateSquare = new List<float>();
            id = type;
        }

        /// <summary>
        /// The memory data buffer of one memory slot of a trace: it starts with the trace's point
        /// count; the caller resizes it to the slot's data.
        /// </summary>
        internal MemoryData(Trace trace, MTEnum.MemoryTraceEnum memTraceLocation, MTEnum.TraceBuffEnum type)
            : this(type)
        {
            SetNumPoints(trace.NumPoints);
        }

        /// <summary>
        /// Deserialization reads back only the "Data" entry that GetObjectData writes, so the two
        /// key strings must match. Failures are logged and rethrown, so the read fails.
        /// </summary>
        private MemoryData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                data = (List<List<float>>)info.GetValue("Data", typeof(List<List<float>>));
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Serialization of MemoryData.",e);
                throw;
            }

        }
        #endregion

        #region ISerializable Members
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                info.AddValue("Data", data);

            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of MemoryData.", e);
                throw;
            }
        }
        #endregion

        /// <summary>
        /// Assigns the clone's data reference, so both instances share one list of lists afterwards
        /// and changes made through either are seen by both.
        /// </summary>
        internal void InitializeFromClone(MemoryData clone)
        {
            data = clone.data;
        }

        internal void SetToDefault()
        {
        }

        /// <summary>
        /// Replaces the list's contents with points copies of val; zero or negative points leaves
        /// it empty.
        /// </summary>
        private void ReducePoints(List<float> list, int points,float val)
        {
            list.Clear();
            for (int i = 0; i < points; i++)
            {
                list.Add(val);
            }
        }

        /// <summary>
        /// Grows each list by appending its fill value (-20 for real, 0 for imaginary, 1 for
        /// conjugateSquare) and shrinks each list by cutting entries from index points onward.
        /// Example: with 5 real values and points 3, RemoveRange(3, 2) drops the last two; with
        /// points 7, two -20 entries are appended.
        /// </summary>
        protected override void SetNumPoints(int points)
        {
            if (points > realValues.Count)
            {
                int diffCount = points - realValues.Count;
                for (int i = 0; i < diffCount; i++)
                    realValues.Add(-20);
            }
            if (points > imagValues.Count)
            {
                int diffCount = points - imagValues.Count;
                for (int i = 0; i < diffCount; i++)
                    imagValues.Add(0);
            }
            if (points > conjugateSquare.Count)
            {
                int diffCount = points - conjugateSquare.Count;
                for (int i = 0; i < diffCount; i++)
                    conjugateSquare.Add(1);
            }
            if (points < realValues.Count)
            {
                if (points == 0)
                { realValues.Clear(); }
                else
                {
                    int count = realValues.Count - points;
                    int start = points;
                    realValues.RemoveRange(start, count);
                    // Capacity is trimmed only when CallTrimExcess returns true; the real list
                    // then keeps one spare slot beyond Count, while the other two lists are set to
                    // exactly Count.
                    if (HelperFunctions.CallTrimExcess(realValues))
                    {
                        realValues.TrimExcess();
                        realValues.Capacity = realValues.Count + 1;
                    }
                }
            }
            if (points < imagValues.Count)
            {
                if (points == 0)
                { imagValues.Clear(); }
                else
                {
                    int count = imagValues.Count - points;
                    int start = points;
                    imagValues.RemoveRange(start, count);
                    if (HelperFunctions.CallTrimExcess(imagValues))
                    {
                        imagValues.TrimExcess();
                        imagValues.Capacity = imagValues.Count;
                    }
                }
            }

            if (points < conjugateSquare.Count)
            {
                if (points == 0)
                { conjugateSquare.Clear(); }
                else
                {
                    int count = conjugateSquare.Count - points;
                    int start = points;
                    conjugateSquare.RemoveRange(start, count);
                    if (HelperFunctions.CallTrimExcess(conjugateSquare))
                    {
                        conjugateSquare.TrimExcess();
                        conjugateSquare.Capacity = conjugateSquare.Count;
                    }
                }
            }
            // Start and stop indexes reset to 0 after every resize, so any earlier display range
            // is dropped.
            this.numPoints = points;
            StartIndex = 0;
            StopIndex = 0;
        }
    }
}
