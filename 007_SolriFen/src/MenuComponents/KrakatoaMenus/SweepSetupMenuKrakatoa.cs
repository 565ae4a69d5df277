/*
 * Drives a "Sweep Setup" soft-key menu. It mirrors the current application's sweep type, sweep
 * time, delay-per-point, RF retrace and sequential/simultaneous state onto toggle, selection and
 * numeric menu items, and writes user clicks back to the application or system control. The
 * constructor first picks which items are visible for the given ValleNor model.
 * SubscribeEvents(true) then attaches the change handlers and calls updateLocalVariables to pull
 * every value at once. Both that pull and the change handlers go through private property setters,
 * each of which stores its backing field and updates its menu item. Click handlers write to
 * CurrentApp or SystemControl and set SendCommit in a finally block, so it is set even when the
 * write throws.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SolriFen.Events;
using AC_MiddleTierPublic;
using GUIEnum = SolriFen.GUIEnum;
using VNAException = AC_MiddleTierPublic.VNAException;

namespace SolriFen.MenuComponents.KrakatoaMenus
{
	/// <summary>
	/// Summary description for SweepSetupMenu.
	/// </summary>
	public class SweepSetupMenuKrakatoa: BaseMenuControl
	{
        #region variables
        /// <summary>
        /// Backing fields for the private properties below. Each setter also updates its menu item,
        /// so assign through the property rather than the field, or the display falls out of step.
        /// </summary>
        private bool enableSweepTime = false;
        private bool enableDelayPerPoint = false;
        private MTEnum.SweepTypeEnum sweepType;
        private double sweepTime;
        private double delayPerPoint = 0.0;
        private bool rfRetrace = false;


        #endregion
        /// <summary>
        /// Most items come in pairs with a ToolStripSeparator, and the constructor shows or hides
        /// each pair together so no stray separator is left.
        /// </summary>
        private SelectionRMenuItem sweepTypesSubSel;
        private System.Windows.Forms.ToolStripSeparator sweepTypesSubSelSeparator;
        private GroupSeparator sweepSetupMiscGroupSeparator;
        private SubRMenuItem triggerSub;
        private System.Windows.Forms.ToolStripSeparator triggerSubSeparator;
        private SubRMenuItem freqBaseSegmentedSweepSub;
        private System.Windows.Forms.ToolStripSeparator freqBaseSegmentedSweepSubSeparator;
        private SubRMenuItem holdFunctionsSub;
        private System.Windows.Forms.ToolStripSeparator holdFunctionsSubSeparator;
        private SelectionRMenuItem sweepTimeSetupSub;
        private System.Windows.Forms.ToolStripSeparator sweepTimeSetupSubSeparator;
        private GroupSeparator sweepTypeSetupGrpSeparator;
        private SubRMenuItem indexBaseSegmentedSweepSub;
        private System.Windows.Forms.ToolStripSeparator indexBaseSegmentedSweepSubStripSeparator;
        private ToggleRMenuItem enableSwpTimeTO;
        private ToggleRMenuItem delayPerPointTO;
        private NumericRMenuItem delayPerPointPE;
        private System.Windows.Forms.ToolStripSeparator delayPerPointSeparator;
        private ToggleRMenuItem rfRetraceTO;
        private System.Windows.Forms.ToolStripSeparator rfRetraceTOSeparator;
        private ToggleRMenuItem sweepConfigurationTO;
        private System.Windows.Forms.ToolStripSeparator sweepConfigurationSeparator;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// True maps to Selection1 and false to Selection2, which InitializeComponent labels "ON"
        /// and "OFF".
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
        /// Besides the toggle, this setter decides which related items are enabled. When on, the
        /// sweep-time submenu is enabled and the delay-per-point entry is enabled only in
        /// ManualSweepTime mode. When off, the submenu is disabled and the delay entry is always
        /// enabled.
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

                    // Any SweepTimeMode other than ManualSweepTime disables the delay entry, not
                    // only data-point mode.
                    delayPerPointPE.Enabled = (CurrentApp.SweepTime.SweepTimeMode == MTEnum.SweepTimeType.ManualSweepTime);
                    //if it's in data point mode, the delay per point is disabled
                    enableSwpTimeTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                }
                else
                {
                    sweepTimeSetupSub.Enabled = false;
                    delayPerPointPE.Enabled = true;
                    enableSwpTimeTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                }
            }
        }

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
        /// Returns the type of sweep enumeration.
        /// \~Chinese
        /// 返回扫描类型枚举。
        /// </summary>
        private MTEnum.SweepTypeEnum SweepType
        {
            // Setting the property also relabels sweepTypesSubSel through SetSweepType, so the
            // stored value and the shown label change together.
            set
            {
                sweepType = value;
                SetSweepType(value);
            }
			get
            {
				return sweepType;
			}
        }

        /// <summary>
        /// This method returns true when the x-axis is a logarithmic or linear frequency axis.
        /// </summary>
        /// <returns></returns>
        private bool IsLogLinearFreqDisplay()
        {
            // Reads through the SweepType property, so it reflects the last stored value.
            // LogSweep, LinearSweep and PowerSweptFreq give true; the segmented types and
            // PowerSweptCW give false.
            if (SweepType == MTEnum.SweepTypeEnum.LogSweep
                || SweepType == MTEnum.SweepTypeEnum.LinearSweep
                || SweepType == MTEnum.SweepTypeEnum.PowerSweptFreq)
                return true;
            else
                return false;
             
        }

        /// <summary>
        /// The setter always stores the value but only formats it onto the menu item in some modes.
        /// </summary>
        private double SweepTime
		{
			get
			{
				return sweepTime;
			}
			set
			{
				sweepTime = value;

                // The numeric value is shown when the mode is DataPointOnly or when the
                // application does not display sweep time; every other combination shows a fixed
                // text instead.
                if (CurrentApp.SweepTime.SweepTimeMode == MTEnum.SweepTimeType.DataPointOnly ||
                    !CurrentApp.SweepTime.DisplaySweepTime)                     
                {
                    // Converts seconds into a scaled value with units, trimming trailing zeros,
                    // before the text box is refreshed.
                    sweepTimeSetupSub.Selection = AC_MiddleTierPublic.Utilities.UnitConversion.GetAppropDisplayValueAndUnitsTrimZero(sweepTime, AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.LARGE);
                    UpdateTextBox();
                }
                else
                {
                    // No UpdateTextBox call on this branch; only the selection text changes.
                    sweepTimeSetupSub.Selection = "Data pane mode";
                }
			}
		}


        /// <summary>
        /// Keeps the field and the numeric item's DNumericVal equal, then refreshes the displayed
        /// text.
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
		/// Visibility is decided once, here, from the model value passed in; nothing in this class
		/// changes it later.
		/// </summary>
		public SweepSetupMenuKrakatoa(MTEnum.ValleNor valleNor)
		{
			InitializeComponent();
            // Replaces the designer labels with two-line versions, split by Environment.NewLine.
            freqBaseSegmentedSweepSub.ParamLabel = "Freq-based Seg." + Environment.NewLine + "Sweep Setup";
            indexBaseSegmentedSweepSub.ParamLabel = "Index-based Seg." + Environment.NewLine + "Sweep Setup";


            // The sweep-type and index-based segmented items are shown for every model.
            indexBaseSegmentedSweepSub.Visible = true;
            indexBaseSegmentedSweepSubStripSeparator.Visible = true;
            sweepTypesSubSel.Visible = true;
            sweepTypesSubSelSeparator.Visible = true;
            sweepTypeSetupGrpSeparator.Visible = true;

            // Only M9375A_KrakatoaT2 hides the trigger submenu; M5080B_VesuviusT4 keeps it.
            if (valleNor == MTEnum.ValleNor.M9375A_KrakatoaT2)
            {
                triggerSub.Visible = false;
                triggerSubSeparator.Visible = false;
            }

            // Both named models hide the delay, sweep-time and sweep-config items. For example,
            // M5080B_VesuviusT4 keeps the trigger submenu but loses these five items; any other
            // model shows them all.
            if (valleNor == MTEnum.ValleNor.M5080B_VesuviusT4 || valleNor == MTEnum.ValleNor.M9375A_KrakatoaT2)
            {
                delayPerPointPE.Visible = false;
                delayPerPointSeparator.Visible = false;
                delayPerPointTO.Visible = false;


                sweepTimeSetupSub.Visible = false;
                sweepTimeSetupSubSeparator.Visible = false;

                enableSwpTimeTO.Visible = false;

                sweepConfigurationTO.Visible = false;
                sweepConfigurationSeparator.Visible = false;

            }
            else
            {
                delayPerPointPE.Visible = true;
                delayPerPointSeparator.Visible = true;
                delayPerPointTO.Visible = true;

                sweepTimeSetupSub.Visible = true;
                sweepTimeSetupSubSeparator.Visible = true;

                enableSwpTimeTO.Visible = true;

                sweepConfigurationTO.Visible = true;
                sweepConfigurationSeparator.Visible = true;
            }

            // RF retrace is hidden for every model, although its toggle and click handler stay
            // wired.
            rfRetraceTO.Visible = false;
            rfRetraceTOSeparator.Visible = false;
            
		}

        #region Private Methods
        /// <summary>
        /// Maps a sweep type to the label shown on sweepTypesSubSel. A value not listed in the
        /// switch leaves the previous label, for example the designer's "Lin Freq", unchanged.
        /// </summary>
        private void SetSweepType(MTEnum.SweepTypeEnum type)
		{
			switch(type)
			{
				case MTEnum.SweepTypeEnum.LinearSweep:
					sweepTypesSubSel.Selection = "Frequency Sweep";
					break;
				case MTEnum.SweepTypeEnum.SegmentalSweptFreq:
					sweepTypesSubSel.Selection = "Segmented [Freq]";
					break;
                case MTEnum.SweepTypeEnum.SegmentalSweptIndex:
                    sweepTypesSubSel.Selection = "Segmented [Index]";
                    break;
				case MTEnum.SweepTypeEnum.LogSweep:
					sweepTypesSubSel.Selection = "Freq Sweep[Log]";
					break;
				case MTEnum.SweepTypeEnum.PowerSweptCW:
					sweepTypesSubSel.Selection = "Power [CW Freq]";
					break;
                case MTEnum.SweepTypeEnum.PowerSweptFreq:
					sweepTypesSubSel.Selection = "Power [Swept Freq]";
                    break;
			}
		}
        #endregion


        #region overwritten methods

        /// <summary>
        /// Pulls every shown value from the model. SweepTime is set before EnableSweepTime, and
        /// EnableSweepTime sets delayPerPointPE.Enabled from the current sweep-time mode. The base
        /// implementation runs last.
        /// </summary>
        protected override void updateLocalVariables()
        {
            SweepType = CurrentApp.SweepType;

            SweepTime = CurrentApp.SweepTime.SweepTimeValue;

            EnableSweepTime = CurrentApp.SweepTime.EnableSweepTime;

            RfRetrace = this.SystemControl.RfRetrace;

            DelayPerPoint = CurrentApp.SweepTime.SweepDelay;
            EnableDelayPerPoint = CurrentApp.SweepTime.EnableDelayPerPoint;

            // Only the Simultaneous configuration gives false; every other AppConfigType counts as
            // sequential.
            SequentialSweep = (((IApplication)TrApp).AppConfigType == MTEnum.AppConfigType.Simultaneous ? false : true);
            
            base.updateLocalVariables();
        }


        /// <summary>
        /// Subscribing ends with updateLocalVariables, so the menu catches up on any change made
        /// while it was unsubscribed. Removal with fresh delegate instances works because C#
        /// delegate equality compares target and method.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                // subscribe
                CurrentApp.SweepTime.EnableSweepTimeChangeEvent += new EventHandler<ThreeParamEventArgs<bool>>(SweepTime_EnableSweepTimeChangeEvent);
                CurrentApp.SweepTime.SweepDelayChangeEvent += new EventHandler<ThreeParamEventArgs<double>>(SweepTime_SweepDelayChangeEvent);
                CurrentApp.SweepTime.DelayPerPointModeChangeEvent += new EventHandler<ThreeParamEventArgs<bool>>(SweepTime_DelayPerPointModeChangeEvent);
                
                // This subscription goes through ActiveChannel.CurrentApplication, not CurrentApp,
                // so both add and remove must keep using that path.
                ActiveChannel.CurrentApplication.AppDevTypeChangeEvent += this.CurrentApplication_AppDevTypeChangeEvent;
                
                updateLocalVariables();
            }
            else
            {
                // unsubscribe
                CurrentApp.SweepTime.EnableSweepTimeChangeEvent -= new EventHandler<ThreeParamEventArgs<bool>>(SweepTime_EnableSweepTimeChangeEvent);
                CurrentApp.SweepTime.SweepDelayChangeEvent -= new EventHandler<ThreeParamEventArgs<double>>(SweepTime_SweepDelayChangeEvent);
                CurrentApp.SweepTime.DelayPerPointModeChangeEvent -= new EventHandler<ThreeParamEventArgs<bool>>(SweepTime_DelayPerPointModeChangeEvent);

                ActiveChannel.CurrentApplication.AppDevTypeChangeEvent -= this.CurrentApplication_AppDevTypeChangeEvent;
            }

        }

        #endregion

        #region Event handlers
        /// <summary>
        /// Each handler below only routes the event value through the matching property setter, so
        /// the field and menu item refresh together.
        /// </summary>
        private void SystemControl_RfRetraceChangedEvent(object sender, OneParamEventArg<bool> e)
        {
            RfRetrace = e.Arg1;
        }

		private void SweepTime_DelayPerPointModeChangeEvent(object sender, ThreeParamEventArgs<bool> e)
		{
			EnableDelayPerPoint = e.ParamValue;
		}

		private void SweepTime_SweepDelayChangeEvent(object sender, ThreeParamEventArgs<double> e)
		{
			DelayPerPoint = e.ParamValue;
		}

		private void SweepTime_EnableSweepTimeChangeEvent(object sender, ThreeParamEventArgs<bool> e)
		{
			EnableSweepTime = e.ParamValue;
		}

		private void SweepTime_SweepTimeChangeEvent(object sender, ThreeParamEventArgs<double> e)
		{
			SweepTime = e.ParamValue;
		}

		private void CurrentApp_SweepTypeChangeEvent(object sender, ThreeParamEventArgs<MTEnum.SweepTypeEnum> e)
		{
			SweepType = e.ParamValue;
		}
		#endregion

        #region Private Methods

        /// <summary>
        /// Sets the segment type and topic on the shared EditSegmentedSweepMenu instance before
        /// switching, so the target menu opens already configured. The cast throws
        /// InvalidCastException if that entry is not an EditSegmentedSweepMenuKrakatoa.
        /// </summary>
        private void freqBaseSegmentedSweepSub_Click(object sender, EventArgs e)
        {
            ((EditSegmentedSweepMenuKrakatoa)MenuCollections["EditSegmentedSweepMenu"]).SegSweepType = MTEnum.SegSweepType.FreqBase;
            ((EditSegmentedSweepMenuKrakatoa)MenuCollections["EditSegmentedSweepMenu"]).TopicString = "FreqBaseSetupMenu";
            changeMenu("EditSegmentedSweepMenu", false);
        }

        /// <summary>
        /// Same sequence as the frequency-based handler, differing only in IndexBase and the topic
        /// string.
        /// </summary>
        private void indexBaseSegmentedSweepSub_Click(object sender, EventArgs e)
        {
            ((EditSegmentedSweepMenuKrakatoa)MenuCollections["EditSegmentedSweepMenu"]).SegSweepType = MTEnum.SegSweepType.IndexBase;
            ((EditSegmentedSweepMenuKrakatoa)MenuCollections["EditSegmentedSweepMenu"]).TopicString = "IndexBaseSetupMenu";
            changeMenu("EditSegmentedSweepMenu", false);

        }

        #endregion

        #region GUI Events

        /// <summary>
        /// Selection2 (OFF) writes false and any other toggle value writes true. The local field is
        /// not touched here; EnableSweepTime changes only through updateLocalVariables or the
        /// subscribed change event.
        /// </summary>
        private void enableSwpTimeTO_Click(object sender, EventArgs e)
        {
            try
            {

                GUIEnum.ToggleSel toggleVal = ((ToggleRMenuItem)sender).ToggleValue;

                if (toggleVal == GUIEnum.ToggleSel.Selection2)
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
                SendCommit = true;
            }
        }

        /// <summary>
        /// The event args are cast to NumericItemEvent to read the entered double.
        /// </summary>
        private void delayPerPointPE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {

                double val1 = ((NumericItemEvent)e).DNumericVal;

                CurrentApp.SweepTime.SweepDelay = val1;

            }
            catch (VNAException.VNAArgumentOutOfRangeException ex)
            {
                // Range failures are logged as information rather than errors. Any other exception
                // goes only to the console, and SendCommit is still set.
                WriteInfoToEventLog("Attempting to set delay per point out of bound.", ex);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Same OFF-to-false mapping as the sweep-time toggle, writing EnableDelayPerPoint instead.
        /// </summary>
        private void delayPerPointTO_Click(object sender, EventArgs e)
        {
            try
            {

                GUIEnum.ToggleSel toggleVal = ((ToggleRMenuItem)sender).ToggleValue;

                if (toggleVal == GUIEnum.ToggleSel.Selection2)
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
        /// Writes to SystemControl rather than CurrentApp. The toggle is hidden by the constructor,
        /// so this runs only if the item is made visible.
        /// </summary>
        private void rfRetraceTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel toggleVal = ((ToggleRMenuItem)sender).ToggleValue;

                if (toggleVal == GUIEnum.ToggleSel.Selection2)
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

        /// <summary>
        /// Defaults to true, matching the designer's initial Selection1 ("Standard Sweep") on the
        /// toggle.
        /// </summary>
        private bool _SequentialSweep = true;
        /// <summary>
        /// True selects "Standard Sweep" (Selection1) and false selects "Simultaneous Sweep"
        /// (Selection2). This is the only public state setter in the class.
        /// </summary>
        public bool SequentialSweep
        {
            get
            {
                return _SequentialSweep;
            }
            set
            {
                _SequentialSweep = value;
                if (_SequentialSweep)
                {
                    sweepConfigurationTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                }
                else
                {
                    sweepConfigurationTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                }
            }
        }

        private void sweepConfigurationTO_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Recomputes SequentialSweep with the same rule used in updateLocalVariables, so a
        /// device-type change updates the toggle without a full refresh.
        /// </summary>
        private void CurrentApplication_AppDevTypeChangeEvent(object sender, EventArgs e)
        {
            SequentialSweep = (((IApplication)TrApp).AppConfigType == MTEnum.AppConfigType.Simultaneous ? false : true);
        }
        #endregion


        #region Code necessary to Windows Form Desiger support

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			// Disposes designer-owned components only during explicit disposal, then always lets
			// the base class release its own.
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer layout: the order in the AddRange array sets the menu order on screen. The
		/// delay entry is bounded from zero (held with two decimal places) to 8000000, with
		/// increments of 1 and 5. Layout is suspended while the items are configured and resumed at
		/// the end.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SweepSetupMenuKrakatoa));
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
            this.sweepConfigurationTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.sweepConfigurationSeparator = new System.Windows.Forms.ToolStripSeparator();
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
            this.sweepConfigurationTO,
            this.sweepConfigurationSeparator,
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
            this.sweepTimeSetupSub.NeedRedraw = true;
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
            this.enableSwpTimeTO.NeedRedraw = true;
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
            this.delayPerPointTO.NeedRedraw = true;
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
            this.delayPerPointPE.DielectricVal = 1.000649D;
            this.delayPerPointPE.DNumericVal = 0D;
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
            this.delayPerPointPE.NeedRedraw = true;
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
            this.delayPerPointPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.MID;
            this.delayPerPointPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.LARGE;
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
            this.rfRetraceTO.NeedRedraw = true;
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
            // sweepConfigurationTO
            // 
            this.sweepConfigurationTO.ActiveItem = false;
            resources.ApplyResources(this.sweepConfigurationTO, "sweepConfigurationTO");
            this.sweepConfigurationTO.HasAssociatedTable = false;
            this.sweepConfigurationTO.Name = "sweepConfigurationTO";
            this.sweepConfigurationTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.sweepConfigurationTO.ParamLabel = "Sweep Config";
            this.sweepConfigurationTO.RadioGroupName = null;
            this.sweepConfigurationTO.RadioSelected = false;
            this.sweepConfigurationTO.Rollover = false;
            this.sweepConfigurationTO.ShowChecked = false;
            this.sweepConfigurationTO.ShowHasSubMenu = true;
            this.sweepConfigurationTO.ShowRadio = true;
            this.sweepConfigurationTO.SubMenuName = "SweepConfigMenu";
            this.sweepConfigurationTO.TableName = null;
            this.sweepConfigurationTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.sweepConfigurationTO.ToggleSel1 = "Standard Sweep";
            this.sweepConfigurationTO.ToggleSel2 = "Simultaneous Sweep";
            this.sweepConfigurationTO.ToggleType = SolriFen.GUIEnum.ToggleType.SequentialSimultaneous;
            this.sweepConfigurationTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.sweepConfigurationTO.Click += new System.EventHandler(this.sweepConfigurationTO_Click);
            // 
            // sweepConfigurationSeparator
            // 
            this.sweepConfigurationSeparator.Name = "sweepConfigurationSeparator";
            resources.ApplyResources(this.sweepConfigurationSeparator, "sweepConfigurationSeparator");
            // 
            // SweepSetupMenuKrakatoa
            // 
            resources.ApplyResources(this, "$this");
            this.KeyCode = SolriFen.GUIEnum.FrontPanelKeys.Sweep;
            this.MenuName = "SweepSetupMenuKrakatoa";
            this.Name = "SweepSetupMenuKrakatoa";
            this.Title = "Sweep Setup";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
