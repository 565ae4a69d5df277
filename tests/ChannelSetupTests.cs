using System;
using System.IO;
using AC_MiddleTier;
using AC_MiddleTierPublic;
using Xunit;

namespace VnaTests
{
    /// <summary>
    /// The channel and sweep setup of the simulated model, through the program's own pieces as
    /// MainForm joins them: the start's setup (the factory's DeserializeSetup), and the setup jobs.
    /// </summary>
    [Collection("Simulated instrument")]
    public class ChannelSetupTests
    {
        private readonly ISystemControl sysCtrl;

        public ChannelSetupTests(SimulatedInstrumentFixture fixture)
        {
            sysCtrl = fixture.SysCtrl;
        }

        [Fact]
        public void StartPresetsTheChannelSetupOfTheModel()
        {
            IApplication app = sysCtrl.ChannelCollection.ActiveChannel.CurrentApplication;
            app.LinearFrequencySweep.Frequency.NumPoints = 51;
            app.IFBWVal = 10000;
            // With no preset file yet, the start's setup applies the model's defaults and keeps
            // them as the preset file.
            File.Delete(IntMTConstants.PresetSetupFilePath);
            RootFactory.Instance.GetFactory("").DeserializeSetup(sysCtrl);
            Assert.Equal(1000, app.IFBWVal);
            Assert.Equal(201, app.LinearFrequencySweep.Frequency.NumPoints);
            Assert.Equal(MTEnum.SweepTypeEnum.LinearFrequencySweep, app.SweepType);
            Assert.Equal(10, sysCtrl.ChannelCollection.ActiveChannel.NumberOfDivision);
            Assert.True(File.Exists(IntMTConstants.PresetSetupFilePath));

            // The sweep that follows has the preset's 201 points in channel 1's S11 trace.
            sysCtrl.StartSystem();
            sysCtrl.InitializationPhase = false;
            app.Commit();
            ITrace trace = app.TraceCollection.ActiveTrace;
            for (int i = 0; i < 100 && trace.FinalData.Count != 201; i++)
                System.Threading.Thread.Sleep(100);
            Assert.Equal(MTEnum.ResponseEnum.S11, trace.TraceResponseName);
            Assert.Equal(201, trace.FinalData.Count);
        }
    }
}
