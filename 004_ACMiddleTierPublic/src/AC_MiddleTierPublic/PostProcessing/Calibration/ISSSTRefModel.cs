using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    /// <summary>
    /// Contains the reflection reference model data
    /// </summary>
    public interface ISSSTRefModel
    {
        MTEnum.ConnectorSex Sex
        {
            get;//No set because Sex is supplied when constructed.
        }
        /// <summary>
        /// Short models are reached through a collection indexed by an object key.
        /// </summary>
        IShortModelCollection ShortsModel { get; set; }
        string Label { get; }
        string TestPortLabel { get; }
    }
}
