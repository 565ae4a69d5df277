/*
 * Shows the multiple source bands of the active channel's current application in a grid and writes
 * each cell edit straight back to its band object. SubscribeEvents fetches the control, fills the
 * grid and hooks the control's edit-mode and band-change events. Their handlers move to the UI
 * thread and then either switch the grid's read-only state or rebuild every row. The doNotUpdateMT
 * flag is set only during a rebuild, so CellValueChanged does not write rebuilt values back.
 * Ending an edit goes through updateMTVariable, which commits the pending cell, validates all
 * bands and only then calls DoneEditing.
 */
using System;
using System.Windows.Forms;

using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents.Tables
{
    /// <summary>
    /// Band table of the multiple source application (the current application's MultipleSource):
    /// one row a band with its start and stop frequency (GHz) and its internal and external
    /// module control bits. Rows are edited while the control is in edit mode (InEditMode,
    /// TableEditModeChangedEvent); updateMTVariable validates every band and ends the edit. The
    /// source equations of a band are edited in ModifySourceEquationDlg.
    /// </summary>
    public class MultiSouceTable : BaseTableControl
    {
        private BaseDGV multiSourceDataGridView;
        private DataGridViewTextBoxColumn bandColumn;
        private DataGridViewTextBoxColumn startColumn;
        private DataGridViewTextBoxColumn stopColumn;
        private DataGridViewCheckBoxColumn intModuleColumn;
        private DataGridViewCheckBoxColumn extModuleColumn;
        /// <summary>
        /// Cached control, set by SubscribeEvents or lazily by MsControl. The row rebuild and the
        /// cell handler read this field directly, not through MsControl, so they rely on
        /// subscription having run first.
        /// </summary>
        private IMultipleSourceControl msControl;
        /// <summary>
        /// True only while updateLocalVariables refills the grid; the finally block clears it even
        /// when the rebuild throws.
        /// </summary>
        private bool doNotUpdateMT = false;

        /// <summary>
        /// Raised with the control's edit mode when it changes.
        /// </summary>
        public event EventHandler<OneParamEventArg<bool>> TableEditModeChangedEvent;

        public MultiSouceTable()
        {
            InitializeComponent();
        }

        /// <summary>
        /// True while the bands are being edited.
        /// </summary>
        public bool InEditMode
        {
            get { return MsControl != null && MsControl.IsInEditMode; }
        }

        /// <summary>
        /// Looks the control up only while the cache is empty; while Channels is null it returns
        /// null, which makes InEditMode false.
        /// </summary>
        private IMultipleSourceControl MsControl
        {
            get
            {
                if (msControl == null && Channels != null)
                    msControl = Channels.ActiveChannel.CurrentApplication.MultipleSource;
                return msControl;
            }
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            if (subscribe)
            {
                // The base subscription runs first, then the cache is overwritten with
                // CurrentApp's control and the grid is filled before the handlers are hooked.
                base.SubscribeEvents(subscribe);
                msControl = CurrentApp.MultipleSource;
                updateLocalVariables();
                msControl.EditModeChangedEvent += new EventHandler<ThreeParamEventArgs<bool>>(msControl_EditModeChangedEvent);
                msControl.MultipleSrcBandChangedEvent += new EventHandler<ThreeParamEventArgs<MultipleSrcEventArgs>>(msControl_MultipleSrcBandChangedEvent);
            }
            else if (msControl != null)
            {
                // Removing a new delegate built on the same method detaches the handler added
                // above.
                msControl.EditModeChangedEvent -= new EventHandler<ThreeParamEventArgs<bool>>(msControl_EditModeChangedEvent);
                msControl.MultipleSrcBandChangedEvent -= new EventHandler<ThreeParamEventArgs<MultipleSrcEventArgs>>(msControl_MultipleSrcBandChangedEvent);
            }
        }

        private void msControl_EditModeChangedEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            // The flag is read before marshalling so the queued call only captures a bool;
            // BeginInvoke posts without blocking the raising thread.
            bool inEdit = e.ParamValue;
            if (InvokeRequired)
                BeginInvoke(new MethodInvoker(delegate { editModeChanged(inEdit); }));
            else
                editModeChanged(inEdit);
        }

        private void editModeChanged(bool inEdit)
        {
            multiSourceDataGridView.ReadOnly = !inEdit;
            // The band number column is locked again after each ReadOnly change so it never
            // becomes editable in edit mode.
            bandColumn.ReadOnly = true;
            // Copying the handler to a local first means an unsubscribe between the null check and
            // the call cannot leave a null to invoke.
            EventHandler<OneParamEventArg<bool>> handler = TableEditModeChangedEvent;
            if (handler != null)
                handler(this, new OneParamEventArg<bool>(inEdit));
        }

        private void msControl_MultipleSrcBandChangedEvent(object sender, ThreeParamEventArgs<MultipleSrcEventArgs> e)
        {
            if (InvokeRequired)
                BeginInvoke(new MethodInvoker(updateLocalVariables));
            else
                updateLocalVariables();
        }

        /// <summary>
        /// Clears the grid and adds one row per band in index order, so row i always stands for
        /// band i; CellValueChanged and ValidateAllBands depend on that. Frequencies are held in Hz
        /// and shown in GHz, so 2.5e9 Hz enters the conversion as 2.5. An exception is logged and
        /// can leave the grid only partly filled.
        /// </summary>
        private void updateLocalVariables()
        {
            doNotUpdateMT = true;
            try
            {
                multiSourceDataGridView.Rows.Clear();
                for (int i = 0; i < msControl.NumBands; i++)
                {
                    IMultipleSrcBand band = msControl[i];
                    multiSourceDataGridView.Rows.Add(band.BandNum.ToString(),
                        GetFreqValWithFreqBlankingCheck(band.StartFreq / 1e9), GetFreqValWithFreqBlankingCheck(band.StopFreq / 1e9),
                        band.IntModuleCtrlBitEn, band.ExtModuleCtrlBitEn);
                }
                multiSourceDataGridView.ReadOnly = !msControl.IsInEditMode;
                bandColumn.ReadOnly = true;
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in updateLocalVariables of MultiSouceTable.", ex);
            }
            finally
            {
                doNotUpdateMT = false;
            }
        }

        /// <summary>
        /// Checks every band with the control; the first failing band is reported and selected.
        /// </summary>
        public bool ValidateAllBands()
        {
            // ValidateBand fills the error through ref; the loop stops at the first failing band,
            // so only one message is shown.
            string error = string.Empty;
            for (int i = 0; i < MsControl.NumBands; i++)
            {
                if (!MsControl.ValidateBand(MsControl[i], ref error))
                {
                    // The grid can hold fewer rows than there are bands (for example after a
                    // failed rebuild), so a row is selected only if it exists; cell 1 is the start
                    // column.
                    if (i < multiSourceDataGridView.Rows.Count)
                        multiSourceDataGridView.CurrentCell = multiSourceDataGridView.Rows[i].Cells[1];
                    // Bands are reported 1-based: index 0 shows as "Band 1".
                    MessageBox.Show(this, "Band " + (i + 1) + ": " + error, "Multiple Source", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Ends the band edit when every band is valid; false keeps the control in edit mode.
        /// </summary>
        public bool updateMTVariable()
        {
            // Committing the cell being typed first lets its value reach the band through
            // CellValueChanged before validation runs.
            multiSourceDataGridView.EndEdit();
            if (!ValidateAllBands())
                return false;
            try
            {
                // SendCommit is set only after DoneEditing returns; if it throws, the result is
                // false and edit mode stays on.
                MsControl.DoneEditing();
                SendCommit = true;
                return true;
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in updateMTVariable of MultiSouceTable.", ex);
                return false;
            }
        }

        /// <summary>
        /// Row headers (RowIndex -1) and rebuilds are ignored. Column 1 sets the start and column 2
        /// the stop, each in GHz times 1e9 (3.2 becomes 3.2e9 Hz) while the band's other end is
        /// kept. Columns 3 and 4 set the module bits, and column 0 is read-only and falls through
        /// the switch. A failed conversion or setter is logged, and a rebuild is posted to put the
        /// band's real values back, not run inside the grid's own event.
        /// </summary>
        private void multiSourceDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (doNotUpdateMT || e.RowIndex < 0)
                return;
            try
            {
                IMultipleSrcBand band = msControl[e.RowIndex];
                object value = multiSourceDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                switch (e.ColumnIndex)
                {
                    case 1: band.SetStartStop(Convert.ToDouble(value) * 1e9, band.StopFreq); break;
                    case 2: band.SetStartStop(band.StartFreq, Convert.ToDouble(value) * 1e9); break;
                    case 3: band.IntModuleCtrlBitEn = Convert.ToBoolean(value); break;
                    case 4: band.ExtModuleCtrlBitEn = Convert.ToBoolean(value); break;
                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in multiSourceDataGridView_CellValueChanged of MultiSouceTable.", ex);
                BeginInvoke(new MethodInvoker(updateLocalVariables));
            }
        }

        private void multiSourceDataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // A checkbox cell raises CellValueChanged only once its edit is committed, so
            // committing on the dirty state applies a click at once.
            if (multiSourceDataGridView.CurrentCell is DataGridViewCheckBoxCell)
                multiSourceDataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// The column order fixes the indexes the CellValueChanged switch uses. With no added or
        /// deleted rows, the row count stays equal to the band count, and the grid starts read-only
        /// until edit mode is entered.
        /// </summary>
        private void InitializeComponent()
        {
            multiSourceDataGridView = new BaseDGV();
            bandColumn = new DataGridViewTextBoxColumn();
            startColumn = new DataGridViewTextBoxColumn();
            stopColumn = new DataGridViewTextBoxColumn();
            intModuleColumn = new DataGridViewCheckBoxColumn();
            extModuleColumn = new DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(multiSourceDataGridView)).BeginInit();
            SuspendLayout();

            bandColumn.HeaderText = "Band";
            bandColumn.ReadOnly = true;
            startColumn.HeaderText = "Start (GHz)";
            stopColumn.HeaderText = "Stop (GHz)";
            intModuleColumn.HeaderText = "Int. Module";
            extModuleColumn.HeaderText = "Ext. Module";
            multiSourceDataGridView.AllowUserToAddRows = false;
            multiSourceDataGridView.AllowUserToDeleteRows = false;
            multiSourceDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            multiSourceDataGridView.Columns.AddRange(new DataGridViewColumn[] { bandColumn, startColumn, stopColumn, intModuleColumn, extModuleColumn });
            multiSourceDataGridView.Dock = DockStyle.Fill;
            multiSourceDataGridView.Name = "multiSourceDataGridView";
            multiSourceDataGridView.ReadOnly = true;
            multiSourceDataGridView.CellValueChanged += new DataGridViewCellEventHandler(multiSourceDataGridView_CellValueChanged);
            multiSourceDataGridView.CurrentCellDirtyStateChanged += new EventHandler(multiSourceDataGridView_CurrentCellDirtyStateChanged);

            Controls.Add(multiSourceDataGridView);
            Name = "MultiSouceTable";
            Size = new System.Drawing.Size(597, 150);
            ((System.ComponentModel.ISupportInitialize)(multiSourceDataGridView)).EndInit();
            ResumeLayout(false);
        }
    }
}
