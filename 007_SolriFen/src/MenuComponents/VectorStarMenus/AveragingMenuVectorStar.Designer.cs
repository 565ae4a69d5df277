using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System;

namespace SolriFen.MenuComponents.VectorStarMenus
{
    partial class AveragingMenuVectorStar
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AveragingMenuVectorStar));
            this.averagingTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.averagingTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.averageFactorPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.averageFactorPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.averagingTypeTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.averagingTypeTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.resetAvgCntFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.averagingSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.traceSmoothingTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.traceSmoothingTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.smoothingPercentagePE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.smoothingPercentagePESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.smoothingSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.resetAvgCntFunc = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.ifbwPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.ifbwPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.ifbwGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.AvgNoteGrpBox = new System.Windows.Forms.GroupBox();
            this.referToNewMenuNote = new System.Windows.Forms.TextBox();
            this.smoothingPointsLO = new SolriFen.MenuComponents.MenuLabel();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.AvgNoteGrpBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Averaging";
            resources.ApplyResources(this.menuTitleStrip, "menuTitleStrip");
            // 
            // rMenuStrip
            // 
            resources.ApplyResources(this.rMenuStrip, "rMenuStrip");
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.averagingTO,
            this.averagingTOSeparator,
            this.averageFactorPE,
            this.averageFactorPESeparator,
            this.averagingTypeTO,
            this.averagingTypeTOSeparator,
            this.resetAvgCntFunc,
            this.resetAvgCntFuncSeparator,
            this.averagingSeparator,
            this.ifbwPE,
            this.ifbwPESeparator,
            this.ifbwGrpSeparator,
            this.traceSmoothingTO,
            this.traceSmoothingTOSeparator,
            this.smoothingPercentagePE,
            this.smoothingPointsLO,
            this.smoothingPercentagePESeparator,
            this.smoothingSeparator});
            resources.ApplyResources(this.menuReturnStrip1, "menuReturnStrip1");
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Controls.Add(this.AvgNoteGrpBox);
            resources.ApplyResources(this.scrollablePanel1, "scrollablePanel1");
            this.scrollablePanel1.Controls.SetChildIndex(this.rMenuStrip, 0);
            this.scrollablePanel1.Controls.SetChildIndex(this.AvgNoteGrpBox, 0);
            // 
            // averagingTO
            // 
            this.averagingTO.ActiveItem = false;
            resources.ApplyResources(this.averagingTO, "averagingTO");
            this.averagingTO.HasAssociatedTable = false;
            this.averagingTO.Name = "averagingTO";
            this.averagingTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.averagingTO.ParamLabel = "Averaging";
            this.averagingTO.RadioGroupName = null;
            this.averagingTO.RadioSelected = false;
            this.averagingTO.Rollover = false;
            this.averagingTO.ShowChecked = false;
            this.averagingTO.ShowHasSubMenu = false;
            this.averagingTO.ShowRadio = true;
            this.averagingTO.SubMenuName = null;
            this.averagingTO.TableName = null;
            this.averagingTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.averagingTO.ToggleSel1 = "OFF";
            this.averagingTO.ToggleSel2 = "ON";
            this.averagingTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.averagingTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.averagingTO.Click += new System.EventHandler(this.averagingTO_Click);
            // 
            // averagingTOSeparator
            // 
            this.averagingTOSeparator.Name = "averagingTOSeparator";
            resources.ApplyResources(this.averagingTOSeparator, "averagingTOSeparator");
            // 
            // averageFactorPE
            // 
            this.averageFactorPE.ActiveItem = false;
            resources.ApplyResources(this.averageFactorPE, "averageFactorPE");
            this.averageFactorPE.DecimalPlaces = 0;
            this.averageFactorPE.DecimalPlacesStr = "N0";
            this.averageFactorPE.DielectricVal = 1.000649;
            this.averageFactorPE.DNumericVal = 1D;
            this.averageFactorPE.HasAssociatedTable = false;
            this.averageFactorPE.LabelTrailingString = "";
            this.averageFactorPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.averageFactorPE.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
            this.averageFactorPE.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.averageFactorPE.Name = "averageFactorPE";
            this.averageFactorPE.NumericVal = new decimal(new int[] {
            1000,
            0,
            0,
            196608});
            this.averageFactorPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.averageFactorPE.ParamLabel = "Number of Averages";
            this.averageFactorPE.ParamLabelVal = "";
            this.averageFactorPE.PreceedingString = "";
            this.averageFactorPE.RadioGroupName = null;
            this.averageFactorPE.RadioSelected = false;
            this.averageFactorPE.Rollover = false;
            this.averageFactorPE.ShowChecked = false;
            this.averageFactorPE.ShowHasSubMenu = false;
            this.averageFactorPE.ShowRadio = true;
            this.averageFactorPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.averageFactorPE.SubMenuName = null;
            this.averageFactorPE.TableName = null;
            this.averageFactorPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Hz;
            this.averageFactorPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Numeric;
            this.averageFactorPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.averageFactorPE.TrailingString = "";
            this.averageFactorPE.NumericValueChanged += new System.EventHandler(this.averageFactorPE_NumericValueChanged);
            // 
            // averageFactorPESeparator
            // 
            this.averageFactorPESeparator.Name = "averageFactorPESeparator";
            resources.ApplyResources(this.averageFactorPESeparator, "averageFactorPESeparator");
            // 
            // averagingTypeTO
            // 
            this.averagingTypeTO.ActiveItem = false;
            resources.ApplyResources(this.averagingTypeTO, "averagingTypeTO");
            this.averagingTypeTO.HasAssociatedTable = false;
            this.averagingTypeTO.Name = "averagingTypeTO";
            this.averagingTypeTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.averagingTypeTO.ParamLabel = "Averaging Type";
            this.averagingTypeTO.RadioGroupName = null;
            this.averagingTypeTO.RadioSelected = false;
            this.averagingTypeTO.Rollover = false;
            this.averagingTypeTO.ShowChecked = false;
            this.averagingTypeTO.ShowHasSubMenu = false;
            this.averagingTypeTO.ShowRadio = true;
            this.averagingTypeTO.SubMenuName = null;
            this.averagingTypeTO.TableName = null;
            this.averagingTypeTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.averagingTypeTO.ToggleSel1 = "Per Point";
            this.averagingTypeTO.ToggleSel2 = "Per Sweep";
            this.averagingTypeTO.ToggleType = SolriFen.GUIEnum.ToggleType.PerPointPerSweep;
            this.averagingTypeTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.averagingTypeTO.Click += new System.EventHandler(this.averagingTypeTO_Click);
            // 
            // averagingTypeTOSeparator
            // 
            this.averagingTypeTOSeparator.Name = "averagingTypeTOSeparator";
            resources.ApplyResources(this.averagingTypeTOSeparator, "averagingTypeTOSeparator");
            // 
            // resetAvgCntFuncSeparator
            // 
            this.resetAvgCntFuncSeparator.Name = "resetAvgCntFuncSeparator";
            resources.ApplyResources(this.resetAvgCntFuncSeparator, "resetAvgCntFuncSeparator");
            // 
            // averagingSeparator
            // 
            this.averagingSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.averagingSeparator.Name = "averagingSeparator";
            resources.ApplyResources(this.averagingSeparator, "averagingSeparator");
            // 
            // traceSmoothingTO
            // 
            this.traceSmoothingTO.ActiveItem = false;
            resources.ApplyResources(this.traceSmoothingTO, "traceSmoothingTO");
            this.traceSmoothingTO.HasAssociatedTable = false;
            this.traceSmoothingTO.Name = "traceSmoothingTO";
            this.traceSmoothingTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.traceSmoothingTO.ParamLabel = "Trace Smoothing";
            this.traceSmoothingTO.RadioGroupName = null;
            this.traceSmoothingTO.RadioSelected = false;
            this.traceSmoothingTO.Rollover = false;
            this.traceSmoothingTO.ShowChecked = false;
            this.traceSmoothingTO.ShowHasSubMenu = false;
            this.traceSmoothingTO.ShowRadio = true;
            this.traceSmoothingTO.SubMenuName = null;
            this.traceSmoothingTO.TableName = null;
            this.traceSmoothingTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.traceSmoothingTO.ToggleSel1 = "OFF";
            this.traceSmoothingTO.ToggleSel2 = "ON";
            this.traceSmoothingTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.traceSmoothingTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.traceSmoothingTO.Click += new System.EventHandler(this.traceSmoothingTO_Click);
            // 
            // traceSmoothingTOSeparator
            // 
            this.traceSmoothingTOSeparator.Name = "traceSmoothingTOSeparator";
            resources.ApplyResources(this.traceSmoothingTOSeparator, "traceSmoothingTOSeparator");
            // 
            // smoothingPercentagePE
            // 
            this.smoothingPercentagePE.ActiveItem = false;
            resources.ApplyResources(this.smoothingPercentagePE, "smoothingPercentagePE");
            this.smoothingPercentagePE.DecimalPlaces = 2;
            this.smoothingPercentagePE.DecimalPlacesStr = "N2";
            this.smoothingPercentagePE.DielectricVal = 1.000649;
            this.smoothingPercentagePE.DNumericVal = 1D;
            this.smoothingPercentagePE.HasAssociatedTable = false;
            this.smoothingPercentagePE.LabelTrailingString = "%";
            this.smoothingPercentagePE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.smoothingPercentagePE.MaximumVal = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.smoothingPercentagePE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.smoothingPercentagePE.Name = "smoothingPercentagePE";
            this.smoothingPercentagePE.NumericVal = new decimal(new int[] {
            276447232,
            23283,
            0,
            917504});
            this.smoothingPercentagePE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.smoothingPercentagePE.ParamLabel = "Smoothing ";
            this.smoothingPercentagePE.ParamLabelVal = "";
            this.smoothingPercentagePE.PreceedingString = "";
            this.smoothingPercentagePE.RadioGroupName = null;
            this.smoothingPercentagePE.RadioSelected = false;
            this.smoothingPercentagePE.Rollover = false;
            this.smoothingPercentagePE.ShowChecked = false;
            this.smoothingPercentagePE.ShowHasSubMenu = false;
            this.smoothingPercentagePE.ShowRadio = true;
            this.smoothingPercentagePE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.smoothingPercentagePE.SubMenuName = null;
            this.smoothingPercentagePE.TableName = null;
            this.smoothingPercentagePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Hz;
            this.smoothingPercentagePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Numeric;
            this.smoothingPercentagePE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.smoothingPercentagePE.TrailingString = "% of sweep";
            this.smoothingPercentagePE.NumericValueChanged += new System.EventHandler(this.smoothingPercentagePE_NumericValueChanged);
            // 
            // smoothingPercentagePESeparator
            // 
            this.smoothingPercentagePESeparator.Name = "smoothingPercentagePESeparator";
            resources.ApplyResources(this.smoothingPercentagePESeparator, "smoothingPercentagePESeparator");
            // 
            // smoothingSeparator
            // 
            this.smoothingSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.smoothingSeparator.Name = "smoothingSeparator";
            resources.ApplyResources(this.smoothingSeparator, "smoothingSeparator");
            // 
            // resetAvgCntFunc
            // 
            this.resetAvgCntFunc.ActiveItem = false;
            resources.ApplyResources(this.resetAvgCntFunc, "resetAvgCntFunc");
            this.resetAvgCntFunc.HasAssociatedTable = false;
            this.resetAvgCntFunc.Name = "resetAvgCntFunc";
            this.resetAvgCntFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.resetAvgCntFunc.ParamLabel = "Reset Avg Count";
            this.resetAvgCntFunc.RadioGroupName = null;
            this.resetAvgCntFunc.RadioSelected = false;
            this.resetAvgCntFunc.Rollover = false;
            this.resetAvgCntFunc.Selection = "0";
            this.resetAvgCntFunc.ShowChecked = false;
            this.resetAvgCntFunc.ShowHasSubMenu = false;
            this.resetAvgCntFunc.ShowRadio = true;
            this.resetAvgCntFunc.SubMenuName = null;
            this.resetAvgCntFunc.TableName = null;
            this.resetAvgCntFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.resetAvgCntFunc.Click += new System.EventHandler(this.resetAvgCntFunc_Click);
            // 
            // ifbwPE
            // 
            this.ifbwPE.ActiveItem = false;
            resources.ApplyResources(this.ifbwPE, "ifbwPE");
            this.ifbwPE.DecimalPlaces = 0;
            this.ifbwPE.DecimalPlacesStr = "N0";
            this.ifbwPE.DielectricVal = 1.000649;
            this.ifbwPE.DNumericVal = 1D;
            this.ifbwPE.HasAssociatedTable = false;
            this.ifbwPE.LabelTrailingString = "";
            this.ifbwPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.ifbwPE.MaximumVal = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.ifbwPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ifbwPE.Name = "ifbwPE";
            this.ifbwPE.NumericVal = new decimal(new int[] {
            1000,
            0,
            0,
            196608});
            this.ifbwPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.ifbwPE.ParamLabel = "IFBW";
            this.ifbwPE.ParamLabelVal = "";
            this.ifbwPE.PreceedingString = "";
            this.ifbwPE.RadioGroupName = null;
            this.ifbwPE.RadioSelected = false;
            this.ifbwPE.Rollover = false;
            this.ifbwPE.ShowChecked = false;
            this.ifbwPE.ShowHasSubMenu = false;
            this.ifbwPE.ShowRadio = true;
            this.ifbwPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ifbwPE.SubMenuName = null;
            this.ifbwPE.TableName = null;
            this.ifbwPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Hz;
            this.ifbwPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Hz;
            this.ifbwPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.ifbwPE.TrailingString = "";
            this.ifbwPE.NumericValueChanged += new System.EventHandler(this.ifbwPE_NumericValueChanged);
            // 
            // ifbwPESeparator
            // 
            this.ifbwPESeparator.Name = "ifbwPESeparator";
            resources.ApplyResources(this.ifbwPESeparator, "ifbwPESeparator");
            // 
            // ifbwGrpSeparator
            // 
            this.ifbwGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.ifbwGrpSeparator.Name = "ifbwGrpSeparator";
            resources.ApplyResources(this.ifbwGrpSeparator, "ifbwGrpSeparator");
            // 
            // AvgNoteGrpBox
            // 
            this.AvgNoteGrpBox.Controls.Add(this.referToNewMenuNote);
            resources.ApplyResources(this.AvgNoteGrpBox, "AvgNoteGrpBox");
            this.AvgNoteGrpBox.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.AvgNoteGrpBox.ForeColor = System.Drawing.Color.Blue;
            this.AvgNoteGrpBox.Name = "AvgNoteGrpBox";
            this.AvgNoteGrpBox.TabStop = false;
            // 
            // referToNewMenuNote
            // 
            resources.ApplyResources(this.referToNewMenuNote, "referToNewMenuNote");
            this.referToNewMenuNote.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.referToNewMenuNote.ForeColor = System.Drawing.Color.Blue;
            this.referToNewMenuNote.Name = "referToNewMenuNote";
            this.referToNewMenuNote.ReadOnly = true;
            this.referToNewMenuNote.TabStop = false;
            // 
            // smoothingPointsLO
            // 
            resources.ApplyResources(this.smoothingPointsLO, "smoothingPointsLO");
            this.smoothingPointsLO.ForeColor = System.Drawing.Color.Blue;
            this.smoothingPointsLO.Name = "smoothingPointsLO";
            this.smoothingPointsLO.ParamLabel = " Points(s)";
            // 
            // AveragingMenuVectorStar
            // 
            resources.ApplyResources(this, "$this");
            this.KeyCode = SolriFen.GUIEnum.FrontPanelKeys.Average;
            this.MenuName = "AveragingMenuVectorStar";
            this.Name = "AveragingMenuVectorStar";
            this.Title = "Averaging";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.AvgNoteGrpBox.ResumeLayout(false);
            this.AvgNoteGrpBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private ToggleRMenuItem averagingTO;
        private ToolStripSeparator averagingTOSeparator;
        private NumericRMenuItem averageFactorPE;
        private ToolStripSeparator averageFactorPESeparator;
        private ToggleRMenuItem averagingTypeTO;
        private ToolStripSeparator averagingTypeTOSeparator;
        private ToolStripSeparator resetAvgCntFuncSeparator;
        private GroupSeparator averagingSeparator;
        private ToggleRMenuItem traceSmoothingTO;
        private ToolStripSeparator traceSmoothingTOSeparator;
        private NumericRMenuItem smoothingPercentagePE;
        private ToolStripSeparator smoothingPercentagePESeparator;
        private GroupSeparator smoothingSeparator;
        private SelectionRMenuItem resetAvgCntFunc;
        private NumericRMenuItem ifbwPE;
        private ToolStripSeparator ifbwPESeparator;
        private GroupSeparator ifbwGrpSeparator;
        private GroupBox AvgNoteGrpBox;
        private TextBox referToNewMenuNote;
        private MenuLabel smoothingPointsLO;


    }
}
