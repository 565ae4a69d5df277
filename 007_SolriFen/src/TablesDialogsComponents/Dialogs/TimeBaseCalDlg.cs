/*
 * Manual time base calibration dialog. The user steps a DAC number, the 10 MHz reference's manual
 * cal applies each value at once, and the user then saves the value or aborts. Visibility drives
 * SubscribeEvents. It loads the current DAC number, records it as the saved baseline, and hooks
 * the manual cal's DAC-change and status events and the system state event. Each edit locks the
 * buttons and the spinner until a cal status event unlocks them. The spinner is then compared with
 * the baseline to decide whether Save and Abort or Close are usable.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using AC_DisplayControl;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.VNAException;
using AC_MiddleTierPublic.Utilities;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// dialog for time base cal
    /// </summary>
    public class TimeBaseCalDlg : BaseDialogControl
    {
        #region member variables

        /// <summary>
        /// Last system state read from SystemControl. Save and Abort are only offered while it is
        /// CAL.
        /// </summary>
        private MTEnum.SystemStateEnum hardwareCalState;
        private MTEnum.SystemStateEnum HardwareCalState
        {
            get { return hardwareCalState; }
            set { hardwareCalState = value; }
        }

        /// <summary>
        /// Set while the spinner is written from code, so dacNumPE_ValueChanged does not send the
        /// value back to the hardware.
        /// </summary>
        private bool doNotUpdateMT = false;
        /// <summary>
        /// DAC number treated as saved; it is set on show, save and abort. A spinner value that
        /// differs from it is an unsaved change.
        /// </summary>
        private UInt32 flashDACNum = 0;
        /// <summary>
        /// DAC number read back after the latest Perform attempt. It is restored into the spinner
        /// when a value is rejected as out of range.
        /// </summary>
        private UInt32 lastPerformedDACNum = 0;

        private ISystemReferenceCal tenMHzCal = null;
        /// <summary>
        /// Looked up from SystemControl on first use and cached for the life of the dialog.
        /// </summary>
        private ISystemReferenceCal TenMHzCal
        {
            get
            {
                if (tenMHzCal == null)
                {
                    tenMHzCal = SystemControl.Diagnostics.HardwareCal.TenMHzCal;
                }
                return tenMHzCal;
            }
        }
        #endregion

        private System.Windows.Forms.Label descripLabel;
        private System.Windows.Forms.Label instrucLabel3;
        private System.Windows.Forms.Label instrucLabel2;
        private System.Windows.Forms.Label instrucLabel1;
        private System.Windows.Forms.Label instrucLabel0;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.Button abortButton;
        private System.Windows.Forms.Label dacNumLabel;
        /// <summary>
        /// The designer gives the spinner a range of 0 to 1023. Its values are cast to uint when
        /// sent to the manual cal.
        /// </summary>
        private System.Windows.Forms.NumericUpDown dacNumPE;
        private System.Windows.Forms.Button closeButton;
        private System.ComponentModel.IContainer components = null;

        public TimeBaseCalDlg()
        {
            InitializeComponent();
            // Replace the designer texts with versions that break onto a second line.
            this.descripLabel.Text = "The time base calibration adjusts the tuning voltage of the 26 MHz internal reference" + Environment.NewLine + "to be within the specified range.";
            this.instrucLabel2.Text = "2. Adjust the frequency by changing the DAC number so the frequency displayed on the " +
                                        Environment.NewLine + "frequency counter is within 4 GHz +/- 2KHz or better.";
        }

        protected virtual void SubscribeEvents(bool subscribe)
        {
            if (subscribe)
            {
                CurrentApp = this.Channels.ActiveChannel.CurrentApplication;
                // Guard the initial load so that showing the dialog does not trigger a Perform
                // with the hardware's own value.
                this.doNotUpdateMT = true;
                updateDACValue();
                this.doNotUpdateMT = false;
                // The loaded value becomes both the saved baseline and the last performed value.
                flashDACNum = (uint)this.dacNumPE.Value;
                lastPerformedDACNum = flashDACNum;
                HardwareCalState = SystemControl.SystemState;
                
                TenMHzCal.ManualCal.DacNumChangeEvent += new EventHandler(this.ManualCal_DacNumChangeEvent);
                TenMHzCal.ManualCal.CalStatusEvent += new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(this.ManualCal_CalStatusEvent);
                SystemControl.SystemStateChangeEvent += new EventHandler<OneParamEventArg<MTEnum.SystemStateEnum>>(this.SystemControl_SystemStateChangeEvent);
                this.saveButton.Enabled = false;
                this.abortButton.Enabled = false;
            }
            else
            {
                TenMHzCal.ManualCal.DacNumChangeEvent -= new EventHandler(this.ManualCal_DacNumChangeEvent);
                TenMHzCal.ManualCal.CalStatusEvent -= new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(this.ManualCal_CalStatusEvent);
                SystemControl.SystemStateChangeEvent -= new EventHandler<OneParamEventArg<MTEnum.SystemStateEnum>>(this.SystemControl_SystemStateChangeEvent);
            }
        }

        /// <summary>
        /// Runs after a cal status report or a failed edit. It unlocks the spinner, then recomputes
        /// the button states.
        /// </summary>
        private void handlCalStatusEvent()
        {
            this.dacNumPE.Enabled = true;
            updateButtonEnables();
        }

        private void ManualCal_CalStatusEvent(object sender, OneParamEventArg<MTEnum.CalStatus> e)
        {
            if (this.InvokeRequired)
            {
                // Status events may arrive off the UI thread, so Invoke runs the handler on the
                // thread that owns the controls.
                this.Invoke(new MethodInvoker(handlCalStatusEvent));
            }
            else
                handlCalStatusEvent();
        }

        private void SystemControl_SystemStateChangeEvent(object sender, OneParamEventArg<MTEnum.SystemStateEnum> e)
        {
            HardwareCalState = SystemControl.SystemState;
            // A preset closes the dialog. Other states are only recorded for updateButtonEnables.
            if (HardwareCalState == MTEnum.SystemStateEnum.PRESETTING)
                Close();
        }

        private void ManualCal_DacNumChangeEvent(object sender, EventArgs e)
        {
            // The guard spans the Invoke, which waits for updateDACValue to finish. The
            // ValueChanged raised by that write is therefore ignored, and the flag is cleared
            // afterwards.
            doNotUpdateMT = true;
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(updateDACValue));
            }
            else
                updateDACValue();
            doNotUpdateMT = false;
        }

        private void updateDACValue()
        {
            dacNumPE.Value = TenMHzCal.ManualCal.DacNumber;
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Channels may be null before the dialog is attached, and then nothing is subscribed.
            // Becoming visible subscribes and hiding unsubscribes.
            if (this.Channels != null)
            {
                SubscribeEvents(this.Visible);
            }
        }

        private void abortButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                disableAllButton();
                TenMHzCal.ManualCal.AbortCal();
                // After the abort, the spinner's current value becomes the baseline. Save and
                // Abort are switched off, which turns Close back on.
                flashDACNum = (uint)this.dacNumPE.Value;
                AllowSaveAbort(false);
            }
            catch (Exception exc)
            {
                MessageBox.Show("Failed to abort cal");
                WriteErrorToEventLog(exc.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        private void saveButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Save and Abort are disabled first. The baseline moves to the spinner value even
                // if SaveCal then throws.
                AllowSaveAbort(false);
                flashDACNum = (uint)this.dacNumPE.Value;
                TenMHzCal.ManualCal.SaveCal();
            }
            catch (Exception exc)
            {
                MessageBox.Show("Failed to save the DAC Number");
                WriteErrorToEventLog(exc.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        private void dacNumPE_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Example: the user changes 512 to 515. The buttons and spinner lock, 515 is
                // written, and Perform runs. The next cal status event unlocks them and, in the
                // CAL state, enables Save and Abort because 515 differs from the baseline.
                if (!doNotUpdateMT)
                {
                    disableAllButton();
                    dacNumPE.Enabled = false;
                    TenMHzCal.ManualCal.DacNumber = (uint)(dacNumPE.Value);
                    TenMHzCal.ManualCal.Perform();
                }
            }
            catch (VNAArgumentException vae)
            {
                doNotUpdateMT = false;
                // An out-of-range value is undone by putting back the last performed number. Other
                // argument errors only unlock the controls.
                if (vae.ErrorCode == ExceptionEnum.OUT_OF_RANGE)
                {
                    dacNumPE.Value = lastPerformedDACNum;
                }
                else
                {
                    handlCalStatusEvent();
                }
                WriteErrorToEventLog(vae.Message);
            }
            catch (Exception exc)
            {
                doNotUpdateMT = false;
                MessageBox.Show("Failed to change the DAC Number");
                handlCalStatusEvent();
                WriteErrorToEventLog(exc.Message);
            }
            finally
            {
                SendCommit = true;
                // Read back from the manual cal in every outcome, so it holds the number the
                // manual cal reports rather than what was typed.
                lastPerformedDACNum = TenMHzCal.ManualCal.DacNumber;
            }
        }

        private void updateButtonEnables()
        {
            if (HardwareCalState == MTEnum.SystemStateEnum.CAL)
            {
                // Outside the CAL state the buttons keep whatever state they had.
                if ((UInt32)dacNumPE.Value == flashDACNum)
                {
                    AllowSaveAbort(false);
                }
                else
                {
                    AllowSaveAbort(true);
                }
            }
        }

        private void AllowSaveAbort(bool isAllowed)
        {
            saveButton.Enabled = isAllowed;
            abortButton.Enabled = isAllowed;
            // Close is always the opposite of Save and Abort, so a pending change must be saved or
            // aborted before the dialog can be closed.
            closeButton.Enabled = !isAllowed;
            this.Invalidate();
        }

        private void disableAllButton()
        {
            saveButton.Enabled = false;
            abortButton.Enabled = false;
            closeButton.Enabled = false;
        }

        private void closeButton_Click(object sender, System.EventArgs e)
        {
            try
            {                
                // Cal mode is left before closing. If ExitCalMode throws, the dialog stays open
                // and the error is logged.
                TenMHzCal.ManualCal.ExitCalMode();
                Close();
            }
            catch (Exception exc)
            {
                MessageBox.Show("Failed to exit cal state");
                WriteErrorToEventLog(exc.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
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
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(563, 270);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(563, 295);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // descripLabel
            // 
            this.descripLabel.AutoSize = true;
            this.descripLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.descripLabel.Location = new System.Drawing.Point(25, 36);
            this.descripLabel.Name = "descripLabel";
            this.descripLabel.Size = new System.Drawing.Size(537, 13);
            this.descripLabel.TabIndex = 0;
            this.descripLabel.Text = "The time base calibration adjusts the tuning voltage of the 26 MHz int. reference" +
                " to be within the specified range.";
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
            this.instrucLabel1.Text = "1.  Connect a frequency counter that can measure 4 GHz, +5 dBm to  port 1.";
            // 
            // instrucLabel2
            // 
            this.instrucLabel2.AutoSize = true;
            this.instrucLabel2.Location = new System.Drawing.Point(25, 128);
            this.instrucLabel2.Name = "instrucLabel2";
            this.instrucLabel2.Size = new System.Drawing.Size(673, 13);
            this.instrucLabel2.TabIndex = 0;
            this.instrucLabel2.Text = "2.  Adjust the frequency by changing the DAC number so the frequency dislayed on " +
                "the frequency counter is within 4 GHz +/- 2 KHz or better.";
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
            this.dacNumPE.Maximum = new decimal(new int[] {1023,0,0,0});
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
            // TimeBaseCalDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(563, 295);
            this.ControlBox = false;
            this.Name = "TimeBaseCalDlg";
            this.Text = "Time Base Calibration";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dacNumPE)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
