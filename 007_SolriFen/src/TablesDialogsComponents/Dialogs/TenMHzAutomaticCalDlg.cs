/*
 * Automatic 10 MHz reference calibration dialog built on BaseHardwareCalDialogControl. While
 * subscribed, it listens for two events from the 10 MHz auto-cal. One carries a maximum-error
 * value, which is formatted and stored. The other carries a frequency counter error, which is
 * marshalled to the UI thread and shown as a message box when the counter is not present. Each
 * start clears the stored error, and the status label appends it to the pass or fail text once a
 * value has arrived. Abort is kept disabled.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.VNAException;
using AC_MiddleTierPublic.Utilities;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// 10 MHz Calibration dialog
    /// </summary>
    public class TenMHzAutomaticCalDlg : BaseHardwareCalDialogControl
    {
        private MTEnum.FreqCounterError freqCounterError;
        private System.Windows.Forms.Label descripLabel;
        /// <summary>
        /// Formatted max error of the current run. The empty string means no value has been
        /// reported yet, and UpdateCalStatusLabel then falls back to the base text.
        /// </summary>
        private string maxError = "";
        private System.Windows.Forms.Label instrucLabel1;
        private System.Windows.Forms.Label instrucLabel0;
        private System.Windows.Forms.Label instrucLabel2;
        private System.Windows.Forms.Label instrucLabel3;
        private System.ComponentModel.IContainer components = null;

        public TenMHzAutomaticCalDlg()
        {
            InitializeComponent();
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                allowAbort(false);
                // Each += here is matched by a -= in the else branch with an equal delegate, so
                // unsubscribing removes exactly these handlers.
                SystemControl.Diagnostics.HardwareCal.TenMHzCal.AutoCal.TenMHzCalMaxErrEvent += new EventHandler<TwoParamEventArgs<float, MTEnum.DisplayInfoType>>(this.AutoCal_TenMHzCalMaxErrEvent);
                SystemControl.Diagnostics.HardwareCal.TenMHzCal.AutoCal.FreqCounterErrorEvent += new EventHandler<TwoParamEventArgs<MTEnum.FreqCounterError, MTEnum.DisplayInfoType>>(this.TenMHzCal_FreqCounterErrorEvent);                
            }
            else
            {
                SystemControl.Diagnostics.HardwareCal.TenMHzCal.AutoCal.TenMHzCalMaxErrEvent -= new EventHandler<TwoParamEventArgs<float, MTEnum.DisplayInfoType>>(this.AutoCal_TenMHzCalMaxErrEvent);
                SystemControl.Diagnostics.HardwareCal.TenMHzCal.AutoCal.FreqCounterErrorEvent -= new EventHandler<TwoParamEventArgs<MTEnum.FreqCounterError, MTEnum.DisplayInfoType>>(this.TenMHzCal_FreqCounterErrorEvent);                
            }
        }

        private void AutoCal_TenMHzCalMaxErrEvent(object sender, TwoParamEventArgs<float, MTEnum.DisplayInfoType> e)
        {            
            // Only the text is stored here, formatted with units and 3 decimals and no terminator.
            // It is shown when UpdateCalStatusLabel next runs.
            maxError = UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWDecimal(e.Arg1, Terminator.TerminatorType.NONE, 3);
        }

        private void TenMHzCal_FreqCounterErrorEvent(object sender, TwoParamEventArgs<MTEnum.FreqCounterError, MTEnum.DisplayInfoType> e)
        {
            // The value is kept in a field because a MethodInvoker takes no arguments. Invoke
            // moves the display onto the thread that owns the form.
            freqCounterError = e.Arg1;
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(displayFreqCounterError));
            }
            else
                displayFreqCounterError();
        }

        private void displayFreqCounterError()
        {
            // Any other counter error value is ignored by this handler.
            if (freqCounterError == MTEnum.FreqCounterError.NOT_PRESENT)
            {
                MessageBox.Show(this, "Frequency counter was not detected.  Calibration will be terminated.", "Frequency Counter Not Found",
                                           MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void startCal()
        {
            // Clear the error before the base starts, so a value from an earlier run is not shown
            // with the new status.
            maxError = "";
            base.startCal();
        }

        protected override void UpdateCalStatusLabel()
        {
            if (maxError == "")
            {
                base.UpdateCalStatusLabel();
            }
            else
            {
                // Only PASS and FAIL get the max-error text. Any other status leaves the label
                // unchanged.
                switch (CalStatus)
                {    
                    case MTEnum.CalStatus.PASS:
                        calStatusLabel.Text = "Calibration Succeed.  Max Error: " + maxError;
                        break;
                    case MTEnum.CalStatus.FAIL:
                        calStatusLabel.Text = "Calibration Failed.  Max Error: " + maxError;
                        break;
                }
            }
            // Abort is forced off after every status update, whichever branch ran.
            allowAbort(false);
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
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // startCalButton
            // 
            this.startCalButton.Location = new System.Drawing.Point(181, 241);
            this.startCalButton.TabIndex = 1;
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(450, 241);
            // 
            // abortCalButton
            // 
            this.abortCalButton.Location = new System.Drawing.Point(262, 241);
            this.abortCalButton.TabIndex = 2;
            // 
            // calStatusLabel
            // 
            this.calStatusLabel.Location = new System.Drawing.Point(57, 206);
            this.calStatusLabel.TabIndex = 0;
            // 
            // percentageLabel
            // 
            this.percentageLabel.Location = new System.Drawing.Point(463, 190);
            this.percentageLabel.TabIndex = 0;
            // 
            // calProgressBar
            // 
            this.calProgressBar.Location = new System.Drawing.Point(60, 180);
            this.calProgressBar.TabIndex = 0;
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.instrucLabel3);
            this.scrollablePanel.Controls.Add(this.instrucLabel2);
            this.scrollablePanel.Controls.Add(this.instrucLabel1);
            this.scrollablePanel.Controls.Add(this.instrucLabel0);
            this.scrollablePanel.Controls.Add(this.descripLabel);
            this.scrollablePanel.Size = new System.Drawing.Size(548, 269);
            this.scrollablePanel.Controls.SetChildIndex(this.percentageLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.calStatusLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.calProgressBar, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.descripLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.instrucLabel0, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.instrucLabel1, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.startCalButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.instrucLabel2, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.abortCalButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.instrucLabel3, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.closeButton, 0);
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(548, 269);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(548, 294);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // descripLabel
            // 
            this.descripLabel.AutoSize = true;
            this.descripLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.descripLabel.Location = new System.Drawing.Point(23, 32);
            this.descripLabel.Name = "descripLabel";
            this.descripLabel.Size = new System.Drawing.Size(496, 13);
            this.descripLabel.TabIndex = 0;
            this.descripLabel.Text = "The 10 MHz calibration adjusts the tuning voltage of the 10 MHz VCXO to be within" +
                " the specified range.";
            // 
            // instrucLabel0
            // 
            this.instrucLabel0.AutoSize = true;
            this.instrucLabel0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.instrucLabel0.ForeColor = System.Drawing.SystemColors.ControlText;
            this.instrucLabel0.Location = new System.Drawing.Point(23, 72);
            this.instrucLabel0.Name = "instrucLabel0";
            this.instrucLabel0.Size = new System.Drawing.Size(77, 13);
            this.instrucLabel0.TabIndex = 0;
            this.instrucLabel0.Text = "Instructions:";
            // 
            // instrucLabel1
            // 
            this.instrucLabel1.AutoSize = true;
            this.instrucLabel1.Location = new System.Drawing.Point(23, 101);
            this.instrucLabel1.Name = "instrucLabel1";
            this.instrucLabel1.Size = new System.Drawing.Size(370, 13);
            this.instrucLabel1.TabIndex = 0;
            this.instrucLabel1.Text = "1.  Connect a frequency counter to the dedicated GPIB interface of the VNA.";
            // 
            // instrucLabel2
            // 
            this.instrucLabel2.AutoSize = true;
            this.instrucLabel2.Location = new System.Drawing.Point(23, 128);
            this.instrucLabel2.Name = "instrucLabel2";
            this.instrucLabel2.Size = new System.Drawing.Size(286, 13);
            this.instrucLabel2.TabIndex = 0;
            this.instrucLabel2.Text = "2.  Connect the frequency counter input port to VNA port 1.";
            // 
            // instrucLabel3
            // 
            this.instrucLabel3.AutoSize = true;
            this.instrucLabel3.Location = new System.Drawing.Point(23, 155);
            this.instrucLabel3.Name = "instrucLabel3";
            this.instrucLabel3.Size = new System.Drawing.Size(229, 13);
            this.instrucLabel3.TabIndex = 0;
            this.instrucLabel3.Text = "3.  Select <Start Cal> to perform the calibration.";
            // 
            // TenMHzAutomaticCalDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(548, 294);
            this.Name = "TenMHzAutomaticCalDlg";
            this.Text = "10 MHz Calibration (Automatic)";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
