/*
 * Dialog that edits the frequencies of two mixer sides, R and L, for a sweep, and shows them on a
 * mixer diagram with port labels and a power annotation. The base-class hook
 * updateBaseLocalVariables loads RFSignal and IFSignal into six ButtonNumeric fields, the mode
 * radio buttons and the diagram labels. When UpConverter is true the sides swap, so the R group
 * holds IF and the L group holds RF. Clicking a ButtonNumeric binds the shared msender controller
 * to the tool strip, and its NumericValueChanged event writes the edited value back to the button
 * whose name it carries. OK fills temporary signals from the controls, validates them, copies
 * their frequencies into the dialog's signals and closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using AC_MiddleTier;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic;
using SolriFen.TablesDialogsComponents.DialogItems;
using SolriFen.MenuComponents;
using SolriFen.Events;
using SolriFen.Utilities;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// MixerFrequencySweepFrequencySetupNoBSide - Dialog created for setting the parameters necessary for configuring 
    /// the Mixer Frequency Sweep Application
    /// </summary>
    public partial class MixerFrequencySweepFrequencySetupNoBSide : MixerBaseDlg
    {

        #region Variables

        /// <summary>
        /// Creation of ButtonNumeric reference to temporarily store selected item for updating
        /// </summary>
        private DialogItems.ButtonNumeric selectedTextItem = null;

        // Controller of textBoxToolStrip used for this dialog
        private MenuComponents.NumericRMenuItem msender = new MenuComponents.NumericRMenuItem();
        #endregion  // Variables

        #region Initialization

        /// <summary>
        /// Constructor for the MixerFrequencySweepFrequencySetupNoBSide
        /// </summary>
        public MixerFrequencySweepFrequencySetupNoBSide()
        {
            // The designer already sets ShowCloseButton to false; setting it again here keeps it
            // off whatever the designer file holds.
            InitializeComponent();
            textBoxToolStrip1.ShowCloseButton = false;
        }

        /// <summary>
        /// Updates the conversion and frequency group texts depending on up or down conversion
        /// </summary>
        private void UpdateLabelsBaseOnUpConverter()
        {
            // Only the captions change here. The mapping from conversion1Sel, conversion2Sel and
            // conversion3Sel to MixerConversion values in updateConversionSel and
            // GetConversionSelected stays the same in both branches.
            if (UpConverter)
            {
                conversion1Sel.Text = "RF = IF + LO(Up)";
                conversion2Sel.Text = "RF = LO-IF (Down,LSB)";
                conversion3Sel.Text = "RF = IF - LO(Down, USB)";
                rFrequencySetup.Text = "IF Frequency";
                lFrequencySetup.Text = "RF Frequency";
            }
            else
            {
                conversion1Sel.Text = "IF = RF-LO(Down,USB)";
                conversion2Sel.Text = "IF = LO-RF (Down,LSB)";
                conversion3Sel.Text = "IF = RF + LO(Up)";
                rFrequencySetup.Text = "RF Frequency";
                lFrequencySetup.Text = "IF Frequency";
            }
        }

        /// <summary>
        /// Enables or disables the text box tool strip
        /// </summary>
        protected void EnableTextToolStrip(bool bEnable)
        {
            // Enabling also turns on the shared tool strip state through the static
            // SetToolStripEnable. Disabling only disables this dialog's strip and leaves the
            // shared state as it is.
            if (textBoxToolStrip1 != null)
            {
                if (bEnable)
                {
                    MenuComponents.BaseMenuControl.SetToolStripEnable(true);
                }
                textBoxToolStrip1.Enabled = bEnable;
            }
        }

        /// <summary>
        /// Updates the labels for the Input and Output port
        /// </summary>
        private void updatePortSelections()
        {
            // The port labels take their text and color from the base-class R and L port
            // selections. portR is then moved because its x position depends on that text.
            portR.Text = GetMixerPortStr(RPortSelection);
            portR.BackColor = GetPortColor(RPortSelection);

            portL.Text = GetMixerPortStr(LPortSelection);
            portL.BackColor = GetPortColor(LPortSelection);

            ChangePortRLocation(portR.Text);
        }


        /// <summary>
        /// updateButtonNumeric - Sets values to desired Button Numeric depending on signal value and with 
        /// correct terminator format
        /// </summary>
        /// <param name="btn">Button Numeric to be updated</param>
        /// <param name="val">signal value selected</param>
        private void updateButtonNumeric(DialogItems.ButtonNumeric btn, double val)
        {
            // The initial DECADE is only a placeholder for the out parameter. ConvertToCurrentUnit
            // returns the scaled value and the prefix it chose. Both must be written to the button
            // together, or the number and unit shown would not match.
            Terminator.TerminatorPrefix tp = Terminator.TerminatorPrefix.DECADE;
            decimal unitVal = UnitConversion.ConvertToCurrentUnit(Convert.ToDecimal(val), Terminator.TerminatorType.HERTZ, out tp);

            btn.DecimalVal = unitVal;
            btn.TerminatorPrefix = tp;
        }

        /// <summary>
        /// updates the mixer block diagram to show correct diagram signal flow
        /// </summary>
        protected void UpdateMixerPictureBox(bool UpConverter)
        {
            // MixerA is also the designer's default image, so a down-converter keeps the same
            // picture it started with.
            if (UpConverter)
                mixerPictureBox.Image = Properties.Resources.MixerB;
            else
                mixerPictureBox.Image = Properties.Resources.MixerA;
        }

        /// <summary>
        /// Moves portR horizontally only and keeps its Y. The four external source names put it at
        /// x=48, the designer position used with "Ext Src1", and any other text puts it at x=62.
        /// The match is exact, so text with different spacing falls to 62.
        /// </summary>
        private void ChangePortRLocation(String str)
        {
           switch(str)
            {
                case "Ext Src1":
                case "Ext Src2":
                case "Ext Src3":
                case "Ext Src4":
                    portR.Location = new Point(48, portR.Location.Y);
                    break;
                default:
                    portR.Location = new Point(62, portR.Location.Y);
                    break;



            }

        }

        /// <summary>
        /// Method from base class used to update local variables and reset form
        /// </summary>
        protected override void updateBaseLocalVariables()
        {
            // These three calls set the picture, captions and port labels from the stored
            // selections. portR.Text is overwritten below from the signal ports, which is why
            // ChangePortRLocation runs again at the end.
            UpdateMixerPictureBox(UpConverter);
            UpdateLabelsBaseOnUpConverter();
            updatePortSelections();

            this.Text = "Set Frequency " + this.GetAppropriateSweepTitle(SweepType);

            IMixerSignalSetup signalRorIF = null;
            Label portRFreqLbl = null;
            Label portLFreqLbl = null;
            updateConversionSel();
            IMixerSignalSetup rfIF = null, ifRF = null;

            // For a Stepped sweep or the CW digitizer app, Swept cannot be picked on either side.
            // Disabling only blocks user clicks, though. UpdateMixerMode below can still check
            // Swept, because that is its default case.
            bool isCWDigitizerApp = CurrentApp.AppAccessPoint.IsCwDigitizerApp;
            #region updateRFSels
            if (SweepType == MTEnum.SweepTypeEnum.Stepped || isCWDigitizerApp)
            {
                rSweptSel.Enabled = false;
                lSweptSel.Enabled = false;
                
                
            }
            else
            {
                rSweptSel.Enabled = true;
                lSweptSel.Enabled = true;
            }

            // In both branches, rfIF is the signal shown on the R side and ifRF the one on the L
            // side. portRFreqLbl is the diagram label beside the IF port and portLFreqLbl the one
            // beside the RF port. For example, when UpConverter is false, IF sits on the L side,
            // so portRFreqLbl points to lFrequencyLabel.
            if (UpConverter)
            {
                portR.Text = GetMixerPortStr(IFSignal.Port);
                portL.Text = GetMixerPortStr(RFSignal.Port);
                portRFreqLbl = this.rFrequencyLabel;
                portLFreqLbl = this.lFrequencyLabel;
                rfIF = IFSignal;
                ifRF = RFSignal;
                UpdateRAnnotations(rfIF);
            }
            else
            {
                portR.Text = GetMixerPortStr(RFSignal.Port);
                portL.Text = GetMixerPortStr(IFSignal.Port);
                portRFreqLbl = this.lFrequencyLabel;
                portLFreqLbl = this.rFrequencyLabel;
                rfIF = RFSignal;
                ifRF = IFSignal;
                UpdateRAnnotations(rfIF);
            }


            // Setting Checked fires the mode handlers. They toggle the frequency panels and
            // rewrite the diagram labels from the buttons before the buttons are reloaded below.
            // The port description block at the end replaces those labels.
            UpdateMixerMode(rfIF, ifRF);

            // The stored frequencies are in Hz and are converted to a display value and prefix per
            // button. The R buttons take the R-side signal and the L buttons take the L-side
            // signal.
            updateButtonNumeric(rStartFreqPE, rfIF.StartFreq);
            updateButtonNumeric(rStopFreqPE, rfIF.StopFreq);
            updateButtonNumeric(rCwFreqPE, rfIF.CWFreq);

            updateButtonNumeric(lStartFreqPE, ifRF.StartFreq);
            updateButtonNumeric(lStopFreqPE, ifRF.StopFreq);
            updateButtonNumeric(lCwFreqPE, ifRF.CWFreq);
            #endregion

            #region updatePortDescriptions

            // The IF signal's text goes to portRFreqLbl and the RF signal's text to portLFreqLbl,
            // matching the label choice made above. An SLP port shows a single space instead of a
            // frequency. The mode is read as if the sweep were Swept.
            signalRorIF = IFSignal;
            if (signalRorIF.Port == MTEnum.MixerPortSelection.SLP)
            {
                portRFreqLbl.Text = " ";
            }
            else
            {
                portRFreqLbl.Text = GetFreqStringWithNewLine(signalRorIF.StartFreq, signalRorIF.StopFreq, signalRorIF.CWFreq, Terminator.TerminatorType.HERTZ, this.GetAppropriateMixerMode(signalRorIF, MTEnum.SweepTypeEnum.Swept), true, signalRorIF.AutoMixerMode);

            }

            signalRorIF = RFSignal;
            if (signalRorIF.Port == MTEnum.MixerPortSelection.SLP)
            {
                portLFreqLbl.Text = " ";
       
            }
            else
            {

                portLFreqLbl.Text = GetFreqStringWithNewLine(signalRorIF.StartFreq, signalRorIF.StopFreq, signalRorIF.CWFreq, Terminator.TerminatorType.HERTZ, this.GetAppropriateMixerMode(signalRorIF, MTEnum.SweepTypeEnum.Swept), true, signalRorIF.AutoMixerMode);
            }

            // Repeated because portR.Text was replaced with the signal's port string after
            // updatePortSelections placed it.
            ChangePortRLocation(portR.Text);

            #endregion


        }

        /// <summary>
        /// When the R-side signal's port is SLP, the whole R frequency group is hidden and
        /// disabled. In every case the power label is then refreshed: first with the
        /// switched-source frequency cast to int, which drops any fractional part, and then with
        /// the signal's own annotations.
        /// </summary>
        private void UpdateRAnnotations(IMixerSignalSetup signal)
        {
           
            if (signal.Port != MTEnum.MixerPortSelection.SLP)
            {
                rFrequencySetup.Enabled = true;
                rFrequencySetup.Visible = true;


            }
            else
            {
                rFrequencySetup.Enabled = false;
                rFrequencySetup.Visible = false;


            }
            this.RPowerLabel.UpdatePowerWithoutAttenGroupLabel((int)SystemControl.CondorSrcSwitchedFreqInGHz);
            this.RPowerLabel.SetupAnnotations(signal, this);

        }

        private void UpdateMixerMode(IMixerSignalSetup rSignal, IMixerSignalSetup lSignal)
        {


            
            // The AUTO start value is always replaced by the call below. Checking one radio
            // unchecks its two siblings in the same group box, and the mode handler then shows the
            // matching panel.
            MTEnum.MixerMode mode = MTEnum.MixerMode.AUTO;

            // Modes are read as if the sweep were Swept. CW checks Fixed, Auto checks Auto and
            // anything else checks Swept.
            mode = GetAppropriateMixerMode(rSignal, MTEnum.SweepTypeEnum.Swept);
            switch (mode)
            {
                case MTEnum.MixerMode.CW:
                    {
                        rFixedSel.Checked = true;
                        break;
                    }
                case MTEnum.MixerMode.AUTO:
                    {
                        rAutoSel.Checked = true;
                        break;
                    }
                default:
                    {
                        rSweptSel.Checked = true;
                        break;
                    }
            }

            // Same mapping for the L side, which uses its own group box, so the two sides are
            // checked independently.
            mode = GetAppropriateMixerMode(lSignal, MTEnum.SweepTypeEnum.Swept);
            switch (mode)
            {
                case MTEnum.MixerMode.CW:
                    {
                        lFixedSel.Checked = true;
                        break;
                    }
                case MTEnum.MixerMode.AUTO:
                    {
                        lAutoSel.Checked = true;
                        break;
                    }
                default:
                    {
                        lSweptSel.Checked = true;
                        break;
                    }
            }
        }

        private void updateConversionSel()
        {
            // A ConversionSel value outside these three cases leaves whichever radio was already
            // checked, which is conversion1Sel by the designer default. GetConversionSelected
            // performs the reverse mapping.
            switch (ConversionSel)
            {
                case MTEnum.MixerConversion.RFPLUSLOILOWSIDE:
                    conversion1Sel.Checked = true;
                    break;
                case MTEnum.MixerConversion.LOMINUSRFILOWSIDE:
                    conversion2Sel.Checked = true;
                    break;
                case MTEnum.MixerConversion.RFMINUSLOILOWSIDE:
                    conversion3Sel.Checked = true;
                    break;

            }
        }

        #endregion // Initialization

        #region Events
        /// <summary>
        /// Subscribes or unsubscribes the value change event of the textbox controller.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            // The base subscriptions are handled first. Removing with a new delegate instance
            // works because delegates compare by target and method. Subscribing twice without an
            // unsubscribe in between would attach the handler twice.
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                msender.NumericValueChanged += new EventHandler(msender_NumericValueChanged);
            }
            else
            {
                msender.NumericValueChanged -= new EventHandler(msender_NumericValueChanged);
            }
        }

        /// <summary>
        /// Updates values to the Text box to show certain numbers in case the user wants to 
        /// change the values of a certain value.
        /// </summary>
        /// <param name="btn">Button Numeric of Sweep</param>
        private void UpdateTextBox(DialogItems.ButtonNumeric btn)
        {
            // This copies the same settings as ButtonNumeric_Click, so the two blocks must stay in
            // step. ParamLabelVal holds the button name, which msender_NumericValueChanged uses to
            // find the button to update. Assigning Controller again rebinds the tool strip to the
            // refreshed values.
            msender.NumericVal = btn.DecimalVal;
            msender.TerminatorType = btn.TerminatorType;
            msender.TerminatorPrefix = btn.TerminatorPrefix;
            msender.DecimalPlaces = UnitConversion.GetMaxDecimalPerTerminatorType(btn.TerminatorType);
            msender.ParamLabelVal = btn.Name;
            msender.MinimumVal = btn.MinimumVal;
            msender.MaximumVal = btn.MaximumVal;
            msender.LargeIncrement = btn.LargeIncrment;
            msender.SmallIncrement = btn.SmallIncrement;
            textBoxToolStrip1.Label = GetPreceedingTextBoxString(btn.Name) + btn.TextBoxLabel;
            textBoxToolStrip1.Controller = msender;
        }


        /// <summary>
        /// When member of NumberController msender is updated with value change, this event is fired to update 
        /// the corresponding frequency button and the textbox.
        /// </summary>
        private void msender_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The local msender shadows the field. The event value comes from the local, and
                // the terminator type and target name come from this.msender. Any failure,
                // including a failed cast of the event arguments, is caught and only written to
                // the console.
                NumericItemEvent msender = (NumericItemEvent)e;
                Terminator.TerminatorPrefix prefix = Terminator.TerminatorPrefix.DECADE;

                decimal value = UnitConversion.ConvertToCurrentFreqUnitWithAppropriateDecimalPlaces(msender.NumericVal,
                    this.msender.TerminatorType, out prefix);

                // The cases match the designer's Name values. An unknown name falls back to
                // rStartFreqPE.
                DialogItems.ButtonNumeric btn = rStartFreqPE;
                switch (this.msender.ParamLabelVal)
                {
                    case "rStartFreqPE": btn = rStartFreqPE; break;
                    case "rStopFreqPE": btn = rStopFreqPE; break;
                    case "rCwFreqPE": btn = rCwFreqPE; break;
                    case "lStartFreqPE": btn = lStartFreqPE; break;
                    case "lStopFreqPE": btn = lStopFreqPE; break;
                    case "lCwFreqPE": btn = lCwFreqPE; break;

                }
                btn.DecimalVal = value;
                btn.TerminatorPrefix = prefix;
                // After repainting the button, the controller is rebound so the next edit starts
                // from the converted value and prefix. UpdateLabels then refreshes both diagram
                // labels.
                btn.Invalidate();
                this.UpdateTextBox(btn);
                UpdateLabels();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Builds the R diagram label from the button texts and chooses how the power label is
        /// shown. In Swept mode a line break is inserted when either text is 7 or more characters.
        /// For example, "1 GHz" and "8 GHz" give "1 GHz to 8 GHz" on one line, but "1.5 GHz" forces
        /// two lines.
        /// </summary>
        private void updateRFreqLabels()
        {
            MTEnum.MixerMode mixerMode = MTEnum.MixerMode.SWEPT;

            if (rFixedSel.Checked)
            {
                rFrequencyLabel.Text = this.rCwFreqPE.Text;
                mixerMode = MTEnum.MixerMode.CW;
            }
            else if (rSweptSel.Checked)
            {
                if (rStartFreqPE.Text.Length >= 7 || rStopFreqPE.Text.Length >= 7)
                {
                    rFrequencyLabel.Text = rStartFreqPE.Text + " to " + System.Environment.NewLine + rStopFreqPE.Text;
                }
                else
                {
                    rFrequencyLabel.Text = rStartFreqPE.Text + " to " + rStopFreqPE.Text;
                }
                mixerMode = MTEnum.MixerMode.SWEPT;
            }
            else
            {
                rFrequencyLabel.Text = "??? to ???";
                mixerMode = MTEnum.MixerMode.AUTO;
            }


            // Picks the signal on the R side with the same swap as updateBaseLocalVariables. Only
            // its stored Port is read here; the frequencies come from the buttons.
            IMixerSignalSetup signalRorIF = this.RFSignal;
            if (this.UpConverter == true)
                signalRorIF = this.IFSignal;

            if (signalRorIF.Port != MTEnum.MixerPortSelection.SLP)
            {
                // External source ports only show the power label. For other ports, Auto defers to
                // EnableModularBB. Swept passes the start and stop values converted to MKS units,
                // and Fixed passes the CW value as both the low and high frequency.
                if (IsExternalSrcPort(signalRorIF.Port))
                {
                    this.RPowerLabel.OnlyShowPowerLabel();
                }
                else
                {
                    if (mixerMode == MTEnum.MixerMode.AUTO)
                    {
                        this.RPowerLabel.UpdateVisibilityBasedOnAuto(EnableModularBB);
                    }
                    else
                    {
                        double lo, hi;
                        if (mixerMode == MTEnum.MixerMode.SWEPT)
                        {
                            lo = UnitConversion.ConvertToMKSUnit(Convert.ToDouble(rStartFreqPE.DecimalVal), rStartFreqPE.TerminatorType, rStartFreqPE.TerminatorPrefix);
                            hi = UnitConversion.ConvertToMKSUnit(Convert.ToDouble(rStopFreqPE.DecimalVal), rStopFreqPE.TerminatorType, rStopFreqPE.TerminatorPrefix);
                            this.RPowerLabel.UpdateVisibilityBasedOnFreq(lo, hi, signalRorIF.Port, this);
                        }
                        else if (mixerMode == MTEnum.MixerMode.CW)
                        {
                            lo =UnitConversion.ConvertToMKSUnit(Convert.ToDouble(rCwFreqPE.DecimalVal), rCwFreqPE.TerminatorType, rCwFreqPE.TerminatorPrefix);
                            hi = lo;
                            this.RPowerLabel.UpdateVisibilityBasedOnFreq(lo, hi, signalRorIF.Port, this);
                        }

                    }
                }



            }
            else
            {
                // An SLP port on the R side hides the power label entirely.
                this.RPowerLabel.SetVisible(false);
            }


        }
        /// <summary>
        /// Mirrors the text part of updateRFreqLabels for the L side and uses the same 7-character
        /// line-break rule. The L side has no power label to update.
        /// </summary>
        private void updateIFreqLabels()
        {
            if (lFixedSel.Checked)
            {

                lFrequencyLabel.Text = lCwFreqPE.Text;
            }
            else if (lSweptSel.Checked)
            {
                if (lStartFreqPE.Text.Length >= 7 || lStopFreqPE.Text.Length >= 7)
                {

                    lFrequencyLabel.Text = lStartFreqPE.Text + " to " + System.Environment.NewLine + lStopFreqPE.Text;
                }
                else
                {
                    lFrequencyLabel.Text = lStartFreqPE.Text + " to " + lStopFreqPE.Text;
                }

            }
            else
            {
                lFrequencyLabel.Text = "??? to ???";
            }

        }

        private void UpdateLabels()
        {
            updateRFreqLabels();
            updateIFreqLabels();
        }

        private void UpdateTextBoxValue()
        {

            if (msender == null || !textBoxToolStrip1.Enabled)
            {
                return;
            }

        }
        /// <summary>
        /// Depending on the mode the user selects, the user can selec which Mixer Frequency Inputs he wants to shoow.  
        /// eg. Sweep will display Start and Stop frequencies
        /// </summary>
        private void rModeSelect_CheckedChanged(object sender, EventArgs e)
        {
            // Each of the three radios fires this handler, including the one being unchecked, so
            // it runs twice per change and acts on whichever radio is now checked. The Swept and
            // Fixed boxes are both docked to fill the same panel, so only one is shown. Auto hides
            // the whole panel and leaves the inner boxes as they were.
            if (rSweptSel.Checked)
            {
                rFrequencyPanel.Visible = true;
                rSweptFrequencyGrpBox.Visible = true;
                rFixedFrequencyGrpBox.Visible = false;
            }
            else if (rFixedSel.Checked)
            {
                rFrequencyPanel.Visible = true;
                rFixedFrequencyGrpBox.Visible = true;
                rSweptFrequencyGrpBox.Visible = false;
            }
            else //rAutoSel checked
            {
                rFrequencyPanel.Visible = false;
            }
            updateRFreqLabels();
        }

        /// <summary>
        /// Same as rModeSelect_CheckedChanged for port L.
        /// </summary>
        private void iModeSelect_CheckedChanged(object sender, EventArgs e)
        {
            // Refreshes only the L label, so the R power annotation is not recomputed on an L mode
            // change.
            if (lSweptSel.Checked)
            {
                lFrequencyPanel.Visible = true;
                lSweptFrequencyGrpBox.Visible = true;
                lFixedFrequencyGrpBox.Visible = false;
            }
            else if (lFixedSel.Checked)
            {
                lFrequencyPanel.Visible = true;
                lFixedFrequencyGrpBox.Visible = true;
                lSweptFrequencyGrpBox.Visible = false;
            }
            else //lAutoSel checked
            {
                lFrequencyPanel.Visible = false;
            }
            updateIFreqLabels();
        }


        /// <summary>
        /// More than one Auto is rejected. Exactly one Auto also needs both port selections to be
        /// other than SLP. For example, rAutoSel checked with LPortSelection set to SLP returns
        /// false. Each failure shows its own message box before returning.
        /// </summary>
        private bool ValidateOneAuto()
        {
            bool retVal = true;
            int autoCount = 0;
            if (this.rAutoSel.Checked == true)
                autoCount++;
            if (this.lAutoSel.Checked == true)
                autoCount++;
            if (autoCount > 1)
            {

                retVal = false;
                MessageBox.Show("Maximum of 1 Auto selection allowed.  Please try again.", "Too many auto selections", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (autoCount > 0)
            {
                if (RPortSelection == MTEnum.MixerPortSelection.SLP || LPortSelection == MTEnum.MixerPortSelection.SLP)
                {

                    retVal = false;
                    MessageBox.Show("Cannot have auto when inputs are not specified.  Not enough info to calculate equations. Please try again.", "Too many auto selections", MessageBoxButtons.OK, MessageBoxIcon.Error);

                }



            }

            return retVal;
        }

        private void updateMTVariables(IMixerSignalSetup rfSignal, IMixerSignalSetup ifSignal, IMixerSignalSetup loSignal)
        {

            // ConversionSel is stored only after both validations have passed, because
            // okButton_Click calls this method only then.
            this.ConversionSel = this.GetConversionSelected();

            IMixerSignalSetup signalRorIF = RFSignal;
            IMixerSignalSetup signalLorRF = IFSignal;
            IMixerSignalSetup mwRf = rfSignal;
            IMixerSignalSetup mwIF = ifSignal;
          

            // In both branches RFSignal is paired with rfSignal and IFSignal with ifSignal; only
            // the order of the two clone calls changes.
            if (UpConverter)
            {
                signalRorIF = IFSignal;
                signalLorRF = RFSignal;
                mwRf = ifSignal;
                mwIF = rfSignal;
            }

            this.SystemControl.MixerController.CloneMixerSignalFreqItems(signalRorIF, mwRf);
            this.SystemControl.MixerController.CloneMixerSignalFreqItems(signalLorRF, mwIF);
        }


        /// <summary>
        /// Fixed is the fallback when neither Auto nor Swept is checked. All three frequencies are
        /// written whatever the mode. Each is converted from the button's display value and prefix
        /// to MKS units, the unit that updateButtonNumeric converts from.
        /// </summary>
        private void UpdateRSignal(IMixerSignalSetup rSignal)
        {
            MTEnum.MixerMode mixerMode = MTEnum.MixerMode.AUTO;
            if (rAutoSel.Checked)
            {
                mixerMode = MTEnum.MixerMode.AUTO;
            }
            else if (rSweptSel.Checked)
            {
                mixerMode = MTEnum.MixerMode.SWEPT;
            }
            else
            {
                mixerMode = MTEnum.MixerMode.CW;
            }

            rSignal.MixerMode = mixerMode;

            rSignal.StartFreq = UnitConversion.ConvertToMKSUnit(Convert.ToDouble(rStartFreqPE.DecimalVal), rStartFreqPE.TerminatorType, rStartFreqPE.TerminatorPrefix);
            rSignal.StopFreq = UnitConversion.ConvertToMKSUnit(Convert.ToDouble(rStopFreqPE.DecimalVal), rStopFreqPE.TerminatorType, rStopFreqPE.TerminatorPrefix);
            rSignal.CWFreq = UnitConversion.ConvertToMKSUnit(Convert.ToDouble(rCwFreqPE.DecimalVal), rCwFreqPE.TerminatorType, rCwFreqPE.TerminatorPrefix);

        }

        /// <summary>
        /// Same as UpdateRSignal, reading the L-side radios and buttons instead.
        /// </summary>
        private void UpdateLSignal(IMixerSignalSetup lSignal)
        {
            MTEnum.MixerMode mixerMode = MTEnum.MixerMode.AUTO;
            if (lAutoSel.Checked)
            {
                mixerMode = MTEnum.MixerMode.AUTO;
            }
            else if (lSweptSel.Checked)
            {
                mixerMode = MTEnum.MixerMode.SWEPT;
            }
            else
            {
                mixerMode = MTEnum.MixerMode.CW;
            }

            lSignal.MixerMode = mixerMode;

            lSignal.StartFreq = UnitConversion.ConvertToMKSUnit(Convert.ToDouble(lStartFreqPE.DecimalVal), lStartFreqPE.TerminatorType, lStartFreqPE.TerminatorPrefix);
            lSignal.StopFreq = UnitConversion.ConvertToMKSUnit(Convert.ToDouble(lStopFreqPE.DecimalVal), lStopFreqPE.TerminatorType, lStopFreqPE.TerminatorPrefix);
            lSignal.CWFreq = UnitConversion.ConvertToMKSUnit(Convert.ToDouble(lCwFreqPE.DecimalVal), lCwFreqPE.TerminatorType, lCwFreqPE.TerminatorPrefix);

        }


        private MTEnum.MixerConversion GetConversionSelected()
        {
            // Falls back to RFMINUSLOILOWSIDE when neither of the first two radios is checked.
            MTEnum.MixerConversion conversion = MTEnum.MixerConversion.RFPLUSLOILOWSIDE;

            if (conversion1Sel.Checked)
            {
                conversion = MTEnum.MixerConversion.RFPLUSLOILOWSIDE;
            }
            else if (conversion2Sel.Checked)
            {
                conversion = MTEnum.MixerConversion.LOMINUSRFILOWSIDE;
            }
            else
            {
                conversion = MTEnum.MixerConversion.RFMINUSLOILOWSIDE;
            }
            return conversion;
        }

        /// <summary>
        /// Writes the dialog values into the temporary signals using the same side swap, then asks
        /// the mixer controller to validate them. The same filled signals are later used by
        /// updateMTVariables. VALID returns true. UNAVAIL and any other status each show strMsg in
        /// their own message box and return false.
        /// </summary>
        private bool ValidateFreqRanges(IMixerSignalSetup rfSignal, IMixerSignalSetup ifSignal,
                                  IMixerLOSignalSetup loSignal)
        {
            bool retVal = false;

            if (UpConverter)
            {
                UpdateRSignal(ifSignal);
                UpdateLSignal(rfSignal);

            }
            else
            {
                UpdateRSignal(rfSignal);
                UpdateLSignal(ifSignal);

            }

            string strMsg = " ";
            MTEnum.MixerValidStatus status = SystemControl.MixerController.ValidateFreqRange(rfSignal, ifSignal,
                 loSignal, EnableModularBB, ModularBandCfg, GetConversionSelected(), UpConverter, SweepType, ref strMsg);

            if (status == MTEnum.MixerValidStatus.VALID)
            {
                retVal = true;
            }
            else
            {
                if (status == MTEnum.MixerValidStatus.UNAVAIL)
                {
                    MessageBox.Show(strMsg, "Setup Not Supported", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(strMsg, "Invalid FreqRanges", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            return retVal;
        }

        /// <summary>
        /// The temporary signals start from the current ports, mixer modes and power modes, and the
        /// LO signal is fixed at SLP and CW. The &amp;&amp; short-circuits, so a failed Auto check
        /// skips range validation. On any failure the dialog stays open with its signals unchanged.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {

            //Because there are no ACTION buttons, we can determine the temp signal obj from a factory.
            IMixerSignalSetup rfSignal = this.SystemControl.MixerController.GetTempMixerSignal(MTEnum.MixerSignals.RF, this.RFSignal.Port, this.RFSignal.MixerMode, this.RFSignal.PowerMixerMode);
            IMixerSignalSetup ifSignal = this.SystemControl.MixerController.GetTempMixerSignal(MTEnum.MixerSignals.IF, this.IFSignal.Port, this.IFSignal.MixerMode, this.IFSignal.PowerMixerMode);
            IMixerLOSignalSetup loSignal = this.SystemControl.MixerController.GetTempLOMixerSignal(MTEnum.MixerSignals.LO, MTEnum.MixerPortSelection.SLP, MTEnum.MixerMode.CW, MTEnum.MixerMode.CW);


            if (ValidateOneAuto() && ValidateFreqRanges(rfSignal, ifSignal, loSignal))
            {
                updateMTVariables(rfSignal, ifSignal, loSignal);

                this.Close();
            }

            rfSignal = null;
            ifSignal = null;
            loSignal = null;

        }

        /// <summary>
        /// In case there is an error for an invalid condition, returns a usable port
        /// </summary>
        private MTEnum.PortNumberEnum ValidatePort(MTEnum.PortNumberEnum p)
        {
            // PORT_N is mapped to PORT_4, and every other value is returned unchanged.
            MTEnum.PortNumberEnum validatedP = p;
            if (p == MTEnum.PortNumberEnum.PORT_N) validatedP = MTEnum.PortNumberEnum.PORT_4;
            return validatedP;
        }

        /// <summary>
        /// Button Event when any items are selected 
        /// </summary>
        private void ButtonNumeric_Click(object sender, EventArgs e)
        {

            // The designer wires this handler only to the six ButtonNumeric controls, so the cast
            // holds. Only one button is marked selected at a time. The msender setup below must
            // match UpdateTextBox.
            DialogItems.ButtonNumeric btn = (DialogItems.ButtonNumeric)sender;

            if (selectedTextItem != null)
            {
                selectedTextItem.IsSelected = false;
            }
            selectedTextItem = btn;
            selectedTextItem.IsSelected = true;

            msender.NumericVal = btn.DecimalVal;
            msender.TerminatorType = btn.TerminatorType;
            msender.TerminatorPrefix = btn.TerminatorPrefix;
            msender.DecimalPlaces = UnitConversion.GetMaxDecimalPerTerminatorType(btn.TerminatorType);
            msender.ParamLabelVal = btn.Name;
            msender.MinimumVal = btn.MinimumVal;
            msender.MaximumVal = btn.MaximumVal;
            msender.LargeIncrement = btn.LargeIncrment;
            msender.SmallIncrement = btn.SmallIncrement;
            textBoxToolStrip1.Label = GetPreceedingTextBoxString(btn.Name) + btn.TextBoxLabel;
            textBoxToolStrip1.Controller = msender;
        }

        /// <summary>
        /// Event paint to create border around panel
        /// </summary>
        private void mixerDiagramPanel_Paint(object sender, PaintEventArgs e)
        {
            // The border style is set again on every paint. The rectangle is one border width
            // smaller than the client area so its right and bottom lines stay visible. For a
            // client width W, the lines span x from 0 to W-1.
            mixerDiagramPanel.BorderStyle = BorderStyle.FixedSingle;
            int borderWidth = 1;
            using (Pen p = new Pen(Color.Black, borderWidth))
            {
                e.Graphics.DrawRectangle(
                    p,
                    new Rectangle(
                        0,
                        0,
                        this.mixerDiagramPanel.ClientSize.Width - borderWidth,
                        this.mixerDiagramPanel.ClientSize.Height - borderWidth
                    )
                );
            }

        }

        #endregion // Events
    }
}
