using SolriFen.Events;

namespace SolriFen.MenuComponents.Menus{
    partial class AdvancedFastCWAdditionalSetupMenu{
        protected override void Dispose(bool disposing){
            if (disposing && (components != null)){
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent(){
            this.resolutionPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.resolutionPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.receiverSelector = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.receiverSelectorSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rcvrCouplingTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.rcvrCouplingTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.dataDumpingTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.triggerSourceSubSel = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.externalTriggerSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.manualTriggerSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.gpibTriggerSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.triggerModeSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.externalTriggerSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.manualTriggerSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.gpibTriggerSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.externalMarkingTypeSub = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.externalMarkingTypeSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rawDataExportSelection = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Addl.FCW Setup";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.externalMarkingTypeSub,
            this.externalMarkingTypeSubSeparator,
            this.rawDataExportSelection,
            this.dataDumpingTOSeparator,
            this.receiverSelector,
            this.receiverSelectorSeparator,
            this.rcvrCouplingTO,
            this.rcvrCouplingTOSeparator,
            this.resolutionPE,
            this.resolutionPESeparator,
            this.triggerSourceSubSel,
            this.triggerModeSeparator,
            this.externalTriggerSub,
            this.externalTriggerSubSeparator,
            this.manualTriggerSub,
            this.manualTriggerSubSeparator,
            this.gpibTriggerSub,
            this.gpibTriggerSubSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 605);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 1042);
            // 
            // resolutionPE
            // 
            this.resolutionPE.ActiveItem = false;
            this.resolutionPE.AutoSize = false;
            this.resolutionPE.DecimalPlaces = 4;
            this.resolutionPE.DecimalPlacesStr = "N4";
            this.resolutionPE.DielectricVal = 1.000649;
            this.resolutionPE.DNumericVal = 0;
            this.resolutionPE.HasAssociatedTable = false;
            this.resolutionPE.LabelTrailingString = "";
            this.resolutionPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.resolutionPE.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
            this.resolutionPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.resolutionPE.Name = "resolutionPE";
            this.resolutionPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.resolutionPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.resolutionPE.ParamLabel = "Sampling Interval";
            this.resolutionPE.ParamLabelVal = null;
            this.resolutionPE.PreceedingString = "";
            this.resolutionPE.RadioGroupName = null;
            this.resolutionPE.RadioSelected = false;
            this.resolutionPE.Rollover = false;
            this.resolutionPE.ShowChecked = false;
            this.resolutionPE.ShowHasSubMenu = false;
            this.resolutionPE.ShowRadio = true;
            this.resolutionPE.Size = new System.Drawing.Size(198, 58);
            this.resolutionPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.resolutionPE.SubMenuName = null;
            this.resolutionPE.TableName = null;
            this.resolutionPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.nano;
            this.resolutionPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Seconds;
            this.resolutionPE.Text = "Sampling Interval";
            this.resolutionPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.resolutionPE.ToolTipText = "Defines the minimum time resolution.";
            this.resolutionPE.TrailingString = "";
            this.resolutionPE.NumericValueChanged += new System.EventHandler(this.digitizerSamplingFreq_NumericValueChanged);
            // 
            // resolutionPESeparator
            // 
            this.resolutionPESeparator.Name = "resolutionPESeparator";
            this.resolutionPESeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // receiverSelector
            // 
            this.receiverSelector.ActiveItem = false;
            this.receiverSelector.AutoSize = false;
            this.receiverSelector.HasAssociatedTable = false;
            this.receiverSelector.Name = "receiverSelector";
            this.receiverSelector.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.receiverSelector.ParamLabel = "Receiver";
            this.receiverSelector.RadioGroupName = null;
            this.receiverSelector.RadioSelected = false;
            this.receiverSelector.Rollover = false;
            this.receiverSelector.Selection = "B2";
            this.receiverSelector.ShowChecked = false;
            this.receiverSelector.ShowHasSubMenu = true;
            this.receiverSelector.ShowRadio = true;
            this.receiverSelector.Size = new System.Drawing.Size(198, 58);
            this.receiverSelector.SubMenuName = "AdvFastCWReceiverSelectorMenu";
            this.receiverSelector.TableName = null;
            this.receiverSelector.Text = "Receiver";
            this.receiverSelector.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // receiverSelectorSeparator
            // 
            this.receiverSelectorSeparator.Name = "receiverSelectorSeparator";
            this.receiverSelectorSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // rcvrCouplingTO
            // 
            this.rcvrCouplingTO.ActiveItem = false;
            this.rcvrCouplingTO.AutoSize = false;
            this.rcvrCouplingTO.HasAssociatedTable = false;
            this.rcvrCouplingTO.Name = "rcvrCouplingTO";
            this.rcvrCouplingTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.rcvrCouplingTO.ParamLabel = "Rcvr Coupling";
            this.rcvrCouplingTO.RadioGroupName = null;
            this.rcvrCouplingTO.RadioSelected = false;
            this.rcvrCouplingTO.Rollover = false;
            this.rcvrCouplingTO.ShowChecked = false;
            this.rcvrCouplingTO.ShowHasSubMenu = false;
            this.rcvrCouplingTO.ShowRadio = true;
            this.rcvrCouplingTO.Size = new System.Drawing.Size(198, 58);
            this.rcvrCouplingTO.SubMenuName = null;
            this.rcvrCouplingTO.TableName = null;
            this.rcvrCouplingTO.Text = "Rcvr Coupling";
            this.rcvrCouplingTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.rcvrCouplingTO.ToggleSel1 = "ON";
            this.rcvrCouplingTO.ToggleSel2 = "OFF";
            this.rcvrCouplingTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.rcvrCouplingTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.rcvrCouplingTO.Click += new System.EventHandler(this.rcvrCouplingTO_Click);
            // 
            // rcvrCouplingTOSeparator
            // 
            this.rcvrCouplingTOSeparator.Name = "rcvrCouplingTOSeparator";
            this.rcvrCouplingTOSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // dataDumpingTOSeparator
            // 
            this.dataDumpingTOSeparator.Name = "dataDumpingTOSeparator";
            this.dataDumpingTOSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // triggerSourceSubSel
            // 
            this.triggerSourceSubSel.ActiveItem = false;
            this.triggerSourceSubSel.AutoSize = false;
            this.triggerSourceSubSel.HasAssociatedTable = false;
            this.triggerSourceSubSel.Name = "triggerSourceSubSel";
            this.triggerSourceSubSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.triggerSourceSubSel.ParamLabel = "Trigger Source";
            this.triggerSourceSubSel.RadioGroupName = null;
            this.triggerSourceSubSel.RadioSelected = false;
            this.triggerSourceSubSel.Rollover = false;
            this.triggerSourceSubSel.Selection = "External";
            this.triggerSourceSubSel.ShowChecked = false;
            this.triggerSourceSubSel.ShowHasSubMenu = true;
            this.triggerSourceSubSel.ShowRadio = true;
            this.triggerSourceSubSel.Size = new System.Drawing.Size(198, 58);
            this.triggerSourceSubSel.SubMenuName = "TriggerSourceMenu";
            this.triggerSourceSubSel.TableName = null;
            this.triggerSourceSubSel.Text = "Trigger Source";
            this.triggerSourceSubSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // externalTriggerSub
            // 
            this.externalTriggerSub.ActiveItem = false;
            this.externalTriggerSub.AutoSize = false;
            this.externalTriggerSub.HasAssociatedTable = false;
            this.externalTriggerSub.Name = "externalTriggerSub";
            this.externalTriggerSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.externalTriggerSub.ParamLabel = "External Trigger Setup";
            this.externalTriggerSub.RadioGroupName = null;
            this.externalTriggerSub.RadioSelected = false;
            this.externalTriggerSub.Rollover = false;
            this.externalTriggerSub.ShowChecked = false;
            this.externalTriggerSub.ShowHasSubMenu = true;
            this.externalTriggerSub.ShowRadio = true;
            this.externalTriggerSub.Size = new System.Drawing.Size(198, 58);
            this.externalTriggerSub.SubMenuName = "TriggerExternalSetupMenu";
            this.externalTriggerSub.TableName = null;
            this.externalTriggerSub.Text = "External Trigger Setup";
            this.externalTriggerSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // manualTriggerSub
            // 
            this.manualTriggerSub.ActiveItem = false;
            this.manualTriggerSub.AutoSize = false;
            this.manualTriggerSub.HasAssociatedTable = false;
            this.manualTriggerSub.Name = "manualTriggerSub";
            this.manualTriggerSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.manualTriggerSub.ParamLabel = "Manual Trigger Setup";
            this.manualTriggerSub.RadioGroupName = null;
            this.manualTriggerSub.RadioSelected = false;
            this.manualTriggerSub.Rollover = false;
            this.manualTriggerSub.ShowChecked = false;
            this.manualTriggerSub.ShowHasSubMenu = true;
            this.manualTriggerSub.ShowRadio = true;
            this.manualTriggerSub.Size = new System.Drawing.Size(198, 58);
            this.manualTriggerSub.SubMenuName = "TriggerManualSetupMenu";
            this.manualTriggerSub.TableName = null;
            this.manualTriggerSub.Text = "Manual Trigger Setup";
            this.manualTriggerSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // gpibTriggerSub
            // 
            this.gpibTriggerSub.ActiveItem = false;
            this.gpibTriggerSub.AutoSize = false;
            this.gpibTriggerSub.HasAssociatedTable = false;
            this.gpibTriggerSub.Name = "gpibTriggerSub";
            this.gpibTriggerSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.gpibTriggerSub.ParamLabel = "GPIB Trigger Setup";
            this.gpibTriggerSub.RadioGroupName = null;
            this.gpibTriggerSub.RadioSelected = false;
            this.gpibTriggerSub.Rollover = false;
            this.gpibTriggerSub.ShowChecked = false;
            this.gpibTriggerSub.ShowHasSubMenu = true;
            this.gpibTriggerSub.ShowRadio = true;
            this.gpibTriggerSub.Size = new System.Drawing.Size(198, 58);
            this.gpibTriggerSub.SubMenuName = "TriggerGPIBSetupMenu";
            this.gpibTriggerSub.TableName = null;
            this.gpibTriggerSub.Text = "GPIB Trigger Setup";
            this.gpibTriggerSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // triggerModeSeparator
            // 
            this.triggerModeSeparator.Name = "triggerModeSeparator";
            this.triggerModeSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // externalTriggerSubSeparator
            // 
            this.externalTriggerSubSeparator.Name = "externalTriggerSubSeparator";
            this.externalTriggerSubSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // manualTriggerSubSeparator
            // 
            this.manualTriggerSubSeparator.Name = "manualTriggerSubSeparator";
            this.manualTriggerSubSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // gpibTriggerSubSeparator
            // 
            this.gpibTriggerSubSeparator.Name = "gpibTriggerSubSeparator";
            this.gpibTriggerSubSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // externalMarkingTypeSub
            // 
            this.externalMarkingTypeSub.ActiveItem = false;
            this.externalMarkingTypeSub.AutoSize = false;
            this.externalMarkingTypeSub.HasAssociatedTable = false;
            this.externalMarkingTypeSub.Name = "externalMarkingTypeSub";
            this.externalMarkingTypeSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.externalMarkingTypeSub.ParamLabel = "Ext. Synch Marking";
            this.externalMarkingTypeSub.RadioGroupName = null;
            this.externalMarkingTypeSub.RadioSelected = false;
            this.externalMarkingTypeSub.Rollover = false;
            this.externalMarkingTypeSub.Selection = "OFF";
            this.externalMarkingTypeSub.ShowChecked = false;
            this.externalMarkingTypeSub.ShowHasSubMenu = true;
            this.externalMarkingTypeSub.ShowRadio = true;
            this.externalMarkingTypeSub.Size = new System.Drawing.Size(198, 58);
            this.externalMarkingTypeSub.SubMenuName = "AdvancedFastCWExternalMarkingeSelectMenu";
            this.externalMarkingTypeSub.TableName = null;
            this.externalMarkingTypeSub.Text = "Ext. Synch Marking";
            this.externalMarkingTypeSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.externalMarkingTypeSub.ToolTipText = "Select external synch marking type";
            // 
            // externalMarkingTypeSubSeparator
            // 
            this.externalMarkingTypeSubSeparator.Name = "externalMarkingTypeSubSeparator";
            this.externalMarkingTypeSubSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // rawDataExportSelection
            // 
            this.rawDataExportSelection.ActiveItem = false;
            this.rawDataExportSelection.AutoSize = false;
            this.rawDataExportSelection.HasAssociatedTable = false;
            this.rawDataExportSelection.Name = "rawDataExportSelection";
            this.rawDataExportSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.rawDataExportSelection.ParamLabel = "Raw Data Export";
            this.rawDataExportSelection.RadioGroupName = null;
            this.rawDataExportSelection.RadioSelected = false;
            this.rawDataExportSelection.Rollover = false;
            this.rawDataExportSelection.Selection = "OFF";
            this.rawDataExportSelection.ShowChecked = false;
            this.rawDataExportSelection.ShowHasSubMenu = true;
            this.rawDataExportSelection.ShowRadio = true;
            this.rawDataExportSelection.Size = new System.Drawing.Size(198, 58);
            this.rawDataExportSelection.SubMenuName = "AdvancedFastCWRawDataExportSelectMenu";
            this.rawDataExportSelection.TableName = null;
            this.rawDataExportSelection.Text = "Raw Data Export";
            this.rawDataExportSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // AdvancedFastCWAdditionalSetupMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "AdvancedFastCWAdditionalSetupMenu";
            this.Name = "AdvancedFastCWAdditionalSetupMenu";
            this.Size = new System.Drawing.Size(184, 1118);
            this.PrevMenuName = "AdvancedFastCWMenu";
            this.Title = "Addl.FCW Setup";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #region Variables


        private System.ComponentModel.IContainer components = null;
        private AC_MiddleTierPublic.MTEnum.PulseReceiverType activeRcvr = AC_MiddleTierPublic.MTEnum.PulseReceiverType.AT_received_B2;
        private bool rcvrCoupling = true;
        private AC_MiddleTierPublic.MTEnum.IFDigitizerDataExportType rawExportType = AC_MiddleTierPublic.MTEnum.IFDigitizerDataExportType.Noff;
        private AC_MiddleTierPublic.MTEnum.AdvancedFastCWExternalMarkingType externalSynchMarkingType = AC_MiddleTierPublic.MTEnum.AdvancedFastCWExternalMarkingType.OFF;
        private AC_MiddleTierPublic.MTEnum.TriggerMode triggerMode = AC_MiddleTierPublic.MTEnum.TriggerMode.Internal;
       
        private bool subscribeEvent = false;
        #endregion
        private System.Windows.Forms.ToolStripSeparator resolutionPESeparator;
        private NumericRMenuItem resolutionPE;
        private SelectionRMenuItem receiverSelector;
        private System.Windows.Forms.ToolStripSeparator receiverSelectorSeparator;
        private System.Windows.Forms.ToolStripSeparator dataDumpingTOSeparator;
        private ToggleRMenuItem rcvrCouplingTO;
        private System.Windows.Forms.ToolStripSeparator rcvrCouplingTOSeparator;
        private SelectionRMenuItem triggerSourceSubSel;
        private System.Windows.Forms.ToolStripSeparator triggerModeSeparator;
        private SubRMenuItem externalTriggerSub;
        private System.Windows.Forms.ToolStripSeparator externalTriggerSubSeparator;
        private SubRMenuItem manualTriggerSub;
        private System.Windows.Forms.ToolStripSeparator manualTriggerSubSeparator;
        private SubRMenuItem gpibTriggerSub;
        private System.Windows.Forms.ToolStripSeparator gpibTriggerSubSeparator;
        private SelectionRMenuItem externalMarkingTypeSub;
        private System.Windows.Forms.ToolStripSeparator externalMarkingTypeSubSeparator;
        private SelectionRMenuItem rawDataExportSelection;
       

    }

}
