/*
 * A settings menu that shows limit-test state as two-way toggles and lets the user change it.
 * Per-trace settings (limit line shown, limit test on) go through the active trace's
 * RippleLimitController, and system-wide settings (fail sign, beep, rear-panel output and
 * polarity) go through SystemControl.SystemLimitController. Controller state flows into the
 * toggles through the update methods, which run all together from updateLocalVariables and one at
 * a time from the change-event handlers. Clicks flow back through the Click handlers.
 * SubscribeEvents(true) attaches the handlers and then refreshes every toggle, and
 * SubscribeEvents(false) detaches them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SolriFen.MenuComponents;
using AC_MiddleTier;
using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents.KrakatoaMenus
{
    /// <summary>
    /// Menu control for limit settings; across its toggles, Selection1 maps to off, hidden, low or
    /// inverted and Selection2 to on, shown, high or normal.
    /// </summary>
    public class RippleLimitMenuKrakatoa : SolriFen.MenuComponents.BaseMenuControl
    {
        private ToggleRMenuItem limitTestTO;
        private System.Windows.Forms.ToolStripSeparator limitTestTOSeparator;
        private ToggleRMenuItem limitFailSignTO;
        private System.Windows.Forms.ToolStripSeparator limitFailSignTOSeparator;
        private GroupSeparator perSystemGroupSeparator;
        private ToggleRMenuItem limitLineTO;
        private System.Windows.Forms.ToolStripSeparator limitLineTOSeparator;
        private SubRMenuItem editLimitLineSub;
        private System.Windows.Forms.ToolStripSeparator editLimitLineSeparator;
        private GroupSeparator perTraceGroupSeparator;
        private ToggleRMenuItem limitFailExternalOutputTO;
        private System.Windows.Forms.ToolStripSeparator limitFailExternalOutputTOSeparator;
        private ToggleRMenuItem extOutputLimitFailTO;
        private System.Windows.Forms.ToolStripSeparator extOutputLimitFailTOSeparator;
        private ToggleRMenuItem limitFailSignSizeTO;
        private ToggleRMenuItem limitFailBeepTO;
        private System.Windows.Forms.ToolStripSeparator limitSignFailSizeTOSeparator;

        /// <summary>
        /// Resolved through the active trace on every read, so it follows the current trace even
        /// before the change event has moved subscribedLimitController onto that trace's
        /// controller.
        /// </summary>
        public IRippleLimitController RippleLimitController { get { return CurrentApp.TraceCollection.ActiveTrace.RippleLimitController; } }

        private System.ComponentModel.IContainer components = null;

        // The ripple limit controller that the per-trace handlers are attached to.
        private IRippleLimitController subscribedLimitController;

        /// <summary>
        /// Builds the items, then hides some of them; the update methods and Click handlers for the
        /// hidden items stay wired.
        /// </summary>
        public RippleLimitMenuKrakatoa()
        {
            InitializeComponent();

            // InitializeComponent leaves these items visible, so they are hidden here; this
            // includes both rear-panel toggles and the separator that heads their group.
            extOutputLimitFailTO.Visible = false;
            extOutputLimitFailTOSeparator.Visible = false;
            perTraceGroupSeparator.Visible = false;
            limitFailExternalOutputTO.Visible = false;
            limitFailExternalOutputTOSeparator.Visible = false;
        }

        /// <summary>
        /// Refreshes all six toggles from controller state, after the base class has refreshed its
        /// own state.
        /// </summary>
        protected override void updateLocalVariables()
        {
            base.updateLocalVariables();

            updateLimitLineOnOff();
            updateLimitTestOnOff();
            updateLimitFailSign();
            updateLimitBeepOnOff();
            updateLimitFailExtOutHighLow();
            updateLimitFailExtOutOnOff();
        }

        /// <summary>
        /// On subscribe, hooks the active-trace event, the two per-trace controller events and the
        /// four system controller events, then refreshes; on unsubscribe, removes the same
        /// handlers.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                CurrentApp.TraceCollection.ActiveTraceChangeEvent += new EventHandler(TraceCollection_ActiveTraceChangeEvent);
                // Attaches to the controller of the trace active now. A later active-trace change
                // moves this subscription to the new trace's controller.
                subscribedLimitController = RippleLimitController;
                subscribedLimitController.LimitTestStateChanged += new EventHandler<TwoParamEventArgs<bool, object>>(LimitController_LimitTestStateChanged);
                SystemControl.SystemLimitController.ShowFailSignStateChanged += new EventHandler<TwoParamEventArgs<bool, object>>(SystemLimitController_ShowFailSignStateChanged);
                SystemControl.SystemLimitController.LimitBeepStateChanged += new EventHandler<TwoParamEventArgs<bool, object>>(SystemLimitController_LimitBeepStateChanged);
                SystemControl.SystemLimitController.RearPanelOutput.RearPanelOutputOnOffChanged += new EventHandler<TwoParamEventArgs<bool, object>>(RearPanelOutput_RearPanelOutputOnOffChanged);
                SystemControl.SystemLimitController.RearPanelOutput.RearPanelOutputPolarityChanged += new EventHandler<TwoParamEventArgs<OutputPolarityEnum, object>>(RearPanelOutput_RearPanelOutputPolarityChanged);
                subscribedLimitController.LimitLineIsShowingChanged +=new EventHandler<OneParamEventArg<bool>>(LimitController_LimitLineIsShowingChanged);
                // Refreshes after subscribing so the toggles catch any state that changed while no
                // handlers were attached.
                updateLocalVariables();
            }
            else
            {
                // Removing with a fresh delegate works because delegates compare equal when their
                // target and method match.
                CurrentApp.TraceCollection.ActiveTraceChangeEvent -= new EventHandler(TraceCollection_ActiveTraceChangeEvent);
                // The guard covers an unsubscribe with no earlier subscribe, or a second
                // unsubscribe after the field has been cleared.
                if (subscribedLimitController != null)
                    subscribedLimitController.LimitTestStateChanged -= new EventHandler<TwoParamEventArgs<bool, object>>(LimitController_LimitTestStateChanged);
                SystemControl.SystemLimitController.ShowFailSignStateChanged -= new EventHandler<TwoParamEventArgs<bool, object>>(SystemLimitController_ShowFailSignStateChanged);
                SystemControl.SystemLimitController.LimitBeepStateChanged -= new EventHandler<TwoParamEventArgs<bool, object>>(SystemLimitController_LimitBeepStateChanged);
                SystemControl.SystemLimitController.RearPanelOutput.RearPanelOutputOnOffChanged -= new EventHandler<TwoParamEventArgs<bool, object>>(RearPanelOutput_RearPanelOutputOnOffChanged);
                SystemControl.SystemLimitController.RearPanelOutput.RearPanelOutputPolarityChanged -= new EventHandler<TwoParamEventArgs<OutputPolarityEnum, object>>(RearPanelOutput_RearPanelOutputPolarityChanged);
                if (subscribedLimitController != null)
                    subscribedLimitController.LimitLineIsShowingChanged -= new EventHandler<OneParamEventArg<bool>>(LimitController_LimitLineIsShowingChanged);
                // While this is null, TraceCollection_ActiveTraceChangeEvent does not reattach
                // per-trace handlers.
                subscribedLimitController = null;
            }
        }

        /// <summary>
        /// Each handler below refreshes only the toggle tied to the event that fired; the event
        /// arguments are not read.
        /// </summary>
        private void LimitController_LimitLineIsShowingChanged(object sender, OneParamEventArg<bool> e)
        {
            updateLimitLineOnOff();
        }

        private void RearPanelOutput_RearPanelOutputPolarityChanged(object sender, TwoParamEventArgs<OutputPolarityEnum, object> e)
        {
            updateLimitFailExtOutHighLow();
        }

        private void RearPanelOutput_RearPanelOutputOnOffChanged(object sender, TwoParamEventArgs<bool, object> e)
        {
            updateLimitFailExtOutOnOff();
        }

        private void SystemLimitController_ShowFailSignStateChanged(object sender, TwoParamEventArgs<bool, object> e)
        {
            updateLimitFailSign();
        }

        private void SystemLimitController_LimitBeepStateChanged(object sender, TwoParamEventArgs<bool, object> e)
        {
            updateLimitBeepOnOff();
        }

        private void LimitController_LimitTestStateChanged(object sender, TwoParamEventArgs<bool, object> e)
        {
            updateLimitTestOnOff();
        }

        /// <summary>
        /// Moves the per-trace handlers to the newly active trace's controller and refreshes the
        /// two per-trace toggles.
        /// </summary>
        private void TraceCollection_ActiveTraceChangeEvent(object sender, EventArgs e)
        {
            IRippleLimitController active = RippleLimitController;
            // The swap happens only when a controller is held and it differs from the active one.
            // For example, when the active trace changes from A to B, the handlers come off A's
            // controller and go onto B's. If the same controller is still active, nothing is
            // reattached, so a handler is never attached twice.
            if (subscribedLimitController != null && active != subscribedLimitController)
            {
                subscribedLimitController.LimitTestStateChanged -= new EventHandler<TwoParamEventArgs<bool, object>>(LimitController_LimitTestStateChanged);
                subscribedLimitController.LimitLineIsShowingChanged -= new EventHandler<OneParamEventArg<bool>>(LimitController_LimitLineIsShowingChanged);
                subscribedLimitController = active;
                subscribedLimitController.LimitTestStateChanged += new EventHandler<TwoParamEventArgs<bool, object>>(LimitController_LimitTestStateChanged);
                subscribedLimitController.LimitLineIsShowingChanged += new EventHandler<OneParamEventArg<bool>>(LimitController_LimitLineIsShowingChanged);
            }
            // These refreshes run even when no swap happened, because the new trace's line and
            // test state can differ from the previous one's.
            updateLimitLineOnOff();
            updateLimitTestOnOff();
        }

        /// <summary>
        /// Shows the limit line state of the active trace: IsShowing true selects Selection2 (ON),
        /// false selects Selection1 (OFF).
        /// </summary>
        private void updateLimitLineOnOff()
        {
            if (RippleLimitController.IsShowing)
                limitLineTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            else
            {
                limitLineTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }
        }

        /// <summary>
        /// Shows the limit test state of the active trace: IsTesting true selects Selection2 (ON).
        /// </summary>
        private void updateLimitTestOnOff()
        {
            if (RippleLimitController.IsTesting)
                limitTestTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            else
            {
                limitTestTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }
        }

        /// <summary>
        /// Shows the fail-sign setting, which is held by the system controller and shared by all
        /// traces.
        /// </summary>
        private void updateLimitFailSign()
        {
            if (SystemControl.SystemLimitController.IsFailSignShowing)
                limitFailSignTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            else
            {
                limitFailSignTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }
        }

        /// <summary>
        /// Shows whether the beep is enabled, read from the system controller.
        /// </summary>
        private void updateLimitBeepOnOff()
        {
            if (SystemControl.SystemLimitController.EnableLimitBeep)
                limitFailBeepTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            else
            {
                limitFailBeepTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }
        }

        /// <summary>
        /// Shows whether the rear-panel output is on.
        /// </summary>
        private void updateLimitFailExtOutOnOff()
        {
            if (SystemControl.SystemLimitController.RearPanelOutput.IsOn)
                extOutputLimitFailTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            else
            {
                extOutputLimitFailTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }
        }

        /// <summary>
        /// Normal polarity selects Selection2 (labelled "High") and any other polarity selects
        /// Selection1 ("Low"); limitFailExternalOutputTO_Click applies the reverse mapping.
        /// </summary>
        private void updateLimitFailExtOutHighLow()
        {
            if (SystemControl.SystemLimitController.RearPanelOutput.Polarity == OutputPolarityEnum.Normal)
                limitFailExternalOutputTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            else
            {
                limitFailExternalOutputTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }
        }

        /// <summary>
        /// Applies the toggle's current ToggleValue: Selection1 calls TestOff and Selection2 calls
        /// TestOn on the active trace's controller.
        /// </summary>
        private void limitTestTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel t = ((ToggleRMenuItem)sender).ToggleValue;
                if (t == GUIEnum.ToggleSel.Selection1)
                {
                    RippleLimitController.TestOff();
                }
                else
                {
                    RippleLimitController.TestOn();
                }
            }
            catch (Exception ep)
            {
                // An exception is only written to the console; the toggle is not reset to the
                // controller's state here.
                Console.WriteLine(ep.Message);
            }
            finally
            {
                // SendCommit is set in finally, so it is set whether or not the controller call
                // threw.
                SendCommit = true;
            }
        }

        /// <summary>
        /// Shows or hides the fail sign on the system controller and enables the sign-size toggle
        /// only while the sign is shown.
        /// </summary>
        private void limitFailSignTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel t = ((ToggleRMenuItem)sender).ToggleValue;
                if (t == GUIEnum.ToggleSel.Selection1)
                {
                    SystemControl.SystemLimitController.HideFailSign();
                    limitFailSignSizeTO.Enabled = false;
                }
                else
                {
                    SystemControl.SystemLimitController.ShowFailSign();
                    limitFailSignSizeTO.Enabled = true;
                }
            }
            catch (Exception ep)
            {
                Console.WriteLine(ep.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Sets EnableLimitBeep straight from the toggle. Unlike the other Click handlers, it has
        /// no try/catch and does not set SendCommit.
        /// </summary>
        private void limitFailBeepTO_Click(object sender, EventArgs e)
        {
            GUIEnum.ToggleSel t = ((ToggleRMenuItem)sender).ToggleValue;
            if (t == GUIEnum.ToggleSel.Selection1)
            {
                SystemControl.SystemLimitController.EnableLimitBeep = false;
            }
            else
            {
                SystemControl.SystemLimitController.EnableLimitBeep = true;
            }
        }

        /// <summary>
        /// Hides or shows the limit line on the active trace's controller.
        /// </summary>
        private void limitLineTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel t = ((ToggleRMenuItem)sender).ToggleValue;
                if (t == GUIEnum.ToggleSel.Selection1)
                {
                    RippleLimitController.Hide();
                }
                else
                {
                    RippleLimitController.Show();
                }
            }
            catch (Exception ep)
            {
                Console.WriteLine(ep.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Switches the rear-panel output on (Selection2) or off (Selection1).
        /// </summary>
        private void extOutputLimitFailTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel t = ((ToggleRMenuItem)sender).ToggleValue;
                if (t == GUIEnum.ToggleSel.Selection1)
                {
                    SystemControl.SystemLimitController.RearPanelOutput.IsOn = false;
                }
                else
                {
                    SystemControl.SystemLimitController.RearPanelOutput.IsOn = true;
                }
            }
            catch (Exception ep)
            {
                Console.WriteLine(ep.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Selection1 ("Low") sets Invert polarity and Selection2 ("High") sets Normal.
        /// </summary>
        private void limitFailExternalOutputTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel t = ((ToggleRMenuItem)sender).ToggleValue;
                if (t == GUIEnum.ToggleSel.Selection1)
                {
                    SystemControl.SystemLimitController.RearPanelOutput.Polarity = OutputPolarityEnum.Invert;
                }
                else
                {
                    SystemControl.SystemLimitController.RearPanelOutput.Polarity = OutputPolarityEnum.Normal;
                }
            }
            catch (Exception ep)
            {
                Console.WriteLine(ep.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose, not during finalization; the
            // base class then releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every item and adds it to rMenuStrip with layout suspended. The AddRange order
        /// sets the display order: the system-wide items first, then perSystemGroupSeparator, then
        /// the limit line toggle and the edit submenu, then perTraceGroupSeparator, then the
        /// rear-panel toggles. The sign-size toggle and its separator start hidden, and the
        /// sign-size toggle has no Click handler. The edit item names EditRippleLimitMenuKrakatoa
        /// as its submenu through SubMenuName.
        /// </summary>
        private void InitializeComponent()
        {
            this.limitTestTO = new ToggleRMenuItem();
            this.limitTestTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.limitFailSignTO = new ToggleRMenuItem();
            this.limitFailSignTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.perSystemGroupSeparator = new GroupSeparator();
            this.limitLineTO = new ToggleRMenuItem();
            this.limitLineTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.editLimitLineSub = new SubRMenuItem();
            this.editLimitLineSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.perTraceGroupSeparator = new GroupSeparator();
            this.limitFailExternalOutputTO = new ToggleRMenuItem();
            this.limitFailExternalOutputTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.extOutputLimitFailTO = new ToggleRMenuItem();
            this.extOutputLimitFailTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.limitFailSignSizeTO = new ToggleRMenuItem();
            this.limitFailBeepTO = new ToggleRMenuItem();
            this.limitSignFailSizeTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Limit";
            this.menuTitleStrip.Size = new System.Drawing.Size(263, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.limitTestTO,
            this.limitTestTOSeparator,
            this.limitFailSignTO,
            this.limitFailSignTOSeparator,
            this.limitFailSignSizeTO,
            this.limitFailBeepTO,
            this.limitSignFailSizeTOSeparator,
            this.perSystemGroupSeparator,
            this.limitLineTO,
            this.limitLineTOSeparator,
            this.editLimitLineSub,
            this.editLimitLineSeparator,
            this.perTraceGroupSeparator,
            this.limitFailExternalOutputTO,
            this.limitFailExternalOutputTOSeparator,
            this.extOutputLimitFailTO,
            this.extOutputLimitFailTOSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(263, 544);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(263, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(263, 758);
            // 
            // limitTestTO
            // 
            this.limitTestTO.ActiveItem = false;
            this.limitTestTO.AutoSize = false;
            this.limitTestTO.HasAssociatedTable = false;
            this.limitTestTO.Name = "limitTestTO";
            this.limitTestTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.limitTestTO.ParamLabel = "Limit Test";
            this.limitTestTO.RadioGroupName = null;
            this.limitTestTO.RadioSelected = false;
            this.limitTestTO.Rollover = false;
            this.limitTestTO.ShowChecked = false;
            this.limitTestTO.ShowHasSubMenu = false;
            this.limitTestTO.ShowRadio = true;
            this.limitTestTO.Size = new System.Drawing.Size(198, 58);
            this.limitTestTO.SubMenuName = null;
            this.limitTestTO.TableName = null;
            this.limitTestTO.Text = "Limit Test";
            this.limitTestTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.limitTestTO.ToggleSel1 = "OFF";
            this.limitTestTO.ToggleSel2 = "ON";
            this.limitTestTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.limitTestTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.limitTestTO.ToolTipText = "Turn limit testing on/off -- this is per system";
            this.limitTestTO.Click += new System.EventHandler(this.limitTestTO_Click);
            // 
            // limitTestTOSeparator
            // 
            this.limitTestTOSeparator.Name = "limitTestTOSeparator";
            this.limitTestTOSeparator.Size = new System.Drawing.Size(261, 6);
            // 
            // limitFailSignTO
            // 
            this.limitFailSignTO.ActiveItem = false;
            this.limitFailSignTO.AutoSize = false;
            this.limitFailSignTO.HasAssociatedTable = false;
            this.limitFailSignTO.Name = "limitFailSignTO";
            this.limitFailSignTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.limitFailSignTO.ParamLabel = "Test Result Sign";
            this.limitFailSignTO.RadioGroupName = null;
            this.limitFailSignTO.RadioSelected = false;
            this.limitFailSignTO.Rollover = false;
            this.limitFailSignTO.ShowChecked = false;
            this.limitFailSignTO.ShowHasSubMenu = false;
            this.limitFailSignTO.ShowRadio = true;
            this.limitFailSignTO.Size = new System.Drawing.Size(198, 58);
            this.limitFailSignTO.SubMenuName = null;
            this.limitFailSignTO.TableName = null;
            this.limitFailSignTO.Text = "Test Result Sign";
            this.limitFailSignTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.limitFailSignTO.ToggleSel1 = "OFF";
            this.limitFailSignTO.ToggleSel2 = "ON";
            this.limitFailSignTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.limitFailSignTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.limitFailSignTO.ToolTipText = "Turn limit fail sign on/off -- this is per system.";
            this.limitFailSignTO.Click += new System.EventHandler(this.limitFailSignTO_Click);
            // 
            // limitFailSignTOSeparator
            // 
            this.limitFailSignTOSeparator.Name = "limitFailSignTOSeparator";
            this.limitFailSignTOSeparator.Size = new System.Drawing.Size(261, 6);
            // 
            // perSystemGroupSeparator
            // 
            this.perSystemGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.perSystemGroupSeparator.Name = "perSystemGroupSeparator";
            this.perSystemGroupSeparator.Size = new System.Drawing.Size(261, 6);
            // 
            // limitLineTO
            // 
            this.limitLineTO.ActiveItem = false;
            this.limitLineTO.AutoSize = false;
            this.limitLineTO.HasAssociatedTable = false;
            this.limitLineTO.Name = "limitLineTO";
            this.limitLineTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.limitLineTO.ParamLabel = "Limit Line";
            this.limitLineTO.RadioGroupName = null;
            this.limitLineTO.RadioSelected = false;
            this.limitLineTO.Rollover = false;
            this.limitLineTO.ShowChecked = false;
            this.limitLineTO.ShowHasSubMenu = false;
            this.limitLineTO.ShowRadio = true;
            this.limitLineTO.Size = new System.Drawing.Size(198, 58);
            this.limitLineTO.SubMenuName = null;
            this.limitLineTO.TableName = null;
            this.limitLineTO.Text = "Limit Line";
            this.limitLineTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.limitLineTO.ToggleSel1 = "OFF";
            this.limitLineTO.ToggleSel2 = "ON";
            this.limitLineTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.limitLineTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.limitLineTO.ToolTipText = "Turn limit line on/off for active trace.";
            this.limitLineTO.Click += new System.EventHandler(this.limitLineTO_Click);
            // 
            // limitLineTOSeparator
            // 
            this.limitLineTOSeparator.Name = "limitLineTOSeparator";
            this.limitLineTOSeparator.Size = new System.Drawing.Size(261, 6);
            // 
            // editLimitLineSub
            // 
            this.editLimitLineSub.ActiveItem = false;
            this.editLimitLineSub.AutoSize = false;
            this.editLimitLineSub.HasAssociatedTable = false;
            this.editLimitLineSub.Name = "editRippleLimitSub";
            this.editLimitLineSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.editLimitLineSub.ParamLabel = "Edit Ripple Limit";
            this.editLimitLineSub.RadioGroupName = null;
            this.editLimitLineSub.RadioSelected = false;
            this.editLimitLineSub.Rollover = false;
            this.editLimitLineSub.ShowChecked = false;
            this.editLimitLineSub.ShowHasSubMenu = true;
            this.editLimitLineSub.ShowRadio = true;
            this.editLimitLineSub.Size = new System.Drawing.Size(198, 58);
            this.editLimitLineSub.SubMenuName = "EditRippleLimitMenuKrakatoa";
            this.editLimitLineSub.TableName = null;
            this.editLimitLineSub.Text = "Edit Ripple Limit";
            this.editLimitLineSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // editLimitLineSeparator
            // 
            this.editLimitLineSeparator.Name = "editLimitLineSeparator";
            this.editLimitLineSeparator.Size = new System.Drawing.Size(261, 6);
            // 
            // perTraceGroupSeparator
            // 
            this.perTraceGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.perTraceGroupSeparator.Name = "perTraceGroupSeparator";
            this.perTraceGroupSeparator.Size = new System.Drawing.Size(261, 6);
            // 
            // limitFailExternalOutputTO
            // 
            this.limitFailExternalOutputTO.ActiveItem = false;
            this.limitFailExternalOutputTO.AutoSize = false;
            this.limitFailExternalOutputTO.HasAssociatedTable = false;
            this.limitFailExternalOutputTO.Name = "limitFailExternalOutputTO";
            this.limitFailExternalOutputTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.limitFailExternalOutputTO.ParamLabel = "Limit Fail Signal";
            this.limitFailExternalOutputTO.RadioGroupName = null;
            this.limitFailExternalOutputTO.RadioSelected = false;
            this.limitFailExternalOutputTO.Rollover = false;
            this.limitFailExternalOutputTO.ShowChecked = false;
            this.limitFailExternalOutputTO.ShowHasSubMenu = false;
            this.limitFailExternalOutputTO.ShowRadio = true;
            this.limitFailExternalOutputTO.Size = new System.Drawing.Size(198, 58);
            this.limitFailExternalOutputTO.SubMenuName = null;
            this.limitFailExternalOutputTO.TableName = null;
            this.limitFailExternalOutputTO.Text = "Limit Fail Signal";
            this.limitFailExternalOutputTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.limitFailExternalOutputTO.ToggleSel1 = "Low";
            this.limitFailExternalOutputTO.ToggleSel2 = "High";
            this.limitFailExternalOutputTO.ToggleType = SolriFen.GUIEnum.ToggleType.HighLow;
            this.limitFailExternalOutputTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.limitFailExternalOutputTO.Click += new System.EventHandler(this.limitFailExternalOutputTO_Click);
            // 
            // limitFailExternalOutputTOSeparator
            // 
            this.limitFailExternalOutputTOSeparator.Name = "limitFailExternalOutputTOSeparator";
            this.limitFailExternalOutputTOSeparator.Size = new System.Drawing.Size(261, 6);
            // 
            // extOutputLimitFailTO
            // 
            this.extOutputLimitFailTO.ActiveItem = false;
            this.extOutputLimitFailTO.AutoSize = false;
            this.extOutputLimitFailTO.HasAssociatedTable = false;
            this.extOutputLimitFailTO.Name = "extOutputLimitFailTO";
            this.extOutputLimitFailTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.extOutputLimitFailTO.ParamLabel = "Limit Ext. Output";
            this.extOutputLimitFailTO.RadioGroupName = null;
            this.extOutputLimitFailTO.RadioSelected = false;
            this.extOutputLimitFailTO.Rollover = false;
            this.extOutputLimitFailTO.ShowChecked = false;
            this.extOutputLimitFailTO.ShowHasSubMenu = false;
            this.extOutputLimitFailTO.ShowRadio = true;
            this.extOutputLimitFailTO.Size = new System.Drawing.Size(198, 58);
            this.extOutputLimitFailTO.SubMenuName = null;
            this.extOutputLimitFailTO.TableName = null;
            this.extOutputLimitFailTO.Text = "Limit Ext. Output";
            this.extOutputLimitFailTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.extOutputLimitFailTO.ToggleSel1 = "OFF";
            this.extOutputLimitFailTO.ToggleSel2 = "ON";
            this.extOutputLimitFailTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.extOutputLimitFailTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.extOutputLimitFailTO.Click += new System.EventHandler(this.extOutputLimitFailTO_Click);
            // 
            // extOutputLimitFailTOSeparator
            // 
            this.extOutputLimitFailTOSeparator.Name = "extOutputLimitFailTOSeparator";
            this.extOutputLimitFailTOSeparator.Size = new System.Drawing.Size(261, 6);
            // 
            // limitFailSignSizeTO
            // 
            this.limitFailSignSizeTO.ActiveItem = false;
            this.limitFailSignSizeTO.AutoSize = false;
            this.limitFailSignSizeTO.HasAssociatedTable = false;
            this.limitFailSignSizeTO.Name = "limitFailSignSizeTO";
            this.limitFailSignSizeTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.limitFailSignSizeTO.ParamLabel = "Fail Sign Size";
            this.limitFailSignSizeTO.RadioGroupName = null;
            this.limitFailSignSizeTO.RadioSelected = false;
            this.limitFailSignSizeTO.Rollover = false;
            this.limitFailSignSizeTO.ShowChecked = false;
            this.limitFailSignSizeTO.ShowHasSubMenu = false;
            this.limitFailSignSizeTO.ShowRadio = true;
            this.limitFailSignSizeTO.Size = new System.Drawing.Size(198, 58);
            this.limitFailSignSizeTO.SubMenuName = null;
            this.limitFailSignSizeTO.TableName = null;
            this.limitFailSignSizeTO.Text = "Fail Sign Size";
            this.limitFailSignSizeTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.limitFailSignSizeTO.ToggleSel1 = "Normal";
            this.limitFailSignSizeTO.ToggleSel2 = "Large";
            this.limitFailSignSizeTO.ToggleType = SolriFen.GUIEnum.ToggleType.HighLow;
            this.limitFailSignSizeTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.limitFailSignSizeTO.Visible = false;
            // 
            // limitFailBeepTO
            // 
            this.limitFailBeepTO.ActiveItem = false;
            this.limitFailBeepTO.AutoSize = false;
            this.limitFailBeepTO.HasAssociatedTable = false;
            this.limitFailBeepTO.Name = "limitFailBeepTO";
            this.limitFailBeepTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.limitFailBeepTO.ParamLabel = "Limit Beep";
            this.limitFailBeepTO.RadioGroupName = null;
            this.limitFailBeepTO.RadioSelected = false;
            this.limitFailBeepTO.Rollover = false;
            this.limitFailBeepTO.ShowChecked = false;
            this.limitFailBeepTO.ShowHasSubMenu = false;
            this.limitFailBeepTO.ShowRadio = true;
            this.limitFailBeepTO.Size = new System.Drawing.Size(198, 58);
            this.limitFailBeepTO.SubMenuName = null;
            this.limitFailBeepTO.TableName = null;
            this.limitFailBeepTO.Text = "Limit Beep";
            this.limitFailBeepTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.limitFailBeepTO.ToggleSel1 = "OFF";
            this.limitFailBeepTO.ToggleSel2 = "ON";
            this.limitFailBeepTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.limitFailBeepTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.limitFailBeepTO.ToolTipText = "Turn limit beep on/off for all limits.";
            this.limitFailBeepTO.Click += new System.EventHandler(this.limitFailBeepTO_Click);
            // 
            // limitSignFailSizeTOSeparator
            // 
            this.limitSignFailSizeTOSeparator.Name = "limitSignFailSizeTOSeparator";
            this.limitSignFailSizeTOSeparator.Size = new System.Drawing.Size(261, 6);
            this.limitSignFailSizeTOSeparator.Visible = false;
            // 
            // RippleLimitMenuKrakatoa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MenuName = "LimitMenuKrakatoa";
            this.Name = "LimitMenuKrakatoa";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.Size = new System.Drawing.Size(267, 834);
            this.Title = "Limit";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
