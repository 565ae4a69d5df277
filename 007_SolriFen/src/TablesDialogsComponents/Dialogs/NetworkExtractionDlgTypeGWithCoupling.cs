/*
 * Edits the settings of the active channel's phase-localized Type G crosstalk extractor and runs
 * that extraction from a WinForms dialog. When the control becomes visible with channels present,
 * SubscribeEvents fetches the calibrator and extractor object, hooks its reflect-selection change
 * event and calls UpdateBaseLocalVariables, which copies every extractor setting into the
 * controls. UpdateMT copies the controls back and runs before every extraction and on Close; it
 * raises the static updatingMT flag so that change events raised by its own writes do not reload
 * the form halfway through. The UI shows ps, mm, GHz and a per-mm loss, while the extractor
 * receives seconds, meters, Hz and a loss scaled by 1000. Extraction results come back as a status
 * value that UpdateStatusLabel turns into status-bar text, message boxes and possibly closing the
 * dialog.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using SolriFen.Globals;
using SolriFen.Utilities;

using MTEnum = AC_MiddleTierPublic.MTEnum;
using PostProc = AC_MiddleTierPublic.PostProcessing;
using Util = SolriFen.Utilities;

#endregion

namespace SolriFen.TablesDialogsComponents.Dialogs
{
	/// <summary>
	/// Members used here but not declared here, such as scrollablePanel, toolStripContainer,
	/// Channels, CurrentApp, SendCommit, DialogCollections and WriteErrorToEventLog, come from
	/// BaseDialogControl or its bases.
	/// </summary>
	public class NetworkExtractionDlgTypeGWithCoupling : BaseDialogControl
	{
		#region Private Data Members

		private StatusStrip statusStrip;
		private ToolStripStatusLabel toolStripStatusLabel;
		private Panel contentPanel;
		private Button closeBtn;
		private Button performNtwkExtractionBtn;
		private Panel bodyPanel;
		private CheckBox zeroMatchCheckBox;
		private Panel EstimatedFixtureDelayPanel;
		private Label EstimatedFixtureDelayLO;
		private NumericUpDown EstimatedDelayPE;
		private IContainer components = null;
		private RichTextBox instrTxtBox;
		private GroupBox MeasurementPortAssignmentGroupBox;
		private RadioButton PortSelectionXYWZButton;
		private RadioButton PortSelectionXYZWButton;
		private GroupBox port1LocationGroupBox;
		private TextBox port1LocationTextBox;
		private Button port1LocationBrowseButton;
		private Label port1LocationLabel;
		private GroupBox ReflectionCoefficientsGroupBox;
		private GroupBox port2LocationGroupBox;
		private TextBox port2LocationTextBox;
		private Button port2LocationBrowseButton;
		private Label port2LocationLabel;
		private GroupBox InnerPlaneImpedanceGroupBox;
		private CheckBox UseRefImpedanceCheckBox;
		private TextBox ReferenceImpedanceReadOnlyTextBox;
		private GroupBox port4LocationGroupBox;
		private TextBox port4LocationTextBox;
		private Button port4LocationBrowseButton;
		private Label port4LocationLabel;
		private GroupBox port3LocationGroupBox;
		private TextBox port3LocationTextBox;
		private Button port3LocationBrowseButton;
		private Label port3LocationLabel;
		private Label EnsureProperConnectionLO;
		private CheckBox QuickExtractCheckBox;
		private Label QuickExtractNote;
		private GroupBox ReflectBodyGroupBox;
		private GroupBox DominantPathGroupBox;
		private RadioButton Port14_23DominantPathBtn;
		private RadioButton Port13_24DominantPathBtn;
		private RadioButton Port12_34DominantPathBtn;
		private RadioButton s1pButton;
		private RadioButton fixedValueButton;
		private GroupBox saveFileGroupBox;
		private GroupBox saveS4PGrpBox;
		private TextBox s4pFileLocationTextBox;
		private Button s4pFileLocationBrowseButton;
		private Label s4pFileLocationLabel;
		private NumericUpDown port4FixedValuePE;
		private NumericUpDown port3FixedValuePE;
		private NumericUpDown port2FixedValuePE;
		private NumericUpDown port1FixedValuePE;
		private Label ReflectMagnitudeNote;
		private Label ReflectOffsetLengthLabel;
		private NumericUpDown ReflectLengthPE;
		private NumericUpDown ReflectMagnitudePE;
		private Label ReflectMagnitudeLabel;
		private CheckBox usePreviousMeasCheckBox;
		private PictureBox ReflectPsToMMPictureBox;
		private Panel ImpedanceEntryPanel;
		private Label ImpedanceEntryLabel;
		private NumericUpDown NewImpedancePE;
		private Panel extractPanel;
		private Panel savePanel;
		private Label fixedValueLbl;
		private Label ReflectLossLabel;
		private Label ReflectRefFreqLabel;
		private NumericUpDown ReflectRefFreqPE;
		private NumericUpDown ReflectLossPE;
		private GroupBox ReflectConfigGroupBox;
		private RadioButton ReflectS1PFileBtn;
		private RadioButton ReflectStandardBtn;
		private GroupBox ReflectS1PGroupBox;
		private TextBox ReflectS1PLocationTextBox;
		private Button ReflectS1PLocationBrowseButton;
		private Label ReflectS1PLocationLabel;
		private Panel ReflectStandardInfoPanel;
		private RadioButton Port13_42DominantPathBtn;
		private RadioButton Port12_43DominantPathBtn;
		private RadioButton Port14_32DominantPathBtn;

		/// <summary>
		/// Single open dialog reused by all four port Browse buttons, so each pick starts from the
		/// same settings that GetRecallS1PPathName reapplies.
		/// </summary>
		private readonly OpenFileDialog recallDialog;
		private readonly SaveFileDialog saveDialog;
		/// <summary>
		/// Backing field for MTcalibrator. It is refetched from the active channel on every
		/// visibility change.
		/// </summary>
		private PostProc.IRFCalibrator calibrator = null;

		/// <summary>
		/// Static, so every instance shares it. It sets the starting folder of all file pickers and
		/// falls back to DataPath when null or no longer on disk.
		/// </summary>
		private static string lastDirectory = null;

		/// <summary>
		/// Status returned by the last extraction. UpdateStatusLabel reads it through ErrMsg.
		/// </summary>
		private MTEnum.NtwkExtractionStatus errMsg;

		/// <summary>
		/// Selected dominant path. It controls the delay label text, the two port-assignment button
		/// texts and how MeasPortSelection_CheckedChanged maps a button to an assignment.
		/// </summary>
		private MTEnum.PhaseLocalizedDominantPath dominantPaths;
		private bool useRefImpedance = true;
		private MTEnum.NtwkExtractionLineReflectType reflectConfigurationType = MTEnum.NtwkExtractionLineReflectType.CustomReflectStandard;

		/// <summary>
		/// Per-port S1P paths, with index 0 to 3 matching the port1 to port4 groups. File1Location
		/// to File4Location index into it directly, so it must already hold four entries.
		/// </summary>
		private List<string> s1pFilePathsLocation;
		/// <summary>
		/// One flag per port, refilled by SetPortFileNameWarnings and cleared for a port when its
		/// Browse button is used.
		/// </summary>
		private List<bool> issueFileWarning;

		/// <summary>
		/// Passed to PerformPhaseLocalizedExtraction. It defaults to Type G and can be replaced
		/// through SetExtractionType.
		/// </summary>
		private MTEnum.PhaseLocalizedNtwkExtractionType extractionType = MTEnum.PhaseLocalizedNtwkExtractionType.TypeGExtractor;

		/// <summary>
		/// Null until SubscribeEvents runs. Every Update and UpdateMT helper dereferences it, so
		/// none of them may run before the dialog has been shown with channels present.
		/// </summary>
		private PostProc.IPhaseLocalizedTypeGCrossTalk activePhaseLocalizedType = null;
		/// <summary>
		/// Working copy of the port assignment. The radio handlers set it and
		/// UpdateMTMeasurementPortAssignment writes it to the extractor.
		/// </summary>
		private MTEnum.GCrossTalkMeasurementPortAssignment measPortAssingment;

		/// <summary>
		/// Bounds every per-port loop and list fill in this class: four reflection coefficients or
		/// S1P files.
		/// </summary>
		private static readonly int maxNumS1PFiles = 4;

		/// <summary>
		/// Output .s4p path. It is loaded from SnPFilePaths[0] and replaced by the save dialog,
		/// which yields null on cancel.
		/// </summary>
		private string s4pFilePathLocation;
		/// <summary>
		/// True after the path was loaded from the extractor and false after the user browsed. The
		/// overwrite prompt only appears while it is true.
		/// </summary>
		private bool s4pIssueFileWarning;

		/// <summary>
		/// Staging list for the four fixed reflection values. UpdateMTReflectionCoeffFixedValues
		/// writes to it by index, so UpdateReflectionCoeffFixedValues must have filled it first.
		/// </summary>
		private List<double> refCoeffFixedValues;

		/// <summary>
		/// These strings are assigned to the two port-assignment buttons and compared with their
		/// Text in MeasPortSelection_CheckedChanged, so both uses must stay identical.
		/// </summary>
		private static readonly string port1234Text = "1-2-3-4";
		private static readonly string port1243Text = "1-2-4-3";
		private static readonly string port1324Text = "1-3-2-4";
		private static readonly string port1342Text = "1-3-4-2";
		private static readonly string port1423Text = "1-4-2-3";
		private static readonly string port1432Text = "1-4-3-2";

		/// <summary>
		/// Static guard that is true only while UpdateMT writes to the extractor. It makes
		/// activePhaseLocalizedType_ChangeParamStatusEvent skip the reload that those writes would
		/// trigger.
		/// </summary>
		private static bool updatingMT = false;

        #endregion

        #region Constructors

        /// <summary>
        /// Builds the controls, the two file dialogs and empty lists. Control contents are only
        /// filled later, when SubscribeEvents loads the extractor settings.
        /// </summary>
        public NetworkExtractionDlgTypeGWithCoupling()
        {
		    InitializeComponent();
		    recallDialog = new OpenFileDialog();
		    saveDialog = new SaveFileDialog();
		    s1pFilePathsLocation = new List<string>();
		    issueFileWarning = new List<bool>();
		    refCoeffFixedValues = new List<double>();
        }

		#endregion

		#region Dispose

		/// <summary>
		/// Disposes the designer's component container when called with disposing true, then lets
		/// the base class release the rest.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Designer layout. In each port group the fixed-value box sits on the same spot as the
		/// path text box and Browse button, and ReflectStandardInfoPanel overlaps
		/// ReflectS1PGroupBox, so visibility toggles decide which one the user sees. extractPanel
		/// and savePanel both fill contentPanel, and SubscribeEvents shows only extractPanel.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetworkExtractionDlgTypeGWithCoupling));
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.contentPanel = new System.Windows.Forms.Panel();
			this.extractPanel = new System.Windows.Forms.Panel();
			this.usePreviousMeasCheckBox = new System.Windows.Forms.CheckBox();
			this.QuickExtractCheckBox = new System.Windows.Forms.CheckBox();
			this.QuickExtractNote = new System.Windows.Forms.Label();
			this.EnsureProperConnectionLO = new System.Windows.Forms.Label();
			this.closeBtn = new System.Windows.Forms.Button();
			this.performNtwkExtractionBtn = new System.Windows.Forms.Button();
			this.instrTxtBox = new System.Windows.Forms.RichTextBox();
			this.bodyPanel = new System.Windows.Forms.Panel();
			this.saveFileGroupBox = new System.Windows.Forms.GroupBox();
			this.saveS4PGrpBox = new System.Windows.Forms.GroupBox();
			this.s4pFileLocationTextBox = new System.Windows.Forms.TextBox();
			this.s4pFileLocationBrowseButton = new System.Windows.Forms.Button();
			this.s4pFileLocationLabel = new System.Windows.Forms.Label();
			this.DominantPathGroupBox = new System.Windows.Forms.GroupBox();
			this.Port12_43DominantPathBtn = new System.Windows.Forms.RadioButton();
			this.Port14_32DominantPathBtn = new System.Windows.Forms.RadioButton();
			this.Port13_42DominantPathBtn = new System.Windows.Forms.RadioButton();
			this.Port14_23DominantPathBtn = new System.Windows.Forms.RadioButton();
			this.Port13_24DominantPathBtn = new System.Windows.Forms.RadioButton();
			this.Port12_34DominantPathBtn = new System.Windows.Forms.RadioButton();
			this.ReflectBodyGroupBox = new System.Windows.Forms.GroupBox();
			this.ReflectStandardInfoPanel = new System.Windows.Forms.Panel();
			this.ReflectRefFreqLabel = new System.Windows.Forms.Label();
			this.ReflectRefFreqPE = new System.Windows.Forms.NumericUpDown();
			this.ReflectLossLabel = new System.Windows.Forms.Label();
			this.ReflectLossPE = new System.Windows.Forms.NumericUpDown();
			this.ReflectMagnitudeNote = new System.Windows.Forms.Label();
			this.ReflectPsToMMPictureBox = new System.Windows.Forms.PictureBox();
			this.ReflectOffsetLengthLabel = new System.Windows.Forms.Label();
			this.ReflectLengthPE = new System.Windows.Forms.NumericUpDown();
			this.ReflectMagnitudePE = new System.Windows.Forms.NumericUpDown();
			this.ReflectMagnitudeLabel = new System.Windows.Forms.Label();
			this.ReflectS1PGroupBox = new System.Windows.Forms.GroupBox();
			this.ReflectS1PLocationTextBox = new System.Windows.Forms.TextBox();
			this.ReflectS1PLocationBrowseButton = new System.Windows.Forms.Button();
			this.ReflectS1PLocationLabel = new System.Windows.Forms.Label();
			this.ReflectConfigGroupBox = new System.Windows.Forms.GroupBox();
			this.ReflectS1PFileBtn = new System.Windows.Forms.RadioButton();
			this.ReflectStandardBtn = new System.Windows.Forms.RadioButton();
			this.InnerPlaneImpedanceGroupBox = new System.Windows.Forms.GroupBox();
			this.ImpedanceEntryPanel = new System.Windows.Forms.Panel();
			this.ImpedanceEntryLabel = new System.Windows.Forms.Label();
			this.NewImpedancePE = new System.Windows.Forms.NumericUpDown();
			this.ReferenceImpedanceReadOnlyTextBox = new System.Windows.Forms.TextBox();
			this.UseRefImpedanceCheckBox = new System.Windows.Forms.CheckBox();
			this.ReflectionCoefficientsGroupBox = new System.Windows.Forms.GroupBox();
			this.fixedValueLbl = new System.Windows.Forms.Label();
			this.s1pButton = new System.Windows.Forms.RadioButton();
			this.fixedValueButton = new System.Windows.Forms.RadioButton();
			this.port4LocationGroupBox = new System.Windows.Forms.GroupBox();
			this.port4FixedValuePE = new System.Windows.Forms.NumericUpDown();
			this.port4LocationTextBox = new System.Windows.Forms.TextBox();
			this.port4LocationBrowseButton = new System.Windows.Forms.Button();
			this.port4LocationLabel = new System.Windows.Forms.Label();
			this.port3LocationGroupBox = new System.Windows.Forms.GroupBox();
			this.port3FixedValuePE = new System.Windows.Forms.NumericUpDown();
			this.port3LocationTextBox = new System.Windows.Forms.TextBox();
			this.port3LocationBrowseButton = new System.Windows.Forms.Button();
			this.port3LocationLabel = new System.Windows.Forms.Label();
			this.port2LocationGroupBox = new System.Windows.Forms.GroupBox();
			this.port2FixedValuePE = new System.Windows.Forms.NumericUpDown();
			this.port2LocationTextBox = new System.Windows.Forms.TextBox();
			this.port2LocationBrowseButton = new System.Windows.Forms.Button();
			this.port2LocationLabel = new System.Windows.Forms.Label();
			this.port1LocationGroupBox = new System.Windows.Forms.GroupBox();
			this.port1FixedValuePE = new System.Windows.Forms.NumericUpDown();
			this.port1LocationTextBox = new System.Windows.Forms.TextBox();
			this.port1LocationBrowseButton = new System.Windows.Forms.Button();
			this.port1LocationLabel = new System.Windows.Forms.Label();
			this.zeroMatchCheckBox = new System.Windows.Forms.CheckBox();
			this.MeasurementPortAssignmentGroupBox = new System.Windows.Forms.GroupBox();
			this.PortSelectionXYWZButton = new System.Windows.Forms.RadioButton();
			this.PortSelectionXYZWButton = new System.Windows.Forms.RadioButton();
			this.EstimatedFixtureDelayPanel = new System.Windows.Forms.Panel();
			this.EstimatedFixtureDelayLO = new System.Windows.Forms.Label();
			this.EstimatedDelayPE = new System.Windows.Forms.NumericUpDown();
			this.savePanel = new System.Windows.Forms.Panel();
			this.scrollablePanel.SuspendLayout();
			this.toolStripContainer.ContentPanel.SuspendLayout();
			this.toolStripContainer.SuspendLayout();
			this.statusStrip.SuspendLayout();
			this.contentPanel.SuspendLayout();
			this.extractPanel.SuspendLayout();
			this.bodyPanel.SuspendLayout();
			this.saveFileGroupBox.SuspendLayout();
			this.saveS4PGrpBox.SuspendLayout();
			this.DominantPathGroupBox.SuspendLayout();
			this.ReflectBodyGroupBox.SuspendLayout();
			this.ReflectStandardInfoPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ReflectRefFreqPE)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ReflectLossPE)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ReflectPsToMMPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ReflectLengthPE)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ReflectMagnitudePE)).BeginInit();
			this.ReflectS1PGroupBox.SuspendLayout();
			this.ReflectConfigGroupBox.SuspendLayout();
			this.InnerPlaneImpedanceGroupBox.SuspendLayout();
			this.ImpedanceEntryPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.NewImpedancePE)).BeginInit();
			this.ReflectionCoefficientsGroupBox.SuspendLayout();
			this.port4LocationGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.port4FixedValuePE)).BeginInit();
			this.port3LocationGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.port3FixedValuePE)).BeginInit();
			this.port2LocationGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.port2FixedValuePE)).BeginInit();
			this.port1LocationGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.port1FixedValuePE)).BeginInit();
			this.MeasurementPortAssignmentGroupBox.SuspendLayout();
			this.EstimatedFixtureDelayPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.EstimatedDelayPE)).BeginInit();
			this.SuspendLayout();
			// 
			// scrollablePanel
			// 
			this.scrollablePanel.Controls.Add(this.contentPanel);
			this.scrollablePanel.Controls.Add(this.statusStrip);
			this.scrollablePanel.Size = new System.Drawing.Size(883, 673);
			// 
			// toolStripContainer
			// 
			// 
			// toolStripContainer.BottomToolStripPanel
			// 
			this.toolStripContainer.BottomToolStripPanelVisible = true;
			// 
			// toolStripContainer.ContentPanel
			// 
			this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(883, 673);
			this.toolStripContainer.LeftToolStripPanelVisible = true;
			// 
			// toolStripContainer.LeftToolStripPanel
			// 
			this.toolStripContainer.RightToolStripPanelVisible = true;
			// 
			// toolStripContainer.RightToolStripPanel
			// 
			this.toolStripContainer.Size = new System.Drawing.Size(883, 698);
			// 
			// toolStripContainer.TopToolStripPanel
			// 
			this.toolStripContainer.TopToolStripPanelVisible = true;
			// 
			// statusStrip
			// 
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel});
			this.statusStrip.Location = new System.Drawing.Point(0, 647);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new System.Drawing.Size(879, 22);
			this.statusStrip.TabIndex = 13;
			this.statusStrip.Text = "statusStrip1";
			// 
			// toolStripStatusLabel
			// 
			this.toolStripStatusLabel.Name = "toolStripStatusLabel";
			this.toolStripStatusLabel.Size = new System.Drawing.Size(118, 17);
			this.toolStripStatusLabel.Text = "toolStripStatusLabel1";
			// 
			// contentPanel
			// 
			this.contentPanel.Controls.Add(this.extractPanel);
			this.contentPanel.Controls.Add(this.savePanel);
			this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.contentPanel.Location = new System.Drawing.Point(0, 0);
			this.contentPanel.Name = "contentPanel";
			this.contentPanel.Size = new System.Drawing.Size(879, 647);
			this.contentPanel.TabIndex = 14;
			// 
			// extractPanel
			// 
			this.extractPanel.Controls.Add(this.usePreviousMeasCheckBox);
			this.extractPanel.Controls.Add(this.QuickExtractCheckBox);
			this.extractPanel.Controls.Add(this.QuickExtractNote);
			this.extractPanel.Controls.Add(this.EnsureProperConnectionLO);
			this.extractPanel.Controls.Add(this.closeBtn);
			this.extractPanel.Controls.Add(this.performNtwkExtractionBtn);
			this.extractPanel.Controls.Add(this.instrTxtBox);
			this.extractPanel.Controls.Add(this.bodyPanel);
			this.extractPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.extractPanel.Location = new System.Drawing.Point(0, 0);
			this.extractPanel.Name = "extractPanel";
			this.extractPanel.Size = new System.Drawing.Size(879, 647);
			this.extractPanel.TabIndex = 16;
			// 
			// usePreviousMeasCheckBox
			// 
			this.usePreviousMeasCheckBox.AutoSize = true;
			this.usePreviousMeasCheckBox.Location = new System.Drawing.Point(295, 580);
			this.usePreviousMeasCheckBox.Name = "usePreviousMeasCheckBox";
			this.usePreviousMeasCheckBox.Size = new System.Drawing.Size(130, 30);
			this.usePreviousMeasCheckBox.TabIndex = 57;
			this.usePreviousMeasCheckBox.Text = "Use previous\nnetwork measurement";
			this.usePreviousMeasCheckBox.UseVisualStyleBackColor = true;
			// 
			// QuickExtractCheckBox
			// 
			this.QuickExtractCheckBox.AutoSize = true;
			this.QuickExtractCheckBox.Location = new System.Drawing.Point(119, 580);
			this.QuickExtractCheckBox.Name = "QuickExtractCheckBox";
			this.QuickExtractCheckBox.Size = new System.Drawing.Size(90, 17);
			this.QuickExtractCheckBox.TabIndex = 55;
			this.QuickExtractCheckBox.Text = "Quick Extract";
			this.QuickExtractCheckBox.UseVisualStyleBackColor = true;
			this.QuickExtractCheckBox.CheckedChanged += new System.EventHandler(this.QuickExtractCheckBox_CheckedChanged);
			// 
			// QuickExtractNote
			// 
			this.QuickExtractNote.AutoSize = true;
			this.QuickExtractNote.ForeColor = System.Drawing.Color.Blue;
			this.QuickExtractNote.Location = new System.Drawing.Point(109, 596);
			this.QuickExtractNote.Name = "QuickExtractNote";
			this.QuickExtractNote.Size = new System.Drawing.Size(164, 39);
			this.QuickExtractNote.TabIndex = 56;
			this.QuickExtractNote.Text = "(Saves .s4p file to fixed location\r\n and loads de-embedding engine)\r\n\r\n";
			// 
			// EnsureProperConnectionLO
			// 
			this.EnsureProperConnectionLO.AutoSize = true;
			this.EnsureProperConnectionLO.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.EnsureProperConnectionLO.ForeColor = System.Drawing.Color.Blue;
			this.EnsureProperConnectionLO.Location = new System.Drawing.Point(18, 554);
			this.EnsureProperConnectionLO.Name = "EnsureProperConnectionLO";
			this.EnsureProperConnectionLO.Size = new System.Drawing.Size(477, 16);
			this.EnsureProperConnectionLO.TabIndex = 28;
			this.EnsureProperConnectionLO.Text = "* Please ensure proper connection before selecting \"Perform Network Extraction\"." +
				"";
			// 
			// closeBtn
			// 
			this.closeBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.closeBtn.Location = new System.Drawing.Point(611, 576);
			this.closeBtn.Name = "closeBtn";
			this.closeBtn.Size = new System.Drawing.Size(87, 34);
			this.closeBtn.TabIndex = 16;
			this.closeBtn.Text = "Close";
			this.closeBtn.UseVisualStyleBackColor = true;
			this.closeBtn.Click += new System.EventHandler(this.closeBtn_Click);
			// 
			// performNtwkExtractionBtn
			// 
			this.performNtwkExtractionBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.performNtwkExtractionBtn.Location = new System.Drawing.Point(457, 576);
			this.performNtwkExtractionBtn.Name = "performNtwkExtractionBtn";
			this.performNtwkExtractionBtn.Size = new System.Drawing.Size(99, 34);
			this.performNtwkExtractionBtn.TabIndex = 15;
			this.performNtwkExtractionBtn.Text = "Perform Network Extraction";
			this.performNtwkExtractionBtn.UseVisualStyleBackColor = true;
			this.performNtwkExtractionBtn.Click += new System.EventHandler(this.performNtwkExtractionBtn_Click);
			// 
			// instrTxtBox
			// 
			this.instrTxtBox.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.instrTxtBox.Location = new System.Drawing.Point(21, 10);
			this.instrTxtBox.Name = "instrTxtBox";
			this.instrTxtBox.ReadOnly = true;
			this.instrTxtBox.Size = new System.Drawing.Size(842, 110);
			this.instrTxtBox.TabIndex = 19;
			this.instrTxtBox.Text = resources.GetString("instrTxtBox.Text");
			// 
			// bodyPanel
			// 
			this.bodyPanel.Controls.Add(this.saveFileGroupBox);
			this.bodyPanel.Controls.Add(this.DominantPathGroupBox);
			this.bodyPanel.Controls.Add(this.ReflectBodyGroupBox);
			this.bodyPanel.Controls.Add(this.InnerPlaneImpedanceGroupBox);
			this.bodyPanel.Controls.Add(this.ReflectionCoefficientsGroupBox);
			this.bodyPanel.Controls.Add(this.zeroMatchCheckBox);
			this.bodyPanel.Controls.Add(this.MeasurementPortAssignmentGroupBox);
			this.bodyPanel.Controls.Add(this.EstimatedFixtureDelayPanel);
			this.bodyPanel.Location = new System.Drawing.Point(16, 128);
			this.bodyPanel.Name = "bodyPanel";
			this.bodyPanel.Size = new System.Drawing.Size(853, 425);
			this.bodyPanel.TabIndex = 27;
			// 
			// saveFileGroupBox
			// 
			this.saveFileGroupBox.Controls.Add(this.saveS4PGrpBox);
			this.saveFileGroupBox.Location = new System.Drawing.Point(11, 342);
			this.saveFileGroupBox.Name = "saveFileGroupBox";
			this.saveFileGroupBox.Size = new System.Drawing.Size(437, 72);
			this.saveFileGroupBox.TabIndex = 44;
			this.saveFileGroupBox.TabStop = false;
			this.saveFileGroupBox.Text = "Save location for fixture data file(s)";
			// 
			// saveS4PGrpBox
			// 
			this.saveS4PGrpBox.Controls.Add(this.s4pFileLocationTextBox);
			this.saveS4PGrpBox.Controls.Add(this.s4pFileLocationBrowseButton);
			this.saveS4PGrpBox.Controls.Add(this.s4pFileLocationLabel);
			this.saveS4PGrpBox.Location = new System.Drawing.Point(10, 18);
			this.saveS4PGrpBox.Name = "saveS4PGrpBox";
			this.saveS4PGrpBox.Size = new System.Drawing.Size(414, 42);
			this.saveS4PGrpBox.TabIndex = 35;
			this.saveS4PGrpBox.TabStop = false;
			// 
			// s4pFileLocationTextBox
			// 
			this.s4pFileLocationTextBox.Enabled = false;
			this.s4pFileLocationTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.s4pFileLocationTextBox.Location = new System.Drawing.Point(80, 12);
			this.s4pFileLocationTextBox.Name = "s4pFileLocationTextBox";
			this.s4pFileLocationTextBox.ReadOnly = true;
			this.s4pFileLocationTextBox.Size = new System.Drawing.Size(225, 20);
			this.s4pFileLocationTextBox.TabIndex = 12;
			this.s4pFileLocationTextBox.Text = "Select file";
			// 
			// s4pFileLocationBrowseButton
			// 
			this.s4pFileLocationBrowseButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.s4pFileLocationBrowseButton.Location = new System.Drawing.Point(323, 10);
			this.s4pFileLocationBrowseButton.Name = "s4pFileLocationBrowseButton";
			this.s4pFileLocationBrowseButton.Size = new System.Drawing.Size(82, 25);
			this.s4pFileLocationBrowseButton.TabIndex = 13;
			this.s4pFileLocationBrowseButton.Text = "Browse";
			this.s4pFileLocationBrowseButton.UseVisualStyleBackColor = true;
			this.s4pFileLocationBrowseButton.Click += new System.EventHandler(this.BrowseS4PFileBtn_Click);
			// 
			// s4pFileLocationLabel
			// 
			this.s4pFileLocationLabel.AutoSize = true;
			this.s4pFileLocationLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.s4pFileLocationLabel.Location = new System.Drawing.Point(2, 15);
			this.s4pFileLocationLabel.Name = "s4pFileLocationLabel";
			this.s4pFileLocationLabel.Size = new System.Drawing.Size(48, 13);
			this.s4pFileLocationLabel.TabIndex = 7;
			this.s4pFileLocationLabel.Text = "S4P File:";
			// 
			// DominantPathGroupBox
			// 
			this.DominantPathGroupBox.Controls.Add(this.Port12_43DominantPathBtn);
			this.DominantPathGroupBox.Controls.Add(this.Port14_32DominantPathBtn);
			this.DominantPathGroupBox.Controls.Add(this.Port13_42DominantPathBtn);
			this.DominantPathGroupBox.Controls.Add(this.Port14_23DominantPathBtn);
			this.DominantPathGroupBox.Controls.Add(this.Port13_24DominantPathBtn);
			this.DominantPathGroupBox.Controls.Add(this.Port12_34DominantPathBtn);
			this.DominantPathGroupBox.Location = new System.Drawing.Point(11, 3);
			this.DominantPathGroupBox.Name = "DominantPathGroupBox";
			this.DominantPathGroupBox.Size = new System.Drawing.Size(437, 105);
			this.DominantPathGroupBox.TabIndex = 43;
			this.DominantPathGroupBox.TabStop = false;
			this.DominantPathGroupBox.Text = "Dominant Path";
			// 
			// Port12_43DominantPathBtn
			// 
			this.Port12_43DominantPathBtn.AutoSize = true;
			this.Port12_43DominantPathBtn.Location = new System.Drawing.Point(15, 55);
			this.Port12_43DominantPathBtn.Name = "Port12_43DominantPathBtn";
			this.Port12_43DominantPathBtn.Size = new System.Drawing.Size(115, 43);
			this.Port12_43DominantPathBtn.TabIndex = 5;
			this.Port12_43DominantPathBtn.Text = "1-2  (and 4-3;\n with 1st differential\n pair as 1-4)";
			this.Port12_43DominantPathBtn.UseVisualStyleBackColor = true;
			this.Port12_43DominantPathBtn.CheckedChanged += new System.EventHandler(this.DominantPath_CheckedChanged);
			// 
			// Port14_32DominantPathBtn
			// 
			this.Port14_32DominantPathBtn.AutoSize = true;
			this.Port14_32DominantPathBtn.Location = new System.Drawing.Point(309, 55);
			this.Port14_32DominantPathBtn.Name = "Port14_32DominantPathBtn";
			this.Port14_32DominantPathBtn.Size = new System.Drawing.Size(115, 43);
			this.Port14_32DominantPathBtn.TabIndex = 4;
			this.Port14_32DominantPathBtn.Text = "1-4 (and 3-2;\n with 1st differential\n pair as 1-3)";
			this.Port14_32DominantPathBtn.UseVisualStyleBackColor = true;
			this.Port14_32DominantPathBtn.CheckedChanged += new System.EventHandler(this.DominantPath_CheckedChanged);
			// 
			// Port13_42DominantPathBtn
			// 
			this.Port13_42DominantPathBtn.AutoSize = true;
			this.Port13_42DominantPathBtn.Location = new System.Drawing.Point(150, 55);
			this.Port13_42DominantPathBtn.Name = "Port13_42DominantPathBtn";
			this.Port13_42DominantPathBtn.Size = new System.Drawing.Size(115, 43);
			this.Port13_42DominantPathBtn.TabIndex = 3;
			this.Port13_42DominantPathBtn.Text = "1-3 (and 4-2;\n with 1st differential\n pair as 1-4)";
			this.Port13_42DominantPathBtn.UseVisualStyleBackColor = true;
			this.Port13_42DominantPathBtn.CheckedChanged += new System.EventHandler(this.DominantPath_CheckedChanged);
			// 
			// Port14_23DominantPathBtn
			// 
			this.Port14_23DominantPathBtn.AutoSize = true;
			this.Port14_23DominantPathBtn.Location = new System.Drawing.Point(309, 15);
			this.Port14_23DominantPathBtn.Name = "Port14_23DominantPathBtn";
			this.Port14_23DominantPathBtn.Size = new System.Drawing.Size(115, 43);
			this.Port14_23DominantPathBtn.TabIndex = 2;
			this.Port14_23DominantPathBtn.Text = "1-4 (and 2-3;\n with 1st differential\n pair as 1-2)";
			this.Port14_23DominantPathBtn.UseVisualStyleBackColor = true;
			this.Port14_23DominantPathBtn.CheckedChanged += new System.EventHandler(this.DominantPath_CheckedChanged);
			// 
			// Port13_24DominantPathBtn
			// 
			this.Port13_24DominantPathBtn.AutoSize = true;
			this.Port13_24DominantPathBtn.Location = new System.Drawing.Point(150, 11);
			this.Port13_24DominantPathBtn.Name = "Port13_24DominantPathBtn";
			this.Port13_24DominantPathBtn.Size = new System.Drawing.Size(115, 43);
			this.Port13_24DominantPathBtn.TabIndex = 1;
			this.Port13_24DominantPathBtn.Text = "1-3 (and 2-4;\n with 1st differential\n pair as 1-2)";
			this.Port13_24DominantPathBtn.UseVisualStyleBackColor = true;
			this.Port13_24DominantPathBtn.CheckedChanged += new System.EventHandler(this.DominantPath_CheckedChanged);
			// 
			// Port12_34DominantPathBtn
			// 
			this.Port12_34DominantPathBtn.AutoSize = true;
			this.Port12_34DominantPathBtn.Checked = true;
			this.Port12_34DominantPathBtn.Location = new System.Drawing.Point(15, 15);
			this.Port12_34DominantPathBtn.Name = "Port12_34DominantPathBtn";
			this.Port12_34DominantPathBtn.Size = new System.Drawing.Size(115, 43);
			this.Port12_34DominantPathBtn.TabIndex = 0;
			this.Port12_34DominantPathBtn.TabStop = true;
			this.Port12_34DominantPathBtn.Text = "1-2  (and 3-4;\n with 1st differential\n pair as 1-3)";
			this.Port12_34DominantPathBtn.UseVisualStyleBackColor = true;
			this.Port12_34DominantPathBtn.CheckedChanged += new System.EventHandler(this.DominantPath_CheckedChanged);
			// 
			// ReflectBodyGroupBox
			// 
			this.ReflectBodyGroupBox.Controls.Add(this.ReflectStandardInfoPanel);
			this.ReflectBodyGroupBox.Controls.Add(this.ReflectS1PGroupBox);
			this.ReflectBodyGroupBox.Controls.Add(this.ReflectConfigGroupBox);
			this.ReflectBodyGroupBox.Location = new System.Drawing.Point(11, 160);
			this.ReflectBodyGroupBox.Name = "ReflectBodyGroupBox";
			this.ReflectBodyGroupBox.Size = new System.Drawing.Size(437, 177);
			this.ReflectBodyGroupBox.TabIndex = 42;
			this.ReflectBodyGroupBox.TabStop = false;
			this.ReflectBodyGroupBox.Text = "Reflect Setup";
			// 
			// ReflectStandardInfoPanel
			// 
			this.ReflectStandardInfoPanel.Controls.Add(this.ReflectRefFreqLabel);
			this.ReflectStandardInfoPanel.Controls.Add(this.ReflectRefFreqPE);
			this.ReflectStandardInfoPanel.Controls.Add(this.ReflectLossLabel);
			this.ReflectStandardInfoPanel.Controls.Add(this.ReflectLossPE);
			this.ReflectStandardInfoPanel.Controls.Add(this.ReflectMagnitudeNote);
			this.ReflectStandardInfoPanel.Controls.Add(this.ReflectPsToMMPictureBox);
			this.ReflectStandardInfoPanel.Controls.Add(this.ReflectOffsetLengthLabel);
			this.ReflectStandardInfoPanel.Controls.Add(this.ReflectLengthPE);
			this.ReflectStandardInfoPanel.Controls.Add(this.ReflectMagnitudePE);
			this.ReflectStandardInfoPanel.Controls.Add(this.ReflectMagnitudeLabel);
			this.ReflectStandardInfoPanel.Location = new System.Drawing.Point(6, 65);
			this.ReflectStandardInfoPanel.Name = "ReflectStandardInfoPanel";
			this.ReflectStandardInfoPanel.Size = new System.Drawing.Size(366, 108);
			this.ReflectStandardInfoPanel.TabIndex = 48;
			// 
			// ReflectRefFreqLabel
			// 
			this.ReflectRefFreqLabel.AutoSize = true;
			this.ReflectRefFreqLabel.Location = new System.Drawing.Point(231, 68);
			this.ReflectRefFreqLabel.Name = "ReflectRefFreqLabel";
			this.ReflectRefFreqLabel.Size = new System.Drawing.Size(72, 13);
			this.ReflectRefFreqLabel.TabIndex = 62;
			this.ReflectRefFreqLabel.Text = "@ Freq (GHz)";
			// 
			// ReflectRefFreqPE
			// 
			this.ReflectRefFreqPE.DecimalPlaces = 4;
			this.ReflectRefFreqPE.Location = new System.Drawing.Point(234, 83);
			this.ReflectRefFreqPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
			this.ReflectRefFreqPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
			this.ReflectRefFreqPE.Name = "ReflectRefFreqPE";
			this.ReflectRefFreqPE.Size = new System.Drawing.Size(102, 20);
			this.ReflectRefFreqPE.TabIndex = 61;
			// 
			// ReflectLossLabel
			// 
			this.ReflectLossLabel.AutoSize = true;
			this.ReflectLossLabel.Location = new System.Drawing.Point(12, 68);
			this.ReflectLossLabel.Name = "ReflectLossLabel";
			this.ReflectLossLabel.Size = new System.Drawing.Size(72, 13);
			this.ReflectLossLabel.TabIndex = 59;
			this.ReflectLossLabel.Text = "Loss (dB/mm)";
			// 
			// ReflectLossPE
			// 
			this.ReflectLossPE.DecimalPlaces = 4;
			this.ReflectLossPE.Location = new System.Drawing.Point(12, 83);
			this.ReflectLossPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
			this.ReflectLossPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
			this.ReflectLossPE.Name = "ReflectLossPE";
			this.ReflectLossPE.Size = new System.Drawing.Size(102, 20);
			this.ReflectLossPE.TabIndex = 60;
			// 
			// ReflectMagnitudeNote
			// 
			this.ReflectMagnitudeNote.AutoSize = true;
			this.ReflectMagnitudeNote.ForeColor = System.Drawing.Color.Blue;
			this.ReflectMagnitudeNote.Location = new System.Drawing.Point(9, 23);
			this.ReflectMagnitudeNote.Name = "ReflectMagnitudeNote";
			this.ReflectMagnitudeNote.Size = new System.Drawing.Size(137, 13);
			this.ReflectMagnitudeNote.TabIndex = 50;
			this.ReflectMagnitudeNote.Text = "(usually between -1 and +1)";
			// 
			// ReflectPsToMMPictureBox
			// 
			this.ReflectPsToMMPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("ReflectPsToMMPictureBox.Image")));
			this.ReflectPsToMMPictureBox.Location = new System.Drawing.Point(342, 37);
			this.ReflectPsToMMPictureBox.Name = "ReflectPsToMMPictureBox";
			this.ReflectPsToMMPictureBox.Size = new System.Drawing.Size(13, 17);
			this.ReflectPsToMMPictureBox.TabIndex = 58;
			this.ReflectPsToMMPictureBox.TabStop = false;
			this.ReflectPsToMMPictureBox.Click += new System.EventHandler(this.PsToMMPictureBox_Click);
			// 
			// ReflectOffsetLengthLabel
			// 
			this.ReflectOffsetLengthLabel.AutoSize = true;
			this.ReflectOffsetLengthLabel.Location = new System.Drawing.Point(231, 7);
			this.ReflectOffsetLengthLabel.Name = "ReflectOffsetLengthLabel";
			this.ReflectOffsetLengthLabel.Size = new System.Drawing.Size(133, 13);
			this.ReflectOffsetLengthLabel.TabIndex = 49;
			this.ReflectOffsetLengthLabel.Text = "Reflect Offset Length (mm)";
			// 
			// ReflectLengthPE
			// 
			this.ReflectLengthPE.DecimalPlaces = 4;
			this.ReflectLengthPE.Location = new System.Drawing.Point(234, 34);
			this.ReflectLengthPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
			this.ReflectLengthPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
			this.ReflectLengthPE.Name = "ReflectLengthPE";
			this.ReflectLengthPE.Size = new System.Drawing.Size(102, 20);
			this.ReflectLengthPE.TabIndex = 48;
			// 
			// ReflectMagnitudePE
			// 
			this.ReflectMagnitudePE.DecimalPlaces = 4;
			this.ReflectMagnitudePE.Location = new System.Drawing.Point(12, 38);
			this.ReflectMagnitudePE.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.ReflectMagnitudePE.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
			this.ReflectMagnitudePE.Name = "ReflectMagnitudePE";
			this.ReflectMagnitudePE.Size = new System.Drawing.Size(105, 20);
			this.ReflectMagnitudePE.TabIndex = 47;
			// 
			// ReflectMagnitudeLabel
			// 
			this.ReflectMagnitudeLabel.AutoSize = true;
			this.ReflectMagnitudeLabel.Location = new System.Drawing.Point(9, 7);
			this.ReflectMagnitudeLabel.Name = "ReflectMagnitudeLabel";
			this.ReflectMagnitudeLabel.Size = new System.Drawing.Size(167, 13);
			this.ReflectMagnitudeLabel.TabIndex = 46;
			this.ReflectMagnitudeLabel.Text = "Low frequency value of reflection ";
			// 
			// ReflectS1PGroupBox
			// 
			this.ReflectS1PGroupBox.Controls.Add(this.ReflectS1PLocationTextBox);
			this.ReflectS1PGroupBox.Controls.Add(this.ReflectS1PLocationBrowseButton);
			this.ReflectS1PGroupBox.Controls.Add(this.ReflectS1PLocationLabel);
			this.ReflectS1PGroupBox.Location = new System.Drawing.Point(6, 67);
			this.ReflectS1PGroupBox.Name = "ReflectS1PGroupBox";
			this.ReflectS1PGroupBox.Size = new System.Drawing.Size(234, 70);
			this.ReflectS1PGroupBox.TabIndex = 45;
			this.ReflectS1PGroupBox.TabStop = false;
			// 
			// ReflectS1PLocationTextBox
			// 
			this.ReflectS1PLocationTextBox.Enabled = false;
			this.ReflectS1PLocationTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.ReflectS1PLocationTextBox.Location = new System.Drawing.Point(6, 42);
			this.ReflectS1PLocationTextBox.Name = "ReflectS1PLocationTextBox";
			this.ReflectS1PLocationTextBox.ReadOnly = true;
			this.ReflectS1PLocationTextBox.Size = new System.Drawing.Size(222, 20);
			this.ReflectS1PLocationTextBox.TabIndex = 16;
			this.ReflectS1PLocationTextBox.Text = "Select file";
			// 
			// ReflectS1PLocationBrowseButton
			// 
			this.ReflectS1PLocationBrowseButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ReflectS1PLocationBrowseButton.Location = new System.Drawing.Point(146, 12);
			this.ReflectS1PLocationBrowseButton.Name = "ReflectS1PLocationBrowseButton";
			this.ReflectS1PLocationBrowseButton.Size = new System.Drawing.Size(82, 25);
			this.ReflectS1PLocationBrowseButton.TabIndex = 15;
			this.ReflectS1PLocationBrowseButton.Text = "Browse";
			this.ReflectS1PLocationBrowseButton.UseVisualStyleBackColor = true;
			this.ReflectS1PLocationBrowseButton.Click += new System.EventHandler(this.ReflectS1PLocationBrowseButton_Click);
			// 
			// ReflectS1PLocationLabel
			// 
			this.ReflectS1PLocationLabel.AutoSize = true;
			this.ReflectS1PLocationLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.ReflectS1PLocationLabel.Location = new System.Drawing.Point(6, 15);
			this.ReflectS1PLocationLabel.Name = "ReflectS1PLocationLabel";
			this.ReflectS1PLocationLabel.Size = new System.Drawing.Size(94, 13);
			this.ReflectS1PLocationLabel.TabIndex = 14;
			this.ReflectS1PLocationLabel.Text = "S1P File Location: ";
			// 
			// ReflectConfigGroupBox
			// 
			this.ReflectConfigGroupBox.Controls.Add(this.ReflectS1PFileBtn);
			this.ReflectConfigGroupBox.Controls.Add(this.ReflectStandardBtn);
			this.ReflectConfigGroupBox.Location = new System.Drawing.Point(12, 19);
			this.ReflectConfigGroupBox.Name = "ReflectConfigGroupBox";
			this.ReflectConfigGroupBox.Size = new System.Drawing.Size(179, 44);
			this.ReflectConfigGroupBox.TabIndex = 63;
			this.ReflectConfigGroupBox.TabStop = false;
			this.ReflectConfigGroupBox.Text = "Reflect Configuration";
			// 
			// ReflectS1PFileBtn
			// 
			this.ReflectS1PFileBtn.AutoSize = true;
			this.ReflectS1PFileBtn.Location = new System.Drawing.Point(106, 19);
			this.ReflectS1PFileBtn.Name = "ReflectS1PFileBtn";
			this.ReflectS1PFileBtn.Size = new System.Drawing.Size(64, 17);
			this.ReflectS1PFileBtn.TabIndex = 1;
			this.ReflectS1PFileBtn.Text = "S1P File";
			this.ReflectS1PFileBtn.UseVisualStyleBackColor = true;
			this.ReflectS1PFileBtn.CheckedChanged += new System.EventHandler(this.ReflectConfiguration_CheckedChanged);
			// 
			// ReflectStandardBtn
			// 
			this.ReflectStandardBtn.AutoSize = true;
			this.ReflectStandardBtn.Checked = true;
			this.ReflectStandardBtn.Location = new System.Drawing.Point(6, 19);
			this.ReflectStandardBtn.Name = "ReflectStandardBtn";
			this.ReflectStandardBtn.Size = new System.Drawing.Size(68, 17);
			this.ReflectStandardBtn.TabIndex = 0;
			this.ReflectStandardBtn.TabStop = true;
			this.ReflectStandardBtn.Text = "Standard";
			this.ReflectStandardBtn.UseVisualStyleBackColor = true;
			this.ReflectStandardBtn.CheckedChanged += new System.EventHandler(this.ReflectConfiguration_CheckedChanged);
			// 
			// InnerPlaneImpedanceGroupBox
			// 
			this.InnerPlaneImpedanceGroupBox.Controls.Add(this.ImpedanceEntryPanel);
			this.InnerPlaneImpedanceGroupBox.Controls.Add(this.ReferenceImpedanceReadOnlyTextBox);
			this.InnerPlaneImpedanceGroupBox.Controls.Add(this.UseRefImpedanceCheckBox);
			this.InnerPlaneImpedanceGroupBox.Location = new System.Drawing.Point(460, 3);
			this.InnerPlaneImpedanceGroupBox.Name = "InnerPlaneImpedanceGroupBox";
			this.InnerPlaneImpedanceGroupBox.Size = new System.Drawing.Size(380, 75);
			this.InnerPlaneImpedanceGroupBox.TabIndex = 37;
			this.InnerPlaneImpedanceGroupBox.TabStop = false;
			this.InnerPlaneImpedanceGroupBox.Text = "Inner Plane Impedance";
			// 
			// ImpedanceEntryPanel
			// 
			this.ImpedanceEntryPanel.Controls.Add(this.ImpedanceEntryLabel);
			this.ImpedanceEntryPanel.Controls.Add(this.NewImpedancePE);
			this.ImpedanceEntryPanel.Location = new System.Drawing.Point(21, 38);
			this.ImpedanceEntryPanel.Name = "ImpedanceEntryPanel";
			this.ImpedanceEntryPanel.Size = new System.Drawing.Size(295, 31);
			this.ImpedanceEntryPanel.TabIndex = 47;
			// 
			// ImpedanceEntryLabel
			// 
			this.ImpedanceEntryLabel.AutoSize = true;
			this.ImpedanceEntryLabel.Location = new System.Drawing.Point(5, 7);
			this.ImpedanceEntryLabel.Name = "ImpedanceEntryLabel";
			this.ImpedanceEntryLabel.Size = new System.Drawing.Size(116, 13);
			this.ImpedanceEntryLabel.TabIndex = 43;
			this.ImpedanceEntryLabel.Text = "New Impedance (Ohm)";
			// 
			// NewImpedancePE
			// 
			this.NewImpedancePE.DecimalPlaces = 6;
			this.NewImpedancePE.Location = new System.Drawing.Point(133, 8);
			this.NewImpedancePE.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
			this.NewImpedancePE.Name = "NewImpedancePE";
			this.NewImpedancePE.Size = new System.Drawing.Size(100, 20);
			this.NewImpedancePE.TabIndex = 44;
			this.NewImpedancePE.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
			// 
			// ReferenceImpedanceReadOnlyTextBox
			// 
			this.ReferenceImpedanceReadOnlyTextBox.Enabled = false;
			this.ReferenceImpedanceReadOnlyTextBox.Location = new System.Drawing.Point(156, 20);
			this.ReferenceImpedanceReadOnlyTextBox.Name = "ReferenceImpedanceReadOnlyTextBox";
			this.ReferenceImpedanceReadOnlyTextBox.Size = new System.Drawing.Size(100, 20);
			this.ReferenceImpedanceReadOnlyTextBox.TabIndex = 46;
			// 
			// UseRefImpedanceCheckBox
			// 
			this.UseRefImpedanceCheckBox.AutoSize = true;
			this.UseRefImpedanceCheckBox.Location = new System.Drawing.Point(11, 22);
			this.UseRefImpedanceCheckBox.Name = "UseRefImpedanceCheckBox";
			this.UseRefImpedanceCheckBox.Size = new System.Drawing.Size(124, 17);
			this.UseRefImpedanceCheckBox.TabIndex = 0;
			this.UseRefImpedanceCheckBox.Text = "Use Ref. Impedance";
			this.UseRefImpedanceCheckBox.UseVisualStyleBackColor = true;
			this.UseRefImpedanceCheckBox.CheckedChanged += new System.EventHandler(this.UseRefImpedanceCheckBox_CheckedChanged);
			// 
			// ReflectionCoefficientsGroupBox
			// 
			this.ReflectionCoefficientsGroupBox.Controls.Add(this.fixedValueLbl);
			this.ReflectionCoefficientsGroupBox.Controls.Add(this.s1pButton);
			this.ReflectionCoefficientsGroupBox.Controls.Add(this.fixedValueButton);
			this.ReflectionCoefficientsGroupBox.Controls.Add(this.port4LocationGroupBox);
			this.ReflectionCoefficientsGroupBox.Controls.Add(this.port3LocationGroupBox);
			this.ReflectionCoefficientsGroupBox.Controls.Add(this.port2LocationGroupBox);
			this.ReflectionCoefficientsGroupBox.Controls.Add(this.port1LocationGroupBox);
			this.ReflectionCoefficientsGroupBox.Location = new System.Drawing.Point(460, 160);
			this.ReflectionCoefficientsGroupBox.Name = "ReflectionCoefficientsGroupBox";
			this.ReflectionCoefficientsGroupBox.Size = new System.Drawing.Size(390, 236);
			this.ReflectionCoefficientsGroupBox.TabIndex = 36;
			this.ReflectionCoefficientsGroupBox.TabStop = false;
			this.ReflectionCoefficientsGroupBox.Text = "Terminating Reflection Coefficients on aggressor lines";
			// 
			// fixedValueLbl
			// 
			this.fixedValueLbl.AutoSize = true;
			this.fixedValueLbl.ForeColor = System.Drawing.Color.Blue;
			this.fixedValueLbl.Location = new System.Drawing.Point(22, 35);
			this.fixedValueLbl.Name = "fixedValueLbl";
			this.fixedValueLbl.Size = new System.Drawing.Size(137, 13);
			this.fixedValueLbl.TabIndex = 51;
			this.fixedValueLbl.Text = "(usually between -1 and +1)";
			// 
			// s1pButton
			// 
			this.s1pButton.AutoSize = true;
			this.s1pButton.Location = new System.Drawing.Point(181, 19);
			this.s1pButton.Name = "s1pButton";
			this.s1pButton.Size = new System.Drawing.Size(69, 17);
			this.s1pButton.TabIndex = 40;
			this.s1pButton.Text = "S1P Files";
			this.s1pButton.UseVisualStyleBackColor = true;
			this.s1pButton.CheckedChanged += new System.EventHandler(this.reflectionCoefficients_CheckedChanged);
			// 
			// fixedValueButton
			// 
			this.fixedValueButton.AutoSize = true;
			this.fixedValueButton.Checked = true;
			this.fixedValueButton.Location = new System.Drawing.Point(7, 19);
			this.fixedValueButton.Name = "fixedValueButton";
			this.fixedValueButton.Size = new System.Drawing.Size(122, 17);
			this.fixedValueButton.TabIndex = 39;
			this.fixedValueButton.TabStop = true;
			this.fixedValueButton.Text = "Fixed values (Linear)";
			this.fixedValueButton.UseVisualStyleBackColor = true;
			this.fixedValueButton.CheckedChanged += new System.EventHandler(this.reflectionCoefficients_CheckedChanged);
			// 
			// port4LocationGroupBox
			// 
			this.port4LocationGroupBox.Controls.Add(this.port4FixedValuePE);
			this.port4LocationGroupBox.Controls.Add(this.port4LocationTextBox);
			this.port4LocationGroupBox.Controls.Add(this.port4LocationBrowseButton);
			this.port4LocationGroupBox.Controls.Add(this.port4LocationLabel);
			this.port4LocationGroupBox.Location = new System.Drawing.Point(6, 182);
			this.port4LocationGroupBox.Name = "port4LocationGroupBox";
			this.port4LocationGroupBox.Size = new System.Drawing.Size(378, 42);
			this.port4LocationGroupBox.TabIndex = 38;
			this.port4LocationGroupBox.TabStop = false;
			// 
			// port4FixedValuePE
			// 
			this.port4FixedValuePE.DecimalPlaces = 4;
			this.port4FixedValuePE.Location = new System.Drawing.Point(102, 12);
			this.port4FixedValuePE.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.port4FixedValuePE.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
			this.port4FixedValuePE.Name = "port4FixedValuePE";
			this.port4FixedValuePE.Size = new System.Drawing.Size(105, 20);
			this.port4FixedValuePE.TabIndex = 49;
			// 
			// port4LocationTextBox
			// 
			this.port4LocationTextBox.Enabled = false;
			this.port4LocationTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.port4LocationTextBox.Location = new System.Drawing.Point(87, 12);
			this.port4LocationTextBox.Name = "port4LocationTextBox";
			this.port4LocationTextBox.ReadOnly = true;
			this.port4LocationTextBox.Size = new System.Drawing.Size(195, 20);
			this.port4LocationTextBox.TabIndex = 12;
			this.port4LocationTextBox.Text = "Select file";
			// 
			// port4LocationBrowseButton
			// 
			this.port4LocationBrowseButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.port4LocationBrowseButton.Location = new System.Drawing.Point(288, 10);
			this.port4LocationBrowseButton.Name = "port4LocationBrowseButton";
			this.port4LocationBrowseButton.Size = new System.Drawing.Size(82, 25);
			this.port4LocationBrowseButton.TabIndex = 13;
			this.port4LocationBrowseButton.Text = "Browse";
			this.port4LocationBrowseButton.UseVisualStyleBackColor = true;
			this.port4LocationBrowseButton.Click += new System.EventHandler(this.BrowseFile4Btn_Click);
			// 
			// port4LocationLabel
			// 
			this.port4LocationLabel.AutoSize = true;
			this.port4LocationLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.port4LocationLabel.Location = new System.Drawing.Point(2, 10);
			this.port4LocationLabel.Name = "port4LocationLabel";
			this.port4LocationLabel.Size = new System.Drawing.Size(69, 26);
			this.port4LocationLabel.TabIndex = 7;
			this.port4LocationLabel.Text = "Inner plane, \nfar Port:";
			// 
			// port3LocationGroupBox
			// 
			this.port3LocationGroupBox.Controls.Add(this.port3FixedValuePE);
			this.port3LocationGroupBox.Controls.Add(this.port3LocationTextBox);
			this.port3LocationGroupBox.Controls.Add(this.port3LocationBrowseButton);
			this.port3LocationGroupBox.Controls.Add(this.port3LocationLabel);
			this.port3LocationGroupBox.Location = new System.Drawing.Point(6, 138);
			this.port3LocationGroupBox.Name = "port3LocationGroupBox";
			this.port3LocationGroupBox.Size = new System.Drawing.Size(378, 42);
			this.port3LocationGroupBox.TabIndex = 37;
			this.port3LocationGroupBox.TabStop = false;
			// 
			// port3FixedValuePE
			// 
			this.port3FixedValuePE.DecimalPlaces = 4;
			this.port3FixedValuePE.Location = new System.Drawing.Point(102, 12);
			this.port3FixedValuePE.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.port3FixedValuePE.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
			this.port3FixedValuePE.Name = "port3FixedValuePE";
			this.port3FixedValuePE.Size = new System.Drawing.Size(105, 20);
			this.port3FixedValuePE.TabIndex = 48;
			// 
			// port3LocationTextBox
			// 
			this.port3LocationTextBox.Enabled = false;
			this.port3LocationTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.port3LocationTextBox.Location = new System.Drawing.Point(87, 12);
			this.port3LocationTextBox.Name = "port3LocationTextBox";
			this.port3LocationTextBox.ReadOnly = true;
			this.port3LocationTextBox.Size = new System.Drawing.Size(195, 20);
			this.port3LocationTextBox.TabIndex = 12;
			this.port3LocationTextBox.Text = "Select file";
			// 
			// port3LocationBrowseButton
			// 
			this.port3LocationBrowseButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.port3LocationBrowseButton.Location = new System.Drawing.Point(288, 10);
			this.port3LocationBrowseButton.Name = "port3LocationBrowseButton";
			this.port3LocationBrowseButton.Size = new System.Drawing.Size(82, 25);
			this.port3LocationBrowseButton.TabIndex = 13;
			this.port3LocationBrowseButton.Text = "Browse";
			this.port3LocationBrowseButton.UseVisualStyleBackColor = true;
			this.port3LocationBrowseButton.Click += new System.EventHandler(this.BrowseFile3Btn_Click);
			// 
			// port3LocationLabel
			// 
			this.port3LocationLabel.AutoSize = true;
			this.port3LocationLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.port3LocationLabel.Location = new System.Drawing.Point(2, 10);
			this.port3LocationLabel.Name = "port3LocationLabel";
			this.port3LocationLabel.Size = new System.Drawing.Size(69, 26);
			this.port3LocationLabel.TabIndex = 7;
			this.port3LocationLabel.Text = "Inner plane, \nnear Port:";
			// 
			// port2LocationGroupBox
			// 
			this.port2LocationGroupBox.Controls.Add(this.port2FixedValuePE);
			this.port2LocationGroupBox.Controls.Add(this.port2LocationTextBox);
			this.port2LocationGroupBox.Controls.Add(this.port2LocationBrowseButton);
			this.port2LocationGroupBox.Controls.Add(this.port2LocationLabel);
			this.port2LocationGroupBox.Location = new System.Drawing.Point(6, 94);
			this.port2LocationGroupBox.Name = "port2LocationGroupBox";
			this.port2LocationGroupBox.Size = new System.Drawing.Size(378, 42);
			this.port2LocationGroupBox.TabIndex = 36;
			this.port2LocationGroupBox.TabStop = false;
			// 
			// port2FixedValuePE
			// 
			this.port2FixedValuePE.DecimalPlaces = 4;
			this.port2FixedValuePE.Location = new System.Drawing.Point(102, 12);
			this.port2FixedValuePE.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.port2FixedValuePE.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
			this.port2FixedValuePE.Name = "port2FixedValuePE";
			this.port2FixedValuePE.Size = new System.Drawing.Size(105, 20);
			this.port2FixedValuePE.TabIndex = 47;
			// 
			// port2LocationTextBox
			// 
			this.port2LocationTextBox.Enabled = false;
			this.port2LocationTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.port2LocationTextBox.Location = new System.Drawing.Point(87, 12);
			this.port2LocationTextBox.Name = "port2LocationTextBox";
			this.port2LocationTextBox.ReadOnly = true;
			this.port2LocationTextBox.Size = new System.Drawing.Size(195, 20);
			this.port2LocationTextBox.TabIndex = 12;
			this.port2LocationTextBox.Text = "Select file";
			// 
			// port2LocationBrowseButton
			// 
			this.port2LocationBrowseButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.port2LocationBrowseButton.Location = new System.Drawing.Point(288, 10);
			this.port2LocationBrowseButton.Name = "port2LocationBrowseButton";
			this.port2LocationBrowseButton.Size = new System.Drawing.Size(82, 25);
			this.port2LocationBrowseButton.TabIndex = 13;
			this.port2LocationBrowseButton.Text = "Browse";
			this.port2LocationBrowseButton.UseVisualStyleBackColor = true;
			this.port2LocationBrowseButton.Click += new System.EventHandler(this.BrowseFile2Btn_Click);
			// 
			// port2LocationLabel
			// 
			this.port2LocationLabel.AutoSize = true;
			this.port2LocationLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.port2LocationLabel.Location = new System.Drawing.Point(2, 10);
			this.port2LocationLabel.Name = "port2LocationLabel";
			this.port2LocationLabel.Size = new System.Drawing.Size(71, 26);
			this.port2LocationLabel.TabIndex = 7;
			this.port2LocationLabel.Text = "Outer plane, \nfar Port:";
			// 
			// port1LocationGroupBox
			// 
			this.port1LocationGroupBox.Controls.Add(this.port1FixedValuePE);
			this.port1LocationGroupBox.Controls.Add(this.port1LocationTextBox);
			this.port1LocationGroupBox.Controls.Add(this.port1LocationBrowseButton);
			this.port1LocationGroupBox.Controls.Add(this.port1LocationLabel);
			this.port1LocationGroupBox.Location = new System.Drawing.Point(6, 50);
			this.port1LocationGroupBox.Name = "port1LocationGroupBox";
			this.port1LocationGroupBox.Size = new System.Drawing.Size(378, 42);
			this.port1LocationGroupBox.TabIndex = 35;
			this.port1LocationGroupBox.TabStop = false;
			// 
			// port1FixedValuePE
			// 
			this.port1FixedValuePE.DecimalPlaces = 4;
			this.port1FixedValuePE.Location = new System.Drawing.Point(102, 12);
			this.port1FixedValuePE.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.port1FixedValuePE.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
			this.port1FixedValuePE.Name = "port1FixedValuePE";
			this.port1FixedValuePE.Size = new System.Drawing.Size(105, 20);
			this.port1FixedValuePE.TabIndex = 46;
			// 
			// port1LocationTextBox
			// 
			this.port1LocationTextBox.Enabled = false;
			this.port1LocationTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.port1LocationTextBox.Location = new System.Drawing.Point(87, 12);
			this.port1LocationTextBox.Name = "port1LocationTextBox";
			this.port1LocationTextBox.ReadOnly = true;
			this.port1LocationTextBox.Size = new System.Drawing.Size(195, 20);
			this.port1LocationTextBox.TabIndex = 12;
			this.port1LocationTextBox.Text = "Select file";
			// 
			// port1LocationBrowseButton
			// 
			this.port1LocationBrowseButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.port1LocationBrowseButton.Location = new System.Drawing.Point(288, 10);
			this.port1LocationBrowseButton.Name = "port1LocationBrowseButton";
			this.port1LocationBrowseButton.Size = new System.Drawing.Size(82, 25);
			this.port1LocationBrowseButton.TabIndex = 13;
			this.port1LocationBrowseButton.Text = "Browse";
			this.port1LocationBrowseButton.UseVisualStyleBackColor = true;
			this.port1LocationBrowseButton.Click += new System.EventHandler(this.BrowseFile1Btn_Click);
			// 
			// port1LocationLabel
			// 
			this.port1LocationLabel.AutoSize = true;
			this.port1LocationLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.port1LocationLabel.Location = new System.Drawing.Point(2, 10);
			this.port1LocationLabel.Name = "port1LocationLabel";
			this.port1LocationLabel.Size = new System.Drawing.Size(71, 26);
			this.port1LocationLabel.TabIndex = 7;
			this.port1LocationLabel.Text = "Outer plane, \nnear Port:";
			// 
			// zeroMatchCheckBox
			// 
			this.zeroMatchCheckBox.AutoSize = true;
			this.zeroMatchCheckBox.Location = new System.Drawing.Point(320, 118);
			this.zeroMatchCheckBox.Name = "zeroMatchCheckBox";
			this.zeroMatchCheckBox.Size = new System.Drawing.Size(126, 17);
			this.zeroMatchCheckBox.TabIndex = 0;
			this.zeroMatchCheckBox.Text = "Neglect fixture match";
			this.zeroMatchCheckBox.UseVisualStyleBackColor = true;
			// 
			// MeasurementPortAssignmentGroupBox
			// 
			this.MeasurementPortAssignmentGroupBox.Controls.Add(this.PortSelectionXYWZButton);
			this.MeasurementPortAssignmentGroupBox.Controls.Add(this.PortSelectionXYZWButton);
			this.MeasurementPortAssignmentGroupBox.Location = new System.Drawing.Point(11, 110);
			this.MeasurementPortAssignmentGroupBox.Name = "MeasurementPortAssignmentGroupBox";
			this.MeasurementPortAssignmentGroupBox.Size = new System.Drawing.Size(292, 50);
			this.MeasurementPortAssignmentGroupBox.TabIndex = 0;
			this.MeasurementPortAssignmentGroupBox.TabStop = false;
			this.MeasurementPortAssignmentGroupBox.Text = "Measurement Port Assignment (Second pair of ports are the connection to the coupl" +
				"ed network)";
			// 
			// PortSelectionXYWZButton
			// 
			this.PortSelectionXYWZButton.AutoSize = true;
			this.PortSelectionXYWZButton.Location = new System.Drawing.Point(118, 30);
			this.PortSelectionXYWZButton.Name = "PortSelectionXYWZButton";
			this.PortSelectionXYWZButton.Size = new System.Drawing.Size(58, 17);
			this.PortSelectionXYWZButton.TabIndex = 1;
			this.PortSelectionXYWZButton.Text = "1-2-4-3";
			this.PortSelectionXYWZButton.UseVisualStyleBackColor = true;
			this.PortSelectionXYWZButton.CheckedChanged += new System.EventHandler(this.MeasPortSelection_CheckedChanged);
			// 
			// PortSelectionXYZWButton
			// 
			this.PortSelectionXYZWButton.AutoSize = true;
			this.PortSelectionXYZWButton.Checked = true;
			this.PortSelectionXYZWButton.Location = new System.Drawing.Point(17, 30);
			this.PortSelectionXYZWButton.Name = "PortSelectionXYZWButton";
			this.PortSelectionXYZWButton.Size = new System.Drawing.Size(58, 17);
			this.PortSelectionXYZWButton.TabIndex = 0;
			this.PortSelectionXYZWButton.TabStop = true;
			this.PortSelectionXYZWButton.Text = "1-2-3-4";
			this.PortSelectionXYZWButton.UseVisualStyleBackColor = true;
			this.PortSelectionXYZWButton.CheckedChanged += new System.EventHandler(this.MeasPortSelection_CheckedChanged);
			// 
			// EstimatedFixtureDelayPanel
			// 
			this.EstimatedFixtureDelayPanel.Controls.Add(this.EstimatedFixtureDelayLO);
			this.EstimatedFixtureDelayPanel.Controls.Add(this.EstimatedDelayPE);
			this.EstimatedFixtureDelayPanel.Location = new System.Drawing.Point(465, 98);
			this.EstimatedFixtureDelayPanel.Name = "EstimatedFixtureDelayPanel";
			this.EstimatedFixtureDelayPanel.Size = new System.Drawing.Size(381, 27);
			this.EstimatedFixtureDelayPanel.TabIndex = 32;
			// 
			// EstimatedFixtureDelayLO
			// 
			this.EstimatedFixtureDelayLO.AutoSize = true;
			this.EstimatedFixtureDelayLO.Location = new System.Drawing.Point(3, 6);
			this.EstimatedFixtureDelayLO.Name = "EstimatedFixtureDelayLO";
			this.EstimatedFixtureDelayLO.Size = new System.Drawing.Size(167, 13);
			this.EstimatedFixtureDelayLO.TabIndex = 41;
			this.EstimatedFixtureDelayLO.Text = "Estimated Total Fixture Delay  (ps)";
			// 
			// EstimatedDelayPE
			// 
			this.EstimatedDelayPE.DecimalPlaces = 4;
			this.EstimatedDelayPE.Location = new System.Drawing.Point(176, 4);
			this.EstimatedDelayPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
			this.EstimatedDelayPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
			this.EstimatedDelayPE.Name = "EstimatedDelayPE";
			this.EstimatedDelayPE.Size = new System.Drawing.Size(119, 20);
			this.EstimatedDelayPE.TabIndex = 40;
			// 
			// savePanel
			// 
			this.savePanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.savePanel.Location = new System.Drawing.Point(0, 0);
			this.savePanel.Name = "savePanel";
			this.savePanel.Size = new System.Drawing.Size(879, 647);
			this.savePanel.TabIndex = 17;
			// 
			// NetworkExtractionDlgTypeGWithCoupling
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(883, 698);
			this.DialogName = "ManualAdapterRemovalDlg";
			this.Name = "NetworkExtractionDlgTypeGWithCoupling";
			this.ShowIcon = false;
			this.Text = "Network Extraction";
			this.scrollablePanel.ResumeLayout(false);
			this.scrollablePanel.PerformLayout();
			this.toolStripContainer.ContentPanel.ResumeLayout(false);
			this.toolStripContainer.ResumeLayout(false);
			this.toolStripContainer.PerformLayout();
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.contentPanel.ResumeLayout(false);
			this.extractPanel.ResumeLayout(false);
			this.extractPanel.PerformLayout();
			this.bodyPanel.ResumeLayout(false);
			this.bodyPanel.PerformLayout();
			this.saveFileGroupBox.ResumeLayout(false);
			this.saveS4PGrpBox.ResumeLayout(false);
			this.saveS4PGrpBox.PerformLayout();
			this.DominantPathGroupBox.ResumeLayout(false);
			this.DominantPathGroupBox.PerformLayout();
			this.ReflectBodyGroupBox.ResumeLayout(false);
			this.ReflectStandardInfoPanel.ResumeLayout(false);
			this.ReflectStandardInfoPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ReflectRefFreqPE)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ReflectLossPE)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ReflectPsToMMPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ReflectLengthPE)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ReflectMagnitudePE)).EndInit();
			this.ReflectS1PGroupBox.ResumeLayout(false);
			this.ReflectS1PGroupBox.PerformLayout();
			this.ReflectConfigGroupBox.ResumeLayout(false);
			this.ReflectConfigGroupBox.PerformLayout();
			this.InnerPlaneImpedanceGroupBox.ResumeLayout(false);
			this.InnerPlaneImpedanceGroupBox.PerformLayout();
			this.ImpedanceEntryPanel.ResumeLayout(false);
			this.ImpedanceEntryPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.NewImpedancePE)).EndInit();
			this.ReflectionCoefficientsGroupBox.ResumeLayout(false);
			this.ReflectionCoefficientsGroupBox.PerformLayout();
			this.port4LocationGroupBox.ResumeLayout(false);
			this.port4LocationGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.port4FixedValuePE)).EndInit();
			this.port3LocationGroupBox.ResumeLayout(false);
			this.port3LocationGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.port3FixedValuePE)).EndInit();
			this.port2LocationGroupBox.ResumeLayout(false);
			this.port2LocationGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.port2FixedValuePE)).EndInit();
			this.port1LocationGroupBox.ResumeLayout(false);
			this.port1LocationGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.port1FixedValuePE)).EndInit();
			this.MeasurementPortAssignmentGroupBox.ResumeLayout(false);
			this.MeasurementPortAssignmentGroupBox.PerformLayout();
			this.EstimatedFixtureDelayPanel.ResumeLayout(false);
			this.EstimatedFixtureDelayPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.EstimatedDelayPE)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		#region Class Specific Methods

		#region Property

		/// <summary>
		/// The setter calls HandleQuickExtractDependencies itself because CheckedChanged does not
		/// fire when the checkbox already holds the value, and the save group must still match it.
		/// </summary>
		private bool UseQuickExtract
		{
			set
			{
				QuickExtractCheckBox.Checked = value;
				HandleQuickExtractDependencies();
			}
			get { return QuickExtractCheckBox.Checked; }
		}

		/// <summary>
		/// With Quick Extract on, the output goes to a predetermined location, so the user-chosen
		/// save location group is disabled. performNtwkExtractionBtn_Click also skips its file
		/// checks in that case.
		/// </summary>
		private void HandleQuickExtractDependencies()
		{
			if (QuickExtractCheckBox.Checked)
			{
				saveFileGroupBox.Enabled = false;
			}
			else
			{
				saveFileGroupBox.Enabled = true;
			}
		}

		/// <summary>
		/// The setter checks the matching radio button only when it is not already checked. The
		/// resulting CheckedChanged calls back into this setter, which then finds the button
		/// checked and stops, and the handler also resets measPortAssingment to that path's
		/// default.
		/// </summary>
		private MTEnum.PhaseLocalizedDominantPath DominantPaths
		{
			set
			{
				dominantPaths = value;
				switch (dominantPaths)
				{
					// MediaI corresponds to the 1-2 (and 3-4) button, the designer's initial
					// choice.
					case MTEnum.PhaseLocalizedDominantPath.MediaI:
						if (!Port12_34DominantPathBtn.Checked)
						{
							Port12_34DominantPathBtn.Checked = true;
						}
						EstimatedFixtureDelayLO.Text = "Estimated Fixture Delay (1-2) (ps)";
						break;
					case MTEnum.PhaseLocalizedDominantPath.Port12_43DominantPath:
						if (!Port12_43DominantPathBtn.Checked)
						{
							Port12_43DominantPathBtn.Checked = true;
						}
						EstimatedFixtureDelayLO.Text = "Estimated Fixture Delay (1-2) (ps)";
						break;
					case MTEnum.PhaseLocalizedDominantPath.Port13_24DominantPath:
						if (!Port13_24DominantPathBtn.Checked)
						{
							Port13_24DominantPathBtn.Checked = true;
						}
						EstimatedFixtureDelayLO.Text = "Estimated Fixture Delay (1-3) (ps)";
						break;
					case MTEnum.PhaseLocalizedDominantPath.Port13_42DominantPath:
						if (!Port13_42DominantPathBtn.Checked)
						{
							Port13_42DominantPathBtn.Checked = true;
						}
						EstimatedFixtureDelayLO.Text = "Estimated Fixture Delay (1-3) (ps)";
						break;
					case MTEnum.PhaseLocalizedDominantPath.Port14_32DominantPath:
						if (!Port14_32DominantPathBtn.Checked)
						{
							Port14_32DominantPathBtn.Checked = true;
						}
						EstimatedFixtureDelayLO.Text = "Estimated Fixture Delay (1-4) (ps)";
						break;
					// Covers Port14_23DominantPath and any other enum value, so an unexpected
					// value from the extractor still selects a button.
					default:
						if (!Port14_23DominantPathBtn.Checked)
						{
							Port14_23DominantPathBtn.Checked = true;
						}
						EstimatedFixtureDelayLO.Text = "Estimated Fixture Delay (1-4) (ps)";
						break;
				}
			}
			get { return dominantPaths; }
		}

		private bool IsZeroMatchTerms
		{
			set { zeroMatchCheckBox.Checked = value; }
			get { return zeroMatchCheckBox.Checked; }
		}

		/// <summary>
		/// Writes the list and the port1 text box together so that UpdateMTFilePaths later sends
		/// what the user sees. The same pattern holds for File2Location to File4Location at indexes
		/// 1 to 3.
		/// </summary>
		private string File1Location
		{
			set
			{
				s1pFilePathsLocation[0] = value;
				port1LocationTextBox.Text = value;
			}
			get { return s1pFilePathsLocation[0]; }
		}
		private string File2Location
		{
			set
			{
				s1pFilePathsLocation[1] = value;
				port2LocationTextBox.Text = value;
			}
			get { return s1pFilePathsLocation[1]; }
		}
		private string File3Location
		{
			set
			{
				s1pFilePathsLocation[2] = value;
				port3LocationTextBox.Text = value;
			}
			get { return s1pFilePathsLocation[2]; }
		}
		private string File4Location
		{
			set
			{
				s1pFilePathsLocation[3] = value;
				port4LocationTextBox.Text = value;
			}
			get { return s1pFilePathsLocation[3]; }
		}

		/// <summary>
		/// True hides the manual impedance entry and false shows it. The checkbox is only changed
		/// when it disagrees, because its CheckedChanged handler calls this setter again.
		/// </summary>
		private bool UseRefImpedance
		{
			set
			{
				useRefImpedance = value;
				if (useRefImpedance)
				{
					ImpedanceEntryPanel.Visible = false;
					if (!UseRefImpedanceCheckBox.Checked)
					{
						UseRefImpedanceCheckBox.Checked = true;
					}
				}
				else
				{
					ImpedanceEntryPanel.Visible = true;
					if (UseRefImpedanceCheckBox.Checked)
					{
						UseRefImpedanceCheckBox.Checked = false;
					}
				}
			}
			get { return useRefImpedance; }
		}

		/// <summary>
		/// Converts seconds to picoseconds for display. For example, 1.5e-10 s is written as "150".
		/// </summary>
		private void UpdateEstimatedDelayLengthText(NumericUpDown item, double val)
		{
			item.Text = Convert.ToString(val * 1e12);
		}

		/// <summary>
		/// The getter divides the picosecond box value by 1e12, so 250 ps gives 2.5e-10 s. The
		/// setter marshals to the UI thread when called from another thread. Per the instruction
		/// text, 0 selects automatic length estimation.
		/// </summary>
		private double EstimatedDelayInSeconds
		{
			set
			{
				MethodInvoker methodInvoker = delegate
				{
					UpdateEstimatedDelayLengthText(EstimatedDelayPE, value);
				};

				if (InvokeRequired)
				{
					Invoke(methodInvoker);
				}
				else
				{
					UpdateEstimatedDelayLengthText(EstimatedDelayPE, value);
				}
			}
			get { return Convert.ToDouble(EstimatedDelayPE.Value) / 1e12; }
		}

		private MTEnum.PhaseLocalizedNtwkExtractionType ExtractionType
		{
			set { extractionType = value; }
			get { return extractionType; }
		}

		private MTEnum.NtwkExtractionStatus ErrMsg
		{
			set { errMsg = value; }
			get { return errMsg; }
		}

		#endregion

		/// <summary>
		/// Showing the control reloads all settings and hooks the extractor event, and hiding it
		/// only unhooks. Settings are written back by Close and Perform, not here.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			System.Diagnostics.Trace.WriteLine("PhaseLocalizedWithCoupling OnVisible clicked.");
			base.OnVisibleChanged(e);
			if (Channels != null)
			{
				SubscribeEvents(Visible);
			}
		}

		/// <summary>
		/// The stored type is what HandlePerform passes to PerformPhaseLocalizedExtraction, so
		/// callers set it before the user clicks Perform.
		/// </summary>
		internal void SetExtractionType(MTEnum.PhaseLocalizedNtwkExtractionType type)
		{
            System.Diagnostics.Trace.WriteLine("Set Extraction Type of Phase Localized with Coupling");
            ExtractionType = type;
		}

        /// <summary>
        /// Builds the fixed step-by-step text shown in instrTxtBox.
        /// </summary>
        private StringBuilder GetTypeGWithCouplingInstruction()
		{
			StringBuilder message = new StringBuilder("");
			message.AppendLine("This will construct a .s4p file based on a reflect measurements using a port-pair fixture half.  The effect of coupling to a neighboring pair is captured and parameterized against the terminating impedances on that neighboring pair.  Phase localization processing is used to aid the extraction.");
			message.AppendLine();

			message.AppendLine("Instructions:");
			message.AppendLine("1) Make sure the appropriate 4 port calibration is active.");
			message.AppendLine("2) Select 'Neglect fixture match' if desired (this sets all reflection terms to 0 and may be helpful if the fixture is extremely unrepeatable).");
			message.AppendLine("3) Define the reflection standards being used (offset length, reflection magnitude, include the sign of reflection).  The same reflection type must be used on all ports.");
            message.AppendLine("4) The VNA ports will be connected to the 'outer' ports of the desired fixture port pair and the neighboring pair (the crosstalk to which that will be analyzed).  Note the port connection choice in the dialog. The reflection standards will be connected to the 'inner' ports of the fixture.");
			message.AppendLine("5) Enter an estimate of the network's electrical delay (both sides of the fixture pair).  Entering 0 will activate the automatic length estimator.");
			message.AppendLine("6) Enter the terminating reflection coefficients (either frequency-independent scalars or .s2p files) for the neighboring pair (as it will be used in practice)");
            message.AppendLine("7) Enter the file name and path where the output .s4p file will be stored.  The Quick Extract option can be used instead:  time stamped files will be saved to a predetermined hard disk location and the de-embedding engine will automatically load those files. Remember to keep track of available disk space.  The output .s4p file will be for the desired port pair using the defined terminations on the neighboring pair.  Internally, a .s8p is generated that generically defines the dual network.  This file is saved so a new .s4p file can be generated later using new neighboring pair terminations (see 'use previous measurement' checkbox)");
			message.AppendLine("8) When all fields have been entered and proper connection of the standard(s) has(have) been made, click on \'Perform Network Extraction\'.  If successful, files will automatically be saved and a confirmation dialog will appear.");
			message.AppendLine("9) If Quick Extract was not selected, after the .s4p file has been saved, go to Measurement / Edit Embed/De-embed / Edit Network configuration panel to recall the .s4p file and configure the network.");

			return message;
		}

		private void updateTitle()
		{
			Text = "Network Extraction [Extract two 4-port network (Type G - Phase-Localized High CrossTalk)]";
		}

		/// <summary>
		/// Only the dominant path group needs forcing visible here. Other groups keep their
		/// designer visibility.
		/// </summary>
		private void SetVisibleItemsForFG()
		{
			DominantPathGroupBox.Visible = true;
		}

		private void SetVisibleItems()
		{
			SetVisibleItemsForFG();
		}

		private void updateInstruction()
		{
			instrTxtBox.Clear();
			instrTxtBox.AppendText(GetTypeGWithCouplingInstruction().ToString());
		}

		/// <summary>
		/// The button is always enabled. Path and overwrite checks happen when it is clicked.
		/// </summary>
		private void CheckIfCanEnablePerfom()
		{
			performNtwkExtractionBtn.Enabled = true;
		}

		/// <summary>
		/// Sets a generic delay label that the DominantPaths setter replaces with a port-specific
		/// one later in UpdateBaseLocalVariables.
		/// </summary>
		private void PreliminaryInitialization()
		{
			EstimatedFixtureDelayLO.Text = "Estimated Total Fixture Delay  (ps)";
		}

		private void UpdateNumericUpDownText(NumericUpDown item, double val)
		{
			item.Text = Convert.ToString (val);
		}

		/// <summary>
		/// Meters to millimeters for display. For example, 0.0025 m is written as "2.5".
		/// </summary>
		private void UpdateOffsetLengthText(NumericUpDown item, double val)
		{
			item.Text = Convert.ToString (val * 1e3);
		}

		/// <summary>
		/// Millimeters in the box to meters. For example, 2.5 becomes 0.0025.
		/// </summary>
		private double GetAppropriateLength(NumericUpDown l)
		{
			double length = Convert.ToDouble(l.Value);
			return length / 1e3;
		}

		private double ReflectMagnitude
		{
			set
			{
				MethodInvoker methodInvoker = delegate
				{
					UpdateNumericUpDownText(ReflectMagnitudePE, value);
				};

				if (InvokeRequired)
				{
					Invoke(methodInvoker);
				}
				else
				{
					UpdateNumericUpDownText(ReflectMagnitudePE, value);
				}
			}
			get
			{
				// simple editbox to auto round. If order!=2, internal rounding may be off
				HelperClass.PerformNeededRounding(ReflectMagnitudePE);

				return Convert.ToDouble(ReflectMagnitudePE.Value);
			}
		}

		/// <summary>
		/// Public bridge between the mm box and the extractor's meter value. The setter is
		/// thread-marshalled like the other numeric properties.
		/// </summary>
		public double ReflectOffsetLengthInMeter
		{
			set
			{
				MethodInvoker methodInvoker = delegate
				{
					UpdateOffsetLengthText(ReflectLengthPE, value);
				};

				if (InvokeRequired)
				{
					Invoke(methodInvoker);
				}
				else
				{
					UpdateOffsetLengthText(ReflectLengthPE, value);
				}
			}
			get
			{
				// simple editbox to auto round. If order!=2, internal rounding may be off
				HelperClass.PerformNeededRounding(ReflectLengthPE);

				return GetAppropriateLength(ReflectLengthPE);
			}
		}

		/// <summary>
		/// Needs MTcalibrator and activePhaseLocalizedType, so it can only run after
		/// SubscribeEvents has fetched both. The reference impedance is shown read-only with an Ohm
		/// sign.
		/// </summary>
		private void UpdateInnerRefImpedance()
		{
			ReferenceImpedanceReadOnlyTextBox.Text = Convert.ToDecimal(MTcalibrator.RefImpedance) + " " + AC_MiddleTierPublic.Utilities.Terminator.GreekOmega;
			UseRefImpedance = activePhaseLocalizedType.UseRefImpedanceforInnerPlane;
			NewImpedancePEInOhm = activePhaseLocalizedType.InnerPlaneImpedanceManualEntry;
		}

		/// <summary>
		/// The manual impedance is written even when the reference impedance is in use, so the
		/// typed value survives a round trip.
		/// </summary>
		private void UpdateMTInnerRefImpedance()
		{
			activePhaseLocalizedType.UseRefImpedanceforInnerPlane = UseRefImpedance;
			activePhaseLocalizedType.InnerPlaneImpedanceManualEntry = NewImpedancePEInOhm;
		}

		/// <summary>
		/// Goes through the DominantPaths setter, so the radio button and delay label follow. Its
		/// side effect of resetting measPortAssingment is why UpdateMeasurementPortAssignment runs
		/// afterwards.
		/// </summary>
		private void UpdateDominantPath()
		{
			DominantPaths = activePhaseLocalizedType.DominantPath;
		}

		private void UpdateMTDominantPath()
		{
			activePhaseLocalizedType.DominantPath = DominantPaths;
		}

		/// <summary>
		/// ReflectConfigurationType toggles between the standard fields and the S1P path group, so
		/// both sets of values are loaded regardless of which one is shown.
		/// </summary>
		private void UpdateReflectStandardInfo()
		{
			ReflectMagnitude = activePhaseLocalizedType.Reflect.Magnitude;
			ReflectOffsetLengthInMeter = activePhaseLocalizedType.Reflect.Length;
			ReflectConfigurationType = activePhaseLocalizedType.Reflect.ReflectSelectionSettings.ReflectSelection;
			ReflectLoss = activePhaseLocalizedType.Reflect.LossModel.LineLoss;
			ReflectRefFreq = activePhaseLocalizedType.Reflect.LossModel.RefFrequency;
			ReflectS1PLocationTextBox.Text = activePhaseLocalizedType.Reflect.ReflectSelectionSettings.S1PFilePath;
		}

		/// <summary>
		/// The S1P path is taken from the text box itself, since no separate field holds it.
		/// </summary>
		private void UpdateMTReflectStandardInfo()
		{
			activePhaseLocalizedType.Reflect.Magnitude = ReflectMagnitude;
			activePhaseLocalizedType.Reflect.Length = ReflectOffsetLengthInMeter;
			activePhaseLocalizedType.Reflect.ReflectSelectionSettings.ReflectSelection = ReflectConfigurationType;
			activePhaseLocalizedType.Reflect.ReflectSelectionSettings.S1PFilePath = ReflectS1PLocationTextBox.Text;
			activePhaseLocalizedType.Reflect.LossModel.LineLoss = ReflectLoss;
			activePhaseLocalizedType.Reflect.LossModel.RefFrequency = ReflectRefFreq;
		}

		private void UpdateFileTextBox(TextBox txtBox, string value)
		{
			txtBox.Text = value;
		}

		/// <summary>
		/// Rebuilds the list to exactly four flags that all equal val, creating it if needed.
		/// </summary>
		private void SetPortFileNameWarnings(bool val)
		{
			if (issueFileWarning != null)
			{
				issueFileWarning.Clear();
			}
			else
			{
				issueFileWarning = new List<bool>();
			}
			for (int i = 0; i < maxNumS1PFiles; i++)
				issueFileWarning.Add(val);
		}

		/// <summary>
		/// Only element 0 of SnPFilePaths is used. Marking the loaded path with s4pIssueFileWarning
		/// lets an unchanged reuse of that path trigger the overwrite prompt. A null array leaves
		/// the text box as it was, and other failures are only logged.
		/// </summary>
		private void UpdateS4PFilePath()
		{
			try
			{
				s4pIssueFileWarning = true;
				if (activePhaseLocalizedType.SnPFilePaths != null)
				{
					s4pFilePathLocation = activePhaseLocalizedType.SnPFilePaths[0];
					UpdateFileTextBox(s4pFileLocationTextBox, s4pFilePathLocation);
				}
			}
			catch (Exception ex)
			{
				ELWrapper.WriteInfoToEventLog("Exception caught in UpdateFilePaths of NetworkExtractionDlgTypeGWithCoupling.", ex);
			}
		}

		/// <summary>
		/// Replaces the list with the extractor's first four S1P paths. If the extractor holds
		/// fewer, the exception is logged and the list is left partly filled.
		/// </summary>
		private void CheckAndInitializeS1PFilePaths ()
		{
			try {
				if (s1pFilePathsLocation == null)
				{
					s1pFilePathsLocation = new List<string>();
				}
				else
				{
					s1pFilePathsLocation.Clear();
				}

				// Can only input 4 S1P files max.
				for (int i = 0; i < maxNumS1PFiles; i++)
				{
					s1pFilePathsLocation.Add (activePhaseLocalizedType.ReflectionCoefficientsS1PFilePaths [i]);
				}
			}
			catch (Exception ex)
			{
				ELWrapper.WriteInfoToEventLog("Exception caught in CheckAndInitializedFilePaths of phase localized with coupling.", ex);
			}
		}

		/// <summary>
		/// Only when the list is null it fills four single-space entries, which UpdateMTFilePaths
		/// later treats as empty.
		/// </summary>
		private void InitializeFilePaths()
		{
			try
			{
				if (s1pFilePathsLocation == null)
				{
					s1pFilePathsLocation = new List<string>();
					// Can only input 4 S1P files max.
					for (int i = 0; i < maxNumS1PFiles; i++)
					{
						s1pFilePathsLocation.Add(" ");
					}
				}
			}
			catch (Exception ex)
			{
				ELWrapper.WriteInfoToEventLog("Exception caugth in InitializedFilePaths of phase localized with coupling.", ex);
			}
		}

		/// <summary>
		/// Order matters here. UpdateInnerRefImpedance needs the calibrator, UpdateDominantPath
		/// must precede UpdateMeasurementPortAssignment because its radio change overwrites
		/// measPortAssingment, and UpdateReflectionCoeffFixedValues must fill the staging list
		/// before any UpdateMT. An exception skips all remaining steps and is logged.
		/// </summary>
		protected void UpdateBaseLocalVariables()
		{
			try
			{
                System.Diagnostics.Trace.WriteLine("Inside UpdateBaseLocalVariables of PhaseLocalizedWithCoupling.");
				UpdateS4PFilePath();
				PreliminaryInitialization();
				CheckIfCanEnablePerfom();
				updateTitle();
				updateInstruction();
				SetVisibleItems();

				UpdateInnerRefImpedance();
				EstimatedDelayInSeconds = activePhaseLocalizedType.EstimatedFixtureDelay;
				IsZeroMatchTerms = activePhaseLocalizedType.ZeroMatchTerms;

				UpdateReflectStandardInfo();
				UpdateDominantPath();
				
				// The setter also enables or disables the save group.
				UseQuickExtract = activePhaseLocalizedType.QuickExtract;

                System.Diagnostics.Trace.WriteLine("Completed UpdateBaseLocalVariables of PhaseLocalizedWithCoupling.");

				UpdateReflectionCoefficientsType();

				UpdateReflectionCoeffFixedValues();

				UpdateReflectionCoefficientsValues();
				
				UpdateMeasurementPortAssignment();
			    UpdateUsePrevMeasurement();
			}
			catch (Exception ex)
			{
				WriteErrorToEventLog("Exception caught in updateBaseLocalVariables of NetworkExtractionDlgTypeGWithCoupling.", ex);
			}
		}

		/// <summary>
		/// Both radio buttons are set explicitly, then the visibility update is called directly,
		/// because CheckedChanged does not fire when a button already has the desired state.
		/// </summary>
		private void UpdateReflectionCoefficientsType ()
		{
			// Check which reflection coefficient type to use.
			bool fixedValueSettings = false;
			if (activePhaseLocalizedType.ReflectionCoefficientsType == MTEnum.GCrossTalkReflectionCoefficientsType.FixedValues)
				fixedValueSettings = true;

			fixedValueButton.Checked = fixedValueSettings;
			s1pButton.Checked = !fixedValueSettings;
			UpdateRefelctionCoefficientsItems (fixedValueSettings);
		}

		/// <summary>
		/// Resets all per-port warning flags to true before loading. Paths go both into the list
		/// and into the four text boxes, and the fixed values only into the numeric boxes.
		/// </summary>
		private void UpdateReflectionCoefficientsValues ()
		{
			SetPortFileNameWarnings(true);

			if (activePhaseLocalizedType.ReflectionCoefficientsS1PFilePaths != null)
			{
				CheckAndInitializeS1PFilePaths ();

				UpdateFileTextBox(port1LocationTextBox, activePhaseLocalizedType.ReflectionCoefficientsS1PFilePaths[0]);
				UpdateFileTextBox(port2LocationTextBox, activePhaseLocalizedType.ReflectionCoefficientsS1PFilePaths[1]);
				UpdateFileTextBox(port3LocationTextBox, activePhaseLocalizedType.ReflectionCoefficientsS1PFilePaths[2]);
				UpdateFileTextBox(port4LocationTextBox, activePhaseLocalizedType.ReflectionCoefficientsS1PFilePaths[3]);
			}

			// Load the fixed values.
			if (activePhaseLocalizedType.ReflectionCoefficientsFixedValues != null)
			{
				UpdateNumericUpDownText(port1FixedValuePE, activePhaseLocalizedType.ReflectionCoefficientsFixedValues[0]);
				UpdateNumericUpDownText(port2FixedValuePE, activePhaseLocalizedType.ReflectionCoefficientsFixedValues[1]);
				UpdateNumericUpDownText(port3FixedValuePE, activePhaseLocalizedType.ReflectionCoefficientsFixedValues[2]);
				UpdateNumericUpDownText(port4FixedValuePE, activePhaseLocalizedType.ReflectionCoefficientsFixedValues[3]);
			}
		}

		/// <summary>
		/// Blank or whitespace paths, including the single-space placeholders, are stored as empty
		/// strings, and string.Copy hands the extractor its own instance. The .s4p path is stored
		/// as is, which is null when the last save dialog was cancelled.
		/// </summary>
		private void UpdateMTFilePaths()
		{
			InitializeFilePaths();

			if (activePhaseLocalizedType.ReflectionCoefficientsS1PFilePaths != null)
			{
				string tmpLocation = string.Empty;
				for (int i = 0; i < maxNumS1PFiles; i++)
				{
					tmpLocation = s1pFilePathsLocation[i];
					if (string.IsNullOrEmpty(tmpLocation) || string.IsNullOrWhiteSpace(tmpLocation))
					{
						tmpLocation = string.Empty;
					}
					activePhaseLocalizedType.ReflectionCoefficientsS1PFilePaths[i] = string.Copy (tmpLocation);
				}
			}

			activePhaseLocalizedType.SnPFilePaths[0] = s4pFilePathLocation;
		}

		/// <summary>
		/// Pushes every control value into the extractor. The flag set first makes change events
		/// raised by these writes leave the form alone, and the finally block clears it even when a
		/// write throws. A throw also skips all later writes.
		/// </summary>
		private void UpdateMT()
		{
			try
			{
				updatingMT = true;
				UpdateMTInnerRefImpedance();
				activePhaseLocalizedType.EstimatedFixtureDelay = EstimatedDelayInSeconds;
				activePhaseLocalizedType.ZeroMatchTerms = IsZeroMatchTerms;
				UpdateMTReflectStandardInfo();
				UpdateMTDominantPath();
				UpdateMTFilePaths();

				activePhaseLocalizedType.QuickExtract = UseQuickExtract;

				UpdateMTMeasurementPortAssignment();

				UpdateMTReflectionCoefficientsType();

				UpdateMTReflectionCoeffFixedValues();

				UpdateMTUsePrevMeasurement();
			}
			catch (Exception ex)
			{
				ELWrapper.WriteInfoToEventLog("Exception caught in UpdateMT of NetworkExtractionDlgTypeGWithCoupling.", ex);
			}
			finally
			{
				updatingMT = false;
			}
		}

		/// <summary>
		/// Refetches the application, calibrator and extractor on every call. Removing with a
		/// freshly created delegate works because C# delegate removal matches on target and method.
		/// Subscribing then loads all settings into the controls.
		/// </summary>
		protected void SubscribeEvents(bool subscribe)
		{
			try
			{
                System.Diagnostics.Trace.WriteLine("PhaseLocalizedWithCoupling Subscribe events clicked.");
				CurrentApp = Channels.ActiveChannel.CurrentApplication;
				MTcalibrator = Channels.ActiveChannel.TransmisionReflection.RFCalibrator;
				activePhaseLocalizedType = MTcalibrator.NtwkExtraction.PhaseLocalizedTypeGCrossTalk;

				if (subscribe)
				{
					ELWrapper.WriteInfoToEventLog("inside subscribe of NetworkExtractionDlgTypeGWithCoupling");
                    System.Diagnostics.Trace.WriteLine("insides subscribe of NetworkExtractionDlgTypeGWithCoupling");
					toolStripStatusLabel.Text = " ";
					extractPanel.Visible = true;
					savePanel.Visible = false;

                    activePhaseLocalizedType.Reflect.ReflectSelectionSettings.ReflectSelectionChangeEvent += new EventHandler(activePhaseLocalizedType_ChangeParamStatusEvent);

                    UpdateBaseLocalVariables();
				}
				else
				{
                    activePhaseLocalizedType.Reflect.ReflectSelectionSettings.ReflectSelectionChangeEvent -= new EventHandler(activePhaseLocalizedType_ChangeParamStatusEvent);
				}
			}
			catch (Exception ex)
			{
				ELWrapper.WriteInfoToEventLog("Exception caught in SubscribeEvents of NetworkExtractionDlgTypeGWithCoupling.", ex);
			}
		}
		/// <summary>
		/// Reloads the form when the extractor's reflect selection changes from elsewhere,
		/// marshalling to the UI thread if needed. Changes made by UpdateMT are ignored.
		/// </summary>
		private void activePhaseLocalizedType_ChangeParamStatusEvent(object sender, EventArgs e)
		{
			if (!updatingMT)
			{
				if (InvokeRequired)
				{
					this.Invoke(new MethodInvoker(UpdateBaseLocalVariables));
				}
				else
				{
					UpdateBaseLocalVariables();
				}
			}
		}
		#endregion

		#region Properties

		private PostProc.IRFCalibrator MTcalibrator
		{
			set { calibrator = value; }
			get { return calibrator; }
		}

		#endregion

		#region Event Handler

		/// <summary>
		/// Saves the on-screen settings to the extractor before closing, so closing is also how
		/// edits are kept without extracting.
		/// </summary>
		private void closeBtn_Click(object sender, EventArgs e)
		{
			UpdateMT();
			Close();
		}

		/// <summary>
		/// Translates ErrMsg into status text, message boxes and possibly closing the dialog. A
		/// status not listed here leaves the "Please Wait" text set by the click handler. Every
		/// path re-enables the dialog at the end.
		/// </summary>
		private void UpdateStatusLabel()
		{
			try
			{
				switch (ErrMsg)
				{
					case MTEnum.NtwkExtractionStatus.DidNotPassUniformUnequalSegment:
						toolStripStatusLabel.ForeColor = Color.Red;
						toolStripStatusLabel.Text = "Quasi-uniform sweep required.";
						MessageBox.Show(this,
										"Quasi-uniform frequency sweep is required for this type of extraction. No CW or log sweep and segmented sweep step sizes should not deviate more than 3% from the mean. ",
										"Fail.",
										MessageBoxButtons.OK,
										MessageBoxIcon.Error);
						break;
					case MTEnum.NtwkExtractionStatus.Measuring:
						toolStripStatusLabel.ForeColor = Color.Blue;
						toolStripStatusLabel.Text = "Please Wait, Measurement in Progress...";
						break;
					case MTEnum.NtwkExtractionStatus.Exception:
						toolStripStatusLabel.ForeColor = Color.Red;
						toolStripStatusLabel.Text = "Exception occurred in calculation. Could be system is in a badState.";
						break;
					// For the warning variant, the shown rule means a 0.01 GHz step limits total
					// fixture length to below 30 ns, and a 10 GHz range requires more than 0.5 ns.
					case MTEnum.NtwkExtractionStatus.DoneTroublesomeLowFreq:
					case MTEnum.NtwkExtractionStatus.DoneTroublesomeLowFreqWithWarning:
						toolStripStatusLabel.ForeColor = Color.Green;
						toolStripStatusLabel.Text = "Save File In Progress.";
						string messageOK = "Network Extraction Completed. File(s) saved successfully.";
						string messageCaption= "Success";
						string extractionDoneMsg = "Network Extraction Completed.";
						if (ErrMsg == MTEnum.NtwkExtractionStatus.DoneTroublesomeLowFreqWithWarning)
                        {
							messageOK = "Network Extraction Completed and file(s) saved successfully." + Environment.NewLine +
							"Note that the fixture length entered or calculated is not optimal with respect to the frequency list and accuracy may be impaired." + Environment.NewLine +
							"Should have " + Environment.NewLine +
							"Total fixture length (ns) < 0.3/(Frequency STEP (GHz))" + Environment.NewLine + 
							"Total fixture length (ns) > 5.0/(Frequency RANGE (GHz)) ";
							messageCaption = "Warning";
							extractionDoneMsg = "Network Extraction Completed, but with warning(s)";
                        }
						MessageBox.Show(this,
										messageOK,
										messageCaption,
										MessageBoxButtons.OK,
										MessageBoxIcon.Information);
						toolStripStatusLabel.Text = extractionDoneMsg;
						// Quick Extract opens the QuickExtractDlg and closes only when
						// CheckIfNetworkExistsAlready answers Yes. Otherwise Quick Extract is
						// switched off, which re-enables the save group, and the dialog stays
						// open.
						if (UseQuickExtract)
						{
							if (SolriFen.Globals.HelperClassEmbedDeembed.CheckIfNetworkExistsAlready (Channels.ActiveChannel.TransmisionReflection.EmbeddingDeembedding) == DialogResult.Yes)
							{
								DialogResult result = DialogCollections["QuickExtractDlg"].ShowDialog();
								Close();
							}
							else
							{
								UseQuickExtract = false;
								toolStripStatusLabel.Text = "Quick Extract aborted.";
							}
						}
						else
						{
							Close();
						}
						break;
					case MTEnum.NtwkExtractionStatus.DoneNoTroublesomeLowFreq:
						toolStripStatusLabel.ForeColor = Color.Green;
						toolStripStatusLabel.Text = "Save File Completed Successfully.";
						MessageBox.Show(this,
										"File(s) saved successfully.",
										"Success",
										MessageBoxButtons.OK,
										MessageBoxIcon.Information);
						Close();
						break;
					case MTEnum.NtwkExtractionStatus.DoneMissingFile:
						toolStripStatusLabel.ForeColor = Color.Red;
						toolStripStatusLabel.Text = "Not all file saved, missing file name.";
						break;
					case MTEnum.NtwkExtractionStatus.DoneInvalidFile:
						toolStripStatusLabel.ForeColor = Color.Red;
						toolStripStatusLabel.Text = "One or more fileName(s) is empty. Files not saved";
						break;
					case MTEnum.NtwkExtractionStatus.DoneInvalid:
						toolStripStatusLabel.ForeColor = Color.Red;
						toolStripStatusLabel.Text = "File is Invalid.";
						MessageBox.Show(this,
										"File is Invalid.",
										"Fail.",
										MessageBoxButtons.OK,
										MessageBoxIcon.Error);
						break;
					case MTEnum.NtwkExtractionStatus.DoneInvalidCalType:
						toolStripStatusLabel.ForeColor = Color.Red;
						toolStripStatusLabel.Text = "Invalid cal type.";
						MessageBox.Show(this,
										"Both .chx files must have the same cal type.",
										"Fail.",
										MessageBoxButtons.OK,
										MessageBoxIcon.Error);
						break;
					case MTEnum.NtwkExtractionStatus.DoneWrongCalType:
						toolStripStatusLabel.ForeColor = Color.Red;
						toolStripStatusLabel.Text = "Invalid cal type.";
						MessageBox.Show(this,
										"Wrong cal Type, the existing cal must be a full 4 port cal.",
										"Fail.",
										MessageBoxButtons.OK,
										MessageBoxIcon.Error);
						break;
					case MTEnum.NtwkExtractionStatus.DoneWrongPortSelection:
						toolStripStatusLabel.ForeColor = Color.Red;
						toolStripStatusLabel.Text = "Invalid port selection.";
						MessageBox.Show(this,
										"The port selection does not match the ports available in the cal.",
										"Fail.",
										MessageBoxButtons.OK,
										MessageBoxIcon.Error);
						break;
					case MTEnum.NtwkExtractionStatus.DoneNoActiveCal:
						toolStripStatusLabel.ForeColor = Color.Red;
						toolStripStatusLabel.Text = "Cal is needed for this extraction Type.";
						MessageBox.Show(this,
										"An active cal is needed for this extraction type. Ensure that an appropriate calibration exists and is active.",
										"Fail.",
										MessageBoxButtons.OK,
										MessageBoxIcon.Error);
						break;
					case MTEnum.NtwkExtractionStatus.DoneWrongCalPulseMode:
						toolStripStatusLabel.ForeColor = Color.Red;
						toolStripStatusLabel.Text = "Invalid pulse mode in file(s).";
						MessageBox.Show(this,
										"Cal in file is done in Pulse P2P or Pulse Profile.  Extraction is not allowed with P2P and Profile.",
										"Fail.",
										MessageBoxButtons.OK,
										MessageBoxIcon.Error);
						break;
					case MTEnum.NtwkExtractionStatus.DoneOption21Needed:
						toolStripStatusLabel.ForeColor = Color.Red;
						toolStripStatusLabel.Text = "Option 21 is needed for this extraction type.";
						MessageBox.Show(this,
										"Option 21 is needed for this extraction type.",
										"Fail.",
										MessageBoxButtons.OK,
										MessageBoxIcon.Error);
						break;
					case MTEnum.NtwkExtractionStatus.DoneNotEnoughDisk:
						toolStripStatusLabel.ForeColor = Color.Red;
						toolStripStatusLabel.Text = "There is not enough space";
						// Points the user at the PLOC folder under DataPath.
						String message = "There is not enough space available on the disk to save s4p files. \r\nPlease free space in " + DataPath + "\\PLOC directory.";
						MessageBox.Show(this,
										message,
										"Fail.",
										MessageBoxButtons.OK,
										MessageBoxIcon.Error);
						break;
				}
				Enabled = true;
				Invalidate();
			}
			catch (System.Exception ex)
			{
                SolriFen.ELWrapper.WriteInfoToEventLog("Exception caught in UpdateStatusLabel of NetworkExtractionDlgTypeGWithCoupling.", ex);
			}
		}

		/// <summary>
		/// Writes the on-screen settings first so the extraction runs with exactly what the user
		/// sees.
		/// </summary>
		private MTEnum.NtwkExtractionStatus HandlePerform()
		{
			UpdateMT();
			return MTcalibrator.NtwkExtraction.PerformPhaseLocalizedExtraction(ExtractionType);
		}

		/// <summary>
		/// The .s4p path is always tested, while the four S1P paths are tested only when S1P mode
		/// is selected. A single failure is enough to return true.
		/// </summary>
		private bool CheckIfFileInvalidWarningNeeded()
		{
			bool isWarning = false;

			if (!AC_MiddleTierPublic.Utilities.HelperClass.IsFilePathValid(s4pFilePathLocation))
			{
				isWarning = true;
			}
			if (s1pButton.Checked) {
				for (int i = 0; i < maxNumS1PFiles; i++) {
					if (!AC_MiddleTierPublic.Utilities.HelperClass.IsFilePathValid (s1pFilePathsLocation [i])) {
						isWarning = true;
					}
				}
			}
			return isWarning;
		}
		
		private bool CheckIfFileNamesWarningNeeded()
		{
			bool isWarning = false;

			if (CheckIfWarningNeededWithFileInput())
			{
				isWarning = true;
			}

			return isWarning;
		}

		/// <summary>
		/// Does not look at the file system. It is true only when the path is valid, equals the
		/// path stored in the extractor, and was loaded rather than browsed. Browsing therefore
		/// suppresses the prompt even for an existing file.
		/// </summary>
		private bool CheckIfWarningNeededWithFileInput()
		{
			bool isWarning = false;
			if (AC_MiddleTierPublic.Utilities.HelperClass.IsFilePathValid(s4pFilePathLocation) && activePhaseLocalizedType.SnPFilePaths[0] != null && s4pIssueFileWarning && activePhaseLocalizedType.SnPFilePaths[0].Equals(s4pFilePathLocation))
			{
				isWarning = true;
			}

			return isWarning;
		}

		/// <summary>
		/// Quick Extract skips both file checks. The extraction call blocks on the UI thread, and
		/// SendCommit is set in finally whatever the outcome, including early returns.
		/// </summary>
		private void performNtwkExtractionBtn_Click(object sender, EventArgs e)
		{
			try
			{
				if (!UseQuickExtract)
				{
					if (CheckIfFileInvalidWarningNeeded())
					{
						DialogResult msg = DialogResult.None;
						msg = MessageBox.Show(this, "One or more file(s) path is invalid. Please enter a valid pathName.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					if (CheckIfFileNamesWarningNeeded())
					{
						DialogResult msg = DialogResult.None;
						msg = MessageBox.Show(this, "One or more file(s) already exists. Do you want to replace it?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
						if (msg == DialogResult.No)
						{
							return;
						}
						// After the user agrees to replace, the per-port warning flags are
						// cleared.
						SetPortFileNameWarnings(false);
					}
				}
				toolStripStatusLabel.ForeColor = Color.Blue;
				toolStripStatusLabel.Text = "Please Wait, taking measurement and Ntwk Extraction calculation in Progress...";
				// The dialog is disabled while the extraction blocks. UpdateStatusLabel re-enables
				// it, and the catch blocks do so when the extraction throws.
				Enabled = false;
				ErrMsg = HandlePerform();
				if (InvokeRequired)
					Invoke(new MethodInvoker(UpdateStatusLabel));
				else
					UpdateStatusLabel();
			}
			catch (System.IO.IOException ex)
			{
				Enabled = true;
				MessageBox.Show (this ,ex.Message , "", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (System.Exception ex)
			{
				Enabled = true;
				WriteErrorToEventLog(ex);
			}
			finally
			{
				SendCommit = true;
			}
		}

		/// <summary>
		/// Root folder for all pickers and the target of the disk-space message. It is created on
		/// demand by the picker methods.
		/// </summary>
		private string DataPath
		{
			get {
				return SystemControl.SystemPath.DefaultData + "\\Data";
			}
		}

		/// <summary>
		/// Returns null when the user cancels or an exception occurs. ".s4p" is appended only if
		/// the name does not contain it anywhere, so "fixture" becomes "fixture.s4p". The on-screen
		/// keyboard is closed in finally even after a failure.
		/// </summary>
		private string GetSaveS4PPathName()
		{
			string pathName = null;

			try
			{
				if (!System.IO.Directory.Exists(DataPath))
				{
					System.IO.Directory.CreateDirectory(DataPath);
				}

				if (lastDirectory == null || !System.IO.Directory.Exists(lastDirectory))
				{
					lastDirectory = DataPath;
				}

				OnScreenKeyBoardWrapper.Instance.DisplayKeyboard();
				saveDialog.Title = "Save S4P File As";
				saveDialog.InitialDirectory = lastDirectory;
				saveDialog.Filter = "(S4P Files)(*.s4p)|*.s4p";
				saveDialog.FilterIndex = 1;
				saveDialog.RestoreDirectory = true;
				if (saveDialog.ShowDialog() == DialogResult.OK)
				{
					if (!saveDialog.FileName.Contains(".s4p"))
					{
						saveDialog.FileName += ".s4p";
					}

					pathName = saveDialog.FileName;

					SolriFen.Globals.HelperClass.SetLastDirectoryPath (saveDialog.FileName, ref lastDirectory);
				}
			}
			catch (System.Exception ex)
			{
				WriteErrorToEventLog("Error in selection s4p file.", ex);
			}
			finally
			{
				OnScreenKeyBoardWrapper.Instance.CloseKeyBoard();
			}
			return pathName;
		}

		/// <summary>
		/// A cancelled dialog stores null and empties the text box, and the overwrite prompt is
		/// switched off for this path.
		/// </summary>
		private void BrowseS4PFileBtn_Click(object sender, EventArgs e)
		{
			toolStripStatusLabel.Text = " ";
			s4pFilePathLocation = GetSaveS4PPathName();
			s4pIssueFileWarning = false;
			s4pFileLocationTextBox.Text = s4pFilePathLocation;
		}

		/// <summary>
		/// On cancel GetRecallS1PPathName returns "Select file", and that text is stored as the
		/// port path. The Browse buttons for ports 2 to 4 follow the same pattern.
		/// </summary>
		private void BrowseFile1Btn_Click(object sender, EventArgs e)
		{
			toolStripStatusLabel.Text = " ";
			File1Location = GetRecallS1PPathName();
			if (issueFileWarning != null)
				issueFileWarning [0] = false;
		}
		
		private void BrowseFile2Btn_Click(object sender, EventArgs e)
		{
			toolStripStatusLabel.Text = " ";
			File2Location = GetRecallS1PPathName();
			if (issueFileWarning != null)
				issueFileWarning [1] = false;
		}

		private void BrowseFile3Btn_Click(object sender, EventArgs e)
		{
			toolStripStatusLabel.Text = " ";
			File3Location = GetRecallS1PPathName();
			if (issueFileWarning != null)
				issueFileWarning [2] = false;
		}

		private void BrowseFile4Btn_Click(object sender, EventArgs e)
		{
			toolStripStatusLabel.Text = " ";
			File4Location = GetRecallS1PPathName();
			if (issueFileWarning != null)
				issueFileWarning [3] = false;
		}

		/// <summary>
		/// Maps the clicked button's text to an assignment for the current dominant path. For
		/// example, with MediaI the buttons read "1-3-2-4" and "1-3-4-2", and the second yields
		/// Port1342. It relies on the texts set by UpdateMeasurementPortAssignmentItems.
		/// </summary>
		private void MeasPortSelection_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton portSelection = (RadioButton) sender;
			switch (dominantPaths)
			{
				case MTEnum.PhaseLocalizedDominantPath.MediaI:
					if (portSelection.Text.Equals(port1324Text))
						measPortAssingment = MTEnum.GCrossTalkMeasurementPortAssignment.Port1324;
					else
						measPortAssingment = MTEnum.GCrossTalkMeasurementPortAssignment.Port1342;
					break;
				case MTEnum.PhaseLocalizedDominantPath.Port12_43DominantPath:
					if (portSelection.Text.Equals(port1423Text))
						measPortAssingment = MTEnum.GCrossTalkMeasurementPortAssignment.Port1423;
					else
						measPortAssingment = MTEnum.GCrossTalkMeasurementPortAssignment.Port1432;
					break;
				case MTEnum.PhaseLocalizedDominantPath.Port13_24DominantPath:
					if (portSelection.Text.Equals(port1234Text))
						measPortAssingment = MTEnum.GCrossTalkMeasurementPortAssignment.Port1234;
					else
						measPortAssingment = MTEnum.GCrossTalkMeasurementPortAssignment.Port1243;
					break;
				case MTEnum.PhaseLocalizedDominantPath.Port13_42DominantPath:
					if (portSelection.Text.Equals(port1423Text))
						measPortAssingment = MTEnum.GCrossTalkMeasurementPortAssignment.Port1423;
					else
						measPortAssingment = MTEnum.GCrossTalkMeasurementPortAssignment.Port1432;
					break;
				case MTEnum.PhaseLocalizedDominantPath.Port14_32DominantPath:
					if (portSelection.Text.Equals(port1324Text))
						measPortAssingment = MTEnum.GCrossTalkMeasurementPortAssignment.Port1324;
					else
						measPortAssingment = MTEnum.GCrossTalkMeasurementPortAssignment.Port1342;
					break;
				default:
					if (portSelection.Text.Equals(port1234Text))
						measPortAssingment = MTEnum.GCrossTalkMeasurementPortAssignment.Port1234;
					else
						measPortAssingment = MTEnum.GCrossTalkMeasurementPortAssignment.Port1243;
					break;
			}
		}

		private void UseRefImpedanceCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			UseRefImpedance = UseRefImpedanceCheckBox.Checked;
		}

		private void QuickExtractCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			HandleQuickExtractDependencies();
		}

		/// <summary>
		/// Chooses the mode from the sender's name rather than its Checked state, so any button
		/// other than s1pButton means fixed values.
		/// </summary>
		private void reflectionCoefficients_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton currentRadioButton = (RadioButton) sender;
			bool isFixedValue = true;
			if (currentRadioButton.Name.Equals("s1pButton"))
				isFixedValue = false;
			UpdateRefelctionCoefficientsItems(isFixedValue);
		}

		/// <summary>
		/// Shows either the fixed-value boxes or the path boxes with their Browse buttons. The port
		/// labels stay visible in both modes.
		/// </summary>
		private void UpdateRefelctionCoefficientsItems(bool isFixedValue)
		{
			port1FixedValuePE.Visible = isFixedValue;
			port2FixedValuePE.Visible = isFixedValue;
			port3FixedValuePE.Visible = isFixedValue;
			port4FixedValuePE.Visible = isFixedValue;
			
			port1LocationTextBox.Visible = (!isFixedValue);
			port2LocationTextBox.Visible = (!isFixedValue);
			port3LocationTextBox.Visible = (!isFixedValue);
			port4LocationTextBox.Visible = (!isFixedValue);
			port1LocationBrowseButton.Visible = (!isFixedValue);
			port2LocationBrowseButton.Visible = (!isFixedValue);
			port3LocationBrowseButton.Visible = (!isFixedValue);
			port4LocationBrowseButton.Visible = (!isFixedValue);
		}

		/// <summary>
		/// Opens the ps-to-mm converter and puts its result into the offset length box. The value
		/// is clamped first because assigning a NumericUpDown value outside Minimum and Maximum
		/// throws ArgumentOutOfRangeException.
		/// </summary>
		private void PsToMMPictureBox_Click(object sender, EventArgs e)
		{
			try
			{
				ConvertpsTOmmDlg convertPsDialog = new ConvertpsTOmmDlg();
				// Only OK applies LengthInMM; closing the dialog otherwise keeps the box's value.
				if (convertPsDialog.ShowDialog() != DialogResult.OK)
				{
					return;
				}
                decimal lengthconvertedInMM = Convert.ToDecimal(convertPsDialog.LengthInMM);
				if (lengthconvertedInMM > ReflectLengthPE.Maximum)
				{
					lengthconvertedInMM = ReflectLengthPE.Maximum;
				}
				if (lengthconvertedInMM < ReflectLengthPE.Minimum)
				{
					lengthconvertedInMM = ReflectLengthPE.Minimum;
				}
				ReflectLengthPE.Value = lengthconvertedInMM;
			}
			catch (Exception ex)
			{
                WriteErrorToEventLog("Exception caught in PSToMMPictureBox_Click of NetworkExtractionDlgTypeGWithCoupling.", ex);
			}
		}

		private void UpdateMTMeasurementPortAssignment()
		{
			activePhaseLocalizedType.MeasurementPortAssignment = measPortAssingment;
		}

		/// <summary>
		/// The setter checks one of the two radio buttons, and the texts are then set from
		/// dominantPaths, which must already be loaded.
		/// </summary>
		private void UpdateMeasurementPortAssignment()
		{
			MeasPortAssingment = activePhaseLocalizedType.MeasurementPortAssignment;
			UpdateMeasurementPortAssignmentItems();
		}

		/// <summary>
		/// MediaI and Port14_32 show 1-3-2-4 and 1-3-4-2, Port12_43 and Port13_42 show 1-4-2-3 and
		/// 1-4-3-2, and every other path shows 1-2-3-4 and 1-2-4-3.
		/// </summary>
		private void UpdateMeasurementPortAssignmentItems()
		{
			if (dominantPaths == MTEnum.PhaseLocalizedDominantPath.MediaI || dominantPaths == MTEnum.PhaseLocalizedDominantPath.Port14_32DominantPath)
			{
				PortSelectionXYZWButton.Text = port1324Text;
				PortSelectionXYWZButton.Text = port1342Text;
			}
			else if (dominantPaths == MTEnum.PhaseLocalizedDominantPath.Port12_43DominantPath || dominantPaths == MTEnum.PhaseLocalizedDominantPath.Port13_42DominantPath)
			{
				PortSelectionXYZWButton.Text = port1423Text;
				PortSelectionXYWZButton.Text = port1432Text;
			}
			else
			{
				PortSelectionXYZWButton.Text = port1234Text;
				PortSelectionXYWZButton.Text = port1243Text;
			}
		}

		/// <summary>
		/// Write-only. The first option of each pair checks the left button and the second checks
		/// the right one, and values outside the six cases leave the buttons unchanged.
		/// </summary>
		private MTEnum.GCrossTalkMeasurementPortAssignment MeasPortAssingment
		{
			set {
				measPortAssingment = value;
				switch (value) {
				case MTEnum.GCrossTalkMeasurementPortAssignment.Port1234:
				case MTEnum.GCrossTalkMeasurementPortAssignment.Port1324:
				case MTEnum.GCrossTalkMeasurementPortAssignment.Port1423:
					if (!PortSelectionXYZWButton.Checked)
						PortSelectionXYZWButton.Checked = true;
					break;
				case MTEnum.GCrossTalkMeasurementPortAssignment.Port1243:
				case MTEnum.GCrossTalkMeasurementPortAssignment.Port1342:
				case MTEnum.GCrossTalkMeasurementPortAssignment.Port1432:
					if (!PortSelectionXYWZButton.Checked)
						PortSelectionXYWZButton.Checked = true;
					break;
				}
			}
		}

		/// <summary>
		/// Acts only for the newly checked button. It sets the path, picks the first assignment
		/// option for that path and relabels the two port buttons.
		/// </summary>
		private void DominantPath_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton currentRadioButton = (RadioButton) sender;
			if (currentRadioButton.Checked)
			{
				switch (currentRadioButton.Name)
				{
					case "Port12_34DominantPathBtn":
						DominantPaths = MTEnum.PhaseLocalizedDominantPath.MediaI;
						measPortAssingment = MTEnum.GCrossTalkMeasurementPortAssignment.Port1324;
						break;

					case "Port12_43DominantPathBtn":
						DominantPaths = MTEnum.PhaseLocalizedDominantPath.Port12_43DominantPath;
						measPortAssingment = MTEnum.GCrossTalkMeasurementPortAssignment.Port1423;
						break;

					case "Port13_24DominantPathBtn":
						DominantPaths = MTEnum.PhaseLocalizedDominantPath.Port13_24DominantPath;
						measPortAssingment = MTEnum.GCrossTalkMeasurementPortAssignment.Port1234;
						break;

					case "Port13_42DominantPathBtn":
						DominantPaths = MTEnum.PhaseLocalizedDominantPath.Port13_42DominantPath;
						measPortAssingment = MTEnum.GCrossTalkMeasurementPortAssignment.Port1423;
						break;

					case "Port14_23DominantPathBtn":
						DominantPaths = MTEnum.PhaseLocalizedDominantPath.Port14_23DominantPath;
						measPortAssingment = MTEnum.GCrossTalkMeasurementPortAssignment.Port1234;
						break;

					default:
						DominantPaths = MTEnum.PhaseLocalizedDominantPath.Port14_32DominantPath;
						measPortAssingment = MTEnum.GCrossTalkMeasurementPortAssignment.Port1324;
						break;
				}
				UpdateMeasurementPortAssignmentItems();
			}
		}

		/// <summary>
		/// Ohm value of the manual inner-plane impedance, rounded by the helper before it is read.
		/// </summary>
		private double NewImpedancePEInOhm
		{
			set
			{
				MethodInvoker methodInvoker = delegate
				{
					UpdateNumericUpDownText(NewImpedancePE, value);
				};

				if (InvokeRequired)
				{
					Invoke(methodInvoker);
				}
				else
				{
					UpdateNumericUpDownText(NewImpedancePE, value);
				}
			}
			get
			{
				HelperClass.PerformNeededRounding(NewImpedancePE);
				return Convert.ToDouble (NewImpedancePE.Value);
			}
		}

		/// <summary>
		/// Copies the four boxes into the staging list and then into the extractor. If the list was
		/// not filled beforehand, the index throws and UpdateMT logs it.
		/// </summary>
		private void UpdateMTReflectionCoeffFixedValues()
		{
			refCoeffFixedValues[0] = Convert.ToDouble(port1FixedValuePE.Value);
			refCoeffFixedValues[1] = Convert.ToDouble(port2FixedValuePE.Value);
			refCoeffFixedValues[2] = Convert.ToDouble(port3FixedValuePE.Value);
			refCoeffFixedValues[3] = Convert.ToDouble(port4FixedValuePE.Value);
			
			for (int i = 0; i < maxNumS1PFiles; i++)
			{
				activePhaseLocalizedType.ReflectionCoefficientsFixedValues[i] = refCoeffFixedValues[i];
			}
		}

		/// <summary>
		/// Refills the staging list with the extractor's four fixed values. Fewer values produce a
		/// logged exception.
		/// </summary>
		private void UpdateReflectionCoeffFixedValues()
		{
			try
			{
				// Load the fixed values.
				if (refCoeffFixedValues == null)
				{
					refCoeffFixedValues = new List<double>();
				}
				else
				{
					refCoeffFixedValues.Clear();
				}
				for (int i = 0; i < maxNumS1PFiles; i++)
				{
					refCoeffFixedValues.Add(activePhaseLocalizedType.ReflectionCoefficientsFixedValues[i]);
				}
			}
			catch (Exception ex)
			{
				ELWrapper.WriteInfoToEventLog("Exception caught in UpdateReflectionCoeffFixedValues of phase localized with coupling.", ex);
			}
		}

		/// <summary>
		/// Returns the chosen path, "Select file" when the user cancels, or an empty string on an
		/// exception.
		/// </summary>
		private string GetRecallS1PPathName()
		{
			string filePath = "";
			try
			{
				if (!System.IO.Directory.Exists(DataPath))
				{
					System.IO.Directory.CreateDirectory(DataPath);
				}

				if (lastDirectory == null || !System.IO.Directory.Exists(lastDirectory))
				{
					lastDirectory = DataPath;
				}

				recallDialog.FileName = "";
				recallDialog.InitialDirectory = lastDirectory;
				recallDialog.Title = "Select File";
				recallDialog.Filter = " Load S1P Files (*.s1p)|*.s1p";
				recallDialog.FilterIndex = 1;
				recallDialog.RestoreDirectory = true;
				if (recallDialog.ShowDialog() == DialogResult.OK)
				{
					filePath = recallDialog.FileName;

					SolriFen.Globals.HelperClass.SetLastDirectoryPath (recallDialog.FileName, ref lastDirectory);
				}
				else
				{
					filePath = "Select file";
				}
			}
			catch (System.Exception ex)
			{
				WriteErrorToEventLog("Error in getting cal files.", ex);
			}
			return filePath;
		}

		/// <summary>
		/// The checkbox is enabled only when the extractor reports a valid .s8p file, but its
		/// checked state is copied even when it is disabled.
		/// </summary>
		private void UpdateUsePrevMeasurement()
		{
		    usePreviousMeasCheckBox.Enabled = activePhaseLocalizedType.CheckForValidS8PFile();
			usePreviousMeasCheckBox.Checked = activePhaseLocalizedType.UsePreviousNWMeasurement;
		}

		private void UpdateMTUsePrevMeasurement()
		{
			activePhaseLocalizedType.UsePreviousNWMeasurement = usePreviousMeasCheckBox.Checked;
		}

		/// <summary>
		/// Any state other than S1P files being selected is stored as fixed values.
		/// </summary>
		private void UpdateMTReflectionCoefficientsType()
		{
			MTEnum.GCrossTalkReflectionCoefficientsType settings = MTEnum.GCrossTalkReflectionCoefficientsType.FixedValues;
			if (s1pButton.Checked)
				settings = MTEnum.GCrossTalkReflectionCoefficientsType.ExternS1Ps;

			activePhaseLocalizedType.ReflectionCoefficientsType = settings;
		}

		/// <summary>
		/// Standard shows the offset, magnitude and loss panel, and any other type shows the S1P
		/// path group. The radio button is only set when it disagrees, to avoid re-entering through
		/// its handler.
		/// </summary>
		private MTEnum.NtwkExtractionLineReflectType ReflectConfigurationType
		{
			get { return reflectConfigurationType; }
			set
			{
				reflectConfigurationType = value;
				if (reflectConfigurationType == MTEnum.NtwkExtractionLineReflectType.CustomReflectStandard)
				{
					ReflectStandardInfoPanel.Visible = true;
					ReflectS1PGroupBox.Visible = false;
					if (!ReflectStandardBtn.Checked)
					{
						ReflectStandardBtn.Checked = true;
					}
				}
				else
				{
					ReflectStandardInfoPanel.Visible = false;
					ReflectS1PGroupBox.Visible = true;
					if (!ReflectS1PFileBtn.Checked)
					{
						ReflectS1PFileBtn.Checked = true;
					}
				}
			}
		}

		/// <summary>
		/// Uses its own dialog each time and only fills the text box. The path reaches the
		/// extractor through UpdateMTReflectStandardInfo, and cancelling keeps the previous text.
		/// </summary>
		public void LaunchS1PFileOpenDialog()
		{
			OpenFileDialog fileDialog = new OpenFileDialog();

			if (!System.IO.Directory.Exists(DataPath))
			{
				System.IO.Directory.CreateDirectory(DataPath);
			}

			if (lastDirectory == null || !System.IO.Directory.Exists(lastDirectory))
			{
				lastDirectory = DataPath;
			}

			fileDialog.InitialDirectory = lastDirectory;
			fileDialog.Title = "Load S1P file";
			fileDialog.Filter = "(Active Channel S1P Files)(*.s1p)|*.s1p";
			fileDialog.RestoreDirectory = false;
			fileDialog.FileName = string.Empty;
			if (fileDialog.ShowDialog() == DialogResult.OK)
			{
				//Get File
				try
				{
					ReflectS1PLocationTextBox.Text = fileDialog.FileName;
				}
				catch (Exception ex)
				{
					WriteErrorToEventLog("Error loading S1P file.", ex);
					MessageBox.Show("Cannot use this S1P file for Thru data",
						"Unsuccesful Load.",
						MessageBoxButtons.OK,
						MessageBoxIcon.Error);
				}
				SolriFen.Globals.HelperClass.SetLastDirectoryPath (fileDialog.FileName, ref lastDirectory);
			}
		}

		/// <summary>
		/// Handles only the newly checked button, and an unknown name falls back to the standard
		/// type.
		/// </summary>
		private void ReflectConfiguration_CheckedChanged(object sender, EventArgs e) {
			RadioButton currentRadioButton = (RadioButton) sender;

			if (currentRadioButton.Checked) {
				switch (currentRadioButton.Name) {
				case "ReflectStandardBtn":
					ReflectConfigurationType = MTEnum.NtwkExtractionLineReflectType.CustomReflectStandard;
					break;
				case "ReflectS1PFileBtn":
					ReflectConfigurationType = MTEnum.NtwkExtractionLineReflectType.CustomReflectS1P;
					break;
				default:
					ReflectConfigurationType = MTEnum.NtwkExtractionLineReflectType.CustomReflectStandard;
					break;
				}
			}
		}

		private void ReflectS1PLocationBrowseButton_Click(object sender, EventArgs e)
		{
			LaunchS1PFileOpenDialog();
		}

		/// <summary>
		/// Scales by 1000 between box and extractor. For example, 0.05 in the box returns 50, and
		/// setting 50 writes "0.05".
		/// </summary>
		public double ReflectLoss
		{
			set
			{
				MethodInvoker methodInvoker = delegate
				{
					UpdateLineLossText(ReflectLossPE, value);
				};

				if (InvokeRequired)
				{
					Invoke(methodInvoker);
				}
				else
				{
					UpdateLineLossText(ReflectLossPE, value);
				}
			}
			get { return (double) ReflectLossPE.Value * 1e3; }
		}

		/// <summary>
		/// The box holds GHz and the extractor uses Hz. For example, 2.5 in the box returns 2.5e9.
		/// </summary>
		public double ReflectRefFreq
		{
			set
			{
				MethodInvoker methodInvoker = delegate
				{
					UpdateRefFreqText(ReflectRefFreqPE, value);
				};

				if (InvokeRequired)
				{
					Invoke(methodInvoker);
				}
				else
				{
					UpdateRefFreqText(ReflectRefFreqPE, value);
				}
			}
			get { return (double) ReflectRefFreqPE.Value * 1e9; }
		}


		private void UpdateLineLossText(NumericUpDown item, double val)
		{
			item.Text = Convert.ToString(val / 1e3);
		}

		private void UpdateRefFreqText(NumericUpDown item, double val)
		{
			item.Text = Convert.ToString(val / 1e9);
		}

		#endregion

    }
}
