namespace SolriFen.MenuComponents.Menus
{
    partial class RFCalPerformSlidingLoadOnePortMenu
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
            this.selectedPortLO = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.selectedPortLOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.connectorTypeLO = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.connectorTypeLOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portXPosition1Func = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.portXPositon1FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portXPosition2Func = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.portXPosition2FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portXPosition3Func = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.portXPosition3FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portXPosition4Func = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.portXPosition4FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portXPosition5Func = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.portXPosition5FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portXPosition6FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portXPosition6Func = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Sliding Loads";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 45);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectedPortLO,
            this.selectedPortLOSeparator,
            this.connectorTypeLO,
            this.connectorTypeLOSeparator,
            this.portXPosition1Func,
            this.portXPositon1FuncSeparator,
            this.portXPosition2Func,
            this.portXPosition2FuncSeparator,
            this.portXPosition3Func,
            this.portXPosition3FuncSeparator,
            this.portXPosition4Func,
            this.portXPosition4FuncSeparator,
            this.portXPosition5Func,
            this.portXPosition5FuncSeparator,
            this.portXPosition6Func,
            this.portXPosition6FuncSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(179, 594);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 37);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 565);
            // 
            // selectedPortLO
            // 
            this.selectedPortLO.ActiveItem = false;
            this.selectedPortLO.AutoSize = false;
            this.selectedPortLO.Enabled = false;
            this.selectedPortLO.HasAssociatedTable = false;
            this.selectedPortLO.Name = "selectedPortLO";
            this.selectedPortLO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.selectedPortLO.ParamLabel = "Selected Port";
            this.selectedPortLO.RadioGroupName = null;
            this.selectedPortLO.RadioSelected = false;
            this.selectedPortLO.Selection = "1";
            this.selectedPortLO.ShowChecked = false;
            this.selectedPortLO.ShowHasSubMenu = false;
            this.selectedPortLO.Size = new System.Drawing.Size(180, 65);
            this.selectedPortLO.SubMenuName = null;
            this.selectedPortLO.TableName = null;
            this.selectedPortLO.Text = "Selected Port";
            this.selectedPortLO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // selectedPortLOSeparator
            // 
            this.selectedPortLOSeparator.Name = "selectedPortLOSeparator";
            this.selectedPortLOSeparator.Size = new System.Drawing.Size(177, 6);
            // 
            // connectorTypeLO
            // 
            this.connectorTypeLO.ActiveItem = false;
            this.connectorTypeLO.AutoSize = false;
            this.connectorTypeLO.Enabled = false;
            this.connectorTypeLO.HasAssociatedTable = false;
            this.connectorTypeLO.Name = "connectorTypeLO";
            this.connectorTypeLO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.connectorTypeLO.ParamLabel = "Connector Type";
            this.connectorTypeLO.RadioGroupName = null;
            this.connectorTypeLO.RadioSelected = false;
            this.connectorTypeLO.Selection = "SMA (F)";
            this.connectorTypeLO.ShowChecked = false;
            this.connectorTypeLO.ShowHasSubMenu = false;
            this.connectorTypeLO.Size = new System.Drawing.Size(180, 65);
            this.connectorTypeLO.SubMenuName = null;
            this.connectorTypeLO.TableName = null;
            this.connectorTypeLO.Text = "Connector Type";
            this.connectorTypeLO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // connectorTypeLOSeparator
            // 
            this.connectorTypeLOSeparator.Name = "connectorTypeLOSeparator";
            this.connectorTypeLOSeparator.Size = new System.Drawing.Size(177, 6);
            // 
            // portXPosition1Func
            // 
            this.portXPosition1Func.ActiveItem = false;
            this.portXPosition1Func.AutoSize = false;
            this.portXPosition1Func.HasAssociatedTable = false;
            this.portXPosition1Func.Name = "portXPosition1Func";
            this.portXPosition1Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portXPosition1Func.ParamLabel = "Sliding Load";
            this.portXPosition1Func.RadioGroupName = null;
            this.portXPosition1Func.RadioSelected = false;
            this.portXPosition1Func.Selection = "Position 1";
            this.portXPosition1Func.ShowChecked = false;
            this.portXPosition1Func.ShowHasSubMenu = false;
            this.portXPosition1Func.Size = new System.Drawing.Size(180, 65);
            this.portXPosition1Func.SubMenuName = null;
            this.portXPosition1Func.TableName = null;
            this.portXPosition1Func.Text = "Sliding Load";
            this.portXPosition1Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portXPositon1FuncSeparator
            // 
            this.portXPositon1FuncSeparator.Name = "portXPositon1FuncSeparator";
            this.portXPositon1FuncSeparator.Size = new System.Drawing.Size(177, 6);
            // 
            // portXPosition2Func
            // 
            this.portXPosition2Func.ActiveItem = false;
            this.portXPosition2Func.AutoSize = false;
            this.portXPosition2Func.HasAssociatedTable = false;
            this.portXPosition2Func.Name = "portXPosition2Func";
            this.portXPosition2Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portXPosition2Func.ParamLabel = "Sliding Load";
            this.portXPosition2Func.RadioGroupName = null;
            this.portXPosition2Func.RadioSelected = false;
            this.portXPosition2Func.Selection = "Position 2";
            this.portXPosition2Func.ShowChecked = false;
            this.portXPosition2Func.ShowHasSubMenu = false;
            this.portXPosition2Func.Size = new System.Drawing.Size(180, 65);
            this.portXPosition2Func.SubMenuName = null;
            this.portXPosition2Func.TableName = null;
            this.portXPosition2Func.Text = "Sliding Load";
            this.portXPosition2Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portXPosition2FuncSeparator
            // 
            this.portXPosition2FuncSeparator.Name = "portXPosition2FuncSeparator";
            this.portXPosition2FuncSeparator.Size = new System.Drawing.Size(177, 6);
            // 
            // portXPosition3Func
            // 
            this.portXPosition3Func.ActiveItem = false;
            this.portXPosition3Func.AutoSize = false;
            this.portXPosition3Func.HasAssociatedTable = false;
            this.portXPosition3Func.Name = "portXPosition3Func";
            this.portXPosition3Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portXPosition3Func.ParamLabel = "Sliding Load";
            this.portXPosition3Func.RadioGroupName = null;
            this.portXPosition3Func.RadioSelected = false;
            this.portXPosition3Func.Selection = "Position 3";
            this.portXPosition3Func.ShowChecked = false;
            this.portXPosition3Func.ShowHasSubMenu = false;
            this.portXPosition3Func.Size = new System.Drawing.Size(180, 65);
            this.portXPosition3Func.SubMenuName = null;
            this.portXPosition3Func.TableName = null;
            this.portXPosition3Func.Text = "Sliding Load";
            this.portXPosition3Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portXPosition3FuncSeparator
            // 
            this.portXPosition3FuncSeparator.Name = "portXPosition3FuncSeparator";
            this.portXPosition3FuncSeparator.Size = new System.Drawing.Size(177, 6);
            // 
            // portXPosition4Func
            // 
            this.portXPosition4Func.ActiveItem = false;
            this.portXPosition4Func.AutoSize = false;
            this.portXPosition4Func.HasAssociatedTable = false;
            this.portXPosition4Func.Name = "portXPosition4Func";
            this.portXPosition4Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portXPosition4Func.ParamLabel = "Sliding Load";
            this.portXPosition4Func.RadioGroupName = null;
            this.portXPosition4Func.RadioSelected = false;
            this.portXPosition4Func.Selection = "Position 4";
            this.portXPosition4Func.ShowChecked = false;
            this.portXPosition4Func.ShowHasSubMenu = false;
            this.portXPosition4Func.Size = new System.Drawing.Size(180, 65);
            this.portXPosition4Func.SubMenuName = null;
            this.portXPosition4Func.TableName = null;
            this.portXPosition4Func.Text = "Sliding Load";
            this.portXPosition4Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portXPosition4FuncSeparator
            // 
            this.portXPosition4FuncSeparator.Name = "portXPosition4FuncSeparator";
            this.portXPosition4FuncSeparator.Size = new System.Drawing.Size(177, 6);
            // 
            // portXPosition5Func
            // 
            this.portXPosition5Func.ActiveItem = false;
            this.portXPosition5Func.AutoSize = false;
            this.portXPosition5Func.HasAssociatedTable = false;
            this.portXPosition5Func.Name = "portXPosition5Func";
            this.portXPosition5Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portXPosition5Func.ParamLabel = "Sliding Load";
            this.portXPosition5Func.RadioGroupName = null;
            this.portXPosition5Func.RadioSelected = false;
            this.portXPosition5Func.Selection = "Position 5";
            this.portXPosition5Func.ShowChecked = false;
            this.portXPosition5Func.ShowHasSubMenu = false;
            this.portXPosition5Func.Size = new System.Drawing.Size(180, 65);
            this.portXPosition5Func.SubMenuName = null;
            this.portXPosition5Func.TableName = null;
            this.portXPosition5Func.Text = "Sliding Load";
            this.portXPosition5Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portXPosition5FuncSeparator
            // 
            this.portXPosition5FuncSeparator.Name = "portXPosition5FuncSeparator";
            this.portXPosition5FuncSeparator.Size = new System.Drawing.Size(177, 6);
            // 
            // portXPosition6FuncSeparator
            // 
            this.portXPosition6FuncSeparator.Name = "portXPosition6FuncSeparator";
            this.portXPosition6FuncSeparator.Size = new System.Drawing.Size(177, 6);
            // 
            // portXPosition6Func
            // 
            this.portXPosition6Func.ActiveItem = false;
            this.portXPosition6Func.AutoSize = false;
            this.portXPosition6Func.HasAssociatedTable = false;
            this.portXPosition6Func.Name = "portXPosition6Func";
            this.portXPosition6Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portXPosition6Func.ParamLabel = "Sliding Load";
            this.portXPosition6Func.RadioGroupName = null;
            this.portXPosition6Func.RadioSelected = false;
            this.portXPosition6Func.Selection = "Position 6";
            this.portXPosition6Func.ShowChecked = false;
            this.portXPosition6Func.ShowHasSubMenu = false;
            this.portXPosition6Func.Size = new System.Drawing.Size(180, 65);
            this.portXPosition6Func.SubMenuName = null;
            this.portXPosition6Func.TableName = null;
            this.portXPosition6Func.Text = "Sliding Load";
            this.portXPosition6Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // RFCalPerformSlidingLoadOnePortMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "RFCalPerformSlidingLoadOnePortMenu";
            this.MenuName = "RFCalPerformSlidingLoadOnePortMenu";
            this.Size = new System.Drawing.Size(200, 650);
            this.Title = "Sliding Loads";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SelectionRMenuItem selectedPortLO;
        private System.Windows.Forms.ToolStripSeparator selectedPortLOSeparator;
        private SelectionRMenuItem connectorTypeLO;
        private System.Windows.Forms.ToolStripSeparator connectorTypeLOSeparator;
        private SelectionRMenuItem portXPosition1Func;
        private System.Windows.Forms.ToolStripSeparator portXPositon1FuncSeparator;
        private SelectionRMenuItem portXPosition2Func;
        private System.Windows.Forms.ToolStripSeparator portXPosition2FuncSeparator;
        private SelectionRMenuItem portXPosition3Func;
        private System.Windows.Forms.ToolStripSeparator portXPosition3FuncSeparator;
        private SelectionRMenuItem portXPosition4Func;
        private System.Windows.Forms.ToolStripSeparator portXPosition4FuncSeparator;
        private SelectionRMenuItem portXPosition5Func;
        private System.Windows.Forms.ToolStripSeparator portXPosition5FuncSeparator;
        private System.Windows.Forms.ToolStripSeparator portXPosition6FuncSeparator;
        private SelectionRMenuItem portXPosition6Func;
    }
}
