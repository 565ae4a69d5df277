/*
 * Reuses the inherited two-port waveguide calibration form for SSST. Its layout setup hides both
 * load-type group boxes and the warning label, shrinks those boxes to 10 pixels tall, moves the
 * thru info boxes and buttons, and retitles the window.
 */
namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class TwoPortWFourPortWaveguideSSSTDlg : TwoPortWFourPortWaveguideDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public TwoPortWFourPortWaveguideSSSTDlg()
        {
            // This setup only changes properties of inherited controls, so it relies on the base
            // constructor having already created them.
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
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
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
            this.calAGrpBox.SuspendLayout();
            this.calBGrpBox.SuspendLayout();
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
            this.cancelButton.Location = new System.Drawing.Point(486, 377);
            //
            // applyButton
            //
            this.applyButton.Location = new System.Drawing.Point(381, 377);
            //
            // calAGrpBox
            //
            this.calAGrpBox.Size = new System.Drawing.Size(421, 294);
            //
            // calBGrpBox
            //
            this.calBGrpBox.Size = new System.Drawing.Size(421, 294);
            //
            // calALoadTypeGrpBox
            //
            this.calALoadTypeGrpBox.Size = new System.Drawing.Size(387, 10);
            this.calALoadTypeGrpBox.Visible = false;
            //
            // calAThruRecipInfoGrpBox
            //
            this.calAThruRecipInfoGrpBox.Location = new System.Drawing.Point(14, 150);
            //
            // calBThruRecipInfoGrpBox
            //
            this.calBThruRecipInfoGrpBox.Location = new System.Drawing.Point(15, 152);
            //
            // calBLoadTypeGrpBox
            //
            this.calBLoadTypeGrpBox.Size = new System.Drawing.Size(387, 10);
            this.calBLoadTypeGrpBox.Visible = false;
            //
            // warningLabel
            //
            this.warningLabel.Visible = false;
            //
            // scrollablePanel
            //
            this.scrollablePanel.Size = new System.Drawing.Size(920, 418);
            //
            // toolStripContainer.ContentPanel
            //
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(920, 418);
            //
            // toolStripContainer
            //
            this.toolStripContainer.Size = new System.Drawing.Size(920, 418);
            //
            // TwoPortWFourPortWaveguideSSSTDlg
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(920, 418);
            this.Name = "TwoPortWFourPortWaveguideSSSTDlg";
            this.Text = "Two Port Cal Setup(SSST,Waveguide)";
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).EndInit();
            this.calAGrpBox.ResumeLayout(false);
            this.calAGrpBox.PerformLayout();
            this.calBGrpBox.ResumeLayout(false);
            this.calBGrpBox.PerformLayout();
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
