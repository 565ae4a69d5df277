/*
 * SSST variant of the microstrip dialog; it only moves and shrinks inherited controls and sets the
 * title, inheriting all behaviour.
 */
using AC_MiddleTierPublic.PostProcessing.Calibration;
using SolriFen.Utilities;

using System.Windows.Forms;
using System.Drawing;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class OnePortTwoPortMicrostripSSST : OnePortTwoPortMicrostrip
    {
 public OnePortTwoPortMicrostripSSST()
            : base()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
            this.port2GroupBox1.SuspendLayout();
            this.port1GroupBox.SuspendLayout();
            this.p2SelectLoadTypePanel.SuspendLayout();
            this.p1SelectLoadTypePanel.SuspendLayout();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(207, 237);
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(102, 237);
            // 
            // port2GroupBox1
            // 
            this.port2GroupBox1.Location = new System.Drawing.Point(31, 154);
            this.port2GroupBox1.Size = new System.Drawing.Size(373, 53);
            // 
            // port1GroupBox
            // 
            this.port1GroupBox.Size = new System.Drawing.Size(373, 59);
            // 
            // generalNote
            // 
            this.generalNote.Location = new System.Drawing.Point(34, 210);
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Size = new System.Drawing.Size(451, 267);
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(451, 267);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.Size = new System.Drawing.Size(451, 267);
            // 
            // OnePortTwoPortMicrostripSSST
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(451, 267);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "OnePortTwoPortMicrostripSSST";
            this.Text = "One Port Cal Setup(SSST,Microstrip)";
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).EndInit();
            this.port2GroupBox1.ResumeLayout(false);
            this.port2GroupBox1.PerformLayout();
            this.port1GroupBox.ResumeLayout(false);
            this.port1GroupBox.PerformLayout();
            this.p2SelectLoadTypePanel.ResumeLayout(false);
            this.p2SelectLoadTypePanel.PerformLayout();
            this.p1SelectLoadTypePanel.ResumeLayout(false);
            this.p1SelectLoadTypePanel.PerformLayout();
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
