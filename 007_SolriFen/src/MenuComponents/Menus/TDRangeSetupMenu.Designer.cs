namespace SolriFen.MenuComponents.Menus
{
    partial class TDRangeSetupMenu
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
            this.phaseImpulseTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.responseTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.impulseResponseTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.dcTermSub = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.dcTermSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.windowShapeSub = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.windowShapeSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.timeZoomSub = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.timeZoomSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.aliasRangePELO = new SolriFen.MenuComponents.NumericRMenuItem();
            this.aliasFreeRangePELOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.blankTimeZoomSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Range Setup";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.phaseImpulseTO,
            this.responseTO,
            this.impulseResponseTOSeparator,
            this.dcTermSub,
            this.dcTermSubSeparator,
            this.windowShapeSub,
            this.windowShapeSubSeparator,
            this.aliasRangePELO,
            this.aliasFreeRangePELOSeparator,
            this.blankTimeZoomSub,
            this.timeZoomSub,
            this.timeZoomSubSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(181, 806);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 582);
            // 
            // phaseImpulseTO
            // 
            this.phaseImpulseTO.ActiveItem = false;
            this.phaseImpulseTO.AutoSize = false;
            this.phaseImpulseTO.HasAssociatedTable = false;
            this.phaseImpulseTO.Name = "phaseImpulseTO";
            this.phaseImpulseTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.phaseImpulseTO.ParamLabel = "Phasor Impulse";
            this.phaseImpulseTO.RadioGroupName = null;
            this.phaseImpulseTO.RadioSelected = false;
            this.phaseImpulseTO.Rollover = false;
            this.phaseImpulseTO.ShowChecked = false;
            this.phaseImpulseTO.ShowHasSubMenu = false;
            this.phaseImpulseTO.Size = new System.Drawing.Size(198, 58);
            this.phaseImpulseTO.SubMenuName = null;
            this.phaseImpulseTO.TableName = null;
            this.phaseImpulseTO.Text = "Phasor Impulse";
            this.phaseImpulseTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.phaseImpulseTO.ToggleSel1 = "OFF";
            this.phaseImpulseTO.ToggleSel2 = "ON";
            this.phaseImpulseTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.phaseImpulseTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.phaseImpulseTO.Click += new System.EventHandler(this.phaseImpulseTO_Click);
            // 
            // responseTO
            // 
            this.responseTO.ActiveItem = false;
            this.responseTO.AutoSize = false;
            this.responseTO.HasAssociatedTable = false;
            this.responseTO.Name = "responseTO";
            this.responseTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.responseTO.ParamLabel = "Response";
            this.responseTO.RadioGroupName = null;
            this.responseTO.RadioSelected = false;
            this.responseTO.Rollover = false;
            this.responseTO.ShowChecked = false;
            this.responseTO.ShowHasSubMenu = false;
            this.responseTO.Size = new System.Drawing.Size(198, 58);
            this.responseTO.SubMenuName = null;
            this.responseTO.TableName = null;
            this.responseTO.Text = "Response";
            this.responseTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.responseTO.ToggleSel1 = "Impulse";
            this.responseTO.ToggleSel2 = "Step";
            this.responseTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.responseTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.responseTO.Click += new System.EventHandler(this.responseTO_Click);
            // 
            // impulseResponseTOSeparator
            // 
            this.impulseResponseTOSeparator.Name = "impulseResponseTOSeparator";
            this.impulseResponseTOSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // dcTermSub
            // 
            this.dcTermSub.ActiveItem = false;
            this.dcTermSub.AutoSize = false;
            this.dcTermSub.HasAssociatedTable = false;
            this.dcTermSub.Name = "dcTermSub";
            this.dcTermSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.dcTermSub.ParamLabel = "DC Term";
            this.dcTermSub.RadioGroupName = null;
            this.dcTermSub.RadioSelected = false;
            this.dcTermSub.Rollover = false;
            this.dcTermSub.Selection = "Auto Extrapolate";
            this.dcTermSub.ShowChecked = false;
            this.dcTermSub.ShowHasSubMenu = true;
            this.dcTermSub.Size = new System.Drawing.Size(198, 58);
            this.dcTermSub.SubMenuName = "TDDCTermMenu";
            this.dcTermSub.TableName = null;
            this.dcTermSub.Text = "DC Term";
            this.dcTermSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // dcTermSubSeparator
            // 
            this.dcTermSubSeparator.Name = "dcTermSubSeparator";
            this.dcTermSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // windowShapeSub
            // 
            this.windowShapeSub.ActiveItem = false;
            this.windowShapeSub.AutoSize = false;
            this.windowShapeSub.HasAssociatedTable = false;
            this.windowShapeSub.Name = "windowShapeSub";
            this.windowShapeSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.windowShapeSub.ParamLabel = "Window Shape";
            this.windowShapeSub.RadioGroupName = null;
            this.windowShapeSub.RadioSelected = false;
            this.windowShapeSub.Rollover = false;
            this.windowShapeSub.Selection = "Nominal";
            this.windowShapeSub.ShowChecked = false;
            this.windowShapeSub.ShowHasSubMenu = true;
            this.windowShapeSub.Size = new System.Drawing.Size(198, 58);
            this.windowShapeSub.SubMenuName = "TDWindowShapeMenu";
            this.windowShapeSub.TableName = null;
            this.windowShapeSub.Text = "Window Shape";
            this.windowShapeSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // windowShapeSubSeparator
            // 
            this.windowShapeSubSeparator.Name = "windowShapeSubSeparator";
            this.windowShapeSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // timeZoomSub
            // 
            this.timeZoomSub.ActiveItem = false;
            this.timeZoomSub.AutoSize = false;
            this.timeZoomSub.HasAssociatedTable = false;
            this.timeZoomSub.Name = "timeZoomSub";
            this.timeZoomSub.NeedRedraw = true;
            this.timeZoomSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.timeZoomSub.ParamLabel = "Time Zoom";
            this.timeZoomSub.RadioGroupName = null;
            this.timeZoomSub.RadioSelected = false;
            this.timeZoomSub.Rollover = false;
            this.timeZoomSub.Selection = "OFF";
            this.timeZoomSub.ShowChecked = false;
            this.timeZoomSub.ShowHasSubMenu = true;
            this.timeZoomSub.Size = new System.Drawing.Size(198, 58);
            this.timeZoomSub.SubMenuName = "TDTimeZoomMenu";
            this.timeZoomSub.TableName = null;
            this.timeZoomSub.Text = "Time Zoom";
            this.timeZoomSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.timeZoomSub.Visible = false;
            // 
            // timeZoomSubSeparator
            // 
            this.timeZoomSubSeparator.Name = "timeZoomSubSeparator";
            this.timeZoomSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // aliasRangePELO
            // 
            this.aliasRangePELO.ActiveItem = false;
            this.aliasRangePELO.AutoSize = false;
            this.aliasRangePELO.DecimalPlaces = 3;
            this.aliasRangePELO.DecimalPlacesStr = "N3";
            this.aliasRangePELO.DielectricVal = 1.000649D;
            this.aliasRangePELO.DNumericVal = 0D;
            this.aliasRangePELO.HasAssociatedTable = false;
            this.aliasRangePELO.LabelTrailingString = "";
            this.aliasRangePELO.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.aliasRangePELO.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
            this.aliasRangePELO.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.aliasRangePELO.Name = "aliasRangePELO";
            this.aliasRangePELO.NeedRedraw = true;
            this.aliasRangePELO.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.aliasRangePELO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.aliasRangePELO.ParamLabel = "Alias Free Range";
            this.aliasRangePELO.ParamLabelVal = "";
            this.aliasRangePELO.PreceedingString = "";
            this.aliasRangePELO.RadioGroupName = null;
            this.aliasRangePELO.RadioSelected = false;
            this.aliasRangePELO.Rollover = false;
            this.aliasRangePELO.ShowChecked = false;
            this.aliasRangePELO.ShowHasSubMenu = false;
            this.aliasRangePELO.Size = new System.Drawing.Size(198, 58);
            this.aliasRangePELO.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.aliasRangePELO.SubMenuName = null;
            this.aliasRangePELO.TableName = null;
            this.aliasRangePELO.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Giga;
            this.aliasRangePELO.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.EnglishDistance;
            this.aliasRangePELO.Text = "Alias Free Range";
            this.aliasRangePELO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.aliasRangePELO.TrailingString = "";
            // 
            // aliasFreeRangePELOSeparator
            // 
            this.aliasFreeRangePELOSeparator.Name = "aliasFreeRangePELOSeparator";
            this.aliasFreeRangePELOSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // blankTimeZoomSub
            // 
            this.blankTimeZoomSub.ActiveItem = false;
            this.blankTimeZoomSub.AutoSize = false;
            this.blankTimeZoomSub.HasAssociatedTable = false;
            this.blankTimeZoomSub.Name = "blankTimeZoomSub";
            this.blankTimeZoomSub.NeedRedraw = true;
            this.blankTimeZoomSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.blankTimeZoomSub.ParamLabel = "";
            this.blankTimeZoomSub.RadioGroupName = null;
            this.blankTimeZoomSub.RadioSelected = false;
            this.blankTimeZoomSub.Rollover = false;
            this.blankTimeZoomSub.ShowChecked = false;
            this.blankTimeZoomSub.ShowHasSubMenu = false;
            this.blankTimeZoomSub.Size = new System.Drawing.Size(198, 58);
            this.blankTimeZoomSub.SubMenuName = null;
            this.blankTimeZoomSub.TableName = null;
            this.blankTimeZoomSub.Text = "subRMenuItem1";
            this.blankTimeZoomSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // TDRangeSetupMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "TDRangeSetupMenu";
            this.Name = "TDRangeSetupMenu";
            this.Size = new System.Drawing.Size(200, 658);
            this.Title = "Range Setup";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private SolriFen.MenuComponents.ToggleRMenuItem phaseImpulseTO;
        private SolriFen.MenuComponents.ToggleRMenuItem responseTO;
        private System.Windows.Forms.ToolStripSeparator impulseResponseTOSeparator;
        private SolriFen.MenuComponents.SelectionRMenuItem dcTermSub;
        private System.Windows.Forms.ToolStripSeparator dcTermSubSeparator;
        private SolriFen.MenuComponents.SelectionRMenuItem windowShapeSub;
        private System.Windows.Forms.ToolStripSeparator windowShapeSubSeparator;
        private SolriFen.MenuComponents.SelectionRMenuItem timeZoomSub;
        private System.Windows.Forms.ToolStripSeparator timeZoomSubSeparator;
        private SolriFen.MenuComponents.NumericRMenuItem aliasRangePELO;
        private System.Windows.Forms.ToolStripSeparator aliasFreeRangePELOSeparator;
        private SolriFen.MenuComponents.SubRMenuItem blankTimeZoomSub;
    }
}
