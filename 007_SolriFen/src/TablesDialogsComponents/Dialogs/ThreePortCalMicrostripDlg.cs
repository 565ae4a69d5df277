/*
 * Extends the coaxial three-port calibration setup dialog with a microstrip kit selector that is
 * backed by one kit id field. updateThisForm points the shared Connector at this dialog's
 * calibrator, line type and method, and then loads the kit id from the calibrator. The combo box
 * handler decodes the selected index into that field. updateMTVariables and the Apply button write
 * the field back to the calibrator. The kit list is refilled on every form refresh and whenever
 * the user-defined microstrip sub-dialog raises ValueChangedEvent. The info button chooses the
 * built-in info sub-dialog or the user-defined editor by selected index, hands it the kit id and
 * then switches dialogs.
 */
namespace SolriFen.TablesDialogsComponents.Dialogs
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using static AC_MiddleTierPublic.MTEnum;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Diagnostics;
    using SolriFen.TablesDialogsComponents;
    using SolriFen.Events;
    using static AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst;

    using CalMethod = AC_MiddleTierPublic.MTEnum.CalMethod;
    using CalType = AC_MiddleTierPublic.MTEnum.CalType;
    using EventLogEntryType = System.Diagnostics.EventLogEntryType;
    using Control = System.Windows.Forms.Control;

    /// <summary>
    /// Summary description for ThreePortCalMicrostripDlg.
    /// </summary>
    public class ThreePortCalMicrostripDlg : ThreePortCalCoaxialDlg
    {
        #region Variables

        /// <summary>
        /// Working copy of the chosen kit: it holds the enum default until updateThisForm copies in
        /// the calibrator's value, and the calibrator only sees changes when updateMTVariables or
        /// Apply writes it back.
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.MicrostripKitId MicrostripKitId =
            default(AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.MicrostripKitId);

        private Button microstripInfoButton;

        /// <summary>
        /// Drop-down list whose SelectedIndex is decoded into MicrostripKitId; updateMicrostripInfo
        /// replaces its designer-time items with the Connector's kit list.
        /// </summary>
        private ComboBox microstripKitSel;

        private Label microstripKitLabel;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Constructor

        public ThreePortCalMicrostripDlg()
        {
            // The base constructor has already run, so the inherited panels and group boxes that
            // the designer code resizes and reorders exist at this point.
            this.InitializeComponent();
        }

        #endregion

        #region SubscribeEvents

        /// <summary>
        /// Register or unregister events corresponding to the value change of GUI control
        /// to certain event handler specified in the base class CalSetupModule.
        /// </summary>
        /// <param name="subscribe">
        /// Set true to register the events, false to unregister the events.
        /// </param>
        protected override void SubscribeEvents(bool subscribe)
        {
            // Base events are wired first, and then this dialog listens to the user-defined
            // microstrip editor; the DialogCollections entry must exist and be a
            // UserDefineMicrostripDlg for the cast to work.
            base.SubscribeEvents(subscribe);
            // The unsubscribe branch builds a new delegate, and removal still matches because
            // delegates compare by target object and method.
            if (subscribe)
            {
                ((UserDefineMicrostripDlg)this.DialogCollections["UserDefineMcrstrpDialog"]).ValueChangedEvent +=
                    new ValueChangedEventHandler(this.ThreePortCalMicrostripDlg_ValueChangedEvent);
            }
            else
            {
                ((UserDefineMicrostripDlg)this.DialogCollections["UserDefineMcrstrpDialog"]).ValueChangedEvent -=
                    new ValueChangedEventHandler(this.ThreePortCalMicrostripDlg_ValueChangedEvent);
            }
        }

        void ThreePortCalMicrostripDlg_ValueChangedEvent(object sender, SolriFen.Events.ValueChangedEventArg e)
        {
            // Edits in the user-defined kit editor can change the kit list, so the combo box is
            // rebuilt from the Connector and the current kit is reselected.
            this.updateMicrostripInfo();
        }

        #endregion

        #region User Interface Controls Set

        /// <summary>
        ///                     updateMicrostripInfo
        /// Void function to refill the microstrip kit ComboBox and select the current kit.  
        /// </summary>
        private void updateMicrostripInfo()
        {
            // The combo box is cleared first so that repeated refreshes do not stack duplicate kit
            // entries.
            microstripKitSel.Items.Clear();
            microstripKitSel.Items.AddRange(this.Connector.getMicrostripKitList());
            // Setting Text on a DropDownList selects the item with matching text, and that
            // selection change runs microstripKitSel_SelectedIndexChanged, which decodes the index
            // back into MicrostripKitId.
            microstripKitSel.Text = this.Connector.EncodeMicrostripKit(this.MicrostripKitId);
        }

        protected override void updateThisForm()
        {
            // The Connector is configured before any of its list or encode calls below, so those
            // calls use this dialog's calibrator, line type and method.
            this.Connector.MTCalibrator = this.MTCalibrator;
            this.Connector.LineType = this.LineType;
            this.Connector.CalMethod = this.CalMethod;
            // The kit id is read from the calibrator before the combo box is refilled, so
            // updateMicrostripInfo selects the calibrator's current kit.
            this.MicrostripKitId = this.MTCalibrator.MicrostripKitId;
            base.updateThisForm();
            this.updateConnectorInfo();
            this.updateMicrostripInfo();

        }

        protected override void updateConnectorInfo()
        {
            // Called once before the loop, so every port's standard list is filled from the same
            // ConnectorType array.
            this.Connector.getCorrectConnectorType();
            foreach (IOnePortCalObj r in CollObj)
            {
                r.StandardSel.Items.Clear();
                r.StandardSel.Items.AddRange(this.Connector.ConnectorType);
                // Each port object gets its own selection, encoded from that port and the current
                // calibration method.
                r.StandardSel.Text = this.Connector.EncodeMicrostripConnector(r, this.CalMethod);
                this.updateTestPortConnectorLabel(r);
            }
        }

        #endregion

        #region Calibrator Parameter Updating

        protected override void updateMTVariables()
        {
            try
            {
                // The kit id is stored before base.updateMTVariables, so it is already in the
                // calibrator even if the base step then throws.
                this.MTCalibrator.MicrostripKitId = this.MicrostripKitId;
                base.updateMTVariables();
            }
            catch (Exception ex)
            {
                // Any exception from this method or the base is logged with its message and not
                // rethrown, so the caller goes on as if the update succeeded.
                this.WriteErrorToEventLog("Error in updating ThreePortCalMicrostripDlg params: " + ex.Message);
            }
        }

        #endregion

        #region Events

        private void microstripKitSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // If this runs while nothing is selected, SelectedIndex is -1 and is passed to
            // DecodeMicrostripKit as is.
            this.MicrostripKitId = this.Connector.DecodeMicrostripKit(microstripKitSel.SelectedIndex);
        }

        protected override void updateTestPortConnectorLabel(IOnePortCalObj r)
        {
            // The group box caption becomes just the port's Label text.
            r.TestPortGroupBox.Text = r.Label;
        }

        private void microstripInfoButton_Click(object sender, EventArgs e)
        {
            BaseCalKitDialogControl BaseCal_KitDialogControl = new BaseCalKitDialogControl();
            BaseCal_KitDialogControl.LineType = this.LineType;
            BaseCal_KitDialogControl.CalMethod = this.CalMethod;

            // Indices below userDefineStartIndexMicrostripKit are built-in kits. For example, with
            // a start index of 3, index 2 opens the info dialog and index 3 opens the user-defined
            // editor.
            if (this.microstripKitSel.SelectedIndex < this.Connector.userDefineStartIndexMicrostripKit)
            {
                // Both the sub-dialog name and its kit id are set before changeDialog_Click runs,
                // so the chosen sub-dialog opens on the current kit.
                this.subDialogName = "McrstrpInfoDialog";
                ((MicrostripInfoDlg)this.DialogCollections[subDialogName]).MicrostripKitId =
                    this.MicrostripKitId;
            }
            else
            {
                this.subDialogName = "UserDefineMcrstrpDialog";
                ((UserDefineMicrostripDlg)this.DialogCollections[subDialogName]).MicrostripKitId =
                    this.MicrostripKitId;
            }

            this.changeDialog_Click(sender, e);
        }
        #endregion

        #region Menu Operation

        protected override void changeDialog_Click(object sender, EventArgs e)
        {
            base.changeDialog_Click(sender, e);
        }
        #endregion

        /// <summary>
        ///   Stores the selected microstrip kit in the calibrator.
        /// 
        /// </summary>
        /// <param name="sender">
        ///                     Object sender.
        /// </param>
        /// <param name="e">
        ///                     System.EventArgs e
        /// </param>
        private void applyButton_Click(object sender, EventArgs e)
        {
            // Writes the same value as updateMTVariables, but without its try/catch and without
            // calling the base update.
            this.MTCalibrator.MicrostripKitId = this.MicrostripKitId;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on explicit disposal; base.Dispose runs in
            // both cases so the inherited controls are released as well.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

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
            this.loadTypeGrpBox.SuspendLayout();
            this.testPortGroupBox.SuspendLayout();
            this.portXGroupBox.SuspendLayout();
            this.portYGroupBox.SuspendLayout();
            this.portZGroupBox.SuspendLayout();
            this.selectThruGrpBox.SuspendLayout();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // loadTypeGrpBox
            // 
            this.loadTypeGrpBox.Size = new System.Drawing.Size(825, 10);
            this.loadTypeGrpBox.Visible = false;
            // 
            // testPortGroupBox
            // 
            this.testPortGroupBox.Location = new System.Drawing.Point(31, 412);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(447, 636);
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(333, 636);
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.microstripInfoButton);
            this.scrollablePanel.Controls.Add(this.microstripKitSel);
            this.scrollablePanel.Controls.Add(this.microstripKitLabel);
            this.scrollablePanel.Size = new System.Drawing.Size(880, 678);
            this.scrollablePanel.Controls.SetChildIndex(this.selectThruGrpBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedancePE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.applyButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.cancelButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.testPortGroupBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.loadTypeGrpBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.selectPortCalAGrpBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedanceLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.microstripKitLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.microstripKitSel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.microstripInfoButton, 0);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(880, 678);
            this.toolStripContainer.Size = new System.Drawing.Size(880, 678);
            // 
            // microstripInfoButton
            // 
            this.microstripInfoButton.Location = new System.Drawing.Point(496, 8);
            this.microstripInfoButton.Name = "microstripInfoButton";
            this.microstripInfoButton.Size = new System.Drawing.Size(91, 23);
            this.microstripInfoButton.TabIndex = 35;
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
            this.microstripKitSel.Location = new System.Drawing.Point(371, 8);
            this.microstripKitSel.Name = "microstripKitSel";
            this.microstripKitSel.Size = new System.Drawing.Size(119, 21);
            this.microstripKitSel.TabIndex = 34;
            this.microstripKitSel.SelectedIndexChanged += new System.EventHandler(this.microstripKitSel_SelectedIndexChanged);
            // 
            // microstripKitLabel
            // 
            this.microstripKitLabel.AutoSize = true;
            this.microstripKitLabel.Location = new System.Drawing.Point(298, 11);
            this.microstripKitLabel.Name = "microstripKitLabel";
            this.microstripKitLabel.Size = new System.Drawing.Size(67, 13);
            this.microstripKitLabel.TabIndex = 33;
            this.microstripKitLabel.Text = "Microstrip Kit";
            // 
            // ThreePortCalMicrostripDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(880, 678);
            this.Name = "ThreePortCalMicrostripDlg";
            this.Text = "Three Port Cal Setup (   ,Microstrip)";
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
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion

    }

}
