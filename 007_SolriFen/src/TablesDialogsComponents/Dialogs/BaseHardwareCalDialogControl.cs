/*
 * A hardware-calibration dialog that starts or aborts one calibration, chosen by the static
 * HardwareCalType, and shows its progress and result. It learns these from events raised by the
 * middle tier's calibration objects. Showing the dialog subscribes the handlers and hiding it
 * removes them, through OnVisibleChanged and SubscribeEvents. Handlers that may run off the UI
 * thread store the event argument in a field first, then marshal an Update method onto the UI
 * thread to read it. allowAbort switches the buttons between an idle layout (start and close
 * enabled) and a running layout (only abort enabled), and subclasses override the virtual hooks to
 * add their own controls.
 */
namespace SolriFen.TablesDialogsComponents.Dialogs
{
    using System;
    using System.Windows.Forms;

    using AC_DisplayControl; 
    using AC_MiddleTierPublic;
    using AC_MiddleTier;

    public partial class BaseHardwareCalDialogControl : BaseDialogControl
    {
        /// <summary>
        /// Stays FAIL until the first CalStatusEvent arrives and overwrites it in
        /// HardwareCal_CalStatusEvent.
        /// </summary>
        private MTEnum.CalStatus calStatus = MTEnum.CalStatus.FAIL;
        /// <summary>
        /// Static, so every instance of this dialog and its subclasses reads and writes the same
        /// value; setting it on one dialog changes which calibration all of them drive.
        /// </summary>
        private static MTEnum.HardwareCalEnum hardwareCalType;

        // Variables need cleanup when dialog is called
        private int percentage = 0;

        /// <summary>
        /// Last system state seen, first from SystemControl when subscribing and then from each
        /// SystemStateChangeEvent; UpdateHardwareCalState reads it on the UI thread.
        /// </summary>
        private MTEnum.SystemStateEnum hardwareCalState;

        /// <summary>
        /// Holds the abort button's visibility from before SubscribeEvents hid it, so unsubscribing
        /// can put back exactly what was there.
        /// </summary>
        private bool bAbortButtonVisible = true;

        /// <summary>
        /// InitializeComponent in the designer part creates the buttons, labels and progress bar
        /// and wires all three buttons to Button_Click.
        /// </summary>
        public BaseHardwareCalDialogControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Private, so only the state-change handler and UpdateHardwareCalState use it.
        /// </summary>
        private MTEnum.SystemStateEnum HardwareCalState
        {
            get { return hardwareCalState; }
            set { hardwareCalState = value; }
        }

        /// <summary>
        /// Instance accessor over the static field, so the value is shared across dialogs. It must
        /// not change while the dialog is visible, because unsubscribing picks its calibration
        /// object from the current value.
        /// </summary>
        public MTEnum.HardwareCalEnum HardwareCalType
        {
            get { return hardwareCalType; }
            set { hardwareCalType = value; }
        }

        /// <summary>
        /// Whole-number percent from the latest progress event, written off the UI thread and read
        /// by UpdatePercentage on it.
        /// </summary>
        protected int Percentage
        {
            get { return percentage; }
            set { percentage = value; }
        }

        /// <summary>
        /// Latest status from CalStatusEvent; UpdateCalStatusLabel turns it into text.
        /// </summary>
        protected MTEnum.CalStatus CalStatus
        {
            get { return calStatus; }
            set { calStatus = value; }
        }

        /// <summary>
        /// Enables or disables the inputs of the dialog while a calibration step runs; each dialog
        /// names its own controls.
        /// </summary>
        protected virtual void UpdateEnabledForm(bool val)
        {
        }

        /// <summary>
        /// Re-read through SystemControl.Diagnostics on every access rather than cached, so each
        /// call reaches whatever calibration object the system holds at that moment.
        /// </summary>
        protected IHardwareCal HardwareCal
        {
            get { return this.SystemControl.Diagnostics.HardwareCal; }
        }

        /// <summary>
        /// Runs on every subscribe, that is each time the dialog becomes visible. It clears the
        /// progress display and hides the status label left over from a previous run.
        /// </summary>
        protected virtual void resetLocalVariables()
        {
            this.calProgressBar.Value = 0;
            // Replaces the designer's initial "0.0%" with "0 %", the same format UpdatePercentage
            // uses.
            this.percentageLabel.Text = this.calProgressBar.Value + " %";
            this.calStatusLabel.Visible = false;
        }

