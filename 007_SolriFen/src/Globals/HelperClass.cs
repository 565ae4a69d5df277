/*
 * Gathers static helpers that the GUI layer uses to turn middle-tier enums and instrument state
 * into display strings, unit terminators, menu names and drop-down indexes, and to run a few modal
 * prompts. Many methods are switch tables with a fallback case, so an unlisted enum value maps to
 * a fixed default instead of throwing. GetCorrectFreqMenu sends linear, log and power-slope sweeps
 * through GetAppropriateFreqMenuForCw, and GetAppropriateTerminatorBaseOnGraphType hands Real and
 * Imaginary graphs to GetAppropRealGraphtypeTerminator. GetAppropriateModBBSelection,
 * GetIndexForModdBBSel and NeededToDisabledCondorDropDownList each read Settings.Default.DebugUI
 * to pick one of two index layouts, so their results line up only while that setting stays the
 * same. Message boxes and dialogs are shown modally and block the caller until closed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Utilities;
using static AC_MiddleTierPublic.Utilities.Terminator;
using GUIEnum = SolriFen.GUIEnum;
using System.IO;
using static AC_MiddleTierPublic.TestSetConst;
using SolriFen.Utilities;
using SolriFen.TablesDialogsComponents.Dialogs.Utilities;
using SolriFen.Properties;
using AC_MiddleTierPublic.PostProcessing;
using SolriFen.MenuComponents;

namespace SolriFen.Globals
{
    internal static class HelperClass
    {
        public const int FREQCOL_MAXDECIMALPLACES = 9;
        public const int LOSSCOL_MAXDECIMALPLACES = 6;
        public const int TEXTBOXCOL_MAXDECIMALPLACES = 4;

        /// <summary>
        /// Returns Volt only when all of these hold: the trace is non-null, its response is
        /// ResponseEnum.Real driven from PortNumberEnum.Int0, the system is in MaintenanceON, and
        /// the troubleshooting mode is anything but FrontPanelCal. In every other case it returns
        /// Undefined. The test is on the trace's response parameter and not on the graph type, so
        /// an Imaginary graph of a Real response can also get Volt.
        /// </summary>
        static public TerminatorType GetAppropRealGraphtypeTerminator(ITrace ActiveTrace, ISystemControl SystemControl)
        {
            TerminatorType tm = TerminatorType.Undefined;
            // SystemControl is dereferenced only inside this guard and the response check, so a
            // null SystemControl goes unnoticed when the trace is null or its response does not
            // match.
            if (ActiveTrace != null)
            {
                if (ActiveTrace.Response.ParamName == ResponseEnum.Real && ActiveTrace.Response.DrivingPort == PortNumberEnum.Int0)
                {
                    if (SystemControl.SystemState == SystemStateEnum.MaintenanceON && SystemControl.Diagnostics.TroubleShooting.TroubleshootingMode != TroubleShootingMode.FrontPanelCal)
                        tm = TerminatorType.Volt;
                }
            }
            return tm;
        }

        /// <summary>
        /// Both ref outputs are assigned on every path, and every branch sets the prefix to
        /// Unitless, so only tmType varies with the graph type. For example, GroupDelay yields
        /// SecDelay, and any graph type not listed falls to dB through the default case.
        /// </summary>
        static public void GetAppropriateTerminatorBaseOnGraphType(GraphTypeEnum type, ref TerminatorType tmType, ref TerminatorPrefix tmPrefix, 
            ISystemControl sysCtrl, ITrace trace)
        {
            switch (type)
            {
                case GraphTypeEnum.Phase:
                    tmType = TerminatorType.Deg;
                    tmPrefix = TerminatorPrefix.Unitless;
                    break;
                case GraphTypeEnum.LogMagPhase:
                case GraphTypeEnum.LogPolar:
                    tmType = TerminatorType.dB;
                    tmPrefix = TerminatorPrefix.Unitless;
                    break;
                case GraphTypeEnum.Smith:
                case GraphTypeEnum.SmithAdmittance:
                case GraphTypeEnum.LinPolar:
                // Smith, polar, impedance, admittance-free circuit quantities and the time-domain
                // linear and Smith graphs all get Undefined as the terminator type.
                case GraphTypeEnum.RealImaginary:
                case GraphTypeEnum.ImpedanceReal:
                case GraphTypeEnum.ImpedanceImaginary:
                case GraphTypeEnum.ImpedanceRealImaginary:
                case GraphTypeEnum.ImpedanceMag:
                case GraphTypeEnum.Inductance:
                case GraphTypeEnum.Capacitance:
                case GraphTypeEnum.Resistance:
                case GraphTypeEnum.Reactance:
                case GraphTypeEnum.Conductance:
                case GraphTypeEnum.Susceptance:
                case GraphTypeEnum.TimeDomainLinMag:
                case GraphTypeEnum.TimeDomainSmith:
                    tmType = TerminatorType.Undefined;
                    tmPrefix = TerminatorPrefix.Unitless;
                    break;
                case GraphTypeEnum.GroupDelay:
                    tmType = TerminatorType.SecDelay;
                    tmPrefix = TerminatorPrefix.Unitless;
                    break;
                case GraphTypeEnum.LinMag:
                case GraphTypeEnum.LinMagPhase:
                    tmType = TerminatorType.Abs;
                    tmPrefix = TerminatorPrefix.Unitless;
                    break;
                case GraphTypeEnum.Real:
                case GraphTypeEnum.Imaginary:
                    // These two graph types depend on the live trace and system state instead of a
                    // fixed unit.
                    tmType = GetAppropRealGraphtypeTerminator(trace, sysCtrl);
                    tmPrefix = TerminatorPrefix.Unitless;
                    break;
                case GraphTypeEnum.SWR:
                    tmType = TerminatorType.Ratio;
                    tmPrefix = TerminatorPrefix.Unitless;
                    break;
                case GraphTypeEnum.AdmittanceReal:
                case GraphTypeEnum.AdmittanceImaginary:
                case GraphTypeEnum.AdmittanceRealImaginary:
                case GraphTypeEnum.AdmittanceMag:
                    tmType = TerminatorType.Siemens;
                    tmPrefix = TerminatorPrefix.Unitless;
                    break;
                case GraphTypeEnum.TDRImpedanceOhms:
                    tmType = TerminatorType.Ohm;
                    tmPrefix = TerminatorPrefix.Unitless;
                    break;
                case GraphTypeEnum.TDRImpedanceKOhms:
                    tmType = TerminatorType.KOhm;
                    tmPrefix = TerminatorPrefix.Unitless;
                    break;
                case GraphTypeEnum.LogMag:
                case GraphTypeEnum.TimeDomainLogMag:
                case GraphTypeEnum.TimeDomainLogMagPhase:
                default:
                    tmType = TerminatorType.dB;
                    tmPrefix = TerminatorPrefix.Unitless;
                    break;
            }
        }

        /// <summary>
        /// Maps the zero-based port enum to a one-based display number: Int0 gives "1", Int1 gives
        /// "2", Int2 gives "3", Int3 gives "4". Any other value also falls to "1", so an unexpected
        /// port shows as port 1.
        /// </summary>
        static public string GetPortNumString(PortNumberEnum p)
        {
            string result = string.Empty;

            switch (p)
            {
                case PortNumberEnum.Int1:
                    result = "2";
                    break;
                case PortNumberEnum.Int2:
                    result = "3";
                    break;
                case PortNumberEnum.Int3:
                    result = "4";
                    break;
                case PortNumberEnum.Int0:
                default:
                    result = "1";
                    break;
            }
            return result;
        }

        /// <summary>
        /// Rounds values above 1000 to three decimals in thousands, which keeps at most three
        /// digits after the kilo point. Example: 12345.6789 becomes 12.3456789, then 12.346, then
        /// about 12346. Values of 1000 or less, including negatives, come back unchanged.
        /// Math.Round here uses the default round-half-to-even rule.
        /// </summary>
        static public double RoundOffNumberForOhms(double num)
        {
            if (num > 1000)
            {
                num /= 1000;
                num = Math.Round(num, 3);
                num *= 1000;
            }
            return num;
        }
		
		/// <summary>
		/// Example: PortNumberEnum.Int2 gives "Port 3".
		/// </summary>
		static public string GetPortStrWithAppendedPort(PortNumberEnum p)
        {
            return "Port " + GetPortNumString(p);
        }

        /// <summary>
        /// Unlisted TraceEnum values fall to "Tr 16" through the default case, so the initial "Tr
        /// 1" is returned only for Tr1 itself.
        /// </summary>
        static public String GetAppropriateTraceString(TraceEnum tr)
        {
            string output = "Tr 1";

            switch (tr)
            {
                case TraceEnum.Tr1:
                    output = "Tr 1";
                    break;
                case TraceEnum.Tr2:
                    output = "Tr 2";
                    break;
                case TraceEnum.Tr3:
                    output = "Tr 3";
                    break;
                case TraceEnum.Tr4:
                    output = "Tr 4";
                    break;
                case TraceEnum.Tr5:
                    output = "Tr 5";
                    break;
                case TraceEnum.Tr6:
                    output = "Tr 6";
                    break;
                case TraceEnum.Tr7:
                    output = "Tr 7";
                    break;
                case TraceEnum.Tr8:
                    output = "Tr 8";
                    break;
                case TraceEnum.Tr9:
                    output = "Tr 9";
                    break;
                case TraceEnum.Tr10:
                    output = "Tr 10";
                    break;
                case TraceEnum.Tr11:
                    output = "Tr 11";
                    break;
                case TraceEnum.Tr12:
                    output = "Tr 12";
                    break;
                case TraceEnum.Tr13:
                    output = "Tr 13";
                    break;
                case TraceEnum.Tr14:
                    output = "Tr 14";
                    break;
                case TraceEnum.Tr15:
                    output = "Tr 15";
                    break;
                case TraceEnum.Tr16:
                default:
                    output = "Tr 16";
                    break;
            }
            return output;
        }

        /// <summary>
        /// Every path assigns sparamStr, so the "S13" seed is never what comes back for anything
        /// but S13. Any ResponseEnum value that is not one of the listed S-parameters, such as
        /// Real, comes back as "S44".
        /// </summary>
        static public string GetAppropriateSparamString(ResponseEnum val)
        {
            string sparamStr = "S13";

            switch (val)
            {
                case ResponseEnum.S11:
                    sparamStr = "S11";
                    break;
                case ResponseEnum.S12:
                    sparamStr = "S12";
                    break;
                case ResponseEnum.S21:
                    sparamStr = "S21";
                    break;
                case ResponseEnum.S22:
                    sparamStr = "S22";
                    break;
                case ResponseEnum.S13:
                    sparamStr = "S13";
                    break;
                case ResponseEnum.S23:
                    sparamStr = "S23";
                    break;
                case ResponseEnum.S31:
                    sparamStr = "S31";
                    break;
                case ResponseEnum.S32:
                    sparamStr = "S32";
                    break;
                case ResponseEnum.S33:
                    sparamStr = "S33";
                    break;
                case ResponseEnum.S14:
                    sparamStr = "S14";
                    break;
                case ResponseEnum.S24:
                    sparamStr = "S24";
                    break;
                case ResponseEnum.S34:
                    sparamStr = "S34";
                    break;
                case ResponseEnum.S41:
                    sparamStr = "S41";
                    break;
                case ResponseEnum.S42:
                    sparamStr = "S42";
                    break;
                case ResponseEnum.S43:
                    sparamStr = "S43";
                    break;
                case ResponseEnum.S44:
                default:
                    sparamStr = "S44";
                    break;
            }
            return sparamStr;
        }

        /// <summary>
        /// Phase offset is enabled only when all five conditions hold together: the second source
        /// is enabled, multiple sources are on, the TMS mode is MXM, and both internal sources are
        /// Active. Automatic or Inactive on either source disables it.
        /// </summary>
        static public bool ShouldPhaseOffsetBeEnabled(bool multipleSourceOn, TMSState tmsMode, IntSrcStateEnum src1State, IntSrcStateEnum src2State, bool secondSourceEnabled)
        {
            bool enablePhaseOffset = false;
            if (secondSourceEnabled && multipleSourceOn && tmsMode == TMSState.MXM && src1State == IntSrcStateEnum.Active && src2State == IntSrcStateEnum.Active)
            {
                enablePhaseOffset = true;
            }
            return enablePhaseOffset;
        }

        /// <summary>
        /// Asks only when the engine is on. Choosing Yes switches it off; choosing No leaves it on.
        /// Nothing is returned, so a caller that needs to know the outcome must read EDEEngine.IsOn
        /// afterwards.
        /// </summary>
        public static void PromptToTurnEDEOff(IEmbeddingDeembedding EDEEngine)
        {
            if (EDEEngine.IsOn)
            {
                DialogResult promptResult = DialogResult.None;
                promptResult = MessageBox.Show("Embedding/Deembedding is currently on.  Do you want to turn that off before performing network Extraction?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (promptResult == DialogResult.Yes)
                {
                    EDEEngine.IsOn = false;
                }
            }
        }

        /// <summary>
        /// Rounds the control's value to the number of decimals it displays, using
        /// round-half-to-even. Example: with DecimalPlaces 2, 1.005 becomes 1.00 and 1.015 becomes
        /// 1.02. Setting NumericUpDown.Value outside Minimum..Maximum throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static void PerformNeededRounding(NumericUpDown item)
        {
            item.Value = Math.Round(item.Value, item.DecimalPlaces);
        }

        /// <summary>
        /// Same rounding as the NumericUpDown overload, applied to the menu item's DNumericVal and
        /// DecimalPlaces.
        /// </summary>
        public static void PerformNeededRounding(NumericRMenuItem item)
        {
            item.DNumericVal = Math.Round(item.DNumericVal, item.DecimalPlaces);
        }

        /// <summary>
        /// Picks the frequency menu name for linear, log or power-slope sweeps. A calibration that
        /// is active and was taken in CW mode usually forces the single-CW menu. The pulse and
        /// fast-CW measurement types can choose the pulse-CW menu instead. Anything not matched
        /// keeps "LinLogFrequencyMenu".
        /// </summary>
        static public string GetAppropriateFreqMenuForCw(IChannel ch)
        {
            string selectStr = "LinLogFrequencyMenu";

            // The pulse result is kept as chosen; the branches below apply only to other
            // measurement types.
            if (ch.ApplicationMeasurementType == ApplicationMeasurementEnum.PulseMeasure)
            {
                // && checks CalStatus first, so ExistingCal is read only when a calibration is
                // active.
                if (ch.TransmisionReflection.RFCalibrator.CalStatus && ch.TransmisionReflection.RFCalibrator.ExistingCal.CwMode)
                {
                    // A pulse calibration whose setup is PIP (IsNotPIP false) gives the single-CW
                    // menu; a non-PIP one gives the pulse-CW menu.
                    if (!ch.TransmisionReflection.RFCalibrator.ExistingCal.PulseCalSetup.IsNotPIP)
                    {
                        selectStr = "SingleCwFrequencyMenu";
                    }
                    else
                    {
                        selectStr = "LinLogFrequencyPulseCwMenu";
                    }
                }
                else if (ch.CurrentApplication.PulseSetup != null && ch.CurrentApplication.PulseSetup.IsNotPIP && ch.CurrentApplication.PulseSetup.PulseMode != PulseMode.PIP)
                {
                    selectStr = "LinLogFrequencyPulseCwMenu";
                }
            }
            else if (ch.ApplicationMeasurementType == ApplicationMeasurementEnum.FastCWMeasure && ch.CurrentApplication.AdvancedFastCWSetup != null)
            {
                if (ch.TransmisionReflection.RFCalibrator.CalStatus && ch.TransmisionReflection.RFCalibrator.ExistingCal.CwMode)
                {
                    selectStr = "SingleCwFrequencyMenu";
                }
                else
                {
                    selectStr = "LinLogFrequencyPulseCwMenu";
                }
            }
            else
            {
                // Without a CW-mode calibration the general case keeps the default linear/log
                // menu.
                if (ch.TransmisionReflection.RFCalibrator.CalStatus && ch.TransmisionReflection.RFCalibrator.ExistingCal.CwMode)
                    selectStr = "SingleCwFrequencyMenu";
            }

            return selectStr;
        }

        /// <summary>
        /// lengthCol is the column's name, looked up through the Columns string indexer. Only the
        /// three listed representations change the header; any other value leaves the existing
        /// header text as it was.
        /// </summary>
        static public void SetHeaderTitleForLRLAndMTRL(DataGridView gridBox, LRXLineRepresentation lRXLineRepresentation, string lengthCol, string effLenTitle, string delayTitle, string phyTitle)
        {
            switch (lRXLineRepresentation)
            {
                case LRXLineRepresentation.Equivalent_Delay:
                    gridBox.Columns[lengthCol].HeaderText = delayTitle;
                    break;
                case LRXLineRepresentation.Effective_Length:
                    gridBox.Columns[lengthCol].HeaderText = effLenTitle;
                    break;
                case LRXLineRepresentation.Physical_Length:
                    gridBox.Columns[lengthCol].HeaderText = phyTitle;
                    break;
            }
        }

        /// <summary>
        /// Linear and log share one help tag, and both segmented types share another, as do both
        /// power-based types. Any other sweep type returns an empty string.
        /// </summary>
        static public string GetHTMLHelpTagStrForSweepType(SweepTypeEnum sweepType)
        {
            switch (sweepType)
            {
                case SweepTypeEnum.Linear:
                case SweepTypeEnum.Log:
                    return "FreqBasedSweep";
                case SweepTypeEnum.LinearSegmented:
                case SweepTypeEnum.SegmentIndexed:
                    return "SegBasedSweep";
                case SweepTypeEnum.PowerSweep:
                case SweepTypeEnum.PowerSlope:
                    return "PowerBasedSweep";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Unlisted RFLevelDip values fall to "ON" through the default case.
        /// </summary>
        static public string GetRFLevelDipSelection(RFLevelDip rfLevelDip)
        {
            string result = "";
            switch (rfLevelDip)
            {
                case RFLevelDip.Off:
                    result = "OFF";
                    break;
                case RFLevelDip.TRM:
                    result = "OFF For CW Retrace";
                    break;
                case RFLevelDip.On:
                default:
                    result = "ON";
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Only Linear, Log and PowerSlope depend on the channel's CW and calibration state,
        /// through GetAppropriateFreqMenuForCw. Each segmented type and PowerSweep maps to its own
        /// menu name, and any other sweep type returns an empty string.
        /// </summary>
        static public string GetCorrectFreqMenu(SweepTypeEnum type, IChannel ch)
        {
            string selectStr = "";

            switch (type)
            {
                case SweepTypeEnum.Linear:
                case SweepTypeEnum.Log:
                case SweepTypeEnum.PowerSlope:
                    selectStr = "LinLogFrequencyMenu";
                    selectStr = GetAppropriateFreqMenuForCw(ch);
                    break;
                case SweepTypeEnum.LinearSegmented:
                    selectStr = "LinSegSweepFrequencyMenu";
                    break;
                case SweepTypeEnum.SegmentIndexed:
                    selectStr = "LinIndexedSegSweepFrequencyMenu";
                    break;
                case SweepTypeEnum.PowerSweep:
                    selectStr = "PowerSweepFrequencyMenu";
                    break;
            }

            return selectStr;
        }

        /// <summary>
        /// IsVDI is checked before IsOML, so a setup reporting both is labelled through the VDI
        /// table. Neither flag gives "N/A".
        /// </summary>
        static public String GetExtModuleStr(IExternalModuleTestBandSetup tc)
        {
            string testBand = "";
            if (tc.IsVDI)
            {
                // The suffix is picked from the module type before the band is looked up, and it
                // is appended even when the band is not listed. Example: VDIE1 on a VDI2 module
                // gives "WR-10 ,-24G", and an unlisted band gives just " ,-24G".
                string portStr = " ,-20G";
                if (tc.VDITestSetAccess.ModuleType == VDIModuleType.VDI2)
                {
                    portStr = " ,-24G";
                }
                // This switch has no default, so an unlisted VDI band leaves testBand empty before
                // the suffix is added.
                switch (tc.VDIBandId)
                {
                    case VDITestSetBand.VDIE1:
                        testBand = "WR-10";
                        break;
                    case VDITestSetBand.VDIE2:
                        testBand = "WR-15";
                        break;
                    case VDITestSetBand.VDIUWB1:
                        testBand = "WR-01.0";
                        break;
                    case VDITestSetBand.VDIUWB2:
                        testBand = "WR-01.5";
                        break;
                    case VDITestSetBand.VDIUWB3:
                        testBand = "WR-02.2";
                        break;
                    case VDITestSetBand.VDIUWB4:
                        testBand = "WR-03.4";
                        break;
                    case VDITestSetBand.VDIUWB5:
                        testBand = "WR-04.3";
                        break;
                    case VDITestSetBand.VDIUWB6:
                        testBand = "WR-05.1";
                        break;
                    case VDITestSetBand.VDIUWB7:
                        testBand = "WR-06.5";
                        break;
                    case VDITestSetBand.VDIUWB8:
                        testBand = "WR-08";
                        break;
                    case VDITestSetBand.VDIA:
                        testBand = "WR-12";
                        break;
                    
                }
                testBand = testBand + portStr;
            }
            else if(tc.IsOML)
            {
                // Unlisted TestSetBand values fall to "WR-10 Extended", the same text as WR10E.
                switch (tc.BandId)
                {
                    case TestSetBand.WR15:
                        testBand = "WR-15";
                        break;
                    case TestSetBand.WR12:
                        testBand = "WR-12";
                        break;
                    case TestSetBand.WR12E:
                        testBand = "WR-12 Extended";
                        break;
                    case TestSetBand.WR10:
                        testBand = "WR-10";
                        break;
                    case TestSetBand.WR10E:
                        testBand = "WR-10 Extended";
                        break;
                    case TestSetBand.WR8:
                        testBand = "WR-08";
                        break;
                    case TestSetBand.WR6:
                        testBand = "WR-06";
                        break;
                    case TestSetBand.WR5:
                        testBand = "WR-05";
                        break;
                    case TestSetBand.WR3:
                        testBand = "WR-03";
                        break;
                    case TestSetBand.WR2p2:
                        testBand = "WR-02.2";
                        break;
                    case TestSetBand.WR1p5:
                        testBand = "WR-01.5";
                        break;
                    default:
                        testBand = "WR-10 Extended";
                        break;
                }
            }
            else
            {
                testBand = "N/A";
            }
            
            return testBand;
        }
        
        /// <summary>
        /// Updates lastDirectory only when the file's folder can be found and exists; otherwise the
        /// caller's value is left as it was. Example: a file path under a "data" folder sets
        /// lastDirectory to that folder. Path.GetDirectoryName returns null for a root path or null
        /// input, and those cases leave the ref untouched.
        /// </summary>
        static public void SetLastDirectoryPath(string fileName, ref string lastDirectory)
        {
            string tempPath = System.IO.Path.GetDirectoryName(fileName);
            if (tempPath != null && System.IO.Directory.Exists(tempPath))
            {
                lastDirectory = tempPath;
            }
        }

        /// <summary>
        /// An empty string means there is nothing to report. A non-empty message is both shown
        /// modally and written to the event log, in that order, so logging waits until the user
        /// dismisses the box. A null argument throws on the Equals call.
        /// </summary>
        static public void SendTMSInvalidPortConfigIfNeeded(string error)
        {
            if (!error.Equals(""))
            {
                MessageBox.Show(error, "True Mode Stimulus", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                ELWrapper.WriteErrorToEventLog(error);
            }
        }
        /// <summary>
        /// The dialog is skipped, and false returned, for an empty file name or the "Select File"
        /// placeholder. Otherwise the four map entries for Int0 to Int3 are overwritten from the
        /// dialog's properties however the dialog was closed, and true is returned. The dictionary
        /// indexer adds any of those keys that are missing.
        /// </summary>
        static public bool ReassignPortSelections(IDictionary<PortNumberEnum, PortNumberEnum> portAssignmentMap, string snpFile)
        {
            bool result = false;
            if (!string.IsNullOrEmpty(snpFile) && snpFile != "Select File")
            {
                ReassignPortsSelectionDlg portReassignment = new ReassignPortsSelectionDlg();
                // The extension test is case-insensitive, so both ".S3P" and ".s3p" mark the file
                // as three-port.
                portReassignment.IsS3PCharFile = Path.GetExtension(snpFile).ToLowerInvariant() == ".s3p";
                portReassignment.AssignInitialPort(portAssignmentMap);
                portReassignment.ShowDialog();
                portAssignmentMap[PortNumberEnum.Int0] = portReassignment.Port1Reassigned;
                portAssignmentMap[PortNumberEnum.Int1] = portReassignment.Port2Reassigned;
                portAssignmentMap[PortNumberEnum.Int2] = portReassignment.Port3Reassigned;
                portAssignmentMap[PortNumberEnum.Int3] = portReassignment.Port4Reassigned;
                result = true;
            }
            return result;
        }
        /// <summary>
        /// True only for the two TDR impedance graph types when the value is zero and the prefix is
        /// Unitless. double.Epsilon is the smallest positive double, so the magnitude test passes
        /// only for 0 or -0; a value such as 1e-300 does not count as zero here.
        /// </summary>
        static public bool CheckUpdateDefaultTerminatorPrefix(GraphTypeEnum graph, double dValue, TerminatorPrefix curTermPrefix)
        {
            bool updateDefaultLimits = false;
            if (graph == GraphTypeEnum.TDRImpedanceOhms || graph == GraphTypeEnum.TDRImpedanceKOhms)
            {
                if (Math.Abs(dValue) < double.Epsilon && curTermPrefix == TerminatorPrefix.Unitless)
                    updateDefaultLimits = true;
            }
            return updateDefaultLimits;
        }

        /// <summary>
        /// Only the prefix chosen by the unit conversion is kept; the converted number it returns
        /// is discarded. Convert.ToDecimal throws OverflowException if the float Resolution is NaN,
        /// infinite or outside the decimal range.
        /// </summary>
        static public TerminatorPrefix ActiveTraceResTermPrefix(TerminatorType type, ITrace activeTrace)
        {
            TerminatorPrefix tm = TerminatorPrefix.Undefined;
            float dValue = activeTrace.Scaling.Resolution;
            UnitConversion.ConvertToCurrentUnit(Convert.ToDecimal(dValue), type, out tm);
            return tm;
        }

        private static void WriteErrorToEventLog(string s, Exception ex)
        {
            ELWrapper.WriteErrorToEventLog(s, ex);
        }

        /// <summary>
        /// Returns true and sets pathName when the user confirms a file; returns false and leaves
        /// pathName unchanged on cancel. dataPath is created if missing and, since lastDirectory
        /// starts null, it is always the folder the dialog opens in.
        /// </summary>
        public static bool GetRecallPathName(string title, string filterStr, ref string pathName, string dataPath,
            string parentName)
        {
            OpenFileDialog dialog = new OpenFileDialog();

            string lastDirectory = null;

            bool fileSelected = true;

            try
            {
                dialog.Title = title;
                // Directory.CreateDirectory also creates any missing parent folders of dataPath.
                if (!System.IO.Directory.Exists(dataPath))
                {
                    System.IO.Directory.CreateDirectory(dataPath);
                }
                if ((lastDirectory == null) || (!System.IO.Directory.Exists(lastDirectory)))
                {
                    lastDirectory = dataPath;
                }
                dialog.FileName = "";
                dialog.InitialDirectory = lastDirectory;
                dialog.Filter = filterStr;
                dialog.FilterIndex = 1;
                // RestoreDirectory puts the process's current directory back after the dialog
                // closes, so browsing elsewhere does not change relative-path resolution.
                dialog.RestoreDirectory = true;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    pathName = dialog.FileName;
                    HelperClass.SetLastDirectoryPath(dialog.FileName, ref lastDirectory);
                }
                else
                {
                    fileSelected = false;
                }
            }
            catch (Exception e)
            {
                WriteErrorToEventLog("Error in obtaining data file: '" + dialog.FileName + "' in " + parentName, e);
            }

            return fileSelected;
        }
        /** Display unsuccelful recall error
         * 
         * */
        public static void ShowUnsuccessfulRecall(string infoStr)
        {
            System.Windows.Forms.MessageBox.Show(infoStr, "Recall Unsuccessful!", System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Error);
        }
        // Parse the given value based on decimal places and return it
        public static decimal ParseValue(DataGridViewCellFormattingEventArgs e, int decimalPlaces, string type, DataGridView gridView)
        {
            decimal retVal = 0;
            try
            {
                decimal value = 0;
                // Reads the raw cell value, not e.Value, and parses it with the current culture.
                // Example with decimalPlaces 4: "1.23456" becomes 1.2346, and "2.00005" becomes
                // 2.0000 because Decimal.Round rounds halves to even.
                if (decimal.TryParse(gridView[e.ColumnIndex, e.RowIndex].Value.ToString(), out value))
                {
                    retVal = Decimal.Round(value, decimalPlaces);
                }
                else
                {
                    // On bad input the user is told, the stored cell value is reset to 0, and the
                    // displayed value is also 0. Writing the cell can raise further grid events
                    // while formatting is still in progress.
                    MessageBox.Show("Incorrect format for " + type + " value", "Format Error", MessageBoxButtons.OK);
                    gridView[e.ColumnIndex , e.RowIndex].Value = 0;
                }
                e.Value = retVal;
                return retVal;
            }
            catch (Exception exc)
            {
                ELWrapper.WriteInfoToEventLog("Exception caught in ParseValue().", exc);
                return retVal;
            }
        }

        /// <summary>
        /// Inverse of GetSrcStateSelection. The string switch is case-sensitive, so "active" in
        /// lower case, an unknown string or null all fall to Automatic.
        /// </summary>
        static public IntSrcStateEnum GetSourceState(string source1Selection)
        {

            IntSrcStateEnum srcState;
            switch (source1Selection)
            {
                case "Auto":
                    srcState = IntSrcStateEnum.Automatic;
                    break;
                case "Active":
                    srcState = IntSrcStateEnum.Active;
                    break;
                case "Inactive":
                    srcState = IntSrcStateEnum.Inactive;
                    break;
                default:
                    srcState = IntSrcStateEnum.Automatic;
                    break;
            }

            return srcState;
        }

        /// <summary>
        /// Unlisted states fall to "Auto", the text GetSourceState maps back to Automatic.
        /// </summary>
        static public string GetSrcStateSelection(IntSrcStateEnum srcState)
        {
            string result = "";
            switch (srcState)
            {
                case IntSrcStateEnum.Active:
                    result = "Active";
                    break;
                case IntSrcStateEnum.Inactive:
                    result = "Inactive";
                    break;
                case IntSrcStateEnum.Automatic:
                default:
                    result = "Auto";
                    break;
            }
            return result;
        }

        /// <summary>
        /// When the source is inactive, isRFOn is ignored and the text always reports RF OFF.
        /// </summary>
        static public string GetExtSrcStateSelection(bool isActive, bool isRFOn)
        {
            string result = "";
            if (isActive)
            {
                if (isRFOn)
                    result = "Active / RF ON";
                else
                    result = "Active / RF OFF";
            }
            else
            {
                result = "Inactive / RF OFF";
            }
            return result;
        }

        /// <summary>
        /// The same int is read through one of two enum layouts chosen by Settings.Default.DebugUI.
        /// The DebugUI layout has the 175 GHz entries and the other does not, so the same index can
        /// mean different bands. An index that matches no entry in the active layout returns
        /// ModularBand.Undefined.
        /// </summary>
        static public ModularBand GetAppropriateModBBSelection(int index)
        {
            ModularBand modBB = ModularBand.Undefined;
            if (Settings.Default.DebugUI)
            {
                switch ((GUIEnum.CondorItemsDlg)index)
                {
                    case GUIEnum.CondorItemsDlg.BroadBandTo220GHz:
                        modBB = ModularBand.Modular_080_086_200To220_BroadBand;
                        break;
                    case GUIEnum.CondorItemsDlg.BroadBandTo175GHz:
                        modBB = ModularBand.Modular_080_086_200To175_BroadBand;
                        break;
                    case GUIEnum.CondorItemsDlg.BroadBandTo150GHz:
                        modBB = ModularBand.Modular_050To150_BroadBand;
                        break;
                    case GUIEnum.CondorItemsDlg.LowBandTo220GHz:
                        modBB = ModularBand.Modular_070To220_Lowband;
                        break;
                    case GUIEnum.CondorItemsDlg.LowBandTo175GHz:
                        modBB = ModularBand.Modular_080_086_200To175_Lowband;
                        break;
                    case GUIEnum.CondorItemsDlg.LowBandTo150GHz:
                        modBB = ModularBand.Modular_050To150_Lowband;
                        break;
                    case GUIEnum.CondorItemsDlg.EBand:
                        modBB = ModularBand.Modular_060To90;
                        break;
                    case GUIEnum.CondorItemsDlg.WBand:
                        modBB = ModularBand.Modular_075To115;
                        break;
                }

            }
            else
            {
                switch ((GUIEnum.CondorItemsDlgAlt)index)
                {
                    case GUIEnum.CondorItemsDlgAlt.BroadBandTo220GHz:
                        modBB = ModularBand.Modular_080_086_200To220_BroadBand;
                        break;
                    case GUIEnum.CondorItemsDlgAlt.BroadBandTo150GHz:
                        modBB = ModularBand.Modular_050To150_BroadBand;
                        break;
                    case GUIEnum.CondorItemsDlgAlt.LowBandTo220GHz:
                        modBB = ModularBand.Modular_070To220_Lowband;
                        break;
                    case GUIEnum.CondorItemsDlgAlt.LowBandTo150GHz:
                        modBB = ModularBand.Modular_050To150_Lowband;
                        break;
                    case GUIEnum.CondorItemsDlgAlt.EBand:
                        modBB = ModularBand.Modular_060To90;
                        break;
                    case GUIEnum.CondorItemsDlgAlt.WBand:
                        modBB = ModularBand.Modular_075To115;
                        break;
                }
            }

            return modBB;
        }

        /// <summary>
        /// Inverse of GetAppropriateModBBSelection under the same DebugUI setting. A band with no
        /// entry in the active layout, including the 175 GHz bands when DebugUI is off, returns the
        /// fixed index 4 with DebugUI and 3 without it.
        /// </summary>
        static public int GetIndexForModdBBSel(ModularBand modBB)
        {
            int index = 0;
            if (Settings.Default.DebugUI)
            {
                switch (modBB)
                {
                    case ModularBand.Modular_080_086_200To220_BroadBand:
                        index = (int)GUIEnum.CondorItemsDlg.BroadBandTo220GHz;
                        break;
                    case ModularBand.Modular_080_086_200To175_BroadBand:
                        index = (int)GUIEnum.CondorItemsDlg.BroadBandTo175GHz;
                        break;
                    case ModularBand.Modular_050To150_BroadBand:
                        index = (int)GUIEnum.CondorItemsDlg.BroadBandTo150GHz;
                        break;
                    case ModularBand.Modular_070To220_Lowband:
                        index = (int)GUIEnum.CondorItemsDlg.LowBandTo220GHz;
                        break;
                    case ModularBand.Modular_080_086_200To175_Lowband:
                        index = (int)GUIEnum.CondorItemsDlg.LowBandTo175GHz;
                        break;
                    case ModularBand.Modular_050To150_Lowband:
                        index = (int)GUIEnum.CondorItemsDlg.LowBandTo150GHz;
                        break;
                    case ModularBand.Modular_060To90:
                        index = (int)GUIEnum.CondorItemsDlg.EBand;
                        break;
                    case ModularBand.Modular_075To115:
                        index = (int)GUIEnum.CondorItemsDlg.WBand;
                        break;
                    default:
                        index = 4;
                        break;
                }
            }
            else
            {
                switch (modBB)
                {
                    case ModularBand.Modular_080_086_200To220_BroadBand:
                        index = (int)GUIEnum.CondorItemsDlgAlt.BroadBandTo220GHz;
                        break;
                    case ModularBand.Modular_050To150_BroadBand:
                        index = (int)GUIEnum.CondorItemsDlgAlt.BroadBandTo150GHz;
                        break;
                    case ModularBand.Modular_070To220_Lowband:
                        index = (int)GUIEnum.CondorItemsDlgAlt.LowBandTo220GHz;
                        break;
                    case ModularBand.Modular_050To150_Lowband:
                        index = (int)GUIEnum.CondorItemsDlgAlt.LowBandTo150GHz;
                        break;
                    case ModularBand.Modular_060To90:
                        index = (int)GUIEnum.CondorItemsDlgAlt.EBand;
                        break;
                    case ModularBand.Modular_075To115:
                        index = (int)GUIEnum.CondorItemsDlgAlt.WBand;
                        break;
                    default:
                        index = 3;
                        break;
                }
            }

            return index;
        }

        /// <summary>
        /// Returns true when the drop-down entry at index should be disabled, based on the DebugUI
        /// layout, the installed modular options and the model type. Options 080, 084 and 086 are
        /// tested before 082, so 082 matters only when none of the others is present. Index 0 is
        /// never disabled, and indexes above the listed ranges return false.
        /// </summary>
        static public bool NeededToDisabledCondorDropDownList(int index,  ISystemConfiguration sysConfig)
        {
            if (Settings.Default.DebugUI)
            {
                if (sysConfig.OptionsAvailable.ModularBB_080 ||
                    sysConfig.OptionsAvailable.ModularBB_084 ||
                    sysConfig.OptionsAvailable.ModularBB_086)
                {
                    // Non-PNA models with 080, 084 or 086 lose indexes 1 to 4, and also 5 to 7
                    // when 086 is present.
                    if (sysConfig.ModelType != Model.PNA) // For CondorII
                    {
                        if (index == 1 || index == 3 || index == 2 || index == 4)
                        {
                            return true;
                        }
                        if (sysConfig.OptionsAvailable.ModularBB_086)
                        {
                            if (index == 5 || index == 6 || index == 7)
                            {
                                return true;
                            }
                        }
                    }
                    // This 086 check runs for every model type, after the non-PNA check. Example:
                    // DebugUI, 086 and a PNA model disables 1, 2, 3, 5, 6 and 7, leaving 0 and 4
                    // enabled. On a non-PNA model everything from 1 to 7 is disabled.
                    if (sysConfig.OptionsAvailable.ModularBB_086)
                    {
                        if (index == 3 || index == 2 || index == 1 || index == 7 || index == 6 || index == 5)
                        {
                            return true;
                        }
                    }
                }
                else if (sysConfig.OptionsAvailable.Modular_082)
                {
                    if (index == 1 || index == 2 || index == 3 || index == 4)
                    {
                        return true;
                    }
                }
                else
                {
                    // Need to disable most of these menus if we are sitting on DS or not a CondorII box
                    if (index != 0)
                    {
                        return true;
                    }
                }
            }
            else
            {
                if (sysConfig.OptionsAvailable.ModularBB_080 ||
                    sysConfig.OptionsAvailable.ModularBB_084 ||
                    sysConfig.OptionsAvailable.ModularBB_086)
                {
                    // Same pattern for the shorter non-DebugUI layout: non-PNA models lose 1 to 3,
                    // and 4 and 5 as well when 086 is present.
                    if (sysConfig.ModelType != Model.PNA) // For CondorII
                    {
                        if (index == 1 || index == 2 || index == 3)
                        {
                            return true;
                        }
                        if (sysConfig.OptionsAvailable.ModularBB_086)
                        {
                            if (index == 4 || index == 5) // Disable Low Band as well for CondorIIA
                            {
                                return true;
                            }
                        }
                    }
                    // Example: without DebugUI, 086 on a PNA model disables 1, 2, 4 and 5, leaving
                    // 0 and 3 enabled. On a non-PNA model only 0 stays enabled.
                    if (sysConfig.OptionsAvailable.ModularBB_086)
                    {
                        if (index == 2 || index == 1 || index == 5 || index == 4)
                        {
                            return true;
                        }
                    }
                }
                else if (sysConfig.OptionsAvailable.Modular_082)
                {
                    if (index == 1 || index == 2 || index == 3)
                    {
                        return true;
                    }
                }
                else
                {
                    // Need to disable most of these menus if we are sitting on DS or not a CondorII box
                    if (index != 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
