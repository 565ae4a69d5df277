namespace SolriFen.MenuComponents.Menus
{
    partial class AdvancedFastCWRawDataExportSelectMenu
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private AC_MiddleTierPublic.MTEnum.IFDigitizerDataExportType rawDataExportType
            = AC_MiddleTierPublic.MTEnum.IFDigitizerDataExportType.IFDigitizer_SaveDataOff;

        private bool subscribeEvent = false;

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
            this.offSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.binarySelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.offSelection = new SolriFen.MenuComponents.SubRMenuItem();
            this.binarySelection = new SolriFen.MenuComponents.SubRMenuItem();
            this.HDF5Selection = new SolriFen.MenuComponents.SubRMenuItem();
            this.matlabSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.binaryFilePath = new SolriFen.MenuComponents.SubRMenuItem();
            this.binaryFilePathSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.hdf5FormatFile = new SolriFen.MenuComponents.SubRMenuItem();
            this.matlabFileSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.selectionGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Raw Data Export";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.offSelection,
            this.offSelectionSeparator,
            this.binarySelection,
            this.binarySelectionSeparator,
            this.HDF5Selection,
            this.matlabSelectionSeparator,
            this.selectionGroupSeparator,
            this.binaryFilePath,
            this.binaryFilePathSeparator,
            this.hdf5FormatFile,
            this.matlabFileSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 343);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
            // 
            // offSelectionSeparator
            // 
            this.offSelectionSeparator.Name = "offSelectionSeparator";
            this.offSelectionSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // binarySelectionSeparator
            // 
            this.binarySelectionSeparator.Name = "binarySelectionSeparator";
            this.binarySelectionSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // offSelection
            // 
            this.offSelection.ActiveItem = false;
            this.offSelection.AutoSize = false;
            this.offSelection.HasAssociatedTable = false;
            this.offSelection.IsRadio = true;
            this.offSelection.Name = "offSelection";
            this.offSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.offSelection.ParamLabel = "OFF";
            this.offSelection.RadioGroupName = "TypeGroup";
            this.offSelection.RadioSelected = true;
            this.offSelection.Rollover = false;
            this.offSelection.ShowChecked = false;
            this.offSelection.ShowHasSubMenu = false;
            this.offSelection.ShowRadio = true;
            this.offSelection.Size = new System.Drawing.Size(198, 58);
            this.offSelection.SubMenuName = null;
            this.offSelection.TableName = null;
            this.offSelection.Text = "OFF";
            this.offSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // binarySelection
            // 
            this.binarySelection.ActiveItem = false;
            this.binarySelection.AutoSize = false;
            this.binarySelection.HasAssociatedTable = false;
            this.binarySelection.IsRadio = true;
            this.binarySelection.Name = "binarySelection";
            this.binarySelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.binarySelection.ParamLabel = "Binary";
            this.binarySelection.RadioGroupName = "TypeGroup";
            this.binarySelection.RadioSelected = false;
            this.binarySelection.Rollover = false;
            this.binarySelection.ShowChecked = false;
            this.binarySelection.ShowHasSubMenu = false;
            this.binarySelection.ShowRadio = true;
            this.binarySelection.Size = new System.Drawing.Size(198, 58);
            this.binarySelection.SubMenuName = null;
            this.binarySelection.TableName = null;
            this.binarySelection.Text = "Binary";
            this.binarySelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // HDF5Selection
            // 
            this.HDF5Selection.ActiveItem = false;
            this.HDF5Selection.AutoSize = false;
            this.HDF5Selection.Enabled = false;
            this.HDF5Selection.HasAssociatedTable = false;
            this.HDF5Selection.IsRadio = true;
            this.HDF5Selection.Name = "HDF5Selection";
            this.HDF5Selection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.HDF5Selection.ParamLabel = "HDF5(.mat)";
            this.HDF5Selection.RadioGroupName = "TypeGroup";
            this.HDF5Selection.RadioSelected = false;
            this.HDF5Selection.Rollover = false;
            this.HDF5Selection.ShowChecked = false;
            this.HDF5Selection.ShowHasSubMenu = false;
            this.HDF5Selection.ShowRadio = true;
            this.HDF5Selection.Size = new System.Drawing.Size(198, 58);
            this.HDF5Selection.SubMenuName = null;
            this.HDF5Selection.TableName = null;
            this.HDF5Selection.Text = "HDF5(.mat)";
            this.HDF5Selection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // matlabSelectionSeparator
            // 
            this.matlabSelectionSeparator.Name = "matlabSelectionSeparator";
            this.matlabSelectionSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // binaryFilePath
            // 
            this.binaryFilePath.ActiveItem = false;
            this.binaryFilePath.AutoSize = false;
            this.binaryFilePath.HasAssociatedTable = false;
            this.binaryFilePath.Name = "binaryFilePath";
            this.binaryFilePath.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.binaryFilePath.ParamLabel = "Binary File Path";
            this.binaryFilePath.RadioGroupName = null;
            this.binaryFilePath.RadioSelected = false;
            this.binaryFilePath.Rollover = false;
            this.binaryFilePath.ShowChecked = false;
            this.binaryFilePath.ShowHasSubMenu = false;
            this.binaryFilePath.ShowRadio = true;
            this.binaryFilePath.Size = new System.Drawing.Size(198, 58);
            this.binaryFilePath.SubMenuName = null;
            this.binaryFilePath.TableName = null;
            this.binaryFilePath.Text = "Binary File Path";
            this.binaryFilePath.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.binaryFilePath.Click += new System.EventHandler(this.BinaryFilePath_Click);
            // 
            // binaryFilePathSeparator
            // 
            this.binaryFilePathSeparator.Name = "binaryFilePathSeparator";
            this.binaryFilePathSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // hdf5FormatFile
            // 
            this.hdf5FormatFile.ActiveItem = false;
            this.hdf5FormatFile.AutoSize = false;
            this.hdf5FormatFile.Enabled = false;
            this.hdf5FormatFile.HasAssociatedTable = false;
            this.hdf5FormatFile.Name = "hdf5FormatFile";
            this.hdf5FormatFile.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.hdf5FormatFile.ParamLabel = "HDF5 ";
            this.hdf5FormatFile.RadioGroupName = null;
            this.hdf5FormatFile.RadioSelected = false;
            this.hdf5FormatFile.Rollover = false;
            this.hdf5FormatFile.ShowChecked = false;
            this.hdf5FormatFile.ShowHasSubMenu = false;
            this.hdf5FormatFile.ShowRadio = true;
            this.hdf5FormatFile.Size = new System.Drawing.Size(198, 58);
            this.hdf5FormatFile.SubMenuName = null;
            this.hdf5FormatFile.TableName = null;
            this.hdf5FormatFile.Text = "HDF5 ";
            this.hdf5FormatFile.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // matlabFileSeparator
            // 
            this.matlabFileSeparator.Name = "matlabFileSeparator";
            this.matlabFileSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // selectionGroupSeparator
            // 
            this.selectionGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.selectionGroupSeparator.Name = "selectionGroupSeparator";
            this.selectionGroupSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // AdvancedFastCWRawDataExportSelectMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.MenuName = "AdvancedFastCWRawDataExportSelectMenu";
            this.Name = "AdvancedFastCWRawDataExportSelectMenu";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "Raw Data Export";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.ToolStripSeparator offSelectionSeparator;
        private System.Windows.Forms.ToolStripSeparator binarySelectionSeparator;
        private SolriFen.MenuComponents.SubRMenuItem offSelection;
        private SolriFen.MenuComponents.SubRMenuItem binarySelection;
        private SolriFen.MenuComponents.SubRMenuItem HDF5Selection;
        private System.Windows.Forms.ToolStripSeparator matlabSelectionSeparator;
        private SolriFen.MenuComponents.GroupSeparator selectionGroupSeparator;
        private SolriFen.MenuComponents.SubRMenuItem binaryFilePath;
        private System.Windows.Forms.ToolStripSeparator binaryFilePathSeparator;
        private SolriFen.MenuComponents.SubRMenuItem hdf5FormatFile;
        private System.Windows.Forms.ToolStripSeparator matlabFileSeparator;
    }
}
