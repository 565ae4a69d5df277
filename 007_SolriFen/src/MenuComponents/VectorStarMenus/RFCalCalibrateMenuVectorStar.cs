/*
 * Builds the Calibrate side menu for the active channel's RF calibrator. The menu offers AutoCal
 * and Manual Cal entries that lead to their own submenus, a Cal Wizard entry that is hidden, and a
 * Current Cal Setup entry that pops up a text summary of the existing calibration. For that
 * summary, existingCalSetupFunc_Click first checks MTCalibrator.CalExist. It then calls the helper
 * functions, each of which reads ExistingCal again and maps one enum to a label, and joins the
 * results line by line. Every read goes through Channels.ActiveChannel, so both the clicks and the
 * summary act on whichever channel is active at that moment.
 */
namespace SolriFen.MenuComponents.VectorStarMenus
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Windows.Forms;

    using AC_MiddleTierPublic;
    using AC_MiddleTierPublic.Utilities;
    using AC_MiddleTierPublic.PostProcessing;


    /// <summary>
    /// Menu for Perform,Cal
    /// </summary>
    public class RFCalCalibrateMenuVectorStar : BaseMenuControl
    {
        /// <summary>
        /// Menu items and their separators. InitializeComponent creates them and adds them to
        /// rMenuStrip in this order: Current Cal Setup, the group separator, AutoCal, Manual Cal,
        /// Cal Wizard. Each item except the group separator is followed by its own separator.
        /// </summary>
        private SubRMenuItem autocalSelect;
        private ToolStripSeparator autocalSelectSeparator;
        private SubRMenuItem manualCalSelect;
        private ToolStripSeparator manualCalSelectSeparator;
        private SubRMenuItem calWizardFunc;
        private ToolStripSeparator calWizardFuncSeparator;
        private SubRMenuItem existingCalSetupFunc;
        private ToolStripSeparator existingCalSetupFuncSeparator;
        /// <summary>
        /// Dark blue group line that sits between the Current Cal Setup entry and the AutoCal and
        /// Manual Cal entries.
        /// </summary>
        private GroupSeparator strtPerformCalGrpSeparator;
        /// <summary>
        /// Released by Dispose(bool) only when disposing is true and the field has been set to a
        /// non-null container.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public RFCalCalibrateMenuVectorStar()
            : base()
        {
            // Must run before the lines below, because calWizardFunc and its separator are only
            // created inside InitializeComponent.
            InitializeComponent();
            // With the two lines below, keeps the Cal Wizard entry and its separator out of view
            // even though both stay in rMenuStrip's item list.
            this.calWizardFunc.ParamLabel = " "; // hide
            this.calWizardFunc.Visible = false;
            calWizardFuncSeparator.Visible = false;
        }

        /// <summary>
        /// Adds nothing to the base refresh; SubscribeEvents calls it right after subscribing.
        /// </summary>
        protected override void updateLocalVariables()
        {
            base.updateLocalVariables();
        }

        /// <summary>
        /// Lets the base class handle event wiring first, then sets SendCommit to true whether
        /// subscribing or unsubscribing.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                // Only the subscribe path refreshes local variables, so the menu reads current
                // values when it becomes active.
                this.SendCommit = true;
                this.updateLocalVariables();
            }
            else
            {
                this.SendCommit = true;
            }
        }
        #region Property
        /// <summary>
        /// Looked up again on every access rather than cached, so a change of active channel shows
        /// up on the next read.
        /// </summary>
        private IRFCalibrator MTCalibrator
        {
            get { return Channels.ActiveChannel.TransmisionReflection.RFCalibrator; }
        }

        /// <summary>
        /// Calibration parameters already held by the active channel's calibrator; every helper
        /// below reads them through this property.
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.Calibration.ICommonRFCalParams ExistingCal
        {
            get { return this.MTCalibrator.ExistingCal; }
        }

        #endregion

        #region Helper Functions
        /// <summary>
        /// Maps ExistingCal.CalMethod to a short method label, for example MultiportCalLRLM becomes
        /// "LRL\M". Any method not listed returns an empty string.
        /// </summary>
        private String GetCalMethod()
        {
            String txt = "";
            switch (ExistingCal.CalMethod)
            {
                // This case has no body, so it falls through and shares the SOLT\R label with the
                // unguided two-port method.
                case MTEnum.CalMethod.TwoPortCal:

                case MTEnum.CalMethod.TwoPortUnguidedCal:
                    txt = "SOLT\\R";
                    break;

                case MTEnum.CalMethod.TwoPortLRLMCal:
                case MTEnum.CalMethod.TwoPortLRLLOLineCal:
                case MTEnum.CalMethod.MultiportCalLRLM:
                    txt = "LRL\\M";
                    break;

                case MTEnum.CalMethod.SSLT:
                    txt = "SSLT";
                    break;

                case MTEnum.CalMethod.SSST:
                    txt = "SSST";
                    break;

                // AutoCal and both multiport SOLT variants are reported with the same label.
                case MTEnum.CalMethod.TwoPortAutoCal:
                case MTEnum.CalMethod.MultiportCalSOLT:
                case MTEnum.CalMethod.MultiportCalSOLTR:
                    txt = "Autocal,SOLT";
                    break;

            }

            return txt;
        }

        /// <summary>
        /// Turns a two-port subset correction type into display text. Values not listed give an
        /// empty string.
        /// </summary>
        private String GetAppropriateTwoPortCaltype(MTEnum.TwoPortCalType type)
        {
            string txt="";
            switch (type)
            {
                case MTEnum.TwoPortCalType.TwoPortCalCompleteCorrection:
                    txt = "Full Two Port Cal";
                    break;
                case MTEnum.TwoPortCalType.TwoPortCalForwardCompleteCorrection:
                    txt = "One Path Two Port(F) ";
                    break;
                case MTEnum.TwoPortCalType.TwoPortCalReverseCompleteCorrection:
                    txt = "One Path Two Port(R)";
                    break;
            }

            return txt;
        }

        /// <summary>
        /// Returns true only for the three LRL-family methods; every other method returns false.
        /// </summary>
        private bool isLRX(MTEnum.CalMethod method)
        {
            bool txt = false;
            switch (method)
            {
                case MTEnum.CalMethod.TwoPortLRLLOLineCal:
                case MTEnum.CalMethod.TwoPortLRLMCal:
                case MTEnum.CalMethod.MultiportCalLRLM:
                    txt = true;
                    break;
                // These explicit labels fall into default, so listing them does not change the
                // result.
                case MTEnum.CalMethod.TwoPortCal:
                case MTEnum.CalMethod.TwoPortAutoCal:
                case MTEnum.CalMethod.TwoPortUnguidedCal:
                default:
                    txt = false;
                    break;

            }
            return txt;
        }

        /// <summary>
        /// Starts as "Port 1,2", so any transmission-port value not listed below is shown as ports
        /// 1 and 2.
        /// </summary>
        private String GetPortSelection(MTEnum.TransmissionPort p)
        {
            String txt = "Port 1,2";
            switch (p)
            {
                case MTEnum.TransmissionPort.Port1Port2:
                    txt = "Port 1,2";
                    break;
                case MTEnum.TransmissionPort.Port1Port3:
                    txt = "Port 1,3";
                    break;
                case MTEnum.TransmissionPort.Port1Port4:
                    txt = "Port 1,4";
                    break;
                case MTEnum.TransmissionPort.Port2Port3:
                    txt = "Port 2,3";
                    break;
                case MTEnum.TransmissionPort.Port2Port4:
                    txt = "Port 2,4";
                    break;
                case MTEnum.TransmissionPort.Port3Port4:
                    txt = "Port 3,4";
                    break;
            }
            return txt;
        }

        /// <summary>
        /// Covers single ports up to all four ports. The starting value of "Port 1,2" is what gets
        /// returned for any value not listed.
        /// </summary>
        private String GetPortSelection(MTEnum.CalPort p)
        {
            String txt = "Port 1,2";
            switch (p)
            {
                case MTEnum.CalPort.Port1:
                    txt = "Port 1";
                    break;
                case MTEnum.CalPort.Port2:
                    txt = "Port 2";
                    break;
                case MTEnum.CalPort.Port3:
                    txt = "Port 3";
                    break;
                case MTEnum.CalPort.Port4:
                    txt = "Port 4";
                    break;
                case MTEnum.CalPort.Port1Port2:
                    txt = "Port 1,2";
                    break;
                case MTEnum.CalPort.Port1Port3:
                    txt = "Port 1,3";
                    break;
                case MTEnum.CalPort.Port1Port4:
                    txt = "Port 1,4";
                    break;
                case MTEnum.CalPort.Port2Port3:
                    txt = "Port 2,3";
                    break;
                case MTEnum.CalPort.Port2Port4:
                    txt = "Port 2,4";
                    break;
                case MTEnum.CalPort.Port3Port4:
                    txt = "Port 3,4";
                    break;
                case MTEnum.CalPort.Port1Port2Port3:
                    txt = "Port 1,2,3";
                    break;
                case MTEnum.CalPort.Port1Port2Port4:
                    txt = "Port 1,2,4";
                    break;
                case MTEnum.CalPort.Port1Port3Port4:
                    txt = "Port 1,3,4";
                    break;
                case MTEnum.CalPort.Port2Port3Port4:
                    txt = "Port 2,3,4";
                    break;
                case MTEnum.CalPort.Port1Port2Port3Port4:
                    txt = "Port 1,2,3,4";
                    break;
            }
            return txt;
        }

        /// <summary>
        /// Returns the cal-type label and appends the matching port text to the caller's port
        /// string, which arrives already holding its "Cal Port Selection: " prefix. A CalType not
        /// listed returns an empty string and leaves port unchanged.
        /// </summary>
        private String GetCalTypePortSelection(ref String port)
        {
            String txt = "";
            switch (ExistingCal.CalType)
            {
                case MTEnum.CalType.FourPort:
                    txt = "Four Port Cal";
                    port = port + GetPortSelection(ExistingCal.PortSelection);
                    break;
                case MTEnum.CalType.OnePort:
                case MTEnum.CalType.OnePort_TRL:
                case MTEnum.CalType.OnePort_LRL:
                    txt = "One Port Cal";
                    port = port + GetPortSelection(ExistingCal.PortSelection);
                    break;
                case MTEnum.CalType.ThreePort:
                    txt = "Full Three Port Cal";
                    port = port + GetPortSelection(ExistingCal.PortSelection);
                    break;
                case MTEnum.CalType.TwoPort_NoTE_TRL:
                case MTEnum.CalType.TwoPort_NoTE_LRL:
                case MTEnum.CalType.FullTwoPortCal:
                case MTEnum.CalType.TwoPortCombined:
                    // For LRL-family methods, the stored PortSelection is used only when the
                    // external ports test set is on. Otherwise the port text is fixed at ports 1
                    // and 2.
                    if (isLRX(ExistingCal.CalMethod))
                    {
                        txt = "Full Two Port Cal";
                        if (!SystemControl.Configuration.IsExternalPortsTestSetOn)
                            port = port + "Port 1,2";
                        else
                            port = port + GetPortSelection(ExistingCal.PortSelection);
                    }
                    else
                    {
                        // For non-LRL two-port cals with the external test set on, Cal A is always
                        // described. Cal B is added to both the type and port strings only when
                        // its subset is marked IsUsed.
                        if (SystemControl.Configuration.IsExternalPortsTestSetOn)
                        {
                            // For example, Cal A with complete correction on Port1Port3 produces a
                            // type of "Cal A: Full Two Port Cal" and appends "Cal A: Port 1,3" to
                            // port.
                            txt = "Cal A: " + GetAppropriateTwoPortCaltype(ExistingCal.TwoPortSubSets[MTEnum.CalNum.Cal_A].CalType);
                            port = port + "Cal A: " + GetPortSelection(ExistingCal.TwoPortSubSets[MTEnum.CalNum.Cal_A].PortSelection);
                            if (ExistingCal.TwoPortSubSets[MTEnum.CalNum.Cal_B].IsUsed)
                            {
                                txt = txt + "   Cal B: " + GetAppropriateTwoPortCaltype(ExistingCal.TwoPortSubSets[MTEnum.CalNum.Cal_B].CalType);
                                port = port + "  Cal B: " + GetPortSelection(ExistingCal.TwoPortSubSets[MTEnum.CalNum.Cal_B].PortSelection);
                            }
                        }
                        else //ambiguity, but assume SemiAutoCal
                        {
                            // Only Cal A's type is shown, and the port text is fixed at ports 1
                            // and 2; Cal B is not examined on this path.
                            txt = GetAppropriateTwoPortCaltype(ExistingCal.TwoPortSubSets[MTEnum.CalNum.Cal_A].CalType);
                            port = port + "Port 1,2";
                        }
                    }
                    break;
                // All four response variants share one label and use the top-level PortSelection.
                case MTEnum.CalType.Response_Isolation:
                case MTEnum.CalType.Response_Magnitude:
                case MTEnum.CalType.Response_Phase:
                case MTEnum.CalType.ResponseCombined:
                    txt = "Trans. Freq. Response";
                    port = port + GetPortSelection(ExistingCal.PortSelection);
                    break;
                // The three catalog S-parameter variants are all labeled "Response".
                case MTEnum.CalType.CatalogSparams_Magnitude:
                case MTEnum.CalType.CatalogSparams_2Port:
                case MTEnum.CalType.CatalogSparams_NPort:
                    txt = "Response";
                    port = port + GetPortSelection(ExistingCal.PortSelection);
                    break;

            }
            return txt;
        }

        /// <summary>
        /// Converts val into the current display unit and returns the prefix through code, which
        /// the caller uses to pick the unit prefix string. Conversion runs before the blank check,
        /// so code is set even when the digits are masked.
        /// </summary>
        private String GetFreqString(double val, Terminator.TerminatorType tmType, out Terminator.TerminatorPrefix code)
        {
            string fstr;
            double freq = UnitConversion.ConvertToCurrentUnit(val, tmType, out code);

            // When frequencies are blanked, the number is replaced by "XXXXXX" but the unit suffix
            // the caller adds is still shown.
            if (!SystemControl.IsBlankFrequency)
            {
                fstr = freq.ToString();
                // Whole numbers keep their default text; only values with a fractional part are
                // reformatted to the decimal count chosen for the prefix.
                if (fstr.Contains("."))
                {
                    // A newly constructed NumberFormatInfo uses invariant settings, so "N"
                    // produces "." as the decimal point and "," as the group separator whatever
                    // the current culture.
                    NumberFormatInfo nf = new NumberFormatInfo();
                    nf.NumberDecimalDigits = AC_MiddleTierPublic.Utilities.UnitConversion.GetCorrectFreqDecimals(code);
                    fstr = freq.ToString("N", nf);
                    // Trailing zeros are stripped first, for example 1234.5 at 2 decimals becomes
                    // "1,234.50" and then "1,234.5".
                    if (fstr.Contains("."))
                        fstr = fstr.TrimEnd('0');
                    // Handles values that round to whole numbers: 3.0004 at 3 decimals becomes
                    // "3.000", then "3.", then "3".
                    if (fstr.EndsWith("."))
                        fstr = fstr.Trim('.');
                }
            }
            else
                fstr = "XXXXXX";
            return fstr;
        }

        /// <summary>
        /// Defaults to "Coaxial" for any line type not listed; WaveguideOrOther is shown simply as
        /// "Waveguide".
        /// </summary>
        private String GetAppropropriateLineType()
        {
            String txt = "Coaxial";
            switch (ExistingCal.LineType)
            {
                case MTEnum.LineType.Coaxial:
                    txt = "Coaxial";
                    break;
                case MTEnum.LineType.Microstrip:
                    txt = "Microstrip";
                    break;
                case MTEnum.LineType.NonDispersive:
                    txt = "Non-Dispersive";
                    break;
                case MTEnum.LineType.WaveguideOrOther:
                    txt = "Waveguide";
                    break;
            }
            return txt;

        }

        #endregion
        #region Event Handlers

        /// <summary>
        /// Shows the cal summary when a cal exists on the active channel; otherwise shows a notice
        /// whose wording depends on IsVesuvius.
        /// </summary>
        private void existingCalSetupFunc_Click(object sender, EventArgs e)
        {
            string s = "";
            if (MTCalibrator.CalExist)
            {
                string method = "Cal Method : " + GetCalMethod();
                string port = "Cal Port Selection: ";
                // GetCalTypePortSelection fills port by reference as a side effect, so port is
                // only complete after this line runs.
                string calType = "Cal Type   : " + GetCalTypePortSelection(ref port);
                string numPoints = "Cal Points : " + ExistingCal.CalPoints.ToString() + Environment.NewLine;
                string formatString;

                String freqRangeString = "Cal Range  : ";
                string impedance = "Impedance  : " + ExistingCal.RefImpedance.ToString()
                    + AC_MiddleTierPublic.Utilities.Terminator.GreekOmega + Environment.NewLine;
                string lineType = "Line Type  : " + GetAppropropriateLineType();

                // This starting value is replaced by each GetFreqString call before it is used to
                // index TerminatorPrefixString.
                Terminator.TerminatorPrefix p = Terminator.TerminatorPrefix.Unit; //initalize

                // Filled and appended to the message only when IsVesuvius is true.
                string highSen = "High Sensitivity : ";
                if (IsVesuvius)
                {
                    if (ExistingCal.HighSensitivity)
                        highSen = highSen + "Yes" + Environment.NewLine;
                    else
                        highSen = highSen + "No" + Environment.NewLine;
                }

                // A power-sweep cal reports the single frequency used; any other sweep type
                // reports a start-to-stop range.
                if (ExistingCal.CalSweepType == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.Power)
                {
                    formatString = GetFreqString(ExistingCal.PowerSweepSetup.FrequencyUsed, Terminator.TerminatorType.Frequency, out p);
                    // The suffix is a space, then the prefix string at index (int)p, then the
                    // frequency unit string, for example "2.5" becomes "2.5 " followed by those
                    // two strings.
                    formatString = formatString + " " + Terminator.TerminatorPrefixString[ (int)p] + Terminator.TerminatorTypeString[(int)Terminator.TerminatorType.Frequency];
                    freqRangeString = "FrequencyUsed in PwrSweep: " + formatString + Environment.NewLine;
                }
                else
                {
                    // p is shared by both calls below, so each suffix must be appended before the
                    // next GetFreqString call overwrites it.
                    string formatString1 = GetFreqString(ExistingCal.StartFrequency, Terminator.TerminatorType.Frequency, out p);

                    formatString1 = formatString1 + " " + Terminator.TerminatorPrefixString[ (int)p] + Terminator.TerminatorTypeString[(int)Terminator.TerminatorType.Frequency];

                    string formatString2 = GetFreqString(ExistingCal.StopFrequency, Terminator.TerminatorType.Frequency, out p);

                    formatString2 = formatString2 + " " + Terminator.TerminatorPrefixString[ (int)p] + Terminator.TerminatorTypeString[(int)Terminator.TerminatorType.Frequency];

                    freqRangeString = freqRangeString + formatString1 + "-" + formatString2 + Environment.NewLine;
                }
                // Lines appear as method, type, port, range, points, impedance, line type. The
                // range, points and impedance strings already end in a newline; the others get one
                // added here.
                s = method + Environment.NewLine + calType + Environment.NewLine + port + Environment.NewLine + freqRangeString
                    + numPoints + impedance + lineType;
                // lineType has no trailing newline, so one is added before the high-sensitivity
                // line.
                if (IsVesuvius)
                    s = s + Environment.NewLine + highSen;
                // Modal information box owned by this menu; nothing in the cal state changes here.
                MessageBox.Show(this, s, "Existing Cal Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // The IsVesuvius wording leaves out the reference to the current channel.
                if (IsVesuvius)
                {
                    s = "No cal exists.";
                }
                else
                {
                    s = "No cal exists for current channel.";
                }
                MessageBox.Show(this, s, "No Cal Exists", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
        }

        private void manualCalSelect_Click(object sender, EventArgs e)
        {
            // Manual Cal passes the choice to the calibrator, which decides whether to bring back
            // the earlier cal method.
            this.MTCalibrator.AssignPrevCalMethodIfNeedTo();
        }

        private void autocalSelect_Click(object sender, EventArgs e)
        {
            // Clicking AutoCal immediately switches the active channel's calibrator to two-port
            // AutoCal.
            this.MTCalibrator.CalMethod = AC_MiddleTierPublic.MTEnum.CalMethod.TwoPortAutoCal;
        }
        #endregion 

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit dispose, while base.Dispose always
            // runs so the base class can release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.autocalSelect = new SubRMenuItem();
            this.autocalSelectSeparator = new ToolStripSeparator();
            this.manualCalSelect = new SubRMenuItem();
            this.manualCalSelectSeparator = new ToolStripSeparator();
            this.calWizardFunc = new SubRMenuItem();
            this.calWizardFuncSeparator = new ToolStripSeparator();
            this.strtPerformCalGrpSeparator = new GroupSeparator();
            this.existingCalSetupFunc = new SubRMenuItem();
            this.existingCalSetupFuncSeparator = new ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Calibrate";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.existingCalSetupFunc,
            this.existingCalSetupFuncSeparator,
            this.strtPerformCalGrpSeparator,
            this.autocalSelect,
            this.autocalSelectSeparator,
            this.manualCalSelect,
            this.manualCalSelectSeparator,
            this.calWizardFunc,
            this.calWizardFuncSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 276);

            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 590);
            // 
            // autocalSelect
            // 
            this.autocalSelect.ActiveItem = false;
            this.autocalSelect.AutoSize = false;
            this.autocalSelect.HasAssociatedTable = false;
            this.autocalSelect.Name = "autocalSelect";
            this.autocalSelect.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.autocalSelect.ParamLabel = "AutoCal";
            this.autocalSelect.RadioGroupName = null;
            this.autocalSelect.RadioSelected = false;
            this.autocalSelect.Rollover = false;
            this.autocalSelect.ShowRadio = true;
            this.autocalSelect.ShowChecked = false;
            this.autocalSelect.ShowHasSubMenu = true;
            this.autocalSelect.Size = new System.Drawing.Size(198, 58);
            this.autocalSelect.SubMenuName = "RFCalPerformAutoCalMenu";
            this.autocalSelect.TableName = null;
            this.autocalSelect.Text = "AutoCal";
            this.autocalSelect.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.autocalSelect.ToolTipText = "Perform autocal";

            this.autocalSelect.Click += new System.EventHandler(this.autocalSelect_Click);
            // 
            // separator
            // 
            this.autocalSelectSeparator.Name = "autocalSelectSeparator";
            this.autocalSelectSeparator.Size = new System.Drawing.Size(196, 6);

            // 
            // manualCalSelect
            // 
            this.manualCalSelect.ActiveItem = false;
            this.manualCalSelect.AutoSize = false;
            this.manualCalSelect.HasAssociatedTable = false;
            this.manualCalSelect.Name = "manualCalSelect";
            this.manualCalSelect.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.manualCalSelect.ParamLabel = "Manual Cal";
            this.manualCalSelect.RadioGroupName = null;
            this.manualCalSelect.RadioSelected = false;
            this.manualCalSelect.Rollover = false;
            this.manualCalSelect.ShowRadio = true;
            this.manualCalSelect.ShowChecked = false;
            this.manualCalSelect.ShowHasSubMenu = true;
            this.manualCalSelect.Size = new System.Drawing.Size(198, 58);
            this.manualCalSelect.SubMenuName = "RFCalPerformCalMenu";
            this.manualCalSelect.TableName = null;
            this.manualCalSelect.Text = "Manual Cal";
            this.manualCalSelect.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.manualCalSelect.ToolTipText = "Perform unguided cal";

            this.manualCalSelect.Click += new System.EventHandler(this.manualCalSelect_Click);
            // 
            // separator
            // 
            this.manualCalSelectSeparator.Name = "manualCalSelectSeparator";
            this.manualCalSelectSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // CalWizardFunc
            // 
            this.calWizardFunc.ActiveItem = false;
            this.calWizardFunc.AutoSize = false;
            this.calWizardFunc.HasAssociatedTable = false;
            this.calWizardFunc.Name = "calWizardFunc";
            this.calWizardFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.calWizardFunc.ParamLabel = "Cal Wizard";
            this.calWizardFunc.RadioGroupName = null;
            this.calWizardFunc.RadioSelected = false;
            this.calWizardFunc.Rollover = false;
            this.calWizardFunc.ShowChecked = false;
            this.calWizardFunc.ShowHasSubMenu = false;
            this.calWizardFunc.ShowRadio = true;
            this.calWizardFunc.Size = new System.Drawing.Size(198, 58);
            this.calWizardFunc.SubMenuName = null;
            this.calWizardFunc.TableName = null;
            this.calWizardFunc.Text = "Cal Wizard";
            this.calWizardFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.calWizardFunc.ToolTipText = "Perform guided cal";
            this.calWizardFuncSeparator.Name = "calWizardFuncSeparator";
            this.calWizardFuncSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // strtPerformCalGrpSeparator
            // 
            this.strtPerformCalGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.strtPerformCalGrpSeparator.Name = "strtPerformCalGrpSeparator";
            this.strtPerformCalGrpSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // existingCalSetupFunc
            // 
            this.existingCalSetupFunc.ActiveItem = false;
            this.existingCalSetupFunc.AutoSize = false;
            this.existingCalSetupFunc.HasAssociatedTable = false;
            this.existingCalSetupFunc.Name = "existingCalSetupFunc";
            this.existingCalSetupFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.existingCalSetupFunc.ParamLabel = "Current Cal Setup";
            this.existingCalSetupFunc.RadioGroupName = null;
            this.existingCalSetupFunc.RadioSelected = false;
            this.existingCalSetupFunc.Rollover = false;
            this.existingCalSetupFunc.ShowRadio = true;
            this.existingCalSetupFunc.ShowChecked = false;
            this.existingCalSetupFunc.ShowHasSubMenu = false;
            this.existingCalSetupFunc.Size = new System.Drawing.Size(198, 58);
            this.existingCalSetupFunc.SubMenuName = null;
            this.existingCalSetupFunc.TableName = null;
            this.existingCalSetupFunc.Text = "Current Cal Setup";
            this.existingCalSetupFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            
            this.existingCalSetupFunc.Click += new System.EventHandler(this.existingCalSetupFunc_Click);
            // 
            // separator
            // 
            this.existingCalSetupFuncSeparator.Name = "existingCalSetupFuncSeparator";
            this.existingCalSetupFuncSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // RFCalCalibrateMenuVectorStar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "RFCalCalibrateMenuVectorStar";
            this.Name = "RFCalCalibrateMenuVectorStar";
            this.Size = new System.Drawing.Size(200, 666);
            this.Title = "Calibrate";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
