/*
 * Shows up to ten transmission line definitions in a grid (effective length, loss and reference
 * frequency), with a combo box that picks how many rows are visible. UpdateControl copies a line
 * subset into the grid, scaling each model value for display, and UpdateMTVariables writes the
 * grid back with the inverse scaling. Changing the combo box runs NumberOfLinesForTRLCalChanged,
 * which shows or hides only the rows between the old and new counts, so currentNumberOfLines must
 * always match the visible row count. SetLineValuebyRepresentation re-expresses the length column
 * when the line representation or dielectric changes. Keystrokes in the editable columns are
 * filtered as they are typed.
 */
using System;
using System.Windows.Forms;
using BrireZo;
using SolriFen.Globals;
using SolriFen.TablesDialogsComponents.Tables;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.Utilities;
namespace SolriFen.TablesDialogsComponents.Dialogs.RFCalibration.UserControls
{
    public class MTRLLineDefTableControl : UserControl
    {
        #region Fields

        private System.Windows.Forms.GroupBox LineDefGroupBox;
        private System.Windows.Forms.DataGridView LineDefGridView;
        protected System.Windows.Forms.Label numberOfLinesTRLCal;
        private System.Windows.Forms.ComboBox numOfLinesComboBox;
        private SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn customDataGridViewTextBoxColumn1;
        private SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn customDataGridViewTextBoxColumn2;
        private SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn customDataGridViewTextBoxColumn3;
        private SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn customDataGridViewTextBoxColumn4;
        private SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn lineNumCol;
        private SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn effectiveLengthCol;
        private SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn lossCol;
        private SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn frequencyCol;

        /// <summary>
        /// Stored only by an initializing UpdateControl call; UpdateMTVariables writes into it, so
        /// that call must come first or it fails on null.
        /// </summary>
        private IMTRLSubSet MTRLSubSet;

        internal IRFCalibrator MTCalibrator;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Cap applied by UpdateNumberOfLines; it matches the last combo item, "10".
        /// </summary>
        private readonly int maxRowCount = 10;

        /// <summary>
        /// Baseline for the visibility change: rows 0 to currentNumberOfLines-1 are treated as
        /// visible. It starts at 2 to match the default combo selection.
        /// </summary>
        private int currentNumberOfLines = 2;

        #endregion

        #region Constructor
        public MTRLLineDefTableControl()
        {
            InitializeComponent();

            // This raises SelectedIndexChanged, but the grid has no rows yet, so the handler
            // returns at once and currentNumberOfLines stays 2.
            numOfLinesComboBox.SelectedItem = "2";
        }
        #endregion

