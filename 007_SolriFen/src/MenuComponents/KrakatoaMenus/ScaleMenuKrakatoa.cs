/*
 * Builds the Scale soft-key menu and keeps its fields in step with the active trace's scaling.
 * Values flow both ways. updateLocalVariables and the model-event handlers copy reference line,
 * reference value, resolution, wrap offset, division count and group-delay aperture from
 * ActiveTrace, ActiveChannel and SystemControl into cached fields and menu items. The
 * NumericValueChanged handlers write user edits back to the model and set SendCommit. Setting
 * GraphType runs AssignGraphType, which picks the labels, shows or hides the lower scale group and
 * the wrap-offset, aperture and Smith items, and chooses unit terminators. SubscribeEvents
 * attaches every handler and then refreshes all values, so the menu tracks the model only between
 * a subscribe and the matching unsubscribe.
 */
namespace SolriFen.MenuComponents.KrakatoaMenus {
    public class ScaleMenuKrakatoa : BaseMenuControl {
        /// <summary>
        /// Only written by autoscaleAllChans_Click, which stores the LockTimeoutException it
        /// catches here before showing the busy message.
        /// </summary>
        AC_MiddleTierPublic.Utilities.LockTimeoutException ee;

        int aperturePoints = 1; // 1 point bydefault
        /// <summary>
        /// Cached copy of the group-delay smoothing aperture. It is written only through the
        /// AperturePercentage property, which also pushes it into aperturePE.
        /// </summary>
        float aperturePercentage = 0;

        /// <summary>
        /// Cached copies of the active trace's upper scale values. updateLocalVariables and the
        /// Scaling_* event handlers are the only writers. The user-edit handlers write to the model
        /// instead.
        /// </summary>
        int refLine;
        float refValue;
        float resolution;
        float phaseOffset;

        /// <summary>
        /// Lower-rectangle counterparts of the fields above. They are used for the dual graph types
        /// that AssignGraphType shows with a second scale group.
        /// </summary>
        int lowerRefLine;
        float lowerRefValue;
        float lowerResolution;

        /// <summary>
        /// Cached vertical division count of the active channel, written by updateLocalVariables
        /// and the Division property.
        /// </summary>
        int division;
        /// <summary>
        /// Menu items created in InitializeComponent. Most have a paired ToolStripSeparator, and
        /// the visibility helpers below switch each item and its separator together so the menu has
        /// no stray gaps.
        /// </summary>
        private SubRMenuItem autoscaleActiveTraceFunc;
        private System.Windows.Forms.ToolStripSeparator autoscaleActiveTraceFuncSeparator;
        private SubRMenuItem autoscaleActiveChanFunc;
        private System.Windows.Forms.ToolStripSeparator autoscaleActiveChanFuncSeparator;
        private SubRMenuItem autoscaleAllChans;
        private System.Windows.Forms.ToolStripSeparator autoscaleAllChansSeparator;
        private NumericRMenuItem resolutionPE;
        private System.Windows.Forms.ToolStripSeparator resolutionPESeparator;
        private NumericRMenuItem referenceValuePE;
        private System.Windows.Forms.ToolStripSeparator referenceValuePESeparator;
        private NumericRMenuItem referenceLinePE;
        private System.Windows.Forms.ToolStripSeparator referenceLinePESeparator;
        private NumericRMenuItem phaseOffsetPE;
        private System.Windows.Forms.ToolStripSeparator phaseOffsetPESeparator;
        private GroupSeparator traceScaleUpperGroupSeparator;
        private SubRMenuItem referencePlaneSub;
        private System.Windows.Forms.ToolStripSeparator referencePlaneSeparator;
        private NumericRMenuItem divisionPE;
        private System.Windows.Forms.ToolStripSeparator divisionPESeparator;
        private GroupSeparator autoScaleGrpSeparator;
        private System.Windows.Forms.ToolStripSeparator upperLabelSeparator;
        private System.Windows.Forms.ToolStripLabel upperLabel;
        private System.Windows.Forms.ToolStripLabel lowerLabel;
        private System.Windows.Forms.ToolStripSeparator lowerLabelSeparator;
        private NumericRMenuItem lowerResolutionPE;
        private System.Windows.Forms.ToolStripSeparator lowerResolutionPESeparator;
        private NumericRMenuItem lowerReferenceValuePE;
        private System.Windows.Forms.ToolStripSeparator lowerReferenceValuePESeparator;
        private NumericRMenuItem lowerReferenceLinePE;
        private System.Windows.Forms.ToolStripSeparator lowerReferenceLinePESeparator;
        private GroupSeparator lowerScaleGrpSeparator;
        private NumericRMenuItem lowerPhaseOffsetPE;
        private System.Windows.Forms.ToolStripSeparator lowerPhaseOffsetPESeparator;
        private SubRMenuItem numberOfDivisionFunc;
        private System.Windows.Forms.ToolStripSeparator numberOfDivisionFuncSeparator;
        /// <summary>
        /// Aperture field and point-count label; setVisibleAperture shows them only for the
        /// GroupDelay graph type.
        /// </summary>
        private NumericRMenuItem aperturePE;
        private MenuLabel aperturePointsLO;
        private System.Windows.Forms.ToolStripSeparator apertureSeparator;
        private SubRMenuItem wrapSetupSub;
        private System.Windows.Forms.ToolStripSeparator wrapSetupSubSeparator;
        private SubRMenuItem lowerWrapSetupSub;
        private System.Windows.Forms.ToolStripSeparator lowerWrapSetupSubSeparator;
        /// <summary>
        /// Starts at Zero, which matches the "0 dB" text the designer gives smithChartSelection.
        /// The SmithScaling property updates it from the model.
        /// </summary>
        AC_MiddleTierPublic.MTEnum.SmithChartScaling smithScaling = AC_MiddleTierPublic.MTEnum.SmithChartScaling.Zero;
        private SelectionRMenuItem smithChartSelection;
        private System.Windows.Forms.ToolStripSeparator smithChartSelectionSepator;

        /// <summary>
        /// Starts as Phase, so the constructor's AssignGraphType call lays the menu out for a Phase
        /// trace before any model value is read.
        /// </summary>
        AC_MiddleTierPublic.MTEnum.GraphTypeEnum graphType = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Phase;
        AC_MiddleTierPublic.MTEnum.SystemStateEnum systemStateEnum = AC_MiddleTierPublic.MTEnum.SystemStateEnum.Normal;
        AC_MiddleTierPublic.MTEnum.ResponseEnum responseName = AC_MiddleTierPublic.MTEnum.ResponseEnum.Unknown;

        /// <summary>
        /// Stays null unless a designer container is assigned. Dispose only disposes it when it is
        /// non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first, because every menu-item field is null until it is
        /// created there.
        /// </summary>
        public ScaleMenuKrakatoa() {
            InitializeComponent();

            #region overiden text

            // Replaces the designer's single-line labels with two-line versions so the text wraps
            // on the soft keys.
            autoscaleActiveTraceFunc.ParamLabel = "Auto Scale" + System.Environment.NewLine + "Active Trace";
            autoscaleActiveChanFunc.ParamLabel = "Auto Scale" + System.Environment.NewLine + "Active Channel";
            autoscaleAllChans.ParamLabel = "Auto Scale" + System.Environment.NewLine + "All Channels";
            referencePlaneSub.ParamLabel = "Reference" + System.Environment.NewLine + "Plane";
            numberOfDivisionFunc.ParamLabel = "Apply # of Div." + System.Environment.NewLine + "to All Channels";
            autoscaleActiveChanFunc.Enabled = true;
            autoscaleActiveTraceFunc.Enabled = true;
            autoscaleAllChans.Enabled = true;
            // Lays out the menu for the default Phase graph type. Phase is not a Smith type, so
            // SetSmithZoomVisible(false) reads nothing from ActiveTrace, and the terminator lookup
            // checks ActiveTrace for null.
            AssignGraphType();

            #endregion

            // Overrides the "Active Channel" label set above. The button reads "All Traces", which
            // matches autoscaleActiveChanFunc_Click autoscaling every displayed trace of the
            // active channel.
            autoscaleActiveChanFunc.ParamLabel = "Auto Scale" + System.Environment.NewLine + "All Traces";

            // Hides the upper wrap-offset field, its separator and the wrap-setup entry that the
            // Phase layout in AssignGraphType just made visible. wrapSetupSubSeparator keeps the
            // visibility AssignGraphType gave it.
            phaseOffsetPE.Visible = false;
            phaseOffsetPESeparator.Visible = false;
            wrapSetupSub.Visible = false;
        }



