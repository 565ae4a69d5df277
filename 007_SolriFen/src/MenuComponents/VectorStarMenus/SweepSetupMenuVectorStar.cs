/*
 * Builds the sweep setup soft-key menu and keeps its items matched to the current application's
 * sweep settings and the system RF retrace flag. The constructor uses IsVesuvius, IsKrakatoa and
 * InstrumentType to choose which items are visible. SubscribeEvents then hooks the matching set of
 * change events and calls updateLocalVariables to copy the present values in. Incoming values pass
 * through private properties whose setters store the value and redraw the matching item, so events
 * and the initial load share one path. Clicks go the other way: handlers write to
 * CurrentApp.SweepTime or SystemControl and set SendCommit, and the segmented sweep items prepare
 * a shared editor menu before switching to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using SolriFen;
using SolriFen.MenuComponents;
using SolriFen.MenuComponents.VectorStarMenus;
using SolriFen.Properties;
using SolriFen.Utilities;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic.VNAException;
using SolriFen.Events;

namespace SolriFen.MenuComponents.VectorStarMenus
{
    public class SweepSetupMenuVectorStar : BaseMenuControl
    {
        /// <summary>
        /// Last sweep type received from CurrentApp; written only through the SweepType property,
        /// so the selection text always follows it.
        /// </summary>
        private SweepTypeEnum sweepType;

        /// <summary>
        /// Last sweep time received; the SweepTime setter decides whether it is shown as a value or
        /// as a mode label.
        /// </summary>
        private double sweepTime;

        private bool enableSweepTime = false;

        private bool enableDelayPerPoint = false;

        private double delayPerPoint = 0.0;

        private bool rfRetrace = false;

        private SelectionRMenuItem sweepTypesSubSel;

        private System.Windows.Forms.ToolStripSeparator sweepTypesSubSelSeparator;

        private GroupSeparator sweepSetupMiscGroupSeparator;

        private SubRMenuItem triggerSub;

        private System.Windows.Forms.ToolStripSeparator triggerSubSeparator;

        private SubRMenuItem freqBaseSegmentedSweepSub;

        private System.Windows.Forms.ToolStripSeparator freqBaseSegmentedSweepSubSeparator;

        private SubRMenuItem holdFunctionsSub;

        private System.Windows.Forms.ToolStripSeparator holdFunctionsSubSeparator;

        /// <summary>
        /// Shows either the formatted sweep time or "Data pane mode", and is enabled only while
        /// sweep time is switched on.
        /// </summary>
        private SelectionRMenuItem sweepTimeSetupSub;

        private System.Windows.Forms.ToolStripSeparator sweepTimeSetupSubSeparator;

        private GroupSeparator sweepTypeSetupGrpSeparator;

        private SubRMenuItem indexBaseSegmentedSweepSub;

        private System.Windows.Forms.ToolStripSeparator indexBaseSegmentedSweepSubStripSeparator;

        private ToggleRMenuItem enableSwpTimeTO;

        private ToggleRMenuItem delayPerPointTO;

        /// <summary>
        /// Numeric entry for the delay; the DelayPerPoint setter refreshes it from incoming values,
        /// and user edits reach CurrentApp through delayPerPointPE_NumericValueChanged.
        /// </summary>
        private NumericRMenuItem delayPerPointPE;

        private System.Windows.Forms.ToolStripSeparator delayPerPointSeparator;

        private ToggleRMenuItem rfRetraceTO;

        private System.Windows.Forms.ToolStripSeparator rfRetraceTOSeparator;

        /// <summary>
        /// Selection1 is the ON side and Selection2 the OFF side of the toggle, as set in
        /// InitializeComponent; the setter only redraws and writes nothing back to SystemControl.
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
                if (value == true)
                {
                    rfRetraceTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                }
                else
                {
                    rfRetraceTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                }
            }
        }

        //member   : EnableSweepTime
        //input    : bool
        //output   :
        //desc     : Property for EnableSweepTINe
        private bool EnableSweepTime
        {
            get
            {
                return enableSweepTime;
            }
            set
            {
                // The Enabled state of sweepTimeSetupSub follows the flag, so the sweep time setup
                // item can only be used while sweep time is on.
                enableSweepTime = value;
                if (value == true)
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

        //member   : EnableDelayPerPoint
        //input    : bool
        //output   :
        //desc     : Property for EnableDelayPerPoint
        private bool EnableDelayPerPoint
        {
            get
            {
                return enableSweepTime;
            }
            set
            {
                // Only the toggle is redrawn here; delayPerPointPE keeps its value and visibility
                // whatever the flag is.
                enableDelayPerPoint = value;
                if (value == true)
                {
                    delayPerPointTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                }
                else
                {
                    delayPerPointTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                }
            }
        }

        //member: SweepType)
        //input    : sweepTypeEnum
        //output   :
        //desc     : Property for SweepType. Also updates the sweep types selection text.
        private SweepTypeEnum SweepType
        {
            get
            {
                return sweepType;
            }
            set
            {
                // Storing first and then calling SetSweepType keeps the cached value and the shown
                // label in agreement.
                sweepType = value;
                SetSweepType(value);

            }
        }

        //member   : IsLogLinearFreqDisplay
        //input    : N/A
        //output   : true/false
        //desc        Returns true if the sweep type is a linear or log frequency sweep
        //            or a swept-frequency power sweep
        private bool IsLogLinearFreqDisplay()
        {
            // For example, SegFreq or PowerCWFreq yields false, while Lin yields true.
            if (SweepType == SweepTypeEnum.FreqLog || SweepType == SweepTypeEnum.Lin ||
                SweepType == SweepTypeEnum.PowerSweptFreq)
                return true;
            else
                return false;
        }

        //member   : SweepTime 
        //input    : double
        //output   :
        //desc     : Property for SweepTime.
        private double SweepTime
        {
            get
            {
                return sweepTime;
            }
            set
            {
                sweepTime = value;
                // The value is only displayed when the mode is PointTriggerTime or when
                // DisplaySweepTime is off; in every other case the item shows a fixed label
                // instead of a number.
                if (CurrentApp.SweepTime.SweepTimeMode == SweepTimeType.PointTriggerTime 
                    || !CurrentApp.SweepTime.DisplaySweepTime)
                {
                    // Formats the seconds value with units chosen for the TimeSweep terminator and
                    // trailing zeros trimmed, then refreshes the text box.
                    sweepTimeSetupSub.Selection = UnitConversion.GetAppropDisplayValueAndUnitsTrimZero
                       <double>(sweepTime, Terminator.TerminatorType.TimeSweep);
                    UpdateTextBox();
                }
                else
                {
                    sweepTimeSetupSub.Selection = "Data pane mode";
                }
            }
        }

        //member   : DelayPerPoint 
        //input    : double
        //output   :
        //desc     : Property for DelayPerPoint.
        private double DelayPerPoint
        {
            get
            {
                return delayPerPoint;
            }
            set
            {
                // Keeps the cached field and the numeric item equal before the text box is
                // redrawn.
                delayPerPoint = value;
                delayPerPointPE.DNumericVal = value;
                UpdateTextBox();
            }
        }

        /// <summary>
        /// Designer container released in Dispose; while it stays null, Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public SweepSetupMenuVectorStar()
        {
            // Must run first, because every item used below is created inside InitializeComponent.
            InitializeComponent();
            // Replaces the single-line designer labels with two-line labels.
            freqBaseSegmentedSweepSub.ParamLabel =
                           "Freq-based Seg." + Environment.NewLine + "Sweep Setup";
            indexBaseSegmentedSweepSub.ParamLabel =
                                       "Index-based Seg." + Environment.NewLine + "Sweep Setup";
            // On the Vesuvius path, the index-based segmented item is hidden first and then shown
            // again only when IsKrakatoa is true.
            if (IsVesuvius)
            {
                indexBaseSegmentedSweepSub.Visible =
                    indexBaseSegmentedSweepSubStripSeparator.Visible =
                    false;
                if (IsKrakatoa)
                {
                    // IsKrakatoa overrides the hiding done just above and shows the sweep type and
                    // both segmented sweep items, with their separators.
                    indexBaseSegmentedSweepSub.Visible =
                    indexBaseSegmentedSweepSubStripSeparator.Visible =
                    sweepTypesSubSel.Visible = sweepTypesSubSelSeparator.Visible =
                    sweepTypeSetupGrpSeparator.Visible = sweepSetupMiscGroupSeparator.Visible =
                    freqBaseSegmentedSweepSub.Visible = freqBaseSegmentedSweepSubSeparator.Visible =
                    true;
                }
                else if (InstrumentType == GUIEnum.InstrumentType.Vesuvius)
                {
                    // For the plain Vesuvius instrument type, sweep type selection and
                    // frequency-based segmented setup are hidden along with both group separators.
                    sweepTypesSubSel.Visible = sweepTypesSubSelSeparator.Visible =
                               sweepTypeSetupGrpSeparator.Visible = sweepSetupMiscGroupSeparator.Visible =
                               freqBaseSegmentedSweepSub.Visible = freqBaseSegmentedSweepSubSeparator.Visible = false;
                }
                // Every Vesuvius-path instrument swaps the sweep time and RF retrace items for the
                // delay-per-point items.
                sweepTimeSetupSub.Visible = sweepTimeSetupSubSeparator.Visible
                    = enableSwpTimeTO.Visible = false;
                delayPerPointPE.Visible = delayPerPointSeparator.Visible = 
                    delayPerPointTO.Visible = true;
                rfRetraceTO.Visible = rfRetraceTOSeparator.Visible = false;
            }
            else
            {
                // The opposite layout: delay-per-point hidden, RF retrace shown, and the sweep
                // time items left as the designer made them.
                delayPerPointPE.Visible = delayPerPointSeparator.Visible =
                    delayPerPointTO.Visible = false;
                rfRetraceTO.Visible = rfRetraceTOSeparator.Visible = true;
            }
        }

        //member   : SetSweepType
        //input    : SweepTypeEnum type
        //output   :
        //desc     : Sets the sweep types selection text for the given sweep type.
        private void SetSweepType(SweepTypeEnum type)
        {
            // A type not listed here leaves Selection unchanged, so it keeps its previous text or
            // the designer default.
            switch (type)
            {
                case SweepTypeEnum.Lin:
                    sweepTypesSubSel.Selection = "Frequency Sweep";
                    break;
                case SweepTypeEnum.SegFreq:
                    sweepTypesSubSel.Selection = "Segmented [Freq]";
                    break;
                case SweepTypeEnum.SegIndex:
                    sweepTypesSubSel.Selection = "Segmented [Index]";
                    break;
                case SweepTypeEnum.FreqLog:
                    sweepTypesSubSel.Selection = "Freq Sweep[Log]";
                    break;
                case SweepTypeEnum.PowerCWFreq:
                    sweepTypesSubSel.Selection = "Power [CW Freq]";
                    break;
                case SweepTypeEnum.PowerSweptFreq:
                    sweepTypesSubSel.Selection = "Power [Swept Freq]";
                    break;
            }
        }

        #region BaseMenuControl Overriden Methods

        //member   : updateLocalVariables
        //input    :
        //output   :
        //desc     : Overriden routine of BaseMenuControl, implements
        //           the populating of query data into the right local
        //           variables.
        protected override void updateLocalVariables()
        {
            // SweepType is set before SweepTime and EnableSweepTime; these three and RfRetrace are
            // read on every instrument, even though their change events are hooked only on the
            // non-Vesuvius path.
            SweepType = CurrentApp.SweepType;
            SweepTime = CurrentApp.SweepTime.SweepTimeValue;
            EnableSweepTime = CurrentApp.SweepTime.EnableSweepTime;
            RfRetrace = SystemControl.RfRetrace;
            if (IsVesuvius)
            {
                // Delay values are read only where the delay items are visible.
                DelayPerPoint = CurrentApp.SweepTime.SweepDelay;
                EnableDelayPerPoint = CurrentApp.SweepTime.EnableDelayPerPoint;
            }
            base.updateLocalVariables();
        }

        //member   : SubscribeEvents
        //input    : bool subscribe
        //output   :
        //desc     : Overriden routine of BaseMenuControl, implements
        //           the subscription/unsubscription to events data.
        protected override void SubscribeEvents(bool subscribe)
        {
            // The base subscriptions are made or removed before this menu's own.
            base.SubscribeEvents(subscribe);
            if (subscribe == true)
            {
                // Each path subscribes to exactly the events whose items it shows, matching the
                // constructor's visibility choice.
                if (IsVesuvius)
                {
                    CurrentApp.SweepTime.SweepDelayChangeEvent += new
                        EventHandler<ThreeParamEventArgs<double>>(SweepTime_SweepDelayChangeEvent);
                    CurrentApp.SweepTime.DelayPerPointModeChangeEvent += new
                        EventHandler<ThreeParamEventArgs<bool>>(SweepTime_DelayPerPointModeChangeEvent);
                }  else {
                    CurrentApp.SweepTypeChangeEvent += new
                                   EventHandler<ThreeParamEventArgs<SweepTypeEnum>>(CurrentApp_SweepTypeChangeEvent);
                    CurrentApp.SweepTime.SweepTimeChangeEvent += new
                        EventHandler<ThreeParamEventArgs<double>>(SweepTime_SweepTimeChangeEvent);
                    CurrentApp.SweepTime.EnableSweepTimeChangeEvent += new
                        EventHandler<ThreeParamEventArgs<bool>>(SweepTime_EnableSweepTimeChangeEvent);
                    SystemControl.RfRetraceChangedEvent += new EventHandler<OneParamEventArg<bool>>
                        (SystemControl_RfRetraceChangedEvent);
                }
                // Pulls the current values once, so the items are correct before any change event
                // arrives.
                updateLocalVariables();
            } else	{
                if (IsVesuvius)
                {
                    // Removing with a freshly built delegate works because delegate equality
                    // compares the target and method, not the instance.
                    CurrentApp.SweepTime.SweepDelayChangeEvent -= new
                        EventHandler<ThreeParamEventArgs<double>>(SweepTime_SweepDelayChangeEvent);
                    CurrentApp.SweepTime.DelayPerPointModeChangeEvent -= new
                        EventHandler<ThreeParamEventArgs<bool>>(SweepTime_DelayPerPointModeChangeEvent);
                }
                else
                {
                    CurrentApp.SweepTypeChangeEvent -= new
                                 EventHandler<ThreeParamEventArgs<SweepTypeEnum>>(CurrentApp_SweepTypeChangeEvent);
                    CurrentApp.SweepTime.SweepTimeChangeEvent -= new
                        EventHandler<ThreeParamEventArgs<double>>(SweepTime_SweepTimeChangeEvent);
                    CurrentApp.SweepTime.EnableSweepTimeChangeEvent -= new
                        EventHandler<ThreeParamEventArgs<bool>>(SweepTime_EnableSweepTimeChangeEvent);
                    SystemControl.RfRetraceChangedEvent -= new EventHandler<OneParamEventArg<bool>>
                        (SystemControl_RfRetraceChangedEvent);
                }
            }
        }

        /// <summary>
        /// Each handler routes the new value through its property setter, so redrawing works
        /// exactly as on the initial load.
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

        void CurrentApp_SweepTypeChangeEvent(object sender, ThreeParamEventArgs<SweepTypeEnum> e)
        {
            SweepType = e.ParamValue;
        }
   
        //member   : freqBaseSegmentedSweepSub_Click
        //input    : sender, e
        //output   :
        //desc     : Opens the segmented sweep editor for a frequency-based segmented sweep
        private void freqBaseSegmentedSweepSub_Click(object sender, System.EventArgs e)
        {
            ((EditSegmentedSweepMenuVectorStar)MenuCollections["EditSegmentedSweepMenu"]).SegSweepType
                = SegSweepType.FreqBased;
            ((EditSegmentedSweepMenuVectorStar)MenuCollections["EditSegmentedSweepMenu"]).TopicString
                                                = "FreqBaseSetupMenu";
            // The shared editor instance in MenuCollections gets its segment type and topic before
            // changeMenu, so it opens already set for frequency-based segments; the cast needs
            // that entry to be an EditSegmentedSweepMenuVectorStar.
            changeMenu("EditSegmentedSweepMenu", false);
        }

        /// <summary>
        /// Same as the frequency-based handler but with IndexBased and its own topic; the item's
        /// SubMenuName is empty, so this handler is its only route to the editor.
        /// </summary>
        private void indexBaseSegmentedSweepSub_Click(object sender, System.EventArgs e)
        {
            ((EditSegmentedSweepMenuVectorStar)MenuCollections["EditSegmentedSweepMenu"]).SegSweepType
                = SegSweepType.IndexBased;
            ((EditSegmentedSweepMenuVectorStar)MenuCollections["EditSegmentedSweepMenu"]).TopicString
                                                = "IndexBaseSetupMenu";
            changeMenu("EditSegmentedSweepMenu", false);
        }

        //member   : enableSwpTimeTO_Click
        //input    : sender, e
        //output   :
        //desc     : Turns on/off/queries sweep time mode.
        private void enableSwpTimeTO_Click(object sender, System.EventArgs e)
        {
           try{
                // The toggle has already flipped when Click fires, so its value is the requested
                // state: Selection2 means off, anything else on.
                GUIEnum.ToggleSel iToggleSel = ((ToggleRMenuItem)sender).ToggleValue;
                if (iToggleSel == GUIEnum.ToggleSel.Selection2)
                    CurrentApp.SweepTime.EnableSweepTime = false;
                else
                    CurrentApp.SweepTime.EnableSweepTime = true;
            }
            catch (Exception ex)
            {
                // A failed write is only logged; the toggle is not reset here and is corrected
                // only if a change event comes back.
                WriteErrorToEventLog("Error in enableSwpTimeTO_Click", ex);
            }
            finally
            {
                // Runs whether or not the write threw, so a commit is always signalled after a
                // click.
                SendCommit = true;
            }
        }

        //member   : delayPerPointPE_NumericValueChanged
        //input    : sender, e
        //output   :
        //desc     : Sets the delay per point value.
        private void delayPerPointPE_NumericValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The cast needs the numeric item to raise a NumericItemEvent; a failed cast lands
                // in the general catch below.
                NumericItemEvent item = (NumericItemEvent)e;
                CurrentApp.SweepTime.SweepDelay = item.DNumericVal;
            }
            catch (VNAArgumentOutOfRangeException ex)
            {
                // A value outside the middle tier's range is logged as information, and the entry
                // is not reset by this handler.
                WriteInfoToEventLog("Attempting to set delay per point out of bound.", ex);
            }
            catch (Exception ex)
            {
                // Any other failure goes only to the console, not to the event log.
                System.Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        //member   : delayPerPointTO_Click
        //input    : sender, e
        //output   :
        //desc     : Turns delay per point on/off.
        private void delayPerPointTO_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Selection2 turns delay per point off, and any other value turns it on.
                GUIEnum.ToggleSel iToggleSel = ((ToggleRMenuItem)sender).ToggleValue;
                if (iToggleSel == GUIEnum.ToggleSel.Selection2)
                    CurrentApp.SweepTime.EnableDelayPerPoint = false;
                else
                    CurrentApp.SweepTime.EnableDelayPerPoint = true;
                SendCommit = true;
                }catch (Exception ex){
                WriteErrorToEventLog("Error in delayPerPointTO_Click", ex);
            }finally{
                SendCommit = true;
            }
        }

        //member   : rfRetraceTO_Click
        //input    : sender, e
        //output   :
        //desc     : Turns RF retrace on/off.
        private void rfRetraceTO_Click(object sender, EventArgs e)
        {
            try
            {
                // Same mapping as the other toggles, but this one writes to SystemControl instead
                // of CurrentApp.SweepTime.
                GUIEnum.ToggleSel iToggleSel = ((ToggleRMenuItem)sender).ToggleValue;
                if (iToggleSel == GUIEnum.ToggleSel.Selection2)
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

        #endregion

        #region Dispose

        /// <summary>
        /// Releases the designer container, if there is one, before the base control disposes the
        /// rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Creates every item, adds them to rMenuStrip in top-to-bottom display order, and applies
        /// localized resources while layout is suspended. All three toggles start at Selection2
        /// (OFF), and the two segmented sweep items have an empty SubMenuName so their Click
        /// handlers do the navigation. delayPerPointPE is set to four decimal places with a
        /// TimeSweep terminator and a microsecond prefix.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SweepSetupMenuVectorStar));
            this.sweepTypesSubSel = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.sweepTypesSubSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.sweepSetupMiscGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.triggerSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.triggerSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.freqBaseSegmentedSweepSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.freqBaseSegmentedSweepSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.holdFunctionsSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.holdFunctionsSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.sweepTimeSetupSub = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.sweepTimeSetupSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.sweepTypeSetupGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.indexBaseSegmentedSweepSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.indexBaseSegmentedSweepSubStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.enableSwpTimeTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.delayPerPointTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.delayPerPointPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.delayPerPointSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rfRetraceTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.rfRetraceTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Sweep Setup";
            resources.ApplyResources(this.menuTitleStrip, "menuTitleStrip");
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sweepTypesSubSel,
            this.sweepTypesSubSelSeparator,
            this.sweepSetupMiscGroupSeparator,
            this.freqBaseSegmentedSweepSub,
            this.freqBaseSegmentedSweepSubSeparator,
            this.indexBaseSegmentedSweepSub,
            this.indexBaseSegmentedSweepSubStripSeparator,
            this.sweepTypeSetupGrpSeparator,
            this.holdFunctionsSub,
            this.holdFunctionsSubSeparator,
            this.triggerSub,
            this.triggerSubSeparator,
            this.enableSwpTimeTO,
            this.sweepTimeSetupSub,
            this.sweepTimeSetupSubSeparator,
            this.delayPerPointTO,
            this.delayPerPointPE,
            this.delayPerPointSeparator,
            this.rfRetraceTO,
            this.rfRetraceTOSeparator});
            resources.ApplyResources(this.rMenuStrip, "rMenuStrip");
            // 
            // menuReturnStrip1
            // 
            resources.ApplyResources(this.menuReturnStrip1, "menuReturnStrip1");
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.EnableAutoScrollVertical = false;
            resources.ApplyResources(this.scrollablePanel1, "scrollablePanel1");
            this.scrollablePanel1.VisibleAutoScrollVertical = false;
            // 
            // sweepTypesSubSel
            // 
            this.sweepTypesSubSel.ActiveItem = false;
            resources.ApplyResources(this.sweepTypesSubSel, "sweepTypesSubSel");
            this.sweepTypesSubSel.HasAssociatedTable = false;
            this.sweepTypesSubSel.Name = "sweepTypesSubSel";
            this.sweepTypesSubSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.sweepTypesSubSel.ParamLabel = "Sweep Types";
            this.sweepTypesSubSel.RadioGroupName = null;
            this.sweepTypesSubSel.RadioSelected = false;
            this.sweepTypesSubSel.Rollover = false;
            this.sweepTypesSubSel.Selection = "Lin Freq";
            this.sweepTypesSubSel.ShowChecked = false;
            this.sweepTypesSubSel.ShowHasSubMenu = true;
            this.sweepTypesSubSel.ShowRadio = true;
            this.sweepTypesSubSel.SubMenuName = "SweepTypesMenu";
            this.sweepTypesSubSel.TableName = null;
            this.sweepTypesSubSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // sweepTypesSubSelSeparator
            // 
            this.sweepTypesSubSelSeparator.Name = "sweepTypesSubSelSeparator";
            resources.ApplyResources(this.sweepTypesSubSelSeparator, "sweepTypesSubSelSeparator");
            // 
            // sweepSetupMiscGroupSeparator
            // 
            this.sweepSetupMiscGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.sweepSetupMiscGroupSeparator.Name = "sweepSetupMiscGroupSeparator";
            resources.ApplyResources(this.sweepSetupMiscGroupSeparator, "sweepSetupMiscGroupSeparator");
            // 
            // triggerSub
            // 
            this.triggerSub.ActiveItem = false;
            resources.ApplyResources(this.triggerSub, "triggerSub");
            this.triggerSub.HasAssociatedTable = false;
            this.triggerSub.Name = "triggerSub";
            this.triggerSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.triggerSub.ParamLabel = "Trigger";
            this.triggerSub.RadioGroupName = null;
            this.triggerSub.RadioSelected = false;
            this.triggerSub.Rollover = false;
            this.triggerSub.ShowChecked = false;
            this.triggerSub.ShowHasSubMenu = true;
            this.triggerSub.ShowRadio = true;
            this.triggerSub.SubMenuName = "TriggerMenu";
            this.triggerSub.TableName = null;
            this.triggerSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // triggerSubSeparator
            // 
            this.triggerSubSeparator.Name = "triggerSubSeparator";
            resources.ApplyResources(this.triggerSubSeparator, "triggerSubSeparator");
            // 
            // freqBaseSegmentedSweepSub
            // 
            this.freqBaseSegmentedSweepSub.ActiveItem = false;
            resources.ApplyResources(this.freqBaseSegmentedSweepSub, "freqBaseSegmentedSweepSub");
            this.freqBaseSegmentedSweepSub.HasAssociatedTable = false;
            this.freqBaseSegmentedSweepSub.Name = "freqBaseSegmentedSweepSub";
            this.freqBaseSegmentedSweepSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.freqBaseSegmentedSweepSub.ParamLabel = "Freq Base Segmented Sweep Setup";
            this.freqBaseSegmentedSweepSub.RadioGroupName = null;
            this.freqBaseSegmentedSweepSub.RadioSelected = false;
            this.freqBaseSegmentedSweepSub.Rollover = false;
            this.freqBaseSegmentedSweepSub.ShowChecked = false;
            this.freqBaseSegmentedSweepSub.ShowHasSubMenu = true;
            this.freqBaseSegmentedSweepSub.ShowRadio = true;
            this.freqBaseSegmentedSweepSub.SubMenuName = "";
            this.freqBaseSegmentedSweepSub.TableName = null;
            this.freqBaseSegmentedSweepSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.freqBaseSegmentedSweepSub.Click += new System.EventHandler(this.freqBaseSegmentedSweepSub_Click);
            // 
            // freqBaseSegmentedSweepSubSeparator
            // 
            this.freqBaseSegmentedSweepSubSeparator.Name = "freqBaseSegmentedSweepSubSeparator";
            resources.ApplyResources(this.freqBaseSegmentedSweepSubSeparator, "freqBaseSegmentedSweepSubSeparator");
            // 
            // holdFunctionsSub
            // 
            this.holdFunctionsSub.ActiveItem = false;
            resources.ApplyResources(this.holdFunctionsSub, "holdFunctionsSub");
            this.holdFunctionsSub.HasAssociatedTable = false;
            this.holdFunctionsSub.Name = "holdFunctionsSub";
            this.holdFunctionsSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.holdFunctionsSub.ParamLabel = "Hold Functions";
            this.holdFunctionsSub.RadioGroupName = null;
            this.holdFunctionsSub.RadioSelected = false;
            this.holdFunctionsSub.Rollover = false;
            this.holdFunctionsSub.ShowChecked = false;
            this.holdFunctionsSub.ShowHasSubMenu = true;
            this.holdFunctionsSub.ShowRadio = true;
            this.holdFunctionsSub.SubMenuName = "HoldFunctionsMenu";
            this.holdFunctionsSub.TableName = null;
            this.holdFunctionsSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // holdFunctionsSubSeparator
            // 
            this.holdFunctionsSubSeparator.Name = "holdFunctionsSubSeparator";
            resources.ApplyResources(this.holdFunctionsSubSeparator, "holdFunctionsSubSeparator");
            // 
            // sweepTimeSetupSub
            // 
            this.sweepTimeSetupSub.ActiveItem = false;
            resources.ApplyResources(this.sweepTimeSetupSub, "sweepTimeSetupSub");
            this.sweepTimeSetupSub.HasAssociatedTable = false;
            this.sweepTimeSetupSub.Name = "sweepTimeSetupSub";
            this.sweepTimeSetupSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.sweepTimeSetupSub.ParamLabel = "Sweep Time Setup";
            this.sweepTimeSetupSub.RadioGroupName = null;
            this.sweepTimeSetupSub.RadioSelected = false;
            this.sweepTimeSetupSub.Rollover = false;
            this.sweepTimeSetupSub.Selection = "";
            this.sweepTimeSetupSub.ShowChecked = false;
            this.sweepTimeSetupSub.ShowHasSubMenu = true;
            this.sweepTimeSetupSub.ShowRadio = true;
            this.sweepTimeSetupSub.SubMenuName = "SweepTimeSetupMenu";
            this.sweepTimeSetupSub.TableName = null;
            this.sweepTimeSetupSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // sweepTimeSetupSubSeparator
            // 
            this.sweepTimeSetupSubSeparator.Name = "sweepTimeSetupSubSeparator";
            resources.ApplyResources(this.sweepTimeSetupSubSeparator, "sweepTimeSetupSubSeparator");
            // 
            // sweepTypeSetupGrpSeparator
            // 
            this.sweepTypeSetupGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.sweepTypeSetupGrpSeparator.Name = "sweepTypeSetupGrpSeparator";
            resources.ApplyResources(this.sweepTypeSetupGrpSeparator, "sweepTypeSetupGrpSeparator");
            // 
            // indexBaseSegmentedSweepSub
            // 
            this.indexBaseSegmentedSweepSub.ActiveItem = false;
            resources.ApplyResources(this.indexBaseSegmentedSweepSub, "indexBaseSegmentedSweepSub");
            this.indexBaseSegmentedSweepSub.HasAssociatedTable = false;
            this.indexBaseSegmentedSweepSub.Name = "indexBaseSegmentedSweepSub";
            this.indexBaseSegmentedSweepSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.indexBaseSegmentedSweepSub.ParamLabel = "Index Base Segmented  Sweep";
            this.indexBaseSegmentedSweepSub.RadioGroupName = null;
            this.indexBaseSegmentedSweepSub.RadioSelected = false;
            this.indexBaseSegmentedSweepSub.Rollover = false;
            this.indexBaseSegmentedSweepSub.ShowChecked = false;
            this.indexBaseSegmentedSweepSub.ShowHasSubMenu = true;
            this.indexBaseSegmentedSweepSub.ShowRadio = true;
            this.indexBaseSegmentedSweepSub.SubMenuName = "";
            this.indexBaseSegmentedSweepSub.TableName = null;
            this.indexBaseSegmentedSweepSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.indexBaseSegmentedSweepSub.Click += new System.EventHandler(this.indexBaseSegmentedSweepSub_Click);
            // 
            // indexBaseSegmentedSweepSubStripSeparator
            // 
            this.indexBaseSegmentedSweepSubStripSeparator.Name = "indexBaseSegmentedSweepSubStripSeparator";
            resources.ApplyResources(this.indexBaseSegmentedSweepSubStripSeparator, "indexBaseSegmentedSweepSubStripSeparator");
            // 
            // enableSwpTimeTO
            // 
            this.enableSwpTimeTO.ActiveItem = false;
            resources.ApplyResources(this.enableSwpTimeTO, "enableSwpTimeTO");
            this.enableSwpTimeTO.HasAssociatedTable = false;
            this.enableSwpTimeTO.Name = "enableSwpTimeTO";
            this.enableSwpTimeTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.enableSwpTimeTO.ParamLabel = "Enable Sweep Time";
            this.enableSwpTimeTO.RadioGroupName = null;
            this.enableSwpTimeTO.RadioSelected = false;
            this.enableSwpTimeTO.Rollover = false;
            this.enableSwpTimeTO.ShowChecked = false;
            this.enableSwpTimeTO.ShowHasSubMenu = false;
            this.enableSwpTimeTO.ShowRadio = true;
            this.enableSwpTimeTO.SubMenuName = null;
            this.enableSwpTimeTO.TableName = null;
            this.enableSwpTimeTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.enableSwpTimeTO.ToggleSel1 = "ON";
            this.enableSwpTimeTO.ToggleSel2 = "OFF";
            this.enableSwpTimeTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.enableSwpTimeTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection2;
            this.enableSwpTimeTO.Click += new System.EventHandler(this.enableSwpTimeTO_Click);
            // 
            // delayPerPointTO
            // 
            this.delayPerPointTO.ActiveItem = false;
            resources.ApplyResources(this.delayPerPointTO, "delayPerPointTO");
            this.delayPerPointTO.HasAssociatedTable = false;
            this.delayPerPointTO.Name = "delayPerPointTO";
            this.delayPerPointTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.delayPerPointTO.ParamLabel = "Apply Delay?";
            this.delayPerPointTO.RadioGroupName = null;
            this.delayPerPointTO.RadioSelected = false;
            this.delayPerPointTO.Rollover = false;
            this.delayPerPointTO.ShowChecked = false;
            this.delayPerPointTO.ShowHasSubMenu = false;
            this.delayPerPointTO.ShowRadio = true;
            this.delayPerPointTO.SubMenuName = null;
            this.delayPerPointTO.TableName = null;
            this.delayPerPointTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.delayPerPointTO.ToggleSel1 = "ON";
            this.delayPerPointTO.ToggleSel2 = "OFF";
            this.delayPerPointTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.delayPerPointTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection2;
            this.delayPerPointTO.Click += new System.EventHandler(this.delayPerPointTO_Click);
            // 
            // delayPerPointPE
            // 
            this.delayPerPointPE.ActiveItem = false;
            resources.ApplyResources(this.delayPerPointPE, "delayPerPointPE");
            this.delayPerPointPE.DecimalPlaces = 4;
            this.delayPerPointPE.DecimalPlacesStr = "N4";
            this.delayPerPointPE.DielectricVal = 1.000649;
            this.delayPerPointPE.DNumericVal = ((double)(0));
            this.delayPerPointPE.HasAssociatedTable = false;
            this.delayPerPointPE.LabelTrailingString = "";
            this.delayPerPointPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.delayPerPointPE.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
            this.delayPerPointPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.delayPerPointPE.Name = "delayPerPointPE";
            this.delayPerPointPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.delayPerPointPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.delayPerPointPE.ParamLabel = "Delay Per Point";
            this.delayPerPointPE.ParamLabelVal = null;
            this.delayPerPointPE.PreceedingString = "";
            this.delayPerPointPE.RadioGroupName = null;
            this.delayPerPointPE.RadioSelected = false;
            this.delayPerPointPE.Rollover = false;
            this.delayPerPointPE.ShowChecked = false;
            this.delayPerPointPE.ShowHasSubMenu = false;
            this.delayPerPointPE.ShowRadio = true;
            this.delayPerPointPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.delayPerPointPE.SubMenuName = null;
            this.delayPerPointPE.TableName = null;
            this.delayPerPointPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.TimeMicroSec;
            this.delayPerPointPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.TimeSweep;
            this.delayPerPointPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.delayPerPointPE.TrailingString = "";
            this.delayPerPointPE.NumericValueChanged += new System.EventHandler(this.delayPerPointPE_NumericValueChanged);
            // 
            // delayPerPointSeparator
            // 
            this.delayPerPointSeparator.Name = "delayPerPointSeparator";
            resources.ApplyResources(this.delayPerPointSeparator, "delayPerPointSeparator");
            // 
            // rfRetraceTO
            // 
            this.rfRetraceTO.ActiveItem = false;
            resources.ApplyResources(this.rfRetraceTO, "rfRetraceTO");
            this.rfRetraceTO.HasAssociatedTable = false;
            this.rfRetraceTO.Name = "rfRetraceTO";
            this.rfRetraceTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.rfRetraceTO.ParamLabel = "RF Retrace";
            this.rfRetraceTO.RadioGroupName = null;
            this.rfRetraceTO.RadioSelected = false;
            this.rfRetraceTO.Rollover = false;
            this.rfRetraceTO.ShowChecked = false;
            this.rfRetraceTO.ShowHasSubMenu = false;
            this.rfRetraceTO.ShowRadio = true;
            this.rfRetraceTO.SubMenuName = null;
            this.rfRetraceTO.TableName = null;
            this.rfRetraceTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.rfRetraceTO.ToggleSel1 = "ON";
            this.rfRetraceTO.ToggleSel2 = "OFF";
            this.rfRetraceTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.rfRetraceTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection2;
            this.rfRetraceTO.Click += new System.EventHandler(this.rfRetraceTO_Click);
            // 
            // rfRetraceTOSeparator
            // 
            this.rfRetraceTOSeparator.Name = "rfRetraceTOSeparator";
            resources.ApplyResources(this.rfRetraceTOSeparator, "rfRetraceTOSeparator");
            // 
            // SweepSetupMenuVectorStar
            // 
            resources.ApplyResources(this, "$this");
            this.KeyCode = SolriFen.GUIEnum.FrontPanelKeys.Sweep;
            this.MenuName = "SweepSetupMenuVectorStar";
            this.Name = "SweepSetupMenuVectorStar";
            this.Title = "Sweep Setup";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
