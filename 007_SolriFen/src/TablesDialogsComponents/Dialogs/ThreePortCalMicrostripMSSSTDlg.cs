/*
 * Adds microstrip kit selection to the three-port MSSST dialog. A group box holds a kit combo and
 * an info button. The chosen index is decoded to a MicrostripKitId through the connector, and the
 * button opens either the kit info dialog or the user-defined kit dialog for that id. The id is
 * read from the calibrator when the form refreshes and written back after the inherited table
 * write. Changes in the user-defined microstrip dialog refresh the connector info and rebuild the
 * kit list.
 */
using System;
using System.Collections.Generic;
using SolriFen.TablesDialogsComponents.Dialogs.RFCalibration.UserControls;
using static AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst;
using System.Windows.Forms;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class ThreePortCalMicrostripMSSSTDlg : ThreePortCalCoaxialMSSSTDlg
    {
        /// <summary>
        /// Holds the selection until UpdateMTVariables stores it on the calibrator; it is replaced
        /// from the calibrator on each UpdateThisForm.
        /// </summary>
        private MicrostripKitId MicrostripKitId = MicrostripKitId.Microstrip10MilKit;

        // Required designer variable.
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox MicrostripInfoGroupBox;
        /// <summary>
        /// Its designer items are replaced by the connector's kit list in UpdateMicrostripInfo.
        /// </summary>
        private System.Windows.Forms.ComboBox microstripKitSel;
        private System.Windows.Forms.Label microstripKitLabel;
        private System.Windows.Forms.Button microstripInfoButton;

        public ThreePortCalMicrostripMSSSTDlg() : base()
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
            this.MicrostripInfoGroupBox = new System.Windows.Forms.GroupBox();
            this.microstripKitSel = new System.Windows.Forms.ComboBox();
            this.microstripKitLabel = new System.Windows.Forms.Label();
            this.microstripInfoButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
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
            this.MicrostripInfoGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // refImpedancePE
            // 
            this.refImpedancePE.Location = new System.Drawing.Point(413, 23);
            // 
            // refImpedanceLabel
            // 
            this.refImpedanceLabel.Location = new System.Drawing.Point(409, 7);
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.MicrostripInfoGroupBox);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedancePE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.selectThruGrpBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.applyButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.cancelButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.testPortGroupBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.loadTypeGrpBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.selectPortCalAGrpBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedanceLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.MicrostripInfoGroupBox, 0);
            // 
            // MicrostripInfoGroupBox
            // 
            this.MicrostripInfoGroupBox.Controls.Add(this.microstripKitSel);
            this.MicrostripInfoGroupBox.Controls.Add(this.microstripKitLabel);
            this.MicrostripInfoGroupBox.Controls.Add(this.microstripInfoButton);
            this.MicrostripInfoGroupBox.Location = new System.Drawing.Point(515, 10);
            this.MicrostripInfoGroupBox.Name = "MicrostripInfoGroupBox";
            this.MicrostripInfoGroupBox.Size = new System.Drawing.Size(305, 35);
            this.MicrostripInfoGroupBox.TabIndex = 35;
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
            this.microstripKitLabel.Location = new System.Drawing.Point(6, 15);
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
            // ThreePortCalMicrostripMSSSTDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(854, 729);
            this.Name = "ThreePortCalMicrostripMSSSTDlg";
            this.Text = "ThreePortCalMicrostripMSSSTDlg";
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
            this.picturePanel.ResumeLayout(false);
            this.picturePanel.PerformLayout();
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.MicrostripInfoGroupBox.ResumeLayout(false);
            this.MicrostripInfoGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion


        protected override void SubscribeEvents(bool subscribe)
        {
            // Base subscriptions are made first; the microstrip handler is detached with a new
            // delegate, which compares equal to the attached one.
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                ((UserDefineMicrostripDlg)DialogCollections["UserDefineMcrstrpDialog"]).ValueChangedEvent += new ValueChangedEventHandler(ThreePortCalMicrostripMSSSTDlg_ValueChangedEvent);
            }
            else
            {
                ((UserDefineMicrostripDlg)DialogCollections["UserDefineMcrstrpDialog"]).ValueChangedEvent -= new ValueChangedEventHandler(ThreePortCalMicrostripMSSSTDlg_ValueChangedEvent);
            }
        }

        void ThreePortCalMicrostripMSSSTDlg_ValueChangedEvent(object sender, Events.ValueChangedEventArg e)
        {
            // Connector info is refreshed before the kit list is rebuilt from the same connector.
            this.UpdateConnectorInfo();
            this.UpdateMicrostripInfo();
        }

        private void microstripInfoButton_Click(object sender, System.EventArgs e)
        {

            // Indexes below the connector's user-defined start index open the kit info dialog, and
            // higher ones open the user-defined kit dialog. For example, with a start index of 3,
            // "25 Mil Kit" at index 2 opens McrstrpInfoDialog.
            if (this.microstripKitSel.SelectedIndex < this.Connector.userDefineStartIndexMicrostripKit)
            {
                this.subDialogName = "McrstrpInfoDialog";

                ((MicrostripInfoDlg)this.DialogCollections[this.subDialogName]).MicrostripKitId = this.MicrostripKitId;
            }
            else
            {
                this.subDialogName = "UserDefineMcrstrpDialog";

                ((UserDefineMicrostripDlg)this.DialogCollections[this.subDialogName]).MicrostripKitId = this.MicrostripKitId;
            }

            // The kit id is handed to the chosen dialog before switching to it, so that dialog
            // opens on the selected kit.
            this.changeDialog_Click(sender, e);
        }


        private void microstripKitSel_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Only the local id changes here; the calibrator gets it on apply.
            this.MicrostripKitId = this.Connector.DecodeMicrostripKit(this.microstripKitSel.SelectedIndex);

        }

        private void UpdateMicrostripInfo()
        {
            this.microstripKitSel.Items.Clear();
            this.microstripKitSel.Items.AddRange(this.Connector.getMicrostripKitList());
            // On a drop-down list, setting Text selects the item with that exact name. When this
            // changes the selection, SelectedIndexChanged decodes the id back.
            this.microstripKitSel.Text = this.Connector.EncodeMicrostripKit(this.MicrostripKitId);

        }


        protected override void UpdateThisForm()
        {
            // Read before the base refresh so that UpdateMicrostripInfo shows the calibrator's
            // kit.
            this.MicrostripKitId = this.MTCalibrator.MicrostripKitId;

            base.UpdateThisForm();
            this.UpdateMicrostripInfo();
        }


        protected override void UpdateMTVariables()
        {
            try
            {
                base.UpdateMTVariables();
                // The base logs its own failures, so the kit id is written even when the table
                // write failed.
                this.MTCalibrator.MicrostripKitId = this.MicrostripKitId;
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in updating OnePortMicrostripMSSSTDlg params: " + ex.Message);
            }
            finally
            {
                // Set even when the write threw, so every apply requests a commit.
                SendCommit = true;
            }

        }

    }
}
