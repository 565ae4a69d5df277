namespace SolriFen.TablesDialogsComponents.Dialogs
{
    partial class FourPortCalCoaxialMSSSTDlg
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
            this.calALoadTypeGrpBox.SuspendLayout();
            this.testPortGroupBox.SuspendLayout();
            this.port1GroupBox.SuspendLayout();
            this.port2GroupBox.SuspendLayout();
            this.port4GroupBox.SuspendLayout();
            this.port3GroupBox.SuspendLayout();
            this.selectDirGrpBox.SuspendLayout();
            this.picturePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.thruPicturebox)).BeginInit();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // refImpedancePE
            // 
            this.refImpedancePE.Location = new System.Drawing.Point(153, 5);
            // 
            // refImpedanceLabel
            // 
            this.refImpedanceLabel.Location = new System.Drawing.Point(22, 5);
            // 
            // generalNote
            // 
            this.generalNote.Location = new System.Drawing.Point(319, 0);
            this.generalNote.Size = new System.Drawing.Size(0, 16);
            this.generalNote.Text = "";
            this.generalNote.Visible = false;
            // 
            // calALoadTypeGrpBox
            // 
            this.calALoadTypeGrpBox.Location = new System.Drawing.Point(32, 435);
            this.calALoadTypeGrpBox.Size = new System.Drawing.Size(10, 16);
            this.calALoadTypeGrpBox.Visible = false;
            // 
            // testPortGroupBox
            // 
            this.testPortGroupBox.Controls.Add(this.MSSSTableControl);
            this.testPortGroupBox.Location = new System.Drawing.Point(25, 316);
            this.testPortGroupBox.Size = new System.Drawing.Size(791, 403);
            this.testPortGroupBox.Controls.SetChildIndex(this.port3GroupBox, 0);
            this.testPortGroupBox.Controls.SetChildIndex(this.port4GroupBox, 0);
            this.testPortGroupBox.Controls.SetChildIndex(this.port2GroupBox, 0);
            this.testPortGroupBox.Controls.SetChildIndex(this.port1GroupBox, 0);
            this.testPortGroupBox.Controls.SetChildIndex(this.MSSSTableControl, 0);
            // 
            // port1GroupBox
            // 
            this.port1GroupBox.Location = new System.Drawing.Point(229, 63);
            this.port1GroupBox.Size = new System.Drawing.Size(197, 10);
            this.port1GroupBox.Visible = false;
            // 
            // standardInfoButton
            // 
            this.standardInfoButton.Location = new System.Drawing.Point(344, 22);
            this.standardInfoButton.Size = new System.Drawing.Size(10, 16);
            this.standardInfoButton.Visible = false;
            // 
            // port2GroupBox
            // 
            this.port2GroupBox.Location = new System.Drawing.Point(14, 93);
            this.port2GroupBox.Size = new System.Drawing.Size(387, 46);
            this.port2GroupBox.Visible = false;
            // 
            // selectStandardLabel2
            // 
            this.selectStandardLabel2.Visible = false;
            // 
            // port4GroupBox
            // 
            this.port4GroupBox.Location = new System.Drawing.Point(468, 90);
            this.port4GroupBox.Size = new System.Drawing.Size(10, 46);
            this.port4GroupBox.Visible = false;
            // 
            // standardInfoButton4
            // 
            this.standardInfoButton4.Location = new System.Drawing.Point(233, 32);
            this.standardInfoButton4.Size = new System.Drawing.Size(28, 10);
            this.standardInfoButton4.Visible = false;
            // 
            // port3GroupBox
            // 
            this.port3GroupBox.Location = new System.Drawing.Point(627, 50);
            this.port3GroupBox.Size = new System.Drawing.Size(10, 17);
            this.port3GroupBox.Visible = false;
            // 
            // standardInfoButton3
            // 
            this.standardInfoButton3.Location = new System.Drawing.Point(248, 28);
            this.standardInfoButton3.Size = new System.Drawing.Size(17, 10);
            this.standardInfoButton3.Visible = false;
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(374, 722);
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(276, 722);
            // 
            // selectDirGrpBox
            // 
            this.selectDirGrpBox.Location = new System.Drawing.Point(22, 28);
            this.selectDirGrpBox.Size = new System.Drawing.Size(791, 287);
            this.selectDirGrpBox.Text = "Select Thrus (At least 3 thrus that connect to all ports must be selected. )";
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
            this.p4SelectBBLoadPanel.Location = new System.Drawing.Point(21, 64);
            this.p4SelectBBLoadPanel.Size = new System.Drawing.Size(10, 10);
            this.p4SelectBBLoadPanel.Visible = false;
            // 
            // p3SelectBBLoadPanel
            // 
            this.p3SelectBBLoadPanel.Visible = false;
            // 
            // picturePanel
            // 
            this.picturePanel.Location = new System.Drawing.Point(14, 17);
            this.picturePanel.Size = new System.Drawing.Size(655, 265);
            // 
            // thruPicturebox
            // 
            this.thruPicturebox.Size = new System.Drawing.Size(655, 265);
            // 
            // unselectAllThrus
            // 
            this.unselectAllThrus.Location = new System.Drawing.Point(676, 138);
            // 
            // selectAllThrus
            // 
            this.selectAllThrus.Location = new System.Drawing.Point(676, 99);
            // 
            // portXLabel
            // 
            this.portXLabel.Location = new System.Drawing.Point(93, 38);
            // 
            // portYLabel
            // 
            this.portYLabel.Location = new System.Drawing.Point(513, 38);
            // 
            // portWLabel
            // 
            this.portWLabel.Location = new System.Drawing.Point(513, 212);
            // 
            // portZLabel
            // 
            this.portZLabel.Location = new System.Drawing.Point(93, 212);
            // 
            // thruYWBtn
            // 
            this.thruYWBtn.Location = new System.Drawing.Point(449, 120);
            // 
            // thruXZBtn
            // 
            this.thruXZBtn.Location = new System.Drawing.Point(139, 121);
            // 
            // thruZWBtn
            // 
            this.thruZWBtn.Location = new System.Drawing.Point(291, 188);
            // 
            // thruXYBtn
            // 
            this.thruXYBtn.Location = new System.Drawing.Point(291, 47);
            // 
            // thruYZBtn
            // 
            this.thruYZBtn.Location = new System.Drawing.Point(291, 148);
            // 
            // thruXWBtn
            // 
            this.thruXWBtn.Location = new System.Drawing.Point(291, 87);
            // 
            // thruYWCheck
            // 
            this.thruYWCheck.Location = new System.Drawing.Point(436, 120);
            // 
            // thruYZCheck
            // 
            this.thruYZCheck.Location = new System.Drawing.Point(279, 148);
            // 
            // thruXYCheck
            // 
            this.thruXYCheck.Location = new System.Drawing.Point(279, 47);
            // 
            // thruZWCheck
            // 
            this.thruZWCheck.Location = new System.Drawing.Point(279, 188);
            // 
            // thruXWCheck
            // 
            this.thruXWCheck.Location = new System.Drawing.Point(279, 87);
            // 
            // thruXZCheck
            // 
            this.thruXZCheck.Location = new System.Drawing.Point(126, 120);
            // 
            // SwapLtButton
            // 
            this.SwapLtButton.Location = new System.Drawing.Point(34, 120);
            // 
            // SwapRtButton
            // 
            this.SwapRtButton.Location = new System.Drawing.Point(548, 121);
            // 
            // SwapDnButton
            // 
            this.SwapDnButton.Location = new System.Drawing.Point(293, 230);
            // 
            // swapUpButton
            // 
            this.swapUpButton.Location = new System.Drawing.Point(293, 8);
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Size = new System.Drawing.Size(837, 753);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(837, 753);
            this.toolStripContainer.Size = new System.Drawing.Size(837, 753);
            // 
            // MSSSTableControl
            // 
            this.MSSSTableControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MSSSTableControl.Location = new System.Drawing.Point(3, 16);
            this.MSSSTableControl.Name = "MSSSTableControl";
            this.MSSSTableControl.Size = new System.Drawing.Size(785, 384);
            this.MSSSTableControl.TabIndex = 25;
            // 
            // FourPortCalCoaxialMSSSTDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(837, 753);
            this.Name = "FourPortCalCoaxialMSSSTDlg";
            this.Text = "Four Port Cal Setup (MSSST, Coaxial)";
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
            this.picturePanel.ResumeLayout(false);
            this.picturePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.thruPicturebox)).EndInit();
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        protected SolriFen.TablesDialogsComponents.Dialogs.RFCalibration.UserControls.MSSSTableControl MSSSTableControl;
    }
}
