/*
 * Sequential extraction setup. It holds an estimated defect delay, a read-only gate center, a
 * reflect standard with an include flag, S2P and S4P paths, and reflect-parameter and
 * defect-structure choices, along with read-only reflect measured and SMC data. Its helpers list
 * the reflect parameters available for the active cal, test a parameter for validity or mixer
 * mode, and return the dominant path for a mixed-mode parameter.
 */
using System;
using System.Collections.Generic;

namespace AC_MiddleTierPublic.PostProcessing
{
    public interface ISequentialExtractionSetup
    {
        event EventHandler ChangeParamStatusEvent;
        double EstimatedDefectDelayInSec { get; set; }
        double GateCenter { get; }
        ISequentialNetworkReflectStandard ReflectSetup { get; }
        bool IncludeReflect { get; set; }
        string S2PFilePath { get; set; }
        string S4PFilePath { get; set; }
        MTEnum.SequentialExtractionReflectParameters ReflectSelection { get; set; }
        MTEnum.SequentialExtractionDefectStructure DefectStructureType { get; set; }
        List<MTEnum.SequentialExtractionReflectParameters> GetAvailableReflectParametersBasedOnActiveCal();
        bool IsReflectParamValid(MTEnum.SequentialExtractionReflectParameters param);
        bool IsMixerModeReflectParam(MTEnum.SequentialExtractionReflectParameters param);
        IRatioData ReflectMeasuredData { get; }
        IRatioData ReflectSMCData { get; }
        MTEnum.TransmissionPort GetDominantPathForMixedMode(MTEnum.SequentialExtractionReflectParameters param);
    }

}
