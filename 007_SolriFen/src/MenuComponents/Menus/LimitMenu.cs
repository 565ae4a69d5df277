/*
 * A limit menu panel that shows limit-testing state in toggle items and turns toggle clicks into
 * calls on two sources. One source is the per-trace LimitController, reached through the active
 * trace. The other is the system-wide SystemControl.SystemLimitController and its RearPanelOutput.
 * SubscribeEvents(true) attaches change handlers and then syncs every toggle, and each change
 * event refreshes exactly one toggle. When the active trace changes, the per-trace handlers move
 * to the new trace's controller. Throughout, Selection2 stands for on, showing or High, and
 * Selection1 for off, hidden or Low, in both the update methods and the click handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace SolriFen.MenuComponents.Menus
{
    /// <summary>
    /// In rMenuStrip, limit test, fail sign and fail sign size come before perSystemGroupSeparator;
    /// limit line and the edit submenu come before perTraceGroupSeparator; the two rear-panel
    /// toggles come last.
    /// </summary>
    public class LimitMenu : BaseMenuControl
    {
        private ToggleRMenuItem limitTestTO;
        private System.Windows.Forms.ToolStripSeparator limitTestTOSeparator;
        private ToggleRMenuItem limitFailSignTO;
        private System.Windows.Forms.ToolStripSeparator limitFailSignTOSeparator;
        private SolriFen.MenuComponents.GroupSeparator perSystemGroupSeparator;
        private ToggleRMenuItem limitLineTO;
        private System.Windows.Forms.ToolStripSeparator limitLineTOSeparator;
        private SubRMenuItem editLimitLineSub;
        private System.Windows.Forms.ToolStripSeparator editLimitLineSeparator;
        /// <summary>
        /// The constructor hides this separator together with the rear-panel items below it, so the
        /// last group never shows.
        /// </summary>
        private SolriFen.MenuComponents.GroupSeparator perTraceGroupSeparator;
        private ToggleRMenuItem limitFailExternalOutputTO;
        private System.Windows.Forms.ToolStripSeparator limitFailExternalOutputTOSeparator;
        private ToggleRMenuItem extOutputLimitFailTO;
        private System.Windows.Forms.ToolStripSeparator extOutputLimitFailTOSeparator;
        /// <summary>
        /// No click handler is wired to this toggle. The fail sign click handler turns Enabled on
        /// or off, and the designer leaves it hidden.
        /// </summary>
        private ToggleRMenuItem limitFailSignSizeTO;
        private System.Windows.Forms.ToolStripSeparator limitSignFailSizeTOSeparator;
        /// <summary>
        /// This field hides the base class's components field, so Dispose below disposes this one
        /// rather than the base one, and only when it is non-null.
        /// </summary>
        new System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The controller that currently holds this menu's LimitController handlers.
        /// </summary>
        private AC_MiddleTierPublic.ILimitController subscribedLimitController;
        /// <summary>
        /// Resolves through the active trace on every access, so two reads can reach different
        /// controllers once the active trace changes. The controller holding the handlers is kept
        /// in subscribedLimitController.
        /// </summary>
        public AC_MiddleTierPublic.ILimitController LimitController
        {
            get
            {
                // Every update method and click handler reads through this property, so it acts on
                // the trace that is active now, not on subscribedLimitController.
                return CurrentApp.TraceCollection.ActiveTrace.LimitController;
            }
        }

        public LimitMenu()
        {
            // The controls must exist before their Visible flags can be set, so
            // InitializeComponent runs first.
            InitializeComponent();
            // These five Visible assignments override the designer's defaults, which leave these
            // items visible.
            extOutputLimitFailTO.Visible = false;
            extOutputLimitFailTOSeparator.Visible = false;
            perTraceGroupSeparator.Visible = false;
            limitFailExternalOutputTO.Visible = false;
            limitFailExternalOutputTOSeparator.Visible = false;
        }

        /// <summary>
        /// After base.updateLocalVariables, this pulls all five states into their toggles. Limit
        /// line and limit test come from the active trace's controller; fail sign, output on/off
        /// and polarity come from the system controller.
        /// </summary>
        protected override void updateLocalVariables()
        {
            base.updateLocalVariables();
            updateLimitLineOnOff();
            updateLimitTestOnOff();
            updateLimitFailSign();
            updateLimitFailExtOutHighLow();
            updateLimitFailExtOutOnOff();
        }

        /// <summary>
        /// The subscribe branch attaches six handlers, and the unsubscribe branch removes the same
        /// six. Removing a handler with a fresh delegate works because delegates compare equal by
        /// target and method.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                CurrentApp.TraceCollection.ActiveTraceChangeEvent += new EventHandler(TraceCollection_ActiveTraceChangeEvent);
                // These LimitController handlers attach to the controller of whichever trace is
                // active at this moment, and move when the active trace changes.
                subscribedLimitController = LimitController;
                subscribedLimitController.LimitTestStateChanged += new EventHandler<AC_MiddleTierPublic.TwoParamEventArgs<bool, object>>(LimitController_LimitTestStateChanged);
                SystemControl.SystemLimitController.ShowFailSignStateChanged += new EventHandler<AC_MiddleTierPublic.TwoParamEventArgs<bool, object>>(SystemLimitController_ShowFailSignStateChanged);
                SystemControl.SystemLimitController.RearPanelOutput.RearPanelOutputOnOffChanged += new EventHandler<AC_MiddleTierPublic.TwoParamEventArgs<bool, object>>(RearPanelOutput_RearPanelOutputOnOffChanged);
                SystemControl.SystemLimitController.RearPanelOutput.RearPanelOutputPolarityChanged += new EventHandler<AC_MiddleTierPublic.TwoParamEventArgs<AC_MiddleTierPublic.OutputPolarityEnum, object>>(RearPanelOutput_RearPanelOutputPolarityChanged);
                subscribedLimitController.LimitLineIsShowingChanged += new EventHandler<AC_MiddleTierPublic.OneParamEventArg<bool>>(LimitController_LimitLineIsShowingChanged);
                // Syncing after attaching means a change made before subscription still appears in
                // the toggles.
                updateLocalVariables();
            }
            else
            {
                CurrentApp.TraceCollection.ActiveTraceChangeEvent -= new EventHandler(TraceCollection_ActiveTraceChangeEvent);
                // Per-trace handlers are detached from subscribedLimitController, not from
                // LimitController. If the active trace changed after subscribing, the handlers
                // live on the earlier trace's controller.
                subscribedLimitController.LimitTestStateChanged -= new EventHandler<AC_MiddleTierPublic.TwoParamEventArgs<bool, object>>(LimitController_LimitTestStateChanged);
                SystemControl.SystemLimitController.ShowFailSignStateChanged -= new EventHandler<AC_MiddleTierPublic.TwoParamEventArgs<bool, object>>(SystemLimitController_ShowFailSignStateChanged);
                SystemControl.SystemLimitController.RearPanelOutput.RearPanelOutputOnOffChanged -= new EventHandler<AC_MiddleTierPublic.TwoParamEventArgs<bool, object>>(RearPanelOutput_RearPanelOutputOnOffChanged);
                SystemControl.SystemLimitController.RearPanelOutput.RearPanelOutputPolarityChanged -= new EventHandler<AC_MiddleTierPublic.TwoParamEventArgs<AC_MiddleTierPublic.OutputPolarityEnum, object>>(RearPanelOutput_RearPanelOutputPolarityChanged);
                subscribedLimitController.LimitLineIsShowingChanged -= new EventHandler<AC_MiddleTierPublic.OneParamEventArg<bool>>(LimitController_LimitLineIsShowingChanged);
            }
        }

        void LimitController_LimitLineIsShowingChanged(object sender, AC_MiddleTierPublic.OneParamEventArg<bool> e)
        {
            updateLimitLineOnOff();
        }

        void RearPanelOutput_RearPanelOutputPolarityChanged(object sender, AC_MiddleTierPublic.TwoParamEventArgs<AC_MiddleTierPublic.OutputPolarityEnum, object> e)
        {
            updateLimitFailExtOutHighLow();
        }

        void RearPanelOutput_RearPanelOutputOnOffChanged(object sender, AC_MiddleTierPublic.TwoParamEventArgs<bool, object> e)
        {
            updateLimitFailExtOutOnOff();
        }

        void SystemLimitController_ShowFailSignStateChanged(object sender, AC_MiddleTierPublic.TwoParamEventArgs<bool, object> e)
        {
            updateLimitFailSign();
        }

        void LimitController_LimitTestStateChanged(object sender, AC_MiddleTierPublic.TwoParamEventArgs<bool, object> e)
        {
            updateLimitTestOnOff();
        }

        /// <summary>
        /// Only the two per-trace handlers move here; the system-wide handlers stay attached
        /// because that controller does not depend on the trace.
        /// </summary>
        void TraceCollection_ActiveTraceChangeEvent(object sender, EventArgs e)
        {
            // The null check skips detaching while no controller has been recorded yet.
            if (subscribedLimitController != null)
            {
                subscribedLimitController.LimitTestStateChanged -= new EventHandler<AC_MiddleTierPublic.TwoParamEventArgs<bool, object>>(LimitController_LimitTestStateChanged);
                subscribedLimitController.LimitLineIsShowingChanged -= new EventHandler<AC_MiddleTierPublic.OneParamEventArg<bool>>(LimitController_LimitLineIsShowingChanged);
            }
            // Recording the new controller first lets the next trace change or unsubscribe find
            // the right handlers.
            subscribedLimitController = LimitController;
            subscribedLimitController.LimitTestStateChanged += new EventHandler<AC_MiddleTierPublic.TwoParamEventArgs<bool, object>>(LimitController_LimitTestStateChanged);
            subscribedLimitController.LimitLineIsShowingChanged += new EventHandler<AC_MiddleTierPublic.OneParamEventArg<bool>>(LimitController_LimitLineIsShowingChanged);
            // Only limit line and limit test are refreshed, since they are the only toggles fed by
            // the per-trace controller.
            updateLimitLineOnOff();
            updateLimitTestOnOff();
        }

        private void updateLimitLineOnOff()
        {
            // Example: IsShowing true gives Selection2, which the designer labels "ON"; false
            // gives Selection1, labelled "OFF".
            if (LimitController.IsShowing)
                limitLineTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            else
            {
                limitLineTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }
        }

        private void updateLimitTestOnOff()
        {
            if( LimitController.IsTesting)
                limitTestTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            else
            {
                limitTestTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }
        }

        private void updateLimitFailSign()
        {
            // The toggle is the only thing set here; limitFailSignSizeTO.Enabled changes only in
            // limitFailSignTO_Click.
            if (SystemControl.SystemLimitController.IsFailSignShowing)
                limitFailSignTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            else
            {
                limitFailSignTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }
        }

        private void updateLimitFailExtOutOnOff()
        {
            if (SystemControl.SystemLimitController.RearPanelOutput.IsOn)
                extOutputLimitFailTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            else
            {
                extOutputLimitFailTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }
        }

        private void updateLimitFailExtOutHighLow()
        {
            // Any polarity other than High, not only Low, maps to Selection1.
            if (SystemControl.SystemLimitController.RearPanelOutput.Polarity == AC_MiddleTierPublic.OutputPolarityEnum.High)
                limitFailExternalOutputTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            else
            {
                limitFailExternalOutputTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }
        }

        /// <summary>
        /// The sender's ToggleValue is taken as the requested setting. The cast assumes the sender
        /// is a ToggleRMenuItem; the designer wires this handler only to limitTestTO.
        /// </summary>
        private void limitTestTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel newSetting = ((ToggleRMenuItem)sender).ToggleValue;

                if (newSetting == GUIEnum.ToggleSel.Selection1)
                {
                    // The call goes to the active trace's controller. Its LimitTestStateChanged
                    // event, if raised, returns to updateLimitTestOnOff.
                    LimitController.TestOff();

                }
                else
                {
                    LimitController.TestOn();
                }
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
            }
            finally
            {
                // SendCommit is set in finally, so it is raised whether the controller call
                // succeeded or threw.
                SendCommit = true;
            }
        }

        private void limitFailSignTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel newSetting = ((ToggleRMenuItem)sender).ToggleValue;

                if (newSetting == GUIEnum.ToggleSel.Selection1)
                {
                    SystemControl.SystemLimitController.HideFailSign();
                    // The size toggle is enabled while the sign is shown and disabled while it is
                    // hidden.
                    limitFailSignSizeTO.Enabled = false;

                }
                else
                {
                    SystemControl.SystemLimitController.ShowFailSign();
                    limitFailSignSizeTO.Enabled = true;
                }
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        private void limitLineTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel newSetting = ((ToggleRMenuItem)sender).ToggleValue;

                if (newSetting == GUIEnum.ToggleSel.Selection1)
                {
                    // Hide and Show act on whichever trace is active at click time.
                    LimitController.Hide();

                }
                else
                {
                    LimitController.Show();
                }
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        private void extOutputLimitFailTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel newSetting = ((ToggleRMenuItem)sender).ToggleValue;

                // IsOn is assigned directly, so RearPanelOutputOnOffChanged, if raised, drives
                // updateLimitFailExtOutOnOff.
                if (newSetting == GUIEnum.ToggleSel.Selection1)
                    SystemControl.SystemLimitController.RearPanelOutput.IsOn = false;
                else
                    SystemControl.SystemLimitController.RearPanelOutput.IsOn = true;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
            }
            finally
            {
                SendCommit = true;
            }

        }

        private void limitFailExternalOutputTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel newSetting = ((ToggleRMenuItem)sender).ToggleValue;

                // Selection1 (designer label "Low") writes Low, and Selection2 ("High") writes
                // High, matching updateLimitFailExtOutHighLow.
                if (newSetting == GUIEnum.ToggleSel.Selection1)
                    SystemControl.SystemLimitController.RearPanelOutput.Polarity = AC_MiddleTierPublic.OutputPolarityEnum.Low;
                else
                    SystemControl.SystemLimitController.RearPanelOutput.Polarity = AC_MiddleTierPublic.OutputPolarityEnum.High;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The disposing flag is true only on an explicit Dispose. Only then is the container
            // disposed; the base cleanup runs in either case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.limitTestTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.limitTestTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.limitFailSignTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.limitFailSignTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.perSystemGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.limitLineTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.limitLineTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.editLimitLineSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.editLimitLineSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.perTraceGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.limitFailExternalOutputTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.limitFailExternalOutputTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.extOutputLimitFailTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.extOutputLimitFailTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.limitFailSignSizeTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.limitSignFailSizeTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Limit";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.limitTestTO,
            this.limitTestTOSeparator,
            this.limitFailSignTO,
            this.limitFailSignTOSeparator,
            this.limitFailSignSizeTO,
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
            this.rMenuStrip.Size = new System.Drawing.Size(198, 483);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 602);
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
            this.limitTestTO.ShowChecked = false;
            this.limitTestTO.ShowHasSubMenu = false;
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
            this.limitTestTOSeparator.Size = new System.Drawing.Size(196, 6);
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
            this.limitFailSignTO.ShowChecked = false;
            this.limitFailSignTO.ShowHasSubMenu = false;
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
            this.limitFailSignTOSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // perSystemGroupSeparator
            // 
            this.perSystemGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.perSystemGroupSeparator.Name = "perSystemGroupSeparator";
            this.perSystemGroupSeparator.Size = new System.Drawing.Size(196, 6);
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
            this.limitLineTO.ShowChecked = false;
            this.limitLineTO.ShowHasSubMenu = false;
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
            this.limitLineTOSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // editLimitLineSub
            // 
            this.editLimitLineSub.ActiveItem = false;
            this.editLimitLineSub.AutoSize = false;
            this.editLimitLineSub.HasAssociatedTable = false;
            this.editLimitLineSub.Name = "editLimitLineSub";
            this.editLimitLineSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.editLimitLineSub.ParamLabel = "Edit Limit Line";
            this.editLimitLineSub.RadioGroupName = null;
            this.editLimitLineSub.RadioSelected = false;
            this.editLimitLineSub.ShowChecked = false;
            this.editLimitLineSub.ShowHasSubMenu = true;
            this.editLimitLineSub.Size = new System.Drawing.Size(198, 58);
            this.editLimitLineSub.SubMenuName = "EditLimitLineMenu";
            this.editLimitLineSub.TableName = null;
            this.editLimitLineSub.Text = "Edit Limit Line";
            this.editLimitLineSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // editLimitLineSeparator
            // 
            this.editLimitLineSeparator.Name = "editLimitLineSeparator";
            this.editLimitLineSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // perTraceGroupSeparator
            // 
            this.perTraceGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.perTraceGroupSeparator.Name = "perTraceGroupSeparator";
            this.perTraceGroupSeparator.Size = new System.Drawing.Size(196, 6);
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
            this.limitFailExternalOutputTO.ShowChecked = false;
            this.limitFailExternalOutputTO.ShowHasSubMenu = false;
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
            this.limitFailExternalOutputTOSeparator.Size = new System.Drawing.Size(196, 6);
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
            this.extOutputLimitFailTO.ShowChecked = false;
            this.extOutputLimitFailTO.ShowHasSubMenu = false;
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
            this.extOutputLimitFailTOSeparator.Size = new System.Drawing.Size(196, 6);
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
            this.limitFailSignSizeTO.ShowChecked = false;
            this.limitFailSignSizeTO.ShowHasSubMenu = false;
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
            // limitSignFailSizeTOSeparator
            // 
            this.limitSignFailSizeTOSeparator.Name = "limitSignFailSizeTOSeparator";
            this.limitSignFailSizeTOSeparator.Size = new System.Drawing.Size(196, 6);
            this.limitSignFailSizeTOSeparator.Visible = false;
            // 
            // LimitMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "LimitMenu";
            this.Name = "LimitMenu";
            this.Size = new System.Drawing.Size(200, 678);
            this.Title = "Limit";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
