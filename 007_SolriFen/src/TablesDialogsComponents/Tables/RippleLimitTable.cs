/*
 * Shows the ripple limit segments of the active trace in a grid and writes the user's edits back
 * to that trace's ripple limit controller. SubscribeEvents fetches the controller, picks a column
 * layout from the trace's graph type (circular, single rectangle or double rectangle), refills the
 * rows and hooks the controller, trace-change and graph-type events. Each of those handlers moves
 * onto the UI thread and refills the grid. Each cell holds a number, a space and terminator text;
 * ConvertToBaseUnits and the Assign...FromMTtoCells methods convert between that text and
 * controller values, and the doNotUpdateMT flag is raised around every refill so CellValueChanged
 * does not write refilled text back. One shared numeric item, msender, is set up for each cell
 * entered, and its value changes are written into the current cell, while the context menu
 * inserts, deletes, copies and pastes rows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using AC_MiddleTierPublic;
using SolriFen.Events;
using SolriFen.MenuComponents;
using SolriFen.TextBoxComponents;

namespace SolriFen.TablesDialogsComponents.Tables
{
	public partial class RippleLimitTable : BaseTableControl
	{
        #region Enum Definition
        /// <summary>
        /// Column layout chosen by updateTableFormat from the active trace's graph type. Cell reads
        /// and writes in updateOneRowData, CellValueChanged and the Active-column handler branch on
        /// it.
        /// </summary>
        enum tableGraphType
        {
            /// <summary>
            /// Polar and Smith graph types: only the radius column is shown and edited.
            /// </summary>
            Circular,
            /// <summary>
            /// Default layout: start, stop and ripple columns, with one Y value mirrored into the
            /// second half of the segment.
            /// </summary>
            SingeRect,
            /// <summary>
            /// Two-part graphs: the start, stop and ripple columns plus the sub columns, which edit
            /// the lower trace limit collection.
            /// </summary>
            DoubleRect,        
        }
        #endregion

        #region Delegates
        /// <summary>
        /// Delegate types whose signatures match the event handlers below, so each handler can
        /// queue itself onto the UI thread with BeginInvoke when it is raised on another thread.
        /// </summary>
        private delegate void ActiveTraceGraphTypeInvoke(object sender, ThreeParamEventArgs<MTEnum.GraphTypeEnum> e);
        private delegate void LimitSegmentUpdateAllInvoke(object sender, ThreeParamEventArgs<IRippleLimitSegment> e);
        private delegate void LimitSegmentUpdateInvoke(object sender, ThreeParamEventArgs<IRippleLimitSegment> e);
        private delegate void TraceCollectionActiveTraceChangeInvoke(object sender, EventArgs e);
        #endregion

        #region Local Constants
        /// <summary>
        /// Message shown, and set as the tooltip of the start and stop cells, when a segment's X1
        /// is greater than its X2; equal values pass.
        /// </summary>
        private const string m_msgErrLimitRange =
            "X2 must equal or greater than X1.";
        private const string m_capErrLimitRange =
            "Limit Line Range Error";
        /// <summary>
        /// Cell indices that the handlers use to address grid cells and to branch on the edited
        /// column; the whole table relies on these matching the column order built in
        /// InitializeComponent.
        /// </summary>
        private const int HEADER_COLUMN_INDEX = 0;
        private const int ACTIVE_COLUMN_INDEX = 1;
        private const int X1_COLUMN_INDEX = 2;
        private const int X2_COLUMN_INDEX = 3;
        private const int Y1_COLUMN_INDEX = 4;
        private const int Y2_COLUMN_INDEX = 5;
        private const int XOFFSET_COLUMN_INDEX = 6;
        private const int YOFFSET_COLUMN_INDEX = 7;
        private const int RADIUS_COLUMN_INDEX = 8;
        private const int YSUB1_COLUMN_INDEX = 9;
        private const int YSUB2_COLUMN_INDEX = 10;
        private const int YSUBOFFSET_COLUMN_INDEX = 11;
        /// <summary>
        /// Width in pixels given to the row header column in the constructor, where the 1-based
        /// segment numbers are shown.
        /// </summary>
        private const int ROW_HEADER_WIDTH = 50;
        /// <summary>
        /// Timeout handed to TimeedOutMessageBox.Show for the range error popup.
        /// </summary>
        private const int MESSAGE_TIMEOUT = 2000;
        /// <summary>
        /// Texts used by the Active combo column; the same strings are matched when an edit is
        /// written back to the controller.
        /// </summary>
        private const string ACTIVE_ON = "On";
        private const string ACTIVE_OFF = "Off";
        /// <summary>
        /// A cell whose text contains this string is treated as blanked: entering it zeroes the
        /// value in be and disables the tool strip.
        /// </summary>
        private const string BLANKED_VALUE = "XXXXXX";
        /// <summary>
        /// Custom decimal format used for power-type cells: at most four decimal places and no
        /// trailing zeros, so 2.50 prints as "2.5" and 3 as "3".
        /// </summary>
        private const string POWER_FORMAT = "0.####";
        #endregion

        #region Private Member Vars
        /// <summary>
        /// Receives the terminator prefix chosen by ConvertToCurrentUnit in the
        /// Assign...FromMTtoCells methods and initializeButtonToolStripForPower; it is a shared
        /// field, so each call overwrites the prefix left by the one before.
        /// </summary>
        AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix code;
        bool IsClipBoardEmpty;  // this flag is used to check whether the ClipBoard is empty or not  
        /// <summary>
        /// Current layout; set only by updateTableFormat, so it must run before rows are filled or
        /// edits are dispatched.
        /// </summary>
        tableGraphType tableType;
        /// <summary>
        /// Total column count, hidden columns included, taken in updateTableFormat; copyRow and
        /// pasteRow loop over this many columns.
        /// </summary>
        int numColumn;
        /// <summary>
        /// Row snapshot taken by copyRow, indexed [selected row position, column], and written back
        /// by pasteRow in the same positions.
        /// </summary>
        string[,] tempStringArray;
        #endregion

        #region Private Properties
        /// <summary>
        /// Wraps limitController; it is replaced in SubscribeEvents and when the active trace
        /// changes, so every read gives the controller of the trace that was active at that time.
        /// </summary>
        private IRippleLimitController LimitController
        {
            get { return limitController; }
            set { limitController = value; }
        }
        #endregion
        #region Public Member Vars
        //Following variable is used to store the temporary double value
        //To convert that to string with terminator
        public double DoubleVal = 0;
        #endregion
        /// <summary>
        /// Raised while the grid is filled from the controller so that CellValueChanged skips
        /// writing the same values back into it.
        /// </summary>
        private bool doNotUpdateMT = false;
        /// <summary>
        /// Number of rows held by the last copy; paste is enabled only when the current selection
        /// has the same count.
        /// </summary>
        private int numSelRowToCopy = 0;
		/// <summary>
		/// Single numeric item reused for every cell: each activation sets its value, terminator,
		/// limits and label and hands it to be.Controller, and its NumericValueChanged event writes
		/// back into the current cell.
		/// </summary>
		private NumericRMenuItem msender = new SolriFen.MenuComponents.NumericRMenuItem();
		/// <summary>
		/// Scratch array of the space-split tokens of a cell's text; ConvertToBaseUnits,
		/// UpdateTextBox, AssignPowerDataFromMTtoCells and the initialize methods all overwrite it,
		/// so it holds only the last text split.
		/// </summary>
		public string[] ValueWTerm = new string[2];

		/// <summary>
		/// Separator between the number and the terminator text in every cell string this control
		/// writes and parses.
		/// </summary>
		private char splitter=' ';
		private IRippleLimitController limitController;

		#region Terminator
		/// <summary>
		/// Cached terminator selectors that GetTerSelOnTerType, ConvertToBaseUnits and
		/// initializeTextBoxToolStripForFreq reuse to decode terminator text; GetTerminatorSelObj
		/// and GetTerminatorSelObjOnTerminatorType create new ones instead.
		/// </summary>
		private FreqTerminatorSel freqTermSel = new FreqTerminatorSel();
        private TimeTerminatorSel timeTermSel = new TimeTerminatorSel();
        private AbsolutePowerTerminatorSel absolutePowerTermSel = new AbsolutePowerTerminatorSel();
        private RelativePowerTerminatorSel powerTermSel = new RelativePowerTerminatorSel();
        private UnitLessTerminatorSel unitlessTermSel = new UnitLessTerminatorSel();
        private AngleTerminatorSel angleTermSel = new AngleTerminatorSel();
        private OhmTerminatorSel ohmTermSel = new OhmTerminatorSel();
        private DistanceTerminatorSel distanceTermSel = new DistanceTerminatorSel();
        private HenryTerminatorSel henryTermSel = new HenryTerminatorSel();
        private FaradTerminatorSel faradTermSel = new FaradTerminatorSel();              	
		#endregion

		#region Constructor and Initialization
		public RippleLimitTable()
		{
			try
			{
				// Must run first: it creates the columns and be, which the lines below change.
				InitializeComponent();
                // Nothing has been copied yet, so the paste item starts disabled.
                IsClipBoardEmpty = true;
                limitLineDataGridView.RowHeadersWidth = ROW_HEADER_WIDTH;
                // Lowers the designer's lower bound of 1 on these columns so negative values can
                // be entered; AssignCommonValuestoControl later copies these limits into msender.
                x1Column.MinimumVal = -100000000000;
                x2Column.MinimumVal = -100000000000;
                y1Column.MinimumVal = -100000000000;
                y1SubCol.MinimumVal = -100000000000;
                y2SubCol.MinimumVal = -100000000000;
                ySubOffsetCol.MinimumVal = -100000000000;
				// Replaces the designer setting, which shows the close button.
				be.ShowCloseButton = false;
            }
			catch (Exception ee)
			{
                // Construction errors are logged rather than thrown, so the control can still be
                // created with a partial setup.
                WriteErrorToEventLog("RippleLimitTable: " + ee.Message);
            }
        }

        /// <summary>
        /// Called with true to attach and false to detach. Both paths first refresh CurrentApp and
        /// LimitController from the active channel, so detaching removes handlers from whatever
        /// controller and trace are active at that moment.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            CurrentApp = Channels.ActiveChannel.CurrentApplication;
            LimitController = CurrentApp.TraceCollection.ActiveTrace.RippleLimitController;
            if (subscribe)
            {
                // The layout is chosen before the rows are filled, because updateOneRowData picks
                // which cells to fill from tableType.
                doNotUpdateMT = true;
                updateTableFormat();
                // mIsPresetDone comes from the base class; when it is set, the column widths are
                // reset once and the flag is cleared.
                if (mIsPresetDone)
                {
                    AdjustWidthofGridViewColumns();
                    mIsPresetDone = false;
                }
                // Full refill: all rows are removed and rebuilt from the controller while
                // doNotUpdateMT keeps the refill from echoing back.
                updateLocalVariables(true);
                doNotUpdateMT = false;
                // Handlers are attached only after the refill, so the refill itself raises none of
                // them.
                msender.NumericValueChanged += new EventHandler(msender_NumericValueChanged);
                LimitController.LimitSegmentUpdated +=
                    new EventHandler<ThreeParamEventArgs<IRippleLimitSegment>>(LimitController_LimitSegmentUpdated);
                LimitController.LimitSegmentUpdateAllEvent +=
                    new EventHandler<ThreeParamEventArgs<IRippleLimitSegment>>(LimitController_LimitSegmentUpdateAllEvent);
                CurrentApp.TraceCollection.ActiveTraceChangeEvent +=
                    new EventHandler(TraceCollection_ActiveTraceChangeEvent);
                CurrentApp.TraceCollection.ActiveTrace.GraphTypeEvent += 
                    new EventHandler<ThreeParamEventArgs<MTEnum.GraphTypeEnum>>(ActiveTrace_GraphTypeEvent);
            }
            else
            {
                // Removing with a new delegate instance works because delegates compare equal when
                // target and method match.
                msender.NumericValueChanged -= new EventHandler(msender_NumericValueChanged);
                LimitController.LimitSegmentUpdated -=
                    new EventHandler<ThreeParamEventArgs<IRippleLimitSegment>>(LimitController_LimitSegmentUpdated);
                LimitController.LimitSegmentUpdateAllEvent -=
                    new EventHandler<ThreeParamEventArgs<IRippleLimitSegment>>(LimitController_LimitSegmentUpdateAllEvent);
                CurrentApp.TraceCollection.ActiveTraceChangeEvent -=
                   new EventHandler(TraceCollection_ActiveTraceChangeEvent);
                CurrentApp.TraceCollection.ActiveTrace.GraphTypeEvent -= 
                    new EventHandler<ThreeParamEventArgs<MTEnum.GraphTypeEnum>>(ActiveTrace_GraphTypeEvent);
            }
        }

        /// <summary>
        /// Gives every column the same width of 100 and then restores the narrow leading column to
        /// 2, since the loop also widened it.
        /// </summary>
        private void AdjustWidthofGridViewColumns()
        {
            foreach (DataGridViewColumn batch in limitLineDataGridView.Columns)
            {
                batch.Width = 100;
            }
            Column1.Width = 2;
        }       

        /// <summary>
        /// This function handles the TimeDomain DomainTypeChangedEvent
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void TimeDomain_DomainTypeChangedEvent(object sender, ThreeParamEventArgs<MTEnum.TDModeEnum> e)
        {
        }

        /// <summary>
        /// Runs when the user changes msender's value through be. The value is converted to the
        /// current unit with a prefix, written into the current cell as text, and then be is
        /// resynchronised from that text.
        /// </summary>
        void msender_NumericValueChanged(object sender, EventArgs e)
        {
            // The cast throws InvalidCastException if the event is raised with any other EventArgs
            // type.
            NumericItemEvent ne = (NumericItemEvent)e;
            AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix tp = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NONE;
            decimal newValue = AC_MiddleTierPublic.Utilities.UnitConversion.ConvertToCurrentUnit(ne.NumericVal, msender.TerminatorType, out tp);
            // A zero value gives the conversion no magnitude to pick a prefix from, so the prefix
            // carried by the event is kept instead.
            if (ne.NumericVal == 0.0M)
                tp = ne.TerminatorPrefix;
            // Builds "number prefix+unit" text; the unit text is indexed by msender's current
            // terminator type, and the space lets ConvertToBaseUnits split it again.
            string cellValue = Convert.ToDouble(newValue).ToString() + " " + AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefixString[(int)tp]
                + AC_MiddleTierPublic.Utilities.Terminator.TerminatorTypeString[(int)msender.TerminatorType];
          // Setting the value raises CellValueChanged, which converts this text back into base
          // units and stores it in the controller unless doNotUpdateMT is set.
          limitLineDataGridView.CurrentCell.Value = cellValue;
            UpdateTextBox(limitLineDataGridView.CurrentCell.Value.ToString(), "");
            // An offset cell is cleared once its value has been applied. The clearing raises
            // CellValueChanged again with an empty string, which ConvertToBaseUnits reads as 0, so
            // the neighbouring cells gain nothing further and the next entry starts as a fresh
            // delta.
            if ((limitLineDataGridView.CurrentCell.ColumnIndex == XOFFSET_COLUMN_INDEX) ||
                 (limitLineDataGridView.CurrentCell.ColumnIndex == YOFFSET_COLUMN_INDEX))
            {
                limitLineDataGridView.CurrentCell.Value = string.Empty;
            }
        }        
        /// <summary>
        /// This handler handles the GraphTypeEvent event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ActiveTrace_GraphTypeEvent(object sender, ThreeParamEventArgs<MTEnum.GraphTypeEnum> e)
        {
            // BeginInvoke queues the same handler onto the UI thread and returns at once; the grid
            // is only changed on the UI thread.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new ActiveTraceGraphTypeInvoke(ActiveTrace_GraphTypeEvent), new object[] { sender, e });
            }
            else
            {
                // Detaching and attaching again rebuilds the layout for the new graph type,
                // refills the grid and re-hooks the handlers on the current trace and controller.
                SubscribeEvents(false);                
                SubscribeEvents(true);
            }
        }

        /// <summary>
        /// This handler handles the LimitSegmentUpdated event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LimitController_LimitSegmentUpdated(object sender, ThreeParamEventArgs<IRippleLimitSegment> e)
        {
            // Any segment changed: the existing rows are refreshed in place without removing rows,
            // so the row count stays as it is.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new LimitSegmentUpdateInvoke(LimitController_LimitSegmentUpdated), new object[] { sender, e });
            }
            else
            {
                // Guards the refresh so the values written into cells are not sent back to the
                // controller.
                doNotUpdateMT = true;
                updateLocalVariables(false);
                doNotUpdateMT = false;
            }
        }

        /// <summary>
        /// This handler handles the LimitSegmentUpdateAllEvent event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LimitController_LimitSegmentUpdateAllEvent(object sender, ThreeParamEventArgs<IRippleLimitSegment> e)
        {
            // Whole list changed: the rows are removed and rebuilt, which picks up segments that
            // were added or deleted.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new LimitSegmentUpdateAllInvoke(LimitController_LimitSegmentUpdateAllEvent), new object[] { sender, e });
            }
            else
            {
                doNotUpdateMT = true;
                updateLocalVariables(true);
                doNotUpdateMT = false;
            }
        }

		/// <summary>
		/// This handler handles the ActiveTraceChangeEvent event.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        private void TraceCollection_ActiveTraceChangeEvent(object sender, EventArgs e)
		{
			// Moves the handlers from the old active trace to the new one, then refills the grid.
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new TraceCollectionActiveTraceChangeInvoke(TraceCollection_ActiveTraceChangeEvent),
					new object[] { sender, e });
			}
			else
			{
                // These removals run while LimitController still points at the previous trace's
                // controller, so the handlers leave that controller before the property is
                // reassigned.
                LimitController.LimitSegmentUpdated -=
                    new EventHandler<ThreeParamEventArgs<IRippleLimitSegment>>(LimitController_LimitSegmentUpdated);
                LimitController.LimitSegmentUpdateAllEvent -=
                    new EventHandler<ThreeParamEventArgs<IRippleLimitSegment>>(LimitController_LimitSegmentUpdateAllEvent);
                LimitController = CurrentApp.TraceCollection.ActiveTrace.RippleLimitController;
                LimitController.LimitSegmentUpdated +=
                    new EventHandler<ThreeParamEventArgs<IRippleLimitSegment>>(LimitController_LimitSegmentUpdated);
                LimitController.LimitSegmentUpdateAllEvent +=
                    new EventHandler<ThreeParamEventArgs<IRippleLimitSegment>>(LimitController_LimitSegmentUpdateAllEvent);
                // The trace left behind is no longer known, so the handler is removed from all.
                foreach (ITrace trace in CurrentApp.TraceCollection)
                    trace.GraphTypeEvent -=
                        new EventHandler<ThreeParamEventArgs<MTEnum.GraphTypeEnum>>(ActiveTrace_GraphTypeEvent);
                // Only the new active trace gets the graph-type handler, so no trace holds it
                // twice.
                CurrentApp.TraceCollection.ActiveTrace.GraphTypeEvent +=
                    new EventHandler<ThreeParamEventArgs<MTEnum.GraphTypeEnum>>(ActiveTrace_GraphTypeEvent);
                // The new trace may have a different graph type, so the layout is chosen again
                // before the full refill.
                updateTableFormat();
                doNotUpdateMT = true;
                updateLocalVariables(true);
                doNotUpdateMT = false;
			}
		}
		#endregion

        /// <summary>
        /// With true, every row is removed, Count rows are added and each is filled. With false,
        /// only rows that already exist are refreshed, up to the smaller of the row count and the
        /// controller's Count.
        /// </summary>
        private void updateLocalVariables(bool IsAllListUpdate)
		{
			try
			{
                if (IsAllListUpdate)
                {
                    // Removes row 0 as many times as there were rows, emptying the grid.
                    for (int i = this.limitLineDataGridView.RowCount - 1; i >= 0; i--)
                    {
                        this.limitLineDataGridView.Rows.RemoveAt(0);
                    }
                }
                // With an empty controller no rows are added, and the grid stays empty after a
                // full refill.
                if (LimitController.Count != 0)
                {                    
                    if (IsAllListUpdate)
                        this.limitLineDataGridView.Rows.Add(LimitController.Count);
                    int i = 0;                    
                    for (i = 0; i < LimitController.Count; i++)
                    {
                        // On a partial refresh the controller may hold more segments than the grid
                        // has rows; the extra segments are skipped.
                        if (this.limitLineDataGridView.RowCount > i)
                            updateOneRowData(i);
                    }
                }
                // With no rows left, the tool strip is disabled, since no cell can feed it.
                if (!(limitLineDataGridView.RowCount > 0))
                    EnableTextToolStrip(false);
            }
            catch (Exception e)
            {
                // Any failure during a refill is logged, and the grid may be left partly filled.
                WriteErrorToEventLog(e.Message);
            }
        }

        /// <summary>
        /// Fills one row from the controller's segment at the same index: a 1-based header number,
        /// the Active text, then the cells that the current layout shows.
        /// </summary>
        private void updateOneRowData(int i)
        {
            // An index past the last row is ignored instead of throwing.
            if (i >= limitLineDataGridView.RowCount)
                return;
            this.limitLineDataGridView.Rows[i].HeaderCell.Value = Convert.ToString(i + 1);

            // Only On and Off are mapped; any other test type leaves the Active cell unchanged.
            switch (LimitController.LimitCollection[i].First.TestType)
            {
                case MTEnum.LimitTestType.On:
                    this.limitLineDataGridView.Rows[i].Cells[ACTIVE_COLUMN_INDEX].Value = ACTIVE_ON;
                    break;
                case MTEnum.LimitTestType.Off:
                    this.limitLineDataGridView.Rows[i].Cells[ACTIVE_COLUMN_INDEX].Value = ACTIVE_OFF;
                    break;
            }
                               
            switch (tableType)
            {
                // In the circular layout only the radius is written, using the graph type's
                // terminator type for the first part.
                case tableGraphType.Circular:
                    AssignPowerDataFromMTtoCells(i, RADIUS_COLUMN_INDEX,
                        LimitController.LimitCollection[i].First.CircleRadius, GetTerminatorTypeByGraphType());
                    break;
                // X values use the sweep/axis terminator type and Y values use the graph's; the
                // offset cells are blanked so they do not show a stale delta.
                case tableGraphType.DoubleRect:                 
                    AssignFreqDataFromMTtoCells(i, X1_COLUMN_INDEX, LimitController.LimitCollection[i].First.X1, GetTerminatorType());
                    AssignFreqDataFromMTtoCells(i, X2_COLUMN_INDEX, LimitController.LimitCollection[i].First.X2, GetTerminatorType());
                    AssignPowerDataFromMTtoCells(i, Y1_COLUMN_INDEX, LimitController.LimitCollection[i].First.Y1, GetTerminatorTypeByGraphType());
                    limitLineDataGridView.Rows[i].Cells[XOFFSET_COLUMN_INDEX].Value = string.Empty;
                    limitLineDataGridView.Rows[i].Cells[YOFFSET_COLUMN_INDEX].Value = string.Empty;                    
                    // The sub cells come from the lower trace limit collection at the same index
                    // and use the second-part terminator type (Degrees for the mag-and-phase graph
                    // types).
                    AssignPowerDataFromMTtoCells(i, YSUB1_COLUMN_INDEX, LimitController.LowerTraceLimitCollection[i].First.Y1, GetTerminatorTypeByGraphType(false));
                    AssignPowerDataFromMTtoCells(i, YSUB2_COLUMN_INDEX, LimitController.LowerTraceLimitCollection[i].First.Y2, GetTerminatorTypeByGraphType(false));
                    limitLineDataGridView.Rows[i].Cells[YSUBOFFSET_COLUMN_INDEX].Value = string.Empty;                     
                    break;
                case tableGraphType.SingeRect:
                default:
                    AssignFreqDataFromMTtoCells(i, X1_COLUMN_INDEX, LimitController.LimitCollection[i].First.X1, GetTerminatorType());
                    AssignFreqDataFromMTtoCells(i, X2_COLUMN_INDEX, LimitController.LimitCollection[i].First.X2, GetTerminatorType());
                    AssignPowerDataFromMTtoCells(i, Y1_COLUMN_INDEX, LimitController.LimitCollection[i].First.Y1, GetTerminatorTypeByGraphType());
                    limitLineDataGridView.Rows[i].Cells[XOFFSET_COLUMN_INDEX].Value = string.Empty;
                    limitLineDataGridView.Rows[i].Cells[YOFFSET_COLUMN_INDEX].Value = string.Empty;
                    break;
            }
        }

        /// <summary>
        /// Colours the start and stop cells red and sets the range message as their tooltip when X1
        /// is greater than X2. Otherwise it resets them to black with an empty tooltip, so calling
        /// it after a fix clears the old marking.
        /// </summary>
        private void ValidateSegRange(int Segment, bool bPopupMsg)
        {
            Color fg = Color.Black;
            string tooltipMsg = string.Empty;
            if (LimitController.LimitCollection[Segment].First.X1 > LimitController.LimitCollection[Segment].First.X2)
            {
                fg = Color.Red;
                tooltipMsg = m_msgErrLimitRange;
                // The popup is optional, so the marking can be refreshed without interrupting the
                // user.
                if (bPopupMsg)
                    TimeedOutMessageBox.Show(tooltipMsg, m_capErrLimitRange, MESSAGE_TIMEOUT);
            }
            limitLineDataGridView.Rows[Segment].Cells[X1_COLUMN_INDEX].Style.ForeColor = fg;
            limitLineDataGridView.Rows[Segment].Cells[X2_COLUMN_INDEX].Style.ForeColor = fg;

            limitLineDataGridView.Rows[Segment].Cells[X1_COLUMN_INDEX].ToolTipText = tooltipMsg;
            limitLineDataGridView.Rows[Segment].Cells[X2_COLUMN_INDEX].ToolTipText = tooltipMsg;
        }
        
        /// <summary>
        /// Terminator type for X values. A sweep list takes priority and gives AbsolutePower;
        /// otherwise a trace in time axis gives Time, or Distance when the controller reports a
        /// distance axis; anything else gives Frequency.
        /// </summary>
        private AC_MiddleTierPublic.Utilities.Terminator.TerminatorType GetTerminatorType()
        {
            AC_MiddleTierPublic.Utilities.Terminator.TerminatorType terminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Frequency;
            if (CurrentApp.SweepType == MTEnum.SweepTypeEnum.SweepList)
            {
                terminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.AbsolutePower;
            }
            else
                if (CurrentApp.TraceCollection.ActiveTrace.IsInTimeAxis)
                {
                    terminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Time;
                    if (limitController.IsDistanceAxis)
                        terminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Distance;
                }
            return terminatorType;
        }

        /// <summary>
        /// Terminator type for the first, or only, Y part of the current graph.
        /// </summary>
        private AC_MiddleTierPublic.Utilities.Terminator.TerminatorType GetTerminatorTypeByGraphType()
        {
            return GetTerminatorTypeByGraphType(true);
        }

        /// <summary>
        /// Maps the active trace's graph type to the terminator type of its Y values. bIsFirstGraph
        /// only matters for the two mag-and-phase graph types: MagAndPhase gives RelativePower for
        /// the first part and Degrees for the second, and LinearMagAndPhase gives Linear and
        /// Degrees. Unlisted graph types fall back to AbsolutePower.
        /// </summary>
        private AC_MiddleTierPublic.Utilities.Terminator.TerminatorType GetTerminatorTypeByGraphType(bool bIsFirstGraph)
        {
            AC_MiddleTierPublic.Utilities.Terminator.TerminatorType terminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.AbsolutePower;
            switch (CurrentApp.TraceCollection.ActiveTrace.GraphType)
            {
                case MTEnum.GraphTypeEnum.MagAndPhase:
                    if (bIsFirstGraph)
                        terminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.RelativePower;
                    else
                        terminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Degrees;
                    break;
                case MTEnum.GraphTypeEnum.LinearMagAndPhase:
                    if (bIsFirstGraph)
                        terminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Linear;
                    else
                        terminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Degrees;
                    break;
                case MTEnum.GraphTypeEnum.SWR:
                case MTEnum.GraphTypeEnum.LinearMag:
                case MTEnum.GraphTypeEnum.Real:
                case MTEnum.GraphTypeEnum.Imaginary:
                case MTEnum.GraphTypeEnum.RealAndImaginary:
                    terminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Linear;
                    break;
                case MTEnum.GraphTypeEnum.dB_Magnitude:
                    terminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.RelativePower;
                    break;
                case MTEnum.GraphTypeEnum.GroupDelay:
                    terminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Time;
                    break;
                case MTEnum.GraphTypeEnum.Phase:
                    terminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Degrees;
                    break;
                case MTEnum.GraphTypeEnum.Impedance:
                case MTEnum.GraphTypeEnum.Resistance:
                case MTEnum.GraphTypeEnum.Reactance:
                case MTEnum.GraphTypeEnum.ResistanceAndReactance:
                    terminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Ohms;
                    break;
                case MTEnum.GraphTypeEnum.SmithImpedance:
                case MTEnum.GraphTypeEnum.SmithAdmittance:
                case MTEnum.GraphTypeEnum.LinearPolar:
                case MTEnum.GraphTypeEnum.LinearPolarPhase:
                case MTEnum.GraphTypeEnum.PolarMag:
                case MTEnum.GraphTypeEnum.PolarMagAndPhase:
                case MTEnum.GraphTypeEnum.PolarRealAndImaginary:
                case MTEnum.GraphTypeEnum.SmithRealAndImaginary:
                case MTEnum.GraphTypeEnum.SmithMagAndPhase:
                case MTEnum.GraphTypeEnum.SmithResistanceAndReactance:
                    terminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Linear;
                    break;
                case MTEnum.GraphTypeEnum.InputPower:
                case MTEnum.GraphTypeEnum.OutputPower:
                case MTEnum.GraphTypeEnum.LogPolar:
                case MTEnum.GraphTypeEnum.LogPolarPhase:
                    terminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.AbsolutePower;
                    break;
				case MTEnum.GraphTypeEnum.Inductance:
                    terminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Henry;
                    break;
				case MTEnum.GraphTypeEnum.Capacitance:
                    terminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Farad;
                    break;
                default:
                    terminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.AbsolutePower;
                    break;
            }
            return terminatorType;
        }

		/// <summary>
		/// Builds a new selector that follows the same rules as GetTerminatorType (sweep list, then
		/// time or distance axis, then frequency). AssignFreqDataFromMTtoCells uses it to encode
		/// the prefix it writes after X values.
		/// </summary>
		private BaseTerminatorSel GetTerminatorSelObj()
		{
			BaseTerminatorSel terminatorSel = new FreqTerminatorSel();
			if (CurrentApp.SweepType == MTEnum.SweepTypeEnum.SweepList)
			{
				terminatorSel = new AbsolutePowerTerminatorSel();
			}
			else
			{
				if (CurrentApp.TraceCollection.ActiveTrace.IsInTimeAxis)
				{
                    if (LimitController.IsDistanceAxis)
                        terminatorSel = new DistanceTerminatorSel();
                    else
					    terminatorSel = new TimeTerminatorSel();
				}
			}
			return terminatorSel;
		}

        /// <summary>
        /// Creates a new selector for the given terminator type on each call. Types not listed,
        /// such as Numeric, get an AbsolutePower selector; GetTerSelOnTerType instead returns
        /// cached selectors and falls back to the frequency one.
        /// </summary>
        private BaseTerminatorSel GetTerminatorSelObjOnTerminatorType(AC_MiddleTierPublic.Utilities.Terminator.TerminatorType terminatorType)
        {
            BaseTerminatorSel terminatorSel = null;
            switch (terminatorType)
            {
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Frequency:
                    terminatorSel = new FreqTerminatorSel();
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.AbsolutePower:
                    terminatorSel = new AbsolutePowerTerminatorSel();
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.RelativePower:
                    terminatorSel = new RelativePowerTerminatorSel();
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Degrees:
                    terminatorSel = new AngleTerminatorSel();
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Ohms:
                    terminatorSel = new OhmTerminatorSel();
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Linear:
                    terminatorSel = new UnitLessTerminatorSel();
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Time:
                    terminatorSel = new TimeTerminatorSel();
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Distance:
                    terminatorSel = new DistanceTerminatorSel();
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Henry:
                    terminatorSel = new HenryTerminatorSel();
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Farad:
                    terminatorSel = new FaradTerminatorSel();
                    break;
                default:
                    terminatorSel = new AbsolutePowerTerminatorSel();
                    break;
            }                
            return terminatorSel;
        }

        /// <summary>
        /// Converts a controller value into display text. ConvertToCurrentUnit returns the scaled
        /// number and, through the shared field code, the prefix chosen for it. Start and stop
        /// cells are formatted by the inherited GetFreqValWithFreqBlankingCheck, while other
        /// columns show the bare double. The prefix is always encoded with the sweep/axis selector,
        /// not with the terminatorType argument.
        /// </summary>
        private void AssignFreqDataFromMTtoCells(int nRowIndex, int nColumnIndex, double newMTValue, AC_MiddleTierPublic.Utilities.Terminator.TerminatorType terminatorType)
        {
            // The result is kept in the public DoubleVal field as well as in the cell.
            DoubleVal = Convert.ToDouble(
                                AC_MiddleTierPublic.Utilities.UnitConversion.ConvertToCurrentUnit(Convert.ToDecimal(newMTValue), terminatorType, out code));
            if ((RippleLimitTable.X1_COLUMN_INDEX == nColumnIndex) || (RippleLimitTable.X2_COLUMN_INDEX == nColumnIndex))
            {
                limitLineDataGridView.Rows[nRowIndex].Cells[nColumnIndex].Value = GetFreqValWithFreqBlankingCheck(DoubleVal) + 
                    " " + GetTerminatorSelObj().encodeTerminator(code);
            }
            else
            {
                limitLineDataGridView.Rows[nRowIndex].Cells[nColumnIndex].Value = DoubleVal + " " + GetTerminatorSelObj().encodeTerminator(code);
            }
        }

        /// <summary>
        /// Writes a float controller value into a cell as text formatted with POWER_FORMAT, plus
        /// the encoded prefix for the given terminator type. For a zero value the cell keeps its
        /// current prefix and only the number changes to 0.
        /// </summary>
        private void AssignPowerDataFromMTtoCells(int nRowIndex, int nColumnIndex, float newMTValue, 
        AC_MiddleTierPublic.Utilities.Terminator.TerminatorType terminatorType)
		{
            decimal DecimalVal = Convert.ToDecimal(newMTValue);

            code = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NONE;
            // float.Epsilon is the smallest positive float, so this test is true only for a value
            // of zero. A zero gives no magnitude for picking a prefix, so the prefix is decoded
            // from the cell's existing text when that text has a second token.
            if (Math.Abs(newMTValue) < float.Epsilon &&
                limitLineDataGridView.Rows[nRowIndex].Cells[nColumnIndex].Value != null)
            {
                ValueWTerm = limitLineDataGridView.Rows[nRowIndex].Cells[nColumnIndex].Value.ToString().Split(splitter);
                if (ValueWTerm.Length > 1)
                    code = GetTerminatorSelObjOnTerminatorType(terminatorType).decodeTerminator(ValueWTerm[1]);                
            }
            else
                DecimalVal = AC_MiddleTierPublic.Utilities.UnitConversion.ConvertToCurrentUnit(Convert.ToDecimal(newMTValue), terminatorType, out code);
			// Example: 2.50 with no prefix becomes "2.5 " followed by the encoded NONE prefix; the
			// space keeps the text splittable by ConvertToBaseUnits.
			limitLineDataGridView.Rows[nRowIndex].Cells[nColumnIndex].Value = DecimalVal.ToString(POWER_FORMAT) +
				" " + GetTerminatorSelObjOnTerminatorType(terminatorType).encodeTerminator(code);
        }
    #region Private Methods
        /// <summary>
        /// Sets tableType and column visibility from the active trace's graph type. Polar and Smith
        /// types (log polar included) give Circular, the four two-part types give DoubleRect, and
        /// all others give SingeRect.
        /// </summary>
        private void updateTableFormat()
        {
            switch (CurrentApp.TraceCollection.ActiveTrace.GraphType)
            {
                case MTEnum.GraphTypeEnum.SmithImpedance:
                case MTEnum.GraphTypeEnum.SmithAdmittance:
                case MTEnum.GraphTypeEnum.LinearPolar:
                case MTEnum.GraphTypeEnum.LinearPolarPhase:
                case MTEnum.GraphTypeEnum.PolarMag:
                case MTEnum.GraphTypeEnum.PolarMagAndPhase:
                case MTEnum.GraphTypeEnum.PolarRealAndImaginary:
                case MTEnum.GraphTypeEnum.SmithRealAndImaginary:
                case MTEnum.GraphTypeEnum.SmithMagAndPhase:
                case MTEnum.GraphTypeEnum.SmithResistanceAndReactance:
                case MTEnum.GraphTypeEnum.LogPolar:
                case MTEnum.GraphTypeEnum.LogPolarPhase:
                    tableType = tableGraphType.Circular;
                    SetCircularTable();
                    break;
                case MTEnum.GraphTypeEnum.MagAndPhase:
                case MTEnum.GraphTypeEnum.LinearMagAndPhase:
                case MTEnum.GraphTypeEnum.RealAndImaginary:
                case MTEnum.GraphTypeEnum.ResistanceAndReactance:
                    tableType = tableGraphType.DoubleRect;
                    SetDoubleRectTable();
                    break;
                default:
                    tableType = tableGraphType.SingeRect;
                    SetSingleRectTable();
                    break;
            }
            // Counts every column, hidden ones too, so copy and paste cover whole rows whatever
            // the layout.
            numColumn = limitLineDataGridView.ColumnCount;
        }

        /// <summary>
        /// Each layout method sets the visibility of all seven value columns, so switching layouts
        /// leaves no column visible from the previous one.
        /// </summary>
        private void SetCircularTable()
        {
            x1Column.Visible = false;
            x2Column.Visible = false;
            y1Column.Visible = false;
            y1SubCol.Visible = false;
            y2SubCol.Visible = false;
            ySubOffsetCol.Visible = false;
            radiusCol.Visible = true;
        }

        private void SetSingleRectTable()
        {
            x1Column.Visible = true;
            x2Column.Visible = true;
            y1Column.Visible = true;
            y1SubCol.Visible = false;
            y2SubCol.Visible = false;
            ySubOffsetCol.Visible = false;
            radiusCol.Visible = false;
        }

        private void SetDoubleRectTable()
        {
            x1Column.Visible = true;
            x2Column.Visible = true;
            y1Column.Visible = true;
            y1SubCol.Visible = true;
            y2SubCol.Visible = true;
            ySubOffsetCol.Visible = true;
            radiusCol.Visible = false;
        }
        
        /// <summary>
        /// Handles clicks on the row headers. Any pending cell edit is committed first so its
        /// CellValueChanged runs before a menu action acts on the row. A right click selects the
        /// row and opens the context menu next to it.
        /// </summary>
        private void limitLineDataGridView_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                limitLineDataGridView.EndEdit();
                if (e.Button == MouseButtons.Right)
                {

                    // Right-clicking a row outside the current selection replaces the selection;
                    // right-clicking a row already selected keeps the rest of the selection.
                    if (!limitLineDataGridView.SelectedRows.Contains(this.limitLineDataGridView.Rows[e.RowIndex]))
                    {
                        limitLineDataGridView.ClearSelection();
                    }
                    limitLineDataGridView.Rows[e.RowIndex].Selected = true;


                    // Paste needs a prior copy and the same number of selected rows as were
                    // copied; for example, after copying 2 rows, selecting 3 disables paste.
                    if (IsClipBoardEmpty || (limitLineDataGridView.SelectedRows.Count != numSelRowToCopy))
                    {
                        this.pasteRowMenuItem.Enabled = false;
                    }
                    else
                    {
                        this.pasteRowMenuItem.Enabled = true;
                    }

                    // e.X and e.Y are relative to the clicked header cell, so the grid's position
                    // and the heights of the rows above are added to place the menu in control
                    // coordinates before PointToScreen.
                    Point m = new Point(e.X + getXOffset(e.ColumnIndex), e.Y + getYOffset(e.RowIndex));
                    this.rightClickMenuStrip.Show(this.PointToScreen(m));

                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex.Message);
            }
        }

        /// <summary>
        /// The column index is not used; the X offset is always the grid's left edge, since the
        /// clicked cell is a row header.
        /// </summary>
        private int getXOffset(int ColIndex)
        {
            return limitLineDataGridView.Left;
        }

        /// <summary>
        /// Sums the heights of all rows above RowIndex and adds the grid's top and the column
        /// header height. For example, with rows of 22 pixels, a header of 20 and the grid at top
        /// 0, row 2 gives 20 + 44 = 64.
        /// </summary>
        private int getYOffset(int RowIndex)
        {
            int rowPos = 0;
            for (int rowCount = 0; rowCount < RowIndex; rowCount++)
            {
                rowPos = limitLineDataGridView.Rows[rowCount].Height + rowPos;
            }
            return limitLineDataGridView.Top + limitLineDataGridView.ColumnHeadersHeight + rowPos;
        }

        /// <summary>
        /// Dispatches on the clicked item's Name, so these strings must match the names given to
        /// the menu items in InitializeComponent; an item with another name does nothing.
        /// </summary>
        private void rightClickMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                string eventName = e.ClickedItem.Name;
                switch (eventName)
                {
                    case "insertRowMenuItem":
                        this.insertRow();
                        break;
                    case "deleteRowMenuItem":
                        this.deleteRow();
                        break;
                    case "copyRowMenuItem":
                        this.copyRow();
                        break;
                    case "pasteRowMenuItem":
                        this.pasteRow();
                        break;

                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex.Message);
            }
        }

        /// <summary>
        /// Asks the controller for one new segment per selected row, inserted one after another
        /// starting at the lowest selected index. For example, with rows 3 and 5 selected, segments
        /// are added at 3 and 4. The grid rows are not edited here; only the controller is changed.
        /// </summary>
        public void insertRow()
        {
            // Starts above any expected row index, so the first selected index replaces it and the
            // loop leaves the minimum.
            int origStartingPt = 100000;      // Used to find the index where new segment need to be added.
            int[] selectedRows = new int[limitLineDataGridView.SelectedRows.Count];
            int selSegcnt = limitLineDataGridView.SelectedRows.Count;
            for (int Cnt = 0; Cnt < limitLineDataGridView.SelectedRows.Count; Cnt++)
            {
                selectedRows[Cnt] = limitLineDataGridView.SelectedRows[Cnt].Index;
                if (selectedRows[Cnt] < origStartingPt)
                    origStartingPt = selectedRows[Cnt];
            }
            try
            {
                if (limitLineDataGridView.SelectedRows != null)
                {
                    for (int Segcnt = 0; Segcnt < selSegcnt; Segcnt++)
                    {
                        int insertPos = origStartingPt + Segcnt;
                        limitController.AddLimitSegmentAt(insertPos);
                    }
                    // Moves the current cell to the start column of the row above the first entry
                    // of the selection.
                    limitLineDataGridView.CurrentCell = limitLineDataGridView.Rows[selectedRows[0] - 1].Cells[X1_COLUMN_INDEX];
                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex.Message);
            }

        }

        /// <summary>
        /// Deletes the selected segments from the controller, or the current row's segment when
        /// nothing is selected, and then moves the cursor to the row above the first deleted one.
        /// </summary>
        public void deleteRow()
        {
            int selSegCnt = limitLineDataGridView.SelectedRows.Count;
            try
            {
                if (selSegCnt > 0)
                {
                    int[] selectedRows = new int[limitLineDataGridView.SelectedRows.Count];
                    for (int cnt = 0; cnt < limitLineDataGridView.SelectedRows.Count; cnt++)
                    {
                        selectedRows[cnt] = limitLineDataGridView.SelectedRows[cnt].Index;
                    }
                    // The indices are sorted so each deletion can be corrected for the rows
                    // already removed before it.
                    Array.Sort(selectedRows);
                    if (limitLineDataGridView.SelectedRows != null && selSegCnt != 0)
                    {
                        for (int Segcnt = 0; Segcnt < selSegCnt; Segcnt++)
                        {
                            // Each earlier deletion shifts later rows up by one, so the loop count
                            // is subtracted. Selected rows 2, 5 and 7 are deleted at positions 2,
                            // 4 and 5.
                            int delPos = selectedRows[Segcnt] - Segcnt;
                            limitController.DeleteLimitSegmentAt(delPos);
                        }
                    }
                    // With rows left, the cursor goes to the row above the lowest deleted index,
                    // or stays at that index when it was row 0.
                    if (limitLineDataGridView.RowCount > 0)
                    {
                        int userCursor = selectedRows[0];
                        if (selectedRows[0] - 1 < 0)                        
                        {
                            // Do Nothing.
                        }
                        else
                        {
                            userCursor--;
                        }
      
                        limitLineDataGridView.CurrentCell = limitLineDataGridView.Rows[userCursor].Cells[X1_COLUMN_INDEX];
                    }
                }
                else
                {
                    // Without a selected row, only the current row's segment is deleted, when
                    // there is one.
                    if (limitLineDataGridView.CurrentRow != null)
                    {
                        limitController.DeleteLimitSegmentAt(limitLineDataGridView.CurrentRow.Index);
                    }
                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex.Message);
            }

        }




        /// <summary>
        /// Snapshots the selected rows' cell texts into tempStringArray, in the order of
        /// SelectedRows and across all numColumn columns. The data stays in this control, not on
        /// the system clipboard.
        /// </summary>
        private void copyRow()
        {
            try
            {

                numSelRowToCopy = limitLineDataGridView.SelectedRows.Count;
                tempStringArray = new string[numSelRowToCopy, numColumn];

                for (int cnt = 0; cnt < numSelRowToCopy; cnt++)
                {
                    for (int colCnt = 0; colCnt < numColumn; colCnt++)
                    {
                        // A null cell is set to an empty string in the grid itself before it is
                        // read, so the snapshot holds no nulls.
                        if (limitLineDataGridView.Rows[limitLineDataGridView.SelectedRows[cnt].Index].Cells[colCnt].Value == null)
                        {
                            limitLineDataGridView.Rows[limitLineDataGridView.SelectedRows[cnt].Index].Cells[colCnt].Value = "";
                        }
                        tempStringArray[cnt, colCnt] =
                            limitLineDataGridView.Rows[limitLineDataGridView.SelectedRows[cnt].Index].Cells[colCnt].Value.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex.Message);
            }
            finally
            {
                // Set in finally, so paste can be enabled even when the copy failed partway
                // through.
                IsClipBoardEmpty = false;
            }


        }

        /// <summary>
        /// Writes the snapshot back into the selected rows by position: the first selected row gets
        /// the first copied row, and so on. Each assignment raises CellValueChanged, so the pasted
        /// values reach the controller as normal edits do.
        /// </summary>
        private void pasteRow()
        {
            try
            {

                int selectedPasteRowCnt = limitLineDataGridView.SelectedRows.Count;

                for (int cnt = 0; cnt < selectedPasteRowCnt; cnt++)
                {
                    for (int colCnt = 0; colCnt < numColumn; colCnt++)
                    {
                        limitLineDataGridView.Rows[limitLineDataGridView.SelectedRows[cnt].Index].Cells[colCnt].Value = tempStringArray[cnt, colCnt];
                    }
                }

            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex.Message);
            }

        }

        /// <summary>
        /// Numbers a new row's header as 1-based, the same as updateOneRowData does.
        /// </summary>
        private void limitLineDataGridView_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
            limitLineDataGridView.Rows[e.Row.Index].HeaderCell.Value = Convert.ToString(e.Row.Index + 1);
        }

        /// <summary>
        /// Sends a user edit to the controller, choosing the update method from the current layout;
        /// it does nothing while doNotUpdateMT is set. Negative indices come from header cells and
        /// are skipped. SendCommit, from the base class, is set in finally, even after a logged
        /// failure.
        /// </summary>
        private void limitLineDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (!this.doNotUpdateMT)
            {
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                {
                    try
                    {
                        // A null cell value throws here, inside the try, so the error is logged
                        // and the edit is not applied.
                        string newValue = limitLineDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                        switch (this.tableType)
                        {
                            case tableGraphType.Circular:
                                UpdateMTCircular(e.ColumnIndex, e.RowIndex, newValue);
                                break;
                            case tableGraphType.DoubleRect:
                                UpdateMTDoubleRect(e.ColumnIndex, e.RowIndex, newValue);
                                break;
                            case tableGraphType.SingeRect:
                            default:
                                UpdateMTSingleRect(e.ColumnIndex, e.RowIndex, newValue);
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        WriteErrorToEventLog(ex.Message);
                    }
                    finally
                    {
                        SendCommit = true;
                    }
                }
            }
        }

        /// <summary>
        /// Applies a single-rectangle edit to the segment at rowIndex. The segment has a First and
        /// a Second half, and edits to the start and stop columns go to both halves. Edits to the
        /// header and Active columns are ignored here.
        /// </summary>
        private void UpdateMTSingleRect(int colIndex, int rowIndex, string newValue)
        {
            double newMnT = 0;
            double mnT = 0;
            switch (colIndex)
            {
                case HEADER_COLUMN_INDEX:
                case ACTIVE_COLUMN_INDEX:
                    break;
                case X1_COLUMN_INDEX:
                    LimitController.LimitCollection[rowIndex].Second.X1 = ConvertToBaseUnits(newValue, GetTerminatorType());
                    LimitController.LimitCollection[rowIndex].First.X1 = ConvertToBaseUnits(newValue, GetTerminatorType());
                    break;
                case X2_COLUMN_INDEX:
                    LimitController.LimitCollection[rowIndex].First.X2 = ConvertToBaseUnits(newValue, GetTerminatorType());
                    LimitController.LimitCollection[rowIndex].Second.X2 = ConvertToBaseUnits(newValue, GetTerminatorType());
                    break;
                // One ripple value sets both Y ends of the first half, and the second half gets
                // the negated value. For example, 3 gives First.Y1 = First.Y2 = 3 and Second.Y1 =
                // Second.Y2 = -3.
                case Y1_COLUMN_INDEX:
                    LimitController.LimitCollection[rowIndex].First.Y1 = (float)
                        ConvertToBaseUnits(newValue, GetTerminatorTypeByGraphType());
                    LimitController.LimitCollection[rowIndex].First.Y2 = (float)
                        ConvertToBaseUnits(newValue, GetTerminatorTypeByGraphType());
                    LimitController.LimitCollection[rowIndex].Second.Y1 = -1.0f * LimitController.LimitCollection[rowIndex].First.Y1;
                    LimitController.LimitCollection[rowIndex].Second.Y2 = -1.0f * LimitController.LimitCollection[rowIndex].First.Y2;
                    break;
                case Y2_COLUMN_INDEX:
                    LimitController.LimitCollection[rowIndex].First.Y2 = (float)
                        ConvertToBaseUnits(newValue, GetTerminatorTypeByGraphType());
                    break;
                // Adds the offset to the start and stop values in base units and writes the
                // results into their cells. Those writes raise CellValueChanged again, which
                // stores them through the start and stop cases. Example: start 100, stop 200 and
                // offset 10 give 110 and 210.
                case XOFFSET_COLUMN_INDEX:
                    newMnT = ConvertToBaseUnits(limitLineDataGridView.Rows[rowIndex].Cells[X1_COLUMN_INDEX].Value.ToString(), GetTerminatorType()) +
                        ConvertToBaseUnits(newValue, GetTerminatorType());
                    limitLineDataGridView.Rows[rowIndex].Cells[X1_COLUMN_INDEX].Value = GetFreqValWithFreqBlankingCheck(Convert.ToDouble(newMnT));
                    mnT = ConvertToBaseUnits(limitLineDataGridView.Rows[rowIndex].Cells[X2_COLUMN_INDEX].Value.ToString(), GetTerminatorType()) +
                        ConvertToBaseUnits(newValue, GetTerminatorType());
                    limitLineDataGridView.Rows[rowIndex].Cells[X2_COLUMN_INDEX].Value = GetFreqValWithFreqBlankingCheck(Convert.ToDouble(mnT));
                    this.doNotUpdateMT = true;
                    doNotUpdateMT = false;
                    break;
                // Same as the X offset, but for the Y cells, using the graph type's unit; the
                // results are written back as text by ConvertToCurrentUnits.
                case YOFFSET_COLUMN_INDEX:
                    newMnT = ConvertToBaseUnits(limitLineDataGridView.Rows[rowIndex].Cells[Y1_COLUMN_INDEX].Value.ToString(), GetTerminatorTypeByGraphType()) +
                        ConvertToBaseUnits(newValue, GetTerminatorTypeByGraphType());
                    limitLineDataGridView.Rows[rowIndex].Cells[Y1_COLUMN_INDEX].Value = ConvertToCurrentUnits(newMnT, GetTerminatorTypeByGraphType());
                    mnT = ConvertToBaseUnits(limitLineDataGridView.Rows[rowIndex].Cells[Y2_COLUMN_INDEX].Value.ToString(), GetTerminatorTypeByGraphType()) +
                        ConvertToBaseUnits(newValue, GetTerminatorTypeByGraphType());
                    limitLineDataGridView.Rows[rowIndex].Cells[Y2_COLUMN_INDEX].Value = ConvertToCurrentUnits(mnT, GetTerminatorTypeByGraphType());
                    break;
            }  

        }

        /// <summary>
        /// Applies a double-rectangle edit. Start and stop go to the first half of both the upper
        /// and the lower trace limit collections, so both parts cover the same range. The Y columns
        /// change only the upper collection, and the sub columns change only the lower one, using
        /// the second-part unit.
        /// </summary>
        private void UpdateMTDoubleRect(int colIndex, int rowIndex, string newValue)
        {
            double newMnT = 0;
            double mnT = 0;
            switch (colIndex)
            {
                case HEADER_COLUMN_INDEX:
                case ACTIVE_COLUMN_INDEX:
                    break;
                case X1_COLUMN_INDEX:  
                    LimitController.LimitCollection[rowIndex].First.X1 = ConvertToBaseUnits(newValue, GetTerminatorType());
                    LimitController.LowerTraceLimitCollection[rowIndex].First.X1 = ConvertToBaseUnits(newValue, GetTerminatorType());
                    break;
                case X2_COLUMN_INDEX:
                    LimitController.LimitCollection[rowIndex].First.X2 = ConvertToBaseUnits(newValue, GetTerminatorType());
                    LimitController.LowerTraceLimitCollection[rowIndex].First.X2 = ConvertToBaseUnits(newValue, GetTerminatorType());
                    break;
                case Y1_COLUMN_INDEX:
                    LimitController.LimitCollection[rowIndex].First.Y1 = (float)
                        ConvertToBaseUnits(newValue, GetTerminatorTypeByGraphType());
                    break;
                case Y2_COLUMN_INDEX:
                    LimitController.LimitCollection[rowIndex].First.Y2 = (float) 
                        ConvertToBaseUnits(newValue, GetTerminatorTypeByGraphType());
                    break;
                // Offsets are added in base units and written back into the cells, whose
                // CellValueChanged then stores the shifted values.
                case XOFFSET_COLUMN_INDEX:
                    newMnT = ConvertToBaseUnits(limitLineDataGridView.Rows[rowIndex].Cells[X1_COLUMN_INDEX].Value.ToString(), GetTerminatorType()) +
                        ConvertToBaseUnits(newValue, GetTerminatorType());
                    mnT = ConvertToBaseUnits(limitLineDataGridView.Rows[rowIndex].Cells[X2_COLUMN_INDEX].Value.ToString(), GetTerminatorType()) +
                        ConvertToBaseUnits(newValue, GetTerminatorType());
                    limitLineDataGridView.Rows[rowIndex].Cells[X1_COLUMN_INDEX].Value = GetFreqValWithFreqBlankingCheck(Convert.ToDouble(newMnT));
                    limitLineDataGridView.Rows[rowIndex].Cells[X2_COLUMN_INDEX].Value = GetFreqValWithFreqBlankingCheck(Convert.ToDouble(mnT));
                    this.doNotUpdateMT = true;
                    doNotUpdateMT = false;
                    break;
                case YOFFSET_COLUMN_INDEX:
                    newMnT = ConvertToBaseUnits(limitLineDataGridView.Rows[rowIndex].Cells[Y1_COLUMN_INDEX].Value.ToString(), GetTerminatorTypeByGraphType()) +
                        ConvertToBaseUnits(newValue, GetTerminatorTypeByGraphType());
                    limitLineDataGridView.Rows[rowIndex].Cells[Y1_COLUMN_INDEX].Value = ConvertToCurrentUnits(newMnT, GetTerminatorTypeByGraphType());
                    mnT = ConvertToBaseUnits(limitLineDataGridView.Rows[rowIndex].Cells[Y2_COLUMN_INDEX].Value.ToString(), GetTerminatorTypeByGraphType()) +
                        ConvertToBaseUnits(newValue, GetTerminatorTypeByGraphType());
                    limitLineDataGridView.Rows[rowIndex].Cells[Y2_COLUMN_INDEX].Value = ConvertToCurrentUnits(mnT, GetTerminatorTypeByGraphType());
                    break;
                case YSUB1_COLUMN_INDEX:
                    LimitController.LowerTraceLimitCollection[rowIndex].First.Y1 = (float)
                        ConvertToBaseUnits(newValue, this.GetTerminatorTypeByGraphType(false));
                    break;
                case YSUB2_COLUMN_INDEX:
                    LimitController.LowerTraceLimitCollection[rowIndex].First.Y2 = (float)
                        ConvertToBaseUnits(newValue, this.GetTerminatorTypeByGraphType(false));
                    break;
                // Shifts both sub values by the same offset, in the second-part unit, through the
                // same write-back path.
                case YSUBOFFSET_COLUMN_INDEX:
                    newMnT = ConvertToBaseUnits(limitLineDataGridView.Rows[rowIndex].Cells[YSUB1_COLUMN_INDEX].Value.ToString(), GetTerminatorTypeByGraphType(false)) +
                        ConvertToBaseUnits(newValue, GetTerminatorTypeByGraphType(false));
                    limitLineDataGridView.Rows[rowIndex].Cells[YSUB1_COLUMN_INDEX].Value = ConvertToCurrentUnits(newMnT, GetTerminatorTypeByGraphType(false));
                    mnT = ConvertToBaseUnits(limitLineDataGridView.Rows[rowIndex].Cells[YSUB2_COLUMN_INDEX].Value.ToString(), GetTerminatorTypeByGraphType(false)) +
                        ConvertToBaseUnits(newValue, GetTerminatorTypeByGraphType(false));
                    limitLineDataGridView.Rows[rowIndex].Cells[YSUB2_COLUMN_INDEX].Value = ConvertToCurrentUnits(mnT, GetTerminatorTypeByGraphType(false));
                    break;
            }

        }

        /// <summary>
        /// Circular edits touch only the first half of the segment: the Active text sets the test
        /// type, with any unknown text treated as On, and the radius is stored as a float in base
        /// units.
        /// </summary>
        private void UpdateMTCircular(int colIndex, int rowIndex, string newValue)
        {
            switch (colIndex)
            {
                case ACTIVE_COLUMN_INDEX:
                    switch (newValue)
                    {
                        case ACTIVE_ON:
				            LimitController.LimitCollection[rowIndex].First.TestType = MTEnum.LimitTestType.On;
					        break;
				        case ACTIVE_OFF:
					        LimitController.LimitCollection[rowIndex].First.TestType = MTEnum.LimitTestType.Off;
					        break;
                        default:
                            LimitController.LimitCollection[rowIndex].First.TestType = MTEnum.LimitTestType.On;
                            break;
			        }
                    break;
                case RADIUS_COLUMN_INDEX:
                    LimitController.LimitCollection[rowIndex].First.CircleRadius = (float)
                        ConvertToBaseUnits(newValue, GetTerminatorTypeByGraphType());
                    break;
            }
        }

        /// <summary>
        /// Handles a choice in the Active combo box. The chosen text sets the test type, and in
        /// single layouts also the on flags and the showing flag, for the current cell's segment.
        /// Errors are logged, and SendCommit is always set.
        /// </summary>
        private void limitLineDataGridView_SelectedIndexChanged(object sender, EventArgs e)
        {	
			try
			{
				int selectedRowIndex = limitLineDataGridView.CurrentCell.RowIndex;
				int selectedColIndex = limitLineDataGridView.CurrentCell.ColumnIndex;
				
				if (selectedColIndex == ACTIVE_COLUMN_INDEX)
				{
					switch (this.tableType)
                    {
                        case tableGraphType.Circular:
                        case tableGraphType.SingeRect:
                            // sender is cast to ComboBox, so any other sender throws
                            // InvalidCastException, which is caught and logged.
                            switch (((ComboBox)sender).Text)
                            {
                                case ACTIVE_ON:
                                    // On makes the second half mirror the first and marks both
                                    // halves and the segment's showing flag as on; Off clears them
                                    // all.
                                    LimitController.LimitCollection[selectedRowIndex].First.TestType = MTEnum.LimitTestType.On;
                                    LimitController.LimitCollection[selectedRowIndex].Second.TestType = MTEnum.LimitTestType.Mirror;
                                    LimitController.LimitCollection[selectedRowIndex].First.IsOn = true;
                                    LimitController.LimitCollection[selectedRowIndex].Second.IsOn = true;
                                    LimitController.LimitCollection.IsRippleLimitShowing[selectedRowIndex] = true;
                                    break;
                                case ACTIVE_OFF:
                                    LimitController.LimitCollection[selectedRowIndex].First.TestType = MTEnum.LimitTestType.Off;
                                    LimitController.LimitCollection[selectedRowIndex].Second.TestType = MTEnum.LimitTestType.Off;
                                    LimitController.LimitCollection[selectedRowIndex].First.IsOn = false;
                                    LimitController.LimitCollection[selectedRowIndex].Second.IsOn = false;
                                    LimitController.LimitCollection.IsRippleLimitShowing[selectedRowIndex] = false;
                                    break;
                                // Unrecognised text sets On and Mirror but leaves the on flags and
                                // the showing flag as they were.
                                default:
                                    LimitController.LimitCollection[selectedRowIndex].First.TestType = MTEnum.LimitTestType.On;
                                    LimitController.LimitCollection[selectedRowIndex].Second.TestType = MTEnum.LimitTestType.Mirror;
                                    break;
                            }
                            break;
                        case tableGraphType.DoubleRect:
                            switch (((ComboBox)sender).Text)
                            {
                                // The double layout changes the upper and lower collections
                                // together; Off changes only the first halves, leaving the second
                                // halves' test type unchanged.
                                case ACTIVE_ON:
                                    LimitController.LimitCollection[selectedRowIndex].First.TestType = MTEnum.LimitTestType.On;
                                    LimitController.LowerTraceLimitCollection[selectedRowIndex].First.TestType = MTEnum.LimitTestType.On;
                                    LimitController.LimitCollection[selectedRowIndex].Second.TestType = MTEnum.LimitTestType.Mirror;
                                    LimitController.LowerTraceLimitCollection[selectedRowIndex].Second.TestType = MTEnum.LimitTestType.Mirror;
                                    break;
                                case ACTIVE_OFF:
                                    LimitController.LimitCollection[selectedRowIndex].First.TestType = MTEnum.LimitTestType.Off;
                                    LimitController.LowerTraceLimitCollection[selectedRowIndex].First.TestType = MTEnum.LimitTestType.Off;
                                    break;
                                default:
                                    LimitController.LimitCollection[selectedRowIndex].First.TestType = MTEnum.LimitTestType.On;
                                    LimitController.LowerTraceLimitCollection[selectedRowIndex].First.TestType = MTEnum.LimitTestType.On;
                                    break;
                            }
					        break;
				    }
                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex.Message);
            }
			finally
			{

                SendCommit = true;
			}
        }

        private void limitLineDataGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Each time a cell is entered, be and msender are set up for that cell.
            activeTextBoxToolStrip(e.RowIndex, e.ColumnIndex);
        }

		/// <summary>
		/// Chooses how be is set up for the entered cell: blanked cells and the header and Active
		/// columns disable it. Value columns enable it and load msender with the cell's number,
		/// terminator and limits.
		/// </summary>
		private void activeTextBoxToolStrip(int RowIndex, int ColIndex)
		{
			try
			{
                if (limitLineDataGridView.Rows[RowIndex].Cells[ColIndex].Value != null)
                {
                    // A blanked cell is enabled just long enough to zero be's value, then
                    // disabled, so no value from the previous cell stays visible.
                    if (limitLineDataGridView.Rows[RowIndex].Cells[ColIndex].Value.ToString().Contains(BLANKED_VALUE))
                    {
                        EnableTextToolStrip(true);
                        if (null != this.be)
                        {
                            this.be.NumericVal = 0;
                        }
                        EnableTextToolStrip(false);
                        return;
                    }
                }
				switch (ColIndex)
				{
                    case HEADER_COLUMN_INDEX:
                    case ACTIVE_COLUMN_INDEX:
                        EnableTextToolStrip(false);
                        break;
                    case RippleLimitTable.X1_COLUMN_INDEX:
						EnableTextToolStrip(true);
                        if (limitLineDataGridView.Rows[RowIndex].Cells[ColIndex].Value != null)
						{
                            initializeTextBoxToolStripForFreq(RowIndex,ColIndex, this.x1Column);
                        }
                        break;
                    case RippleLimitTable.X2_COLUMN_INDEX:
						EnableTextToolStrip(true);
                        if (limitLineDataGridView.Rows[RowIndex].Cells[ColIndex].Value != null)
						{
                            initializeTextBoxToolStripForFreq(RowIndex, ColIndex, this.x2Column);
                        }
                        break;
                    case Y1_COLUMN_INDEX:
						EnableTextToolStrip(true);
                        if (limitLineDataGridView.Rows[RowIndex].Cells[ColIndex].Value != null)
						{
                            initializeTextBoxToolStripForPower(RowIndex, ColIndex, y1Column, true);
                        }
                        break;
                    // These columns only enable the tool strip, so msender keeps the settings of
                    // the previous cell.
                    case Y2_COLUMN_INDEX:
						EnableTextToolStrip(true);
                        break;
                    case XOFFSET_COLUMN_INDEX:
						EnableTextToolStrip(true);
                        break;
                    case YOFFSET_COLUMN_INDEX:
					    EnableTextToolStrip(true);
                        break;
                    case RADIUS_COLUMN_INDEX:
						EnableTextToolStrip(true);
                        if (limitLineDataGridView.Rows[RowIndex].Cells[ColIndex].Value != null)
						{
                            initializeTextBoxToolStripForPower(RowIndex, ColIndex, radiusCol, true);
                        }
                        break;
                    case YSUB1_COLUMN_INDEX:
						EnableTextToolStrip(true);
                        if (limitLineDataGridView.Rows[RowIndex].Cells[ColIndex].Value != null)
						{
                            initializeTextBoxToolStripForPower(RowIndex, ColIndex, y1SubCol, false);
                        }
                        break;
                    case YSUB2_COLUMN_INDEX:
						EnableTextToolStrip(true);
                        if (limitLineDataGridView.Rows[RowIndex].Cells[ColIndex].Value != null)
						{
                            initializeTextBoxToolStripForPower(RowIndex, ColIndex, y2SubCol, false);
                        }
                        break;
                    // The sub offset column is a button column, so its limits come from the button
                    // column variant.
                    case YSUBOFFSET_COLUMN_INDEX:
						EnableTextToolStrip(true);
                        if (limitLineDataGridView.Rows[RowIndex].Cells[ColIndex].Value != null)
						{
                            initializeButtonToolStripForPower(RowIndex, ColIndex, ySubOffsetCol, false);
                        }
                        break;
                    default:
						EnableTextToolStrip(false);
                        break;
                }
            }
			catch (FormatException)
			{
            }
        }

        /// <summary>
        /// Sets msender up for a start or stop cell: the number comes from the first token, and the
        /// terminator type follows the same sweep list, time or distance, and frequency order as
        /// GetTerminatorType. The prefix is decoded from the second token by the matching cached
        /// selector.
        /// </summary>
        private void initializeTextBoxToolStripForFreq(int RowIndex, int ColIndex, 
            CustomDataGridViewTextBoxColumn customDataGridViewTextBoxColumn)
		{
            ValueWTerm = limitLineDataGridView.Rows[RowIndex].Cells[ColIndex].Value.ToString().Split(splitter);

			msender.NumericVal = Convert.ToDecimal(ValueWTerm[0]);
            // With three tokens the third is used as the terminator text, so "5 x MHz" is read as
            // 5 with "MHz".
            if (ValueWTerm.Length > 2)
            {
                //There seems to be an extra value in the cell
                ValueWTerm[1] = ValueWTerm[2];
            }
            if (CurrentApp.SweepType == MTEnum.SweepTypeEnum.SweepList)
            {
                msender.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.AbsolutePower;
                msender.TerminatorPrefix = absolutePowerTermSel.decodeTerminator(ValueWTerm[1]);
                // Decimal places come from the terminator type, so each unit gets its own
                // precision.
                msender.DecimalPlaces = AC_MiddleTierPublic.Utilities.UnitConversion.GetMaxDecimalPerTerminatorType(AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.AbsolutePower);
            }
            else if (CurrentApp.TraceCollection.ActiveTrace.IsInTimeAxis)
            {
                if (LimitController.IsDistanceAxis)
                {
                    msender.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Distance;
                    msender.TerminatorPrefix = distanceTermSel.decodeTerminator(ValueWTerm[1]);
                    msender.DecimalPlaces = AC_MiddleTierPublic.Utilities.UnitConversion.GetMaxDecimalPerTerminatorType(AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Distance);
                }
                else
                {
                    msender.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Time;
                    msender.TerminatorPrefix = timeTermSel.decodeTerminator(ValueWTerm[1]);
                    msender.DecimalPlaces = AC_MiddleTierPublic.Utilities.UnitConversion.GetMaxDecimalPerTerminatorType(AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Time);
                }
            }
			else
			{
				msender.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Frequency;
				msender.TerminatorPrefix = freqTermSel.decodeTerminator(ValueWTerm[1]);
				msender.DecimalPlaces = AC_MiddleTierPublic.Utilities.UnitConversion.GetMaxDecimalPerTerminatorType(AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Frequency);

            }
            AssignCommonValuestoControl(RowIndex,  ColIndex, customDataGridViewTextBoxColumn);
        }

        /// <summary>
        /// Returns the cached selector for a terminator type; types not listed, Numeric included,
        /// fall back to the frequency selector.
        /// </summary>
        private BaseTerminatorSel GetTerSelOnTerType(AC_MiddleTierPublic.Utilities.Terminator.TerminatorType terminatorType)
        {
            BaseTerminatorSel terSel;
            // Assigning the Terminator Type
            switch (terminatorType)
            {
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Frequency:
                    terSel = freqTermSel;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Distance:
                    terSel = distanceTermSel;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Time:
                    terSel = timeTermSel;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.RelativePower:
                    terSel = powerTermSel;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.AbsolutePower:
                    terSel = absolutePowerTermSel;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Linear:
                    terSel = unitlessTermSel;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Ohms:
                    terSel = ohmTermSel;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Degrees:
                    terSel = angleTermSel;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Henry:
                    terSel = henryTermSel;
                    break;
                case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Farad:
                    terSel = faradTermSel;
                    break;
                default:
                    terSel = freqTermSel;
                    break;
            }
            return terSel;
        }

        /// <summary>
        /// Sets msender up for a plain number: numeric type, no prefix and no decimals.
        /// </summary>
        private void initializeTextBoxToolStrip(int RowIndex, int ColIndex, 
            CustomDataGridViewTextBoxColumn customDataGridViewTextBoxColumn)
        {
            ValueWTerm = limitLineDataGridView.Rows[RowIndex].Cells[ColIndex].Value.ToString().Split(this.splitter);

			msender.NumericVal = Convert.ToDecimal(ValueWTerm[0]);
			msender.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Numeric;
            msender.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NONE;
			msender.DecimalPlaces = 0;
            AssignCommonValuestoControl(RowIndex, ColIndex, customDataGridViewTextBoxColumn);            
        }

		/// <summary>
		/// Copies the column's limits and increments into msender, labels be and msender with the
		/// column header text, and makes msender be's controller. It must run last, after the value
		/// and terminator are set.
		/// </summary>
		private void AssignCommonValuestoControl(int RowIndex, int ColIndex, 
			CustomDataGridViewTextBoxColumn customDataGridViewTextBoxColumn)
		{
			msender.MaximumVal = customDataGridViewTextBoxColumn.MaximumVal;
			msender.MinimumVal = customDataGridViewTextBoxColumn.MinimumVal;
			msender.SmallIncrement = customDataGridViewTextBoxColumn.SmallIncrement;
			msender.LargeIncrement = customDataGridViewTextBoxColumn.LargeIncrement;

            be.Label = limitLineDataGridView.Columns[ColIndex].HeaderText;
			msender.ParamLabel = limitLineDataGridView.Columns[ColIndex].HeaderText;

			be.Controller = msender;
		}

        /// <summary>
        /// Like initializeTextBoxToolStrip, but an empty cell starts at 1, and the whole cell text
        /// must parse as a number.
        /// </summary>
        private void initializeTextBoxToolStripForNumeric(int RowIndex, int ColIndex, 
            CustomDataGridViewTextBoxColumn customDataGridViewTextBoxColumn)
		{
			msender.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Numeric;
			msender.DecimalPlaces = 0;
					if (limitLineDataGridView.Rows[RowIndex].Cells[ColIndex].Value != null)
			{
				msender.NumericVal = Convert.ToDecimal(limitLineDataGridView.Rows[RowIndex].Cells[ColIndex].Value.ToString());
			}
			else
			{
				msender.NumericVal = 1;
			}
			AssignCommonValuestoControl(RowIndex, ColIndex, customDataGridViewTextBoxColumn);
		}

		/// <summary>
		/// Sets msender up for a Y or radius cell. The terminator type comes from the graph type,
		/// for the first or second part, and the prefix is decoded from the cell's second token by
		/// the cached selector for that type.
		/// </summary>
		private void initializeTextBoxToolStripForPower(int RowIndex, int ColIndex, 
			CustomDataGridViewTextBoxColumn customDataGridViewTextBoxColumn, bool isFirstpart)
		{
			ValueWTerm = limitLineDataGridView.Rows[RowIndex].Cells[ColIndex].Value.ToString().Split(splitter);
            // With three tokens the third is used as the terminator text, as in
            // ConvertToBaseUnits.
            if (ValueWTerm.Length > 2)
            {
                //There seems to be an extra value in the cell
                ValueWTerm[1] = ValueWTerm[2];
            }
            msender.NumericVal = Convert.ToDecimal(ValueWTerm[0]);
			msender.TerminatorType = GetTerminatorTypeByGraphType(isFirstpart);
            msender.TerminatorPrefix = GetTerSelOnTerType(msender.TerminatorType).decodeTerminator(ValueWTerm[1]);
            msender.DecimalPlaces = AC_MiddleTierPublic.Utilities.UnitConversion.GetMaxDecimalPerTerminatorType(
                                            this.GetTerminatorTypeByGraphType(isFirstpart));
           
			AssignCommonValuestoControl(RowIndex, ColIndex, customDataGridViewTextBoxColumn);            
		}

        /// <summary>
        /// Sets msender up for an X offset entered from a button column. The value starts at 0 with
        /// no prefix, and the unit follows the same sweep list, time or distance, and frequency
        /// order as the start and stop cells.
        /// </summary>
        private void initializeButtonToolStripForFreq(int RowIndex, int ColIndex, 
            CustomDataGridViewButtonColumn customDataGridViewButtonColumn)
        {
            msender.NumericVal = 0.0M;
            msender.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NONE;
            if (CurrentApp.SweepType == MTEnum.SweepTypeEnum.SweepList)
            {
                msender.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.AbsolutePower;
                msender.DecimalPlaces = AC_MiddleTierPublic.Utilities.UnitConversion.
                    GetMaxDecimalPerTerminatorType(AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.AbsolutePower);
            }
            else if (CurrentApp.TraceCollection.ActiveTrace.IsInTimeAxis)
            {
                if (LimitController.IsDistanceAxis)
                {
                    msender.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Distance;
                    msender.DecimalPlaces =
                        AC_MiddleTierPublic.Utilities.UnitConversion.GetMaxDecimalPerTerminatorType(AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Distance);
                }
                else
                {
                    msender.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Time;
                    msender.DecimalPlaces =
                        AC_MiddleTierPublic.Utilities.UnitConversion.GetMaxDecimalPerTerminatorType(AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Time);
                }
            }
            else 
            {
                msender.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Frequency;
                msender.DecimalPlaces = 
                    AC_MiddleTierPublic.Utilities.UnitConversion.GetMaxDecimalPerTerminatorType(AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Frequency);
            }            
            AssignCommonValuestoButtonControl(RowIndex, ColIndex, customDataGridViewButtonColumn);
        }

        /// <summary>
        /// Sets msender up for a Y offset entered from a button column: 0 when the cell has a
        /// value, 1 when it is null, with the graph type's unit for the first or second part.
        /// </summary>
        private void initializeButtonToolStripForPower(int RowIndex, int ColIndex, 
            CustomDataGridViewButtonColumn customDataGridViewButtonColumn, bool isFirstpart)
        {
            if (limitLineDataGridView.Rows[RowIndex].Cells[ColIndex].Value != null)
            {
                msender.NumericVal = 0;
            }
            else
            {
                msender.NumericVal = 1;
            }
            msender.TerminatorType = GetTerminatorTypeByGraphType(isFirstpart);
            // For the Y offset column the prefix is taken from the trace's scaling resolution.
            // Only the prefix chosen by the conversion is kept; the converted number is discarded.
            if (ColIndex == YOFFSET_COLUMN_INDEX)
            {
                float res = CurrentApp.TraceCollection.ActiveTrace.Scaling.Resolution;
                AC_MiddleTierPublic.Utilities.UnitConversion.ConvertToCurrentUnit(Convert.ToDecimal(res), msender.TerminatorType, out code);
                msender.TerminatorPrefix = code; 
            }
                msender.DecimalPlaces = AC_MiddleTierPublic.Utilities.UnitConversion.GetMaxDecimalPerTerminatorType(
                                            this.GetTerminatorTypeByGraphType(isFirstpart));
            AssignCommonValuestoButtonControl(RowIndex, ColIndex, customDataGridViewButtonColumn);
        }

        /// <summary>
        /// Button-column counterpart of AssignCommonValuestoControl: it copies limits and
        /// increments, sets the labels and makes msender be's controller.
        /// </summary>
        private void AssignCommonValuestoButtonControl(int RowIndex, int ColIndex, 
            CustomDataGridViewButtonColumn customDataGridViewButtonColumn)
        {
            msender.MaximumVal = customDataGridViewButtonColumn.MaximumVal;
            msender.MinimumVal = customDataGridViewButtonColumn.MinimumVal;
            msender.SmallIncrement = customDataGridViewButtonColumn.SmallIncrement;
            msender.LargeIncrement = customDataGridViewButtonColumn.LargeIncrement;

            be.Label = limitLineDataGridView.Columns[ColIndex].HeaderText;
			msender.ParamLabel = limitLineDataGridView.Columns[ColIndex].HeaderText;
			
			be.Controller = msender;
        }

		/// <summary>
		/// Parses cell text into a base-unit double. Empty text gives 0, and the first token is the
		/// number. When a second token exists, the selector for the terminator type decodes it into
		/// a prefix, and ConvertToMKSUnitRtnDec converts the number with that prefix. Text with one
		/// token, or a type not listed here, returns the number unchanged; for example "5" gives 5.
		/// </summary>
		private double ConvertToBaseUnits(string strVal, AC_MiddleTierPublic.Utilities.Terminator.TerminatorType terminatorType)
		{
			if (strVal == string.Empty)
				return 0;

			decimal DecimalVal = 0;

            ValueWTerm = strVal.Split(splitter);
			if (ValueWTerm.Length>0)
				DecimalVal = Convert.ToDecimal(ValueWTerm[0]);

            // With three tokens the third is used as the terminator text, so the middle token is
            // ignored.
            if (ValueWTerm.Length > 2)
            {
                //There seems to be an extra value in the cell
                ValueWTerm[1] = ValueWTerm[2];
            }

			if (ValueWTerm.Length > 1) 
			{
				switch(terminatorType)
				{
					case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Frequency:
                        DecimalVal = AC_MiddleTierPublic.Utilities.UnitConversion.ConvertToMKSUnitRtnDec(
                            freqTermSel.decodeTerminator(ValueWTerm[1]), 
                            DecimalVal, AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Frequency);
						break;
					case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Distance:
                        DecimalVal = AC_MiddleTierPublic.Utilities.UnitConversion.ConvertToMKSUnitRtnDec(
                            distanceTermSel.decodeTerminator(ValueWTerm[1]),
                            DecimalVal, AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Distance);
						break;
					case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Time:
                        DecimalVal = AC_MiddleTierPublic.Utilities.UnitConversion.ConvertToMKSUnitRtnDec(
							timeTermSel.decodeTerminator(ValueWTerm[1]), 
							DecimalVal, AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Time);
						break;
					case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.AbsolutePower:
                        DecimalVal = AC_MiddleTierPublic.Utilities.UnitConversion.ConvertToMKSUnitRtnDec(
							absolutePowerTermSel.decodeTerminator(ValueWTerm[1]), 
							DecimalVal, AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.AbsolutePower);
						break;
					case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.RelativePower:
                        DecimalVal = AC_MiddleTierPublic.Utilities.UnitConversion.ConvertToMKSUnitRtnDec(
							powerTermSel.decodeTerminator(ValueWTerm[1]), 
							DecimalVal, AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.RelativePower);
						break;
					case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Degrees:
                        DecimalVal = AC_MiddleTierPublic.Utilities.UnitConversion.ConvertToMKSUnitRtnDec(
							angleTermSel.decodeTerminator(ValueWTerm[1]), 
							DecimalVal, AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Degrees);
						break;
					case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Ohms:
                        DecimalVal = AC_MiddleTierPublic.Utilities.UnitConversion.ConvertToMKSUnitRtnDec(
							ohmTermSel.decodeTerminator(ValueWTerm[1]), 
							DecimalVal, AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Ohms);
						break;
                    case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Henry:
                        DecimalVal = AC_MiddleTierPublic.Utilities.UnitConversion.ConvertToMKSUnitRtnDec(
                            henryTermSel.decodeTerminator(ValueWTerm[1]),
                            DecimalVal, AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Henry);
                        break;
                    case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Farad:
                        DecimalVal = AC_MiddleTierPublic.Utilities.UnitConversion.ConvertToMKSUnitRtnDec(
                            faradTermSel.decodeTerminator(ValueWTerm[1]),
                            DecimalVal, AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Farad);
                        break;
					case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Linear:
                        DecimalVal = AC_MiddleTierPublic.Utilities.UnitConversion.ConvertToMKSUnitRtnDec(
							unitlessTermSel.decodeTerminator(ValueWTerm[1]), 
							DecimalVal, AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Linear);
						break;
				}
			}
			return Convert.ToDouble(DecimalVal);
		}

        /// <summary>
        /// Converts a base-unit value into display text: the number scaled by ConvertToCurrentUnit,
        /// a space, the prefix text chosen by that conversion, then unit text. The unit text is
        /// looked up from msender's current terminator type, not from the terminatorType argument.
        /// </summary>
        private string ConvertToCurrentUnits(double dValueinBaseUnits, AC_MiddleTierPublic.Utilities.Terminator.TerminatorType terminatorType)
        {
            decimal DecimalVal = 0;
            string newValue = dValueinBaseUnits.ToString();
            AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix myTerPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NONE;
            DecimalVal = AC_MiddleTierPublic.Utilities.UnitConversion.ConvertToCurrentUnit(Convert.ToDecimal(dValueinBaseUnits), terminatorType, out myTerPrefix);
            newValue = Convert.ToDouble(DecimalVal).ToString() + " " + AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefixString[(int)myTerPrefix] + 
                AC_MiddleTierPublic.Utilities.Terminator.TerminatorTypeString[(int)msender.TerminatorType];
            return newValue;
        }

        /// <summary>
        /// Loads msender from cell text and hands it to be again. With a second token, the prefix
        /// is decoded with the cached selector for msender's current terminator type. With a single
        /// token, the prefix is left alone, and a zero value restores the prefix msender had
        /// before. An unparsable number becomes 0 and is logged. A non-empty override sets
        /// ParamLabelVal.
        /// </summary>
        private void UpdateTextBox(string strValue, string strParamValOverride)
        {
            ValueWTerm = strValue.Split(splitter);
            if (ValueWTerm.Length > 1)
            {
                try
                {
                    msender.NumericVal = Convert.ToDecimal(ValueWTerm[0]);
                }
                catch (FormatException ex)
                {
                    msender.NumericVal = 0;
                    WriteErrorToEventLog("RippleLimitTable: " + ex.Message);   
                }
                msender.TerminatorPrefix = GetTerSelOnTerType(msender.TerminatorType).decodeTerminator(ValueWTerm[1]);
                if (strParamValOverride.Length > 0)
                    msender.ParamLabelVal = strParamValOverride;
                be.Controller = msender;
            }
            else if (ValueWTerm.Length == 1)
            {
                // The prefix is saved before the value changes, so a zero value, which has no
                // magnitude to choose a prefix from, keeps the previous one.
                AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix myTP = msender.TerminatorPrefix;
                try
                {
                    msender.NumericVal = Convert.ToDecimal(ValueWTerm[0]);
                }
                catch (FormatException ex)
                {
                    msender.NumericVal = 0;
                    WriteErrorToEventLog("RippleLimitTable: " + ex.Message);
                }
                if (strParamValOverride.Length > 0)
                    msender.ParamLabelVal = strParamValOverride;    
                if (msender.NumericVal == 0.0M)
                    msender.TerminatorPrefix = myTP;
                be.Controller = msender;
            }
        }

        /// <summary>
        /// Sets the start column's limits from the axis: in time axis they are symmetric, from
        /// -999.999 to 999.999; otherwise they run from 1 to 70000000000.
        /// </summary>
        private void ChangeMaxMinValues()
        {
            if (CurrentApp.TraceCollection.ActiveTrace.IsInTimeAxis)
            {
                x1Column.MaximumVal = 999999 / 1000.0M;
                x1Column.MinimumVal = x1Column.MaximumVal * -1.0M;
            }
            else
            {
                x1Column.MaximumVal = 70000000000;
                x1Column.MinimumVal = 1;
            }
        }
        #endregion
	}
}
