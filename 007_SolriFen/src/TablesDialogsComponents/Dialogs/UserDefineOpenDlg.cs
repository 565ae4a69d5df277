/*
 * Edits the open standard of a calibration kit connector, either as a four-term capacitance
 * polynomial with an offset length or as a one-port S1P file. When events are subscribed, getModel
 * picks the kit model, and the form fills its fields from that model, scaled to display units. OK
 * trims any "(M)"/"(F)" suffix from the label. Only a changed label is checked for duplicates and
 * blanks; an accepted label is written to the kit and a ValueChanged event is raised. The mode
 * flag and, in define mode, the coefficients are then written back and the dialog closes with OK.
 */
namespace SolriFen.TablesDialogsComponents.Dialogs
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class UserDefineOpenDlg : BaseCalKitDialogControl
    {
        /// <summary>
        /// Defaults used until the caller sets ConnectorId and Sex, which must happen before events
        /// are subscribed because getModel reads both.
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId connectorId = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.SolxItem1;

        private AC_MiddleTierPublic.MTEnum.ConnectorSex connectorSex = AC_MiddleTierPublic.MTEnum.ConnectorSex.Male;

        /// <summary>
        /// Null until getModel runs; Open reads through it, so any use of Open before
        /// initialization throws.
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.Calibration.ISOLXRefModel model;

        /// <summary>
        /// Label shown at load with a trailing "(M)" or "(F)" removed; compared with tempLabel to
        /// decide whether validation is needed.
        /// </summary>
        private string oldLabel;

        /// <summary>
        /// Label entered at OK, trimmed the same way as oldLabel for coax and waveguide lines.
        /// </summary>
        private string tempLabel;

        private System.Windows.Forms.GroupBox openGroupBox;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox openOffsetLengthPE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox openCapacitance3PE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox openCapacitance2PE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox openCapacitance1PE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox openCapacitance0PE;
        private System.Windows.Forms.RadioButton loadOpenFileRadioButton;
        private System.Windows.Forms.RadioButton defineOpenRadioButton;
        private System.Windows.Forms.Button openLoadS1PButton;
        private System.Windows.Forms.Label openOffsetLengthLabel;
        private System.Windows.Forms.Label openCapacitance3Label;
        private System.Windows.Forms.Label openCapacitance2Label;
        private System.Windows.Forms.Label openCapacitance1Label;
        private System.Windows.Forms.Label openCapacitance0Label;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button applyButton;
        private System.Windows.Forms.Label note3;
        private System.Windows.Forms.Label connectorLabelLabel;
        private System.Windows.Forms.MaskedTextBox connectorLabelPE;
        private System.Windows.Forms.PictureBox psToMMPictureBox;

        private System.ComponentModel.IContainer components = null;

        public UserDefineOpenDlg()
        {
            this.InitializeComponent();
            // Overrides the designer's MaxLength of 9 for the offset length field only.
            this.openOffsetLengthPE.MaxLength = 13;
            this.loadOpenFileRadioButton.Enabled = true;
            this.openLoadS1PButton.Enabled = true;
        }

        public AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId ConnectorId
        {
            set
            {
                this.connectorId = value;
            }

            get
            {
                return this.connectorId;
            }
        }

        public AC_MiddleTierPublic.MTEnum.ConnectorSex Sex
        {
            set
            {
                this.connectorSex = value;
            }

            get
            {
                return this.connectorSex;
            }
        }

        /// <summary>
        /// Open-standard part of whichever kit model getModel selected.
        /// </summary>
        public AC_MiddleTierPublic.PostProcessing.Calibration.IOpenModel Open
        {
            get
            {
                return this.model.OpenModel;
            }
        }
        
        /// <summary>
        /// Waveguide and coax share the coax kit table and pick the male or female model by Sex;
        /// every other line type casts ConnectorId to a microstrip id, whose kit has a single
        /// model.
        /// </summary>
        private void getModel()
        {
            if (this.LineType == AC_MiddleTierPublic.MTEnum.LineType.Waveguide || this.LineType == AC_MiddleTierPublic.MTEnum.LineType.Coax)
            {
                if (this.Sex == AC_MiddleTierPublic.MTEnum.ConnectorSex.Male)
                {
                    this.model = this.MTCalibrator.CalKitAccess.SOLXCoaxKits[AC_MiddleTierPublic.Utilities.HelperClass.GetAppropriateConnectorId(this.ConnectorId)].MaleModel;
                }
                else
                {
                    this.model = this.MTCalibrator.CalKitAccess.SOLXCoaxKits[AC_MiddleTierPublic.Utilities.HelperClass.GetAppropriateConnectorId(this.ConnectorId)].FemaleModel;
                }
            }
            else
            {
                this.model = this.MTCalibrator.CalKitAccess.SOLXMicrostripKits[(AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXMicrostripConnectorId)this.ConnectorId].Model;
            }
        }

        /// <summary>
        /// Initialization runs on each subscribe, so the fields are refreshed from the model every
        /// time; unsubscribing only defers to the base.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                this.initializeThisForm();
            }
            else
            {
            }
        }

        private void initializeThisForm()
        {
            // Must run first because every later read goes through Open.
            this.getModel();
            if (this.Open.IsLoadS1P)
                this.loadOpenFileRadioButton.Checked = true;
            else
                this.defineOpenRadioButton.Checked = true;
            // Called explicitly because setting Checked raises CheckedChanged only when the state
            // changes; when the designer default (define) stays checked, no event would run
            // defineOpen.
            this.defineOpen(this.defineOpenRadioButton.Checked);
            double capacitance = this.Open.Capacitance0;
            double capacitance1 = this.Open.Capacitance1;
            double capacitance2 = this.Open.Capacitance2;
            double capacitance3 = this.Open.Capacitance3;
            double offset = this.Open.Length;
            // Model values are SI units and are shown as mantissas of the exponents in the labels,
            // e.g. C0 = 2.5e-14 F shows as 25 and a length of 0.0125 m shows as 12.5 mm.
            this.openCapacitance0PE.Text = Convert.ToString(capacitance * 1E+15);
            this.openCapacitance1PE.Text = Convert.ToString(capacitance1 * 1E+27);
            this.openCapacitance2PE.Text = Convert.ToString(capacitance2 * 1E+36);
            this.openCapacitance3PE.Text = Convert.ToString(capacitance3 * 1E+45);            
            this.openOffsetLengthPE.Text = Convert.ToString(offset * 1000);

            this.connectorLabelPE.Text = model.Label;
            this.oldLabel = this.connectorLabelPE.Text;
            // Removing three characters keeps the space before the suffix, e.g. "User Defined 1
            // (M)" becomes "User Defined 1 ".
            if (this.oldLabel.EndsWith("(M)") || this.oldLabel.EndsWith("(F)"))
                this.oldLabel = this.oldLabel.Remove(this.oldLabel.Length - 3);
        }

        private void applyButton_Click(object sender, EventArgs e)
        {
            // Only coax and waveguide labels carry a sex suffix; microstrip labels are compared
            // exactly as typed.
            if (this.LineType == AC_MiddleTierPublic.MTEnum.LineType.Waveguide || this.LineType == AC_MiddleTierPublic.MTEnum.LineType.Coax)
            {
                if (this.connectorLabelPE.Text.EndsWith("(M)") || this.connectorLabelPE.Text.EndsWith("(F)"))
                    this.tempLabel = this.connectorLabelPE.Text.Remove(this.connectorLabelPE.Text.Length - 3); 
                else
                    this.tempLabel = this.connectorLabelPE.Text;
            }
            else
                this.tempLabel = this.connectorLabelPE.Text;

            // An unchanged label skips the duplicate and blank checks and goes straight to saving
            // the model.
            if (this.oldLabel != this.tempLabel)
                this.validateLabel();
            else
                this.updateThisForm();
        }

        /// <summary>
        /// The duplicate check uses the trimmed label and the blank check uses the raw text. If
        /// either check fails, nothing is saved and the dialog stays open.
        /// </summary>
        private void validateLabel()
        {
            if (!this.IsLabelDuplicated(this.tempLabel) && !this.IsLabelBlank(this.connectorLabelPE.Text))
            {
                // The label is stored on the kit, not on the male or female model, so for coax it
                // applies to both sexes.
                if (this.LineType == AC_MiddleTierPublic.MTEnum.LineType.Waveguide || this.LineType == AC_MiddleTierPublic.MTEnum.LineType.Coax)
                    this.MTCalibrator.CalKitAccess.SOLXCoaxKits[AC_MiddleTierPublic.Utilities.HelperClass.GetAppropriateConnectorId(this.ConnectorId)].Label = this.tempLabel;
                else
                    this.MTCalibrator.CalKitAccess.SOLXMicrostripKits[(AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXMicrostripConnectorId)this.ConnectorId].Label = this.tempLabel;
                SolriFen.Events.ValueChangedEventArg valueChangedArg = new SolriFen.Events.ValueChangedEventArg(this.tempLabel);
                OnValueChanged(valueChangedArg);
                this.updateThisForm();
            }
        }

        /// <summary>
        /// In file mode only the flag is set and the stored coefficients are left as they were.
        /// </summary>
        private void updateThisForm()
        {
            if (this.loadOpenFileRadioButton.Checked)
                this.Open.IsLoadS1P = true;
            else
            {
                this.Open.IsLoadS1P = false;
                this.updateOpenModel();
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Inverse of the display scaling in initializeThisForm, e.g. 25 / 1e15 gives 2.5e-14 F and
        /// 12.5 / 1000 gives 0.0125 m.
        /// </summary>
        private void updateOpenModel()
        {
            this.Open.Capacitance0 = this.openCapacitance0PE.Value / 1E+15;
            this.Open.Capacitance1 = this.openCapacitance1PE.Value / 1E+27;
            this.Open.Capacitance2 = this.openCapacitance2PE.Value / 1E+36;
            this.Open.Capacitance3 = this.openCapacitance3PE.Value / 1E+45;
            this.Open.Length = this.openOffsetLengthPE.Value / 1000d;
        }

        private void RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.defineOpen(this.defineOpenRadioButton.Checked);
        }

        /// <summary>
        /// Shows the circuit-model inputs and hides the load button when visible is true, and the
        /// reverse in file mode.
        /// </summary>
        private void defineOpen(bool visible)
        {
            this.openLoadS1PButton.Visible = !visible;
            this.openCapacitance0Label.Visible = visible;
            this.openCapacitance0PE.Visible = visible;
            this.openCapacitance1Label.Visible = visible;
            this.openCapacitance1PE.Visible = visible;
            this.openCapacitance2Label.Visible = visible;
            this.openCapacitance2PE.Visible = visible;
            this.openCapacitance3Label.Visible = visible;
            this.openCapacitance3PE.Visible = visible;
            this.openOffsetLengthLabel.Visible = visible;
            this.openOffsetLengthPE.Visible = visible;
            this.psToMMPictureBox.Visible = visible;

            // S1P data is used only in file mode and only when a file name has been set.
            if (visible)
                this.Open.UseS1PData = false;
            else
                this.Open.UseS1PData = this.Open.S1PFileName != string.Empty;
        }
        /// <summary>
        /// The conversion dialog is opened through the base class. Its LengthInMM is read after
        /// changeDialog_Click returns and replaces the offset length text.
        /// </summary>
        private void psToMMPictureBox_Click(object sender, EventArgs e)
        {
            subDialogName = "ConvertPsToMmDialog";
            changeDialog_Click(sender, e);
            this.openOffsetLengthPE.Text = Convert.ToString(((SolriFen.TablesDialogsComponents.Dialogs.ConvertpsTOmmDlg)DialogCollections[subDialogName]).LengthInMM);
        }

        protected override void numericEntries_Leave_Generic(object sender, EventArgs e)
        {
            base.numericEntries_Leave_Generic(sender, e);
        }

        private void openLoadS1PButton_Click(object sender, EventArgs e)
        {
            LaunchSXPFileOpenDialog(sender, e);
        }

        /// <summary>
        /// Returns the raw text, including any "(M)"/"(F)" suffix, unlike tempLabel.
        /// </summary>
        public string GetLabel()
        {
            return (this.connectorLabelPE.Text);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// In the designer layout, define mode is checked by default and the load button starts
        /// hidden, matching defineOpen(true).
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserDefineOpenDlg));
            this.openGroupBox = new System.Windows.Forms.GroupBox();
            this.psToMMPictureBox = new System.Windows.Forms.PictureBox();
            this.openOffsetLengthPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.openCapacitance3PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.openCapacitance2PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.openCapacitance1PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.openCapacitance0PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.loadOpenFileRadioButton = new System.Windows.Forms.RadioButton();
            this.defineOpenRadioButton = new System.Windows.Forms.RadioButton();
            this.openLoadS1PButton = new System.Windows.Forms.Button();
            this.openOffsetLengthLabel = new System.Windows.Forms.Label();
            this.openCapacitance3Label = new System.Windows.Forms.Label();
            this.openCapacitance2Label = new System.Windows.Forms.Label();
            this.openCapacitance1Label = new System.Windows.Forms.Label();
            this.openCapacitance0Label = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();
            this.applyButton = new System.Windows.Forms.Button();
            this.note3 = new System.Windows.Forms.Label();
            this.connectorLabelLabel = new System.Windows.Forms.Label();
            this.connectorLabelPE = new System.Windows.Forms.MaskedTextBox();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.openGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.connectorLabelLabel);
            this.scrollablePanel.Controls.Add(this.connectorLabelPE);
            this.scrollablePanel.Controls.Add(this.note3);
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.applyButton);
            this.scrollablePanel.Controls.Add(this.openGroupBox);
            this.scrollablePanel.Size = new System.Drawing.Size(659, 238);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(659, 238);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(659, 263);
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
            this.openGroupBox.Location = new System.Drawing.Point(23, 60);
            this.openGroupBox.Name = "openGroupBox";
            this.openGroupBox.Size = new System.Drawing.Size(602, 124);
            this.openGroupBox.TabIndex = 2;
            this.openGroupBox.TabStop = false;
            this.openGroupBox.Text = "Open";
            // 
            // psToMMPictureBox
            // 
            this.psToMMPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("psToMMPictureBox.Image")));
            this.psToMMPictureBox.Location = new System.Drawing.Point(569, 25);
            this.psToMMPictureBox.Name = "psToMMPictureBox";
            this.psToMMPictureBox.Size = new System.Drawing.Size(13, 17);
            this.psToMMPictureBox.TabIndex = 37;
            this.psToMMPictureBox.TabStop = false;
            this.psToMMPictureBox.Click += new System.EventHandler(this.psToMMPictureBox_Click);
            // 
            // openOffsetLengthPE
            // 
            this.openOffsetLengthPE.AllowSpace = false;
            this.openOffsetLengthPE.Location = new System.Drawing.Point(483, 45);
            this.openOffsetLengthPE.Maximum = 10000000000D;
            this.openOffsetLengthPE.MaxLength = 9;
            this.openOffsetLengthPE.Minimum = -10000000000D;
            this.openOffsetLengthPE.Name = "openOffsetLengthPE";
            this.openOffsetLengthPE.Size = new System.Drawing.Size(84, 20);
            this.openOffsetLengthPE.TabIndex = 7;
            this.openOffsetLengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.openOffsetLengthPE.ZeroNotAllowed = false;
            this.openOffsetLengthPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // openCapacitance3PE
            // 
            this.openCapacitance3PE.AllowSpace = false;
            this.openCapacitance3PE.Location = new System.Drawing.Point(381, 45);
            this.openCapacitance3PE.Maximum = 10000000000D;
            this.openCapacitance3PE.MaxLength = 9;
            this.openCapacitance3PE.Minimum = -10000000000D;
            this.openCapacitance3PE.Name = "openCapacitance3PE";
            this.openCapacitance3PE.Size = new System.Drawing.Size(60, 20);
            this.openCapacitance3PE.TabIndex = 6;
            this.openCapacitance3PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.openCapacitance3PE.ZeroNotAllowed = false;
            this.openCapacitance3PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // openCapacitance2PE
            // 
            this.openCapacitance2PE.AllowSpace = false;
            this.openCapacitance2PE.Location = new System.Drawing.Point(304, 45);
            this.openCapacitance2PE.Maximum = 10000000000D;
            this.openCapacitance2PE.MaxLength = 9;
            this.openCapacitance2PE.Minimum = -10000000000D;
            this.openCapacitance2PE.Name = "openCapacitance2PE";
            this.openCapacitance2PE.Size = new System.Drawing.Size(60, 20);
            this.openCapacitance2PE.TabIndex = 5;
            this.openCapacitance2PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.openCapacitance2PE.ZeroNotAllowed = false;
            this.openCapacitance2PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // openCapacitance1PE
            // 
            this.openCapacitance1PE.AllowSpace = false;
            this.openCapacitance1PE.Location = new System.Drawing.Point(227, 45);
            this.openCapacitance1PE.Maximum = 10000000000D;
            this.openCapacitance1PE.MaxLength = 9;
            this.openCapacitance1PE.Minimum = -10000000000D;
            this.openCapacitance1PE.Name = "openCapacitance1PE";
            this.openCapacitance1PE.Size = new System.Drawing.Size(60, 20);
            this.openCapacitance1PE.TabIndex = 4;
            this.openCapacitance1PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.openCapacitance1PE.ZeroNotAllowed = false;
            this.openCapacitance1PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // openCapacitance0PE
            // 
            this.openCapacitance0PE.AllowSpace = false;
            this.openCapacitance0PE.Location = new System.Drawing.Point(148, 45);
            this.openCapacitance0PE.Maximum = 10000000000D;
            this.openCapacitance0PE.MaxLength = 9;
            this.openCapacitance0PE.Minimum = -10000000000D;
            this.openCapacitance0PE.Name = "openCapacitance0PE";
            this.openCapacitance0PE.Size = new System.Drawing.Size(60, 20);
            this.openCapacitance0PE.TabIndex = 3;
            this.openCapacitance0PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.openCapacitance0PE.ZeroNotAllowed = false;
            this.openCapacitance0PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // loadOpenFileRadioButton
            // 
            this.loadOpenFileRadioButton.AutoSize = true;
            this.loadOpenFileRadioButton.Location = new System.Drawing.Point(20, 86);
            this.loadOpenFileRadioButton.Name = "loadOpenFileRadioButton";
            this.loadOpenFileRadioButton.Size = new System.Drawing.Size(111, 17);
            this.loadOpenFileRadioButton.TabIndex = 2;
            this.loadOpenFileRadioButton.Text = "Load S1P from file";
            this.loadOpenFileRadioButton.UseVisualStyleBackColor = true;
            this.loadOpenFileRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // defineOpenRadioButton
            // 
            this.defineOpenRadioButton.AutoSize = true;
            this.defineOpenRadioButton.Checked = true;
            this.defineOpenRadioButton.Location = new System.Drawing.Point(20, 28);
            this.defineOpenRadioButton.Name = "defineOpenRadioButton";
            this.defineOpenRadioButton.Size = new System.Drawing.Size(118, 17);
            this.defineOpenRadioButton.TabIndex = 1;
            this.defineOpenRadioButton.TabStop = true;
            this.defineOpenRadioButton.Text = "Define circuit model";
            this.defineOpenRadioButton.UseVisualStyleBackColor = true;
            this.defineOpenRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // openLoadS1PButton
            // 
            this.openLoadS1PButton.Location = new System.Drawing.Point(153, 82);
            this.openLoadS1PButton.Name = "openLoadS1PButton";
            this.openLoadS1PButton.Size = new System.Drawing.Size(113, 24);
            this.openLoadS1PButton.TabIndex = 8;
            this.openLoadS1PButton.Text = "Load S1P file";
            this.openLoadS1PButton.UseVisualStyleBackColor = true;
            this.openLoadS1PButton.Visible = false;
            this.openLoadS1PButton.Click += new System.EventHandler(this.LaunchSXPFileOpenDialog);
            // 
            // openOffsetLengthLabel
            // 
            this.openOffsetLengthLabel.AutoSize = true;
            this.openOffsetLengthLabel.Location = new System.Drawing.Point(480, 29);
            this.openOffsetLengthLabel.Name = "openOffsetLengthLabel";
            this.openOffsetLengthLabel.Size = new System.Drawing.Size(92, 13);
            this.openOffsetLengthLabel.TabIndex = 0;
            this.openOffsetLengthLabel.Text = "Offset length (mm)";
            // 
            // openCapacitance3Label
            // 
            this.openCapacitance3Label.AutoSize = true;
            this.openCapacitance3Label.Location = new System.Drawing.Point(378, 29);
            this.openCapacitance3Label.Name = "openCapacitance3Label";
            this.openCapacitance3Label.Size = new System.Drawing.Size(50, 13);
            this.openCapacitance3Label.TabIndex = 0;
            this.openCapacitance3Label.Text = "C3 (e-45)";
            // 
            // openCapacitance2Label
            // 
            this.openCapacitance2Label.AutoSize = true;
            this.openCapacitance2Label.Location = new System.Drawing.Point(301, 29);
            this.openCapacitance2Label.Name = "openCapacitance2Label";
            this.openCapacitance2Label.Size = new System.Drawing.Size(50, 13);
            this.openCapacitance2Label.TabIndex = 0;
            this.openCapacitance2Label.Text = "C2 (e-36)";
            // 
            // openCapacitance1Label
            // 
            this.openCapacitance1Label.AutoSize = true;
            this.openCapacitance1Label.Location = new System.Drawing.Point(224, 28);
            this.openCapacitance1Label.Name = "openCapacitance1Label";
            this.openCapacitance1Label.Size = new System.Drawing.Size(50, 13);
            this.openCapacitance1Label.TabIndex = 0;
            this.openCapacitance1Label.Text = "C1 (e-27)";
            // 
            // openCapacitance0Label
            // 
            this.openCapacitance0Label.AutoSize = true;
            this.openCapacitance0Label.Location = new System.Drawing.Point(144, 28);
            this.openCapacitance0Label.Name = "openCapacitance0Label";
            this.openCapacitance0Label.Size = new System.Drawing.Size(50, 13);
            this.openCapacitance0Label.TabIndex = 0;
            this.openCapacitance0Label.Text = "C0 (e-15)";
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(342, 224);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(236, 224);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(75, 23);
            this.applyButton.TabIndex = 3;
            this.applyButton.Text = "OK";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // note3
            // 
            this.note3.AutoSize = true;
            this.note3.Location = new System.Drawing.Point(31, 187);
            this.note3.Name = "note3";
            this.note3.Size = new System.Drawing.Size(224, 13);
            this.note3.TabIndex = 0;
            this.note3.Text = "Where C(F) = C0 + C1 * f + C2 * f^2 + C3 * f^3";
            // 
            // connectorLabelLabel
            // 
            this.connectorLabelLabel.AutoSize = true;
            this.connectorLabelLabel.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.connectorLabelLabel.Location = new System.Drawing.Point(400, 27);
            this.connectorLabelLabel.Name = "connectorLabelLabel";
            this.connectorLabelLabel.Size = new System.Drawing.Size(66, 13);
            this.connectorLabelLabel.TabIndex = 0;
            this.connectorLabelLabel.Text = "Cal Kit Label";
            // 
            // connectorLabelPE
            // 
            this.connectorLabelPE.Location = new System.Drawing.Point(473, 24);
            this.connectorLabelPE.Name = "connectorLabelPE";
            this.connectorLabelPE.Size = new System.Drawing.Size(152, 20);
            this.connectorLabelPE.TabIndex = 1;
            this.connectorLabelPE.Text = "User Defined 1 (M)";
            this.connectorLabelPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // UserDefineOpenDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(659, 263);
            this.Name = "UserDefineOpenDlg";
            this.Text = "User Define Open";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.openGroupBox.ResumeLayout(false);
            this.openGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
