using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// A channel's S-parameter buffers: one RatioData for each entry of MTEnum.SparamTableEnum
    /// (raw, corrected and post-processed tables alike), all of the same number of points.
    /// </summary>
    [Serializable]
    internal class SparamDataCollection : ISparamDataCollection
    {
        private const int DefaultNumPoints = 201;
        private readonly Dictionary<MTEnum.SparamTableEnum, IRatioData> table =
            new Dictionary<MTEnum.SparamTableEnum, IRatioData>();
        private int numPoints = DefaultNumPoints;

        public SparamDataCollection(ISystemControl sysCtrl)
        {
            foreach (MTEnum.SparamTableEnum key in Enum.GetValues(typeof(MTEnum.SparamTableEnum)))
            {
                if (!table.ContainsKey(key))
                {
                    table.Add(key, new RatioData(numPoints));
                }
            }
        }

        /// <summary>
        /// Setting it resizes every buffer of the collection.
        /// </summary>
        public int NumPoints
        {
            get { return numPoints; }
            set
            {
                numPoints = value;
                foreach (IRatioData ratio in table.Values)
                {
                    ratio.NumPoints = value;
                }
            }
        }

        public int Count
        {
            get { return table.Count; }
        }

        public IRatioData this[MTEnum.SparamTableEnum key]
        {
            get { return table[key]; }
            set { table[key] = value; }
        }

        /// <summary>
        /// The four-port tables (S13 ... S44 raw, corrected and post-processed) are held like the
        /// two-port ones: any table of the enum that is not there yet is added with the current
        /// point count.
        /// </summary>
        internal void Allocate4PortParams()
        {
            foreach (MTEnum.SparamTableEnum key in Enum.GetValues(typeof(MTEnum.SparamTableEnum)))
            {
                if (!table.ContainsKey(key))
                {
                    table.Add(key, new RatioData(numPoints));
                }
            }
        }
    }
}
