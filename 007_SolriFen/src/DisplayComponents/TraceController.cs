/*
 * Keeps an ordered list of trace controls addressed by trace enum, together with which trace is
 * active. A change of active trace is forwarded to the assigned display trace collection. The
 * display-annotations flag and the system control are held for callers; the system control is held
 * statically.
 */
using System;
using System.Collections.Generic;
using AC_DisplayControl;
using AC_MiddleTierPublic;
using System.Windows.Forms;
using ITraceCollection = AC_DisplayControl.ITraceCollection;

namespace SolriFen.DisplayComponents
{
    public class TraceController : ITraceController
    {
        List<ITraceControl> traceControls;
        /// <summary>
        /// Starts at Tr1, the first list entry.
        /// </summary>
        MTEnum.TraceEnum activeTraceNum = MTEnum.TraceEnum.Tr1;
        private Boolean displayAnnotations;
        private ITraceCollection displayTraceCollection;
        /// <summary>
        /// Static, so setting MTSystem on one controller changes it for every TraceController.
        /// </summary>
        private static ISystemControl mtSystem;

        public TraceController()
        {
            traceControls = new List<ITraceControl>();
        }

        public List<ITraceControl> TraceControls
        {
            get { return traceControls; }
            set { traceControls = value; }
        }


        public ITraceControl ActiveTrace
        {
            get
            {
                return this[ActiveTraceNum];
            }
        }

        public MTEnum.TraceEnum ActiveTraceNum
        {
            get { return activeTraceNum; }
            set
            {
                // Only a real change reaches the display. DisplayTraceCollection must be assigned
                // before the first change, because it is dereferenced here.
                if (activeTraceNum != value)
                {
                    activeTraceNum = value;
                    DisplayTraceCollection.SetActiveTrace(value);
                }
            }
        }

        public ITraceControl this[MTEnum.TraceEnum index]
        {
            get
            {
                // The enum value is the list index, so Tr1 maps to entry 0 and the trace must
                // exist in the list.
                return traceControls[(int)index];
            }
        }

        public int Count
        {
            get
            {
                return this.TraceControls.Count;
            }
        }

        public IEnumerator<ITraceControl> GetEnumerator()
        {
            return this.TraceControls.GetEnumerator();
        }

        public Boolean DisplayAnnotations
        {
            get
            {
                return displayAnnotations;
            }
            set
            {
                displayAnnotations = value;
            }
        }

        public ITraceCollection DisplayTraceCollection
        {
            get
            {
                return this.displayTraceCollection;
            }
            set
            {
                this.displayTraceCollection = value;
            }
        }
        public ISystemControl MTSystem
        {
            get { return mtSystem; }
            set { mtSystem = value; }
        }
    }
}
