/*
 * Runs a dialog that starts a recall of factory phase calibration data through a middle-tier
 * phase-cal object and reports progress and errors on a status strip. The phase-cal reference is
 * fetched once, the first time visibility changes while Channels is set. Becoming visible also
 * clears the status label. The recall handler disables both buttons for the duration of the call
 * and re-enables them in a finally block. Status text and color are stored in fields and then
 * applied on the UI thread, using Invoke when the caller is on another thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using SolriFen.TablesDialogsComponents;
using System.IO;
using SolriFen;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class FactoryPhaseCalRecallDlg : BaseDialogControl
    {
        // local variables
        AC_MiddleTierPublic.IFactoryPhaseCal phaseCal = null; // Hold AC_MiddleTier reference

        /// <summary>
        /// The pending status color and message are kept in fields so the parameterless
        /// UpdateStatusStrip delegate can read them after a thread hop.
        /// </summary>
        private Color statusStripColor = Color.Green;
        private string statusStripMsg = "";


        /// <summary>
        /// Constructor
        /// </summary>
        public FactoryPhaseCalRecallDlg()
        {
            InitializeComponent();
            ControlBox = false;    // Make close button on GUI Selection Dialog box inactive.  User must use Close button.  There will wierd behavior otherwise.  
        }



        /// <summary>
        /// Handles the Visible changed event
        /// </summary>
        /// <param name="e">event occurs</param>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            // SubscribeEvents dereferences Channels.ActiveChannel, so it is skipped until Channels
            // is assigned.
            if (Channels != null)
            {
                // Passes true when the dialog is shown and false when it is hidden; hiding still
                // refreshes CurrentApp but leaves the status text unchanged.
                SubscribeEvents(Visible);
            }
        }

        /// <summary>
        /// This subroutine updates the base local variables.
        /// </summary> 
        protected void updateBaseLocalVariables()
        {

        }



        /// <summary>
        /// Subscribe events for this component dialog 
        /// </summary>
        /// <param name="subscribe"></param>
        protected void SubscribeEvents(bool subscribe)
        {
            CurrentApp = Channels.ActiveChannel.CurrentApplication;

            // Lazy fetch, so later show/hide cycles keep the same phase-cal object.
            if (phaseCal == null)
            {
                phaseCal = SystemControl.FactoryCal.GetPhaseCal();
            }

            if (subscribe)
            {
                UpdateStatusLabel(Color.Green, " ");
                this.toolStripStatusLabel.Text = " ";

                updateBaseLocalVariables();
            }

        }



        #region control callback


        /// <summary>
        /// Callback routine that gets executed when the Close button is clicked.
        /// </summary>
        /// <param name="sender">Parameter is not used.</param>
        /// <param name="e">Parameter is not used.</param>
        private void closeBtn_Click(object sender, EventArgs e)
        {
            try
            {
                this.recallCalBtn.Enabled = true;
                this.closeBtn.Enabled = true;
            }
            catch (Exception exp)
            {
                WriteErrorToEventLog("Exception caught in cancelBtn_Click of FactoryPhaseCalRecallDlg.", exp);
            }
            finally
            {
                // Closing in finally means the dialog still closes if re-enabling the buttons
                // throws.
                this.Close();
            }
        }

        private void recallCalBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Disabling both buttons keeps the user from starting a second recall or closing
                // the dialog while RecallCal runs.
                this.recallCalBtn.Enabled = false;
                this.closeBtn.Enabled = false;
                UpdateStatusLabel(Color.Green, "Recalling phase cal data. Please Wait..."); 
                phaseCal.RecallCal();
                UpdateStatusLabel(Color.Green, "Recall ok.");
            }
            catch (FileNotFoundException)
            {
                // A missing cal file only updates the status; unlike the general catch below, it
                // writes nothing to the event log.
                UpdateStatusLabel(Color.Red, "Cal file not found. Recall aborted.");
            }
            catch (Exception ex)
            {
                UpdateStatusLabel(Color.Red, "Recall error: " + ex.Message);
                WriteErrorToEventLog("Exception caught in recallCalBtn_Click of FactoryPhaseCalRecallDlg.", ex);
            }
            finally
            {
                // Runs on success and on both catch paths, so the buttons are usable again after
                // any outcome.
                this.closeBtn.Enabled = true;
                this.recallCalBtn.Enabled = true;
            }
        }






        #endregion control callback


            /// <summary>
            /// Updates the status strip.
            /// </summary>
        private void UpdateStatusStrip()
        {
            toolStripStatusLabel.ForeColor = statusStripColor;
            toolStripStatusLabel.Text = statusStripMsg;
            // Requests a repaint so the new label color and text get drawn.
            Invalidate();
        }

        /// <summary>
        /// Updates the status strip label
        /// </summary>
        /// <param name="color">color of text string to show</param>
        /// <param name="displayText">message to show</param>
        private void UpdateStatusLabel(Color color, string displayText)
        {
            // The fields are written before dispatch so UpdateStatusStrip, whether it runs
            // directly or through the synchronous Invoke, reads these values.
            statusStripColor = color;
            statusStripMsg = displayText;

            // Invoke if necessary.
            if (InvokeRequired)
                Invoke(new MethodInvoker(UpdateStatusStrip));
            else
                UpdateStatusStrip();
        }


        #region override the Dialog class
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

        #endregion override the Dialog class

        private void FactoryPhaseCalRecallDlg_Load(object sender, EventArgs e)
        {
            // Replaces the designer placeholder text on load; the embedded \r\n splits the warning
            // across two lines.
            warningLabel.Text = "Warning: Selecting the recall button will read cal data from\r\n FactoryPhaseCal file (and overwrite the phase cal data in DSP flash memory.";
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Designer container that Dispose releases when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button closeBtn;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
        private System.Windows.Forms.Button recallCalBtn;
        private System.Windows.Forms.Label warningLabel;

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.closeBtn = new System.Windows.Forms.Button();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.recallCalBtn = new System.Windows.Forms.Button();
            this.warningLabel = new System.Windows.Forms.Label();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.warningLabel);
            this.scrollablePanel.Controls.Add(this.recallCalBtn);
            this.scrollablePanel.Controls.Add(this.statusStrip);
            this.scrollablePanel.Controls.Add(this.closeBtn);
            this.scrollablePanel.Size = new System.Drawing.Size(511, 273);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(511, 273);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(511, 298);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // closeBtn
            // 
            this.closeBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.closeBtn.Location = new System.Drawing.Point(216, 143);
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
            this.statusStrip.Location = new System.Drawing.Point(0, 247);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(507, 22);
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
            // recallCalBtn
            // 
            this.recallCalBtn.Location = new System.Drawing.Point(193, 73);
            this.recallCalBtn.Name = "recallCalBtn";
            this.recallCalBtn.Size = new System.Drawing.Size(132, 51);
            this.recallCalBtn.TabIndex = 1;
            this.recallCalBtn.Text = "Recall Calibration";
            this.recallCalBtn.UseVisualStyleBackColor = true;
            this.recallCalBtn.Click += new System.EventHandler(this.recallCalBtn_Click);
            // 
            // warningLabel
            // 
            this.warningLabel.AutoSize = true;
            this.warningLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.warningLabel.ForeColor = System.Drawing.Color.Blue;
            this.warningLabel.Location = new System.Drawing.Point(19, 13);
            this.warningLabel.Name = "warningLabel";
            this.warningLabel.Size = new System.Drawing.Size(147, 15);
            this.warningLabel.TabIndex = 0;
            this.warningLabel.Text = "Warning updated in code.";
            // 
            // FactoryPhaseCalRecallDlg
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(511, 298);
            this.DialogName = "FactoryRcvrCalCalCalibrateDlg";
            this.Name = "FactoryPhaseCalRecallDlg";
            this.ShowIcon = false;
            this.Text = "Recall Factory Phase Cal ";
            this.Load += new System.EventHandler(this.FactoryPhaseCalRecallDlg_Load);
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
