using System;
using AC_MiddleTierPublic;
using Xunit;

namespace VnaTests
{
    /// <summary>
    /// The Application menu's receiver configuration on the simulated MS46522: what the
    /// Multiple Source soft key does to the active channel.
    /// </summary>
    [Collection("Simulated instrument")]
    public class MeasurementTests
    {
        private readonly ISystemControl sysCtrl;

        public MeasurementTests(SimulatedInstrumentFixture fixture)
        {
            sysCtrl = fixture.SysCtrl;
        }

        [Fact]
        public void MultipleSourceIsRefusedWithoutItsOption()
        {
            // This model builds no multiple-source control and has no option 007: the channel stays Standard.
            sysCtrl.StartSystem();
            sysCtrl.InitializationPhase = false;
            IApplication app = sysCtrl.ChannelCollection.ActiveChannel.CurrentApplication;
            Assert.False(sysCtrl.Configuration.OptionsAvailable.ReceiverOffset_007);
            Assert.Null(app.MultipleSource);
            Assert.ThrowsAny<Exception>(() => app.AppConfigType = MTEnum.AppConfigType.MultipleSource);
            Assert.Equal(MTEnum.AppConfigType.Standard, app.AppConfigType);
        }
    }
}
