/*
 * Shows the current application's sweep-timing settings in a menu and writes the user's changes
 * back. Each private property stores a cached value and updates the menu item that displays it.
 * updateLocalVariables fills these properties from CurrentApp and SystemControl. SubscribeEvents
 * attaches the delay handlers and then calls updateLocalVariables, so the menu matches the model
 * when it goes live. Click and value-changed handlers write to CurrentApp.SweepTime or
 * SystemControl and then set SendCommit. Model events flow back only through the properties, which
 * touch the UI and never the model.
 */
using System;
using System.Windows.Forms;
using SolriFen.Events;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic.VNAException;
using static AC_MiddleTierPublic.Utilities.Terminator;
using AC_DisplayControl;

namespace SolriFen.MenuComponents.Menus
{
    public partial class SweepSetupMenu : BaseMenuControl
    {
        /// <summary>
        /// Cached copies of the model's values; each is read and written through the matching
        /// private property so the menu item stays in step with it.
        /// </summary>
        private MTEnum.SweepTypeEnum sweepType;
        private double sweepTime;
        private bool enableSweepTime = false;
        private bool enableDelayPerPoint = false;
        private double delayPerPoint = 0.0;
        private bool rfRetrace = false;

        private SelectionRMenuItem sweepTypesSubSel;
        private ToolStripSeparator sweepTypesSubSelSeparator;
        private GroupSeparator sweepSetupMiscGroupSeparator;
        private SubRMenuItem triggerSub;
        private ToolStripSeparator triggerSubSeparator;
        private SubRMenuItem freqBaseSegmentedSweepSub;
        private ToolStripSeparator freqBaseSegmentedSweepSubSeparator;
        private SubRMenuItem holdFunctionsSub;
        private ToolStripSeparator holdFunctionsSubSeparator;
        private SelectionRMenuItem sweepTimeSetupSub;
        private ToolStripSeparator sweepTimeSetupSubSeparator;
        private GroupSeparator sweepTypeSetupGrpSeparator;
        private SubRMenuItem indexBaseSegmentedSweepSub;
        private ToolStripSeparator indexBaseSegmentedSweepSubStripSeparator;
        private ToggleRMenuItem enableSwpTimeTO;
        private ToggleRMenuItem delayPerPointTO;
        private NumericRMenuItem delayPerPointPE;
        private ToolStripSeparator delayPerPointSeparator;
        private ToggleRMenuItem rfRetraceTO;
        private ToolStripSeparator rfRetraceTOSeparator;
        /// <summary>
        /// Setting this updates only the toggle, mapping true to Selection1 ("ON") and false to
        /// Selection2 ("OFF"); it never writes SystemControl, so a change event feeding it cannot
        /// loop back into the model.
        /// </summary>
        private bool RfRetrace
        {
            get
            {
                return rfRetrace;
            }
            set
            {
                rfRetrace = value;
                if (value)
                {
                    rfRetraceTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                }
                else
                {
                    rfRetraceTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                }
            }
        }
        /// <summary>
        /// Besides the toggle, this enables the sweep time item only while sweep time is on, so
        /// that value can't be opened while the feature is off.
        /// </summary>
        private bool EnableSweepTime
        {
            get
            {
                return enableSweepTime;
            }
            set
            {
                enableSweepTime = value;
                if (value)
                {
                    sweepTimeSetupSub.Enabled = true;
                    enableSwpTimeTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                }
                else
                {
                    sweepTimeSetupSub.Enabled = false;
                    enableSwpTimeTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                }
            }
        }

        /// <summary>
        /// Only the toggle follows this flag; the numeric delay item stays enabled whether delay
        /// per point is on or off.
        /// </summary>
        private bool EnableDelayPerPoint
        {
            get
            {
                return enableDelayPerPoint;
            }
            set
            {
                enableDelayPerPoint = value;
                if (value)
                {
                    delayPerPointTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                }
                else
                {
                    delayPerPointTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                }
            }
        }

