/*
 * Adds setup save and restore calls, with abort flags, to the public mixer power-cal assistant.
 */
namespace AC_MiddleTier.Impl
{
    interface  IIMixerPowerCalAssistant : AC_MiddleTierPublic.IMixerPowerCalAssistant
    {
        void SaveSetup();

        void RecoverSavedSetup(bool inAbort);

        void RecoverMixerSetup(bool inAbort, bool recoverCW);

        void RecoverSegmentedSweep(IISegSweepSetup setup);
    }
}
