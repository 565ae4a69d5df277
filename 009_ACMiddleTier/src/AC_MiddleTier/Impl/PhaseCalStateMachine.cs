/*
 * Builds a phase calibration state machine that starts in its idle state and keeps the given
 * PhaseCal object.
 */
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    public class PhaseCalStateMachine : PhaseCalStateMachineBase
    {
        public PhaseCalStateMachine(PhaseCal phaseCal)
        {
            CurrentState = IdleState.Instance;            
            this.phaseCal = phaseCal;
        }
    }
}