        /// <summary>
        /// Every assignment also refreshes the sweep types item's text through SetSweepType.
        /// </summary>
        private MTEnum.SweepTypeEnum SweepType
        {
            get
            {
                return sweepType;
            }
            set
            {
                sweepType = value;
                SetSweepType(value);
            }
        }

        /// <summary>
        /// True for LIN_FREQ, LOG_FREQ and POWER_SWEPT_FREQ; false for every other type, such as
        /// POWER_CW_FREQ or either segmented sweep.
        /// </summary>
        private bool IsLogLinearFreqDisplay()
        {
            if ((SweepType == MTEnum.SweepTypeEnum.LIN_FREQ) || (SweepType == MTEnum.SweepTypeEnum.LOG_FREQ) || (SweepType == MTEnum.SweepTypeEnum.POWER_SWEPT_FREQ))
                return true;
            else
                return false;
        }

        /// <summary>
        /// The formatted value is shown only when the mode is SweepTimeValue or the sweep time
        /// isn't displayed; in any other mode the value is still cached but the item reads "Data
        /// pane mode".
        /// </summary>
        private double SweepTime
        {
            get { return sweepTime; }
            set 
            { 
                sweepTime = value;
                if (CurrentApp.SweepTime.SweepTimeMode == MTEnum.SweepTimeType.SweepTimeValue || !CurrentApp.SweepTime.DisplaySweepTime)
                {
                    // The helper picks the time unit and trims trailing zeros, then UpdateTextBox
                    // refreshes the shown text.
                    sweepTimeSetupSub.Selection = UnitConversion.GetAppropDisplayValueAndUnitsTrimZero<double>(sweepTime, TerminatorType.TimeTerm);
                    UpdateTextBox();
                }
                else
                {
                    sweepTimeSetupSub.Selection = "Data pane mode";
                }
                    
            } 
        }

        /// <summary>
        /// Pushes the value into the numeric item without raising the model setter; the designer
        /// limits that item to 0 through 8000000, in micro time units with four decimals.
        /// </summary>
        private double DelayPerPoint
        {
            get
            {
                return delayPerPoint;
            }
            set
            {
                delayPerPoint = value;
                delayPerPointPE.DNumericVal = value;
                UpdateTextBox();   
            }
        }

        /// <summary>
        /// InitializeComponent must run first because it creates every item touched below.
        /// </summary>
        public SweepSetupMenu()
        {
            InitializeComponent();
            // Replaces the designer labels with two-line labels split by Environment.NewLine.
            freqBaseSegmentedSweepSub.ParamLabel = "Freq-based Seg." + Environment.NewLine + "Sweep Setup";
            indexBaseSegmentedSweepSub.ParamLabel = "Index-based Seg." + Environment.NewLine + "Sweep Setup";
            // For now, we don't want to use the index-based segmented sweep.
            indexBaseSegmentedSweepSub.Visible = false;
            // Among the items this constructor touches, only the three delay-per-point items stay
            // visible; the trigger and hold function items keep their designer visibility.
            indexBaseSegmentedSweepSubStripSeparator.Visible = false;
            sweepTypesSubSel.Visible = false;
            sweepTypesSubSelSeparator.Visible = false;
            sweepTypeSetupGrpSeparator.Visible = false;
            sweepSetupMiscGroupSeparator.Visible = false;
            freqBaseSegmentedSweepSub.Visible = false;
            freqBaseSegmentedSweepSubSeparator.Visible = false;
            sweepTimeSetupSub.Visible = false;
            sweepTimeSetupSubSeparator.Visible = false;
            enableSwpTimeTO.Visible = false;
            delayPerPointPE.Visible = true;
            delayPerPointSeparator.Visible = true;
            delayPerPointTO.Visible = true;
            rfRetraceTO.Visible = false;
            rfRetraceTOSeparator.Visible = false;				        
        }

