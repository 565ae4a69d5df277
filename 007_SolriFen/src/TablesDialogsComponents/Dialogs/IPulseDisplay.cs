/*
 * Declares a pulse display model. It is initialized from a pri value and hardware IF board
 * parameters, takes a zoom from an integer or double pair, and returns sample lists for generator,
 * measurement and sync traces.
 */
using System.Collections.Generic;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public interface IPulseDisplay
    {
        double Resolution { get; }

        int SamplesWithPad { get; }

        int SamplesNoPad { get; }

        int Nstart { get; }

        int Nstop { get; }

        double BaseResolution { get; }

        int BaseSamples { get; }

        void initialize(double pri, AC_MiddleTierPublic.IHardwareIFBoardParameters hardwareParams);
        void initializeZoom(int x, int y);
        void initializeZoom(double x, double y);
        List<short> pgDisplayData(IPulseGeneratorSetup gen);
        List<short> measDisplayData(IPulseRcvrSetupVal rcvrVal, AC_MiddleTierPublic.MTEnum.PulseMode mode);
        List<short> syncDisplayData();
    }
}
