/*
 * Extends the coaxial three-port setup with a waveguide kit selector. It keeps one kit id per
 * method family: SOLX for SOLT and NISTIterative, SSLT, and SSST. Every switch acts only on the
 * field that matches the current CalMethod, so any other method leaves all three ids and the
 * calibrator untouched. updateThisForm loads the matching id from the calibrator's parameter
 * block, sets the warning label and refills the combo box. The selection handler decodes into that
 * field, and updateMTVariables writes it back. The info button chooses an installed-kit info
 * dialog or the user-defined editor by selected index and method. That editor's ValueChangedEvent
 * triggers a refill of the combo box.
 */
namespace SolriFen.TablesDialogsComponents.Dialogs
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Diagnostics;
    using SolriFen.TablesDialogsComponents;
    using SolriFen.Events;
    using static AC_MiddleTierPublic.MTEnum;
    using static AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst;

    using CalMethod = AC_MiddleTierPublic.MTEnum.CalMethod;
    using CalType = AC_MiddleTierPublic.MTEnum.CalType;
    using EventLogEntryType = System.Diagnostics.EventLogEntryType;
    using Control = System.Windows.Forms.Control;




    /// <summary>
    /// Summary description for ThreePortCalWaveguideDlg.
    /// </summary>
    public class ThreePortCalWaveguideDlg : ThreePortCalCoaxialDlg
    {
        protected System.Windows.Forms.Label warningLabel;
        protected System.Windows.Forms.Label waveguideKitLabel;
        protected System.Windows.Forms.Button connectorInfoButton;
        /// <summary>
        /// Single combo box shared by all three method families; its meaning depends on CalMethod
        /// at the time it is filled or read.
        /// </summary>
        protected System.Windows.Forms.ComboBox waveguideParamSel;
        #region Variables

        /// <summary>
        /// Used only for SOLT and NISTIterative; it starts at WR90 until updateThisForm loads the
        /// calibrator's value.
        /// </summary>
        AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXWaveGuideKitId SOLXWaveguideId
            = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXWaveGuideKitId.WR90;

        /// <summary>
        /// Used only for SSLT; it starts at the enum default until loaded from SSLTParams.
        /// </summary>
        AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSLTWaveGuideKitId SSLTWaveguideId
            = default(AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSLTWaveGuideKitId);

        /// <summary>
        /// Used only for SSST; it starts at WR90 until loaded from SSSTParams.
        /// </summary>
        AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSSTWaveGuideKitId SSSTWaveguideId
            = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSSTWaveGuideKitId.WR90;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Constructor

        public ThreePortCalWaveguideDlg()
        {
            // The base constructor has already created the inherited controls that this layout
            // moves and resizes.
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
            // waveguide editor, which must be stored under this key as a
            // UserDefineWaveguideParamDlg.
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                ((UserDefineWaveguideParamDlg)this.DialogCollections["UserDefineWvgdParamDialog"]).ValueChangedEvent +=
                    new ValueChangedEventHandler(this.ThreePortCalWaveguideDlg_ValueChangedEvent);
            }
            else
            {
                ((UserDefineWaveguideParamDlg)this.DialogCollections["UserDefineWvgdParamDialog"]).ValueChangedEvent -=
                    new ValueChangedEventHandler(this.ThreePortCalWaveguideDlg_ValueChangedEvent);
            }
        }

        void ThreePortCalWaveguideDlg_ValueChangedEvent(object sender, SolriFen.Events.ValueChangedEventArg e)
        {
            // Edits in the user-defined waveguide editor can change the kit list, so the combo box
            // is rebuilt and the current method's kit is reselected.
            this.updateConnectorInfo();
        }

        #endregion

        #region User Interface Controls Set

        protected override void updateThisForm()
        {
            // The Connector must hold this dialog's calibrator, line type and method before
            // getCorrectConnectorType and the encode and decode calls use it.
            this.Connector.MTCalibrator = this.MTCalibrator;
            this.Connector.LineType = this.LineType;
            this.Connector.CalMethod = this.CalMethod;

            // Only the id for the current method is reloaded. A method outside these cases keeps
            // the stored ids and leaves the warning label as it was.
            switch (this.CalMethod)
            {
                case CalMethod.SOLT:
                case CalMethod.NISTIterative:
                        this.SOLXWaveguideId = this.MTCalibrator.SolxParams.WaveGuideKitId;
                        // The warning is shown only for the SOLT and NISTIterative family.
                        this.warningLabel.Visible = true;
                    break;
                case CalMethod.SSLT:
                    this.SSLTWaveguideId = this.MTCalibrator.SSLTParams.WaveGuideKitId;
                    this.warningLabel.Visible = false;
                    break;
                case CalMethod.SSST:
                    this.warningLabel.Visible = false;
                    this.SSSTWaveguideId = this.MTCalibrator.SSSTParams.WaveGuideKitId;
                    break;
            }

            base.updateThisForm();
            this.updateConnectorInfo();
            // Set last so that the test port group box ends hidden whatever the earlier refresh
            // steps did to it.
            this.testPortGroupBox.Visible = false;
        }

        protected override void updateConnectorInfo()
        {
            // The combo box is cleared before the new list is added so that repeated refreshes do
            // not duplicate entries.
            this.waveguideParamSel.Items.Clear();
            this.Connector.getCorrectConnectorType();
            this.waveguideParamSel.Items.AddRange(this.Connector.ConnectorType);
            // Setting Text selects the encoded kit and so runs
            // waveguideKitSel_SelectedIndexChanged; for a method outside these cases no item is
            // selected here.
            switch (this.CalMethod)
            {
                case CalMethod.SOLT:
                case CalMethod.NISTIterative:
                    this.waveguideParamSel.Text = this.Connector.EncodeWaveguideSOLX(this.SOLXWaveguideId);
                    break;
                case CalMethod.SSLT:
                    this.waveguideParamSel.Text = this.Connector.EncodeWaveguideSSL(this.SSLTWaveguideId);
                    break;
                case CalMethod.SSST:
                    this.waveguideParamSel.Text = this.Connector.EncodeWaveguideSSS(this.SSSTWaveguideId);
                    break;
            }

        }

        #endregion

        #region Calibrator Parameter Updating

        protected override void updateMTVariables()
        {
            try
            {
                // Writes only the id for the current method into that method's parameter block,
                // before the base update runs.
                switch (this.CalMethod)
                {
                    case CalMethod.SOLT:
                    case CalMethod.NISTIterative:
                        this.MTCalibrator.SolxParams.WaveGuideKitId = this.SOLXWaveguideId;
                        break;
                    case CalMethod.SSLT:
                        this.MTCalibrator.SSLTParams.WaveGuideKitId = this.SSLTWaveguideId;
                        break;
                    case CalMethod.SSST:
                        this.MTCalibrator.SSSTParams.WaveGuideKitId = this.SSSTWaveguideId;
                        break;
                }
                base.updateMTVariables();
            }
            catch (Exception ex)
            {
                // Errors from this method or the base are logged and swallowed, and the calibrator
                // keeps whatever was written before the failure.
                this.WriteErrorToEventLog("Error in updating ThreePortCalWaveguide params: " + ex.Message);
            }
        }

        #endregion

        #region Events

        private void waveguideKitSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index is decoded with the method-specific decoder, so the same index can mean a
            // different kit for SOLX, SSLT and SSST. A SelectedIndex of -1 is passed through as
            // is.
            switch (this.CalMethod)
            {
                case CalMethod.SOLT:
                case CalMethod.NISTIterative:
                    this.SOLXWaveguideId = this.Connector.DecodeWaveguideSOLX(this.waveguideParamSel.SelectedIndex);
                    break;
                case CalMethod.SSLT:
                    this.SSLTWaveguideId = this.Connector.DecodeWaveguideSSL(this.waveguideParamSel.SelectedIndex);
                    break;
                case CalMethod.SSST:
                    this.SSSTWaveguideId = this.Connector.DecodeWaveguideSSS(this.waveguideParamSel.SelectedIndex);
                    break;
            }
        }

        private void waveguideInfoButton_Click(object sender, EventArgs e)
        {
            BaseCalKitDialogControl BaseCal_KitDialogControl = new BaseCalKitDialogControl();
            BaseCal_KitDialogControl.LineType = this.LineType;
            BaseCal_KitDialogControl.CalMethod = this.CalMethod;

            // Indices below UserDefineStartIndex() are installed kits. For example, if it returns
            // 1, index 0 goes to the info dialogs and indices 1 and up go to the user-defined
            // editor.
            if (this.waveguideParamSel.SelectedIndex < this.Connector.UserDefineStartIndex())
            {
                // Only SSLT and SSST have info dialogs here; for SOLT and NISTIterative this
                // branch leaves subDialogName unassigned.
                switch (this.CalMethod)
                {
                    case CalMethod.SSLT:
                        this.subDialogName = "WvgdInfoSSLDialog";
                        ((WaveguideInfoSSLDlg)DialogCollections[subDialogName]).SSLTWaveguideId = this.SSLTWaveguideId;
                        break;
                    case CalMethod.SSST:
                        this.subDialogName = "WvgdInfoSSSDialog";
                        ((WaveguideInfoSSSDlg)DialogCollections[subDialogName]).SSSTWaveguideId = this.SSSTWaveguideId;
                        break;
                }
            }
            else
            {
                // The editor receives CalMethod first, and then only the id field for that method
                // family.
                this.subDialogName = "UserDefineWvgdParamDialog";
                ((UserDefineWaveguideParamDlg)this.DialogCollections[this.subDialogName]).CalMethod =
                    this.CalMethod;
                switch (this.CalMethod)
                {
                    case CalMethod.SOLT:
                    case CalMethod.NISTIterative:
                        ((UserDefineWaveguideParamDlg)this.DialogCollections[subDialogName]).SOLXWaveguideId =
                            this.SOLXWaveguideId;
                        break;
                    case CalMethod.SSLT:
                        ((UserDefineWaveguideParamDlg)this.DialogCollections[subDialogName]).SSLTWaveguideId =
                            this.SSLTWaveguideId;
                        break;
                    case CalMethod.SSST:
                        ((UserDefineWaveguideParamDlg)this.DialogCollections[subDialogName]).SSSTWaveguideId =
                            this.SSSTWaveguideId;
                        break;
                }
            }
            // Runs after the sub-dialog name and its id have been set.
            this.changeDialog_Click(sender, e);
        }

        #endregion

        #region Menu Operation

        protected override void changeDialog_Click(object sender, EventArgs e)
        {
            base.changeDialog_Click(sender, e);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes this class's container only on explicit disposal, and then always defers to
            // the base.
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
            this.warningLabel = new System.Windows.Forms.Label();
            this.waveguideKitLabel = new System.Windows.Forms.Label();
            this.connectorInfoButton = new System.Windows.Forms.Button();
            this.waveguideParamSel = new System.Windows.Forms.ComboBox();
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
            // refImpedancePE
            // 
            this.refImpedancePE.Location = new System.Drawing.Point(166, 34);
            // 
            // refImpedanceLabel
            // 
            this.refImpedanceLabel.Location = new System.Drawing.Point(26, 41);
            // 
            // selectPortCalAGrpBox
            // 
            this.selectPortCalAGrpBox.Location = new System.Drawing.Point(29, 60);
            // 
            // loadTypeGrpBox
            // 
            this.loadTypeGrpBox.Location = new System.Drawing.Point(29, 452);
            // 
            // testPortGroupBox
            // 
            this.testPortGroupBox.Location = new System.Drawing.Point(29, 513);
            this.testPortGroupBox.Size = new System.Drawing.Size(825, 10);
            this.testPortGroupBox.Visible = false;
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(451, 532);
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(346, 532);
            // 
            // selectThruGrpBox
            // 
            this.selectThruGrpBox.Location = new System.Drawing.Point(29, 132);
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.waveguideKitLabel);
            this.scrollablePanel.Controls.Add(this.connectorInfoButton);
            this.scrollablePanel.Controls.Add(this.waveguideParamSel);
            this.scrollablePanel.Controls.Add(this.warningLabel);
            this.scrollablePanel.Size = new System.Drawing.Size(880, 568);
            this.scrollablePanel.Controls.SetChildIndex(this.selectThruGrpBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedancePE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.applyButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.cancelButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.testPortGroupBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.loadTypeGrpBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.selectPortCalAGrpBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedanceLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.warningLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.waveguideParamSel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.connectorInfoButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.waveguideKitLabel, 0);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(880, 568);
            this.toolStripContainer.Size = new System.Drawing.Size(880, 568);
            // 
            // warningLabel
            // 
            this.warningLabel.AutoSize = true;
            this.warningLabel.ForeColor = System.Drawing.Color.Red;
            this.warningLabel.Location = new System.Drawing.Point(26, 7);
            this.warningLabel.Name = "warningLabel";
            this.warningLabel.Size = new System.Drawing.Size(372, 13);
            this.warningLabel.TabIndex = 32;
            this.warningLabel.Text = "Warning:  Not recommended to perform Waveguide cal with SOLT/R method";
            // 
            // waveguideKitLabel
            // 
            this.waveguideKitLabel.AutoSize = true;
            this.waveguideKitLabel.Location = new System.Drawing.Point(324, 41);
            this.waveguideKitLabel.Name = "waveguideKitLabel";
            this.waveguideKitLabel.Size = new System.Drawing.Size(80, 13);
            this.waveguideKitLabel.TabIndex = 34;
            this.waveguideKitLabel.Text = "Waveguide  Kit";
            // 
            // connectorInfoButton
            // 
            this.connectorInfoButton.Location = new System.Drawing.Point(539, 36);
            this.connectorInfoButton.Name = "connectorInfoButton";
            this.connectorInfoButton.Size = new System.Drawing.Size(111, 23);
            this.connectorInfoButton.TabIndex = 36;
            this.connectorInfoButton.Text = "Waveguide Info";
            this.connectorInfoButton.UseVisualStyleBackColor = true;
            this.connectorInfoButton.Click += new System.EventHandler(this.waveguideInfoButton_Click);
            // 
            // waveguideParamSel
            // 
            this.waveguideParamSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.waveguideParamSel.FormattingEnabled = true;
            this.waveguideParamSel.Items.AddRange(new object[] {
            "Installed ",
            "User Defined 1",
            "User Defined 2",
            "User Defined 3",
            "User Defined 4",
            "User Defined 5",
            "User Defined 6",
            "User Defined 7",
            "User Defined 8"});
            this.waveguideParamSel.Location = new System.Drawing.Point(410, 38);
            this.waveguideParamSel.Name = "waveguideParamSel";
            this.waveguideParamSel.Size = new System.Drawing.Size(123, 21);
            this.waveguideParamSel.TabIndex = 35;
            this.waveguideParamSel.SelectedIndexChanged += new System.EventHandler(this.waveguideKitSel_SelectedIndexChanged);
            // 
            // ThreePortCalWaveguideDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(880, 568);
            this.Name = "ThreePortCalWaveguideDlg";
            this.Text = "Three Port Cal Setup(  ,Waveguide)";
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
