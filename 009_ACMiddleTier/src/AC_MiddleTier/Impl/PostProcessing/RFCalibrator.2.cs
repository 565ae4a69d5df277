using System;
using DspDef = AC_DspTypes.DspDefinitions;
using SysDef = AC_SysCommon.SystemDefinitions;
using DSP = AC_DSPCommInterface;
using S = System.Threading;
using fg = AC_Framework.Generic.GenericFramework;
using ag = AC_AcquisitionCS.Generic.GenericAcquisition;
using Messages = AC_Framework.Generic.MessageType;
using SSDD = AC_SSDominator.DspDefinitions;
using AC_MiddleTierPublic;
using AC_MiddleTier.Impl.PostProcessing.Calibration;
using AC_MiddleTier.Impl.Sweep;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTier.Impl.Measurement;
using AC_MiddleTier.Impl.SourceAttenuator;
using SatMult = AC_MiddleTier.Impl.SourceAttenuator.RFPathConfig.SatMultiDisplayEnum;
using AC_MiddleTier.Impl.PostProcessing.Algorithms;

namespace AC_MiddleTier.Impl.PostProcessing
{
    [Serializable]
    internal partial class RFCalibrator: PostProcessingControlBase, AC_MiddleTierPublic.PostProcessing.IRFCalibrator, IIPostProcessingControl, IIRFCalibratorCalAction, System.Runtime.Serialization.ISerializable, IDisposable
    {
      
    } //end class
}
