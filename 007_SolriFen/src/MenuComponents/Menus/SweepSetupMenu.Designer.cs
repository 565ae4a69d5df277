using System;

namespace SolriFen.MenuComponents.Menus
{
    partial class SweepSetupMenu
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SweepSetupMenu));
            this.sweepTypesSubSel = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.sweepTypesSubSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.sweepSetupMiscGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.triggerSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.triggerSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.freqBaseSegmentedSweepSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.freqBaseSegmentedSweepSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.holdFunctionsSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.holdFunctionsSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.sweepTimeSetupSub = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.sweepTimeSetupSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.sweepTypeSetupGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.indexBaseSegmentedSweepSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.indexBaseSegmentedSweepSubStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.enableSwpTimeTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.delayPerPointTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.delayPerPointPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.delayPerPointSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rfRetraceTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.rfRetraceTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Sweep Setup";
            resources.ApplyResources(this.menuTitleStrip, "menuTitleStrip");
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sweepTypesSubSel,
            this.sweepTypesSubSelSeparator,
            this.sweepSetupMiscGroupSeparator,
            this.freqBaseSegmentedSweepSub,
            this.freqBaseSegmentedSweepSubSeparator,
            this.indexBaseSegmentedSweepSub,
            this.indexBaseSegmentedSweepSubStripSeparator,
            this.sweepTypeSetupGrpSeparator,
            this.holdFunctionsSub,
            this.holdFunctionsSubSeparator,
            this.triggerSub,
            this.triggerSubSeparator,
            this.enableSwpTimeTO,
            this.sweepTimeSetupSub,
            this.sweepTimeSetupSubSeparator,
            this.delayPerPointTO,
            this.delayPerPointPE,
            this.delayPerPointSeparator,
            this.rfRetraceTO,
            this.rfRetraceTOSeparator});
            resources.ApplyResources(this.rMenuStrip, "rMenuStrip");
            // 
            // menuReturnStrip1
            // 
            resources.ApplyResources(this.menuReturnStrip1, "menuReturnStrip1");
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.EnableAutoScrollVertical = false;
            resources.ApplyResources(this.scrollablePanel1, "scrollablePanel1");
            this.scrollablePanel1.VisibleAutoScrollVertical = false;
            // 
            // sweepTypesSubSel
            // 
            this.sweepTypesSubSel.ActiveItem = false;
            resources.ApplyResources(this.sweepTypesSubSel, "sweepTypesSubSel");
            this.sweepTypesSubSel.HasAssociatedTable = false;
            this.sweepTypesSubSel.Name = "sweepTypesSubSel";
            this.sweepTypesSubSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.sweepTypesSubSel.ParamLabel = "Sweep Types";
            this.sweepTypesSubSel.RadioGroupName = null;
            this.sweepTypesSubSel.RadioSelected = false;
            this.sweepTypesSubSel.Rollover = false;
            this.sweepTypesSubSel.Selection = "Lin Freq";
            this.sweepTypesSubSel.ShowChecked = false;
            this.sweepTypesSubSel.ShowHasSubMenu = true;
            this.sweepTypesSubSel.ShowRadio = true;
            this.sweepTypesSubSel.SubMenuName = "SweepTypesMenu";
            this.sweepTypesSubSel.TableName = null;
            this.sweepTypesSubSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // sweepTypesSubSelSeparator
            // 
            this.sweepTypesSubSelSeparator.Name = "sweepTypesSubSelSeparator";
            resources.ApplyResources(this.sweepTypesSubSelSeparator, "sweepTypesSubSelSeparator");
            // 
            // sweepSetupMiscGroupSeparator
            // 
            this.sweepSetupMiscGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.sweepSetupMiscGroupSeparator.Name = "sweepSetupMiscGroupSeparator";
            resources.ApplyResources(this.sweepSetupMiscGroupSeparator, "sweepSetupMiscGroupSeparator");
            // 
            // triggerSub
            // 
            this.triggerSub.ActiveItem = false;
            resources.ApplyResources(this.triggerSub, "triggerSub");
            this.triggerSub.HasAssociatedTable = false;
            this.triggerSub.Name = "triggerSub";
            this.triggerSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.triggerSub.ParamLabel = "Trigger";
            this.triggerSub.RadioGroupName = null;
            this.triggerSub.RadioSelected = false;
            this.triggerSub.Rollover = false;
            this.triggerSub.ShowChecked = false;
            this.triggerSub.ShowHasSubMenu = true;
            this.triggerSub.ShowRadio = true;
            this.triggerSub.SubMenuName = "TriggerMenu";
            this.triggerSub.TableName = null;
            this.triggerSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // triggerSubSeparator
            // 
            this.triggerSubSeparator.Name = "triggerSubSeparator";
            resources.ApplyResources(this.triggerSubSeparator, "triggerSubSeparator");
            // 
            // freqBaseSegmentedSweepSub
            // 
            this.freqBaseSegmentedSweepSub.ActiveItem = false;
            resources.ApplyResources(this.freqBaseSegmentedSweepSub, "freqBaseSegmentedSweepSub");
            this.freqBaseSegmentedSweepSub.HasAssociatedTable = false;
            this.freqBaseSegmentedSweepSub.Name = "freqBaseSegmentedSweepSub";
            this.freqBaseSegmentedSweepSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.freqBaseSegmentedSweepSub.ParamLabel = "Freq Base Segmented Sweep Setup";
            this.freqBaseSegmentedSweepSub.RadioGroupName = null;
            this.freqBaseSegmentedSweepSub.RadioSelected = false;
            this.freqBaseSegmentedSweepSub.Rollover = false;
            this.freqBaseSegmentedSweepSub.ShowChecked = false;
            this.freqBaseSegmentedSweepSub.ShowHasSubMenu = true;
            this.freqBaseSegmentedSweepSub.ShowRadio = true;
            this.freqBaseSegmentedSweepSub.SubMenuName = "";
            this.freqBaseSegmentedSweepSub.TableName = null;
            this.freqBaseSegmentedSweepSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.freqBaseSegmentedSweepSub.Click += new System.EventHandler(this.freqBaseSegmentedSweepSub_Click);
            // 
            // freqBaseSegmentedSweepSubSeparator
            // 
            this.freqBaseSegmentedSweepSubSeparator.Name = "freqBaseSegmentedSweepSubSeparator";
            resources.ApplyResources(this.freqBaseSegmentedSweepSubSeparator, "freqBaseSegmentedSweepSubSeparator");
            // 
            // holdFunctionsSub
            // 
            this.holdFunctionsSub.ActiveItem = false;
            resources.ApplyResources(this.holdFunctionsSub, "holdFunctionsSub");
            this.holdFunctionsSub.HasAssociatedTable = false;
            this.holdFunctionsSub.Name = "holdFunctionsSub";
            this.holdFunctionsSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.holdFunctionsSub.ParamLabel = "Hold Functions";
            this.holdFunctionsSub.RadioGroupName = null;
            this.holdFunctionsSub.RadioSelected = false;
            this.holdFunctionsSub.Rollover = false;
            this.holdFunctionsSub.ShowChecked = false;
            this.holdFunctionsSub.ShowHasSubMenu = true;
            this.holdFunctionsSub.ShowRadio = true;
            this.holdFunctionsSub.SubMenuName = "HoldFunctionsMenu";
            this.holdFunctionsSub.TableName = null;
            this.holdFunctionsSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // holdFunctionsSubSeparator
            // 
            this.holdFunctionsSubSeparator.Name = "holdFunctionsSubSeparator";
            resources.ApplyResources(this.holdFunctionsSubSeparator, "holdFunctionsSubSeparator");
            // 
            // sweepTimeSetupSub
            // 
            this.sweepTimeSetupSub.ActiveItem = false;
            resources.ApplyResources(this.sweepTimeSetupSub, "sweepTimeSetupSub");
            this.sweepTimeSetupSub.HasAssociatedTable = false;
            this.sweepTimeSetupSub.Name = "sweepTimeSetupSub";
            this.sweepTimeSetupSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.sweepTimeSetupSub.ParamLabel = "Sweep Time Setup";
            this.sweepTimeSetupSub.RadioGroupName = null;
            this.sweepTimeSetupSub.RadioSelected = false;
            this.sweepTimeSetupSub.Rollover = false;
            this.sweepTimeSetupSub.Selection = "";
            this.sweepTimeSetupSub.ShowChecked = false;
            this.sweepTimeSetupSub.ShowHasSubMenu = true;
            this.sweepTimeSetupSub.ShowRadio = true;
            this.sweepTimeSetupSub.SubMenuName = "SweepTimeSetupMenu";
            this.sweepTimeSetupSub.TableName = null;
            this.sweepTimeSetupSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // sweepTimeSetupSubSeparator
            // 
            this.sweepTimeSetupSubSeparator.Name = "sweepTimeSetupSubSeparator";
            resources.ApplyResources(this.sweepTimeSetupSubSeparator, "sweepTimeSetupSubSeparator");
            // 
            // sweepTypeSetupGrpSeparator
            // 
            this.sweepTypeSetupGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.sweepTypeSetupGrpSeparator.Name = "sweepTypeSetupGrpSeparator";
            resources.ApplyResources(this.sweepTypeSetupGrpSeparator, "sweepTypeSetupGrpSeparator");
            // 
            // indexBaseSegmentedSweepSub
            // 
            this.indexBaseSegmentedSweepSub.ActiveItem = false;
            resources.ApplyResources(this.indexBaseSegmentedSweepSub, "indexBaseSegmentedSweepSub");
            this.indexBaseSegmentedSweepSub.HasAssociatedTable = false;
            this.indexBaseSegmentedSweepSub.Name = "indexBaseSegmentedSweepSub";
            this.indexBaseSegmentedSweepSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.indexBaseSegmentedSweepSub.ParamLabel = "Index Base Segmented  Sweep";
            this.indexBaseSegmentedSweepSub.RadioGroupName = null;
            this.indexBaseSegmentedSweepSub.RadioSelected = false;
            this.indexBaseSegmentedSweepSub.Rollover = false;
            this.indexBaseSegmentedSweepSub.ShowChecked = false;
            this.indexBaseSegmentedSweepSub.ShowHasSubMenu = true;
            this.indexBaseSegmentedSweepSub.ShowRadio = true;
            this.indexBaseSegmentedSweepSub.SubMenuName = "";
            this.indexBaseSegmentedSweepSub.TableName = null;
            this.indexBaseSegmentedSweepSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.indexBaseSegmentedSweepSub.Click += new System.EventHandler(this.indexBaseSegmentedSweepSub_Click);
            // 
            // indexBaseSegmentedSweepSubStripSeparator
            // 
            this.indexBaseSegmentedSweepSubStripSeparator.Name = "indexBaseSegmentedSweepSubStripSeparator";
            resources.ApplyResources(this.indexBaseSegmentedSweepSubStripSeparator, "indexBaseSegmentedSweepSubStripSeparator");
            // 
            // enableSwpTimeTO
            // 
            this.enableSwpTimeTO.ActiveItem = false;
            resources.ApplyResources(this.enableSwpTimeTO, "enableSwpTimeTO");
            this.enableSwpTimeTO.HasAssociatedTable = false;
            this.enableSwpTimeTO.Name = "enableSwpTimeTO";
            this.enableSwpTimeTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.enableSwpTimeTO.ParamLabel = "Enable Sweep Time";
            this.enableSwpTimeTO.RadioGroupName = null;
            this.enableSwpTimeTO.RadioSelected = false;
            this.enableSwpTimeTO.Rollover = false;
            this.enableSwpTimeTO.ShowChecked = false;
            this.enableSwpTimeTO.ShowHasSubMenu = false;
            this.enableSwpTimeTO.ShowRadio = true;
            this.enableSwpTimeTO.SubMenuName = null;
            this.enableSwpTimeTO.TableName = null;
            this.enableSwpTimeTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.enableSwpTimeTO.ToggleSel1 = "ON";
            this.enableSwpTimeTO.ToggleSel2 = "OFF";
            this.enableSwpTimeTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.enableSwpTimeTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection2;
            this.enableSwpTimeTO.Click += new System.EventHandler(this.enableSwpTimeTO_Click);
            // 
            // delayPerPointTO
            // 
            this.delayPerPointTO.ActiveItem = false;
            resources.ApplyResources(this.delayPerPointTO, "delayPerPointTO");
            this.delayPerPointTO.HasAssociatedTable = false;
            this.delayPerPointTO.Name = "delayPerPointTO";
            this.delayPerPointTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.delayPerPointTO.ParamLabel = "Apply Delay?";
            this.delayPerPointTO.RadioGroupName = null;
            this.delayPerPointTO.RadioSelected = false;
            this.delayPerPointTO.Rollover = false;
            this.delayPerPointTO.ShowChecked = false;
            this.delayPerPointTO.ShowHasSubMenu = false;
            this.delayPerPointTO.ShowRadio = true;
            this.delayPerPointTO.SubMenuName = null;
            this.delayPerPointTO.TableName = null;
            this.delayPerPointTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.delayPerPointTO.ToggleSel1 = "ON";
            this.delayPerPointTO.ToggleSel2 = "OFF";
            this.delayPerPointTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.delayPerPointTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection2;
            this.delayPerPointTO.Click += new System.EventHandler(this.delayPerPointTO_Click);
            // 
            // delayPerPointPE
            // 
            this.delayPerPointPE.ActiveItem = false;
            resources.ApplyResources(this.delayPerPointPE, "delayPerPointPE");
            this.delayPerPointPE.DecimalPlaces = 4;
            this.delayPerPointPE.DecimalPlacesStr = "N4";
            this.delayPerPointPE.DielectricVal = 1.000649D;
            this.delayPerPointPE.DNumericVal = 0D;
            this.delayPerPointPE.HasAssociatedTable = false;
            this.delayPerPointPE.LabelTrailingString = "";
            this.delayPerPointPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.delayPerPointPE.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
            this.delayPerPointPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.delayPerPointPE.Name = "delayPerPointPE";
            this.delayPerPointPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.delayPerPointPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.delayPerPointPE.ParamLabel = "Delay Per Point";
            this.delayPerPointPE.ParamLabelVal = null;
            this.delayPerPointPE.PreceedingString = "";
            this.delayPerPointPE.RadioGroupName = null;
            this.delayPerPointPE.RadioSelected = false;
            this.delayPerPointPE.Rollover = false;
            this.delayPerPointPE.ShowChecked = false;
            this.delayPerPointPE.ShowHasSubMenu = false;
            this.delayPerPointPE.ShowRadio = true;
            this.delayPerPointPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.delayPerPointPE.SubMenuName = null;
            this.delayPerPointPE.TableName = null;
            this.delayPerPointPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.micro;
            this.delayPerPointPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.TimeTerm;
            this.delayPerPointPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.delayPerPointPE.TrailingString = "";
            this.delayPerPointPE.NumericValueChanged += new System.EventHandler(this.delayPerPointPE_NumericValueChanged);
            // 
            // delayPerPointSeparator
            // 
            this.delayPerPointSeparator.Name = "delayPerPointSeparator";
            resources.ApplyResources(this.delayPerPointSeparator, "delayPerPointSeparator");
            // 
            // rfRetraceTO
            // 
            this.rfRetraceTO.ActiveItem = false;
            resources.ApplyResources(this.rfRetraceTO, "rfRetraceTO");
            this.rfRetraceTO.HasAssociatedTable = false;
            this.rfRetraceTO.Name = "rfRetraceTO";
            this.rfRetraceTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.rfRetraceTO.ParamLabel = "RF Retrace";
            this.rfRetraceTO.RadioGroupName = null;
            this.rfRetraceTO.RadioSelected = false;
            this.rfRetraceTO.Rollover = false;
            this.rfRetraceTO.ShowChecked = false;
            this.rfRetraceTO.ShowHasSubMenu = false;
            this.rfRetraceTO.ShowRadio = true;
            this.rfRetraceTO.SubMenuName = null;
            this.rfRetraceTO.TableName = null;
            this.rfRetraceTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.rfRetraceTO.ToggleSel1 = "ON";
            this.rfRetraceTO.ToggleSel2 = "OFF";
            this.rfRetraceTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.rfRetraceTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection2;
            this.rfRetraceTO.Click += new System.EventHandler(this.rfRetraceTO_Click);
            // 
            // rfRetraceTOSeparator
            // 
            this.rfRetraceTOSeparator.Name = "rfRetraceTOSeparator";
            resources.ApplyResources(this.rfRetraceTOSeparator, "rfRetraceTOSeparator");
            // 
            // SweepSetupMenu
            // 
            resources.ApplyResources(this, "$this");
            this.KeyCode = SolriFen.GUIEnum.FrontPanelKeys.Sweep;
            this.MenuName = "SweepSetupMenu";
            this.Name = "SweepSetupMenu";
            this.Title = "Sweep Setup";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
