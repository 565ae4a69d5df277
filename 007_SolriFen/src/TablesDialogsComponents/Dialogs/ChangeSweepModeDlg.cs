/*
 * Lets the user pick a troubleshooting sweep through three linked drop-downs (a sweep group, a
 * Y-axis quantity and an X-axis quantity) plus an optional DAC start/stop range, and writes that
 * choice to the shared ITroubleShooting service. When the dialog becomes visible it reads the
 * service's current mode and DAC state, rebuilds the drop-downs to match, and subscribes to the
 * service's change events; hiding it unsubscribes. Each drop-down's item list is built from the
 * one above it, so the sweep group must be set before Y, and Y before X. Apply runs the reverse
 * mapping from the selected indexes to a TroubleShootingMode, pushes it to the service with UI
 * refresh suppressed, then sends the DAC range when the service reports a DAC sweep. The label
 * strings in the arrays are also keys in string switches, and their positions are keys in index
 * switches, so both must stay in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Holds the chosen mode in TsMode between the per-group setters and the service call in
    /// applyButton_Click; Channels, CurrentApp, SystemControl, Close, WriteErrorToEventLog and
    /// SendCommit are not declared here and come from BaseDialogControl.
    /// </summary>
    public class ChangeSweepModeDlg : BaseDialogControl
    {
        /// <summary>
        /// Raised with DialogResult.OK at the very start of every Apply click, before the mode is
        /// computed or sent, and with DialogResult.Cancel from the Close button.
        /// </summary>
        public event EventHandler<OneParamEventArg<DialogResult>> ChangeDialogResult;

        /// <summary>
        /// Starts as the analyzer mode, which is also what sweep group 0 ("Default") maps to on
        /// Apply.
        /// </summary>
        private MTEnum.TroubleShootingMode tsMode = MTEnum.TroubleShootingMode.TROUBLESHOOTING_SOURCE_ANALYZER;
        
        /// <summary>
        /// Plain wrapper with no checks; the group setters write the mode through it (one branch
        /// writes the field directly, to the same effect).
        /// </summary>
        public MTEnum.TroubleShootingMode TsMode
        {
            get { return tsMode; }
            set { tsMode = value; }
        }

        /// <summary>
        /// Resolved through SystemControl.Diagnostics on every access rather than cached, so it
        /// always follows the instance that chain returns at the time.
        /// </summary>
        public ITroubleShooting TroubleShooting
        {
            get { return SystemControl.Diagnostics.TroubleShooting; }
        }

        /// <summary>
        /// DAC range controller of the current TroubleShooting instance; supplies the start, stop
        /// and point-count values shown in the DAC group box.
        /// </summary>
        public ITSDacListControl DacListCtrl
        {
            get { return TroubleShooting.DacListControl; }
        }

        /// <summary>
        /// X choices for the four loop-error Y items; index 0 maps to the plain loop-error modes
        /// and index 1 to their _VS_SYSTEM variants, in both setSourceSweepMode and
        /// decodeSourceXSel.
        /// </summary>
        public string[] sourceVCOSweepX = { "VCO Frequency", "System Frequency" };
        /// <summary>
        /// Single X choice for the two Het VCO Y items, so the X box is disabled for them.
        /// </summary>
        public string[] hetVCOSweepX = { "VCO Frequency" };
        /// <summary>
        /// X choices for the four Source ALC Y items; index 0 selects the _VS_DAC modes and, by its
        /// text, turns on the DAC range group, while index 1 selects the _VS_SYSTEM modes.
        /// </summary>
        public string[] sourceDACSweepX = { "Source Power Level DAC", "System Frequency" };
        /// <summary>
        /// X choices for "LO Power Flattening DAC Voltage"; index 0 maps to
        /// TROUBLESHOOTING_LO_FLATTENING_DAC_VERIFICATION and index 1 to
        /// TROUBLESHOOT_BOARD_ID_VOLTAGE_VS_SYSTEM.
        /// </summary>
        public string[] LODACSweepX = { "LO Power Level DAC", "System Frequency" };
        /// <summary>
        /// Used only for group 4 with Y "Power"; its text is one of the three that enable the DAC
        /// range group.
        /// </summary>
        public string[] sourceALCdacX = { "DAC Number" };

        /// <summary>
        /// The only Y item for groups 4 and 5; setXDisplayItems tells the two groups apart by
        /// sweepModeSel index, not by this text.
        /// </summary>
        public string[] sourceALCY = { "Power" };
        /// <summary>
        /// Y items for group 1 ("Source"). Each string's position is the index that
        /// setSourceSweepMode switches on and that decodeSourceYSel writes back, so inserting or
        /// reordering entries shifts every mode after it. Example: index 8 "Src ALC Level Amplifier
        /// Voltage" with X index 0 gives TROUBLESHOOTING_SOURCE_ALC_LEVEL_AMP_OUTPUT_VS_DAC.
        /// </summary>
        public string[] sourceSweepY = {"Board ID Voltage", "DDS Reference Clock Voltage", 
			"Src Main Error Voltage", "Src Offset VCO Voltage", "LO Main Error Voltage",
			"LO Offset VCO Voltage", "Het1(LO) VCO Voltage", "Het2(Src) VCO Voltage",
			"Src ALC Level Amplifier Voltage","Src ALC Log Amplifier Voltage",
			"Src ALC Power Level DAC Voltage","Src ALC Modular Drive Voltage",
			"Src Pretune DAC Voltage","LO Pretune DAC Voltage","LO Power Flattening DAC Voltage"};

        /// <summary>
        /// Single X item for every Y string not named in setXDisplayItems, and for group 5.
        /// </summary>
        public string[] defaultSweepX = { "System Freq" };
        /// <summary>
        /// Single Y item for group 0 and for any sweepModeSel index outside 0..5.
        /// </summary>
        public string[] defaultSweepY = { "S-Parameter" };

        /// <summary>
        /// Y items for group 2 ("Analog IF"); positions 0-7 pair one-to-one with the cases of
        /// setIFSweepMode and decodeIFSel.
        /// </summary>
        public string[] IFSweepY = { "Board ID Voltage", "10 MHz Internal Osc Bad", 
			"Temperature Sensor", "+5V", "+12V", "+3.3V", "-5V", "Analog Monitor In"};

        /// <summary>
        /// Y items for group 3; positions 0-7 pair with setRFSweepMode and decodeRFSel. None of
        /// these strings is named in setXDisplayItems, so the X box always falls back to
        /// defaultSweepX.
        /// </summary>
        public string[] RFControlSweepY = { "Board ID Voltage", "-13.3V_SW", "+5V_SW", 
			"-10V", "-5V", "+3.3VD", "+10V_LODIST_A", "LOG_OUT(+9V)" };

        public string[] SweepMode = { "Default",
			"Source",
			"Analog IF",
			"RF Control",
            "Source ALC Level DAC",
            "Source ALC Verification"
		};

        /// <summary>
        /// Set only around SetTroubleshootingMode in applyButton_Click. While it is true, the three
        /// service event handlers skip their UI refresh, so any events the service raises during
        /// that call cannot rebuild the drop-downs or reload the DAC entries from the service's old
        /// range.
        /// </summary>
        public bool doNotUpdateUI = false;

        /// <summary>
        /// Only builds the controls; no service access happens until the dialog becomes visible
        /// with Channels set.
        /// </summary>
        public ChangeSweepModeDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// On subscribe, the controls are refreshed from the service before the handlers are
        /// attached, so the dialog opens in step with the current mode. Unsubscribing passes new
        /// delegate instances, which still detach because delegates compare equal by target and
        /// method.
        /// </summary>
        protected virtual void SubscribeEvents(bool subscribe)
        {
            if (subscribe)
            {
                // Taken from the active channel each time the dialog is shown.
                CurrentApp = Channels.ActiveChannel.CurrentApplication;

                // Loads the mode, the DAC-sweep flag and the DAC range from the service into the
                // controls.
                updateLocalVariables();
                TroubleShooting.IsDacSweepChange += new EventHandler<OneParamEventArg<bool>>(TroubleShooting_IsDacSweepChange);
                DacListCtrl.DacSweepRangeChange += new EventHandler<SweepRangeEventArgs<uint>>(DacListCtrl_DacSweepRangeChange);
                TroubleShooting.TroubleShootingModeChange += new EventHandler<OneParamEventArg<MTEnum.TroubleShootingMode>>(TroubleShooting_TroubleShootingModeChange);
            }
            else
            {
                TroubleShooting.IsDacSweepChange -= new EventHandler<OneParamEventArg<bool>>(TroubleShooting_IsDacSweepChange);
                DacListCtrl.DacSweepRangeChange -= new EventHandler<SweepRangeEventArgs<uint>>(DacListCtrl_DacSweepRangeChange);
                TroubleShooting.TroubleShootingModeChange -= new EventHandler<OneParamEventArg<MTEnum.TroubleShootingMode>>(TroubleShooting_TroubleShootingModeChange);
            }
        }

        /// <summary>
        /// A mode change made elsewhere rebuilds all three drop-downs, unless Apply is pushing the
        /// mode at that moment.
        /// </summary>
        private void TroubleShooting_TroubleShootingModeChange(object sender, OneParamEventArg<MTEnum.TroubleShootingMode> e)
        {
            if (!doNotUpdateUI)
            {
                updateTroubleShootingMode();
            }
        }
        /// <summary>
        /// The range carried by the event is not used; the numbers are reread from DacListCtrl.
        /// </summary>
        private void DacListCtrl_DacSweepRangeChange(object sender, SweepRangeEventArgs<uint> e)
        {
            if (!doNotUpdateUI)
            {
                updateDACNumUI();
            }
        }

        /// <summary>
        /// Start is written first, and setMaxMinDAC runs before stop, so the stop bounds come from
        /// the new start. Writing stop first could fall outside bounds left from the old start, and
        /// NumericUpDown throws on a Value outside Minimum..Maximum. Example with more than one
        /// data point: start 200 makes the stop range 201..65535, then stop 500 is accepted.
        /// </summary>
        private void updateDACNumUI()
        {
            DACStartPE.Value = Convert.ToDecimal(DacListCtrl.StartDacNumber);
            setMaxMinDAC();
            DACStopPE.Value = Convert.ToDecimal(DacListCtrl.StopDacNumber);
        }

        /// <summary>
        /// Mirrors the service's DAC-sweep flag onto the DAC group box; true also reloads the range
        /// numbers.
        /// </summary>
        private void TroubleShooting_IsDacSweepChange(object sender, OneParamEventArg<bool> e)
        {
            if (!doNotUpdateUI)
            { EnableDACSweep(e.Arg1); }
        }

        /// <summary>
        /// Subscribes while shown and unsubscribes while hidden, so the handlers don't touch a
        /// hidden dialog; skipped entirely while Channels is null.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            if (Channels != null)
            {
                SubscribeEvents(Visible);
            }
        }

        /// <summary>
        /// Order matters here. The mode refresh may already enable or disable the DAC group through
        /// the X-box handler, then the service's IsDacSweep flag has the final say, and
        /// setMaxMinDAC reapplies the stop bounds even if the group stays disabled.
        /// </summary>
        private void updateLocalVariables()
        {
            updateTroubleShootingMode();
            EnableDACSweep(TroubleShooting.IsDacSweep);
            setMaxMinDAC();
        }
        /// <summary>
        /// Inverse of applyButton_Click: maps the service's current mode onto the controls. Each
        /// branch sets the group, builds the Y list, picks Y, builds the X list (which depends on
        /// the Y text), then picks X; reordering these steps would pick from a stale list. The
        /// explicit list rebuilds repeat sweepModeSel_SelectedIndexChanged because that event does
        /// not fire when the index is unchanged. Modes not listed fall to group 0, and exceptions
        /// are logged rather than shown.
        /// </summary>
        private void updateTroubleShootingMode()
        {
            try
            {
                switch (TroubleShooting.TroubleshootingMode)
                {
                    case MTEnum.TroubleShootingMode.TROUBLESHOOTING_SOURCE_VCO_VS_VCO:
                    case MTEnum.TroubleShootingMode.TROUBLESHOOTING_SOURCE_VCO_VS_SYSTEM:
                    case MTEnum.TroubleShootingMode.TROUBLESHOOTING_SOURCE_MAIN_LOOP_ERROR:
                    case MTEnum.TroubleShootingMode.TROUBLESHOOTING_SOURCE_MAIN_LOOP_ERROR_VS_SYSTEM:
                    case MTEnum.TroubleShootingMode.TROUBLESHOOTING_SOURCE_VCO_LOOP_ERROR:
                    case MTEnum.TroubleShootingMode.TROUBLESHOOTING_SOURCE_VCO_LOOP_ERROR_VS_SYSTEM:
                    case MTEnum.TroubleShootingMode.TROUBLESHOOTING_SOURCE_LO_MAIN_LOOP_ERROR:
                    case MTEnum.TroubleShootingMode.TROUBLESHOOTING_SOURCE_LO_MAIN_LOOP_ERROR_VS_SYSTEM:
                    case MTEnum.TroubleShootingMode.TROUBLESHOOTING_SOURCE_LO_VCO_LOOP_ERROR:
                    case MTEnum.TroubleShootingMode.TROUBLESHOOTING_SOURCE_LO_VCO_LOOP_ERROR_VS_SYSTEM:
                    case MTEnum.TroubleShootingMode.TROUBLESHOOTING_SOURCE_HET_REF_BELOW_SYSTEM_FRQ:
                    case MTEnum.TroubleShootingMode.TROUBLESHOOTING_SOURCE_BOARD_ID_VOLTAGE_VS_SYSTEM:
                    case MTEnum.TroubleShootingMode.TROUBLESHOOTING_SOURCE_ALC_LEVEL_AMP_OUTPUT_VS_DAC:
                    case MTEnum.TroubleShootingMode.TROUBLESHOOTING_SOURCE_ALC_LOG_AMP_OUTPUT_VS_DAC:
                    case MTEnum.TroubleShootingMode.TROUBLESHOOTING_SOURCE_ALC_DAC_OUTPUT_VS_DAC:
                    case MTEnum.TroubleShootingMode.TROUOBLESHOOTING_SOURCE_ALC_MODULATED_OUTPUT_VS_DAC:
                    case MTEnum.TroubleShootingMode.TROUOBLESHOOTING_SOURCE_ALC_LEVEL_AMP_OUTPUT_VS_SYSTEM:
                    case MTEnum.TroubleShootingMode.TROUOBLESHOOTING_SOURCE_ALC_LOG_AMP_OUTPUT_VS_SYSTEM:
                    case MTEnum.TroubleShootingMode.TROUOBLESHOOTING_SOURCE_ALC_DAC_OUTPUT_VS_SYSTEM:
                    case MTEnum.TroubleShootingMode.TROUOBOLESHOOTING_SOURCE_ALC_MODULATED_OUTPUT_VS_SYSTEM:
                    case MTEnum.TroubleShootingMode.TROUBLESHOOTING_SOURCE_PRETUNE_DAC_VERIFICATION:
                    case MTEnum.TroubleShootingMode.TROUBLESHOOTING_LO_PRETUNE_DAC_VERIFICATION:
                    case MTEnum.TroubleShootingMode.TROUBLESHOOTING_LO_FLATTENING_DAC_VERIFICATION:
                    case MTEnum.TroubleShootingMode.TROUBLESHOOT_BOARD_ID_VOLTAGE_VS_SYSTEM:
                        // Source group: both Y and X need decoding, because several source Y items
                        // offer two X axes.
                        this.sweepModeSel.SelectedIndex = 1;
                        setYDisplayItems();
                        decodeSourceYSel();
                        setXDisplayItems();
                        decodeSourceXSel();
                        break;
                    case MTEnum.TroubleShootingMode.TROUBLESHOOT_SOURCE_ALC_LEVEL_DAC_VS_POWER:
                        // Groups 4 and 5 have one Y item each, so nothing needs decoding; for
                        // group 4 the rebuilt X box holds only "DAC Number".
                        this.sweepModeSel.SelectedIndex = 4;
                        setYDisplayItems();
                        setXDisplayItems();
                        break;
                    case MTEnum.TroubleShootingMode.TROUBLESHOOT_SOURCE_ALC_VERIFICATION:
                        this.sweepModeSel.SelectedIndex = 5;
                        setYDisplayItems();
                        setXDisplayItems();
                        break;
                    case MTEnum.TroubleShootingMode.TROUBLESHOOTING_10MHZ_INTERN_OSC_AY_HIGH_VS_SYSTEM:
                    case MTEnum.TroubleShootingMode.TROUBLESHOOTING_TEMPERATURE_SENSE_VS_SYSTEM:
                    case MTEnum.TroubleShootingMode.TROUBLESHOOTING_POSITIVE_5_V_MONITOR_VS_SYSTEM:
                    case MTEnum.TroubleShootingMode.TROUBLESHOOTING_POSITIVE_12_V_MONITOR_VS_SYSTEM:
                    case MTEnum.TroubleShootingMode.TROUBLESHOOTING_POSITIVE_3P31_V_MONITOR_VS_SYSTEM:
                    case MTEnum.TroubleShootingMode.TROUBLESHOOTING_NEGATIVE_5_V_MONITOR_VS_SYSTEM:
                    case MTEnum.TroubleShootingMode.TROUBLESHOOT_ANALOG_IF_MONITOR_IN_VS_SYSTEM:
                    case MTEnum.TroubleShootingMode.TROUBLESHOOT_BOARD_ID_VOLTAGE_VS_SYSTEM_ANALOG_IF:
                        // Every Analog IF Y item gets the single-item defaultSweepX, so only Y is
                        // decoded.
                        this.sweepModeSel.SelectedIndex = 2;
                        setYDisplayItems();
                        decodeIFSel();
                        setXDisplayItems();
                        break;
                    case MTEnum.TroubleShootingMode.TROUBLESHOOT_POSITIVE_SWITCHED_13_3_V_MONITOR_VS_SYSTEM:
                    case MTEnum.TroubleShootingMode.TROUBLESHOOT_POSITIVE_SWITTCHED_5_V_MONITOR_VS_SYSTEM:
                    case MTEnum.TroubleShootingMode.TROUBLESHOOT_NEGATIVE_5_P2V_MONITOR_VS_SYSTEM:
                    case MTEnum.TroubleShootingMode.TROUBLESHOOT_NEGATIVE_10_P6V_MONITOR_VS_SYSTEM:
                    case MTEnum.TroubleShootingMode.TROUBLESHOOT_NEGATIVE_3P31_V_MONITOR_VS_SYSTEM:
                    case MTEnum.TroubleShootingMode.TROUBLESHOOT_POSITIVE_10_V_LODIST_1_V_MONITOR_VS_SYSTEM:
                    case MTEnum.TroubleShootingMode.TROUBLESHOOT_LOG_OUT_9_V_MONITOR_VS_SYSTEM:
                    case MTEnum.TroubleShootingMode.TROUBLESHOOT_BOARD_ID_VOLTAGE_VS_SYSTEM_RF_CONTROL:
                        this.sweepModeSel.SelectedIndex = 3;
                        setYDisplayItems();
                        decodeRFSel();
                        setXDisplayItems();
                        break;
                    default:
                        // Covers TROUBLESHOOTING_SOURCE_ANALYZER and any other mode not listed
                        // above, giving group 0 with its single Y and X items.
                        this.sweepModeSel.SelectedIndex = 0;
                        setYDisplayItems();
                        setXDisplayItems();
                        break;
                }
            }
            catch (Exception err)
            {
                WriteErrorToEventLog(err.Message);
            }
        }

        /// <summary>
        /// Assigning Text to this DropDownList combo selects the matching item, which raises
        /// yDisplaySel_SelectedIndexChanged and rebuilds the X list. Pairs of plain and _VS_SYSTEM
        /// or _VS_DAC modes share one Y item and are told apart by decodeSourceXSel. The default
        /// branch is not reached from updateTroubleShootingMode, whose group-1 cases are the same
        /// 24 modes listed here.
        /// </summary>
        private void decodeSourceYSel()
        {
            switch (TroubleShooting.TroubleshootingMode)
            {
                case MTEnum.TroubleShootingMode.TROUBLESHOOTING_SOURCE_VCO_VS_VCO:
                    this.yDisplaySel.Text = this.sourceSweepY[0];
                    break;
                case MTEnum.TroubleShootingMode.TROUBLESHOOTING_SOURCE_VCO_VS_SYSTEM:
                    this.yDisplaySel.Text = this.sourceSweepY[1];
                    break;
                case MTEnum.TroubleShootingMode.TROUBLESHOOTING_SOURCE_MAIN_LOOP_ERROR:
                case MTEnum.TroubleShootingMode.TROUBLESHOOTING_SOURCE_MAIN_LOOP_ERROR_VS_SYSTEM:
                    this.yDisplaySel.Text = this.sourceSweepY[2];
                    break;
                case MTEnum.TroubleShootingMode.TROUBLESHOOTING_SOURCE_VCO_LOOP_ERROR:
                case MTEnum.TroubleShootingMode.TROUBLESHOOTING_SOURCE_VCO_LOOP_ERROR_VS_SYSTEM:
                    this.yDisplaySel.Text = this.sourceSweepY[3];
                    break;
                case MTEnum.TroubleShootingMode.TROUBLESHOOTING_SOURCE_LO_MAIN_LOOP_ERROR:
                case MTEnum.TroubleShootingMode.TROUBLESHOOTING_SOURCE_LO_MAIN_LOOP_ERROR_VS_SYSTEM:
                    this.yDisplaySel.Text = this.sourceSweepY[4];
                    break;
                case MTEnum.TroubleShootingMode.TROUBLESHOOTING_SOURCE_LO_VCO_LOOP_ERROR:
                case MTEnum.TroubleShootingMode.TROUBLESHOOTING_SOURCE_LO_VCO_LOOP_ERROR_VS_SYSTEM:
                    this.yDisplaySel.Text = this.sourceSweepY[5];
                    break;
                case MTEnum.TroubleShootingMode.TROUBLESHOOTING_SOURCE_HET_REF_BELOW_SYSTEM_FRQ:
                    this.yDisplaySel.Text = this.sourceSweepY[6];
                    break;
                case MTEnum.TroubleShootingMode.TROUBLESHOOTING_SOURCE_BOARD_ID_VOLTAGE_VS_SYSTEM:
                    this.yDisplaySel.Text = this.sourceSweepY[7];
                    break;
                case MTEnum.TroubleShootingMode.TROUBLESHOOTING_SOURCE_ALC_LEVEL_AMP_OUTPUT_VS_DAC:
                case MTEnum.TroubleShootingMode.TROUOBLESHOOTING_SOURCE_ALC_LEVEL_AMP_OUTPUT_VS_SYSTEM:
                    this.yDisplaySel.Text = this.sourceSweepY[8];
                    break;
                case MTEnum.TroubleShootingMode.TROUBLESHOOTING_SOURCE_ALC_LOG_AMP_OUTPUT_VS_DAC:
                case MTEnum.TroubleShootingMode.TROUOBLESHOOTING_SOURCE_ALC_LOG_AMP_OUTPUT_VS_SYSTEM:
                    this.yDisplaySel.Text = this.sourceSweepY[9];
                    break;
                case MTEnum.TroubleShootingMode.TROUBLESHOOTING_SOURCE_ALC_DAC_OUTPUT_VS_DAC:
                case MTEnum.TroubleShootingMode.TROUOBLESHOOTING_SOURCE_ALC_DAC_OUTPUT_VS_SYSTEM:
                    this.yDisplaySel.Text = this.sourceSweepY[10];
                    break;
                case MTEnum.TroubleShootingMode.TROUOBLESHOOTING_SOURCE_ALC_MODULATED_OUTPUT_VS_DAC:
                case MTEnum.TroubleShootingMode.TROUOBOLESHOOTING_SOURCE_ALC_MODULATED_OUTPUT_VS_SYSTEM:
                    this.yDisplaySel.Text = this.sourceSweepY[11];
                    break;
                case MTEnum.TroubleShootingMode.TROUBLESHOOTING_SOURCE_PRETUNE_DAC_VERIFICATION:
                    this.yDisplaySel.Text = this.sourceSweepY[12];
                    break;
                case MTEnum.TroubleShootingMode.TROUBLESHOOTING_LO_PRETUNE_DAC_VERIFICATION:
                    this.yDisplaySel.Text = this.sourceSweepY[13];
                    break;
                case MTEnum.TroubleShootingMode.TROUBLESHOOTING_LO_FLATTENING_DAC_VERIFICATION:
                case MTEnum.TroubleShootingMode.TROUBLESHOOT_BOARD_ID_VOLTAGE_VS_SYSTEM:
                    this.yDisplaySel.Text = this.sourceSweepY[14];
                    break;
                default:
                    this.yDisplaySel.SelectedIndex = 0;
                    break;
            }
        }

        /// <summary>
        /// Lists only modes whose Y item offers two X axes; the others (VCO vs VCO, Het, Board ID,
        /// pretune) take index 0, the only item in their list. Example:
        /// TROUBLESHOOTING_SOURCE_MAIN_LOOP_ERROR_VS_SYSTEM gets Y "Src Main Error Voltage" (index
        /// 2) and, here, X "System Frequency" (index 1); Apply with those indexes returns the same
        /// mode.
        /// </summary>
        private void decodeSourceXSel()
        {
            switch (TroubleShooting.TroubleshootingMode)
            {
                case MTEnum.TroubleShootingMode.TROUBLESHOOTING_SOURCE_LO_VCO_LOOP_ERROR_VS_SYSTEM:
                case MTEnum.TroubleShootingMode.TROUBLESHOOTING_SOURCE_VCO_LOOP_ERROR_VS_SYSTEM:
                case MTEnum.TroubleShootingMode.TROUBLESHOOTING_SOURCE_MAIN_LOOP_ERROR_VS_SYSTEM:
                case MTEnum.TroubleShootingMode.TROUBLESHOOTING_SOURCE_LO_MAIN_LOOP_ERROR_VS_SYSTEM:
                    this.xDisplaySel.Text = this.sourceVCOSweepX[1];
                    break;
                case MTEnum.TroubleShootingMode.TROUBLESHOOTING_SOURCE_LO_VCO_LOOP_ERROR:
                case MTEnum.TroubleShootingMode.TROUBLESHOOTING_SOURCE_VCO_LOOP_ERROR:
                case MTEnum.TroubleShootingMode.TROUBLESHOOTING_SOURCE_MAIN_LOOP_ERROR:
                case MTEnum.TroubleShootingMode.TROUBLESHOOTING_SOURCE_LO_MAIN_LOOP_ERROR:
                    this.xDisplaySel.Text = this.sourceVCOSweepX[0];
                    break;
                case MTEnum.TroubleShootingMode.TROUOBLESHOOTING_SOURCE_ALC_LEVEL_AMP_OUTPUT_VS_SYSTEM:
                case MTEnum.TroubleShootingMode.TROUOBLESHOOTING_SOURCE_ALC_LOG_AMP_OUTPUT_VS_SYSTEM:
                case MTEnum.TroubleShootingMode.TROUOBLESHOOTING_SOURCE_ALC_DAC_OUTPUT_VS_SYSTEM:
                case MTEnum.TroubleShootingMode.TROUOBOLESHOOTING_SOURCE_ALC_MODULATED_OUTPUT_VS_SYSTEM:
                    this.xDisplaySel.Text = this.sourceDACSweepX[1];
                    break;
                case MTEnum.TroubleShootingMode.TROUBLESHOOTING_SOURCE_ALC_LEVEL_AMP_OUTPUT_VS_DAC:
                case MTEnum.TroubleShootingMode.TROUBLESHOOTING_SOURCE_ALC_LOG_AMP_OUTPUT_VS_DAC:
                case MTEnum.TroubleShootingMode.TROUBLESHOOTING_SOURCE_ALC_DAC_OUTPUT_VS_DAC:
                case MTEnum.TroubleShootingMode.TROUOBLESHOOTING_SOURCE_ALC_MODULATED_OUTPUT_VS_DAC:
                    this.xDisplaySel.Text = this.sourceDACSweepX[0];
                    break;
                // This mode shares Y item 14 with LO flattening and is told apart only by X
                // "System Frequency".
                case MTEnum.TroubleShootingMode.TROUBLESHOOT_BOARD_ID_VOLTAGE_VS_SYSTEM:
                    this.xDisplaySel.Text = this.LODACSweepX[1];
                    break;
                case MTEnum.TroubleShootingMode.TROUBLESHOOTING_LO_FLATTENING_DAC_VERIFICATION:
                    this.xDisplaySel.Text = this.LODACSweepX[0];
                    break;
                default:
                    this.xDisplaySel.SelectedIndex = 0;
                    break;
            }
        }

        /// <summary>
        /// The cases must follow IFSweepY positions; X needs no decoding because every IF Y string
        /// falls to defaultSweepX.
        /// </summary>
        private void decodeIFSel()
        {
            switch (TroubleShooting.TroubleshootingMode)
            {
                case MTEnum.TroubleShootingMode.TROUBLESHOOT_BOARD_ID_VOLTAGE_VS_SYSTEM_ANALOG_IF:
                    this.yDisplaySel.Text = this.IFSweepY[0];
                    break;
                case MTEnum.TroubleShootingMode.TROUBLESHOOTING_10MHZ_INTERN_OSC_AY_HIGH_VS_SYSTEM:
                    this.yDisplaySel.Text = this.IFSweepY[1];
                    break;
                case MTEnum.TroubleShootingMode.TROUBLESHOOTING_TEMPERATURE_SENSE_VS_SYSTEM:
                    this.yDisplaySel.Text = this.IFSweepY[2];
                    break;
                case MTEnum.TroubleShootingMode.TROUBLESHOOTING_POSITIVE_5_V_MONITOR_VS_SYSTEM:
                    this.yDisplaySel.Text = this.IFSweepY[3];
                    break;
                case MTEnum.TroubleShootingMode.TROUBLESHOOTING_POSITIVE_12_V_MONITOR_VS_SYSTEM:
                    this.yDisplaySel.Text = this.IFSweepY[4];
                    break;
                case MTEnum.TroubleShootingMode.TROUBLESHOOTING_POSITIVE_3P31_V_MONITOR_VS_SYSTEM:
                    this.yDisplaySel.Text = this.IFSweepY[5];
                    break;
                case MTEnum.TroubleShootingMode.TROUBLESHOOTING_NEGATIVE_5_V_MONITOR_VS_SYSTEM:
                    this.yDisplaySel.Text = this.IFSweepY[6];
                    break;
                case MTEnum.TroubleShootingMode.TROUBLESHOOT_ANALOG_IF_MONITOR_IN_VS_SYSTEM:
                    this.yDisplaySel.Text = this.IFSweepY[7];
                    break;
                default:
                    this.yDisplaySel.SelectedIndex = 0;
                    break;
            }
        }

        /// <summary>
        /// The cases must follow RFControlSweepY positions; as with the IF group, X is always the
        /// single defaultSweepX item.
        /// </summary>
        private void decodeRFSel()
        {
            switch (TroubleShooting.TroubleshootingMode)
            {
                case MTEnum.TroubleShootingMode.TROUBLESHOOT_BOARD_ID_VOLTAGE_VS_SYSTEM_RF_CONTROL:
                    this.yDisplaySel.Text = this.RFControlSweepY[0];
                    break;
                case MTEnum.TroubleShootingMode.TROUBLESHOOT_POSITIVE_SWITCHED_13_3_V_MONITOR_VS_SYSTEM:
                    this.yDisplaySel.Text = this.RFControlSweepY[1];
                    break;
                case MTEnum.TroubleShootingMode.TROUBLESHOOT_POSITIVE_SWITTCHED_5_V_MONITOR_VS_SYSTEM:
                    this.yDisplaySel.Text = this.RFControlSweepY[2];
                    break;
                case MTEnum.TroubleShootingMode.TROUBLESHOOT_NEGATIVE_5_P2V_MONITOR_VS_SYSTEM:
                    this.yDisplaySel.Text = this.RFControlSweepY[3];
                    break;
                case MTEnum.TroubleShootingMode.TROUBLESHOOT_NEGATIVE_10_P6V_MONITOR_VS_SYSTEM:
                    this.yDisplaySel.Text = this.RFControlSweepY[4];
                    break;
                case MTEnum.TroubleShootingMode.TROUBLESHOOT_NEGATIVE_3P31_V_MONITOR_VS_SYSTEM:
                    this.yDisplaySel.Text = this.RFControlSweepY[5];
                    break;
                case MTEnum.TroubleShootingMode.TROUBLESHOOT_POSITIVE_10_V_LODIST_1_V_MONITOR_VS_SYSTEM:
                    this.yDisplaySel.Text = this.RFControlSweepY[6];
                    break;
                case MTEnum.TroubleShootingMode.TROUBLESHOOT_LOG_OUT_9_V_MONITOR_VS_SYSTEM:
                    this.yDisplaySel.Text = this.RFControlSweepY[7];
                    break;
                default:
                    this.yDisplaySel.SelectedIndex = 0;
                    break;
            }
        }

        /// <summary>
        /// User changed the group: rebuild Y, then X.
        /// </summary>
        private void sweepModeSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                setYDisplayItems();
                setXDisplayItems();
            }
            catch (Exception err)
            {
                // Errors here are shown to the user, unlike the logged errors of the
                // service-driven refresh.
                MessageBox.Show(this, err.Message, "Failed When Setting to a Sweep Mode");
            }
        }

        /// <summary>
        /// Changing Y rebuilds X only, and X resets to the first item of the new list.
        /// </summary>
        private void yDisplaySel_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                setXDisplayItems();
            }
            catch (Exception err)
            {
                MessageBox.Show(this, err.Message);
            }
        }

        /// <summary>
        /// The three DAC-axis labels enable the group and reload start/stop from DacListCtrl,
        /// replacing any numbers typed earlier. Every other label disables the group without
        /// touching the numbers. Errors are logged.
        /// </summary>
        private void xDisplaySel_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                switch (this.xDisplaySel.Text)
                {
                    case "Source Power Level DAC":
                    case "LO Power Level DAC":
                    case "DAC Number":
                        EnableDACSweep(true);
                        break;
                    default:
                        this.DACSweepGroupBox.Enabled = false;
                        break;
                }
            }
            catch (Exception err)
            {
                this.WriteErrorToEventLog(err.Message);
            }
        }

        /// <summary>
        /// Enabling also reloads start/stop from DacListCtrl; disabling leaves the entries as they
        /// are.
        /// </summary>
        private void EnableDACSweep(bool IsDACSweep)
        {
            if (IsDACSweep)
            {
                this.DACSweepGroupBox.Enabled = true;
                updateDACNumUI();
            }
            else
            {
                this.DACSweepGroupBox.Enabled = false;
            }
        }

        /// <summary>
        /// Keeps the stop bounds tied to the start whenever start changes, whether by the user or
        /// by updateDACNumUI.
        /// </summary>
        private void DACStartPE_ValueChanged(object sender, EventArgs e)
        {
            setMaxMinDAC();
        }

        /// <summary>
        /// Recomputes the stop entry's bounds from the current start value.
        /// </summary>
        private void setMaxMinDAC()
        {
            // With exactly one data point, stop is pinned to the start value (minimum = maximum =
            // start), so the two always match.
            if (DacListCtrl.TotalDataPoints == 1)
            {
                DACStopPE.Maximum = DACStartPE.Value;
                DACStopPE.Minimum = DACStartPE.Value;
            }
            else
            {
                // Otherwise stop must be at least one above start, up to 65535 (0xFFFF), the same
                // ceiling as the designer Maximum and the UInt16 conversion in Apply. Example:
                // start 300 gives a stop range of 301..65535, and NumericUpDown lifts a lower stop
                // value to 301.
                DACStopPE.Minimum = DACStartPE.Value + 1;
                DACStopPE.Maximum = 0xFFFF;
            }
        }

        /// <summary>
        /// Every branch assigns one of the non-empty arrays above, so yItems[0] exists. The first
        /// item becomes current, and a one-item list disables the box since there is nothing to
        /// choose. Setting Text selects that item and, if the index changed, raises
        /// yDisplaySel_SelectedIndexChanged.
        /// </summary>
        private void setYDisplayItems()
        {
            string[] yItems = new string[0];
            switch (this.sweepModeSel.SelectedIndex)
            {
                case 0: yItems = this.defaultSweepY;
                    break;
                case 1: yItems = this.sourceSweepY;
                    break;
                case 2: yItems = this.IFSweepY;
                    break;
                case 3: yItems = this.RFControlSweepY;
                    break;
                case 4:
                case 5: yItems = this.sourceALCY;
                    break;
                default: yItems = this.defaultSweepY;
                    break;
            }
            this.yDisplaySel.Items.Clear();
            this.yDisplaySel.Items.AddRange(yItems);
            this.yDisplaySel.Text = yItems[0];
            if (this.yDisplaySel.Items.Count == 1)
                this.yDisplaySel.Enabled = false;
            else
                this.yDisplaySel.Enabled = true;
        }

        /// <summary>
        /// Keyed on the Y text, except "Power", which groups 4 and 5 share and which is split by
        /// sweepModeSel index: group 4 gets "DAC Number", group 5 gets "System Freq". The case
        /// labels must match the array strings exactly. Setting Text raises
        /// xDisplaySel_SelectedIndexChanged, which enables or disables the DAC group.
        /// </summary>
        private void setXDisplayItems()
        {
            string[] xItems = new string[0];
            switch (this.yDisplaySel.Text)
            {
                case "Src Main Error Voltage":
                case "Src Offset VCO Voltage":
                case "LO Main Error Voltage":
                case "LO Offset VCO Voltage":
                    xItems = this.sourceVCOSweepX;
                    break;
                case "Het1(LO) VCO Voltage":
                case "Het2(Src) VCO Voltage":
                    xItems = this.hetVCOSweepX;
                    break;
                case "Src ALC Level Amplifier Voltage":
                case "Src ALC Log Amplifier Voltage":
                case "Src ALC Power Level DAC Voltage":
                case "Src ALC Modular Drive Voltage":
                    xItems = this.sourceDACSweepX;
                    break;
                case "LO Power Flattening DAC Voltage":
                    xItems = this.LODACSweepX;
                    break;
                case "Power":
                    if (this.sweepModeSel.SelectedIndex == 4)
                    {
                        xItems = this.sourceALCdacX;
                    }
                    else
                    {
                        xItems = this.defaultSweepX;
                    }
                    break;
                default:
                    xItems = this.defaultSweepX;
                    break;
            }
            this.xDisplaySel.Items.Clear();
            this.xDisplaySel.Items.AddRange(xItems);
            this.xDisplaySel.Text = xItems[0];
            if (this.xDisplaySel.Items.Count == 1)
                this.xDisplaySel.Enabled = false;
            else
                this.xDisplaySel.Enabled = true;
        }

        /// <summary>
        /// Raises OK, computes TsMode from the controls, pushes it to the service, then sends the
        /// DAC range if the service now reports a DAC sweep. Any exception is shown in a message
        /// box, and SendCommit is set in the finally block whether or not a step failed.
        /// </summary>
        private void applyButton_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    // TsMode variable changed in the sub functions.
                    if (ChangeDialogResult != null)
                    {
                        ChangeDialogResult(this, new OneParamEventArg<DialogResult>(DialogResult.OK));
                    }

                    // Group 0 and any index outside 0..5 give the analyzer mode; groups 1-3 use
                    // setters that read the Y and X indexes.
                    switch (this.sweepModeSel.SelectedIndex)
                    {
                        case 0: this.TsMode = MTEnum.TroubleShootingMode.TROUBLESHOOTING_SOURCE_ANALYZER;
                            break;
                        case 1: this.setSourceSweepMode();
                            break;
                        case 2: this.setIFSweepMode();
                            break;
                        case 3: this.setRFSweepMode();
                            break;
                        // Close() is called here, but SetTroubleshootingMode and the DAC range
                        // step below still run afterwards in this method.
                        case 4: this.TsMode = MTEnum.TroubleShootingMode.TROUBLESHOOT_SOURCE_ALC_LEVEL_DAC_VS_POWER; this.Close();
                            break;
                        case 5: this.TsMode = MTEnum.TroubleShootingMode.TROUBLESHOOT_SOURCE_ALC_VERIFICATION; this.Close();
                            break;
                        default: this.TsMode = MTEnum.TroubleShootingMode.TROUBLESHOOTING_SOURCE_ANALYZER;
                            break;
                    }

                    // The handlers check this flag, so events raised during SetTroubleshootingMode
                    // leave the controls untouched.
                    doNotUpdateUI = true;
                    TroubleShooting.SetTroubleshootingMode(TsMode);
                    doNotUpdateUI = false;

                    // IsDacSweep is read after the new mode is set, so the range goes out only
                    // when the new mode is a DAC sweep; both entries are capped at 65535, which
                    // fits UInt16.
                    if (TroubleShooting.IsDacSweep)
                    {
                        DacListCtrl.ConfigureStartStopRange(Convert.ToUInt16(DACStartPE.Value), Convert.ToUInt16(DACStopPE.Value));
                    }
                }
                catch (Exception err)
                {
                    MessageBox.Show(this, err.Message);
                }
            }
            finally
            {
                // Set on every Apply, including one whose steps threw; the member belongs to the
                // base class.
                SendCommit = true;
            }
        }

        /// <summary>
        /// Inverse of decodeSourceYSel and decodeSourceXSel. The Y index is a position in
        /// sourceSweepY; for items with two X axes, X index 0 picks the VCO or DAC axis mode and
        /// any other index picks the system-frequency mode. Example: Y 3 "Src Offset VCO Voltage"
        /// with X 1 gives TROUBLESHOOTING_SOURCE_VCO_LOOP_ERROR_VS_SYSTEM. Any other Y index,
        /// including -1 for no selection, gives VCO_VS_VCO.
        /// </summary>
        private void setSourceSweepMode()
        {
            switch (this.yDisplaySel.SelectedIndex)
            {
                case 0: this.TsMode = MTEnum.TroubleShootingMode.TROUBLESHOOTING_SOURCE_VCO_VS_VCO;
                    break;
                case 1: this.TsMode = MTEnum.TroubleShootingMode.TROUBLESHOOTING_SOURCE_VCO_VS_SYSTEM;
                    break;
                case 2:
                    if (this.xDisplaySel.SelectedIndex == 0)
                    { this.TsMode = MTEnum.TroubleShootingMode.TROUBLESHOOTING_SOURCE_MAIN_LOOP_ERROR; }
                    else
                    { this.TsMode = MTEnum.TroubleShootingMode.TROUBLESHOOTING_SOURCE_MAIN_LOOP_ERROR_VS_SYSTEM; }
                    break;
                case 3: 
                    if (this.xDisplaySel.SelectedIndex == 0)
                    { this.TsMode = MTEnum.TroubleShootingMode.TROUBLESHOOTING_SOURCE_VCO_LOOP_ERROR; }
                    else
                    { this.TsMode = MTEnum.TroubleShootingMode.TROUBLESHOOTING_SOURCE_VCO_LOOP_ERROR_VS_SYSTEM; }
                    break;
                case 4:
                    if (this.xDisplaySel.SelectedIndex == 0)
                    { this.TsMode = MTEnum.TroubleShootingMode.TROUBLESHOOTING_SOURCE_LO_MAIN_LOOP_ERROR; }
                    else
                    { this.TsMode = MTEnum.TroubleShootingMode.TROUBLESHOOTING_SOURCE_LO_MAIN_LOOP_ERROR_VS_SYSTEM; }
                    break;
                case 5:
                    if (this.xDisplaySel.SelectedIndex == 0)
                    { this.TsMode = MTEnum.TroubleShootingMode.TROUBLESHOOTING_SOURCE_LO_VCO_LOOP_ERROR; }
                    else
                    { this.TsMode = MTEnum.TroubleShootingMode.TROUBLESHOOTING_SOURCE_LO_VCO_LOOP_ERROR_VS_SYSTEM; }
                    break;
                case 6: this.TsMode = MTEnum.TroubleShootingMode.TROUBLESHOOTING_SOURCE_HET_REF_BELOW_SYSTEM_FRQ;
                    break;
                case 7: this.TsMode = MTEnum.TroubleShootingMode.TROUBLESHOOTING_SOURCE_BOARD_ID_VOLTAGE_VS_SYSTEM;
                    break;
                case 8:
                    if (this.xDisplaySel.SelectedIndex == 0)
                    { this.TsMode = MTEnum.TroubleShootingMode.TROUBLESHOOTING_SOURCE_ALC_LEVEL_AMP_OUTPUT_VS_DAC; }
                    else
                    { this.TsMode = MTEnum.TroubleShootingMode.TROUOBLESHOOTING_SOURCE_ALC_LEVEL_AMP_OUTPUT_VS_SYSTEM; }
                    break;
                case 9:
                    if (this.xDisplaySel.SelectedIndex == 0)
                    { this.TsMode = MTEnum.TroubleShootingMode.TROUBLESHOOTING_SOURCE_ALC_LOG_AMP_OUTPUT_VS_DAC; }
                    else
                    { this.TsMode = MTEnum.TroubleShootingMode.TROUOBLESHOOTING_SOURCE_ALC_LOG_AMP_OUTPUT_VS_SYSTEM; }
                    break;
                case 10:
                    if (this.xDisplaySel.SelectedIndex == 0)
                    { this.TsMode = MTEnum.TroubleShootingMode.TROUBLESHOOTING_SOURCE_ALC_DAC_OUTPUT_VS_DAC; }
                    else
                    { this.tsMode = MTEnum.TroubleShootingMode.TROUOBLESHOOTING_SOURCE_ALC_DAC_OUTPUT_VS_SYSTEM; }
                    break;
                case 11:
                    if (this.xDisplaySel.SelectedIndex == 0)
                    { this.TsMode = MTEnum.TroubleShootingMode.TROUOBLESHOOTING_SOURCE_ALC_MODULATED_OUTPUT_VS_DAC; }
                    else
                    { this.TsMode = MTEnum.TroubleShootingMode.TROUOBOLESHOOTING_SOURCE_ALC_MODULATED_OUTPUT_VS_SYSTEM;}
                    break;
                case 12: this.TsMode = MTEnum.TroubleShootingMode.TROUBLESHOOTING_SOURCE_PRETUNE_DAC_VERIFICATION;
                    break;
                case 13: this.TsMode = MTEnum.TroubleShootingMode.TROUBLESHOOTING_LO_PRETUNE_DAC_VERIFICATION;
                    break;
                case 14:
                    if (this.xDisplaySel.SelectedIndex == 0)
                    { this.TsMode = MTEnum.TroubleShootingMode.TROUBLESHOOTING_LO_FLATTENING_DAC_VERIFICATION; }
                    else
                    { this.TsMode = MTEnum.TroubleShootingMode.TROUBLESHOOT_BOARD_ID_VOLTAGE_VS_SYSTEM; }
                    break;
                default: this.TsMode = MTEnum.TroubleShootingMode.TROUBLESHOOTING_SOURCE_VCO_VS_VCO;
                    break;
            }
        }

        /// <summary>
        /// Y index 0-7 is a position in IFSweepY; any other index, including -1 for no selection,
        /// gives the group's board-ID mode.
        /// </summary>
        private void setIFSweepMode()
        {
            switch (this.yDisplaySel.SelectedIndex)
            {
                case 0: this.TsMode = MTEnum.TroubleShootingMode.TROUBLESHOOT_BOARD_ID_VOLTAGE_VS_SYSTEM_ANALOG_IF;
                    break;
                case 1: this.TsMode = MTEnum.TroubleShootingMode.TROUBLESHOOTING_10MHZ_INTERN_OSC_AY_HIGH_VS_SYSTEM;
                    break;
                case 2: this.TsMode = MTEnum.TroubleShootingMode.TROUBLESHOOTING_TEMPERATURE_SENSE_VS_SYSTEM;
                    break;
                case 3: this.TsMode = MTEnum.TroubleShootingMode.TROUBLESHOOTING_POSITIVE_5_V_MONITOR_VS_SYSTEM;
                    break;
                case 4: this.TsMode = MTEnum.TroubleShootingMode.TROUBLESHOOTING_POSITIVE_12_V_MONITOR_VS_SYSTEM;
                    break;
                case 5: this.TsMode = MTEnum.TroubleShootingMode.TROUBLESHOOTING_POSITIVE_3P31_V_MONITOR_VS_SYSTEM;
                    break;
                case 6: this.TsMode = MTEnum.TroubleShootingMode.TROUBLESHOOTING_NEGATIVE_5_V_MONITOR_VS_SYSTEM;
                    break;
                case 7: this.TsMode = MTEnum.TroubleShootingMode.TROUBLESHOOT_ANALOG_IF_MONITOR_IN_VS_SYSTEM;
                    break;
                default: this.TsMode = MTEnum.TroubleShootingMode.TROUBLESHOOT_BOARD_ID_VOLTAGE_VS_SYSTEM_ANALOG_IF;
                    break;
            }
        }

        /// <summary>
        /// Y index 0-7 is a position in RFControlSweepY; any other index gives the group's board-ID
        /// mode.
        /// </summary>
        private void setRFSweepMode()
        {
            switch (this.yDisplaySel.SelectedIndex)
            {
                case 0: this.TsMode = MTEnum.TroubleShootingMode.TROUBLESHOOT_BOARD_ID_VOLTAGE_VS_SYSTEM_RF_CONTROL;
                    break;
                case 1: this.TsMode = MTEnum.TroubleShootingMode.TROUBLESHOOT_POSITIVE_SWITCHED_13_3_V_MONITOR_VS_SYSTEM;
                    break;
                case 2: this.TsMode = MTEnum.TroubleShootingMode.TROUBLESHOOT_POSITIVE_SWITTCHED_5_V_MONITOR_VS_SYSTEM;
                    break;
                case 3: this.TsMode = MTEnum.TroubleShootingMode.TROUBLESHOOT_NEGATIVE_5_P2V_MONITOR_VS_SYSTEM;
                    break;
                case 4: this.TsMode = MTEnum.TroubleShootingMode.TROUBLESHOOT_NEGATIVE_10_P6V_MONITOR_VS_SYSTEM;
                    break;
                case 5: this.TsMode = MTEnum.TroubleShootingMode.TROUBLESHOOT_NEGATIVE_3P31_V_MONITOR_VS_SYSTEM;
                    break;
                case 6: this.TsMode = MTEnum.TroubleShootingMode.TROUBLESHOOT_POSITIVE_10_V_LODIST_1_V_MONITOR_VS_SYSTEM;
                    break;
                case 7: this.TsMode = MTEnum.TroubleShootingMode.TROUBLESHOOT_LOG_OUT_9_V_MONITOR_VS_SYSTEM;
                    break;
                default: this.TsMode = MTEnum.TroubleShootingMode.TROUBLESHOOT_BOARD_ID_VOLTAGE_VS_SYSTEM_RF_CONTROL;
                    break;
            }
        }

        /// <summary>
        /// Only reports Cancel to listeners; the button's designer DialogResult is Cancel too, and
        /// the service is left unchanged.
        /// </summary>
        private void closeButton_Click(object sender, EventArgs e)
        {
            if (ChangeDialogResult != null)
            {
                ChangeDialogResult(this, new OneParamEventArg<DialogResult>(DialogResult.Cancel));
            }
        }

        protected override void numericEntries_Leave_Generic(object sender, EventArgs e)
        {
            base.numericEntries_Leave_Generic(sender, e);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// sweepModeSel holds the six group names, whose indexes 0-5 are the group numbers switched
        /// on throughout; the Y and X boxes are refilled at runtime.
        /// </summary>
        private System.Windows.Forms.ComboBox xDisplaySel;
        private System.Windows.Forms.Label xDisplayLabel;
        private System.Windows.Forms.ComboBox yDisplaySel;
        private System.Windows.Forms.Label yDisplayLabel;
        private System.Windows.Forms.ComboBox sweepModeSel;
        private System.Windows.Forms.Label sweepModeSelectLabel;
        /// <summary>
        /// Its bounds are recomputed by setMaxMinDAC, so the designer's Maximum is only the
        /// starting value.
        /// </summary>
        private System.Windows.Forms.NumericUpDown DACStopPE;
        private System.Windows.Forms.Label DACStopLabel;
        private System.Windows.Forms.NumericUpDown DACStartPE;
        private System.Windows.Forms.Label DACStartLabel;
        /// <summary>
        /// Enabled on this box turns the start and stop entries on or off together.
        /// </summary>
        private System.Windows.Forms.GroupBox DACSweepGroupBox;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Button applyButton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All three drop-downs are DropDownList, so the Text assignments in this class can only
        /// select existing items. Both DAC entries range 0..65535 and share the Leave handler. Only
        /// DACStartPE has a ValueChanged handler, so stop bounds follow start but not the reverse.
        /// The sweepModeSel items are in the order the index switches expect.
        /// </summary>
        private void InitializeComponent()
        {
            this.sweepModeSelectLabel = new System.Windows.Forms.Label();
            this.sweepModeSel = new System.Windows.Forms.ComboBox();
            this.yDisplaySel = new System.Windows.Forms.ComboBox();
            this.yDisplayLabel = new System.Windows.Forms.Label();
            this.xDisplaySel = new System.Windows.Forms.ComboBox();
            this.xDisplayLabel = new System.Windows.Forms.Label();
            this.DACStartLabel = new System.Windows.Forms.Label();
            this.DACStartPE = new System.Windows.Forms.NumericUpDown();
            this.DACStopPE = new System.Windows.Forms.NumericUpDown();
            this.DACStopLabel = new System.Windows.Forms.Label();
            this.DACSweepGroupBox = new System.Windows.Forms.GroupBox();
            this.applyButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DACStartPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DACStopPE)).BeginInit();
            this.DACSweepGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.closeButton);
            this.scrollablePanel.Controls.Add(this.applyButton);
            this.scrollablePanel.Controls.Add(this.DACSweepGroupBox);
            this.scrollablePanel.Controls.Add(this.xDisplaySel);
            this.scrollablePanel.Controls.Add(this.xDisplayLabel);
            this.scrollablePanel.Controls.Add(this.yDisplaySel);
            this.scrollablePanel.Controls.Add(this.yDisplayLabel);
            this.scrollablePanel.Controls.Add(this.sweepModeSel);
            this.scrollablePanel.Controls.Add(this.sweepModeSelectLabel);
            this.scrollablePanel.Size = new System.Drawing.Size(439, 163);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(439, 163);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(439, 188);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // sweepModeSelectLabel
            // 
            this.sweepModeSelectLabel.AutoSize = true;
            this.sweepModeSelectLabel.Location = new System.Drawing.Point(14, 22);
            this.sweepModeSelectLabel.Name = "sweepModeSelectLabel";
            this.sweepModeSelectLabel.Size = new System.Drawing.Size(104, 13);
            this.sweepModeSelectLabel.TabIndex = 0;
            this.sweepModeSelectLabel.Text = "Select Display Mode";
            // 
            // sweepModeSel
            // 
            this.sweepModeSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sweepModeSel.FormattingEnabled = true;
            this.sweepModeSel.Items.AddRange(new object[] {
            "Default ",
            "Source",
            "Analog IF",
            "RF Control",
            "Source ALC Level DAC",
            "Source ALC Verification"});
            this.sweepModeSel.Location = new System.Drawing.Point(132, 19);
            this.sweepModeSel.Name = "sweepModeSel";
            this.sweepModeSel.Size = new System.Drawing.Size(190, 21);
            this.sweepModeSel.TabIndex = 1;
            this.sweepModeSel.SelectedIndexChanged += new System.EventHandler(this.sweepModeSel_SelectedIndexChanged);
            // 
            // yDisplaySel
            // 
            this.yDisplaySel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.yDisplaySel.FormattingEnabled = true;
            this.yDisplaySel.Location = new System.Drawing.Point(132, 54);
            this.yDisplaySel.Name = "yDisplaySel";
            this.yDisplaySel.Size = new System.Drawing.Size(190, 21);
            this.yDisplaySel.TabIndex = 2;
            this.yDisplaySel.SelectedIndexChanged += new System.EventHandler(this.yDisplaySel_SelectedIndexChanged);
            // 
            // yDisplayLabel
            // 
            this.yDisplayLabel.AutoSize = true;
            this.yDisplayLabel.Location = new System.Drawing.Point(14, 57);
            this.yDisplayLabel.Name = "yDisplayLabel";
            this.yDisplayLabel.Size = new System.Drawing.Size(105, 13);
            this.yDisplayLabel.TabIndex = 0;
            this.yDisplayLabel.Text = "Select Y-axis Display";
            // 
            // xDisplaySel
            // 
            this.xDisplaySel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.xDisplaySel.FormattingEnabled = true;
            this.xDisplaySel.Location = new System.Drawing.Point(132, 81);
            this.xDisplaySel.Name = "xDisplaySel";
            this.xDisplaySel.Size = new System.Drawing.Size(190, 21);
            this.xDisplaySel.TabIndex = 3;
            this.xDisplaySel.SelectedIndexChanged += new System.EventHandler(this.xDisplaySel_SelectedIndexChanged);
            // 
            // xDisplayLabel
            // 
            this.xDisplayLabel.AutoSize = true;
            this.xDisplayLabel.Location = new System.Drawing.Point(14, 84);
            this.xDisplayLabel.Name = "xDisplayLabel";
            this.xDisplayLabel.Size = new System.Drawing.Size(105, 13);
            this.xDisplayLabel.TabIndex = 0;
            this.xDisplayLabel.Text = "Select X-axis Display";
            // 
            // DACStartLabel
            // 
            this.DACStartLabel.AutoSize = true;
            this.DACStartLabel.Location = new System.Drawing.Point(18, 21);
            this.DACStartLabel.Name = "DACStartLabel";
            this.DACStartLabel.Size = new System.Drawing.Size(29, 13);
            this.DACStartLabel.TabIndex = 8;
            this.DACStartLabel.Text = "Start";
            // 
            // DACStartPE
            // 
            this.DACStartPE.Location = new System.Drawing.Point(53, 19);
            this.DACStartPE.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.DACStartPE.Name = "DACStartPE";
            this.DACStartPE.Size = new System.Drawing.Size(91, 20);
            this.DACStartPE.TabIndex = 1;
            this.DACStartPE.ValueChanged += new System.EventHandler(this.DACStartPE_ValueChanged);
            this.DACStartPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // DACStopPE
            // 
            this.DACStopPE.Location = new System.Drawing.Point(200, 19);
            this.DACStopPE.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.DACStopPE.Name = "DACStopPE";
            this.DACStopPE.Size = new System.Drawing.Size(91, 20);
            this.DACStopPE.TabIndex = 2;
            this.DACStopPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // DACStopLabel
            // 
            this.DACStopLabel.AutoSize = true;
            this.DACStopLabel.Location = new System.Drawing.Point(165, 21);
            this.DACStopLabel.Name = "DACStopLabel";
            this.DACStopLabel.Size = new System.Drawing.Size(29, 13);
            this.DACStopLabel.TabIndex = 10;
            this.DACStopLabel.Text = "Stop";
            // 
            // DACSweepGroupBox
            // 
            this.DACSweepGroupBox.Controls.Add(this.DACStartLabel);
            this.DACSweepGroupBox.Controls.Add(this.DACStopLabel);
            this.DACSweepGroupBox.Controls.Add(this.DACStopPE);
            this.DACSweepGroupBox.Controls.Add(this.DACStartPE);
            this.DACSweepGroupBox.Location = new System.Drawing.Point(17, 118);
            this.DACSweepGroupBox.Name = "DACSweepGroupBox";
            this.DACSweepGroupBox.Size = new System.Drawing.Size(305, 49);
            this.DACSweepGroupBox.TabIndex = 4;
            this.DACSweepGroupBox.TabStop = false;
            this.DACSweepGroupBox.Text = "For DAC Sweep Only";
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(340, 108);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(75, 23);
            this.applyButton.TabIndex = 5;
            this.applyButton.Text = "Apply";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Location = new System.Drawing.Point(340, 137);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 6;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // ChangeSweepModeDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(439, 188);
            this.Name = "ChangeSweepModeDlg";
            this.Text = "Change Display Mode";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DACStartPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DACStopPE)).EndInit();
            this.DACSweepGroupBox.ResumeLayout(false);
            this.DACSweepGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
