using System.Collections.Generic;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The port-related DAC numbers of one test-set frequency table entry: one set for port 1 and
    /// one for port 2, as the hardware's table holds them. Like the entry's own setters, each DAC
    /// setter tells the owning table control that the hardware needs reprogramming.
    /// </summary>
    internal class TSFreqTablePortCollection : ITSFreqTablePortCollection
    {
        private readonly Dictionary<MTEnum.PortNumberEnum, ITSFreqTablePort> ports =
            new Dictionary<MTEnum.PortNumberEnum, ITSFreqTablePort>();

        public TSFreqTablePortCollection(IITSFreqTableControl parent)
        {
            ports.Add(MTEnum.PortNumberEnum.Port1, new TSFreqTablePort(parent));
            ports.Add(MTEnum.PortNumberEnum.Port2, new TSFreqTablePort(parent));
        }

        public ITSFreqTablePort this[MTEnum.PortNumberEnum key]
        {
            get { return ports[key]; }
        }

        public IEnumerator<ITSFreqTablePort> GetEnumerator()
        {
            return ports.Values.GetEnumerator();
        }
    }

    /// <summary>The source level, shaper and clamp DAC numbers of one port.</summary>
    internal class TSFreqTablePort : ITSFreqTablePort
    {
        private readonly IITSFreqTableControl parent;
        private uint srcLevelDacNumber;
        private uint srcShaperDacNumber;
        private uint srcClampDacNumber;

        public TSFreqTablePort(IITSFreqTableControl parent)
        {
            this.parent = parent;
        }

        private void InformParentUpdateNeeded()
        {
            if (parent != null)
            {
                parent.InformToUpdate();
            }
        }

        public uint SrcLevelDacNumber
        {
            get { return srcLevelDacNumber; }
            set { srcLevelDacNumber = value; InformParentUpdateNeeded(); }
        }

        public uint SrcShaperDacNumber
        {
            get { return srcShaperDacNumber; }
            set { srcShaperDacNumber = value; InformParentUpdateNeeded(); }
        }

        public uint SrcClampDacNumber
        {
            get { return srcClampDacNumber; }
            set { srcClampDacNumber = value; InformParentUpdateNeeded(); }
        }
    }
}
