/*
 * Driving-port identifiers; SystemPort1 and SystemPort2 follow Unassigned as 9 and 10.
 */
namespace AC_MiddleTierPublic.Utilities
{
    public enum DrivingPortNumber
    {
        Port12p = 0,
        Port22p = 1,
        Port14p = 2,
        Port24p = 3,
        Port34p = 4,
        Port44p = 5,
        AllPorts2p = 6,
        AllPorts4p = 7,
        Unassigned = 8,
        SystemPort1,
        SystemPort2,
        /// <summary>
        /// Aliases sharing the values of Port14p and Port24p.
        /// </summary>
        Port1p = Port14p,
        Port2p = Port24p,
    }
}
