using System;
using AC_MiddleTierPublic;
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace Rendalor.Calibration
{
    public class RFApplicationFactory
    {
        public RFApplicationFactory()
        {
        }

        #region Create Methods for various cal standards
        /// <summary>
        /// Only NX_N is supported; every other application type gives null, which orderApplication
        /// returns unchecked.
        /// </summary>
        RFApplication createCalApplication(MTEnum.AppType myAppType, int nPoints)
        {
            RFApplication newCircuit;
            if (myAppType == MTEnum.AppType.NX_N)
            {
                newCircuit = new NxN(nPoints);
                return newCircuit;
            }
            else
            {
                return null;
            }
        }



        #endregion Create Methods for various cal standards
        #region OrderCal methods

        /// <summary>
        /// Method used to order a cal standard object, normally used
        /// in TRLCal because there are multiple standards to cal with.
        /// </summary>
        /// <param name="myAppType">Enum that says which application</param>
        /// <param name="nPoints">Number of points that the object cal uses</param>
        /// <returns>Pointer to a cal type object</returns>
        public RFApplication orderApplication(MTEnum.AppType myAppType, int nPoints)
        {
            RFApplication cal;
            cal = createCalApplication(myAppType, nPoints);
            return cal;
        }
        #endregion OrderCal methods
    }
}
