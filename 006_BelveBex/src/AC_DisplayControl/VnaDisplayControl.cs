using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using AC_MiddleTierPublic;

namespace AC_DisplayControl
{
    /// <summary>Tells which channel became the active one.</summary>
    public class ChannelEvent : EventArgs
    {
        public MTEnum.ChannelEnum channelId;
        public ChannelEvent(MTEnum.ChannelEnum channelId) { this.channelId = channelId; }
    }

    /// <summary>The display channels Ch1 to Ch16 of one display control and which one is active.</summary>
    public class DisplayChannelCollection : IEnumerable<ChannelControl>
    {
        private readonly List<ChannelControl> channels = new List<ChannelControl>();
        private MTEnum.ChannelEnum activeChannel = MTEnum.ChannelEnum.Ch1;

        internal DisplayChannelCollection()
        {
            for (MTEnum.ChannelEnum ch = MTEnum.ChannelEnum.Ch1; ch <= MTEnum.ChannelEnum.Ch16; ch++)
            {
                ChannelControl channel = new ChannelControl(ch);
                channel.Clicked = c => SetActiveChannel(c.ChannelId);
                channels.Add(channel);
            }
            channels[0].Active = true;
        }

        /// <summary>Raised with a <see cref="ChannelEvent"/> when another channel becomes the active one.</summary>
        public event EventHandler OnActive;

        public int Count { get { return channels.Count; } }

        public IChannel this[MTEnum.ChannelEnum channelId] { get { return channels[(int)channelId]; } }

        public void SetActiveChannel(MTEnum.ChannelEnum channelId)
        {
            if ((int)channelId < 0 || (int)channelId >= channels.Count)
                throw new ArgumentOutOfRangeException("channelId", channelId, "There is no display channel for this channel.");
            if (channelId == activeChannel) return;
            channels[(int)activeChannel].Active = false;
            activeChannel = channelId;
            channels[(int)activeChannel].Active = true;
            OnActive?.Invoke(this, new ChannelEvent(channelId));
        }

        public IChannel GetActiveChannel() { return channels[(int)activeChannel]; }

        public IEnumerator<ChannelControl> GetEnumerator() { return channels.GetEnumerator(); }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>
    /// The main window's display: it holds the display channels and lays them out in panes by the
    /// channel layout (R2C2 is two rows of two, R2C2C1 a row of two over a single pane, C2R1R2 a
    /// single pane beside a column of two, ...), or shows the active channel alone while a channel
    /// is maximized. Each channel lays out its own traces the same way by its sub-channel layout.
    /// </summary>
    public class VnaDisplayControl : UserControl, IVNASystemController
    {
        private readonly DisplayChannelCollection channelCollection = new DisplayChannelCollection();
        private MTEnum.ChannelSubChannelLayoutEnum channelLayout = MTEnum.ChannelSubChannelLayoutEnum.R1C1;
        private Font channelInfoFont;

        public VnaDisplayControl()
        {
            BackColor = Color.Black;
            ForeColor = Color.White;
            SetParent();
        }

        /// <summary>Raised when a maximized channel goes back to the channel layout.</summary>
        public event EventHandler OnLayoutRestored;

        public DisplayChannelCollection ChannelCollection { get { return channelCollection; } }

        public MTEnum.ChannelSubChannelLayoutEnum ChannelLayout
        {
            get { return channelLayout; }
            set { channelLayout = value; LayoutChannels(); }
        }

        public bool IsChannelMaxMode { get; private set; }

        /// <summary>The channel that was maximized last.</summary>
        public MTEnum.ChannelEnum LastMaxChannel { get; private set; }

