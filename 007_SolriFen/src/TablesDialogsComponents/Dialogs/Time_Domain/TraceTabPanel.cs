/*
 * Drives a time-domain trace settings panel whose controls are laid out in the designer partial.
 * It enables or hides S-parameter buttons by port count, and it keeps two Start/Stop/Center/Span
 * spin-group quartets (range and gate) consistent with each other. It also shows, hides or enables
 * dependent controls as radio buttons and drop-downs change. The quartet math converts every
 * operand to MKS with UnitConversion, computes there, and converts the result back to a display
 * prefix. Two shared bool flags stop the Start/Stop and Center/Span handlers from re-triggering
 * each other through their own writes. CopyToTrace moves one panel's selections and values into
 * another by matching radio button names.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using SolriFen.TextBoxComponents;
using SolriFen.TablesDialogsComponents.DialogItems;
using AC_MiddleTierPublic.Utilities;
using NumericUpDown = SolriFen.TextBoxComponents.NumericUpDown;

namespace SolriFen.TablesDialogsComponents.Dialogs.Time_Domain
{
    public partial class TraceTabPanel : UserControl, ICloneable
    {
        #region Class variables
        public int TraceCouple = 0;
        #endregion

        #region public class
        /// <summary>
        /// Builds the controls, picks the initial drop-down entries, then hooks both quartets. The
        /// indexes are set only after InitializeComponent, because that is where the items are
        /// added.
        /// </summary>
        public TraceTabPanel()
        {
            InitializeComponent();
            DCTermComboBox.SelectedIndex = 0;
            // Index 2 is "Low Side Lobe" here and "Maximum" for the gate shape, so neither starts
            // on an entry that shows its advanced spin group.
            WShapeComboBox.SelectedIndex = 2;
            GShapeComboBox.SelectedIndex = 2;
            impedanceDDown.SelectedIndex = 2;
            smithDDown.SelectedIndex = 3;

            // Start and Stop share one handler and Center and Span another, so editing either
            // member of a pair rewrites the other pair; Leave repeats the recompute when focus
            // moves away.
            RSStartSpinGroup.numericUpDown.Leave += new System.EventHandler(RSStartStop_TextChanged);
            RSStopSpinGroup.numericUpDown.Leave += new System.EventHandler(RSStartStop_TextChanged);
            RSCenterSpinGroup.numericUpDown.Leave += new System.EventHandler(RSCenterSpan_TextChanged);
            RSSpanSpinGroup.numericUpDown.Leave += new System.EventHandler(RSCenterSpan_TextChanged);

            RSStartSpinGroup.numericUpDown.TextChanged += new System.EventHandler(RSStartStop_TextChanged);
            RSStopSpinGroup.numericUpDown.TextChanged += new System.EventHandler(RSStartStop_TextChanged);
            RSCenterSpinGroup.numericUpDown.TextChanged += new System.EventHandler(RSCenterSpan_TextChanged);
            RSSpanSpinGroup.numericUpDown.TextChanged += new System.EventHandler(RSCenterSpan_TextChanged);

            GSStartSpinGroup.numericUpDown.Leave += new System.EventHandler(GSStartStop_TextChanged);
            GSStopSpinGroup.numericUpDown.Leave += new System.EventHandler(GSStartStop_TextChanged);
            GSCenterSpinGroup.numericUpDown.Leave += new System.EventHandler(GSCenterSpan_TextChanged);
            GSSpanSpinGroup.numericUpDown.Leave += new System.EventHandler(GSCenterSpan_TextChanged);

            GSStartSpinGroup.numericUpDown.TextChanged += new System.EventHandler(GSStartStop_TextChanged);
            GSStopSpinGroup.numericUpDown.TextChanged += new System.EventHandler(GSStartStop_TextChanged);
            GSCenterSpinGroup.numericUpDown.TextChanged += new System.EventHandler(GSCenterSpan_TextChanged);
            GSSpanSpinGroup.numericUpDown.TextChanged += new System.EventHandler(GSCenterSpan_TextChanged);
        }
        
        /// <summary>
        /// Adjusts the response buttons to the port count; any count other than 4 or 1 leaves the
        /// designer layout, where only S11, S12, S21 and S22 are enabled.
        /// </summary>
        public void InitResponse(int NumPorts)
        {
            if (NumPorts == 4)
            {
                // Four ports turn on the other twelve port-pair buttons and all sixteen mixed-mode
                // buttons. This branch only sets Enabled, so it does not bring back buttons hidden
                // or moved by the one-port branch.
                btnS33.Enabled = true;
                btnS44.Enabled = true;
                btnS13.Enabled = true;
                btnS31.Enabled = true;
                btnS14.Enabled = true;
                btnS41.Enabled = true;
                btnS23.Enabled = true;
                btnS32.Enabled = true;
                btnS24.Enabled = true;
                btnS42.Enabled = true;
                btnS34.Enabled = true;
                btnS43.Enabled = true;
                btnSC1C1.Enabled = true;
                btnSC2C2.Enabled = true;
                btnSD1D1.Enabled = true;
                btnSD2D2.Enabled = true;
                btnSC1C2.Enabled = true;
                btnSC2C1.Enabled = true;
                btnSD1D2.Enabled = true;
                btnSD2D1.Enabled = true;
                btnSD1C1.Enabled = true;
                btnSC1D1.Enabled = true;
                btnSD2C1.Enabled = true;
                btnSC2D1.Enabled = true;
                btnSD2C2.Enabled = true;
                btnSC2D2.Enabled = true;
                btnSD1C2.Enabled = true;
                btnSC1D2.Enabled = true;
            }
            else if(NumPorts == 1)
            {
                // One port hides most buttons and Group Delay. S21, S31 and S41 move to x = 0, 36
                // and 72 on the second row so they sit side by side without gaps. They stay
                // disabled: S21 explicitly, and the other two from the designer.
                btnS12.Visible = false;
                btnS21.Enabled = false;
                btnS21.Location = new System.Drawing.Point(0, 32);
                btnS22.Visible = false;
                btnS33.Visible = false;
                btnS44.Visible = false;
                btnS13.Visible = false;
                btnS31.Location = new System.Drawing.Point(36, 32);
                btnS14.Visible = false;
                btnS41.Location = new System.Drawing.Point(72, 32);
                btnS23.Visible = false;
                btnS32.Visible = false;
                btnS24.Visible = false;
                btnS42.Visible = false;
                btnS34.Visible = false;
                btnS43.Visible = false;
                btnSC1C1.Visible = false;
                btnSC2C2.Visible = false;
                btnSD1D1.Visible = false;
                btnSD2D2.Visible = false;
                btnSC1C2.Visible = false;
                btnSC2C1.Visible = false;
                btnSD1D2.Visible = false;
                btnSD2D1.Visible = false;
                btnSD1C1.Visible = false;
                btnSC1D1.Visible = false;
                btnSD2C1.Visible = false;
                btnSC2D1.Visible = false;
                btnSD2C2.Visible = false;
                btnSC2D2.Visible = false;
                btnSD1C2.Visible = false;
                btnSC1D2.Visible = false;
                btnGroupDelay.Visible = false;
            }
        }

        #endregion

        #region Calc Methods
        /// <summary>
        /// Center is the mean of Start and Stop taken in MKS, so boxes with different prefixes
        /// still combine: Start 2 ns and Stop 6 ns give (6e-9 + 2e-9) / 2 = 4e-9 s. The prefix
        /// ConvertToCurrentUnit picks is written back, and it may differ from the inputs' prefixes.
        /// </summary>
        private void CalcCenter(NumericUpDown CenterVal, NumericUpDown StartVal, NumericUpDown StopVal)
        {
            decimal Val1 = new decimal();
            Terminator.TerminatorPrefix ConvertedTerm = Terminator.TerminatorPrefix.none;

            Val1 = (UnitConversion.ConvertToMKSUnitRtnDec(StopVal.TerminatorPrefix, StopVal.Value, StopVal.TMType) +
                    UnitConversion.ConvertToMKSUnitRtnDec(StartVal.TerminatorPrefix, StartVal.Value, StartVal.TMType)) / 2;

            CenterVal.Value = UnitConversion.ConvertToCurrentUnit(Val1, CenterVal.TMType, out ConvertedTerm);
            CenterVal.TerminatorPrefix = ConvertedTerm;
        }

        /// <summary>
        /// Span is Stop minus Start in MKS; Start 2 ns and Stop 6 ns give 4e-9 s. The Start/Stop
        /// handlers call this only once Start &lt;= Stop holds, so the span they produce is not
        /// negative.
        /// </summary>
        private void CalcSpan(NumericUpDown SpanVal, NumericUpDown StartVal, NumericUpDown StopVal)
        {
            decimal Val1 = new decimal();
            Terminator.TerminatorPrefix ConvertedTerm = Terminator.TerminatorPrefix.none;

            Val1 = UnitConversion.ConvertToMKSUnitRtnDec(StopVal.TerminatorPrefix, StopVal.Value, StopVal.TMType) -
                        UnitConversion.ConvertToMKSUnitRtnDec(StartVal.TerminatorPrefix, StartVal.Value, StartVal.TMType);

            SpanVal.Value = UnitConversion.ConvertToCurrentUnit(Val1, SpanVal.TMType, out ConvertedTerm);
            SpanVal.TerminatorPrefix = ConvertedTerm;
        }

        /// <summary>
        /// Start = Center - Span/2 in MKS; by operator precedence only the span term is halved.
        /// Center 4 ns and Span 4 ns give 4e-9 - 2e-9 = 2e-9 s. No range check is made here.
        /// </summary>
        private void CalcStart(NumericUpDown StartVal, NumericUpDown CenterVal, NumericUpDown SpanVal)
        {
            decimal Val1 = new decimal();
            Terminator.TerminatorPrefix ConvertedTerm = Terminator.TerminatorPrefix.none;

            Val1 = UnitConversion.ConvertToMKSUnitRtnDec(CenterVal.TerminatorPrefix, CenterVal.Value, CenterVal.TMType) -
                        UnitConversion.ConvertToMKSUnitRtnDec(SpanVal.TerminatorPrefix, SpanVal.Value, SpanVal.TMType)/2;

            StartVal.Value = UnitConversion.ConvertToCurrentUnit(Val1, StartVal.TMType, out ConvertedTerm);
            StartVal.TerminatorPrefix = ConvertedTerm;
        }

        /// <summary>
        /// Mirror of CalcStart: Center + Span/2, so Center 4 ns and Span 4 ns give 6 ns. Together
        /// the two recover the Start/Stop pair that CalcCenter and CalcSpan derived.
        /// </summary>
        private void CalcStop(NumericUpDown StopVal, NumericUpDown CenterVal, NumericUpDown SpanVal)
        {
            decimal Val1 = new decimal();
            Terminator.TerminatorPrefix ConvertedTerm = Terminator.TerminatorPrefix.none;

            Val1 = UnitConversion.ConvertToMKSUnitRtnDec(CenterVal.TerminatorPrefix, CenterVal.Value, CenterVal.TMType) +
                        UnitConversion.ConvertToMKSUnitRtnDec(SpanVal.TerminatorPrefix, SpanVal.Value, SpanVal.TMType)/2;

            StopVal.Value = UnitConversion.ConvertToCurrentUnit(Val1, StopVal.TMType, out ConvertedTerm);
            StopVal.TerminatorPrefix = ConvertedTerm;
        }

        /// <summary>
        /// Three-way compare in MKS so prefixes cannot mislead. For example, 1 µs against 900 ns is
        /// 1e-6 &gt; 9e-7 and returns 1, although 1 &lt; 900 in the displayed digits.
        /// </summary>
        private int CompareMKS(NumericUpDown Val1, NumericUpDown Val2)
        {
            decimal SpinBox1 = UnitConversion.ConvertToMKSUnitRtnDec(Val1.TerminatorPrefix, Val1.Value, Val1.TMType);
            decimal SpinBox2 = UnitConversion.ConvertToMKSUnitRtnDec(Val2.TerminatorPrefix, Val2.Value, Val2.TMType);

            if (SpinBox1 > SpinBox2)
                return 1;
            else if (SpinBox1 == SpinBox2)
                return 0;
            else
                return -1;
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// A handler clears the other pair's flag while it writes that pair, so the TextChanged
        /// those writes raise returns at once. Both flags are shared by the range and gate
        /// quartets, so while one quartet is being rewritten, neither quartet's opposite handler
        /// runs.
        /// </summary>
        bool fireCenterSpan = true;
        bool fireStopStart = true;

        private void RSStartStop_TextChanged(object sender, EventArgs e)
        {
            if (!fireStopStart)
                return;

            // If Start lies above Stop, Start is pulled down to Stop. The prefix is copied first
            // so the value is read in Stop's scale. Center and Span are not touched in this pass.
            if (CompareMKS(RSStartSpinGroup.numericUpDown, RSStopSpinGroup.numericUpDown) == 1)
            {
                RSStartSpinGroup.numericUpDown.TerminatorPrefix = RSStopSpinGroup.numericUpDown.TerminatorPrefix;
                RSStartSpinGroup.numericUpDown.Value = RSStopSpinGroup.numericUpDown.Value;
            }
            else
            {
                // Center and Span are rewritten with fireCenterSpan cleared, so their own handler
                // does not turn around and rewrite Start and Stop.
                fireCenterSpan = false;
                CalcCenter(RSCenterSpinGroup.numericUpDown, RSStartSpinGroup.numericUpDown, RSStopSpinGroup.numericUpDown);
                CalcSpan(RSSpanSpinGroup.numericUpDown, RSStartSpinGroup.numericUpDown, RSStopSpinGroup.numericUpDown);
                fireCenterSpan = true;
            }
        }

        /// <summary>
        /// Same clamp-or-derive rule as the range handler, applied to the gate quartet.
        /// </summary>
        private void GSStartStop_TextChanged(object sender, EventArgs e)
        {
            if (!fireStopStart)
                return;

            if (CompareMKS(GSStartSpinGroup.numericUpDown, GSStopSpinGroup.numericUpDown) == 1)
            {
                GSStartSpinGroup.numericUpDown.TerminatorPrefix = GSStopSpinGroup.numericUpDown.TerminatorPrefix;
                GSStartSpinGroup.numericUpDown.Value = GSStopSpinGroup.numericUpDown.Value;
            }
            else
            {
                fireCenterSpan = false;
                CalcCenter(GSCenterSpinGroup.numericUpDown, GSStartSpinGroup.numericUpDown, GSStopSpinGroup.numericUpDown);
                CalcSpan(GSSpanSpinGroup.numericUpDown, GSStartSpinGroup.numericUpDown, GSStopSpinGroup.numericUpDown);
                fireCenterSpan = true;
            }
        }

        /// <summary>
        /// Rebuilds Start and Stop as Center minus and plus Span/2 with fireStopStart cleared. This
        /// also skips the Start &gt; Stop clamp for these writes, so a negative span yields Start
        /// above Stop.
        /// </summary>
        private void RSCenterSpan_TextChanged(object sender, EventArgs e)
        {
            if (!fireCenterSpan)
                return;

            fireStopStart = false;
            CalcStart(RSStartSpinGroup.numericUpDown, RSCenterSpinGroup.numericUpDown, RSSpanSpinGroup.numericUpDown);
            CalcStop(RSStopSpinGroup.numericUpDown, RSCenterSpinGroup.numericUpDown, RSSpanSpinGroup.numericUpDown);
            fireStopStart = true;
        }

        /// <summary>
        /// Same derivation as the range handler, applied to the gate quartet.
        /// </summary>
        private void GSCenterSpan_TextChanged(object sender, EventArgs e)
        {
            if (!fireCenterSpan)
                return;

            fireStopStart = false;
            CalcStart(GSStartSpinGroup.numericUpDown, GSCenterSpinGroup.numericUpDown, GSSpanSpinGroup.numericUpDown);
            CalcStop(GSStopSpinGroup.numericUpDown, GSCenterSpinGroup.numericUpDown, GSSpanSpinGroup.numericUpDown);
            fireStopStart = true;
        }

        private void btnUserDef_CheckedChanged(object sender, EventArgs e)
        {
            // Only the User Defined choice takes a free dielectric value; the box and its label
            // follow its checked state.
            if (btnUserDef.Checked)
            {
                dielValue.Visible = true;
                dielValueLabel.Visible = true;
            }
            else
            {
                dielValue.Visible = false;
                dielValueLabel.Visible = false;
            }
        }

        private void btnImpedance_CheckedChanged(object sender, EventArgs e)
        {
            // The impedance sub-format list is usable only while the Impedance format is selected.
            if (btnImpedance.Checked)
                impedanceDDown.Enabled = true;
            else
                impedanceDDown.Enabled = false;
        }

        private void btnSmith_CheckedChanged(object sender, EventArgs e)
        {
            // The Smith sub-format list is usable only while the Smith format is selected.
            if (btnSmith.Checked)
                smithDDown.Enabled = true;
            else
                smithDDown.Enabled = false;
        }

        /// <summary>
        /// Wired to both the Low Pass and Band Pass radios, so one switch between them can call it
        /// twice. Each call decides from the radios' current Checked state, not from the sender.
        /// </summary>
        private void rbtnTDPass_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnTDLowPass.Checked)
            {
                // Low Pass is the only mode where Step/Impulse is both shown and selectable.
                TDRespPanel.Visible = true;
                TDResponseLabel.Visible = true;
                rbtnImpulse.Enabled = true;
                rbtnStep.Enabled = true;
                TDPhasorPanel.Visible = false;
                tdPhasorLabel.Visible = false;
            }
            else if (rbtnTDBandPass.Checked)
            {
                // Band Pass swaps the Step/Impulse row for the phasor row; both panels sit at the
                // same spot (176, 57), so only one may be visible.
                TDRespPanel.Visible = false;
                TDResponseLabel.Visible = false;
                TDPhasorPanel.Visible = true;
                tdPhasorLabel.Visible = true;
            }
            else
            {
                // Neither time-domain mode is checked, which leaves a frequency mode: the
                // Step/Impulse row stays in view but disabled.
                TDRespPanel.Visible = true;
                TDResponseLabel.Visible = true;
                rbtnImpulse.Enabled = false;
                rbtnStep.Enabled = false;
                TDPhasorPanel.Visible = false;
                tdPhasorLabel.Visible = false;
            }
        }

        private void rbtnTDFreqNoTG_CheckedChanged(object sender, EventArgs e)
        {
            // Only the no-time-gate frequency mode is hooked here. Checking it greys out the
            // time-related inputs, and unchecking it restores them.
            if (rbtnTDFreqNoTG.Checked)
            {
                FreqNoTG_FieldsChange(false);
            }
            else
            {
                FreqNoTG_FieldsChange(true);
            }
        }

        /// <summary>
        /// Setting a group box's Enabled also greys out its children, so the range and gate spin
        /// groups, shape drop-downs and gate/notch buttons follow Active.
        /// </summary>
        private void FreqNoTG_FieldsChange(bool Active)
        {
            rbtnTime.Enabled = Active;
            rbtnDistance.Enabled = Active;

            rbtnAuto.Enabled = Active;
            rbtnOneWay.Enabled = Active;
            rbtnRoundTrip.Enabled = Active;

            rangeSetupGroupBox.Enabled = Active;
            gateSetupGroupBox.Enabled = Active;
        }

        private void rbtnDistance_CheckedChanged(object sender, EventArgs e)
        {
            // Acts only when Distance becomes checked; the matching uncheck of Time does nothing
            // there. All eight spin groups switch together, so the quartet math compares like with
            // like.
            if (rbtnDistance.Checked)
            {
                RSStartSpinGroup.UnitType = Terminator.TerminatorType.distance;
                RSStopSpinGroup.UnitType = Terminator.TerminatorType.distance;
                RSSpanSpinGroup.UnitType = Terminator.TerminatorType.distance;
                RSCenterSpinGroup.UnitType = Terminator.TerminatorType.distance;

                // Runs after the range spin groups change units, so the alias box takes Start's
                // prefix as it stands after the switch.
                aliasUpDown.TerminatorPrefix = RSStartSpinGroup.numericUpDown.TerminatorPrefix;

                GSStartSpinGroup.UnitType = Terminator.TerminatorType.distance;
                GSStopSpinGroup.UnitType = Terminator.TerminatorType.distance;
                GSSpanSpinGroup.UnitType = Terminator.TerminatorType.distance;
                GSCenterSpinGroup.UnitType = Terminator.TerminatorType.distance;
            }
        }

        private void rbtnTime_CheckedChanged(object sender, EventArgs e)
        {
            // Mirror of the Distance handler, switching all eight spin groups back to time.
            if (rbtnTime.Checked)
            {
                RSStartSpinGroup.UnitType = Terminator.TerminatorType.time;
                RSStopSpinGroup.UnitType = Terminator.TerminatorType.time;
                RSSpanSpinGroup.UnitType = Terminator.TerminatorType.time;
                RSCenterSpinGroup.UnitType = Terminator.TerminatorType.time;

                aliasUpDown.TerminatorPrefix = RSStartSpinGroup.numericUpDown.TerminatorPrefix;

                GSStartSpinGroup.UnitType = Terminator.TerminatorType.time;
                GSStopSpinGroup.UnitType = Terminator.TerminatorType.time;
                GSSpanSpinGroup.UnitType = Terminator.TerminatorType.time;
                GSCenterSpinGroup.UnitType = Terminator.TerminatorType.time;
            }
        }

        private void WShapeComboBox_TextChanged(object sender, EventArgs e)
        {
            // Matched by display text, so renaming these items in the designer stops the advanced
            // box from appearing. The range is 0 to 8000000 for Kaiser-Bessel and 0 to 200 for
            // Dolph-Chebyshev; other shapes only hide the box and keep its last limits.
            if (WShapeComboBox.Text == "Kaiser-Bessel" || WShapeComboBox.Text == "Dolph-Chebyshev")
            {
                advSelWSUpDown.Visible = true;
                advSelWSUpDown.numericUpDown.Minimum = 0;
                advSelWSUpDown.numericUpDown.Maximum = WShapeComboBox.Text == "Kaiser-Bessel" ? 8000000 : 200;
            }
            else
            {
                advSelWSUpDown.Visible = false;
            }
        }

        private void rbtnTDLowPass_EnabledChanged(object sender, EventArgs e)
        {
            // The designer starts Low Pass disabled, so the DC term list and Step/Impulse start
            // disabled too until Low Pass is enabled.
            DCTermComboBox.Enabled = rbtnTDLowPass.Enabled;
            rbtnImpulse.Enabled = rbtnTDLowPass.Enabled;
            rbtnStep.Enabled = rbtnTDLowPass.Enabled;
        }

        private void GShapeComboBox_TextChanged(object sender, EventArgs e)
        {
            // Same text match and limits as the window shape, applied to the gate's advanced spin
            // group.
            if (GShapeComboBox.Text == "Kaiser-Bessel" || GShapeComboBox.Text == "Dolph-Chebyshev")
            {
                advSelGSUpDown.Visible = true;
                advSelGSUpDown.numericUpDown.Minimum = 0;
                advSelGSUpDown.numericUpDown.Maximum = GShapeComboBox.Text == "Kaiser-Bessel" ? 8000000 : 200;
            }
            else
            {
                advSelGSUpDown.Visible = false;
            }
        }

        private void DCTermComboBox_TextChanged(object sender, EventArgs e)
        {
            // Only "Other" shows the numeric DC term box; the default Auto-Extrapolate at index 0
            // keeps it hidden.
            if (DCTermComboBox.Text == "Other")
            {
                DCTermUpDown.Visible = true;
            }
            else
            {
                DCTermUpDown.Visible = false;
            }
        }
        #endregion

        #region ICloneable Members
        object ICloneable.Clone()
        {
            // MemberwiseClone is shallow: the copy's fields point to the same child controls as
            // this panel. CopyToTrace instead copies state into another, separately built panel.
            return this.MemberwiseClone();
        }

        /// <summary>
        /// Both panels must be instances of this class so their controls carry the same Names. Only
        /// checked radios are transferred, so a row with nothing checked in the source keeps the
        /// destination's choice. Center and Span are not copied directly.
        /// </summary>
        public void CopyToTrace(TraceTabPanel ToTrace)
        {
            CopyCBPanel(domainModePanel, ToTrace.domainModePanel);
            
            CopyCBPanel(TDRespPanel, ToTrace.TDRespPanel);
            CopyCBPanel(TDPhasorPanel, ToTrace.TDPhasorPanel);
            CopyCBPanel(responsePanel, ToTrace.responsePanel);
            CopyCBPanel(traceFormatPanel, ToTrace.traceFormatPanel);
            CopyCBPanel(diplayUnitPanel, ToTrace.diplayUnitPanel);
            CopyCBPanel(timeDefPanel, ToTrace.timeDefPanel);

            CopyGBox(selDielGroupBox, ToTrace.selDielGroupBox);
            // The dielectric value is copied whether or not User Defined is checked.
            ToTrace.dielValue.Value = dielValue.Value;

            // The prefix is written before the value, so the value is read in the source's scale.
            // Stop goes first: the destination pulls a start above its stop down to that stop,
            // and the start written after it then stands.
            ToTrace.RSStopSpinGroup.numericUpDown.TerminatorPrefix = RSStopSpinGroup.numericUpDown.TerminatorPrefix;
            ToTrace.RSStopSpinGroup.numericUpDown.Value = RSStopSpinGroup.numericUpDown.Value;
            ToTrace.RSStartSpinGroup.numericUpDown.TerminatorPrefix = RSStartSpinGroup.numericUpDown.TerminatorPrefix;
            ToTrace.RSStartSpinGroup.numericUpDown.Value = RSStartSpinGroup.numericUpDown.Value;

            // Each drop-down index is set before its numeric box, so the shape handler has already
            // set the destination's limits. A Kaiser-Bessel value of 1000 would not fit a
            // destination still at Dolph-Chebyshev's maximum of 200.
            ToTrace.DCTermComboBox.SelectedIndex = DCTermComboBox.SelectedIndex;
            ToTrace.DCTermUpDown.numericUpDown.Value = DCTermUpDown.numericUpDown.Value;
            ToTrace.WShapeComboBox.SelectedIndex = WShapeComboBox.SelectedIndex;
            ToTrace.advSelWSUpDown.numericUpDown.Value = advSelWSUpDown.numericUpDown.Value;
            // Only the alias value is copied; its prefix stays as the destination's unit handlers
            // last set it.
            ToTrace.aliasUpDown.Value = aliasUpDown.Value;

            ToTrace.GSStopSpinGroup.numericUpDown.TerminatorPrefix = GSStopSpinGroup.numericUpDown.TerminatorPrefix;
            ToTrace.GSStopSpinGroup.numericUpDown.Value = GSStopSpinGroup.numericUpDown.Value;
            ToTrace.GSStartSpinGroup.numericUpDown.TerminatorPrefix = GSStartSpinGroup.numericUpDown.TerminatorPrefix;
            ToTrace.GSStartSpinGroup.numericUpDown.Value = GSStartSpinGroup.numericUpDown.Value;

            ToTrace.GShapeComboBox.SelectedIndex = GShapeComboBox.SelectedIndex;
            ToTrace.advSelGSUpDown.numericUpDown.Value = advSelGSUpDown.numericUpDown.Value;

            // Gate On/Display/Off and Notch On/Off choices are carried over last.
            CopyCBPanel(panel1, ToTrace.panel1);
            CopyCBPanel(panel2, ToTrace.panel2);        
        }

        /// <summary>
        /// For each checked ButtonRadio that is a direct child of Source, finds the Dest radio with
        /// the same Name, checks it and stops at that first match. Labels and drop-downs are
        /// skipped, and a name missing from Dest is ignored.
        /// </summary>
        private void CopyCBPanel(Panel Source, Panel Dest)
        {
            ButtonRadio Rad = null;
            ButtonRadio RadDes = null;

            foreach (Control Ctrl in Source.Controls)
            {
                if (Ctrl is ButtonRadio)
                {
                    Rad = (ButtonRadio)Ctrl;
                    if (Rad.Checked)
                    {
                        foreach (Control CtrlDes in Dest.Controls)
                        {
                            if (CtrlDes is ButtonRadio)
                            {
                                RadDes = (ButtonRadio)CtrlDes;
                                if (RadDes.Name == Rad.Name)
                                {
                                    RadDes.Checked = true;
                                    break;
                                }
                            }
                        }   
                    }
                }
            }
        }

         /// <summary>
         /// Same name matching as CopyCBPanel, applied to a GroupBox; for the dielectric box it
         /// carries the material choice, while the numeric value is copied separately.
         /// </summary>
         private void CopyGBox(GroupBox Source, GroupBox Dest)
        {
            ButtonRadio Rad = null;
            ButtonRadio RadDes = null;

            foreach (Control Ctrl in Source.Controls)
            {
                if (Ctrl is ButtonRadio)
                {
                    Rad = (ButtonRadio)Ctrl;
                    if (Rad.Checked)
                    {
                        foreach (Control CtrlDes in Dest.Controls)
                        {
                            if (CtrlDes is ButtonRadio)
                            {
                                RadDes = (ButtonRadio)CtrlDes;
                                if (RadDes.Name == Rad.Name)
                                {
                                    RadDes.Checked = true;
                                    break;
                                }
                            }
                        }   
                    }
                }
            }
        }

    #endregion
 }
}
