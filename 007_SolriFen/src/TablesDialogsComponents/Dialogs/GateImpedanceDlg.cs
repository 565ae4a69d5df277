/*
 * Edits the time-domain gate of the active trace: its start and stop impedance settings and its
 * line-loss compensation. It converts between the middle-tier model's base units (seconds, Hz,
 * loss per second) and the units shown in the spinners (ns or mm, GHz). When the control becomes
 * visible, it binds to the active trace's time domain, loads every value into the controls and
 * subscribes to the model's change events, so outside edits flow back into the spinners. Hiding
 * the control unsubscribes. Calculate writes the edits into the gate's Define* values, asks the
 * gate to compute local impedance and shows the result. Save writes them into the live gate
 * values, adds loss and reference frequency, then closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.VNAException;
using AC_MiddleTierPublic.PostProcessing;
using static AC_MiddleTierPublic.MTEnum;
using SolriFen.Globals;
using AC_MiddleTierPublic.Utilities;
using static AC_MiddleTierPublic.Utilities.Terminator;

 
namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Dialog built on BaseDialogControl, which supplies Channels, CurrentApp, SendCommit,
    /// WriteErrorToEventLog and Close as used here.
    /// </summary>
    public class GateImpedanceDlg : BaseDialogControl
    {
        /// <summary>
        /// Time domain of the active trace, captured by UpdateBaseLocalVariables. It stays null
        /// until then, and the button handlers check for that before touching the model.
        /// </summary>
        private ITimeDomain timeDomain = null;
        /// <summary>
        /// Gate setup of timeDomain, assigned together with it. Every read or write of gate
        /// positions, impedances and loss goes through this reference.
        /// </summary>
        private ITimeDomainGate gate = null;

        private Button cancelBtn;
        private Button saveBtn;
        private Button calcBtn;
        private GroupBox gateImpGrpBox;
        private CheckBox gateStartChkBox;
        private Label gateStartLbl;
        private Label startLocalImpLbl;
        private Label startRefImpLbl;
        private Label stopLocalImpLbl;
        private Label stopRefImpLbl;
        private Label gateStopLbl;
        private CheckBox gateStopChkBox;
        private Label freqLbl;
        private Label lossLbl;
        private GroupBox calcLocalImpGrpBox;
        private GroupBox gateStartGrpBox;
        private GroupBox gateStopGrpBox;
        private GroupBox lossGrpBox;
        private NumericUpDown startRefImpNumUpDown;
        private NumericUpDown stopRefImpNumUpDown;
        private NumericUpDown startLocalImpNumUpDown;
        private NumericUpDown stopLocalImpNumUpDown;
        private NumericUpDown freqNumUpDown;
        private NumericUpDown lossNumUpDown;
        private Label label1;
        private NumericUpDown gateStartNumUpDown;
        private NumericUpDown gateStopNumUpDown;
        
        
        // Set this flag to true to disable events
        // being fired while updating contents of this class
        private bool   inUpdatingMTInProcess = false;
        /// <summary>
        /// Cached when the dialog is shown; AllowLocalImpedanceCalc needs it to be true before
        /// local impedance can be calculated.
        /// </summary>
        private bool isHarmonic = false;
        /// <summary>
        /// Blue hint label; UpdateTimeLowPassNote shows it whenever the calculation is not allowed.
        /// </summary>
        private Label TimeLowPassNote;
        private System.ComponentModel.IContainer components = null;

        #region Constructors/Destructors

        /// <summary>
        /// Default Constructor
        /// </summary>
        public GateImpedanceDlg()
        {
            // The designer sets every control's initial state; the model references stay null
            // until the dialog is shown with Channels present.
            InitializeComponent();
            timeDomain = null;
            gate = null;
        }


        #endregion

        protected override void OnVisibleChanged(EventArgs e)
        {
            // The base handler runs first, so Visible already holds the new state that is passed
            // to SubscribeEvents.
            base.OnVisibleChanged(e);

            // Without Channels there is no active channel to read, so showing or hiding does
            // nothing.
            if (Channels != null)
            {
                // Showing subscribes and reloads from the model; hiding unsubscribes, so a hidden
                // dialog ignores model changes.
                SubscribeEvents(this.Visible);
            }
        }

        /// <summary>
        /// On subscribe, the current application and trace are read again, so each show reflects
        /// whatever trace is active at that moment. On unsubscribe, handlers are removed from the
        /// timeDomain captured at the last show. Removing with a freshly created delegate works
        /// because C# delegates compare equal when they target the same method and instance.
        /// </summary>
        protected void SubscribeEvents(bool subscribe)
        {
            if (subscribe == true)
            {
                CurrentApp = Channels.ActiveChannel.CurrentApplication;
                
                // Must run before the note is updated and before the events are attached, because
                // it sets timeDomain, gate and isHarmonic. If the time-domain option or the
                // trace's time domain is missing, timeDomain can remain null, and then nothing is
                // subscribed.
                UpdateBaseLocalVariables();
                // Depends on the isHarmonic and timeDomain values just loaded.
                UpdateTimeLowPassNote();
                if (timeDomain != null)
                {
                    timeDomain.DomainTypeChangedEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.TDModeEnum>>(timeDomain_DomainTypeChangedEvent);
                    timeDomain.GateSetup.StartGateImpedance.LocalImpedanceChangedEvent += new EventHandler<ThreeParamEventArgs<double>>(StartGateImpedance_LocalImpedanceChangedEvent);
                    timeDomain.GateSetup.StartGateImpedance.ModifyGateChangedEvent += new EventHandler<ThreeParamEventArgs<bool>>(StartGateImpedance_ModifyGateChangedEvent);
                    timeDomain.GateSetup.StartGateImpedance.ReferenceImpedanceChangedEvent += new EventHandler<ThreeParamEventArgs<double>>(StartGateImpedance_ReferenceImpedanceChangedEvent);
                    timeDomain.GateSetup.StopGateImpedance.LocalImpedanceChangedEvent += new EventHandler<ThreeParamEventArgs<double>>(StopGateImpedance_LocalImpedanceChangedEvent);
                    timeDomain.GateSetup.StopGateImpedance.ModifyGateChangedEvent += new EventHandler<ThreeParamEventArgs<bool>>(StopGateImpedance_ModifyGateChangedEvent);
                    timeDomain.GateSetup.StopGateImpedance.ReferenceImpedanceChangedEvent += new EventHandler<ThreeParamEventArgs<double>>(StopGateImpedance_ReferenceImpedanceChangedEvent);
                    // Start and stop positions come in through one range event, handled by
                    // GateSetup_RangeChangedEvent, which redraws both gate spinners together.
                    timeDomain.GateSetup.RangeChangedEvent += new EventHandler<SweepRangeEventArgs<double>>(GateSetup_RangeChangedEvent);    
                    timeDomain.GateSetup.LossSetup.LossChangedEvent += new EventHandler<ThreeParamEventArgs<double>>(LossSetup_LossChangedEvent);
                    timeDomain.GateSetup.LossSetup.RefFrequencyChangedEvent += new EventHandler<ThreeParamEventArgs<double>>(LossSetup_RefFrequencyChangedEvent);                    
                }
        }
        else
        {
            // Uses the same timeDomain that was subscribed, provided it was not replaced in
            // between; a null check keeps a hide before any successful bind harmless.
            if (timeDomain != null)
            {
                timeDomain.DomainTypeChangedEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.TDModeEnum>>(timeDomain_DomainTypeChangedEvent);
                timeDomain.GateSetup.StartGateImpedance.LocalImpedanceChangedEvent -= new EventHandler<ThreeParamEventArgs<double>>(StartGateImpedance_LocalImpedanceChangedEvent);
                timeDomain.GateSetup.StartGateImpedance.ModifyGateChangedEvent -= new EventHandler<ThreeParamEventArgs<bool>>(StartGateImpedance_ModifyGateChangedEvent);
                timeDomain.GateSetup.StartGateImpedance.ReferenceImpedanceChangedEvent -= new EventHandler<ThreeParamEventArgs<double>>(StartGateImpedance_ReferenceImpedanceChangedEvent);
                timeDomain.GateSetup.StopGateImpedance.LocalImpedanceChangedEvent -= new EventHandler<ThreeParamEventArgs<double>>(StopGateImpedance_LocalImpedanceChangedEvent);
                timeDomain.GateSetup.StopGateImpedance.ModifyGateChangedEvent -= new EventHandler<ThreeParamEventArgs<bool>>(StopGateImpedance_ModifyGateChangedEvent);
                timeDomain.GateSetup.StopGateImpedance.ReferenceImpedanceChangedEvent -= new EventHandler<ThreeParamEventArgs<double>>(StopGateImpedance_ReferenceImpedanceChangedEvent);
                timeDomain.GateSetup.RangeChangedEvent -= new EventHandler<SweepRangeEventArgs<double>>(GateSetup_RangeChangedEvent);
                timeDomain.GateSetup.LossSetup.LossChangedEvent -= new EventHandler<ThreeParamEventArgs<double>>(LossSetup_LossChangedEvent);
                timeDomain.GateSetup.LossSetup.RefFrequencyChangedEvent -= new EventHandler<ThreeParamEventArgs<double>>(LossSetup_RefFrequencyChangedEvent);
            }
        }
    }

        /// <summary>
        /// Stop reference impedance in ohms, as shown in its spinner. The setter may be called from
        /// a middle-tier event thread, so it marshals through Invoke when needed. The getter reads
        /// the control directly and so must run on the UI thread.
        /// </summary>
        private double StopGateRefImpedance
        {
            set
            {
                MethodInvoker methodInvokerDelegate = delegate
                {
                    UpdateNumericItem(stopRefImpNumUpDown, value);
                };
                if (this.InvokeRequired)
                {
                    this.Invoke(methodInvokerDelegate);
                }
                else
                {
                    UpdateNumericItem(stopRefImpNumUpDown, value);
                }
            }
            get 
            {
                // The spinner goes through the shared rounding helper before Value is read, so the
                // number returned is whatever that helper leaves in the control.
                Globals.HelperClass.PerformNeededRounding(stopRefImpNumUpDown);
	            return Convert.ToDouble(stopRefImpNumUpDown.Value);
            }
        }

        private void StopGateImpedance_ReferenceImpedanceChangedEvent(object sender, ThreeParamEventArgs<double> e)
        {
            // Reads the value back from the gate rather than from the event arguments, so the
            // spinner shows the model's current stop reference impedance.
            StopGateRefImpedance = gate.StopGateImpedance.ReferenceImpedance;
        }

        /// <summary>
        /// Mirrors the Modify Gate Stop checkbox. Setting Checked raises CheckedChanged, which also
        /// enables or disables the stop spinners and the Calculate button.
        /// </summary>
        private bool ModifyGateStop
        {
            set 
            {
                MethodInvoker methodInvokerDelegate = delegate
                {
                    UpdateCheckItem(gateStopChkBox, value);
                };
                if (this.InvokeRequired)
                {
                    this.Invoke(methodInvokerDelegate);
                }
                else
                {
                    UpdateCheckItem(gateStopChkBox, value);
                }
            }
            get { return gateStopChkBox.Checked; }
        }

        private void StopGateImpedance_ModifyGateChangedEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            ModifyGateStop = gate.StopGateImpedance.ModifyGate;
        }

        /// <summary>
        /// Stop local impedance in ohms. It is filled from the model on load and on change events,
        /// and by calcBtn_Click with the calculated result.
        /// </summary>
        private double StopGateLocalImpedance
        {
            set
            {
                MethodInvoker methodInvokerDelegate = delegate
                {
                    UpdateNumericItem(stopLocalImpNumUpDown, value);
                };
                if (this.InvokeRequired)
                {
                    this.Invoke(methodInvokerDelegate);
                }
                else
                {
                    UpdateNumericItem(stopLocalImpNumUpDown, value);
                }

            }
            get 
            { 
                Globals.HelperClass.PerformNeededRounding(stopLocalImpNumUpDown);
                return Convert.ToDouble(stopLocalImpNumUpDown.Value); 
            }
        }

        private void StopGateImpedance_LocalImpedanceChangedEvent(object sender, ThreeParamEventArgs<double> e)
        {
            StopGateLocalImpedance = gate.StopGateImpedance.LocalImpedance;
        }

        private void LossSetup_RefFrequencyChangedEvent(object sender, ThreeParamEventArgs<double> e)
        {
            // The model holds frequency in Hz; the property setter divides by Giga to show GHz.
            ReferenceFrequencyInHz = gate.LossSetup.RefFrequency;
        }

        /// <summary>
        /// Convert.ToDecimal throws OverflowException for NaN, infinity or values beyond decimal
        /// range. NumericUpDown.Value throws ArgumentOutOfRangeException outside the control's
        /// Minimum and Maximum.
        /// </summary>
        private void UpdateNumericItem(NumericUpDown item, double val)
        {
            item.Value = Convert.ToDecimal(val);
        }

        /// <summary>
        /// Converts a model loss value to the display unit before showing it. In time mode the
        /// model value is divided by Giga: 2e9 becomes 2.0000 dB/ns. In distance mode,
        /// UnitConversion converts it using the reference plane's dielectric value. SetLoss
        /// performs the inverse conversion when saving.
        /// </summary>
        private void UpdateLossNumericItem(NumericUpDown item, double val)
        {
            double lossToUpdateVal = 0;
            // timeDomain must already be assigned, which holds once UpdateBaseLocalVariables has
            // bound to a time domain.
            if (timeDomain.DisplayUnitType == TDDisplayUnitEnum.Distance)
            {
                lossToUpdateVal = UnitConversion.ConvertLossTimeToDistanceMKS(val, CurrentApp.ReferencePlane.DielectricVal);
            }
            else
            {
                lossToUpdateVal = val / AC_DataModelConstants.Giga;
            }
            item.Value = Convert.ToDecimal(lossToUpdateVal);
        }

        private void UpdateReferenceFrequencyText(NumericUpDown item, double val)
        {
            // Hz to GHz: 1.5e9 Hz is shown as 1.5000.
            item.Value = Convert.ToDecimal(val / AC_DataModelConstants.Giga);
        }
        
        /// <summary>
        /// Reference frequency in Hz, stored in the spinner in GHz. The getter multiplies by Giga,
        /// so 2.5000 in the spinner returns 2.5e9. The getter is not marshalled and must be called
        /// on the UI thread.
        /// </summary>
        public double ReferenceFrequencyInHz
        {
            get 
            {
                Globals.HelperClass.PerformNeededRounding(freqNumUpDown);
                return Convert.ToDouble(freqNumUpDown.Value) * AC_DataModelConstants.Giga; 
            }
            set
            {
                MethodInvoker methodInvokerDelegate = delegate
                {
                    UpdateReferenceFrequencyText(freqNumUpDown, value);
                };
                if (this.InvokeRequired)
                {
                    this.Invoke(methodInvokerDelegate);
                }
                else
                {
                    UpdateReferenceFrequencyText(freqNumUpDown, value);
                }
            }
        }
        /// <summary>
        /// Loss in display units, either dB/ns or dB/mm depending on the time domain's display
        /// unit. The setter converts from model units through UpdateLossNumericItem. The getter
        /// returns the raw spinner value, which SetLoss converts back.
        /// </summary>
        private double LossInDBPerNSorDBPerMM
        {
            get 
            {
                Globals.HelperClass.PerformNeededRounding(lossNumUpDown);
                return Convert.ToDouble(lossNumUpDown.Value); 
            }
            set
            {
                MethodInvoker methodInvokerDelegate = delegate
                {
                    UpdateLossNumericItem(lossNumUpDown, value);
                };
                if (this.InvokeRequired)
                {
                    this.Invoke(methodInvokerDelegate);
                }
                else
                {
                    UpdateLossNumericItem(lossNumUpDown, value);
                }
            }
        }

        private void LossSetup_LossChangedEvent(object sender, ThreeParamEventArgs<double> e)
        {
            // Unlike the other handlers, this one takes the value from the event arguments instead
            // of reading it back from the gate.
            LossInDBPerNSorDBPerMM = e.ParamValue;
        }

        /// <summary>
        /// MiddleTier Event Handlers
        /// </summary>
        private void GateSetup_RangeChangedEvent(object sender, SweepRangeEventArgs<double> e)
        {
            // Receives the prefix ConvertToCurrentUnit picked for each value; the Convert* helpers
            // below use it to rescale to a fixed mm or ns display.
            Terminator.TerminatorPrefix unit;
            // Ignored while UpdateMTVariables is writing. Otherwise a range event raised by
            // writing the gate start could refill the stop spinner from the model's old stop,
            // before SetGateStop reads it.
            if (inUpdatingMTInProcess == false)
            {
                // Same conversions as UpdateBaseLocalVariables; a change to either copy should be
                // made in both. Distance mode converts seconds to meters through the dielectric
                // value, then to the prefixed unit, then to mm.
                if (timeDomain.DisplayUnitType == TDDisplayUnitEnum.Distance)
                {
                    double mks = UnitConversion.ConvertTimeToDistanceMKS(gate.Start, CurrentApp.ReferencePlane.DielectricVal);
                    double timeInCur = UnitConversion.ConvertToCurrentUnit(mks, Terminator.TerminatorType.Distance, out unit);
                    ConvertDistanceToMm(ref timeInCur, unit);
                    // Written through Text, formatted with the current culture.
                    gateStartNumUpDown.Text = timeInCur.ToString(CultureInfo.CurrentCulture);

                    mks = UnitConversion.ConvertTimeToDistanceMKS(gate.Stop, CurrentApp.ReferencePlane.DielectricVal);
                    timeInCur = UnitConversion.ConvertToCurrentUnit(mks, Terminator.TerminatorType.Distance, out unit);
                    ConvertDistanceToMm(ref timeInCur, unit);
                    gateStopNumUpDown.Text = timeInCur.ToString(CultureInfo.CurrentCulture);
                }
                else
                {
                    // Time mode converts seconds to the prefixed time unit, then to ns. For
                    // example, 2.5e-9 s might come back as 2.5 with the Nano prefix and stay 2.5
                    // ns.
                    double inNsec = UnitConversion.ConvertToCurrentUnit(gate.Start, Terminator.TerminatorType.Time, out unit);
                    ConvertTimeToNs(ref inNsec, unit);
                    gateStartNumUpDown.Text = inNsec.ToString(CultureInfo.CurrentCulture);
                    inNsec = UnitConversion.ConvertToCurrentUnit(gate.Stop, Terminator.TerminatorType.Time, out unit);
                    ConvertTimeToNs(ref inNsec, unit);
                    gateStopNumUpDown.Text = inNsec.ToString(CultureInfo.CurrentCulture);
                }
            }
        }

        /// <summary>
        /// Start reference impedance in ohms. It has the same marshalling and rounding behaviour as
        /// StopGateRefImpedance.
        /// </summary>
        private double StartGateRefImpedance
        {
            set
            {
                MethodInvoker methodInvokerDelegate = delegate
                {
                    UpdateNumericItem(startRefImpNumUpDown, value);
                };
                if (this.InvokeRequired)
                {
                    this.Invoke(methodInvokerDelegate);
                }
                else
                {
                    UpdateNumericItem(startRefImpNumUpDown, value);
                }
            }
            get 
            { 
                Globals.HelperClass.PerformNeededRounding(startRefImpNumUpDown);
                return Convert.ToDouble(startRefImpNumUpDown.Value); 
            }
        }

        private void StartGateImpedance_ReferenceImpedanceChangedEvent(object sender, ThreeParamEventArgs<double> e)
        {
            StartGateRefImpedance = gate.StartGateImpedance.ReferenceImpedance;
        }

        /// <summary>
        /// Setting Checked to a different value raises CheckedChanged, so callers also trigger the
        /// enable and disable logic of that checkbox.
        /// </summary>
        private void UpdateCheckItem(CheckBox item, bool val)
        {
            item.Checked = val;
        }

        /// <summary>
        /// Mirrors the Modify Gate Start checkbox. calcBtn_Click, UpdateGateStartParams and
        /// UpdateCalculateButton all key off it.
        /// </summary>
        private bool ModifyGateStart
        {
            set
            {
                MethodInvoker methodInvokerDelegate = delegate
                {
                    UpdateCheckItem(gateStartChkBox, value);

                };
                if (this.InvokeRequired)
                {
                    this.Invoke(methodInvokerDelegate);
                }
                else
                {
                    UpdateCheckItem(gateStartChkBox, value);
                }
            }
            get { return gateStartChkBox.Checked; }
        }

        private void StartGateImpedance_ModifyGateChangedEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            ModifyGateStart = gate.StartGateImpedance.ModifyGate;
        }

        /// <summary>
        /// Start local impedance in ohms. Like the stop version, it is also refreshed with the
        /// calculated value after Calculate.
        /// </summary>
        private double StartGateLocalImpedance
        {
            set
            {
                MethodInvoker methodInvokerDelegate = delegate
                {
                    UpdateNumericItem(startLocalImpNumUpDown, value);
                };
                if (this.InvokeRequired)
                {
                    this.Invoke(methodInvokerDelegate);
                }
                else
                {
                    UpdateNumericItem(startLocalImpNumUpDown, value);
                }
            }
            get
            {
                Globals.HelperClass.PerformNeededRounding(startLocalImpNumUpDown);
                return Convert.ToDouble(startLocalImpNumUpDown.Value); 
            }
        }

        private void StartGateImpedance_LocalImpedanceChangedEvent(object sender, ThreeParamEventArgs<double> e)
        {
            StartGateLocalImpedance = gate.StartGateImpedance.LocalImpedance;
        }

        private void timeDomain_DomainTypeChangedEvent(object sender, ThreeParamEventArgs<TDModeEnum> e)
        {
            // The domain type feeds AllowLocalImpedanceCalc, so the note's visibility is
            // re-evaluated. The Calculate button state is not updated here.
            UpdateTimeLowPassNote();
        }

        private void UpdateTimeLowPassNote()
        {
            // The note is visible exactly when the calculation is not allowed.
            if (AllowLocalImpedanceCalc() == false)
            {
                TimeLowPassNote.Visible = true;
            }
            else
            {
                TimeLowPassNote.Visible = false;
            }
        }

        /// <summary>
        /// Loads every control from the model. Nothing happens unless the TimeDomain_002 option is
        /// available and the active trace has a time domain; otherwise timeDomain, gate and
        /// isHarmonic keep their previous values. The display unit type chooses both the label
        /// texts and the conversion of gate positions and loss.
        /// </summary>
        protected void UpdateBaseLocalVariables()
        {
            Terminator.TerminatorPrefix unit;
            if (SystemControl.Configuration.OptionsAvailable.TimeDomain_002 == true && CurrentApp.TraceCollection.ActiveTrace.TimeDomain != null)
            {
                timeDomain = CurrentApp.TraceCollection.ActiveTrace.TimeDomain;
                gate = timeDomain.GateSetup;
                isHarmonic = CurrentApp.LinearFrequencySweep.Frequency.IsHarmonicSweep;
                // In distance mode, positions are shown in mm and loss in dB/mm; otherwise they
                // are shown in ns and dB/ns.
                if (timeDomain.DisplayUnitType == TDDisplayUnitEnum.Distance)
                {
                    gateStartLbl.Text = "Gate Start Distance (mm)";
                    gateStopLbl.Text = "Gate Stop Distance (mm)";
                    lossLbl.Text = "Loss (dB/mm)";
                    double mks = UnitConversion.ConvertTimeToDistanceMKS(gate.Start, CurrentApp.ReferencePlane.DielectricVal);
                    double timeInCur = UnitConversion.ConvertToCurrentUnit(mks, Terminator.TerminatorType.Distance, out unit);
                    ConvertDistanceToMm(ref timeInCur, unit);
                    gateStartNumUpDown.Text = timeInCur.ToString(CultureInfo.CurrentCulture);

                    mks = UnitConversion.ConvertTimeToDistanceMKS(gate.Stop, CurrentApp.ReferencePlane.DielectricVal);
                    timeInCur = UnitConversion.ConvertToCurrentUnit(mks, Terminator.TerminatorType.Distance, out unit);
                    ConvertDistanceToMm(ref timeInCur, unit);
                    gateStopNumUpDown.Text = timeInCur.ToString(CultureInfo.CurrentCulture);
                }
                else
                {
                    gateStartLbl.Text = "Gate Start Time (ns)";
                    gateStopLbl.Text = "Gate Stop Time (ns)";
                    lossLbl.Text = "Loss (dB/ns)";
                    double inNsec = UnitConversion.ConvertToCurrentUnit(gate.Start, Terminator.TerminatorType.Time, out unit);
                    ConvertTimeToNs(ref inNsec, unit);
                    gateStartNumUpDown.Text = inNsec.ToString(CultureInfo.CurrentCulture);
                    inNsec = UnitConversion.ConvertToCurrentUnit(gate.Stop, Terminator.TerminatorType.Time, out unit);
                    ConvertTimeToNs(ref inNsec, unit);
                    gateStopNumUpDown.Text = inNsec.ToString(CultureInfo.CurrentCulture);
                }
                
                // Loss is set after the unit branch, so the label and the spinner agree on dB/mm
                // or dB/ns.
                LossInDBPerNSorDBPerMM = gate.LossSetup.Loss;
                StartGateRefImpedance = gate.StartGateImpedance.ReferenceImpedance;
                StartGateLocalImpedance = gate.StartGateImpedance.LocalImpedance;
                StopGateRefImpedance = gate.StopGateImpedance.ReferenceImpedance;
                StopGateLocalImpedance = gate.StopGateImpedance.LocalImpedance;
                // Setting the checkboxes raises their CheckedChanged handlers, which enable or
                // disable each side's spinners to match the model.
                ModifyGateStart = gate.StartGateImpedance.ModifyGate;
                ModifyGateStop = gate.StopGateImpedance.ModifyGate;
                // Called after both checkboxes and isHarmonic are set, since its result depends on
                // them.
                UpdateCalculateButton();
                ReferenceFrequencyInHz = gate.LossSetup.RefFrequency;
                
            }
        }

        /// <summary>
        /// Rescales a prefixed distance to mm. For example, 2.5 with Centi becomes 25 mm, 0.003
        /// with Kilo becomes 3000 mm, and 400 with Micro becomes 0.4 mm. Prefixes not listed leave
        /// the value unchanged.
        /// </summary>
        private void ConvertDistanceToMm(ref double dis, Terminator.TerminatorPrefix unit)
        {
            switch (unit)
            {
                case Terminator.TerminatorPrefix.Giga:
                    dis = dis * AC_DataModelConstants.Tera;
                    break;
                case Terminator.TerminatorPrefix.Mega:
                    dis = dis * AC_DataModelConstants.Giga;
                    break;
                case Terminator.TerminatorPrefix.Kilo:
                    dis = dis * AC_DataModelConstants.Mega;
                    break;
                case Terminator.TerminatorPrefix.None:
                    dis = dis * AC_DataModelConstants.Kilo;
                    break;
                case Terminator.TerminatorPrefix.Centi:
                    dis = dis * 10;
                    break;
                case Terminator.TerminatorPrefix.Milli:
                    break;
                case Terminator.TerminatorPrefix.Micro:
                    dis = dis / AC_DataModelConstants.Kilo;
                    break;
                case Terminator.TerminatorPrefix.Nano:
                    dis = dis * 1e-6;
                    break;
            }
        }

        /// <summary>
        /// Rescales a prefixed time to ns. For example, 1.5 with Micro becomes 1500 ns, and 120
        /// with Pico becomes 0.12 ns. Prefixes not listed leave the value unchanged.
        /// </summary>
        private void ConvertTimeToNs(ref double time, Terminator.TerminatorPrefix unit)
        {
            switch (unit)
            {
                case Terminator.TerminatorPrefix.None:
                    time = time * AC_DataModelConstants.Giga;
                    break;
                case Terminator.TerminatorPrefix.Milli:
                    time = time * AC_DataModelConstants.Mega;
                    break;
                case Terminator.TerminatorPrefix.Micro:
                    time = time * AC_DataModelConstants.Kilo;
                    break;
                case Terminator.TerminatorPrefix.Nano:
                    break;
                case Terminator.TerminatorPrefix.Pico:
                    time = time / AC_DataModelConstants.Kilo;
                    break;
            }
        }
        #region Button Events
        /// <summary>
        /// Writes the edits into the gate's Define* start, stop and impedance values (useDefine
        /// true), not the live ones. It then asks the gate to calculate local impedance and copies
        /// each enabled side's result back into its local impedance spinner. Nothing here saves the
        /// result; Save writes the spinner values into the live gate later.
        /// </summary>
        private void calcBtn_Click(object sender, EventArgs e)
        {
            if (timeDomain != null && gate != null)
            {
                try
                {
                    // The dialog is disabled during the calculation, and the finally block
                    // re-enables it even if an exception is thrown.
                    this.Enabled = false;
                    UpdateGateStartParams(true);
                    UpdateGateStopParams(true);
                    if (ModifyGateStart == true
                        || ModifyGateStop == true)
                    {
                        // Runs only when at least one side is enabled. That side's local impedance
                        // spinner is then refreshed below.
                        gate.CalculateLocalImpedance(true);
                    }
                    if (ModifyGateStart == true)
                    {
                        StartGateLocalImpedance = gate.DefineStartGateImpedance.LocalImpedance;
                    }
                    if (ModifyGateStop == true)
                    {
                        StopGateLocalImpedance = gate.DefineStopGateImpedance.LocalImpedance;
                    }
                }
                catch (VNAArgumentOutOfRangeException outOfRange)
                {
                    // Only the value-out-of-range error code shows a message; other
                    // VNAArgumentOutOfRangeException codes are silently swallowed.
                    if (outOfRange.ErrorCode == ExceptionEnum.ValueIsOutOfRange)
                    {
                        // this message is user friendly enough (rather than give them the erroor message generated
                        // by out of range exception to it
                        MessageBox.Show(this, "Some settings are out of current range allowed and are reverted back to min/max allowed.  Please try selecting 'Calculate Local Impedance' again with appropriate settings. ", "Settings out of range.",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch (Exception ex)
                {
                    // Any other failure is logged rather than shown, and the dialog stays open.
                    WriteErrorToEventLog("Exception caught in UpdateMTVariables of GateImpedance Dlg.", ex);
                }
                finally
                {
                    this.Enabled = true;
                }
            }
            // Set whether or not a calculation ran, including when no time domain is bound.
            SendCommit = true;
        }

        private void saveBtn_Click(object sender, EventArgs e)
        {
           
            // Without a bound time domain, the dialog closes without writing anything.
            if (timeDomain != null && gate != null)
            {
                UpdateMTVariables();
            }
            this.Close();
        }

        private void cancelBtn_Click(object sender, EventArgs e)
        {
            // Closes without writing; spinner edits are discarded, and the model keeps its values.
            this.Close();
        }
        #endregion

        /// <summary>
        /// Marshals to the UI thread if it is raised off-thread, then updates the start-side enable
        /// state and the Calculate button.
        /// </summary>
        private void gateStartChkBox_CheckedChanged(object sender, EventArgs e)
        {
            MethodInvoker methodInvokerDelegate = delegate
            {
                UpdateGateAndCalcuateButton();
            };
            if (this.InvokeRequired)
            {
                this.Invoke(methodInvokerDelegate);
            }
            else
            {
                UpdateGateAndCalcuateButton();
            }
        }

        private void UpdateGateAndCalcuateButton()
        {
            UpdateGateEnabledItem();
            UpdateCalculateButton();
        }

        /// <summary>
        /// A side's gate position, local impedance and reference impedance spinners are enabled
        /// exactly when its Modify checkbox is checked.
        /// </summary>
        private void UpdateGateEnabledItem()
        {
            if (ModifyGateStart == true)
            {
                gateStartNumUpDown.Enabled = true;
                startLocalImpNumUpDown.Enabled = true;
                startRefImpNumUpDown.Enabled = true;
            }
            else
            {
                gateStartNumUpDown.Enabled = false;
                startLocalImpNumUpDown.Enabled = false;
                startRefImpNumUpDown.Enabled = false;
            }
        }

        /// <summary>
        /// Allowed only for a harmonic sweep whose time-domain mode is Time or TimeLowpass; a null
        /// timeDomain gives false.
        /// </summary>
        private bool AllowLocalImpedanceCalc()
        {
            bool isAllow = false;
            if (timeDomain != null)
            {

                TDModeEnum mode = timeDomain.DomainType;
                if (isHarmonic && (mode == TDModeEnum.TimeLowpass || mode == TDModeEnum.Time))
                {
                    isAllow = true;
                }
            }
            return isAllow;
        }

        /// <summary>
        /// Calculate needs the calculation to be allowed and at least one side to be modified. For
        /// example, a harmonic sweep in Time mode with only Modify Gate Stop checked enables it,
        /// while the same settings on a non-harmonic sweep disable it.
        /// </summary>
        private void UpdateCalculateButton()
        {
            if (timeDomain != null)
            {
                if (AllowLocalImpedanceCalc() == true 
                    && (ModifyGateStart == true 
                    || ModifyGateStop == true))
                {
                    calcBtn.Enabled = true;
                }
                else
                {
                    calcBtn.Enabled = false;
                }
            }
            else
            {
                calcBtn.Enabled = false;
            }
        }

        /// <summary>
        /// Stop-side counterpart of UpdateGateEnabledItem. It runs inline without the Invoke check
        /// used by the start handler.
        /// </summary>
        private void gateStopChkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (ModifyGateStop == true)
            {
                gateStopNumUpDown.Enabled = true;
                stopLocalImpNumUpDown.Enabled = true;
                stopRefImpNumUpDown.Enabled = true;
            }
            else
            {
                gateStopNumUpDown.Enabled = false;
                stopLocalImpNumUpDown.Enabled = false;
                stopRefImpNumUpDown.Enabled = false;
            }
            UpdateCalculateButton();
        }

        /// <summary>
        /// Picks the live StartGateImpedance or, for Calculate, DefineStartGateImpedance. When
        /// modifying, both gate positions are written first, then the reference and local
        /// impedances. When not modifying, only ModifyGate is cleared, and the gate positions are
        /// left as they are.
        /// </summary>
        private void UpdateGateStartParams(bool useDefine)
        {

            IGateImpedance gateImpedance = gate.StartGateImpedance;
            if (useDefine == true)
            {
                gateImpedance = gate.DefineStartGateImpedance;
            }
            if (ModifyGateStart == true)
            {
                // Both positions are written, so the gate span always matches the two spinners. If
                // both sides are modified, UpdateGateStopParams writes the same positions again.
                SetGateStart(useDefine);
                SetGateStop(useDefine);
                gateImpedance.ModifyGate = true;
                gateImpedance.ReferenceImpedance = StartGateRefImpedance;
                gateImpedance.LocalImpedance = StartGateLocalImpedance;
            }
            else
            {
                gateImpedance.ModifyGate = false;
            }
        }


        /// <summary>
        /// Mirror of UpdateGateStartParams for the stop side, using StopGateImpedance or
        /// DefineStopGateImpedance.
        /// </summary>
        private void UpdateGateStopParams(bool useDefine)
        {
            IGateImpedance gateImpedance = gate.StopGateImpedance;
            if (useDefine == true)
            {
                gateImpedance = gate.DefineStopGateImpedance;
            }
            if (ModifyGateStop == true)
            {
                SetGateStart(useDefine);
                SetGateStop(useDefine);
                gateImpedance.ModifyGate = true;
                gateImpedance.ReferenceImpedance = StopGateRefImpedance;
                gateImpedance.LocalImpedance = StopGateLocalImpedance;
            }
            else
            {
                gateImpedance.ModifyGate = false;
            }
        }

        /// <summary>
        /// Saves every edit into the live gate: both impedance sides, then reference frequency,
        /// then loss. An out-of-range error stops the remaining writes at the failing one, while
        /// earlier writes stay applied.
        /// </summary>
        private void UpdateMTVariables()
        {
            try
            {
                inUpdatingMTInProcess = true;
                // The model is told that several gate variables are about to change together. This
                // flag is cleared in the finally block, whether or not the update succeeds.
                gate.UpdatingMultipeGateVariables = true;

                // Start before stop, so that when both sides are modified the stop side writes
                // last.
                UpdateGateStartParams(false);
                UpdateGateStopParams(false);
                gate.LossSetup.RefFrequency = ReferenceFrequencyInHz;
                SetLoss();
            }
            catch (VNAArgumentOutOfRangeException outOfRange)
            {
                // As in calcBtn_Click, other error codes are swallowed without a message.
                if (outOfRange.ErrorCode == ExceptionEnum.ValueIsOutOfRange)
                {
                    // this message is user friendly enough (rather than give them the erroor message generated
                    // by out of range exception to it
                    MessageBox.Show(this, "Some settings are out of current range allowed and are reverted back to min/max allowed. ", "Settings out of range.",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in UpdateMTVariables of GateImpedance Dlg.", ex);
            }
            finally
            {
                // Both flags are cleared in every outcome, so range events update the spinners
                // again afterwards.
                gate.UpdatingMultipeGateVariables = false;
                inUpdatingMTInProcess = false;
            }
            // Set after every save attempt, including one that failed.
            SendCommit = true;
           
        }

        /// <summary>
        /// Keeps start below stop while the start side is enabled. Raising start to 5.0000 with
        /// stop at 4.5000 pushes stop to 5.0010. The stop handler then sees start &lt; stop and
        /// changes nothing further.
        /// </summary>
        private void gateStartNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (gateStartChkBox.Checked)
                if (gateStartNumUpDown.Value >= gateStopNumUpDown.Value)
                    gateStopNumUpDown.Value = gateStartNumUpDown.Value + (decimal)1e-3;
        }

        /// <summary>
        /// Symmetric rule for the stop side: lowering stop to 2.0000 with start at 2.5000 pulls
        /// start to 1.9990.
        /// </summary>
        private void gateStopNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (gateStopChkBox.Checked)
                if (gateStartNumUpDown.Value >= gateStopNumUpDown.Value)
                    gateStartNumUpDown.Value = gateStopNumUpDown.Value - (decimal)1e-3;
        }

        /// <summary>
        /// Converts the start spinner to seconds for the model. In distance mode, mm is divided by
        /// 1000 to get meters, then converted to time with the dielectric value. In time mode, ns
        /// is divided by Giga, so 2.5 ns becomes 2.5e-9 s. useDefine chooses DefineStart, used by
        /// Calculate, or the live Start.
        /// </summary>
        private void SetGateStart(bool useDefine)
        {
            Globals.HelperClass.PerformNeededRounding(gateStartNumUpDown);
            double start = (double)gateStartNumUpDown.Value;
            double startData = 0;
            if (timeDomain.DisplayUnitType == TDDisplayUnitEnum.Distance)
            {
                startData = UnitConversion.ConvertDistanceToTimeMKS(start / 1000, CurrentApp.ReferencePlane.DielectricVal);
            }
            else
            {
                startData = start / AC_DataModelConstants.Giga;
            }
            if (useDefine == true)
            {
                gate.DefineStart = startData;
            }
            else
            {
                gate.Start = startData;
            }
        }

        /// <summary>
        /// Stop-side counterpart of SetGateStart, writing DefineStop or Stop with the same unit
        /// conversion.
        /// </summary>
        private void SetGateStop(bool useDefine)
        {
            Globals.HelperClass.PerformNeededRounding(gateStopNumUpDown);
            double stop = (double)gateStopNumUpDown.Value;
            double stopData = 0;
            if (timeDomain.DisplayUnitType == TDDisplayUnitEnum.Distance)
            {
                stopData = UnitConversion.ConvertDistanceToTimeMKS(stop / 1000, CurrentApp.ReferencePlane.DielectricVal);
            }
            else
            {
                stopData = stop / AC_DataModelConstants.Giga;
            }
            if (useDefine == true)
            {
                gate.DefineStop = stopData;
            }
            else
            {
                gate.Stop = stopData;
            }
        }

        /// <summary>
        /// Inverse of UpdateLossNumericItem. In time mode, dB/ns is multiplied by Giga, so 2.0000
        /// dB/ns is stored as 2e9. In distance mode, dB/mm is converted to time units with the
        /// dielectric value.
        /// </summary>
        private void SetLoss()
        {
            double loss = LossInDBPerNSorDBPerMM;
            if (timeDomain.DisplayUnitType == TDDisplayUnitEnum.Distance)
            {
                gate.LossSetup.Loss = UnitConversion.ConvertLossDistanceToTimeMKS(loss, CurrentApp.ReferencePlane.DielectricVal);
            }
            else
            {
                gate.LossSetup.Loss = loss * AC_DataModelConstants.Giga;
            }
        }

        /// <summary>
        /// Visual Studio Code, not changeable.
        /// </summary>
        #region Designer Generated Code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases designer-created components only on an explicit Dispose; the base class
            // then disposes its own resources.
            if (disposing && (components != null))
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GateImpedanceDlg));
            this.gateImpGrpBox = new System.Windows.Forms.GroupBox();
            this.calcLocalImpGrpBox = new System.Windows.Forms.GroupBox();
            this.TimeLowPassNote = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gateStopGrpBox = new System.Windows.Forms.GroupBox();
            this.gateStopNumUpDown = new System.Windows.Forms.NumericUpDown();
            this.stopLocalImpNumUpDown = new System.Windows.Forms.NumericUpDown();
            this.stopRefImpNumUpDown = new System.Windows.Forms.NumericUpDown();
            this.gateStopChkBox = new System.Windows.Forms.CheckBox();
            this.stopRefImpLbl = new System.Windows.Forms.Label();
            this.gateStopLbl = new System.Windows.Forms.Label();
            this.stopLocalImpLbl = new System.Windows.Forms.Label();
            this.gateStartGrpBox = new System.Windows.Forms.GroupBox();
            this.gateStartNumUpDown = new System.Windows.Forms.NumericUpDown();
            this.startLocalImpNumUpDown = new System.Windows.Forms.NumericUpDown();
            this.gateStartLbl = new System.Windows.Forms.Label();
            this.startRefImpLbl = new System.Windows.Forms.Label();
            this.startLocalImpLbl = new System.Windows.Forms.Label();
            this.startRefImpNumUpDown = new System.Windows.Forms.NumericUpDown();
            this.gateStartChkBox = new System.Windows.Forms.CheckBox();
            this.calcBtn = new System.Windows.Forms.Button();
            this.lossGrpBox = new System.Windows.Forms.GroupBox();
            this.lossNumUpDown = new System.Windows.Forms.NumericUpDown();
            this.freqNumUpDown = new System.Windows.Forms.NumericUpDown();
            this.lossLbl = new System.Windows.Forms.Label();
            this.freqLbl = new System.Windows.Forms.Label();
            this.saveBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.gateImpGrpBox.SuspendLayout();
            this.calcLocalImpGrpBox.SuspendLayout();
            this.gateStopGrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gateStopNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stopLocalImpNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stopRefImpNumUpDown)).BeginInit();
            this.gateStartGrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gateStartNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startLocalImpNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startRefImpNumUpDown)).BeginInit();
            this.lossGrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lossNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.freqNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.cancelBtn);
            this.scrollablePanel.Controls.Add(this.saveBtn);
            this.scrollablePanel.Controls.Add(this.gateImpGrpBox);
            this.scrollablePanel.Size = new System.Drawing.Size(835, 573);
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(835, 573);
            this.toolStripContainer.Size = new System.Drawing.Size(835, 573);
            // 
            // gateImpGrpBox
            // 
            this.gateImpGrpBox.Controls.Add(this.calcLocalImpGrpBox);
            this.gateImpGrpBox.Controls.Add(this.lossGrpBox);
            this.gateImpGrpBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gateImpGrpBox.Location = new System.Drawing.Point(19, 22);
            this.gateImpGrpBox.Name = "gateImpGrpBox";
            this.gateImpGrpBox.Size = new System.Drawing.Size(790, 471);
            this.gateImpGrpBox.TabIndex = 0;
            this.gateImpGrpBox.TabStop = false;
            this.gateImpGrpBox.Text = "Gate Impedance Modifications";
            // 
            // calcLocalImpGrpBox
            // 
            this.calcLocalImpGrpBox.Controls.Add(this.TimeLowPassNote);
            this.calcLocalImpGrpBox.Controls.Add(this.label1);
            this.calcLocalImpGrpBox.Controls.Add(this.gateStopGrpBox);
            this.calcLocalImpGrpBox.Controls.Add(this.gateStartGrpBox);
            this.calcLocalImpGrpBox.Controls.Add(this.calcBtn);
            this.calcLocalImpGrpBox.Location = new System.Drawing.Point(17, 29);
            this.calcLocalImpGrpBox.Name = "calcLocalImpGrpBox";
            this.calcLocalImpGrpBox.Size = new System.Drawing.Size(751, 342);
            this.calcLocalImpGrpBox.TabIndex = 26;
            this.calcLocalImpGrpBox.TabStop = false;
            // 
            // TimeLowPassNote
            // 
            this.TimeLowPassNote.AutoSize = true;
            this.TimeLowPassNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TimeLowPassNote.ForeColor = System.Drawing.Color.Blue;
            this.TimeLowPassNote.Location = new System.Drawing.Point(180, 320);
            this.TimeLowPassNote.MaximumSize = new System.Drawing.Size(800, 0);
            this.TimeLowPassNote.Name = "TimeLowPassNote";
            this.TimeLowPassNote.Size = new System.Drawing.Size(428, 13);
            this.TimeLowPassNote.TabIndex = 5;
            this.TimeLowPassNote.Text = "(*Only available with Time, Low Pass or Frequency with Time Gate with Harmonic Swe" +
                "ep)";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(19, 20);
            this.label1.MaximumSize = new System.Drawing.Size(800, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(701, 26);
            this.label1.TabIndex = 4;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // gateStopGrpBox
            // 
            this.gateStopGrpBox.Controls.Add(this.gateStopNumUpDown);
            this.gateStopGrpBox.Controls.Add(this.stopLocalImpNumUpDown);
            this.gateStopGrpBox.Controls.Add(this.stopRefImpNumUpDown);
            this.gateStopGrpBox.Controls.Add(this.gateStopChkBox);
            this.gateStopGrpBox.Controls.Add(this.stopRefImpLbl);
            this.gateStopGrpBox.Controls.Add(this.gateStopLbl);
            this.gateStopGrpBox.Controls.Add(this.stopLocalImpLbl);
            this.gateStopGrpBox.Location = new System.Drawing.Point(385, 50);
            this.gateStopGrpBox.Name = "gateStopGrpBox";
            this.gateStopGrpBox.Size = new System.Drawing.Size(349, 229);
            this.gateStopGrpBox.TabIndex = 1;
            this.gateStopGrpBox.TabStop = false;
            // 
            // gateStopNumUpDown
            // 
            this.gateStopNumUpDown.DecimalPlaces = 4;
            this.gateStopNumUpDown.Enabled = false;
            this.gateStopNumUpDown.Location = new System.Drawing.Point(215, 65);
            this.gateStopNumUpDown.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.gateStopNumUpDown.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.gateStopNumUpDown.Name = "gateStopNumUpDown";
            this.gateStopNumUpDown.Size = new System.Drawing.Size(120, 24);
            this.gateStopNumUpDown.TabIndex = 20;
            this.gateStopNumUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.gateStopNumUpDown.ValueChanged += new System.EventHandler(this.gateStopNumUpDown_ValueChanged);
            // 
            // stopLocalImpNumUpDown
            // 
            this.stopLocalImpNumUpDown.DecimalPlaces = 3;
            this.stopLocalImpNumUpDown.Enabled = false;
            this.stopLocalImpNumUpDown.Location = new System.Drawing.Point(215, 179);
            this.stopLocalImpNumUpDown.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.stopLocalImpNumUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.stopLocalImpNumUpDown.Name = "stopLocalImpNumUpDown";
            this.stopLocalImpNumUpDown.Size = new System.Drawing.Size(120, 24);
            this.stopLocalImpNumUpDown.TabIndex = 3;
            this.stopLocalImpNumUpDown.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // stopRefImpNumUpDown
            // 
            this.stopRefImpNumUpDown.DecimalPlaces = 3;
            this.stopRefImpNumUpDown.Enabled = false;
            this.stopRefImpNumUpDown.Location = new System.Drawing.Point(215, 121);
            this.stopRefImpNumUpDown.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.stopRefImpNumUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.stopRefImpNumUpDown.Name = "stopRefImpNumUpDown";
            this.stopRefImpNumUpDown.Size = new System.Drawing.Size(120, 24);
            this.stopRefImpNumUpDown.TabIndex = 2;
            this.stopRefImpNumUpDown.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // gateStopChkBox
            // 
            this.gateStopChkBox.AutoSize = true;
            this.gateStopChkBox.Location = new System.Drawing.Point(13, 19);
            this.gateStopChkBox.Name = "gateStopChkBox";
            this.gateStopChkBox.Size = new System.Drawing.Size(142, 22);
            this.gateStopChkBox.TabIndex = 7;
            this.gateStopChkBox.Text = "Modify Gate Stop";
            this.gateStopChkBox.UseVisualStyleBackColor = true;
            this.gateStopChkBox.CheckedChanged += new System.EventHandler(this.gateStopChkBox_CheckedChanged);
            // 
            // stopRefImpLbl
            // 
            this.stopRefImpLbl.AutoSize = true;
            this.stopRefImpLbl.Location = new System.Drawing.Point(7, 123);
            this.stopRefImpLbl.Name = "stopRefImpLbl";
            this.stopRefImpLbl.Size = new System.Drawing.Size(204, 18);
            this.stopRefImpLbl.TabIndex = 11;
            this.stopRefImpLbl.Text = "Reference Impedance (ohms)";
            // 
            // gateStopLbl
            // 
            this.gateStopLbl.AutoSize = true;
            this.gateStopLbl.Location = new System.Drawing.Point(7, 67);
            this.gateStopLbl.Name = "gateStopLbl";
            this.gateStopLbl.Size = new System.Drawing.Size(142, 18);
            this.gateStopLbl.TabIndex = 9;
            this.gateStopLbl.Text = "Gate Stop Time (ns)";
            // 
            // stopLocalImpLbl
            // 
            this.stopLocalImpLbl.AutoSize = true;
            this.stopLocalImpLbl.Location = new System.Drawing.Point(7, 179);
            this.stopLocalImpLbl.Name = "stopLocalImpLbl";
            this.stopLocalImpLbl.Size = new System.Drawing.Size(172, 18);
            this.stopLocalImpLbl.TabIndex = 13;
            this.stopLocalImpLbl.Text = "Local Impedance (ohms)";
            // 
            // gateStartGrpBox
            // 
            this.gateStartGrpBox.Controls.Add(this.gateStartNumUpDown);
            this.gateStartGrpBox.Controls.Add(this.startLocalImpNumUpDown);
            this.gateStartGrpBox.Controls.Add(this.gateStartLbl);
            this.gateStartGrpBox.Controls.Add(this.startRefImpLbl);
            this.gateStartGrpBox.Controls.Add(this.startLocalImpLbl);
            this.gateStartGrpBox.Controls.Add(this.startRefImpNumUpDown);
            this.gateStartGrpBox.Controls.Add(this.gateStartChkBox);
            this.gateStartGrpBox.Location = new System.Drawing.Point(14, 50);
            this.gateStartGrpBox.Name = "gateStartGrpBox";
            this.gateStartGrpBox.Size = new System.Drawing.Size(349, 229);
            this.gateStartGrpBox.TabIndex = 0;
            this.gateStartGrpBox.TabStop = false;
            // 
            // gateStartNumUpDown
            // 
            this.gateStartNumUpDown.DecimalPlaces = 4;
            this.gateStartNumUpDown.Enabled = false;
            this.gateStartNumUpDown.Location = new System.Drawing.Point(214, 65);
            this.gateStartNumUpDown.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.gateStartNumUpDown.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.gateStartNumUpDown.Name = "gateStartNumUpDown";
            this.gateStartNumUpDown.Size = new System.Drawing.Size(120, 24);
            this.gateStartNumUpDown.TabIndex = 19;
            this.gateStartNumUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.gateStartNumUpDown.ValueChanged += new System.EventHandler(this.gateStartNumUpDown_ValueChanged);
            // 
            // startLocalImpNumUpDown
            // 
            this.startLocalImpNumUpDown.DecimalPlaces = 3;
            this.startLocalImpNumUpDown.Enabled = false;
            this.startLocalImpNumUpDown.Location = new System.Drawing.Point(214, 179);
            this.startLocalImpNumUpDown.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.startLocalImpNumUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.startLocalImpNumUpDown.Name = "startLocalImpNumUpDown";
            this.startLocalImpNumUpDown.Size = new System.Drawing.Size(120, 24);
            this.startLocalImpNumUpDown.TabIndex = 2;
            this.startLocalImpNumUpDown.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // gateStartLbl
            // 
            this.gateStartLbl.AutoSize = true;
            this.gateStartLbl.Location = new System.Drawing.Point(6, 67);
            this.gateStartLbl.Name = "gateStartLbl";
            this.gateStartLbl.Size = new System.Drawing.Size(142, 18);
            this.gateStartLbl.TabIndex = 2;
            this.gateStartLbl.Text = "Gate Start Time (ns)";
            // 
            // startRefImpLbl
            // 
            this.startRefImpLbl.AutoSize = true;
            this.startRefImpLbl.Location = new System.Drawing.Point(6, 123);
            this.startRefImpLbl.Name = "startRefImpLbl";
            this.startRefImpLbl.Size = new System.Drawing.Size(204, 18);
            this.startRefImpLbl.TabIndex = 4;
            this.startRefImpLbl.Text = "Reference Impedance (ohms)";
            // 
            // startLocalImpLbl
            // 
            this.startLocalImpLbl.AutoSize = true;
            this.startLocalImpLbl.Location = new System.Drawing.Point(6, 179);
            this.startLocalImpLbl.Name = "startLocalImpLbl";
            this.startLocalImpLbl.Size = new System.Drawing.Size(172, 18);
            this.startLocalImpLbl.TabIndex = 6;
            this.startLocalImpLbl.Text = "Local Impedance (ohms)";
            // 
            // startRefImpNumUpDown
            // 
            this.startRefImpNumUpDown.DecimalPlaces = 3;
            this.startRefImpNumUpDown.Enabled = false;
            this.startRefImpNumUpDown.Location = new System.Drawing.Point(214, 121);
            this.startRefImpNumUpDown.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.startRefImpNumUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.startRefImpNumUpDown.Name = "startRefImpNumUpDown";
            this.startRefImpNumUpDown.Size = new System.Drawing.Size(120, 24);
            this.startRefImpNumUpDown.TabIndex = 1;
            this.startRefImpNumUpDown.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // gateStartChkBox
            // 
            this.gateStartChkBox.AutoSize = true;
            this.gateStartChkBox.Location = new System.Drawing.Point(13, 19);
            this.gateStartChkBox.Name = "gateStartChkBox";
            this.gateStartChkBox.Size = new System.Drawing.Size(142, 22);
            this.gateStartChkBox.TabIndex = 0;
            this.gateStartChkBox.Text = "Modify Gate Start";
            this.gateStartChkBox.UseVisualStyleBackColor = true;
            this.gateStartChkBox.CheckedChanged += new System.EventHandler(this.gateStartChkBox_CheckedChanged);
            // 
            // calcBtn
            // 
            this.calcBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.calcBtn.Location = new System.Drawing.Point(283, 285);
            this.calcBtn.Name = "calcBtn";
            this.calcBtn.Size = new System.Drawing.Size(190, 32);
            this.calcBtn.TabIndex = 1;
            this.calcBtn.Text = "Calculate Local Impedance";
            this.calcBtn.UseVisualStyleBackColor = true;
            this.calcBtn.Click += new System.EventHandler(this.calcBtn_Click);
            // 
            // lossGrpBox
            // 
            this.lossGrpBox.Controls.Add(this.lossNumUpDown);
            this.lossGrpBox.Controls.Add(this.freqNumUpDown);
            this.lossGrpBox.Controls.Add(this.lossLbl);
            this.lossGrpBox.Controls.Add(this.freqLbl);
            this.lossGrpBox.Location = new System.Drawing.Point(17, 385);
            this.lossGrpBox.Name = "lossGrpBox";
            this.lossGrpBox.Size = new System.Drawing.Size(751, 71);
            this.lossGrpBox.TabIndex = 27;
            this.lossGrpBox.TabStop = false;
            this.lossGrpBox.Text = "Line Loss Compensation";
            // 
            // lossNumUpDown
            // 
            this.lossNumUpDown.DecimalPlaces = 4;
            this.lossNumUpDown.Location = new System.Drawing.Point(228, 32);
            this.lossNumUpDown.Maximum = new decimal(new int[] {
            1316134912,
            2328,
            0,
            0});
            this.lossNumUpDown.Name = "lossNumUpDown";
            this.lossNumUpDown.Size = new System.Drawing.Size(120, 24);
            this.lossNumUpDown.TabIndex = 25;
            // 
            // freqNumUpDown
            // 
            this.freqNumUpDown.DecimalPlaces = 4;
            this.freqNumUpDown.Location = new System.Drawing.Point(600, 32);
            this.freqNumUpDown.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.freqNumUpDown.Name = "freqNumUpDown";
            this.freqNumUpDown.Size = new System.Drawing.Size(120, 24);
            this.freqNumUpDown.TabIndex = 24;
            // 
            // lossLbl
            // 
            this.lossLbl.AutoSize = true;
            this.lossLbl.Location = new System.Drawing.Point(20, 34);
            this.lossLbl.Name = "lossLbl";
            this.lossLbl.Size = new System.Drawing.Size(93, 18);
            this.lossLbl.TabIndex = 15;
            this.lossLbl.Text = "Loss (dB/ns)";
            // 
            // freqLbl
            // 
            this.freqLbl.AutoSize = true;
            this.freqLbl.Location = new System.Drawing.Point(427, 34);
            this.freqLbl.Name = "freqLbl";
            this.freqLbl.Size = new System.Drawing.Size(122, 18);
            this.freqLbl.TabIndex = 17;
            this.freqLbl.Text = "Frequency (GHz)";
            // 
            // saveBtn
            // 
            this.saveBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.saveBtn.Location = new System.Drawing.Point(288, 505);
            this.saveBtn.Name = "saveBtn";
            this.saveBtn.Size = new System.Drawing.Size(111, 37);
            this.saveBtn.TabIndex = 2;
            this.saveBtn.Text = "Save";
            this.saveBtn.UseVisualStyleBackColor = true;
            this.saveBtn.Click += new System.EventHandler(this.saveBtn_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cancelBtn.Location = new System.Drawing.Point(421, 505);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(114, 37);
            this.cancelBtn.TabIndex = 3;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // GateImpedanceDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(835, 573);
            this.Name = "GateImpedanceDlg";
            this.Text = "Gate Impedance";
            this.scrollablePanel.ResumeLayout(false);
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.gateImpGrpBox.ResumeLayout(false);
            this.calcLocalImpGrpBox.ResumeLayout(false);
            this.calcLocalImpGrpBox.PerformLayout();
            this.gateStopGrpBox.ResumeLayout(false);
            this.gateStopGrpBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gateStopNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stopLocalImpNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stopRefImpNumUpDown)).EndInit();
            this.gateStartGrpBox.ResumeLayout(false);
            this.gateStartGrpBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gateStartNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startLocalImpNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startRefImpNumUpDown)).EndInit();
            this.lossGrpBox.ResumeLayout(false);
            this.lossGrpBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lossNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.freqNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
