/*
 * Dialog that runs one of several hardware calibrations on BaseHardwareCalDialogControl and
 * relabels itself according to HardwareCalType. When events are subscribed, it sets the title and
 * description. For the IF, IF filter and VCO types it also resets the start, abort and close
 * buttons. Abort is allowed again on every reset of local variables. When the status update
 * reports PASS, a 10 ms timer closes the form on its next tick, so a passing calibration dismisses
 * the dialog without user action.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.VNAException;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// to adjust for source
    /// </summary>
    public class SourceCalDlg : BaseHardwareCalDialogControl
    {
        private System.Windows.Forms.Label descripLabel;
        /// <summary>
        /// One-shot timer: started on PASS, and its tick handler stops it before closing the form.
        /// </summary>
        private System.Windows.Forms.Timer formCloseTimer;
        private System.ComponentModel.IContainer components = null;

        public SourceCalDlg()
        {
            InitializeComponent();
        }

        protected override void resetLocalVariables()
        {
            base.resetLocalVariables();
            // Re-enable abort after the base reset so each new run can be cancelled.
            allowAbort(true);
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                // The texts depend on HardwareCalType, so they are refreshed on each subscribe
                // instead of being fixed by the designer.
                updateThisForm();
                this.formCloseTimer.Tick += new EventHandler(this.formCloseTimer_Tick);                
            }
            else
            {
                this.formCloseTimer.Tick -= new EventHandler(this.formCloseTimer_Tick);
            }
        }

        private void formCloseTimer_Tick(object sender, System.EventArgs e)
        {
            formCloseTimer.Stop();
            this.Close();
        }

        private void updateThisForm()
        {
            // SOURCE and ANALOGIN change only the texts. IF, IFFILTER and VCO also put the buttons
            // in the idle layout: start and close on, abort off. Any other type keeps the designer
            // defaults.
            if (HardwareCalType == MTEnum.HardwareCalEnum.SOURCE)
            {
                descripLabel.Text = "This calibration adjusts the pre-tune DAC values.";
                this.Text = "Src Pretune Cal";
            }
            else if (HardwareCalType == MTEnum.HardwareCalEnum.IF)
            {
                descripLabel.Text = "";
                startCalButton.Enabled = true;
                abortCalButton.Enabled = false;
                closeButton.Enabled = true;
                this.Text = "IF Calibration";
            }
            else if (HardwareCalType == MTEnum.HardwareCalEnum.IFFILTER)
            {
                descripLabel.Text = "";
                startCalButton.Enabled = true;
                abortCalButton.Enabled = false;
                closeButton.Enabled = true;
                this.Text = "IF Filter Calibration";
            }
            else if (HardwareCalType == MTEnum.HardwareCalEnum.VCO)
            {
                descripLabel.Text = "";
                startCalButton.Enabled = true;
                abortCalButton.Enabled = false;
                closeButton.Enabled = true;
                this.Text = "VCO Calibration";
            }
            else if (HardwareCalType == MTEnum.HardwareCalEnum.ANALOGIN)
            {
                descripLabel.Text = "This calibration calibrates the offset and gain range of the analog inputs.";
                this.Text = "Analog In Calibration";
            }
        }

        protected override void UpdateCalStatusLabel()
        {
            // The base sets the status text first. Only PASS starts the close timer, so FAIL or
            // any other status leaves the dialog open.
            base.UpdateCalStatusLabel();
            if (this.CalStatus == MTEnum.CalStatus.PASS)
            {
                formCloseTimer.Start();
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
            this.components = new System.ComponentModel.Container();
            this.descripLabel = new System.Windows.Forms.Label();
            this.formCloseTimer = new System.Windows.Forms.Timer(this.components);
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // startCalButton
            // 
            this.startCalButton.Location = new System.Drawing.Point(95, 105);
            this.startCalButton.TabIndex = 1;
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(378, 105);
            // 
            // abortCalButton
            // 
            this.abortCalButton.Location = new System.Drawing.Point(190, 105);
            this.abortCalButton.TabIndex = 2;
            // 
            // calStatusLabel
            // 
            this.calStatusLabel.Location = new System.Drawing.Point(26, 76);
            this.calStatusLabel.TabIndex = 0;
            // 
            // percentageLabel
            // 
            this.percentageLabel.Location = new System.Drawing.Point(432, 60);
            this.percentageLabel.TabIndex = 0;
            // 
            // calProgressBar
            // 
            this.calProgressBar.Location = new System.Drawing.Point(29, 50);
            this.calProgressBar.TabIndex = 0;
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.descripLabel);
            this.scrollablePanel.Size = new System.Drawing.Size(490, 121);
            this.scrollablePanel.Controls.SetChildIndex(this.calStatusLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.startCalButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.abortCalButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.closeButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.percentageLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.calProgressBar, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.descripLabel, 0);
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(490, 121);
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;            
            this.toolStripContainer.Size = new System.Drawing.Size(490, 146);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // descripLabel
            // 
            this.descripLabel.AutoSize = true;
            this.descripLabel.Location = new System.Drawing.Point(26, 23);
            this.descripLabel.Name = "descripLabel";
            this.descripLabel.Size = new System.Drawing.Size(361, 13);
            this.descripLabel.TabIndex = 0;
            this.descripLabel.Text = "This calibration adjusts the pre-tune DAC values for phase locking purpose.";
            // 
            // formCloseTimer
            // 
            this.formCloseTimer.Interval = 10;
            this.formCloseTimer.Tick += new System.EventHandler(formCloseTimer_Tick);
            // 
            // SourceCalDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(490, 146);
            this.Name = "SourceCalDlg";
            this.Text = "Src Pretune Cal";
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
