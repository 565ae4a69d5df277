/*
 * Builds the Trigger Source side menu and keeps it in step with SystemControl.Trigger in both
 * directions. User clicks arrive through HandleSubClick and the two Click handlers, which write
 * the chosen mode or edge into SystemControl.Trigger or open the backplane dialog. Changes coming
 * back from SystemControl.Trigger arrive through three events. Their handlers, like
 * updateLocalVariables, go through private properties that cache each value and update the radio,
 * selection and toggle items. SubscribeEvents with true attaches those handlers and first copies
 * the current state, and the constructor shows or hides the backplane and edge items once,
 * depending on IsVesuvius.
 */
using SolriFen.TablesDialogsComponents.Dialogs;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic.VNAException;
using AC_MiddleTierPublic;
using SolriFen.TablesDialogsComponents.Dialogs.Utilities;

namespace SolriFen.MenuComponents.VectorStarMenus
{
    /// <summary>
    /// Description of TriggerSourceMenu.
    /// </summary>
    public class TriggerSourceMenuVectorStar : BaseMenuControl
    {
        /// <summary>
        /// Each selectable item is followed by its own separator, so the constructor can hide an
        /// item together with its separator; the Name strings given to these items in
        /// InitializeComponent are the keys HandleSubClick switches on.
        /// </summary>
        private SolriFen.MenuComponents.SubRMenuItem automaticInternalSel;
        private System.Windows.Forms.ToolStripSeparator automaticInternalSelSeparator;
        private SolriFen.MenuComponents.SubRMenuItem manualInternalSel;
        private System.Windows.Forms.ToolStripSeparator manualInternalSelSeparator;
        private SolriFen.MenuComponents.SubRMenuItem externalTriggerSourceSel;
        private System.Windows.Forms.ToolStripSeparator externalTriggerSourceSelSeparator;
        private SolriFen.MenuComponents.SubRMenuItem gpibTriggerSourceSel;
        private System.Windows.Forms.ToolStripSeparator gpibTriggerSourceSelSeparator;
        private SolriFen.MenuComponents.SubRMenuItem backPlaneSel;
        private System.Windows.Forms.ToolStripSeparator backPlaneSelSeparator;
        private SolriFen.MenuComponents.SubRMenuItem backPlaneTriggerLineSub;
        private System.Windows.Forms.ToolStripSeparator backPlaneTriggerLineSubSeparator;
        private SolriFen.MenuComponents.SelectionRMenuItem backPlaneSelection;
        private SolriFen.MenuComponents.ToggleRMenuItem triggerEdgeTO;
        private System.Windows.Forms.ToolStripSeparator triggerEdgeTOSeparator;

        private MTEnum.TriggerMode triggerMode = MTEnum.TriggerMode.INTERNAL_TRIGGER;
        private MTEnum.BackPlaneTriggerLines backplaneLineSelected = MTEnum.BackPlaneTriggerLines.BackPlaneTriggerLine0;
        private bool triggerPostiveEdge = true;

        private System.ComponentModel.IContainer components = null;

        // Stores the Current Selected Trigger Source
        private MTEnum.TriggerMode TriggerMode
        {
            get
            {
                return triggerMode;
            }
            // Stores the mode and marks the matching radio item; it only sets RadioSelected to
            // true on one item and clears none here, and a mode not listed in the switch updates
            // the field while leaving every radio item as it was.
            set
            {
                triggerMode = value;          
                
                switch (triggerMode)
                {
                    case MTEnum.TriggerMode.INTERNAL_TRIGGER:
                        automaticInternalSel.RadioSelected = true;
                        break;

                    case MTEnum.TriggerMode.MANUAL_TRIGGER:
                        manualInternalSel.RadioSelected = true;
                        break;

                    case MTEnum.TriggerMode.EXTERNAL_TRIGGER:
                        externalTriggerSourceSel.RadioSelected = true;
                        break;

                    case MTEnum.TriggerMode.GPIB_TRIGGER:
                        gpibTriggerSourceSel.RadioSelected = true;
                        break;

                    case MTEnum.TriggerMode.BACKPLANE_TRIGGER:
                        backPlaneSel.RadioSelected = true;
                        break;
                }
            }
        }

