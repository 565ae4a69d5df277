/*
 * Sets up a two-port reflection calibration on waveguide in a WinForms dialog. It loads the
 * waveguide kit id, load type and reference impedance from MTCalibrator and shows them, then
 * writes the user's choices back when OK is pressed. Which kit id field is used, SOLX or SSLT,
 * depends on CalMethod, both when loading and when saving; the combo's selection handler keeps
 * that field in step until then. While subscribed, the dialog listens to the two user-defined
 * waveguide dialogs and refreshes the combo when their values change.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using SolriFen.Events;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
#endregion

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class TwoPortReflectionSOLXWaveguideDlg : BaseRFCalDialogControl2
    {
        #region Data

        /// <summary>
        /// Same object as the base class's m_Connector (assigned in the constructor), so settings
        /// pushed onto it are shared with the base; it converts between kit ids and combo entries.
        /// </summary>
        ConnectorList Connector;
        loadSel LoadSel = new loadSel();
        /// <summary>
        /// Working copies of the kit ids; only the one matching CalMethod is loaded from and saved
        /// to the calibrator, and both start at PER320 until updateThisForm runs.
        /// </summary>
        CalKitConst.SOLXWaveGuideKitId SOLXWaveguideId = CalKitConst.SOLXWaveGuideKitId.PER320;
        CalKitConst.SSLTWaveGuideKitId SSLTWaveguideId = CalKitConst.SSLTWaveGuideKitId.PER320;
        protected Label waveguideParamLabel;
        protected GroupBox loadTypeGroupBox;
        protected Label note1;
        protected RadioButton slidingLoadRadioButton;
        protected RadioButton broadbandLoadRadioButton;
        protected ComboBox waveguideParamSel;
        protected Button waveguideInfoButton;
        protected Button applyButton;
        protected NumericUpDown referenceImpedancePE;
        protected Label RefImpedanceLabel;
        protected Label warningLabel;
        protected Button cancelButton;

        private System.ComponentModel.IContainer components = null;
        #endregion
        #region Construction/Finalization/Dispose
        public TwoPortReflectionSOLXWaveguideDlg()
            : base()
        {
            InitializeComponent();
            RefImpedanceLabel.Text = "Ref Impedance (" + Terminator.GreekOmega + ")";
            Connector = m_Connector;

        }
        #endregion

        #region methods

        /// <summary>
        /// Subscribing refreshes the form from the calibrator before attaching handlers; both
        /// dialogs are looked up by key in DialogCollections and cast, so each key must exist with
        /// the matching type or the cast fails.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                updateThisForm();
                ((UserDefineWaveguideSOLLDlg)DialogCollections["UserDefineWvgdSOLLDialog"]).ValueChangedEvent +=
                    new ValueChangedEventHandler(TwoPortReflectionSOLXWaveguideDlg_ValueChangedEvent);
                ((UserDefineWaveguideSSLLDlg)DialogCollections["UserDefineWvgdSSLLDialog"]).ValueChangedEvent +=
                    new ValueChangedEventHandler(TwoPortReflectionSOLXWaveguideDlg_ValueChangedEvent);
            }
            else
            {
                ((UserDefineWaveguideSOLLDlg)DialogCollections["UserDefineWvgdSOLLDialog"]).ValueChangedEvent -=
                    new ValueChangedEventHandler(TwoPortReflectionSOLXWaveguideDlg_ValueChangedEvent);
                ((UserDefineWaveguideSSLLDlg)DialogCollections["UserDefineWvgdSSLLDialog"]).ValueChangedEvent -=
                    new ValueChangedEventHandler(TwoPortReflectionSOLXWaveguideDlg_ValueChangedEvent);
            }
        }

        private void TwoPortReflectionSOLXWaveguideDlg_ValueChangedEvent(object sender, ValueChangedEventArg e)
        {
            //to update value when user changes the values in the user-defined waveguide dialogs
            updateConnectorInfo();
        }

        /// <summary>
        /// Copies the calibrator, line type and method onto Connector before updateConnectorInfo
        /// uses it to build the kit list. TwoPortNormalization and QuadSOLXR show the warning and
        /// load the SOLX id; QuadSSLTR hides it and loads the SSLT id; any other method leaves the
        /// warning and both fields unchanged.
        /// </summary>
        protected virtual void updateThisForm()
        {

            Connector.MTCalibrator = MTCalibrator;
            Connector.LineType = LineType;
            Connector.CalMethod = CalMethod;

            switch (CalMethod)
            {
                case MTEnum.CalMethod.TwoPortNormalization: //SOLXR
                case MTEnum.CalMethod.QuadSOLXR:
                    warningLabel.Visible = true;
                    SOLXWaveguideId = MTCalibrator.SolxParams.WaveGuideKitId;
                    break;
                case MTEnum.CalMethod.QuadSSLTR:
                    warningLabel.Visible = false;
                    SSLTWaveguideId = MTCalibrator.SSLTParams.WaveGuideKitId;
                    break;

            }

            // Runs after the kit id is loaded so the combo text reflects it.
            updateConnectorInfo();

            // Every load type other than Broadband selects the sliding load button.
            if (LoadType == MTEnum.LoadType.Broadband)
                broadbandLoadRadioButton.Checked = true;
            else
            {
                slidingLoadRadioButton.Checked = true;
            }
            // NumericUpDown throws if the assigned value lies outside its Minimum and Maximum.
            referenceImpedancePE.Value = Convert.ToDecimal(MTCalibrator.RefImpedance);

            note1.Text = LoadSel.BBloadNote;
            Text = "Two Port Reflection Cal Setup" + NameOfDialog();

        }


        /// <summary>
        /// Rebuilds the combo items from Connector.ConnectorType, which clears the old selection,
        /// then sets Text to the encoded entry for the current kit id; in a DropDownList combo a
        /// matching text selects that item and so runs waveguideParamSel_SelectedIndexChanged.
        /// </summary>
        protected void updateConnectorInfo()
        {
            Connector.getCorrectConnectorType();


            waveguideParamSel.Items.Clear();
            waveguideParamSel.Items.AddRange(Connector.ConnectorType);

            switch (CalMethod)
            {
                case MTEnum.CalMethod.TwoPortNormalization:
                case MTEnum.CalMethod.QuadSOLXR:

                    waveguideParamSel.Text = Connector.EncodeWaveguideSOLX(SOLXWaveguideId);
                    break;
                case MTEnum.CalMethod.QuadSSLTR:
                    waveguideParamSel.Text = Connector.EncodeWaveguideSSL(SSLTWaveguideId);
                    break;

            }

        }

        /// <summary>
        /// Writes the values to the calibrator before closing; the button's DialogResult is OK.
        /// </summary>
        protected void applyButton_Click(object sender, EventArgs e)
        {
            updateMTVariables();
            Close();
        }

        /// <summary>
        /// Only the local field changes here; the calibrator is updated in updateMTVariables.
        /// </summary>
        private void waveguideParamSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (base.CalMethod)
            {
                case MTEnum.CalMethod.TwoPortNormalization:
                case MTEnum.CalMethod.QuadSOLXR:
                    SOLXWaveguideId = Connector.DecodeWaveguideSOLX(waveguideParamSel.SelectedIndex);

                    break;
                case MTEnum.CalMethod.QuadSSLTR:
                    SSLTWaveguideId = Connector.DecodeWaveguideSSL(waveguideParamSel.SelectedIndex);

                    break;
            }

        }

        /// <summary>
        /// Chooses the sub-dialog by combo position: indices below UserDefineStartIndex get the SSL
        /// info dialog with the SSLT id, others get the user-defined dialog for the current method
        /// with its id. For any other method subDialogName keeps its earlier value, and
        /// changeDialog_Click then switches to the named dialog.
        /// </summary>
        protected void waveguideInfoButton_Click(object sender, EventArgs e)
        {
            BaseCalKitDialogControl c = new BaseCalKitDialogControl();
            c.LineType = LineType;
            c.CalMethod = CalMethod;

            if (waveguideParamSel.SelectedIndex < Connector.UserDefineStartIndex())
            {
                subDialogName = "WvgdInfoSSLDialog";
                ((WaveguideInfoSSLDlg)DialogCollections[subDialogName]).SSLTWaveguideId = SSLTWaveguideId;
            }
            else
            {
                switch (base.CalMethod)
                {
                    case MTEnum.CalMethod.TwoPortNormalization:
                    case MTEnum.CalMethod.QuadSOLXR:
                        subDialogName = "UserDefineWvgdSOLLDialog";
                        ((UserDefineWaveguideSOLLDlg)DialogCollections[subDialogName]).SOLXWaveguideId = SOLXWaveguideId;
                        break;
                    case MTEnum.CalMethod.QuadSSLTR:
                        subDialogName = "UserDefineWvgdSSLLDialog";
                        ((UserDefineWaveguideSSLLDlg)DialogCollections[subDialogName]).SSLTWaveguideId = SSLTWaveguideId;
                        break;
                }
            }
            changeDialog_Click(sender, e);

        }


        protected override void changeDialog_Click(object sender, System.EventArgs e)
        {
            base.changeDialog_Click(sender, e);

        }


        /// <summary>
        /// Hides the low-frequency note while broadband load is selected.
        /// </summary>
        private void broadbandLoadRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            note1.Visible = false;
        }

        /// <summary>
        /// Shows the note, whose text updateThisForm takes from LoadSel.BBloadNote, while sliding
        /// load is selected.
        /// </summary>
        private void slidingLoadRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            note1.Visible = true;
        }



        /// <summary>
        /// Saves the kit id for the current method, the load type and the reference impedance. An
        /// exception is logged and not rethrown, and the finally block sets SendCommit whether or
        /// not the writes succeeded.
        /// </summary>
        protected virtual void updateMTVariables()
        {
            try
            {
                switch (base.CalMethod)
                {
                    case MTEnum.CalMethod.TwoPortNormalization:
                    case MTEnum.CalMethod.QuadSOLXR:
                        MTCalibrator.SolxParams.WaveGuideKitId = SOLXWaveguideId;
                        break;
                    case MTEnum.CalMethod.QuadSSLTR:
                        MTCalibrator.SSLTParams.WaveGuideKitId = SSLTWaveguideId;
                        break;

                }


                // Any state other than broadband checked is stored as SlidingLoad.
                if (broadbandLoadRadioButton.Checked) MTCalibrator.LoadType = MTEnum.LoadType.Broadband;
                else
                {
                    MTCalibrator.LoadType = MTEnum.LoadType.SlidingLoad;
                }

                // Converts the control's decimal to the calibrator's double.
                MTCalibrator.RefImpedance = Convert.ToDouble(referenceImpedancePE.Value);
            }
            catch (Exception e)
            {
                WriteErrorToEventLog("Error in updating TwoPortReflectionSOLXWaveguide params: " + e.Message);
            }
            finally
            {
                //this is used to determine if we should allow the commit to be checked
                SendCommit = true;

            }

        }

        protected override void numericEntries_Leave_Generic(object sender, EventArgs e)
        {
            base.numericEntries_Leave_Generic(sender,e);

        }
        #endregion

        #region Dispose
        /// <summary>
        /// Disposes the designer component container, then the base dialog.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion
        #region Vesuvius Generated Code
        /// <summary>
        /// Places the controls in the base class's scrollablePanel; the defaults set here
        /// (broadband checked, impedance 50, hidden note, SubDialogName "WvgdInfoSOLXDlg", and the
        /// fixed list of kit entries) are replaced once updateThisForm and updateConnectorInfo run.
        /// </summary>
        private void InitializeComponent()
        {
            this.applyButton = new System.Windows.Forms.Button();
            this.waveguideParamLabel = new System.Windows.Forms.Label();
            this.waveguideInfoButton = new System.Windows.Forms.Button();
            this.waveguideParamSel = new System.Windows.Forms.ComboBox();
            this.loadTypeGroupBox = new System.Windows.Forms.GroupBox();
            this.note1 = new System.Windows.Forms.Label();
            this.slidingLoadRadioButton = new System.Windows.Forms.RadioButton();
            this.broadbandLoadRadioButton = new System.Windows.Forms.RadioButton();
            this.referenceImpedancePE = new System.Windows.Forms.NumericUpDown();
            this.RefImpedanceLabel = new System.Windows.Forms.Label();
            this.warningLabel = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.loadTypeGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.referenceImpedancePE)).BeginInit();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.warningLabel);
            this.scrollablePanel.Controls.Add(this.referenceImpedancePE);
            this.scrollablePanel.Controls.Add(this.RefImpedanceLabel);
            this.scrollablePanel.Controls.Add(this.waveguideParamLabel);
            this.scrollablePanel.Controls.Add(this.loadTypeGroupBox);
            this.scrollablePanel.Controls.Add(this.waveguideParamSel);
            this.scrollablePanel.Controls.Add(this.waveguideInfoButton);
            this.scrollablePanel.Controls.Add(this.applyButton);
            this.scrollablePanel.Size = new System.Drawing.Size(467, 243);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(467, 243);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(467, 268);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // applyButton
            // 
            this.applyButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.applyButton.Location = new System.Drawing.Point(141, 227);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(75, 23);
            this.applyButton.TabIndex = 5;
            this.applyButton.Text = "OK";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // waveguideParamLabel
            // 
            this.waveguideParamLabel.AutoSize = true;
            this.waveguideParamLabel.Location = new System.Drawing.Point(46, 84);
            this.waveguideParamLabel.Name = "waveguideParamLabel";
            this.waveguideParamLabel.Size = new System.Drawing.Size(77, 13);
            this.waveguideParamLabel.TabIndex = 0;
            this.waveguideParamLabel.Text = "Waveguide Kit";
            // 
            // waveguideInfoButton
            // 
            this.waveguideInfoButton.Location = new System.Drawing.Point(258, 79);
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
            this.waveguideParamSel.Location = new System.Drawing.Point(129, 81);
            this.waveguideParamSel.Name = "waveguideParamSel";
            this.waveguideParamSel.Size = new System.Drawing.Size(123, 21);
            this.waveguideParamSel.TabIndex = 2;
            this.waveguideParamSel.SelectedIndexChanged += new System.EventHandler(this.waveguideParamSel_SelectedIndexChanged);
            // 
            // loadTypeGroupBox
            // 
            this.loadTypeGroupBox.Controls.Add(this.note1);
            this.loadTypeGroupBox.Controls.Add(this.slidingLoadRadioButton);
            this.loadTypeGroupBox.Controls.Add(this.broadbandLoadRadioButton);
            this.loadTypeGroupBox.Location = new System.Drawing.Point(45, 118);
            this.loadTypeGroupBox.Name = "loadTypeGroupBox";
            this.loadTypeGroupBox.Size = new System.Drawing.Size(373, 96);
            this.loadTypeGroupBox.TabIndex = 4;
            this.loadTypeGroupBox.TabStop = false;
            this.loadTypeGroupBox.Text = "Load Type";
            // 
            // note1
            // 
            this.note1.AutoSize = true;
            this.note1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.note1.Location = new System.Drawing.Point(14, 67);
            this.note1.Name = "note1";
            this.note1.Size = new System.Drawing.Size(268, 12);
            this.note1.TabIndex = 0;
            this.note1.Text = "* Broadband load may be needed for calibration at low frequency.";
            this.note1.Visible = false;
            // 
            // slidingLoadRadioButton
            // 
            this.slidingLoadRadioButton.AutoSize = true;
            this.slidingLoadRadioButton.Location = new System.Drawing.Point(233, 33);
            this.slidingLoadRadioButton.Name = "slidingLoadRadioButton";
            this.slidingLoadRadioButton.Size = new System.Drawing.Size(83, 17);
            this.slidingLoadRadioButton.TabIndex = 2;
            this.slidingLoadRadioButton.Text = "Sliding Load";
            this.slidingLoadRadioButton.UseVisualStyleBackColor = true;
            this.slidingLoadRadioButton.CheckedChanged += new System.EventHandler(this.slidingLoadRadioButton_CheckedChanged);
            // 
            // broadbandLoadRadioButton
            // 
            this.broadbandLoadRadioButton.AutoSize = true;
            this.broadbandLoadRadioButton.Checked = true;
            this.broadbandLoadRadioButton.Location = new System.Drawing.Point(16, 33);
            this.broadbandLoadRadioButton.Name = "broadbandLoadRadioButton";
            this.broadbandLoadRadioButton.Size = new System.Drawing.Size(104, 17);
            this.broadbandLoadRadioButton.TabIndex = 1;
            this.broadbandLoadRadioButton.TabStop = true;
            this.broadbandLoadRadioButton.Text = "Broadband Load";
            this.broadbandLoadRadioButton.UseVisualStyleBackColor = true;
            this.broadbandLoadRadioButton.CheckedChanged += new System.EventHandler(this.broadbandLoadRadioButton_CheckedChanged);
            // 
            // referenceImpedancePE
            // 
            this.referenceImpedancePE.DecimalPlaces = 3;
            this.referenceImpedancePE.Location = new System.Drawing.Point(166, 44);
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
            // RefImpedanceLabel
            // 
            this.RefImpedanceLabel.AutoSize = true;
            this.RefImpedanceLabel.Location = new System.Drawing.Point(46, 46);
            this.RefImpedanceLabel.Name = "RefImpedanceLabel";
            this.RefImpedanceLabel.Size = new System.Drawing.Size(114, 13);
            this.RefImpedanceLabel.TabIndex = 8;
            this.RefImpedanceLabel.Text = "Ref Impedance (ohms)";
            // 
            // warningLabel
            // 
            this.warningLabel.AutoSize = true;
            this.warningLabel.ForeColor = System.Drawing.Color.Red;
            this.warningLabel.Location = new System.Drawing.Point(42, 18);
            this.warningLabel.Name = "warningLabel";
            this.warningLabel.Size = new System.Drawing.Size(372, 13);
            this.warningLabel.TabIndex = 10;
            this.warningLabel.Text = "Warning:  Not recommended to perform Waveguide cal with SOLT/R method";
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(242, 227);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 6;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // TwoPortReflectionSOLXWaveguideDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(467, 268);
            this.Name = "TwoPortReflectionSOLXWaveguideDlg";
            this.SubDialogName = "WvgdInfoSOLXDlg";
            this.Text = "Two Port Reflection Only Cal Setup (SOLT/R, Waveguide)";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.loadTypeGroupBox.ResumeLayout(false);
            this.loadTypeGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.referenceImpedancePE)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
