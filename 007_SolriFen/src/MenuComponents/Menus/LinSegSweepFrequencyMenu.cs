/*
 * Shows and edits the range of a frequency-based linear segmented sweep in a menu panel. Private
 * properties cache the start, stop, point-count and display values, and each setter also pushes
 * its value into the matching numeric item, so fields and items stay in step. On subscribe,
 * SubscribeEvents checks whether this menu suits the current sweep type. If it does, it hooks the
 * segmented-sweep and linear-frequency events and refreshes from SegSweep; if not, it switches to
 * the menu GetCorrectFreqMenu names. Start and stop edits go to the linear frequency sweep, the
 * maximize command goes to SegSweep, and each sets SendCommit in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using SolriFen.Events;
using SolriFen.MenuComponents;
using SolriFen.Utilities;
using AC_MiddleTierPublic.Sweep;
using AC_MiddleTierPublic;
using System.Resources;

namespace SolriFen.MenuComponents.Menus
{
    /// <summary>
    /// Menu panel built on BaseMenuControl. Its items are created in InitializeComponent, and the
    /// constructor then disables the read-only ones.
    /// </summary>
    public class LinSegSweepFrequencyMenu : BaseMenuControl
    {
        /// <summary>
        /// Editable start item. Its NumericValueChanged handler writes to
        /// LinearFrequencySweep.Frequency.StartFreq, and SegSweep_TotalDisplayPointEvent resets its
        /// SmallIncrement to the point spacing.
        /// </summary>
        private NumericRMenuItem startFreqPE;
        private System.Windows.Forms.ToolStripSeparator startFreqLOSeparator;
        /// <summary>
        /// Editable stop item. It is handled like startFreqPE but writes StopFreq.
        /// </summary>
        private NumericRMenuItem stopFreqPE;
        private System.Windows.Forms.ToolStripSeparator stopFreqLOSeparator;
        private GroupSeparator freqRelatedGroupSeparator;
        /// <summary>
        /// Point count shown as a disabled item. Its value comes only from the TotalPoints setter.
        /// </summary>
        private NumericRMenuItem numPointLO;
        private System.Windows.Forms.ToolStripSeparator numPointOSeparator;
        private System.Windows.Forms.GroupBox stepSizeNoteGrpBox;
        /// <summary>
        /// Read-only text box inside stepSizeNoteGrpBox. The group box sits in scrollablePanel1
        /// next to rMenuStrip.
        /// </summary>
        private System.Windows.Forms.TextBox stepSizeNote;
        /// <summary>
        /// Disabled in the constructor, so the display start and stop are shown here but cannot be
        /// edited.
        /// </summary>
        private NumericRMenuItem displayStartLO;
        private System.Windows.Forms.ToolStripSeparator displayStartLOSeparator;
        private NumericRMenuItem displayStopLO;
        private System.Windows.Forms.ToolStripSeparator displayStopLOSeparator;
        /// <summary>
        /// Clicking this item calls SegSweep.SetRangeToMax.
        /// </summary>
        private SubRMenuItem maximizeRangeFunc;
        private System.Windows.Forms.ToolStripSeparator maximizeRangeFuncSeparator;
        private GroupSeparator numPointsLOGroupSeparator;

        /// <summary>
        /// Constructor for LinSegSweepFrequencyMenu
        /// </summary>
        public LinSegSweepFrequencyMenu()
        {
            // Must run first, because it creates the items that the following lines disable.
            InitializeComponent();
            displayStartLO.Enabled = false;
            displayStopLO.Enabled = false;
            //  Grey out num points
            numPointLO.Enabled = false;
        }

        /// <summary>
        /// gets the frequency based segmented sweep object
        /// </summary>
        private IFreqBasedSegmentedSweep SegSweep
        {
            get
            {
                // Read on every access rather than stored, so subscribe, unsubscribe and every
                // refresh all use the segmented sweep that TrApp holds at that moment.
                return TrApp.LinearSegmentedSweep.FreqBased;
            }
        }

        #region Properties

        /// <summary>
        /// Display Start Freq
        /// </summary>
        private double DisplayStartFreq
        {
            set
            {
                // Each setter writes the backing field and then the item's DNumericVal. Each
                // getter returns only the field, so the item's value is never read back.
                displayStart = value;
                this.displayStartLO.DNumericVal = value;
            }
            get
            {
                return displayStart;
            }
        }

        /// <summary>
        /// Display Stop Freq
        /// </summary>
        private double DisplayStopFreq
        {
            set
            {
                displayStop = value;
                this.displayStopLO.DNumericVal = value;
            }
            get
            {
                return displayStop;
            }

        }

        /// <summary>
        /// Start Freq
        /// </summary>
        private double StartFreq
        {
            set
            {
                startFreq = value;
                this.startFreqPE.DNumericVal = value;
            }
            get
            {
                return startFreq;
            }
        }

        /// <summary>
        /// Stop Freq
        /// </summary>
        private double StopFreq
        {
            set
            {
                stopFreq = value;
                this.stopFreqPE.DNumericVal = value;
            }
            get
            {
                return stopFreq;
            }
        }

        /// <summary>
        /// Total Points
        /// </summary>
        private int TotalPoints
        {
            set
            {
                totalPoints = value;
                // The int count is stored into the item's double-valued DNumericVal.
                this.numPointLO.DNumericVal = value;
            }
            get
            {
                return totalPoints;
            }
        }
        #endregion Properties

        #region Data Members

        /// <summary>
        /// Backing fields stay at zero until updateMenuItems or an event handler fills them.
        /// </summary>
        int totalPoints = 0;
        double startFreq = 0.0;
        double stopFreq = 0.0;
        double displayStart = 0.0;
        double displayStop = 0.0;
        /// <summary>
        /// Set to true only when the matching-menu branch has attached the handlers. It guards the
        /// detach path so handlers are removed only after they were added.
        /// </summary>
        bool subscribeEvent = false;
        #endregion Data Members
        
        /// <summary>Required designer variable.</summary>
        private System.ComponentModel.IContainer components = null;
        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit Dispose, not from a finalizer
            // call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Method for setting UI property
        /// </summary>
        private void updateMenuItems()
        {
            
            // Pulls all five values from SegSweep together. It is used at subscribe time and on
            // UpdateRangeEvent, when the whole range may have changed.
            TotalPoints = SegSweep.TotalDisplayPoints;
            StartFreq = SegSweep.StartFreq;
            StopFreq = SegSweep.StopFreq;
            DisplayStartFreq = SegSweep.DisplayStartFreq;
            DisplayStopFreq = SegSweep.DisplayStopFreq;
        }

        /// <summary>
        /// Override for updating local variables
        /// </summary>
        protected override void updateLocalVariables()
        {
            // The items are refreshed before the base class runs its own update.
            updateMenuItems();
            base.updateLocalVariables();
        }

        /// <summary>
        /// this method checks if active channel is in if cw mode 
        /// the method returns correct menu name based on the condition
        /// </summary>
        /// <returns></returns>
        private string CheckIFSingleCW()
        {
            // Default result, kept unless the active channel is a network analyzer with an active
            // calibration in CW mode.
            string menuName = "LinLogFrequencyMenu";
            //If current app is Network analyzer.  
            if (Channels.ActiveChannel.ApplicationType == AC_MiddleTierPublic.MTEnum.ApplicationEnum.NetworkAnalyzer)
            {
                //Check calibration and CW mode
                if (TrApp.RFCalibrator.CalStatus && TrApp.RFCalibrator.ExistingCal.CwMode)
                    menuName = "SingleCwFrequencyMenu";
            }
            return menuName;
        }

        /// <summary>
        /// Maps a sweep type to the menu that should handle it. The three plain frequency sweep
        /// types share one answer, refined by CheckIFSingleCW, and any unlisted type returns an
        /// empty string.
        /// </summary>
        private string GetCorrectFreqMenu(AC_MiddleTierPublic.MTEnum.SweepTypeEnum type)
        {
            string menuName = "";
            switch (type)
            {
                case AC_MiddleTierPublic.MTEnum.SweepTypeEnum.LinearFrequencySweep:
                case AC_MiddleTierPublic.MTEnum.SweepTypeEnum.LogFrequencySweep:
                case AC_MiddleTierPublic.MTEnum.SweepTypeEnum.LinSwpFreqMode_IF:
                    menuName = "LinLogFrequencyMenu";
                    // Returns either LinLogFrequencyMenu or SingleCwFrequencyMenu, and that result
                    // is what this case yields.
                    menuName = CheckIFSingleCW();
                    break;
                case AC_MiddleTierPublic.MTEnum.SweepTypeEnum.LinearFreqBasedSegmentedSweep:
                    menuName = "LinSegSweepFrequencyMenu";
                    break; 
                case AC_MiddleTierPublic.MTEnum.SweepTypeEnum.LinSegIndex:
                    menuName = "LinIndexedSegSweepFrequencyMenu";
                    break;
                case AC_MiddleTierPublic.MTEnum.SweepTypeEnum.PowerSweep:
                    menuName = "PowerSweepFrequencyMenu";
                    break;
            }
            return menuName;
        }
        /// <summary>
        /// Subscription to all the events from middletier
        /// and eventhandlers
        /// </summary>
        /// <param name="subscribe"></param>
        protected override void SubscribeEvents(bool subscribe)
        {
            // The base subscription runs first, in both directions.
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                string menuName = GetCorrectFreqMenu(CurrentApp.SweepType);
                // A zero result means exact equality with this menu's name. Only then does this
                // instance attach its handlers.
                if (menuName.CompareTo(this.MenuName) == 0)
                {
                    // Values arrive from two sources: the segmented sweep itself and
                    // CurrentApp.LinearFrequencySweep.Frequency, which raises the range event.
                    SegSweep.SegmentUpdatedEvent += new EventHandler<ThreeParamEventArgs<IFrequencySweepSegment>>(SegSweep_SegmentUpdatedEvent);
                    CurrentApp.LinearFrequencySweep.Frequency.FrequencySweepEvent += new EventHandler<SweepRangeEventArgs<double>>(Frequency_FrequencySweepEvent);
                    SegSweep.TotalDisplayPointEvent += new EventHandler<ThreeParamEventArgs<int>>(SegSweep_TotalDisplayPointEvent);
                    SegSweep.StartFreqChangedEvent += new EventHandler<ThreeParamEventArgs<double>>(SegSweep_StartFreqChangedEvent);
                    SegSweep.StopFreqChangedEvent += new EventHandler<ThreeParamEventArgs<double>>(SegSweep_StopFreqChangedEvent);
                    SegSweep.UpdateRangeEvent += new EventHandler(SegSweep_UpdateRangeEvent);
                    // Values are read after the handlers are attached, so changes raised from this
                    // point on reach the handlers.
                    updateLocalVariables();
                    subscribeEvent = true;
                }
                else
                {
                    // This menu is wrong for the sweep type, so control passes to the correct one.
                    // Nothing is attached and subscribeEvent stays false.
                    changeMenu(menuName);
                }
            }
            else
            {
                if (subscribeEvent)
                {
                    // Removing a freshly created delegate works because delegate equality compares
                    // the target object and the method.
                    SegSweep.SegmentUpdatedEvent -= new EventHandler<ThreeParamEventArgs<IFrequencySweepSegment>>(SegSweep_SegmentUpdatedEvent);
                    CurrentApp.LinearFrequencySweep.Frequency.FrequencySweepEvent -= new EventHandler<SweepRangeEventArgs<double>>(Frequency_FrequencySweepEvent);
                    SegSweep.TotalDisplayPointEvent -= new EventHandler<ThreeParamEventArgs<int>>(SegSweep_TotalDisplayPointEvent);
                    SegSweep.StartFreqChangedEvent -= new EventHandler<ThreeParamEventArgs<double>>(SegSweep_StartFreqChangedEvent);
                    SegSweep.StopFreqChangedEvent -= new EventHandler<ThreeParamEventArgs<double>>(SegSweep_StopFreqChangedEvent);
                    SegSweep.UpdateRangeEvent -= new EventHandler(SegSweep_UpdateRangeEvent);
                    // Cleared so that a second unsubscribe does nothing.
                    subscribeEvent = false;
                }
            }
        }

        /// <summary>
        /// Range has been updated
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void SegSweep_UpdateRangeEvent(object sender, EventArgs e)
        {
            // The whole range may have moved, so every cached value is re-read before the text box
            // is refreshed.
            updateMenuItems();
            UpdateTextBox();
        }

        /// <summary>
        /// Event for stop freq changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void SegSweep_StopFreqChangedEvent(object sender, ThreeParamEventArgs<double> e)
        {
            // Only the stop value changes here. The step increments are recalculated only in
            // SegSweep_TotalDisplayPointEvent.
            StopFreq = e.ParamValue;
            UpdateTextBox();
        }

        /// <summary>
        /// event for Start freq changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void SegSweep_StartFreqChangedEvent(object sender, ThreeParamEventArgs<double> e)
        {
            StartFreq = e.ParamValue;
            UpdateTextBox();
        }

       

        /// <summary>
        /// event for Total Display points
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void SegSweep_TotalDisplayPointEvent(object sender, ThreeParamEventArgs<int> e)
        {
            // Stored before the guard, so the count updates even when the increments keep their
            // previous values.
            TotalPoints = e.ParamValue;
            // Needs a positive span and at least two points, which avoids dividing by zero or
            // getting a negative step. Example: start 1, stop 2 and 11 points give (2 - 1) / 10 =
            // 0.1, the spacing between adjacent points.
            if (StopFreq > StartFreq && TotalPoints > 1)
            {
                Double decimalPlace = (StopFreq - StartFreq) / (TotalPoints - 1);
                // Converted because the item increments are decimal. Both range items step by the
                // same point spacing.
                startFreqPE.SmallIncrement = Convert.ToDecimal(decimalPlace);
                stopFreqPE.SmallIncrement = Convert.ToDecimal(decimalPlace);
                
            }
        }

        /// <summary>
        /// event for Freq sweep range changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Frequency_FrequencySweepEvent(object sender, SweepRangeEventArgs<double> e)
        {
            StartFreq = e.Start;
            StopFreq = e.Stop;
            // The range event carries only start and stop, so the point count is read from
            // SegSweep.
            TotalPoints = SegSweep.TotalDisplayPoints;
            UpdateTextBox();
        }

        /// <summary>
        /// event for Segment has been updated
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void SegSweep_SegmentUpdatedEvent(object sender, ThreeParamEventArgs<IFrequencySweepSegment> e)
        {
            // A segment edit can move the range and the count, so all three are re-read. The
            // display start and stop are not refreshed here.
            StartFreq = SegSweep.StartFreq;
            StopFreq = SegSweep.StopFreq;
            TotalPoints = SegSweep.TotalDisplayPoints;
            UpdateTextBox();
        }

        /// <summary>
        /// event for Total Num point of active segment
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void SegSweep_TotalActiveSegNumPointEvent(object sender, ThreeParamEventArgs<int> e)
        {
            // Sets only the count. It neither refreshes the text box nor recalculates the
            // increments.
            TotalPoints = e.ParamValue;
        }

        /// <summary>
        /// Eventhandler for Event Numeric value changed on
        /// containing numeric property editor item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void startFreqPE_NumericValueChanged(object sender, EventArgs e)
        {
            // These casts sit outside the try block, so a sender or argument of another type
            // throws here and SendCommit is not set.
            NumericItemEvent nie = (NumericItemEvent)e;
            NumericRMenuItem item = (NumericRMenuItem)sender;
            try
            {
                // Writes to the linear frequency sweep, not to SegSweep. The cached StartFreq
                // changes only through the setters used by the event handlers and updateMenuItems.
                CurrentApp.LinearFrequencySweep.Frequency.StartFreq = nie.DNumericVal;
                
            }
            catch (Exception exc)
            {
                // Failures only write their message to the console, whereas
                // maximizeRangeFunc_Click uses WriteErrorToEventLog.
                System.Console.WriteLine(exc.Message);
            }
            finally
            {
                // Set whether or not the assignment threw.
                SendCommit = true;   

            }
        }
        /// <summary>
        /// Eventhandler for Event Numeric value changed on
        /// containing numeric property editor item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void stopFreqPE_NumericValueChanged(object sender, EventArgs e)
        {
            NumericItemEvent nie = (NumericItemEvent)e;
            NumericRMenuItem item = (NumericRMenuItem)sender;
            try
            {
                // Only a sender named "stopFreqPE" writes a value. Any other name does nothing,
                // but SendCommit is still set.
                switch (item.Name)
                {
                    case "stopFreqPE":
                        CurrentApp.LinearFrequencySweep.Frequency.StopFreq = nie.DNumericVal;
                        break;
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
        /// Event handler for maximize range command.
        /// </summary>
        void maximizeRangeFunc_Click(object sender, EventArgs e)
        {
            try
            {
                // Expands the range through the segmented sweep itself. Errors are passed to
                // WriteErrorToEventLog, and SendCommit is set in every case.
                SegSweep.SetRangeToMax();
            }
            catch (Exception exc)
            {
                WriteErrorToEventLog(exc);
            }
            finally
            {
                SendCommit = true;

            }
        }

        #endregion Properties        

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LinSegSweepFrequencyMenu));
            this.startFreqPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.startFreqLOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.stopFreqPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.stopFreqLOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.freqRelatedGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.numPointLO = new SolriFen.MenuComponents.NumericRMenuItem();
            this.numPointOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.stepSizeNoteGrpBox = new System.Windows.Forms.GroupBox();
            this.stepSizeNote = new System.Windows.Forms.TextBox();
            this.displayStartLO = new SolriFen.MenuComponents.NumericRMenuItem();
            this.displayStartLOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.displayStopLO = new SolriFen.MenuComponents.NumericRMenuItem();
            this.displayStopLOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.maximizeRangeFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.maximizeRangeFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.numPointsLOGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.stepSizeNoteGrpBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Freq. Seg. Swp.";
            resources.ApplyResources(this.menuTitleStrip, "menuTitleStrip");
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startFreqPE,
            this.startFreqLOSeparator,
            this.stopFreqPE,
            this.stopFreqLOSeparator,
            this.maximizeRangeFunc,
            this.maximizeRangeFuncSeparator,
            this.freqRelatedGroupSeparator,
            this.displayStartLO,
            this.displayStartLOSeparator,
            this.displayStopLO,
            this.displayStopLOSeparator,
            this.numPointLO,
            this.numPointOSeparator,
            this.numPointsLOGroupSeparator});
            resources.ApplyResources(this.rMenuStrip, "rMenuStrip");
            // 
            // menuReturnStrip1
            // 
            resources.ApplyResources(this.menuReturnStrip1, "menuReturnStrip1");
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Controls.Add(this.stepSizeNoteGrpBox);
            resources.ApplyResources(this.scrollablePanel1, "scrollablePanel1");
            this.scrollablePanel1.Controls.SetChildIndex(this.rMenuStrip, 0);
            this.scrollablePanel1.Controls.SetChildIndex(this.stepSizeNoteGrpBox, 0);
            // 
            // startFreqPE
            // 
            this.startFreqPE.ActiveItem = false;
            resources.ApplyResources(this.startFreqPE, "startFreqPE");
            this.startFreqPE.DecimalPlaces = 9;
            this.startFreqPE.DecimalPlacesStr = "N9";
            this.startFreqPE.DielectricVal = 1.000649D;
            this.startFreqPE.DNumericVal = 10D;
            this.startFreqPE.HasAssociatedTable = false;
            this.startFreqPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.startFreqPE.MaximumVal = new decimal(new int[] {
            -1604378624,
            18,
            0,
            0});
            this.startFreqPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.startFreqPE.Name = "startFreqPE";
            this.startFreqPE.NumericVal = new decimal(new int[] {
            -1530494976,
            232830,
            0,
            917504});
            this.startFreqPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.startFreqPE.ParamLabel = "Start Range";
            this.startFreqPE.ParamLabelVal = "";
            this.startFreqPE.PreceedingString = "";
            this.startFreqPE.RadioGroupName = null;
            this.startFreqPE.RadioSelected = false;
            this.startFreqPE.Rollover = false;
            this.startFreqPE.ShowChecked = false;
            this.startFreqPE.ShowHasSubMenu = false;
            this.startFreqPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.startFreqPE.SubMenuName = "";
            this.startFreqPE.TableName = null;
            this.startFreqPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.GHz;
            this.startFreqPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Frequency;
            this.startFreqPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.startFreqPE.TrailingString = "";
            this.startFreqPE.NumericValueChanged += new System.EventHandler(this.startFreqPE_NumericValueChanged);
            // 
            // startFreqLOSeparator
            // 
            this.startFreqLOSeparator.Name = "startFreqLOSeparator";
            resources.ApplyResources(this.startFreqLOSeparator, "startFreqLOSeparator");
            // 
            // stopFreqPE
            // 
            this.stopFreqPE.ActiveItem = false;
            resources.ApplyResources(this.stopFreqPE, "stopFreqPE");
            this.stopFreqPE.DecimalPlaces = 9;
            this.stopFreqPE.DecimalPlacesStr = "N9";
            this.stopFreqPE.DielectricVal = 1.000649D;
            this.stopFreqPE.DNumericVal = 80.1236D;
            this.stopFreqPE.HasAssociatedTable = false;
            this.stopFreqPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.stopFreqPE.MaximumVal = new decimal(new int[] {
            -1604378624,
            18,
            0,
            0});
            this.stopFreqPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.stopFreqPE.Name = "stopFreqPE";
            this.stopFreqPE.NumericVal = new decimal(new int[] {
            -274935808,
            1865522,
            0,
            917504});
            this.stopFreqPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.stopFreqPE.ParamLabel = "Stop Range";
            this.stopFreqPE.ParamLabelVal = "";
            this.stopFreqPE.PreceedingString = "";
            this.stopFreqPE.RadioGroupName = null;
            this.stopFreqPE.RadioSelected = false;
            this.stopFreqPE.Rollover = false;
            this.stopFreqPE.ShowChecked = false;
            this.stopFreqPE.ShowHasSubMenu = false;
            this.stopFreqPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.stopFreqPE.SubMenuName = null;
            this.stopFreqPE.TableName = null;
            this.stopFreqPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.GHz;
            this.stopFreqPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Frequency;
            this.stopFreqPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.stopFreqPE.TrailingString = "";
            this.stopFreqPE.NumericValueChanged += new System.EventHandler(this.stopFreqPE_NumericValueChanged);
            // 
            // stopFreqLOSeparator
            // 
            this.stopFreqLOSeparator.Name = "stopFreqLOSeparator";
            resources.ApplyResources(this.stopFreqLOSeparator, "stopFreqLOSeparator");
            // 
            // freqRelatedGroupSeparator
            // 
            this.freqRelatedGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.freqRelatedGroupSeparator.Name = "freqRelatedGroupSeparator";
            resources.ApplyResources(this.freqRelatedGroupSeparator, "freqRelatedGroupSeparator");
            // 
            // numPointLO
            // 
            this.numPointLO.ActiveItem = false;
            resources.ApplyResources(this.numPointLO, "numPointLO");
            this.numPointLO.DecimalPlaces = 0;
            this.numPointLO.DecimalPlacesStr = "N0";
            this.numPointLO.DielectricVal = 1.000649D;
            this.numPointLO.DNumericVal = 0D;
            this.numPointLO.HasAssociatedTable = false;
            this.numPointLO.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numPointLO.MaximumVal = new decimal(new int[] {
            100001,
            0,
            0,
            0});
            this.numPointLO.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.numPointLO.Name = "numPointLO";
            this.numPointLO.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numPointLO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.numPointLO.ParamLabel = "DataPoints";
            this.numPointLO.ParamLabelVal = "";
            this.numPointLO.PreceedingString = "";
            this.numPointLO.RadioGroupName = null;
            this.numPointLO.RadioSelected = false;
            this.numPointLO.Rollover = false;
            this.numPointLO.ShowChecked = false;
            this.numPointLO.ShowHasSubMenu = false;
            this.numPointLO.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numPointLO.SubMenuName = null;
            this.numPointLO.TableName = null;
            this.numPointLO.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Unitless;
            this.numPointLO.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Percent;
            this.numPointLO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.numPointLO.TrailingString = "";
            // 
            // numPointOSeparator
            // 
            this.numPointOSeparator.Name = "numPointOSeparator";
            resources.ApplyResources(this.numPointOSeparator, "numPointOSeparator");
            // 
            // stepSizeNoteGrpBox
            // 
            this.stepSizeNoteGrpBox.Controls.Add(this.stepSizeNote);
            resources.ApplyResources(this.stepSizeNoteGrpBox, "stepSizeNoteGrpBox");
            this.stepSizeNoteGrpBox.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.stepSizeNoteGrpBox.ForeColor = System.Drawing.Color.Blue;
            this.stepSizeNoteGrpBox.Name = "stepSizeNoteGrpBox";
            this.stepSizeNoteGrpBox.TabStop = false;
            // 
            // stepSizeNote
            // 
            resources.ApplyResources(this.stepSizeNote, "stepSizeNote");
            this.stepSizeNote.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.stepSizeNote.ForeColor = System.Drawing.Color.Blue;
            this.stepSizeNote.Name = "stepSizeNote";
            this.stepSizeNote.ReadOnly = true;
            this.stepSizeNote.TabStop = false;
            // 
            // displayStartLO
            // 
            this.displayStartLO.ActiveItem = false;
            resources.ApplyResources(this.displayStartLO, "displayStartLO");
            this.displayStartLO.DecimalPlaces = 9;
            this.displayStartLO.DecimalPlacesStr = "N9";
            this.displayStartLO.DielectricVal = 1.000649D;
            this.displayStartLO.DNumericVal = 0D;
            this.displayStartLO.HasAssociatedTable = false;
            this.displayStartLO.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.displayStartLO.MaximumVal = new decimal(new int[] {
            -1604378624,
            18,
            0,
            0});
            this.displayStartLO.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.displayStartLO.Name = "displayStartLO";
            this.displayStartLO.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.displayStartLO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.displayStartLO.ParamLabel = "Display Start";
            this.displayStartLO.ParamLabelVal = "";
            this.displayStartLO.PreceedingString = "";
            this.displayStartLO.RadioGroupName = null;
            this.displayStartLO.RadioSelected = false;
            this.displayStartLO.Rollover = false;
            this.displayStartLO.ShowChecked = false;
            this.displayStartLO.ShowHasSubMenu = false;
            this.displayStartLO.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.displayStartLO.SubMenuName = null;
            this.displayStartLO.TableName = null;
            this.displayStartLO.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.GHz;
            this.displayStartLO.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Frequency;
            this.displayStartLO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.displayStartLO.TrailingString = "";
            // 
            // displayStartLOSeparator
            // 
            this.displayStartLOSeparator.Name = "displayStartLOSeparator";
            resources.ApplyResources(this.displayStartLOSeparator, "displayStartLOSeparator");
            // 
            // displayStopLO
            // 
            this.displayStopLO.ActiveItem = false;
            resources.ApplyResources(this.displayStopLO, "displayStopLO");
            this.displayStopLO.DecimalPlaces = 9;
            this.displayStopLO.DecimalPlacesStr = "N9";
            this.displayStopLO.DielectricVal = 1.000649D;
            this.displayStopLO.DNumericVal = 0D;
            this.displayStopLO.HasAssociatedTable = false;
            this.displayStopLO.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.displayStopLO.MaximumVal = new decimal(new int[] {
            -1604378624,
            18,
            0,
            0});
            this.displayStopLO.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.displayStopLO.Name = "displayStopLO";
            this.displayStopLO.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.displayStopLO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.displayStopLO.ParamLabel = "Display Stop";
            this.displayStopLO.ParamLabelVal = "";
            this.displayStopLO.PreceedingString = "";
            this.displayStopLO.RadioGroupName = null;
            this.displayStopLO.RadioSelected = false;
            this.displayStopLO.Rollover = false;
            this.displayStopLO.ShowChecked = false;
            this.displayStopLO.ShowHasSubMenu = false;
            this.displayStopLO.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.displayStopLO.SubMenuName = null;
            this.displayStopLO.TableName = null;
            this.displayStopLO.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.GHz;
            this.displayStopLO.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Frequency;
            this.displayStopLO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.displayStopLO.TrailingString = "";
            // 
            // displayStopLOSeparator
            // 
            this.displayStopLOSeparator.Name = "displayStopLOSeparator";
            resources.ApplyResources(this.displayStopLOSeparator, "displayStopLOSeparator");
            // 
            // maximizeRangeFunc
            // 
            this.maximizeRangeFunc.ActiveItem = false;
            resources.ApplyResources(this.maximizeRangeFunc, "maximizeRangeFunc");
            this.maximizeRangeFunc.HasAssociatedTable = false;
            this.maximizeRangeFunc.Name = "maximizeRangeFunc";
            this.maximizeRangeFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.maximizeRangeFunc.ParamLabel = "Maximize Range";
            this.maximizeRangeFunc.RadioGroupName = null;
            this.maximizeRangeFunc.RadioSelected = false;
            this.maximizeRangeFunc.Rollover = false;
            this.maximizeRangeFunc.ShowChecked = false;
            this.maximizeRangeFunc.ShowHasSubMenu = false;
            this.maximizeRangeFunc.SubMenuName = null;
            this.maximizeRangeFunc.TableName = null;
            this.maximizeRangeFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.maximizeRangeFunc.Click += new System.EventHandler(this.maximizeRangeFunc_Click);
            // 
            // maximizeRangeFuncSeparator
            // 
            this.maximizeRangeFuncSeparator.Name = "maximizeRangeFuncSeparator";
            resources.ApplyResources(this.maximizeRangeFuncSeparator, "maximizeRangeFuncSeparator");
            // 
            // numPointsLOGroupSeparator
            // 
            this.numPointsLOGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.numPointsLOGroupSeparator.Name = "numPointsLOGroupSeparator";
            resources.ApplyResources(this.numPointsLOGroupSeparator, "numPointsLOGroupSeparator");
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "LinSegSweepFrequencyMenu";
            this.Title = "Freq. Seg. Swp.";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.stepSizeNoteGrpBox.ResumeLayout(false);
            this.stepSizeNoteGrpBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        
    }
}
