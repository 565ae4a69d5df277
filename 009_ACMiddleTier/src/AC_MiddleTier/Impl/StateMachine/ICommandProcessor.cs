/*
 * A command object for the state machine exposes one action, Execute.
 */
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl.StateMachine
{
    internal interface ICommandProcessor
	{
        void Execute();
    }
}
