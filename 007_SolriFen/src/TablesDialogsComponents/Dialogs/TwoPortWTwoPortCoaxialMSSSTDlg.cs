/*
 * Extends the coaxial two-port calibration dialog with an MSSSTableControl placed in its
 * scrollable panel. Subscribing refreshes the form, which initializes the table with the
 * calibrator, connector, external-test-set flag and dialog collection, then listens for value
 * changes on the "UserDefinemSSSDialog" entry. The calibration-type handlers enable or disable the
 * table's per-port pages. When variables are pushed, the table's result decides whether the dialog
 * may close.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolriFen.TablesDialogsComponents.Dialogs.RFCalibration.UserControls;
using AC_MiddleTierPublic;
using SolriFen.Events;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class TwoPortWTwoPortCoaxialMSSSTDlg : TwoPortWTwoPortCoaxialDlg
    {
        #region Data Member

        /// <summary>
        /// Created in InitializeComponent, so every method below relies on the constructor having
        /// run.
        /// </summary>
        protected MSSSTableControl MSSSTableControl;

        /// <summary>
        /// Starts true so the dialog can close before any variable update has happened.
        /// </summary>
        protected bool canClose = true;

        #endregion

        #region Constructors

        public TwoPortWTwoPortCoaxialMSSSTDlg()
        {
            InitializeComponent();
        }

        #endregion

        #region Method

        protected override void HandleSubscribe(bool subscribe)
        {
            // Subscribe -
            if (subscribe)
            {
                // Refreshing before attaching the handler means the table is initialized before
                // any change notification arrives.
                UpdateThisForm();
                ((UserDefinemSSSDlg)DialogCollections["UserDefinemSSSDialog"]).ValueChangedEvent += new ValueChangedEventHandler(TwoPortWTwoPortCoaxialMSSSTDlg_ValueChangedEvent);
            }
            // or Unsubscribe
            else
            {
                ((UserDefinemSSSDlg)DialogCollections["UserDefinemSSSDialog"]).ValueChangedEvent -= new ValueChangedEventHandler(TwoPortWTwoPortCoaxialMSSSTDlg_ValueChangedEvent);
            }
        }

        private void TwoPortWTwoPortCoaxialMSSSTDlg_ValueChangedEvent(object sender, ValueChangedEventArg e)
        {
            // The event may be raised off the UI thread; Invoke runs the update on the form's
            // thread and blocks until it finishes.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(UpdateConnectorInfo));
            }
            else
            {
                UpdateConnectorInfo();
            }
        }

        protected override void UpdateConnectorInfo()
        {
            try
            {
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in UpdatedConnectorInfo of TwoPortWTwoPortCoaxialMSSSTDlg.", ex);
            }
        }

        protected override void UpdateThisForm()
        {
            // The base refresh runs first so Connector and the other inherited state are current
            // when the table is initialized.
            base.UpdateThisForm();

            MSSSTableControl.Initialize(MTCalibrator, true, this.Connector, SystemControl.Configuration.IsExternalPortsTestSetOn, DialogCollections);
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
                // A false result keeps the dialog open through CanClose. If either call throws,
                // canClose keeps its previous value.
                canClose = MSSSTableControl.UpdateMTVariables();
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in updating UpdateMTVariables for TwoPortWTwoPortCoaxialMSSSTDlg: " + ex.Message);
            }
            finally
            {
                // Runs even after an exception, so a commit is still flagged.
                SendCommit = true;
            }
        }

        protected override void HandleFull2PortSel()
        {
            MSSSTableControl.Enable(MTEnum.PortNumberEnum.Port1, true);
            MSSSTableControl.Enable(MTEnum.PortNumberEnum.Port2, true);
            // Full two-port uses both ports, so line selection gets false here and true in both
            // one-path handlers.
            UpdateLineSelectionGroupBox(false);
        }

        protected override void HandleOnePath2PFSel()
        {
            MSSSTableControl.Enable(MTEnum.PortNumberEnum.Port1, true);
            MSSSTableControl.Enable(MTEnum.PortNumberEnum.Port2, false);
            // Forward one-path uses only Port1, whose page is shown; the reverse handler mirrors
            // this for Port2.
            MSSSTableControl.BringTabPageToFront(MTEnum.PortNumberEnum.Port1);
            UpdateLineSelectionGroupBox(true);
        }

        protected override void HandlOnePath2PRSel()
        {
            MSSSTableControl.Enable(MTEnum.PortNumberEnum.Port1, false);
            MSSSTableControl.Enable(MTEnum.PortNumberEnum.Port2, true);
            MSSSTableControl.BringTabPageToFront(MTEnum.PortNumberEnum.Port2);
            UpdateLineSelectionGroupBox(true);
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The table is added to scrollablePanel and is the last control moved to child index 0, so
        /// it ends up in front of the inherited controls.
        /// </summary>
        private void InitializeComponent()
        {
            MSSSTableControl = new SolriFen.TablesDialogsComponents.Dialogs.RFCalibration.UserControls.MSSSTableControl();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
            this.port2GroupBox.SuspendLayout();
            this.port1GroupBox.SuspendLayout();
            this.selectCalTypeGrpBox.SuspendLayout();
            this.loadTypeGrpBox.SuspendLayout();
            this.throuOrReciprGroupBox.SuspendLayout();
            this.p1SelectBBLoadPanel.SuspendLayout();
            this.mixerMatchSelectCalTypeGrpBox.SuspendLayout();
            this.selectCalTypePanel.SuspendLayout();
            this.groupBoxLoadS2P.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.thruLossFreqPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruLineLossPE)).BeginInit();
            this.pnlS2PProperties.SuspendLayout();
            this.pnlThruProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.thruLengthPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruImpedancePE)).BeginInit();
            this.RcvrNormOkCancelPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RcvrNormAttenuationPowerPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RcvrNormPortPowerPE)).BeginInit();
            this.RcvrNormSettingGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RcvrNormPortPowerAbove54GPE)).BeginInit();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(529, 724);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(5);
            // 
            // refImpedanceLabel
            // 
            this.refImpedanceLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            // 
            // standardSel
            // 
            this.standardSel.Size = new System.Drawing.Size(145, 24);
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(351, 724);
            this.applyButton.Margin = new System.Windows.Forms.Padding(5);
            // 
            // standardSel2
            // 
            this.standardSel2.Size = new System.Drawing.Size(145, 24);
            // 
            // port2GroupBox
            // 
            this.port2GroupBox.Location = new System.Drawing.Point(75, 142);
            this.port2GroupBox.Margin = new System.Windows.Forms.Padding(5);
            this.port2GroupBox.Padding = new System.Windows.Forms.Padding(5);
            this.port2GroupBox.Size = new System.Drawing.Size(19, 12);
            this.port2GroupBox.Visible = false;
            // 
            // port1GroupBox
            // 
            this.port1GroupBox.Location = new System.Drawing.Point(57, 142);
            this.port1GroupBox.Margin = new System.Windows.Forms.Padding(5);
            this.port1GroupBox.Padding = new System.Windows.Forms.Padding(5);
            this.port1GroupBox.Size = new System.Drawing.Size(13, 12);
            this.port1GroupBox.Visible = false;
            // 
            // selectLine
            // 
            this.selectLine.Location = new System.Drawing.Point(8, 20);
            this.selectLine.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            // 
            // selectCalTypeGrpBox
            // 
            this.selectCalTypeGrpBox.Margin = new System.Windows.Forms.Padding(5);
            this.selectCalTypeGrpBox.Padding = new System.Windows.Forms.Padding(5);
            this.selectCalTypeGrpBox.Size = new System.Drawing.Size(329, 162);
            // 
            // loadTypeGrpBox
            // 
            this.loadTypeGrpBox.Margin = new System.Windows.Forms.Padding(5);
            this.loadTypeGrpBox.Padding = new System.Windows.Forms.Padding(5);
            this.loadTypeGrpBox.Size = new System.Drawing.Size(13, 12);
            this.loadTypeGrpBox.Visible = false;
            // 
            // throuOrReciprGroupBox
            // 
            this.throuOrReciprGroupBox.Location = new System.Drawing.Point(403, 30);
            this.throuOrReciprGroupBox.Margin = new System.Windows.Forms.Padding(5);
            this.throuOrReciprGroupBox.Padding = new System.Windows.Forms.Padding(5);
            this.throuOrReciprGroupBox.Size = new System.Drawing.Size(629, 188);
            // 
            // mixerMatchSelectCalTypeGrpBox
            // 
            this.mixerMatchSelectCalTypeGrpBox.Margin = new System.Windows.Forms.Padding(5);
            this.mixerMatchSelectCalTypeGrpBox.Padding = new System.Windows.Forms.Padding(5);
            this.mixerMatchSelectCalTypeGrpBox.Size = new System.Drawing.Size(329, 162);
            // 
            // selectCalTypePanel
            // 
            this.selectCalTypePanel.Location = new System.Drawing.Point(41, 55);
            this.selectCalTypePanel.Size = new System.Drawing.Size(329, 162);
            // 
            // onePath2PRSel
            // 
            this.onePath2PRSel.Location = new System.Drawing.Point(8, 107);
            this.onePath2PRSel.Margin = new System.Windows.Forms.Padding(5);
            // 
            // onePath2PFSel
            // 
            this.onePath2PFSel.Location = new System.Drawing.Point(8, 64);
            this.onePath2PFSel.Margin = new System.Windows.Forms.Padding(5);
            // 
            // full2PortSel
            // 
            this.full2PortSel.Location = new System.Drawing.Point(8, 23);
            this.full2PortSel.Margin = new System.Windows.Forms.Padding(5);
            // 
            // lineSel
            // 
            this.lineSel.Location = new System.Drawing.Point(12, 39);
            this.lineSel.Margin = new System.Windows.Forms.Padding(5);
            this.lineSel.Size = new System.Drawing.Size(135, 24);
            // 
            // thruLossFreqLabel
            // 
            this.thruLossFreqLabel.Location = new System.Drawing.Point(335, 80);
            this.thruLossFreqLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            // 
            // thruLossFreqPE
            // 
            this.thruLossFreqPE.Location = new System.Drawing.Point(339, 100);
            this.thruLossFreqPE.Margin = new System.Windows.Forms.Padding(5);
            // 
            // thruLineLossLabel
            // 
            this.thruLineLossLabel.Location = new System.Drawing.Point(335, 23);
            this.thruLineLossLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            // 
            // thruLineLossPE
            // 
            this.thruLineLossPE.Location = new System.Drawing.Point(339, 43);
            this.thruLineLossPE.Margin = new System.Windows.Forms.Padding(5);
            // 
            // genericS2PCheckBox
            // 
            this.genericS2PCheckBox.Location = new System.Drawing.Point(12, 82);
            this.genericS2PCheckBox.Margin = new System.Windows.Forms.Padding(5);
            // 
            // pnlS2PProperties
            // 
            this.pnlS2PProperties.Location = new System.Drawing.Point(169, 15);
            this.pnlS2PProperties.Margin = new System.Windows.Forms.Padding(5);
            // 
            // pnlThruProperties
            // 
            this.pnlThruProperties.Location = new System.Drawing.Point(173, 15);
            this.pnlThruProperties.Margin = new System.Windows.Forms.Padding(5);
            // 
            // thruImpedanceLabel
            // 
            this.thruImpedanceLabel.Location = new System.Drawing.Point(5, 65);
            this.thruImpedanceLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            // 
            // thruImpedancePE
            // 
            this.thruImpedancePE.Location = new System.Drawing.Point(4, 85);
            this.thruImpedancePE.Margin = new System.Windows.Forms.Padding(5);
            // 
            // trueSrcMatchForEnhancedMatchCalCheckBox
            // 
            this.trueSrcMatchForEnhancedMatchCalCheckBox.Location = new System.Drawing.Point(875, 12);
            this.trueSrcMatchForEnhancedMatchCalCheckBox.Margin = new System.Windows.Forms.Padding(5);
            this.trueSrcMatchForEnhancedMatchCalCheckBox.Visible = false;
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.MSSSTableControl);
            this.scrollablePanel.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.scrollablePanel.Size = new System.Drawing.Size(1072, 769);
            this.scrollablePanel.Controls.SetChildIndex(this.RcvrNormSettingGroupBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.RcvrNormOkCancelPanel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedanceLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.applyButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedancePE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.cancelButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.trueSrcMatchForEnhancedMatchCalCheckBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.selectCalTypePanel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.throuOrReciprGroupBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.loadTypeGrpBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.port1GroupBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.port2GroupBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.MSSSTableControl, 0);
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(1072, 769);
            this.toolStripContainer.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.toolStripContainer.Size = new System.Drawing.Size(1072, 769);
            // 
            // MSSSTableControl
            // 
            this.MSSSTableControl.Location = new System.Drawing.Point(13, 231);
            this.MSSSTableControl.Margin = new System.Windows.Forms.Padding(5);
            this.MSSSTableControl.Name = "MSSSTableControl";
            this.MSSSTableControl.Size = new System.Drawing.Size(1041, 485);
            this.MSSSTableControl.TabIndex = 25;
            // 
            // TwoPortWTwoPortCoaxialMSSSTDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.ClientSize = new System.Drawing.Size(1072, 769);
            this.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.Name = "TwoPortWTwoPortCoaxialMSSSTDlg";
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).EndInit();
            this.port2GroupBox.ResumeLayout(false);
            this.port2GroupBox.PerformLayout();
            this.port1GroupBox.ResumeLayout(false);
            this.port1GroupBox.PerformLayout();
            this.selectCalTypeGrpBox.ResumeLayout(false);
            this.selectCalTypeGrpBox.PerformLayout();
            this.loadTypeGrpBox.ResumeLayout(false);
            this.loadTypeGrpBox.PerformLayout();
            this.throuOrReciprGroupBox.ResumeLayout(false);
            this.throuOrReciprGroupBox.PerformLayout();
            this.p1SelectBBLoadPanel.ResumeLayout(false);
            this.p1SelectBBLoadPanel.PerformLayout();
            this.mixerMatchSelectCalTypeGrpBox.ResumeLayout(false);
            this.mixerMatchSelectCalTypeGrpBox.PerformLayout();
            this.selectCalTypePanel.ResumeLayout(false);
            this.groupBoxLoadS2P.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.thruLossFreqPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruLineLossPE)).EndInit();
            this.pnlS2PProperties.ResumeLayout(false);
            this.pnlThruProperties.ResumeLayout(false);
            this.pnlThruProperties.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.thruLengthPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruImpedancePE)).EndInit();
            this.RcvrNormOkCancelPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RcvrNormAttenuationPowerPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RcvrNormPortPowerPE)).EndInit();
            this.RcvrNormSettingGroupBox.ResumeLayout(false);
            this.RcvrNormSettingGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RcvrNormPortPowerAbove54GPE)).EndInit();
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private IContainer components = null;
    }
}
