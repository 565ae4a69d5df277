/*
 * Keeps the Limit menu's toggle items in step with the limit settings, and turns clicks on them
 * into calls on the limit controllers. Per-trace state (limit test, limit line) comes from the
 * active trace's limit controller, and system-wide state (fail sign, rear panel output) comes from
 * SystemControl.SystemLimitController. SubscribeEvents attaches change handlers that re-read state
 * through the update methods. The active-trace handler moves the per-trace handlers to the new
 * trace's controller. Each click handler reads the clicked toggle's value, calls the matching
 * controller member, and always sets SendCommit.
 */
using System;
using AC_MiddleTierPublic; 
using System.Windows.Forms;

namespace SolriFen.MenuComponents.KrakatoaMenus
{
    /// <summary>
    /// The limit menu: limit test, fail sign and limit line toggles.
    /// </summary>
    public partial class LimitMenuKrakatoa : BaseMenuControl
    {
        #region PublicData
        /// <summary>
        /// Resolved through CurrentApp.TraceCollection.ActiveTrace on every access, so the update
        /// and click methods always act on whichever trace is active at that moment, not on the one
        /// active when the menu was built.
        /// </summary>
        public ILimitController LimitController { get { return CurrentApp.TraceCollection.ActiveTrace.LimitController; } }
        #endregion // PublicData 

        #region PrivateData
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The per-trace controller the change handlers are attached to; null while unsubscribed.
        /// It is kept apart from LimitController because the active trace can change between
        /// attaching and detaching.
        /// </summary>
        private ILimitController subscribedLimitController = null;
        #endregion //  PrivateData

        #region Constructor
        /// <summary>
        /// The rear panel output toggles, their separators and the per-trace group separator stay
        /// in the strip with their Click handlers wired; they are only made invisible here.
        /// </summary>
        public LimitMenuKrakatoa()
        {
            InitializeComponent();

            // hide all excess components from VELDADEX 
            extOutputLimitFailTO.Visible = false;
            extOutputLimitFailTOSeparator.Visible = false;
            perTraceGroupSeparator.Visible = false;
            limitFailExternalOutputTO.Visible = false;
            limitFailExternalOutputTOSeparator.Visible = false; 
        }
        #endregion  //  Constructor 

        #region Protected Methods
        /// <summary>
        /// Called upon property receives changed value
        /// </summary>
        protected override void updateLocalVariables()
        {
            // Each update method writes a different toggle, so their order does not matter; the
            // base call runs first.
            base.updateLocalVariables();

            updateLimitLineOnOff();
            updateLimitTestOnOff();
            updateLimitFailSign();
            updateLimitFailExtOutHighLow();
            updateLimitFailExtOutOnOff();
        }

        /// <summary>
        /// Passing true attaches all handlers and then refreshes every toggle from current state;
        /// passing false detaches them and clears the stored controller.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                CurrentApp.TraceCollection.ActiveTraceChangeEvent += new EventHandler(TraceCollection_ActiveTraceChangeEvent);
                // These controller handlers attach to the controller of the trace active at
                // subscribe time, which is kept so the removals detach from the same controller.
                subscribedLimitController = LimitController;
                subscribedLimitController.LimitTestStateChanged += new EventHandler<TwoParamEventArgs<bool, object>>(LimitController_LimitTestStateChanged);
                // These three events belong to the system-wide controller, which does not change
                // with the active trace, so the trace-change handler never moves them.
                SystemControl.SystemLimitController.ShowFailSignStateChanged += new EventHandler<TwoParamEventArgs<bool, object>>(SystemLimitController_ShowFailSignStateChanged);
                SystemControl.SystemLimitController.RearPanelOutput.RearPanelOutputOnOffChanged += new EventHandler<TwoParamEventArgs<bool, object>>(RearPanelOutput_RearPanelOutputOnOffChanged);
                SystemControl.SystemLimitController.RearPanelOutput.RearPanelOutputPolarityChanged += new EventHandler<TwoParamEventArgs<OutputPolarityEnum, object>>(RearPanelOutput_RearPanelOutputPolarityChanged);
                subscribedLimitController.LimitLineIsShowingChanged += new EventHandler<OneParamEventArg<bool>>(LimitController_LimitLineIsShowingChanged);

