/*
 * Shows progress while a receiver calibration runs and lets the user abort it. Showing the dialog,
 * once Channels is set, subscribes to the active channel's receiver calibration module, switches
 * to the in-progress layout and waits for the module's measurement-complete event. That event
 * closes the dialog on the UI thread, unsubscribing first. Hiding the dialog also unsubscribes.
 * Abort swaps to the result label and asks the module to stop; if that throws, the error is logged
 * and Close is re-enabled.
 */
using System;
using System.Windows.Forms;

using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;

namespace SolriFen.TablesDialogsComponents.Dialogs {
  public class NFCalAbortDlg : BaseDialogControl {
    private Button abortButton;
    private Label calResultLabel;
    private Button closeButton;
    public Boolean IsCalibration = false;

    /// <summary>
    /// Kept from the subscribe call so that unsubscribing detaches from the same module instance
    /// even if the active channel has changed since.
    /// </summary>
    IRcvrCalModule receiverCalModule = null; // single receiver cal.  therefore only 1 of these
    private System.ComponentModel.IContainer components = null;

    #region constructor
    public NFCalAbortDlg() {
      InitializeComponent();
    }

    protected override void OnVisibleChanged(EventArgs e) {
      base.OnVisibleChanged(e);

      // Visible true subscribes and false unsubscribes, so the handler is attached only while the
      // dialog is shown.
      if(Channels!=null) 
        SubscribeEvents(Visible);
    }
    #endregion

    #region public
    public void SetAbortButtonEnabled(bool enabled){
			abortButton.Enabled = enabled;
		}

    #endregion

    #region protected
    protected void SubscribeEvents(bool subscribe) {
      if(subscribe) { // only one channel at a time
        CurrentApp = Channels.ActiveChannel.CurrentApplication;
        receiverCalModule = CurrentApp.RcvrCalModule;

        inCalibration(true);
        receiverCalModule.CompleteNeededMeasurementEvent += receiverCal_CompleteNeededMeasurementEvent;
      } else
        receiverCalModule.CompleteNeededMeasurementEvent -= receiverCal_CompleteNeededMeasurementEvent;
    }

    /// <summary>
    /// True shows only Abort, with the in-progress title; false hides Abort and shows the label and
    /// Close button.
    /// </summary>
    private void inCalibration(bool isInCal) {
      calResultLabel.Visible = !isInCal;
      closeButton.Visible = !isInCal;
      abortButton.Visible = isInCal;

      if(isInCal) {
        Text = "Calibration in Progress... ";
      }
    }
    #endregion

    #region event handlers
    void receiverCal_CompleteNeededMeasurementEvent(object sender, EventArgs e) {
      Close();
    }

    delegate void CloseDelegate();
    /// <summary>
    /// The completion event may be raised off the UI thread, so this re-invokes itself there before
    /// touching the form; unsubscribing before closing stops a later event from closing it again.
    /// </summary>
    private void Close() {
      if(InvokeRequired)
        Invoke(new CloseDelegate(Close));  
      else {
        SubscribeEvents(false);
        CloseForm();
      }
    }
		/// <summary>
		/// The layout changes first so the user sees the aborting message while AbortCal runs;
		/// Close stays disabled unless AbortCal throws.
		/// </summary>
		private void abortButton_Click(object sender, EventArgs e){
			try {
        inCalibration(false);
        calResultLabel.Text = "Aborting Cal...Please Wait";
        closeButton.Enabled = false;
				receiverCalModule.AbortCal();
      } catch(Exception ex) {
        WriteErrorToEventLog(ex.Message);

        closeButton.Enabled = true;
			}			
		}

    private void closeButton_Click(object sender, EventArgs e) {

    }

    #endregion

    protected override void Dispose(bool disposing) {
      if(disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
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
      this.scrollablePanel.Size = new System.Drawing.Size(298, 33);
      // 
      // toolStripContainer
      // 
      this.toolStripContainer.BottomToolStripPanelVisible = true;
      // 
      // toolStripContainer.ContentPanel
      // 
      this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(298, 33);
      this.toolStripContainer.LeftToolStripPanelVisible = true;
      this.toolStripContainer.RightToolStripPanelVisible = true;
      this.toolStripContainer.Size = new System.Drawing.Size(298, 58);
      this.toolStripContainer.TopToolStripPanelVisible = true;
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
      this.calResultLabel.Size = new System.Drawing.Size(158, 13);
      this.calResultLabel.TabIndex = 0;
      this.calResultLabel.Text = "Performing NF Cal...Please Wait";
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
      // 
      // NFCalAbortDlg
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(298, 58);
      this.ControlBox = false;
      this.Name = "NFCalAbortDlg";
      this.Text = "Noise Figure Cal in Progres...";
      this.Click += new System.EventHandler(this.abortButton_Click);
      this.scrollablePanel.ResumeLayout(false);
      this.scrollablePanel.PerformLayout();
      this.toolStripContainer.ContentPanel.ResumeLayout(false);
      this.toolStripContainer.ResumeLayout(false);
      this.toolStripContainer.PerformLayout();
      this.ResumeLayout(false);

    }
  } // class 
} // namespace SolriFen.TablesDialogsComponents.Dialogs
