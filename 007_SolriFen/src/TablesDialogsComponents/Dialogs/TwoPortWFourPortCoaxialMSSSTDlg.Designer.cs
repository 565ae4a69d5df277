namespace SolriFen.TablesDialogsComponents.Dialogs
{
    partial class TwoPortWFourPortCoaxialMSSSTDlg
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.MSSSTableControl = new SolriFen.TablesDialogsComponents.Dialogs.RFCalibration.UserControls.MSSSTableControl();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
            this.port2GroupBox.SuspendLayout();
            this.port1GroupBox.SuspendLayout();
            this.port3GroupBox.SuspendLayout();
            this.port4GroupBox.SuspendLayout();
            this.calAGrpBox.SuspendLayout();
            this.testPortGroupBox.SuspendLayout();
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
            this.cancelButton.Location = new System.Drawing.Point(407, 696);
            // 
            // refImpedancePE
            // 
            this.refImpedancePE.Location = new System.Drawing.Point(143, 5);
            // 
            // refImpedanceLabel
            // 
            this.refImpedanceLabel.Location = new System.Drawing.Point(21, 7);
            // 
            // standardInfoButton
            // 
            this.standardInfoButton.Location = new System.Drawing.Point(264, 28);
            this.standardInfoButton.Size = new System.Drawing.Size(49, 10);
            this.standardInfoButton.Visible = false;
            // 
            // selectStandardLabel
            // 
            this.selectStandardLabel.Visible = false;
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(302, 696);
            // 
            // standardInfoButton2
            // 
            this.standardInfoButton2.Location = new System.Drawing.Point(263, 28);
            this.standardInfoButton2.Size = new System.Drawing.Size(27, 10);
            this.standardInfoButton2.Visible = false;
            // 
            // port2GroupBox
            // 
            this.port2GroupBox.Location = new System.Drawing.Point(14, 93);
            this.port2GroupBox.Size = new System.Drawing.Size(88, 34);
            this.port2GroupBox.Visible = false;
            // 
            // port1GroupBox
            // 
            this.port1GroupBox.Location = new System.Drawing.Point(14, 57);
            this.port1GroupBox.Size = new System.Drawing.Size(14, 10);
            this.port1GroupBox.Visible = false;
            // 
            // port3GroupBox
            // 
            this.port3GroupBox.Size = new System.Drawing.Size(253, 48);
            this.port3GroupBox.Visible = false;
            // 
            // standardInfoButton3
            // 
            this.standardInfoButton3.Location = new System.Drawing.Point(263, 20);
            this.standardInfoButton3.Size = new System.Drawing.Size(10, 18);
            this.standardInfoButton3.Visible = false;
            // 
            // port4GroupBox
            // 
            this.port4GroupBox.Location = new System.Drawing.Point(445, 77);
            this.port4GroupBox.Size = new System.Drawing.Size(314, 50);
            this.port4GroupBox.Visible = false;
            // 
            // standardInfoButton4
            // 
            this.standardInfoButton4.Location = new System.Drawing.Point(263, 28);
            this.standardInfoButton4.Size = new System.Drawing.Size(10, 10);
            this.standardInfoButton4.Visible = false;
            // 
            // calAGrpBox
            // 
            this.calAGrpBox.Location = new System.Drawing.Point(24, 26);
            this.calAGrpBox.Size = new System.Drawing.Size(421, 234);
            // 
            // testPortGroupBox
            // 
            this.testPortGroupBox.Controls.Add(this.MSSSTableControl);
            this.testPortGroupBox.Location = new System.Drawing.Point(51, 266);
            this.testPortGroupBox.Size = new System.Drawing.Size(787, 424);
            this.testPortGroupBox.Controls.SetChildIndex(this.port3GroupBox, 0);
            this.testPortGroupBox.Controls.SetChildIndex(this.port4GroupBox, 0);
            this.testPortGroupBox.Controls.SetChildIndex(this.port2GroupBox, 0);
            this.testPortGroupBox.Controls.SetChildIndex(this.port1GroupBox, 0);
            this.testPortGroupBox.Controls.SetChildIndex(this.MSSSTableControl, 0);
            // 
            // calBGrpBox
            // 
            this.calBGrpBox.Location = new System.Drawing.Point(458, 26);
            this.calBGrpBox.Size = new System.Drawing.Size(421, 234);
            // 
            // selectPortCalAGrpBox
            // 
            this.selectPortCalAGrpBox.Size = new System.Drawing.Size(387, 35);
            // 
            // calALoadTypeGrpBox
            // 
            this.calALoadTypeGrpBox.Location = new System.Drawing.Point(74, 123);
            this.calALoadTypeGrpBox.Size = new System.Drawing.Size(11, 10);
            this.calALoadTypeGrpBox.Visible = false;
            // 
            // calACalTypeGrpBox
            // 
            this.calACalTypeGrpBox.Location = new System.Drawing.Point(14, 56);
            this.calACalTypeGrpBox.Size = new System.Drawing.Size(387, 40);
            // 
            // calAThruRecipInfoGrpBox
            // 
            this.calAThruRecipInfoGrpBox.Location = new System.Drawing.Point(15, 102);
            this.calAThruRecipInfoGrpBox.Size = new System.Drawing.Size(386, 116);
            // 
            // calBThruRecipInfoGrpBox
            // 
            this.calBThruRecipInfoGrpBox.Location = new System.Drawing.Point(10, 88);
            this.calBThruRecipInfoGrpBox.Size = new System.Drawing.Size(386, 116);
            // 
            // calBLoadTypeGrpBox
            // 
            this.calBLoadTypeGrpBox.Location = new System.Drawing.Point(64, 111);
            this.calBLoadTypeGrpBox.Size = new System.Drawing.Size(14, 10);
            this.calBLoadTypeGrpBox.Visible = false;
            // 
            // calBCalTypeGrpBox
            // 
            this.calBCalTypeGrpBox.Location = new System.Drawing.Point(10, 42);
            this.calBCalTypeGrpBox.Size = new System.Drawing.Size(387, 40);
            // 
            // selectPortCalBGrpBox
            // 
            this.selectPortCalBGrpBox.Size = new System.Drawing.Size(387, 35);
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
            this.p4SelectBBLoadPanel.Location = new System.Drawing.Point(7, 57);
            this.p4SelectBBLoadPanel.Size = new System.Drawing.Size(207, 16);
            this.p4SelectBBLoadPanel.Visible = false;
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Size = new System.Drawing.Size(898, 727);
            // 
            // toolStripContainer
            // 
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(898, 727);
            this.toolStripContainer.Size = new System.Drawing.Size(898, 727);
            // 
            // MSSSTableControl
            // 
            this.MSSSTableControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MSSSTableControl.Location = new System.Drawing.Point(3, 16);
            this.MSSSTableControl.Name = "MSSSTableControl";
            this.MSSSTableControl.Size = new System.Drawing.Size(781, 405);
            this.MSSSTableControl.TabIndex = 25;
            // 
            // TwoPortWFourPortCoaxialMSSSTDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(898, 727);
            this.Name = "TwoPortWFourPortCoaxialMSSSTDlg";
            this.Text = "Two Port Cal Setup(MSSST,Coaxial)";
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

        protected RFCalibration.UserControls.MSSSTableControl MSSSTableControl;
    }
}
