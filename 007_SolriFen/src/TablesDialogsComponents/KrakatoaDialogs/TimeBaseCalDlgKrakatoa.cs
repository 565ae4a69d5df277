/*
 * Runs a manual time base calibration dialog in which the user tunes the 100 MHz reference's DAC
 * number while watching a frequency counter. When the dialog is shown, it reads the current DAC
 * number, stores it as both the flashed and last performed value, saves the trace count and stop
 * frequency, switches the sweep to CW at 5 GHz, and subscribes to the middle tier's manual cal and
 * system state events. Each DAC number the user enters is written to the middle tier and Perform
 * is called. The resulting cal status event re-enables input and offers Save and Abort when the
 * value differs from the flashed one. Abort and Close restore the saved sweep settings, and a
 * change to the NORMAL system state closes the dialog.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing;
using SolriFen.TablesDialogsComponents.Dialogs;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.VNAException;
namespace SolriFen.TablesDialogsComponents.KrakatoaDialogs
{
    /// <summary>
    /// Uses CurrentApp, Channels, SystemControl, SendCommit and WriteErrorToEventLog without
    /// declaring them in this class.
    /// </summary>
    public class TimeBaseCalDlgKrakatoa : BaseDialogControl
    {
        /// <summary>
        /// Both 5 GHz, the frequency the counter instruction asks the user to measure.
        /// </summary>
        private const double stopFreqency = 5e9; //Hz
        private const double cwFrequency = 5e9; // Hz
        private const int NumTraces = 1;
        /// <summary>
        /// Last system state seen; updateButtonEnables only offers Save and Abort while this is
        /// SystemStateEnum_CAL.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.SystemStateEnum hardwareCalState;
        private AC_MiddleTierPublic.MTEnum.SystemStateEnum HardwareCalState
        {
            get { return hardwareCalState; }
            set { hardwareCalState = value; }
        }


        private Label descripLabel;
        private Label instrucLabel3;
        private Label instrucLabel2;
        private Label instrucLabel1;
        private Label instrucLabel0;
        private Button saveButton;
        private Button abortButton;
        private Label dacNumLabel;
        private NumericUpDown dacNumPE;
        private Button closeButton;
        /// <summary>
        /// While true, dacNumPE_ValueChanged does not write to the middle tier, so values pushed
        /// into the control by updateDACValue don't start another Perform.
        /// </summary>
        private bool doNotUpdateMT = false;
        /// <summary>
        /// DAC number treated as saved; Save and Abort are offered only while the control shows a
        /// different value.
        /// </summary>
        private uint flashDACNum = 0;
        /// <summary>
        /// DAC number the middle tier reported after the last change; an InvalidStateException puts
        /// the control back to it.
        /// </summary>
        private uint lastPerformedDACNum = 0;
        private AC_MiddleTierPublic.ISystemReferenceCal hundredMHzCal = null;
        /// <summary>
        /// Fetched from SystemControl on first access and cached in hundredMHzCal for later reads.
        /// </summary>
        private AC_MiddleTierPublic.ISystemReferenceCal HundredMHzCal
        {
            get
            {
                if (hundredMHzCal == null)
                {
                    hundredMHzCal = SystemControl.Diagnostics.HardwareCal.HundredMHzCal;
                }
                return hundredMHzCal;
            }
        }
        /// <summary>
        /// Filled by SetCalPrecondtion and written back by SetCalPostcondtion; until then they hold
        /// 0 and NumTraces.
        /// </summary>
        double existingStopFreqency = 0;
        int existingNumTraces = NumTraces;
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Constructor
        /// </summary>
        public TimeBaseCalDlgKrakatoa()
        {
            InitializeComponent();
            // Overwrites the designer text with a version broken across two lines.
            descripLabel.Text = "The time base calibration adjusts the tuning voltage of the 100 MHz internal reference" + Environment.NewLine
                + "to be within the specified range.";
            instrucLabel2.Text = "2. Adjust the frequency by changing the DAC number so the frequency displayed on the " + Environment.NewLine
                + "frequency counter is within 5 GHz +/- 2KHz or better.";
        }

       
        /// <summary>
        /// Called from OnVisibleChanged with the new visibility: true subscribes and prepares the
        /// instrument, false unsubscribes.
        /// </summary>
        protected virtual void SubscribeEvents(Boolean subscribe)
        {
            if (subscribe)
            {
                CurrentApp = Channels.ActiveChannel.CurrentApplication;
                // Example: if the middle tier reports 2048, the control, flashDACNum and
                // lastPerformedDACNum all become 2048, so Save and Abort stay off until the user
                // moves the value.
                doNotUpdateMT = true;
                updateDACValue();
                doNotUpdateMT = false;
                flashDACNum = (uint)dacNumPE.Value;
                lastPerformedDACNum = flashDACNum;
                // Runs after the DAC values are recorded, and saves the sweep settings before
                // overwriting them.
                SetCalPrecondtion();
               
                // Seeds the state so updateButtonEnables has a value before the first state change
                // event arrives.
                HardwareCalState = SystemControl.SystemState;

                //ManualCal subscription
                HundredMHzCal.ManualCal.DacNumChangeEvent += new EventHandler(ManualCal_DacNumChangeEvent);
                HundredMHzCal.ManualCal.CalStatusEvent += new EventHandler<AC_MiddleTierPublic.OneParamEventArg<CalStatus>>(ManualCal_CalStatusEvent);
                SystemControl.SystemStateChangeEvent += new EventHandler<AC_MiddleTierPublic.OneParamEventArg<SystemStateEnum>>(SystemControl_SystemStateChangeEvent);
                saveButton.Visible = false;
                abortButton.Visible = false;
            }
            else
            {
                // Removing a freshly created delegate works because delegate equality compares
                // target and method.
                HundredMHzCal.ManualCal.DacNumChangeEvent -= new EventHandler(ManualCal_DacNumChangeEvent);
                HundredMHzCal.ManualCal.CalStatusEvent -= new EventHandler<AC_MiddleTierPublic.OneParamEventArg<CalStatus>>(ManualCal_CalStatusEvent);
                SystemControl.SystemStateChangeEvent -= new EventHandler<AC_MiddleTierPublic.OneParamEventArg<SystemStateEnum>>(SystemControl_SystemStateChangeEvent);
            }
        }

        /// <summary>
        /// Re-enables the DAC control that dacNumPE_ValueChanged disabled, then recomputes Save,
        /// Abort and Close.
        /// </summary>
        private void handlCalStatusEvent()
        {
            dacNumPE.Enabled = true;
            updateButtonEnables();
        }

        /// <summary>
        /// update state before cal
        /// </summary>
        private void SetCalPrecondtion()
        {
            try
            {
                existingNumTraces = CurrentApp.TraceCollection.NumberOfDisplayTrace;
                existingStopFreqency = CurrentApp.LinearFrequencySweep.Frequency.StopFreq;
                CurrentApp.TraceCollection.NumberOfDisplayTrace = NumTraces;
                CurrentApp.LinearFrequencySweep.Frequency.StopFreq = stopFreqency;
                CurrentApp.LinearFrequencySweep.CwMode.IsCwOn = true;
                CurrentApp.LinearFrequencySweep.CwMode.CwFrequency = cwFrequency;
            }
            catch (AC_MiddleTierPublic.VNAException.VNASystemException vnaException)
            {
                WriteErrorToEventLog("Time based cal cal precondition setting failed : " + vnaException.Message);
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Time based cal cal precondition setting failed : " + ex.Message);
            }
            finally
            {
                // Commit is requested whether or not the settings were applied.
                SendCommit = true;
            }
        }

        /// <summary>
        /// Restores the trace count, turns CW off and restores the stop frequency; called from the
        /// finally blocks of Abort and Close.
        /// </summary>
        private void SetCalPostcondtion()
        {
            try
            {
                CurrentApp.TraceCollection.NumberOfDisplayTrace = existingNumTraces;
                CurrentApp.LinearFrequencySweep.CwMode.IsCwOn = false;
                CurrentApp.LinearFrequencySweep.Frequency.StopFreq = existingStopFreqency;
            }
            catch (AC_MiddleTierPublic.VNAException.VNASystemException vnaException)
            {
                WriteErrorToEventLog("Time based cal cal precondition setting failed : " + vnaException.Message);
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Time based cal cal precondition setting failed : " + ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Handle the event when the cal status changes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ManualCal_CalStatusEvent(object sender, AC_MiddleTierPublic.OneParamEventArg<CalStatus> e)
        {
            // Status may be reported off the UI thread; BeginInvoke queues the update without
            // blocking the sender.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(handlCalStatusEvent));
            }
            else
                handlCalStatusEvent();
        }

        private void SystemControl_SystemStateChangeEvent(object sender, AC_MiddleTierPublic.OneParamEventArg<SystemStateEnum> e)
        {
            HardwareCalState = SystemControl.SystemState;
            // Any state change refreshes HardwareCalState; only reaching NORMAL closes the dialog.
            if (HardwareCalState == AC_MiddleTierPublic.MTEnum.SystemStateEnum.SystemStateEnum_NORMAL)
            {
                Close();
            }
        }

        /// <summary>
        /// Update the dac number when middletier changes the dac value
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ManualCal_DacNumChangeEvent(object sender, EventArgs e)
        {
            // The flag stops dacNumPE_ValueChanged from writing a value that came from the middle
            // tier back to it and calling Perform again. Invoke is synchronous, so the flag stays
            // raised for the whole control update.
            doNotUpdateMT = true;
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(updateDACValue));
            }
            else
                updateDACValue();
            doNotUpdateMT = false;        
        }

        /// <summary>
        /// Update the dac value
        /// </summary>
        private void updateDACValue()
        {
            // NumericUpDown rejects values outside its 0 to 4095 range with
            // ArgumentOutOfRangeException.
            dacNumPE.Value = HundredMHzCal.ManualCal.DacNumber;
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Skipped when Channels is null, so no subscription or precondition happens then.
            if (Channels != null)
            {
                SubscribeEvents(Visible);
            }
        }

        /// <summary>
        /// Disables buttons, aborts the cal, then takes flashDACNum from the control after AbortCal
        /// returns. The finally block restores the sweep settings even if the abort failed.
        /// </summary>
        private void abortButton_Click(object sender, EventArgs e)
        {
            try
            {
                disableAllButton();
                HundredMHzCal.ManualCal.AbortCal();
                flashDACNum = (uint)dacNumPE.Value;
                AllowSaveAbort(false);
            }
            catch (AC_MiddleTierPublic.VNAException.VNASystemException vnaException)
            {
                MessageBox.Show("Failed to abort cal");
                WriteErrorToEventLog(vnaException.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to abort cal");
                WriteErrorToEventLog(ex.Message);
            }
            finally
            {
                SetCalPostcondtion();
                SendCommit = true;
            }
        }

        /// <summary>
        /// Save and Abort are disabled first, and the shown value becomes the flashed value before
        /// SaveCal. The sweep is not restored, and the dialog stays open.
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {
            try
            {
                AllowSaveAbort(false);
                flashDACNum = (uint)dacNumPE.Value;
                HundredMHzCal.ManualCal.SaveCal();
            }
            catch (AC_MiddleTierPublic.VNAException.VNASystemException vnaException)
            {
                MessageBox.Show("Failed to save the DAC Number");
                WriteErrorToEventLog(vnaException.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to save the DAC Number");
                WriteErrorToEventLog(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// A user change disables every button and the control until a cal status event re-enables
        /// them through handlCalStatusEvent.
        /// </summary>
        private void dacNumPE_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!doNotUpdateMT)
                {
                    disableAllButton();
                    dacNumPE.Enabled = false;
                    HundredMHzCal.ManualCal.DacNumber = (uint)dacNumPE.Value;
                    HundredMHzCal.ManualCal.Perform();
                }
                
            }
            catch (AC_MiddleTierPublic.VNAException.VNAArgumentException argEx)
            {
                // Each catch clears the flag so later user edits reach the middle tier again.
                doNotUpdateMT = false;
                // Example: last performed 2000, user enters 2100, Perform rejects it; setting 2000
                // raises ValueChanged again with the flag clear, so 2000 is written and performed
                // again. Other argument errors just re-enable the control.
                if (argEx.ErrorCode == AC_MiddleTierPublic.VNAException.ExceptionEnum.InvalidStateException)
                {
                    dacNumPE.Value = lastPerformedDACNum;
                }
                else
                {
                    handlCalStatusEvent();
                }
                WriteErrorToEventLog(argEx.Message);
            }
            catch (AC_MiddleTierPublic.VNAException.VNASystemException vnaException)
            {
                doNotUpdateMT = false;
                MessageBox.Show("Failed to change the DAC Number");
                handlCalStatusEvent();
                WriteErrorToEventLog(vnaException.Message);
            }
            catch (Exception ex)
            {
                doNotUpdateMT = false;
                MessageBox.Show("Failed to change the DAC Number");
                handlCalStatusEvent();
                WriteErrorToEventLog(ex.Message);
            }
            finally
            {
                // Runs on every value change, including ones pushed from the middle tier while
                // doNotUpdateMT is true.
                SendCommit = true;
                lastPerformedDACNum = HundredMHzCal.ManualCal.DacNumber;
                // On PXI every change is saved at once and flashDACNum follows the control, so
                // updateButtonEnables keeps Save and Abort off.
                if (AC_MiddleTierPublic.MTEnum.ValleNor.PXI == SystemControl.ValleNor)
                {
                    flashDACNum = (uint)dacNumPE.Value;
                    HundredMHzCal.ManualCal.SaveCal();
                }
            }

        }

        /// <summary>
        /// Outside the CAL state the buttons keep their current enable state. Example: flashDACNum
        /// 2048 and control 2050 enable Save and Abort and disable Close.
        /// </summary>
        private void updateButtonEnables()
        {
            if (HardwareCalState == AC_MiddleTierPublic.MTEnum.SystemStateEnum.SystemStateEnum_CAL)
            {
                if (dacNumPE.Value == flashDACNum)
                {
                    AllowSaveAbort(false);
                }
                else
                {
                    AllowSaveAbort(true);
                }
            } 
            
        }

        /// <summary>
        /// Close is the inverse of Save and Abort, so an unsaved change must be saved or aborted
        /// before closing. On MXIPowerOption and MXIPowerOnly, Save and Abort are hidden and Close
        /// stays enabled.
        /// </summary>
        private void AllowSaveAbort(bool isAllowed)
        {
            saveButton.Enabled = isAllowed;
            abortButton.Enabled = isAllowed;
            closeButton.Enabled = !isAllowed;
            if(AC_MiddleTierPublic.MTEnum.ValleNor.MXIPowerOption == SystemControl.ValleNor ||
                AC_MiddleTierPublic.MTEnum.ValleNor.MXIPowerOnly == SystemControl.ValleNor)
            {
                saveButton.Visible = false;
                abortButton.Visible = false;
                closeButton.Enabled = true;
            }
            this.Invalidate();
        }

        private void disableAllButton()
        {   
            saveButton.Enabled = false;
            abortButton.Enabled = false;
            // Matches AllowSaveAbort by leaving Close usable on the two MXI variants.
            if (AC_MiddleTierPublic.MTEnum.ValleNor.MXIPowerOption != SystemControl.ValleNor &&
            AC_MiddleTierPublic.MTEnum.ValleNor.MXIPowerOnly != SystemControl.ValleNor)
            {     
                closeButton.Enabled = false;
            }
        }

        /// <summary>
        /// Exits cal mode, turns CW off and closes. SetCalPostcondtion runs in finally after Close,
        /// and also when exiting fails.
        /// </summary>
        private void closeButton_Click(object sender, EventArgs e)
        {
            try
            {
                HundredMHzCal.ManualCal.ExitCalMode();
                CurrentApp.LinearFrequencySweep.CwMode.IsCwOn = false;
                Close();

            }
            catch (AC_MiddleTierPublic.VNAException.VNASystemException vnaException)
            {
                MessageBox.Show("Failed to exit cal state");
                WriteErrorToEventLog(vnaException.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to exit cal state");
                WriteErrorToEventLog(ex.Message);
            }
            finally
            {
                SetCalPostcondtion();
                SendCommit = true;
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.descripLabel = new System.Windows.Forms.Label();
            this.instrucLabel0 = new System.Windows.Forms.Label();
            this.instrucLabel1 = new System.Windows.Forms.Label();
            this.instrucLabel2 = new System.Windows.Forms.Label();
            this.instrucLabel3 = new System.Windows.Forms.Label();
            this.dacNumPE = new System.Windows.Forms.NumericUpDown();
            this.dacNumLabel = new System.Windows.Forms.Label();
            this.abortButton = new System.Windows.Forms.Button();
            this.saveButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dacNumPE)).BeginInit();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.closeButton);
            this.scrollablePanel.Controls.Add(this.saveButton);
            this.scrollablePanel.Controls.Add(this.abortButton);
            this.scrollablePanel.Controls.Add(this.dacNumLabel);
            this.scrollablePanel.Controls.Add(this.dacNumPE);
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
            this.descripLabel.Text = "The time base calibration adjusts the tuning voltage of the100 MHz int. reference " +
                "to be within the specified range.\r\n";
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
            this.instrucLabel1.Size = new System.Drawing.Size(368, 13);
            this.instrucLabel1.TabIndex = 0;
            this.instrucLabel1.Text = "1.It is recommended to do the cal from a Preset state. ";
            // 
            // instrucLabel2
            // 
            this.instrucLabel2.AutoSize = true;
            this.instrucLabel2.Location = new System.Drawing.Point(25, 128);
            this.instrucLabel2.Name = "instrucLabel2";
            this.instrucLabel2.Size = new System.Drawing.Size(673, 13);
            this.instrucLabel2.TabIndex = 0;
            this.instrucLabel2.Text = "2.Connect a frequency counter that can measure 5 GHz, +5 dBm to  port 1.Adjust the" +
                " frequency by changing the DAC number so the frequency dislayed on the frequency" +
                " counter is within 5 GHz +/- 2 KHz or better.";
            // 
            // instrucLabel3
            // 
            this.instrucLabel3.AutoSize = true;
            this.instrucLabel3.Location = new System.Drawing.Point(25, 201);
            this.instrucLabel3.Name = "instrucLabel3";
            this.instrucLabel3.Size = new System.Drawing.Size(107, 13);
            this.instrucLabel3.TabIndex = 0;
            this.instrucLabel3.Text = "3.  Save the change.";
            // 
            // dacNumPE
            // 
            this.dacNumPE.Location = new System.Drawing.Point(150, 170);
            this.dacNumPE.Maximum = new decimal(new int[] {
            4095,
            0,
            0,
            0});
            this.dacNumPE.Name = "dacNumPE";
            this.dacNumPE.Size = new System.Drawing.Size(80, 20);
            this.dacNumPE.TabIndex = 1;
            this.dacNumPE.ValueChanged += new System.EventHandler(this.dacNumPE_ValueChanged);
            // 
            // dacNumLabel
            // 
            this.dacNumLabel.AutoSize = true;
            this.dacNumLabel.Location = new System.Drawing.Point(75, 172);
            this.dacNumLabel.Name = "dacNumLabel";
            this.dacNumLabel.Size = new System.Drawing.Size(69, 13);
            this.dacNumLabel.TabIndex = 0;
            this.dacNumLabel.Text = "DAC Number";
            // 
            // abortButton
            // 
            this.abortButton.Location = new System.Drawing.Point(185, 239);
            this.abortButton.Name = "abortButton";
            this.abortButton.Size = new System.Drawing.Size(95, 23);
            this.abortButton.TabIndex = 3;
            this.abortButton.Text = "Abort Change";
            this.abortButton.UseVisualStyleBackColor = true;
            this.abortButton.Click += new System.EventHandler(this.abortButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(78, 239);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(91, 23);
            this.saveButton.TabIndex = 2;
            this.saveButton.Text = "Save Change";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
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
            // TimeBaseCalDlgKrakatoa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(563, 295);
            this.ControlBox = false;
            this.Name = "TimeBaseCalDlgKrakatoa";
            this.Text = "Time Base Calibration";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dacNumPE)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion Component Designer generated code

        // Clean up any resources being used.
        protected override void Dispose(Boolean disposing)
        {
            // Only managed components are released when called from Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

}
