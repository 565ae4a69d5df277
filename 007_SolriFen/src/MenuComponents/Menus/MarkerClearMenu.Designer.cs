namespace SolriFen.MenuComponents.Menus {
    partial class MarkerClearMenu {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            this.mrkr1TO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.mrkr1TOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mrkr2TO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.mrkr2TOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mrkr4TO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.mrkr3TO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.mrkr3TOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mrkr4TOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mrkr5TO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.mrkr5TOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.allOffFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.allOffFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.allOnFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.allOnFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mrkr6TO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.mrkr6TOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mrkr7TO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.mrkr7TOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mrkr8TO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.mrkr8TOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Clear Markers";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 45);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.allOnFunc,
            this.allOnFuncSeparator,
            this.allOffFunc,
            this.allOffFuncSeparator,
            this.mrkr1TO,
            this.mrkr1TOSeparator,
            this.mrkr2TO,
            this.mrkr2TOSeparator,
            this.mrkr3TO,
            this.mrkr3TOSeparator,
            this.mrkr4TO,
            this.mrkr4TOSeparator,
            this.mrkr5TO,
            this.mrkr5TOSeparator,
            this.mrkr6TO,
            this.mrkr6TOSeparator,
            this.mrkr7TO,
            this.mrkr7TOSeparator,
            this.mrkr8TO,
            this.mrkr8TOSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(181, 742);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 37);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 565);
            // 
            // mrkr1TO
            // 
            this.mrkr1TO.ActiveItem = false;
            this.mrkr1TO.AutoSize = false;
            this.mrkr1TO.HasAssociatedTable = false;
            this.mrkr1TO.Name = "mrkr1TO";
            this.mrkr1TO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkr1TO.ParamLabel = "Marker 1";
            this.mrkr1TO.RadioGroupName = null;
            this.mrkr1TO.RadioSelected = false;
            this.mrkr1TO.ShowChecked = false;
            this.mrkr1TO.ShowHasSubMenu = false;
            this.mrkr1TO.Size = new System.Drawing.Size(180, 65);
            this.mrkr1TO.SubMenuName = null;
            this.mrkr1TO.TableName = null;
            this.mrkr1TO.Text = "Marker 1";
            this.mrkr1TO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.mrkr1TO.ToggleSel1 = "OFF";
            this.mrkr1TO.ToggleSel2 = "ON";
            this.mrkr1TO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.mrkr1TO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            // 
            // mrkr1TOSeparator
            // 
            this.mrkr1TOSeparator.Name = "mrkr1TOSeparator";
            this.mrkr1TOSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // mrkr2TO
            // 
            this.mrkr2TO.ActiveItem = false;
            this.mrkr2TO.AutoSize = false;
            this.mrkr2TO.HasAssociatedTable = false;
            this.mrkr2TO.Name = "mrkr2TO";
            this.mrkr2TO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkr2TO.ParamLabel = "Marker 2";
            this.mrkr2TO.RadioGroupName = null;
            this.mrkr2TO.RadioSelected = false;
            this.mrkr2TO.ShowChecked = false;
            this.mrkr2TO.ShowHasSubMenu = false;
            this.mrkr2TO.Size = new System.Drawing.Size(180, 65);
            this.mrkr2TO.SubMenuName = null;
            this.mrkr2TO.TableName = null;
            this.mrkr2TO.Text = "Marker 2";
            this.mrkr2TO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.mrkr2TO.ToggleSel1 = "OFF";
            this.mrkr2TO.ToggleSel2 = "ON";
            this.mrkr2TO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.mrkr2TO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            // 
            // mrkr2TOSeparator
            // 
            this.mrkr2TOSeparator.Name = "mrkr2TOSeparator";
            this.mrkr2TOSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // mrkr4TO
            // 
            this.mrkr4TO.ActiveItem = false;
            this.mrkr4TO.AutoSize = false;
            this.mrkr4TO.HasAssociatedTable = false;
            this.mrkr4TO.Name = "mrkr4TO";
            this.mrkr4TO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkr4TO.ParamLabel = "Marker 4";
            this.mrkr4TO.RadioGroupName = null;
            this.mrkr4TO.RadioSelected = false;
            this.mrkr4TO.ShowChecked = false;
            this.mrkr4TO.ShowHasSubMenu = false;
            this.mrkr4TO.Size = new System.Drawing.Size(180, 65);
            this.mrkr4TO.SubMenuName = null;
            this.mrkr4TO.TableName = null;
            this.mrkr4TO.Text = "Marker 4";
            this.mrkr4TO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.mrkr4TO.ToggleSel1 = "Off";
            this.mrkr4TO.ToggleSel2 = "On";
            this.mrkr4TO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.mrkr4TO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            // 
            // mrkr3TO
            // 
            this.mrkr3TO.ActiveItem = false;
            this.mrkr3TO.AutoSize = false;
            this.mrkr3TO.HasAssociatedTable = false;
            this.mrkr3TO.Name = "mrkr3TO";
            this.mrkr3TO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkr3TO.ParamLabel = "Marker 3";
            this.mrkr3TO.RadioGroupName = null;
            this.mrkr3TO.RadioSelected = false;
            this.mrkr3TO.ShowChecked = false;
            this.mrkr3TO.ShowHasSubMenu = false;
            this.mrkr3TO.Size = new System.Drawing.Size(180, 65);
            this.mrkr3TO.SubMenuName = null;
            this.mrkr3TO.TableName = null;
            this.mrkr3TO.Text = "Marker 3";
            this.mrkr3TO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.mrkr3TO.ToggleSel1 = "OFF";
            this.mrkr3TO.ToggleSel2 = "ON";
            this.mrkr3TO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.mrkr3TO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            // 
            // mrkr3TOSeparator
            // 
            this.mrkr3TOSeparator.Name = "mrkr3TOSeparator";
            this.mrkr3TOSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // mrkr4TOSeparator
            // 
            this.mrkr4TOSeparator.Name = "mrkr4TOSeparator";
            this.mrkr4TOSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // mrkr5TO
            // 
            this.mrkr5TO.ActiveItem = false;
            this.mrkr5TO.AutoSize = false;
            this.mrkr5TO.HasAssociatedTable = false;
            this.mrkr5TO.Name = "mrkr5TO";
            this.mrkr5TO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkr5TO.ParamLabel = "Marker 5";
            this.mrkr5TO.RadioGroupName = null;
            this.mrkr5TO.RadioSelected = false;
            this.mrkr5TO.ShowChecked = false;
            this.mrkr5TO.ShowHasSubMenu = false;
            this.mrkr5TO.Size = new System.Drawing.Size(180, 65);
            this.mrkr5TO.SubMenuName = null;
            this.mrkr5TO.TableName = null;
            this.mrkr5TO.Text = "Marker 5";
            this.mrkr5TO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.mrkr5TO.ToggleSel1 = "OFF";
            this.mrkr5TO.ToggleSel2 = "ON";
            this.mrkr5TO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.mrkr5TO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            // 
            // mrkr5TOSeparator
            // 
            this.mrkr5TOSeparator.Name = "mrkr5TOSeparator";
            this.mrkr5TOSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // allOffFunc
            // 
            this.allOffFunc.ActiveItem = false;
            this.allOffFunc.AutoSize = false;
            this.allOffFunc.HasAssociatedTable = false;
            this.allOffFunc.Name = "allOffFunc";
            this.allOffFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.allOffFunc.ParamLabel = "All Mrkr. Off";
            this.allOffFunc.RadioGroupName = null;
            this.allOffFunc.RadioSelected = false;
            this.allOffFunc.ShowChecked = false;
            this.allOffFunc.ShowHasSubMenu = false;
            this.allOffFunc.Size = new System.Drawing.Size(180, 65);
            this.allOffFunc.SubMenuName = null;
            this.allOffFunc.TableName = null;
            this.allOffFunc.Text = "All Mrkr. Off";
            this.allOffFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // allOffFuncSeparator
            // 
            this.allOffFuncSeparator.Name = "allOffFuncSeparator";
            this.allOffFuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // allOnFunc
            // 
            this.allOnFunc.ActiveItem = false;
            this.allOnFunc.AutoSize = false;
            this.allOnFunc.HasAssociatedTable = false;
            this.allOnFunc.Name = "allOnFunc";
            this.allOnFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.allOnFunc.ParamLabel = "All Mrkr. On";
            this.allOnFunc.RadioGroupName = null;
            this.allOnFunc.RadioSelected = false;
            this.allOnFunc.ShowChecked = false;
            this.allOnFunc.ShowHasSubMenu = false;
            this.allOnFunc.Size = new System.Drawing.Size(180, 65);
            this.allOnFunc.SubMenuName = null;
            this.allOnFunc.TableName = null;
            this.allOnFunc.Text = "All Mrkr. On";
            this.allOnFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // allOnFuncSeparator
            // 
            this.allOnFuncSeparator.Name = "allOnFuncSeparator";
            this.allOnFuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // mrkr6TO
            // 
            this.mrkr6TO.ActiveItem = false;
            this.mrkr6TO.AutoSize = false;
            this.mrkr6TO.HasAssociatedTable = false;
            this.mrkr6TO.Name = "mrkr6TO";
            this.mrkr6TO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkr6TO.ParamLabel = "Marker 6";
            this.mrkr6TO.RadioGroupName = null;
            this.mrkr6TO.RadioSelected = false;
            this.mrkr6TO.ShowChecked = false;
            this.mrkr6TO.ShowHasSubMenu = false;
            this.mrkr6TO.Size = new System.Drawing.Size(180, 65);
            this.mrkr6TO.SubMenuName = null;
            this.mrkr6TO.TableName = null;
            this.mrkr6TO.Text = "Marker 6";
            this.mrkr6TO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.mrkr6TO.ToggleSel1 = "OFF";
            this.mrkr6TO.ToggleSel2 = "ON";
            this.mrkr6TO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.mrkr6TO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            // 
            // mrkr6TOSeparator
            // 
            this.mrkr6TOSeparator.Name = "mrkr6TOSeparator";
            this.mrkr6TOSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // mrkr7TO
            // 
            this.mrkr7TO.ActiveItem = false;
            this.mrkr7TO.AutoSize = false;
            this.mrkr7TO.HasAssociatedTable = false;
            this.mrkr7TO.Name = "mrkr7TO";
            this.mrkr7TO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkr7TO.ParamLabel = "Marker 7";
            this.mrkr7TO.RadioGroupName = null;
            this.mrkr7TO.RadioSelected = false;
            this.mrkr7TO.ShowChecked = false;
            this.mrkr7TO.ShowHasSubMenu = false;
            this.mrkr7TO.Size = new System.Drawing.Size(180, 65);
            this.mrkr7TO.SubMenuName = null;
            this.mrkr7TO.TableName = null;
            this.mrkr7TO.Text = "Marker 7";
            this.mrkr7TO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.mrkr7TO.ToggleSel1 = "OFF";
            this.mrkr7TO.ToggleSel2 = "ON";
            this.mrkr7TO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.mrkr7TO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            // 
            // mrkr7TOSeparator
            // 
            this.mrkr7TOSeparator.Name = "mrkr7TOSeparator";
            this.mrkr7TOSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // mrkr8TO
            // 
            this.mrkr8TO.ActiveItem = false;
            this.mrkr8TO.AutoSize = false;
            this.mrkr8TO.HasAssociatedTable = false;
            this.mrkr8TO.Name = "mrkr8TO";
            this.mrkr8TO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkr8TO.ParamLabel = "Marker 8";
            this.mrkr8TO.RadioGroupName = null;
            this.mrkr8TO.RadioSelected = false;
            this.mrkr8TO.ShowChecked = false;
            this.mrkr8TO.ShowHasSubMenu = false;
            this.mrkr8TO.Size = new System.Drawing.Size(180, 65);
            this.mrkr8TO.SubMenuName = null;
            this.mrkr8TO.TableName = null;
            this.mrkr8TO.Text = "Marker 8";
            this.mrkr8TO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.mrkr8TO.ToggleSel1 = "OFF";
            this.mrkr8TO.ToggleSel2 = "ON";
            this.mrkr8TO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.mrkr8TO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            // 
            // mrkr8TOSeparator
            // 
            this.mrkr8TOSeparator.Name = "mrkr8TOSeparator";
            this.mrkr8TOSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // MarkerClearMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "MarkerClearMenu";
            this.Name = "MarkerClearMenu";
            this.Size = new System.Drawing.Size(200, 650);
            this.Title = "Clear Markers";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SubRMenuItem allOffFunc;
        private ToggleRMenuItem mrkr1TO;
        private System.Windows.Forms.ToolStripSeparator mrkr1TOSeparator;
        private ToggleRMenuItem mrkr2TO;
        private System.Windows.Forms.ToolStripSeparator mrkr2TOSeparator;
        private ToggleRMenuItem mrkr3TO;
        private System.Windows.Forms.ToolStripSeparator mrkr3TOSeparator;
        private ToggleRMenuItem mrkr4TO;
        private System.Windows.Forms.ToolStripSeparator mrkr4TOSeparator;
        private ToggleRMenuItem mrkr5TO;
        private System.Windows.Forms.ToolStripSeparator mrkr5TOSeparator;
        private System.Windows.Forms.ToolStripSeparator allOffFuncSeparator;
        private SubRMenuItem allOnFunc;
        private System.Windows.Forms.ToolStripSeparator allOnFuncSeparator;
        private ToggleRMenuItem mrkr6TO;
        private System.Windows.Forms.ToolStripSeparator mrkr6TOSeparator;
        private ToggleRMenuItem mrkr7TO;
        private System.Windows.Forms.ToolStripSeparator mrkr7TOSeparator;
        private ToggleRMenuItem mrkr8TO;
        private System.Windows.Forms.ToolStripSeparator mrkr8TOSeparator;
    }
}
