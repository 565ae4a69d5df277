/*
 * Provides a WinForms control that edits a calibration subset's band definition in a grid with one
 * row per band. Each row holds the band number, the device type (Line or Match), the device length
 * or a Match Info button, the reflection type and, from the second band on, the breakpoint
 * frequency in GHz. UpdateControl copies an ITRXSubSet into the grid, and UpdateMTVariables writes
 * the grid back into that subset and into the calibrator's subset collection. The band-count combo
 * box creates the rows once and afterwards only shows or hides them, with _rowCount tracking how
 * many are visible. Match models edited through a dialog are kept per band in matchDict until
 * UpdateMTVariables copies them out or HandleCancelBtnClick drops them. UpdateControl with
 * isInitialization true must run before UpdateMTVariables or the cell-click dialogs, because it
 * stores the subset and calibrator they dereference.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using BrireZo;
using SolriFen.TablesDialogsComponents.Dialogs.RFCalibration.TwoPortCal;
using static AC_MiddleTierPublic.MTEnum;
using SolriFen.Globals;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.Utilities;
using SolriFen.TablesDialogsComponents.Dialogs;
using System.ComponentModel.Design;
using SolriFen.TablesDialogsComponents.Tables;
using HelperClass = AC_MiddleTierPublic.Utilities.HelperClass;

// Disable warnings about XML documentation
#pragma warning disable 1591
namespace SolriFen.TablesDialogsComponents.Dialogs.RFCalibration.UserControls
{
    /// <summary> 
    /// Summary description for TrlBandDefTableControl.
    /// </summary>
    public class TRLBandDefTableControl : UserControl
    {
        /// <summary>
        /// The grid whose columns are bandNumCol, calDevCol, deviceLengthCol, reflectionTypeCol,
        /// breakPointCol and breakPointBtnCol, in that order; column 0 is the band number.
        /// </summary>
        private DataGridView bandDefGridView;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Applied by enableCell when a cell is disabled; enabling restores the owning column's
        /// default colors instead.
        /// </summary>
        private Color _disabledCellForeColor = Color.DimGray;
        private Color _disabledCellBackColor = Color.LightGray;
        /// <summary>
        /// One flag per row index, true while that row's device is Line. CellPainting reads it to
        /// draw a Match Info button instead of the length, and CellClick opens the match dialog
        /// only when it is false. It has five entries, matching the five rows created at
        /// construction.
        /// </summary>
        private bool[] _isLineCellList_DevY = new[] {true, true, true, true, true};
        private ComboBox numOfBandsComboBox;
        protected Label numberOfBandLOCal;
        protected string subDialogName = "";
        /// <summary>
        /// Holds GetDevListIndex values of the rows currently set to Match. CellValueChanged adds
        /// and removes them, and HandleCancelBtnClick empties the set.
        /// </summary>
        private SortedSet<int> matchDevicesSet = new SortedSet<int>();
        /// <summary>
        /// Set true for the duration of the bulk grid updates in UpdateControl and
        /// SetLineValuebyRepresentation, and reset at their end.
        /// </summary>
        private bool ignoreUpdateforDependentDevices = false;
        /// <summary>
        /// Number of visible rows. It stays 0 until the first band-count selection, and that 0 is
        /// what makes numOfBandsComboBox_SelectedIndexChanged create and populate the rows.
        /// </summary>
        private int _rowCount = 0;
        /// <summary>
        /// Re-entry guard: writing the normalized value back into a cell inside CellValueChanged
        /// raises CellValueChanged again, and this flag makes the nested call do nothing.
        /// </summary>
        private bool isValueChangedHandled = false;
        private GroupBox bandDefTableGrpBox;

        /// <summary>
        /// Working copy of each band's match model. UpdateControl fills it from the subset,
        /// CellClick adds missing entries from the calibrator and replaces an entry with the edited
        /// clone on OK, and UpdateMTVariables reads it for every Match band.
        /// </summary>
        private Dictionary<BandNum, ILRXMatchModel> matchDict = new Dictionary<BandNum, ILRXMatchModel>();

        /// <summary>
        /// Upper limit for the selected band count; UpdateNumberOfBands clamps to it and
        /// SetMaxBandCount changes it.
        /// </summary>
        private int maxRowCount = 5;
        private CustomDataGridViewTextBoxColumn customDataGridViewTextBoxColumn1;
        private CustomDataGridViewTextBoxColumn customDataGridViewTextBoxColumn2;
        private CustomDataGridViewTextBoxColumn customDataGridViewTextBoxColumn3;
        private CustomDataGridViewTextBoxColumn customDataGridViewTextBoxColumn4;
        private CustomDataGridViewTextBoxColumn customDataGridViewTextBoxColumn5;
        private CustomDataGridViewTextBoxColumn customDataGridViewTextBoxColumn6;
        private CustomDataGridViewButtonColumn customDataGridViewButtonColumn1;
        /// <summary>
        /// Waveguide cutoff frequency passed to BandBreakpointDlg when the calibrator's line type
        /// is WRG.
        /// </summary>
        private decimal _cutoffFreqWG;
        /// <summary>
        /// Sweep limits stored by UpdateControl on initialization and handed to the breakpoint
        /// dialog.
        /// </summary>
        private double _startFreq;
        private double _stopFreq;
        /// <summary>
        /// Dielectric used both for the breakpoint dialog in WRG mode and for converting the
        /// lengths given to that dialog.
        /// </summary>
        private decimal _dielectric;
        private CustomDataGridViewTextBoxColumn bandNumCol;
        private DataGridViewComboBoxColumn calDevCol;
        private CustomDataGridViewTextBoxColumn deviceLengthCol;
        private DataGridViewComboBoxColumn reflectionTypeCol;
        private CustomDataGridViewTextBoxColumn breakPointCol;
        private CustomDataGridViewButtonColumn breakPointBtnCol;
        private Label deviceLabel;
        /// <summary>
        /// Representation in which the length column is shown; UpdateLineLength and the breakpoint
        /// dialog convert through it, and SetLineValuebyRepresentation replaces it.
        /// </summary>
        private LRXLineRepresentation _lineRep;
        /// <summary>
        /// Subset and calibrator stored by UpdateControl when isInitialization is true; until then
        /// both are null and the write-back and dialog paths fail into their catch blocks.
        /// </summary>
        private ITRXSubSet TRXSubSet;
        internal IRFCalibrator MTCalibrator;
        /// <summary>
        /// The exception handler logs and swallows errors, so a failure leaves a partly set-up
        /// control rather than failing construction.
        /// </summary>
        public TRLBandDefTableControl()
        {
            try
            {
                this.InitializeComponent();
                this.bandDefGridView.RowTemplate.Height = 35;
                this.bandDefGridView.RowTemplate.MinimumHeight = 35;
                this.bandDefGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
                this.bandDefGridView.AllowUserToResizeRows = false;
                // With _rowCount still 0, this selection raises SelectedIndexChanged, which sets
                // the grid to five rows and runs PopulateRows on them.
                numOfBandsComboBox.SelectedItem = 5.ToString();
            }
            catch (Exception ex)
            {
                ManagedEventLog.Instance.WriteErrorFromSource(ManagedEventLog.LogSources.MiddleTier,
                                                  "Exception in the constructor of TRLBandDDefTableControl" + ex.Message);
            }
        }

        /// <summary>
        /// Disposes designer-owned components when called from Dispose(), then lets the base class
        /// release the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            this.bandDefGridView = new System.Windows.Forms.DataGridView();
            this.bandNumCol = new SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn();
            this.calDevCol = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.deviceLengthCol = new SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn();
            this.reflectionTypeCol = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.breakPointCol = new SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn();
            this.breakPointBtnCol = new SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewButtonColumn();
            this.numOfBandsComboBox = new System.Windows.Forms.ComboBox();
            this.numberOfBandLOCal = new System.Windows.Forms.Label();
            this.bandDefTableGrpBox = new System.Windows.Forms.GroupBox();
            this.deviceLabel = new System.Windows.Forms.Label();
            this.customDataGridViewTextBoxColumn1 = new SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn();
            this.customDataGridViewTextBoxColumn2 = new SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn();
            this.customDataGridViewTextBoxColumn3 = new SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn();
            this.customDataGridViewTextBoxColumn4 = new SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn();
            this.customDataGridViewTextBoxColumn5 = new SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn();
            this.customDataGridViewTextBoxColumn6 = new SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn();
            this.customDataGridViewButtonColumn1 = new SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewButtonColumn();
            ((System.ComponentModel.ISupportInitialize)(this.bandDefGridView)).BeginInit();
            this.bandDefTableGrpBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // bandDefGridView
            // 
            this.bandDefGridView.AllowUserToAddRows = false;
            this.bandDefGridView.AllowUserToDeleteRows = false;
            this.bandDefGridView.AllowUserToResizeColumns = false;
            this.bandDefGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            this.bandDefGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.bandDefGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.bandDefGridView.ColumnHeadersHeight = 56;
            this.bandDefGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.bandDefGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.bandNumCol,
            this.calDevCol,
            this.deviceLengthCol,
            this.reflectionTypeCol,
            this.breakPointCol,
            this.breakPointBtnCol});
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.bandDefGridView.DefaultCellStyle = dataGridViewCellStyle8;
            this.bandDefGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.bandDefGridView.Location = new System.Drawing.Point(64, 57);
            this.bandDefGridView.MultiSelect = false;
            this.bandDefGridView.Name = "bandDefGridView";
            this.bandDefGridView.RowHeadersVisible = false;
            this.bandDefGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.bandDefGridView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.bandDefGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.bandDefGridView.Size = new System.Drawing.Size(520, 246);
            this.bandDefGridView.TabIndex = 24;
            this.bandDefGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.bandDefGridView_CellClick);
            this.bandDefGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.bandDefGridView_CellContentClick);
            this.bandDefGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.bandDefGridView_CellFormatting);
            this.bandDefGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.bandDefGridView_CellPainting);
            this.bandDefGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.bandDefGridView_CellValueChanged);
            this.bandDefGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this.bandDefGridView_CurrentCellDirtyStateChanged);
            this.bandDefGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.bandDefGridView_DataError);
            this.bandDefGridView.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.bandDefGridView_EditingControlShowing);
            // 
            // bandNumCol
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.bandNumCol.DefaultCellStyle = dataGridViewCellStyle6;
            this.bandNumCol.HeaderText = "Band #";
            this.bandNumCol.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.bandNumCol.MaximumVal = new decimal(new int[] {
            1280523264,
            16,
            0,
            0});
            this.bandNumCol.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.bandNumCol.Name = "bandNumCol";
            this.bandNumCol.ReadOnly = true;
            this.bandNumCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.bandNumCol.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.bandNumCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.bandNumCol.Width = 80;
            // 
            // calDevCol
            // 
            this.calDevCol.HeaderText = "Cal Device";
            this.calDevCol.Name = "calDevCol";
            this.calDevCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // deviceLengthCol
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.deviceLengthCol.DefaultCellStyle = dataGridViewCellStyle7;
            this.deviceLengthCol.HeaderText = "Device Eff. Length (mm) / Match";
            this.deviceLengthCol.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.deviceLengthCol.MaximumVal = new decimal(new int[] {
            1280523264,
            16,
            0,
            0});
            this.deviceLengthCol.MaxInputLength = 12;
            this.deviceLengthCol.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.deviceLengthCol.Name = "deviceLengthCol";
            this.deviceLengthCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.deviceLengthCol.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.deviceLengthCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.deviceLengthCol.Width = 95;
            // 
            // reflectionTypeCol
            // 
            this.reflectionTypeCol.HeaderText = "Reflection Type";
            this.reflectionTypeCol.Name = "reflectionTypeCol";
            this.reflectionTypeCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.reflectionTypeCol.Width = 80;
            // 
            // breakPointCol
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.breakPointCol.DefaultCellStyle = dataGridViewCellStyle10;
            this.breakPointCol.HeaderText = "Breakpoint (GHz)";
            this.breakPointCol.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.breakPointCol.MaximumVal = new decimal(new int[] {
            1280523264,
            16,
            0,
            0});
            this.breakPointCol.MaxInputLength = 12;
            this.breakPointCol.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.breakPointCol.Name = "breakPointCol";
            this.breakPointCol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.breakPointCol.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.breakPointCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.breakPointCol.Width = 83;
            // 
            // breakPointBtnCol
            // 
            this.breakPointBtnCol.HeaderText = "Breakpoint Calculation";
            this.breakPointBtnCol.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.breakPointBtnCol.MaximumVal = new decimal(new int[] {
            1280523264,
            16,
            0,
            0});
            this.breakPointBtnCol.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.breakPointBtnCol.Name = "breakPointBtnCol";
            this.breakPointBtnCol.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.breakPointBtnCol.Width = 75;
            // 
            // numOfBandsComboBox
            // 
            this.numOfBandsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.numOfBandsComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numOfBandsComboBox.FormattingEnabled = true;
            this.numOfBandsComboBox.IntegralHeight = false;
            this.numOfBandsComboBox.ItemHeight = 13;
            this.numOfBandsComboBox.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5"});
            this.numOfBandsComboBox.Location = new System.Drawing.Point(109, 16);
            this.numOfBandsComboBox.Name = "numOfBandsComboBox";
            this.numOfBandsComboBox.Size = new System.Drawing.Size(55, 21);
            this.numOfBandsComboBox.TabIndex = 25;
            this.numOfBandsComboBox.SelectedIndexChanged += new System.EventHandler(this.numOfBandsComboBox_SelectedIndexChanged);
            // 
            // numberOfBandLOCal
            // 
            this.numberOfBandLOCal.AutoSize = true;
            this.numberOfBandLOCal.Location = new System.Drawing.Point(14, 22);
            this.numberOfBandLOCal.Name = "numberOfBandLOCal";
            this.numberOfBandLOCal.Size = new System.Drawing.Size(92, 13);
            this.numberOfBandLOCal.TabIndex = 26;
            this.numberOfBandLOCal.Text = "Number of Bands:";
            // 
            // bandDefTableGrpBox
            // 
            this.bandDefTableGrpBox.Controls.Add(this.deviceLabel);
            this.bandDefTableGrpBox.Controls.Add(this.numOfBandsComboBox);
            this.bandDefTableGrpBox.Controls.Add(this.bandDefGridView);
            this.bandDefTableGrpBox.Location = new System.Drawing.Point(3, 3);
            this.bandDefTableGrpBox.Name = "bandDefTableGrpBox";
            this.bandDefTableGrpBox.Size = new System.Drawing.Size(677, 310);
            this.bandDefTableGrpBox.TabIndex = 0;
            this.bandDefTableGrpBox.TabStop = false;
            this.bandDefTableGrpBox.Text = "Band Definition";
            // 
            // deviceLabel
            // 
            this.deviceLabel.AutoSize = true;
            this.deviceLabel.ForeColor = System.Drawing.SystemColors.Highlight;
            this.deviceLabel.Location = new System.Drawing.Point(63, 40);
            this.deviceLabel.Name = "deviceLabel";
            this.deviceLabel.Size = new System.Drawing.Size(286, 13);
            this.deviceLabel.TabIndex = 26;
            this.deviceLabel.Text = "In addition to the thru line, the other calibration devices are:";
            // 
            // customDataGridViewTextBoxColumn1
            // 
            this.customDataGridViewTextBoxColumn1.HeaderText = "Band # (Device #)";
            this.customDataGridViewTextBoxColumn1.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.customDataGridViewTextBoxColumn1.MaximumVal = new decimal(new int[] {
            1280523264,
            16,
            0,
            0});
            this.customDataGridViewTextBoxColumn1.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.customDataGridViewTextBoxColumn1.Name = "customDataGridViewTextBoxColumn1";
            this.customDataGridViewTextBoxColumn1.ReadOnly = true;
            this.customDataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.customDataGridViewTextBoxColumn1.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.customDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.customDataGridViewTextBoxColumn1.Width = 75;
            // 
            // customDataGridViewTextBoxColumn2
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.customDataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle11;
            this.customDataGridViewTextBoxColumn2.HeaderText = "Device X Eff. Length (mm)";
            this.customDataGridViewTextBoxColumn2.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.customDataGridViewTextBoxColumn2.MaximumVal = new decimal(new int[] {
            1280523264,
            16,
            0,
            0});
            this.customDataGridViewTextBoxColumn2.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.customDataGridViewTextBoxColumn2.Name = "customDataGridViewTextBoxColumn2";
            this.customDataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.customDataGridViewTextBoxColumn2.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.customDataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // customDataGridViewTextBoxColumn3
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.customDataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle12;
            this.customDataGridViewTextBoxColumn3.HeaderText = "Device Y Eff. Length (mm)/ Match";
            this.customDataGridViewTextBoxColumn3.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.customDataGridViewTextBoxColumn3.MaximumVal = new decimal(new int[] {
            1280523264,
            16,
            0,
            0});
            this.customDataGridViewTextBoxColumn3.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.customDataGridViewTextBoxColumn3.Name = "customDataGridViewTextBoxColumn3";
            this.customDataGridViewTextBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.customDataGridViewTextBoxColumn3.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.customDataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.customDataGridViewTextBoxColumn3.Width = 115;
            // 
            // customDataGridViewTextBoxColumn4
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.customDataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle13;
            this.customDataGridViewTextBoxColumn4.HeaderText = "Loss (dB/mm)";
            this.customDataGridViewTextBoxColumn4.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.customDataGridViewTextBoxColumn4.MaximumVal = new decimal(new int[] {
            1280523264,
            16,
            0,
            0});
            this.customDataGridViewTextBoxColumn4.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.customDataGridViewTextBoxColumn4.Name = "customDataGridViewTextBoxColumn4";
            this.customDataGridViewTextBoxColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.customDataGridViewTextBoxColumn4.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.customDataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.customDataGridViewTextBoxColumn4.Width = 75;
            // 
            // customDataGridViewTextBoxColumn5
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.customDataGridViewTextBoxColumn5.DefaultCellStyle = dataGridViewCellStyle14;
            this.customDataGridViewTextBoxColumn5.HeaderText = "@Frequency (GHz)";
            this.customDataGridViewTextBoxColumn5.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.customDataGridViewTextBoxColumn5.MaximumVal = new decimal(new int[] {
            1280523264,
            16,
            0,
            0});
            this.customDataGridViewTextBoxColumn5.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.customDataGridViewTextBoxColumn5.Name = "customDataGridViewTextBoxColumn5";
            this.customDataGridViewTextBoxColumn5.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.customDataGridViewTextBoxColumn5.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.customDataGridViewTextBoxColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.customDataGridViewTextBoxColumn5.Width = 80;
            // 
            // customDataGridViewTextBoxColumn6
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.customDataGridViewTextBoxColumn6.DefaultCellStyle = dataGridViewCellStyle9;
            this.customDataGridViewTextBoxColumn6.HeaderText = "BreakPoint (GHz)";
            this.customDataGridViewTextBoxColumn6.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.customDataGridViewTextBoxColumn6.MaximumVal = new decimal(new int[] {
            1280523264,
            16,
            0,
            0});
            this.customDataGridViewTextBoxColumn6.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.customDataGridViewTextBoxColumn6.Name = "customDataGridViewTextBoxColumn6";
            this.customDataGridViewTextBoxColumn6.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.customDataGridViewTextBoxColumn6.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.customDataGridViewTextBoxColumn6.Width = 85;
            // 
            // customDataGridViewButtonColumn1
            // 
            this.customDataGridViewButtonColumn1.HeaderText = "Breakpoint Calc.";
            this.customDataGridViewButtonColumn1.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.customDataGridViewButtonColumn1.MaximumVal = new decimal(new int[] {
            1280523264,
            16,
            0,
            0});
            this.customDataGridViewButtonColumn1.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.customDataGridViewButtonColumn1.Name = "customDataGridViewButtonColumn1";
            this.customDataGridViewButtonColumn1.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.customDataGridViewButtonColumn1.Width = 90;
            // 
            // TRLBandDefTableControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.numberOfBandLOCal);
            this.Controls.Add(this.bandDefTableGrpBox);
            this.Name = "TRLBandDefTableControl";
            this.Size = new System.Drawing.Size(686, 332);
            ((System.ComponentModel.ISupportInitialize)(this.bandDefGridView)).EndInit();
            this.bandDefTableGrpBox.ResumeLayout(false);
            this.bandDefTableGrpBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        
        /// <summary>
        /// Gives containing dialogs direct access to the grid; every handler here works on the grid
        /// stored in this field.
        /// </summary>
        public DataGridView BandDefGridView
        {
            get { return bandDefGridView; }
            set { bandDefGridView = value; }
        }

        private TransmissionPort _selectedPort;
        private CalKitConst.MicrostripKitId _MicrostripKitId;
        /// <summary>
        /// Passed to UserDefineMatchDlg each time a Match Info cell is clicked.
        /// </summary>
        public TransmissionPort SelectedPort
        {
            get { return _selectedPort; }
            set { _selectedPort = value; }
        }

        /// <summary>
        /// Runs once, on the first band-count selection. It adds the Line/Match and
        /// Open-like/Short-like choices to their columns, then writes band numbers and button
        /// labels. Because it always touches rows 0 to 4, it needs five rows to exist, which the
        /// constructor's selection of "5" provides. Later count changes only hide rows, so these
        /// values persist.
        /// </summary>
        private void PopulateRows()
        {
            ConfigureDevYSelectionType();
            // Populate the Reflection Type column
            reflectionTypeCol.Items.AddRange(new object[] { "Open-like", "Short-like" });
            for (int i = 0; i < 5; i++)
            {
                
                // Row 0 has no lower band, so its button stays blank; for i = 2 the label reads
                // "Band 3-2", the boundary between bands 3 and 2.
                if (i != 0)
                    bandDefGridView.Rows[i].Cells["breakPointBtnCol"].Value = "Band " + (i + 1) + "-" + i;
                
                // Band numbers are 1-based, so row 0 shows 1 and row 4 shows 5.
                bandDefGridView.Rows[i].Cells[0].Value = i + 1;
            }
        }

        /// <summary>
        /// Only rebuilds the combo items and the limit; rows already in the grid stay as they are.
        /// For example, maxBandCount 3 gives items "1", "2" and "3".
        /// </summary>
        internal void SetMaxBandCount(int maxBandCount)
        {
            maxRowCount = maxBandCount;
            numOfBandsComboBox.Items.Clear();
            for (int i=0;i< maxRowCount;i++)
            {
                numOfBandsComboBox.Items.Add((i + 1).ToString());
            }
        }
        /// <summary>
        /// Loads the subset into the grid from band startBandInd on. When isInitialization is
        /// false, the stored subset, calibrator and frequencies keep their earlier values, but the
        /// cells are still filled from _trxSubSet. The dielectric argument is used only to convert
        /// the stored line lengths for display.
        /// </summary>
        internal void UpdateControl(ITRXSubSet _trxSubSet, IRFCalibrator rfCal
                                    , double startFreq, double stopFreq, double dielectric
                                    , bool isInitialization = true, BandNum startBandInd=BandNum.band0)
        {
            ignoreUpdateforDependentDevices = true;
           
            if (isInitialization)
            {
                TRXSubSet = _trxSubSet;
                MTCalibrator = rfCal;
                _startFreq = startFreq;
                _stopFreq = stopFreq;
            }

            // The count is clamped to maxRowCount. The loop then runs over RowCount, which counts
            // every created row including hidden ones, so bands beyond the selected count are
            // filled too.
            UpdateNumberOfBands(_trxSubSet.NumBands);
            for (BandNum band = startBandInd; band < (BandNum)bandDefGridView.RowCount; band++)
            {
                // The device after the band's first device is the one whose type, match model and
                // length this row shows.
                LRXDevicesNum deviceNum = HelperClass.GetFirstDeviceBasedOnBandNum(band);
                LRXDevicesNum devYNum = deviceNum + 1;

                // Setting the device cell raises CellValueChanged, which updates
                // _isLineCellList_DevY and matchDevicesSet for the row.
                UpdateDeviceType(_trxSubSet.LRXDevice[devYNum].Type, band);
                // Stores the subset's match model for the band, overwriting any entry left from an
                // earlier call; edits are made on a clone in CellClick.
                if (!matchDict.ContainsKey(band))
                {
                    matchDict.Add(band, _trxSubSet.LRXDevice[HelperClass.GetFirstDeviceBasedOnBandNum(band) + 1].MatchModel);
                }
                else
                    matchDict[band] = _trxSubSet.LRXDevice[HelperClass.GetFirstDeviceBasedOnBandNum(band) + 1].MatchModel;

                // The line length is read even for Match devices, so Match rows also carry a
                // length value in the hidden text under the button.
                UpdateLineLength(band, GetLineLength(_trxSubSet, devYNum), dielectric);
                UpdateReflectionType(_trxSubSet.GetReflectionType(band), band);
                // Breakpoints come from the subset in Hz; UpdateBreakpointFrequency converts them
                // to GHz and skips band0.
                UpdateBreakpointFrequency(band, _trxSubSet.GetBreakpointFrequency(HelperClass.GetLRXBandBreakpointKey(band)));

            }
            
            ignoreUpdateforDependentDevices = false;
        }
        /// <summary>
        /// Writes the visible bands back into TRXSubSet and, for Match bands, into the calibrator's
        /// subset at TRXSubSet.CalNum. It requires the state stored by UpdateControl and a
        /// matchDict entry for every Match band. Hidden rows beyond the selected count are not
        /// written.
        /// </summary>
        internal void UpdateMTVariables(LRXLineRepresentation trxLineRep, double dielectric)
        {
            ILRXMatchModel tempmatchInfo;

            TRXSubSet.NumBands = Int16.Parse(numOfBandsComboBox.SelectedItem.ToString());
            double length = 0;
            bool bMatchInfoChanged = false;
            for (BandNum band = 0; band < (BandNum)TRXSubSet.NumBands; band++)
            {
                LRXDevicesNum deviceNum = HelperClass.GetFirstDeviceBasedOnBandNum(band);
                LRXDevicesNum devY = deviceNum + 1;
                // The device type is derived from the Line/Match text in the device column.
                TRXSubSet.LRXDevice[devY].Type = LRLHelper.GetDevYTypebySel((String)(bandDefGridView[TRXHelper.CALDEVCOL, (int)band].Value));
                if (TRXSubSet.LRXDevice[devY].Type == LRXDeviceType.Line)
                {
                    // The displayed value is scaled by the input factor for trxLineRep, and
                    // SetLRXLineValue then turns it into the stored length through the length
                    // reference; these are the same steps as GetLineLengthbyValue before its final
                    // scaling.
                    double value = System.Convert.ToDouble(bandDefGridView.Rows[(int)band].Cells[TRXHelper.DEVLENGTHMATCHCOL].Value)
                        * LRLHelper.GetConversionFactor(trxLineRep, true);
                    HelperClass.SetLRXLineValue(ref length, value, trxLineRep, dielectric);
                    TRXSubSet.LRXDevice[devY].LineModel.Length = length;

                }
                else
                {
                    // Only a clone of the dictionary entry is used, and its Matches are what get
                    // written to the calibrator.
                    matchDict[band].CreateMemberwiseClone(out tempmatchInfo);
                    // Comparison stops after the first band found changed, so SetMatchInfoChanged
                    // is called at most once per call. The comparison is against the calibrator's
                    // collection entry, not TRXSubSet.
                    if (!bMatchInfoChanged)
                    {
                        ILoadModel previousPort1Load, previousPort2Load, currentPort1Load, currentPort2Load;
                        previousPort1Load
                           = MTCalibrator.TRXParams.TRXSubSetCollection[TRXSubSet.CalNum].LRXDevice[HelperClass.GetFirstDeviceBasedOnBandNum(band)+1]
                           .MatchModel.Matches[PortNumberEnum.port1];
                        previousPort2Load
                         = MTCalibrator.TRXParams.TRXSubSetCollection[TRXSubSet.CalNum].LRXDevice[HelperClass.GetFirstDeviceBasedOnBandNum(band)+1]
                         .MatchModel.Matches[PortNumberEnum.port2];
                        currentPort1Load = tempmatchInfo.Matches[PortNumberEnum.port1];
                        currentPort2Load = tempmatchInfo.Matches[PortNumberEnum.port2];


                        bMatchInfoChanged = HelperClass.CheckIfMatchInfoChanged(previousPort1Load, currentPort1Load);
                        // The || skips the port 2 comparison when port 1 already differs.
                        bMatchInfoChanged = bMatchInfoChanged || HelperClass.CheckIfMatchInfoChanged(previousPort2Load, currentPort2Load);
                        if (bMatchInfoChanged)
                            MTCalibrator.TRXParams.SetMatchInfoChanged();

                    }
                    // The Matches are written into the calibrator's collection whether or not they
                    // changed.
                    MTCalibrator.TRXParams.TRXSubSetCollection[TRXSubSet.CalNum].LRXDevice[HelperClass.GetFirstDeviceBasedOnBandNum(band)+1].MatchModel.Matches = tempmatchInfo.Matches;
                }
                // The strings must match those added in PopulateRows and
                // ConfigureReflectionSelForRow; a null or other value leaves the subset's
                // reflection type unchanged.
                switch ((String)(bandDefGridView["reflectionTypeCol", (int)band].Value))
                {
                    case "Open-like":
                        TRXSubSet.SetReflectionTypetoUse(band, LRXReflectionTypeUse.OpenLike);
                        break;
                    case "Short-like":
                        TRXSubSet.SetReflectionTypetoUse(band, LRXReflectionTypeUse.ShortLike);
                        break;
                }
                // Band0 has no lower breakpoint. The GHz cell value is stored in Hz, for example
                // 2.5 becomes 2.5e9.
                if(band!=BandNum.band0)
                {
                    TRXSubSet.SetBreakpointFrequency(HelperClass.GetLRXBandBreakpointKey(band), Convert.ToDouble(bandDefGridView["breakPointCol", (int)band].Value) * 1e9);
                }
            }
            return;
        }
        /// <summary>
        /// Returns the stored length as a decimal with no representation conversion;
        /// UpdateLineLength does the conversion.
        /// </summary>
        protected decimal GetLineLength(ITRXSubSet _trxSubSet, LRXDevicesNum deviceNum)
        {
            return Convert.ToDecimal(_trxSubSet.LRXDevice[deviceNum].LineModel.Length);
        }

        #region Validation related methods.

        /// <summary>
        /// Breakpoint order is the only check; a failure has already shown its message box by the
        /// time false is returned.
        /// </summary>
        public bool ValidateTableEntries()
        {
            bool isValid = true;
            if (!ValidateBreakPointFreq()) isValid = false;
            return isValid;
        }
        // Validates whether the breakpoint frequency is increasing with the increase in band number.
        private bool ValidateBreakPointFreq()
        {
            // The loop starts at band1 because band0's breakpoint cell is disabled, and starting
            // lastFreq at 0 means band1's breakpoint must be positive. Only visible rows are
            // checked; for example 2, 5, 5 in bands 1 to 3 fails at band 3 because 5 is not
            // greater than 5.
            double lastFreq = 0.0;
            double thisFreq;
            for (BandNum bandNum = BandNum.band1; bandNum < (BandNum)_rowCount; bandNum++)
            {
                thisFreq = Convert.ToDouble(bandDefGridView["breakPointCol", (int)bandNum].Value.ToString());
                if (thisFreq <= lastFreq)
                {
                    MessageBox.Show(this, "Invalid Break Point Frequency entries. Break Point Frequency should increase with Band number.",
                        "Invalid Entries", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
                lastFreq = thisFreq;
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Adds the device choices to the column; the literal "Line" is compared against elsewhere,
        /// and any other value counts as Match.
        /// </summary>
        private void ConfigureDevYSelectionType()
        {
            try
            {
                String[] list = {"Line", "Match"};
                calDevCol.Items.AddRange(list);
            }
            catch (Exception ex)
            {
                ManagedEventLog.Instance.WriteErrorFromSource(ManagedEventLog.LogSources.MiddleTier,
                                                  "Exception in the ConfigureDevYSelectionType method of TRLBandDDefTableControl" +
                                                  ex.Message);
            }
        }
        /// <summary>
        /// Commits combo selections at once, so CellValueChanged fires when an item is picked
        /// instead of when the cell is left.
        /// </summary>
        private void bandDefGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (bandDefGridView.IsCurrentCellDirty)
                {
                    // This fires the cell value changed handler below
                    bandDefGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch (Exception ex)
            {
                ManagedEventLog.Instance.WriteErrorFromSource(ManagedEventLog.LogSources.MiddleTier,
                                                  "Exception in the bandDefGridView_CurrentCellDirtyStateChanged method of TRLBandDDefTableControl" +
                                                  ex.Message);
            }
        }
        /// <summary>
        /// Has two jobs: keep the per-row Line/Match state and the reflection choices in step with
        /// the device column, and normalize any edited editable text cell through
        /// GetValidatedValueonCellEdit.
        /// </summary>
        private void bandDefGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (!isValueChangedHandled)
                {
                    if (e.RowIndex >= 0)
                    {
                        // if the calDev is configured for the corresponding row, enable the cell of DEVYLENGTH column of the corrsponding row;
                        // otherwise, disable the cell.
                        if (e.ColumnIndex == bandDefGridView.Columns[TRXHelper.CALDEVCOL].Index)
                        {
                            DataGridViewComboBoxCell calDevCell = (DataGridViewComboBoxCell)bandDefGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
                            // With no device chosen yet, the state is left as it was, but the
                            // length cell is still repainted.
                            if (calDevCell.Value != null)
                            {
                                //update isLineCellList_DevY
                                int devListIndex = GetDevListIndex(e.RowIndex);
                                if (((string)calDevCell.Value) == "Line")
                                {
                                    _isLineCellList_DevY[e.RowIndex] = true;
                                    if (matchDevicesSet.Contains(devListIndex))
                                    {
                                        matchDevicesSet.Remove(devListIndex);
                                    }
                                    // Both branches rebuild the row's reflection choices while
                                    // keeping the current value.
                                    ConfigureReflectionSelForRow(e.RowIndex);
                                }
                                else
                                {
                                    _isLineCellList_DevY[e.RowIndex] = false;
                                    if (!matchDevicesSet.Contains(devListIndex))
                                    {
                                        matchDevicesSet.Add(devListIndex);
                                    }
                                    ConfigureReflectionSelForRow(e.RowIndex);
                                }
                            }
                            // Repainting lets CellPainting switch the length cell between editable
                            // text and the Match Info button.
                            bandDefGridView.InvalidateCell(bandDefGridView.Rows[e.RowIndex].Cells[TRXHelper.DEVLENGTHMATCHCOL]);
                        }
                        // Ensure all numbers adjust as the user updates the numbers.
                        if (bandDefGridView[e.ColumnIndex, e.RowIndex] is DataGridViewTextBoxCell && !bandDefGridView.Columns[e.ColumnIndex].ReadOnly)
                        {
                            isValueChangedHandled = true;
                            bandDefGridView[e.ColumnIndex, e.RowIndex].Value = GetValidatedValueonCellEdit(bandDefGridView[e.ColumnIndex, e.RowIndex].Value, e.RowIndex, e.ColumnIndex);
                            isValueChangedHandled = false;
                        }


                    }
                }
            }
            catch (Exception ex)
            {
                ManagedEventLog.Instance.WriteErrorFromSource(ManagedEventLog.LogSources.MiddleTier,
                                                  "Exception in the bandDefGridView_CellValueChanged method of TRLBandDDefTableControl" + ex.Message);
            }
            return;
        }

        /// <summary>
        /// Disables or re-enables one cell. The read-only state is captured before it changes, so a
        /// cell that was disabled and is now enabled starts from 0.0 instead of its stale value. It
        /// is used to disable row 0's breakpoint.
        /// </summary>
        private void enableCell(DataGridViewCell dc, bool enabled)
        {
            try
            {
                bool needReset = dc.ReadOnly;
                dc.ReadOnly = !enabled;

                if (enabled)
                {
                    dc.Style.BackColor = dc.OwningColumn.DefaultCellStyle.BackColor;
                    dc.Style.ForeColor = dc.OwningColumn.DefaultCellStyle.ForeColor;
                    if (needReset)
                        dc.Value = 0.0;
                }
                else
                {
                    // set color of dataGridViewCell to gray
                    dc.Style.BackColor = _disabledCellBackColor;
                    dc.Style.ForeColor = _disabledCellForeColor;
                }
            }
            catch (Exception ex)
            {
                ManagedEventLog.Instance.WriteErrorFromSource(ManagedEventLog.LogSources.MiddleTier,
                                                  "Exception in the enableCell method of TRLBandDDefTableControl" + ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds the row's reflection item list with both choices. The current value is read
        /// before the list is cleared and assigned again after, and a null value becomes
        /// "Open-like".
        /// </summary>
        private void ConfigureReflectionSelForRow(int rowIndex)
        {
            try
            {
                DataGridViewComboBoxCell thyComboBoxCell = bandDefGridView.Rows[rowIndex].Cells["reflectionTypeCol"] as DataGridViewComboBoxCell;

                object value = thyComboBoxCell.Value;

                List<string> reflectionTypeSelStr = new List<string>();
                reflectionTypeSelStr.Add("Open-like");
                reflectionTypeSelStr.Add("Short-like");
                if (value == null)
                    value = "Open-like";

                // enable combo box of reflection type.
                DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)bandDefGridView.Rows[rowIndex].Cells["reflectionTypeCol"];
                cell.Items.Clear();
                cell.Items.AddRange(reflectionTypeSelStr.ToArray());

                thyComboBoxCell.Value = value;

            }
            catch (Exception ex)
            {
                ManagedEventLog.Instance.WriteErrorFromSource(ManagedEventLog.LogSources.MiddleTier,
                                                  "Exception in the ConfigureReflectionSelForRow method of TRLBandDDefTableControl" +
                                                  ex.Message);
            }
        }

        /// <summary>
        /// The first non-null selection, with _rowCount 0, creates and populates the rows; later
        /// selections only change visibility. For example, going from 5 to 3 hides rows 3 and 4,
        /// and going from 3 to 4 shows row 3 again with its old values.
        /// </summary>
        private void numOfBandsComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (numOfBandsComboBox.SelectedItem != null)
                {
                    int prevBandCount = _rowCount;
                    int selectedBandCount = int.Parse(numOfBandsComboBox.SelectedItem.ToString());
                    if (prevBandCount == 0)
                    {
                        _rowCount = selectedBandCount;
                        bandDefGridView.RowCount = selectedBandCount;
                        PopulateRows();
                        // Row 0 is the lowest band and has no lower breakpoint, so its breakpoint
                        // cell is made read-only and grey.
                        enableCell(bandDefGridView.Rows[0].Cells["breakPointCol"], false);
                    }
                    else
                    {
                        if (selectedBandCount > prevBandCount)
                        {
                            _rowCount = selectedBandCount;
                            for (int i = prevBandCount; i < _rowCount; i++)
                            {
                                bandDefGridView.Rows[i].Visible = true;
                            }
                        }
                        else
                        {
                            _rowCount = selectedBandCount;
                            for (int i = _rowCount; i < prevBandCount; i++)
                            {
                                bandDefGridView.Rows[i].Visible = false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ManagedEventLog.Instance.WriteErrorFromSource(ManagedEventLog.LogSources.MiddleTier,
                                                  "Exception in the numOfBandsComboBox_SelectedIndexChanged method of TRLBandDDefTableControl" +
                                                  ex.Message);
            }
        }

        /// <summary>
        /// Paints the background of every cell first. For the length cell of a Match row it draws a
        /// Match Info button, sets the cell read-only and sets Handled so the default text painting
        /// is skipped. A Line row's length cell is made editable again, so editability follows the
        /// flags on every repaint. Row 0's breakpoint button is drawn disabled with no text,
        /// without setting Handled.
        /// </summary>
        private void bandDefGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                e.PaintBackground(e.CellBounds, false);
                if (e.RowIndex >= 0 && e.ColumnIndex == bandDefGridView.Columns[TRXHelper.DEVLENGTHMATCHCOL].Index)
                {
                    if (!_isLineCellList_DevY[e.RowIndex])
                    {
                        bandDefGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly = true;
                        Rectangle rect = e.CellBounds;
                        ButtonRenderer.DrawButton(e.Graphics, rect, true, PushButtonState.Normal);
                        StringFormat sf = new StringFormat();
                        sf.Alignment = StringAlignment.Center;
                        sf.LineAlignment = StringAlignment.Center;
                        e.Graphics.DrawString("Match Info", e.CellStyle.Font, new SolidBrush(e.CellStyle.ForeColor), rect, sf);
                        e.Handled = true;
                    }
                    else
                        bandDefGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly = false;
                }
                else if (e.RowIndex == 0 && e.ColumnIndex == bandDefGridView.Columns["breakPointBtnCol"].Index)
                {
                    Rectangle rect = e.CellBounds;
                    ButtonRenderer.DrawButton(e.Graphics, rect, PushButtonState.Disabled);
                    StringFormat sf = new StringFormat();
                    sf.Alignment = StringAlignment.Center;
                    sf.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(string.Empty, e.CellStyle.Font, new SolidBrush(System.Drawing.SystemColors.GrayText), rect, sf);
                }
            }
            catch (Exception ex)
            {
                ManagedEventLog.Instance.WriteErrorFromSource(ManagedEventLog.LogSources.MiddleTier,
                                                  "Exception in the ConfigureDevXSelectionType method of TRLBandDDefTableControl" +
                                                  ex.Message);
            }
        }
        /// <summary>
        /// For a Match row's length cell, this opens UserDefineMatchDlg on a clone of the band's
        /// match model. OK replaces the dictionary entry with the edited clone, and any other
        /// result discards it. A band missing from matchDict is first filled from the calibrator's
        /// collection.
        /// </summary>
        private void bandDefGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            ILRXMatchModel tempmatchInfo;
            try
            {
                if (e.ColumnIndex == bandDefGridView.Columns[TRXHelper.DEVLENGTHMATCHCOL].Index)
                {
                    if (!_isLineCellList_DevY[e.RowIndex])
                    {
                        if (!matchDict.ContainsKey((BandNum)e.RowIndex))
                        {
                            matchDict.Add((BandNum)e.RowIndex, MTCalibrator.TRXParams.TRXSubSetCollection[TRXSubSet.CalNum]
                                .LRXDevice[HelperClass.GetFirstDeviceBasedOnBandNum((BandNum)e.RowIndex) + 1].MatchModel);
                        }
                        matchDict[(BandNum)e.RowIndex].CreateMemberwiseClone(out tempmatchInfo);
                        UserDefineMatchDlg matchDlg = new UserDefineMatchDlg(tempmatchInfo.Matches, false, CalMethod.TRL, tempmatchInfo.MatchUseInALRM, 20d);
                        matchDlg.SetDeviceNumAndCalNum(HelperClass.GetFirstDeviceBasedOnBandNum((BandNum)e.RowIndex) + 1, TRXSubSet.CalNum);

                        matchDlg.SelectedPort = SelectedPort;
                        DialogResult dr = matchDlg.ShowDialog();
                        if (dr == DialogResult.OK)
                        {
                            matchDict[(BandNum)e.RowIndex] = tempmatchInfo;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ManagedEventLog.Instance.WriteErrorFromSource(ManagedEventLog.LogSources.MiddleTier,
                                                  "Exception in the bandDefGridView_CellClick method of TRLBandDDefTableControl" + ex.Message);
            }
            return;
        }
        public event EventHandler UpdateLineSpecificParams;
        /// <summary>
        /// Handles breakpoint buttons for rows 1 and up. It builds BandBreakpointDlg with the row
        /// below's breakpoint as PrevBreakFreq, which is 0 if that cell is empty or not a number,
        /// as row 0's always is. A confirmed result goes into this row's breakpoint cell.
        /// </summary>
        private void bandDefGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DataGridView gridView = (DataGridView)sender;
                if (gridView.Columns[e.ColumnIndex] is DataGridViewButtonColumn && e.RowIndex >= 1)
                {

                    if (e.ColumnIndex == bandDefGridView.Columns["breakPointBtnCol"].Index)
                    {
                        decimal PrevBreakFreq = 0;
                        if ((bandDefGridView.Rows[e.RowIndex - 1].Cells["breakPointCol"] as DataGridViewTextBoxCell).Value != null)
                            decimal.TryParse((bandDefGridView.Rows[e.RowIndex - 1].Cells["breakPointCol"] as DataGridViewTextBoxCell).Value.ToString(), out PrevBreakFreq);
                        BandBreakpointDlg dlg = new BandBreakpointDlg(MTCalibrator, (BandNum)e.RowIndex, TRXSubSet, PrevBreakFreq);
                        dlg.StartFreq = _startFreq;
                        dlg.StopFreq = _stopFreq;

                        // Raised before the switch reads _MicrostripKitId, _cutoffFreqWG and
                        // _dielectric, so a subscriber that updates them through the properties
                        // changes what this dialog receives.
                        if (UpdateLineSpecificParams != null)
                            UpdateLineSpecificParams.Invoke(sender, e);

                        switch (MTCalibrator.LineType)
                        {
                            case LineType.Microstrip:
                                dlg.MicrostripKitId = _MicrostripKitId;
                                break;
                            case LineType.WRG:
                                dlg.CutoffFreqWG = this._cutoffFreqWG;
                                dlg.DielectricWG = _dielectric;
                                break;
                        }
                        // A device cell with no value is treated as not Line for both the high and
                        // the low band.
                        if ((bandDefGridView.Rows[e.RowIndex].Cells[TRXHelper.CALDEVCOL] as DataGridViewComboBoxCell).Value != null)
                            dlg.IsHighBandDevYLine = (bandDefGridView.Rows[e.RowIndex].Cells[TRXHelper.CALDEVCOL] as DataGridViewComboBoxCell).Value.ToString() == "Line" ? true : false;
                        else
                            dlg.IsHighBandDevYLine = false;

                        if ((bandDefGridView.Rows[e.RowIndex - 1].Cells[TRXHelper.CALDEVCOL] as DataGridViewComboBoxCell).Value != null)
                            dlg.IsLowBandDevYLine = (bandDefGridView.Rows[e.RowIndex - 1].Cells[TRXHelper.CALDEVCOL] as DataGridViewComboBoxCell).Value.ToString() == "Line" ? true : false;
                        else
                            dlg.IsLowBandDevYLine = false;

                        // Both lengths depend only on whether the lower row's length cell has a
                        // value. They are converted from the displayed representation to an
                        // effective length by GetLineLengthbyValue.
                        if ((bandDefGridView.Rows[e.RowIndex - 1].Cells[TRXHelper.DEVLENGTHMATCHCOL] as DataGridViewTextBoxCell).Value != null)
                        {
                            dlg.HighBandDevYLength = Convert.ToDecimal(GetLineLengthbyValue(bandDefGridView[TRXHelper.DEVLENGTHMATCHCOL, e.RowIndex].Value, this.LineRep, Convert.ToDouble(_dielectric)));
                            dlg.LowBandDevYLength = Convert.ToDecimal(GetLineLengthbyValue(bandDefGridView[TRXHelper.DEVLENGTHMATCHCOL, e.RowIndex - 1].Value, this.LineRep, Convert.ToDouble(_dielectric)));
                        }
                        else
                        {
                            dlg.HighBandDevYLength = 0;
                            dlg.LowBandDevYLength = 0;
                        }

                        // Get current breakpoint value.
                        if ((bandDefGridView.Rows[e.RowIndex].Cells["breakPointCol"] as DataGridViewTextBoxCell).Value != null)
                        {
                            decimal currentBreakFreq;
                            decimal.TryParse((bandDefGridView.Rows[e.RowIndex].Cells["breakPointCol"] as DataGridViewTextBoxCell).Value.ToString(), out currentBreakFreq);
                            // A current breakpoint that is 0 or unparseable loads the dialog with
                            // 0.
                            if (currentBreakFreq != 0)
                            {
                                dlg.DefineOwnValuePE.Value = currentBreakFreq;
                                dlg.BPFreqOnLoad = (double)currentBreakFreq;
                            }
                            else
                            {
                                dlg.DefineOwnValuePE.Value = 0;
                                dlg.BPFreqOnLoad = 0;
                            }

                        }
                        else
                        {
                            dlg.DefineOwnValuePE.Value = 0;
                            dlg.BPFreqOnLoad = 0;
                        }
                        // Position of this band among the visible ones; for example, row 2 with
                        // four visible bands gives 0.5.
                        dlg.BandRatio = ((double)e.RowIndex / _rowCount);
                        DialogResult res = dlg.ShowDialog();
                        if (res == DialogResult.OK)
                        {
                            // Decimal.MaxValue from the dialog is stored as 9999. Any other value
                            // is rounded to 9 places, and writing the cell raises
                            // CellValueChanged, which normalizes it again.
                            if (dlg.BreakPointValue != Decimal.MaxValue)
                                (bandDefGridView.Rows[e.RowIndex].Cells["breakPointCol"] as DataGridViewTextBoxCell).Value = decimal.Round(dlg.BreakPointValue, 9);
                            else
                                (bandDefGridView.Rows[e.RowIndex].Cells["breakPointCol"] as DataGridViewTextBoxCell).Value = 9999m;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ManagedEventLog.Instance.WriteErrorFromSource(ManagedEventLog.LogSources.MiddleTier,
                                                  "Exception in the bandDefGridView_CellContentClick method of TRLBandDDefTableControl" +
                                                  ex.Message);
            }
            return;
        }

        /// <summary>
        /// Accepts control keys, digits and a '.' only when the text has none yet or the selection
        /// being replaced contains it. Accepted non-control keys other than Backspace are still
        /// blocked once the text is longer than 12 characters; everything else is blocked.
        /// </summary>
        private void bandDefGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsControl(e.KeyChar) || Char.IsDigit(e.KeyChar) ||
                (e.KeyChar == '.'
                 && ((sender as TextBox).Text.IndexOf('.') == -1
                     || (sender as TextBox).SelectedText.IndexOf('.') > -1)))

            {
                e.Handled = ((e.KeyChar != (char)Keys.Back && !Char.IsControl(e.KeyChar) && ((sender as TextBox).Text.Length > 12)));
            }

            else
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Only custom text columns get the numeric key filter; the combo columns' editing controls
        /// are left alone.
        /// </summary>
        private void bandDefGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (bandDefGridView.CurrentCell.OwningColumn is SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn)
            {
                e.Control.KeyPress += bandDefGridView_KeyPress;
            }
        }
        /// <summary>
        /// Logs the failing row and column without changing the event arguments.
        /// </summary>
        private void bandDefGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            ManagedEventLog.Instance.WriteErrorFromSource(ManagedEventLog.LogSources.MiddleTier,
                                                  "Data error in TRLBandDDefTableControl at Row,Column: " + e.RowIndex + "," + e.ColumnIndex);
        }
        /// <summary>
        /// Normalizes a text cell's value. Null or empty becomes 0m. Longer than 12 characters, it
        /// is cut to 12 if a '.' sits at index 1 to 10, otherwise it becomes 9999999999999. For
        /// example, "123.4567890123" becomes "123.45678901", and "1234567890123" becomes
        /// 9999999999999. A value that fails decimal conversion is returned unchanged.
        /// </summary>
        private Object GetValidatedValueonCellEdit(object value, int rowIndex, int colIndex)
        {
            if (bandDefGridView[colIndex, rowIndex] is DataGridViewTextBoxCell)
            {
                if (value != null && value.ToString() != string.Empty)
                {
                    try
                    {
                        if (value.ToString().Length > 12)
                        {
                            if (value.ToString().IndexOf('.') > 0 && value.ToString().IndexOf('.') < 11)
                            {
                                value = value.ToString().Substring(0, 12);
                            }
                            else
                                value = 9999999999999.0;
                        }

                        return GetDecimalValueforTextBoxCell(Convert.ToDecimal(value), bandDefGridView.Columns[colIndex].HeaderText);
                    }
                    catch
                    {
                        return value;
                    }
                }
                return 0m;
            }
            return value;
        }
        /// <summary>
        /// The breakpoint column is recognized by its header text and rounded to 9 places; other
        /// columns pass through unchanged.
        /// </summary>
        private decimal GetDecimalValueforTextBoxCell(decimal val, string colHeader)
        {
            if (colHeader == this.breakPointCol.HeaderText)
            {
                return Decimal.Round(val, 9);
            }
            return val;
        }

        #region Core Property and Mutator/Accessor.

        /// <summary>
        /// Kit id handed to the breakpoint dialog when the calibrator's line type is Microstrip.
        /// </summary>
        public CalKitConst.MicrostripKitId MicrostripKitId
        {
            get { return this._MicrostripKitId; }
            set { this._MicrostripKitId = value; }
        }
        internal decimal CutoffFreqWG
        {
            get { return this._cutoffFreqWG; }
            set { this._cutoffFreqWG = value; }
        }
        internal double StartFreq { get => _startFreq; set => _startFreq = value; }
        internal double StopFreq { get => _stopFreq; set => _stopFreq = value; }
        internal decimal Dielectric { get => _dielectric; set => _dielectric = value; }
        public LRXLineRepresentation LineRep { get => _lineRep; set => _lineRep = value; }

        #endregion

        /// <summary>
        /// Discards edited match models and Match row indices; UpdateControl or a later match-cell
        /// click fills matchDict again.
        /// </summary>
        internal void HandleCancelBtnClick()
        {
            matchDict.Clear();
            matchDevicesSet.Clear();
        }

        /// <summary>
        /// Re-expresses every row's length cell when the representation or dielectric changes. Each
        /// value is turned into a length with the previous representation and oldDielectric, then
        /// shown in the new representation with newDielectric. The default oldDielectric of -1
        /// gives 0 in the test below, so the new dielectric is used for both steps.
        /// </summary>
        internal void SetLineValuebyRepresentation(LRXLineRepresentation tRXLineRepresentation, LRXLineRepresentation prevlineRep, double newDielectric, double oldDielectric = -1)
        {
            try
            {
                ignoreUpdateforDependentDevices = true;
                double value = 0d;
                decimal setVal = 0;
                double length = 0;
                this.LineRep = tRXLineRepresentation;
                if ((oldDielectric + 1) <= Double.Epsilon)
                    oldDielectric = newDielectric;
                // Take care of the device y column header text as well.
                if (tRXLineRepresentation != prevlineRep)
                {
                    // Column titles are changed only when the representation itself changes, not
                    // for a dielectric change alone.
                    SolriFen.Globals.HelperClass.SetHeaderTitleForLRLAndMTRL(bandDefGridView, tRXLineRepresentation, TRXHelper.DEVLENGTHMATCHCOL, TRXHelper.CALDEVCOL_TITLE_EFFLENGTH, TRXHelper.CALDEVCOL_TITLE_DELAY, TRXHelper.CALDEVCOL_TITLE_PHYLENGTH);
                }
                // Every created row is converted, hidden and Match rows included, so their values
                // stay consistent if shown again.
                for (BandNum i = BandNum.band0; (int)i < bandDefGridView.RowCount; i++)
                {
                
                    value = System.Convert.ToDouble(bandDefGridView[TRXHelper.DEVLENGTHMATCHCOL, (int)i].Value)
                        * LRLHelper.GetConversionFactor(prevlineRep, true);
                    HelperClass.SetLRXLineValue(ref length, value, prevlineRep, oldDielectric);
                    setVal = Convert.ToDecimal(HelperClass.GetLRXLineValue(length, tRXLineRepresentation, newDielectric) 
                        * LRLHelper.GetConversionFactor(tRXLineRepresentation, false));
                    bandDefGridView[TRXHelper.DEVLENGTHMATCHCOL, (int)i].Value = setVal;


                }
                ignoreUpdateforDependentDevices = false;
            }
            catch (Exception ex)
            {
                ManagedEventLog.Instance.WriteErrorFromSource(ManagedEventLog.LogSources.MiddleTier,
                                                  "Exception in the SetLineRepresentation method of TRLBandDDefTableControl" + ex.Message);
            }
        }
        /// <summary>
        /// Turns a displayed value in lineRep into a length through SetLRXLineValue, then scales it
        /// by the effective-length output factor; the result is what the breakpoint dialog receives
        /// as a device length.
        /// </summary>
        private double GetLineLengthbyValue(Object value, LRXLineRepresentation lineRep, double dielectric)
        {
            double length = 0;
            double val = System.Convert.ToDouble(value)
                        * LRLHelper.GetConversionFactor(lineRep, true);
            HelperClass.SetLRXLineValue(ref length, val, lineRep, dielectric);
            return length * LRLHelper.GetConversionFactor(LRXLineRepresentation.effLength, false);
        }

        /// <summary>
        /// Delegates display formatting to ParseValue, with 4 decimals for the length column and 9
        /// for the breakpoint column.
        /// </summary>
        private void bandDefGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (bandDefGridView != null)
            {
                decimal setValue = 0;
                if (bandDefGridView.Columns[e.ColumnIndex].Name ==  TRXHelper.DEVLENGTHMATCHCOL)
                {
                    setValue = SolriFen.Globals.HelperClass.ParseValue(e, 4, "Dev Eff. Length/Match",bandDefGridView);

                }
                else if (bandDefGridView.Columns[e.ColumnIndex].Name == "breakPointCol")
                {
                    setValue = SolriFen.Globals.HelperClass.ParseValue(e, 9, "Breakpoint",bandDefGridView);


                }
                
            }
        }
            /// <summary>
            /// Maps a row to its device-list index: row 0 gives 2, row 1 gives 4 and row 4 gives
            /// 10.
            /// </summary>
            private int GetDevListIndex(int rowIndex)
        {
            return 2 * rowIndex + 2;
        }

        /// <summary>
        /// Enum values other than OpenLike and ShortLike leave the cell unchanged.
        /// </summary>
        public void UpdateReflectionType(LRXReflectionTypeUse reflectionType, BandNum bandNum)
        {
            switch (reflectionType)
            {
                case LRXReflectionTypeUse.OpenLike:
                    bandDefGridView["reflectionTypeCol", (int)bandNum].Value = "Open-like";
                    break;
                case LRXReflectionTypeUse.ShortLike:
                    bandDefGridView["reflectionTypeCol", (int)bandNum].Value = "Short-like";
                    break;
            }
        }
        /// <summary>
        /// Clamps to maxRowCount, so 7 with a limit of 5 selects "5". A changed selection shows or
        /// hides rows through numOfBandsComboBox_SelectedIndexChanged.
        /// </summary>
        public void UpdateNumberOfBands(short numBands)
        {
            int i = numBands;
            if (i > maxRowCount)
                numOfBandsComboBox.SelectedItem = maxRowCount.ToString();
            else
                numOfBandsComboBox.SelectedItem = i.ToString();
        }
        /// <summary>
        /// Takes a stored effective length and shows it in the current LineRep, which must be set
        /// beforehand. The cell write raises CellValueChanged, which normalizes the value.
        /// </summary>
        public void UpdateLineLength(BandNum bandNum,decimal value, double dielectric)
        {
            double length = 0;
            AC_MiddleTierPublic.Utilities.HelperClass.SetLRXLineValue(ref length, Convert.ToDouble(value), LRXLineRepresentation.effLength, dielectric);
            decimal setVal = Convert.ToDecimal(HelperClass.GetLRXLineValue(length, LineRep, dielectric) * LRLHelper.GetConversionFactor(LineRep, false));
            bandDefGridView.Rows[(int)bandNum].Cells[TRXHelper.DEVLENGTHMATCHCOL].Value = setVal;
        }
        /// <summary>
        /// Converts Hz to GHz for display, for example 3.2e9 becomes 3.2; band0's disabled cell is
        /// never written.
        /// </summary>
        public void UpdateBreakpointFrequency(BandNum bandNum, double value)
        {
            if(bandNum != BandNum.band0)
            {
                bandDefGridView["breakPointCol", (int)bandNum].Value = (Convert.ToDecimal(value/1e9));
                
            }
        }
        /// <summary>
        /// Writes the Line/Match text for the type. The resulting CellValueChanged updates the
        /// row's Line flag, matchDevicesSet and the reflection choices.
        /// </summary>
        public void UpdateDeviceType(LRXDeviceType value, BandNum bandNum)
        {
            bandDefGridView.Rows[(int)bandNum].Cells[TRXHelper.CALDEVCOL].Value = LRLHelper.GetDevYTypeSel(value);
        }
    }
}

#pragma warning restore 1591
