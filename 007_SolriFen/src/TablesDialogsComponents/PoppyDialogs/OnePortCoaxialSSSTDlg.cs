/*
 * Gives the one-port coaxial dialog a triple-offset-short layout: it hides the broadband-load
 * selection panels and moves the buttons up into a smaller form.
 */
using System.ComponentModel;
using System.Windows.Forms;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace SolriFen.TablesDialogsComponents.PoppyDialogs
{
	/// <summary>
	/// Summary description for OnePortCoaxialSSSTDlg.
	/// </summary>
	public class OnePortCoaxialSSSTDlg : OnePortCoaxialDlg
	{
		public OnePortCoaxialSSSTDlg()
		{
			p2SelectBBLoadPanel.Visible = false;
			p1SelectBBLoadPanel.Visible = false;
			p4BBLoadPanel.Visible = false;
			p2BBLoadPanel.Visible = false;
		}

		#region Windows Form Designer generated code
        override protected void InitializeComponent()
		{
            base.InitializeComponent();
			((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(239, 145);
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(134, 145);
			// 
            // port1GroupBox
            // 
			this.port1GroupBox.Size = new System.Drawing.Size(373, 84);
			this.LoadCalKitPort1.Location = new System.Drawing.Point(266, 37);
            this.generalNote.Visible = false;
            // 
            // scrollablePanel
            // 
			this.scrollablePanel.Size = new System.Drawing.Size(451, 177);
			// 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(451, 177);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.Size = new System.Drawing.Size(451, 446);
			// 
			// OnePortCoaxialSSSTDlg
			// 
			this.ClientSize = new System.Drawing.Size(451, 177);
			this.Name = "OnePortCoaxialSSSTDlg";
			this.Text = "One Port Cal Setup(SSST,coaxial)";
			((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).EndInit();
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
