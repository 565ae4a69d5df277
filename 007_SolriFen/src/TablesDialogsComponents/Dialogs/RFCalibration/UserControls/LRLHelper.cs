/*
 * Maps between the display strings used in the LRL calibration combo boxes and grid columns and
 * the middle-tier MTEnum device, band and device-number values, and supplies unit conversion
 * factors between dialog units and middle-tier units. The selection methods form pairs:
 * GetDevXTypeSel produces strings that GetDevXTypebySel parses back, and GetDevYTypeSel and
 * GetDevYTypebySel do the same for Line and Match. Any input that is not listed throws
 * ArgumentException, except in GetCalYDevicebyRowIndex, which falls back to Band1DevY.
 * GetConversionFactor chooses mm/m factors for length representations and ps/s factors for delay.
 */
using System;
using System.Windows.Forms;

using AC_MiddleTierPublic;


namespace SolriFen.TablesDialogsComponents.Dialogs.RFCalibration.UserControls
{
    public static class LRLHelper
    {

        #region Constants
        /// <summary>
        /// Grid column names, matched against column Name values rather than header text.
        /// </summary>
        public const string CALDEVXCOL = "calDevXCol";
        public const string CALDEVYCOL = "calDevYCol";

        /// <summary>
        /// Band 1 shows "Line" and other bands show "New Line", but GetDevXTypebySel maps both to
        /// LRXDeviceType.Line.
        /// </summary>
        public const string LINE_CALDEVSEL = "Line";
        public const string NEW_LINE_CALDEVSEL = "New Line";
        public const string MATCH_CALDEVYSEL = "Match";

        /// <summary>
        /// Choices for the reflection type column.
        /// </summary>
        public const string OPENLIKE_REFTYPESEL = "Open-like";
        public const string SHORTLIKE_REFTYPESEL = "Short-like";

        public const string BOTH_REFTYPESEL = "Both";

        public const string REFTYPECOL = "reflectionTypeCol";
        public const string DEVXLENGTHCOL = "deviceXLengthCol";
        public const string LOSSCOL = "lossCol";
        public const string FREQCOL = "frequencyCol";
        public const string MATCHINFOBTNTEXT = "Match Info";

        public const string DEVYLENGTHMATCHCOL = "deviceYLengthCol";

        public const string BTN_BREAKPOINTCOL = "breakPointBtnCol";
        public const string BREAKPOINTCOL = "breakPointCol";



        /// <summary>
        /// Device Y column headers, one per line representation (physical length, delay, effective
        /// length); the device X headers follow the same pattern.
        /// </summary>
        public const string CALDEVYCOL_TITLE_PHYLENGTH = "Device Y Phy. Length (mm)/ Match";
        public const string CALDEVYCOL_TITLE_DELAY = "Device Y Delay (ps)/ Match";
        public const string CALDEVYCOL_TITLE_EFFLENGTH = "Device Y Eff. Length (mm)/ Match"; 

        public const string CALDEVXCOL_TITLE_PHYLENGTH = "Device X Phy. Length (mm)";
        public const string CALDEVXCOL_TITLE_DELAY = "Device X Delay (ps)"; 
        public const string CALDEVXCOL_TITLE_EFFLENGTH = "Device X Eff. Length (mm)";

        /// <summary>
        /// Delay factors: the dialog shows picoseconds, and the middle tier uses seconds.
        /// </summary>
        public const double PICOSECTOSEC_CONVERSION = 1E-12;
        public const double SECTOPICOSEC_CONVERSION = 1E12;

        /// <summary>
        /// Length factors: the dialog shows millimetres, and the middle tier uses metres.
        /// </summary>
        public const double METERTOMM_CONVERSION = 1000;
        public const double MMTOMETER_CONVERSION = 1.0 / 1000;

        public const decimal DEFAULTDECIMALVAL_TEXTBOXCOLUMN = 0;

        /// <summary>
        /// Maximum number of characters for text in the grid's text columns.
        /// </summary>
        public const int MAXTEXTLENGTH = 12;

        /// <summary>
        /// Upper bound for values in the break point column.
        /// </summary>
        public const decimal BREAKPOINTCOL_MAXVAL = 9999;

