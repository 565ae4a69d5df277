/*
 * Shows the current trigger source and lets the user fire a manual trigger. The constructor hides
 * every item except the source selector and its separator. Subscribing hooks the trigger-mode
 * change event and calls updateLocalVariables, which may reveal the trigger-out item and pushes
 * the current mode through the TriggerMode setter. That setter sets the selector's text and
 * enables the Trigger! item only in manual mode. Clicking Trigger! starts a trigger and then sets
 * SendCommit, even if the start failed.
 */
using System;
using AC_MiddleTierPublic;
namespace SolriFen.MenuComponents.KrakatoaMenus
{
    public partial class TriggerMenuKrakatoa : BaseMenuControl
    {
        // Local class variables
        private bool inTroubleShootingMode = false;
        /// <summary>
        /// Starting value only; it is replaced by the real mode when subscription calls
        /// updateLocalVariables.
        /// </summary>
        private MTEnum.TriggerMode triggerMode = MTEnum.TriggerMode.TRIGGER_MODE_INTERNAL;
        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public TriggerMenuKrakatoa()
        {
            InitializeComponent();
            // Of these hidden pairs, only the trigger-out pair is made visible again in this
            // class, in updateLocalVariables.
            triggerFunc.Visible = false;
            triggerFuncSeparator.Visible = false;
            manualTriggerSetupSub.Visible = false;
            maualTriggerSetupSubSeparator.Visible = false;
            externalTriggerSetupSub.Visible = false;
            externalTriggerSetupSubSeparator.Visible = false;
            triggerOutSetupSub.Visible = false;
            triggerOutSetupSubSeparator.Visible = false;
        }
        #endregion 

        #region Update Local Variables
        // Updates all menu items based on the class variables
        protected override void updateLocalVariables()
        {
            // Visibility is only set to true here, so an unavailable trigger-out keeps the hidden
            // state from the constructor.
            if(SystemControl.TriggerOut.Available)
            {
                triggerOutSetupSub.Visible = true;
                triggerOutSetupSubSeparator.Visible = true;
            }
            // Assigned through the property rather than the field so the selector text and
            // Trigger! enable state refresh too.
            TriggerMode = SystemControl.Trigger.TriggerMode;
            base.updateLocalVariables();
        }
        #endregion
        #region OnInitializeEvents
        // Subscribes to event handlers.
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                SystemControl.Trigger.TriggerModeChangeEvent += new EventHandler<OneParamEventArg<MTEnum.TriggerMode>>(Trigger_TriggerModeChangeEvent);
                // Refreshes right after subscribing so the menu shows the mode current at that
                // moment, not just later changes.
                updateLocalVariables();
            }
            else
            {
                // Removing a new delegate instance works because delegates compare equal by target
                // and method.
                SystemControl.Trigger.TriggerModeChangeEvent -= new EventHandler<OneParamEventArg<MTEnum.TriggerMode>>(Trigger_TriggerModeChangeEvent);
            }
        }
        #endregion

        #region Trigger Change Mode Events
        private void Trigger_TriggerModeChangeEvent(object sender, OneParamEventArg<MTEnum.TriggerMode> e)
        {
            TriggerMode = e.Arg1;
        }
        #endregion

        #region Trigger Mode Class Property.
        /// <summary>
        ///  Class Property TriggerMode triggers the update for its menu components
        /// </summary>
        private MTEnum.TriggerMode TriggerMode
        {
            get
            {
                return triggerMode;
            }
            set
            {
                triggerMode = value;
                // Modes not listed leave Selection and Enabled unchanged; for example
                // TRIGGER_MODE_LOGIC displays "External" and TRIGGER_MODE_CONT displays
                // "Internal".
                switch (triggerMode)
                {
                    case MTEnum.TriggerMode.TRIGGER_MODE_CONT:
                    case MTEnum.TriggerMode.TRIGGER_MODE_INTERNAL:
                        triggerSourceSubSel.Selection = "Internal";
                        triggerFunc.Enabled = false;
                        break;
                    case MTEnum.TriggerMode.TRIGGER_MODE_MANUAL:
                        triggerSourceSubSel.Selection = "Manual";
                        triggerFunc.Enabled = true;
                        break;
                    case MTEnum.TriggerMode.TRIGGER_MODE_EXTERNAL:
                    case MTEnum.TriggerMode.TRIGGER_MODE_LOGIC:
                        triggerSourceSubSel.Selection = "External";
                        triggerFunc.Enabled = false;
                        break;
                    case MTEnum.TriggerMode.TRIGGER_MODE_GPIB:
                        triggerSourceSubSel.Selection = "GPIB";
                        triggerFunc.Enabled = false;
                        break;
                }
            }
        }
        #endregion
        #region MenuClickHandlers
        private void triggerFunc_Click(object sender, EventArgs e)
        {	
			try
			{
				SystemControl.Trigger.StartTrigger();
			}
            catch (Exception Ex)
			{
                // Failures are logged and not rethrown, so the click handler never propagates an
                // exception.
                WriteErrorToEventLog(Ex.Message);
			}
			finally
            {
                // Runs whether StartTrigger succeeded or threw.
                SendCommit = true;
            }
        }
        #endregion
    }
}
