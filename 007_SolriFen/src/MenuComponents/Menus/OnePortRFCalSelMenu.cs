/*
 * Builds a menu titled "1 Port Cal" that offers ports 1 to 4 as radio items in one group,
 * "OnePortGroupSelection", each followed by a separator. Port 1 starts selected and active, while
 * ports 3 and 4 start disabled.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace SolriFen.MenuComponents.Menus
{
    public class OnePortRFCalSelMenu : BaseMenuControl
    {
        private System.ComponentModel.IContainer components = null;

        SubRMenuItem port1Sel;
        ToolStripSeparator port1SelSeparator;
        SubRMenuItem port2Sel;
        ToolStripSeparator port2SelSeparator;
        SubRMenuItem port3Sel;
        ToolStripSeparator port3SelSeparator;
        SubRMenuItem port4Sel;
        ToolStripSeparator port4SelSeparator;

        public OnePortRFCalSelMenu()
        {
            // Fills and sizes the inherited title strip, item strip and scrollable panel, so the
            // base constructor must already have created them.
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so here it stays null and only the
            // base disposal runs.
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
            this.port1Sel = new SubRMenuItem();
            this.port1SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.port2Sel = new SubRMenuItem();
            this.port2SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.port3Sel = new SubRMenuItem();
            this.port3SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.port4Sel = new SubRMenuItem();
            this.port4SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "1 Port Cal";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 45);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.ActiveItem = this.port1Sel;
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.port1Sel,
            this.port1SelSeparator,
            this.port2Sel,
            this.port2SelSeparator,
            this.port3Sel,
            this.port3SelSeparator,
            this.port4Sel,
            this.port4SelSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 298);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 37);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 581);
            // 
            // port1Sel
            // 
            this.port1Sel.ActiveItem = false;
            this.port1Sel.AutoSize = false;
            this.port1Sel.IsRadio = true;
            this.port1Sel.Name = "port1Sel";
            this.port1Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.port1Sel.ParamLabel = "1";
            this.port1Sel.RadioGroupName = "OnePortGroupSelection";
            this.port1Sel.RadioSelected = true;
            this.port1Sel.ShowHasSubMenu = false;
            this.port1Sel.Size = new System.Drawing.Size(180, 65);
            this.port1Sel.SubMenuName = null;
            this.port1Sel.Text = "1";
            this.port1Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // port1SelSeparator
            // 
            this.port1SelSeparator.Name = "port1SelSeparator";
            this.port1SelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // port2Sel
            // 
            this.port2Sel.ActiveItem = false;
            this.port2Sel.AutoSize = false;
            this.port2Sel.IsRadio = true;
            this.port2Sel.Name = "port2Sel";
            this.port2Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.port2Sel.ParamLabel = "2";
            this.port2Sel.RadioGroupName = "OnePortGroupSelection";
            this.port2Sel.RadioSelected = false;
            this.port2Sel.ShowHasSubMenu = false;
            this.port2Sel.Size = new System.Drawing.Size(180, 65);
            this.port2Sel.SubMenuName = null;
            this.port2Sel.Text = "2";
            this.port2Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // port2SelSeparator
            // 
            this.port2SelSeparator.Name = "port2SelSeparator";
            this.port2SelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // port3Sel
            // 
            this.port3Sel.ActiveItem = false;
            this.port3Sel.AutoSize = false;
            this.port3Sel.Enabled = false;
            this.port3Sel.IsRadio = true;
            this.port3Sel.Name = "port3Sel";
            this.port3Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.port3Sel.ParamLabel = "3";
            this.port3Sel.RadioGroupName = "OnePortGroupSelection";
            this.port3Sel.RadioSelected = false;
            this.port3Sel.ShowHasSubMenu = false;
            this.port3Sel.Size = new System.Drawing.Size(180, 65);
            this.port3Sel.SubMenuName = null;
            this.port3Sel.Text = "3";
            this.port3Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // port3SelSeparator
            // 
            this.port3SelSeparator.Name = "port3SelSeparator";
            this.port3SelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // port4Sel
            // 
            this.port4Sel.ActiveItem = false;
            this.port4Sel.AutoSize = false;
            this.port4Sel.Enabled = false;
            this.port4Sel.IsRadio = true;
            this.port4Sel.Name = "port4Sel";
            this.port4Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.port4Sel.ParamLabel = "4";
            this.port4Sel.RadioGroupName = "OnePortGroupSelection";
            this.port4Sel.RadioSelected = false;
            this.port4Sel.ShowHasSubMenu = false;
            this.port4Sel.Size = new System.Drawing.Size(180, 65);
            this.port4Sel.SubMenuName = null;
            this.port4Sel.Text = "4";
            this.port4Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // port4SelSeparator
            // 
            this.port4SelSeparator.Name = "port4SelSeparator";
            this.port4SelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // OnePortRFCalSelMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "OnePortRFCalSelMenu";
            this.Name = "OnePortRFCalSelMenu";
            this.Size = new System.Drawing.Size(200, 666);
            this.Title = "1 Port Cal";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
