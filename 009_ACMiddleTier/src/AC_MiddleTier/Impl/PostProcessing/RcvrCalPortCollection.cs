using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// The receiver cal module's ports: one RcvrCalPort (test, reference and noise receiver cals)
    /// for each of the instrument's ports, in port order, so a port's number is its index.
    /// </summary>
    [Serializable]
    internal class RcvrCalPortCollection : IRcvrCalPortCollection
    {
        private readonly List<IRcvrCalPort> rcvrCalPorts;
        private readonly MTEnum.ValleNor valleNor;

        public RcvrCalPortCollection(int maxPorts, RcvrCalModule ctrl, MTEnum.ValleNor valleNor)
        {
            this.valleNor = valleNor;
            rcvrCalPorts = new List<IRcvrCalPort>(maxPorts);
            for (int i = 0; i < maxPorts; ++i)
            {
                rcvrCalPorts.Add(new RcvrCalPort((MTEnum.PortNumberEnum)i, ctrl));
            }
        }

        public IRcvrCalPort this[MTEnum.PortNumberEnum key]
        {
            get { return rcvrCalPorts[(int)key]; }
        }

        public IEnumerator<IRcvrCalPort> GetEnumerator()
        {
            return rcvrCalPorts.GetEnumerator();
        }

        public int Count
        {
            get { return rcvrCalPorts.Count; }
        }
    }
}
