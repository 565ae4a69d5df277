/*
 * Lets the user edit the three offset-short standards of one user-defined mSSS calibration kit,
 * which is fetched from MTCalibrator.CalKitAccess using ConnectorId, Sex and LineType. Each short
 * is either described by a circuit model (inductance polynomial L0..L3, offset length, and line
 * loss at a reference frequency) or backed by an S1P file, and the pair of radio buttons in its
 * group decides which inputs are shown. The caller sets ConnectorId, Sex, LineType and ShortType
 * before SubscribeEvents(true), which loads the model and fills the controls with values scaled to
 * display units. OK checks the chosen files and copies them locally. It then either updates the
 * kit label through validateLabel or goes straight to updateThisForm, which writes the edits back
 * into the model objects and closes with DialogResult.OK.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;

using SolriFen.Events;
using SolriFen.TablesDialogsComponents.Dialog_Items;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using static AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst;
using AC_MiddleTierPublic.Utilities;

#endregion

namespace SolriFen.TablesDialogsComponents.Dialogs
{
	/// <summary>
	/// UI Dialog for user defined mSSS calibration standard.
	/// </summary>
    public class UserDefinemSSSDlg : BaseCalKitDialogControl
	{
        private System.ComponentModel.IContainer components = null;

		#region Private Field

        private Button cancelButton;
        private Button applyButton;

        private MaskedTextBox connectorLabelPE;
        private Label connectorLabelLabel;

        private GroupBox offsetShort3GroupBox;
        private NumericTextBox short3OffsetLengthPE;
        private NumericTextBox short3Inductance3PE;
        private NumericTextBox short3Inductance2PE;
        private NumericTextBox short3Inductance1PE;
        private NumericTextBox short3Inductance0PE;
        private RadioButton loadOffsetShort3FileRadioButton;
        private RadioButton defineOffsetShort3RadioButton;
        private Button loadShort3S1PButton;
        private Label short3OffsetLengthLabel;
        private Label short3Inductance3Label;
        private Label short3Inductance2Label;
        private Label short3Inductance1Label;
        private Label short3Inductance0Label;

        private GroupBox offsetShort2GroupBox;
        private NumericTextBox short2OffsetLengthPE;
        private NumericTextBox short2Inductance3PE;
        private NumericTextBox short2Inductance2PE;
        private NumericTextBox short2Inductance1PE;
        private NumericTextBox short2Inductance0PE;
        private Label short2OffsetLengthLabel;
        private Label short2Inductance3Label;
        private Label short2Inductance2Label;
        private Label short2Inductance1Label;
        private Label short2Inductance0Label;
        private RadioButton loadOffsetShort2FileRadioButton;
        private RadioButton defineOffsetShort2RadioButton;
        private Button loadShort2S1PButton;

        private GroupBox offsetShort1GroupBox;
        private NumericTextBox short1OffsetLengthPE;
        private NumericTextBox short1Inductance3PE;
        private NumericTextBox short1Inductance2PE;
        private NumericTextBox short1Inductance1PE;
        private NumericTextBox short1Inductance0PE;
        private RadioButton loadOffsetShort1FileRadioButton;
        private RadioButton defineOffsetShort1RadioButton;
        private Button loadShort1S1PButton;
        private Label short1OffsetLengthLabel;
        private Label short1Inductance3Label;
        private Label short1Inductance2Label;
        private Label short1Inductance1Label;
        private Label short1Inductance0Label;
        private Label note1;

        /// <summary>
        /// Key into the kit tables. GetModel casts it to the microstrip id type for line types
        /// other than coax and waveguide, so it must be set before the form is initialised.
        /// </summary>
        private SSSTConnectorId connectorId = default(SSSTConnectorId);
        /// <summary>
        /// Chooses MaleModel or FemaleModel for Coax14mm and Waveguide kits only; GetModel ignores
        /// it for other line types.
        /// </summary>
        private ConnectorSex connectorSex = ConnectorSex.Male;

        private PictureBox psToMMPictureBox2;
        private PictureBox psToMMPictureBox;
        private PictureBox psToMMPictureBox3;
        private Button viewShort1S1PButton;
        private Button viewShort2S1PButton;
        private Button viewShort3S1PButton;

        private GroupBox ShortSelectionGrpBox;
        private RadioButton OffsetShort3Sel;
        private RadioButton OffsetShort2Sel;
        private RadioButton OffsetShort1Sel;

        /// <summary>
        /// Model of the kit being edited, set by GetModel. Shorts reads through it, so it is null
        /// until initializeThisForm runs, and OK writes the edits straight into the objects it
        /// holds.
        /// </summary>
        private ISSSTRefModel model;
        /// <summary>
        /// Short chosen in the selection group. It is pushed to the radio buttons at initialisation
        /// and kept in step by OffsetShortSel_CheckedChanged.
        /// </summary>
        private OffsetShortType shortType = OffsetShortType.OffsetShort1;
        /// <summary>
        /// Stored label with any trailing "(M)" or "(F)" removed; applyButton_Click compares it
        /// with tempLabel to decide whether the kit label changed.
        /// </summary>
        private string oldLabel;
        /// <summary>
        /// Label as it will be stored, filled in by applyButton_Click and read by validateLabel.
        /// </summary>
        private string tempLabel;
        
        #endregion Private Field

        #region  Protected Field

        /// <summary>
        /// Line loss (dB/mm) and reference frequency (GHz) inputs of each short. They hold display
        /// units; initializeThisForm and updateShortNModel convert to and from model units.
        /// </summary>
        protected Label OffsetShort1LossFreqLabel;
        protected NumericUpDown OffsetShort1LossFreqPE;
        protected Label OffsetShort1LineLossLabel;
        protected NumericUpDown OffsetShort1LineLossPE;
        protected Label OffsetShort2LossFreqLabel;
        protected NumericUpDown OffsetShort2LossFreqPE;
        protected Label OffsetShort2LineLossLabel;
        protected NumericUpDown OffsetShort2LineLossPE;
        protected Label OffsetShort3LossFreqLabel;
        protected NumericUpDown OffsetShort3LossFreqPE;
        protected Label OffsetShort3LineLossLabel;
        protected NumericUpDown OffsetShort3LineLossPE;
        #endregion  Protected Field

        #region Ctor
        
		/// <summary>
        /// Creates a new UserDefinemSSSDlg object.
		/// </summary>
        public UserDefinemSSSDlg() : base()
		{
            InitializeComponent();
            // Runs after InitializeComponent, so it overrides the designer's MaxLength of 9 on the
            // three offset-length boxes and allows 13 characters.
            this.short1OffsetLengthPE.MaxLength = 13;
            this.short2OffsetLengthPE.MaxLength = 13;
            this.short3OffsetLengthPE.MaxLength = 13;

            // Enable the Radiobutton and S1P button in all the 3 groups
            loadOffsetShort1FileRadioButton.Enabled = true;
            loadOffsetShort2FileRadioButton.Enabled = true;
            loadOffsetShort3FileRadioButton.Enabled = true;

            // The load and view buttons start hidden in the designer, so enabling them does not
            // show them; defineShort1..3 control their visibility.
            loadShort1S1PButton.Enabled = true;
            loadShort2S1PButton.Enabled = true;
            loadShort3S1PButton.Enabled = true;

            viewShort1S1PButton.Enabled = true;
            viewShort2S1PButton.Enabled = true;
            viewShort3S1PButton.Enabled = true;
        }		
        #endregion Ctor

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here; the child controls are disposed by the
            // base Control.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout: builds the three short groups with identical controls, plus
        /// the label box, the selection group and OK/Cancel, and wires the handlers below. Cancel
        /// has no Click handler and closes through its DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserDefinemSSSDlg));
            this.cancelButton = new System.Windows.Forms.Button();
            this.applyButton = new System.Windows.Forms.Button();
            this.connectorLabelPE = new System.Windows.Forms.MaskedTextBox();
            this.connectorLabelLabel = new System.Windows.Forms.Label();
            this.offsetShort3GroupBox = new System.Windows.Forms.GroupBox();
            this.OffsetShort3LossFreqLabel = new System.Windows.Forms.Label();
            this.OffsetShort3LossFreqPE = new System.Windows.Forms.NumericUpDown();
            this.OffsetShort3LineLossLabel = new System.Windows.Forms.Label();
            this.OffsetShort3LineLossPE = new System.Windows.Forms.NumericUpDown();
            this.psToMMPictureBox3 = new System.Windows.Forms.PictureBox();
            this.short3OffsetLengthPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.short3Inductance3PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.short3Inductance2PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.short3Inductance1PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.short3Inductance0PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.loadOffsetShort3FileRadioButton = new System.Windows.Forms.RadioButton();
            this.defineOffsetShort3RadioButton = new System.Windows.Forms.RadioButton();
            this.loadShort3S1PButton = new System.Windows.Forms.Button();
            this.viewShort3S1PButton = new System.Windows.Forms.Button();
            this.short3OffsetLengthLabel = new System.Windows.Forms.Label();
            this.short3Inductance3Label = new System.Windows.Forms.Label();
            this.short3Inductance2Label = new System.Windows.Forms.Label();
            this.short3Inductance1Label = new System.Windows.Forms.Label();
            this.short3Inductance0Label = new System.Windows.Forms.Label();
            this.offsetShort2GroupBox = new System.Windows.Forms.GroupBox();
            this.OffsetShort2LossFreqLabel = new System.Windows.Forms.Label();
            this.OffsetShort2LossFreqPE = new System.Windows.Forms.NumericUpDown();
            this.OffsetShort2LineLossLabel = new System.Windows.Forms.Label();
            this.OffsetShort2LineLossPE = new System.Windows.Forms.NumericUpDown();
            this.psToMMPictureBox2 = new System.Windows.Forms.PictureBox();
            this.short2OffsetLengthPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.short2Inductance3PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.short2Inductance2PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.short2Inductance1PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.short2Inductance0PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.short2OffsetLengthLabel = new System.Windows.Forms.Label();
            this.short2Inductance3Label = new System.Windows.Forms.Label();
            this.short2Inductance2Label = new System.Windows.Forms.Label();
            this.short2Inductance1Label = new System.Windows.Forms.Label();
            this.short2Inductance0Label = new System.Windows.Forms.Label();
            this.loadOffsetShort2FileRadioButton = new System.Windows.Forms.RadioButton();
            this.defineOffsetShort2RadioButton = new System.Windows.Forms.RadioButton();
            this.loadShort2S1PButton = new System.Windows.Forms.Button();
            this.viewShort2S1PButton = new System.Windows.Forms.Button();
            this.offsetShort1GroupBox = new System.Windows.Forms.GroupBox();
            this.OffsetShort1LossFreqLabel = new System.Windows.Forms.Label();
            this.psToMMPictureBox = new System.Windows.Forms.PictureBox();
            this.OffsetShort1LossFreqPE = new System.Windows.Forms.NumericUpDown();
            this.short1OffsetLengthPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.OffsetShort1LineLossLabel = new System.Windows.Forms.Label();
            this.short1Inductance3PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.OffsetShort1LineLossPE = new System.Windows.Forms.NumericUpDown();
            this.short1Inductance2PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.short1Inductance1PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.short1Inductance0PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.loadOffsetShort1FileRadioButton = new System.Windows.Forms.RadioButton();
            this.defineOffsetShort1RadioButton = new System.Windows.Forms.RadioButton();
            this.loadShort1S1PButton = new System.Windows.Forms.Button();
            this.viewShort1S1PButton = new System.Windows.Forms.Button();
            this.short1OffsetLengthLabel = new System.Windows.Forms.Label();
            this.short1Inductance3Label = new System.Windows.Forms.Label();
            this.short1Inductance2Label = new System.Windows.Forms.Label();
            this.short1Inductance1Label = new System.Windows.Forms.Label();
            this.short1Inductance0Label = new System.Windows.Forms.Label();
            this.note1 = new System.Windows.Forms.Label();
            this.ShortSelectionGrpBox = new System.Windows.Forms.GroupBox();
            this.OffsetShort3Sel = new System.Windows.Forms.RadioButton();
            this.OffsetShort2Sel = new System.Windows.Forms.RadioButton();
            this.OffsetShort1Sel = new System.Windows.Forms.RadioButton();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.offsetShort3GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OffsetShort3LossFreqPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OffsetShort3LineLossPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox3)).BeginInit();
            this.offsetShort2GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OffsetShort2LossFreqPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OffsetShort2LineLossPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox2)).BeginInit();
            this.offsetShort1GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OffsetShort1LossFreqPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OffsetShort1LineLossPE)).BeginInit();
            this.ShortSelectionGrpBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.ShortSelectionGrpBox);
            this.scrollablePanel.Controls.Add(this.note1);
            this.scrollablePanel.Controls.Add(this.offsetShort2GroupBox);
            this.scrollablePanel.Controls.Add(this.offsetShort1GroupBox);
            this.scrollablePanel.Controls.Add(this.offsetShort3GroupBox);
            this.scrollablePanel.Controls.Add(this.connectorLabelPE);
            this.scrollablePanel.Controls.Add(this.connectorLabelLabel);
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.applyButton);
            this.scrollablePanel.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.scrollablePanel.Size = new System.Drawing.Size(839, 431);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            this.toolStripContainer.ContentPanel.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(839, 431);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(839, 456);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(429, 396);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 6;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(320, 396);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(75, 23);
            this.applyButton.TabIndex = 5;
            this.applyButton.Text = "OK";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // connectorLabelPE
            // 
            this.connectorLabelPE.Location = new System.Drawing.Point(666, 17);
            this.connectorLabelPE.Name = "connectorLabelPE";
            this.connectorLabelPE.Size = new System.Drawing.Size(152, 20);
            this.connectorLabelPE.TabIndex = 1;
            this.connectorLabelPE.Text = "User Defined 1 (M)";
            this.connectorLabelPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // connectorLabelLabel
            // 
            this.connectorLabelLabel.AutoSize = true;
            this.connectorLabelLabel.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.connectorLabelLabel.Location = new System.Drawing.Point(570, 20);
            this.connectorLabelLabel.Name = "connectorLabelLabel";
            this.connectorLabelLabel.Size = new System.Drawing.Size(79, 13);
            this.connectorLabelLabel.TabIndex = 0;
            this.connectorLabelLabel.Text = "Standard Label";
            // 
            // offsetShort3GroupBox
            // 
            this.offsetShort3GroupBox.Controls.Add(this.OffsetShort3LossFreqLabel);
            this.offsetShort3GroupBox.Controls.Add(this.OffsetShort3LossFreqPE);
            this.offsetShort3GroupBox.Controls.Add(this.OffsetShort3LineLossLabel);
            this.offsetShort3GroupBox.Controls.Add(this.OffsetShort3LineLossPE);
            this.offsetShort3GroupBox.Controls.Add(this.psToMMPictureBox3);
            this.offsetShort3GroupBox.Controls.Add(this.short3OffsetLengthPE);
            this.offsetShort3GroupBox.Controls.Add(this.short3Inductance3PE);
            this.offsetShort3GroupBox.Controls.Add(this.short3Inductance2PE);
            this.offsetShort3GroupBox.Controls.Add(this.short3Inductance1PE);
            this.offsetShort3GroupBox.Controls.Add(this.short3Inductance0PE);
            this.offsetShort3GroupBox.Controls.Add(this.loadOffsetShort3FileRadioButton);
            this.offsetShort3GroupBox.Controls.Add(this.defineOffsetShort3RadioButton);
            this.offsetShort3GroupBox.Controls.Add(this.loadShort3S1PButton);
            this.offsetShort3GroupBox.Controls.Add(this.viewShort3S1PButton);
            this.offsetShort3GroupBox.Controls.Add(this.short3OffsetLengthLabel);
            this.offsetShort3GroupBox.Controls.Add(this.short3Inductance3Label);
            this.offsetShort3GroupBox.Controls.Add(this.short3Inductance2Label);
            this.offsetShort3GroupBox.Controls.Add(this.short3Inductance1Label);
            this.offsetShort3GroupBox.Controls.Add(this.short3Inductance0Label);
            this.offsetShort3GroupBox.Location = new System.Drawing.Point(13, 217);
            this.offsetShort3GroupBox.Name = "offsetShort3GroupBox";
            this.offsetShort3GroupBox.Size = new System.Drawing.Size(805, 82);
            this.offsetShort3GroupBox.TabIndex = 4;
            this.offsetShort3GroupBox.TabStop = false;
            this.offsetShort3GroupBox.Text = "Offset Short 3";
            // 
            // OffsetShort3LossFreqLabel
            // 
            this.OffsetShort3LossFreqLabel.AutoSize = true;
            this.OffsetShort3LossFreqLabel.Location = new System.Drawing.Point(693, 16);
            this.OffsetShort3LossFreqLabel.Name = "OffsetShort3LossFreqLabel";
            this.OffsetShort3LossFreqLabel.Size = new System.Drawing.Size(101, 13);
            this.OffsetShort3LossFreqLabel.TabIndex = 58;
            this.OffsetShort3LossFreqLabel.Text = "@ Frequency (GHz)";
            // 
            // OffsetShort3LossFreqPE
            // 
            this.OffsetShort3LossFreqPE.DecimalPlaces = 4;
            this.OffsetShort3LossFreqPE.Location = new System.Drawing.Point(696, 32);
            this.OffsetShort3LossFreqPE.Maximum = new decimal(new int[] { 1410065408, 2, 0, 0 });
            this.OffsetShort3LossFreqPE.Name = "OffsetShort3LossFreqPE";
            this.OffsetShort3LossFreqPE.Size = new System.Drawing.Size(102, 20);
            this.OffsetShort3LossFreqPE.TabIndex = 56;
            // 
            // OffsetShort3LineLossLabel
            // 
            this.OffsetShort3LineLossLabel.AutoSize = true;
            this.OffsetShort3LineLossLabel.Location = new System.Drawing.Point(581, 16);
            this.OffsetShort3LineLossLabel.Name = "OffsetShort3LineLossLabel";
            this.OffsetShort3LineLossLabel.Size = new System.Drawing.Size(95, 13);
            this.OffsetShort3LineLossLabel.TabIndex = 57;
            this.OffsetShort3LineLossLabel.Text = "Line Loss (dB/mm)";
            // 
            // OffsetShort3LineLossPE
            // 
            this.OffsetShort3LineLossPE.DecimalPlaces = 4;
            this.OffsetShort3LineLossPE.Location = new System.Drawing.Point(584, 32);
            this.OffsetShort3LineLossPE.Maximum = new decimal(new int[] { 1410065408, 2, 0, 0 });
            this.OffsetShort3LineLossPE.Minimum = new decimal(new int[] { 1410065408, 2, 0, -2147483648 });
            this.OffsetShort3LineLossPE.Name = "OffsetShort3LineLossPE";
            this.OffsetShort3LineLossPE.Size = new System.Drawing.Size(102, 20);
            this.OffsetShort3LineLossPE.TabIndex = 55;
            // 
            // psToMMPictureBox3
            // 
            this.psToMMPictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("psToMMPictureBox3.Image")));
            this.psToMMPictureBox3.Location = new System.Drawing.Point(553, 13);
            this.psToMMPictureBox3.Name = "psToMMPictureBox3";
            this.psToMMPictureBox3.Size = new System.Drawing.Size(13, 17);
            this.psToMMPictureBox3.TabIndex = 39;
            this.psToMMPictureBox3.TabStop = false;
            this.psToMMPictureBox3.Click += new System.EventHandler(this.psToMMPictureBox_Click);
            // 
            // short3OffsetLengthPE
            // 
            this.short3OffsetLengthPE.AllowSpace = false;
            this.short3OffsetLengthPE.Location = new System.Drawing.Point(463, 32);
            this.short3OffsetLengthPE.Maximum = 1e+10;
            this.short3OffsetLengthPE.MaxLength = 9;
            this.short3OffsetLengthPE.Minimum = -1e+10;
            this.short3OffsetLengthPE.Name = "short3OffsetLengthPE";
            this.short3OffsetLengthPE.Size = new System.Drawing.Size(84, 20);
            this.short3OffsetLengthPE.TabIndex = 7;
            this.short3OffsetLengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short3OffsetLengthPE.ZeroNotAllowed = false;
            this.short3OffsetLengthPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // short3Inductance3PE
            // 
            this.short3Inductance3PE.AllowSpace = false;
            this.short3Inductance3PE.Location = new System.Drawing.Point(381, 32);
            this.short3Inductance3PE.Maximum = 1e+10;
            this.short3Inductance3PE.MaxLength = 9;
            this.short3Inductance3PE.Minimum = -1e+10;
            this.short3Inductance3PE.Name = "short3Inductance3PE";
            this.short3Inductance3PE.Size = new System.Drawing.Size(60, 20);
            this.short3Inductance3PE.TabIndex = 6;
            this.short3Inductance3PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short3Inductance3PE.ZeroNotAllowed = false;
            this.short3Inductance3PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // short3Inductance2PE
            // 
            this.short3Inductance2PE.AllowSpace = false;
            this.short3Inductance2PE.Location = new System.Drawing.Point(304, 32);
            this.short3Inductance2PE.Maximum = 1e+10;
            this.short3Inductance2PE.MaxLength = 9;
            this.short3Inductance2PE.Minimum = -1e+10;
            this.short3Inductance2PE.Name = "short3Inductance2PE";
            this.short3Inductance2PE.Size = new System.Drawing.Size(60, 20);
            this.short3Inductance2PE.TabIndex = 5;
            this.short3Inductance2PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short3Inductance2PE.ZeroNotAllowed = false;
            this.short3Inductance2PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // short3Inductance1PE
            // 
            this.short3Inductance1PE.AllowSpace = false;
            this.short3Inductance1PE.Location = new System.Drawing.Point(227, 32);
            this.short3Inductance1PE.Maximum = 1e+10;
            this.short3Inductance1PE.MaxLength = 9;
            this.short3Inductance1PE.Minimum = -1e+10;
            this.short3Inductance1PE.Name = "short3Inductance1PE";
            this.short3Inductance1PE.Size = new System.Drawing.Size(60, 20);
            this.short3Inductance1PE.TabIndex = 4;
            this.short3Inductance1PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short3Inductance1PE.ZeroNotAllowed = false;
            this.short3Inductance1PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // short3Inductance0PE
            // 
            this.short3Inductance0PE.AllowSpace = false;
            this.short3Inductance0PE.Location = new System.Drawing.Point(148, 32);
            this.short3Inductance0PE.Maximum = 1e+10;
            this.short3Inductance0PE.MaxLength = 9;
            this.short3Inductance0PE.Minimum = -1e+10;
            this.short3Inductance0PE.Name = "short3Inductance0PE";
            this.short3Inductance0PE.Size = new System.Drawing.Size(60, 20);
            this.short3Inductance0PE.TabIndex = 3;
            this.short3Inductance0PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short3Inductance0PE.ZeroNotAllowed = false;
            this.short3Inductance0PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // loadOffsetShort3FileRadioButton
            // 
            this.loadOffsetShort3FileRadioButton.AutoSize = true;
            this.loadOffsetShort3FileRadioButton.Location = new System.Drawing.Point(20, 59);
            this.loadOffsetShort3FileRadioButton.Name = "loadOffsetShort3FileRadioButton";
            this.loadOffsetShort3FileRadioButton.Size = new System.Drawing.Size(111, 17);
            this.loadOffsetShort3FileRadioButton.TabIndex = 2;
            this.loadOffsetShort3FileRadioButton.Text = "Load S1P from file";
            this.loadOffsetShort3FileRadioButton.UseVisualStyleBackColor = true;
            this.loadOffsetShort3FileRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // defineOffsetShort3RadioButton
            // 
            this.defineOffsetShort3RadioButton.AutoSize = true;
            this.defineOffsetShort3RadioButton.Checked = true;
            this.defineOffsetShort3RadioButton.Location = new System.Drawing.Point(20, 19);
            this.defineOffsetShort3RadioButton.Name = "defineOffsetShort3RadioButton";
            this.defineOffsetShort3RadioButton.Size = new System.Drawing.Size(118, 17);
            this.defineOffsetShort3RadioButton.TabIndex = 1;
            this.defineOffsetShort3RadioButton.TabStop = true;
            this.defineOffsetShort3RadioButton.Text = "Define circuit model";
            this.defineOffsetShort3RadioButton.UseVisualStyleBackColor = true;
            this.defineOffsetShort3RadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // loadShort3S1PButton
            // 
            this.loadShort3S1PButton.Location = new System.Drawing.Point(158, 52);
            this.loadShort3S1PButton.Name = "loadShort3S1PButton";
            this.loadShort3S1PButton.Size = new System.Drawing.Size(113, 24);
            this.loadShort3S1PButton.TabIndex = 8;
            this.loadShort3S1PButton.Text = "Load S1P file";
            this.loadShort3S1PButton.UseVisualStyleBackColor = true;
            this.loadShort3S1PButton.Visible = false;
            this.loadShort3S1PButton.Click += new System.EventHandler(this.LaunchedS1PButton_Click);
            // 
            // viewShort3S1PButton
            // 
            this.viewShort3S1PButton.Location = new System.Drawing.Point(305, 52);
            this.viewShort3S1PButton.Name = "viewShort3S1PButton";
            this.viewShort3S1PButton.Size = new System.Drawing.Size(113, 24);
            this.viewShort3S1PButton.TabIndex = 8;
            this.viewShort3S1PButton.Text = "View S1P file";
            this.viewShort3S1PButton.UseVisualStyleBackColor = true;
            this.viewShort3S1PButton.Visible = false;
            this.viewShort3S1PButton.Click += new System.EventHandler(this.ViewS1PButton_Click);
            // 
            // short3OffsetLengthLabel
            // 
            this.short3OffsetLengthLabel.AutoSize = true;
            this.short3OffsetLengthLabel.Location = new System.Drawing.Point(458, 16);
            this.short3OffsetLengthLabel.Name = "short3OffsetLengthLabel";
            this.short3OffsetLengthLabel.Size = new System.Drawing.Size(92, 13);
            this.short3OffsetLengthLabel.TabIndex = 0;
            this.short3OffsetLengthLabel.Text = "Offset length (mm)";
            // 
            // short3Inductance3Label
            // 
            this.short3Inductance3Label.AutoSize = true;
            this.short3Inductance3Label.Location = new System.Drawing.Point(376, 16);
            this.short3Inductance3Label.Name = "short3Inductance3Label";
            this.short3Inductance3Label.Size = new System.Drawing.Size(49, 13);
            this.short3Inductance3Label.TabIndex = 0;
            this.short3Inductance3Label.Text = "L3 (e-42)";
            // 
            // short3Inductance2Label
            // 
            this.short3Inductance2Label.AutoSize = true;
            this.short3Inductance2Label.Location = new System.Drawing.Point(300, 16);
            this.short3Inductance2Label.Name = "short3Inductance2Label";
            this.short3Inductance2Label.Size = new System.Drawing.Size(49, 13);
            this.short3Inductance2Label.TabIndex = 0;
            this.short3Inductance2Label.Text = "L2 (e-33)";
            // 
            // short3Inductance1Label
            // 
            this.short3Inductance1Label.AutoSize = true;
            this.short3Inductance1Label.Location = new System.Drawing.Point(223, 16);
            this.short3Inductance1Label.Name = "short3Inductance1Label";
            this.short3Inductance1Label.Size = new System.Drawing.Size(49, 13);
            this.short3Inductance1Label.TabIndex = 0;
            this.short3Inductance1Label.Text = "L1 (e-24)";
            // 
            // short3Inductance0Label
            // 
            this.short3Inductance0Label.AutoSize = true;
            this.short3Inductance0Label.Location = new System.Drawing.Point(144, 16);
            this.short3Inductance0Label.Name = "short3Inductance0Label";
            this.short3Inductance0Label.Size = new System.Drawing.Size(49, 13);
            this.short3Inductance0Label.TabIndex = 0;
            this.short3Inductance0Label.Text = "L0 (e-12)";
            // 
            // offsetShort2GroupBox
            // 
            this.offsetShort2GroupBox.Controls.Add(this.OffsetShort2LossFreqLabel);
            this.offsetShort2GroupBox.Controls.Add(this.OffsetShort2LossFreqPE);
            this.offsetShort2GroupBox.Controls.Add(this.OffsetShort2LineLossLabel);
            this.offsetShort2GroupBox.Controls.Add(this.OffsetShort2LineLossPE);
            this.offsetShort2GroupBox.Controls.Add(this.psToMMPictureBox2);
            this.offsetShort2GroupBox.Controls.Add(this.short2OffsetLengthPE);
            this.offsetShort2GroupBox.Controls.Add(this.short2Inductance3PE);
            this.offsetShort2GroupBox.Controls.Add(this.short2Inductance2PE);
            this.offsetShort2GroupBox.Controls.Add(this.short2Inductance1PE);
            this.offsetShort2GroupBox.Controls.Add(this.short2Inductance0PE);
            this.offsetShort2GroupBox.Controls.Add(this.short2OffsetLengthLabel);
            this.offsetShort2GroupBox.Controls.Add(this.short2Inductance3Label);
            this.offsetShort2GroupBox.Controls.Add(this.short2Inductance2Label);
            this.offsetShort2GroupBox.Controls.Add(this.short2Inductance1Label);
            this.offsetShort2GroupBox.Controls.Add(this.short2Inductance0Label);
            this.offsetShort2GroupBox.Controls.Add(this.loadOffsetShort2FileRadioButton);
            this.offsetShort2GroupBox.Controls.Add(this.defineOffsetShort2RadioButton);
            this.offsetShort2GroupBox.Controls.Add(this.loadShort2S1PButton);
            this.offsetShort2GroupBox.Controls.Add(this.viewShort2S1PButton);
            this.offsetShort2GroupBox.Location = new System.Drawing.Point(13, 130);
            this.offsetShort2GroupBox.Name = "offsetShort2GroupBox";
            this.offsetShort2GroupBox.Size = new System.Drawing.Size(805, 81);
            this.offsetShort2GroupBox.TabIndex = 3;
            this.offsetShort2GroupBox.TabStop = false;
            this.offsetShort2GroupBox.Text = "Offset Short 2";
            // 
            // OffsetShort2LossFreqLabel
            // 
            this.OffsetShort2LossFreqLabel.AutoSize = true;
            this.OffsetShort2LossFreqLabel.Location = new System.Drawing.Point(693, 16);
            this.OffsetShort2LossFreqLabel.Name = "OffsetShort2LossFreqLabel";
            this.OffsetShort2LossFreqLabel.Size = new System.Drawing.Size(101, 13);
            this.OffsetShort2LossFreqLabel.TabIndex = 58;
            this.OffsetShort2LossFreqLabel.Text = "@ Frequency (GHz)";
            // 
            // OffsetShort2LossFreqPE
            // 
            this.OffsetShort2LossFreqPE.DecimalPlaces = 4;
            this.OffsetShort2LossFreqPE.Location = new System.Drawing.Point(696, 32);
            this.OffsetShort2LossFreqPE.Maximum = new decimal(new int[] { 1410065408, 2, 0, 0 });
            this.OffsetShort2LossFreqPE.Name = "OffsetShort2LossFreqPE";
            this.OffsetShort2LossFreqPE.Size = new System.Drawing.Size(102, 20);
            this.OffsetShort2LossFreqPE.TabIndex = 56;
            // 
            // OffsetShort2LineLossLabel
            // 
            this.OffsetShort2LineLossLabel.AutoSize = true;
            this.OffsetShort2LineLossLabel.Location = new System.Drawing.Point(581, 16);
            this.OffsetShort2LineLossLabel.Name = "OffsetShort2LineLossLabel";
            this.OffsetShort2LineLossLabel.Size = new System.Drawing.Size(95, 13);
            this.OffsetShort2LineLossLabel.TabIndex = 57;
            this.OffsetShort2LineLossLabel.Text = "Line Loss (dB/mm)";
            // 
            // OffsetShort2LineLossPE
            // 
            this.OffsetShort2LineLossPE.DecimalPlaces = 4;
            this.OffsetShort2LineLossPE.Location = new System.Drawing.Point(584, 32);
            this.OffsetShort2LineLossPE.Maximum = new decimal(new int[] { 1410065408, 2, 0, 0 });
            this.OffsetShort2LineLossPE.Minimum = new decimal(new int[] { 1410065408, 2, 0, -2147483648 });
            this.OffsetShort2LineLossPE.Name = "OffsetShort2LineLossPE";
            this.OffsetShort2LineLossPE.Size = new System.Drawing.Size(102, 20);
            this.OffsetShort2LineLossPE.TabIndex = 55;
            // 
            // psToMMPictureBox2
            // 
            this.psToMMPictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("psToMMPictureBox2.Image")));
            this.psToMMPictureBox2.Location = new System.Drawing.Point(555, 12);
            this.psToMMPictureBox2.Name = "psToMMPictureBox2";
            this.psToMMPictureBox2.Size = new System.Drawing.Size(13, 17);
            this.psToMMPictureBox2.TabIndex = 38;
            this.psToMMPictureBox2.TabStop = false;
            this.psToMMPictureBox2.Click += new System.EventHandler(this.psToMMPictureBox_Click);
            // 
            // short2OffsetLengthPE
            // 
            this.short2OffsetLengthPE.AllowSpace = false;
            this.short2OffsetLengthPE.Location = new System.Drawing.Point(464, 32);
            this.short2OffsetLengthPE.Maximum = 1e+10;
            this.short2OffsetLengthPE.MaxLength = 9;
            this.short2OffsetLengthPE.Minimum = -1e+10;
            this.short2OffsetLengthPE.Name = "short2OffsetLengthPE";
            this.short2OffsetLengthPE.Size = new System.Drawing.Size(84, 20);
            this.short2OffsetLengthPE.TabIndex = 7;
            this.short2OffsetLengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short2OffsetLengthPE.ZeroNotAllowed = false;
            this.short2OffsetLengthPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // short2Inductance3PE
            // 
            this.short2Inductance3PE.AllowSpace = false;
            this.short2Inductance3PE.Location = new System.Drawing.Point(381, 32);
            this.short2Inductance3PE.Maximum = 1e+10;
            this.short2Inductance3PE.MaxLength = 9;
            this.short2Inductance3PE.Minimum = -1e+10;
            this.short2Inductance3PE.Name = "short2Inductance3PE";
            this.short2Inductance3PE.Size = new System.Drawing.Size(60, 20);
            this.short2Inductance3PE.TabIndex = 6;
            this.short2Inductance3PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short2Inductance3PE.ZeroNotAllowed = false;
            this.short2Inductance3PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // short2Inductance2PE
            // 
            this.short2Inductance2PE.AllowSpace = false;
            this.short2Inductance2PE.Location = new System.Drawing.Point(304, 32);
            this.short2Inductance2PE.Maximum = 1e+10;
            this.short2Inductance2PE.MaxLength = 9;
            this.short2Inductance2PE.Minimum = -1e+10;
            this.short2Inductance2PE.Name = "short2Inductance2PE";
            this.short2Inductance2PE.Size = new System.Drawing.Size(60, 20);
            this.short2Inductance2PE.TabIndex = 5;
            this.short2Inductance2PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short2Inductance2PE.ZeroNotAllowed = false;
            this.short2Inductance2PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // short2Inductance1PE
            // 
            this.short2Inductance1PE.AllowSpace = false;
            this.short2Inductance1PE.Location = new System.Drawing.Point(227, 32);
            this.short2Inductance1PE.Maximum = 1e+10;
            this.short2Inductance1PE.MaxLength = 9;
            this.short2Inductance1PE.Minimum = -1e+10;
            this.short2Inductance1PE.Name = "short2Inductance1PE";
            this.short2Inductance1PE.Size = new System.Drawing.Size(60, 20);
            this.short2Inductance1PE.TabIndex = 4;
            this.short2Inductance1PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short2Inductance1PE.ZeroNotAllowed = false;
            this.short2Inductance1PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // short2Inductance0PE
            // 
            this.short2Inductance0PE.AllowSpace = false;
            this.short2Inductance0PE.Location = new System.Drawing.Point(148, 32);
            this.short2Inductance0PE.Maximum = 1e+10;
            this.short2Inductance0PE.MaxLength = 9;
            this.short2Inductance0PE.Minimum = -1e+10;
            this.short2Inductance0PE.Name = "short2Inductance0PE";
            this.short2Inductance0PE.Size = new System.Drawing.Size(60, 20);
            this.short2Inductance0PE.TabIndex = 3;
            this.short2Inductance0PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short2Inductance0PE.ZeroNotAllowed = false;
            this.short2Inductance0PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // short2OffsetLengthLabel
            // 
            this.short2OffsetLengthLabel.AutoSize = true;
            this.short2OffsetLengthLabel.Location = new System.Drawing.Point(461, 16);
            this.short2OffsetLengthLabel.Name = "short2OffsetLengthLabel";
            this.short2OffsetLengthLabel.Size = new System.Drawing.Size(92, 13);
            this.short2OffsetLengthLabel.TabIndex = 0;
            this.short2OffsetLengthLabel.Text = "Offset length (mm)";
            // 
            // short2Inductance3Label
            // 
            this.short2Inductance3Label.AutoSize = true;
            this.short2Inductance3Label.Location = new System.Drawing.Point(378, 16);
            this.short2Inductance3Label.Name = "short2Inductance3Label";
            this.short2Inductance3Label.Size = new System.Drawing.Size(49, 13);
            this.short2Inductance3Label.TabIndex = 0;
            this.short2Inductance3Label.Text = "L3 (e-42)";
            // 
            // short2Inductance2Label
            // 
            this.short2Inductance2Label.AutoSize = true;
            this.short2Inductance2Label.Location = new System.Drawing.Point(300, 16);
            this.short2Inductance2Label.Name = "short2Inductance2Label";
            this.short2Inductance2Label.Size = new System.Drawing.Size(49, 13);
            this.short2Inductance2Label.TabIndex = 0;
            this.short2Inductance2Label.Text = "L2 (e-33)";
            // 
            // short2Inductance1Label
            // 
            this.short2Inductance1Label.AutoSize = true;
            this.short2Inductance1Label.Location = new System.Drawing.Point(224, 16);
            this.short2Inductance1Label.Name = "short2Inductance1Label";
            this.short2Inductance1Label.Size = new System.Drawing.Size(49, 13);
            this.short2Inductance1Label.TabIndex = 0;
            this.short2Inductance1Label.Text = "L1 (e-24)";
            // 
            // short2Inductance0Label
            // 
            this.short2Inductance0Label.AutoSize = true;
            this.short2Inductance0Label.Location = new System.Drawing.Point(146, 16);
            this.short2Inductance0Label.Name = "short2Inductance0Label";
            this.short2Inductance0Label.Size = new System.Drawing.Size(49, 13);
            this.short2Inductance0Label.TabIndex = 0;
            this.short2Inductance0Label.Text = "L0 (e-12)";
            // 
            // loadOffsetShort2FileRadioButton
            // 
            this.loadOffsetShort2FileRadioButton.AutoSize = true;
            this.loadOffsetShort2FileRadioButton.Location = new System.Drawing.Point(22, 56);
            this.loadOffsetShort2FileRadioButton.Name = "loadOffsetShort2FileRadioButton";
            this.loadOffsetShort2FileRadioButton.Size = new System.Drawing.Size(111, 17);
            this.loadOffsetShort2FileRadioButton.TabIndex = 2;
            this.loadOffsetShort2FileRadioButton.Text = "Load S1P from file";
            this.loadOffsetShort2FileRadioButton.UseVisualStyleBackColor = true;
            this.loadOffsetShort2FileRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // defineOffsetShort2RadioButton
            // 
            this.defineOffsetShort2RadioButton.AutoSize = true;
            this.defineOffsetShort2RadioButton.Checked = true;
            this.defineOffsetShort2RadioButton.Location = new System.Drawing.Point(22, 19);
            this.defineOffsetShort2RadioButton.Name = "defineOffsetShort2RadioButton";
            this.defineOffsetShort2RadioButton.Size = new System.Drawing.Size(118, 17);
            this.defineOffsetShort2RadioButton.TabIndex = 1;
            this.defineOffsetShort2RadioButton.TabStop = true;
            this.defineOffsetShort2RadioButton.Text = "Define circuit model";
            this.defineOffsetShort2RadioButton.UseVisualStyleBackColor = true;
            this.defineOffsetShort2RadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // loadShort2S1PButton
            // 
            this.loadShort2S1PButton.Location = new System.Drawing.Point(158, 51);
            this.loadShort2S1PButton.Name = "loadShort2S1PButton";
            this.loadShort2S1PButton.Size = new System.Drawing.Size(113, 24);
            this.loadShort2S1PButton.TabIndex = 8;
            this.loadShort2S1PButton.Text = "Load S1P file";
            this.loadShort2S1PButton.UseVisualStyleBackColor = true;
            this.loadShort2S1PButton.Visible = false;
            this.loadShort2S1PButton.Click += new System.EventHandler(this.LaunchedS1PButton_Click);
            // 
            // viewShort2S1PButton
            // 
            this.viewShort2S1PButton.Location = new System.Drawing.Point(305, 51);
            this.viewShort2S1PButton.Name = "viewShort2S1PButton";
            this.viewShort2S1PButton.Size = new System.Drawing.Size(113, 24);
            this.viewShort2S1PButton.TabIndex = 8;
            this.viewShort2S1PButton.Text = "View S1P file";
            this.viewShort2S1PButton.UseVisualStyleBackColor = true;
            this.viewShort2S1PButton.Visible = false;
            this.viewShort2S1PButton.Click += new System.EventHandler(this.ViewS1PButton_Click);
            // 
            // offsetShort1GroupBox
            // 
            this.offsetShort1GroupBox.Controls.Add(this.OffsetShort1LossFreqLabel);
            this.offsetShort1GroupBox.Controls.Add(this.psToMMPictureBox);
            this.offsetShort1GroupBox.Controls.Add(this.OffsetShort1LossFreqPE);
            this.offsetShort1GroupBox.Controls.Add(this.short1OffsetLengthPE);
            this.offsetShort1GroupBox.Controls.Add(this.OffsetShort1LineLossLabel);
            this.offsetShort1GroupBox.Controls.Add(this.short1Inductance3PE);
            this.offsetShort1GroupBox.Controls.Add(this.OffsetShort1LineLossPE);
            this.offsetShort1GroupBox.Controls.Add(this.short1Inductance2PE);
            this.offsetShort1GroupBox.Controls.Add(this.short1Inductance1PE);
            this.offsetShort1GroupBox.Controls.Add(this.short1Inductance0PE);
            this.offsetShort1GroupBox.Controls.Add(this.loadOffsetShort1FileRadioButton);
            this.offsetShort1GroupBox.Controls.Add(this.defineOffsetShort1RadioButton);
            this.offsetShort1GroupBox.Controls.Add(this.loadShort1S1PButton);
            this.offsetShort1GroupBox.Controls.Add(this.viewShort1S1PButton);
            this.offsetShort1GroupBox.Controls.Add(this.short1OffsetLengthLabel);
            this.offsetShort1GroupBox.Controls.Add(this.short1Inductance3Label);
            this.offsetShort1GroupBox.Controls.Add(this.short1Inductance2Label);
            this.offsetShort1GroupBox.Controls.Add(this.short1Inductance1Label);
            this.offsetShort1GroupBox.Controls.Add(this.short1Inductance0Label);
            this.offsetShort1GroupBox.Location = new System.Drawing.Point(13, 44);
            this.offsetShort1GroupBox.Name = "offsetShort1GroupBox";
            this.offsetShort1GroupBox.Size = new System.Drawing.Size(805, 82);
            this.offsetShort1GroupBox.TabIndex = 2;
            this.offsetShort1GroupBox.TabStop = false;
            this.offsetShort1GroupBox.Text = "Offset Short 1";
            // 
            // OffsetShort1LossFreqLabel
            // 
            this.OffsetShort1LossFreqLabel.AutoSize = true;
            this.OffsetShort1LossFreqLabel.Location = new System.Drawing.Point(693, 16);
            this.OffsetShort1LossFreqLabel.Name = "OffsetShort1LossFreqLabel";
            this.OffsetShort1LossFreqLabel.Size = new System.Drawing.Size(101, 13);
            this.OffsetShort1LossFreqLabel.TabIndex = 54;
            this.OffsetShort1LossFreqLabel.Text = "@ Frequency (GHz)";
            // 
            // psToMMPictureBox
            // 
            this.psToMMPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("psToMMPictureBox.Image")));
            this.psToMMPictureBox.Location = new System.Drawing.Point(554, 12);
            this.psToMMPictureBox.Name = "psToMMPictureBox";
            this.psToMMPictureBox.Size = new System.Drawing.Size(13, 17);
            this.psToMMPictureBox.TabIndex = 37;
            this.psToMMPictureBox.TabStop = false;
            this.psToMMPictureBox.Click += new System.EventHandler(this.psToMMPictureBox_Click);
            // 
            // OffsetShort1LossFreqPE
            // 
            this.OffsetShort1LossFreqPE.DecimalPlaces = 4;
            this.OffsetShort1LossFreqPE.Location = new System.Drawing.Point(696, 32);
            this.OffsetShort1LossFreqPE.Maximum = new decimal(new int[] { 1410065408, 2, 0, 0 });
            this.OffsetShort1LossFreqPE.Name = "OffsetShort1LossFreqPE";
            this.OffsetShort1LossFreqPE.Size = new System.Drawing.Size(102, 20);
            this.OffsetShort1LossFreqPE.TabIndex = 52;
            // 
            // short1OffsetLengthPE
            // 
            this.short1OffsetLengthPE.AllowSpace = false;
            this.short1OffsetLengthPE.Location = new System.Drawing.Point(464, 32);
            this.short1OffsetLengthPE.Maximum = 1e+10;
            this.short1OffsetLengthPE.MaxLength = 9;
            this.short1OffsetLengthPE.Minimum = -1e+10;
            this.short1OffsetLengthPE.Name = "short1OffsetLengthPE";
            this.short1OffsetLengthPE.Size = new System.Drawing.Size(84, 20);
            this.short1OffsetLengthPE.TabIndex = 7;
            this.short1OffsetLengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short1OffsetLengthPE.ZeroNotAllowed = false;
            this.short1OffsetLengthPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // OffsetShort1LineLossLabel
            // 
            this.OffsetShort1LineLossLabel.AutoSize = true;
            this.OffsetShort1LineLossLabel.Location = new System.Drawing.Point(581, 16);
            this.OffsetShort1LineLossLabel.Name = "OffsetShort1LineLossLabel";
            this.OffsetShort1LineLossLabel.Size = new System.Drawing.Size(95, 13);
            this.OffsetShort1LineLossLabel.TabIndex = 53;
            this.OffsetShort1LineLossLabel.Text = "Line Loss (dB/mm)";
            // 
            // short1Inductance3PE
            // 
            this.short1Inductance3PE.AllowSpace = false;
            this.short1Inductance3PE.Location = new System.Drawing.Point(381, 32);
            this.short1Inductance3PE.Maximum = 1e+10;
            this.short1Inductance3PE.MaxLength = 9;
            this.short1Inductance3PE.Minimum = -1e+10;
            this.short1Inductance3PE.Name = "short1Inductance3PE";
            this.short1Inductance3PE.Size = new System.Drawing.Size(60, 20);
            this.short1Inductance3PE.TabIndex = 6;
            this.short1Inductance3PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short1Inductance3PE.ZeroNotAllowed = false;
            this.short1Inductance3PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // OffsetShort1LineLossPE
            // 
            this.OffsetShort1LineLossPE.DecimalPlaces = 4;
            this.OffsetShort1LineLossPE.Location = new System.Drawing.Point(584, 32);
            this.OffsetShort1LineLossPE.Maximum = new decimal(new int[] { 1410065408, 2, 0, 0 });
            this.OffsetShort1LineLossPE.Minimum = new decimal(new int[] { 1410065408, 2, 0, -2147483648 });
            this.OffsetShort1LineLossPE.Name = "OffsetShort1LineLossPE";
            this.OffsetShort1LineLossPE.Size = new System.Drawing.Size(102, 20);
            this.OffsetShort1LineLossPE.TabIndex = 51;
            // 
            // short1Inductance2PE
            // 
            this.short1Inductance2PE.AllowSpace = false;
            this.short1Inductance2PE.Location = new System.Drawing.Point(304, 32);
            this.short1Inductance2PE.Maximum = 1e+10;
            this.short1Inductance2PE.MaxLength = 9;
            this.short1Inductance2PE.Minimum = -1e+10;
            this.short1Inductance2PE.Name = "short1Inductance2PE";
            this.short1Inductance2PE.Size = new System.Drawing.Size(60, 20);
            this.short1Inductance2PE.TabIndex = 5;
            this.short1Inductance2PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short1Inductance2PE.ZeroNotAllowed = false;
            this.short1Inductance2PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // short1Inductance1PE
            // 
            this.short1Inductance1PE.AllowSpace = false;
            this.short1Inductance1PE.Location = new System.Drawing.Point(227, 32);
            this.short1Inductance1PE.Maximum = 1e+10;
            this.short1Inductance1PE.MaxLength = 9;
            this.short1Inductance1PE.Minimum = -1e+10;
            this.short1Inductance1PE.Name = "short1Inductance1PE";
            this.short1Inductance1PE.Size = new System.Drawing.Size(60, 20);
            this.short1Inductance1PE.TabIndex = 4;
            this.short1Inductance1PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short1Inductance1PE.ZeroNotAllowed = false;
            this.short1Inductance1PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // short1Inductance0PE
            // 
            this.short1Inductance0PE.AllowSpace = false;
            this.short1Inductance0PE.Location = new System.Drawing.Point(148, 32);
            this.short1Inductance0PE.Maximum = 1e+10;
            this.short1Inductance0PE.MaxLength = 9;
            this.short1Inductance0PE.Minimum = -1e+10;
            this.short1Inductance0PE.Name = "short1Inductance0PE";
            this.short1Inductance0PE.Size = new System.Drawing.Size(60, 20);
            this.short1Inductance0PE.TabIndex = 3;
            this.short1Inductance0PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short1Inductance0PE.ZeroNotAllowed = false;
            this.short1Inductance0PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // loadOffsetShort1FileRadioButton
            // 
            this.loadOffsetShort1FileRadioButton.AutoSize = true;
            this.loadOffsetShort1FileRadioButton.Location = new System.Drawing.Point(21, 57);
            this.loadOffsetShort1FileRadioButton.Name = "loadOffsetShort1FileRadioButton";
            this.loadOffsetShort1FileRadioButton.Size = new System.Drawing.Size(111, 17);
            this.loadOffsetShort1FileRadioButton.TabIndex = 2;
            this.loadOffsetShort1FileRadioButton.Text = "Load S1P from file";
            this.loadOffsetShort1FileRadioButton.UseVisualStyleBackColor = true;
            this.loadOffsetShort1FileRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // defineOffsetShort1RadioButton
            // 
            this.defineOffsetShort1RadioButton.AutoSize = true;
            this.defineOffsetShort1RadioButton.Checked = true;
            this.defineOffsetShort1RadioButton.Location = new System.Drawing.Point(21, 19);
            this.defineOffsetShort1RadioButton.Name = "defineOffsetShort1RadioButton";
            this.defineOffsetShort1RadioButton.Size = new System.Drawing.Size(118, 17);
            this.defineOffsetShort1RadioButton.TabIndex = 1;
            this.defineOffsetShort1RadioButton.TabStop = true;
            this.defineOffsetShort1RadioButton.Text = "Define circuit model";
            this.defineOffsetShort1RadioButton.UseVisualStyleBackColor = true;
            this.defineOffsetShort1RadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // loadShort1S1PButton
            // 
            this.loadShort1S1PButton.Location = new System.Drawing.Point(158, 52);
            this.loadShort1S1PButton.Name = "loadShort1S1PButton";
            this.loadShort1S1PButton.Size = new System.Drawing.Size(113, 24);
            this.loadShort1S1PButton.TabIndex = 8;
            this.loadShort1S1PButton.Text = "Load S1P file";
            this.loadShort1S1PButton.UseVisualStyleBackColor = true;
            this.loadShort1S1PButton.Visible = false;
            this.loadShort1S1PButton.Click += new System.EventHandler(this.LaunchedS1PButton_Click);
            // 
            // viewShort1S1PButton
            // 
            this.viewShort1S1PButton.Location = new System.Drawing.Point(305, 51);
            this.viewShort1S1PButton.Name = "viewShort1S1PButton";
            this.viewShort1S1PButton.Size = new System.Drawing.Size(113, 24);
            this.viewShort1S1PButton.TabIndex = 8;
            this.viewShort1S1PButton.Text = "View S1P file";
            this.viewShort1S1PButton.UseVisualStyleBackColor = true;
            this.viewShort1S1PButton.Visible = false;
            this.viewShort1S1PButton.Click += new System.EventHandler(this.ViewS1PButton_Click);
            // 
            // short1OffsetLengthLabel
            // 
            this.short1OffsetLengthLabel.AutoSize = true;
            this.short1OffsetLengthLabel.Location = new System.Drawing.Point(460, 16);
            this.short1OffsetLengthLabel.Name = "short1OffsetLengthLabel";
            this.short1OffsetLengthLabel.Size = new System.Drawing.Size(92, 13);
            this.short1OffsetLengthLabel.TabIndex = 0;
            this.short1OffsetLengthLabel.Text = "Offset length (mm)";
            // 
            // short1Inductance3Label
            // 
            this.short1Inductance3Label.AutoSize = true;
            this.short1Inductance3Label.Location = new System.Drawing.Point(379, 16);
            this.short1Inductance3Label.Name = "short1Inductance3Label";
            this.short1Inductance3Label.Size = new System.Drawing.Size(49, 13);
            this.short1Inductance3Label.TabIndex = 0;
            this.short1Inductance3Label.Text = "L3 (e-42)";
            // 
            // short1Inductance2Label
            // 
            this.short1Inductance2Label.AutoSize = true;
            this.short1Inductance2Label.Location = new System.Drawing.Point(302, 16);
            this.short1Inductance2Label.Name = "short1Inductance2Label";
            this.short1Inductance2Label.Size = new System.Drawing.Size(49, 13);
            this.short1Inductance2Label.TabIndex = 0;
            this.short1Inductance2Label.Text = "L2 (e-33)";
            // 
            // short1Inductance1Label
            // 
            this.short1Inductance1Label.AutoSize = true;
            this.short1Inductance1Label.Location = new System.Drawing.Point(222, 16);
            this.short1Inductance1Label.Name = "short1Inductance1Label";
            this.short1Inductance1Label.Size = new System.Drawing.Size(49, 13);
            this.short1Inductance1Label.TabIndex = 0;
            this.short1Inductance1Label.Text = "L1 (e-24)";
            // 
            // short1Inductance0Label
            // 
            this.short1Inductance0Label.AutoSize = true;
            this.short1Inductance0Label.Location = new System.Drawing.Point(145, 16);
            this.short1Inductance0Label.Name = "short1Inductance0Label";
            this.short1Inductance0Label.Size = new System.Drawing.Size(49, 13);
            this.short1Inductance0Label.TabIndex = 0;
            this.short1Inductance0Label.Text = "L0 (e-12)";
            // 
            // note1
            // 
            this.note1.AutoSize = true;
            this.note1.Location = new System.Drawing.Point(10, 302);
            this.note1.Name = "note1";
            this.note1.Size = new System.Drawing.Size(227, 13);
            this.note1.TabIndex = 0;
            this.note1.Text = "Where L(H) = L0 + L1 * f + L2 * f^2 + L3 * f^3  ";
            // 
            // ShortSelectionGrpBox
            // 
            this.ShortSelectionGrpBox.Controls.Add(this.OffsetShort3Sel);
            this.ShortSelectionGrpBox.Controls.Add(this.OffsetShort2Sel);
            this.ShortSelectionGrpBox.Controls.Add(this.OffsetShort1Sel);
            this.ShortSelectionGrpBox.Location = new System.Drawing.Point(13, 334);
            this.ShortSelectionGrpBox.Name = "ShortSelectionGrpBox";
            this.ShortSelectionGrpBox.Size = new System.Drawing.Size(805, 55);
            this.ShortSelectionGrpBox.TabIndex = 7;
            this.ShortSelectionGrpBox.TabStop = false;
            this.ShortSelectionGrpBox.Text = "Select Short to use:";
            // 
            // OffsetShort3Sel
            // 
            this.OffsetShort3Sel.AutoSize = true;
            this.OffsetShort3Sel.Location = new System.Drawing.Point(598, 19);
            this.OffsetShort3Sel.Name = "OffsetShort3Sel";
            this.OffsetShort3Sel.Size = new System.Drawing.Size(90, 17);
            this.OffsetShort3Sel.TabIndex = 4;
            this.OffsetShort3Sel.Text = "Offset Short 3";
            this.OffsetShort3Sel.UseVisualStyleBackColor = true;
            this.OffsetShort3Sel.CheckedChanged += new System.EventHandler(this.OffsetShortSel_CheckedChanged);
            // 
            // OffsetShort2Sel
            // 
            this.OffsetShort2Sel.AutoSize = true;
            this.OffsetShort2Sel.Location = new System.Drawing.Point(346, 19);
            this.OffsetShort2Sel.Name = "OffsetShort2Sel";
            this.OffsetShort2Sel.Size = new System.Drawing.Size(90, 17);
            this.OffsetShort2Sel.TabIndex = 3;
            this.OffsetShort2Sel.Text = "Offset Short 2";
            this.OffsetShort2Sel.UseVisualStyleBackColor = true;
            this.OffsetShort2Sel.CheckedChanged += new System.EventHandler(this.OffsetShortSel_CheckedChanged);
            // 
            // OffsetShort1Sel
            // 
            this.OffsetShort1Sel.AutoSize = true;
            this.OffsetShort1Sel.Checked = true;
            this.OffsetShort1Sel.Location = new System.Drawing.Point(109, 19);
            this.OffsetShort1Sel.Name = "OffsetShort1Sel";
            this.OffsetShort1Sel.Size = new System.Drawing.Size(90, 17);
            this.OffsetShort1Sel.TabIndex = 2;
            this.OffsetShort1Sel.TabStop = true;
            this.OffsetShort1Sel.Text = "Offset Short 1";
            this.OffsetShort1Sel.UseVisualStyleBackColor = true;
            this.OffsetShort1Sel.CheckedChanged += new System.EventHandler(this.OffsetShortSel_CheckedChanged);
            // 
            // UserDefinemSSSDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(839, 456);
            this.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.Name = "UserDefinemSSSDlg";
            this.Text = "User Defined Standard (mSSS)";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.offsetShort3GroupBox.ResumeLayout(false);
            this.offsetShort3GroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OffsetShort3LossFreqPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OffsetShort3LineLossPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox3)).EndInit();
            this.offsetShort2GroupBox.ResumeLayout(false);
            this.offsetShort2GroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OffsetShort2LossFreqPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OffsetShort2LineLossPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox2)).EndInit();
            this.offsetShort1GroupBox.ResumeLayout(false);
            this.offsetShort1GroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OffsetShort1LossFreqPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OffsetShort1LineLossPE)).EndInit();
            this.ShortSelectionGrpBox.ResumeLayout(false);
            this.ShortSelectionGrpBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Shared by all three Load S1P file buttons; passes the sender through unchanged to the
        /// base dialog's LaunchSXPFileOpenDialog.
        /// </summary>
        private void LaunchedS1PButton_Click(object sender, EventArgs e)
        {
            LaunchSXPFileOpenDialog(sender, e);
        }

        #region Properties

        /// <summary>
        /// Gets and sets the ConnectorId for the mSSS.
        /// </summary>
		public SSSTConnectorId ConnectorId
		{
            get
            {
                return connectorId;
            }
            set
            {
                connectorId = value;
            }
        }
		
		/// <summary>
		/// Connector sex that GetModel uses to pick the male or female model of a coax or waveguide
		/// kit; set it before SubscribeEvents(true).
		/// </summary>
		public ConnectorSex Sex
        {
            get
            {
                return connectorSex;
            }
            set
            {
                connectorSex = value;
            }
        }

        /// <summary>
        /// Short collection of the current model, indexed 0..2 for Offset Short 1..3. Reading it
        /// before GetModel has set model throws a NullReferenceException.
        /// </summary>
        public IShortModelCollection Shorts
        {
            get
            {
                return model.ShortsModel;
            }
        }

        /// <summary>
        /// Setting this changes only the field. The radio buttons follow it only when
        /// initializeThisForm calls SelectAppropriateShortType.
        /// </summary>
        public OffsetShortType ShortType
        {
            get
            {
                return shortType;
            }
            set
            {
                shortType = value;
            }
        }

        /// <summary>
        /// Checks the radio button matching value, which raises OffsetShortSel_CheckedChanged and
        /// writes the same value back into shortType. Any other enum value leaves the selection
        /// unchanged.
        /// </summary>
        private void SelectAppropriateShortType(OffsetShortType value)
        {
            switch (value)
            {
                case OffsetShortType.OffsetShort1:
                    OffsetShort1Sel.Checked = true;
                    break;
                case OffsetShortType.OffsetShort2:
                    OffsetShort2Sel.Checked = true;
                    break;
                case OffsetShortType.OffsetShort3:
                    OffsetShort3Sel.Checked = true;
                    break;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Coax14mm and Waveguide kits come from the coax table, keyed through
        /// HelperClass.GetAppropriateConnectorId, and pick the male or female model by Sex. Every
        /// other line type casts ConnectorId to the microstrip id and uses that kit's single model.
        /// </summary>
        private void GetModel()
        {
            if (LineType == LineType.Coax14mm ||
               (LineType == LineType.Waveguide))
            {
                //Check connectorSex value and get MaleModel or FemaleModel from Caltable
                if (Sex == ConnectorSex.Male)
                {
                    model = MTCalibrator.CalKitAccess.SSSTCoaxKits[HelperClass.GetAppropriateConnectorId(ConnectorId)].MaleModel;
                }
                else
                {
                    model = MTCalibrator.CalKitAccess.SSSTCoaxKits[HelperClass.GetAppropriateConnectorId(ConnectorId)].FemaleModel;
                }
            }
            else
            {
                model = MTCalibrator.CalKitAccess.SSSTMicrostripKits[(CalKitConst.SSSTMicrostripConnectorId)ConnectorId].Model;
            }
        }

        /// <summary>
        /// Loading happens only on subscription, after the base has run, so the controls are
        /// refilled from the model each time events are subscribed; unsubscribing leaves them as
        /// they are.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                initializeThisForm();
            }
        }

        /// <summary>
        /// Initialize this form with the set standard values
        /// </summary>
        protected void initializeThisForm()
        {
            // Must come first, because every Shorts access below reads through the model set here.
            GetModel();

            //Check if Load S1P data is selected, update the GUI control item accordingly
            if (Shorts[0].IsLoadS1P)
                loadOffsetShort1FileRadioButton.Checked = true;
            else
                defineOffsetShort1RadioButton.Checked = true;

            if (Shorts[1].IsLoadS1P)
                loadOffsetShort2FileRadioButton.Checked = true;
            else
                defineOffsetShort2RadioButton.Checked = true;

            if (Shorts[2].IsLoadS1P)
                loadOffsetShort3FileRadioButton.Checked = true;
            else
                defineOffsetShort3RadioButton.Checked = true;

            // Called directly because checking a radio button that is already checked raises no
            // CheckedChanged, so the handler alone would not set the initial visibility.
            defineShort1(defineOffsetShort1RadioButton.Checked);
            defineShort2(defineOffsetShort2RadioButton.Checked);
            defineShort3(defineOffsetShort3RadioButton.Checked);

            // The polynomial note is hidden only when all three shorts use files.
            note1.Visible = !IsAllLoadS1PSelected();

            double tempshort1inductance0              = Shorts[0].Inductance0;
            double tempshort1inductance1              = Shorts[0].Inductance1;
            double tempshort1inductance2              = Shorts[0].Inductance2;
            double tempshort1inductance3              = Shorts[0].Inductance3;
            double tempshort1length                   = Shorts[0].Length;

            // Values are shown scaled to the exponent printed in each label. A stored Inductance0
            // of 2.5e-12 shows as 2.5, an Inductance1 of 4e-24 as 4, and a Length of 0.005 as 5
            // (mm).
            short1Inductance0PE.Text                = System.Convert.ToString(tempshort1inductance0*1e12);
            short1Inductance1PE.Text                = System.Convert.ToString(tempshort1inductance1*1e24);
            short1Inductance2PE.Text                = System.Convert.ToString(tempshort1inductance2*1e33);
            short1Inductance3PE.Text                = System.Convert.ToString(tempshort1inductance3*1e42);
            short1OffsetLengthPE.Text               = System.Convert.ToString(tempshort1length * 1000.0);

            double tempshort1lineLossModel          = Shorts[0].LossModel.LineLoss;
            double tempshort1lossFrequency          = Shorts[0].LossModel.RefFrequency;

            // Stored loss is divided by 1000 and the frequency by 1e9 for the dB/mm and GHz boxes,
            // so 2.0 shows as 0.002 and 20e9 as 20. updateShort1Model applies the inverse factors.
            OffsetShort1LineLossPE.Text = System.Convert.ToString(tempshort1lineLossModel / 1000.0);
            OffsetShort1LossFreqPE.Text = System.Convert.ToString(tempshort1lossFrequency / 1e9);
            
            double tempshort2inductance0 = Shorts[1].Inductance0;
            double tempshort2inductance1 = Shorts[1].Inductance1;
            double tempshort2inductance2 = Shorts[1].Inductance2;
            double tempshort2inductance3 = Shorts[1].Inductance3;
            double tempshort2length      = Shorts[1].Length;

            // Same scaling as for Offset Short 1.
            short2Inductance0PE.Text = System.Convert.ToString(tempshort2inductance0*1e12);
            short2Inductance1PE.Text = System.Convert.ToString(tempshort2inductance1*1e24);
            short2Inductance2PE.Text = System.Convert.ToString(tempshort2inductance2*1e33);
            short2Inductance3PE.Text = System.Convert.ToString(tempshort2inductance3*1e42);
            short2OffsetLengthPE.Text = System.Convert.ToString(tempshort2length*1000.0);

            double tempshort2lineLossModel = Shorts[1].LossModel.LineLoss;
            double tempshort2lossFrequency = Shorts[1].LossModel.RefFrequency;

            OffsetShort2LineLossPE.Text = System.Convert.ToString(tempshort2lineLossModel / 1000.0);
            OffsetShort2LossFreqPE.Text = System.Convert.ToString(tempshort2lossFrequency / 1e9);

            double tempshort3inductance0 = Shorts[2].Inductance0;
            double tempshort3inductance1 = Shorts[2].Inductance1;
            double tempshort3inductance2 = Shorts[2].Inductance2;
            double tempshort3inductance3 = Shorts[2].Inductance3;
            double tempshort3length      = Shorts[2].Length;

            // Same scaling as for Offset Short 1.
            short3Inductance0PE.Text  = System.Convert.ToString(tempshort3inductance0*1e12);
            short3Inductance1PE.Text  = System.Convert.ToString(tempshort3inductance1*1e24);
            short3Inductance2PE.Text  = System.Convert.ToString(tempshort3inductance2*1e33);
            short3Inductance3PE.Text  = System.Convert.ToString(tempshort3inductance3*1e42);
            short3OffsetLengthPE.Text = System.Convert.ToString(tempshort3length*1000.0);


            double tempshort3lineLossModel = Shorts[2].LossModel.LineLoss;
            double tempshort3lossFrequency = Shorts[2].LossModel.RefFrequency;

            OffsetShort3LineLossPE.Text = System.Convert.ToString(tempshort3lineLossModel / 1000.0);
            OffsetShort3LossFreqPE.Text = System.Convert.ToString(tempshort3lossFrequency / 1e9);

            // The text box shows the full stored label, including any sex suffix, and GetLabel
            // returns this text.
            connectorLabelPE.Text = model.Label;
            oldLabel = connectorLabelPE.Text;

            // Strips only the last three characters, so "Kit (M)" becomes "Kit " with its space
            // kept. applyButton_Click strips tempLabel the same way for coax and waveguide, so an
            // unchanged label compares equal there.
            if (oldLabel.EndsWith("(M)") || oldLabel.EndsWith("(F)"))
                oldLabel = oldLabel.Remove(oldLabel.Length - 3);
            //temporary setting the s1p file to be equals with the stored S1P file.
            Shorts[0].S1PTempFileName = Shorts[0].S1PFileName;
            Shorts[1].S1PTempFileName = Shorts[1].S1PFileName;
            Shorts[2].S1PTempFileName = Shorts[2].S1PFileName;

            // Runs last, after the shorts and label are loaded; checking a radio button here
            // refreshes shortType through OffsetShortSel_CheckedChanged.
            SelectAppropriateShortType(shortType);
        }

        /// <summary>
        /// Returns the label exactly as typed, with any "(M)"/"(F)" suffix, unlike the label
        /// validateLabel stores for coax and waveguide kits.
        /// </summary>
        public string GetLabel()
        {
            return connectorLabelPE.Text;
        }

        #region Utility APIs

        /// <summary>
        /// OK handler. File paths are checked first, then the selected files are copied, and only
        /// then are the label and model values committed; a failure at any step leaves the dialog
        /// open.
        /// </summary>
        private void applyButton_Click(object sender, EventArgs e)
        {
                if (ValidateS1PFile())
                {
                    // Remove the (M) or (F) from the combobox (Ticker61709)
                    if (LineType == LineType.Coax14mm || LineType == LineType.Waveguide)
                    {
                        if (connectorLabelPE.Text.EndsWith("(M)") || connectorLabelPE.Text.EndsWith("(F)"))
                            tempLabel = connectorLabelPE.Text.Remove(connectorLabelPE.Text.Length - 3);
                        else
                        {
                            tempLabel = connectorLabelPE.Text;
                        }
                    }
                    else
                    {
                        // Microstrip labels are kept as typed, suffix included.
                        tempLabel = connectorLabelPE.Text;
                    }

                    // One entry per short in Shorts order, pairing the pending file name with
                    // whether the file option is chosen. LoadS1PDataIntoTheAppropriateCalStandard
                    // relies on this order to match entries to standards.
                    List<IS1PAttribute> s1PAttributes = new List<IS1PAttribute>();
                    s1PAttributes.Add(new S1PAttribute(Shorts[0].S1PTempFileName, loadOffsetShort1FileRadioButton.Checked));
                    s1PAttributes.Add(new S1PAttribute(Shorts[1].S1PTempFileName, loadOffsetShort2FileRadioButton.Checked));
                    s1PAttributes.Add(new S1PAttribute(Shorts[2].S1PTempFileName, loadOffsetShort3FileRadioButton.Checked));

                    if (LoadS1PDataIntoTheAppropriateCalStandard(s1PAttributes))
                    {
                        // A changed label goes through validateLabel, which commits the model only
                        // if it accepts the label; an unchanged label commits directly.
                        if (oldLabel != tempLabel)
                        {
                            validateLabel();
                        }
                        else
                        {
                            updateThisForm();
                        }
                    }
                }
        }

        /// <summary>
        /// Reads all three buttons instead of the sender, because both the unchecked and the newly
        /// checked button raise this event and the last call sees the final state. The else branch
        /// covers Offset Short 3.
        /// </summary>
        private void OffsetShortSel_CheckedChanged(object sender, EventArgs e)
        {
            if (OffsetShort1Sel.Checked)
            {
                shortType = OffsetShortType.OffsetShort1;
            }
            else if (OffsetShort2Sel.Checked)
            {
                shortType = OffsetShortType.OffsetShort2;
            }
            else 
            {
                shortType = OffsetShortType.OffsetShort3;
            }
        }

        /// <summary>
        /// Fails when a short set to load a file has no pending file name. Names are joined with
        /// trailing commas and the last comma is dropped, so if shorts 1 and 3 are missing the
        /// message reads "Please load valid S1P file for Short1, Short3 Model.".
        /// </summary>
        private bool ValidateS1PFile()
        {
            bool valid = true;
            string Msg = string.Empty;
            bool IsInValidshort1s1pfilePath = loadOffsetShort1FileRadioButton.Checked && HelperClass.CheckIfFilePathIsEmpty(Shorts[0].S1PTempFileName);
            bool IsInValidshort2s1pfilePath = loadOffsetShort2FileRadioButton.Checked && HelperClass.CheckIfFilePathIsEmpty(Shorts[1].S1PTempFileName);
            bool IsInValidshort3s1pfilePath = loadOffsetShort3FileRadioButton.Checked && HelperClass.CheckIfFilePathIsEmpty(Shorts[2].S1PTempFileName);
            if (IsInValidshort1s1pfilePath)
            {
                Msg = " Short1,";
                valid = false;
            }
            if (IsInValidshort2s1pfilePath)
            {
                Msg += " Short2,"; 
                valid = false;
            }
            if (IsInValidshort3s1pfilePath)
            {
                Msg += " Short3,";
                valid = false;
            }
            if (!valid)
            {
                // Msg is never empty here, because every path that clears valid also appends a
                // name.
                if (Msg[Msg.Length - 1].Equals(','))
                {
                    Msg = Msg.Remove(Msg.Length - 1);
                }
                MessageBox.Show("Please load valid S1P file for" + Msg + " Model.", "Fail", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return valid;
            
        }

        /// <summary>
        /// Validate whether the entered label is duplicated with the previous.
        /// Even if the old label is exists in the list, it is still works as well.
        /// </summary>
        private void validateLabel()
        {
            // Always update the new label, even if the false input label has been entered earlier.
            if (!IsLabelDuplicated(tempLabel) && !IsLabelBlank(connectorLabelPE.Text))
            {
                // For coax and waveguide the suffix-free label is stored on the kit entry itself,
                // not on its male or female model.
                if (LineType == LineType.Coax14mm || LineType == LineType.Waveguide)
                {
                    MTCalibrator.CalKitAccess.SSSTCoaxKits[
                        HelperClass.GetAppropriateConnectorId(ConnectorId)].Label = tempLabel;
                }
                else
                {
                    MTCalibrator.CalKitAccess.SSSTMicrostripKits[(CalKitConst.SSSTMicrostripConnectorId)ConnectorId].Label = tempLabel;
                }

                // Listeners receive the stored label. When the label is duplicate or blank,
                // nothing is raised or committed and the dialog stays open, while files copied
                // just before keep their new names.
                ValueChangedEventArg args = new ValueChangedEventArg(tempLabel);
                OnValueChanged(args);

                updateThisForm();
            }
        }

        private void updateThisForm()
        {            
            // When a short is set to use a file, only the flags are stored and its model fields keep
            // their old values. The edited circuit values are written back only for shorts on the
            // circuit model.
            if (loadOffsetShort1FileRadioButton.Checked)
                Shorts[0].IsLoadS1P = Shorts[0].UseS1PData = true;
            else
            {
                Shorts[0].IsLoadS1P = Shorts[0].UseS1PData = false;
                updateShort1Model();
            }

            if (loadOffsetShort2FileRadioButton.Checked)
                Shorts[1].IsLoadS1P = Shorts[1].UseS1PData = true;
            else
            {
                Shorts[1].IsLoadS1P = Shorts[1].UseS1PData = false;
                updateShort2Model();
            }

            if (loadOffsetShort3FileRadioButton.Checked)
                Shorts[2].IsLoadS1P = Shorts[2].UseS1PData = true;
            else
            {
                Shorts[2].IsLoadS1P = Shorts[2].UseS1PData = false;
                updateShort3Model();
            }

            // Closing with OK happens only after all three shorts are written, so the caller can
            // read Shorts, ShortType and GetLabel afterwards.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Inverse of the display scaling in initializeThisForm. Entering 3.5 in the L1 box stores
        /// 3.5e-24, 12 mm of offset length stores 0.012, 0.0025 dB/mm stores 2.5, and 20 GHz stores
        /// 2e10.
        /// </summary>
        private void updateShort1Model()
        {
            Shorts[0].Inductance0                = short1Inductance0PE.Value / 1e12;
            Shorts[0].Inductance1                = short1Inductance1PE.Value / 1e24;
            Shorts[0].Inductance2                = short1Inductance2PE.Value / 1e33;
            Shorts[0].Inductance3                = short1Inductance3PE.Value / 1e42;
            Shorts[0].Length                     = short1OffsetLengthPE.Value / 1000.0;
            Shorts[0].LossModel.LineLoss         = Convert.ToDouble(OffsetShort1LineLossPE.Value) * 1000.0;
            Shorts[0].LossModel.RefFrequency     = Convert.ToDouble(OffsetShort1LossFreqPE.Value) * 1e9;
        }

        /// <summary>
        /// Same conversions as updateShort1Model, applied to Shorts[1].
        /// </summary>
        private void updateShort2Model()
        {
            Shorts[1].Inductance0            = short2Inductance0PE.Value / 1e12;
            Shorts[1].Inductance1            = short2Inductance1PE.Value / 1e24;
            Shorts[1].Inductance2            = short2Inductance2PE.Value / 1e33;
            Shorts[1].Inductance3            = short2Inductance3PE.Value / 1e42;
            Shorts[1].Length                 = short2OffsetLengthPE.Value / 1000.0;
            Shorts[1].LossModel.LineLoss     = Convert.ToDouble(OffsetShort2LineLossPE.Value) * 1000.0;
            Shorts[1].LossModel.RefFrequency = Convert.ToDouble(OffsetShort2LossFreqPE.Value) * 1e9;
        }

        /// <summary>
        /// Same conversions as updateShort1Model, applied to Shorts[2].
        /// </summary>
        private void updateShort3Model()
        {
            Shorts[2].Inductance0            = short3Inductance0PE.Value / 1e12;
            Shorts[2].Inductance1            = short3Inductance1PE.Value / 1e24;
            Shorts[2].Inductance2            = short3Inductance2PE.Value / 1e33;
            Shorts[2].Inductance3            = short3Inductance3PE.Value / 1e42;
            Shorts[2].Length                 = short3OffsetLengthPE.Value / 1000.0;
            Shorts[2].LossModel.LineLoss     = Convert.ToDouble(OffsetShort3LineLossPE.Value) * 1000.0;
            Shorts[2].LossModel.RefFrequency = Convert.ToDouble(OffsetShort3LossFreqPE.Value) * 1e9;
        }

        /// <summary>
        /// Shared by all six circuit/file radio buttons. The sender's Name picks the group, and the
        /// group's define button decides visibility, so the case labels must match the Name values
        /// set in InitializeComponent.
        /// </summary>
        private void RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            string SenderName = ((RadioButton)sender).Name;
            switch (SenderName)
            {
                case "defineOffsetShort1RadioButton":
                case "loadOffsetShort1FileRadioButton":
                    defineShort1(defineOffsetShort1RadioButton.Checked);
                    break;
                case "defineOffsetShort2RadioButton":
                case "loadOffsetShort2FileRadioButton":
                    defineShort2(defineOffsetShort2RadioButton.Checked);
                    break;
                case "defineOffetShort3RadioButton":
                case "loadOffsetShort3FileRadioButton":
                    defineShort3(defineOffsetShort3RadioButton.Checked);
                    break;
            }
            //If no load ports are chosen, do not display the note
            note1.Visible = !this.IsAllLoadS1PSelected();
        }

        /// <summary>
        /// True only when every short is set to load a file; used to hide the polynomial note.
        /// </summary>
        private bool IsAllLoadS1PSelected()
        {
            return (loadOffsetShort1FileRadioButton.Checked &&
                    loadOffsetShort2FileRadioButton.Checked &&
                    loadOffsetShort3FileRadioButton.Checked);
        }

        /// <summary>
        /// When visible is true, the circuit-model inputs are shown and the file buttons are
        /// hidden. The model's UseS1PData follows the choice only when OK is pressed
        /// (updateThisForm).
        /// </summary>
        private void defineShort1(bool visible)
        {
            loadShort1S1PButton.Visible = !visible;
            viewShort1S1PButton.Visible = !visible;

            short1Inductance0PE.Visible = visible;
            short1Inductance1PE.Visible = visible;
            short1Inductance2PE.Visible = visible;
            short1Inductance3PE.Visible = visible;
            short1OffsetLengthPE.Visible = visible;

            short1Inductance0Label.Visible = visible;
            short1Inductance1Label.Visible = visible;
            short1Inductance2Label.Visible = visible;
            short1Inductance3Label.Visible = visible;
            short1OffsetLengthLabel.Visible = visible;
            // The ps-to-mm picture box feeds the length box, so it is hidden together with it.
            psToMMPictureBox.Visible = visible;

            OffsetShort1LineLossLabel.Visible = visible;
            OffsetShort1LineLossPE.Visible = visible;
            OffsetShort1LossFreqLabel.Visible = visible;
            OffsetShort1LossFreqPE.Visible = visible;
        }

        private void defineShort2(bool visible)
        {
            loadShort2S1PButton.Visible = !visible;
            viewShort2S1PButton.Visible = !visible;

            short2Inductance0PE.Visible = visible;
            short2Inductance1PE.Visible = visible;
            short2Inductance2PE.Visible = visible;
            short2Inductance3PE.Visible = visible;
            short2OffsetLengthPE.Visible = visible;


            short2Inductance0Label.Visible = visible;
            short2Inductance1Label.Visible = visible;
            short2Inductance2Label.Visible = visible;
            short2Inductance3Label.Visible = visible;
            short2OffsetLengthLabel.Visible = visible;
            psToMMPictureBox2.Visible = visible;
            
            OffsetShort2LineLossLabel.Visible = visible;
            OffsetShort2LineLossPE.Visible = visible;
            OffsetShort2LossFreqLabel.Visible = visible;
            OffsetShort2LossFreqPE.Visible = visible;

        }

        private void defineShort3(bool visible)
        {
            loadShort3S1PButton.Visible = !visible;
            viewShort3S1PButton.Visible = !visible;

            short3Inductance0PE.Visible = visible;
            short3Inductance1PE.Visible = visible;
            short3Inductance2PE.Visible = visible;
            short3Inductance3PE.Visible = visible;
            short3OffsetLengthPE.Visible = visible;


            short3Inductance0Label.Visible = visible;
            short3Inductance1Label.Visible = visible;
            short3Inductance2Label.Visible = visible;
            short3Inductance3Label.Visible = visible;
            short3OffsetLengthLabel.Visible = visible;
            psToMMPictureBox3.Visible = visible;

            OffsetShort3LineLossLabel.Visible = visible;
            OffsetShort3LineLossPE.Visible = visible;
            OffsetShort3LossFreqLabel.Visible = visible;
            OffsetShort3LossFreqPE.Visible = visible;
        }

        /// <summary>
        /// Shared by the three ps-to-mm picture boxes. It opens the converter sub-dialog through
        /// the base changeDialog_Click, then reads LengthInMM from DialogCollections and writes it
        /// as text into the length box of the group whose picture box was clicked.
        /// </summary>
        private void psToMMPictureBox_Click(object sender, EventArgs e)
        {
            subDialogName = "ConvertPsToMmDialog";
            changeDialog_Click(sender, e);

            String lengthInMM= System.Convert.ToString(((ConvertpsTOmmDlg)DialogCollections[subDialogName]).LengthInMM);
            string senderName = ((PictureBox)sender).Name;
            switch (senderName)
            {
                case "psToMMPictureBox":
                    short1OffsetLengthPE.Text = lengthInMM;
                    break;
                case "psToMMPictureBox2":
                    short2OffsetLengthPE.Text = lengthInMM;
                    break;
                case "psToMMPictureBox3":
                    short3OffsetLengthPE.Text = lengthInMM;
                    break;
            }
        }

        /// <summary>
        /// Hooked to the Leave event of every inductance and offset-length box in
        /// InitializeComponent; all checking is done by the base implementation.
        /// </summary>
        protected override void numericEntries_Leave_Generic(object sender, EventArgs e)
        {
            base.numericEntries_Leave_Generic(sender, e);
        }
      
        #endregion Utility APIs


        /// <summary>
        /// Shows S1PTempFileName, the same name that ValidateS1PFile and applyButton_Click use,
        /// rather than S1PFileName. A sender with an unmatched name passes empty strings.
        /// </summary>
        private void ViewS1PButton_Click(object sender, EventArgs e)
        {
            string tempFileName = string.Empty;
            string shortName = string.Empty;
            string SenderName = ((Button)sender).Name;
            switch (SenderName)
            {
                case "viewShort1S1PButton":
                    tempFileName = Shorts[0].S1PTempFileName;
                    shortName = "Offset Short 1";
                    break;
                case "viewShort2S1PButton":
                    tempFileName = Shorts[1].S1PTempFileName;
                    shortName = "Offset Short 2";
                    break;
                case "viewShort3S1PButton":
                    tempFileName = Shorts[2].S1PTempFileName;
                    shortName = "Offset Short 3";
                    break;
            }

            ShowS1PFileContent(tempFileName, shortName);
        }

        /// <summary>
        /// Copies each short's selected S1P file (the list follows Shorts[0..2]) into the data
        /// folder under the kit label and records the copy as the short's S1P file. Returns false,
        /// with nothing further recorded, when a copy fails.
        /// </summary>
        private bool LoadS1PDataIntoTheAppropriateCalStandard(List<IS1PAttribute> s1PAttributes)
        {
            // Position i in this array names the standard for Shorts[i] and s1PAttributes[i].
            CalMeasurementType[] standards = { CalMeasurementType.OffsetShort1, CalMeasurementType.OffsetShort2, CalMeasurementType.OffsetShort3 };
            try
            {
                // Bounded by both lengths, so a longer list never indexes past the three
                // standards.
                for (int i = 0; i < s1PAttributes.Count && i < standards.Length; i++)
                {
                    // Skips shorts on the circuit model, shorts with no file name, and shorts
                    // whose pending file is already the stored one, so an unchanged file is not
                    // copied again.
                    if (!s1PAttributes[i].IsS1PUse || string.IsNullOrEmpty(s1PAttributes[i].FileName) || s1PAttributes[i].FileName == Shorts[i].S1PFileName)
                        continue;
                    string targetFileName;
                    // The copy is named with the full text-box label, suffix included, not with
                    // tempLabel.
                    CreateLocalS1PCopy(s1PAttributes[i].FileName, connectorLabelPE.Text, standards[i], out targetFileName);
                    Shorts[i].S1PFileName = targetFileName;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Copies made before the failure keep their updated S1PFileName. Returning false
                // stops applyButton_Click from committing or closing.
                WriteErrorToEventLog("Exception caught in LoadS1PDataIntoTheAppropriateCalStandard of UserDefinemSSSDlg.", ex);
                return false;
            }
        }

        #endregion Methods
    }
}
