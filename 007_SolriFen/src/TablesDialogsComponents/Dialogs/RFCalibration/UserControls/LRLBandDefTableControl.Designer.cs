namespace SolriFen.TablesDialogsComponents.Dialogs.RFCalibration.UserControls
{
	partial class LRLBandDefTableControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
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
			this.bandDefGridView = new System.Windows.Forms.DataGridView();
			this.numOfBandsComboBox = new System.Windows.Forms.ComboBox();
			this.numberOfBandLOCal = new System.Windows.Forms.Label();
			this.bandDefTableGrpBox = new System.Windows.Forms.GroupBox();
			this.customDataGridViewTextBoxColumn1 = new SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn();
			this.customDataGridViewTextBoxColumn2 = new SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn();
			this.customDataGridViewTextBoxColumn3 = new SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn();
			this.customDataGridViewTextBoxColumn4 = new SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn();
			this.customDataGridViewTextBoxColumn5 = new SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn();
			this.customDataGridViewTextBoxColumn6 = new SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn();
			this.customDataGridViewButtonColumn1 = new SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewButtonColumn();
			this.bandNumCol = new SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn();
			this.calDevXCol = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.deviceXLengthCol = new SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn();
			this.calDevYCol = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.deviceYLengthCol = new SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn();
			this.lossCol = new SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn();
			this.frequencyCol = new SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn();
			this.reflectionTypeCol = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.breakPointCol = new SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn();
			this.breakPointBtnCol = new SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewButtonColumn();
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
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
			this.bandDefGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.bandDefGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.bandDefGridView.ColumnHeadersHeight = 56;
			this.bandDefGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.bandDefGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.bandNumCol,
            this.calDevXCol,
            this.deviceXLengthCol,
            this.calDevYCol,
            this.deviceYLengthCol,
            this.lossCol,
            this.frequencyCol,
            this.reflectionTypeCol,
            this.breakPointCol,
            this.breakPointBtnCol});
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.bandDefGridView.DefaultCellStyle = dataGridViewCellStyle3;
			this.bandDefGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.bandDefGridView.Location = new System.Drawing.Point(9, 53);
			this.bandDefGridView.MultiSelect = false;
			this.bandDefGridView.Name = "bandDefGridView";
			this.bandDefGridView.RowHeadersVisible = false;
			this.bandDefGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.bandDefGridView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.bandDefGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.bandDefGridView.Size = new System.Drawing.Size(877, 246);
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
			this.bandDefTableGrpBox.Controls.Add(this.numOfBandsComboBox);
			this.bandDefTableGrpBox.Location = new System.Drawing.Point(3, 3);
			this.bandDefTableGrpBox.Name = "bandDefTableGrpBox";
			this.bandDefTableGrpBox.Size = new System.Drawing.Size(889, 307);
			this.bandDefTableGrpBox.TabIndex = 0;
			this.bandDefTableGrpBox.TabStop = false;
			this.bandDefTableGrpBox.Text = "Band Definition";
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
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.customDataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle4;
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
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.customDataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle5;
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
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.customDataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle6;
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
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.customDataGridViewTextBoxColumn5.DefaultCellStyle = dataGridViewCellStyle7;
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
			dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.customDataGridViewTextBoxColumn6.DefaultCellStyle = dataGridViewCellStyle8;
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
			// bandNumCol
			// 
			this.bandNumCol.HeaderText = "Band # (Device #)";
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
			// calDevXCol
			// 
			this.calDevXCol.HeaderText = "Cal Device X";
			this.calDevXCol.Name = "calDevXCol";
			this.calDevXCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			// 
			// deviceXLengthCol
			// 
			dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.deviceXLengthCol.DefaultCellStyle = dataGridViewCellStyle9;
			this.deviceXLengthCol.HeaderText = "Device X Eff. Length (mm)";
			this.deviceXLengthCol.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.deviceXLengthCol.MaximumVal = new decimal(new int[] {
            1280523264,
            16,
            0,
            0});
			this.deviceXLengthCol.MaxInputLength = 12;
			this.deviceXLengthCol.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.deviceXLengthCol.Name = "deviceXLengthCol";
			this.deviceXLengthCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.deviceXLengthCol.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.deviceXLengthCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.deviceXLengthCol.Width = 95;
			// 
			// calDevYCol
			// 
			this.calDevYCol.HeaderText = "Cal Device Y";
			this.calDevYCol.Name = "calDevYCol";
			this.calDevYCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			// 
			// deviceYLengthCol
			// 
			dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.deviceYLengthCol.DefaultCellStyle = dataGridViewCellStyle10;
			this.deviceYLengthCol.HeaderText = "Device Y Eff. Length (mm) / Match";
			this.deviceYLengthCol.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.deviceYLengthCol.MaximumVal = new decimal(new int[] {
            1280523264,
            16,
            0,
            0});
			this.deviceYLengthCol.MaxInputLength = 12;
			this.deviceYLengthCol.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.deviceYLengthCol.Name = "deviceYLengthCol";
			this.deviceYLengthCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.deviceYLengthCol.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.deviceYLengthCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.deviceYLengthCol.Width = 95;
			// 
			// lossCol
			// 
			dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.lossCol.DefaultCellStyle = dataGridViewCellStyle11;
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
			this.lossCol.Width = 80;
			// 
			// frequencyCol
			// 
			dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.frequencyCol.DefaultCellStyle = dataGridViewCellStyle12;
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
			this.frequencyCol.Width = 85;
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
			dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.breakPointCol.DefaultCellStyle = dataGridViewCellStyle13;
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
			// LRLBandDefTableControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.numberOfBandLOCal);
			this.Controls.Add(this.bandDefGridView);
			this.Controls.Add(this.bandDefTableGrpBox);
			this.Name = "LRLBandDefTableControl";
			this.Size = new System.Drawing.Size(901, 318);
			((System.ComponentModel.ISupportInitialize)(this.bandDefGridView)).EndInit();
			this.bandDefTableGrpBox.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.DataGridView bandDefGridView;
		private System.Windows.Forms.ComboBox numOfBandsComboBox;
		protected System.Windows.Forms.Label numberOfBandLOCal;
		private System.Windows.Forms.GroupBox bandDefTableGrpBox;
		private SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn customDataGridViewTextBoxColumn1;
		private SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn customDataGridViewTextBoxColumn2;
		private SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn customDataGridViewTextBoxColumn3;
		private SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn customDataGridViewTextBoxColumn4;
		private SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn customDataGridViewTextBoxColumn5;
		private SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn customDataGridViewTextBoxColumn6;
		private SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewButtonColumn customDataGridViewButtonColumn1;
		private SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn bandNumCol;
		private System.Windows.Forms.DataGridViewComboBoxColumn calDevXCol;
		private SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn deviceXLengthCol;
		private System.Windows.Forms.DataGridViewComboBoxColumn calDevYCol;
		private SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn deviceYLengthCol;
		private SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn lossCol;
		private SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn frequencyCol;
		private System.Windows.Forms.DataGridViewComboBoxColumn reflectionTypeCol;
		private SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn breakPointCol;
		private SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewButtonColumn breakPointBtnCol;
	}
}
