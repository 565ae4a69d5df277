/*
 * A waveguide variant of the three-port coaxial calibration dialog that adds cutoff frequency and
 * dielectric entries in their own group box. UpdateThisForm fills those boxes from MTCalibrator's
 * waveguide parameters, showing the frequency in GHz. UpdateMTVariables writes the values back,
 * converting to Hz. While subscribed, value changes raised by the UserDefineWaveguideMSSSDlg entry
 * in DialogCollections refresh the connector info on the UI thread.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using SolriFen.Events;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class ThreePortCalWaveguideMSSSTDlg : ThreePortCalCoaxialMSSSTDlg
    {
        private GroupBox WaveguideParametersGroupBox;
        private Label CutOffFrequencyLO;
        private Dialog_Items.NumericTextBox CutOffFrequencyPE;
        private Dialog_Items.NumericTextBox DielectricPE;
        private Label DielectricLO;

        #region Base Members
        // Overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            // The designer may add no components, leaving the container null, so it is checked
            // before disposing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        // Required designer variable.
        private System.ComponentModel.IContainer components = null;
        #endregion


        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        private void InitializeComponent()
        {
            WaveguideParametersGroupBox = new GroupBox();
            DielectricPE = new Dialog_Items.NumericTextBox();
            DielectricLO = new Label();
            CutOffFrequencyPE = new Dialog_Items.NumericTextBox();
            CutOffFrequencyLO = new Label();
            ((System.ComponentModel.ISupportInitialize)(refImpedancePE)).BeginInit();
            selectPortCalAGrpBox.SuspendLayout();
            loadTypeGrpBox.SuspendLayout();
            testPortGroupBox.SuspendLayout();
            portXGroupBox.SuspendLayout();
            portYGroupBox.SuspendLayout();
            portZGroupBox.SuspendLayout();
            selectThruGrpBox.SuspendLayout();
            picturePanel.SuspendLayout();
            scrollablePanel.SuspendLayout();
            toolStripContainer.ContentPanel.SuspendLayout();
            toolStripContainer.SuspendLayout();
            WaveguideParametersGroupBox.SuspendLayout();
            SuspendLayout();
            // 
            // refImpedancePE
            // 
            refImpedancePE.Location = new System.Drawing.Point(659, 80);
            // 
            // refImpedanceLabel
            // 
            refImpedanceLabel.Location = new System.Drawing.Point(646, 63);
            // 
            // selectPortCalAGrpBox
            // 
            selectPortCalAGrpBox.Size = new System.Drawing.Size(587, 38);
            // 
            // selectThruGrpBox
            // 
            selectThruGrpBox.Size = new System.Drawing.Size(587, 237);
            // 
            // picturePanel
            // 
            picturePanel.Location = new System.Drawing.Point(28, 19);
            // 
            // p3CalACheckBox
            // 
            p3CalACheckBox.Location = new System.Drawing.Point(261, 15);
            // 
            // p2CalACheckBox
            // 
            p2CalACheckBox.Location = new System.Drawing.Point(146, 15);
            // 
            // p1CalACheckBox
            // 
            p1CalACheckBox.Location = new System.Drawing.Point(28, 15);
            // 
            // p4CalACheckBox
            // 
            p4CalACheckBox.Location = new System.Drawing.Point(383, 15);
            // 
            // scrollablePanel
            // 
            scrollablePanel.Controls.Add(WaveguideParametersGroupBox);
            scrollablePanel.Controls.SetChildIndex(refImpedancePE, 0);
            scrollablePanel.Controls.SetChildIndex(selectThruGrpBox, 0);
            scrollablePanel.Controls.SetChildIndex(applyButton, 0);
            scrollablePanel.Controls.SetChildIndex(cancelButton, 0);
            scrollablePanel.Controls.SetChildIndex(testPortGroupBox, 0);
            scrollablePanel.Controls.SetChildIndex(loadTypeGrpBox, 0);
            scrollablePanel.Controls.SetChildIndex(selectPortCalAGrpBox, 0);
            scrollablePanel.Controls.SetChildIndex(refImpedanceLabel, 0);
            scrollablePanel.Controls.SetChildIndex(WaveguideParametersGroupBox, 0);
            // 
            // WaveguideParametersGroupBox
            // 
            WaveguideParametersGroupBox.Controls.Add(DielectricPE);
            WaveguideParametersGroupBox.Controls.Add(DielectricLO);
            WaveguideParametersGroupBox.Controls.Add(CutOffFrequencyPE);
            WaveguideParametersGroupBox.Controls.Add(CutOffFrequencyLO);
            WaveguideParametersGroupBox.Location = new System.Drawing.Point(649, 122);
            WaveguideParametersGroupBox.Name = "WaveguideParametersGroupBox";
            WaveguideParametersGroupBox.Size = new System.Drawing.Size(168, 161);
            WaveguideParametersGroupBox.TabIndex = 32;
            WaveguideParametersGroupBox.TabStop = false;
            WaveguideParametersGroupBox.Text = "Waveguide Parameters";
            // 
            // DielectricPE
            // 
            DielectricPE.AllowSpace = false;
            DielectricPE.Location = new System.Drawing.Point(10, 95);
            DielectricPE.Maximum = 10000000000D;
            DielectricPE.MaxLength = 9;
            DielectricPE.Minimum = 0D;
            DielectricPE.Name = "DielectricPE";
            DielectricPE.Size = new System.Drawing.Size(100, 20);
            DielectricPE.TabIndex = 4;
            DielectricPE.TextAlign = HorizontalAlignment.Center;
            DielectricPE.ZeroNotAllowed = false;
            DielectricPE.Leave += numericEntries_Leave_Generic;
            // 
            // DielectricLO
            // 
            DielectricLO.AutoSize = true;
            DielectricLO.Location = new System.Drawing.Point(7, 79);
            DielectricLO.Name = "DielectricLO";
            DielectricLO.Size = new System.Drawing.Size(51, 13);
            DielectricLO.TabIndex = 3;
            DielectricLO.Text = "Dielectric";
            // 
            // CutOffFrequencyPE
            // 
            CutOffFrequencyPE.AllowSpace = false;
            CutOffFrequencyPE.Location = new System.Drawing.Point(10, 45);
            CutOffFrequencyPE.Maximum = 10000000000D;
            CutOffFrequencyPE.MaxLength = 9;
            CutOffFrequencyPE.Minimum = 0D;
            CutOffFrequencyPE.Name = "CutOffFrequencyPE";
            CutOffFrequencyPE.Size = new System.Drawing.Size(100, 20);
            CutOffFrequencyPE.TabIndex = 2;
            CutOffFrequencyPE.TextAlign = HorizontalAlignment.Center;
            CutOffFrequencyPE.ZeroNotAllowed = false;
            CutOffFrequencyPE.Leave += numericEntries_Leave_Generic;
            // 
            // CutOffFrequencyLO
            // 
            CutOffFrequencyLO.AutoSize = true;
            CutOffFrequencyLO.Location = new System.Drawing.Point(7, 25);
            CutOffFrequencyLO.Name = "CutOffFrequencyLO";
            CutOffFrequencyLO.Size = new System.Drawing.Size(118, 13);
            CutOffFrequencyLO.TabIndex = 0;
            CutOffFrequencyLO.Text = "Cutoff frequency (GHz) ";
            // 
            // ThreePortCalWaveguideMSSSTDlg
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(854, 729);
            Name = "ThreePortCalWaveguideMSSSTDlg";
            Text = "ThreePortCalWaveguideMSSSTDlg";
            ((System.ComponentModel.ISupportInitialize)(refImpedancePE)).EndInit();
            selectPortCalAGrpBox.ResumeLayout(false);
            selectPortCalAGrpBox.PerformLayout();
            loadTypeGrpBox.ResumeLayout(false);
            loadTypeGrpBox.PerformLayout();
            testPortGroupBox.ResumeLayout(false);
            portXGroupBox.ResumeLayout(false);
            portXGroupBox.PerformLayout();
            portYGroupBox.ResumeLayout(false);
            portYGroupBox.PerformLayout();
            portZGroupBox.ResumeLayout(false);
            portZGroupBox.PerformLayout();
            selectThruGrpBox.ResumeLayout(false);
            selectThruGrpBox.PerformLayout();
            picturePanel.ResumeLayout(false);
            picturePanel.PerformLayout();
            scrollablePanel.ResumeLayout(false);
            scrollablePanel.PerformLayout();
            toolStripContainer.ContentPanel.ResumeLayout(false);
            toolStripContainer.ResumeLayout(false);
            toolStripContainer.PerformLayout();
            WaveguideParametersGroupBox.ResumeLayout(false);
            WaveguideParametersGroupBox.PerformLayout();
            ResumeLayout(false);

        }
        #endregion


        #region Constructors
        public ThreePortCalWaveguideMSSSTDlg()
        {
            // The base constructor runs first, so the inherited controls already exist when this
            // call moves, resizes and reorders them.
            InitializeComponent();
        }
        #endregion




        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            // The fields are refreshed before the handler is attached. Unsubscribing detaches the
            // same handler, so this dialog stops reacting to that dialog's changes.
            if (subscribe)
            {
                UpdateThisForm();
                //Update whenever Waveguide parameters are chaged from UserDefineWaveguideMSSS dialog
                ((UserDefineWaveguideMSSSDlg)DialogCollections["UserDefineWaveguideMSSSDlg"]).ValueChangedEvent += ThreePortCalWaveguideMSSSTDlg_ValueChangedEvent;
            }
            else
            {
                ((UserDefineWaveguideMSSSDlg)DialogCollections["UserDefineWaveguideMSSSDlg"]).ValueChangedEvent -= ThreePortCalWaveguideMSSSTDlg_ValueChangedEvent;
            }
        }


        void ThreePortCalWaveguideMSSSTDlg_ValueChangedEvent(object sender, ValueChangedEventArg e)
        {
            // The event may come from a non-UI thread. Invoke runs the update on the UI thread and
            // blocks the caller until it finishes.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(UpdateConnectorInfo));
            }
            else UpdateConnectorInfo();
        }
        
        protected override void UpdateThisForm()
        {
            base.UpdateThisForm();
            //This dialog's specific columns have 
            //only cutofff frequency and dielectric values.
            var cutOffFrequency = MTCalibrator.MSSSTParams.WaveguideParams.CutOffFrequency;       //cutoff frequency from MTCalibrator
            // The stored value is in Hz and is shown in GHz, so 6.5e9 becomes "6.5".
            CutOffFrequencyPE.Text = Convert.ToString(cutOffFrequency / 1e9);                     //cutoff frequency Parameter Entry--convert to GHz
            DielectricPE.Text = MTCalibrator.MSSSTParams.WaveguideParams.Dielectric.ToString(CultureInfo.InvariantCulture);  //dielectric Parameter Entry
        }

        protected override void UpdateMTVariables()
        {
            base.UpdateMTVariables();
            // This reverses the display scaling, so an entry of 6.5 is stored as 6.5e9 Hz.
            MTCalibrator.MSSSTParams.WaveguideParams.CutOffFrequency = CutOffFrequencyPE.Value * 1e9;                //cutoff frequency to MTCalibrator
            MTCalibrator.MSSSTParams.WaveguideParams.Dielectric = DielectricPE.Value;                              //dielectric to MTCalibrator
        }

        protected override void UpdateConnectorInfo()
        {
            try
            {
                // Failures are logged and not rethrown, so the dialog stays usable.
                MSSSTableControl.UpdateConnectorInfo();
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception occured in UpdateConnectorInfo of ThreePortCalWaveguideMSSSTDlg.", ex);
            }
        }

        protected override void numericEntries_Leave_Generic(object sender, EventArgs e)
        {
            // This adds nothing beyond the base behaviour.
            base.numericEntries_Leave_Generic(sender, e);
        }

    }
}
