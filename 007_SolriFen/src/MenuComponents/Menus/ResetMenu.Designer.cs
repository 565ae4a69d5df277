namespace SolriFen.MenuComponents.Menus
{
    partial class ResetMenu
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
            this.unitControlResetFunc = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.unitControlResetSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.instructionResetFunc = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.instructionResetSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.HandleUnitsForCheckedItems = true;
            this.menuTitleStrip.MenuTitle = "Reset";
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.unitControlResetFunc,
            this.unitControlResetSeparator,
            this.instructionResetFunc,
            this.instructionResetSeparator});
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.ReturnMenuName = null;
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.AutoSize = true;
            // 
            // unitControlResetFunc
            // 
            this.unitControlResetFunc.ActiveItem = false;
            this.unitControlResetFunc.AutoSize = false;
            this.unitControlResetFunc.HasAssociatedTable = false;
            this.unitControlResetFunc.Name = "unitControlResetFunc";
            this.unitControlResetFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.unitControlResetFunc.ParamLabel = "";
            this.unitControlResetFunc.RadioGroupName = null;
            this.unitControlResetFunc.RadioSelected = false;
            this.unitControlResetFunc.Selection = "Reset VM Unit";
            this.unitControlResetFunc.ShowChecked = false;
            this.unitControlResetFunc.ShowHasSubMenu = false;
            this.unitControlResetFunc.Size = new System.Drawing.Size(190, 65);
            this.unitControlResetFunc.SubMenuName = null;
            this.unitControlResetFunc.TableName = null;
            this.unitControlResetFunc.Text = "Reset VM Unit";
            this.unitControlResetFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // unitControlResetSeparator
            // 
            this.unitControlResetSeparator.Name = "unitControlResetSeparator";
            this.unitControlResetSeparator.Size = new System.Drawing.Size(187, 6);
            // 
            // instructionResetFunc
            // 
            this.instructionResetFunc.ActiveItem = false;
            this.instructionResetFunc.AutoSize = false;
            this.instructionResetFunc.HasAssociatedTable = false;
            this.instructionResetFunc.Name = "instructionResetFunc";
            this.instructionResetFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.instructionResetFunc.ParamLabel = "";
            this.instructionResetFunc.RadioGroupName = null;
            this.instructionResetFunc.RadioSelected = false;
            this.instructionResetFunc.Selection = "Reset VM Instruction";
            this.instructionResetFunc.ShowChecked = false;
            this.instructionResetFunc.ShowHasSubMenu = false;
            this.instructionResetFunc.Size = new System.Drawing.Size(190, 65);
            this.instructionResetFunc.SubMenuName = null;
            this.instructionResetFunc.TableName = null;
            this.instructionResetFunc.Text = "Reset VM Instruction";
            this.instructionResetFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // instructionResetSeparator
            // 
            this.instructionResetSeparator.Name = "instructionResetSeparator";
            this.instructionResetSeparator.Size = new System.Drawing.Size(187, 6);
            // 
            // ResetMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "ResetMenu";
            this.Name = "ResetMenu";
            this.rMenuStrip.ResumeLayout(false);
            this.rMenuStrip.PerformLayout();
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SelectionRMenuItem unitControlResetFunc;
        private System.Windows.Forms.ToolStripSeparator unitControlResetSeparator;
        private SelectionRMenuItem instructionResetFunc;
        private System.Windows.Forms.ToolStripSeparator instructionResetSeparator;
    }
}
