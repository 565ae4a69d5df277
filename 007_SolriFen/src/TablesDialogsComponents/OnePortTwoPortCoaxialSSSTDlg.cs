/*
 * Coaxial SSST calibration setup dialog. Its layout code only repositions and resizes inherited
 * controls, including LoadCalKitPort1, and sets the title; all behaviour comes from
 * OnePortTwoPortCoaxialDlg.
 */
using SolriFen.TablesDialogsComponents.Dialogs;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using SolriFen.Events;
using SolriFen.Utilities;
using System.Windows.Forms;
using System.Drawing;

namespace SolriFen.TablesDialogsComponents
{
    public class OnePortTwoPortCoaxialSSSTDlg : OnePortTwoPortCoaxialDlg
    {
        /// <summary>
        /// Create a new instance of OnePortTwoPortCoaxialSSSTDlg
        /// </summary>
        public OnePortTwoPortCoaxialSSSTDlg()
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
            this.cancelButton.Location = new System.Drawing.Point(243, 211);
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(138, 211);
            // 
            // port2GroupBox1
            // 
            this.port2GroupBox1.Location = new System.Drawing.Point(37, 135);
            this.port2GroupBox1.Size = new System.Drawing.Size(373, 52);
            // 
            // port1GroupBox
            // 
            this.port1GroupBox.Size = new System.Drawing.Size(373, 91);
            // 
            // generalNote
            // 
            this.generalNote.Location = new System.Drawing.Point(35, 190);
            // 
            // LoadCalKitPort1
            // 
            this.LoadCalKitPort1.Location = new System.Drawing.Point(257, 46);
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Size = new System.Drawing.Size(451, 261);
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(451, 261);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.Size = new System.Drawing.Size(451, 261);
            // 
            // OnePortTwoPortCoaxialSSSTDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(451, 261);
            this.Name = "OnePortTwoPortCoaxialSSSTDlg";
            this.Text = "One Port Cal Setup(SSST,coaxial)";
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
