/*
 * Adds a microstrip kit picker to the coaxial four-port mTRL setup dialog, and the chosen kit sets
 * the effective dielectric value. The kit id is read from MTCalibrator when the form refreshes.
 * The combo box or the info button changes it, and UpdateMTVariables writes it back. Standard kits
 * below the user-defined start index open an info dialog and the others open the user-define
 * dialog. That dialog's value-changed event rebuilds the kit list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic.PostProcessing.Calibration;
namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class FourPortCalMTRLMicrostripDlg : FourPortCalMTRLCoaxialDlg
    {
        /// <summary>
        /// The getter runs on each access, so every lookup goes through the calibrator's current
        /// kit collection, indexed by MicrostripKitId.
        /// </summary>
        private IMicrostripKitCollection kitInfo
        {
            get { return MTCalibrator.CalKitAccess.MicrostripKits; }
        }

        private System.Windows.Forms.Label microstripKitLabel;

        private System.Windows.Forms.ComboBox microstripKitSel;

        private System.Windows.Forms.Button microstripInfoButton;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Starts at the first enum value. UpdateThisForm, UpdateNonCalSpecificParams and the combo
        /// selection handler each overwrite it.
        /// </summary>
        private CalKitConst.MicrostripKitId MicrostripKitId = (CalKitConst.MicrostripKitId)(0);

        private readonly ConnectorList Connector = new ConnectorList();

        public FourPortCalMTRLMicrostripDlg()
        {

            InitializeComponent();

            UpdateEffectiveMTRLNote();

            this.Text = "Four Port Cal Setup (mTRL, Microstrip)";
        }

        private void UpdateEffectiveMTRLNote()
        {
            EffectiveLengthNoteCalA.Visible = true;
            EffectiveLengthNoteCalB.Visible = true;
            EffectiveLengthNoteCalA.Text = "(Defined using effective permittivity)";
            EffectiveLengthNoteCalB.Text = "(Defined using effective permittivity)";
        }

        /// <summary>
        /// SubscribeEvents attaches this to the user-define dialog, so the kit names are reloaded
        /// after that dialog reports a change.
        /// </summary>
        private void FourPortCalMTRLMicrostripDlg_ValueChangedEvent(object sender, Events.ValueChangedEventArg e)
        {
            UpdateConnectorInfo();
        }

        private void UpdateConnectorInfo()
        {
            // Replaces the designer's fixed names with Connector's list. Setting Text on this
            // DropDownList combo reselects the current kit by its encoded name, which can fire the
            // selection handler.
            microstripKitSel.Items.Clear();
            microstripKitSel.Items.AddRange((object[])Connector.getMicrostripKitList());
            microstripKitSel.Text = Connector.EncodeMicrostripKit(this.MicrostripKitId);
        }

        protected override void restoreDefaultBtn_Click(object sender, EventArgs e)
        {
            base.restoreDefaultBtn_Click(sender, e);

            // Index zero is the first standard kit; setting it fires the selection handler, which
            // resets the permittivity too. With that kit already selected nothing fires, so the
            // permittivity is reset here as well.
            microstripKitSel.SelectedIndex = 0;
            SetDielectricValuebyMicrostripKitSelection();
        }

        protected override void SubscribeEvents(Boolean subscribe)
        {
            base.SubscribeEvents(subscribe);

            // Removal works with a new delegate instance because delegates compare equal by target
            // and method, so subscribe and unsubscribe calls must stay paired.
            if (subscribe)
            {
                ((UserDefineMicrostripDlg)DialogCollections["UserDefineMcrstrpDialog"]).ValueChangedEvent += new ValueChangedEventHandler(FourPortCalMTRLMicrostripDlg_ValueChangedEvent);
            }
            else
            {
                ((UserDefineMicrostripDlg)DialogCollections["UserDefineMcrstrpDialog"]).ValueChangedEvent -= new ValueChangedEventHandler(FourPortCalMTRLMicrostripDlg_ValueChangedEvent);
            }
        }

        private void microstripInfoButton_Click(object sender, EventArgs e)
        {
            // Both branches hand the current kit id to the chosen sub-dialog before
            // changeDialog_Click shows it.
            if (microstripKitSel.SelectedIndex < Connector.userDefineStartIndexMicrostripKit)
            {
                subDialogName = "McrstrpInfoDialog";
                ((MicrostripInfoDlg)(DialogCollections[subDialogName])).MicrostripKitId = this.MicrostripKitId;
            }
            else
            {
                subDialogName = "UserDefineMcrstrpDialog";
                ((UserDefineMicrostripDlg)(DialogCollections[subDialogName])).MicrostripKitId = this.MicrostripKitId;
            }
            changeDialog_Click(sender, e);

            // Re-reads the dielectric after the sub-dialog, in case the kit's values were edited
            // there.
            SetDielectricValuebyMicrostripKitSelection();
        }

        protected override void UpdateThisForm()
        {
            // Connector and the kit id are set before UpdateConnectorInfo so the list and selected
            // name match the calibrator. The base refresh runs last.
            Connector.MTCalibrator = this.MTCalibrator;
            MicrostripKitId        = MTCalibrator.MicrostripKitId;

            UpdateConnectorInfo();

            base.UpdateThisForm();
        }

        protected override void UpdateNonCalSpecificParams()
        {
            base.UpdateNonCalSpecificParams();
            MicrostripKitId = MTCalibrator.MicrostripKitId;
        }

        protected override void UpdateMTVariables()
        {
            try
            {
                // The kit id is stored before the base class pushes the remaining settings. An
                // exception from either step is written to the event log and does not propagate.
                MTCalibrator.MicrostripKitId = MicrostripKitId;
                base.UpdateMTVariables();
            }
            catch (Exception ex)
            {
                String errMessage = "Error in updating FourPortCalMTRLMicrostripDlg: " + ex.Message;
                WriteErrorToEventLog(errMessage);
            }
        }


        private void SetDielectricValuebyMicrostripKitSelection()
        {
            // Skipped during initialization, so populating the form does not overwrite the stored
            // dielectric with the kit's value.
            if (!isInitialization)
            {
                dielectricPE.Value = Convert.ToDecimal(kitInfo[MicrostripKitId].EffectiveDielectric);
            }
        }

        private void MicrostripKitSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Maps the combo index to a kit id, which the dielectric lookup below then uses.
            MicrostripKitId = Connector.DecodeMicrostripKit(microstripKitSel.SelectedIndex);
            SetDielectricValuebyMicrostripKitSelection();
        }

        
        #region COMPONENTS
        
        
        
        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer creates it, so it is disposed only when it
            // exists and only on an explicit dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Setting child index 0 in turn leaves the last control set, the info button, at the front
        /// of the z-order. UpdateConnectorInfo replaces the 35 designer entries at runtime.
        /// </summary>
        private void InitializeComponent()
        {
            this.microstripKitLabel = new System.Windows.Forms.Label();
            this.microstripKitSel = new System.Windows.Forms.ComboBox();
            this.microstripInfoButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
            this.fullCalConfigGrpBox.SuspendLayout();
            this.calAGrpBox.SuspendLayout();
            this.lineRepresentationAGrpBox.SuspendLayout();
            this.referencePlanLocationGrpBoxCalA.SuspendLayout();
            this.calBGrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dielectricPE)).BeginInit();
            this.lineRepresentationBGrpBox.SuspendLayout();
            this.referencePlanLocationGrpBoxCalB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthCalAPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthCalAPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthCalBPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthCalBPE)).BeginInit();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();

            // 
            // scrollablePanel
            // 
           
            this.scrollablePanel.Controls.Add(this.microstripInfoButton);
            this.scrollablePanel.Controls.Add(this.microstripKitSel);
            this.scrollablePanel.Controls.Add(this.microstripKitLabel);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedancePE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.dielectricLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.dielectricPE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.okButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.button1, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.fullCalConfigGrpBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedanceLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.microstripKitLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.microstripKitSel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.microstripInfoButton, 0);
           
            // 
            // microstripKitLabel
            // 
            this.microstripKitLabel.AutoSize = true;
            this.microstripKitLabel.Location = new System.Drawing.Point(547, 15);
            this.microstripKitLabel.Name = "microstripKitLabel";
            this.microstripKitLabel.Size = new System.Drawing.Size(67, 13);
            this.microstripKitLabel.TabIndex = 116;
            this.microstripKitLabel.Text = "Microstrip Kit";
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
            this.microstripKitSel.Location = new System.Drawing.Point(620, 10);
            this.microstripKitSel.Name = "microstripKitSel";
            this.microstripKitSel.Size = new System.Drawing.Size(119, 21);
            this.microstripKitSel.TabIndex = 117;
            this.microstripKitSel.SelectedIndexChanged += new System.EventHandler(this.MicrostripKitSel_SelectedIndexChanged);
            // 
            // microstripInfoButton
            // 
            this.microstripInfoButton.Location = new System.Drawing.Point(759, 10);
            this.microstripInfoButton.Name = "microstripInfoButton";
            this.microstripInfoButton.Size = new System.Drawing.Size(91, 23);
            this.microstripInfoButton.TabIndex = 118;
            this.microstripInfoButton.Text = "Microstrip Info";
            this.microstripInfoButton.UseVisualStyleBackColor = true;
            this.microstripInfoButton.Click += new System.EventHandler(this.microstripInfoButton_Click);
            // 
            // FourPortCalMTRLMicrostripDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(934, 640);
            this.Name = "FourPortCalMTRLMicrostripDlg";
            this.Text = "FourPortCalMTRLMicrostripDlg";
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).EndInit();
            this.fullCalConfigGrpBox.ResumeLayout(false);
            this.calAGrpBox.ResumeLayout(false);
            this.lineRepresentationAGrpBox.ResumeLayout(false);
            this.lineRepresentationAGrpBox.PerformLayout();
            this.referencePlanLocationGrpBoxCalA.ResumeLayout(false);
            this.referencePlanLocationGrpBoxCalA.PerformLayout();
            this.calBGrpBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dielectricPE)).EndInit();
            this.lineRepresentationBGrpBox.ResumeLayout(false);
            this.lineRepresentationBGrpBox.PerformLayout();
            this.referencePlanLocationGrpBoxCalB.ResumeLayout(false);
            this.referencePlanLocationGrpBoxCalB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthCalAPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthCalAPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthCalBPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthCalBPE)).EndInit();
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion COMPONENTS

    }
}
