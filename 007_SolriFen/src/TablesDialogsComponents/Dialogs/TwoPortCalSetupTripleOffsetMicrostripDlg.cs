/*
 * Extends the two-port triple-offset microstrip reflection setup dialog into a full two-port setup
 * by adding a through/reciprocal line panel with a line choice, length, line impedance, line loss
 * and loss reference frequency. updateThisForm lets the base refresh first, then copies the
 * Port_12 transmission port of MTCalibrator into these fields, scaling units for display.
 * updateMTVariables runs the reverse scaling, writes the values back and only then hands on to the
 * base. Clicking the small picture box opens the ps-to-mm converter and copies its clamped result
 * into the length field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SolriFen;

using AC_MiddleTier;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;

using AC_MiddleTierPublic.PostProcessing.Calibration;
using static AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst;

using AC_MiddleTierPublic.Utilities;


namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Handles the GUI for the Two Port Cal Setup (Triple Offset Microstrip)
    /// </summary>
    public class TwoPortCalSetupTripleOffsetMicrostripDlg : SolriFen.TablesDialogsComponents.Dialogs.TwoPortReflectionTripleOffsetMicrostripDlg
    {
       
    #region Private Variables and Properties
        /// <summary>
        /// GroupBox for the parameters of the through or reciprocal line
        /// </summary>
        GroupBox throuOrReciprGroupBox;

        /// <summary>
        /// Label to help Selecting to either be Thru or Reciproce
        /// </summary>
        protected System.Windows.Forms.Label selectLine;
        /// <summary>
        /// allows for selection of which line is being used
        /// </summary>
        private System.Windows.Forms.ComboBox lineSel;
        /// <summary>
        /// connects the fequency that the loss is refered
        /// </summary>
        private System.Windows.Forms.Label thruLossFreqLabel;
        /// <summary>
        /// Sets the Loss Frequency reference Value for the linke being selected
        /// </summary>
        private System.Windows.Forms.NumericUpDown thruLossFreqPE;
        /// <summary>
        /// Connects the Line Loss 
        /// </summary>
        private System.Windows.Forms.Label thruLineLossLabel;
        /// <summary>
        /// Sets the Line Loss 
        /// </summary>
        private System.Windows.Forms.NumericUpDown thruLineLossPE;
        /// <summary>
        /// Connects the impedance to its vualue
        /// </summary>
        private System.Windows.Forms.Label thruImpedanceLabel;
        /// <summary>
        /// Set the value of the line impedance
        /// </summary>
        private System.Windows.Forms.NumericUpDown thruImpedancePE;
        /// <summary>
        /// Connects the thru length to its value
        /// </summary>
        private System.Windows.Forms.Label thruLengthLabel;
        /// <summary>
        /// sets the value of the thru length 
        /// </summary>
        private System.Windows.Forms.NumericUpDown thruLengthPE;
        
        /// <summary>
        /// Picture box that opens the ps to mm converter for the line length
        /// </summary>
        private System.Windows.Forms.PictureBox psToMMPictureBox;
        
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
		#endregion


    #region Constructors and Destructors
		/// <summary>
		/// Default Constructor for the microstrip calibration two port setup
		/// </summary>
		public  TwoPortCalSetupTripleOffsetMicrostripDlg() : base()
        {
            // Creates every control, so it must run before any control is touched below.
            InitializeComponent();
            // Replaces the designer text "(ohms)" with the Omega symbol.
            thruImpedanceLabel.Text = "Line Impedance (" + Terminator.GreekOmega + ")";
        }

        /// <summary>
        /// cleans up when done
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only disposes the designer container on an explicit Dispose, not when called from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always chained so the base dialog releases its own controls.
            base.Dispose(disposing);
        }
		#endregion


    #region Other funcitons
        /// <summary>
        /// When we are updateing the change in the system we need to call the end result.
        /// this is the display.  Overriden  here to include the sleced lne as part of the mechentism
        /// </summary>
        protected override void updateThisForm()
        {
            // Base refresh runs first, so the title and port fields set below win over anything it
            // sets.
            base.updateThisForm();
            
            this.Text = "Full Two Port Cal Setup" + NameOfDialog();

            //Again this part is the same as the microstrip cal set
            //sets the visual to the value in the MT memory
            thruImpedancePE.Value = Convert.ToDecimal(MTCalibrator.TransmissionPorts[TransmissionPort.Port_12].Impedance);
            // Middle-tier length is scaled by 1000 for the mm field, e.g. 0.0125 becomes 12.5 mm.
            thruLengthPE.Value = Convert.ToDecimal(((ICalModel)MTCalibrator.TransmissionPorts[TransmissionPort.Port_12]).Length * 1000);
            // Middle-tier loss is divided by 1000 for the dB/mm field, e.g. 2 becomes 0.002;
            // NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum..Maximum, and
            // nothing here catches it.
            thruLineLossPE.Value = Convert.ToDecimal(MTCalibrator.TransmissionPorts[TransmissionPort.Port_12].LineLoss / 1000);
            // Reference frequency is held in Hz and shown in GHz, e.g. 2.5e9 becomes 2.5.
            thruLossFreqPE.Value = Convert.ToDecimal(MTCalibrator.TransmissionPorts[TransmissionPort.Port_12].RefFrequency / 1E9);

            // Index 1 is "Reciprocal" and index 0 "Through", matching the item order added in
            // InitializeComponent.
            if (MTCalibrator.TransmissionPorts[TransmissionPort.Port_12].UseReciprocal)
                lineSel.SelectedIndex = 1;
            else
                lineSel.SelectedIndex = 0;
        }

        /// <summary>
        /// updates the middle tier with the chages made here on the display
        /// </summary>
        protected override void updateMTVariables()
        {
            // Any conversion or assignment failure skips the remaining writes and the base call;
            // it is only logged.
            try
            {
                //here we have to extend the procedur done in the Microstrip and TrippleOffset sets of two port cal.
                MTCalibrator.TransmissionPorts[TransmissionPort.Port_12].Impedance = Convert.ToDouble(thruImpedancePE.Value);
                ((ICalModel)MTCalibrator.TransmissionPorts[TransmissionPort.Port_12]).Length = Convert.ToDouble(thruLengthPE.Value) / 1000;

                // Reverse of the display scaling: 0.002 dB/mm in the field is stored as 2.
                MTCalibrator.TransmissionPorts[TransmissionPort.Port_12].LineLoss = Convert.ToDouble(thruLineLossPE.Value) * 1000;
                // GHz in the field becomes Hz in the middle tier, e.g. 2.5 becomes 2.5e9.
                MTCalibrator.TransmissionPorts[TransmissionPort.Port_12].RefFrequency = Convert.ToDouble(thruLossFreqPE.Value) * 1e9;

                // Index 0 ("Through") clears UseReciprocal; any other index sets it.
                if( lineSel.SelectedIndex == 0 )
                    MTCalibrator.TransmissionPorts[TransmissionPort.Port_12].UseReciprocal = false;
                else
                    MTCalibrator.TransmissionPorts[TransmissionPort.Port_12].UseReciprocal = true;

                // Called last, so the base's own updates run after the line parameters are stored.
                base.updateMTVariables();
            }
            catch (Exception ex)
            {
                // Failures go to the event log rather than to the user.
                WriteErrorToEventLog("Error in updating TwoPortCalTrippleOffsetMicrostrip params: " + ex.Message);
            }
        }
        #endregion

    #region on Event Calls
        /// <summary>
        /// calls to convert PS to mm
        /// </summary>
        private void psToMMPictureBox_Click(object sender, EventArgs e)
        {
            // open the converter dialog
            subDialogName = "ConvertPsToMmDialog";
            // subDialogName must be set before this call, since changeDialog_Click opens the
            // dialog it names; the result is read from the same DialogCollections entry
            // afterwards.
            changeDialog_Click(sender, e);
            // The field's Value setter throws on out-of-range input, so the converted length is
            // clamped first.
            try
            {
                // take the value of the convert diaog and check to make sures its in bounds 
                decimal valInmm = Convert.ToDecimal(((ConvertpsTOmmDlg)DialogCollections[subDialogName]).LengthInMM);
                // if it is then we set the value to that
                if (valInmm > thruLengthPE.Maximum)
                {
                    // E.g. a converted length above Maximum is cut down to Maximum.
                    valInmm = thruLengthPE.Maximum;
                }
                else if (valInmm < thruLengthPE.Minimum)
                {
                    // Likewise a length below Minimum is raised to Minimum.
                    valInmm = thruLengthPE.Minimum;
                }


                // Safe to assign here because the value now lies within Minimum..Maximum.
                thruLengthPE.Value = valInmm;
            }
            catch (Exception ex)
            {
                // Conversion failures are logged as info, not as errors, and leave the length
                // field unchanged.
                WriteInfoToEventLog("Error in convert from ps to mm: " + ex.Message);
            }

        }

        /// <summary>
        /// The Leave events of all four line fields are wired here in InitializeComponent; the work
        /// is done by the base handler.
        /// </summary>
        protected override void numericEntries_Leave_Generic(object sender, EventArgs e)
        {
            base.numericEntries_Leave_Generic(sender, e);
        }
        #endregion

        #region generated code
        /// <summary>
        /// Generated code by the Visual editor
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TwoPortCalSetupTripleOffsetMicrostripDlg));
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
            // testPort2GroupBox
            // 
            this.testPort2GroupBox.Location = new System.Drawing.Point(31, 232);
            this.testPort2GroupBox.Size = new System.Drawing.Size(339, 100);
            // 
            // connector2Label
            // 
            this.connector2Label.Location = new System.Drawing.Point(15, 35);
            // 
            // connector2Sel
            // 
            this.connector2Sel.Location = new System.Drawing.Point(104, 32);
            // 
            // connector2InfoButton
            // 
            this.connector2InfoButton.Location = new System.Drawing.Point(233, 30);
            // 
            // testPort1GroupBox
            // 
            this.testPort1GroupBox.Location = new System.Drawing.Point(31, 127);
            this.testPort1GroupBox.Size = new System.Drawing.Size(339, 96);
            // 
            // connector1Label
            // 
            this.connector1Label.Location = new System.Drawing.Point(15, 40);
            // 
            // connector1Sel
            // 
            this.connector1Sel.Location = new System.Drawing.Point(104, 37);
            // 
            // connector1InfoButton
            // 
            this.connector1InfoButton.Location = new System.Drawing.Point(233, 35);
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(183, 356);
            this.applyButton.TabIndex = 7;
            // 
            // microstripParamLabel
            // 
            this.microstripParamLabel.Location = new System.Drawing.Point(26, 79);
            // 
            // microstripInfoButton
            // 
            this.microstripInfoButton.Location = new System.Drawing.Point(228, 74);
            // 
            // microstripParamSel
            // 
            this.microstripParamSel.Location = new System.Drawing.Point(99, 76);
            // 
            // referenceImpedancePE
            // 
            this.referenceImpedancePE.Location = new System.Drawing.Point(146, 37);
            // 
            // referenceImpedanceLabel
            // 
            this.referenceImpedanceLabel.Location = new System.Drawing.Point(26, 39);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(285, 356);
            this.cancelButton.TabIndex = 8;
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.throuOrReciprGroupBox);
            this.scrollablePanel.Size = new System.Drawing.Size(548, 374);
            this.scrollablePanel.Controls.SetChildIndex(this.cancelButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.referenceImpedanceLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.referenceImpedancePE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.applyButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.microstripParamSel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.testPort2GroupBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.microstripInfoButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.testPort1GroupBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.microstripParamLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.throuOrReciprGroupBox, 0);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(548, 374);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(548, 399);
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
            this.throuOrReciprGroupBox.Location = new System.Drawing.Point(386, 30);
            this.throuOrReciprGroupBox.Name = "throuOrReciprGroupBox";
            this.throuOrReciprGroupBox.Size = new System.Drawing.Size(132, 302);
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
            this.psToMMPictureBox.TabIndex = 39;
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
            this.thruLossFreqLabel.Location = new System.Drawing.Point(6, 252);
            this.thruLossFreqLabel.Name = "thruLossFreqLabel";
            this.thruLossFreqLabel.Size = new System.Drawing.Size(101, 13);
            this.thruLossFreqLabel.TabIndex = 35;
            this.thruLossFreqLabel.Text = "@ Frequency (GHz)";
            // 
            // thruLossFreqPE
            // 
            this.thruLossFreqPE.DecimalPlaces = 4;
            this.thruLossFreqPE.Location = new System.Drawing.Point(9, 268);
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
            this.thruLineLossLabel.Location = new System.Drawing.Point(6, 214);
            this.thruLineLossLabel.Name = "thruLineLossLabel";
            this.thruLineLossLabel.Size = new System.Drawing.Size(95, 13);
            this.thruLineLossLabel.TabIndex = 33;
            this.thruLineLossLabel.Text = "Line Loss (dB/mm)";
            // 
            // thruLineLossPE
            // 
            this.thruLineLossPE.DecimalPlaces = 4;
            this.thruLineLossPE.Location = new System.Drawing.Point(9, 230);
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
            // TwoPortCalSetupTripleOffsetMicrostripDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(548, 399);
            this.Name = "TwoPortCalSetupTripleOffsetMicrostripDlg";
            this.Text = "Two Port Cal Setup (Triple Offset Short/ Microstrip)";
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
