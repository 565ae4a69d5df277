/*
 * Mirrors calibration options held by TrApp.RFCalibrator and CurrentApp into a "Cal Options" menu,
 * and writes the user's toggle choices back to them. Calling SubscribeEvents(true) hooks the
 * calibrator and sweep-type events and then calls updateLocalVariables. That pulls the current
 * values through private properties, and each property's setter stores the value and updates its
 * menu item. Each toggle click writes the new state to RFCalibrator and sets SendCommit. Each
 * selection item opens a dialog by name through TableDialogController. The constructor hides the
 * flexible cal, display cal status, isolation, cal merge and hybrid cal items.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GUIEnum = SolriFen.GUIEnum;
using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents.KrakatoaMenus
{
    /// <summary>
    /// Calibration options menu built on BaseRFCal. The fields below are the menu items and
    /// separators that InitializeComponent creates and adds to rMenuStrip.
    /// </summary>
    public class RFCalOptionsMenuKrakatoa : BaseRFCal
    {
        /// <summary>
        /// Each ToggleRMenuItem maps ToggleSel.Selection1 to the "OFF" text and Selection2 to "ON".
        /// The property setters and click handlers below rely on that mapping.
        /// </summary>
        private ToggleRMenuItem flexibleCalTO;
        private System.Windows.Forms.ToolStripSeparator flexibleCalTOSeparator;
        private SelectionRMenuItem flexibleCalSetup;
        private GroupSeparator flexibleCalGrpSeparator;
        private ToggleRMenuItem calInterpolationTO;
        private System.Windows.Forms.ToolStripSeparator calInterpolationTOSeparator;
        private ToggleRMenuItem displayCalStatusTO;
        private System.Windows.Forms.ToolStripSeparator displayCalStatusTOSeparator;
        private ToggleRMenuItem applyIsolTO;
        private System.Windows.Forms.ToolStripSeparator applyIsolTOSeparator;
        private SubRMenuItem manualAdapterRemovalSel;
        private System.Windows.Forms.ToolStripSeparator manualAdapterRemovalSelSeparator;
        private SubRMenuItem calMergeSel;
        private System.Windows.Forms.ToolStripSeparator calMergeSelSeparator;
        private SubRMenuItem ntwkExtractionSel;
        private System.Windows.Forms.ToolStripSeparator ntwkExtractionSelSeparator;
        private SubRMenuItem displayCalStatusBlank;
        private SubRMenuItem hybridCalSel;
        private System.Windows.Forms.ToolStripSeparator hybridCalSelSeparator;
        private SubRMenuItem ThruCharacterizationSel;
        private System.Windows.Forms.ToolStripSeparator ThruCharacterizationSelSeparator;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Cached copies of the calibrator and app state. Each has a private property whose setter
        /// also updates the matching menu item, so assign through the property rather than the
        /// field.
        /// </summary>
        private bool displayCalStatus = false;
        private AC_MiddleTierPublic.MTEnum.SweepTypeEnum sweepType;
        /// <summary>
        /// Setting this enables or disables the interpolation toggle. ListSweep disables it and
        /// every other sweep type enables it.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.SweepTypeEnum SweepType
        {
            get { return sweepType; }
            set
            {
                sweepType = value;

                if (sweepType == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.ListSweep)
                    calInterpolationTO.Enabled = false;
                else
                    calInterpolationTO.Enabled = true;
            }
        }

        private bool interpolationFlag = false;
        private bool includeIsolation = false;
        private bool isolationMeasured = false;

        private bool allowFlexibleCalTurnOn = false;
        /// <summary>
        /// Starts at CustomizeCal until updateLocalVariables or an input-method event supplies the
        /// calibrator's value.
        /// </summary>
        AC_MiddleTierPublic.MTEnum.FlexCalMethodEnum flexCalInputMethod = AC_MiddleTierPublic.MTEnum.FlexCalMethodEnum.CustomizeCal;

        private bool flexCalIsOn = false;
        /// <summary>
        /// Setting true shows the flexible cal toggle as Selection2 (ON). Setting false shows
        /// Selection1 (OFF).
        /// </summary>
        private bool FlexCalIsOn
        {
            get { return flexCalIsOn; }
            set
            {
                flexCalIsOn = value;

                if (flexCalIsOn)
                    flexibleCalTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                else
                    flexibleCalTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }
        }

        /// <summary>
        /// The setter calls updateCalType so the setup item's text follows the input method.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.FlexCalMethodEnum FlexCalInputMethod
        {
            get { return flexCalInputMethod; }
            set
            {
                flexCalInputMethod = value;
                updateCalType();
            }
        }

        /// <summary>
        /// Chooses the flexible cal setup text. It shows "Not Available" while turning flexible cal
        /// on is not allowed. Otherwise it maps CustomizeCal, FullTerm and ReflectionOnly to spaced
        /// labels, for example FullTerm to "Full Term". Any other enum value leaves the current
        /// text unchanged.
        /// </summary>
        private void updateCalType()
        {
            if (!AllowFlexibleCalTurnOn)
                flexibleCalSetup.Selection = "Not Available";
            else
                switch (flexCalInputMethod)
                {
                    case AC_MiddleTierPublic.MTEnum.FlexCalMethodEnum.CustomizeCal:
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

        /// <summary>
        /// Enables or disables the flexible cal toggle. When allowed, it reads
        /// FlexibleCal.InputMethod, so FlexibleCal must be non-null. It then shows the enum's name
        /// text, for example "FullTerm", until updateCalType replaces it with the spaced label.
        /// </summary>
        private bool AllowFlexibleCalTurnOn
        {
            get { return allowFlexibleCalTurnOn; }
            set
            {
                allowFlexibleCalTurnOn = value;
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

        /// <summary>
        /// The Apply Isolation toggle is enabled only while isolation has been measured.
        /// </summary>
        private bool IsolationMeasured
        {
            get { return isolationMeasured; }
            set
            {
                isolationMeasured = value;

                if (!isolationMeasured)
                    applyIsolTO.Enabled = false;
                else
                {
                    applyIsolTO.Enabled = true;
                }
            }
        }

        public RFCalOptionsMenuKrakatoa()
        {
            // Must run first: every line below dereferences menu items that InitializeComponent
            // creates.
            InitializeComponent();

            // Replaces the single-line labels set in InitializeComponent with two-line labels.
            manualAdapterRemovalSel.ParamLabel = "Perform Manual" +
                                 System.Environment.NewLine + "Adapter Removal";

            ntwkExtractionSel.ParamLabel = "Network" +
                                 System.Environment.NewLine + "Extraction";

            // Display cal status is both disabled and hidden; only its toggle value is still kept
            // in step through DisplayCalStatus.
            displayCalStatusTO.Enabled = false;
            displayCalStatusTO.Visible = false;

            displayCalStatusBlank.Enabled = false;
            calInterpolationTO.Enabled = true;

            flexibleCalSetup.Enabled = true;

            // Hides the whole flexible cal group: toggle, separator, setup item and group
            // separator. Their state is still refreshed when FlexibleCal exists.
            flexibleCalTO.Visible = false;
            flexibleCalTOSeparator.Visible = false;
            flexibleCalSetup.Visible = false;
            flexibleCalGrpSeparator.Visible = false;

            displayCalStatusTO.Visible = false;
            displayCalStatusBlank.Visible = false;
            displayCalStatusTOSeparator.Visible = false;

            applyIsolTO.Visible = false;
            applyIsolTOSeparator.Visible = false;

            calMergeSel.Visible = false;
            calMergeSelSeparator.Visible = false;

            hybridCalSel.Visible = false;
            hybridCalSelSeparator.Visible = false;

            // Network extraction and thru characterization are the selection items left visible.
            // ThruCharacterizationSelSeparator keeps its designer visibility.
            ntwkExtractionSel.Visible = true;
            ntwkExtractionSelSeparator.Visible = true;

            ThruCharacterizationSel.Visible = true;
        }

        private bool DisplayCalStatus
        {
            get { return displayCalStatus; }
            set
            {
                displayCalStatus = value;

                if (displayCalStatus)
                    displayCalStatusTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                else
                    displayCalStatusTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }
        }

        /// <summary>
        /// Same pattern as FlexCalIsOn: true shows the interpolation toggle as ON (Selection2),
        /// false as OFF (Selection1).
        /// </summary>
        private bool InterpolationFlag
        {
            get { return interpolationFlag; }
            set
            {
                interpolationFlag = value;

                if (interpolationFlag)
                    calInterpolationTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                else
                    calInterpolationTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }
        }

        private bool IncludeIsolation
        {
            get { return includeIsolation; }
            set
            {
                includeIsolation = value;

                if (includeIsolation)
                    applyIsolTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                else
                    applyIsolTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }
        }

        /// <summary>
        /// Refreshes every cached value from the app and calibrator. The flexible cal block is
        /// skipped when FlexibleCal is null, leaving those items at their previous state, initially
        /// a disabled toggle and "Not Available". AllowFlexibleCalTurnOn is set before
        /// FlexCalInputMethod so that updateCalType sees the current allow flag. For example,
        /// allowed with ReflectionOnly ends with "Reflection Only" rather than the enum name.
        /// </summary>
        protected override void updateLocalVariables()
        {
            SweepType = CurrentApp.SweepType;
            DisplayCalStatus = TrApp.RFCalibrator.DisplayCalStatus;
            IncludeIsolation = TrApp.RFCalibrator.IncludeIsolation;
            InterpolationFlag = TrApp.RFCalibrator.Interpolation;
            IsolationMeasured = TrApp.RFCalibrator.IsolationMeasured;
            
            if (TrApp.RFCalibrator.FlexibleCal != null)
            {
                AllowFlexibleCalTurnOn = TrApp.RFCalibrator.FlexibleCal.AllowToBeTurnOn;
                FlexCalIsOn = TrApp.RFCalibrator.FlexibleCal.FlexCalIsOn;
                FlexCalInputMethod = TrApp.RFCalibrator.FlexibleCal.InputMethod;
            }

            base.updateLocalVariables();
        }

        /// <summary>
        /// The base class subscribes or unsubscribes first. On subscribe, the menu is refreshed
        /// after the handlers are attached, so it starts from current values and later changes
        /// arrive through the events. Removing a new delegate instance works because delegates
        /// compare equal by target and method.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                TrApp.RFCalibrator.CalInterpolationEvent += 
                    new EventHandler<ThreeParamEventArgs<bool>>(RFCalibrator_CalInterpolationEvent);

                TrApp.RFCalibrator.DisplayCalStatusEvent +=
                    new EventHandler<ThreeParamEventArgs<bool>>(RFCalibrator_DisplayCalStatusEvent);

                TrApp.RFCalibrator.IncludeIsolationEvent +=
                    new EventHandler<ThreeParamEventArgs<bool>>(RFCalibrator_IncludeIsolationEvent);

                TrApp.RFCalibrator.IsolationMeasuredChangeEvent +=
                    new EventHandler<ThreeParamEventArgs<bool>>(RFCalibrator_IsolationMeasuredChangeEvent);

                CurrentApp.SweepTypeChangeEvent +=
                    new EventHandler<ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.SweepTypeEnum>>(CurrentApp_SweepTypeChangeEvent);

                updateLocalVariables();
            }
            else
            {
                TrApp.RFCalibrator.CalInterpolationEvent -=
                    new EventHandler<ThreeParamEventArgs<bool>>(RFCalibrator_CalInterpolationEvent);

                TrApp.RFCalibrator.DisplayCalStatusEvent -=
                    new EventHandler<ThreeParamEventArgs<bool>>(RFCalibrator_DisplayCalStatusEvent);

                TrApp.RFCalibrator.IncludeIsolationEvent -=
                    new EventHandler<ThreeParamEventArgs<bool>>(RFCalibrator_IncludeIsolationEvent);

                TrApp.RFCalibrator.IsolationMeasuredChangeEvent -=
                    new EventHandler<ThreeParamEventArgs<bool>>(RFCalibrator_IsolationMeasuredChangeEvent);

                CurrentApp.SweepTypeChangeEvent -=
                    new EventHandler<ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.SweepTypeEnum>>(CurrentApp_SweepTypeChangeEvent);

            }
        }

        /// <summary>
        /// A sweep type change may enable or disable the interpolation toggle, so the calibrator's
        /// interpolation value is re-read and shown alongside it.
        /// </summary>
        private void CurrentApp_SweepTypeChangeEvent(object sender,
            ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.SweepTypeEnum> e)
        {
            SweepType = e.ParamValue;
            InterpolationFlag = TrApp.RFCalibrator.Interpolation;
        }

        /// <summary>
        /// Forwards a new input method through FlexCalInputMethod, which refreshes the setup text.
        /// </summary>
        private void FlexibleCal_InputMethodChangedEvent(object sender,
            ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.FlexCalMethodEnum> e)
        {
            FlexCalInputMethod = e.ParamValue;
        }

        private void FlexibleCal_IsOnChangedEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            FlexCalIsOn = e.ParamValue;
        }

        /// <summary>
        /// Passing true enables the flexible cal toggle and reads FlexibleCal.InputMethod. Passing
        /// false disables it and shows "Not Available".
        /// </summary>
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

        private void RFCalibrator_CalInterpolationEvent(object sender,
            ThreeParamEventArgs<bool> e)
        {
            InterpolationFlag = e.ParamValue;
        }

        /// <summary>
        /// Opens the flexible cal setup dialog by its registered name.
        /// </summary>
        private void flexibleCalSetup_Click(object sender, EventArgs e)
        {
            TableDialogController.ChangeDialog("FlexibleCalDlgMP");
        }

        private void manualAdapterRemovalSel_Click(object sender, EventArgs e)
        {
            TableDialogController.ChangeDialog("ManualAdapterRemovalDlg");
        }

        private void calMergeSel_Click(object sender, EventArgs e)
        {
            TableDialogController.ChangeDialog("CalMergeDlg");
        }

        /// <summary>
        /// Picks the network extraction dialog by configuration: the main dialog when the external
        /// ports test set is on, otherwise the two-port dialog.
        /// </summary>
        private void ntwkExtractionSel_Click(object sender, EventArgs e)
        {
            if (SystemControl.Configuration.IsExternalPortsTestSetOn == true)
            {
                TableDialogController.ChangeDialog("NetworkExtractionMainDlg");
            }
            else // 2 port mode
            {
                TableDialogController.ChangeDialog("NetworkExtraction2PMainDlg");
            }
        }

        private void hybridCalSel_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reads the new state from the clicked item rather than from the cached field. Selection1
        /// turns interpolation off and any other selection turns it on. Any exception, including a
        /// sender that is not a ToggleRMenuItem, is only written to the console. SendCommit is set
        /// in finally, so it is set on both paths.
        /// </summary>
        private void calInterpolationTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel toggleSel = (sender as ToggleRMenuItem).ToggleValue;

                if (toggleSel == GUIEnum.ToggleSel.Selection1)
                    TrApp.RFCalibrator.Interpolation = false;
                else
                    TrApp.RFCalibrator.Interpolation = true;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Writes the toggle state to FlexibleCal.FlexCalIsOn. If FlexibleCal is null, the
        /// resulting exception is caught and logged, and SendCommit is still set.
        /// </summary>
        private void flexibleCalTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel toggleSel = (sender as ToggleRMenuItem).ToggleValue;

                if (toggleSel == GUIEnum.ToggleSel.Selection1)
                    TrApp.RFCalibrator.FlexibleCal.FlexCalIsOn = false;
                else
                    TrApp.RFCalibrator.FlexibleCal.FlexCalIsOn = true;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Selection1 turns isolation off and any other selection turns it on. Errors are logged
        /// and SendCommit is set either way, as in the other toggle handlers.
        /// </summary>
        private void applyIsolTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel toggleSel = (sender as ToggleRMenuItem).ToggleValue;

                if (toggleSel == GUIEnum.ToggleSel.Selection1)
                    TrApp.RFCalibrator.IncludeIsolation = false;
                else
                    TrApp.RFCalibrator.IncludeIsolation = true;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Opens the thru characterization dialog by its registered name.
        /// </summary>
        private void ThruCharacterizationSel_Click(object sender, EventArgs e)
        {
            TableDialogController.ChangeDialog("ThruCharacterizationDlg");
        }

        /// <summary>
        /// Releases components when disposing and it exists, then lets the base class release the
        /// menu strips and panel.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every item and suspends layout while configuring them. Items are added to
        /// rMenuStrip in display order, so displayCalStatusBlank sits directly under
        /// displayCalStatusTO even though it is created later. Layout resumes at the end. The
        /// flexible cal toggle starts disabled with "Not Available" shown until
        /// AllowFlexibleCalTurnOn is set.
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
            this.manualAdapterRemovalSel = new SubRMenuItem();
            this.manualAdapterRemovalSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.calMergeSel = new SubRMenuItem();
            this.calMergeSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.ntwkExtractionSel = new SubRMenuItem();
            this.ntwkExtractionSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.displayCalStatusBlank = new SubRMenuItem();
            this.hybridCalSel = new SubRMenuItem();
            this.hybridCalSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.ThruCharacterizationSel = new SubRMenuItem();
            this.ThruCharacterizationSelSeparator = new System.Windows.Forms.ToolStripSeparator();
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
            this.ntwkExtractionSelSeparator,
            this.ThruCharacterizationSel,
            this.ThruCharacterizationSelSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(177, 733);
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
            // manualAdapterRemovalSel
            // 
            this.manualAdapterRemovalSel.ActiveItem = false;
            this.manualAdapterRemovalSel.AutoSize = false;
            this.manualAdapterRemovalSel.HasAssociatedTable = false;
            this.manualAdapterRemovalSel.Name = "manualAdapterRemovalSel";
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
            // ThruCharacterizationSel
            // 
            this.ThruCharacterizationSel.ActiveItem = false;
            this.ThruCharacterizationSel.AutoSize = false;
            this.ThruCharacterizationSel.HasAssociatedTable = false;
            this.ThruCharacterizationSel.Name = "ThruCharacterizationSel";
            this.ThruCharacterizationSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.ThruCharacterizationSel.ParamLabel = "Characterize Thru";
            this.ThruCharacterizationSel.RadioGroupName = null;
            this.ThruCharacterizationSel.RadioSelected = false;
            this.ThruCharacterizationSel.Rollover = false;
            this.ThruCharacterizationSel.ShowChecked = false;
            this.ThruCharacterizationSel.ShowHasSubMenu = false;
            this.ThruCharacterizationSel.ShowRadio = true;
            this.ThruCharacterizationSel.Size = new System.Drawing.Size(198, 58);
            this.ThruCharacterizationSel.SubMenuName = null;
            this.ThruCharacterizationSel.TableName = null;
            this.ThruCharacterizationSel.Text = "ThruCharacterization";
            this.ThruCharacterizationSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.ThruCharacterizationSel.Click += new System.EventHandler(this.ThruCharacterizationSel_Click);
            // 
            // ThruCharacterizationSelSeparator
            // 
            this.ThruCharacterizationSelSeparator.Name = "ThruCharacterizationSelSeparator";
            this.ThruCharacterizationSelSeparator.Size = new System.Drawing.Size(175, 6);
            // 
            // RFCalOptionsMenuKrakatoa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "RFCalOptionsMenuKrakatoa";
            this.Name = "RFCalOptionsMenuKrakatoa";
            this.Title = "Cal Options";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
