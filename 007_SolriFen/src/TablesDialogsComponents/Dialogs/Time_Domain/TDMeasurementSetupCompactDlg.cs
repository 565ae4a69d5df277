/*
 * Provides a tabbed WinForms panel that edits the time-domain settings of one trace of the active
 * channel's current application. It covers domain mode, response parameter, trace format, display
 * unit, dielectric, range and gate windows, and copying settings to another trace. Showing the
 * control runs SubscribeEvents, which refreshes CurrentApp and fills every combo box and spin
 * group from the selected trace. Most Init methods detach a control's change handler while
 * rebinding its data source and reattach it before selecting the trace's stored value. After that,
 * most handlers write straight into the trace or reference plane and call CurrentApp.Commit, and
 * several re-run InitRangeSetup and InitGateSetup so the fields show what the trace stored. Cancel
 * restores the cached dielectric and recalls a saved channel state file if one exists; OK only
 * deletes that file.
 */
using System;
using System.ComponentModel;
using SolriFen.TablesDialogsComponents.Dialogs;
using AC_MiddleTierPublic.Utilities;
using SolriFen.TablesDialogsComponents.Dialogs.Time_Domain;
using SolriFen.Utilities;
using System.Collections.Generic;
using System.Windows.Forms;
using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents.Dialogs.Time_Domain
{
    public class TDMeasurementSetupCompactDlg : BaseDialogControl
    {
        #region Fields

        /// <summary>
        /// Dielectric type captured by InitDielectric when the dialog is loaded, so that Cancel can
        /// put the reference plane back to it.
        /// </summary>
        protected MTEnum.DielectricEnum cachedDielectric;
        /// <summary>
        /// User-defined dielectric constant, captured only when the loaded type is User_Defined;
        /// otherwise it keeps whatever it held before, which is 0 on a fresh dialog. Cancel writes
        /// it back to ReferencePlane.OtherValue when the combo shows User_Defined.
        /// </summary>
        protected decimal cachedUserDefinedDielectricValue;
        private Container components = null;
        protected Button btnCancelTD;
        protected Button btnOkTD;
        protected TabControl tabControl1;
        protected TabPage tabDomain;
        protected ComboBox TDPhasorComboBox;
        protected ComboBox domainModeComboBox;
        protected Label tdPhasorLabel;
        protected Label domainModeLabel;
        protected TabPage tabResponse;
        protected TabPage tabDisplay;
        protected TabPage tabMeasurement;
        protected Label numTracesLabel;
        protected ComboBox traceComboBox;
        protected ComboBox responseComboBox;
        protected GroupBox gateSetupGroupBox;
        public TextBoxComponents.NumericUpDown advSelGSUpDown;
        public ComboBox GShapeComboBox;
        public Panel panel2;
        protected Label GateShapeLabel;
        protected Label Notchlabel;
        protected Label GateLabel;
        public SpinGroup GSSpanSpinGroup;
        protected Label label2;
        public SpinGroup GSCenterSpinGroup;
        protected Label label3;
        public SpinGroup GSStopSpinGroup;
        public SpinGroup GSStartSpinGroup;
        protected Label label4;
        public Label label5;
        protected ComboBox traceFormatComboBox;
        protected Label trFormatLabel;
        protected GroupBox rangeSetupGroupBox;
        public SpinGroup DCTermUpDown;
        public TextBoxComponents.NumericUpDown advSelWSUpDown;
        public ComboBox DCTermComboBox;
        public ComboBox WShapeComboBox;
        protected Label AliasLabel;
        protected Label WShapeLabel;
        public Label DCTermLabel;
        public SpinGroup RSSpanSpinGroup;
        public SpinGroup RSCenterSpinGroup;
        public SpinGroup RSStopSpinGroup;
        public SpinGroup RSStartSpinGroup;
        protected Label spanLabel;
        protected Label centerLabel;
        protected Label stopLabel;
        public Label startLabel;
        protected GroupBox groupBox1;
        protected ComboBox transMeasmtComboBox;
        protected ComboBox reflnMeasmtComboBox;
        protected RadioButton btnTransMeasurements;
        protected RadioButton btnReflMeasurement;
        protected RadioButton btnMixedMode;
        protected Button btnChange;
        protected Label mixedModeValueLabel;
        /// <summary>
        /// Trace list shown in traceComboBox. Key k runs from 1 to the number of displayed traces,
        /// and its display text is k.ToString(). getCurrentTraceId turns the selected key back into
        /// a zero-based trace index.
        /// </summary>
        protected Dictionary<int, string> traceComboBoxSource = null;
        /// <summary>
        /// The dictionaries below feed combo boxes through a BindingSource with DisplayMember
        /// "Value" and ValueMember "Key". SelectedValue is therefore the enum key and the shown
        /// text is the dictionary string. Each dictionary is created on first use, then cleared and
        /// refilled on later calls.
        /// </summary>
        protected Dictionary<MTEnum.TDModeEnum, string> domainModeSource = null;
        protected Dictionary<MTEnum.DielectricEnum, string> dielectricSource = null;
        protected Dictionary<MTEnum.TDWindowShapeEnum, string> windowShapeSource = null;
        protected Dictionary<MTEnum.TDGateShapeEnum, string> gateShapeSource = null;
        protected Dictionary<MTEnum.ResponseEnum, string> reflnMeasurementSource = null;
        protected Dictionary<MTEnum.ResponseEnum, string> transmissionMeasurementSource = null;
        protected Dictionary<MTEnum.MixedModeEnum, string> mixedMode2pSource = null;
        protected Dictionary<MTEnum.GraphTypeEnum, string> traceFormatSource = null;
        protected Dictionary<MTEnum.TDTripDefinitionEnum, string> timeDomainDefnSource = null;
        /// <summary>
        /// Current display unit. InitRangeSetup switches it to Time for a moment when the trace is
        /// in Distance mode. Assigning the field directly skips the spin-group unit updates that
        /// the TDUnit property performs.
        /// </summary>
        public MTEnum.TDDisplayUnitEnum tdUnit = MTEnum.TDDisplayUnitEnum.Time;
        /// <summary>
        /// Range and gate limits cached in seconds; the matching properties convert distance input
        /// to time before storing it here.
        /// </summary>
        protected double rangeStartVal = 0;
        protected double rangeStopVal = 0;
        protected double gateStartVal = 0;
        protected double gateStopVal = 0;
        protected ComboBox selectDielectricComboBox;
        protected Label label6;
        public TextBoxComponents.NumericUpDown dielValue;
        protected Label dielValueLabel;
        protected Label dielectricValueLabel;
        protected Label label7;
        protected ComboBox mixedModeComboBox;
        protected ComboBox portPairsComboBox;
        protected Label portPairLabel;
        public ComboBox gateComboBox;
        protected RadioButton btnNotchOff;
        protected RadioButton btnNotchOn;
        protected ComboBox timeDefnComboBox;
        protected ComboBox displayUnitComboBox;
        public Label timeDefLabel;
        protected Label displayUnitLabel;
        protected Label label8;
        public TextBoxComponents.NumericUpDown displayTraces;
        protected Button btnApplyCoupling;
        protected GroupBox groupBox3;
        protected GroupBox TraceCplGroupBox;
        public TextBoxComponents.NumericUpDown traceNum;
        private GroupBox groupBox2;
        public ComboBox ExtrapMethodComboBox;
        public Label ExtrapMethodLabel;
        private Label impulseWidthLabel;
        public SpinGroup ImpulseWidthSpinGroup;
        protected Panel panel1;
        protected Panel panel3;
        public SpinGroup AliasFreeRangeSpinGroup;

        #endregion

        #region Constructor
        public TDMeasurementSetupCompactDlg()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // The DC term spinner is hooked once here for the control's lifetime. The range and
            // gate spin groups are different: SubscribeEvents hooks and unhooks them as visibility
            // changes.
            DCTermUpDown.ValueFinalizedEvent += new EventHandler(dcTerm_SelectionChanged);
        }
        #endregion

        #region Properties

        /// <summary>
        /// The stored value is always a time. When TDUnit is Time the input is stored as is;
        /// otherwise it is taken as a distance and converted to time using the dielectric constant
        /// currently shown in dielValue.
        /// </summary>
        public double RangeStartVal
        {
            get
            {
                return this.rangeStartVal;
            }
            set
            {
                if (this.TDUnit == MTEnum.TDDisplayUnitEnum.Time)
                {
                    this.rangeStartVal = value;
                }
                else
                {
                    this.rangeStartVal = UnitConversion.ConvertDistanceToTimeMKS(value, (double)this.dielValue.Value);
                }
            }
        }

        /// <summary>
        /// Same time-or-distance rule as RangeStartVal, applied to the range stop.
        /// </summary>
        public double RangeStopVal
        {
            get
            {
                return this.rangeStopVal;
            }
            set
            {
                if (this.TDUnit == MTEnum.TDDisplayUnitEnum.Time)
                {
                    this.rangeStopVal = value;
                }
                else
                {
                    this.rangeStopVal = UnitConversion.ConvertDistanceToTimeMKS(value, (double)this.dielValue.Value);
                }
            }
        }

        /// <summary>
        /// Same time-or-distance rule as RangeStartVal, applied to the gate start.
        /// </summary>
        public double GateStartVal
        {
            get
            {
                return this.gateStartVal;
            }
            set
            {
                if (this.TDUnit == MTEnum.TDDisplayUnitEnum.Time)
                {
                    this.gateStartVal = value;
                }
                else
                {
                    this.gateStartVal = UnitConversion.ConvertDistanceToTimeMKS(value, (double)this.dielValue.Value);
                }
            }
        }

        /// <summary>
        /// Same time-or-distance rule as RangeStartVal, applied to the gate stop.
        /// </summary>
        public double GateStopVal
        {
            get
            {
                return this.gateStopVal;

            }
            set
            {
                if (this.TDUnit == MTEnum.TDDisplayUnitEnum.Time)
                {
                    this.gateStopVal = value;
                }
                else
                {
                    this.gateStopVal = UnitConversion.ConvertDistanceToTimeMKS(value, (double)this.dielValue.Value);
                }
            }
        }
        /// <summary>
        /// Turns a stored time into the value shown for the given unit. Time passes val through
        /// unchanged, and Distance converts it with the reference plane's DielectricVal. Unlike the
        /// setters above, it reads the dielectric from the reference plane rather than from
        /// dielValue.
        /// </summary>
        protected double ConvertTimeToUnit(MTEnum.TDDisplayUnitEnum UnitType, double val)
        {
            double retVal = val;
            if (UnitType == MTEnum.TDDisplayUnitEnum.Distance)
            {
                retVal = UnitConversion.ConvertTimeToDistanceMKS(val, this.CurrentApp.ReferencePlane.DielectricVal);
            }

            return retVal;
        }
        #endregion

        #region Init Methods

        /// <summary>
        /// Rebuilds the trace selector from the application's displayed-trace count, then selects
        /// the channel's active trace.
        /// </summary>
        protected virtual void InitTrace()
        {
            // The handler is detached while the count is written because
            // displayTraces_ValueChanged itself calls InitTrace; this keeps that call from
            // re-entering.
            displayTraces.ValueChanged -= new EventHandler(displayTraces_ValueChanged);
            displayTraces.Value = CurrentApp.TraceCollection.NumberOfDisplayTrace;
            displayTraces.ValueChanged += new EventHandler(displayTraces_ValueChanged);
           
            if (null == this.traceComboBoxSource)
            {
                this.traceComboBoxSource = new Dictionary<int, string>();
            }
            else
            {
                this.traceComboBoxSource.Clear();
            }
            int index;
            // Adds keys 1 through NumberOfDisplayTrace. For a count of 4 the loop runs with index
            // 1, 2, 3 and 4 and stops once index - 1 reaches 4. A count of 0 leaves the list
            // empty.
            for (index = 1; index - 1 < CurrentApp.TraceCollection.NumberOfDisplayTrace; index++)
            {
                this.traceComboBoxSource.Add(index, index.ToString());
            }
            // Detaching around the DataSource swap keeps the rebinding from selecting a trace and
            // reloading every tab from a half-built list.
            this.traceComboBox.SelectedIndexChanged -= new EventHandler(this.traceComboBox_SelectedIndexChanged);
            this.traceComboBox.DataSource = new BindingSource(this.traceComboBoxSource, null);
            this.traceComboBox.DisplayMember = "Value";
            this.traceComboBox.ValueMember = "Key";
            this.traceComboBox.SelectedIndexChanged += new EventHandler(this.traceComboBox_SelectedIndexChanged);
            
            // ActiveTraceNum is zero-based and the keys start at 1, so trace index 2 selects key
            // 3. The handler is attached again by now, so this selection can raise
            // traceComboBox_SelectedIndexChanged and reload the dialog for that trace.
            this.traceComboBox.SelectedValue = 
                (int)SystemControl.ChannelCollection.ActiveChannel.TransmisionReflection.TraceCollection.ActiveTraceNum + 1;
        }

        /// <summary>
        /// Shows the trace coupled to trace TrNum as a one-based number in traceNum. Any exception
        /// leaves traceNum unchanged and is not logged.
        /// </summary>
        protected virtual void InitCoupling(int TrNum)
        {
            try
            {
                ITrace trace = CurrentApp.TraceCollection[TrNum];
                traceNum.Value = (int)trace.CoupledTraceNum + 1;
            }
            catch (Exception )
            { }
        }
        /// <summary>
        /// Builds the domain-mode choices. Low pass is offered only when the start frequency equals
        /// the point spacing, so every point lies on a whole multiple of the step. With start 10,
        /// stop 1000 and 100 points, the step is (1000 - 10) / 99 = 10, equal to the start, so low
        /// pass is listed. With start 20 the step is 980 / 99, about 9.9, so it is left out.
        /// </summary>
        protected virtual void InitDomainModeSource()
        {
            if (null == domainModeSource)
            {
                this.domainModeSource = new Dictionary<MTEnum.TDModeEnum, string>();
            }
            else
            {
                this.domainModeSource.Clear();
            }
            double step = (CurrentApp.StopRange - CurrentApp.StartRange) / (CurrentApp.DataPoints - 1);
            if (CurrentApp.StartRange == step)
            {
                // Even with a matching grid, low pass is withheld when SystemControl.ValleNor is
                // LowBand and the frequency option is _9KHzto8_5GHz_VNA.
                if (SystemControl.ValleNor == MTEnum.ValleNor.LowBand && SystemControl.SystemFreqOption == MTEnum.FreqEnum._9KHzto8_5GHz_VNA)
                {
                    //Skipping low band mixed mode 
                }
                else
                {
                    this.domainModeSource.Add(MTEnum.TDModeEnum.TimeDomainLowPass, "Time Domain Low Pass");
                }
            }
            // The other three modes are always listed, in this order, after the optional low-pass
            // entry.
            this.domainModeSource.Add(MTEnum.TDModeEnum.TimeDomainBandPass, "Time Domain Band Pass");
            this.domainModeSource.Add(MTEnum.TDModeEnum.freqWtimeGate, "Frequency With Time Gate");
            this.domainModeSource.Add(MTEnum.TDModeEnum.freqNtimeGate, "Frequency With No Time Gate");
            
        }
        /// <summary>
        /// Rebuilds the domain-mode list and selects the current trace's DomainType. The handler is
        /// reattached before that selection, so a change runs
        /// domainModeComboBox_SelectedValueChanged. That handler writes the mode back and sets the
        /// enabled state of every mode-dependent control.
        /// </summary>
        protected virtual void InitDomainMode()
        {
            InitDomainModeSource();
            this.domainModeComboBox.SelectedValueChanged -= new EventHandler(domainModeComboBox_SelectedValueChanged);
            this.domainModeComboBox.DataSource = new BindingSource(this.domainModeSource, null);
            this.domainModeComboBox.DisplayMember = "Value";
            this.domainModeComboBox.ValueMember = "Key";

            this.domainModeComboBox.SelectedValueChanged += new EventHandler(domainModeComboBox_SelectedValueChanged);
            
            this.domainModeComboBox.SelectedValue = CurrentApp.TraceCollection[this.getCurrentTraceId()].TimeDomain.DomainType;
        }
        /// <summary>
        /// Fills the dielectric list, selects the reference plane's saved type and caches it for
        /// Cancel.
        /// </summary>
        protected virtual void InitDielectric()
        {
            if (null == dielectricSource)
            {
                this.dielectricSource = new Dictionary<MTEnum.DielectricEnum, string>();
            }
            else
            {
                this.dielectricSource.Clear();
            }
            this.dielectricSource.Add(MTEnum.DielectricEnum.Air, "Air");
            this.dielectricSource.Add(MTEnum.DielectricEnum.Polyethylene, "Polyethylene");
            this.dielectricSource.Add(MTEnum.DielectricEnum.Teflon, "Teflon");
            this.dielectricSource.Add(MTEnum.DielectricEnum.Microporous, "Microporous");
            this.dielectricSource.Add(MTEnum.DielectricEnum.User_Defined, "User Defined");

            this.selectDielectricComboBox.SelectedValueChanged -= new EventHandler(this.selectDielectricComboBox_SelectedIndexChanged);
            this.selectDielectricComboBox.DataSource = new BindingSource(this.dielectricSource, null);
            this.selectDielectricComboBox.DisplayMember = "Value";
            this.selectDielectricComboBox.ValueMember = "Key";
            this.selectDielectricComboBox.SelectedValueChanged += new EventHandler(this.selectDielectricComboBox_SelectedIndexChanged);

            //Set the default based on last saved type.
            if (null != CurrentApp.ReferencePlane)
            {
                // After binding, the first entry, Air, is selected. If the saved type differs,
                // selecting it raises selectDielectricComboBox_SelectedIndexChanged, which runs
                // InitDielectricValue. If the saved type is Air, no event fires, so
                // InitDielectricValue is called directly. Either way the value box and its label
                // end up matching the saved type.
                if (!((MTEnum.DielectricEnum)this.selectDielectricComboBox.SelectedValue == CurrentApp.ReferencePlane.DielectricType))
                {
                    this.selectDielectricComboBox.SelectedValue = CurrentApp.ReferencePlane.DielectricType;
                }
                else
                {
                    //Dielectric type hasnt changed, setup dielectric values
                    InitDielectricValue();
                }

                //cache these values for use to recover / undo in case the user cancels dialog
                this.cachedDielectric = CurrentApp.ReferencePlane.DielectricType;
                // InitDielectricValue has just filled dielValue from ReferencePlane.OtherValue, so
                // this captures the user-defined constant as it was when the dialog opened.
                if (this.cachedDielectric == MTEnum.DielectricEnum.User_Defined)
                {
                    this.cachedUserDefinedDielectricValue = this.dielValue.Value;
                }
            }
        }
        /// <summary>
        /// Loads the range-setup controls from the selected trace. Any exception from the trace
        /// lookup or the controls is swallowed without logging, and the controls stay as they were.
        /// </summary>
        protected virtual void InitRangeSetup()
        {
            try
            {
                //if the trace num is incorrrect (most probably cloned) then it will throw an exception
                ITrace trace = CurrentApp.TraceCollection[getCurrentTraceId()];

                // If TimeDomain or RangeSetup is missing, the range controls are left untouched.
                if (null != trace
                    && null != trace.TimeDomain
                    && null != trace.TimeDomain.RangeSetup)
                {
                    //we need to revert back to distance AFTER we set the start, because
                    //setting the start while in distance mode would have lead to a wrong conversion from distance to time
                    MTEnum.TDDisplayUnitEnum tempUnit = trace.TimeDomain.DisplayUnitType;
                    //time it is because we set the start and stop values. Since it will be interpreted as time
                    if (trace.TimeDomain.DisplayUnitType == MTEnum.TDDisplayUnitEnum.Distance)
                    {
                        // Setting tdUnit to Time makes the RangeStartVal and RangeStopVal setters
                        // store the trace's times as given. In Distance mode they would convert
                        // those seconds as if they were distances. The field is written directly,
                        // so the spin-group unit types do not change.
                        this.tdUnit = MTEnum.TDDisplayUnitEnum.Time;
                    }

                    this.RangeStartVal = trace.TimeDomain.RangeSetup.Start;
                    this.RangeStopVal = trace.TimeDomain.RangeSetup.Stop;

                    // The spin groups show values in the trace's own display unit: times pass
                    // through unchanged, and distances come from ConvertTimeToUnit.
                    this.RSStartSpinGroup.SetValue(ConvertTimeToUnit(trace.TimeDomain.DisplayUnitType, trace.TimeDomain.RangeSetup.Start));
                    this.RSStopSpinGroup.SetValue(ConvertTimeToUnit(trace.TimeDomain.DisplayUnitType, trace.TimeDomain.RangeSetup.Stop));
                    this.RSCenterSpinGroup.SetValue(ConvertTimeToUnit(trace.TimeDomain.DisplayUnitType, trace.TimeDomain.RangeSetup.Center));
                    this.RSSpanSpinGroup.SetValue(ConvertTimeToUnit(trace.TimeDomain.DisplayUnitType, trace.TimeDomain.RangeSetup.Span));

                    //revert back to the tdUnit chosen
                    this.tdUnit = tempUnit;

                    // Only AutoExtrapolate and Other are mapped, and for Other the stored value is
                    // also loaded into the spinner. Any other DCTerm value leaves the combo text
                    // as it was.
                    if
                        (trace.TimeDomain.RangeSetup.DCTerm == MTEnum.TDDCTerm.AutoExtrapolate)
                        this.DCTermComboBox.Text = "Auto-Extrapolate";
                    else if
                        (trace.TimeDomain.RangeSetup.DCTerm == MTEnum.TDDCTerm.Other)
                    {
                        this.DCTermComboBox.Text = "Other";
                        this.DCTermUpDown.numericUpDown.Value = (decimal)trace.TimeDomain.RangeSetup.OtherValue;
                    }
                    // The extrapolation method is mapped by its display text; a value other than
                    // the two listed leaves the combo unchanged.
                    if (trace.TimeDomain.RangeSetup.ExtrapolationMethod == MTEnum.TDExtrapolationMethodType.LogMagAndPhase)
                        this.ExtrapMethodComboBox.Text = "Log Mag & Phase";
                    else if (trace.TimeDomain.RangeSetup.ExtrapolationMethod == MTEnum.TDExtrapolationMethodType.PhaseOnly)
                    {
                        this.ExtrapMethodComboBox.Text = "Phase Only";
                    }
                    // The window-shape list is rebuilt on each call, replacing the six designer
                    // items with keyed entries so that SelectedValue yields a TDWindowShapeEnum.
                    if (null == this.windowShapeSource)
                    {
                        this.windowShapeSource = new Dictionary<MTEnum.TDWindowShapeEnum, string>();
                    }
                    else
                    {
                        this.windowShapeSource.Clear();
                    }
                    this.windowShapeSource.Add(MTEnum.TDWindowShapeEnum.Rectangular, "Rectangular");
                    this.windowShapeSource.Add(MTEnum.TDWindowShapeEnum.Nominal, "Nominal");
                    this.windowShapeSource.Add(MTEnum.TDWindowShapeEnum.MinSidelobe, "Min Side Lobe");
                    this.windowShapeSource.Add(MTEnum.TDWindowShapeEnum.LowSidelobe, "Low Side Lobe");
                    this.windowShapeSource.Add(MTEnum.TDWindowShapeEnum.KaiserBessel, "Kaiser-Bessel");
                    this.windowShapeSource.Add(MTEnum.TDWindowShapeEnum.DolphChebyShev, "Dolph-Chebyshev");

                    // The handler is detached while rebinding so that
                    // WShapeComboBox_SelectedIndexChanged cannot write a shape to the trace from a
                    // partly built list.
                    this.WShapeComboBox.SelectedIndexChanged -= new EventHandler(this.WShapeComboBox_SelectedIndexChanged);
                    this.WShapeComboBox.DataSource = new BindingSource(this.windowShapeSource, null);
                    this.WShapeComboBox.DisplayMember = "Value";
                    this.WShapeComboBox.ValueMember = "Key";
                    this.WShapeComboBox.SelectedIndexChanged += new EventHandler(this.WShapeComboBox_SelectedIndexChanged);

                    //Assign this stuff here since we want the Wshape popuated first.
                    this.WShapeComboBox.SelectedValue = trace.TimeDomain.RangeSetup.Shape;
                    // Alias-free range and impulse width are display-only, since the designer
                    // disables both spin groups. They are set after the window shape because
                    // selecting the shape can run its handler, which also refreshes the impulse
                    // width.
                    this.AliasFreeRangeSpinGroup.SetValue(ConvertTimeToUnit(trace.TimeDomain.DisplayUnitType,trace.TimeDomain.AliasFreeRange));

                    this.ImpulseWidthSpinGroup.SetValue(ConvertTimeToUnit(trace.TimeDomain.DisplayUnitType, trace.TimeDomain.ImpulseWidth));
                }
            }
            catch (Exception )
            { }
        }
        /// <summary>
        /// Loads the gate-setup controls from the selected trace. There is no try block here,
        /// unlike InitRangeSetup, so an exception from the lookup propagates to the caller.
        /// </summary>
        protected virtual void InitGateSetup()
        {
            ITrace trace = CurrentApp.TraceCollection[getCurrentTraceId()];
            //if the trace num is incorrrect (most probably cloned) then it will throw an exception
            if (null != trace
                && null != trace.TimeDomain
                && null != trace.TimeDomain.GateSetup)
            {
                this.GateStartVal = trace.TimeDomain.GateSetup.Start;
                this.GateStopVal = trace.TimeDomain.GateSetup.Stop;

                // The gate spin groups show the stored times converted to the trace's display
                // unit, the same way the range fields do.
                this.GSStartSpinGroup.SetValue(ConvertTimeToUnit(trace.TimeDomain.DisplayUnitType, trace.TimeDomain.GateSetup.Start));
                this.GSStopSpinGroup.SetValue(ConvertTimeToUnit(trace.TimeDomain.DisplayUnitType, trace.TimeDomain.GateSetup.Stop));
                this.GSCenterSpinGroup.SetValue(ConvertTimeToUnit(trace.TimeDomain.DisplayUnitType, trace.TimeDomain.GateSetup.Center));
                this.GSSpanSpinGroup.SetValue(ConvertTimeToUnit(trace.TimeDomain.DisplayUnitType, trace.TimeDomain.GateSetup.Span));

                // The notch state is mirrored onto both radio buttons. Setting btnNotchOn raises
                // btnNotchOn_CheckedChanged when its state changes, which writes the same value
                // back and commits.
                btnNotchOn.Checked = trace.TimeDomain.GateSetup.Notch;
                btnNotchOff.Checked = !trace.TimeDomain.GateSetup.Notch;

                this.gateComboBox.SelectedValueChanged -= new System.EventHandler(this.gateComboBox_SelectedIndexChanged);
                // The gate function choices come straight from the TDGateFunctionEnum values, so
                // SelectedItem and SelectedValue are enum values rather than dictionary entries.
                this.gateComboBox.DataSource = Enum.GetValues(typeof(MTEnum.TDGateFunctionEnum));
                this.gateComboBox.SelectedValueChanged += new System.EventHandler(this.gateComboBox_SelectedIndexChanged);
                // Selected after the handler is reattached, so a change here runs
                // gateComboBox_SelectedIndexChanged and commits the function.
                this.gateComboBox.SelectedItem = trace.TimeDomain.GateSetup.Function;

                // The gate-shape list is rebuilt from six fixed entries on each call.
                if (null == this.gateShapeSource)
                {
                    this.gateShapeSource = new Dictionary<MTEnum.TDGateShapeEnum, string>();

                }
                else
                {
                    this.gateShapeSource.Clear();
                }
                this.gateShapeSource.Add(MTEnum.TDGateShapeEnum.Wide, "Wide");
                this.gateShapeSource.Add(MTEnum.TDGateShapeEnum.Maximum, "Maximum");
                this.gateShapeSource.Add(MTEnum.TDGateShapeEnum.Minimum, "Minimum");
                this.gateShapeSource.Add(MTEnum.TDGateShapeEnum.Nominal, "Nominal");
                this.gateShapeSource.Add(MTEnum.TDGateShapeEnum.KaiserBessel, "Kaiser-Bessel");
                this.gateShapeSource.Add(MTEnum.TDGateShapeEnum.DolphChebyShev, "Dolph-Chebyshev");

                // The handler is detached during rebinding and reattached before the stored shape
                // is selected. That selection can then run GShapeComboBox_TextChanged, which shows
                // or hides the shape parameter box.
                this.GShapeComboBox.SelectedIndexChanged -=
                    new EventHandler(this.GShapeComboBox_TextChanged);
                this.GShapeComboBox.DataSource = new BindingSource(this.gateShapeSource, null);
                this.GShapeComboBox.DisplayMember = "Value";
                this.GShapeComboBox.ValueMember = "Key";
                this.GShapeComboBox.SelectedIndexChanged += new EventHandler(this.GShapeComboBox_TextChanged);

                //Assign this stuff after populating the combobox
                this.GShapeComboBox.SelectedValue = trace.TimeDomain.GateSetup.Shape;
               
            }
        }
        /// <summary>
        /// Binds the low-pass response choices to the TDResponseEnum values and selects the trace's
        /// stored response. The selection happens after the handler is reattached, so a change
        /// writes through UpdateDomainResponse.
        /// </summary>
        protected virtual void InitDomainResponse()
        {
            this.responseComboBox.SelectedValueChanged -= new System.EventHandler(this.responseComboBox_SelectedIndexChanged);
            this.responseComboBox.DataSource = Enum.GetValues(typeof(MTEnum.TDResponseEnum));
            this.responseComboBox.SelectedValueChanged += new System.EventHandler(this.responseComboBox_SelectedIndexChanged);
            ITrace trace = CurrentApp.TraceCollection[getCurrentTraceId()];
            this.responseComboBox.SelectedItem = trace.TimeDomain.RangeSetup.Response; 
            
        }
        /// <summary>
        /// Selects the port-pair entry whose text exactly matches the trace's one-differential
        /// PortLabel. FindStringExact returns -1 when nothing matches, which clears the selection.
        /// </summary>
        public virtual void InitPortPairs(int TrNum)
        {
            ITrace trace = CurrentApp.TraceCollection[TrNum];
            this.portPairsComboBox.SelectedIndex = this.portPairsComboBox.FindStringExact(trace.MixedModePortSettings.OneDifferentialSetup.PortLabel);
        }
        /// <summary>
        /// Builds the reflection and transmission parameter lists for the port count and adjusts
        /// the mixed-mode controls, then loads the trace's response through setupResponse.
        /// </summary>
        public virtual void InitResponse(int NumPorts)
        {

            if (null == reflnMeasurementSource)
            {
                this.reflnMeasurementSource = new Dictionary<MTEnum.ResponseEnum, string>();
            }
            else
            {
                this.reflnMeasurementSource.Clear();
            }
            if (null == this.transmissionMeasurementSource)
            {
                this.transmissionMeasurementSource = new Dictionary<MTEnum.ResponseEnum, string>();
            }
            else
            {
                this.transmissionMeasurementSource.Clear();
            }
           
            // S11, S22, S12 and S21 are listed for every port count, and only a count of 4 adds
            // the rest. A count other than 2 or 4 gets just these four entries and keeps the
            // controls' current visibility.
            this.reflnMeasurementSource.Add(MTEnum.ResponseEnum.S11, "S11");
            this.reflnMeasurementSource.Add(MTEnum.ResponseEnum.S22, "S22");
            this.transmissionMeasurementSource.Add(MTEnum.ResponseEnum.S12, "S12");
            this.transmissionMeasurementSource.Add(MTEnum.ResponseEnum.S21, "S21");

            //Create the required dictionaries to populate the comboboxes.
            if (4 == NumPorts)
            {
                // Four ports add two reflection terms and ten transmission terms, giving 4 and 12
                // entries in total.
                this.reflnMeasurementSource.Add(MTEnum.ResponseEnum.S33, "S33");
                this.reflnMeasurementSource.Add(MTEnum.ResponseEnum.S44, "S44");

                this.transmissionMeasurementSource.Add(MTEnum.ResponseEnum.S13, "S13");
                this.transmissionMeasurementSource.Add(MTEnum.ResponseEnum.S23, "S23");
                this.transmissionMeasurementSource.Add(MTEnum.ResponseEnum.S31, "S31");
                this.transmissionMeasurementSource.Add(MTEnum.ResponseEnum.S32, "S32");
                this.transmissionMeasurementSource.Add(MTEnum.ResponseEnum.S14, "S14");
                this.transmissionMeasurementSource.Add(MTEnum.ResponseEnum.S24, "S24");
                this.transmissionMeasurementSource.Add(MTEnum.ResponseEnum.S34, "S34");
                this.transmissionMeasurementSource.Add(MTEnum.ResponseEnum.S41, "S41");
                this.transmissionMeasurementSource.Add(MTEnum.ResponseEnum.S42, "S42");
                this.transmissionMeasurementSource.Add(MTEnum.ResponseEnum.S43, "S43");

                //Set these combo boxes invisible for advanced option (more than 2 port VNA)
                this.mixedModeValueLabel.Visible = true;
                // With four ports, mixed mode appears as a read-only label plus a Change button
                // that opens a sub-dialog. The two-port combo and port-pair controls are hidden.
                btnChange.Visible = true;
                mixedModeComboBox.Visible = false;
                portPairLabel.Visible = false;
                portPairsComboBox.Visible = false;
            }
            else if (2 == NumPorts)
            {
                //Set these combo boxes visible for 2 port VNA
                mixedModeValueLabel.Visible = false;
                // With two ports, the mixed-mode combo and port-pair selector are shown, but the
                // combo and its label start disabled. setupResponse enables them when the trace
                // has a mixed-mode response.
                btnChange.Visible = false;
                mixedModeComboBox.Visible = true;
                mixedModeComboBox.Enabled = false;
                portPairLabel.Visible = true;
                portPairLabel.Enabled = false;
                portPairsComboBox.Visible = true;
                
                if (null == this.mixedMode2pSource)
                {
                    this.mixedMode2pSource = new Dictionary<MTEnum.MixedModeEnum, string>();
                }
                else
                {
                    this.mixedMode2pSource.Clear();
                }
                // The keys are the 11-suffixed MixedModeEnum members, while the shown text is only
                // the mode letters.
                this.mixedMode2pSource.Add(MTEnum.MixedModeEnum.SDD11, "SDD");
                this.mixedMode2pSource.Add(MTEnum.MixedModeEnum.SCC11, "SCC");
                this.mixedMode2pSource.Add(MTEnum.MixedModeEnum.SDC11, "SDC");
                this.mixedMode2pSource.Add(MTEnum.MixedModeEnum.SCD11, "SCD");
               
                this.mixedModeComboBox.SelectedIndexChanged -= new EventHandler(traceResponse_SelectedIndexChanged);
                this.mixedModeComboBox.DataSource = new BindingSource(this.mixedMode2pSource, null);
                this.mixedModeComboBox.DisplayMember = "Value";
                this.mixedModeComboBox.ValueMember = "Key";
                this.mixedModeComboBox.SelectedIndexChanged += new EventHandler(traceResponse_SelectedIndexChanged);
                
                
            }

            

            // Both parameter combos rebind with their handler detached. A selection made
            // afterwards by setupResponse writes the response back through
            // traceResponse_SelectedIndexChanged.
            this.reflnMeasmtComboBox.SelectedIndexChanged -= new EventHandler(traceResponse_SelectedIndexChanged);
            this.reflnMeasmtComboBox.DataSource = new BindingSource(this.reflnMeasurementSource, null);
            this.reflnMeasmtComboBox.DisplayMember = "Value";
            this.reflnMeasmtComboBox.ValueMember = "Key";
            this.reflnMeasmtComboBox.SelectedIndexChanged += new EventHandler(traceResponse_SelectedIndexChanged);

            this.transMeasmtComboBox.SelectedIndexChanged -= new EventHandler(traceResponse_SelectedIndexChanged);
            this.transMeasmtComboBox.DataSource = new BindingSource(this.transmissionMeasurementSource, null);
            this.transMeasmtComboBox.DisplayMember = "Value";
            this.transMeasmtComboBox.ValueMember = "Key";
            this.transMeasmtComboBox.SelectedIndexChanged += new EventHandler(traceResponse_SelectedIndexChanged);
                       
           // Runs after all the combos are bound, because setupResponse looks up the trace's
           // parameter in the two freshly filled dictionaries.
           setupResponse(getCurrentTraceId());
        }
        
        /// <summary>
        /// Shows the trace's response. MixedModeSDD checks the mixed-mode radio; any other
        /// parameter checks the reflection or transmission radio whose dictionary holds it.
        /// Exceptions are logged, not rethrown.
        /// </summary>
        protected virtual void setupResponse(int TrNum)
        {
            try
            {
                ITrace trace = CurrentApp.TraceCollection[TrNum];

                if (MTEnum.ResponseEnum.MixedModeSDD == trace.Response.ParamName)
                {
                    btnMixedMode.Checked = true;
                    // Four-port systems show the response as a text label. The trace's
                    // ResponseEvent and UpdateMixedModePortEvent are hooked so the label follows
                    // later changes.
                    if (4 == SystemControl.Configuration.MaxPortsAvailableWithExtTestSetIntVal)
                    {
                        mixedModeValueLabel.Text = GetMixedModeLabel(trace.MixedMode);

                        trace.ResponseEvent += new EventHandler<ThreeParamEventArgs<MTEnum.ResponseEnum>>(trace_ResponseEvent);
                        trace.UpdateMixedModePortEvent += new EventHandler(trace_ResponseEvent);
                    }
                    else
                    {
                        // Two-port systems choose the mixed-mode type and the port pair from
                        // combos instead of a label.
                        this.mixedModeComboBox.Enabled = true;
                        this.mixedModeComboBox.SelectedValue = trace.MixedModePortSettings.OneDifferentialSetup.ResponseType;

                        this.portPairLabel.Enabled = true;
                        this.portPairsComboBox.SelectedIndex = this.portPairsComboBox.FindStringExact(trace.MixedModePortSettings.OneDifferentialSetup.PortLabel);
                    }
                }
                else
                {
                    btnMixedMode.Checked = false;
                    // A parameter in neither dictionary leaves every response radio and combo as
                    // it was, apart from mixed mode being unchecked.
                    if (reflnMeasurementSource.ContainsKey(trace.Response.ParamName))
                    {
                        // The combo is set before its radio is checked.
                        // btnResponse_CheckedChanged, raised by the radio, then reads the intended
                        // parameter when it writes the response back.
                        this.reflnMeasmtComboBox.SelectedValue = trace.Response.ParamName;
                        btnReflMeasurement.Checked = true;
                    }
                    else if (transmissionMeasurementSource.ContainsKey(trace.Response.ParamName))
                    {
                        this.transMeasmtComboBox.SelectedValue = trace.Response.ParamName;
                        btnTransMeasurements.Checked = true;
                    }
                }

            }
            catch (System.Exception exc)
            {
                ELWrapper.WriteErrorToEventLog("Exception caught on setting up trace response", exc);
            }
        }

        /// <summary>
        /// Fills the trace-format list with 28 display formats keyed by GraphTypeEnum, grouped as
        /// scalar, Smith, polar and two-value formats.
        /// </summary>
        protected virtual void InitTraceFormatSource()
        {
            if (null == traceFormatSource)
            {
                this.traceFormatSource = new Dictionary<MTEnum.GraphTypeEnum, string>();
            }
            else
            {
                this.traceFormatSource.Clear();
            }

            if (null == traceFormatSource)
            {
                this.traceFormatSource = new Dictionary<MTEnum.GraphTypeEnum, string>();
            }
            else
            {
                this.traceFormatSource.Clear();
            }
            
            this.traceFormatSource.Add(MTEnum.GraphTypeEnum.LogMag, "Log Mag");
            this.traceFormatSource.Add(MTEnum.GraphTypeEnum.LinMag, "Lin Mag");
            this.traceFormatSource.Add(MTEnum.GraphTypeEnum.Phase, "Phase");
            this.traceFormatSource.Add(MTEnum.GraphTypeEnum.Real, "Real");
            this.traceFormatSource.Add(MTEnum.GraphTypeEnum.Imag, "Imaginary");
            this.traceFormatSource.Add(MTEnum.GraphTypeEnum.SWR, "VSWR");
            this.traceFormatSource.Add(MTEnum.GraphTypeEnum.ZMag, "Impedance: Magnitude");
            this.traceFormatSource.Add(MTEnum.GraphTypeEnum.R, "Impedance: Real");
            this.traceFormatSource.Add(MTEnum.GraphTypeEnum.X, "Impedance: Imaginary");
            this.traceFormatSource.Add(MTEnum.GraphTypeEnum.RX, "Impedance: Real&Imaginary");
            this.traceFormatSource.Add(MTEnum.GraphTypeEnum.X_2PiF, "Impedance: Inductance");
            this.traceFormatSource.Add(MTEnum.GraphTypeEnum.X_2PiF_TimesMinus1, "Impedance: Capacitance");

            this.traceFormatSource.Add(MTEnum.GraphTypeEnum.Smith_Z, "Smith(R+jX): Impedance");
            this.traceFormatSource.Add(MTEnum.GraphTypeEnum.Smith_LinPhase, "Smith(R+jX): Lin/Phase");
            this.traceFormatSource.Add(MTEnum.GraphTypeEnum.Smith_LogPhase, "Smith(R+jX): Log/Phase");
            this.traceFormatSource.Add(MTEnum.GraphTypeEnum.Smith_RealImag, "Smith(R+jX): Real/Imag");
            this.traceFormatSource.Add(MTEnum.GraphTypeEnum.Smith_Y, "Smith(G+jB): Admittance");
            this.traceFormatSource.Add(MTEnum.GraphTypeEnum.Smith_GB_LinPhase, "Smith(G+jB): Lin/Phase");
            this.traceFormatSource.Add(MTEnum.GraphTypeEnum.Smith_GB_LogPhase, "Smith(G+jB): Log/Phase");
            this.traceFormatSource.Add(MTEnum.GraphTypeEnum.Smith_GB_RealImag, "Smith(G+jB): Real/Imag");

            this.traceFormatSource.Add(MTEnum.GraphTypeEnum.LP_LinPhase, "Linear Polar: Lin/Phase");
            this.traceFormatSource.Add(MTEnum.GraphTypeEnum.LP_Re_Im, "Linear Polar: Real/Imaginary");
            this.traceFormatSource.Add(MTEnum.GraphTypeEnum.Polar_LogPhase, "Log Polar: Log/Phase");
            this.traceFormatSource.Add(MTEnum.GraphTypeEnum.Polar_RealImag, "Log Polar: Real/Imaginary");

            this.traceFormatSource.Add(MTEnum.GraphTypeEnum.LogMagAndPhase, "Log Mag And Phase");
            this.traceFormatSource.Add(MTEnum.GraphTypeEnum.LinMagAndPhase, "Linear Mag and Phase");
            this.traceFormatSource.Add(MTEnum.GraphTypeEnum.RealAndImag, "Real and Imaginary");
            this.traceFormatSource.Add(MTEnum.GraphTypeEnum.GroupDelay, "Group Delay");


        }
        /// <summary>
        /// Binds the format list and selects the trace's GraphType after reattaching the handler,
        /// so a change commits through UpdateTraceFormat.
        /// </summary>
        protected virtual void InitTraceFormat()
        {
            InitTraceFormatSource();
            this.traceFormatComboBox.SelectedValueChanged -= new EventHandler(this.traceFormatComboBox_SelectedIndexChanged);
            this.traceFormatComboBox.DataSource = new BindingSource(this.traceFormatSource, null);
            this.traceFormatComboBox.DisplayMember = "Value";
            this.traceFormatComboBox.ValueMember = "Key";
            this.traceFormatComboBox.SelectedValueChanged += new EventHandler(this.traceFormatComboBox_SelectedIndexChanged);
            ITrace trace = CurrentApp.TraceCollection[getCurrentTraceId()];

            this.traceFormatComboBox.SelectedValue = trace.GraphType;

        }
        /// <summary>
        /// Selects "Time" or "Distance" from the trace's DisplayUnitType. The combo's handler stays
        /// attached, so a change runs displayUnitComboBox_SelectedIndexChanged, which sets TDUnit,
        /// commits and reloads the gate and range controls. That handler is the only route shown by
        /// which the spin-group units follow the trace.
        /// </summary>
        private void InitDomainUnit()
        {
            try
            {
                ITrace trace = CurrentApp.TraceCollection[this.getCurrentTraceId()];
                if (null != trace)
                {
                    if (trace.TimeDomain.DisplayUnitType == MTEnum.TDDisplayUnitEnum.Time)
                    {
                        this.displayUnitComboBox.SelectedItem = "Time";
                    }
                    else
                    {
                        this.displayUnitComboBox.SelectedItem = "Distance";
                    }
                }
            }
            catch (System.Exception exc)
            {
                ELWrapper.WriteErrorToEventLog("Exception caught on initializing domain unit", exc);
            }
        }
        /// <summary>
        /// Fills the time definition choices Auto, One Way and Round-Trip and selects the trace's
        /// TripDefinition once the handler is reattached.
        /// </summary>
        protected virtual void InitTimeDefinition()
        {
            if (null == this.timeDomainDefnSource)
            {
                this.timeDomainDefnSource = new Dictionary<MTEnum.TDTripDefinitionEnum, string>();
            }
            else
            {
                this.timeDomainDefnSource.Clear();
            }
            if (null == this.timeDomainDefnSource)
            {
                this.timeDomainDefnSource = new Dictionary<MTEnum.TDTripDefinitionEnum, string>();
            }
            else
            {
                this.timeDomainDefnSource.Clear();
            }
            this.timeDomainDefnSource.Add(MTEnum.TDTripDefinitionEnum.Auto, "Auto");
            this.timeDomainDefnSource.Add(MTEnum.TDTripDefinitionEnum.OneWay, "One Way");
            this.timeDomainDefnSource.Add(MTEnum.TDTripDefinitionEnum.RoundTrip, "Round-Trip");

            this.timeDefnComboBox.SelectedIndexChanged -= new EventHandler(this.timeDefnComboBox_SelectedIndexChanged);
            this.timeDefnComboBox.DataSource = new BindingSource(this.timeDomainDefnSource, null);
            this.timeDefnComboBox.DisplayMember = "Value";
            this.timeDefnComboBox.ValueMember = "Key";

            this.timeDefnComboBox.SelectedIndexChanged += new EventHandler(this.timeDefnComboBox_SelectedIndexChanged);
            ITrace trace = CurrentApp.TraceCollection[getCurrentTraceId()];

            if (null != trace)
            {
                this.timeDefnComboBox.SelectedValue = trace.TimeDomain.TripDefinition;
            }
        }

        #endregion

        #region Updating measurement objects

        /// <summary>
        /// Setting the unit also retypes ten time-domain spin groups to TD_Time or TD_Distance:
        /// four range, four gate, impulse width and alias-free range. The DC term spinner keeps its
        /// own unit.
        /// </summary>
        public MTEnum.TDDisplayUnitEnum TDUnit
        {
            get
            {
                return this.tdUnit;
            }
            set
            {
                this.tdUnit = value;
                //setup the Spin Group unit types
                Terminator.TerminatorType newUnitType = Terminator.TerminatorType.TD_Time;
                if (value == MTEnum.TDDisplayUnitEnum.Distance)
                    newUnitType = Terminator.TerminatorType.TD_Distance;

                this.RSStartSpinGroup.UnitType = newUnitType;
                this.RSStopSpinGroup.UnitType = newUnitType;
                this.RSSpanSpinGroup.UnitType = newUnitType;
                this.RSCenterSpinGroup.UnitType = newUnitType;
                this.ImpulseWidthSpinGroup.UnitType = newUnitType;
                this.AliasFreeRangeSpinGroup.UnitType = newUnitType;

                this.GSStartSpinGroup.UnitType = newUnitType;
                this.GSStopSpinGroup.UnitType = newUnitType;
                this.GSSpanSpinGroup.UnitType = newUnitType;
                this.GSCenterSpinGroup.UnitType = newUnitType;

            }
        }

        /// <summary>
        /// Writes the selected domain mode to trace TrNum. Exceptions, including the cast failing
        /// on an empty selection, are ignored silently.
        /// </summary>
        protected virtual void UpdateDomainMode(int TrNum)
        {
            try
            {
                ITrace trace = CurrentApp.TraceCollection[TrNum];
                if (trace != null)
                {
                    trace.TimeDomain.DomainType = (MTEnum.TDModeEnum)domainModeComboBox.SelectedValue;
                }
            }
            catch (Exception )
            { }

        }
        
        /// <summary>
        /// Writes what the Domain tab's second row means in the current mode: the response type for
        /// low pass, or the phasor on/off flag for band pass. Other modes write nothing. The mode
        /// is read from the combo, not from the trace.
        /// </summary>
        protected virtual void UpdateDomainResponse(int TrNum)
        {
            ITrace trace = CurrentApp.TraceCollection[TrNum];
            if (null != trace)
            {
                if (MTEnum.TDModeEnum.TimeDomainLowPass == (MTEnum.TDModeEnum)domainModeComboBox.SelectedValue)
                {
                   trace.TimeDomain.RangeSetup.Response =
                        (MTEnum.TDResponseEnum)responseComboBox.SelectedItem;
                }
                else if (MTEnum.TDModeEnum.TimeDomainBandPass == (MTEnum.TDModeEnum)domainModeComboBox.SelectedValue)
                {
                    // Only the exact text "On" sets IsPhaseImpulse; "Off" or an empty selection
                    // clears it.
                    trace.TimeDomain.RangeSetup.IsPhaseImpulse = (TDPhasorComboBox.Text == "On");
                }
            }
        }
        /// <summary>
        /// Writes the selected format to trace TrNum; failures are logged rather than thrown.
        /// </summary>
        private void UpdateTraceFormat(int TrNum)
        {
            try
            {
                ITrace trace = CurrentApp.TraceCollection[TrNum];
                if (trace != null && null != traceFormatComboBox)
                {
                    trace.GraphType = (MTEnum.GraphTypeEnum)traceFormatComboBox.SelectedValue;
                }
            }
            catch (Exception exc)
            {
                ELWrapper.WriteErrorToEventLog("Exception caught on updating trace format", exc);
            }
        }



        #endregion

        #region General helper methods
        /// <summary>
        /// Returns the zero-based index of the selected trace: key k maps to k - 1, so the entry
        /// "3" gives 2. If SelectedValue is null or not an int, it returns SelectedIndex + 1
        /// instead. Exceptions from reading the value are swallowed.
        /// </summary>
        protected virtual int getCurrentTraceId()
        {
            int result1 = this.traceComboBox.SelectedIndex + 1;

            try
            {
                if (null != this.traceComboBox && null != this.traceComboBox.SelectedValue)
                {
                    object traceSelectedValue = this.traceComboBox.SelectedValue;
                    if (traceSelectedValue is int)
                        result1 = (int)traceComboBox.SelectedValue - 1;
                }
            }
            catch (Exception )
            {
            }
            return result1;
        }
        #endregion

        #region Base control implementation methods
        /// <summary>
        /// Visibility drives loading. Becoming visible reloads every control and hooks the spin
        /// groups, and becoming hidden unhooks them. Nothing happens until Channels is set.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            //this is done to Subscribe/unsubscribe the events whenever
            //a dialog box gets visible/not visible
            //or for that matter whenver a user control is added or removed
            //from a dialog box
            base.OnVisibleChanged(e);
            //when closed from the runtime
            if(null!= Channels)
            //if the GUI objects are intialized
            {
                SubscribeEvents(this.Visible);
            }
           
        }
        /// <summary>
        /// CurrentApp is refreshed from the active channel on every show and hide, so the dialog
        /// works on whichever channel is active at that moment.
        /// </summary>
        protected void SubscribeEvents(bool subscribe)
        {
            CurrentApp = Channels.ActiveChannel.CurrentApplication;

            // Limits the Copy To Trace box to the number of displayed traces.
            traceNum.Maximum = CurrentApp.TraceCollection.NumberOfDisplayTrace;

            if (subscribe)
            {

                // InitTrace runs first because every later Init method reads its trace through
                // getCurrentTraceId, which depends on the trace selector being filled.
                InitTrace();

                InitDomainMode();
                InitDielectric();
                InitRangeSetup();
                InitGateSetup();
                InitDomainResponse();
                InitTraceFormat();
                InitDomainUnit();
                InitTimeDefinition();
                // The port count comes from the system configuration; 2 and 4 each get their own
                // layout in InitResponse.
                InitResponse(SystemControl.Configuration.MaxPortsAvailableWithExtTestSetIntVal);
                // All eight range and gate spin groups share RSValue_TextChanged, which routes by
                // each group's UnitParamLabel. They are hooked only after the Init calls above
                // have loaded their values.
                this.RSStartSpinGroup.ValueFinalizedEvent += new EventHandler(RSValue_TextChanged);
                this.RSStopSpinGroup.ValueFinalizedEvent += new EventHandler(RSValue_TextChanged);
                this.RSCenterSpinGroup.ValueFinalizedEvent += new EventHandler(RSValue_TextChanged);
                this.RSSpanSpinGroup.ValueFinalizedEvent += new EventHandler(RSValue_TextChanged);

                this.GSStartSpinGroup.ValueFinalizedEvent += new EventHandler(RSValue_TextChanged);
                this.GSStopSpinGroup.ValueFinalizedEvent += new EventHandler(RSValue_TextChanged);
                this.GSCenterSpinGroup.ValueFinalizedEvent += new EventHandler(RSValue_TextChanged);
                this.GSSpanSpinGroup.ValueFinalizedEvent += new EventHandler(RSValue_TextChanged);
            }

            else
            {
                // Unhooked when hidden, so spin-group changes made while the dialog is hidden
                // reach no trace.
                this.RSStartSpinGroup.ValueFinalizedEvent -= new EventHandler(RSValue_TextChanged);
                this.RSStopSpinGroup.ValueFinalizedEvent -= new EventHandler(RSValue_TextChanged);
                this.RSCenterSpinGroup.ValueFinalizedEvent -= new EventHandler(RSValue_TextChanged);
                this.RSSpanSpinGroup.ValueFinalizedEvent -= new EventHandler(RSValue_TextChanged);

                this.GSStartSpinGroup.ValueFinalizedEvent -= new EventHandler(RSValue_TextChanged);
                this.GSStopSpinGroup.ValueFinalizedEvent -= new EventHandler(RSValue_TextChanged);
                this.GSCenterSpinGroup.ValueFinalizedEvent -= new EventHandler(RSValue_TextChanged);
                this.GSSpanSpinGroup.ValueFinalizedEvent -= new EventHandler(RSValue_TextChanged);
            }
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Makes the chosen trace the application's active trace and reloads each tab for it.
        /// Setting the selections here can raise their own handlers, which write the same values
        /// back. Failures are logged.
        /// </summary>
        private void traceComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // getCurrentTraceId is zero-based, which matches the ActiveTraceNum convention
                // used by InitTrace.
                CurrentApp.TraceCollection.ActiveTraceNum = (MTEnum.TraceEnum)(getCurrentTraceId());
                ITrace trace = CurrentApp.TraceCollection[getCurrentTraceId()];
                this.domainModeComboBox.SelectedValue = trace.TimeDomain.DomainType;

                InitRangeSetup();
                InitGateSetup();
                this.responseComboBox.SelectedItem = trace.TimeDomain.RangeSetup.Response;

                this.traceFormatComboBox.SelectedValue = trace.GraphType;

                // Reset Domain Unit
                InitDomainUnit();

                this.timeDefnComboBox.SelectedValue = trace.TimeDomain.TripDefinition;

                setupResponse(getCurrentTraceId());

                // The coupled trace is stored zero-based and shown one-based.
                traceNum.Value = (int)trace.CoupledTraceNum + 1;
            }
            catch (Exception exc)
            {
                ELWrapper.WriteErrorToEventLog("Exception caught on tace changed ", exc);
            }

        }
        /// <summary>
        /// Builds the mixed-mode label by concatenating the response's Label and PortLabel; the
        /// initial "Mixed-Mode" text is always replaced.
        /// </summary>
        private String GetMixedModeLabel(IMixedModeResponse resp)
        {
            string mmLabel = "Mixed-Mode";

            //because we decided on using S-notation to label a response rather than Freq-xyz 
            mmLabel = resp.Label + resp.PortLabel;
            return mmLabel;
            
        }

        /// <summary>
        /// Writes the chosen format to the selected trace and commits.
        /// </summary>
        private void traceFormatComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateTraceFormat(getCurrentTraceId());
            CurrentApp.Commit();
        }

        /// <summary>
        /// Stores the new display unit and commits, then reloads gate and range so every spin group
        /// shows its stored time converted to the new unit.
        /// </summary>
        private void displayUnitComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            UpdateDomainUnit(getCurrentTraceId());

            CurrentApp.Commit();

            InitGateSetup();
            InitRangeSetup();
        }

        /// <summary>
        /// Any selection other than the exact string "Time" is treated as Distance. TDUnit is set
        /// together with the trace, so the spin groups are retyped in the same step.
        /// </summary>
        private void UpdateDomainUnit(int TrNum)
        {
            try
            {
                ITrace trace = CurrentApp.TraceCollection[TrNum];
                if (trace != null)
                {
                    if ((string)this.displayUnitComboBox.SelectedItem == "Time")
                    {
                        TDUnit = MTEnum.TDDisplayUnitEnum.Time;
                        trace.TimeDomain.DisplayUnitType = MTEnum.TDDisplayUnitEnum.Time;
                    }
                    else
                    {
                        TDUnit = MTEnum.TDDisplayUnitEnum.Distance;
                        trace.TimeDomain.DisplayUnitType = MTEnum.TDDisplayUnitEnum.Distance;
                    }
                }
            }
            catch (System.Exception exc)
            {
                ELWrapper.WriteErrorToEventLog("Exception caught in updating domain unit", exc);
            }
        }

        /// <summary>
        /// Applies the response radios to trace TrNum. Reflection and transmission set the chosen
        /// S-parameter. Mixed mode sets MixedModeSDD and, on two-port systems only, the mixed-mode
        /// type from the combo. Failures are logged.
        /// </summary>
        protected virtual void UpdateTraceResponse(int TrNum)
        {
            try
            {
                ITrace trace = CurrentApp.TraceCollection[TrNum];

                if (btnReflMeasurement.Checked)
                {
                    trace.SetResponse((MTEnum.ResponseEnum) this.reflnMeasmtComboBox.SelectedValue);
                }
                else if (btnTransMeasurements.Checked)
                {
                    trace.SetResponse((MTEnum.ResponseEnum) this.transMeasmtComboBox.SelectedValue);
                }
                
                if(btnMixedMode.Checked)
                {
                    if (null != trace)
                    {
                        trace.SetResponse(MTEnum.ResponseEnum.MixedModeSDD);

                        if (2 == SystemControl.Configuration.MaxPortsAvailableWithExtTestSetIntVal)
                        {
                            trace.MixedMode.ResponseType = (MTEnum.MixedModeEnum)mixedModeComboBox.SelectedValue;
                        }
                    }
                }

            }
            catch (System.Exception exc)
            {
                ELWrapper.WriteErrorToEventLog("Exception caught on updating trace response ", exc);
            }
        }
       
        /// <summary>
        /// Maps the port-pair text: exactly "(2:1)" selects Pair_2_1, and any other item selects
        /// Pair_1_2.
        /// </summary>
        private void UpdatePortPairs(int TrNum)
        {
            ITrace trace = CurrentApp.TraceCollection[TrNum];
            try
            {
                if (null != trace)
                {
                    if (this.portPairsComboBox.SelectedItem.ToString() == "(2:1)")
                    {
                        trace.MixedModePortSettings.OneDifferentialSetup.AssignPortSelection(MTEnum.MixedModePortPairEnum.Pair_2_1);
                    }
                    else
                    {
                        trace.MixedModePortSettings.OneDifferentialSetup.AssignPortSelection(MTEnum.MixedModePortPairEnum.Pair_1_2);
                    }
                }
            }
            catch (System.Exception exc)
            {
                ELWrapper.WriteErrorToEventLog("Exception caught in updating port pairs", exc);
            }
        }

        /// <summary>
        /// Writes the time definition to the selected trace and commits.
        /// </summary>
        private void timeDefnComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            UpdateTimeDefinition(getCurrentTraceId());

            CurrentApp.Commit();

        }
        private void UpdateTimeDefinition(int TrNum)
        {
            try
            {
                ITrace trace = CurrentApp.TraceCollection[TrNum];

                if (null != trace)
                {
                    trace.TimeDomain.TripDefinition = (MTEnum.TDTripDefinitionEnum)this.timeDefnComboBox.SelectedValue;
                }
            }
            catch (System.Exception exc)
            {
                ELWrapper.WriteErrorToEventLog("Exception caught in updating time definition", exc);
            }
        }

        /// <summary>
        /// Writes the chosen mode, commits, then enables or hides the controls that apply to it.
        /// Low pass enables all its controls and hides the phasor combo. Band pass swaps the
        /// response combo for the phasor combo and disables DC term and extrapolation. Frequency
        /// with time gate keeps range and gate but disables coupling and the response. Frequency
        /// with no time gate also disables unit, time definition, range and gate.
        /// </summary>
        private void domainModeComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                UpdateDomainMode(getCurrentTraceId());
                CurrentApp.Commit();


                switch ((MTEnum.TDModeEnum)domainModeComboBox.SelectedValue)
                {
                    case MTEnum.TDModeEnum.TimeDomainLowPass:
                        //assuming some standard behavior
                        TraceCplGroupBox.Enabled = true;
                        // Coupling is reloaded whenever it becomes available, so Copy To Trace
                        // starts at the trace's current partner.
                        InitCoupling(getCurrentTraceId());

                        this.tdPhasorLabel.Text = "Time Domain Response/Stimulus";
                        TDPhasorComboBox.Visible = false;
                        DCTermComboBox.Enabled = true;
                        DCTermUpDown.Enabled = true;
                        ExtrapMethodComboBox.Enabled = true;
                        this.responseComboBox.Visible = true;
                        responseComboBox.Enabled = true;
                        this.displayUnitComboBox.Enabled = true;
                        this.timeDefnComboBox.Enabled = true;
                        this.rangeSetupGroupBox.Enabled = true;
                        this.gateSetupGroupBox.Enabled = true;

                        break;
                    case MTEnum.TDModeEnum.TimeDomainBandPass:
                        TraceCplGroupBox.Enabled = true;
                        InitCoupling(getCurrentTraceId());

                        this.tdPhasorLabel.Text = "Time Domain Phasor Impulse";
                        TDPhasorComboBox.Visible = true;
                        DCTermComboBox.Enabled = false;
                        DCTermUpDown.Enabled = false;
                        ExtrapMethodComboBox.Enabled = false;
                        this.responseComboBox.Visible = false;
                        // The phasor combo is loaded from the trace's IsPhaseImpulse flag, as "On"
                        // or "Off".
                        ITrace trace = CurrentApp.TraceCollection[this.getCurrentTraceId()];

                        if (trace.TimeDomain.RangeSetup.IsPhaseImpulse)
                        {
                            TDPhasorComboBox.SelectedItem = "On";
                        }
                        else
                        {
                            TDPhasorComboBox.SelectedItem = "Off";
                        }
                        this.displayUnitComboBox.Enabled = true;
                        this.timeDefnComboBox.Enabled = true;
                        this.rangeSetupGroupBox.Enabled = true;
                        this.gateSetupGroupBox.Enabled = true;

                        break;
                    case MTEnum.TDModeEnum.freqWtimeGate:
                        TraceCplGroupBox.Enabled = false;
                        this.tdPhasorLabel.Text = "Time Domain Response/Stimulus";
                        TDPhasorComboBox.Visible = false;
                        DCTermComboBox.Enabled = false;
                        DCTermUpDown.Enabled = false;
                        ExtrapMethodComboBox.Enabled = false;
                        this.responseComboBox.Visible = true;
                        responseComboBox.Enabled = false;
                        this.displayUnitComboBox.Enabled = true;
                        this.timeDefnComboBox.Enabled = true;
                        this.rangeSetupGroupBox.Enabled = true;
                        this.gateSetupGroupBox.Enabled = true;
                        break;
                    case MTEnum.TDModeEnum.freqNtimeGate:
                        TraceCplGroupBox.Enabled = false;
                        this.tdPhasorLabel.Text = "Time Domain Response/Stimulus";
                        TDPhasorComboBox.Visible = false;
                        DCTermComboBox.Enabled = false;
                        DCTermUpDown.Enabled = false;
                        ExtrapMethodComboBox.Enabled = false;
                        this.responseComboBox.Visible = true;
                        responseComboBox.Enabled = false;
                        this.displayUnitComboBox.Enabled = false;
                        this.timeDefnComboBox.Enabled = false;
                        this.rangeSetupGroupBox.Enabled = false;
                        this.gateSetupGroupBox.Enabled = false;
                        break;

                }
            }
            catch (System.Exception exc)
            {
                ELWrapper.WriteErrorToEventLog("Exception caught on domain mode selection changed ", exc);
            }
        }
        /// <summary>
        /// Writes the phasor flag through UpdateDomainResponse, which reads TDPhasorComboBox only
        /// in band-pass mode, and commits.
        /// </summary>
        private void TDPhasorComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            UpdateDomainResponse(
                getCurrentTraceId());
            CurrentApp.Commit();
        }

        /// <summary>
        /// Stores the chosen dielectric on the reference plane, refreshes the value box for it and
        /// commits. InitDielectricValue changes dielValue's text, so this can also trigger
        /// dielValue_ValueChanged and reload gate and range.
        /// </summary>
        private void selectDielectricComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                CurrentApp.ReferencePlane.DielectricType 
                    = (MTEnum.DielectricEnum)this.selectDielectricComboBox.SelectedValue;

                InitDielectricValue();

                CurrentApp.Commit();
            }
            catch (System.Exception exc)
            {
                ELWrapper.WriteErrorToEventLog("Exception caught on dielectric selection changed ", exc);
            }
        }

        /// <summary>
        /// Writes the low-pass response to the selected trace and commits.
        /// </summary>
        private void responseComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            UpdateDomainResponse(getCurrentTraceId());
            CurrentApp.Commit();
        }

        /// <summary>
        /// Opens the mixed-mode sub-dialog through changeDialog_Click, after naming it in
        /// subDialogName.
        /// </summary>
        private void btnChange_Click(object sender, EventArgs e)
        {
            this.subDialogName = "MixedModeDlg";
            this.changeDialog_Click(sender, e);
        }
        /// <summary>
        /// Runs for each response radio whose checked state flips; a switch from one radio to
        /// another runs it twice. Mixed-mode controls are enabled only while mixed mode is checked,
        /// and each parameter combo only with its own radio. The response and port pair are then
        /// written and committed.
        /// </summary>
        protected virtual void btnResponse_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.btnMixedMode.Checked)
            {
                this.mixedModeValueLabel.Enabled = false;
                this.btnChange.Enabled = false;
                this.mixedModeComboBox.Enabled = false;
                this.portPairLabel.Enabled = false;
                this.portPairsComboBox.Enabled = false;
            }
            else
            {
                this.mixedModeValueLabel.Enabled = true;
                this.btnChange.Enabled = true;
                this.mixedModeComboBox.Enabled = true;
                this.portPairLabel.Enabled = true;
                this.portPairsComboBox.Enabled = true;
            }
            this.transMeasmtComboBox.Enabled=this.btnTransMeasurements.Checked;

            this.reflnMeasmtComboBox.Enabled = this.btnReflMeasurement.Checked;

            UpdateTraceResponse(getCurrentTraceId());
            // InitPortPairs re-reads the port label from the trace, so the selector matches the
            // response just written.
            InitPortPairs(getCurrentTraceId());

            CurrentApp.Commit();
        }
        private void traceResponse_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateTraceResponse(getCurrentTraceId());
            CurrentApp.Commit();
        }
        private void portPairsComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdatePortPairs(getCurrentTraceId());
            CurrentApp.Commit();
        }
        /// <summary>
        /// Refreshes the four-port mixed-mode label when a hooked trace reports a response or port
        /// change. It does so only while the selected trace is still a mixed-mode response on a
        /// four-port system.
        /// </summary>
        private void trace_ResponseEvent(object sender, EventArgs e)
        {
            ITrace trace = CurrentApp.TraceCollection[getCurrentTraceId()];

            if (
                MTEnum.ResponseEnum.MixedModeSDD == trace.Response.ParamName &&
                4 == SystemControl.Configuration.MaxPortsAvailableWithExtTestSetIntVal)
            {
                mixedModeValueLabel.Text = GetMixedModeLabel(trace.MixedMode);
            }
        }
        #endregion


        /// <summary>
        /// Shows the dielectric's name on the Gate Setup tab and its constant in dielValue.
        /// User_Defined enables editing and shows ReferencePlane.OtherValue. The four built-in
        /// materials disable editing and show a fixed constant.
        /// </summary>
        protected void InitDielectricValue()
        {
            dielectricValueLabel.Text = dielectricSource[(MTEnum.DielectricEnum)this.selectDielectricComboBox.SelectedValue];
           

            if ((MTEnum.DielectricEnum)this.selectDielectricComboBox.SelectedValue == MTEnum.DielectricEnum.User_Defined)
            {
              
                this.dielValue.Enabled = true;
                dielValue.Text = CurrentApp.ReferencePlane.OtherValue.ToString();
            }
            else
            {
                this.dielValue.Enabled = false;                
                switch((MTEnum.DielectricEnum)this.selectDielectricComboBox.SelectedValue )
                {
                    case MTEnum.DielectricEnum.Air:
                        dielValue.Text = (1.000649).ToString();
                        break;
                    case MTEnum.DielectricEnum.Polyethylene:
                        dielValue.Text = (2.26).ToString();
                        break;
                    case MTEnum.DielectricEnum.Teflon:
                        dielValue.Text = (2.1).ToString();
                        break;
                    case MTEnum.DielectricEnum.Microporous:
                        dielValue.Text = (1.69).ToString();
                        break;
                }
            }
        }
       
        /// <summary>
        /// Only a User_Defined selection copies dielValue into ReferencePlane.OtherValue and
        /// commits. Built-in materials leave OtherValue alone, so a user value survives switching
        /// away and back.
        /// </summary>
        protected void UpdateUserDefinedDielectricValue()
        {
            if (((MTEnum.DielectricEnum)this.selectDielectricComboBox.SelectedValue == MTEnum.DielectricEnum.User_Defined))
            {
                CurrentApp.ReferencePlane.OtherValue = (double)this.dielValue.Value;
                CurrentApp.Commit();
            }
            
        }

        /// <summary>
        /// Any change in dielValue, including the fixed values set by InitDielectricValue, reloads
        /// gate and range so distance displays use the new constant.
        /// </summary>
        private void dielValue_ValueChanged(object sender, EventArgs e)
        {
            UpdateUserDefinedDielectricValue();
            //Update the gate reference axis here when it is disabled
            InitGateSetup();
            InitRangeSetup();

        }
        /// <summary>
        /// Stores the gate shape, then shows the parameter box only for Kaiser-Bessel (0 to
        /// 8000000, loaded from KaiserBesselBeta) or Dolph-Chebyshev (0 to 200, loaded from
        /// DolphChebyShevGamma). Commit runs even when the update throws.
        /// </summary>
        private void GShapeComboBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                ITrace trace = CurrentApp.TraceCollection[getCurrentTraceId()];

                trace.TimeDomain.GateSetup.Shape =
                    (MTEnum.TDGateShapeEnum)this.GShapeComboBox.SelectedValue;

                MTEnum.TDGateShapeEnum newShape =
                    (MTEnum.TDGateShapeEnum)this.GShapeComboBox.SelectedValue;

                if (newShape == MTEnum.TDGateShapeEnum.KaiserBessel)
                {
                    this.advSelGSUpDown.Visible = true;
                    this.advSelGSUpDown.Minimum = 0;
                    this.advSelGSUpDown.Maximum = 8000000;
                    this.advSelGSUpDown.Text =
                        (trace.TimeDomain.GateSetup.KaiserBesselBeta).ToString();
                }
                else if (newShape == MTEnum.TDGateShapeEnum.DolphChebyShev)
                {
                    this.advSelGSUpDown.Visible = true;
                    this.advSelGSUpDown.Minimum = 0;
                    this.advSelGSUpDown.Maximum = 200;
                    this.advSelGSUpDown.Text =
                        (trace.TimeDomain.GateSetup.DolphChebyShevGamma).ToString();
                }
                else
                {
                    this.advSelGSUpDown.Visible = false;
                }
                   
            }
            catch (Exception exc)
            {
                ELWrapper.WriteErrorToEventLog("Exception caught on gate shape selection change", exc);
            }
            CurrentApp.Commit();
        }
       /// <summary>
       /// Shows the window parameter box for Kaiser-Bessel or Dolph-Chebyshev, using the same
       /// ranges as the gate box, and loads it from the trace. It then stores the shape, commits
       /// and re-reads the impulse width, which is shown only after the new shape is committed.
       /// </summary>
       private void WShapeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ITrace trace = CurrentApp.TraceCollection[getCurrentTraceId()];

            if ((MTEnum.TDWindowShapeEnum)this.WShapeComboBox.SelectedValue == MTEnum.TDWindowShapeEnum.KaiserBessel)
            {
                this.advSelWSUpDown.Visible = true;
                this.advSelWSUpDown.Minimum = 0;
                this.advSelWSUpDown.Maximum = 8000000;
                // Setting Value can raise advSelWSUpDown_ValueChanged. The combo already holds the
                // new shape, so the value is written back to the matching parameter.
                this.advSelWSUpDown.Value = (decimal)trace.TimeDomain.RangeSetup.KaiserBesselBeta;
            }
            else if ((MTEnum.TDWindowShapeEnum)this.WShapeComboBox.SelectedValue == MTEnum.TDWindowShapeEnum.DolphChebyShev)
            {
                this.advSelWSUpDown.Visible = true;
                this.advSelWSUpDown.Minimum = 0;
                this.advSelWSUpDown.Maximum = 200;
                this.advSelWSUpDown.Value = (decimal)trace.TimeDomain.RangeSetup.DolphChebyShevGamma;
            }
            else
            {
                this.advSelWSUpDown.Visible = false;
            }

            try
            {
                trace.TimeDomain.RangeSetup.Shape = (MTEnum.TDWindowShapeEnum)this.WShapeComboBox.SelectedValue;
            }
            catch (Exception exc)
            {
                ELWrapper.WriteErrorToEventLog("Exception caught on setting timedomain range shape", exc);
            }
            CurrentApp.Commit();

            this.ImpulseWidthSpinGroup.SetValue(
                ConvertTimeToUnit(trace.TimeDomain.DisplayUnitType, trace.TimeDomain.ImpulseWidth));
        }
        /// <summary>
        /// Shared handler for the eight range and gate spin groups. The entered number is in the
        /// display unit; in Distance mode it is converted to time with dielValue before
        /// setTDProperty stores it under the group's UnitParamLabel. Gate and range are then
        /// reloaded so all eight fields show what the trace now holds.
        /// </summary>
        protected void RSValue_TextChanged(object sender, EventArgs e)
        {
            ITrace trace = CurrentApp.TraceCollection[this.getCurrentTraceId()];
            if (sender is SpinGroup)
            {
                SpinGroup spinGroup = (SpinGroup)sender;
                double value = spinGroup.GetValue(); 
                //if in distance mode, we need to convert distance to time
                if (trace.TimeDomain.DisplayUnitType == MTEnum.TDDisplayUnitEnum.Distance) 
                    value = UnitConversion.ConvertDistanceToTimeMKS(value, (double)dielValue.Value);
               
                setTDProperty(trace, spinGroup.UnitParamLabel, value);

                //Re-initializing the entire gateGroupBox as well as the rangeSetupGroupBox here
                //since we wish to update the spingroup's value in case there is a decimal error
                //(the change begins with the 12th decimal digit or so)
                this.InitGateSetup();
                this.InitRangeSetup();

               
            }
            CurrentApp.Commit();
        }
        /// <summary>
        /// Routes a value to the range or gate property named by prop; for example, "GSSpan" sets
        /// GateSetup.Span. A label with no case, such as "ImpulseWidth", changes nothing but still
        /// commits.
        /// </summary>
        protected void setTDProperty(ITrace trace, string prop, double value)
        {
            switch (prop)
            {
                case "RSStart":
                    trace.TimeDomain.RangeSetup.Start = value;
                    break;
                case "RSStop":
                    trace.TimeDomain.RangeSetup.Stop = value;

                    break;
                case "RSCenter":
                    trace.TimeDomain.RangeSetup.Center = value;
                    break;
                case "RSSpan":
                    trace.TimeDomain.RangeSetup.Span = value;
                    break;
                case "GSStart":
                    trace.TimeDomain.GateSetup.Start = value;

                    break;
                case "GSStop":
                    trace.TimeDomain.GateSetup.Stop = value;

                    break;
                case "GSCenter":
                    trace.TimeDomain.GateSetup.Center = value;
                    break;
                case "GSSpan":
                    trace.TimeDomain.GateSetup.Span = value;

                    break;
            }
            CurrentApp.Commit();
        }
        /// <summary>
        /// Writes the gate parameter to KaiserBesselBeta or DolphChebyShevGamma according to the
        /// selected gate shape; other shapes store nothing.
        /// </summary>
        protected void advSelGSUpDown_ValueChanged(object sender, EventArgs e)
        {
            ITrace trace = CurrentApp.TraceCollection[getCurrentTraceId()];
            if ((MTEnum.TDGateShapeEnum)GShapeComboBox.SelectedValue == MTEnum.TDGateShapeEnum.KaiserBessel)
            {
                trace.TimeDomain.GateSetup.KaiserBesselBeta = Convert.ToDouble(advSelGSUpDown.Value);
            }
            if ((MTEnum.TDGateShapeEnum)GShapeComboBox.SelectedValue == MTEnum.TDGateShapeEnum.DolphChebyShev)
            {
                trace.TimeDomain.GateSetup.DolphChebyShevGamma = Convert.ToDouble(advSelGSUpDown.Value);
            }
        }
        /// <summary>
        /// Only btnNotchOn is hooked. Choosing Off unchecks On, which runs this handler with false.
        /// </summary>
        protected void btnNotchOn_CheckedChanged(object sender, EventArgs e)
        {
            ITrace trace = CurrentApp.TraceCollection[getCurrentTraceId()];
            trace.TimeDomain.GateSetup.Notch = btnNotchOn.Checked;
            CurrentApp.Commit();
        }
        /// <summary>
        /// Auto-Extrapolate hides the value spinner and leaves OtherValue untouched, so switching
        /// back to Other reloads the previous value into the spinner.
        /// </summary>
        private void DCTermComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {

            ITrace trace = CurrentApp.TraceCollection[getCurrentTraceId()];
            if (DCTermComboBox.Text == "Auto-Extrapolate")
            {
                DCTermUpDown.Visible = false;
                //Do not set this value in OtherValue, since we are toggling between the two options with AutExtrapolate overwriting OtherValue
                trace.TimeDomain.RangeSetup.DCTerm = MTEnum.TDDCTerm.AutoExtrapolate;
            }
            else
            {

                DCTermUpDown.Visible = true;
                DCTermUpDown.numericUpDown.Text = trace.TimeDomain.RangeSetup.OtherValue.ToString();
                trace.TimeDomain.RangeSetup.DCTerm = MTEnum.TDDCTerm.Other;
            }
            CurrentApp.Commit();
        }
        /// <summary>
        /// Runs when the DC term spinner finalizes a value. The value is stored only while the
        /// combo reads "Other", but Commit runs either way.
        /// </summary>
        protected void dcTerm_SelectionChanged(object sender, EventArgs e)
        {
            ITrace trace = CurrentApp.TraceCollection[getCurrentTraceId()];
            if (DCTermComboBox.Text == "Other")
            {
                trace.TimeDomain.RangeSetup.OtherValue =
                    Convert.ToDouble(DCTermUpDown.numericUpDown.Value);
            }
            CurrentApp.Commit();
        }
        /// <summary>
        /// Copies the selected gate function to trace TrNum without committing; callers commit
        /// afterwards.
        /// </summary>
        protected void UpdateGateSetupFunction(int TrNum)
        {
            ITrace trace = CurrentApp.TraceCollection[TrNum];
            trace.TimeDomain.GateSetup.Function = (MTEnum.TDGateFunctionEnum)gateComboBox.SelectedValue;

        }
        private void gateComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateGateSetupFunction(getCurrentTraceId());
            CurrentApp.Commit();
        }

        /// <summary>
        /// OK removes the saved channel state file if present, so a later Cancel has nothing to
        /// recall. The designer sets the button's DialogResult to OK.
        /// </summary>
        private void btnOkTD_Click(object sender, EventArgs e)
        {
            if(System.IO.File.Exists(@"C:\RendalorVNA\Temp\TDSaveState.chx"))
                System.IO.File.Delete(@"C:\RendalorVNA\Temp\TDSaveState.chx");
        }

        private void btnCancelTD_Click(object sender, EventArgs e)
        {
            // Cancel asks for confirmation first; answering No leaves the dialog open with all
            // changes kept.
            DialogResult dialogResult = MessageBox.Show("Pressing Cancel will lose all the entered information. " +
                                                "Do you want to cancel?", "Warning", 
                                                MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            
            if(dialogResult == DialogResult.Yes)
            {
                // Undo order: restore the user-defined constant first, then the dielectric type.
                // When the type changes, its handler refreshes the value box from that constant
                // and commits. Next the saved channel state is recalled if the file exists,
                // committed and deleted, so it is used once.
                if (((MTEnum.DielectricEnum)this.selectDielectricComboBox.SelectedValue == MTEnum.DielectricEnum.User_Defined))
                {
                    CurrentApp.ReferencePlane.OtherValue = Decimal.ToDouble(this.cachedUserDefinedDielectricValue);
                }
                this.selectDielectricComboBox.SelectedValue = this.cachedDielectric;
                
                //resetting the channel setup
                if (System.IO.File.Exists(@"C:\RendalorVNA\Temp\TDSaveState.chx"))
                {
                    SystemControl.ChannelCollection.ActiveChannel.RecallChannelSetupAndCal(@"C:\RendalorVNA\Temp\TDSaveState.chx");
                    SystemControl.ChannelCollection.ActiveChannel.CurrentApplication.Commit();
                    System.IO.File.Delete(@"C:\RendalorVNA\Temp\TDSaveState.chx");
                }
                
                // Close runs only after a Yes answer.
                Close();
            }
        }
          
        /// <summary>
        /// Copies the selected trace's time-domain setup to the trace numbered in Copy To Trace and
        /// links the two. With trace 1 selected (index 0) and 3 entered, TrNum is 2. Trace 0 gets
        /// CoupledTraceNum 2; trace 2 gets a clone of trace 0's TimeDomain and CoupledTraceNum 0.
        /// Choosing the selected trace itself only commits.
        /// </summary>
        private void btnApplyCoupling_Click(object sender, EventArgs e)
        {
            try
            {
                int TrNum = Decimal.ToInt32(traceNum.Value) - 1;

                if (TrNum != getCurrentTraceId())
                {
                    ITrace trace = CurrentApp.TraceCollection[TrNum];
                    ITrace currTrace = CurrentApp.TraceCollection[getCurrentTraceId()];

                    currTrace.CoupledTraceNum = (MTEnum.TraceEnum)TrNum;

                    //We need to initialize the Trace with new data.
                    trace.TimeDomain.InitializeFromClone(currTrace.TimeDomain);

                    trace.CoupledTraceNum = (MTEnum.TraceEnum)getCurrentTraceId();

                    // These Update methods read the dialog's current controls, not the source
                    // trace, so the target trace receives what is on screen.
                    this.UpdateGateSetupFunction(TrNum);

                    this.UpdateDomainResponse(TrNum);

                    this.UpdateTraceFormat(TrNum);
                    this.UpdatePortPairs(TrNum);
                    this.UpdateTraceResponse(TrNum);
                }
            }
            catch (Exception exc)
            {
                ELWrapper.WriteErrorToEventLog("Exception caught on coupling trace number changed ", exc);
            }
            CurrentApp.Commit();
        }

        #region Methods used to update trace data
        /// <summary>
        /// Stores the displayed-trace count, commits and rebuilds the trace selector, whose list
        /// length follows the new count.
        /// </summary>
        private void displayTraces_ValueChanged(object sender, EventArgs e)
        {

            CurrentApp.TraceCollection.NumberOfDisplayTrace = Decimal.ToInt32(displayTraces.Value);
            CurrentApp.Commit();
            InitTrace();
        }

        /// <summary>
        /// Any text other than "Log Mag &amp; Phase", including an empty selection, stores
        /// PhaseOnly.
        /// </summary>
        private void ExtrapMethodComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ITrace trace = CurrentApp.TraceCollection[getCurrentTraceId()];
                if (ExtrapMethodComboBox.Text == "Log Mag & Phase")
                {
                    trace.TimeDomain.RangeSetup.ExtrapolationMethod = MTEnum.TDExtrapolationMethodType.LogMagAndPhase;
                }
                else
                {
                    trace.TimeDomain.RangeSetup.ExtrapolationMethod = MTEnum.TDExtrapolationMethodType.PhaseOnly;
                }
            }
            catch (Exception exc)
            {
                ELWrapper.WriteErrorToEventLog("Exception caught on ExtrapolationMethod changed ", exc);
            }
            CurrentApp.Commit();
        }
        /// <summary>
        /// Stores the window parameter: KaiserBesselBeta for Kaiser-Bessel, and DolphChebyShevGamma
        /// for every other shape. It then commits and re-reads the impulse width for display.
        /// </summary>
        protected void advSelWSUpDown_ValueChanged(object sender, EventArgs e)
        {
            ITrace trace = CurrentApp.TraceCollection[getCurrentTraceId()];
            try
            {
                if ((MTEnum.TDWindowShapeEnum)WShapeComboBox.SelectedValue == MTEnum.TDWindowShapeEnum.KaiserBessel)
                {
                    trace.TimeDomain.RangeSetup.KaiserBesselBeta = Convert.ToDouble(advSelWSUpDown.Value);
                }
                else
                {
                    trace.TimeDomain.RangeSetup.DolphChebyShevGamma = Convert.ToDouble(advSelWSUpDown.Value);
                }
            }
            catch (Exception exc)
            {
                ELWrapper.WriteErrorToEventLog("Exception caught on KaiserBesselBeta/DolphChebyShevGamma value changed ", exc);
            }

            CurrentApp.Commit();

            this.ImpulseWidthSpinGroup.SetValue(
                ConvertTimeToUnit(trace.TimeDomain.DisplayUnitType, trace.TimeDomain.ImpulseWidth));
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the disposing path releases the designer components; the finalizer path only
            // calls the base.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.btnCancelTD = new System.Windows.Forms.Button();
            this.btnOkTD = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabDomain = new System.Windows.Forms.TabPage();
            this.timeDefnComboBox = new System.Windows.Forms.ComboBox();
            this.displayUnitComboBox = new System.Windows.Forms.ComboBox();
            this.timeDefLabel = new System.Windows.Forms.Label();
            this.displayUnitLabel = new System.Windows.Forms.Label();
            this.responseComboBox = new System.Windows.Forms.ComboBox();
            this.TDPhasorComboBox = new System.Windows.Forms.ComboBox();
            this.domainModeComboBox = new System.Windows.Forms.ComboBox();
            this.tdPhasorLabel = new System.Windows.Forms.Label();
            this.domainModeLabel = new System.Windows.Forms.Label();
            this.tabResponse = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.trFormatLabel = new System.Windows.Forms.Label();
            this.traceFormatComboBox = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.portPairLabel = new System.Windows.Forms.Label();
            this.portPairsComboBox = new System.Windows.Forms.ComboBox();
            this.mixedModeComboBox = new System.Windows.Forms.ComboBox();
            this.btnChange = new System.Windows.Forms.Button();
            this.mixedModeValueLabel = new System.Windows.Forms.Label();
            this.btnMixedMode = new System.Windows.Forms.RadioButton();
            this.btnTransMeasurements = new System.Windows.Forms.RadioButton();
            this.btnReflMeasurement = new System.Windows.Forms.RadioButton();
            this.transMeasmtComboBox = new System.Windows.Forms.ComboBox();
            this.reflnMeasmtComboBox = new System.Windows.Forms.ComboBox();
            this.tabDisplay = new System.Windows.Forms.TabPage();
            this.dielValue = new SolriFen.TextBoxComponents.NumericUpDown();
            this.dielValueLabel = new System.Windows.Forms.Label();
            this.selectDielectricComboBox = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.rangeSetupGroupBox = new System.Windows.Forms.GroupBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.AliasFreeRangeSpinGroup = new SpinGroup();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ImpulseWidthSpinGroup = new SpinGroup();
            this.impulseWidthLabel = new System.Windows.Forms.Label();
            this.ExtrapMethodComboBox = new System.Windows.Forms.ComboBox();
            this.ExtrapMethodLabel = new System.Windows.Forms.Label();
            this.DCTermUpDown = new SpinGroup();
            this.advSelWSUpDown = new SolriFen.TextBoxComponents.NumericUpDown();
            this.DCTermComboBox = new System.Windows.Forms.ComboBox();
            this.WShapeComboBox = new System.Windows.Forms.ComboBox();
            this.AliasLabel = new System.Windows.Forms.Label();
            this.WShapeLabel = new System.Windows.Forms.Label();
            this.DCTermLabel = new System.Windows.Forms.Label();
            this.RSSpanSpinGroup = new SpinGroup();
            this.RSCenterSpinGroup = new SpinGroup();
            this.RSStopSpinGroup = new SpinGroup();
            this.RSStartSpinGroup = new SpinGroup();
            this.spanLabel = new System.Windows.Forms.Label();
            this.centerLabel = new System.Windows.Forms.Label();
            this.stopLabel = new System.Windows.Forms.Label();
            this.startLabel = new System.Windows.Forms.Label();
            this.tabMeasurement = new System.Windows.Forms.TabPage();
            this.dielectricValueLabel = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.gateSetupGroupBox = new System.Windows.Forms.GroupBox();
            this.gateComboBox = new System.Windows.Forms.ComboBox();
            this.advSelGSUpDown = new SolriFen.TextBoxComponents.NumericUpDown();
            this.GShapeComboBox = new System.Windows.Forms.ComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnNotchOff = new System.Windows.Forms.RadioButton();
            this.btnNotchOn = new System.Windows.Forms.RadioButton();
            this.GateShapeLabel = new System.Windows.Forms.Label();
            this.Notchlabel = new System.Windows.Forms.Label();
            this.GateLabel = new System.Windows.Forms.Label();
            this.GSSpanSpinGroup = new SpinGroup();
            this.label2 = new System.Windows.Forms.Label();
            this.GSCenterSpinGroup = new SpinGroup();
            this.label3 = new System.Windows.Forms.Label();
            this.GSStopSpinGroup = new SpinGroup();
            this.GSStartSpinGroup = new SpinGroup();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.numTracesLabel = new System.Windows.Forms.Label();
            this.traceComboBox = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.displayTraces = new SolriFen.TextBoxComponents.NumericUpDown();
            this.btnApplyCoupling = new System.Windows.Forms.Button();
            this.TraceCplGroupBox = new System.Windows.Forms.GroupBox();
            this.traceNum = new SolriFen.TextBoxComponents.NumericUpDown();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabDomain.SuspendLayout();
            this.tabResponse.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabDisplay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dielValue)).BeginInit();
            this.rangeSetupGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advSelWSUpDown)).BeginInit();
            this.tabMeasurement.SuspendLayout();
            this.gateSetupGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advSelGSUpDown)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.displayTraces)).BeginInit();
            this.TraceCplGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.traceNum)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.groupBox3);
            this.scrollablePanel.Controls.Add(this.TraceCplGroupBox);
            this.scrollablePanel.Controls.Add(this.btnCancelTD);
            this.scrollablePanel.Controls.Add(this.btnOkTD);
            this.scrollablePanel.Controls.Add(this.tabControl1);
            this.scrollablePanel.Size = new System.Drawing.Size(469, 458);
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(469, 458);
            this.toolStripContainer.Size = new System.Drawing.Size(469, 458);
            // 
            // btnCancelTD
            // 
            this.btnCancelTD.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnCancelTD.Location = new System.Drawing.Point(229, 425);
            this.btnCancelTD.Name = "btnCancelTD";
            this.btnCancelTD.Size = new System.Drawing.Size(100, 23);
            this.btnCancelTD.TabIndex = 17;
            this.btnCancelTD.Text = "CANCEL";
            this.btnCancelTD.UseVisualStyleBackColor = true;
            this.btnCancelTD.Click += new System.EventHandler(this.btnCancelTD_Click);
            // 
            // btnOkTD
            // 
            this.btnOkTD.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnOkTD.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOkTD.Location = new System.Drawing.Point(123, 425);
            this.btnOkTD.Name = "btnOkTD";
            this.btnOkTD.Size = new System.Drawing.Size(100, 23);
            this.btnOkTD.TabIndex = 16;
            this.btnOkTD.Text = "OK";
            this.btnOkTD.UseVisualStyleBackColor = true;
            this.btnOkTD.Click += new System.EventHandler(this.btnOkTD_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabDomain);
            this.tabControl1.Controls.Add(this.tabResponse);
            this.tabControl1.Controls.Add(this.tabDisplay);
            this.tabControl1.Controls.Add(this.tabMeasurement);
            this.tabControl1.Location = new System.Drawing.Point(10, 48);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(452, 324);
            this.tabControl1.TabIndex = 15;
            // 
            // tabDomain
            // 
            this.tabDomain.Controls.Add(this.timeDefnComboBox);
            this.tabDomain.Controls.Add(this.displayUnitComboBox);
            this.tabDomain.Controls.Add(this.timeDefLabel);
            this.tabDomain.Controls.Add(this.displayUnitLabel);
            this.tabDomain.Controls.Add(this.responseComboBox);
            this.tabDomain.Controls.Add(this.TDPhasorComboBox);
            this.tabDomain.Controls.Add(this.domainModeComboBox);
            this.tabDomain.Controls.Add(this.tdPhasorLabel);
            this.tabDomain.Controls.Add(this.domainModeLabel);
            this.tabDomain.Location = new System.Drawing.Point(4, 22);
            this.tabDomain.Name = "tabDomain";
            this.tabDomain.Padding = new System.Windows.Forms.Padding(3);
            this.tabDomain.Size = new System.Drawing.Size(444, 298);
            this.tabDomain.TabIndex = 0;
            this.tabDomain.Text = "Domain";
            this.tabDomain.UseVisualStyleBackColor = true;
            // 
            // timeDefnComboBox
            // 
            this.timeDefnComboBox.FormattingEnabled = true;
            this.timeDefnComboBox.Location = new System.Drawing.Point(194, 109);
            this.timeDefnComboBox.Name = "timeDefnComboBox";
            this.timeDefnComboBox.Size = new System.Drawing.Size(121, 21);
            this.timeDefnComboBox.TabIndex = 52;
            this.timeDefnComboBox.SelectedIndexChanged += new System.EventHandler(this.timeDefnComboBox_SelectedIndexChanged);
            // 
            // displayUnitComboBox
            // 
            this.displayUnitComboBox.FormattingEnabled = true;
            this.displayUnitComboBox.Items.AddRange(new object[] {
            "Time",
            "Distance"});
            this.displayUnitComboBox.Location = new System.Drawing.Point(194, 79);
            this.displayUnitComboBox.Name = "displayUnitComboBox";
            this.displayUnitComboBox.Size = new System.Drawing.Size(121, 21);
            this.displayUnitComboBox.TabIndex = 51;
            this.displayUnitComboBox.SelectedIndexChanged += new System.EventHandler(this.displayUnitComboBox_SelectedIndexChanged);
            // 
            // timeDefLabel
            // 
            this.timeDefLabel.AutoSize = true;
            this.timeDefLabel.Location = new System.Drawing.Point(11, 117);
            this.timeDefLabel.Name = "timeDefLabel";
            this.timeDefLabel.Size = new System.Drawing.Size(77, 13);
            this.timeDefLabel.TabIndex = 50;
            this.timeDefLabel.Text = "Time Definition";
            // 
            // displayUnitLabel
            // 
            this.displayUnitLabel.AutoSize = true;
            this.displayUnitLabel.Location = new System.Drawing.Point(11, 82);
            this.displayUnitLabel.Name = "displayUnitLabel";
            this.displayUnitLabel.Size = new System.Drawing.Size(63, 13);
            this.displayUnitLabel.TabIndex = 49;
            this.displayUnitLabel.Text = "Display Unit";
            // 
            // responseComboBox
            // 
            this.responseComboBox.FormattingEnabled = true;
            this.responseComboBox.Location = new System.Drawing.Point(194, 45);
            this.responseComboBox.Name = "responseComboBox";
            this.responseComboBox.Size = new System.Drawing.Size(80, 21);
            this.responseComboBox.TabIndex = 18;
            this.responseComboBox.SelectedValueChanged += new System.EventHandler(this.responseComboBox_SelectedIndexChanged);
            // 
            // TDPhasorComboBox
            // 
            this.TDPhasorComboBox.FormattingEnabled = true;
            this.TDPhasorComboBox.Items.AddRange(new object[] {
            "On",
            "Off"});
            this.TDPhasorComboBox.Location = new System.Drawing.Point(194, 45);
            this.TDPhasorComboBox.Name = "TDPhasorComboBox";
            this.TDPhasorComboBox.Size = new System.Drawing.Size(50, 21);
            this.TDPhasorComboBox.TabIndex = 17;
            this.TDPhasorComboBox.Visible = false;
            // 
            // domainModeComboBox
            // 
            this.domainModeComboBox.FormattingEnabled = true;
            this.domainModeComboBox.Location = new System.Drawing.Point(194, 12);
            this.domainModeComboBox.Name = "domainModeComboBox";
            this.domainModeComboBox.Size = new System.Drawing.Size(184, 21);
            this.domainModeComboBox.TabIndex = 16;
            this.domainModeComboBox.SelectedValueChanged += new System.EventHandler(this.domainModeComboBox_SelectedValueChanged);
            // 
            // tdPhasorLabel
            // 
            this.tdPhasorLabel.AutoSize = true;
            this.tdPhasorLabel.Location = new System.Drawing.Point(11, 48);
            this.tdPhasorLabel.Name = "tdPhasorLabel";
            this.tdPhasorLabel.Size = new System.Drawing.Size(144, 13);
            this.tdPhasorLabel.TabIndex = 15;
            this.tdPhasorLabel.Text = "Time Domain Phasor Impulse";
            // 
            // domainModeLabel
            // 
            this.domainModeLabel.AutoSize = true;
            this.domainModeLabel.Location = new System.Drawing.Point(11, 15);
            this.domainModeLabel.Name = "domainModeLabel";
            this.domainModeLabel.Size = new System.Drawing.Size(73, 13);
            this.domainModeLabel.TabIndex = 1;
            this.domainModeLabel.Text = "Domain Mode";
            // 
            // tabResponse
            // 
            this.tabResponse.Controls.Add(this.groupBox2);
            this.tabResponse.Controls.Add(this.groupBox1);
            this.tabResponse.Location = new System.Drawing.Point(4, 22);
            this.tabResponse.Name = "tabResponse";
            this.tabResponse.Padding = new System.Windows.Forms.Padding(3);
            this.tabResponse.Size = new System.Drawing.Size(444, 298);
            this.tabResponse.TabIndex = 1;
            this.tabResponse.Text = "Response and Trace Definition";
            this.tabResponse.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.trFormatLabel);
            this.groupBox2.Controls.Add(this.traceFormatComboBox);
            this.groupBox2.Location = new System.Drawing.Point(6, 140);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(405, 57);
            this.groupBox2.TabIndex = 50;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Trace Definition";
            // 
            // trFormatLabel
            // 
            this.trFormatLabel.AutoSize = true;
            this.trFormatLabel.Location = new System.Drawing.Point(6, 24);
            this.trFormatLabel.Name = "trFormatLabel";
            this.trFormatLabel.Size = new System.Drawing.Size(70, 13);
            this.trFormatLabel.TabIndex = 43;
            this.trFormatLabel.Text = "Trace Format";
            // 
            // traceFormatComboBox
            // 
            this.traceFormatComboBox.FormattingEnabled = true;
            this.traceFormatComboBox.Location = new System.Drawing.Point(163, 21);
            this.traceFormatComboBox.Name = "traceFormatComboBox";
            this.traceFormatComboBox.Size = new System.Drawing.Size(181, 21);
            this.traceFormatComboBox.TabIndex = 46;
            this.traceFormatComboBox.SelectedValueChanged += new System.EventHandler(this.traceFormatComboBox_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.portPairLabel);
            this.groupBox1.Controls.Add(this.portPairsComboBox);
            this.groupBox1.Controls.Add(this.mixedModeComboBox);
            this.groupBox1.Controls.Add(this.btnChange);
            this.groupBox1.Controls.Add(this.mixedModeValueLabel);
            this.groupBox1.Controls.Add(this.btnMixedMode);
            this.groupBox1.Controls.Add(this.btnTransMeasurements);
            this.groupBox1.Controls.Add(this.btnReflMeasurement);
            this.groupBox1.Controls.Add(this.transMeasmtComboBox);
            this.groupBox1.Controls.Add(this.reflnMeasmtComboBox);
            this.groupBox1.Location = new System.Drawing.Point(6, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(405, 131);
            this.groupBox1.TabIndex = 49;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Response";
            // 
            // portPairLabel
            // 
            this.portPairLabel.AutoSize = true;
            this.portPairLabel.Location = new System.Drawing.Point(25, 105);
            this.portPairLabel.Name = "portPairLabel";
            this.portPairLabel.Size = new System.Drawing.Size(52, 13);
            this.portPairLabel.TabIndex = 50;
            this.portPairLabel.Text = "Port Pairs";
            this.portPairLabel.Visible = false;
            // 
            // portPairsComboBox
            // 
            this.portPairsComboBox.FormattingEnabled = true;
            this.portPairsComboBox.Items.AddRange(new object[] {
            "(1:2)",
            "(2:1)"});
            this.portPairsComboBox.Location = new System.Drawing.Point(163, 105);
            this.portPairsComboBox.Name = "portPairsComboBox";
            this.portPairsComboBox.Size = new System.Drawing.Size(121, 21);
            this.portPairsComboBox.TabIndex = 51;
            this.portPairsComboBox.Visible = false;
            this.portPairsComboBox.SelectedIndexChanged += new System.EventHandler(this.portPairsComboBox_SelectedIndexChanged);
            // 
            // mixedModeComboBox
            // 
            this.mixedModeComboBox.FormattingEnabled = true;
            this.mixedModeComboBox.Location = new System.Drawing.Point(163, 82);
            this.mixedModeComboBox.Name = "mixedModeComboBox";
            this.mixedModeComboBox.Size = new System.Drawing.Size(121, 21);
            this.mixedModeComboBox.TabIndex = 44;
            this.mixedModeComboBox.Visible = false;
            this.mixedModeComboBox.SelectedIndexChanged += new System.EventHandler(this.traceResponse_SelectedIndexChanged);
            // 
            // btnChange
            // 
            this.btnChange.Location = new System.Drawing.Point(249, 82);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new System.Drawing.Size(75, 23);
            this.btnChange.TabIndex = 43;
            this.btnChange.Text = "Change...";
            this.btnChange.UseVisualStyleBackColor = true;
            this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
            // 
            // mixedModeValueLabel
            // 
            this.mixedModeValueLabel.AutoSize = true;
            this.mixedModeValueLabel.Location = new System.Drawing.Point(161, 85);
            this.mixedModeValueLabel.Name = "mixedModeValueLabel";
            this.mixedModeValueLabel.Size = new System.Drawing.Size(42, 13);
            this.mixedModeValueLabel.TabIndex = 42;
            this.mixedModeValueLabel.Text = "SD1D1";
            // 
            // btnMixedMode
            // 
            this.btnMixedMode.AutoSize = true;
            this.btnMixedMode.Location = new System.Drawing.Point(3, 80);
            this.btnMixedMode.Name = "btnMixedMode";
            this.btnMixedMode.Size = new System.Drawing.Size(83, 17);
            this.btnMixedMode.TabIndex = 41;
            this.btnMixedMode.TabStop = true;
            this.btnMixedMode.Text = "Mixed Mode";
            this.btnMixedMode.UseVisualStyleBackColor = true;
            this.btnMixedMode.CheckedChanged += new System.EventHandler(this.btnResponse_CheckedChanged);
            // 
            // btnTransMeasurements
            // 
            this.btnTransMeasurements.AutoSize = true;
            this.btnTransMeasurements.Location = new System.Drawing.Point(3, 50);
            this.btnTransMeasurements.Name = "btnTransMeasurements";
            this.btnTransMeasurements.Size = new System.Drawing.Size(158, 17);
            this.btnTransMeasurements.TabIndex = 40;
            this.btnTransMeasurements.TabStop = true;
            this.btnTransMeasurements.Text = "Transmission Measurements";
            this.btnTransMeasurements.UseVisualStyleBackColor = true;
            this.btnTransMeasurements.CheckedChanged += new System.EventHandler(this.btnResponse_CheckedChanged);
            // 
            // btnReflMeasurement
            // 
            this.btnReflMeasurement.AutoSize = true;
            this.btnReflMeasurement.Location = new System.Drawing.Point(3, 20);
            this.btnReflMeasurement.Name = "btnReflMeasurement";
            this.btnReflMeasurement.Size = new System.Drawing.Size(145, 17);
            this.btnReflMeasurement.TabIndex = 39;
            this.btnReflMeasurement.TabStop = true;
            this.btnReflMeasurement.Text = "Reflection Measurements";
            this.btnReflMeasurement.UseVisualStyleBackColor = true;
            this.btnReflMeasurement.CheckedChanged += new System.EventHandler(this.btnResponse_CheckedChanged);
            // 
            // transMeasmtComboBox
            // 
            this.transMeasmtComboBox.FormattingEnabled = true;
            this.transMeasmtComboBox.Location = new System.Drawing.Point(163, 50);
            this.transMeasmtComboBox.Name = "transMeasmtComboBox";
            this.transMeasmtComboBox.Size = new System.Drawing.Size(121, 21);
            this.transMeasmtComboBox.TabIndex = 36;
            this.transMeasmtComboBox.SelectedIndexChanged += new System.EventHandler(this.traceResponse_SelectedIndexChanged);
            // 
            // reflnMeasmtComboBox
            // 
            this.reflnMeasmtComboBox.FormattingEnabled = true;
            this.reflnMeasmtComboBox.Location = new System.Drawing.Point(163, 20);
            this.reflnMeasmtComboBox.Name = "reflnMeasmtComboBox";
            this.reflnMeasmtComboBox.Size = new System.Drawing.Size(121, 21);
            this.reflnMeasmtComboBox.TabIndex = 34;
            this.reflnMeasmtComboBox.SelectedIndexChanged += new System.EventHandler(this.traceResponse_SelectedIndexChanged);
            // 
            // tabDisplay
            // 
            this.tabDisplay.Controls.Add(this.dielValue);
            this.tabDisplay.Controls.Add(this.dielValueLabel);
            this.tabDisplay.Controls.Add(this.selectDielectricComboBox);
            this.tabDisplay.Controls.Add(this.label6);
            this.tabDisplay.Controls.Add(this.rangeSetupGroupBox);
            this.tabDisplay.Location = new System.Drawing.Point(4, 22);
            this.tabDisplay.Name = "tabDisplay";
            this.tabDisplay.Padding = new System.Windows.Forms.Padding(3);
            this.tabDisplay.Size = new System.Drawing.Size(444, 298);
            this.tabDisplay.TabIndex = 2;
            this.tabDisplay.Text = "Range Setup";
            this.tabDisplay.UseVisualStyleBackColor = true;
            // 
            // dielValue
            // 
            this.dielValue.DecimalPlaces = 6;
            this.dielValue.Enabled = false;
            this.dielValue.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.dielValue.IncrementMode = SolriFen.GUIEnum.IncrementMode.mtExactValue;
            this.dielValue.IncrementValueUnits = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Base;
            this.dielValue.KeyboardFilter = null;
            this.dielValue.Location = new System.Drawing.Point(272, 11);
            this.dielValue.Maximum = new decimal(new int[] {
            1316134912,
            2328,
            0,
            65536});
            this.dielValue.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.dielValue.Name = "dielValue";
            this.dielValue.ParamLabel = null;
            this.dielValue.ResolutionIncrementStep = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.dielValue.Size = new System.Drawing.Size(96, 20);
            this.dielValue.TabIndex = 75;
            this.dielValue.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.True;
            this.dielValue.TMType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.dBm;
            this.dielValue.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.dielValue.ValueChanged += new System.EventHandler(this.dielValue_ValueChanged);
            // 
            // dielValueLabel
            // 
            this.dielValueLabel.AutoSize = true;
            this.dielValueLabel.Location = new System.Drawing.Point(232, 11);
            this.dielValueLabel.Name = "dielValueLabel";
            this.dielValueLabel.Size = new System.Drawing.Size(34, 13);
            this.dielValueLabel.TabIndex = 74;
            this.dielValueLabel.Text = "Value";
            // 
            // selectDielectricComboBox
            // 
            this.selectDielectricComboBox.FormattingEnabled = true;
            this.selectDielectricComboBox.Location = new System.Drawing.Point(99, 11);
            this.selectDielectricComboBox.Name = "selectDielectricComboBox";
            this.selectDielectricComboBox.Size = new System.Drawing.Size(121, 21);
            this.selectDielectricComboBox.TabIndex = 73;
            this.selectDielectricComboBox.SelectedValueChanged += new System.EventHandler(this.selectDielectricComboBox_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 11);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(84, 13);
            this.label6.TabIndex = 72;
            this.label6.Text = "Select Dielectric";
            // 
            // rangeSetupGroupBox
            // 
            this.rangeSetupGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rangeSetupGroupBox.Controls.Add(this.panel3);
            this.rangeSetupGroupBox.Controls.Add(this.AliasFreeRangeSpinGroup);
            this.rangeSetupGroupBox.Controls.Add(this.panel1);
            this.rangeSetupGroupBox.Controls.Add(this.ImpulseWidthSpinGroup);
            this.rangeSetupGroupBox.Controls.Add(this.impulseWidthLabel);
            this.rangeSetupGroupBox.Controls.Add(this.ExtrapMethodComboBox);
            this.rangeSetupGroupBox.Controls.Add(this.ExtrapMethodLabel);
            this.rangeSetupGroupBox.Controls.Add(this.DCTermUpDown);
            this.rangeSetupGroupBox.Controls.Add(this.advSelWSUpDown);
            this.rangeSetupGroupBox.Controls.Add(this.DCTermComboBox);
            this.rangeSetupGroupBox.Controls.Add(this.WShapeComboBox);
            this.rangeSetupGroupBox.Controls.Add(this.AliasLabel);
            this.rangeSetupGroupBox.Controls.Add(this.WShapeLabel);
            this.rangeSetupGroupBox.Controls.Add(this.DCTermLabel);
            this.rangeSetupGroupBox.Controls.Add(this.RSSpanSpinGroup);
            this.rangeSetupGroupBox.Controls.Add(this.RSCenterSpinGroup);
            this.rangeSetupGroupBox.Controls.Add(this.RSStopSpinGroup);
            this.rangeSetupGroupBox.Controls.Add(this.RSStartSpinGroup);
            this.rangeSetupGroupBox.Controls.Add(this.spanLabel);
            this.rangeSetupGroupBox.Controls.Add(this.centerLabel);
            this.rangeSetupGroupBox.Controls.Add(this.stopLabel);
            this.rangeSetupGroupBox.Controls.Add(this.startLabel);
            this.rangeSetupGroupBox.Location = new System.Drawing.Point(3, 37);
            this.rangeSetupGroupBox.Name = "rangeSetupGroupBox";
            this.rangeSetupGroupBox.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.rangeSetupGroupBox.Size = new System.Drawing.Size(447, 265);
            this.rangeSetupGroupBox.TabIndex = 71;
            this.rangeSetupGroupBox.TabStop = false;
            this.rangeSetupGroupBox.Text = "Range Setup";
            // 
            // panel3
            // 
            this.panel3.Location = new System.Drawing.Point(293, 232);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(148, 27);
            this.panel3.TabIndex = 66;
            // 
            // AliasFreeRangeSpinGroup
            // 
            this.AliasFreeRangeSpinGroup.AutoSize = true;
            this.AliasFreeRangeSpinGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.AliasFreeRangeSpinGroup.Enabled = false;
            this.AliasFreeRangeSpinGroup.Location = new System.Drawing.Point(106, 232);
            this.AliasFreeRangeSpinGroup.Name = "AliasFreeRangeSpinGroup";
            this.AliasFreeRangeSpinGroup.Size = new System.Drawing.Size(332, 29);
            this.AliasFreeRangeSpinGroup.TabIndex = 65;
            this.AliasFreeRangeSpinGroup.UnitParamLabel = "ImpulseWidth";
            this.AliasFreeRangeSpinGroup.UnitType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.TD_Time;
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(293, 205);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(148, 29);
            this.panel1.TabIndex = 64;
            // 
            // ImpulseWidthSpinGroup
            // 
            this.ImpulseWidthSpinGroup.AutoSize = true;
            this.ImpulseWidthSpinGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ImpulseWidthSpinGroup.Enabled = false;
            this.ImpulseWidthSpinGroup.Location = new System.Drawing.Point(106, 205);
            this.ImpulseWidthSpinGroup.Name = "ImpulseWidthSpinGroup";
            this.ImpulseWidthSpinGroup.Size = new System.Drawing.Size(332, 29);
            this.ImpulseWidthSpinGroup.TabIndex = 63;
            this.ImpulseWidthSpinGroup.UnitParamLabel = "ImpulseWidth";
            this.ImpulseWidthSpinGroup.UnitType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.TD_Time;
            // 
            // impulseWidthLabel
            // 
            this.impulseWidthLabel.AutoSize = true;
            this.impulseWidthLabel.Location = new System.Drawing.Point(3, 210);
            this.impulseWidthLabel.Name = "impulseWidthLabel";
            this.impulseWidthLabel.Size = new System.Drawing.Size(102, 13);
            this.impulseWidthLabel.TabIndex = 62;
            this.impulseWidthLabel.Text = "Impulse Width[3 dB]";
            // 
            // ExtrapMethodComboBox
            // 
            this.ExtrapMethodComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ExtrapMethodComboBox.Enabled = false;
            this.ExtrapMethodComboBox.FormattingEnabled = true;
            this.ExtrapMethodComboBox.Items.AddRange(new object[] {
            "Log Mag & Phase",
            "Phase Only"});
            this.ExtrapMethodComboBox.Location = new System.Drawing.Point(89, 158);
            this.ExtrapMethodComboBox.Name = "ExtrapMethodComboBox";
            this.ExtrapMethodComboBox.Size = new System.Drawing.Size(117, 21);
            this.ExtrapMethodComboBox.TabIndex = 61;
            this.ExtrapMethodComboBox.SelectedIndexChanged += new System.EventHandler(this.ExtrapMethodComboBox_SelectedIndexChanged);
            // 
            // ExtrapMethodLabel
            // 
            this.ExtrapMethodLabel.AutoSize = true;
            this.ExtrapMethodLabel.Location = new System.Drawing.Point(3, 161);
            this.ExtrapMethodLabel.Name = "ExtrapMethodLabel";
            this.ExtrapMethodLabel.Size = new System.Drawing.Size(79, 13);
            this.ExtrapMethodLabel.TabIndex = 60;
            this.ExtrapMethodLabel.Text = "Extrap. Method";
            // 
            // DCTermUpDown
            // 
            this.DCTermUpDown.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.DCTermUpDown.Location = new System.Drawing.Point(212, 130);
            this.DCTermUpDown.Name = "DCTermUpDown";
            this.DCTermUpDown.Size = new System.Drawing.Size(188, 30);
            this.DCTermUpDown.TabIndex = 59;
            this.DCTermUpDown.UnitParamLabel = null;
            this.DCTermUpDown.UnitType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.dBm;
            this.DCTermUpDown.Visible = false;
            // 
            // advSelWSUpDown
            // 
            this.advSelWSUpDown.DecimalPlaces = 3;
            this.advSelWSUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.advSelWSUpDown.IncrementMode = SolriFen.GUIEnum.IncrementMode.mtExactValue;
            this.advSelWSUpDown.IncrementValueUnits = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Base;
            this.advSelWSUpDown.KeyboardFilter = null;
            this.advSelWSUpDown.Location = new System.Drawing.Point(212, 183);
            this.advSelWSUpDown.Maximum = new decimal(new int[] {
            1316134912,
            2328,
            0,
            65536});
            this.advSelWSUpDown.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            65536});
            this.advSelWSUpDown.Name = "advSelWSUpDown";
            this.advSelWSUpDown.ParamLabel = null;
            this.advSelWSUpDown.ResolutionIncrementStep = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.advSelWSUpDown.Size = new System.Drawing.Size(76, 20);
            this.advSelWSUpDown.TabIndex = 58;
            this.advSelWSUpDown.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.True;
            this.advSelWSUpDown.TMType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.dBm;
            this.advSelWSUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.advSelWSUpDown.Visible = false;
            this.advSelWSUpDown.ValueChanged += new System.EventHandler(this.advSelWSUpDown_ValueChanged);
            // 
            // DCTermComboBox
            // 
            this.DCTermComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DCTermComboBox.Enabled = false;
            this.DCTermComboBox.FormattingEnabled = true;
            this.DCTermComboBox.Items.AddRange(new object[] {
            "Auto-Extrapolate",
            "Other"});
            this.DCTermComboBox.Location = new System.Drawing.Point(90, 133);
            this.DCTermComboBox.Name = "DCTermComboBox";
            this.DCTermComboBox.Size = new System.Drawing.Size(116, 21);
            this.DCTermComboBox.TabIndex = 17;
            this.DCTermComboBox.SelectedIndexChanged += new System.EventHandler(this.DCTermComboBox_SelectedIndexChanged);
            // 
            // WShapeComboBox
            // 
            this.WShapeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.WShapeComboBox.FormattingEnabled = true;
            this.WShapeComboBox.Items.AddRange(new object[] {
            "Rectangular",
            "Nominal",
            "Low Side Lobe",
            "Min Side Lobe",
            "Kaiser-Bessel",
            "Dolph-Chebyshev"});
            this.WShapeComboBox.Location = new System.Drawing.Point(90, 183);
            this.WShapeComboBox.Name = "WShapeComboBox";
            this.WShapeComboBox.Size = new System.Drawing.Size(116, 21);
            this.WShapeComboBox.TabIndex = 16;
            this.WShapeComboBox.SelectedIndexChanged += new System.EventHandler(this.WShapeComboBox_SelectedIndexChanged);
            // 
            // AliasLabel
            // 
            this.AliasLabel.AutoSize = true;
            this.AliasLabel.Location = new System.Drawing.Point(3, 237);
            this.AliasLabel.Name = "AliasLabel";
            this.AliasLabel.Size = new System.Drawing.Size(88, 13);
            this.AliasLabel.TabIndex = 14;
            this.AliasLabel.Text = "Alias Free Range";
            // 
            // WShapeLabel
            // 
            this.WShapeLabel.AutoSize = true;
            this.WShapeLabel.Location = new System.Drawing.Point(3, 186);
            this.WShapeLabel.Name = "WShapeLabel";
            this.WShapeLabel.Size = new System.Drawing.Size(80, 13);
            this.WShapeLabel.TabIndex = 13;
            this.WShapeLabel.Text = "Window Shape";
            // 
            // DCTermLabel
            // 
            this.DCTermLabel.AutoSize = true;
            this.DCTermLabel.Location = new System.Drawing.Point(3, 136);
            this.DCTermLabel.Name = "DCTermLabel";
            this.DCTermLabel.Size = new System.Drawing.Size(49, 13);
            this.DCTermLabel.TabIndex = 12;
            this.DCTermLabel.Text = "DC Term";
            // 
            // RSSpanSpinGroup
            // 
            this.RSSpanSpinGroup.AutoSize = true;
            this.RSSpanSpinGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.RSSpanSpinGroup.Location = new System.Drawing.Point(42, 101);
            this.RSSpanSpinGroup.Name = "RSSpanSpinGroup";
            this.RSSpanSpinGroup.Size = new System.Drawing.Size(377, 29);
            this.RSSpanSpinGroup.TabIndex = 11;
            this.RSSpanSpinGroup.UnitParamLabel = "RSSpan";
            this.RSSpanSpinGroup.UnitType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.TD_Time;
            // 
            // RSCenterSpinGroup
            // 
            this.RSCenterSpinGroup.AutoSize = true;
            this.RSCenterSpinGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.RSCenterSpinGroup.Location = new System.Drawing.Point(42, 70);
            this.RSCenterSpinGroup.Name = "RSCenterSpinGroup";
            this.RSCenterSpinGroup.Size = new System.Drawing.Size(380, 29);
            this.RSCenterSpinGroup.TabIndex = 10;
            this.RSCenterSpinGroup.UnitParamLabel = "RSCenter";
            this.RSCenterSpinGroup.UnitType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.TD_Time;
            // 
            // RSStopSpinGroup
            // 
            this.RSStopSpinGroup.AutoSize = true;
            this.RSStopSpinGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.RSStopSpinGroup.Location = new System.Drawing.Point(42, 41);
            this.RSStopSpinGroup.Name = "RSStopSpinGroup";
            this.RSStopSpinGroup.Size = new System.Drawing.Size(380, 29);
            this.RSStopSpinGroup.TabIndex = 9;
            this.RSStopSpinGroup.UnitParamLabel = "RSStop";
            this.RSStopSpinGroup.UnitType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.TD_Time;
            // 
            // RSStartSpinGroup
            // 
            this.RSStartSpinGroup.AutoSize = true;
            this.RSStartSpinGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.RSStartSpinGroup.Location = new System.Drawing.Point(42, 12);
            this.RSStartSpinGroup.Name = "RSStartSpinGroup";
            this.RSStartSpinGroup.Size = new System.Drawing.Size(377, 29);
            this.RSStartSpinGroup.TabIndex = 8;
            this.RSStartSpinGroup.UnitParamLabel = "RSStart";
            this.RSStartSpinGroup.UnitType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.TD_Time;
            // 
            // spanLabel
            // 
            this.spanLabel.AutoSize = true;
            this.spanLabel.Location = new System.Drawing.Point(3, 106);
            this.spanLabel.Name = "spanLabel";
            this.spanLabel.Size = new System.Drawing.Size(32, 13);
            this.spanLabel.TabIndex = 7;
            this.spanLabel.Text = "Span";
            // 
            // centerLabel
            // 
            this.centerLabel.AutoSize = true;
            this.centerLabel.Location = new System.Drawing.Point(3, 75);
            this.centerLabel.Name = "centerLabel";
            this.centerLabel.Size = new System.Drawing.Size(38, 13);
            this.centerLabel.TabIndex = 6;
            this.centerLabel.Text = "Center";
            // 
            // stopLabel
            // 
            this.stopLabel.AutoSize = true;
            this.stopLabel.Location = new System.Drawing.Point(3, 47);
            this.stopLabel.Name = "stopLabel";
            this.stopLabel.Size = new System.Drawing.Size(29, 13);
            this.stopLabel.TabIndex = 5;
            this.stopLabel.Text = "Stop";
            // 
            // startLabel
            // 
            this.startLabel.AutoSize = true;
            this.startLabel.Location = new System.Drawing.Point(3, 18);
            this.startLabel.Name = "startLabel";
            this.startLabel.Size = new System.Drawing.Size(29, 13);
            this.startLabel.TabIndex = 4;
            this.startLabel.Text = "Start";
            // 
            // tabMeasurement
            // 
            this.tabMeasurement.Controls.Add(this.dielectricValueLabel);
            this.tabMeasurement.Controls.Add(this.label7);
            this.tabMeasurement.Controls.Add(this.gateSetupGroupBox);
            this.tabMeasurement.Location = new System.Drawing.Point(4, 22);
            this.tabMeasurement.Name = "tabMeasurement";
            this.tabMeasurement.Padding = new System.Windows.Forms.Padding(3);
            this.tabMeasurement.Size = new System.Drawing.Size(444, 298);
            this.tabMeasurement.TabIndex = 3;
            this.tabMeasurement.Text = "Gate Setup";
            this.tabMeasurement.UseVisualStyleBackColor = true;
            // 
            // dielectricValueLabel
            // 
            this.dielectricValueLabel.AutoSize = true;
            this.dielectricValueLabel.Location = new System.Drawing.Point(73, 11);
            this.dielectricValueLabel.Name = "dielectricValueLabel";
            this.dielectricValueLabel.Size = new System.Drawing.Size(19, 13);
            this.dielectricValueLabel.TabIndex = 73;
            this.dielectricValueLabel.Text = "Air";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(3, 11);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(51, 13);
            this.label7.TabIndex = 72;
            this.label7.Text = "Dielectric";
            // 
            // gateSetupGroupBox
            // 
            this.gateSetupGroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gateSetupGroupBox.Controls.Add(this.gateComboBox);
            this.gateSetupGroupBox.Controls.Add(this.advSelGSUpDown);
            this.gateSetupGroupBox.Controls.Add(this.GShapeComboBox);
            this.gateSetupGroupBox.Controls.Add(this.panel2);
            this.gateSetupGroupBox.Controls.Add(this.GateShapeLabel);
            this.gateSetupGroupBox.Controls.Add(this.Notchlabel);
            this.gateSetupGroupBox.Controls.Add(this.GateLabel);
            this.gateSetupGroupBox.Controls.Add(this.GSSpanSpinGroup);
            this.gateSetupGroupBox.Controls.Add(this.label2);
            this.gateSetupGroupBox.Controls.Add(this.GSCenterSpinGroup);
            this.gateSetupGroupBox.Controls.Add(this.label3);
            this.gateSetupGroupBox.Controls.Add(this.GSStopSpinGroup);
            this.gateSetupGroupBox.Controls.Add(this.GSStartSpinGroup);
            this.gateSetupGroupBox.Controls.Add(this.label4);
            this.gateSetupGroupBox.Controls.Add(this.label5);
            this.gateSetupGroupBox.Location = new System.Drawing.Point(3, 36);
            this.gateSetupGroupBox.Name = "gateSetupGroupBox";
            this.gateSetupGroupBox.Size = new System.Drawing.Size(406, 210);
            this.gateSetupGroupBox.TabIndex = 71;
            this.gateSetupGroupBox.TabStop = false;
            this.gateSetupGroupBox.Text = "Gate Setup";
            // 
            // gateComboBox
            // 
            this.gateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.gateComboBox.FormattingEnabled = true;
            this.gateComboBox.Items.AddRange(new object[] {
            "Minimum",
            "Nominal",
            "Maximum",
            "Wide",
            "Kaiser-Bessel",
            "Dolph-Chebyshev"});
            this.gateComboBox.Location = new System.Drawing.Point(74, 138);
            this.gateComboBox.Name = "gateComboBox";
            this.gateComboBox.Size = new System.Drawing.Size(110, 21);
            this.gateComboBox.TabIndex = 55;
            this.gateComboBox.SelectedValueChanged += new System.EventHandler(this.gateComboBox_SelectedIndexChanged);
            // 
            // advSelGSUpDown
            // 
            this.advSelGSUpDown.DecimalPlaces = 3;
            this.advSelGSUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.advSelGSUpDown.IncrementMode = SolriFen.GUIEnum.IncrementMode.mtExactValue;
            this.advSelGSUpDown.IncrementValueUnits = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Base;
            this.advSelGSUpDown.KeyboardFilter = null;
            this.advSelGSUpDown.Location = new System.Drawing.Point(219, 168);
            this.advSelGSUpDown.Maximum = new decimal(new int[] {
            1316134912,
            2328,
            0,
            65536});
            this.advSelGSUpDown.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            65536});
            this.advSelGSUpDown.Name = "advSelGSUpDown";
            this.advSelGSUpDown.ParamLabel = null;
            this.advSelGSUpDown.ResolutionIncrementStep = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.advSelGSUpDown.Size = new System.Drawing.Size(96, 20);
            this.advSelGSUpDown.TabIndex = 54;
            this.advSelGSUpDown.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.True;
            this.advSelGSUpDown.TMType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.dBm;
            this.advSelGSUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.advSelGSUpDown.Visible = false;
            this.advSelGSUpDown.ValueChanged += new System.EventHandler(this.advSelGSUpDown_ValueChanged);
            // 
            // GShapeComboBox
            // 
            this.GShapeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GShapeComboBox.FormattingEnabled = true;
            this.GShapeComboBox.Items.AddRange(new object[] {
            "Minimum",
            "Nominal",
            "Maximum",
            "Wide",
            "Kaiser-Bessel",
            "Dolph-Chebyshev"});
            this.GShapeComboBox.Location = new System.Drawing.Point(73, 168);
            this.GShapeComboBox.Name = "GShapeComboBox";
            this.GShapeComboBox.Size = new System.Drawing.Size(110, 21);
            this.GShapeComboBox.TabIndex = 18;
            this.GShapeComboBox.SelectedIndexChanged += new System.EventHandler(this.GShapeComboBox_TextChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnNotchOff);
            this.panel2.Controls.Add(this.btnNotchOn);
            this.panel2.Location = new System.Drawing.Point(258, 138);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(98, 25);
            this.panel2.TabIndex = 53;
            // 
            // btnNotchOff
            // 
            this.btnNotchOff.AutoSize = true;
            this.btnNotchOff.Location = new System.Drawing.Point(51, 3);
            this.btnNotchOff.Name = "btnNotchOff";
            this.btnNotchOff.Size = new System.Drawing.Size(39, 17);
            this.btnNotchOff.TabIndex = 1;
            this.btnNotchOff.TabStop = true;
            this.btnNotchOff.Text = "Off";
            this.btnNotchOff.UseVisualStyleBackColor = true;
            // 
            // btnNotchOn
            // 
            this.btnNotchOn.AutoSize = true;
            this.btnNotchOn.Location = new System.Drawing.Point(6, 4);
            this.btnNotchOn.Name = "btnNotchOn";
            this.btnNotchOn.Size = new System.Drawing.Size(39, 17);
            this.btnNotchOn.TabIndex = 0;
            this.btnNotchOn.TabStop = true;
            this.btnNotchOn.Text = "On";
            this.btnNotchOn.UseVisualStyleBackColor = true;
            this.btnNotchOn.CheckedChanged += new System.EventHandler(this.btnNotchOn_CheckedChanged);
            // 
            // GateShapeLabel
            // 
            this.GateShapeLabel.AutoSize = true;
            this.GateShapeLabel.Location = new System.Drawing.Point(6, 168);
            this.GateShapeLabel.Name = "GateShapeLabel";
            this.GateShapeLabel.Size = new System.Drawing.Size(64, 13);
            this.GateShapeLabel.TabIndex = 18;
            this.GateShapeLabel.Text = "Gate Shape";
            // 
            // Notchlabel
            // 
            this.Notchlabel.AutoSize = true;
            this.Notchlabel.Location = new System.Drawing.Point(216, 141);
            this.Notchlabel.Name = "Notchlabel";
            this.Notchlabel.Size = new System.Drawing.Size(36, 13);
            this.Notchlabel.TabIndex = 17;
            this.Notchlabel.Text = "Notch";
            // 
            // GateLabel
            // 
            this.GateLabel.AutoSize = true;
            this.GateLabel.Location = new System.Drawing.Point(3, 141);
            this.GateLabel.Name = "GateLabel";
            this.GateLabel.Size = new System.Drawing.Size(30, 13);
            this.GateLabel.TabIndex = 16;
            this.GateLabel.Text = "Gate";
            // 
            // GSSpanSpinGroup
            // 
            this.GSSpanSpinGroup.AutoSize = true;
            this.GSSpanSpinGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GSSpanSpinGroup.Location = new System.Drawing.Point(42, 103);
            this.GSSpanSpinGroup.Name = "GSSpanSpinGroup";
            this.GSSpanSpinGroup.Size = new System.Drawing.Size(358, 29);
            this.GSSpanSpinGroup.TabIndex = 15;
            this.GSSpanSpinGroup.UnitParamLabel = "GSSpan";
            this.GSSpanSpinGroup.UnitType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.TD_Time;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 108);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Span";
            // 
            // GSCenterSpinGroup
            // 
            this.GSCenterSpinGroup.AutoSize = true;
            this.GSCenterSpinGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GSCenterSpinGroup.Location = new System.Drawing.Point(42, 73);
            this.GSCenterSpinGroup.Name = "GSCenterSpinGroup";
            this.GSCenterSpinGroup.Size = new System.Drawing.Size(358, 29);
            this.GSCenterSpinGroup.TabIndex = 14;
            this.GSCenterSpinGroup.UnitParamLabel = "GSCenter";
            this.GSCenterSpinGroup.UnitType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.TD_Time;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 77);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(38, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Center";
            // 
            // GSStopSpinGroup
            // 
            this.GSStopSpinGroup.AutoSize = true;
            this.GSStopSpinGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GSStopSpinGroup.Location = new System.Drawing.Point(42, 43);
            this.GSStopSpinGroup.Name = "GSStopSpinGroup";
            this.GSStopSpinGroup.Size = new System.Drawing.Size(358, 29);
            this.GSStopSpinGroup.TabIndex = 13;
            this.GSStopSpinGroup.UnitParamLabel = "GSStop";
            this.GSStopSpinGroup.UnitType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.TD_Time;
            // 
            // GSStartSpinGroup
            // 
            this.GSStartSpinGroup.AutoSize = true;
            this.GSStartSpinGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GSStartSpinGroup.Location = new System.Drawing.Point(42, 14);
            this.GSStartSpinGroup.Name = "GSStartSpinGroup";
            this.GSStartSpinGroup.Size = new System.Drawing.Size(358, 29);
            this.GSStartSpinGroup.TabIndex = 12;
            this.GSStartSpinGroup.UnitParamLabel = "GSStart";
            this.GSStartSpinGroup.UnitType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.TD_Time;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 49);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Stop";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Start";
            // 
            // numTracesLabel
            // 
            this.numTracesLabel.AutoSize = true;
            this.numTracesLabel.Location = new System.Drawing.Point(216, 15);
            this.numTracesLabel.Name = "numTracesLabel";
            this.numTracesLabel.Size = new System.Drawing.Size(68, 13);
            this.numTracesLabel.TabIndex = 14;
            this.numTracesLabel.Text = "Active Trace";
            // 
            // traceComboBox
            // 
            this.traceComboBox.FormattingEnabled = true;
            this.traceComboBox.Location = new System.Drawing.Point(290, 11);
            this.traceComboBox.Name = "traceComboBox";
            this.traceComboBox.Size = new System.Drawing.Size(44, 21);
            this.traceComboBox.TabIndex = 13;
            this.traceComboBox.SelectedIndexChanged += new System.EventHandler(this.traceComboBox_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(53, 14);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(95, 13);
            this.label8.TabIndex = 18;
            this.label8.Text = "Number  of Traces";
            // 
            // displayTraces
            // 
            this.displayTraces.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.displayTraces.IncrementMode = SolriFen.GUIEnum.IncrementMode.mtExactValue;
            this.displayTraces.IncrementValueUnits = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Base;
            this.displayTraces.KeyboardFilter = null;
            this.displayTraces.Location = new System.Drawing.Point(154, 12);
            this.displayTraces.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.displayTraces.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.displayTraces.Name = "displayTraces";
            this.displayTraces.ParamLabel = null;
            this.displayTraces.ResolutionIncrementStep = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.displayTraces.Size = new System.Drawing.Size(46, 20);
            this.displayTraces.TabIndex = 77;
            this.displayTraces.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.True;
            this.displayTraces.TMType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.dBm;
            this.displayTraces.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.displayTraces.ValueChanged += new System.EventHandler(this.displayTraces_ValueChanged);
            // 
            // btnApplyCoupling
            // 
            this.btnApplyCoupling.Location = new System.Drawing.Point(60, 16);
            this.btnApplyCoupling.Name = "btnApplyCoupling";
            this.btnApplyCoupling.Size = new System.Drawing.Size(64, 23);
            this.btnApplyCoupling.TabIndex = 81;
            this.btnApplyCoupling.Text = "Apply";
            this.btnApplyCoupling.UseVisualStyleBackColor = true;
            this.btnApplyCoupling.Click += new System.EventHandler(this.btnApplyCoupling_Click);
            // 
            // TraceCplGroupBox
            // 
            this.TraceCplGroupBox.Controls.Add(this.traceNum);
            this.TraceCplGroupBox.Controls.Add(this.btnApplyCoupling);
            this.TraceCplGroupBox.Location = new System.Drawing.Point(164, 378);
            this.TraceCplGroupBox.Name = "TraceCplGroupBox";
            this.TraceCplGroupBox.Size = new System.Drawing.Size(130, 44);
            this.TraceCplGroupBox.TabIndex = 83;
            this.TraceCplGroupBox.TabStop = false;
            this.TraceCplGroupBox.Text = "Copy To Trace";
            // 
            // traceNum
            // 
            this.traceNum.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.traceNum.IncrementMode = SolriFen.GUIEnum.IncrementMode.mtExactValue;
            this.traceNum.IncrementValueUnits = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Base;
            this.traceNum.KeyboardFilter = null;
            this.traceNum.Location = new System.Drawing.Point(8, 19);
            this.traceNum.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.traceNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.traceNum.Name = "traceNum";
            this.traceNum.ParamLabel = null;
            this.traceNum.ResolutionIncrementStep = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.traceNum.Size = new System.Drawing.Size(46, 20);
            this.traceNum.TabIndex = 82;
            this.traceNum.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.True;
            this.traceNum.TMType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.dBm;
            this.traceNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.displayTraces);
            this.groupBox3.Controls.Add(this.numTracesLabel);
            this.groupBox3.Controls.Add(this.traceComboBox);
            this.groupBox3.Location = new System.Drawing.Point(10, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(433, 39);
            this.groupBox3.TabIndex = 84;
            this.groupBox3.TabStop = false;
            // 
            // TDMeasurementSetupCompactDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(469, 458);
            this.Name = "TDMeasurementSetupCompactDlg";
            this.Text = "TDMeasurementSetupCompactDlg";
            this.scrollablePanel.ResumeLayout(false);
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabDomain.ResumeLayout(false);
            this.tabDomain.PerformLayout();
            this.tabResponse.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabDisplay.ResumeLayout(false);
            this.tabDisplay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dielValue)).EndInit();
            this.rangeSetupGroupBox.ResumeLayout(false);
            this.rangeSetupGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advSelWSUpDown)).EndInit();
            this.tabMeasurement.ResumeLayout(false);
            this.tabMeasurement.PerformLayout();
            this.gateSetupGroupBox.ResumeLayout(false);
            this.gateSetupGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advSelGSUpDown)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.displayTraces)).EndInit();
            this.TraceCplGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.traceNum)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
