/*
 * Shows and edits the display colours of the set in use as one list of swatches: six element rows,
 * then one row per trace, then one row per memory trace. The update methods copy colours from the
 * colour config into the dialog's arrays, and refreshList paints those arrays onto the list rows
 * by position. Choosing a colour with changeButton_Click goes through writeColor, which sets the
 * normal or inverted property in the config (chosen by the invert flag) and the local copy.
 * Because rows are found by index, the row order built in InitializeComponent must match the
 * Element enum and the array layout.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using AC_MiddleTierPublic;
using AC_DisplayControl;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Display colour scheme: the colours of the set in use (normal or inverted, as the system's
    /// colour config says) for the background, graticule, limit lines, markers, gain compression
    /// indicator and each data and memory trace. A change is written to the colour config, which
    /// raises the change events MainForm hands back here (update*) to refresh the dialog's copy;
    /// applyColor loads a whole set and paints the display background, and its text in the marker
    /// colour.
    /// </summary>
    public class ColorSetupDlg : BaseDialogControl
    {
        /// <summary>
        /// Sets the length of both trace arrays and the number of rows in each of the two trace
        /// blocks of the list.
        /// </summary>
        private const int numTraces = (int)MTEnum.TraceEnum.TraceMax;

        /// <summary>
        /// The order of these values is the index into elementColors and the order of the first six
        /// list rows, so all three must stay in step.
        /// </summary>
        private enum Element { Background, GraticuleMain, GraticuleSub, LimitLine, Marker, GCIndicator }

        private readonly MTEnum.ValleNor valleNor;
        /// <summary>
        /// Decides whether writeColor writes the inverted or the normal property; applyColor and
        /// OnVisibleChanged set it.
        /// </summary>
        private bool invert = false;
        /// <summary>
        /// Holds six entries, one per Element value.
        /// </summary>
        private readonly Color[] elementColors = new Color[6];
        private readonly Color[] traceColors = new Color[numTraces];
        private readonly Color[] memTraceColors = new Color[numTraces];

        private ListView colorList;
        private ColumnHeader itemColumn;
        private ColumnHeader colorColumn;
        private Button changeButton;
        private Button resetButton;
        private Button closeButton;
        private ColorDialog colorDialog;

        public ColorSetupDlg(MTEnum.ValleNor valleNor)
        {
            this.valleNor = valleNor;
            InitializeComponent();
        }

        /// <summary>
        /// Reads SystemControl on every access, so this fails until SystemControl is set;
        /// OnVisibleChanged checks for null before using it.
        /// </summary>
        private ISystemColorConfig ColorConfig
        {
            get { return SystemControl.ColorConfig; }
        }

        #region called by MainForm on the colour config's events

        /// <summary>
        /// Loads every colour of the normal (false) or inverted (true) set into the dialog and
        /// paints the display background and text.
        /// </summary>
        public void applyColor(bool isInvert, VnaDisplayControl display)
        {
            invert = isInvert;
            updateBackGround(isInvert, display);
            updateGraticule(isInvert);
            updateLimitLine(isInvert);
            updateMarker(isInvert);
            // This must come after updateMarker, because it reads the marker colour that
            // updateMarker has just loaded.
            if (display != null)
                display.ForeColor = elementColors[(int)Element.Marker];
            updateGCIndicator(isInvert);
            for (int i = 0; i < numTraces; i++)
            {
                updateTrace(isInvert, i);
                updateMemTrace(isInvert, i);
            }
        }

        public void updateBackGround(bool isInvert, VnaDisplayControl display)
        {
            elementColors[(int)Element.Background] = isInvert ? ColorConfig.BackgroundInvert : ColorConfig.BackgroundNormal;
            if (display != null)
                display.BackgroundColor = elementColors[(int)Element.Background];
            refreshList();
        }

        public void updateGraticule(bool isInvert)
        {
            elementColors[(int)Element.GraticuleMain] = isInvert ? ColorConfig.GraticuleMainInvert : ColorConfig.GraticuleMainNormal;
            elementColors[(int)Element.GraticuleSub] = isInvert ? ColorConfig.GraticuleSubInvert : ColorConfig.GraticuleSubNormal;
            refreshList();
        }

        public void updateLimitLine(bool isInvert)
        {
            elementColors[(int)Element.LimitLine] = isInvert ? ColorConfig.LimitLineInvert : ColorConfig.LimitLineNormal;
            refreshList();
        }

        public void updateMarker(bool isInvert)
        {
            elementColors[(int)Element.Marker] = isInvert ? ColorConfig.MarkerInvert : ColorConfig.MarkerNormal;
            refreshList();
        }

        public void updateGCIndicator(bool isInvert)
        {
            elementColors[(int)Element.GCIndicator] = isInvert ? ColorConfig.GCIndicatorInvert : ColorConfig.GCIndicatorNormal;
            refreshList();
        }

        public void updateTrace(bool isInvert, int traceIndex)
        {
            // An index outside 0 to numTraces - 1 is ignored instead of throwing.
            if (traceIndex < 0 || traceIndex >= numTraces)
                return;
            ITraceColor c = ColorConfig.TraceColors[traceIndex];
            traceColors[traceIndex] = isInvert ? c.TraceInvert : c.TraceNormal;
            refreshList();
        }

        public void updateMemTrace(bool isInvert, int traceIndex)
        {
            if (traceIndex < 0 || traceIndex >= numTraces)
                return;
            ITraceColor c = ColorConfig.TraceColors[traceIndex];
            memTraceColors[traceIndex] = isInvert ? c.MemTraceInvert : c.MemTraceNormal;
            refreshList();
        }

        #endregion

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible && SystemControl != null)
            {
                // On each show, only the invert flag is read from the config; the rows are
                // repainted from the colours the dialog already holds.
                invert = ColorConfig.IsInvertColor;
                Text = invert ? "Color Setup (Inverted)" : "Color Setup (Normal)";
                refreshList();
            }
        }

        private void refreshList()
        {
            // When the list has no rows yet, there is nothing to paint, so the method returns.
            if (colorList.Items.Count == 0)
                return;
            for (int i = 0; i < elementColors.Length; i++)
                setSwatch(colorList.Items[i], elementColors[i]);
            for (int i = 0; i < numTraces; i++)
            {
                // The trace rows start just after the six element rows, and the memory rows follow
                // numTraces rows later: row 6 + numTraces + i shows memory trace i.
                setSwatch(colorList.Items[elementColors.Length + i], traceColors[i]);
                setSwatch(colorList.Items[elementColors.Length + numTraces + i], memTraceColors[i]);
            }
        }

        private static void setSwatch(ListViewItem item, Color color)
        {
            // Without this, the list view draws sub-items in the item's style and ignores the
            // swatch BackColor.
            item.UseItemStyleForSubItems = false;
            item.SubItems[1].BackColor = color;
            // Masking with 0xFFFFFF drops the alpha byte, so an opaque colour with red 0, green
            // 128 and blue 255 shows as "#0080FF". Known named colours show their name instead.
            item.SubItems[1].Text = color.IsNamedColor ? color.Name : ("#" + (color.ToArgb() & 0xFFFFFF).ToString("X6"));
        }

        /// <summary>
        /// Writes the chosen colour of the selected item to the colour config, in the set in use.
        /// </summary>
        private void writeColor(int index, Color color)
        {
            ISystemColorConfig cfg = ColorConfig;
            // The index follows the list layout: below 6 it is an element, below 6 + numTraces it
            // is a trace, and above that a memory trace. For example, index 6 + numTraces + 1
            // gives tr = 1, the second memory trace.
            if (index < elementColors.Length)
            {
                switch ((Element)index)
                {
                    case Element.Background:
                        if (invert) cfg.BackgroundInvert = color; else cfg.BackgroundNormal = color;
                        break;
                    case Element.GraticuleMain:
                        if (invert) cfg.GraticuleMainInvert = color; else cfg.GraticuleMainNormal = color;
                        break;
                    case Element.GraticuleSub:
                        if (invert) cfg.GraticuleSubInvert = color; else cfg.GraticuleSubNormal = color;
                        break;
                    case Element.LimitLine:
                        if (invert) cfg.LimitLineInvert = color; else cfg.LimitLineNormal = color;
                        break;
                    case Element.Marker:
                        if (invert) cfg.MarkerInvert = color; else cfg.MarkerNormal = color;
                        break;
                    case Element.GCIndicator:
                        if (invert) cfg.GCIndicatorInvert = color; else cfg.GCIndicatorNormal = color;
                        break;
                }
                // The local copy is set here as well, so the swatch changes even before any config
                // event calls the update methods.
                elementColors[index] = color;
            }
            else if (index < elementColors.Length + numTraces)
            {
                int tr = index - elementColors.Length;
                if (invert) cfg.TraceColors[tr].TraceInvert = color; else cfg.TraceColors[tr].TraceNormal = color;
                traceColors[tr] = color;
            }
            else
            {
                int tr = index - elementColors.Length - numTraces;
                if (invert) cfg.TraceColors[tr].MemTraceInvert = color; else cfg.TraceColors[tr].MemTraceNormal = color;
                memTraceColors[tr] = color;
            }
            refreshList();
        }

        private void changeButton_Click(object sender, EventArgs e)
        {
            if (colorList.SelectedIndices.Count == 0)
                return;
            // MultiSelect is off, so the first selected index is the only one.
            int index = colorList.SelectedIndices[0];
            // Opens the picker on the row's current swatch colour.
            colorDialog.Color = colorList.Items[index].SubItems[1].BackColor;
            if (colorDialog.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    writeColor(index, colorDialog.Color);
                }
                catch (Exception ex)
                {
                    // A failed write is logged and not rethrown; the row then keeps its previous
                    // colour only if the exception came before the local copy was set.
                    WriteErrorToEventLog("Exception caught in changeButton_Click of ColorSetupDlg.", ex);
                }
            }
        }

        private void resetButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The local arrays are not touched here; the rows change only when the update
                // methods are called with the new values.
                ColorConfig.ResetColorToDefault();
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in resetButton_Click of ColorSetupDlg.", ex);
            }
        }

        /// <summary>
        /// Builds the rows in the order refreshList and writeColor expect: the six element names in
        /// Element order, then Trace 1 to numTraces, then Memory Trace 1 to numTraces. The list's
        /// double-click shares changeButton_Click. Close returns OK and is also the CancelButton,
        /// so Escape closes the dialog too.
        /// </summary>
        private void InitializeComponent()
        {
            colorList = new ListView();
            itemColumn = new ColumnHeader();
            colorColumn = new ColumnHeader();
            changeButton = new Button();
            resetButton = new Button();
            closeButton = new Button();
            colorDialog = new ColorDialog();
            scrollablePanel.SuspendLayout();
            toolStripContainer.ContentPanel.SuspendLayout();
            toolStripContainer.SuspendLayout();
            SuspendLayout();

            itemColumn.Text = "Item";
            itemColumn.Width = 170;
            colorColumn.Text = "Color";
            colorColumn.Width = 110;
            colorList.Columns.AddRange(new ColumnHeader[] { itemColumn, colorColumn });
            colorList.FullRowSelect = true;
            colorList.HideSelection = false;
            colorList.MultiSelect = false;
            colorList.View = View.Details;
            colorList.Location = new Point(12, 12);
            colorList.Name = "colorList";
            colorList.Size = new Size(300, 300);
            colorList.TabIndex = 0;
            colorList.DoubleClick += new EventHandler(changeButton_Click);
            string[] elements = { "Background", "Graticule (Main)", "Graticule (Sub)", "Limit Line", "Marker", "Gain Compression Indicator" };
            foreach (string s in elements)
                colorList.Items.Add(new ListViewItem(new string[] { s, string.Empty }));
            for (int i = 0; i < numTraces; i++)
                colorList.Items.Add(new ListViewItem(new string[] { "Trace " + (i + 1), string.Empty }));
            for (int i = 0; i < numTraces; i++)
                colorList.Items.Add(new ListViewItem(new string[] { "Memory Trace " + (i + 1), string.Empty }));

            changeButton.Location = new Point(12, 322);
            changeButton.Name = "changeButton";
            changeButton.Size = new Size(90, 23);
            changeButton.TabIndex = 1;
            changeButton.Text = "Change...";
            changeButton.UseVisualStyleBackColor = true;
            changeButton.Click += new EventHandler(changeButton_Click);

            resetButton.Location = new Point(117, 322);
            resetButton.Name = "resetButton";
            resetButton.Size = new Size(90, 23);
            resetButton.TabIndex = 2;
            resetButton.Text = "Reset Colors";
            resetButton.UseVisualStyleBackColor = true;
            resetButton.Click += new EventHandler(resetButton_Click);

            closeButton.DialogResult = DialogResult.OK;
            closeButton.Location = new Point(222, 322);
            closeButton.Name = "closeButton";
            closeButton.Size = new Size(90, 23);
            closeButton.TabIndex = 3;
            closeButton.Text = "Close";
            closeButton.UseVisualStyleBackColor = true;

            colorDialog.FullOpen = true;

            scrollablePanel.Controls.Add(colorList);
            scrollablePanel.Controls.Add(changeButton);
            scrollablePanel.Controls.Add(resetButton);
            scrollablePanel.Controls.Add(closeButton);
            scrollablePanel.Size = new Size(326, 357);
            toolStripContainer.ContentPanel.Size = new Size(326, 357);
            toolStripContainer.Size = new Size(326, 382);
            CancelButton = closeButton;
            ClientSize = new Size(326, 382);
            Name = "ColorSetupDlg";
            Text = "Color Setup";
            scrollablePanel.ResumeLayout(false);
            toolStripContainer.ContentPanel.ResumeLayout(false);
            toolStripContainer.ResumeLayout(false);
            toolStripContainer.PerformLayout();
            ResumeLayout(false);
        }
    }
}
