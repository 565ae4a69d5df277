/*
 * One sex of an SOLX reference: short, open and two load models, labels, a sliding-load minimum
 * frequency and a short angle. The collection is keyed by object and can be set per key.
 */
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface ISOLXRefModel
    {
        MTEnum.ConnectorSex Sex { get;}
        IShortModel ShortModel { get; set; }
        IOpenModel OpenModel { get; set; }
        ILoadModel LoadModel1 { get; set; }
        ILoadModel LoadModel2 { get; set; }
        string Label { get; }
        string TestPortLabel { get; }
        double SlidingLoadMinFreq { get; set; }
        double ShortAngle { get; set; }

    }

    public interface ISOLXRefModelCollection
    {
        ISOLXRefModel this[object key] { get; set; }
        int Count { get; }
        System.Collections.Generic.IEnumerator<ISOLXRefModel> GetEnumerator();
    }
}
