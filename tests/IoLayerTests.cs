using System;
using Xunit;

namespace VnaTests
{
    public class OnePortHardwareTests
    {
        [Fact]
        public void ModelSelectsItsFactoryBands()
        {
            var four = new ONEPortHWLib.VnaConfiguration(ONEPortHWLib.ModelConfig.FourGHz);
            Assert.Equal(396, four.NumFactoryCalPoints);
            Assert.Equal(40, four.MinFrequency);
            Assert.Equal(4000, four.MaxFrequency);

            var six = new ONEPortHWLib.VnaConfiguration(ONEPortHWLib.ModelConfig.SixGHz);
            Assert.Equal(600, six.NumFactoryCalPoints);
            Assert.Equal(1, six.MinFrequency);
            Assert.Equal(6000, six.MaxFrequency);
        }

        [Fact]
        public void RevIISweepPointsPackIntoSixtyFourByteRecords()
        {
            var settings = new ONEPortHWLib.HWSettingsRevII(2);
            var device = new ONEPortHWLib.HWCalData();
            settings.ComputeSettingsFromFrequency(1000.0, false, false, ref device, 0, 100);
            settings.ComputeSettingsFromFrequency(0.5, false, false, ref device, 1, 100);

            uint samples;
            Assert.True(settings.GetNumberOfSamplesMinus1(0, out samples));
            Assert.Equal(199u, samples);
            Assert.True(settings.GetNumberOfSamplesMinus1(1, out samples));
            Assert.Equal(99u, samples);

            byte[] sweep;
            settings.ConvertToByteArray(out sweep);
            Assert.Equal(128, sweep.Length);
            Assert.Equal(199, BitConverter.ToUInt16(sweep, 41));
            Assert.Equal(99, BitConverter.ToUInt16(sweep, 64 + 41));
            // Below 1 MHz the IF filter switch (0x20) is set in the point's control bits.
            Assert.Equal(0, sweep[46] & 0x20);
            Assert.Equal(0x20, sweep[64 + 46] & 0x20);
        }

        [Fact]
        public void SamplesOfAPointPastTheSweepAreRefused()
        {
            var settings = new ONEPortHWLib.HWSettingsRevII(2);
            uint samples;
            Assert.False(settings.GetNumberOfSamplesMinus1(2, out samples));
            Assert.Equal(1u, samples);
        }
    }
}