        #region Disposal

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// The grid's columns are lineNumCol, effectiveLengthCol, lossCol and frequencyCol. Their
        /// Name values must equal the MTRLHelper constants, because cells are looked up by column
        /// name.
        /// </summary>
        private void InitializeComponent()
        {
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
            this.LineDefGroupBox = new System.Windows.Forms.GroupBox();
            this.numOfLinesComboBox = new System.Windows.Forms.ComboBox();
            this.numberOfLinesTRLCal = new System.Windows.Forms.Label();
            this.LineDefGridView = new System.Windows.Forms.DataGridView();
            this.customDataGridViewTextBoxColumn1 = new SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn();
            this.customDataGridViewTextBoxColumn2 = new SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn();
            this.customDataGridViewTextBoxColumn3 = new SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn();
            this.customDataGridViewTextBoxColumn4 = new SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn();
            this.lineNumCol = new SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn();
            this.effectiveLengthCol = new SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn();
            this.lossCol = new SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn();
            this.frequencyCol = new SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn();
            this.LineDefGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LineDefGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // LineDefGroupBox
            // 
            this.LineDefGroupBox.Controls.Add(this.numOfLinesComboBox);
            this.LineDefGroupBox.Controls.Add(this.numberOfLinesTRLCal);
            this.LineDefGroupBox.Controls.Add(this.LineDefGridView);
            this.LineDefGroupBox.Location = new System.Drawing.Point(3, 0);
            this.LineDefGroupBox.Name = "LineDefGroupBox";
            this.LineDefGroupBox.Size = new System.Drawing.Size(812, 297);
            this.LineDefGroupBox.TabIndex = 26;
            this.LineDefGroupBox.TabStop = false;
            this.LineDefGroupBox.Text = "Line Definition";
            // 
            // numOfLinesComboBox
            // 
            this.numOfLinesComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.numOfLinesComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numOfLinesComboBox.FormattingEnabled = true;
            this.numOfLinesComboBox.IntegralHeight = false;
            this.numOfLinesComboBox.ItemHeight = 13;
            this.numOfLinesComboBox.Items.AddRange(new object[] {
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.numOfLinesComboBox.Location = new System.Drawing.Point(113, 19);
            this.numOfLinesComboBox.Name = "numOfLinesComboBox";
            this.numOfLinesComboBox.Size = new System.Drawing.Size(55, 21);
            this.numOfLinesComboBox.TabIndex = 28;
            this.numOfLinesComboBox.SelectedIndexChanged += new System.EventHandler(this.NumberOfLinesForTRLCalChanged);
            // 
            // numberOfLinesTRLCal
            // 
            this.numberOfLinesTRLCal.AutoSize = true;
            this.numberOfLinesTRLCal.Location = new System.Drawing.Point(15, 22);
            this.numberOfLinesTRLCal.Name = "numberOfLinesTRLCal";
            this.numberOfLinesTRLCal.Size = new System.Drawing.Size(87, 13);
            this.numberOfLinesTRLCal.TabIndex = 27;
            this.numberOfLinesTRLCal.Text = "Number of Lines:";
            // 
            // LineDefGridView
            // 
            this.LineDefGridView.AllowUserToAddRows = false;
            this.LineDefGridView.AllowUserToDeleteRows = false;
            this.LineDefGridView.AllowUserToResizeColumns = false;
            this.LineDefGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            this.LineDefGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.LineDefGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.LineDefGridView.ColumnHeadersHeight = 56;
            this.LineDefGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.LineDefGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.lineNumCol,
            this.effectiveLengthCol,
            this.lossCol,
            this.frequencyCol});
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.LineDefGridView.DefaultCellStyle = dataGridViewCellStyle7;
            this.LineDefGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.LineDefGridView.Location = new System.Drawing.Point(6, 46);
            this.LineDefGridView.MultiSelect = false;
            this.LineDefGridView.Name = "LineDefGridView";
            this.LineDefGridView.RowHeadersVisible = false;
            this.LineDefGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.LineDefGridView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.LineDefGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.LineDefGridView.Size = new System.Drawing.Size(803, 246);
            this.LineDefGridView.TabIndex = 26;
            this.LineDefGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.LineDefGridView_CellFormatting);
            this.LineDefGridView.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.LineDefGridView_EditingControlShowing);
            // 
            // customDataGridViewTextBoxColumn1
            // 
            this.customDataGridViewTextBoxColumn1.HeaderText = "Line #";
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
            this.customDataGridViewTextBoxColumn1.Width = 200;
            // 
            // customDataGridViewTextBoxColumn2
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.customDataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle8;
            this.customDataGridViewTextBoxColumn2.HeaderText = "Eff. Length (mm)";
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
            this.customDataGridViewTextBoxColumn2.MaxInputLength = 12;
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
            this.customDataGridViewTextBoxColumn2.Width = 200;
            // 
            // customDataGridViewTextBoxColumn3
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.customDataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle9;
            this.customDataGridViewTextBoxColumn3.HeaderText = "Loss (dB/mm)";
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
            this.customDataGridViewTextBoxColumn3.MaxInputLength = 12;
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
            this.customDataGridViewTextBoxColumn3.Width = 200;
            // 
            // customDataGridViewTextBoxColumn4
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.customDataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle10;
            this.customDataGridViewTextBoxColumn4.HeaderText = "@Frequency (GHz)";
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
            this.customDataGridViewTextBoxColumn4.MaxInputLength = 12;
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
            this.customDataGridViewTextBoxColumn4.Width = 200;
            // 
            // lineNumCol
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.lineNumCol.DefaultCellStyle = dataGridViewCellStyle11;
            this.lineNumCol.HeaderText = "Line #";
            this.lineNumCol.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.lineNumCol.MaximumVal = new decimal(new int[] {
            1280523264,
            16,
            0,
            0});
            this.lineNumCol.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.lineNumCol.Name = "lineNumCol";
            this.lineNumCol.ReadOnly = true;
            this.lineNumCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.lineNumCol.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.lineNumCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.lineNumCol.Width = 200;
            // 
            // effectiveLengthCol
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.effectiveLengthCol.DefaultCellStyle = dataGridViewCellStyle12;
            this.effectiveLengthCol.HeaderText = "Eff. Length (mm)";
            this.effectiveLengthCol.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.effectiveLengthCol.MaximumVal = new decimal(new int[] {
            1280523264,
            16,
            0,
            0});
            this.effectiveLengthCol.MaxInputLength = 12;
            this.effectiveLengthCol.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.effectiveLengthCol.Name = "effectiveLengthCol";
            this.effectiveLengthCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.effectiveLengthCol.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.effectiveLengthCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.effectiveLengthCol.Width = 200;
            // 
            // lossCol
            // 
            this.lossCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.lossCol.DefaultCellStyle = dataGridViewCellStyle13;
            this.lossCol.HeaderText = "Loss (dB/mm)";
            this.lossCol.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.lossCol.MaximumVal = new decimal(new int[] {
            1280523264,
            16,
            0,
            0});
            this.lossCol.MaxInputLength = 12;
            this.lossCol.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.lossCol.Name = "lossCol";
            this.lossCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.lossCol.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.lossCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.lossCol.Width = 200;
            // 
            // frequencyCol
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.frequencyCol.DefaultCellStyle = dataGridViewCellStyle14;
            this.frequencyCol.HeaderText = "@Frequency (GHz)";
            this.frequencyCol.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.frequencyCol.MaximumVal = new decimal(new int[] {
            1280523264,
            16,
            0,
            0});
            this.frequencyCol.MaxInputLength = 12;
            this.frequencyCol.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.frequencyCol.Name = "frequencyCol";
            this.frequencyCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.frequencyCol.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.frequencyCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.frequencyCol.Width = 200;
            // 
            // MTRLLineDefTableControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.LineDefGroupBox);
            this.Name = "MTRLLineDefTableControl";
            this.Size = new System.Drawing.Size(815, 298);
            this.LineDefGroupBox.ResumeLayout(false);
            this.LineDefGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LineDefGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region Public & Protected Methods

