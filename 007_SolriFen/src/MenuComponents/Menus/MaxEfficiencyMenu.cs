/*
 * Lets the user pick which port pair the active trace's max-efficiency response is measured
 * between, and keeps the radio items in step with that setting. A click maps the clicked item's
 * name to a TransmissionPort, switches the trace to the MaxEfficiency response and assigns the
 * pair. When the trace raises MeasuredPortsEvent, ActiveTrace_ResponseEvent caches the new pair in
 * measuredPair and marks the matching item active. SubscribeEvents attaches that handler before
 * calling updateLocalVariables. That refresh reloads the pair and shows the pairs involving ports
 * 3 and 4 only when the external ports test set is on.
 */
using System;
using System.Windows.Forms;

using AC_MiddleTierPublic;
using SolriFen;
using AC_MiddleTier;

namespace SolriFen.MenuComponents.Menus
{
    public partial class MaxEfficiencyMenu : BaseMenuControl
    {
        public MaxEfficiencyMenu()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Set true while the MeasuredPortsEvent handler is attached and false after it is removed.
        /// </summary>
        private bool subscribeEvent = false;
        /// <summary>
        /// Last port pair read from or reported by the trace; ActiveTrace_ResponseEvent compares
        /// against it so an unchanged pair does not re-mark an item.
        /// </summary>
        private MTEnum.TransmissionPort measuredPair;

        /// <summary>
        /// Marks the item for the given pair active; a value outside the six listed pairs leaves
        /// every item as it was. It only sets ActiveItem to true and never clears the other items
        /// here.
        /// </summary>
        private void SetResponse(MTEnum.TransmissionPort resp)
        {
            switch (resp)
            {
                case MTEnum.TransmissionPort.Port_1_2:
                    p12Sel.ActiveItem = true;
                    break;
                case MTEnum.TransmissionPort.Port_1_3:
                    p13Sel.ActiveItem = true;
                    break;
                case MTEnum.TransmissionPort.Port_2_3:
                    p23Sel.ActiveItem = true;
                    break;
                case MTEnum.TransmissionPort.Port_1_4:
                    p14Sel.ActiveItem = true;
                    break;
                case MTEnum.TransmissionPort.Port_2_4:
                    p24Sel.ActiveItem = true;
                    break;
                case MTEnum.TransmissionPort.Port_3_4:
                    p34Sel.ActiveItem = true;
                    break;
            }
        }

        /// <summary>
        /// An unrecognized item name keeps the Port_1_2 default, so any other sub-click still
        /// selects max efficiency on ports 1-2. The local measuredPair shadows the field, so the
        /// cached field changes only through updateLocalVariables or the event handler.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            try
            {
                MTEnum.TransmissionPort measuredPair = MTEnum.TransmissionPort.Port_1_2;
                switch (item.Name)
                {
                    case "p12Sel":
                        measuredPair = MTEnum.TransmissionPort.Port_1_2;
                        break;
                    case "p13Sel":
                        measuredPair = MTEnum.TransmissionPort.Port_1_3;
                        break;
                    case "p23Sel":
                        measuredPair = MTEnum.TransmissionPort.Port_2_3;
                        break;
                    case "p14Sel":
                        measuredPair = MTEnum.TransmissionPort.Port_1_4;
                        break;
                    case "p24Sel":
                        measuredPair = MTEnum.TransmissionPort.Port_2_4;
                        break;
                    case "p34Sel":
                        measuredPair = MTEnum.TransmissionPort.Port_3_4;
                        break;
                }

                // The response is switched first, then the pair is assigned on the trace's
                // MaxEfficiency settings.
                ActiveTrace.SetResponse(MTEnum.ResponseEnum.MaxEfficiency);
                ActiveTrace.MaxEfficiency.MeasuredPair = measuredPair;
            }
            catch (Exception error)
            {
                // Failures are only written to the console; the finally block still sets
                // SendCommit back to true.
                Console.WriteLine(error.Message);
            }
            finally
            {
                // Resume sending commands
                SendCommit = true;
            }
        }
        /// <summary>
        /// Maps a pair to its label, e.g. Port_2_4 gives "Port 2-4"; an unlisted value gives "Port
        /// 1-2".
        /// </summary>
        private string GetAppropriateMERString(MTEnum.TransmissionPort val)
        {
            string retVal = "Port 1-2";

            switch (val)
            {
                case MTEnum.TransmissionPort.Port_1_2:
                    retVal = "Port 1-2";
                    break;
                case MTEnum.TransmissionPort.Port_1_3:
                    retVal = "Port 1-3";
                    break;
                case MTEnum.TransmissionPort.Port_1_4:
                    retVal = "Port 1-4";
                    break;
                case MTEnum.TransmissionPort.Port_2_3:
                    retVal = "Port 2-3";
                    break;
                case MTEnum.TransmissionPort.Port_2_4:
                    retVal = "Port 2-4";
                    break;
                case MTEnum.TransmissionPort.Port_3_4:
                    retVal = "Port 3-4";
                    break;
            }

            return retVal;
        }
        /// <summary>
        /// Same mapping for single ports; an unlisted value gives "Port 1".
        /// </summary>
        private string GetAppropriatePortString(MTEnum.PortNumberEnum port)
        {
            string retVal = "Port 1";

            switch (port)
            {
                case MTEnum.PortNumberEnum.Port1:
                    retVal = "Port 1";
                    break;
                case MTEnum.PortNumberEnum.Port2:
                    retVal = "Port 2";
                    break;
                case MTEnum.PortNumberEnum.Port3:
                    retVal = "Port 3";
                    break;
                case MTEnum.PortNumberEnum.Port4:
                    retVal = "Port 4";
                    break;
            }

            return retVal;
        }

