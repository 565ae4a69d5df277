/*
 * Keeps a grid in step with the limit segments of the active trace's controller, in both
 * directions. SubscribeEvents binds to the current controller and fills the grid; segment-updated
 * events refill it, and an active-trace change rebinds. A cell edit writes one field into the
 * segment with the same index and sets SendCommit, while insertRow and deleteRow change the
 * controller and then refill. The doNotUpdateMT flag is the shared guard: it is set while the grid
 * is refilled or an edit or cell entry is pushed to the controller, so the echo from the other
 * side is dropped.
 */
using System;
using System.Windows.Forms;

using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents.Tables
{
    /// <summary>
    /// Limit line segments of the active trace (its LimitController): one row a segment with its
    /// state, test type, start and stop stimulus and start and stop response values. Edits go to
    /// the segment and are committed; the edit-limit menus add and remove rows (insertRow,
    /// deleteRow) at the selected row.
    /// </summary>
    public class LimitLineTable : BaseTableControl
    {
        private BaseDGV limitLineDataGridView;
        private DataGridViewCheckBoxColumn stateColumn;
        private DataGridViewComboBoxColumn typeColumn;
        private DataGridViewTextBoxColumn x1Column;
        private DataGridViewTextBoxColumn x2Column;
        private DataGridViewTextBoxColumn y1Column;
        private DataGridViewTextBoxColumn y2Column;
        /// <summary>
        /// Null until the first subscribe, which is why the unsubscribe branch checks it.
        /// </summary>
        private ILimitController limitController;
        /// <summary>
        /// True while the grid is filled from the controller, so the cell writes are not sent back.
        /// </summary>
        private bool doNotUpdateMT = false;

        public LimitLineTable()
        {
            InitializeComponent();
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                // The controller is fetched afresh on each subscribe. The unsubscribe branch
                // detaches from the controller stored here, so it must run before this field is
                // replaced.
                limitController = CurrentApp.TraceCollection.ActiveTrace.LimitController;
                updateLocalVariables();
                limitController.LimitSegmentUpdated += new EventHandler<ThreeParamEventArgs<ILimitSegment>>(LimitController_LimitSegmentUpdated);
                // Both the single-segment and the update-all events use one handler, a full
                // refill.
                limitController.LimitSegmentUpdateAllEvent += new EventHandler<ThreeParamEventArgs<ILimitSegment>>(LimitController_LimitSegmentUpdated);
                CurrentApp.TraceCollection.ActiveTraceChangeEvent += new EventHandler(TraceCollection_ActiveTraceChangeEvent);
            }
            else if (limitController != null)
            {
                limitController.LimitSegmentUpdated -= new EventHandler<ThreeParamEventArgs<ILimitSegment>>(LimitController_LimitSegmentUpdated);
                limitController.LimitSegmentUpdateAllEvent -= new EventHandler<ThreeParamEventArgs<ILimitSegment>>(LimitController_LimitSegmentUpdated);
                CurrentApp.TraceCollection.ActiveTraceChangeEvent -= new EventHandler(TraceCollection_ActiveTraceChangeEvent);
            }
        }

        private void TraceCollection_ActiveTraceChangeEvent(object sender, EventArgs e)
        {
            // The table follows the active trace's limit line.
            SubscribeEvents(false);
            SubscribeEvents(true);
        }

        private void LimitController_LimitSegmentUpdated(object sender, ThreeParamEventArgs<ILimitSegment> e)
        {
            // A cell's own edit already shows its value: refilling the grid under the edit made
            // the grid's next cell move run past the rows (Return after an entry threw).
            if (doNotUpdateMT)
                return;
            // An event raised on another thread has its refill queued to the control's thread.
            if (InvokeRequired)
                BeginInvoke(new MethodInvoker(updateLocalVariables));
            else
                updateLocalVariables();
        }

        /// <summary>
        /// Refills the grid from the controller's segments.
        /// </summary>
        private void updateLocalVariables()
        {
            doNotUpdateMT = true;
            try
            {
                limitLineDataGridView.Rows.Clear();
                ILimitCollection segments = limitController.LimitCollection;
                for (int i = 0; i < segments.Count; i++)
                {
                    ILimitSegment s = segments[i];
                    // The column order here must match the switch in CellValueChanged: 0 state, 1
                    // type, 2 and 3 stimulus, 4 and 5 response.
                    limitLineDataGridView.Rows.Add(s.IsOn, s.TestType.ToString(),
                        GetFreqValWithFreqBlankingCheck(s.X1), GetFreqValWithFreqBlankingCheck(s.X2),
                        s.Y1.ToString(), s.Y2.ToString());
                }
                // The active number is checked against the rows just added. For example, with 3
                // segments an active number of 3 or -1 leaves the current cell where the grid put
                // it. Setting CurrentCell raises CellEnter, which the guard keeps from writing the
                // number back.
                if (limitController.ActiveLimitSegmentNum >= 0 && limitController.ActiveLimitSegmentNum < limitLineDataGridView.Rows.Count)
                    limitLineDataGridView.CurrentCell = limitLineDataGridView.Rows[limitController.ActiveLimitSegmentNum].Cells[0];
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in updateLocalVariables of LimitLineTable.", ex);
            }
            finally
            {
                // The guard is cleared even when the refill throws. If it stayed set, every later
                // controller event and cell edit would be ignored.
                doNotUpdateMT = false;
            }
        }

        private int selectedRow
        {
            // With no current cell this gives Rows.Count, one past the last row. With 4 rows,
            // insertRow adds at 4, the end, and deleteRow clamps to Math.Min(4, 3) = 3, the last
            // row.
            get { return limitLineDataGridView.CurrentCell == null ? limitLineDataGridView.Rows.Count : limitLineDataGridView.CurrentCell.RowIndex; }
        }

        /// <summary>
        /// Adds a segment before the selected row (at the end when none is selected).
        /// </summary>
        public void insertRow()
        {
            try
            {
                limitController.AddLimitSegmentAt(selectedRow);
                SendCommit = true;
                updateLocalVariables();
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in insertRow of LimitLineTable.", ex);
            }
        }

        /// <summary>
        /// Removes the selected segment.
        /// </summary>
        public void deleteRow()
        {
            try
            {
                // An empty grid has nothing to delete, so no commit is sent.
                if (limitLineDataGridView.Rows.Count == 0)
                    return;
                int row = Math.Min(selectedRow, limitLineDataGridView.Rows.Count - 1);
                limitController.DeleteLimitSegmentAt(row);
                SendCommit = true;
                updateLocalVariables();
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in deleteRow of LimitLineTable.", ex);
            }
        }

        private void limitLineDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // A row index of -1 is the header row, which has no segment.
            if (doNotUpdateMT || e.RowIndex < 0)
                return;
            try
            {
                doNotUpdateMT = true;
                // The grid row index is used as the segment index. This holds because a refill
                // adds rows in collection order and users cannot add or delete grid rows
                // themselves.
                ILimitSegment s = limitController.LimitCollection[e.RowIndex];
                object value = limitLineDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                switch (e.ColumnIndex)
                {
                    case 0: s.IsOn = Convert.ToBoolean(value); break;
                    // The Type cell holds an enum name such as "Upper", which Enum.Parse maps back
                    // to LimitTestType.Upper. An unknown name throws and ends in the catch.
                    case 1: s.TestType = (MTEnum.LimitTestType)Enum.Parse(typeof(MTEnum.LimitTestType), Convert.ToString(value)); break;
                    case 2: s.X1 = Convert.ToDouble(value); break;
                    case 3: s.X2 = Convert.ToDouble(value); break;
                    // Responses are stored as float, while stimulus values are stored as double.
                    case 4: s.Y1 = Convert.ToSingle(value); break;
                    case 5: s.Y2 = Convert.ToSingle(value); break;
                }
                SendCommit = true;
            }
            catch (Exception ex)
            {
                // An entry that does not parse is shown again as the segment holds it.
                WriteErrorToEventLog("Exception caught in limitLineDataGridView_CellValueChanged of LimitLineTable.", ex);
                // The refill is queued, so it runs after the grid has finished handling this
                // cell's change instead of clearing the rows from inside it.
                BeginInvoke(new MethodInvoker(updateLocalVariables));
            }
            finally
            {
                doNotUpdateMT = false;
            }
        }

        private void limitLineDataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Check boxes and lists commit at once.
            if (limitLineDataGridView.CurrentCell is DataGridViewCheckBoxCell || limitLineDataGridView.CurrentCell is DataGridViewComboBoxCell)
                limitLineDataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void limitLineDataGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // The segment-updated event this raises must not refill the grid under the cell the
            // user just entered (the refill moved the current cell to the row's State column).
            if (!doNotUpdateMT && limitController != null && e.RowIndex >= 0)
            {
                doNotUpdateMT = true;
                // The try/finally clears the guard even if the setter throws.
                try { limitController.ActiveLimitSegmentNum = e.RowIndex; }
                finally { doNotUpdateMT = false; }
            }
        }

        /// <summary>
        /// The Type list holds enum names as strings, matching the TestType.ToString() of a refill
        /// and the Enum.Parse of an edit. Adding and deleting rows is off, so rows change only
        /// through insertRow and deleteRow and stay one-to-one with the segments.
        /// </summary>
        private void InitializeComponent()
        {
            limitLineDataGridView = new BaseDGV();
            stateColumn = new DataGridViewCheckBoxColumn();
            typeColumn = new DataGridViewComboBoxColumn();
            x1Column = new DataGridViewTextBoxColumn();
            x2Column = new DataGridViewTextBoxColumn();
            y1Column = new DataGridViewTextBoxColumn();
            y2Column = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(limitLineDataGridView)).BeginInit();
            SuspendLayout();

            stateColumn.HeaderText = "State";
            typeColumn.HeaderText = "Type";
            typeColumn.Items.AddRange(new object[] { MTEnum.LimitTestType.Upper.ToString(), MTEnum.LimitTestType.Lower.ToString() });
            x1Column.HeaderText = "Begin Stimulus";
            x2Column.HeaderText = "End Stimulus";
            y1Column.HeaderText = "Begin Response";
            y2Column.HeaderText = "End Response";
            limitLineDataGridView.AllowUserToAddRows = false;
            limitLineDataGridView.AllowUserToDeleteRows = false;
            limitLineDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            limitLineDataGridView.Columns.AddRange(new DataGridViewColumn[] { stateColumn, typeColumn, x1Column, x2Column, y1Column, y2Column });
            limitLineDataGridView.Dock = DockStyle.Fill;
            limitLineDataGridView.Name = "limitLineDataGridView";
            limitLineDataGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
            limitLineDataGridView.CellValueChanged += new DataGridViewCellEventHandler(limitLineDataGridView_CellValueChanged);
            limitLineDataGridView.CurrentCellDirtyStateChanged += new EventHandler(limitLineDataGridView_CurrentCellDirtyStateChanged);
            limitLineDataGridView.CellEnter += new DataGridViewCellEventHandler(limitLineDataGridView_CellEnter);

            Controls.Add(limitLineDataGridView);
            Name = "LimitLineTable";
            Size = new System.Drawing.Size(640, 200);
            ((System.ComponentModel.ISupportInitialize)(limitLineDataGridView)).EndInit();
            ResumeLayout(false);
        }
    }
}
