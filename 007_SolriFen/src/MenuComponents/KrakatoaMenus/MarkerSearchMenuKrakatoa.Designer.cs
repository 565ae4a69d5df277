using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using SolriFen;
using SolriFen.MenuComponents;
namespace SolriFen.MenuComponents.KrakatoaMenus
{
    public partial class MarkerSearchMenuKrakatoa
    {

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.maxSearchSelection = new SolriFen.MenuComponents.SubRMenuItem();
            this.maxSearchSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.minSearchSelection = new SolriFen.MenuComponents.SubRMenuItem();
            this.minSearchSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.peakSearchSelection = new SolriFen.MenuComponents.SubRMenuItem();
            this.peakSearchSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.targetSearchSelection = new SolriFen.MenuComponents.SubRMenuItem();
            this.targetSearchSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.searchSelectionGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.trackingTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.trackingTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.startPerTraceGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.advancedSearchSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.advancedSearchSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Marker Search";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.maxSearchSelection,
            this.maxSearchSelectionSeparator,
            this.minSearchSelection,
            this.minSearchSelectionSeparator,
            this.peakSearchSelection,
            this.peakSearchSelectionSeparator,
            this.targetSearchSelection,
            this.targetSearchSelectionSeparator,
            this.searchSelectionGrpSeparator,
            this.trackingTO,
            this.trackingTOSeparator,
            this.startPerTraceGrpSeparator,
            this.advancedSearchSub,
            this.advancedSearchSubSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 416);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 562);
            // 
            // maxSearchSelection
            // 
            this.maxSearchSelection.ActiveItem = false;
            this.maxSearchSelection.AutoSize = false;
            this.maxSearchSelection.HasAssociatedTable = false;
            this.maxSearchSelection.IsRadio = true;
            this.maxSearchSelection.Name = "maxSearchSelection";
            this.maxSearchSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.maxSearchSelection.ParamLabel = "Max";
            this.maxSearchSelection.RadioGroupName = "searchRadioGroup";
            this.maxSearchSelection.RadioSelected = true;
            this.maxSearchSelection.Rollover = false;
            this.maxSearchSelection.ShowChecked = false;
            this.maxSearchSelection.ShowHasSubMenu = false;
            this.maxSearchSelection.Size = new System.Drawing.Size(198, 58);
            this.maxSearchSelection.SubMenuName = null;
            this.maxSearchSelection.TableName = null;
            this.maxSearchSelection.Text = "Max";
            this.maxSearchSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // maxSearchSelectionSeparator
            // 
            this.maxSearchSelectionSeparator.Name = "maxSearchSelectionSeparator";
            this.maxSearchSelectionSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // minSearchSelection
            // 
            this.minSearchSelection.ActiveItem = false;
            this.minSearchSelection.AutoSize = false;
            this.minSearchSelection.HasAssociatedTable = false;
            this.minSearchSelection.IsRadio = true;
            this.minSearchSelection.Name = "minSearchSelection";
            this.minSearchSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.minSearchSelection.ParamLabel = "Min";
            this.minSearchSelection.RadioGroupName = "searchRadioGroup";
            this.minSearchSelection.RadioSelected = false;
            this.minSearchSelection.Rollover = false;
            this.minSearchSelection.ShowChecked = false;
            this.minSearchSelection.ShowHasSubMenu = false;
            this.minSearchSelection.Size = new System.Drawing.Size(198, 58);
            this.minSearchSelection.SubMenuName = null;
            this.minSearchSelection.TableName = null;
            this.minSearchSelection.Text = "Min";
            this.minSearchSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // minSearchSelectionSeparator
            // 
            this.minSearchSelectionSeparator.Name = "minSearchSelectionSeparator";
            this.minSearchSelectionSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // peakSearchSelection
            // 
            this.peakSearchSelection.ActiveItem = false;
            this.peakSearchSelection.AutoSize = false;
            this.peakSearchSelection.HasAssociatedTable = false;
            this.peakSearchSelection.IsRadio = true;
            this.peakSearchSelection.Name = "peakSearchSelection";
            this.peakSearchSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.peakSearchSelection.ParamLabel = "Peak";
            this.peakSearchSelection.RadioGroupName = "searchRadioGroup";
            this.peakSearchSelection.RadioSelected = false;
            this.peakSearchSelection.Rollover = false;
            this.peakSearchSelection.ShowChecked = false;
            this.peakSearchSelection.ShowHasSubMenu = true;
            this.peakSearchSelection.Size = new System.Drawing.Size(198, 58);
            this.peakSearchSelection.SubMenuName = "MarkerSearchPeakMenu";
            this.peakSearchSelection.TableName = null;
            this.peakSearchSelection.Text = "Peak";
            this.peakSearchSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // peakSearchSelectionSeparator
            // 
            this.peakSearchSelectionSeparator.Name = "peakSearchSelectionSeparator";
            this.peakSearchSelectionSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // targetSearchSelection
            // 
            this.targetSearchSelection.ActiveItem = false;
            this.targetSearchSelection.AutoSize = false;
            this.targetSearchSelection.HasAssociatedTable = false;
            this.targetSearchSelection.IsRadio = true;
            this.targetSearchSelection.Name = "targetSearchSelection";
            this.targetSearchSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.targetSearchSelection.ParamLabel = "Target";
            this.targetSearchSelection.RadioGroupName = "searchRadioGroup";
            this.targetSearchSelection.RadioSelected = false;
            this.targetSearchSelection.Rollover = false;
            this.targetSearchSelection.ShowChecked = false;
            this.targetSearchSelection.ShowHasSubMenu = true;
            this.targetSearchSelection.Size = new System.Drawing.Size(198, 58);
            this.targetSearchSelection.SubMenuName = "MarkerSearchTargetMenu";
            this.targetSearchSelection.TableName = null;
            this.targetSearchSelection.Text = "Target";
            this.targetSearchSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // targetSearchSelectionSeparator
            // 
            this.targetSearchSelectionSeparator.Name = "targetSearchSelectionSeparator";
            this.targetSearchSelectionSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // searchSelectionGrpSeparator
            // 
            this.searchSelectionGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.searchSelectionGrpSeparator.Name = "searchSelectionGrpSeparator";
            this.searchSelectionGrpSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // trackingTO
            // 
            this.trackingTO.ActiveItem = false;
            this.trackingTO.AutoSize = false;
            this.trackingTO.HasAssociatedTable = false;
            this.trackingTO.Name = "trackingTO";
            this.trackingTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.trackingTO.ParamLabel = "Tracking";
            this.trackingTO.RadioGroupName = null;
            this.trackingTO.RadioSelected = false;
            this.trackingTO.Rollover = false;
            this.trackingTO.ShowChecked = false;
            this.trackingTO.ShowHasSubMenu = false;
            this.trackingTO.Size = new System.Drawing.Size(198, 58);
            this.trackingTO.SubMenuName = null;
            this.trackingTO.TableName = null;
            this.trackingTO.Text = "Tracking";
            this.trackingTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.trackingTO.ToggleSel1 = "OFF";
            this.trackingTO.ToggleSel2 = "ON";
            this.trackingTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.trackingTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.trackingTO.ToolTipText = "Turn tracking on - per active marker";
            this.trackingTO.Click += new System.EventHandler(this.trackingTO_Click);
            // 
            // trackingTOSeparator
            // 
            this.trackingTOSeparator.Name = "trackingTOSeparator";
            this.trackingTOSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // startPerTraceGrpSeparator
            // 
            this.startPerTraceGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.startPerTraceGrpSeparator.Name = "startPerTraceGrpSeparator";
            this.startPerTraceGrpSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // advancedSearchSub
            // 
            this.advancedSearchSub.ActiveItem = false;
            this.advancedSearchSub.AutoSize = false;
            this.advancedSearchSub.HasAssociatedTable = false;
            this.advancedSearchSub.Name = "advancedSearchSub";
            this.advancedSearchSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.advancedSearchSub.ParamLabel = "Advanced Search";
            this.advancedSearchSub.RadioGroupName = null;
            this.advancedSearchSub.RadioSelected = false;
            this.advancedSearchSub.Rollover = false;
            this.advancedSearchSub.ShowChecked = false;
            this.advancedSearchSub.ShowHasSubMenu = true;
            this.advancedSearchSub.Size = new System.Drawing.Size(198, 58);
            this.advancedSearchSub.SubMenuName = "MarkerAdvancedSearchMenu";
            this.advancedSearchSub.TableName = null;
            this.advancedSearchSub.Text = "Advanced Search";
            this.advancedSearchSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // advancedSearchSubSeparator
            // 
            this.advancedSearchSubSeparator.Name = "advancedSearchSubSeparator";
            this.advancedSearchSubSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // MarkerSearchMenuKrakatoa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "MarkerSearchMenuKrakatoa";
            this.Name = "MarkerSearchMenuKrakatoa";
            this.Size = new System.Drawing.Size(200, 638);
            this.Title = "Marker Search";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SubRMenuItem maxSearchSelection;
        private System.Windows.Forms.ToolStripSeparator maxSearchSelectionSeparator;
        private SubRMenuItem minSearchSelection;
        private System.Windows.Forms.ToolStripSeparator minSearchSelectionSeparator;
        private SubRMenuItem peakSearchSelection;
        private System.Windows.Forms.ToolStripSeparator peakSearchSelectionSeparator;
        private SubRMenuItem targetSearchSelection;
        private System.Windows.Forms.ToolStripSeparator targetSearchSelectionSeparator;
        private GroupSeparator searchSelectionGrpSeparator;
        private ToggleRMenuItem trackingTO;
        private System.Windows.Forms.ToolStripSeparator trackingTOSeparator;
        private GroupSeparator startPerTraceGrpSeparator;
        private SubRMenuItem advancedSearchSub;
        private System.Windows.Forms.ToolStripSeparator advancedSearchSubSeparator;


        #region Private Declarations

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion Private Declarations

    }
}
