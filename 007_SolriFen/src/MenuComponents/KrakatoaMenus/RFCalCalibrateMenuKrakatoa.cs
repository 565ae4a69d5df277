/*
 * Builds and drives the "Calibrate" menu panel: the designer code creates the items, and the
 * constructor then adjusts labels and hides the Cal Wizard and Automatic IF Cal items.
 * updateLocalVariables pulls the automatic IF cal flag and the TimeDomain_002 option from
 * SystemControl into the toggle and the Low Pass item. SubscribeEvents attaches two SystemControl
 * events that keep those same items in step afterwards, and refreshes when subscribing. The
 * Current Cal Setup item builds a text report from the active channel's existing calibration
 * through a chain of label helpers. The other click handlers record the previous cal method, open
 * dialogs through TableDialogController, or set the automatic IF cal flag, then raise SendCommit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SolriFen;
using SolriFen.TablesDialogsComponents.Dialogs;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic.PostProcessing;
using static SolriFen.GUIEnum;
using TwoPortCalType = AC_MiddleTierPublic.MTEnum.TwoPortCalType;
using ValleNor = AC_MiddleTierPublic.MTEnum.ValleNor;

namespace SolriFen.MenuComponents.KrakatoaMenus
{
    /// <summary>
    /// Menu panel whose strips, title and scroll panel come from BaseMenuControl. This class adds
    /// the calibration items and the handlers behind them.
    /// </summary>
    public class RFCalCalibrateMenuKrakatoa : BaseMenuControl
    {
        /// <summary>
        /// Opens the "RFCalPerformAutoCalMenu" submenu. Its click handler only records the previous
        /// cal method.
        /// </summary>
        private SubRMenuItem autocalSelect;
        private ToolStripSeparator autocalSelectSeparator;
        // Manual Cal levels
        private SubRMenuItem manualCalSelect;
        /// <summary>
        /// Separator beneath the Manual Cal item. Manual Cal opens the "RFCalPerformCalMenu"
        /// submenu.
        /// </summary>
        private ToolStripSeparator manualCalSelectSeparator;
        private SubRMenuItem calWizardFunc;
        private ToolStripSeparator calWizardFuncSeparator;
        private SubRMenuItem existingCalSetupFunc;
        private ToolStripSeparator existingCalSetupFuncSeparator;
        private GroupSeparator strtPerformCalGrpSeparator;  // visibility controller

        // IF Calibration
        private SubRMenuItem performIFCalFunc;
        /// <summary>
        /// Bold blue heading that starts the IF calibration group in the strip.
        /// </summary>
        private MenuLabel ifCalLabel;
        private ToolStripSeparator ifCalLabelSeparator;
        private ToolStripSeparator performIFCalSeparator;
        /// <summary>
        /// ON/OFF toggle where Selection1 means ON and Selection2 means OFF. The constructor hides
        /// it, but updateLocalVariables and the change event still keep its value current.
        /// </summary>
        private ToggleRMenuItem automaticIFCalTo;
        private ToolStripSeparator automaticIFCalSeparator;

        /// <summary>
        /// Shown only while the TimeDomain_002 option is available. Both updateLocalVariables and
        /// the TD option event set it together with its separator.
        /// </summary>
        private SubRMenuItem lowPassCal;
        private ToolStripSeparator lowPassCalSeparator;   

        /// <summary>
        /// Local copy of the middle-tier automatic IF cal flag. It starts true to match the
        /// designer's initial toggle value Selection1.
        /// </summary>
        private bool automaticIFCal = true;
        /// <summary>
        /// Cached troubleshooting state. Its setter enables or disables the automatic IF cal
        /// toggle.
        /// </summary>
        private bool inTroubleShootingMode = false;

        /// <summary>
        /// Disposed in Dispose only when not null; the shown InitializeComponent never assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first because it creates every item that the following
        /// lines relabel or hide.
        /// </summary>
        public RFCalCalibrateMenuKrakatoa()
        {
            
            InitializeComponent();
            // Replaces the designer's one-line label with a two-line label split by
            // Environment.NewLine.
            this.performIFCalFunc.ParamLabel = "Perform" + Environment.NewLine + "IF Cal";

            // The wizard item and its separator are hidden, and the item has no click handler
            // wired.
            this.calWizardFunc.ParamLabel = " ";
            this.calWizardFunc.Visible = false;
            this.calWizardFuncSeparator.Visible = false;

            this.ifCalLabel.Visible = true;
            this.ifCalLabelSeparator.Visible = true;
            this.performIFCalFunc.Visible = true;
            this.performIFCalSeparator.Visible = true;
            // The toggle is hidden together with its separator, while the Perform IF Cal button
            // and its heading stay visible.
            this.automaticIFCalTo.Visible = false;
            this.automaticIFCalSeparator.Visible = false;


            this.autocalSelect.Visible = true;
            this.autocalSelectSeparator.Visible = true;
        }

        /// <summary>
        /// Called directly by SubscribeEvents(true) and passed on to the base class last.
        /// Troubleshooting is read outside the try, so the toggle's enabled state is applied even
        /// if a middle-tier read throws. An exception leaves the IF cal toggle and Low Pass
        /// visibility as they were before.
        /// </summary>
        protected override void updateLocalVariables()
        {
            this.InTroubleShootingMode = InTroubleShooting;
            try
            {
                // Assigning through the property also moves the toggle to ON or OFF.
                this.AutomaticIFCal = SystemControl.Diagnostics.HardwareCal.IFCal.EnableAutomaticIFCal;
                // The item and its separator read the same option so that no separator is left
                // showing alone.
                this.lowPassCal.Visible = SystemControl.Configuration.OptionsAvailable.TimeDomain_002;
                this.lowPassCalSeparator.Visible = SystemControl.Configuration.OptionsAvailable.TimeDomain_002;
            }
            catch (Exception)
            {
            }

            base.updateLocalVariables();
        }

        /// <summary>
        /// With true, attaches both SystemControl handlers and refreshes the menu. With false,
        /// detaches them. SendCommit is raised in both cases. The base subscription runs first
        /// either way.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                SystemControl.TDOptionChangedEvent += new EventHandler<AC_MiddleTierPublic.OneParamEventArg<bool>>(SystemControl_TDOptionChangedEvent);
                SystemControl.Diagnostics.HardwareCal.IFCal.AutomaticIFCalEnableChangeEvent += new EventHandler<AC_MiddleTierPublic.OneParamEventArg<bool>>(IFCal_AutomaticIFCalEnableChangeEvent);
                
                this.SendCommit = true;
                // Refreshing on subscribe picks up any option or IF cal change made while the
                // handlers were detached.
                this.updateLocalVariables();
            }
            else
            {
                // Removing a new delegate works because delegates for the same target and method
                // compare equal.
                SystemControl.TDOptionChangedEvent -= new EventHandler<AC_MiddleTierPublic.OneParamEventArg<bool>>(SystemControl_TDOptionChangedEvent);
                SystemControl.Diagnostics.HardwareCal.IFCal.AutomaticIFCalEnableChangeEvent -= new EventHandler<AC_MiddleTierPublic.OneParamEventArg<bool>>(IFCal_AutomaticIFCalEnableChangeEvent);

                this.SendCommit = true;
            }
        }

        /// <summary>
        /// e.Arg1 carries the new option state and drives the same two Visible flags that
        /// updateLocalVariables sets.
        /// </summary>
        void SystemControl_TDOptionChangedEvent(object sender, AC_MiddleTierPublic.OneParamEventArg<bool> e)
        {
            this.lowPassCal.Visible = e.Arg1;
            this.lowPassCalSeparator.Visible = e.Arg1;
        }

        /// <summary>
        /// Updates only the local field and the toggle display; it does not write back to the
        /// middle tier.
        /// </summary>
        void IFCal_AutomaticIFCalEnableChangeEvent(object sender, AC_MiddleTierPublic.OneParamEventArg<bool> e)
        {
            this.AutomaticIFCal = e.Arg1;
        }
        //=======================================Cal Setup Dialog===============================
        private IRFCalibrator MTCalibrator

        {
            get
            {
                // Resolved again on every access, so each helper below follows whichever channel
                // is active at that moment.
                return Channels.ActiveChannel.TransmisionReflection.RFCalibrator;
            }
        }

        private AC_MiddleTierPublic.PostProcessing.Calibration.ICommonRFCalParams ExistingCal
        {
            get
            {
                // Every report helper reads the calibration through this property, which follows
                // the active channel through MTCalibrator.
                return MTCalibrator.ExistingCal;
            }
        }

        /// <summary>
        /// Maps the existing cal's method to a short label and returns "" for any method not
        /// listed. For example, TransFreqRes_LLP gives "SSL" on Model2_2Port and "SSLT" on any
        /// other ValleNor value.
        /// </summary>
        private string GetCalMethod()
        {
            string calMethod = "";

            switch (ExistingCal.CalMethod)
            {
                case CalMethod.NormTransmission:
                case CalMethod.UnNormTransmission:
                    // Both transmission methods read "SOL" on Model2_2Port; every other ValleNor
                    // value gets "SOLT\R".
                    if (SystemControl.ValleNor == ValleNor.Model2_2Port)
                    {
                        calMethod = "SOL";
                    }
                    else
                    {
                        calMethod = "SOLT\\R";
                    }
                    break;
                case CalMethod.TransFreqRes_ULR:
                case CalMethod.TransFreqRes_BiDirection_ULR:
                case CalMethod.TransFreqRes_SSPIR:
                    calMethod = "LRL\\M";
                    break;
                case CalMethod.TransFreqRes_LLP:
                    if (SystemControl.ValleNor == ValleNor.Model2_2Port)
                    {
                        calMethod = "SSL";
                    }
                    else
                    {
                        calMethod = "SSLT";
                    }
                    break;
                case CalMethod.TransFreqRes_SSP:
                    if (SystemControl.ValleNor == ValleNor.Model2_2Port)
                    {
                        calMethod = "SSS";
                    }
                    else
                    {
                        calMethod = "SSST";
                    }
                    break;
                // The power-response methods get an "Autocal," prefix, followed by the same
                // Model2_2Port-dependent suffix.
                case CalMethod.TransPwrRes_ULR:
                case CalMethod.TransPwrRes_SSPIR:
                case CalMethod.TransPwrRes_BiDirectionU:
                    if (SystemControl.ValleNor == ValleNor.Model2_2Port)
                    {
                        calMethod = "Autocal,SOL";
                    }
                    else
                    {
                        calMethod = "Autocal,SOLT";
                    }
                    break;
            }

            return calMethod;
        }

        /// <summary>
        /// Maps one two-port subset type to its display text; any value not listed gives "".
        /// </summary>
        private string GetAppropriateTwoPortCaltype(TwoPortCalType type)
        {
            string caltype = "";

            switch (type)
            {
                case TwoPortCalType.FullTwoPort:
                    caltype = "Full Two Port Cal";
                    break;
                case TwoPortCalType.OnePathTwoPortF:
                    caltype = "One Path Two Port(F) ";
                    break;
                case TwoPortCalType.OnePathTwoPortR:
                    caltype = "One Path Two Port(R)";
                    break;
            }

            return caltype;
        }


        /// <summary>
        /// Returns true only for the three TransFreqRes methods. The listed TransPwrRes cases fall
        /// through to default and return false, like any other method.
        /// </summary>
        private bool isLRX(CalMethod method)
        {
            bool isLRLM = false;

            switch (method)
            {
                case CalMethod.TransFreqRes_ULR:
                case CalMethod.TransFreqRes_BiDirection_ULR:
                case CalMethod.TransFreqRes_SSPIR:
                    isLRLM = true;
                    break;
                case CalMethod.TransPwrRes_ULR:
                case CalMethod.TransPwrRes_BiDirectionU:
                default:
                    isLRLM = false;
                    break;
            }

            return isLRLM;
        }

        /// <summary>
        /// Any TransmissionPort value not listed keeps the starting text "Port 1,2".
        /// </summary>
        private string GetPortSelection(TransmissionPort p)
        { 
            string ports = "Port 1,2";

            switch (p)
            {
                case TransmissionPort.TransPort_12:
                    ports = "Port 1,2";
                    break;
                case TransmissionPort.TransPort_13:
                    ports = "Port 1,3";
                    break;
                case TransmissionPort.TransPort_14:
                    ports = "Port 1,4";
                    break;
                case TransmissionPort.TransPort_23:
                    ports = "Port 2,3";
                    break;
                case TransmissionPort.TransPort_24:
                    ports = "Port 2,4";
                    break;
                case TransmissionPort.TransPort_34:
                    ports = "Port 3,4";
                    break;
            }


            return ports;
        }

        /// <summary>
        /// CalPort overload of the mapping; any value not listed also stays "Port 1,2".
        /// </summary>
        private string GetPortSelection(CalPort p)
        {
            string ports = "Port 1,2";

            switch (p)
            {
                case CalPort.Port_1:
                    ports = "Port 1";
                    break;
                case CalPort.Port_12:
                    ports = "Port 1,2";
                    break;
                case CalPort.Port_123:
                    ports = "Port 1,2,3";
                    break;
                case CalPort.Port_124:
                    ports = "Port 1,2,4";
                    break;
                case CalPort.Port_13:
                    ports = "Port 1,3";
                    break;
                case CalPort.Port_134:
                    ports = "Port 1,3,4";
                    break;
                case CalPort.Port_14:
                    ports = "Port 1,4";
                    break;
                case CalPort.Port_2:
                    ports = "Port 2";
                    break;
                case CalPort.Port_23:
                    ports = "Port 2,3";
                    break;
                case CalPort.Port_24:
                    ports = "Port 2,4";
                    break;
                case CalPort.Port_3:
                    ports = "Port 3";
                    break;
                case CalPort.Port_34:
                    ports = "Port 3,4";
                    break;
                case CalPort.Port_4:
                    ports = "Port 4";
                    break;
                case CalPort.Port_1234:
                    ports = "Port 1,2,3,4";
                    break;
                case CalPort.Port_234:
                    ports = "Port 2,3,4";
                    break;
            }


            return ports;
        }

        /// <summary>
        /// Returns the cal type label and appends the port text to the caller's string, which
        /// arrives holding the "Cal Port Selection: " prefix. For a CalType not listed, it returns
        /// "" and leaves port unchanged.
        /// </summary>
        private string GetCalTypePortSelection(ref string port)
        {
            string calType = "";

            switch (ExistingCal.CalType)
            {
                case CalType.F4p:
                    calType = "Four Port Cal";
                    port = port + GetPortSelection(ExistingCal.PortSelection);
                    break;
                case CalType.One:
                case CalType.ReflFastOPDSSP:
                case CalType.ReflFastOPDSSPIR:
                    calType = "One Port Cal";
                    port = port + GetPortSelection(ExistingCal.PortSelection);
                    break;
                case CalType.SSSR:
                    calType = "Full Three Port Cal";
                    port = port + GetPortSelection(ExistingCal.PortSelection);
                    break;
                case CalType.SSST2:
                case CalType.SSST1:
                case CalType.SSST:
                case CalType.TransFastOPDSSP:
                    // For the methods isLRX accepts, it reports Full Two Port. Ports come from
                    // PortSelection only when the external test set is on; otherwise the fixed
                    // text "Port 1,2" is used.
                    if (isLRX(ExistingCal.CalMethod))
                    {
                        calType = "Full Two Port Cal";
                        if (!SystemControl.Configuration.IsExternalPortsTestSetOn)
                            port = port + "Port 1,2";
                        else
                        {
                            port = port + GetPortSelection(ExistingCal.PortSelection);
                        }
                    }
                    else
                    {
                        // With the external test set, Cal A is always reported and Cal B is added
                        // only when its subset IsUsed. The result then reads, for example, "Cal A:
                        // Full Two Port Cal   Cal B: One Path Two Port(R)".
                        if (SystemControl.Configuration.IsExternalPortsTestSetOn)
                        {
                            calType = "Cal A: " + GetAppropriateTwoPortCaltype(ExistingCal.TwoPortSubSets[CalNum.CalA].CalType);
                            port = port + "Cal A: " + GetPortSelection(ExistingCal.TwoPortSubSets[CalNum.CalA].PortSelection);
                            if (ExistingCal.TwoPortSubSets[CalNum.CalB].IsUsed)
                            {
                                calType = calType + "   Cal B: " + GetAppropriateTwoPortCaltype(ExistingCal.TwoPortSubSets[CalNum.CalB].CalType);
                                port = port + "  Cal B: " + GetPortSelection(ExistingCal.TwoPortSubSets[CalNum.CalB].PortSelection);
                            }
                        }
                        else
                        {
                            // Without the test set, only the Cal A subset's type is shown, with
                            // fixed ports.
                            calType = GetAppropriateTwoPortCaltype(ExistingCal.TwoPortSubSets[CalNum.CalA].CalType);
                            port = port + "Port 1,2";
                        }
                    }
                    break;
                case CalType.TrIsoFastOPDSSP:
                case CalType.TrIsoFastOPDSSPIR:
                case CalType.TrIsoFastOPDSSP2:
                case CalType.TrIsoFastOPDSSPIR2:
                    calType = "Trans. Freq. Response";
                    port = port + GetPortSelection(ExistingCal.PortSelection);
                    break;
                case CalType.SO:
                case CalType.ReflFastOPDULR:
                case CalType.ReflFastOPDSSPIR2:
                    calType = "Response";
                    port = port + GetPortSelection(ExistingCal.PortSelection);
                    break;
            }


            return calType;
        }

        /// <summary>
        /// Converts val to the current display unit and returns the chosen prefix through code.
        /// When IsBlankFrequency is set, the text is masked as "XXXXXX", but code is still set, so
        /// callers still append a unit.
        /// </summary>
        private string GetFreqString(double val, Terminator.TerminatorType tmType, out Terminator.TerminatorPrefix code)
        {
            string freq;
            
            double cFreq = UnitConversion.ConvertToCurrentUnit(val, tmType, out code);
            if (!SystemControl.IsBlankFrequency)
            {
                freq = cFreq.ToString();

                // Reformats only when the default ToString produced a fraction. It uses "N" with
                // the decimal count for the prefix, so group separators appear, for example
                // "1,234.5".
                if (freq.Contains(".")) // truncate the digits
                {
                    System.Globalization.NumberFormatInfo nfi = new System.Globalization.NumberFormatInfo();
                    nfi.NumberDecimalDigits = UnitConversion.GetCorrectFreqDecimals(code);
                    freq = cFreq.ToString("N", nfi);
                    // Trailing zeros are dropped, then a bare trailing dot. With 3 decimals, 1.5
                    // becomes "1.500" and then "1.5", while 2.0001 becomes "2.000", then "2.",
                    // then "2".
                    freq = freq.TrimEnd(new char[] { '0' });
                    if (freq.EndsWith(".")) freq = freq.Trim(new char[] { '.' });
                }
            }
            else
                freq = "XXXXXX";                                

            return freq;
        }

        /// <summary>
        /// Any LineType not listed keeps the starting text "Coaxial".
        /// </summary>
        private string GetAppropropriateLineType()
        {
            string line = "Coaxial";

            switch (ExistingCal.LineType)
            {
                case LineType.Coaxial:
                    line = "Coaxial";
                    break;
                case LineType.Microstrip:
                    line = "Microstrip";
                    break;
                case LineType.NonDispersive:
                    line = "Non-Dispersive";
                    break;
                case LineType.WaveGuide:
                    line = "Waveguide";
                    break;
            }

            return line;
        }

        /// <summary>
        /// Shows the existing cal as one message box, or "No cal exists." when CalExist is false.
        /// Each part is built by a helper that reads ExistingCal.
        /// </summary>
        private void existingCalSetupFunc_Click(object sender, EventArgs e)
        {
            string meg = "";
            if (MTCalibrator.CalExist)
            {
                string myCalMethod = "Cal Method : " + GetCalMethod();
                string myPort = "Cal Port Selection: ";
                // myPort must be initialised before this call because it is passed by ref and
                // receives the port text.
                string myCalType = "Cal Type   : " + GetCalTypePortSelection(ref myPort);
                // The range, points and impedance parts each end with their own NewLine, so the
                // final join adds none between them.
                string myCalPoint = "Cal Points : " + ExistingCal.CalPoints.ToString() + Environment.NewLine;
                string myCalRange = "Cal Range  : ";
                string myImpedance = "Impedance  : " + ExistingCal.RefImpedance.ToString() + Terminator.GreekOmega + Environment.NewLine;
                string myLineType = "Line Type  : " + GetAppropropriateLineType();
                // Starts as None and is always overwritten by the out argument before it is used
                // as an index.
                Terminator.TerminatorPrefix code = Terminator.TerminatorPrefix.None;
                // A power sweep reports the single frequency it used; any other sweep type reports
                // a start-stop range.
                if (ExistingCal.CalSweepType == SweepTypeEnum.Power)
                {
                    string ft = GetFreqString(ExistingCal.PowerSweepSetup.FrequencyUsed, Terminator.TerminatorType.Frequency, out code);
                    // The unit text is the prefix string at index code plus
                    // TerminatorTypeString[0], so a frequency of 1.5 in GHz is shown with the GHz
                    // prefix attached.
                    ft = ft + " " + Terminator.TerminatorPrefixString[(int)code] + Terminator.TerminatorTypeString[0];
                    myCalRange = "FrequencyUsed in PwrSweep: " + ft + Environment.NewLine;
                }
                else
                {
                    string sf = GetFreqString(ExistingCal.StartFrequency, Terminator.TerminatorType.Frequency, out code);
                    sf = sf + " " + Terminator.TerminatorPrefixString[(int)code] + Terminator.TerminatorTypeString[0];
                    // code is reused, so start and stop each carry their own prefix, for example a
                    // start in MHz and a stop in GHz.
                    string ef = GetFreqString(ExistingCal.StopFrequency, Terminator.TerminatorType.Frequency, out code);
                    ef = ef + " " + Terminator.TerminatorPrefixString[(int)code] + Terminator.TerminatorTypeString[0];
                    myCalRange = myCalRange + sf + "-" + ef + Environment.NewLine;
                }
                meg = myCalMethod + Environment.NewLine + myCalType + Environment.NewLine + myPort + Environment.NewLine + myCalRange + myCalPoint + myImpedance + myLineType;
                MessageBox.Show(this, meg, "Existing Cal Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                meg = "No cal exists.";
                MessageBox.Show(this, meg, "No Cal Exists", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }
        //===============================Hardware Cal Dialog===========================================
        private void RequestanIFCal()
        {
            try
            {
                SystemControl.Diagnostics.HardwareCal.IFCal.Perform();
                this.SendCommit = true;
            }
            catch (Exception)
            {
            }
        }
        //=======================================Levelation===============================
        private void manualCalSelect_Click(object sender, EventArgs e)
        {
            MTCalibrator.AssignPrevCalMethodIfNeedTo(); // To keep track of the previous Cal
        }
        //
        private void lowPassCal_Click(object sender, EventArgs e)
        {
            // Looks up the dialog by key and casts it, which throws InvalidCastException if the
            // entry is not a TDHarmonicCal.
            TDHarmonicCal hDlg = (TDHarmonicCal)TableDialogController.DialogControl.DialogCollection["TDHarmonicCal"];
            // The dialog receives the menu controller before it is made current by ChangeDialog.
            hDlg.menuControlerRef = (MenuController)this.MenuCtrl;
            TableDialogController.ChangeDialog("TDHarmonicCal");
        }
        private void autocalSelect_Click(object sender, EventArgs e)
        {
            MTCalibrator.AssignPrevCalMethodIfNeedTo(); // To keep track of the previous Cal
        }

        //====================================IF Calibration==============================
        private void performIFCalFunc_Click(object sender, EventArgs e)
        {
            // In simulation mode the IF cal dialog is never opened; only the refusal box is shown.
            if (SystemControl.IsSimulationMode)
            {
                MessageBox.Show(this, "IFCal not allowed in simulation mode.", "Not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                // The modal prompt blocks, so the dialog switch below happens only after the user
                // acknowledges the thru-line message.
                if (SystemControl.ValleNor == ValleNor.Model3_TwoPortMixer)
                {
                    MessageBox.Show(this, "Please ensure a thru-line is connected between Port1 and Port2.", "IF Calibration", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                // Both the base hardware cal dialog and SourceCalDialog are set to
                // FrontPanel_Source before the switch; only SourceCalDialog is made current.
                string dlgName = "SourceCalDialog";
                ((BaseHardwareCalDialogControl)TableDialogController.DialogControl.DialogCollection["BaseHardwareCalDialogControl"]).HardwareCalType = HardwareCalEnum.FrontPanel_Source;
                ((SourceCalDlg)TableDialogController.DialogControl.DialogCollection[dlgName]).HardwareCalType = HardwareCalEnum.FrontPanel_Source;
                TableDialogController.ChangeDialog(dlgName);
            }
        }

        /// <summary>
        /// Writes the toggle's new state to the middle tier. Failures are written to the console,
        /// and SendCommit is raised in finally, so it happens even on failure. The local field
        /// changes only through updateLocalVariables or the change event.
        /// </summary>
        private void automaticIFCalTo_Click(object sender, EventArgs e)
        {
            try
            {
                // The cast assumes the sender is a ToggleRMenuItem; this handler is wired only to
                // automaticIFCalTo.
                ToggleSel mysel = ((ToggleRMenuItem)sender).ToggleValue;

                // Selection1 is the "ON" side set in the designer, so it enables automatic IF cal
                // and any other value disables it.
                if (mysel == ToggleSel.Selection1)
                    SystemControl.Diagnostics.HardwareCal.IFCal.EnableAutomaticIFCal = true;
                else
                    SystemControl.Diagnostics.HardwareCal.IFCal.EnableAutomaticIFCal = false;
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.Message);
            }
            finally
            {
                this.SendCommit = true;
            }
        }

        /// <summary>
        /// While troubleshooting, the automatic IF cal toggle is disabled; leaving troubleshooting
        /// enables it again.
        /// </summary>
        private bool InTroubleShootingMode
        {
            set
            {
                inTroubleShootingMode = value;
                if (inTroubleShootingMode)
                {
                    automaticIFCalTo.Enabled = false;
                }
                else
                {
                    automaticIFCalTo.Enabled = true;
                }
            }
            get
            {
                return inTroubleShootingMode;
            }
        }

        /// <summary>
        /// Mirrors the flag onto the toggle, with true shown as Selection1 (ON) and false as
        /// Selection2 (OFF). The setter touches only the field and the UI.
        /// </summary>
        private bool AutomaticIFCal
        {
            set
            {
                automaticIFCal = value;
                if (value)
                    automaticIFCalTo.ToggleValue = GUIEnum.ToggleSel.Selection1;
                else
                    automaticIFCalTo.ToggleValue = GUIEnum.ToggleSel.Selection2;
            }
            get
            {
                return automaticIFCal;
            }
        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are disposed here, and only on an explicit Dispose; the base
            // class then releases the rest.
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
            this.autocalSelectSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.manualCalSelect = new SubRMenuItem();
            this.manualCalSelectSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.calWizardFunc = new SubRMenuItem();
            this.calWizardFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.strtPerformCalGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.existingCalSetupFunc = new SubRMenuItem();
            this.existingCalSetupFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.performIFCalFunc = new SubRMenuItem();
            this.ifCalLabel = new SolriFen.MenuComponents.MenuLabel();
            this.ifCalLabelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.performIFCalSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.automaticIFCalTo = new ToggleRMenuItem();
            this.automaticIFCalSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.lowPassCal = new SubRMenuItem();
            this.lowPassCalSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();            

            this.menuTitleStrip.MenuTitle = "Calibrate";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);

            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.existingCalSetupFunc,
            this.existingCalSetupFuncSeparator,
            this.strtPerformCalGrpSeparator,
                        this.autocalSelect,
            this.autocalSelectSeparator,
            this.manualCalSelect,
            this.manualCalSelectSeparator,
            this.calWizardFunc,
            this.calWizardFuncSeparator,

            this.lowPassCal,
            this.lowPassCalSeparator,
            this.ifCalLabel,
            this.ifCalLabelSeparator,           
            this.performIFCalFunc,
            this.performIFCalSeparator,
            this.automaticIFCalTo,
            this.automaticIFCalSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 505);
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 590);
            // 
            // autocalSelect
            // 
            this.autocalSelect.AutoSize = false;
            this.autocalSelect.ActiveItem = false;
            this.autocalSelect.HasAssociatedTable = false;            
            this.autocalSelect.Name = "autocalSelect";
            this.autocalSelect.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.autocalSelect.ParamLabel = "AutoCal";
            this.autocalSelect.RadioGroupName = null;
            this.autocalSelect.RadioSelected = false;
            this.autocalSelect.Rollover = false;
            this.autocalSelect.ShowChecked = false;
            this.autocalSelect.Size = new System.Drawing.Size(198, 58);
            this.autocalSelect.SubMenuName = "RFCalPerformAutoCalMenu";
            this.autocalSelect.TableName = null;
            this.autocalSelect.Text = "AutoCal";
            this.autocalSelect.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.autocalSelect.ToolTipText = "Perform autocal";
            this.autocalSelect.ShowHasSubMenu = true;
            this.autocalSelect.ShowRadio = true;
            this.autocalSelect.Click += new System.EventHandler(autocalSelect_Click);
            // 
            // autocalSelectSeparator
            // 
            this.autocalSelectSeparator.Name = "autocalSelectSeparator";
            this.autocalSelectSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // manualCalSelect
            // 
            this.manualCalSelect.AutoSize = false;
            this.manualCalSelect.ActiveItem = false;
            this.manualCalSelect.HasAssociatedTable = false;            
            this.manualCalSelect.Name = "manualCalSelect";
            this.manualCalSelect.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.manualCalSelect.ParamLabel = "Manual Cal";
            this.manualCalSelect.RadioGroupName = null;
            this.manualCalSelect.RadioSelected = false;
            this.manualCalSelect.Rollover = false;
            this.manualCalSelect.ShowChecked = false;
            this.manualCalSelect.Size = new System.Drawing.Size(198, 58);
            this.manualCalSelect.SubMenuName = "RFCalPerformCalMenu";
            this.manualCalSelect.TableName = null;
            this.manualCalSelect.Text = "Manual Cal";
            this.manualCalSelect.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.manualCalSelect.ToolTipText = "Perform unguided cal";
            this.manualCalSelect.ShowHasSubMenu = true;
            this.manualCalSelect.ShowRadio = true;
            this.manualCalSelect.Click += new System.EventHandler(manualCalSelect_Click);
            // 
            // manualCalSelectSeparator
            // 
            this.manualCalSelectSeparator.Name = "manualCalSelectSeparator";
            this.manualCalSelectSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // calWizardFunc
            // 
            this.calWizardFunc.AutoSize = false;
            this.calWizardFunc.ActiveItem = false;
            this.calWizardFunc.HasAssociatedTable = false;            
            this.calWizardFunc.Name = "calWizardFunc";
            this.calWizardFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.calWizardFunc.ParamLabel = "Cal Wizard";
            this.calWizardFunc.RadioGroupName = null;
            this.calWizardFunc.RadioSelected = false;
            this.calWizardFunc.Rollover = false;
            this.calWizardFunc.ShowChecked = false;
            this.calWizardFunc.Size = new System.Drawing.Size(198, 58);
            this.calWizardFunc.SubMenuName = null;
            this.calWizardFunc.Text = "Cal Wizard";
            this.calWizardFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.calWizardFunc.ToolTipText = "Perform guided cal";
            this.calWizardFunc.ShowHasSubMenu = false;
            this.calWizardFunc.ShowRadio = true;
            this.calWizardFunc.TableName = null;
            // 
            // calWizardFuncSeparator
            // 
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
            this.existingCalSetupFunc.AutoSize = false;
            this.existingCalSetupFunc.ActiveItem = false;
            this.existingCalSetupFunc.HasAssociatedTable = false;            
            this.existingCalSetupFunc.Name = "existingCalSetupFunc";
            this.existingCalSetupFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.existingCalSetupFunc.ParamLabel = "Current Cal Setup";
            this.existingCalSetupFunc.RadioGroupName = null;
            this.existingCalSetupFunc.RadioSelected = false;
            this.existingCalSetupFunc.Rollover = false;
            this.existingCalSetupFunc.ShowChecked = false;
            this.existingCalSetupFunc.Size = new System.Drawing.Size(198, 58);
            this.existingCalSetupFunc.SubMenuName = null;
            this.existingCalSetupFunc.Text = "Current Cal Setup";
            this.existingCalSetupFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.existingCalSetupFunc.ShowHasSubMenu = false;
            this.existingCalSetupFunc.ShowRadio = true;
            this.existingCalSetupFunc.Click += new System.EventHandler(existingCalSetupFunc_Click);
            this.existingCalSetupFunc.TableName = null;
            // 
            // existingCalSetupFuncSeparator
            // 
            this.existingCalSetupFuncSeparator.Name = "existingCalSetupFuncSeparator";
            this.existingCalSetupFuncSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // performIFCalFunc
            // 
            this.performIFCalFunc.AutoSize = false;
            this.performIFCalFunc.ActiveItem = false;
            this.performIFCalFunc.HasAssociatedTable = false;            
            this.performIFCalFunc.Name = "performIFCalFunc";
            this.performIFCalFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.performIFCalFunc.ParamLabel = "Perform IF Cal";
            this.performIFCalFunc.RadioGroupName = null;
            this.performIFCalFunc.RadioSelected = false;
            this.performIFCalFunc.Rollover = false;
            this.performIFCalFunc.ShowChecked = false;
            this.performIFCalFunc.Size = new System.Drawing.Size(198, 58);
            this.performIFCalFunc.SubMenuName = null;
            this.performIFCalFunc.Text = "Perform IF Cal";
            this.performIFCalFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.performIFCalFunc.ShowHasSubMenu = false;
            this.performIFCalFunc.ShowRadio = true;
            this.performIFCalFunc.Click += new System.EventHandler(performIFCalFunc_Click);
            this.performIFCalFunc.TableName = null;
            // 
            // ifCalLabel
            // 
            this.ifCalLabel.AutoSize = false;
            this.ifCalLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifCalLabel.ForeColor = System.Drawing.Color.Blue;
            this.ifCalLabel.Name = "ifCalLabel";
            this.ifCalLabel.ParamLabel = "----IF Calibration-----";
            this.ifCalLabel.Size = new System.Drawing.Size(196, 19);
            this.ifCalLabel.Text = "----IF Calibration-----";
            // 
            // ifCalLabelSeparator
            // 
            this.ifCalLabelSeparator.Name = "ifCalLabelSeparator";
            this.ifCalLabelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // performIFCalSeparator
            // 
            this.performIFCalSeparator.Name = "performIFCalSeparator";
            this.performIFCalSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // automaticIFCalTo
            // 
            this.automaticIFCalTo.AutoSize = false;
            this.automaticIFCalTo.ActiveItem = false;
            this.automaticIFCalTo.HasAssociatedTable = false;            
            this.automaticIFCalTo.Name = "automaticIFCalTo";
            this.automaticIFCalTo.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.automaticIFCalTo.ParamLabel = "Automatic IF Cal";
            this.automaticIFCalTo.RadioGroupName = null;
            this.automaticIFCalTo.RadioSelected = false;
            this.automaticIFCalTo.Rollover = false;
            this.automaticIFCalTo.ShowChecked = false;
            this.automaticIFCalTo.Size = new System.Drawing.Size(198, 58);
            this.automaticIFCalTo.SubMenuName = null;
            this.automaticIFCalTo.Text = "Automatic IF Cal";
            this.automaticIFCalTo.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.automaticIFCalTo.ToggleSel1 = "ON";
            this.automaticIFCalTo.ToggleSel2 = "OFF";
            this.automaticIFCalTo.ToggleType = GUIEnum.ToggleType.OnOff;
            this.automaticIFCalTo.ToggleValue = GUIEnum.ToggleSel.Selection1;
            this.automaticIFCalTo.ShowHasSubMenu = false;
            this.automaticIFCalTo.ShowRadio = true;
            this.automaticIFCalTo.Click += new System.EventHandler(this.automaticIFCalTo_Click);
            this.automaticIFCalTo.TableName = null;
            // 
            // automaticIFCalSeparator
            // 
            this.automaticIFCalSeparator.Name = "automaticIFCalSeparator";
            this.automaticIFCalSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // lowPassCal
            // 
            this.lowPassCal.AutoSize = false;
            this.lowPassCal.ActiveItem = false;
            this.lowPassCal.HasAssociatedTable = false;            
            this.lowPassCal.Name = "lowPassCal";
            this.lowPassCal.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.lowPassCal.ParamLabel = "Low Pass \n Time Domain Cal";
            this.lowPassCal.RadioGroupName = null;
            this.lowPassCal.RadioSelected = false;
            this.lowPassCal.Rollover = false;
            this.lowPassCal.ShowChecked = false;
            this.lowPassCal.Size = new System.Drawing.Size(198, 58);
            this.lowPassCal.SubMenuName = null;
            this.lowPassCal.Text = "Low Pass \n Time Domain Cal";
            this.lowPassCal.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.lowPassCal.ShowHasSubMenu = false;
            this.lowPassCal.ShowRadio = true;
            this.lowPassCal.Click += new System.EventHandler(this.lowPassCal_Click);
            this.lowPassCal.TableName = null;
            // 
            // lowPassCalSeparator
            // 
            this.lowPassCalSeparator.Name = "lowPassCalSeparator";
            this.lowPassCalSeparator.Size = new System.Drawing.Size(196, 6);
           
            // 
            // RFCalCalibrateMenuKrakatoa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "RFCalCalibrateMenuKrakatoa";
            this.Name = "RFCalCalibrateMenuKrakatoa";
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