                updateLocalVariables();   // this seems to cover all bases for updateLocalVariables
            }
            else  // cleanup 
            {
                // Removal works with a fresh delegate because delegates compare equal when target
                // and method match.
                CurrentApp.TraceCollection.ActiveTraceChangeEvent -= new EventHandler(TraceCollection_ActiveTraceChangeEvent);
                // Skips when nothing is stored, for example on a cleanup call with no earlier
                // subscribe, or a repeated cleanup after the field was cleared.
                if (subscribedLimitController != null)
                    subscribedLimitController.LimitTestStateChanged -= new EventHandler<TwoParamEventArgs<bool, object>>(LimitController_LimitTestStateChanged);
                SystemControl.SystemLimitController.ShowFailSignStateChanged -= new EventHandler<TwoParamEventArgs<bool, object>>(SystemLimitController_ShowFailSignStateChanged);
                SystemControl.SystemLimitController.RearPanelOutput.RearPanelOutputOnOffChanged -= new EventHandler<TwoParamEventArgs<bool, object>>(RearPanelOutput_RearPanelOutputOnOffChanged);
                SystemControl.SystemLimitController.RearPanelOutput.RearPanelOutputPolarityChanged -= new EventHandler<TwoParamEventArgs<OutputPolarityEnum, object>>(RearPanelOutput_RearPanelOutputPolarityChanged);
                if (subscribedLimitController != null)
                    subscribedLimitController.LimitLineIsShowingChanged -= new EventHandler<OneParamEventArg<bool>>(LimitController_LimitLineIsShowingChanged);
                // With the field null, a late active-trace event only refreshes the toggles and
                // attaches nothing.
                subscribedLimitController = null;
            }
        }

        /// <summary>
        /// The change handlers ignore their event arguments and re-read the state through the
        /// matching update method.
        /// </summary>
        private void LimitController_LimitLineIsShowingChanged(object sender, OneParamEventArg<bool> e)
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

        void LimitController_LimitTestStateChanged(object sender, TwoParamEventArgs<bool, object> e)
        {
            updateLimitTestOnOff(); 
        }

        /// <summary>
        /// Example: if trace A is active when subscribed and trace B becomes active, the two
        /// handlers are removed from A's controller and added to B's. The limit line and limit test
        /// toggles then show B's IsShowing and IsTesting.
        /// </summary>
        void TraceCollection_ActiveTraceChangeEvent(object sender, EventArgs e)
        {
            if (subscribedLimitController != null)
            {
                subscribedLimitController.LimitTestStateChanged -= new EventHandler<TwoParamEventArgs<bool, object>>(LimitController_LimitTestStateChanged);
                subscribedLimitController.LimitLineIsShowingChanged -= new EventHandler<OneParamEventArg<bool>>(LimitController_LimitLineIsShowingChanged);
                subscribedLimitController = LimitController;
                subscribedLimitController.LimitTestStateChanged += new EventHandler<TwoParamEventArgs<bool, object>>(LimitController_LimitTestStateChanged);
                subscribedLimitController.LimitLineIsShowingChanged += new EventHandler<OneParamEventArg<bool>>(LimitController_LimitLineIsShowingChanged);
            }
            // Only the per-trace toggles are refreshed; the fail sign and rear panel toggles are
            // system-wide and unaffected by a trace change.
            updateLimitLineOnOff();
            updateLimitTestOnOff(); 
        }

        private void updateLimitLineOnOff()
        {
            // True maps to Selection2 (the "ON" label) and false to Selection1 ("OFF"); the other
            // on/off update methods follow the same mapping.
            if (LimitController.IsShowing)
                limitLineTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            else
            {
                limitLineTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }
        }

        private void updateLimitTestOnOff()
        {
            if (LimitController.IsTesting)
                limitTestTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            else
            {
                limitTestTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }
        }

        private void updateLimitFailSign()
        {
            // Read from the system-wide controller, so the value is the same whichever trace is
            // active.
            if (SystemControl.SystemLimitController.IsFailSignShowing)
                limitFailSignTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            else
            {
                limitFailSignTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }
        }

        private void updateLimitFailExtOutOnOff()
        {
            // 2 is on, 1 is off
            if (SystemControl.SystemLimitController.RearPanelOutput.IsOn)
                extOutputLimitFailTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            else
            {
                extOutputLimitFailTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }
        }

        private void updateLimitFailExtOutHighLow()
        {
            // Normal polarity shows Selection2, labelled "High"; any other polarity shows
            // Selection1, "Low". This is the reverse of the mapping in
            // limitFailExternalOutputTO_Click, so a click and the resulting change event agree.
            if (SystemControl.SystemLimitController.RearPanelOutput.Polarity == OutputPolarityEnum.Normal)
                limitFailExternalOutputTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            else
            {
                limitFailExternalOutputTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }
        }

        #endregion // Protected Methods

        #region Event handlers
        /// <summary>
        /// The controller call follows the value the toggle holds when Click fires: Selection1
        /// turns testing off and Selection2 turns it on. Exceptions are written to the console and
        /// go no further, and SendCommit is set in finally even when the call failed.
        /// </summary>
        private void limitTestTO_Click(object sender, EventArgs e)
        {
            try
            {
                // The cast expects this handler to be wired only to a ToggleRMenuItem; any other
                // sender throws, and the catch below takes it.
                GUIEnum.ToggleSel currentValue = ((ToggleRMenuItem)sender).ToggleValue;

                if (currentValue == GUIEnum.ToggleSel.Selection1)
                {
                    LimitController.TestOff();
                }
                else
                {
                    LimitController.TestOn();
                }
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

        private void limitFailSignTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel currentValue = ((ToggleRMenuItem)sender).ToggleValue;

                if (currentValue == GUIEnum.ToggleSel.Selection1)
                {
                    SystemControl.SystemLimitController.HideFailSign();
                    // The fail sign size toggle is enabled only while the fail sign is shown. It
                    // is set invisible when the menu is built, so this changes only its enabled
                    // state.
                    limitFailSignSizeTO.Enabled = false;
                }
                else
                {
                    SystemControl.SystemLimitController.ShowFailSign();
                    limitFailSignSizeTO.Enabled = true;
                }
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

        private void limitLineTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel currentValue = ((ToggleRMenuItem)sender).ToggleValue;

                if (currentValue == GUIEnum.ToggleSel.Selection1)
                {
                    // Acts on the active trace's controller only, matching the per-trace grouping
                    // of this item.
                    LimitController.Hide();
                }
                else
                {
                    LimitController.Show();
                }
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

        private void extOutputLimitFailTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel currentValue = ((ToggleRMenuItem)sender).ToggleValue;

                if (currentValue == GUIEnum.ToggleSel.Selection1)
                {
                    // Sets the system-wide rear panel output; the on/off change event then
                    // refreshes this toggle through updateLimitFailExtOutOnOff.
                    SystemControl.SystemLimitController.RearPanelOutput.IsOn = false;
                }
                else
                {
                    SystemControl.SystemLimitController.RearPanelOutput.IsOn = true;
                }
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

        private void limitFailExternalOutputTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel currentValue = ((ToggleRMenuItem)sender).ToggleValue;

                if (currentValue == GUIEnum.ToggleSel.Selection1)
                {
                    // Selection1 ("Low") selects Inverted and Selection2 ("High") selects Normal.
                    SystemControl.SystemLimitController.RearPanelOutput.Polarity = OutputPolarityEnum.Inverted;
                }
                else
                {
                    SystemControl.SystemLimitController.RearPanelOutput.Polarity = OutputPolarityEnum.Normal;
                }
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
        #endregion // Event Handlers

        #region Component Designer generated code
        /// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The container is disposed only on an explicit dispose and only when one exists; the
			// base class then releases its own resources.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        #endregion // Component Designer generated code
    }

} // end of namespace SolriFen
