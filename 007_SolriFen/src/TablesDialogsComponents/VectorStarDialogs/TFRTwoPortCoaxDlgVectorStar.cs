/*
 * Lets the user set up a transmission frequency response calibration by choosing forward and
 * reverse thru directions, a reference impedance and a high sensitivity flag. The form loads its
 * state from MTCalibrator when events are subscribed, through updateThisForm. When OK is clicked
 * it writes the state back, through updateMTVariables, and then closes. The coll dictionary pairs
 * each transmission port with its forward and reverse check boxes, and every load, save, validate
 * and select-all step loops over it.
 */
using SolriFen.TablesDialogsComponents.Dialogs;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SolriFen.TablesDialogsComponents.VectorStarDialogs
{
    public class TFRTwoPortCoaxDlgVectorStar : BaseRFCalDialogControl2
    {
        protected Button applyButton;
        protected NumericUpDown refImpedancePE;
        protected Label refImpedanceLabel;
        protected Button cancelButton;
        private GroupBox refImpedanceGrpBox;
        private GroupBox selectDirGrpBox;
        private Button thru12Info;
        private Panel picturePanel;
        private PictureBox selectDirPicBox;
        private CheckBox thru12RCheckBox;
        private CheckBox thru12FCheckBox;
        private Button unselectAllThrus;
        private Button selectAllThrus;
        protected Label generalNote;
        private CheckBox highSensitivityCheckBox;


        /// <summary>
        /// Maps each transmission port to its forward and reverse check boxes; the constructor
        /// fills it with Thru12 only, so each loop below visits a single entry.
        /// </summary>
        IDictionary<AC_MiddleTierPublic.MTEnum.TransmissionPort, ITFRObj> coll = null;

        private System.ComponentModel.IContainer components = null;

        public TFRTwoPortCoaxDlgVectorStar()
        {
            InitializeComponent();
            // Runs after InitializeComponent because the label is created there; it replaces the
            // designer text with one built from the omega symbol.
            refImpedanceLabel.Text = "Ref Impedance (" + AC_MiddleTierPublic.Utilities.Terminator.GreekOmega + ")";

            coll = new Dictionary<AC_MiddleTierPublic.MTEnum.TransmissionPort, ITFRObj>();
            coll.Add(AC_MiddleTierPublic.MTEnum.TransmissionPort.Thru12, new TFRObj(thru12FCheckBox, thru12RCheckBox));
            // Which controls are enabled or shown depends on IsVesuvius and then IsKrakatoa. In
            // the branch where Krakatoa is false, both thru boxes are locked with forward checked
            // and reverse unchecked, and only there is the high sensitivity box visible.
            if (IsVesuvius)
            {
                thru12FCheckBox.Checked = true;
                refImpedancePE.Enabled = false; // don't let user change it
                if (!IsKrakatoa)
                {
                    thru12RCheckBox.Enabled = false;
                    thru12RCheckBox.Checked = false;

                    thru12FCheckBox.Enabled = false;
                    selectAllThrus.Visible = false;
                    unselectAllThrus.Visible = false;
                    highSensitivityCheckBox.Visible = true;
                }
                else
                {
                    thru12RCheckBox.Enabled = true;
                    thru12RCheckBox.Checked = true;

                    thru12FCheckBox.Enabled = true;
                    selectAllThrus.Visible = true;
                    unselectAllThrus.Visible = true;
                    highSensitivityCheckBox.Visible = false;
                }
            }
            else
            {
                highSensitivityCheckBox.Visible = false;
            }
        }

        /// <summary>
        /// Shortcut to the calibrator's TFR subset, read again on every access, so loads and saves
        /// always hit the current calibrator object.
        /// </summary>
        AC_MiddleTierPublic.PostProcessing.Calibration.ITFRCalSubSetCollection MTTFRColl
        {
            get { return MTCalibrator.TFRCalSubSet; }
        }

        /// <summary>
        /// Subscribing refreshes every control from MTCalibrator, so values shown when the dialog
        /// opens come from the middle tier and not from the designer defaults.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
                updateThisForm();
            else
            {
                // nothing at this time
            }
        }

        /// <summary>
        /// Copies calibrator state into the controls. For each port marked used, the CalType sets
        /// the boxes: BothDirections checks both, NormalAndNoGaps checks forward only, Reverse
        /// checks reverse only, and any other CalType leaves them as they were. Unused ports get
        /// both boxes cleared.
        /// </summary>
        protected virtual void updateThisForm()
        {
            updateHighSensitivityCheckBox();
            refImpedancePE.Value = Convert.ToDecimal(MTCalibrator.RefImpedance);
            // Replaces the designer title with a fixed prefix plus NameOfDialog().
            this.Text = "Transmission Frequency Response Cal Setup" + NameOfDialog();

            AC_MiddleTierPublic.MTEnum.TransmissionPort key;
            foreach (KeyValuePair<AC_MiddleTierPublic.MTEnum.TransmissionPort, ITFRObj> entry in coll)
            {
                key = entry.Key;
                if (MTTFRColl[key].IsUsed)
                {
                    switch (MTTFRColl[key].CalType)
                    {
                        case AC_MiddleTierPublic.MTEnum.TFRCalType.BothDirections:
                            coll[key].Foward.Checked = true;
                            coll[key].Reverse.Checked = true;
                            break;
                        case (AC_MiddleTierPublic.MTEnum.TFRCalType.NormalAndNoGaps):
                            coll[key].Foward.Checked = true;
                            coll[key].Reverse.Checked = false;
                            break;
                        case (AC_MiddleTierPublic.MTEnum.TFRCalType.Reverse):
                            coll[key].Foward.Checked = false;
                            coll[key].Reverse.Checked = true;
                            break;
                    }
                }
                else
                {
                    coll[key].Foward.Checked = false;
                    coll[key].Reverse.Checked = false;
                }
            }
        }

        /// <summary>
        /// Only acts when IsVesuvius; otherwise the box keeps whatever state it had.
        /// </summary>
        private void updateHighSensitivityCheckBox()
        {
            if (IsVesuvius)
            {
                if (MTCalibrator.HighSensitivityMode)
                    highSensitivityCheckBox.Checked = true;
                else 
                    highSensitivityCheckBox.Checked = false; 
            }
        }

        /// <summary>
        /// Mirror of updateHighSensitivityCheckBox, writing the box back to the calibrator, also
        /// only when IsVesuvius.
        /// </summary>
        private void updateHighSensitivityMode()
        {
            if (IsVesuvius)
            {
                if (highSensitivityCheckBox.Checked)
                    MTCalibrator.HighSensitivityMode = true;
                else
                    MTCalibrator.HighSensitivityMode = false; 
            }
        }
        
        /// <summary>
        /// Reverse of updateThisForm. For example, forward checked and reverse unchecked gives
        /// NormalAndNoGaps and marks the port used, while both unchecked only marks the port unused
        /// and leaves its CalType unchanged. An exception is logged, not rethrown, and any values
        /// written before it stay written.
        /// </summary>
        protected virtual void updateMTVariables()
        {
            try
            {
                MTCalibrator.RefImpedance = Convert.ToDouble(refImpedancePE.Value);

                foreach (KeyValuePair<AC_MiddleTierPublic.MTEnum.TransmissionPort, ITFRObj> entry in coll)
                {
                    if (entry.Value.Foward.Checked || entry.Value.Reverse.Checked)
                    {
                        if (entry.Value.Foward.Checked && entry.Value.Reverse.Checked)
                            MTTFRColl[entry.Key].CalType = AC_MiddleTierPublic.MTEnum.TFRCalType.BothDirections;
                        else if (entry.Value.Foward.Checked)
                            MTTFRColl[entry.Key].CalType = AC_MiddleTierPublic.MTEnum.TFRCalType.NormalAndNoGaps;
                        else
                            MTTFRColl[entry.Key].CalType = AC_MiddleTierPublic.MTEnum.TFRCalType.Reverse;

                        // Runs after CalType is assigned, so a port is flagged used only once its
                        // direction is set.
                        MTTFRColl.SetPortUsedInCal(entry.Key, true);
                    }
                    else
                        MTTFRColl.SetPortUsedInCal(entry.Key, false);
                }
                updateHighSensitivityMode();
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in updating TFRTwoPortCoaxDlgVectorStar params: " + ex.Message);
            }
            finally
            {
                // Set in finally, so a commit is requested even when the update threw part way.
                SendCommit = true;
            }
        }

        /// <summary>
        /// True as soon as any port has either direction checked; an empty coll gives false.
        /// </summary>
        protected bool ValidatePortSelection()
        {
            bool thruSelected = false;
            foreach (KeyValuePair<AC_MiddleTierPublic.MTEnum.TransmissionPort, ITFRObj> entry in coll)
            {
                if (entry.Value.Foward.Checked || entry.Value.Reverse.Checked)
                {
                    thruSelected = true;
                    break;
                }
            }
            return thruSelected;
        }

        /// <summary>
        /// On a failed check the message is shown and the dialog stays open with nothing written;
        /// otherwise the calibrator is updated before Close.
        /// </summary>
        private void applyButton_Click(object sender, EventArgs e)
        {
            if (ValidatePortSelection() == false)
            {
                MessageBox.Show(this, "At least one thru/reciprocal must be selected.", "Not Allowed.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                updateMTVariables();
                Close();
            }
        }

        /// <summary>
        /// Attached to refImpedancePE.Leave in InitializeComponent; it defers entirely to the base
        /// handler.
        /// </summary>
        protected override void numericEntries_Leave_Generic(object sender, EventArgs e)
        {
            base.numericEntries_Leave_Generic(sender, e);
        }

        /// <summary>
        /// Checks both directions of every port, and unselectAllThrus_Click below clears them.
        /// Neither writes to the calibrator until OK is clicked.
        /// </summary>
        private void selectAllThrus_Click(object sender, EventArgs e)
        {
            foreach (KeyValuePair<AC_MiddleTierPublic.MTEnum.TransmissionPort, ITFRObj> entry in coll)
            {
                entry.Value.Foward.Checked = true;
                entry.Value.Reverse.Checked = true;
            }
        }

        private void unselectAllThrus_Click(object sender, EventArgs e)
        {
            foreach (KeyValuePair<AC_MiddleTierPublic.MTEnum.TransmissionPort, ITFRObj> entry in coll)
            {
                entry.Value.Foward.Checked = false;
                entry.Value.Reverse.Checked = false;
            }
        }

        /// <summary>
        /// Picks the info sub-dialog by IsVesuvius and then hands off to changeDialog_Click. In the
        /// other case the port is passed to the quad dialog before switching, and the cast requires
        /// the DialogCollections entry to be a ThruInfoQuadDlg.
        /// </summary>
        private void thru12Info_Click(object sender, EventArgs e)
        {
            if (IsVesuvius)
                subDialogName = "ThruInfoDialog";
            else
            {
                subDialogName = "ThruInfoQuadDlg";
                ((ThruInfoQuadDlg)DialogCollections["ThruInfoQuadDlg"]).SetTrPort(AC_MiddleTierPublic.MTEnum.TransmissionPort.Thru12);
            }

            changeDialog_Click(sender, e);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Releases designer components and then lets the base class dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The label text and form Text set here are later overwritten by the
        /// constructor and by updateThisForm.
        /// </summary>
        private void InitializeComponent()
        {
            applyButton = new System.Windows.Forms.Button();
            refImpedancePE = new System.Windows.Forms.NumericUpDown();
            refImpedanceLabel = new System.Windows.Forms.Label();
            cancelButton = new System.Windows.Forms.Button();
            selectDirGrpBox = new System.Windows.Forms.GroupBox();
            generalNote = new System.Windows.Forms.Label();
            unselectAllThrus = new System.Windows.Forms.Button();
            selectAllThrus = new System.Windows.Forms.Button();
            picturePanel = new System.Windows.Forms.Panel();
            thru12RCheckBox = new System.Windows.Forms.CheckBox();
            thru12FCheckBox = new System.Windows.Forms.CheckBox();
            thru12Info = new System.Windows.Forms.Button();
            selectDirPicBox = new System.Windows.Forms.PictureBox();
            refImpedanceGrpBox = new System.Windows.Forms.GroupBox();
            highSensitivityCheckBox = new System.Windows.Forms.CheckBox();
            scrollablePanel.SuspendLayout();
            toolStripContainer.ContentPanel.SuspendLayout();
            toolStripContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(refImpedancePE)).BeginInit();
            selectDirGrpBox.SuspendLayout();
            picturePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(selectDirPicBox)).BeginInit();
            refImpedanceGrpBox.SuspendLayout();
            SuspendLayout();
            // 
            // scrollablePanel
            // 
            scrollablePanel.Controls.Add(refImpedanceGrpBox);
            scrollablePanel.Controls.Add(selectDirGrpBox);
            scrollablePanel.Controls.Add(cancelButton);
            scrollablePanel.Controls.Add(applyButton);
            scrollablePanel.Size = new System.Drawing.Size(522, 409);
            // 
            // toolStripContainer
            // 
            // 
            // toolStripContainer.ContentPanel
            // 
            toolStripContainer.ContentPanel.Size = new System.Drawing.Size(522, 409);
            toolStripContainer.BottomToolStripPanelVisible = true;
            toolStripContainer.LeftToolStripPanelVisible = true;
            toolStripContainer.RightToolStripPanelVisible = true;
            toolStripContainer.Size = new System.Drawing.Size(522, 434);
            toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // applyButton
            // 
            applyButton.Location = new System.Drawing.Point(174, 366);
            applyButton.Name = "applyButton";
            applyButton.Size = new System.Drawing.Size(75, 23);
            applyButton.TabIndex = 4;
            applyButton.Text = "OK";
            applyButton.UseVisualStyleBackColor = true;
            applyButton.Click += new System.EventHandler(applyButton_Click);
            // 
            // refImpedancePE
            // 
            refImpedancePE.DecimalPlaces = 3;
            refImpedancePE.Location = new System.Drawing.Point(145, 19);
            refImpedancePE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            refImpedancePE.Name = "refImpedancePE";
            refImpedancePE.Size = new System.Drawing.Size(77, 20);
            refImpedancePE.TabIndex = 2;
            refImpedancePE.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            refImpedancePE.Leave += new System.EventHandler(numericEntries_Leave_Generic);
            // 
            // refImpedanceLabel
            // 
            refImpedanceLabel.AutoSize = true;
            refImpedanceLabel.Location = new System.Drawing.Point(23, 21);
            refImpedanceLabel.Name = "refImpedanceLabel";
            refImpedanceLabel.Size = new System.Drawing.Size(116, 13);
            refImpedanceLabel.TabIndex = 0;
            refImpedanceLabel.Text = "Ref Impedance (Ohms)";
            // 
            // cancelButton
            // 
            cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            cancelButton.Location = new System.Drawing.Point(282, 366);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(75, 23);
            cancelButton.TabIndex = 5;
            cancelButton.Text = "Cancel";
            cancelButton.UseVisualStyleBackColor = true;
            // 
            // selectDirGrpBox
            // 
            selectDirGrpBox.Controls.Add(generalNote);
            selectDirGrpBox.Controls.Add(unselectAllThrus);
            selectDirGrpBox.Controls.Add(selectAllThrus);
            selectDirGrpBox.Controls.Add(picturePanel);
            selectDirGrpBox.Location = new System.Drawing.Point(27, 20);
            selectDirGrpBox.Name = "selectDirGrpBox";
            selectDirGrpBox.Size = new System.Drawing.Size(466, 236);
            selectDirGrpBox.TabIndex = 6;
            selectDirGrpBox.TabStop = false;
            selectDirGrpBox.Text = "Select Direction And Ports";
            // 
            // generalNote
            // 
            generalNote.AutoSize = true;
            generalNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            generalNote.ForeColor = System.Drawing.Color.Blue;
            generalNote.Location = new System.Drawing.Point(14, 156);
            generalNote.Name = "generalNote";
            generalNote.Size = new System.Drawing.Size(157, 12);
            generalNote.TabIndex = 31;
            generalNote.Text = "* At lease one thru must be selected. ";
            // 
            // unselectAllThrus
            // 
            unselectAllThrus.Location = new System.Drawing.Point(244, 187);
            unselectAllThrus.Name = "unselectAllThrus";
            unselectAllThrus.Size = new System.Drawing.Size(101, 26);
            unselectAllThrus.TabIndex = 30;
            unselectAllThrus.Text = "Unselect All Thrus";
            unselectAllThrus.UseVisualStyleBackColor = true;
            unselectAllThrus.Click += new System.EventHandler(unselectAllThrus_Click);
            // 
            // selectAllThrus
            // 
            selectAllThrus.Location = new System.Drawing.Point(131, 187);
            selectAllThrus.Name = "selectAllThrus";
            selectAllThrus.Size = new System.Drawing.Size(101, 26);
            selectAllThrus.TabIndex = 29;
            selectAllThrus.Text = "Select All Thrus";
            selectAllThrus.UseVisualStyleBackColor = true;
            selectAllThrus.Click += new System.EventHandler(selectAllThrus_Click);
            // 
            // picturePanel
            // 
            picturePanel.Controls.Add(thru12RCheckBox);
            picturePanel.Controls.Add(thru12FCheckBox);
            picturePanel.Controls.Add(thru12Info);
            picturePanel.Controls.Add(selectDirPicBox);
            picturePanel.Location = new System.Drawing.Point(16, 19);
            picturePanel.Name = "picturePanel";
            picturePanel.Size = new System.Drawing.Size(430, 134);
            picturePanel.TabIndex = 8;
            // 
            // thru12RCheckBox
            // 
            thru12RCheckBox.AutoSize = true;
            thru12RCheckBox.Location = new System.Drawing.Point(285, 80);
            thru12RCheckBox.Name = "thru12RCheckBox";
            thru12RCheckBox.Size = new System.Drawing.Size(15, 14);
            thru12RCheckBox.TabIndex = 33;
            thru12RCheckBox.UseVisualStyleBackColor = true;
            // 
            // thru12FCheckBox
            // 
            thru12FCheckBox.AutoSize = true;
            thru12FCheckBox.Location = new System.Drawing.Point(117, 47);
            thru12FCheckBox.Name = "thru12FCheckBox";
            thru12FCheckBox.Size = new System.Drawing.Size(15, 14);
            thru12FCheckBox.TabIndex = 32;
            thru12FCheckBox.UseVisualStyleBackColor = true;
            // 
            // thru12Info
            // 
            thru12Info.Location = new System.Drawing.Point(166, 12);
            thru12Info.Name = "thru12Info";
            thru12Info.Size = new System.Drawing.Size(81, 28);
            thru12Info.TabIndex = 22;
            thru12Info.Text = "Thru1-2 Info";
            thru12Info.UseVisualStyleBackColor = true;
            thru12Info.Click += new System.EventHandler(thru12Info_Click);
            // 
            // selectDirPicBox
            // 
            selectDirPicBox.Dock = System.Windows.Forms.DockStyle.Fill;
            selectDirPicBox.Image = global::SolriFen.Properties.Resources.TFRTwoPorts;
            selectDirPicBox.Location = new System.Drawing.Point(0, 0);
            selectDirPicBox.Name = "selectDirPicBox";
            selectDirPicBox.Size = new System.Drawing.Size(430, 134);
            selectDirPicBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            selectDirPicBox.TabIndex = 0;
            selectDirPicBox.TabStop = false;
            // 
            // refImpedanceGrpBox
            // 
            refImpedanceGrpBox.Controls.Add(highSensitivityCheckBox);
            refImpedanceGrpBox.Controls.Add(refImpedancePE);
            refImpedanceGrpBox.Controls.Add(refImpedanceLabel);
            refImpedanceGrpBox.Location = new System.Drawing.Point(27, 271);
            refImpedanceGrpBox.Name = "refImpedanceGrpBox";
            refImpedanceGrpBox.Size = new System.Drawing.Size(466, 62);
            refImpedanceGrpBox.TabIndex = 7;
            refImpedanceGrpBox.TabStop = false;
            // 
            // highSensitivityCheckBox
            // 
            highSensitivityCheckBox.AutoSize = true;
            highSensitivityCheckBox.Location = new System.Drawing.Point(235, 19);
            highSensitivityCheckBox.Name = "highSensitivityCheckBox";
            highSensitivityCheckBox.Size = new System.Drawing.Size(98, 17);
            highSensitivityCheckBox.TabIndex = 30;
            highSensitivityCheckBox.Text = "High Sensitivity";
            highSensitivityCheckBox.UseVisualStyleBackColor = true;
            // 
            // TFRTwoPortCoaxDlgVectorStar
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            ClientSize = new System.Drawing.Size(522, 434);
            DialogName = "TFRCoaxDlg";
            Name = "TFRTwoPortCoaxDlgVectorStar";
            Text = "Transmission Frequency Response Cal Setup (SOLT, Coaxial)";
            scrollablePanel.ResumeLayout(false);
            toolStripContainer.ContentPanel.ResumeLayout(false);
            toolStripContainer.ResumeLayout(false);
            toolStripContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(refImpedancePE)).EndInit();
            selectDirGrpBox.ResumeLayout(false);
            selectDirGrpBox.PerformLayout();
            picturePanel.ResumeLayout(false);
            picturePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(selectDirPicBox)).EndInit();
            refImpedanceGrpBox.ResumeLayout(false);
            refImpedanceGrpBox.PerformLayout();
            ResumeLayout(false);

        }
        #endregion
    }
}