        #region MenuDesignerCode
        /// <summary>
        /// Creates every menu item, sets its ranges, formats and unit terminators, and wires the
        /// change and click handlers. The AddRange order is the on-screen order: upper label and
        /// scale fields, lower label and scale fields, the autoscale buttons, the reference-plane
        /// entry, then the division count and its apply-to-all button. Some plain limits are set
        /// here: the division count is 4 to 30, reference position tops out at 100, and wrap offset
        /// tops out at 360. The reference-plane, wrap-setup and Smith-selection items open submenus
        /// by name and have no click handler. Layout is suspended while items are added and resumed
        /// at the end.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new
            System.ComponentModel.ComponentResourceManager(typeof(ScaleMenuKrakatoa));
            this.autoscaleActiveTraceFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.autoscaleActiveTraceFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.autoscaleActiveChanFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.autoscaleActiveChanFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.autoscaleAllChans = new SolriFen.MenuComponents.SubRMenuItem();
            this.autoscaleAllChansSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.resolutionPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.resolutionPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.referenceValuePE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.referenceValuePESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.referenceLinePE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.referenceLinePESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.phaseOffsetPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.phaseOffsetPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.traceScaleUpperGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.referencePlaneSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.referencePlaneSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.divisionPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.divisionPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.autoScaleGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.upperLabelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.upperLabel = new System.Windows.Forms.ToolStripLabel();
            this.lowerLabel = new System.Windows.Forms.ToolStripLabel();
            this.lowerLabelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.lowerResolutionPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.lowerResolutionPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.lowerReferenceValuePE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.lowerReferenceValuePESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.lowerReferenceLinePE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.lowerReferenceLinePESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.lowerScaleGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.lowerPhaseOffsetPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.lowerPhaseOffsetPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.numberOfDivisionFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.numberOfDivisionFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.aperturePE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.aperturePointsLO = new SolriFen.MenuComponents.MenuLabel();
            this.apertureSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.wrapSetupSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.wrapSetupSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.lowerWrapSetupSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.lowerWrapSetupSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.smithChartSelection = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.smithChartSelectionSepator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Scale";
            resources.ApplyResources(this.menuTitleStrip, "menuTitleStrip");
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.upperLabel,
            this.upperLabelSeparator,
            this.resolutionPE,
            this.resolutionPESeparator,
            this.referenceValuePE,
            this.referenceValuePESeparator,
            this.referenceLinePE,
            this.referenceLinePESeparator,
            this.smithChartSelection,
            this.smithChartSelectionSepator,
            this.wrapSetupSub,
            this.wrapSetupSubSeparator,
            this.phaseOffsetPE,
            this.phaseOffsetPESeparator,
            this.aperturePE,
            this.aperturePointsLO,
            this.apertureSeparator,
            this.traceScaleUpperGroupSeparator,
            this.lowerLabel,
            this.lowerLabelSeparator,
            this.lowerResolutionPE,
            this.lowerResolutionPESeparator,
            this.lowerReferenceValuePE,
            this.lowerReferenceValuePESeparator,
            this.lowerReferenceLinePE,
            this.lowerReferenceLinePESeparator,
            this.lowerWrapSetupSub,
            this.lowerWrapSetupSubSeparator,
            this.lowerPhaseOffsetPE,
            this.lowerPhaseOffsetPESeparator,
            this.lowerScaleGrpSeparator,
            this.autoscaleActiveTraceFunc,
            this.autoscaleActiveTraceFuncSeparator,
            this.autoscaleActiveChanFunc,
            this.autoscaleActiveChanFuncSeparator,
            this.autoscaleAllChans,
            this.autoscaleAllChansSeparator,
            this.autoScaleGrpSeparator,
            this.referencePlaneSub,
            this.referencePlaneSeparator,
            this.divisionPE,
            this.divisionPESeparator,
            this.numberOfDivisionFunc,
            this.numberOfDivisionFuncSeparator});
            resources.ApplyResources(this.rMenuStrip, "rMenuStrip");
            // 
            // menuReturnStrip1
            // 
            resources.ApplyResources(this.menuReturnStrip1, "menuReturnStrip1");
            // 
            // scrollablePanel1
            // 
            resources.ApplyResources(this.scrollablePanel1, "scrollablePanel1");
            // 
            // autoscaleActiveTraceFunc
            // 
            this.autoscaleActiveTraceFunc.ActiveItem = true;
            resources.ApplyResources(this.autoscaleActiveTraceFunc, "autoscaleActiveTraceFunc");
            this.autoscaleActiveTraceFunc.HasAssociatedTable = false;
            this.autoscaleActiveTraceFunc.Name = "autoscaleActiveTraceFunc";
            this.autoscaleActiveTraceFunc.NeedRedraw = true;
            this.autoscaleActiveTraceFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.autoscaleActiveTraceFunc.ParamLabel = "Auto Scale Active Trace";
            this.autoscaleActiveTraceFunc.RadioGroupName = null;
            this.autoscaleActiveTraceFunc.RadioSelected = false;
            this.autoscaleActiveTraceFunc.Rollover = false;
            this.autoscaleActiveTraceFunc.ShowChecked = false;
            this.autoscaleActiveTraceFunc.ShowHasSubMenu = false;
            this.autoscaleActiveTraceFunc.ShowRadio = true;
            this.autoscaleActiveTraceFunc.SubMenuName = null;
            this.autoscaleActiveTraceFunc.TableName = null;
            this.autoscaleActiveTraceFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.autoscaleActiveTraceFunc.Click += new System.EventHandler(this.autoscaleActiveTraceFunc_Click);


            // 
            // autoscaleActiveTraceFuncSeparator
            // 
            this.autoscaleActiveTraceFuncSeparator.Name = "autoscaleActiveTraceFuncSeparator";
            resources.ApplyResources(this.autoscaleActiveTraceFuncSeparator, "autoscaleActiveTraceFuncSeparator");
            // 
            // autoscaleActiveChanFunc
            // 
            this.autoscaleActiveChanFunc.ActiveItem = false;
            resources.ApplyResources(this.autoscaleActiveChanFunc, "autoscaleActiveChanFunc");
            this.autoscaleActiveChanFunc.HasAssociatedTable = false;
            this.autoscaleActiveChanFunc.Name = "autoscaleActiveChanFunc";
            this.autoscaleActiveChanFunc.NeedRedraw = true;
            this.autoscaleActiveChanFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.autoscaleActiveChanFunc.ParamLabel = "Auto Scale Active Channel";
            this.autoscaleActiveChanFunc.RadioGroupName = null;
            this.autoscaleActiveChanFunc.RadioSelected = false;
            this.autoscaleActiveChanFunc.Rollover = false;
            this.autoscaleActiveChanFunc.ShowChecked = false;
            this.autoscaleActiveChanFunc.ShowHasSubMenu = false;
            this.autoscaleActiveChanFunc.ShowRadio = true;
            this.autoscaleActiveChanFunc.SubMenuName = null;
            this.autoscaleActiveChanFunc.TableName = null;
            this.autoscaleActiveChanFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.autoscaleActiveChanFunc.Click += new System.EventHandler(this.autoscaleActiveChanFunc_Click);
            // 
            // autoscaleActiveChanFuncSeparator
            // 
            this.autoscaleActiveChanFuncSeparator.Name = "autoscaleActiveChanFuncSeparator";
            resources.ApplyResources(this.autoscaleActiveChanFuncSeparator, "autoscaleActiveChanFuncSeparator");
            // 
            // autoscaleAllChans
            // 
            this.autoscaleAllChans.ActiveItem = false;
            resources.ApplyResources(this.autoscaleAllChans, "autoscaleAllChans");
            this.autoscaleAllChans.HasAssociatedTable = false;
            this.autoscaleAllChans.Name = "autoscaleAllChans";
            this.autoscaleAllChans.NeedRedraw = true;
            this.autoscaleAllChans.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.autoscaleAllChans.ParamLabel = "Auto Scale All Channels";
            this.autoscaleAllChans.RadioGroupName = null;
            this.autoscaleAllChans.RadioSelected = false;
            this.autoscaleAllChans.Rollover = false;
            this.autoscaleAllChans.ShowChecked = false;
            this.autoscaleAllChans.ShowHasSubMenu = false;
            this.autoscaleAllChans.ShowRadio = true;
            this.autoscaleAllChans.SubMenuName = null;
            this.autoscaleAllChans.TableName = null;
            this.autoscaleAllChans.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.autoscaleAllChans.Click += new System.EventHandler(this.autoscaleAllChans_Click);
            // 
            // autoscaleAllChansSeparator
            // 
            this.autoscaleAllChansSeparator.Name = "autoscaleAllChansSeparator";
            resources.ApplyResources(this.autoscaleAllChansSeparator, "autoscaleAllChansSeparator");
            // 
            // resolutionPE
            // 
            this.resolutionPE.ActiveItem = false;
            resources.ApplyResources(this.resolutionPE, "resolutionPE");
            this.resolutionPE.DecimalPlaces = 2;
            this.resolutionPE.DecimalPlacesStr = "N2";
            this.resolutionPE.DielectricVal = 1.000649D;
            this.resolutionPE.DNumericVal = 0D;
            this.resolutionPE.HasAssociatedTable = false;
            this.resolutionPE.LabelTrailingString = "";
            this.resolutionPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.resolutionPE.MaximumVal = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.resolutionPE.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            327680});
            this.resolutionPE.Name = "resolutionPE";
            this.resolutionPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            917504});
            this.resolutionPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.resolutionPE.ParamLabel = "Resolution";
            this.resolutionPE.ParamLabelVal = "";
            this.resolutionPE.PreceedingString = "";
            this.resolutionPE.RadioGroupName = null;
            this.resolutionPE.RadioSelected = false;
            this.resolutionPE.Rollover = false;
            this.resolutionPE.ShowChecked = false;
            this.resolutionPE.ShowHasSubMenu = false;
            this.resolutionPE.ShowRadio = true;
            this.resolutionPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.resolutionPE.SubMenuName = null;
            this.resolutionPE.TableName = null;
            this.resolutionPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Unity;
            this.resolutionPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.PowerUnit;
            this.resolutionPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.resolutionPE.TrailingString = "/Div";
            this.resolutionPE.NumericValueChanged += new System.EventHandler(this.resolutionPE_NumericValueChanged);
            // 
            // resolutionPESeparator
            // 
            this.resolutionPESeparator.Name = "resolutionPESeparator";
            resources.ApplyResources(this.resolutionPESeparator, "resolutionPESeparator");
            // 
            // referenceValuePE
            // 
            this.referenceValuePE.ActiveItem = false;
            resources.ApplyResources(this.referenceValuePE, "referenceValuePE");
            this.referenceValuePE.DecimalPlaces = 2;
            this.referenceValuePE.DecimalPlacesStr = "N2";
            this.referenceValuePE.DielectricVal = 1.000649D;
            this.referenceValuePE.DNumericVal = 0D;
            this.referenceValuePE.HasAssociatedTable = false;
            this.referenceValuePE.LabelTrailingString = "";
            this.referenceValuePE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.referenceValuePE.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
            this.referenceValuePE.MinimumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            -2147483648});
            this.referenceValuePE.Name = "referenceValuePE";
            this.referenceValuePE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            917504});
            this.referenceValuePE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.referenceValuePE.ParamLabel = "Reference Value";
            this.referenceValuePE.ParamLabelVal = "";
            this.referenceValuePE.PreceedingString = "";
            this.referenceValuePE.RadioGroupName = null;
            this.referenceValuePE.RadioSelected = false;
            this.referenceValuePE.Rollover = false;
            this.referenceValuePE.ShowChecked = false;
            this.referenceValuePE.ShowHasSubMenu = false;
            this.referenceValuePE.ShowRadio = true;
            this.referenceValuePE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.referenceValuePE.SubMenuName = null;
            this.referenceValuePE.TableName = null;
            this.referenceValuePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Unity;
            this.referenceValuePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.PowerUnit;
            this.referenceValuePE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.referenceValuePE.TrailingString = "";
            this.referenceValuePE.NumericValueChanged += new System.EventHandler(this.referenceValuePE_NumericValueChanged);
            // 
            // referenceValuePESeparator
            // 
            this.referenceValuePESeparator.Name = "referenceValuePESeparator";
            resources.ApplyResources(this.referenceValuePESeparator, "referenceValuePESeparator");
            // 
            // referenceLinePE
            // 
            this.referenceLinePE.ActiveItem = false;
            resources.ApplyResources(this.referenceLinePE, "referenceLinePE");
            this.referenceLinePE.DecimalPlaces = 0;
            this.referenceLinePE.DecimalPlacesStr = "N0";
            this.referenceLinePE.DielectricVal = 1.000649D;
            this.referenceLinePE.DNumericVal = 1D;
            this.referenceLinePE.HasAssociatedTable = false;
            this.referenceLinePE.LabelTrailingString = "";
            this.referenceLinePE.LargeIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.referenceLinePE.MaximumVal = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.referenceLinePE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.referenceLinePE.Name = "referenceLinePE";
            this.referenceLinePE.NumericVal = new decimal(new int[] {
            1000,
            0,
            0,
            196608});
            this.referenceLinePE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.referenceLinePE.ParamLabel = "Reference Position";
            this.referenceLinePE.ParamLabelVal = "";
            this.referenceLinePE.PreceedingString = "";
            this.referenceLinePE.RadioGroupName = null;
            this.referenceLinePE.RadioSelected = false;
            this.referenceLinePE.Rollover = false;
            this.referenceLinePE.ShowChecked = false;
            this.referenceLinePE.ShowHasSubMenu = false;
            this.referenceLinePE.ShowRadio = true;
            this.referenceLinePE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.referenceLinePE.SubMenuName = null;
            this.referenceLinePE.TableName = null;
            this.referenceLinePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Unity;
            this.referenceLinePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Division;
            this.referenceLinePE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.referenceLinePE.TrailingString = "";
            this.referenceLinePE.NumericValueChanged += new System.EventHandler(this.referenceLinePE_NumericValueChanged);
            // 
            // referenceLinePESeparator
            // 
            this.referenceLinePESeparator.Name = "referenceLinePESeparator";
            resources.ApplyResources(this.referenceLinePESeparator, "referenceLinePESeparator");
            // 
            // phaseOffsetPE
            // 
            this.phaseOffsetPE.ActiveItem = false;
            resources.ApplyResources(this.phaseOffsetPE, "phaseOffsetPE");
            this.phaseOffsetPE.DecimalPlaces = 2;
            this.phaseOffsetPE.DecimalPlacesStr = "N2";
            this.phaseOffsetPE.DielectricVal = 1.000649D;
            this.phaseOffsetPE.DNumericVal = 0D;
            this.phaseOffsetPE.HasAssociatedTable = false;
            this.phaseOffsetPE.LabelTrailingString = "";
            this.phaseOffsetPE.LargeIncrement = new decimal(new int[] {
            5,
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
            131072});
            this.phaseOffsetPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.phaseOffsetPE.ParamLabel = "Wrap Offset";
            this.phaseOffsetPE.ParamLabelVal = "";
            this.phaseOffsetPE.PreceedingString = "";
            this.phaseOffsetPE.RadioGroupName = null;
            this.phaseOffsetPE.RadioSelected = false;
            this.phaseOffsetPE.Rollover = false;
            this.phaseOffsetPE.ShowChecked = false;
            this.phaseOffsetPE.ShowHasSubMenu = false;
            this.phaseOffsetPE.ShowRadio = true;
            this.phaseOffsetPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.phaseOffsetPE.SubMenuName = null;
            this.phaseOffsetPE.TableName = null;
            this.phaseOffsetPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Unity;
            this.phaseOffsetPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.PhaseDegree;
            this.phaseOffsetPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.phaseOffsetPE.TrailingString = "";
            this.phaseOffsetPE.NumericValueChanged += new System.EventHandler(this.phaseOffsetPE_NumericValueChanged);
            // 
            // phaseOffsetPESeparator
            // 
            this.phaseOffsetPESeparator.Name = "phaseOffsetPESeparator";
            resources.ApplyResources(this.phaseOffsetPESeparator, "phaseOffsetPESeparator");
            // 
            // traceScaleUpperGroupSeparator
            // 
            this.traceScaleUpperGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.traceScaleUpperGroupSeparator.Name = "traceScaleUpperGroupSeparator";
            resources.ApplyResources(this.traceScaleUpperGroupSeparator, "traceScaleUpperGroupSeparator");
            // 
            // referencePlaneSub
            // 
            this.referencePlaneSub.ActiveItem = false;
            resources.ApplyResources(this.referencePlaneSub, "referencePlaneSub");
            this.referencePlaneSub.HasAssociatedTable = false;
            this.referencePlaneSub.Name = "referencePlaneSub";
            this.referencePlaneSub.NeedRedraw = true;
            this.referencePlaneSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.referencePlaneSub.ParamLabel = "Reference Plane";
            this.referencePlaneSub.RadioGroupName = null;
            this.referencePlaneSub.RadioSelected = false;
            this.referencePlaneSub.Rollover = false;
            this.referencePlaneSub.ShowChecked = false;
            this.referencePlaneSub.ShowHasSubMenu = true;
            this.referencePlaneSub.ShowRadio = true;
            this.referencePlaneSub.SubMenuName = "ReferencePlaneMenu";
            this.referencePlaneSub.TableName = null;
            this.referencePlaneSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // referencePlaneSeparator
            // 
            this.referencePlaneSeparator.Name = "referencePlaneSeparator";
            resources.ApplyResources(this.referencePlaneSeparator, "referencePlaneSeparator");
            // 
            // divisionPE
            // 
            this.divisionPE.ActiveItem = false;
            resources.ApplyResources(this.divisionPE, "divisionPE");
            this.divisionPE.DecimalPlaces = 0;
            this.divisionPE.DecimalPlacesStr = "N0";
            this.divisionPE.DielectricVal = 1.000649D;
            this.divisionPE.DNumericVal = 0D;
            this.divisionPE.HasAssociatedTable = false;
            this.divisionPE.LabelTrailingString = "";
            this.divisionPE.LargeIncrement = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.divisionPE.MaximumVal = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.divisionPE.MinimumVal = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.divisionPE.Name = "divisionPE";
            this.divisionPE.NeedRedraw = true;
            this.divisionPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.divisionPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.divisionPE.ParamLabel = "# of Vert. Divisions";
            this.divisionPE.ParamLabelVal = "";
            this.divisionPE.PreceedingString = "";
            this.divisionPE.RadioGroupName = null;
            this.divisionPE.RadioSelected = false;
            this.divisionPE.Rollover = false;
            this.divisionPE.ShowChecked = false;
            this.divisionPE.ShowHasSubMenu = false;
            this.divisionPE.ShowRadio = true;
            this.divisionPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.divisionPE.SubMenuName = null;
            this.divisionPE.TableName = null;
            this.divisionPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Unity;
            this.divisionPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Division;
            this.divisionPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.divisionPE.TrailingString = "";
            this.divisionPE.NumericValueChanged += new System.EventHandler(this.divisionPE_NumericValueChanged);
            // 
            // divisionPESeparator
            // 
            this.divisionPESeparator.Name = "divisionPESeparator";
            resources.ApplyResources(this.divisionPESeparator, "divisionPESeparator");
            // 
            // autoScaleGrpSeparator
            // 
            this.autoScaleGrpSeparator.LineColor = System.Drawing.SystemColors.WindowFrame;
            this.autoScaleGrpSeparator.Name = "autoScaleGrpSeparator";
            resources.ApplyResources(this.autoScaleGrpSeparator, "autoScaleGrpSeparator");
            // 
            // upperLabelSeparator
            // 
            this.upperLabelSeparator.Name = "upperLabelSeparator";
            resources.ApplyResources(this.upperLabelSeparator, "upperLabelSeparator");
            // 
            // upperLabel
            // 
            this.upperLabel.BackColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(this.upperLabel, "upperLabel");
            this.upperLabel.ForeColor = System.Drawing.Color.Blue;
            this.upperLabel.Name = "upperLabel";
            // 
            // lowerLabel
            // 
            resources.ApplyResources(this.lowerLabel, "lowerLabel");
            this.lowerLabel.ForeColor = System.Drawing.Color.Blue;
            this.lowerLabel.Name = "lowerLabel";
            // 
            // lowerLabelSeparator
            // 
            this.lowerLabelSeparator.Name = "lowerLabelSeparator";
            resources.ApplyResources(this.lowerLabelSeparator, "lowerLabelSeparator");
            // 
            // lowerResolutionPE
            // 
            this.lowerResolutionPE.ActiveItem = false;
            resources.ApplyResources(this.lowerResolutionPE, "lowerResolutionPE");
            this.lowerResolutionPE.DecimalPlaces = 2;
            this.lowerResolutionPE.DecimalPlacesStr = "N2";
            this.lowerResolutionPE.DielectricVal = 1.000649D;
            this.lowerResolutionPE.DNumericVal = 0D;
            this.lowerResolutionPE.HasAssociatedTable = false;
            this.lowerResolutionPE.LabelTrailingString = "";
            this.lowerResolutionPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.lowerResolutionPE.MaximumVal = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.lowerResolutionPE.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            327680});
            this.lowerResolutionPE.Name = "lowerResolutionPE";
            this.lowerResolutionPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.lowerResolutionPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.lowerResolutionPE.ParamLabel = "Resolution";
            this.lowerResolutionPE.ParamLabelVal = "";
            this.lowerResolutionPE.PreceedingString = "";
            this.lowerResolutionPE.RadioGroupName = null;
            this.lowerResolutionPE.RadioSelected = false;
            this.lowerResolutionPE.Rollover = false;
            this.lowerResolutionPE.ShowChecked = false;
            this.lowerResolutionPE.ShowHasSubMenu = false;
            this.lowerResolutionPE.ShowRadio = true;
            this.lowerResolutionPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.lowerResolutionPE.SubMenuName = null;
            this.lowerResolutionPE.TableName = null;
            this.lowerResolutionPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Unity;
            this.lowerResolutionPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.PowerUnit;
            this.lowerResolutionPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.lowerResolutionPE.TrailingString = "/Div";
            this.lowerResolutionPE.NumericValueChanged += new System.EventHandler(this.lowerResolutionPE_NumericValueChanged);
            // 
            // lowerResolutionPESeparator
            // 
            this.lowerResolutionPESeparator.Name = "lowerResolutionPESeparator";
            resources.ApplyResources(this.lowerResolutionPESeparator, "lowerResolutionPESeparator");
            // 
            // lowerReferenceValuePE
            // 
            this.lowerReferenceValuePE.ActiveItem = false;
            resources.ApplyResources(this.lowerReferenceValuePE, "lowerReferenceValuePE");
            this.lowerReferenceValuePE.DecimalPlaces = 2;
            this.lowerReferenceValuePE.DecimalPlacesStr = "N2";
            this.lowerReferenceValuePE.DielectricVal = 1.000649D;
            this.lowerReferenceValuePE.DNumericVal = 0D;
            this.lowerReferenceValuePE.HasAssociatedTable = false;
            this.lowerReferenceValuePE.LabelTrailingString = "";
            this.lowerReferenceValuePE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.lowerReferenceValuePE.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
            this.lowerReferenceValuePE.MinimumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            -2147483648});
            this.lowerReferenceValuePE.Name = "lowerReferenceValuePE";
            this.lowerReferenceValuePE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.lowerReferenceValuePE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.lowerReferenceValuePE.ParamLabel = "Reference Value";
            this.lowerReferenceValuePE.ParamLabelVal = "";
            this.lowerReferenceValuePE.PreceedingString = "";
            this.lowerReferenceValuePE.RadioGroupName = null;
            this.lowerReferenceValuePE.RadioSelected = false;
            this.lowerReferenceValuePE.Rollover = false;
            this.lowerReferenceValuePE.ShowChecked = false;
            this.lowerReferenceValuePE.ShowHasSubMenu = false;
            this.lowerReferenceValuePE.ShowRadio = true;
            this.lowerReferenceValuePE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.lowerReferenceValuePE.SubMenuName = null;
            this.lowerReferenceValuePE.TableName = null;
            this.lowerReferenceValuePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Unity;
            this.lowerReferenceValuePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.PowerUnit;
            this.lowerReferenceValuePE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.lowerReferenceValuePE.TrailingString = "";
            this.lowerReferenceValuePE.NumericValueChanged += new System.EventHandler(this.lowerReferenceValuePE_NumericValueChanged);
            // 
            // lowerReferenceValuePESeparator
            // 
            this.lowerReferenceValuePESeparator.Name = "lowerReferenceValuePESeparator";
            resources.ApplyResources(this.lowerReferenceValuePESeparator, "lowerReferenceValuePESeparator");
            // 
            // lowerReferenceLinePE
            // 
            this.lowerReferenceLinePE.ActiveItem = false;
            resources.ApplyResources(this.lowerReferenceLinePE, "lowerReferenceLinePE");
            this.lowerReferenceLinePE.DecimalPlaces = 0;
            this.lowerReferenceLinePE.DecimalPlacesStr = "N0";
            this.lowerReferenceLinePE.DielectricVal = 1.000649D;
            this.lowerReferenceLinePE.DNumericVal = 1D;
            this.lowerReferenceLinePE.HasAssociatedTable = false;
            this.lowerReferenceLinePE.LabelTrailingString = "";
            this.lowerReferenceLinePE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.lowerReferenceLinePE.MaximumVal = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.lowerReferenceLinePE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.lowerReferenceLinePE.Name = "lowerReferenceLinePE";
            this.lowerReferenceLinePE.NumericVal = new decimal(new int[] {
            1000,
            0,
            0,
            196608});
            this.lowerReferenceLinePE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.lowerReferenceLinePE.ParamLabel = "Reference Position";
            this.lowerReferenceLinePE.ParamLabelVal = "";
            this.lowerReferenceLinePE.PreceedingString = "";
            this.lowerReferenceLinePE.RadioGroupName = null;
            this.lowerReferenceLinePE.RadioSelected = false;
            this.lowerReferenceLinePE.Rollover = false;
            this.lowerReferenceLinePE.ShowChecked = false;
            this.lowerReferenceLinePE.ShowHasSubMenu = false;
            this.lowerReferenceLinePE.ShowRadio = true;
            this.lowerReferenceLinePE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.lowerReferenceLinePE.SubMenuName = null;
            this.lowerReferenceLinePE.TableName = null;
            this.lowerReferenceLinePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Unity;
            this.lowerReferenceLinePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Division;
            this.lowerReferenceLinePE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.lowerReferenceLinePE.TrailingString = "";
            this.lowerReferenceLinePE.NumericValueChanged += new System.EventHandler(this.lowerReferenceLinePE_NumericValueChanged);
            // 
            // lowerReferenceLinePESeparator
            // 
            this.lowerReferenceLinePESeparator.Name = "lowerReferenceLinePESeparator";
            resources.ApplyResources(this.lowerReferenceLinePESeparator, "lowerReferenceLinePESeparator");
            // 
            // lowerScaleGrpSeparator
            // 
            this.lowerScaleGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.lowerScaleGrpSeparator.Name = "lowerScaleGrpSeparator";
            resources.ApplyResources(this.lowerScaleGrpSeparator, "lowerScaleGrpSeparator");
            // 
            // lowerPhaseOffsetPE
            // 
            this.lowerPhaseOffsetPE.ActiveItem = false;
            resources.ApplyResources(this.lowerPhaseOffsetPE, "lowerPhaseOffsetPE");
            this.lowerPhaseOffsetPE.DecimalPlaces = 2;
            this.lowerPhaseOffsetPE.DecimalPlacesStr = "N2";
            this.lowerPhaseOffsetPE.DielectricVal = 1.000649D;
            this.lowerPhaseOffsetPE.DNumericVal = 0D;
            this.lowerPhaseOffsetPE.HasAssociatedTable = false;
            this.lowerPhaseOffsetPE.LabelTrailingString = "";
            this.lowerPhaseOffsetPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.lowerPhaseOffsetPE.MaximumVal = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.lowerPhaseOffsetPE.MinimumVal = new decimal(new int[] {
            360,
            0,
            0,
            -2147483648});
            this.lowerPhaseOffsetPE.Name = "lowerPhaseOffsetPE";
            this.lowerPhaseOffsetPE.NeedRedraw = true;
            this.lowerPhaseOffsetPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.lowerPhaseOffsetPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.lowerPhaseOffsetPE.ParamLabel = "Wrap Offset";
            this.lowerPhaseOffsetPE.ParamLabelVal = "";
            this.lowerPhaseOffsetPE.PreceedingString = "";
            this.lowerPhaseOffsetPE.RadioGroupName = null;
            this.lowerPhaseOffsetPE.RadioSelected = false;
            this.lowerPhaseOffsetPE.Rollover = false;
            this.lowerPhaseOffsetPE.ShowChecked = false;
            this.lowerPhaseOffsetPE.ShowHasSubMenu = false;
            this.lowerPhaseOffsetPE.ShowRadio = true;
            this.lowerPhaseOffsetPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.lowerPhaseOffsetPE.SubMenuName = null;
            this.lowerPhaseOffsetPE.TableName = null;
            this.lowerPhaseOffsetPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Unity;
            this.lowerPhaseOffsetPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.PhaseDegree;
            this.lowerPhaseOffsetPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.lowerPhaseOffsetPE.TrailingString = "";
            this.lowerPhaseOffsetPE.NumericValueChanged += new System.EventHandler(this.lowerPhaseOffsetPE_NumericValueChanged);
            // 
            // lowerPhaseOffsetPESeparator
            // 
            this.lowerPhaseOffsetPESeparator.Name = "lowerPhaseOffsetPESeparator";
            resources.ApplyResources(this.lowerPhaseOffsetPESeparator, "lowerPhaseOffsetPESeparator");
            // 
            // numberOfDivisionFunc
            // 
            this.numberOfDivisionFunc.ActiveItem = false;
            resources.ApplyResources(this.numberOfDivisionFunc, "numberOfDivisionFunc");
            this.numberOfDivisionFunc.HasAssociatedTable = false;
            this.numberOfDivisionFunc.Name = "numberOfDivisionFunc";
            this.numberOfDivisionFunc.NeedRedraw = true;
            this.numberOfDivisionFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.numberOfDivisionFunc.ParamLabel = "Apply Div. To All Chans.";
            this.numberOfDivisionFunc.RadioGroupName = null;
            this.numberOfDivisionFunc.RadioSelected = false;
            this.numberOfDivisionFunc.Rollover = false;
            this.numberOfDivisionFunc.ShowChecked = false;
            this.numberOfDivisionFunc.ShowHasSubMenu = false;
            this.numberOfDivisionFunc.ShowRadio = true;
            this.numberOfDivisionFunc.SubMenuName = null;
            this.numberOfDivisionFunc.TableName = null;
            this.numberOfDivisionFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.numberOfDivisionFunc.Click += new System.EventHandler(this.numberOfDivisionFunc_Click);
            // 
            // numberOfDivisionFuncSeparator
            // 
            this.numberOfDivisionFuncSeparator.Name = "numberOfDivisionFuncSeparator";
            resources.ApplyResources(this.numberOfDivisionFuncSeparator, "numberOfDivisionFuncSeparator");
            // 
            // aperturePE
            // 
            this.aperturePE.ActiveItem = false;
            resources.ApplyResources(this.aperturePE, "aperturePE");
            this.aperturePE.DecimalPlaces = 2;
            this.aperturePE.DecimalPlacesStr = "N2";
            this.aperturePE.DielectricVal = 1.000649D;
            this.aperturePE.DNumericVal = 5D;
            this.aperturePE.HasAssociatedTable = false;
            this.aperturePE.LabelTrailingString = "%";
            this.aperturePE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.aperturePE.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
            this.aperturePE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.aperturePE.Name = "aperturePE";
            this.aperturePE.NumericVal = new decimal(new int[] {
            5000,
            0,
            0,
            196608});
            this.aperturePE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.aperturePE.ParamLabel = "Aperture";
            this.aperturePE.ParamLabelVal = "Aperture";
            this.aperturePE.PreceedingString = "";
            this.aperturePE.RadioGroupName = null;
            this.aperturePE.RadioSelected = false;
            this.aperturePE.Rollover = false;
            this.aperturePE.ShowChecked = false;
            this.aperturePE.ShowHasSubMenu = false;
            this.aperturePE.ShowRadio = true;
            this.aperturePE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.aperturePE.SubMenuName = null;
            this.aperturePE.TableName = null;
            this.aperturePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Unity;
            this.aperturePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Division;
            this.aperturePE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.aperturePE.TrailingString = "% of sweep";
            this.aperturePE.NumericValueChanged += new System.EventHandler(this.aperturePE_NumericValueChanged);
            // 
            // aperturePointsLO
            // 
            resources.ApplyResources(this.aperturePointsLO, "aperturePointsLO");
            this.aperturePointsLO.ForeColor = System.Drawing.Color.Blue;
            this.aperturePointsLO.Name = "aperturePointsLO";
            this.aperturePointsLO.ParamLabel = " Points(s)";
            // 
            // apertureSeparator
            // 
            this.apertureSeparator.Name = "apertureSeparator";
            resources.ApplyResources(this.apertureSeparator, "apertureSeparator");
            // 
            // wrapSetupSub
            // 
            this.wrapSetupSub.ActiveItem = false;
            resources.ApplyResources(this.wrapSetupSub, "wrapSetupSub");
            this.wrapSetupSub.HasAssociatedTable = false;
            this.wrapSetupSub.Name = "wrapSetupSub";
            this.wrapSetupSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.wrapSetupSub.ParamLabel = "Wrap Setup";
            this.wrapSetupSub.RadioGroupName = null;
            this.wrapSetupSub.RadioSelected = false;
            this.wrapSetupSub.Rollover = false;
            this.wrapSetupSub.ShowChecked = false;
            this.wrapSetupSub.ShowHasSubMenu = true;
            this.wrapSetupSub.ShowRadio = true;
            this.wrapSetupSub.SubMenuName = "WrapSetupMenu";
            this.wrapSetupSub.TableName = null;
            this.wrapSetupSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // wrapSetupSubSeparator
            // 
            this.wrapSetupSubSeparator.Name = "wrapSetupSubSeparator";
            resources.ApplyResources(this.wrapSetupSubSeparator, "wrapSetupSubSeparator");
            // 
            // lowerWrapSetupSub
            // 
            this.lowerWrapSetupSub.ActiveItem = false;
            resources.ApplyResources(this.lowerWrapSetupSub, "lowerWrapSetupSub");
            this.lowerWrapSetupSub.HasAssociatedTable = false;
            this.lowerWrapSetupSub.Name = "lowerWrapSetupSub";
            this.lowerWrapSetupSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.lowerWrapSetupSub.ParamLabel = "Wrap Setup";
            this.lowerWrapSetupSub.RadioGroupName = null;
            this.lowerWrapSetupSub.RadioSelected = false;
            this.lowerWrapSetupSub.Rollover = false;
            this.lowerWrapSetupSub.ShowChecked = false;
            this.lowerWrapSetupSub.ShowHasSubMenu = true;
            this.lowerWrapSetupSub.ShowRadio = true;
            this.lowerWrapSetupSub.SubMenuName = "WrapSetupMenu";
            this.lowerWrapSetupSub.TableName = null;
            this.lowerWrapSetupSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // smithChartSelection
            // 
            this.smithChartSelection.ActiveItem = false;
            resources.ApplyResources(this.smithChartSelection, "smithChartSelection");
            this.smithChartSelection.HasAssociatedTable = false;
            this.smithChartSelection.Name = "smithChartSelection";
            this.smithChartSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.smithChartSelection.ParamLabel = "Scale Selection";
            this.smithChartSelection.RadioGroupName = null;
            this.smithChartSelection.RadioSelected = false;
            this.smithChartSelection.Rollover = false;
            this.smithChartSelection.Selection = "0 dB";
            this.smithChartSelection.ShowChecked = false;
            this.smithChartSelection.ShowHasSubMenu = true;
            this.smithChartSelection.ShowRadio = true;
            this.smithChartSelection.SubMenuName = "SmithChartScalingMenu";
            this.smithChartSelection.TableName = null;
            this.smithChartSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // smithChartSelectionSepator
            // 
            this.smithChartSelectionSepator.Name = "smithChartSelectionSepator";
            resources.ApplyResources(this.smithChartSelectionSepator, "smithChartSelectionSepator");
            // 
            // lowerWrapSetupSubSeparator
            // 
            this.lowerWrapSetupSubSeparator.Name = "lowerWrapSetupSubSeparator";
            resources.ApplyResources(this.lowerWrapSetupSubSeparator, "lowerWrapSetupSubSeparator");
            // 
            // ScaleMenuKrakatoa
            // 
            resources.ApplyResources(this, "$this");
            this.KeyCode = SolriFen.GUIEnum.FrontPanelKeys.Scale;
            this.MenuName = "ScaleMenuKrakatoa";
            this.Name = "ScaleMenuKrakatoa";
            this.Title = "Scale";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region Propery Values

        /// <summary>
        /// Stores the percentage, shows it in aperturePE as a double and refreshes the text box.
        /// Both updateLocalVariables and the aperture model event go through here.
        /// </summary>
        float AperturePercentage {
            set {
                aperturePercentage = value;

                aperturePE.DNumericVal = System.Convert.ToDouble(aperturePercentage);
                UpdateTextBox();
            }
            get { return aperturePercentage; }
        }

        /// <summary>
        /// Rebuilds the point-count label from the integer. For example, a value of 11 gives "11
        /// Point(s)".
        /// </summary>
        int AperturePoints {
            set {
                aperturePoints = value;
                aperturePointsLO.ParamLabel = aperturePoints.ToString() + " Point(s)";
            }
            get { return aperturePoints; }
        }

        /// <summary>
        /// Used by the channel's division-change event. Unlike updateLocalVariables, which writes
        /// the field directly, this setter also calls UpdateTextBox.
        /// </summary>
        int Division {
            set {
                division = value;
                divisionPE.DNumericVal = division;
                UpdateTextBox();
            }
            get { return division; }
        }

        /// <summary>
        /// Re-derives the Real terminator on every assignment, because
        /// GetAppropRealGraphtypeTerminator depends on the system state.
        /// </summary>
        AC_MiddleTierPublic.MTEnum.SystemStateEnum SystemStateEnum {
            set {
                systemStateEnum = value;
                UpdateRealGraphType();
            }
            get { return systemStateEnum; }
        }

        /// <summary>
        /// Only acts when the response actually changes, so repeated events with the same response
        /// skip UpdateRealGraphType.
        /// </summary>
        AC_MiddleTierPublic.MTEnum.ResponseEnum ResponseName {
            set {
                if (responseName != value) {
                    responseName = value;
                    UpdateRealGraphType();
                }
            }
            get { return responseName; }
        }

        #endregion

        #region UpdateDisplay
        /// <summary>
        /// Full refresh from the model, run on each subscribe. The graph type goes first, because
        /// the resolution rounding below and the terminator choice both depend on it.
        /// </summary>
        protected override void updateLocalVariables() {

            // Goes through the property, so AssignGraphType runs now, or later via BeginInvoke
            // when off the UI thread. The graphType field itself is set immediately, so the
            // rounding below always sees the new type.
            GraphType = ActiveTrace.GraphType;

            // Writes the field and control directly rather than through Division, so no
            // UpdateTextBox call happens at this step.
            division = ActiveChannel.NumberOfDivision;
            divisionPE.DNumericVal = division;

            refLine = ActiveTrace.Scaling.ReferenceLine;
            referenceLinePE.DNumericVal = refLine;

            refValue = ActiveTrace.Scaling.ReferenceValue;
            referenceValuePE.DNumericVal = refValue;

            // The float resolution is rounded to a number of decimals that suits the graph type,
            // which removes float-to-double noise. For example, 0.1f widens to about
            // 0.10000000149, and rounding to 6 places gives back 0.1. Group delay keeps 13 places
            // so very small time steps survive. Scaling_ResolutionEvent repeats this same choice,
            // so the two must be changed together.
            resolution = ActiveTrace.Scaling.Resolution;

            double resolutionDoubleVal = 0;

            if (graphType == AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LinearPolar || graphType == AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LinearPolarRealImag) {
                resolutionDoubleVal = System.Math.Round((double)resolution, 9);
            }
            else if (graphType == AC_MiddleTierPublic.MTEnum.GraphTypeEnum.GroupDelay) {
                resolutionDoubleVal = System.Math.Round((double)resolution, 13);
            }
            else if ((graphType == AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Inductance) || (graphType == AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Capacitance)) {
                resolutionDoubleVal = AC_MiddleTierPublic.Utilities.UnitConversion.FloatToDoubleRound((float)resolution);
            }
            else {
                resolutionDoubleVal = System.Math.Round((double)resolution, 6);
            }

            resolutionPE.DNumericVal = resolutionDoubleVal;

            // Upper and lower wrap-offset fields share the trace's single PhaseOffset value.
            phaseOffset = ActiveTrace.Scaling.PhaseOffset;
            phaseOffsetPE.DNumericVal = lowerPhaseOffsetPE.DNumericVal = phaseOffset;

            // Set through the properties, so the aperture field, the text box and the point-count
            // label are all refreshed.
            AperturePercentage = ActiveTrace.GroupDelay.SmoothingAperturePercentage;
            AperturePoints = ActiveTrace.GroupDelay.GroupDelayPoints;

            // Double.Epsilon is the smallest positive double, so this test passes only for a
            // reference value of zero. A zero shown with the Unity prefix then takes the
            // resolution field's prefix instead.
            if (System.Math.Abs(referenceValuePE.DNumericVal) < double.Epsilon) {
                if (referenceValuePE.TerminatorPrefix == AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Unity) {
                    referenceValuePE.TerminatorPrefix = resolutionPE.TerminatorPrefix;
                }
            }

            // Lower values are assigned unrounded here, while Scaling_LowerResolutionEvent rounds
            // the lower resolution to 6 places.
            lowerRefLine = ActiveTrace.Scaling.LowerReferenceLine;
            lowerReferenceLinePE.DNumericVal = lowerRefLine;

            lowerRefValue = ActiveTrace.Scaling.LowerReferenceValue;
            lowerReferenceValuePE.DNumericVal = lowerRefValue;

            lowerResolution = ActiveTrace.Scaling.LowerResolution;
            lowerResolutionPE.DNumericVal = lowerResolution;

            // Read last among the model values so UpdateRealGraphType sees the graph type set
            // above.
            SystemStateEnum = SystemControl.SystemState;

            // Runs after both resolution fields and their controls are loaded, because SmartScale
            // derives the step sizes from them.
            SmartScale();

            base.updateLocalVariables();
        }

        protected override void SubscribeEvents(bool subscribe) {
            // The base class subscribes first, then this menu adds its own handlers.
            base.SubscribeEvents(subscribe);
            if (subscribe) {
                // Each handler added here has a matching removal in the else branch. Adding one
                // without the other would leave the menu reacting to a trace after it stops
                // showing it. The removals work with new delegate instances, because delegates
                // compare equal by target and method.
                ActiveChannel.NumberOfDivisionChangeEvent += new System.EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<ushort>>(ActiveChannel_NumberOfDivisionChangeEvent);
                ActiveTrace.Scaling.PhaseOffsetEvent += new System.EventHandler(Scaling_PhaseOffsetEvent);

                ActiveTrace.Scaling.ReferenceLineEvent += new System.EventHandler(Scaling_ReferenceLineEvent);
                ActiveTrace.Scaling.ReferenceValueEvent += new System.EventHandler(Scaling_ReferenceValueEvent);
                ActiveTrace.Scaling.ResolutionEvent += new System.EventHandler(Scaling_ResolutionEvent);

                ActiveTrace.Scaling.LowerReferenceLineEvent += new System.EventHandler(Scaling_LowerReferenceLineEvent);
                ActiveTrace.Scaling.LowerReferenceValueEvent += new System.EventHandler(Scaling_LowerReferenceValueEvent);
                ActiveTrace.Scaling.LowerResolutionEvent += new System.EventHandler(Scaling_LowerResolutionEvent);

                ActiveTrace.GraphTypeEvent += new System.EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.GraphTypeEnum>>(ActiveTrace_GraphTypeEvent);
                ActiveTrace.ResponseEvent += new System.EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.ResponseEnum>>(ActiveTrace_ResponseEvent);
                ActiveTrace.Scaling.SmithChartScalingEvent += new System.EventHandler<AC_MiddleTierPublic.TwoParamEventArgs<AC_MiddleTierPublic.MTEnum.SmithChartScaling, AC_MiddleTierPublic.MTEnum.SmithType>>(Scaling_SmithChartScalingEvent);
                ActiveTrace.GroupDelay.SmoothingAperturePercentageEvent += new System.EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<float>>(GroupDelay_SmoothingAperturePercentageEvent);
                ActiveTrace.GroupDelay.GroupDelayPointsChangedEvent += new System.EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<int>>(GroupDelay_GroupDelayPointsChangedEvent);

                SystemControl.SystemStateChangeEvent += new System.EventHandler<AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.SystemStateEnum>>(SystemControl_SystemStateChangeEvent);
                // Refreshes every value after the handlers are attached, so the menu starts from
                // the model's current state.
                updateLocalVariables();
            } else {
                ActiveChannel.NumberOfDivisionChangeEvent -= new System.EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<ushort>>(ActiveChannel_NumberOfDivisionChangeEvent);
                ActiveTrace.Scaling.PhaseOffsetEvent -= new System.EventHandler(Scaling_PhaseOffsetEvent);

                ActiveTrace.Scaling.ReferenceLineEvent -= new System.EventHandler(Scaling_ReferenceLineEvent);
                ActiveTrace.Scaling.ReferenceValueEvent -= new System.EventHandler(Scaling_ReferenceValueEvent);
                ActiveTrace.Scaling.ResolutionEvent -= new System.EventHandler(Scaling_ResolutionEvent);

                ActiveTrace.Scaling.LowerReferenceLineEvent -= new System.EventHandler(Scaling_LowerReferenceLineEvent);
                ActiveTrace.Scaling.LowerReferenceValueEvent -= new System.EventHandler(Scaling_LowerReferenceValueEvent);
                ActiveTrace.Scaling.LowerResolutionEvent -= new System.EventHandler(Scaling_LowerResolutionEvent);

                ActiveTrace.GraphTypeEvent -= new System.EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.GraphTypeEnum>>(ActiveTrace_GraphTypeEvent);
                ActiveTrace.ResponseEvent -= new System.EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.ResponseEnum>>(ActiveTrace_ResponseEvent);
                ActiveTrace.Scaling.SmithChartScalingEvent -= new System.EventHandler<AC_MiddleTierPublic.TwoParamEventArgs<AC_MiddleTierPublic.MTEnum.SmithChartScaling, AC_MiddleTierPublic.MTEnum.SmithType>>(Scaling_SmithChartScalingEvent);
                ActiveTrace.GroupDelay.SmoothingAperturePercentageEvent -= new System.EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<float>>(GroupDelay_SmoothingAperturePercentageEvent);
                ActiveTrace.GroupDelay.GroupDelayPointsChangedEvent -= new System.EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<int>>(GroupDelay_GroupDelayPointsChangedEvent);

                SystemControl.SystemStateChangeEvent -= new System.EventHandler<AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.SystemStateEnum>>(SystemControl_SystemStateChangeEvent);
            }
        }

        /// <summary>
        /// Only Arg1, the scaling level, is used. The Smith type in Arg2 is ignored, because the
        /// SmithScaling setter decides by the current graph type.
        /// </summary>
        void Scaling_SmithChartScalingEvent(object sender, AC_MiddleTierPublic.TwoParamEventArgs<AC_MiddleTierPublic.MTEnum.SmithChartScaling, AC_MiddleTierPublic.MTEnum.SmithType> e) {
            SmithScaling = e.Arg1;
        }

        /// <summary>
        /// Both group-delay handlers go through the properties so the label, the field and the text
        /// box stay together.
        /// </summary>
        void GroupDelay_GroupDelayPointsChangedEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<int> e) {
            AperturePoints = e.ParamValue;
        }

        void GroupDelay_SmoothingAperturePercentageEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<float> e) {
            AperturePercentage = e.ParamValue;
        }

        /// <summary>
        /// Routes through GraphType, so a change raised on another thread re-lays out the menu
        /// through BeginInvoke.
        /// </summary>
        void ActiveTrace_GraphTypeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.GraphTypeEnum> e) {
            GraphType = e.ParamValue;
        }

        /// <summary>
        /// The ResponseName setter ignores repeats and re-derives the Real terminator only on a
        /// real change.
        /// </summary>
        void ActiveTrace_ResponseEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.ResponseEnum> e) {
            ResponseName = e.ParamValue;
        }

        void SystemControl_SystemStateChangeEvent(object sender, AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.SystemStateEnum> e) {
            SystemStateEnum = e.Arg1;
        }

        void ActiveChannel_NumberOfDivisionChangeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<ushort> e) {
            Division = e.ParamValue;
        }

        /// <summary>
        /// Receives a plain EventArgs, which must be a ThreeParamEventArgs&lt;float&gt;. Any other
        /// args type makes the cast throw InvalidCastException.
        /// </summary>
        void Scaling_ResolutionEvent(object sender, System.EventArgs e) {
            AC_MiddleTierPublic.ThreeParamEventArgs<float> par = (AC_MiddleTierPublic.ThreeParamEventArgs<float>)e;
            resolution = par.ParamValue;

            double resolutionDoubleVal = 0;

            // Same per-graph-type rounding as updateLocalVariables, using the cached graphType.
            if (graphType == AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LinearPolar || graphType == AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LinearPolarRealImag)
                resolutionDoubleVal = System.Math.Round((double)resolution, 9);
            else if (graphType == AC_MiddleTierPublic.MTEnum.GraphTypeEnum.GroupDelay)
                resolutionDoubleVal = System.Math.Round((double)resolution, 13);
            else if ((graphType == AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Inductance) || (graphType == AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Capacitance))
                resolutionDoubleVal = AC_MiddleTierPublic.Utilities.UnitConversion.FloatToDoubleRound((float)resolution);
            else
                resolutionDoubleVal = System.Math.Round((double)resolution,6);
            resolutionPE.DNumericVal = resolutionDoubleVal;

            // Runs after the new resolution is stored, so the reference-value step follows the new
            // scale. UpdateTextBox then redraws the text.
            SmartScale();   //CalAssist6
            UpdateTextBox();
        }

        /// <summary>
        /// Picks the large step for a resolution field from its current value. For example, 150 or
        /// 25 gives 10, 5 gives 1, 0.5 gives 0.1, 0.05 gives 0.01, and 0.001 gives 0.0001. Zero and
        /// negative values fall through to 0.0001.
        /// </summary>
        System.Decimal GetResolutionIncrDec(System.Decimal myValue) {
            System.Decimal dec = 1;
            if (myValue >= 100) dec = 10M;
            else if (myValue >= 20) dec = 10M;
            else if (myValue >= 2) dec = 1;
            else if (myValue >= .2M) dec = .1M;
            else if (myValue >= .02M) dec = .01M;
            else if (myValue >= .002M) dec = .001M;
            else dec = .0001M;
            return dec;
        }

        /// <summary>
        /// Picks the reference-value large step from the resolution as half of its decade. For
        /// example, 150 gives 10, 50 gives 5, 3 gives 0.5, and 0.03 gives 0.005. The last two tiers
        /// both give 0.000000000005, so anything below 0.0000000001, including zero or negatives,
        /// uses that step.
        /// </summary>
        System.Decimal GetReferenceValue(System.Decimal myValue) {
            System.Decimal incrDec = 1;
            if (myValue >= 100) incrDec = 10M;
            else if (myValue >= 10) incrDec = 5M;
            else if (myValue >= 1) incrDec = .5M;
            else if (myValue >= .1M) incrDec = .05M;
            else if (myValue >= .01M) incrDec = .005M;
            else if (myValue >= .001M) incrDec = .0005M;
            else if (myValue >= .0001M) incrDec = .00005M;
            else if (myValue >= .00001M) incrDec = .000005M;
            else if (myValue >= .000001M) incrDec = .0000005M;
            else if (myValue >= .0000001M) incrDec = .00000005M;
            else if (myValue >= .00000001M) incrDec = .000000005M;
            else if (myValue >= .000000001M) incrDec = .0000000005M;
            else if (myValue >= .0000000001M) incrDec = .00000000005M;
            else if (myValue >= .00000000001M) incrDec = .000000000005M;
            else incrDec = .000000000005M;

            return incrDec;
        }

        /// <summary>
        /// Recomputes all four large increments. Reference-value steps are derived from the
        /// matching resolution, so one press of the large step moves the reference by about half a
        /// division's scale. For example, 10 /Div gives a reference step of 5.
        /// </summary>
        void SmartScale() {
            // The float resolutions are converted to decimal so they can be compared with the
            // decimal thresholds.
            referenceValuePE.LargeIncrement = GetReferenceValue((decimal)(float)resolution);
            lowerReferenceValuePE.LargeIncrement = GetReferenceValue((decimal)(float)lowerResolution);

            // Resolution steps are based on each field's own current NumericVal rather than the
            // cached float.
            resolutionPE.LargeIncrement = GetResolutionIncrDec(resolutionPE.NumericVal);
            lowerResolutionPE.LargeIncrement = GetResolutionIncrDec(lowerResolutionPE.NumericVal);
        }

        /// <summary>
        /// Lower resolution is always rounded to 6 places, whatever the graph type.
        /// </summary>
        void Scaling_LowerResolutionEvent(object sender, System.EventArgs e) {
            AC_MiddleTierPublic.ThreeParamEventArgs<float> par = (AC_MiddleTierPublic.ThreeParamEventArgs<float>)e;
            lowerResolution = par.ParamValue;
            double resolutionDoubleVal = System.Math.Round((double)lowerResolution, 6);
            lowerResolutionPE.DNumericVal = resolutionDoubleVal;

            SmartScale(); 	//CalAssist6
            UpdateTextBox();
        }

        /// <summary>
        /// For Inductance and Capacitance, the float is converted with FloatToDoubleRound before
        /// display, and the field's terminator prefix is saved first. The assignment below may
        /// change the prefix, and a zero value restores it.
        /// </summary>
        void Scaling_ReferenceValueEvent(object sender, System.EventArgs e) {
            AC_MiddleTierPublic.ThreeParamEventArgs<float> par = (AC_MiddleTierPublic.ThreeParamEventArgs<float>)e;
            refValue = par.ParamValue;

            if (graphType == AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Inductance || graphType == AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Capacitance) {
                double val = refValue;
                val = AC_MiddleTierPublic.Utilities.UnitConversion.FloatToDoubleRound(refValue);
                AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix saveTermPrefix = referenceValuePE.TerminatorPrefix;

                referenceValuePE.DNumericVal = val;

                // MathDbl::IsZeroWithinEpsilon() doesn't allow small enough values for 
                // termprefix 'n' to show up, yet we need that behavior for Ref Value field.
                // Polar Charts will have Zero values, and we want to show '0 ns' not '0 ps'
                if (System.Math.Abs(val) < System.Double.Epsilon)
                    referenceValuePE.TerminatorPrefix = saveTermPrefix;
            }
            else
                referenceValuePE.DNumericVal = refValue;

            UpdateTextBox();
        }

        /// <summary>
        /// Copies the lower reference value straight into its field, with no rounding or prefix
        /// handling.
        /// </summary>
        void Scaling_LowerReferenceValueEvent(object sender, System.EventArgs e) {
            AC_MiddleTierPublic.ThreeParamEventArgs<float> par = (AC_MiddleTierPublic.ThreeParamEventArgs<float>)e;
            lowerRefValue = par.ParamValue;
            lowerReferenceValuePE.DNumericVal = lowerRefValue;
            UpdateTextBox();
        }

        /// <summary>
        /// Reference line events carry an int. Casting the args to a float type here would throw.
        /// </summary>
        void Scaling_ReferenceLineEvent(object sender, System.EventArgs e) {
            AC_MiddleTierPublic.ThreeParamEventArgs<int> par = (AC_MiddleTierPublic.ThreeParamEventArgs<int>)e;
            refLine = par.ParamValue;
            referenceLinePE.DNumericVal = refLine;
            UpdateTextBox();
        }

        void Scaling_LowerReferenceLineEvent(object sender, System.EventArgs e) {
            AC_MiddleTierPublic.ThreeParamEventArgs<int> par = (AC_MiddleTierPublic.ThreeParamEventArgs<int>)e;
            lowerRefLine = par.ParamValue;
            lowerReferenceLinePE.DNumericVal = lowerRefLine;
            UpdateTextBox();
        }

        /// <summary>
        /// Mirrors the single trace phase offset into both the upper and lower wrap-offset fields.
        /// </summary>
        void Scaling_PhaseOffsetEvent(object sender, System.EventArgs e) {
            AC_MiddleTierPublic.ThreeParamEventArgs<float> par = (AC_MiddleTierPublic.ThreeParamEventArgs<float>)e;
            phaseOffset = par.ParamValue;
            phaseOffsetPE.DNumericVal = lowerPhaseOffsetPE.DNumericVal = phaseOffset;
            UpdateTextBox();
        }
        #endregion

        #region UserInteraction
        //CalAssist6
        void referenceLinePE_NumericValueChanged(object sender, System.EventArgs e) {
            // Writes the edited reference position to the model. Any failure is only printed to
            // the console. SendCommit is set in finally, so it is flagged even when the write
            // throws. refLine is not touched here; only updateLocalVariables and
            // Scaling_ReferenceLineEvent write it.
            try {
                SolriFen.Events.NumericItemEvent ne = (SolriFen.Events.NumericItemEvent)e;
                // Convert.ToInt16 rounds the decimal to the nearest integer with ties to even, so
                // 2.5 becomes 2. It throws OverflowException outside the Int16 range.
                ActiveTrace.Scaling.ReferenceLine = System.Convert.ToInt16(ne.NumericVal);
            } catch (System.Exception ex) {
                System.Console.WriteLine(ex.Message);
            } finally {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Lower-rectangle twin of the reference-position handler, with the same rounding and the
        /// same commit-in-finally behaviour.
        /// </summary>
        void lowerReferenceLinePE_NumericValueChanged(object sender, System.EventArgs e) {
            try {
                SolriFen.Events.NumericItemEvent ne = (SolriFen.Events.NumericItemEvent)e;
                ActiveTrace.Scaling.LowerReferenceLine = System.Convert.ToInt16(ne.NumericVal);
            } catch (System.Exception ex) {
                System.Console.WriteLine(ex.Message);
            } finally {
                SendCommit = true;
            }

        }

        /// <summary>
        /// Narrows the decimal entry to float for the model, which keeps only about seven
        /// significant digits.
        /// </summary>
        void resolutionPE_NumericValueChanged(object sender, System.EventArgs e) {
            try {
                SolriFen.Events.NumericItemEvent ne = (SolriFen.Events.NumericItemEvent)e;
                ActiveTrace.Scaling.Resolution = (float)ne.NumericVal;
            } catch (System.Exception ex) {
                System.Console.WriteLine(ex.Message);
            } finally {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Lower-rectangle resolution edit. It follows the same catch-and-commit pattern as the
        /// upper one.
        /// </summary>
        void lowerResolutionPE_NumericValueChanged(object sender, System.EventArgs e) {
            try {
                SolriFen.Events.NumericItemEvent ne = (SolriFen.Events.NumericItemEvent)e;
                ActiveTrace.Scaling.LowerResolution = (float)ne.NumericVal;
            } catch (System.Exception ex) {
                System.Console.WriteLine(ex.Message);
            }
            finally {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Writes the edited reference value as a float. Exceptions are printed to the console, and
        /// the commit flag is set regardless.
        /// </summary>
        void referenceValuePE_NumericValueChanged(object sender, System.EventArgs e) {
            try {
                SolriFen.Events.NumericItemEvent ne = (SolriFen.Events.NumericItemEvent)e;
                ActiveTrace.Scaling.ReferenceValue = (float)ne.NumericVal;
            } catch (System.Exception ex) {
                System.Console.WriteLine(ex.Message);
            }  finally {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Lower reference value edit. It writes LowerReferenceValue and otherwise matches the
        /// upper handler.
        /// </summary>
        void lowerReferenceValuePE_NumericValueChanged(object sender, System.EventArgs e) {
            try {
                SolriFen.Events.NumericItemEvent ne = (SolriFen.Events.NumericItemEvent)e;
                ActiveTrace.Scaling.LowerReferenceValue = (float)ne.NumericVal;
            } catch (System.Exception ex) {
                System.Console.WriteLine(ex.Message);
            }  
            finally {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Convert.ToUInt16 rounds to the nearest integer with ties to even. The field's own 4 to
        /// 30 range keeps the value well inside UInt16.
        /// </summary>
        void divisionPE_NumericValueChanged(object sender, System.EventArgs e) {
            try {
                SolriFen.Events.NumericItemEvent ne = (SolriFen.Events.NumericItemEvent)e;
                ActiveChannel.NumberOfDivision = System.Convert.ToUInt16(ne.NumericVal);
            } catch (System.Exception ex) {
                System.Console.WriteLine(ex.Message);
            }
            finally {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Upper wrap-offset edit. lowerPhaseOffsetPE_NumericValueChanged writes the same
        /// PhaseOffset property.
        /// </summary>
        void phaseOffsetPE_NumericValueChanged(object sender, System.EventArgs e) {
            try {
                SolriFen.Events.NumericItemEvent ne = (SolriFen.Events.NumericItemEvent)e;
                ActiveTrace.Scaling.PhaseOffset = (float)ne.NumericVal;
            } catch (System.Exception ex) {
                System.Console.WriteLine(ex.Message);
            } finally {
                SendCommit = true;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Sets the unit terminator and a Unity prefix for the reference and resolution fields
        /// according to the graph type. Graph types with no case here leave the terminators as they
        /// were.
        /// </summary>
        void SetAppropriateTerminator(AC_MiddleTierPublic.MTEnum.GraphTypeEnum type) {
            // Evaluated for every call, although only the Real and RealAndImag cases use the
            // result.
            AC_MiddleTierPublic.Utilities.Terminator.TerminatorType realTermType = GetAppropRealGraphtypeTerminator();

            switch (type) {
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LogMag:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LogPolar:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LogPolarRealImag:
                    referenceValuePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.PowerUnit;
                    referenceValuePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Unity;
                    resolutionPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.PowerUnit;
                    resolutionPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Unity;
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Phase:
                    referenceValuePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.PhaseDegree;
                    referenceValuePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Unity;
                    resolutionPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.PhaseDegree;
                    resolutionPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Unity;
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LinMag:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Imag:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithAdmittanceLinPhase:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithAdmittanceLogPhase:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithAdmittanceRealImag:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithAdmittance:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithImpedanceLinPhase:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithImpedanceLogPhase:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithImpedanceRealImag:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithImpedance:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LinearPolar:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LinearPolarRealImag:
                    referenceValuePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Ratio;
                    referenceValuePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Unity;
                    resolutionPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Ratio;
                    resolutionPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Unity;
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Real:
                    referenceValuePE.TerminatorType = realTermType;
                    referenceValuePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Unity;
                    resolutionPE.TerminatorType = realTermType;
                    resolutionPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Unity;
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SWR:
                    referenceValuePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Ratio;
                    referenceValuePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Unity;
                    resolutionPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Ratio;
                    resolutionPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Unity;
                    break;
                // For power graphs, the reference value uses the Power terminator, while the
                // resolution uses PowerUnit.
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.PowerOut:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.PowerIn:
                    referenceValuePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Power;
                    referenceValuePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Unity;
                    resolutionPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.PowerUnit;
                    resolutionPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Unity;
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.AmAm:
                    referenceValuePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.PowerUnit;
                    referenceValuePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Unity;
                    resolutionPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.PowerUnit;
                    resolutionPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Unity;
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.AmPm:
                    referenceValuePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.PhaseDegree;
                    referenceValuePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Unity;
                    resolutionPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.PhaseDegree;
                    resolutionPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Unity;
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.GroupDelay:
                    referenceValuePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Time;
                    referenceValuePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Unity;
                    resolutionPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Time;
                    resolutionPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Unity;
                    break;
                // The combined graph types are the only ones that also set the lower pair. Real
                // plus imaginary gives the lower rectangle a Ratio terminator.
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.RealAndImag:
                    referenceValuePE.TerminatorType = realTermType;
                    referenceValuePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Unity;
                    resolutionPE.TerminatorType = realTermType;
                    resolutionPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Unity;

                    lowerReferenceValuePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Ratio;
                    lowerReferenceValuePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Unity;
                    lowerResolutionPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Ratio;
                    lowerResolutionPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Unity;
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LogMagAndPhase:
                    referenceValuePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.PowerUnit;
                    referenceValuePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Unity;
                    resolutionPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.PowerUnit;
                    resolutionPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Unity;

                    lowerReferenceValuePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.PhaseDegree;
                    lowerReferenceValuePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Unity;
                    lowerResolutionPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.PhaseDegree;
                    lowerResolutionPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Unity;
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LinMagAndPhase:
                    referenceValuePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Ratio;
                    referenceValuePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Unity;
                    resolutionPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Ratio;
                    resolutionPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Unity;

                    lowerReferenceValuePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.PhaseDegree;
                    lowerReferenceValuePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Unity;
                    lowerResolutionPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.PhaseDegree;
                    lowerResolutionPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Unity;
                    break;
                // All four impedance graph types set both pairs to Impedance, even those that hide
                // the lower rectangle.
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.ImpedanceReal:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.ImpedanceImaginary:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.ImpedanceMagnitude:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.ImpedanceRealImag:
                    referenceValuePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Impedance;
                    referenceValuePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Unity;
                    resolutionPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Impedance;
                    resolutionPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Unity;
                    lowerReferenceValuePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Impedance;
                    lowerReferenceValuePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Unity;
                    lowerResolutionPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Impedance;
                    lowerResolutionPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Unity;
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Inductance:
                    referenceValuePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.HenryUnit;
                    referenceValuePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Unity;
                    resolutionPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.HenryUnit;
                    resolutionPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Unity;
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Capacitance:
                    referenceValuePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.FaradUnit;
                    referenceValuePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Unity;
                    resolutionPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.FaradUnit;
                    resolutionPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Unity;
                    break;
            }
        }

        /// <summary>
        /// Refreshes only the terminator type, not the prefix, for Real and RealAndImag after the
        /// system state or response changes.
        /// </summary>
        void UpdateRealGraphType() {
            if (GraphType == AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Real || GraphType == AC_MiddleTierPublic.MTEnum.GraphTypeEnum.RealAndImag) {
                AC_MiddleTierPublic.Utilities.Terminator.TerminatorType realTermType = GetAppropRealGraphtypeTerminator();

                referenceValuePE.TerminatorType = realTermType;
                resolutionPE.TerminatorType = realTermType;
            }
        }

        // Marker Interpolation of Impedance/Admittance terminators needs LUT feature.
        // When marker interpolation is off, then we will still get 0 to 360 units
        // and we don't want to update scale fields in that case.
        AC_MiddleTierPublic.Utilities.Terminator.TerminatorType GetAppropRealGraphtypeTerminator() {
            // Defaults to Ratio. OSValue is chosen only when the active trace measures S11 driven
            // from Port 1, the system is in CalCollect, and troubleshooting is not in
            // InterpolationPlotStimulusMode.
            AC_MiddleTierPublic.Utilities.Terminator.TerminatorType realTermType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Ratio;    // Default
            // With no active trace, Ratio is returned without reading the response or the system
            // state.
            if (ActiveTrace != null) {
                AC_MiddleTierPublic.IResponse resp = ActiveTrace.Response;
                if ((resp.ParamName == AC_MiddleTierPublic.MTEnum.ResponseEnum.S11) && (resp.DrivingPort == AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port1)) {
                    if ((SystemControl.SystemState == AC_MiddleTierPublic.MTEnum.SystemStateEnum.CalCollect) &&
                        (SystemControl.Diagnostics.TroubleShooting.TroubleshootingMode != AC_MiddleTierPublic.MTEnum.TroubleShootingMode.InterpolationPlotStimulusMode)) {
                        realTermType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.OSValue;
                    }
                }
            }
            return realTermType;
        }

        //2a
        void disableForCircular(bool disable, bool isPolar) {
            // Polar charts disable only the reference position and keep the reference value and
            // resolution editable. Smith charts, which are circular but not polar, disable all
            // three. Every other graph type enables all three.
            if (disable) {
                if (isPolar) {
                    referenceLinePE.Enabled = false;
                    referenceValuePE.Enabled = true;
                    resolutionPE.Enabled = true;
                }
                else {
                    referenceLinePE.Enabled = false;
                    referenceValuePE.Enabled = false;
                    resolutionPE.Enabled = false;
                }
            }
            else {
                referenceLinePE.Enabled = true;
                referenceValuePE.Enabled = true;
                resolutionPE.Enabled = true;
            }
        }

        //bugfix 12b
        void clearPhaseOffset(bool clear, PhaseOffSet pOffset) {
            // bugfix 68b - wrap offset for smith linear/log polar
            bool all = (pOffset != PhaseOffSet.Lower) ? !clear : clear;
            // Both flags follow one rule. The side named by pOffset takes !clear, and the other
            // side takes clear, while All applies !clear to both. For example, (false, Lower)
            // shows the lower wrap items and hides the upper ones. (false, Upper) shows the upper
            // and hides the lower. (true, All) hides both.
            bool lower = (pOffset != PhaseOffSet.Upper) ? !clear : clear;
            // The upper flag drives the wrap-offset field, the wrap-setup entry and both of their
            // separators.
            phaseOffsetPE.Visible = all;
            phaseOffsetPESeparator.Visible = all;

            lowerPhaseOffsetPE.Visible = lower;
            lowerPhaseOffsetPESeparator.Visible = lower;

            wrapSetupSub.Visible = all;
            wrapSetupSubSeparator.Visible = all;

            lowerWrapSetupSub.Visible = lower;
            lowerWrapSetupSubSeparator.Visible = lower;
        }

        //FM55
        void setVisibleAperture(AC_MiddleTierPublic.MTEnum.GraphTypeEnum graphtype) {
            // Aperture items appear only for GroupDelay. The caller passes the graphType field.
            if (graphtype == AC_MiddleTierPublic.MTEnum.GraphTypeEnum.GroupDelay) {
                aperturePointsLO.Visible = true;
                apertureSeparator.Visible = true;
                aperturePE.Visible = true;
            }
            else {
                aperturePointsLO.Visible = false;
                apertureSeparator.Visible = false;
                aperturePE.Visible = false;
            }
        }

        //bugfix 4c
        void clearLowerRect(bool clear) {
            // Shows or hides the whole lower rectangle, including its lower wrap items. A later
            // clearPhaseOffset call can hide those wrap items again, so the call order in
            // AssignGraphType matters.
            lowerLabel.Visible = !clear;
            lowerLabelSeparator.Visible = !clear;

            lowerReferenceLinePE.Visible = !clear;
            lowerReferenceLinePESeparator.Visible = !clear;

            lowerReferenceValuePE.Visible = !clear;
            lowerReferenceValuePESeparator.Visible = !clear;

            lowerResolutionPE.Visible = !clear;
            lowerResolutionPESeparator.Visible = !clear;

            lowerScaleGrpSeparator.Visible = !clear;


            lowerPhaseOffsetPE.Visible = !clear;
            lowerPhaseOffsetPESeparator.Visible = !clear;

            lowerWrapSetupSub.Visible = !clear;
            lowerWrapSetupSubSeparator.Visible = !clear;


        }

        /// <summary>
        /// Always stores the new scaling. The selection text changes only while the graph is a
        /// Smith type, and the type isSmith fills in is not used here.
        /// </summary>
        AC_MiddleTierPublic.MTEnum.SmithChartScaling SmithScaling {
            get { return smithScaling; }
            set {
                smithScaling = value;
                // Only smith charts have scaling, others return with a zero value
                AC_MiddleTierPublic.MTEnum.SmithType type = AC_MiddleTierPublic.MTEnum.SmithType.Impedance;
                if (isSmith(ref type)) {
                    smithChartSelection.Selection = UpdateSmithScaling(value);
                }
            }
        }

        string UpdateSmithScaling(AC_MiddleTierPublic.MTEnum.SmithChartScaling zoom) {
            // Scaling values without a case return an empty string, which blanks the selection
            // text.
            string retval = "";
            switch (zoom) {
                case AC_MiddleTierPublic.MTEnum.SmithChartScaling.MinusThirty:
                    retval = "-30 dB";
                    break;
                case AC_MiddleTierPublic.MTEnum.SmithChartScaling.MinusTwenty:
                    retval = "-20 dB";
                    break;
                case AC_MiddleTierPublic.MTEnum.SmithChartScaling.MinusTen:
                    retval = "-10 dB";
                    break;
                case AC_MiddleTierPublic.MTEnum.SmithChartScaling.Three:
                    retval = "3 dB";
                    break;
                case AC_MiddleTierPublic.MTEnum.SmithChartScaling.Zero:
                    retval = "0 dB";
                    break;
            }
            return retval;
        }

        /// <summary>
        /// Returns true for the eight Smith graph types and sets type to Admittance or Impedance.
        /// Otherwise it leaves type unchanged and returns false.
        /// </summary>
        bool isSmith(ref AC_MiddleTierPublic.MTEnum.SmithType type) {
            bool retval = false;
            switch (GraphType) {
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithAdmittanceLinPhase:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithAdmittanceLogPhase:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithAdmittanceRealImag:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithAdmittance:
                    type = AC_MiddleTierPublic.MTEnum.SmithType.Admittance;
                    retval = true;
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithImpedanceLinPhase:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithImpedanceLogPhase:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithImpedanceRealImag:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithImpedance:
                    type = AC_MiddleTierPublic.MTEnum.SmithType.Impedance;
                    retval = true;
                    break;
                default:
                    retval = false;
                    break;
            }
            return retval;
        }

        void SetSmithZoomVisible(bool enable) {
                smithChartSelection.Visible = enable;
                smithChartSelectionSepator.Visible = enable;
            // When shown, the selection is loaded from the admittance or impedance scaling that
            // matches the graph type. Non-Smith types load nothing.
            if (enable) {
                switch (GraphType) {
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithAdmittanceLinPhase:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithAdmittanceLogPhase:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithAdmittanceRealImag:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithAdmittance:
                        SmithScaling = ActiveTrace.Scaling.SmithAdmittanceScaling;
                        break;
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithImpedanceLinPhase:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithImpedanceLogPhase:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithImpedanceRealImag:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithImpedance:
                        SmithScaling = ActiveTrace.Scaling.SmithImpedanceScaling;
                        break;
                }
            }
        }

        // CalAssist6
        void AssignGraphType() {
            // Re-lays out the menu for the current GraphType. Each case sets the upper (and for
            // dual types the lower) label, the lower rectangle, the wrap items and the Smith
            // selection. The shared steps after the switch then set enabling, aperture visibility
            // and terminators. Graph types without a case keep the previous labels and visibility,
            // but still get the shared steps.
            bool isCircular = false;
            bool isPolar = false;

            // The flags start false, so only the polar and Smith cases below change field
            // enabling.
            switch (GraphType) {
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.AmAm:
                    upperLabel.Text = "----AM AM----";
                    clearPhaseOffset(true, PhaseOffSet.All);
                    clearLowerRect(true);
                    SetSmithZoomVisible(false);
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.AmPm:
                    upperLabel.Text = "----AM PM----";
                    clearPhaseOffset(true, PhaseOffSet.All);
                    clearLowerRect(true);
                    SetSmithZoomVisible(false);
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.GroupDelay:
                    upperLabel.Text = "----Group Delay----";
                    clearLowerRect(true);
                    clearPhaseOffset(true, PhaseOffSet.All);
                    SetSmithZoomVisible(false);
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Imag:
                    upperLabel.Text = "----Imaginary----";
                    clearLowerRect(true);
                    clearPhaseOffset(true, PhaseOffSet.All);
                    SetSmithZoomVisible(false);
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LinMag:
                    upperLabel.Text = "----Lin Mag----";
                    clearLowerRect(true);
                    clearPhaseOffset(true, PhaseOffSet.All);
                    SetSmithZoomVisible(false);
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LinMagAndPhase:
                    upperLabel.Text = "----Lin Mag----";
                    lowerLabel.Text = "----Phase----";
                    // The lower rectangle is shown before clearPhaseOffset runs, which then keeps
                    // only the lower wrap items visible. The upper wrap items stay hidden.
                    clearLowerRect(false);
                    clearPhaseOffset(false, PhaseOffSet.Lower);
                    SetSmithZoomVisible(false);
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LogMag:
                    upperLabel.Text = "----Log Mag----";
                    clearLowerRect(true);
                    clearPhaseOffset(true, PhaseOffSet.All);
                    SetSmithZoomVisible(false);
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LogMagAndPhase:
                    upperLabel.Text = "----Log Mag----";
                    lowerLabel.Text = "----Phase----";
                    clearLowerRect(false);
                    clearPhaseOffset(false, PhaseOffSet.Lower);
                    SetSmithZoomVisible(false);
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Phase:
                    upperLabel.Text = "----Phase----";
                    clearLowerRect(true);
                    // A single phase trace shows the upper wrap items and hides the lower ones,
                    // which clearLowerRect has already hidden.
                    clearPhaseOffset(false, PhaseOffSet.Upper);
                    SetSmithZoomVisible(false);
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LinearPolar:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LinearPolarRealImag:
                    upperLabel.Text = "---Linear Polar---";
                    clearLowerRect(true);
                    clearPhaseOffset(false, PhaseOffSet.Upper);
                    // Polar charts are circular and polar, so disableForCircular keeps the value
                    // and resolution fields editable.
                    isCircular = true;
                    isPolar = true;
                    SetSmithZoomVisible(false);
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LogPolar:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LogPolarRealImag:
                    upperLabel.Text = "---Log Polar---";
                    clearLowerRect(true);
                    clearPhaseOffset(false, PhaseOffSet.Upper);
                    isCircular = true;
                    isPolar = true;
                    SetSmithZoomVisible(false);
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.PowerIn:
                    upperLabel.Text = "----Power In----";
                    clearLowerRect(true);
                    clearPhaseOffset(true, PhaseOffSet.All);
                    SetSmithZoomVisible(false);
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.PowerOut:
                    upperLabel.Text = "----Power Out----";
                    clearLowerRect(true);
                    clearPhaseOffset(true, PhaseOffSet.All);
                    SetSmithZoomVisible(false);
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Real:
                    upperLabel.Text = "----Real----";
                    clearLowerRect(true);
                    clearPhaseOffset(true, PhaseOffSet.All);
                    SetSmithZoomVisible(false);
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.RealAndImag:
                    upperLabel.Text = "----Real----";
                    lowerLabel.Text = "----Imaginary----";
                    clearLowerRect(false);
                    // The lower rectangle is shown first and clearPhaseOffset then hides the lower
                    // wrap items. Reversing the two calls would leave them visible.
                    clearPhaseOffset(true, PhaseOffSet.All);
                    SetSmithZoomVisible(false);
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithAdmittanceLinPhase:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithAdmittanceLogPhase:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithAdmittanceRealImag:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithAdmittance:
                    upperLabel.Text = "--Smith Admitt.--";
                    clearLowerRect(true);
                    clearPhaseOffset(false, PhaseOffSet.Upper);
                    // Smith types show the scaling selection and are circular but not polar, so
                    // all three scale fields are disabled.
                    SetSmithZoomVisible(true);
                    isCircular = true;
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithImpedanceLinPhase:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithImpedanceLogPhase:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithImpedanceRealImag:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithImpedance:
                    upperLabel.Text = "--Smith Imped.--";
                    clearLowerRect(true);
                    clearPhaseOffset(false, PhaseOffSet.Upper);
                    SetSmithZoomVisible(true);
                    isCircular = true;
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SWR:
                    upperLabel.Text = "----SWR----";
                    clearLowerRect(true);
                    clearPhaseOffset(true, PhaseOffSet.All);
                    SetSmithZoomVisible(false);
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.ImpedanceMagnitude:
                    upperLabel.Text = "----Impedance Imag----";
                    clearLowerRect(true);
                    clearPhaseOffset(true, PhaseOffSet.All);
                    SetSmithZoomVisible(false);
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.ImpedanceReal:
                    upperLabel.Text = "----Impedance Mag----";
                    clearLowerRect(true);
                    clearPhaseOffset(true, PhaseOffSet.All);
                    SetSmithZoomVisible(false);
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.ImpedanceImaginary:
                    upperLabel.Text = "----Impedance Real----";
                    clearLowerRect(true);
                    clearPhaseOffset(true, PhaseOffSet.All);
                    SetSmithZoomVisible(false);
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.ImpedanceRealImag:
                    upperLabel.Text = "----Impedance Real----";
                    lowerLabel.Text = "----Impedance Imag----";
                    clearLowerRect(false);
                    clearPhaseOffset(true, PhaseOffSet.All);
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Inductance:
                    upperLabel.Text = "----Inductance----";
                    clearLowerRect(true);
                    clearPhaseOffset(true, PhaseOffSet.All);
                    SetSmithZoomVisible(false);
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Capacitance:
                    upperLabel.Text = "----Capacitance----";
                    clearLowerRect(true);
                    clearPhaseOffset(true, PhaseOffSet.All);
                    SetSmithZoomVisible(false);
                    break;
            }
            // Runs for every graph type, including those without a case, re-enabling the fields
            // when neither flag was set.
            disableForCircular(isCircular, isPolar);

            setVisibleAperture(graphType);

            // Terminators are set last, after the visibility changes above.
            SetAppropriateTerminator(GraphType);   	// CalAssist6
        }

        /// <summary>
        /// Setting the type stores it at once. AssignGraphType is then marshalled to the UI thread
        /// with BeginInvoke when needed, so the layout may update after this setter returns.
        /// </summary>
        internal AC_MiddleTierPublic.MTEnum.GraphTypeEnum GraphType {
            get {
                return graphType;
            }
            set {
                graphType = value;
                if (this.InvokeRequired)
                    this.BeginInvoke(new System.Windows.Forms.MethodInvoker(AssignGraphType));
                else
                    AssignGraphType();
            }
        }
        #endregion
        #region Method
        /// <summary>
        /// Asks the channel collection to copy the active channel's division count to all channels.
        /// Failures go to the event log, and the commit flag is set either way.
        /// </summary>
        void numberOfDivisionFunc_Click(object sender, System.EventArgs e) {
            try {
                Channels.SetActiveChannelDivToAllChan();
            } catch (System.Exception ex) {
                WriteErrorToEventLog("error in trying to SetActiveChannelDivToAllChan", ex);
            }
            finally {
                SendCommit = true;
            }
        }

        /// <summary>
        /// VNAArgumentException, for example an out-of-range aperture rejected by the model, is
        /// logged as information. Any other exception is logged as an error. SendCommit is set in
        /// both cases.
        /// </summary>
        void aperturePE_NumericValueChanged(object sender, System.EventArgs e) {
            try {
                SolriFen.Events.NumericItemEvent ne = (SolriFen.Events.NumericItemEvent)e;
                ActiveTrace.GroupDelay.SmoothingAperturePercentage = (float)ne.NumericVal;
            } catch (AC_MiddleTierPublic.VNAException.VNAArgumentException vnae) {
                WriteInfoToEventLog(vnae);
            } catch (System.Exception ex) {
                WriteErrorToEventLog(ex.Message);
            }
            finally {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Writes the same PhaseOffset as the upper wrap-offset field, because the trace has one
        /// offset shared by both rectangles.
        /// </summary>
        void lowerPhaseOffsetPE_NumericValueChanged(object sender, System.EventArgs e) {
            try {
                SolriFen.Events.NumericItemEvent ne = (SolriFen.Events.NumericItemEvent)e;
                ActiveTrace.Scaling.PhaseOffset = (float)ne.NumericVal;
            } catch (System.Exception ex) {
                System.Console.WriteLine(ex.Message);
            } finally {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Takes the system lock with a one-second timeout, then autoscales every displayed
        /// channel. The lock is released when the using block ends. A timeout shows a busy message,
        /// and other exceptions are not caught here.
        /// </summary>
        void autoscaleAllChans_Click(object sender, System.EventArgs e) {
            try {
                using (AC_MiddleTierPublic.Utilities.TimedLock.Lock(SystemControl.SystemLock,
                    System.TimeSpan.FromSeconds(1))) {
                    foreach (AC_MiddleTierPublic.IChannel curChan in SystemControl.ChannelCollection) {
                        // Stops the loop as soon as a preset is pending, leaving later channels
                        // unscaled.
                        if (SystemControl.IsPresetPending) {
                            break;
                        } else {
                            // Hidden channels are skipped, and within a channel
                            // AutoScaleSingleChannel skips hidden traces.
                            if (curChan.IsDisplay) {
                                AutoScaleSingleChannel(curChan);
                            }
                        }

                    }
                }
            } catch (AC_MiddleTierPublic.Utilities.LockTimeoutException le) {
                ee = le;
                System.Windows.Forms.MessageBox.Show("System Busy -- Retry later", "Information");
            }
        }
        #endregion
        #region RequiredCode

        // include in all derived classes
        protected override void Dispose(bool disposing) {
            // Disposes the designer container only on an explicit dispose. The base class is
            // disposed in every case.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Autoscales every displayed trace of the channel at activeChanNum. This path takes no
        /// system lock, unlike autoscaleAllChans_Click.
        /// </summary>
        void autoscaleActiveChanFunc_Click(object sender, System.EventArgs e) {
            AC_MiddleTierPublic.IChannel curChan = Channels[activeChanNum];
            AutoScaleSingleChannel(curChan);
        }

        /// <summary>
        /// Static, and touches only the given channel's current application, calling Autoscale on
        /// each trace whose IsDisplay is set.
        /// </summary>
        static void AutoScaleSingleChannel(AC_MiddleTierPublic.IChannel activeChannel) {
            foreach (AC_MiddleTierPublic.ITrace trc in activeChannel.CurrentApplication.TraceCollection) {
                if (trc.IsDisplay)
                    trc.Autoscale();
            }
        }

        void autoscaleActiveTraceFunc_Click(object sender, System.EventArgs e) {
            // Autoscales only the active trace, whether or not it is displayed, without taking the
            // system lock.
            ActiveTrace.Autoscale();
        }
    }
}
