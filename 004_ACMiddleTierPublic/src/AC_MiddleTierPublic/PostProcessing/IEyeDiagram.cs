/*
 * Eye diagram contract that holds several parameter sets (live, current, memory and a clone) and
 * final data before and after GTC, plus a memory copy. It also exposes statistics, including a
 * PAM4 list keyed by string. ValidateSetupParams checks a parameter set passed in, while
 * SetupEyeDiagram takes no arguments and so can only work from state already held. Both report
 * through IEyeDiagramMsg, whose only member is an error code.
 */
using System;
using System.Collections.Generic;

namespace AC_MiddleTierPublic.PostProcessing
{
    public interface IEyeDiagram
    {
        bool EyeDiagramIsOn { get; set; }
        IEyeDiagramParams EyeParams { get; set; }
        IEyeDiagramParams CurrentEyeParams { get; set; }
        IEyeDiagramParams MemoryEyeParams { get; set; }
        IEyeDiagramParams EyeParamsClone { get; set; }
        IFinalData EyeDataBeforeGTC { get; set; }
        IFinalData EyeDataAfterGTC { get; set; }
        IFinalData MemoryEyeDataAfterGTC { get; set; }
        int EyeStopIndex { get; set; }
        float MemoryGainValue { get; set; }
        IEyeStatistic EyeStatisticInfo { get; }
        IEyeStatistic ActiveEyeStatisticInfo { get; }
        IDictionary<string, IEyeStatistic> Pam4EyeStatisticInfoList { get; }
        event EventHandler<TwoParamEventArgs<bool, MTEnum.TDModeEnum>> EyeDiagramIsOnChangedEvent;
        event EventHandler EyeDiagramMemoryTraceChangeEvent;
        IEyeDiagramMsg ValidateSetupParams(IEyeDiagramParams eyeParams);
        IEyeDiagramMsg SetupEyeDiagram();
        bool IsInDefineMode { get; set; }
        MTEnum.EyeDiagramSetupErrorEnum EyeDiagramSetupStatus { get; }
    }

    public interface IEyeDiagramMsg
    {
        MTEnum.EyeDiagramSetupErrorEnum ErrorCode { get; }
    }
}
