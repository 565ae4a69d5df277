/*
 * Turns the inherited three-port coaxial calibration dialog into an MSSST variant. The designer
 * code shrinks and hides the per-port X, Y and Z boxes, the load-type box and the load panels,
 * then fills the test-port box with an MSSSTableControl. Subscribing refreshes the form and starts
 * listening to the user-defined MSSS dialog, and each of its value changes reruns
 * UpdateConnectorInfo on the form's thread. Applying writes the table back and records whether the
 * dialog may close.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SolriFen.TablesDialogsComponents.Dialogs.RFCalibration.UserControls;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
	public class ThreePortCalCoaxialMSSSTDlg : ThreePortCalCoaxialDlg
	{
		/// <summary>
		/// Docked to fill testPortGroupBox and moved to the front, so it covers the hidden per-port
		/// boxes; set up with the calibrator in UpdateThisForm.
		/// </summary>
		protected RFCalibration.UserControls.MSSSTableControl MSSSTableControl;

		// Required designer variable.
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Holds the result of the last table write in UpdateMTVariables; if that write throws, the
		/// previous value is kept.
		/// </summary>
		protected bool canClose = true;		// used to handle the situation when there is error in entered data

        public ThreePortCalCoaxialMSSSTDlg()
        {
            // Required for Windows Form Designer support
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
            this.MSSSTableControl = new RFCalibration.UserControls.MSSSTableControl();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
            this.selectPortCalAGrpBox.SuspendLayout();
            this.loadTypeGrpBox.SuspendLayout();
            this.testPortGroupBox.SuspendLayout();
            this.portXGroupBox.SuspendLayout();
            this.portYGroupBox.SuspendLayout();
            this.portZGroupBox.SuspendLayout();
            this.selectThruGrpBox.SuspendLayout();
            this.picturePanel.SuspendLayout();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // refImpedancePE
            // 
            this.refImpedancePE.Location = new System.Drawing.Point(563, 12);
            // 
            // refImpedanceLabel
            // 
            this.refImpedanceLabel.Location = new System.Drawing.Point(423, 19);
            // 
            // selectPortCalAGrpBox
            // 
            this.selectPortCalAGrpBox.Location = new System.Drawing.Point(31, 3);
            this.selectPortCalAGrpBox.Size = new System.Drawing.Size(363, 38);
            // 
            // generalNote
            // 
            this.generalNote.Location = new System.Drawing.Point(6, 16);
            this.generalNote.Size = new System.Drawing.Size(16, 16);
            this.generalNote.Text = "* ";
            this.generalNote.Visible = false;
            // 
            // loadTypeGrpBox
            // 
            this.loadTypeGrpBox.Location = new System.Drawing.Point(31, 350);
            this.loadTypeGrpBox.Size = new System.Drawing.Size(10, 10);
            this.loadTypeGrpBox.Visible = false;
            // 
            // testPortGroupBox
            // 
            this.testPortGroupBox.Controls.Add(this.MSSSTableControl);
            this.testPortGroupBox.Location = new System.Drawing.Point(28, 290);
            this.testPortGroupBox.Size = new System.Drawing.Size(792, 404);
            this.testPortGroupBox.Controls.SetChildIndex(this.portZGroupBox, 0);
            this.testPortGroupBox.Controls.SetChildIndex(this.portYGroupBox, 0);
            this.testPortGroupBox.Controls.SetChildIndex(this.portXGroupBox, 0);
            this.testPortGroupBox.Controls.SetChildIndex(this.MSSSTableControl, 0);
            // 
            // portXGroupBox
            // 
            this.portXGroupBox.Location = new System.Drawing.Point(10, 59);
            this.portXGroupBox.Size = new System.Drawing.Size(11, 10);
            this.portXGroupBox.Visible = false;
            // 
            // portYGroupBox
            // 
            this.portYGroupBox.Location = new System.Drawing.Point(14, 97);
            this.portYGroupBox.Size = new System.Drawing.Size(10, 10);
            this.portYGroupBox.Visible = false;
            // 
            // portZGroupBox
            // 
            this.portZGroupBox.Location = new System.Drawing.Point(416, 52);
            this.portZGroupBox.Size = new System.Drawing.Size(10, 17);
            this.portZGroupBox.Visible = false;
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(381, 697);
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(276, 697);
            // 
            // pXSelectBBLoadPanel
            // 
            this.pXSelectBBLoadPanel.Location = new System.Drawing.Point(339, 77);
            this.pXSelectBBLoadPanel.Size = new System.Drawing.Size(10, 10);
            this.pXSelectBBLoadPanel.Visible = false;
            // 
            // pYSelectBBLoadPanel
            // 
            this.pYSelectBBLoadPanel.Location = new System.Drawing.Point(339, 68);
            this.pYSelectBBLoadPanel.Size = new System.Drawing.Size(10, 10);
            this.pYSelectBBLoadPanel.Visible = false;
            // 
            // pZSelectBBLoadPanel
            // 
            this.pZSelectBBLoadPanel.Location = new System.Drawing.Point(100, 39);
            this.pZSelectBBLoadPanel.Size = new System.Drawing.Size(31, 12);
            this.pZSelectBBLoadPanel.Visible = false;
            // 
            // selectThruGrpBox
            // 
            this.selectThruGrpBox.Location = new System.Drawing.Point(31, 47);
            this.selectThruGrpBox.Size = new System.Drawing.Size(789, 237);
            this.selectThruGrpBox.Text = "Select Thrus/Reciprocals *(At least 2 thrus must be selected)";
            // 
            // picturePanel
            // 
            this.picturePanel.Location = new System.Drawing.Point(149, 19);
            this.picturePanel.Size = new System.Drawing.Size(523, 201);
            // 
            // portXLO
            // 
            this.portXLO.Location = new System.Drawing.Point(93, 24);
            // 
            // portZLO
            // 
            this.portZLO.Location = new System.Drawing.Point(93, 154);
            // 
            // portYLO
            // 
            this.portYLO.Location = new System.Drawing.Point(439, 25);
            // 
            // thruXZBtn
            // 
            this.thruXZBtn.Location = new System.Drawing.Point(28, 81);
            // 
            // thruYZBtn
            // 
            this.thruYZBtn.Location = new System.Drawing.Point(293, 119);
            // 
            // thruXZCheck
            // 
            this.thruXZCheck.Location = new System.Drawing.Point(18, 81);
            // 
            // thruYZCheck
            // 
            this.thruYZCheck.Location = new System.Drawing.Point(281, 119);
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Size = new System.Drawing.Size(854, 729);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(854, 729);
            this.toolStripContainer.Size = new System.Drawing.Size(854, 729);
            // 
            // MSSSTableControl
            // 
            this.MSSSTableControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MSSSTableControl.Location = new System.Drawing.Point(3, 16);
            this.MSSSTableControl.Name = "MSSSTableControl";
            this.MSSSTableControl.Size = new System.Drawing.Size(786, 385);
            this.MSSSTableControl.TabIndex = 24;
            // 
            // ThreePortCalCoaxialMSSSTDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(854, 729);
            this.Name = "ThreePortCalCoaxialMSSSTDlg";
            this.Text = "Three Port Cal (MSSST,Coaxial)";
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).EndInit();
            this.selectPortCalAGrpBox.ResumeLayout(false);
            this.selectPortCalAGrpBox.PerformLayout();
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
            this.picturePanel.ResumeLayout(false);
            this.picturePanel.PerformLayout();
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion


		/// <summary>
        /// Subscribe/unsubscribe as per input.
        /// </summary>
        /// <param name="subscribe">true if subscribing;false if unsubscribing.</param>
        protected override void HandleSubscribe(bool subscribe)
        {
            // Unsubscribing works because a new delegate for the same method and target compares
            // equal to the one that was attached.
            if (subscribe)
            {
                // The form is refreshed before listening starts, so the table is initialized when
                // the first value change can arrive.
                UpdateThisForm();
                ((UserDefinemSSSDlg)DialogCollections["UserDefinemSSSDialog"]).ValueChangedEvent += new ValueChangedEventHandler(ThreePortCalCoaxialMSSSTDlg_ValueChangedEvent);
            }
            else
            {
                ((UserDefinemSSSDlg)DialogCollections["UserDefinemSSSDialog"]).ValueChangedEvent -= new ValueChangedEventHandler(ThreePortCalCoaxialMSSSTDlg_ValueChangedEvent);
            }
        }

        private void ThreePortCalCoaxialMSSSTDlg_ValueChangedEvent(object sender, Events.ValueChangedEventArg e)
        {
            // The MSSS dialog may raise its event off the UI thread; Invoke runs the update
            // synchronously on the form's thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(UpdateConnectorInfo));
            }
            else UpdateConnectorInfo();
        }

		protected override void UpdateConnectorInfo()
        {
			try
			{
			}
			catch (Exception ex)
			{
				WriteErrorToEventLog("Error in updating UpdateConnectorInfo for ThreePortCalCoaxialMSSSTDlg: " + ex.Message);
			}
		}

        protected override void UpdateThisForm()
        {

            base.UpdateThisForm();
           
			// Runs after the base refresh, handing the table the calibrator, connector, external
			// test-set flag and dialog collection.
			this.MSSSTableControl.Initialize(this.MTCalibrator, true, this.Connector, SystemControl.Configuration.IsExternalPortsTestSetOn, this.DialogCollections);
        }

		protected override bool CanClose()
		{
			return canClose;
		}
		
		protected override void UpdateMTVariables()
        {
			try
			{
				base.UpdateMTVariables();				
				// A false return keeps the dialog open through CanClose.
				this.canClose = this.MSSSTableControl.UpdateMTVariables();                
			}
			catch (Exception ex)
			{
				WriteErrorToEventLog("Error in updating UpdateMTVariables for ThreePortCalCoaxialMSSSTDlg: " + ex.Message);
			}
            finally
            {
                // Set even when the write threw, so every apply requests a commit.
                SendCommit = true;
            }
				
		}

	}
}
