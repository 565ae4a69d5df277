/*
 * Provides the full two-port calibration setup dialog for the SOLX/microstrip case, adding a
 * Through/Reciprocal group to the inherited reflection dialog. updateThisForm runs the base
 * update, then copies the thru transmission port's impedance, length, loss, reference frequency
 * and reciprocal flag from MTCalibrator into the controls, converting units for display.
 * updateMTVariables writes them back with the reverse conversions before letting the base write
 * its own fields. The length entry can also be filled from the ps-to-mm conversion dialog opened
 * through the inherited dialog collection.
 */
#region Using statements

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing.Calibration;

#endregion

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Both update overrides address the same entry,
    /// TransmissionPorts[TransmissionPort.TransmissionThru], and the length goes through the
    /// ICalModel cast in each direction.
    /// </summary>
    public class TwoPortCalSetupSOLXMicrostripDlg : TwoPortReflectionSOLXMicrostripDlg
    {
        #region Declarations
        private GroupBox throuOrReciprGroupBox;
        protected Label selectLine;
        /// <summary>
        /// Index 0 ("Through") maps to UseReciprocal false and index 1 ("Reciprocal") to true, in
        /// both update methods.
        /// </summary>
        private ComboBox lineSel;
        private Label thruLossFreqLabel;
        private NumericUpDown thruLossFreqPE;
        private Label thruLineLossLabel;
        private NumericUpDown thruLineLossPE;
        private Label thruImpedanceLabel;
        private NumericUpDown thruImpedancePE;
        private Label thruLengthLabel;
        private NumericUpDown thruLengthPE;
        private PictureBox psToMMPictureBox;
        /// <summary>
        /// Designer container released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructor/ Destructor
        public TwoPortCalSetupSOLXMicrostripDlg()
            : base()
        {
            // Initialize the components.
            InitializeComponent();

            // Omega string
            thruImpedanceLabel.Text = "Line Impedance (" + AC_MiddleTierPublic.Utilities.Terminator.GreekOmega + ")";
        }
        #endregion

        #region Update Form
        /// <summary>
        /// Updates the form with middle tier variable values.
        /// </summary>
        protected override void updateThisForm()
        {
            // The base update runs first, so the thru fields below are filled after the inherited
            // ones.
            base.updateThisForm();

            // Set form name based on calkit name.
            this.Text = "Full Two Port Cal Setup" + NameOfDialog();

            thruImpedancePE.Value = Convert.ToDecimal(MTCalibrator.TransmissionPorts[TransmissionPort.TransmissionThru].Impedance);
            // Stored length is in metres and shown in mm, e.g. 0.0125 m becomes 12.5.
            thruLengthPE.Value = Convert.ToDecimal(((ICalModel)MTCalibrator.TransmissionPorts[TransmissionPort.TransmissionThru]).Length * 1000); // m to mm
            // Stored loss is divided by 1000 for the dB/mm entry, e.g. 250 shows as 0.25;
            // updateMTVariables multiplies it back.
            thruLineLossPE.Value = Convert.ToDecimal(MTCalibrator.TransmissionPorts[TransmissionPort.TransmissionThru].LineLoss / 1000);
            // Hz to GHz, e.g. 2.5e9 shows as 2.5.
            thruLossFreqPE.Value = Convert.ToDecimal(MTCalibrator.TransmissionPorts[TransmissionPort.TransmissionThru].RefFrequency / 1e9);            

            // Setting SelectedIndex here keeps the combo box in step with the stored flag each
            // time the form is refreshed.
            if (MTCalibrator.TransmissionPorts[TransmissionPort.TransmissionThru].UseReciprocal)
                lineSel.SelectedIndex = 1;
            else
                lineSel.SelectedIndex = 0;
        }
        #endregion

        #region Update Middle Tier
        /// <summary>
        /// Updates middle tier with form values.
        /// </summary>
        protected override void updateMTVariables()
        {
            // If any conversion or assignment throws, the remaining writes and the base update are
            // skipped and only a log entry records it.
            try
            {
                MTCalibrator.TransmissionPorts[TransmissionPort.TransmissionThru].Impedance = Convert.ToDouble(thruImpedancePE.Value);
                ((ICalModel)MTCalibrator.TransmissionPorts[TransmissionPort.TransmissionThru]).Length = Convert.ToDouble(thruLengthPE.Value) / 1000; // mm to m
                MTCalibrator.TransmissionPorts[TransmissionPort.TransmissionThru].LineLoss = Convert.ToDouble(thruLineLossPE.Value) * 1000;
                MTCalibrator.TransmissionPorts[TransmissionPort.TransmissionThru].RefFrequency = Convert.ToDouble(thruLossFreqPE.Value) * 1e9; //GHz to Hz
                
                // Any index other than 0 is saved as reciprocal.
                if(lineSel.SelectedIndex == 0)
                    MTCalibrator.TransmissionPorts[TransmissionPort.TransmissionThru].UseReciprocal = false;
                else
                    MTCalibrator.TransmissionPorts[TransmissionPort.TransmissionThru].UseReciprocal = true;
                
                // Called last, so the thru values are already in the middle tier when the base
                // writes its own fields.
                base.updateMTVariables();
            }
            catch (Exception e)
            {
                WriteErrorToEventLog("Error in updating TwoPortCalSOLXMicrostrip params: " + e.Message);
            }
        }
        #endregion

        #region Event Handlers        
        /// <summary>
        /// This event handler will use the convert picture box so that the 
        /// operator can get the correct mm.
        /// </summary>
        /// <param name="sender">The object firing the event.</param>
        /// <param name="e">The list of handlers for the events..</param>
        private void psToMMPictureBox_Click(object sender, EventArgs e)
        {
            // changeDialog_Click opens the dialog registered under this name, so the name must
            // match an entry in DialogCollections.
            subDialogName = "ConvertPsToMmDialog"; /*!< Must be included in the dialog collection.*/
            changeDialog_Click(sender, e);

            try
            {
                // Reads the result from the sub-dialog after changeDialog_Click returns.
                Decimal lengthInMm = Convert.ToDecimal(((ConvertpsTOmmDlg)DialogCollections[subDialogName]).LengthInMM);

                // NumericUpDown.Value throws when set outside Minimum..Maximum, so the converted
                // length is clamped to the entry's limits first.
                if (lengthInMm > thruLengthPE.Maximum)
                {
                    lengthInMm = thruLengthPE.Maximum;
                }
                else if (lengthInMm < thruLengthPE.Minimum)
                {
                    lengthInMm = thruLengthPE.Minimum;
                }

                thruLengthPE.Value = lengthInMm;
            }
            catch (Exception convertError)
            {
                // A failed cast, lookup or conversion is only logged and leaves the length entry
                // unchanged.
                WriteInfoToEventLog("Error in convert from ps to mm: " + convertError.Message);
            }
        }            

        /// <summary>
        /// Updates fields when the user leaves a numeric entry.
        /// </summary>
        /// <param name="sender">The object that fired the event.</param>
        /// <param name="e">The list of events this object has handles.</param>
        protected override void numericEntries_Leave_Generic(object sender, EventArgs e)
        {
            // Wired to the Leave event of all four thru entries in InitializeComponent; it adds
            // nothing to the base handling.
            base.numericEntries_Leave_Generic(sender, e);
        }
        #endregion

        #region Overrides        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit dispose and only if the designer created
            // it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Designer generated code
        /// <summary>
        /// Builds the Through/Reciprocal group, places it in the inherited scrollablePanel, and
        /// hooks the picture box click and the entries' Leave events; inherited controls are
        /// suspended and resumed around the layout changes.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TwoPortCalSetupSOLXMicrostripDlg));
            this.throuOrReciprGroupBox = new System.Windows.Forms.GroupBox();
            this.psToMMPictureBox = new System.Windows.Forms.PictureBox();
            this.selectLine = new System.Windows.Forms.Label();
            this.lineSel = new System.Windows.Forms.ComboBox();
            this.thruLossFreqLabel = new System.Windows.Forms.Label();
            this.thruLossFreqPE = new System.Windows.Forms.NumericUpDown();
            this.thruLineLossLabel = new System.Windows.Forms.Label();
            this.thruLineLossPE = new System.Windows.Forms.NumericUpDown();
            this.thruImpedanceLabel = new System.Windows.Forms.Label();
            this.thruImpedancePE = new System.Windows.Forms.NumericUpDown();
            this.thruLengthLabel = new System.Windows.Forms.Label();
            this.thruLengthPE = new System.Windows.Forms.NumericUpDown();
            this.testPort2GroupBox.SuspendLayout();
            this.testPort1GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.referenceImpedancePE)).BeginInit();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.throuOrReciprGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruLossFreqPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruLineLossPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruImpedancePE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruLengthPE)).BeginInit();
            this.SuspendLayout();
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(204, 375);
            this.applyButton.Size = new System.Drawing.Size(75, 23);
            this.applyButton.TabIndex = 7;
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(315, 375);
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 8;
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.throuOrReciprGroupBox);
            this.scrollablePanel.Size = new System.Drawing.Size(602, 392);
            this.scrollablePanel.Controls.SetChildIndex(this.cancelButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.RefImpedanceLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.referenceImpedancePE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.microstripParamSel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.microstripInfoButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.microstripParamLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.applyButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.testPort1GroupBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.testPort2GroupBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.throuOrReciprGroupBox, 0);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(602, 392);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(602, 417);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // throuOrReciprGroupBox
            // 
            this.throuOrReciprGroupBox.Controls.Add(this.psToMMPictureBox);
            this.throuOrReciprGroupBox.Controls.Add(this.selectLine);
            this.throuOrReciprGroupBox.Controls.Add(this.lineSel);
            this.throuOrReciprGroupBox.Controls.Add(this.thruLossFreqLabel);
            this.throuOrReciprGroupBox.Controls.Add(this.thruLossFreqPE);
            this.throuOrReciprGroupBox.Controls.Add(this.thruLineLossLabel);
            this.throuOrReciprGroupBox.Controls.Add(this.thruLineLossPE);
            this.throuOrReciprGroupBox.Controls.Add(this.thruImpedanceLabel);
            this.throuOrReciprGroupBox.Controls.Add(this.thruImpedancePE);
            this.throuOrReciprGroupBox.Controls.Add(this.thruLengthLabel);
            this.throuOrReciprGroupBox.Controls.Add(this.thruLengthPE);
            this.throuOrReciprGroupBox.Location = new System.Drawing.Point(427, 29);
            this.throuOrReciprGroupBox.Name = "throuOrReciprGroupBox";
            this.throuOrReciprGroupBox.Size = new System.Drawing.Size(132, 328);
            this.throuOrReciprGroupBox.TabIndex = 6;
            this.throuOrReciprGroupBox.TabStop = false;
            this.throuOrReciprGroupBox.Text = "Through/ Reciprocal";
            // 
            // psToMMPictureBox
            // 
            this.psToMMPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("psToMMPictureBox.Image")));
            this.psToMMPictureBox.Location = new System.Drawing.Point(77, 93);
            this.psToMMPictureBox.Name = "psToMMPictureBox";
            this.psToMMPictureBox.Size = new System.Drawing.Size(13, 17);
            this.psToMMPictureBox.TabIndex = 38;
            this.psToMMPictureBox.TabStop = false;
            this.psToMMPictureBox.Click += new System.EventHandler(this.psToMMPictureBox_Click);
            // 
            // selectLine
            // 
            this.selectLine.AutoSize = true;
            this.selectLine.Location = new System.Drawing.Point(6, 30);
            this.selectLine.Name = "selectLine";
            this.selectLine.Size = new System.Drawing.Size(60, 13);
            this.selectLine.TabIndex = 37;
            this.selectLine.Text = "Select Line";
            // 
            // lineSel
            // 
            this.lineSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lineSel.FormattingEnabled = true;
            this.lineSel.Items.AddRange(new object[] {
            "Through",
            "Reciprocal"});
            this.lineSel.Location = new System.Drawing.Point(9, 46);
            this.lineSel.Name = "lineSel";
            this.lineSel.Size = new System.Drawing.Size(102, 21);
            this.lineSel.TabIndex = 1;
            // 
            // thruLossFreqLabel
            // 
            this.thruLossFreqLabel.AutoSize = true;
            this.thruLossFreqLabel.Location = new System.Drawing.Point(6, 266);
            this.thruLossFreqLabel.Name = "thruLossFreqLabel";
            this.thruLossFreqLabel.Size = new System.Drawing.Size(101, 13);
            this.thruLossFreqLabel.TabIndex = 35;
            this.thruLossFreqLabel.Text = "@ Frequency (GHz)";
            // 
            // thruLossFreqPE
            // 
            this.thruLossFreqPE.DecimalPlaces = 4;
            this.thruLossFreqPE.Location = new System.Drawing.Point(9, 282);
            this.thruLossFreqPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.thruLossFreqPE.Name = "thruLossFreqPE";
            this.thruLossFreqPE.Size = new System.Drawing.Size(102, 20);
            this.thruLossFreqPE.TabIndex = 5;
            this.thruLossFreqPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // thruLineLossLabel
            // 
            this.thruLineLossLabel.AutoSize = true;
            this.thruLineLossLabel.Location = new System.Drawing.Point(6, 228);
            this.thruLineLossLabel.Name = "thruLineLossLabel";
            this.thruLineLossLabel.Size = new System.Drawing.Size(95, 13);
            this.thruLineLossLabel.TabIndex = 33;
            this.thruLineLossLabel.Text = "Line Loss (dB/mm)";
            // 
            // thruLineLossPE
            // 
            this.thruLineLossPE.DecimalPlaces = 4;
            this.thruLineLossPE.Location = new System.Drawing.Point(9, 244);
            this.thruLineLossPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.thruLineLossPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.thruLineLossPE.Name = "thruLineLossPE";
            this.thruLineLossPE.Size = new System.Drawing.Size(102, 20);
            this.thruLineLossPE.TabIndex = 4;
            this.thruLineLossPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // thruImpedanceLabel
            // 
            this.thruImpedanceLabel.AutoSize = true;
            this.thruImpedanceLabel.Location = new System.Drawing.Point(6, 163);
            this.thruImpedanceLabel.Name = "thruImpedanceLabel";
            this.thruImpedanceLabel.Size = new System.Drawing.Size(117, 13);
            this.thruImpedanceLabel.TabIndex = 31;
            this.thruImpedanceLabel.Text = "Line Impedance (ohms)";
            // 
            // thruImpedancePE
            // 
            this.thruImpedancePE.DecimalPlaces = 3;
            this.thruImpedancePE.Location = new System.Drawing.Point(9, 179);
            this.thruImpedancePE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.thruImpedancePE.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.thruImpedancePE.Name = "thruImpedancePE";
            this.thruImpedancePE.Size = new System.Drawing.Size(102, 20);
            this.thruImpedancePE.TabIndex = 3;
            this.thruImpedancePE.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.thruImpedancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // thruLengthLabel
            // 
            this.thruLengthLabel.AutoSize = true;
            this.thruLengthLabel.Location = new System.Drawing.Point(6, 97);
            this.thruLengthLabel.Name = "thruLengthLabel";
            this.thruLengthLabel.Size = new System.Drawing.Size(65, 13);
            this.thruLengthLabel.TabIndex = 29;
            this.thruLengthLabel.Text = "Length (mm)";
            // 
            // thruLengthPE
            // 
            this.thruLengthPE.DecimalPlaces = 4;
            this.thruLengthPE.Location = new System.Drawing.Point(9, 115);
            this.thruLengthPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.thruLengthPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.thruLengthPE.Name = "thruLengthPE";
            this.thruLengthPE.Size = new System.Drawing.Size(102, 20);
            this.thruLengthPE.TabIndex = 2;
            this.thruLengthPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // TwoPortCalSetupSOLXMicrostripDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(602, 417);
            this.Name = "TwoPortCalSetupSOLXMicrostripDlg";
            this.Text = "Two Port Cal Setup (SOLX/ Microstrip)";
            this.testPort2GroupBox.ResumeLayout(false);
            this.testPort2GroupBox.PerformLayout();
            this.testPort1GroupBox.ResumeLayout(false);
            this.testPort1GroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.referenceImpedancePE)).EndInit();
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.throuOrReciprGroupBox.ResumeLayout(false);
            this.throuOrReciprGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruLossFreqPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruLineLossPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruImpedancePE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruLengthPE)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
