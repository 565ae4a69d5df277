using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// Base of the final data buffers of a trace (live final data, memory data): the real,
    /// imaginary and conjugate-square point lists, kept together in one list of lists so that the
    /// buffer serializes as one entry, the range last updated and the DataReady event.
    /// </summary>
    [Serializable]
    internal abstract class AbstractDataClass : IFinalData
    {
        protected List<List<float>> data;
        protected int numPoints;
        protected MTEnum.TraceBuffEnum id;
        private int startIndex;
        private int stopIndex;
        private Dictionary<MTEnum.FinalDataEnum, List<float>> otherValues = new Dictionary<MTEnum.FinalDataEnum, List<float>>();
        private List<byte> byteValues = new List<byte>();

        [field: NonSerialized]
        public event EventHandler<TraceDataventArgs> DataReady;

        protected AbstractDataClass()
        {
            this.data = new List<List<float>>();
            this.data.Add(new List<float>());
            this.data.Add(new List<float>());
            this.data.Add(new List<float>());
        }

        protected List<float> realValues
        {
            get { return this.data[0]; }
            set { this.data[0] = value; }
        }

        protected List<float> imagValues
        {
            get { return this.data[1]; }
            set { this.data[1] = value; }
        }

        protected List<float> conjugateSquare
        {
            get { return this.data[2]; }
            set { this.data[2] = value; }
        }

        /// <summary>Resizes every list of the buffer to the given number of points.</summary>
        protected abstract void SetNumPoints(int points);

        public int NumPoints
        {
            get { return this.numPoints; }
            set
            {
                lock (this)
                {
                    SetNumPoints(value);
                    foreach (List<float> list in this.otherValues.Values)
                        Resize(list, value, 0f);
                    if (this.byteValues.Count != value)
                        this.byteValues = new List<byte>(new byte[value]);
                }
            }
        }

        public int StartIndex
        {
            get { return this.startIndex; }
            set { this.startIndex = value; }
        }

        public int StopIndex
        {
            get { return this.stopIndex; }
            set { this.stopIndex = value; }
        }

        public int Count
        {
            get { return this.realValues.Count; }
        }

        public List<float> RealValues
        {
            get { return this.realValues; }
        }

        public List<float> ImagValue
        {
            get { return this.imagValues; }
        }

        public List<float> ConjugateSquare
        {
            get { return this.conjugateSquare; }
        }

        public List<byte> ByteValues
        {
            get { return this.byteValues; }
        }

        public MTEnum.TraceBuffEnum BuffId
        {
            get { return this.id; }
        }

        /// <summary>
        /// The upper (real, magnitude) and lower (imaginary, phase) halves under their several
        /// names (a circular format's x and y too); a one-value format (log or linear magnitude,
        /// phase) is the upper half. Any other
        /// kind of value gets a list of its own, sized to the point count.
        /// </summary>
        public List<float> this[MTEnum.FinalDataEnum key]
        {
            get
            {
                switch (key)
                {
                    case MTEnum.FinalDataEnum.Real:
                    case MTEnum.FinalDataEnum.RealValue:
                    case MTEnum.FinalDataEnum.ReOrMag:
                    case MTEnum.FinalDataEnum.upper:
                    case MTEnum.FinalDataEnum.UpperData:
                    case MTEnum.FinalDataEnum.UpperFinalData:
                    case MTEnum.FinalDataEnum.FINALDATA_FIRST:
                    case MTEnum.FinalDataEnum.LOGMAG:
                    case MTEnum.FinalDataEnum.LinMag:
                    case MTEnum.FinalDataEnum.Phase:
                    case MTEnum.FinalDataEnum.ValuesInX:
                        return this.realValues;
                    case MTEnum.FinalDataEnum.Imag:
                    case MTEnum.FinalDataEnum.ImagValue:
                    case MTEnum.FinalDataEnum.ImOrDeg:
                    case MTEnum.FinalDataEnum.lower:
                    case MTEnum.FinalDataEnum.LowerData:
                    case MTEnum.FinalDataEnum.LowerFinalData:
                    case MTEnum.FinalDataEnum.FINALDATA_SECOND:
                    case MTEnum.FinalDataEnum.ValuesInY:
                        return this.imagValues;
                    case MTEnum.FinalDataEnum.ConjugateSquare:
                        return this.conjugateSquare;
                    default:
                        lock (this.otherValues)
                        {
                            List<float> list;
                            if (!this.otherValues.TryGetValue(key, out list))
                            {
                                list = new List<float>();
                                Resize(list, this.numPoints, 0f);
                                this.otherValues[key] = list;
                            }
                            return list;
                        }
                }
            }
        }

        /// <summary>
        /// Marks the points start to stop as updated and tells the readers (the display).
        /// </summary>
        internal void FireDataReadyEvent(IList<float> values, int start, int stop)
        {
            this.startIndex = start;
            this.stopIndex = stop;
            EventHandler<TraceDataventArgs> handler = this.DataReady;
            if (handler != null)
                handler(this, new TraceDataventArgs());
        }

        protected static void Resize(List<float> list, int points, float fill)
        {
            if (list.Count > points)
                list.RemoveRange(points, list.Count - points);
            while (list.Count < points)
                list.Add(fill);
        }
    }

    /// <summary>
    /// A trace's final data buffer (the converted points the display and the markers read).
    /// AdHoc buffers are sized by their owner; eye and memory trace buffers the same way, the
    /// kind is kept for the owner.
    /// </summary>
    [Serializable]
    internal class FinalData : AbstractDataClass
    {
        private MTEnum.FinalDataAllocBufEnum allocBuf;

        public FinalData(MTEnum.TraceBuffEnum type)
            : this(type, MTEnum.FinalDataAllocBufEnum.AdHoc)
        {
        }

        public FinalData(MTEnum.TraceBuffEnum type, MTEnum.FinalDataAllocBufEnum allocBuf)
        {
            this.id = type;
            this.allocBuf = allocBuf;
        }

        public MTEnum.FinalDataAllocBufEnum AllocBuf
        {
            get { return this.allocBuf; }
        }

        /// <summary>New points are 0; StartIndex and StopIndex restart at 0.</summary>
        protected override void SetNumPoints(int points)
        {
            Resize(this.realValues, points, 0f);
            Resize(this.imagValues, points, 0f);
            Resize(this.conjugateSquare, points, 0f);
            this.numPoints = points;
            StartIndex = 0;
            StopIndex = 0;
        }
    }
}
