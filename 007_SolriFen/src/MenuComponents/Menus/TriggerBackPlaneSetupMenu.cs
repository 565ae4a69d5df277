/*
 * Keeps a menu of eight backplane trigger-line radio items in step with
 * SystemControl.Trigger.BackplaneLineSelection and lets the user change that setting. When events
 * are subscribed, updateLocalVariables reads the current line and the TriggerLineSelection setter
 * marks the matching item. From then on, BackPlaneSelectionEvent feeds later changes through the
 * same setter. A click goes the other way: HandleSubClick maps the clicked item's Name to a line,
 * writes it to SystemControl, flags a commit and returns to the previous menu.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents.Menus
{
    public partial class TriggerBackPlaneSetupMenu : BaseMenuControl
    {
        #region Local Instance Variables

        /// <summary>
        /// Backing field for TriggerLineSelection, holding the last line read from the system,
        /// received from the event or assigned through the property.
        /// </summary>
        private MTEnum.BackPlaneTriggerLines triggerLine;
        #endregion

        #region Local Instance Propereties

        /// <summary>
        /// gets/sets the current trigger line selection.
        /// NOTE: Hardware, at the board level, can change the backplane setup (switch selection)
        /// EventHandlers are added to show that the triggerLine has changed due to panel actions as well as 
        /// internal actions.
        /// </summary>
        private MTEnum.BackPlaneTriggerLines TriggerLineSelection
        {
            set
            {
                // The value is stored before the switch, so a value outside Line0 to Line7 is
                // still kept and returned by the getter even though no item gets marked.
                triggerLine = value;
                // Only the matching item is set to selected; no item is cleared here.
                switch (triggerLine)
                {
                    case MTEnum.BackPlaneTriggerLines.Line0:
                        line0Sel.RadioSelected = true;
                        break;
                    case MTEnum.BackPlaneTriggerLines.Line1:
                        line1Sel.RadioSelected = true;
                        break;
                    case MTEnum.BackPlaneTriggerLines.Line2:
                        line2Sel.RadioSelected = true;
                        break;
                    case MTEnum.BackPlaneTriggerLines.Line3:
                        line3Sel.RadioSelected = true;
                        break;
                    case MTEnum.BackPlaneTriggerLines.Line4:
                        line4Sel.RadioSelected = true;
                        break;
                    case MTEnum.BackPlaneTriggerLines.Line5:
                        line5Sel.RadioSelected = true;
                        break;
                    case MTEnum.BackPlaneTriggerLines.Line6:
                        line6Sel.RadioSelected = true;
                        break;
                    case MTEnum.BackPlaneTriggerLines.Line7:
                        line7Sel.RadioSelected = true;
                        break;
                }
            }
            get { return triggerLine; }
        }
        #endregion

        #region Public Component Construction Functions
        /// <summary>
        /// Constructor
        /// </summary>
        public TriggerBackPlaneSetupMenu()
            : base()
        {
            this.InitializeComponent();
        }

        protected override void updateLocalVariables()
        {
            base.updateLocalVariables();
            // Copies the current line from the trigger settings, so Line3 marks line3Sel.
            TriggerLineSelection = SystemControl.Trigger.BackplaneLineSelection;
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                // Refreshing before subscribing makes the menu show the current line even if it
                // changed while the menu was unsubscribed.
                updateLocalVariables();
                SystemControl.Trigger.BackPlaneSelectionEvent += new EventHandler<OneParamEventArg<MTEnum.BackPlaneTriggerLines>>(Trigger_BackPlaneSelectionEvent);
            }
            else
            {
                // A new delegate removes the earlier one because C# delegates compare equal by
                // target and method.
                SystemControl.Trigger.BackPlaneSelectionEvent -= new EventHandler<OneParamEventArg<MTEnum.BackPlaneTriggerLines>>(Trigger_BackPlaneSelectionEvent);
            }

        }

        private void Trigger_BackPlaneSelectionEvent(object sender, OneParamEventArg<MTEnum.BackPlaneTriggerLines> e)
        {
            // Arg1 carries the new line, and routing it through the setter marks the matching
            // item.
            TriggerLineSelection = e.Arg1;
        }
        
        /// <summary>
        /// HandleSubClick - sets backplane trigger selection
        /// and returns to the previous menu.
        /// </summary>
        /// <param name="item">The user selectable item in the derived classes.</param>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            base.HandleSubClick(item);

            try
            {
                // Defaults to Line0, so an item whose Name matches no case writes Line0 to the
                // system.
                MTEnum.BackPlaneTriggerLines triggerLineSelection = MTEnum.BackPlaneTriggerLines.Line0;
                // The case strings must equal the Name values set in InitializeComponent; renaming
                // an item without changing its case here sends Line0.
                switch (item.Name)
                {
                    case "line0Sel":
                        triggerLineSelection = MTEnum.BackPlaneTriggerLines.Line0;
                        break;
                    case "line1Sel":
                        triggerLineSelection = MTEnum.BackPlaneTriggerLines.Line1;
                        break;
                    case "line2Sel":
                        triggerLineSelection = MTEnum.BackPlaneTriggerLines.Line2;
                        break;
                    case "line3Sel":
                        triggerLineSelection = MTEnum.BackPlaneTriggerLines.Line3;
                        break;
                    case "line4Sel":
                        triggerLineSelection = MTEnum.BackPlaneTriggerLines.Line4;
                        break;
                    case "line5Sel":
                        triggerLineSelection = MTEnum.BackPlaneTriggerLines.Line5;
                        break;
                    case "line6Sel":
                        triggerLineSelection = MTEnum.BackPlaneTriggerLines.Line6;
                        break;
                    case "line7Sel":
                        triggerLineSelection = MTEnum.BackPlaneTriggerLines.Line7;
                        break;
                }
                SystemControl.Trigger.BackplaneLineSelection = triggerLineSelection;
            }
            catch (Exception error)
            {
                // A failed write is logged by message only and is not rethrown.
                WriteErrorToEventLog(error.Message);
            }
            finally
            {
                // This runs whether or not the write succeeded, so any click flags a commit and
                // closes the menu.
                SendCommit = true;
                ReturnToPrevMenu();
            }

        }
        #endregion
    }
}
