/*
 * Sets up the coaxial two-port calibration dialog for the SSST method. All behaviour comes from
 * TwoPortWTwoPortCoaxialDlg. InitializeComponent here only moves and resizes controls the base
 * dialog declares, hides the load-type group and both port select panels, and sets the title.
 */
using System.Windows.Forms;

using SolriFen.TablesDialogsComponents;
using SolriFen.Events;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// 2 port calibration GUI interface.
    /// </summary>
    public class TwoPortWTwoPortCoaxialSSSTDlg : SolriFen.TablesDialogsComponents.Dialogs.TwoPortWTwoPortCoaxialDlg
    {
        private System.ComponentModel.IContainer components = null;

        public TwoPortWTwoPortCoaxialSSSTDlg()
        {
            InitializeComponent();
            p1SelectBBLoadPanel.Visible = false;
        }

        /// <summary>
        /// Disposes this class's own container first, then lets the base release the controls it
        /// owns.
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
            this.cancelButton.Location = new System.Drawing.Point(248, 382);
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(143, 382);
            // 
            // port2GroupBox
            // 
            this.port2GroupBox.Location = new System.Drawing.Point(29, 226);
            this.port2GroupBox.Size = new System.Drawing.Size(378, 45);
            // 
            // port1GroupBox
            // 
            this.port1GroupBox.Location = new System.Drawing.Point(29, 147);
            this.port1GroupBox.Size = new System.Drawing.Size(378, 89);
            // 
            // loadTypeGrpBox
            // 
            this.loadTypeGrpBox.Size = new System.Drawing.Size(374, 10);
            this.loadTypeGrpBox.Visible = false;
            // 
            // p2SelectBBLoadPanel
            // 
            this.p2SelectBBLoadPanel.Visible = false;
            //
            // p1SelectBBLoadPanel
            // 
            this.p1SelectBBLoadPanel.Visible = false;

            //
            // LoadCalKitPort1
            // 
            this.LoadCalKitPort1.Location = new System.Drawing.Point(259, 53);

            //
            // scrollablePanel
            // 
            this.scrollablePanel.Size = new System.Drawing.Size(605, 446);
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(605, 446);
            //
            // toolStripContainer
            // 
            this.toolStripContainer.Size = new System.Drawing.Size(605, 446);
            //
            // TwoPortWTwoPortCoaxialSSSTDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(605, 446);
            this.Name = "TwoPortWTwoPortCoaxialSSSTDlg";
            this.Text = "Two Port Cal Setup(SSST,Coaxial)";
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
