/*
 * Specializes PhaseCal for the port 1 to port 2 pair. The constructor and every Initialize rebuild
 * the port pair, a single-key coefficient dictionary and the calculation object, and hand the pair
 * to the state machine before base.Initialize runs.
 */
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    public class TwoPortPhaseCal : PhaseCal
    {
        private PortPair portPair;
        #region Construction & Initialization
        public TwoPortPhaseCal()
            : base()
        {
            InitializeTwoPortCal();
        }

        #endregion Construction & Initialization
        public string PortPairName
        {
            get
            {
                return portPair.Name;
            }
        }

        #region IFactoryPhaseCal Override

        protected override void Initialize()
        {
            // Rebuilding first discards the previous run's coefficients before the base saves the
            // setup and resets the measurement lists.
            InitializeTwoPortCal();
            base.Initialize();
        }


        #endregion IFactoryPhaseCal Override

        #region PrivateFunctions
        private void InitializeTwoPortCal()
        {
            portPair = new PortPair(MTEnum.PortNumberEnum.PORT_1, MTEnum.PortNumberEnum.PORT_2);

            InitializeCoefficientListDictionary(portPair);
            // With PORT_1 and PORT_2 this always selects the Port1Port2 calculation.
            SetPhaseCalCalculationPointer(portPair);

            phaseCalStateMachine.SetPortPair(portPair);
        }

        #endregion PrivateFunctions
    }
}
