using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.PostProcessing;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// The AutoCalModuleOrientationDlg contains all mechanics needed, to choose the orientation of the AutoCalModule.
    /// </summary>
    public class AutoCalModuleOrientationDlg : BaseDialogControl
    {
        #region properties

        /// <summary>
        /// Gets the active MTCalibrator
        /// </summary>
        public IRFCalibrator MTCalibrator
        {
            get
            {
                // Resolved through the active channel on every read, so it follows channel
                // switches. Channels and its active channel must be non-null here.
                return Channels.ActiveChannel.TransmisionReflection.RFCalibrator;
            }
        }

        /// <summary>
        /// Gets the active TALLENEX Calibrator
        /// </summary>
        public IACCal ACCal
        {
            // Reached through MTCalibrator, so it needs the same non-null channel.
            get { return MTCalibrator.ACParams; }
        }

        /// <summary>
        /// Raised to close the dialog.
        /// </summary>
        public event EventHandler<OneParamEventArg<DialogResult>> ChangeDialogResult;
        #endregion

        #region fields
        /// <summary>
        /// Tags, if the left Port of the firm is Port1.
        /// </summary>
        private bool isLeftPort1 = true;
        /// <summary>
        /// Tags, if it is AutoCal calibration.
        /// </summary>
        public bool IsCalibration = false;
        /// <summary>
        /// Tags, if the left Port of the firm is Port1.
        /// </summary>
        public bool IsLeftPort1
        {
            get { return isLeftPort1; }
            set
            {
                if (value != isLeftPort1)
                {
                    isLeftPort1 = value;
                }
            }
        }
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        #endregion Fields

        #region constructor

        public AutoCalModuleOrientationDlg()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base handler runs before the events are set up. Without a linked channel nothing is
        /// refreshed and the previous port state stays.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            //REMARK: In some rare cases this instance is not linked with a Channel, so Channels may be null.
            if (Channels != null)
            {
                //Call the Method
                SubscribeEvents(this.Visible);
            }
        }

        #endregion constructor

        /// <summary>
        /// Subscribeto/unsubscribe the events of the objects within the dialog.
        /// all subscribing/unsubscribing should go in here for central control
        /// </summary>
        protected void SubscribeEvents(bool subscribe)
        {
            // Only showing does any work; hiding leaves CurrentApp and the port state as they
            // were.
            if (subscribe)
            {
                CurrentApp = Channels.ActiveChannel.CurrentApplication;
                // Port orientation is the inverse of the box direction: a box reported backwards
                // means the left port is not Port1.
                IsLeftPort1 = !ACCal.ACBoxBackwards;
            }
        }

        #region Events
        /// <summary>
        /// Closes the dialog. The result is always Cancel, even though the button reads "OK".
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            try
            {
                //Close the Dialog
                SendCommit = true;
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in cancel AutoCal: " + ex.Message);
            }

            // The event is raised whether or not setting SendCommit threw. With no subscriber,
            // nothing closes the dialog.
            if (ChangeDialogResult != null)
                ChangeDialogResult.Invoke(this, new OneParamEventArg<DialogResult>(DialogResult.Cancel));
        }

        #endregion

        #region IDisposable Members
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
        #endregion
        #region Windows Form Designer generated code

        /// <summary>
        /// Createsand initializes all components to be displayed on the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.cancelButton = new System.Windows.Forms.Button();
            this.messageLabel = new System.Windows.Forms.Label();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.messageLabel);
            this.scrollablePanel.Size = new System.Drawing.Size(313, 105);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(313, 105);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(313, 130);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(118, 81);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "OK";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // messageLabel
            // 
            this.messageLabel.AutoSize = true;
            this.messageLabel.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.messageLabel.Location = new System.Drawing.Point(32, 0);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(243, 117);
            this.messageLabel.TabIndex = 0;
            this.messageLabel.Text = "\r\nThe AutoCal module orientation was not detected.\r\n\r\n" +
              "  Please check connections/power and try again.\r\n\r\n\r\n\r\n\r\n\r\n";

            // 
            // AutoCalModuleOrientationDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(313, 130);
            this.ControlBox = false;
            this.Name = "AutoCalModuleOrientationDlg";
            this.Text = "AutoCal Module Orientation Not Detected";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Message Label displays the reason why the AutoCalModuleOrientationDlg was shown.
        /// </summary>
        private Label messageLabel;
        /// <summary>
        /// The cancelButton closes the dialog.
        /// </summary>
        private Button cancelButton;


        #endregion

    }
}
