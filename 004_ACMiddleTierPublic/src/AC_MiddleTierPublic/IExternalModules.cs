/*
 * Gives read-only access to both test set collections.
 */
namespace AC_MiddleTierPublic
{
    public interface IExternalModules
    {
        ITestSetCollection TestSetAccess { get; }
        IVDITestSetCollection VDITestSetAccess { get; }
    }

}
