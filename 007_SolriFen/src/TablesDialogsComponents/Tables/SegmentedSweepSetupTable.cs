/*
 * Shows the active channel's segmented sweep as an editable grid, one row per segment, and writes
 * user edits back into the sweep model. SubscribeEvents binds to the active channel's linear
 * segmented sweep and, depending on SegSweepType, to either its frequency-based or its index-based
 * part. Model events are moved onto the UI thread and rebuilt into rows through
 * updateLocalVariables and updateOneRowData. Edits go the other way through CellValueChanged, the
 * frequency-type combo handler and the insert and delete menu, and each of these paths sets
 * SendCommit afterwards. The doNotUpdateMT and doNotUpdateUI flags stop grid refreshes and model
 * writes from echoing into each other. One shared NumericRMenuItem drives the text-box strip above
 * the grid, and the grid can be saved to and recalled from an XML file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BrireZo;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.VNAException;
using static AC_MiddleTierPublic.Utilities.Terminator;
using SolriFen.Events;
using System.Xml;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic.Sweep;
using SolriFen.MenuComponents;
using SolriFen.TextBoxComponents;
using System.Xml.Schema;
using static AC_MiddleTierPublic.MTEnum;

namespace SolriFen.TablesDialogsComponents.Tables
{
    /// <summary>
    /// The code addresses cells by position, so the column order set in InitializeComponent works
    /// as a contract: 0 segment on, 1 frequency type, 2 F1, 3 F2, 4 number of points, 5 read-only
    /// step or stop frequency, 6 IFBW, 7 to 10 port source powers, 11 averaging, 12 sweep time, 13
    /// delay and 14 index range. Moving a column means changing every Cells[n] index and every case
    /// in the column switches below.
    /// </summary>
    public class SegmentedSweepSetupTable : BaseTableControl
    {
        // always use base 0, UI use base 1
        private TerminatorPrefix code;
        /// <summary>
        /// Scratch holder for the last value converted to the current unit; each formatting step
        /// writes it and reads it back on the very next line.
        /// </summary>
        public double DoubleVal = 0;

        /// <summary>
        /// Returned by NumSegments only when SegSweepType matches neither FreqBased nor IndexBased.
        /// </summary>
        private int numSegments = 1;

        /// <summary>
        /// Set once in the constructor to the grid's column count, after InitializeComponent has
        /// added the columns.
        /// </summary>
        public int numColumn;
        public int numSelRowToCopy = 0;
        /// <summary>
        /// Cell text has the form number, one space, unit. ConvertToBaseUnits, UpdateTextBox and
        /// the strip initializers all split on this character and take token 0 as the number and
        /// token 1 as the unit, so any text written into a cell must keep exactly that shape.
        /// </summary>
        char splitter = ' '; // create a splitter to splite value,terminator,TerminatorType in a string
        public string[,] tempStringArray;
        /// <summary>
        /// True while updateLocalVariables copies model values into the grid. CellValueChanged
        /// fires for each programmatic cell write, and this flag keeps those same values from being
        /// sent back to the model.
        /// </summary>
        private bool doNotUpdateMT = false;
        /// <summary>
        /// Set by updateMTFreqType around its first model write. While it is true, the
        /// SegmentUpdated and UpdateAllList handlers skip refreshing the grid, so events raised by
        /// that write do not rebuild the rows while the combo selection is being applied.
        /// </summary>
        private bool doNotUpdateUI = false;

        /// <summary>
        /// Shared scratch that every Split in this class reassigns. Its length is one when the text
        /// has no unit and two or more otherwise, and no caller can rely on it keeping a value
        /// across calls.
        /// </summary>
        public string[] ValueWTerm = new string[2]; // this is the value with terminator, it has the value at Value[0] and terminator at Value[1]
        /// <summary>
        /// Translates between a TerminatorPrefix and its unit text: encodeTerminator when filling
        /// cells and labels, decodeTerminator when parsing cell text back.
        /// </summary>
        FreqTerminatorSel freqTermSel = new FreqTerminatorSel();
        /// <summary>
        /// Its NumericValueChanged handler writes into whatever cell is current. For that reason
        /// the initializers below reset its value, unit, limits and label on every cell entry
        /// before the strip is pointed at it.
        /// </summary>
        NumericRMenuItem msender = new NumericRMenuItem(); // we can share this because , it changed based on hte current cell and openup this instance of the control and set its value as needed

        /// <summary>
        /// Order matters. updateOneRowData shows index 0 for StartStop, 1 for StartStep and 2 for
        /// CW, and updateMTFreqType, updateMTFreq1 and updateMTFreq2 match the same literal
        /// strings. Renaming an entry means changing those cases too.
        /// </summary>
        String[] freqTypeSel = { "Start & Stop", "Start & Step Size", "CW (F2 not used)" };

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ContextMenuStrip rightClickMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem insertRowMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteRowMenuItem;
        private System.Windows.Forms.Panel panel1;
        private TextBoxToolStrip DGVTextBoxToolStrip;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Custom grid type whose SelectedIndexChanged event reports frequency-type combo
        /// selections; its cells are read and written by index throughout the class.
        /// </summary>
        private BaseDGV segmentSweepDataGridView;
        private System.Windows.Forms.DataGridViewCheckBoxColumn segIsOnCol;
        private System.Windows.Forms.DataGridViewComboBoxColumn freqTypeCol;
        private CustomDataGridViewTextBoxColumn segFreq1Col;
        private CustomDataGridViewTextBoxColumn segFreq2Col;
        private CustomDataGridViewTextBoxColumn numOfPtsCol;
        /// <summary>
        /// Column 5 is read-only and grayed by updateOneRowData. It shows whichever of step size or
        /// stop frequency F2 is not holding for that row.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn displayInfoCol;
        private CustomDataGridViewTextBoxColumn IFBWCol;
        private CustomDataGridViewTextBoxColumn p1SrcPowerCol;
        private CustomDataGridViewTextBoxColumn p2SrcPowerCol;
        private CustomDataGridViewTextBoxColumn p3SrcPowerCol;
        private CustomDataGridViewTextBoxColumn p4SrcPowerCol;
        private CustomDataGridViewTextBoxColumn averagingCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn sweepTimeCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn delayCol;
        /// <summary>
        /// Column 14, shown only for index-based sweeps and filled with each segment's
        /// first-to-last point range.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn indexRangeCol;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblStopFreq;
        private System.Windows.Forms.Label lblStartFreq;

        /// <summary>
        /// Delegate types matching each model event handler. A handler called off the UI thread
        /// re-posts itself through BeginInvoke with the same sender and arguments, so its else
        /// branch runs on the UI thread.
        /// </summary>
        private delegate void FreqBaseSegSweepIsDiscreteChangedInvoke(object sender, ThreeParamEventArgs<bool> e);
        private delegate void FreqBaseSegSweepSegmentUpdatedInvoke(object sender, ThreeParamEventArgs<IFrequencySweepSegment> e);
        private delegate void FreqBaseSegSweepUpdateAllListInvoke(object sender, EventArgs e);
        private delegate void FreqBaseSegSweepUpdateRangeInvoke(object sender, EventArgs e);
        private delegate void IndexBaseSegSweepIsDiscreteChangedInvoke(object sender, ThreeParamEventArgs<bool> e);
        private delegate void IndexBaseSegSweepSegmentUpdatedInvoke(object sender, ThreeParamEventArgs<IFrequencySweepSegment> e);
        private delegate void IndexBaseSegSweepUpdateAllListInvoke(object sender, EventArgs e);
        private delegate void IndexBaseSegSweepUpdateRangeInvoke(object sender, EventArgs e);
        private delegate void LinearSegmentSweepDisplayAveragionSelectionChangeInvoke(object sender, ThreeParamEventArgs<bool> e);
        private delegate void LinearSegmentSweepDisplayIFBWSelectionChangeInvoke(object sender, ThreeParamEventArgs<bool> e);
        private delegate void LinearSegmentSweepDisplayPowerSelectionChangeInvoke(object sender, ThreeParamEventArgs<bool> e);

        #region Properties

        /// <summary>
        /// Chooses which of the two sweep models the rows map to. SubscribeEvents reads it both
        /// when attaching and when detaching handlers, so it must be set before subscribing and
        /// left unchanged until unsubscribing; otherwise the handlers stay attached to the other
        /// model.
        /// </summary>
        SegSweepType segSweepType;
        public SegSweepType SegSweepType { get { return segSweepType; } set { segSweepType = value; } }

        /// <summary>
        /// Refreshed from Channels.ActiveChannel on every SubscribeEvents call; the frequency-based
        /// and index-based fields below are taken from it at the same moment.
        /// </summary>
        ILinearSegmentedSweep linearSegmentSweep;
        ILinearSegmentedSweep LinearSegmentSweep { get { return linearSegmentSweep; } set { linearSegmentSweep = value; } }

        IFreqBasedSegmentedSweep freqBaseSegSweep;
        IFreqBasedSegmentedSweep FreqBaseSegSweep { get { return freqBaseSegSweep; } set { freqBaseSegSweep = value; } }

        IIndexBasedSegmentedSweep indexBaseSegSweep;
        IIndexBasedSegmentedSweep IndexBaseSegSweep { get { return indexBaseSegSweep; } set { indexBaseSegSweep = value; } }

        /// <summary>
        /// Segment count of the model chosen by SegSweepType. updateLocalVariables uses it both for
        /// the number of rows it adds and as the bound of its fill loop.
        /// </summary>
        int NumSegments
        {
            get {
                if (SegSweepType == SegSweepType.FreqBased) {
                    return FreqBaseSegSweep.NumSegments;
                }
                else if (SegSweepType == SegSweepType.IndexBased) {
                    return IndexBaseSegSweep.NumSegments;
                }
                else {
                    return numSegments;
                }
            }
        }

        /// <summary>
        /// Falls back to the frequency-based model for any other sweep type. It is used only where
        /// members common to ISegmentedSweep are read, such as CwMode and the start and stop
        /// frequencies.
        /// </summary>
        ISegmentedSweep CurrentSegmentedSweep
        {
            get
            {
                if (SegSweepType == SegSweepType.FreqBased)
                {
                    return FreqBaseSegSweep;
                }
                else if (SegSweepType == SegSweepType.IndexBased)
                {
                    return IndexBaseSegSweep;
                }
                else
                {
                    return FreqBaseSegSweep;
                }
            }
        }

        bool isDiscrete = false;
        /// <summary>
        /// Setting it also updates the frequency-type column header. The setter uses Invoke, which
        /// waits for the UI thread, unlike the model event handlers below, which post with
        /// BeginInvoke.
        /// </summary>
        bool IsDiscrete
        {
            get
            {
                return isDiscrete;
            }
            set
            {
                isDiscrete = value;
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(updateFreqColumn));
                }
                else
                    updateFreqColumn();
            }
        }

        /// <summary>
        /// Changes only the header text; the three choices in the combo stay the same whether or
        /// not the sweep is discrete.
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
        #endregion

        //////////////////////////    Methods    /////////////////////////

        public SegmentedSweepSetupTable()
        {
            // Failures while building the control go to the event log instead of escaping the
            // constructor, and whatever part was already built is kept.
            try
            {
                InitializeComponent();

                // The limits set here replace the minimums assigned in InitializeComponent, while
                // the frequency columns keep their designer maximum.
                segFreq1Col.MinimumVal = 0; // Value range for freq
                segFreq2Col.MinimumVal = 0; // Value range for freq

                numOfPtsCol.MaximumVal = 1000000; // Value range for # of pts
                numOfPtsCol.MinimumVal = 0; // Value range for # of pts
                p1SrcPowerCol.MaximumVal = 100; // Value range for power s21Trace
                p1SrcPowerCol.MinimumVal = -100; // Value range for power s21Trace
                p2SrcPowerCol.MaximumVal = 100; // Value range for power s21Trace
                p2SrcPowerCol.MinimumVal = -100; // Value range for power s21Trace
                p3SrcPowerCol.MaximumVal = 100; // Value range for power s21Trace
                p3SrcPowerCol.MinimumVal = -100; // Value range for power s21Trace
                p4SrcPowerCol.MaximumVal = 100; // Value range for power s21Trace
                p4SrcPowerCol.MinimumVal = -100; // Value range for power s21Trace
                averagingCol.MaximumVal = 1000000; // Value range for averaging
                averagingCol.MinimumVal = 0; // Value range for averaging
                IFBWCol.MaximumVal = 1000000; // Value range for averaging
                IFBWCol.MinimumVal = 0; // Value range for averaging


                // Wide enough for the segment number that updateOneRowData writes into each row
                // header.
                segmentSweepDataGridView.RowHeadersWidth = 50;

                numColumn = segmentSweepDataGridView.ColumnCount;

                // The choices are added before any row is filled, so the freqTypeSel strings later
                // written into column 1 cells are among the combo's items.
                freqTypeCol.Items.AddRange(freqTypeSel);
                DGVTextBoxToolStrip.ShowCloseButton = false;
            }
            catch (Exception err)
            {
                WriteErrorToEventLog("SegmentSweepSetupTable: " + err.Message);
            }
        }

        private void segmentSweepDataGridView_CellMouseDown(Object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                Point mousePoint = e.Location;
                mousePoint.Offset(e.RowIndex * 100, e.ColumnIndex * 20);
            }
        }

        /// <summary>
        /// Rebinds to the active channel's segmented sweep. On subscribe it fills the grid and
        /// attaches handlers; on unsubscribe it detaches them. The model fields are reread before
        /// base.SubscribeEvents, so both branches work on the current channel's objects. Any
        /// exception is logged, and the binding may then be only partly done.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            try
            {
                LinearSegmentSweep = Channels.ActiveChannel.TransmisionReflection.LinearSegmentedSweep;
                FreqBaseSegSweep = LinearSegmentSweep.FreqBased;
                IndexBaseSegSweep = LinearSegmentSweep.IndexBased;

                base.SubscribeEvents(subscribe);

                if (subscribe)
                {
                    // After a preset, column widths are reset once and the base flag is cleared,
                    // so later resubscribes keep the user's column widths.
                    if (mIsPresetDone)
                    {
                        AdjustWidthofGridViewColumns();
                        mIsPresetDone = false;
                    }
                    // The grid is filled from the model before any handler is attached, so the
                    // first view matches the model even if no event arrives.
                    updateLocalVariables(true);

                    // Each subscribe call attaches these handlers once more, and each unsubscribe
                    // call removes one copy. Subscribe and unsubscribe therefore need to alternate
                    // for every handler to run once per event.
                    msender.NumericValueChanged += new EventHandler(msender_NumericValueChanged);
                    LinearSegmentSweep.DisplayIFBWSelectionChangeEvent += new EventHandler<ThreeParamEventArgs<bool>>(LinearSegmentSweep_DisplayIFBWSelectionChangeEvent);
                    LinearSegmentSweep.DisplayPowerSelectionChangeEvent += new EventHandler<ThreeParamEventArgs<bool>>(LinearSegmentSweep_DisplayPowerSelectionChangeEvent);
                    LinearSegmentSweep.DisplayAveragionSelectionChangeEvent += new EventHandler<ThreeParamEventArgs<bool>>(LinearSegmentSweep_DisplayAveragionSelectionChangeEvent);
                    // A reference attenuator change on any system port refreshes the power column
                    // headers.
                    foreach (ISystemPort port in SystemControl.SystemPortCollection) {
                        port.Attenuation.RefAttenuatorChangeEvent += new EventHandler(Attenuation_RefAttenuatorChangeEvent);
                    }
                    if (SegSweepType == SegSweepType.FreqBased)
                    {
                        // The header is brought in line with the model's current discrete state
                        // before the table starts listening for changes to it.
                        IsDiscrete = FreqBaseSegSweep.IsDiscrete;
                        FreqBaseSegSweep.IsDiscreteChangedEvent += new EventHandler<ThreeParamEventArgs<bool>>(FreqBaseSegSweep_IsDiscreteChangedEvent);
                        FreqBaseSegSweep.SegmentUpdatedEvent += new EventHandler<ThreeParamEventArgs<IFrequencySweepSegment>>(FreqBaseSegSweep_SegmentUpdatedEvent);
                        FreqBaseSegSweep.UpdateAllListEvent += new EventHandler(FreqBaseSegSweep_UpdateAllListEvent);
                        FreqBaseSegSweep.UpdateRangeEvent += new EventHandler(FreqBaseSegSweep_UpdateRangeEvent);
                    }
                    else if (SegSweepType == SegSweepType.IndexBased)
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
                    // Removing with a freshly created delegate works because delegates compare
                    // equal by target object and method.
                    msender.NumericValueChanged -= new EventHandler(msender_NumericValueChanged);
                    LinearSegmentSweep.DisplayIFBWSelectionChangeEvent -= new EventHandler<ThreeParamEventArgs<bool>>(LinearSegmentSweep_DisplayIFBWSelectionChangeEvent);
                    LinearSegmentSweep.DisplayPowerSelectionChangeEvent -= new EventHandler<ThreeParamEventArgs<bool>>(LinearSegmentSweep_DisplayPowerSelectionChangeEvent);
                    LinearSegmentSweep.DisplayAveragionSelectionChangeEvent -= new EventHandler<ThreeParamEventArgs<bool>>(LinearSegmentSweep_DisplayAveragionSelectionChangeEvent);
                    foreach (ISystemPort port in SystemControl.SystemPortCollection) {
                        port.Attenuation.RefAttenuatorChangeEvent -= new EventHandler(Attenuation_RefAttenuatorChangeEvent);
                    }

                    if (SegSweepType == SegSweepType.FreqBased)
                    {
                        FreqBaseSegSweep.IsDiscreteChangedEvent -= new EventHandler<ThreeParamEventArgs<bool>>(FreqBaseSegSweep_IsDiscreteChangedEvent);
                        FreqBaseSegSweep.SegmentUpdatedEvent -= new EventHandler<ThreeParamEventArgs<IFrequencySweepSegment>>(FreqBaseSegSweep_SegmentUpdatedEvent);
                        FreqBaseSegSweep.UpdateAllListEvent -= new EventHandler(FreqBaseSegSweep_UpdateAllListEvent);
                        FreqBaseSegSweep.UpdateRangeEvent -= new EventHandler(FreqBaseSegSweep_UpdateRangeEvent);
                    }
                    else if (SegSweepType == SegSweepType.IndexBased)
                    {
                        IndexBaseSegSweep.IsDiscreteChangedEvent -= new EventHandler<ThreeParamEventArgs<bool>>(IndexBaseSegSweep_IsDiscreteChangedEvent);
                        IndexBaseSegSweep.SegmentUpdatedEvent -= new EventHandler<ThreeParamEventArgs<IFrequencySweepSegment>>(IndexBaseSegSweep_SegmentUpdatedEvent);
                        IndexBaseSegSweep.UpdateAllListEvent -= new EventHandler(IndexBaseSegSweep_UpdateAllListEvent);
                        IndexBaseSegSweep.UpdateRangeEvent -= new EventHandler(IndexBaseSegSweep_UpdateRangeEvent);
                    }
                }
            }
            catch (Exception err)
            {
                WriteErrorToEventLog(err.Message);
            }
        }

        /// <summary>
        /// The power column headers show the reference attenuator of segment 0 only, so the model
        /// must hold at least one segment when this runs. updateOneRowData builds the same text.
        /// </summary>
        private void UpdateAttenuationHeader()
        {
            p1SrcPowerCol.HeaderText = "P1 Src Pwr   (Src Atten = " + FreqBaseSegSweep.Segments[0].PowerCollections[PortNumberEnum.Port_1].Attenuation.RefAttenuator.ToString() + " dB)";
            p2SrcPowerCol.HeaderText = "P2 Src Pwr   (Src Atten = " + FreqBaseSegSweep.Segments[0].PowerCollections[PortNumberEnum.Port_2].Attenuation.RefAttenuator.ToString() + " dB)";
            p3SrcPowerCol.HeaderText = "P3 Src Pwr   (Src Atten = " + FreqBaseSegSweep.Segments[0].PowerCollections[PortNumberEnum.Port_1].Attenuation.RefAttenuator.ToString() + " dB)";
            p4SrcPowerCol.HeaderText = "P4 Src Pwr   (Src Atten = " + FreqBaseSegSweep.Segments[0].PowerCollections[PortNumberEnum.Port_2].Attenuation.RefAttenuator.ToString() + " dB)";
        }

        /// <summary>
        /// Attenuation events may arrive on another thread; Invoke runs the header update on the UI
        /// thread and waits for it to finish.
        /// </summary>
        private void Attenuation_RefAttenuatorChangeEvent(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
                this.Invoke(new MethodInvoker(UpdateAttenuationHeader));
            else
                UpdateAttenuationHeader();
        }

        /// <summary>
        /// Events from the index-based model are ignored unless it is the model the table is
        /// currently showing.
        /// </summary>
        private void IndexBaseSegSweep_IsDiscreteChangedEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            if (this.InvokeRequired)
                this.BeginInvoke(new IndexBaseSegSweepIsDiscreteChangedInvoke(IndexBaseSegSweep_IsDiscreteChangedEvent), new object[] { sender, e });
            else
                if (SegSweepType == SegSweepType.IndexBased)
                {
                    IsDiscrete = e.ParamValue;
                }
        }

        private void FreqBaseSegSweep_IsDiscreteChangedEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            if (this.InvokeRequired)
                this.BeginInvoke(new FreqBaseSegSweepIsDiscreteChangedInvoke(FreqBaseSegSweep_IsDiscreteChangedEvent), new object[] { sender, e });
            else
                if (SegSweepType == SegSweepType.FreqBased)
                {
                    IsDiscrete = e.ParamValue;
                }
        }

        /// <summary>
        /// this function is not related to the stretch grid views column, its just make it initially 
        /// nice to see so the text are not shown halved.
        /// </summary>
        private void AdjustWidthofGridViewColumns()
        {
            foreach (DataGridViewColumn col in segmentSweepDataGridView.Columns)
            { col.Width = 100; }

            freqTypeCol.Width = 150;
        }

        /// <summary>
        /// updateLocalVariables also calls this directly with null arguments, and sender and e are
        /// never read. With FrequencyBlanking on, the labels are masked; otherwise they show the
        /// display start and stop indices as plain numbers without units.
        /// </summary>
        private void IndexBaseSegSweep_UpdateRangeEvent(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new IndexBaseSegSweepUpdateRangeInvoke(IndexBaseSegSweep_UpdateRangeEvent), new object[] { sender, e });
            }
            else
                // whne ever change range is called , update range just for the indexbased, because indexbased range is parted from other the, and we need  to update other views instead of this table, other views control in the Lft hand panel.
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

        /// <summary>
        /// updateLocalVariables also calls this directly with null arguments after a refresh. It
        /// passes the frequency-based display range to UpdateDisplayStartStopFreq.
        /// </summary>
        private void FreqBaseSegSweep_UpdateRangeEvent(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new FreqBaseSegSweepUpdateRangeInvoke(FreqBaseSegSweep_UpdateRangeEvent), new object[] { sender, e });
            }
            else
                // whne ever change range is called , update range just for the freqbased, because freqbased range is parted from other the, and we need  to update other views instead of this table, other views control in the Lft hand panel.
                UpdateDisplayStartStopFreq(LinearSegmentSweep.FreqBased.DisplayStartFreq, LinearSegmentSweep.FreqBased.DisplayStopFreq);
        }

        /// <summary>
        /// Each bound is converted to the current unit, which gives a value plus a prefix in code.
        /// The label gets that value, passed through the frequency-blanking check, followed by the
        /// unit text for the prefix. Both bounds reuse the shared DoubleVal and code fields.
        /// </summary>
        private void UpdateDisplayStartStopFreq(double dStartFreq, double dStopFreq)
        {
            DoubleVal = Convert.ToDouble(UnitConversion.ConvertToCurrentUnit(Convert.ToDecimal(dStartFreq), TerminatorType.Frequency, out code));
            lblStartFreq.Text = "Start " + GetFreqValWithFreqBlankingCheck(DoubleVal) + " " + freqTermSel.encodeTerminator(code);

            DoubleVal = Convert.ToDouble(UnitConversion.ConvertToCurrentUnit(Convert.ToDecimal(dStopFreq), TerminatorType.Frequency, out code));
            lblStopFreq.Text = "Stop " + GetFreqValWithFreqBlankingCheck(DoubleVal) + " " + freqTermSel.encodeTerminator(code);
        }

        /// <summary>
        /// Runs when the strip changes the shared item's value. The new value is converted to the
        /// current unit and written into the current cell as text, which raises CellValueChanged
        /// and so reaches the model; the strip is then resynced from the cell. Errors, including a
        /// failed cast of e to NumericItemEvent, go only to the console.
        /// </summary>
        private void msender_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent evnt = (NumericItemEvent)e;
                TerminatorPrefix code = TerminatorPrefix.NoPrefix;
                decimal newVal = UnitConversion.ConvertToCurrentUnit(evnt.NumericVal, msender.TerminatorType, out code);
                // The text is built in the same number, space, prefix-and-unit shape that the
                // splitter later parses back.
                string val = Convert.ToDouble(newVal).ToString() + " " + Terminator.TerminatorPrefixString[(int)code] + Terminator.TerminatorTypeString[(int)msender.TerminatorType];
                segmentSweepDataGridView.CurrentCell.Value = val;
                UpdateTextBoxValue();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Resyncs the strip from the current cell. Nothing happens while the strip is disabled,
        /// which activeTextBoxToolStrip sets for columns that cannot be edited from it.
        /// </summary>
        private void UpdateTextBoxValue()
        {
            if (msender == null || DGVTextBoxToolStrip.Enabled==false)
                return;
            // DO NOT OVERWRIITE the CW FREQ text boxcontroller, its the same as the F1
            if (msender.ParamLabelVal != "CW Frequency1")
            {
                // The label and parameter name follow the current column's header, except when the
                // item is marked as the CW frequency, whose label is kept.
                msender.ParamLabelVal = segmentSweepDataGridView.Columns[segmentSweepDataGridView.CurrentCell.ColumnIndex].HeaderText;
                msender.ParamLabel = segmentSweepDataGridView.Columns[segmentSweepDataGridView.CurrentCell.ColumnIndex].HeaderText;
                UpdateTextBox(segmentSweepDataGridView.CurrentCell.Value.ToString(), "");
            }
            else
            {// DO NOT OVERWRIITE the CW FREQ text Value, its the same as the F1
                UpdateTextBox(segmentSweepDataGridView.CurrentCell.Value.ToString(), "CW Frequency1");
            }
        }

        private void DGVTextBoxToolStrip_TextChanged(object sender, EventArgs e)
        {
            segmentSweepDataGridView.CurrentCell.Value = DGVTextBoxToolStrip.Text;
        }
        /// <summary>
        /// Runs when the model reports a change to its whole list. The grid is cleared and rebuilt,
        /// unless updateMTFreqType has doNotUpdateUI set.
        /// </summary>
        private void IndexBaseSegSweep_UpdateAllListEvent(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new IndexBaseSegSweepUpdateAllListInvoke(IndexBaseSegSweep_UpdateAllListEvent), new object[] { sender, e });
            }
            else if (!doNotUpdateUI)
            {
                updateLocalVariables(true);
            }
        }

        /// <summary>
        /// Refills the existing rows in place without clearing them, so the selection and current
        /// cell stay where they were, then resyncs the strip. Rows past the current row count are
        /// skipped, so added segments appear only after an UpdateAllList event.
        /// </summary>
        private void IndexBaseSegSweep_SegmentUpdatedEvent(object sender, ThreeParamEventArgs<IFrequencySweepSegment> e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new IndexBaseSegSweepSegmentUpdatedInvoke(IndexBaseSegSweep_SegmentUpdatedEvent), new object[] { sender, e });
            }
            else
                if (!doNotUpdateUI)
                {
                    updateLocalVariables(false);
                    UpdateTextBoxValue();
                }
        }

        /// <summary>
        /// Same as the index-based handler: a full rebuild, skipped while doNotUpdateUI is set.
        /// </summary>
        private void FreqBaseSegSweep_UpdateAllListEvent(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new FreqBaseSegSweepUpdateAllListInvoke(FreqBaseSegSweep_UpdateAllListEvent), new object[] { sender, e });
            }
            else if (!doNotUpdateUI)
            {
                updateLocalVariables(true);
            }
        }

        /// <summary>
        /// Same as the index-based handler: an in-place refill plus strip resync, skipped while
        /// doNotUpdateUI is set.
        /// </summary>
        private void FreqBaseSegSweep_SegmentUpdatedEvent(object sender, ThreeParamEventArgs<IFrequencySweepSegment> e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new FreqBaseSegSweepSegmentUpdatedInvoke(FreqBaseSegSweep_SegmentUpdatedEvent), new object[] { sender, e });
            }
            else
                if (!doNotUpdateUI)
                {
                    updateLocalVariables(false);
                    UpdateTextBoxValue();
                }
        }

        private void LinearSegmentSweep_DisplayAveragionSelectionChangeEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new LinearSegmentSweepDisplayAveragionSelectionChangeInvoke(LinearSegmentSweep_DisplayAveragionSelectionChangeEvent), new object[] { sender, e });
            }
            else
                updateDisplayAveragingSel();
        }

        /// <summary>
        /// Shows the averaging column exactly when the model's display averaging selection is on.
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

        private void LinearSegmentSweep_DisplayPowerSelectionChangeEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new LinearSegmentSweepDisplayPowerSelectionChangeInvoke(LinearSegmentSweep_DisplayPowerSelectionChangeEvent), new object[] { sender, e });
            }
            else
                updateDisplayPowerSel();
        }

        /// <summary>
        /// Besides the two port power columns, this also reapplies averaging and IFBW visibility,
        /// so one call brings all three display selections in line. The P3 and P4 power columns are
        /// always hidden.
        /// </summary>
        private void updateDisplayPowerSel()
        {
            p1SrcPowerCol.Visible = LinearSegmentSweep.DisplayPowerSelection;
            p2SrcPowerCol.Visible = LinearSegmentSweep.DisplayPowerSelection;
            p3SrcPowerCol.Visible = false;
            p4SrcPowerCol.Visible = false;
            averagingCol.Visible = LinearSegmentSweep.DisplayAveragingSelection;
            IFBWCol.Visible = LinearSegmentSweep.DisplayIFBWSelection;
        }

        private void LinearSegmentSweep_DisplayIFBWSelectionChangeEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new LinearSegmentSweepDisplayIFBWSelectionChangeInvoke(LinearSegmentSweep_DisplayIFBWSelectionChangeEvent), new object[] { sender, e });
            }
            else
                updateDisplayIFBWSel();
        }

        /// <summary>
        /// Shows the IFBW column exactly when the model's display IFBW selection is on.
        /// </summary>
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


        /// <summary>
        /// Copies model segments into the grid. With IsAllListUpdate, the rows are cleared and
        /// NumSegments new rows are added; otherwise the existing rows are refilled in place. After
        /// the rows, the range labels and the averaging, IFBW and power column visibility are
        /// refreshed. Errors are shown in a message box.
        /// </summary>
        private void updateLocalVariables(bool IsAllListUpdate)
        {
            try
            {
                // Set before the first cell write, so none of the writes below is sent back to the
                // model by CellValueChanged.
                doNotUpdateMT = true;
                if (IsAllListUpdate)
                {
                    segmentSweepDataGridView.Rows.Clear();
                }

                // With no segments, a full update leaves the grid empty and nothing below runs,
                // including the label and column-visibility refresh.
                if (NumSegments > 0) // if there is at least one segment
                {
                    if (IsAllListUpdate)
                        segmentSweepDataGridView.Rows.Add(NumSegments);

                    if (SegSweepType == SegSweepType.FreqBased)
                    {
                        indexRangeCol.Visible = false;
                    }
                    else if (SegSweepType == SegSweepType.IndexBased)
                    {
                        indexRangeCol.Visible = true;
                    }

                    int i = 0;
                    // update each row data with MT data
                    for (i = 0; i < NumSegments; i++)
                    {
                        updateOneRowData(i);
                    }

                    // The loop leaves i equal to NumSegments, so i - 1 is the last row: with three
                    // segments the current cell becomes Rows[2].Cells[0]. Setting CurrentCell
                    // raises CellEnter, which disables the strip for column 0.
                    if (IsAllListUpdate)
                        segmentSweepDataGridView.CurrentCell = segmentSweepDataGridView.Rows[i - 1].Cells[0];

                    doNotUpdateMT = false;
                    // The range handlers are called directly; their own InvokeRequired checks move
                    // the work to the UI thread if needed.
                    if (SegSweepType == SegSweepType.IndexBased)
                        IndexBaseSegSweep_UpdateRangeEvent(null, null);
                    else if (SegSweepType == SegSweepType.FreqBased)
                        FreqBaseSegSweep_UpdateRangeEvent(null, null);
                    updateDisplayAveragingSel();
                    updateDisplayIFBWSel();
                    updateDisplayPowerSel();
                }

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Fills one row from segment i of the selected model. Indices past the grid's row count
        /// are ignored, so this never adds rows. The column 1 text chosen here is what
        /// updateMTFreq1 and updateMTFreq2 later switch on to decide which model property an F1 or
        /// F2 edit sets.
        /// </summary>
        private void updateOneRowData(int i)
        {

            if (i >= segmentSweepDataGridView.RowCount)
                return;

            // The headers are rebuilt on every row from segment 0, with the same text
            // UpdateAttenuationHeader uses.
            p1SrcPowerCol.HeaderText = "P1 Src Pwr   (Src Atten = " + FreqBaseSegSweep.Segments[0].PowerCollections[PortNumberEnum.Port_1].Attenuation.RefAttenuator.ToString() + " dB)";
            p2SrcPowerCol.HeaderText = "P2 Src Pwr   (Src Atten = " + FreqBaseSegSweep.Segments[0].PowerCollections[PortNumberEnum.Port_2].Attenuation.RefAttenuator.ToString() + " dB)";
            p3SrcPowerCol.HeaderText = "P3 Src Pwr   (Src Atten = " + FreqBaseSegSweep.Segments[0].PowerCollections[PortNumberEnum.Port_1].Attenuation.RefAttenuator.ToString() + " dB)";
            p4SrcPowerCol.HeaderText = "P4 Src Pwr   (Src Atten = " + FreqBaseSegSweep.Segments[0].PowerCollections[PortNumberEnum.Port_2].Attenuation.RefAttenuator.ToString() + " dB)";


            if (SegSweepType == SegSweepType.FreqBased)
            {
                // The row header shows the model's segment number rather than the row index.
                segmentSweepDataGridView.Rows[i].HeaderCell.Value = FreqBaseSegSweep.Segments[i].SegmentNum.ToString();

                segmentSweepDataGridView.Rows[i].Cells[0].Value = FreqBaseSegSweep.Segments[i].IsOn; //"IsOn"

                // In CW mode, F2 gets matching gray text and background, is made read-only and is
                // emptied. Column 4 is grayed and made read-only too, and column 5 carries the
                // step size.
                if (FreqBaseSegSweep.Segments[i].CwMode)
                {
                    segmentSweepDataGridView.Rows[i].Cells[1].Value = freqTypeSel[2];
                    if (freqTypeCol != null)
                        if (freqTypeCol.DisplayMember != freqTypeSel[2])
                            freqTypeCol.DisplayMember = freqTypeSel[2];
                    DoubleVal = Convert.ToDouble(UnitConversion.ConvertToCurrentUnit(Convert.ToDecimal(FreqBaseSegSweep.Segments[i].CwFreq), TerminatorType.Frequency, out code));
                    segmentSweepDataGridView.Rows[i].Cells[2].Value = GetFreqValWithFreqBlankingCheck(DoubleVal) + " " + freqTermSel.encodeTerminator(code);

                    segmentSweepDataGridView.Rows[i].Cells[3].Style.BackColor = Color.LightGray;
                    segmentSweepDataGridView.Rows[i].Cells[3].Style.ForeColor = Color.LightGray;
                    segmentSweepDataGridView.Rows[i].Cells[3].ReadOnly = true;
                    segmentSweepDataGridView.Rows[i].Cells[3].Value = string.Empty;

                    segmentSweepDataGridView.Rows[i].Cells[4].Style.BackColor = Color.LightGray;
                    segmentSweepDataGridView.Rows[i].Cells[4].ReadOnly = true;
                    segmentSweepDataGridView.Rows[i].Cells[5].Value = GetFreqValWithFreqBlankingCheck(FreqBaseSegSweep.Segments[i].StepSize) + " " + freqTermSel.encodeTerminator(code);
                    segmentSweepDataGridView.Rows[i].Cells[5].ToolTipText = "Step Freq";
                }
                else
                {
                    // StartStop puts the start frequency in F1 and the stop frequency in F2, with
                    // the step shown in column 5. StartStep puts the step in F2 and shows the stop
                    // frequency in column 5. Both restore white and black styling on F2. Any other
                    // VariableSpanType value leaves columns 1, 2 and 3 as they were.
                    switch (FreqBaseSegSweep.Segments[i].VariableSpanType)
                    {
                        case VariableSpanTypeEnum.StartStop:
                            segmentSweepDataGridView.Rows[i].Cells[1].Value = freqTypeSel[0];
                            DoubleVal = Convert.ToDouble(UnitConversion.ConvertToCurrentUnit(Convert.ToDecimal(FreqBaseSegSweep.Segments[i].StartFreq), TerminatorType.Frequency, out code));
                            segmentSweepDataGridView.Rows[i].Cells[2].Value = GetFreqValWithFreqBlankingCheck(DoubleVal) + " " + freqTermSel.encodeTerminator(code);
                            DoubleVal = Convert.ToDouble(UnitConversion.ConvertToCurrentUnit(Convert.ToDecimal(FreqBaseSegSweep.Segments[i].StopFreq), TerminatorType.Frequency, out code));
                            segmentSweepDataGridView.Rows[i].Cells[3].Value = GetFreqValWithFreqBlankingCheck(DoubleVal) + " " + freqTermSel.encodeTerminator(code);
                            segmentSweepDataGridView.Rows[i].Cells[3].Style.BackColor = Color.White;
                            segmentSweepDataGridView.Rows[i].Cells[3].Style.ForeColor = Color.Black;
                            segmentSweepDataGridView.Rows[i].Cells[4].Style.BackColor = Color.White;
                            DoubleVal = Convert.ToDouble(UnitConversion.ConvertToCurrentUnit(Convert.ToDecimal(FreqBaseSegSweep.Segments[i].StepSize), TerminatorType.Frequency, out code));
                            segmentSweepDataGridView.Rows[i].Cells[5].Value = GetFreqValWithFreqBlankingCheck(DoubleVal) + " " + freqTermSel.encodeTerminator(code);
                            segmentSweepDataGridView.Rows[i].Cells[5].ToolTipText = "Step Freq";
                            break;
                        case VariableSpanTypeEnum.StartStep:
                            segmentSweepDataGridView.Rows[i].Cells[1].Value = freqTypeSel[1];
                            DoubleVal = Convert.ToDouble(UnitConversion.ConvertToCurrentUnit(Convert.ToDecimal(FreqBaseSegSweep.Segments[i].StartFreq), TerminatorType.Frequency, out code));
                            segmentSweepDataGridView.Rows[i].Cells[2].Value = GetFreqValWithFreqBlankingCheck(DoubleVal) + " " + freqTermSel.encodeTerminator(code);
                            DoubleVal = Convert.ToDouble(UnitConversion.ConvertToCurrentUnit(Convert.ToDecimal(FreqBaseSegSweep.Segments[i].StepSize), TerminatorType.Frequency, out code));
                            segmentSweepDataGridView.Rows[i].Cells[3].Value = GetFreqValWithFreqBlankingCheck(DoubleVal) + " " + freqTermSel.encodeTerminator(code);
                            segmentSweepDataGridView.Rows[i].Cells[3].Style.BackColor = Color.White;
                            segmentSweepDataGridView.Rows[i].Cells[3].Style.ForeColor = Color.Black;
                            segmentSweepDataGridView.Rows[i].Cells[4].Style.BackColor = Color.White;
                            DoubleVal = Convert.ToDouble(UnitConversion.ConvertToCurrentUnit(Convert.ToDecimal(FreqBaseSegSweep.Segments[i].StopFreq), TerminatorType.Frequency, out code));
                            segmentSweepDataGridView.Rows[i].Cells[5].Value = GetFreqValWithFreqBlankingCheck(DoubleVal) + " " + freqTermSel.encodeTerminator(code);
                            segmentSweepDataGridView.Rows[i].Cells[5].ToolTipText = "Stop Freq";
                            break;
                    }
                }

                // Columns 4 to 11 are filled the same way whatever the span type. IFBW is
                // formatted as a frequency with a unit, like F1 and F2, while power and averaging
                // are plain numbers.
                segmentSweepDataGridView.Rows[i].Cells[4].Value = FreqBaseSegSweep.Segments[i].NumPoints; //"NumPoints"
                segmentSweepDataGridView.Rows[i].Cells[5].Style.BackColor = Color.LightGray;
                DoubleVal = Convert.ToDouble(UnitConversion.ConvertToCurrentUnit(Convert.ToDecimal(FreqBaseSegSweep.Segments[i].SegmentIFBW), TerminatorType.Frequency, out code));
                segmentSweepDataGridView.Rows[i].Cells[6].Value = GetFreqValWithFreqBlankingCheck(DoubleVal) + " " + freqTermSel.encodeTerminator(code);
                segmentSweepDataGridView.Rows[i].Cells[7].Value = FreqBaseSegSweep.Segments[i].PowerCollections[PortNumberEnum.Port_1].SrcPower;
                segmentSweepDataGridView.Rows[i].Cells[8].Value = FreqBaseSegSweep.Segments[i].PowerCollections[PortNumberEnum.Port_2].SrcPower;
                segmentSweepDataGridView.Rows[i].Cells[9].Value = FreqBaseSegSweep.Segments[i].PowerCollections[PortNumberEnum.Port_1].SrcPower;
                segmentSweepDataGridView.Rows[i].Cells[10].Value = FreqBaseSegSweep.Segments[i].PowerCollections[PortNumberEnum.Port_2].SrcPower;
                segmentSweepDataGridView.Rows[i].Cells[11].Value = FreqBaseSegSweep.Segments[i].AveragingFactor; //"Averaging",
            }
            else if (SegSweepType == SegSweepType.IndexBased)
            {
                // need to calc the start, stop based on indices
                int startIndex = 0;
                // The start index is the sum of NumPoints over all earlier segments, and the stop
                // index is start plus this segment's count minus one. With counts 5, 10 and 1, the
                // rows show 0-4, 5-14 and 15-15.
                int stopIndex = 0;

                // caclulate the startIndex, stopIndex based on num points
                // EX: seg 0: pts 0 - 100, seg 1: pts 101 - 300, seg 2: pts 301 - 600

                if (i == 0)
                {
                    startIndex = 0;
                }
                else
                {
                    int prevSegSum = 0;
                    for (int j = 0; j < i; j++)
                    {
                        prevSegSum = IndexBaseSegSweep.Segments[j].NumPoints + prevSegSum;
                    }
                    startIndex = prevSegSum;
                }
                stopIndex = startIndex + IndexBaseSegSweep.Segments[i].NumPoints - 1;


                segmentSweepDataGridView.Rows[i].HeaderCell.Value = IndexBaseSegSweep.Segments[i].SegmentNum.ToString();

                segmentSweepDataGridView.Rows[i].Cells[0].Value = IndexBaseSegSweep.Segments[i].IsOn; //"IsOn"

                // Unlike the frequency-based branch, CW mode here leaves the points column
                // editable, matching activeTextBoxToolStrip, which enables the strip on column 4
                // for index-based sweeps regardless of CwMode.
                if (IndexBaseSegSweep.Segments[i].CwMode)
                {
                    segmentSweepDataGridView.Rows[i].Cells[1].Value = freqTypeSel[2];
                    if (freqTypeCol != null)
                    {
                        freqTypeCol.DisplayMember = freqTypeSel[2];
                    }
                    DoubleVal = Convert.ToDouble(UnitConversion.ConvertToCurrentUnit(Convert.ToDecimal(IndexBaseSegSweep.Segments[i].CwFreq), TerminatorType.Frequency, out code));
                    segmentSweepDataGridView.Rows[i].Cells[2].Value = GetFreqValWithFreqBlankingCheck(DoubleVal) + " " + freqTermSel.encodeTerminator(code);

                    segmentSweepDataGridView.Rows[i].Cells[3].Style.BackColor = Color.LightGray;
                    segmentSweepDataGridView.Rows[i].Cells[3].Style.ForeColor = Color.LightGray;
                    segmentSweepDataGridView.Rows[i].Cells[3].ReadOnly = true;
                    segmentSweepDataGridView.Rows[i].Cells[3].Value = string.Empty;
                    segmentSweepDataGridView.Rows[i].Cells[5].Value = GetFreqValWithFreqBlankingCheck(IndexBaseSegSweep.Segments[i].StepSize) + " " + freqTermSel.encodeTerminator(code);
                    segmentSweepDataGridView.Rows[i].Cells[5].ToolTipText = "Step Freq";
                }
                else
                {
                    switch (IndexBaseSegSweep.Segments[i].VariableSpanType)
                    {
                        case VariableSpanTypeEnum.StartStop:
                            segmentSweepDataGridView.Rows[i].Cells[1].Value = freqTypeSel[0];
                            DoubleVal = Convert.ToDouble(UnitConversion.ConvertToCurrentUnit(Convert.ToDecimal(IndexBaseSegSweep.Segments[i].StartFreq), TerminatorType.Frequency, out code));
                            segmentSweepDataGridView.Rows[i].Cells[2].Value = GetFreqValWithFreqBlankingCheck(DoubleVal) + " " + freqTermSel.encodeTerminator(code);
                            DoubleVal = Convert.ToDouble(UnitConversion.ConvertToCurrentUnit(Convert.ToDecimal(IndexBaseSegSweep.Segments[i].StopFreq), TerminatorType.Frequency, out code));
                            segmentSweepDataGridView.Rows[i].Cells[3].Value = GetFreqValWithFreqBlankingCheck(DoubleVal) + " " + freqTermSel.encodeTerminator(code);
                            segmentSweepDataGridView.Rows[i].Cells[3].Style.BackColor = Color.White;
                            segmentSweepDataGridView.Rows[i].Cells[3].Style.ForeColor = Color.Black;
                            DoubleVal = Convert.ToDouble(UnitConversion.ConvertToCurrentUnit(Convert.ToDecimal(IndexBaseSegSweep.Segments[i].StepSize), TerminatorType.Frequency, out code));
                            segmentSweepDataGridView.Rows[i].Cells[5].Value = GetFreqValWithFreqBlankingCheck(DoubleVal) + " " + freqTermSel.encodeTerminator(code);
                            segmentSweepDataGridView.Rows[i].Cells[5].ToolTipText = "Step Freq";
                            break;
                        case VariableSpanTypeEnum.StartStep:
                            segmentSweepDataGridView.Rows[i].Cells[1].Value = freqTypeSel[1];
                            DoubleVal = Convert.ToDouble(UnitConversion.ConvertToCurrentUnit(Convert.ToDecimal(IndexBaseSegSweep.Segments[i].StartFreq), TerminatorType.Frequency, out code));
                            segmentSweepDataGridView.Rows[i].Cells[2].Value = GetFreqValWithFreqBlankingCheck(DoubleVal) + " " + freqTermSel.encodeTerminator(code);
                            DoubleVal = Convert.ToDouble(UnitConversion.ConvertToCurrentUnit(Convert.ToDecimal(IndexBaseSegSweep.Segments[i].StepSize), TerminatorType.Frequency, out code));
                            segmentSweepDataGridView.Rows[i].Cells[3].Value = GetFreqValWithFreqBlankingCheck(DoubleVal) + " " + freqTermSel.encodeTerminator(code);
                            segmentSweepDataGridView.Rows[i].Cells[3].Style.BackColor = Color.White;
                            segmentSweepDataGridView.Rows[i].Cells[3].Style.ForeColor = Color.Black;
                            DoubleVal = Convert.ToDouble(UnitConversion.ConvertToCurrentUnit(Convert.ToDecimal(IndexBaseSegSweep.Segments[i].StopFreq), TerminatorType.Frequency, out code));
                            segmentSweepDataGridView.Rows[i].Cells[5].Value = GetFreqValWithFreqBlankingCheck(DoubleVal) + " " + freqTermSel.encodeTerminator(code);
                            segmentSweepDataGridView.Rows[i].Cells[5].ToolTipText = "Stop Freq";
                            break;
                    }
                }

                segmentSweepDataGridView.Rows[i].Cells[4].Value = IndexBaseSegSweep.Segments[i].NumPoints; //"NumPoints"

                segmentSweepDataGridView.Rows[i].Cells[5].Style.BackColor = Color.LightGray;

                DoubleVal = Convert.ToDouble(UnitConversion.ConvertToCurrentUnit(Convert.ToDecimal(IndexBaseSegSweep.Segments[i].SegmentIFBW), TerminatorType.Frequency, out code));
                segmentSweepDataGridView.Rows[i].Cells[6].Value = GetFreqValWithFreqBlankingCheck(DoubleVal) + " " + freqTermSel.encodeTerminator(code);

                segmentSweepDataGridView.Rows[i].Cells[7].Value = IndexBaseSegSweep.Segments[i].PowerCollections[PortNumberEnum.Port_1].SrcPower;
                segmentSweepDataGridView.Rows[i].Cells[8].Value = IndexBaseSegSweep.Segments[i].PowerCollections[PortNumberEnum.Port_2].SrcPower;
                segmentSweepDataGridView.Rows[i].Cells[9].Value = IndexBaseSegSweep.Segments[i].PowerCollections[PortNumberEnum.Port_1].SrcPower;
                segmentSweepDataGridView.Rows[i].Cells[10].Value = IndexBaseSegSweep.Segments[i].PowerCollections[PortNumberEnum.Port_2].SrcPower;
                segmentSweepDataGridView.Rows[i].Cells[11].Value = IndexBaseSegSweep.Segments[i].AveragingFactor; //"Averaging",

                // The index range text is written and locked here; updateLocalVariables hides the
                // column for frequency-based sweeps.
                segmentSweepDataGridView.Rows[i].Cells[14].Value = startIndex.ToString() + "-" + stopIndex.ToString();
                segmentSweepDataGridView.Rows[i].Cells[14].ReadOnly = true;
                segmentSweepDataGridView.Rows[i].Cells[14].Style.BackColor = Color.LightGray;
            }

        }

        // this gets called on the row header click this mean right click
        private void segmentSweepDataGridView_RowHeaderMouseClick(Object sender, DataGridViewCellMouseEventArgs e)
        {
            // Pending edits are committed first, so a cell value being typed reaches the model
            // before the menu acts on the rows. Right-clicking a row that is already selected
            // keeps the whole selection, so insert and delete can work on several rows; otherwise
            // the selection is replaced by the clicked row. The menu opens at the clicked point,
            // shifted by the grid's left edge and by the height of the header and the rows above.
            segmentSweepDataGridView.EndEdit();
            if (e.Button == MouseButtons.Right)
            {
                if (!segmentSweepDataGridView.SelectedRows.Contains(segmentSweepDataGridView.Rows[e.RowIndex]))
                {
                    segmentSweepDataGridView.ClearSelection();
                }
                segmentSweepDataGridView.Rows[e.RowIndex].Selected = true;
                Point p = new Point(e.X + getXOffset(e.ColumnIndex), e.Y + getYOffset(e.RowIndex));
                rightClickMenuStrip.Show(this.PointToScreen(p));

            }
        }

        /// <summary>
        /// Returns the grid's left edge and does not use the column index; e.X is measured inside
        /// the clicked row header cell, which starts at that edge.
        /// </summary>
        private int getXOffset(int ColIndex)
        {
            return segmentSweepDataGridView.Left;
        }

        /// <summary>
        /// Adds the heights of all rows above the clicked row to the header height and the grid's
        /// top. With Top 0, a 20-pixel header, 22-pixel rows and RowIndex 2, the result is 0 + 20 +
        /// 44 = 64.
        /// </summary>
        private int getYOffset(int RowIndex)
        {
            int rowHeightSum = 0;

            for (int i = 0; i < RowIndex; i++)
                rowHeightSum = segmentSweepDataGridView.Rows[i].Height + rowHeightSum;

            return segmentSweepDataGridView.Top + segmentSweepDataGridView.ColumnHeadersHeight + rowHeightSum;
        }

        /// <summary>
        /// Dispatches on the Name of the clicked item as set in InitializeComponent, so renaming a
        /// menu item makes its click do nothing.
        /// </summary>
        private void rightClickMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case ("insertRowMenuItem"):
                    {
                        insertRow();
                        break;
                    }
                case ("deleteRowMenuItem"):
                    {
                        deleteRow();
                        break;
                    }
                default:
                    break;
            }
        }

        // this fn is called for right click --> insert menu click
        public void insertRow()
        {
            // Check to see if the rows are selected, If not use current cell
            // if selected because of insert, the row is added after the selected row, the row count
            // becomes two higher than the insert row, the row count is one more than the correct
            // index for the recently inserted row

            int currRow = 0;
            // Start value larger than any row index expected here. It becomes a real index only
            // when at least one row is selected; with none selected, the insert loop runs zero
            // times and nothing is added.
            int min = 100000;
            int[] selectedRowArray = new int[segmentSweepDataGridView.SelectedRows.Count];
            int rowCount = segmentSweepDataGridView.SelectedRows.Count;

            for (int j = 0; j < segmentSweepDataGridView.SelectedRows.Count; j++)
            {
                selectedRowArray[j] = segmentSweepDataGridView.SelectedRows[j].Index;
                if (selectedRowArray[j] < min)
                {
                    min = selectedRowArray[j]; // find out where to start insert the segment
                }
            }

            try
            {
                if (segmentSweepDataGridView.SelectedRows != null)
                {
                    for (int i = 0; i < rowCount; i++)
                    {
                        // Each new segment goes after the lowest selected row, one place further
                        // on each pass. With rows 2 and 4 selected, AddSegmentAt receives 3 and
                        // then 4, so the number of segments added equals the number of selected
                        // rows, and they form one block.
                        currRow = (min + 1) + i; // insert it after the currRow selected or the minmun selected row

                        if (SegSweepType == SegSweepType.FreqBased)
                        {
                            FreqBaseSegSweep.AddSegmentAt((uint)currRow);
                        }
                        else if (SegSweepType == SegSweepType.IndexBased)
                        {
                            IndexBaseSegSweep.AddSegmentAt((uint)currRow);
                        }

                        // call 'changed' event gets called automatically
                    }

                }
            }
            catch (VNAArgumentException errExcp)
            {
                // this specific case handles when min frequency separation is not met
                if (errExcp.ErrorCode == ExceptionEnum.NotMinimalFrequencySeparation)// check if is is equal 
                {
                    MessageBox.Show("Adjacent segments are at the minimum frequency separation.", "Insert Not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                // all other cases handle argument exceptions
                else
                {
                    MessageBox.Show(errExcp.Message, "Insert Not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception generalErr)
            {
                // Other failures are only logged. The finally block sets SendCommit even when no
                // segment was added.
                WriteErrorToEventLog(generalErr.Message);
            }
            finally
            {
                // this buttoms click send commit to DSP, no need the build command send here, leave waht it was.
                SendCommit = true;
            }
        }

        /// <summary>
        /// Deletes the selected segments or, when none are selected, the current row's segment,
        /// passing row index plus one to DeleteSegmentAt. The indices are sorted ascending, and
        /// each deletion shifts later segments down by one, hence the subtraction of i: with rows 1
        /// and 3 selected, DeleteSegmentAt receives 2, then 3 + 1 - 1 = 3. Model argument errors
        /// show in a message box, other errors are logged, and SendCommit is set in every case.
        /// </summary>
        public void deleteRow()
        {
            int rowIndex = 0;
            int rowCount = segmentSweepDataGridView.SelectedRows.Count;
            try
            {
                // multiple selections delete
                if (rowCount > 0)
                {
                    int[] selectedRowArray = new int[segmentSweepDataGridView.SelectedRows.Count];

                    // set the array to contain index all rows selected
                    for (int j = 0; j < segmentSweepDataGridView.SelectedRows.Count; j++)
                    {
                        selectedRowArray[j] = segmentSweepDataGridView.SelectedRows[j].Index;
                    }
                    // sort the row index from least to greatest
                    Array.Sort(selectedRowArray);


                    // make sure that the selectedRowArray has
                    // at least 1 entry
                    if (segmentSweepDataGridView.SelectedRows != null)
                    {
                        if (rowCount != 0)
                        {
                            for (int i = 0; i < rowCount; i++)
                            {
                                rowIndex = selectedRowArray[i] + 1 - i;

                                if (SegSweepType == SegSweepType.FreqBased)
                                {
                                    FreqBaseSegSweep.DeleteSegmentAt((uint)rowIndex);
                                }
                                else if (SegSweepType == SegSweepType.IndexBased)
                                {
                                    IndexBaseSegSweep.DeleteSegmentAt((uint)rowIndex);
                                }

                            }
                        }
                    }
                }
                else
                {
                    // Without a selection, the current row is used; any sweep type other than
                    // FreqBased goes to the index-based model here.
                    if (segmentSweepDataGridView.CurrentRow != null)
                    {
                        if (SegSweepType == SegSweepType.FreqBased)
                        {
                            FreqBaseSegSweep.DeleteSegmentAt((uint)segmentSweepDataGridView.CurrentRow.Index + 1);
                        }
                        else
                        {
                            IndexBaseSegSweep.DeleteSegmentAt((uint)segmentSweepDataGridView.CurrentRow.Index + 1);
                        }
                    }
                }
            }
            catch (VNAArgumentException errExcp)
            {
                MessageBox.Show(errExcp.Message, "Delete Not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception generalErr)
            {
                WriteErrorToEventLog(generalErr.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Writes one Segment element per grid row, with the row header as a SegmentNo attribute
        /// and the text of cells 0 to 10, in order, as child elements. Values are written exactly
        /// as displayed, units included. Any null cell throws on ToString, and the whole save is
        /// reported as a blank-entry failure.
        /// </summary>
        public void createFile(String filename)
        {
            try
            {
                XmlTextWriter textWriter = new XmlTextWriter(filename, null);
                textWriter.Formatting = Formatting.Indented;
                textWriter.WriteStartDocument();
                textWriter.WriteStartElement("SegmentSweep");


                for (int i = 0; i < segmentSweepDataGridView.Rows.Count - 1; i++)
                {
                    textWriter.WriteStartElement("Segment", "");
                    textWriter.WriteAttributeString("SegmentNo", segmentSweepDataGridView.Rows[i].HeaderCell.Value.ToString());
                    textWriter.WriteElementString("SegOn", segmentSweepDataGridView.Rows[i].Cells[0].Value.ToString());
                    textWriter.WriteElementString("FreqType", segmentSweepDataGridView.Rows[i].Cells[1].Value.ToString());
                    textWriter.WriteElementString("F1", segmentSweepDataGridView.Rows[i].Cells[2].Value.ToString());
                    textWriter.WriteElementString("F2", segmentSweepDataGridView.Rows[i].Cells[3].Value.ToString());
                    textWriter.WriteElementString("NumPoints", segmentSweepDataGridView.Rows[i].Cells[4].Value.ToString());
                    textWriter.WriteElementString("IFBW", segmentSweepDataGridView.Rows[i].Cells[5].Value.ToString());
                    textWriter.WriteElementString("P1SrcPower", segmentSweepDataGridView.Rows[i].Cells[6].Value.ToString());
                    textWriter.WriteElementString("P2SrcPower", segmentSweepDataGridView.Rows[i].Cells[7].Value.ToString());
                    textWriter.WriteElementString("Averaging", segmentSweepDataGridView.Rows[i].Cells[8].Value.ToString());
                    textWriter.WriteElementString("SweepTime", segmentSweepDataGridView.Rows[i].Cells[9].Value.ToString());
                    textWriter.WriteElementString("Delay", segmentSweepDataGridView.Rows[i].Cells[10].Value.ToString());
                    textWriter.WriteEndElement();
                }
                textWriter.WriteEndElement();
                textWriter.WriteEndDocument();
                textWriter.Flush();
                textWriter.Close();
            }
            catch (Exception e)
            {
                MessageBox.Show(this, "Cannot Save To File - Blank entries not allowed.\n" + e.ToString());
            }
        }
        /// <summary>
        /// Rebuilds rows from a file shaped like createFile's output. Each non-empty Segment
        /// element adds a row and advances TabNum, and the elements that follow fill that row by
        /// name. These cell writes are not guarded by doNotUpdateMT, so each one passes through
        /// CellValueChanged into the model. Any error shows one generic message.
        /// </summary>
        public void recallFile(String filename)
        {
            try
            {
                for (int i = segmentSweepDataGridView.RowCount - 1; i > 0; i--)
                {
                    segmentSweepDataGridView.Rows.RemoveAt(0);
                }
                XmlTextReader textReader = new XmlTextReader(filename);
                // With no resolver, the reader does not fetch external DTDs or entities named in
                // the file.
                textReader.XmlResolver = null;
                int TabNum = -1;
                while (textReader.Read())
                {
                    XmlNodeType nType = textReader.NodeType;
                    if (nType == XmlNodeType.Element)
                    {
                        switch (textReader.Name)
                        {
                            case ("Segment"):
                                {
                                    if (!textReader.IsEmptyElement)
                                    {
                                        TabNum++;
                                        segmentSweepDataGridView.Rows.Add(1);
                                    }
                                }
                                break;
                            case ("SegmentNo"):
                                segmentSweepDataGridView.Rows[TabNum].HeaderCell.Value = textReader.GetAttribute(0).Trim();
                                break;
                            case ("SegOn"):
                                segmentSweepDataGridView.Rows[TabNum].Cells[0].Value = textReader.ReadElementContentAsString().Trim();
                                break;
                            case ("FreqType"):
                                segmentSweepDataGridView.Rows[TabNum].Cells[1].Value = textReader.ReadElementContentAsString().Trim();
                                break;
                            case ("F1"):
                                segmentSweepDataGridView.Rows[TabNum].Cells[2].Value = textReader.ReadElementContentAsString().Trim();
                                break;
                            case ("F2"):
                                segmentSweepDataGridView.Rows[TabNum].Cells[3].Value = textReader.ReadElementContentAsString().Trim();
                                break;
                            case ("NumPoints"):
                                segmentSweepDataGridView.Rows[TabNum].Cells[4].Value = textReader.ReadElementContentAsString().Trim();
                                break;
                            case ("IFBW"):
                                segmentSweepDataGridView.Rows[TabNum].Cells[5].Value = textReader.ReadElementContentAsString().Trim();
                                break;
                            case ("P1SrcPower"):
                                segmentSweepDataGridView.Rows[TabNum].Cells[6].Value = textReader.ReadElementContentAsString().Trim();
                                break;
                            case ("P2SrcPower"):
                                segmentSweepDataGridView.Rows[TabNum].Cells[7].Value = textReader.ReadElementContentAsString().Trim();
                                break;
                            case ("Averaging"):
                                segmentSweepDataGridView.Rows[TabNum].Cells[8].Value = textReader.ReadElementContentAsString().Trim();
                                break;
                            case ("SweepTime"):
                                segmentSweepDataGridView.Rows[TabNum].Cells[9].Value = textReader.ReadElementContentAsString().Trim();
                                break;
                            case ("Delay"):
                                segmentSweepDataGridView.Rows[TabNum].Cells[10].Value = textReader.ReadElementContentAsString().Trim();
                                break;
                        }
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show(this, "System fails to load the file.", "Read Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Gives a new row a 1-based header number, in line with the UI counting segments from one.
        /// </summary>
        private void segmentSweepDataGridView_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
            segmentSweepDataGridView.Rows[e.Row.Index].HeaderCell.Value = Convert.ToString(e.Row.Index + 1);
        }

        /// <summary>
        /// Pushes one edited cell to the model. It is skipped when no sweep is bound, or when
        /// doNotUpdateMT shows the change came from a grid refresh. Column 1 is ignored here
        /// because frequency-type changes arrive through SelectedIndexChanged, and the read-only
        /// column 5 has no case. Failures such as unparsable text are logged as info, and
        /// SendCommit is set either way.
        /// </summary>
        private void segmentSweepDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (LinearSegmentSweep != null && !doNotUpdateMT)
            {
                try
                {
                    if (SegSweepType == SegSweepType.FreqBased)
                    {
                        switch (e.ColumnIndex)
                        {
                            case (0):
                                FreqBaseSegSweep.Segments[e.RowIndex].IsOn = Convert.ToBoolean(segmentSweepDataGridView.Rows[e.RowIndex].Cells[0].Value);
                                break;
                            case (1):
                                break;
                            case (2):
                                updateMTFreq1(e.ColumnIndex, e.RowIndex);
                                break;
                            case (3):
                                updateMTFreq2(e.ColumnIndex, e.RowIndex);
                                break;
                            case (4):
                                {
                                    // The text is parsed through ConvertToInt, so "100.4" becomes
                                    // 100.
                                    FreqBaseSegSweep.Segments[e.RowIndex].NumPoints = ConvertToInt(segmentSweepDataGridView.Rows[e.RowIndex].Cells[4].Value.ToString());
                                }
                                break;
                            case (6):
                                // IFBW text carries a unit, so it goes through ConvertToBaseUnits
                                // like the frequency cells.
                                FreqBaseSegSweep.Segments[e.RowIndex].SegmentIFBW = ConvertToBaseUnits(segmentSweepDataGridView.Rows[e.RowIndex].Cells[6].Value.ToString());
                                break;
                            case (7):
                                FreqBaseSegSweep.Segments[e.RowIndex].PowerCollections[PortNumberEnum.Port_1].SrcPower = (float)Convert.ToDouble(segmentSweepDataGridView.Rows[e.RowIndex].Cells[7].Value);
                                break;
                            case (8):
                                FreqBaseSegSweep.Segments[e.RowIndex].PowerCollections[PortNumberEnum.Port_2].SrcPower = (float)Convert.ToDouble(segmentSweepDataGridView.Rows[e.RowIndex].Cells[8].Value);
                                break;
                            case (9):
                                FreqBaseSegSweep.Segments[e.RowIndex].PowerCollections[PortNumberEnum.Port_1].SrcPower = (float)Convert.ToDouble(segmentSweepDataGridView.Rows[e.RowIndex].Cells[9].Value);
                                break;
                            case (10):
                                FreqBaseSegSweep.Segments[e.RowIndex].PowerCollections[PortNumberEnum.Port_2].SrcPower = (float)Convert.ToDouble(segmentSweepDataGridView.Rows[e.RowIndex].Cells[10].Value);
                                break;
                            case (11):
                                FreqBaseSegSweep.Segments[e.RowIndex].AveragingFactor = ConvertToInt(segmentSweepDataGridView.Rows[e.RowIndex].Cells[11].Value.ToString());
                                break;
                        }
                    }
                    else if (SegSweepType == SegSweepType.IndexBased)
                    {
                        switch (e.ColumnIndex)
                        {
                            case (0):
                                IndexBaseSegSweep.Segments[e.RowIndex].IsOn = Convert.ToBoolean(segmentSweepDataGridView.Rows[e.RowIndex].Cells[0].Value);
                                break;
                            case (1):
                                break;
                            case (2):
                                updateMTFreq1(e.ColumnIndex, e.RowIndex);
                                break;
                            case (3):
                                updateMTFreq2(e.ColumnIndex, e.RowIndex);
                                break;
                            case (4):
                                IndexBaseSegSweep.Segments[e.RowIndex].NumPoints = ConvertToInt(segmentSweepDataGridView.Rows[e.RowIndex].Cells[4].Value.ToString());
                                break;
                            case (6):
                                IndexBaseSegSweep.Segments[e.RowIndex].SegmentIFBW = ConvertToBaseUnits(segmentSweepDataGridView.Rows[e.RowIndex].Cells[6].Value.ToString());
                                break;
                            case (7):
                                IndexBaseSegSweep.Segments[e.RowIndex].PowerCollections[PortNumberEnum.Port_1].SrcPower = (float)Convert.ToDouble(segmentSweepDataGridView.Rows[e.RowIndex].Cells[7].Value);
                                break;
                            case (8):
                                IndexBaseSegSweep.Segments[e.RowIndex].PowerCollections[PortNumberEnum.Port_2].SrcPower = (float)Convert.ToDouble(segmentSweepDataGridView.Rows[e.RowIndex].Cells[8].Value);
                                break;
                            case (9):
                                IndexBaseSegSweep.Segments[e.RowIndex].PowerCollections[PortNumberEnum.Port_1].SrcPower = (float)Convert.ToDouble(segmentSweepDataGridView.Rows[e.RowIndex].Cells[9].Value);
                                break;
                            case (10):
                                IndexBaseSegSweep.Segments[e.RowIndex].PowerCollections[PortNumberEnum.Port_2].SrcPower = (float)Convert.ToDouble(segmentSweepDataGridView.Rows[e.RowIndex].Cells[10].Value);
                                break;
                            case (11):
                                IndexBaseSegSweep.Segments[e.RowIndex].AveragingFactor = ConvertToInt(segmentSweepDataGridView.Rows[e.RowIndex].Cells[11].Value.ToString());
                                break;
                        }
                    }
                }
                catch (Exception exc)
                {
                    WriteInfoToEventLog(exc.Message);
                }
                finally
                {
                    SendCommit = true;
                }
            }

            if (e.ColumnIndex == 0)
            {
                // Needed to make the checkbox respond to a single click
                if (segmentSweepDataGridView != null) //its is null when is not active and yet it cause exception while used to be workable previousely
                    segmentSweepDataGridView.RefreshEdit();
            }
        }

        private void segmentSweepDataGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            activeTextBoxToolStrip(e.RowIndex, e.ColumnIndex);
        }

        /// <summary>
        /// Sets up the strip for the entered cell. A cell showing the XXXXXX blanking mask gets the
        /// strip's value set to -1, with the strip enabled only for that assignment and then left
        /// disabled. Otherwise the column decides: 0, 1, 5 and 12 disable the strip; 2, 6 and 7 to
        /// 11 always enable it; 3, and 4 for frequency-based sweeps, depend on the row's CwMode.
        /// Columns 13 and 14 have no case and keep the strip's previous state.
        /// </summary>
        private void activeTextBoxToolStrip(int RowIndex, int ColIndex)
        {
            // this for the entry of fields while at freq blanking
            if ((null != segmentSweepDataGridView.Rows[RowIndex].Cells[ColIndex].Value) && (true == segmentSweepDataGridView.Rows[RowIndex].Cells[ColIndex].Value.ToString().Contains("XXXXXX")))
            {
                EnableTextToolStrip(true);
                if (null != DGVTextBoxToolStrip)
                {
                    DGVTextBoxToolStrip.NumericVal = -1;
                }
                EnableTextToolStrip(false);
            }
            else
            {
                switch (ColIndex)
                {
                    case 0:
                        EnableTextToolStrip(false);
                        break;
                    case 1:
                        EnableTextToolStrip(false);
                        break;
                    case 2:
                        EnableTextToolStrip(true);
                        if (segmentSweepDataGridView.Rows[RowIndex].Cells[ColIndex].Value != null)
                        {
                            initilazeTexBoxToolStripForFreq(RowIndex, ColIndex, segFreq1Col);
                        }
                        break;
                    case 3:
                        // The row index is used directly as the model's segment index, so the grid
                        // rows must be in model order.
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
                        }
                        break;
                    case 4:
                        // Index-based sweeps enable the points column even for CW rows; only
                        // frequency-based sweeps lock it in CW mode.
                        if (SegSweepType == SegSweepType.IndexBased)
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
                        // The controller is reloaded only when the cell has a value; otherwise the
                        // strip keeps the settings of the previous cell.
                        if (segmentSweepDataGridView.Rows[RowIndex].Cells[ColIndex].Value != null)
                        {
                            initilazeTexBoxToolStripForNumeric(RowIndex, ColIndex, numOfPtsCol);
                        }
                        break;
                    case 5:
                        EnableTextToolStrip(false);
                        break;
                    case 6:
                        EnableTextToolStrip(true);
                        if (segmentSweepDataGridView.Rows[RowIndex].Cells[ColIndex].Value != null)
                        {
                            initilazeTexBoxToolStripForIFBW(RowIndex, ColIndex, IFBWCol);
                        }
                        break;
                    case 7:
                        EnableTextToolStrip(true);
                        if (segmentSweepDataGridView.Rows[RowIndex].Cells[ColIndex].Value != null)
                        {
                            initilazeTexBoxToolStripForPower(RowIndex, ColIndex, p1SrcPowerCol);
                        }
                        break;

                    case 8:
                        EnableTextToolStrip(true);
                        if (segmentSweepDataGridView.Rows[RowIndex].Cells[ColIndex].Value != null)
                        {
                            initilazeTexBoxToolStripForPower(RowIndex, ColIndex, p2SrcPowerCol);
                        }
                        break;
                    case 9:

                        EnableTextToolStrip(true);
                        if (segmentSweepDataGridView.Rows[RowIndex].Cells[ColIndex].Value != null)
                        {
                            initilazeTexBoxToolStripForPower(RowIndex, ColIndex, p3SrcPowerCol);
                        }
                        break;
                    case 10:
                        EnableTextToolStrip(true);
                        if (segmentSweepDataGridView.Rows[RowIndex].Cells[ColIndex].Value != null)
                        {
                            initilazeTexBoxToolStripForPower(RowIndex, ColIndex, p4SrcPowerCol);
                        }
                        break;

                    case 11:
                        EnableTextToolStrip(true);
                        if (segmentSweepDataGridView.Rows[RowIndex].Cells[ColIndex].Value != null)
                        {
                            initilazeTexBoxToolStripForNumeric(RowIndex, ColIndex, averagingCol);
                        }
                        break;
                    case 12:
                        EnableTextToolStrip(false);
                        break;
                }
            }
        }

        /// <summary>
        /// Parses cell text made of a value and a unit: token 0 becomes the number and token 1 is
        /// decoded into the prefix. Text without a unit token makes the read of ValueWTerm[1]
        /// throw. Decimal places follow the frequency maximum from UnitConversion.
        /// </summary>
        private void initilazeTexBoxToolStripForFreq(int RowIndex, int ColIndex, CustomDataGridViewTextBoxColumn customDataGridViewTextBoxColumn)
        {
            ValueWTerm = segmentSweepDataGridView.Rows[RowIndex].Cells[ColIndex].Value.ToString().Split(splitter);
            msender.NumericVal = Convert.ToDecimal(ValueWTerm[0]);
            msender.TerminatorType = TerminatorType.Frequency;
            msender.TerminatorPrefix = freqTermSel.decodeTerminator(ValueWTerm[1]);
            msender.DecimalPlaces = UnitConversion.GetMaxDecimalPerTerminatorType(TerminatorType.Frequency);
            AssignCommonValuestoControl(RowIndex, ColIndex, customDataGridViewTextBoxColumn);
        }

        /// <summary>
        /// Copies the column's limits and increments to the shared item and labels both strip and
        /// item with the column header. The controller is assigned last, so the strip receives the
        /// finished settings. For F1 in a CW row, the label becomes "CW Frequency1", which
        /// UpdateTextBoxValue keeps, and the small step becomes span divided by point count: start
        /// 1e9, stop 2e9 and 201 points give about 4975124.378. A zero point count makes this
        /// throw; the error goes to the console and the controller is not assigned.
        /// </summary>
        private void AssignCommonValuestoControl(int RowIndex, int ColIndex, CustomDataGridViewTextBoxColumn customDataGridViewTextBoxColumn)
        {
            try
            {
                msender.MaximumVal = customDataGridViewTextBoxColumn.MaximumVal;
                msender.MinimumVal = customDataGridViewTextBoxColumn.MinimumVal;
                msender.SmallIncrement = customDataGridViewTextBoxColumn.SmallIncrement;
                msender.LargeIncrement = customDataGridViewTextBoxColumn.LargeIncrement;
                DGVTextBoxToolStrip.Label = segmentSweepDataGridView.Columns[ColIndex].HeaderText;
                msender.ParamLabelVal = segmentSweepDataGridView.Columns[ColIndex].HeaderText;
                if (segmentSweepDataGridView.Columns[ColIndex].HeaderText == "F1" && CurrentSegmentedSweep != null)
                {
                    if (CurrentSegmentedSweep.Segments[RowIndex].CwMode)
                    {
                        msender.ParamLabelVal = "CW Frequency1";
                        msender.SmallIncrement = Convert.ToDecimal((CurrentSegmentedSweep.Segments[RowIndex].StopFreq - CurrentSegmentedSweep.Segments[RowIndex].StartFreq) / CurrentSegmentedSweep.Segments[RowIndex].FreqNumPoints);
                    }
                }
                DGVTextBoxToolStrip.Controller = msender;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// Whole-number values with no unit. The null fallback of 1 is never reached from
        /// activeTextBoxToolStrip, which checks for null before calling.
        /// </summary>
        private void initilazeTexBoxToolStripForNumeric(int RowIndex, int ColIndex, CustomDataGridViewTextBoxColumn customDataGridViewTextBoxColumn)
        {
            msender.TerminatorType = TerminatorType.None;
            msender.DecimalPlaces = 0;
            if (segmentSweepDataGridView.Rows[RowIndex].Cells[ColIndex].Value != null)
            {
                msender.NumericVal = Convert.ToDecimal(segmentSweepDataGridView.Rows[RowIndex].Cells[ColIndex].Value.ToString());
            }
            else
            {
                msender.NumericVal = 1;
            }
            AssignCommonValuestoControl(RowIndex, ColIndex, customDataGridViewTextBoxColumn);
        }
        /// <summary>
        /// Like the numeric initializer but with two decimal places, and with the value taken from
        /// the plain number in the cell.
        /// </summary>
        private void initilazeTexBoxToolStripForPower(int RowIndex, int ColIndex, CustomDataGridViewTextBoxColumn customDataGridViewTextBoxColumn)
        {
            if (segmentSweepDataGridView.Rows[RowIndex].Cells[ColIndex].Value != null)
            {
                msender.NumericVal = Convert.ToDecimal(segmentSweepDataGridView.Rows[RowIndex].Cells[ColIndex].Value.ToString());
            }
            else
            {
                msender.NumericVal = 1;
            }
            msender.TerminatorType = TerminatorType.None;
            msender.DecimalPlaces = 2;
            AssignCommonValuestoControl(RowIndex, ColIndex, customDataGridViewTextBoxColumn);
        }
        /// <summary>
        /// Identical in steps to the frequency initializer, because IFBW cells use the same
        /// value-and-unit text.
        /// </summary>
        private void initilazeTexBoxToolStripForIFBW(int RowIndex, int ColIndex, CustomDataGridViewTextBoxColumn customDataGridViewTextBoxColumn)
        {
            ValueWTerm = segmentSweepDataGridView.Rows[RowIndex].Cells[ColIndex].Value.ToString().Split(splitter);
            msender.NumericVal = Convert.ToDecimal(ValueWTerm[0]);
            msender.TerminatorType = TerminatorType.Frequency;
            msender.TerminatorPrefix = freqTermSel.decodeTerminator(ValueWTerm[1]);
            msender.DecimalPlaces = UnitConversion.GetMaxDecimalPerTerminatorType(TerminatorType.Frequency);
            AssignCommonValuestoControl(RowIndex, ColIndex, customDataGridViewTextBoxColumn);
        }

        // this event is updated when the the users selects a drop-down menu for the Frequency type cell
        // inside the datagrid
        private void segmentSweepDataGridView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only column 1 holds a combo, so selections reported for other cells are ignored.
            // SendCommit is set even when nothing changed.
            try
            {
                int colIndex = segmentSweepDataGridView.CurrentCell.ColumnIndex;

                // if the cell where a drop down selection was done is on the first column
                if (colIndex == 1)
                {
                    updateMTFreqType(sender);
                }
            }
            catch (Exception generalErr)
            {
                WriteErrorToEventLog(generalErr.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Applies the chosen frequency type to the model. In the Start &amp; Stop and Start &amp;
        /// Step Size cases, the CwMode write runs with doNotUpdateUI set, so its events do not
        /// rebuild the grid; the flag is cleared before VariableSpanType is written, and that
        /// write's events do refresh the row. In the CW case the flag is cleared first. The sender
        /// must be the editing ComboBox, since its Text selects the case, and the default branch
        /// leaves the flag set.
        /// </summary>
        private void updateMTFreqType(object sender)
        {
            doNotUpdateUI = true;
            int rowIndex = segmentSweepDataGridView.CurrentCell.RowIndex;
            if (SegSweepType == SegSweepType.FreqBased)
            {
                switch (((ComboBox)sender).Text)
                {
                    case "Start & Stop":
                        FreqBaseSegSweep.Segments[rowIndex].CwMode = false;
                        doNotUpdateUI = false;
                        FreqBaseSegSweep.Segments[rowIndex].VariableSpanType = VariableSpanTypeEnum.StartStop;
                        segmentSweepDataGridView.Rows[rowIndex].Cells[3].Style.BackColor = Color.White;
                        segmentSweepDataGridView.Rows[rowIndex].Cells[3].Style.ForeColor = Color.Black;
                        break;
                    case "Start & Step Size":
                        FreqBaseSegSweep.Segments[rowIndex].CwMode = false;
                        doNotUpdateUI = false;
                        FreqBaseSegSweep.Segments[rowIndex].VariableSpanType = VariableSpanTypeEnum.StartStep;
                        segmentSweepDataGridView.Rows[rowIndex].Cells[3].Style.BackColor = Color.White;
                        segmentSweepDataGridView.Rows[rowIndex].Cells[3].Style.ForeColor = Color.Black;
                        break;
                    case "CW (F2 not used)":
                        doNotUpdateUI = false;
                        FreqBaseSegSweep.Segments[rowIndex].CwMode = true;
                        segmentSweepDataGridView.Rows[rowIndex].Cells[3].Style.BackColor = Color.LightGray;
                        segmentSweepDataGridView.Rows[rowIndex].Cells[3].Style.ForeColor = Color.LightGray;
                        segmentSweepDataGridView.Rows[rowIndex].Cells[3].ReadOnly = true;
                        break;
                    default:
                        break;
                }
            }
            else if (SegSweepType == SegSweepType.IndexBased)
            {
                switch (((ComboBox)sender).Text)
                {
                    case "Start & Stop":
                        IndexBaseSegSweep.Segments[rowIndex].CwMode = false;
                        doNotUpdateUI = false;
                        IndexBaseSegSweep.Segments[rowIndex].VariableSpanType = VariableSpanTypeEnum.StartStop;
                        segmentSweepDataGridView.Rows[rowIndex].Cells[3].Style.BackColor = Color.White;
                        segmentSweepDataGridView.Rows[rowIndex].Cells[3].Style.ForeColor = Color.Black;
                        break;
                    case "Start & Step Size":
                        IndexBaseSegSweep.Segments[rowIndex].CwMode = false;
                        doNotUpdateUI = false;
                        IndexBaseSegSweep.Segments[rowIndex].VariableSpanType = VariableSpanTypeEnum.StartStep;
                        segmentSweepDataGridView.Rows[rowIndex].Cells[3].Style.BackColor = Color.White;
                        segmentSweepDataGridView.Rows[rowIndex].Cells[3].Style.ForeColor = Color.Black;
                        break;
                    case "CW (F2 not used)":
                        doNotUpdateUI = false;
                        IndexBaseSegSweep.Segments[rowIndex].CwMode = true;
                        segmentSweepDataGridView.Rows[rowIndex].Cells[3].Style.BackColor = Color.LightGray;
                        segmentSweepDataGridView.Rows[rowIndex].Cells[3].Style.ForeColor = Color.LightGray;
                        segmentSweepDataGridView.Rows[rowIndex].Cells[3].ReadOnly = true;
                        break;
                    default:
                        break;

                }

            }
        }

        /// <summary>
        /// Column 1's text decides the target: both start-based modes set StartFreq, and CW sets
        /// CwFreq. An unrecognized column 1 text changes nothing, while a null one throws, and
        /// CellValueChanged logs the error.
        /// </summary>
        private void updateMTFreq1(int colIndex, int rowIndex)
        {
            if (SegSweepType == SegSweepType.FreqBased)
            {
                switch (segmentSweepDataGridView.Rows[rowIndex].Cells[1].Value.ToString())
                {
                    case "Start & Stop":
                        FreqBaseSegSweep.Segments[rowIndex].StartFreq = ConvertToBaseUnits(segmentSweepDataGridView.Rows[rowIndex].Cells[2].Value.ToString());
                        break;
                    case "Start & Step Size":
                        FreqBaseSegSweep.Segments[rowIndex].StartFreq = ConvertToBaseUnits(segmentSweepDataGridView.Rows[rowIndex].Cells[2].Value.ToString());
                        break;
                    case "CW (F2 not used)":
                        FreqBaseSegSweep.Segments[rowIndex].CwFreq = ConvertToBaseUnits(segmentSweepDataGridView.Rows[rowIndex].Cells[2].Value.ToString());
                        break;
                }
            }
            else if (SegSweepType == SegSweepType.IndexBased)
            {
                switch (segmentSweepDataGridView.Rows[rowIndex].Cells[1].Value.ToString())
                {
                    case "Start & Stop":
                        IndexBaseSegSweep.Segments[rowIndex].StartFreq = (ConvertToBaseUnits(segmentSweepDataGridView.Rows[rowIndex].Cells[2].Value.ToString()));
                        break;
                    case "Start & Step Size":
                        IndexBaseSegSweep.Segments[rowIndex].StartFreq = (ConvertToBaseUnits(segmentSweepDataGridView.Rows[rowIndex].Cells[2].Value.ToString()));
                        break;
                    case "CW (F2 not used)":
                        IndexBaseSegSweep.Segments[rowIndex].CwFreq = (ConvertToBaseUnits(segmentSweepDataGridView.Rows[rowIndex].Cells[2].Value.ToString()));
                        break;

                }
            }
        }

        /// <summary>
        /// F2 is the stop frequency in Start &amp; Stop and the step size in Start &amp; Step Size;
        /// in CW mode, F2 edits are dropped.
        /// </summary>
        private void updateMTFreq2(int colIndex, int rowIndex)
        {
            // update frequency values
            if (SegSweepType == SegSweepType.FreqBased)
            {
                switch (segmentSweepDataGridView.Rows[rowIndex].Cells[1].Value.ToString())
                {
                    case "Start & Stop":
                        FreqBaseSegSweep.Segments[rowIndex].StopFreq = ConvertToBaseUnits(segmentSweepDataGridView.Rows[rowIndex].Cells[3].Value.ToString());
                        break;
                    case "Start & Step Size":
                        FreqBaseSegSweep.Segments[rowIndex].StepSize = (ConvertToBaseUnits(segmentSweepDataGridView.Rows[rowIndex].Cells[3].Value.ToString()));
                        break;
                    case "CW (F2 not used)":
                        break;
                }
            }
            else if (SegSweepType == SegSweepType.IndexBased)
            {
                switch (segmentSweepDataGridView.Rows[rowIndex].Cells[1].Value.ToString())
                {
                    case "Start & Stop":
                        IndexBaseSegSweep.Segments[rowIndex].StopFreq = (ConvertToBaseUnits(segmentSweepDataGridView.Rows[rowIndex].Cells[3].Value.ToString()));
                        break;
                    case "Start & Step Size":
                        // use the index based segmented class and make the step change as all the points are lumped together
                        IndexBaseSegSweep.Segments[rowIndex].StepSize = (ConvertToBaseUnits(segmentSweepDataGridView.Rows[rowIndex].Cells[3].Value.ToString()));
                        break;
                    case "CW (F2 not used)":
                        break;

                }
            }
        }

        /// <summary>
        /// Reads the number and, when a unit token follows, converts it from that prefix to base
        /// frequency units with ConvertToMKSUnitRtnDec. The final format-and-parse keeps 13
        /// significant digits: 1234567.891234567 becomes "1.234567891235E06" and then
        /// 1234567.891235. Split always yields at least one token, so the first check always
        /// passes, and empty text throws in Convert.ToDecimal.
        /// </summary>
        private double ConvertToBaseUnits(String strVal)
        {
            Decimal dbl = 0;
            ValueWTerm = strVal.Split(splitter);
            if (ValueWTerm.Length > 0)
                dbl = Convert.ToDecimal(ValueWTerm[0]);
            if (ValueWTerm.Length > 1)
                dbl = UnitConversion.ConvertToMKSUnitRtnDec(freqTermSel.decodeTerminator(ValueWTerm[1]), dbl, TerminatorType.Frequency);

            return Convert.ToDouble(dbl.ToString("0.000000000000E00"));

        }

        /// <summary>
        /// Pushes cell text into the shared item. With a unit token, both value and prefix are
        /// updated; with one token, only the value. A non-empty override replaces the parameter
        /// label. Assigning Controller hands the updated item to the strip.
        /// </summary>
        private void UpdateTextBox(String strValue, String strParamValOverride)
        {
            ValueWTerm = strValue.Split(splitter);

            if (ValueWTerm.Length > 1)
            {
                msender.NumericVal = Convert.ToDecimal(ValueWTerm[0]);
                msender.TerminatorPrefix = freqTermSel.decodeTerminator(ValueWTerm[1]);
                if (strParamValOverride.Length > 0)
                    msender.ParamLabelVal = strParamValOverride;
                DGVTextBoxToolStrip.Controller = msender;
            }
            else if (ValueWTerm.Length == 1)
            {
                msender.NumericVal = Convert.ToDecimal(ValueWTerm[0]);
                if (strParamValOverride.Length > 0)
                    msender.ParamLabelVal = strParamValOverride;
                DGVTextBoxToolStrip.Controller = msender;
            }
        }
        /// <summary>
        /// Parses through double and rounds with Convert.ToInt32, which sends halves to the even
        /// neighbour: "2.5" gives 2, "3.5" gives 4 and "7.2" gives 7.
        /// </summary>
        private int ConvertToInt(String strValue)
        {
            return Convert.ToInt32(Convert.ToDouble(strValue));
        }
        /// <summary>
        /// The grid is docked to the top rather than filling panel2, so its height is set by hand
        /// to the space above panel3, which holds the start and stop labels.
        /// </summary>
        private void SegmentedSweepSetupTable_Resize(object sender, EventArgs e)
        {
            segmentSweepDataGridView.Height = panel2.Height - panel3.Height;
        }

        /// <summary>
        /// Disposes the designer container, which owns the context menu created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout in designer style. The order passed to Columns.AddRange fixes the cell
        /// indices used everywhere else, and the grid event wiring here connects the cell,
        /// row-header and combo handlers above. The context menu is not set as the grid's
        /// ContextMenuStrip; the row-header click handler opens it. Several minimum limits set here
        /// are replaced in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.rightClickMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.insertRowMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteRowMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.DGVTextBoxToolStrip = new TextBoxToolStrip(0);
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblStopFreq = new System.Windows.Forms.Label();
            this.lblStartFreq = new System.Windows.Forms.Label();
            this.segmentSweepDataGridView = new BaseDGV();
            this.segIsOnCol = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.freqTypeCol = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.segFreq1Col = new CustomDataGridViewTextBoxColumn();
            this.segFreq2Col = new CustomDataGridViewTextBoxColumn();
            this.numOfPtsCol = new CustomDataGridViewTextBoxColumn();
            this.displayInfoCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IFBWCol = new CustomDataGridViewTextBoxColumn();
            this.p1SrcPowerCol = new CustomDataGridViewTextBoxColumn();
            this.p2SrcPowerCol = new CustomDataGridViewTextBoxColumn();
            this.p3SrcPowerCol = new CustomDataGridViewTextBoxColumn();
            this.p4SrcPowerCol = new CustomDataGridViewTextBoxColumn();
            this.averagingCol = new CustomDataGridViewTextBoxColumn();
            this.sweepTimeCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.delayCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.indexRangeCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rightClickMenuStrip.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.segmentSweepDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // rightClickMenuStrip
            // 
            this.rightClickMenuStrip.AutoSize = false;
            this.rightClickMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.insertRowMenuItem,
            this.deleteRowMenuItem});
            this.rightClickMenuStrip.Name = "contextMenuStrip1";
            this.rightClickMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.rightClickMenuStrip.ShowImageMargin = false;
            this.rightClickMenuStrip.Size = new System.Drawing.Size(70, 65);
            this.rightClickMenuStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.rightClickMenuStrip_ItemClicked);
            // 
            // insertRowMenuItem
            // 
            this.insertRowMenuItem.Name = "insertRowMenuItem";
            this.insertRowMenuItem.Size = new System.Drawing.Size(83, 22);
            this.insertRowMenuItem.Text = "Insert ";
            // 
            // deleteRowMenuItem
            // 
            this.deleteRowMenuItem.Name = "deleteRowMenuItem";
            this.deleteRowMenuItem.Size = new System.Drawing.Size(83, 22);
            this.deleteRowMenuItem.Text = "Delete ";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.DGVTextBoxToolStrip);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(762, 47);
            this.panel1.TabIndex = 2;
            // 
            // DGVTextBoxToolStrip
            // 
            this.DGVTextBoxToolStrip.Controller = null;
            this.DGVTextBoxToolStrip.DecimalPlaces = 0;
            this.DGVTextBoxToolStrip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGVTextBoxToolStrip.KeyBoardFilter = null;
            this.DGVTextBoxToolStrip.Label = "";
            this.DGVTextBoxToolStrip.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.DGVTextBoxToolStrip.Location = new System.Drawing.Point(0, 0);
            this.DGVTextBoxToolStrip.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            65536});
            this.DGVTextBoxToolStrip.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            65536});
            this.DGVTextBoxToolStrip.MinimumSize = new System.Drawing.Size(0, 35);
            this.DGVTextBoxToolStrip.Name = "DGVTextBoxToolStrip";
            this.DGVTextBoxToolStrip.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.DGVTextBoxToolStrip.ParamLabel = null;
            this.DGVTextBoxToolStrip.ShowCloseButton = true;
            this.DGVTextBoxToolStrip.Size = new System.Drawing.Size(762, 47);
            this.DGVTextBoxToolStrip.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.DGVTextBoxToolStrip.Stretch = true;
            this.DGVTextBoxToolStrip.TabIndex = 1;
            this.DGVTextBoxToolStrip.TerminatorPrefix = TerminatorPrefix.NoPrefix;
            this.DGVTextBoxToolStrip.TerminatorType = TerminatorType.None;
            this.DGVTextBoxToolStrip.Text = "textBoxToolStrip1";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.segmentSweepDataGridView);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 47);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(762, 103);
            this.panel2.TabIndex = 3;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblStopFreq);
            this.panel3.Controls.Add(this.lblStartFreq);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 90);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(762, 13);
            this.panel3.TabIndex = 5;
            // 
            // lblStopFreq
            // 
            this.lblStopFreq.AutoSize = true;
            this.lblStopFreq.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblStopFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStopFreq.Location = new System.Drawing.Point(703, 0);
            this.lblStopFreq.Name = "lblStopFreq";
            this.lblStopFreq.Size = new System.Drawing.Size(59, 13);
            this.lblStopFreq.TabIndex = 7;
            this.lblStopFreq.Text = "Stop freq";
            // 
            // lblStartFreq
            // 
            this.lblStartFreq.AutoSize = true;
            this.lblStartFreq.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblStartFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStartFreq.Location = new System.Drawing.Point(0, 0);
            this.lblStartFreq.Name = "lblStartFreq";
            this.lblStartFreq.Size = new System.Drawing.Size(63, 13);
            this.lblStartFreq.TabIndex = 6;
            this.lblStartFreq.Text = "Start Freq";
            this.lblStartFreq.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // segmentSweepDataGridView
            // 
            this.segmentSweepDataGridView.AllowUserToAddRows = false;
            this.segmentSweepDataGridView.AllowUserToDeleteRows = false;
            this.segmentSweepDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.segmentSweepDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.segmentSweepDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.segIsOnCol,
            this.freqTypeCol,
            this.segFreq1Col,
            this.segFreq2Col,
            this.numOfPtsCol,
            this.displayInfoCol,
            this.IFBWCol,
            this.p1SrcPowerCol,
            this.p2SrcPowerCol,
            this.p3SrcPowerCol,
            this.p4SrcPowerCol,
            this.averagingCol,
            this.sweepTimeCol,
            this.delayCol,
            this.indexRangeCol});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS Reference Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.segmentSweepDataGridView.DefaultCellStyle = dataGridViewCellStyle1;
            this.segmentSweepDataGridView.Dock = System.Windows.Forms.DockStyle.Top;
            this.segmentSweepDataGridView.Location = new System.Drawing.Point(0, 0);
            this.segmentSweepDataGridView.Name = "segmentSweepDataGridView";
            this.segmentSweepDataGridView.Size = new System.Drawing.Size(762, 88);
            this.segmentSweepDataGridView.TabIndex = 2;
            this.segmentSweepDataGridView.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.segmentSweepDataGridView_RowHeaderMouseClick);
            this.segmentSweepDataGridView.SelectedIndexChanged += new System.EventHandler(this.segmentSweepDataGridView_SelectedIndexChanged);
            this.segmentSweepDataGridView.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.segmentSweepDataGridView_DefaultValuesNeeded);
            this.segmentSweepDataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.segmentSweepDataGridView_CellValueChanged);
            this.segmentSweepDataGridView.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.segmentSweepDataGridView_CellEnter);
            // 
            // segIsOnCol
            // 
            this.segIsOnCol.HeaderText = "Seg. On";
            this.segIsOnCol.Name = "segIsOnCol";
            this.segIsOnCol.Width = 60;
            // 
            // freqTypeCol
            // 
            this.freqTypeCol.HeaderText = "Freq Def. for F1 & F2";
            this.freqTypeCol.Name = "freqTypeCol";
            this.freqTypeCol.Width = 150;
            // 
            // segFreq1Col
            // 
            this.segFreq1Col.HeaderText = "F1";
            this.segFreq1Col.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.segFreq1Col.MaximumVal = new decimal(new int[] {
            1280523264,
            16,
            0,
            0});
            this.segFreq1Col.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.segFreq1Col.Name = "segFreq1Col";
            this.segFreq1Col.ReadOnly = true;
            this.segFreq1Col.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.segFreq1Col.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.segFreq1Col.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // segFreq2Col
            // 
            this.segFreq2Col.HeaderText = "F2";
            this.segFreq2Col.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.segFreq2Col.MaximumVal = new decimal(new int[] {
            1280523264,
            16,
            0,
            0});
            this.segFreq2Col.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.segFreq2Col.Name = "segFreq2Col";
            this.segFreq2Col.ReadOnly = true;
            this.segFreq2Col.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.segFreq2Col.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.segFreq2Col.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // numOfPtsCol
            // 
            this.numOfPtsCol.HeaderText = "# of Pts";
            this.numOfPtsCol.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numOfPtsCol.MaximumVal = new decimal(new int[] {
            1280523264,
            16,
            0,
            0});
            this.numOfPtsCol.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numOfPtsCol.Name = "numOfPtsCol";
            this.numOfPtsCol.ReadOnly = true;
            this.numOfPtsCol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.numOfPtsCol.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numOfPtsCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // displayInfoCol
            // 
            this.displayInfoCol.HeaderText = "Step/Stop Freq";
            this.displayInfoCol.Name = "displayInfoCol";
            this.displayInfoCol.ReadOnly = true;
            this.displayInfoCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // IFBWCol
            // 
            this.IFBWCol.HeaderText = "IFBW";
            this.IFBWCol.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.IFBWCol.MaximumVal = new decimal(new int[] {
            1280523264,
            16,
            0,
            0});
            this.IFBWCol.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.IFBWCol.Name = "IFBWCol";
            this.IFBWCol.ReadOnly = true;
            this.IFBWCol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.IFBWCol.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.IFBWCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // p1SrcPowerCol
            // 
            this.p1SrcPowerCol.HeaderText = "P1 Src Power";
            this.p1SrcPowerCol.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.p1SrcPowerCol.MaximumVal = new decimal(new int[] {
            1280523264,
            16,
            0,
            0});
            this.p1SrcPowerCol.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.p1SrcPowerCol.Name = "p1SrcPowerCol";
            this.p1SrcPowerCol.ReadOnly = true;
            this.p1SrcPowerCol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.p1SrcPowerCol.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.p1SrcPowerCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // p2SrcPowerCol
            // 
            this.p2SrcPowerCol.HeaderText = "P2 Src Power";
            this.p2SrcPowerCol.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.p2SrcPowerCol.MaximumVal = new decimal(new int[] {
            1280523264,
            16,
            0,
            0});
            this.p2SrcPowerCol.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.p2SrcPowerCol.Name = "p2SrcPowerCol";
            this.p2SrcPowerCol.ReadOnly = true;
            this.p2SrcPowerCol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.p2SrcPowerCol.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.p2SrcPowerCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // p3SrcPowerCol
            // 
            this.p3SrcPowerCol.HeaderText = "P3 Src Power";
            this.p3SrcPowerCol.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.p3SrcPowerCol.MaximumVal = new decimal(new int[] {
            1280523264,
            16,
            0,
            0});
            this.p3SrcPowerCol.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.p3SrcPowerCol.Name = "p3SrcPowerCol";
            this.p3SrcPowerCol.ReadOnly = true;
            this.p3SrcPowerCol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.p3SrcPowerCol.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.p3SrcPowerCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // p4SrcPowerCol
            // 
            this.p4SrcPowerCol.HeaderText = "P4 Src Power";
            this.p4SrcPowerCol.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.p4SrcPowerCol.MaximumVal = new decimal(new int[] {
            1280523264,
            16,
            0,
            0});
            this.p4SrcPowerCol.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.p4SrcPowerCol.Name = "p4SrcPowerCol";
            this.p4SrcPowerCol.ReadOnly = true;
            this.p4SrcPowerCol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.p4SrcPowerCol.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.p4SrcPowerCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // averagingCol
            // 
            this.averagingCol.HeaderText = "Averaging";
            this.averagingCol.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.averagingCol.MaximumVal = new decimal(new int[] {
            1280523264,
            16,
            0,
            0});
            this.averagingCol.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.averagingCol.Name = "averagingCol";
            this.averagingCol.ReadOnly = true;
            this.averagingCol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.averagingCol.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.averagingCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // sweepTimeCol
            // 
            this.sweepTimeCol.HeaderText = "Sweep Time";
            this.sweepTimeCol.Name = "sweepTimeCol";
            this.sweepTimeCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.sweepTimeCol.Visible = false;
            // 
            // delayCol
            // 
            this.delayCol.HeaderText = "Delay";
            this.delayCol.Name = "delayCol";
            this.delayCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.delayCol.Visible = false;
            // 
            // indexRangeCol
            // 
            this.indexRangeCol.HeaderText = "Index Range";
            this.indexRangeCol.Name = "indexRangeCol";
            this.indexRangeCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SegmentedSweepSetupTable
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "SegmentedSweepSetupTable";
            this.Size = new System.Drawing.Size(762, 150);
            this.Resize += new System.EventHandler(this.SegmentedSweepSetupTable_Resize);
            this.rightClickMenuStrip.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.segmentSweepDataGridView)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
