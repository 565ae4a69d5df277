/*
 * Adapts the base two-port-with-four-port coaxial dialog for SSST. It only moves and resizes
 * controls that the base already creates, and it hides the load-type group boxes and the per-port
 * BB load panels.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NationalInstruments.UI;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using SolriFen.TablesDialogsComponents.Dialogs;


namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// SSST, 4 Port
    /// For 4-Port Coaxial VNA 
    /// </summary>
    public class TwoPortWFourPortCoaxialSSSTDlg : TwoPortWFourPortCoaxialDlg
    {
        private System.ComponentModel.IContainer components = null;

        #region Constructors
        public TwoPortWFourPortCoaxialSSSTDlg()
        {
            InitializeComponent();
        }
        #endregion

        #region Dispose Function
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion   Dispose Function

        #region Windows Form Designer generated code
        /// <summary>
        /// Layout is suspended on the adjusted containers first and resumed at the end, so the
        /// controls are rearranged once rather than after each change.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
            this.port2GroupBox.SuspendLayout();
            this.port1GroupBox.SuspendLayout();
            this.port3GroupBox.SuspendLayout();
            this.port4GroupBox.SuspendLayout();
            this.calAGrpBox.SuspendLayout();
            this.testPortGroupBox.SuspendLayout();
            this.calALoadTypeGrpBox.SuspendLayout();
            this.calAThruRecipInfoGrpBox.SuspendLayout();
            this.calBThruRecipInfoGrpBox.SuspendLayout();
            this.calBLoadTypeGrpBox.SuspendLayout();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            //
            // cancelButton
            //
            this.cancelButton.Location = new System.Drawing.Point(473, 558);
            //
            // applyButton
            //
            this.applyButton.Location = new System.Drawing.Point(368, 558);
            //
            // standardSel2
            //
            this.standardSel2.Location = new System.Drawing.Point(141, 17);
            //
            // port2GroupBox
            //
            this.port2GroupBox.Location = new System.Drawing.Point(14, 102);
            this.port2GroupBox.Size = new System.Drawing.Size(407, 84);
            //
            // port1GroupBox
            //
            this.port1GroupBox.Size = new System.Drawing.Size(407, 77);
            //
            // port3GroupBox
            //
            this.port3GroupBox.Size = new System.Drawing.Size(398, 77);
            //
            // selectStandardLabel3
            //
            this.selectStandardLabel3.Location = new System.Drawing.Point(15, 20);
            //
            // port4GroupBox
            //
            this.port4GroupBox.Location = new System.Drawing.Point(445, 102);
            this.port4GroupBox.Size = new System.Drawing.Size(399, 84);
            //
            // calAGrpBox
            //
            this.calAGrpBox.Size = new System.Drawing.Size(421, 291);
            //
            // testPortGroupBox
            //
            this.testPortGroupBox.Location = new System.Drawing.Point(34, 356);
            this.testPortGroupBox.Size = new System.Drawing.Size(863, 192);
            //
            // calBGrpBox
            //
            this.calBGrpBox.Size = new System.Drawing.Size(421, 291);
            //
            // calALoadTypeGrpBox
            //
            this.calALoadTypeGrpBox.Size = new System.Drawing.Size(387, 10);
            this.calALoadTypeGrpBox.Visible = false;
            //
            // calAThruRecipInfoGrpBox
            //
            this.calAThruRecipInfoGrpBox.Location = new System.Drawing.Point(15, 152);
            //
            // calBThruRecipInfoGrpBox
            //
            this.calBThruRecipInfoGrpBox.Location = new System.Drawing.Point(12, 136);
            //
            // calBLoadTypeGrpBox
            //
            this.calBLoadTypeGrpBox.Size = new System.Drawing.Size(387, 10);
            this.calBLoadTypeGrpBox.Visible = false;
            //
            // p2SelectBBLoadPanel
            //
            this.p2SelectBBLoadPanel.Visible = false;
            //
            // p1SelectBBLoadPanel
            //
            this.p1SelectBBLoadPanel.Visible = false;
            //
            // p3SelectBBLoadPanel
            //
            this.p3SelectBBLoadPanel.Visible = false;
            //
            // p4SelectBBLoadPanel
            //
            this.p4SelectBBLoadPanel.Visible = false;
            //
            // LoadCalKitPort1
            //
            this.LoadCalKitPort1.Location = new System.Drawing.Point(264, 48);
            //
            // LoadCalKitPort2
            //
            this.LoadCalKitPort2.Location = new System.Drawing.Point(264, 46);
            //
            // LoadCalKitPort4
            //
            this.LoadCalKitPort4.Location = new System.Drawing.Point(263, 46);
            //
            // LoadCalKitPort3
            //
            this.LoadCalKitPort3.Location = new System.Drawing.Point(263, 46);
            //
            // scrollablePanel
            //
            this.scrollablePanel.Size = new System.Drawing.Size(920, 598);
            //
            // toolStripContainer.ContentPanel
            //
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(920, 598);
            //
            // toolStripContainer
            //
            this.toolStripContainer.Size = new System.Drawing.Size(920, 598);
            //
            // TwoPortWFourPortCoaxialSSSTDlg
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(920, 598);
            this.Name = "TwoPortWFourPortCoaxialSSSTDlg";
            this.Text = "Two Port Cal Setup(SSST,Coaxial)";
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).EndInit();
            this.port2GroupBox.ResumeLayout(false);
            this.port2GroupBox.PerformLayout();
            this.port1GroupBox.ResumeLayout(false);
            this.port1GroupBox.PerformLayout();
            this.port3GroupBox.ResumeLayout(false);
            this.port3GroupBox.PerformLayout();
            this.port4GroupBox.ResumeLayout(false);
            this.port4GroupBox.PerformLayout();
            this.calAGrpBox.ResumeLayout(false);
            this.testPortGroupBox.ResumeLayout(false);
            this.calALoadTypeGrpBox.ResumeLayout(false);
            this.calALoadTypeGrpBox.PerformLayout();
            this.calAThruRecipInfoGrpBox.ResumeLayout(false);
            this.calAThruRecipInfoGrpBox.PerformLayout();
            this.calBThruRecipInfoGrpBox.ResumeLayout(false);
            this.calBThruRecipInfoGrpBox.PerformLayout();
            this.calBLoadTypeGrpBox.ResumeLayout(false);
            this.calBLoadTypeGrpBox.PerformLayout();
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
