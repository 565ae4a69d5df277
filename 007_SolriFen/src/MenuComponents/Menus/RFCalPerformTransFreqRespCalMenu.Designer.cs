using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents.Menus
{
    partial class RFCalPerformTransFreqRespCalMenu
    {
        private SubRMenuItem thruFunc;
        private System.Windows.Forms.ToolStripSeparator thruFuncSeparator;
        private GroupSeparator measureGrpSeparator;
        private SubRMenuItem cancelFunc;
        private System.Windows.Forms.ToolStripSeparator cancelFuncSeparator;
        private SubRMenuItem doneFunc;
        private System.Windows.Forms.ToolStripSeparator doneFuncSeparator;
        private SubRMenuItem isolationFunc;
        private System.Windows.Forms.ToolStripSeparator isolationFuncSeparator;
        private SubRMenuItem modifyCalSetupSub;
        private System.Windows.Forms.ToolStripSeparator modifyCalSetupFuncSeparator;
        private GroupSeparator modCalSetupGrpSeparator;
        private SelectionRMenuItem directionsLO;
        private System.Windows.Forms.ToolStripSeparator directionsLOSeparator;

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
            this.thruFunc = new SubRMenuItem();
            this.thruFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.measureGrpSeparator = new GroupSeparator();
            this.cancelFunc = new SubRMenuItem();
            this.cancelFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.doneFunc = new SubRMenuItem();
            this.doneFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.isolationFunc = new SubRMenuItem();
            this.isolationFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.modifyCalSetupSub = new SubRMenuItem();
            this.modifyCalSetupFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.modCalSetupGrpSeparator = new GroupSeparator();
            this.directionsLO = new SelectionRMenuItem();
            this.directionsLOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Trans. Freq";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.modifyCalSetupSub,
            this.modifyCalSetupFuncSeparator,
            this.modCalSetupGrpSeparator,
            this.directionsLO,
            this.directionsLOSeparator,
            this.thruFunc,
            this.thruFuncSeparator,
            this.isolationFunc,
            this.isolationFuncSeparator,
            this.measureGrpSeparator,
            this.doneFunc,
            this.doneFuncSeparator,
            this.cancelFunc,
            this.cancelFuncSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 416);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 574);
            // 
            // thruFunc
            // 
            this.thruFunc.ActiveItem = false;
            this.thruFunc.AutoSize = false;
            this.thruFunc.HasAssociatedTable = false;
            this.thruFunc.Name = "thruFunc";
            this.thruFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.thruFunc.ParamLabel = "Thru";
            this.thruFunc.RadioGroupName = null;
            this.thruFunc.RadioSelected = false;
            this.thruFunc.ShowChecked = false;
            this.thruFunc.ShowHasSubMenu = false;
            this.thruFunc.Size = new System.Drawing.Size(198, 58);
            this.thruFunc.SubMenuName = null;
            this.thruFunc.TableName = null;
            this.thruFunc.Text = "Thru";
            this.thruFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.thruFunc.ToolTipText = "Measure Thru";
           
            // 
            // thruFuncSeparator
            // 
            this.thruFuncSeparator.Name = "thruFuncSeparator";
            this.thruFuncSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // measureGrpSeparator
            // 
            this.measureGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.measureGrpSeparator.Name = "measureGrpSeparator";
            this.measureGrpSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // cancelFunc
            // 
            this.cancelFunc.ActiveItem = false;
            this.cancelFunc.AutoSize = false;
            this.cancelFunc.HasAssociatedTable = false;
            this.cancelFunc.Name = "cancelFunc";
            this.cancelFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.cancelFunc.ParamLabel = "Abort Cal";
            this.cancelFunc.RadioGroupName = null;
            this.cancelFunc.RadioSelected = false;
            this.cancelFunc.ShowChecked = false;
            this.cancelFunc.ShowHasSubMenu = false;
            this.cancelFunc.Size = new System.Drawing.Size(198, 58);
            this.cancelFunc.SubMenuName = null;
            this.cancelFunc.TableName = null;
            this.cancelFunc.Text = "Abort Cal";
            this.cancelFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
          
            // 
            // cancelFuncSeparator
            // 
            this.cancelFuncSeparator.Name = "cancelFuncSeparator";
            this.cancelFuncSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // doneFunc
            // 
            this.doneFunc.ActiveItem = false;
            this.doneFunc.AutoSize = false;
            this.doneFunc.Enabled = false;
            this.doneFunc.HasAssociatedTable = false;
            this.doneFunc.Name = "doneFunc";
            this.doneFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.doneFunc.ParamLabel = "Done";
            this.doneFunc.RadioGroupName = null;
            this.doneFunc.RadioSelected = false;
            this.doneFunc.ShowChecked = false;
            this.doneFunc.ShowHasSubMenu = false;
            this.doneFunc.Size = new System.Drawing.Size(198, 58);
            this.doneFunc.SubMenuName = null;
            this.doneFunc.TableName = null;
            this.doneFunc.Text = "Done";
            this.doneFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
          
            // 
            // doneFuncSeparator
            // 
            this.doneFuncSeparator.Name = "doneFuncSeparator";
            this.doneFuncSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // isolationFunc
            // 
            this.isolationFunc.ActiveItem = false;
            this.isolationFunc.AutoSize = false;
            this.isolationFunc.HasAssociatedTable = false;
            this.isolationFunc.Name = "isolationFunc";
            this.isolationFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.isolationFunc.ParamLabel = "Isolation (Optional)";
            this.isolationFunc.RadioGroupName = null;
            this.isolationFunc.RadioSelected = false;
            this.isolationFunc.ShowChecked = false;
            this.isolationFunc.ShowHasSubMenu = false;
            this.isolationFunc.Size = new System.Drawing.Size(198, 58);
            this.isolationFunc.SubMenuName = null;
            this.isolationFunc.TableName = null;
            this.isolationFunc.Text = "Isolation (Optional)";
            this.isolationFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            
            // 
            // isolationFuncSeparator
            // 
            this.isolationFuncSeparator.Name = "isolationFuncSeparator";
            this.isolationFuncSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // modifyCalSetupSub
            // 
            this.modifyCalSetupSub.ActiveItem = false;
            this.modifyCalSetupSub.AutoSize = false;
            this.modifyCalSetupSub.HasAssociatedTable = false;
            this.modifyCalSetupSub.Name = "modifyCalSetupSub";
            this.modifyCalSetupSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.modifyCalSetupSub.ParamLabel = "Modify Cal Setup";
            this.modifyCalSetupSub.RadioGroupName = null;
            this.modifyCalSetupSub.RadioSelected = false;
            this.modifyCalSetupSub.ShowChecked = false;
            this.modifyCalSetupSub.ShowHasSubMenu = true;
            this.modifyCalSetupSub.Size = new System.Drawing.Size(198, 58);
            this.modifyCalSetupSub.SubMenuName = "RFCalModifyCalSetupMenu";
            this.modifyCalSetupSub.TableName = null;
            this.modifyCalSetupSub.Text = "Modify Cal Setup";
            this.modifyCalSetupSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
           
            // 
            // modifyCalSetupFuncSeparator
            // 
            this.modifyCalSetupFuncSeparator.Name = "modifyCalSetupFuncSeparator";
            this.modifyCalSetupFuncSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // modCalSetupGrpSeparator
            // 
            this.modCalSetupGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.modCalSetupGrpSeparator.Name = "modCalSetupGrpSeparator";
            this.modCalSetupGrpSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // directionsLO
            // 
            this.directionsLO.ActiveItem = false;
            this.directionsLO.AutoSize = false;
            this.directionsLO.Enabled = false;
            this.directionsLO.HasAssociatedTable = false;
            this.directionsLO.Name = "directionsLO";
            this.directionsLO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.directionsLO.ParamLabel = "Direction";
            this.directionsLO.RadioGroupName = null;
            this.directionsLO.RadioSelected = false;
            this.directionsLO.Selection="Both";
            this.directionsLO.ShowChecked = false;
            this.directionsLO.ShowHasSubMenu = false;
            this.directionsLO.Size = new System.Drawing.Size(198, 58);
            this.directionsLO.SubMenuName = null;
            this.directionsLO.TableName = null;
            this.directionsLO.Text = "Direction";
            this.directionsLO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
        
            // 
            // directionsLOSeparator
            // 
            this.directionsLOSeparator.Name = "directionsLOSeparator";
            this.directionsLOSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // RFCalPerformTransFreqRespCalMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "RFCalPerformTransFreqRespCalMenu";
            this.Name = "RFCalPerformTransFreqRespCalMenu";
            this.Size = new System.Drawing.Size(200, 650);
            this.Title = "Trans. Freq";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
