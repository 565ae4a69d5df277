/*
 * Shows progress for an automatic calibration or characterization run and lets the user abort it
 * or close it when it ends. When the dialog becomes visible it resets its state. It then
 * subscribes to progress events from the active channel's calibrator parameters and to the module
 * orientation dialog's result, and it unsubscribes when hidden. Each progress event moves the
 * progress bar, shows message-box prompts for thru, isolation and flip steps, or switches the
 * dialog from its in-progress layout (progress bar and Abort) to its result layout (label and
 * Close). IsCalibration must be set before the dialog is shown, because it picks the titles,
 * result texts and abort path.
 */
using System;
using System.Windows.Forms;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using System.ComponentModel;
using static AC_MiddleTierPublic.MTEnum;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
	/// <summary>
	///     Control implementing abort autocal dialog form script.
	/// </summary>
	public class AutoCalAbortDlg : BaseDialogControl
	{
		#region Member variables
		/// <summary>
		///     Private AutoCal calibrator object.
		/// </summary>
		private IRFCalibrator calibrator;
		/// <summary>
		///     Indicate if in calibration.
		/// </summary>
		public bool IsCalibration = false;
		/// <summary>
		///     Indicate calibration progress.
		/// </summary>
		private int percentage = 0;

		/// <summary>
		/// Holds "Assurance Passed." or "Assurance Failed." after HandleAssuranceResult runs. It is
		/// emptied on each show and put in front of the flip-module prompt.
		/// </summary>
		private string assuranceMessage = "";
		/// <summary>
		/// Set only by HandleMissingCharacterizationInformation; while true, COMPLETED_EVENT leaves
		/// the dialog visible so the failure text stays on screen.
		/// </summary>
		private bool calFailed = false;
		/// <summary>
		/// True only after a passed assurance; while false, closeButton_Click may turn calibration
		/// status off.
		/// </summary>
		private bool assuranceResult = false;
		#endregion

		#region Constructors && Destructors

		/// <summary>
		///     <para>Constructor to initialize all the components
		///         and variables in the form.
		///     </para>
		/// </summary>
		public AutoCalAbortDlg()
		{
			InitializeComponent();
			// SubscribeEvents resets the bar to zero again on every show.
			calProgressBar.Value = 0;
		}

		#endregion

		#region Properties

		/// <summary>
		///     Get and set MTCalibrator.
		/// </summary>
		public IRFCalibrator MTCalibrator
		{
			get
			{
				return calibrator;
			}
			set
			{
				calibrator = value;
			}
		}

		/// <summary>
		/// Read fresh on every access through the active channel, so Channels and its active
		/// channel must exist. It is the same path SubscribeEvents uses to set MTCalibrator, so it
		/// matches MTCalibrator.ACParams.
		/// </summary>
		private IACCal ACCal
		{
			get
			{
                return this.Channels.ActiveChannel.TransmisionReflection.RFCalibrator.ACParams;
			}
		}

		/// <summary>
		///     Get and set Percentage.
		/// </summary>
		protected int Percentage
		{
			get
			{
				return percentage;
			}
			set
			{
				percentage = value;
			}
		}
		#endregion

		#region Methods

		/// <summary>
		///     <para>This method will be called when the visibility of the form changes.
		///         Here we will subscribe to the percent complete changed event
		///         and the module orientation dialog result event when shown,
		///         and unsubscribe from them when hidden.
		///     </para>
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);

			// With no Channels set, showing or hiding the dialog neither subscribes nor
			// unsubscribes.
			if ((Channels != null))
			{
				// Visible true subscribes and false unsubscribes, so each show must be paired with
				// a hide to keep one subscription at a time.
				SubscribeEvents(Visible);
			}
		}

		/// <summary>
		///     Subscribe to Calibration Management Events.
		/// </summary>
		/// <param name="subscribe">True, if subscribing to the events, otherwise false.</param>
		protected void SubscribeEvents(bool subscribe)
		{
			if (subscribe)
			{
                // Resets all state before subscribing so that results from an earlier run do not
                // carry into this one.
                this.CurrentApp = this.Channels.ActiveChannel.CurrentApplication;
                this.MTCalibrator = this.Channels.ActiveChannel.TransmisionReflection.RFCalibrator;
                calProgressBar.Value = 0;
                this.assuranceMessage = "";
                this.assuranceResult = false;
                // inCalibration reads IsCalibration to pick the title, so IsCalibration must
                // already be set here.
                this.inCalibration(true);
                this.calFailed = false;
                // During calibration with autosense on, Abort starts disabled; an
                // ENABLE_ABORT_BUTTON_CONTROL event can enable it later.
                if((MTCalibrator.ACParams.useAutoSense) && (this.IsCalibration))
                    this.abortButton.Enabled = false;
                else
                    this.abortButton.Enabled = true;

				// The cast to AutoCalModuleOrientationDlg throws InvalidCastException if the
				// dialog collection holds a different type under this key.
				ACCal.PercentCompleteChangeEvent += new EventHandler<TwoParamEventArgs<ACEnum, int>>(ACCal_PercentCompleteChangeEvent);
				((AutoCalModuleOrientationDlg)DialogCollections["AutoCalModuleOrientDialog"]).ChangeDialogResult += new EventHandler<OneParamEventArg<DialogResult>>(AutoCalAbortDlg_ChangeDialogResult);
			}
			else
			{
				// Removing with a newly created delegate still works, because delegates for the
				// same method and target compare equal.
				ACCal.PercentCompleteChangeEvent -= new EventHandler<TwoParamEventArgs<ACEnum, int>>(ACCal_PercentCompleteChangeEvent);
				((AutoCalModuleOrientationDlg)DialogCollections["AutoCalModuleOrientDialog"]).ChangeDialogResult -= new EventHandler<OneParamEventArg<DialogResult>>(AutoCalAbortDlg_ChangeDialogResult);
			}
		}

		/// <summary>
		/// Switches between two layouts whose controls overlap in position: the progress bar and
		/// Abort while running, the result label and Close afterwards. The title depends on both
		/// flags; for example isInCal false with IsCalibration true gives "AutoCal".
		/// </summary>
		private void inCalibration(bool isInCal)
		{
			calResultLabel.Visible = !isInCal;
			closeButton.Visible = !isInCal;
			calProgressBar.Visible = isInCal;
			abortButton.Visible = isInCal;

			if (isInCal)
			{
				if (IsCalibration)
				{
					this.Text = "Calibration in Progress ...";
				}
				else
				{
					this.Text = "Characterization in Progress ...";
				}
			}
			else
			{
				if (IsCalibration)
				{
					this.Text = "AutoCal";
				}
				else
				{
					this.Text = "AutoCal Characterization";
				}
			}
		}
		#endregion

		#region Events

		/// <summary>
		///     Event handler for Module Orientation dialog result changed.
		/// </summary>
		/// <param name="sender">AutoCalModuleOrientationDlg</param>
		/// <param name="e">OneParamEventArgs typed to store dialog result</param>
		private void AutoCalAbortDlg_ChangeDialogResult(object sender, OneParamEventArg<DialogResult> e)
		{
			// OK or Retry from the orientation dialog restarts the bar at zero for the continuing
			// run, Cancel closes this dialog, and any other result is ignored.
			switch (e.Arg1)
			{
				case DialogResult.OK:
				case DialogResult.Retry:
					Percentage = 0;
					calProgressBar.Value = Percentage;
					break;
				case DialogResult.Cancel:
					Close();
					break;
				default:
					break;
			} 
		}

        /// <summary>
        ///     <para>Calibration progress and request event.  This
        ///         event updates the progress bar and reacts to the
        ///         requests and results reported during the calibration.
        ///     </para>
        /// </summary>
        /// <param name="sender"><see cref="object"/>Sender object</param>
        /// <param name="e"><see cref="EventArgs"/>Event arguments</param>
        void ACCal_PercentCompleteChangeEvent(object sender, TwoParamEventArgs<ACEnum, int> e)
        {
            // Events can arrive on another thread, so the handler calls itself again on the UI
            // thread. Past this point the code runs on the UI thread and the inner InvokeRequired
            // checks are false.
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler<TwoParamEventArgs<ACEnum, int>>(ACCal_PercentCompleteChangeEvent), sender, e);
                return;
            }
            string portDescription;

            switch (e.Arg1)
            {
                case ACEnum.PERCENT_COMPLETE:
                    // Convert.ToInt16 throws OverflowException outside the short range. The
                    // designer sets no minimum or maximum, so the bar keeps the ProgressBar
                    // defaults of 0 to 100, and UpdatePercentage throws for values outside that
                    // range.
                    this.Percentage = Convert.ToInt16(e.Arg2);
                    if (this.InvokeRequired)
                        this.Invoke(new MethodInvoker(UpdatePercentage));
                    else
                        UpdatePercentage();          
                    break;
                case ACEnum.ACPARAMS_ABORT_REQUEST:
                case ACEnum.ACPARAMS_TIMEOUT_WARNING:
                    // An abort request or a timeout warning from the calibrator closes the dialog
                    // right away.
                    Close();
                    break;
                case ACEnum.ACPARAMS_THRURESPONSE_PORTS_12_REQUEST:
                case ACEnum.ACPARAMS_THRURESPONSE_PORTS_13_REQUEST:
                case ACEnum.ACPARAMS_THRURESPONSE_PORTS_14_REQUEST:
                case ACEnum.ACPARAMS_THRURESPONSE_PORTS_23_REQUEST:
                case ACEnum.ACPARAMS_THRURESPONSE_PORTS_24_REQUEST:
                case ACEnum.ACPARAMS_THRURESPONSE_PORTS_34_REQUEST:
                    // Maps the port pair to text for the prompt. The modal box blocks this
                    // handler, and the thru measurement starts only once the user acknowledges.
                    portDescription = this.HandleThruConnectRequest(e.Arg1);
                    if (MessageBox.Show(this, "Please connect an External Thru line between " + portDescription + ".  Press <OK> to continue.", "Connect Thru Line", MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
                        this.ACCal.MeasureTrueThru();
                    break;
                case ACEnum.ACPARAMS_FLIP_MODULE_REQUEST:
                        // Both branches break, so the flip prompt only waits for acknowledgement.
                        // Its text starts with assuranceMessage, which is empty unless assurance
                        // has already reported during this show.
                        if ((MessageBox.Show(this, this.assuranceMessage + "\nFlip module with adaptor attached", "Flip Module", MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK))
                            break;
                    break;
                // The result label now depends on whether an assurance step follows the
                // coefficient calculation.
                case ACEnum.DONE_MEASURE_AC_COEFFICIENTS:
                    if (this.InvokeRequired)
                        this.Invoke(new MethodInvoker(HandleDoneCalculatingCoefficients));
                    else
                        this.HandleDoneCalculatingCoefficients();
                    break;
                // Passed and failed assurance share one handler, told apart by the bool argument.
                case ACEnum.ASSURANCE_PASSED:
                    if (this.InvokeRequired)
                        this.Invoke(new HandleAssuranceResultDelegate(HandleAssuranceResult), true);
                    else
                        this.HandleAssuranceResult(true);
                    break;
                case ACEnum.ASSURANCE_FAILED:
                    if (this.InvokeRequired)
                        this.Invoke(new HandleAssuranceResultDelegate(HandleAssuranceResult), false);
                    else
                        this.HandleAssuranceResult(false);
                    break;
                // Lets the calibrator turn Abort on or off during the run, overriding the
                // autosense choice made on show.
                case ACEnum.ENABLE_ABORT_BUTTON_CONTROL:
                    if (this.InvokeRequired)
                        this.Invoke(new HandleAbortButtonControlDelegate(this.HandleAbortButtonControl), true);
                    else
                        this.HandleAbortButtonControl(true);
                    break;
                case ACEnum.DISABLE_ABORT_BUTTON_CONTROL:
                    if (this.InvokeRequired)
                        this.Invoke(new HandleAbortButtonControlDelegate(this.HandleAbortButtonControl), false);
                    else
                        this.HandleAbortButtonControl(false);
                    break;
                case ACEnum.REQUEST_ISOLATION_CONNECTION:
                    // Isolation is measured only after the user confirms the device is connected
                    // at ports 1 and 2.
                    if (MessageBox.Show(this, "Reconnect the autocal module or the isolation device of your choice at Ports 1 & 2. Press <OK> to continue.", "Connect Isolation device", MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
                        this.ACCal.MeasureIsolationExternal();
                    break;
                case ACEnum.COMPLETED_EVENT:
                    // Hides the dialog rather than closing it, and stays visible after a
                    // characterization failure so the user can read the message and press Close.
                    if (this.calFailed == false)
                        this.Hide();
                    break;
                case ACEnum.ACPARAM_LOSTAUTOCALCONNECTION:
                    // The dialog closes once the lost-connection error is acknowledged.
                    if (MessageBox.Show(this, "Lost connection to autocal module.  Calibration is terminated.", "AutoCal Error", MessageBoxButtons.OK, MessageBoxIcon.Stop) == DialogResult.OK)
                        Close();
                    break;
                case ACEnum.MISSING_CHAR:
                    if (this.InvokeRequired)
                        this.Invoke(new MethodInvoker(this.HandleMissingCharacterizationInformation));
                    else
                        this.HandleMissingCharacterizationInformation();
                    break;
                // These codes are listed explicitly and, like any other code, cause no action
                // here.
                case ACEnum.MODULE_NOT_ORIENTED_IN_CHAR:
                case ACEnum.FORWARD_COMMAND_TO_MAIN:
                case ACEnum.GET_DLL_VERSION_INFO:
                case ACEnum.ADAPTER_REMOVAL_ABORTED:
                case ACEnum.ADAPTER_REMOVAL_TIMEOUT:
                case ACEnum.ADAPTER_REMOVAL_COMPLETED:
                case ACEnum.REQUEST_ADAPTER_ATTACH:
                case ACEnum.REQUEST_ADAPTER_REMOVAL:
                case ACEnum.USER_SELECTED_REMOVAL:
                case ACEnum.USER_SELECTED_NO_REMOVAL:
                default:
                    break;
            }
        }

        /// <summary>
        /// Once the bar reaches Maximum (100 by default), switches to the result layout. A
        /// characterization is then finished and Close is enabled. A calibration still has error
        /// terms to compute, so Close stays disabled until the coefficient or assurance handlers
        /// enable it.
        /// </summary>
        protected virtual void UpdatePercentage()
        {
            calProgressBar.Value = Percentage;

            if (calProgressBar.Value == calProgressBar.Maximum)
            {
                inCalibration(false);

                if (IsCalibration == false)
                {
                    calResultLabel.Text = "Characterization Completed.";
                    closeButton.Enabled = true;
                }
                else
                {
                    calResultLabel.Text = "Calculating error terms ... Please Wait";
                    closeButton.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Returns the port-pair text for the six thru requests and a generic phrase for any other
        /// code.
        /// </summary>
        private string HandleThruConnectRequest(ACEnum eACEnum)
        {
            switch ( eACEnum)
            {
                case ACEnum.ACPARAMS_THRURESPONSE_PORTS_12_REQUEST: return "Ports 1 & 2";
                case ACEnum.ACPARAMS_THRURESPONSE_PORTS_13_REQUEST: return "Ports 1 & 3";
                case ACEnum.ACPARAMS_THRURESPONSE_PORTS_14_REQUEST: return "Ports 1 & 4";
                case ACEnum.ACPARAMS_THRURESPONSE_PORTS_23_REQUEST: return "Ports 2 & 3";
                case ACEnum.ACPARAMS_THRURESPONSE_PORTS_24_REQUEST: return "Ports 2 & 4";
                case ACEnum.ACPARAMS_THRURESPONSE_PORTS_34_REQUEST: return "Ports 3 & 4";
                default: return "the next port(pair)"; 
            }
        }

        /// <summary>
        /// Runs only for calibration. When assurance will follow, Close stays disabled until
        /// HandleAssuranceResult enables it.
        /// </summary>
        private void HandleDoneCalculatingCoefficients()
        {
            if (this.IsCalibration)
            {
                if (this.ACCal.PerformAssurance == false)
                {
                    calResultLabel.Text = "Calibration Completed.";
                    closeButton.Enabled = true;
                }
                else
                {
                    calResultLabel.Text = "Performing Assurance ... Please Wait";
                    closeButton.Enabled = false;
                }
            }
        }

        /// <summary>
        /// For a failed calibration the label reads "Calibration Completed.", then "Assurance
        /// Failed.", then "Calibration will be turned off.". Storing false here makes
        /// closeButton_Click clear CalStatus.
        /// </summary>
        private void HandleAssuranceResult(bool bPass)
        {
            this.assuranceMessage = (bPass) ? "Assurance Passed." : "Assurance Failed.";
            if (this.IsCalibration)
            {
                calResultLabel.Text = "Calibration Completed.  " + Environment.NewLine + assuranceMessage;
                if (bPass == false)
                    calResultLabel.Text += Environment.NewLine + "Calibration will be turned off.";
                closeButton.Enabled = true;
            }
            this.assuranceResult = bPass;
        }

        /// <summary>
        /// Shows the result layout and sets calFailed so that a later COMPLETED_EVENT does not hide
        /// the dialog. The failure text is written only for calibration, so in characterization
        /// mode the label keeps its earlier text.
        /// </summary>
        private void HandleMissingCharacterizationInformation()
        {
            inCalibration(false);
            calFailed = true;

            if (IsCalibration)
            {
                calResultLabel.Text = "Failed.  Unable to read characterization.";
                closeButton.Enabled = true;
            }	
        }

        /// <summary>
        /// This delegate and the next one let Invoke pass a bool argument to the UI-thread
        /// handlers.
        /// </summary>
        private delegate void HandleAbortButtonControlDelegate(bool bEnable);

        private delegate void HandleAssuranceResultDelegate(bool bPass);

        /// <summary>
        /// Called on the UI thread for the enable and disable abort events.
        /// </summary>
        private void HandleAbortButtonControl(bool bEnable)
        {
            abortButton.Enabled = bEnable;
        }

        /// <summary>
        ///     Click listener for abort button.
        /// </summary>
        /// <param name="sender"><see cref="object"/>Sender object</param>
        /// <param name="e"><see cref="EventArgs"/>Event arguments</param>
        private void abortButton_Click(object sender, EventArgs e)
        {
            // Shows a wait message with Close disabled. A calibration abort leaves the dialog open
            // for the calibrator's later events, while a characterization abort closes it at once.
            // If adapter removal is in progress, that removal is aborted instead of the
            // calibration.
            try
            {
                inCalibration(false);
                calResultLabel.Text = "Aborting Cal...Please Wait";
                closeButton.Enabled = false;

                if (IsCalibration)
                {
                    if (MTCalibrator.ACParams.isAdapterRemoval)
                    {
                        MTCalibrator.ACParams.AbortAdapterRemoval(true);
                    }
                    else
                    {
                        if (MTCalibrator.ACParams.AbortCalibration(true) == false)
                            this.WriteErrorToEventLog("Fails to abort Calibration");
                    }
                }
                else
                {
                    if (MTCalibrator.ACParams.AbortCharacterization(true) == false)
                        this.WriteErrorToEventLog("Fails to abort Characterization");
                    Close();
                }            
            }
            catch (Exception theException)
            {
                // On an exception the error is logged and Close is enabled so the user can still
                // leave the dialog.
                this.WriteErrorToEventLog(theException.Message);
                closeButton.Enabled = true;
            }
            finally
            {
                // SendCommit is set whether the abort succeeded, failed or threw.
                this.SendCommit = true;
            }
        }

        /// <summary>
        ///     Click listener for close button.
        /// </summary>
        /// <param name="sender"><see cref="object"/>Sender object</param>
        /// <param name="e"><see cref="EventArgs"/>Event arguments</param>
        private void closeButton_Click(object sender, EventArgs e)
        {
            // Closing without a passed assurance turns calibration status off and commits. If
            // status is already off, nothing changes.
            if (this.assuranceResult == false && MTCalibrator.CalStatus)
            {
                MTCalibrator.CalStatus = false;
                this.SendCommit = true;
            }
        }
        #endregion

        /// Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container before the base dialog's own cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Holds designer-created components for Dispose; stays null when none are created.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Button abortButton;
        private ProgressBar calProgressBar;
        private Button closeButton;
        private Label calResultLabel;

        /// <summary>
        /// Places the result label and Close on the same row as the progress bar and Abort;
        /// inCalibration decides which pair is visible. The label text and form title set here are
        /// replaced by inCalibration on each show.
        /// </summary>
        private void InitializeComponent()
        {
            this.calProgressBar = new System.Windows.Forms.ProgressBar();
            this.abortButton = new System.Windows.Forms.Button();
            this.calResultLabel = new System.Windows.Forms.Label();
            this.closeButton = new System.Windows.Forms.Button();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.closeButton);
            this.scrollablePanel.Controls.Add(this.calResultLabel);
            this.scrollablePanel.Controls.Add(this.abortButton);
            this.scrollablePanel.Controls.Add(this.calProgressBar);
            this.scrollablePanel.Size = new System.Drawing.Size(300, 35);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(300, 35);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(300, 60);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // calProgressBar
            // 
            this.calProgressBar.Location = new System.Drawing.Point(11, 17);
            this.calProgressBar.Name = "calProgressBar";
            this.calProgressBar.Size = new System.Drawing.Size(158, 23);
            this.calProgressBar.TabIndex = 0;
            // 
            // abortButton
            // 
            this.abortButton.Location = new System.Drawing.Point(186, 17);
            this.abortButton.Name = "abortButton";
            this.abortButton.Size = new System.Drawing.Size(75, 23);
            this.abortButton.TabIndex = 1;
            this.abortButton.Text = "Abort";
            this.abortButton.UseVisualStyleBackColor = true;
            this.abortButton.Click += new System.EventHandler(this.abortButton_Click);
            // 
            // calResultLabel
            // 
            this.calResultLabel.AutoSize = true;
            this.calResultLabel.Location = new System.Drawing.Point(10, 17);
            this.calResultLabel.Name = "calResultLabel";
            this.calResultLabel.Size = new System.Drawing.Size(182, 13);
            this.calResultLabel.TabIndex = 0;
            this.calResultLabel.Text = "Performing Assurance ... Please Wait";
            // 
            // closeButton
            // 
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Location = new System.Drawing.Point(198, 14);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 1;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // AutoCalAbortDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(300, 60);
            this.ControlBox = false;
            this.Name = "AutoCalAbortDlg";
            this.Text = "AutoCal In Progress...";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
