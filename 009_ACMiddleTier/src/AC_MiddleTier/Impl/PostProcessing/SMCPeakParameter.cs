/*
 * Keeps the state of a peak check for one trace: whether a peak was found, its value and last
 * maximum index, the centre, index and range start where it lies, and flags for display,
 * calculation state and an alternate response. Each property stores its value as given, with no
 * checks. SetPeakInfo and SetPeakCenterInfo each set a related group in one call, and
 * DefaultParameters clears the state so the object can be reused.
 */
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// This is for information to calculate if point == peak
    /// </summary>
    internal class SMCPeakParameter : ISMCPeakParameter
    {
        private bool peakFound = false;
        private double peakCenter = 0.0;
        private int peakIndexLocation = 0;
        private bool isDisplayTrace = false;
        /// <summary>
        /// Never assigned inside this class and not touched by DefaultParameters, so it keeps the
        /// enum's default until set and survives a reset.
        /// </summary>
        private TraceEnum traceNum;
        private float peakValue = 0;
        private int lastMaxIndex = 0;
        private bool isCalculated = false;
        private bool useAltResponse = false;
        private ResponseEnum altResponseUse = ResponseEnum.PositiveMembrane;
        private double rangeStart = 0.0;
        /// <summary>
        /// Starts as a single space, and DefaultParameters resets it to a single space as well, not
        /// to an empty string.
        /// </summary>
        private string stagePeakOk=" ";
        
        public string StagePeakOk
        {
            get
            {
                return stagePeakOk;
            }
            set
            {
                stagePeakOk = value;
            }
        }

        public bool PeakFound
        {
            get
            {
                return peakFound;
            }
            set
            {
                peakFound = value;
            }
        }
        public double PeakCenter
        {
            get
            {
                return peakCenter;
            }
            set
            {
                peakCenter = value;
            }
        }
        public int PeakIndexLocation
        {
            get
            {
                return peakIndexLocation;
            }
            set
            {
                peakIndexLocation = value;
            }
        }
        /// <summary>
        /// The parameters peakValue and lastMaxIndex shadow the fields of the same names, so the
        /// assignments go through the properties to reach the fields instead of assigning a
        /// parameter to itself.
        /// </summary>
        public void SetPeakInfo(bool found, float peakValue, int lastMaxIndex)
        {
            PeakFound = found;
            PeakValue = peakValue;
            LastMaxIndex = lastMaxIndex;
        }
        /// <summary>
        /// The gate centre argument becomes PeakCenter; the index and the range start are stored
        /// unchanged.
        /// </summary>
        public void SetPeakCenterInfo(double gateCenter, int index, double startRange)
        {
            PeakCenter = gateCenter;
            PeakIndexLocation = index;
            RangeStart = startRange;
        }
        /// <summary>
        /// Puts every field except traceNum back to its initial value, so the trace assignment
        /// stays in place across resets.
        /// </summary>
        public void DefaultParameters()
        {
            peakFound = false;
            peakCenter = 0.0;
            rangeStart = 0.0;
            peakIndexLocation = 0;
            isDisplayTrace = false;
            peakValue = 0;
            lastMaxIndex = 0;
            isCalculated = false;
            stagePeakOk = " ";
            useAltResponse = false;
            altResponseUse = ResponseEnum.PositiveMembrane;
        }
        public bool IsCalculated
        {
            get { return isCalculated; }
            set { isCalculated = value; }
        }
        public bool IsADisplayTrace
        {
            get { return isDisplayTrace; }
            set { isDisplayTrace = value; }
        }
        public TraceEnum TraceNum
        {
            get { return traceNum; }
            set { traceNum = value; }
        }
        public float PeakValue
        {
            get { return peakValue; }
            set { peakValue = value; }
        }
        public int LastMaxIndex
        {
            get { return lastMaxIndex; }
            set { lastMaxIndex = value; }
        }
        public bool UseAltParam
        {
            get { return useAltResponse; }
            set { useAltResponse = value; }
        }
        public ResponseEnum AltResponse
        {
            get { return altResponseUse; }
            set { altResponseUse = value; }
        }
        public double RangeStart
        {
            get { return rangeStart; }
            set { rangeStart = value; }
        }
    }
}
