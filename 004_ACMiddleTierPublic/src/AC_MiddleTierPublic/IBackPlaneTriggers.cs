/*
 * Exposes one read-write switch for the backplane triggers. Reading IsEnable gives the current
 * state and writing it applies a new one.
 */
namespace AC_MiddleTierPublic
{
    /*---------------------------------------------------------------------
     Interface Name      : IBackPlaneTriggers
     Description         : <summary>Enables or disables the triggers on the backplane.</summary>
     Member Functions    : None
     Public Members      : 1) IsEnable : bool - Sets/Gets the enable state of the triggers
     Events              : None
     Constructor         : None
     -----------------------------------------------------------------------*/
    public interface IBackPlaneTriggers
    {
        bool IsEnable { get; set; }
    }
}
