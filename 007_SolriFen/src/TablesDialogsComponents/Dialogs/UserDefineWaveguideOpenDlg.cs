/*
 * Edits the open standard of a user-defined waveguide calibration kit, either as four polynomial
 * capacitance coefficients plus an offset length or as a choice to load an S1P file.
 * initializeThisForm copies the kit's open model into the text boxes, scaling SI values into
 * display units. updateThisForm writes them back with the inverse scaling, so the multipliers in
 * the two methods must stay paired. The two radio buttons share one handler that calls defineOpen,
 * which switches between the coefficient fields and the file button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolriFen.TablesDialogsComponents.Dialog_Items;

using AC_MiddleTier;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;


namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class UserDefineWaveguideOpenDlg : UserDefineWaveguideParamDlg
    {
        private GroupBox openGroupBox;
        private NumericTextBox openOffsetLengthPE;
        private NumericTextBox openCapacitance3PE;
        private NumericTextBox openCapacitance2PE;
        private NumericTextBox openCapacitance1PE;
        private NumericTextBox openCapacitance0PE;
        private RadioButton loadOpenFileRadioButton;
        private RadioButton defineOpenRadioButton;
        private Button openLoadS1PButton;
        private Label openOffsetLengthLabel;
        private Label openCapacitance3Label;
        private Label openCapacitance2Label;
        private Label openCapacitance1Label;
        private Label openCapacitance0Label;
        private Label note3;
        private PictureBox psToMMPictureBox;
        private IContainer components = null;

        public UserDefineWaveguideOpenDlg()
            : base()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which sets MaxLength to 9; this widens only the
            // offset field to 13 characters.
            openOffsetLengthPE.MaxLength = 13;

            // defer load S1P file until we know that it is supported.
            loadOpenFileRadioButton.Enabled = false;
            // With both disabled, file mode is reached only when the stored model already has
            // IsLoadS1P set, because initializeThisForm can still check the disabled radio button.
            openLoadS1PButton.Enabled = false;
        }

        /// <summary>
        /// Looked up on every access by SOLXWaveguideId, so reads and writes always target the kit
        /// selected at that moment.
        /// </summary>
        private IOpenModel Open
        {
            get { return MTCalibrator.CalKitAccess.SOLXWaveGuideKits[SOLXWaveguideId].OpenModel; }
        }

        protected override void initializeThisForm()
        {
            base.initializeThisForm();

            if (Open.IsLoadS1P)
                loadOpenFileRadioButton.Checked = true;
            else
                defineOpenRadioButton.Checked = true;

            // Called directly because the designer already checks defineOpenRadioButton, so
            // CheckedChanged does not fire when define mode is chosen again.
            defineOpen(defineOpenRadioButton.Checked);

            double c0 = Open.Capacitance0;
            double c1 = Open.Capacitance1;
            double c2 = Open.Capacitance2;
            double c3 = Open.Capacitance3;
            double offsetLength = Open.Length;

            // Shown in the units the labels name, e.g. a stored C0 of 5E-14 displays as 50 under
            // "C0 (e-15)".
            openCapacitance0PE.Text = Convert.ToString(c0 * 1E15);
            openCapacitance1PE.Text = Convert.ToString(c1 * 1E27);
            openCapacitance2PE.Text = Convert.ToString(c2 * 1E36);
            openCapacitance3PE.Text = Convert.ToString(c3 * 1E45);

            // Metres to millimetres, e.g. 0.0025 displays as 2.5.
            openOffsetLengthPE.Text = Convert.ToString(offsetLength * 1E3);
        }

        protected override void updateThisForm()
        {
            base.updateThisForm();
            // In file mode the coefficients and length are not written, so the model keeps its
            // earlier values.
            if (loadOpenFileRadioButton.Checked)
                Open.IsLoadS1P = true;
            else
            {
                Open.IsLoadS1P = false;
                updateOpenModel();
            }
        }

        private void updateOpenModel()
        {
            // Inverse of the display scaling, e.g. entering 50 stores 5E-14.
            Open.Capacitance0 = openCapacitance0PE.Value / 1E15;
            Open.Capacitance1 = openCapacitance1PE.Value / 1E27;
            Open.Capacitance2 = openCapacitance2PE.Value / 1E36;
            Open.Capacitance3 = openCapacitance3PE.Value / 1E45;

            Open.Length = openOffsetLengthPE.Value / 1E3;
        }

        private void RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            defineOpen(defineOpenRadioButton.Checked);
        }

        private void defineOpen(bool visible)
        {
            // True means define mode, in which the file button is hidden and every coefficient
            // control is shown.
            openLoadS1PButton.Visible = !visible;

            openCapacitance0Label.Visible = visible;
            openCapacitance0PE.Visible = visible;
            openCapacitance1Label.Visible = visible;
            openCapacitance1PE.Visible = visible;
            openCapacitance2Label.Visible = visible;
            openCapacitance2PE.Visible = visible;
            openCapacitance3Label.Visible = visible;
            openCapacitance3PE.Visible = visible;
            openOffsetLengthLabel.Visible = visible;
            openOffsetLengthPE.Visible = visible;
            psToMMPictureBox.Visible = visible;
        }

        private void psToMMPictureBox_Click(object sender, EventArgs e)
        {
            subDialogName = "ConvertPsToMmDialog";
            changeDialog_Click(sender, e);
            // Reads LengthInMM from the sub-dialog after changeDialog_Click returns; the model
            // itself changes only when updateThisForm runs.
            openOffsetLengthPE.Text = Convert.ToString(((ConvertpsTOmmDlg)DialogCollections[subDialogName]).LengthInMM);
        }

        protected override void numericEntries_Leave_Generic(object sender, EventArgs e)
        {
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

        /// <summary>
        /// Besides building the open group box, this repositions the inherited base controls and
        /// wires each coefficient field's Leave event and both radio buttons' CheckedChanged
        /// events.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UserDefineWaveguideOpenDlg));
            this.openGroupBox = new GroupBox();
            this.psToMMPictureBox = new PictureBox();
            this.openOffsetLengthPE = new NumericTextBox();
            this.openCapacitance3PE = new NumericTextBox();
            this.openCapacitance2PE = new NumericTextBox();
            this.openCapacitance1PE = new NumericTextBox();
            this.openCapacitance0PE = new NumericTextBox();
            this.loadOpenFileRadioButton = new RadioButton();
            this.defineOpenRadioButton = new RadioButton();
            this.openLoadS1PButton = new Button();
            this.openOffsetLengthLabel = new Label();
            this.openCapacitance3Label = new Label();
            this.openCapacitance2Label = new Label();
            this.openCapacitance1Label = new Label();
            this.openCapacitance0Label = new Label();
            this.note3 = new Label();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.openGroupBox.SuspendLayout();
            ((ISupportInitialize)(this.psToMMPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // dielectricPE
            // 
            this.dielectricPE.Location = new Point(82, 106);
            this.dielectricPE.TabIndex = 3;
            // 
            // cutoffFreqPE
            // 
            this.cutoffFreqPE.Location = new Point(148, 68);
            this.cutoffFreqPE.TabIndex = 2;
            this.cutoffFreqPE.Text = "0";
            // 
            // dielectricLabel
            // 
            this.dielectricLabel.Location = new Point(24, 109);
            this.dielectricLabel.TabIndex = 0;
            // 
            // cutoffFrequencyLabel
            // 
            this.cutoffFrequencyLabel.Location = new Point(24, 71);
            this.cutoffFrequencyLabel.TabIndex = 0;
            // 
            // kitLabelLabel
            // 
            this.kitLabelLabel.Location = new Point(275, 25);
            this.kitLabelLabel.TabIndex = 0;
            // 
            // kitLabelPE
            // 
            this.kitLabelPE.Location = new Point(387, 22);
            this.kitLabelPE.TabIndex = 1;
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new Point(306, 287);
            this.cancelButton.TabIndex = 6;
            // 
            // applyButton
            // 
            this.applyButton.Location = new Point(197, 287);
            this.applyButton.TabIndex = 5;
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.note3);
            this.scrollablePanel.Controls.Add(this.openGroupBox);
            this.scrollablePanel.Size = new Size(586, 307);
            this.scrollablePanel.Controls.SetChildIndex(this.cancelButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.applyButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.kitLabelPE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.kitLabelLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.cutoffFrequencyLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.dielectricLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.cutoffFreqPE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.dielectricPE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.openGroupBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.note3, 0);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            this.toolStripContainer.ContentPanel.Size = new Size(586, 307);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new Size(586, 332);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // openGroupBox
            // 
            this.openGroupBox.Controls.Add(this.psToMMPictureBox);
            this.openGroupBox.Controls.Add(this.openOffsetLengthPE);
            this.openGroupBox.Controls.Add(this.openCapacitance3PE);
            this.openGroupBox.Controls.Add(this.openCapacitance2PE);
            this.openGroupBox.Controls.Add(this.openCapacitance1PE);
            this.openGroupBox.Controls.Add(this.openCapacitance0PE);
            this.openGroupBox.Controls.Add(this.loadOpenFileRadioButton);
            this.openGroupBox.Controls.Add(this.defineOpenRadioButton);
            this.openGroupBox.Controls.Add(this.openLoadS1PButton);
            this.openGroupBox.Controls.Add(this.openOffsetLengthLabel);
            this.openGroupBox.Controls.Add(this.openCapacitance3Label);
            this.openGroupBox.Controls.Add(this.openCapacitance2Label);
            this.openGroupBox.Controls.Add(this.openCapacitance1Label);
            this.openGroupBox.Controls.Add(this.openCapacitance0Label);
            this.openGroupBox.Location = new Point(27, 141);
            this.openGroupBox.Name = "openGroupBox";
            this.openGroupBox.Size = new Size(524, 106);
            this.openGroupBox.TabIndex = 4;
            this.openGroupBox.TabStop = false;
            this.openGroupBox.Text = "Open";
            // 
            // psToMMPictureBox
            // 
            this.psToMMPictureBox.Image = ((Image)(resources.GetObject("psToMMPictureBox.Image")));
            this.psToMMPictureBox.Location = new Point(499, 16);
            this.psToMMPictureBox.Name = "psToMMPictureBox";
            this.psToMMPictureBox.Size = new Size(13, 17);
            this.psToMMPictureBox.TabIndex = 37;
            this.psToMMPictureBox.TabStop = false;
            this.psToMMPictureBox.Click += new EventHandler(this.psToMMPictureBox_Click);
            // 
            // openOffsetLengthPE
            // 
            this.openOffsetLengthPE.AllowSpace = false;
            this.openOffsetLengthPE.Location = new Point(412, 36);
            this.openOffsetLengthPE.Maximum = 1E10;
            this.openOffsetLengthPE.MaxLength = 9;
            this.openOffsetLengthPE.Minimum = -1E10;
            this.openOffsetLengthPE.Name = "openOffsetLengthPE";
            this.openOffsetLengthPE.Size = new Size(84, 20);
            this.openOffsetLengthPE.TabIndex = 7;
            this.openOffsetLengthPE.TextAlign = HorizontalAlignment.Center;
            this.openOffsetLengthPE.ZeroNotAllowed = false;
            this.openOffsetLengthPE.Leave += new EventHandler(this.numericEntries_Leave_Generic);
            // 
            // openCapacitance3PE
            // 
            this.openCapacitance3PE.AllowSpace = false;
            this.openCapacitance3PE.Location = new Point(346, 36);
            this.openCapacitance3PE.Maximum = 1E10;
            this.openCapacitance3PE.MaxLength = 9;
            this.openCapacitance3PE.Minimum = -1E10;
            this.openCapacitance3PE.Name = "openCapacitance3PE";
            this.openCapacitance3PE.Size = new Size(60, 20);
            this.openCapacitance3PE.TabIndex = 6;
            this.openCapacitance3PE.TextAlign = HorizontalAlignment.Center;
            this.openCapacitance3PE.ZeroNotAllowed = false;
            this.openCapacitance3PE.Leave += new EventHandler(this.numericEntries_Leave_Generic);
            // 
            // openCapacitance2PE
            // 
            this.openCapacitance2PE.AllowSpace = false;
            this.openCapacitance2PE.Location = new Point(280, 36);
            this.openCapacitance2PE.Maximum = 1E10;
            this.openCapacitance2PE.MaxLength = 9;
            this.openCapacitance2PE.Minimum = -1E10;
            this.openCapacitance2PE.Name = "openCapacitance2PE";
            this.openCapacitance2PE.Size = new Size(60, 20);
            this.openCapacitance2PE.TabIndex = 5;
            this.openCapacitance2PE.TextAlign = HorizontalAlignment.Center;
            this.openCapacitance2PE.ZeroNotAllowed = false;
            this.openCapacitance2PE.Leave += new EventHandler(this.numericEntries_Leave_Generic);
            // 
            // openCapacitance1PE
            // 
            this.openCapacitance1PE.AllowSpace = false;
            this.openCapacitance1PE.Location = new Point(214, 36);
            this.openCapacitance1PE.Maximum = 1E10;
            this.openCapacitance1PE.MaxLength = 9;
            this.openCapacitance1PE.Minimum = -1E10;
            this.openCapacitance1PE.Name = "openCapacitance1PE";
            this.openCapacitance1PE.Size = new Size(60, 20);
            this.openCapacitance1PE.TabIndex = 4;
            this.openCapacitance1PE.TextAlign = HorizontalAlignment.Center;
            this.openCapacitance1PE.ZeroNotAllowed = false;
            this.openCapacitance1PE.Leave += new EventHandler(this.numericEntries_Leave_Generic);
            // 
            // openCapacitance0PE
            // 
            this.openCapacitance0PE.AllowSpace = false;
            this.openCapacitance0PE.Location = new Point(148, 36);
            this.openCapacitance0PE.Maximum = 1E10;
            this.openCapacitance0PE.MaxLength = 9;
            this.openCapacitance0PE.Minimum = -1E10;
            this.openCapacitance0PE.Name = "openCapacitance0PE";
            this.openCapacitance0PE.Size = new Size(60, 20);
            this.openCapacitance0PE.TabIndex = 3;
            this.openCapacitance0PE.TextAlign = HorizontalAlignment.Center;
            this.openCapacitance0PE.ZeroNotAllowed = false;
            this.openCapacitance0PE.Leave += new EventHandler(this.numericEntries_Leave_Generic);
            // 
            // loadOpenFileRadioButton
            // 
            this.loadOpenFileRadioButton.AutoSize = true;
            this.loadOpenFileRadioButton.Location = new Point(20, 69);
            this.loadOpenFileRadioButton.Name = "loadOpenFileRadioButton";
            this.loadOpenFileRadioButton.Size = new Size(111, 17);
            this.loadOpenFileRadioButton.TabIndex = 2;
            this.loadOpenFileRadioButton.Text = "Load S1P from file";
            this.loadOpenFileRadioButton.UseVisualStyleBackColor = true;
            this.loadOpenFileRadioButton.CheckedChanged += new EventHandler(this.RadioButton_CheckedChanged);
            // 
            // defineOpenRadioButton
            // 
            this.defineOpenRadioButton.AutoSize = true;
            this.defineOpenRadioButton.Checked = true;
            this.defineOpenRadioButton.Location = new Point(20, 19);
            this.defineOpenRadioButton.Name = "defineOpenRadioButton";
            this.defineOpenRadioButton.Size = new Size(118, 17);
            this.defineOpenRadioButton.TabIndex = 1;
            this.defineOpenRadioButton.TabStop = true;
            this.defineOpenRadioButton.Text = "Define circuit model";
            this.defineOpenRadioButton.UseVisualStyleBackColor = true;
            this.defineOpenRadioButton.CheckedChanged += new EventHandler(this.RadioButton_CheckedChanged);
            // 
            // openLoadS1PButton
            // 
            this.openLoadS1PButton.Location = new Point(153, 65);
            this.openLoadS1PButton.Name = "openLoadS1PButton";
            this.openLoadS1PButton.Size = new Size(113, 24);
            this.openLoadS1PButton.TabIndex = 8;
            this.openLoadS1PButton.Text = "Load S1P file";
            this.openLoadS1PButton.UseVisualStyleBackColor = true;
            this.openLoadS1PButton.Visible = false;
            // 
            // openOffsetLengthLabel
            // 
            this.openOffsetLengthLabel.AutoSize = true;
            this.openOffsetLengthLabel.Location = new Point(409, 20);
            this.openOffsetLengthLabel.Name = "openOffsetLengthLabel";
            this.openOffsetLengthLabel.Size = new Size(92, 13);
            this.openOffsetLengthLabel.TabIndex = 0;
            this.openOffsetLengthLabel.Text = "Offset length (mm)";
            // 
            // openCapacitance3Label
            // 
            this.openCapacitance3Label.AutoSize = true;
            this.openCapacitance3Label.Location = new Point(343, 20);
            this.openCapacitance3Label.Name = "openCapacitance3Label";
            this.openCapacitance3Label.Size = new Size(50, 13);
            this.openCapacitance3Label.TabIndex = 0;
            this.openCapacitance3Label.Text = "C3 (e-45)";
            // 
            // openCapacitance2Label
            // 
            this.openCapacitance2Label.AutoSize = true;
            this.openCapacitance2Label.Location = new Point(277, 20);
            this.openCapacitance2Label.Name = "openCapacitance2Label";
            this.openCapacitance2Label.Size = new Size(50, 13);
            this.openCapacitance2Label.TabIndex = 0;
            this.openCapacitance2Label.Text = "C2 (e-36)";
            // 
            // openCapacitance1Label
            // 
            this.openCapacitance1Label.AutoSize = true;
            this.openCapacitance1Label.Location = new Point(211, 19);
            this.openCapacitance1Label.Name = "openCapacitance1Label";
            this.openCapacitance1Label.Size = new Size(50, 13);
            this.openCapacitance1Label.TabIndex = 0;
            this.openCapacitance1Label.Text = "C1 (e-27)";
            // 
            // openCapacitance0Label
            // 
            this.openCapacitance0Label.AutoSize = true;
            this.openCapacitance0Label.Location = new Point(144, 19);
            this.openCapacitance0Label.Name = "openCapacitance0Label";
            this.openCapacitance0Label.Size = new Size(50, 13);
            this.openCapacitance0Label.TabIndex = 0;
            this.openCapacitance0Label.Text = "C0 (e-15)";
            // 
            // note3
            // 
            this.note3.AutoSize = true;
            this.note3.Location = new Point(33, 250);
            this.note3.Name = "note3";
            this.note3.Size = new Size(224, 13);
            this.note3.TabIndex = 0;
            this.note3.Text = "Where C(F) = C0 + C1 * f + C2 * f^2 + C3 * f^3";
            // 
            // UserDefineWaveguideOpenDlg
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.ClientSize = new Size(586, 332);
            this.Name = "UserDefineWaveguideOpenDlg";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.openGroupBox.ResumeLayout(false);
            this.openGroupBox.PerformLayout();
            ((ISupportInitialize)(this.psToMMPictureBox)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
