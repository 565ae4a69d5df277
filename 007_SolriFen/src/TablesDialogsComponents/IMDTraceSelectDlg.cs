/*
 * Keeps, for 16 traces, a response name in an array and a response setup in a dictionary keyed by
 * TraceEnum. The dialog shows one row per trace. resetResponsesToDefault fills both from the
 * active channel's IMD view and then redraws the list. Each time the dialog is shown, it rebuilds
 * the rows from the names and selects ActiveTraceNum. The dictionary stays empty until a reset.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using AC_MiddleTierPublic;
using SolriFen.TablesDialogsComponents.Dialogs;

namespace SolriFen.TablesDialogsComponents
{
    /// <summary>
    /// The IMD response of each trace as the IMD configuration dialog keeps it: its name
    /// (TraceNames) and its response setup (IMDResponseConfig), listed per trace with the active
    /// trace (ActiveTraceNum) selected. resetResponsesToDefault takes every trace's default
    /// response from the IMD view.
    /// </summary>
    public class IMDTraceSelectDlg : BaseDialogControl
    {
        /// <summary>
        /// The code reaches the traces as TRACE1 + 0 through TRACE1 + 15, so it relies on those
        /// enum values being consecutive.
        /// </summary>
        private const int numTraces = 16;

        private string[] traceNames = new string[numTraces];
        private Dictionary<MTEnum.TraceEnum, MTEnum.IMDResponseConfig> responseConfigs = new Dictionary<MTEnum.TraceEnum, MTEnum.IMDResponseConfig>();
        internal MTEnum.TraceEnum ActiveTraceNum;

        private ListView traceList;
        private ColumnHeader traceColumn;
        private ColumnHeader responseColumn;
        private Button closeButton;

        public IMDTraceSelectDlg()
        {
            // The names start empty, so rows shown before any reset have a blank response.
            for (int i = 0; i < numTraces; i++)
                traceNames[i] = string.Empty;
            InitializeComponent();
        }

        /// <summary>
        /// The response name of each trace, in TraceEnum order.
        /// </summary>
        public string[] TraceNames
        {
            // Returns the field itself, so names a caller writes here appear on the next
            // refreshList.
            get { return traceNames; }
        }

        /// <summary>
        /// The response setup of each trace.
        /// </summary>
        public Dictionary<MTEnum.TraceEnum, MTEnum.IMDResponseConfig> IMDResponseConfig
        {
            get { return responseConfigs; }
        }

        public void resetResponsesToDefault()
        {
            IIMDView view = Channels.ActiveChannel.CurrentApplication.IMDViewSetup;
            for (int i = 0; i < numTraces; i++)
            {
                // For example, i = 3 gives TRACE1 + 3, the fourth trace, and the row "Tr4".
                MTEnum.TraceEnum trace = MTEnum.TraceEnum.TRACE1 + i;
                MTEnum.IMDResponseConfig config = new MTEnum.IMDResponseConfig();
                bool isDisplay = false;
                view.ResponseSetups[trace].GetDefaultValue(trace, ref config, ref isDisplay);
                // Assigning through the indexer replaces an existing entry, so a repeated reset
                // never fails on duplicate keys.
                responseConfigs[trace] = config;
                // The row text comes from the same config that is stored.
                traceNames[i] = view.GetAppropriateResponseString(config);
            }
            refreshList();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible)
                refreshList();
        }

        private void refreshList()
        {
            traceList.Items.Clear();
            for (int i = 0; i < numTraces; i++)
                traceList.Items.Add(new ListViewItem(new string[] { "Tr" + (i + 1), traceNames[i] }));
            // For example, ActiveTraceNum = TRACE1 + 4 gives 4 and selects row "Tr5". A value
            // outside 0 to 15 leaves no row selected.
            int active = ActiveTraceNum - MTEnum.TraceEnum.TRACE1;
            if (active >= 0 && active < numTraces)
            {
                traceList.Items[active].Selected = true;
                traceList.EnsureVisible(active);
            }
        }

        private void InitializeComponent()
        {
            traceList = new ListView();
            traceColumn = new ColumnHeader();
            responseColumn = new ColumnHeader();
            closeButton = new Button();
            scrollablePanel.SuspendLayout();
            toolStripContainer.ContentPanel.SuspendLayout();
            toolStripContainer.SuspendLayout();
            SuspendLayout();

            traceColumn.Text = "Trace";
            traceColumn.Width = 60;
            responseColumn.Text = "Response";
            responseColumn.Width = 220;
            traceList.Columns.AddRange(new ColumnHeader[] { traceColumn, responseColumn });
            traceList.FullRowSelect = true;
            traceList.HideSelection = false;
            traceList.MultiSelect = false;
            traceList.View = View.Details;
            traceList.Location = new System.Drawing.Point(12, 12);
            traceList.Name = "traceList";
            traceList.Size = new System.Drawing.Size(300, 290);
            traceList.TabIndex = 0;

            closeButton.DialogResult = DialogResult.OK;
            closeButton.Location = new System.Drawing.Point(237, 312);
            closeButton.Name = "closeButton";
            closeButton.Size = new System.Drawing.Size(75, 23);
            closeButton.TabIndex = 1;
            closeButton.Text = "Close";
            closeButton.UseVisualStyleBackColor = true;

            scrollablePanel.Controls.Add(traceList);
            scrollablePanel.Controls.Add(closeButton);
            scrollablePanel.Size = new System.Drawing.Size(326, 347);
            toolStripContainer.ContentPanel.Size = new System.Drawing.Size(326, 347);
            toolStripContainer.Size = new System.Drawing.Size(326, 372);
            CancelButton = closeButton;
            ClientSize = new System.Drawing.Size(326, 372);
            Name = "IMDTraceSelectDlg";
            Text = "IMD Trace Responses";
            scrollablePanel.ResumeLayout(false);
            toolStripContainer.ContentPanel.ResumeLayout(false);
            toolStripContainer.ResumeLayout(false);
            toolStripContainer.PerformLayout();
            ResumeLayout(false);
        }
    }
}
