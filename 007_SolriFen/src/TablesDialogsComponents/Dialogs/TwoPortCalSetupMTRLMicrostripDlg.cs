/*
 * Extends the coaxial mTRL two-port calibration setup dialog with a microstrip kit selector, a
 * label and an info button. The kit state lives in MicrostripKitId. UpdateThisForm loads it from
 * MTCalibrator before the base form update, the combo box shows it through Connector's encode and
 * decode calls, and UpdateMTVariables writes it back before the base writes its own values.
 * Choosing a kit sets the dielectric field from the calibrator's microstrip kit collection. The
 * info button hands the selected kit id to either an info sub-dialog or a user-defined sub-dialog,
 * and edits in the user-defined one refresh the kit list through its ValueChangedEvent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SolriFen.TablesDialogsComponents.Dialogs;


using AC_MiddleTierPublic.PostProcessing.Calibration;



namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class TwoPortCalSetupMTRLMicrostripDlg : TwoPortCalSetupMTRLCoaxialDlg
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Converts between combo-box positions, kit ids and display names; UpdateThisForm hands it
        /// MTCalibrator before the list is refreshed.
        /// </summary>
        ConnectorList Connector = new ConnectorList();

        /// <summary>
        /// Kit id the dialog currently holds; it is read from MTCalibrator in UpdateThisForm and
        /// written back in UpdateMTVariables.
        /// </summary>
        AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.MicrostripKitId MicrostripKitId = 0;

        ComboBox microstripKitSel;
        Label microstripKitLabel;
        Button microstripInfoButton;

        public TwoPortCalSetupMTRLMicrostripDlg() : base()
        {
            InitializeComponent();
            this.Text = "Two Port Cal Setup (mTRL, Microstrip)";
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
            this.microstripKitSel = new System.Windows.Forms.ComboBox();
            this.microstripKitLabel = new System.Windows.Forms.Label();
            this.microstripInfoButton = new System.Windows.Forms.Button();
            this.referencePlanLocationGroupBox.SuspendLayout();
            this.lineRepresentationGrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dielectricPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthPE)).BeginInit();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.microstripInfoButton);
            this.scrollablePanel.Controls.Add(this.microstripKitLabel);
            this.scrollablePanel.Controls.Add(this.microstripKitSel);
            this.scrollablePanel.Controls.SetChildIndex(this.trlLineDefTableControl, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.cancelButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.button1, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.restoreDefaultBtn, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.dielectricPE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.dielectricLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedancePE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedanceLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.lineRepresentationGrpBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.referencePlanLocationGroupBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.microstripKitSel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.microstripKitLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.microstripInfoButton, 0);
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
            "User Defined 8",
            "User Defined 9",
            "User Defined 10",
            "User Defined 11",
            "User Defined 12",
            "User Defined 13",
            "User Defined 14",
            "User Defined 15",
            "User Defined 16",
            "User Defined 17",
            "User Defined 18",
            "User Defined 19",
            "User Defined 20",
            "User Defined 21",
            "User Defined 22",
            "User Defined 23",
            "User Defined 24",
            "User Defined 25",
            "User Defined 26",
            "User Defined 27",
            "User Defined 28",
            "User Defined 29",
            "User Defined 30",
            "User Defined 31",
            "User Defined 32"});
            this.microstripKitSel.Location = new System.Drawing.Point(550, 13);
            this.microstripKitSel.Name = "microstripKitSel";
            this.microstripKitSel.Size = new System.Drawing.Size(123, 21);
            this.microstripKitSel.TabIndex = 119;
            this.microstripKitSel.SelectedIndexChanged += new System.EventHandler(this.MicrostripKitSel_SelectedIndexChanged);
            // 
            // microstripKitLabel
            // 
            this.microstripKitLabel.AutoSize = true;
            this.microstripKitLabel.Location = new System.Drawing.Point(477, 16);
            this.microstripKitLabel.Name = "microstripKitLabel";
            this.microstripKitLabel.Size = new System.Drawing.Size(67, 13);
            this.microstripKitLabel.TabIndex = 120;
            this.microstripKitLabel.Text = "Microstrip Kit";
            // 
            // microstripInfoButton
            // 
            this.microstripInfoButton.Location = new System.Drawing.Point(679, 11);
            this.microstripInfoButton.Name = "microstripInfoButton";
            this.microstripInfoButton.Size = new System.Drawing.Size(85, 23);
            this.microstripInfoButton.TabIndex = 121;
            this.microstripInfoButton.Text = "Microstrip Info";
            this.microstripInfoButton.UseVisualStyleBackColor = true;
            this.microstripInfoButton.Click += new System.EventHandler(this.microstripInfoButton_Click);
            // 
            // TwoPortCalSetupMTRLMicrostripDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(843, 589);
            this.Name = "TwoPortCalSetupTRLMicrostripDlg";
            this.Text = "TwoPortCalSetupTRLMicrostripDlg";
            this.referencePlanLocationGroupBox.ResumeLayout(false);
            this.referencePlanLocationGroupBox.PerformLayout();
            this.lineRepresentationGrpBox.ResumeLayout(false);
            this.lineRepresentationGrpBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dielectricPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthPE)).EndInit();
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);

        }

        public virtual void ChangeDialog(object sender, EventArgs e)
        {
            base.changeDialog_Click(sender, e);
        }

        #region event handlers

        /// <summary>
        /// Positions below userDefineStartIndexMicrostripKit are built-in kits and go to the info
        /// dialog; any later position goes to the user-defined dialog. The decoded kit id is set on
        /// the chosen dialog before ChangeDialog is called.
        /// </summary>
        private void microstripInfoButton_Click(object sender, EventArgs e)
        {
            if (microstripKitSel.SelectedIndex < Connector.userDefineStartIndexMicrostripKit)
            {
                subDialogName = "McrstrpInfoDialog";

                ((MicrostripInfoDlg)DialogCollections[subDialogName]).MicrostripKitId = Connector.DecodeMicrostripKit(microstripKitSel.SelectedIndex);

            }
            else
            {
                subDialogName = "UserDefineMcrstrpDialog";

                ((UserDefineMicrostripDlg)DialogCollections[subDialogName]).MicrostripKitId = Connector.DecodeMicrostripKit(microstripKitSel.SelectedIndex);
                
            }

            ChangeDialog(sender, e);
        }

        protected override void restoreDefaultBtn_Clicked(object sender, EventArgs e)
        {
            base.restoreDefaultBtn_Clicked(sender, e);
            // Runs after the base restore, so the kit choice is reset on top of the base defaults;
            // index 0 is the first kit in the list. The dielectric follows the kit even when that
            // kit was already selected and no SelectedIndexChanged comes.
            microstripKitSel.SelectedIndex = 0; // 10 mil kit
            SetDielectricValuebyMicrostripKitSelection();
        }

        #endregion

        /// <summary>
        /// Listens to the user-defined dialog's ValueChangedEvent only while this dialog is
        /// subscribed. Removing a newly built delegate works because delegate equality compares
        /// target and method.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                ((UserDefineMicrostripDlg)DialogCollections["UserDefineMcrstrpDialog"]).ValueChangedEvent += new ValueChangedEventHandler(TwoPortCalSetupTRLMicrostripDlg_ValueChangedEvent);
            }
            else
            {
                ((UserDefineMicrostripDlg)DialogCollections["UserDefineMcrstrpDialog"]).ValueChangedEvent -= new ValueChangedEventHandler(TwoPortCalSetupTRLMicrostripDlg_ValueChangedEvent);
            }
        }

        private void TwoPortCalSetupTRLMicrostripDlg_ValueChangedEvent(object sender, SolriFen.Events.ValueChangedEventArg e)
        {
            updateConnectorInfo();
        }
        #region overrides

        protected override void UpdateThisForm(AC_MiddleTierPublic.PostProcessing.Calibration.IMTRLCal MTRLPort)
        {
            // Connector needs the calibrator before updateConnectorInfo asks it for the kit list.
            // The kit id is loaded first so the refreshed list can show it.
            Connector.MTCalibrator = MTCalibrator;

            MicrostripKitId = MTCalibrator.MicrostripKitId;

            updateConnectorInfo();

            base.UpdateThisForm(MTRLPort);
        }

        /// <summary>
        /// The kit id is written before the base writes its values. An exception from either is
        /// logged rather than thrown.
        /// </summary>
        protected override void UpdateMTVariables()
        {
            try
            {
                MTCalibrator.MicrostripKitId = MicrostripKitId;

                base.UpdateMTVariables();
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in updating TwoPortMTRLMicrostrip: " + ex.Message);
            }
        }

        #endregion


        /// <summary>
        /// Rebuilds the list from Connector, replacing the designer's fixed entries, so kit names
        /// changed in the user-defined dialog appear. On a DropDownList, setting Text selects the
        /// matching item, which can raise SelectedIndexChanged and recompute the kit id and
        /// dielectric.
        /// </summary>
        private void updateConnectorInfo()
        {
            microstripKitSel.Items.Clear();
            microstripKitSel.Items.AddRange(Connector.getMicrostripKitList());
            microstripKitSel.Text = Connector.EncodeMicrostripKit(MicrostripKitId);
        }

        private void MicrostripKitSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            MicrostripKitId = Connector.DecodeMicrostripKit(microstripKitSel.SelectedIndex);

            SetDielectricValuebyMicrostripKitSelection();
        }

        /// <summary>
        /// Skipped while isInitialization is set, so loading the form does not replace the
        /// dielectric with the kit's value. The kit id indexes the calibrator's microstrip kit
        /// collection.
        /// </summary>
        private void SetDielectricValuebyMicrostripKitSelection()
        {
            if (! isInitialization)
            {
                dielectricPE.Value = Convert.ToDecimal(kitInfo[MicrostripKitId].EffectiveDielectric);
            }
        }
        
        #region private properties

        /// <summary>
        /// Read from MTCalibrator on each access, so it always reflects the calibrator's current
        /// kit access.
        /// </summary>
        private IMicrostripKitCollection kitInfo
        {
            get
            {
                return MTCalibrator.CalKitAccess.MicrostripKits;
            }
        }

        

        #endregion
    }
}
