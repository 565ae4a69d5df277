/*
 * SSST reference model extended with two load models and a sliding-load minimum frequency.
 */
namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface ISSLTRefModel : ISSSTRefModel
    {
        ILoadModel LoadModel1 { get; set;}
        ILoadModel LoadModel2 { get;set; }

        double SlidingLoadMinFreq { get; set;}
    }
}
