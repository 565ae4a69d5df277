using Xunit;

namespace VnaTests
{
    public class SensorSimulatorTests
    {
        [Fact]
        public void SimulatorFindsItsDevice()
        {
            var driver = new CydaVex.GSSensorUsbDriverSimulator();
            Assert.NotNull(driver);
        }
    }
}
