/*
 * Reuses the inherited four-port microstrip calibration dialog, changing the sizes and positions
 * of its port boxes and buttons and hiding the four per-port load panels.
 */
using System.Windows.Forms;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class FourPortCalMicrostripSSST: FourPortCalMicrostrip
    {
        private System.ComponentModel.IContainer components = null;

        public FourPortCalMicrostripSSST()
            : base()
        {
            // Runs after the base constructor, so the inherited controls already exist when this
            // adjusts them.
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(refImpedancePE)).BeginInit();
            calALoadTypeGrpBox.SuspendLayout();
            testPortGroupBox.SuspendLayout();
            port1GroupBox.SuspendLayout();
            port2GroupBox.SuspendLayout();
            port4GroupBox.SuspendLayout();
            port3GroupBox.SuspendLayout();
            selectDirGrpBox.SuspendLayout();
            scrollablePanel.SuspendLayout();
            toolStripContainer.ContentPanel.SuspendLayout();
            toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // testPortGroupBox
            // 
            this.testPortGroupBox.Size = new System.Drawing.Size(825, 142);
            // 
            // port1GroupBox
            // 
            this.port1GroupBox.Size = new System.Drawing.Size(387, 41);
            // 
            // port2GroupBox
            // 
            this.port2GroupBox.Location = new System.Drawing.Point(14, 77);
            this.port2GroupBox.Size = new System.Drawing.Size(387, 50);
            // 
            // port4GroupBox
            // 
            this.port4GroupBox.Location = new System.Drawing.Point(420, 77);
            this.port4GroupBox.Size = new System.Drawing.Size(387, 50);
            // 
            // port3GroupBox
            // 
            this.port3GroupBox.Size = new System.Drawing.Size(386, 41);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(460, 607);
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(355, 607);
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
            this.scrollablePanel.Size = new System.Drawing.Size(917, 648);
            //
            // toolStripContainer
            //
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(917, 648);
            this.toolStripContainer.Size = new System.Drawing.Size(917, 648);
            //
            // FourPortCalMicrostripSSST
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(917, 648);
            this.Name = "FourPortCalMicrostripSSST";
            this.Text = "Four Port Cal Setup( SSST, Microstrip)";
            ((System.ComponentModel.ISupportInitialize)(refImpedancePE)).EndInit();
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
        #endregion
    }
}