        /// <summary>
        /// With true it hooks this dialog's handlers to the calibration object picked by
        /// HardwareCalType; with false it removes them from the same object. Removing with a newly
        /// built delegate works because delegates compare equal when their target and method match.
        /// The two branches must stay in step: a type added to one switch needs the matching lines
        /// in the other, or its handlers stay attached after the dialog hides.
        /// </summary>
        protected virtual void SubscribeEvents(bool subscribe)
        {
            if (subscribe) //register events
            {
                // CurrentApp is taken from the active channel each time the dialog is shown, not
                // once at construction.
                this.CurrentApp = this.Channels.ActiveChannel.CurrentApplication;

                // Seeds the cached state before any change event arrives; nothing here updates the
                // buttons from this first value.
                this.HardwareCalState = this.SystemControl.SystemState;

                // Resetting before the handlers are attached means no progress event from this run
                // can be wiped out by the reset.
                resetLocalVariables();

                // Each case hooks the same three handlers (status, percent, abort complete) to a
                // different calibration object; only ALC adds a fourth.
                switch (HardwareCalType)
                {
                    case MTEnum.HardwareCalEnum.Source_PretuneDac:
                        this.HardwareCal.SourceCal.CalStatusEvent += new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(HardwareCal_CalStatusEvent);
                        this.HardwareCal.SourceCal.PercentageCompleteChangeEvent += new EventHandler<OneParamEventArg<float>>(HardwareCal_PercentageCompleteChangeEvent);
                        this.HardwareCal.SourceCal.CalAbortCompleteEvent += new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(HardwareCal_CalAbortCompleteEvent);
                        break;
                    case MTEnum.HardwareCalEnum.IF:
                        this.HardwareCal.IFCal.CalStatusEvent += new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(HardwareCal_CalStatusEvent);
                        this.HardwareCal.IFCal.PercentageCompleteChangeEvent += new EventHandler<OneParamEventArg<float>>(HardwareCal_PercentageCompleteChangeEvent);
                        this.HardwareCal.IFCal.CalAbortCompleteEvent += new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(HardwareCal_CalAbortCompleteEvent);

                        // NIVNA lite does not allow aborting IF cal
                        if (SystemControl.ValleNor == MTEnum.ValleNor.VNA430_C ||SystemControl.ValleNor == MTEnum.ValleNor.VNA435_C)
                        {
                            // Store away current setting of abort button so we can restore when event is unregistered.
                            bAbortButtonVisible = this.abortCalButton.Visible;

                            // need to remove abort button.
                            this.abortCalButton.Visible = false;
                        }

                        break;
                    case MTEnum.HardwareCalEnum.local_oscillator:
                        // The LO and SQM power calibrations are taken from per-source collections,
                        // always at the N5242A key.
                        this.HardwareCal.LoCals[MTEnum.IntSrcEnum.N5242A].CalStatusEvent += new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(HardwareCal_CalStatusEvent);
                        this.HardwareCal.LoCals[MTEnum.IntSrcEnum.N5242A].PercentageCompleteChangeEvent += new EventHandler<OneParamEventArg<float>>(HardwareCal_PercentageCompleteChangeEvent);
                        this.HardwareCal.LoCals[MTEnum.IntSrcEnum.N5242A].CalAbortCompleteEvent += new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(HardwareCal_CalAbortCompleteEvent);
                        break;
                    case MTEnum.HardwareCalEnum.Modular_BB_LO:
                        this.HardwareCal.ModularBBLoCal.CalStatusEvent += new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(HardwareCal_CalStatusEvent);
                        this.HardwareCal.ModularBBLoCal.PercentageCompleteChangeEvent += new EventHandler<OneParamEventArg<float>>(HardwareCal_PercentageCompleteChangeEvent);
                        this.HardwareCal.ModularBBLoCal.CalAbortCompleteEvent += new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(HardwareCal_CalAbortCompleteEvent);
                        break;
                    case MTEnum.HardwareCalEnum.ALC:
                        this.HardwareCal.AlcCal.CalStatusEvent += new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(HardwareCal_CalStatusEvent);
                        this.HardwareCal.AlcCal.PercentageCompleteChangeEvent += new EventHandler<OneParamEventArg<float>>(HardwareCal_PercentageCompleteChangeEvent);
                        this.HardwareCal.AlcCal.CalAbortCompleteEvent += new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(HardwareCal_CalAbortCompleteEvent);
                        // Only the ALC calibration raises ProcessCalDataEvent, which
                        // HardwareCal_ProcessCalDataEvent shows as an unleveled-source warning.
                        this.HardwareCal.AlcCal.ProcessCalDataEvent += new EventHandler<EventArgs>(HardwareCal_ProcessCalDataEvent);
                        break;
                    case MTEnum.HardwareCalEnum.Modular_BB_ALC:
                        this.HardwareCal.ModularBBAlcCal.CalStatusEvent += new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(HardwareCal_CalStatusEvent);
                        this.HardwareCal.ModularBBAlcCal.PercentageCompleteChangeEvent += new EventHandler<OneParamEventArg<float>>(HardwareCal_PercentageCompleteChangeEvent);
                        this.HardwareCal.ModularBBAlcCal.CalAbortCompleteEvent += new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(HardwareCal_CalAbortCompleteEvent);
                        break;
                    case MTEnum.HardwareCalEnum.analog_in:
                        this.HardwareCal.AnalogInCal.CalStatusEvent += new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(HardwareCal_CalStatusEvent);
                        this.HardwareCal.AnalogInCal.PercentageCompleteChangeEvent += new EventHandler<OneParamEventArg<float>>(HardwareCal_PercentageCompleteChangeEvent);
                        this.HardwareCal.AnalogInCal.CalAbortCompleteEvent += new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(HardwareCal_CalAbortCompleteEvent);
                        break;
                    // The 10 MHz and 100 MHz calibrations raise their events from a nested AutoCal
                    // object, not from the top-level calibration.
                    case MTEnum.HardwareCalEnum._10MHz:
                        this.HardwareCal.TenMHzCal.AutoCal.CalStatusEvent += new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(HardwareCal_CalStatusEvent);
                        this.HardwareCal.TenMHzCal.AutoCal.PercentageCompleteChangeEvent += new EventHandler<OneParamEventArg<float>>(HardwareCal_PercentageCompleteChangeEvent);
                        this.HardwareCal.TenMHzCal.AutoCal.CalAbortCompleteEvent += new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(HardwareCal_CalAbortCompleteEvent);
                        break;
                    case MTEnum.HardwareCalEnum._100MHz:
                        this.HardwareCal.HundredMHzCal.AutoCal.CalStatusEvent += new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(HardwareCal_CalStatusEvent);
                        this.HardwareCal.HundredMHzCal.AutoCal.PercentageCompleteChangeEvent += new EventHandler<OneParamEventArg<float>>(HardwareCal_PercentageCompleteChangeEvent);
                        this.HardwareCal.HundredMHzCal.AutoCal.CalAbortCompleteEvent += new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(HardwareCal_CalAbortCompleteEvent);
                        break;
                    case MTEnum.HardwareCalEnum.Sqm_Power:
                        this.HardwareCal.SQMPowerCals[MTEnum.IntSrcEnum.N5242A].CalStatusEvent += new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(HardwareCal_CalStatusEvent);
                        this.HardwareCal.SQMPowerCals[MTEnum.IntSrcEnum.N5242A].PercentageCompleteChangeEvent += new EventHandler<OneParamEventArg<float>>(HardwareCal_PercentageCompleteChangeEvent);
                        this.HardwareCal.SQMPowerCals[MTEnum.IntSrcEnum.N5242A].CalAbortCompleteEvent += new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(HardwareCal_CalAbortCompleteEvent);
                        break;
                    case MTEnum.HardwareCalEnum.IF_Filter:
                        this.HardwareCal.IFFilterCal.CalStatusEvent += new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(HardwareCal_CalStatusEvent);
                        this.HardwareCal.IFFilterCal.PercentageCompleteChangeEvent += new EventHandler<OneParamEventArg<float>>(HardwareCal_PercentageCompleteChangeEvent);
                        this.HardwareCal.IFFilterCal.CalAbortCompleteEvent += new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(HardwareCal_CalAbortCompleteEvent);
                        break;
                    case MTEnum.HardwareCalEnum.VCO:
                        this.HardwareCal.VCOCal.CalStatusEvent += new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(HardwareCal_CalStatusEvent);
                        this.HardwareCal.VCOCal.PercentageCompleteChangeEvent += new EventHandler<OneParamEventArg<float>>(HardwareCal_PercentageCompleteChangeEvent);
                        this.HardwareCal.VCOCal.CalAbortCompleteEvent += new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(HardwareCal_CalAbortCompleteEvent);
                        // The VNA435B-Series Signal Generator does not allow aborting VCO cal
                        if (SystemControl.ValleNor == MTEnum.ValleNor.VNA435_C)
                        {
                            // Store away current setting of abort button so we can restore when event is unregistered.
                            bAbortButtonVisible = this.abortCalButton.Visible;

                            // need to remove abort button.
                            this.abortCalButton.Visible = false;
                        }
                        break;
                    // Any other type attaches no calibration handlers; the dialog then only
                    // follows system-state changes.
                    default:
                        break;
                }
                // Subscribed for every type, including the default case, so the status label still
                // reacts to the system entering a calibration state.
                this.SystemControl.SystemStateChangeEvent += new EventHandler<OneParamEventArg<MTEnum.SystemStateEnum>>(this.SystemControl_SystemStateChangeEvent);
            }
            else //unregister events
            {
                // Mirrors the subscribe switch case by case, so handlers leave the same objects
                // they were added to.
                switch (HardwareCalType)
                {
                    case MTEnum.HardwareCalEnum.Source_PretuneDac:
                        this.HardwareCal.SourceCal.CalStatusEvent -= new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(HardwareCal_CalStatusEvent);
                        this.HardwareCal.SourceCal.PercentageCompleteChangeEvent -= new EventHandler<OneParamEventArg<float>>(HardwareCal_PercentageCompleteChangeEvent);
                        this.HardwareCal.SourceCal.CalAbortCompleteEvent -= new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(HardwareCal_CalAbortCompleteEvent);
                        break;
                    // For the same two models the IF case hid the abort button when subscribing,
                    // so it restores the saved visibility here.
                    case MTEnum.HardwareCalEnum.IF:
                        this.HardwareCal.IFCal.CalStatusEvent -= new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(HardwareCal_CalStatusEvent);
                        this.HardwareCal.IFCal.PercentageCompleteChangeEvent -= new EventHandler<OneParamEventArg<float>>(HardwareCal_PercentageCompleteChangeEvent);
                        this.HardwareCal.IFCal.CalAbortCompleteEvent -= new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(HardwareCal_CalAbortCompleteEvent);
                        // NIVNA lite does not allow aborting IF cal
                        if (SystemControl.ValleNor == MTEnum.ValleNor.VNA430_C || SystemControl.ValleNor == MTEnum.ValleNor.VNA435_C)
                        {
                            // Restore abortCal button visibility on dialog.
                            this.abortCalButton.Visible = bAbortButtonVisible;
                        }
                        break;
                    case MTEnum.HardwareCalEnum.local_oscillator:
                        this.HardwareCal.LoCals[MTEnum.IntSrcEnum.N5242A].CalStatusEvent -= new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(HardwareCal_CalStatusEvent);
                        this.HardwareCal.LoCals[MTEnum.IntSrcEnum.N5242A].PercentageCompleteChangeEvent -= new EventHandler<OneParamEventArg<float>>(HardwareCal_PercentageCompleteChangeEvent);
                        this.HardwareCal.LoCals[MTEnum.IntSrcEnum.N5242A].CalAbortCompleteEvent -= new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(HardwareCal_CalAbortCompleteEvent);
                        break;
                    case MTEnum.HardwareCalEnum.Modular_BB_LO:
                        this.HardwareCal.ModularBBLoCal.CalStatusEvent -= new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(HardwareCal_CalStatusEvent);
                        this.HardwareCal.ModularBBLoCal.PercentageCompleteChangeEvent -= new EventHandler<OneParamEventArg<float>>(HardwareCal_PercentageCompleteChangeEvent);
                        this.HardwareCal.ModularBBLoCal.CalAbortCompleteEvent -= new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(HardwareCal_CalAbortCompleteEvent);
                        break;
                    case MTEnum.HardwareCalEnum.ALC:
                        this.HardwareCal.AlcCal.CalStatusEvent -= new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(HardwareCal_CalStatusEvent);
                        this.HardwareCal.AlcCal.PercentageCompleteChangeEvent -= new EventHandler<OneParamEventArg<float>>(HardwareCal_PercentageCompleteChangeEvent);
                        this.HardwareCal.AlcCal.CalAbortCompleteEvent -= new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(HardwareCal_CalAbortCompleteEvent);
                        this.HardwareCal.AlcCal.ProcessCalDataEvent -= new EventHandler<EventArgs>(HardwareCal_ProcessCalDataEvent);
                        break;
                    case MTEnum.HardwareCalEnum.Modular_BB_ALC:
                        this.HardwareCal.ModularBBAlcCal.CalStatusEvent -= new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(HardwareCal_CalStatusEvent);
                        this.HardwareCal.ModularBBAlcCal.PercentageCompleteChangeEvent -= new EventHandler<OneParamEventArg<float>>(HardwareCal_PercentageCompleteChangeEvent);
                        this.HardwareCal.ModularBBAlcCal.CalAbortCompleteEvent -= new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(HardwareCal_CalAbortCompleteEvent);
                        break;
                    case MTEnum.HardwareCalEnum.analog_in:
                        this.HardwareCal.AnalogInCal.CalStatusEvent -= new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(HardwareCal_CalStatusEvent);
                        this.HardwareCal.AnalogInCal.PercentageCompleteChangeEvent -= new EventHandler<OneParamEventArg<float>>(HardwareCal_PercentageCompleteChangeEvent);
                        this.HardwareCal.AnalogInCal.CalAbortCompleteEvent -= new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(HardwareCal_CalAbortCompleteEvent);
                        break;
                    case MTEnum.HardwareCalEnum._10MHz:
                        this.HardwareCal.TenMHzCal.AutoCal.CalStatusEvent -= new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(HardwareCal_CalStatusEvent);
                        this.HardwareCal.TenMHzCal.AutoCal.PercentageCompleteChangeEvent -= new EventHandler<OneParamEventArg<float>>(HardwareCal_PercentageCompleteChangeEvent);
                        this.HardwareCal.TenMHzCal.AutoCal.CalAbortCompleteEvent -= new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(HardwareCal_CalAbortCompleteEvent);
                        break;
                    case MTEnum.HardwareCalEnum._100MHz:
                        this.HardwareCal.HundredMHzCal.AutoCal.CalStatusEvent -= new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(HardwareCal_CalStatusEvent);
                        this.HardwareCal.HundredMHzCal.AutoCal.PercentageCompleteChangeEvent -= new EventHandler<OneParamEventArg<float>>(HardwareCal_PercentageCompleteChangeEvent);
                        this.HardwareCal.HundredMHzCal.AutoCal.CalAbortCompleteEvent -= new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(HardwareCal_CalAbortCompleteEvent);
                        break;
                    case MTEnum.HardwareCalEnum.Sqm_Power:
                        this.HardwareCal.SQMPowerCals[MTEnum.IntSrcEnum.N5242A].CalStatusEvent -= new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(HardwareCal_CalStatusEvent);
                        this.HardwareCal.SQMPowerCals[MTEnum.IntSrcEnum.N5242A].PercentageCompleteChangeEvent -= new EventHandler<OneParamEventArg<float>>(HardwareCal_PercentageCompleteChangeEvent);
                        this.HardwareCal.SQMPowerCals[MTEnum.IntSrcEnum.N5242A].CalAbortCompleteEvent -= new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(HardwareCal_CalAbortCompleteEvent);
                        break;
                    case MTEnum.HardwareCalEnum.IF_Filter:
                        this.HardwareCal.IFFilterCal.CalStatusEvent -= new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(HardwareCal_CalStatusEvent);
                        this.HardwareCal.IFFilterCal.PercentageCompleteChangeEvent -= new EventHandler<OneParamEventArg<float>>(HardwareCal_PercentageCompleteChangeEvent);
                        this.HardwareCal.IFFilterCal.CalAbortCompleteEvent -= new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(HardwareCal_CalAbortCompleteEvent);
                        break;
                    case MTEnum.HardwareCalEnum.VCO:
                        this.HardwareCal.VCOCal.CalStatusEvent -= new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(HardwareCal_CalStatusEvent);
                        this.HardwareCal.VCOCal.PercentageCompleteChangeEvent -= new EventHandler<OneParamEventArg<float>>(HardwareCal_PercentageCompleteChangeEvent);
                        this.HardwareCal.VCOCal.CalAbortCompleteEvent -= new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(HardwareCal_CalAbortCompleteEvent);
                        // Only VNA435_C had its abort button hidden for VCO, so only that model
                        // restores it.
                        if (SystemControl.ValleNor == MTEnum.ValleNor.VNA435_C)
                        {
                            // Restore abortCal button visibility on dialog.
                            this.abortCalButton.Visible = bAbortButtonVisible;
                        }
                        break;
                    default:
                        break;
                }
                // Removed last, after the calibration handlers, matching the order they were added
                // in.
                this.SystemControl.SystemStateChangeEvent -= new EventHandler<OneParamEventArg<MTEnum.SystemStateEnum>>(this.SystemControl_SystemStateChangeEvent);
            }
        }

