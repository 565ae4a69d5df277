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
      
    } //end class
}
