using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The external module (OML) test sets, one per waveguide band WR1pt5 to WR15, with the band
    /// limits and RF / LO dividers of TestSetConst; the VDI sibling is VDITestSetCollection.
    /// </summary>
    [Serializable]
    class TestSetCollection : ITestSetCollection, ISerializable
    {
        IDictionary<TestSetConst.TestSetBand, ITestSet> testSets;

        internal TestSetCollection()
        {
            testSets = new Dictionary<TestSetConst.TestSetBand, ITestSet>();
            // WR1pt5 to WR15 are the numOfTestSet contiguous bands of TestSetBand.
            for (TestSetConst.TestSetBand band = TestSetConst.TestSetBand.WR1pt5; band <= TestSetConst.TestSetBand.WR15; band++)
            {
                testSets.Add(band, new TestSet(band));
            }
        }

        public TestSetCollection(SerializationInfo info, StreamingContext context)
        {
            try
            {
                testSets = (IDictionary<TestSetConst.TestSetBand, ITestSet>)info.GetValue("TestSets", typeof(IDictionary<TestSetConst.TestSetBand, ITestSet>));
            }
            catch (Exception)
            {
                SystemControl.Instance.SerializationException = true;
            }
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                info.AddValue("TestSets", testSets);
            }
            catch (Exception)
            {
                SystemControl.Instance.SerializationException = true;
            }
        }

        /// <summary>Copies the values of every band of another collection.</summary>
        public void InitializeFromClone(ITestSetCollection clone)
        {
            foreach (ITestSet testSet in clone)
            {
                ((TestSet)this.testSets[testSet.BandId]).InitializeFromClone(testSet);
            }
        }

        /// <summary>Returns all of the bands to their default values.</summary>
        internal void SetToDefault()
        {
            foreach (KeyValuePair<TestSetConst.TestSetBand, ITestSet> testSet in testSets)
            {
                ((TestSet)testSet.Value).SetToDefault();
            }
        }

        public ITestSet this[TestSetConst.TestSetBand key]
        {
            get { return testSets[key]; }
            set { testSets[key] = value; }
        }

        public IEnumerator<ITestSet> GetEnumerator()
        {
            return testSets.Values.GetEnumerator();
        }
    }

    /// <summary>
    /// One external module test set band. The defaults are TestSetConst's band limits and dividers,
    /// multipliers 1; the RF and LO share the common offset when their dividers are equal.
    /// </summary>
    [Serializable]
    class TestSet : ITestSet, ISerializable
    {
        TestSetConst.TestSetBand bandId;
        double bandStartFreq;
        double bandStopFreq;
        int rfDiv = 1;
        int loDiv = 1;
        int rfMult = TestSetConst.defaultRFMult;
        int loMult = TestSetConst.defaultLOMult;
        bool commonOffset;

        internal TestSet(TestSetConst.TestSetBand band)
        {
            bandId = band;
            SetToDefault();
        }

        public TestSet(SerializationInfo info, StreamingContext context)
        {
            try
            {
                bandId = (TestSetConst.TestSetBand)info.GetValue("BandId", typeof(TestSetConst.TestSetBand));
                bandStartFreq = info.GetDouble("BandStartFreq");
                bandStopFreq = info.GetDouble("BandStopFreq");
                rfDiv = info.GetInt32("RFDiv");
                loDiv = info.GetInt32("LODiv");
                rfMult = info.GetInt32("RFMult");
                loMult = info.GetInt32("LOMult");
                commonOffset = info.GetBoolean("CommonOffset");
            }
            catch (Exception)
            {
                SystemControl.Instance.SerializationException = true;
            }
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("BandId", bandId);
            info.AddValue("BandStartFreq", bandStartFreq);
            info.AddValue("BandStopFreq", bandStopFreq);
            info.AddValue("RFDiv", rfDiv);
            info.AddValue("LODiv", loDiv);
            info.AddValue("RFMult", rfMult);
            info.AddValue("LOMult", loMult);
            info.AddValue("CommonOffset", commonOffset);
        }

        internal void InitializeFromClone(ITestSet clone)
        {
            bandStartFreq = clone.BandStartFreq;
            bandStopFreq = clone.BandStopFreq;
            rfDiv = clone.RFDiv;
            loDiv = clone.LODiv;
            rfMult = clone.RFMult;
            loMult = clone.LOMult;
            commonOffset = clone.CommonOffset;
        }

        internal void SetToDefault()
        {
            switch (bandId)
            {
                case TestSetConst.TestSetBand.WR1pt5: Set(TestSetConst.WR1pt5_BandStart, TestSetConst.WR1pt5_BandStop, TestSetConst.WR1pt5_RFDiv, TestSetConst.WR1pt5_LODiv); break;
                case TestSetConst.TestSetBand.WR2pt2: Set(TestSetConst.WR2pt2_BandStart, TestSetConst.WR2pt2_BandStop, TestSetConst.WR2pt2_RFDiv, TestSetConst.WR2pt2_LODiv); break;
                case TestSetConst.TestSetBand.WR3: Set(TestSetConst.WR3_BandStart, TestSetConst.WR3_BandStop, TestSetConst.WR3_RFDiv, TestSetConst.WR3_LODiv); break;
                case TestSetConst.TestSetBand.WR5: Set(TestSetConst.WR5_BandStart, TestSetConst.WR5_BandStop, TestSetConst.WR5_RFDiv, TestSetConst.WR5_LODiv); break;
                case TestSetConst.TestSetBand.WR6: Set(TestSetConst.WR6_BandStart, TestSetConst.WR6_BandStop, TestSetConst.WR6_RFDiv, TestSetConst.WR6_LODiv); break;
                case TestSetConst.TestSetBand.WR8: Set(TestSetConst.WR8_BandStart, TestSetConst.WR8_BandStop, TestSetConst.WR8_RFDiv, TestSetConst.WR8_LODiv); break;
                case TestSetConst.TestSetBand.WR10: Set(TestSetConst.WR10_BandStart, TestSetConst.WR10_BandStop, TestSetConst.WR10_RFDiv, TestSetConst.WR10_LODiv); break;
                case TestSetConst.TestSetBand.WR10Ext: Set(TestSetConst.WR10Ext_BandStart, TestSetConst.WR10Ext_BandStop, TestSetConst.WR10Ext_RFDiv, TestSetConst.WR10Ext_LODiv); break;
                case TestSetConst.TestSetBand.WR12: Set(TestSetConst.WR12_BandStart, TestSetConst.WR12_BandStop, TestSetConst.WR12_RFDiv, TestSetConst.WR12_LODiv); break;
                case TestSetConst.TestSetBand.WR12Ext: Set(TestSetConst.WR12Ext_BandStart, TestSetConst.WR12Ext_BandStop, TestSetConst.WR12Ext_RFDiv, TestSetConst.WR12Ext_LODiv); break;
                case TestSetConst.TestSetBand.WR15: Set(TestSetConst.WR15_BandStart, TestSetConst.WR15_BandStop, TestSetConst.WR15_RFDiv, TestSetConst.WR15_LODiv); break;
            }
            rfMult = TestSetConst.defaultRFMult;
            loMult = TestSetConst.defaultLOMult;
        }

        private void Set(double start, double stop, int rfDivider, int loDivider)
        {
            bandStartFreq = start;
            bandStopFreq = stop;
            rfDiv = rfDivider;
            loDiv = loDivider;
            commonOffset = rfDivider == loDivider;
        }

        public TestSetConst.TestSetBand BandId
        {
            get { return bandId; }
        }

        public double BandStartFreq
        {
            get { return bandStartFreq; }
            set { bandStartFreq = value; }
        }

        public double BandStopFreq
        {
            get { return bandStopFreq; }
            set { bandStopFreq = value; }
        }

        public int RFDiv
        {
            get { return rfDiv; }
            set { rfDiv = value; }
        }

        public int LODiv
        {
            get { return loDiv; }
            set { loDiv = value; }
        }

        public int RFMult
        {
            get { return rfMult; }
            set { rfMult = value; }
        }

        public int LOMult
        {
            get { return loMult; }
            set { loMult = value; }
        }

        public bool CommonOffset
        {
            get { return commonOffset; }
            set { commonOffset = value; }
        }
    }
}
