/*
 * Dialog for viewing and changing the trace thickness held in SystemControl.TraceThicknessConfig
 * through a trackbar and a linked text box. Becoming visible subscribes to the config's change
 * event and loads the current value into both controls, and hiding unsubscribes. Every user edit
 * (scroll, Enter, leaving the box, OK) goes through UpdateTraceThickness, which writes the text
 * box value to the config and sets SendCommit.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class TraceThicknessSetupDlg : BaseDialogControl
    {
        #region Private Members...
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Public Methods...
        public TraceThicknessSetupDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Subscribing also captures CurrentApp and refreshes the controls, so the dialog shows the
        /// value current when it appears.
        /// </summary>
        protected virtual void SubscribeEvents(bool subscribe)
        {
            if (subscribe)
            {
                CurrentApp = Channels.ActiveChannel.CurrentApplication;
                SystemControl.TraceThicknessConfig.TraceThicknessValueChangeEvent += TraceThicknessConfig_TraceThicknessValueChangeEvent;
                UpdateLocalVariables();
            }
            else
            {
                SystemControl.TraceThicknessConfig.TraceThicknessValueChangeEvent -= TraceThicknessConfig_TraceThicknessValueChangeEvent;
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            // SubscribeEvents dereferences Channels.ActiveChannel when subscribing, so it is
            // skipped entirely while Channels is null.
            if (Channels != null)
            {
                SubscribeEvents(Visible);
            }
        }

        private void UpdateLocalVariables()
        {
            // TrackBar.Value throws ArgumentOutOfRangeException if the config value lies outside
            // the bar's Minimum..Maximum.
            traceThicknessBar.Value = SystemControl.TraceThicknessConfig.TraceThickness;
            txtTrackbarValue.Text = traceThicknessBar.Value.ToString();
        }
        
        private void UpdateTraceThickness()
        {
            // An empty box, e.g. after deleting every digit, leaves the config untouched and
            // SendCommit unset.
            if (!string.IsNullOrEmpty(txtTrackbarValue.Text))
            {
                UpdateSysCtrlTraceThicknessConfig();
                SendCommit = true;
            }
        }

        private void UpdateSysCtrlTraceThicknessConfig()
        {
            try
            {
                // Convert.ToInt32 throws OverflowException for digit strings beyond Int32, e.g.
                // "99999999999"; that is caught here and logged, and the config keeps its old
                // value.
                SystemControl.TraceThicknessConfig.TraceThickness = Convert.ToInt32(txtTrackbarValue.Text);
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex.Message);
            }
        }

        private void traceThicknessBar_Scroll(object sender, EventArgs e)
        {
            // The text box is updated first because UpdateTraceThickness reads the value from the
            // box, not from the bar.
            txtTrackbarValue.Text = traceThicknessBar.Value.ToString();
            UpdateTraceThickness();
        }

        private void txtTrackbarValue_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                UpdateTraceThickness();
            }
        }

        private void txtTrackbarValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and Backspace get through; with ShortcutsEnabled off, the text cannot
            // hold a sign or other characters.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back)
            {
                e.Handled = true;
            }
        }

        private void txtTrackbarValue_Leave(object sender, EventArgs e)
        {
            UpdateTraceThickness();
        }

        private void traceThicknessOkButton_Click(object sender, EventArgs e)
        {
            UpdateTraceThickness();
            Close();
        }

        /// <summary>
        /// The event may be raised off the UI thread, so the refresh is posted with BeginInvoke
        /// without blocking the raiser.
        /// </summary>
        private void TraceThicknessConfig_TraceThicknessValueChangeEvent(object sender, OneParamEventArg<int> e)
        {
            if (InvokeRequired)
                BeginInvoke(new MethodInvoker(UpdateLocalVariables));
            else
                UpdateLocalVariables();            
        }
        #endregion

        #region Protected Methods...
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.currentThicknessLabel = new System.Windows.Forms.Label();
            this.txtTrackbarValue = new System.Windows.Forms.TextBox();
            this.traceThicknessBar = new System.Windows.Forms.TrackBar();
            this.traceThicknessOkButton = new System.Windows.Forms.Button();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.traceThicknessBar)).BeginInit();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.traceThicknessOkButton);
            this.scrollablePanel.Controls.Add(this.traceThicknessBar);
            this.scrollablePanel.Controls.Add(this.txtTrackbarValue);
            this.scrollablePanel.Controls.Add(this.currentThicknessLabel);
            this.scrollablePanel.Size = new System.Drawing.Size(284, 171);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(284, 171);
            this.toolStripContainer.Size = new System.Drawing.Size(284, 171);
            // 
            // currentThicknessLabel
            // 
            this.currentThicknessLabel.AutoSize = true;
            this.currentThicknessLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.currentThicknessLabel.Location = new System.Drawing.Point(38, 35);
            this.currentThicknessLabel.Name = "currentThicknessLabel";
            this.currentThicknessLabel.Size = new System.Drawing.Size(114, 13);
            this.currentThicknessLabel.TabIndex = 0;
            this.currentThicknessLabel.Text = "Current Thickness:";
            // 
            // txtTrackbarValue
            // 
            this.txtTrackbarValue.Location = new System.Drawing.Point(159, 33);
            this.txtTrackbarValue.Name = "txtTrackbarValue";
            this.txtTrackbarValue.ShortcutsEnabled = false;
            this.txtTrackbarValue.Size = new System.Drawing.Size(47, 20);
            this.txtTrackbarValue.TabIndex = 1;
            this.txtTrackbarValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTrackbarValue_KeyDown);
            this.txtTrackbarValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTrackbarValue_KeyPress);
            this.txtTrackbarValue.Leave += new System.EventHandler(this.txtTrackbarValue_Leave);
            // 
            // traceThicknessBar
            // 
            this.traceThicknessBar.LargeChange = 1;
            this.traceThicknessBar.Location = new System.Drawing.Point(17, 68);
            this.traceThicknessBar.Name = "traceThicknessBar";
            this.traceThicknessBar.Size = new System.Drawing.Size(250, 45);
            this.traceThicknessBar.TabIndex = 2;
            this.traceThicknessBar.Scroll += new System.EventHandler(this.traceThicknessBar_Scroll);
            // 
            // traceThicknessOkButton
            // 
            this.traceThicknessOkButton.Location = new System.Drawing.Point(100, 123);
            this.traceThicknessOkButton.Name = "traceThicknessOkButton";
            this.traceThicknessOkButton.Size = new System.Drawing.Size(75, 23);
            this.traceThicknessOkButton.TabIndex = 3;
            this.traceThicknessOkButton.Text = "OK";
            this.traceThicknessOkButton.UseVisualStyleBackColor = true;
            this.traceThicknessOkButton.Click += new System.EventHandler(this.traceThicknessOkButton_Click);
            // 
            // TraceThicknessSetupDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(284, 171);
            this.Name = "TraceThicknessSetupDlg";
            this.Text = "Trace Thickness Setup";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.traceThicknessBar)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private TextBox txtTrackbarValue;
        private Label currentThicknessLabel;
        private Button traceThicknessOkButton;
        private TrackBar traceThicknessBar;
    }
}
