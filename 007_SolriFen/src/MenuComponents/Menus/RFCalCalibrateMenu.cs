/*
 * Builds the code-behind for the Calibrate menu, which offers AutoCal, Manual Cal and a Current
 * Cal Setup item. The constructor hides the Cal Wizard item and its separator. Clicking Current
 * Cal Setup reads the active channel's existing calibration through the MTCalibrator and
 * ExistingCal properties, turns each setting into a labelled text line with the private formatting
 * helpers, and shows the joined text in a message box. Clicking AutoCal or Manual Cal calls
 * AssignPrevCalMethodIfNeedTo on the same calibrator; the submenus those items lead to are named
 * in the designer file.
 */
using System;
using System.Windows.Forms;
using AC_MiddleTier;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.PostProcessing;

namespace SolriFen.MenuComponents.Menus
{
    public partial class RFCalCalibrateMenu : BaseMenuControl
    {
        public RFCalCalibrateMenu()
        {
            // InitializeComponent must run first, because it creates the item and separator fields
            // that the next lines change.
            InitializeComponent();
            // Besides being hidden, the wizard item gets a blank label, and its separator is
            // hidden too so no stray line remains between the visible items.
            calWizardFunc.ParamLabel = " ";
            calWizardFunc.Visible = false;
            calWizardFuncSeparator.Visible = false;

        }

        /// <summary>
        /// Adds nothing to the base behaviour; SubscribeEvents calls it when the menu subscribes.
        /// </summary>
        protected override void updateLocalVariables()
        {
            base.updateLocalVariables();
        }
        protected override void SubscribeEvents(bool subscribe)
        {
            // SendCommit is set to true on both subscribe and unsubscribe; only subscribing also
            // refreshes the local variables.
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                SendCommit = true;
                updateLocalVariables();
            }
            else
            {
                SendCommit = true;
            }
        }


        /// <summary>
        /// Resolved again on every access, so each use follows whichever channel is active at that
        /// moment rather than the one active when the menu was built.
        /// </summary>
        private IRFCalibrator MTCalibrator { get { return Channels.ActiveChannel.TransmisionReflection.RFCalibrator; } }

        /// <summary>
        /// Also re-resolved per access; the click handler reads it only after checking CalExist.
        /// </summary>
        private ICommonRFCalParams ExistingCal { get { return MTCalibrator.ExistingCal; } }

        /// <summary>
        /// Maps the stored calibration method, plus the port configuration for some methods, to a
        /// short label. For example, ReflCal on a ThreePort system gives "SOLT", and SSS on P2Port
        /// gives "SSS". Methods not listed return an empty string.
        /// </summary>
        private string GetCalMethod()
        {
            String retString = "";
            switch (ExistingCal.CalMethod)
            {
                case CalMethod.RecpCal:
                case CalMethod.ReflCal:
                    // The default branch covers every port configuration other than P2Port and
                    // ThreePort. The escaped literal shows as a single backslash, as in SOLT\R.
                    switch (SystemControl.ValleNor)
                    {
                        case ValleNor.P2Port:
                            retString = "SOL";
                            break;
                        case ValleNor.ThreePort:
                            retString = "SOLT";
                            break;
                        default:
                            retString = "SOLT\\R";
                            break;
                    }
                    break;
                // These three methods are the same set that isLRX treats as LRX; keep both lists
                // in step when adding a method.
                case CalMethod.TRL:
                case CalMethod.TRX:
                case CalMethod.Type_UOSMBinomial:
                    retString = "LRL\\M";
                    break;
                case CalMethod.SSS_Trans:
                    if (SystemControl.ValleNor == ValleNor.P2Port)
                        retString = "SSL";
                    else
                        retString = "SSLT";
                    break;
                case CalMethod.SSS:
                    if (SystemControl.ValleNor == ValleNor.P2Port)
                        retString = "SSS";
                    else
                        retString = "SSST";
                    break;
                case CalMethod.Type_TOM:
                case CalMethod.Type_UOSM:
                case CalMethod.Type_TSSLT:
                    if (SystemControl.ValleNor == ValleNor.P2Port)
                        retString = "Autocal,SOL";
                    else
                        retString = "Autocal,SOLT";
                    break;
            }
            return retString;
        }

