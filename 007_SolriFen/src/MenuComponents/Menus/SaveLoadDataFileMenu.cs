/*
 * Provides a menu of save and load entries for data files, and sends every click on its strip to
 * one handler that dispatches on the clicked item's Name. Before each dispatch the handler makes
 * sure the data folder exists and points both file dialogs at it. For the frequency table entries
 * it shows a dialog and passes the chosen path to the frequency table control, which it reads from
 * SystemControl on each access. A false result from that control brings up a message box, while
 * exceptions are written to the event log, and SendCommit is set after every click.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SolriFen.Properties;
using System.IO;

namespace SolriFen.MenuComponents.Menus
{
    public class SaveLoadDataFileMenu : BaseMenuControl
    {
        #region fields
        private SubRMenuItem saveSrcPretuneDACFunc;
        private System.Windows.Forms.ToolStripSeparator saveSrcPretuneDACFuncSeparator;
        private SubRMenuItem saveLOPretuneDACFunc;
        private System.Windows.Forms.ToolStripLabel saveDataLabel;
        private System.Windows.Forms.ToolStripSeparator saveDataLabelSeparator;
        private System.Windows.Forms.ToolStripSeparator saveLOPretuneDACFuncSeparator;
        private SubRMenuItem saveFreqTableFunc;
        private System.Windows.Forms.ToolStripSeparator saveFreqTableFuncSeparator;
        private GroupSeparator saveDataGroupSeparator;
        private System.Windows.Forms.ToolStripLabel loadDataLabel;
        private System.Windows.Forms.ToolStripSeparator loadDataLabelSeparator;
        private SubRMenuItem loadSrcPretuneDACFunc;
        private System.Windows.Forms.ToolStripSeparator loadSrcPretuneDACFuncSeparator;
        private SubRMenuItem loadLOPretuneDACFunc;
        private System.Windows.Forms.ToolStripSeparator loadLOPretuneDACFuncSeparator;
        private SubRMenuItem loadFreqTableFunc;
        private System.Windows.Forms.ToolStripSeparator loadFreqTableFuncSeparator;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region constructor
        /// <summary>
        /// The filters are set after InitializeComponent because the dialogs are created inside it,
        /// so touching them earlier would throw a NullReferenceException.
        /// </summary>
        public SaveLoadDataFileMenu()
        {
            InitializeComponent();

            openFileDialog1.Filter = "XML files|*.xml|All Files|*.*";
            openFileDialog1.FilterIndex = 1;

            // The frequency table cases overwrite these filters, and nothing in this class
            // restores them, so each later dialog keeps the last filter that was set.
            saveFileDialog1.Filter = "XML Files|*.xml";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.OverwritePrompt = true;
        }
        #endregion

        #region event handler
        /// <summary>
        /// Wired to rMenuStrip.ItemClicked in InitializeComponent, so clicks on labels and
        /// separators also arrive here and simply match no case.
        /// </summary>
        private void rMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // The folder is created first so that the InitialDirectory set below always names
                // a folder that exists.
                if (Directory.Exists(DataPath) == false)
                {
                    Directory.CreateDirectory(DataPath);
                }

                openFileDialog1.InitialDirectory = DataPath;
                saveFileDialog1.InitialDirectory = DataPath;
                // These case strings must equal the Name values set in InitializeComponent, or the
                // click falls through with no effect.
                switch (e.ClickedItem.Name)
                {
                    case "saveSrcPretuneDACFunc":
                        if (saveFileDialog1.ShowDialog() != DialogResult.Cancel)
                        {
                        }
                        break;
                    case "saveLOPretuneDACFunc":
                        if (saveFileDialog1.ShowDialog() != DialogResult.Cancel)
                        {
                        }
                        break;
                    case "saveFreqTableFunc":
                        // Presets the name so the dialog opens showing FreqTable.mft, and narrows
                        // the filter to .mft only.
                        saveFileDialog1.FileName = "FreqTable.mft";
                        saveFileDialog1.Filter = "MutipleFreqTable Files (.mft)|*.mft";
                        if (saveFileDialog1.ShowDialog() != DialogResult.Cancel)
                        {
                            // A false return is reported to the user, while exceptions from the
                            // control skip the message and go to the catch below.
                            if (FreqTableCtrl.SaveEntireFreqTableToFile(saveFileDialog1.FileName) == false)
                            {
                                MessageBox.Show(this, "Fail to Save Frequency Table", "", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            }
                        }
                        break;
                    case "loadSrcPretuneDACFunc":
                        break;
                    case "loadLOPretuneDACFunc":
                        break;
                    case "loadFreqTableFunc":
                        // The filter only lists files for the user, so a file picked under All
                        // Files is still routed by its extension.
                        openFileDialog1.Filter = "MutipleFreqTable Files (.mft)|*.mft|SingleFreqTable Files (*.sft)|*.sft|All Files|*.*";
                        if (openFileDialog1.ShowDialog() != DialogResult.Cancel)
                        {
                            // The chosen file's extension decides the load, whatever filter is
                            // selected. A .mft file loads a full table and a .sft file loads
                            // a single table. Any other extension loads nothing and shows no
                            // message.
                            if (string.Equals(Path.GetExtension(openFileDialog1.FileName), ".mft", StringComparison.OrdinalIgnoreCase))
                            {
                                if (FreqTableCtrl.LoadEntireFreqTableFileToHardware(openFileDialog1.FileName) == false)
                                {
                                    MessageBox.Show(this, "Fail to Load Frequency Table", "", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                }
                            }
                            if (string.Equals(Path.GetExtension(openFileDialog1.FileName), ".sft", StringComparison.OrdinalIgnoreCase))
                            {
                                if (FreqTableCtrl.LoadIndividualFreqTableFileToHardware(openFileDialog1.FileName) == false)
                                {
                                    MessageBox.Show(this, "Fail to Load Frequency Table", "", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                }
                            }
                        }
                        break;
                }

            }
            catch (Exception ex)
            {
                // Only the message is logged, so the user sees nothing when the folder, a dialog
                // or the table control throws.
                WriteInfoToEventLog(ex.Message);
            }
            finally
            {
                // Runs after every click, including a cancelled dialog, an item with no matching
                // case, or an exception.
                SendCommit = true;
            }
        }

        #endregion

        #region properties
        /// <summary>
        /// Reads through SystemControl on each access and keeps no copy, so each use gets whatever
        /// control is current at that moment.
        /// </summary>
        public AC_MiddleTierPublic.ITSFreqTableControl FreqTableCtrl
        {
            get
            {
                return SystemControl.Diagnostics.TroubleShooting.FreqTableControl;
            }
        }


        private String DataPath
        {
            // Joins the parts with a backslash, so a DefaultData of C:\App gives C:\App\Data.
            get {return SystemControl.SystemPath.DefaultData + @"\" + "Data";  }
        }
        #endregion

        #region component designer generated code
        /// <summary>
        /// The designer container is disposed only when disposing is true, and base.Dispose runs in
        /// both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every item and then fills the strip, where the AddRange order sets the display
        /// order: the save group, then the group separator, then the load group.
        /// </summary>
        private void InitializeComponent()
        {
            this.saveSrcPretuneDACFunc = new SubRMenuItem();
            this.saveSrcPretuneDACFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.saveLOPretuneDACFunc = new SubRMenuItem();
            this.saveDataLabel = new System.Windows.Forms.ToolStripLabel();
            this.saveDataLabelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.saveLOPretuneDACFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.saveFreqTableFunc = new SubRMenuItem();
            this.saveFreqTableFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.saveDataGroupSeparator = new GroupSeparator();
            this.loadDataLabel = new System.Windows.Forms.ToolStripLabel();
            this.loadDataLabelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.loadSrcPretuneDACFunc = new SubRMenuItem();
            this.loadSrcPretuneDACFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.loadLOPretuneDACFunc = new SubRMenuItem();
            this.loadLOPretuneDACFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.loadFreqTableFunc = new SubRMenuItem();
            this.loadFreqTableFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Save/Load Data";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveDataLabel,
            this.saveDataLabelSeparator,
            this.saveSrcPretuneDACFunc,
            this.saveSrcPretuneDACFuncSeparator,
            this.saveLOPretuneDACFunc,
            this.saveLOPretuneDACFuncSeparator,
            this.saveFreqTableFunc,
            this.saveFreqTableFuncSeparator,
            this.saveDataGroupSeparator,
            this.loadDataLabel,
            this.loadDataLabelSeparator,
            this.loadSrcPretuneDACFunc,
            this.loadSrcPretuneDACFuncSeparator,
            this.loadLOPretuneDACFunc,
            this.loadLOPretuneDACFuncSeparator,
            this.loadFreqTableFunc,
            this.loadFreqTableFuncSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 466);
            this.rMenuStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.rMenuStrip_ItemClicked);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
            // 
            // saveSrcPretuneDACFunc
            // 
            this.saveSrcPretuneDACFunc.ActiveItem = false;
            this.saveSrcPretuneDACFunc.AutoSize = false;
            this.saveSrcPretuneDACFunc.HasAssociatedTable = false;
            this.saveSrcPretuneDACFunc.Name = "saveSrcPretuneDACFunc";
            this.saveSrcPretuneDACFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.saveSrcPretuneDACFunc.ParamLabel = "Src Pretune DAC";
            this.saveSrcPretuneDACFunc.RadioGroupName = null;
            this.saveSrcPretuneDACFunc.RadioSelected = false;
            this.saveSrcPretuneDACFunc.Rollover = false;
            this.saveSrcPretuneDACFunc.ShowChecked = false;
            this.saveSrcPretuneDACFunc.ShowHasSubMenu = false;
            this.saveSrcPretuneDACFunc.Size = new System.Drawing.Size(198, 58);
            this.saveSrcPretuneDACFunc.SubMenuName = null;
            this.saveSrcPretuneDACFunc.TableName = null;
            this.saveSrcPretuneDACFunc.Text = "Src Pretune DAC";
            this.saveSrcPretuneDACFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // saveSrcPretuneDACFuncSeparator
            // 
            this.saveSrcPretuneDACFuncSeparator.Name = "saveSrcPretuneDACFuncSeparator";
            this.saveSrcPretuneDACFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // saveLOPretuneDACFunc
            // 
            this.saveLOPretuneDACFunc.ActiveItem = false;
            this.saveLOPretuneDACFunc.AutoSize = false;
            this.saveLOPretuneDACFunc.HasAssociatedTable = false;
            this.saveLOPretuneDACFunc.Name = "saveLOPretuneDACFunc";
            this.saveLOPretuneDACFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.saveLOPretuneDACFunc.ParamLabel = "LO Pretune DAC";
            this.saveLOPretuneDACFunc.RadioGroupName = null;
            this.saveLOPretuneDACFunc.RadioSelected = false;
            this.saveLOPretuneDACFunc.Rollover = false;
            this.saveLOPretuneDACFunc.ShowChecked = false;
            this.saveLOPretuneDACFunc.ShowHasSubMenu = false;
            this.saveLOPretuneDACFunc.Size = new System.Drawing.Size(198, 58);
            this.saveLOPretuneDACFunc.SubMenuName = null;
            this.saveLOPretuneDACFunc.TableName = null;
            this.saveLOPretuneDACFunc.Text = "LO Pretune DAC";
            this.saveLOPretuneDACFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // saveDataLabel
            // 
            this.saveDataLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
            this.saveDataLabel.ForeColor = System.Drawing.Color.Blue;
            this.saveDataLabel.Name = "saveDataLabel";
            this.saveDataLabel.Size = new System.Drawing.Size(180, 19);
            this.saveDataLabel.Text = "-- Save Data To File--";
            // 
            // saveDataLabelSeparator
            // 
            this.saveDataLabelSeparator.Name = "saveDataLabelSeparator";
            this.saveDataLabelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // saveLOPretuneDACFuncSeparator
            // 
            this.saveLOPretuneDACFuncSeparator.Name = "saveLOPretuneDACFuncSeparator";
            this.saveLOPretuneDACFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // saveFreqTableFunc
            // 
            this.saveFreqTableFunc.ActiveItem = false;
            this.saveFreqTableFunc.AutoSize = false;
            this.saveFreqTableFunc.HasAssociatedTable = false;
            this.saveFreqTableFunc.Name = "saveFreqTableFunc";
            this.saveFreqTableFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.saveFreqTableFunc.ParamLabel = "Freq Table";
            this.saveFreqTableFunc.RadioGroupName = null;
            this.saveFreqTableFunc.RadioSelected = false;
            this.saveFreqTableFunc.Rollover = false;
            this.saveFreqTableFunc.ShowChecked = false;
            this.saveFreqTableFunc.ShowHasSubMenu = false;
            this.saveFreqTableFunc.Size = new System.Drawing.Size(198, 58);
            this.saveFreqTableFunc.SubMenuName = null;
            this.saveFreqTableFunc.TableName = null;
            this.saveFreqTableFunc.Text = "Freq Table";
            this.saveFreqTableFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // saveFreqTableFuncSeparator
            // 
            this.saveFreqTableFuncSeparator.Name = "saveFreqTableFuncSeparator";
            this.saveFreqTableFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // saveDataGroupSeparator
            // 
            this.saveDataGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.saveDataGroupSeparator.Name = "saveDataGroupSeparator";
            this.saveDataGroupSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // loadDataLabel
            // 
            this.loadDataLabel.ActiveLinkColor = System.Drawing.Color.Red;
            this.loadDataLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
            this.loadDataLabel.ForeColor = System.Drawing.Color.Blue;
            this.loadDataLabel.Name = "loadDataLabel";
            this.loadDataLabel.Size = new System.Drawing.Size(180, 19);
            this.loadDataLabel.Text = "--Load Data From File--";
            // 
            // loadDataLabelSeparator
            // 
            this.loadDataLabelSeparator.Name = "loadDataLabelSeparator";
            this.loadDataLabelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // loadSrcPretuneDACFunc
            // 
            this.loadSrcPretuneDACFunc.ActiveItem = false;
            this.loadSrcPretuneDACFunc.AutoSize = false;
            this.loadSrcPretuneDACFunc.HasAssociatedTable = false;
            this.loadSrcPretuneDACFunc.Name = "loadSrcPretuneDACFunc";
            this.loadSrcPretuneDACFunc.NeedRedraw = true;
            this.loadSrcPretuneDACFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.loadSrcPretuneDACFunc.ParamLabel = "Src Pretune DAC";
            this.loadSrcPretuneDACFunc.RadioGroupName = null;
            this.loadSrcPretuneDACFunc.RadioSelected = false;
            this.loadSrcPretuneDACFunc.Rollover = false;
            this.loadSrcPretuneDACFunc.ShowChecked = false;
            this.loadSrcPretuneDACFunc.ShowHasSubMenu = false;
            this.loadSrcPretuneDACFunc.Size = new System.Drawing.Size(198, 58);
            this.loadSrcPretuneDACFunc.SubMenuName = null;
            this.loadSrcPretuneDACFunc.TableName = null;
            this.loadSrcPretuneDACFunc.Text = "Src Pretune DAC";
            this.loadSrcPretuneDACFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // loadSrcPretuneDACFuncSeparator
            // 
            this.loadSrcPretuneDACFuncSeparator.Name = "loadSrcPretuneDACFuncSeparator";
            this.loadSrcPretuneDACFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // loadLOPretuneDACFunc
            // 
            this.loadLOPretuneDACFunc.ActiveItem = false;
            this.loadLOPretuneDACFunc.AutoSize = false;
            this.loadLOPretuneDACFunc.HasAssociatedTable = false;
            this.loadLOPretuneDACFunc.Name = "loadLOPretuneDACFunc";
            this.loadLOPretuneDACFunc.NeedRedraw = true;
            this.loadLOPretuneDACFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.loadLOPretuneDACFunc.ParamLabel = "LO Pretune DAC";
            this.loadLOPretuneDACFunc.RadioGroupName = null;
            this.loadLOPretuneDACFunc.RadioSelected = false;
            this.loadLOPretuneDACFunc.Rollover = false;
            this.loadLOPretuneDACFunc.ShowChecked = false;
            this.loadLOPretuneDACFunc.ShowHasSubMenu = false;
            this.loadLOPretuneDACFunc.Size = new System.Drawing.Size(198, 58);
            this.loadLOPretuneDACFunc.SubMenuName = null;
            this.loadLOPretuneDACFunc.TableName = null;
            this.loadLOPretuneDACFunc.Text = "LO Pretune DAC";
            this.loadLOPretuneDACFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // loadLOPretuneDACFuncSeparator
            // 
            this.loadLOPretuneDACFuncSeparator.Name = "loadLOPretuneDACFuncSeparator";
            this.loadLOPretuneDACFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // loadFreqTableFunc
            // 
            this.loadFreqTableFunc.ActiveItem = false;
            this.loadFreqTableFunc.AutoSize = false;
            this.loadFreqTableFunc.HasAssociatedTable = false;
            this.loadFreqTableFunc.Name = "loadFreqTableFunc";
            this.loadFreqTableFunc.NeedRedraw = true;
            this.loadFreqTableFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.loadFreqTableFunc.ParamLabel = "Freq Table";
            this.loadFreqTableFunc.RadioGroupName = null;
            this.loadFreqTableFunc.RadioSelected = false;
            this.loadFreqTableFunc.Rollover = false;
            this.loadFreqTableFunc.ShowChecked = false;
            this.loadFreqTableFunc.ShowHasSubMenu = false;
            this.loadFreqTableFunc.Size = new System.Drawing.Size(198, 58);
            this.loadFreqTableFunc.SubMenuName = null;
            this.loadFreqTableFunc.TableName = null;
            this.loadFreqTableFunc.Text = "Freq Table";
            this.loadFreqTableFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // loadFreqTableFuncSeparator
            // 
            this.loadFreqTableFuncSeparator.Name = "loadFreqTableFuncSeparator";
            this.loadFreqTableFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // SaveLoadDataFileMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "SaveLoadDataFileMenu";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "Save/Load Data";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
