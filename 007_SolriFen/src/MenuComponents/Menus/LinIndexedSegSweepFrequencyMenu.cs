/*
 * Drives the side menu for the index-based segmented sweep, reached through
 * TrApp.LinearSegmentedSweep.IndexBased. On subscribe, it first maps the current sweep type to a
 * menu name. Only when that name is this menu's own are handlers attached and the items refreshed;
 * otherwise it calls changeMenu and attaches nothing. The subscribeEvent flag records which path
 * was taken, so unsubscribe removes handlers only when they were added. Edits to the start and
 * stop index and the maximize action write to the sweep object and set SendCommit in finally,
 * while the sweep's events write values back into the items.
 */
using System;
using System.Windows.Forms;
using SolriFen.Events;
using AC_MiddleTierPublic.Sweep;
using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents.Menus
{
    /// <summary>
    /// Side menu for index-based segmented sweeps, the twin of LinSegSweepFrequencyMenu: start and
    /// stop index can be edited or set to the maximum, while display start, display stop and point
    /// count are shown only. When the sweep type calls for a different frequency menu, it switches
    /// to that menu.
    /// </summary>
    public class LinIndexedSegSweepFrequencyMenu : BaseMenuControl
    {
        /// <summary>
        /// Editable start and stop indices: whole numbers from 1 to 100000 with no unit.
        /// </summary>
        private NumericRMenuItem startIndexPE;
        private ToolStripSeparator startIndexPESeparator;
        private NumericRMenuItem stopIndexPE;
        private ToolStripSeparator stopIndexPESeparator;
        private SubRMenuItem maximizeRangeFunc;
        private ToolStripSeparator maximizeRangeFuncSeparator;
        /// <summary>
        /// Display start, display stop and point count, filled only by updateMenuItems and the
        /// sweep events.
        /// </summary>
        private NumericRMenuItem displayStartLO;
        private ToolStripSeparator displayStartLOSeparator;
        private NumericRMenuItem displayStopLO;
        private ToolStripSeparator displayStopLOSeparator;
        private NumericRMenuItem numPointLO;
        private ToolStripSeparator numPointLOSeparator;

        /// <summary>
        /// True only while this menu's sweep handlers are attached.
        /// </summary>
        bool subscribeEvent = false;

        private System.ComponentModel.IContainer components = null;

        public LinIndexedSegSweepFrequencyMenu()
        {
            InitializeComponent();
            // The display range and point count are read-only here.
            displayStartLO.Enabled = false;
            displayStopLO.Enabled = false;
            numPointLO.Enabled = false;
        }

        /// <summary>
        /// gets the index based segmented sweep object
        /// </summary>
        private IIndexBasedSegmentedSweep SegSweep
        {
            // Read from TrApp on every access rather than cached in a field.
            get { return TrApp.LinearSegmentedSweep.IndexBased; }
        }

        /// <summary>
        /// Copies all five values from the sweep into the items; used on refresh, range updates and
        /// segment updates.
        /// </summary>
        private void updateMenuItems()
        {
            numPointLO.DNumericVal = SegSweep.TotalDisplayPoints;
            startIndexPE.DNumericVal = SegSweep.StartIndex;
            stopIndexPE.DNumericVal = SegSweep.StopIndex;
            displayStartLO.DNumericVal = SegSweep.DisplayStartIndex;
            displayStopLO.DNumericVal = SegSweep.DisplayStopIndex;
        }

        protected override void updateLocalVariables()
        {
            updateMenuItems();
            base.updateLocalVariables();
        }

        /// <summary>
        /// The menu of the sweep types that are not index-based segmented; they are named as the
        /// other frequency menus name them.
        /// </summary>
        private string GetCorrectFreqMenu(AC_MiddleTierPublic.MTEnum.SweepTypeEnum type)
        {
            // Example: LinearFreqBasedSegmentedSweep returns "LinSegSweepFrequencyMenu", while any
            // type not listed falls to "LinLogFrequencyMenu".
            switch (type)
            {
                case AC_MiddleTierPublic.MTEnum.SweepTypeEnum.LinSegIndex:
                    // Returning this menu's own MenuName is what lets SubscribeEvents recognise a
                    // match.
                    return this.MenuName;
                case AC_MiddleTierPublic.MTEnum.SweepTypeEnum.LinearFreqBasedSegmentedSweep:
                    return "LinSegSweepFrequencyMenu";
                case AC_MiddleTierPublic.MTEnum.SweepTypeEnum.PowerSweep:
                    return "PowerSweepFrequencyMenu";
                default:
                    return "LinLogFrequencyMenu";
            }
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                string menuName = GetCorrectFreqMenu(CurrentApp.SweepType);
                // A result of zero means the current sweep type belongs to this menu.
                if (menuName.CompareTo(this.MenuName) == 0)
                {
                    SegSweep.SegmentUpdatedEvent += new EventHandler<ThreeParamEventArgs<IFrequencySweepSegment>>(SegSweep_SegmentUpdatedEvent);
                    SegSweep.TotalDisplayPointEvent += new EventHandler<ThreeParamEventArgs<int>>(SegSweep_TotalDisplayPointEvent);
                    SegSweep.StartIndexChangedEvent += new EventHandler<ThreeParamEventArgs<int>>(SegSweep_StartIndexChangedEvent);
                    SegSweep.StopIndexChangedEvent += new EventHandler<ThreeParamEventArgs<int>>(SegSweep_StopIndexChangedEvent);
                    SegSweep.UpdateRangeEvent += new EventHandler(SegSweep_UpdateRangeEvent);
                    // The items are reloaded after all handlers are attached, and subscribeEvent
                    // is set last.
                    updateLocalVariables();
                    subscribeEvent = true;
                }
                else
                {
                    // Nothing is attached on this path, so subscribeEvent stays false and the
                    // later unsubscribe call does nothing.
                    changeMenu(menuName);
                }
            }
            else if (subscribeEvent)
            {
                // Reached only after a matching subscribe, so this never removes handlers that
                // were not added.
                SegSweep.SegmentUpdatedEvent -= new EventHandler<ThreeParamEventArgs<IFrequencySweepSegment>>(SegSweep_SegmentUpdatedEvent);
                SegSweep.TotalDisplayPointEvent -= new EventHandler<ThreeParamEventArgs<int>>(SegSweep_TotalDisplayPointEvent);
                SegSweep.StartIndexChangedEvent -= new EventHandler<ThreeParamEventArgs<int>>(SegSweep_StartIndexChangedEvent);
                SegSweep.StopIndexChangedEvent -= new EventHandler<ThreeParamEventArgs<int>>(SegSweep_StopIndexChangedEvent);
                SegSweep.UpdateRangeEvent -= new EventHandler(SegSweep_UpdateRangeEvent);
                subscribeEvent = false;
            }
        }

        void SegSweep_UpdateRangeEvent(object sender, EventArgs e)
        {
            // A range update can move the start, stop, display and point values together, so all
            // of them are reloaded.
            updateMenuItems();
            UpdateTextBox();
        }

        void SegSweep_SegmentUpdatedEvent(object sender, ThreeParamEventArgs<IFrequencySweepSegment> e)
        {
            updateMenuItems();
            UpdateTextBox();
        }

        void SegSweep_TotalDisplayPointEvent(object sender, ThreeParamEventArgs<int> e)
        {
            // Only the point count item changes here.
            numPointLO.DNumericVal = e.ParamValue;
        }

        void SegSweep_StartIndexChangedEvent(object sender, ThreeParamEventArgs<int> e)
        {
            startIndexPE.DNumericVal = e.ParamValue;
            UpdateTextBox();
        }

        void SegSweep_StopIndexChangedEvent(object sender, ThreeParamEventArgs<int> e)
        {
            stopIndexPE.DNumericVal = e.ParamValue;
            UpdateTextBox();
        }

        private void startIndexPE_NumericValueChanged(object sender, EventArgs e)
        {
            NumericItemEvent nie = (NumericItemEvent)e;
            try
            {
                // The cast truncates toward zero; for example, 12.9 becomes 12.
                SegSweep.StartIndex = (int)nie.DNumericVal;
            }
            catch (Exception exc)
            {
                // Rejected indices are written to the console only.
                System.Console.WriteLine(exc.Message);
            }
            finally
            {
                // Runs even when setting the index threw.
                SendCommit = true;
            }
        }

        private void stopIndexPE_NumericValueChanged(object sender, EventArgs e)
        {
            NumericItemEvent nie = (NumericItemEvent)e;
            try
            {
                SegSweep.StopIndex = (int)nie.DNumericVal;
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

        void maximizeRangeFunc_Click(object sender, EventArgs e)
        {
            try
            {
                SegSweep.SetRangeToMax();
            }
            catch (Exception exc)
            {
                // Failures here go to WriteErrorToEventLog instead of the console.
                WriteErrorToEventLog(exc);
            }
            finally
            {
                // Runs whether or not SetRangeToMax threw.
                SendCommit = true;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Only startIndexPE, stopIndexPE and maximizeRangeFunc get handlers; the display and
        /// point-count items are wired to no event.
        /// </summary>
        private void InitializeComponent()
        {
            this.startIndexPE = new NumericRMenuItem();
            this.startIndexPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.stopIndexPE = new NumericRMenuItem();
            this.stopIndexPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.maximizeRangeFunc = new SubRMenuItem();
            this.maximizeRangeFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.displayStartLO = new NumericRMenuItem();
            this.displayStartLOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.displayStopLO = new NumericRMenuItem();
            this.displayStopLOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.numPointLO = new NumericRMenuItem();
            this.numPointLOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Index Seg. Swp.";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startIndexPE,
            this.startIndexPESeparator,
            this.stopIndexPE,
            this.stopIndexPESeparator,
            this.maximizeRangeFunc,
            this.maximizeRangeFuncSeparator,
            this.displayStartLO,
            this.displayStartLOSeparator,
            this.displayStopLO,
            this.displayStopLOSeparator,
            this.numPointLO,
            this.numPointLOSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 412);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
            // 
            // startIndexPE
            // 
            this.startIndexPE.AutoSize = false;
            this.startIndexPE.Name = "startIndexPE";
            this.startIndexPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.startIndexPE.ParamLabel = "Start Index";
            this.startIndexPE.Size = new System.Drawing.Size(198, 58);
            this.startIndexPE.Text = "Start Index";
            this.startIndexPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.startIndexPE.DecimalPlaces = 0;
            this.startIndexPE.DecimalPlacesStr = "N0";
            this.startIndexPE.MinimumVal = 1;
            this.startIndexPE.MaximumVal = 100000;
            this.startIndexPE.SmallIncrement = 1;
            this.startIndexPE.LargeIncrement = 10;
            this.startIndexPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.None;
            this.startIndexPE.NumericValueChanged += new System.EventHandler(this.startIndexPE_NumericValueChanged);
            // 
            // startIndexPESeparator
            // 
            this.startIndexPESeparator.Name = "startIndexPESeparator";
            this.startIndexPESeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // stopIndexPE
            // 
            this.stopIndexPE.AutoSize = false;
            this.stopIndexPE.Name = "stopIndexPE";
            this.stopIndexPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.stopIndexPE.ParamLabel = "Stop Index";
            this.stopIndexPE.Size = new System.Drawing.Size(198, 58);
            this.stopIndexPE.Text = "Stop Index";
            this.stopIndexPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.stopIndexPE.DecimalPlaces = 0;
            this.stopIndexPE.DecimalPlacesStr = "N0";
            this.stopIndexPE.MinimumVal = 1;
            this.stopIndexPE.MaximumVal = 100000;
            this.stopIndexPE.SmallIncrement = 1;
            this.stopIndexPE.LargeIncrement = 10;
            this.stopIndexPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.None;
            this.stopIndexPE.NumericValueChanged += new System.EventHandler(this.stopIndexPE_NumericValueChanged);
            // 
            // stopIndexPESeparator
            // 
            this.stopIndexPESeparator.Name = "stopIndexPESeparator";
            this.stopIndexPESeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // maximizeRangeFunc
            // 
            this.maximizeRangeFunc.AutoSize = false;
            this.maximizeRangeFunc.Name = "maximizeRangeFunc";
            this.maximizeRangeFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.maximizeRangeFunc.ParamLabel = "Maximize Range";
            this.maximizeRangeFunc.Size = new System.Drawing.Size(198, 58);
            this.maximizeRangeFunc.Text = "Maximize Range";
            this.maximizeRangeFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.maximizeRangeFunc.Click += new System.EventHandler(this.maximizeRangeFunc_Click);
            // 
            // maximizeRangeFuncSeparator
            // 
            this.maximizeRangeFuncSeparator.Name = "maximizeRangeFuncSeparator";
            this.maximizeRangeFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // displayStartLO
            // 
            this.displayStartLO.AutoSize = false;
            this.displayStartLO.Name = "displayStartLO";
            this.displayStartLO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.displayStartLO.ParamLabel = "Display Start";
            this.displayStartLO.Size = new System.Drawing.Size(198, 58);
            this.displayStartLO.Text = "Display Start";
            this.displayStartLO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.displayStartLO.DecimalPlaces = 0;
            this.displayStartLO.DecimalPlacesStr = "N0";
            this.displayStartLO.MinimumVal = 1;
            this.displayStartLO.MaximumVal = 100000;
            this.displayStartLO.SmallIncrement = 1;
            this.displayStartLO.LargeIncrement = 10;
            this.displayStartLO.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.None;
            // 
            // displayStartLOSeparator
            // 
            this.displayStartLOSeparator.Name = "displayStartLOSeparator";
            this.displayStartLOSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // displayStopLO
            // 
            this.displayStopLO.AutoSize = false;
            this.displayStopLO.Name = "displayStopLO";
            this.displayStopLO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.displayStopLO.ParamLabel = "Display Stop";
            this.displayStopLO.Size = new System.Drawing.Size(198, 58);
            this.displayStopLO.Text = "Display Stop";
            this.displayStopLO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.displayStopLO.DecimalPlaces = 0;
            this.displayStopLO.DecimalPlacesStr = "N0";
            this.displayStopLO.MinimumVal = 1;
            this.displayStopLO.MaximumVal = 100000;
            this.displayStopLO.SmallIncrement = 1;
            this.displayStopLO.LargeIncrement = 10;
            this.displayStopLO.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.None;
            // 
            // displayStopLOSeparator
            // 
            this.displayStopLOSeparator.Name = "displayStopLOSeparator";
            this.displayStopLOSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // numPointLO
            // 
            this.numPointLO.AutoSize = false;
            this.numPointLO.Name = "numPointLO";
            this.numPointLO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.numPointLO.ParamLabel = "DataPoints";
            this.numPointLO.Size = new System.Drawing.Size(198, 58);
            this.numPointLO.Text = "DataPoints";
            this.numPointLO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.numPointLO.DecimalPlaces = 0;
            this.numPointLO.DecimalPlacesStr = "N0";
            this.numPointLO.MinimumVal = 1;
            this.numPointLO.MaximumVal = 100000;
            this.numPointLO.SmallIncrement = 1;
            this.numPointLO.LargeIncrement = 10;
            this.numPointLO.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.None;
            // 
            // numPointLOSeparator
            // 
            this.numPointLOSeparator.Name = "numPointLOSeparator";
            this.numPointLOSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // LinIndexedSegSweepFrequencyMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "LinIndexedSegSweepFrequencyMenu";
            this.Name = "LinIndexedSegSweepFrequencyMenu";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "Index Seg. Swp.";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
