using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using MTEnum = AC_MiddleTierPublic.MTEnum;
namespace SolriFen.MenuComponents.KrakatoaMenus
{
  public partial class RFCalPerformThruRecipMenuKrakatoa
  {
    private System.ComponentModel.IContainer components = null;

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
      this.thruFunc = new SolriFen.MenuComponents.SubRMenuItem();
      this.thruFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
      this.performGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
      this.thru1Func = new SolriFen.MenuComponents.SelectionRMenuItem();
      this.thru1Separator = new System.Windows.Forms.ToolStripSeparator();
      this.thru2Func = new SolriFen.MenuComponents.SelectionRMenuItem();
      this.thru2FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
      this.thru3Func = new SolriFen.MenuComponents.SelectionRMenuItem();
      this.thru3FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
      this.thru4Func = new SolriFen.MenuComponents.SelectionRMenuItem();
      this.thru4FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
      this.thru5Func = new SolriFen.MenuComponents.SelectionRMenuItem();
      this.thru5FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
      this.thru6Func = new SolriFen.MenuComponents.SelectionRMenuItem();
      this.thru6FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
      this.rMenuStrip.SuspendLayout();
      this.scrollablePanel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // deviceConnectionNoteGrpBox
      // 
      this.deviceConnectionNoteGrpBox.Location = new System.Drawing.Point(0, 477);
      this.deviceConnectionNoteGrpBox.Size = new System.Drawing.Size(170, 112);
      // 
      // menuTitleStrip
      // 
      this.menuTitleStrip.MenuTitle = "Thru/Recip";
      // 
      // rMenuStrip
      // 
      this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.thruFunc,
            this.thruFuncSeparator,
            this.thru1Func,
            this.thru1Separator,
            this.thru2Func,
            this.thru2FuncSeparator,
            this.thru3Func,
            this.thru3FuncSeparator,
            this.thru4Func,
            this.thru4FuncSeparator,
            this.thru5Func,
            this.thru5FuncSeparator,
            this.thru6Func,
            this.thru6FuncSeparator,
            this.performGroupSeparator});
      this.rMenuStrip.Size = new System.Drawing.Size(170, 477);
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
      this.thruFunc.Rollover = false;
      this.thruFunc.ShowChecked = false;
      this.thruFunc.ShowHasSubMenu = false;
      this.thruFunc.ShowRadio = true;
      this.thruFunc.Size = new System.Drawing.Size(198, 58);
      this.thruFunc.SubMenuName = null;
      this.thruFunc.TableName = null;
      this.thruFunc.Text = "Thru";
      this.thruFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
      this.thruFunc.Visible = false;
      // 
      // thruFuncSeparator
      // 
      this.thruFuncSeparator.Name = "thruFuncSeparator";
      this.thruFuncSeparator.Size = new System.Drawing.Size(168, 6);
      this.thruFuncSeparator.Visible = false;
      // 
      // performGroupSeparator
      // 
      this.performGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
      this.performGroupSeparator.Name = "performGroupSeparator";
      this.performGroupSeparator.Size = new System.Drawing.Size(168, 6);
      // 
      // thru1Func
      // 
      this.thru1Func.ActiveItem = false;
      this.thru1Func.AutoSize = false;
      this.thru1Func.HasAssociatedTable = false;
      this.thru1Func.Name = "thru1Func";
      this.thru1Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
      this.thru1Func.ParamLabel = "Thru ";
      this.thru1Func.RadioGroupName = null;
      this.thru1Func.RadioSelected = false;
      this.thru1Func.Rollover = false;
      this.thru1Func.Selection = "1-2";
      this.thru1Func.ShowChecked = false;
      this.thru1Func.ShowHasSubMenu = false;
      this.thru1Func.ShowRadio = true;
      this.thru1Func.Size = new System.Drawing.Size(198, 58);
      this.thru1Func.SubMenuName = null;
      this.thru1Func.TableName = null;
      this.thru1Func.Text = "Thru ";
      this.thru1Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
      // 
      // thru1Separator
      // 
      this.thru1Separator.Name = "thru1Separator";
      this.thru1Separator.Size = new System.Drawing.Size(168, 6);
      // 
      // thru2Func
      // 
      this.thru2Func.ActiveItem = false;
      this.thru2Func.AutoSize = false;
      this.thru2Func.HasAssociatedTable = false;
      this.thru2Func.Name = "thru2Func";
      this.thru2Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
      this.thru2Func.ParamLabel = "Thru ";
      this.thru2Func.RadioGroupName = null;
      this.thru2Func.RadioSelected = false;
      this.thru2Func.Rollover = false;
      this.thru2Func.Selection = "1-3";
      this.thru2Func.ShowChecked = false;
      this.thru2Func.ShowHasSubMenu = false;
      this.thru2Func.ShowRadio = true;
      this.thru2Func.Size = new System.Drawing.Size(198, 58);
      this.thru2Func.SubMenuName = null;
      this.thru2Func.TableName = null;
      this.thru2Func.Text = "Thru ";
      this.thru2Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
      // 
      // thru2FuncSeparator
      // 
      this.thru2FuncSeparator.Name = "thru2FuncSeparator";
      this.thru2FuncSeparator.Size = new System.Drawing.Size(168, 6);
      // 
      // thru3Func
      // 
      this.thru3Func.ActiveItem = false;
      this.thru3Func.AutoSize = false;
      this.thru3Func.HasAssociatedTable = false;
      this.thru3Func.Name = "thru3Func";
      this.thru3Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
      this.thru3Func.ParamLabel = "Thru";
      this.thru3Func.RadioGroupName = null;
      this.thru3Func.RadioSelected = false;
      this.thru3Func.Rollover = false;
      this.thru3Func.Selection = "1-4";
      this.thru3Func.ShowChecked = false;
      this.thru3Func.ShowHasSubMenu = false;
      this.thru3Func.ShowRadio = true;
      this.thru3Func.Size = new System.Drawing.Size(198, 58);
      this.thru3Func.SubMenuName = null;
      this.thru3Func.TableName = null;
      this.thru3Func.Text = "Thru";
      this.thru3Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
      // 
      // thru3FuncSeparator
      // 
      this.thru3FuncSeparator.Name = "thru3FuncSeparator";
      this.thru3FuncSeparator.Size = new System.Drawing.Size(168, 6);
      // 
      // thru4Func
      // 
      this.thru4Func.ActiveItem = false;
      this.thru4Func.AutoSize = false;
      this.thru4Func.HasAssociatedTable = false;
      this.thru4Func.Name = "thru4Func";
      this.thru4Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
      this.thru4Func.ParamLabel = "Thru ";
      this.thru4Func.RadioGroupName = null;
      this.thru4Func.RadioSelected = false;
      this.thru4Func.Rollover = false;
      this.thru4Func.Selection = "2-3";
      this.thru4Func.ShowChecked = false;
      this.thru4Func.ShowHasSubMenu = false;
      this.thru4Func.ShowRadio = true;
      this.thru4Func.Size = new System.Drawing.Size(198, 58);
      this.thru4Func.SubMenuName = null;
      this.thru4Func.TableName = null;
      this.thru4Func.Text = "Thru ";
      this.thru4Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
      // 
      // thru4FuncSeparator
      // 
      this.thru4FuncSeparator.Name = "thru4FuncSeparator";
      this.thru4FuncSeparator.Size = new System.Drawing.Size(168, 6);
      // 
      // thru5Func
      // 
      this.thru5Func.ActiveItem = false;
      this.thru5Func.AutoSize = false;
      this.thru5Func.HasAssociatedTable = false;
      this.thru5Func.Name = "thru5Func";
      this.thru5Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
      this.thru5Func.ParamLabel = "Thru";
      this.thru5Func.RadioGroupName = null;
      this.thru5Func.RadioSelected = false;
      this.thru5Func.Rollover = false;
      this.thru5Func.Selection = "2-4";
      this.thru5Func.ShowChecked = false;
      this.thru5Func.ShowHasSubMenu = false;
      this.thru5Func.ShowRadio = true;
      this.thru5Func.Size = new System.Drawing.Size(198, 58);
      this.thru5Func.SubMenuName = null;
      this.thru5Func.TableName = null;
      this.thru5Func.Text = "Thru";
      this.thru5Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
      // 
      // thru5FuncSeparator
      // 
      this.thru5FuncSeparator.Name = "thru5FuncSeparator";
      this.thru5FuncSeparator.Size = new System.Drawing.Size(168, 6);
      // 
      // thru6Func
      // 
      this.thru6Func.ActiveItem = false;
      this.thru6Func.AutoSize = false;
      this.thru6Func.HasAssociatedTable = false;
      this.thru6Func.Name = "thru6Func";
      this.thru6Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
      this.thru6Func.ParamLabel = "Thru ";
      this.thru6Func.RadioGroupName = null;
      this.thru6Func.RadioSelected = false;
      this.thru6Func.Rollover = false;
      this.thru6Func.Selection = "3-4";
      this.thru6Func.ShowChecked = false;
      this.thru6Func.ShowHasSubMenu = false;
      this.thru6Func.ShowRadio = true;
      this.thru6Func.Size = new System.Drawing.Size(198, 58);
      this.thru6Func.SubMenuName = null;
      this.thru6Func.TableName = null;
      this.thru6Func.Text = "Thru ";
      this.thru6Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
      // 
      // thru6FuncSeparator
      // 
      this.thru6FuncSeparator.Name = "thru6FuncSeparator";
      this.thru6FuncSeparator.Size = new System.Drawing.Size(168, 6);
      // 
      // RFCalPerformThruRecipMenuKrakatoa
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.MenuName = "RFCalPerformThruRecipMenuKrakatoa";
      this.Name = "RFCalPerformThruRecipMenuKrakatoa";
      this.Size = new System.Drawing.Size(188, 638);
      this.Title = "Thru/Recip";
      this.rMenuStrip.ResumeLayout(false);
      this.scrollablePanel1.ResumeLayout(false);
      this.scrollablePanel1.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private MTEnum.ValleNor m_ValleNor;
    private SubRMenuItem thruFunc;
    private ToolStripSeparator thruFuncSeparator;
    private GroupSeparator performGroupSeparator;
    private SelectionRMenuItem thru1Func;
    private ToolStripSeparator thru1Separator;
    private SelectionRMenuItem thru2Func;
    private ToolStripSeparator thru2FuncSeparator;
    private SelectionRMenuItem thru3Func;
    private ToolStripSeparator thru3FuncSeparator;
    private SelectionRMenuItem thru4Func;
    private ToolStripSeparator thru4FuncSeparator;
    private SelectionRMenuItem thru5Func;
    private ToolStripSeparator thru5FuncSeparator;
    private SelectionRMenuItem thru6Func;
    private ToolStripSeparator thru6FuncSeparator;

  }
}
