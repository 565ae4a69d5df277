/*
 * A navigation-only page with five submenu items, separated by lines, for multi-peak,
 * multi-target, bandwidth, notch and search range. Each item opens the menu named by its
 * SubMenuName, and the page has no handlers or model state of its own.
 */
namespace SolriFen.MenuComponents.Menus
{
    using System.Windows.Forms;

    /// <summary>
    /// The advanced marker search page opened from the marker search menu: it leads to the
    /// multi-peak, multi-target, bandwidth and notch searches and to the search range, each of
    /// which keeps its own settings.
    /// </summary>
    public class MarkerAdvancedSearchMenu : BaseMenuControl
    {
        private SubRMenuItem multiPeakSub;
        private ToolStripSeparator multiPeakSubSeparator;
        private SubRMenuItem multiTargetSub;
        private ToolStripSeparator multiTargetSubSeparator;
        private SubRMenuItem bandwidthSub;
        private ToolStripSeparator bandwidthSubSeparator;
        private SubRMenuItem notchSub;
        private ToolStripSeparator notchSubSeparator;
        private SubRMenuItem searchRangeSub;
        private ToolStripSeparator searchRangeSubSeparator;

        private System.ComponentModel.IContainer components = null;

        public MarkerAdvancedSearchMenu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is never filled here, so Dispose in effect only passes
            // through to the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// The AddRange order below is the on-screen order of the items.
        /// </summary>
        private void InitializeComponent()
        {
            this.multiPeakSub = new SubRMenuItem();
            this.multiPeakSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.multiTargetSub = new SubRMenuItem();
            this.multiTargetSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bandwidthSub = new SubRMenuItem();
            this.bandwidthSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.notchSub = new SubRMenuItem();
            this.notchSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.searchRangeSub = new SubRMenuItem();
            this.searchRangeSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Advanced Search";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.multiPeakSub,
            this.multiPeakSubSeparator,
            this.multiTargetSub,
            this.multiTargetSubSeparator,
            this.bandwidthSub,
            this.bandwidthSubSeparator,
            this.notchSub,
            this.notchSubSeparator,
            this.searchRangeSub,
            this.searchRangeSubSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 344);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
            // 
            // multiPeakSub
            // 
            this.multiPeakSub.AutoSize = false;
            this.multiPeakSub.Name = "multiPeakSub";
            this.multiPeakSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.multiPeakSub.ParamLabel = "Multi Peak";
            this.multiPeakSub.Size = new System.Drawing.Size(198, 58);
            this.multiPeakSub.Text = "Multi Peak";
            this.multiPeakSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.multiPeakSub.ShowHasSubMenu = true;
            this.multiPeakSub.SubMenuName = "MarkerSearchMultiPeakMenu";
            // 
            // multiPeakSubSeparator
            // 
            this.multiPeakSubSeparator.Name = "multiPeakSubSeparator";
            this.multiPeakSubSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // multiTargetSub
            // 
            this.multiTargetSub.AutoSize = false;
            this.multiTargetSub.Name = "multiTargetSub";
            this.multiTargetSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.multiTargetSub.ParamLabel = "Multi Target";
            this.multiTargetSub.Size = new System.Drawing.Size(198, 58);
            this.multiTargetSub.Text = "Multi Target";
            this.multiTargetSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.multiTargetSub.ShowHasSubMenu = true;
            this.multiTargetSub.SubMenuName = "MarkerSearchMultiTargetMenu";
            // 
            // multiTargetSubSeparator
            // 
            this.multiTargetSubSeparator.Name = "multiTargetSubSeparator";
            this.multiTargetSubSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // bandwidthSub
            // 
            this.bandwidthSub.AutoSize = false;
            this.bandwidthSub.Name = "bandwidthSub";
            this.bandwidthSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bandwidthSub.ParamLabel = "Bandwidth";
            this.bandwidthSub.Size = new System.Drawing.Size(198, 58);
            this.bandwidthSub.Text = "Bandwidth";
            this.bandwidthSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.bandwidthSub.ShowHasSubMenu = true;
            this.bandwidthSub.SubMenuName = "MarkerFilterParametersMenu";
            // 
            // bandwidthSubSeparator
            // 
            this.bandwidthSubSeparator.Name = "bandwidthSubSeparator";
            this.bandwidthSubSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // notchSub
            // 
            this.notchSub.AutoSize = false;
            this.notchSub.Name = "notchSub";
            this.notchSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.notchSub.ParamLabel = "Notch";
            this.notchSub.Size = new System.Drawing.Size(198, 58);
            this.notchSub.Text = "Notch";
            this.notchSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.notchSub.ShowHasSubMenu = true;
            this.notchSub.SubMenuName = "MarkerNotchParamMenu";
            // 
            // notchSubSeparator
            // 
            this.notchSubSeparator.Name = "notchSubSeparator";
            this.notchSubSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // searchRangeSub
            // 
            this.searchRangeSub.AutoSize = false;
            this.searchRangeSub.Name = "searchRangeSub";
            this.searchRangeSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.searchRangeSub.ParamLabel = "Search Range";
            this.searchRangeSub.Size = new System.Drawing.Size(198, 58);
            this.searchRangeSub.Text = "Search Range";
            this.searchRangeSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.searchRangeSub.ShowHasSubMenu = true;
            this.searchRangeSub.SubMenuName = "MarkerSearchRangeMenu";
            // 
            // searchRangeSubSeparator
            // 
            this.searchRangeSubSeparator.Name = "searchRangeSubSeparator";
            this.searchRangeSubSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // MarkerAdvancedSearchMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "MarkerAdvancedSearchMenu";
            this.Name = "MarkerAdvancedSearchMenu";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "Advanced Search";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
