/*
 * Holds the list of reference traces, indexed by TraceEnum, along with which trace is active, and
 * raises an event whenever the active one is assigned. The constructor sets nothing, so the list
 * stays null until ReferenceTraces is assigned or the object is deserialized, and the indexer,
 * Count and GetEnumerator need it set. Serialization stores both values and tolerates either being
 * absent.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl.PostProcessing
{
    [Serializable()]
    internal class ReferenceTraceCollection : IReferenceTraceCollection, ISerializable
    {
        #region Private Members
        List<IReferenceTrace> referenceTraces;
        TraceEnum activeReferenceTrace;
        #endregion Private Members

        #region Public ctor
        public ReferenceTraceCollection()
        {
        }
        #endregion Public ctor

        #region Serialization and Deserialization
        /// <summary>
        /// If ReferenceTraces is missing, the outer catch swallows the error before
        /// ActiveReferenceTrace is read, leaving both at their defaults. If only
        /// ActiveReferenceTrace fails, the global SerializationException flag is raised instead.
        /// </summary>
        protected ReferenceTraceCollection(SerializationInfo info, StreamingContext context)
        {
            try
            {
                this.referenceTraces = (List<IReferenceTrace>)info.GetValue("ReferenceTraces", typeof(List<IReferenceTrace>));
                try
                {
                    this.activeReferenceTrace = (TraceEnum)info.GetValue("ActiveReferenceTrace", typeof(TraceEnum));
                }
                catch (Exception)
                {
                    SystemControl.Instance.SerializationException = true;
                }
            }
            catch (Exception)
            {                   // Should only happen with older files, which may not have these members
            }
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                info.AddValue("ReferenceTraces", this.referenceTraces);
                try
                {
                    info.AddValue("ActiveReferenceTrace", this.activeReferenceTrace);
                }
                catch (Exception)
                {
                    // The same flag is raised when writing the active trace fails, while the trace
                    // list has already been added.
                    SystemControl.Instance.SerializationException = true;
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion Serialization and Deserialization

        #region Public Properties
        public List<IReferenceTrace> ReferenceTraces { get { return this.referenceTraces; } set { this.referenceTraces = value; } }

        /// <summary>
        /// The enum value is used as a list position, so a value of 2 reads referenceTraces[2]; the
        /// list order must match the enum and hold an entry for every value used.
        /// </summary>
        public IReferenceTrace this[TraceEnum key]
        {
            get
            {
                return this.referenceTraces[(int)key];
            }
            set
            {
                this.referenceTraces[(int)key] = value;
            }
        }

        public IEnumerator<IReferenceTrace> GetEnumerator()
        {
            return referenceTraces.GetEnumerator();
        }
        #endregion Public Properties

        #region Public Events
        public event EventHandler<OneParamEventArg<TraceEnum>> IsActiveReferenceTraceChangeEvent;
        #endregion Public Events

        #region Public Properties
        public TraceEnum ActiveReferenceTrace
        {
            get { return this.activeReferenceTrace; }
            // The change event fires on every assignment, even when the value is unchanged, and
            // carries the new value.
            set
            {
                this.activeReferenceTrace = value;
                if (this.IsActiveReferenceTraceChangeEvent != null)
                {
                    this.IsActiveReferenceTraceChangeEvent(this, new OneParamEventArg<TraceEnum>(this.activeReferenceTrace));
                }
            }
        }

        public int Count
        {
            get { return this.referenceTraces.Count; }
        }
        #endregion Public Properties
    }
}
