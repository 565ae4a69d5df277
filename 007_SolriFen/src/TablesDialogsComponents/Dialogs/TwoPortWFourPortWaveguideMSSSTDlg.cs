/*
 * Adds cutoff frequency and dielectric entries to the two-port/four-port coaxial MSSST dialog this
 * class inherits. UpdateThisForm copies both values from MTCalibrator's waveguide parameters into
 * the text boxes, and UpdateMTVariables writes them back. The cutoff is stored in Hz but edited in
 * GHz. Subscribing first refreshes the form and then listens to the user-defined waveguide dialog.
 * Change events from that dialog refresh the connector table on the UI thread.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;

using System.Drawing;

using BrireZo;

using SolriFen.Events;
using SolriFen.TablesDialogsComponents.Dialog_Items;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    //the same like normal TwoPortWFourPort MSSST, but with the addition of cut-off frequency
    public class TwoPortWFourPortWaveguideMSSSTDlg : TwoPortWFourPortCoaxialMSSSTDlg
    {
        //constructor
        public TwoPortWFourPortWaveguideMSSSTDlg()
        {
            InitializeComponent();
        }

        //subscribe or unsubscribe all events defined here
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            // The form is filled from the calibrator before the change handler is attached.
            if (subscribe == true)
            {
                UpdateThisForm();

                ((UserDefineWaveguideMSSSDlg)DialogCollections["UserDefineWaveguideMSSSDlg"]).ValueChangedEvent += 
                    TwoPortWFourPortWaveguideMSSSTDlg_ValueChangedEvent;
            }

            else
            {
                ((UserDefineWaveguideMSSSDlg)DialogCollections["UserDefineWaveguideMSSSDlg"]).ValueChangedEvent -= 
                    TwoPortWFourPortWaveguideMSSSTDlg_ValueChangedEvent;
            }
        }

        //function to update connector info
        void TwoPortWFourPortWaveguideMSSSTDlg_ValueChangedEvent(object sender, ValueChangedEventArg e)
        {
            // The event can arrive from a non-UI thread, so the update is marshalled onto the
            // form's thread with a synchronous Invoke.
            if (InvokeRequired)
            {
                this.Invoke(new MethodInvoker(UpdateConnectorInfo));
            }
            else
            {
                UpdateConnectorInfo();
            }
        }


        //function to update this form with MT variables data
        protected override void UpdateThisForm()
        {
            base.UpdateThisForm();

            // The stored cutoff is in Hz, and the box shows GHz: 6.5E9 Hz is divided by 1E9 and
            // displays as 6.5.
            double cutOffFreqHz = MTCalibrator.MSSSTParams.WaveguideParams.CutOffFrequency;

            // Convert.ToString formats with the current culture, while the dielectric line below
            // uses the invariant culture.
            CutOffFrequencyPE.Text = Convert.ToString(cutOffFreqHz / 1E9);
            DielectricPE.Text = MTCalibrator.MSSSTParams.WaveguideParams.Dielectric.ToString(CultureInfo.InvariantCulture);
        }


        //function to update MT variables
        protected override void UpdateMTVariables() {
            base.UpdateMTVariables();

            // The GHz entry is scaled back to Hz: 6.5 becomes 6.5E9.
            MTCalibrator.MSSSTParams.WaveguideParams.CutOffFrequency = CutOffFrequencyPE.Value * 1.0E9;
            MTCalibrator.MSSSTParams.WaveguideParams.Dielectric = DielectricPE.Value;
        }


        //handle function to update waveguide connector info
        protected override void UpdateConnectorInfo()
        {
            try
            {
                // Failures are logged rather than rethrown, so a bad update does not escape the
                // event handler.
                MSSSTableControl.UpdateConnectorInfo();
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception occured in UpdateConnectorInfo of TwoPortWFourPortWaveguideMSSSTDlg.", ex);
            }
        }


        //override function to handle parameter changes in frequency
        protected override void numericEntries_Leave_Generic(object sender, EventArgs e)
        {
            // This override only delegates, so behaviour is the base class's.
            base.numericEntries_Leave_Generic(sender, e);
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
            this.DielectricPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.DielectricLO = new System.Windows.Forms.Label();
            this.CutOffFrequencyPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.CutOffFrequencyLO = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
            this.port2GroupBox.SuspendLayout();
            this.port1GroupBox.SuspendLayout();
            this.port3GroupBox.SuspendLayout();
            this.port4GroupBox.SuspendLayout();
            this.calAGrpBox.SuspendLayout();
            this.testPortGroupBox.SuspendLayout();
            this.calBGrpBox.SuspendLayout();
            this.calALoadTypeGrpBox.SuspendLayout();
            this.calAThruRecipInfoGrpBox.SuspendLayout();
            this.calBThruRecipInfoGrpBox.SuspendLayout();
            this.calBLoadTypeGrpBox.SuspendLayout();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            //
            // scrollablePanel
            //
            this.scrollablePanel.Controls.Add(this.DielectricPE);
            this.scrollablePanel.Controls.Add(this.DielectricLO);
            this.scrollablePanel.Controls.Add(this.CutOffFrequencyPE);
            this.scrollablePanel.Controls.Add(this.CutOffFrequencyLO);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedanceLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.applyButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedancePE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.cancelButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.CutOffFrequencyLO, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.calBGrpBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.CutOffFrequencyPE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.testPortGroupBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.DielectricLO, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.calAGrpBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.DielectricPE, 0);
            //
            // DielectricPE
            //
            this.DielectricPE.AllowSpace = false;
            this.DielectricPE.Location = new System.Drawing.Point(800, 5);
            this.DielectricPE.Maximum = 10000000000D;
            this.DielectricPE.MaxLength = 9;
            this.DielectricPE.Minimum = 0D;
            this.DielectricPE.Name = "DielectricPE";
            this.DielectricPE.Size = new System.Drawing.Size(76, 20);
            this.DielectricPE.TabIndex = 29;
            this.DielectricPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.DielectricPE.ZeroNotAllowed = false;
            //
            // DielectricLO
            //
            this.DielectricLO.AutoSize = true;
            this.DielectricLO.Location = new System.Drawing.Point(724, 7);
            this.DielectricLO.Name = "DielectricLO";
            this.DielectricLO.Size = new System.Drawing.Size(51, 13);
            this.DielectricLO.TabIndex = 28;
            this.DielectricLO.Text = "Dielectric";
            //
            // CutOffFrequencyPE
            //
            this.CutOffFrequencyPE.AllowSpace = false;
            this.CutOffFrequencyPE.Location = new System.Drawing.Point(575, 5);
            this.CutOffFrequencyPE.Maximum = 10000000000D;
            this.CutOffFrequencyPE.MaxLength = 9;
            this.CutOffFrequencyPE.Minimum = 0D;
            this.CutOffFrequencyPE.Name = "CutOffFrequencyPE";
            this.CutOffFrequencyPE.Size = new System.Drawing.Size(117, 20);
            this.CutOffFrequencyPE.TabIndex = 27;
            this.CutOffFrequencyPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.CutOffFrequencyPE.ZeroNotAllowed = false;
            //
            // CutOffFrequencyLO
            //
            this.CutOffFrequencyLO.AutoSize = true;
            this.CutOffFrequencyLO.Location = new System.Drawing.Point(451, 7);
            this.CutOffFrequencyLO.Name = "CutOffFrequencyLO";
            this.CutOffFrequencyLO.Size = new System.Drawing.Size(118, 13);
            this.CutOffFrequencyLO.TabIndex = 26;
            this.CutOffFrequencyLO.Text = "Cutoff frequency (GHz) ";
            //
            // TwoPortWFourPortWaveguideMSSSTDlg
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(898, 727);
            this.Name = "TwoPortWFourPortWaveguideMSSSTDlg";
            this.Text = "TwoPortWFourPortWaveguideMSSSTDlg";
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).EndInit();
            this.port2GroupBox.ResumeLayout(false);
            this.port2GroupBox.PerformLayout();
            this.port1GroupBox.ResumeLayout(false);
            this.port1GroupBox.PerformLayout();
            this.port3GroupBox.ResumeLayout(false);
            this.port3GroupBox.PerformLayout();
            this.port4GroupBox.ResumeLayout(false);
            this.port4GroupBox.PerformLayout();
            this.calAGrpBox.ResumeLayout(false);
            this.testPortGroupBox.ResumeLayout(false);
            this.calBGrpBox.ResumeLayout(false);
            this.calBGrpBox.PerformLayout();
            this.calALoadTypeGrpBox.ResumeLayout(false);
            this.calALoadTypeGrpBox.PerformLayout();
            this.calAThruRecipInfoGrpBox.ResumeLayout(false);
            this.calAThruRecipInfoGrpBox.PerformLayout();
            this.calBThruRecipInfoGrpBox.ResumeLayout(false);
            this.calBThruRecipInfoGrpBox.PerformLayout();
            this.calBLoadTypeGrpBox.ResumeLayout(false);
            this.calBLoadTypeGrpBox.PerformLayout();
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private NumericTextBox DielectricPE;
        private Label DielectricLO;
        private NumericTextBox CutOffFrequencyPE;
        private Label CutOffFrequencyLO;
        private System.ComponentModel.IContainer components = null;
    }
}
