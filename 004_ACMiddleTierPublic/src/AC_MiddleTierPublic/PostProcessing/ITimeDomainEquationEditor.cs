/*
 * Sets an equation-editor apply flag and tests whether a given time-domain mode can be applied.
 */
namespace AC_MiddleTierPublic.PostProcessing
{
    public interface ITimeDomainEquationEditor
    {
        void SetApplyForEquationEditor(bool value);
        bool CheckIfTimeDomainCanBeAppliedToEquationEditor(MTEnum.TDModeEnum value);
    }
}
