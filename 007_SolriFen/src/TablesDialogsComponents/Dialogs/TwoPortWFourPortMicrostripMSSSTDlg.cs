/*
 * Extends the coaxial MSSST setup dialog with a microstrip kit selector in its own group box,
 * keeping the chosen kit in MicrostripKitId and syncing it with the calibrator. A selection change
 * here only decodes the index into a kit id and does not set any dielectric value. While
 * subscribed, value changes from the user-defined kit dialog refresh the inherited connector info
 * and then rebuild the kit list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolriFen.Events;
using SolriFen.Globals;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class TwoPortWFourPortMicrostripMSSSTDlg : TwoPortWFourPortCoaxialMSSSTDlg
    {
        GroupBox MicrostripInfoGroupBox;
        private ComboBox microstripKitSel;
        private Label microstripKitLabel;
        private Button microstripInfoButton;
        
        #region Variables

        readonly private IContainer components = null;
        CalKitConst.MicrostripKitId MicrostripKitId = default(CalKitConst.MicrostripKitId);
        #endregion
        
        #region Dispose Function
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && ( components != null ))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #endregion
        
        #region Constructor

        public TwoPortWFourPortMicrostripMSSSTDlg()
        {
            InitializeComponent();
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                ((UserDefineMicrostripDlg)DialogCollections["UserDefineMcrstrpDialog"]).ValueChangedEvent +=
                    TwoPortWFourPortMicrostripMSSSTDlg_ValueChangedEvent;
            }
            else
            {
                ((UserDefineMicrostripDlg)DialogCollections["UserDefineMcrstrpDialog"]).ValueChangedEvent -=
                    TwoPortWFourPortMicrostripMSSSTDlg_ValueChangedEvent;
            }
        }

        private void TwoPortWFourPortMicrostripMSSSTDlg_ValueChangedEvent(Object sender, ValueChangedEventArg e)
        {
            // The inherited connector refresh runs first, then the kit list is rebuilt from
            // Connector.
            UpdateConnectorInfo();
            UpdateMicrostripInfo();
        }

        private void UpdateMicrostripInfo()
        {
            // Clearing drops the selection and the designer's list; setting Text reselects the
            // entry encoded from the stored kit id.
            microstripKitSel.Items.Clear();
            microstripKitSel.Items.AddRange(Connector.getMicrostripKitList());
            microstripKitSel.Text = Connector.EncodeMicrostripKit(MicrostripKitId);
        }

        #endregion

        #region GUI-MT relevant Functions

        protected override void UpdateThisForm()
        {
            // The kit id is loaded before the base update and the list is rebuilt after it, so the
            // restored selection reflects the calibrator's current id.
            MicrostripKitId = MTCalibrator.MicrostripKitId;
            base.UpdateThisForm();
            UpdateMicrostripInfo();
        }

        protected override void UpdateMTVariables()
        {
            try
            {
                // If the base update throws, the kit id is not written back; the error is logged
                // and the finally block still sets SendCommit.
                base.UpdateMTVariables();
                MTCalibrator.MicrostripKitId = MicrostripKitId;
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in updating TwoPortWFourPortMicrostripMSSSTDlg params: " + ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }
        #endregion
        
        private void microstripKitSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the kit id changes here; the calibrator receives it on the next
            // UpdateMTVariables.
            MicrostripKitId = Connector.DecodeMicrostripKit(microstripKitSel.SelectedIndex);
        }

        private void microstripInfoButton_Click(object sender, EventArgs e)
        {
            // Indices below the user-defined start index go to the kit info dialog and the rest to
            // the user-defined kit dialog; either gets the current kit id before
            // changeDialog_Click runs.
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

        private void InitializeComponent()
        {
            this.MicrostripInfoGroupBox = new System.Windows.Forms.GroupBox();
            this.microstripKitSel = new System.Windows.Forms.ComboBox();
            this.microstripKitLabel = new System.Windows.Forms.Label();
            this.microstripInfoButton = new System.Windows.Forms.Button();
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
            this.MicrostripInfoGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(394, 706);
            // 
            // refImpedancePE
            // 
            this.refImpedancePE.Location = new System.Drawing.Point(125, 17);
            // 
            // refImpedanceLabel
            // 
            this.refImpedanceLabel.Location = new System.Drawing.Point(21, 16);
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(292, 706);
            // 
            // calAGrpBox
            // 
            this.calAGrpBox.Location = new System.Drawing.Point(10, 39);
            this.calAGrpBox.Size = new System.Drawing.Size(421, 231);
            // 
            // testPortGroupBox
            // 
            this.testPortGroupBox.Location = new System.Drawing.Point(41, 276);
            // 
            // calBGrpBox
            // 
            this.calBGrpBox.Location = new System.Drawing.Point(442, 42);
            this.calBGrpBox.Size = new System.Drawing.Size(421, 228);
            // 
            // calALoadTypeGrpBox
            // 
            this.calALoadTypeGrpBox.Location = new System.Drawing.Point(14, 273);
            this.calALoadTypeGrpBox.Size = new System.Drawing.Size(10, 10);
            this.calALoadTypeGrpBox.Text = "";
            // 
            // calAThruRecipInfoGrpBox
            // 
            this.calAThruRecipInfoGrpBox.Location = new System.Drawing.Point(14, 105);
            // 
            // calBThruRecipInfoGrpBox
            // 
            this.calBThruRecipInfoGrpBox.Size = new System.Drawing.Size(386, 114);
            // 
            // calBLoadTypeGrpBox
            // 
            this.calBLoadTypeGrpBox.Location = new System.Drawing.Point(13, 255);
            this.calBLoadTypeGrpBox.Size = new System.Drawing.Size(11, 10);
            this.calBLoadTypeGrpBox.Text = "";
            // 
            // calBReciprocalLO
            // 
            this.calBReciprocalLO.Location = new System.Drawing.Point(6, 99);
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.MicrostripInfoGroupBox);
            this.scrollablePanel.Size = new System.Drawing.Size(873, 743);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedanceLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.applyButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedancePE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.cancelButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.calBGrpBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.testPortGroupBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.calAGrpBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.MicrostripInfoGroupBox, 0);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(873, 743);
            this.toolStripContainer.Size = new System.Drawing.Size(873, 743);
            // 
            // MicrostripInfoGroupBox
            // 
            this.MicrostripInfoGroupBox.Controls.Add(this.microstripKitSel);
            this.MicrostripInfoGroupBox.Controls.Add(this.microstripKitLabel);
            this.MicrostripInfoGroupBox.Controls.Add(this.microstripInfoButton);
            this.MicrostripInfoGroupBox.Location = new System.Drawing.Point(442, 2);
            this.MicrostripInfoGroupBox.Name = "MicrostripInfoGroupBox";
            this.MicrostripInfoGroupBox.Size = new System.Drawing.Size(305, 35);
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
            this.microstripKitSel.Location = new System.Drawing.Point(86, 10);
            this.microstripKitSel.Name = "microstripKitSel";
            this.microstripKitSel.Size = new System.Drawing.Size(110, 21);
            this.microstripKitSel.TabIndex = 31;
            this.microstripKitSel.SelectedIndexChanged += new System.EventHandler(this.microstripKitSel_SelectedIndexChanged);
            // 
            // microstripKitLabel
            // 
            this.microstripKitLabel.AutoSize = true;
            this.microstripKitLabel.Location = new System.Drawing.Point(6, 14);
            this.microstripKitLabel.Name = "microstripKitLabel";
            this.microstripKitLabel.Size = new System.Drawing.Size(67, 13);
            this.microstripKitLabel.TabIndex = 33;
            this.microstripKitLabel.Text = "Microstrip Kit";
            // 
            // microstripInfoButton
            // 
            this.microstripInfoButton.Location = new System.Drawing.Point(202, 10);
            this.microstripInfoButton.Name = "microstripInfoButton";
            this.microstripInfoButton.Size = new System.Drawing.Size(91, 23);
            this.microstripInfoButton.TabIndex = 32;
            this.microstripInfoButton.Text = "Microstrip Info";
            this.microstripInfoButton.UseVisualStyleBackColor = true;
            this.microstripInfoButton.Click += new System.EventHandler(this.microstripInfoButton_Click);
            // 
            // TwoPortWFourPortMicrostripMSSSTDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(873, 743);
            this.Name = "TwoPortWFourPortMicrostripMSSSTDlg";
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
            this.MicrostripInfoGroupBox.ResumeLayout(false);
            this.MicrostripInfoGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
    }
    
}
