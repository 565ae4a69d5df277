/*
 * Records self-test results: indSelfTestData holds one test's name, status, four measured values
 * and an upper and lower limit, and selfTestData keeps an ordered list of those entries with an
 * overall completion flag and status. Entries are added only through addindTest and read back by
 * position using indTestCount and getindTest. The overall status is never derived from the
 * entries, so callers must set testResult and testComplete themselves.
 */
using System.Collections.Generic;
using AC_MiddleTierPublic;

namespace SystemVariables
{
    public class indSelfTestData
    {
        /* INCLUDE ALL FIELDS ASSOCIATED WITH A SINGLE TEST READBACK */
        private MTEnum.SelfTestNameEnum testname;
        private MTEnum.CalStatus testresult;
        private double testvalue;
		private double testvalue2;
		private double testvalue3;
		private double testvalue4;

        
        /* field for determining if the test is a pass or fail */
        private double upperspec;
        /// <summary>
        /// The limits are only stored: no method here compares any test value against them, and the
        /// stored status is whatever the caller passed in.
        /// </summary>
        private double lowerspec;

        /* class constructor */
        public indSelfTestData(MTEnum.SelfTestNameEnum tname, MTEnum.CalStatus tresult, double tvalue, double tvalue2, double tvalue3, double tvalue4, double uspec, double lspec)
        {
            testname = tname;
            testresult = tresult;
            testvalue = tvalue;
			testvalue2 = tvalue2;
			testvalue3 = tvalue3;
			testvalue4 = tvalue4;
            upperspec = uspec;
            lowerspec = lspec;
        }

        public MTEnum.SelfTestNameEnum testName
        {
            get { return testname; }
			set { testname = value; }
        }

        public MTEnum.CalStatus testResult
        {
            get { return testresult; }
			set { testresult = value; }
        }

        public double testValue
        {
            get { return testvalue; }
			set { testvalue = value; }
        }
		public double testValue2
		{
			get { return testvalue2; }
			set { testvalue2 = value; }
		}
		public double testValue3
		{
			get { return testvalue3; }
			set { testvalue3 = value; }
		}
		public double testValue4
		{
			get { return testvalue4; }
			set { testvalue4 = value; }
		}
        public double upperSpec
        {
            get { return upperspec; }
            set { upperspec = value; }
        }
        public double lowerSpec
        {
            get { return lowerspec; }
            set { lowerspec = value; }
        }
    }

    public class selfTestData
    {
        private bool testcomplete;
        private MTEnum.CalStatus testresult;
        private List<indSelfTestData> indtest;

        public selfTestData()
        {
            testcomplete = false;
            // The overall status starts at Pass and stays there until a caller changes it; adding
            // a failing entry does not alter it.
            testresult = MTEnum.CalStatus.Pass;
            indtest = new List<indSelfTestData>();
        }

        /// <summary>
        /// Returns the object to its constructed state, clearing the existing list in place so the
        /// same instance can be reused for another run.
        /// </summary>
        public void init()
        {
            testcomplete = false;
            testresult = MTEnum.CalStatus.Pass;
            indtest.Clear();
        }
        public bool testComplete
        {
            get { return testcomplete; }
            set { testcomplete = value; }
        }
        public MTEnum.CalStatus testResult
        {
            get { return testresult; }
            set { testresult = value; }
        }
        public int indTestCount
        {
            get { return indtest.Count; }
        }
        /// <summary>
        /// Indexes the list directly, so an index below 0 or at or above indTestCount throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public indSelfTestData getindTest(int index)
        {
            return indtest[index];
        }


        /// <summary>
        /// Entries keep the order of these calls, so getindTest(0) is the first test added;
        /// duplicate test names are allowed.
        /// </summary>
        public void addindTest(MTEnum.SelfTestNameEnum tname, MTEnum.CalStatus tresult, double tvalue, double tvalue2, double tvalue3, double tvalue4, double uspec, double lspec)
        {
            indtest.Add(new indSelfTestData(tname, tresult, tvalue, tvalue2, tvalue3, tvalue4, uspec, lspec));
        }
    }
}
