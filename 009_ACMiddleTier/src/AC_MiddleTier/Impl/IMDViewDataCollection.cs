namespace AC_MiddleTier.Impl
{
    using System;
    using System.Collections.Generic;
    using AC_MiddleTierPublic;
    using CenterSpace.NMath.Core;
    using static AC_MiddleTierPublic.MTEnum;

    [Serializable]
    class IMDViewDataCollection : IIMDViewDataCollection
    {
        List<IIMDViewData> imdViewBuffer;
        private int numPoints;
        IIMDViewData tempIMDCommonDeltaData;
        /// <summary>
        /// Static, so every collection shares one filter array; setting DigFilterAcquisitionData on
        /// one instance changes it for all.
        /// </summary>
        static float[] digFilterAcquisitionData;

        internal IMDViewDataCollection()
        {
            this.IMDViewBuffers = new List<IIMDViewData>();
            // One buffer is added per enum value, in enum order, so the indexer can use the enum
            // value as a list position. This holds only while IMDTonesFreqIdx values run 0, 1, 2
            // without gaps.
            foreach (IMDTonesFreqIdx freqIdx in Enum.GetValues(typeof(IMDTonesFreqIdx)))
            {
                // Each buffer starts empty with zero points; NumPoints on the collection does not
                // size these buffers.
                IIMDViewData buffer = new IMDViewData();

                imdViewBuffer.Add(buffer);
            }
        }

        /// <summary>
        /// Temp modulation removal common delta data
        /// </summary>
        public IIMDViewData TempIMDCommonDeltaData
        {
            get { return tempIMDCommonDeltaData; }
            set { tempIMDCommonDeltaData = value; }
        }

        /// <summary>
        /// Digital Filter data
        /// </summary>
        public float[] DigFilterAcquisitionData
        {
            get { return digFilterAcquisitionData; }
            set { digFilterAcquisitionData = value; }
        }

        /// <summary>
        /// The list of all buffers in the view
        /// </summary>
        public List<IIMDViewData> IMDViewBuffers
        {
            get { return imdViewBuffer; }
            // Replacing the list can break the one-buffer-per-tone layout the indexer relies on.
            set { imdViewBuffer = value; }
        }

        /// <summary>
        /// The number of buffers in the view
        /// </summary>
        public int Count
        {
            get { return this.IMDViewBuffers.Count; }
        }

        /// <summary>
        /// Number of points in the view
        /// </summary>
        public int NumPoints
        {
            get { return numPoints; }
            set
            {
                // Only stores the count; no buffer is resized when it changes.
                if (numPoints == value)
                    return;

                numPoints = value;
            }
        }

        /// <summary>
        /// Gets or sets the buffer for the given tone frequency index
        /// </summary>
        /// <param name="key">tone frequency index</param>
        public IIMDViewData this[IMDTonesFreqIdx key]
        {
            // Throws ArgumentOutOfRangeException if the enum value is past the list end.
            get { return IMDViewBuffers[(int)key]; }

            set { IMDViewBuffers[(int)key] = value; }
        }

    }
}
