/*
 * Builds the Cal Options menu and keeps its toggles, selection items and numeric field in step
 * with TrApp.RFCalibrator, its FlexibleCal object and the sweep type of CurrentApp. State flows
 * both ways: calibrator change events reach handlers that assign private properties, and each
 * setter stores a backing field and repaints the matching menu item. In the other direction,
 * clicks on the items write the new value back to the calibrator and then set SendCommit.
 * SubscribeEvents(true) hooks every calibrator and sweep-type handler and then calls
 * updateLocalVariables, which pulls all current values at once so the menu starts in sync;
 * SubscribeEvents(false) removes the same handlers. Two toggles, Display Cal Data and Sec. Match
 * Correction, use reversed polarity (Selection1 means ON), so their setters and click handlers
 * invert the mapping the other toggles use.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using BrireZo;
using AC_MiddleTier;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using SolriFen.Events;
using GUIEnum = SolriFen.GUIEnum;

namespace SolriFen.MenuComponents
{
    /// <summary>
    /// The menu page for calibration options; rMenuStrip, menuTitleStrip, menuReturnStrip1 and
    /// scrollablePanel1 are reached through this but declared outside this class, so they come from
    /// the base menu.
    /// </summary>
    public class RFCalOptionsMenu : BaseRFCal
    {
        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and Dispose skips it
        /// unless other code fills it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        //controls
        private ToggleRMenuItem flexibleCalTO;
        /// <summary>
        /// Plain separators follow most items to space them out, while GroupSeparator items draw a
        /// coloured line between groups of related items.
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator flexibleCalTOSeparator;
        /// <summary>
        /// Shows the flexible cal input method as text, or "Not Available" when flexible cal may
        /// not be turned on; clicking it opens the flexible cal dialog.
        /// </summary>
        private SelectionRMenuItem flexibleCalSetup;
        private GroupSeparator flexibleCalGrpSeparator;
        private ToggleRMenuItem calInterpolationTO;
        private System.Windows.Forms.ToolStripSeparator calInterpolationTOSeparator;
        private ToggleRMenuItem displayCalStatusTO;
        private System.Windows.Forms.ToolStripSeparator displayCalStatusTOSeparator;
        private ToggleRMenuItem applyIsolTO;
        private System.Windows.Forms.ToolStripSeparator applyIsolTOSeparator;
        private ToggleRMenuItem displayCalDataTO;
        /// <summary>
        /// Blue italic note shown under its toggle; the constructor replaces its designer text with
        /// a two-line version.
        /// </summary>
        private MenuLabel displayCalDataLabel;
        private System.Windows.Forms.ToolStripSeparator displayCalDataTOSeparator;
        private ToggleRMenuItem updateOnRevSweepTO;
        private MenuLabel updateOnRevSweepLabel;
        private System.Windows.Forms.ToolStripSeparator updateOnRevSweepSeparator;
        /// <summary>
        /// Reversed-polarity toggle: ToggleSel1 is "ON", so Selection1 means secondary match
        /// correction is enabled.
        /// </summary>
        private ToggleRMenuItem secondaryMatchTO;
        /// <summary>
        /// Note under the secondary match items; the constructor overwrites the designer text with
        /// a different two-line rule.
        /// </summary>
        private MenuLabel secondaryMatchLO;
        private System.Windows.Forms.ToolStripSeparator secondaryMatchTOSeparator;
        /// <summary>
        /// Numeric entry for the secondary match K value; it has no backing field, so its value is
        /// set straight from the calibrator and written straight back on change.
        /// </summary>
        private NumericRMenuItem SMCKValuePE;
        private GroupSeparator SMCGroupSeparator;
        private MenuLabel smcLabel;
        private System.Windows.Forms.ToolStripSeparator SMCLabelSeparator;
        /// <summary>
        /// Shows the secondary match setup type as text; it has no click handler here and opens the
        /// submenu named in the designer.
        /// </summary>
        private SelectionRMenuItem SMCSetupTypeSel;
        private GroupSeparator SMCGroupSeparator2;
        
        //vars
        private bool displayCalStatus = false;
        /// <summary>
        /// Backing field for InterpolationFlag; the property setter keeps calInterpolationTO in
        /// step with it.
        /// </summary>
        private bool interpolationFlag = false;
        /// <summary>
        /// Backing field for IncludeIsolation, mirrored on applyIsolTO.
        /// </summary>
        private bool includeIsolation = false;
        /// <summary>
        /// Backing field for IsolationMeasured; when false, applyIsolTO is disabled, so isolation
        /// cannot be applied before it has been measured.
        /// </summary>
        private bool isolationMeasured = false;
        /// <summary>
        /// Backing field for AllowFlexibleCalTurnOn; updateCalType reads it through the property to
        /// decide between "Not Available" and a method name.
        /// </summary>
        private bool allowFlexibleCalTurnOn = false;
        /// <summary>
        /// Read directly by updateCalType, so it must be stored before that method runs, as the
        /// FlexCalInputMethod setter does.
        /// </summary>
        private MTEnum.FlexCalMethodEnum flexCalInputMethod = MTEnum.FlexCalMethodEnum.CUSTOMIZECAL;
        /// <summary>
        /// Backing field for FlexCalIsOn, mirrored on flexibleCalTO.
        /// </summary>
        private bool flexCalIsOn = false;
        /// <summary>
        /// Also read by updateLocalVariables when it decides whether the interpolation toggle is
        /// enabled.
        /// </summary>
        private MTEnum.SweepTypeEnum sweepType = MTEnum.SweepTypeEnum.SWEPT_LINEAR_FREQ;
        /// <summary>
        /// Backing field for DispCalData; its toggle is reversed, so true maps to Selection1.
        /// </summary>
        private bool dispCalData = false;
        /// <summary>
        /// Backing field for UpdateOnRevSweep, mirrored on updateOnRevSweepTO.
        /// </summary>
        private bool updateOnRevSweep = false;
        /// <summary>
        /// Backing field for IsSecondaryMatchCorrectionEnabled; its toggle is reversed, so true
        /// maps to Selection1.
        /// </summary>
        private bool isSecondaryMatchCorrectionEnabled = false;
        /// <summary>
        /// Backing field for the public SMCSetupType property, shown as text on SMCSetupTypeSel.
        /// </summary>
        private MTEnum.SMCSetupType smcSetupType = MTEnum.SMCSetupType.Normal;
        
        /// <summary>
        /// Builds the controls, hides the display cal status toggle and sets the wrapped label
        /// text. Calibrator state is not read here; it arrives later through SubscribeEvents and
        /// updateLocalVariables.
        /// </summary>
        public RFCalOptionsMenu()
        {
            // Must run first, because every line after it touches controls that
            // InitializeComponent creates.
            InitializeComponent();
            //since the display cal data flag has a dependency
            //on maintaining safety and functionality for higher
            //level users all together this functionality is turned off
            displayCalStatusTO.Enabled = false;
            // The toggle stays hidden even though DisplayCalStatus still updates its ToggleValue,
            // so the value is tracked but never shown.
            displayCalStatusTO.Visible = false;
            // The separator is hidden with its toggle so no blank gap is left in the strip.
            displayCalStatusTOSeparator.Visible = false;
            // Only a starting state; SweepType and updateLocalVariables later disable this toggle
            // for CW time sweeps or pulsed non-PIP channels.
            calInterpolationTO.Enabled = true;
            // Stays enabled so the dialog can be opened even while its text reads "Not Available".
            flexibleCalSetup.Enabled = true;

            //set UI labels
            displayCalDataLabel.ParamLabel = " Displays cal data" + System.Environment.NewLine + "during cal";
            // Splitting the note with NewLine makes it wrap over two lines in the 42-pixel-high
            // label.
            updateOnRevSweepLabel.ParamLabel = "Applies only to" + System.Environment.NewLine + "full 2 port cals";
            updateOnRevSweepTO.ParamLabel = "Update On Rev. Sweep";
            // This replaces the designer text "Applies only to full 2 port cals" with the
            // reflect-only rule.
            secondaryMatchLO.ParamLabel = "Applies only to " + System.Environment.NewLine + "Non-(Reflect Only) cals";

            // Called once at construction, so changing the DebugUI setting later does not show or
            // hide the K value field until a new menu is built.
            SettingsSMCKValueVisible();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Follows the usual dispose pattern: managed parts are released only when disposing is
            // true, and the base class is always asked to clean up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer layout. The order in AddRange sets the top-to-bottom order: the flexible cal
        /// group, interpolation, the hidden cal status toggle, isolation, the secondary match
        /// group, display cal data, and update on reverse sweep. Layout is suspended while the
        /// items are configured and resumed at the end. Every toggle starts on Selection1, which is
        /// OFF for most of them but ON for the two reversed toggles until updateLocalVariables sets
        /// the real values.
        /// </summary>
        private void InitializeComponent()
        {
            this.flexibleCalTO = new ToggleRMenuItem();
            this.flexibleCalTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.flexibleCalSetup = new SelectionRMenuItem();
            this.flexibleCalGrpSeparator = new GroupSeparator();
            this.calInterpolationTO = new ToggleRMenuItem();
            this.calInterpolationTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.displayCalStatusTO = new ToggleRMenuItem();
            this.displayCalStatusTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.applyIsolTO = new ToggleRMenuItem();
            this.applyIsolTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.displayCalDataTO = new ToggleRMenuItem();
            this.displayCalDataLabel = new MenuLabel();
            this.displayCalDataTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.updateOnRevSweepTO = new ToggleRMenuItem();
            this.updateOnRevSweepLabel = new MenuLabel();
            this.updateOnRevSweepSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.secondaryMatchTO = new ToggleRMenuItem();
            this.secondaryMatchTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.secondaryMatchLO = new MenuLabel();
            this.SMCKValuePE = new NumericRMenuItem();
            this.smcLabel = new MenuLabel();
            this.SMCGroupSeparator = new GroupSeparator();
            this.SMCLabelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.SMCSetupTypeSel = new SelectionRMenuItem();
            this.SMCGroupSeparator2 = new GroupSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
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
            this.displayCalStatusTOSeparator,
            this.applyIsolTO,
            this.applyIsolTOSeparator,
            this.SMCGroupSeparator,
            this.smcLabel,
            this.secondaryMatchLO,
            this.SMCLabelSeparator,
            this.SMCKValuePE,
            this.secondaryMatchTO,
            this.secondaryMatchTOSeparator,
            this.SMCSetupTypeSel,
            this.SMCGroupSeparator2,
            this.displayCalDataTO,
            this.displayCalDataLabel,
            this.displayCalDataTOSeparator,
            this.updateOnRevSweepTO,
            this.updateOnRevSweepLabel,
            this.updateOnRevSweepSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(177, 835);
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
            this.flexibleCalTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.flexibleCalTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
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
            this.calInterpolationTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.calInterpolationTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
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
            this.displayCalStatusTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.displayCalStatusTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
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
            this.applyIsolTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.applyIsolTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            this.applyIsolTO.Click += new System.EventHandler(this.applyIsolTO_Click);
            // 
            // applyIsolTOSeparator
            // 
            this.applyIsolTOSeparator.Name = "applyIsolTOSeparator";
            this.applyIsolTOSeparator.Size = new System.Drawing.Size(175, 6);
            // 
            // displayCalDataTO
            // 
            this.displayCalDataTO.ActiveItem = false;
            this.displayCalDataTO.AutoSize = false;
            this.displayCalDataTO.HasAssociatedTable = false;
            this.displayCalDataTO.Name = "displayCalDataTO";
            this.displayCalDataTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.displayCalDataTO.ParamLabel = "Display Cal Data";
            this.displayCalDataTO.RadioGroupName = null;
            this.displayCalDataTO.RadioSelected = false;
            this.displayCalDataTO.Rollover = false;
            this.displayCalDataTO.ShowChecked = false;
            this.displayCalDataTO.ShowHasSubMenu = false;
            this.displayCalDataTO.ShowRadio = true;
            this.displayCalDataTO.Size = new System.Drawing.Size(198, 58);
            this.displayCalDataTO.SubMenuName = null;
            this.displayCalDataTO.TableName = null;
            this.displayCalDataTO.Text = "Display Cal Data";
            this.displayCalDataTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.displayCalDataTO.ToggleSel1 = "ON";
            this.displayCalDataTO.ToggleSel2 = "OFF";
            this.displayCalDataTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.displayCalDataTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            this.displayCalDataTO.Click += new System.EventHandler(this.displayCalDataTO_Click);
            // 
            // displayCalDataLabel
            // 
            this.displayCalDataLabel.AutoSize = false;
            this.displayCalDataLabel.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.displayCalDataLabel.ForeColor = System.Drawing.Color.Blue;
            this.displayCalDataLabel.Name = "displayCalDataLabel";
            this.displayCalDataLabel.ParamLabel = " Displays cal data during cal";
            this.displayCalDataLabel.Size = new System.Drawing.Size(198, 42);
            // 
            // displayCalDataTOSeparator
            // 
            this.displayCalDataTOSeparator.Name = "displayCalDataTOSeparator";
            this.displayCalDataTOSeparator.Size = new System.Drawing.Size(175, 6);
            // 
            // updateOnRevSweepTO
            // 
            this.updateOnRevSweepTO.ActiveItem = false;
            this.updateOnRevSweepTO.AutoSize = false;
            this.updateOnRevSweepTO.HasAssociatedTable = false;
            this.updateOnRevSweepTO.Name = "updateOnRevSweepTO";
            this.updateOnRevSweepTO.NeedRedraw = true;
            this.updateOnRevSweepTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.updateOnRevSweepTO.ParamLabel = "Update On Rev. Sweep";
            this.updateOnRevSweepTO.RadioGroupName = null;
            this.updateOnRevSweepTO.RadioSelected = false;
            this.updateOnRevSweepTO.Rollover = false;
            this.updateOnRevSweepTO.ShowChecked = false;
            this.updateOnRevSweepTO.ShowHasSubMenu = false;
            this.updateOnRevSweepTO.ShowRadio = true;
            this.updateOnRevSweepTO.Size = new System.Drawing.Size(198, 58);
            this.updateOnRevSweepTO.SubMenuName = null;
            this.updateOnRevSweepTO.TableName = null;
            this.updateOnRevSweepTO.Text = "Update On Rev. Sweep";
            this.updateOnRevSweepTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.updateOnRevSweepTO.ToggleSel1 = "OFF";
            this.updateOnRevSweepTO.ToggleSel2 = "ON";
            this.updateOnRevSweepTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.updateOnRevSweepTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            this.updateOnRevSweepTO.ToolTipText = "When On, data display will update only on reverse sweep.";
            this.updateOnRevSweepTO.Click += new System.EventHandler(this.updateOnRevSweepTO_Click);
            // 
            // updateOnRevSweepLabel
            // 
            this.updateOnRevSweepLabel.AutoSize = false;
            this.updateOnRevSweepLabel.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.updateOnRevSweepLabel.ForeColor = System.Drawing.Color.Blue;
            this.updateOnRevSweepLabel.Name = "updateOnRevSweepLabel";
            this.updateOnRevSweepLabel.ParamLabel = "Applies only to full 2 port cals";
            this.updateOnRevSweepLabel.Size = new System.Drawing.Size(198, 42);
            // 
            // updateOnRevSweepSeparator
            // 
            this.updateOnRevSweepSeparator.Name = "updateOnRevSweepSeparator";
            this.updateOnRevSweepSeparator.Size = new System.Drawing.Size(175, 6);
            // 
            // secondaryMatchTO
            // 
            this.secondaryMatchTO.ActiveItem = false;
            this.secondaryMatchTO.AutoSize = false;
            this.secondaryMatchTO.HasAssociatedTable = false;
            this.secondaryMatchTO.Name = "secondaryMatchTO";
            this.secondaryMatchTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.secondaryMatchTO.ParamLabel = "Sec. Match Correction";
            this.secondaryMatchTO.RadioGroupName = null;
            this.secondaryMatchTO.RadioSelected = false;
            this.secondaryMatchTO.Rollover = false;
            this.secondaryMatchTO.ShowChecked = false;
            this.secondaryMatchTO.ShowHasSubMenu = false;
            this.secondaryMatchTO.ShowRadio = true;
            this.secondaryMatchTO.Size = new System.Drawing.Size(198, 58);
            this.secondaryMatchTO.SubMenuName = null;
            this.secondaryMatchTO.TableName = null;
            this.secondaryMatchTO.Text = "Sec. Match Correction";
            this.secondaryMatchTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.secondaryMatchTO.ToggleSel1 = "ON";
            this.secondaryMatchTO.ToggleSel2 = "OFF";
            this.secondaryMatchTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.secondaryMatchTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            this.secondaryMatchTO.Click += new System.EventHandler(this.secondaryMatchTO_Click);
            // 
            // secondaryMatchTOSeparator
            // 
            this.secondaryMatchTOSeparator.Name = "secondaryMatchTOSeparator";
            this.secondaryMatchTOSeparator.Size = new System.Drawing.Size(175, 6);
            // 
            // secondaryMatchLO
            // 
            this.secondaryMatchLO.AutoSize = false;
            this.secondaryMatchLO.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.secondaryMatchLO.ForeColor = System.Drawing.Color.Blue;
            this.secondaryMatchLO.Name = "secondaryMatchLO";
            this.secondaryMatchLO.ParamLabel = "Applies only to full 2 port cals";
            this.secondaryMatchLO.Size = new System.Drawing.Size(198, 42);
            this.secondaryMatchLO.Text = "Applies only to full 2 port cals";
            // 
            // SMCKValuePE
            // 
            this.SMCKValuePE.ActiveItem = false;
            this.SMCKValuePE.AutoSize = false;
            this.SMCKValuePE.DecimalPlaces = 3;
            this.SMCKValuePE.DecimalPlacesStr = "N3";
            this.SMCKValuePE.DielectricVal = 1.000649D;
            this.SMCKValuePE.DNumericVal = 0D;
            this.SMCKValuePE.HasAssociatedTable = false;
            this.SMCKValuePE.LabelTrailingString = "";
            this.SMCKValuePE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.SMCKValuePE.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
            this.SMCKValuePE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.SMCKValuePE.Name = "SMCKValuePE";
            this.SMCKValuePE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SMCKValuePE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.SMCKValuePE.ParamLabel = "SMC K Value";
            this.SMCKValuePE.ParamLabelVal = null;
            this.SMCKValuePE.PreceedingString = "";
            this.SMCKValuePE.RadioGroupName = null;
            this.SMCKValuePE.RadioSelected = false;
            this.SMCKValuePE.Rollover = false;
            this.SMCKValuePE.ShowChecked = false;
            this.SMCKValuePE.ShowHasSubMenu = false;
            this.SMCKValuePE.ShowRadio = true;
            this.SMCKValuePE.Size = new System.Drawing.Size(198, 58);
            this.SMCKValuePE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.SMCKValuePE.SubMenuName = null;
            this.SMCKValuePE.TableName = null;
            this.SMCKValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
            this.SMCKValuePE.TerminatorType = Terminator.TerminatorType.NONE;
            this.SMCKValuePE.Text = "SMC K Value";
            this.SMCKValuePE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.SMCKValuePE.TrailingString = "";
            this.SMCKValuePE.Visible = false;
            this.SMCKValuePE.NumericValueChanged += new System.EventHandler(this.SMCKValuePE_NumericValueChanged);
            // 
            // smcLabel
            // 
            this.smcLabel.AutoSize = false;
            this.smcLabel.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.smcLabel.ForeColor = System.Drawing.Color.Blue;
            this.smcLabel.Name = "smcLabel";
            this.smcLabel.ParamLabel = "--Sec. Match--";
            this.smcLabel.Size = new System.Drawing.Size(196, 19);
            this.smcLabel.Text = "--Sec. Match--";
            // 
            // SMCGroupSeparator
            // 
            this.SMCGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.SMCGroupSeparator.Name = "SMCGroupSeparator";
            this.SMCGroupSeparator.Size = new System.Drawing.Size(175, 6);
            // 
            // SMCLabelSeparator
            // 
            this.SMCLabelSeparator.Name = "SMCLabelSeparator";
            this.SMCLabelSeparator.Size = new System.Drawing.Size(175, 6);
            // 
            // SMCSetupTypeSel
            // 
            this.SMCSetupTypeSel.ActiveItem = false;
            this.SMCSetupTypeSel.AutoSize = false;
            this.SMCSetupTypeSel.HasAssociatedTable = false;
            this.SMCSetupTypeSel.Name = "SMCSetupTypeSel";
            this.SMCSetupTypeSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.SMCSetupTypeSel.ParamLabel = "Setup Type";
            this.SMCSetupTypeSel.RadioGroupName = null;
            this.SMCSetupTypeSel.RadioSelected = false;
            this.SMCSetupTypeSel.Rollover = false;
            this.SMCSetupTypeSel.Selection = "Normal";
            this.SMCSetupTypeSel.ShowChecked = false;
            this.SMCSetupTypeSel.ShowHasSubMenu = true;
            this.SMCSetupTypeSel.ShowRadio = true;
            this.SMCSetupTypeSel.Size = new System.Drawing.Size(198, 58);
            this.SMCSetupTypeSel.SubMenuName = "SMCSetupTypeMenu";
            this.SMCSetupTypeSel.TableName = null;
            this.SMCSetupTypeSel.Text = "Setup Type";
            this.SMCSetupTypeSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // SMCGroupSeparator2
            // 
            this.SMCGroupSeparator2.LineColor = System.Drawing.SystemColors.WindowFrame;
            this.SMCGroupSeparator2.Name = "SMCGroupSeparator2";
            this.SMCGroupSeparator2.Size = new System.Drawing.Size(175, 6);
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

        /// <summary>
        /// Property used to see when calibration display is allowed
        /// </summary>
        private bool DisplayCalStatus
        {
            get { return displayCalStatus; }
            set
            {
                // The field is stored before the toggle is repainted; Selection2 is the ON side of
                // this OFF/ON toggle.
                displayCalStatus = value;

                //turn on if display calibration is on
                if (displayCalStatus)
                    displayCalStatusTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection2;
                else
                    displayCalStatusTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            }
        }

        /// <summary>
        /// Property used to see when to do the interpolation during calibration
        /// </summary>
        private bool InterpolationFlag
        {
            get { return interpolationFlag; }
            set
            {
                // Assigned by the calibrator event, by the sweep-type handler and by
                // updateLocalVariables; it only repaints the toggle and does not write back to the
                // calibrator.
                interpolationFlag = value;

                //turn on if interpolation is on
                if (interpolationFlag)
                {
                    calInterpolationTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection2;
                }
                else
                {
                    calInterpolationTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
                }
            }
        }

        /// <summary>
        /// Property used to see when isolation is measured during full 2 port calibration
        /// </summary>
        private bool IncludeIsolation
        {
            get { return includeIsolation; }
            set
            {
                // Repaints applyIsolTO only; whether the toggle can be clicked is governed
                // separately by IsolationMeasured.
                includeIsolation = value;

                //turn on if isolation is included
                if (includeIsolation)
                    applyIsolTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection2;
                else
                    applyIsolTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            }
        }

        /// <summary>
        /// Property used to see when isolation measured is allowed
        /// </summary>
        private bool IsolationMeasured
        {
            get { return isolationMeasured; }
            set
            {
                // This sets only Enabled and leaves the ON/OFF value to IncludeIsolation, so a
                // disabled toggle can still show ON.
                isolationMeasured = value;

                //If isolation has not been measured this cannot be turned on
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

        /// <summary>
        /// Property to see if we allow the flexible cal to be turned on at this time
        /// </summary>
        private bool AllowFlexibleCalTurnOn
        {
            get { return allowFlexibleCalTurnOn; }
            set
            {
                // Stored before the branch because updateCalType reads this flag back through the
                // property.
                allowFlexibleCalTurnOn = value;

                //If allowed then turn on the lable selection
                if (allowFlexibleCalTurnOn)
                {
                    flexibleCalTO.Enabled = true;
                    // Sets the raw enum name here; updateLocalVariables assigns FlexCalInputMethod
                    // afterwards, and updateCalType then replaces this with a readable label such
                    // as "Full Term".
                    flexibleCalSetup.Selection = TrApp.RFCalibrator.FlexibleCal.InputMethod.ToString();
                }
                else
                {
                    flexibleCalTO.Enabled = false;
                    flexibleCalSetup.Selection = "Not Available";
                }
            }
        }

        /// <summary>
        /// Property to see if the flexible cal is turned on or off
        /// </summary>
        private bool FlexCalIsOn
        {
            get { return flexCalIsOn; }
            set
            {
                // Repaints flexibleCalTO only; whether it can be clicked depends on
                // AllowFlexibleCalTurnOn.
                flexCalIsOn = value;

                //turn on if flexible cal is on
                if (flexCalIsOn)
                    flexibleCalTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection2;
                else
                    flexibleCalTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            }
        }

        /// <summary>
        /// Property stores the current input method selection
        /// </summary>
        private MTEnum.FlexCalMethodEnum FlexCalInputMethod
        {
            get
            {
                return flexCalInputMethod;
            }
            set
            {
                // The field must be stored before updateCalType, because that method switches on
                // the field and not on the argument.
                flexCalInputMethod = value;
                // The label is refreshed on every assignment, even when the value is unchanged.
                updateCalType();
            }
        }

        /// <summary>
        /// This updates the cal type
        /// </summary>
        private void updateCalType()
        {
            //no flag makes it not available
            if (!AllowFlexibleCalTurnOn)
                flexibleCalSetup.Selection = "Not Available";
            else
            {
                //setup visuals
                switch (flexCalInputMethod)
                {
                    // Only these three input methods have labels; any other value leaves the
                    // current Selection text as it was.
                    case MTEnum.FlexCalMethodEnum.CUSTOMIZECAL:
                        flexibleCalSetup.Selection = "Customize Cal";
                        break;
                    case MTEnum.FlexCalMethodEnum.FULLTERM:
                        flexibleCalSetup.Selection = "Full Term";
                        break;
                    case MTEnum.FlexCalMethodEnum.REFLECTIONONLY:
                        flexibleCalSetup.Selection = "Reflection Only";
                        break;
                }
            }
        }

        /// <summary>
        /// Property that stores the sweep type
        /// </summary>
        private MTEnum.SweepTypeEnum SweepType
        {
            get { return sweepType; }
            set
            {
                // The field is stored first; updateLocalVariables relies on it when it recomputes
                // the interpolation toggle.
                sweepType = value;

                // CW time sweeps lock the interpolation toggle. Any other sweep type enables it
                // again, unless the active channel is in pulsed non-PIP mode.
                if (sweepType == MTEnum.SweepTypeEnum.SWEPT_CW_TIME)
                    calInterpolationTO.Enabled = false;
                else
                    calInterpolationTO.Enabled = !ActiveChannel.IsInPulseNonPIP;
            }
        }

        /// <summary>
        /// Property that shows the display cal data
        /// </summary>
        private bool DispCalData
        {
            get { return dispCalData; }
            set
            {
                // Stored before repainting; because the toggle is reversed, true gives Selection1,
                // which is the ON side.
                dispCalData = value;

                //selection one is the on button
                if (dispCalData)
                    displayCalDataTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
                else
                    displayCalDataTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection2;
            }
        }

        /// <summary>
        /// Property that shows whether to update the data in the tables on a cal sweep or wait till 
        /// a reverse sweep. This applies only to a full 2 port cal 
        /// </summary>
        private bool UpdateOnRevSweep
        {
            get { return updateOnRevSweep; }
            set
            {
                // Repaints the toggle only; updateLocalVariables separately disables the toggle
                // while the external ports test set is on.
                updateOnRevSweep = value;

                //turn on if update on reverse sweep is on
                if (updateOnRevSweep)
                    updateOnRevSweepTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection2;
                else
                    updateOnRevSweepTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            }
        }

        /// <summary>
        /// Property used to show secondary match correction is enabled
        /// </summary>
        private bool IsSecondaryMatchCorrectionEnabled
        {
            get { return isSecondaryMatchCorrectionEnabled; }
            set
            {
                // Stored before repainting; true maps to Selection1 because this toggle's first
                // choice is "ON".
                isSecondaryMatchCorrectionEnabled = value;

                //selection one is the on button
                if (isSecondaryMatchCorrectionEnabled)
                    secondaryMatchTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
                else
                    secondaryMatchTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection2;
            }
        }

        /// <summary>
        /// Property to select the secondary match setup type
        /// </summary>
        public MTEnum.SMCSetupType SMCSetupType
        {
            get { return smcSetupType; }
            set
            {
                // Public, so code outside this menu can also set the setup type; the label is
                // refreshed on every assignment.
                smcSetupType = value;

                //Update menu selection
                UpdateSMCSetupType(smcSetupType); 
            }
        }

        /// <summary>
        /// Called to update the SMC setup menu
        /// </summary>
        /// <param name="setup"></param>
        private void UpdateSMCSetupType(MTEnum.SMCSetupType setup)
        {
            // Normal and any value not listed below share the "Normal" label, so an unexpected
            // enum value never leaves the item without text.
            switch (setup)
            {
                case MTEnum.SMCSetupType.Normal:
                default:
                    SMCSetupTypeSel.Selection = "Normal";
                    break;

                case MTEnum.SMCSetupType.DirectlyConnected:
                    SMCSetupTypeSel.Selection = "Direct Test Port";
                    break;

                case MTEnum.SMCSetupType.ElectricallyLong:
                    SMCSetupTypeSel.Selection = "Electrically Long";
                    break;
            }


        }

        #region Control Events

        /// <summary>
        /// Cal Interpolation changed event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void RFCalibrator_CalInterpolationEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<bool> e)
        {
            // Each calibrator handler only assigns a property, so the setters stay the one place
            // where the toggles are repainted.
            InterpolationFlag = e.ParamValue;
        }

        /// <summary>
        /// Display cal status changed event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void RFCalibrator_DisplayCalStatusEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<bool> e)
        {
            DisplayCalStatus = e.ParamValue;
        }

        /// <summary>
        /// Include isolation changed event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void RFCalibrator_IncludeIsolationEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<bool> e)
        {
            IncludeIsolation = e.ParamValue;
        }

        /// <summary>
        /// Isolation measured changed event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void RFCalibrator_IsolationMeasuredChangeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<bool> e)
        {
            IsolationMeasured = e.ParamValue;
        }

        /// <summary>
        /// AllowToBeTurnedOnChangeEvent changed event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void FlexibleCal_AllowToBeTurnedOnChangeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<bool> e)
        {
            // The menu item is enabled or disabled through the property setter; the same value
            // also decides which text updateCalType shows.
            AllowFlexibleCalTurnOn = e.ParamValue;
        }

        /// <summary>
        /// IsOnChangedEvent changed event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void FlexibleCal_IsOnChangedEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<bool> e)
        {
            FlexCalIsOn = e.ParamValue;
        }

        /// <summary>
        /// event handlers for when the input method has been changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void FlexibleCal_InputMethodChangedEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.FlexCalMethodEnum> e)
        {
            // Goes through the property so updateCalType refreshes the flexible cal setup label.
            FlexCalInputMethod = e.ParamValue;
        }

        /// <summary>
        /// Event to see if the sweep type has changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CurrentApp_SweepTypeChangeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.SweepTypeEnum> e)
        {
            // Assigned first so the interpolation toggle's Enabled state matches the new sweep
            // type before its value is refreshed.
            SweepType = e.ParamValue;

            // Need to update the Interpolation setting since we force it on for
            // CW measurements (smaller data sets).
            InterpolationFlag = TrApp.RFCalibrator.Interpolation;
        }

        /// <summary>
        /// Event to see if the cal data needs changing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void RFCalibrator_DisplayCalDataChangeEvent(object sender, AC_MiddleTierPublic.OneParamEventArg<bool> e)
        {
            // This event carries its value in Arg1 of a OneParamEventArg, unlike the other
            // calibrator events, which use ParamValue.
            DispCalData = e.Arg1;
        }

        /// <summary>
        /// If the update on rev sweep has changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void RFCalibrator_UpdateOnlyOnRevSweepWithFullCalChangeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<bool> e)
        {
            UpdateOnRevSweep = e.ParamValue;
        }

        /// <summary>
        /// Secondary match correction flag
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void RFCalibrator_IsSecondaryMatchEnabledChangeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<bool> e)
        {
            IsSecondaryMatchCorrectionEnabled = e.ParamValue;
        }

        /// <summary>
        /// Secondary match correction K value
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void RFCalibrator_SecondaryMatchKValueChangeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<double> e)
        {
            // There is no backing field for the K value, so the number goes straight into the
            // numeric item and UpdateTextBox is then called.
            SMCKValuePE.DNumericVal = e.ParamValue;
            UpdateTextBox();
        }

        /// <summary>
        /// Secondary match setup type changed event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void RFCalibrator_SecondaryMatchSetupTypeChangeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<MTEnum.SMCSetupType> e)
        {
            // Goes through the public property so the setup type label is refreshed.
            SMCSetupType = e.ParamValue;
        }
        #endregion

        #region Local Subroutines

        /// <summary>
        /// Subscribes to or unsubscribes from the calibration events
        /// </summary>
        /// <param name="subscribe"></param>
        protected override void SubscribeEvents(bool subscribe)
        {
            // The base class handles its own subscriptions first, in both directions.
            base.SubscribeEvents(subscribe);

            // On true, all handlers are added and the current state is pulled; on false, the same
            // handlers are removed and the controls keep their last values.
            if (subscribe)
            {
                //listen for events that affect this form
                TrApp.RFCalibrator.CalInterpolationEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(RFCalibrator_CalInterpolationEvent);
                TrApp.RFCalibrator.DisplayCalStatusEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(RFCalibrator_DisplayCalStatusEvent);
                TrApp.RFCalibrator.IncludeIsolationEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(RFCalibrator_IncludeIsolationEvent);
                TrApp.RFCalibrator.IsolationMeasuredChangeEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(RFCalibrator_IsolationMeasuredChangeEvent);
                //Flexible Cal
                TrApp.RFCalibrator.FlexibleCal.AllowToBeTurnedOnChangeEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(FlexibleCal_AllowToBeTurnedOnChangeEvent);
                TrApp.RFCalibrator.FlexibleCal.IsOnChangedEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(FlexibleCal_IsOnChangedEvent);
                TrApp.RFCalibrator.FlexibleCal.InputMethodChangedEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<MTEnum.FlexCalMethodEnum>>(FlexibleCal_InputMethodChangedEvent);
                CurrentApp.SweepTypeChangeEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.SweepTypeEnum>>(CurrentApp_SweepTypeChangeEvent);
                //Data cal
                TrApp.RFCalibrator.DisplayCalDataChangeEvent += new EventHandler<AC_MiddleTierPublic.OneParamEventArg<bool>>(RFCalibrator_DisplayCalDataChangeEvent);
                //Update on reverse sweep
                TrApp.RFCalibrator.UpdateOnlyOnRevSweepWithFullCalChangeEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(RFCalibrator_UpdateOnlyOnRevSweepWithFullCalChangeEvent);

                // The secondary match handlers are hooked here along with the others, so the
                // toggle, the K value and the setup type all follow the calibrator.
                TrApp.RFCalibrator.IsSecondaryMatchEnabledChangeEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(RFCalibrator_IsSecondaryMatchEnabledChangeEvent);
                TrApp.RFCalibrator.SecondaryMatchKValueChangeEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<double>>(RFCalibrator_SecondaryMatchKValueChangeEvent);
                TrApp.RFCalibrator.SecondaryMatchSetupTypeChangeEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<MTEnum.SMCSetupType>>(RFCalibrator_SecondaryMatchSetupTypeChangeEvent);


                // Runs after all handlers are hooked, so the menu starts from the calibrator's
                // current values and then follows its change events.
                updateLocalVariables();
            }
            else
            {
                //listen for events that affect this form
                TrApp.RFCalibrator.CalInterpolationEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(RFCalibrator_CalInterpolationEvent);
                // Removing with a new delegate works because delegates for the same target and
                // method compare equal, so the handler added above is the one taken off.
                TrApp.RFCalibrator.DisplayCalStatusEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(RFCalibrator_DisplayCalStatusEvent);
                TrApp.RFCalibrator.IncludeIsolationEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(RFCalibrator_IncludeIsolationEvent);
                TrApp.RFCalibrator.IsolationMeasuredChangeEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(RFCalibrator_IsolationMeasuredChangeEvent);
                //Flexible Cal
                TrApp.RFCalibrator.FlexibleCal.AllowToBeTurnedOnChangeEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(FlexibleCal_AllowToBeTurnedOnChangeEvent);
                TrApp.RFCalibrator.FlexibleCal.IsOnChangedEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(FlexibleCal_IsOnChangedEvent);
                TrApp.RFCalibrator.FlexibleCal.InputMethodChangedEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<MTEnum.FlexCalMethodEnum>>(FlexibleCal_InputMethodChangedEvent);
                // CurrentApp is unhooked here too, so no sweep-type change reaches a menu that has
                // been unsubscribed.
                CurrentApp.SweepTypeChangeEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.SweepTypeEnum>>(CurrentApp_SweepTypeChangeEvent);
                //Data cal
                TrApp.RFCalibrator.DisplayCalDataChangeEvent -= new EventHandler<AC_MiddleTierPublic.OneParamEventArg<bool>>(RFCalibrator_DisplayCalDataChangeEvent);
                //Update on reverse sweep
                TrApp.RFCalibrator.UpdateOnlyOnRevSweepWithFullCalChangeEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(RFCalibrator_UpdateOnlyOnRevSweepWithFullCalChangeEvent);
                //Secondary match correction
                TrApp.RFCalibrator.IsSecondaryMatchEnabledChangeEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(RFCalibrator_IsSecondaryMatchEnabledChangeEvent);
                TrApp.RFCalibrator.SecondaryMatchKValueChangeEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<double>>(RFCalibrator_SecondaryMatchKValueChangeEvent);
                TrApp.RFCalibrator.SecondaryMatchSetupTypeChangeEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<MTEnum.SMCSetupType>>(RFCalibrator_SecondaryMatchSetupTypeChangeEvent);

            }
        }
        #endregion

        #region Control Subroutines

        /// <summary>
        /// Goto the flexible cal options dialog
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void flexibleCalSetup_Click(object sender, EventArgs e)
        {
            // Hands navigation to TableDialogController using the dialog name; nothing on the
            // calibrator changes here.
            TableDialogController.ChangeDialog("FlexibleCalDlgMP");
        }

        /// <summary>
        /// Toggles the calibration interpolation
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void calInterpolationTO_Click(object sender, EventArgs e)
        {
            // The value is read from the sending toggle and written to the calibrator. The
            // calibrator's change event then comes back through InterpolationFlag, so the local
            // field is not set here.
            try
            {
                SolriFen.GUIEnum.ToggleSel value = ((ToggleRMenuItem)sender).ToggleValue;

                // For this OFF/ON toggle, Selection1 is OFF, so it maps to false.
                if (value == SolriFen.GUIEnum.ToggleSel.Selection1)
                    TrApp.RFCalibrator.Interpolation = false;
                else
                    TrApp.RFCalibrator.Interpolation = true;
            }
            catch (Exception ex)
            {
                // A failure is only written to the console; the toggle is not reset, and it stays
                // as drawn until the next calibrator event or refresh.
                Console.WriteLine(ex.Message);
            }
            finally
            {
                // In finally, so SendCommit is set even when the calibrator write throws.
                SendCommit = true;
            }
        }

        /// <summary>
        /// Toggles the flexible cal on or off
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void flexibleCalTO_Click(object sender, EventArgs e)
        {
            try
            {
                SolriFen.GUIEnum.ToggleSel value = ((ToggleRMenuItem)sender).ToggleValue;

                // Selection1 is the OFF side of flexibleCalTO, so it turns flexible cal off on the
                // calibrator.
                if (value == SolriFen.GUIEnum.ToggleSel.Selection1)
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
                // Set in finally, as in the other toggle handlers, so it is set whether or not the
                // write succeeded.
                SendCommit = true;
            }
        }

        /// <summary>
        /// Toggles the isolation apply state
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void applyIsolTO_Click(object sender, EventArgs e)
        {
            try
            {
                SolriFen.GUIEnum.ToggleSel value = ((ToggleRMenuItem)sender).ToggleValue;

                // Selection1 is OFF for applyIsolTO; the click is possible only while
                // IsolationMeasured keeps the toggle enabled.
                if (value == SolriFen.GUIEnum.ToggleSel.Selection1)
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
                SendCommit = true;
            }
        }

        /// <summary>
        /// Toggles the display of cal data during cal
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void displayCalDataTO_Click(object sender, EventArgs e)
        {
            try
            {
                //Selection one is the on button
                SolriFen.GUIEnum.ToggleSel value = ((ToggleRMenuItem)sender).ToggleValue;

                // Reversed mapping: Selection1 is the ON side of this toggle, so it sets
                // DisplayCalData to true.
                if (value == SolriFen.GUIEnum.ToggleSel.Selection1)
                    TrApp.RFCalibrator.DisplayCalData = true;
                else
                    TrApp.RFCalibrator.DisplayCalData = false;
            }
            catch (Exception ex)
            {
                // This handler has no finally block, so SendCommit is not set after this write.
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Toggle the update state between update on cal sweep or update on reverse sweep
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void updateOnRevSweepTO_Click(object sender, EventArgs e)
        {

            try
            {
                //this update on a reverse sweep with full cal requires that the cal set key be 
                //closed when this is called
                SolriFen.GUIEnum.ToggleSel value = ((ToggleRMenuItem)sender).ToggleValue;

                // Selection1 is OFF, so it turns update-only-on-reverse-sweep off on the
                // calibrator.
                if (value == SolriFen.GUIEnum.ToggleSel.Selection1)
                    TrApp.RFCalibrator.UpdateOnlyOnRevSweepWithFullCal = false;
                else
                    TrApp.RFCalibrator.UpdateOnlyOnRevSweepWithFullCal = true;
            }
            catch (Exception ex)
            {
                // Failures here go to the event log rather than the console.
                WriteErrorToEventLog(ex);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Toggles the secondary match correction
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void secondaryMatchTO_Click(object sender, EventArgs e)
        {
            try
            {
                SolriFen.GUIEnum.ToggleSel value = ((ToggleRMenuItem)sender).ToggleValue;

                // Reversed mapping: Selection1 is ON for this toggle, so it enables secondary
                // match correction.
                if (value == SolriFen.GUIEnum.ToggleSel.Selection1)
                    TrApp.RFCalibrator.IsSecondaryMatchCorrectionEnabled = true;
                else
                    TrApp.RFCalibrator.IsSecondaryMatchCorrectionEnabled = false;
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Set the K value value has changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SMCKValuePE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The cast assumes the numeric item raises NumericItemEvent; any other EventArgs
                // type throws InvalidCastException, which is caught below and logged.
                NumericItemEvent NumericVal = (NumericItemEvent)e;
                // The item's numeric value is converted to double before it is written, because
                // the calibrator holds the K value as a double, matching the double it sends in
                // its change event.
                TrApp.RFCalibrator.SecondaryMatchKValueToUse = Convert.ToDouble(NumericVal.NumericVal);
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in RFCalOptionsMenu when setting SMC K Value.", ex);
            }
            finally
            {
                SendCommit = true;
            }
        }

        #endregion

        /// <summary>
        /// Shows the K value field only when the DebugUI application setting is true; otherwise it
        /// stays hidden, as the designer also sets it.
        /// </summary>
        private void SettingsSMCKValueVisible()
        {
            if (SolriFen.Properties.Settings.Default.DebugUI)
            {
                SMCKValuePE.Visible = true;
            }
            else
            {
                SMCKValuePE.Visible = false;
            }
        }

        /// <summary>
        /// Pulls every value the menu shows from the calibrator, CurrentApp and ActiveChannel in
        /// one pass, then lets the base class refresh its own state last.
        /// </summary>
        protected override void updateLocalVariables()
        {
            // Assigned first so that the sweepType field used below already holds the current
            // sweep type.
            SweepType = CurrentApp.SweepType;
            DisplayCalStatus = TrApp.RFCalibrator.DisplayCalStatus;
            IncludeIsolation = TrApp.RFCalibrator.IncludeIsolation;
            InterpolationFlag = TrApp.RFCalibrator.Interpolation;
            IsolationMeasured = TrApp.RFCalibrator.IsolationMeasured;
            // Must come before FlexCalInputMethod: the allow setter writes the raw enum name, and
            // updateCalType then replaces it with the readable label. Reversing the order would
            // leave the label based on a stale allow flag.
            AllowFlexibleCalTurnOn = TrApp.RFCalibrator.FlexibleCal.AllowToBeTurnOn;
            FlexCalIsOn = TrApp.RFCalibrator.FlexibleCal.FlexCalIsOn;
            FlexCalInputMethod = TrApp.RFCalibrator.FlexibleCal.InputMethod;
            // Gives the same Enabled result as the SweepType setter: pulsed non-PIP disables the
            // toggle, and otherwise only a CW time sweep disables it.
            if (ActiveChannel.IsInPulseNonPIP)
                calInterpolationTO.Enabled = false;// force off only non PIP mode when in non PIP mode. In PIP, interpolation is supported.
            else
                calInterpolationTO.Enabled = sweepType != MTEnum.SweepTypeEnum.SWEPT_CW_TIME;
            // Goes through the property so the reversed toggle is painted with Selection1 when the
            // value is true.
            DispCalData = TrApp.RFCalibrator.DisplayCalData;
            UpdateOnRevSweep = TrApp.RFCalibrator.UpdateOnlyOnRevSweepWithFullCal;

            // The test set flag is read only here, so the toggle's Enabled state changes only when
            // the menu refreshes its local values.
            if (SystemControl.Configuration.IsExternalPortsTestSetOn)
            {
                //disable the update on reverse sweep function since we dont have control over the ext port test equipment to allow it
                updateOnRevSweepTO.Enabled = false;
            }
            else
            {
                updateOnRevSweepTO.Enabled = true;
            }

            IsSecondaryMatchCorrectionEnabled = TrApp.RFCalibrator.IsSecondaryMatchCorrectionEnabled;
            // The K value is written straight to the numeric item, as in its change event, because
            // there is no backing field for it.
            SMCKValuePE.DNumericVal = TrApp.RFCalibrator.SecondaryMatchKValueToUse;
            SMCSetupType = TrApp.RFCalibrator.SecondaryMatchSetupType;

            // Called last so the base class refreshes after this menu's own controls are set.
            base.updateLocalVariables();
        }
    }//end class def
}//end namespace def