        /// <summary>
        /// Retrieves the Grid View.
        /// </summary>
        /// <returns>DataGridView object.</returns>
        public DataGridView GetGridView()
        {
            return this.LineDefGridView;
        }

        public string GetNumberLinesForTRLCal()
        {
            // Throws NullReferenceException if nothing is selected. The constructor selects "2",
            // so a selection normally exists.
            return this.numOfLinesComboBox.SelectedItem.ToString();
        }

        public void ChangeNumberOfLines(string numberOfLines)
        {
            // Selecting a different item raises the change handler, which updates row visibility.
            this.numOfLinesComboBox.SelectedItem = numberOfLines;
        }

        private void NumberOfLinesForTRLCalChanged(object sender, EventArgs e)
        {
            // Shows or hides only the rows between the old and new counts. For example, going from
            // 3 to 5 makes rows 3 and 4 visible; going from 5 to 2 hides rows 4, 3 and 2. The grid
            // must hold at least as many rows as the chosen count.
            int numOfLines = int.Parse(GetNumberLinesForTRLCal()); // new number of lines
            if (this.LineDefGridView.RowCount > 0)
            {
                if (numOfLines > this.currentNumberOfLines)
                {
                    for (int deltaCounter = 0;
                         deltaCounter < numOfLines - this.currentNumberOfLines;
                         deltaCounter++)
                    {
                        this.LineDefGridView.Rows[this.currentNumberOfLines + deltaCounter].Visible = true;
                    }
                }
                else if (numOfLines < this.currentNumberOfLines)
                {
                    for (int deltaCounter = 0;
                         deltaCounter < this.currentNumberOfLines - numOfLines;
                         deltaCounter++)
                    {
                        this.LineDefGridView.Rows[this.currentNumberOfLines - deltaCounter - 1].Visible = false;
                    }
                }

                // Updated only when rows exist. With an empty grid the baseline keeps its old
                // value even though the combo shows the new count.
                this.currentNumberOfLines = numOfLines;
            }
        }

