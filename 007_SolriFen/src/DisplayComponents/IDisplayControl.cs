/*
 * Describes one channel's display: its frequency settings, sweep type, layout, trace count and
 * points, and the link between an AC_MiddleTierPublic channel and an AC_DisplayControl channel.
 * SubscribeEvents takes a flag, so one member both attaches and detaches handlers. The trace-max
 * members set, query and apply a maximized trace, and SetTraceNormal undoes it.
 */
using AC_MiddleTierPublic;

namespace SolriFen.DisplayComponents
{
    public interface IDisplayControl
    {
        double CenterFrequency { get; set; }
        double SpanFrequency { get; set; }
        double StartFrequency { get; set; }
        double StopFrequency { get; set; }
        MTEnum.SweepTypeEnum SweepType { get; set; }
        MTEnum.ChannelEnum ChannelId { get; set; }
        int NumberOfTrace { get; set; }
        int NumPoint { get; set; }
        /// <summary>
        /// Traces are reached two ways: through a controller of ITraceControl objects, or through
        /// the display library's own collection.
        /// </summary>
        ITraceController TraceController { get; }
        AC_DisplayControl.ITraceCollection TraceCollection { get; }
        MTEnum.ApplicationEnum ApplicationType { get; set; }
        MTEnum.ChannelSubChannelLayoutEnum SubchannelLayout { get; set; }
        AC_MiddleTierPublic.IChannel MTChannel { get; set; }
        AC_DisplayControl.IChannel DisplayChannel { get; set; }

        void SubscribeEvents(bool subscribe);
        void SetTraceMax();
        bool isTraceMax();
        void TraceMax();
        void SetTraceNormal();

        bool BlankFrequency { get; set; }
        bool DisplayFrequencyLabel { get; set; }
        ISystemControl MTSystem { get; set; }
        bool SinglePowerMode { get; }
        MTEnum.SegSweepType HorizontalType { get; set; }
        MTEnum.ChannelStateEnum ChannelState { get; set; }
        void UpdateIFBWLabel();
    }
}
