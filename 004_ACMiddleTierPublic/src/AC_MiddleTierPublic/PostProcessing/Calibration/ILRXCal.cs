/*
 * Adds LRX settings to IRFCalBase: band count and breakpoint frequency, the reflection type used
 * per band, reflect devices and reference plane, LRX devices and subsets, and calculated ALRM
 * matches per band. Events report each setting change and the end of each of the two ALRM stages.
 */
using System;
using System.Collections.Generic;

using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface ILRXCal : IRFCalBase
    {
        event EventHandler NumBandChangedEvent;
        event EventHandler BreakPointFreqChangedEvent;
        
        event EventHandler Bnd1ReflectionTypeToUseChangedEvent;
        event EventHandler Bnd2ReflectionTypeToUseChangedEvent;

        event EventHandler ReflectPlaneLocationChangedEvent;
        event EventHandler ALRMStage1CompleteEvent;
        event EventHandler ARLMStage2CompleteEvent;

        short NumBands { get; set; } 
        ILRXDeviceCollection LRXDevice { get; }

        double BreakPointFrequency { get; set; }

        ILRXReflectDeviceCollection ReflectComponent { get; }
        MTEnum.LRXRefPlaneLocation RefPlaneLocation { get; set; }

        MTEnum.LRXReflectionTypeUse Band1ReflectionTypeToUse { get; set; }
        MTEnum.LRXReflectionTypeUse Band2ReflectionTypeToUse { get; set; }

        IDictionary<MTEnum.BandNum, IALRMCalculatedMatch> CalculatedMatches { get;} 

        ILRXSubSetCollection LRXSubSetCollections { get; }
        ILRXWaveGuideKit WaveGuideParams { get; }

        /// <summary>
        /// Runs stage one of a two-stage ALRM; the stage-complete events report progress, and
        /// IsALRMStage tests the current stage.
        /// </summary>
        void ProcessFirstStageForTwoStageALRM();

        bool IsALRMStage();
        
        int NumALRMBands { get; }
        void SetMatchInfoChanged();
        void SetReflectionTypetoUse(MTEnum.BandNum band, MTEnum.LRXReflectionTypeUse reflectionType);
        MTEnum.LRXReflectionTypeUse GetReflectionType(MTEnum.BandNum band);
    }
}
