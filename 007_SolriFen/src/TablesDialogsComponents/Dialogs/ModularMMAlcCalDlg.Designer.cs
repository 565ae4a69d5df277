namespace SolriFen.TablesDialogsComponents.Dialogs
{
    partial class ModularMMAlcCalDlg
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModularMMAlcCalDlg));
            this.valuePanel = new System.Windows.Forms.Panel();
            this.tablePanel = new System.Windows.Forms.Panel();
            this.tableGrid = new SolriFen.TablesDialogsComponents.Tables.BaseDGV();
            this.FreqColumn = new SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn();
            this.PowerColumn = new SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn();
            this.textBoxPanel = new System.Windows.Forms.Panel();
            this.textBoxToolStrip1 = new SolriFen.TextBoxComponents.TextBoxToolStrip();
            this.portSelectionGrpBox = new System.Windows.Forms.GroupBox();
            this.port4Sel = new System.Windows.Forms.RadioButton();
            this.port3Sel = new System.Windows.Forms.RadioButton();
            this.port2Sel = new System.Windows.Forms.RadioButton();
            this.port1Sel = new System.Windows.Forms.RadioButton();
            this.instrTxtBox = new System.Windows.Forms.RichTextBox();
            this.numberOfEntriesPE = new System.Windows.Forms.NumericUpDown();
            this.numberOfEntriesGrpBox = new System.Windows.Forms.GroupBox();
            this.sourceLevelingGrpBox = new System.Windows.Forms.GroupBox();
            this.rfSelectBtn = new System.Windows.Forms.RadioButton();
            this.ifSelBtn = new System.Windows.Forms.RadioButton();
            this.modeSelGrpBox = new System.Windows.Forms.GroupBox();
            this.defaultSelBtn = new System.Windows.Forms.RadioButton();
            this.customSelBtn = new System.Windows.Forms.RadioButton();
            this.moduleSelGrpBox = new System.Windows.Forms.GroupBox();
            this.moduleTypeTxtBox = new System.Windows.Forms.RichTextBox();
            this.modulePwrTxtBox = new System.Windows.Forms.RichTextBox();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.valuePanel.SuspendLayout();
            this.tablePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tableGrid)).BeginInit();
            this.textBoxPanel.SuspendLayout();
            this.portSelectionGrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numberOfEntriesPE)).BeginInit();
            this.numberOfEntriesGrpBox.SuspendLayout();
            this.sourceLevelingGrpBox.SuspendLayout();
            this.modeSelGrpBox.SuspendLayout();
            this.moduleSelGrpBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // startCalButton
            // 
            this.startCalButton.Location = new System.Drawing.Point(161, 542);
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(430, 542);
            // 
            // abortCalButton
            // 
            this.abortCalButton.Location = new System.Drawing.Point(242, 542);
            // 
            // calStatusLabel
            // 
            this.calStatusLabel.Location = new System.Drawing.Point(105, 521);
            // 
            // percentageLabel
            // 
            this.percentageLabel.Location = new System.Drawing.Point(527, 470);
            // 
            // calProgressBar
            // 
            this.calProgressBar.Location = new System.Drawing.Point(108, 492);
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.sourceLevelingGrpBox);
            this.scrollablePanel.Controls.Add(this.moduleSelGrpBox);
            this.scrollablePanel.Controls.Add(this.modeSelGrpBox);
            this.scrollablePanel.Controls.Add(this.numberOfEntriesGrpBox);
            this.scrollablePanel.Controls.Add(this.instrTxtBox);
            this.scrollablePanel.Controls.Add(this.portSelectionGrpBox);
            this.scrollablePanel.Controls.Add(this.valuePanel);
            this.scrollablePanel.Size = new System.Drawing.Size(636, 578);
            this.scrollablePanel.Controls.SetChildIndex(this.startCalButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.calProgressBar, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.percentageLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.calStatusLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.abortCalButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.closeButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.valuePanel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.portSelectionGrpBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.instrTxtBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.numberOfEntriesGrpBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.sourceLevelingGrpBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.numberOfEntriesGrpBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.modeSelGrpBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.moduleSelGrpBox, 0);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(636, 578);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(636, 603);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // valuePanel
            // 
            this.valuePanel.Controls.Add(this.tablePanel);
            this.valuePanel.Controls.Add(this.textBoxPanel);
            this.valuePanel.Location = new System.Drawing.Point(25, 276);
            this.valuePanel.Name = "valuePanel";
            this.valuePanel.Size = new System.Drawing.Size(579, 210);
            this.valuePanel.TabIndex = 8;
            // 
            // tablePanel
            // 
            this.tablePanel.Controls.Add(this.tableGrid);
            this.tablePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel.Location = new System.Drawing.Point(0, 32);
            this.tablePanel.Name = "tablePanel";
            this.tablePanel.Size = new System.Drawing.Size(579, 178);
            this.tablePanel.TabIndex = 1;
            // 
            // tableGrid
            // 
            this.tableGrid.AllowUserToAddRows = false;
            this.tableGrid.AllowUserToDeleteRows = false;
            this.tableGrid.AllowUserToResizeColumns = false;
            this.tableGrid.AllowUserToResizeRows = false;
            this.tableGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.tableGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FreqColumn,
            this.PowerColumn});
            this.tableGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableGrid.InEditMode = false;
            this.tableGrid.InitialRowCount = 0;
            this.tableGrid.Location = new System.Drawing.Point(0, 0);
            this.tableGrid.MultiSelect = false;
            this.tableGrid.Name = "tableGrid";
            this.tableGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.tableGrid.ShowEditingIcon = false;
            this.tableGrid.Size = new System.Drawing.Size(579, 178);
            this.tableGrid.TabIndex = 0;
            this.tableGrid.Visible = false;
            this.tableGrid.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.tableGrid_CellEnter);
            // 
            // FreqColumn
            // 
            this.FreqColumn.HeaderText = "Frequency";
            this.FreqColumn.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.FreqColumn.MaximumVal = new decimal(new int[] {
            1280523264,
            16,
            0,
            0});
            this.FreqColumn.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.FreqColumn.MinimumWidth = 25;
            this.FreqColumn.Name = "FreqColumn";
            this.FreqColumn.ReadOnly = true;
            this.FreqColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.FreqColumn.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.FreqColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FreqColumn.Width = 300;
            // 
            // PowerColumn
            // 
            this.PowerColumn.HeaderText = "Power (dBm)";
            this.PowerColumn.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.PowerColumn.MaximumVal = new decimal(new int[] {
            1280523264,
            16,
            0,
            0});
            this.PowerColumn.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.PowerColumn.Name = "PowerColumn";
            this.PowerColumn.ReadOnly = true;
            this.PowerColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.PowerColumn.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.PowerColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PowerColumn.Width = 235;
            // 
            // textBoxPanel
            // 
            this.textBoxPanel.Controls.Add(this.textBoxToolStrip1);
            this.textBoxPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxPanel.Location = new System.Drawing.Point(0, 0);
            this.textBoxPanel.Name = "textBoxPanel";
            this.textBoxPanel.Size = new System.Drawing.Size(579, 32);
            this.textBoxPanel.TabIndex = 0;
            // 
            // textBoxToolStrip1
            // 
            this.textBoxToolStrip1.Controller = null;
            this.textBoxToolStrip1.DecimalPlaces = 2;
            this.textBoxToolStrip1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.textBoxToolStrip1.KeyBoardFilter = null;
            this.textBoxToolStrip1.Label = "";
            this.textBoxToolStrip1.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.textBoxToolStrip1.Location = new System.Drawing.Point(0, 0);
            this.textBoxToolStrip1.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            65536});
            this.textBoxToolStrip1.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            65536});
            this.textBoxToolStrip1.MinimumSize = new System.Drawing.Size(0, 35);
            this.textBoxToolStrip1.Name = "textBoxToolStrip1";
            this.textBoxToolStrip1.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBoxToolStrip1.ParamLabel = null;
            this.textBoxToolStrip1.ShowCloseButton = false;
            this.textBoxToolStrip1.Size = new System.Drawing.Size(579, 35);
            this.textBoxToolStrip1.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.textBoxToolStrip1.Stretch = true;
            this.textBoxToolStrip1.TabIndex = 0;
            this.textBoxToolStrip1.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.IDENTITY;
            this.textBoxToolStrip1.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.POWER;
            this.textBoxToolStrip1.Text = "textBoxToolStrip1";
            this.textBoxToolStrip1.Visible = false;
            // 
            // portSelectionGrpBox
            // 
            this.portSelectionGrpBox.Controls.Add(this.port4Sel);
            this.portSelectionGrpBox.Controls.Add(this.port3Sel);
            this.portSelectionGrpBox.Controls.Add(this.port2Sel);
            this.portSelectionGrpBox.Controls.Add(this.port1Sel);
            this.portSelectionGrpBox.Location = new System.Drawing.Point(173, 174);
            this.portSelectionGrpBox.Name = "portSelectionGrpBox";
            this.portSelectionGrpBox.Size = new System.Drawing.Size(291, 40);
            this.portSelectionGrpBox.TabIndex = 9;
            this.portSelectionGrpBox.TabStop = false;
            this.portSelectionGrpBox.Text = "Select Port";
            // 
            // port4Sel
            // 
            this.port4Sel.AutoSize = true;
            this.port4Sel.Location = new System.Drawing.Point(235, 16);
            this.port4Sel.Name = "port4Sel";
            this.port4Sel.Size = new System.Drawing.Size(53, 17);
            this.port4Sel.TabIndex = 3;
            this.port4Sel.Text = "Port 4";
            this.port4Sel.UseVisualStyleBackColor = true;
            // 
            // port3Sel
            // 
            this.port3Sel.AutoSize = true;
            this.port3Sel.Checked = true;
            this.port3Sel.Location = new System.Drawing.Point(163, 16);
            this.port3Sel.Name = "port3Sel";
            this.port3Sel.Size = new System.Drawing.Size(53, 17);
            this.port3Sel.TabIndex = 2;
            this.port3Sel.TabStop = true;
            this.port3Sel.Text = "Port 3";
            this.port3Sel.UseVisualStyleBackColor = true;
            // 
            // port2Sel
            // 
            this.port2Sel.AutoSize = true;
            this.port2Sel.Location = new System.Drawing.Point(91, 16);
            this.port2Sel.Name = "port2Sel";
            this.port2Sel.Size = new System.Drawing.Size(53, 17);
            this.port2Sel.TabIndex = 1;
            this.port2Sel.Text = "Port 2";
            this.port2Sel.UseVisualStyleBackColor = true;
            this.port2Sel.CheckedChanged += new System.EventHandler(this.portSel_CheckedChanged);
            // 
            // port1Sel
            // 
            this.port1Sel.AutoSize = true;
            this.port1Sel.Checked = true;
            this.port1Sel.Location = new System.Drawing.Point(19, 16);
            this.port1Sel.Name = "port1Sel";
            this.port1Sel.Size = new System.Drawing.Size(53, 17);
            this.port1Sel.TabIndex = 0;
            this.port1Sel.TabStop = true;
            this.port1Sel.Text = "Port 1";
            this.port1Sel.UseVisualStyleBackColor = true;
            this.port1Sel.CheckedChanged += new System.EventHandler(this.portSel_CheckedChanged);
            // 
            // instrTxtBox
            // 
            this.instrTxtBox.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.instrTxtBox.Location = new System.Drawing.Point(25, 3);
            this.instrTxtBox.Name = "instrTxtBox";
            this.instrTxtBox.ReadOnly = true;
            this.instrTxtBox.Size = new System.Drawing.Size(579, 165);
            this.instrTxtBox.TabIndex = 10;
            this.instrTxtBox.Text = resources.GetString("instrTxtBox.Text");
            // 
            // numberOfEntriesPE
            // 
            this.numberOfEntriesPE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numberOfEntriesPE.Location = new System.Drawing.Point(3, 16);
            this.numberOfEntriesPE.Maximum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.numberOfEntriesPE.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numberOfEntriesPE.Name = "numberOfEntriesPE";
            this.numberOfEntriesPE.Size = new System.Drawing.Size(87, 20);
            this.numberOfEntriesPE.TabIndex = 0;
            this.numberOfEntriesPE.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numberOfEntriesPE.ValueChanged += new System.EventHandler(this.numberOfEntriesPE_ValueChanged);
            // 
            // numberOfEntriesGrpBox
            // 
            this.numberOfEntriesGrpBox.Controls.Add(this.numberOfEntriesPE);
            this.numberOfEntriesGrpBox.Location = new System.Drawing.Point(511, 220);
            this.numberOfEntriesGrpBox.Name = "numberOfEntriesGrpBox";
            this.numberOfEntriesGrpBox.Size = new System.Drawing.Size(93, 50);
            this.numberOfEntriesGrpBox.TabIndex = 12;
            this.numberOfEntriesGrpBox.TabStop = false;
            this.numberOfEntriesGrpBox.Text = "# of Entries";
            // 
            // sourceLevelingGrpBox
            // 
            this.sourceLevelingGrpBox.Controls.Add(this.rfSelectBtn);
            this.sourceLevelingGrpBox.Controls.Add(this.ifSelBtn);
            this.sourceLevelingGrpBox.Location = new System.Drawing.Point(470, 174);
            this.sourceLevelingGrpBox.Name = "sourceLevelingGrpBox";
            this.sourceLevelingGrpBox.Size = new System.Drawing.Size(134, 40);
            this.sourceLevelingGrpBox.TabIndex = 13;
            this.sourceLevelingGrpBox.TabStop = false;
            this.sourceLevelingGrpBox.Text = "Select Source Leveling";
            // 
            // rfSelectBtn
            // 
            this.rfSelectBtn.AutoSize = true;
            this.rfSelectBtn.Location = new System.Drawing.Point(77, 16);
            this.rfSelectBtn.Name = "rfSelectBtn";
            this.rfSelectBtn.Size = new System.Drawing.Size(39, 17);
            this.rfSelectBtn.TabIndex = 1;
            this.rfSelectBtn.Text = "RF";
            this.rfSelectBtn.UseVisualStyleBackColor = true;
            this.rfSelectBtn.CheckedChanged += new System.EventHandler(this.levelingType_CheckedChanged);
            // 
            // ifSelBtn
            // 
            this.ifSelBtn.AutoSize = true;
            this.ifSelBtn.Checked = true;
            this.ifSelBtn.Location = new System.Drawing.Point(19, 16);
            this.ifSelBtn.Name = "ifSelBtn";
            this.ifSelBtn.Size = new System.Drawing.Size(34, 17);
            this.ifSelBtn.TabIndex = 0;
            this.ifSelBtn.TabStop = true;
            this.ifSelBtn.Text = "IF";
            this.ifSelBtn.UseVisualStyleBackColor = true;
            this.ifSelBtn.CheckedChanged += new System.EventHandler(this.levelingType_CheckedChanged);
            // 
            // modeSelGrpBox
            // 
            this.modeSelGrpBox.Controls.Add(this.defaultSelBtn);
            this.modeSelGrpBox.Controls.Add(this.customSelBtn);
            this.modeSelGrpBox.Location = new System.Drawing.Point(25, 174);
            this.modeSelGrpBox.Name = "modeSelGrpBox";
            this.modeSelGrpBox.Size = new System.Drawing.Size(142, 40);
            this.modeSelGrpBox.TabIndex = 0;
            this.modeSelGrpBox.TabStop = false;
            this.modeSelGrpBox.Text = "Select Mode";
            // 
            // defaultSelBtn
            // 
            this.defaultSelBtn.AutoSize = true;
            this.defaultSelBtn.Checked = true;
            this.defaultSelBtn.Location = new System.Drawing.Point(11, 16);
            this.defaultSelBtn.Name = "defaultSelBtn";
            this.defaultSelBtn.Size = new System.Drawing.Size(59, 17);
            this.defaultSelBtn.TabIndex = 0;
            this.defaultSelBtn.TabStop = true;
            this.defaultSelBtn.Text = "Default";
            this.defaultSelBtn.CheckedChanged += new System.EventHandler(this.SetupMode_CheckedChanged);
            // 
            // customSelBtn
            // 
            this.customSelBtn.AutoSize = true;
            this.customSelBtn.Location = new System.Drawing.Point(76, 16);
            this.customSelBtn.Name = "customSelBtn";
            this.customSelBtn.Size = new System.Drawing.Size(60, 17);
            this.customSelBtn.TabIndex = 1;
            this.customSelBtn.Text = "Custom";
            this.customSelBtn.CheckedChanged += new System.EventHandler(this.SetupMode_CheckedChanged);
            // 
            // moduleSelGrpBox
            // 
            this.moduleSelGrpBox.Controls.Add(this.moduleTypeTxtBox);
            this.moduleSelGrpBox.Controls.Add(this.modulePwrTxtBox);
            this.moduleSelGrpBox.Location = new System.Drawing.Point(25, 220);
            this.moduleSelGrpBox.Name = "moduleSelGrpBox";
            this.moduleSelGrpBox.Size = new System.Drawing.Size(480, 50);
            this.moduleSelGrpBox.TabIndex = 0;
            this.moduleSelGrpBox.TabStop = false;
            this.moduleSelGrpBox.Text = "Module and Power";
            // 
            // moduleTypeTxtBox
            // 
            this.moduleTypeTxtBox.Location = new System.Drawing.Point(15, 16);
            this.moduleTypeTxtBox.Name = "moduleTypeTxtBox";
            this.moduleTypeTxtBox.Size = new System.Drawing.Size(277, 21);
            this.moduleTypeTxtBox.TabIndex = 0;
            this.moduleTypeTxtBox.ReadOnly = true;
            // 
            // modulePwrTxtBox
            // 
            this.modulePwrTxtBox.Location = new System.Drawing.Point(303, 16);
            this.modulePwrTxtBox.Name = "modulePwrTxtBox";
            this.modulePwrTxtBox.Size = new System.Drawing.Size(171, 21);
            this.modulePwrTxtBox.TabIndex = 1;
            this.modulePwrTxtBox.Text = "";
            this.modulePwrTxtBox.ReadOnly = true;
            // 
            // ModularMMAlcCalDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(636, 603);
            this.Name = "ModularMMAlcCalDlg";
            this.Text = "mmWave IF ALC Cal";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.valuePanel.ResumeLayout(false);
            this.tablePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tableGrid)).EndInit();
            this.textBoxPanel.ResumeLayout(false);
            this.textBoxPanel.PerformLayout();
            this.portSelectionGrpBox.ResumeLayout(false);
            this.portSelectionGrpBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numberOfEntriesPE)).EndInit();
            this.numberOfEntriesGrpBox.ResumeLayout(false);
            this.sourceLevelingGrpBox.ResumeLayout(false);
            this.sourceLevelingGrpBox.PerformLayout();
            this.modeSelGrpBox.ResumeLayout(false);
            this.modeSelGrpBox.PerformLayout();
            this.moduleSelGrpBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel valuePanel;
        private System.Windows.Forms.Panel textBoxPanel;
        private SolriFen.TextBoxComponents.TextBoxToolStrip textBoxToolStrip1;
        private System.Windows.Forms.Panel tablePanel;
        private SolriFen.TablesDialogsComponents.Tables.BaseDGV tableGrid;
        private System.Windows.Forms.GroupBox portSelectionGrpBox;
        private System.Windows.Forms.RadioButton port2Sel;
        private System.Windows.Forms.RadioButton port1Sel;
        private System.Windows.Forms.RichTextBox instrTxtBox;
        private System.Windows.Forms.GroupBox numberOfEntriesGrpBox;
        private System.Windows.Forms.NumericUpDown numberOfEntriesPE;
        private System.Windows.Forms.GroupBox sourceLevelingGrpBox;
        private System.Windows.Forms.RadioButton rfSelectBtn;
        private System.Windows.Forms.RadioButton ifSelBtn;
        private System.Windows.Forms.GroupBox modeSelGrpBox;
        private System.Windows.Forms.RadioButton defaultSelBtn;
        private System.Windows.Forms.RadioButton customSelBtn;
        private System.Windows.Forms.GroupBox moduleSelGrpBox;
        private System.Windows.Forms.RichTextBox moduleTypeTxtBox;
        private System.Windows.Forms.RichTextBox modulePwrTxtBox;
        private SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn FreqColumn;
        private SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn PowerColumn;
        private System.Windows.Forms.RadioButton port4Sel;
        private System.Windows.Forms.RadioButton port3Sel;
    }
}