        /// <summary>
        /// Maps the sweep type to the label shown on the sweep types item; a type with no case here
        /// leaves the previous label in place.
        /// </summary>
        private void SetSweepType(MTEnum.SweepTypeEnum type)
        {
            switch (type)
            {
                case MTEnum.SweepTypeEnum.LIN_FREQ:
                    sweepTypesSubSel.Selection = "Frequency Sweep";
                    break;
                case MTEnum.SweepTypeEnum.SEG_SWEEP_FREQ:
                    sweepTypesSubSel.Selection = "Segmented [Freq]";
                    break;
                case MTEnum.SweepTypeEnum.SEG_SWEEP_INDEX:
                    sweepTypesSubSel.Selection = "Segmented [Index]";
                    break;
                case MTEnum.SweepTypeEnum.LOG_FREQ:
                    sweepTypesSubSel.Selection = "Freq Sweep[Log]";
                    break;
                case MTEnum.SweepTypeEnum.POWER_CW_FREQ:
                    sweepTypesSubSel.Selection = "Power [CW Freq]";
                    break;
                case MTEnum.SweepTypeEnum.POWER_SWEPT_FREQ:
                    sweepTypesSubSel.Selection = "Power [Swept Freq]";
                    break;
            }
        }

        /// <summary>
        /// Each assignment goes through a property setter, so the whole menu is redrawn from the
        /// model; the base implementation runs last, after this menu's values are in place.
        /// </summary>
        protected override void updateLocalVariables()
        {
            SweepType = CurrentApp.SweepType;
            SweepTime = CurrentApp.SweepTime.SweepTimeValue;
            EnableSweepTime = CurrentApp.SweepTime.EnableSweepTime;
            RfRetrace = SystemControl.RfRetrace;
            DelayPerPoint = CurrentApp.SweepTime.SweepDelay;
            EnableDelayPerPoint = CurrentApp.SweepTime.EnableDelayPerPoint;
            base.updateLocalVariables();
        }

