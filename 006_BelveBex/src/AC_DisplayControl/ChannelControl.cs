using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Sweep;

namespace AC_DisplayControl
{
    /// <summary>
    /// The texts of a channel's status line, set by the GUI's display control.
    /// </summary>
    public class ChannelInfoType
    {
        private string applicationType = "", startCenter = "", stopSpan = "", ifBw = "", additionalProcessing = "", operationMode = "", calOnOff = "";

        /// <summary>Raised when a text changes, so the channel draws its status line again.</summary>
        public event EventHandler Changed;

        public string ApplicationType { get { return applicationType; } set { Set(ref applicationType, value); } }
        public string StartCenter { get { return startCenter; } set { Set(ref startCenter, value); } }
        public string StopSpan { get { return stopSpan; } set { Set(ref stopSpan, value); } }
        public string IfBw { get { return ifBw; } set { Set(ref ifBw, value); } }
        public string AdditionalProcessing { get { return additionalProcessing; } set { Set(ref additionalProcessing, value); } }
        public string OperationMode { get { return operationMode; } set { Set(ref operationMode, value); } }
        public string CalOnOff { get { return calOnOff; } set { Set(ref calOnOff, value); } }
        public Color CalOnOffBkgColor { get; set; } = Color.White;

        private void Set(ref string field, string value)
        {
            if (field != value)
            {
                field = value;
                Changed?.Invoke(this, EventArgs.Empty);
            }
        }

        public override string ToString()
        {
            return string.Join("   ", new[] { ApplicationType, StartCenter, IfBw, AdditionalProcessing, StopSpan, OperationMode, CalOnOff });
        }
    }

    /// <summary>
    /// The display side of one channel: its title and status line, its sweep's X axis, and its
    /// traces laid out in panes by the channel's sub-channel layout.
    /// </summary>
    public interface IChannel
    {
        event EventHandler OnToolStrip_Click;
        MTEnum.ChannelEnum ChannelId { get; set; }
        ChannelInfoType ChannelInfo { get; set; }
        string ChannelTitle { get; set; }
        string SwpTime { get; set; }
        bool IsChannelTitleOn { get; set; }
        MTEnum.ChannelSubChannelLayoutEnum ChannelLayout { get; set; }
        ITraceCollection TraceCollection { get; }
        MTEnum.TraceEnum LargestTraceNumber { get; set; }
        ushort NumberOfDivisions { get; set; }
        int NumPoint { get; set; }
        MTEnum.SweepTypeEnum SweepType { get; set; }
        MTEnum.SegSweepType SegSweepType { get; set; }
        /// <summary>Whether the sweep stays on one frequency.</summary>
        bool IsCwMode { get; set; }
        ILogFrequencySweep LogSweep { get; set; }
        List<double> FrequencyList { get; set; }
        List<int> FrequencyIndexes { get; set; }
        void InitSweepParameter(IFrequencySweep sweep);
        bool IsXAxisChanged { get; set; }
        object ChannelSynObject { get; set; }
        MTEnum.ApplicationEnum ApplicationType { get; set; }
        MTEnum.ValleNor ValleNor { get; set; }
        bool isTraceMax();
        void TraceMax();
        void SetTraceMax();
        void SetTraceNormal();
    }

    public class ChannelControl : Control, IChannel
    {
        private readonly DisplayTraceCollection traces;
        private MTEnum.TraceEnum largestTraceNumber = MTEnum.TraceEnum.Tr1;
        private bool traceMax;
        private bool active;
        private string painted = "";
        private readonly Timer refresh = new Timer { Interval = 250 };

        public ChannelControl(MTEnum.ChannelEnum channelId)
        {
            traces = new DisplayTraceCollection(1, this);
            ChannelId = channelId;
            ChannelInfo = new ChannelInfoType();
            ChannelLayout = MTEnum.ChannelSubChannelLayoutEnum.R1C1;
            DoubleBuffered = true;
            traces.OnActive += (sender, e) => Invalidate();
            // The renderer redraws the annotations each frame; here the GUI's trace controllers
            // change their texts and colours in place, so a shown channel repaints when the texts, colours, the title mode or
            // its trace layout differ from the ones it last drew whole.
            refresh.Tick += (sender, e) => { if (Visible && Annotations() != painted) Invalidate(); };
            refresh.Start();
        }

