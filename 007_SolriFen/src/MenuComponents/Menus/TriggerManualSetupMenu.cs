/*
 * Keeps four manual trigger type radio items in step with SystemControl.Trigger.ManualTriggerType
 * and lets the user change that setting. Subscribing reads the current type through
 * updateLocalVariables and then listens to ManualTriggerTypeChangeEvent. Both of these go through
 * the ManualTriggerType setter, which marks the matching item. HandleSubClick writes the type
 * chosen by the clicked item's Name back to the system and flags a commit, leaving the menu open.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents.Menus
{ 
    public partial class TriggerManualSetupMenu : BaseMenuControl
    {
        #region Local Instance Variables
        
        /// <summary>
        /// Starts at One_Channel until updateLocalVariables copies the system value when events are
        /// subscribed.
        /// </summary>
        private MTEnum.TriggerType manualTriggerType = MTEnum.TriggerType.One_Channel;
        #endregion

        #region Local Instance Properties
        
        /// <summary>
        /// gets/sets the current manual trigger type
        /// </summary>
        private MTEnum.TriggerType ManualTriggerType
        {
            set
            {
                // The value is stored first, so a type outside the four cases is kept but marks no
                // item.
                manualTriggerType = value;
                switch (manualTriggerType)
            {
                case MTEnum.TriggerType.All_Channels:
                    triggerAllChannelsSel.RadioSelected = true; 
                    break;
                case MTEnum.TriggerType.One_Channel:
                    triggerOneChannelSel.RadioSelected = true;
                    break;
                case MTEnum.TriggerType.One_Point:
                    triggerOnePointSel.RadioSelected = true;
                    break;
                // The item labelled "Trig. One Sweep" (triggerOnePortSel) stands for One_Port.
                case MTEnum.TriggerType.One_Port:
                    triggerOnePortSel.RadioSelected = true;
                    break;
                }
            }
            get { return manualTriggerType; }
        }

      
        #endregion

        #region Public Component Construction Functions
        /// <summary>
        /// Constructor
        /// </summary>
        public TriggerManualSetupMenu()
            : base()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// updateLocalVariables
        /// </summary>
        protected override void updateLocalVariables()
        {
            base.updateLocalVariables();
            // Copies the system's type, so One_Point marks triggerOnePointSel.
            ManualTriggerType = SystemControl.Trigger.ManualTriggerType;
        }

        /// <summary>
        /// SubscribeEvents
        /// </summary>
        /// <param name="subscribe"></param>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                // Refreshing before subscribing makes the menu show changes that were made while
                // it was unsubscribed.
                updateLocalVariables();
                SystemControl.Trigger.ManualTriggerTypeChangeEvent += new EventHandler<OneParamEventArg<MTEnum.TriggerType>>(Trigger_ManualTriggerTypeChangeEvent);
            }
            else
            {
                // Removing with a new delegate works because C# delegate equality uses target and
                // method.
                SystemControl.Trigger.ManualTriggerTypeChangeEvent -= new EventHandler<OneParamEventArg<MTEnum.TriggerType>>(Trigger_ManualTriggerTypeChangeEvent);
            }

        }

        private void Trigger_ManualTriggerTypeChangeEvent(object sender, OneParamEventArg<MTEnum.TriggerType> e)
        {
            ManualTriggerType = e.Arg1;
        }

        /// <summary>
        /// sub-class click handler - sets the manual trigger type for the selected item
        /// </summary>
        /// <param name="item">The user selectable item in the derived classes.</param>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            base.HandleSubClick(item);

            try
            {
                // The case strings must match the item Names from InitializeComponent, and an
                // unmatched Name writes nothing. The clicked item's radio mark is not set here;
                // the setter sets it only when updateLocalVariables or the change event runs.
                switch (item.Name)
                {
                    case "triggerAllChannelsSel":
                        SystemControl.Trigger.ManualTriggerType = MTEnum.TriggerType.All_Channels;
                        break;
                    case "triggerOneChannelSel":
                        SystemControl.Trigger.ManualTriggerType = MTEnum.TriggerType.One_Channel;
                        break;
                    case "triggerOnePointSel":
                        SystemControl.Trigger.ManualTriggerType = MTEnum.TriggerType.One_Point;
                        break;
                    case "triggerOnePortSel":
                        SystemControl.Trigger.ManualTriggerType = MTEnum.TriggerType.One_Port;
                        break;
                }

            }
            catch (Exception error)
            {
                // The error is logged by message only and the exception is not rethrown.
                WriteErrorToEventLog(error.Message);
            }
            finally
            {
                // Set even when the write failed. Unlike the backplane menu, there is no
                // ReturnToPrevMenu here, so this menu stays open after a click.
                SendCommit = true;
            }
        }
        #endregion
    }
}
