namespace SolriFen.TablesDialogsComponents.VectorStarTables
{
    partial class SegmentedSweepSetupTableVectorStar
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.rightClickMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.insertRowMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteRowMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ar = new SolriFen.TextBoxComponents.TextBoxToolStrip(0);
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblStopFreq = new System.Windows.Forms.Label();
            this.lblStartFreq = new System.Windows.Forms.Label();
            this.segmentSweepDataGridView = new SolriFen.TablesDialogsComponents.Tables.BaseDGV();
            this.segIsOnCol = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.freqTypeCol = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.segFreq1Col = new SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn();
            this.segFreq2Col = new SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn();
            this.numOfPtsCol = new SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn();
            this.displayInfoCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IFBWCol = new SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn();
            this.p1SrcPowerCol = new SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn();
            this.p2SrcPowerCol = new SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn();
            this.p3SrcPowerCol = new SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn();
            this.p4SrcPowerCol = new SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn();
            this.averagingCol = new SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn();
            this.sweepTimeCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.delayCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.indexRangeCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rightClickMenuStrip.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.segmentSweepDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // rightClickMenuStrip
            // 
            this.rightClickMenuStrip.AutoSize = false;
            this.rightClickMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.insertRowMenuItem,
            this.deleteRowMenuItem});
            this.rightClickMenuStrip.Name = "contextMenuStrip1";
            this.rightClickMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.rightClickMenuStrip.ShowImageMargin = false;
            this.rightClickMenuStrip.Size = new System.Drawing.Size(70, 65);
            this.rightClickMenuStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.rightClickMenuStrip_ItemClicked);
            // 
            // insertRowMenuItem
            // 
            this.insertRowMenuItem.Name = "insertRowMenuItem";
            this.insertRowMenuItem.Size = new System.Drawing.Size(83, 22);
            this.insertRowMenuItem.Text = "Insert ";
            // 
            // deleteRowMenuItem
            // 
            this.deleteRowMenuItem.Name = "deleteRowMenuItem";
            this.deleteRowMenuItem.Size = new System.Drawing.Size(83, 22);
            this.deleteRowMenuItem.Text = "Delete ";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ar);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(762, 47);
            this.panel1.TabIndex = 2;
            // 
            // ar
            // 
            this.ar.Controller = null;
            this.ar.DecimalPlaces = 0;
            this.ar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ar.KeyBoardFilter = null;
            this.ar.Label = "";
            this.ar.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.ar.Location = new System.Drawing.Point(0, 0);
            this.ar.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            65536});
            this.ar.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            65536});
            this.ar.MinimumSize = new System.Drawing.Size(0, 35);
            this.ar.Name = "DGVTextBoxToolStrip";
            this.ar.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ar.ParamLabel = null;
            this.ar.ShowCloseButton = true;
            this.ar.Size = new System.Drawing.Size(762, 47);
            this.ar.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ar.Stretch = true;
            this.ar.TabIndex = 1;
            this.ar.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Null;
            this.ar.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Dimensionless;
            this.ar.Text = "textBoxToolStrip1";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.segmentSweepDataGridView);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 47);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(762, 103);
            this.panel2.TabIndex = 3;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblStopFreq);
            this.panel3.Controls.Add(this.lblStartFreq);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 90);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(762, 13);
            this.panel3.TabIndex = 5;
            // 
            // lblStopFreq
            // 
            this.lblStopFreq.AutoSize = true;
            this.lblStopFreq.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblStopFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStopFreq.Location = new System.Drawing.Point(703, 0);
            this.lblStopFreq.Name = "lblStopFreq";
            this.lblStopFreq.Size = new System.Drawing.Size(59, 13);
            this.lblStopFreq.TabIndex = 7;
            this.lblStopFreq.Text = "Stop freq";
            // 
            // lblStartFreq
            // 
            this.lblStartFreq.AutoSize = true;
            this.lblStartFreq.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblStartFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStartFreq.Location = new System.Drawing.Point(0, 0);
            this.lblStartFreq.Name = "lblStartFreq";
            this.lblStartFreq.Size = new System.Drawing.Size(63, 13);
            this.lblStartFreq.TabIndex = 6;
            this.lblStartFreq.Text = "Start Freq";
            this.lblStartFreq.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // segmentSweepDataGridView
            // 
            this.segmentSweepDataGridView.AllowUserToAddRows = false;
            this.segmentSweepDataGridView.AllowUserToDeleteRows = false;
            this.segmentSweepDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.segmentSweepDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.segmentSweepDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.segIsOnCol,
            this.freqTypeCol,
            this.segFreq1Col,
            this.segFreq2Col,
            this.numOfPtsCol,
            this.displayInfoCol,
            this.IFBWCol,
            this.p1SrcPowerCol,
            this.p2SrcPowerCol,
            this.p3SrcPowerCol,
            this.p4SrcPowerCol,
            this.averagingCol,
            this.sweepTimeCol,
            this.delayCol,
            this.indexRangeCol});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS Reference Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.segmentSweepDataGridView.DefaultCellStyle = dataGridViewCellStyle1;
            this.segmentSweepDataGridView.Dock = System.Windows.Forms.DockStyle.Top;
            this.segmentSweepDataGridView.Location = new System.Drawing.Point(0, 0);
            this.segmentSweepDataGridView.Name = "segmentSweepDataGridView";
            this.segmentSweepDataGridView.Size = new System.Drawing.Size(762, 88);
            this.segmentSweepDataGridView.TabIndex = 2;
            this.segmentSweepDataGridView.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.segmentSweepDataGridView_RowHeaderMouseClick);
            this.segmentSweepDataGridView.SelectedIndexChanged += new System.EventHandler(this.segmentSweepDataGridView_SelectedIndexChanged);
            this.segmentSweepDataGridView.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.segmentSweepDataGridView_DefaultValuesNeeded);
            this.segmentSweepDataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.segmentSweepDataGridView_CellValueChanged);
            this.segmentSweepDataGridView.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.segmentSweepDataGridView_CellEnter);
            // 
            // segIsOnCol
            // 
            this.segIsOnCol.HeaderText = "Seg. On";
            this.segIsOnCol.Name = "segIsOnCol";
            this.segIsOnCol.Width = 60;
            // 
            // freqTypeCol
            // 
            this.freqTypeCol.HeaderText = "Freq Def. for F1 & F2";
            this.freqTypeCol.Name = "freqTypeCol";
            this.freqTypeCol.Width = 150;
            // 
            // segFreq1Col
            // 
            this.segFreq1Col.HeaderText = "F1";
            this.segFreq1Col.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.segFreq1Col.MaximumVal = new decimal(new int[] {
            1280523264,
            16,
            0,
            0});
            this.segFreq1Col.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.segFreq1Col.Name = "segFreq1Col";
            this.segFreq1Col.ReadOnly = true;
            this.segFreq1Col.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.segFreq1Col.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.segFreq1Col.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // segFreq2Col
            // 
            this.segFreq2Col.HeaderText = "F2";
            this.segFreq2Col.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.segFreq2Col.MaximumVal = new decimal(new int[] {
            1280523264,
            16,
            0,
            0});
            this.segFreq2Col.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.segFreq2Col.Name = "segFreq2Col";
            this.segFreq2Col.ReadOnly = true;
            this.segFreq2Col.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.segFreq2Col.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.segFreq2Col.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // numOfPtsCol
            // 
            this.numOfPtsCol.HeaderText = "# of Pts";
            this.numOfPtsCol.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numOfPtsCol.MaximumVal = new decimal(new int[] {
            1280523264,
            16,
            0,
            0});
            this.numOfPtsCol.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numOfPtsCol.Name = "numOfPtsCol";
            this.numOfPtsCol.ReadOnly = true;
            this.numOfPtsCol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.numOfPtsCol.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numOfPtsCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // displayInfoCol
            // 
            this.displayInfoCol.HeaderText = "Step/Stop Freq";
            this.displayInfoCol.Name = "displayInfoCol";
            this.displayInfoCol.ReadOnly = true;
            this.displayInfoCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // IFBWCol
            // 
            this.IFBWCol.HeaderText = "IFBW";
            this.IFBWCol.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.IFBWCol.MaximumVal = new decimal(new int[] {
            1280523264,
            16,
            0,
            0});
            this.IFBWCol.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.IFBWCol.Name = "IFBWCol";
            this.IFBWCol.ReadOnly = true;
            this.IFBWCol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.IFBWCol.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.IFBWCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // p1SrcPowerCol
            // 
            this.p1SrcPowerCol.HeaderText = "P1 Src Power";
            this.p1SrcPowerCol.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.p1SrcPowerCol.MaximumVal = new decimal(new int[] {
            1280523264,
            16,
            0,
            0});
            this.p1SrcPowerCol.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.p1SrcPowerCol.Name = "p1SrcPowerCol";
            this.p1SrcPowerCol.ReadOnly = true;
            this.p1SrcPowerCol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.p1SrcPowerCol.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.p1SrcPowerCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // p2SrcPowerCol
            // 
            this.p2SrcPowerCol.HeaderText = "P2 Src Power";
            this.p2SrcPowerCol.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.p2SrcPowerCol.MaximumVal = new decimal(new int[] {
            1280523264,
            16,
            0,
            0});
            this.p2SrcPowerCol.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.p2SrcPowerCol.Name = "p2SrcPowerCol";
            this.p2SrcPowerCol.ReadOnly = true;
            this.p2SrcPowerCol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.p2SrcPowerCol.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.p2SrcPowerCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // p3SrcPowerCol
            // 
            this.p3SrcPowerCol.HeaderText = "P3 Src Power";
            this.p3SrcPowerCol.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.p3SrcPowerCol.MaximumVal = new decimal(new int[] {
            1280523264,
            16,
            0,
            0});
            this.p3SrcPowerCol.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.p3SrcPowerCol.Name = "p3SrcPowerCol";
            this.p3SrcPowerCol.ReadOnly = true;
            this.p3SrcPowerCol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.p3SrcPowerCol.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.p3SrcPowerCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // p4SrcPowerCol
            // 
            this.p4SrcPowerCol.HeaderText = "P4 Src Power";
            this.p4SrcPowerCol.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.p4SrcPowerCol.MaximumVal = new decimal(new int[] {
            1280523264,
            16,
            0,
            0});
            this.p4SrcPowerCol.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.p4SrcPowerCol.Name = "p4SrcPowerCol";
            this.p4SrcPowerCol.ReadOnly = true;
            this.p4SrcPowerCol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.p4SrcPowerCol.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.p4SrcPowerCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // averagingCol
            // 
            this.averagingCol.HeaderText = "Averaging";
            this.averagingCol.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.averagingCol.MaximumVal = new decimal(new int[] {
            1280523264,
            16,
            0,
            0});
            this.averagingCol.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.averagingCol.Name = "averagingCol";
            this.averagingCol.ReadOnly = true;
            this.averagingCol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.averagingCol.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.averagingCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // sweepTimeCol
            // 
            this.sweepTimeCol.HeaderText = "Sweep Time";
            this.sweepTimeCol.Name = "sweepTimeCol";
            this.sweepTimeCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.sweepTimeCol.Visible = false;
            // 
            // delayCol
            // 
            this.delayCol.HeaderText = "Delay";
            this.delayCol.Name = "delayCol";
            this.delayCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.delayCol.Visible = false;
            // 
            // indexRangeCol
            // 
            this.indexRangeCol.HeaderText = "Index Range";
            this.indexRangeCol.Name = "indexRangeCol";
            this.indexRangeCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SegmentedSweepSetupTableVectorStar
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "SegmentedSweepSetupTableVectorStar";
            this.Size = new System.Drawing.Size(762, 150);
            this.Resize += new System.EventHandler(this.SegmentedSweepSetupTableVectorStar_Resize);
            this.rightClickMenuStrip.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.segmentSweepDataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip rightClickMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem insertRowMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteRowMenuItem;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private SolriFen.TablesDialogsComponents.Tables.BaseDGV segmentSweepDataGridView;
        private System.Windows.Forms.DataGridViewCheckBoxColumn segIsOnCol;
        private System.Windows.Forms.DataGridViewComboBoxColumn freqTypeCol;
        private SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn segFreq1Col;
        private SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn segFreq2Col;
        private SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn numOfPtsCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn displayInfoCol;
        private SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn IFBWCol;
        private SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn p1SrcPowerCol;
        private SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn p2SrcPowerCol;
        private SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn p3SrcPowerCol;
        private SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn p4SrcPowerCol;
        private SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn averagingCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn sweepTimeCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn delayCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn indexRangeCol;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblStopFreq;
        private System.Windows.Forms.Label lblStartFreq;

        private SolriFen.TextBoxComponents.TextBoxToolStrip ar;
    }
}
