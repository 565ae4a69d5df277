/*
 * Keeps six fonts, for channel and trace titles, marker readout and table, limit test results and
 * the main graticule, and tells subscribers through a per-font event carrying the new font when
 * one changes. Each font setter stores the value and then may raise its event; the int size
 * properties build a new font and pass it through those setters. The fonts are persisted by name
 * through ISerializable. InitializeFromClone copies them from another config without raising any
 * event. The system control given to the public constructor is only stored and exposed.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    [Serializable]
    internal class SystemFontConfig : ISystemFontConfig, ISerializable
    {
        public event EventHandler<OneParamEventArg<Font>> ChannelTitleFontChangeEvent;
        public event EventHandler<OneParamEventArg<Font>> TraceTitleFontChangeEvent;
        public event EventHandler<OneParamEventArg<Font>> MarkerReadoutFontChangeEvent;
        public event EventHandler<OneParamEventArg<Font>> MarkerTableFontChangeEvent;
        public event EventHandler<OneParamEventArg<Font>> LimitTestResultFontChangeEvent;
        public event EventHandler<OneParamEventArg<Font>> GraticuleMainFontChangeEvent;

        /// <summary>
        /// Set only by the public constructor, so an instance made by deserialization keeps it
        /// null.
        /// </summary>
        ISystemControl SysCtrl;
        public ISystemControl SystemControl { get { return SysCtrl; } }

        #region Confiure data

        /// <summary>
        /// All defaults are 9-point fonts, because the Font(string, float) constructor measures
        /// size in points.
        /// </summary>
        Font markerReadoutFont = new Font("Bitstream Vera Sans", 9);
        Font markerTableFont = new Font("Bitstream Vera Sans", 9);
        Font channelTitleFont = new Font("Arial", 9);
        Font traceTitleFont = new Font("Arial", 9);
        Font limitTestResultTitleFont = new Font("Bitstream Vera Sans", 9);
        Font graticuleMainFont = new Font("Arial", 9);

        #endregion

        public SystemFontConfig(ISystemControl sysCtrl)
        {
            SysCtrl = sysCtrl;
        }

        /// <summary>
        /// Every name must be present: GetValue throws for a missing entry, which is logged and
        /// rethrown, so the object fails to load rather than mixing defaults with stored fonts.
        /// </summary>
        private SystemFontConfig(SerializationInfo info, StreamingContext context)
        {
            try
            {
                channelTitleFont = (Font)info.GetValue("ChannelTitleFont", typeof(Font));
                traceTitleFont = (Font)info.GetValue("TraceTitleFont", typeof(Font));
                markerReadoutFont = (Font)info.GetValue("MarkerReadoutFont", typeof(Font));
                markerTableFont = (Font)info.GetValue("MarkerTableFont", typeof(Font));
                limitTestResultTitleFont = (Font)info.GetValue("LimitTestResultFont", typeof(Font));
                graticuleMainFont = (Font)info.GetValue("GraticuleMainFont", typeof(Font));
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in serialization of SystemFontConfig.", ex);
                throw;
            }
        }

        /// <summary>
        /// The names written here must match those read in the deserializing constructor; the
        /// system control and event subscribers are not saved.
        /// </summary>
        public void  GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("ChannelTitleFont", channelTitleFont);
            info.AddValue("TraceTitleFont", traceTitleFont);
            info.AddValue("MarkerReadoutFont", markerReadoutFont);
            info.AddValue("MarkerTableFont", markerTableFont);
            info.AddValue("LimitTestResultFont", limitTestResultTitleFont);
            info.AddValue("GraticuleMainFont", graticuleMainFont);
        }

        public Font MarkerReadout
        {
            get
            {
                return markerReadoutFont;
            }
            set
            {
                // MarkerReadout, MarkerTable, LimitTestResult and GraticuleMainFont raise their
                // event on every assignment, even when the same font instance is assigned again.
                markerReadoutFont = value;
                if (MarkerReadoutFontChangeEvent != null)
                    MarkerReadoutFontChangeEvent(this, new OneParamEventArg<Font>(value));
            }
        }

        public Font MarkerTable
        {
            get
            {
                return markerTableFont;
            }
            set
            {
                markerTableFont = value;
                if (MarkerTableFontChangeEvent != null)
                    MarkerTableFontChangeEvent(this, new OneParamEventArg<Font>(value));
            }
        }

        public Font ChannelTitle
        {
            get
            {
                return channelTitleFont;
            }
            set
            {
                // Font does not overload !=, so this compares references: assigning the same
                // instance raises nothing, while a new Font with identical family, size and style
                // still replaces the old one and raises the event.
                if (channelTitleFont != value)
                {
                    channelTitleFont = value;
                    if (ChannelTitleFontChangeEvent != null)
                        ChannelTitleFontChangeEvent(this, new OneParamEventArg<Font>(value));
                }
            }
        }

        public Font TraceTitle
        {
            get
            {
                return traceTitleFont;
            }
            set
            {
                // Same reference check as ChannelTitle.
                if (traceTitleFont != value)
                {
                    traceTitleFont = value;
                    if (TraceTitleFontChangeEvent != null)
                        TraceTitleFontChangeEvent(this, new OneParamEventArg<Font>(value));
                }
            }
        }

        public Font LimitTestResult
        {
            get
            {
                return limitTestResultTitleFont;
            }
            set
            {
                limitTestResultTitleFont = value;
                if (LimitTestResultFontChangeEvent != null)
                    LimitTestResultFontChangeEvent(this, new OneParamEventArg<Font>(value));
            }
        }

        public Font GraticuleMainFont
        {
            get
            {
                return graticuleMainFont;
            }
            set
            {
                graticuleMainFont = value;
                if (GraticuleMainFontChangeEvent != null)
                    GraticuleMainFontChangeEvent(this, new OneParamEventArg<Font>(value));
            }
        }

        internal void InitializeFromClone(ISystemFontConfig clone)
        {
            // A null clone leaves every font unchanged; otherwise the six references are copied
            // directly, bypassing the setters, so no change event fires.
            if (clone != null)
            {
                channelTitleFont = clone.ChannelTitle;
                traceTitleFont = clone.TraceTitle;
                markerReadoutFont = clone.MarkerReadout;
                markerTableFont = clone.MarkerTable;
                limitTestResultTitleFont = clone.LimitTestResult;
                graticuleMainFont = clone.GraticuleMainFont;
            }
        }

        /// <summary>The font sizes, in points, that remote commands set and read: each sets a
        /// new font of the same family and style, so the change event is raised.</summary>
        public int ChannelTitleFontSize { get { return (int)ChannelTitle.Size; } set { ChannelTitle = new Font(ChannelTitle.FontFamily, value, ChannelTitle.Style); } }
        /// <summary>
        /// The getter truncates a fractional size, so a 9.75-point font reads as 9. The setter
        /// always builds a new instance, so even the reference-checked setter raises its event, and
        /// a size of 0 or less makes the Font constructor throw ArgumentException.
        /// </summary>
        public int TraceTitleFontSize { get { return (int)TraceTitle.Size; } set { TraceTitle = new Font(TraceTitle.FontFamily, value, TraceTitle.Style); } }
        public int LimitTestResultFontSize { get { return (int)LimitTestResult.Size; } set { LimitTestResult = new Font(LimitTestResult.FontFamily, value, LimitTestResult.Style); } }
        public int MarkerReadoutFontSize { get { return (int)MarkerReadout.Size; } set { MarkerReadout = new Font(MarkerReadout.FontFamily, value, MarkerReadout.Style); } }
        public int MarkerTableFontSize { get { return (int)MarkerTable.Size; } set { MarkerTable = new Font(MarkerTable.FontFamily, value, MarkerTable.Style); } }
        /// <summary>
        /// Reads and writes the graticule main font, not a separate font.
        /// </summary>
        public int TraceScaleFontSize { get { return (int)GraticuleMainFont.Size; } set { GraticuleMainFont = new Font(GraticuleMainFont.FontFamily, value, GraticuleMainFont.Style); } }
    }
}
