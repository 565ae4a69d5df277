/*
 * Runs a manual time base calibration as a step-by-step dialog driven through the ManualCal object
 * of HundredMHzCal. When the dialog becomes visible, it saves the active application's trace count
 * and stop frequency, switches to one trace with CW output at 1 GHz, and hooks the cal status and
 * system state events. Each Next press sends the frequency typed by the user to the cal and calls
 * Perform. Each Complete status, moved onto the UI thread, advances a pass counter until the
 * dialog switches to its finished view. Abort and Close restore the saved settings, a system state
 * of Off closes the dialog, and hiding the dialog unhooks the events.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents.ONEPortDialogs
{
    /// <summary>
    /// Class to handle the time base calibration dialog
    /// </summary>
    public class TimeBaseCalDlgONEPort : SolriFen.TablesDialogsComponents.Dialogs.BaseDialogControl
    {
        #region Private properties
        /// <summary>
        /// Cached system state, read at subscribe time and refreshed on each state change event;
        /// updateButtonEnables only shows Abort while this holds Calibrate.
        /// </summary>
        private MTEnum.SystemStateEnum hardwareCalState;
        // Current hardware system state
        private MTEnum.SystemStateEnum HardwareCalState
        {
            get { return hardwareCalState; }
            set { hardwareCalState = value; }
        }
        #endregion
        #region Member variables
        /// <summary>
        /// Applied in SetCalPrecondtion; the existing stop frequency is saved first so
        /// SetCalPostcondtion can put it back.
        /// </summary>
        private const double stopFreqency = 1.0e9;  // Front panel stop freq
        private const double cwFrequency = 1.0e9;   // Front panel cw freq
        private const int NumTraces = 1;         // Front panel number of traces

        /// <summary>
        /// Reset in SetCalPrecondtion and post-incremented in handlCalStatusEvent. Abort forces it
        /// to 13 so that the next Complete status leads to the finished view.
        /// </summary>
        private UInt32 attemptCounter = 0;       // Counts number of attepts (<=13)

        /// <summary>
        /// Seeded from freqNumPE when the dialog is shown and read back from ManualCal after every
        /// Next press; an InvalidArgument rejection copies it back into freqNumPE.
        /// </summary>
        private double lastPerformedFreqNum = 0;  // gets the last frequency number on nextButton

        /// <summary>
        /// Both saved values are captured in SetCalPrecondtion and are only written back by
        /// SetCalPostcondtion, which runs from the Abort and Close handlers.
        /// </summary>
        private double existingStopFreqency = 0;  // save the existing mixer calibration stop freq
        private int existingNumTraces = 1;        // save existing mixer cal number of traces
        #endregion
        #region Member objects
        private ISystemReferenceCal hundredMHzCal = null;
        private ISystemReferenceCal HundredMHzCal
        {
            get
            {
                // Fetched once from the diagnostics hardware cal on first access, then reused for
                // every later call and for the event subscribe and unsubscribe.
                if (hundredMHzCal == null)
                {
                    hundredMHzCal = SystemControl.Diagnostics.HardwareCal.HundredMHzCal;
                }
                return hundredMHzCal;
            }
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion
        #region Class methods

        /// <summary>
        /// Instance constructor.
        /// </summary>
        public TimeBaseCalDlgONEPort()
        {
            // Required for Windows Form Designer support
            InitializeComponent();

        }

        /// <summary>
        /// Subscribes or Unsubscribes client event methods to specific events
        /// </summary>
        /// <param name="subscribe">true to subscribe, false to unsubscribe</param>
        protected virtual void SubscribeEvents(bool subscribe)
        {
            if (subscribe)
            {
                // CurrentApp must be set before SetCalPrecondtion, because that method reads and
                // overwrites settings on it.
                CurrentApp = Channels.ActiveChannel.CurrentApplication;
                lastPerformedFreqNum = (double)freqNumPE.Value;
                SetCalPrecondtion();
                HardwareCalState = SystemControl.SystemState;
                HundredMHzCal.ManualCal.CalStatusEvent += new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(ManualCal_CalStatusEvent);
                SystemControl.SystemStateChangeEvent += new EventHandler<OneParamEventArg<MTEnum.SystemStateEnum>>(SystemControl_SystemStateChangeEvent);
                instrucLabel1.Visible = true;
                instrucLabel2.Text = "2. Connect the output to the frequency counter (with 1 Hz resolution)." + System.Environment.NewLine +
                                      "    Output frequency should be near 1 GHz.";
                instrucLabel2.Visible = true;
                instrucLabel3.Text = "3. Press Next button to begin";
                instrucLabel3.Visible = true;

                // Start view shows only Next, with the input field hidden. The first Perform
                // therefore sends whatever freqNumPE holds (the designer default is
                // 1,000,000,000).
                inputLabel.Visible = false;
                freqNumPE.Visible = false;
                abortButton.Visible = false;
                nextButton.Visible = true;
                closeButton.Visible = false;
            }
            else
            {
                // Removing a newly created delegate works because delegates for the same method
                // and target compare equal. Hiding does not restore the saved trace count or stop
                // frequency.
                HundredMHzCal.ManualCal.CalStatusEvent -= new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(ManualCal_CalStatusEvent);
                SystemControl.SystemStateChangeEvent -= new EventHandler<OneParamEventArg<MTEnum.SystemStateEnum>>(SystemControl_SystemStateChangeEvent);
            }
        }
        /// <summary>
        /// Updates the dialog after a completed calibration step, either 
        /// prompting for the next frequency reading or finishing after 
        /// the last pass.
        /// </summary>
        private void handlCalStatusEvent()
        {
            // Both buttons were disabled in nextButton_Click, and the Complete status is what
            // re-enables them.
            nextButton.Enabled = true;
            abortButton.Enabled = true;
            updateButtonEnables();
            // The compare uses the value before the increment. The first Complete sees 0, so the
            // count becomes 1 and the prompt shows "Pass #1/13". The Complete after pass 13 sees
            // 13, which shows the finished view. So a full run takes 14 Perform calls, the first
            // made from the start view.
            if (attemptCounter++ == 13)
            {
                abortButton.Visible = false;
                nextButton.Visible = false;
                closeButton.Visible = true;
                instrucLabel1.Visible = false;
                instrucLabel2.Visible = false;
                instrucLabel3.Visible = true;
                instrucLabel3.Text = "Done Press the Close Button";
                inputLabel.Visible = false;
                freqNumPE.Visible = false;
            }
            else
            {
                // Update dialog items back in prompt for input status
                instrucLabel1.Visible = false;
                // Prompt view: the user reads the counter and types the value into freqNumPE
                // before pressing Next again.
                instrucLabel2.Text = "2. Check the output on the frequency counter" + System.Environment.NewLine +
                                      "     " + System.Environment.NewLine +
                                      "    Enter displayed Frequency here:";
                instrucLabel3.Visible = false;
                // The counter has already been incremented here, so the label shows the number of
                // the pass just completed.
                inputLabel.Text = "Pass #" + attemptCounter + "/13 Frequency (Hz)";
                inputLabel.Visible = true;
                freqNumPE.Visible = true;
            }
        }
        /// <summary>
        /// This routing is set the precondition for time based cal
        /// </summary>
        private void SetCalPrecondtion()
        {            
            try
            {                 
                // Current values are read before they are overwritten so they can be restored
                // later. If any setter throws, the remaining settings are skipped and the error is
                // only logged.
                attemptCounter = 0;
                existingNumTraces = CurrentApp.TraceCollection.NumberOfDisplayTrace;
                existingStopFreqency = CurrentApp.LinearFrequencySweep.Frequency.StopFreq;
                CurrentApp.TraceCollection.NumberOfDisplayTrace = NumTraces;
                CurrentApp.LinearFrequencySweep.Frequency.StopFreq = stopFreqency;
                CurrentApp.LinearFrequencySweep.CwMode.IsCwOn = true;
                CurrentApp.LinearFrequencySweep.CwMode.CwFrequency = cwFrequency;
            }
            catch (Exception any)
            {
                WriteErrorToEventLog("Time based cal cal precondition setting failed : " + any.Message);
            }
            finally
            {
                // Set whether or not the settings were applied.
                SendCommit = true;
            }
        
        }

        /// <summary>
        /// RF State is turned off at the end of time based cal 
        /// since numbers of traces and stop freqs need to be restored.
        /// </summary>
        private void SetCalPostcondtion()
        {
            try
            {  
                // Puts back the saved trace count and stop frequency and turns CW mode off. A
                // failure is logged, and the steps after it are skipped.
                CurrentApp.TraceCollection.NumberOfDisplayTrace = existingNumTraces;                
                CurrentApp.LinearFrequencySweep.CwMode.IsCwOn = false;
                CurrentApp.LinearFrequencySweep.Frequency.StopFreq = existingStopFreqency;
            }
            catch (Exception any)
            {
                WriteErrorToEventLog("Time based cal cal precondition setting failed : " + any.Message);
            }
            finally
            {
                SendCommit = true;
            }

        }
        #endregion
        #region Event Handlers
        /// <summary>
        /// Handles the calibration event
        /// </summary>
        private void ManualCal_CalStatusEvent(object sender, OneParamEventArg<MTEnum.CalStatus> e)
        {
            // Only the Complete status advances the dialog; any other status is ignored.
            if (e.Arg1 == MTEnum.CalStatus.Complete)
            {
                // This may be called from a subscribed event thread - must
                // do a invoke to run in UI thread
                if (this.InvokeRequired)
                {
                    // BeginInvoke queues the update on the UI thread and returns without waiting
                    // for it.
                    this.BeginInvoke(new MethodInvoker(handlCalStatusEvent));
                }
                else
                    handlCalStatusEvent();
            }
        }
        /// <summary>
        /// Handles the system state change event by closing the dialog 
        /// if system state is off
        /// </summary>
        private void SystemControl_SystemStateChangeEvent(object sender, OneParamEventArg<MTEnum.SystemStateEnum> e)
        {
            // Close the cal if the hardware is switched out of cal state
            HardwareCalState = SystemControl.SystemState;
            // Any state other than Off only refreshes the cached value.
            if (HardwareCalState == MTEnum.SystemStateEnum.Off)
            {
                Close();
            }
        }
        /// <summary>
        /// Handles the visible changed of the dialog
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Only subscribe once the channels are available
            if (Channels != null)
            {
                // Becoming visible subscribes and sets the preconditions; becoming hidden
                // unsubscribes. Both steps are skipped while Channels is null.
                SubscribeEvents(Visible);
            }
        }
        /// <summary>
        /// Handles the value changed of freqNumPE 
        /// </summary>
        private void freqNumPE_ValueChanged(object sender, EventArgs e)
        {
        }
        
        #endregion
        #region Class methods

        /// <summary>
        /// Allows or prevents the specified buttons depending on the 
        /// cal state.
        /// </summary>
        private void updateButtonEnables()
        {
            // In any other state Abort's visibility is left as it was.
            if (HardwareCalState == MTEnum.SystemStateEnum.Calibrate)
            {
                AllowSaveAbort(true);
            }
        }
        /// <summary>
        /// Allows or prevents the specified buttons depending on the 
        /// isAllowed flag.  This property should be set to false during 
        /// cal power sweeps and true during normal cal.
        /// </summary>
        /// <param name="isAllowed">Determines whether the buttons are 
        /// enabled or disabled</param>
        private void AllowSaveAbort(bool isAllowed)
        {
            // Changes only visibility; the Enabled state is handled separately by disableAllButton
            // and the cal status handler.
            abortButton.Visible = isAllowed;
            Invalidate();
        }
        /// <summary>
        /// Disables the buttons 
        /// </summary>
        private void disableAllButton()
        {
            abortButton.Enabled = false;
            nextButton.Enabled = false;
        }
        /// <summary>
        /// Handles abortButton Click and to "end" the routine because 
        /// it's too late to abort
        /// </summary>
        private void abortButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting the counter to 13 means a later Complete status, if one arrives,
                // switches straight to the finished view with the Close button.
                attemptCounter = 13;
                disableAllButton();
                HundredMHzCal.ManualCal.AbortCal();
                instrucLabel3.Text = "Calibration Aborted, Press the Close Button";
            }
            catch (Exception ee)
            {
                MessageBox.Show("Failed to abort cal");
                WriteErrorToEventLog(ee.Message);            
            }
            finally
            {
                // Saved settings are restored even when AbortCal throws.
                SetCalPostcondtion();
                SendCommit = true;
            }
        }
        /// <summary>
        /// Handles closeButton Click
        /// </summary>
        private void closeButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Cal mode is exited before the source is switched off. Close() runs before the
                // finally block, so settings are restored after the close request.
                HundredMHzCal.ManualCal.ExitCalMode();
                //turn of the RF source
                CurrentApp.LinearFrequencySweep.CwMode.IsCwOn = false;
                Close();

            }
            catch (Exception ee)
            {
                // System exit cal state failed  
                MessageBox.Show("Failed to exit cal state");
                WriteErrorToEventLog(ee.Message);            
            }
            finally
            {
                SetCalPostcondtion();
                SendCommit = true;
            }
        }       
        /// <summary>
        /// Handles nextButton Click
        /// </summary>
        private void nextButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Both buttons stay disabled until the Complete status arrives. A Perform that
                // throws enables them again.
                disableAllButton();
                // The typed value is handed to the cal before Perform. Buttons stay disabled until
                // a Complete status or an exception re-enables them.
                HundredMHzCal.ManualCal.FrequencyNumber = (double)freqNumPE.Value;
                HundredMHzCal.ManualCal.Perform();
            }
            catch (AC_MiddleTierPublic.VNAException.VNAArgumentException vnaArgExcept)
            {
                if (vnaArgExcept.ErrorCode == AC_MiddleTierPublic.VNAException.ExceptionEnum.InvalidArgument)
                {
                    // The rejected entry is replaced by the last accepted value. The cast to ulong
                    // truncates toward zero, so 999999999.7 would become 999999999.
                    freqNumPE.Value = (decimal)(ulong)lastPerformedFreqNum;
                }
                WriteErrorToEventLog(vnaArgExcept.Message);
                // Perform failed, so the buttons are re-enabled here rather than by the cal status
                // handler.
                nextButton.Enabled = true;
                abortButton.Enabled = true;
            }

            catch (Exception ee)
            {
                MessageBox.Show("Failed to change the Frequency Number");
                nextButton.Enabled = true;
                abortButton.Enabled = true;
                WriteErrorToEventLog(ee.Message);
            }
            finally
            {
                SendCommit = true;
                // Runs after success and failure alike, so it always records what ManualCal now
                // holds rather than what was typed.
                lastPerformedFreqNum = HundredMHzCal.ManualCal.FrequencyNumber;
            }
        }       
        #endregion
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed designer components are released here; the event unsubscription happens
            // when the dialog is hidden.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer generated code
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimeBaseCalDlgONEPort));
            this.descripLabel = new System.Windows.Forms.Label();
            this.instrucLabel0 = new System.Windows.Forms.Label();
            this.instrucLabel1 = new System.Windows.Forms.Label();
            this.instrucLabel2 = new System.Windows.Forms.Label();
            this.instrucLabel3 = new System.Windows.Forms.Label();
            this.inputLabel = new System.Windows.Forms.Label();
            this.abortButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.nextButton = new System.Windows.Forms.Button();
            this.freqNumPE = new System.Windows.Forms.NumericUpDown();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.freqNumPE);
            this.scrollablePanel.Controls.Add(this.nextButton);
            this.scrollablePanel.Controls.Add(this.closeButton);
            this.scrollablePanel.Controls.Add(this.abortButton);
            this.scrollablePanel.Controls.Add(this.inputLabel);
            this.scrollablePanel.Controls.Add(this.instrucLabel3);
            this.scrollablePanel.Controls.Add(this.instrucLabel2);
            this.scrollablePanel.Controls.Add(this.instrucLabel1);
            this.scrollablePanel.Controls.Add(this.instrucLabel0);
            this.scrollablePanel.Controls.Add(this.descripLabel);
            this.scrollablePanel.Size = new System.Drawing.Size(563, 270);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(563, 270);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(563, 295);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // descripLabel
            // 
            this.descripLabel.AutoSize = true;
            this.descripLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.descripLabel.Location = new System.Drawing.Point(25, 36);
            this.descripLabel.Name = "descripLabel";
            this.descripLabel.Size = new System.Drawing.Size(540, 13);
            this.descripLabel.TabIndex = 0;
            this.descripLabel.Text = "The time base calibration adjusts the tuning voltage of the 26 MHz internal refer" +
                "ence\r\nto determine its operating range.";
            // 
            // instrucLabel0
            // 
            this.instrucLabel0.AutoSize = true;
            this.instrucLabel0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.instrucLabel0.ForeColor = System.Drawing.SystemColors.ControlText;
            this.instrucLabel0.Location = new System.Drawing.Point(25, 72);
            this.instrucLabel0.Name = "instrucLabel0";
            this.instrucLabel0.Size = new System.Drawing.Size(77, 13);
            this.instrucLabel0.TabIndex = 0;
            this.instrucLabel0.Text = "Instructions:";
            // 
            // instrucLabel1
            // 
            this.instrucLabel1.AutoSize = true;
            this.instrucLabel1.Location = new System.Drawing.Point(25, 103);
            this.instrucLabel1.Name = "instrucLabel1";
            this.instrucLabel1.Size = new System.Drawing.Size(261, 13);
            this.instrucLabel1.TabIndex = 0;
            this.instrucLabel1.Text = "1.It is recommended to do the cal from a Preset state. ";
            // 
            // instrucLabel2
            // 
            this.instrucLabel2.AutoSize = true;
            this.instrucLabel2.Location = new System.Drawing.Point(25, 128);
            this.instrucLabel2.Name = "instrucLabel2";
            this.instrucLabel2.Size = new System.Drawing.Size(1013, 13);
            this.instrucLabel2.TabIndex = 0;
            this.instrucLabel2.Text = resources.GetString("instrucLabel2.Text");
            // 
            // instrucLabel3
            // 
            this.instrucLabel3.AutoSize = true;
            this.instrucLabel3.Location = new System.Drawing.Point(25, 201);
            this.instrucLabel3.Name = "instrucLabel3";
            this.instrucLabel3.Size = new System.Drawing.Size(91, 13);
            this.instrucLabel3.TabIndex = 0;
            this.instrucLabel3.Text = "3. Press Next button to begin";
            // 
            // inputLabel
            // 
            this.inputLabel.AutoSize = true;
            this.inputLabel.Location = new System.Drawing.Point(75, 172);
            this.inputLabel.Name = "inputLabel";
            this.inputLabel.Size = new System.Drawing.Size(88, 13);
            this.inputLabel.TabIndex = 0;
            this.inputLabel.Text = "Pass #1/13 Frequency (Hz)";
            // 
            // abortButton
            // 
            this.abortButton.Location = new System.Drawing.Point(185, 239);
            this.abortButton.Name = "abortButton";
            this.abortButton.Size = new System.Drawing.Size(95, 23);
            this.abortButton.TabIndex = 3;
            this.abortButton.Text = "Abort";
            this.abortButton.UseVisualStyleBackColor = true;
            this.abortButton.Click += new System.EventHandler(this.abortButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(466, 239);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 4;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // nextButton
            // 
            this.nextButton.Location = new System.Drawing.Point(374, 238);
            this.nextButton.Name = "nextButton";
            this.nextButton.Size = new System.Drawing.Size(75, 23);
            this.nextButton.TabIndex = 5;
            this.nextButton.Text = "Next";
            this.nextButton.UseVisualStyleBackColor = true;
            this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
            // 
            // freqNumPE
            // 
            this.freqNumPE.Location = new System.Drawing.Point(261, 169);
            this.freqNumPE.Maximum = new decimal(new int[] {
            1705032704,
            1,
            0,
            0});
            this.freqNumPE.Name = "freqNumPE";
            this.freqNumPE.Size = new System.Drawing.Size(100, 20);
            this.freqNumPE.TabIndex = 1;
            this.freqNumPE.Value = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.freqNumPE.ValueChanged += new System.EventHandler(this.freqNumPE_ValueChanged);
            // 
            // TimeBaseCalDlgONEPort
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(563, 295);
            this.ControlBox = false;
            this.Name = "TimeBaseCalDlgONEPort";
            this.Text = "Time Base Calibration";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);

        }
        #region Windows Visual Control and .xml properties
        private System.Windows.Forms.Label descripLabel;
        private System.Windows.Forms.Label instrucLabel3;
        private System.Windows.Forms.Label instrucLabel2;
        private System.Windows.Forms.Label instrucLabel1;
        private System.Windows.Forms.Label instrucLabel0;
        private System.Windows.Forms.Button abortButton;
        private System.Windows.Forms.Label inputLabel;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Button nextButton;
        /// <summary>
        /// User entry for the counter reading in Hz. It is hidden in the start and finished views
        /// and shown only in the per-pass prompt.
        /// </summary>
        private System.Windows.Forms.NumericUpDown freqNumPE;
        #endregion
    }
}
