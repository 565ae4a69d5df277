/*
 * Eight fan states numbered 0 to 7, with Unassigned as 8.
 */
namespace AC_MiddleTierPublic.Utilities
{
    public enum FanState
    {
        State1 = 0,
        State2 = 1,
        State3 = 2,
        State4 = 3,
        State5 = 4,
        State6 = 5,
        State7 = 6,
        State8 = 7,
        Unassigned = 8,
    }
}
