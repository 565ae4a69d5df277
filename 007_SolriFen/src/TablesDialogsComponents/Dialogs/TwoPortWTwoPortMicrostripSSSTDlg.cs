/*
 * Sets up the microstrip two-port calibration dialog for the SSST method. It inherits all
 * behaviour from TwoPortWTwoPortMicrostripDlg. InitializeComponent only repositions and resizes
 * inherited controls, hides both port select panels, and sets the title.
 */
using System.Windows.Forms;


using SolriFen.TablesDialogsComponents;
using SolriFen.TablesDialogsComponents.Dialogs;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// 2 port calibration GUI interface.
    /// </summary>
    public class TwoPortWTwoPortMicrostripSSSTDlg : SolriFen.TablesDialogsComponents.Dialogs.TwoPortWTwoPortMicrostripDlg
    {
        private System.ComponentModel.IContainer components = null;

        #region constructor

        public TwoPortWTwoPortMicrostripSSSTDlg()
        {
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// Releases this class's container, then runs the base chain, which disposes the microstrip
        /// and coaxial dialog resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
            this.port2GroupBox.SuspendLayout();
            this.port1GroupBox.SuspendLayout();
            this.loadTypeGrpBox.SuspendLayout();
            this.throuOrReciprGroupBox.SuspendLayout();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            this.scrollablePanel.AutoScrollVPos = 0;
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(267, 393);
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(162, 393);
            // 
            // port2GroupBox
            // 
            this.port2GroupBox.Location = new System.Drawing.Point(33, 290);
            this.port2GroupBox.Size = new System.Drawing.Size(373, 45);
            // 
            // port1GroupBox
            // 
            this.port1GroupBox.Size = new System.Drawing.Size(373, 51);
            // 
            // p1SelectBBLoadPanel
            // 
            this.p2SelectBBLoadPanel.Visible = false;
            this.p1SelectBBLoadPanel.Visible = false;
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Size = new System.Drawing.Size(605, 436);
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(605, 436);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.Size = new System.Drawing.Size(605, 436);
            // 
            // TwoPortCalWTwoPortMicrostripSSSTDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(605, 436);
            this.Name = "TwoPortCalWTwoPortMicrostripSSSTDlg";
            this.Text = "Two Port Cal Setup(SSST,Microstrip)";
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).EndInit();
            this.port2GroupBox.ResumeLayout(false);
            this.port2GroupBox.PerformLayout();
            this.port1GroupBox.ResumeLayout(false);
            this.port1GroupBox.PerformLayout();
            this.loadTypeGrpBox.ResumeLayout(false);
            this.loadTypeGrpBox.PerformLayout();
            this.throuOrReciprGroupBox.ResumeLayout(false);
            this.throuOrReciprGroupBox.PerformLayout();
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
