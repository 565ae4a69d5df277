using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>One marker of a trace as saved before a calibration changes the display.</summary>
    [Serializable]
    public class MarkerDisplaySetup
    {
        public MTEnum.MarkerEnum MarkerNum;
        public bool IsOn;
        public bool IsActive;
        public double MarkerPosition;

        public MarkerDisplaySetup(MTEnum.MarkerEnum num)
        {
            MarkerNum = num;
        }
    }

    /// <summary>The markers of a saved trace, indexed like the trace's marker collection.</summary>
    [Serializable]
    public class MarkersDisplaySetup
    {
        public bool IsAnyMarkerOn;
        public List<MarkerDisplaySetup> Markers = new List<MarkerDisplaySetup>();

        public MarkersDisplaySetup()
        {
            for (int i = 0; i <= (int)MTEnum.MarkerEnum.RefMrkr; i++)
                Markers.Add(new MarkerDisplaySetup((MTEnum.MarkerEnum)i));
        }
    }

    /// <summary>A trace's response as saved, with the response kind settable.</summary>
    [Serializable]
    public class ResponseSetting : IResponseSetting
    {
        public MTEnum.ParamDefEnum Numerator { get; set; }
        public MTEnum.ParamDefEnum Denominator { get; set; }
        public MTEnum.PortNumberEnum DrivingPort { get; set; }
        public MTEnum.ResponseEnum ParamName { get; set; }
        public string Label { get; set; }
    }

    /// <summary>One trace as it was before a calibration changed the display.</summary>
    public interface IITraceDisplaySetup
    {
        bool IsDisplay { get; set; }
        bool IsActive { get; set; }
        IResponseSetting Response { get; }
        MTEnum.GraphTypeEnum GraphType { get; set; }
        MarkersDisplaySetup DisplayMarkers { get; }
    }

    [Serializable]
    public class TraceDisplaySetup : IITraceDisplaySetup
    {
        private readonly ResponseSetting response = new ResponseSetting();
        private readonly MarkersDisplaySetup markers = new MarkersDisplaySetup();

        public bool IsDisplay { get; set; }
        public bool IsActive { get; set; }
        public IResponseSetting Response { get { return response; } }
        public MTEnum.GraphTypeEnum GraphType { get; set; }
        public MarkersDisplaySetup DisplayMarkers { get { return markers; } }
    }

    /// <summary>The traces of a channel as they were before a calibration changed them.</summary>
    public interface IITraceColDisplaySetup
    {
        List<IITraceDisplaySetup> Traces { get; }
        int NumberOfTrace { get; set; }
        MTEnum.TraceEnum ActiveTraceNum { get; set; }
        MTEnum.ChannelSubChannelLayoutEnum TraceLayout { get; set; }
        bool IsolationMeasured { get; set; }
    }

    [Serializable]
    public class TraceColDisplaySetup : IITraceColDisplaySetup
    {
        private readonly List<IITraceDisplaySetup> traces = new List<IITraceDisplaySetup>();

        /// <summary>Holds traces from the first up to and including lastTrace.</summary>
        public TraceColDisplaySetup(MTEnum.TraceEnum lastTrace)
        {
            for (int i = 0; i <= (int)lastTrace; i++)
                traces.Add(new TraceDisplaySetup());
        }

        public List<IITraceDisplaySetup> Traces { get { return traces; } }
        public int NumberOfTrace { get; set; }
        public MTEnum.TraceEnum ActiveTraceNum { get; set; }
        public MTEnum.ChannelSubChannelLayoutEnum TraceLayout { get; set; }
        public bool IsolationMeasured { get; set; }
    }
}
