/*
 * Drives the Limit menu's toggle items: it mirrors limit settings into the toggles and writes the
 * user's choices back. Limit test and limit line state go through the active trace's limit
 * controller. Fail sign and rear-panel output state go through
 * SystemControl.SystemLimitController. SubscribeEvents(true) attaches handlers that refresh a
 * toggle whenever its controller reports a change, then pulls every value once.
 * SubscribeEvents(false) detaches them. Click handlers read the toggle's new selection, call the
 * matching controller member, and always set SendCommit afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SolriFen.MenuComponents;
using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents.VectorStarMenus
{
    /// <summary>
    /// Every toggle here uses the same mapping: Selection1 is the OFF, Low or Normal side and
    /// Selection2 is the ON, High or Large side, both when reading state into the toggle and when
    /// writing it back.
    /// </summary>
    public class LimitMenuVectorStar : BaseMenuControl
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
        /// <summary>
        /// Built hidden and has no click handler; limitFailSignTO_Click changes only its Enabled
        /// state.
        /// </summary>
        private ToggleRMenuItem limitFailSignSizeTO;
        private System.Windows.Forms.ToolStripSeparator limitSignFailSizeTOSeparator;

        /// <summary>
        /// Read through on every access, so it follows whichever trace is active now; after the
        /// active trace changes it can differ from subscribedLimitController.
        /// </summary>
        public ILimitController LimitController
        {
            get { return CurrentApp.TraceCollection.ActiveTrace.LimitController; }
        }

        /// <summary>
        /// The controller the per-trace handlers are attached to, so they can be removed from that
        /// same object even after the active trace has moved on. It is null while the menu is
        /// unsubscribed, and TraceCollection_ActiveTraceChangeEvent uses that null to skip
        /// rewiring.
        /// </summary>
        private ILimitController subscribedLimitController;

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
       
        public LimitMenuVectorStar()
        {
            //This call is required by the Windows Form Designer.
            InitializeComponent();

            // On IsVesuvius the rear-panel output toggles, their separators and the group
            // separator above them are hidden; their update methods and event handlers still run.
            if (IsVesuvius)
            {
                extOutputLimitFailTO.Visible = false;
                extOutputLimitFailTOSeparator.Visible = false;
                perTraceGroupSeparator.Visible = false;
                limitFailExternalOutputTO.Visible = false;
                limitFailExternalOutputTOSeparator.Visible = false;
            }
        }

        /// <summary>
        /// Update all local variables to reflect the current display configuration
        /// </summary>
        protected override void updateLocalVariables()
        {
            // The base refresh runs first, then each toggle is set from its controller's current
            // value.
            base.updateLocalVariables();

            updateLimitLineOnOff();
            updateLimitTestOnOff();
            updateLimitFailSign();
            updateLimitFailExtOutHighLow();
            updateLimitFailExtOutOnOff();
        }

        /// <summary>
        /// Subscribe (or un-subscribe) to relevant events. Our intention is that when the menu is
        /// not active that we are not subscribing to events. 
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            // The base subscription runs before this menu's own event wiring in both directions.
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                CurrentApp.TraceCollection.ActiveTraceChangeEvent += new EventHandler(TraceCollection_ActiveTraceChangeEvent);

                // The controller is captured before the handlers are attached, so unsubscribing
                // later detaches from the same object even if LimitController then returns another
                // one.
                subscribedLimitController = LimitController;
                subscribedLimitController.LimitTestStateChanged += new EventHandler<TwoParamEventArgs<bool, Object>>(LimitController_LimitTestStateChanged);
                SystemControl.SystemLimitController.ShowFailSignStateChanged += new EventHandler<TwoParamEventArgs<bool, object>>(SystemLimitController_ShowFailSignStateChanged);
                SystemControl.SystemLimitController.RearPanelOutput.RearPanelOutputOnOffChanged += new EventHandler<TwoParamEventArgs<bool, object>>(RearPanelOutput_RearPanelOutputOnOffChanged);
                SystemControl.SystemLimitController.RearPanelOutput.RearPanelOutputPolarityChanged += new EventHandler<TwoParamEventArgs<OutputPolarityEnum, object>>(RearPanelOutput_RearPanelOutputPolarityChanged);
                subscribedLimitController.LimitLineIsShowingChanged += new EventHandler<OneParamEventArg<bool>>(LimitController_LimitLineIsShowingChanged);

                // Refreshes every toggle once, because changes made while the menu was
                // unsubscribed raised no handlers here.
                updateLocalVariables();
            }
            else
            {
                // Removing a freshly created delegate works because delegates compare equal when
                // target and method match.
                CurrentApp.TraceCollection.ActiveTraceChangeEvent -= new EventHandler(TraceCollection_ActiveTraceChangeEvent);

                // This removes the handlers from the controller they were attached to.
                if (subscribedLimitController != null)
                    subscribedLimitController.LimitTestStateChanged -= new EventHandler<TwoParamEventArgs<bool, Object>>(LimitController_LimitTestStateChanged);
                SystemControl.SystemLimitController.ShowFailSignStateChanged -= new EventHandler<TwoParamEventArgs<bool, object>>(SystemLimitController_ShowFailSignStateChanged);
                SystemControl.SystemLimitController.RearPanelOutput.RearPanelOutputOnOffChanged -= new EventHandler<TwoParamEventArgs<bool, object>>(RearPanelOutput_RearPanelOutputOnOffChanged);
                SystemControl.SystemLimitController.RearPanelOutput.RearPanelOutputPolarityChanged -= new EventHandler<TwoParamEventArgs<OutputPolarityEnum, object>>(RearPanelOutput_RearPanelOutputPolarityChanged);
                if (subscribedLimitController != null)
                    subscribedLimitController.LimitLineIsShowingChanged -= new EventHandler<OneParamEventArg<bool>>(LimitController_LimitLineIsShowingChanged);
                // Clearing the field marks the menu as unsubscribed for the active-trace handler.
                subscribedLimitController = null;

            }
        }
        /// <summary>
        /// Each of these handlers refreshes only the toggle tied to its event and ignores the event
        /// arguments, re-reading the controller instead.
        /// </summary>
        void LimitController_LimitLineIsShowingChanged(object sender, OneParamEventArg<bool> e)
        {
            updateLimitLineOnOff();
        }
        void RearPanelOutput_RearPanelOutputPolarityChanged(object sender, TwoParamEventArgs<OutputPolarityEnum, object> e)
        {
            updateLimitFailExtOutHighLow();
        }
        void RearPanelOutput_RearPanelOutputOnOffChanged(object sender, TwoParamEventArgs<bool, object> e)
        {
            updateLimitFailExtOutOnOff();
        }
        void SystemLimitController_ShowFailSignStateChanged(object sender, TwoParamEventArgs<bool, object> e)
        {
            updateLimitFailSign();
        }

        void LimitController_LimitTestStateChanged(object sender, TwoParamEventArgs<bool, Object> e)
        {
            updateLimitTestOnOff();
        }
        /// <summary>
        /// Moves the per-trace subscriptions from the old trace's controller to the new one.
        /// System-wide subscriptions stay as they are, so only the limit line and limit test
        /// toggles are refreshed.
        /// </summary>
        void TraceCollection_ActiveTraceChangeEvent(object sender, EventArgs e)
        {
            // While unsubscribed the field is null, so nothing is rewired, but the two toggles are
            // still refreshed from the new active trace.
            if (subscribedLimitController != null)
            {
                subscribedLimitController.LimitTestStateChanged -= new EventHandler<TwoParamEventArgs<bool, Object>>(LimitController_LimitTestStateChanged);
                subscribedLimitController.LimitLineIsShowingChanged -= new EventHandler<OneParamEventArg<bool>>(LimitController_LimitLineIsShowingChanged);
                subscribedLimitController = LimitController;
                subscribedLimitController.LimitTestStateChanged += new EventHandler<TwoParamEventArgs<bool, Object>>(LimitController_LimitTestStateChanged);
                subscribedLimitController.LimitLineIsShowingChanged += new EventHandler<OneParamEventArg<bool>>(LimitController_LimitLineIsShowingChanged);
            }
            updateLimitLineOnOff();
            updateLimitTestOnOff();
        }

        #region update local variables
        /// <summary>
        /// IsShowing true selects ON (Selection2); false selects OFF (Selection1).
        /// </summary>
        private void updateLimitLineOnOff()
        {
            if (LimitController.IsShowing)
                this.limitLineTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            else
                this.limitLineTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
        }
        private void updateLimitTestOnOff()
        {
            if (LimitController.IsTesting)
                this.limitTestTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            else
                this.limitTestTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
        }
        private void updateLimitFailSign()
        {
            if (SystemControl.SystemLimitController.IsFailSignShowing)
                this.limitFailSignTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            else
                this.limitFailSignTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
        }
        private void updateLimitFailExtOutOnOff()
        {
            if (SystemControl.SystemLimitController.RearPanelOutput.IsOn)
                this.extOutputLimitFailTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            else
                this.extOutputLimitFailTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
        }
        private void updateLimitFailExtOutHighLow()
        {
            // Only busHigh shows High; any other polarity, including busLow, shows Low.
            if (SystemControl.SystemLimitController.RearPanelOutput.Polarity == OutputPolarityEnum.busHigh)
                this.limitFailExternalOutputTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            else
                this.limitFailExternalOutputTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
        }
        #endregion
        #region menu event handlers
        /// <summary>
        /// The sender's ToggleValue is the selection the item shows after the click, so Selection1
        /// turns testing off and anything else turns it on.
        /// </summary>
        private void limitTestTO_Click(object sender, System.EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel newToggleSel = ((ToggleRMenuItem)sender).ToggleValue;
                if (newToggleSel == GUIEnum.ToggleSel.Selection1)
                {
                    LimitController.TestOff();
                }
                else
                {
                    LimitController.TestOn();
                }
            }
            catch (Exception genException)
            {
                // An exception from the controller is only written to the console, and the toggle
                // keeps the selection the user clicked.
                Console.WriteLine(genException.Message);
            }
            finally
            {
                // Runs whether or not the controller call threw.
                SendCommit = true;
            }
        }

        /// <summary>
        /// Besides showing or hiding the fail sign, this enables the size toggle only while the
        /// sign is shown.
        /// </summary>
        private void limitFailSignTO_Click(object sender, System.EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel newToggleSel = ((ToggleRMenuItem)sender).ToggleValue;
                if (newToggleSel == GUIEnum.ToggleSel.Selection1)
                {
                    SystemControl.SystemLimitController.HideFailSign();
                    // Enabled changes here, but Visible stays false as set by InitializeComponent.
                    limitFailSignSizeTO.Enabled = false;
                }
                else
                {
                    SystemControl.SystemLimitController.ShowFailSign();
                    limitFailSignSizeTO.Enabled = true;
                }
            }
            catch (Exception genException)
            {
                Console.WriteLine(genException.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }
        /// <summary>
        /// Acts on whichever trace is active at the time of the click, through LimitController.
        /// </summary>
        private void limitLineTO_Click(object sender, System.EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel newToggleSel = ((ToggleRMenuItem)sender).ToggleValue;
                if (newToggleSel == GUIEnum.ToggleSel.Selection1)
                {
                    LimitController.Hide();
                }
                else
                {
                    LimitController.Show();
                }
            }
            catch (Exception genException)
            {
                Console.WriteLine(genException.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Switches the rear-panel output on for Selection2 and off for Selection1.
        /// </summary>
        private void extOutputLimitFailTO_Click(object sender, System.EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel newToggleSel = ((ToggleRMenuItem)sender).ToggleValue;
                if (newToggleSel == GUIEnum.ToggleSel.Selection1)
                {
                    SystemControl.SystemLimitController.RearPanelOutput.IsOn = false;
                }
                else
                {
                    SystemControl.SystemLimitController.RearPanelOutput.IsOn = true;
                }
            }
            catch (Exception genException)
            {
                Console.WriteLine(genException.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }
        /// <summary>
        /// Sets the output polarity to busHigh for Selection2 and busLow for Selection1.
        /// </summary>
        private void limitFailExternalOutputTO_Click(object sender, System.EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel newToggleSel = ((ToggleRMenuItem)sender).ToggleValue;
                if (newToggleSel == GUIEnum.ToggleSel.Selection1)
                {
                    SystemControl.SystemLimitController.RearPanelOutput.Polarity = OutputPolarityEnum.busLow;
                }
                else
                {
                    SystemControl.SystemLimitController.RearPanelOutput.Polarity = OutputPolarityEnum.busHigh;
                }
            }
            catch (Exception genException)
            {
                Console.WriteLine(genException.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }
        #endregion

        #region dispose code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose, not from a finalizer;
            // components stays null unless something assigns it.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base class disposes the menu strips and the control itself after this class's
            // own resources.
            base.Dispose(disposing);
        }
        #endregion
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
            this.perSystemGroupSeparator = new GroupSeparator();
            this.limitLineTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.limitLineTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.editLimitLineSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.editLimitLineSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.perTraceGroupSeparator = new GroupSeparator();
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
            this.limitTestTO.ToggleType = GUIEnum.ToggleType.OnOff;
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
            this.limitFailSignTO.ToggleType = GUIEnum.ToggleType.OnOff;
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
            this.limitLineTO.ToggleType = GUIEnum.ToggleType.OnOff;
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
            this.limitFailExternalOutputTO.ToggleType = GUIEnum.ToggleType.HighLow;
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
            this.extOutputLimitFailTO.ToggleType = GUIEnum.ToggleType.OnOff;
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
            this.limitFailSignSizeTO.ToggleType = GUIEnum.ToggleType.HighLow;
            this.limitFailSignSizeTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.limitFailSignSizeTO.Visible = false;
            // 
            // limitSignFailSizeTOSeparator
            // 
            this.limitSignFailSizeTOSeparator.Name = "limitSignFailSizeTOSeparator";
            this.limitSignFailSizeTOSeparator.Size = new System.Drawing.Size(196, 6);
            this.limitSignFailSizeTOSeparator.Visible = false;
            // 
            // LimitMenuVectorStar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "LimitMenuVectorStar";
            this.Name = "LimitMenuVectorStar";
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
