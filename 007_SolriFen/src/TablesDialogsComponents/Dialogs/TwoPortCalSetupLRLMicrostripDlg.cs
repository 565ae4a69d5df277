/*
 * Adds a microstrip kit choice to the coaxial LRL/LRM calibration setup dialog. The chosen kit is
 * kept in MicrostripKitId. updateThisForm loads it from MTCalibrator and rebuilds the kit list
 * through Connector, and updateMTVariables writes it back. Picking a list entry decodes the index
 * into a kit id. The info button opens either the built-in kit dialog or the user-defined kit
 * dialog, and changes made in the user-defined dialog rebuild the list through ValueChangedEvent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using SolriFen.Events;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public partial class TwoPortCalSetupLRLMicrostripDlg : SolriFen.TablesDialogsComponents.Dialogs.TwoPortCalSetupLRLCoaxialDlg
    {

        /// <summary>
        /// Current kit selection, held between calibrator loads, combo changes and the write-back
        /// in updateMTVariables.
        /// </summary>
        private CalKitConst.MicrostripKitId MicrostripKitId = default(CalKitConst.MicrostripKitId);
        private ConnectorList Connector;
        private System.Windows.Forms.Button microstripInfoButton;
        private System.Windows.Forms.ComboBox microstripKitSel;
        private System.Windows.Forms.Label microstripKitLabel;
        private System.ComponentModel.IContainer components = null;
        

        public TwoPortCalSetupLRLMicrostripDlg()
            : base()
        {
            InitializeComponent();
            
            // Aliases the base dialog's m_Connector, so both classes work on the same connector
            // list object.
            Connector = this.m_Connector;
        }

        private void microstripInfoButton_Click(object sender, EventArgs e)
        {
            // Indices below userDefineStartIndexMicrostripKit open the built-in kit info dialog,
            // and the rest open the editable one. For example, with a start index of 3, index 2
            // opens McrstrpInfoDialog and index 3 opens UserDefineMcrstrpDialog. A SelectedIndex
            // of -1 also takes the first branch.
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

            // The chosen sub-dialog already holds the current kit id when the base switch runs.
            changeDialog_Click(sender, e);
        }

        protected override void changeDialog_Click(object sender, EventArgs e)
        {
            base.changeDialog_Click(sender, e);
        }

        private void MicrostripKitSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Turns a list position into a kit id; EncodeMicrostripKit in updateConnectorInfo
            // turns the id back into display text.
            MicrostripKitId = Connector.DecodeMicrostripKit(microstripKitSel.SelectedIndex);
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            // Subscribe and unsubscribe calls must stay paired, or the refresh handler runs once
            // per extra subscription.
            if (subscribe)
                ((UserDefineMicrostripDlg)DialogCollections["UserDefineMcrstrpDialog"]).ValueChangedEvent += TwoPortCalSetupLRLMicrostripDlg_ValueChangedEvent;
            else
                ((UserDefineMicrostripDlg)DialogCollections["UserDefineMcrstrpDialog"]).ValueChangedEvent -= TwoPortCalSetupLRLMicrostripDlg_ValueChangedEvent;
        }

        void TwoPortCalSetupLRLMicrostripDlg_ValueChangedEvent(object sender, ValueChangedEventArg e)
        {
            updateConnectorInfo();
        }

        protected override void updateThisForm()
        {
            
            // Connector needs the calibrator before updateConnectorInfo asks it for the kit list.
            Connector.MTCalibrator = this.MTCalibrator;

            // The kit id is loaded before the list is rebuilt, so the combo shows the calibrator's
            // kit.
            MicrostripKitId = this.MTCalibrator.MicrostripKitId;
            

            updateConnectorInfo();
            base.updateThisForm();
        }


        private void updateConnectorInfo()
        {
            // Replaces the designer's fixed items with the connector's current names. Setting Text
            // selects the matching entry, which can raise SelectedIndexChanged and decode the id
            // again.
            microstripKitSel.Items.Clear();
            microstripKitSel.Items.AddRange(Connector.getMicrostripKitList());
            microstripKitSel.Text = Connector.EncodeMicrostripKit(MicrostripKitId);
            

        }

        protected override void updateMTVariables()
        {
            try
            {
                // Any exception from this step or from the base update is logged and not rethrown.
                this.MTCalibrator.MicrostripKitId = MicrostripKitId;


                base.updateMTVariables();
            }
            catch (Exception Ex)
            {
                WriteErrorToEventLog("Error in updating TwoPortLRLMicrostrip: " + Ex.Message);
            }
        }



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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.microstripKitLabel = new System.Windows.Forms.Label();
            this.microstripInfoButton = new System.Windows.Forms.Button();
            this.microstripKitSel = new System.Windows.Forms.ComboBox();
            this.referencePlanLocationGroupBox.SuspendLayout();
            this.reflectionComponentGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LossFreqPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LineLossPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LineLengthPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device4LineLengthPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LineLengthPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device2LineLengthPE)).BeginInit();
            this.bandBreakPointGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LossFreqPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LineLossPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.defineOwnValuePE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthPE)).BeginInit();
            this.LineMatchDeviceGroupBox.SuspendLayout();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // referencePlanLocationGroupBox
            // 
            this.referencePlanLocationGroupBox.TabIndex = 4;
            // 
            // reflectionComponentGroupBox
            // 
            this.reflectionComponentGroupBox.TabIndex = 6;
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(334, 543);
            this.cancelButton.TabIndex = 8;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(228, 543);
            this.okButton.TabIndex = 7;
            // 
            // LineMatchDeviceGroupBox
            // 
            this.LineMatchDeviceGroupBox.TabIndex = 5;
            this.LineMatchDeviceGroupBox.Text = "Band Defintion";
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.microstripKitLabel);
            this.scrollablePanel.Controls.Add(this.microstripInfoButton);
            this.scrollablePanel.Controls.Add(this.microstripKitSel);
            this.scrollablePanel.Size = new System.Drawing.Size(652, 558);
            this.scrollablePanel.Controls.SetChildIndex(this.referencePlanLocationGroupBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedanceLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedancePE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.okButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.cancelButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.reflectionComponentGroupBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.LineMatchDeviceGroupBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.microstripKitSel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.microstripInfoButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.microstripKitLabel, 0);
            // 
            // toolStripContainer
            // 
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(652, 558);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(652, 583);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // microstripKitLabel
            // 
            this.microstripKitLabel.AutoSize = true;
            this.microstripKitLabel.Location = new System.Drawing.Point(331, 19);
            this.microstripKitLabel.Name = "microstripKitLabel";
            this.microstripKitLabel.Size = new System.Drawing.Size(67, 13);
            this.microstripKitLabel.TabIndex = 0;
            this.microstripKitLabel.Text = "Microstrip Kit";
            // 
            // microstripInfoButton
            // 
            this.microstripInfoButton.Location = new System.Drawing.Point(533, 14);
            this.microstripInfoButton.Name = "microstripInfoButton";
            this.microstripInfoButton.Size = new System.Drawing.Size(85, 23);
            this.microstripInfoButton.TabIndex = 3;
            this.microstripInfoButton.Text = "Microstrip Info";
            this.microstripInfoButton.UseVisualStyleBackColor = true;
            this.microstripInfoButton.Click += new System.EventHandler(this.microstripInfoButton_Click);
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
            this.microstripKitSel.Location = new System.Drawing.Point(404, 16);
            this.microstripKitSel.Name = "microstripKitSel";
            this.microstripKitSel.Size = new System.Drawing.Size(123, 21);
            this.microstripKitSel.TabIndex = 2;
            this.microstripKitSel.SelectedIndexChanged += new System.EventHandler(this.MicrostripKitSel_SelectedIndexChanged);
            // 
            // TwoPortCalSetupLRLMicrostripDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(652, 583);
            this.Name = "TwoPortCalSetupLRLMicrostripDlg";
            this.Text = "Two Port Cal Setup (LRL/LRM, Microstrip)";
            this.referencePlanLocationGroupBox.ResumeLayout(false);
            this.referencePlanLocationGroupBox.PerformLayout();
            this.reflectionComponentGroupBox.ResumeLayout(false);
            this.reflectionComponentGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LossFreqPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LineLossPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LineLengthPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device4LineLengthPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LineLengthPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device2LineLengthPE)).EndInit();
            this.bandBreakPointGroupBox.ResumeLayout(false);
            this.bandBreakPointGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LossFreqPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LineLossPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.defineOwnValuePE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthPE)).EndInit();
            this.LineMatchDeviceGroupBox.ResumeLayout(false);
            this.LineMatchDeviceGroupBox.PerformLayout();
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
