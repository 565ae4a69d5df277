/*
 * Extends the public pulse interface with a helper that informs the client of a receiver
 * measurement change.
 */
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl
{
    interface IIPulse : IPulse
    {
        #region helper function
        void InformClientOfMeasurementChange(PulseReceiverType type, PulseMeasurementParam param);
        #endregion

    }
   
}
