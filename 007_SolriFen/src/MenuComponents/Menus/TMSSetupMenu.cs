/*
 * Builds the "True Mode Setup" side menu, which shows and edits the true-mode stimulus settings of
 * the active channel and trace. The constructor lays out the items and seeds default values.
 * SubscribeEvents attaches handlers to model change events and then calls updateLocalVariables, so
 * the menu pulls current values and follows changes made elsewhere. User edits flow the other way:
 * numeric handlers write phase offset, power offset and sweep start/stop into CurrentApp or
 * TrApp.TrueModeStimulus, and the reference-port item opens a four-port dialog limited by the
 * trace's mixed-mode port pair. Each of these handlers sets SendCommit when it finishes, and every
 * refresh of the stimulus label reapplies the TMS-mode enable rules.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;


using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic.VNAException;


namespace SolriFen.MenuComponents.Menus
{
    public class TMSSetupMenu : BaseMenuControl
    {
        #region Fields
        /// <summary>
        /// Plain separators follow each row; their names match the item they sit under in the
        /// rMenuStrip order.
        /// </summary>
        ToolStripSeparator topologyBALBALSeparator;
        ToolStripSeparator portSelectionSeparator;

        /// <summary>
        /// Editable phase offset in degrees; user edits go to CurrentApp.PhaseOffset, and it is
        /// refreshed from CurrentApp only while the phase sweep is off.
        /// </summary>
        NumericRMenuItem phaseOffsetPE;
        ToolStripSeparator phaseOffsetPESeparator;

        /// <summary>
        /// Start and stop of the linear phase sweep; both are written to and read from
        /// TrApp.TrueModeStimulus.LinearPhaseSweep.
        /// </summary>
        NumericRMenuItem startPhaseSweepPE;
        ToolStripSeparator startPhaseSweepPESeparator;

        NumericRMenuItem stopPhaseSweepPE;
        ToolStripSeparator stopPhaseSweepPESeparator;

        /// <summary>
        /// Power offset in dB, stored in the model as a float.
        /// </summary>
        NumericRMenuItem powerOffsetPE;
        ToolStripSeparator powerOffsetPESeparator;

        ToolStripSeparator stimulusRevBalSeparator;
        /// <summary>
        /// Submenu row; HandleSubClick matches its Name to open the "TMSConfigurationDlg" dialog.
        /// </summary>
        SubRMenuItem tMSStimulusConfigPanel;
        ToolStripSeparator tMSStimulusConfigPanelSeparator;

        /// <summary>
        /// Dark blue group line placed after the three display-only rows (topology, port, stimulus)
        /// and before the editable rows.
        /// </summary>
        GroupSeparator seletionLablegrpSeparator;
        private ToolStripSeparator refToPortSeparator;

        /// <summary>
        /// Topology, port and stimulus rows are disabled in the designer and only show text set by
        /// the update*Lable methods.
        /// </summary>
        SelectionRMenuItem topologySelection;
        SelectionRMenuItem portSelection;
        SelectionRMenuItem stimulusRevBal;
        /// <summary>
        /// Clickable row holding the reference port number as a string such as "2"; its Click opens
        /// the port selection dialog.
        /// </summary>
        private SelectionRMenuItem refToPortSelectionSub;

        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only designer components held in the container are disposed here; the menu items go
            // through the base class.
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
            this.topologyBALBALSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.phaseOffsetPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.phaseOffsetPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.startPhaseSweepPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.startPhaseSweepPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.stopPhaseSweepPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.stopPhaseSweepPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.powerOffsetPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.powerOffsetPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.stimulusRevBalSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.tMSStimulusConfigPanel = new SolriFen.MenuComponents.SubRMenuItem();
            this.tMSStimulusConfigPanelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.seletionLablegrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.refToPortSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.topologySelection = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.portSelection = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.stimulusRevBal = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.refToPortSelectionSub = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "True Mode Setup";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.topologySelection,
            this.topologyBALBALSeparator,
            this.portSelection,
            this.portSelectionSeparator,
            this.stimulusRevBal,
            this.stimulusRevBalSeparator,
            this.seletionLablegrpSeparator,
            this.tMSStimulusConfigPanel,
            this.tMSStimulusConfigPanelSeparator,
            this.refToPortSelectionSub,
            this.refToPortSeparator,
            this.phaseOffsetPE,
            this.phaseOffsetPESeparator,
            this.powerOffsetPE,
            this.powerOffsetPESeparator,
            this.startPhaseSweepPE,
            this.startPhaseSweepPESeparator,
            this.stopPhaseSweepPE,
            this.stopPhaseSweepPESeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(165, 611);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
            // 
            // topologyBALBALSeparator
            // 
            this.topologyBALBALSeparator.Name = "topologyBALBALSeparator";
            this.topologyBALBALSeparator.Size = new System.Drawing.Size(163, 6);
            // 
            // portSelectionSeparator
            // 
            this.portSelectionSeparator.Name = "portSelectionSeparator";
            this.portSelectionSeparator.Size = new System.Drawing.Size(163, 6);
            // 
            // phaseOffsetPE
            // 
            this.phaseOffsetPE.ActiveItem = false;
            this.phaseOffsetPE.AutoSize = false;
            this.phaseOffsetPE.DecimalPlaces = 2;
            this.phaseOffsetPE.DecimalPlacesStr = "N2";
            this.phaseOffsetPE.DielectricVal = 1.000649D;
            this.phaseOffsetPE.DNumericVal = 0D;
            this.phaseOffsetPE.HasAssociatedTable = false;
            this.phaseOffsetPE.LabelTrailingString = "";
            this.phaseOffsetPE.LargeIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.phaseOffsetPE.MaximumVal = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.phaseOffsetPE.MinimumVal = new decimal(new int[] {
            360,
            0,
            0,
            -2147483648});
            this.phaseOffsetPE.Name = "phaseOffsetPE";
            this.phaseOffsetPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.phaseOffsetPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.phaseOffsetPE.ParamLabel = "TMS Phase Offset";
            this.phaseOffsetPE.ParamLabelVal = "Phase Offset";
            this.phaseOffsetPE.PreceedingString = "";
            this.phaseOffsetPE.RadioGroupName = null;
            this.phaseOffsetPE.RadioSelected = false;
            this.phaseOffsetPE.Rollover = false;
            this.phaseOffsetPE.ShowChecked = false;
            this.phaseOffsetPE.ShowHasSubMenu = false;
            this.phaseOffsetPE.ShowRadio = true;
            this.phaseOffsetPE.Size = new System.Drawing.Size(198, 58);
            this.phaseOffsetPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.phaseOffsetPE.SubMenuName = null;
            this.phaseOffsetPE.TableName = null;
            this.phaseOffsetPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.phaseOffsetPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Deg;
            this.phaseOffsetPE.Text = "TMS Phase Offset";
            this.phaseOffsetPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.phaseOffsetPE.TrailingString = "";
            this.phaseOffsetPE.NumericValueChanged += new System.EventHandler(this.phaseOffsetPE_NumericValueChanged);
            // 
            // phaseOffsetPESeparator
            // 
            this.phaseOffsetPESeparator.Name = "phaseOffsetPESeparator";
            this.phaseOffsetPESeparator.Size = new System.Drawing.Size(163, 6);
            // 
            // startPhaseSweepPE
            // 
            this.startPhaseSweepPE.ActiveItem = false;
            this.startPhaseSweepPE.AutoSize = false;
            this.startPhaseSweepPE.DecimalPlaces = 0;
            this.startPhaseSweepPE.DecimalPlacesStr = "N0";
            this.startPhaseSweepPE.DielectricVal = 1.000649D;
            this.startPhaseSweepPE.DNumericVal = 5D;
            this.startPhaseSweepPE.HasAssociatedTable = false;
            this.startPhaseSweepPE.LabelTrailingString = "";
            this.startPhaseSweepPE.LargeIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.startPhaseSweepPE.MaximumVal = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.startPhaseSweepPE.MinimumVal = new decimal(new int[] {
            3600,
            0,
            0,
            -2147483648});
            this.startPhaseSweepPE.Name = "startPhaseSweepPE";
            this.startPhaseSweepPE.NumericVal = new decimal(new int[] {
            5000,
            0,
            0,
            196608});
            this.startPhaseSweepPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.startPhaseSweepPE.ParamLabel = "Phase Start";
            this.startPhaseSweepPE.ParamLabelVal = "Phase Start";
            this.startPhaseSweepPE.PreceedingString = "";
            this.startPhaseSweepPE.RadioGroupName = null;
            this.startPhaseSweepPE.RadioSelected = false;
            this.startPhaseSweepPE.Rollover = false;
            this.startPhaseSweepPE.ShowChecked = false;
            this.startPhaseSweepPE.ShowHasSubMenu = false;
            this.startPhaseSweepPE.ShowRadio = true;
            this.startPhaseSweepPE.Size = new System.Drawing.Size(198, 58);
            this.startPhaseSweepPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.startPhaseSweepPE.SubMenuName = null;
            this.startPhaseSweepPE.TableName = null;
            this.startPhaseSweepPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.startPhaseSweepPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Deg;
            this.startPhaseSweepPE.Text = "Phase Start";
            this.startPhaseSweepPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.startPhaseSweepPE.TrailingString = "";
            this.startPhaseSweepPE.NumericValueChanged += new System.EventHandler(this.startPhaseSweepPE_NumericValueChanged);
            // 
            // startPhaseSweepPESeparator
            // 
            this.startPhaseSweepPESeparator.Name = "startPhaseSweepPESeparator";
            this.startPhaseSweepPESeparator.Size = new System.Drawing.Size(163, 6);
            // 
            // stopPhaseSweepPE
            // 
            this.stopPhaseSweepPE.ActiveItem = false;
            this.stopPhaseSweepPE.AutoSize = false;
            this.stopPhaseSweepPE.DecimalPlaces = 0;
            this.stopPhaseSweepPE.DecimalPlacesStr = "N0";
            this.stopPhaseSweepPE.DielectricVal = 1.000649D;
            this.stopPhaseSweepPE.DNumericVal = 185D;
            this.stopPhaseSweepPE.HasAssociatedTable = false;
            this.stopPhaseSweepPE.LabelTrailingString = "";
            this.stopPhaseSweepPE.LargeIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.stopPhaseSweepPE.MaximumVal = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.stopPhaseSweepPE.MinimumVal = new decimal(new int[] {
            3600,
            0,
            0,
            -2147483648});
            this.stopPhaseSweepPE.Name = "stopPhaseSweepPE";
            this.stopPhaseSweepPE.NumericVal = new decimal(new int[] {
            185000,
            0,
            0,
            196608});
            this.stopPhaseSweepPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.stopPhaseSweepPE.ParamLabel = "Phase Stop";
            this.stopPhaseSweepPE.ParamLabelVal = "Phase Stop";
            this.stopPhaseSweepPE.PreceedingString = "";
            this.stopPhaseSweepPE.RadioGroupName = null;
            this.stopPhaseSweepPE.RadioSelected = false;
            this.stopPhaseSweepPE.Rollover = false;
            this.stopPhaseSweepPE.ShowChecked = false;
            this.stopPhaseSweepPE.ShowHasSubMenu = false;
            this.stopPhaseSweepPE.ShowRadio = true;
            this.stopPhaseSweepPE.Size = new System.Drawing.Size(198, 58);
            this.stopPhaseSweepPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.stopPhaseSweepPE.SubMenuName = null;
            this.stopPhaseSweepPE.TableName = null;
            this.stopPhaseSweepPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.stopPhaseSweepPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Deg;
            this.stopPhaseSweepPE.Text = "Phase Stop";
            this.stopPhaseSweepPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.stopPhaseSweepPE.TrailingString = "";
            this.stopPhaseSweepPE.NumericValueChanged += new System.EventHandler(this.stopPhaseSweepPE_NumericValueChanged);
            // 
            // stopPhaseSweepPESeparator
            // 
            this.stopPhaseSweepPESeparator.Name = "stopPhaseSweepPESeparator";
            this.stopPhaseSweepPESeparator.Size = new System.Drawing.Size(163, 6);
            // 
            // powerOffsetPE
            // 
            this.powerOffsetPE.ActiveItem = false;
            this.powerOffsetPE.AutoSize = false;
            this.powerOffsetPE.DecimalPlaces = 2;
            this.powerOffsetPE.DecimalPlacesStr = "N2";
            this.powerOffsetPE.DielectricVal = 1.000649D;
            this.powerOffsetPE.DNumericVal = 1D;
            this.powerOffsetPE.HasAssociatedTable = false;
            this.powerOffsetPE.LabelTrailingString = "";
            this.powerOffsetPE.LargeIncrement = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.powerOffsetPE.MaximumVal = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.powerOffsetPE.MinimumVal = new decimal(new int[] {
            50,
            0,
            0,
            -2147483648});
            this.powerOffsetPE.Name = "powerOffsetPE";
            this.powerOffsetPE.NumericVal = new decimal(new int[] {
            1000,
            0,
            0,
            196608});
            this.powerOffsetPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.powerOffsetPE.ParamLabel = "TMS Power Offset";
            this.powerOffsetPE.ParamLabelVal = "Power Offset";
            this.powerOffsetPE.PreceedingString = "";
            this.powerOffsetPE.RadioGroupName = null;
            this.powerOffsetPE.RadioSelected = false;
            this.powerOffsetPE.Rollover = false;
            this.powerOffsetPE.ShowChecked = false;
            this.powerOffsetPE.ShowHasSubMenu = false;
            this.powerOffsetPE.ShowRadio = true;
            this.powerOffsetPE.Size = new System.Drawing.Size(198, 58);
            this.powerOffsetPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.powerOffsetPE.SubMenuName = null;
            this.powerOffsetPE.TableName = null;
            this.powerOffsetPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.powerOffsetPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.dB;
            this.powerOffsetPE.Text = "TMS Power Offset";
            this.powerOffsetPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.powerOffsetPE.TrailingString = "";
            this.powerOffsetPE.NumericValueChanged += new System.EventHandler(this.powerOffsetPE_NumericValueChanged);
            // 
            // powerOffsetPESeparator
            // 
            this.powerOffsetPESeparator.Name = "powerOffsetPESeparator";
            this.powerOffsetPESeparator.Size = new System.Drawing.Size(163, 6);
            // 
            // stimulusRevBalSeparator
            // 
            this.stimulusRevBalSeparator.Name = "stimulusRevBalSeparator";
            this.stimulusRevBalSeparator.Size = new System.Drawing.Size(163, 6);
            // 
            // tMSStimulusConfigPanel
            // 
            this.tMSStimulusConfigPanel.ActiveItem = false;
            this.tMSStimulusConfigPanel.AutoSize = false;
            this.tMSStimulusConfigPanel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tMSStimulusConfigPanel.HasAssociatedTable = false;
            this.tMSStimulusConfigPanel.Name = "tMSStimulusConfigPanel";
            this.tMSStimulusConfigPanel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.tMSStimulusConfigPanel.ParamLabel = "True Mode Stimulus Config Panel";
            this.tMSStimulusConfigPanel.RadioGroupName = null;
            this.tMSStimulusConfigPanel.RadioSelected = false;
            this.tMSStimulusConfigPanel.Rollover = false;
            this.tMSStimulusConfigPanel.ShowChecked = false;
            this.tMSStimulusConfigPanel.ShowHasSubMenu = true;
            this.tMSStimulusConfigPanel.ShowRadio = true;
            this.tMSStimulusConfigPanel.Size = new System.Drawing.Size(198, 58);
            this.tMSStimulusConfigPanel.SubMenuName = "TMSConfigurationDlg";
            this.tMSStimulusConfigPanel.TableName = null;
            this.tMSStimulusConfigPanel.Text = "True Mode Stimulus Config Panel";
            this.tMSStimulusConfigPanel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tMSStimulusConfigPanel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // tMSStimulusConfigPanelSeparator
            // 
            this.tMSStimulusConfigPanelSeparator.Name = "tMSStimulusConfigPanelSeparator";
            this.tMSStimulusConfigPanelSeparator.Size = new System.Drawing.Size(163, 6);
            // 
            // seletionLablegrpSeparator
            // 
            this.seletionLablegrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.seletionLablegrpSeparator.Name = "seletionLablegrpSeparator";
            this.seletionLablegrpSeparator.Size = new System.Drawing.Size(163, 6);
            // 
            // refToPortSeparator
            // 
            this.refToPortSeparator.Name = "refToPortSeparator";
            this.refToPortSeparator.Size = new System.Drawing.Size(163, 6);
            // 
            // topologySelection
            // 
            this.topologySelection.ActiveItem = false;
            this.topologySelection.AutoSize = false;
            this.topologySelection.CanBeActiveItem = false;
            this.topologySelection.Enabled = false;
            this.topologySelection.HasAssociatedTable = false;
            this.topologySelection.Name = "topologySelection";
            this.topologySelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.topologySelection.ParamLabel = "Topology";
            this.topologySelection.RadioGroupName = null;
            this.topologySelection.RadioSelected = false;
            this.topologySelection.Rollover = false;
            this.topologySelection.Selection = "BAL-BAL";
            this.topologySelection.ShowChecked = false;
            this.topologySelection.ShowHasSubMenu = false;
            this.topologySelection.ShowRadio = true;
            this.topologySelection.Size = new System.Drawing.Size(198, 58);
            this.topologySelection.SubMenuName = null;
            this.topologySelection.TableName = null;
            this.topologySelection.Text = "Topology";
            this.topologySelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portSelection
            // 
            this.portSelection.ActiveItem = false;
            this.portSelection.AutoSize = false;
            this.portSelection.CanBeActiveItem = false;
            this.portSelection.Enabled = false;
            this.portSelection.HasAssociatedTable = false;
            this.portSelection.Name = "portSelection";
            this.portSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portSelection.ParamLabel = "Port Select";
            this.portSelection.RadioGroupName = null;
            this.portSelection.RadioSelected = false;
            this.portSelection.Rollover = false;
            this.portSelection.Selection = "1-3/2-4";
            this.portSelection.ShowChecked = false;
            this.portSelection.ShowHasSubMenu = false;
            this.portSelection.ShowRadio = true;
            this.portSelection.Size = new System.Drawing.Size(198, 58);
            this.portSelection.SubMenuName = null;
            this.portSelection.TableName = null;
            this.portSelection.Text = "Port Select";
            this.portSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // stimulusRevBal
            // 
            this.stimulusRevBal.ActiveItem = false;
            this.stimulusRevBal.AutoSize = false;
            this.stimulusRevBal.Enabled = false;
            this.stimulusRevBal.HasAssociatedTable = false;
            this.stimulusRevBal.Name = "stimulusRevBal";
            this.stimulusRevBal.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.stimulusRevBal.ParamLabel = "Stimulus";
            this.stimulusRevBal.RadioGroupName = null;
            this.stimulusRevBal.RadioSelected = false;
            this.stimulusRevBal.Rollover = false;
            this.stimulusRevBal.Selection = "Single Ended";
            this.stimulusRevBal.ShowChecked = false;
            this.stimulusRevBal.ShowHasSubMenu = false;
            this.stimulusRevBal.ShowRadio = true;
            this.stimulusRevBal.Size = new System.Drawing.Size(198, 58);
            this.stimulusRevBal.SubMenuName = null;
            this.stimulusRevBal.TableName = null;
            this.stimulusRevBal.Text = "Stimulus";
            this.stimulusRevBal.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // refToPortSelectionSub
            // 
            this.refToPortSelectionSub.ActiveItem = false;
            this.refToPortSelectionSub.AutoSize = false;
            this.refToPortSelectionSub.HasAssociatedTable = false;
            this.refToPortSelectionSub.Name = "refToPortSelectionSub";
            this.refToPortSelectionSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.refToPortSelectionSub.ParamLabel = "Ref. To Port";
            this.refToPortSelectionSub.RadioGroupName = null;
            this.refToPortSelectionSub.RadioSelected = false;
            this.refToPortSelectionSub.Rollover = false;
            this.refToPortSelectionSub.Selection = "1";
            this.refToPortSelectionSub.ShowChecked = false;
            this.refToPortSelectionSub.ShowHasSubMenu = false;
            this.refToPortSelectionSub.ShowRadio = true;
            this.refToPortSelectionSub.Size = new System.Drawing.Size(198, 58);
            this.refToPortSelectionSub.SubMenuName = null;
            this.refToPortSelectionSub.TableName = null;
            this.refToPortSelectionSub.Text = "Ref. To Port";
            this.refToPortSelectionSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.refToPortSelectionSub.Click += new System.EventHandler(this.refPortSelectionSub_Click);
            // 
            // TMSSetupMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.MenuName = "TMSSetupMenu";
            this.Name = "TMSSetupMenu";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "True Mode Setup";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion


        #region Constructor

        /// <summary>
        /// Constructor for TMSSetupMenu.
        /// </summary>
        public TMSSetupMenu()
        {
            //Contrls Initialization
            InitializeComponent();

            // Replaces the one-line designer label with a two-line label so it fits the row width.
            tMSStimulusConfigPanel.ParamLabel =
                "True Mode" + Environment.NewLine + "Stimulus Config";

            //parameter initialization
            phaseOffsetPE.DNumericVal = 1d;
            // Overrides the designer defaults (start 5, offset 0) with start -5, stop 185, phase
            // offset 1 and power offset 1; the first updateLocalVariables replaces them with model
            // values.
            startPhaseSweepPE.DNumericVal = -5d;
            stopPhaseSweepPE.DNumericVal = 185d;
            powerOffsetPE.DNumericVal = 1d;

        }
        #endregion        

        #region Public Methods

        #endregion

        #region Protected Methods

        /// <summary>
        /// Updates the labels based on currently active object porperites.
        /// </summary>
        protected override void updateLocalVariables()
        {
            //update Labels.
            updateLabels();

            //base call first so the textboxes reflect the labels
            base.updateLocalVariables();

            // Start, stop, reference port and power offset are always pulled from the model; phase
            // offset is handled in updateLabels, because it is read only while the sweep is off.
            startPhaseSweepPE.DNumericVal = TrApp.TrueModeStimulus.LinearPhaseSweep.StartPhase;
            stopPhaseSweepPE.DNumericVal = TrApp.TrueModeStimulus.LinearPhaseSweep.StopPhase;
            // The int port number is stored as text; GetRefToPortNumEnum parses it back when the
            // dialog opens.
            refToPortSelectionSub.Selection = TrApp.TrueModeStimulus.RefPortNum.ToString();
            powerOffsetPE.DNumericVal = TrApp.TrueModeStimulus.PowerOffset;
            // Pushes the new numeric values into the displayed text boxes after all fields are
            // set.
            UpdateTextBox();
        }

        /// <summary>
        /// Subscribe and unsubscribe from events
        /// </summary>
        /// <param name="subscribe"></param>
        protected override void SubscribeEvents(bool subscribe)
        {
            //subscribe to the stub events
            base.SubscribeEvents(subscribe);
            // On subscribe, handlers are attached to the active channel's TMS stimulus, the active
            // trace's mixed-mode events and the application's phase offset and sweep events;
            // updateLocalVariables then syncs the menu with the current state.
            if (subscribe)
            {
                SystemControl.ChannelCollection.ActiveChannel.
                        TransmisionReflection.TrueModeStimulus.
                        TMSModeChangeEvent +=
                    CurrentApplication_TMSModeChangeEvent;

                ActiveTrace.UpdateMixedModePortEvent += ActiveTrace_UpdateMixedModePortEvent;
                ActiveTrace.MixedMode.ResponseTypeChangedEvent +=
                    MixedMode_ResponseTypeChangedEvent;
                CurrentApp.PhaseOffsetChangeEvent += CurrentApp_PhaseOffsetChangeEvent;
                TrApp.TrueModeStimulus.PhaseSweepStateChangeEvent +=
                    TrueModeStimulus_PhaseSweepStateChangeEvent;

                // The reference port and sweep start handlers are attached here, the start one on
                // the same statement line.
                TrApp.TrueModeStimulus.RefPortNumChangeEvent +=
                    TrueModeStimulus_PhaseSweepRefPortNumPhaseEvent; TrApp.TrueModeStimulus.LinearPhaseSweep.
                    PhaseSweepStartPhaseEvent +=
                    LinearPhaseSweep_PhaseSweepStartPhaseEvent;

                TrApp.TrueModeStimulus.LinearPhaseSweep.PhaseSweepStopPhaseEvent +=
                    LinearPhaseSweep_PhaseSweepStopPhaseEvent;
                TrApp.TrueModeStimulus.PowerOffsetChangedEvent +=
                    TrueModeStimulus_PowerOffsetChangedEvent;
                // Runs only after all handlers are attached, so a change that happens later is
                // still caught by a handler.
                updateLocalVariables();
            }
            else
            {
                // The unsubscribe list mirrors the subscribe list one for one; a handler added
                // above needs a matching removal here or it stays attached after the menu is
                // hidden.
                SystemControl.ChannelCollection.ActiveChannel.TransmisionReflection.
                            TrueModeStimulus.TMSModeChangeEvent -=
                    CurrentApplication_TMSModeChangeEvent;

                ActiveTrace.UpdateMixedModePortEvent -= ActiveTrace_UpdateMixedModePortEvent;
                ActiveTrace.MixedMode.ResponseTypeChangedEvent -=
                    MixedMode_ResponseTypeChangedEvent;
                CurrentApp.PhaseOffsetChangeEvent -= CurrentApp_PhaseOffsetChangeEvent;
                TrApp.TrueModeStimulus.PhaseSweepStateChangeEvent -=
                    TrueModeStimulus_PhaseSweepStateChangeEvent;

                TrApp.TrueModeStimulus.RefPortNumChangeEvent -=
                    TrueModeStimulus_PhaseSweepRefPortNumPhaseEvent;

                TrApp.TrueModeStimulus.LinearPhaseSweep.
                    PhaseSweepStartPhaseEvent -=
                    LinearPhaseSweep_PhaseSweepStartPhaseEvent;

                TrApp.TrueModeStimulus.LinearPhaseSweep.PhaseSweepStopPhaseEvent -=
                    LinearPhaseSweep_PhaseSweepStopPhaseEvent;
                TrApp.TrueModeStimulus.PowerOffsetChangedEvent -=
                    TrueModeStimulus_PowerOffsetChangedEvent;
            }
        }

        /// <summary>
        /// Model-to-menu path for power offset: the float from the event becomes the item's double
        /// value, then the text is redrawn.
        /// </summary>
        private void TrueModeStimulus_PowerOffsetChangedEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<float> e)
        {
            powerOffsetPE.DNumericVal = e.ParamValue;
            UpdateTextBox();
        }

        /// <summary>
        /// Handle the change in tms mode
        /// </summary>
        private void CurrentApplication_TMSModeChangeEvent(
                object sender,
                AC_MiddleTierPublic.ThreeParamEventArgs<TMSState> e)
        {
            // The label update also reapplies the enable rules for the new mode.
            updateStimulusButtonLable(e.ParamValue);
        }

        /// <summary>
        /// Port selection portion
        /// </summary>
        private void ActiveTrace_UpdateMixedModePortEvent(object sender, EventArgs e)
        {
            // Port pair labels change with the trace's mixed-mode port setup, so the Port Select
            // text is rebuilt.
            updatePortSelectionLable();
        }

        private void MixedMode_ResponseTypeChangedEvent(object sender, AC_MiddleTierPublic.OneParamEventArg<MixedModeEnum> e)
        {
            // A change of response type can change the mixed-mode topology shown in the Topology
            // row.
            updateTopologyLable();
        }

        private void CurrentApp_PhaseOffsetChangeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<double> e)
        {
            // Echoes a phase offset set elsewhere; it is not gated on the sweep state, unlike
            // updateLabels.
            phaseOffsetPE.DNumericVal = e.ParamValue;
            UpdateTextBox();
        }

        /// <summary>
        /// Enables phase offset only when TMS is active and the sweep is off; for example, with
        /// mode Source and the sweep turned on (ParamValue true) the item is disabled, and with
        /// mode Disabled it stays disabled whatever the sweep state.
        /// </summary>
        private void TrueModeStimulus_PhaseSweepStateChangeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<bool> e)
        {
            if (TrApp.TrueModeStimulus.TMSMode == TMSState.Disabled)
            {
                phaseOffsetPE.Enabled = false;
                return;
            }
            phaseOffsetPE.Enabled = !e.ParamValue;
        }

        void TrueModeStimulus_PhaseSweepRefPortNumPhaseEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<int> e)
        {
            // Stores the port as its decimal text, the same form written by the click handler and
            // read by GetRefToPortNumEnum.
            this.refToPortSelectionSub.Selection = e.ParamValue.ToString();
            UpdateTextBox();
        }

        void LinearPhaseSweep_PhaseSweepStartPhaseEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<double> e)
        {
            startPhaseSweepPE.DNumericVal = e.ParamValue;
            UpdateTextBox();

        }

        private void LinearPhaseSweep_PhaseSweepStopPhaseEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<double> e)
        {
            stopPhaseSweepPE.DNumericVal = e.ParamValue;
            UpdateTextBox();
        }

        /// <summary>
        /// Lets the user pick the reference port: the dialog opens with the current port
        /// preselected and with ports outside the trace's mixed-mode pair disabled. The chosen port
        /// is then written to the model and to the row.
        /// </summary>
        private void refPortSelectionSub_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult result = DialogResult.None;
                int selPort = 1;
                SolriFen.TablesDialogsComponents.Dialogs.Utilities.
                    FourPortsSelectionDlg dlg =
                        new SolriFen.TablesDialogsComponents.Dialogs.Utilities.
                            FourPortsSelectionDlg(GetRefToPortNumEnum());
               
                updateFourPortDialog(dlg);
                result = dlg.ShowDialog();
                // Converts the dialog's selection to a 1-based port number by adding one, for
                // example a selection that casts to 2 becomes port 3.
                selPort = (int)dlg.PortSelected + 1;
                // Without the external ports test set, ports 3 and 4 are rejected: the method
                // returns before touching the model or label, though finally still sets
                // SendCommit.
                if (!SystemControl.Configuration.IsExternalPortsTestSetOn)
                {
                    if (selPort == 3 ||
                        selPort == 4)
                    {
                        return;
                    }
                }

                TrApp.TrueModeStimulus.RefPortNum = selPort;
                refToPortSelectionSub.Selection = selPort.ToString();
            }
            catch (VNAArgumentException)
            {
            }
            catch (Exception generalException)
            {
                WriteErrorToEventLog(generalException);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Only single-differential topologies restrict the dialog, each using Pair1 of its own
        /// setup; TwoDifferential and any other type leave all four ports enabled.
        /// </summary>
        void updateFourPortDialog(
            SolriFen.TablesDialogsComponents.
                Dialogs.Utilities.FourPortsSelectionDlg dlg)
        {
            MixedModePortPairEnum pair = MixedModePortPairEnum.Pair12;
            switch (ActiveTrace.MixedMode.Type)
            {
                case MixedModeType.OneDifferential:
                    pair =
                        ActiveTrace.MixedModePortSettings.
                        OneDifferentialSetup.Pair1;
                    this.SetFourPortDialog(pair, dlg);
                    break;

                case MixedModeType.OneDiffOneSingleEnd:
                    pair =
                        ActiveTrace.MixedModePortSettings.
                        OneDiffOneSingletonSetup.Pair1;
                    this.SetFourPortDialog(pair, dlg);
                    break;

                case MixedModeType.OneDiffTwoSingles:
                    pair =
                        ActiveTrace.MixedModePortSettings.
                        OneDiffTwoSingletonsSetup.Pair1;
                    this.SetFourPortDialog(pair, dlg);
                    break;

                case MixedModeType.TwoDifferential:
                    break;

                
            }
        }

        /// <summary>
        /// Disables the two ports named for each pair, leaving the other two selectable; for
        /// example Pair13 disables 2 and 4, so only 1 and 3 can be picked. Pairs not listed leave
        /// all ports enabled.
        /// </summary>
        void SetFourPortDialog(
            MixedModePortPairEnum portPair,
            SolriFen.TablesDialogsComponents.Dialogs.Utilities.FourPortsSelectionDlg dlg)
        {
            switch (portPair)
            {
                case MixedModePortPairEnum.Pair12:
                    dlg.DisablePort(3);
                    dlg.DisablePort(4);
                    break;
                case MixedModePortPairEnum.Pair13:
                    dlg.DisablePort(2);
                    dlg.DisablePort(4);
                    break;
                case MixedModePortPairEnum.Pair23:
                    dlg.DisablePort(2);
                    dlg.DisablePort(3);
                    break;
                case MixedModePortPairEnum.Pair32:
                    dlg.DisablePort(2);
                    dlg.DisablePort(3);
                    break;
                case MixedModePortPairEnum.Pair34:
                    dlg.DisablePort(1);
                    dlg.DisablePort(2);
                    break;
                case MixedModePortPairEnum.Pair42:
                    dlg.DisablePort(1);
                    dlg.DisablePort(3);
                    break;
                case MixedModePortPairEnum.Pair43:
                    dlg.DisablePort(1);
                    dlg.DisablePort(2);
                    break;
                case MixedModePortPairEnum.Pair21:
                    dlg.DisablePort(2);
                    dlg.DisablePort(4);
                    break;
                case MixedModePortPairEnum.Pair24:
                    dlg.DisablePort(1);
                    dlg.DisablePort(4);
                    break;
                case MixedModePortPairEnum.Pair31:
                    dlg.DisablePort(1);
                    dlg.DisablePort(3);
                    break;
                case MixedModePortPairEnum.Pair12Unstest1:
                    dlg.DisablePort(3);
                    dlg.DisablePort(4);
                    break;
                case MixedModePortPairEnum.Pair12Unstest2:
                    dlg.DisablePort(1);
                    dlg.DisablePort(4);
                    break;

            }

        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Parses the row's text and maps 1 to 4 to Port1 to Port4; any other number, such as 0
        /// from a null text, gives NA, and non-numeric text throws a FormatException from
        /// Convert.ToInt32.
        /// </summary>
        public PortNumberEnum GetRefToPortNumEnum()
        {
            int refToPort =
                Convert.ToInt32(refToPortSelectionSub.Selection);
            PortNumberEnum refPortNum = PortNumberEnum.NA;

            switch (refToPort)
            {
                case 1:
                    refPortNum = PortNumberEnum.Port1;
                    break;
                case 2:
                    refPortNum = PortNumberEnum.Port2;
                    break;
                case 3:
                    refPortNum = PortNumberEnum.Port3;
                    break;
                case 4:
                    refPortNum = PortNumberEnum.Port4;
                    break;
            }

            return refPortNum;
        }

        /// <summary>
        /// First load up the labels.
        /// </summary>
        private void updateLabels()
        {
            // Mode is read straight from the active channel; the label update also runs
            // applyTMSModeRules, so enable states are fixed before numeric values are loaded.
            updateStimulusButtonLable(
                    SystemControl.ChannelCollection.ActiveChannel.
                    TransmisionReflection.TrueModeStimulus.TMSMode);

            updateTopologyLable();
            updatePortSelectionLable();
            // During a phase sweep the phase offset row is not overwritten from CurrentApp.
            if (!TrApp.TrueModeStimulus.PhaseSweepState)
            {
                phaseOffsetPE.DNumericVal = CurrentApp.PhaseOffset;
            }
        }

        /// <summary>
        /// Apply tms mode rules for TMSSetupMenu. 
        /// </summary>
        private void applyTMSModeRules()
        {
            if (SystemControl.ChannelCollection.ActiveChannel.TransmisionReflection.
                    TrueModeStimulus.TMSMode ==
                    TMSState.Source)
            {
                phaseOffsetPE.Enabled = !TrApp.TrueModeStimulus.PhaseSweepState;
                startPhaseSweepPE.Enabled = true;
                stopPhaseSweepPE.Enabled = true;
                powerOffsetPE.Enabled = true;
                refToPortSelectionSub.Enabled = true;
            }
            else if (SystemControl.ChannelCollection.ActiveChannel.TransmisionReflection.
                        TrueModeStimulus.TMSMode ==
                        TMSState.TMSDrive || SystemControl.ChannelCollection.ActiveChannel.TransmisionReflection.
                        TrueModeStimulus.TMSMode ==
                        TMSState.ReverseTMS)
            {
                phaseOffsetPE.Enabled = true;
                startPhaseSweepPE.Enabled = false;
                stopPhaseSweepPE.Enabled = false;
                powerOffsetPE.Enabled = true;
                refToPortSelectionSub.Enabled = true;
            }
            else
            {
                phaseOffsetPE.Enabled = false;
                startPhaseSweepPE.Enabled = false;
                stopPhaseSweepPE.Enabled = false;
                powerOffsetPE.Enabled = false;
                refToPortSelectionSub.Enabled = false;
            }
        }

        /// <summary>
        /// Updates the stimulus button label.
        /// </summary>
        /// <param name="tmsMode"></param>
        private void updateStimulusButtonLable(TMSState tmsMode)
        {
            // Starts empty, so a mode not in the switch shows a blank stimulus label.
            string lable = "";

            switch (tmsMode)
            {
                case TMSState.Disabled:
                    lable += "Single Ended";
                    break;
                case TMSState.TMSDrive:
                    lable += "TMS Drive";
                    break;
                case TMSState.ReverseTMS:
                    lable += "Reverse TMS";
                    break;
                case TMSState.Source:
                    lable += "Source";
                    break;
            }
            this.stimulusRevBal.Selection = lable;

            //apply rules after updating
            applyTMSModeRules();
        }

        /// <summary>
        /// Update the topology label.
        /// </summary>
        private void updateTopologyLable()
        {
            string Topology = null;
            switch (ActiveTrace.MixedMode.Type)
            {
                case MixedModeType.OneDifferential:
                    Topology = "BAL";
                    break;
                case MixedModeType.OneDiffOneSingleEnd:
                    Topology = "BAL-SE";
                    break;
                case MixedModeType.OneDiffTwoSingles:
                    Topology = "BAL-SE-SE";
                    break;
                case MixedModeType.TwoDifferential:
                    Topology = "BAL-BAL";
                    break;
                default:
                    Topology = "BAL";
                    break;
            }

            this.topologySelection.Selection = Topology;
        }

        /// <summary>
        /// Updates the port selection label.
        /// </summary>
        private void updatePortSelectionLable()
        {
            string label = null;
            switch (ActiveTrace.MixedMode.Type)
            {
                case MixedModeType.OneDifferential:
                    label = ActiveTrace.MixedModePortSettings.
                        OneDifferentialSetup.PortLabel;
                    break;
                case MixedModeType.OneDiffOneSingleEnd:
                    label = ActiveTrace.MixedModePortSettings.
                        OneDiffOneSingletonSetup.PortLabel;
                    break;
                case MixedModeType.OneDiffTwoSingles:
                    label = ActiveTrace.MixedModePortSettings.
                        OneDiffTwoSingletonsSetup.PortLabel;
                    break;
                case MixedModeType.TwoDifferential:
                    label = ActiveTrace.MixedModePortSettings
                        .TwoDifferentialSetup.PortLabel;
                    break;
                default:
                    label = ActiveTrace.MixedModePortSettings.OneDifferentialSetup.PortLabel;
                    break;
            }
            this.portSelection.Selection = label;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Dispatches submenu clicks by item Name; only the stimulus config row opens a dialog, and
        /// other names do nothing but still set SendCommit.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            try
            {
                string strItem = item.Name;

                DialogResult result = System.Windows.Forms.DialogResult.None;

                //Handle all of the other nested sub-menus.
                switch (strItem)
                {
                    case "tMSStimulusConfigPanel":
                        result = System.Windows.Forms.DialogResult.None;
                        result =
                            TableDialogController.DisplayDlgAndGetResult(
                                "TMSConfigurationDlg");
                        break;
                }
            }
            catch (Exception ex)
            {
                // Errors here go to the console, not to the event log used by the other handlers.
                System.Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Power Offset Numeric Handler
        /// </summary>
        private void powerOffsetPE_NumericValueChanged(object sender, EventArgs e)
        {
            // The cast to NumericItemEvent sits inside try, so a different EventArgs type is
            // logged by the general catch.
            try
            {
                SolriFen.Events.NumericItemEvent evt =
                    (SolriFen.Events.NumericItemEvent)e;
                // The model stores power offset as float, so the double value is narrowed.
                TrApp.TrueModeStimulus.PowerOffset = (float)evt.DNumericVal;
            }
            catch (VNAArgumentException)
            {
            }
            catch (Exception generalException)
            {
                WriteErrorToEventLog(generalException);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// The phase Offset numeric button handler.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void phaseOffsetPE_NumericValueChanged(object sender, EventArgs e)
        {
            // While the phase sweep runs, edits are ignored; this return comes before try, so
            // SendCommit is not set on this path.
            if (TrApp.TrueModeStimulus.PhaseSweepState)
            {
                return;
            }
            try
            {
                SolriFen.Events.NumericItemEvent evt =
                    (SolriFen.Events.NumericItemEvent)e;
                CurrentApp.PhaseOffset = Convert.ToDouble(evt.DNumericVal);
            }
            catch (VNAArgumentException)
            {
            }
            catch (Exception generalException)
            {
                WriteErrorToEventLog(generalException);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Writes the new sweep stop to the model. The cast sits outside try, so a wrong EventArgs
        /// type is not caught here.
        /// </summary>
        void stopPhaseSweepPE_NumericValueChanged(object sender, EventArgs e)
        {
            SolriFen.Events.NumericItemEvent evt =
                (SolriFen.Events.NumericItemEvent)e;
            try
            {
                TrApp.TrueModeStimulus.LinearPhaseSweep.StopPhase =
                    Convert.ToDouble(evt.DNumericVal);
            }
            catch (VNAArgumentException)
            {
            }
            catch (Exception generalException)
            {
                WriteErrorToEventLog(generalException);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Same pattern as the stop handler, for the sweep start phase.
        /// </summary>
        void startPhaseSweepPE_NumericValueChanged(object sender, EventArgs e)
        {
            SolriFen.Events.NumericItemEvent evt =
                (SolriFen.Events.NumericItemEvent)e;
            try
            {
                TrApp.TrueModeStimulus.LinearPhaseSweep.StartPhase =
                    Convert.ToDouble(evt.DNumericVal);
            }
            catch (VNAArgumentException)
            {
            }
            catch (Exception generalException)
            {
                WriteErrorToEventLog(generalException);
            }
            finally
            {
                SendCommit = true;
            }
        }
        #endregion

        #region Private Members

        /// <summary>
        /// Filled by the designer if needed; Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion        
    }
}