        /// <summary>
        /// May be raised off the UI thread. The state is stored before marshaling so
        /// UpdateHardwareCalState can read it from the field.
        /// </summary>
        private void SystemControl_SystemStateChangeEvent(object sender, OneParamEventArg<MTEnum.SystemStateEnum> e)
        {
            this.HardwareCalState = e.Arg1;

            // BeginInvoke does not wait for the UI update. If another state change arrives first,
            // the queued update reads the newer value.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(UpdateHardwareCalState));
            }
            else
            {
                UpdateHardwareCalState();
            }
        }

        /// <summary>
        /// Only the two calibration states change the UI. Leaving those states is not handled here;
        /// the buttons return to idle through the status and abort handlers.
        /// </summary>
        private void UpdateHardwareCalState()
        {
                switch (this.HardwareCalState)
                {
                    // Entering calibration switches the buttons to the running layout and shows
                    // the progress text.
                    case MTEnum.SystemStateEnum.SYSTEM_STATE_CAL:
                            this.allowAbort(true);
                            this.calStatusLabel.Text = "Calibration in progress...";
                            this.calStatusLabel.Visible = true;   
                        break;
                    case MTEnum.SystemStateEnum.SYSTEM_STATE_CAL_DIAG:
                            // In the diagnostic calibration state the running layout is applied
                            // only when the IF calibration is not an AUTO_CHECK run, whatever
                            // HardwareCalType is.
                            if (this.HardwareCal.IFCal.CalType != MTEnum.IFCalType.AUTO_CHECK)
                            {
                                this.allowAbort(true);
                                this.calStatusLabel.Text = "Calibration in progress...";
                                this.calStatusLabel.Visible = true;
                            }                        
                        break;
                    // Every other state leaves the buttons and label as they are.
                    default:
                        break;
                }
        }

