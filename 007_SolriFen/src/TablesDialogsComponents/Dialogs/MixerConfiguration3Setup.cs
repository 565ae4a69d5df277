/*
 * Dialog for a mixer setup in which the R port carries the IF signal when up-converting, or the RF
 * signal otherwise, and the B port carries the LO, with no L-side port. The base class calls
 * updateBaseLocalVariables, which copies the shared Setup into the picture, the measurement text,
 * the point count and the R and B annotations. Ports are chosen through combo boxes on 4-port
 * systems, or by cycling two buttons backed by portIVal and portJVal otherwise. OK, Set Frequency
 * and Set Power all go through PerformValidationAndUpdateMT, which checks the selections and
 * writes them back into Setup before anything else happens.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using SolriFen.TablesDialogsComponents.DialogItems;
using SolriFen.TablesDialogsComponents.Dialogs;
using SolriFen.TablesDialogsComponents.Dialogs.Utilities;
namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// When user has selected mixer configuration 3, this dialog is displayed.
    /// </summary>
    public class MixerConfiguration3Setup : MixerBaseDlg
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public MixerConfiguration3Setup()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Updates the mixer picture.
        /// </summary>
        /// <param name="UpConverter">if set to <c>true</c> [up converter].</param>
        protected void UpdateMixerPictureBox(bool UpConverter)
        {
            // MixerA is also the designer default, so the image only changes visibly for an
            // up-converter.
            if (UpConverter)
                mixerPictureBox.Image = Properties.Resources.MixerB;
            else
                mixerPictureBox.Image = Properties.Resources.MixerA;
        }
        /// <summary>
        /// Updates the available measurement list.
        /// </summary>
        protected void UpdateAvailMeas()
        {
            // The text is rebuilt from scratch on each refresh, so a previous mode's lines never
            // linger; the designer default matches the dual-source text.
            AvailMeasurementtextBox.Clear();
            if (!DualSourceArchitecture)
            {
                AvailMeasurementtextBox.Text = "Isolation (LO to input)";
            }
            else
            {
                AvailMeasurementtextBox.Text = 
                    "Output Match" + Environment.NewLine +
                    "Isolation (LO to output)";
            }
        }
        /// <summary>
        /// Sets the button or combo selection visible.
        /// </summary>
        /// <param name="is4Port">if set to <c>true</c> [is4 port].</param>
        private void SetButtonOrComboSelectionVisible(bool is4Port)
        {
            // MaxAvailPort sets where ValidatePort wraps button cycling: PORT_4 + 1 lets PORT_4 be
            // reached, while PORT_3 sends a button that reaches PORT_3 back to PORT_1.
            if (is4Port)
            {
                MaxAvailPort = MTEnum.PortNumberEnum.PORT_4 + 1;
                portR.Visible = false;
                portB.Visible = false;
                PortR4PComboBox.Visible = true;
                PortB4PComboBox.Visible = true;
            }
            else
            {
                MaxAvailPort = MTEnum.PortNumberEnum.PORT_3;
                portR.Visible = true;
                portB.Visible = true;
                PortR4PComboBox.Visible = false;
                PortB4PComboBox.Visible = false;
            }
        }

        /// <summary>
        /// Updates the base local variables.
        /// </summary>
        protected override void updateBaseLocalVariables()
        {
            // The base refresh runs first; everything after it repaints only the controls specific
            // to this layout from Setup.
            base.updateBaseLocalVariables();
            UpdateMixerPictureBox(UpConverter);
            UpdateAvailMeas();
            // Maximum is set before Value is assigned below, because NumericUpDown throws
            // ArgumentOutOfRangeException when Value exceeds Maximum.
            dataPointsPE.Maximum = Convert.ToDecimal(Setup.GetMaxPointsAvailable());
            // Buttons or combo boxes are chosen before the port setters below write into them.
            SetButtonOrComboSelectionVisible(Is4PortSystem);
            IMixerSignalSetup c = null;
            // Whichever signal is shown on R inherits the other signal's port if it is unused and
            // the other is set; e.g. up-converting with RF on a port and IF UNUSED copies RF's
            // port into IF before R is drawn.
            if (UpConverter)
            {
                if ((Setup.RFSignal.Port != MTEnum.MixerPortSelection.UNUSED) && 
                    (Setup.IFSignal.Port == MTEnum.MixerPortSelection.UNUSED))
                    Setup.IFSignal.Port = Setup.RFSignal.Port;
                c = Setup.IFSignal;
            }
            else
            {
                if ((Setup.IFSignal.Port != MTEnum.MixerPortSelection.UNUSED) && 
                    (Setup.RFSignal.Port == MTEnum.MixerPortSelection.UNUSED))
                    Setup.RFSignal.Port = Setup.IFSignal.Port;
                c = Setup.RFSignal;
            }
            // The variable c is reused: first the R-side signal, then the LO for the B side.
            SetupRPowerAnnotations(c);
            c = Setup.LOSignal;
            SetupBAnnotations(c);
            dataPointsPE.Value = Convert.ToDecimal(Setup.DataPoints);
            // mByNLbl is passed by ref so the helper can update the M/N ratio label, which the
            // designer starts hidden.
            UpdateHarmonicLORatioLabel(Setup.LOSignal.Multiplier, Setup.LOSignal.Divisor, ref mByNLbl);
        }
        /// <summary>
        /// Updates the annotations based on MOD BB.
        /// </summary>
        /// <param name="signal">The signal.</param>
        /// <param name="mLabel">The m label.</param>
        private void UpdateAnnotationsBasedOnModBB(IMixerSignalSetup signal, MixerPowerLabel mLabel)
        {
            // IfContainsModBB fills this flag through ref; it then picks which power panels stay
            // visible.
            bool calFreqBelowModBBBreakPoint = false;
            double startFreq, stopFreq;
            // In CW mode the range collapses to one point, with start and stop both equal to
            // CWFreq.
            if (signal.MixerMode == MTEnum.MixerMode.CW)
            {
                startFreq = signal.CWFreq;
                stopFreq = signal.CWFreq;
            }
            else
            {
                startFreq = signal.StartFreq;
                stopFreq = signal.StopFreq;
            }

            // When the range meets the ModBB condition, the "without atten" panel shows the power
            // above the break point and its effective value for this port, sweep type and channel.
            if (IfContainsModBB(ref calFreqBelowModBBBreakPoint, startFreq, stopFreq))
            {
                mLabel.PowerWithoutAttenPanelVisible = true;
                mLabel.EffectivePowerValueWithoutAtten =
                    "Eff. Pwr: " +
                    GetPwrString(GetEffectiveSinglePortPowerAbove54G(signal.Port, signal.CwPowerAboveCondorBreakPoint,
                        CurrentApp.SweepType, CurrentApp.ChannelNumber), AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.NONE);
                mLabel.PowerValueWithoutAtten = GetPwrString(signal.CwPowerAboveCondorBreakPoint,
                    AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.NONE);
                // With the flag set, only the without-atten panel shows; otherwise its group label
                // is refreshed and both panels are shown.
                if (calFreqBelowModBBBreakPoint)
                {
                    mLabel.SetOnlyPowerWithoutAttenPanelToVisible();
                }
                else
                {
                    // The cast to int drops any fractional GHz from the switch frequency shown in
                    // the label.
                    mLabel.UpdatePowerWithoutAttenGroupLabel((int)SystemControl.CondorSrcSwitchedFreqInGHz);
                    mLabel.SetVisible(true);
                }
            }
            else
            {
                // Outside the ModBB case, only the normal power panel remains visible.
                mLabel.SetOnlyPowerPanelToVisible();
            }
        }
        /// <summary>
        /// Updates the port R selection text.
        /// </summary>
        /// <param name="signal">The signal.</param>
        private void UpdatePortRSelectionText(IMixerSignalSetup signal)
        {
            // This only changes the on-screen selection; Setup is written in
            // PerformValidationAndUpdateMT.
            RSrcPort = signal.Port;
        }
        /// <summary>
        /// Updates the port B selection text.
        /// </summary>
        /// <param name="signal">The signal.</param>
        private void UpdatePortBSelectionText(IMixerSignalSetup signal)
        {
            BSrcPort = signal.Port;
        }

        /// <summary>
        /// Setups the B annotations.
        /// </summary>
        /// <param name="signal">The signal.</param>
        private void SetupBAnnotations(IMixerSignalSetup signal)
        {
            // The order matters: show and fill the label, hide it for an UNUSED port, cut it down
            // to power only for an external source, then let the ModBB pass make the final panel
            // choice.
            UpdatePortBSelectionText(signal);
            bFreqRange.Text = GetFreqStringWithNewLine(signal.StartFreq,
                signal.StopFreq, signal.CWFreq, AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Ghz, 
                signal.MixerMode, true, signal.AutoMixerMode);
            BMixerPowerLabel.UpdatePowerWithoutAttenGroupLabel((int)SystemControl.CondorSrcSwitchedFreqInGHz);
            BMixerPowerLabel.SetVisible(true);
            BMixerPowerLabel.PowerValue = GetPwrString(signal.CwPower, AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.NONE);
            // The effective power leaves power cals out, as the generalNote label states.
            BMixerPowerLabel.EffectivePowerValue =
                    "Eff. Pwr: " + GetPwrString(GetEffectivePortPowerWithoutPwrCal(signal), AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.NONE);
            if (signal.Port == MTEnum.MixerPortSelection.UNUSED)
            {
                BMixerPowerLabel.SetVisible(false);
            }
            if (IsExternalSrcPort(signal.Port))
            {
                BMixerPowerLabel.OnlyShowPowerLabel();
            }
            UpdateAnnotationsBasedOnModBB(signal, BMixerPowerLabel);
        }
        /// <summary>
        /// Setups the R power annotations.
        /// </summary>
        /// <param name="signal">The signal.</param>
        private void SetupRPowerAnnotations(IMixerSignalSetup signal)
        {
            // This follows the same sequence as SetupBAnnotations, except that the frequency text
            // is written after the power label and before the ModBB pass.
            UpdatePortRSelectionText(signal);
            RMixerPowerLabel.UpdatePowerWithoutAttenGroupLabel((int)SystemControl.CondorSrcSwitchedFreqInGHz);
            RMixerPowerLabel.SetVisible(true);
            RMixerPowerLabel.PowerValue = GetPwrString(signal.CwPower, AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.NONE);
            RMixerPowerLabel.EffectivePowerValue =
                    "Eff. Pwr: " + GetPwrString(GetEffectivePortPowerWithoutPwrCal(signal), AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.NONE);
            if (signal.Port == MTEnum.MixerPortSelection.UNUSED)
            {
                RMixerPowerLabel.SetVisible(false);
            }
            if (IsExternalSrcPort(signal.Port))
            {
                RMixerPowerLabel.OnlyShowPowerLabel();
            }
            rFreqRange.Text = GetFreqStringWithNewLine(signal.StartFreq,
                signal.StopFreq, signal.CWFreq, AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Ghz, 
                signal.MixerMode, true, signal.AutoMixerMode);
            UpdateAnnotationsBasedOnModBB(signal, RMixerPowerLabel);
        }
        /// <summary>
        /// Validates the number points.
        /// </summary>
        /// <returns></returns>
        private bool ValidateNumPoints()
        {
            // A count equal to the maximum passes; only a larger count shows the error and returns
            // false.
            bool b = true;
            int maxPoints = GetMaxPointsAvailable();
            int numPts = Convert.ToInt32(dataPointsPE.Value);
            if (numPts > maxPoints)
            {
                b = false;
                MessageBox.Show("NumPoints exceeded maximum allowed.  Please try again.",
                    "Too many auto selections", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return b;
        }
        /// <summary>
        /// Validates the port selection.
        /// </summary>
        /// <returns></returns>
        private bool ValidatePortSelection()
        {
            bool b = true;
            // L is always UNUSED in this layout, so only R and B come from the user.
            b = ValidatePortNotEqual(RSrcPort, LSrcPort, BSrcPort);
            if (!b)
            {
                MessageBox.Show(
                    "Port Setup is invalid.  All ports selected must be unique.  Please try again.",
                    "Invalid Port Selection(s)", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Performs the validation and update (MT).
        /// </summary>
        /// <returns></returns>
        private bool PerformValidationAndUpdateMT()
        {
            // Setup is changed only when the ports and the point count both pass; otherwise it is
            // left as is and false is returned.
            bool performSwp = false;
            bool b = true;
            b = ValidatePortSelection();
            if (b)
            {
                // The on-screen selections are copied into the base fields before they are written
                // into Setup.
                AssignAppropriateMixerPort();
                if (ValidateNumPoints())
                {
                    // Up-converting puts R on IF and the L selection on RF; down-converting swaps
                    // them. B always goes to the LO.
                    if (UpConverter)
                    {
                        Setup.IFSignal.Port = RPortSelection;
                        Setup.RFSignal.Port = LPortSelection;
                    }
                    else
                    {
                        Setup.RFSignal.Port = RPortSelection;
                        Setup.IFSignal.Port = LPortSelection;
                    }
                    Setup.LOSignal.Port = BPortSelection;
                    Setup.DataPoints = Convert.ToInt32(dataPointsPE.Value);
                    // ReconfigureSetup runs only after all ports and DataPoints are assigned, so
                    // it sees a complete setup.
                    Setup.ReconfigureSetup();
                    performSwp = true;
                }
                else
                {
                    performSwp = false;
                }
            }
            return performSwp;
        }

        #region Buttons
        /// <summary>
        /// Handles the Click event of the OK button object.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void okButton_Click(object sender, EventArgs e)
        {
            // On failure the dialog stays open; the validators have already shown their message
            // boxes.
            if (PerformValidationAndUpdateMT())
            {
                Close();
            }
        }
        #endregion Buttons

        #region PortButtons
        /// <summary>
        /// Validates the port.
        /// </summary>
        /// <param name="p">The p.</param>
        /// <returns></returns>
        private MTEnum.PortNumberEnum ValidatePort(MTEnum.PortNumberEnum p)
        {
            // Wrapping happens only on an exact match with MaxAvailPort; any other value passes
            // through unchanged.
            MTEnum.PortNumberEnum ret = p;
            if (p == MaxAvailPort)
                ret = MTEnum.PortNumberEnum.PORT_1;
            return ret;
        }
        /// <summary>
        /// Gets or sets the port I val.
        /// </summary>
        /// <value>The port I val.</value>
        private MTEnum.PortNumberEnum PortIVal 
        { 
            get { return portIVal; }
            set 
            {
                // The wrapped value drives portB's text and colour, so PortIVal belongs to the B
                // button and PortJVal to the R button.
                portIVal = ValidatePort(value);
                portB.Text = GetPortStr(portIVal);
                Color c = GetPortColor(portIVal);
                portB.BackColor = c;
            } 
        }
        /// <summary>
        /// Gets or sets the port J val.
        /// </summary>
        /// <value>The port J val.</value>
        private MTEnum.PortNumberEnum PortJVal 
        { 
            get { return portJVal; }
            set
            {
                portJVal = ValidatePort(value);
                portR.Text = GetPortStr(portJVal);
                Color c = GetPortColor(portJVal);
                portR.BackColor = c;
            } 
        }
        /// <summary>
        /// Handles the port click.
        /// </summary>
        private void HandlePortClick()
        {
        }
        /// <summary>
        /// Handles the Click event of the portI control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void portI_Click(object sender, EventArgs e)
        {
            // portB's Click is wired here. PortIVal++ goes through the getter and setter, so
            // wrapping and repainting apply.
            HandlePortClick();
            PortIVal++;
            if (IsExternalTestSetOffOrEnableFourPortMixer && portIVal == portJVal)
            {
                PortJVal = portIVal + 1;
            }
        }
        /// <summary>
        /// Handles the Click event of the portJ control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void portJ_Click(object sender, EventArgs e)
        {
            // portR's Click is wired here and mirrors portI_Click with the roles swapped.
            HandlePortClick();
            PortJVal++;
            if (IsExternalTestSetOffOrEnableFourPortMixer && PortJVal == PortIVal)
            {
                PortIVal = portJVal + 1;
            }
        }
        /// <summary>
        /// Gets or sets the R src port.
        /// </summary>
        /// <value>The R src port.</value>
        private MTEnum.MixerPortSelection RSrcPort
        {
            get
            {
                // On 4-port systems the combo index is the source of truth; otherwise the
                // button-backed PortJVal is converted.
                if (Is4PortSystem)
                {
                    return GetPortMixerPort(PortR4PComboBox.SelectedIndex);
                }
                else
                {
                    return ConvertPortNumToMixerPort(PortJVal);
                }
            }
            set
            {
                if (Is4PortSystem)
                {
                    // With DropDownList style the SelectedIndex assignment determines the item
                    // shown.
                    PortR4PComboBox.Text = GetMixerPortStr(value);
                    PortR4PComboBox.SelectedIndex = GetPortSelectedIndex(value);
                }
                else
                {
                    // This writes the field directly, bypassing ValidatePort and the colour update
                    // done by the PortJVal setter; the text comes from GetMixerPortStr.
                    portJVal = TranslateMixerPortToPortNum(value);
                    portR.Text = GetMixerPortStr(value);
                }
            }
        }
        /// <summary>
        /// Gets or sets the B src port.
        /// </summary>
        /// <value>The B src port.</value>
        private MTEnum.MixerPortSelection BSrcPort
        {
            get
            {if(Is4PortSystem)
                {
                    // Reads the B combo index on 4-port systems, as RSrcPort does for R.
                    return GetPortMixerPort(PortB4PComboBox.SelectedIndex);
                }
                else
                {
                    return ConvertPortNumToMixerPort(PortIVal);
                }
            }
            set
            {
                if (Is4PortSystem)
                {
                    PortB4PComboBox.Text = GetMixerPortStr(value);
                    PortB4PComboBox.SelectedIndex = GetPortSelectedIndex(value);
                }
                else
                {
                    // This writes portIVal directly, without wrapping or recolouring portB.
                    portIVal = TranslateMixerPortToPortNum(value);
                    portB.Text = GetMixerPortStr(value);
                }
            }
        }
        /// <summary>
        /// Gets the L src port.
        /// </summary>
        /// <value>The L src port.</value>
        private MTEnum.MixerPortSelection LSrcPort
        {
            // This layout has no L-side port, so validation and Setup always receive UNUSED for L.
            get { return MTEnum.MixerPortSelection.UNUSED; }
        }
        /// <summary>
        /// Assigns the appropriate mixer port.
        /// </summary>
        private void AssignAppropriateMixerPort()
        {
            // These base fields are what PerformValidationAndUpdateMT writes into Setup and what
            // the sub dialogs work from.
            RPortSelection = RSrcPort;
            LPortSelection = LSrcPort;
            BPortSelection = BSrcPort;
        }
        #endregion PortButtons
        #region External Controls
        /// <summary>
        /// Handles the Click event of the configureExtSrcBtn control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void configureExtSrcBtn_Click(object sender, EventArgs e)
        {
            // The dialog is hidden while the modal external-source dialog runs and shown again
            // once ShowDialog returns, whatever the result.
            this.Visible = false;
            DialogResult result = DialogResult.None;
            ConfigureExtSrcDlg ext = new ConfigureExtSrcDlg(SystemControl.GpibSetup);
            result = ext.ShowDialog();
            this.Visible = true;
        }
        #endregion
        #region Sub Configuration Buttons
        /// <summary>
        /// Handles the Click event of the configureFreqBtn control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void configureFreqBtn_Click(object sender, EventArgs e)
        {
            // Validating and committing first means the frequency sub dialog starts from the
            // current ports and points; nothing opens if validation fails.
            if (PerformValidationAndUpdateMT())
            {
                AssignAppropriateMixerPort();
                this.Visible = false;
                // subDialogName tells changeDialog_Click which dialog to open.
                subDialogName = "MixerFrequencySweepFrequencySetupNoLSide";
                changeDialog_Click(sender, e);
                this.Visible = true;
            }
        }
        /// <summary>
        /// Handles the Click event of the configurePwrBtn control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void configurePwrBtn_Click(object sender, EventArgs e)
        {
            // Same commit-then-switch sequence as the frequency button, targeting the power setup.
            if (PerformValidationAndUpdateMT())
            {
                AssignAppropriateMixerPort();
                this.Visible = false;
                subDialogName = "MixerPowerSetup";
                changeDialog_Click(sender, e);
                this.Visible = true;
            }
        }
        #endregion
        #region Paint
        /// <summary>
        /// Handles the Paint event of the mixerDiagramPanel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.PaintEventArgs"/> instance containing the event data.</param>
        private void mixerDiagramPanel_Paint(object sender, PaintEventArgs e)
        {
            // Draw a rectangle around mixerDiagramPanel.
            mixerDiagramPanel.BorderStyle = BorderStyle.FixedSingle;
            // Pen width and the rectangle inset share one value: for a client width W the outline
            // spans 0 to W-1, keeping the right and bottom edges inside the panel.
            int penThickness = 1;
            // The using block disposes the pen after each paint.
            using (Pen thick_pen = new Pen(Color.Black, penThickness))
            {
                e.Graphics.DrawRectangle(thick_pen, new Rectangle(0, 0,
                   mixerDiagramPanel.ClientSize.Width - penThickness,
                   mixerDiagramPanel.ClientSize.Height - penThickness));
            }
        }
        #endregion Paint

        #region Designer
        /// <summary>
        /// Gets or sets the max avail port.
        /// </summary>
        /// <value>The max avail port.</value>
        private MTEnum.PortNumberEnum MaxAvailPort
        {
            get { return maxAvailPort; }
            set { maxAvailPort = value; }
        }
        /// <summary>
        /// Starting values pair B with PORT_1 and R with PORT_2, matching the designer button
        /// texts.
        /// </summary>
        private MTEnum.PortNumberEnum portIVal = MTEnum.PortNumberEnum.PORT_1;
        private MTEnum.PortNumberEnum portJVal =  MTEnum.PortNumberEnum.PORT_2;
        /// <summary>
        /// This stays PORT_3 until SetButtonOrComboSelectionVisible sets it.
        /// </summary>
        private MTEnum.PortNumberEnum maxAvailPort = MTEnum.PortNumberEnum.PORT_3;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only when disposing is true, before the base
            // cleanup runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
                this.mixerDiagramPanel = new System.Windows.Forms.Panel();
                this.mByNLbl = new System.Windows.Forms.Label();
                this.BMixerPowerLabel = new SolriFen.TablesDialogsComponents.DialogItems.MixerPowerLabel();
                this.RMixerPowerLabel = new SolriFen.TablesDialogsComponents.DialogItems.MixerPowerLabel();
                this.dataPointsGrpBox = new System.Windows.Forms.GroupBox();
                this.dataPointsPE = new System.Windows.Forms.NumericUpDown();
                this.bFreqRange = new System.Windows.Forms.Label();
                this.rFreqRange = new System.Windows.Forms.Label();
                this.portR = new System.Windows.Forms.Button();
                this.portB = new System.Windows.Forms.Button();
                this.mixerPictureBox = new System.Windows.Forms.PictureBox();
                this.configurePortGrpBox = new System.Windows.Forms.GroupBox();
                this.cancelButton = new System.Windows.Forms.Button();
                this.okButton = new System.Windows.Forms.Button();
                this.defineMixerMeasurementGrpBox = new System.Windows.Forms.GroupBox();
                this.configurePwrBtn = new System.Windows.Forms.Button();
                this.configureFreqBtn = new System.Windows.Forms.Button();
                this.generalNote = new System.Windows.Forms.Label();
                this.AvailMeasurementGrpBox = new System.Windows.Forms.GroupBox();
                this.AvailMeasurementtextBox = new System.Windows.Forms.TextBox();
                this.PortR4PComboBox = new System.Windows.Forms.ComboBox();
                this.PortB4PComboBox = new System.Windows.Forms.ComboBox();
                this.scrollablePanel.SuspendLayout();
                this.toolStripContainer.ContentPanel.SuspendLayout();
                this.toolStripContainer.SuspendLayout();
                this.mixerDiagramPanel.SuspendLayout();
                this.dataPointsGrpBox.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.dataPointsPE)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.mixerPictureBox)).BeginInit();
                this.configurePortGrpBox.SuspendLayout();
                this.defineMixerMeasurementGrpBox.SuspendLayout();
                this.AvailMeasurementGrpBox.SuspendLayout();
                this.SuspendLayout();
                // 
                // scrollablePanel
                // 
                this.scrollablePanel.Controls.Add(this.AvailMeasurementGrpBox);
                this.scrollablePanel.Controls.Add(this.generalNote);
                this.scrollablePanel.Controls.Add(this.defineMixerMeasurementGrpBox);
                this.scrollablePanel.Controls.Add(this.cancelButton);
                this.scrollablePanel.Controls.Add(this.okButton);
                this.scrollablePanel.Controls.Add(this.configurePortGrpBox);
                this.scrollablePanel.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
                this.scrollablePanel.Size = new System.Drawing.Size(692, 758);
                // 
                // toolStripContainer
                // 
                this.toolStripContainer.BottomToolStripPanelVisible = true;
                // 
                // toolStripContainer.ContentPanel
                // 
                this.toolStripContainer.ContentPanel.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
                this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(692, 758);
                this.toolStripContainer.LeftToolStripPanelVisible = true;
                this.toolStripContainer.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
                this.toolStripContainer.RightToolStripPanelVisible = true;
                this.toolStripContainer.Size = new System.Drawing.Size(692, 783);
                this.toolStripContainer.TopToolStripPanelVisible = true;
                // 
                // mixerDiagramPanel
                // 
                this.mixerDiagramPanel.BackColor = System.Drawing.SystemColors.ButtonHighlight;
                this.mixerDiagramPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.mixerDiagramPanel.Controls.Add(this.PortB4PComboBox);
                this.mixerDiagramPanel.Controls.Add(this.PortR4PComboBox);
                this.mixerDiagramPanel.Controls.Add(this.mByNLbl);
                this.mixerDiagramPanel.Controls.Add(this.BMixerPowerLabel);
                this.mixerDiagramPanel.Controls.Add(this.RMixerPowerLabel);
                this.mixerDiagramPanel.Controls.Add(this.dataPointsGrpBox);
                this.mixerDiagramPanel.Controls.Add(this.bFreqRange);
                this.mixerDiagramPanel.Controls.Add(this.rFreqRange);
                this.mixerDiagramPanel.Controls.Add(this.portR);
                this.mixerDiagramPanel.Controls.Add(this.portB);
                this.mixerDiagramPanel.Controls.Add(this.mixerPictureBox);
                this.mixerDiagramPanel.Dock = System.Windows.Forms.DockStyle.Fill;
                this.mixerDiagramPanel.Location = new System.Drawing.Point(4, 19);
                this.mixerDiagramPanel.Margin = new System.Windows.Forms.Padding(4);
                this.mixerDiagramPanel.Name = "mixerDiagramPanel";
                this.mixerDiagramPanel.Size = new System.Drawing.Size(652, 471);
                this.mixerDiagramPanel.TabIndex = 0;
                this.mixerDiagramPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.mixerDiagramPanel_Paint);
                // 
                // mByNLbl
                // 
                this.mByNLbl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right));
                this.mByNLbl.AutoSize = true;
                this.mByNLbl.BackColor = System.Drawing.Color.Transparent;
                this.mByNLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.mByNLbl.ForeColor = System.Drawing.Color.Black;
                this.mByNLbl.Location = new System.Drawing.Point(351, 151);
                this.mByNLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
                this.mByNLbl.MaximumSize = new System.Drawing.Size(12000, 16);
                this.mByNLbl.Name = "mByNLbl";
                this.mByNLbl.Size = new System.Drawing.Size(141, 16);
                this.mByNLbl.TabIndex = 36;
                this.mByNLbl.Text = "X M/N                  ";
                this.mByNLbl.Visible = false;
                // 
                // BMixerPowerLabel
                // 
                this.BMixerPowerLabel.BackColor = System.Drawing.Color.Transparent;
                this.BMixerPowerLabel.EffectivePowerValue = "Eff. Pwr: -10 dBm to -20dBm               ";
                this.BMixerPowerLabel.EffectivePowerValueVisible = true;
                this.BMixerPowerLabel.EffectivePowerValueWithoutAtten = "Eff. Pwr: -10 dBm to -20 dBm            ";
                this.BMixerPowerLabel.EffectivePowerWithoutAttenValueVisible = true;
                this.BMixerPowerLabel.Location = new System.Drawing.Point(344, 292);
                this.BMixerPowerLabel.Margin = new System.Windows.Forms.Padding(5);
                this.BMixerPowerLabel.Name = "BMixerPowerLabel";
                this.BMixerPowerLabel.PowerPanelVisible = true;
                this.BMixerPowerLabel.PowerValue = "-10 dBm  to 10 dBm                 ";
                this.BMixerPowerLabel.PowerValueVisible = true;
                this.BMixerPowerLabel.PowerValueWithoutAtten = "-10 dBm  to 10 dBm                 ";
                this.BMixerPowerLabel.PowerValueWithoutAttenVisible = true;
                this.BMixerPowerLabel.PowerWithoutAttenPanelVisible = true;
                this.BMixerPowerLabel.Size = new System.Drawing.Size(268, 174);
                this.BMixerPowerLabel.TabIndex = 47;
                // 
                // RMixerPowerLabel
                // 
                this.RMixerPowerLabel.BackColor = System.Drawing.Color.Transparent;
                this.RMixerPowerLabel.EffectivePowerValue = "Eff. Pwr: -10 dBm to -20dBm               ";
                this.RMixerPowerLabel.EffectivePowerValueVisible = true;
                this.RMixerPowerLabel.EffectivePowerValueWithoutAtten = "Eff. Pwr: -10 dBm to -20 dBm            ";
                this.RMixerPowerLabel.EffectivePowerWithoutAttenValueVisible = true;
                this.RMixerPowerLabel.Location = new System.Drawing.Point(8, 156);
                this.RMixerPowerLabel.Margin = new System.Windows.Forms.Padding(5);
                this.RMixerPowerLabel.Name = "RMixerPowerLabel";
                this.RMixerPowerLabel.PowerPanelVisible = true;
                this.RMixerPowerLabel.PowerValue = "-10 dBm  to 10 dBm                 ";
                this.RMixerPowerLabel.PowerValueVisible = true;
                this.RMixerPowerLabel.PowerValueWithoutAtten = "-10 dBm  to 10 dBm                 ";
                this.RMixerPowerLabel.PowerValueWithoutAttenVisible = true;
                this.RMixerPowerLabel.PowerWithoutAttenPanelVisible = true;
                this.RMixerPowerLabel.Size = new System.Drawing.Size(268, 174);
                this.RMixerPowerLabel.TabIndex = 46;
                // 
                // dataPointsGrpBox
                // 
                this.dataPointsGrpBox.BackColor = System.Drawing.Color.White;
                this.dataPointsGrpBox.Controls.Add(this.dataPointsPE);
                this.dataPointsGrpBox.Location = new System.Drawing.Point(19, 375);
                this.dataPointsGrpBox.Margin = new System.Windows.Forms.Padding(4);
                this.dataPointsGrpBox.Name = "dataPointsGrpBox";
                this.dataPointsGrpBox.Padding = new System.Windows.Forms.Padding(4);
                this.dataPointsGrpBox.Size = new System.Drawing.Size(132, 52);
                this.dataPointsGrpBox.TabIndex = 34;
                this.dataPointsGrpBox.TabStop = false;
                this.dataPointsGrpBox.Text = "NumPoints";
                // 
                // dataPointsPE
                // 
                this.dataPointsPE.Location = new System.Drawing.Point(7, 18);
                this.dataPointsPE.Margin = new System.Windows.Forms.Padding(4);
                this.dataPointsPE.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
                this.dataPointsPE.Name = "dataPointsPE";
                this.dataPointsPE.Size = new System.Drawing.Size(113, 22);
                this.dataPointsPE.TabIndex = 0;
                this.dataPointsPE.Value = new decimal(new int[] {
            100000,
            0,
            0,
            0});
                // 
                // bFreqRange
                // 
                this.bFreqRange.AutoSize = true;
                this.bFreqRange.BackColor = System.Drawing.Color.White;
                this.bFreqRange.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.bFreqRange.Location = new System.Drawing.Point(353, 256);
                this.bFreqRange.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
                this.bFreqRange.MaximumSize = new System.Drawing.Size(227, 0);
                this.bFreqRange.Name = "bFreqRange";
                this.bFreqRange.Size = new System.Drawing.Size(225, 36);
                this.bFreqRange.TabIndex = 24;
                this.bFreqRange.Text = "15.990GHz to 48.9998GHz                  ";
                // 
                // rFreqRange
                // 
                this.rFreqRange.AutoSize = true;
                this.rFreqRange.BackColor = System.Drawing.Color.White;
                this.rFreqRange.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.rFreqRange.Location = new System.Drawing.Point(15, 116);
                this.rFreqRange.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
                this.rFreqRange.MaximumSize = new System.Drawing.Size(227, 0);
                this.rFreqRange.Name = "rFreqRange";
                this.rFreqRange.Size = new System.Drawing.Size(224, 36);
                this.rFreqRange.TabIndex = 22;
                this.rFreqRange.Text = "6.50009GHz to 25.9900GHz                ";
                // 
                // portR
                // 
                this.portR.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
                this.portR.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.portR.Location = new System.Drawing.Point(19, 71);
                this.portR.Margin = new System.Windows.Forms.Padding(5);
                this.portR.Name = "portR";
                this.portR.Size = new System.Drawing.Size(111, 39);
                this.portR.TabIndex = 4;
                this.portR.Text = PortString_Port2;
                this.portR.UseVisualStyleBackColor = false;
                this.portR.Click += new System.EventHandler(this.portJ_Click);
                // 
                // portB
                // 
                this.portB.BackColor = System.Drawing.Color.Yellow;
                this.portB.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.portB.Location = new System.Drawing.Point(353, 213);
                this.portB.Margin = new System.Windows.Forms.Padding(5);
                this.portB.Name = "portB";
                this.portB.Size = new System.Drawing.Size(111, 39);
                this.portB.TabIndex = 3;
                this.portB.Text = PortString_Port1;
                this.portB.UseVisualStyleBackColor = false;
                this.portB.Click += new System.EventHandler(this.portI_Click);
                // 
                // mixerPictureBox
                // 
                this.mixerPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right)));
                this.mixerPictureBox.BackColor = System.Drawing.SystemColors.ButtonHighlight;
                this.mixerPictureBox.Image = global::SolriFen.Properties.Resources.MixerA;
                this.mixerPictureBox.InitialImage = null;
                this.mixerPictureBox.Location = new System.Drawing.Point(141, 25);
                this.mixerPictureBox.Margin = new System.Windows.Forms.Padding(4);
                this.mixerPictureBox.Name = "mixerPictureBox";
                this.mixerPictureBox.Size = new System.Drawing.Size(393, 324);
                this.mixerPictureBox.TabIndex = 0;
                this.mixerPictureBox.TabStop = false;
                // 
                // configurePortGrpBox
                // 
                this.configurePortGrpBox.Controls.Add(this.mixerDiagramPanel);
                this.configurePortGrpBox.Location = new System.Drawing.Point(13, 4);
                this.configurePortGrpBox.Margin = new System.Windows.Forms.Padding(4);
                this.configurePortGrpBox.Name = "configurePortGrpBox";
                this.configurePortGrpBox.Padding = new System.Windows.Forms.Padding(4);
                this.configurePortGrpBox.Size = new System.Drawing.Size(660, 494);
                this.configurePortGrpBox.TabIndex = 1;
                this.configurePortGrpBox.TabStop = false;
                this.configurePortGrpBox.Text = "Configure Ports/NumPoints";
                // 
                // cancelButton
                // 
                this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.cancelButton.Location = new System.Drawing.Point(363, 700);
                this.cancelButton.Margin = new System.Windows.Forms.Padding(4);
                this.cancelButton.Name = "cancelButton";
                this.cancelButton.Size = new System.Drawing.Size(133, 49);
                this.cancelButton.TabIndex = 11;
                this.cancelButton.Text = "Cancel";
                this.cancelButton.UseVisualStyleBackColor = true;
                // 
                // okButton
                // 
                this.okButton.Location = new System.Drawing.Point(183, 700);
                this.okButton.Margin = new System.Windows.Forms.Padding(4);
                this.okButton.Name = "okButton";
                this.okButton.Size = new System.Drawing.Size(133, 49);
                this.okButton.TabIndex = 10;
                this.okButton.Text = "OK";
                this.okButton.UseVisualStyleBackColor = true;
                this.okButton.Click += new System.EventHandler(this.okButton_Click);
                // 
                // defineMixerMeasurementGrpBox
                // 
                this.defineMixerMeasurementGrpBox.Controls.Add(this.configurePwrBtn);
                this.defineMixerMeasurementGrpBox.Controls.Add(this.configureFreqBtn);
                this.defineMixerMeasurementGrpBox.Location = new System.Drawing.Point(13, 523);
                this.defineMixerMeasurementGrpBox.Margin = new System.Windows.Forms.Padding(4);
                this.defineMixerMeasurementGrpBox.Name = "defineMixerMeasurementGrpBox";
                this.defineMixerMeasurementGrpBox.Padding = new System.Windows.Forms.Padding(4);
                this.defineMixerMeasurementGrpBox.Size = new System.Drawing.Size(656, 86);
                this.defineMixerMeasurementGrpBox.TabIndex = 12;
                this.defineMixerMeasurementGrpBox.TabStop = false;
                this.defineMixerMeasurementGrpBox.Text = "Define Mixer Measurements";
                // 
                // configurePwrBtn
                // 
                this.configurePwrBtn.Location = new System.Drawing.Point(343, 23);
                this.configurePwrBtn.Margin = new System.Windows.Forms.Padding(4);
                this.configurePwrBtn.Name = "configurePwrBtn";
                this.configurePwrBtn.Size = new System.Drawing.Size(201, 52);
                this.configurePwrBtn.TabIndex = 2;
                this.configurePwrBtn.Text = "Set Power Levels";
                this.configurePwrBtn.UseVisualStyleBackColor = true;
                this.configurePwrBtn.Click += new System.EventHandler(this.configurePwrBtn_Click);
                // 
                // configureFreqBtn
                // 
                this.configureFreqBtn.Location = new System.Drawing.Point(108, 23);
                this.configureFreqBtn.Margin = new System.Windows.Forms.Padding(4);
                this.configureFreqBtn.Name = "configureFreqBtn";
                this.configureFreqBtn.Size = new System.Drawing.Size(201, 52);
                this.configureFreqBtn.TabIndex = 1;
                this.configureFreqBtn.Text = "Set Frequency";
                this.configureFreqBtn.UseVisualStyleBackColor = true;
                this.configureFreqBtn.Click += new System.EventHandler(this.configureFreqBtn_Click);
                // 
                // generalNote
                // 
                this.generalNote.AutoSize = true;
                this.generalNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.generalNote.ForeColor = System.Drawing.Color.Blue;
                this.generalNote.Location = new System.Drawing.Point(9, 494);
                this.generalNote.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
                this.generalNote.Name = "generalNote";
                this.generalNote.Size = new System.Drawing.Size(518, 20);
                this.generalNote.TabIndex = 41;
                this.generalNote.Text = "Note: Eff. pwr displayed does not take power cals into consideration.\r\n";
                // 
                // AvailMeasurementGrpBox
                // 
                this.AvailMeasurementGrpBox.Controls.Add(this.AvailMeasurementtextBox);
                this.AvailMeasurementGrpBox.Location = new System.Drawing.Point(13, 618);
                this.AvailMeasurementGrpBox.Margin = new System.Windows.Forms.Padding(4);
                this.AvailMeasurementGrpBox.Name = "AvailMeasurementGrpBox";
                this.AvailMeasurementGrpBox.Padding = new System.Windows.Forms.Padding(4);
                this.AvailMeasurementGrpBox.Size = new System.Drawing.Size(656, 63);
                this.AvailMeasurementGrpBox.TabIndex = 42;
                this.AvailMeasurementGrpBox.TabStop = false;
                this.AvailMeasurementGrpBox.Text = "Available Mixer Measurements";
                // 
                // AvailMeasurementtextBox
                // 
                this.AvailMeasurementtextBox.BackColor = System.Drawing.SystemColors.Control;
                this.AvailMeasurementtextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.AvailMeasurementtextBox.Location = new System.Drawing.Point(13, 21);
                this.AvailMeasurementtextBox.Margin = new System.Windows.Forms.Padding(4);
                this.AvailMeasurementtextBox.Multiline = true;
                this.AvailMeasurementtextBox.Name = "AvailMeasurementtextBox";
                this.AvailMeasurementtextBox.Size = new System.Drawing.Size(621, 37);
                this.AvailMeasurementtextBox.TabIndex = 0;
                this.AvailMeasurementtextBox.Text = "Output Match\r\nIsolation (LO to output)";
                // 
                // PortR4PComboBox
                // 
                this.PortR4PComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.PortR4PComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.PortR4PComboBox.FormattingEnabled = true;
                this.PortR4PComboBox.Items.AddRange(new object[] {
            PortString_Port1,
            PortString_Port2,
            PortString_Port3,
            PortString_Port4});
                this.PortR4PComboBox.Location = new System.Drawing.Point(13, 71);
                this.PortR4PComboBox.Margin = new System.Windows.Forms.Padding(4);
                this.PortR4PComboBox.Name = "PortR4PComboBox";
                this.PortR4PComboBox.Size = new System.Drawing.Size(120, 28);
                this.PortR4PComboBox.TabIndex = 48;
                // 
                // PortB4PComboBox
                // 
                this.PortB4PComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.PortB4PComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.PortB4PComboBox.FormattingEnabled = true;
                this.PortB4PComboBox.Items.AddRange(new object[] {
            PortString_Port1,
            PortString_Port2,
            PortString_Port3,
            PortString_Port4});
                this.PortB4PComboBox.Location = new System.Drawing.Point(345, 213);
                this.PortB4PComboBox.Margin = new System.Windows.Forms.Padding(4);
                this.PortB4PComboBox.Name = "PortB4PComboBox";
                this.PortB4PComboBox.Size = new System.Drawing.Size(120, 28);
                this.PortB4PComboBox.TabIndex = 49;
                // 
                // MixerConfiguration3Setup
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.ClientSize = new System.Drawing.Size(692, 783);
                this.DialogName = "MixerConfiguration3Setup";
                this.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
                this.Name = "MixerConfiguration3Setup";
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                this.Text = "Configuration 3 Setup [Frequency Sweep]";
                this.scrollablePanel.ResumeLayout(false);
                this.scrollablePanel.PerformLayout();
                this.toolStripContainer.ContentPanel.ResumeLayout(false);
                this.toolStripContainer.ResumeLayout(false);
                this.toolStripContainer.PerformLayout();
                this.mixerDiagramPanel.ResumeLayout(false);
                this.mixerDiagramPanel.PerformLayout();
                this.dataPointsGrpBox.ResumeLayout(false);
                ((System.ComponentModel.ISupportInitialize)(this.dataPointsPE)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.mixerPictureBox)).EndInit();
                this.configurePortGrpBox.ResumeLayout(false);
                this.defineMixerMeasurementGrpBox.ResumeLayout(false);
                this.AvailMeasurementGrpBox.ResumeLayout(false);
                this.AvailMeasurementGrpBox.PerformLayout();
                this.ResumeLayout(false);

        }

        private Panel mixerDiagramPanel;
        private PictureBox mixerPictureBox;
        /// <summary>
        /// Clicking this button cycles portIVal through portI_Click.
        /// </summary>
        private Button portB;
        /// <summary>
        /// Clicking this button cycles portJVal through portJ_Click.
        /// </summary>
        private Button portR;
        private GroupBox configurePortGrpBox;
        private Button cancelButton;
        private Button okButton;
        private Label rFreqRange;
        private Label bFreqRange;
        private GroupBox defineMixerMeasurementGrpBox;
        private Button configureFreqBtn;
        private Button configurePwrBtn;
        private GroupBox dataPointsGrpBox;
        /// <summary>
        /// Its Maximum is replaced on each refresh, and ValidateNumPoints checks it again against
        /// GetMaxPointsAvailable.
        /// </summary>
        private NumericUpDown dataPointsPE;
        protected Label generalNote;
        private GroupBox AvailMeasurementGrpBox;
        private TextBox AvailMeasurementtextBox;
        private MixerPowerLabel BMixerPowerLabel;
        private MixerPowerLabel RMixerPowerLabel;
        /// <summary>
        /// Hidden by default and filled with the LO ratio on each refresh.
        /// </summary>
        private Label mByNLbl;
        /// <summary>
        /// Visible only on 4-port systems, in place of portB; its index feeds BSrcPort.
        /// </summary>
        private ComboBox PortB4PComboBox;
        /// <summary>
        /// Visible only on 4-port systems, in place of portR; its index feeds RSrcPort.
        /// </summary>
        private ComboBox PortR4PComboBox;
        #endregion
    }
}
