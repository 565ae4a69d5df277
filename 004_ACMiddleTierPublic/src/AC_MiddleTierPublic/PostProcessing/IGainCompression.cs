/*
 * Declares gain compression settings: a reference chosen by enum with a float value, a compression
 * point, self-normalization and an indicator switch, where each float or bool setting has a change
 * event, plus upper and lower indicator collections and their color.
 */
using System;
using System.Drawing;

namespace AC_MiddleTierPublic.PostProcessing
{
    public interface IGainCompression
    {
        event EventHandler<ThreeParamEventArgs<float>> GainCompressionRefChangeEvent;
        event EventHandler<ThreeParamEventArgs<float>> GainCompressionPtChangeEvent;
        event EventHandler<ThreeParamEventArgs<bool>> SelfNormalizeChangeEvent;
        event EventHandler<ThreeParamEventArgs<bool>> IsGCIndicatorOnChangeEvent;

        MTEnum.GainCompressionRef GainCompressRefEnum { set; get; }
        float GainCompressionRefValue { get; set; }
        float GainCompressionPt { get; set; }
        bool SelfNormalize { get; set; }
        bool IsGCIndicatorOn { get; set; }

        IGCIndicatorCollection UpperIndicators { get; }
        IGCIndicatorCollection LowerIndicators { get; }
        Color GCIndicatorColor { get; set; }
    }
}
