namespace SolriFen.MenuComponents.Menus
{
  public partial class FixedGainSelMenu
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
      this.gain0Sel = new SolriFen.MenuComponents.SubRMenuItem();
      this.gain0SelSeparator = new System.Windows.Forms.ToolStripSeparator();
      this.gain1Sel = new SolriFen.MenuComponents.SubRMenuItem();
      this.gain1SelSeparator = new System.Windows.Forms.ToolStripSeparator();
      this.gain2Sel = new SolriFen.MenuComponents.SubRMenuItem();
      this.gain2SelSeparator = new System.Windows.Forms.ToolStripSeparator();
      this.gain3Sel = new SolriFen.MenuComponents.SubRMenuItem();
      this.gain3SelSeparator = new System.Windows.Forms.ToolStripSeparator();
      this.rMenuStrip.SuspendLayout();
      this.scrollablePanel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // menuTitleStrip
      // 
      this.menuTitleStrip.MenuTitle = "Gain Selection";
      this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
      // 
      // rMenuStrip
      // 
      this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gain0Sel,
            this.gain0SelSeparator,
            this.gain1Sel,
            this.gain1SelSeparator,
            this.gain2Sel,
            this.gain2SelSeparator,
            this.gain3Sel,
            this.gain3SelSeparator});
      this.rMenuStrip.Size = new System.Drawing.Size(198, 270);
      // 
      // menuReturnStrip1
      // 
      this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
      // 
      // scrollablePanel1
      // 
      this.scrollablePanel1.Size = new System.Drawing.Size(198, 578);
      // 
      // gain0Sel
      // 
      this.gain0Sel.ActiveItem = false;
      this.gain0Sel.AutoSize = false;
      this.gain0Sel.HasAssociatedTable = false;
      this.gain0Sel.IsRadio = true;
      this.gain0Sel.Name = "gain0Sel";
      this.gain0Sel.NeedRedraw = true;
      this.gain0Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
      this.gain0Sel.ParamLabel = "Off";
      this.gain0Sel.RadioGroupName = "GainSel";
      this.gain0Sel.RadioSelected = true;
      this.gain0Sel.Rollover = false;
      this.gain0Sel.ShowChecked = false;
      this.gain0Sel.ShowHasSubMenu = false;
      this.gain0Sel.ShowRadio = true;
      this.gain0Sel.Size = new System.Drawing.Size(198, 58);
      this.gain0Sel.SubMenuName = null;
      this.gain0Sel.TableName = null;
      this.gain0Sel.Text = "Off";
      this.gain0Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
      // 
      // gain0SelSeparator
      // 
      this.gain0SelSeparator.Name = "gain0SelSeparator";
      this.gain0SelSeparator.Size = new System.Drawing.Size(196, 6);
      // 
      // gain1Sel
      // 
      this.gain1Sel.ActiveItem = false;
      this.gain1Sel.AutoSize = false;
      this.gain1Sel.HasAssociatedTable = false;
      this.gain1Sel.IsRadio = true;
      this.gain1Sel.Name = "gain1Sel";
      this.gain1Sel.NeedRedraw = true;
      this.gain1Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
      this.gain1Sel.ParamLabel = "Low Gain";
      this.gain1Sel.RadioGroupName = "GainSel";
      this.gain1Sel.RadioSelected = false;
      this.gain1Sel.Rollover = false;
      this.gain1Sel.ShowChecked = false;
      this.gain1Sel.ShowHasSubMenu = false;
      this.gain1Sel.ShowRadio = true;
      this.gain1Sel.Size = new System.Drawing.Size(198, 58);
      this.gain1Sel.SubMenuName = null;
      this.gain1Sel.TableName = null;
      this.gain1Sel.Text = "Low Gain";
      this.gain1Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
      // 
      // gain1SelSeparator
      // 
      this.gain1SelSeparator.Name = "gain1SelSeparator";
      this.gain1SelSeparator.Size = new System.Drawing.Size(196, 6);
      // 
      // gain2Sel
      // 
      this.gain2Sel.ActiveItem = false;
      this.gain2Sel.AutoSize = false;
      this.gain2Sel.HasAssociatedTable = false;
      this.gain2Sel.IsRadio = true;
      this.gain2Sel.Name = "gain2Sel";
      this.gain2Sel.NeedRedraw = true;
      this.gain2Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
      this.gain2Sel.ParamLabel = "Medium Gain";
      this.gain2Sel.RadioGroupName = "GainSel";
      this.gain2Sel.RadioSelected = false;
      this.gain2Sel.Rollover = false;
      this.gain2Sel.ShowChecked = false;
      this.gain2Sel.ShowHasSubMenu = false;
      this.gain2Sel.ShowRadio = true;
      this.gain2Sel.Size = new System.Drawing.Size(198, 58);
      this.gain2Sel.SubMenuName = null;
      this.gain2Sel.TableName = null;
      this.gain2Sel.Text = "Medium Gain";
      this.gain2Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
      // 
      // gain2SelSeparator
      // 
      this.gain2SelSeparator.Name = "gain2SelSeparator";
      this.gain2SelSeparator.Size = new System.Drawing.Size(196, 6);
      // 
      // gain3Sel
      // 
      this.gain3Sel.ActiveItem = false;
      this.gain3Sel.AutoSize = false;
      this.gain3Sel.HasAssociatedTable = false;
      this.gain3Sel.IsRadio = true;
      this.gain3Sel.Name = "gain3Sel";
      this.gain3Sel.NeedRedraw = true;
      this.gain3Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
      this.gain3Sel.ParamLabel = "High Gain";
      this.gain3Sel.RadioGroupName = "GainSel";
      this.gain3Sel.RadioSelected = false;
      this.gain3Sel.Rollover = false;
      this.gain3Sel.ShowChecked = false;
      this.gain3Sel.ShowHasSubMenu = false;
      this.gain3Sel.ShowRadio = true;
      this.gain3Sel.Size = new System.Drawing.Size(198, 58);
      this.gain3Sel.SubMenuName = null;
      this.gain3Sel.TableName = null;
      this.gain3Sel.Text = "High Gain";
      this.gain3Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
      // 
      // gain3SelSeparator
      // 
      this.gain3SelSeparator.Name = "gain3SelSeparator";
      this.gain3SelSeparator.Size = new System.Drawing.Size(196, 6);

      // 
      // FixedGainSelMenu
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.MenuName = "FixedGainSelMenu";
      this.Name = "FixedGainSelMenu";
      this.Size = new System.Drawing.Size(200, 654);
      this.Title = "Gain Selection";
      this.TopicString = "Select fixed gain type";
      this.rMenuStrip.ResumeLayout(false);
      this.scrollablePanel1.ResumeLayout(false);
      this.scrollablePanel1.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private SolriFen.MenuComponents.SubRMenuItem gain0Sel;
    private System.Windows.Forms.ToolStripSeparator gain0SelSeparator;
    private SolriFen.MenuComponents.SubRMenuItem gain1Sel;
    private System.Windows.Forms.ToolStripSeparator gain1SelSeparator;
    private SolriFen.MenuComponents.SubRMenuItem gain2Sel;
    private System.Windows.Forms.ToolStripSeparator gain2SelSeparator;
    private SolriFen.MenuComponents.SubRMenuItem gain3Sel;
    private System.Windows.Forms.ToolStripSeparator gain3SelSeparator;
  }
}
