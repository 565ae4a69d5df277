using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;

namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// The reference plane's ports, held in port order (the factory adds them for Port1, Port2 …
    /// in turn, so a port's number is its index), and which of them is the active one.
    /// </summary>
    [Serializable]
    internal class ReferencePortCollection : IReferencePortCollection
    {
        private List<IReferencePort> referencePorts = new List<IReferencePort>();
        private MTEnum.PortNumberEnum activeReferencePort = MTEnum.PortNumberEnum.Port1;

        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<MTEnum.PortNumberEnum>> IsActiveReferencePortChangeEvent;

        internal List<IReferencePort> ReferencePorts
        {
            get { return referencePorts; }
            set { referencePorts = value; }
        }

        public IReferencePort this[MTEnum.PortNumberEnum key]
        {
            get { return referencePorts[(int)key]; }
        }

        /// <summary>
        /// Listeners hear of a change only.
        /// </summary>
        public MTEnum.PortNumberEnum ActiveReferencePort
        {
            get { return activeReferencePort; }
            set
            {
                if (activeReferencePort != value)
                {
                    activeReferencePort = value;
                    if (IsActiveReferencePortChangeEvent != null)
                    {
                        IsActiveReferencePortChangeEvent(this, new OneParamEventArg<MTEnum.PortNumberEnum>(value));
                    }
                }
            }
        }

        public IEnumerator<IReferencePort> GetEnumerator()
        {
            return referencePorts.GetEnumerator();
        }

        public int Count
        {
            get { return referencePorts.Count; }
        }
    }
}
