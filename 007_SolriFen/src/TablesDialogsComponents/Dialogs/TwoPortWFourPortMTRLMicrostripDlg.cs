/*
 * Extends the coaxial mTRL setup dialog with a microstrip kit selector, whose choice is kept in
 * MicrostripKitId and exchanged with the calibrator when the form and the middle tier are
 * synchronized. Picking a kit decodes the combo index into a kit id through Connector and, outside
 * initialization, copies that kit's effective dielectric into dielectricPE. The info button opens
 * either the kit info dialog or the user-defined kit dialog, chosen by the selected index. While
 * subscribed, value changes from the user-defined dialog rebuild the kit list.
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
using SolriFen.TablesDialogsComponents.Dialogs;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class TwoPortWFourPortMTRLMicrostripDlg : TwoPortWFourPortMTRLCoaxialDlg
    {
        private Label microstripKitLabel;
        private ComboBox microstripKitSel;
        private Button microstripInfoButton;
        /// <summary>
        /// Current kit. It is loaded from MTCalibrator in UpdateThisForm and
        /// UpdateNonCalSpecificParams, changed by the combo box, and written back in
        /// UpdateMTVariables.
        /// </summary>
        CalKitConst.MicrostripKitId MicrostripKitId = default(CalKitConst.MicrostripKitId);

        readonly ConnectorList Connector = new ConnectorList();

        /// <summary>
        /// Adds or removes the same handler method, so a subscribe followed by an unsubscribe
        /// leaves the user-defined dialog's event as it was.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                ((UserDefineMicrostripDlg)DialogCollections["UserDefineMcrstrpDialog"]).ValueChangedEvent +=
                    TwoPortWFourPortMTRLMicrostripDlg_ValueChangedEvent;
            }
            else
            {
                ((UserDefineMicrostripDlg)DialogCollections["UserDefineMcrstrpDialog"]).ValueChangedEvent -=
                    TwoPortWFourPortMTRLMicrostripDlg_ValueChangedEvent;
            }
        }

        private void TwoPortWFourPortMTRLMicrostripDlg_ValueChangedEvent(Object sender, ValueChangedEventArg e)
        {
            updateConnectorInfo();
        }

        /// <summary>
        /// Clearing the items drops the selection and replaces the designer's built-in list.
        /// Setting Text then reselects the item encoded from the stored kit id, which can raise
        /// SelectedIndexChanged and so refresh the dielectric.
        /// </summary>
        private void updateConnectorInfo()
        {
            microstripKitSel.Items.Clear();
            microstripKitSel.Items.AddRange(Connector.getMicrostripKitList());
            microstripKitSel.Text = Connector.EncodeMicrostripKit(MicrostripKitId);
        }

        readonly private IContainer components = null;

        public TwoPortWFourPortMTRLMicrostripDlg()
        {
            InitializeComponent();
            UpdateEffectiveMTRLNote();
            // Set after InitializeComponent so this title replaces the designer's Text.
            Text = "Two Port Cal Setup (mTRL, Microstrip)";
        }
        private void UpdateEffectiveMTRLNote()
        {
            EffectiveLengthNoteCalA.Visible = true;
            EffectiveLengthNoteCalB.Visible = true;
            EffectiveLengthNoteCalA.Text = "(Defined using effective permittivity)";
            EffectiveLengthNoteCalB.Text = "(Defined using effective permittivity)";
        }

        /// <summary>
        /// Index 0 is the first fixed kit; setting it raises SelectedIndexChanged, which also
        /// resets the dielectric value. With that kit already selected no event comes, so the
        /// dielectric is reset here as well.
        /// </summary>
        protected override void restoreDefaultBtn_Click(object sender, EventArgs e)
        {
            base.restoreDefaultBtn_Click(sender, e);
            microstripKitSel.SelectedIndex = 0;
            SetDielectricValuebyMicrostripKitSelection();
        }

        private IMicrostripKitCollection kitInfo
        {
            get { return MTCalibrator.CalKitAccess.MicrostripKits; }
        }

        private void microstripInfoButton_Click(object sender, EventArgs e)
        {
            // Indices below Connector's user-defined start index open the kit info dialog and the
            // rest open the user-defined kit dialog; each is given the current kit id before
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
            // Reloads the dielectric after the sub-dialog call, so it reflects the kit data as the
            // collection holds it at that point.
            SetDielectricValuebyMicrostripKitSelection();
        }

        protected override void UpdateThisForm()
        {
            // Connector gets the calibrator and the kit id is read before the list is rebuilt, and
            // both happen before the base form update.
            Connector.MTCalibrator = MTCalibrator;
            MicrostripKitId = MTCalibrator.MicrostripKitId;
            updateConnectorInfo();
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
                // The kit id is stored before the base update, so it stays written even if the
                // base throws; errors are logged, not rethrown.
                MTCalibrator.MicrostripKitId = MicrostripKitId;
                base.UpdateMTVariables();
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in updating TwoPortWFourPortMicrostripDlg Middle Tier elements " +
                                     ex.Message);
            }
        }

        private void SetDielectricValuebyMicrostripKitSelection()
        {
            // Skipped while isInitialization is set, so selection changes raised during setup
            // leave dielectricPE alone.
            if (!isInitialization)
            {
                dielectricPE.Value = Convert.ToDecimal( kitInfo[MicrostripKitId].EffectiveDielectric );
            }
        }

        private void MicrostripKitSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            MicrostripKitId = Connector.DecodeMicrostripKit(microstripKitSel.SelectedIndex);
            SetDielectricValuebyMicrostripKitSelection();
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && ( components != null ))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.microstripKitLabel = new System.Windows.Forms.Label();
            this.microstripKitSel = new System.Windows.Forms.ComboBox();
            this.microstripInfoButton = new System.Windows.Forms.Button();
            ( (System.ComponentModel.ISupportInitialize)( this.refImpedancePE ) ).BeginInit();
            this.calAGrpBox.SuspendLayout();
            this.referencePlanLocationGrpBoxCalA.SuspendLayout();
            this.calBGrpBox.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.dielectricPE ) ).BeginInit();
            this.referencePlanLocationGrpBoxCalB.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.openOffsetLengthCalAPE ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.shortOffsetLengthCalAPE ) ).BeginInit();
            this.lineRepresentationAGrpBox.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.shortOffsetLengthCalBPE ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.openOffsetLengthCalBPE ) ).BeginInit();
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
            this.scrollablePanel.Controls.SetChildIndex(this.cancelButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedanceLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.microstripKitLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.microstripKitSel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.microstripInfoButton, 0);
            // 
            // microstripKitLabel
            // 
            this.microstripKitLabel.AutoSize = true;
            this.microstripKitLabel.Location = new System.Drawing.Point(509, 11);
            this.microstripKitLabel.Name = "microstripKitLabel";
            this.microstripKitLabel.Size = new System.Drawing.Size(67, 13);
            this.microstripKitLabel.TabIndex = 114;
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
            this.microstripKitSel.Location = new System.Drawing.Point(582, 8);
            this.microstripKitSel.Name = "microstripKitSel";
            this.microstripKitSel.Size = new System.Drawing.Size(123, 21);
            this.microstripKitSel.TabIndex = 115;
            this.microstripKitSel.SelectedIndexChanged += new System.EventHandler(this.MicrostripKitSel_SelectedIndexChanged);
            // 
            // microstripInfoButton
            // 
            this.microstripInfoButton.Location = new System.Drawing.Point(720, 6);
            this.microstripInfoButton.Name = "microstripInfoButton";
            this.microstripInfoButton.Size = new System.Drawing.Size(85, 23);
            this.microstripInfoButton.TabIndex = 116;
            this.microstripInfoButton.Text = "Microstrip Info";
            this.microstripInfoButton.UseVisualStyleBackColor = true;
            this.microstripInfoButton.Click += new System.EventHandler(this.microstripInfoButton_Click);
            // 
            // TwoPortWFourPortMTRLMicrostripDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(907, 692);
            this.Name = "TwoPortWFourPortMTRLMicrostripDlg";
            this.Text = "TwoPortWFourPortMTRLMicrostripDlg";
            ( (System.ComponentModel.ISupportInitialize)( this.refImpedancePE ) ).EndInit();
            this.calAGrpBox.ResumeLayout(false);
            this.calAGrpBox.PerformLayout();
            this.referencePlanLocationGrpBoxCalA.ResumeLayout(false);
            this.referencePlanLocationGrpBoxCalA.PerformLayout();
            this.calBGrpBox.ResumeLayout(false);
            ( (System.ComponentModel.ISupportInitialize)( this.dielectricPE ) ).EndInit();
            this.referencePlanLocationGrpBoxCalB.ResumeLayout(false);
            this.referencePlanLocationGrpBoxCalB.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.openOffsetLengthCalAPE ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.shortOffsetLengthCalAPE ) ).EndInit();
            this.lineRepresentationAGrpBox.ResumeLayout(false);
            this.lineRepresentationAGrpBox.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.shortOffsetLengthCalBPE ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.openOffsetLengthCalBPE ) ).EndInit();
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