        #endregion
        /// <summary>
        /// Return the device type selection string for the given device type and band.
        /// </summary>
        /// <param name="devType"></param>
        /// <param name="bandNum"></param>
        /// <returns></returns>
        public static string GetDevXTypeSel(MTEnum.LRXDeviceType devType, MTEnum.BandNum bandNum)
        {
            // Each band's X and Y device maps to a fixed string; GetDevXTypebySel,
            // GetDevXDevNumbySel and GetDevXBandbySel all accept exactly these strings.
            switch (devType)
            {
                case MTEnum.LRXDeviceType.Band1DeviceX:
                    return "Bnd1 Cal Dev X";

                case MTEnum.LRXDeviceType.Band1DeviceY:
                    return "Bnd1 Cal Dev Y";

                case MTEnum.LRXDeviceType.Band2DeviceX:
                    return "Bnd2 Cal Dev X";

                case MTEnum.LRXDeviceType.Band2DeviceY:
                    return "Bnd2 Cal Dev Y";

                case MTEnum.LRXDeviceType.Band3DeviceX:
                    return "Bnd3 Cal Dev X";

                case MTEnum.LRXDeviceType.Band3DeviceY:
                    return "Bnd3 Cal Dev Y";

                case MTEnum.LRXDeviceType.Band4DeviceX:
                    return "Bnd4 Cal Dev X";

                case MTEnum.LRXDeviceType.Band4DeviceY:
                    return "Bnd4 Cal Dev Y";

                case MTEnum.LRXDeviceType.Line:
                    // Band1 yields "Line", and any other band yields "New Line"; bandNum is
                    // consulted only in this case.
                    return bandNum == MTEnum.BandNum.Band1 ? LINE_CALDEVSEL : NEW_LINE_CALDEVSEL;

                // Any other device type, including Match, is rejected here.
                default:
                    throw new ArgumentException("Argument passed to GetDevXTypeSel method is invalid");
            }
        }

        /// <summary>
        /// Inverse of GetDevYTypeSel; "New Line" is not accepted and throws, even though
        /// GetDevXTypebySel accepts it.
        /// </summary>
        public static MTEnum.LRXDeviceType GetDevYTypebySel(string devYTypeStr)
        {
            switch (devYTypeStr)
            {
                case LINE_CALDEVSEL:
                    return MTEnum.LRXDeviceType.Line;

                case MATCH_CALDEVYSEL:
                    return MTEnum.LRXDeviceType.Match;

                default:
                    throw new ArgumentException("Argument passed to GetDevYTypebySelection method is invalid");
            }
        }

        /// <summary>
        /// Row indices 0 to 4 map to Band1DevY through Band5DevY; any other index, including a
        /// negative one, silently returns Band1DevY instead of throwing.
        /// </summary>
        public static MTEnum.LRXDevicesNum GetCalYDevicebyRowIndex(int rowIndex)
        {
            switch (rowIndex)
            {
                case 0:
                    return MTEnum.LRXDevicesNum.Band1DevY;
                case 1:
                    return MTEnum.LRXDevicesNum.Band2DevY;
                case 2:
                    return MTEnum.LRXDevicesNum.Band3DevY;
                case 3:
                    return MTEnum.LRXDevicesNum.Band4DevY;
                case 4:
                    return MTEnum.LRXDevicesNum.Band5DevY;
                default:
                    return MTEnum.LRXDevicesNum.Band1DevY;
            }
        }

        /// <summary>
        /// Return LRXDeviceType which is enum based on sel string put in the Dev X cal selection combo box.  This combo box is used in the 
        /// Calibration Dlg for calibrating IF delay.
        /// </summary>
        /// <param name="devXTypeStr"></param>
        /// <returns></returns>
        public static MTEnum.LRXDeviceType GetDevXTypebySel(string devXTypeStr)
        {
            switch (devXTypeStr)
            {
                // Both line strings map to Line, so the band that produced "New Line" cannot be
                // recovered from the string.
                case LINE_CALDEVSEL:
                case NEW_LINE_CALDEVSEL:
                    return MTEnum.LRXDeviceType.Line;

                case "Bnd1 Cal Dev X":
                    return MTEnum.LRXDeviceType.Band1DeviceX;

                case "Bnd1 Cal Dev Y":
                    return MTEnum.LRXDeviceType.Band1DeviceY;

                case "Bnd2 Cal Dev X":
                    return MTEnum.LRXDeviceType.Band2DeviceX;

                case "Bnd2 Cal Dev Y":
                    return MTEnum.LRXDeviceType.Band2DeviceY;

                case "Bnd3 Cal Dev X":
                    return MTEnum.LRXDeviceType.Band3DeviceX;

                case "Bnd3 Cal Dev Y":
                    return MTEnum.LRXDeviceType.Band3DeviceY;

                case "Bnd4 Cal Dev X":
                    return MTEnum.LRXDeviceType.Band4DeviceX;

                case "Bnd4 Cal Dev Y":
                    return MTEnum.LRXDeviceType.Band4DeviceY;

                default:
                    throw new ArgumentException("Argument passed to GetDevXTypebySelection method is invalid");
            }
        }

