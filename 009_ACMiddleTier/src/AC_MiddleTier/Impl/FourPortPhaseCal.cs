/*
 * Phase calibration fixed to the PORT_1/PORT_3 port pair, set up both at construction and on every
 * re-initialisation.
 */
using AC_DspTypes;
using AC_Ham;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    public class FourPortPhaseCal : PhaseCal
    {
        private PortPair portPair;
        public FourPortPhaseCal()
            : base()
        {
            InitializeFourPortCal();
        }

        public string PortPairName
        {
            get { return portPair.Name; }
        }

        protected override void Initialize()
        {
            // The port pair and its coefficient lists are rebuilt before base.Initialize runs, so
            // the base always works with this pair.
            InitializeFourPortCal();

            base.Initialize();
        }

        private void InitializeFourPortCal()
        {
            // A new PortPair replaces the previous one each time, and PortPairName reads its Name.
            portPair = new PortPair(MTEnum.PortNumberEnum.PORT_1, MTEnum.PortNumberEnum.PORT_3);
            InitializeCoefficientListDictionary(portPair);

            // Runs after InitializeCoefficientListDictionary, so the coefficient lists for this
            // pair exist before the calculation and state machine are pointed at it.
            SetPhaseCalCalculationPointer(portPair);
            phaseCalStateMachine.SetPortPair(portPair);
        }

    }
}
