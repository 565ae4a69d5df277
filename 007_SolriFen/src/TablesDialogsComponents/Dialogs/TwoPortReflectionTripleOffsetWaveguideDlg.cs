/*
 * Dialog for the two-port reflection-only calibration with a triple-offset waveguide kit, letting
 * the user pick a waveguide kit and a reference impedance. SubscribeEvents(true) fills the form
 * from MTCalibrator and listens to the user-defined waveguide dialog so the kit list is rebuilt
 * whenever those definitions change. The chosen kit is held in SSSTWaveguideId, which the combo
 * box, the info dialogs and updateMTVariables all share. The OK button writes the kit id and
 * impedance back to the middle tier, sets SendCommit and closes. updateThisForm and
 * updateMTVariables are virtual so derived dialogs can add their own fields around them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using SolriFen.Events;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.Utilities;
using static AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst;
using static AC_MiddleTierPublic.MTEnum;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Handles the GUI for the Two Port Reflection Cal (Triple Offset Waveguide)
    /// </summary>
    public class TwoPortReflectionTripleOffsetWaveguideDlg : BaseRFCalDialogControl2
    {
        #region Private Variables and Properties
        /// <summary>
        /// Same object as the inherited m_Connector; it supplies the kit names and maps between
        /// combo indices, kit ids and display text.
        /// </summary>
        private ConnectorList Connector;

        /// <summary>
        /// Button for Applying the settings and closing the form
        /// </summary>
        protected System.Windows.Forms.Button applyButton;

        /// <summary>
        /// Label for the waveuide selector
        /// </summary>
        protected System.Windows.Forms.Label waveguideParamLabel;

        /// <summary>
        /// Button to open the waveguide info
        /// </summary>
        protected System.Windows.Forms.Button waveguideInfoButton;

        /// <summary>
        /// Selects the waveguide
        /// </summary>
        protected System.Windows.Forms.ComboBox waveguideParamSel;

        /// <summary>
        /// Numeric selector for the reference impedance
        /// </summary>
        protected System.Windows.Forms.NumericUpDown referenceImpedancePE;

        /// <summary>
        /// Label for the numeric selector ^^
        /// </summary>
        protected System.Windows.Forms.Label referenceImpedanceLabel;


        /// <summary>
        /// Button to close the dialog
        /// </summary>
        protected System.Windows.Forms.Button cancelButton;

        // we need this to record the selection to middle teir 
        private SSSTWaveGuideKitId SSSTWaveguideId = SSSTWaveGuideKitId.NONE;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
		#endregion


        #region Constructors and Destructors
        /// <summary>
        /// Default Constructor for the waveguide calibration two port triple offset setup
        /// </summary>
        public TwoPortReflectionTripleOffsetWaveguideDlg() : base()
        {

            // Controls must exist before the label text below is changed.
            InitializeComponent();
            // Replaces the designer's "(ohms)" with the Omega symbol.
            referenceImpedanceLabel.Text = "Ref Impedance (" + Terminator.GreekOmega + ")";
            // Must be set before updateThisForm runs, since that method dereferences Connector.
            Connector = m_Connector;
        }

        /// <summary>
        /// cleans up when done
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only disposes the designer container on an explicit Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion


        #region other functions
        /// <summary>
        /// Subscribes the events necessary to the form in order to keep everything working
        /// </summary>
        /// <param name="subscribe"></param>
        protected override void SubscribeEvents(bool subscribe)
        {
            // The base handles its own subscriptions before this dialog adds or removes its own.
            base.SubscribeEvents(subscribe);

            // On subscribe the form is refreshed first, so it shows current middle-tier values
            // before any change event arrives.
            if (subscribe)
            {
                // Removing with a new delegate instance still works, since delegates compare by
                // target and method.
                updateThisForm();
                ((UserDefineWaveguideSSSDlg)DialogCollections["UserDefineWvgdSSSDialog"]).ValueChangedEvent += new ValueChangedEventHandler(TwoPortReflectionTripleOffsetWaveguideDlg_ValueChangedEvent);
            }
            else
            {

                ((UserDefineWaveguideSSSDlg)DialogCollections["UserDefineWvgdSSSDialog"]).ValueChangedEvent -= new ValueChangedEventHandler(TwoPortReflectionTripleOffsetWaveguideDlg_ValueChangedEvent);
            }

        }

        /// <summary>
        /// Refreshes the connector list when the user defined wvgd values change
        /// </summary>
        void TwoPortReflectionTripleOffsetWaveguideDlg_ValueChangedEvent(object sender, ValueChangedEventArg e)
        {
            // Rebuilds the kit list, reselecting the kit held in SSSTWaveguideId.
            updateConnectorInfo();
        }

        /// <summary>
        /// When we are updateing the change in the system we need to call the end result.  this is the display
        /// </summary>
        protected virtual void updateThisForm()
        {
            // Connector is given the current calibrator, line type and method before it is asked
            // for the connector list.
            Connector.MTCalibrator = MTCalibrator;
            Connector.LineType = LineType;
            Connector.CalMethod = CalMethod;
            // Read before updateConnectorInfo, which selects the combo entry from this id.
            SSSTWaveguideId = MTCalibrator.SSSTParams.WaveGuideKitId;
            updateConnectorInfo();
            

            // NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum..Maximum, and
            // this method does not catch it.
            referenceImpedancePE.Value = Convert.ToDecimal(MTCalibrator.RefImpedance);
            this.Text = "Two Port Reflection Cal Setup" + NameOfDialog();
        }

        /// <summary>
        /// Called both on a full refresh and when user-defined waveguides change.
        /// </summary>
        protected void updateConnectorInfo()
        {
            Connector.getCorrectConnectorType();

            //Adding the list of Connectors and setting the defult value
            waveguideParamSel.Items.Clear();
            // The designer's fixed item list is replaced by whatever Connector currently reports.
            waveguideParamSel.Items.AddRange((object[])Connector.ConnectorType);

            // we need to set the index to indicate what was the kit we acutally chose.
            waveguideParamSel.Text = Connector.EncodeWaveguideSSS(SSSTWaveguideId);
        }

        /// <summary>
        /// The button also carries DialogResult.OK; its values are written to the middle tier
        /// before the form closes.
        /// </summary>
        protected void applyButton_Click(object sender, EventArgs e)
        {
            updateMTVariables();
            Close();
        }

        private void waveguideParamSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also runs when the selection is changed in code, keeping SSSTWaveguideId in step
            // with the combo.
            SSSTWaveguideId = Connector.DecodeWaveguideSSS( waveguideParamSel.SelectedIndex );
        }

        /// <summary>
        /// calls for the waveguide info dialog
        /// </summary>
        protected void waveguideInfoButton_Click(object sender, EventArgs e)
        {
            // Indices below UserDefineStartIndex are built-in kits and open the read-only info
            // dialog; the rest open the user-defined editor.
            if( waveguideParamSel.SelectedIndex < Connector.UserDefineStartIndex())
            {
                subDialogName = "WvgdInfoSSSDialog";
                ((WaveguideInfoSSSDlg)DialogCollections[subDialogName]).SSSTWaveguideId = SSSTWaveguideId;
            }
            //else there should be another dialog to open with additional selections
            else{
                // The editor also receives LineType and CalMethod along with the kit id.
                subDialogName = "UserDefineWvgdSSSDialog";
                ((UserDefineWaveguideSSSDlg)DialogCollections[subDialogName]).SSSTWaveguideId = SSSTWaveguideId;

                //Send the Line type line type
                ((UserDefineWaveguideSSSDlg)DialogCollections[subDialogName]).LineType = LineType;
                ((UserDefineWaveguideSSSDlg)DialogCollections[subDialogName]).CalMethod = CalMethod;

            }
            // Opens whichever dialog subDialogName now names.
            changeDialog_Click(sender, e);
        }

        protected override void changeDialog_Click(object sender, EventArgs e)
        {
            base.changeDialog_Click(sender, e);
        }

        /// <summary>
        /// updates the middle tier with the chages made here on the display
        /// </summary>
        protected virtual void updateMTVariables()
        {
            // The kit id is written before the impedance, so a failure at the first step leaves
            // the impedance unchanged.
            try
            {
                MTCalibrator.SSSTParams.WaveGuideKitId = SSSTWaveguideId;
                MTCalibrator.RefImpedance =Convert.ToDouble(referenceImpedancePE.Value);  
            }
            catch (Exception ex)
            {
                // Failures are logged only; the dialog still closes.
                WriteErrorToEventLog("Error in updating TwoPortReflectionTripleOffsetWaveguide params: " + ex.Message);
            }
            finally
            {
                // Set in finally, so a commit is flagged even when a write above failed.
                SendCommit = true;
            }
           

        }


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
            this.applyButton = new System.Windows.Forms.Button();
            this.waveguideParamLabel = new System.Windows.Forms.Label();
            this.waveguideInfoButton = new System.Windows.Forms.Button();
            this.waveguideParamSel = new System.Windows.Forms.ComboBox();
            this.referenceImpedancePE = new System.Windows.Forms.NumericUpDown();
            this.referenceImpedanceLabel = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.referenceImpedancePE)).BeginInit();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.referenceImpedancePE);
            this.scrollablePanel.Controls.Add(this.referenceImpedanceLabel);
            this.scrollablePanel.Controls.Add(this.applyButton);
            this.scrollablePanel.Controls.Add(this.waveguideParamLabel);
            this.scrollablePanel.Controls.Add(this.waveguideInfoButton);
            this.scrollablePanel.Controls.Add(this.waveguideParamSel);
            this.scrollablePanel.Size = new System.Drawing.Size(411, 132);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(411, 132);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(411, 157);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // applyButton
            // 
            this.applyButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.applyButton.Location = new System.Drawing.Point(111, 113);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(75, 23);
            this.applyButton.TabIndex = 4;
            this.applyButton.Text = "OK";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // waveguideParamLabel
            // 
            this.waveguideParamLabel.AutoSize = true;
            this.waveguideParamLabel.Location = new System.Drawing.Point(36, 71);
            this.waveguideParamLabel.Name = "waveguideParamLabel";
            this.waveguideParamLabel.Size = new System.Drawing.Size(77, 13);
            this.waveguideParamLabel.TabIndex = 0;
            this.waveguideParamLabel.Text = "Waveguide Kit";
            // 
            // waveguideInfoButton
            // 
            this.waveguideInfoButton.Location = new System.Drawing.Point(248, 66);
            this.waveguideInfoButton.Name = "waveguideInfoButton";
            this.waveguideInfoButton.Size = new System.Drawing.Size(123, 23);
            this.waveguideInfoButton.TabIndex = 3;
            this.waveguideInfoButton.Text = "Waveguide Info";
            this.waveguideInfoButton.UseVisualStyleBackColor = true;
            this.waveguideInfoButton.Click += new System.EventHandler(this.waveguideInfoButton_Click);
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
            this.waveguideParamSel.Location = new System.Drawing.Point(119, 68);
            this.waveguideParamSel.Name = "waveguideParamSel";
            this.waveguideParamSel.Size = new System.Drawing.Size(123, 21);
            this.waveguideParamSel.TabIndex = 2;
            this.waveguideParamSel.SelectedIndexChanged += new System.EventHandler(this.waveguideParamSel_SelectedIndexChanged);
            // 
            // referenceImpedancePE
            // 
            this.referenceImpedancePE.DecimalPlaces = 3;
            this.referenceImpedancePE.Location = new System.Drawing.Point(156, 28);
            this.referenceImpedancePE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.referenceImpedancePE.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.referenceImpedancePE.Name = "referenceImpedancePE";
            this.referenceImpedancePE.Size = new System.Drawing.Size(83, 20);
            this.referenceImpedancePE.TabIndex = 1;
            this.referenceImpedancePE.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.referenceImpedancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // referenceImpedanceLabel
            // 
            this.referenceImpedanceLabel.AutoSize = true;
            this.referenceImpedanceLabel.Location = new System.Drawing.Point(36, 30);
            this.referenceImpedanceLabel.Name = "referenceImpedanceLabel";
            this.referenceImpedanceLabel.Size = new System.Drawing.Size(114, 13);
            this.referenceImpedanceLabel.TabIndex = 9;
            this.referenceImpedanceLabel.Text = "Ref Impedance (ohms)";
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(216, 113);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // TwoPortReflectionTripleOffsetWaveguideDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(411, 157);
            this.Name = "TwoPortReflectionTripleOffsetWaveguideDlg";
            this.SubDialogName = "WvgdInfoSSSDialog";
            this.Text = "Two Port Reflection Only Cal Setup (Triple Offset Short, Waveguide)";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.referenceImpedancePE)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
