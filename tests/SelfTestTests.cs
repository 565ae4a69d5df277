using System;
using System.Threading;
using AC_MiddleTierPublic;
using Xunit;

namespace VnaTests
{
    /// <summary>
    /// System > Self-Test: the dialog's Start marks the modules to test under its names (Source,
    /// AnalogIF, DSPandPC, RFDeck) and asks the middle tier's self test to run (SelfTestWorker),
    /// which reads them under its own; the simulated instrument answers with the final result.
    /// </summary>
    [Collection("Simulated instrument")]
    public class SelfTestTests
    {
        private readonly ISystemControl sysCtrl;

        public SelfTestTests(SimulatedInstrumentFixture fixture)
        {
            sysCtrl = fixture.SysCtrl;
        }

        [Fact]
        public void TriggeredSelfTestOfTheDialogsModulesReportsTheFinalResult()
        {
            sysCtrl.StartSystem();
            ISelfTest selfTest = sysCtrl.Diagnostics.SelfTest;
            var final = new ManualResetEvent(false);
            MTEnum.CalStatus result = MTEnum.CalStatus.Fail;
            EventHandler<OneParamEventArg<MTEnum.CalStatus>> done = (s, e) => { result = e.Arg1; final.Set(); };
            selfTest.FinalSelfTestResultEvent += done;
            try
            {
                foreach (bool source in new[] { true, false })
                {
                    final.Reset();
                    result = MTEnum.CalStatus.Fail;
                    selfTest.HardwareModuleTable[MTEnum.HardwareModuleTypeEnum.Source] = source;
                    selfTest.SelfTestWorker(MTEnum.SelfTestType.AllAtOnce, SelfTestRequestor.Analyzer);
                    Assert.True(final.WaitOne(20000));
                    Assert.Equal(MTEnum.CalStatus.Pass, result);
                }
            }
            finally
            {
                selfTest.FinalSelfTestResultEvent -= done;
            }
        }
    }
}
