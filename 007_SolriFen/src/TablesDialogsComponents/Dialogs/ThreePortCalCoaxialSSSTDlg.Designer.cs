namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class ThreePortCalCoaxialSSSTDlg : ThreePortCalCoaxialDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ThreePortCalCoaxialSSSTDlg()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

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
            // loadTypeGrpBox
            // 
            this.loadTypeGrpBox.Size = new System.Drawing.Size(825, 10);
            this.loadTypeGrpBox.Visible = false;
            // 
            // testPortGroupBox
            // 
            this.testPortGroupBox.Location = new System.Drawing.Point(31, 412);
            this.testPortGroupBox.Size = new System.Drawing.Size(825, 185);
            // 
            // portXGroupBox
            // 
            this.portXGroupBox.Size = new System.Drawing.Size(387, 81);
            // 
            // selectStandardLabelPx
            // 
            this.selectStandardLabelPx.Location = new System.Drawing.Point(10, 25);
            // 
            // portYGroupBox
            // 
            this.portYGroupBox.Location = new System.Drawing.Point(15, 106);
            this.portYGroupBox.Size = new System.Drawing.Size(387, 73);
            // 
            // standardSelPY
            // 
            this.standardSelPY.Location = new System.Drawing.Point(129, 13);
            // 
            // selectStandardLOPY
            // 
            this.selectStandardLOPY.Location = new System.Drawing.Point(10, 18);
            // 
            // standardInfoBtnPY
            // 
            this.standardInfoBtnPY.Location = new System.Drawing.Point(257, 13);
            // 
            // portZGroupBox
            // 
            this.portZGroupBox.Size = new System.Drawing.Size(386, 81);
            // 
            // selectStandardLabelPZ
            // 
            this.selectStandardLabelPZ.Location = new System.Drawing.Point(9, 20);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(453, 604);
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(348, 604);
            // 
            // pXSelectBBLoadPanel
            // 
            this.pXSelectBBLoadPanel.Location = new System.Drawing.Point(7, 55);
            this.pXSelectBBLoadPanel.Visible = false;
            // 
            // pYSelectBBLoadPanel
            // 
            this.pYSelectBBLoadPanel.Visible = false;
            // 
            // pZSelectBBLoadPanel
            // 
            this.pZSelectBBLoadPanel.Location = new System.Drawing.Point(6, 49);
            this.pZSelectBBLoadPanel.Visible = false;
            // 
            // LoadCalKitPortX
            // 
            this.LoadCalKitPortX.Location = new System.Drawing.Point(262, 52);
            // 
            // LoadCalKitPortY
            // 
            this.LoadCalKitPortY.Location = new System.Drawing.Point(257, 44);
            // 
            // LoadCalKitPortZ
            // 
            this.LoadCalKitPortZ.Location = new System.Drawing.Point(258, 49);
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Size = new System.Drawing.Size(880, 636);
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(880, 636);
            this.toolStripContainer.Size = new System.Drawing.Size(880, 636);
            // 
            // ThreePortCalCoaxialSSSTDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(880, 636);
            this.Name = "ThreePortCalCoaxialSSSTDlg";
            this.Text = "Three Port Cal (SSST,Coaxial)";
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
    }
}
