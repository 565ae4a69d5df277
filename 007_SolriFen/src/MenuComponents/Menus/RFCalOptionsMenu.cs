/*
 * Shows the calibration option items and keeps each one's look in step with TrApp.RFCalibrator,
 * its FlexibleCal object and CurrentApp. SubscribeEvents(true) hooks their change events and then
 * calls updateLocalVariables, which pulls current values through private property setters. Each
 * setter stores a field and then sets its item's ToggleValue, Enabled or Selection text. The
 * toggle click handlers write only to the calibrator and set SendCommit; they never touch the
 * local fields, so the menu's display changes only through the subscribed events or a later
 * refresh. The selection items open dialogs by name through TableDialogController.ChangeDialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AC_DisplayControl;
using AC_MiddleTier;
using AC_MiddleTierPublic;


namespace SolriFen.MenuComponents.Menus
{
    /// <summary>
    /// Summary description for RFCalOptionsMenu.
    /// </summary>
    public class RFCalOptionsMenu : BaseRFCal
    {
        #region variables
        // variables	
        private ToggleRMenuItem flexibleCalTO;
        private ToolStripSeparator flexibleCalTOSeparator;
        private SelectionRMenuItem flexibleCalSetup;
        private GroupSeparator flexibleCalGrpSeparator;
        private ToggleRMenuItem calInterpolationTO;
        private ToolStripSeparator calInterpolationTOSeparator;
        private ToggleRMenuItem displayCalStatusTO;
        private ToolStripSeparator displayCalStatusTOSeparator;
        private ToggleRMenuItem applyIsolTO;
        private ToolStripSeparator applyIsolTOSeparator;
        private SubRMenuItem manualAdapterRemovalSel;
        private System.Windows.Forms.ToolStripSeparator manualAdapterRemovalSelSeparator;
        private SubRMenuItem calMergeSel;
        private System.Windows.Forms.ToolStripSeparator calMergeSelSeparator;
        private SubRMenuItem ntwkExtractionSel;
        private System.Windows.Forms.ToolStripSeparator ntwkExtractionSelSeparator;
        /// <summary>
        /// An empty-label item placed right after displayCalStatusTO in the strip; the constructor
        /// disables it and hides the toggle, so this item is what occupies that position.
        /// </summary>
        private SubRMenuItem displayCalStatusBlank;
        /// <summary>
        /// Set up with a submenu name and ShowHasSubMenu instead of a Click handler in
        /// InitializeComponent.
        /// </summary>
        private SubRMenuItem hybridCalSel;
        private System.Windows.Forms.ToolStripSeparator hybridCalSelSeparator;

        /// <summary>
        /// Backing fields for the private properties below; their initial values only last until
        /// the first updateLocalVariables call.
        /// </summary>
        private bool displayCalStatus = false;

        private bool interpolationFlag = false;
        private bool includeIsolation = false;
        private bool isolationMeasured = false;
        private bool allowFlexibleCalTurnOn = false;
        /// <summary>
        /// CoarseCorrection is the value updateCalType shows as "Customize Cal".
        /// </summary>
        private MTEnum.FlexCalMethodEnum flexCalInputMethod = MTEnum.FlexCalMethodEnum.CoarseCorrection;
        private bool flexCalIsOn = false;
        /// <summary>
        /// Only the Discrete value matters to the SweepType setter, which disables the
        /// interpolation item for it.
        /// </summary>
        private MTEnum.SweepTypeEnum sweepType = MTEnum.SweepTypeEnum.Linear;
        #endregion variables
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Constructor

        public RFCalOptionsMenu()
        {
            // Required for Windows Form Designer support
            InitializeComponent();
            // Overwrites the designer's one-line ParamLabel with a two-line label built from
            // Environment.NewLine.
            manualAdapterRemovalSel.ParamLabel = "Perform Manual" + System.Environment.NewLine + "Adapter Removal";
            ntwkExtractionSel.ParamLabel = "Network" + System.Environment.NewLine + "Extraction";
            // The display-status toggle is both disabled and hidden, and no shown code turns it
            // back on, although DisplayCalStatus still updates its ToggleValue.
            displayCalStatusTO.Enabled = false;
            displayCalStatusTO.Visible = false;
            displayCalStatusBlank.Enabled = false;
            // These are only starting states; the SweepType setter later changes
            // calInterpolationTO.Enabled on every refresh or sweep change.
            calInterpolationTO.Enabled = true;
            flexibleCalSetup.Enabled = true;
        }
        #endregion Constructor

        #region Visual studio generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on an explicit Dispose; the base class handles its
            // own cleanup afterwards.
            if (disposing && components != null)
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
            this.flexibleCalTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.flexibleCalTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.flexibleCalSetup = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.flexibleCalGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.calInterpolationTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.calInterpolationTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.displayCalStatusTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.displayCalStatusTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.applyIsolTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.applyIsolTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.manualAdapterRemovalSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.manualAdapterRemovalSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.calMergeSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.calMergeSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.ntwkExtractionSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.ntwkExtractionSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.displayCalStatusBlank = new SolriFen.MenuComponents.SubRMenuItem();
            this.hybridCalSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.hybridCalSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // title
            // 
            this.menuTitleStrip.MenuTitle = "Cal Options";
            this.menuTitleStrip.Size = new System.Drawing.Size(194, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.flexibleCalTO,
            this.flexibleCalTOSeparator,
            this.flexibleCalSetup,
            this.flexibleCalGrpSeparator,
            this.calInterpolationTO,
            this.calInterpolationTOSeparator,
            this.displayCalStatusTO,
            this.displayCalStatusBlank,
            this.displayCalStatusTOSeparator,
            this.applyIsolTO,
            this.applyIsolTOSeparator,
            this.manualAdapterRemovalSel,
            this.manualAdapterRemovalSelSeparator,
            this.calMergeSel,
            this.calMergeSelSeparator,
            this.hybridCalSel,
            this.hybridCalSelSeparator,
            this.ntwkExtractionSel,
            this.ntwkExtractionSelSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(177, 666);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(194, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(194, 574);
            // 
            // flexibleCalTO
            // 
            this.flexibleCalTO.ActiveItem = false;
            this.flexibleCalTO.AutoSize = false;
            this.flexibleCalTO.Enabled = false;
            this.flexibleCalTO.HasAssociatedTable = false;
            this.flexibleCalTO.Name = "flexibleCalTO";
            this.flexibleCalTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.flexibleCalTO.ParamLabel = "Flexible Cal Status";
            this.flexibleCalTO.RadioGroupName = null;
            this.flexibleCalTO.RadioSelected = false;
            this.flexibleCalTO.Rollover = false;
            this.flexibleCalTO.ShowChecked = false;
            this.flexibleCalTO.ShowHasSubMenu = false;
            this.flexibleCalTO.ShowRadio = true;
            this.flexibleCalTO.Size = new System.Drawing.Size(198, 58);
            this.flexibleCalTO.SubMenuName = null;
            this.flexibleCalTO.TableName = null;
            this.flexibleCalTO.Text = "Flexible Cal Status";
            this.flexibleCalTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.flexibleCalTO.ToggleSel1 = "OFF";
            this.flexibleCalTO.ToggleSel2 = "ON";
            this.flexibleCalTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.flexibleCalTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.flexibleCalTO.Click += new System.EventHandler(this.flexibleCalTO_Click);
            // 
            // flexibleCalTOSeparator
            // 
            this.flexibleCalTOSeparator.Name = "flexibleCalTOSeparator";
            this.flexibleCalTOSeparator.Size = new System.Drawing.Size(175, 6);
            // 
            // flexibleCalSetup
            // 
            this.flexibleCalSetup.ActiveItem = false;
            this.flexibleCalSetup.AutoSize = false;
            this.flexibleCalSetup.HasAssociatedTable = false;
            this.flexibleCalSetup.Name = "flexibleCalSetup";
            this.flexibleCalSetup.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.flexibleCalSetup.ParamLabel = "Flexible Cal Setup";
            this.flexibleCalSetup.RadioGroupName = null;
            this.flexibleCalSetup.RadioSelected = false;
            this.flexibleCalSetup.Rollover = false;
            this.flexibleCalSetup.Selection = "Not Available";
            this.flexibleCalSetup.ShowChecked = false;
            this.flexibleCalSetup.ShowHasSubMenu = false;
            this.flexibleCalSetup.ShowRadio = true;
            this.flexibleCalSetup.Size = new System.Drawing.Size(198, 58);
            this.flexibleCalSetup.SubMenuName = null;
            this.flexibleCalSetup.TableName = null;
            this.flexibleCalSetup.Text = "Flexible Cal Setup";
            this.flexibleCalSetup.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.flexibleCalSetup.Click += new System.EventHandler(this.flexibleCalSetup_Click);
            // 
            // flexibleCalGrpSeparator
            // 
            this.flexibleCalGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.flexibleCalGrpSeparator.Name = "flexibleCalGrpSeparator";
            this.flexibleCalGrpSeparator.Size = new System.Drawing.Size(175, 6);
            // 
            // calInterpolationTO
            // 
            this.calInterpolationTO.ActiveItem = false;
            this.calInterpolationTO.AutoSize = false;
            this.calInterpolationTO.HasAssociatedTable = false;
            this.calInterpolationTO.Name = "calInterpolationTO";
            this.calInterpolationTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.calInterpolationTO.ParamLabel = "Interpolation";
            this.calInterpolationTO.RadioGroupName = null;
            this.calInterpolationTO.RadioSelected = false;
            this.calInterpolationTO.Rollover = false;
            this.calInterpolationTO.ShowChecked = false;
            this.calInterpolationTO.ShowHasSubMenu = false;
            this.calInterpolationTO.ShowRadio = true;
            this.calInterpolationTO.Size = new System.Drawing.Size(198, 58);
            this.calInterpolationTO.SubMenuName = null;
            this.calInterpolationTO.TableName = null;
            this.calInterpolationTO.Text = "Interpolation";
            this.calInterpolationTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.calInterpolationTO.ToggleSel1 = "OFF";
            this.calInterpolationTO.ToggleSel2 = "ON";
            this.calInterpolationTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.calInterpolationTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.calInterpolationTO.Click += new System.EventHandler(this.calInterpolationTO_Click);
            // 
            // calInterpolationTOSeparator
            // 
            this.calInterpolationTOSeparator.Name = "calInterpolationTOSeparator";
            this.calInterpolationTOSeparator.Size = new System.Drawing.Size(175, 6);
            // 
            // displayCalStatusTO
            // 
            this.displayCalStatusTO.ActiveItem = false;
            this.displayCalStatusTO.AutoSize = false;
            this.displayCalStatusTO.HasAssociatedTable = false;
            this.displayCalStatusTO.Name = "displayCalStatusTO";
            this.displayCalStatusTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.displayCalStatusTO.ParamLabel = "Display Cal Status";
            this.displayCalStatusTO.RadioGroupName = null;
            this.displayCalStatusTO.RadioSelected = false;
            this.displayCalStatusTO.Rollover = false;
            this.displayCalStatusTO.ShowChecked = false;
            this.displayCalStatusTO.ShowHasSubMenu = false;
            this.displayCalStatusTO.ShowRadio = true;
            this.displayCalStatusTO.Size = new System.Drawing.Size(198, 58);
            this.displayCalStatusTO.SubMenuName = null;
            this.displayCalStatusTO.TableName = null;
            this.displayCalStatusTO.Text = "Display Cal Status";
            this.displayCalStatusTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.displayCalStatusTO.ToggleSel1 = "OFF";
            this.displayCalStatusTO.ToggleSel2 = "ON";
            this.displayCalStatusTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.displayCalStatusTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            // 
            // displayCalStatusTOSeparator
            // 
            this.displayCalStatusTOSeparator.Name = "displayCalStatusTOSeparator";
            this.displayCalStatusTOSeparator.Size = new System.Drawing.Size(175, 6);
            // 
            // applyIsolTO
            // 
            this.applyIsolTO.ActiveItem = false;
            this.applyIsolTO.AutoSize = false;
            this.applyIsolTO.HasAssociatedTable = false;
            this.applyIsolTO.Name = "applyIsolTO";
            this.applyIsolTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.applyIsolTO.ParamLabel = "Apply Isolation";
            this.applyIsolTO.RadioGroupName = null;
            this.applyIsolTO.RadioSelected = false;
            this.applyIsolTO.Rollover = false;
            this.applyIsolTO.ShowChecked = false;
            this.applyIsolTO.ShowHasSubMenu = false;
            this.applyIsolTO.ShowRadio = true;
            this.applyIsolTO.Size = new System.Drawing.Size(198, 58);
            this.applyIsolTO.SubMenuName = null;
            this.applyIsolTO.TableName = null;
            this.applyIsolTO.Text = "Apply Isolation";
            this.applyIsolTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.applyIsolTO.ToggleSel1 = "OFF";
            this.applyIsolTO.ToggleSel2 = "ON";
            this.applyIsolTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.applyIsolTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.applyIsolTO.Click += new System.EventHandler(this.applyIsolTO_Click);
            // 
            // applyIsolTOSeparator
            // 
            this.applyIsolTOSeparator.Name = "applyIsolTOSeparator";
            this.applyIsolTOSeparator.Size = new System.Drawing.Size(175, 6);
            // 
            // manualAdapterRemovalSel
            // 
            this.manualAdapterRemovalSel.ActiveItem = false;
            this.manualAdapterRemovalSel.AutoSize = false;
            this.manualAdapterRemovalSel.HasAssociatedTable = false;
            this.manualAdapterRemovalSel.Name = "manualAdapterRemovalSel";
            this.manualAdapterRemovalSel.NeedRedraw = true;
            this.manualAdapterRemovalSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.manualAdapterRemovalSel.ParamLabel = "Perform Manual Adapter Removal";
            this.manualAdapterRemovalSel.RadioGroupName = null;
            this.manualAdapterRemovalSel.RadioSelected = false;
            this.manualAdapterRemovalSel.Rollover = false;
            this.manualAdapterRemovalSel.ShowChecked = false;
            this.manualAdapterRemovalSel.ShowHasSubMenu = false;
            this.manualAdapterRemovalSel.ShowRadio = true;
            this.manualAdapterRemovalSel.Size = new System.Drawing.Size(198, 58);
            this.manualAdapterRemovalSel.SubMenuName = null;
            this.manualAdapterRemovalSel.TableName = null;
            this.manualAdapterRemovalSel.Text = "Perform Manual Adapter Removal";
            this.manualAdapterRemovalSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.manualAdapterRemovalSel.Click += new System.EventHandler(this.manualAdapterRemovalSel_Click);
            // 
            // manualAdapterRemovalSelSeparator
            // 
            this.manualAdapterRemovalSelSeparator.Name = "manualAdapterRemovalSelSeparator";
            this.manualAdapterRemovalSelSeparator.Size = new System.Drawing.Size(175, 6);
            // 
            // calMergeSel
            // 
            this.calMergeSel.ActiveItem = false;
            this.calMergeSel.AutoSize = false;
            this.calMergeSel.HasAssociatedTable = false;
            this.calMergeSel.Name = "calMergeSel";
            this.calMergeSel.NeedRedraw = true;
            this.calMergeSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.calMergeSel.ParamLabel = "Cal Merge";
            this.calMergeSel.RadioGroupName = null;
            this.calMergeSel.RadioSelected = false;
            this.calMergeSel.Rollover = false;
            this.calMergeSel.ShowChecked = false;
            this.calMergeSel.ShowHasSubMenu = false;
            this.calMergeSel.ShowRadio = true;
            this.calMergeSel.Size = new System.Drawing.Size(198, 58);
            this.calMergeSel.SubMenuName = null;
            this.calMergeSel.TableName = null;
            this.calMergeSel.Text = "Cal Merge";
            this.calMergeSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.calMergeSel.Click += new System.EventHandler(this.calMergeSel_Click);
            // 
            // calMergeSelSeparator
            // 
            this.calMergeSelSeparator.Name = "calMergeSelSeparator";
            this.calMergeSelSeparator.Size = new System.Drawing.Size(175, 6);
            // 
            // ntwkExtractionSel
            // 
            this.ntwkExtractionSel.ActiveItem = false;
            this.ntwkExtractionSel.AutoSize = false;
            this.ntwkExtractionSel.HasAssociatedTable = false;
            this.ntwkExtractionSel.Name = "ntwkExtractionSel";
            this.ntwkExtractionSel.NeedRedraw = true;
            this.ntwkExtractionSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.ntwkExtractionSel.ParamLabel = "Network Extraction";
            this.ntwkExtractionSel.RadioGroupName = null;
            this.ntwkExtractionSel.RadioSelected = false;
            this.ntwkExtractionSel.Rollover = false;
            this.ntwkExtractionSel.ShowChecked = false;
            this.ntwkExtractionSel.ShowHasSubMenu = false;
            this.ntwkExtractionSel.ShowRadio = true;
            this.ntwkExtractionSel.Size = new System.Drawing.Size(198, 58);
            this.ntwkExtractionSel.SubMenuName = null;
            this.ntwkExtractionSel.TableName = null;
            this.ntwkExtractionSel.Text = "Network Extraction";
            this.ntwkExtractionSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.ntwkExtractionSel.Click += new System.EventHandler(this.ntwkExtractionSel_Click);
            // 
            // ntwkExtractionSelSeparator
            // 
            this.ntwkExtractionSelSeparator.Name = "ntwkExtractionSelSeparator";
            this.ntwkExtractionSelSeparator.Size = new System.Drawing.Size(175, 6);
            // 
            // displayCalStatusBlank
            // 
            this.displayCalStatusBlank.ActiveItem = false;
            this.displayCalStatusBlank.AutoSize = false;
            this.displayCalStatusBlank.HasAssociatedTable = false;
            this.displayCalStatusBlank.Name = "displayCalStatusBlank";
            this.displayCalStatusBlank.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.displayCalStatusBlank.ParamLabel = "";
            this.displayCalStatusBlank.RadioGroupName = null;
            this.displayCalStatusBlank.RadioSelected = false;
            this.displayCalStatusBlank.Rollover = false;
            this.displayCalStatusBlank.ShowChecked = false;
            this.displayCalStatusBlank.ShowHasSubMenu = false;
            this.displayCalStatusBlank.ShowRadio = true;
            this.displayCalStatusBlank.Size = new System.Drawing.Size(198, 58);
            this.displayCalStatusBlank.SubMenuName = null;
            this.displayCalStatusBlank.TableName = null;
            this.displayCalStatusBlank.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // hybridCalSel
            // 
            this.hybridCalSel.ActiveItem = false;
            this.hybridCalSel.AutoSize = false;
            this.hybridCalSel.HasAssociatedTable = false;
            this.hybridCalSel.Name = "hybridCalSel";
            this.hybridCalSel.NeedRedraw = true;
            this.hybridCalSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.hybridCalSel.ParamLabel = "Hybrid Cal";
            this.hybridCalSel.RadioGroupName = null;
            this.hybridCalSel.RadioSelected = false;
            this.hybridCalSel.Rollover = false;
            this.hybridCalSel.ShowChecked = false;
            this.hybridCalSel.ShowHasSubMenu = true;
            this.hybridCalSel.ShowRadio = true;
            this.hybridCalSel.Size = new System.Drawing.Size(198, 58);
            this.hybridCalSel.SubMenuName = "RFCalPerformHybridCalMenu";
            this.hybridCalSel.TableName = null;
            this.hybridCalSel.Text = "Hybrid Cal";
            this.hybridCalSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // hybridCalSelSeparator
            // 
            this.hybridCalSelSeparator.Name = "hybridCalSelSeparator";
            this.hybridCalSelSeparator.Size = new System.Drawing.Size(175, 6);
            // 
            // RFCalOptionsMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "RFCalOptionsMenu";
            this.Name = "RFCalOptionsMenu";
            this.Title = "Cal Options";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion Visual studio generated code

        #region MenuHandler overrides
        #region DisplayCalStatus
        /// <summary>
        /// DisplayCalStatus
        /// </summary>
        private bool DisplayCalStatus
        {
            get { return displayCalStatus; }
            // Selection1 is the item's "OFF" side and Selection2 its "ON" side, so true shows ON
            // and false shows OFF.
            set
            {
                displayCalStatus = value;
                if (displayCalStatus)
                    displayCalStatusTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                else
                    displayCalStatusTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }
        }


        #endregion DisplayCalStatus


        #region Interpolation
        /// <summary>
        /// InterpolationFlag
        /// </summary>
        private bool InterpolationFlag
        {
            get { return interpolationFlag; }
            set
            {
                // Same pattern as DisplayCalStatus: the field is stored first, then
                // calInterpolationTO is moved to ON for true or OFF for false.
                interpolationFlag = value;
                if (interpolationFlag)
                    calInterpolationTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                else
                    calInterpolationTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }

        }

        #endregion Interpolation


        #region IncludeIsolation
        /// <summary>
        /// IncludeIsolation
        /// </summary>
        private bool IncludeIsolation
        {
            get { return includeIsolation; }
            set
            {
                // Mirrors the value onto applyIsolTO; whether the item can be clicked is decided
                // separately by IsolationMeasured.
                includeIsolation = value;
                if (includeIsolation)
                    applyIsolTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                else
                    applyIsolTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }

        }
        #endregion IncludeIsolation
        /// <summary>
        /// Refreshes every local value from the calibrator and app, each through its setter so the
        /// items redraw, and then lets the base class refresh its own state.
        /// </summary>
        protected override void updateLocalVariables()
        {
            // SweepType goes first so the interpolation item's Enabled state is settled before its
            // ON/OFF value is set.
            this.SweepType = CurrentApp.SweepType;
            this.DisplayCalStatus = TrApp.RFCalibrator.DisplayCalStatus;
            this.IncludeIsolation = TrApp.RFCalibrator.IncludeIsolation;
            this.InterpolationFlag = TrApp.RFCalibrator.Interpolation;
            this.IsolationMeasured = TrApp.RFCalibrator.IsolationMeasured;
            // AllowFlexibleCalTurnOn must precede FlexCalInputMethod: its setter writes the raw
            // enum name (for example "FullTerm"), and the following FlexCalInputMethod call
            // replaces that with updateCalType's text ("Full Term"). Reversing the two would leave
            // the raw name showing.
            this.AllowFlexibleCalTurnOn = TrApp.RFCalibrator.FlexibleCal.AllowToBeTurnOn;
            this.FlexCalIsOn = TrApp.RFCalibrator.FlexibleCal.FlexCalIsOn;
            this.FlexCalInputMethod = TrApp.RFCalibrator.FlexibleCal.InputMethod;
            base.updateLocalVariables();
        }
        #endregion MenuHandler overrides

        #region properties
        #region GUI properties

        /// <summary>
        /// Changes only whether the interpolation toggle can be clicked; it does not change the
        /// interpolation value itself.
        /// </summary>
        private MTEnum.SweepTypeEnum SweepType
        {
            get { return sweepType; }
            set
            {
                sweepType = value;
                if (sweepType == MTEnum.SweepTypeEnum.Discrete)
                    calInterpolationTO.Enabled = false;
                else
                    calInterpolationTO.Enabled = true;
            }
        }

        private bool FlexCalIsOn
        {
            get { return flexCalIsOn; }
            set
            {
                flexCalIsOn = value;
                // true shows ON on flexibleCalTO and false shows OFF.
                if (flexCalIsOn)
                    flexibleCalTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                else
                    flexibleCalTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }
        }

        private MTEnum.FlexCalMethodEnum FlexCalInputMethod
        {
            get { return flexCalInputMethod; }
            set
            {
                // Every assignment, even of an unchanged value, reruns updateCalType so the setup
                // item's text follows both the method and the permission flag.
                flexCalInputMethod = value;
                updateCalType();
            }
        }

        /// <summary>
        /// Reads the AllowFlexibleCalTurnOn field, so that flag must be current before this runs.
        /// When it is false the text is "Not Available"; otherwise each of the three known methods
        /// maps to a label, and any other enum value leaves the previous text in place.
        /// </summary>
        private void updateCalType()
        {
            if (!AllowFlexibleCalTurnOn)
                flexibleCalSetup.Selection = "Not Available";
            else
            {
                switch (flexCalInputMethod)
                {
                    case AC_MiddleTierPublic.MTEnum.FlexCalMethodEnum.CoarseCorrection:
                        flexibleCalSetup.Selection = "Customize Cal";
                        break;
                    case AC_MiddleTierPublic.MTEnum.FlexCalMethodEnum.FullTerm:
                        flexibleCalSetup.Selection = "Full Term";
                        break;
                    case AC_MiddleTierPublic.MTEnum.FlexCalMethodEnum.ReflectionOnly:
                        flexibleCalSetup.Selection = "Reflection Only";
                        break;
                }
            }
        }

        private bool AllowFlexibleCalTurnOn
        {
            get { return allowFlexibleCalTurnOn; }
            set
            {
                allowFlexibleCalTurnOn = value;
                // Enables the flexible-cal toggle and fills the setup text straight from the
                // calibrator with ToString, not the friendly names from updateCalType, so FullTerm
                // shows as "FullTerm" until FlexCalInputMethod is next set.
                if (allowFlexibleCalTurnOn)
                {
                    flexibleCalTO.Enabled = true;
                    flexibleCalSetup.Selection = TrApp.RFCalibrator.FlexibleCal.InputMethod.ToString();
                }
                else
                {
                    flexibleCalTO.Enabled = false;
                    flexibleCalSetup.Selection = "Not Available";
                }
            }
        }

        private bool IsolationMeasured
        {
            get { return isolationMeasured; }
            // applyIsolTO is clickable only when isolation has been measured; its ON/OFF display
            // is kept as it was.
            set
            {
                isolationMeasured = value;
                if (!isolationMeasured)
                {
                    applyIsolTO.Enabled = false;
                }
                else
                {
                    applyIsolTO.Enabled = true;
                }

            }
        }
        #endregion GUI properties
        #endregion properties

        #region Events
        #region Subscribers
        /// <summary>
        /// The base class subscribes or unsubscribes first, then this menu's eight handlers follow.
        /// After subscribing, updateLocalVariables picks up any values that changed while the menu
        /// was not listening.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                TrApp.RFCalibrator.CalInterpolationEvent +=
                    new System.EventHandler<ThreeParamEventArgs<bool>>(RFCalibrator_CalInterpolationEvent);
                TrApp.RFCalibrator.DisplayCalStatusEvent +=
                    new System.EventHandler<ThreeParamEventArgs<bool>>(RFCalibrator_DisplayCalStatusEvent);
                TrApp.RFCalibrator.IncludeIsolationEvent +=
                    new System.EventHandler<ThreeParamEventArgs<bool>>(RFCalibrator_IncludeIsolationEvent);
                TrApp.RFCalibrator.IsolationMeasuredChangeEvent +=
                    new System.EventHandler<ThreeParamEventArgs<bool>>(RFCalibrator_IsolationMeasuredChangeEvent);
                CurrentApp.SweepTypeChangeEvent +=
                    new System.EventHandler<ThreeParamEventArgs<MTEnum.SweepTypeEnum>>(CurrentApp_SweepTypeChangeEvent);
                TrApp.RFCalibrator.FlexibleCal.InputMethodChangedEvent +=
                    new System.EventHandler<ThreeParamEventArgs<MTEnum.FlexCalMethodEnum>>(FlexibleCal_InputMethodChangedEvent);
                TrApp.RFCalibrator.FlexibleCal.IsOnChangedEvent +=
                    new System.EventHandler<ThreeParamEventArgs<bool>>(FlexibleCal_IsOnChangedEvent);
                TrApp.RFCalibrator.FlexibleCal.AllowToBeTurnedOnChangeEvent +=
                    new System.EventHandler<ThreeParamEventArgs<bool>>(FlexibleCal_AllowToBeTurnedOnChangeEvent);
                updateLocalVariables();
            }
            else
            {
                // Removal with a new delegate instance works because C# delegate equality compares
                // target and method, so each handler added above is detached.
                TrApp.RFCalibrator.CalInterpolationEvent -=
                    new System.EventHandler<ThreeParamEventArgs<bool>>(RFCalibrator_CalInterpolationEvent);
                TrApp.RFCalibrator.DisplayCalStatusEvent -=
                    new System.EventHandler<ThreeParamEventArgs<bool>>(RFCalibrator_DisplayCalStatusEvent);
                TrApp.RFCalibrator.IncludeIsolationEvent -=
                    new System.EventHandler<ThreeParamEventArgs<bool>>(RFCalibrator_IncludeIsolationEvent);
                TrApp.RFCalibrator.IsolationMeasuredChangeEvent -=
                    new System.EventHandler<ThreeParamEventArgs<bool>>(RFCalibrator_IsolationMeasuredChangeEvent);
                CurrentApp.SweepTypeChangeEvent -=
                    new System.EventHandler<ThreeParamEventArgs<MTEnum.SweepTypeEnum>>(CurrentApp_SweepTypeChangeEvent);
                TrApp.RFCalibrator.FlexibleCal.InputMethodChangedEvent -=
                    new System.EventHandler<ThreeParamEventArgs<MTEnum.FlexCalMethodEnum>>(FlexibleCal_InputMethodChangedEvent);
                TrApp.RFCalibrator.FlexibleCal.IsOnChangedEvent -=
                    new System.EventHandler<ThreeParamEventArgs<bool>>(FlexibleCal_IsOnChangedEvent);
                TrApp.RFCalibrator.FlexibleCal.AllowToBeTurnedOnChangeEvent -=
                    new System.EventHandler<ThreeParamEventArgs<bool>>(FlexibleCal_AllowToBeTurnedOnChangeEvent);
            }
        }

        /// <summary>
        /// Besides updating the enabled state, this re-reads Interpolation from the calibrator
        /// instead of waiting for CalInterpolationEvent.
        /// </summary>
        private void CurrentApp_SweepTypeChangeEvent(object sender, ThreeParamEventArgs<MTEnum.SweepTypeEnum> e)
        {
            SweepType = e.ParamValue;
            InterpolationFlag = TrApp.RFCalibrator.Interpolation;
        }

        /// <summary>
        /// This and the handlers below each pass the event's ParamValue into the matching setter,
        /// so the item updates exactly as it does during a full refresh.
        /// </summary>
        private void FlexibleCal_InputMethodChangedEvent(object sender, ThreeParamEventArgs<MTEnum.FlexCalMethodEnum> e)
        {
            FlexCalInputMethod = e.ParamValue;
        }

        private void FlexibleCal_IsOnChangedEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            FlexCalIsOn = e.ParamValue;
        }

        private void FlexibleCal_AllowToBeTurnedOnChangeEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            AllowFlexibleCalTurnOn = e.ParamValue;
        }

        private void RFCalibrator_IsolationMeasuredChangeEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            IsolationMeasured = e.ParamValue;
        }



        private void RFCalibrator_IncludeIsolationEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            IncludeIsolation = e.ParamValue;
        }

        private void RFCalibrator_DisplayCalStatusEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            DisplayCalStatus = e.ParamValue;
        }

        private void RFCalibrator_CalInterpolationEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            InterpolationFlag = e.ParamValue;
        }

        #endregion Subscribers

        #endregion Events

        #region Menu Event Handlers

        private void flexibleCalSetup_Click(object sender, System.EventArgs e)
        {
            // Each selection item switches the table dialog area to a dialog named by a string; a
            // misspelt name is not checked here.
            TableDialogController.ChangeDialog("FlexibleCalDlgMP");
        }


        private void manualAdapterRemovalSel_Click(object sender, System.EventArgs e)
        {
            TableDialogController.ChangeDialog("ManualAdapterRemovalDlg");
        }

        private void calMergeSel_Click(object sender, System.EventArgs e)
        {
            TableDialogController.ChangeDialog("CalMergeDlg");
        }


        private void ntwkExtractionSel_Click(object sender, System.EventArgs e)
        {
            // Picks between two network-extraction dialogs based on whether the external ports
            // test set is on in the system configuration.
            if (SystemControl.Configuration.IsExternalPortsTestSetOn)
            {
                TableDialogController.ChangeDialog("NetworkExtractionMainDlg");
            }
            else
            {
                TableDialogController.ChangeDialog("NetworkExtraction2PMainDlg");
            }
        }

        private void hybridCalSel_Click(object sender, System.EventArgs e)
        {
        }

        #endregion Menu Event Handlers



        #region Toggle Event Handlers
        /// <summary>
        /// Event handler for the Interpolation Toggle Menu Itme
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void calInterpolationTO_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Reads the clicked item's current ToggleValue: Selection1 (OFF) writes false to
                // the calibrator, and any other value writes true. A sender that is not a
                // ToggleRMenuItem throws here and lands in the catch.
                GUIEnum.ToggleSel activeP = ((ToggleRMenuItem)sender).ToggleValue;

                if (activeP == GUIEnum.ToggleSel.Selection1)
                    TrApp.RFCalibrator.Interpolation = false;
                else
                    TrApp.RFCalibrator.Interpolation = true;
            }
            catch (Exception ex)
            {
                // Errors are only printed to the console; nothing is rolled back, and the local
                // field is left as it was.
                Console.WriteLine(ex.Message);
            }
            finally
            {
                // Inside finally, so SendCommit is set whether or not the calibrator write threw.
                this.SendCommit = true;
            }
        }

        private void flexibleCalTO_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Same pattern as the interpolation handler, but it writes FlexCalIsOn on the
                // calibrator's FlexibleCal object; the menu's own flexCalIsOn field changes only
                // when IsOnChangedEvent arrives.
                GUIEnum.ToggleSel activeP = ((ToggleRMenuItem)sender).ToggleValue;

                if (activeP == GUIEnum.ToggleSel.Selection1)
                    TrApp.RFCalibrator.FlexibleCal.FlexCalIsOn = false;
                else
                    TrApp.RFCalibrator.FlexibleCal.FlexCalIsOn = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                this.SendCommit = true;
            }
        }


        #endregion Toggle Event Handlers

        #region ToggleHandler
        /// <summary>
        /// Event handler for the Apply Isolation Toggle Menu Item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void applyIsolTO_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Selection1 (OFF) turns isolation off in the calibrator, and any other value
                // turns it on. This item is enabled only when IsolationMeasured is true.
                GUIEnum.ToggleSel activeP = ((ToggleRMenuItem)sender).ToggleValue;

                if (activeP == GUIEnum.ToggleSel.Selection1)
                    TrApp.RFCalibrator.IncludeIsolation = false;
                else
                    TrApp.RFCalibrator.IncludeIsolation = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                // As in the other toggle handlers, SendCommit is set even after a failed write.
                this.SendCommit = true;
            }
        }


        #endregion ToggleHandler


    }
}
