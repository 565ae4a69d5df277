/*
 * Presents a scrollable menu panel for editing Fast CW measurement settings held by the current
 * application's setup object and by the system trigger. SubscribeEvents(true) first checks that
 * the FCW measurement applies. If it does, it loads every item from the setup through
 * updateLocalVariables and then attaches the change handlers. Those handlers push setup values
 * back into the menu items. User edits run the NumericValueChanged and Click handlers, which write
 * to the setup, ignore rejected arguments and always raise SendCommit. The subscribeEvent flag
 * records whether handlers are attached, so UnsubscribeIfNeedTo detaches them only after a
 * successful subscribe.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using SolriFen.MenuComponents;
using AC_MiddleTierPublic;
using SolriFen.Events;
using AC_MiddleTierPublic.Utilities;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.VNAException;
using static SolriFen.GUIEnum;

namespace SolriFen.MenuComponents.Menus
{
	/// <summary>
	/// Summary description for AdvancedFastCWMenu.
	/// </summary>
    public class AdvancedFastCWMenu : BaseMenuControl
	{
        /// <summary>
        /// Edits the setup's SynchInterval; the setup's synch-interval change event refreshes it
        /// through DNumericVal.
        /// </summary>
        private NumericRMenuItem synchIntervalPE;
        private ToolStripSeparator synchIntervalSeparator;
        private NumericRMenuItem numberOfPoints;
        private ToolStripSeparator numberOfPointsSeparator;
        private NumericRMenuItem measurementWidthPE;
        private ToolStripSeparator measurementWidthPESeparator;
        /// <summary>
        /// Shown only in Full Time Record mode; it pairs with stopDelayPE to bound the capture
        /// window of the active receiver.
        /// </summary>
        private NumericRMenuItem startDelayPE;
        /// <summary>
        /// Shown only in Point by Point mode. It is wired to the same handler as startDelayPE, so
        /// both items write the active receiver's StartDelay.
        /// </summary>
        private NumericRMenuItem delayPE;
        private ToolStripSeparator startDelaySeparator;
        private NumericRMenuItem stopDelayPE;
        private ToolStripSeparator stopDelaySeparator;
        private ToolStripSeparator delaySeparator;
        private NumericRMenuItem captureDurationPE;
        private ToolStripSeparator captureDurationSeparator;
        private ToolStripSeparator otherSetupSubSeparator;
        /// <summary>
        /// Opens the submenu named in SubMenuName; no handler in this class reacts to it.
        /// </summary>
        private SubRMenuItem otherSetupSub;
        /// <summary>
        /// Selection1 means Point by Point and Selection2 means Full Time Record, as mapped in
        /// modeSelectionTO_Click and the Mode setter.
        /// </summary>
        private ToggleRMenuItem modeSelectionTO;
        private ToolStripSeparator modeSelectionSeparator;
        /// <summary>
        /// Kept disabled in every trigger mode and hidden in Manual mode, where triggerFunc takes
        /// its place.
        /// </summary>
        private SelectionRMenuItem triggerSourceSelLO;
        /// <summary>
        /// Visible only while the trigger mode is Manual; clicking it starts a trigger.
        /// </summary>
        private SubRMenuItem triggerFunc;
        private ToolStripSeparator triggerSourceOrFuncSeparator;
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose (disposing true); the
            // base call runs in both cases.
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
            this.synchIntervalPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.synchIntervalSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.numberOfPoints = new SolriFen.MenuComponents.NumericRMenuItem();
            this.numberOfPointsSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.measurementWidthPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.measurementWidthPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.startDelayPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.startDelaySeparator = new System.Windows.Forms.ToolStripSeparator();
            this.delayPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.stopDelayPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.stopDelaySeparator = new System.Windows.Forms.ToolStripSeparator();
            this.delaySeparator = new System.Windows.Forms.ToolStripSeparator();
            this.captureDurationPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.captureDurationSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.otherSetupSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.otherSetupSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.modeSelectionTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.modeSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.triggerFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.triggerSourceSelLO = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.triggerSourceOrFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Fast CW Setup";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.modeSelectionTO,
            this.modeSelectionSeparator,
            this.synchIntervalPE,
            this.synchIntervalSeparator,
            this.captureDurationPE,
            this.captureDurationSeparator,
            this.measurementWidthPE,
            this.measurementWidthPESeparator,
            this.delayPE,
            this.delaySeparator,
            this.startDelayPE,
            this.startDelaySeparator,
            this.stopDelayPE,
            this.stopDelaySeparator,
            this.numberOfPoints,
            this.numberOfPointsSeparator,
            this.triggerSourceSelLO,
            this.triggerFunc,
            this.triggerSourceOrFuncSeparator,
            this.otherSetupSub,
            this.otherSetupSubSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 733);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 1042);
            // 
            // synchIntervalPE
            // 
            this.synchIntervalPE.ActiveItem = false;
            this.synchIntervalPE.AutoSize = false;
            this.synchIntervalPE.DecimalPlaces = 0;
            this.synchIntervalPE.DecimalPlacesStr = "N0";
            this.synchIntervalPE.DielectricVal = 1.000649;
            this.synchIntervalPE.DNumericVal = 0;
            this.synchIntervalPE.HasAssociatedTable = false;
            this.synchIntervalPE.LabelTrailingString = "";
            this.synchIntervalPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.synchIntervalPE.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
            this.synchIntervalPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.synchIntervalPE.Name = "synchIntervalPE";
            this.synchIntervalPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.synchIntervalPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.synchIntervalPE.ParamLabel = "Synch Interval";
            this.synchIntervalPE.ParamLabelVal = null;
            this.synchIntervalPE.PreceedingString = "";
            this.synchIntervalPE.RadioGroupName = null;
            this.synchIntervalPE.RadioSelected = false;
            this.synchIntervalPE.Rollover = false;
            this.synchIntervalPE.ShowChecked = false;
            this.synchIntervalPE.ShowHasSubMenu = false;
            this.synchIntervalPE.ShowRadio = true;
            this.synchIntervalPE.Size = new System.Drawing.Size(198, 58);
            this.synchIntervalPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.synchIntervalPE.SubMenuName = null;
            this.synchIntervalPE.TableName = null;
            this.synchIntervalPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.True;
            this.synchIntervalPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Frequency;
            this.synchIntervalPE.Text = "Synch Interval";
            this.synchIntervalPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.synchIntervalPE.ToolTipText = "Defines the synch interval in unit of time.";
            this.synchIntervalPE.TrailingString = "";
            this.synchIntervalPE.NumericValueChanged += new System.EventHandler(this.RepetitionInterval_NumericValueChanged);
            // 
            // synchIntervalSeparator
            // 
            this.synchIntervalSeparator.Name = "synchIntervalSeparator";
            this.synchIntervalSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // numberOfPoints
            // 
            this.numberOfPoints.ActiveItem = false;
            this.numberOfPoints.AutoSize = false;
            this.numberOfPoints.DecimalPlaces = 0;
            this.numberOfPoints.DecimalPlacesStr = "N0";
            this.numberOfPoints.DielectricVal = 1.000649;
            this.numberOfPoints.DNumericVal = 0;
            this.numberOfPoints.HasAssociatedTable = false;
            this.numberOfPoints.LabelTrailingString = "";
            this.numberOfPoints.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numberOfPoints.MaximumVal = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numberOfPoints.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numberOfPoints.Name = "numberOfPoints";
            this.numberOfPoints.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numberOfPoints.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.numberOfPoints.ParamLabel = "# of Points";
            this.numberOfPoints.ParamLabelVal = null;
            this.numberOfPoints.PreceedingString = "";
            this.numberOfPoints.RadioGroupName = null;
            this.numberOfPoints.RadioSelected = false;
            this.numberOfPoints.Rollover = false;
            this.numberOfPoints.ShowChecked = false;
            this.numberOfPoints.ShowHasSubMenu = false;
            this.numberOfPoints.ShowRadio = true;
            this.numberOfPoints.Size = new System.Drawing.Size(198, 58);
            this.numberOfPoints.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numberOfPoints.SubMenuName = null;
            this.numberOfPoints.TableName = null;
            this.numberOfPoints.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.True;
            this.numberOfPoints.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Integer;
            this.numberOfPoints.Text = "# of Points";
            this.numberOfPoints.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.numberOfPoints.ToolTipText = "Set the number of points in Advanced Fast CW mode.";
            this.numberOfPoints.TrailingString = "";
            this.numberOfPoints.NumericValueChanged += new System.EventHandler(this.numberOfPointsOrPulses_NumericValueChanged);
            // 
            // numberOfPointsSeparator
            // 
            this.numberOfPointsSeparator.Name = "numberOfPointsSeparator";
            this.numberOfPointsSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // measurementWidthPE
            // 
            this.measurementWidthPE.ActiveItem = false;
            this.measurementWidthPE.AutoSize = false;
            this.measurementWidthPE.DecimalPlaces = 4;
            this.measurementWidthPE.DecimalPlacesStr = "N4";
            this.measurementWidthPE.DielectricVal = 1.000649;
            this.measurementWidthPE.DNumericVal = 1;
            this.measurementWidthPE.HasAssociatedTable = false;
            this.measurementWidthPE.LabelTrailingString = "";
            this.measurementWidthPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.measurementWidthPE.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
            this.measurementWidthPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.measurementWidthPE.Name = "measurementWidthPE";
            this.measurementWidthPE.NumericVal = new decimal(new int[] {
            1000,
            0,
            0,
            196608});
            this.measurementWidthPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.measurementWidthPE.ParamLabel = "Measurement Width";
            this.measurementWidthPE.ParamLabelVal = "";
            this.measurementWidthPE.PreceedingString = "";
            this.measurementWidthPE.RadioGroupName = null;
            this.measurementWidthPE.RadioSelected = false;
            this.measurementWidthPE.Rollover = false;
            this.measurementWidthPE.ShowChecked = false;
            this.measurementWidthPE.ShowHasSubMenu = false;
            this.measurementWidthPE.ShowRadio = true;
            this.measurementWidthPE.Size = new System.Drawing.Size(198, 58);
            this.measurementWidthPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.measurementWidthPE.SubMenuName = null;
            this.measurementWidthPE.TableName = null;
            this.measurementWidthPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.True;
            this.measurementWidthPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Frequency;
            this.measurementWidthPE.Text = "Measurement Width";
            this.measurementWidthPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.measurementWidthPE.TrailingString = "";
            this.measurementWidthPE.NumericValueChanged += new System.EventHandler(this.measurementWidthPE_NumericValueChanged);
            // 
            // measurementWidthPESeparator
            // 
            this.measurementWidthPESeparator.Name = "measurementWidthPESeparator";
            this.measurementWidthPESeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // startDelayPE
            // 
            this.startDelayPE.ActiveItem = false;
            this.startDelayPE.AutoSize = false;
            this.startDelayPE.DecimalPlaces = 4;
            this.startDelayPE.DecimalPlacesStr = "N4";
            this.startDelayPE.DielectricVal = 1.000649;
            this.startDelayPE.DNumericVal = 0;
            this.startDelayPE.HasAssociatedTable = false;
            this.startDelayPE.LabelTrailingString = "";
            this.startDelayPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.startDelayPE.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
            this.startDelayPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.startDelayPE.Name = "startDelayPE";
            this.startDelayPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.startDelayPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.startDelayPE.ParamLabel = "Start";
            this.startDelayPE.ParamLabelVal = null;
            this.startDelayPE.PreceedingString = "";
            this.startDelayPE.RadioGroupName = null;
            this.startDelayPE.RadioSelected = false;
            this.startDelayPE.Rollover = false;
            this.startDelayPE.ShowChecked = false;
            this.startDelayPE.ShowHasSubMenu = false;
            this.startDelayPE.ShowRadio = true;
            this.startDelayPE.Size = new System.Drawing.Size(198, 58);
            this.startDelayPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.startDelayPE.SubMenuName = null;
            this.startDelayPE.TableName = null;
            this.startDelayPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.True;
            this.startDelayPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Frequency;
            this.startDelayPE.Text = "Start";
            this.startDelayPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.startDelayPE.ToolTipText = "Defines the start delay in unit of time.";
            this.startDelayPE.TrailingString = "";
            this.startDelayPE.NumericValueChanged += new System.EventHandler(this.startDelayPE_NumericValueChanged);
            // 
            // startDelaySeparator
            // 
            this.startDelaySeparator.Name = "startDelaySeparator";
            this.startDelaySeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // delayPE
            // 
            this.delayPE.ActiveItem = false;
            this.delayPE.AutoSize = false;
            this.delayPE.DecimalPlaces = 4;
            this.delayPE.DecimalPlacesStr = "N4";
            this.delayPE.DielectricVal = 1.000649;
            this.delayPE.DNumericVal = 0;
            this.delayPE.HasAssociatedTable = false;
            this.delayPE.LabelTrailingString = "";
            this.delayPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.delayPE.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
            this.delayPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.delayPE.Name = "delayPE";
            this.delayPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.delayPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.delayPE.ParamLabel = "Delay";
            this.delayPE.ParamLabelVal = null;
            this.delayPE.PreceedingString = "";
            this.delayPE.RadioGroupName = null;
            this.delayPE.RadioSelected = false;
            this.delayPE.Rollover = false;
            this.delayPE.ShowChecked = false;
            this.delayPE.ShowHasSubMenu = false;
            this.delayPE.ShowRadio = true;
            this.delayPE.Size = new System.Drawing.Size(198, 58);
            this.delayPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.delayPE.SubMenuName = null;
            this.delayPE.TableName = null;
            this.delayPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.True;
            this.delayPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Frequency;
            this.delayPE.Text = "Delay";
            this.delayPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.delayPE.ToolTipText = "Defines the  delay in unit of time.";
            this.delayPE.TrailingString = "";
            this.delayPE.NumericValueChanged += new System.EventHandler(this.startDelayPE_NumericValueChanged);
            // 
            // stopDelayPE
            // 
            this.stopDelayPE.ActiveItem = false;
            this.stopDelayPE.AutoSize = false;
            this.stopDelayPE.DecimalPlaces = 4;
            this.stopDelayPE.DecimalPlacesStr = "N4";
            this.stopDelayPE.DielectricVal = 1.000649;
            this.stopDelayPE.DNumericVal = 0;
            this.stopDelayPE.HasAssociatedTable = false;
            this.stopDelayPE.LabelTrailingString = "";
            this.stopDelayPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.stopDelayPE.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
            this.stopDelayPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.stopDelayPE.Name = "stopDelayPE";
            this.stopDelayPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.stopDelayPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.stopDelayPE.ParamLabel = "Stop";
            this.stopDelayPE.ParamLabelVal = null;
            this.stopDelayPE.PreceedingString = "";
            this.stopDelayPE.RadioGroupName = null;
            this.stopDelayPE.RadioSelected = false;
            this.stopDelayPE.Rollover = false;
            this.stopDelayPE.ShowChecked = false;
            this.stopDelayPE.ShowHasSubMenu = false;
            this.stopDelayPE.ShowRadio = true;
            this.stopDelayPE.Size = new System.Drawing.Size(198, 58);
            this.stopDelayPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.stopDelayPE.SubMenuName = null;
            this.stopDelayPE.TableName = null;
            this.stopDelayPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.True;
            this.stopDelayPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Frequency;
            this.stopDelayPE.Text = "Stop";
            this.stopDelayPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.stopDelayPE.ToolTipText = "Defines the stop delay in unit of time.";
            this.stopDelayPE.TrailingString = "";
            this.stopDelayPE.NumericValueChanged += new System.EventHandler(this.stopDelayPE_NumericValueChanged);
            // 
            // stopDelaySeparator
            // 
            this.stopDelaySeparator.Name = "stopDelaySeparator";
            this.stopDelaySeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // delaySeparator
            // 
            this.delaySeparator.Name = "delaySeparator";
            this.delaySeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // captureDurationPE
            // 
            this.captureDurationPE.ActiveItem = false;
            this.captureDurationPE.AutoSize = false;
            this.captureDurationPE.DecimalPlaces = 14;
            this.captureDurationPE.DecimalPlacesStr = "N14";
            this.captureDurationPE.DielectricVal = 1.000649;
            this.captureDurationPE.DNumericVal = 0;
            this.captureDurationPE.HasAssociatedTable = false;
            this.captureDurationPE.LabelTrailingString = "";
            this.captureDurationPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.captureDurationPE.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
            this.captureDurationPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.captureDurationPE.Name = "captureDurationPE";
            this.captureDurationPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.captureDurationPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.captureDurationPE.ParamLabel = "Capture Duration";
            this.captureDurationPE.ParamLabelVal = null;
            this.captureDurationPE.PreceedingString = "";
            this.captureDurationPE.RadioGroupName = null;
            this.captureDurationPE.RadioSelected = false;
            this.captureDurationPE.Rollover = false;
            this.captureDurationPE.ShowChecked = false;
            this.captureDurationPE.ShowHasSubMenu = false;
            this.captureDurationPE.ShowRadio = true;
            this.captureDurationPE.Size = new System.Drawing.Size(198, 58);
            this.captureDurationPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.captureDurationPE.SubMenuName = null;
            this.captureDurationPE.TableName = null;
            this.captureDurationPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.True;
            this.captureDurationPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Frequency;
            this.captureDurationPE.Text = "Capture Duration";
            this.captureDurationPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.captureDurationPE.TrailingString = "";
            this.captureDurationPE.NumericValueChanged += new System.EventHandler(this.captureDurationPE_NumericValueChanged);
            // 
            // captureDurationSeparator
            // 
            this.captureDurationSeparator.Name = "captureDurationSeparator";
            this.captureDurationSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // otherSetupSubSeparator
            // 
            this.otherSetupSubSeparator.Name = "otherSetupSubSeparator";
            this.otherSetupSubSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // otherSetupSub
            // 
            this.otherSetupSub.ActiveItem = false;
            this.otherSetupSub.AutoSize = false;
            this.otherSetupSub.HasAssociatedTable = false;
            this.otherSetupSub.Name = "otherSetupSub";
            this.otherSetupSub.NeedRedraw = true;
            this.otherSetupSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.otherSetupSub.ParamLabel = "Other Setup";
            this.otherSetupSub.RadioGroupName = null;
            this.otherSetupSub.RadioSelected = false;
            this.otherSetupSub.Rollover = false;
            this.otherSetupSub.ShowChecked = false;
            this.otherSetupSub.ShowHasSubMenu = true;
            this.otherSetupSub.ShowRadio = true;
            this.otherSetupSub.Size = new System.Drawing.Size(198, 58);
            this.otherSetupSub.SubMenuName = "AdvancedFastCWAdditionalSetupMenu";
            this.otherSetupSub.TableName = null;
            this.otherSetupSub.Text = "Additional FastCW Setup";
            this.otherSetupSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // modeSelectionTO
            // 
            this.modeSelectionTO.ActiveItem = false;
            this.modeSelectionTO.AutoSize = false;
            this.modeSelectionTO.HasAssociatedTable = false;
            this.modeSelectionTO.Name = "modeSelectionTO";
            this.modeSelectionTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.modeSelectionTO.ParamLabel = "Mode";
            this.modeSelectionTO.RadioGroupName = null;
            this.modeSelectionTO.RadioSelected = false;
            this.modeSelectionTO.Rollover = false;
            this.modeSelectionTO.ShowChecked = false;
            this.modeSelectionTO.ShowHasSubMenu = false;
            this.modeSelectionTO.ShowRadio = true;
            this.modeSelectionTO.Size = new System.Drawing.Size(198, 58);
            this.modeSelectionTO.SubMenuName = null;
            this.modeSelectionTO.TableName = null;
            this.modeSelectionTO.Text = "Mode";
            this.modeSelectionTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.modeSelectionTO.ToggleSel1 = "Point by Point";
            this.modeSelectionTO.ToggleSel2 = "Full Time Record";
            this.modeSelectionTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.modeSelectionTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            this.modeSelectionTO.Click += new System.EventHandler(this.modeSelectionTO_Click);
            // 
            // modeSelectionSeparator
            // 
            this.modeSelectionSeparator.Name = "modeSelectionSeparator";
            this.modeSelectionSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // triggerFunc
            // 
            this.triggerFunc.ActiveItem = false;
            this.triggerFunc.AutoSize = false;
            this.triggerFunc.HasAssociatedTable = false;
            this.triggerFunc.Name = "triggerFunc";
            this.triggerFunc.NeedRedraw = true;
            this.triggerFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.triggerFunc.ParamLabel = "Trigger!";
            this.triggerFunc.RadioGroupName = null;
            this.triggerFunc.RadioSelected = false;
            this.triggerFunc.Rollover = false;
            this.triggerFunc.ShowChecked = false;
            this.triggerFunc.ShowHasSubMenu = false;
            this.triggerFunc.ShowRadio = true;
            this.triggerFunc.Size = new System.Drawing.Size(198, 58);
            this.triggerFunc.SubMenuName = null;
            this.triggerFunc.TableName = null;
            this.triggerFunc.Text = "Trigger!";
            this.triggerFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.triggerFunc.Click += new System.EventHandler(this.triggerFunc_Click);
            // 
            // triggerSourceSelLO
            // 
            this.triggerSourceSelLO.ActiveItem = false;
            this.triggerSourceSelLO.AutoSize = false;
            this.triggerSourceSelLO.HasAssociatedTable = false;
            this.triggerSourceSelLO.Name = "triggerSourceSelLO";
            this.triggerSourceSelLO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.triggerSourceSelLO.ParamLabel = "Trigger Source";
            this.triggerSourceSelLO.RadioGroupName = null;
            this.triggerSourceSelLO.RadioSelected = false;
            this.triggerSourceSelLO.Rollover = false;
            this.triggerSourceSelLO.Selection = "Internal";
            this.triggerSourceSelLO.ShowChecked = false;
            this.triggerSourceSelLO.ShowHasSubMenu = false;
            this.triggerSourceSelLO.ShowRadio = true;
            this.triggerSourceSelLO.Size = new System.Drawing.Size(198, 58);
            this.triggerSourceSelLO.SubMenuName = null;
            this.triggerSourceSelLO.TableName = null;
            this.triggerSourceSelLO.Text = "Trigger Source";
            this.triggerSourceSelLO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // triggerSourceOrFuncSeparator
            // 
            this.triggerSourceOrFuncSeparator.Name = "triggerSourceOrFuncSeparator";
            this.triggerSourceOrFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // AdvancedFastCWMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "AdvancedFastCWMenu";
            this.Name = "AdvancedFastCWMenu";
            this.PrevMenuName = "ApplicationMenu";
            this.Size = new System.Drawing.Size(184, 1118);
            this.Title = "Fast CW Setup";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region member varibles defination

        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Defaults to PointByPoint, matching the designer's toggle default of Selection1, until
        /// updateLocalVariables loads the setup's mode.
        /// </summary>
        private MTEnum.AdvancedFastCWMode mode = MTEnum.AdvancedFastCWMode.PointByPoint;
        /// <summary>
        /// Key into AdvancedFastCWSetup.Measurements; every timing edit and refresh goes to this
        /// receiver's entry.
        /// </summary>
        private PulseReceiverType activeRcvr = PulseReceiverType.A;
        /// <summary>
        /// Starts as Internal, matching the designer's initial "Internal" selection text.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.TriggerMode triggerMode = AC_MiddleTierPublic.MTEnum.TriggerMode.Internal;
        private int numPoints = 201;   // Starts with Option 044 defaults

        /// <summary>
        /// True only between a successful subscribe and the next UnsubscribeIfNeedTo call; it stops
        /// handlers that were never added from being removed.
        /// </summary>
        private bool subscribeEvent = false;

        #region trigger source
        /// <summary>
        /// The setter stores the mode, mirrors it as text in the trigger source item, and swaps
        /// that item for the Trigger! button when the mode is Manual. For example, External gives
        /// the text "External", a visible but disabled selector and a hidden button.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.TriggerMode TriggerMode
        {
            get
            {
                return triggerMode;
            }
            set
            {
                triggerMode = value;
                // An enum value not listed here leaves the previous selection text in place.
                switch (triggerMode)
                {
                    case AC_MiddleTierPublic.MTEnum.TriggerMode.Internal:
                        triggerSourceSelLO.Selection = "Internal";
                        break;
                    case AC_MiddleTierPublic.MTEnum.TriggerMode.Manual:
                        triggerSourceSelLO.Selection = "Manual";
                        break;
                    case AC_MiddleTierPublic.MTEnum.TriggerMode.External:
                        triggerSourceSelLO.Selection = "External";
                        break;
                    case AC_MiddleTierPublic.MTEnum.TriggerMode.GPIB:
                        triggerSourceSelLO.Selection = "GPIB";
                        break;
                    case AC_MiddleTierPublic.MTEnum.TriggerMode.Backplane:
                        triggerSourceSelLO.Selection = "Backplane";
                        break;
                }
                if (triggerMode == AC_MiddleTierPublic.MTEnum.TriggerMode.Manual)
                {
                    triggerSourceSelLO.Enabled = false;   // grey out the trigger source control
                    triggerSourceSelLO.Visible = false;   // change trigger item to trigger button
                    triggerFunc.Visible = true;
                }
                else
                {
                    triggerSourceSelLO.Enabled = false;   // constant to external so always grey out
                    triggerSourceSelLO.Visible = true;   // change back to trigger source control
                    triggerFunc.Visible = false;   // hide the trigger button
                }
            }
        }
        #endregion
        #region others
        /// <summary>
        /// The setter stores the receiver and then reloads the four timing items from that
        /// receiver's Measurements entry, so switching from A to another receiver replaces all
        /// shown widths and delays.
        /// </summary>
        private PulseReceiverType ActiveRcvr
        {
            get { return activeRcvr; }
            set
            {
                // Update the measurement parameters (but do not do these indirectly)
                activeRcvr = value;
                updateMeasurementParam(value);
            }
        }

        /// <summary>
        /// The setter keeps the toggle and item visibility in step with the stored mode. For
        /// example, FullTimeRecord selects Selection2, shows Start and Stop, and hides Delay.
        /// </summary>
        private MTEnum.AdvancedFastCWMode Mode
        {
            get { return mode; }
            set
            {
                mode = value;
                if (mode == MTEnum.AdvancedFastCWMode.PointByPoint)
                {
                    modeSelectionTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                }
                else
                {
                    // AdvancedFastCWMode.FullTimeRecord
                    modeSelectionTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                }
                updateMode(value);
            }
        }

        /// <summary>
        /// Only the items named here change visibility; the start and delay separators and the
        /// point count keep whatever visibility they already have.
        /// </summary>
        private void updateMode(MTEnum.AdvancedFastCWMode m)
        {
            if (m == MTEnum.AdvancedFastCWMode.FullTimeRecord)
            {
                startDelayPE.Visible = true;
                stopDelayPE.Visible = true;
                stopDelaySeparator.Visible = true;
                delayPE.Visible = false;
            }
            else
            {
                startDelayPE.Visible = false;
                stopDelayPE.Visible = false;
                stopDelaySeparator.Visible = false;
                delayPE.Visible = true;
            }
        }

        /// <summary>
        /// Read through CurrentApp on each access, so it follows whichever application is current
        /// at the moment of the call.
        /// </summary>
        private IAdvancedFastCWSetup AdvancedFastCWSetup { get { return CurrentApp.AdvancedFastCWSetup; } }

        /// <summary>
        /// The setter stores the count, shows it in the "# of Points" item and refreshes the
        /// displayed text.
        /// </summary>
        private int NumPoints 
        { 
            get 
            { 
                return numPoints; 
            } 
            set 
            { 
                numPoints = value;
                numberOfPoints.DNumericVal = value;

                UpdateTextBox();
            } 
        }
       #endregion

        #endregion

        public AdvancedFastCWMenu()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
            // Must follow InitializeComponent, because the designer sets ParamLabel to "Other
            // Setup" and would overwrite this two-line label.
            otherSetupSub.ParamLabel = "Additional" + System.Environment.NewLine + "Fast CW Setup";
        }

        #region methods

        private bool IsMenuApplicable()
        {
            // True when the base check reports that the FCW measurement applies.
            return IsMenuApplicable(MTEnum.ApplicationMeasurementEnum.FCW);
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                // When the FCW measurement does not apply, no handlers are attached and the panel
                // switches to the application menu.
                if (IsMenuApplicable())
                {
                    // Loads current values before attaching handlers, so the items are filled
                    // before any change notification arrives.
                    updateLocalVariables();
                    AdvancedFastCWSetup.AdvancedFastCWModeChangeEvent += new EventHandler<ThreeParamEventArgs<AdvancedFastCWMode>>(AdvancedFastCWSetup_AdvancedFastCWModeChangeEvent);
                    AdvancedFastCWSetup.ActiveRcvrChangeEvent += new EventHandler<ThreeParamEventArgs<PulseReceiverType>>(AdvancedFastCWSetup_ActiveRcvrChangeEvent);
                    AdvancedFastCWSetup.SynchIntervalOrFrequencyChangeEvent += new EventHandler(AdvancedFastCWSetup_SynchIntervalOrFrequencyChangeEvent);
                    AdvancedFastCWSetup.NumberOfPointsOrPulsesChangeEvent += new EventHandler<ThreeParamEventArgs<uint>>(AdvancedFastCWSetup_NumberOfPointsOrPulsesChangeEvent);
                    AdvancedFastCWSetup.MeasurementRangeChangeEvent += new EventHandler(AdvancedFastCWSetup_MeasurementRangeChangeEvent);
                    AdvancedFastCWSetup.CaptureDurationRelatedChangeEvents += new EventHandler<OneParamEventArg<double>>(AdvancedFastCWSetup_CaptureDurationRelatedChangeEvents);
                    SystemControl.Trigger.TriggerModeChangeEvent += new EventHandler<OneParamEventArg<TriggerMode>>(Trigger_TriggerModeChangeEvent);
                    subscribeEvent = true;
                }
                else
                {
                    UnsubscribeEventAndChangeToAppMenu();
                }
            }
            else
            {
                UnsubscribeIfNeedTo();
            }

        }

        /// <summary>
        /// Each -= uses a new delegate for the same method on this instance; delegate equality
        /// compares target and method, so it removes the handler added in SubscribeEvents.
        /// </summary>
        protected override void UnsubscribeIfNeedTo()
        {
            if (subscribeEvent)
            {
                AdvancedFastCWSetup.AdvancedFastCWModeChangeEvent -= new EventHandler<ThreeParamEventArgs<AdvancedFastCWMode>>(AdvancedFastCWSetup_AdvancedFastCWModeChangeEvent);
                AdvancedFastCWSetup.ActiveRcvrChangeEvent -= new EventHandler<ThreeParamEventArgs<PulseReceiverType>>(AdvancedFastCWSetup_ActiveRcvrChangeEvent);
                AdvancedFastCWSetup.SynchIntervalOrFrequencyChangeEvent -= new EventHandler(AdvancedFastCWSetup_SynchIntervalOrFrequencyChangeEvent);
                AdvancedFastCWSetup.NumberOfPointsOrPulsesChangeEvent -= new EventHandler<ThreeParamEventArgs<uint>>(AdvancedFastCWSetup_NumberOfPointsOrPulsesChangeEvent);
                AdvancedFastCWSetup.MeasurementRangeChangeEvent -= new EventHandler(AdvancedFastCWSetup_MeasurementRangeChangeEvent);
                AdvancedFastCWSetup.CaptureDurationRelatedChangeEvents -= new EventHandler<OneParamEventArg<double>>(AdvancedFastCWSetup_CaptureDurationRelatedChangeEvents);
                SystemControl.Trigger.TriggerModeChangeEvent -= new EventHandler<OneParamEventArg<AC_MiddleTierPublic.MTEnum.TriggerMode>>(Trigger_TriggerModeChangeEvent);
                subscribeEvent = false;
            }
        }

        private void Trigger_TriggerModeChangeEvent(object sender, OneParamEventArg<TriggerMode> e)
        {
            TriggerMode = e.Arg1;
        }

        /// <summary>
        /// Reads DesireCaptureDuration back from the setup rather than using e.Arg1, then refreshes
        /// the text.
        /// </summary>
        private void AdvancedFastCWSetup_CaptureDurationRelatedChangeEvents(object sender, OneParamEventArg<double> e)
        {
            UpdateCaptureDurationFields();
            UpdateTextBox();
        }
        

        private void UpdateCaptureDurationFields()
        {
            captureDurationPE.DNumericVal = AdvancedFastCWSetup.DesireCaptureDuration;
        }

        private void AdvancedFastCWSetup_MeasurementRangeChangeEvent(object sender, EventArgs e)
        {
            updateMeasurementParam(ActiveRcvr);
        }

        /// <summary>
        /// Takes the count from the setup's current value, not from the event arguments.
        /// </summary>
        private void AdvancedFastCWSetup_NumberOfPointsOrPulsesChangeEvent(object sender, ThreeParamEventArgs<uint> e)
        {
            NumPoints = (int)AdvancedFastCWSetup.ModeSelectedNumberOfPointsOrPulses;
        }

        private void AdvancedFastCWSetup_SynchIntervalOrFrequencyChangeEvent(object sender, EventArgs e)
        {
            synchIntervalPE.DNumericVal = AdvancedFastCWSetup.SynchInterval;
            UpdateTextBox();
        }

        private void AdvancedFastCWSetup_ActiveRcvrChangeEvent(object sender, ThreeParamEventArgs<PulseReceiverType> e)
        {
            ActiveRcvr = e.ParamValue;
        }

        private void AdvancedFastCWSetup_AdvancedFastCWModeChangeEvent(object sender, ThreeParamEventArgs<AdvancedFastCWMode> e)
        {
            Mode = e.ParamValue;
        }

        /// <summary>
        /// delayPE and startDelayPE both show StartDelay, so the Point by Point delay always
        /// matches the Full Time Record start.
        /// </summary>
        private void updateMeasurementParam(PulseReceiverType r)
        {
            // update "off-screen" variables to reflect selected receiver
            measurementWidthPE.DNumericVal = AdvancedFastCWSetup.Measurements[r].MeasurementWidth;
            startDelayPE.DNumericVal = AdvancedFastCWSetup.Measurements[r].StartDelay;
            stopDelayPE.DNumericVal = AdvancedFastCWSetup.Measurements[r].StopDelay;
            delayPE.DNumericVal = AdvancedFastCWSetup.Measurements[r].StartDelay;

            UpdateTextBox();
        }

        /// <summary>
        /// Mode runs first to set visibility. ActiveRcvr then loads the timing values, followed by
        /// the point count, synch interval, trigger mode and capture duration.
        /// </summary>
        protected override void updateLocalVariables()
        {
            Mode = AdvancedFastCWSetup.Mode;
            ActiveRcvr = AdvancedFastCWSetup.ActiveRcvrSelection;
            NumPoints = Convert.ToInt32(AdvancedFastCWSetup.ModeSelectedNumberOfPointsOrPulses);
            synchIntervalPE.DNumericVal = AdvancedFastCWSetup.SynchInterval;
            TriggerMode = SystemControl.Trigger.TriggerMode;
            UpdateCaptureDurationFields();
        }

        /// <summary>
        /// Given argument isVisible sets the visibility of the point-by-point. 
        /// </summary>
        private void SetModeVisibility(bool isPointbyPointVisible)
        {
            // True shows the Delay pair and hides Start, Stop and the point count with their
            // separators; false does the reverse.
            delayPE.Visible = isPointbyPointVisible;
            delaySeparator.Visible = isPointbyPointVisible;
            startDelayPE.Visible = !isPointbyPointVisible;
            startDelaySeparator.Visible = !isPointbyPointVisible;
            stopDelayPE.Visible = !isPointbyPointVisible;
            stopDelaySeparator.Visible = !isPointbyPointVisible;
            numberOfPoints.Visible = !isPointbyPointVisible;
            numberOfPointsSeparator.Visible = !isPointbyPointVisible;
        }

        #endregion

        #region events

        /// <summary>
        /// The event argument is cast to NumericItemEvent. A VNAArgumentException leaves the setup
        /// unchanged, while other exceptions propagate after the finally block runs.
        /// </summary>
        private void RepetitionInterval_NumericValueChanged(object sender, EventArgs e)
		{
            try
            {
                NumericItemEvent numEvent = (NumericItemEvent)e;
                AdvancedFastCWSetup.SynchInterval = Convert.ToDouble(numEvent.NumericVal);
            }
            catch (VNAArgumentException)
            {
                // Not a valid parameter, so make no changes.
            }
            finally
            {
                // Set whether or not the write succeeded, so a commit is signalled for accepted
                // and rejected values alike.
                SendCommit = true;
            }
		}

        /// <summary>
        /// Serves both startDelayPE and delayPE; the value goes to the StartDelay of the receiver
        /// selected at the moment of the edit.
        /// </summary>
        private void startDelayPE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent numEvent = (NumericItemEvent)e;
                AdvancedFastCWSetup.Measurements[ActiveRcvr].StartDelay = Convert.ToDouble(numEvent.NumericVal);
            }
            catch (VNAArgumentException)
            {
                // Not a valid parameter, so make no changes.
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Writes StopDelay for the currently active receiver; a rejected value leaves it
        /// unchanged.
        /// </summary>
        private void stopDelayPE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent numEvent = (NumericItemEvent)e;
                AdvancedFastCWSetup.Measurements[ActiveRcvr].StopDelay = Convert.ToDouble(numEvent.NumericVal);
            }
            catch (VNAArgumentException)
            {
                // Not a valid parameter, so make no changes.
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Writes MeasurementWidth for the currently active receiver; a rejected value leaves it
        /// unchanged.
        /// </summary>
        private void measurementWidthPE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent numEvent = (NumericItemEvent)e;
                AdvancedFastCWSetup.Measurements[ActiveRcvr].MeasurementWidth = Convert.ToDouble(numEvent.NumericVal);
            }
            catch (VNAArgumentException)
            {
                // Not a valid parameter, so make no changes.
            }
            finally
            {
                SendCommit = true;
            }
        }

        private void numberOfPointsOrPulses_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent numEvent = (NumericItemEvent)e;
                // Convert.ToUInt32 rounds a decimal to the nearest integer with ties to even, so
                // 2.5 would become 2. The item has zero decimal places and a minimum of 1.
                AdvancedFastCWSetup.ModeSelectedNumberOfPointsOrPulses = Convert.ToUInt32(numEvent.NumericVal);
            }
            catch (VNAArgumentException)
            {
                // Not a valid parameter, so make no changes.
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Only the setup is written here. The toggle state and item visibility change in the Mode
        /// setter, which runs from the setup's mode change handler.
        /// </summary>
        private void modeSelectionTO_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Reads the toggle's value as it stands when the click handler runs; Selection1
                // maps to PointByPoint and anything else maps to FullTimeRecord.
                ToggleSel T = ((ToggleRMenuItem)sender).ToggleValue;
                if (T == ToggleSel.Selection1)
                    AdvancedFastCWSetup.Mode = MTEnum.AdvancedFastCWMode.PointByPoint;
                else
                    AdvancedFastCWSetup.Mode = MTEnum.AdvancedFastCWMode.FullTimeRecord;
            }
            catch (Exception error)
            {
                // Unlike the numeric handlers, every exception type is caught here and logged with
                // only its message.
                WriteErrorToEventLog(error.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        private void captureDurationPE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent numEvent = (NumericItemEvent)e;
                AdvancedFastCWSetup.DesireCaptureDuration = Convert.ToDouble(numEvent.NumericVal);
            }
            catch (VNAArgumentException)
            {
                // Not a valid parameter, so make no changes.
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Reachable only while the trigger mode is Manual, because the TriggerMode setter hides
        /// this item in every other mode.
        /// </summary>
        private void triggerFunc_Click(object sender, EventArgs e)
        {
            try
            {
                SystemControl.Trigger.StartTrigger();
            }
            catch (Exception error)
            {
                // A failed trigger is logged, and the finally block still raises SendCommit.
                WriteErrorToEventLog(error.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }
        #endregion
    }
}
