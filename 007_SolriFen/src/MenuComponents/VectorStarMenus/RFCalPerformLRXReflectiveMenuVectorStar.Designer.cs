namespace SolriFen.MenuComponents.VectorStarMenus
{
    partial class RFCalPerformLRXReflectiveMenuVectorStar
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
            this.portXOpenLikeFunc = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.portXOpenLikeFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portXShortLikeFunc = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.portXShortLikeFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portXGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.portYOpenLikeFunc = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.portYOpenLikeFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portYShortLikeFunc = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.portYShortLikeFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.lineMatchesSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.lineMatchesSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Reflective";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.portXOpenLikeFunc,
            this.portXOpenLikeFuncSeparator,
            this.portXShortLikeFunc,
            this.portXShortLikeFuncSeparator,
            this.portXGrpSeparator,
            this.portYOpenLikeFunc,
            this.portYOpenLikeFuncSeparator,
            this.portYShortLikeFunc,
            this.portYShortLikeFuncSeparator,
            this.lineMatchesSub,
            this.lineMatchesSubSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 343);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 574);
            // 
            // portXOpenLikeFunc
            // 
            this.portXOpenLikeFunc.ActiveItem = false;
            this.portXOpenLikeFunc.AutoSize = false;
            this.portXOpenLikeFunc.HasAssociatedTable = false;
            this.portXOpenLikeFunc.Name = "portXOpenLikeFunc";
            this.portXOpenLikeFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portXOpenLikeFunc.ParamLabel = "Port 1";
            this.portXOpenLikeFunc.RadioGroupName = null;
            this.portXOpenLikeFunc.RadioSelected = false;
            this.portXOpenLikeFunc.Selection = "Open-like";
            this.portXOpenLikeFunc.ShowChecked = false;
            this.portXOpenLikeFunc.ShowHasSubMenu = false;
            this.portXOpenLikeFunc.Size = new System.Drawing.Size(198, 58);
            this.portXOpenLikeFunc.SubMenuName = null;
            this.portXOpenLikeFunc.TableName = null;
            this.portXOpenLikeFunc.Text = "Port 1";
            this.portXOpenLikeFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portXOpenLikeFuncSeparator
            // 
            this.portXOpenLikeFuncSeparator.Name = "portXOpenLikeFuncSeparator";
            this.portXOpenLikeFuncSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // portXShortLikeFunc
            // 
            this.portXShortLikeFunc.ActiveItem = false;
            this.portXShortLikeFunc.AutoSize = false;
            this.portXShortLikeFunc.HasAssociatedTable = false;
            this.portXShortLikeFunc.Name = "portXShortLikeFunc";
            this.portXShortLikeFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portXShortLikeFunc.ParamLabel = "Port 1";
            this.portXShortLikeFunc.RadioGroupName = null;
            this.portXShortLikeFunc.RadioSelected = false;
            this.portXShortLikeFunc.Selection = "Short-like";
            this.portXShortLikeFunc.ShowChecked = false;
            this.portXShortLikeFunc.ShowHasSubMenu = false;
            this.portXShortLikeFunc.Size = new System.Drawing.Size(198, 58);
            this.portXShortLikeFunc.SubMenuName = null;
            this.portXShortLikeFunc.TableName = null;
            this.portXShortLikeFunc.Text = "Port 1";
            this.portXShortLikeFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portXShortLikeFuncSeparator
            // 
            this.portXShortLikeFuncSeparator.Name = "portXShortLikeFuncSeparator";
            this.portXShortLikeFuncSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // portXGrpSeparator
            // 
            this.portXGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.portXGrpSeparator.Name = "portXGrpSeparator";
            this.portXGrpSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // portYOpenLikeFunc
            // 
            this.portYOpenLikeFunc.ActiveItem = false;
            this.portYOpenLikeFunc.AutoSize = false;
            this.portYOpenLikeFunc.HasAssociatedTable = false;
            this.portYOpenLikeFunc.Name = "portYOpenLikeFunc";
            this.portYOpenLikeFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portYOpenLikeFunc.ParamLabel = "Port 2";
            this.portYOpenLikeFunc.RadioGroupName = null;
            this.portYOpenLikeFunc.RadioSelected = false;
            this.portYOpenLikeFunc.Selection = "Open-like";
            this.portYOpenLikeFunc.ShowChecked = false;
            this.portYOpenLikeFunc.ShowHasSubMenu = false;
            this.portYOpenLikeFunc.Size = new System.Drawing.Size(198, 58);
            this.portYOpenLikeFunc.SubMenuName = null;
            this.portYOpenLikeFunc.TableName = null;
            this.portYOpenLikeFunc.Text = "Port 2";
            this.portYOpenLikeFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portYOpenLikeFuncSeparator
            // 
            this.portYOpenLikeFuncSeparator.Name = "portYOpenLikeFuncSeparator";
            this.portYOpenLikeFuncSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // portYShortLikeFunc
            // 
            this.portYShortLikeFunc.ActiveItem = false;
            this.portYShortLikeFunc.AutoSize = false;
            this.portYShortLikeFunc.HasAssociatedTable = false;
            this.portYShortLikeFunc.Name = "portYShortLikeFunc";
            this.portYShortLikeFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portYShortLikeFunc.ParamLabel = "Port 2";
            this.portYShortLikeFunc.RadioGroupName = null;
            this.portYShortLikeFunc.RadioSelected = false;
            this.portYShortLikeFunc.Selection = "Short-like";
            this.portYShortLikeFunc.ShowChecked = false;
            this.portYShortLikeFunc.ShowHasSubMenu = false;
            this.portYShortLikeFunc.Size = new System.Drawing.Size(198, 58);
            this.portYShortLikeFunc.SubMenuName = null;
            this.portYShortLikeFunc.TableName = null;
            this.portYShortLikeFunc.Text = "Port 2";
            this.portYShortLikeFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portYShortLikeFuncSeparator
            // 
            this.portYShortLikeFuncSeparator.Name = "portYShortLikeFuncSeparator";
            this.portYShortLikeFuncSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // lineMatchesSub
            // 
            this.lineMatchesSub.ActiveItem = false;
            this.lineMatchesSub.AutoSize = false;
            this.lineMatchesSub.HasAssociatedTable = false;
            this.lineMatchesSub.Name = "lineMatchesSub";
            this.lineMatchesSub.NeedRedraw = true;
            this.lineMatchesSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.lineMatchesSub.ParamLabel = "Line/Matches";
            this.lineMatchesSub.RadioGroupName = null;
            this.lineMatchesSub.RadioSelected = false;
            this.lineMatchesSub.ShowChecked = false;
            this.lineMatchesSub.ShowHasSubMenu = true;
            this.lineMatchesSub.Size = new System.Drawing.Size(198, 58);
            this.lineMatchesSub.SubMenuName = "RFCalPerformLRXLineMatchMenu";
            this.lineMatchesSub.TableName = null;
            this.lineMatchesSub.Text = "Line/Matches";
            this.lineMatchesSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // lineMatchesSubSeparator
            // 
            this.lineMatchesSubSeparator.Name = "lineMatchesSubSeparator";
            this.lineMatchesSubSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // RFCalPerformLRXReflectiveMenuVectorStar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "RFCalPerformLRXReflectiveMenuVectorStar";
            this.Name = "RFCalPerformLRXReflectiveMenuVectorStar";
            this.Size = new System.Drawing.Size(200, 650);
            this.Title = "Reflective";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SolriFen.MenuComponents.SelectionRMenuItem portXOpenLikeFunc;
        private System.Windows.Forms.ToolStripSeparator portXOpenLikeFuncSeparator;
        private SolriFen.MenuComponents.SelectionRMenuItem portXShortLikeFunc;
        private System.Windows.Forms.ToolStripSeparator portXShortLikeFuncSeparator;
        private SolriFen.MenuComponents.GroupSeparator portXGrpSeparator;
        private SolriFen.MenuComponents.SelectionRMenuItem portYOpenLikeFunc;
        private System.Windows.Forms.ToolStripSeparator portYOpenLikeFuncSeparator;
        private SolriFen.MenuComponents.SelectionRMenuItem portYShortLikeFunc;
        private System.Windows.Forms.ToolStripSeparator portYShortLikeFuncSeparator;
        private SolriFen.MenuComponents.SubRMenuItem lineMatchesSub;
        private System.Windows.Forms.ToolStripSeparator lineMatchesSubSeparator;
    }
}
