using System.Drawing;
using AC_MiddleTierPublic;
using BrireZo;
using TORVATIA.D3DControls;
using Microsoft.DirectX;

namespace AC_DisplayControl
{
    /// <summary>
    /// Class for memory traces in the Eye Diagram frequency format
    /// </summary>
    class TimeEyeDiagramMemoryDrawingTrace : TimeEyeDiagramDrawingTrace
    {
        /// <summary>
        /// Memory traces reuse the eye layout but read stored data and draw in one flat color.
        /// </summary>
        public TimeEyeDiagramMemoryDrawingTrace(Scaling scaling, MTEnum.FinalDataEnum dataEnum, Color color, bool isOn, MTEnum.MemoryTraceEnum memTraceNum)
            : base(scaling, dataEnum, color, isOn)
        {
            this.MemoryTraceNum = memTraceNum;
        }

        #region Overrides and Properties
        /// <summary>
        /// The memory trace this drawing belongs to
        /// </summary>
        public MTEnum.MemoryTraceEnum MemoryTraceNum
        {
            get;
            set;
        }

        /// <summary>
        /// The color for a memory trace
        /// </summary>
        public override Color TraceColor
        {
            // Color comes from the host's table for this memory slot; Black is returned until a
            // host is attached.
            get
            {
                if (this.HostTrace != null)
                {
                    return this.HostTrace.MemoryTraceColor[this.MemoryTraceNum];
                }

                return Color.Black;
            }
            // Setting the color only stores it in the base class; the getter ignores it once a
            // host is attached.
            set
            {
                base.TraceColor = value;
            }
        }

        /// <summary>
        /// Reads the stored memory data instead of the live trace; DrawRealTrace locks this object.
        /// </summary>
        public override IFinalData GetFinalData(Trace hostTrace)
        {
            return hostTrace.TraceMemories[this.MemoryTraceNum].MemoryData;
        }

        /// <summary>
        /// Override the method to set the color of each vertex
        /// </summary>
        /// <param name="hostTrace"></param>
        /// <param name="vertIndex"></param>
        /// <param name="dataIndex"></param>
        protected override void SetVertexColor(Trace hostTrace, int vertIndex, int dataIndex)
        {
            // Memory traces skip level coloring and limit-fail marking entirely.
            this.verts[vertIndex].Color = this.TraceColor.ToArgb();
        }//end SetVertexColor()

        #endregion
    }
}
