/*
 * Event payload for one ALC verification reading: measured and expected power as floats, the
 * frequency as a double, and optionally the port. The setters are internal, so code outside this
 * assembly can read a reading but not change it.
 */
using System;

namespace AC_MiddleTierPublic
{
    public class AlcVerifyEventArgs : EventArgs
    {
        MTEnum.PortNumberEnum port;
        double verifyFreq;
        float expectedPwr;
        float measuredPwr;

        public float MeasuredPwr
        {
            get { return measuredPwr; }
            internal set { measuredPwr = value; }
        }
        public float ExpectedPwr
        {
            get { return expectedPwr; }
            internal set { expectedPwr = value; }
        }
        public double VerifyFreq
        {
            get { return verifyFreq; }
            internal set { verifyFreq = value; }
        }
        public MTEnum.PortNumberEnum Port
        {
            get { return port; }
            internal set { port = value; }
        }
        /// <summary>
        /// Measured power comes before expected power, so swapped arguments still compile and
        /// quietly invert any difference a handler computes.
        /// </summary>
        public AlcVerifyEventArgs(MTEnum.PortNumberEnum port, float measPwr, float expectedPwr, double verifyFreq)
        {
            this.port = port;
            this.measuredPwr = measPwr;
            this.expectedPwr = expectedPwr;
            this.verifyFreq = verifyFreq;
        }
        /// <summary>
        /// Port is not assigned here and keeps the enum's zero value, which a handler cannot tell
        /// apart from a port passed explicitly with that value.
        /// </summary>
        public AlcVerifyEventArgs( float measPwr, float expectedPwr, double verifyFreq)
        {
           
            this.measuredPwr =  measPwr;
            this.expectedPwr = expectedPwr;
            this.verifyFreq = verifyFreq;
        }

    }
}