        /// <summary>
        /// The panes of a layout inside area, in channel (or trace) order: "R{rows}" followed by
        /// one column count for every row (or one for all rows), or "C{columns}" followed by one row
        /// count for every column (or one for all); a "Trace" suffix is ignored. Any other layout is
        /// a single pane.
        /// </summary>
        public static Rectangle[] PaneRectangles(MTEnum.ChannelSubChannelLayoutEnum layout, Rectangle area)
        {
            // A value can have several names (R1C1 is also Min, R4C4 also Max): the first name that
            // describes panes is used.
            Match m = Enum.GetNames(typeof(MTEnum.ChannelSubChannelLayoutEnum))
                .Where(n => (MTEnum.ChannelSubChannelLayoutEnum)Enum.Parse(typeof(MTEnum.ChannelSubChannelLayoutEnum), n) == layout)
                .Select(n => Regex.Match(n, @"^([RC])(\d)((?:[RC]\d)+?)(?:Trace)?$"))
                .FirstOrDefault(x => x.Success);
            if (m == null)
                return new[] { area };
            bool byRows = m.Groups[1].Value == "R";
            int lines = int.Parse(m.Groups[2].Value);
            int[] counts = Regex.Matches(m.Groups[3].Value, @"\d").Cast<Match>().Select(c => int.Parse(c.Value)).ToArray();
            if (counts.Length == 1)
                counts = Enumerable.Repeat(counts[0], lines).ToArray();
            if (counts.Length != lines)
                return new[] { area };
            List<Rectangle> panes = new List<Rectangle>();
            int across = byRows ? area.Height : area.Width, along = byRows ? area.Width : area.Height;
            for (int i = 0; i < lines; i++)
            {
                int a0 = across * i / lines, a1 = across * (i + 1) / lines;
                for (int j = 0; j < counts[i]; j++)
                {
                    int b0 = along * j / counts[i], b1 = along * (j + 1) / counts[i];
                    panes.Add(byRows ? new Rectangle(area.X + b0, area.Y + a0, b1 - b0, a1 - a0)
                                     : new Rectangle(area.X + a0, area.Y + b0, a1 - a0, b1 - b0));
                }
            }
            return panes.ToArray();
        }

        /// <summary>Shows the channels of the layout in their panes (or the maximized channel alone) and hides the rest.</summary>
        private void LayoutChannels()
        {
            Rectangle[] panes = PaneRectangles(channelLayout, ClientRectangle);
            foreach (ChannelControl channel in channelCollection)
            {
                int i = (int)channel.ChannelId;
                if (IsChannelMaxMode)
                {
                    channel.Visible = channel.ChannelId == LastMaxChannel;
                    channel.Bounds = ClientRectangle;
                }
                else
                {
                    channel.Visible = i < panes.Length;
                    if (channel.Visible)
                        channel.Bounds = panes[i];
                }
                channel.Invalidate();
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutChannels();
        }

        /// <summary>Puts the display channels in this control.</summary>
        public void SetParent()
        {
            foreach (ChannelControl channel in channelCollection)
                if (channel.Parent != this)
                    Controls.Add(channel);
            LayoutChannels();
        }

        /// <summary>Takes the display channels out of this control.</summary>
        public void UnSetParent()
        {
            foreach (ChannelControl channel in channelCollection)
                Controls.Remove(channel);
        }

        #region IVNASystemController

        /// <summary>A maximized display follows the active channel.</summary>
        public void OnActiveChannelChanged(IChannel channel)
        {
            channelCollection.SetActiveChannel(channel.ChannelId);
            if (IsChannelMaxMode)
            {
                LastMaxChannel = channel.ChannelId;
                LayoutChannels();
            }
        }

        /// <summary>The Max button: maximizes the active channel, or restores the layout.</summary>
        public void ChannelMax()
        {
            if (IsChannelMaxMode) ChannelNormalize(); else ChannelMaximize();
        }

        public void ChannelMaximize()
        {
            LastMaxChannel = channelCollection.GetActiveChannel().ChannelId;
            IsChannelMaxMode = true;
            LayoutChannels();
        }

        public void ChannelNormalize()
        {
            if (!IsChannelMaxMode) return;
            IsChannelMaxMode = false;
            LayoutChannels();
            OnLayoutRestored?.Invoke(this, EventArgs.Empty);
        }

        public bool ChannelIsMax() { return IsChannelMaxMode; }

        public Color BackgroundColor
        {
            get { return BackColor; }
            set
            {
                BackColor = value;
                foreach (ChannelControl channel in channelCollection)
                    channel.BackColor = value;
            }
        }

        public Font ChannelInfoFont
        {
            get { return channelInfoFont ?? Font; }
            set
            {
                channelInfoFont = value;
                foreach (ChannelControl channel in channelCollection)
                    channel.Font = value;
            }
        }

        public Font TraceInfoFont { get; set; }
        public Font MarkerReadoutFont { get; set; }
        public Font MarkerTableFont { get; set; }
        public Font LimitTestResultFont { get; set; }
        public Font TraceScaleFont { get; set; }
        public Font GraticuleMainFont { get; set; }

        #endregion
    }
}
