/*
 * Implements a WinForms dialog for editing the start, stop and CW frequencies and the mode (Swept,
 * Fixed or Auto) of three mixer signals, plus the LO multiplier and divisor and the conversion
 * equation. updateBaseLocalVariables loads the current IFSignal, RFSignal and LOSignal into the
 * controls. The left-hand (r) panel and right-hand (l) panel swap between IF and RF according to
 * UpConverter, while the middle (b) panel always edits LO. Clicking any frequency button binds one
 * shared NumericRMenuItem to the tool-strip editor, and its value-changed event writes the result
 * back into that button and redraws the diagram labels. OK copies the controls into temporary
 * signals and runs three validations in order. The real signals are changed and the dialog closed
 * only when all three pass.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic.Utilities;
using static AC_MiddleTierPublic.Utilities.Terminator;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using SolriFen.Events;
using SolriFen.MenuComponents;
using SolriFen.TextBoxComponents;
using NumericUpDown = System.Windows.Forms.NumericUpDown;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// class for Frequency Sweep Frequency Setup Dialog
    /// </summary>
    public class MixerFrequencySweepFrequencySetup : MixerBaseDlg
    {

        #region Controls

        private Panel mixerDiagramPanel;
        private PictureBox mixerPictureBox;
        private GroupBox configurePortGrpBox;
        private Label rFrequencyLabel;
        /// <summary>
        /// Group box for the left panel; UpdateLabelsBaseOnUpConverter retitles it "IF Frequency"
        /// for an up-converter and "RF Frequency" otherwise.
        /// </summary>
        private GroupBox rFrequencySetup;
        private Panel rFrequencyPanel;
        private GroupBox rSweptFrequencyGrpBox;
        private GroupBox rStartFrequencyGrpBox;
        private GroupBox rStopFrequencyGrpBox;
        private GroupBox rFixedFrequencyGrpBox;
        private GroupBox rCwFrequencyGrpBox;
        private GroupBox rModeGrpBox;
        private RadioButton rSweptSel;
        private RadioButton rFixedSel;

        private Button cancelButton;
        private Button okButton;

        private Label portL;
        private Label portR;
        private Label portB;

        /// <summary>
        /// Group box for the LO panel; UpdateBAnnotation hides and disables it while the LO port is
        /// External.
        /// </summary>
        private GroupBox bFrequencySetup;
        private Panel bFrequencyPanel;
        private GroupBox bSweptFrequencyGrpBox;
        private GroupBox bStartFrequencyGrpBox;
        private GroupBox bStopFrequencyGrpBox;
        private GroupBox bFixedFrequencyGrpBox;
        private GroupBox bCwFrequencyGrpBox;
        private GroupBox bModeGrpBox;
        private RadioButton bSweptSel;
        private RadioButton bFixedSel;
        private Label bFrequencyLabel;
        private RadioButton rAutoSel;

        

        private Panel textBoxPanel;
        private TextBoxToolStrip textBoxToolStrip1;
        
        /// <summary>
        /// The nine ButtonNumeric fields are identified by their Name strings in
        /// msender_NumericValueChanged, so a renamed control would no longer receive edited values.
        /// </summary>
        private TablesDialogsComponents.DialogItems.ButtonNumeric rStartFreqPE;
        private TablesDialogsComponents.DialogItems.ButtonNumeric rStopFreqPE;
        protected Label note;
        private TablesDialogsComponents.DialogItems.ButtonNumeric rCwFreqPE;
        private TablesDialogsComponents.DialogItems.ButtonNumeric bStartFreqPE;
        private TablesDialogsComponents.DialogItems.ButtonNumeric bStopFreqPE;
        private TablesDialogsComponents.DialogItems.ButtonNumeric bCwFreqPE;
        private TablesDialogsComponents.DialogItems.MixerPowerLabelWithoutEffectivePwr BPowerLabel;
        private TablesDialogsComponents.DialogItems.MixerPowerLabelWithoutEffectivePwr RPowerLabel;
        private RadioButton bAutoSel;
        /// <summary>
        /// Group box for the right panel, titled with whichever of RF or IF the left panel is not
        /// showing.
        /// </summary>
        private GroupBox lFrequencySetup;
        private Panel lFrequencyPanel;
        private GroupBox lSweptFrequencyGrpBox;
        private GroupBox lStartFrequencyGrpBox;
        private TablesDialogsComponents.DialogItems.ButtonNumeric lStartFreqPE;
        private GroupBox lStopFrequencyGrpBox;
        private TablesDialogsComponents.DialogItems.ButtonNumeric lStopFreqPE;
        private GroupBox lFixedFrequencyGrpBox;
        private GroupBox lCwFrequencyGrpBox;
        private TablesDialogsComponents.DialogItems.ButtonNumeric lCwFreqPE;
        private GroupBox lModeGrpBox;
        private RadioButton lAutoSel;
        private RadioButton lSweptSel;
        private RadioButton lFixedSel;
        private Label lFrequencyLabel;
        /// <summary>
        /// The three conversion radios map one-to-one to MixerConversion values through
        /// updateConversionSel (load) and GetConversionSelected (save).
        /// </summary>
        private GroupBox conversionGrpBox;
        private RadioButton conversion2Sel;
        private RadioButton conversion1Sel;
        private RadioButton conversion3Sel;
        private Label mByNLbl;
        private TextBox LOMByNTxtBox;
        private GroupBox harmonicLOGrpBox;
        private Label divLbl;
        private Label multLbl;
        /// <summary>
        /// Divisor and multiplier spinners; their values become tempLO.Divisor and
        /// tempLO.Multiplier on OK, and the designer minimum of 1 keeps both from reaching zero.
        /// </summary>
        private NumericUpDown divNumUpDown;
        private NumericUpDown multNumUpDown;

        
        #region Updating Label Text

        /// <summary>
        /// updates the equation labels
        /// </summary>
        private void UpdateLabelsBaseOnUpConverter()
        {

                // The radio and group titles set here replace the designer texts, so the designer
                // strings are only seen before this runs.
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

        #endregion

        /// <summary>
        /// Only enabling touches the global tool-strip state through BaseMenuControl; disabling
        /// just greys this dialog's strip. Does nothing when the strip is null.
        /// </summary>
        protected void EnableTextToolStrip(bool bEnable)
        {
            if (textBoxToolStrip1 != null)
            {
                if (bEnable)
                {
                    MenuComponents.BaseMenuControl.SetToolStripEnable(true);
                }
                textBoxToolStrip1.Enabled = bEnable;
            }
        }
        #endregion

        #region private and public members

        /// <summary>
        /// The frequency button currently highlighted for editing; null until the first click, so
        /// the first click has no previous button to deselect.
        /// </summary>
        private TablesDialogsComponents.DialogItems.ButtonNumeric selectedTextItem = null;
        /// <summary>
        /// A single editor model shared by all nine frequency buttons; its ParamLabelVal holds the
        /// Name of the button being edited, which is how a value change finds its target.
        /// </summary>
        private NumericRMenuItem msender = new NumericRMenuItem();
        /// <summary>
        /// Designer container released in Dispose when it is set.
        /// </summary>
        private IContainer components = null;

        #endregion

        #region constructor and intalizer

        public MixerFrequencySweepFrequencySetup()
        {
            // Must run first, since every later line uses controls created here.
            InitializeComponent();
            

            textBoxToolStrip1.ShowCloseButton = false;

            // Puts the harmonic LO controls into their base-class default state; SubscribeEvents
            // later loads LOSignal's multiplier and divisor into them.
            ResetHarmonicLOParams(ref mByNLbl, ref multNumUpDown, ref divNumUpDown);
        }

        #endregion

       #region Updating Methods

        /// <summary>
        /// Sets the three diagram port labels' text and colour from the base-class port selections,
        /// then re-centres the R label for its new text.
        /// </summary>
        private void updatePortSelections()
        {
            portR.Text = GetMixerPortStr(RPortSelection);
            portR.BackColor = GetPortColor(RPortSelection);

            portL.Text = GetMixerPortStr(LPortSelection);
            portL.BackColor = GetPortColor(LPortSelection);

            portB.Text = GetMixerPortStr(BPortSelection);
            portB.BackColor = GetPortColor(BPortSelection);

            ChangePortRLocation(portR.Text);
            
        }

        /// <summary>
        /// Converts a frequency in Hz into a display value plus prefix and stores both on the
        /// button.
        /// </summary>
        private void updateButtonNumeric(TablesDialogsComponents.DialogItems.ButtonNumeric btn, double val)
        {
            // Because prefix is passed as out, ConvertToCurrentUnit always overwrites this initial
            // M.
            TerminatorPrefix prefix = TerminatorPrefix.M;		// default to MHz instead of Hz
            decimal deciVal = UnitConversion.ConvertToCurrentUnit(Convert.ToDecimal(val), AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Hz, out prefix);
            btn.DecimalVal = deciVal;
            btn.TerminatorPrefix = prefix;
        }

        /// <summary>
        /// Up-converters show the MixerB image, all other cases MixerA.
        /// </summary>
        protected void UpdateMixerPictureBox(bool UpConverter)
        {
            if (UpConverter)
                mixerPictureBox.Image = Properties.Resources.MixerB;
            else
                mixerPictureBox.Image = Properties.Resources.MixerA;
        }

        /// <summary>
        /// This supports shifiting the RPorts annotation a little to the left if the name is short and keeping it centered to its graphics.
        /// </summary>
        /// <param name="str"></param>
        private void ChangePortRLocation(string str)
        {
            // Only the four exact strings "Ext Src1" to "Ext Src4" place the label at x=52; any
            // other text places it at x=66. The Y position is always kept.
            switch (str)
            {
                case "Ext Src1":
                case "Ext Src2":
                case "Ext Src3":
                case "Ext Src4":
                    portR.Location = new Point(52, portR.Location.Y);
                    break;
                default:
                    portR.Location = new Point(66, portR.Location.Y);
                    break;
            }
        }

        /// <summary>
        /// Loads all controls from the base-class state in a fixed order: images and titles first,
        /// then mode radios, then button values, then the diagram labels. Doing the values before
        /// the labels lets the labels use the signals' own data rather than the button texts.
        /// </summary>
        protected override void updateBaseLocalVariables()
        {
            UpdateMixerPictureBox(UpConverter);
            UpdateLabelsBaseOnUpConverter();
            updatePortSelections();

            this.Text = "Set Frequency " + GetAppropriateSweepTitle(SweepType) ;
           

            

            IMixerSignalSetup tempsignal = null;
            Label RLabel = null;
            Label LLabel = null;
            // Checks the conversion radio matching ConversionSel; an unmatched value leaves the
            // designer default (conversion1Sel) checked.
            updateConversionSel();
            IMixerSignalSetup rSignalToUse = null;
            IMixerSignalSetup lSignalToUse = null;
            bool bDigitizer = CurrentApp.AppAccessPoint.IsCwDigitizerApp;
          
            // In a stepped sweep, or in the CW digitizer app, the Swept option is disabled on all
            // three panels, as in the dialog without a B side.
            if (SweepType == SweepTypeEnum.Stepped || bDigitizer)
            {
                rSweptSel.Enabled = false;
                lSweptSel.Enabled = false;
                bSweptSel.Enabled = false;
            }
            else
            {
                rSweptSel.Enabled = true;
                lSweptSel.Enabled = true;
                bSweptSel.Enabled = true;
            }

            // An up-converter puts IFSignal on the left panel and RFSignal on the right; otherwise
            // the two are reversed. The LO always stays on the middle panel.
            if (UpConverter)
            {
                rSignalToUse = IFSignal;
                lSignalToUse = RFSignal;
                // Overwrites the portL text that updatePortSelections set from LPortSelection,
                // using the port of the signal the right panel actually edits.
                portL.Text = GetMixerPortStr(lSignalToUse.Port);
                RLabel = rFrequencyLabel;
                LLabel = lFrequencyLabel;
                UpdateRAnnotation(rSignalToUse);
                

            }
            else
            {
                rSignalToUse = RFSignal;
                lSignalToUse = IFSignal;
                // RLabel always receives IF text and LLabel RF text further down. Swapping which
                // control each refers to keeps each diagram label beside the panel that edits the
                // same signal.
                RLabel = lFrequencyLabel;
                LLabel = rFrequencyLabel;
                portL.Text = GetMixerPortStr(lSignalToUse.Port);
                UpdateRAnnotation(rSignalToUse);
                

            }

            // Checking a radio raises its CheckedChanged handler when the state actually changes,
            // which shows or hides the frequency panels and recomputes labels from the buttons'
            // current texts.
            UpdateMixerMode(rSignalToUse, lSignalToUse);
            // Values are stored in Hz on the signals and converted to a display prefix per button,
            // so for example a value of 8e9 can appear as 8 with a G prefix.
            updateButtonNumeric(rStartFreqPE, rSignalToUse.StartFreq);
            updateButtonNumeric(rStopFreqPE, rSignalToUse.StopFreq);
            updateButtonNumeric(rCwFreqPE, rSignalToUse.CWFreq);
       

            updateButtonNumeric(lStartFreqPE, lSignalToUse.StartFreq);
            updateButtonNumeric(lStopFreqPE, lSignalToUse.StopFreq);
            updateButtonNumeric(lCwFreqPE, lSignalToUse.CWFreq);
           

            updateButtonNumeric(bStartFreqPE, LOSignal.StartFreq);
            updateButtonNumeric(bStopFreqPE, LOSignal.StopFreq);
            updateButtonNumeric(bCwFreqPE, LOSignal.CWFreq);
            portB.Text = GetMixerPortStr(LOSignal.Port);
            

            tempsignal = IFSignal;

            // An External port has no frequency the dialog controls, so its label is set to a
            // single space rather than a frequency string.
            if (tempsignal.Port == MixerPortSelection.External)
            {
                RLabel.Text = " ";
            }
            else
            {

                RLabel.Text = GetFreqStringWithNewLine(tempsignal.StartFreq, tempsignal.StopFreq, tempsignal.CWFreq, TerminatorType.Hz, tempsignal.MixerMode, true, tempsignal.AutoMixerMode);
            }
            tempsignal = RFSignal;
            if (tempsignal.Port == MixerPortSelection.External)
            {
                LLabel.Text = " ";
            }
            else
            {
                LLabel.Text = GetFreqStringWithNewLine(tempsignal.StartFreq, tempsignal.StopFreq, tempsignal.CWFreq, TerminatorType.Hz, tempsignal.MixerMode, true, tempsignal.AutoMixerMode);
            }
            UpdateBAnnotation(LOSignal);
        }

        /// <summary>
        /// Shows the LO frequency text and panel unless the LO port is External, in which case both
        /// are blanked and hidden. The power annotation is refreshed in either case.
        /// </summary>
        private void UpdateBAnnotation(IMixerSignalSetup signal)
        {
            if (signal.Port != MixerPortSelection.External)
            {
                bFrequencyLabel.Text = GetFreqStringWithNewLine(signal.StartFreq, signal.StopFreq, signal.CWFreq, TerminatorType.Hz, signal.MixerMode, true, signal.AutoMixerMode);
                bFrequencySetup.Enabled = true;
                bFrequencySetup.Visible = true;
            }
            else
            {
                bFrequencyLabel.Text = " ";
                bFrequencySetup.Enabled = false;
                bFrequencySetup.Visible = false;
            }

            BPowerLabel.UpdatePowerWithoutAttenGroupLabel((int)SystemControl.CondorSrcSwitchedFreqInGHz);
            BPowerLabel.SetupAnnotations(signal, this);
        }

        /// <summary>
        /// Same pattern as UpdateBAnnotation for the left panel. The portR text is rewritten from
        /// the signal's port, and the label is re-centred for the new text.
        /// </summary>
        private void UpdateRAnnotation(IMixerSignalSetup signal)
        {
            portR.Text = GetMixerPortStr(signal.Port);

            if (signal.Port != MixerPortSelection.External)
            {
                rFrequencySetup.Enabled = true;
                rFrequencySetup.Visible = true;
            }
            else
            {
                rFrequencySetup.Enabled = false;
                rFrequencySetup.Visible = false;
            }
            RPowerLabel.UpdatePowerWithoutAttenGroupLabel((int)SystemControl.CondorSrcSwitchedFreqInGHz);
            RPowerLabel.SetupAnnotations(signal, this);
            ChangePortRLocation(portR.Text);
        }


        /// <summary>
        /// Maps each signal's MixerMode onto its panel's radios. AutoTrack and Fixed have explicit
        /// cases, and every other value falls to Swept.
        /// </summary>
        private void UpdateMixerMode(IMixerSignalSetup rSignal, IMixerSignalSetup lSignal)
        {
            switch (rSignal.MixerMode)
            {
                case MixerMode.AutoTrack:
                    rAutoSel.Checked = true;
                    break;

                case MixerMode.Fixed:
                    rFixedSel.Checked = true;
                    break;
                default:
                    rSweptSel.Checked = true;
                    break;

            }

            switch (lSignal.MixerMode)
            {
                case MixerMode.AutoTrack:
                    lAutoSel.Checked = true;
                    break;

                case MixerMode.Fixed:
                    lFixedSel.Checked = true;
                    break;

                default :
                    lSweptSel.Checked = true;
                    break;

            }


            switch (LOSignal.MixerMode)
            {
                case MixerMode.AutoTrack:
                    bAutoSel.Checked = true;
                    break;

                case MixerMode.Fixed:
                    bFixedSel.Checked = true;
                    break;

                default:
                    bSweptSel.Checked = true;
                    break;

            }


        }

        private void updateConversionSel()
        {
            switch (ConversionSel)
            {
                case MixerConversion.IF_Plus_LO:
                    conversion1Sel.Checked = true;
                    break;
                case MixerConversion.LO_Minus_IF:
                    conversion2Sel.Checked = true;
                    break;
                case MixerConversion.RF_Minus_LO:
                    conversion3Sel.Checked = true;
                    break;
            }
        }

        #endregion

        #region subscribe events

        /// <summary>
        /// The base subscription runs first. Removal with a new delegate works because delegate
        /// equality compares target and method.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                msender.NumericValueChanged += new EventHandler(msender_NumericValueChanged);
            }
            else
            {
                msender.NumericValueChanged -= new EventHandler(msender_NumericValueChanged);
            }

            // Runs on both subscribe and unsubscribe, reloading the harmonic controls from
            // LOSignal's multiplier and divisor.
            UpdateHarmonicLOParams(ref mByNLbl, ref multNumUpDown, ref divNumUpDown, LOSignal.Multiplier, LOSignal.Divisor);
        }



        #endregion

        #region update based on when text box control updates

        /// <summary>
        /// Re-binds the editor to the button after a value change, so the tool strip shows the
        /// converted value and prefix. This mirrors ButtonNumeric_Click without changing the
        /// selection.
        /// </summary>
        private void UpdateTextBox(TablesDialogsComponents.DialogItems.ButtonNumeric btn)
        {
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

        void msender_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Throws if the event is not a NumericItemEvent; the catch below absorbs it and
                // nothing is updated.
                NumericItemEvent me = (NumericItemEvent)e;

                // If ParamLabelVal matches none of the nine names below, this initial value means
                // rStartFreqPE receives the value.
                TablesDialogsComponents.DialogItems.ButtonNumeric btn = rStartFreqPE; // needs to be initialized for the code to compile

                // The case strings must equal the designer-assigned Name of each button, because
                // ButtonNumeric_Click copies item.Name into ParamLabelVal.
                switch (msender.ParamLabelVal)
                {
                    case "rStartFreqPE":
                        btn = rStartFreqPE;
                        break;
                    case "rStopFreqPE":
                        btn = rStopFreqPE;
                        break;
                    case "rCwFreqPE":
                        btn = rCwFreqPE;
                        break;
                    case "bStartFreqPE":
                        btn = bStartFreqPE;
                        break;
                    case "bStopFreqPE":
                        btn = bStopFreqPE;
                        break;
                    case "bCwFreqPE":
                        btn = bCwFreqPE;
                        break;
                    case "lStartFreqPE":
                        btn = lStartFreqPE;
                        break;
                    case "lStopFreqPE":
                        btn = lStopFreqPE;
                        break;
                    case "lCwFreqPE":
                        btn = lCwFreqPE;
                        break;
                }

                TerminatorPrefix prefix = TerminatorPrefix.M;		// default to MHz instead of Hz
                // The prefix is an out parameter, so the converter's choice replaces the M default
                // above.
                decimal deciVal = UnitConversion.ConvertToCurrentFreqUnitWithAppropriateDecimalPlaces(me.NumericVal, msender.TerminatorType, out prefix);
                btn.DecimalVal = deciVal;
                btn.TerminatorPrefix = prefix;

                // Forces the button to repaint with the new value and prefix.
                btn.Invalidate();

                UpdateTextBox(btn);
                // Relabels all three panels, because another panel's Auto text depends on whether
                // the others are swept.
                UpdateLabels();
            }
            catch (Exception ex)
            {
                // Errors are only written to the console; the dialog stays open, possibly with
                // some controls already updated.
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Builds the left diagram label from the button texts and works out the mode used to
        /// decide which power annotations show.
        /// </summary>
        private void updateRFreqLabels()
        {
            MixerMode mm = MixerMode.Swept;
            if (rFixedSel.Checked)
            {
                rFrequencyLabel.Text = rCwFreqPE.Text;
                mm = MixerMode.Fixed;
            }
            else if (rSweptSel.Checked)
            {
                // A line break is inserted when either text is at least seven characters long. For
                // example, "1 GHz" and "8 GHz" (5 characters each) give "1 GHz to 8 GHz" on one
                // line, while "10.5 GHz" (8 characters) forces a break after "to".
                if(rStartFreqPE.Text.Length >= 7 || rStopFreqPE.Text.Length >= 7)
                {
                    rFrequencyLabel.Text = rStartFreqPE.Text + " to " + Environment.NewLine + rStopFreqPE.Text;
                }
                else
                {
                    rFrequencyLabel.Text = rStartFreqPE.Text + " to " + rStopFreqPE.Text;
                }
                
                mm = MixerMode.Swept;
            }
            else
            {
                // An Auto panel has no values of its own. It shows "??? to ???" when either other
                // panel is swept, and "???" when neither is.
                if (lSweptSel.Checked || bSweptSel.Checked)
                    rFrequencyLabel.Text = "??? to ???";
                else
                    rFrequencyLabel.Text = "???";

                mm = MixerMode.AutoTrack;
            }
            // Picks the same signal that updateBaseLocalVariables put on the left panel, so the
            // power annotation matches the panel it describes.
            IMixerSignalSetup signalToUse = RFSignal;
            if (UpConverter)
            {
                signalToUse = IFSignal;
            }
            UpdatePowerLabelVisibility(signalToUse, rStartFreqPE, rStopFreqPE, rCwFreqPE, RPowerLabel, mm);
        }

        /// <summary>
        /// LO counterpart of updateRFreqLabels; the power annotation always uses LOSignal.
        /// </summary>
        private void updateBFreqLabels()
        {
            MixerMode mm = MixerMode.Swept;
            if (bFixedSel.Checked)
            {
                bFrequencyLabel.Text = bCwFreqPE.Text;
                mm = MixerMode.Fixed;
            }
            else if (bSweptSel.Checked)
            {
                if(bStartFreqPE.Text.Length >= 7 || bStopFreqPE.Text.Length >= 7)
                {
                    bFrequencyLabel.Text = bStartFreqPE.Text + " to " + Environment.NewLine + bStopFreqPE.Text;
                }
                else
                {
                    bFrequencyLabel.Text = bStartFreqPE.Text + " to " + bStopFreqPE.Text;
                }
                
                mm = MixerMode.Swept;
            }
            else
            {
                if (rSweptSel.Checked || lSweptSel.Checked)
                    bFrequencyLabel.Text = "??? to ???";
                else
                    bFrequencyLabel.Text = "???";

                mm = MixerMode.AutoTrack;
            }
            UpdatePowerLabelVisibility(LOSignal, bStartFreqPE, bStopFreqPE, bCwFreqPE, BPowerLabel, mm);
        }

        /// <summary>
        /// Right-panel counterpart; unlike the other two, it sets no mode and leaves power
        /// annotations unchanged.
        /// </summary>
        private void updateIFreqLabels()
        {
            if (lFixedSel.Checked)
            {
                lFrequencyLabel.Text = lCwFreqPE.Text;
            }
            else if (lSweptSel.Checked)
            {
                if(lStartFreqPE.Text.Length >= 7 || lStopFreqPE.Text.Length >= 7)
                {
                    lFrequencyLabel.Text = lStartFreqPE.Text + " to " + Environment.NewLine + lStopFreqPE.Text;
                }
                else
                {
                    lFrequencyLabel.Text = lStartFreqPE.Text + " to " + lStopFreqPE.Text;
                }

            }
            else
            {
                if (rSweptSel.Checked || bSweptSel.Checked)
                    lFrequencyLabel.Text = "??? to ???";
                else
                    lFrequencyLabel.Text = "???";
            }
        }

        /// <summary>
        /// Chooses how much of a power annotation to show. External ports hide it, external-source
        /// ports show only the power line, and Auto defers to the modular-baseband flag. Swept and
        /// Fixed pass a frequency span in Hz.
        /// </summary>
        private void UpdatePowerLabelVisibility(IMixerSignalSetup signalToUse, TablesDialogsComponents.DialogItems.ButtonNumeric startPE, TablesDialogsComponents.DialogItems.ButtonNumeric stopPE, TablesDialogsComponents.DialogItems.ButtonNumeric cwFreqPE, TablesDialogsComponents.DialogItems.MixerPowerLabelWithoutEffectivePwr powerLabel, MixerMode mode)
        {
            if (signalToUse.Port != MixerPortSelection.External)
            {
                if (IsExternalSrcPort(signalToUse.Port))
                {
                    powerLabel.OnlyShowPowerLabel();
                }
                else
                {
                    if (mode == MixerMode.AutoTrack)
                    {

                        powerLabel.UpdateVisibilityBasedOnAuto(EnableModularBB);
                    }
                    else
                    {
                        double startval;
                        double stopVal;
                        if (mode == MixerMode.Swept)
                        {
                            // Converts the displayed value and prefix back to base units, for
                            // example 8 with prefix G becomes 8e9.
                            startval = UnitConversion.ConvertToMKSUnit(Convert.ToDouble(startPE.DecimalVal), startPE.TerminatorType, startPE.TerminatorPrefix);
                            stopVal = UnitConversion.ConvertToMKSUnit(Convert.ToDouble(stopPE.DecimalVal), stopPE.TerminatorType, stopPE.TerminatorPrefix);
                        }
                        else
                        {
                            startval = UnitConversion.ConvertToMKSUnit(Convert.ToDouble(cwFreqPE.DecimalVal), cwFreqPE.TerminatorType, cwFreqPE.TerminatorPrefix);
                            // A fixed frequency is passed as a zero-width span, with start equal
                            // to stop equal to CW.
                            stopVal = startval;
                        }
                        powerLabel.UpdateVisibilityBasedOnFreq(startval, stopVal, signalToUse.Port, this);
                    }
                }
            }
            else
            {
                powerLabel.SetVisible(false);
            }
        }
        /// <summary>
        /// Order matters only for readability: each updater reads radio states directly, so none
        /// depends on another's output.
        /// </summary>
        private void UpdateLabels()
        {
            updateRFreqLabels();
            updateBFreqLabels();
            updateIFreqLabels();
        }

        private void UpdateTextBoxValue()
        {
            if (msender == null || !textBoxToolStrip1.Enabled)
            {
                // intentionally left blank
            }


        }

        #endregion

        #region radio buttons selction events
        /// <summary>
        /// Each mode change raises this twice, once for the radio losing its check and once for the
        /// one gaining it. Reading the current radio states keeps the result the same either time.
        /// </summary>
        private void bModeSelect_CheckedChanged(object sender, EventArgs e)
        {
            

            if (bSweptSel.Checked)
            {
                bFrequencyPanel.Visible = true;
                bSweptFrequencyGrpBox.Visible = true;
                bFixedFrequencyGrpBox.Visible = false;
                
            }
            else if (bFixedSel.Checked)
            {
                bFrequencyPanel.Visible = true;
                bFixedFrequencyGrpBox.Visible = true;
                bSweptFrequencyGrpBox.Visible = false;
            }
            else
            {
                // Auto hides the whole frequency area, since an Auto signal's frequencies are not
                // entered.
                bFrequencyPanel.Visible = false;
                
                
            } 

            UpdateLabels();
        }

        private void rModeSelect_CheckedChanged(object sender, EventArgs e)
        {
            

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
            else
            {
                rFrequencyPanel.Visible = false;
               
                
            }

            UpdateLabels();
        }

        /// <summary>
        /// Handles the right-panel (l) radios.
        /// </summary>
        private void iModeSelect_CheckedChanged(object sender, EventArgs e)
        {

            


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
            else
            {
                lFrequencyPanel.Visible = false;
            }

            UpdateLabels();
        }

        #endregion

        #region ok/cancel button click

        /// <summary>
        /// Counts Fixed and Swept choices across the three panels, with Auto counting as neither.
        /// For example, fixed, fixed and swept gives 2 and 1 and is rejected. Fixed, auto and swept
        /// gives 1 and 1 and passes, and three fixed choices also pass.
        /// </summary>
        bool ValidateIfTwoFixedFreqAndOneSweep()
        {
            bool bValid = true;
            int iNumFixed = 0;
            int iNumSwept = 0;

            if (rFixedSel.Checked)
                iNumFixed++;
            else if (rSweptSel.Checked)
                iNumSwept++;

            if (lFixedSel.Checked)
                iNumFixed++;
            else if (lSweptSel.Checked)
                iNumSwept++;

            if (bFixedSel.Checked)
                iNumFixed++;
            else if (bSweptSel.Checked)
                iNumSwept++;

            if (iNumFixed == 2 && iNumSwept == 1)
            {
                bValid = false;
                MessageBox.Show("Two fixed frequencies and one swept frequency not allowed.  Please try again.", "Invalid selections", MessageBoxButtons.OK,MessageBoxIcon.Stop);
            }
            return bValid;
        }
        /// <summary>
        /// More than one Auto is rejected outright. Exactly one Auto also needs both RPortSelection
        /// and BPortSelection to be non-External, or the dialog reports too little information.
        /// </summary>
        bool ValidateOneAuto()
        {
            bool bValid = true;

            int cnt = 0;
            if (rAutoSel.Checked)
                cnt++;
            if (lAutoSel.Checked)
                cnt++;
            if (bAutoSel.Checked)
                cnt++;

            if (cnt > 1)
            {
                bValid = false;
                MessageBox.Show("Maximum of 1 Auto selection allowed.  Please try again.", "Too many auto selections", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else if (cnt > 0)
            {
                if (RPortSelection == MixerPortSelection.External ||
                    BPortSelection == MixerPortSelection.External)
                {
                    bValid = false;
                    MessageBox.Show("Cannot have auto when inputs are not specified.  Not enough info to calculate equations. Please try again.", "Too many auto selections", MessageBoxButtons.OK,
                        MessageBoxIcon.Stop);
                }
            }
            return bValid;
        }
        /// <summary>
        /// Called only after every validation has passed. It writes the chosen conversion and hands
        /// each real signal and its temporary copy to the mixer controller.
        /// </summary>
        void updateMTVariables(IMixerSignalSetup tempRF, IMixerSignalSetup tempIF, IMixerLOSignalSetup tempLO)
        {
            ConversionSel = GetConversionSelected();

            IMixerSignalSetup tempRFSigna2 = RFSignal;
            IMixerSignalSetup tempIfSigna2 = IFSignal;

            IMixerSignalSetup clonedTempRF = tempRF;
            IMixerSignalSetup clonedTempIF = tempIF;

            // Both the target and the source are swapped together, so in either branch IFSignal is
            // paired with tempIF and RFSignal with tempRF; only the order of the two clone calls
            // changes.
            if (UpConverter)
            {
                tempRFSigna2 = IFSignal;
                tempIfSigna2 = RFSignal;
                clonedTempRF = tempIF;
                clonedTempIF = tempRF;
            }
            SystemControl.MixerController.CloneMixerSignalFreqItems(tempRFSigna2, clonedTempRF);
            SystemControl.MixerController.CloneMixerSignalFreqItems(tempIfSigna2, clonedTempIF);
            SystemControl.MixerController.CloneMixerLOSignalFreqItems(LOSignal, tempLO);
        }


        /// <summary>
        /// Anything other than the first two radios, including none checked, falls through to
        /// RF_Minus_LO.
        /// </summary>
        private MixerConversion GetConversionSelected()
        {
            MixerConversion conn = MixerConversion.IF_Plus_LO;
            if (conversion1Sel.Checked)
            {
                conn = MixerConversion.IF_Plus_LO;
            }
            else if (conversion2Sel.Checked)
            {
                conn = MixerConversion.LO_Minus_IF;
            }
            else
            {
                conn = MixerConversion.RF_Minus_LO;
            }
            return conn;
        }
        /// <summary>
        /// Copies the left panel into a signal. A mode that is neither Auto nor Swept is saved as
        /// Fixed, and all three frequencies are written in Hz whatever the mode.
        /// </summary>
        private void UpdateRSignal(IMixerSignalSetup rSignal)
        {

            if (rAutoSel.Checked)
            {
                rSignal.MixerMode = MixerMode.AutoTrack;
            }
            else if (rSweptSel.Checked)
            {
                rSignal.MixerMode = MixerMode.Swept;
            }
            else
            {
                rSignal.MixerMode = MixerMode.Fixed;
            }

            rSignal.StartFreq = UnitConversion.ConvertToMKSUnit(Convert.ToDouble(rStartFreqPE.DecimalVal), rStartFreqPE.TerminatorType, rStartFreqPE.TerminatorPrefix);
            rSignal.StopFreq = UnitConversion.ConvertToMKSUnit(Convert.ToDouble(rStopFreqPE.DecimalVal), rStopFreqPE.TerminatorType, rStopFreqPE.TerminatorPrefix);
            rSignal.CWFreq = UnitConversion.ConvertToMKSUnit(Convert.ToDouble(rCwFreqPE.DecimalVal), rCwFreqPE.TerminatorType, rCwFreqPE.TerminatorPrefix);

        }

        private void UpdateLSignal(IMixerSignalSetup lSignal)
        {

            if (lAutoSel.Checked)
            {
                lSignal.MixerMode = MixerMode.AutoTrack;
            }
            else if (lSweptSel.Checked)
            {
                lSignal.MixerMode = MixerMode.Swept;
            }
            else
            {
                lSignal.MixerMode = MixerMode.Fixed;
            }

            lSignal.StartFreq = UnitConversion.ConvertToMKSUnit(Convert.ToDouble(lStartFreqPE.DecimalVal), lStartFreqPE.TerminatorType, lStartFreqPE.TerminatorPrefix);
            lSignal.StopFreq = UnitConversion.ConvertToMKSUnit(Convert.ToDouble(lStopFreqPE.DecimalVal), lStopFreqPE.TerminatorType, lStopFreqPE.TerminatorPrefix);
            lSignal.CWFreq = UnitConversion.ConvertToMKSUnit(Convert.ToDouble(lCwFreqPE.DecimalVal), lCwFreqPE.TerminatorType, lCwFreqPE.TerminatorPrefix);

        }

        /// <summary>
        /// Copies the middle (LO) panel into the given signal, following the same rules as
        /// UpdateRSignal.
        /// </summary>
        private void UpdateLOSignal(IMixerSignalSetup lSignal)
        {
            if (bAutoSel.Checked)
            {
                lSignal.MixerMode = MixerMode.AutoTrack;
            }
            else if (bSweptSel.Checked)
            {
                lSignal.MixerMode = MixerMode.Swept;
            }
            else
            {
                lSignal.MixerMode = MixerMode.Fixed;
            }

            lSignal.StartFreq = UnitConversion.ConvertToMKSUnit(Convert.ToDouble(bStartFreqPE.DecimalVal), bStartFreqPE.TerminatorType, bStartFreqPE.TerminatorPrefix);
            lSignal.StopFreq = UnitConversion.ConvertToMKSUnit(Convert.ToDouble(bStopFreqPE.DecimalVal), bStopFreqPE.TerminatorType, bStopFreqPE.TerminatorPrefix);
            lSignal.CWFreq = UnitConversion.ConvertToMKSUnit(Convert.ToDouble(bCwFreqPE.DecimalVal), bCwFreqPE.TerminatorType, bCwFreqPE.TerminatorPrefix);
        }


        /// <summary>
        /// Fills the temporary signals from the panels using the same IF/RF swap as loading, then
        /// asks the mixer controller to check them. Only MixerValidStatus.Valid returns true, and
        /// the controller's error text is shown under a title chosen by the status.
        /// </summary>
        private bool ValidateFreqRanges(IMixerSignalSetup rfSignal, IMixerSignalSetup ifSignal, IMixerLOSignalSetup loSignal)
        {
            bool bValid = false;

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
            UpdateLOSignal(loSignal);

            // The controller may replace this through the ref parameter; the message box shows
            // whatever text it leaves.
            string errStr = " ";
            MixerValidStatus valid = SystemControl.MixerController.ValidateFreqRange(rfSignal, ifSignal, loSignal, EnableModularBB, ModularBandCfg, GetConversionSelected(), UpConverter, SweepType, ref errStr);
            
            if (valid == MixerValidStatus.Valid)
            {
                bValid = true;
            }
            else
            {
                if (valid == MixerValidStatus.RFLessThanLO)
                {
                     MessageBox.Show(errStr, "Setup Not Supported", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else
                {
                     MessageBox.Show(errStr, "Invalid FreqRanges", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }


            return bValid;

        }


        /// <summary>
        /// The temporaries start from each real signal's port, mode and power mode, and take their
        /// frequencies only from the panels.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            // I make 3 copies of IFSignal, RFSignal and LOSignal, because if they're invalid I need the original values back.  In other words, don't touch
            // the originals until you're sure that the things can validate.
            IMixerLOSignalSetup tempLO = SystemControl.MixerController.GetTempLOMixerSignal(MixerSignals.LO, LOSignal.Port, LOSignal.MixerMode, LOSignal.PowerMixerMode);
            IMixerSignalSetup tempRF = SystemControl.MixerController.GetTempMixerSignal(MixerSignals.RF, RFSignal.Port, RFSignal.MixerMode, RFSignal.PowerMixerMode);
            IMixerSignalSetup tempIF = SystemControl.MixerController.GetTempMixerSignal(MixerSignals.IF, IFSignal.Port, IFSignal.MixerMode, IFSignal.PowerMixerMode);

            // The spinner values are decimals, and their minimum of 1 keeps the divisor nonzero.
            tempLO.Multiplier = (double) multNumUpDown.Value;
            tempLO.Divisor = (double) divNumUpDown.Value;

            // && short-circuits, so only the first failing check shows its message. Range
            // validation, which writes into the temporaries, runs only if both selection checks
            // pass. On any failure the dialog stays open and the real signals are untouched.
            if (ValidateOneAuto() && ValidateIfTwoFixedFreqAndOneSweep() && ValidateFreqRanges(tempRF, tempIF, tempLO))
            {
                updateMTVariables(tempRF, tempIF, tempLO);
                // The OK button has no DialogResult in the designer, so the form is closed
                // explicitly here.
                Close();
            }

            tempRF = null;
            tempIF = null;
            tempLO = null;
            
        }

        /// <summary>
        /// Maps Port5_ExtSrc to Port1 and returns every other port unchanged.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.PortNumberEnum ValidatePort(PortNumberEnum p)
        {
            PortNumberEnum pnum = p;
            if (p == AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port5_ExtSrc)
                pnum = PortNumberEnum.Port1;
            return pnum;
        }
        #endregion
        #region  parameter button click

        /// <summary>
        /// Shared click handler for all nine frequency buttons. It moves the highlight, then loads
        /// msender with the button's value, unit, limits, increments and Name so edits in the tool
        /// strip route back here.
        /// </summary>
        private void ButtonNumeric_Click(object sender, EventArgs e)
        {
            SolriFen.TablesDialogsComponents.DialogItems.ButtonNumeric item = (SolriFen.TablesDialogsComponents.DialogItems.ButtonNumeric)sender;
            if (selectedTextItem != null)
            {
                selectedTextItem.IsSelected = false;
            }
            selectedTextItem = item;
            selectedTextItem.IsSelected = true;

            msender.NumericVal = item.DecimalVal;
            msender.TerminatorType = item.TerminatorType;
            msender.TerminatorPrefix = item.TerminatorPrefix;
            msender.DecimalPlaces = UnitConversion.GetMaxDecimalPerTerminatorType(item.TerminatorType);
            msender.ParamLabelVal = item.Name;
            msender.MinimumVal = item.MinimumVal;
            msender.MaximumVal = item.MaximumVal;
            msender.LargeIncrement = item.LargeIncrment;
            msender.SmallIncrement = item.SmallIncrement;
            textBoxToolStrip1.Label = GetPreceedingTextBoxString(item.Name) + item.TextBoxLabel;
            // Assigning the controller last, once msender is fully loaded, means the tool strip is
            // bound only after all of the button's settings are in place.
            textBoxToolStrip1.Controller = msender;


        }
        #endregion

        #region mixerDagramPanel Paint
        /// <summary>
        /// Draws a one-pixel black frame around the diagram panel on every repaint.
        /// </summary>
        private void mixerDiagramPanel_Paint(object sender, PaintEventArgs e)
        {
            mixerDiagramPanel.BorderStyle = BorderStyle.FixedSingle;
            int penWidth = 1;
            using(Pen p = new Pen(Color.Black,penWidth))
            {
                // DrawRectangle puts the right and bottom edges at x+width and y+height, so
                // subtracting the pen width keeps them on the last visible pixel row and column
                // instead of just outside.
                e.Graphics.DrawRectangle(p, new Rectangle(0, 0, mixerDiagramPanel.ClientSize.Width - penWidth, mixerDiagramPanel.ClientSize.Height - penWidth));
            }
        }
        #endregion

        #region Harmonic LO Items
        /// <summary>
        /// Both spinners share this handler. It refreshes the M/N ratio label and then every
        /// frequency label.
        /// </summary>
        private void HarmonicLOParam_ValueChanged(object sender, EventArgs e)
        {
            UpdateHarmonicLORatioLabel((double)multNumUpDown.Value, (double)divNumUpDown.Value, ref mByNLbl);
            UpdateLabels();            
        }
        #endregion

        #region Designer Methods

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only for an explicit Dispose and only when one was
            // created; base disposal always runs afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mixerDiagramPanel = new System.Windows.Forms.Panel();
            this.LOMByNTxtBox = new System.Windows.Forms.TextBox();
            this.mByNLbl = new System.Windows.Forms.Label();
            this.BPowerLabel = new TablesDialogsComponents.DialogItems.MixerPowerLabelWithoutEffectivePwr();
            this.RPowerLabel = new TablesDialogsComponents.DialogItems.MixerPowerLabelWithoutEffectivePwr();
            this.portL = new System.Windows.Forms.Label();
            this.lFrequencyLabel = new System.Windows.Forms.Label();
            this.bFrequencyLabel = new System.Windows.Forms.Label();
            this.portB = new System.Windows.Forms.Label();
            this.portR = new System.Windows.Forms.Label();
            this.rFrequencyLabel = new System.Windows.Forms.Label();
            this.mixerPictureBox = new System.Windows.Forms.PictureBox();
            this.configurePortGrpBox = new System.Windows.Forms.GroupBox();
            this.rFrequencySetup = new System.Windows.Forms.GroupBox();
            this.rFrequencyPanel = new System.Windows.Forms.Panel();
            this.rSweptFrequencyGrpBox = new System.Windows.Forms.GroupBox();
            this.rStartFrequencyGrpBox = new System.Windows.Forms.GroupBox();
            this.rStartFreqPE = new SolriFen.TablesDialogsComponents.DialogItems.ButtonNumeric();
            this.rStopFrequencyGrpBox = new System.Windows.Forms.GroupBox();
            this.rStopFreqPE = new SolriFen.TablesDialogsComponents.DialogItems.ButtonNumeric();
            this.rFixedFrequencyGrpBox = new System.Windows.Forms.GroupBox();
            this.rCwFrequencyGrpBox = new System.Windows.Forms.GroupBox();
            this.rCwFreqPE = new SolriFen.TablesDialogsComponents.DialogItems.ButtonNumeric();
            this.rModeGrpBox = new System.Windows.Forms.GroupBox();
            this.rAutoSel = new System.Windows.Forms.RadioButton();
            this.rSweptSel = new System.Windows.Forms.RadioButton();
            this.rFixedSel = new System.Windows.Forms.RadioButton();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.bFrequencySetup = new System.Windows.Forms.GroupBox();
            this.harmonicLOGrpBox = new System.Windows.Forms.GroupBox();
            this.divLbl = new System.Windows.Forms.Label();
            this.multLbl = new System.Windows.Forms.Label();
            this.divNumUpDown = new System.Windows.Forms.NumericUpDown();
            this.multNumUpDown = new System.Windows.Forms.NumericUpDown();
            this.bFrequencyPanel = new System.Windows.Forms.Panel();
            this.bSweptFrequencyGrpBox = new System.Windows.Forms.GroupBox();
            this.bStartFrequencyGrpBox = new System.Windows.Forms.GroupBox();
            this.bStartFreqPE = new SolriFen.TablesDialogsComponents.DialogItems.ButtonNumeric();
            this.bStopFrequencyGrpBox = new System.Windows.Forms.GroupBox();
            this.bStopFreqPE = new SolriFen.TablesDialogsComponents.DialogItems.ButtonNumeric();
            this.bFixedFrequencyGrpBox = new System.Windows.Forms.GroupBox();
            this.bCwFrequencyGrpBox = new System.Windows.Forms.GroupBox();
            this.bCwFreqPE = new SolriFen.TablesDialogsComponents.DialogItems.ButtonNumeric();
            this.bModeGrpBox = new System.Windows.Forms.GroupBox();
            this.bAutoSel = new System.Windows.Forms.RadioButton();
            this.bSweptSel = new System.Windows.Forms.RadioButton();
            this.bFixedSel = new System.Windows.Forms.RadioButton();
            this.textBoxPanel = new System.Windows.Forms.Panel();
            this.textBoxToolStrip1 = new SolriFen.TextBoxComponents.TextBoxToolStrip();
            this.note = new System.Windows.Forms.Label();
            this.lFrequencySetup = new System.Windows.Forms.GroupBox();
            this.lFrequencyPanel = new System.Windows.Forms.Panel();
            this.lSweptFrequencyGrpBox = new System.Windows.Forms.GroupBox();
            this.lStartFrequencyGrpBox = new System.Windows.Forms.GroupBox();
            this.lStartFreqPE = new SolriFen.TablesDialogsComponents.DialogItems.ButtonNumeric();
            this.lStopFrequencyGrpBox = new System.Windows.Forms.GroupBox();
            this.lStopFreqPE = new SolriFen.TablesDialogsComponents.DialogItems.ButtonNumeric();
            this.lFixedFrequencyGrpBox = new System.Windows.Forms.GroupBox();
            this.lCwFrequencyGrpBox = new System.Windows.Forms.GroupBox();
            this.lCwFreqPE = new SolriFen.TablesDialogsComponents.DialogItems.ButtonNumeric();
            this.lModeGrpBox = new System.Windows.Forms.GroupBox();
            this.lAutoSel = new System.Windows.Forms.RadioButton();
            this.lSweptSel = new System.Windows.Forms.RadioButton();
            this.lFixedSel = new System.Windows.Forms.RadioButton();
            this.conversionGrpBox = new System.Windows.Forms.GroupBox();
            this.conversion3Sel = new System.Windows.Forms.RadioButton();
            this.conversion2Sel = new System.Windows.Forms.RadioButton();
            this.conversion1Sel = new System.Windows.Forms.RadioButton();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.mixerDiagramPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mixerPictureBox)).BeginInit();
            this.configurePortGrpBox.SuspendLayout();
            this.rFrequencySetup.SuspendLayout();
            this.rFrequencyPanel.SuspendLayout();
            this.rSweptFrequencyGrpBox.SuspendLayout();
            this.rStartFrequencyGrpBox.SuspendLayout();
            this.rStopFrequencyGrpBox.SuspendLayout();
            this.rFixedFrequencyGrpBox.SuspendLayout();
            this.rCwFrequencyGrpBox.SuspendLayout();
            this.rModeGrpBox.SuspendLayout();
            this.bFrequencySetup.SuspendLayout();
            this.harmonicLOGrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.divNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.multNumUpDown)).BeginInit();
            this.bFrequencyPanel.SuspendLayout();
            this.bSweptFrequencyGrpBox.SuspendLayout();
            this.bStartFrequencyGrpBox.SuspendLayout();
            this.bStopFrequencyGrpBox.SuspendLayout();
            this.bFixedFrequencyGrpBox.SuspendLayout();
            this.bCwFrequencyGrpBox.SuspendLayout();
            this.bModeGrpBox.SuspendLayout();
            this.textBoxPanel.SuspendLayout();
            this.lFrequencySetup.SuspendLayout();
            this.lFrequencyPanel.SuspendLayout();
            this.lSweptFrequencyGrpBox.SuspendLayout();
            this.lStartFrequencyGrpBox.SuspendLayout();
            this.lStopFrequencyGrpBox.SuspendLayout();
            this.lFixedFrequencyGrpBox.SuspendLayout();
            this.lCwFrequencyGrpBox.SuspendLayout();
            this.lModeGrpBox.SuspendLayout();
            this.conversionGrpBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.conversionGrpBox);
            this.scrollablePanel.Controls.Add(this.lFrequencySetup);
            this.scrollablePanel.Controls.Add(this.note);
            this.scrollablePanel.Controls.Add(this.textBoxPanel);
            this.scrollablePanel.Controls.Add(this.bFrequencySetup);
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.okButton);
            this.scrollablePanel.Controls.Add(this.rFrequencySetup);
            this.scrollablePanel.Controls.Add(this.configurePortGrpBox);
            this.scrollablePanel.Size = new System.Drawing.Size(698, 701);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(698, 701);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(698, 726);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // mixerDiagramPanel
            // 
            this.mixerDiagramPanel.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.mixerDiagramPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mixerDiagramPanel.Controls.Add(this.LOMByNTxtBox);
            this.mixerDiagramPanel.Controls.Add(this.mByNLbl);
            this.mixerDiagramPanel.Controls.Add(this.BPowerLabel);
            this.mixerDiagramPanel.Controls.Add(this.RPowerLabel);
            this.mixerDiagramPanel.Controls.Add(this.portL);
            this.mixerDiagramPanel.Controls.Add(this.lFrequencyLabel);
            this.mixerDiagramPanel.Controls.Add(this.bFrequencyLabel);
            this.mixerDiagramPanel.Controls.Add(this.portB);
            this.mixerDiagramPanel.Controls.Add(this.portR);
            this.mixerDiagramPanel.Controls.Add(this.rFrequencyLabel);
            this.mixerDiagramPanel.Controls.Add(this.mixerPictureBox);
            this.mixerDiagramPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mixerDiagramPanel.Location = new System.Drawing.Point(3, 16);
            this.mixerDiagramPanel.Name = "mixerDiagramPanel";
            this.mixerDiagramPanel.Size = new System.Drawing.Size(534, 296);
            this.mixerDiagramPanel.TabIndex = 0;
            this.mixerDiagramPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.mixerDiagramPanel_Paint);
            // 
            // LOMByNTxtBox
            // 
            this.LOMByNTxtBox.BackColor = System.Drawing.Color.Gainsboro;
            this.LOMByNTxtBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.LOMByNTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LOMByNTxtBox.Location = new System.Drawing.Point(213, 85);
            this.LOMByNTxtBox.MaximumSize = new System.Drawing.Size(200, 0);
            this.LOMByNTxtBox.Name = "LOMByNTxtBox";
            this.LOMByNTxtBox.Size = new System.Drawing.Size(93, 13);
            this.LOMByNTxtBox.TabIndex = 35;
            this.LOMByNTxtBox.Text = "X M/N";
            this.LOMByNTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.LOMByNTxtBox.Visible = false;
            // 
            // mByNLbl
            // 
            this.mByNLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mByNLbl.AutoSize = true;
            this.mByNLbl.BackColor = System.Drawing.Color.Transparent;
            this.mByNLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mByNLbl.ForeColor = System.Drawing.Color.Black;
            this.mByNLbl.Location = new System.Drawing.Point(279, 122);
            this.mByNLbl.MaximumSize = new System.Drawing.Size(9000, 13);
            this.mByNLbl.Name = "mByNLbl";
            this.mByNLbl.Size = new System.Drawing.Size(116, 13);
            this.mByNLbl.TabIndex = 34;
            this.mByNLbl.Text = "X M/N                  ";
            this.mByNLbl.Visible = false;
            // 
            // BPowerLabel
            // 
            this.BPowerLabel.BackColor = System.Drawing.Color.Transparent;
            this.BPowerLabel.Location = new System.Drawing.Point(292, 201);
            this.BPowerLabel.Name = "BPowerLabel";
            this.BPowerLabel.PowerPanelVisible = true;
            this.BPowerLabel.PowerValue = "-10 dBm  to 10 dBm                 ";
            this.BPowerLabel.PowerValueVisible = true;
            this.BPowerLabel.PowerValueWithoutAtten = "-10 dBm  to 10 dBm                 ";
            this.BPowerLabel.PowerValueWithoutAttenVisible = true;
            this.BPowerLabel.PowerWithoutAttenPanelVisible = true;
            this.BPowerLabel.Size = new System.Drawing.Size(201, 84);
            this.BPowerLabel.TabIndex = 33;
            // 
            // RPowerLabel
            // 
            this.RPowerLabel.BackColor = System.Drawing.Color.Transparent;
            this.RPowerLabel.Location = new System.Drawing.Point(17, 133);
            this.RPowerLabel.Name = "RPowerLabel";
            this.RPowerLabel.PowerPanelVisible = true;
            this.RPowerLabel.PowerValue = "-10 dBm  to 10 dBm                 ";
            this.RPowerLabel.PowerValueVisible = true;
            this.RPowerLabel.PowerValueWithoutAtten = "-10 dBm  to 10 dBm                 ";
            this.RPowerLabel.PowerValueWithoutAttenVisible = true;
            this.RPowerLabel.PowerWithoutAttenPanelVisible = true;
            this.RPowerLabel.Size = new System.Drawing.Size(201, 84);
            this.RPowerLabel.TabIndex = 32;
            // 
            // portL
            // 
            this.portL.AutoSize = true;
            this.portL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.portL.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.portL.Location = new System.Drawing.Point(415, 64);
            this.portL.Name = "portL";
            this.portL.Size = new System.Drawing.Size(48, 16);
            this.portL.TabIndex = 26;
            this.portL.Text = PortString_Port2;
            // 
            // lFrequencyLabel
            // 
            this.lFrequencyLabel.AutoSize = true;
            this.lFrequencyLabel.BackColor = System.Drawing.Color.White;
            this.lFrequencyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lFrequencyLabel.ForeColor = System.Drawing.Color.Black;
            this.lFrequencyLabel.Location = new System.Drawing.Point(380, 100);
            this.lFrequencyLabel.MaximumSize = new System.Drawing.Size(130, 0);
            this.lFrequencyLabel.Name = "lFrequencyLabel";
            this.lFrequencyLabel.Size = new System.Drawing.Size(130, 30);
            this.lFrequencyLabel.TabIndex = 29;
            this.lFrequencyLabel.Text = "5 GHz                          ";
            // 
            // bFrequencyLabel
            // 
            this.bFrequencyLabel.AutoSize = true;
            this.bFrequencyLabel.BackColor = System.Drawing.Color.White;
            this.bFrequencyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bFrequencyLabel.ForeColor = System.Drawing.Color.Black;
            this.bFrequencyLabel.Location = new System.Drawing.Point(289, 168);
            this.bFrequencyLabel.MaximumSize = new System.Drawing.Size(170, 0);
            this.bFrequencyLabel.Name = "bFrequencyLabel";
            this.bFrequencyLabel.Size = new System.Drawing.Size(170, 45);
            this.bFrequencyLabel.TabIndex = 28;
            this.bFrequencyLabel.Text = "5 GHz  to 10.9900099GHz                 ";
            // 
            // portB
            // 
            this.portB.AutoSize = true;
            this.portB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.portB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.portB.Location = new System.Drawing.Point(289, 152);
            this.portB.Name = "portB";
            this.portB.Size = new System.Drawing.Size(68, 16);
            this.portB.TabIndex = 27;
            this.portB.Text = "Ext Src 1";
            // 
            // portR
            // 
            this.portR.AutoSize = true;
            this.portR.BackColor = System.Drawing.Color.Yellow;
            this.portR.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.portR.Location = new System.Drawing.Point(52, 64);
            this.portR.Name = "portR";
            this.portR.Size = new System.Drawing.Size(64, 16);
            this.portR.TabIndex = 25;
            this.portR.Text = "Ext Src1";
            // 
            // rFrequencyLabel
            // 
            this.rFrequencyLabel.AutoSize = true;
            this.rFrequencyLabel.BackColor = System.Drawing.Color.White;
            this.rFrequencyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rFrequencyLabel.Location = new System.Drawing.Point(45, 100);
            this.rFrequencyLabel.MaximumSize = new System.Drawing.Size(150, 0);
            this.rFrequencyLabel.Name = "rFrequencyLabel";
            this.rFrequencyLabel.Size = new System.Drawing.Size(150, 45);
            this.rFrequencyLabel.TabIndex = 20;
            this.rFrequencyLabel.Text = "1 GHz to 8.8899889008GHz               ";
            // 
            // mixerPictureBox
            // 
            this.mixerPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mixerPictureBox.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.mixerPictureBox.Image = global::SolriFen.Properties.Resources.MixerA;
            this.mixerPictureBox.InitialImage = null;
            this.mixerPictureBox.Location = new System.Drawing.Point(122, 19);
            this.mixerPictureBox.Name = "mixerPictureBox";
            this.mixerPictureBox.Size = new System.Drawing.Size(296, 213);
            this.mixerPictureBox.TabIndex = 0;
            this.mixerPictureBox.TabStop = false;
            // 
            // configurePortGrpBox
            // 
            this.configurePortGrpBox.Controls.Add(this.mixerDiagramPanel);
            this.configurePortGrpBox.Location = new System.Drawing.Point(77, 33);
            this.configurePortGrpBox.Name = "configurePortGrpBox";
            this.configurePortGrpBox.Size = new System.Drawing.Size(540, 315);
            this.configurePortGrpBox.TabIndex = 1;
            this.configurePortGrpBox.TabStop = false;
            // 
            // rFrequencySetup
            // 
            this.rFrequencySetup.Controls.Add(this.rFrequencyPanel);
            this.rFrequencySetup.Controls.Add(this.rModeGrpBox);
            this.rFrequencySetup.Location = new System.Drawing.Point(13, 363);
            this.rFrequencySetup.Name = "rFrequencySetup";
            this.rFrequencySetup.Size = new System.Drawing.Size(215, 272);
            this.rFrequencySetup.TabIndex = 3;
            this.rFrequencySetup.TabStop = false;
            this.rFrequencySetup.Text = "RF Frequency";
            // 
            // rFrequencyPanel
            // 
            this.rFrequencyPanel.Controls.Add(this.rSweptFrequencyGrpBox);
            this.rFrequencyPanel.Controls.Add(this.rFixedFrequencyGrpBox);
            this.rFrequencyPanel.Location = new System.Drawing.Point(8, 73);
            this.rFrequencyPanel.Name = "rFrequencyPanel";
            this.rFrequencyPanel.Size = new System.Drawing.Size(200, 136);
            this.rFrequencyPanel.TabIndex = 8;
            // 
            // rSweptFrequencyGrpBox
            // 
            this.rSweptFrequencyGrpBox.Controls.Add(this.rStartFrequencyGrpBox);
            this.rSweptFrequencyGrpBox.Controls.Add(this.rStopFrequencyGrpBox);
            this.rSweptFrequencyGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rSweptFrequencyGrpBox.Location = new System.Drawing.Point(0, 0);
            this.rSweptFrequencyGrpBox.Name = "rSweptFrequencyGrpBox";
            this.rSweptFrequencyGrpBox.Size = new System.Drawing.Size(200, 136);
            this.rSweptFrequencyGrpBox.TabIndex = 7;
            this.rSweptFrequencyGrpBox.TabStop = false;
            this.rSweptFrequencyGrpBox.Text = "Swept Frequency";
            // 
            // rStartFrequencyGrpBox
            // 
            this.rStartFrequencyGrpBox.Controls.Add(this.rStartFreqPE);
            this.rStartFrequencyGrpBox.Location = new System.Drawing.Point(6, 15);
            this.rStartFrequencyGrpBox.Name = "rStartFrequencyGrpBox";
            this.rStartFrequencyGrpBox.Size = new System.Drawing.Size(188, 52);
            this.rStartFrequencyGrpBox.TabIndex = 5;
            this.rStartFrequencyGrpBox.TabStop = false;
            this.rStartFrequencyGrpBox.Text = "Start Frequency";
            // 
            // rStartFreqPE
            // 
            this.rStartFreqPE.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.rStartFreqPE.BorderColor = System.Drawing.Color.Blue;
            this.rStartFreqPE.DecimalPlaces = 0;
            this.rStartFreqPE.DecimalVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.rStartFreqPE.FillRect = false;
            this.rStartFreqPE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rStartFreqPE.IsSelected = false;
            this.rStartFreqPE.LargeIncrment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.rStartFreqPE.Location = new System.Drawing.Point(23, 13);
            this.rStartFreqPE.MaximumVal = new decimal(new int[] {
            80000000,
            0,
            0,
            0});
            this.rStartFreqPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.rStartFreqPE.Name = "rStartFreqPE";
            this.rStartFreqPE.Size = new System.Drawing.Size(140, 32);
            this.rStartFreqPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.rStartFreqPE.TabIndex = 6;
            this.rStartFreqPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.G;
            this.rStartFreqPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Hz;
            this.rStartFreqPE.Text = "1 GHz";
            this.rStartFreqPE.TextBoxLabel = "Start Freq";
            this.rStartFreqPE.ToolTipText = "";
            this.rStartFreqPE.UseVisualStyleBackColor = true;
            this.rStartFreqPE.Click += new System.EventHandler(this.ButtonNumeric_Click);
            // 
            // rStopFrequencyGrpBox
            // 
            this.rStopFrequencyGrpBox.Controls.Add(this.rStopFreqPE);
            this.rStopFrequencyGrpBox.Location = new System.Drawing.Point(6, 75);
            this.rStopFrequencyGrpBox.Name = "rStopFrequencyGrpBox";
            this.rStopFrequencyGrpBox.Size = new System.Drawing.Size(188, 52);
            this.rStopFrequencyGrpBox.TabIndex = 6;
            this.rStopFrequencyGrpBox.TabStop = false;
            this.rStopFrequencyGrpBox.Text = "Stop Frequency";
            // 
            // rStopFreqPE
            // 
            this.rStopFreqPE.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.rStopFreqPE.BorderColor = System.Drawing.Color.Blue;
            this.rStopFreqPE.DecimalPlaces = 0;
            this.rStopFreqPE.DecimalVal = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.rStopFreqPE.FillRect = false;
            this.rStopFreqPE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rStopFreqPE.IsSelected = false;
            this.rStopFreqPE.LargeIncrment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.rStopFreqPE.Location = new System.Drawing.Point(23, 14);
            this.rStopFreqPE.MaximumVal = new decimal(new int[] {
            80000000,
            0,
            0,
            0});
            this.rStopFreqPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.rStopFreqPE.Name = "rStopFreqPE";
            this.rStopFreqPE.Size = new System.Drawing.Size(140, 32);
            this.rStopFreqPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.rStopFreqPE.TabIndex = 7;
            this.rStopFreqPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.G;
            this.rStopFreqPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Hz;
            this.rStopFreqPE.Text = "8 GHz";
            this.rStopFreqPE.TextBoxLabel = "Stop Freq";
            this.rStopFreqPE.ToolTipText = "";
            this.rStopFreqPE.UseVisualStyleBackColor = true;
            this.rStopFreqPE.Click += new System.EventHandler(this.ButtonNumeric_Click);
            // 
            // rFixedFrequencyGrpBox
            // 
            this.rFixedFrequencyGrpBox.Controls.Add(this.rCwFrequencyGrpBox);
            this.rFixedFrequencyGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rFixedFrequencyGrpBox.Location = new System.Drawing.Point(0, 0);
            this.rFixedFrequencyGrpBox.Name = "rFixedFrequencyGrpBox";
            this.rFixedFrequencyGrpBox.Size = new System.Drawing.Size(200, 136);
            this.rFixedFrequencyGrpBox.TabIndex = 9;
            this.rFixedFrequencyGrpBox.TabStop = false;
            this.rFixedFrequencyGrpBox.Text = "Fixed Frequency";
            // 
            // rCwFrequencyGrpBox
            // 
            this.rCwFrequencyGrpBox.Controls.Add(this.rCwFreqPE);
            this.rCwFrequencyGrpBox.Location = new System.Drawing.Point(6, 15);
            this.rCwFrequencyGrpBox.Name = "rCwFrequencyGrpBox";
            this.rCwFrequencyGrpBox.Size = new System.Drawing.Size(188, 52);
            this.rCwFrequencyGrpBox.TabIndex = 5;
            this.rCwFrequencyGrpBox.TabStop = false;
            this.rCwFrequencyGrpBox.Text = "CW Frequency";
            // 
            // rCwFreqPE
            // 
            this.rCwFreqPE.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.rCwFreqPE.BorderColor = System.Drawing.Color.Blue;
            this.rCwFreqPE.DecimalPlaces = 0;
            this.rCwFreqPE.DecimalVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.rCwFreqPE.FillRect = false;
            this.rCwFreqPE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rCwFreqPE.IsSelected = false;
            this.rCwFreqPE.LargeIncrment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.rCwFreqPE.Location = new System.Drawing.Point(23, 13);
            this.rCwFreqPE.MaximumVal = new decimal(new int[] {
            80000000,
            0,
            0,
            0});
            this.rCwFreqPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.rCwFreqPE.Name = "rCwFreqPE";
            this.rCwFreqPE.Size = new System.Drawing.Size(140, 32);
            this.rCwFreqPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.rCwFreqPE.TabIndex = 7;
            this.rCwFreqPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.G;
            this.rCwFreqPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Hz;
            this.rCwFreqPE.Text = "1 GHz";
            this.rCwFreqPE.TextBoxLabel = "CW Freq";
            this.rCwFreqPE.ToolTipText = "";
            this.rCwFreqPE.UseVisualStyleBackColor = true;
            this.rCwFreqPE.Click += new System.EventHandler(this.ButtonNumeric_Click);
            // 
            // rModeGrpBox
            // 
            this.rModeGrpBox.Controls.Add(this.rAutoSel);
            this.rModeGrpBox.Controls.Add(this.rSweptSel);
            this.rModeGrpBox.Controls.Add(this.rFixedSel);
            this.rModeGrpBox.Location = new System.Drawing.Point(8, 15);
            this.rModeGrpBox.Name = "rModeGrpBox";
            this.rModeGrpBox.Size = new System.Drawing.Size(200, 52);
            this.rModeGrpBox.TabIndex = 3;
            this.rModeGrpBox.TabStop = false;
            this.rModeGrpBox.Text = "Mode";
            // 
            // rAutoSel
            // 
            this.rAutoSel.AutoSize = true;
            this.rAutoSel.Location = new System.Drawing.Point(136, 19);
            this.rAutoSel.Name = "rAutoSel";
            this.rAutoSel.Size = new System.Drawing.Size(47, 17);
            this.rAutoSel.TabIndex = 3;
            this.rAutoSel.TabStop = true;
            this.rAutoSel.Text = "Auto";
            this.rAutoSel.UseVisualStyleBackColor = true;
            this.rAutoSel.CheckedChanged += new System.EventHandler(this.rModeSelect_CheckedChanged);
            // 
            // rSweptSel
            // 
            this.rSweptSel.AutoSize = true;
            this.rSweptSel.Checked = true;
            this.rSweptSel.Location = new System.Drawing.Point(19, 19);
            this.rSweptSel.Name = "rSweptSel";
            this.rSweptSel.Size = new System.Drawing.Size(55, 17);
            this.rSweptSel.TabIndex = 1;
            this.rSweptSel.TabStop = true;
            this.rSweptSel.Text = "Swept";
            this.rSweptSel.UseVisualStyleBackColor = true;
            this.rSweptSel.CheckedChanged += new System.EventHandler(this.rModeSelect_CheckedChanged);
            // 
            // rFixedSel
            // 
            this.rFixedSel.AutoSize = true;
            this.rFixedSel.Location = new System.Drawing.Point(80, 19);
            this.rFixedSel.Name = "rFixedSel";
            this.rFixedSel.Size = new System.Drawing.Size(50, 17);
            this.rFixedSel.TabIndex = 2;
            this.rFixedSel.TabStop = true;
            this.rFixedSel.Text = "Fixed";
            this.rFixedSel.UseVisualStyleBackColor = true;
            this.rFixedSel.CheckedChanged += new System.EventHandler(this.rModeSelect_CheckedChanged);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(360, 686);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(100, 31);
            this.cancelButton.TabIndex = 11;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(230, 686);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(100, 34);
            this.okButton.TabIndex = 10;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // bFrequencySetup
            // 
            this.bFrequencySetup.Controls.Add(this.harmonicLOGrpBox);
            this.bFrequencySetup.Controls.Add(this.bFrequencyPanel);
            this.bFrequencySetup.Controls.Add(this.bModeGrpBox);
            this.bFrequencySetup.Location = new System.Drawing.Point(239, 363);
            this.bFrequencySetup.Name = "bFrequencySetup";
            this.bFrequencySetup.Size = new System.Drawing.Size(215, 272);
            this.bFrequencySetup.TabIndex = 12;
            this.bFrequencySetup.TabStop = false;
            this.bFrequencySetup.Text = "LO Frequency";
            // 
            // harmonicLOGrpBox
            // 
            this.harmonicLOGrpBox.Controls.Add(this.divLbl);
            this.harmonicLOGrpBox.Controls.Add(this.multLbl);
            this.harmonicLOGrpBox.Controls.Add(this.divNumUpDown);
            this.harmonicLOGrpBox.Controls.Add(this.multNumUpDown);
            this.harmonicLOGrpBox.Location = new System.Drawing.Point(8, 212);
            this.harmonicLOGrpBox.Name = "harmonicLOGrpBox";
            this.harmonicLOGrpBox.Size = new System.Drawing.Size(200, 50);
            this.harmonicLOGrpBox.TabIndex = 8;
            this.harmonicLOGrpBox.TabStop = false;
            this.harmonicLOGrpBox.Text = "Harmonic LO";
            // 
            // divLbl
            // 
            this.divLbl.AutoSize = true;
            this.divLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.divLbl.Location = new System.Drawing.Point(96, 23);
            this.divLbl.Name = "divLbl";
            this.divLbl.Size = new System.Drawing.Size(34, 13);
            this.divLbl.TabIndex = 3;
            this.divLbl.Text = "/ Div.";
            // 
            // multLbl
            // 
            this.multLbl.AutoSize = true;
            this.multLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.multLbl.Location = new System.Drawing.Point(1, 23);
            this.multLbl.Name = "multLbl";
            this.multLbl.Size = new System.Drawing.Size(30, 13);
            this.multLbl.TabIndex = 2;
            this.multLbl.Text = "Mult.";
            // 
            // divNumUpDown
            // 
            this.divNumUpDown.Location = new System.Drawing.Point(130, 20);
            this.divNumUpDown.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.divNumUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.divNumUpDown.Name = "divNumUpDown";
            this.divNumUpDown.Size = new System.Drawing.Size(64, 20);
            this.divNumUpDown.TabIndex = 1;
            this.divNumUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.divNumUpDown.ValueChanged += new System.EventHandler(this.HarmonicLOParam_ValueChanged);
            // 
            // multNumUpDown
            // 
            this.multNumUpDown.Location = new System.Drawing.Point(32, 20);
            this.multNumUpDown.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.multNumUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.multNumUpDown.Name = "multNumUpDown";
            this.multNumUpDown.Size = new System.Drawing.Size(64, 20);
            this.multNumUpDown.TabIndex = 0;
            this.multNumUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.multNumUpDown.ValueChanged += new System.EventHandler(this.HarmonicLOParam_ValueChanged);
            // 
            // bFrequencyPanel
            // 
            this.bFrequencyPanel.Controls.Add(this.bSweptFrequencyGrpBox);
            this.bFrequencyPanel.Controls.Add(this.bFixedFrequencyGrpBox);
            this.bFrequencyPanel.Location = new System.Drawing.Point(8, 73);
            this.bFrequencyPanel.Name = "bFrequencyPanel";
            this.bFrequencyPanel.Size = new System.Drawing.Size(200, 136);
            this.bFrequencyPanel.TabIndex = 8;
            // 
            // bSweptFrequencyGrpBox
            // 
            this.bSweptFrequencyGrpBox.Controls.Add(this.bStartFrequencyGrpBox);
            this.bSweptFrequencyGrpBox.Controls.Add(this.bStopFrequencyGrpBox);
            this.bSweptFrequencyGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bSweptFrequencyGrpBox.Location = new System.Drawing.Point(0, 0);
            this.bSweptFrequencyGrpBox.Name = "bSweptFrequencyGrpBox";
            this.bSweptFrequencyGrpBox.Size = new System.Drawing.Size(200, 136);
            this.bSweptFrequencyGrpBox.TabIndex = 7;
            this.bSweptFrequencyGrpBox.TabStop = false;
            this.bSweptFrequencyGrpBox.Text = "Swept Frequency";
            // 
            // bStartFrequencyGrpBox
            // 
            this.bStartFrequencyGrpBox.Controls.Add(this.bStartFreqPE);
            this.bStartFrequencyGrpBox.Location = new System.Drawing.Point(6, 15);
            this.bStartFrequencyGrpBox.Name = "bStartFrequencyGrpBox";
            this.bStartFrequencyGrpBox.Size = new System.Drawing.Size(188, 52);
            this.bStartFrequencyGrpBox.TabIndex = 5;
            this.bStartFrequencyGrpBox.TabStop = false;
            this.bStartFrequencyGrpBox.Text = "Start Frequency";
            // 
            // bStartFreqPE
            // 
            this.bStartFreqPE.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.bStartFreqPE.BorderColor = System.Drawing.Color.Blue;
            this.bStartFreqPE.DecimalPlaces = 0;
            this.bStartFreqPE.DecimalVal = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.bStartFreqPE.FillRect = false;
            this.bStartFreqPE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bStartFreqPE.IsSelected = false;
            this.bStartFreqPE.LargeIncrment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.bStartFreqPE.Location = new System.Drawing.Point(22, 14);
            this.bStartFreqPE.MaximumVal = new decimal(new int[] {
            80000000,
            0,
            0,
            0});
            this.bStartFreqPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.bStartFreqPE.Name = "bStartFreqPE";
            this.bStartFreqPE.Size = new System.Drawing.Size(140, 32);
            this.bStartFreqPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.bStartFreqPE.TabIndex = 7;
            this.bStartFreqPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.G;
            this.bStartFreqPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Hz;
            this.bStartFreqPE.Text = "5 GHz";
            this.bStartFreqPE.TextBoxLabel = "Start Freq";
            this.bStartFreqPE.ToolTipText = "";
            this.bStartFreqPE.UseVisualStyleBackColor = true;
            this.bStartFreqPE.Click += new System.EventHandler(this.ButtonNumeric_Click);
            // 
            // bStopFrequencyGrpBox
            // 
            this.bStopFrequencyGrpBox.Controls.Add(this.bStopFreqPE);
            this.bStopFrequencyGrpBox.Location = new System.Drawing.Point(6, 75);
            this.bStopFrequencyGrpBox.Name = "bStopFrequencyGrpBox";
            this.bStopFrequencyGrpBox.Size = new System.Drawing.Size(188, 52);
            this.bStopFrequencyGrpBox.TabIndex = 6;
            this.bStopFrequencyGrpBox.TabStop = false;
            this.bStopFrequencyGrpBox.Text = "Stop Frequency";
            // 
            // bStopFreqPE
            // 
            this.bStopFreqPE.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.bStopFreqPE.BorderColor = System.Drawing.Color.Blue;
            this.bStopFreqPE.DecimalPlaces = 0;
            this.bStopFreqPE.DecimalVal = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.bStopFreqPE.FillRect = false;
            this.bStopFreqPE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bStopFreqPE.IsSelected = false;
            this.bStopFreqPE.LargeIncrment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.bStopFreqPE.Location = new System.Drawing.Point(22, 14);
            this.bStopFreqPE.MaximumVal = new decimal(new int[] {
            80000000,
            0,
            0,
            0});
            this.bStopFreqPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.bStopFreqPE.Name = "bStopFreqPE";
            this.bStopFreqPE.Size = new System.Drawing.Size(140, 32);
            this.bStopFreqPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.bStopFreqPE.TabIndex = 7;
            this.bStopFreqPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.G;
            this.bStopFreqPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Hz;
            this.bStopFreqPE.Text = "10 GHz";
            this.bStopFreqPE.TextBoxLabel = "Stop Freq";
            this.bStopFreqPE.ToolTipText = "";
            this.bStopFreqPE.UseVisualStyleBackColor = true;
            this.bStopFreqPE.Click += new System.EventHandler(this.ButtonNumeric_Click);
            // 
            // bFixedFrequencyGrpBox
            // 
            this.bFixedFrequencyGrpBox.Controls.Add(this.bCwFrequencyGrpBox);
            this.bFixedFrequencyGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bFixedFrequencyGrpBox.Location = new System.Drawing.Point(0, 0);
            this.bFixedFrequencyGrpBox.Name = "bFixedFrequencyGrpBox";
            this.bFixedFrequencyGrpBox.Size = new System.Drawing.Size(200, 136);
            this.bFixedFrequencyGrpBox.TabIndex = 9;
            this.bFixedFrequencyGrpBox.TabStop = false;
            this.bFixedFrequencyGrpBox.Text = "Fixed Frequency";
            // 
            // bCwFrequencyGrpBox
            // 
            this.bCwFrequencyGrpBox.Controls.Add(this.bCwFreqPE);
            this.bCwFrequencyGrpBox.Location = new System.Drawing.Point(6, 15);
            this.bCwFrequencyGrpBox.Name = "bCwFrequencyGrpBox";
            this.bCwFrequencyGrpBox.Size = new System.Drawing.Size(188, 52);
            this.bCwFrequencyGrpBox.TabIndex = 5;
            this.bCwFrequencyGrpBox.TabStop = false;
            this.bCwFrequencyGrpBox.Text = "CW Frequency";
            // 
            // bCwFreqPE
            // 
            this.bCwFreqPE.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.bCwFreqPE.BorderColor = System.Drawing.Color.Blue;
            this.bCwFreqPE.DecimalPlaces = 0;
            this.bCwFreqPE.DecimalVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.bCwFreqPE.FillRect = false;
            this.bCwFreqPE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bCwFreqPE.IsSelected = false;
            this.bCwFreqPE.LargeIncrment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.bCwFreqPE.Location = new System.Drawing.Point(22, 13);
            this.bCwFreqPE.MaximumVal = new decimal(new int[] {
            80000000,
            0,
            0,
            0});
            this.bCwFreqPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.bCwFreqPE.Name = "bCwFreqPE";
            this.bCwFreqPE.Size = new System.Drawing.Size(140, 32);
            this.bCwFreqPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.bCwFreqPE.TabIndex = 7;
            this.bCwFreqPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.G;
            this.bCwFreqPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Hz;
            this.bCwFreqPE.Text = "1 GHz";
            this.bCwFreqPE.TextBoxLabel = "CW Freq";
            this.bCwFreqPE.ToolTipText = "";
            this.bCwFreqPE.UseVisualStyleBackColor = true;
            this.bCwFreqPE.Click += new System.EventHandler(this.ButtonNumeric_Click);
            // 
            // bModeGrpBox
            // 
            this.bModeGrpBox.Controls.Add(this.bAutoSel);
            this.bModeGrpBox.Controls.Add(this.bSweptSel);
            this.bModeGrpBox.Controls.Add(this.bFixedSel);
            this.bModeGrpBox.Location = new System.Drawing.Point(8, 15);
            this.bModeGrpBox.Name = "bModeGrpBox";
            this.bModeGrpBox.Size = new System.Drawing.Size(200, 52);
            this.bModeGrpBox.TabIndex = 3;
            this.bModeGrpBox.TabStop = false;
            this.bModeGrpBox.Text = "Mode";
            // 
            // bAutoSel
            // 
            this.bAutoSel.AutoSize = true;
            this.bAutoSel.Location = new System.Drawing.Point(139, 19);
            this.bAutoSel.Name = "bAutoSel";
            this.bAutoSel.Size = new System.Drawing.Size(47, 17);
            this.bAutoSel.TabIndex = 4;
            this.bAutoSel.TabStop = true;
            this.bAutoSel.Text = "Auto";
            this.bAutoSel.UseVisualStyleBackColor = true;
            this.bAutoSel.CheckedChanged += new System.EventHandler(this.bModeSelect_CheckedChanged);
            // 
            // bSweptSel
            // 
            this.bSweptSel.AutoSize = true;
            this.bSweptSel.Checked = true;
            this.bSweptSel.Location = new System.Drawing.Point(19, 19);
            this.bSweptSel.Name = "bSweptSel";
            this.bSweptSel.Size = new System.Drawing.Size(55, 17);
            this.bSweptSel.TabIndex = 1;
            this.bSweptSel.TabStop = true;
            this.bSweptSel.Text = "Swept";
            this.bSweptSel.UseVisualStyleBackColor = true;
            this.bSweptSel.CheckedChanged += new System.EventHandler(this.bModeSelect_CheckedChanged);
            // 
            // bFixedSel
            // 
            this.bFixedSel.AutoSize = true;
            this.bFixedSel.Location = new System.Drawing.Point(80, 19);
            this.bFixedSel.Name = "bFixedSel";
            this.bFixedSel.Size = new System.Drawing.Size(50, 17);
            this.bFixedSel.TabIndex = 2;
            this.bFixedSel.TabStop = true;
            this.bFixedSel.Text = "Fixed";
            this.bFixedSel.UseVisualStyleBackColor = true;
            this.bFixedSel.CheckedChanged += new System.EventHandler(this.bModeSelect_CheckedChanged);
            // 
            // textBoxPanel
            // 
            this.textBoxPanel.Controls.Add(this.textBoxToolStrip1);
            this.textBoxPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxPanel.Location = new System.Drawing.Point(0, 0);
            this.textBoxPanel.Name = "textBoxPanel";
            this.textBoxPanel.Size = new System.Drawing.Size(683, 40);
            this.textBoxPanel.TabIndex = 13;
            // 
            // textBoxToolStrip1
            // 
            this.textBoxToolStrip1.Controller = null;
            this.textBoxToolStrip1.DecimalPlaces = 2;
            this.textBoxToolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxToolStrip1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxToolStrip1.KeyBoardFilter = null;
            this.textBoxToolStrip1.Label = "";
            this.textBoxToolStrip1.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.textBoxToolStrip1.Location = new System.Drawing.Point(0, 0);
            this.textBoxToolStrip1.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            65536});
            this.textBoxToolStrip1.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            65536});
            this.textBoxToolStrip1.MinimumSize = new System.Drawing.Size(0, 35);
            this.textBoxToolStrip1.Name = "textBoxToolStrip1";
            this.textBoxToolStrip1.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBoxToolStrip1.ParamLabel = null;
            this.textBoxToolStrip1.ShowCloseButton = false;
            this.textBoxToolStrip1.Size = new System.Drawing.Size(683, 40);
            this.textBoxToolStrip1.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.textBoxToolStrip1.Stretch = true;
            this.textBoxToolStrip1.TabIndex = 0;
            this.textBoxToolStrip1.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.M;
            this.textBoxToolStrip1.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.None;
            this.textBoxToolStrip1.Text = "textBoxToolStrip1";
            // 
            // note
            // 
            this.note.AutoSize = true;
            this.note.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.note.ForeColor = System.Drawing.Color.Blue;
            this.note.Location = new System.Drawing.Point(78, 345);
            this.note.Name = "note";
            this.note.Size = new System.Drawing.Size(271, 16);
            this.note.TabIndex = 34;
            this.note.Text = "Note:  A maximum of 1 Auto can be selected.";
            // 
            // lFrequencySetup
            // 
            this.lFrequencySetup.Controls.Add(this.lFrequencyPanel);
            this.lFrequencySetup.Controls.Add(this.lModeGrpBox);
            this.lFrequencySetup.Location = new System.Drawing.Point(465, 363);
            this.lFrequencySetup.Name = "lFrequencySetup";
            this.lFrequencySetup.Size = new System.Drawing.Size(215, 269);
            this.lFrequencySetup.TabIndex = 35;
            this.lFrequencySetup.TabStop = false;
            this.lFrequencySetup.Text = "IF Frequency";
            // 
            // lFrequencyPanel
            // 
            this.lFrequencyPanel.Controls.Add(this.lSweptFrequencyGrpBox);
            this.lFrequencyPanel.Controls.Add(this.lFixedFrequencyGrpBox);
            this.lFrequencyPanel.Location = new System.Drawing.Point(8, 73);
            this.lFrequencyPanel.Name = "lFrequencyPanel";
            this.lFrequencyPanel.Size = new System.Drawing.Size(200, 136);
            this.lFrequencyPanel.TabIndex = 8;
            // 
            // lSweptFrequencyGrpBox
            // 
            this.lSweptFrequencyGrpBox.Controls.Add(this.lStartFrequencyGrpBox);
            this.lSweptFrequencyGrpBox.Controls.Add(this.lStopFrequencyGrpBox);
            this.lSweptFrequencyGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lSweptFrequencyGrpBox.Location = new System.Drawing.Point(0, 0);
            this.lSweptFrequencyGrpBox.Name = "lSweptFrequencyGrpBox";
            this.lSweptFrequencyGrpBox.Size = new System.Drawing.Size(200, 136);
            this.lSweptFrequencyGrpBox.TabIndex = 7;
            this.lSweptFrequencyGrpBox.TabStop = false;
            this.lSweptFrequencyGrpBox.Text = "Swept Frequency";
            // 
            // lStartFrequencyGrpBox
            // 
            this.lStartFrequencyGrpBox.Controls.Add(this.lStartFreqPE);
            this.lStartFrequencyGrpBox.Location = new System.Drawing.Point(6, 15);
            this.lStartFrequencyGrpBox.Name = "lStartFrequencyGrpBox";
            this.lStartFrequencyGrpBox.Size = new System.Drawing.Size(188, 52);
            this.lStartFrequencyGrpBox.TabIndex = 5;
            this.lStartFrequencyGrpBox.TabStop = false;
            this.lStartFrequencyGrpBox.Text = "Start Frequency";
            // 
            // lStartFreqPE
            // 
            this.lStartFreqPE.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.lStartFreqPE.BorderColor = System.Drawing.Color.Blue;
            this.lStartFreqPE.DecimalPlaces = 0;
            this.lStartFreqPE.DecimalVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.lStartFreqPE.FillRect = false;
            this.lStartFreqPE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lStartFreqPE.IsSelected = false;
            this.lStartFreqPE.LargeIncrment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.lStartFreqPE.Location = new System.Drawing.Point(23, 13);
            this.lStartFreqPE.MaximumVal = new decimal(new int[] {
            80000000,
            0,
            0,
            0});
            this.lStartFreqPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.lStartFreqPE.Name = "lStartFreqPE";
            this.lStartFreqPE.Size = new System.Drawing.Size(140, 32);
            this.lStartFreqPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.lStartFreqPE.TabIndex = 6;
            this.lStartFreqPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.G;
            this.lStartFreqPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Hz;
            this.lStartFreqPE.Text = "1 GHz";
            this.lStartFreqPE.TextBoxLabel = " Start Freq";
            this.lStartFreqPE.ToolTipText = "";
            this.lStartFreqPE.UseVisualStyleBackColor = true;
            this.lStartFreqPE.Click += new System.EventHandler(this.ButtonNumeric_Click);
            // 
            // lStopFrequencyGrpBox
            // 
            this.lStopFrequencyGrpBox.Controls.Add(this.lStopFreqPE);
            this.lStopFrequencyGrpBox.Location = new System.Drawing.Point(6, 75);
            this.lStopFrequencyGrpBox.Name = "lStopFrequencyGrpBox";
            this.lStopFrequencyGrpBox.Size = new System.Drawing.Size(188, 52);
            this.lStopFrequencyGrpBox.TabIndex = 6;
            this.lStopFrequencyGrpBox.TabStop = false;
            this.lStopFrequencyGrpBox.Text = "Stop Frequency";
            // 
            // lStopFreqPE
            // 
            this.lStopFreqPE.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.lStopFreqPE.BorderColor = System.Drawing.Color.Blue;
            this.lStopFreqPE.DecimalPlaces = 0;
            this.lStopFreqPE.DecimalVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.lStopFreqPE.FillRect = false;
            this.lStopFreqPE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lStopFreqPE.IsSelected = false;
            this.lStopFreqPE.LargeIncrment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.lStopFreqPE.Location = new System.Drawing.Point(23, 14);
            this.lStopFreqPE.MaximumVal = new decimal(new int[] {
            80000000,
            0,
            0,
            0});
            this.lStopFreqPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.lStopFreqPE.Name = "lStopFreqPE";
            this.lStopFreqPE.Size = new System.Drawing.Size(140, 32);
            this.lStopFreqPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.lStopFreqPE.TabIndex = 7;
            this.lStopFreqPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.G;
            this.lStopFreqPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Hz;
            this.lStopFreqPE.Text = "1 GHz";
            this.lStopFreqPE.TextBoxLabel = "Stop Freq";
            this.lStopFreqPE.ToolTipText = "";
            this.lStopFreqPE.UseVisualStyleBackColor = true;
            this.lStopFreqPE.Click += new System.EventHandler(this.ButtonNumeric_Click);
            // 
            // lFixedFrequencyGrpBox
            // 
            this.lFixedFrequencyGrpBox.Controls.Add(this.lCwFrequencyGrpBox);
            this.lFixedFrequencyGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lFixedFrequencyGrpBox.Location = new System.Drawing.Point(0, 0);
            this.lFixedFrequencyGrpBox.Name = "lFixedFrequencyGrpBox";
            this.lFixedFrequencyGrpBox.Size = new System.Drawing.Size(200, 136);
            this.lFixedFrequencyGrpBox.TabIndex = 9;
            this.lFixedFrequencyGrpBox.TabStop = false;
            this.lFixedFrequencyGrpBox.Text = "Fixed Frequency";
            // 
            // lCwFrequencyGrpBox
            // 
            this.lCwFrequencyGrpBox.Controls.Add(this.lCwFreqPE);
            this.lCwFrequencyGrpBox.Location = new System.Drawing.Point(6, 15);
            this.lCwFrequencyGrpBox.Name = "lCwFrequencyGrpBox";
            this.lCwFrequencyGrpBox.Size = new System.Drawing.Size(188, 52);
            this.lCwFrequencyGrpBox.TabIndex = 5;
            this.lCwFrequencyGrpBox.TabStop = false;
            this.lCwFrequencyGrpBox.Text = "CW Frequency";
            // 
            // lCwFreqPE
            // 
            this.lCwFreqPE.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.lCwFreqPE.BorderColor = System.Drawing.Color.Blue;
            this.lCwFreqPE.DecimalPlaces = 0;
            this.lCwFreqPE.DecimalVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.lCwFreqPE.FillRect = false;
            this.lCwFreqPE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lCwFreqPE.IsSelected = false;
            this.lCwFreqPE.LargeIncrment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.lCwFreqPE.Location = new System.Drawing.Point(23, 13);
            this.lCwFreqPE.MaximumVal = new decimal(new int[] {
            80000000,
            0,
            0,
            0});
            this.lCwFreqPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.lCwFreqPE.Name = "lCwFreqPE";
            this.lCwFreqPE.Size = new System.Drawing.Size(140, 32);
            this.lCwFreqPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.lCwFreqPE.TabIndex = 7;
            this.lCwFreqPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.G;
            this.lCwFreqPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Hz;
            this.lCwFreqPE.Text = "1 GHz";
            this.lCwFreqPE.TextBoxLabel = "CW Freq ";
            this.lCwFreqPE.ToolTipText = "";
            this.lCwFreqPE.UseVisualStyleBackColor = true;
            this.lCwFreqPE.Click += new System.EventHandler(this.ButtonNumeric_Click);
            // 
            // lModeGrpBox
            // 
            this.lModeGrpBox.Controls.Add(this.lAutoSel);
            this.lModeGrpBox.Controls.Add(this.lSweptSel);
            this.lModeGrpBox.Controls.Add(this.lFixedSel);
            this.lModeGrpBox.Location = new System.Drawing.Point(8, 15);
            this.lModeGrpBox.Name = "lModeGrpBox";
            this.lModeGrpBox.Size = new System.Drawing.Size(200, 52);
            this.lModeGrpBox.TabIndex = 3;
            this.lModeGrpBox.TabStop = false;
            this.lModeGrpBox.Text = "Mode";
            // 
            // lAutoSel
            // 
            this.lAutoSel.AutoSize = true;
            this.lAutoSel.Location = new System.Drawing.Point(136, 19);
            this.lAutoSel.Name = "lAutoSel";
            this.lAutoSel.Size = new System.Drawing.Size(47, 17);
            this.lAutoSel.TabIndex = 3;
            this.lAutoSel.TabStop = true;
            this.lAutoSel.Text = "Auto";
            this.lAutoSel.UseVisualStyleBackColor = true;
            this.lAutoSel.CheckedChanged += new System.EventHandler(this.iModeSelect_CheckedChanged);
            // 
            // lSweptSel
            // 
            this.lSweptSel.AutoSize = true;
            this.lSweptSel.Checked = true;
            this.lSweptSel.Location = new System.Drawing.Point(19, 19);
            this.lSweptSel.Name = "lSweptSel";
            this.lSweptSel.Size = new System.Drawing.Size(55, 17);
            this.lSweptSel.TabIndex = 1;
            this.lSweptSel.TabStop = true;
            this.lSweptSel.Text = "Swept";
            this.lSweptSel.UseVisualStyleBackColor = true;
            this.lSweptSel.CheckedChanged += new System.EventHandler(this.iModeSelect_CheckedChanged);
            // 
            // lFixedSel
            // 
            this.lFixedSel.AutoSize = true;
            this.lFixedSel.Location = new System.Drawing.Point(80, 19);
            this.lFixedSel.Name = "lFixedSel";
            this.lFixedSel.Size = new System.Drawing.Size(50, 17);
            this.lFixedSel.TabIndex = 2;
            this.lFixedSel.TabStop = true;
            this.lFixedSel.Text = "Fixed";
            this.lFixedSel.UseVisualStyleBackColor = true;
            this.lFixedSel.CheckedChanged += new System.EventHandler(this.iModeSelect_CheckedChanged);
            // 
            // conversionGrpBox
            // 
            this.conversionGrpBox.Controls.Add(this.conversion3Sel);
            this.conversionGrpBox.Controls.Add(this.conversion2Sel);
            this.conversionGrpBox.Controls.Add(this.conversion1Sel);
            this.conversionGrpBox.Location = new System.Drawing.Point(13, 637);
            this.conversionGrpBox.Name = "conversionGrpBox";
            this.conversionGrpBox.Size = new System.Drawing.Size(670, 41);
            this.conversionGrpBox.TabIndex = 36;
            this.conversionGrpBox.TabStop = false;
            this.conversionGrpBox.Text = "Conversion";
            // 
            // conversion3Sel
            // 
            this.conversion3Sel.AutoSize = true;
            this.conversion3Sel.Location = new System.Drawing.Point(487, 18);
            this.conversion3Sel.Name = "conversion3Sel";
            this.conversion3Sel.Size = new System.Drawing.Size(128, 17);
            this.conversion3Sel.TabIndex = 2;
            this.conversion3Sel.Text = "RF = IF-LO (Up, USB)";
            this.conversion3Sel.UseVisualStyleBackColor = true;
            // 
            // conversion2Sel
            // 
            this.conversion2Sel.AutoSize = true;
            this.conversion2Sel.Location = new System.Drawing.Point(260, 18);
            this.conversion2Sel.Name = "conversion2Sel";
            this.conversion2Sel.Size = new System.Drawing.Size(106, 17);
            this.conversion2Sel.TabIndex = 1;
            this.conversion2Sel.Text = "RF = LO-IF (LSB)";
            this.conversion2Sel.UseVisualStyleBackColor = true;
            // 
            // conversion1Sel
            // 
            this.conversion1Sel.AutoSize = true;
            this.conversion1Sel.Checked = true;
            this.conversion1Sel.Location = new System.Drawing.Point(35, 18);
            this.conversion1Sel.Name = "conversion1Sel";
            this.conversion1Sel.Size = new System.Drawing.Size(142, 17);
            this.conversion1Sel.TabIndex = 0;
            this.conversion1Sel.TabStop = true;
            this.conversion1Sel.Text = "RF = IF+LO (Down,USB)";
            this.conversion1Sel.UseVisualStyleBackColor = true;
            // 
            // MixerFrequencySweepFrequencySetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(698, 726);
            this.DialogName = "MixerFrequencySweepFrequencySetup";
            this.Name = "MixerFrequencySweepFrequencySetup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Set Frequency [Frequency Sweep]";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.mixerDiagramPanel.ResumeLayout(false);
            this.mixerDiagramPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mixerPictureBox)).EndInit();
            this.configurePortGrpBox.ResumeLayout(false);
            this.rFrequencySetup.ResumeLayout(false);
            this.rFrequencyPanel.ResumeLayout(false);
            this.rSweptFrequencyGrpBox.ResumeLayout(false);
            this.rStartFrequencyGrpBox.ResumeLayout(false);
            this.rStopFrequencyGrpBox.ResumeLayout(false);
            this.rFixedFrequencyGrpBox.ResumeLayout(false);
            this.rCwFrequencyGrpBox.ResumeLayout(false);
            this.rModeGrpBox.ResumeLayout(false);
            this.rModeGrpBox.PerformLayout();
            this.bFrequencySetup.ResumeLayout(false);
            this.harmonicLOGrpBox.ResumeLayout(false);
            this.harmonicLOGrpBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.divNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.multNumUpDown)).EndInit();
            this.bFrequencyPanel.ResumeLayout(false);
            this.bSweptFrequencyGrpBox.ResumeLayout(false);
            this.bStartFrequencyGrpBox.ResumeLayout(false);
            this.bStopFrequencyGrpBox.ResumeLayout(false);
            this.bFixedFrequencyGrpBox.ResumeLayout(false);
            this.bCwFrequencyGrpBox.ResumeLayout(false);
            this.bModeGrpBox.ResumeLayout(false);
            this.bModeGrpBox.PerformLayout();
            this.textBoxPanel.ResumeLayout(false);
            this.textBoxPanel.PerformLayout();
            this.lFrequencySetup.ResumeLayout(false);
            this.lFrequencyPanel.ResumeLayout(false);
            this.lSweptFrequencyGrpBox.ResumeLayout(false);
            this.lStartFrequencyGrpBox.ResumeLayout(false);
            this.lStopFrequencyGrpBox.ResumeLayout(false);
            this.lFixedFrequencyGrpBox.ResumeLayout(false);
            this.lCwFrequencyGrpBox.ResumeLayout(false);
            this.lModeGrpBox.ResumeLayout(false);
            this.lModeGrpBox.PerformLayout();
            this.conversionGrpBox.ResumeLayout(false);
            this.conversionGrpBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
