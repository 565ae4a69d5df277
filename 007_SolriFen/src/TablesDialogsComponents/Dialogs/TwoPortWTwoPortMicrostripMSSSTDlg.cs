/*
 * Extends the two-port coaxial MSSST dialog with a microstrip kit selector and a button that opens
 * an info sub-dialog for the chosen kit. The selected kit is held in MicrostripKitId. It is loaded
 * from the calibrator when the form refreshes, updated whenever the combo's index changes, and
 * written back when the middle-tier variables are updated. Edits in the user-defined microstrip
 * dialog raise an event that refreshes the connector and kit information here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using SolriFen.Events;
using SolriFen.Globals;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class TwoPortWTwoPortMicrostripMSSSTDlg : TwoPortWTwoPortCoaxialMSSSTDlg
    {
        /// <summary>
        /// Decoded kit id shared by the combo handler, the info button and both update methods.
        /// </summary>
        private CalKitConst.MicrostripKitId MicrostripKitId;
        private GroupBox MicrostripInfoGroupBox;
        private ComboBox microstripKitSel;
        private Label microstripKitLabel;
        private Button microstripInfoButton;

        private IContainer components = null;

        public TwoPortWTwoPortMicrostripMSSSTDlg()
        {
            InitializeComponent();
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            // Removing with a fresh delegate still detaches the handler, because delegates compare
            // equal by target and method.
            if (subscribe)
            {
                ((UserDefineMicrostripDlg)DialogCollections["UserDefineMcrstrpDialog"]).ValueChangedEvent += new ValueChangedEventHandler(TwoPortWTwoPortMicrostripMSSSTDlg_ValueChangedEvent);
            }
            else
            {
                ((UserDefineMicrostripDlg)DialogCollections["UserDefineMcrstrpDialog"]).ValueChangedEvent -= new ValueChangedEventHandler(TwoPortWTwoPortMicrostripMSSSTDlg_ValueChangedEvent);
            }
        }

        void TwoPortWTwoPortMicrostripMSSSTDlg_ValueChangedEvent(object sender, ValueChangedEventArg e)
        {
            UpdateConnectorInfo();
            UpdateMicrostripInfo();
        }

        void microstripInfoButton_Click(object sender, EventArgs e)
        {
            // Kits below the user-defined start index open the microstrip info dialog, and later
            // ones open the user-defined editor. Either way, the current kit id is handed to that
            // dialog before the switch.
            if (microstripKitSel.SelectedIndex < Connector.userDefineStartIndexMicrostripKit)
            {
                subDialogName = "McrstrpInfoDialog";
                ((MicrostripInfoDlg)DialogCollections[subDialogName]).MicrostripKitId = MicrostripKitId;
            }
            else
            {
                subDialogName = "UserDefineMcrstrpDialog";
                ((UserDefineMicrostripDlg)DialogCollections[subDialogName]).MicrostripKitId = MicrostripKitId;
            }

            changeDialog_Click(sender, e);
        }

        void microstripKitSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            MicrostripKitId = Connector.DecodeMicrostripKit(microstripKitSel.SelectedIndex);
        }

        private void UpdateMicrostripInfo()
        {
            // Rebuilds the list from Connector so it reflects the current kit definitions, then
            // selects the entry whose text matches the encoded current kit.
            microstripKitSel.Items.Clear();
            microstripKitSel.Items.AddRange(Connector.getMicrostripKitList());
            microstripKitSel.Text = Connector.EncodeMicrostripKit(MicrostripKitId);
        }
        protected override void UpdateThisForm()
        {
            // Loaded first, because UpdateMicrostripInfo below builds the selection from this
            // field.
            MicrostripKitId = base.MTCalibrator.MicrostripKitId;
            base.UpdateThisForm();
            this.UpdateMicrostripInfo();
            
        }
        protected override void UpdateMTVariables()
        {
            try
            {
                base.UpdateMTVariables();
                base.MTCalibrator.MicrostripKitId = MicrostripKitId;
            }
            catch (Exception error)
            {
                WriteErrorToEventLog("Error in updating TwoPortWTwoPortMicrostripMSSSTDlg params: " + error.Message);
            }
            finally
            {
                // Set whether or not the update threw; a failure is only logged, not rethrown.
                SendCommit = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.MicrostripInfoGroupBox = new System.Windows.Forms.GroupBox();
            this.microstripKitSel = new System.Windows.Forms.ComboBox();
            this.microstripKitLabel = new System.Windows.Forms.Label();
            this.microstripInfoButton = new System.Windows.Forms.Button();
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
            this.MicrostripInfoGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // refImpedancePE
            // 
            this.refImpedancePE.Location = new System.Drawing.Point(228, 14);
            this.refImpedancePE.Margin = new System.Windows.Forms.Padding(9, 7, 9, 7);
            // 
            // refImpedanceLabel
            // 
            this.refImpedanceLabel.Location = new System.Drawing.Point(45, 16);
            this.refImpedanceLabel.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            // 
            // standardSel
            // 
            this.standardSel.Size = new System.Drawing.Size(145, 24);
            // 
            // standardSel2
            // 
            this.standardSel2.Size = new System.Drawing.Size(145, 24);
            // 
            // throuOrReciprGroupBox
            // 
            this.throuOrReciprGroupBox.Location = new System.Drawing.Point(403, 58);
            this.throuOrReciprGroupBox.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.throuOrReciprGroupBox.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.throuOrReciprGroupBox.Size = new System.Drawing.Size(629, 158);
            // 
            // lineSel
            // 
            this.lineSel.Size = new System.Drawing.Size(135, 24);
            // 
            // thruLossFreqPE
            // 
            this.thruLossFreqPE.Margin = new System.Windows.Forms.Padding(16, 11, 16, 11);
            // 
            // thruLineLossPE
            // 
            this.thruLineLossPE.Margin = new System.Windows.Forms.Padding(16, 11, 16, 11);
            // 
            // thruLengthPE
            // 
            this.thruLengthPE.Margin = new System.Windows.Forms.Padding(16, 11, 16, 11);
            // 
            // thruImpedancePE
            // 
            this.thruImpedancePE.Margin = new System.Windows.Forms.Padding(21, 14, 21, 14);
            // 
            // RcvrNormAttenuationPowerPE
            // 
            this.RcvrNormAttenuationPowerPE.Margin = new System.Windows.Forms.Padding(9, 7, 9, 7);
            // 
            // RcvrNormPortPowerPE
            // 
            this.RcvrNormPortPowerPE.Margin = new System.Windows.Forms.Padding(9, 7, 9, 7);
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.MicrostripInfoGroupBox);
            this.scrollablePanel.Controls.SetChildIndex(this.RcvrNormOkCancelPanel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.RcvrNormSettingGroupBox, 0);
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
            this.scrollablePanel.Controls.SetChildIndex(this.MicrostripInfoGroupBox, 0);
            // 
            // MicrostripInfoGroupBox
            // 
            this.MicrostripInfoGroupBox.Controls.Add(this.microstripKitSel);
            this.MicrostripInfoGroupBox.Controls.Add(this.microstripKitLabel);
            this.MicrostripInfoGroupBox.Controls.Add(this.microstripInfoButton);
            this.MicrostripInfoGroupBox.Location = new System.Drawing.Point(403, 1);
            this.MicrostripInfoGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.MicrostripInfoGroupBox.Name = "MicrostripInfoGroupBox";
            this.MicrostripInfoGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.MicrostripInfoGroupBox.Size = new System.Drawing.Size(407, 43);
            this.MicrostripInfoGroupBox.TabIndex = 36;
            this.MicrostripInfoGroupBox.TabStop = false;
            this.MicrostripInfoGroupBox.Text = "Microstrip Info";
            // 
            // microstripKitSel
            // 
            this.microstripKitSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.microstripKitSel.FormattingEnabled = true;
            this.microstripKitSel.Items.AddRange(new object[] {
            "10 Mil Kit",
            "15 Mil Kit",
            "25 Mil Kit",
            "User Defined 1",
            "User Defined 2",
            "User Defined 3",
            "User Defined 4",
            "User Defined 5",
            "User Defined 6",
            "User Defined 7",
            "User Defined 8"});
            this.microstripKitSel.Location = new System.Drawing.Point(115, 12);
            this.microstripKitSel.Margin = new System.Windows.Forms.Padding(4);
            this.microstripKitSel.Name = "microstripKitSel";
            this.microstripKitSel.Size = new System.Drawing.Size(145, 24);
            this.microstripKitSel.TabIndex = 31;
            this.microstripKitSel.SelectedIndexChanged += new System.EventHandler(this.microstripKitSel_SelectedIndexChanged);
            // 
            // microstripKitLabel
            // 
            this.microstripKitLabel.AutoSize = true;
            this.microstripKitLabel.Location = new System.Drawing.Point(8, 20);
            this.microstripKitLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.microstripKitLabel.Name = "microstripKitLabel";
            this.microstripKitLabel.Size = new System.Drawing.Size(89, 17);
            this.microstripKitLabel.TabIndex = 33;
            this.microstripKitLabel.Text = "Microstrip Kit";
            // 
            // microstripInfoButton
            // 
            this.microstripInfoButton.Location = new System.Drawing.Point(269, 12);
            this.microstripInfoButton.Margin = new System.Windows.Forms.Padding(4);
            this.microstripInfoButton.Name = "microstripInfoButton";
            this.microstripInfoButton.Size = new System.Drawing.Size(121, 28);
            this.microstripInfoButton.TabIndex = 32;
            this.microstripInfoButton.Text = "Microstrip Info";
            this.microstripInfoButton.UseVisualStyleBackColor = true;
            this.microstripInfoButton.Click += new System.EventHandler(this.microstripInfoButton_Click);
            // 
            // TwoPortWTwoPortMicrostripMSSSTDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1072, 769);
            this.Margin = new System.Windows.Forms.Padding(9, 7, 9, 7);
            this.Name = "TwoPortWTwoPortMicrostripMSSSTDlg";
            this.Text = "TwoPortWTwoPortMicrostripMSSSTDlg";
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
            this.MicrostripInfoGroupBox.ResumeLayout(false);
            this.MicrostripInfoGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
