/*
 * A three-port microstrip setup for the SSST method that adds no logic of its own. It inherits all
 * kit selection, refresh and calibrator updates, and its designer code only changes the layout:
 * shorter panel and form, moved Apply and Cancel buttons, resized port group boxes, and hidden
 * per-port BB load panels.
 */
namespace SolriFen.TablesDialogsComponents.Dialogs
{
    using System.ComponentModel;
    using SolriFen.TablesDialogsComponents;
    using SolriFen.Events;
    using static AC_MiddleTierPublic.MTEnum;
    using System.Windows.Forms;
    using static AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst;

    using CalMethod = AC_MiddleTierPublic.MTEnum.CalMethod;
    using CalType = AC_MiddleTierPublic.MTEnum.CalType;

    /// <summary>
    /// Summary description for ThreePortCalMicrostripSSSTDlg.
    /// </summary>
    public class ThreePortCalMicrostripSSSTDlg : ThreePortCalMicrostripDlg
    {
        #region Variables

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Contructor
        public ThreePortCalMicrostripSSSTDlg()
        {
            // The microstrip base constructor has already built and placed its controls, and this
            // layout pass then adjusts their sizes, positions and visibility.
            this.InitializeComponent();
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases only this class's own container, then lets the base chain dispose the
            // inherited controls.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
            this.loadTypeGrpBox.SuspendLayout();
            this.testPortGroupBox.SuspendLayout();
            this.portXGroupBox.SuspendLayout();
            this.portYGroupBox.SuspendLayout();
            this.portZGroupBox.SuspendLayout();
            this.selectThruGrpBox.SuspendLayout();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // testPortGroupBox
            // 
            this.testPortGroupBox.Size = new System.Drawing.Size(825, 159);
            // 
            // portXGroupBox
            // 
            this.portXGroupBox.Size = new System.Drawing.Size(387, 54);
            // 
            // portYGroupBox
            // 
            this.portYGroupBox.Location = new System.Drawing.Point(14, 93);
            this.portYGroupBox.Size = new System.Drawing.Size(387, 48);
            // 
            // portZGroupBox
            // 
            this.portZGroupBox.Size = new System.Drawing.Size(386, 54);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(460, 586);
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(355, 586);
            // 
            // pXSelectBBLoadPanel
            // 
            this.pXSelectBBLoadPanel.Visible = false;
            // 
            // pYSelectBBLoadPanel
            // 
            this.pYSelectBBLoadPanel.Visible = false;
            // 
            // pZSelectBBLoadPanel
            // 
            this.pZSelectBBLoadPanel.Visible = false;
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Size = new System.Drawing.Size(880, 628);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(880, 628);
            this.toolStripContainer.Size = new System.Drawing.Size(880, 628);
            // 
            // ThreePortCalMicrostripSSSTDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(880, 628);
            this.Name = "ThreePortCalMicrostripSSSTDlg";
            this.Text = "Three Port Cal Setup (SSST, Microstrip)";
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).EndInit();
            this.loadTypeGrpBox.ResumeLayout(false);
            this.loadTypeGrpBox.PerformLayout();
            this.testPortGroupBox.ResumeLayout(false);
            this.portXGroupBox.ResumeLayout(false);
            this.portXGroupBox.PerformLayout();
            this.portYGroupBox.ResumeLayout(false);
            this.portYGroupBox.PerformLayout();
            this.portZGroupBox.ResumeLayout(false);
            this.portZGroupBox.PerformLayout();
            this.selectThruGrpBox.ResumeLayout(false);
            this.selectThruGrpBox.PerformLayout();
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion


    }
}
