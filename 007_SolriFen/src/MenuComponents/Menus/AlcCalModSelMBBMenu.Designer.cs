#pragma warning disable 1591

namespace SolriFen.MenuComponents.Menus
{
    partial class AlcCalModSelMBBMenu
    {

        #region Component Designer generated code


        private SubRMenuItem HB1func;
        private System.Windows.Forms.ToolStripSeparator HB1funcSeparator;
        private SubRMenuItem HB2func;
        private System.Windows.Forms.ToolStripSeparator HB2FuncSeparator;
        private SubRMenuItem HB3Func;
        private System.Windows.Forms.ToolStripSeparator HB3FuncSeparator;
        private SubRMenuItem StdFunc;
        private System.Windows.Forms.ToolStripSeparator StdFuncSeparator;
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

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.HB1func = new SubRMenuItem();
            this.HB1funcSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.HB2func = new SubRMenuItem();
            this.HB3Func = new SubRMenuItem();
            this.HB3FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.HB2FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.StdFunc = new SubRMenuItem();
            this.StdFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Module Type";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.HB1func,
            this.HB1funcSeparator,
            this.HB2func,
            this.HB2FuncSeparator,
            this.HB3Func,
            this.HB3FuncSeparator,
            this.StdFunc,
            this.StdFuncSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 270);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
            // 
            // HB1func
            // 
            this.HB1func.ActiveItem = false;
            this.HB1func.AutoSize = false;
            this.HB1func.HasAssociatedTable = false;
            this.HB1func.IsRadio = true;
            this.HB1func.Name = "HB1func";
            this.HB1func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.HB1func.ParamLabel = "125GHz Capable";
            this.HB1func.RadioGroupName = "modules";
            this.HB1func.RadioSelected = true;
            this.HB1func.Rollover = false;
            this.HB1func.ShowChecked = false;
            this.HB1func.ShowHasSubMenu = false;
            this.HB1func.ShowRadio = true;
            this.HB1func.Size = new System.Drawing.Size(198, 58);
            this.HB1func.SubMenuName = null;
            this.HB1func.TableName = null;
            this.HB1func.Text = "125GHz Capable";
            this.HB1func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // HB1funcSeparator
            // 
            this.HB1funcSeparator.Name = "HB1funcSeparator";
            this.HB1funcSeparator.Size = new System.Drawing.Size(180, 6);            
            // 
            // HB2func
            // 
            this.HB2func.ActiveItem = false;
            this.HB2func.AutoSize = false;
            this.HB2func.HasAssociatedTable = false;
            this.HB2func.IsRadio = true;
            this.HB2func.Name = "HB2func";
            this.HB2func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.HB2func.ParamLabel = "145GHz Capable";
            this.HB2func.RadioGroupName = "modules";
            this.HB2func.RadioSelected = false;
            this.HB2func.Rollover = false;
            this.HB2func.ShowChecked = false;
            this.HB2func.ShowHasSubMenu = false;
            this.HB2func.ShowRadio = true;
            this.HB2func.Size = new System.Drawing.Size(198, 58);
            this.HB2func.SubMenuName = null;
            this.HB2func.TableName = null;
            this.HB2func.Text = "145GHz Capable";
            this.HB2func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // HB3Func
            // 
            this.HB3Func.ActiveItem = false;
            this.HB3Func.AutoSize = false;
            this.HB3Func.HasAssociatedTable = false;
            this.HB3Func.IsRadio = true;
            this.HB3Func.Name = "HB3Func";
            this.HB3Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.HB3Func.ParamLabel = "220GHz Capable";
            this.HB3Func.RadioGroupName = "modules";
            this.HB3Func.RadioSelected = false;
            this.HB3Func.Rollover = false;
            this.HB3Func.ShowChecked = false;
            this.HB3Func.ShowHasSubMenu = false;
            this.HB3Func.ShowRadio = true;
            this.HB3Func.Size = new System.Drawing.Size(198, 58);
            this.HB3Func.SubMenuName = null;
            this.HB3Func.TableName = null;
            this.HB3Func.Text = "220GHz Capable";
            this.HB3Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // HB3FuncSeparator
            // 
            this.HB3FuncSeparator.Name = "HB3FuncSeparator";
            this.HB3FuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // HB2FuncSeparator
            // 
            this.HB2FuncSeparator.Name = "HB2FuncSeparator";
            this.HB2FuncSeparator.Size = new System.Drawing.Size(180, 6);
            //
            // StdFunc
            //
            this.StdFunc.ActiveItem = false;
            this.StdFunc.AutoSize = false;
            this.StdFunc.DoubleClickEnabled = true;
            this.StdFunc.HasAssociatedTable = false;
            this.StdFunc.IsRadio = true;
            this.StdFunc.Name = "StdFunc";
            this.StdFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.StdFunc.ParamLabel = "Standard";
            this.StdFunc.RadioGroupName = "modules";
            this.StdFunc.RadioSelected = false;
            this.StdFunc.Rollover = false;
            this.StdFunc.ShowChecked = false;
            this.StdFunc.ShowHasSubMenu = false;
            this.StdFunc.ShowRadio = true;
            this.StdFunc.Size = new System.Drawing.Size(198, 58);
            this.StdFunc.SubMenuName = null;
            this.StdFunc.TableName = null;
            this.StdFunc.Text = "Standard";
            this.StdFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            //
            // StdFuncSeparator
            //
            this.StdFuncSeparator.Name = "StdFuncSeparator";
            this.StdFuncSeparator.Size = new System.Drawing.Size(180, 6);
            StdFuncSeparator.Visible = false;
            // 
            // AlcCalModSelMBBMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "AlcCalModSelMBBMenu";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "Module Type";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
#pragma warning restore 1591
