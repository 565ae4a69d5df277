using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SolriFen.MenuComponents.Menus
{
    public partial class ModulationControlSetupMenu
    {

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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
            base.Dispose(disposing);        //!!!MAkE sure this is called after all other objects have been disposed
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.enabledModulationControlTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.enabledModulationControlTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.a1ModControlTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.a1ModControlTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.a2ModControlTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.a2ModControlSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.modulationFreqPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.modulationFreqPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.modulationGainPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.modulationGainPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.disabledAllPGsTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.diabledAllPGTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.modifyHSTLTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.modifyHSTLTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Modulation Ctrl.";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.enabledModulationControlTO,
            this.enabledModulationControlTOSeparator,
            this.a1ModControlTO,
            this.a1ModControlTOSeparator,
            this.a2ModControlTO,
            this.a2ModControlSeparator,
            this.modulationFreqPE,
            this.modulationFreqPESeparator,
            this.modulationGainPE,
            this.modulationGainPESeparator,
            this.disabledAllPGsTO,
            this.diabledAllPGTOSeparator,
            this.modifyHSTLTO,
            this.modifyHSTLTOSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 471);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
            // 
            // enabledModulationControlTO
            // 
            this.enabledModulationControlTO.ActiveItem = false;
            this.enabledModulationControlTO.AutoSize = false;
            this.enabledModulationControlTO.HasAssociatedTable = false;
            this.enabledModulationControlTO.Name = "enabledModulationControlTO";
            this.enabledModulationControlTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.enabledModulationControlTO.ParamLabel = "Enabled Mod. Ctrl.";
            this.enabledModulationControlTO.RadioGroupName = null;
            this.enabledModulationControlTO.RadioSelected = false;
            this.enabledModulationControlTO.Rollover = false;
            this.enabledModulationControlTO.ShowChecked = false;
            this.enabledModulationControlTO.ShowHasSubMenu = false;
            this.enabledModulationControlTO.ShowRadio = true;
            this.enabledModulationControlTO.Size = new System.Drawing.Size(198, 58);
            this.enabledModulationControlTO.SubMenuName = null;
            this.enabledModulationControlTO.TableName = null;
            this.enabledModulationControlTO.Text = "Enabled Mod. Ctrl.";
            this.enabledModulationControlTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.enabledModulationControlTO.ToggleSel1 = "OFF";
            this.enabledModulationControlTO.ToggleSel2 = "ON";
            this.enabledModulationControlTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.enabledModulationControlTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.enabledModulationControlTO.Click += new System.EventHandler(this.enabledModulationControlTO_Click);
            // 
            // enabledModulationControlTOSeparator
            // 
            this.enabledModulationControlTOSeparator.Name = "enabledModulationControlTOSeparator";
            this.enabledModulationControlTOSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // a1ModControlTO
            // 
            this.a1ModControlTO.ActiveItem = false;
            this.a1ModControlTO.AutoSize = false;
            this.a1ModControlTO.HasAssociatedTable = false;
            this.a1ModControlTO.Name = "a1ModControlTO";
            this.a1ModControlTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.a1ModControlTO.ParamLabel = "a1 Modulation";
            this.a1ModControlTO.RadioGroupName = null;
            this.a1ModControlTO.RadioSelected = false;
            this.a1ModControlTO.Rollover = false;
            this.a1ModControlTO.ShowChecked = false;
            this.a1ModControlTO.ShowHasSubMenu = false;
            this.a1ModControlTO.ShowRadio = true;
            this.a1ModControlTO.Size = new System.Drawing.Size(198, 58);
            this.a1ModControlTO.SubMenuName = null;
            this.a1ModControlTO.TableName = null;
            this.a1ModControlTO.Text = "a1 Modulation";
            this.a1ModControlTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.a1ModControlTO.ToggleSel1 = "OFF";
            this.a1ModControlTO.ToggleSel2 = "ON";
            this.a1ModControlTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.a1ModControlTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.a1ModControlTO.Click += new System.EventHandler(this.a1ModControlTO_Click);
            // 
            // a1ModControlTOSeparator
            // 
            this.a1ModControlTOSeparator.Name = "a1ModControlTOSeparator";
            this.a1ModControlTOSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // a2ModControlTO
            // 
            this.a2ModControlTO.ActiveItem = false;
            this.a2ModControlTO.AutoSize = false;
            this.a2ModControlTO.HasAssociatedTable = false;
            this.a2ModControlTO.Name = "a2ModControlTO";
            this.a2ModControlTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.a2ModControlTO.ParamLabel = "a2 Modulation";
            this.a2ModControlTO.RadioGroupName = null;
            this.a2ModControlTO.RadioSelected = false;
            this.a2ModControlTO.Rollover = false;
            this.a2ModControlTO.ShowChecked = false;
            this.a2ModControlTO.ShowHasSubMenu = false;
            this.a2ModControlTO.ShowRadio = true;
            this.a2ModControlTO.Size = new System.Drawing.Size(198, 58);
            this.a2ModControlTO.SubMenuName = null;
            this.a2ModControlTO.TableName = null;
            this.a2ModControlTO.Text = "a2 Modulation";
            this.a2ModControlTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.a2ModControlTO.ToggleSel1 = "OFF";
            this.a2ModControlTO.ToggleSel2 = "ON";
            this.a2ModControlTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.a2ModControlTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.a2ModControlTO.Click += new System.EventHandler(this.a2ModControlTO_Click);
            // 
            // a2ModControlSeparator
            // 
            this.a2ModControlSeparator.Name = "a2ModControlSeparator";
            this.a2ModControlSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // modulationFreqPE
            // 
            this.modulationFreqPE.ActiveItem = false;
            this.modulationFreqPE.AutoSize = false;
            this.modulationFreqPE.DecimalPlaces = 14;
            this.modulationFreqPE.DecimalPlacesStr = "N14";
            this.modulationFreqPE.DielectricVal = 1.000649D;
            this.modulationFreqPE.DNumericVal = 1D;
            this.modulationFreqPE.HasAssociatedTable = false;
            this.modulationFreqPE.LabelTrailingString = "";
            this.modulationFreqPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.modulationFreqPE.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
            this.modulationFreqPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.modulationFreqPE.Name = "modulationFreqPE";
            this.modulationFreqPE.NumericVal = new decimal(new int[] {
            1000,
            0,
            0,
            196608});
            this.modulationFreqPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.modulationFreqPE.ParamLabel = "Modulation Frequency";
            this.modulationFreqPE.ParamLabelVal = "Modulation Frequency";
            this.modulationFreqPE.PreceedingString = "";
            this.modulationFreqPE.RadioGroupName = null;
            this.modulationFreqPE.RadioSelected = false;
            this.modulationFreqPE.Rollover = false;
            this.modulationFreqPE.ShowChecked = false;
            this.modulationFreqPE.ShowHasSubMenu = false;
            this.modulationFreqPE.ShowRadio = true;
            this.modulationFreqPE.Size = new System.Drawing.Size(198, 58);
            this.modulationFreqPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.modulationFreqPE.SubMenuName = null;
            this.modulationFreqPE.TableName = null;
            this.modulationFreqPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Hz;
            this.modulationFreqPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Frequency;
            this.modulationFreqPE.Text = "Modulation Frequency";
            this.modulationFreqPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.modulationFreqPE.TrailingString = "";
            this.modulationFreqPE.NumericValueChanged += new System.EventHandler(this.modulationFreqPE_NumericValueChanged);
            // 
            // modulationFreqPESeparator
            // 
            this.modulationFreqPESeparator.Name = "modulationFreqPESeparator";
            this.modulationFreqPESeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // modulationGainPE
            // 
            this.modulationGainPE.ActiveItem = false;
            this.modulationGainPE.AutoSize = false;
            this.modulationGainPE.DecimalPlaces = 0;
            this.modulationGainPE.DecimalPlacesStr = "N0";
            this.modulationGainPE.DielectricVal = 1.000649D;
            this.modulationGainPE.DNumericVal = 10D;
            this.modulationGainPE.HasAssociatedTable = false;
            this.modulationGainPE.LabelTrailingString = "";
            this.modulationGainPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.modulationGainPE.MaximumVal = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.modulationGainPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.modulationGainPE.Name = "modulationGainPE";
            this.modulationGainPE.NumericVal = new decimal(new int[] {
            1000,
            0,
            0,
            131072});
            this.modulationGainPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.modulationGainPE.ParamLabel = "Modulation Gain";
            this.modulationGainPE.ParamLabelVal = "";
            this.modulationGainPE.PreceedingString = "";
            this.modulationGainPE.RadioGroupName = null;
            this.modulationGainPE.RadioSelected = false;
            this.modulationGainPE.Rollover = false;
            this.modulationGainPE.ShowChecked = false;
            this.modulationGainPE.ShowHasSubMenu = false;
            this.modulationGainPE.ShowRadio = true;
            this.modulationGainPE.Size = new System.Drawing.Size(198, 58);
            this.modulationGainPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.modulationGainPE.SubMenuName = null;
            this.modulationGainPE.TableName = null;
            this.modulationGainPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Hz;
            this.modulationGainPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.None;
            this.modulationGainPE.Text = "Modulation Gain";
            this.modulationGainPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.modulationGainPE.TrailingString = "";
            this.modulationGainPE.NumericValueChanged += new System.EventHandler(this.modulationGainPE_NumericValueChanged);
            // 
            // modulationGainPESeparator
            // 
            this.modulationGainPESeparator.Name = "modulationGainPESeparator";
            this.modulationGainPESeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // disabledAllPGsTO
            // 
            this.disabledAllPGsTO.ActiveItem = false;
            this.disabledAllPGsTO.AutoSize = false;
            this.disabledAllPGsTO.HasAssociatedTable = false;
            this.disabledAllPGsTO.Name = "disabledAllPGsTO";
            this.disabledAllPGsTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.disabledAllPGsTO.ParamLabel = "Disabled All PGs";
            this.disabledAllPGsTO.RadioGroupName = null;
            this.disabledAllPGsTO.RadioSelected = false;
            this.disabledAllPGsTO.Rollover = false;
            this.disabledAllPGsTO.ShowChecked = false;
            this.disabledAllPGsTO.ShowHasSubMenu = false;
            this.disabledAllPGsTO.ShowRadio = true;
            this.disabledAllPGsTO.Size = new System.Drawing.Size(198, 58);
            this.disabledAllPGsTO.SubMenuName = null;
            this.disabledAllPGsTO.TableName = null;
            this.disabledAllPGsTO.Text = "Disabled All PGs";
            this.disabledAllPGsTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.disabledAllPGsTO.ToggleSel1 = "OFF";
            this.disabledAllPGsTO.ToggleSel2 = "ON";
            this.disabledAllPGsTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.disabledAllPGsTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.disabledAllPGsTO.Click += new System.EventHandler(this.disabledAllPGsTO_Click);
            // 
            // diabledAllPGTOSeparator
            // 
            this.diabledAllPGTOSeparator.Name = "diabledAllPGTOSeparator";
            this.diabledAllPGTOSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // modifyHSTLTO
            // 
            this.modifyHSTLTO.ActiveItem = false;
            this.modifyHSTLTO.AutoSize = false;
            this.modifyHSTLTO.HasAssociatedTable = false;
            this.modifyHSTLTO.Name = "modifyHSTLTO";
            this.modifyHSTLTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.modifyHSTLTO.ParamLabel = "Modify HSTL";
            this.modifyHSTLTO.RadioGroupName = null;
            this.modifyHSTLTO.RadioSelected = false;
            this.modifyHSTLTO.Rollover = false;
            this.modifyHSTLTO.ShowChecked = false;
            this.modifyHSTLTO.ShowHasSubMenu = false;
            this.modifyHSTLTO.ShowRadio = true;
            this.modifyHSTLTO.Size = new System.Drawing.Size(198, 58);
            this.modifyHSTLTO.SubMenuName = null;
            this.modifyHSTLTO.TableName = null;
            this.modifyHSTLTO.Text = "Modify HSTL";
            this.modifyHSTLTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.modifyHSTLTO.ToggleSel1 = "OFF";
            this.modifyHSTLTO.ToggleSel2 = "ON";
            this.modifyHSTLTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.modifyHSTLTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.modifyHSTLTO.Click += new System.EventHandler(this.modifyHSTLTO_Click);
            // 
            // modifyHSTLTOSeparator
            // 
            this.modifyHSTLTOSeparator.Name = "modifyHSTLTOSeparator";
            this.modifyHSTLTOSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // ModulationControlSetupMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "ModulationControlSetupMenu";
            this.Name = "ModulationControlSetupMenu";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "Modulation Ctrl.";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        private ToggleRMenuItem enabledModulationControlTO;
        private System.Windows.Forms.ToolStripSeparator enabledModulationControlTOSeparator;
        private ToggleRMenuItem a1ModControlTO;
        private System.Windows.Forms.ToolStripSeparator a1ModControlTOSeparator;
        private ToggleRMenuItem a2ModControlTO;
        private System.Windows.Forms.ToolStripSeparator a2ModControlSeparator;
        private NumericRMenuItem modulationFreqPE;
        private System.Windows.Forms.ToolStripSeparator modulationFreqPESeparator;

        private NumericRMenuItem modulationGainPE;
        private System.Windows.Forms.ToolStripSeparator modulationGainPESeparator;
        private ToggleRMenuItem disabledAllPGsTO;
        private System.Windows.Forms.ToolStripSeparator diabledAllPGTOSeparator;

        private ToggleRMenuItem modifyHSTLTO;
        private System.Windows.Forms.ToolStripSeparator modifyHSTLTOSeparator;

        #endregion
    }
}