        /// <summary>
        /// Accepts only the eight band device strings; "Line" and "New Line" throw here.
        /// </summary>
        public static MTEnum.LRXDevicesNum GetDevXDevNumbySel(string devTypeStr)
        {
            switch (devTypeStr)
            {
                case "Bnd1 Cal Dev X":
                    return MTEnum.LRXDevicesNum.Band1DevX;

                case "Bnd1 Cal Dev Y":
                    return MTEnum.LRXDevicesNum.Band1DevY;

                case "Bnd2 Cal Dev X":
                    return MTEnum.LRXDevicesNum.Band2DevX;

                case "Bnd2 Cal Dev Y":
                    return MTEnum.LRXDevicesNum.Band2DevY;

                case "Bnd3 Cal Dev X":
                    return MTEnum.LRXDevicesNum.Band3DevX;

                case "Bnd3 Cal Dev Y":
                    return MTEnum.LRXDevicesNum.Band3DevY;

                case "Bnd4 Cal Dev X":
                    return MTEnum.LRXDevicesNum.Band4DevX;

                case "Bnd4 Cal Dev Y":
                    return MTEnum.LRXDevicesNum.Band4DevY;

                default:
                    throw new ArgumentException("Argument passed to GetDevXTypebySelection method is invalid");
            }
        }

        /// <summary>
        /// The ref parameter is assigned only on a matched string, so on the throwing path the
        /// caller's value is left as it was.
        /// </summary>
        public static MTEnum.BandNum GetDevXBandbySel(string devXTypeStr, ref MTEnum.LRXBandDeviceType device)
        {
            switch (devXTypeStr)
            {
                case "Bnd1 Cal Dev X":
                    device = MTEnum.LRXBandDeviceType.DevX;
                    return MTEnum.BandNum.Band1;

                case "Bnd1 Cal Dev Y":
                    device = MTEnum.LRXBandDeviceType.DevY;
                    return MTEnum.BandNum.Band1;

                case "Bnd2 Cal Dev X":
                    device = MTEnum.LRXBandDeviceType.DevX;
                    return MTEnum.BandNum.Band2;

                case "Bnd2 Cal Dev Y":
                    device = MTEnum.LRXBandDeviceType.DevY;
                    return MTEnum.BandNum.Band2;

                case "Bnd3 Cal Dev X":
                    device = MTEnum.LRXBandDeviceType.DevX;
                    return MTEnum.BandNum.Band3;

                case "Bnd3 Cal Dev Y":
                    device = MTEnum.LRXBandDeviceType.DevY;
                    return MTEnum.BandNum.Band3;

                case "Bnd4 Cal Dev X":
                    device = MTEnum.LRXBandDeviceType.DevX;
                    return MTEnum.BandNum.Band4;

                case "Bnd4 Cal Dev Y":
                    device = MTEnum.LRXBandDeviceType.DevY;
                    return MTEnum.BandNum.Band4;

                default:
                    throw new ArgumentException("Argument passed to GetDevXBandbySel method is invalid");
            }
        }

        internal static MTEnum.LRXDevicesNum GetDeviceNumbyBand(MTEnum.BandNum band, MTEnum.LRXBandDeviceType devType)
        {
            // Computes the device number arithmetically from the band's integer value doubled plus
            // the device type's integer value; for example, band value 2 and device type value 1
            // give 2*2+1 = 5. No range check is made, and casting an out-of-range int to an enum
            // yields an unnamed value rather than an error.
            return (MTEnum.LRXDevicesNum)((int)band * 2 + (int)devType);
        }

        /// <summary>
        /// Inverse of GetDevYTypebySel for the two supported Y device types.
        /// </summary>
        public static string GetDevYTypeSel(MTEnum.LRXDeviceType devType)
        {
            switch (devType)
            {
                case MTEnum.LRXDeviceType.Line:
                    return LINE_CALDEVSEL;

                case MTEnum.LRXDeviceType.Match:
                    return MATCH_CALDEVYSEL;

                default:
                    throw new ArgumentException("Argument passed to DecodeDevYType method is invalid");
            }
        }

        /// <summary>
        /// Return the Unit conversion factor between dialog and middle tier.  If it is conversion from dialog to middle tier, all multiplication is executed
        /// If it is conversion from mt to dialog all multiplication is divided.
        /// </summary>
        /// <param name="lRXLineRepresentation"></param>
        /// <param name="isDlgtoMTConversion"> Dialog conversion factor</param>
        /// <returns></returns>
        internal static double GetConversionFactor(MTEnum.LRXLineRepresentation lRXLineRepresentation, bool isDlgtoMTConversion)
        {
            // Conversion factor for the length
            if (lRXLineRepresentation == MTEnum.LRXLineRepresentation.Physical ||
                lRXLineRepresentation == MTEnum.LRXLineRepresentation.Effective)
            {
                // Physical and Effective are lengths: a dialog value of 25 mm times 0.001 gives
                // 0.025 m for the middle tier, and 0.025 m times 1000 gives 25 mm back.
                if (isDlgtoMTConversion)
                    return LRLHelper.MMTOMETER_CONVERSION;
                else
                    return LRLHelper.METERTOMM_CONVERSION;
            }
            // Conversion factor for delay
            else
            {
                // Every other representation is treated as a delay: 50 ps times 1E-12 gives 5E-11
                // s, and 5E-11 s times 1E12 gives 50 ps.
                if (isDlgtoMTConversion)
                    return LRLHelper.PICOSECTOSEC_CONVERSION;
                else
                    return LRLHelper.SECTOPICOSEC_CONVERSION;
            }
        }
    }
}
