/*
 * Adds a microstrip kit choice to the one-port coaxial MSSST dialog this class inherits. The
 * chosen kit is held in a field. UpdateThisForm loads it from MTCalibrator, the combo box changes
 * it, and UpdateMTVariables writes it back. The info button opens one of two sub-dialogs, chosen
 * by whether the selected index is a built-in kit or a user-defined one, and hands that dialog the
 * current kit id. When the user-defined dialog reports a change, the connector info is refreshed
 * and the kit list is rebuilt.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using static AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst;

using SolriFen.Events;


namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class OnePortMicrostripMSSSTDlg : OnePortCoaxialMSSSTDlg
    {
        /// <summary>
        /// Default kit until UpdateThisForm replaces it with the calibrator's value.
        /// </summary>
        private MicrostripKitId MicrostripKitId = MicrostripKitId.MICROSTRIP_CKIT_10MIL;

        public OnePortMicrostripMSSSTDlg()
        {
            InitializeComponent();
        }


        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            // Adding and removing must stay paired, or the handler runs once per extra
            // subscription; the cast assumes the collection holds a UserDefineMicrostripDlg under
            // this key.
            if (subscribe)
            {
                ((UserDefineMicrostripDlg)DialogCollections["UserDefineMcrstrpDialog"]).ValueChangedEvent +=
                    OnePortMicrostripMSSSTDlg_ValueChangedEvent;
            }
            else
            {
                ((UserDefineMicrostripDlg)DialogCollections["UserDefineMcrstrpDialog"]).ValueChangedEvent -=
                    OnePortMicrostripMSSSTDlg_ValueChangedEvent;
            }
        }

        void OnePortMicrostripMSSSTDlg_ValueChangedEvent(object sender, ValueChangedEventArg e)
        {
            UpdateConnectorInfo();
            // The kit list is rebuilt so that edits made in the user-defined dialog show in the
            // combo box.
            UpdateMicrostripInfo();
        }

        private void microstripKitSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the field changes here; MTCalibrator sees the new kit only when
            // UpdateMTVariables runs.
            MicrostripKitId = Connector.DecodeMicrostripKit(microstripKitSel.SelectedIndex);
        }

        private void microstripInfoButton_Click(object sender, EventArgs e)
        {
            // Indices below the user-define start index are built-in kits and open the info
            // dialog; the rest open the editable dialog.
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

            // subDialogName and the kit id are set before the inherited handler runs.
            changeDialog_Click(sender, e);
        }

        private void UpdateMicrostripInfo()
        {
            // Clearing first keeps entries from doubling, and setting Text afterwards reselects
            // the current kit by its encoded name.
            microstripKitSel.Items.Clear();
            microstripKitSel.Items.AddRange(Connector.getMicrostripKitList());
            microstripKitSel.Text = Connector.EncodeMicrostripKit(MicrostripKitId);
        }

        protected override void UpdateThisForm()
        {
            // The kit id is read from the calibrator first, so the rebuilt list selects the stored
            // kit.
            MicrostripKitId = MTCalibrator.MicrostripKitId;
            base.UpdateThisForm();

            UpdateMicrostripInfo();
        }

        protected override void UpdateMTVariables()
        {
            try
            {
                base.UpdateMTVariables();
                // The kit id is written only if the base update did not throw; any failure is
                // logged, and SendCommit is set either way.
                MTCalibrator.MicrostripKitId = MicrostripKitId;
            }

            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in updating OnePortMicrostripMSSSTDlg params: " + ex.Message);
            }

            finally
            {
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.microstripKitLabel = new System.Windows.Forms.Label();
            this.microstripInfoButton = new System.Windows.Forms.Button();
            this.microstripKitSel = new System.Windows.Forms.ComboBox();
            this.MicrostripInfoGroupBox = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
            this.SelectPortsGrpBox.SuspendLayout();
            this.selectPortPanel.SuspendLayout();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.MicrostripInfoGroupBox.SuspendLayout();
            this.SuspendLayout();
            //
            // scrollablePanel
            //
            this.scrollablePanel.Controls.Add(this.MicrostripInfoGroupBox);
            this.scrollablePanel.Size = new System.Drawing.Size(855, 587);
            this.scrollablePanel.Controls.SetChildIndex(this.MSSSTableControl, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedanceLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.applyButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedancePE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.cancelButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.selectPortPanel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.MicrostripInfoGroupBox, 0);
            //
            // toolStripContainer.ContentPanel
            //
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(855, 587);
            this.toolStripContainer.Size = new System.Drawing.Size(855, 587);
            //
            // microstripKitLabel
            //
            this.microstripKitLabel.AutoSize = true;
            this.microstripKitLabel.Location = new System.Drawing.Point(6, 46);
            this.microstripKitLabel.Name = "microstripKitLabel";
            this.microstripKitLabel.Size = new System.Drawing.Size(67, 13);
            this.microstripKitLabel.TabIndex = 33;
            this.microstripKitLabel.Text = "Microstrip Kit";
            //
            // microstripInfoButton
            //
            this.microstripInfoButton.Location = new System.Drawing.Point(276, 38);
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
            this.microstripKitSel.Location = new System.Drawing.Point(157, 38);
            this.microstripKitSel.Name = "microstripKitSel";
            this.microstripKitSel.Size = new System.Drawing.Size(110, 21);
            this.microstripKitSel.TabIndex = 31;
            this.microstripKitSel.SelectedIndexChanged += new System.EventHandler(this.microstripKitSel_SelectedIndexChanged);
            //
            // MicrostripInfoGroupBox
            //
            this.MicrostripInfoGroupBox.Controls.Add(this.microstripKitSel);
            this.MicrostripInfoGroupBox.Controls.Add(this.microstripKitLabel);
            this.MicrostripInfoGroupBox.Controls.Add(this.microstripInfoButton);
            this.MicrostripInfoGroupBox.Location = new System.Drawing.Point(372, 35);
            this.MicrostripInfoGroupBox.Name = "MicrostripInfoGroupBox";
            this.MicrostripInfoGroupBox.Size = new System.Drawing.Size(446, 102);
            this.MicrostripInfoGroupBox.TabIndex = 34;
            this.MicrostripInfoGroupBox.TabStop = false;
            this.MicrostripInfoGroupBox.Text = "Microstrip Info";
            //
            // OnePortMicrostripMSSSTDlg
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(855, 587);
            this.Name = "OnePortMicrostripMSSSTDlg";
            this.Text = "OnePortMicrostripMSSSTDlg";
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).EndInit();
            this.SelectPortsGrpBox.ResumeLayout(false);
            this.SelectPortsGrpBox.PerformLayout();
            this.selectPortPanel.ResumeLayout(false);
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

        private Label microstripKitLabel;
        private Button microstripInfoButton;
        private ComboBox microstripKitSel;
        private GroupBox MicrostripInfoGroupBox;
        private System.ComponentModel.IContainer components = null;
    }
}
