/*
 * Builds and holds one ALC port object for each port number, from zero through the given maximum.
 * Callers reach the ports by enumeration, by count, or by an indexer that reads the list position
 * equal to the port number.
 */
using System.Collections.Generic;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl
{
    class ModMMAlcCalPortCollection : IModMMAlcCalPortCollection 
    {
        #region Member variable

        private List<IModMMAlcPort> alcPorts;

        #endregion Member variable

        #region Properties

        internal List<IModMMAlcPort> AlcPorts
        {
            get { return alcPorts; }
            // Replacing the list here also changes what Count, the indexer and the enumerator
            // return.
            set { alcPorts = value; }
        }

        #endregion Properties

        #region Constructor

        public ModMMAlcCalPortCollection(PortNumberEnum maxPorts)
        {
            this.AlcPorts = new List<IModMMAlcPort>((int)maxPorts);
            // The bound is inclusive: for maxPorts cast to 4, ports 0 to 4 are built, so Count
            // returns 5.
            for (PortNumberEnum port = 0; port <= maxPorts; port++)
            {
                ModMMAlcPort alcPort = new ModMMAlcPort(port);
                this.AlcPorts.Add(alcPort);
            }
        }

        #endregion Constructor

        #region IEnumerable<IModMMAlcPort> Members

        /// <summary>
        /// GetEnumerator method returns an enumerator over the ALC ports.
        /// </summary>
        /// <returns></returns>
        public IEnumerator<IModMMAlcPort> GetEnumerator()
        {
            return this.alcPorts.GetEnumerator();
        }

        #endregion IEnumerable<IModMMAlcPort> Members

        #region IModMMAlcCalPortCollection Members

        public int Count
        {
            get 
            {
                return this.AlcPorts.Count;
            }
        }

        public IModMMAlcPort this[PortNumberEnum key]
        {
            // This lookup relies on ports being added in ascending order from 0, so that the list
            // index equals the port number; a number above maxPorts throws from the list.
            get { return this.AlcPorts[(int)key]; }
        }

        #endregion
    }
}
