 
/*
 * Declares one read-only flag that a test-set object exposes, so callers can ask whether
 * calibration work is currently running on it.
 */
namespace AC_MiddleTierPublic
{
    /*---------------------------------------------------------------------
    Interface Name      : ITestSetCalInfo
    Description         : <summary>Properties for detecting ongoing cal processes in the TestSet</summary>
    Member Functions    : None
    Public Members      : None
    Events              : None
    Constructor         : None
    Modification History: 
    -----------------------------------------------------------------------*/
    public interface ITestSetCalInfo
    {
        /// <summary>
        /// Get-only, so implementers decide how the flag is computed and callers cannot clear it
        /// through this interface.
        /// </summary>
        bool isCalActive { get;}
    }
}
