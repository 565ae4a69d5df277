using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.DirectX.Direct3D;
using TORVATIA.D3DControls;

namespace AC_DisplayControl
{
    /// <summary>The state a sub-channel's traces are reset to, as its channel is made active or not.</summary>
    internal enum TraceState
    {
        Inactive,
        Active
    }

    /// <summary>
    /// The data pane of a sub-channel: a Direct3D surface that holds the sub-channel's traces and is
    /// their rendering source (device, host control, drawing areas). Clicks and double clicks on it
    /// are passed on to the sub-channel.
    /// </summary>
    internal class DataDisplayControl : D3DSimpleSurface, IRenderingSources
    {
        private readonly List<Trace> traceCollection = new List<Trace>();
        private readonly RectCalculator rectCalculator;

        public DataDisplayControl()
        {
            rectCalculator = new RectCalculator(this);
            MouseClick += (sender, e) => DataDisplayMouseClick?.Invoke(this, e);
            MouseDoubleClick += (sender, e) => DataDisplayMouseDoubleClick?.Invoke(this, e);
            OnRender += surface => RenderTraces();
        }

        public event EventHandler DataDisplayMouseClick;
        public event EventHandler DataDisplayMouseDoubleClick;

        public List<Trace> TraceCollection
        {
            get { return traceCollection; }
        }

        public Device D3dDevice
        {
            get { return D3DDevice; }
        }

        public Control hostControl
        {
            get { return this; }
        }

        public RectCalculator RectCalculator
        {
            get { return rectCalculator; }
        }

        /// <summary>The trace draws in this pane from now on, through a graph of its current graph type.</summary>
        public void AddTrace(Trace trace)
        {
            trace.RenderingResources = this;
            trace.Graph = new CircularGraph(trace.Scaling, trace.CurrentGraphType, new MarkerController(), trace.LimitLineController);
            trace.Graph.UpdateResource(trace, this);
            Resize += trace.Graph.HosControl_Resize;
            traceCollection.Add(trace);
        }

        public void RemoveAllTraces()
        {
            foreach (Trace trace in traceCollection)
            {
                Resize -= trace.Graph.HosControl_Resize;
                trace.Graph = null;
                trace.RenderingResources = null;
            }
            traceCollection.Clear();
        }

        /// <summary>A rectangular graph's grid and annotations, then each graph's data, memory and markers.</summary>
        private void RenderTraces()
        {
            foreach (Trace trace in traceCollection)
            {
                if (trace.Graph.Graticule is LinearGraticule)
                    trace.Graph.DrawGradicule(trace);
                trace.Graph.Render(trace);
            }
        }

        public void ResetAllTracesState(TraceState state)
        {
            foreach (Trace trace in traceCollection)
                trace.State = state;
        }

        /// <summary>Starts the Direct3D rendering once the traces are added and the pane is laid out.</summary>
        public void FinalInit()
        {
            Start();
        }
    }
}
