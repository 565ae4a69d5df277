using AC_MiddleTierPublic.Utilities;

namespace SolriFen.MenuComponents.Menus
{
    partial class DisplayMenu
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DisplayMenu));
            this.formatSubSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.viewTraceSubSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.limitSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.traceRelatedGroupSeparator = new GroupSeparator();
            this.formatSubSel = new SelectionRMenuItem();
            this.viewTraceSubSel = new SelectionRMenuItem();
            this.limitSub = new SubRMenuItem();
            this.displayAreaSetupSub = new SubRMenuItem();
            this.displayAreaSetupSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.timeDomainSub = new SelectionRMenuItem();
            this.timeDomainSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.conversionSub = new SelectionRMenuItem();
            this.conversionSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.intraTraceOpSub = new SelectionRMenuItem();
            this.intraTraceOpSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.traceImpedancePE = new NumericRMenuItem();
            this.traceImpedancePESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.gcSetupSub = new SubRMenuItem();
            this.gcSetupSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.traceImpedanceLO = new MenuLabel();
            this.traceImpedanceLOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.traceImpedanceReactivePE = new NumericRMenuItem();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Display";
            resources.ApplyResources(this.menuTitleStrip, "menuTitleStrip");
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.formatSubSel,
            this.formatSubSelSeparator,
            this.viewTraceSubSel,
            this.viewTraceSubSelSeparator,
            this.limitSub,
            this.limitSubSeparator,
            this.timeDomainSub,
            this.timeDomainSubSeparator,
            this.gcSetupSub,
            this.gcSetupSubSeparator,
            this.intraTraceOpSub,
            this.intraTraceOpSubSeparator,
            this.conversionSub,
            this.conversionSubSeparator,
            this.traceRelatedGroupSeparator,
            this.traceImpedanceLO,
            this.traceImpedanceLOSeparator,
            this.traceImpedancePE,
            this.traceImpedanceReactivePE,
            this.traceImpedancePESeparator,
            this.displayAreaSetupSub,
            this.displayAreaSetupSubSeparator});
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
            // formatSubSelSeparator
            // 
            this.formatSubSelSeparator.Name = "formatSubSelSeparator";
            resources.ApplyResources(this.formatSubSelSeparator, "formatSubSelSeparator");
            // 
            // viewTraceSubSelSeparator
            // 
            this.viewTraceSubSelSeparator.Name = "viewTraceSubSelSeparator";
            resources.ApplyResources(this.viewTraceSubSelSeparator, "viewTraceSubSelSeparator");
            // 
            // limitSubSeparator
            // 
            this.limitSubSeparator.Name = "limitSubSeparator";
            resources.ApplyResources(this.limitSubSeparator, "limitSubSeparator");
            // 
            // traceRelatedGroupSeparator
            // 
            this.traceRelatedGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.traceRelatedGroupSeparator.Name = "traceRelatedGroupSeparator";
            resources.ApplyResources(this.traceRelatedGroupSeparator, "traceRelatedGroupSeparator");
            // 
            // formatSubSel
            // 
            this.formatSubSel.ActiveItem = false;
            resources.ApplyResources(this.formatSubSel, "formatSubSel");
            this.formatSubSel.HasAssociatedTable = false;
            this.formatSubSel.Name = "formatSubSel";
            this.formatSubSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.formatSubSel.ParamLabel = "Trace Format";
            this.formatSubSel.RadioGroupName = null;
            this.formatSubSel.RadioSelected = false;
            this.formatSubSel.Rollover = false;
            this.formatSubSel.Selection = "Log Mag";
            this.formatSubSel.ShowChecked = false;
            this.formatSubSel.ShowHasSubMenu = true;
            this.formatSubSel.ShowRadio = true;
            this.formatSubSel.SubMenuName = "TraceFormatMenu";
            this.formatSubSel.TableName = null;
            this.formatSubSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // viewTraceSubSel
            // 
            this.viewTraceSubSel.ActiveItem = false;
            resources.ApplyResources(this.viewTraceSubSel, "viewTraceSubSel");
            this.viewTraceSubSel.HasAssociatedTable = false;
            this.viewTraceSubSel.Name = "viewTraceSubSel";
            this.viewTraceSubSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.viewTraceSubSel.ParamLabel = "View Trace";
            this.viewTraceSubSel.RadioGroupName = null;
            this.viewTraceSubSel.RadioSelected = false;
            this.viewTraceSubSel.Rollover = false;
            this.viewTraceSubSel.Selection = "Data";
            this.viewTraceSubSel.ShowChecked = false;
            this.viewTraceSubSel.ShowHasSubMenu = true;
            this.viewTraceSubSel.ShowRadio = true;
            this.viewTraceSubSel.SubMenuName = "ViewTraceMenu";
            this.viewTraceSubSel.TableName = null;
            this.viewTraceSubSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // limitSub
            // 
            this.limitSub.ActiveItem = false;
            resources.ApplyResources(this.limitSub, "limitSub");
            this.limitSub.HasAssociatedTable = false;
            this.limitSub.Name = "limitSub";
            this.limitSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.limitSub.ParamLabel = "Trace Limit Lines";
            this.limitSub.RadioGroupName = null;
            this.limitSub.RadioSelected = false;
            this.limitSub.Rollover = false;
            this.limitSub.ShowChecked = false;
            this.limitSub.ShowHasSubMenu = true;
            this.limitSub.ShowRadio = true;
            this.limitSub.SubMenuName = "LimitMenu";
            this.limitSub.TableName = null;
            this.limitSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // displayAreaSetupSub
            // 
            this.displayAreaSetupSub.ActiveItem = false;
            resources.ApplyResources(this.displayAreaSetupSub, "displayAreaSetupSub");
            this.displayAreaSetupSub.HasAssociatedTable = false;
            this.displayAreaSetupSub.Name = "displayAreaSetupSub";
            this.displayAreaSetupSub.NeedRedraw = true;
            this.displayAreaSetupSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.displayAreaSetupSub.ParamLabel = "Display Area Setup";
            this.displayAreaSetupSub.RadioGroupName = null;
            this.displayAreaSetupSub.RadioSelected = false;
            this.displayAreaSetupSub.Rollover = false;
            this.displayAreaSetupSub.ShowChecked = false;
            this.displayAreaSetupSub.ShowHasSubMenu = true;
            this.displayAreaSetupSub.ShowRadio = true;
            this.displayAreaSetupSub.SubMenuName = "DisplayAreaSetupMenu";
            this.displayAreaSetupSub.TableName = null;
            this.displayAreaSetupSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // displayAreaSetupSubSeparator
            // 
            this.displayAreaSetupSubSeparator.Name = "displayAreaSetupSubSeparator";
            resources.ApplyResources(this.displayAreaSetupSubSeparator, "displayAreaSetupSubSeparator");
            // 
            // timeDomainSub
            // 
            this.timeDomainSub.ActiveItem = false;
            resources.ApplyResources(this.timeDomainSub, "timeDomainSub");
            this.timeDomainSub.HasAssociatedTable = false;
            this.timeDomainSub.Name = "timeDomainSub";
            this.timeDomainSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.timeDomainSub.ParamLabel = "Domain";
            this.timeDomainSub.RadioGroupName = null;
            this.timeDomainSub.RadioSelected = false;
            this.timeDomainSub.Rollover = false;
            this.timeDomainSub.Selection = "OFF";
            this.timeDomainSub.ShowChecked = false;
            this.timeDomainSub.ShowHasSubMenu = true;
            this.timeDomainSub.ShowRadio = true;
            this.timeDomainSub.SubMenuName = "TimeDomainMenu";
            this.timeDomainSub.TableName = null;
            this.timeDomainSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // timeDomainSubSeparator
            // 
            this.timeDomainSubSeparator.Name = "timeDomainSubSeparator";
            resources.ApplyResources(this.timeDomainSubSeparator, "timeDomainSubSeparator");
            // 
            // conversionSub
            // 
            this.conversionSub.ActiveItem = false;
            resources.ApplyResources(this.conversionSub, "conversionSub");
            this.conversionSub.HasAssociatedTable = false;
            this.conversionSub.Name = "conversionSub";
            this.conversionSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.conversionSub.ParamLabel = "Conversion";
            this.conversionSub.RadioGroupName = null;
            this.conversionSub.RadioSelected = false;
            this.conversionSub.Rollover = false;
            this.conversionSub.Selection = "OFF";
            this.conversionSub.ShowChecked = false;
            this.conversionSub.ShowHasSubMenu = true;
            this.conversionSub.ShowRadio = true;
            this.conversionSub.SubMenuName = "ConversionMenu";
            this.conversionSub.TableName = null;
            this.conversionSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // conversionSubSeparator
            // 
            this.conversionSubSeparator.Name = "conversionSubSeparator";
            resources.ApplyResources(this.conversionSubSeparator, "conversionSubSeparator");
            // 
            // intraTraceOpSub
            // 
            this.intraTraceOpSub.ActiveItem = false;
            resources.ApplyResources(this.intraTraceOpSub, "intraTraceOpSub");
            this.intraTraceOpSub.HasAssociatedTable = false;
            this.intraTraceOpSub.Name = "intraTraceOpSub";
            this.intraTraceOpSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.intraTraceOpSub.ParamLabel = "Inter-trace Math";
            this.intraTraceOpSub.RadioGroupName = null;
            this.intraTraceOpSub.RadioSelected = false;
            this.intraTraceOpSub.Rollover = false;
            this.intraTraceOpSub.Selection = "OFF";
            this.intraTraceOpSub.ShowChecked = false;
            this.intraTraceOpSub.ShowHasSubMenu = true;
            this.intraTraceOpSub.ShowRadio = true;
            this.intraTraceOpSub.SubMenuName = "IntraTraceOperationMenu";
            this.intraTraceOpSub.TableName = null;
            this.intraTraceOpSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // intraTraceOpSubSeparator
            // 
            this.intraTraceOpSubSeparator.Name = "intraTraceOpSubSeparator";
            resources.ApplyResources(this.intraTraceOpSubSeparator, "intraTraceOpSubSeparator");
            // 
            // traceImpedancePE
            // 
            this.traceImpedancePE.ActiveItem = false;
            resources.ApplyResources(this.traceImpedancePE, "traceImpedancePE");
            this.traceImpedancePE.DecimalPlaces = 3;
            this.traceImpedancePE.DecimalPlacesStr = "N3";
            this.traceImpedancePE.DielectricVal = 1.000649;
            this.traceImpedancePE.DNumericVal = 0D;
            this.traceImpedancePE.HasAssociatedTable = false;
            this.traceImpedancePE.LabelTrailingString = "";
            this.traceImpedancePE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.traceImpedancePE.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
            this.traceImpedancePE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.traceImpedancePE.Name = "traceImpedancePE";
            this.traceImpedancePE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.traceImpedancePE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.traceImpedancePE.ParamLabel = "Resistive Term";
            this.traceImpedancePE.ParamLabelVal = "";
            this.traceImpedancePE.PreceedingString = "";
            this.traceImpedancePE.RadioGroupName = null;
            this.traceImpedancePE.RadioSelected = false;
            this.traceImpedancePE.Rollover = false;
            this.traceImpedancePE.ShowChecked = false;
            this.traceImpedancePE.ShowHasSubMenu = false;
            this.traceImpedancePE.ShowRadio = true;
            this.traceImpedancePE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.traceImpedancePE.SubMenuName = null;
            this.traceImpedancePE.TableName = null;
            this.traceImpedancePE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
            this.traceImpedancePE.TerminatorType = Terminator.TerminatorType.OHM;
            this.traceImpedancePE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.traceImpedancePE.TrailingString = "";
            this.traceImpedancePE.NumericValueChanged += new System.EventHandler(this.traceImpedancePE_NumericValueChanged);
            // 
            // traceImpedancePESeparator
            // 
            this.traceImpedancePESeparator.Name = "traceImpedancePESeparator";
            resources.ApplyResources(this.traceImpedancePESeparator, "traceImpedancePESeparator");
            // 
            // gcSetupSub
            // 
            this.gcSetupSub.ActiveItem = false;
            resources.ApplyResources(this.gcSetupSub, "gcSetupSub");
            this.gcSetupSub.HasAssociatedTable = false;
            this.gcSetupSub.Name = "gcSetupSub";
            this.gcSetupSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.gcSetupSub.ParamLabel = "Gain Compression ";
            this.gcSetupSub.RadioGroupName = null;
            this.gcSetupSub.RadioSelected = false;
            this.gcSetupSub.Rollover = false;
            this.gcSetupSub.ShowChecked = false;
            this.gcSetupSub.ShowHasSubMenu = true;
            this.gcSetupSub.ShowRadio = true;
            this.gcSetupSub.SubMenuName = "MFGCSetupMenu";
            this.gcSetupSub.TableName = null;
            this.gcSetupSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // gcSetupSubSeparator
            // 
            this.gcSetupSubSeparator.Name = "gcSetupSubSeparator";
            resources.ApplyResources(this.gcSetupSubSeparator, "gcSetupSubSeparator");
            // 
            // traceImpedanceLO
            // 
            resources.ApplyResources(this.traceImpedanceLO, "traceImpedanceLO");
            this.traceImpedanceLO.ForeColor = System.Drawing.Color.Blue;
            this.traceImpedanceLO.Name = "traceImpedanceLO";
            this.traceImpedanceLO.ParamLabel = "--Trace Impedance--";
            // 
            // traceImpedanceLOSeparator
            // 
            this.traceImpedanceLOSeparator.Name = "traceImpedanceLOSeparator";
            resources.ApplyResources(this.traceImpedanceLOSeparator, "traceImpedanceLOSeparator");
            // 
            // traceImpedanceReactivePE
            // 
            this.traceImpedanceReactivePE.ActiveItem = false;
            resources.ApplyResources(this.traceImpedanceReactivePE, "traceImpedanceReactivePE");
            this.traceImpedanceReactivePE.DecimalPlaces = 3;
            this.traceImpedanceReactivePE.DecimalPlacesStr = "N3";
            this.traceImpedanceReactivePE.DielectricVal = 1.000649;
            this.traceImpedanceReactivePE.DNumericVal = 0D;
            this.traceImpedanceReactivePE.HasAssociatedTable = false;
            this.traceImpedanceReactivePE.LabelTrailingString = "";
            this.traceImpedanceReactivePE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.traceImpedanceReactivePE.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
            this.traceImpedanceReactivePE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.traceImpedanceReactivePE.Name = "traceImpedanceReactivePE";
            this.traceImpedanceReactivePE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.traceImpedanceReactivePE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.traceImpedanceReactivePE.ParamLabel = "Reactive (j)";
            this.traceImpedanceReactivePE.ParamLabelVal = null;
            this.traceImpedanceReactivePE.PreceedingString = "";
            this.traceImpedanceReactivePE.RadioGroupName = null;
            this.traceImpedanceReactivePE.RadioSelected = false;
            this.traceImpedanceReactivePE.Rollover = false;
            this.traceImpedanceReactivePE.ShowChecked = false;
            this.traceImpedanceReactivePE.ShowHasSubMenu = false;
            this.traceImpedanceReactivePE.ShowRadio = true;
            this.traceImpedanceReactivePE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.traceImpedanceReactivePE.SubMenuName = null;
            this.traceImpedanceReactivePE.TableName = null;
            this.traceImpedanceReactivePE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
            this.traceImpedanceReactivePE.TerminatorType = Terminator.TerminatorType.OHM;
            this.traceImpedanceReactivePE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.traceImpedanceReactivePE.TrailingString = "";
            this.traceImpedanceReactivePE.NumericValueChanged += new System.EventHandler(this.traceImpedanceReactivePE_NumericValueChanged);
            // 
            // DisplayMenu
            // 
            resources.ApplyResources(this, "$this");
            this.KeyCode = GUIEnum.FrontPanelKeys.Display;
            this.MenuName = "DisplayMenu";
            this.Name = "DisplayMenu";
            this.Title = "Display";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