        /// <summary>
        /// Only the sweep delay and delay mode events are attached here; every other value is
        /// refreshed only by updateLocalVariables.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                CurrentApp.SweepTime.SweepDelayChangeEvent += SweepTime_SweepDelayChangeEvent;
                CurrentApp.SweepTime.DelayPerPointModeChangeEvent += SweepTime_DelayPerPointModeChangeEvent;
                // Refreshes after attaching so that a change made while the menu was detached is
                // picked up.
                updateLocalVariables();
            }
            else
            {
                // Detaching mirrors the attach step exactly; no refresh is needed when the menu is
                // going away.
                CurrentApp.SweepTime.SweepDelayChangeEvent -= SweepTime_SweepDelayChangeEvent;
                CurrentApp.SweepTime.DelayPerPointModeChangeEvent -= SweepTime_DelayPerPointModeChangeEvent;
            }
        }

        /// <summary>
        /// Each of these handlers copies the event's value into a property, which updates the
        /// display only.
        /// </summary>
        void SystemControl_RfRetraceChangedEvent(object sender, OneParamEventArg<bool> e)
        {
            RfRetrace = e.Arg1;
        }

        void SweepTime_DelayPerPointModeChangeEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            EnableDelayPerPoint = e.ParamValue;
        }

        void SweepTime_SweepDelayChangeEvent(object sender, ThreeParamEventArgs<double> e)
        {
            DelayPerPoint = e.ParamValue;
        }

        void SweepTime_EnableSweepTimeChangeEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            EnableSweepTime = e.ParamValue;
        }

        void SweepTime_SweepTimeChangeEvent(object sender, ThreeParamEventArgs<double> e)
        {
            SweepTime = e.ParamValue;
        }

        void CurrentApp_SweepTypeChangeEvent(object sender, ThreeParamEventArgs<MTEnum.SweepTypeEnum> e)
        {
            SweepType = e.ParamValue;
        }

        /// <summary>
        /// Configures the shared EditSegmentedSweepMenu instance for frequency-based editing before
        /// switching to it, so it opens with the right type and topic.
        /// </summary>
        private void freqBaseSegmentedSweepSub_Click(object sender, EventArgs e)
        {
            ((EditSegmentedSweepMenu)MenuCollections["EditSegmentedSweepMenu"]).SegSweepType = MTEnum.SegSweepType.FREQ;
            ((EditSegmentedSweepMenu)MenuCollections["EditSegmentedSweepMenu"]).TopicString = "FreqBaseSetupMenu";
            changeMenu("EditSegmentedSweepMenu", false);
        }

        /// <summary>
        /// Same as the frequency handler, but sets the INDEX type and its own topic string.
        /// </summary>
        private void indexBaseSegmentedSweepSub_Click(object sender, EventArgs e)
        {
            ((EditSegmentedSweepMenu)MenuCollections["EditSegmentedSweepMenu"]).SegSweepType = MTEnum.SegSweepType.INDEX;
            ((EditSegmentedSweepMenu)MenuCollections["EditSegmentedSweepMenu"]).TopicString = "IndexBaseSetupMenu";
            changeMenu("EditSegmentedSweepMenu", false);
        }

        /// <summary>
        /// The toggle's current value decides the model setting: Selection2 means OFF, anything
        /// else turns sweep time on.
        /// </summary>
        private void enableSwpTimeTO_Click(object sender, EventArgs e)
        {
            try
            {
                // If sender is not a ToggleRMenuItem, this throws NullReferenceException, which
                // the catch below logs.
                GUIEnum.ToggleSel val = (sender as ToggleRMenuItem).ToggleValue;
                if (val == GUIEnum.ToggleSel.Selection2) // OFF
                    CurrentApp.SweepTime.EnableSweepTime = false;
                else
                    CurrentApp.SweepTime.EnableSweepTime = true;
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in enableSwpTimeTO_Click", ex);
            }
            finally
            {
                // Runs even after a logged failure, so a commit is always requested.
                SendCommit = true;
            }
        }

        /// <summary>
        /// This handles value changed event for the delay per point.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void delayPerPointPE_NumericValueChanged(object sender, EventArgs e)
        {
            // The event args must be a NumericItemEvent; otherwise the cast throws and the general
            // catch writes the message to the console.
            try
            {
                NumericItemEvent ne = (NumericItemEvent)e;
                // The model setter can reject the value with VNAArgumentOutOfRangeException; that
                // case is logged as information and the model keeps its old delay.
                CurrentApp.SweepTime.SweepDelay = ne.DNumericVal;
            }
            catch (VNAArgumentOutOfRangeException ex)
            {
                WriteInfoToEventLog("Attempting to set delay per point out of bound.", ex);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                // Requested even when the value was rejected.
                SendCommit = true;
            }
        }

        /// <summary>
        /// Same toggle mapping as the sweep time handler, applied to EnableDelayPerPoint; the
        /// commit flag is set both in the try block and in finally.
        /// </summary>
        private void delayPerPointTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel val = (sender as ToggleRMenuItem).ToggleValue;
                if (val == GUIEnum.ToggleSel.Selection2) // OFF
                    CurrentApp.SweepTime.EnableDelayPerPoint = false;
                else
                    CurrentApp.SweepTime.EnableDelayPerPoint = true;
                SendCommit = true;
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in delayPerPointTO_Click", ex);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Writes the toggle state to SystemControl rather than CurrentApp, using Selection2 as OFF
        /// and any other value as on.
        /// </summary>
        private void rfRetraceTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel val = (sender as ToggleRMenuItem).ToggleValue;
                if (val == GUIEnum.ToggleSel.Selection2) // OFF
                    SystemControl.RfRetrace = false;
                else
                    SystemControl.RfRetrace = true;
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in rfRetraceTO_Click", ex);
            }
            finally
            {
                SendCommit = true;
            }
        }
    }
}
