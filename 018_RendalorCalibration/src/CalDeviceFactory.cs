using System;

namespace Rendalor.Calibration
{
    [Serializable]
    public class CalDeviceFactory
    {
        public CalDeviceFactory()
        {
        }

        #region Create Methods for various cal standards
        /// <summary>
        /// Every model gets nPoints for its size; an unlisted standard returns null, which
        /// orderCalDevice passes back unchecked.
        /// </summary>
        CalStandardModel createCalDevice(CalStandard myCalStandard, int nPoints)
        {
            CalStandardModel newCalDevice;
            switch(myCalStandard)
            {
                case CalStandard.Load:
                case CalStandard.Load_Fixed:
                    newCalDevice = new LoadModel(nPoints);
                    return newCalDevice;
                case CalStandard.Open:
                    newCalDevice = new OpenModel(nPoints);
                    return newCalDevice;
                case CalStandard.Short:
                    newCalDevice = new ShortModel(nPoints);
                    return newCalDevice;
                case CalStandard.Thru:
                    newCalDevice = new ThruModel(nPoints);
                    return newCalDevice;
                case CalStandard.Line:
                    newCalDevice = new LineModel(nPoints);
                    return newCalDevice;
                case CalStandard.Assurance:
                    newCalDevice = new AssuranceModel(nPoints);
                    return newCalDevice;
                default:
                    return null;
            }

        }
        #endregion Create Methods for various cal standards

        #region OrderCal methods
        
        /// <summary>
        /// Method used to order a cal standard object, normally used
        /// in TRLCal because there are multiple standards to cal with.
        /// </summary>
        /// <param name="myCalStandard">Enum that says which cal stan</param>
        /// <param name="nPoints">Number of points that the object cal uses</param>
        /// <returns>Pointer to a cal type object</returns>
        public CalStandardModel orderCalDevice(CalStandard myCalStandard, int nPoints)
        {
            // Null when the standard has no model, so callers must check it.
            CalStandardModel cal;
            cal = createCalDevice(myCalStandard, nPoints);
            return cal;
        }

        #endregion OrderCal methods
    }
}
