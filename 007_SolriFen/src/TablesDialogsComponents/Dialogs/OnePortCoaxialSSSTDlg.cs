/*
 * Reuses the one-port coaxial setup dialog, moving and resizing its inherited controls, retitling
 * the form and hiding four inherited load panels.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class OnePortCoaxialSSSTDlg : OnePortCoaxialDlg
	{
		public OnePortCoaxialSSSTDlg() : base()
        {
			InitializeComponent();
			// Runs after InitializeComponent, which only resizes these panels and never hides
			// them.
			p2SelectBBLoadPanel.Visible = false;
			p1SelectBBLoadPanel.Visible = false;
			p4BBLoadPanel.Visible = false;
			p2BBLoadPanel.Visible = false;
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
			this.port2GroupBox1.SuspendLayout();
			this.port1GroupBox.SuspendLayout();
			this.port3GroupBox.SuspendLayout();
			this.port4GroupBox.SuspendLayout();
			this.p2SelectLoadTypePanel.SuspendLayout();
			this.p1SelectLoadTypePanel.SuspendLayout();
			this.p3LoadTypePanel.SuspendLayout();
			this.p4LoadTypePanel.SuspendLayout();
			this.scrollablePanel.SuspendLayout();
			this.toolStripContainer.ContentPanel.SuspendLayout();
			this.toolStripContainer.SuspendLayout();
			this.SuspendLayout();
            this.cancelButton.Location = new System.Drawing.Point(239, 414);
            this.applyButton.Location = new System.Drawing.Point(134, 414);
            this.port2GroupBox1.Location = new System.Drawing.Point(35, 145);
            this.port2GroupBox1.Size = new System.Drawing.Size(373, 80);
            this.port1GroupBox.Size = new System.Drawing.Size(373, 84);
            this.port3GroupBox.Location = new System.Drawing.Point(34, 231);
            this.port3GroupBox.Size = new System.Drawing.Size(373, 79);
            this.port4GroupBox.Location = new System.Drawing.Point(34, 314);
            this.port4GroupBox.Size = new System.Drawing.Size(373, 82);
            this.generalNote.Location = new System.Drawing.Point(32, 399);
            this.p2SelectBBLoadPanel.Size = new System.Drawing.Size(247, 27);
            this.p1SelectBBLoadPanel.Size = new System.Drawing.Size(247, 32);
            this.p4BBLoadPanel.Size = new System.Drawing.Size(243, 29);
            this.p2BBLoadPanel.Size = new System.Drawing.Size(243, 29);
            this.LoadCalKitPort1.Location = new System.Drawing.Point(266, 37);
            this.LoadCalKitPort4.Location = new System.Drawing.Point(265, 37);
            this.LoadCalKitPort3.Location = new System.Drawing.Point(263, 34);
            this.LoadCalKitPort2.Location = new System.Drawing.Point(267, 35);
			this.scrollablePanel.Size = new System.Drawing.Size(451, 446);
			this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(451, 446);
			this.toolStripContainer.Size = new System.Drawing.Size(451, 446);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(451, 446);
			this.Name = "OnePortCoaxialSSSTDlg";
			this.Text = "One Port Cal Setup(SSST,coaxial)";
			((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).EndInit();
			this.port2GroupBox1.ResumeLayout(false);
			this.port2GroupBox1.PerformLayout();
			this.port1GroupBox.ResumeLayout(false);
			this.port1GroupBox.PerformLayout();
			this.port3GroupBox.ResumeLayout(false);
			this.port3GroupBox.PerformLayout();
			this.port4GroupBox.ResumeLayout(false);
			this.port4GroupBox.PerformLayout();
			this.p2SelectLoadTypePanel.ResumeLayout(false);
			this.p2SelectLoadTypePanel.PerformLayout();
			this.p1SelectLoadTypePanel.ResumeLayout(false);
			this.p1SelectLoadTypePanel.PerformLayout();
			this.p3LoadTypePanel.ResumeLayout(false);
			this.p3LoadTypePanel.PerformLayout();
			this.p4LoadTypePanel.ResumeLayout(false);
			this.p4LoadTypePanel.PerformLayout();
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
