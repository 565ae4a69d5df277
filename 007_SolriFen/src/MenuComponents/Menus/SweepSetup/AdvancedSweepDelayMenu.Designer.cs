
namespace SolriFen.MenuComponents.Menus.SweepSetup
{
    partial class AdvancedSweepDelayMenu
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
            this.beginSweepDelayPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.begingSweepDelayPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.afterPhaseLockSweepDelayPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.afterPhaseLockedSweepDelayPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.afterLoadPulseSweepDelayPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.afterLoadPulseSweepDelayPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Adv. Sweep Delay";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.beginSweepDelayPE,
            this.begingSweepDelayPESeparator,
            this.afterPhaseLockSweepDelayPE,
            this.afterPhaseLockedSweepDelayPESeparator,
            this.afterLoadPulseSweepDelayPE,
            this.afterLoadPulseSweepDelayPESeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 203);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 562);
            // 
            // beginSweepDelayPE
            // 
            this.beginSweepDelayPE.ActiveItem = false;
            this.beginSweepDelayPE.AutoSize = false;
            this.beginSweepDelayPE.DecimalPlaces = 4;
            this.beginSweepDelayPE.DecimalPlacesStr = "N4";
            this.beginSweepDelayPE.DielectricVal = 1.000649D;
            this.beginSweepDelayPE.DNumericVal = 0D;
            this.beginSweepDelayPE.HasAssociatedTable = false;
            this.beginSweepDelayPE.LabelTrailingString = "";
            this.beginSweepDelayPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.beginSweepDelayPE.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
            this.beginSweepDelayPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.beginSweepDelayPE.Name = "beginSweepDelayPE";
            this.beginSweepDelayPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.beginSweepDelayPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.beginSweepDelayPE.ParamLabel = "Begin Sweep Delay";
            this.beginSweepDelayPE.ParamLabelVal = null;
            this.beginSweepDelayPE.PreceedingString = "";
            this.beginSweepDelayPE.RadioGroupName = null;
            this.beginSweepDelayPE.RadioSelected = false;
            this.beginSweepDelayPE.Rollover = false;
            this.beginSweepDelayPE.ShowChecked = false;
            this.beginSweepDelayPE.ShowHasSubMenu = false;
            this.beginSweepDelayPE.ShowRadio = true;
            this.beginSweepDelayPE.Size = new System.Drawing.Size(198, 58);
            this.beginSweepDelayPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.beginSweepDelayPE.SubMenuName = null;
            this.beginSweepDelayPE.TableName = null;
            this.beginSweepDelayPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.CarriageReturn;
            this.beginSweepDelayPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.S;
            this.beginSweepDelayPE.Text = "Begin Sweep Delay";
            this.beginSweepDelayPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.beginSweepDelayPE.TrailingString = "";
            this.beginSweepDelayPE.NumericValueChanged += new System.EventHandler(this.beginSweepSweepDelayPE_NumericValueChanged);
            // 
            // begingSweepDelayPESeparator
            // 
            this.begingSweepDelayPESeparator.Name = "begingSweepDelayPESeparator";
            this.begingSweepDelayPESeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // afterPhaseLockSweepDelayPE
            // 
            this.afterPhaseLockSweepDelayPE.ActiveItem = false;
            this.afterPhaseLockSweepDelayPE.AutoSize = false;
            this.afterPhaseLockSweepDelayPE.DecimalPlaces = 4;
            this.afterPhaseLockSweepDelayPE.DecimalPlacesStr = "N4";
            this.afterPhaseLockSweepDelayPE.DielectricVal = 1.000649D;
            this.afterPhaseLockSweepDelayPE.DNumericVal = 0D;
            this.afterPhaseLockSweepDelayPE.HasAssociatedTable = false;
            this.afterPhaseLockSweepDelayPE.LabelTrailingString = "";
            this.afterPhaseLockSweepDelayPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.afterPhaseLockSweepDelayPE.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
            this.afterPhaseLockSweepDelayPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.afterPhaseLockSweepDelayPE.Name = "afterPhaseLockSweepDelayPE";
            this.afterPhaseLockSweepDelayPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.afterPhaseLockSweepDelayPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.afterPhaseLockSweepDelayPE.ParamLabel = "After Phase Locked";
            this.afterPhaseLockSweepDelayPE.ParamLabelVal = null;
            this.afterPhaseLockSweepDelayPE.PreceedingString = "";
            this.afterPhaseLockSweepDelayPE.RadioGroupName = null;
            this.afterPhaseLockSweepDelayPE.RadioSelected = false;
            this.afterPhaseLockSweepDelayPE.Rollover = false;
            this.afterPhaseLockSweepDelayPE.ShowChecked = false;
            this.afterPhaseLockSweepDelayPE.ShowHasSubMenu = false;
            this.afterPhaseLockSweepDelayPE.ShowRadio = true;
            this.afterPhaseLockSweepDelayPE.Size = new System.Drawing.Size(198, 58);
            this.afterPhaseLockSweepDelayPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.afterPhaseLockSweepDelayPE.SubMenuName = null;
            this.afterPhaseLockSweepDelayPE.TableName = null;
            this.afterPhaseLockSweepDelayPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.CarriageReturn;
            this.afterPhaseLockSweepDelayPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.S;
            this.afterPhaseLockSweepDelayPE.Text = "After Phase Locked";
            this.afterPhaseLockSweepDelayPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.afterPhaseLockSweepDelayPE.TrailingString = "";
            this.afterPhaseLockSweepDelayPE.NumericValueChanged += new System.EventHandler(this.afterPhaseLockSweepDelayPE_NumericValueChanged);
            // 
            // afterPhaseLockedSweepDelayPESeparator
            // 
            this.afterPhaseLockedSweepDelayPESeparator.Name = "afterPhaseLockedSweepDelayPESeparator";
            this.afterPhaseLockedSweepDelayPESeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // afterLoadPulseSweepDelayPESeparator
            // 
            this.afterLoadPulseSweepDelayPESeparator.Name = "afterLoadPulseSweepDelayPESeparator";
            this.afterLoadPulseSweepDelayPESeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // afterLoadPulseSweepDelayPE
            // 
            this.afterLoadPulseSweepDelayPE.ActiveItem = false;
            this.afterLoadPulseSweepDelayPE.AutoSize = false;
            this.afterLoadPulseSweepDelayPE.DecimalPlaces = 4;
            this.afterLoadPulseSweepDelayPE.DecimalPlacesStr = "N4";
            this.afterLoadPulseSweepDelayPE.DielectricVal = 1.000649D;
            this.afterLoadPulseSweepDelayPE.DNumericVal = 0D;
            this.afterLoadPulseSweepDelayPE.HasAssociatedTable = false;
            this.afterLoadPulseSweepDelayPE.LabelTrailingString = "";
            this.afterLoadPulseSweepDelayPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.afterLoadPulseSweepDelayPE.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
            this.afterLoadPulseSweepDelayPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.afterLoadPulseSweepDelayPE.Name = "afterLoadPulseSweepDelayPE";
            this.afterLoadPulseSweepDelayPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.afterLoadPulseSweepDelayPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.afterLoadPulseSweepDelayPE.ParamLabel = "After Load Pulse";
            this.afterLoadPulseSweepDelayPE.ParamLabelVal = null;
            this.afterLoadPulseSweepDelayPE.PreceedingString = "";
            this.afterLoadPulseSweepDelayPE.RadioGroupName = null;
            this.afterLoadPulseSweepDelayPE.RadioSelected = false;
            this.afterLoadPulseSweepDelayPE.Rollover = false;
            this.afterLoadPulseSweepDelayPE.ShowChecked = false;
            this.afterLoadPulseSweepDelayPE.ShowHasSubMenu = false;
            this.afterLoadPulseSweepDelayPE.ShowRadio = true;
            this.afterLoadPulseSweepDelayPE.Size = new System.Drawing.Size(198, 58);
            this.afterLoadPulseSweepDelayPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.afterLoadPulseSweepDelayPE.SubMenuName = null;
            this.afterLoadPulseSweepDelayPE.TableName = null;
            this.afterLoadPulseSweepDelayPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.CarriageReturn;
            this.afterLoadPulseSweepDelayPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.S;
            this.afterLoadPulseSweepDelayPE.Text = "After Load Pulse";
            this.afterLoadPulseSweepDelayPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.afterLoadPulseSweepDelayPE.TrailingString = "";
            this.afterLoadPulseSweepDelayPE.NumericValueChanged += new System.EventHandler(this.afterLoadPulseSweepDelayPE_NumericValueChanged);
            // 
            // AdvancedSweepDelayMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "AdvancedSweepDelayMenu";
            this.Name = "AdvancedSweepDelayMenu";
            this.Size = new System.Drawing.Size(200, 638);
            this.Title = "Adv. Sweep Delay";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private NumericRMenuItem beginSweepDelayPE;
        private System.Windows.Forms.ToolStripSeparator begingSweepDelayPESeparator;
        private NumericRMenuItem afterPhaseLockSweepDelayPE;
        private System.Windows.Forms.ToolStripSeparator afterPhaseLockedSweepDelayPESeparator;
        private NumericRMenuItem afterLoadPulseSweepDelayPE;
        private System.Windows.Forms.ToolStripSeparator afterLoadPulseSweepDelayPESeparator;


    }
}
