namespace SolriFen.MenuComponents.Menus
{
    partial class mmWaveGuideBandsMenu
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
this.mmOMLSel = new SolriFen.MenuComponents.SubRMenuItem();
this.mmOMLSelSeparator = new System.Windows.Forms.ToolStripSeparator();
this.mmVDISel = new SolriFen.MenuComponents.SubRMenuItem();
this.rMenuStrip.SuspendLayout();
this.scrollablePanel1.SuspendLayout();
this.SuspendLayout();
// 
// menuTitleStrip
// 
this.menuTitleStrip.MenuTitle = "mmWave WG";
this.menuTitleStrip.Size = new System.Drawing.Size(213, 41);
// 
// rMenuStrip
// 
this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
this.mmOMLSel,
this.mmOMLSelSeparator,
this.mmVDISel});
this.rMenuStrip.Size = new System.Drawing.Size(213, 130);
// 
// menuReturnStrip1
// 
this.menuReturnStrip1.Size = new System.Drawing.Size(213, 32);
// 
// scrollablePanel1
// 
this.scrollablePanel1.Size = new System.Drawing.Size(213, 624);
// 
// mmOMLSel
// 
this.mmOMLSel.ActiveItem = false;
this.mmOMLSel.AutoSize = false;
this.mmOMLSel.HasAssociatedTable = false;
this.mmOMLSel.IsRadio = true;
this.mmOMLSel.Name = "mmOMLSel";
this.mmOMLSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
this.mmOMLSel.ParamLabel = "mm-OML";
this.mmOMLSel.RadioGroupName = "RcvrConfigGrp";
this.mmOMLSel.RadioSelected = false;
this.mmOMLSel.Rollover = false;
this.mmOMLSel.ShowChecked = false;
this.mmOMLSel.ShowHasSubMenu = false;
this.mmOMLSel.ShowRadio = true;
this.mmOMLSel.Size = new System.Drawing.Size(198, 58);
this.mmOMLSel.SubMenuName = null;
this.mmOMLSel.TableName = null;
this.mmOMLSel.Text = "mm-OML";
this.mmOMLSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
// 
// mmOMLSelSeparator
// 
this.mmOMLSelSeparator.Name = "mmOMLSelSeparator";
this.mmOMLSelSeparator.Size = new System.Drawing.Size(212, 6);
// 
// mmVDISel
// 
this.mmVDISel.ActiveItem = false;
this.mmVDISel.AutoSize = false;
this.mmVDISel.HasAssociatedTable = false;
this.mmVDISel.IsRadio = true;
this.mmVDISel.Name = "mmVDISel";
this.mmVDISel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
this.mmVDISel.ParamLabel = "mm-VDI";
this.mmVDISel.RadioGroupName = "RcvrConfigGrp";
this.mmVDISel.RadioSelected = false;
this.mmVDISel.Rollover = false;
this.mmVDISel.ShowChecked = false;
this.mmVDISel.ShowHasSubMenu = false;
this.mmVDISel.ShowRadio = true;
this.mmVDISel.Size = new System.Drawing.Size(198, 58);
this.mmVDISel.SubMenuName = null;
this.mmVDISel.TableName = null;
this.mmVDISel.Text = "mm-VDI";
this.mmVDISel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
// 
// mmWaveGuideBandsMenu
// 
this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
this.MenuName = "mmWaveGuideBandsMenu";
this.Name = "mmWaveGuideBandsMenu";
this.Size = new System.Drawing.Size(215, 700);
this.Title = "mmWave WG";
this.rMenuStrip.ResumeLayout(false);
this.scrollablePanel1.ResumeLayout(false);
this.scrollablePanel1.PerformLayout();
this.ResumeLayout(false);

        }

        #endregion
    }
}
