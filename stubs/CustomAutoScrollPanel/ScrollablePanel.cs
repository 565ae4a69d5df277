// Stand-in for the CustomAutoScrollPanel control library (outside code, not in the tree): a Panel
// whose scroll position, limits and bar visibility are exposed as the properties 007 sets.
using System.Windows.Forms;

namespace CustomAutoScrollPanel
{
    public class ScrollablePanel : Panel
    {
        public ScrollablePanel()
        {
            AutoScroll = true;
        }

        public int AutoScrollVPos
        {
            get { return VerticalScroll.Value; }
            set { AutoScrollPosition = new System.Drawing.Point(HorizontalScroll.Value, value); }
        }

        public int AutoScrollHPos
        {
            get { return HorizontalScroll.Value; }
            set { AutoScrollPosition = new System.Drawing.Point(value, VerticalScroll.Value); }
        }

        public bool EnableAutoScrollVertical
        {
            get { return VerticalScroll.Enabled; }
            set { VerticalScroll.Enabled = value; }
        }

        public bool EnableAutoScrollHorizontal
        {
            get { return HorizontalScroll.Enabled; }
            set { HorizontalScroll.Enabled = value; }
        }

        public bool VisibleAutoScrollVertical
        {
            get { return VerticalScroll.Visible; }
            set { VerticalScroll.Visible = value; }
        }

        public bool VisibleAutoScrollHorizontal
        {
            get { return HorizontalScroll.Visible; }
            set { HorizontalScroll.Visible = value; }
        }

        public int AutoScrollVerticalMaximum
        {
            get { return VerticalScroll.Maximum; }
            set { VerticalScroll.Maximum = value; }
        }

        public int AutoScrollVerticalMinimum
        {
            get { return VerticalScroll.Minimum; }
            set { VerticalScroll.Minimum = value; }
        }

        public int AutoScrollHorizontalMaximum
        {
            get { return HorizontalScroll.Maximum; }
            set { HorizontalScroll.Maximum = value; }
        }

        public int AutoScrollHorizontalMinimum
        {
            get { return HorizontalScroll.Minimum; }
            set { HorizontalScroll.Minimum = value; }
        }
    }
}
