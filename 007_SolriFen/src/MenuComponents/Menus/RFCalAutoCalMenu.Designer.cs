namespace SolriFen.MenuComponents.Menus
{
    partial class RFCalAutoCalMenu
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GroupSeparator calGroupSeparator;
        private SelectionRMenuItem calTypeSel;
        private System.Windows.Forms.ToolStripSeparator calTypeSelSeparator;
        private SelectionRMenuItem adaptorPositionSel;
        private System.Windows.Forms.ToolStripSeparator adaptorPositionSelSeparator;
        private SelectionRMenuItem moduleOrientSel;
        private System.Windows.Forms.ToolStripSeparator moduleOrientSelSeparator;
        private SelectionRMenuItem thruTypeSel;
        private System.Windows.Forms.ToolStripSeparator thruTypeSelSeparator;
        private SubRMenuItem modifyCalSetupFunc;
        private System.Windows.Forms.ToolStripSeparator modifyCalSetupFuncSeparator;
        private GroupSeparator modifyCalSetupGroupSeparator;
        private SubRMenuItem beginCalFunc;
        private System.Windows.Forms.ToolStripSeparator beginCalFuncSeparator;
        private SelectionRMenuItem calPortSelection;
        private System.Windows.Forms.ToolStripSeparator calPortSelectionSeparator;
        private SelectionRMenuItem thruTypeSelB;
        private System.Windows.Forms.ToolStripSeparator thruTypeSelBSeparator;
        private SelectionRMenuItem port1Orientation;
        private System.Windows.Forms.ToolStripSeparator port1OrientationSeparator;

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
            this.calGroupSeparator = new GroupSeparator();
            this.calTypeSel = new SelectionRMenuItem();
            this.calTypeSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.adaptorPositionSel = new SelectionRMenuItem();
            this.adaptorPositionSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.moduleOrientSel = new SelectionRMenuItem();
            this.moduleOrientSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.thruTypeSel = new SelectionRMenuItem();
            this.thruTypeSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.modifyCalSetupFunc = new SubRMenuItem();
            this.modifyCalSetupFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.modifyCalSetupGroupSeparator = new GroupSeparator();
            this.beginCalFunc = new SubRMenuItem();
            this.beginCalFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.calPortSelection = new SelectionRMenuItem();
            this.calPortSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.thruTypeSelB = new SelectionRMenuItem();
            this.thruTypeSelBSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.port1Orientation = new SelectionRMenuItem();
            this.port1OrientationSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "AutoCal";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.modifyCalSetupFunc,
            this.modifyCalSetupFuncSeparator,
            this.modifyCalSetupGroupSeparator,
            this.calPortSelection,
            this.calPortSelectionSeparator,
            this.calTypeSel,
            this.calTypeSelSeparator,
            this.thruTypeSel,
            this.thruTypeSelSeparator,
            this.thruTypeSelB,
            this.thruTypeSelBSeparator,
            this.adaptorPositionSel,
            this.adaptorPositionSelSeparator,
            this.moduleOrientSel,
            this.moduleOrientSelSeparator,
            this.port1Orientation,
            this.port1OrientationSeparator,
            this.calGroupSeparator,
            this.beginCalFunc,
            this.beginCalFuncSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 617);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 802);
            // 
            // calGroupSeparator
            // 
            this.calGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.calGroupSeparator.Name = "calGroupSeparator";
            this.calGroupSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // calTypeSel
            // 
            this.calTypeSel.ActiveItem = false;
            this.calTypeSel.AutoSize = false;
            this.calTypeSel.Enabled = false;
            this.calTypeSel.HasAssociatedTable = false;
            this.calTypeSel.Name = "calTypeSel";
            this.calTypeSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.calTypeSel.ParamLabel = "Cal Type";
            this.calTypeSel.RadioGroupName = null;
            this.calTypeSel.RadioSelected = false;
            this.calTypeSel.Rollover = false;
            this.calTypeSel.Selection = "Full Two Port";
            this.calTypeSel.ShowChecked = false;
            this.calTypeSel.ShowHasSubMenu = false;
            this.calTypeSel.ShowRadio = true;
            this.calTypeSel.Size = new System.Drawing.Size(198, 58);
            this.calTypeSel.SubMenuName = null;
            this.calTypeSel.TableName = null;
            this.calTypeSel.Text = "Cal Type";
            this.calTypeSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // calTypeSelSeparator
            // 
            this.calTypeSelSeparator.Name = "calTypeSelSeparator";
            this.calTypeSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // adaptorPositionSel
            // 
            this.adaptorPositionSel.ActiveItem = false;
            this.adaptorPositionSel.AutoSize = false;
            this.adaptorPositionSel.Enabled = false;
            this.adaptorPositionSel.HasAssociatedTable = false;
            this.adaptorPositionSel.Name = "adaptorPositionSel";
            this.adaptorPositionSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.adaptorPositionSel.ParamLabel = "Adapter Starting Pos.";
            this.adaptorPositionSel.RadioGroupName = null;
            this.adaptorPositionSel.RadioSelected = false;
            this.adaptorPositionSel.Rollover = false;
            this.adaptorPositionSel.Selection = "Left Port";
            this.adaptorPositionSel.ShowChecked = false;
            this.adaptorPositionSel.ShowHasSubMenu = false;
            this.adaptorPositionSel.ShowRadio = true;
            this.adaptorPositionSel.Size = new System.Drawing.Size(198, 58);
            this.adaptorPositionSel.SubMenuName = null;
            this.adaptorPositionSel.TableName = null;
            this.adaptorPositionSel.Text = "Adapter Starting Pos.";
            this.adaptorPositionSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.adaptorPositionSel.Visible = false;
            // 
            // adaptorPositionSelSeparator
            // 
            this.adaptorPositionSelSeparator.Name = "adaptorPositionSelSeparator";
            this.adaptorPositionSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // moduleOrientSel
            // 
            this.moduleOrientSel.ActiveItem = false;
            this.moduleOrientSel.AutoSize = false;
            this.moduleOrientSel.HasAssociatedTable = false;
            this.moduleOrientSel.Name = "moduleOrientSel";
            this.moduleOrientSel.NeedRedraw = true;
            this.moduleOrientSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.moduleOrientSel.ParamLabel = "Module Orientation";
            this.moduleOrientSel.RadioGroupName = null;
            this.moduleOrientSel.RadioSelected = false;
            this.moduleOrientSel.Rollover = false;
            this.moduleOrientSel.Selection = "Auto Sense";
            this.moduleOrientSel.ShowChecked = false;
            this.moduleOrientSel.ShowHasSubMenu = false;
            this.moduleOrientSel.ShowRadio = true;
            this.moduleOrientSel.Size = new System.Drawing.Size(198, 58);
            this.moduleOrientSel.SubMenuName = null;
            this.moduleOrientSel.TableName = null;
            this.moduleOrientSel.Text = "Module Orientation";
            this.moduleOrientSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // moduleOrientSelSeparator
            // 
            this.moduleOrientSelSeparator.Name = "moduleOrientSelSeparator";
            this.moduleOrientSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // thruTypeSel
            // 
            this.thruTypeSel.ActiveItem = false;
            this.thruTypeSel.AutoSize = false;
            this.thruTypeSel.Enabled = false;
            this.thruTypeSel.HasAssociatedTable = false;
            this.thruTypeSel.Name = "thruTypeSel";
            this.thruTypeSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.thruTypeSel.ParamLabel = "Thru Type";
            this.thruTypeSel.RadioGroupName = null;
            this.thruTypeSel.RadioSelected = false;
            this.thruTypeSel.Rollover = false;
            this.thruTypeSel.Selection = "Internal";
            this.thruTypeSel.ShowChecked = false;
            this.thruTypeSel.ShowHasSubMenu = false;
            this.thruTypeSel.ShowRadio = true;
            this.thruTypeSel.Size = new System.Drawing.Size(198, 58);
            this.thruTypeSel.SubMenuName = null;
            this.thruTypeSel.TableName = null;
            this.thruTypeSel.Text = "Thru Type";
            this.thruTypeSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // thruTypeSelSeparator
            // 
            this.thruTypeSelSeparator.Name = "thruTypeSelSeparator";
            this.thruTypeSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // modifyCalSetupFunc
            // 
            this.modifyCalSetupFunc.ActiveItem = false;
            this.modifyCalSetupFunc.AutoSize = false;
            this.modifyCalSetupFunc.HasAssociatedTable = false;
            this.modifyCalSetupFunc.Name = "modifyCalSetupFunc";
            this.modifyCalSetupFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.modifyCalSetupFunc.ParamLabel = "Modify Cal Setup";
            this.modifyCalSetupFunc.RadioGroupName = null;
            this.modifyCalSetupFunc.RadioSelected = false;
            this.modifyCalSetupFunc.Rollover = false;
            this.modifyCalSetupFunc.ShowChecked = false;
            this.modifyCalSetupFunc.ShowHasSubMenu = false;
            this.modifyCalSetupFunc.ShowRadio = true;
            this.modifyCalSetupFunc.Size = new System.Drawing.Size(198, 58);
            this.modifyCalSetupFunc.SubMenuName = null;
            this.modifyCalSetupFunc.TableName = null;
            this.modifyCalSetupFunc.Text = "Modify Cal Setup";
            this.modifyCalSetupFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // modifyCalSetupFuncSeparator
            // 
            this.modifyCalSetupFuncSeparator.Name = "modifyCalSetupFuncSeparator";
            this.modifyCalSetupFuncSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // modifyCalSetupGroupSeparator
            // 
            this.modifyCalSetupGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.modifyCalSetupGroupSeparator.Name = "modifyCalSetupGroupSeparator";
            this.modifyCalSetupGroupSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // beginCalFunc
            // 
            this.beginCalFunc.ActiveItem = false;
            this.beginCalFunc.AutoSize = false;
            this.beginCalFunc.HasAssociatedTable = false;
            this.beginCalFunc.Name = "beginCalFunc";
            this.beginCalFunc.NeedRedraw = true;
            this.beginCalFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.beginCalFunc.ParamLabel = "Begin Cal";
            this.beginCalFunc.RadioGroupName = null;
            this.beginCalFunc.RadioSelected = false;
            this.beginCalFunc.Rollover = false;
            this.beginCalFunc.ShowChecked = false;
            this.beginCalFunc.ShowHasSubMenu = false;
            this.beginCalFunc.ShowRadio = true;
            this.beginCalFunc.Size = new System.Drawing.Size(198, 58);
            this.beginCalFunc.SubMenuName = null;
            this.beginCalFunc.TableName = null;
            this.beginCalFunc.Text = "Begin Cal";
            this.beginCalFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // beginCalFuncSeparator
            // 
            this.beginCalFuncSeparator.Name = "beginCalFuncSeparator";
            this.beginCalFuncSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // calPortSelection
            // 
            this.calPortSelection.ActiveItem = false;
            this.calPortSelection.AutoSize = false;
            this.calPortSelection.Enabled = false;
            this.calPortSelection.HasAssociatedTable = false;
            this.calPortSelection.Name = "calPortSelection";
            this.calPortSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.calPortSelection.ParamLabel = "Port Selection";
            this.calPortSelection.RadioGroupName = null;
            this.calPortSelection.RadioSelected = false;
            this.calPortSelection.Rollover = false;
            this.calPortSelection.Selection = "1,2";
            this.calPortSelection.ShowChecked = false;
            this.calPortSelection.ShowHasSubMenu = false;
            this.calPortSelection.ShowRadio = true;
            this.calPortSelection.Size = new System.Drawing.Size(198, 58);
            this.calPortSelection.SubMenuName = null;
            this.calPortSelection.TableName = null;
            this.calPortSelection.Text = "Port Selection";
            this.calPortSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // calPortSelectionSeparator
            // 
            this.calPortSelectionSeparator.Name = "calPortSelectionSeparator";
            this.calPortSelectionSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // thruTypeSelB
            // 
            this.thruTypeSelB.ActiveItem = false;
            this.thruTypeSelB.AutoSize = false;
            this.thruTypeSelB.Enabled = false;
            this.thruTypeSelB.HasAssociatedTable = false;
            this.thruTypeSelB.Name = "thruTypeSelB";
            this.thruTypeSelB.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.thruTypeSelB.ParamLabel = "Thru Type[Cal B]";
            this.thruTypeSelB.RadioGroupName = null;
            this.thruTypeSelB.RadioSelected = false;
            this.thruTypeSelB.Rollover = false;
            this.thruTypeSelB.Selection = "Internal";
            this.thruTypeSelB.ShowChecked = false;
            this.thruTypeSelB.ShowHasSubMenu = false;
            this.thruTypeSelB.ShowRadio = true;
            this.thruTypeSelB.Size = new System.Drawing.Size(198, 58);
            this.thruTypeSelB.SubMenuName = null;
            this.thruTypeSelB.TableName = null;
            this.thruTypeSelB.Text = "Thru Type[Cal B]";
            this.thruTypeSelB.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // thruTypeSelBSeparator
            // 
            this.thruTypeSelBSeparator.Name = "thruTypeSelBSeparator";
            this.thruTypeSelBSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // port1Orientation
            // 
            this.port1Orientation.ActiveItem = false;
            this.port1Orientation.AutoSize = false;
            this.port1Orientation.HasAssociatedTable = false;
            this.port1Orientation.Name = "port1Orientation";
            this.port1Orientation.NeedRedraw = true;
            this.port1Orientation.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.port1Orientation.ParamLabel = "Port 1 Orientation";
            this.port1Orientation.RadioGroupName = null;
            this.port1Orientation.RadioSelected = false;
            this.port1Orientation.Rollover = false;
            this.port1Orientation.Selection = "Right";
            this.port1Orientation.ShowChecked = false;
            this.port1Orientation.ShowHasSubMenu = false;
            this.port1Orientation.ShowRadio = true;
            this.port1Orientation.Size = new System.Drawing.Size(198, 58);
            this.port1Orientation.SubMenuName = null;
            this.port1Orientation.TableName = null;
            this.port1Orientation.Text = "Port 1 Orientation";
            this.port1Orientation.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // port1OrientationSeparator
            // 
            this.port1OrientationSeparator.Name = "port1OrientationSeparator";
            this.port1OrientationSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // RFCalAutoCalMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "RFCalAutoCalMenu";
            this.Size = new System.Drawing.Size(200, 878);
            this.Title = "AutoCal";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
