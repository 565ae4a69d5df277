/*
 * Waveguide variant of the MSSST dialog that adds cut-off frequency and dielectric entries.
 * UpdateThisForm shows the cut-off in GHz from the stored Hz value, and UpdateMTVariables scales
 * it back by GUIConstants.OneGigaHz. The dielectric value is copied unscaled in both directions.
 * SubscribeEvents refreshes the form and then hooks the ValueChangedEvent of the dialog kept in
 * DialogCollections under "UserDefineWaveguideMSSSDlg". Each such change refreshes the MSSS
 * table's connector info on the UI thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;
using MiddleTier = AC_MiddleTierPublic;
using SolriFen.TablesDialogsComponents.Tables;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Represents a Waveguide MSSST dialog box.
    /// </summary>
    public class TwoPortWTwoPortWaveguideMSSSTDlg : Dialogs.TwoPortWTwoPortCoaxialMSSSTDlg
    {
        private System.Windows.Forms.GroupBox WaveguideParametersGroupBox;
        /// <summary>
        /// Dielectric entry accepts 0 up to 1e10, allows zero and no spaces, and takes at most 9
        /// characters.
        /// </summary>
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox DielectricPE;
        private System.Windows.Forms.Label DielectricLO;
        /// <summary>
        /// Entered in GHz; UpdateMTVariables stores it in Hz.
        /// </summary>
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox CutOffFrequencyPE;
        private System.Windows.Forms.Label CutOffFrequencyLO;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        /// <summary>
        /// Adds the waveguide group to scrollablePanel on top of the base layout and adjusts
        /// margins and sizes of inherited controls. Both new entries send Leave to
        /// numericEntries_Leave_Generic for validation.
        /// </summary>
        private void InitializeComponent()
        {
            WaveguideParametersGroupBox = new System.Windows.Forms.GroupBox();
            DielectricPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            DielectricLO = new System.Windows.Forms.Label();
            CutOffFrequencyPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            CutOffFrequencyLO = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(refImpedancePE)).BeginInit();
            port2GroupBox.SuspendLayout();
            port1GroupBox.SuspendLayout();
            selectCalTypeGrpBox.SuspendLayout();
            loadTypeGrpBox.SuspendLayout();
            throuOrReciprGroupBox.SuspendLayout();
            p1SelectBBLoadPanel.SuspendLayout();
            mixerMatchSelectCalTypeGrpBox.SuspendLayout();
            selectCalTypePanel.SuspendLayout();
            groupBoxLoadS2P.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(thruLossFreqPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(thruLineLossPE)).BeginInit();
            pnlS2PProperties.SuspendLayout();
            pnlThruProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(thruLengthPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(psToMMPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(thruImpedancePE)).BeginInit();
            RcvrNormOkCancelPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(RcvrNormAttenuationPowerPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(RcvrNormPortPowerPE)).BeginInit();
            RcvrNormSettingGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(RcvrNormPortPowerAbove54GPE)).BeginInit();
            scrollablePanel.SuspendLayout();
            toolStripContainer.ContentPanel.SuspendLayout();
            toolStripContainer.SuspendLayout();
            WaveguideParametersGroupBox.SuspendLayout();
            SuspendLayout();
            // 
            // refImpedancePE
            // 
            refImpedancePE.Location = new System.Drawing.Point(196, 27);
            refImpedancePE.Margin = new System.Windows.Forms.Padding(9, 7, 9, 7);
            // 
            // standardSel
            // 
            standardSel.Size = new System.Drawing.Size(145, 24);
            // 
            // standardSel2
            // 
            standardSel2.Size = new System.Drawing.Size(145, 24);
            // 
            // selectCalTypeGrpBox
            // 
            selectCalTypeGrpBox.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            selectCalTypeGrpBox.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            selectCalTypeGrpBox.Size = new System.Drawing.Size(301, 162);
            // 
            // throuOrReciprGroupBox
            // 
            throuOrReciprGroupBox.Location = new System.Drawing.Point(351, 27);
            throuOrReciprGroupBox.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            throuOrReciprGroupBox.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            throuOrReciprGroupBox.Size = new System.Drawing.Size(497, 188);
            // 
            // mixerMatchSelectCalTypeGrpBox
            // 
            mixerMatchSelectCalTypeGrpBox.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            mixerMatchSelectCalTypeGrpBox.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            mixerMatchSelectCalTypeGrpBox.Size = new System.Drawing.Size(301, 162);
            // 
            // selectCalTypePanel
            // 
            selectCalTypePanel.Size = new System.Drawing.Size(301, 162);
            // 
            // lineSel
            // 
            lineSel.Size = new System.Drawing.Size(135, 24);
            // 
            // thruLossFreqPE
            // 
            thruLossFreqPE.Margin = new System.Windows.Forms.Padding(16, 11, 16, 11);
            // 
            // thruLineLossPE
            // 
            thruLineLossPE.Margin = new System.Windows.Forms.Padding(16, 11, 16, 11);
            // 
            // thruLengthPE
            // 
            thruLengthPE.Margin = new System.Windows.Forms.Padding(16, 11, 16, 11);
            // 
            // thruImpedancePE
            // 
            thruImpedancePE.Margin = new System.Windows.Forms.Padding(21, 14, 21, 14);
            // 
            // RcvrNormAttenuationPowerPE
            // 
            RcvrNormAttenuationPowerPE.Margin = new System.Windows.Forms.Padding(9, 7, 9, 7);
            // 
            // RcvrNormPortPowerPE
            // 
            RcvrNormPortPowerPE.Margin = new System.Windows.Forms.Padding(9, 7, 9, 7);
            // 
            // RcvrNormPortPowerAbove54GPE
            // 
            RcvrNormPortPowerAbove54GPE.Margin = new System.Windows.Forms.Padding(9, 7, 9, 7);
            // 
            // scrollablePanel
            // 
            scrollablePanel.Controls.Add(WaveguideParametersGroupBox);
            scrollablePanel.Controls.SetChildIndex(RcvrNormOkCancelPanel, 0);
            scrollablePanel.Controls.SetChildIndex(RcvrNormSettingGroupBox, 0);
            scrollablePanel.Controls.SetChildIndex(refImpedanceLabel, 0);
            scrollablePanel.Controls.SetChildIndex(applyButton, 0);
            scrollablePanel.Controls.SetChildIndex(refImpedancePE, 0);
            scrollablePanel.Controls.SetChildIndex(cancelButton, 0);
            scrollablePanel.Controls.SetChildIndex(trueSrcMatchForEnhancedMatchCalCheckBox, 0);
            scrollablePanel.Controls.SetChildIndex(selectCalTypePanel, 0);
            scrollablePanel.Controls.SetChildIndex(throuOrReciprGroupBox, 0);
            scrollablePanel.Controls.SetChildIndex(loadTypeGrpBox, 0);
            scrollablePanel.Controls.SetChildIndex(port1GroupBox, 0);
            scrollablePanel.Controls.SetChildIndex(port2GroupBox, 0);
            scrollablePanel.Controls.SetChildIndex(MSSSTableControl, 0);
            scrollablePanel.Controls.SetChildIndex(WaveguideParametersGroupBox, 0);
            // 
            // WaveguideParametersGroupBox
            // 
            WaveguideParametersGroupBox.Controls.Add(DielectricPE);
            WaveguideParametersGroupBox.Controls.Add(DielectricLO);
            WaveguideParametersGroupBox.Controls.Add(CutOffFrequencyPE);
            WaveguideParametersGroupBox.Controls.Add(CutOffFrequencyLO);
            WaveguideParametersGroupBox.Location = new System.Drawing.Point(856, 30);
            WaveguideParametersGroupBox.Margin = new System.Windows.Forms.Padding(4);
            WaveguideParametersGroupBox.Name = "WaveguideParametersGroupBox";
            WaveguideParametersGroupBox.Padding = new System.Windows.Forms.Padding(4);
            WaveguideParametersGroupBox.Size = new System.Drawing.Size(197, 186);
            WaveguideParametersGroupBox.TabIndex = 33;
            WaveguideParametersGroupBox.TabStop = false;
            WaveguideParametersGroupBox.Text = "Waveguide Parameters";
            // 
            // DielectricPE
            // 
            DielectricPE.AllowSpace = false;
            DielectricPE.Location = new System.Drawing.Point(33, 119);
            DielectricPE.Margin = new System.Windows.Forms.Padding(4);
            DielectricPE.Maximum = 10000000000.0D;
            DielectricPE.MaxLength = 9;
            DielectricPE.Minimum = 0.0D;
            DielectricPE.Name = "DielectricPE";
            DielectricPE.Size = new System.Drawing.Size(155, 22);
            DielectricPE.TabIndex = 4;
            DielectricPE.TextAlign = HorizontalAlignment.Center;
            DielectricPE.ZeroNotAllowed = false;
            DielectricPE.Leave += new EventHandler(numericEntries_Leave_Generic);
            // 
            // DielectricLO
            // 
            DielectricLO.AutoSize = true;
            DielectricLO.Location = new System.Drawing.Point(9, 97);
            DielectricLO.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            DielectricLO.Name = "DielectricLO";
            DielectricLO.Size = new System.Drawing.Size(66, 17);
            DielectricLO.TabIndex = 3;
            DielectricLO.Text = "Dielectric";
            // 
            // CutOffFrequencyPE
            // 
            CutOffFrequencyPE.AllowSpace = false;
            CutOffFrequencyPE.Location = new System.Drawing.Point(33, 50);
            CutOffFrequencyPE.Margin = new System.Windows.Forms.Padding(4);
            CutOffFrequencyPE.Maximum = 10000000000.0D;
            CutOffFrequencyPE.MaxLength = 9;
            CutOffFrequencyPE.Minimum = 0.0D;
            CutOffFrequencyPE.Name = "CutOffFrequencyPE";
            CutOffFrequencyPE.Size = new System.Drawing.Size(155, 22);
            CutOffFrequencyPE.TabIndex = 2;
            CutOffFrequencyPE.TextAlign = HorizontalAlignment.Center;
            CutOffFrequencyPE.ZeroNotAllowed = false;
            CutOffFrequencyPE.Leave += new EventHandler(numericEntries_Leave_Generic);
            //
            // CutOffFrequencyLO
            // 
            CutOffFrequencyLO.AutoSize = true;
            CutOffFrequencyLO.Location = new System.Drawing.Point(9, 31);
            CutOffFrequencyLO.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            CutOffFrequencyLO.Name = "CutOffFrequencyLO";
            CutOffFrequencyLO.Size = new System.Drawing.Size(158, 17);
            CutOffFrequencyLO.TabIndex = 0;
            CutOffFrequencyLO.Text = "Cutoff frequency (GHz) ";
            // 
            // TwoPortWTwoPortWaveguideMSSSTDlg
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8.0f, 16.0f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1072, 769);
            Margin = new System.Windows.Forms.Padding(9, 7, 9, 7);
            Name = "TwoPortWTwoPortWaveguideMSSSTDlg";
            Text = "TwoPortWTwoPortWaveguideMSSSTDlg";
            ((System.ComponentModel.ISupportInitialize)(refImpedancePE)).EndInit();
            port2GroupBox.ResumeLayout(false);
            port2GroupBox.PerformLayout();
            port1GroupBox.ResumeLayout(false);
            port1GroupBox.PerformLayout();
            selectCalTypeGrpBox.ResumeLayout(false);
            selectCalTypeGrpBox.PerformLayout();
            loadTypeGrpBox.ResumeLayout(false);
            loadTypeGrpBox.PerformLayout();
            throuOrReciprGroupBox.ResumeLayout(false);
            throuOrReciprGroupBox.PerformLayout();
            p1SelectBBLoadPanel.ResumeLayout(false);
            p1SelectBBLoadPanel.PerformLayout();
            mixerMatchSelectCalTypeGrpBox.ResumeLayout(false);
            mixerMatchSelectCalTypeGrpBox.PerformLayout();
            selectCalTypePanel.ResumeLayout(false);
            groupBoxLoadS2P.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(thruLossFreqPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(thruLineLossPE)).EndInit();
            pnlS2PProperties.ResumeLayout(false);
            pnlThruProperties.ResumeLayout(false);
            pnlThruProperties.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(thruLengthPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(psToMMPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(thruImpedancePE)).EndInit();
            RcvrNormOkCancelPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(RcvrNormAttenuationPowerPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(RcvrNormPortPowerPE)).EndInit();
            RcvrNormSettingGroupBox.ResumeLayout(false);
            RcvrNormSettingGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(RcvrNormPortPowerAbove54GPE)).EndInit();
            scrollablePanel.ResumeLayout(false);
            scrollablePanel.PerformLayout();
            toolStripContainer.ContentPanel.ResumeLayout(false);
            toolStripContainer.ResumeLayout(false);
            toolStripContainer.PerformLayout();
            WaveguideParametersGroupBox.ResumeLayout(false);
            WaveguideParametersGroupBox.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructor to set up a waveguide mssst dialog box.
        /// </summary>
        public TwoPortWTwoPortWaveguideMSSSTDlg()
        {
            // Required for Windows Form Designer support
            InitializeComponent();
        }

        /// <summary>
        /// Subscribe/unsubscribe to appropriate events based on action requested.  
        /// </summary>
        /// <param name="subscribe">True if you want to subscribe to events, false to unsubscribe from events</param>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            // Unsubscribing creates a new delegate for the same method and instance; delegate
            // equality lets -= remove the handler added earlier.
            if (subscribe)
            {
                // The form is filled from MTCalibrator before the handler is attached. The cast
                // fails if the collection entry is of another type.
                UpdateThisForm();
                ((UserDefineWaveguideMSSSDlg)DialogCollections["UserDefineWaveguideMSSSDlg"]).ValueChangedEvent += new ValueChangedEventHandler(TwoPortWTwoPortWaveguideMSSSTDlg_ValueChangedEvent);
            }
            else
            {
                ((UserDefineWaveguideMSSSDlg)DialogCollections["UserDefineWaveguideMSSSDlg"]).ValueChangedEvent -= new ValueChangedEventHandler(TwoPortWTwoPortWaveguideMSSSTDlg_ValueChangedEvent);
            }
        }

        /// <summary>
        /// May be raised off the UI thread; Invoke blocks the caller until UpdateConnectorInfo has
        /// run on the UI thread.
        /// </summary>
        void TwoPortWTwoPortWaveguideMSSSTDlg_ValueChangedEvent(object sender, Events.ValueChangedEventArg e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(this.UpdateConnectorInfo));
            }
            else
                this.UpdateConnectorInfo();
        }
        /// <summary>
        /// Update controls with values from the MWTwoPortWaveguideMSSSTParams structure
        /// </summary>
        protected override void UpdateThisForm()
        {
            base.UpdateThisForm();
            Double d = MTCalibrator.MSSSTParams.WaveguideParams.CutOffFrequency;
            // Convert.ToString uses the current culture here, while the dielectric text below is
            // written with the invariant culture.
            CutOffFrequencyPE.Text = Convert.ToString(d / GUIConstants.OneGigaHz);
            DielectricPE.Text = MTCalibrator.MSSSTParams.WaveguideParams.Dielectric.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Update variables of MTCalibrator.CalParams based on user input
        /// </summary>
        protected override void UpdateMTVariables()
        {
            base.UpdateMTVariables();
            // Reverse of UpdateThisForm: the GHz entry is multiplied by OneGigaHz to store Hz.
            MTCalibrator.MSSSTParams.WaveguideParams.CutOffFrequency = CutOffFrequencyPE.Value * GUIConstants.OneGigaHz;
            MTCalibrator.MSSSTParams.WaveguideParams.Dielectric = DielectricPE.Value;
        }
        /// <summary>
        /// Update connector information
        /// </summary>
        protected override void UpdateConnectorInfo()
        {
            try
            {
                // Any exception from the table refresh is logged and not rethrown, so the
                // value-changed handler never propagates it to the raising dialog.
                MSSSTableControl.UpdateConnectorInfo();
            }
            catch (Exception e)
            {
                WriteErrorToEventLog("Exception occured in UpdateConnectorInfo of TwoPortWTwoPortWaveguideMSSSTDlg.", e);
            }
        }
        /// <summary>
        /// Validates upon leaving text box.If entered wrong value pops up a dialog box giving minimum and maximum values
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">eventArgs</param>
        protected override void numericEntries_Leave_Generic(object sender, EventArgs e)
        {
            base.numericEntries_Leave_Generic(sender, e);
        }        
    }
}
