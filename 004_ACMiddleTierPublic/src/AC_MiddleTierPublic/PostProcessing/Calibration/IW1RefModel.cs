/*
 * A W1 reference model for one sex. It has a read-only short, a collection of offset shorts,
 * replaceable open and load models, labels and a sliding load minimum frequency.
 */
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface IW1RefModel
    {
        MTEnum.ConnectorSex Sex { get; }
        IShortModel ShortModel { get; }
        IShortModelCollection OffsetShorts { get; }
        IOpenModel OpenModel { get; set; }
        ILoadModel LoadModel1 { get; set; }
        string TestPortLabel { get; }
        string Label { get; set; }
        double SlidingLoadMinFreq { get; set; }
    }
}
