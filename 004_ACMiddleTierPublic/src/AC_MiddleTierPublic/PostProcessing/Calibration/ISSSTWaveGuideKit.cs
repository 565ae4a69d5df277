/*
 * Declares an editable waveguide kit whose id and loss-model dictionary have no setter, while its
 * cut-off frequency, dielectric and offset lengths can all be changed.
 */
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    /// <summary>
    /// Waveguide kit parameters, including the offset lengths of three shorts.
    /// </summary>
    public interface ISSSTWaveGuideKit : ICalKit
    {
        CalKitConst.SSSTWaveGuideKitId KitId { get; }
        double CutOffFreq { get; set; }
        double Dieletric { get; set; }
        double Short1OffsetLength { get; set; }
        double Short2OffsetLength { get; set; }
        double Short3OffsetLength { get; set; }
        /// <summary>
        /// Loss models are looked up by offset short type.
        /// </summary>
        System.Collections.Generic.IDictionary<MTEnum.OffsetShortType, IReflectLossModel> ShortsLossModel { get; }
    }
}
