/*
 * Shows the progress and outcome of an automatic calibration or characterization run, and lets the
 * operator abort the run or close the dialog afterward. When the dialog becomes visible it
 * subscribes to progress events from the active channel's calibration parameters and to result
 * changes from the module orientation dialog; hiding it unsubscribes. Progress events are moved
 * onto the UI thread. Some prompt the user with message boxes and then call back into the
 * calibrator to continue; others store label text and button states in private fields.
 * UpdatePercentage copies those stored values onto the controls, so a stored change appears only
 * after it runs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;

using SolriFen.TablesDialogsComponents.Dialogs;


namespace SolriFen.TablesDialogsComponents.KrakatoaDialogs
{
    /// <summary>
    /// Depends on the inherited Channels, DialogCollections, SendCommit and WriteErrorToEventLog
    /// members. Events are wired only when Channels is non-null at the moment visibility changes.
    /// </summary>
    public class AutoCalAbortDlgKrakatoa : BaseDialogControl
    {
        /// <summary>
        /// Reassigned from the active channel each time the dialog becomes visible, so a value set
        /// before showing is replaced.
        /// </summary>
        public AC_MiddleTierPublic.PostProcessing.IRFCalibrator MTCalibrator
        {
            get { return calibrator; }
            set { calibrator = value; }
        }
        private IRFCalibrator calibrator;

        /// <summary>
        /// Must be set before the dialog is shown. SubscribeEvents and inCalibration read it to
        /// choose the abort state and titles, and the event handlers read it to choose between
        /// calibration and characterization text and abort paths.
        /// </summary>
        public bool IsCalibration = false;
        /// <summary>
        /// Holds the last progress value. Several events reset it to 0 so that UpdatePercentage
        /// does not take its 100 percent branch again.
        /// </summary>
        private int percentage = 0;
        private string assuranceMessage = "";
        /// <summary>
        /// Set only after the characterization file cannot be read. It stops ABORTED from hiding
        /// the dialog, so the failure text stays on screen.
        /// </summary>
        private bool calFailed = false;
        /// <summary>
        /// Set by the pass and fail assurance events, and cleared when the dialog is shown for a
        /// new run. closeButton_Click reads it to decide whether calibration stays on.
        /// </summary>
        private bool assuranceResult = false;
        /// <summary>
        /// These three fields store the intended control state. UpdatePercentage is the only method
        /// that copies them onto abortButton, closeButton and calResultLabel.
        /// </summary>
        private bool abortButton_Enabled = false;
        private bool closeButton_Enabled = true;
        private string calResultLabel_Text = "";
        public AutoCalAbortDlgKrakatoa()
        {
           
            InitializeComponent();
            calProgressBar.Value = 0;
            
        }

        /// <summary>
        /// Looked up again from the active channel on every access. Both the subscribe and
        /// unsubscribe calls go through this getter.
        /// </summary>
        private IACCal ACCal
        {
            get { return Channels.ActiveChannel.TransmisionReflection.RFCalibrator.ACParams; }
        }

       
        protected int Percentage
        {
            get { return percentage; }
            set { percentage = value; }
        }



        /// <summary>
        /// Becoming visible subscribes and becoming hidden unsubscribes. While Channels is null,
        /// neither happens.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Channels != null)
            {
                SubscribeEvents(this.Visible);
            }
        }

        protected void SubscribeEvents(bool subscribe)
        {
            if (subscribe)
            {
                CurrentApp = Channels.ActiveChannel.CurrentApplication;
                MTCalibrator = Channels.ActiveChannel.TransmisionReflection.RFCalibrator;
                // Clears all per-run state, so a new showing does not carry over the previous
                // run's progress, assurance text, assurance result or failure flag.
                calProgressBar.Value = 0;
                assuranceMessage = "";
                assuranceResult = false;
                inCalibration(true);
                calFailed = false;
                // For a calibration with auto sense on, Abort starts disabled and is enabled only
                // when ABORT_ENABLED arrives; in every other case it is enabled from the start.
                if (MTCalibrator.ACParams.useAutoSense && IsCalibration)
                {
                    abortButton.Enabled = abortButton_Enabled = false;
                }
                else
                {
                    abortButton.Enabled = abortButton_Enabled = true;
                }
                ACCal.PercentCompleteChangeEvent += new EventHandler<TwoParamEventArgs<ACEnum, int>>(ACCal_PercentCompleteChangeEvent);
                ((AutoCalModuleOrientationDlg)DialogCollections["AutoCalModuleOrientDialog"]).ChangeDialogResult += new EventHandler<OneParamEventArg<DialogResult>>(AutoCalAbortDlgKrakatoa_ChangeDialogResult);
            }
            else
            {
                // Delegate removal matches on target and method, so a new delegate instance still
                // removes the handler added earlier.
                ACCal.PercentCompleteChangeEvent -= new EventHandler<TwoParamEventArgs<ACEnum, int>>(ACCal_PercentCompleteChangeEvent);
                ((AutoCalModuleOrientationDlg)DialogCollections["AutoCalModuleOrientDialog"]).ChangeDialogResult -= new EventHandler<OneParamEventArg<DialogResult>>(AutoCalAbortDlgKrakatoa_ChangeDialogResult);
            }
        }

        /// <summary>
        /// The progress pair (bar and Abort) and the result pair (label and Close) share the same
        /// area. This method keeps exactly one pair visible and sets the matching title.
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
                    Text = "Calibration in Progress ...";
                else Text = "Characterization in Progress ...";
            }
            else
            {
                if (IsCalibration)
                    Text = "AutoCal";
                else Text = "AutoCal Characterization";
            }
        }



        /// <summary>
        /// The orientation dialog reports OK or Retry to restart progress at zero, and Cancel to
        /// close this dialog; other results are ignored. This path sets the bar directly without
        /// calling UpdatePercentage.
        /// </summary>
        private void AutoCalAbortDlgKrakatoa_ChangeDialogResult(object sender, OneParamEventArg<DialogResult> e)
        {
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
            }
        }

        /// <summary>
        /// Converts a thru-measurement step into the port pair named in the prompt. Any other value
        /// falls back to a generic phrase.
        /// </summary>
        private string HandleThruConnectRequest(ACEnum eACEnum)
        {
            string connectMessage = null;

            switch (eACEnum)
            {
                case ACEnum.MEASURE_THRU_FREQ_BETWEEN_P1P2:
                    connectMessage = "Ports 1 & 2";
                    break;
                case ACEnum.MEASURE_THRU_FREQ_BETWEEN_P1P3:
                    connectMessage = "Ports 1 & 3";
                    break;
                case ACEnum.MEASURE_THRU_FREQ_BETWEEN_P1P4:
                    connectMessage = "Ports 1 & 4";
                    break;
                case ACEnum.MEASURE_THRU_FREQ_BETWEEN_P2P3:
                    connectMessage = "Ports 2 & 3";
                    break;
                case ACEnum.MEASURE_THRU_FREQ_BETWEEN_P2P4:
                    connectMessage = "Ports 2 & 4";
                    break;
                case ACEnum.MEASURE_THRU_FREQ_BETWEEN_P3P4:
                    connectMessage = "Ports 3 & 4";
                    break;
                default:
                    connectMessage = "the next port(pair)";
                    break;
            }

            return connectMessage;
        }

        /// <summary>
        /// Control.Invoke is synchronous, so the thread that raised the event waits until handling
        /// finishes, including any modal message box the user must dismiss.
        /// </summary>
        private void ACCal_PercentCompleteChangeEvent(object sender, TwoParamEventArgs<ACEnum, int> e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler<TwoParamEventArgs<ACEnum, int>>(ACCal_PercentCompleteChangeEvent), sender, e);
                return;
            }
            string connectMessage = null;
            // Chooses the kit name used in the prompt and error texts.
            string calType = MTCalibrator.CalMethod == CalMethod.SmartCal ? "SmartCal" : "AutoCal";

            switch (e.Arg1)
            {
                case ACEnum.COMPLETED:
                case ACEnum.COMPLETED_EXTERNAL_DIFF_CHANNEL:
                    Close();
                    break;




                case ACEnum.MEASURE_THRU_FREQ_BETWEEN_P1P2:
                case ACEnum.MEASURE_THRU_FREQ_BETWEEN_P1P3:
                case ACEnum.MEASURE_THRU_FREQ_BETWEEN_P1P4:
                case ACEnum.MEASURE_THRU_FREQ_BETWEEN_P2P3:
                case ACEnum.MEASURE_THRU_FREQ_BETWEEN_P2P4:
                case ACEnum.MEASURE_THRU_FREQ_BETWEEN_P3P4:
                    connectMessage = HandleThruConnectRequest(e.Arg1);
                    // The calibrator continues with the thru measurement only after the user
                    // confirms the connection.
                    if (MessageBox.Show(this,
                        String.Format("Please connect the {0} for a thru measurement between {1}.  Press <OK> to continue.",
                        calType, connectMessage),
                        "Connect Thru Line",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk) == DialogResult.OK)
                    {
                        ACCal.MeasureTrueThru();
                    }
                    break;


                // Prefixes any assurance result already recorded in this showing; at the start of
                // a run assuranceMessage is empty.
                case ACEnum.FLIP_MODULE_WITH_ADAPTOR:
                    if (MessageBox.Show(this,
                        assuranceMessage +
                        "\nFlip module with adaptor attached",
                        "Flip Module",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk) == DialogResult.OK)
                    {
                        ACCal.ContinueAdapterRemovalCalibration();
                    }
                    break;
                case ACEnum.PERCENT_COMPLETE:
                    // Convert.ToInt16 throws if the value is outside the short range. The progress
                    // bar keeps its default 0 to 100 range, so UpdatePercentage throws if the
                    // value falls outside it.
                    Percentage = Convert.ToInt16(e.Arg2);
                    if (InvokeRequired)
                    {
                        BeginInvoke(new MethodInvoker(UpdatePercentage));
                    }
                    else UpdatePercentage();
                    break;
                // If PerformAssurance is false, the label reads "Calibration Completed." and Close
                // is enabled at once. If it is true, Close stays disabled until
                // PASS_FINAL_ASSURANCE or FAIL_FINAL_ASSURANCE arrives.
                case ACEnum.CHECK_FOR_ASSURANCE_HARDWARE:
                    if (IsCalibration)
                    {
                        Percentage = 0;
                        if (!ACCal.PerformAssurance)
                        {
                            calResultLabel_Text = "Calibration Completed.";
                            closeButton_Enabled = true;
                        }
                        else
                        {
                            calResultLabel_Text = "Performing Assurance ... Please Wait";
                            closeButton_Enabled = false;
                        }
                        if (InvokeRequired)
                        {
                            BeginInvoke((new MethodInvoker(UpdatePercentage)));
                        }
                        else UpdatePercentage();
                    }
                    break;
                // For SmartCal the completion text leaves out the assurance message; for other
                // methods it is added on a new line.
                case ACEnum.PASS_FINAL_ASSURANCE:
                    Percentage = 0;
                    assuranceMessage = "Assurance Passed.";
                    if (IsCalibration)
                    {
                        if (MTCalibrator.CalMethod == CalMethod.SmartCal)
                            calResultLabel_Text = "Calibration Completed.  ";
                        else
                            calResultLabel_Text = "Calibration Completed.  " + Environment.NewLine + assuranceMessage;
                        closeButton_Enabled = true;
                    }
                    if (InvokeRequired)
                    {
                        BeginInvoke((new MethodInvoker(UpdatePercentage)));
                    }
                    else UpdatePercentage();
                    // Set after the UI update. closeButton_Click then leaves CalStatus unchanged.
                    assuranceResult = true;
                    break;
                // Stores the failure text and clears assuranceResult, so closing the dialog turns
                // calibration status off if it is on.
                case ACEnum.FAIL_FINAL_ASSURANCE:
                    assuranceMessage = "Assurance Failed.";
                    Percentage = 0;
                    if (IsCalibration)
                    {
                        calResultLabel_Text = "Calibration Completed.  " + Environment.NewLine + assuranceMessage;
                        calResultLabel_Text += Environment.NewLine + "Calibration will be turned off.";
                        closeButton_Enabled = true;
                    }
                    if (InvokeRequired)
                    {
                        BeginInvoke((new MethodInvoker(UpdatePercentage)));
                    }
                    else UpdatePercentage();
                    assuranceResult = false;
                    break;
                // The ABORT_ENABLED and ABORT_DISABLED events only change the stored flag;
                // UpdatePercentage applies it to the button.
                case ACEnum.ABORT_ENABLED:
                    abortButton_Enabled = true;
                    if (InvokeRequired)
                    {
                        BeginInvoke((new MethodInvoker(UpdatePercentage)));
                    }
                    else UpdatePercentage();
                    break;
                case ACEnum.ABORT_DISABLED:
                    abortButton_Enabled = false;
                    if (InvokeRequired)
                    {
                        BeginInvoke((new MethodInvoker(UpdatePercentage)));
                    }
                    else UpdatePercentage();
                    break;
                // These steps are accepted without any change to the dialog.
                case ACEnum.REQ_OPEN_SHORT_CHOICE:
                    break;
                case ACEnum.REQ_RECONNECT_ISOLATION_DEVICE:
                    break;

                // The calibrator takes the external isolation measurement only after the user
                // confirms.
                case ACEnum.REQ_RECONNECT_ISOLATION_DEVICE_EXTERNAL:
                    if (MessageBox.Show(this,
                        String.Format(
                        "Reconnect the {0} or the isolation device of your choice at Ports 1 & 2. Press <OK> to continue.",
                        calType),
                        "Connect Isolation device",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk) == DialogResult.OK)
                    {
                        ACCal.MeasureIsolationExternal();
                    }
                    break;
                case ACEnum.CAL_HARDWARE_ERROR:
                    break;
                case ACEnum.CONTINUE_ISOLATION:
                case ACEnum.INITIATE_ASSURANCE:
                    break;

                // Hide sets Visible to false, which unsubscribes through OnVisibleChanged. After a
                // characterization-file failure the dialog stays visible instead.
                case ACEnum.ABORTED:
                    if (!calFailed)
                    {
                        this.Hide();
                    }
                    break;
                // The dialog closes only once the user acknowledges the error.
                case ACEnum.LOST_CALKIT_CONNECTION:
                    if (MessageBox.Show(this,
                        String.Format(
                        "Lost connection to {0}.  Calibration is terminated.",
                        calType),
                        calType + " Error",
                       MessageBoxButtons.OK,
                       MessageBoxIcon.Error) == DialogResult.OK)
                    {
                        Close();
                    }
                    break;
                // Switches to the result view before storing the failure text, and sets calFailed
                // so a later ABORTED leaves the message visible.
                case ACEnum.ERROR_READING_CHARACTERIZATION_FILE:
                    inCalibration(false);
                    calFailed = true;
                    Percentage = 0;
                    if (IsCalibration)
                    {
                        calResultLabel_Text = "Failed.  Unable to read characterization.";
                        closeButton_Enabled = true;
                    }
                    if (InvokeRequired)
                    {
                        BeginInvoke((new MethodInvoker(UpdatePercentage)));
                    }
                    else UpdatePercentage();
                    break;

                // Disables Abort and retitles the dialog while the characterization file is
                // written.
                case ACEnum.UPDATING_CHARACTERIZATION_FILE:
                    if (InvokeRequired)
                        BeginInvoke(new MethodInvoker(OnUpdatingCharcFileEvent));
                    else OnUpdatingCharcFileEvent();
                    break;

                // These steps are acknowledged without changing the dialog.
                case ACEnum.STARTED_EXTERNAL_ADAPTER_REMOVAL:
                case ACEnum.STARTED_EXTERNAL_CALIBRATION:
                case ACEnum.START_VNA_IR_CAL:
                case ACEnum.START_VNA_SR_CAL:
                case ACEnum.BEGIN_NDF_CAL:
                case ACEnum.BEGIN_VA_CAL:
                case ACEnum.COMPLETED_EXTERNAL_MEASUREMENT:
                case ACEnum.REQ_SWR_CONNECT_ALL_PORTS:
                case ACEnum.CONFIRM_CONNECT_ADAPTER_REMOVAL:
                case ACEnum.PORT2_TO_PORT1_ISOLATION:
                case ACEnum.PORT4_TO_PORT3_ISOLATION:
                    break;
            }
        }

        /// <summary>
        /// Disables the button directly without changing abortButton_Enabled, so the next
        /// UpdatePercentage sets the button back to the stored value.
        /// </summary>
        protected virtual void OnUpdatingCharcFileEvent()
        {
            abortButton.Enabled = false;
            this.Text = "Updating characterization file...";
        }

        /// <summary>
        /// Example: a calibration reaching 100 switches to the result view, shows "Calculating
        /// error terms ... Please Wait" and disables Close until assurance events arrive. At 60,
        /// only the bar and Abort change, and the label and Close take whatever values were stored
        /// last.
        /// </summary>
        protected virtual void UpdatePercentage()
        {
            calProgressBar.Value = Percentage;
            abortButton.Enabled = abortButton_Enabled;

            if (calProgressBar.Value == 100)
            {
                inCalibration(false);
                if (!IsCalibration)
                {
                    calResultLabel_Text = "Characterization Completed.";
                    closeButton_Enabled = true;
                }
                else
                {
                    calResultLabel_Text = "Calculating error terms ... Please Wait";
                    closeButton_Enabled = false;
                }
            }

            closeButton.Enabled = closeButton_Enabled;
            calResultLabel.Text = calResultLabel_Text;
        }

        /// <summary>
        /// Switches to the result view with Close disabled until the abort outcome is known.
        /// Calibration aborts take either the adapter-removal path or the normal path, and a failed
        /// normal abort is logged.
        /// </summary>
        private void abortButton_Click(object sender, EventArgs e)
        {
            try
            {
                inCalibration(false);
                calResultLabel.Text = "Aborting Cal...Please Wait";
                closeButton.Enabled = false;
                abortButton_Enabled = false;
                if (IsCalibration)
                {
                    if (MTCalibrator.ACParams.isAdapterRemoval)
                    {
                        MTCalibrator.ACParams.AbortAdapterRemoval(true);
                        
                    }
                    else //normal calibration
                    {
                        if (MTCalibrator.ACParams.AbortCalibration(true))
                        { }
                        else
                        {
                            WriteErrorToEventLog("Fails to abort Calibration");
                        }

                    }
                }
                else
                {
                    // A characterization abort logs any failure and closes at once. A calibration
                    // abort keeps the dialog open until ABORTED or another event arrives.
                    if (MTCalibrator.ACParams.AbortCharacterization(true))
                    {
                    }
                    else
                    {
                        WriteErrorToEventLog("Fails to abort Characterization");
                    }
                    Close();
                }
            }
            catch (Exception ex)
            {
                // Re-enables Close so the operator can still leave after an exception.
                WriteErrorToEventLog(ex.Message);
                closeButton.Enabled = true;
            }
            finally 
            {
                // Runs whether or not the abort succeeded.
                SendCommit = true;
            }
            
        }

        /// <summary>
        /// The Close button's DialogResult is set to Cancel in the designer. When calibration
        /// status is on and PASS_FINAL_ASSURANCE has not arrived during this showing, status is
        /// turned off and committed; this also covers runs where no assurance was performed.
        /// </summary>
        private void closeButton_Click(object sender, EventArgs e)
        {
            if (!assuranceResult && MTCalibrator.CalStatus) 
            {
                MTCalibrator.CalStatus = false;
                SendCommit = true;
            }
        }
        private IContainer components = null;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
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
            // AutoCalAbortDlgKrakatoa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(300, 60);
            this.ControlBox = false;
            this.Name = "AutoCalAbortDlgKrakatoa";
            this.Text = "AutoCal In Progress...";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// The designer places the label over the progress bar and Close next to the Abort
        /// position, which is why inCalibration switches the two pairs' visibility.
        /// </summary>
        private ProgressBar calProgressBar;
        private Button abortButton;
        private Button closeButton;
        private Label calResultLabel;

    }
}
