/*
 * Shows the segments of the active channel's linear segmented sweep in a grid, one row per
 * segment, and writes user edits back to either the frequency-based or the index-based sweep
 * object, as chosen by SegSweepType. SubscribeEvents fetches the sweep objects from the active
 * channel and hooks their events; list and segment updates rebuild rows through
 * updateLocalVariables and updateOneRowData, and display-selection events show or hide the IFBW,
 * power and averaging columns. Edits flow the other way: entering a cell loads its value and
 * column limits into msender, which drives the ar tool strip, and a changed value is written into
 * the cell as "number unit" text that CellValueChanged parses with ConvertToBaseUnits before
 * assigning the matching segment property. The doNotUpdateMT and doNotUpdateUI flags stop these
 * two directions from echoing into each other. Rows are inserted and deleted through the
 * row-header context menu, and createFile and recallFile save and load grid text as XML.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using static AC_MiddleTierPublic.Utilities.Terminator;
using System.Collections.Generic;
using System.Xml;
using SolriFen.Events;
using SolriFen.MenuComponents;
using SolriFen.TablesDialogsComponents.Tables;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Sweep;
using AC_MiddleTierPublic.VNAException;

namespace SolriFen.TablesDialogsComponents.VectorStarTables
{
    /// <summary>
    /// User Control for a Segmented Frequency Sweep.
    /// The actual Segments have a User Interface of a DataGrid
    /// control.
    /// </summary>
    public partial class SegmentedSweepSetupTableVectorStar : BaseTableControl
    {
        /// <summary>
        /// Prefix code reported by the most recent UnitConversion.ConvertToCurrentUnit call; every
        /// conversion overwrites it, so it must be encoded with freqTermSel before the next
        /// conversion runs.
        /// </summary>
        TerminatorPrefix code;
        /// <summary>
        /// Scratch holder for the last converted display value; updateOneRowData and
        /// UpdateDisplayStartStopFreq overwrite it before each use, so it carries no meaning
        /// between calls.
        /// </summary>
        public double DoubleVal = 0;
        /// <summary>
        /// Segment count returned by NumSegments only when SegSweepType is neither FreqBased nor
        /// IndexBased.
        /// </summary>
        int numSegments = 1;
        /// <summary>
        /// Set once in the constructor to the grid's column count, after InitializeComponent has
        /// added the fifteen designer columns.
        /// </summary>
        public int numColumn;
        public int numSelRowToCopy = 0;
        /// <summary>
        /// Separator between the number and the unit in cell text; every parser here splits on it,
        /// and msender_NumericValueChanged writes exactly one space so the split yields the number
        /// and the unit as two parts.
        /// </summary>
        char splitter = ' ';
        /// <summary>
        /// When true, CellValueChanged skips writing to the sweep object; updateLocalVariables
        /// raises it while it fills cells from the sweep so that its own writes are not sent back
        /// as if they were user edits.
        /// </summary>
        bool doNotUpdateMT = false;   // used for updating the DGV while
        // not commiting back to MT.
        bool doNotUpdateUI = false;   // used for updating the MT when not
        // wanting to update UI.
        public string[,] tempStringArray;
        /// <summary>
        /// Scratch result of the last split on splitter; each parse overwrites it, so callers read
        /// it only right after their own Split.
        /// </summary>
        public string[] ValueWTerm = new string[2];

        /// <summary>
        /// Converts between prefix codes and their unit text: encodeTerminator builds the suffix
        /// shown in cells, and decodeTerminator turns that suffix back into a prefix code.
        /// </summary>
        FreqTerminatorSel freqTermSel = new FreqTerminatorSel();
        /// <summary>
        /// Holds the numeric value, unit, limits and increments shown by the ar tool strip;
        /// assigning it to ar.Controller pushes a new state, and its NumericValueChanged event
        /// carries changes made in the tool strip back into the grid.
        /// </summary>
        NumericRMenuItem msender = new NumericRMenuItem();

        /// <summary>
        /// Selects which of the two sweep objects every dispatch in this class uses; it must be set
        /// before SubscribeEvents, since that call decides which sweep's events are hooked.
        /// </summary>
        private MTEnum.SegSweepType segSweepType;

        #region Constructor & Dispose
        public SegmentedSweepSetupTableVectorStar()
        {
            // Any failure during construction is only logged, so the control is still created,
            // with the designer's limits left in place for the columns not yet reached.
            try
            {
                InitializeComponent();
                #region limit values
                // The designer gives every custom column a minimum of 1 and the same large
                // maximum; these lines replace them with per-column limits, which
                // AssignCommonValuestoControl copies into msender whenever a cell of that column
                // is entered.
                segFreq1Col.MinimumVal = 0;
                segFreq2Col.MinimumVal = 0;
                numOfPtsCol.MaximumVal = 1000000;
                numOfPtsCol.MinimumVal = 0;
                // Source power cells accept -100 to 100, the only columns whose range includes
                // negative values.
                p1SrcPowerCol.MaximumVal = 100;
                p1SrcPowerCol.MinimumVal = -100;
                p2SrcPowerCol.MaximumVal = 100;
                p2SrcPowerCol.MinimumVal = -100;
                p3SrcPowerCol.MaximumVal = 100;
                p3SrcPowerCol.MinimumVal = -100;
                p4SrcPowerCol.MaximumVal = 100;
                p4SrcPowerCol.MinimumVal = -100;
                averagingCol.MaximumVal = 1000000;
                averagingCol.MinimumVal = 0;
                IFBWCol.MaximumVal = 1000000;
                IFBWCol.MinimumVal = 0;
                
                #endregion

                this.segmentSweepDataGridView.RowHeadersWidth = 50;

                numColumn = this.segmentSweepDataGridView.ColumnCount;
                // freqTypeSel is declared further down but, as a field initializer, it is filled
                // before this constructor body runs. Its order matters: updateOneRowData picks
                // entry 0 for StartStop, 1 for StartStep and 2 for CW, and updateMTFreqType,
                // updateMTFreq1 and updateMTFreq2 switch on these exact strings.
                freqTypeCol.Items.AddRange(freqTypeSel);

                // Overrides the designer's true, so the tool strip is shown without a close
                // button.
                ar.ShowCloseButton = false;
            }
            catch (Exception e)
            {
                WriteErrorToEventLog("SegmentSweepSetupTable: " + e.Message);
            }
        }
        #endregion
        /// <summary>
        /// Items of the frequency-definition combo column; the text of each entry is also the
        /// switch key in updateMTFreqType, updateMTFreq1 and updateMTFreq2, so changing an entry
        /// needs the same change in those switches.
        /// </summary>
        string[] freqTypeSel = new string[] { "Start & Stop", "Start & Step Size", "CW (F2 not used)" };

        private void segmentSweepDataGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                e.Location.Offset(e.RowIndex * 100, e.ColumnIndex * 20);
            }
        }

        /// <summary>
        /// Backing field for IsDiscrete; its only visible effect is the header text of the
        /// frequency-definition column.
        /// </summary>
        private bool isDiscrete = false;

        protected override void SubscribeEvents(bool subscribe)
        {
            try
            {
                // Re-reads the sweep objects from the active channel on each call, before
                // base.SubscribeEvents, so both subscribing and unsubscribing act on the channel
                // that is active at the time of the call.
                LinearSegmentSweep = Channels.ActiveChannel.TransmisionReflection.LinearSegmentedSweep ;
                FreqBaseSegSweep = LinearSegmentSweep.FreqBased;
                IndexBaseSegSweep = LinearSegmentSweep.IndexBased;

                base.SubscribeEvents(subscribe);

                if (subscribe)
                {
                    // mIsPresetDone comes from the base class; when it is set, column widths are
                    // reset once and the flag is cleared, so later subscriptions keep widths the
                    // user has changed.
                    if (mIsPresetDone)
                    {
                        AdjustWidthofGridViewColumns();
                        mIsPresetDone = false;
                    }
                    // Rebuilds every row from the current sweep before the events are attached, so
                    // the grid starts in step with the sweep object.
                    updateLocalVariables(true);
                    // Subscribe to events

                    this.msender.NumericValueChanged += new System.EventHandler(this.msender_NumericValueChanged);

                    LinearSegmentSweep.DisplayIFBWSelectionChangeEvent += new EventHandler<ThreeParamEventArgs<bool>>(LinearSegmentSweep_DisplayIFBWSelectionChangeEvent);
                    LinearSegmentSweep.DisplayPowerSelectionChangeEvent += new EventHandler<ThreeParamEventArgs<bool>>(LinearSegmentSweep_DisplayPowerSelectionChangeEvent);
                    LinearSegmentSweep.DisplayAveragionSelectionChangeEvent += new EventHandler<ThreeParamEventArgs<bool>>(LinearSegmentSweep_DisplayAveragionSelectionChangeEvent);
                    // One handler serves every system port; a reference attenuator change on any
                    // port relabels the four power column headers.
                    foreach (ISystemPort sp in SystemControl.SystemPortCollection)
                    {
                        sp.Attenuation.RefAttenuatorChangeEvent += new EventHandler(Attenuation_RefAttenuatorChangeEvent);
                    }

                    // Only the events of the current sweep type are hooked, and IsDiscrete is
                    // seeded from that sweep so the header is correct before the first change
                    // event arrives.
                    if (SegSweepType == MTEnum.SegSweepType.FreqBased)
                    {
                        IsDiscrete = FreqBaseSegSweep.IsDiscrete;
                            FreqBaseSegSweep.IsDiscreteChangedEvent += new EventHandler<ThreeParamEventArgs<bool>>(FreqBaseSegSweep_IsDiscreteChangedEvent);
                        FreqBaseSegSweep.SegmentUpdatedEvent += new EventHandler<ThreeParamEventArgs<IFrequencySweepSegment>>(FreqBaseSegSweep_SegmentUpdatedEvent);
                        FreqBaseSegSweep.UpdateAllListEvent += new EventHandler(FreqBaseSegSweep_UpdateAllListEvent);
                        FreqBaseSegSweep.UpdateRangeEvent += new EventHandler(FreqBaseSegSweep_UpdateRangeEvent);
                    }
                    else if (SegSweepType == MTEnum.SegSweepType.IndexBased)
                    {
                        IsDiscrete = IndexBaseSegSweep.IsDiscrete;
                            IndexBaseSegSweep.IsDiscreteChangedEvent += new EventHandler<ThreeParamEventArgs<bool>>(IndexBaseSegSweep_IsDiscreteChangedEvent);
                        IndexBaseSegSweep.SegmentUpdatedEvent += new EventHandler<ThreeParamEventArgs<IFrequencySweepSegment>>(IndexBaseSegSweep_SegmentUpdatedEvent);
                        IndexBaseSegSweep.UpdateAllListEvent += new EventHandler(IndexBaseSegSweep_UpdateAllListEvent);
                        IndexBaseSegSweep.UpdateRangeEvent += new EventHandler(IndexBaseSegSweep_UpdateRangeEvent);
                    }
                }
                else
                {
                    // Unsubscribe to events
                    this.msender.NumericValueChanged -= new System.EventHandler(this.msender_NumericValueChanged);

                    // Removing with a freshly created delegate works because delegates compare
                    // equal when target and method match. Only the handlers of the current
                    // SegSweepType are removed, so SegSweepType must hold the same value here as
                    // it did when subscribing, or the other type's handlers stay attached.
                    LinearSegmentSweep.DisplayIFBWSelectionChangeEvent -= new EventHandler<ThreeParamEventArgs<bool>>(LinearSegmentSweep_DisplayIFBWSelectionChangeEvent);
                    LinearSegmentSweep.DisplayPowerSelectionChangeEvent -= new EventHandler<ThreeParamEventArgs<bool>>(LinearSegmentSweep_DisplayPowerSelectionChangeEvent);
                    LinearSegmentSweep.DisplayAveragionSelectionChangeEvent -= new EventHandler<ThreeParamEventArgs<bool>>(LinearSegmentSweep_DisplayAveragionSelectionChangeEvent);
                    foreach (ISystemPort sp in SystemControl.SystemPortCollection)
                    {
                        sp.Attenuation.RefAttenuatorChangeEvent -= new EventHandler(Attenuation_RefAttenuatorChangeEvent);
                    }
                    if (SegSweepType == MTEnum.SegSweepType.FreqBased)
                    {
                        FreqBaseSegSweep.IsDiscreteChangedEvent -= new EventHandler<ThreeParamEventArgs<bool>>(FreqBaseSegSweep_IsDiscreteChangedEvent);
                        FreqBaseSegSweep.SegmentUpdatedEvent -= new EventHandler<ThreeParamEventArgs<IFrequencySweepSegment>>(FreqBaseSegSweep_SegmentUpdatedEvent);
                        FreqBaseSegSweep.UpdateAllListEvent -= new EventHandler(FreqBaseSegSweep_UpdateAllListEvent);
                        FreqBaseSegSweep.UpdateRangeEvent -= new EventHandler(FreqBaseSegSweep_UpdateRangeEvent);
                    }
                    else if (SegSweepType == MTEnum.SegSweepType.IndexBased)
                    {
                        IndexBaseSegSweep.IsDiscreteChangedEvent -= new EventHandler<ThreeParamEventArgs<bool>>(IndexBaseSegSweep_IsDiscreteChangedEvent);
                        IndexBaseSegSweep.SegmentUpdatedEvent -= new EventHandler<ThreeParamEventArgs<IFrequencySweepSegment>>(IndexBaseSegSweep_SegmentUpdatedEvent);
                        IndexBaseSegSweep.UpdateAllListEvent -= new EventHandler(IndexBaseSegSweep_UpdateAllListEvent);
                        IndexBaseSegSweep.UpdateRangeEvent -= new EventHandler(IndexBaseSegSweep_UpdateRangeEvent);
                    }
                }
            }
            catch (Exception e)
            {
                // Failures while hooking or unhooking are only logged; the work stops at the
                // failing line, so handlers attached before it remain attached.
                WriteErrorToEventLog(e.Message);
            }
        }

        /// <summary>
        /// Invoke blocks the raising thread until the headers are updated on the UI thread, unlike
        /// the BeginInvoke used by the sweep event handlers.
        /// </summary>
        void Attenuation_RefAttenuatorChangeEvent(object sender, EventArgs e)
        {
            if (InvokeRequired)
                Invoke(new MethodInvoker(UpdateAttenuationHeader));
            else UpdateAttenuationHeader();
        }
        /// <summary>
        /// Marks a non-standard frequency list in the header of the F1/F2 definition column when
        /// IsDiscrete is set.
        /// </summary>
        private void updateFreqColumn()
        {
            if (isDiscrete)
            {
                freqTypeCol.HeaderText = "Freq Def. for F1 & F2 [NonStandard]";
            }
            else
            {
                freqTypeCol.HeaderText = "Freq Def. for F1 & F2";
            }
        }

        /// <summary>
        /// The setter stores the flag first and then updates the header on the UI thread, using a
        /// blocking Invoke when called from another thread.
        /// </summary>
        private bool IsDiscrete
        {
            get { return isDiscrete; }
            set
            {
                isDiscrete = value;
                if (InvokeRequired)
                    Invoke(new MethodInvoker(updateFreqColumn));
                else updateFreqColumn();
            }
        }

        /// <summary>
        /// Plain storage; changing it neither resubscribes events nor refreshes the grid, so
        /// SubscribeEvents or a list update must follow.
        /// </summary>
        public MTEnum.SegSweepType SegSweepType
        {
            get { return segSweepType; }
            set { segSweepType = value; }
        }
        /// <summary>
        /// Sets the same shortened titles that updateOneRowData also writes whenever a row is
        /// refreshed.
        /// </summary>
        private void UpdateAttenuationHeader()
        {
            p1SrcPowerCol.HeaderText = "P1 Src Pwr";
            p2SrcPowerCol.HeaderText = "P2 Src Pwr";
            p3SrcPowerCol.HeaderText = "P3 Src Pwr";
            p4SrcPowerCol.HeaderText = "P4 Src Pwr";
        }

        /// <summary>
        /// Refreshed from Channels.ActiveChannel on each SubscribeEvents call; FreqBaseSegSweep and
        /// IndexBaseSegSweep are taken from its FreqBased and IndexBased members.
        /// </summary>
        ILinearSegmentedSweep LinearSegmentSweep { get; set; }
        IFreqBasedSegmentedSweep FreqBaseSegSweep { get; set; }
        IIndexBasedSegmentedSweep IndexBaseSegSweep { get; set; }

        /// <summary>
        /// Reads the count live from the sweep object on every access, so loops that test it see
        /// changes made by the sweep between passes.
        /// </summary>
        private int NumSegments
        {
            get
            {
                if (SegSweepType == MTEnum.SegSweepType.FreqBased)
                    return FreqBaseSegSweep.NumSegments;
                else if (SegSweepType == MTEnum.SegSweepType.IndexBased)
                    return IndexBaseSegSweep.NumSegments;
                else
                    return numSegments;
            }
        }

        /// <summary>
        /// Returns the sweep matching SegSweepType and falls back to the frequency-based one for
        /// any other value; used where only members common to both are needed, such as CwMode and
        /// the frequency span.
        /// </summary>
        private ISegmentedSweep CurrentSegmentedSweep
        {
            get
            {
                if (SegSweepType == MTEnum.SegSweepType.FreqBased)
                    return FreqBaseSegSweep;
                else if (SegSweepType == MTEnum.SegSweepType.IndexBased)
                    return IndexBaseSegSweep;
                else
                    return FreqBaseSegSweep;
            }
        }

        /// <summary>
        /// Delegate type used to re-post this handler onto the UI thread with its original
        /// arguments.
        /// </summary>
        private delegate void IndexBaseSegSweepIsDiscreteChangedInvoke(object sender, ThreeParamEventArgs<bool> e);
        private void IndexBaseSegSweep_IsDiscreteChangedEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            // Events may arrive on a worker thread; BeginInvoke queues the same call on the UI
            // thread and returns at once, and the queued call then passes this check. Changes from
            // the sweep type not currently shown are ignored.
            if (InvokeRequired)
                BeginInvoke(new IndexBaseSegSweepIsDiscreteChangedInvoke(IndexBaseSegSweep_IsDiscreteChangedEvent), new object[] { sender, e });
            else if (SegSweepType == MTEnum.SegSweepType.IndexBased)
            {
                IsDiscrete = e.ParamValue;
            }
        }
        private delegate void FreqBaseSegSweepIsDiscreteChangedInvoke(object sender, ThreeParamEventArgs<bool> e);
        private void FreqBaseSegSweep_IsDiscreteChangedEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            // Same marshaling as the index-based handler; the change is ignored unless the grid
            // shows the frequency-based sweep.
            if (InvokeRequired)
                BeginInvoke(new FreqBaseSegSweepIsDiscreteChangedInvoke(FreqBaseSegSweep_IsDiscreteChangedEvent), new object[] { sender, e });
            else if (SegSweepType == MTEnum.SegSweepType.FreqBased)
            {
                IsDiscrete = e.ParamValue;
            }
        }

        /// <summary>
        /// Resets every column to 100 pixels, then widens the frequency-definition combo column
        /// back to the 150 pixels the designer gives it.
        /// </summary>
        private void AdjustWidthofGridViewColumns()
        {
            foreach (DataGridViewColumn dgvc in segmentSweepDataGridView.Columns)
            {
                dgvc.Width = 100;
            }
            freqTypeCol.Width = 150;
        }
        private delegate void IndexBaseSegSweepUpdateRangeInvoke(object sender, EventArgs e);
        private void IndexBaseSegSweep_UpdateRangeEvent(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new IndexBaseSegSweepUpdateRangeInvoke(IndexBaseSegSweep_UpdateRangeEvent), new object[] { sender, e });
                return;
            }
            // With frequency blanking on, both range labels show placeholder text instead of
            // indexes; otherwise they show the display start and stop index of the index-based
            // sweep. updateLocalVariables also calls this directly with null arguments, which are
            // never read.
            if (FrequencyBlanking)
            {
                lblStartFreq.Text = "Start XXXXXX";
                lblStopFreq.Text = "Stop XXXXXX";
            }
            else
            {
                lblStartFreq.Text = "Start " + LinearSegmentSweep.IndexBased.DisplayStartIndex.ToString();
                lblStopFreq.Text = "Stop " + LinearSegmentSweep.IndexBased.DisplayStopIndex.ToString();
            }
        }
        private delegate void FreqBaseSegSweepUpdateRangeInvoke(object sender, EventArgs e);
        private void FreqBaseSegSweep_UpdateRangeEvent(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new FreqBaseSegSweepUpdateRangeInvoke(FreqBaseSegSweep_UpdateRangeEvent), new object[] { sender, e });
                return;
            }
            // Also called directly with null arguments from updateLocalVariables; the arguments
            // are not read, and the values come from the frequency-based sweep.
            UpdateDisplayStartStopFreq(LinearSegmentSweep.FreqBased.DisplayStartFreq, LinearSegmentSweep.FreqBased.DisplayStopFreq);

        }
        private void UpdateDisplayStartStopFreq(double dStartFreq, double dStopFreq)
        {
            // Each base-unit frequency is converted to a display value and a prefix code, passed
            // through GetFreqValWithFreqBlankingCheck and followed by the unit text; code is
            // encoded before the second conversion overwrites it.
            DoubleVal = Convert.ToDouble(UnitConversion.ConvertToCurrentUnit(Convert.ToDecimal(dStartFreq), TerminatorType.Freq, out code));
            this.lblStartFreq.Text = "Start " + GetFreqValWithFreqBlankingCheck(DoubleVal) + " " + this.freqTermSel.encodeTerminator(code);
            DoubleVal = Convert.ToDouble(UnitConversion.ConvertToCurrentUnit(Convert.ToDecimal(dStopFreq), TerminatorType.Freq, out code));
            this.lblStopFreq.Text = "Stop " + GetFreqValWithFreqBlankingCheck(DoubleVal) + " " + this.freqTermSel.encodeTerminator(code);
        }

        #region Event Handlers
        /// <summary>
        /// Event handler for a value change in the text box tool strip.
        /// Writes the new value with its unit into the current cell.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void msender_NumericValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The EventArgs is cast through object to NumericItemEvent; any other argument
                // type throws, and the catch only writes the message to the console.
                NumericItemEvent numericVal = (NumericItemEvent)(object)e;
                TerminatorPrefix refPrefixCode = TerminatorPrefix.Null;
                // The value is scaled to the display unit, then the cell text is built as the
                // number, one space, and the prefix text joined to the unit text, both looked up
                // by enum value; this is the form that ConvertToBaseUnits and the tool strip
                // initializers split back apart.
                decimal dVal = UnitConversion.ConvertToCurrentUnit(numericVal.NumericVal, this.msender.TerminatorType, out refPrefixCode);
                string currVal = Convert.ToDouble(dVal) + " " + TerminatorPrefixString[(int)refPrefixCode] + TerminatorTypeString[(int)this.msender.TerminatorType];
                // Writing the cell raises CellValueChanged, which parses this text and assigns the
                // matching segment property in the sweep object unless doNotUpdateMT is set.
                this.segmentSweepDataGridView.CurrentCell.Value = currVal;
                // Reloads msender from the cell so the tool strip shows the value as it now stands
                // in the grid.
                UpdateTextBoxValue();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
        private void UpdateTextBoxValue()
        {
            if (msender == null)
                return;
            // The tool strip is disabled by activeTextBoxToolStrip for check box, combo, derived
            // and blanked cells, and in that case msender is left untouched.
            if (!ar.Enabled) return;
            // "CW Frequency1" is set by AssignCommonValuestoControl for F1 of a CW segment;
            // keeping that label stops it from reverting to the column header, and passing it as
            // the override makes UpdateTextBox reapply it.
            if (msender.ParamLabelVal != "CW Frequency1")
            {
                msender.ParamLabelVal = this.segmentSweepDataGridView.Columns[this.segmentSweepDataGridView.CurrentCell.ColumnIndex].HeaderText;
                msender.ParamLabel = this.segmentSweepDataGridView.Columns[this.segmentSweepDataGridView.CurrentCell.ColumnIndex].HeaderText;
                // CurrentCell.Value must be non-null here, since ToString is called on it
                // directly.
                UpdateTextBox(segmentSweepDataGridView.CurrentCell.Value.ToString(), "");
            }
            else
            {
                UpdateTextBox(segmentSweepDataGridView.CurrentCell.Value.ToString(), "CW Frequency1");
            }
        }
        private void DGVTextBoxToolStrip_TextChanged(object sender, EventArgs e)
        {
            // Copies the tool strip's raw text into the current cell, which then goes through
            // CellValueChanged like any other edit.
            this.segmentSweepDataGridView.CurrentCell.Value = ar.Text;
        }

        private delegate void IndexBaseSegSweepUpdateAllListInvoke(object sender, EventArgs e);
        /// <summary>
        /// This is the event raised when the complete list of Segments are
        /// updated in MT.  This function updates the datagrid with the
        /// retrieved Sweep Segment data from MT.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IndexBaseSegSweep_UpdateAllListEvent(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new IndexBaseSegSweepUpdateAllListInvoke(IndexBaseSegSweep_UpdateAllListEvent), new object[] { sender, e });
                return;
            }
            // Skipped while updateMTFreqType is part-way through changing a segment, so the grid
            // is not rebuilt from a half-updated segment; otherwise every row is cleared and
            // re-added.
            if (!doNotUpdateUI)
            {
                updateLocalVariables(true);
            }
        }

        private delegate void FreqBaseSegSweepUpdateAllListInvoke(object sender, EventArgs e);
        /// <summary>
        /// This is the event raised when the complete list of Segments are
        /// updated in MT.  This function updates the datagrid with the
        /// retrieved Sweep Segment data from MT.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FreqBaseSegSweep_UpdateAllListEvent(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new FreqBaseSegSweepUpdateAllListInvoke(FreqBaseSegSweep_UpdateAllListEvent), new object[] { sender, e });
                return;
            }
            // Same guard as the index-based list handler; a full rebuild also resets the current
            // cell to the last row.
            if (!doNotUpdateUI)
            {
                updateLocalVariables(true);
            }
        }

        private delegate void IndexBaseSegSweepSegmentUpdatedInvoke(object sender, ThreeParamEventArgs<IFrequencySweepSegment> e);

        /// <summary>
        /// Event raised when only one of the Segments changed.  This
        /// function updates the datagrid with only that line's data.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IndexBaseSegSweep_SegmentUpdatedEvent(object sender, ThreeParamEventArgs<IFrequencySweepSegment> e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new IndexBaseSegSweepSegmentUpdatedInvoke(IndexBaseSegSweep_SegmentUpdatedEvent), new object[] { sender, e });
                return;
            }
            // Passing false rewrites the existing rows in place instead of clearing them, which
            // keeps the current cell, and the tool strip is then reloaded from that cell. Every
            // segment row is rewritten, not only the segment carried in the event arguments.
            if (!doNotUpdateUI)
            {
                updateLocalVariables(false);
                UpdateTextBoxValue();
            }
        }
        private delegate void FreqBaseSegSweepSegmentUpdatedInvoke(object sender, ThreeParamEventArgs<IFrequencySweepSegment> e);

        /// <summary>
        /// Event raised when only one of the Segments changed.  This
        /// function updates the datagrid with only that line's data.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FreqBaseSegSweep_SegmentUpdatedEvent(object sender, ThreeParamEventArgs<IFrequencySweepSegment> e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new FreqBaseSegSweepSegmentUpdatedInvoke(FreqBaseSegSweep_SegmentUpdatedEvent), new object[] { sender, e });
                return;
            }
            // Same in-place refresh as the index-based segment handler, skipped while
            // updateMTFreqType holds doNotUpdateUI.
            if (!doNotUpdateUI)
            {
                updateLocalVariables(false);
                UpdateTextBoxValue();
            }
        }

        private delegate void LinearSegmentSweepDisplayAveragionSelectionChangeInvoke(object sender, ThreeParamEventArgs<bool> e);
        private void LinearSegmentSweep_DisplayAveragionSelectionChangeEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            // Re-posts to the UI thread with BeginInvoke; the event arguments are not read, and
            // visibility comes from the sweep's current flag.
            if (InvokeRequired)
                BeginInvoke(new LinearSegmentSweepDisplayAveragionSelectionChangeInvoke(LinearSegmentSweep_DisplayAveragionSelectionChangeEvent), new object[]{sender,e});
            else
                updateDisplayAveragingSel();
        }
        /// <summary>
        /// Visibility follows the sweep's flag; this runs on each refresh in updateLocalVariables
        /// as well as on the change event.
        /// </summary>
        private void updateDisplayAveragingSel()
        {
            if (LinearSegmentSweep.DisplayAveragingSelection)
            {
                averagingCol.Visible = true;
            }
            else
            {
                averagingCol.Visible = false;
            }
        }
        private delegate void LinearSegmentSweepDisplayPowerSelectionChangeInvoke(object sender, ThreeParamEventArgs<bool> e);
        private void LinearSegmentSweep_DisplayPowerSelectionChangeEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            if (InvokeRequired)
                BeginInvoke(new LinearSegmentSweepDisplayPowerSelectionChangeInvoke(LinearSegmentSweep_DisplayPowerSelectionChangeEvent), new object[]{sender, e});
            else
                updateDisplayPowerSel();
        }
        private void updateDisplayPowerSel()
        {
            // With the external port test set on, all four power columns follow the display flag.
            // Otherwise P3 and P4 stay hidden, because in that mode updateOneRowData fills cells 9
            // and 10 from Port0 and Port1, repeating the P1 and P2 values.
            if (SystemControl.Configuration.IsExternalPortsTestSetOn)
            {
                if (LinearSegmentSweep.DisplayPowerSelection)
                {
                    p1SrcPowerCol.Visible = true;
                    p2SrcPowerCol.Visible = true;
                    p3SrcPowerCol.Visible = true;
                    p4SrcPowerCol.Visible = true;
                }
                else
                {
                    p1SrcPowerCol.Visible = false;
                    p2SrcPowerCol.Visible = false;
                    p3SrcPowerCol.Visible = false;
                    p4SrcPowerCol.Visible = false;
                }
            }
            else
            {
                if (LinearSegmentSweep.DisplayPowerSelection)
                {
                    p1SrcPowerCol.Visible = true;
                    p2SrcPowerCol.Visible = true;
                    p3SrcPowerCol.Visible = false;
                    p4SrcPowerCol.Visible = false;
                }
                else
                {
                    p1SrcPowerCol.Visible = false;
                    p2SrcPowerCol.Visible = false;
                    p3SrcPowerCol.Visible = false;
                    p4SrcPowerCol.Visible = false;
                }
            }
        }
        private delegate void LinearSegmentSweepDisplayIFBWSelectionChangeInvoke(object sender, ThreeParamEventArgs<bool> e);
        private void LinearSegmentSweep_DisplayIFBWSelectionChangeEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            if (InvokeRequired)
                BeginInvoke(new LinearSegmentSweepDisplayIFBWSelectionChangeInvoke(LinearSegmentSweep_DisplayIFBWSelectionChangeEvent), new object[]{sender, e});
            else
                updateDisplayIFBWSel();
        }
        private void updateDisplayIFBWSel()
        {
            if (LinearSegmentSweep.DisplayIFBWSelection)
            {
                IFBWCol.Visible = true;
            }
            else
            {
                IFBWCol.Visible = false;
            }
        }

        #endregion
        #region Update DGV Commands
        /// <summary>
        /// Called to update the contents of the DataGridView after
        /// a modification of MT data or reset request from MT.
        /// </summary>
        /// <param name="IsAllListUpdate"></param>
        private void updateLocalVariables(bool IsAllListUpdate)
        {
            try
            {
                // Raised before any cell is written, so CellValueChanged does not send these
                // values back to the sweep; it is lowered after the rows are filled and before the
                // range labels and column visibility are refreshed.
                doNotUpdateMT = true;
                if (IsAllListUpdate)
                {
                    // A full update starts from an empty grid; a partial update keeps the rows and
                    // relies on updateOneRowData to skip segment indexes past RowCount.
                    this.segmentSweepDataGridView.Rows.Clear();
                }
                int i = 0;

                // With zero segments nothing below runs, so no rows are added and the labels and
                // column visibility keep their previous state.
                if (NumSegments > 0)
                {
                    if (IsAllListUpdate)
                        this.segmentSweepDataGridView.Rows.Add(NumSegments);

                    // The index range column only applies to index-based sweeps.
                    if (SegSweepType == MTEnum.SegSweepType.FreqBased)
                    {
                        this.indexRangeCol.Visible = false;
                    }
                    else if (SegSweepType == MTEnum.SegSweepType.IndexBased)
                    {
                        this.indexRangeCol.Visible = true;
                    }
                    // NumSegments is read from the sweep object on every pass.
                    for (i = 0; i < NumSegments; i++)
                    {
                        updateOneRowData(i);
                    }
                    // After the loop i equals NumSegments, so this selects the first cell of the
                    // last row; that raises CellEnter, which sets the tool strip for the check box
                    // column.
                    if (IsAllListUpdate)
                        this.segmentSweepDataGridView.CurrentCell = this.segmentSweepDataGridView.Rows[i - 1].Cells[0];

                    doNotUpdateMT = false;
                    // The range labels are refreshed by calling the event handlers directly; on
                    // the UI thread they skip their BeginInvoke branch.
                    if (SegSweepType == MTEnum.SegSweepType.IndexBased)
                        IndexBaseSegSweep_UpdateRangeEvent(null, null);
                    else if (SegSweepType == MTEnum.SegSweepType.FreqBased)
                        FreqBaseSegSweep_UpdateRangeEvent(null, null);
                    updateDisplayAveragingSel();
                    updateDisplayIFBWSel();
                    updateDisplayPowerSel();
                }
            }
            catch (Exception e)
            {
                // Any failure while rebuilding is shown to the user in a message box.
                MessageBox.Show(e.Message);
            }
        }
        /// <summary>
        /// Update One Row's Data with the retrieved values at the "ith" index.
        /// </summary>
        /// <param name="i">Index of current value </param>
        private void updateOneRowData(int i)
        {
            // Guard for partial updates: a segment index with no matching grid row is skipped.
            if (!(i < this.segmentSweepDataGridView.RowCount)) return;
            p1SrcPowerCol.HeaderText = "P1 Src Pwr";
            p2SrcPowerCol.HeaderText = "P2 Src Pwr";
            p3SrcPowerCol.HeaderText = "P3 Src Pwr";
            p4SrcPowerCol.HeaderText = "P4 Src Pwr";
            // Cell indexes below follow the designer column order: 0 on, 1 frequency definition, 2
            // F1, 3 F2, 4 points, 5 step or stop, 6 IFBW, 7 to 10 source power, 11 averaging, 14
            // index range.
            int startIndex, stopIndex, ticker;
            #region Freq Based Segment
            if (SegSweepType == MTEnum.SegSweepType.FreqBased)
            {
                // The row header shows the segment's own SegmentNum rather than the row position.
                segmentSweepDataGridView.Rows[i].HeaderCell.Value = FreqBaseSegSweep.Segments[i].SegmentNum.ToString();

                this.segmentSweepDataGridView.Rows[i].Cells[0].Value = FreqBaseSegSweep.Segments[i].IsOn;

                // A CW segment has a single frequency: F1 shows CwFreq, and F2 is grayed, emptied
                // and made read-only; in this frequency-based branch the points cell is also
                // grayed and made read-only.
                if (FreqBaseSegSweep.Segments[i].CwMode)
                {
                    this.segmentSweepDataGridView.Rows[i].Cells[1].Value = freqTypeSel[2];
                    // DisplayMember is assigned only when it differs, avoiding a repeated column
                    // update for every CW row.
                    if (freqTypeCol != null && freqTypeCol.DisplayMember != freqTypeSel[2])
                    {
                        freqTypeCol.DisplayMember = freqTypeSel[2];
                    }
                    DoubleVal = Convert.ToDouble(UnitConversion.ConvertToCurrentUnit(Convert.ToDecimal(FreqBaseSegSweep.Segments[i].CwFreq), TerminatorType.Freq, out code));
                    this.segmentSweepDataGridView.Rows[i].Cells[2].Value = GetFreqValWithFreqBlankingCheck(DoubleVal) + " " + freqTermSel.encodeTerminator(code);
                    this.segmentSweepDataGridView.Rows[i].Cells[3].Style.BackColor = System.Drawing.Color.LightGray;
                    this.segmentSweepDataGridView.Rows[i].Cells[3].Style.ForeColor = System.Drawing.Color.LightGray;
                    this.segmentSweepDataGridView.Rows[i].Cells[3].ReadOnly = true;
                    this.segmentSweepDataGridView.Rows[i].Cells[3].Value = string.Empty;
                    this.segmentSweepDataGridView.Rows[i].Cells[4].Style.BackColor = System.Drawing.Color.LightGray;
                    this.segmentSweepDataGridView.Rows[i].Cells[4].ReadOnly = true;
                    this.segmentSweepDataGridView.Rows[i].Cells[5].Value = GetFreqValWithFreqBlankingCheck(FreqBaseSegSweep.Segments[i].StepSize) + " " + freqTermSel.encodeTerminator(code);
                    this.segmentSweepDataGridView.Rows[i].Cells[5].ToolTipText = "Step Freq";
                }
                else
                {
                    // For StartStop, F2 holds the stop frequency and cell 5 the derived step; for
                    // StartStep, F2 holds the step and cell 5 the derived stop. The tool tip of
                    // cell 5 names which of the two it shows.
                    switch (FreqBaseSegSweep.Segments[i].VariableSpanType)
                    {
                        case MTEnum.VariableSpanTypeEnum.StartStop:
                            this.segmentSweepDataGridView.Rows[i].Cells[1].Value = freqTypeSel[0];
                            DoubleVal = Convert.ToDouble(UnitConversion.ConvertToCurrentUnit(Convert.ToDecimal(FreqBaseSegSweep.Segments[i].StartFreq), TerminatorType.Freq, out code));
                            this.segmentSweepDataGridView.Rows[i].Cells[2].Value = GetFreqValWithFreqBlankingCheck(DoubleVal) + " " + freqTermSel.encodeTerminator(code);
                            DoubleVal = Convert.ToDouble(UnitConversion.ConvertToCurrentUnit(Convert.ToDecimal(FreqBaseSegSweep.Segments[i].StopFreq), TerminatorType.Freq, out code));
                            this.segmentSweepDataGridView.Rows[i].Cells[3].Value = GetFreqValWithFreqBlankingCheck(DoubleVal) + " " + freqTermSel.encodeTerminator(code);
                            this.segmentSweepDataGridView.Rows[i].Cells[3].Style.BackColor = System.Drawing.Color.White;
                            this.segmentSweepDataGridView.Rows[i].Cells[3].Style.ForeColor = System.Drawing.Color.Black;
                            this.segmentSweepDataGridView.Rows[i].Cells[4].Style.BackColor = System.Drawing.Color.White;
                            DoubleVal = Convert.ToDouble(UnitConversion.ConvertToCurrentUnit(Convert.ToDecimal(FreqBaseSegSweep.Segments[i].StepSize), TerminatorType.Freq, out code));
                            this.segmentSweepDataGridView.Rows[i].Cells[5].Value = GetFreqValWithFreqBlankingCheck(DoubleVal) + " " + freqTermSel.encodeTerminator(code);
                            this.segmentSweepDataGridView.Rows[i].Cells[5].ToolTipText = "Step Freq";
                            break;
                        case MTEnum.VariableSpanTypeEnum.StartStep:
                            this.segmentSweepDataGridView.Rows[i].Cells[1].Value = freqTypeSel[1];
                            DoubleVal = Convert.ToDouble(UnitConversion.ConvertToCurrentUnit(Convert.ToDecimal(FreqBaseSegSweep.Segments[i].StartFreq), TerminatorType.Freq, out code));
                            this.segmentSweepDataGridView.Rows[i].Cells[2].Value = GetFreqValWithFreqBlankingCheck(DoubleVal) + " " + freqTermSel.encodeTerminator(code);
                            DoubleVal = Convert.ToDouble(UnitConversion.ConvertToCurrentUnit(Convert.ToDecimal(FreqBaseSegSweep.Segments[i].StepSize), TerminatorType.Freq, out code));
                            this.segmentSweepDataGridView.Rows[i].Cells[3].Value = GetFreqValWithFreqBlankingCheck(DoubleVal) + " " + freqTermSel.encodeTerminator(code);
                            this.segmentSweepDataGridView.Rows[i].Cells[3].Style.BackColor = System.Drawing.Color.White;
                            this.segmentSweepDataGridView.Rows[i].Cells[3].Style.ForeColor = System.Drawing.Color.Black;
                            this.segmentSweepDataGridView.Rows[i].Cells[4].Style.BackColor = System.Drawing.Color.White;
                            DoubleVal = Convert.ToDouble(UnitConversion.ConvertToCurrentUnit(Convert.ToDecimal(FreqBaseSegSweep.Segments[i].StopFreq), TerminatorType.Freq, out code));
                            this.segmentSweepDataGridView.Rows[i].Cells[5].Value = GetFreqValWithFreqBlankingCheck(DoubleVal) + " " + freqTermSel.encodeTerminator(code);
                            this.segmentSweepDataGridView.Rows[i].Cells[5].ToolTipText = "Stop Freq";
                            break;
                    }
                }
                // Points, IFBW, power and averaging are written for every span type, CW included.
                this.segmentSweepDataGridView.Rows[i].Cells[4].Value = FreqBaseSegSweep.Segments[i].NumPoints;
                // Cell 5 is always grayed; its column is read-only in the designer and
                // CellValueChanged has no case for it.
                this.segmentSweepDataGridView.Rows[i].Cells[5].Style.BackColor = System.Drawing.Color.LightGray;

                // IFBW is converted and suffixed like a frequency, so its cell text has the same
                // number-and-unit form that ConvertToBaseUnits parses.
                DoubleVal = Convert.ToDouble(UnitConversion.ConvertToCurrentUnit(Convert.ToDecimal(FreqBaseSegSweep.Segments[i].SegmentIFBW), TerminatorType.Freq, out code));
                this.segmentSweepDataGridView.Rows[i].Cells[6].Value = GetFreqValWithFreqBlankingCheck(DoubleVal) + " " + freqTermSel.encodeTerminator(code);

                this.segmentSweepDataGridView.Rows[i].Cells[7].Value = FreqBaseSegSweep.Segments[i].PowerCollections[MTEnum.PortNumberEnum.Port0].SrcPower;

                this.segmentSweepDataGridView.Rows[i].Cells[8].Value = FreqBaseSegSweep.Segments[i].PowerCollections[MTEnum.PortNumberEnum.Port1].SrcPower;

                // Columns 9 and 10 show ports 2 and 3 only with the external test set on;
                // otherwise they repeat ports 0 and 1, and updateDisplayPowerSel hides them in
                // that mode.
                this.segmentSweepDataGridView.Rows[i].Cells[9].Value = FreqBaseSegSweep.Segments[i].PowerCollections[SystemControl.Configuration.IsExternalPortsTestSetOn ? MTEnum.PortNumberEnum.Port2 : MTEnum.PortNumberEnum.Port0].SrcPower;

                this.segmentSweepDataGridView.Rows[i].Cells[10].Value = FreqBaseSegSweep.Segments[i].PowerCollections[SystemControl.Configuration.IsExternalPortsTestSetOn ? MTEnum.PortNumberEnum.Port3 : MTEnum.PortNumberEnum.Port1].SrcPower;

                this.segmentSweepDataGridView.Rows[i].Cells[11].Value = FreqBaseSegSweep.Segments[i].AveragingFactor;
            }
            #endregion
            #region IndexBased Segment
            else if (SegSweepType == MTEnum.SegSweepType.IndexBased)
            {
                startIndex = 0;
                stopIndex = 0;
                segmentSweepDataGridView.Rows[i].HeaderCell.Value = IndexBaseSegSweep.Segments[i].SegmentNum.ToString();

                this.segmentSweepDataGridView.Rows[i].Cells[0].Value = IndexBaseSegSweep.Segments[i].IsOn;

                if (IndexBaseSegSweep.Segments[i].CwMode)
                {
                    this.segmentSweepDataGridView.Rows[i].Cells[1].Value = freqTypeSel[2];
                    // In this branch DisplayMember is assigned for every CW row and the points
                    // cell is left editable; activeTextBoxToolStrip likewise always enables the
                    // points field for index-based sweeps.
                    if (freqTypeCol != null)
                    {
                        freqTypeCol.DisplayMember = freqTypeSel[2];
                    }
                    DoubleVal = Convert.ToDouble(UnitConversion.ConvertToCurrentUnit(Convert.ToDecimal(IndexBaseSegSweep.Segments[i].CwFreq), TerminatorType.Freq, out code));
                    this.segmentSweepDataGridView.Rows[i].Cells[2].Value = GetFreqValWithFreqBlankingCheck(DoubleVal) + " " + freqTermSel.encodeTerminator(code);
                    this.segmentSweepDataGridView.Rows[i].Cells[3].Style.BackColor = System.Drawing.Color.LightGray;
                    this.segmentSweepDataGridView.Rows[i].Cells[3].Style.ForeColor = System.Drawing.Color.LightGray;
                    this.segmentSweepDataGridView.Rows[i].Cells[3].ReadOnly = true;
                    this.segmentSweepDataGridView.Rows[i].Cells[3].Value = string.Empty;
                    this.segmentSweepDataGridView.Rows[i].Cells[5].Value = GetFreqValWithFreqBlankingCheck(IndexBaseSegSweep.Segments[i].StepSize) + " " + freqTermSel.encodeTerminator(code);
                    this.segmentSweepDataGridView.Rows[i].Cells[5].ToolTipText = "Step Freq";
                }
                else
                {
                    switch (IndexBaseSegSweep.Segments[i].VariableSpanType)
                    {
                        case MTEnum.VariableSpanTypeEnum.StartStop:
                            this.segmentSweepDataGridView.Rows[i].Cells[1].Value = freqTypeSel[0];
                            DoubleVal = Convert.ToDouble(UnitConversion.ConvertToCurrentUnit(Convert.ToDecimal(IndexBaseSegSweep.Segments[i].StartFreq), TerminatorType.Freq, out code));
                            this.segmentSweepDataGridView.Rows[i].Cells[2].Value = GetFreqValWithFreqBlankingCheck(DoubleVal) + " " + freqTermSel.encodeTerminator(code);
                            DoubleVal = Convert.ToDouble(UnitConversion.ConvertToCurrentUnit(Convert.ToDecimal(IndexBaseSegSweep.Segments[i].StopFreq), TerminatorType.Freq, out code));
                            this.segmentSweepDataGridView.Rows[i].Cells[3].Value = GetFreqValWithFreqBlankingCheck(DoubleVal) + " " + freqTermSel.encodeTerminator(code);
                            this.segmentSweepDataGridView.Rows[i].Cells[3].Style.BackColor = System.Drawing.Color.White;
                            this.segmentSweepDataGridView.Rows[i].Cells[3].Style.ForeColor = System.Drawing.Color.Black;
                            DoubleVal = Convert.ToDouble(UnitConversion.ConvertToCurrentUnit(Convert.ToDecimal(IndexBaseSegSweep.Segments[i].StepSize), TerminatorType.Freq, out code));
                            this.segmentSweepDataGridView.Rows[i].Cells[5].Value = GetFreqValWithFreqBlankingCheck(DoubleVal) + " " + freqTermSel.encodeTerminator(code);
                            this.segmentSweepDataGridView.Rows[i].Cells[5].ToolTipText = "Step Freq";
                            break;
                        case MTEnum.VariableSpanTypeEnum.StartStep:
                            this.segmentSweepDataGridView.Rows[i].Cells[1].Value = freqTypeSel[1];
                            DoubleVal = Convert.ToDouble(UnitConversion.ConvertToCurrentUnit(Convert.ToDecimal(IndexBaseSegSweep.Segments[i].StartFreq), TerminatorType.Freq, out code));
                            this.segmentSweepDataGridView.Rows[i].Cells[2].Value = GetFreqValWithFreqBlankingCheck(DoubleVal) + " " + freqTermSel.encodeTerminator(code);
                            DoubleVal = Convert.ToDouble(UnitConversion.ConvertToCurrentUnit(Convert.ToDecimal(IndexBaseSegSweep.Segments[i].StepSize), TerminatorType.Freq, out code));
                            this.segmentSweepDataGridView.Rows[i].Cells[3].Value = GetFreqValWithFreqBlankingCheck(DoubleVal) + " " + freqTermSel.encodeTerminator(code);
                            this.segmentSweepDataGridView.Rows[i].Cells[3].Style.BackColor = System.Drawing.Color.White;
                            this.segmentSweepDataGridView.Rows[i].Cells[3].Style.ForeColor = System.Drawing.Color.Black;
                            DoubleVal = Convert.ToDouble(UnitConversion.ConvertToCurrentUnit(Convert.ToDecimal(IndexBaseSegSweep.Segments[i].StopFreq), TerminatorType.Freq, out code));
                            this.segmentSweepDataGridView.Rows[i].Cells[5].Value = GetFreqValWithFreqBlankingCheck(DoubleVal) + " " + freqTermSel.encodeTerminator(code);
                            this.segmentSweepDataGridView.Rows[i].Cells[5].ToolTipText = "Stop Freq";
                            break;
                    }
                }
                this.segmentSweepDataGridView.Rows[i].Cells[4].Value = IndexBaseSegSweep.Segments[i].NumPoints;
                this.segmentSweepDataGridView.Rows[i].Cells[5].Style.BackColor = System.Drawing.Color.LightGray;

                DoubleVal = Convert.ToDouble(UnitConversion.ConvertToCurrentUnit(Convert.ToDecimal(IndexBaseSegSweep.Segments[i].SegmentIFBW), TerminatorType.Freq, out code));
                this.segmentSweepDataGridView.Rows[i].Cells[6].Value = GetFreqValWithFreqBlankingCheck(DoubleVal) + " " + freqTermSel.encodeTerminator(code);

                this.segmentSweepDataGridView.Rows[i].Cells[7].Value = IndexBaseSegSweep.Segments[i].PowerCollections[MTEnum.PortNumberEnum.Port0].SrcPower;

                this.segmentSweepDataGridView.Rows[i].Cells[8].Value = IndexBaseSegSweep.Segments[i].PowerCollections[MTEnum.PortNumberEnum.Port1].SrcPower;

                this.segmentSweepDataGridView.Rows[i].Cells[9].Value = IndexBaseSegSweep.Segments[i].PowerCollections[SystemControl.Configuration.IsExternalPortsTestSetOn ? MTEnum.PortNumberEnum.Port2 : MTEnum.PortNumberEnum.Port0].SrcPower;

                this.segmentSweepDataGridView.Rows[i].Cells[10].Value = IndexBaseSegSweep.Segments[i].PowerCollections[SystemControl.Configuration.IsExternalPortsTestSetOn ? MTEnum.PortNumberEnum.Port3 : MTEnum.PortNumberEnum.Port1].SrcPower;

                this.segmentSweepDataGridView.Rows[i].Cells[11].Value = IndexBaseSegSweep.Segments[i].AveragingFactor;

                // The start index is the sum of NumPoints of all earlier segments, and the stop
                // index adds this segment's points minus one. For segments of 10, 5 and 20 points,
                // row 0 shows "0-9", row 1 "10-14" and row 2 "15-34".
                if (i == 0)
                {
                    startIndex = 0;
                }
                else
                {
                    for (ticker = 0; ticker < i; ticker++)
                    {
                        startIndex = IndexBaseSegSweep.Segments[ticker].NumPoints + startIndex;
                    }
                }
                stopIndex = startIndex + IndexBaseSegSweep.Segments[i].NumPoints - 1;
                segmentSweepDataGridView.Rows[i].Cells[14].Value = startIndex.ToString() + "-" + stopIndex.ToString();
                // The range is derived from the point counts, so the cell is made read-only and
                // grayed.
                segmentSweepDataGridView.Rows[i].Cells[14].ReadOnly = true;
                segmentSweepDataGridView.Rows[i].Cells[14].Style.BackColor = System.Drawing.Color.LightGray;
            }
            #endregion
        }

        private void segmentSweepDataGridView_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Commits any pending cell edit first, so its CellValueChanged runs before the
            // selection changes or a row is inserted or deleted.
            this.segmentSweepDataGridView.EndEdit();
            if (e.Button == MouseButtons.Right)
            {
                //
                // If this row is not already selected, unselect all rows and
                // select this row
                //
                if (!(segmentSweepDataGridView.SelectedRows.Contains(segmentSweepDataGridView.Rows[e.RowIndex])))
                {
                    // Keeps a multi-row selection when the clicked row is part of it, so insert
                    // and delete act on all of those rows; otherwise only the clicked row ends up
                    // selected.
                    segmentSweepDataGridView.ClearSelection();
                }
                segmentSweepDataGridView.Rows[e.RowIndex].Selected = true;
                // The event's X and Y are relative to the clicked header cell, so the grid's
                // position, the header height and the heights of the rows above are added to get a
                // point in this control, which is then converted to screen coordinates.
                Point click = new Point(e.X + getXOffset(e.ColumnIndex), e.Y + getYOffset(e.RowIndex));
                rightClickMenuStrip.Show(this.PointToScreen(click));
            }
        }

        #endregion
        private int getXOffset(int ColIndex)
        {
            // The horizontal offset is the grid's left edge inside this control; the column index
            // is not used.
            return segmentSweepDataGridView.Left;
        }

        private int getYOffset(int RowIndex)
        {
            // Sums the heights of the rows above the clicked one. With the grid at top 0, a header
            // height of 40 and rows of 22 pixels, row 2 gives 0 + 40 + 44 = 84.
            int YOffset = 0;
            for (int i = 0; i < RowIndex; i++)
            {
                YOffset = segmentSweepDataGridView.Rows[i].Height + YOffset;
            }
            return segmentSweepDataGridView.Top + segmentSweepDataGridView.ColumnHeadersHeight + YOffset;
        }

        #region Edit Row Commands
        private void rightClickMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Dispatches on the item Name set in the designer, so these strings must match those
            // Name values; any other item does nothing.
            string selectedItemName = e.ClickedItem.Name;

            if (selectedItemName != null)
            {
                switch (selectedItemName)
                {
                    case "insertRowMenuItem":
                        insertRow();
                        break;
                    case "deleteRowMenuItem":
                        deleteRow();
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Called when a set of rows is selected to be inserted.
        /// </summary>
        public void insertRow()
        {
            // Starts above any expected row index so the loop below finds the lowest selected row
            // index.
            int currentSelectedRow = 100000;
            int[] selRows = new int[segmentSweepDataGridView.SelectedRows.Count];
            int selRowCount = segmentSweepDataGridView.SelectedRows.Count;

            for (int i = 0; i < segmentSweepDataGridView.SelectedRows.Count; i++)
            {
                selRows[i] = segmentSweepDataGridView.SelectedRows[i].Index;
                if (selRows[i] < currentSelectedRow)
                {
                    currentSelectedRow = selRows[i];
                }

            }
            try
            {
                if (segmentSweepDataGridView.SelectedRows != null)
                {
                    // Adds one segment per selected row, as a block right after the lowest
                    // selected row; positions are the zero-based row index plus one, as in
                    // deleteRow. With rows 2 and 4 selected the lowest is 2, so segments are added
                    // at 3 and 4. With no rows selected the loop does not run.
                    for (int i = 0; i < selRowCount; i++)
                    {
                        UInt32 newRow = (UInt32)(currentSelectedRow + 1 + i);
                        if (SegSweepType == MTEnum.SegSweepType.FreqBased)
                        {
                            FreqBaseSegSweep.AddSegmentAt(newRow);
                        }
                        else if (SegSweepType == MTEnum.SegSweepType.IndexBased)
                        {
                            IndexBaseSegSweep.AddSegmentAt(newRow);
                        }
                    }
                }
            }
            catch (VNAArgumentException e)
            {
                // A too-close start frequency gets a specific message, other argument errors show
                // the exception text; the first failing insert ends the loop, so later inserts are
                // not attempted.
                if (e.ErrorCode == ExceptionEnum.SegmentStartFreqTooClose)
                {
                    MessageBox.Show("Adjacent segments are at the minimum frequency separation.", "Insert Not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(e.Message, "Insert Not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception e)
            {
                WriteErrorToEventLog(e.Message);
            }
            finally
            {
                // SendCommit is inherited; it is set after every insert attempt, whether it
                // succeeded or failed.
                SendCommit = true;
            }
        }

        /// <summary>
        /// Delete one or more rows.
        /// </summary>
        public void deleteRow()
        {
            int selRowCount = 0;
            selRowCount = segmentSweepDataGridView.SelectedRows.Count;
            try
            {
                if (selRowCount > 0)
                {
                    int[] selRows = new int[segmentSweepDataGridView.SelectedRows.Count];
                    for (int i = 0; i < segmentSweepDataGridView.SelectedRows.Count; i++)
                    {
                        selRows[i] = segmentSweepDataGridView.SelectedRows[i].Index;
                    }

                    // Sorting makes the deletions run from the lowest row upward, which the
                    // position adjustment below relies on.
                    Array.Sort(selRows);
                    if (segmentSweepDataGridView.SelectedRows != null)
                    {
                        if (selRowCount != 0)
                        {
                            for (int i = 0; i < selRowCount; i++)
                            {
                                // Each deletion shifts later segments up by one, so the i-th
                                // deletion subtracts i. Selected rows 1, 3 and 4 become positions
                                // 2, 3 and 3 (4 + 1 - 2), removing the segments that were shown in
                                // rows 1, 3 and 4.
                                UInt32 newRow = (UInt32)(selRows[i] + 1 - i);
                                if (SegSweepType == MTEnum.SegSweepType.FreqBased)
                                {

                                    FreqBaseSegSweep.DeleteSegmentAt(newRow);
                                }
                                else if (SegSweepType == MTEnum.SegSweepType.IndexBased)
                                {
                                    IndexBaseSegSweep.DeleteSegmentAt(newRow);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // With no selected rows the current row is deleted instead; here any sweep
                    // type other than FreqBased goes to the index-based sweep.
                    if (segmentSweepDataGridView.CurrentRow != null)
                    {
                        if (SegSweepType == MTEnum.SegSweepType.FreqBased)
                        {
                            FreqBaseSegSweep.DeleteSegmentAt((UInt32)(segmentSweepDataGridView.CurrentRow.Index + 1));
                        }
                        else
                        {
                            IndexBaseSegSweep.DeleteSegmentAt((UInt32)(segmentSweepDataGridView.CurrentRow.Index + 1));
                        }
                    }
                }
            }
            catch (VNAArgumentException e)
            {
                MessageBox.Show(e.Message, "Delete Not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception e)
            {
                WriteErrorToEventLog(e.Message);
            }
            finally
            {
                SendCommit = true;
            }

        }
        /// <summary>
        /// Save a configuration file to the file name supplied.
        /// Called by the Save As preset command when it is subscribed to this class.
        /// </summary>
        /// <param name="filename">Filename to save configuration to</param>
        public void createFile(string filename)
        {
            try
            {
                // A null encoding makes XmlTextWriter write UTF-8. Each row becomes a Segment
                // element with its header text as the SegmentNo attribute and one child element
                // per cell.
                XmlTextWriter tw = new XmlTextWriter(filename, null);
                tw.Formatting = Formatting.Indented;

                tw.WriteStartDocument();
                tw.WriteStartElement("SegmentSweep");
                for (int i = 0; i < segmentSweepDataGridView.Rows.Count - 1; i++)
                {
                    tw.WriteStartElement("Segment", "");
                    tw.WriteAttributeString("SegmentNo", this.segmentSweepDataGridView.Rows[i].HeaderCell.Value.ToString());
                    // A cell whose Value is null throws on ToString, and the catch reports it as a
                    // blank entry together with the exception text.
                    tw.WriteElementString("SegOn", this.segmentSweepDataGridView.Rows[i].Cells[0].Value.ToString());
                    tw.WriteElementString("FreqType", this.segmentSweepDataGridView.Rows[i].Cells[1].Value.ToString());
                    tw.WriteElementString("F1", this.segmentSweepDataGridView.Rows[i].Cells[2].Value.ToString());
                    tw.WriteElementString("F2", this.segmentSweepDataGridView.Rows[i].Cells[3].Value.ToString());
                    tw.WriteElementString("NumPoints", this.segmentSweepDataGridView.Rows[i].Cells[4].Value.ToString());
                    tw.WriteElementString("IFBW", this.segmentSweepDataGridView.Rows[i].Cells[5].Value.ToString());
                    tw.WriteElementString("P1SrcPower", this.segmentSweepDataGridView.Rows[i].Cells[6].Value.ToString());
                    tw.WriteElementString("P2SrcPower", this.segmentSweepDataGridView.Rows[i].Cells[7].Value.ToString());
                    tw.WriteElementString("Averaging", this.segmentSweepDataGridView.Rows[i].Cells[8].Value.ToString());
                    tw.WriteElementString("SweepTime", this.segmentSweepDataGridView.Rows[i].Cells[9].Value.ToString());
                    tw.WriteElementString("Delay", this.segmentSweepDataGridView.Rows[i].Cells[10].Value.ToString());
                    tw.WriteEndElement();
                }

                tw.WriteEndElement();
                tw.WriteEndDocument();
                tw.Flush();
                tw.Close();
            }
            catch (Exception e)
            {
                MessageBox.Show(this, "Cannot Save To File - Blank entries not allowed.\n" + e.ToString());
            }
        }
        /// <summary>
        /// Recalls or loads a configuration file called filename and loads it.  As it loads
        /// it updates the table control for it.
        /// Called by the Recall preset command when it is subscribed to this class.
        /// </summary>
        /// <param name="filename">Filename to load from</param>
        public void recallFile(string filename)
        {
            try
            {
                int numSeg = this.segmentSweepDataGridView.RowCount - 1;
                for (int ii = numSeg; ii > 0; ii--)
                {
                    this.segmentSweepDataGridView.Rows.RemoveAt(0);
                }

                // segCount starts at -1 so the first non-empty Segment element makes it 0; each
                // non-empty Segment adds one grid row that the following child elements fill.
                int segCount = -1;
                XmlTextReader tr = new XmlTextReader(filename);
                // Prohibiting DTDs makes a file with a document type declaration throw, which the
                // catch turns into the load error message.
                tr.DtdProcessing = DtdProcessing.Prohibit;
                while (tr.Read())
                {
                    switch (tr.NodeType)
                    {
                        case XmlNodeType.Element:
                            switch (tr.Name)
                            {
                                case "Segment":
                                    if (!tr.IsEmptyElement)
                                    {
                                        segCount++;
                                        segmentSweepDataGridView.Rows.Add(1);
                                    }
                                    break;
                                case "SegmentNo":
                                    segmentSweepDataGridView.Rows[segCount].HeaderCell.Value = tr.GetAttribute(0).Trim();
                                    break;
                                case "SegOn":
                                    // ReadElementContentAsString returns the element's text and
                                    // moves past its end tag; values are stored as trimmed
                                    // strings, without conversion.
                                    segmentSweepDataGridView.Rows[segCount].Cells[0].Value = tr.ReadElementContentAsString().Trim();
                                    break;
                                case "FreqType":
                                    segmentSweepDataGridView.Rows[segCount].Cells[1].Value = tr.ReadElementContentAsString().Trim();
                                    break;
                                case "F1":
                                    segmentSweepDataGridView.Rows[segCount].Cells[2].Value = tr.ReadElementContentAsString().Trim();
                                    break;
                                case "F2":
                                    segmentSweepDataGridView.Rows[segCount].Cells[3].Value = tr.ReadElementContentAsString().Trim();
                                    break;
                                case "NumPoints":
                                    segmentSweepDataGridView.Rows[segCount].Cells[4].Value = tr.ReadElementContentAsString().Trim();
                                    break;
                                case "IFBW":
                                    segmentSweepDataGridView.Rows[segCount].Cells[5].Value = tr.ReadElementContentAsString().Trim();
                                    break;
                                case "P1SrcPower":
                                    segmentSweepDataGridView.Rows[segCount].Cells[6].Value = tr.ReadElementContentAsString().Trim();
                                    break;
                                case "P2SrcPower":
                                    segmentSweepDataGridView.Rows[segCount].Cells[7].Value = tr.ReadElementContentAsString().Trim();
                                    break;
                                case "Averaging":
                                    segmentSweepDataGridView.Rows[segCount].Cells[8].Value = tr.ReadElementContentAsString().Trim();
                                    break;
                                case "SweepTime":
                                    segmentSweepDataGridView.Rows[segCount].Cells[9].Value = tr.ReadElementContentAsString().Trim();
                                    break;
                                case "Delay":
                                    segmentSweepDataGridView.Rows[segCount].Cells[10].Value = tr.ReadElementContentAsString().Trim();
                                    break;
                            }
                            break;
                    }
                }

            }
            catch (Exception)
            {
                MessageBox.Show(this, "System fails to load the file.", "Read Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
        #region DataGridView Events
        private void segmentSweepDataGridView_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
            // Rows created by the grid get a header numbered from 1.
            segmentSweepDataGridView.Rows[e.Row.Index].HeaderCell.Value = Convert.ToString(e.Row.Index + 1);
        }

        /// <summary>
        /// Segment data grid cell value changed method
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void segmentSweepDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Changes made while updateLocalVariables fills the grid are not written back; every
            // other change goes to the segment at the same row index in the current sweep.
            if (LinearSegmentSweep != null && !doNotUpdateMT)
            {
                try
                {
                    if (SegSweepType == MTEnum.SegSweepType.FreqBased)
                    {
                        switch (e.ColumnIndex)
                        {
                            case 0:
                                FreqBaseSegSweep.Segments[e.RowIndex].IsOn = Convert.ToBoolean(this.segmentSweepDataGridView.Rows[e.RowIndex].Cells[0].Value);
                                break;
                            // The frequency definition is handled through SelectedIndexChanged and
                            // updateMTFreqType, which read the combo box text directly.
                            case 1:
                                break;
                            // F1 and F2 need the frequency definition in cell 1 to choose which
                            // segment property they set, so they go through updateMTFreq1 and
                            // updateMTFreq2.
                            case 2: updateMTFreq1(e.ColumnIndex, e.RowIndex); break;
                            case 3: updateMTFreq2(e.ColumnIndex, e.RowIndex); break;
                            // The text is parsed through ConvertToInt; a parse error or a value
                            // refused by the sweep object throws and is logged by the catch below.
                            case 4: FreqBaseSegSweep.Segments[e.RowIndex].NumPoints = ConvertToInt(this.segmentSweepDataGridView.Rows[e.RowIndex].Cells[4].Value.ToString()); break;
                            case 6: FreqBaseSegSweep.Segments[e.RowIndex].SegmentIFBW = ConvertToBaseUnits(this.segmentSweepDataGridView.Rows[e.RowIndex].Cells[6].Value.ToString()); break;
                            // Power cells hold plain numbers without a unit; they are parsed as
                            // double and narrowed to float.
                            case 7: FreqBaseSegSweep.Segments[e.RowIndex].PowerCollections[MTEnum.PortNumberEnum.Port0].SrcPower = (float)Convert.ToDouble(this.segmentSweepDataGridView.Rows[e.RowIndex].Cells[7].Value); break;
                            case 8: FreqBaseSegSweep.Segments[e.RowIndex].PowerCollections[MTEnum.PortNumberEnum.Port1].SrcPower = (float)Convert.ToDouble(this.segmentSweepDataGridView.Rows[e.RowIndex].Cells[8].Value); break;
                            // Columns 9 and 10 are written to ports 2 and 3 in every mode.
                            case 9: FreqBaseSegSweep.Segments[e.RowIndex].PowerCollections[MTEnum.PortNumberEnum.Port2].SrcPower = (float)Convert.ToDouble(this.segmentSweepDataGridView.Rows[e.RowIndex].Cells[9].Value); break;
                            case 10:FreqBaseSegSweep.Segments[e.RowIndex].PowerCollections[MTEnum.PortNumberEnum.Port3].SrcPower = (float)Convert.ToDouble(this.segmentSweepDataGridView.Rows[e.RowIndex].Cells[10].Value); break;
                            case 11:FreqBaseSegSweep.Segments[e.RowIndex].AveragingFactor = ConvertToInt(this.segmentSweepDataGridView.Rows[e.RowIndex].Cells[11].Value.ToString()); break;
                            default: break;
                        }
                    }
                    else if (SegSweepType == MTEnum.SegSweepType.IndexBased)
                    {
                        switch (e.ColumnIndex)
                        {
                            case 0: IndexBaseSegSweep.Segments[e.RowIndex].IsOn = Convert.ToBoolean(this.segmentSweepDataGridView.Rows[e.RowIndex].Cells[0].Value); break;
                            case 1:
                                break;
                            case 2: updateMTFreq1(e.ColumnIndex, e.RowIndex); break;
                            case 3: updateMTFreq2(e.ColumnIndex, e.RowIndex); break;
                            case 4: IndexBaseSegSweep.Segments[e.RowIndex].NumPoints = ConvertToInt(this.segmentSweepDataGridView.Rows[e.RowIndex].Cells[4].Value.ToString()); break;
                            case 6: IndexBaseSegSweep.Segments[e.RowIndex].SegmentIFBW = ConvertToBaseUnits(this.segmentSweepDataGridView.Rows[e.RowIndex].Cells[6].Value.ToString()); break;
                            case 7: IndexBaseSegSweep.Segments[e.RowIndex].PowerCollections[MTEnum.PortNumberEnum.Port0].SrcPower = (float)Convert.ToDouble(this.segmentSweepDataGridView.Rows[e.RowIndex].Cells[7].Value); break;
                            case 8: IndexBaseSegSweep.Segments[e.RowIndex].PowerCollections[MTEnum.PortNumberEnum.Port1].SrcPower = (float)Convert.ToDouble(this.segmentSweepDataGridView.Rows[e.RowIndex].Cells[8].Value); break;
                            case 9: IndexBaseSegSweep.Segments[e.RowIndex].PowerCollections[MTEnum.PortNumberEnum.Port2].SrcPower = (float)Convert.ToDouble(this.segmentSweepDataGridView.Rows[e.RowIndex].Cells[9].Value); break;
                            case 10: IndexBaseSegSweep.Segments[e.RowIndex].PowerCollections[MTEnum.PortNumberEnum.Port3].SrcPower = (float)Convert.ToDouble(this.segmentSweepDataGridView.Rows[e.RowIndex].Cells[10].Value); break;
                            case 11: IndexBaseSegSweep.Segments[e.RowIndex].AveragingFactor = ConvertToInt(this.segmentSweepDataGridView.Rows[e.RowIndex].Cells[11].Value.ToString()); break;
                            default: break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Refused values are only logged; the grid keeps the typed text until the
                    // sweep raises an update event.
                    WriteInfoToEventLog(ex.Message);
                }
                finally
                {
                    // SendCommit is set for every change that reaches the sweep write, even when
                    // the write failed.
                    SendCommit = true;
                }
            }
            // For the check box column, RefreshEdit reloads the editing control from the committed
            // value so the box shows the stored state.
            if (e.ColumnIndex == 0)
            {
                if (null != segmentSweepDataGridView)
                    segmentSweepDataGridView.RefreshEdit();
            }
        }

        #region textboxtoolstrip
        private void segmentSweepDataGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Each time a cell gains focus the tool strip is reconfigured for that column's kind
            // of value.
            activeTextBoxToolStrip(e.RowIndex, e.ColumnIndex);
        }
        private void activeTextBoxToolStrip(int RowIndex, int ColIndex)
        {
            // Blanked cells contain "XXXXXX": the tool strip is enabled just long enough to set
            // its value to -1, then disabled, so no real value is shown or editable.
            if (segmentSweepDataGridView.Rows[RowIndex].Cells[ColIndex].Value != null)
            {
                if (segmentSweepDataGridView.Rows[RowIndex].Cells[ColIndex].Value.ToString().Contains("XXXXXX"))
                {
                    EnableTextToolStrip(true);
                    if (null != ar)
                    {
                        ar.NumericVal = -1;
                    }
                    EnableTextToolStrip(false);
                    return;
                }
            }
            switch (ColIndex)
            {
                case 0: EnableTextToolStrip(false); break;
                case 1: EnableTextToolStrip(false);
                    break;
                case 2: 
                    EnableTextToolStrip(true);
                    if (segmentSweepDataGridView.Rows[RowIndex].Cells[ColIndex].Value != null)
                    {
                        initilazeTexBoxToolStripForFreq(RowIndex, ColIndex, segFreq1Col);
                    }
                    break;
                // F2 is editable only for non-CW segments, matching the grayed, read-only F2 cell
                // that updateOneRowData sets for CW.
                case 3:
                    if (!CurrentSegmentedSweep.Segments[RowIndex].CwMode)
                    {
                        EnableTextToolStrip(true);
                        if (segmentSweepDataGridView.Rows[RowIndex].Cells[ColIndex].Value != null)
                        {
                            initilazeTexBoxToolStripForFreq(RowIndex, ColIndex, segFreq2Col);
                        }
                    }
                    else
                    {
                        EnableTextToolStrip(false);
                    } break;
                // The points field is always enabled for index-based sweeps, but only for non-CW
                // segments of frequency-based ones; msender is loaded from the cell either way.
                case 4:
                    if (SegSweepType == MTEnum.SegSweepType.IndexBased)
                    {
                        EnableTextToolStrip(true);
                    }
                    else
                    {
                        if (!CurrentSegmentedSweep.Segments[RowIndex].CwMode)
                        {
                            EnableTextToolStrip(true);
                        }
                        else
                        {
                            EnableTextToolStrip(false);
                        }
                    }
                    if (segmentSweepDataGridView.Rows[RowIndex].Cells[ColIndex].Value != null)
                    {
                        initilazeTexBoxToolStripForNumeric(RowIndex, ColIndex, numOfPtsCol);
                    }
                    break;

                // Column 5 is derived and never editable; column 12 is disabled too, while columns
                // 13 and 14 fall to default and leave the tool strip as it was.
                case 5: EnableTextToolStrip(false); break;
                case 6: EnableTextToolStrip(true);
                    if (segmentSweepDataGridView.Rows[RowIndex].Cells[ColIndex].Value != null)
                    {
                        initilazeTexBoxToolStripForIFBW(RowIndex, ColIndex, IFBWCol);
                    }
                    break;
                case 7: EnableTextToolStrip(true);
                    if (segmentSweepDataGridView.Rows[RowIndex].Cells[ColIndex].Value != null)
                    {
                        initilazeTexBoxToolStripForPower(RowIndex, ColIndex, p1SrcPowerCol);
                    }
                    break;
                case 8: EnableTextToolStrip(true);
                    if (segmentSweepDataGridView.Rows[RowIndex].Cells[ColIndex].Value != null)
                    {
                        initilazeTexBoxToolStripForPower(RowIndex, ColIndex, p2SrcPowerCol);
                    }
                    break;
                case 9: EnableTextToolStrip(true);
                    if (segmentSweepDataGridView.Rows[RowIndex].Cells[ColIndex].Value != null)
                    {
                        initilazeTexBoxToolStripForPower(RowIndex, ColIndex, p3SrcPowerCol);
                    }
                    break;
                case 10: EnableTextToolStrip(true);
                    if (segmentSweepDataGridView.Rows[RowIndex].Cells[ColIndex].Value != null)
                    {
                        initilazeTexBoxToolStripForPower(RowIndex, ColIndex, p4SrcPowerCol);
                    }
                    break;
                case 11: EnableTextToolStrip(true);
                    if (segmentSweepDataGridView.Rows[RowIndex].Cells[ColIndex].Value != null)
                    {
                        initilazeTexBoxToolStripForNumeric(RowIndex, ColIndex, averagingCol);
                    }
                    break;
                case 12: EnableTextToolStrip(false); break;
                default: break;
            }
        }
        private void initilazeTexBoxToolStripForFreq(int RowIndex, int ColIndex, CustomDataGridViewTextBoxColumn customDataGridViewTextBoxColumn)
        {
            // Expects cell text of the form number, space, unit; without the space ValueWTerm has
            // one element and reading index 1 throws, which nothing in this path catches.
            ValueWTerm = segmentSweepDataGridView.Rows[RowIndex].Cells[ColIndex].Value.ToString().Split(splitter);
            msender.NumericVal = Convert.ToDecimal(ValueWTerm[0]);
            msender.TerminatorType = TerminatorType.Freq;
            msender.TerminatorPrefix = freqTermSel.decodeTerminator(ValueWTerm[1]);
            // The decimal places for frequencies come from UnitConversion, so they follow that
            // library's setting for the Freq type.
            msender.DecimalPlaces = UnitConversion.GetMaxDecimalPerTerminatorType(TerminatorType.Freq);
            AssignCommonValuestoControl(RowIndex, ColIndex, customDataGridViewTextBoxColumn);

        }

        private void AssignCommonValuestoControl(int RowIndex, int ColIndex, CustomDataGridViewTextBoxColumn customDataGridViewTextBoxColumn)
        {
            try
            {
                // Copies the column limits and increments set in the constructor into msender, so
                // the tool strip enforces the same range as the column.
                msender.MaximumVal = customDataGridViewTextBoxColumn.MaximumVal;
                msender.MinimumVal = customDataGridViewTextBoxColumn.MinimumVal;
                msender.SmallIncrement = customDataGridViewTextBoxColumn.SmallIncrement;
                msender.LargeIncrement = customDataGridViewTextBoxColumn.LargeIncrement;
                ar.Label = segmentSweepDataGridView.Columns[ColIndex].HeaderText;
                msender.ParamLabelVal = segmentSweepDataGridView.Columns[ColIndex].HeaderText;
                // For F1 of a CW segment the label becomes "CW Frequency1" and the small increment
                // becomes the frequency span divided by FreqNumPoints; a stop of 2000 and a start
                // of 1000 with 100 points gives a step of 10.
                if ((segmentSweepDataGridView.Columns[ColIndex].HeaderText == "F1") && (null != CurrentSegmentedSweep))
                {
                    if (CurrentSegmentedSweep.Segments[RowIndex].CwMode)
                    {
                        msender.ParamLabelVal = "CW Frequency1";
                        msender.SmallIncrement = Convert.ToDecimal((CurrentSegmentedSweep.Segments[RowIndex].StopFreq - CurrentSegmentedSweep.Segments[RowIndex].StartFreq) / CurrentSegmentedSweep.Segments[RowIndex].FreqNumPoints);
                    }
                }
                // Assigning the controller last pushes the fully prepared msender to the tool
                // strip in one step.
                ar.Controller = msender;
            }
            catch (Exception e)
            {
                // Failures are only written to the console, and ar keeps its previous controller.
                Console.WriteLine(e.Message);
            }
        }
        private void initilazeTexBoxToolStripForNumeric(int RowIndex, int ColIndex, CustomDataGridViewTextBoxColumn customDataGridViewTextBoxColumn)
        {
            // Counts are unitless and shown without decimals; a null cell falls back to 1.
            msender.TerminatorType = TerminatorType.Dimensionless;
            msender.DecimalPlaces = 0;
            if (segmentSweepDataGridView.Rows[RowIndex].Cells[ColIndex].Value != null)
            {
                msender.NumericVal = Convert.ToDecimal(segmentSweepDataGridView.Rows[RowIndex].Cells[ColIndex].Value.ToString());
            }
            else msender.NumericVal = 1;
            AssignCommonValuestoControl(RowIndex, ColIndex, customDataGridViewTextBoxColumn);


        }
        private void initilazeTexBoxToolStripForPower(int RowIndex, int ColIndex, CustomDataGridViewTextBoxColumn customDataGridViewTextBoxColumn)
        {
            // Power values are unitless numbers shown with two decimals; a null cell falls back to
            // 1.
            if (segmentSweepDataGridView.Rows[RowIndex].Cells[ColIndex].Value != null)
            {
                msender.NumericVal = Convert.ToDecimal(segmentSweepDataGridView.Rows[RowIndex].Cells[ColIndex].Value.ToString());
            }
            else msender.NumericVal = 1;
            msender.TerminatorType = TerminatorType.Dimensionless;
            msender.DecimalPlaces = 2;
            AssignCommonValuestoControl(RowIndex, ColIndex, customDataGridViewTextBoxColumn);


        }
        private void initilazeTexBoxToolStripForIFBW(int RowIndex, int ColIndex, CustomDataGridViewTextBoxColumn customDataGridViewTextBoxColumn)
        {
            // Same parsing as the frequency initializer, since IFBW cells carry the same
            // number-and-unit form.
            ValueWTerm = segmentSweepDataGridView.Rows[RowIndex].Cells[ColIndex].Value.ToString().Split(splitter);
            msender.NumericVal = Convert.ToDecimal(ValueWTerm[0]);
            msender.TerminatorType = TerminatorType.Freq;
            msender.TerminatorPrefix = freqTermSel.decodeTerminator(ValueWTerm[1]);
            msender.DecimalPlaces = UnitConversion.GetMaxDecimalPerTerminatorType(TerminatorType.Freq);
            AssignCommonValuestoControl(RowIndex, ColIndex, customDataGridViewTextBoxColumn);

        }



        #endregion
        private void segmentSweepDataGridView_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The current cell is read when the event fires; only changes in the
                // frequency-definition column are forwarded.
                int colIndex = segmentSweepDataGridView.CurrentCell.ColumnIndex;
                if (colIndex == 1)
                {
                    updateMTFreqType(sender);
                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex.Message);
            }
            finally
            {
                // SendCommit is set for every raised event, including those outside column 1 and
                // those that failed.
                SendCommit = true;
            }
        }

        /// <summary>
        /// Called to update the Freq type selection of a Segment
        /// </summary>
        /// <param name="sender"></param>
        private void updateMTFreqType(object sender)
        {
            // Blocks grid rebuilds that the sweep raises synchronously while the segment is
            // changed. For the two span cases CwMode is cleared with rebuilds still blocked and
            // the flag is lowered before VariableSpanType is set, so only that last write can
            // refresh the grid; for CW the flag is lowered before CwMode is set to true.
            doNotUpdateUI = true;
            int rowIndex = segmentSweepDataGridView.CurrentCell.RowIndex;
            if (SegSweepType == MTEnum.SegSweepType.FreqBased)
            {

                // sender is cast to ComboBox, so this must be called with the combo editing
                // control; its Text must match a freqTypeSel entry exactly for any case to run.
                switch (((ComboBox)sender).Text)
                {
                    case "Start & Stop":
                        FreqBaseSegSweep.Segments[rowIndex].CwMode = false;
                        doNotUpdateUI = false;
                        FreqBaseSegSweep.Segments[rowIndex].VariableSpanType = MTEnum.VariableSpanTypeEnum.StartStop;
                        // F2 colors are set here directly as well as by any later refresh; only
                        // the CW case makes F2 read-only.
                        segmentSweepDataGridView.Rows[rowIndex].Cells[3].Style.BackColor = System.Drawing.Color.White;
                        segmentSweepDataGridView.Rows[rowIndex].Cells[3].Style.ForeColor = System.Drawing.Color.Black;
                        break;
                    case "Start & Step Size":
                        FreqBaseSegSweep.Segments[rowIndex].CwMode = false;
                        doNotUpdateUI = false;
                        FreqBaseSegSweep.Segments[rowIndex].VariableSpanType = MTEnum.VariableSpanTypeEnum.StartStep;
                        segmentSweepDataGridView.Rows[rowIndex].Cells[3].Style.BackColor = System.Drawing.Color.White;
                        segmentSweepDataGridView.Rows[rowIndex].Cells[3].Style.ForeColor = System.Drawing.Color.Black;
                        break;
                    case "CW (F2 not used)":
                        doNotUpdateUI = false;
                        FreqBaseSegSweep.Segments[rowIndex].CwMode = true;
                        segmentSweepDataGridView.Rows[rowIndex].Cells[3].Style.BackColor = System.Drawing.Color.LightGray;
                        segmentSweepDataGridView.Rows[rowIndex].Cells[3].Style.ForeColor = System.Drawing.Color.LightGray;
                        segmentSweepDataGridView.Rows[rowIndex].Cells[3].ReadOnly = true;
                        break;
                }
            }
            else if (SegSweepType == MTEnum.SegSweepType.IndexBased)
            {
                switch (((ComboBox)sender).Text)
                {
                    case "Start & Stop":
                        IndexBaseSegSweep.Segments[rowIndex].CwMode = false;
                        doNotUpdateUI = false;
                        IndexBaseSegSweep.Segments[rowIndex].VariableSpanType = MTEnum.VariableSpanTypeEnum.StartStop;
                        segmentSweepDataGridView.Rows[rowIndex].Cells[3].Style.BackColor = System.Drawing.Color.White;
                        segmentSweepDataGridView.Rows[rowIndex].Cells[3].Style.ForeColor = System.Drawing.Color.Black;
                        break;
                    case "Start & Step Size":
                        IndexBaseSegSweep.Segments[rowIndex].CwMode = false;
                        doNotUpdateUI = false;
                        IndexBaseSegSweep.Segments[rowIndex].VariableSpanType = MTEnum.VariableSpanTypeEnum.StartStep;
                        segmentSweepDataGridView.Rows[rowIndex].Cells[3].Style.BackColor = System.Drawing.Color.White;
                        segmentSweepDataGridView.Rows[rowIndex].Cells[3].Style.ForeColor = System.Drawing.Color.Black;
                        break;
                    case "CW (F2 not used)":
                        doNotUpdateUI = false;
                        IndexBaseSegSweep.Segments[rowIndex].CwMode = true;
                        segmentSweepDataGridView.Rows[rowIndex].Cells[3].Style.BackColor = System.Drawing.Color.LightGray;
                        segmentSweepDataGridView.Rows[rowIndex].Cells[3].Style.ForeColor = System.Drawing.Color.LightGray;
                        segmentSweepDataGridView.Rows[rowIndex].Cells[3].ReadOnly = true;
                        break;
                }
            }
        }
        /// <summary>
        /// Called to update the mt when the user enters a new F1 value.
        /// </summary>
        /// <param name="colIndex">Index of the F1 column</param>
        /// <param name="rowIndex">Index of the segment being updated</param>
        private void updateMTFreq1(int colIndex, int rowIndex)
        {
            // F1 means StartFreq for both span types and CwFreq for CW; the choice comes from the
            // text in cell 1, so that cell must hold a freqTypeSel entry.
            if (SegSweepType == MTEnum.SegSweepType.FreqBased)
            {
                switch (this.segmentSweepDataGridView.Rows[rowIndex].Cells[1].Value.ToString())
                {
                    case "Start & Stop":
                        FreqBaseSegSweep.Segments[rowIndex].StartFreq = ConvertToBaseUnits(this.segmentSweepDataGridView.Rows[rowIndex].Cells[2].Value.ToString());
                        break;
                    case "Start & Step Size":
                        FreqBaseSegSweep.Segments[rowIndex].StartFreq = ConvertToBaseUnits(this.segmentSweepDataGridView.Rows[rowIndex].Cells[2].Value.ToString());
                        break;
                    case "CW (F2 not used)":
                        FreqBaseSegSweep.Segments[rowIndex].CwFreq = ConvertToBaseUnits(this.segmentSweepDataGridView.Rows[rowIndex].Cells[2].Value.ToString());
                        break;
                }
            }
            else if (SegSweepType == MTEnum.SegSweepType.IndexBased)
            {
                switch (this.segmentSweepDataGridView.Rows[rowIndex].Cells[1].Value.ToString())
                {
                    case "Start & Stop":
                        IndexBaseSegSweep.Segments[rowIndex].StartFreq = ConvertToBaseUnits(this.segmentSweepDataGridView.Rows[rowIndex].Cells[2].Value.ToString());
                        break;
                    case "Start & Step Size":
                        IndexBaseSegSweep.Segments[rowIndex].StartFreq = ConvertToBaseUnits(this.segmentSweepDataGridView.Rows[rowIndex].Cells[2].Value.ToString());
                        break;
                    case "CW (F2 not used)":
                        IndexBaseSegSweep.Segments[rowIndex].CwFreq = ConvertToBaseUnits(this.segmentSweepDataGridView.Rows[rowIndex].Cells[2].Value.ToString());
                        break;
                }
            }
        }
        /// <summary>
        /// Called to update the mt when the user enters a new F2 value.
        /// </summary>
        /// <param name="colIndex">Index of the F2 column</param>
        /// <param name="rowIndex">Index of the segment being updated</param>
        private void updateMTFreq2(int colIndex, int rowIndex)
        {
            // F2 is the stop frequency for "Start & Stop" and the step size for "Start & Step
            // Size"; for CW it is unused and nothing is written.
            if (SegSweepType == MTEnum.SegSweepType.FreqBased)
            {
                switch (this.segmentSweepDataGridView.Rows[rowIndex].Cells[1].Value.ToString())
                {
                    case "Start & Stop":
                        FreqBaseSegSweep.Segments[rowIndex].StopFreq = ConvertToBaseUnits(this.segmentSweepDataGridView.Rows[rowIndex].Cells[3].Value.ToString());
                        break;
                    case "Start & Step Size":
                        FreqBaseSegSweep.Segments[rowIndex].StepSize = ConvertToBaseUnits(this.segmentSweepDataGridView.Rows[rowIndex].Cells[3].Value.ToString());
                        break;
                    case "CW (F2 not used)":
                        break;
                }
            }
            else if (SegSweepType == MTEnum.SegSweepType.IndexBased)
            {
                switch (this.segmentSweepDataGridView.Rows[rowIndex].Cells[1].Value.ToString())
                {
                    case "Start & Stop":
                        IndexBaseSegSweep.Segments[rowIndex].StopFreq = ConvertToBaseUnits(this.segmentSweepDataGridView.Rows[rowIndex].Cells[3].Value.ToString());
                        break;
                    case "Start & Step Size":
                        IndexBaseSegSweep.Segments[rowIndex].StepSize = ConvertToBaseUnits(this.segmentSweepDataGridView.Rows[rowIndex].Cells[3].Value.ToString());
                        break;
                    case "CW (F2 not used)":
                        break;
                }
            }
        }
        private double ConvertToBaseUnits(string strVal)
        {
            // Uses the number alone when the text has no unit part; otherwise the number is scaled
            // to MKS base units with the prefix decoded from the unit text.
            decimal dVal = new decimal(0);
            ValueWTerm = strVal.Split(splitter);
            if (ValueWTerm.Length > 0)
                dVal = Convert.ToDecimal(ValueWTerm[0]);
            if (ValueWTerm.Length > 1)
                dVal = UnitConversion.ConvertToMKSUnitRtnDec(freqTermSel.decodeTerminator(ValueWTerm[1]), dVal, TerminatorType.Freq);
            // The round trip through "0.000000000000E00" keeps 13 significant digits:
            // 1234567890.123456 becomes "1.234567890123E09" and is returned as 1234567890.123.
            // Both the formatting and the parse use the current culture.
            return Convert.ToDouble(dVal.ToString("0.000000000000E00"));
        }
        /// <summary>
        /// Called to update the Current value of the text box.  The strParamValOverride prevents
        /// the current Text from changing.
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="strParamValOverride"></param>
        private void UpdateTextBox(string strValue, string strParamValOverride)
        {
            // With a unit part, both number and prefix are loaded; a plain number, such as a power
            // or a count, sets only the value and keeps the current prefix. A non-empty override
            // relabels msender after the number is set.
            ValueWTerm = strValue.Split(splitter);
            if (ValueWTerm.Length > 1)
            {
                msender.NumericVal = Convert.ToDecimal(ValueWTerm[0]);
                msender.TerminatorPrefix = freqTermSel.decodeTerminator(ValueWTerm[1]);
                if (strParamValOverride.Length > 0)
                    msender.ParamLabelVal = strParamValOverride;
                ar.Controller = msender;
            }
            else if (ValueWTerm.Length == 1)
            {
                msender.NumericVal = Convert.ToDecimal(ValueWTerm[0]);
                if (strParamValOverride.Length > 0)
                    msender.ParamLabelVal = strParamValOverride;
                ar.Controller = msender;
            }
        }
        private int ConvertToInt(string strValue)
        {
            // Goes through double so text like "12.0" parses; Convert.ToInt32 then rounds to the
            // nearest integer, sending halves to the even neighbour, so 2.5 gives 2 and 3.5 gives
            // 4.
            return Convert.ToInt32(Convert.ToDouble(strValue));
        }
        private void SegmentedSweepSetupTableVectorStar_Resize(object sender, EventArgs e)
        {
            // The grid docks to the top and the label strip to the bottom of panel2, so the grid
            // is sized to fill the space between them; with the designer sizes of 103 and 13 that
            // is 90 pixels.
            segmentSweepDataGridView.Height = panel2.Height - panel3.Height;
        }
        #endregion
    }
}
