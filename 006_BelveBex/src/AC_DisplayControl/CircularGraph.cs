/*
 * Draws one trace's graph through three drawing delegates (grids, data trace, background) that
 * Init first sets to DrawNothing and then hands to SetCurrentGraphType. Render runs only once
 * isInitiated is set: it draws grids, then the data trace, then points the marker controller at
 * the Smith chart vertices of the trace being viewed. UpdateBackground runs the background
 * delegate on its own and logs any failure to the event log instead of letting it propagate. The
 * constructors differ only in whether a graph type, marker controller and limit line controller
 * are supplied.
 */
using System;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using AC_DisplayControl.LimitLine;
using BrireZo;
using System.Windows.Forms;
using AC_MiddleTierPublic;

namespace AC_DisplayControl
{
    internal class CircularGraph : InnerTrace
    {          
        #region Constructors

        /// <summary>
        /// Leaves currentGraphType at its default value, with no marker or limit line controller.
        /// </summary>
        internal CircularGraph(BasicScaling scaling)
            : base()
        {            
            this.Scaling = scaling;
        }

        internal CircularGraph(BasicScaling scaling, MTEnum.GraphTypeEnum graphType, MarkerController markerController)
            : base()
        {
            this.currentGraphType = graphType;
            this.Scaling = scaling;   
            this.markerController = markerController;
        }

        internal CircularGraph(BasicScaling scaling, MTEnum.GraphTypeEnum graphType, MarkerController markerController, LimitLineController limitController)
            :base()
        {
            this.currentGraphType = graphType;
            this.Scaling = scaling;
            this.markerController = markerController;
            this.limitController = limitController;
        }

        #endregion
       
        #region Implementation

        /// <summary>
        /// The three delegates are set to DrawNothing before SetCurrentGraphType runs, so any
        /// delegate it leaves unassigned stays a no-op instead of being null when Render or
        /// UpdateBackground invokes it.
        /// </summary>
        protected override void Init(Trace hostTrace)
        {
            doDrawDataTrace = new DrawDelegateWithParam(DrawNothing);
            doDrawGrids = new DrawDelegateWithParam(DrawNothing);
            doDrawBackground = new DrawDelegateWithParam(DrawNothing);

            this.RefLevelPositionIndicator = new ReferenceLevelPositionIndicator(this.Scaling);

            this.Annotation = new GridAnnotations(this.Scaling);

            SetCurrentGraphType(hostTrace, this.currentGraphType);
        }

        public override void Render(Trace hostTrace)
        {
            if (isInitiated)
            {
                // Grids are drawn before the data trace, so the trace is drawn over them.
                doDrawGrids(hostTrace);
                doDrawDataTrace(hostTrace);

                if (this.DataTrace != null)
                {

                    try
                    {
                        //Smithcharts marker interpolation: In order to discrete the interpolation of the marker on the 
                        //smithcharts, the chartvertex associated to the scatter parameter corresponding to the trace is set 
                        if (this.TraceView == MTEnum.ViewTraceEnum.memory)
                        {
                            // In memory view the vertices are taken only from an active memory
                            // trace; if it is off or has no vertices, the marker controller keeps
                            // whatever vertices it had before.
                            if ((this.MemoryTrace.IsOn) && (this.MemoryTrace.SmithChartVerts != null))
                                this.MarkerController.SmithChartVerts = this.MemoryTrace.SmithChartVerts;
                        }
                        else if (this.DataTrace.IsOn && this.DataTrace.SmithChartVerts != null)
                        {
                            this.MarkerController.SmithChartVerts = this.DataTrace.SmithChartVerts;
                        }

                    }
                    catch (Exception)
                    {
                        // A failure here is only written to the console, so the frame that was
                        // already drawn stays on screen.
                        Console.WriteLine("SmithChart Exception");
                    }

                }

            }
        }

        public override void UpdateBackground(Trace hostTrace)
        {
            try
            {
                doDrawBackground(hostTrace);
            }
            catch (Exception ex)
            {
                ManagedEventLog log = ManagedEventLog.GetInstance();
                // The exception is logged and not rethrown, so a failed background redraw does not
                // stop the caller.
                log.WriteErrorToCajaNueva("UpdateBackground failed." + ex.Message);
            }

        }

        #endregion Implementation
    }
}
