using System;
using System.Collections.Generic;

using AC_MiddleTierPublic;
using CenterSpace.NMath.Core;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// One RF cal error term: a complex value per frequency point.
    /// </summary>
    [Serializable]
    internal class RFCalCoefficient : IRFCalCoefficient
    {
        private List<FloatComplex> dataValue;
        private MTEnum.ErrorTerms termId;

        public RFCalCoefficient(int numPoints, FloatComplex initialValue, MTEnum.ErrorTerms term)
        {
            termId = term;
            dataValue = new List<FloatComplex>(numPoints);
            for (int i = 0; i < numPoints; i++)
            {
                dataValue.Add(initialValue);
            }
        }

        public int NumPoints
        {
            get { return dataValue.Count; }
            set
            {
                // Points past the new count are dropped; new points start at zero.
                if (value < dataValue.Count)
                {
                    dataValue.RemoveRange(value, dataValue.Count - value);
                }
                while (dataValue.Count < value)
                {
                    dataValue.Add(new FloatComplex(0, 0));
                }
            }
        }

        public List<FloatComplex> DataValue
        {
            get { return dataValue; }
            set { dataValue = value; }
        }

        public MTEnum.ErrorTerms TermId
        {
            get { return termId; }
        }
    }

    /// <summary>
    /// The error terms of a channel's RF cal (each a complex value per point) with the cal's
    /// frequency list, status and the serial numbers of the instrument it was made on.
    /// </summary>
    [Serializable]
    internal class RFCalCoefficientCollection : IRFCalCoefficientCollection, SerializationCoeff
    {
        private MTEnum.ChannelEnum chanNum;
        [NonSerialized]
        private ISystemControl sysCtrl;
        private Dictionary<MTEnum.ErrorTerms, IRFCalCoefficient> terms = new Dictionary<MTEnum.ErrorTerms, IRFCalCoefficient>();
        private List<double> frequencyList = new List<double>();
        private int numPoints;
        private PostProcessing.CalStatusWithoutDSPTimeStamp calInfo = new PostProcessing.CalStatusWithoutDSPTimeStamp();
        private string serialNumber = "NONE";
        private string serialNumberK2 = "NONE";

        public RFCalCoefficientCollection(MTEnum.ChannelEnum chanNum)
        {
            this.chanNum = chanNum;
        }

        public RFCalCoefficientCollection(MTEnum.ChannelEnum chanNum, ISystemControl sysCtrl)
            : this(chanNum)
        {
            this.sysCtrl = sysCtrl;
        }

        public RFCalCoefficientCollection(MTEnum.ChannelEnum chanNum, IIApplicationAccessPoint channelComponents)
            : this(chanNum)
        {
        }

        public MTEnum.ChannelEnum ChanNum
        {
            get { return chanNum; }
        }

        public int NumPoints
        {
            get { return numPoints; }
            set { Resize(value); }
        }

        public int Count
        {
            get { return terms.Count; }
        }

        public IRFCalCoefficient this[MTEnum.ErrorTerms key]
        {
            get { return terms[key]; }
            set { terms[key] = value; }
        }

        public List<double> FrequencyList
        {
            get { return frequencyList; }
        }

        public IHardwareCalStatus CalInfo
        {
            get { return calInfo; }
        }

        public string SerialNumber
        {
            get { return serialNumber; }
        }

        public string SerialNumberK2
        {
            get { return serialNumberK2; }
        }

        /// <summary>
        /// Makes a fresh table: the terms from the first up to (not including) maxTerms, which is
        /// the number of terms the cal needs, each of numPoints zero values.
        /// </summary>
        public void CreateCoefficientTable(MTEnum.ErrorTerms maxTerms, int numPoints)
        {
            terms.Clear();
            for (MTEnum.ErrorTerms t = MTEnum.ErrorTerms.FirstErrorTerms; t < maxTerms; t++)
            {
                terms[t] = new RFCalCoefficient(numPoints, new FloatComplex(0, 0), t);
            }
            this.numPoints = numPoints;
        }

        public void CreateFreqList(int numPoints)
        {
            frequencyList = new List<double>(new double[numPoints]);
        }

        /// <summary>
        /// The cal's frequencies: the first numPoints of freqs.
        /// </summary>
        public void CreateFreqList(int numPoints, List<double> freqs)
        {
            frequencyList = new List<double>(numPoints);
            for (int i = 0; i < numPoints && i < freqs.Count; i++)
            {
                frequencyList.Add(freqs[i]);
            }
        }

        /// <summary>
        /// A list 0, 1, 2 … numPoints - 1 (tables indexed by point rather than frequency).
        /// </summary>
        public void CreateFreqListWithIncreasingValue(int numPoints)
        {
            frequencyList = new List<double>(numPoints);
            for (int i = 0; i < numPoints; i++)
            {
                frequencyList.Add(i);
            }
        }

        public void Resize(int numPoint)
        {
            foreach (IRFCalCoefficient c in terms.Values)
            {
                c.NumPoints = numPoint;
            }
            if (frequencyList.Count > numPoint)
            {
                frequencyList.RemoveRange(numPoint, frequencyList.Count - numPoint);
            }
            while (frequencyList.Count < numPoint)
            {
                frequencyList.Add(0);
            }
            numPoints = numPoint;
        }

        /// <summary>
        /// Writes the table to the serialization folder as name.xml, stamped with this
        /// instrument's serial numbers (RecallCoefficients checks them).
        /// </summary>
        public void SerializeCoefficientTable(string name)
        {
            if (sysCtrl != null)
            {
                serialNumber = sysCtrl.Configuration.SerialNum;
                serialNumberK2 = sysCtrl.Configuration.SerialNumK2;
            }
            BinarySerializer<RFCalCoefficientCollection> serializer = new BinarySerializer<RFCalCoefficientCollection>(name);
            serializer.FileName = IntMTConstants.XMLfilePath;
            serializer.ToStream(this);
        }

        /// <summary>
        /// Debug dump: one line per point in name.txt in the serialization folder, the frequency
        /// then each term's real and imaginary parts.
        /// </summary>
        public void WriteCoefficientTable(string name)
        {
            using (System.IO.StreamWriter w = new System.IO.StreamWriter(IntMTConstants.XMLfilePath + name + ".txt"))
            {
                w.WriteLine("Freq\t" + string.Join("\t", new List<MTEnum.ErrorTerms>(terms.Keys).ConvertAll(t => t.ToString()).ToArray()));
                for (int i = 0; i < numPoints; i++)
                {
                    System.Text.StringBuilder line = new System.Text.StringBuilder(i < frequencyList.Count ? frequencyList[i].ToString() : "");
                    foreach (IRFCalCoefficient c in terms.Values)
                    {
                        FloatComplex v = c.DataValue[i];
                        line.Append("\t" + v.Real + "," + v.Imag);
                    }
                    w.WriteLine(line.ToString());
                }
            }
        }

        public static void CopyRFCalCollection(IRFCalCoefficientCollection dest, IRFCalCoefficientCollection src)
        {
            CopyRFCalCollection(dest, src, true);
        }

        /// <summary>
        /// Copies src's terms (as new lists) into dest, and its frequency list when copyFreqList.
        /// </summary>
        public static void CopyRFCalCollection(IRFCalCoefficientCollection dest, IRFCalCoefficientCollection src, bool copyFreqList)
        {
            RFCalCoefficientCollection d = (RFCalCoefficientCollection)dest;
            RFCalCoefficientCollection s = (RFCalCoefficientCollection)src;
            d.terms.Clear();
            foreach (KeyValuePair<MTEnum.ErrorTerms, IRFCalCoefficient> pair in s.terms)
            {
                RFCalCoefficient copy = new RFCalCoefficient(0, new FloatComplex(0, 0), pair.Key);
                copy.DataValue = new List<FloatComplex>(pair.Value.DataValue);
                d.terms[pair.Key] = copy;
            }
            d.numPoints = s.numPoints;
            if (copyFreqList)
            {
                d.frequencyList = new List<double>(s.frequencyList);
            }
            d.calInfo.InitializeFromClone(s.calInfo);
            d.serialNumber = s.serialNumber;
            d.serialNumberK2 = s.serialNumberK2;
        }

        /// <summary>
        /// One cal record text of the exported term sets: a line with this instrument's serial
        /// numbers, then each set that is present.
        /// </summary>
        public string Serialize(string[] records)
        {
            System.Text.StringBuilder text = new System.Text.StringBuilder();
            text.Append(serialNumber).Append(';').Append(serialNumberK2).AppendLine();
            if (records != null)
            {
                foreach (string record in records)
                {
                    if (!string.IsNullOrEmpty(record))
                        text.Append(record);
                }
            }
            return text.ToString();
        }
    }

    /// <summary>A coefficient table that writes exported error term sets as one record text.</summary>
    internal interface SerializationCoeff
    {
        string Serialize(string[] records);
    }
}
