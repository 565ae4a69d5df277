/*
 * Draws one limit segment of a trace as a red Direct3D line from its start point to its stop
 * point, both mapped from data to screen coordinates. The width is 1, or 3 while the segment is
 * active; a segment that is off draws nothing.
 */
using Microsoft.DirectX;
using System.Drawing;
using Microsoft.DirectX.Direct3D;
using AC_MiddleTierPublic;

namespace AC_DisplayControl.LimitLine
{
    class LimitLine
    {
        /// <summary>
        /// Reused by every Draw call; both entries are overwritten before each draw.
        /// </summary>
        Microsoft.DirectX.Vector2[] vecs = new Vector2[2];
        public LimitLine()
        {

        }
        /// <summary>
        /// Redraw the limit line.
        /// </summary>
        public void Draw(Trace hostTrace, ILimitSegment segment)
        {
            IRenderingSources renderingResources = hostTrace.RenderingResources;
            PointF startPt = Helper.DataPointToScreenPoint(hostTrace, renderingResources, segment.StartIndex, segment.Y1);
            PointF stopingPt = Helper.DataPointToScreenPoint(hostTrace, renderingResources, segment.StopIndex, segment.Y2);



            // Runs before the IsOn check, so the rectangle is reset even when the segment is off.
            renderingResources.RectCalculator.ResetLimitLineDrawRectangle(renderingResources.D3dDevice);
            if (segment.IsOn)
            {
                using (Microsoft.DirectX.Direct3D.Line line = new Microsoft.DirectX.Direct3D.Line(renderingResources.D3dDevice))
                {
                    vecs[0] = new Vector2(startPt.X, startPt.Y);
                    vecs[1] = new Vector2(stopingPt.X, stopingPt.Y);
                    line.Width = 1f;
                    if (segment.IsActive)
                        line.Width = 3f;
                    line.Begin();
                    line.Draw(vecs, Color.Red);
                    line.End();
                }
            }
        }
    }
}
