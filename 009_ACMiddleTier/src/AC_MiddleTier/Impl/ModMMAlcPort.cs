/*
 * Holds ALC calibration state for one port: a port number fixed at construction, a hardware cal
 * status object, and saved and loaded coefficient records with a flag for the loaded one, all
 * stored here for other middle-tier code to set.
 */
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl
{
    class ModMMAlcPort : IModMMAlcPort
    {
        #region Member Variables

        private PortNumberEnum portNum;
        private IHardwareCalStatus calInfo;
        private RalleRa.DspConst.ALC_CAL_COEFFICIENTS savedCal;
        private RalleRa.DspConst.ALC_CAL_COEFFICIENTS loadedCal;
        /// <summary>
        /// Starts false, and nothing in this class changes it, so setting and clearing it is up to
        /// callers.
        /// </summary>
        private bool loadedCalRead = false;

        #endregion Member Variables

        #region Constructor

        /// <summary>
        /// Constructor for ModMMAlcPort.
        /// </summary>
        /// <param name="portNum">PortNum.</param>
        public ModMMAlcPort(PortNumberEnum portNum)
        {
            this.portNum = portNum;
            // Each port gets its own new status object, so ports start with separate cal status
            // until the internal setter replaces one.
            this.CalInfo = new HardwareCalStatus();
        }
        

        #endregion Constructor

        #region Properties

        public IHardwareCalStatus CalInfo
        {
            get { return calInfo; }
            internal set { calInfo = value; }
        }

        public PortNumberEnum PortNum
        {
            // Read-only: the number stays as it was constructed.
            get { return portNum; }
        }

        internal bool LoadedCalRead
        {
            get { return loadedCalRead; }
            set { loadedCalRead = value; }
        }

        internal RalleRa.DspConst.ALC_CAL_COEFFICIENTS LoadedCal
        {
            get { return loadedCal; }
            set { loadedCal = value; }
        }
        internal RalleRa.DspConst.ALC_CAL_COEFFICIENTS SavedCal
        {
            get { return savedCal; }
            set { savedCal = value; }
        }

        #endregion Properties
    }
}
