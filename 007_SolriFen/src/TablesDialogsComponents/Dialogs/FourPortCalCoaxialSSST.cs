/*
 * Adapts the inherited four-port coaxial calibration dialog by hiding its load-type box and
 * per-port load panels, then moving and resizing the port boxes and buttons.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class FourPortCalCoaxialSSST : FourPortCalCoaxial
    {
        private System.ComponentModel.IContainer components = null;

        public FourPortCalCoaxialSSST()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only edits controls the base constructor already built; layout stays suspended until the
        /// end so all changes apply together.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
            this.calALoadTypeGrpBox.SuspendLayout();
            this.testPortGroupBox.SuspendLayout();
            this.port1GroupBox.SuspendLayout();
            this.port2GroupBox.SuspendLayout();
            this.port4GroupBox.SuspendLayout();
            this.port3GroupBox.SuspendLayout();
            this.selectDirGrpBox.SuspendLayout();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // calALoadTypeGrpBox
            // 
            this.calALoadTypeGrpBox.Size = new System.Drawing.Size(825, 10);
            this.calALoadTypeGrpBox.Visible = false;
            // 
            // testPortGroupBox
            // 
            this.testPortGroupBox.Location = new System.Drawing.Point(28, 450);
            this.testPortGroupBox.Size = new System.Drawing.Size(825, 194);
            // 
            // port1GroupBox
            // 
            this.port1GroupBox.Size = new System.Drawing.Size(387, 81);
            // 
            // port2GroupBox
            // 
            this.port2GroupBox.Location = new System.Drawing.Point(14, 101);
            this.port2GroupBox.Size = new System.Drawing.Size(387, 81);
            // 
            // port4GroupBox
            // 
            this.port4GroupBox.Location = new System.Drawing.Point(420, 101);
            this.port4GroupBox.Size = new System.Drawing.Size(387, 81);
            // 
            // port3GroupBox
            // 
            this.port3GroupBox.Size = new System.Drawing.Size(386, 81);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(471, 650);
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(366, 650);
            // 
            // p1SelectBBLoadPanel
            // 
            this.p1SelectBBLoadPanel.Visible = false;
            // 
            // p2SelectBBLoadPanel
            // 
            this.p2SelectBBLoadPanel.Visible = false;
            // 
            // p4SelectBBLoadPanel
            // 
            this.p4SelectBBLoadPanel.Visible = false;
            // 
            // p3SelectBBLoadPanel
            // 
            this.p3SelectBBLoadPanel.Visible = false;
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Size = new System.Drawing.Size(917, 683);
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(917, 683);
            this.toolStripContainer.Size = new System.Drawing.Size(917, 683);
            // 
            // FourPortCalCoaxialSSST
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(917, 683);
            this.Name = "FourPortCalCoaxialSSST";
            this.Text = "Four Port Cal Setup (SSST, Coaxial)";
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).EndInit();
            this.calALoadTypeGrpBox.ResumeLayout(false);
            this.calALoadTypeGrpBox.PerformLayout();
            this.testPortGroupBox.ResumeLayout(false);
            this.port1GroupBox.ResumeLayout(false);
            this.port1GroupBox.PerformLayout();
            this.port2GroupBox.ResumeLayout(false);
            this.port2GroupBox.PerformLayout();
            this.port4GroupBox.ResumeLayout(false);
            this.port4GroupBox.PerformLayout();
            this.port3GroupBox.ResumeLayout(false);
            this.port3GroupBox.PerformLayout();
            this.selectDirGrpBox.ResumeLayout(false);
            this.selectDirGrpBox.PerformLayout();
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);
        }

    }
}
