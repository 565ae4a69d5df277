using System;
using S = System.Threading;
using AC_MiddleTierPublic;
using AC_MiddleTier.Impl.PostProcessing.Calibration;
using AC_MiddleTier.Impl.Sweep;
using AC_MiddleTier.Impl.ActionClass;

namespace AC_MiddleTier.Impl.PostProcessing
{
    internal partial class RFCalibrator: PostProcessingControlBase, AC_MiddleTierPublic.PostProcessing.IRFCalibrator, IIPostProcessingControl, IIRFCalibratorCalAction, System.Runtime.Serialization.ISerializable, IDisposable
    {
        /// <summary>
        /// The normalized gain offset of a mixer cal point: with real-time adjustment, the live
        /// A1' (AxOver1Raw at the point index) over the A1 stored at normalization (at the cal
        /// frequency index), as the mixer gain dump of the correction writes it; otherwise 1.
        /// </summary>
        public CenterSpace.NMath.Core.FloatComplex GetMixerNormOffsetCoefficient(int freqIndex, int index)
        {
            CenterSpace.NMath.Core.FloatComplex one = new CenterSpace.NMath.Core.FloatComplex(1, 0);
            IMixerCalPowerConfigurations info = this.MixerCalPowerConfigurations;
            if (info == null || !info.IsRealTimeAdjustment || info.NormA1Data == null || freqIndex < 0 || freqIndex >= info.NormA1Data.Count
                || this.ChannelComponents == null || this.ChannelComponents.AxOverOneData == null)
                return one;
            var a1Prime = this.ChannelComponents.AxOverOneData.AxOver1Raw == null ? null : this.ChannelComponents.AxOverOneData.AxOver1Raw.DataBuffer;
            if (a1Prime == null || index < 0 || index >= a1Prime.Count)
                return one;
            CenterSpace.NMath.Core.FloatComplex a1 = info.NormA1Data[freqIndex];
            if (a1.Real == 0 && a1.Imag == 0)
                return one;
            return a1Prime[index] / a1;
        }
    } //end class
}