        // Stores the Current Selected Backplane Trigger Line
        private MTEnum.BackPlaneTriggerLines BackplaneLineSelected
        {
            get
            {
                return backplaneLineSelected;
            }
            set
            {
                backplaneLineSelected = value;
                switch (value)
                {
                    case MTEnum.BackPlaneTriggerLines.BackPlaneTriggerLine0:
                        backPlaneSelection.Selection = "Line 0";
                        break;

                    case MTEnum.BackPlaneTriggerLines.BackPlaneTriggerLine1:
                        backPlaneSelection.Selection = "Line 1";
                        break;

                    case MTEnum.BackPlaneTriggerLines.BackPlaneTriggerLine2:
                        backPlaneSelection.Selection = "Line 2";
                        break;

                    case MTEnum.BackPlaneTriggerLines.BackPlaneTriggerLine3:
                        backPlaneSelection.Selection = "Line 3";
                        break;

                    case MTEnum.BackPlaneTriggerLines.BackPlaneTriggerLine4:
                        backPlaneSelection.Selection = "Line 4";
                        break;

                    case MTEnum.BackPlaneTriggerLines.BackPlaneTriggerLine5:
                        backPlaneSelection.Selection = "Line 5";
                        break;

                    case MTEnum.BackPlaneTriggerLines.BackPlaneTriggerLine6:
                        backPlaneSelection.Selection = "Line 6";
                        break;

                    case MTEnum.BackPlaneTriggerLines.BackPlaneTriggerLine7:
                        backPlaneSelection.Selection = "Line 7";
                        break;

                    default: break;
                }
            }
        }

