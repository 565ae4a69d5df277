namespace SolriFen.TablesDialogsComponents.Dialogs.RFCalibration.UserControls
{
    partial class MSSSSetupUserControl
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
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
            this.ShortDefGroupBox = new System.Windows.Forms.GroupBox();
            this.NumberOfShortsComboBox = new System.Windows.Forms.ComboBox();
            this.NumberOfShortsLO = new System.Windows.Forms.Label();
            this.ShortsDefGridView = new System.Windows.Forms.DataGridView();
            this.MatchInfoBtn = new System.Windows.Forms.Button();
            this.UseMatchCheckBox = new System.Windows.Forms.CheckBox();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.customDataGridViewTextBoxColumn1 = new SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn();
            this.customDataGridViewTextBoxColumn2 = new SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn();
            this.customDataGridViewTextBoxColumn3 = new SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn();
            this.customDataGridViewTextBoxColumn4 = new SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn();
            this.optLenSuperWeightChkBox = new System.Windows.Forms.CheckBox();
            this.ShortNumCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OffsetLengthCol = new SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn();
            this.CalKitCol = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.StandardInfoCol = new System.Windows.Forms.DataGridViewButtonColumn();
            this.LossInDBCol = new SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn();
            this.RefFrequencyCol = new SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn();
            this.ShortDefGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ShortsDefGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // ShortDefGroupBox
            // 
            this.ShortDefGroupBox.Controls.Add(this.NumberOfShortsComboBox);
            this.ShortDefGroupBox.Controls.Add(this.NumberOfShortsLO);
            this.ShortDefGroupBox.Controls.Add(this.ShortsDefGridView);
            this.ShortDefGroupBox.Location = new System.Drawing.Point(3, 0);
            this.ShortDefGroupBox.Name = "ShortDefGroupBox";
            this.ShortDefGroupBox.Size = new System.Drawing.Size(755, 324);
            this.ShortDefGroupBox.TabIndex = 26;
            this.ShortDefGroupBox.TabStop = false;
            this.ShortDefGroupBox.Text = "Shorts Definition";
            // 
            // NumberOfShortsComboBox
            // 
            this.NumberOfShortsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.NumberOfShortsComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NumberOfShortsComboBox.FormattingEnabled = true;
            this.NumberOfShortsComboBox.IntegralHeight = false;
            this.NumberOfShortsComboBox.ItemHeight = 13;
            this.NumberOfShortsComboBox.Items.AddRange(new object[] {
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.NumberOfShortsComboBox.Location = new System.Drawing.Point(113, 13);
            this.NumberOfShortsComboBox.Name = "NumberOfShortsComboBox";
            this.NumberOfShortsComboBox.Size = new System.Drawing.Size(55, 21);
            this.NumberOfShortsComboBox.TabIndex = 28;
            this.NumberOfShortsComboBox.SelectedIndexChanged += new System.EventHandler(this.NumberOfShortsForMSSSCalChanged);
            // 
            // NumberOfShortsLO
            // 
            this.NumberOfShortsLO.AutoSize = true;
            this.NumberOfShortsLO.Location = new System.Drawing.Point(15, 16);
            this.NumberOfShortsLO.Name = "NumberOfShortsLO";
            this.NumberOfShortsLO.Size = new System.Drawing.Size(92, 13);
            this.NumberOfShortsLO.TabIndex = 27;
            this.NumberOfShortsLO.Text = "Number of Shorts:";
            // 
            // ShortsDefGridView
            // 
            this.ShortsDefGridView.AllowUserToAddRows = false;
            this.ShortsDefGridView.AllowUserToDeleteRows = false;
            this.ShortsDefGridView.AllowUserToResizeColumns = false;
            this.ShortsDefGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            this.ShortsDefGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ShortsDefGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.ShortsDefGridView.ColumnHeadersHeight = 56;
            this.ShortsDefGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.ShortsDefGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ShortNumCol,
            this.OffsetLengthCol,
            this.CalKitCol,
            this.StandardInfoCol,
            this.LossInDBCol,
            this.RefFrequencyCol});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.ShortsDefGridView.DefaultCellStyle = dataGridViewCellStyle3;
            this.ShortsDefGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.ShortsDefGridView.Location = new System.Drawing.Point(15, 39);
            this.ShortsDefGridView.MultiSelect = false;
            this.ShortsDefGridView.Name = "ShortsDefGridView";
            this.ShortsDefGridView.RowHeadersVisible = false;
            this.ShortsDefGridView.RowHeadersWidth = 42;
            this.ShortsDefGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.ShortsDefGridView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ShortsDefGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ShortsDefGridView.Size = new System.Drawing.Size(727, 280);
            this.ShortsDefGridView.TabIndex = 26;
            this.ShortsDefGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ShortsDefGridView_CellClick);
            this.ShortsDefGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ShortsDefGridView_CellContentClick);
            this.ShortsDefGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.LineDefGridView_CellFormatting);
            this.ShortsDefGridView.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.ShortDefGridView_EditingControlShowing);
            // 
            // MatchInfoBtn
            // 
            this.MatchInfoBtn.Location = new System.Drawing.Point(108, 325);
            this.MatchInfoBtn.Name = "MatchInfoBtn";
            this.MatchInfoBtn.Size = new System.Drawing.Size(90, 27);
            this.MatchInfoBtn.TabIndex = 34;
            this.MatchInfoBtn.Text = "Match Info";
            this.MatchInfoBtn.UseVisualStyleBackColor = true;
            this.MatchInfoBtn.Click += new System.EventHandler(this.MatchInfoBtn_Click);
            // 
            // UseMatchCheckBox
            // 
            this.UseMatchCheckBox.AutoSize = true;
            this.UseMatchCheckBox.Location = new System.Drawing.Point(24, 330);
            this.UseMatchCheckBox.Name = "UseMatchCheckBox";
            this.UseMatchCheckBox.Size = new System.Drawing.Size(78, 17);
            this.UseMatchCheckBox.TabIndex = 33;
            this.UseMatchCheckBox.Text = "Use Match";
            this.UseMatchCheckBox.UseVisualStyleBackColor = true;
            this.UseMatchCheckBox.CheckedChanged += new System.EventHandler(this.UseMatchCheckBox_CheckedChanged);
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewTextBoxColumn1.HeaderText = "Short #";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 45;
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewTextBoxColumn2.HeaderText = "Offset Length (mm)";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Width = 150;
            // 
            // customDataGridViewTextBoxColumn1
            // 
            this.customDataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.customDataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle6;
            this.customDataGridViewTextBoxColumn1.HeaderText = "Loss (dB/mm)";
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
            this.customDataGridViewTextBoxColumn1.MaxInputLength = 12;
            this.customDataGridViewTextBoxColumn1.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.customDataGridViewTextBoxColumn1.Name = "customDataGridViewTextBoxColumn1";
            this.customDataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.customDataGridViewTextBoxColumn1.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.customDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.customDataGridViewTextBoxColumn1.Width = 150;
            // 
            // customDataGridViewTextBoxColumn2
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.customDataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle7;
            this.customDataGridViewTextBoxColumn2.HeaderText = "@Frequency (GHz)";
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
            this.customDataGridViewTextBoxColumn2.Width = 150;
            // 
            // customDataGridViewTextBoxColumn3
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.customDataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle8;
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
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.customDataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle9;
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
            // optLenSuperWeightChkBox
            // 
            this.optLenSuperWeightChkBox.AutoSize = true;
            this.optLenSuperWeightChkBox.Location = new System.Drawing.Point(242, 330);
            this.optLenSuperWeightChkBox.Name = "optLenSuperWeightChkBox";
            this.optLenSuperWeightChkBox.Size = new System.Drawing.Size(210, 17);
            this.optLenSuperWeightChkBox.TabIndex = 35;
            this.optLenSuperWeightChkBox.Text = "Optimal Offset Length Super-Weighting";
            this.optLenSuperWeightChkBox.UseVisualStyleBackColor = true;
            // 
            // ShortNumCol
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ShortNumCol.DefaultCellStyle = dataGridViewCellStyle10;
            this.ShortNumCol.HeaderText = "Short #";
            this.ShortNumCol.Name = "ShortNumCol";
            this.ShortNumCol.ReadOnly = true;
            this.ShortNumCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ShortNumCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ShortNumCol.Width = 45;
            // 
            // OffsetLengthCol
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.OffsetLengthCol.DefaultCellStyle = dataGridViewCellStyle11;
            this.OffsetLengthCol.HeaderText = "Offset Length (mm)";
            this.OffsetLengthCol.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.OffsetLengthCol.MaximumVal = new decimal(new int[] {
            1280523264,
            16,
            0,
            0});
            this.OffsetLengthCol.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.OffsetLengthCol.Name = "OffsetLengthCol";
            this.OffsetLengthCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.OffsetLengthCol.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.OffsetLengthCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.OffsetLengthCol.Width = 150;
            // 
            // CalKitCol
            // 
            this.CalKitCol.HeaderText = "Cal Kit Sel";
            this.CalKitCol.Items.AddRange(new object[] {
            "W1-Conn(F)",
            "0.8 mm-Conn(M)"});
            this.CalKitCol.Name = "CalKitCol";
            this.CalKitCol.Width = 125;
            // 
            // StandardInfoCol
            // 
            this.StandardInfoCol.HeaderText = "Kit Info (Sx is short selected)";
            this.StandardInfoCol.Name = "StandardInfoCol";
            this.StandardInfoCol.Text = "Standard Info";
            // 
            // LossInDBCol
            // 
            this.LossInDBCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.LossInDBCol.DefaultCellStyle = dataGridViewCellStyle12;
            this.LossInDBCol.HeaderText = "Loss (dB/mm)";
            this.LossInDBCol.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.LossInDBCol.MaximumVal = new decimal(new int[] {
            1280523264,
            16,
            0,
            0});
            this.LossInDBCol.MaxInputLength = 12;
            this.LossInDBCol.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.LossInDBCol.Name = "LossInDBCol";
            this.LossInDBCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.LossInDBCol.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.LossInDBCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.LossInDBCol.Width = 150;
            // 
            // RefFrequencyCol
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.RefFrequencyCol.DefaultCellStyle = dataGridViewCellStyle13;
            this.RefFrequencyCol.HeaderText = "@Frequency (GHz)";
            this.RefFrequencyCol.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.RefFrequencyCol.MaximumVal = new decimal(new int[] {
            1280523264,
            16,
            0,
            0});
            this.RefFrequencyCol.MaxInputLength = 12;
            this.RefFrequencyCol.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.RefFrequencyCol.Name = "RefFrequencyCol";
            this.RefFrequencyCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.RefFrequencyCol.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.RefFrequencyCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.RefFrequencyCol.Width = 150;
            // 
            // MSSSSetupUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.optLenSuperWeightChkBox);
            this.Controls.Add(this.MatchInfoBtn);
            this.Controls.Add(this.UseMatchCheckBox);
            this.Controls.Add(this.ShortDefGroupBox);
            this.Name = "MSSSSetupUserControl";
            this.Size = new System.Drawing.Size(768, 358);
            this.ShortDefGroupBox.ResumeLayout(false);
            this.ShortDefGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ShortsDefGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox ShortDefGroupBox;
        private System.Windows.Forms.DataGridView ShortsDefGridView;
        protected System.Windows.Forms.Label NumberOfShortsLO;
        private System.Windows.Forms.ComboBox NumberOfShortsComboBox;
        private SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn customDataGridViewTextBoxColumn1;
        private SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn customDataGridViewTextBoxColumn2;
        private SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn customDataGridViewTextBoxColumn3;
        private SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn customDataGridViewTextBoxColumn4;
        protected System.Windows.Forms.Button MatchInfoBtn;
        private System.Windows.Forms.CheckBox UseMatchCheckBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.CheckBox optLenSuperWeightChkBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn ShortNumCol;
        private SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn OffsetLengthCol;
        private System.Windows.Forms.DataGridViewComboBoxColumn CalKitCol;
        private System.Windows.Forms.DataGridViewButtonColumn StandardInfoCol;
        private SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn LossInDBCol;
        private SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn RefFrequencyCol;
    }
}