        private string Annotations()
        {
            var text = new System.Text.StringBuilder(ChannelInfo.ToString()).Append(IsChannelTitleOn).Append(ChannelTitle).Append(SwpTime).Append(ChannelLayout);
            for (int i = 0; i < traces.Count; i++)
                text.Append('|').Append(traces[i].TraceName).Append(' ').Append(traces[i].TraceInfoString).Append(traces[i].Color.ToArgb());
            return text.ToString();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                refresh.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>Raised when the channel's tool strip is clicked, for the GUI's menus.</summary>
#pragma warning disable 67
        public event EventHandler OnToolStrip_Click;
#pragma warning restore 67

        public MTEnum.ChannelEnum ChannelId { get; set; }
        private ChannelInfoType channelInfo;
        public ChannelInfoType ChannelInfo
        {
            get { return channelInfo; }
            set
            {
                channelInfo = value;
                // The middle tier's events set the texts on their own threads.
                channelInfo.Changed += (sender, e) => { if (IsHandleCreated) BeginInvoke((Action)Invalidate); };
            }
        }
        public string ChannelTitle { get; set; } = "";
        public string SwpTime { get; set; } = "";
        public bool IsChannelTitleOn { get; set; }
        public MTEnum.ChannelSubChannelLayoutEnum ChannelLayout { get; set; }
        public ITraceCollection TraceCollection { get { return traces; } }

        /// <summary>The last trace the channel shows; the trace collection holds Trace1 up to it.</summary>
        public MTEnum.TraceEnum LargestTraceNumber
        {
            get { return largestTraceNumber; }
            set
            {
                largestTraceNumber = value;
                traces.SetCount((int)value + 1);
            }
        }

        public ushort NumberOfDivisions { get; set; } = 10;
        public int NumPoint { get; set; }
        public MTEnum.SweepTypeEnum SweepType { get; set; }
        public MTEnum.SegSweepType SegSweepType { get; set; }
        public bool IsCwMode { get; set; }
        public ILogFrequencySweep LogSweep { get; set; }
        public List<double> FrequencyList { get; set; }
        public List<int> FrequencyIndexes { get; set; }

        /// <summary>Takes the X axis (the stimulus points) from the channel's frequency sweep.</summary>
        public void InitSweepParameter(IFrequencySweep sweep)
        {
            FrequencyList = new List<double>(sweep.FrequencyList);
            NumPoint = FrequencyList.Count;
            IsXAxisChanged = true;
        }

        public bool IsXAxisChanged { get; set; }
        public object ChannelSynObject { get; set; }
        public MTEnum.ApplicationEnum ApplicationType { get; set; }
        public MTEnum.ValleNor ValleNor { get; set; }

        /// <summary>Whether the active trace fills the channel instead of the sub-channel layout.</summary>
        public bool isTraceMax() { return traceMax; }
        /// <summary>The channel's Max button: toggles between the active trace alone and the layout.</summary>
        public void TraceMax() { traceMax = !traceMax; Invalidate(); }
        public void SetTraceMax() { traceMax = true; Invalidate(); }
        public void SetTraceNormal() { traceMax = false; Invalidate(); }

        internal bool Active
        {
            get { return active; }
            set { active = value; Invalidate(); }
        }

        /// <summary>The trace panes inside the channel, Trace1 first.</summary>
        public Rectangle[] TracePanes()
        {
            Rectangle area = ClientRectangle;
            if (traceMax)
                return new[] { area };
            return VnaDisplayControl.PaneRectangles(ChannelLayout, area);
        }

        /// <summary>Set by the channel collection: a click makes this channel the active one.</summary>
        internal Action<ChannelControl> Clicked;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Clicked?.Invoke(this);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // A partial repaint (another window uncovering part of the channel) leaves the
            // annotations as they were drawn before.
            if (e.ClipRectangle.Contains(ClientRectangle))
                painted = Annotations();
            Graphics g = e.Graphics;
            using (Pen border = new Pen(active ? Color.White : Color.Gray))
            {
                Rectangle[] panes = TracePanes();
                for (int i = 0; i < panes.Length; i++)
                {
                    Rectangle r = panes[i];
                    g.DrawRectangle(border, r.X, r.Y, r.Width - 1, r.Height - 1);
                    // A pane overlays every trace in turn (with more traces than panes, pane i
                    // holds i, i + panes, ...): one annotation line each, as a sub-channel's strip.
                    int line = 0;
                    for (int trace = i; trace < traces.Count; trace += panes.Length)
                    {
                        if (traceMax && trace != (int)traces.ActiveTraceNum)
                            continue;
                        ITrace t = traces[trace];
                        using (Brush b = new SolidBrush(t.Color.IsEmpty ? Color.Yellow : t.Color))
                            g.DrawString(t.TraceName + " " + t.TraceInfoString, Font, b, r.X + 2, r.Y + 2 + Font.Height * line++);
                    }
                }
            }
            string title = IsChannelTitleOn ? (ChannelTitle + " " + SwpTime).Trim() : "";
            using (Brush b = new SolidBrush(ForeColor))
            {
                if (title.Length > 0)
                    g.DrawString(title, Font, b, 2, Height / 2);
                g.DrawString(ChannelInfo.ToString(), Font, b, 2, Height - Font.Height - 2);
            }
        }
    }
}
