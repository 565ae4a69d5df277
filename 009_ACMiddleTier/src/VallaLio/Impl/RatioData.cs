using System;
using System.Collections.Generic;
using System.Linq;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;
using VallaLio.Impl;
using System.Xml.Serialization;

namespace VallaLio.Impl
{
    /// <summary>
    /// A complex data buffer padded or trimmed to NumPoints. Any resize resets every kept value to
    /// DefaultVal.
    /// </summary>
    [Serializable()]
    internal class RatioData : IRatioData
    {

        #region Data

        private List<FloatComplex> data;

        private readonly object bufferLockObject = new object();

        private int numPoints;

        /// <summary>
        /// New and reset points are filled with one, the neutral value for a ratio.
        /// </summary>
        private FloatComplex dfltVal = IntMTConstants.OneComplex;

        #endregion

        #region Constructors

        public RatioData()
        {
            DataBuffer = new List<FloatComplex>(201);
            NumPoints = 201;
        }

        public RatioData(int points)
        {
            DataBuffer = new List<FloatComplex>(points);
            NumPoints = points;
        }

        #endregion

        #region IData Members

        public FloatComplex DefaultVal
        {
            get { return dfltVal; }
            set { dfltVal = value; }
        }
        public List<FloatComplex> DataBuffer
        {
            get { return data; }
            set { data = value; }
        }
        public int NumPoints
        {
            get { return numPoints; }
            set
            {
                if (DataBuffer == null)
                    DataBuffer = new List<FloatComplex>();

                // Growing sets the existing points to the default as well as the new ones. For
                // example, going from 3 to 5 gives five default values.
                if (value > DataBuffer.Count)
                {
                    int pointsDiff = value - DataBuffer.Count;

                    for (int i = 0; i < DataBuffer.Count; i++)
                        DataBuffer[i] = DefaultVal;

                    for (int i = 0; i < pointsDiff; i++)
                        DataBuffer.Add(DefaultVal);
                }

                // Shrinking cuts the tail from index value onward, then resets the rest. For
                // example, going from 5 to 2 removes 3 points and leaves 2 defaults.
                if (value < DataBuffer.Count)
                {
                    int pointsDiff = (DataBuffer.Count) - value;

                    int start = (value);
                    DataBuffer.RemoveRange(start, pointsDiff);

                    for (int i = 0; i < DataBuffer.Count; i++)
                        DataBuffer[i] = DefaultVal;

                    // The capacity is trimmed only when the helper agrees, to avoid reallocating
                    // on every shrink.
                    if(HelperFunctions.CallTrimExcess(DataBuffer))
                    {
                        DataBuffer.TrimExcess();
                        DataBuffer.Capacity = DataBuffer.Count;
                    }
                }

                numPoints = value;
            }
        }

        /// <summary>
        /// Sets the buffer to null. The next NumPoints set builds a new empty list.
        /// </summary>
        public void DisposeDataInterfacePoints()
        {
            // Obtain a mutually exclusive lock
            lock (bufferLockObject)
            {

                if (DataBuffer != null)
                {
                    DataBuffer.Clear();

                    DataBuffer.TrimExcess();
                    DataBuffer = null;
                }
            }
        }


        public void ClearDataBuffer()
        {
            // Obtain a mutually exclusive lock
            lock (bufferLockObject)
            {

                if (DataBuffer != null)
                {
                    DataBuffer.Clear();
                    // NumPoints is set to zero after the buffer is cleared, so only the count is
                    // recorded and nothing is removed.
                    NumPoints = 0;
                    DataBuffer.TrimExcess();
                }
            }
        }
        #endregion
    }
}
