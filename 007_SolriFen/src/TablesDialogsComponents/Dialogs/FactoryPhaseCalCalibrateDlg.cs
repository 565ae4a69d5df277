/*
 * Runs a factory phase calibration from a dialog, through an IFactoryPhaseCal taken from
 * SystemControl.FactoryCal. When the dialog becomes visible it attaches handlers to the cal's
 * status events, and when hidden it detaches them. Those handlers can run off the UI thread, so
 * they pass status text and button layout through Invoke. The user starts the cal, can abort while
 * it measures, and saves once it reports done. Close offers to save a cal still marked unsaved,
 * calls DoneCal and closes.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using AC_MiddleTierPublic;


namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Phase cal dialog for calibrating the phase.  This dialog does not contain
    /// a TraceGroup, because the calibration mechanism takes care of all that stuff.
    /// </summary>
    public class FactoryPhaseCalCalibrateDlg : BaseDialogControl
    {
        private System.Windows.Forms.Button closeBtn;
        private System.Windows.Forms.Button saveBtn;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel toolStripStatusLabel;

        private Button performRcvrCalBtn;
        private System.Windows.Forms.Label instrNote;
        /// <summary>
        /// Placed at nearly the same spot as closeBtn (209,176 against 208,176); hideCloseBtn shows
        /// and enables exactly one of the two.
        /// </summary>
        private System.Windows.Forms.Button abortCalBtn;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Fetched once, on the first SubscribeEvents call, and kept for the dialog's lifetime; the
        /// button handlers call it with no null check.
        /// </summary>
        private IFactoryPhaseCal phaseCal = null;

        public FactoryPhaseCalCalibrateDlg()
        {
            InitializeComponent();
            // With the control box off, the title bar has no close button, and closeBtn_Click is
            // the path in this class that calls DoneCal.
            ControlBox = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Subscribes to or unsubscribes from the cal events as the dialog
        // is shown or hidden.
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
          
            // SubscribeEvents reads Channels.ActiveChannel, so nothing happens before Channels is
            // set; every show and hide also resets the buttons to the Idle layout.
            if (Channels != null)
            {
                SubscribeEvents(Visible);
                SetDialogEnableState(EnableState.Idle);
            }
        }

        #region Local variables
        /// <summary>
        /// Measuring and Calculating give the same button layout in SetDialogEnableState.
        /// </summary>
        private enum EnableState
        {
            Idle = 0,
            Measuring = 1,
            Calculating = 2,
            CalDone = 3,
        }

        /// <summary>
        /// Staging fields written by UpdateStatusLabel and read by UpdateStatusStrip, because a
        /// MethodInvoker cannot carry arguments; the cal event handlers pass statusStripColor back
        /// in, keeping the last colour set.
        /// </summary>
        private Color statusStripColor = Color.Green;
        private string statusStripMsg = "";
        #endregion

        #region -------------- properties ------------------
        /// <summary>
        /// Depends on CurrentApp, which SubscribeEvents refreshes from the active channel.
        /// </summary>
        private AC_MiddleTierPublic.ITrace ActiveTrace
        {
            get { return CurrentApp.TraceCollection.ActiveTrace; }
        }
        #endregion

        
        protected void updateBaseLocalVariables()
        {
            saveBtn.Enabled = false;
        }

        protected void SubscribeEvents(bool subscribe)
        {
            // Refreshed on both subscribe and unsubscribe, so it follows whichever channel is
            // active at that moment.
            CurrentApp = Channels.ActiveChannel.CurrentApplication;

            if (phaseCal == null)
            {
                phaseCal = SystemControl.FactoryCal.GetPhaseCal();
            }

            if (subscribe)
            {
                UpdateStatusLabel(Color.Green, " ");
                toolStripStatusLabel.Text = " ";
                phaseCal.CalStatusEvent += new EventHandler<CalStatusEventArgs>(phaseCal_CalStatusEventHandler);
                phaseCal.CalDoneStatusEvent += new EventHandler<CalStatusEventArgs>(phaseCal_CalDoneStatusEvent);
                phaseCal.MeasuringCalStatusEvent += new EventHandler<CalStatusEventArgs>(phaseCal_MeasuringCalStatusEvent);
                phaseCal.PercentCompleteCalStatusEvent += new EventHandler<PercentCompleteCalStatusEventArgs>(phaseCal_PercentCompleteCalStatusEvent);
                phaseCal.IdleCalStatusEvent += new EventHandler<CalStatusEventArgs>(phaseCal_IdleCalStatusEvent);

                // Runs on each show after the handlers are attached, so a reopened dialog starts
                // with nothing to save.
                updateBaseLocalVariables();
            }
            else
            {
                // Removal with a fresh delegate works because delegates for the same method on the
                // same instance compare equal; each show must be matched by a hide, or handlers
                // stay attached to the long-lived phaseCal.
                phaseCal.CalStatusEvent -= new EventHandler<CalStatusEventArgs>(phaseCal_CalStatusEventHandler);
                phaseCal.CalDoneStatusEvent -= new EventHandler<CalStatusEventArgs>(phaseCal_CalDoneStatusEvent);
                phaseCal.MeasuringCalStatusEvent -= new EventHandler<CalStatusEventArgs>(phaseCal_MeasuringCalStatusEvent);
                phaseCal.PercentCompleteCalStatusEvent -= new EventHandler<PercentCompleteCalStatusEventArgs>(phaseCal_PercentCompleteCalStatusEvent);
                phaseCal.IdleCalStatusEvent -= new EventHandler<CalStatusEventArgs>(phaseCal_IdleCalStatusEvent);
            }
        }

        void phaseCal_IdleCalStatusEvent(object sender, CalStatusEventArgs e)
        {
            UpdateStatusLabel(statusStripColor, "Idle" + e.CalStatus);
            SetDialogEnableState(EnableState.Idle);
        }
        /// <summary>
        /// Lets Invoke re-enter SetDialogEnableState with its argument on the UI thread.
        /// </summary>
        delegate void SetDialogEnableStateDelegate(EnableState enableState);
        void SetDialogEnableState(EnableState enableState)
        {
            // Invoke is synchronous: the event-raising thread waits until the UI thread has
            // applied the layout.
            if (InvokeRequired)
            {
                Invoke(new SetDialogEnableStateDelegate(SetDialogEnableState), new object[] { enableState });
            }
            else
            {
                // For example, Measuring disables start and save and shows Abort in place of
                // Close; CalDone enables only save and brings Close back; Idle, or any other
                // value, enables start alone.
                switch (enableState)
                {
                    case EnableState.Measuring:
                    case EnableState.Calculating:
                        performRcvrCalBtn.Enabled = false;
                        saveBtn.Enabled = false;
                        hideCloseBtn(true);
                        break;

                    case EnableState.CalDone:
                        performRcvrCalBtn.Enabled = false;
                        saveBtn.Enabled = true;
                        hideCloseBtn(false);
                        break;

                    default:
                        performRcvrCalBtn.Enabled = true;
                        saveBtn.Enabled = false;
                        hideCloseBtn(false);
                        break;
                }
            }
        }

        /// <summary>
        /// True swaps in the Abort button during a running cal; false restores Close.
        /// </summary>
        private void hideCloseBtn(bool hideCloseBtn)
        {
            if (hideCloseBtn)
            {
                closeBtn.Visible = false;
                closeBtn.Enabled = false;
                abortCalBtn.Visible = true;
                abortCalBtn.Enabled = true;
            }
            else
            {
                closeBtn.Visible = true;
                closeBtn.Enabled = true;
                abortCalBtn.Visible = false;
                abortCalBtn.Enabled = false;
            }
        }
        /// <summary>
        /// Progress events are received but leave the dialog unchanged.
        /// </summary>
        void phaseCal_PercentCompleteCalStatusEvent(object sender, PercentCompleteCalStatusEventArgs e)
        {
            // cal is taking one of calibrated frequencies as reference frequency
            // to calibrate other frequencies. hence sender frequency is always
            // not matching listed selected frequency.
        }

        void phaseCal_MeasuringCalStatusEvent(object sender, CalStatusEventArgs e)
        {
            UpdateStatusLabel(statusStripColor, "Measuring: " + e.CalStatus);
            SetDialogEnableState(EnableState.Measuring);
        }

        void phaseCal_CalDoneStatusEvent(object sender, CalStatusEventArgs e)
        {
            UpdateStatusLabel(statusStripColor, "Cal Done: " + e.CalStatus);
            SetDialogEnableState(EnableState.CalDone);
        }

        void phaseCal_CalStatusEventHandler(object sender, CalStatusEventArgs e)
        {
            // General status messages always use green and leave the button layout alone.
            UpdateStatusLabel(Color.Green, e.CalStatus);       
        }

        /// <summary>
        /// Offer to save an unsaved cal, then exit this dialog.
        /// </summary>
        private void closeBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // An enabled save button marks a finished cal that has not been saved; it is
                // enabled only by the CalDone layout or EnableDone.
                if (saveBtn.Enabled)
                {
                    System.Windows.Forms.DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show("Cal not saved, Do you want to save cal.?", "Save Cal.", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                    if (result == System.Windows.Forms.DialogResult.Yes)
                    {
                        saveCalData();
                    }
                }
                performRcvrCalBtn.Enabled = true;
                saveBtn.Enabled = false;
                closeBtn.Enabled = true;
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in cancelBtn_Click of FactoryPhaseCalCalibrateDlg.", ex);
            }
            finally
            {
                // releases the lock from the TestSetControl device
                phaseCal.DoneCal();
                // Runs after the try or catch, so a failed prompt or save still ends the cal
                // session, commits and closes.
                SendCommit = true;
                Close();
            }
        }

        private void saveCalData()
        {
            try
            {
                // Set before SaveCal so Refresh paints it before the call returns; on failure the
                // exception is only logged and SendCommit is not set.
                UpdateStatusLabel(System.Drawing.Color.Green, "Saving cal data.  Please Wait......");
                phaseCal.SaveCal();
                SendCommit = true;
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught during process of saving phase cal data of FactoryRFCalCalibrateDlg.", ex);
            }
        }

        private void saveBtn_Click(object sender, EventArgs e)
        {
            saveCalData();           
        }

        private void performRcvrCalBtn_Click(object sender, EventArgs e)
        {
            // The buttons are disabled before PerformCal so a second start cannot be clicked while
            // it runs. If PerformCal throws, they return to the start-ready layout.
            try
            {
                // These lines mirror the Measuring layout directly, since the handler already runs
                // on the UI thread.
                performRcvrCalBtn.Enabled = false;
                saveBtn.Enabled = false;
                hideCloseBtn(true);
                UpdateStatusLabel(Color.Green, "Measuring phase. Please Wait...");
                phaseCal.PerformCal();
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in performCal_Click of FactoryPhaseCalCalibrateDlg.", ex);
                SetDialogEnableState(EnableState.Idle);
            }
            finally
            {
                // Set whether PerformCal returned or threw.
                SendCommit = true;
            }
        }

        /// <summary>
        /// Refresh repaints at once rather than waiting for the message loop, so a message set just
        /// before a long phaseCal call in a click handler shows during that call.
        /// </summary>
        private void UpdateStatusStrip()
        {
            toolStripStatusLabel.ForeColor = statusStripColor;
            toolStripStatusLabel.Text = statusStripMsg;
            Invalidate();
            Refresh();
        }

        private void UpdateStatusLabel(Color color, string displayText)
        {
            statusStripColor = color;
            statusStripMsg = displayText;
            // The fields are written on the caller's thread first, then read by UpdateStatusStrip
            // on the UI thread.
            if (InvokeRequired)
                Invoke(new MethodInvoker(UpdateStatusStrip));
            else
                UpdateStatusStrip();
        }

        private void DisableDone()
        {
            saveBtn.Enabled = false;
            Invalidate();
        }

        private void EnableDone()
        {
            saveBtn.Enabled = true;
            Invalidate();
        }

        /// <summary>
        /// True enables the save button and false disables it, marshalled the same way as
        /// UpdateStatusLabel.
        /// </summary>
        private void DisableEnableDoneBtn(Boolean flag)
        {
            if (flag)
            {
                if (InvokeRequired)
                    Invoke(new MethodInvoker(EnableDone));
                else
                    EnableDone();
            }
            else
            {
                if (InvokeRequired)
                    Invoke(new MethodInvoker(DisableDone));
                else
                    DisableDone();
            }
        }

        private void DisableSelf()
        {
            Enabled = false;
            Invalidate();
        }

        private void EnableSelf()
        {
            Enabled = true;
            Invalidate();
        }

        /// <summary>
        /// Disabling the dialog itself disables all of its child controls along with it.
        /// </summary>
        private void EnableSelf(Boolean enable)
        {
            if (enable)
            {
                if (InvokeRequired)
                    Invoke(new MethodInvoker(EnableSelf));
                else
                    EnableSelf();
            }
            else
            {
                if (InvokeRequired)
                    Invoke(new MethodInvoker(DisableSelf));
                else
                    DisableSelf();
            }
        }

        /// <summary>
        /// Lays out the buttons, status strip and note inside scrollablePanel and
        /// toolStripContainer, which this class uses but does not create; the note text comes from
        /// the resource file.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FactoryPhaseCalCalibrateDlg));
            this.saveBtn = new System.Windows.Forms.Button();
            this.closeBtn = new System.Windows.Forms.Button();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.performRcvrCalBtn = new System.Windows.Forms.Button();
            this.instrNote = new System.Windows.Forms.Label();
            this.abortCalBtn = new System.Windows.Forms.Button();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.abortCalBtn);
            this.scrollablePanel.Controls.Add(this.instrNote);
            this.scrollablePanel.Controls.Add(this.performRcvrCalBtn);
            this.scrollablePanel.Controls.Add(this.statusStrip);
            this.scrollablePanel.Controls.Add(this.closeBtn);
            this.scrollablePanel.Controls.Add(this.saveBtn);
            this.scrollablePanel.Size = new System.Drawing.Size(424, 213);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(424, 213);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(424, 238);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // saveBtn
            // 
            this.saveBtn.Enabled = false;
            this.saveBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Cyan;
            this.saveBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.saveBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.saveBtn.Location = new System.Drawing.Point(93, 176);
            this.saveBtn.Name = "saveBtn";
            this.saveBtn.Size = new System.Drawing.Size(84, 34);
            this.saveBtn.TabIndex = 2;
            this.saveBtn.Text = "Save ";
            this.saveBtn.UseVisualStyleBackColor = true;
            this.saveBtn.Click += new System.EventHandler(this.saveBtn_Click);
            // 
            // closeBtn
            // 
            this.closeBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.closeBtn.Location = new System.Drawing.Point(208, 176);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.Size = new System.Drawing.Size(87, 34);
            this.closeBtn.TabIndex = 3;
            this.closeBtn.Text = "Close";
            this.closeBtn.UseVisualStyleBackColor = true;
            this.closeBtn.Click += new System.EventHandler(this.closeBtn_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 210);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(404, 22);
            this.statusStrip.TabIndex = 13;
            this.statusStrip.Text = "statusStrip1";
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(123, 17);
            this.toolStripStatusLabel.Text = "toolStripStatusLabel1";
            // 
            // performRcvrCalBtn
            // 
            this.performRcvrCalBtn.Location = new System.Drawing.Point(130, 115);
            this.performRcvrCalBtn.Name = "performRcvrCalBtn";
            this.performRcvrCalBtn.Size = new System.Drawing.Size(132, 51);
            this.performRcvrCalBtn.TabIndex = 1;
            this.performRcvrCalBtn.Text = "Perform Calibration";
            this.performRcvrCalBtn.UseVisualStyleBackColor = true;
            this.performRcvrCalBtn.Click += new System.EventHandler(this.performRcvrCalBtn_Click);
            // 
            // instrNote
            // 
            this.instrNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.instrNote.ForeColor = System.Drawing.Color.Blue;
            this.instrNote.Location = new System.Drawing.Point(19, 13);
            this.instrNote.Name = "instrNote";
            this.instrNote.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.instrNote.Size = new System.Drawing.Size(385, 91);
            this.instrNote.TabIndex = 0;
            this.instrNote.Text = resources.GetString("instrNote.Text");
            // 
            // abortCalBtn
            // 
            this.abortCalBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.abortCalBtn.Location = new System.Drawing.Point(209, 176);
            this.abortCalBtn.Name = "abortCalBtn";
            this.abortCalBtn.Size = new System.Drawing.Size(87, 34);
            this.abortCalBtn.TabIndex = 14;
            this.abortCalBtn.Text = "Abort Cal";
            this.abortCalBtn.UseVisualStyleBackColor = true;
            this.abortCalBtn.Click += new System.EventHandler(this.abortButton_Click);
            // 
            // FactoryPhaseCalCalibrateDlg
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 238);
            this.DialogName = "FactoryRcvrCalCalCalibrateDlg";
            this.Name = "FactoryPhaseCalCalibrateDlg";
            this.ShowIcon = false;
            this.Text = "Factory Phase Cal ";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);

        }

        private void abortButton_Click(object sender, EventArgs e)
        {
            try
            {
                UpdateStatusLabel(Color.Green, "Aborting cal.");
                // If AbortCal throws, the lines that follow are skipped, so Abort stays visible
                // and can be pressed again.
                phaseCal.AbortCal();
                // Restores the Idle layout directly instead of waiting for an idle status event.
                performRcvrCalBtn.Enabled = true;
                saveBtn.Enabled = false;
                hideCloseBtn(false);
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in cancelBtn_Click of FactoryPhaseCalCalibrateDlg.", ex);
            }
            finally
            {
                // Set whether the abort succeeded or was logged as an error.
                SendCommit = true;              
            }
        }
    }
}
