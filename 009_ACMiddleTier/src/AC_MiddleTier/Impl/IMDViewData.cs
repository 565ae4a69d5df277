namespace AC_MiddleTier.Impl
{
    using System;
    using System.Runtime.Serialization;
    using AC_MiddleTierPublic;
    using CenterSpace.NMath.Core;

    [Serializable]
    class IMDViewData : IIMDViewData, ISerializable
    {
        private FloatVector data;
        private int numPoints;

        public IMDViewData() {
            this.data = new FloatVector();
            this.data.DataBlock = new FloatDataBlock();
            this.numPoints = 0;
        }

        /// <summary>
        /// Creates a buffer with the given number of points
        /// </summary>
        public IMDViewData(int points)
        {
            this.data = new FloatVector(points);
            this.numPoints = points;
        }

        /// <summary>
        /// Creates a buffer with the given number of points, all set to the default value
        /// </summary>
        public IMDViewData(int points, float DefaultValue)
        {
            this.data = new FloatVector(points, DefaultValue);
            this.numPoints = points;
        }

        /// <summary>
        /// Serialization Implementation
        /// </summary>
        protected IMDViewData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // Entries are matched by name, so the order they were written in does not matter
                // and unknown names are skipped.
                SerializationInfoEnumerator infoEnumerator = info.GetEnumerator();
                while (infoEnumerator.MoveNext())
                {
                    SerializationEntry entry = infoEnumerator.Current;
                    switch (entry.Name)
                    {
                        case "Data":
                            this.data = (FloatVector)entry.Value;
                            break;
                        case "NumPoints":
                            this.numPoints = (int)entry.Value;
                            break;
                    }
                }
            }
            catch (Exception exp)
            {
                // Errors are logged and not rethrown, so a failed read yields an object whose data
                // may still be null.
                MtELWrapper.WriteErrorToEventLog("Error in Deserialization of IMDViewData", exp);
            }
        }

        /// <summary>
        /// Serialization Implementation
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // The names "Data" and "NumPoints" must match the cases in the deserializing
                // constructor.
                info.AddValue("Data", this.data);
                info.AddValue("NumPoints", this.numPoints);
            }
            catch (Exception exp)
            {
                // A failure here is only logged, so the stream may lack one or both values.
                MtELWrapper.WriteErrorToEventLog("Error in serialization of IMDViewData", exp);
            }
        }

        /// <summary>
        /// Initializes this object from the passed clone, copying its data buffer
        /// </summary>
        public void InitializeFromClone(IIMDViewData clone)
        {
            try
            {
                // A null clone leaves this object unchanged.
                if(clone != null )
                {
                    this.numPoints = clone.NumPoints;
                    // The vector is cloned so later writes to either object do not affect the
                    // other.
                    this.DataBuffer = (FloatVector)clone.DataBuffer.Clone();
                }
            }
            catch (Exception exp)
            {
                // On failure numPoints may already hold the new count while the buffer is still
                // the old one.
                MtELWrapper.WriteErrorToEventLog("Error in InitializeFromClone of IMDViewData", exp);
            }
        }

        /// <summary>
        /// Data buffer
        /// </summary>
        public FloatVector DataBuffer
        {
            get { return data; }
            set { data = value; }
        }

        /// <summary>
        /// Set Number of Points
        /// </summary>
        public int NumPoints
        {
            get { return this.numPoints; }
            set
            {
                // Setting the count always replaces the buffer with a new zero-filled vector of
                // that length, discarding the old data, even when the count is unchanged. For
                // example, setting 512 gives 512 zeros.
                this.DataBuffer = new FloatVector(value, 0);
                this.numPoints = value;
            }
        }

        /// <summary>
        /// Grab the value at the specific array index
        /// </summary>
        /// <param name="key">array index</param>
        public float this[Int32 key]
        {
            // Throws if key is negative or not less than the vector length.
            get { return data[key]; }
            set { data[key] = value; }
        }
      
    }

    [Serializable]
    class IMDViewComplexData : IIMDViewComplexData
    {
        private FloatComplexVector data;
        private int numPoints;

        public IMDViewComplexData() {
            this.DataBuffer = new FloatComplexVector();
            // The setter replaces the buffer just created with a zero-length vector, so the
            // constructor ends with an empty buffer.
            this.NumPoints = 0;
        }

        public IMDViewComplexData(int points)
        {
            this.DataBuffer = new FloatComplexVector(points);
            // This replaces the vector from the previous line with a new zero-filled one of the
            // same length.
            this.NumPoints = points;
        }

        /// <summary>
        /// Complex vector data
        /// </summary>
        public FloatComplexVector DataBuffer
        {
            get { return data; }
            set { data = value; }
        }

        /// <summary>
        /// Set number of points and also create new instance with new size
        /// </summary>
        public int NumPoints
        {
            get { return this.numPoints; }
            set
            {
                 // A real zero vector of the given length is converted to complex, so every
                 // element starts with real and imaginary parts both zero.
                 this.DataBuffer = (FloatComplexVector)new FloatVector(value, 0);
                this.numPoints = value;
            }
        }

        /// <summary>
        /// Grab the value at the specific array index
        /// </summary>
        /// <param name="key">array index</param>
        public FloatComplex this[Int32 key]
        {
            get { return data[key]; }
            set { data[key] = value; }
        }
    }
}
