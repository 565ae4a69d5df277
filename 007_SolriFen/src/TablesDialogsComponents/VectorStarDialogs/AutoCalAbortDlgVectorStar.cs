/*
 * Shows the progress and outcome of an AutoCal calibration or characterization run and lets the
 * user abort it. Each time the dialog becomes visible, it resets its state, takes the calibrator
 * from the active channel and subscribes to the calibrator's progress events and to the
 * module-orientation dialog's result. It unsubscribes when hidden. The progress handler moves the
 * UI between an in-progress layout (progress bar and Abort) and a result layout (label and Close).
 * It also prompts for thru, flip or isolation connections and records the assurance outcome, which
 * the Close button reads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using SolriFen.TablesDialogsComponents.Dialogs;

namespace SolriFen.TablesDialogsComponents.VectorStarDialogs
{
    /// <summary>
    /// IsCalibration must be set before the dialog is shown. It picks the captions, whether Abort
    /// starts disabled, which abort call is made, and whether result text is written at all.
    /// </summary>
    public class AutoCalAbortDlgVectorStar : BaseDialogControl
    {
        #region CTORS / DTOR
        public AutoCalAbortDlgVectorStar()
        {
            InitializeComponent();
            // The bar uses the default 0–100 range because InitializeComponent never sets Minimum
            // or Maximum, so every later Value assignment must stay within it.
            calProgressBar.Value = 0;
        }

        #endregion CTORS / DTOR

        /// <summary>
        /// Overwritten by SubscribeEvents each time the dialog is shown, so a value set from
        /// outside only lasts until the next show.
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.IRFCalibrator calibrator = null;
        public AC_MiddleTierPublic.PostProcessing.IRFCalibrator MTCalibrator
        {
            get { return calibrator; }
            set { calibrator = value; }
        }

        /// <summary>
        /// Reads the calibrator of whichever channel is active at the moment of each access.
        /// Nothing is cached, so subscribing and unsubscribing both depend on the active channel at
        /// that time.
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.Calibration.IACCal ACCal
        {
            get { return Channels.ActiveChannel.TransmisionReflection.RFCalibrator.ACParams; }            
        }

        public bool IsCalibration = false;
        /// <summary>
        /// Per-run state, cleared in SubscribeEvents on every show. A false assuranceResult
        /// therefore also means that no assurance has reported yet.
        /// </summary>
        private int percentage = 0;
        private string assuranceMessage = "";
        private bool calFailed = false;
        private bool assuranceResult = false;

        private System.Windows.Forms.Button abortButton;
        private System.Windows.Forms.ProgressBar calProgressBar;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Label calResultLabel;
        private System.ComponentModel.IContainer components = null;

        protected int Percentage
        {
            get { return percentage; }
            set { percentage = value; }
        }

        /// <summary>
        /// With no Channels, both subscribing and unsubscribing are skipped, and the dialog shows
        /// stale state from its last run.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Channels != null)
                SubscribeEvents(Visible);
        }
        /// <summary>
        /// Called with true when the dialog becomes visible and with false when it is hidden.
        /// Pairing the calls this way keeps each handler attached at most once per show. Removal
        /// with a freshly built delegate works because delegates compare equal when their target
        /// and method match.
        /// </summary>
        protected void SubscribeEvents(bool subscribe)
        {
            if (subscribe)
            {
                CurrentApp = Channels.ActiveChannel.CurrentApplication;
                MTCalibrator = Channels.ActiveChannel.TransmisionReflection.RFCalibrator;
                calProgressBar.Value = 0;
                this.assuranceMessage = "";
                this.assuranceResult = false;
                // Switches to the in-progress layout before events arrive, so a stale result label
                // or Close button from a previous run is hidden.
                this.inCalibration(true);
                this.calFailed = false;
                // For a calibration with auto-sense on, Abort starts disabled. Only an
                // AbortCommandEnabled event turns it back on. In every other case Abort starts
                // enabled.
                if (MTCalibrator.ACParams.useAutoSense && IsCalibration)
                    this.abortButton.Enabled = false;
                else
                    this.abortButton.Enabled = true;
                this.ACCal.PercentCompleteChangeEvent += new EventHandler<TwoParamEventArgs<AC_MiddleTierPublic.MTEnum.ACEnum, int>>(ACCal_PercentCompleteChangeEvent);
                ((AutoCalModuleOrientationDlg)DialogCollections["AutoCalModuleOrientDialog"]).ChangeDialogResult += new EventHandler<OneParamEventArg<DialogResult>>(AutoCalAbortDlgVectorStar_ChangeDialogResult);
            }
            else
            {
                this.ACCal.PercentCompleteChangeEvent -= new EventHandler<TwoParamEventArgs<AC_MiddleTierPublic.MTEnum.ACEnum, int>>(ACCal_PercentCompleteChangeEvent);
                ((AutoCalModuleOrientationDlg)DialogCollections["AutoCalModuleOrientDialog"]).ChangeDialogResult -= new EventHandler<OneParamEventArg<DialogResult>>(AutoCalAbortDlgVectorStar_ChangeDialogResult);
            }
        }

        private void inCalibration(bool isInCal)
        {
            calResultLabel.Visible = !isInCal;
            closeButton.Visible = !isInCal;
            calProgressBar.Visible = isInCal;
            abortButton.Visible = isInCal;
            if (isInCal)
            {
                if (IsCalibration)
                    Text = "Calibration in Progress ...";
                else
                    Text = "Characterization in Progress ...";
            }
            else
            {
                if (IsCalibration)
                    Text = "AutoCal";
                else
                    Text = "AutoCal Characterization";
            }
        }

        /// <summary>
        /// OK or Retry from the orientation dialog restarts the run, so the bar goes back to 0.
        /// Cancel ends the run, so this dialog closes too.
        /// </summary>
        private void AutoCalAbortDlgVectorStar_ChangeDialogResult(object sender, OneParamEventArg<DialogResult> e)
        {
            switch (e.Arg1)
            {
                case DialogResult.OK:
                case DialogResult.Retry:
                    Percentage = 0;
                    calProgressBar.Value = Percentage;
                    break;
                case DialogResult.Cancel:
                    this.Close();
                    break;
            }
        }
      
        /// <summary>
        /// Turns a thru-request value into the port pair named in the prompt. For example,
        /// ThruRequestPort23 gives "Ports 2 &amp; 3". The default text covers any other value
        /// passed in.
        /// </summary>
        private string HandleThruConnectRequest(AC_MiddleTierPublic.MTEnum.ACEnum eACEnum)
        {
            string theResult = null;

            switch (eACEnum)
            {
                case AC_MiddleTierPublic.MTEnum.ACEnum.ThruRequestPort12:
                    theResult = "Ports 1 & 2";
                    break;
                case AC_MiddleTierPublic.MTEnum.ACEnum.ThruRequestPort13:
                    theResult = "Ports 1 & 3";
                    break;
                case AC_MiddleTierPublic.MTEnum.ACEnum.ThruRequestPort14:
                    theResult = "Ports 1 & 4";
                    break;
                case AC_MiddleTierPublic.MTEnum.ACEnum.ThruRequestPort23:
                    theResult = "Ports 2 & 3";
                    break;
                case AC_MiddleTierPublic.MTEnum.ACEnum.ThruRequestPort24:
                    theResult = "Ports 2 & 4";
                    break;
                case AC_MiddleTierPublic.MTEnum.ACEnum.ThruRequestPort34:
                    theResult = "Ports 3 & 4";
                    break;
                default:
                    theResult = "the next port(pair)";
                    break;
            }
            return theResult;
        }

        /// <summary>
        /// Runs for each progress event from the calibrator, which may come from another thread.
        /// Invoke marshals the call onto the UI thread and blocks the sender until the handler
        /// finishes there, including any message box the user must dismiss.
        /// </summary>
        void ACCal_PercentCompleteChangeEvent(object sender, TwoParamEventArgs<AC_MiddleTierPublic.MTEnum.ACEnum, int> e)
        {
            if (InvokeRequired)
            {
                this.Invoke(new EventHandler<TwoParamEventArgs<AC_MiddleTierPublic.MTEnum.ACEnum, int>>(ACCal_PercentCompleteChangeEvent), sender, e);
                return;
            }
            string theMessage = null;

            switch (e.Arg1)
            {
                case AC_MiddleTierPublic.MTEnum.ACEnum.NotCalibrating:
                    this.Close();
                    break;
                case AC_MiddleTierPublic.MTEnum.ACEnum.NotUserCalibrated:
                    this.Close();
                    break;
                case AC_MiddleTierPublic.MTEnum.ACEnum.ThruRequestPort12:
                case AC_MiddleTierPublic.MTEnum.ACEnum.ThruRequestPort13:
                case AC_MiddleTierPublic.MTEnum.ACEnum.ThruRequestPort14:
                case AC_MiddleTierPublic.MTEnum.ACEnum.ThruRequestPort23:
                case AC_MiddleTierPublic.MTEnum.ACEnum.ThruRequestPort24:
                case AC_MiddleTierPublic.MTEnum.ACEnum.ThruRequestPort34:
                    theMessage = HandleThruConnectRequest(e.Arg1);
                    // The thru measurement starts only after the user confirms the connection.
                    // Because the sender is blocked in Invoke, the calibrator waits for this
                    // answer.
                    if (MessageBox.Show(this, "Please connect a thru line between " + theMessage + ".  Press <OK> to continue.", "Connect Thru Line", MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)                 
                        ACCal.MeasureTrueThru();                    
                    break;
                case AC_MiddleTierPublic.MTEnum.ACEnum.FlipModuleRequest:
                    if (MessageBox.Show(this, assuranceMessage + "\nFlip module with adaptor attached", "Flip Module", MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
                    {
                    }
                    break;
                case AC_MiddleTierPublic.MTEnum.ACEnum.PercentComplete:
                    // Arg2 is taken as the percentage and must fit the bar's 0–100 range. For
                    // example, 42 moves the bar to 42, and 100 switches to the result layout in
                    // UpdatePercentage.
                    Percentage = Convert.ToInt16(e.Arg2);
                    if (InvokeRequired)
                        this.Invoke(new System.Windows.Forms.MethodInvoker(UpdatePercentage));
                    else
                        UpdatePercentage();
                    break;
                // With no assurance to run, this ends the calibration and enables Close. Otherwise
                // Close stays disabled until an AssurancePassed or AssuranceFailed event arrives.
                case AC_MiddleTierPublic.MTEnum.ACEnum.PerformAssurance:
                    if (IsCalibration)
                    {
                        if (!ACCal.PerformAssurance)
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
                    break;
                case AC_MiddleTierPublic.MTEnum.ACEnum.AssurancePassed:
                    assuranceMessage = "Assurance Passed.";
                    if (IsCalibration)
                    {
                        calResultLabel.Text = "Calibration Completed.  " + Environment.NewLine + assuranceMessage;
                        closeButton.Enabled = true;
                    }
                    // Recorded even for characterization runs, where no text is shown.
                    // closeButton_Click reads it.
                    assuranceResult = true;
                    break;
                case AC_MiddleTierPublic.MTEnum.ACEnum.AssuranceFailed:
                    assuranceMessage = "Assurance Failed.";
                    if (IsCalibration)
                    {
                        calResultLabel.Text = "Calibration Completed.  " + Environment.NewLine + assuranceMessage;
                        // The extra line matches closeButton_Click, which turns calibration status
                        // off when assurance did not pass and IsVesuvius is set.
                        if (IsVesuvius)
                            calResultLabel.Text += Environment.NewLine + "Calibration will be turned off.";
                        closeButton.Enabled = true;
                    }
                    assuranceResult = false;
                    break;
                case AC_MiddleTierPublic.MTEnum.ACEnum.AbortCommandEnabled:
                    abortButton.Enabled = true;
                    break;
                case AC_MiddleTierPublic.MTEnum.ACEnum.AbortCommandDisabled:
                    abortButton.Enabled = false;
                    break;
                case AC_MiddleTierPublic.MTEnum.ACEnum.IsolationDeviceRequest:
                    if (MessageBox.Show(this, "Reconnect the autocal module or the isolation device of your choice at Ports 1 & 2. Press <OK> to continue.", "Connect Isolation device", MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)                 
                        ACCal.MeasureIsolationExternal();                    
                    break;
                case AC_MiddleTierPublic.MTEnum.ACEnum.ReadCharacterizationSucceeded:
                    // A read failure earlier in this run keeps the dialog open so its failure text
                    // stays visible. Otherwise the dialog simply hides, which also unsubscribes
                    // it.
                    if (!calFailed)
                        this.Hide();
                    break;
                case AC_MiddleTierPublic.MTEnum.ACEnum.Failure:
                    if (MessageBox.Show(this, "Lost connection to autocal module.  Calibration is terminated.", "AutoCal Error", MessageBoxButtons.OK, MessageBoxIcon.Hand) == DialogResult.OK)
                        Close();
                    break;
                // Sets calFailed, so that a later ReadCharacterizationSucceeded will not hide the
                // failure message.
                case AC_MiddleTierPublic.MTEnum.ACEnum.ReadCharacterizationFailed:
                    inCalibration(false);
                    calFailed = true;
                    if (IsCalibration)
                    {
                        calResultLabel.Text = "Failed.  Unable to read characterization.";
                        closeButton.Enabled = true;
                    }
                    break;
                // These events are accepted without any change to the dialog.
                case AC_MiddleTierPublic.MTEnum.ACEnum.ForwardConnect:
                    break;
                case AC_MiddleTierPublic.MTEnum.ACEnum.ForwardMatchCompleted:
                    break;
                case AC_MiddleTierPublic.MTEnum.ACEnum.ForwardMatchThruRequest:
                    break;
                case AC_MiddleTierPublic.MTEnum.ACEnum.ForwardThruRequest:
                    break;
                case AC_MiddleTierPublic.MTEnum.ACEnum.ReflectConnect:
                    break;
                case AC_MiddleTierPublic.MTEnum.ACEnum.ReflectMatchCompleted:
                    break;
                case AC_MiddleTierPublic.MTEnum.ACEnum.SettingsRetry:
                    break;
                case AC_MiddleTierPublic.MTEnum.ACEnum.Message:
                    break;
                case AC_MiddleTierPublic.MTEnum.ACEnum.ReadCharacterizationStarted:
                    break;
            }
        }

        /// <summary>
        /// Copies Percentage into the bar and switches to the result layout only at exactly 100. A
        /// characterization is then finished. A calibration still waits for the assurance events,
        /// so Close stays disabled.
        /// </summary>
        protected virtual void UpdatePercentage()
        {
            this.calProgressBar.Value = Percentage;
            if (this.calProgressBar.Value == 100)
            {
                inCalibration(false);
                if (!IsCalibration)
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
        /// Switches to the result layout before the abort call, so Abort cannot be pressed twice.
        /// </summary>
        private void abortButton_Click(object sender, EventArgs e)
        {
            try
            {
                inCalibration(false);
                calResultLabel.Text = "Aborting Cal...Please Wait";
                closeButton.Enabled = false;

                if (IsCalibration)
                {
                    // A calibration abort leaves the dialog open, and later events decide what it
                    // shows. A failed abort is only logged.
                    if (MTCalibrator.ACParams.isAdapterRemoval)
                        MTCalibrator.ACParams.AbortAdapterRemoval(true);
                    else
                        if (MTCalibrator.ACParams.AbortCalibration(true))
                        {

                        }
                        else
                            WriteErrorToEventLog("Fails to abort Calibration");                    
                }
                else
                {
                    if (MTCalibrator.ACParams.AbortCharacterization(true))
                    {
                        
                    }
                    else
                        WriteErrorToEventLog("Fails to abort Characterization");
                    // A characterization abort closes the dialog straight away, whether or not the
                    // abort call succeeded.
                    Close();
                }
            }
            catch (Exception err)
            {
                // After an exception, Close is re-enabled so the user can leave the dialog.
                WriteErrorToEventLog(err.Message);
                closeButton.Enabled = true;
            }
            finally
            {
                // Set whether the abort succeeded or threw, so a commit is always requested after
                // Abort is pressed.
                SendCommit = true;
            }
        }

        /// <summary>
        /// Calibration status is cleared only when IsVesuvius is set, assurance did not pass
        /// (including when none ran) and calibration is currently on. For example, after
        /// AssuranceFailed with CalStatus true, the status becomes false and a commit is requested.
        /// </summary>
        private void closeButton_Click(object sender, EventArgs e)
        {
            if (IsVesuvius)
                if (!assuranceResult)
                    if (MTCalibrator.CalStatus)
                    {
                        MTCalibrator.CalStatus = false;
                        SendCommit = true;
                    }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The label and Close button sit over the same area as the progress bar and Abort.
        /// inCalibration shows one pair at a time. Close carries DialogResult.Cancel.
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
            // AutoCalAbortDlgVectorStar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(300, 60);
            this.ControlBox = false;
            this.Name = "AutoCalAbortDlgVectorStar";
            this.Text = "AutoCal In Progress...";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
