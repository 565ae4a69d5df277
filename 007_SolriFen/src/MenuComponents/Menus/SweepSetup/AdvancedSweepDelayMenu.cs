/*
 * Keeps three sweep delay values in step with CurrentApp.SweepTime in both directions. Each
 * private property stores its value, pushes it into the matching numeric menu item and refreshes
 * the text. Subscribing hooks SweepDelayChangeEvent and loads the current values, and any later
 * change event reloads all three. An edit in a numeric item goes the other way: its handler writes
 * the new value into SweepTime, logs rejected values and always sets SendCommit.
 */
using System;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic.VNAException;

using SolriFen.Events;
using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents.Menus.SweepSetup
{
    public partial class AdvancedSweepDelayMenu : BaseMenuControl
    {
        /// <summary>
        /// Write this field only through BeginSweepSweepDelay, so the menu item and the text stay
        /// in step with it.
        /// </summary>
        private double beginSweepSweepDelay;
        /// <summary>
        /// The setter stores the value, shows it in beginSweepDelayPE, then calls UpdateTextBox. A
        /// direct field write would skip the last two steps.
        /// </summary>
        private double BeginSweepSweepDelay
        {
            get { return beginSweepSweepDelay; }
            set
            {
                beginSweepSweepDelay = value;
                beginSweepDelayPE.DNumericVal = value;
                UpdateTextBox();
            }
        }

        private double afterPhaseLockedSweepDelay;
        /// <summary>
        /// Same pattern as BeginSweepSweepDelay, feeding afterPhaseLockSweepDelayPE.
        /// </summary>
        private double AfterPhaseLockedSweepDelay
        {
            get { return afterPhaseLockedSweepDelay; }
            set
            {
                afterPhaseLockedSweepDelay = value;
                afterPhaseLockSweepDelayPE.DNumericVal = value;
                UpdateTextBox();
            }
        }

        private double afterLoadPulseSweepDelay;
        /// <summary>
        /// Same pattern as BeginSweepSweepDelay, feeding afterLoadPulseSweepDelayPE.
        /// </summary>
        private double AfterLoadPulseSweepDelay
        {
            get { return afterLoadPulseSweepDelay; }
            set
            {
                afterLoadPulseSweepDelay = value;
                afterLoadPulseSweepDelayPE.DNumericVal = value;
                UpdateTextBox();
            }
        }

        public AdvancedSweepDelayMenu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns true only when IsRadio is set and the item is a SubRMenuItem or
        /// SelectionRMenuItem. A NumericRMenuItem with IsRadio set still gives false.
        /// </summary>
        private bool isRadio(BaseRMenuItem item)
        {
            bool isRadio = false;
            if ((item.IsRadio) && ((item is SubRMenuItem) || (item is SelectionRMenuItem)))
                isRadio = true;
            return isRadio;
        }

        /// <summary>
        /// Assigns through the properties so every menu item is refreshed before the base class
        /// runs.
        /// </summary>
        protected override void updateLocalVariables()
        {
            BeginSweepSweepDelay = CurrentApp.SweepTime.BeginSweepSweepDelay;
            AfterLoadPulseSweepDelay = CurrentApp.SweepTime.AfterLoadPulseSweepDelay;
            AfterPhaseLockedSweepDelay = CurrentApp.SweepTime.AfterPhaseLockedSweepDelay;

            base.updateLocalVariables();
        }

        /// <summary>
        /// On subscribe, the handler is attached before the values are read, so a change arriving
        /// between the two is still seen.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                CurrentApp.SweepTime.SweepDelayChangeEvent += SweepTime_SweepDelayChangeEvent;
                updateLocalVariables();
            }
            else
            {
                CurrentApp.SweepTime.SweepDelayChangeEvent -= SweepTime_SweepDelayChangeEvent;
            }
        }

        /// <summary>
        /// The event's arguments are ignored; all three values are read again from SweepTime.
        /// </summary>
        private void SweepTime_SweepDelayChangeEvent(object sender, ThreeParamEventArgs<double> e)
        {
            BeginSweepSweepDelay = CurrentApp.SweepTime.BeginSweepSweepDelay;
            AfterLoadPulseSweepDelay = CurrentApp.SweepTime.AfterLoadPulseSweepDelay;
            AfterPhaseLockedSweepDelay = CurrentApp.SweepTime.AfterPhaseLockedSweepDelay;
        }

        private void beginSweepSweepDelayPE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                // If e is not a NumericItemEvent, the cast throws. The general catch below then
                // only writes the message to the console.
                NumericItemEvent eval = (NumericItemEvent)e;
                CurrentApp.SweepTime.BeginSweepSweepDelay = eval.DNumericVal;
            }
            catch (VNAArgumentOutOfRangeException ex)
            {
                // An out-of-range value is logged and not stored, so SweepTime keeps its previous
                // value.
                WriteInfoToEventLog("Attempting to set sweep delay out of bound.", ex);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            finally
            {
                // Runs after success and after either kind of failure, so a commit is always
                // flagged.
                SendCommit = true;
            }
        }

        /// <summary>
        /// Same flow as the begin-sweep handler, writing to AfterLoadPulseSweepDelay.
        /// </summary>
        private void afterLoadPulseSweepDelayPE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent eval = (NumericItemEvent)e;
                CurrentApp.SweepTime.AfterLoadPulseSweepDelay = eval.DNumericVal;
            }
            catch (VNAArgumentOutOfRangeException ex)
            {
                WriteInfoToEventLog("Attempting to set sweep delay out of bound.", ex);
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

        /// <summary>
        /// Same flow as the begin-sweep handler, writing to AfterPhaseLockedSweepDelay.
        /// </summary>
        private void afterPhaseLockSweepDelayPE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent eval = (NumericItemEvent)e;
                CurrentApp.SweepTime.AfterPhaseLockedSweepDelay = eval.DNumericVal;
            }
            catch (VNAArgumentOutOfRangeException ex)
            {
                WriteInfoToEventLog("Attempting to set sweep delay out of bound.", ex);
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

    }
}