        // Stores the Current Trigger Type Selcetion - Rising/Falling Edge
        private bool TriggerPositiveEdge
        {
            get
            {
                return triggerPostiveEdge;
            }
            set
            {
                triggerPostiveEdge = value;
                // true shows Selection1 and false shows Selection2, which InitializeComponent
                // labels Positive Edge and Negative Edge; triggerEdgeTO_Click reads the toggle
                // back with the same mapping.
                if (value == true)
                {
                    triggerEdgeTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                }
                else
                {
                    triggerEdgeTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                }
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// 
        public TriggerSourceMenuVectorStar()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();

            // Runs after InitializeComponent because the items only exist once it has created
            // them; this replaces the designer's single-line label with a two-line one.
            backPlaneTriggerLineSub.ParamLabel   = "Backplane Triggers" + Environment.NewLine + "Setup";

            // When IsVesuvius is true, Manual and GPIB are hidden and the Backplane radio, the
            // line selection and the edge toggle are shown; otherwise all backplane and edge items
            // are hidden. backPlaneTriggerLineSub stays hidden in both branches.
            if (IsVesuvius)
            {
                manualInternalSel.Visible = false;
                manualInternalSelSeparator.Visible = false;

                gpibTriggerSourceSel.Visible = false;
                gpibTriggerSourceSelSeparator.Visible = false;

                // Vesuvius Backplane Selection only Active
                backPlaneSel.Visible = true;
                backPlaneSelSeparator.Visible = true;

                backPlaneTriggerLineSub.Visible = false;

                backPlaneSelection.Visible = true;
                backPlaneTriggerLineSubSeparator.Visible = true;

                triggerEdgeTO.Visible = true;
                triggerEdgeTOSeparator.Visible = true;
            }
            else
            {
                // VectorStar Backplane Selection not required

                backPlaneSel.Visible = false;
                backPlaneSelSeparator.Visible = false;

                backPlaneSelection.Visible = false;
                backPlaneTriggerLineSub.Visible = false;

                backPlaneTriggerLineSubSeparator.Visible = false;
                triggerEdgeTO.Visible = false;

                triggerEdgeTOSeparator.Visible = false;
            }
        }

        /// <summary>
        /// Pulls the three trigger values from SystemControl.Trigger through the properties, so the
        /// cached fields and the displayed items are refreshed together.
        /// </summary>
        protected override void updateLocalVariables()
        {
            base.updateLocalVariables();
            TriggerMode = SystemControl.Trigger.TriggerMode;
            BackplaneLineSelected = SystemControl.Trigger.BackplaneLineSelection;
            TriggerPositiveEdge = SystemControl.Trigger.TriggerPostiveEdge;
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            // The refresh runs before the handlers are attached, so changes made while this menu
            // was unsubscribed are picked up even though no event for them will arrive.
            if (subscribe)
            {
                //To fix the problem related to having multiple instances of the Common Trigger Source Menu, update local variables.
                updateLocalVariables();
                //Subscribe to trigger mode change events
                SystemControl.Trigger.TriggerModeChangeEvent += new EventHandler<OneParamEventArg<MTEnum.TriggerMode>>(Trigger_TriggerModeChangeEvent);
                SystemControl.Trigger.BackPlaneSelectionEvent += new EventHandler<OneParamEventArg<MTEnum.BackPlaneTriggerLines>>(Trigger_BackPlaneSelectionEvent);
                SystemControl.Trigger.TriggerPostiveEdgeChangeEvent += new EventHandler<OneParamEventArg<bool>>(Trigger_TriggerPostiveEdgeChangeEvent);
            }
            else
            {
                // Removing a newly created delegate works because C# delegates compare equal when
                // they wrap the same method on the same instance.
                SystemControl.Trigger.TriggerModeChangeEvent -= new EventHandler<OneParamEventArg<MTEnum.TriggerMode>>(Trigger_TriggerModeChangeEvent);
                SystemControl.Trigger.BackPlaneSelectionEvent -= new EventHandler<OneParamEventArg<MTEnum.BackPlaneTriggerLines>>(Trigger_BackPlaneSelectionEvent);
                SystemControl.Trigger.TriggerPostiveEdgeChangeEvent -= new EventHandler<OneParamEventArg<bool>>(Trigger_TriggerPostiveEdgeChangeEvent);
            }
        }

        /// <summary>
        /// Handle a change in trigger Positive Edge
        /// </summary>
        /// <param name="sender">Object which invoked this event</param>
        /// <param name="e">One bool parameter</param>
        private void Trigger_TriggerPostiveEdgeChangeEvent(object sender, OneParamEventArg<bool> e)
        {
            // Routes the new value through the property so the cached field and the toggle change
            // together; the two handlers below do the same for the backplane line and the mode.
            TriggerPositiveEdge = e.Arg1;
        }

        /// <summary>
        /// Handle a change in Backplane Trigger Line Slection
        /// </summary>
        /// <param name="sender">Object which invoked this event</param>
        /// <param name="e">One parameter is enum BackPlaneTriggerLines</param>
        private void Trigger_BackPlaneSelectionEvent(object sender, OneParamEventArg<MTEnum.BackPlaneTriggerLines> e)
        {
            BackplaneLineSelected = e.Arg1;
        }

        /// <summary>
        /// Handler for TriggerMode changes
        /// </summary>
        /// <param name="sender">Who is calling this event hander</param>
        /// <param name="e">Event params contining the new trigger Module</param>
        private void Trigger_TriggerModeChangeEvent(object sender, OneParamEventArg<AC_MiddleTierPublic.MTEnum.TriggerMode> e)
        {
            TriggerMode = e.Arg1;
        }

        /// <summary>
        /// Returns true if some channel has external source fast trigger enabled and handshake is ON
        /// </summary>
        /// <returns>true, if some channel has external source fast trigger enabled and handshake is ON otherwise false</returns>
        private bool AnyChannelHasExtSrcFastTrigger()
        {
            // Returns false without looking at any channel while trigger handshake is off;
            // otherwise it stops at the first channel in fast trigger mode, and an empty channel
            // collection also gives false.
            bool returnValue = false;

            if (SystemControl.Trigger.IsTriggerHandshakeOn)
            {
                foreach (IChannel channel in SystemControl.ChannelCollection)
                {
                    if (channel.ExternalSrcControl.IsFastTriggerMode)
                    {
                        returnValue = true;
                        break;
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Return decides whether finally goes back to the previous menu; it stays true for the
        /// source choices, so the menu closes even when setting the mode throws.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            bool Return = true;
            base.HandleSubClick(item);
            try
            {
                // The case labels must match the Name values set in InitializeComponent; a click
                // on any other item falls to default and still leaves the menu.
                switch (item.Name)
                {
                    case "automaticInternalSel":    // Internal
                        SystemControl.Trigger.TriggerMode = MTEnum.TriggerMode.INTERNAL_TRIGGER;
                        break;

                    case "manualInternalSel":       // Manual
                        SystemControl.Trigger.TriggerMode = MTEnum.TriggerMode.MANUAL_TRIGGER;
                        break;

                    case "externalTriggerSourceSel": // External
                        // Asks for confirmation only when AnyChannelHasExtSrcFastTrigger reports a
                        // channel; with none, External is set straight away.
                        if (AnyChannelHasExtSrcFastTrigger())
                        {
                            DialogResult result = MessageBox.Show(this, "Note: Enabling this will turn off ext. src fast trigger mode for all channels.", "Proceed?", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                            if (DialogResult.OK == result)
                            {
                                SystemControl.Trigger.TriggerMode = MTEnum.TriggerMode.EXTERNAL_TRIGGER;
                            }
                            else
                            {
                                // On Cancel the cached TriggerMode is written back, so
                                // SystemControl.Trigger receives its current source again rather
                                // than EXTERNAL_TRIGGER.
                                SystemControl.Trigger.TriggerMode = TriggerMode;
                            }
                        }
                        else
                        {
                            SystemControl.Trigger.TriggerMode = MTEnum.TriggerMode.EXTERNAL_TRIGGER;
                        }
                        break;

                    case "gpibTriggerSourceSel":    // GPIB
                        SystemControl.Trigger.TriggerMode = MTEnum.TriggerMode.GPIB_TRIGGER;
                        break;

                    case "backPlaneSel":            // Backplane
                        // Acts only when IsVesuvius is true; otherwise the click sets nothing, but
                        // the menu still returns since Return stays true.
                        if (IsVesuvius)
                        {
                            SystemControl.Trigger.TriggerMode = MTEnum.TriggerMode.BACKPLANE_TRIGGER;
                        }
                        break;

                    case "backPlaneSelection":  // Backplane Trigger Line
                    case "triggerEdgeTO":       // Trigger Edge
                        // These two items keep the menu open: the edge toggle is handled by
                        // triggerEdgeTO_Click, and backPlaneSelection has a sub menu set in
                        // InitializeComponent.
                        Return = false;
                        break;

                    default: break;
                }
            }
            catch (VNASystemException vnaExc)
            {
                // Errors reported as VNASystemException are shown to the user; any other exception
                // is only written to the event log.
                MessageBox.Show(this, vnaExc.Message);
            }
            catch (Exception exc)
            {
                WriteErrorToEventLog(exc.Message);
            }
            finally
            {
                // Runs on success, failure and cancel alike, so a commit is requested after every
                // click that reaches this method.
                SendCommit = true;
                if (Return) ReturnToPrevMenu();
            }
        }

        /// <summary>
        /// Bring up the backplane trigger config dialog
        /// </summary>
        /// <param name="sender">Who is calling me</param>
        /// <param name="e">Arguments</param>
        private void backPlaneTriggerLineSub_Click(object sender, EventArgs e)
        {
            DialogResult results = DialogResult.None;
            // Opens the dialog modally on SystemControl.Trigger.BackPlaneTriggers and continues
            // once it is closed.
            BackPlaneTriggerLines triggerDialog = new BackPlaneTriggerLines(SystemControl.Trigger.BackPlaneTriggers);
            results = triggerDialog.ShowDialog();
        }

        /// <summary>
        /// Toggle Trigger Trigger Edge in Toggle Radio Allows user to shift the type of trigger
        /// RISING or FALLING
        /// </summary>
        /// <param name="sender">Who is calling me</param>
        /// <param name="e">Arguments</param>
        private void triggerEdgeTO_Click(object sender, EventArgs e)
        {
            try
            {
                // The cast throws if sender is not a ToggleRMenuItem; that exception is caught
                // below and logged.
                ToggleRMenuItem menuItem = (ToggleRMenuItem)sender;
                GUIEnum.ToggleSel select = menuItem.ToggleValue;

                // Selection1 means positive edge; every other toggle value, not only Selection2,
                // sets a negative edge.
                if (select == GUIEnum.ToggleSel.Selection1)
                {
                    SystemControl.Trigger.TriggerPostiveEdge = true;
                }
                else
                {
                    SystemControl.Trigger.TriggerPostiveEdge = false;
                }
            }
            catch (Exception exc)
            {
                WriteErrorToEventLog(exc.Message);
            }
            finally
            {
                // A commit is requested even after a logged failure; unlike HandleSubClick, this
                // handler does not return to the previous menu.
                SendCommit = true;
            }
        }


        /// <summary>
        /// Disposes the designer container only when called with disposing true, then lets the base
        /// class release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every item and adds them to rMenuStrip in the order the AddRange array lists
        /// them, which is the order shown on screen; backPlaneSelection sits between
        /// backPlaneTriggerLineSub and that item's separator. Layout stays suspended until all
        /// items are configured.
        /// </summary>
        private void InitializeComponent()
        {
            this.automaticInternalSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.automaticInternalSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.manualInternalSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.manualInternalSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.externalTriggerSourceSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.externalTriggerSourceSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.gpibTriggerSourceSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.gpibTriggerSourceSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.backPlaneSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.backPlaneSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.backPlaneTriggerLineSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.backPlaneTriggerLineSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.backPlaneSelection = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.triggerEdgeTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.triggerEdgeTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Trigger Source";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.automaticInternalSel,
            this.automaticInternalSelSeparator,
            this.manualInternalSel,
            this.manualInternalSelSeparator,
            this.externalTriggerSourceSel,
            this.externalTriggerSourceSelSeparator,
            this.gpibTriggerSourceSel,
            this.gpibTriggerSourceSelSeparator,
            this.backPlaneSel,
            this.backPlaneSelSeparator,
            this.backPlaneTriggerLineSub,
            this.backPlaneSelection,
            this.backPlaneTriggerLineSubSeparator,
            this.triggerEdgeTO,
            this.triggerEdgeTOSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 532);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 602);
            // 
            // automaticInternalSel
            // 
            this.automaticInternalSel.ActiveItem = false;
            this.automaticInternalSel.AutoSize = false;
            this.automaticInternalSel.HasAssociatedTable = false;
            this.automaticInternalSel.IsRadio = true;
            this.automaticInternalSel.Name = "automaticInternalSel";
            this.automaticInternalSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.automaticInternalSel.ParamLabel = "Internal";
            this.automaticInternalSel.RadioGroupName = "TriggerSourceSelection";
            this.automaticInternalSel.RadioSelected = true;
            this.automaticInternalSel.Rollover = false;
            this.automaticInternalSel.ShowChecked = false;
            this.automaticInternalSel.ShowHasSubMenu = false;
            this.automaticInternalSel.ShowRadio = true;
            this.automaticInternalSel.Size = new System.Drawing.Size(198, 58);
            this.automaticInternalSel.SubMenuName = null;
            this.automaticInternalSel.TableName = null;
            this.automaticInternalSel.Text = "Internal";
            this.automaticInternalSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // automaticInternalSelSeparator
            // 
            this.automaticInternalSelSeparator.Name = "automaticInternalSelSeparator";
            this.automaticInternalSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // manualInternalSel
            // 
            this.manualInternalSel.ActiveItem = false;
            this.manualInternalSel.AutoSize = false;
            this.manualInternalSel.HasAssociatedTable = false;
            this.manualInternalSel.IsRadio = true;
            this.manualInternalSel.Name = "manualInternalSel";
            this.manualInternalSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.manualInternalSel.ParamLabel = "Manual ";
            this.manualInternalSel.RadioGroupName = "TriggerSourceSelection";
            this.manualInternalSel.RadioSelected = false;
            this.manualInternalSel.Rollover = false;
            this.manualInternalSel.ShowChecked = false;
            this.manualInternalSel.ShowHasSubMenu = false;
            this.manualInternalSel.ShowRadio = true;
            this.manualInternalSel.Size = new System.Drawing.Size(198, 58);
            this.manualInternalSel.SubMenuName = null;
            this.manualInternalSel.TableName = null;
            this.manualInternalSel.Text = "Manual ";
            this.manualInternalSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // manualInternalSelSeparator
            // 
            this.manualInternalSelSeparator.Name = "manualInternalSelSeparator";
            this.manualInternalSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // externalTriggerSourceSel
            // 
            this.externalTriggerSourceSel.ActiveItem = false;
            this.externalTriggerSourceSel.AutoSize = false;
            this.externalTriggerSourceSel.HasAssociatedTable = false;
            this.externalTriggerSourceSel.IsRadio = true;
            this.externalTriggerSourceSel.Name = "externalTriggerSourceSel";
            this.externalTriggerSourceSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.externalTriggerSourceSel.ParamLabel = "External";
            this.externalTriggerSourceSel.RadioGroupName = "TriggerSourceSelection";
            this.externalTriggerSourceSel.RadioSelected = false;
            this.externalTriggerSourceSel.Rollover = false;
            this.externalTriggerSourceSel.ShowChecked = false;
            this.externalTriggerSourceSel.ShowHasSubMenu = false;
            this.externalTriggerSourceSel.ShowRadio = true;
            this.externalTriggerSourceSel.Size = new System.Drawing.Size(198, 58);
            this.externalTriggerSourceSel.SubMenuName = null;
            this.externalTriggerSourceSel.TableName = null;
            this.externalTriggerSourceSel.Text = "External";
            this.externalTriggerSourceSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // externalTriggerSourceSelSeparator
            // 
            this.externalTriggerSourceSelSeparator.Name = "externalTriggerSourceSelSeparator";
            this.externalTriggerSourceSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // gpibTriggerSourceSel
            // 
            this.gpibTriggerSourceSel.ActiveItem = false;
            this.gpibTriggerSourceSel.AutoSize = false;
            this.gpibTriggerSourceSel.HasAssociatedTable = false;
            this.gpibTriggerSourceSel.IsRadio = true;
            this.gpibTriggerSourceSel.Name = "gpibTriggerSourceSel";
            this.gpibTriggerSourceSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.gpibTriggerSourceSel.ParamLabel = "GPIB";
            this.gpibTriggerSourceSel.RadioGroupName = "TriggerSourceSelection";
            this.gpibTriggerSourceSel.RadioSelected = false;
            this.gpibTriggerSourceSel.Rollover = false;
            this.gpibTriggerSourceSel.ShowChecked = false;
            this.gpibTriggerSourceSel.ShowHasSubMenu = false;
            this.gpibTriggerSourceSel.ShowRadio = true;
            this.gpibTriggerSourceSel.Size = new System.Drawing.Size(198, 58);
            this.gpibTriggerSourceSel.SubMenuName = null;
            this.gpibTriggerSourceSel.TableName = null;
            this.gpibTriggerSourceSel.Text = "GPIB";
            this.gpibTriggerSourceSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // gpibTriggerSourceSelSeparator
            // 
            this.gpibTriggerSourceSelSeparator.Name = "gpibTriggerSourceSelSeparator";
            this.gpibTriggerSourceSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // backPlaneSel
            // 
            this.backPlaneSel.ActiveItem = false;
            this.backPlaneSel.AutoSize = false;
            this.backPlaneSel.HasAssociatedTable = false;
            this.backPlaneSel.IsRadio = true;
            this.backPlaneSel.Name = "backPlaneSel";
            this.backPlaneSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.backPlaneSel.ParamLabel = "Backplane";
            this.backPlaneSel.RadioGroupName = "TriggerSourceSelection";
            this.backPlaneSel.RadioSelected = false;
            this.backPlaneSel.Rollover = false;
            this.backPlaneSel.ShowChecked = false;
            this.backPlaneSel.ShowHasSubMenu = false;
            this.backPlaneSel.ShowRadio = true;
            this.backPlaneSel.Size = new System.Drawing.Size(198, 58);
            this.backPlaneSel.SubMenuName = null;
            this.backPlaneSel.TableName = null;
            this.backPlaneSel.Text = "Backplane";
            this.backPlaneSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // backPlaneSelSeparator
            // 
            this.backPlaneSelSeparator.Name = "backPlaneSelSeparator";
            this.backPlaneSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // backPlaneTriggerLineSub
            // 
            this.backPlaneTriggerLineSub.ActiveItem = false;
            this.backPlaneTriggerLineSub.AutoSize = false;
            this.backPlaneTriggerLineSub.HasAssociatedTable = false;
            this.backPlaneTriggerLineSub.Name = "backPlaneTriggerLineSub";
            this.backPlaneTriggerLineSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.backPlaneTriggerLineSub.ParamLabel = "BackPlane Trigger Lines";
            this.backPlaneTriggerLineSub.RadioGroupName = null;
            this.backPlaneTriggerLineSub.RadioSelected = false;
            this.backPlaneTriggerLineSub.Rollover = false;
            this.backPlaneTriggerLineSub.ShowChecked = false;
            this.backPlaneTriggerLineSub.ShowHasSubMenu = false;
            this.backPlaneTriggerLineSub.ShowRadio = true;
            this.backPlaneTriggerLineSub.Size = new System.Drawing.Size(198, 58);
            this.backPlaneTriggerLineSub.SubMenuName = null;
            this.backPlaneTriggerLineSub.TableName = null;
            this.backPlaneTriggerLineSub.Text = "BackPlane Trigger Lines";
            this.backPlaneTriggerLineSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.backPlaneTriggerLineSub.Click += new System.EventHandler(this.backPlaneTriggerLineSub_Click);
            // 
            // backPlaneTriggerLineSubSeparator
            // 
            this.backPlaneTriggerLineSubSeparator.Name = "backPlaneTriggerLineSubSeparator";
            this.backPlaneTriggerLineSubSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // backPlaneSelection
            // 
            this.backPlaneSelection.ActiveItem = false;
            this.backPlaneSelection.AutoSize = false;
            this.backPlaneSelection.HasAssociatedTable = false;
            this.backPlaneSelection.Name = "backPlaneSelection";
            this.backPlaneSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.backPlaneSelection.ParamLabel = "Backplane Selection";
            this.backPlaneSelection.RadioGroupName = null;
            this.backPlaneSelection.RadioSelected = false;
            this.backPlaneSelection.Rollover = false;
            this.backPlaneSelection.Selection = "Line 0";
            this.backPlaneSelection.ShowChecked = false;
            this.backPlaneSelection.ShowHasSubMenu = true;
            this.backPlaneSelection.ShowRadio = true;
            this.backPlaneSelection.Size = new System.Drawing.Size(198, 58);
            this.backPlaneSelection.SubMenuName = "TriggerBackPlaneSetupMenu";
            this.backPlaneSelection.TableName = null;
            this.backPlaneSelection.Text = "Backplane Selection";
            this.backPlaneSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // triggerEdgeTO
            // 
            this.triggerEdgeTO.ActiveItem = false;
            this.triggerEdgeTO.AutoSize = false;
            this.triggerEdgeTO.HasAssociatedTable = false;
            this.triggerEdgeTO.Name = "triggerEdgeTO";
            this.triggerEdgeTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.triggerEdgeTO.ParamLabel = "Trigger On";
            this.triggerEdgeTO.RadioGroupName = null;
            this.triggerEdgeTO.RadioSelected = false;
            this.triggerEdgeTO.Rollover = false;
            this.triggerEdgeTO.ShowChecked = false;
            this.triggerEdgeTO.ShowHasSubMenu = false;
            this.triggerEdgeTO.ShowRadio = true;
            this.triggerEdgeTO.Size = new System.Drawing.Size(198, 58);
            this.triggerEdgeTO.SubMenuName = null;
            this.triggerEdgeTO.TableName = null;
            this.triggerEdgeTO.Text = "Trigger On";
            this.triggerEdgeTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.triggerEdgeTO.ToggleSel1 = "Positive Edge";
            this.triggerEdgeTO.ToggleSel2 = "Negative Edge";
            this.triggerEdgeTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.triggerEdgeTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.triggerEdgeTO.Click += new System.EventHandler(this.triggerEdgeTO_Click);
            // 
            // triggerEdgeTOSeparator
            // 
            this.triggerEdgeTOSeparator.Name = "triggerEdgeTOSeparator";
            this.triggerEdgeTOSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // TriggerSourceMenuVectorStar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "TriggerSourceMenuVectorStar";
            this.Name = "TriggerSourceMenuVectorStar";
            this.Size = new System.Drawing.Size(200, 678);
            this.Title = "Trigger Source";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
