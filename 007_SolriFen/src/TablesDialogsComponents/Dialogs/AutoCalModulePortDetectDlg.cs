using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// A dialog used to give users the option to chose ports which they would like
    /// to use for RF calibration.  Should only occur when the calibration can't
    /// do so on it's own.
    /// </summary>
    public class AutoCalModulePortDetectDlg : BaseDialogControl
    {
        #region Events

        /// <summary>
        /// Used to indicate when to close the dialog box + OK, Cancel
        /// </summary>
        public event EventHandler<OneParamEventArg<DialogResult>> ChangeDialogResult;

        #endregion Events

        #region Controls

        private Button cancelButton;
        private Label messageLabel;
        private IContainer components = null;

        #endregion Controls

        #region Properties

        /// <summary>
        /// Re-read from the active channel on every access, so a channel switch is picked up
        /// without resubscribing.
        /// </summary>
        public AC_MiddleTierPublic.PostProcessing.IRFCalibrator MTCalibrator
        {
            get { return Channels.ActiveChannel.TransmisionReflection.RFCalibrator; }
        }

        public AC_MiddleTierPublic.PostProcessing.Calibration.IACCal ACCal
        {
            get { return MTCalibrator.ACParams; }
        }

        /// <summary>
        /// Indicates if too many ports are connected to definitively
        /// select ports via an algorithm.  Changes what message is 
        /// displayed to the user.  If false, not enough ports are connected 
        /// for the calculation.
        /// </summary>
        public bool TooManyPortsDetected
        {
            // Every set rewrites the message, even if the value is unchanged. Until the first set,
            // the label keeps its designer text.
            get { return tooManyPortsDetected; }
            set
            {
                tooManyPortsDetected = value;
                if (TooManyPortsDetected)
                    messageLabel.Text = "\r\nToo many ports are connected to definitively\r\nselect calibration ports.\r\n\r\nPlease reduce the number of connections or\r\nmanually choose the calibration ports.";
                else
                    messageLabel.Text = "\r\nNot enough ports are connected for the selected\r\ncalibration.\r\n\r\nPlease check the connections.";
            }
        }
        /// <summary>
        /// Starts true, but the label is not updated until the setter runs.
        /// </summary>
        private bool tooManyPortsDetected = true;
        
        string genericMessage = "\r\nCould not set calibration port selection.\r\n\r\n";
       
        #endregion Properties

        #region Constructors and Destructor

        /// <summary>
        /// Constructor
        /// </summary>
        public AutoCalModulePortDetectDlg()
        {

            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Constructors and Destructor
        #region Methods
        /// <summary>
        /// Make subscriptions when this changes state
        /// </summary>
        /// <param name="e">e</param>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            // Visibility can change before Channels is assigned, so subscribing is skipped while
            // it is null.
            if (Channels != null)
            {
                SubscribeEvents(Visible);
            }
        }
        /// <summary>
        /// Subscribe or Unsubscribe to events
        /// </summary>
        /// <param name="subscribe">subscribe</param>
        protected void SubscribeEvents(bool subscribe)
        {
            // Hiding does nothing. Only showing refreshes CurrentApp from the active channel.
            if (subscribe)
            {
                CurrentApp = Channels.ActiveChannel.CurrentApplication;
            }
        }

        private void InitializeComponent()
        {
            cancelButton = new Button();
            messageLabel = new Label();
            scrollablePanel.SuspendLayout();
            toolStripContainer.ContentPanel.SuspendLayout();
            toolStripContainer.SuspendLayout();
            SuspendLayout();
            // 
            // scrollablePanel
            // 
            scrollablePanel.Controls.Add(cancelButton);
            scrollablePanel.Controls.Add(messageLabel);
            scrollablePanel.Size = new Size(313, 107);
            // 
            // toolStripContainer
            // 
            toolStripContainer.BottomToolStripPanelVisible = true;
            toolStripContainer.ContentPanel.Size = new Size(313, 107);
            toolStripContainer.LeftToolStripPanelVisible = true;
            toolStripContainer.RightToolStripPanelVisible = true;
            toolStripContainer.Size = new Size(313, 132);
            toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // cancelButton
            // 
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new Point(118, 92);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new Size(75, 23);
            cancelButton.TabIndex = 1;
            cancelButton.Text = "OK";
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += new EventHandler(cancelButton_Click);
            // 
            // messageLabel
            // 
            messageLabel.AutoSize = true;
            messageLabel.ImageAlign = ContentAlignment.TopLeft;
            messageLabel.Location = new Point(32, 0);
            messageLabel.Name = "messageLabel";
            messageLabel.Size = new Size(221, 130);
            messageLabel.TabIndex = 0;
            messageLabel.Text = "\r\nCould not determine a definitive port selection\r\nfrom current connections.\r\n\r\n  Please check connections and try again.\r\n\r\n\r\n\r\n\r\n\r\n";
            // 
            // AutoCalModulePortDetectDlg
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            ClientSize = new Size(313, 132);
            ControlBox = false;
            Name = "AutoCalModulePortDetectDlg";
            Text = "Could Not Assign Calibration Ports";
            scrollablePanel.ResumeLayout(false);
            scrollablePanel.PerformLayout();
            toolStripContainer.ContentPanel.ResumeLayout(false);
            toolStripContainer.ResumeLayout(false);
            toolStripContainer.PerformLayout();
            ResumeLayout(false);
        }
        #endregion Methods

        #region Event Handlers

        /// <summary>
        /// Handle event
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            // With no subscriber, raising the event would throw a NullReferenceException.
            if (ChangeDialogResult != null)
            {
                // The button reads OK but always reports Cancel. This handler only raises the
                // event, so the subscriber decides how the dialog closes.
                ChangeDialogResult(this, new OneParamEventArg<DialogResult>(DialogResult.Cancel));
            }
        }
        
        #endregion Event Handlers
    }
}
