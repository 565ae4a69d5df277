/*
 * Reports the outcome of one self-test: the test that ran, its result status, one or four measured
 * readings, and the upper and lower limits it was judged against. The six constructors use four
 * different test-name enums, and each writes only its matching name property. Only the two
 * overloads that take a hardware type set HardwareModule. Every setter is internal, so outside the
 * assembly the event is read-only.
 */
using System;

namespace AC_MiddleTierPublic
{
    /// <summary>
    /// Reports one self-test result with its pass limits; each hardware family has its own
    /// test-name enum, and only the one set by the chosen constructor is meaningful.
    /// </summary>
    public class SelfTestEventArgs : EventArgs
    {
        MTEnum.HardwareModuleTypeEnum hwType;

        /// <summary>
        /// Three constructors set this plain name: the two that also take the hardware type, and
        /// the five-argument overload without it.
        /// </summary>
        MTEnum.SelfTestNameEnum testName;
        MTEnum.SelfTestNameEnumKrakatoa testNameK;
        MTEnum.SelfTestNameEnumKittyHawk testNameKy;
        MTEnum.SelfTestNameEnumONEPort testNameO;
        /// <summary>
        /// The limits are stored as given. Nothing here checks that the maximum is at least the
        /// minimum or that TstValue lies between them, so TestResult is the only verdict the event
        /// carries.
        /// </summary>
        double maximumValueTestedAgainst;
        double minimumValueTestedAgainst;

        MTEnum.CalStatus testResult;
        /// <summary>
        /// Every constructor sets this primary reading, so it is the only measured value that
        /// always comes from the caller.
        /// </summary>
        double tstValue;
        double tstValue2;
        double tstValue3;
        double tstValue4;

        public double TstValue
        {
            get { return tstValue; }
            internal set { tstValue = value; }
        }
        public double TstValue2
        {
            get { return tstValue2; }
            internal set { tstValue2 = value; }
        }
        public double TstValue3
        {
            get { return tstValue3; }
            internal set { tstValue3 = value; }
        }
        public double TstValue4
        {
            get { return tstValue4; }
            internal set { tstValue4 = value; }
        }
        public MTEnum.CalStatus TestResult
        {
            get { return testResult; }
            internal set { testResult = value; }
        }
        public double MinimumValueTestedAgainst
        {
            get { return minimumValueTestedAgainst; }
            internal set { minimumValueTestedAgainst = value; }
        }
        public double MaximumValueTestedAgainst
        {
            get { return maximumValueTestedAgainst; }
            internal set { maximumValueTestedAgainst = value; }
        }

        public MTEnum.SelfTestNameEnum TestName
        {
            get { return testName; }
            internal set { testName = value; }
        }
        public MTEnum.SelfTestNameEnumKrakatoa TestNameKrakatoa
        {
            get { return testNameK; }
            internal set { testNameK = value; }
        }
        public MTEnum.SelfTestNameEnumKittyHawk TestNameKittyHawk
        {
            get { return testNameKy; }
            internal set { testNameKy = value; }
        }
        public MTEnum.SelfTestNameEnumONEPort TestNameONEPort
        {
            get { return testNameO; }
            internal set { testNameO = value; }
        }

        public MTEnum.HardwareModuleTypeEnum HardwareModule
        {
            get { return hwType; }
            internal set { hwType = value; }
        }

        /// <summary>
        /// TstValue2 to TstValue4 stay 0 unless the nine-argument overload is used.
        /// </summary>
        public SelfTestEventArgs(MTEnum.HardwareModuleTypeEnum hwType,MTEnum.SelfTestNameEnum tstName, 
                                    MTEnum.CalStatus tstResult, double tstVal, double high, double low)
        {
            this.HardwareModule = hwType;
            this.TestName = tstName;
            this.TestResult = tstResult;
            // high is stored as the maximum limit and low as the minimum.
            this.MaximumValueTestedAgainst = high;
            this.MinimumValueTestedAgainst = low;
            this.TstValue = tstVal;
        }
        /// <summary>
        /// HardwareModule stays at its enum default in this overload and in the three
        /// family-specific overloads below.
        /// </summary>
        public SelfTestEventArgs(MTEnum.SelfTestNameEnum tstName, MTEnum.CalStatus tstResult, double tstVal, double high, double low)
        {
            this.TestName = tstName;
            this.TestResult = tstResult;
            this.MaximumValueTestedAgainst = high;
            this.MinimumValueTestedAgainst = low;
            this.TstValue = tstVal;
        }        

        /// <summary>
        /// Only the Krakatoa name is set here. TestName, TestNameKittyHawk and TestNameONEPort stay
        /// at their enum defaults, which is the value 0.
        /// </summary>
        public SelfTestEventArgs(MTEnum.SelfTestNameEnumKrakatoa tstName, MTEnum.CalStatus tstResult, double tstVal, double high, double low)
        {
            this.TestNameKrakatoa = tstName;
            this.TestResult = tstResult;
            this.MaximumValueTestedAgainst = high;
            this.MinimumValueTestedAgainst = low;
            this.TstValue = tstVal;
        }
        public SelfTestEventArgs(MTEnum.SelfTestNameEnumKittyHawk tstName, MTEnum.CalStatus tstResult, double tstVal, double high, double low)
        {
            this.TestNameKittyHawk = tstName;
            this.TestResult = tstResult;
            this.MaximumValueTestedAgainst = high;
            this.MinimumValueTestedAgainst = low;
            this.TstValue = tstVal;
        }
        /// <summary>
        /// The three family-specific overloads differ only in which name property they write, and
        /// their other parameters match the five-argument plain overload. The compiler therefore
        /// picks the constructor by the enum type of the first argument.
        /// </summary>
        public SelfTestEventArgs(MTEnum.SelfTestNameEnumONEPort tstName, MTEnum.CalStatus tstResult, double tstVal, double high, double low)
        {
            this.TestNameONEPort = tstName;
            this.TestResult = tstResult;
            this.MaximumValueTestedAgainst = high;
            this.MinimumValueTestedAgainst = low;
            this.TstValue = tstVal;
        }
        

        /// <summary>
        /// This overload fills all four measured values for tests that report more than one
        /// reading.
        /// </summary>
        public SelfTestEventArgs(MTEnum.HardwareModuleTypeEnum hwType, MTEnum.SelfTestNameEnum tstName,
                           MTEnum.CalStatus tstResult, double tstVal, double tstVal2, double tstVal3, double tstVal4, double high, double low)
        {
            // The four readings come before high and low. With six doubles in a row, a misplaced
            // argument compiles without complaint.
            this.HardwareModule = hwType;
            this.TestName = tstName;
            this.TestResult = tstResult;
            this.MaximumValueTestedAgainst = high;
            this.MinimumValueTestedAgainst = low;
            this.TstValue = tstVal;
            this.TstValue2 = tstVal2;
            this.TstValue3 = tstVal3;
            this.TstValue4 = tstVal4;            
        }       
    }
}
