/*
 * Wraps the one EOMeasurementErrorEnum code that EOOEMeasurement's validation and error-term calls
 * return. The code is fixed by the constructor and can only be changed from inside this assembly.
 */
namespace AC_MiddleTier.Impl.PostProcessing
{
    using static AC_MiddleTierPublic.MTEnum;
    using Rendalor.Calibration;

    internal class EOOEMeasurementMsg : AC_MiddleTierPublic.PostProcessing.IEOOEMeasurementMsg
    {
        #region IEOOEMeasurementMsg Members

        private EOMeasurementErrorEnum errorCode;
        public EOMeasurementErrorEnum ErrorCode
        {
            get { return errorCode; }
            internal set { errorCode = value; }
        }

        #endregion

        public EOOEMeasurementMsg(EOMeasurementErrorEnum error)
        {
            errorCode = error;
        }
    }
}