        /// <summary>
        /// With isInitialization false, only the grid is refreshed from the passed subset, and the
        /// stored subset, calibrator and frequencies keep their earlier values. The enum's integer
        /// value is used directly as the row index, so the subset needs a device for every grid row
        /// from startLineInd on, hidden rows included.
        /// </summary>
        internal void UpdateControl(IMTRLSubSet mtrlSubSet, IRFCalibrator rfCal,
                                    double startFreq, double stopFreq,
                                    bool isInitialization = true, LRXDevicesNum startLineInd = LRXDevicesNum.LRXDEVICE_1)
        {
            if (isInitialization)
            {
                this.MTRLSubSet = mtrlSubSet;
                this.MTCalibrator = rfCal;
                this.StartFreq = startFreq;
                this.StopFreq = stopFreq;
            }

            // Run before filling values so the visible row count follows the subset's line count.
            this.UpdateNumberOfLines(mtrlSubSet.NumLines);

            // update the startLineInd line & the rest in a RF Calibration window
            for (LRXDevicesNum lrxDevicesNum = startLineInd; (int) lrxDevicesNum < this.LineDefGridView.RowCount; lrxDevicesNum++)
            {
                this.UpdateLineLength(this.GetLineLength(mtrlSubSet, lrxDevicesNum), lrxDevicesNum);
                this.UpdateLineLoss(this.GetLineLoss(mtrlSubSet, lrxDevicesNum), lrxDevicesNum);
                this.UpdateLineRefFrequency(this.GetRefFreq(mtrlSubSet, lrxDevicesNum), lrxDevicesNum);
            }
        }

        #region  LRL-TRL-CAL dependency methods
        /// <summary>
        /// For each grid row, the length cell is scaled by the previous representation's factor and
        /// stored through SetLRXLineValue using the new dielectric. GetLRXLineValue then
        /// re-expresses it in the new representation, scaled for display. The header is retitled
        /// first. Any exception is logged, and rows converted before the failure keep their new
        /// values.
        /// </summary>
        internal void SetLineValuebyRepresentation(LRXLineRepresentation lRXLineRepresentation, LRXLineRepresentation prevlineRep, double newDielectric)
        {
            try
            {
                double convertedLineValue = 0;
                decimal effectiveLengthValue = 0;
                double mtLineLengthValue = 0;

                SolriFen.Globals.HelperClass.SetHeaderTitleForLRLAndMTRL(this.LineDefGridView, lRXLineRepresentation,
                                                          MTRLHelper.EFFLENCOL, MTRLHelper.LENGTHCOL_TITLE_EFFLEN,
                                                          MTRLHelper.LENGTHCOL_TITLE_DELAY,
                                                          MTRLHelper.LENGTHCOL_TITLE_PHYLEN);

                // BandNum is used only as a row counter, so every grid row is converted, visible
                // or not.
                for (BandNum bandNumber = BandNum.BAND1; (int) bandNumber < this.LineDefGridView.RowCount; bandNumber += 1)
                {
                      mtLineLengthValue = Convert.ToDouble(this.LineDefGridView[MTRLHelper.EFFLENCOL, (int)bandNumber].Value) * LRLHelper.GetConversionFactor(prevlineRep, true);
                      AC_MiddleTierPublic.Utilities.HelperClass.SetLRXLineValue(ref convertedLineValue, mtLineLengthValue, prevlineRep, newDielectric);
                      effectiveLengthValue = Convert.ToDecimal(AC_MiddleTierPublic.Utilities.HelperClass.GetLRXLineValue(convertedLineValue, lRXLineRepresentation, newDielectric) * LRLHelper.GetConversionFactor(lRXLineRepresentation, false));
                      this.LineDefGridView[MTRLHelper.EFFLENCOL, (int)bandNumber].Value = effectiveLengthValue;
                }

            }
            catch(Exception ex)
            {
                ManagedEventLog.Instance.WriteErrorFromSource(ManagedEventLog.LogSources.APP_GUI_MAIN, "Exception in the SetLineRepresentation method of MTRLineDefTableControl" + ex.ToString());
            }
        }
        #endregion

        #endregion

        #region Private methods

