/*
 * Holds the display colours in a normal and an inverted scheme. Every setter stores a value and
 * raises its event only when the value really differs. Switching the scheme, or changing the limit
 * line or a trace colour, pushes the colour of the scheme in use to the system limit controller or
 * to the matching traces of every channel. TraceColor children report their changes to this class,
 * which re-applies the colour and raises the matching event. sysCtrl, the events and each
 * TraceColor's parent are not serialized, so a deserialized copy stores changes but applies and
 * reports nothing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The display colours, in the normal and the inverted (printing) scheme: background,
    /// graticule, limit lines, markers, gain compression indicator and each trace's data and
    /// memory colours. A change raises its event; the limit line colour of the scheme in use goes
    /// to the system's limit controller.
    /// </summary>
    [Serializable]
    internal class SystemColorConfig : ISystemColorConfig
    {
        /// <summary>
        /// Indexed modulo its length, so when there are more traces than colours the palette
        /// repeats: with 4 colours, trace 5 takes colour 1.
        /// </summary>
        private static readonly Color[] DefaultTraceColors = IntMTConstants.TraceColor;

        /// <summary>
        /// False at construction; ResetColorToDefault leaves it as it is.
        /// </summary>
        private bool isInvertColor;
        private Color backgroundNormal, backgroundInvert;
        private Color graticuleMainNormal, graticuleMainInvert;
        private Color graticuleSubNormal, graticuleSubInvert;
        private Color limitLineNormal, limitLineInvert;
        private Color markerNormal, markerInvert;
        private Color gcIndicatorNormal, gcIndicatorInvert;
        private ITraceColorCollection traceColors;
        private List<LimitLineColor> limitLineColors = new List<LimitLineColor>();
        [NonSerialized]
        private ISystemControl sysCtrl;

        /// <summary>
        /// The events are not serialized, so a deserialized copy starts with no subscribers.
        /// </summary>
        [field: NonSerialized] public event EventHandler<OneParamEventArg<bool>> IsInvertColorChangeEvent;
        [field: NonSerialized] public event EventHandler<OneParamEventArg<Color>> BackgroundNormalChangeEvent;
        [field: NonSerialized] public event EventHandler<OneParamEventArg<Color>> BackgroundInvertChangeEvent;
        [field: NonSerialized] public event EventHandler<TwoParamEventArgs<Color, Color>> GraticuleNormalChangeEvent;
        [field: NonSerialized] public event EventHandler<TwoParamEventArgs<Color, Color>> GraticuleInvertChangeEvent;
        [field: NonSerialized] public event EventHandler<OneParamEventArg<Color>> LimitLineNormalChangeEvent;
        [field: NonSerialized] public event EventHandler<OneParamEventArg<Color>> LimitLineInvertChangeEvent;
        [field: NonSerialized] public event EventHandler<OneParamEventArg<Color>> MarkerNormalChangeEvent;
        [field: NonSerialized] public event EventHandler<OneParamEventArg<Color>> MarkerInvertChangeEvent;
        [field: NonSerialized] public event EventHandler<OneParamEventArg<Color>> GCIndicatorNormalChangeEvent;
        [field: NonSerialized] public event EventHandler<OneParamEventArg<Color>> GCIndicatorInvertChangeEvent;
        [field: NonSerialized] public event EventHandler<TwoParamEventArgs<Color, int>> TraceNormalChangeEvent;
        [field: NonSerialized] public event EventHandler<TwoParamEventArgs<Color, int>> TraceInvertChangeEvent;
        [field: NonSerialized] public event EventHandler<TwoParamEventArgs<Color, int>> MemTraceNormalChangeEvent;
        [field: NonSerialized] public event EventHandler<TwoParamEventArgs<Color, int>> MemTraceInvertChangeEvent;

        /// <summary>
        /// sysCtrl may be null; the apply methods then do nothing.
        /// </summary>
        public SystemColorConfig(ISystemControl sysCtrl)
        {
            this.sysCtrl = sysCtrl;
            TraceColorCollection colors = new TraceColorCollection();
            // One TraceColor and one LimitLineColor per trace number, created in trace order, so
            // list position equals trace number.
            for (int i = 0; i < (int)MTEnum.TraceEnum.TraceMax; i++)
            {
                colors.Colors.Add(new TraceColor(this, i));
                limitLineColors.Add(new LimitLineColor(this, i));
            }
            traceColors = colors;
            // Runs after the collection exists, because ResetColorToDefault indexes traceColors.
            // Every field starts as Color.Empty, so each default counts as a change.
            SetDefaults();
        }

        /// <summary>
        /// Each trace's limit line colours.
        /// </summary>
        internal List<LimitLineColor> LimitLineColors
        {
            get { return limitLineColors; }
        }

        public IList<ILimitLineColor> LimitLineColorList
        {
            // Builds a new list on every call; the items are the same objects as in
            // LimitLineColors.
            get { return limitLineColors.ConvertAll(c => (ILimitLineColor)c); }
        }

        public bool IsInvertColor
        {
            get { return isInvertColor; }
            set
            {
                if (isInvertColor != value)
                {
                    // The limit line goes first, then every trace, then the event, so listeners
                    // see colours that already match the new scheme.
                    isInvertColor = value;
                    ApplyLimitLineColor();
                    for (int i = 0; i < (int)MTEnum.TraceEnum.TraceMax; i++)
                        ApplyTraceColor(i);
                    if (IsInvertColorChangeEvent != null)
                        IsInvertColorChangeEvent(this, new OneParamEventArg<bool>(value));
                }
            }
        }

        public Color BackgroundNormal
        {
            get { return backgroundNormal; }
            // Set returns true only for a changed value, so the event fires only then.
            set { if (Set(ref backgroundNormal, value) && BackgroundNormalChangeEvent != null) BackgroundNormalChangeEvent(this, new OneParamEventArg<Color>(value)); }
        }

        public Color BackgroundInvert
        {
            get { return backgroundInvert; }
            set { if (Set(ref backgroundInvert, value) && BackgroundInvertChangeEvent != null) BackgroundInvertChangeEvent(this, new OneParamEventArg<Color>(value)); }
        }

        public Color GraticuleMainNormal
        {
            get { return graticuleMainNormal; }
            // The main and sub graticule colours share one event, which always carries both.
            set { if (Set(ref graticuleMainNormal, value)) RaiseGraticuleNormal(); }
        }

        public Color GraticuleSubNormal
        {
            get { return graticuleSubNormal; }
            set { if (Set(ref graticuleSubNormal, value)) RaiseGraticuleNormal(); }
        }

        public Color GraticuleMainInvert
        {
            get { return graticuleMainInvert; }
            set { if (Set(ref graticuleMainInvert, value)) RaiseGraticuleInvert(); }
        }

        public Color GraticuleSubInvert
        {
            get { return graticuleSubInvert; }
            set { if (Set(ref graticuleSubInvert, value)) RaiseGraticuleInvert(); }
        }

        public Color LimitLineNormal
        {
            get { return limitLineNormal; }
            set
            {
                if (Set(ref limitLineNormal, value))
                {
                    // Pushes the colour of the scheme in use, so changing the inactive colour only
                    // sends the unchanged active one again.
                    ApplyLimitLineColor();
                    if (LimitLineNormalChangeEvent != null)
                        LimitLineNormalChangeEvent(this, new OneParamEventArg<Color>(value));
                }
            }
        }

        public Color LimitLineInvert
        {
            get { return limitLineInvert; }
            set
            {
                if (Set(ref limitLineInvert, value))
                {
                    ApplyLimitLineColor();
                    if (LimitLineInvertChangeEvent != null)
                        LimitLineInvertChangeEvent(this, new OneParamEventArg<Color>(value));
                }
            }
        }

        public Color MarkerNormal
        {
            get { return markerNormal; }
            set { if (Set(ref markerNormal, value) && MarkerNormalChangeEvent != null) MarkerNormalChangeEvent(this, new OneParamEventArg<Color>(value)); }
        }

        public Color MarkerInvert
        {
            get { return markerInvert; }
            set { if (Set(ref markerInvert, value) && MarkerInvertChangeEvent != null) MarkerInvertChangeEvent(this, new OneParamEventArg<Color>(value)); }
        }

        public Color GCIndicatorNormal
        {
            get { return gcIndicatorNormal; }
            set { if (Set(ref gcIndicatorNormal, value) && GCIndicatorNormalChangeEvent != null) GCIndicatorNormalChangeEvent(this, new OneParamEventArg<Color>(value)); }
        }

        public Color GCIndicatorInvert
        {
            get { return gcIndicatorInvert; }
            set { if (Set(ref gcIndicatorInvert, value) && GCIndicatorInvertChangeEvent != null) GCIndicatorInvertChangeEvent(this, new OneParamEventArg<Color>(value)); }
        }

        public ITraceColorCollection TraceColors
        {
            get { return traceColors; }
            // Replacing the collection does not re-apply any colour to the traces.
            set { traceColors = value; }
        }

        public void ResetColorToDefault()
        {
            BackgroundNormal = Color.Black;
            BackgroundInvert = Color.White;
            GraticuleMainNormal = Color.Gray;
            GraticuleSubNormal = Color.DimGray;
            GraticuleMainInvert = Color.DarkGray;
            GraticuleSubInvert = Color.LightGray;
            LimitLineNormal = Color.Red;
            LimitLineInvert = Color.Red;
            MarkerNormal = Color.White;
            MarkerInvert = Color.Black;
            GCIndicatorNormal = Color.Orange;
            GCIndicatorInvert = Color.DarkOrange;
            for (int i = 0; i < (int)MTEnum.TraceEnum.TraceMax; i++)
            {
                ITraceColor color = traceColors[i];
                // Assigning through TraceColor reports each change back here, so the traces take
                // the new colour. Example: with a palette colour of (255,0,0), TraceInvert becomes
                // (127,0,0) and MemTraceNormal (255,127,127).
                color.TraceNormal = DefaultTraceColors[i % DefaultTraceColors.Length];
                color.TraceInvert = Blend(DefaultTraceColors[i % DefaultTraceColors.Length], Color.Black);
                color.MemTraceNormal = Blend(DefaultTraceColors[i % DefaultTraceColors.Length], Color.White);
                color.MemTraceInvert = DefaultTraceColors[i % DefaultTraceColors.Length];
            }
        }

        internal void InitializeFromClone(ISystemColorConfig clone, ISystemLimitController limitController)
        {
            // Copies through the setters, so an event fires for every value that differs from the
            // clone.
            BackgroundNormal = clone.BackgroundNormal;
            BackgroundInvert = clone.BackgroundInvert;
            GraticuleMainNormal = clone.GraticuleMainNormal;
            GraticuleSubNormal = clone.GraticuleSubNormal;
            GraticuleMainInvert = clone.GraticuleMainInvert;
            GraticuleSubInvert = clone.GraticuleSubInvert;
            LimitLineNormal = clone.LimitLineNormal;
            LimitLineInvert = clone.LimitLineInvert;
            MarkerNormal = clone.MarkerNormal;
            MarkerInvert = clone.MarkerInvert;
            GCIndicatorNormal = clone.GCIndicatorNormal;
            GCIndicatorInvert = clone.GCIndicatorInvert;
            if (clone.TraceColors != null)
            {
                for (int i = 0; i < (int)MTEnum.TraceEnum.TraceMax; i++)
                {
                    ITraceColor src = clone.TraceColors[i];
                    // A clone entry of null leaves this trace's colours as they are.
                    if (src == null)
                        continue;
                    traceColors[i].TraceNormal = src.TraceNormal;
                    traceColors[i].TraceInvert = src.TraceInvert;
                    traceColors[i].MemTraceNormal = src.MemTraceNormal;
                    traceColors[i].MemTraceInvert = src.MemTraceInvert;
                }
            }
            // The scheme is copied last, so the switch applies the colours just copied. The limit
            // colour is then pushed to the given controller, which may be a different one from
            // sysCtrl's.
            IsInvertColor = clone.IsInvertColor;
            SystemLimitController sysLimit = limitController as SystemLimitController;
            if (sysLimit != null)
                sysLimit.LimitLineColor = isInvertColor ? limitLineInvert : limitLineNormal;
        }

        #region notices from the trace and limit line colours

        internal void InformParentTraceNormalChange(Color color, int traceNum)
        {
            // Only data trace colours are drawn on the traces; the memory changes below only raise
            // events.
            ApplyTraceColor(traceNum);
            if (TraceNormalChangeEvent != null)
                TraceNormalChangeEvent(this, new TwoParamEventArgs<Color, int>(color, traceNum));
        }

        internal void InformParentTraceInvertChange(Color color, int traceNum)
        {
            ApplyTraceColor(traceNum);
            if (TraceInvertChangeEvent != null)
                TraceInvertChangeEvent(this, new TwoParamEventArgs<Color, int>(color, traceNum));
        }

        internal void InformParentMemTraceNormalChange(Color color, int traceNum)
        {
            if (MemTraceNormalChangeEvent != null)
                MemTraceNormalChangeEvent(this, new TwoParamEventArgs<Color, int>(color, traceNum));
        }

        internal void InformParentMemTraceInvertChange(Color color, int traceNum)
        {
            if (MemTraceInvertChangeEvent != null)
                MemTraceInvertChangeEvent(this, new TwoParamEventArgs<Color, int>(color, traceNum));
        }

        /// <summary>
        /// A trace's limit line colour: the system's limit line colour follows it.
        /// </summary>
        internal void InformParentLimitLineNormalChange(Color color, int traceNum)
        {
            // Any trace's limit line change sets the single system-wide colour, so the most recent
            // report wins.
            LimitLineNormal = color;
        }

        internal void InformParentLimitLineInvertChange(Color color, int traceNum)
        {
            LimitLineInvert = color;
        }

        #endregion

        private void SetDefaults()
        {
            ResetColorToDefault();
        }

        private void RaiseGraticuleNormal()
        {
            if (GraticuleNormalChangeEvent != null)
                GraticuleNormalChangeEvent(this, new TwoParamEventArgs<Color, Color>(graticuleMainNormal, graticuleSubNormal));
        }

        private void RaiseGraticuleInvert()
        {
            if (GraticuleInvertChangeEvent != null)
                GraticuleInvertChangeEvent(this, new TwoParamEventArgs<Color, Color>(graticuleMainInvert, graticuleSubInvert));
        }

        /// <summary>
        /// The limit lines are drawn in the colour of the scheme in use.
        /// </summary>
        private void ApplyLimitLineColor()
        {
            // A controller of any other type is skipped.
            SystemLimitController sysLimit = sysCtrl != null ? sysCtrl.SystemLimitController as SystemLimitController : null;
            if (sysLimit != null)
                sysLimit.LimitLineColor = isInvertColor ? limitLineInvert : limitLineNormal;
        }

        /// <summary>
        /// A trace is drawn, and its annotation written, in its colour of the scheme in use: the
        /// trace of that number on every channel takes it (the display follows the trace's colour
        /// event).
        /// </summary>
        private void ApplyTraceColor(int traceNum)
        {
            // A trace number outside the collection gives null from the indexer and returns here.
            if (sysCtrl == null || sysCtrl.ChannelCollection == null || traceColors == null || traceColors[traceNum] == null)
                return;
            Color color = isInvertColor ? traceColors[traceNum].TraceInvert : traceColors[traceNum].TraceNormal;
            // Every application's traces on every channel are visited; each trace whose TraceNum
            // equals traceNum takes the colour.
            foreach (IChannel channel in sysCtrl.ChannelCollection)
                foreach (IApplication application in channel.ApplicationObjects.Values)
                    foreach (ITrace trace in application.TraceCollection)
                        if ((int)trace.TraceNum == traceNum)
                            trace.Color = color;
        }

        /// <summary>
        /// Half way between two colours (a trace colour darkened for the inverted scheme,
        /// lightened for its memory trace).
        /// </summary>
        private static Color Blend(Color a, Color b)
        {
            // Integer division truncates, so 255 blended with 0 gives 127. FromArgb with three
            // components gives full alpha; the inputs' alpha is ignored.
            return Color.FromArgb((a.R + b.R) / 2, (a.G + b.G) / 2, (a.B + b.B) / 2);
        }

        private static bool Set(ref Color field, Color value)
        {
            // Color equality also compares whether a colour is named, so Color.Red and an equal
            // FromArgb value count as a change.
            if (field == value)
                return false;
            field = value;
            return true;
        }
    }

    /// <summary>
    /// One trace's data and memory colours in both schemes; a change is reported to the colour
    /// configuration, which raises its event.
    /// </summary>
    [Serializable]
    internal class TraceColor : ITraceColor
    {
        /// <summary>
        /// All four start as Color.Empty, so the first assignment of any colour is reported as a
        /// change.
        /// </summary>
        private Color traceNormal, traceInvert, memTraceNormal, memTraceInvert;
        [NonSerialized]
        private SystemColorConfig parent;
        /// <summary>
        /// The trace number this entry belongs to; the parent uses it to find the traces to
        /// recolour.
        /// </summary>
        private int traceNum;

        public TraceColor(SystemColorConfig parent, int traceNum)
        {
            this.parent = parent;
            this.traceNum = traceNum;
        }

        public Color TraceNormal
        {
            get { return traceNormal; }
            // After deserialization the parent is null, so a change is stored but not reported.
            set { if (traceNormal != value) { traceNormal = value; if (parent != null) parent.InformParentTraceNormalChange(value, traceNum); } }
        }

        public Color TraceInvert
        {
            get { return traceInvert; }
            set { if (traceInvert != value) { traceInvert = value; if (parent != null) parent.InformParentTraceInvertChange(value, traceNum); } }
        }

        public Color MemTraceNormal
        {
            get { return memTraceNormal; }
            set { if (memTraceNormal != value) { memTraceNormal = value; if (parent != null) parent.InformParentMemTraceNormalChange(value, traceNum); } }
        }

        public Color MemTraceInvert
        {
            get { return memTraceInvert; }
            set { if (memTraceInvert != value) { memTraceInvert = value; if (parent != null) parent.InformParentMemTraceInvertChange(value, traceNum); } }
        }
    }

    /// <summary>
    /// The trace colours by trace (a TraceEnum or its number).
    /// </summary>
    [Serializable]
    internal class TraceColorCollection : ITraceColorCollection
    {
        private List<ITraceColor> colors = new List<ITraceColor>();

        internal List<ITraceColor> Colors
        {
            get { return colors; }
        }

        public ITraceColor this[object key]
        {
            get
            {
                // The key goes through Convert.ToInt32, so a TraceEnum value or a number both
                // work.
                int index = Convert.ToInt32(key);
                // Reading out of range gives null; writing out of range throws
                // ArgumentOutOfRangeException from the list.
                return index >= 0 && index < colors.Count ? colors[index] : null;
            }
            set { colors[Convert.ToInt32(key)] = value; }
        }
    }
}
