/*
 * Internal contract for a pulse processing scheduler, indexed by channel to reach per-channel
 * pulse schedulers. It exposes cancel state, a channel trigger, the program step, current index
 * and trigger status, plus the last and current programmed digitizer configurations. It also
 * starts and aborts an IF cal, sets gain ranging, enables and disables pulse generators, and
 * handles the external 10 MHz status.
 */
using PAL;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using static PAL.PALEnums;

namespace AC_MiddleTier.Impl
{
    internal interface IIPulseProcessingScheduler
    {
        /// <summary>
        /// Read-only here, unlike the settable IsCancel on IIPCScheduler.
        /// </summary>
        bool IsCancel  { get; }       

        ManualResetEventWithMonitor ChannelTrigger { get; }

        void Pause();

        void StartIFCal();

        void AbortIFCal();

        void SetGainRangingEnabled(ChannelEnum ch, bool autoGr);

        IPulseChannelSchedular this[ChannelEnum key] { get; }

        PulseProgStep ProgStep
        {
            get;
            set;
        }

        uint CurrentIndex
        {
            get;
        }

        uint TriggerStatus
        {
            get;
        }

        /// <summary>
        /// Both programmed configurations are read-only, while the last frequency range, control
        /// value and band below can be set.
        /// </summary>
        IProgrammedDigitizerConfig LastProgrammedConfig
        {
            get;
        }

        IProgrammedDigitizerConfig CurrentProgrammedConfig
        {
            get;
        }

        double LastProgrammedFreqRange
        {
            get;
            set;
        }

        uint LastIsInternalControl
        {
            get;
            set;
        }

        FreqBand LastProgrammedFreqBand
        {
            get;
            set;
        }

        bool DoTimingPrints
        {
            get;
        }

        void ConfigureMuxBitsForNonDigitizerApp();

        void ConfigureForNonPulseModeSwitching();
        void DisableAllPGs();
        void EnableAllPGs(ChannelEnum ch);

        IHardwareIFBoardParameters IFBoardParams
        {
            get;
        }

        void HandleExt10Mhz(PulseExt10MHzStatus status);

        IPALBridge PalBridge 
        {
            get;
        }

        void EnsureHandlingStepComplete();
    }
}
