using System;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic;

namespace AC_DisplayControl
{
    /// <summary>
    /// The annotation strip above a sub-channel's data pane: one <see cref="TraceAnnotations"/>
    /// line for each trace the sub-channel shows, in trace order. It holds a line for every trace
    /// a channel can have and shows NumberOfTraces of them, one line height each (one line when
    /// empty).
    /// </summary>
    internal class TraceInfoController : UserControl
    {
        internal const int LineHeight = 15;
        private int numberOfTraces;

        public TraceInfoController()
        {
            for (MTEnum.TraceEnum trace = MTEnum.TraceEnum.Tr1; trace <= MTEnum.TraceEnum.Tr16; trace++)
            {
                TraceAnnotations line = new TraceAnnotations();
                line.Visible = false;
                line.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                line.Bounds = new Rectangle(0, (int)trace * LineHeight, Width, LineHeight);
                line.Click += (sender, e) => TraceAnnotationClick?.Invoke(sender, e);
                line.DoubleClick += (sender, e) => TraceAnnotationDoubleClick?.Invoke(sender, e);
                Controls.Add(line);
            }
            Click += (sender, e) => TraceControllerClick?.Invoke(this, e);
        }

        /// <summary>Raised with the clicked <see cref="TraceAnnotations"/> as sender.</summary>
        public event EventHandler TraceAnnotationClick;
        public event EventHandler TraceAnnotationDoubleClick;
        /// <summary>Raised when the strip is clicked outside its lines.</summary>
        public event EventHandler TraceControllerClick;

        public int NumberOfTraces
        {
            get { return numberOfTraces; }
            set
            {
                numberOfTraces = Math.Max(0, Math.Min(Controls.Count, value));
                for (int i = 0; i < Controls.Count; i++)
                    Controls[i].Visible = i < numberOfTraces;
                Height = LineHeight * Math.Max(1, numberOfTraces);
            }
        }
    }

    /// <summary>One trace's annotation line: its name and information text in the trace's colour.</summary>
    internal class TraceAnnotations : Control
    {
        private Trace clientTrace;

        public TraceAnnotations()
        {
            DoubleBuffered = true;
        }

        public Trace ClientTrace
        {
            get { return clientTrace; }
            set { clientTrace = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (clientTrace == null)
                return;
            string name = string.IsNullOrEmpty(clientTrace.TraceName) ? clientTrace.TraceId.ToString() : clientTrace.TraceName;
            TextRenderer.DrawText(e.Graphics, name + ": " + clientTrace.TraceInfoString, Font, ClientRectangle,
                clientTrace.Color, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }
}
