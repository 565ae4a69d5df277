using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic;

namespace AC_DisplayControl
{
    /// <summary>
    /// The marker table under the display: one line for every marker that is on, on every
    /// displayed trace of every displayed channel, in channel, trace and marker order. Each line is
    /// the marker's table readout (channel and trace, parameter, stimulus and response values) as
    /// the middle tier's marker computes it from the trace data. While the table is visible it is
    /// refreshed twice a second, so the values follow the sweeps.
    /// </summary>
    public class MarkerTable : UserControl
    {
        private readonly ListBox lines = new ListBox();
        private readonly Timer refreshTimer = new Timer();
        private IChannelCollection channelCollection;
        private IMarkerController mkrTable;

        public MarkerTable()
        {
            lines.Dock = DockStyle.Fill;
            lines.BorderStyle = BorderStyle.None;
            lines.BackColor = Color.Black;
            lines.ForeColor = Color.White;
            lines.IntegralHeight = false;
            lines.SelectionMode = SelectionMode.None;
            Controls.Add(lines);
            refreshTimer.Interval = 500;
            refreshTimer.Tick += (sender, e) => UpdateTable();
        }

        /// <summary>The channels whose markers are listed.</summary>
        public IChannelCollection ChannelCollection
        {
            get { return channelCollection; }
            set { channelCollection = value; UpdateTable(); }
        }

        /// <summary>The middle tier's markers, per channel and trace.</summary>
        public IMarkerController MkrTable
        {
            get { return mkrTable; }
            set { mkrTable = value; UpdateTable(); }
        }

        /// <summary>The table lines for the markers that are on now.</summary>
        public static List<string> ReadoutLines(IChannelCollection channels, IMarkerController markers)
        {
            List<string> result = new List<string>();
            if (channels == null || markers == null)
                return result;
            foreach (AC_MiddleTierPublic.IChannel channel in channels)
            {
                if (!channel.IsDisplay)
                    continue;
                IChanMarker channelMarkers = markers[channel.ChannelNumber];
                foreach (AC_MiddleTierPublic.ITrace trace in channel.CurrentApplication.TraceCollection)
                {
                    if (!trace.IsDisplay)
                        continue;
                    foreach (IMarker marker in channelMarkers[trace.TraceNum])
                    {
                        if (marker.IsOn)
                            result.Add(marker.MarkerDisplayInfo.TableReadoutString);
                    }
                }
            }
            return result;
        }

        /// <summary>Rebuilds the lines from the current markers.</summary>
        public void UpdateTable()
        {
            List<string> current = ReadoutLines(channelCollection, mkrTable);
            lines.BeginUpdate();
            lines.Items.Clear();
            lines.Items.AddRange(current.ToArray());
            lines.EndUpdate();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            refreshTimer.Enabled = Visible;
            if (Visible)
                UpdateTable();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            lines.Font = Font;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                refreshTimer.Dispose();
            base.Dispose(disposing);
        }
    }
}
