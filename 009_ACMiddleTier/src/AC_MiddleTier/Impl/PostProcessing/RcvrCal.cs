/*
 * Keeps one receiver's flatness cal in two forms: the raw frequency/coefficient points, and those
 * points interpolated onto the channel's current frequencies. currentCoefficients equals the
 * interpolated list while the cal exists and is applied, and is empty otherwise. Every operation
 * that changes the points, the apply flag or the existence flag ends by calling
 * InterpolatedFlatnessCal, which keeps the two forms in step. A cal starts with Perform, which
 * lays out zeroed slots; the module then fills them, and SetCalCompletionStatus marks the result.
 * The cal is persisted two ways, by ISerializable named entries and by a matching XML write/read
 * pair.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.Serialization;
using System.Xml;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// The flatness calibration of one receiver (test, reference or noise) of one port: the
    /// frequencies it was taken at, its coefficients, and those interpolated onto the channel's
    /// present frequencies, which are the ones in use while the cal is applied.
    /// </summary>
    [Serializable()]
    internal class RcvrCal : IRcvrCal, ISerializable
    {
        /// <summary>
        /// Not serialized, so a deserialized instance has a null controller until Controller is
        /// assigned. Until then, interpolation targets the cal's own frequencies.
        /// </summary>
        [NonSerialized]
        protected RcvrCalModule controller;
        protected MTEnum.MeasChannelEnum rcvrType;
        protected MTEnum.PortNumberEnum rcvrPort;
        protected MTEnum.PortNumberEnum drivingPort;
        protected double calStrtFreq;
        protected double calStopFreq;
        protected int numFreq;
        /// <summary>
        /// Field initializers also run before the deserialization constructor body, which then
        /// replaces these objects with the stored ones.
        /// </summary>
        protected HardwareCalStatus calInfo = new HardwareCalStatus();
        protected List<double> freqList = new List<double>();
        protected List<float> coefficients = new List<float>();
        protected List<float> interpolatedCoefficients = new List<float>();
        protected List<float> currentCoefficients = new List<float>();
        protected List<float> calEffPwrUsed = new List<float>();
        /// <summary>
        /// Starts at 1 and is only ever carried through cloning and serialization; nothing here
        /// changes it.
        /// </summary>
        protected uint calVersionNum = 1;
        protected bool isApply;

        public RcvrCal(MTEnum.MeasChannelEnum rcvrType, MTEnum.PortNumberEnum rcvrPort, RcvrCalModule ctrl)
        {
            controller = ctrl;
            this.rcvrType = rcvrType;
            this.rcvrPort = rcvrPort;
            // The driving port defaults to the receiver port until Perform, LoadCombined or a file
            // read sets it.
            drivingPort = rcvrPort;
        }

        #region SerializationMethodsAndConstructors
        public RcvrCal(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // Each key must match a name written in GetObjectData. A missing key throws; the
                // error is logged and rethrown with its stack, so no half-built object is
                // returned.
                rcvrType = (MTEnum.MeasChannelEnum)info.GetValue("MeasChannel", typeof(MTEnum.MeasChannelEnum));
                drivingPort = (MTEnum.PortNumberEnum)info.GetValue("DrivingPort", typeof(MTEnum.PortNumberEnum));
                rcvrPort = (MTEnum.PortNumberEnum)info.GetValue("ReceiverPort", typeof(MTEnum.PortNumberEnum));
                calStrtFreq = info.GetDouble("StartFreq");
                calStopFreq = info.GetDouble("StopFreq");
                numFreq = info.GetInt32("NumFreq");
                calInfo = (HardwareCalStatus)info.GetValue("CalInfo", typeof(HardwareCalStatus));
                freqList = (List<double>)info.GetValue("FreqList", typeof(List<double>));
                coefficients = (List<float>)info.GetValue("Coefficients", typeof(List<float>));
                // The interpolated and current lists are restored as stored, not recomputed,
                // because no controller exists yet at this point.
                interpolatedCoefficients = (List<float>)info.GetValue("InterpolatedCoefficients", typeof(List<float>));
                currentCoefficients = (List<float>)info.GetValue("CurrentCoefficients", typeof(List<float>));
                calEffPwrUsed = (List<float>)info.GetValue("EffPwrUsed", typeof(List<float>));
                calVersionNum = info.GetUInt32("VersionNum");
                isApply = info.GetBoolean("IsApply");
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Serialization of RcvrCal.", ex);
                throw;
            }
        }

        /// <summary>
        /// Virtual so a subclass can add entries. The entry names here are the contract with the
        /// deserialization constructor.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("MeasChannel", rcvrType);
            info.AddValue("DrivingPort", drivingPort);
            info.AddValue("ReceiverPort", rcvrPort);
            info.AddValue("StartFreq", calStrtFreq);
            info.AddValue("StopFreq", calStopFreq);
            info.AddValue("NumFreq", numFreq);
            info.AddValue("CalInfo", calInfo);
            info.AddValue("FreqList", freqList);
            info.AddValue("Coefficients", coefficients);
            info.AddValue("InterpolatedCoefficients", interpolatedCoefficients);
            info.AddValue("CurrentCoefficients", currentCoefficients);
            info.AddValue("EffPwrUsed", calEffPwrUsed);
            info.AddValue("VersionNum", calVersionNum);
            info.AddValue("IsApply", isApply);
        }
        #endregion SerializationMethodsAndConstructors

        #region IRcvrCal
        public MTEnum.MeasChannelEnum ReceiverType { get { return rcvrType; } }
        public bool IsCalExist { get { return calInfo.CalExist; } }
        public double CalStartFreq { get { return calStrtFreq; } }
        public double CalStopFreq { get { return calStopFreq; } }
        public int CalNumFreq { get { return numFreq; } }
        public MTEnum.PortNumberEnum CalDrivingPort { get { return drivingPort; } }
        public MTEnum.PortNumberEnum CalReceiverPort { get { return rcvrPort; } }
        public IHardwareCalStatus Status { get { return calInfo; } }
        /// <summary>
        /// These getters return the live lists rather than copies, so a caller that changes them
        /// changes this cal.
        /// </summary>
        public List<double> CalFreqList { get { return freqList; } }
        public List<float> CalCoeffList { get { return coefficients; } }
        public List<float> CurrentCoefficientsList { get { return currentCoefficients; } }
        public List<float> CalEffPwrUsed { get { return calEffPwrUsed; } }
        public uint CalVersionNum { get { return calVersionNum; } }

        public bool IsApply
        {
            get { return isApply; }
            set
            {
                // Apply sticks only if a cal exists; setting true with no cal leaves it false. The
                // current coefficients are then rebuilt to match.
                isApply = value && calInfo.CalExist;
                InterpolatedFlatnessCal();
            }
        }
        #endregion

        internal HardwareCalStatus InternalCalInfo
        {
            get { return calInfo; }
        }

        internal RcvrCalModule Controller
        {
            get { return controller; }
            set { controller = value; }
        }

        #region General
        /// <summary>Starts a cal driven from drivingPort over the channel's present frequencies.</summary>
        public virtual void Perform(MTEnum.PortNumberEnum drivingPort)
        {
            this.drivingPort = drivingPort;
            // With no controller or no channel components the cal is laid out empty: zero points,
            // and start and stop at 0.
            List<double> freqs = controller != null && controller.ChannelComponents != null
                ? controller.ChannelComponents.RcvrFrequencyList : new List<double>();
            freqList = new List<double>(freqs);
            numFreq = freqList.Count;
            calStrtFreq = numFreq > 0 ? freqList[0] : 0;
            calStopFreq = numFreq > 0 ? freqList[numFreq - 1] : 0;
            // The module fills in each point's coefficient and power as the sweep ends.
            coefficients = new List<float>(new float[numFreq]);
            calEffPwrUsed = new List<float>(new float[numFreq]);
        }

        /// <summary>
        /// A cal put together from other cals' points (sorted by frequency), as the mixer cals
        /// combine the driving port's and the receiver port's cals; it exists and is applied.
        /// </summary>
        internal void LoadCombined(List<IIRcvrCalObject> points, MTEnum.PortNumberEnum drivingPort)
        {
            this.drivingPort = drivingPort;
            // The points must already be in ascending frequency, because InterpolatedFlatnessCal
            // binary-searches freqList.
            freqList = new List<double>(points.Count);
            coefficients = new List<float>(points.Count);
            calEffPwrUsed = new List<float>(points.Count);
            foreach (IIRcvrCalObject point in points)
            {
                freqList.Add(point.Freq);
                coefficients.Add(point.Coeff);
                calEffPwrUsed.Add(point.EffPwr);
            }
            numFreq = freqList.Count;
            calStrtFreq = numFreq > 0 ? freqList[0] : 0;
            calStopFreq = numFreq > 0 ? freqList[numFreq - 1] : 0;
            // An empty point list is recorded as a failure; CalExist and isApply then keep their
            // earlier values.
            SetCalCompletionStatus(numFreq > 0, DateTime.Now);
        }

        /// <summary>The IMD normalization cal starts the same way, at the IMD view's frequencies.</summary>
        public virtual void PerformIMD(MTEnum.PortNumberEnum drivingPort)
        {
            Perform(drivingPort);
        }

        /// <summary>Records how the cal ended; a passed cal exists and is applied.</summary>
        public void SetCalCompletionStatus(bool passed, DateTime time)
        {
            // A failed cal does not clear CalExist or isApply, so an earlier good cal stays in
            // use.
            calInfo.TimeStamp = time;
            calInfo.LastCalPerformStatus = passed ? MTEnum.CalStatus.CalPass : MTEnum.CalStatus.CalFail;
            if (passed)
            {
                calInfo.CalExist = true;
                isApply = true;
            }
            InterpolatedFlatnessCal();
        }

        /// <summary>Takes over all the cal of saved (an RcvrCal), as when an aborted cal is undone.</summary>
        public void CopyRcvrCal(object saved)
        {
            // A null or non-RcvrCal argument is ignored and leaves this cal unchanged.
            RcvrCal src = saved as RcvrCal;
            if (src != null)
                InitializeFromClone(src);
        }

        internal virtual void InitializeFromClone(IRcvrCal clone)
        {
            rcvrType = clone.ReceiverType;
            rcvrPort = clone.CalReceiverPort;
            drivingPort = clone.CalDrivingPort;
            calStrtFreq = clone.CalStartFreq;
            calStopFreq = clone.CalStopFreq;
            numFreq = clone.CalNumFreq;
            // The status object is updated in place, so anyone holding Status or InternalCalInfo
            // sees the copied values.
            calInfo.InitializeFromClone(clone.Status);
            // Fresh lists keep later changes to the clone from reaching this cal. Interpolated
            // values are not copied; they and the current list are rebuilt at the end.
            freqList = new List<double>(clone.CalFreqList);
            coefficients = new List<float>(clone.CalCoeffList);
            currentCoefficients = new List<float>(clone.CurrentCoefficientsList);
            calEffPwrUsed = new List<float>(clone.CalEffPwrUsed);
            calVersionNum = clone.CalVersionNum;
            isApply = clone.IsApply;
            InterpolatedFlatnessCal();
        }

        /// <summary>
        /// Lists are cleared in place, so callers holding CalFreqList or CalCoeffList see them
        /// emptied. drivingPort, the version and the timestamp are kept.
        /// </summary>
        internal virtual void SetToDefault()
        {
            isApply = false;
            numFreq = 0;
            calStrtFreq = 0;
            calStopFreq = 0;
            freqList.Clear();
            coefficients.Clear();
            calEffPwrUsed.Clear();
            calInfo.CalExist = false;
            InterpolatedFlatnessCal();
        }

        /// <summary>
        /// Interpolates the coefficients linearly onto the channel's present frequencies; outside the
        /// cal's range the end values hold. They are in use only while the cal is applied.
        /// </summary>
        internal void InterpolatedFlatnessCal()
        {
            InterpolatedFlatnessCal(controller != null ? controller.RcvrFreqList : freqList);
        }

        /// <summary>The same, onto the given frequencies.</summary>
        internal void InterpolatedFlatnessCal(List<double> now)
        {
            interpolatedCoefficients = new List<float>();
            // Uses only the pairs present in both lists, so lists of unequal length never index
            // past the shorter one.
            int n = Math.Min(freqList.Count, coefficients.Count);
            if (n > 0)
            {
                foreach (double f in now)
                {
                    // BinarySearch needs freqList ascending over its first n entries. It gives the
                    // index on an exact match, and otherwise the bitwise complement of the
                    // insertion point.
                    int i = freqList.BinarySearch(0, n, f, null);
                    if (i >= 0)
                        interpolatedCoefficients.Add(coefficients[i]);
                    else
                    {
                        // Example: freqs {1e9, 2e9} and coeffs {0.5, 1.5}. 1.5e9 gives insertion
                        // point 1, so t = 0.5 and the result is 0.5 + 0.5*1.0 = 1.0. 0.5e9 gives
                        // 0, which holds 0.5; 3e9 gives 2 = n, which holds 1.5.
                        i = ~i;
                        if (i == 0)
                            interpolatedCoefficients.Add(coefficients[0]);
                        else if (i >= n)
                            interpolatedCoefficients.Add(coefficients[n - 1]);
                        else
                        {
                            double t = (f - freqList[i - 1]) / (freqList[i] - freqList[i - 1]);
                            interpolatedCoefficients.Add((float)(coefficients[i - 1] + t * (coefficients[i] - coefficients[i - 1])));
                        }
                    }
                }
            }
            // A separate copy, so edits to CurrentCoefficientsList never alter the interpolated
            // list. An empty target frequency list gives empty results.
            currentCoefficients = isApply && calInfo.CalExist ? new List<float>(interpolatedCoefficients) : new List<float>();
        }
        #endregion General

        #region Cal file
        /// <summary>Writes this receiver's cal as the elements ReadRcvrCalCoeffDetail reads.</summary>
        internal void WriteRcvrCalCoeffDetail(XmlTextWriter w)
        {
            // The reader matches elements by name, so their order does not matter. "o" and "R"
            // with invariant culture let the timestamp and numbers parse back exactly.
            w.WriteElementString("DrivingPort", drivingPort.ToString());
            w.WriteElementString("IsApply", isApply.ToString());
            w.WriteElementString("CalExist", calInfo.CalExist.ToString());
            w.WriteElementString("TimeStamp", calInfo.TimeStamp.ToString("o", CultureInfo.InvariantCulture));
            // Writes only indexes where both a frequency and a coefficient exist.
            for (int i = 0; i < freqList.Count && i < coefficients.Count; i++)
            {
                w.WriteStartElement("Point");
                w.WriteAttributeString("Freq", freqList[i].ToString("R", CultureInfo.InvariantCulture));
                w.WriteAttributeString("Coeff", coefficients[i].ToString("R", CultureInfo.InvariantCulture));
                w.WriteEndElement();
            }
        }

        /// <summary>Reads the elements up to the end of this receiver's element.</summary>
        internal void ReadRcvrCalCoeffDetail(XmlTextReader r)
        {
            // An empty element has no content and no end tag, so reading on would consume the
            // following siblings; the cal is left as it was.
            if (r.IsEmptyElement)
                return;
            List<double> freqs = new List<double>();
            List<float> coeffs = new List<float>();
            // The loop stops at the end tag at this element's own depth, so nested end tags do not
            // end it early.
            int depth = r.Depth;
            while (r.Read() && !(r.NodeType == XmlNodeType.EndElement && r.Depth == depth))
            {
                // Text, whitespace and end nodes are skipped; only element names are dispatched.
                if (r.NodeType != XmlNodeType.Element)
                    continue;
                switch (r.Name)
                {
                    case "DrivingPort":
                        // Enum.Parse and bool.Parse throw on unexpected text, which aborts the
                        // read partway through.
                        drivingPort = (MTEnum.PortNumberEnum)Enum.Parse(typeof(MTEnum.PortNumberEnum), r.ReadString());
                        break;
                    case "IsApply":
                        isApply = bool.Parse(r.ReadString());
                        break;
                    case "CalExist":
                        calInfo.CalExist = bool.Parse(r.ReadString());
                        break;
                    case "TimeStamp":
                        calInfo.TimeStamp = DateTime.Parse(r.ReadString(), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
                        break;
                    case "Point":
                        // A Point without either attribute passes null to Parse, which throws.
                        freqs.Add(double.Parse(r.GetAttribute("Freq"), CultureInfo.InvariantCulture));
                        coeffs.Add(float.Parse(r.GetAttribute("Coeff"), CultureInfo.InvariantCulture));
                        break;
                }
            }
            // Points replace the old ones only after the whole element is read. Scalar fields are
            // set as they are met, so a failed read can leave them changed while the old points
            // remain.
            freqList = freqs;
            coefficients = coeffs;
            numFreq = freqs.Count;
            calStrtFreq = numFreq > 0 ? freqs[0] : 0;
            calStopFreq = numFreq > 0 ? freqs[numFreq - 1] : 0;
            // Rebuilds the interpolated and current coefficients from the points and flags just
            // read.
            InterpolatedFlatnessCal();
        }
        #endregion
    }
}
