/*
 * Groups manual and auto cal objects with a status object, and saves or loads the cal by file
 * name, returning a bool.
 */
namespace AC_MiddleTierPublic
{
    public interface ITenMHzCal
    {
        IManual10MHzCal ManualCal { get; }
        IAuto10MHzCal AutoCal { get; }
        bool SaveCal(string fileName);
        bool LoadCal(string fileName);
        IHardwareCalStatus CalInfo { get; }
    }
}
