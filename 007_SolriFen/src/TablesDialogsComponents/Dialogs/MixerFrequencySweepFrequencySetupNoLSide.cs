/*
 * Dialog for setting the frequencies of one mixer signal and of the LO in a frequency sweep. The
 * left group edits the IF signal when UpConverter is set and the RF signal otherwise; the right
 * group edits the LO. updateBaseLocalVariables copies the base dialog's RFSignal, IFSignal and
 * LOSignal into the mode radios, the six ButtonNumeric fields and the diagram labels. Clicking a
 * field points the one shared msender at the tool-strip editor, and msender's change event writes
 * the edited value back into the field whose name it carries. OK fills temporary signals from the
 * controls, checks them, and only then copies the edits back and closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SolriFen.Properties;
using SolriFen.TextBoxComponents;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using static AC_MiddleTierPublic.Utilities.Terminator;
using SolriFen.TablesDialogsComponents.DialogItems;
using SolriFen.MenuComponents;
using SolriFen.Events;
using NumericUpDown = System.Windows.Forms.NumericUpDown;



namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class MixerFrequencySweepFrequencySetupNoLSide : MixerBaseDlg
    {
        private Panel mixerDiagramPanel;
        private PictureBox mixerPictureBox;
        private GroupBox configurePortGrpBox;
        private Label rFrequencyLabel;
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
        private Label portR;
        private Label portB;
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
        private ButtonNumeric rStartFreqPE;
        private ButtonNumeric rStopFreqPE;
        protected Label note;
        private ButtonNumeric rCwFreqPE;
        private ButtonNumeric bStartFreqPE;
        private ButtonNumeric bStopFreqPE;
        private ButtonNumeric bCwFreqPE;
        private RadioButton bAutoSel;
        private GroupBox conversionGrpBox;
        private RadioButton conversion2Sel;
        private RadioButton conversion1Sel;
        private RadioButton conversion3Sel;
        private Label mByNLbl;
        private GroupBox harmonicLOGrpBox;
        private Label divLbl;
        private Label multLbl;
        private NumericUpDown divNumUpDown;
        private NumericUpDown multNumUpDown;
        /// <summary>
        /// Field currently highlighted for editing. It is null until the first click, and the
        /// previous field is unhighlighted whenever another one is clicked.
        /// </summary>
        private ButtonNumeric selectedTextItem = null;
        /// <summary>
        /// Single controller object shared by all six frequency fields. It is re-pointed at
        /// whichever field was clicked, so its ParamLabelVal decides which field an edit lands in.
        /// </summary>
        private NumericRMenuItem msender = new NumericRMenuItem();

        /// <summary>
        /// Relabels the three conversion radios and the left group's title. The left group reads as
        /// IF Frequency when UpConverter is set and as RF Frequency otherwise, replacing the
        /// initial layout text.
        /// </summary>
        private void UpdateLabelsBaseOnUpConverter()
        {
            if (UpConverter)
            {
                conversion1Sel.Text = "RF = IF + LO(Up)"; conversion2Sel.Text = "RF = LO-IF (Down,LSB)"; conversion3Sel.Text = "RF = IF - LO(Down, USB)";
                rFrequencySetup.Text = "IF Frequency";
            }
            else {
                conversion1Sel.Text = "IF = RF-LO(Down,USB)"; conversion2Sel.Text = "IF = LO-RF (Down,LSB)"; conversion3Sel.Text = "IF = RF + LO(Up)";
                rFrequencySetup.Text = "RF Frequency";
            }
        }

        /// <summary>
        /// Enabling first calls BaseMenuControl.SetToolStripEnable(true) and then enables this
        /// dialog's strip; disabling only disables this strip. Nothing happens before the strip
        /// exists.
        /// </summary>
        protected void EnableTextToolStrip(bool bEnable)
        {
            if (textBoxToolStrip1 != null)
            {
                if (bEnable)
                {
                    BaseMenuControl.SetToolStripEnable(true);
                }

                textBoxToolStrip1.Enabled = bEnable;
            }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The layout must be built first, because the next two calls touch controls that
        /// InitializeComponent creates.
        /// </summary>
        public MixerFrequencySweepFrequencySetupNoLSide()
        {
            InitializeComponent();
            textBoxToolStrip1.ShowCloseButton = false;
            // Starts the harmonic LO label and the multiply and divide spinners from a reset
            // state; SubscribeEvents later loads the LO's actual multiplier and divisor.
            ResetHarmonicLOParams(ref mByNLbl, ref multNumUpDown, ref divNumUpDown);

        }

        /// <summary>
        /// The four external-source names put the R port label at x 56; every other name puts it at
        /// x 72. The label's Y position is kept in both cases.
        /// </summary>
        private void ChangePortRLocation(String str)
        {
            switch (str)
            {
                case "Ext Src1": case "Ext Src2": case "Ext Src3": case "Ext Src4":
                    portR.Location = new Point(56, portR.Location.Y); break;

                default: portR.Location = new Point(72, portR.Location.Y); break;
            }
        }

        /// <summary>
        /// Sets text and colour from the base dialog's R and B port selections.
        /// updateBaseLocalVariables then overwrites portR.Text with the edited signal's own port.
        /// </summary>
        private void updatePortSelections()
        {
            portR.Text = GetMixerPortStr(RPortSelection); portR.BackColor = GetPortColor(RPortSelection);
            portB.Text = GetMixerPortStr(BPortSelection); portB.BackColor = GetPortColor(BPortSelection);
            ChangePortRLocation(portR.Text);
        }

        /// <summary>
        /// Attaches the shared controller's change handler on subscribe and detaches it otherwise.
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
            // Runs on both subscribe and unsubscribe. The spinners and the M/N label are reloaded
            // from LOSignal's Multiplier and Divisor each time.
            UpdateHarmonicLOParams(ref mByNLbl, ref multNumUpDown, ref divNumUpDown, LOSignal.Multiplier, LOSignal.Divisor);
        }

        /// <summary>
        /// Reloads msender from a field after an edit, so the tool strip shows the field's current
        /// value, unit prefix, range and increments. It does the same as the click handler, without
        /// changing the selection.
        /// </summary>
        private void UpdateTextBox(ButtonNumeric btn)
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
            // The prefix text comes from the field's Name and is followed by its own label, for
            // example "Start Freq".
            textBoxToolStrip1.Label = GetPreceedingTextBoxString(btn.Name) + btn.TextBoxLabel;
            textBoxToolStrip1.Controller = msender;
        }

        /// <summary>
        /// Receives a committed edit from the tool strip and writes it into the field named by
        /// msender.ParamLabelVal. It then refreshes the field, the tool strip and both diagram
        /// labels.
        /// </summary>
        private void msender_NumericValueChanged(object sender, EventArgs e)
        {
          try
          {
            // If the event arguments are not a NumericItemEvent, this cast throws and the catch
            // below ends the handler.
            NumericItemEvent ni = (NumericItemEvent)e;
            TerminatorPrefix p = TerminatorPrefix.None;
            // Converts the raw value into the current frequency unit and returns, through p, the
            // prefix the field should show with it.
            decimal _val = UnitConversion.ConvertToCurrentFreqUnitWithAppropriateDecimalPlaces(ni.NumericVal, msender.TerminatorType, out p);
            // Fallback target: a ParamLabelVal that matches none of the six names writes into the
            // left start field.
            ButtonNumeric btn = rStartFreqPE;
            switch (msender.ParamLabelVal)
            {
                case "rStartFreqPE": btn = rStartFreqPE; break;
                case "rStopFreqPE": btn = rStopFreqPE; break;
                case "rCwFreqPE": btn = rCwFreqPE; break;
                case "bStartFreqPE": btn = bStartFreqPE; break;
                case "bStopFreqPE": btn = bStopFreqPE; break;
                case "bCwFreqPE": btn = bCwFreqPE; break;
            }
            btn.DecimalVal = _val;
            btn.TerminatorPrefix = p;
            btn.Invalidate();
            UpdateTextBox(btn);
            UpdateLabels();
          }
          catch (Exception e1) 
          {
            System.Console.WriteLine(e1.Message);
          }
        }


        /// <summary>
        /// Turns a stored signal frequency into the value and prefix a field displays. It does not
        /// repaint the field or update msender.
        /// </summary>
        private void updateButtonNumeric(ButtonNumeric btn, double val)
        {
          TerminatorPrefix p = TerminatorPrefix.None;
          decimal _val = UnitConversion.ConvertToCurrentUnit(Convert.ToDecimal(val),
          TerminatorType.Frequency,out p);
          btn.DecimalVal = _val;
          btn.TerminatorPrefix = p;
        }

        /// <summary>
        /// Checks the radio that matches the base ConversionSel. Any value other than these three
        /// leaves the radios as they were.
        /// </summary>
        private void updateConversionSel()
        {

            switch (ConversionSel)
            {
              case MTEnum.MixerConversion.Conversion1: conversion1Sel.Checked = true; break;

              case MTEnum.MixerConversion.Conversion2: conversion2Sel.Checked = true; break;

              case MTEnum.MixerConversion.Conversion_TwoStep: conversion3Sel.Checked = true; break;
            }
        }


        /// <summary>
        /// UpConverter shows the MixerB picture and down-conversion shows MixerA.
        /// </summary>
        protected void UpdateMixerPictureBox(bool UpConverter)
        {
            if (UpConverter) mixerPictureBox.Image = Resources.MixerB;
            else mixerPictureBox.Image = Resources.MixerA;
        }

        /// <summary>
        /// Loads the dialog from the base signals. The left group is fed from IFSignal when
        /// UpConverter is set and from RFSignal otherwise, and the right group is always fed from
        /// LOSignal. Labels, the title and the conversion radio are set first, then each side's
        /// visibility, modes and field values.
        /// </summary>
        protected override void updateBaseLocalVariables()
        {
            UpdateMixerPictureBox(UpConverter);
            UpdateLabelsBaseOnUpConverter();
            updatePortSelections();
            Text = "Set Frequency " + GetAppropriateSweepTitle(SweepType);
            IMixerSignalSetup CurSig = null;
            Label freqL = null;
            updateConversionSel();
            IMixerSignalSetup prSignal = null;
            IMixerSignalSetup lossignal = null;
          if (UpConverter)
          {
            // This overwrites the text set by updatePortSelections, so the R label names the port
            // of the signal actually being edited.
            portR.Text = GetMixerPortStr(IFSignal.Port);
            freqL = rFrequencyLabel; CurSig = IFSignal;
            // A signal on Port_SGPort2 has its setup group hidden and disabled and its diagram
            // label blanked. Any other port shows its current range in the label.
            if (CurSig.Port != MTEnum.MixerPortSelection.Port_SGPort2)
            {
                rFrequencySetup.Enabled = true; rFrequencySetup.Visible = true;                
                 rFrequencyLabel.Text = GetFreqStringWithNewLine(CurSig.StartFreq, CurSig.StopFreq, CurSig.CWFreq, TerminatorType.Frequency, CurSig.MixerMode, true, CurSig.AutoMixerMode);
             
            }
            else
            {
                rFrequencySetup.Enabled = false; rFrequencySetup.Visible = false; rFrequencyLabel.Text = " ";
            }            
            prSignal = IFSignal; lossignal = RFSignal;
          }
          else 
          {
            prSignal = RFSignal; lossignal = IFSignal;
            freqL = rFrequencyLabel; portR.Text = GetMixerPortStr(RFSignal.Port);
            CurSig = RFSignal;
            if (CurSig.Port != MTEnum.MixerPortSelection.Port_SGPort2) 
            {
                rFrequencySetup.Enabled = true; rFrequencySetup.Visible = true; rFrequencyLabel.Text = GetFreqStringWithNewLine(CurSig.StartFreq, CurSig.StopFreq, CurSig.CWFreq, TerminatorType.Frequency, CurSig.MixerMode, true, CurSig.AutoMixerMode);                   
             
            }
            else
            {
                rFrequencySetup.Enabled = false; rFrequencySetup.Visible = false; rFrequencyLabel.Text = " ";
            }                       
          }
          // Modes are set before the field values. Checking a radio fires the mode handler, which
          // shows the swept or fixed panel.
          UpdateMixerMode(prSignal, lossignal);
          updateButtonNumeric(rStartFreqPE, prSignal.StartFreq);
          updateButtonNumeric(rStopFreqPE, prSignal.StopFreq);
          updateButtonNumeric(rCwFreqPE, prSignal.CWFreq);

          
          // LO fields are filled the same way, whatever the conversion direction.
          updateButtonNumeric(bStartFreqPE, LOSignal.StartFreq);
          updateButtonNumeric(bStopFreqPE, LOSignal.StopFreq);
          updateButtonNumeric(bCwFreqPE, LOSignal.CWFreq);
          
          portB.Text = GetMixerPortStr(LOSignal.Port);
          CurSig = LOSignal;
          if (LOSignal.Port != MTEnum.MixerPortSelection.Port_SGPort2)
            {
              bFrequencyLabel.Text = GetFreqStringWithNewLine(CurSig.StartFreq, CurSig.StopFreq, CurSig.CWFreq, TerminatorType.Frequency, CurSig.MixerMode, true,CurSig.AutoMixerMode);
              bFrequencySetup.Enabled = true; bFrequencySetup.Visible = true;
            }
            else
            {
              bFrequencyLabel.Text = " "; bFrequencySetup.Enabled = false; bFrequencySetup.Visible = false;
            }                        
          
          // Runs last, so the label position matches the final portR.Text and not the one set by
          // updatePortSelections.
          ChangePortRLocation(portR.Text);
        }

        /// <summary>
        /// The left radios follow prSignal's mode and the right radios follow the LOSignal
        /// property. Auto and Fixed map directly, and every other mode checks Swept.
        /// </summary>
        private void UpdateMixerMode(IMixerSignalSetup prSignal, IMixerSignalSetup lossignal)
        {
          switch (prSignal.MixerMode)
          {
            case MTEnum.MixerMode.Mixer_Auto: rAutoSel.Checked = true; break;
            case MTEnum.MixerMode.Mixer_Fixed: rFixedSel.Checked = true; break;
            default: rSweptSel.Checked = true; break;
          }

          switch (LOSignal.MixerMode)
          {
            case MTEnum.MixerMode.Mixer_Auto: bAutoSel.Checked = true; break;
            case MTEnum.MixerMode.Mixer_Fixed: bFixedSel.Checked = true; break;
            default: bSweptSel.Checked = true; break;
          }
        }

        /// <summary>
        /// Rebuilds the left diagram label from the fields' display text. Fixed shows the CW value,
        /// Swept shows "start to stop", and Auto shows "??? to ???".
        /// </summary>
        private void updateRFreqLabels()
        {
            if (rFixedSel.Checked)
            {
                rFrequencyLabel.Text = rCwFreqPE.Text;
            }
            else if (rSweptSel.Checked)
            {
                // The range breaks across two lines once either text reaches 7 characters. For
                // example, "1 GHz" and "8 GHz" (5 each) give "1 GHz to 8 GHz" on one line, while
                // "10.5 GHz" (8) moves the stop value to a second line.
                if (rStartFreqPE.Text.Length >= 7 || rStopFreqPE.Text.Length >= 7)
                {
                    rFrequencyLabel.Text = rStartFreqPE.Text + " to " + System.Environment.NewLine + rStopFreqPE.Text;
                }
                else
                {
                    rFrequencyLabel.Text = rStartFreqPE.Text + " to " + rStopFreqPE.Text;
                }
            }
            else
            {
                rFrequencyLabel.Text = "??? to ???";
            }
        }

        /// <summary>
        /// Same rules as the left label, applied to the LO fields and the LO diagram label.
        /// </summary>
        private void updateBFreqLabels()
        {
            if (bFixedSel.Checked)
            {
                bFrequencyLabel.Text = bCwFreqPE.Text;
            }
            else if (bSweptSel.Checked)
            {
                if (bStartFreqPE.Text.Length >= 7 || bStopFreqPE.Text.Length >= 7)
                {
                    bFrequencyLabel.Text = bStartFreqPE.Text + " to " + System.Environment.NewLine + bStopFreqPE.Text;
                }
                else
                {
                    bFrequencyLabel.Text =  bStartFreqPE.Text + " to " + bStopFreqPE.Text;
                }
            }
            else
            {
                bFrequencyLabel.Text = "??? to ???";
            }
        }

        private void UpdateLabels()
        {
            updateRFreqLabels();
            updateBFreqLabels();
        }

        private void UpdateTextBoxValue()
        {
            if (msender != null && textBoxToolStrip1.Enabled)
            {
            }         
        }

        /// <summary>
        /// Fires for the radio being unchecked as well as the one being checked. Swept and Fixed
        /// each show their own group box inside the panel, while Auto hides the whole panel. The
        /// label is then rebuilt to match.
        /// </summary>
        private void bModeSelect_CheckedChanged(object sender, EventArgs e)
        {
            if (bSweptSel.Checked)
            {
                bFrequencyPanel.Visible = true; bSweptFrequencyGrpBox.Visible = true; bFixedFrequencyGrpBox.Visible = false;
            }
            else if (bFixedSel.Checked)
            {
                bFrequencyPanel.Visible = true; bFixedFrequencyGrpBox.Visible = true; bSweptFrequencyGrpBox.Visible = false;
            }
            else
            {
                bFrequencyPanel.Visible = false;
            }
            updateBFreqLabels();
        }

        /// <summary>
        /// Left-side version of the mode handler, with the same swept, fixed and Auto rules.
        /// </summary>
        private void rModeSelect_CheckedChanged(object sender, EventArgs e)
        {
            if (rSweptSel.Checked)
            {
                rFrequencyPanel.Visible = true; rSweptFrequencyGrpBox.Visible = true; rFixedFrequencyGrpBox.Visible = false;
            }
            else if (rFixedSel.Checked)
            {
                rFrequencyPanel.Visible = true; rFixedFrequencyGrpBox.Visible = true; rSweptFrequencyGrpBox.Visible = false;
            }
            else
            {
                rFrequencyPanel.Visible = false;
            }
            updateRFreqLabels();
        }


        /// <summary>
        /// Counts the checked Auto radios on both sides. Two count as invalid and show a message;
        /// zero or one pass.
        /// </summary>
        private bool ValidateOneAuto()
        {
            bool bvalid = true;
            int count = 0;
            if (rAutoSel.Checked) count++;
            if (bAutoSel.Checked) count++;
            if (count > 1)
            {
                bvalid = false;
                MessageBox.Show("Maximum of 1 Auto selection allowed.  Please try again.", "Too many auto selections", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            return bvalid;
        }

        /// <summary>
        /// Called only after validation passes. The left side's real signal is IFSignal when
        /// UpConverter is set and RFSignal otherwise, and it is passed to the controller's clone
        /// call with its edited temporary copy. The LO and its temporary copy go through the LO
        /// clone call.
        /// </summary>
        private void updateMTVariables(IMixerSignalSetup rfSignal, IMixerSignalSetup ifSignal, IMixerLOSignalSetup loSignal)
        {
          // The conversion stored in the base is read back from the radios here.
          ConversionSel = GetConversionSelected();
          IMixerSignalSetup dem = RFSignal;
          IMixerSignalSetup tempsig = rfSignal;
          
            if (UpConverter)
          {
            dem = IFSignal; tempsig = ifSignal;            
          }
          
          SystemControl.MixerController.CloneMixerLOSignalFreqItems(LOSignal, loSignal);
          SystemControl.MixerController.CloneMixerSignalFreqItems(dem, tempsig);      
        }


        /// <summary>
        /// Conversion1 and Conversion2 map to their own radios. Any other state, including none
        /// checked, gives Conversion_TwoStep.
        /// </summary>
        private MTEnum.MixerConversion GetConversionSelected()
        {
            MTEnum.MixerConversion convSel = MTEnum.MixerConversion.Conversion1;
            if (conversion1Sel.Checked)
            {
                convSel = MTEnum.MixerConversion.Conversion1;
            }
            else if (conversion2Sel.Checked)
            {
                convSel = MTEnum.MixerConversion.Conversion2;
            }
            else
            {
                convSel = MTEnum.MixerConversion.Conversion_TwoStep;
            }
            return convSel;
        }


        /// <summary>
        /// Writes the left group's mode and its three frequencies into the given signal. Each
        /// field's value and prefix are converted to the base unit, for example 1 with Giga becomes
        /// 1e9.
        /// </summary>
        private void UpdateRSignal(IMixerSignalSetup rSignal)
        {
            //RF
            if (rAutoSel.Checked)
            {
                rSignal.MixerMode = MTEnum.MixerMode.Mixer_Auto;
            }
            else if (rSweptSel.Checked)
            {
                rSignal.MixerMode = MTEnum.MixerMode.Mixer_Swept;
            }
            else
            {
                rSignal.MixerMode = MTEnum.MixerMode.Mixer_Fixed;
            }
            rSignal.StartFreq = UnitConversion.ConvertToMKSUnit(Convert.ToDouble(rStartFreqPE.DecimalVal), rStartFreqPE.TerminatorType, rStartFreqPE.TerminatorPrefix);
            rSignal.StopFreq = UnitConversion.ConvertToMKSUnit(Convert.ToDouble(rStopFreqPE.DecimalVal), rStopFreqPE.TerminatorType, rStopFreqPE.TerminatorPrefix);
            rSignal.CWFreq = UnitConversion.ConvertToMKSUnit(Convert.ToDouble(rCwFreqPE.DecimalVal), rCwFreqPE.TerminatorType, rCwFreqPE.TerminatorPrefix);
        }

        /// <summary>
        /// Writes the LO controls straight into the live LOSignal, not into a temporary copy.
        /// </summary>
        private void UpdateLOSignal()
        {
            //LO
            if (bAutoSel.Checked)
            {
                LOSignal.MixerMode = MTEnum.MixerMode.Mixer_Auto;
            }
            else if (bSweptSel.Checked)
            {
                LOSignal.MixerMode = MTEnum.MixerMode.Mixer_Swept;
            }
            else
            {
                LOSignal.MixerMode = MTEnum.MixerMode.Mixer_Fixed;
            }
            LOSignal.StartFreq = UnitConversion.ConvertToMKSUnit(Convert.ToDouble(bStartFreqPE.DecimalVal), bStartFreqPE.TerminatorType, bStartFreqPE.TerminatorPrefix);
            LOSignal.StopFreq = UnitConversion.ConvertToMKSUnit(Convert.ToDouble(bStopFreqPE.DecimalVal), bStopFreqPE.TerminatorType, bStopFreqPE.TerminatorPrefix);
            LOSignal.CWFreq = UnitConversion.ConvertToMKSUnit(Convert.ToDouble(bCwFreqPE.DecimalVal), bCwFreqPE.TerminatorType, bCwFreqPE.TerminatorPrefix);            
        }

        /// <summary>
        /// Same as the overload above, but writes the LO controls into the signal it is given.
        /// </summary>
        private void UpdateLOSignal (IMixerSignalSetup signal)
        {
            //LO
          if (bAutoSel.Checked)
          {
              signal.MixerMode = MTEnum.MixerMode.Mixer_Auto;
          }
          else if (bSweptSel.Checked)
          {
            signal.MixerMode = MTEnum.MixerMode.Mixer_Swept;
          }
          else
          {
            signal.MixerMode = MTEnum.MixerMode.Mixer_Fixed;
          }
          signal.StartFreq = UnitConversion.ConvertToMKSUnit(Convert.ToDouble(bStartFreqPE.DecimalVal), bStartFreqPE.TerminatorType, bStartFreqPE.TerminatorPrefix);
          signal.StopFreq = UnitConversion.ConvertToMKSUnit(Convert.ToDouble(bStopFreqPE.DecimalVal), bStopFreqPE.TerminatorType, bStopFreqPE.TerminatorPrefix);
          signal.CWFreq = UnitConversion.ConvertToMKSUnit(Convert.ToDouble(bCwFreqPE.DecimalVal), bCwFreqPE.TerminatorType, bCwFreqPE.TerminatorPrefix);          
        }

        /// <summary>
        /// Copies the controls into the temporary signals and asks the controller whether the
        /// ranges are valid. The controller's message, returned through str, is shown on failure,
        /// with a separate title for LONotSupported.
        /// </summary>
        private bool ValidateFreqRanges(IMixerSignalSetup rfSignal, IMixerSignalSetup ifSignal, IMixerLOSignalSetup loSignal)
        {
            bool valid = false;
            //update the mode in rfSignal and loSignal
            IMixerSignalSetup tempsignalrf = rfSignal; IMixerSignalSetup tempsignalif = ifSignal;
            IMixerSignalSetup templo = loSignal;
            // When UpConverter is set, the edited left side is the IF signal, so the controls are
            // written into ifSignal while the RF placeholder stays untouched.
            if (UpConverter) { tempsignalrf = ifSignal; tempsignalif = rfSignal; }
            UpdateRSignal(tempsignalrf);
            UpdateLOSignal(templo);
            String str = " ";
            // All three temporary signals are checked together with the modular settings, the
            // chosen conversion, the direction and the sweep type.
            MTEnum.MixerValidStatus status = SystemControl.MixerController.ValidateFreqRange(rfSignal, ifSignal, loSignal, EnableModularBB, ModularBandCfg, GetConversionSelected(), UpConverter, SweepType, ref str);
            if (status == MTEnum.MixerValidStatus.ParametersOk)
            {
                valid = true;
            }
            else
            {
              if (status == MTEnum.MixerValidStatus.LONotSupported)
              {
                MessageBox.Show(str, "Setup Not Supported", MessageBoxButtons.OK, MessageBoxIcon.Hand);
              }
              else
              {
                MessageBox.Show(str, "Invalid FreqRanges", MessageBoxButtons.OK, MessageBoxIcon.Hand);
              }
            }
            return valid;
        }

        /// <summary>
        /// Builds temporary signals so that a failed check leaves the live signals unchanged. The
        /// edited side keeps its port and modes, and the other side is a Fixed placeholder on
        /// Port_SGPort2. The dialog closes only if both checks pass.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            IMixerSignalSetup prSignal = null;
            IMixerSignalSetup loSignal = null;

            // The temporary LO takes the current LO port and modes, plus the multiplier and
            // divisor from the spinners.
            IMixerLOSignalSetup LOsrc = SystemControl.MixerController.GetTempLOMixerSignal(MTEnum.MixerSignals.LOSignal, LOSignal.Port, LOSignal.MixerMode, LOSignal.PowerMixerMode);
            LOsrc.Multiplier = (double)(multNumUpDown.Value); LOsrc.Divisor = (double)divNumUpDown.Value;
          if (UpConverter)
          {
            // In this branch the variable named loSignal holds the IF temporary signal; it is
            // passed on as the IF argument.
            loSignal = SystemControl.MixerController.GetTempMixerSignal(MTEnum.MixerSignals.IFSignal,IFSignal.Port, IFSignal.MixerMode, IFSignal.PowerMixerMode);           
            prSignal = SystemControl.MixerController.GetTempMixerSignal(MTEnum.MixerSignals.RFSignal, MTEnum.MixerPortSelection.Port_SGPort2, MTEnum.MixerMode.Mixer_Fixed, MTEnum.MixerMode.Mixer_Fixed);
            
          }
          else
          {
            prSignal = SystemControl.MixerController.GetTempMixerSignal(MTEnum.MixerSignals.RFSignal, RFSignal.Port, RFSignal.MixerMode, RFSignal.PowerMixerMode);
            loSignal = SystemControl.MixerController.GetTempMixerSignal(MTEnum.MixerSignals.IFSignal, MTEnum.MixerPortSelection.Port_SGPort2, MTEnum.MixerMode.Mixer_Fixed, MTEnum.MixerMode.Mixer_Fixed);
          }
          
            // The range check runs only when the Auto check passes, so at most one message box is
            // shown.
            if (ValidateOneAuto() && ValidateFreqRanges(prSignal, loSignal, LOsrc))
            {
                updateMTVariables(prSignal, loSignal, LOsrc);
                Close();
            }
            prSignal = null; loSignal = null; LOsrc = null;
        }

        /// <summary>
        /// Maps Port6 to Port1 and returns every other port unchanged.
        /// </summary>
        private MTEnum.PortNumberEnum ValidatePort(MTEnum.PortNumberEnum p)
        {
            MTEnum.PortNumberEnum res = p;
            if (p == MTEnum.PortNumberEnum.Port6) res = MTEnum.PortNumberEnum.Port1;
            return res;
        }
      


        /// <summary>
        /// Moves the highlight to the clicked field and loads msender with its value, prefix, range
        /// and increments. Handing msender to the tool strip makes later edits flow back through
        /// msender_NumericValueChanged.
        /// </summary>
        private void ButtonNumeric_Click(object sender, EventArgs e)
        {
          ButtonNumeric btn = (ButtonNumeric)sender;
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
          // The field's Name is what the change handler matches on, so renaming a field breaks its
          // edits.
          msender.ParamLabelVal = btn.Name;
          msender.MinimumVal = btn.MinimumVal;
          msender.MaximumVal = btn.MaximumVal;
          msender.LargeIncrement = btn.LargeIncrment;
          msender.SmallIncrement = btn.SmallIncrement;
          textBoxToolStrip1.Label = GetPreceedingTextBoxString(btn.Name) + btn.TextBoxLabel;
          textBoxToolStrip1.Controller = msender;
        }

      


        /// <summary>
        /// Draws a one-pixel black frame inside the diagram panel's client area.
        /// </summary>
        private void mixerDiagramPanel_Paint(object sender, PaintEventArgs e)
        {
          mixerDiagramPanel.BorderStyle = BorderStyle.FixedSingle;
          int borderSize = 1;
          using (var pen = new Pen(Color.Black, borderSize))
          {
            // Subtracting the pen width keeps the right and bottom edges visible. A 534 by 296
            // client area gives a frame from 0,0 to 533,295.
            e.Graphics.DrawRectangle(pen, new Rectangle(0, 0, mixerDiagramPanel.ClientSize.Width - borderSize, mixerDiagramPanel.ClientSize.Height - borderSize));
          }
        }


        /// <summary>
        /// Either spinner change recomputes the M/N ratio label from both values, then refreshes
        /// both diagram labels. Both spinners have a minimum of 1.
        /// </summary>
        private void HarmonicLOParam_ValueChanged(object sender, EventArgs e)
        {
          UpdateHarmonicLORatioLabel((double)multNumUpDown.Value, (double)divNumUpDown.Value, ref mByNLbl);
          UpdateLabels();
        }

        /// <summary>
        /// Releases the container's components, if any, before the base form's own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
          if (disposing && (components != null))
          {
            components.Dispose();
          }
          base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and hooks the click, checked and value-changed handlers. It starts
        /// with swept mode on both sides, the Auto radios disabled, the conversion group hidden,
        /// and both spinners at 1.
        /// </summary>
        private void InitializeComponent()
        {
          this.mixerDiagramPanel = new System.Windows.Forms.Panel();
          this.mByNLbl = new System.Windows.Forms.Label();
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
          this.conversionGrpBox = new System.Windows.Forms.GroupBox();
          this.conversion3Sel = new System.Windows.Forms.RadioButton();
          this.conversion2Sel = new System.Windows.Forms.RadioButton();
          this.conversion1Sel = new System.Windows.Forms.RadioButton();
          this.harmonicLOGrpBox = new System.Windows.Forms.GroupBox();
          this.divLbl = new System.Windows.Forms.Label();
          this.multLbl = new System.Windows.Forms.Label();
          this.divNumUpDown = new System.Windows.Forms.NumericUpDown();
          this.multNumUpDown = new System.Windows.Forms.NumericUpDown();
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
          this.bFrequencyPanel.SuspendLayout();
          this.bSweptFrequencyGrpBox.SuspendLayout();
          this.bStartFrequencyGrpBox.SuspendLayout();
          this.bStopFrequencyGrpBox.SuspendLayout();
          this.bFixedFrequencyGrpBox.SuspendLayout();
          this.bCwFrequencyGrpBox.SuspendLayout();
          this.bModeGrpBox.SuspendLayout();
          this.textBoxPanel.SuspendLayout();
          this.conversionGrpBox.SuspendLayout();
          this.harmonicLOGrpBox.SuspendLayout();
          ((System.ComponentModel.ISupportInitialize)(this.divNumUpDown)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.multNumUpDown)).BeginInit();
          this.SuspendLayout();
          // 
          // scrollablePanel
          // 
          this.scrollablePanel.AutoScrollVPos = 7;
          this.scrollablePanel.Controls.Add(this.conversionGrpBox);
          this.scrollablePanel.Controls.Add(this.note);
          this.scrollablePanel.Controls.Add(this.textBoxPanel);
          this.scrollablePanel.Controls.Add(this.bFrequencySetup);
          this.scrollablePanel.Controls.Add(this.cancelButton);
          this.scrollablePanel.Controls.Add(this.okButton);
          this.scrollablePanel.Controls.Add(this.rFrequencySetup);
          this.scrollablePanel.Controls.Add(this.configurePortGrpBox);
          this.scrollablePanel.Size = new System.Drawing.Size(698, 698);
          // 
          // toolStripContainer
          // 
          this.toolStripContainer.BottomToolStripPanelVisible = true;
          // 
          // toolStripContainer.ContentPanel
          // 
          this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(698, 698);
          this.toolStripContainer.LeftToolStripPanelVisible = true;
          this.toolStripContainer.RightToolStripPanelVisible = true;
          this.toolStripContainer.Size = new System.Drawing.Size(698, 723);
          this.toolStripContainer.TopToolStripPanelVisible = true;
          // 
          // mixerDiagramPanel
          // 
          this.mixerDiagramPanel.BackColor = System.Drawing.SystemColors.ButtonHighlight;
          this.mixerDiagramPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
          this.mixerDiagramPanel.Controls.Add(this.mByNLbl);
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
          // mByNLbl
          // 
          this.mByNLbl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
          this.mByNLbl.AutoSize = true;
          this.mByNLbl.BackColor = System.Drawing.Color.Transparent;
          this.mByNLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.mByNLbl.ForeColor = System.Drawing.Color.Black;
          this.mByNLbl.Location = new System.Drawing.Point(287, 123);
          this.mByNLbl.MaximumSize = new System.Drawing.Size(9000, 13);
          this.mByNLbl.Name = "mByNLbl";
          this.mByNLbl.Size = new System.Drawing.Size(116, 13);
          this.mByNLbl.TabIndex = 36;
          this.mByNLbl.Text = "X M/N                  ";
          this.mByNLbl.Visible = false;
          // 
          // bFrequencyLabel
          // 
          this.bFrequencyLabel.AutoSize = true;
          this.bFrequencyLabel.BackColor = System.Drawing.Color.White;
          this.bFrequencyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.bFrequencyLabel.ForeColor = System.Drawing.Color.Black;
          this.bFrequencyLabel.Location = new System.Drawing.Point(290, 226);
          this.bFrequencyLabel.MaximumSize = new System.Drawing.Size(170, 0);
          this.bFrequencyLabel.Name = "bFrequencyLabel";
          this.bFrequencyLabel.Size = new System.Drawing.Size(169, 30);
          this.bFrequencyLabel.TabIndex = 28;
          this.bFrequencyLabel.Text = "5 GHz to 10 GHz                ";
          // 
          // portB
          // 
          this.portB.AutoSize = true;
          this.portB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
          this.portB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.portB.Location = new System.Drawing.Point(290, 190);
          this.portB.Name = "portB";
          this.portB.Size = new System.Drawing.Size(48, 16);
          this.portB.TabIndex = 27;
          this.portB.Text = PortString_Port2;
          // 
          // portR
          // 
          this.portR.AutoSize = true;
          this.portR.BackColor = System.Drawing.Color.Yellow;
          this.portR.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.portR.Location = new System.Drawing.Point(56, 64);
          this.portR.Name = "portR";
          this.portR.Size = new System.Drawing.Size(64, 16);
          this.portR.TabIndex = 25;
          this.portR.Text = "Ext Src1";
          // 
          // rFrequencyLabel
          // 
          this.rFrequencyLabel.AutoSize = true;
          this.rFrequencyLabel.BackColor = System.Drawing.Color.White;
          this.rFrequencyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.rFrequencyLabel.Location = new System.Drawing.Point(15, 100);
          this.rFrequencyLabel.MaximumSize = new System.Drawing.Size(170, 0);
          this.rFrequencyLabel.Name = "rFrequencyLabel";
          this.rFrequencyLabel.Size = new System.Drawing.Size(169, 30);
          this.rFrequencyLabel.TabIndex = 20;
          this.rFrequencyLabel.Text = "1 GHz to 8GHz                    ";
          // 
          // mixerPictureBox
          // 
          this.mixerPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
          this.mixerPictureBox.BackColor = System.Drawing.SystemColors.ButtonHighlight;
          this.mixerPictureBox.Image = global::SolriFen.Properties.Resources.MixerA;
          this.mixerPictureBox.InitialImage = null;
          this.mixerPictureBox.Location = new System.Drawing.Point(130, 20);
          this.mixerPictureBox.Name = "mixerPictureBox";
          this.mixerPictureBox.Size = new System.Drawing.Size(294, 230);
          this.mixerPictureBox.TabIndex = 0;
          this.mixerPictureBox.TabStop = false;
          // 
          // configurePortGrpBox
          // 
          this.configurePortGrpBox.Controls.Add(this.mixerDiagramPanel);
          this.configurePortGrpBox.Location = new System.Drawing.Point(78, 33);
          this.configurePortGrpBox.Name = "configurePortGrpBox";
          this.configurePortGrpBox.Size = new System.Drawing.Size(540, 315);
          this.configurePortGrpBox.TabIndex = 1;
          this.configurePortGrpBox.TabStop = false;
          // 
          // rFrequencySetup
          // 
          this.rFrequencySetup.Controls.Add(this.rFrequencyPanel);
          this.rFrequencySetup.Controls.Add(this.rModeGrpBox);
          this.rFrequencySetup.Location = new System.Drawing.Point(119, 365);
          this.rFrequencySetup.Name = "rFrequencySetup";
          this.rFrequencySetup.Size = new System.Drawing.Size(220, 269);
          this.rFrequencySetup.TabIndex = 3;
          this.rFrequencySetup.TabStop = false;
          this.rFrequencySetup.Text = "RF Frequencies";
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
          this.rStartFreqPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Giga;
          this.rStartFreqPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Frequency;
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
          this.rStopFreqPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Giga;
          this.rStopFreqPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Frequency;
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
          this.rCwFreqPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Giga;
          this.rCwFreqPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Frequency;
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
          this.rAutoSel.Enabled = false;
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
          this.cancelButton.Location = new System.Drawing.Point(360, 678);
          this.cancelButton.Name = "cancelButton";
          this.cancelButton.Size = new System.Drawing.Size(100, 23);
          this.cancelButton.TabIndex = 11;
          this.cancelButton.Text = "Cancel";
          this.cancelButton.UseVisualStyleBackColor = true;
          // 
          // okButton
          // 
          this.okButton.Location = new System.Drawing.Point(234, 678);
          this.okButton.Name = "okButton";
          this.okButton.Size = new System.Drawing.Size(100, 23);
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
          this.bFrequencySetup.Location = new System.Drawing.Point(356, 365);
          this.bFrequencySetup.Name = "bFrequencySetup";
          this.bFrequencySetup.Size = new System.Drawing.Size(220, 269);
          this.bFrequencySetup.TabIndex = 12;
          this.bFrequencySetup.TabStop = false;
          this.bFrequencySetup.Text = "LO Frequency";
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
          this.bStartFreqPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Giga;
          this.bStartFreqPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Frequency;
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
          this.bStopFreqPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Giga;
          this.bStopFreqPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Frequency;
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
          this.bCwFreqPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Giga;
          this.bCwFreqPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Frequency;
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
          this.bAutoSel.Enabled = false;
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
          this.textBoxPanel.Size = new System.Drawing.Size(677, 40);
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
          this.textBoxToolStrip1.Size = new System.Drawing.Size(677, 40);
          this.textBoxToolStrip1.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
          this.textBoxToolStrip1.Stretch = true;
          this.textBoxToolStrip1.TabIndex = 0;
          this.textBoxToolStrip1.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
          this.textBoxToolStrip1.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Counts;
          this.textBoxToolStrip1.Text = "textBoxToolStrip1";
          // 
          // note
          // 
          this.note.AutoSize = true;
          this.note.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.note.ForeColor = System.Drawing.Color.Blue;
          this.note.Location = new System.Drawing.Point(75, 348);
          this.note.Name = "note";
          this.note.Size = new System.Drawing.Size(271, 16);
          this.note.TabIndex = 34;
          this.note.Text = "Note:  A maximum of 1 Auto can be selected.";
          this.note.Visible = false;
          // 
          // conversionGrpBox
          // 
          this.conversionGrpBox.Controls.Add(this.conversion3Sel);
          this.conversionGrpBox.Controls.Add(this.conversion2Sel);
          this.conversionGrpBox.Controls.Add(this.conversion1Sel);
          this.conversionGrpBox.Enabled = false;
          this.conversionGrpBox.Location = new System.Drawing.Point(81, 635);
          this.conversionGrpBox.Name = "conversionGrpBox";
          this.conversionGrpBox.Size = new System.Drawing.Size(540, 41);
          this.conversionGrpBox.TabIndex = 36;
          this.conversionGrpBox.TabStop = false;
          this.conversionGrpBox.Text = "Conversion";
          this.conversionGrpBox.Visible = false;
          // 
          // conversion3Sel
          // 
          this.conversion3Sel.AutoSize = true;
          this.conversion3Sel.Location = new System.Drawing.Point(391, 18);
          this.conversion3Sel.Name = "conversion3Sel";
          this.conversion3Sel.Size = new System.Drawing.Size(128, 17);
          this.conversion3Sel.TabIndex = 2;
          this.conversion3Sel.Text = "RF = IF-LO (Up, USB)";
          this.conversion3Sel.UseVisualStyleBackColor = true;
          // 
          // conversion2Sel
          // 
          this.conversion2Sel.AutoSize = true;
          this.conversion2Sel.Location = new System.Drawing.Point(220, 18);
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
          this.conversion1Sel.Location = new System.Drawing.Point(22, 18);
          this.conversion1Sel.Name = "conversion1Sel";
          this.conversion1Sel.Size = new System.Drawing.Size(142, 17);
          this.conversion1Sel.TabIndex = 0;
          this.conversion1Sel.TabStop = true;
          this.conversion1Sel.Text = "RF = IF+LO (Down,USB)";
          this.conversion1Sel.UseVisualStyleBackColor = true;
          // 
          // harmonicLOGrpBox
          // 
          this.harmonicLOGrpBox.Controls.Add(this.divLbl);
          this.harmonicLOGrpBox.Controls.Add(this.multLbl);
          this.harmonicLOGrpBox.Controls.Add(this.divNumUpDown);
          this.harmonicLOGrpBox.Controls.Add(this.multNumUpDown);
          this.harmonicLOGrpBox.Location = new System.Drawing.Point(10, 211);
          this.harmonicLOGrpBox.Name = "harmonicLOGrpBox";
          this.harmonicLOGrpBox.Size = new System.Drawing.Size(200, 50);
          this.harmonicLOGrpBox.TabIndex = 9;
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
          // MixerFrequencySweepFrequencySetupNoLSide
          // 
          this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.ClientSize = new System.Drawing.Size(698, 723);
          this.DialogName = "MixerFrequencySweepFrequencySetupNoLSide";
          this.Name = "MixerFrequencySweepFrequencySetupNoLSide";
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
          this.conversionGrpBox.ResumeLayout(false);
          this.conversionGrpBox.PerformLayout();
          this.harmonicLOGrpBox.ResumeLayout(false);
          this.harmonicLOGrpBox.PerformLayout();
          ((System.ComponentModel.ISupportInitialize)(this.divNumUpDown)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.multNumUpDown)).EndInit();
          this.ResumeLayout(false);

        }


    }
}
