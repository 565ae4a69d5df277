/*
 * Adds a microstrip calibration kit selector to the coaxial four-port MSSS setup dialog it derives
 * from. The chosen kit is held in MicrostripKitId: UpdateThisForm reads it from MTCalibrator, and
 * UpdateMTVariables writes it back. The combo box is filled from Connector and maps between kit
 * ids and list positions. The info button passes the current kit to a predefined-kit dialog or to
 * the user-defined kit dialog. When the user-defined dialog raises ValueChangedEvent, the
 * connector and microstrip lists are rebuilt.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolriFen.Events;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class FourPortCalMicrostripMSSSTDlg : FourPortCalCoaxialMSSSTDlg
    {
        private Button microstripInfoButton;
        private ComboBox microstripKitSel;
        private Label microstripKitLabel;
        /// <summary>
        /// Starts as Mil10 and keeps that value until UpdateThisForm copies the calibrator's kit or
        /// the user picks another entry.
        /// </summary>
        private CalKitConst.MicrostripKitId MicrostripKitId = CalKitConst.MicrostripKitId.Mil10;

        private System.ComponentModel.IContainer components = null;

        public FourPortCalMicrostripMSSSTDlg()
        {
            InitializeComponent();
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            // The removal branch works with a new delegate because delegates compare equal when
            // their target and method match, so passing false detaches what passing true attached.
            if (subscribe)
            {
                ((UserDefineMicrostripDlg)DialogCollections["UserDefineMcrstrpDialog"]).ValueChangedEvent += new ValueChangedEventHandler(FourPortCalMicrostripMSSSTDlg_ValueChangedEvent);
            }
            else
            {
                ((UserDefineMicrostripDlg)DialogCollections["UserDefineMcrstrpDialog"]).ValueChangedEvent -= new ValueChangedEventHandler(FourPortCalMicrostripMSSSTDlg_ValueChangedEvent);
            }
        }

        private void FourPortCalMicrostripMSSSTDlg_ValueChangedEvent(object sender, ValueChangedEventArg e)
        {
            UpdateConnectorInfo();
            UpdateMicrostripInfo();
        }

        private void UpdateMicrostripInfo()
        {
            // Clearing first stops repeated refreshes from adding the list twice, and it replaces
            // the designer's placeholder entries.
            microstripKitSel.Items.Clear();
            microstripKitSel.Items.AddRange(Connector.getMicrostripKitList());

            // Setting Text on this drop-down list selects the matching item, which raises
            // SelectedIndexChanged and decodes the index back into MicrostripKitId.
            microstripKitSel.Text = Connector.EncodeMicrostripKit(MicrostripKitId);
        }

        protected override void UpdateMTVariables()
        {
            base.UpdateMTVariables();

            //MicroStrip
            MTCalibrator.MicrostripKitId = MicrostripKitId;
        }

        protected override void UpdateThisForm()
        {
            //MicroStrip
            MicrostripKitId = MTCalibrator.MicrostripKitId;

            // The kit id is read from the calibrator first, so the refresh below shows the
            // calibrator's kit and not this form's earlier choice.
            base.UpdateThisForm();
            UpdateMicrostripInfo();
        }

        private void microstripInfoButton_Click(object sender, EventArgs e)
        {
            // Positions below userDefineStartIndexMicrostripKit count as predefined kits. A
            // SelectedIndex of -1, meaning nothing is selected, also takes this branch.
            if (microstripKitSel.SelectedIndex < Connector.userDefineStartIndexMicrostripKit)
            {
                //predefined kit
                //load the predefined microstrip kit for displaying
                subDialogName = "McrstrpInfoDialog";
                ((MicrostripInfoDlg)DialogCollections[subDialogName]).MicrostripKitId = MicrostripKitId;

            }
            else
            {
                //user define microstrip kit
                subDialogName = "UserDefineMcrstrpDialog";

                //load kit
                ((UserDefineMicrostripDlg)DialogCollections[subDialogName]).MicrostripKitId = MicrostripKitId;

            }


            // The base handler receives the subDialogName set in the branch above.
            changeDialog_Click(sender, e);
        }

        private void microstripKitSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The kit id follows the list position through Connector, so both depend on the same
            // ordering.
            MicrostripKitId = Connector.DecodeMicrostripKit(microstripKitSel.SelectedIndex);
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
            this.microstripInfoButton = new System.Windows.Forms.Button();
            this.microstripKitSel = new System.Windows.Forms.ComboBox();
            this.microstripKitLabel = new System.Windows.Forms.Label();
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
            // MSSSTableControl
            // 
            this.MSSSTableControl.Location = new System.Drawing.Point(2, 15);
            this.MSSSTableControl.Size = new System.Drawing.Size(787, 384);
            // 
            // refImpedancePE
            // 
            this.refImpedancePE.Location = new System.Drawing.Point(153, 4);
            // 
            // refImpedanceLabel
            // 
            this.refImpedanceLabel.Location = new System.Drawing.Point(22, 4);
            // 
            // testPortGroupBox
            // 
            this.testPortGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.testPortGroupBox.Size = new System.Drawing.Size(791, 401);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(364, 720);
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(278, 720);
            // 
            // selectDirGrpBox
            // 
            this.selectDirGrpBox.Location = new System.Drawing.Point(22, 26);
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.microstripInfoButton);
            this.scrollablePanel.Controls.Add(this.microstripKitSel);
            this.scrollablePanel.Controls.Add(this.microstripKitLabel);
            this.scrollablePanel.Size = new System.Drawing.Size(845, 770);
            this.scrollablePanel.Controls.SetChildIndex(this.microstripKitLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.microstripKitSel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.microstripInfoButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedancePE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.selectDirGrpBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.applyButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.cancelButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.testPortGroupBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.calALoadTypeGrpBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedanceLabel, 0);
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(845, 770);
            this.toolStripContainer.Size = new System.Drawing.Size(845, 770);
            // 
            // microstripInfoButton
            // 
            this.microstripInfoButton.Location = new System.Drawing.Point(721, 3);
            this.microstripInfoButton.Name = "microstripInfoButton";
            this.microstripInfoButton.Size = new System.Drawing.Size(91, 23);
            this.microstripInfoButton.TabIndex = 32;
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
            this.microstripKitSel.Location = new System.Drawing.Point(584, 4);
            this.microstripKitSel.Name = "microstripKitSel";
            this.microstripKitSel.Size = new System.Drawing.Size(119, 21);
            this.microstripKitSel.TabIndex = 31;
            this.microstripKitSel.SelectedIndexChanged += new System.EventHandler(this.microstripKitSel_SelectedIndexChanged);
            // 
            // microstripKitLabel
            // 
            this.microstripKitLabel.AutoSize = true;
            this.microstripKitLabel.Location = new System.Drawing.Point(511, 7);
            this.microstripKitLabel.Name = "microstripKitLabel";
            this.microstripKitLabel.Size = new System.Drawing.Size(67, 13);
            this.microstripKitLabel.TabIndex = 30;
            this.microstripKitLabel.Text = "Microstrip Kit";
            // 
            // FourPortCalMicrostripMSSSTDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(845, 770);
            this.Name = "FourPortCalMicrostripMSSSTDlg";
            this.Text = "Four Port Cal Setup( MSSS, Microstrip)";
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
    }
}
