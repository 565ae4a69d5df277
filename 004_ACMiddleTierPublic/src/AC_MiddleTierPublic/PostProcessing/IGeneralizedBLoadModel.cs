/*
 * Load standard model that adds settable inductance and resistance to the generalized-B standard
 * model.
 */
namespace AC_MiddleTierPublic.PostProcessing
{
    public interface IGeneralizedBLoadModel : IGeneralizedBStandardModel, IGeneralizedBModel
    {
        double Inductance { get; set; }
        double Resistance { get; set; }
    }
}
