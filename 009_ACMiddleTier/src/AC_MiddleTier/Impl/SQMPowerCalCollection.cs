using System;
using System.Collections.Generic;

using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The SQM power cals of the internal sources, one per source up to the last one the
    /// instrument has; a source is found by LoCalCollection.SourceIndex.
    /// </summary>
    [Serializable]
    internal class SQMPowerCalCollection : ISQMPowerCalCollection
    {
        private readonly List<ISQMPowerCal> sqmPowerCals = new List<ISQMPowerCal>();

        public SQMPowerCalCollection(IIHardwareCalController ctrl, MTEnum.IntSrcEnum lastSource)
        {
            int count = LoCalCollection.SourceIndex(lastSource) + 1;
            for (int i = 0; i < count; i++)
            {
                sqmPowerCals.Add(new SQMPowerCal(ctrl));
            }
        }

        public ISQMPowerCal this[MTEnum.IntSrcEnum key]
        {
            get { return sqmPowerCals[Math.Min(LoCalCollection.SourceIndex(key), sqmPowerCals.Count - 1)]; }
        }

        public IEnumerator<ISQMPowerCal> GetEnumerator()
        {
            return sqmPowerCals.GetEnumerator();
        }

        public int Count
        {
            get { return sqmPowerCals.Count; }
        }
    }
}
