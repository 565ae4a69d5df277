/*
 * Chip roles: WRITER as 0, READER as 1, Unassigned as 2.
 */
namespace AC_MiddleTierPublic.Utilities
{
    public enum FTDIChipIdentifier
    {
        WRITER = 0,
        READER = 1,
        Unassigned = 2,
    }
}