        private void LineDefGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (this.LineDefGridView != null)
            {
                decimal value = new decimal(0);

                // Each editable column passes ParseValue its own precision and label: 4 for
                // length, 6 for loss and 9 for frequency. The line number column is left
                // untouched.
                if (this.LineDefGridView.Columns[e.ColumnIndex].Name == MTRLHelper.EFFLENCOL)
                {
                    value = SolriFen.Globals.HelperClass.ParseValue(e, 4, "Eff. Length", this.LineDefGridView);
                }
                else if (this.LineDefGridView.Columns[e.ColumnIndex].Name == MTRLHelper.LOSSCOL)
                {
                    value = SolriFen.Globals.HelperClass.ParseValue(e, 6, "Loss", this.LineDefGridView);
                }
                else if (this.LineDefGridView.Columns[e.ColumnIndex].Name == MTRLHelper.FREQCOL)
                {
                    value = SolriFen.Globals.HelperClass.ParseValue(e, 9, "Ref. Frequency", this.LineDefGridView);
                }
            }
        }

        /// <summary>
        /// Writes all ten rows whatever the visible count, so the grid must have ten rows. Loss is
        /// multiplied by 1000 and frequency by 1e9, the inverse of GetLineLoss and GetRefFreq. For
        /// example, a frequency cell of 1.5 stores 1.5e9, which GetRefFreq shows again as 1.5.
        /// </summary>
        internal void UpdateMTVariables(LRXLineRepresentation mtrlLineRep, double dielectric)
        {
            // Parsed from the combo text, which is always one of "2" to "10".
            this.MTRLSubSet.NumLines = short.Parse(this.numOfLinesComboBox.SelectedItem.ToString());
            double tempLineLength = 0;
            for (LRXDevicesNum i = LRXDevicesNum.LRXDEVICE_1; (int)i < 10; i++)
            {
                // Same conversion as the first half of SetLineValuebyRepresentation. The displayed
                // value times the input factor becomes the stored length through the given
                // representation and dielectric.
                AC_MiddleTierPublic.Utilities.HelperClass.SetLRXLineValue(ref tempLineLength, Convert.ToDouble(this.LineDefGridView.Rows[(int) i].Cells[MTRLHelper.EFFLENCOL].Value) * LRLHelper.GetConversionFactor(mtrlLineRep, true), mtrlLineRep, dielectric);
                ((ILineReflectCalLineModel)this.MTRLSubSet.MTRLDevice[i].LineModel).Length = tempLineLength;
                this.MTRLSubSet.MTRLDevice[i].LineModel.LineLoss = Convert.ToDouble(this.LineDefGridView.Rows[(int) i].Cells[MTRLHelper.LOSSCOL].Value) * 1000;
                this.MTRLSubSet.MTRLDevice[i].LineModel.RefFrequency = Convert.ToDouble(this.LineDefGridView.Rows[(int) i].Cells[MTRLHelper.FREQCOL].Value) * 1e9;
            }
        }

        protected decimal GetLineLength(IMTRLSubSet mtrlSubSet, LRXDevicesNum deviceNum)
        {
            // Model length is multiplied by 1000 for display, so 0.0125 shows as 12.5.
            // Convert.ToDecimal throws OverflowException for NaN, infinity or values outside the
            // decimal range. The same holds for the two getters below.
            return Convert.ToDecimal(((ILineReflectCalLineModel) mtrlSubSet.MTRLDevice[deviceNum].LineModel).Length *
                                     1000);
        }

        protected decimal GetLineLoss(IMTRLSubSet mtrlSubSet, LRXDevicesNum deviceNum)
        {
            // Inverse of the 1000 factor in UpdateMTVariables; a stored loss of 2 shows as 0.002.
            return Convert.ToDecimal(mtrlSubSet.MTRLDevice[deviceNum].LineModel.LineLoss / 1000);
        }

        protected decimal GetRefFreq(IMTRLSubSet mtrlSubSet, LRXDevicesNum deviceNum)
        {
            return Convert.ToDecimal(mtrlSubSet.MTRLDevice[deviceNum].LineModel.RefFrequency / 1e9);
        }

        private void lineDefGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts control keys, digits and one period. A period is refused if the text already
            // has one, unless the current selection contains that period and will be replaced. For
            // example, with "12.5" typing '.' is rejected, but with ".5" selected it is accepted.
            // A minus sign is always rejected. Printable keys are refused once the text is longer
            // than 12 characters.
            bool isAllowed = (char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || e.KeyChar == '.')
                && (e.KeyChar != '.' || (sender as TextBox).Text.IndexOf('.') <= -1 || (sender as TextBox).SelectedText.IndexOf('.') > -1)
                && (e.KeyChar == '\b' || char.IsControl(e.KeyChar) || (sender as TextBox).Text.Length <= 12);
            if (!isAllowed)
            {
                e.Handled = true;
            }
        }

        private void LineDefGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only CustomDataGridViewTextBoxColumn cells get the filter; all four grid columns are
            // that type.
            if (this.LineDefGridView.CurrentCell.OwningColumn is CustomDataGridViewTextBoxColumn)
            {
                e.Control.KeyPress += new KeyPressEventHandler(this.lineDefGridView_KeyPress);
            }
        }

        /// <summary>
        /// Updates the number of lines.
        /// </summary>
        /// <param name="numLines">The number of Lines.</param>
        public void UpdateNumberOfLines(short numLines)
        {
            // Counts above 10 are clamped, so 12 selects "10". Selecting a different item raises
            // the visibility handler.
            int numOfLines = numLines;
            if (numOfLines > this.maxRowCount)
                this.numOfLinesComboBox.SelectedItem = maxRowCount.ToString();
            else
                this.numOfLinesComboBox.SelectedItem = numOfLines.ToString();
        }
        /// <summary>
        /// Updates the line loss.
        /// </summary>
        /// <param name="loss">Input from UI.</param>
        /// <param name="deviceNum">LRX Row.</param>
        public void UpdateLineLoss(decimal loss, LRXDevicesNum deviceNum)
        {
            // The enum's integer value is the row index, so that row must exist or the indexer
            // throws.
            this.LineDefGridView.Rows[(int)deviceNum].Cells[MTRLHelper.LOSSCOL].Value = loss;
        }
        /// <summary>
        /// Updates the line ref frequency.
        /// </summary>
        /// <param name="refFreq">Input from UI.</param>
        /// <param name="deviceNum">LRX Row.</param>
        public void UpdateLineRefFrequency(decimal refFreq, LRXDevicesNum deviceNum)
        {
            this.LineDefGridView.Rows[(int)deviceNum].Cells[MTRLHelper.FREQCOL].Value = refFreq;
        }
        /// <summary>
        /// Updates the line length.
        /// </summary>
        /// <param name="length">Input from UI.</param>
        /// <param name="deviceNum">LRX Row.</param>
        public void UpdateLineLength(decimal length, LRXDevicesNum deviceNum)
        {
            this.LineDefGridView.Rows[(int)deviceNum].Cells[MTRLHelper.EFFLENCOL].Value = length;
        }

        #endregion

        #region Nested Type: MTRLHelper

        /// <summary>
        /// The column name strings must match the Name values set in InitializeComponent. The three
        /// titles are the header texts passed to SetHeaderTitleForLRLAndMTRL for the length column.
        /// </summary>
        public static class MTRLHelper
        {
            #region Fields

            public static readonly string LINENUMCOL = "lineNumCol";
            public static readonly string EFFLENCOL = "effectiveLengthCol";
            public static readonly string LOSSCOL = "lossCol";
            public static readonly string FREQCOL = "frequencyCol";

            public static readonly string LENGTHCOL_TITLE_DELAY = "Delay (ps)";
            public static readonly string LENGTHCOL_TITLE_EFFLEN = "Eff. Length (mm)";
            public static readonly string LENGTHCOL_TITLE_PHYLEN = "Phy. Length (mm)";

            #endregion
        }

        #endregion

        #region Events

        public event EventHandler UpdateLineSpecificParams;

        #endregion

        #region Properties
        public TransmissionPort SelectedPort { get; set; }
        internal decimal Dielectric { get; set; }
        internal decimal CutoffFreqWG { get; set; }
        /// <summary>
        /// StartFreq and StopFreq are set only when UpdateControl runs with isInitialization true.
        /// </summary>
        internal double StartFreq { get; set; }
        internal double StopFreq { get; set; }
        #endregion
    }
}
