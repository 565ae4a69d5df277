/*
 * Turns a graph type and a trace number into the layout for one or two output columns. For each
 * type it sets how many values there are, the width of each column, the numeric format string of
 * each column, a graph label, the column names and a dither setting. The constructor picks numeric
 * format codes in one switch and turns them into format strings with type2string. It then adds the
 * trace number to each column name that is not empty, and adds a degree suffix to bare phase
 * columns. All results are public fields for callers to read.
 */
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl
{
    internal class graphdetails
    {
        /// <summary>
        /// Private codes for the column format, turned into strings by type2string: exponential
        /// becomes "{0,0:E6}", fixed becomes "{0,0:F7}", and no format becomes an empty string.
        /// </summary>
        private const int ExponentialFormat = 1;
        private const int FixedFormat = 2;
        private const int NoFormat = 3;

        /// <summary>
        /// 1 for single-value graph types, 2 for paired ones such as magnitude and phase, and 0 for
        /// unhandled types.
        /// </summary>
        public int numelements;
        /// <summary>
        /// Column width. In every case a column with an empty name has pad 0; otherwise it is 14,
        /// or 12 for the phase column of the magnitude/phase layouts.
        /// </summary>
        public int firstpad;
        public int secondpad;
        /// <summary>
        /// Set per case to First, Second, Both or None. The default case uses None.
        /// </summary>
        public GraphDither dither;
        /// <summary>
        /// Graph label, for example "LOGMAG.PHASE". Types not listed get "NO.DISPLAY.TYPE".
        /// </summary>
        public string strgraph = "";
        /// <summary>
        /// Composite format strings filled by type2string after the switch. They are empty for a
        /// column whose type is NoFormat.
        /// </summary>
        public string firstformat = "";
        public string secondformat = "";
        /// <summary>
        /// Column names. The constructor adds the trace number to them, so they are final only
        /// after it returns.
        /// </summary>
        public string firstname = "";
        public string secondname = "";

        /// <summary>
        /// trace is used only to suffix the column names. gtype alone selects every other field.
        /// </summary>
        public graphdetails(GraphTypeEnum gtype, int trace)
        {
            // Every case in the switch, the default included, assigns both format codes. These
            // initial zeros never reach type2string.
            int firstType = 0;
            int secondType = 0;

            switch (gtype)
            {
                // LogMag uses only the first column, in exponential format. Single-value types
                // whose data sits in the first column share this shape.
                case GraphTypeEnum.LogMag:
                    numelements = 1;
                    firstpad = 14;
                    secondpad = 0;
                    firstType = ExponentialFormat;
                    secondType = NoFormat;
                    strgraph = "LOGMAG";
                    firstname = "LOGMAG";
                    secondname = "";
                    dither = GraphDither.First;
                    break;
                // Phase puts its data in the second column, leaving the first column with no name,
                // pad or format. Imaginary, GroupDelay and ImpedanceImag do the same.
                case GraphTypeEnum.Phase:
                    numelements = 1;
                    firstpad = 0;
                    secondpad = 12;
                    firstType = NoFormat;
                    secondType = FixedFormat;
                    strgraph = "PHASE";
                    firstname = "";
                    secondname = "PHASE";
                    dither = GraphDither.Second;
                    break;
                // Two-column magnitude/phase layout: exponential magnitude, width 14, beside
                // fixed-point phase, width 12.
                case GraphTypeEnum.LogMagPhase:
                    numelements = 2;
                    firstpad = 14;
                    secondpad = 12;
                    firstType = ExponentialFormat;
                    secondType = FixedFormat;
                    strgraph = "LOGMAG.PHASE";
                    firstname = "LOGMAG";
                    secondname = "PHASE";
                    dither = GraphDither.Both;
                    break;
                case GraphTypeEnum.SWR:
                    numelements = 1;
                    firstpad = 14;
                    secondpad = 0;
                    firstType = ExponentialFormat;
                    secondType = NoFormat;
                    strgraph = "SWR";
                    firstname = "SWR";
                    secondname = "";
                    dither = GraphDither.First;
                    break;
                case GraphTypeEnum.GroupDelay:
                    numelements = 1;
                    firstpad = 0;
                    secondpad = 14;
                    firstType = NoFormat;
                    secondType = ExponentialFormat;
                    strgraph = "GROUP.DELAY";
                    firstname = "";
                    secondname = "GROUPDELAY";
                    dither = GraphDither.Second;
                    break;
                case GraphTypeEnum.PowerOut:
                    numelements = 1;
                    firstpad = 14;
                    secondpad = 0;
                    firstType = FixedFormat;
                    secondType = NoFormat;
                    strgraph = "POWER.OUT";
                    firstname = "POWEROUT";
                    secondname = "";
                    dither = GraphDither.First;
                    break;
                case GraphTypeEnum.PowerIn:
                    numelements = 1;
                    firstpad = 14;
                    secondpad = 0;
                    firstType = FixedFormat;
                    secondType = NoFormat;
                    strgraph = "POWER.IN";
                    firstname = "POWERIN";
                    secondname = "";
                    dither = GraphDither.First;
                    break;
                // Two enum values fall through to the same polar layout with linear magnitude and
                // phase.
                case GraphTypeEnum.LinearPolar:
                case GraphTypeEnum.PolarLinPhase:
                    numelements = 2;
                    firstpad = 14;
                    secondpad = 12;
                    firstType = ExponentialFormat;
                    secondType = FixedFormat;
                    strgraph = "POLAR.LIN.PHASE";
                    firstname = "LINMAG";
                    secondname = "PHASE";
                    dither = GraphDither.Both;
                    break;
                // Two enum values share the polar layout with log magnitude and phase.
                case GraphTypeEnum.LogPolar:
                case GraphTypeEnum.PolarLogPhase:
                    numelements = 2;
                    firstpad = 14;
                    secondpad = 12;
                    firstType = ExponentialFormat;
                    secondType = FixedFormat;
                    strgraph = "POLAR.LOG.PHASE";
                    firstname = "LOGMAG";
                    secondname = "PHASE";
                    dither = GraphDither.Both;
                    break;
                case GraphTypeEnum.LinMag:
                    numelements = 1;
                    firstpad = 14;
                    secondpad = 0;
                    firstType = ExponentialFormat;
                    secondType = NoFormat;
                    strgraph = "LINMAG";
                    firstname = "LINMAG";
                    secondname = "";
                    dither = GraphDither.First;
                    break;
                case GraphTypeEnum.LinMagPhase:
                    numelements = 2;
                    firstpad = 14;
                    secondpad = 12;
                    firstType = ExponentialFormat;
                    secondType = FixedFormat;
                    strgraph = "LINMAG.PHASE";
                    firstname = "LINMAG";
                    secondname = "PHASE";
                    dither = GraphDither.Both;
                    break;
                case GraphTypeEnum.Real:
                    numelements = 1;
                    firstpad = 14;
                    secondpad = 0;
                    firstType = ExponentialFormat;
                    secondType = NoFormat;
                    strgraph = "REAL";
                    firstname = "REAL";
                    secondname = "";
                    dither = GraphDither.First;
                    break;
                case GraphTypeEnum.Imaginary:
                    numelements = 1;
                    firstpad = 0;
                    secondpad = 14;
                    firstType = NoFormat;
                    secondType = ExponentialFormat;
                    strgraph = "IMAG";
                    firstname = "";
                    secondname = "IMAG";
                    dither = GraphDither.Second;
                    break;
                case GraphTypeEnum.RealImaginary:
                    numelements = 2;
                    firstpad = 14;
                    secondpad = 14;
                    firstType = ExponentialFormat;
                    secondType = ExponentialFormat;
                    strgraph = "REAL.IMAG";
                    firstname = "REAL";
                    secondname = "IMAG";
                    dither = GraphDither.Both;
                    break;
                case GraphTypeEnum.AMPM:
                    numelements = 1;
                    firstpad = 14;
                    secondpad = 0;
                    firstType = ExponentialFormat;
                    secondType = NoFormat;
                    strgraph = "AMPM";
                    firstname = "AMPM";
                    secondname = "";
                    dither = GraphDither.First;
                    break;
                // Admittance values, conductance and susceptance, are both in exponential format,
                // so both columns have width 14.
                case GraphTypeEnum.SmithAdmittance:
                    numelements = 2;
                    firstpad = 14;
                    secondpad = 14;
                    firstType = ExponentialFormat;
                    secondType = ExponentialFormat;
                    strgraph = "SMITH.ADMITTANCE";
                    firstname = "CONDUCTANCE";
                    secondname = "SUSCEPTANCE";
                    dither = GraphDither.Both;
                    break;
                // The Smith variants differ from the plain layouts mainly by the "[SA]" or "[SI]"
                // suffix in the label; the column names are the same.
                case GraphTypeEnum.SmithAdmittanceLinPhase:
                    numelements = 2;
                    firstpad = 14;
                    secondpad = 12;
                    firstType = ExponentialFormat;
                    secondType = FixedFormat;
                    strgraph = "LIN.PHASE[SA]";
                    firstname = "LINMAG";
                    secondname = "PHASE";
                    dither = GraphDither.Both;
                    break;
                case GraphTypeEnum.SmithAdmittanceLogMag:
                    numelements = 2;
                    firstpad = 14;
                    secondpad = 12;
                    firstType = ExponentialFormat;
                    secondType = FixedFormat;
                    strgraph = "LOG.MAG[SA]";
                    firstname = "LOGMAG";
                    secondname = "PHASE";
                    dither = GraphDither.Both;
                    break;
                case GraphTypeEnum.SmithAdmittanceRealImag:
                    numelements = 2;
                    firstpad = 14;
                    secondpad = 14;
                    firstType = ExponentialFormat;
                    secondType = ExponentialFormat;
                    strgraph = "REAL.IMAG[SA]";
                    firstname = "REAL";
                    secondname = "IMAG";
                    dither = GraphDither.Both;
                    break;
                case GraphTypeEnum.SmithImpedance:
                    numelements = 2;
                    firstpad = 14;
                    secondpad = 14;
                    firstType = ExponentialFormat;
                    secondType = ExponentialFormat;
                    strgraph = "SMITH.IMPEDANCE";
                    firstname = "RESISTANCE";
                    secondname = "REACTANCE";
                    dither = GraphDither.Both;
                    break;
                case GraphTypeEnum.SmithImpedanceLinPhase:
                    numelements = 2;
                    firstpad = 14;
                    secondpad = 12;
                    firstType = ExponentialFormat;
                    secondType = FixedFormat;
                    strgraph = "LIN.PHASE[SI]";
                    firstname = "LINMAG";
                    secondname = "PHASE";
                    dither = GraphDither.Both;
                    break;
                case GraphTypeEnum.SmithImpedanceLogMag:
                    numelements = 2;
                    firstpad = 14;
                    secondpad = 12;
                    firstType = ExponentialFormat;
                    secondType = FixedFormat;
                    strgraph = "LOG.MAG[SI]";
                    firstname = "LOGMAG";
                    secondname = "PHASE";
                    dither = GraphDither.Both;
                    break;
                case GraphTypeEnum.SmithImpedanceRealImag:
                    numelements = 2;
                    firstpad = 14;
                    secondpad = 14;
                    firstType = ExponentialFormat;
                    secondType = ExponentialFormat;
                    strgraph = "REAL.IMAG[SI]";
                    firstname = "REAL";
                    secondname = "IMAG";
                    dither = GraphDither.Both;
                    break;
                case GraphTypeEnum.ImpedanceReal:
                    numelements = 1;
                    firstpad = 14;
                    secondpad = 0;
                    secondType = NoFormat;
                    firstType = ExponentialFormat;
                    strgraph = "IMPEDANCE.REAL";
                    firstname = "RESISTANCE";
                    secondname = "";
                    dither = GraphDither.First;
                    break;
                // The fields are assigned in a different order here, but every field is still set,
                // so the result is the same as in the other cases.
                case GraphTypeEnum.ImpedanceRealImag:
                    numelements = 2;
                    firstpad = 14;
                    firstType = ExponentialFormat;
                    secondType = ExponentialFormat;
                    strgraph = "IMPEDANCE.RIM";
                    firstname = "RESISTANCE";
                    secondname = "REACTANCE";
                    secondpad = 14;
                    dither = GraphDither.Both;
                    break;
                case GraphTypeEnum.ImpedanceImag:
                    numelements = 1;
                    firstpad = 0;
                    secondpad = 14;
                    firstType = NoFormat;
                    secondType = ExponentialFormat;
                    strgraph = "IMPEDANCE.IMAG";
                    firstname = "";
                    secondname = "REACTANCE";
                    dither = GraphDither.Second;
                    break;
                case GraphTypeEnum.ImpedanceMag:
                    numelements = 1;
                    firstpad = 14;
                    secondpad = 0;
                    firstType = ExponentialFormat;
                    secondType = NoFormat;
                    strgraph = "IMPEDANCE.MAG";
                    firstname = "IMPEDANCE";
                    secondname = "";
                    dither = GraphDither.Second;
                    break;
                case GraphTypeEnum.Inductance:
                    numelements = 1;
                    firstpad = 14;
                    secondpad = 0;
                    firstType = ExponentialFormat;
                    secondType = ExponentialFormat;
                    strgraph = "INDUCTANCE";
                    firstname = "INDUCTANCE";
                    secondname = "";
                    dither = GraphDither.Second;
                    break;
                case GraphTypeEnum.Capacitance:
                    numelements = 1;
                    firstpad = 14;
                    secondpad = 0;
                    firstType = ExponentialFormat;
                    secondType = ExponentialFormat;
                    strgraph = "CAPACITANCE";
                    firstname = "CAPACITANCE";
                    secondname = "";
                    dither = GraphDither.Second;
                    break;
                case GraphTypeEnum.AMAM:
                    numelements = 1;
                    firstpad = 14;
                    secondpad = 0;
                    firstType = ExponentialFormat;
                    secondType = NoFormat;
                    strgraph = "AMAM";
                    firstname = "AMAM";
                    secondname = "";
                    dither = GraphDither.First;
                    break;
                // Any graph type not listed gives zero elements, empty names and formats, zero
                // pads and no dither.
                default:
                    numelements = 0;
                    firstpad = 0;
                    secondpad = 0;
                    firstType = NoFormat;
                    secondType = NoFormat;
                    strgraph = "NO.DISPLAY.TYPE";
                    firstname = "";
                    secondname = "";
                    dither = GraphDither.None;
                    break;
            }

            // The format codes are turned into strings only once, after the switch has settled
            // both codes.
            firstformat = type2string(firstType);
            secondformat = type2string(secondType);

            // Empty names stay empty, so an unused column never gets a bare trace number. For
            // example, LogMag with trace 2 gives "LOGMAG2".
            if (firstname != "")
            {
                firstname += trace.ToString();
            }

            if (secondname != "")
            {
                // Only the exact name "PHASE" gets the degree suffix: Phase with trace 3 gives
                // "PHASE3.DEG". Other names such as "GROUPDELAY" become "GROUPDELAY3".
                if (secondname == "PHASE")
                {
                    secondname += trace.ToString();
                    secondname += ".DEG";
                }
                else
                {
                    secondname += trace.ToString();
                }
            }
        }

        /// <summary>
        /// Maps a format code to a composite format string. The alignment of 0 adds no padding;
        /// column widths come from the pad fields instead.
        /// </summary>
        private string type2string(int stringtype)
        {
            string format = "";
            switch (stringtype)
            {
                case ExponentialFormat:
                    // E6 gives six decimals and an exponent of at least three digits, so 0.5
                    // formats as "5.000000E-001".
                    format = "{0,0:E6}";
                    break;
                case FixedFormat:
                    // F7 gives fixed notation with seven decimals, so 0.5 formats as "0.5000000".
                    format = "{0,0:F7}";
                    break;
                // NoFormat and any other code give an empty string.
                default:
                    format = "";
                    break;
            }
            return format;
        }
    }
}
