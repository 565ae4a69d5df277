using System;
using SolriFen.TablesDialogsComponents.Controls;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using System.Windows.Forms;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class SrcALCLevelDACAbortDlg : BaseDialogControl
    {
        #region Constructors

        public SrcALCLevelDACAbortDlg()
        {
            InitializeComponent();
        }

        #endregion

        #region Class private Methods

        public AC_MiddleTierPublic.ITSAlcVerifyConfig ALCVerifyControl
        {
            get { return SystemControl.Diagnostics.TroubleShooting.AlcVerifyControl; }
        }
        MTEnum.CalStatus calStatus = MTEnum.CalStatus.FAILED;
        protected MTEnum.CalStatus CalStatus
        {
            get { return calStatus; }
            set { calStatus = value; }
        }
        protected virtual void SubscribeEvents(bool subscribe)
        {
            if (subscribe)
            {
                updateLocalVariables();

                ALCVerifyControl.CalAbortCompleteEvent += new EventHandler<OneParamEventArg<AC_MiddleTierPublic.MTEnum.CalStatus>>(ALCVerifyControl_CalAbortCompleteEvent);
                ALCVerifyControl.CalStatusEvent += new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(ALCVerifyControl_CalStatusEvent);
            }
            else
            {
                ALCVerifyControl.CalAbortCompleteEvent -= new EventHandler<OneParamEventArg<AC_MiddleTierPublic.MTEnum.CalStatus>>(ALCVerifyControl_CalAbortCompleteEvent);
                ALCVerifyControl.CalStatusEvent -= new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(ALCVerifyControl_CalStatusEvent);
            }
        }

        private void ALCVerifyControl_CalStatusEvent(object sender, OneParamEventArg<MTEnum.CalStatus> e)
        {
            CalStatus = e.Arg1;
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(UpdateCalStatusLabel));
            }
            else
                UpdateCalStatusLabel();
        }

        private void ALCVerifyControl_CalAbortCompleteEvent(object sender, OneParamEventArg<MTEnum.CalStatus> e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(UpdateAbortStatus));
            }
            else
                UpdateAbortStatus();
        }

        private void updateLocalVariables()
        {
            CurrentApp = Channels.ActiveChannel.CurrentApplication;
            progressBar1.Show();
            if (SystemControl.Diagnostics.TroubleShooting.IsDacSweep)
            {
                this.Text = "Src ALC Level DAC Sweep In Progress ...";
            }
            else
            {
                this.Text = "Src ALC Verification In Progress ...";
            }            
            statusLabel.Text = "";
            allowAbort(true);

        }

        private void UpdateAbortStatus()
        {
            progressBar1.Hide();
            statusLabel.Text = "Sweep Aborted";
            if (SystemControl.Diagnostics.TroubleShooting.IsDacSweep)
            {
                this.Text = "Src ALC Level DAC Sweep";
            }
            else
            {
                this.Text = "Src ALC Verification";
            }
            allowAbort(false);            
        }

        protected virtual void UpdateCalStatusLabel()
        {
            progressBar1.Hide();
            switch (CalStatus)
            {
                case MTEnum.CalStatus.PASSED:
                    statusLabel.Text = "Sweep Succeed.  Caution: Sweep will be lost if close this message.";

                    break;
                case MTEnum.CalStatus.FAILED:
                    statusLabel.Text = "Sweep Failed.  Caution: Sweep will be lost if close this message.";

                    break;
            }
            this.Text = "Src ALC Level DAC Sweep";
            statusLabel.Visible = true;
  
            allowAbort(false);
        }

        private void allowAbort(bool isAllow)
        {
            abortButton.Enabled = isAllow;
            saveMeasurementButton.Enabled = !isAllow;           // save-as enable means not busy
            closeButton.Enabled = !isAllow;
        }
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            if (Channels != null)
            {
                // The front panel design is for a single channel, there's no available Prevessor yet (ie. SystemControl==null)
                // when this dialog is being constructed.  We leave the code here just i case in the future it is attempted to
                // be instantiated in code.
                SubscribeEvents(Visible);
            }
        }        

        private void abortButton_Click(object sender, EventArgs e)
        {
            try
            {
                ALCVerifyControl.AbortCal();
                abortButton.Enabled = false;
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            try
            {
                Channels.ActiveChannel.Hold.RestartSweep();
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        private void saveMeasurementButton_Click(object sender, EventArgs e)
        {
            try
            {
                SubDialogName = "SaveDataDialog";
                changeDialog_Click(sender, e);
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }
        #endregion

        #region Fields

        #region Control Declarations
        private Button closeButton;
        private Button saveMeasurementButton;
        private Button abortButton;
        private Label statusLabel;
        private ProgressBar progressBar1;
        #endregion

        private System.ComponentModel.IContainer components = null;
        #endregion
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not edit the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.statusLabel = new System.Windows.Forms.Label();
            this.abortButton = new System.Windows.Forms.Button();
            this.saveMeasurementButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.progressBar1);
            this.scrollablePanel.Controls.Add(this.closeButton);
            this.scrollablePanel.Controls.Add(this.saveMeasurementButton);
            this.scrollablePanel.Controls.Add(this.abortButton);
            this.scrollablePanel.Controls.Add(this.statusLabel);
            this.scrollablePanel.Size = new System.Drawing.Size(420, 52);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(420, 52);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(420, 77);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // statusLabel
            // 
            this.statusLabel.AutoSize = true;
            this.statusLabel.Location = new System.Drawing.Point(23, 12);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(109, 13);
            this.statusLabel.TabIndex = 0;
            this.statusLabel.Text = "Mesaurement Passed";
            // 
            // abortButton
            // 
            this.abortButton.Location = new System.Drawing.Point(26, 41);
            this.abortButton.Name = "abortButton";
            this.abortButton.Size = new System.Drawing.Size(75, 23);
            this.abortButton.TabIndex = 1;
            this.abortButton.Text = "Abort";
            this.abortButton.UseVisualStyleBackColor = true;
            this.abortButton.Click += new System.EventHandler(this.abortButton_Click);
            // 
            // saveMeasurementButton
            // 
            this.saveMeasurementButton.Location = new System.Drawing.Point(107, 41);
            this.saveMeasurementButton.Name = "saveMeasurementButton";
            this.saveMeasurementButton.Size = new System.Drawing.Size(93, 23);
            this.saveMeasurementButton.TabIndex = 2;
            this.saveMeasurementButton.Text = "Save Sweep";
            this.saveMeasurementButton.UseVisualStyleBackColor = true;
            this.saveMeasurementButton.Click += new System.EventHandler(this.saveMeasurementButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(311, 41);
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 3;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(26, 12);
            this.progressBar1.MarqueeAnimationSpeed = 10;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(249, 23);
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar1.TabIndex = 5;
            // 
            // SrcALCLevelDACAbortDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(420, 77);
            this.ControlBox = false;
            this.Name = "SrcALCLevelDACAbortDlg";
            this.Text = "Source ALC Level DAC Sweep In Progress ...";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
