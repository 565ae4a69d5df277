namespace SolriFen.MenuComponents.Menus
{
	partial class PulseReceiverSelMenu
	{
		private SubRMenuItem a1Sel;
		private System.Windows.Forms.ToolStripSeparator a1SelSeparator;
		private SubRMenuItem a2Sel;
		private System.Windows.Forms.ToolStripSeparator a2SelSeparator;
		private SubRMenuItem a3Sel;
		private System.Windows.Forms.ToolStripSeparator a3SelSeparator;
		private SubRMenuItem a4Sel;
		private System.Windows.Forms.ToolStripSeparator a4SelSeparator;
		private SubRMenuItem b1Sel;
		private System.Windows.Forms.ToolStripSeparator b1SelSeparator;
		private SubRMenuItem b2Sel;
		private System.Windows.Forms.ToolStripSeparator b2SelSeparator;
		private SubRMenuItem b3Sel;
		private System.Windows.Forms.ToolStripSeparator b3SelSeparator;
		private SubRMenuItem b4Sel;
		private System.Windows.Forms.ToolStripSeparator b4SelSeparator;
		private GroupSeparator refAGroupSeparator;
		private GroupSeparator refBGroupSeparator;

		private System.ComponentModel.IContainer components = null;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PulseReceiverSelMenu));
			this.a1Sel = new SubRMenuItem();
			this.a1SelSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.a2Sel = new SubRMenuItem();
			this.a2SelSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.a3Sel = new SubRMenuItem();
			this.a3SelSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.a4Sel = new SubRMenuItem();
			this.a4SelSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.b1Sel = new SubRMenuItem();
			this.b1SelSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.b2Sel = new SubRMenuItem();
			this.b2SelSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.b3Sel = new SubRMenuItem();
			this.b3SelSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.b4Sel = new SubRMenuItem();
			this.b4SelSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.refAGroupSeparator = new GroupSeparator();
			this.refBGroupSeparator = new GroupSeparator();
			this.rMenuStrip.SuspendLayout();
			this.scrollablePanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuTitleStrip
			// 
			this.menuTitleStrip.MenuTitle = "Numerator";
			resources.ApplyResources(this.menuTitleStrip, "menuTitleStrip");
			// 
			// rMenuStrip
			// 
			this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.a1Sel,
			this.a1SelSeparator,
			this.a2Sel,
			this.a2SelSeparator,
			this.a3Sel,
			this.a3SelSeparator,
			this.a4Sel,
			this.a4SelSeparator,
			this.refAGroupSeparator,
			this.b1Sel,
			this.b1SelSeparator,
			this.b2Sel,
			this.b2SelSeparator,
			this.b3Sel,
			this.b3SelSeparator,
			this.b4Sel,
			this.b4SelSeparator,
			this.refBGroupSeparator});
			resources.ApplyResources(this.rMenuStrip, "rMenuStrip");
			// 
			// menuReturnStrip1
			// 
			resources.ApplyResources(this.menuReturnStrip1, "menuReturnStrip1");
			// 
			// scrollablePanel1
			// 
			resources.ApplyResources(this.scrollablePanel1, "scrollablePanel1");
			// 
			// a1Sel
			// 
			this.a1Sel.ActiveItem = false;
			resources.ApplyResources(this.a1Sel, "a1Sel");
			this.a1Sel.HasAssociatedTable = false;
			this.a1Sel.IsRadio = true;
			this.a1Sel.Name = "a1Sel";
			this.a1Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.a1Sel.ParamLabel = "A1";
			this.a1Sel.RadioGroupName = "NumeratorSelection";
			this.a1Sel.RadioSelected = false;
			this.a1Sel.Rollover = false;
			this.a1Sel.ShowChecked = false;
			this.a1Sel.ShowHasSubMenu = false;
			this.a1Sel.ShowRadio = true;
			this.a1Sel.SubMenuName = null;
			this.a1Sel.TableName = null;
			this.a1Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			// 
			// a1SelSeparator
			// 
			this.a1SelSeparator.Name = "a1SelSeparator";
			resources.ApplyResources(this.a1SelSeparator, "a1SelSeparator");
			// 
			// a2Sel
			// 
			this.a2Sel.ActiveItem = false;
			resources.ApplyResources(this.a2Sel, "a2Sel");
			this.a2Sel.HasAssociatedTable = false;
			this.a2Sel.IsRadio = true;
			this.a2Sel.Name = "a2Sel";
			this.a2Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.a2Sel.ParamLabel = "A2";
			this.a2Sel.RadioGroupName = "NumeratorSelection";
			this.a2Sel.RadioSelected = false;
			this.a2Sel.Rollover = false;
			this.a2Sel.ShowChecked = false;
			this.a2Sel.ShowHasSubMenu = false;
			this.a2Sel.ShowRadio = true;
			this.a2Sel.SubMenuName = null;
			this.a2Sel.TableName = null;
			this.a2Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			// 
			// a2SelSeparator
			// 
			this.a2SelSeparator.Name = "a2SelSeparator";
			resources.ApplyResources(this.a2SelSeparator, "a2SelSeparator");
			// 
			// a3Sel
			// 
			this.a3Sel.ActiveItem = false;
			resources.ApplyResources(this.a3Sel, "a3Sel");
			this.a3Sel.HasAssociatedTable = false;
			this.a3Sel.IsRadio = true;
			this.a3Sel.Name = "a3Sel";
			this.a3Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.a3Sel.ParamLabel = "A3";
			this.a3Sel.RadioGroupName = "NumeratorSelection";
			this.a3Sel.RadioSelected = false;
			this.a3Sel.Rollover = false;
			this.a3Sel.ShowChecked = false;
			this.a3Sel.ShowHasSubMenu = false;
			this.a3Sel.ShowRadio = true;
			this.a3Sel.SubMenuName = null;
			this.a3Sel.TableName = null;
			this.a3Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			// 
			// a3SelSeparator
			// 
			this.a3SelSeparator.Name = "a3SelSeparator";
			resources.ApplyResources(this.a3SelSeparator, "a3SelSeparator");
			// 
			// a4Sel
			// 
			this.a4Sel.ActiveItem = false;
			resources.ApplyResources(this.a4Sel, "a4Sel");
			this.a4Sel.HasAssociatedTable = false;
			this.a4Sel.IsRadio = true;
			this.a4Sel.Name = "a4Sel";
			this.a4Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.a4Sel.ParamLabel = "A4";
			this.a4Sel.RadioGroupName = "NumeratorSelection";
			this.a4Sel.RadioSelected = false;
			this.a4Sel.Rollover = false;
			this.a4Sel.ShowChecked = false;
			this.a4Sel.ShowHasSubMenu = false;
			this.a4Sel.ShowRadio = true;
			this.a4Sel.SubMenuName = null;
			this.a4Sel.TableName = null;
			this.a4Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			// 
			// a4SelSeparator
			// 
			this.a4SelSeparator.Name = "a4SelSeparator";
			resources.ApplyResources(this.a4SelSeparator, "a4SelSeparator");
			// 
			// b1Sel
			// 
			this.b1Sel.ActiveItem = false;
			resources.ApplyResources(this.b1Sel, "b1Sel");
			this.b1Sel.HasAssociatedTable = false;
			this.b1Sel.IsRadio = true;
			this.b1Sel.Name = "b1Sel";
			this.b1Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.b1Sel.ParamLabel = "B1";
			this.b1Sel.RadioGroupName = "NumeratorSelection";
			this.b1Sel.RadioSelected = false;
			this.b1Sel.Rollover = false;
			this.b1Sel.ShowChecked = false;
			this.b1Sel.ShowHasSubMenu = false;
			this.b1Sel.ShowRadio = true;
			this.b1Sel.SubMenuName = null;
			this.b1Sel.TableName = null;
			this.b1Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			// 
			// b1SelSeparator
			// 
			this.b1SelSeparator.Name = "b1SelSeparator";
			resources.ApplyResources(this.b1SelSeparator, "b1SelSeparator");
			// 
			// b2Sel
			// 
			this.b2Sel.ActiveItem = false;
			resources.ApplyResources(this.b2Sel, "b2Sel");
			this.b2Sel.HasAssociatedTable = false;
			this.b2Sel.IsRadio = true;
			this.b2Sel.Name = "b2Sel";
			this.b2Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.b2Sel.ParamLabel = "B2";
			this.b2Sel.RadioGroupName = "NumeratorSelection";
			this.b2Sel.RadioSelected = false;
			this.b2Sel.Rollover = false;
			this.b2Sel.ShowChecked = false;
			this.b2Sel.ShowHasSubMenu = false;
			this.b2Sel.ShowRadio = true;
			this.b2Sel.SubMenuName = null;
			this.b2Sel.TableName = null;
			this.b2Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			// 
			// b2SelSeparator
			// 
			this.b2SelSeparator.Name = "b2SelSeparator";
			resources.ApplyResources(this.b2SelSeparator, "b2SelSeparator");
			// 
			// b3Sel
			// 
			this.b3Sel.ActiveItem = false;
			resources.ApplyResources(this.b3Sel, "b3Sel");
			this.b3Sel.HasAssociatedTable = false;
			this.b3Sel.IsRadio = true;
			this.b3Sel.Name = "b3Sel";
			this.b3Sel.NeedRedraw = true;
			this.b3Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.b3Sel.ParamLabel = "B3";
			this.b3Sel.RadioGroupName = "NumeratorSelection";
			this.b3Sel.RadioSelected = false;
			this.b3Sel.Rollover = false;
			this.b3Sel.ShowChecked = false;
			this.b3Sel.ShowHasSubMenu = false;
			this.b3Sel.ShowRadio = true;
			this.b3Sel.SubMenuName = null;
			this.b3Sel.TableName = null;
			this.b3Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			// 
			// b3SelSeparator
			// 
			this.b3SelSeparator.Name = "b3SelSeparator";
			resources.ApplyResources(this.b3SelSeparator, "b3SelSeparator");
			// 
			// b4Sel
			// 
			this.b4Sel.ActiveItem = false;
			resources.ApplyResources(this.b4Sel, "b4Sel");
			this.b4Sel.HasAssociatedTable = false;
			this.b4Sel.IsRadio = true;
			this.b4Sel.Name = "b4Sel";
			this.b4Sel.NeedRedraw = true;
			this.b4Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.b4Sel.ParamLabel = "B4";
			this.b4Sel.RadioGroupName = "NumeratorSelection";
			this.b4Sel.RadioSelected = false;
			this.b4Sel.Rollover = false;
			this.b4Sel.ShowChecked = false;
			this.b4Sel.ShowHasSubMenu = false;
			this.b4Sel.ShowRadio = true;
			this.b4Sel.SubMenuName = null;
			this.b4Sel.TableName = null;
			this.b4Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			// 
			// b4SelSeparator
			// 
			this.b4SelSeparator.Name = "b4SelSeparator";
			resources.ApplyResources(this.b4SelSeparator, "b4SelSeparator");
			// 
			// refAGroupSeparator
			// 
			this.refAGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
			this.refAGroupSeparator.Name = "refAGroupSeparator";
			resources.ApplyResources(this.refAGroupSeparator, "refAGroupSeparator");
			// 
			// refBGroupSeparator
			// 
			this.refBGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
			this.refBGroupSeparator.Name = "refBGroupSeparator";
			resources.ApplyResources(this.refBGroupSeparator, "refBGroupSeparator");
			// 
			// PulseReceiverSelMenu
			// 
			resources.ApplyResources(this, "$this");
			this.MenuName = "UserDefinedNumeratorMenu";
			this.Name = "PulseReceiverSelMenu";
			this.Title = "Numerator";
			this.rMenuStrip.ResumeLayout(false);
			this.scrollablePanel1.ResumeLayout(false);
			this.scrollablePanel1.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