        protected override void updateLocalVariables()
        {
            // Reloads the cache from the trace before marking the matching item.
            measuredPair = ActiveTrace.MaxEfficiency.MeasuredPair;
            SetResponse(measuredPair);

            // With the test set off only p12Sel stays visible; its visibility is never changed
            // here, so Ports 1-2 is always offered. Each separator follows its item so no extra
            // divider lines remain.
            if (SystemControl.Configuration.IsExternalPortsTestSetOn)
            {
                this.p13Sel.Visible = true;
                this.p13SelSeparator.Visible = true;
                this.p14Sel.Visible = true;
                this.p14SelSeparator.Visible = true;
                this.p23Sel.Visible = true;
                this.p23SelSeparator.Visible = true;
                this.p24Sel.Visible = true;
                this.p24SelSeparator.Visible = true;
                this.p34Sel.Visible = true;
                this.p34SelSeparator.Visible = true;
            }
            else
            {
                this.p13Sel.Visible = false;
                this.p13SelSeparator.Visible = false;
                this.p14Sel.Visible = false;
                this.p14SelSeparator.Visible = false;
                this.p23Sel.Visible = false;
                this.p23SelSeparator.Visible = false;
                this.p24Sel.Visible = false;
                this.p24SelSeparator.Visible = false;
                this.p34Sel.Visible = false;
                this.p34SelSeparator.Visible = false;
            }
            // The base call runs last, after the item is marked and visibility is set.
            base.updateLocalVariables();
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            //subscribe or unsubscribe to events
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                // update the form first
                this.ActiveTrace.MaxEfficiency.MeasuredPortsEvent += new EventHandler(ActiveTrace_ResponseEvent);
                // The handler is already attached at this point, so any pair change raised from
                // here on reaches ActiveTrace_ResponseEvent.
                updateLocalVariables();
                subscribeEvent = true;
            }
            else
            {
                // Removing a new delegate instance works because delegate equality compares target
                // and method, so this detaches the handler added above.
                this.ActiveTrace.MaxEfficiency.MeasuredPortsEvent -= new EventHandler(ActiveTrace_ResponseEvent);
                subscribeEvent = false;
            }

        }

        /// <summary>
        /// Expects OneParamEventArg&lt;TransmissionPort&gt;; any other EventArgs type makes the
        /// cast throw. Only a pair that differs from the cached one re-marks an item, e.g. a
        /// repeated Port_1_3 event after Port_1_3 does nothing.
        /// </summary>
        private void ActiveTrace_ResponseEvent(object sender, EventArgs e)
        {
            //update the form
            OneParamEventArg<MTEnum.TransmissionPort> arg = (OneParamEventArg<MTEnum.TransmissionPort>)e;

            if (measuredPair != arg.Arg1)
            {
                measuredPair = arg.Arg1;
                SetResponse(measuredPair);
            }

        }
    }
}
