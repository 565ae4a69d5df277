/*
 * Event payload naming a port, an ALC partial step and a low or high calibration band. The
 * constructor stores all three, and the properties have no setters, so a handler sees exactly what
 * the raiser passed; no range checks are made.
 */
using System;

namespace AC_MiddleTierPublic
{
    public class AlcStepEventArgs : EventArgs
    {
        MTEnum.PortNumberEnum port;
        MTEnum.ALCPartialType alcStep;
        MTEnum.LowHighCalBand band;

        public MTEnum.LowHighCalBand Band
        {
            get { return band; }
        }
        public MTEnum.ALCPartialType AlcStep
        {
            get { return alcStep; }
        }
        public MTEnum.PortNumberEnum Port
        {
            get { return port; }
        }
        public AlcStepEventArgs(MTEnum.PortNumberEnum assignPort,
                                MTEnum.ALCPartialType assignStep,
                                MTEnum.LowHighCalBand assignBand)
        {
            this.port = assignPort;
            this.alcStep = assignStep;
            this.band = assignBand;

        }
    }
}
