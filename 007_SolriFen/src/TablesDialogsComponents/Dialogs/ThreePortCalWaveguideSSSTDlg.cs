/*
 * The SSST variant of the three-port waveguide setup. It inherits the per-method kit handling and,
 * after each inherited refresh, keeps the test port and load type group boxes hidden. Its designer
 * code hides the SOLT/R warning label and shrinks the form around the remaining controls.
 */
namespace SolriFen.TablesDialogsComponents.Dialogs
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using SolriFen.TablesDialogsComponents;
    using SolriFen.Events;
    using static AC_MiddleTierPublic.MTEnum;

    using CalMethod = AC_MiddleTierPublic.MTEnum.CalMethod;
    using CalType = AC_MiddleTierPublic.MTEnum.CalType;






    /// <summary>
    /// Summary description for ThreePortCalWaveguideSSSTDlg.
    /// </summary>
    public class ThreePortCalWaveguideSSSTDlg : ThreePortCalWaveguideDlg
    {
        #region Variables

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Constructor

        public ThreePortCalWaveguideSSSTDlg()
        {
            // The waveguide base constructor has already created its controls, and this pass hides
            // the warning label and moves or resizes the rest.
            this.InitializeComponent();
        }

        #endregion

        #region User Interface Controls Set

        protected override void updateThisForm()
        {
            // The base refresh runs first, so the visibility settings below are applied last and
            // override the inherited refresh.
            base.updateThisForm();
            this.testPortGroupBox.Visible = false;
            // The load type group box is also hidden by the designer, and setting it here keeps it
            // hidden after every refresh.
            this.loadTypeGrpBox.Visible = false;
        }

        #endregion






        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only this class's container is released here, and base.Dispose handles the inherited
            // controls.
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
            // warningLabel
            // 
            this.warningLabel.Visible = false;
            // 
            // loadTypeGrpBox
            // 
            this.loadTypeGrpBox.Location = new System.Drawing.Point(29, 440);
            this.loadTypeGrpBox.Size = new System.Drawing.Size(825, 10);
            this.loadTypeGrpBox.Visible = false;
            // 
            // testPortGroupBox
            // 
            this.testPortGroupBox.Location = new System.Drawing.Point(29, 456);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(435, 479);
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(330, 479);
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Size = new System.Drawing.Size(880, 528);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(880, 528);
            this.toolStripContainer.Size = new System.Drawing.Size(880, 528);
            // 
            // ThreePortCalWaveguideSSSTDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(880, 528);
            this.Name = "ThreePortCalWaveguideSSSTDlg";
            this.Text = "Three Port Cal Setup(SSST, Waveguide)";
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
