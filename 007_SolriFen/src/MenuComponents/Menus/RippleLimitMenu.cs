/*
 * Keeps the ripple limit menu's toggles in step with two sources: the active trace's ripple limit
 * controller (line display and limit testing) and the system-wide
 * SystemControl.SystemRippleLimitController (fail sign and rear panel output).
 * SubscribeEvents(true) records which per-trace controller it hooked, attaches handlers, then
 * calls updateLocalVariables so every item matches current state. After that, each controller
 * event refreshes only its own toggle. Each click handler runs the other way: it reads the
 * toggle's value, calls the matching controller method, and sets SendCommit. When the active trace
 * changes, the per-trace handlers are moved to the new trace's controller.
 */
using System;
using System.Windows.Forms;

using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents.Menus
{
    public partial class RippleLimitMenu : SolriFen.MenuComponents.BaseMenuControl
    {
        #region Properties

        /// <summary>
        /// Looked up through CurrentApp on every read, so it always returns the controller of
        /// whichever trace is active now. This can differ from subscribedLimitController, which is
        /// the controller whose events are actually hooked.
        /// </summary>
        public IRippleLimitController RippleLimitController
        {
            get { return CurrentApp.TraceCollection.ActiveTrace.RippleLimitController; }
        }

        /// <summary>
        /// Holds the exact controller instance the per-trace handlers were attached to, so they can
        /// be detached from that same instance even after the active trace has moved on. It is null
        /// while the menu is unsubscribed.
        /// </summary>
        private IRippleLimitController subscribedLimitController;

        /// <summary>
        /// The ripple value currently shown in formatSubSel. ActiveTrace_RippleValueEvent compares
        /// against it so that a repeated value does not reassign the label.
        /// </summary>
        private MTEnum.RippleValueEnum rippleValue;

        #endregion

        #region Constructor and Initialization
        public RippleLimitMenu()
            : base()
        {
            InitializeComponent();

            #region Visible False for the external output sub menu. Temporarily.
            // These five items are hidden after InitializeComponent, which would otherwise show
            // them. Their Click handlers stay wired, but a hidden item cannot be clicked. The fail
            // sign size toggle and its separator are already hidden by the designer code.
            extOutputLimitFailTO.Visible = false;

            extOutputLimitFailTOSeparator.Visible = false;

            perTraceGroupSeparator.Visible = false;

            limitFailExternalOutputTO.Visible = false;

            limitFailExternalOutputTOSeparator.Visible = false;
            #endregion
        }
        /// <summary>
        /// Refreshes every toggle from live controller state, then stores the active trace's ripple
        /// value before labelling formatSubSel. Storing it first means later RippleValueEvent
        /// comparisons start from the value actually on screen.
        /// </summary>
        protected override void updateLocalVariables()
        {
            base.updateLocalVariables();

            updateLimitLineOnOff();
            updateLimitTestOnOff();
            updateLimitFailSign();
            updateLimitFailExtOutHighLow();
            updateLimitFailExtOutOnOff();

            rippleValue = ActiveTrace.RippleValue;
            formatSubSel.Selection = GetProperRippleValueLabel(rippleValue);
        }

        /// <summary>
        /// Any enum value outside the three listed cases keeps the initial "Off", so an unmapped
        /// value displays as Off rather than throwing.
        /// </summary>
        private string GetProperRippleValueLabel(MTEnum.RippleValueEnum type)
        {
            string result = "Off";
            switch (type)
            {

                case MTEnum.RippleValueEnum.off:
                    result = "Off";
                    break;
                case MTEnum.RippleValueEnum.absolute:
                    result = "Absolute value";
                    break;
                case MTEnum.RippleValueEnum.margin:
                    result = "Margin";
                    break;

            }
            return result;
        }
        /// <summary>
        /// On subscribe, the active controller is captured before its handlers are added, so the
        /// later unsubscribe removes them from the same object. The final updateLocalVariables call
        /// catches any changes made while the menu was not listening. On unsubscribe, only the
        /// per-trace removals are guarded by the null check, since subscribedLimitController is
        /// null if subscribe never ran. The system-level handlers target one shared controller that
        /// does not change with the trace.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                CurrentApp.TraceCollection.ActiveTraceChangeEvent += new EventHandler(TraceCollection_ActiveTraceChangeEvent);
                ActiveTrace.RippleValueEvent += new EventHandler<ThreeParamEventArgs<MTEnum.RippleValueEnum>>(ActiveTrace_RippleValueEvent);
                subscribedLimitController = RippleLimitController;
                subscribedLimitController.LimitTestStateChanged += new EventHandler<TwoParamEventArgs<bool, object>>(LimitController_LimitTestStateChanged);
                SystemControl.SystemRippleLimitController.ShowFailSignStateChanged += new EventHandler<TwoParamEventArgs<bool, object>>(SystemLimitController_ShowFailSignStateChanged);
                SystemControl.SystemRippleLimitController.RearPanelOutput.RearPanelOutputOnOffChanged += new EventHandler<TwoParamEventArgs<bool, object>>(RearPanelOutput_RearPanelOutputOnOffChanged);
                SystemControl.SystemRippleLimitController.RearPanelOutput.RearPanelOutputPolarityChanged += new EventHandler<TwoParamEventArgs<OutputPolarityEnum, object>>(RearPanelOutput_RearPanelOutputPolarityChanged);
                subscribedLimitController.LimitLineIsShowingChanged += new EventHandler<OneParamEventArg<bool>>(LimitController_LimitLineIsShowingChanged);


                updateLocalVariables();
            }
            else
            {
                CurrentApp.TraceCollection.ActiveTraceChangeEvent -= new EventHandler(TraceCollection_ActiveTraceChangeEvent);
                ActiveTrace.RippleValueEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.RippleValueEnum>>(ActiveTrace_RippleValueEvent);
                if (subscribedLimitController != null)
                    subscribedLimitController.LimitTestStateChanged -= new EventHandler<TwoParamEventArgs<bool, object>>(LimitController_LimitTestStateChanged);
                SystemControl.SystemRippleLimitController.ShowFailSignStateChanged -= new EventHandler<TwoParamEventArgs<bool, object>>(SystemLimitController_ShowFailSignStateChanged);
                SystemControl.SystemRippleLimitController.RearPanelOutput.RearPanelOutputOnOffChanged -= new EventHandler<TwoParamEventArgs<bool, object>>(RearPanelOutput_RearPanelOutputOnOffChanged);
                SystemControl.SystemRippleLimitController.RearPanelOutput.RearPanelOutputPolarityChanged -= new EventHandler<TwoParamEventArgs<OutputPolarityEnum, object>>(RearPanelOutput_RearPanelOutputPolarityChanged);
                if (subscribedLimitController != null)
                    subscribedLimitController.LimitLineIsShowingChanged -= new EventHandler<OneParamEventArg<bool>>(LimitController_LimitLineIsShowingChanged);
                // Clearing this marks the menu as unsubscribed.
                // TraceCollection_ActiveTraceChangeEvent checks it before moving any handlers.
                subscribedLimitController = null;
            }
        }
        #endregion

        #region Event Handlers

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

        private void LimitController_LimitTestStateChanged(object sender, TwoParamEventArgs<bool, object> e)
        {
            updateLimitTestOnOff();
        }

        /// <summary>
        /// Runs only while subscribed: the null check stops a trace switch from re-adding handlers
        /// to a menu that has been unsubscribed. Only the limit line and limit test toggles are
        /// refreshed afterwards, because the fail sign and rear panel toggles read the system
        /// controller, which is the same for every trace.
        /// </summary>
        private void TraceCollection_ActiveTraceChangeEvent(object sender, EventArgs e)
        {
            if (subscribedLimitController != null)
            {
                subscribedLimitController.LimitTestStateChanged -= new EventHandler<TwoParamEventArgs<bool, object>>(LimitController_LimitTestStateChanged);
                subscribedLimitController.LimitLineIsShowingChanged -= new EventHandler<OneParamEventArg<bool>>(LimitController_LimitLineIsShowingChanged);
                // The field is reassigned before the handlers are re-added. That way the next
                // trace change or unsubscribe detaches from this new controller, not the old one.
                subscribedLimitController = RippleLimitController;
                subscribedLimitController.LimitTestStateChanged += new EventHandler<TwoParamEventArgs<bool, object>>(LimitController_LimitTestStateChanged);
                subscribedLimitController.LimitLineIsShowingChanged += new EventHandler<OneParamEventArg<bool>>(LimitController_LimitLineIsShowingChanged);
            }
            updateLimitLineOnOff();
            updateLimitTestOnOff();
        }
        #endregion

        #region Functions

        /// <summary>
        /// Selection2 is the ON side and Selection1 the OFF side, matching ToggleSel1 "OFF" and
        /// ToggleSel2 "ON" set on this item. For example, IsShowing true shows ON.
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

        private void updateLimitTestOnOff()
        {
            if (RippleLimitController.IsTesting)
                limitTestTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            else
            {
                limitTestTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }
        }

        private void updateLimitFailSign()
        {
            if (SystemControl.SystemRippleLimitController.IsFailSignShowing)
                limitFailSignTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            else
            {
                limitFailSignTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }
        }

        private void updateLimitFailExtOutOnOff()
        {
            if (SystemControl.SystemRippleLimitController.RearPanelOutput.IsOn)
                extOutputLimitFailTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            else
                extOutputLimitFailTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
        }

        private void updateLimitFailExtOutHighLow()
        {
            // Only a polarity of high selects "High". Every other polarity value, including low,
            // shows "Low".
            if (SystemControl.SystemRippleLimitController.RearPanelOutput.Polarity == OutputPolarityEnum.high)
                limitFailExternalOutputTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            else
                limitFailExternalOutputTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
        }
        #endregion

        #region Click Events

        /// <summary>
        /// The toggle's current ToggleValue is taken as the requested state: Selection1 calls
        /// TestOff, anything else calls TestOn. Any exception from the controller is written to the
        /// console and swallowed. SendCommit is set in finally, so it is set whether or not the
        /// call succeeded.
        /// </summary>
        private void limitTestTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel selection = ((ToggleRMenuItem)sender).ToggleValue;

                if (selection == GUIEnum.ToggleSel.Selection1)
                {
                    RippleLimitController.TestOff();
                }
                else
                {
                    RippleLimitController.TestOn();
                }
            }
            catch (Exception exc)
            {
                System.Console.WriteLine(exc.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Besides showing or hiding the fail sign on the system controller, this enables
        /// limitFailSignSizeTO only while the sign is shown. The size item stays hidden, so the
        /// change affects only its Enabled state.
        /// </summary>
        private void limitFailSignTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel selection = ((ToggleRMenuItem)sender).ToggleValue;

                if (selection == GUIEnum.ToggleSel.Selection1)
                {
                    SystemControl.SystemRippleLimitController.HideFailSign();
                    limitFailSignSizeTO.Enabled = false;
                }
                else
                {
                    SystemControl.SystemRippleLimitController.ShowFailSign();
                    limitFailSignSizeTO.Enabled = true;
                }
            }
            catch (Exception exc)
            {
                System.Console.WriteLine(exc.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// This acts on the active trace's controller, read fresh through RippleLimitController.
        /// The controller's LimitLineIsShowingChanged event then drives updateLimitLineOnOff
        /// through the subscribed handler.
        /// </summary>
        private void limitLineTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel selection = ((ToggleRMenuItem)sender).ToggleValue;

                if (selection == GUIEnum.ToggleSel.Selection1)
                {
                    RippleLimitController.Hide();
                }
                else
                {
                    RippleLimitController.Show();
                }
            }
            catch (Exception exc)
            {
                System.Console.WriteLine(exc.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }
       
        /// <summary>
        /// This writes IsOn on the shared rear panel output directly, so the change applies
        /// system-wide rather than to the active trace. The item is hidden by the constructor.
        /// </summary>
        private void extOutputLimitFailTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel selection = ((ToggleRMenuItem)sender).ToggleValue;

                if (selection == GUIEnum.ToggleSel.Selection1)
                {
                    SystemControl.SystemRippleLimitController.RearPanelOutput.IsOn = false;
                }
                else
                {
                    SystemControl.SystemRippleLimitController.RearPanelOutput.IsOn = true;
                }
            }
            catch (Exception exc)
            {
                System.Console.WriteLine(exc.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Selection1 maps to low and anything else to high. This mirrors
        /// updateLimitFailExtOutHighLow, so a polarity change raised by the controller lands on the
        /// same toggle side.
        /// </summary>
        private void limitFailExternalOutputTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel selection = ((ToggleRMenuItem)sender).ToggleValue;

                if (selection == GUIEnum.ToggleSel.Selection1)
                {
                    SystemControl.SystemRippleLimitController.RearPanelOutput.Polarity = OutputPolarityEnum.low;
                }
                else
                {
                    SystemControl.SystemRippleLimitController.RearPanelOutput.Polarity = OutputPolarityEnum.high;
                }
            }
            catch (Exception exc)
            {
                System.Console.WriteLine(exc.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }
        #endregion
        /// <summary>
        /// The label is reassigned only on a real change. For example, if the stored value is
        /// absolute and the event carries margin, rippleValue becomes margin and the label becomes
        /// "Margin". A second margin event does nothing.
        /// </summary>
        private void ActiveTrace_RippleValueEvent(object sender, ThreeParamEventArgs<MTEnum.RippleValueEnum> e)
        {
            if (rippleValue != e.ParamValue)
            {
                rippleValue = e.ParamValue;
                formatSubSel.Selection = GetProperRippleValueLabel(rippleValue);
            }
        }
    }
}