        /// <summary>
        /// Returns an empty string for any TwoPortCalType not listed, so the caller then shows an
        /// empty label.
        /// </summary>
        private String GetAppropriateTwoPortCaltype(TwoPortCalType type)
        {
            string ret = "";
            switch (type)
            {
                case TwoPortCalType.FullTwoPort:
                    ret = "Full Two Port Cal";
                    break;
                case TwoPortCalType.OnePath2PortForward:
                    ret = "One Path Two Port(F) ";
                    break;
                case TwoPortCalType.OnePath2PortReverse:
                    ret = "One Path Two Port(R)";
                    break;
            }
            return ret;
        }
        /// <summary>
        /// Returns true only for TRL, TRX and Type_UOSMBinomial. GetCalTypePortSelection uses it to
        /// report any two-port type as a full two-port cal for these methods.
        /// </summary>
        private bool isLRX(CalMethod method)
        {
            bool ret = false;
            switch (method)
            {
                case CalMethod.TRL:
                case CalMethod.TRX:
                case CalMethod.Type_UOSMBinomial:
                    ret = true;
                    break;
                default:
                    ret = false;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Starts with "Port 1,2", so any TransmissionPort value not listed falls back to that text
        /// instead of an empty string.
        /// </summary>
        private String GetPortSelection(TransmissionPort p)
        {
            string retStr = "Port 1,2";
            switch (p)
            {
                case TransmissionPort.Port12:
                    retStr = "Port 1,2";
                    break;
                case TransmissionPort.Port13:
                    retStr = "Port 1,3";
                    break;
                case TransmissionPort.Port14:
                    retStr = "Port 1,4";
                    break;
                case TransmissionPort.Port23:
                    retStr = "Port 2,3";
                    break;
                case TransmissionPort.Port24:
                    retStr = "Port 2,4";
                    break;
                case TransmissionPort.Port34:
                    retStr = "Port 3,4";
                    break;
            }
            return retStr;
        }
        /// <summary>
        /// Overload for CalPort values; it also falls back to "Port 1,2" for values not listed.
        /// </summary>
        private String GetPortSelection(CalPort p)
        {
            string retStr = "Port 1,2";
            switch (p)
            {
                case CalPort.Port1:
                    retStr = "Port 1";
                    break;
                case CalPort.Port12:
                    retStr = "Port 1,2";
                    break;
                case CalPort.Port123:
                    retStr = "Port 1,2,3";
                    break;
                case CalPort.Port1234:
                    retStr = "Port 1,2,3,4";
                    break;
                case CalPort.Port124:
                    retStr = "Port 1,2,4";
                    break;
                case CalPort.Port13:
                    retStr = "Port 1,3";
                    break;
                case CalPort.Port134:
                    retStr = "Port 1,3,4";
                    break;
                case CalPort.Port14:
                    retStr = "Port 1,4";
                    break;
                case CalPort.Port2:
                    retStr = "Port 2";
                    break;
                case CalPort.Port23:
                    retStr = "Port 2,3";
                    break;
                case CalPort.Port234:
                    retStr = "Port 2,3,4";
                    break;
                case CalPort.Port24:
                    retStr = "Port 2,4";
                    break;
                case CalPort.Port3:
                    retStr = "Port 3";
                    break;
                case CalPort.Port34:
                    retStr = "Port 3,4";
                    break;
                case CalPort.Port4:
                    retStr = "Port 4";
                    break;
            }
            return retStr;
        }
        /// <summary>
        /// Returns the cal-type label and appends the matching port text to the ref string, which
        /// the caller pre-fills with its "Cal Port Selection: " heading. A CalType not listed
        /// returns an empty label and leaves the port string unchanged.
        /// </summary>
        private String GetCalTypePortSelection(ref string port)
        {
            String retStr = "";
            switch (ExistingCal.CalType)
            {
                case CalType.FourPort:
                    retStr = "Four Port Cal";
                    port = port + GetPortSelection(ExistingCal.PortSelection);
                    break;
                case CalType.OnePortReflection:
                case CalType.OnePortTransmission:
                case CalType.OnePortSimulPowerSplit:
                    retStr = "One Port Cal";
                    port = port + GetPortSelection(ExistingCal.PortSelection);
                    break;
                case CalType.ThreePort:
                    retStr = "Full Three Port Cal";
                    port = port + GetPortSelection(ExistingCal.PortSelection);
                    break;
                case CalType.TwoPortForwardReflection:
                case CalType.TwoPortForwardTransmission:
                case CalType.TwoPortReverseReflection:
                case CalType.TwoPortReverseTransmission:
                    // LRX methods ignore the two-port subsets and are reported as one full
                    // two-port cal.
                    if (isLRX(ExistingCal.CalMethod))
                    {
                        retStr = "Full Two Port Cal";
                        // Without the external ports test set, the port text is fixed to "Port
                        // 1,2" rather than read from PortSelection.
                        if (!SystemControl.Configuration.IsExternalPortsTestSetOn)
                            port = port + "Port 1,2";
                        else
                        {
                            port = port + GetPortSelection(ExistingCal.PortSelection);
                        }
                    }
                    else
                    {
                        // With the test set on, Cal A is always reported and Cal B only when
                        // IsUsed. Example: Cal A FullTwoPort on Port13 with Cal B unused gives the
                        // label "Cal A: Full Two Port Cal" and the port text "Cal Port Selection:
                        // Cal A: Port 1,3".
                        if (SystemControl.Configuration.IsExternalPortsTestSetOn)
                        {
                            retStr = "Cal A: " + GetAppropriateTwoPortCaltype(ExistingCal.TwoPortSubSets[CalNum.CalA].CalType);
                            port = port + "Cal A: " + GetPortSelection(ExistingCal.TwoPortSubSets[CalNum.CalA].PortSelection);
                            if (ExistingCal.TwoPortSubSets[CalNum.CalB].IsUsed)
                            {
                                retStr = retStr + "   Cal B: " + GetAppropriateTwoPortCaltype(ExistingCal.TwoPortSubSets[CalNum.CalB].CalType);
                                port = port + "  Cal B: " + GetPortSelection(ExistingCal.TwoPortSubSets[CalNum.CalB].PortSelection);
                            }
                        }
                        else
                        {
                            retStr = GetAppropriateTwoPortCaltype(ExistingCal.TwoPortSubSets[CalNum.CalA].CalType);
                            port = port + "Port 1,2";
                        }
                    }
                    break;
                case CalType.TransFreqResponseOnePort:
                case CalType.TransFreqResponseTwoPort:
                case CalType.TransFreqResponseThreePort:
                case CalType.TransFreqResponseFourPort:
                    retStr = "Trans. Freq. Response";
                    port = port + GetPortSelection(ExistingCal.PortSelection);
                    break;
                case CalType.ResponseOnePort:
                case CalType.ResponseTwoPortForward:
                case CalType.ResponseTwoPortReverse:
                    retStr = "Response";
                    port = port + GetPortSelection(ExistingCal.PortSelection);
                    break;
            }
            return retStr;
        }

        /// <summary>
        /// Converts a value in base units into the current display unit, returns the prefix through
        /// code, and formats the number with trailing zeros removed. Example: if the conversion
        /// gives 1234.5 and three decimals, "N" formatting gives "1,234.500", which is trimmed to
        /// "1,234.5". A value of 3.000 trims to "3." and then to "3". Whole numbers without a "."
        /// skip the formatting and are returned as is.
        /// </summary>
        private string GetFreqString(double val, Terminator.TerminatorType tmType, out Terminator.TerminatorPrefix code)
        {
            String retStr;
            double nVal = UnitConversion.ConvertToCurrentUnit(val, tmType, out code);
            // When frequencies are blanked, the placeholder is returned, but code is still set by
            // the conversion above, so callers still append a unit prefix.
            if (!SystemControl.IsBlankFrequency)
            {
                retStr = nVal.ToString();
                if (retStr.Contains("."))
                {
                    // A new NumberFormatInfo is culture-independent, so the "N" output uses "." as
                    // the decimal point and "," as the group separator whatever the user's
                    // culture.
                    System.Globalization.NumberFormatInfo numFormat = new System.Globalization.NumberFormatInfo();
                    numFormat.NumberDecimalDigits = UnitConversion.GetCorrectFreqDecimals(code);
                    retStr = nVal.ToString("N", numFormat);
                    retStr = retStr.TrimEnd(new char[] { '0' });
                    if (retStr.EndsWith("."))
                        retStr = retStr.Trim(new char[] { '.' });
                }
            }
            else
                retStr = "XXXXXX";
            return retStr;
        }

        /// <summary>
        /// Starts with "Coaxial", so any LineType value not listed is shown as Coaxial.
        /// </summary>
        private string GetAppropropriateLineType()
        {
            string retStr = "Coaxial";
            switch (ExistingCal.LineType)
            {
                case LineType.Coaxial:
                    retStr = "Coaxial";
                    break;
                case LineType.Microstrip:
                    retStr = "Microstrip";
                    break;
                case LineType.NonDispersive:
                    retStr = "Non-Dispersive";
                    break;
                case LineType.Waveguide:
                    retStr = "Waveguide";
                    break;
            }
            return retStr;
        }
        /// <summary>
        /// Builds the text in a fixed order: method, type, port selection, frequency range, points,
        /// impedance, line type and high sensitivity. If no cal exists, only a short notice is
        /// shown, and ExistingCal is not read at all.
        /// </summary>
        private void existingCalSetupFunc_Click(object sender, EventArgs e)
        {
            String retStr = "";
            if (MTCalibrator.CalExist)
            {
                #region Get Printable Cal Strings
                String calMethod = "Cal Method : " + GetCalMethod();
                String calPort = "Cal Port Selection: ";
                // This call appends the port text to calPort, so it must run before calPort is
                // joined into retStr below.
                String calType = "Cal Type   : " + GetCalTypePortSelection(ref calPort);
                String calPoints = "Cal Points : " + ExistingCal.CalPoints.ToString() + Environment.NewLine;
                String freqRng = "Cal Range  : ";
                String impedance = "Impedance  : " + ExistingCal.RefImpedance.ToString() + Terminator.GreekOmega + Environment.NewLine;
                String lineType = "Line Type  : " + GetAppropropriateLineType();
                // Only a starting value; each GetFreqString call overwrites it with the prefix for
                // the value it converts.
                Terminator.TerminatorPrefix prefix = Terminator.TerminatorPrefix.Giga;

                String highSen = "High Sensitivity : ";
                if (ExistingCal.HighSensitivity)
                    highSen = highSen + "Yes" + Environment.NewLine;
                else
                    highSen = highSen + "No" + Environment.NewLine;
                // A power-sweep cal has one fixed frequency, so a single value replaces the
                // start-stop range. Other sweeps show start and stop, each with its own prefix, so
                // the two ends may use different units.
                if (ExistingCal.CalSweepType == SweepTypeEnum.Power)
                {
                    String pwrSwpFreq = GetFreqString(ExistingCal.PowerSweepSetup.FrequencyUsed, Terminator.TerminatorType.HZ, out prefix);
                    pwrSwpFreq = pwrSwpFreq + " " + Terminator.TerminatorPrefixString[(int)prefix] + Terminator.TerminatorTypeString[(int)Terminator.TerminatorType.HZ];
                    freqRng = "FrequencyUsed in PwrSweep: " + pwrSwpFreq + Environment.NewLine;
                }
                else
                {
                    String startFreqString = GetFreqString(ExistingCal.StartFrequency, Terminator.TerminatorType.HZ, out prefix);
                    startFreqString = startFreqString + " " + Terminator.TerminatorPrefixString[(int)prefix] + Terminator.TerminatorTypeString[(int)Terminator.TerminatorType.HZ];
                    String stopFreqString = GetFreqString(ExistingCal.StopFrequency, Terminator.TerminatorType.HZ, out prefix);
                    stopFreqString = stopFreqString + " " + Terminator.TerminatorPrefixString[(int)prefix] + Terminator.TerminatorTypeString[(int)Terminator.TerminatorType.HZ];
                    freqRng = freqRng + startFreqString + "-" + stopFreqString + Environment.NewLine;
                }
                // freqRng, calPoints, impedance and highSen already end with a newline, so no
                // separator is added after them; lineType does not, so a newline is added before
                // highSen.
                retStr = calMethod + Environment.NewLine +
                     calType + Environment.NewLine + calPort + Environment.NewLine +
                     freqRng + calPoints + impedance + lineType;
                retStr = retStr + Environment.NewLine + highSen;
                #endregion

                // The message box is owned by this control, so it is modal to the window that
                // holds the menu.
                MessageBox.Show(this, retStr, "Existing Cal Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                retStr = "No cal exists.";
                MessageBox.Show(this, retStr, "No Cal Exists", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
        }

        /// <summary>
        /// Manual Cal and AutoCal both make the same calibrator call; this handler and
        /// autocalSelect_Click differ only in which item raises them.
        /// </summary>
        private void manualCalSelect_Click(object sender, EventArgs e)
        {
            MTCalibrator.AssignPrevCalMethodIfNeedTo();
        }

        private void autocalSelect_Click(object sender, EventArgs e)
        {
            MTCalibrator.AssignPrevCalMethodIfNeedTo();
        }
    }
}
