namespace SolriFen.MenuComponents.Menus.Display
{
    partial class AllChanXAxisLabelsSetupMenu
    {
        private SubRMenuItem allXAxisLabelOffFunc;
        private System.Windows.Forms.ToolStripSeparator allXAxisLabelOffFuncSeparator;
        private SubRMenuItem allXAxisLabelOnFunc;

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

        private void InitializeComponent()
        {
            this.allXAxisLabelOffFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.allXAxisLabelOnFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.allXAxisLabelOffFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            //
            // menuTitleStrip
            //
            this.menuTitleStrip.MenuTitle = "X-Axis Labels";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            //
            // rMenuStrip
            //
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.allXAxisLabelOffFunc,
            this.allXAxisLabelOffFuncSeparator,
            this.allXAxisLabelOnFunc});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 130);
            //
            // menuReturnStrip1
            //
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            //
            // scrollablePanel1
            //
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
            //
            // allXAxisLabelOffFunc
            //
            this.allXAxisLabelOffFunc.ActiveItem = false;
            this.allXAxisLabelOffFunc.AutoSize = false;
            this.allXAxisLabelOffFunc.HasAssociatedTable = false;
            this.allXAxisLabelOffFunc.Name = "allXAxisLabelOffFunc";
            this.allXAxisLabelOffFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.allXAxisLabelOffFunc.ParamLabel = "Turn Off All X-axis Labels";
            this.allXAxisLabelOffFunc.RadioGroupName = null;
            this.allXAxisLabelOffFunc.RadioSelected = false;
            this.allXAxisLabelOffFunc.Rollover = false;
            this.allXAxisLabelOffFunc.ShowChecked = false;
            this.allXAxisLabelOffFunc.ShowHasSubMenu = false;
            this.allXAxisLabelOffFunc.ShowRadio = true;
            this.allXAxisLabelOffFunc.Size = new System.Drawing.Size(198, 58);
            this.allXAxisLabelOffFunc.SubMenuName = null;
            this.allXAxisLabelOffFunc.TableName = null;
            this.allXAxisLabelOffFunc.Text = "Turn Off All X-axis Labels";
            this.allXAxisLabelOffFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.allXAxisLabelOffFunc.Click += new System.EventHandler(this.allXAxisLabelOff_Click);
            //
            // allXAxisLabelOnFunc
            //
            this.allXAxisLabelOnFunc.ActiveItem = false;
            this.allXAxisLabelOnFunc.AutoSize = false;
            this.allXAxisLabelOnFunc.HasAssociatedTable = false;
            this.allXAxisLabelOnFunc.Name = "allXAxisLabelOnFunc";
            this.allXAxisLabelOnFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.allXAxisLabelOnFunc.ParamLabel = "Turn On All X-axis Labels";
            this.allXAxisLabelOnFunc.RadioGroupName = null;
            this.allXAxisLabelOnFunc.RadioSelected = false;
            this.allXAxisLabelOnFunc.Rollover = false;
            this.allXAxisLabelOnFunc.ShowChecked = false;
            this.allXAxisLabelOnFunc.ShowHasSubMenu = false;
            this.allXAxisLabelOnFunc.ShowRadio = true;
            this.allXAxisLabelOnFunc.Size = new System.Drawing.Size(198, 58);
            this.allXAxisLabelOnFunc.SubMenuName = null;
            this.allXAxisLabelOnFunc.TableName = null;
            this.allXAxisLabelOnFunc.Text = "Turn On All X-axis Labels";
            this.allXAxisLabelOnFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.allXAxisLabelOnFunc.Click += new System.EventHandler(this.allXAxisLabelOn_Click);
            //
            // allXAxisLabelOffFuncSeparator
            //
            this.allXAxisLabelOffFuncSeparator.Name = "allXAxisLabelOffFuncSeparator";
            this.allXAxisLabelOffFuncSeparator.Size = new System.Drawing.Size(180, 6);
            //
            // AllChanXAxisLabelsSetupMenu
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.MenuName = "AllChanXAxisLabelsSetupMenu";
            this.Name = "AllChanXAxisLabelsSetupMenu";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "X-Axis Labels";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
