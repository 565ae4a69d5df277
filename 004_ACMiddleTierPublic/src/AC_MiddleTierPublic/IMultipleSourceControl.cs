/*
 * Controls multiple-source mode as an indexed set of frequency bands. Bands can be added or
 * deleted with or without a band number, cleared or enumerated, and DoneEditing ends editing.
 * ValidateSrc and ValidateBand each return a bool and take an error string by ref. Overall start
 * and stop frequencies and max points are read-only. Phase inversion, mixer, module control type,
 * leveling usage, control format and reference plane are settable, and several of them have change
 * events.
 */
using System;
using System.Collections.Generic;

namespace AC_MiddleTierPublic
{
    public interface IMultipleSourceControl
    {
        event EventHandler<ThreeParamEventArgs<MultipleSrcEventArgs>> MultipleSrcBandChangedEvent;
        event EventHandler<ThreeParamEventArgs<bool>> MultipleSrcModeChangedEvent;
        event EventHandler<ThreeParamEventArgs<bool>> EditModeChangedEvent;
        event EventHandler<ThreeParamEventArgs<bool>> InvertPhaseChangedEvent;

        bool IsMultipleSourceOn { get; }
        bool IsInEditMode { get; }
        int NumBands { get; }
        IMultipleSrcBand this[int key] { get; }
        IEnumerator<IMultipleSrcBand> GetEnumerator(); // does not need property name (MultipleBandIterator)

        void ClearAllBands();
        void DeleteBand(int bandNum);
        void DeleteBand();
        void AddBand(int bandNum);
        void AddBand();

        void DoneEditing();

        /// <summary>
        /// The error string is passed by ref, so the caller must pass a definitely assigned
        /// variable, as C# requires.
        /// </summary>
        bool ValidateSrc(double start, double stop, IMSEqnInfo eqnInfo, MTEnum.MSEqnSrc eqnSrc, ref string errorMsg);
        bool ValidateBand(IMultipleSrcBand bandInfo, ref string errorString);
        IMultipleSrcBand GetBlankBand();
        bool AnyExtModuleBitOn();
        bool AnyIntModuleBitOn();

        double StartFreq { get; }
        double StopFreq { get; }
        int MaxPoints { get; }

        bool InvertPhase { get; set; }

        bool TableReInitialize { get; set; }

         void SetInDefineMode();
         bool IsInDefineMode { get; }

        IDefineMSBands DefineBands { get; }
        MTEnum.ExtModuleCtrlType ExtModuleCtrlType { get; set; }
        bool InMixer { get; set; }
        event EventHandler<ThreeParamEventArgs<bool>> InMixerModeChangedEvent;
        MTEnum.ExtModuleCtrlRFVNALevelingUsageMode ExtModRFVNALevelingUsage { get; set; }
        event EventHandler<ThreeParamEventArgs<MTEnum.ExtModuleCtrlRFVNALevelingUsageMode>> ExtModCtrlRFVNALevelingUsageChangedEvent;
        bool[] IsExtModRFVNALevelingAllowed { get; }
        MTEnum.ControlFormatState ControlFormat { get; set; }
        bool AnyModularBBExtModuleBitOn();
        bool AnyModularMMExtModuleBitOn();
        void TurnSimpleControlFormatOff();
        MTEnum.PowerCalRefPlane PowerCalRefPlane { get; set; }
    }
}
