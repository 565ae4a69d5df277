namespace SolriFen.TablesDialogsComponents.Dialogs
{
    partial class ReinitializeFreqTableDlg
    {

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.loadFromFileButton = new System.Windows.Forms.Button();
            this.initializeSourceDataGridView = new SolriFen.TablesDialogsComponents.Tables.BaseDGV();
            this.freqStep1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.freqStep2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.freqStep3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VCXOStep1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VCXOStep2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VCXOStep3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VCXOStep4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rightMenuClick = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyFunc = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteFunc = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToFileButton = new System.Windows.Forms.Button();
            this.applyButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.printButton = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.hexRadioButton = new System.Windows.Forms.RadioButton();
            this.decimalRadioButton = new System.Windows.Forms.RadioButton();
            this.dataFormatGroupBox = new System.Windows.Forms.GroupBox();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.initializeSourceDataGridView)).BeginInit();
            this.rightMenuClick.SuspendLayout();
            this.dataFormatGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.dataFormatGroupBox);
            this.scrollablePanel.Controls.Add(this.printButton);
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.applyButton);
            this.scrollablePanel.Controls.Add(this.saveToFileButton);
            this.scrollablePanel.Controls.Add(this.initializeSourceDataGridView);
            this.scrollablePanel.Controls.Add(this.loadFromFileButton);
            this.scrollablePanel.Size = new System.Drawing.Size(815, 346);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(815, 346);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(815, 371);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // loadFromFileButton
            // 
            this.loadFromFileButton.Location = new System.Drawing.Point(20, 20);
            this.loadFromFileButton.Name = "loadFromFileButton";
            this.loadFromFileButton.Size = new System.Drawing.Size(97, 23);
            this.loadFromFileButton.TabIndex = 1;
            this.loadFromFileButton.Text = "Load From File";
            this.loadFromFileButton.UseVisualStyleBackColor = true;
            this.loadFromFileButton.Click += new System.EventHandler(this.loadFromFileButton_Click);
            // 
            // initializeSourceDataGridView
            // 
            this.initializeSourceDataGridView.AllowUserToAddRows = false;
            this.initializeSourceDataGridView.AllowUserToDeleteRows = false;
            this.initializeSourceDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.initializeSourceDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.initializeSourceDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.freqStep1,
            this.freqStep2,
            this.freqStep3,
            this.VCXOStep1,
            this.VCXOStep2,
            this.VCXOStep3,
            this.VCXOStep4});
            this.initializeSourceDataGridView.ContextMenuStrip = this.rightMenuClick;
            this.initializeSourceDataGridView.InEditMode = false;
            this.initializeSourceDataGridView.Location = new System.Drawing.Point(20, 69);
            this.initializeSourceDataGridView.Name = "initializeSourceDataGridView";
            this.initializeSourceDataGridView.Size = new System.Drawing.Size(771, 231);
            this.initializeSourceDataGridView.TabIndex = 3;
            // 
            // freqStep1
            // 
            this.freqStep1.HeaderText = "Freq Table Step1";
            this.freqStep1.Name = "freqStep1";
            this.freqStep1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // freqStep2
            // 
            this.freqStep2.HeaderText = "Freq Table Step2";
            this.freqStep2.Name = "freqStep2";
            this.freqStep2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // freqStep3
            // 
            this.freqStep3.DividerWidth = 2;
            this.freqStep3.HeaderText = "Freq Table Step3";
            this.freqStep3.Name = "freqStep3";
            this.freqStep3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // VCXOStep1
            // 
            this.VCXOStep1.HeaderText = "VCXO Table Step1";
            this.VCXOStep1.Name = "VCXOStep1";
            this.VCXOStep1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // VCXOStep2
            // 
            this.VCXOStep2.HeaderText = "VCXO Table Step2";
            this.VCXOStep2.Name = "VCXOStep2";
            this.VCXOStep2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // VCXOStep3
            // 
            this.VCXOStep3.HeaderText = "VCXO Table Step3";
            this.VCXOStep3.Name = "VCXOStep3";
            this.VCXOStep3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // VCXOStep4
            // 
            this.VCXOStep4.HeaderText = "VCXO Table Step4";
            this.VCXOStep4.Name = "VCXOStep4";
            this.VCXOStep4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // rightMenuClick
            // 
            this.rightMenuClick.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyFunc,
            this.pasteFunc});
            this.rightMenuClick.Name = "contextMenuStrip1";
            this.rightMenuClick.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.rightMenuClick.ShowImageMargin = false;
            this.rightMenuClick.Size = new System.Drawing.Size(126, 48);
            this.rightMenuClick.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.rightClickMenuStrip_ItemClicked);
            // 
            // copyFunc
            // 
            this.copyFunc.Name = "copyFunc";
            this.copyFunc.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.copyFunc.Size = new System.Drawing.Size(125, 22);
            this.copyFunc.Text = "Copy";
            // 
            // pasteFunc
            // 
            this.pasteFunc.Name = "pasteFunc";
            this.pasteFunc.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.pasteFunc.Size = new System.Drawing.Size(125, 22);
            this.pasteFunc.Text = "Paste";
            // 
            // saveToFileButton
            // 
            this.saveToFileButton.Location = new System.Drawing.Point(101, 316);
            this.saveToFileButton.Name = "saveToFileButton";
            this.saveToFileButton.Size = new System.Drawing.Size(97, 23);
            this.saveToFileButton.TabIndex = 5;
            this.saveToFileButton.Text = "Save To File";
            this.saveToFileButton.UseVisualStyleBackColor = true;
            this.saveToFileButton.Click += new System.EventHandler(this.saveToFileButton_Click);
            // 
            // applyButton
            // 
            this.applyButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.applyButton.Location = new System.Drawing.Point(637, 331);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(75, 23);
            this.applyButton.TabIndex = 6;
            this.applyButton.Text = "Apply ";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(718, 331);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 7;
            this.cancelButton.Text = "Close";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // printButton
            // 
            this.printButton.Location = new System.Drawing.Point(20, 316);
            this.printButton.Name = "printButton";
            this.printButton.Size = new System.Drawing.Size(75, 23);
            this.printButton.TabIndex = 4;
            this.printButton.Text = "Print";
            this.printButton.UseVisualStyleBackColor = true;
            // 
            // hexRadioButton
            // 
            this.hexRadioButton.AutoSize = true;
            this.hexRadioButton.Location = new System.Drawing.Point(133, 15);
            this.hexRadioButton.Name = "hexRadioButton";
            this.hexRadioButton.Size = new System.Drawing.Size(44, 17);
            this.hexRadioButton.TabIndex = 2;
            this.hexRadioButton.Text = "Hex";
            this.hexRadioButton.UseVisualStyleBackColor = true;
            // 
            // decimalRadioButton
            // 
            this.decimalRadioButton.AutoSize = true;
            this.decimalRadioButton.Checked = true;
            this.decimalRadioButton.Location = new System.Drawing.Point(30, 15);
            this.decimalRadioButton.Name = "decimalRadioButton";
            this.decimalRadioButton.Size = new System.Drawing.Size(63, 17);
            this.decimalRadioButton.TabIndex = 1;
            this.decimalRadioButton.TabStop = true;
            this.decimalRadioButton.Text = "Decimal";
            this.decimalRadioButton.UseVisualStyleBackColor = true;
            this.decimalRadioButton.CheckedChanged += new System.EventHandler(this.decimalRadioButton_CheckedChanged);
            // 
            // dataFormatGroupBox
            // 
            this.dataFormatGroupBox.Controls.Add(this.hexRadioButton);
            this.dataFormatGroupBox.Controls.Add(this.decimalRadioButton);
            this.dataFormatGroupBox.Location = new System.Drawing.Point(583, 20);
            this.dataFormatGroupBox.Name = "dataFormatGroupBox";
            this.dataFormatGroupBox.Size = new System.Drawing.Size(208, 43);
            this.dataFormatGroupBox.TabIndex = 2;
            this.dataFormatGroupBox.TabStop = false;
            // 
            // ReinitializeFreqTableDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(815, 371);
            this.Name = "ReinitializeFreqTableDlg";
            this.Text = "Source Initialization Table";
            this.Controls.SetChildIndex(this.toolStripContainer, 0);
            this.scrollablePanel.ResumeLayout(false);
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.initializeSourceDataGridView)).EndInit();
            this.rightMenuClick.ResumeLayout(false);
            this.dataFormatGroupBox.ResumeLayout(false);
            this.dataFormatGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip rightMenuClick;
        private System.Windows.Forms.ToolStripMenuItem copyFunc;
        private System.Windows.Forms.ToolStripMenuItem pasteFunc;
    }
}
