using System;
using System.Collections.Generic;

using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The LO cals of the internal sources, one per source up to the last one the instrument has.
    /// Every name of a source reads the same cal as its index (INT1, Internal1 … are source 1).
    /// </summary>
    [Serializable]
    internal class LoCalCollection : ILoCalCollection
    {
        private readonly List<ILoCal> loCals = new List<ILoCal>();

        public LoCalCollection(IIHardwareCalController ctrl, MTEnum.IntSrcEnum lastSource)
        {
            int count = SourceIndex(lastSource) + 1;
            for (int i = 0; i < count; i++)
            {
                loCals.Add(new LoCal(ctrl, MTEnum.LOCalModuleType.Regular));
            }
        }

        /// <summary>
        /// The index of a source: Source1..Source4 and IntSrcA..IntSrcD are 0..3, the other names
        /// by their number; the remaining names of the first source read index 0.
        /// </summary>
        internal static int SourceIndex(MTEnum.IntSrcEnum key)
        {
            switch (key)
            {
                case MTEnum.IntSrcEnum.Source2:
                case MTEnum.IntSrcEnum.IntSrcB:
                case MTEnum.IntSrcEnum.Src2:
                case MTEnum.IntSrcEnum.IntSrc2:
                case MTEnum.IntSrcEnum.TWO:
                case MTEnum.IntSrcEnum.Source_Two:
                case MTEnum.IntSrcEnum.SRC2_16K:
                case MTEnum.IntSrcEnum.INTERNAL_SOURCE_CONTROL_2:
                    return 1;
                case MTEnum.IntSrcEnum.Source3:
                case MTEnum.IntSrcEnum.IntSrcC:
                case MTEnum.IntSrcEnum.Src3:
                case MTEnum.IntSrcEnum.THREE:
                    return 2;
                case MTEnum.IntSrcEnum.Source4:
                case MTEnum.IntSrcEnum.IntSrcD:
                case MTEnum.IntSrcEnum.Src4:
                case MTEnum.IntSrcEnum.FOUR:
                    return 3;
                default:
                    return 0;
            }
        }

        public ILoCal this[MTEnum.IntSrcEnum key]
        {
            get { return loCals[Math.Min(SourceIndex(key), loCals.Count - 1)]; }
        }

        public IEnumerator<ILoCal> GetEnumerator()
        {
            return loCals.GetEnumerator();
        }

        public int Count
        {
            get { return loCals.Count; }
        }
    }
}