        // Various event handlers
        private void HardwareCal_ProcessCalDataEvent(object sender, EventArgs e)
        {
            // Invoke is synchronous and the message box is modal, so the thread that raised the
            // event stays blocked until the user clicks OK.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(printWarning));
            }
            else
            {
                printWarning();
            }
        }

        /// <summary>
        /// Protected so subclasses can show the same warning. It needs the UI thread, since it uses
        /// this dialog as the owner window.
        /// </summary>
        protected void printWarning()
        {
            MessageBox.Show(this, "Source Unleveled signal is asserted", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Reached when the middle tier reports that an abort finished; it shows the same result as
        /// a status event carrying ABORTED.
        /// </summary>
        private void HardwareCal_CalAbortCompleteEvent(object sender, OneParamEventArg<MTEnum.CalStatus> e)
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks the raising thread until the label and buttons are updated.
                this.Invoke(new MethodInvoker(UpdateAbortStatus));
            }
            else
            {
                UpdateAbortStatus();
            }
        }

        // Subscribe to various events 
        protected override void OnVisibleChanged(EventArgs e)
        {
            // The base handler runs first, so Visible already holds the new value when it is
            // passed to SubscribeEvents.
            base.OnVisibleChanged(e);

            // Register / unregister events
            if (this.Channels != null)
            {
                // Becoming visible subscribes and becoming hidden unsubscribes, so handlers are
                // attached only while the dialog is on screen. When Channels is null, neither step
                // runs.
                SubscribeEvents(this.Visible);
            }
         }

        // Various event handlers
        private void HardwareCal_CalStatusEvent(object sender, OneParamEventArg<MTEnum.CalStatus> e)
        {
            // Stored before marshaling, because the Update methods take no arguments and read
            // CalStatus instead.
            this.CalStatus = e.Arg1;

            // An ABORTED status uses the abort path, so it never reaches UpdateCalStatusLabel,
            // whose switch has no case for it.
            if (this.CalStatus == MTEnum.CalStatus.ABORTED)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(UpdateAbortStatus));
                }
                else
                {
                    UpdateAbortStatus();
                }
            }
            else
            {
                // Any other status, including ones UpdateCalStatusLabel has no text for, still
                // returns the buttons to idle there.
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(UpdateCalStatusLabel));
                }
                else
                {
                    UpdateCalStatusLabel();
                }
            }
        }

        /// <summary>
        /// Turns the float percent into an int, stores it, then updates the bar on the UI thread.
        /// </summary>
        private void HardwareCal_PercentageCompleteChangeEvent(object sender, OneParamEventArg<float> e)
        {
            // Convert.ToInt16 rounds to the nearest whole number, with halves going to the even
            // neighbour: 57.4 gives 57, 57.5 gives 58 and 56.5 gives 56. It throws
            // OverflowException for values outside the Int16 range.
            this.Percentage = Convert.ToInt16(e.Arg1);

            // Invoke waits until the bar has been updated, so progress events from one thread are
            // shown in the order they arrive.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(UpdatePercentage));
            }
            else
            {
                UpdatePercentage();
            }
        }

        /// <summary>
        /// One handler for all three buttons, told apart by the Name strings set in the designer.
        /// Renaming a button in the designer without changing the matching case here leaves that
        /// click doing nothing.
        /// </summary>
        private void Button_Click(object sender, EventArgs e)
        {
            string str = ((Button)sender).Name;

            switch (str)
            {
                case "startCalButton":
                    this.startCal();
                    break;
                case "abortCalButton":
                    // Disabled before the abort request goes out, so repeated clicks cannot send
                    // more than one. It becomes enabled again only through allowAbort.
                    this.abortCalButton.Enabled = false;
                    abortCal();
                    break;
                // Nothing happens here. The designer gives this button a DialogResult of Cancel,
                // which is what closes the dialog when it is shown modally.
                case "closeButton":
                     break;                 
            }
        }

        /// <summary>
        /// Hook that allowAbort calls with false while a calibration runs and true when idle; this
        /// base version does nothing.
        /// </summary>
        protected virtual void EnablePowerMeterOptions(bool EnDis)
        {

        }

        /// <summary>
        /// Starts the calibration chosen by HardwareCalType. Only the listed types start here; for
        /// the others this base version does nothing, and a subclass overrides it. The button
        /// layout is not changed here but by the following system-state event.
        /// </summary>
        protected virtual void startCal()
        {
            try
            {
                // Perform starts the run. Progress and the result come back later through the
                // events hooked in SubscribeEvents.
                switch (HardwareCalType)
                {
                    case MTEnum.HardwareCalEnum.Source_PretuneDac:
                        this.HardwareCal.SourceCal.Perform();
                        break;
                    case MTEnum.HardwareCalEnum.IF:
                        this.HardwareCal.IFCal.Perform();
                        break;
                    case MTEnum.HardwareCalEnum.analog_in:
                        this.HardwareCal.AnalogInCal.Perform();
                        break;
                    case MTEnum.HardwareCalEnum._10MHz:
                        this.HardwareCal.TenMHzCal.AutoCal.Perform();
                        break;
                    case MTEnum.HardwareCalEnum._100MHz:
                        this.HardwareCal.HundredMHzCal.AutoCal.Perform();
                        break;
                    case MTEnum.HardwareCalEnum.IF_Filter:
                        this.HardwareCal.IFFilterCal.Perform();
                        break;
                    case MTEnum.HardwareCalEnum.VCO:
                        this.HardwareCal.VCOCal.Perform();
                        break;
                }
            }
            catch (AC_MiddleTierPublic.VNAException.VNASystemException vnaException)
            {
                // Only VNASystemException is caught and logged, with a message naming the
                // calibration type. Any other exception goes to the caller, Button_Click.
                switch (HardwareCalType)
                {
                    case MTEnum.HardwareCalEnum.Source_PretuneDac:
                        this.WriteErrorToEventLog("Error When Trigger Source Pretune DAC Cal", vnaException);
                        break;
                    case MTEnum.HardwareCalEnum.IF:
                        this.WriteErrorToEventLog("Error When Trigger IF Cal", vnaException);
                        break;
                    case MTEnum.HardwareCalEnum.analog_in:
                        this.WriteErrorToEventLog("Error When Trigger Analog In Cal", vnaException);
                        break;
                    case MTEnum.HardwareCalEnum._10MHz:
                        this.WriteErrorToEventLog("Error When Trigger 10MHz Cal", vnaException);
                        break;
                    case MTEnum.HardwareCalEnum._100MHz:
                        this.WriteErrorToEventLog("Error When Trigger 100MHz Cal", vnaException);
                        break;
                    case MTEnum.HardwareCalEnum.IF_Filter:
                        this.WriteErrorToEventLog("Error When performing an IF Filter Cal", vnaException);
                        break;
                }
            }
            finally
            {
                // Runs whether the start succeeded, failed with a logged error, or threw something
                // else.
                this.SendCommit = true;
            }

        }

        /// <summary>
        /// Sends the abort request for the current type. Its outcome comes back as
        /// CalAbortCompleteEvent or as an ABORTED status, and both lead to UpdateAbortStatus.
        /// </summary>
        protected virtual void abortCal()
        {
            try
            {
                switch (HardwareCalType)
                {
                    case MTEnum.HardwareCalEnum.Source_PretuneDac:
                        this.HardwareCal.SourceCal.AbortCal();
                        break;
                    case MTEnum.HardwareCalEnum.IF:
                        this.HardwareCal.IFCal.AbortCal();
                        break;
                    case MTEnum.HardwareCalEnum.local_oscillator:
                        // The LO abort goes through LoCal, while the LO events were hooked on
                        // LoCals at the N5242A key.
                        this.HardwareCal.LoCal.AbortCal();
                        break;
                    case MTEnum.HardwareCalEnum.Modular_BB_LO:
                        this.HardwareCal.ModularBBLoCal.AbortCal();
                        break;
                    case MTEnum.HardwareCalEnum.ALC:
                        this.HardwareCal.AlcCal.AbortCal();
                        break;
                    case MTEnum.HardwareCalEnum.Modular_BB_ALC:
                        this.HardwareCal.ModularBBAlcCal.AbortCal();
                        break;
                    case MTEnum.HardwareCalEnum.analog_in:
                        this.HardwareCal.AnalogInCal.AbortCal();
                        break;
                    case MTEnum.HardwareCalEnum._10MHz:
                        this.HardwareCal.TenMHzCal.AutoCal.AbortCal();
                        break;
                    case MTEnum.HardwareCalEnum._100MHz:
                        this.HardwareCal.HundredMHzCal.AutoCal.AbortCal();
                        break;
                    case MTEnum.HardwareCalEnum.Sqm_Power:
                        this.HardwareCal.SQMPowerCals[MTEnum.IntSrcEnum.N5242A].AbortCal();
                        break;
                    case MTEnum.HardwareCalEnum.IF_Filter:
                        this.HardwareCal.IFFilterCal.AbortCal();
                        break;
                    case MTEnum.HardwareCalEnum.VCO:
                        this.HardwareCal.VCOCal.AbortCal();
                        break;
                }
            }
            catch (AC_MiddleTierPublic.VNAException.VNASystemException vnaException)
            {
                // Only VNASystemException is caught. For most types the failure is only logged, so
                // the abort button, already disabled by Button_Click, stays disabled until a later
                // status event calls allowAbort.
                switch (HardwareCalType)
                {
                    case MTEnum.HardwareCalEnum.Source_PretuneDac:
                        this.WriteErrorToEventLog("Error When Abort Source Pretune DAC Cal", vnaException);
                        break;
                    case MTEnum.HardwareCalEnum.IF:
                        this.WriteErrorToEventLog("Error When Abort IF Cal", vnaException);
                        break;
                    case MTEnum.HardwareCalEnum.local_oscillator:
                        this.WriteErrorToEventLog("Error When Abort LO Cal", vnaException);
                        break;
                    case MTEnum.HardwareCalEnum.Modular_BB_LO:
                        this.WriteErrorToEventLog("Error When Abort Modular-BB LO Cal", vnaException);
                        break;
                    case MTEnum.HardwareCalEnum.ALC:
                        this.WriteErrorToEventLog("Error When Abort ALC Cal", vnaException);
                        break;
                    case MTEnum.HardwareCalEnum.Modular_BB_ALC:
                        this.WriteErrorToEventLog("Error When Abort Modular-BB ALC Cal", vnaException);
                        break;
                    case MTEnum.HardwareCalEnum.analog_in:
                        WriteErrorToEventLog("Error When Abort Analog In Cal", vnaException);
                        break;
                    case MTEnum.HardwareCalEnum._10MHz:
                        WriteErrorToEventLog("Error When Abort 10MHz Cal", vnaException);
                        break;
                    case MTEnum.HardwareCalEnum._100MHz:
                        WriteErrorToEventLog("Error When Abort 100MHz Cal", vnaException);
                        break;
                    case MTEnum.HardwareCalEnum.Sqm_Power:
                        WriteErrorToEventLog("Error when Abort Sqm Power Cal", vnaException);
                        // For SQM power and IF filter, a failed abort also puts the buttons back
                        // in the idle layout straight away.
                        this.allowAbort(false);
                        break;
                    case MTEnum.HardwareCalEnum.IF_Filter:
                        WriteErrorToEventLog("Error when Abort an IFFilterCal", vnaException);
                        this.allowAbort(false);
                        break;
                }
            }
            finally
            {
                // Runs whether or not the abort call succeeded.
                this.SendCommit = true;
            }
        }

        // End event handlers

        protected void allowAbort(bool isAllowed)
        {
            // The running and idle layouts are opposites: true gives start off, close off and
            // abort on; false gives start on, close on and abort off.
            startCalButton.Enabled   = !isAllowed;
            closeButton.Enabled = !isAllowed;
            abortCalButton.Enabled = isAllowed;
            
            // Passes the inverted flag, so subclass power-meter controls are usable only while no
            // calibration is running.
            EnablePowerMeterOptions(!isAllowed);
        }

        /// <summary>
        /// Shared by the abort-complete event and the ABORTED status, so whichever arrives first
        /// shows the result and the second repeats it. It must run on the UI thread.
        /// </summary>
        protected void UpdateAbortStatus()
        {
            // Only the text changes. The label shows it only if an earlier state change made it
            // visible, since resetLocalVariables hides it when the dialog is shown.
            this.calStatusLabel.Text = "Calibration Aborted.";
            this.allowAbort(false);
        }

        /// <summary>
        /// Turns the stored status into text and returns the buttons to idle. It must run on the UI
        /// thread, and subclasses may override it to show more results.
        /// </summary>
        protected virtual void UpdateCalStatusLabel()
        {
                // A status with no case here keeps the label's previous text, while the buttons
                // are still reset below.
                switch (this.CalStatus)
                {
                    case AC_MiddleTierPublic.MTEnum.CalStatus.SUCCESS:
                        this.calStatusLabel.Text = "Calibration Succeed";
                        break;
                    case AC_MiddleTierPublic.MTEnum.CalStatus.FAIL:
                        this.calStatusLabel.Text = "Calibration Failed";
                        break;
                    case AC_MiddleTierPublic.MTEnum.CalStatus.POWERMETERNOTRESPONDING:
                        this.calStatusLabel.Text = "Power meter not responding";
                        break;
                }

                // Whatever the status, the run is over, so start and close are enabled again and
                // abort is disabled.
                this.allowAbort(false);
                // Set on every finished run, just as startCal and abortCal set it after each
                // request.
                this.SendCommit = true;
        }

        /// <summary>
        /// Must run on the UI thread, and Percentage must lie within the bar's Minimum and Maximum,
        /// which the designer leaves at 0 and 100, or setting Value throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        protected virtual void UpdatePercentage()
        {
            this.calProgressBar.Value = Percentage;
            // The label is built from the bar's value rather than the field, so both always show
            // the same number, for example "57 %".
            this.percentageLabel.Text = this.calProgressBar.Value + " %";
        }
    }
}
