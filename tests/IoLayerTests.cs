/*
 * Checks hardware-layer pieces that work without a unit attached. These include the model tables,
 * the packing of sweep points into byte records, the frequency-list computation, the driver
 * wrapper's no-card answers, power sensor handling and calibration failure reporting. Several
 * tests call private members through reflection to drive parsing or event handling directly. The
 * Krakatoa tests run on the shared simulated instrument. They build the cal object by reflection
 * and swap a channel's config for the Krakatoa one, then put the original back in finally.
 */
using System;
using Xunit;

namespace VnaTests
{
    public class OnePortHardwareTests
    {
        [Fact]
        public void ModelSelectsItsFactoryBands()
        {
            // The model enum alone picks the cal point count and the frequency limits; the six-GHz
            // model has both more points and a lower minimum.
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
            // Two points at 1000.0 and 0.5; the fifth argument is the point index the settings
            // land in.
            settings.ComputeSettingsFromFrequency(1000.0, false, false, ref device, 0, 100);
            settings.ComputeSettingsFromFrequency(0.5, false, false, ref device, 1, 100);

            uint samples;
            // The method returns true for a valid index and gives the count minus one: 199 and 99
            // mean 200 and 100 samples for the two points.
            Assert.True(settings.GetNumberOfSamplesMinus1(0, out samples));
            Assert.Equal(199u, samples);
            Assert.True(settings.GetNumberOfSamplesMinus1(1, out samples));
            Assert.Equal(99u, samples);

            byte[] sweep;
            settings.ConvertToByteArray(out sweep);
            // Each point packs into a 64-byte record, so two points give 2 × 64 = 128 bytes.
            Assert.Equal(128, sweep.Length);
            // The sample count minus one sits as a UInt16 at offset 41 of each record, so the
            // second point's copy is at 64 + 41 = 105.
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
            // A two-point sweep has indices 0 and 1, so index 2 returns false; the out value is
            // then 1.
            Assert.False(settings.GetNumberOfSamplesMinus1(2, out samples));
            Assert.Equal(1u, samples);
        }
    }
}

namespace VnaTests
{
    public class KittyHawkHardwareTests
    {
        [Fact]
        public void FactoryCalListCoversTheModelBandsInHertz()
        {
            var config = new KittyHawkHWLib.VnaConfiguration(KittyHawkHWLib.ModelConfig.EightGHz);
            double[] list = config.FactoryCalFrequencyList;
            // The 216 entries are in Hz, from 1 MHz up to 8 GHz.
            Assert.Equal(216, list.Length);
            Assert.Equal(1e6, list[0]);
            // The last point of each band is its exact stop, the next band starts 1 Hz above it.
            Assert.Equal(10e6, list[10]);
            Assert.Equal(10000001, list[11]);
            Assert.Equal(8e9, list[215]);
            // 8000 against a last list entry of 8e9 Hz shows that MaxFrequency is kept in MHz
            // while the list is in Hz.
            Assert.Equal(8000, config.MaxFrequency);
        }

        [Fact]
        public void SweepListStepsAndClampsAtTheStopFrequency()
        {
            var computation = new KittyHawkHWLib.FreqListComputation(5);
            // Start 100, stop 200, step 30 give 100, 130, 160 and 190; the next step of 220 would
            // pass the stop, so the fifth point is clamped to 200. Outputs are in Hz (×1e6).
            computation.ComputeFrequencyList(100, 200, 30, 5, 1, 0, 3, true);
            var points = computation._FrequencyList;
            Assert.Equal(new ulong[] { 100000000, 130000000, 160000000, 190000000, 200000000 },
                         Array.ConvertAll(points, p => p.Frequency));
            // Point numbers are zero-based, so the fifth point is 4.
            Assert.Equal(4, points[4].PointNumber);
            Assert.Equal(KittyHawkHWLib.FreqListComputation.MEAS_DIR_FORWARD, points[0].Direction);
            // The heterodyne path is on only up to 137.5 MHz.
            Assert.Equal(1, points[0].myCtrlLines.HET_EN);
            Assert.Equal(0, points[2].myCtrlLines.HET_EN);
            // The list's byte size is exactly five marshaled structs, with no header or padding
            // between points.
            Assert.Equal(5 * System.Runtime.InteropServices.Marshal.SizeOf(typeof(KittyHawkHWLib.ComputedSettingsStruct)),
                         computation.NumberOfBytesInList());
        }

        [Fact]
        public void WithoutAUnitTheWrapperReportsNoCardsAndKeepsDefaults()
        {
            int count;
            // With no unit present, enumeration reports no cards and a count of 0.
            Assert.Equal(DriverConstants.WD_Driver_RetType.WD_DRIVER_FOUND_NO_CARDS,
                         DriverWrapper_KittyHawk.KittyHawkDriverWrapper.WD_Driver_EnumerateDevices(out count));
            Assert.Equal(0, count);

            DriverConstants.WD_Driver_Device_Info info;
            // Asking for device 0 still succeeds and fills the info with defaults rather than
            // failing.
            Assert.Equal(DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK,
                         DriverWrapper_KittyHawk.KittyHawkDriverWrapper.WD_Driver_GetDeviceInfo(0, out info));
            // Firmware that did not load is marked by PCI version 0; the defaults stay.
            Assert.Equal(0u, info.dw_PciVer);
            // The serial number is the default the wrapper leaves in place.
            Assert.Equal(12345678u, info.dwSerialNumber);
        }

        [Fact]
        public void IFCalibrationWhoseSweepDoesNotStartIsReportedAsFailed()
        {
            // Without a unit the list sweep does not start, so no IF gain data may be saved as good.
            var handler = new KittyHawkHWLib.ifCalibrationHandler();
            // The value starts as null; xUnit's Assert.False fails on null, so the test needs
            // CompletionComplete to fire during CalibrateIF with false, not merely not to fire.
            bool? succeeded = null;
            handler.CalibrationComplete += (s, e) =>
                succeeded = ((KittyHawkHWLib.HwLibCalibrationEventArgs)e).CalibrationSucceeded;
            handler.CalibrateIF(true);
            Assert.False(succeeded);
        }
    }
}

namespace VnaTests
{
    public class PowerSensorTests
    {
        [Fact]
        public void WithoutADetectedSensorNoCalibrationMeterIsHandedOut()
        {
            var manager = new USBSensor.USBPowerSensorManager();
            // Without a detected sensor, the request throws VNASystemException with
            // INVALID_PARAMETER, and selecting meter ID 0 throws as well.
            var ex = Assert.Throws<AC_MiddleTierPublic.VNAException.VNASystemException>(
                () => manager.GetPowerMeterForCalibration());
            Assert.Equal(AC_MiddleTierPublic.VNAException.ExceptionEnum.INVALID_PARAMETER, ex.ErrorCode);
            Assert.Throws<AC_MiddleTierPublic.VNAException.VNASystemException>(
                () => manager.SetPowerMeterUsingMeterID(0));
        }

        [Fact]
        public void SavedLOTableWithFractionalPowerIsRead()
        {
            // Rows are saved as "frequencyMHz, hexDAC, power"; a measured power like -9.5 must load.
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "lotable_" + Guid.NewGuid().ToString("N") + ".xml");
            System.IO.File.WriteAllText(path, "<LOCal><LOTable><Index0>1000, A700, -9.5</Index0></LOTable></LOCal>");
            try
            {
                var table = new System.Collections.Generic.List<Mobius_USB_Interface.HardwareConfiguration.FREQ_DAC>();
                // The loader appends rows into the list passed here, so the test can read table
                // after the call.
                var cal = new Mobius_USB_Interface.LOCalibration(null, null, AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port1, 0, 0, table, null);
                // GetLOTableConfiguration is private and is invoked by reflection; its result's
                // text "Successful" marks a good read.
                var read = typeof(Mobius_USB_Interface.LOCalibration).GetMethod("GetLOTableConfiguration",
                    System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                Assert.Equal("Successful", read.Invoke(cal, new object[] { path }).ToString());
                Assert.Single(table);
                // The DAC column is hex, so "A700" becomes 0xA700 (42752); the power column keeps
                // its fraction, -9.5.
                Assert.Equal(0xA700, table[0].Dac);
                Assert.Equal(-9.5f, table[0].Power);
            }
            finally
            {
                System.IO.File.Delete(path);
            }
        }

        [Fact]
        public void ScannedSensorsAreListedOncePerComPort()
        {
            var manager = new Mobius_USB_Interface.USBPowerSensorManager();
            // The private sensor-list handler is called directly, as if the scan had reported each
            // sensor.
            var report = typeof(Mobius_USB_Interface.USBPowerSensorManager).GetMethod("m_USBPowerSensorController_UpdateSensorListEvent",
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            // The first sensor is on COM3, the second on COM1, then the first is reported again.
            report.Invoke(manager, new object[] { USBSensor.SensorModel.MA24106A, "100", "COM3" });
            report.Invoke(manager, new object[] { USBSensor.SensorModel.MA24106A, "200", "COM1" });
            report.Invoke(manager, new object[] { USBSensor.SensorModel.MA24106A, "100", "COM3" });
            // The repeated COM3 sensor is not added again; names take the form model_serial_port,
            // in the order first seen.
            Assert.Equal(new[] { "MA24106A_100_COM3", "MA24106A_200_COM1" }, manager.GetListOfAvailaleMeters());
            int comPort;
            // Index 2 selects the second listed meter, on COM1, and its port comes back as 1.
            manager.GetPowerMeterComPort(2, out comPort);
            Assert.Equal(1, comPort);
        }

        [Fact]
        public void PowerSweepCalThatThrowsIsNotReportedAsSuccess()
        {
            // No Mobius layer is attached, so the IF calibration step throws.
            var cal = new Mobius_USB_Interface.PowerCalPowerSweep();
            // Perform reports an outcome as an int; a thrown step must give a nonzero result,
            // never 0.
            Assert.NotEqual(0, cal.Perform());
        }
    }

    [Collection("Simulated instrument")]
    public class KrakatoaHardwareCalFileTests
    {
        /// <summary>
        /// Covers instance members of any visibility; static members are not included.
        /// </summary>
        private const System.Reflection.BindingFlags Any = System.Reflection.BindingFlags.Instance |
            System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic;
        private readonly AC_MiddleTierPublic.ISystemControl sysCtrl;

        public KrakatoaHardwareCalFileTests(SimulatedInstrumentFixture fixture)
        {
            sysCtrl = fixture.SysCtrl;
        }

        /// <summary>
        /// Walks from the runtime type up through each base class; at each level a property wins
        /// over a field of the same name. DeclaredOnly with NonPublic is what finds private members
        /// declared on base classes. It throws MissingMemberException when no level has the name.
        /// </summary>
        private static object Member(object owner, string name)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                var property = t.GetProperty(name, Any | System.Reflection.BindingFlags.DeclaredOnly);
                if (property != null)
                    return property.GetValue(owner);
                var field = t.GetField(name, Any | System.Reflection.BindingFlags.DeclaredOnly);
                if (field != null)
                    return field.GetValue(owner);
            }
            throw new MissingMemberException(owner.GetType().Name, name);
        }

        [Fact]
        public void CombinedHardwareCalFileRestoresItsLOAndALCSections()
        {
            object hwcal = sysCtrl.Diagnostics.HardwareCal;
            Type type = hwcal.GetType().Assembly.GetType("AC_MiddleTier.Impl.KrakatoaCal");
            // KrakatoaCal is built through its non-public constructor, with the diagnostics
            // HardwareCal object as its only argument.
            var cal = (AC_MiddleTierPublic.IMsVesuviusCal)Activator.CreateInstance(type, Any, null, new[] { hwcal }, null);
            object sys = Member(cal, "SysCtrl");
            // The DSP channel number comes from the cal's system object and is used to look up
            // that channel in the Ham layer.
            int number = Convert.ToInt32(Member(Member(Member(sys, "ActionClass"), "StartFunction"), "DSPChannel"));
            var channel = ((AC_Ham.DspChannelCollection)Member(Member(sys, "HamClass"), "DspChannelCollection")).GetChannel(number);
            // The simulated channel has the no-hardware configuration; the cal file is the Krakatoa module's.
            var field = channel.GetType().GetField("config", Any);
            object simulated = field.GetValue(channel);
            var config = new Mobius_USB_Interface_Krakatoa.DspConfig(null);
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "allhwcal_" + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                field.SetValue(channel, config);
                // One LO row, and one ALC band with one row of each table on port 1.
                config.LOFreqAndDACTable.Add(new Mobius_USB_Interface.HardwareConfiguration.FREQ_DAC { Frequency = 1500e6, Dac = 0xA700, Power = -9 });
                // The band list is cleared before adding, so exactly one band is saved.
                config.AlcBandList.Clear();
                config.AlcBandList.Add(new Mobius_USB_Interface.HardwareConfiguration.FREQ_BANDS { Frequency = 2500e6 });
                config.ALCCalFrequencyPowerOffsetList.Add(new Mobius_USB_Interface.HardwareConfiguration.FREQ_POWER_POWEROFFSET { frequency = 1e9, powerOffset = 0.5f });
                config.ALCCalPowerDacList.Add(new Mobius_USB_Interface.HardwareConfiguration.POWER_DAC { power = -3, dac = 0x1A });
                Assert.True(cal.SaveAllHardwareCal(path));

                // Every table is emptied before loading, so each value asserted below can only
                // come back from the file.
                config.LOFreqAndDACTable.Clear();
                config.AlcBandList.Clear();
                config.ALCCalFrequencyPowerOffsetList.Clear();
                config.ALCCalPowerDacList.Clear();
                Assert.True(cal.LoadAllHardwareCal(path));

                var row = Assert.Single(config.LOFreqAndDACTable);
                Assert.Equal(1500e6, row.Frequency);
                Assert.Equal(0xA700, row.Dac);
                Assert.Equal(2500e6, Assert.Single(config.AlcBandList).Frequency);
                Assert.Equal(0.5f, Assert.Single(config.ALCCalFrequencyPowerOffsetList).powerOffset);
                Assert.Equal(0x1A, Assert.Single(config.ALCCalPowerDacList).dac);
            }
            finally
            {
                field.SetValue(channel, simulated);
                if (System.IO.File.Exists(path))
                {
                    // File.Delete refuses a read-only file, so the attributes are reset before
                    // deleting.
                    System.IO.File.SetAttributes(path, System.IO.FileAttributes.Normal);
                    System.IO.File.Delete(path);
                }
            }
        }

        [Fact]
        public void IFFilterCalFileReadsBackEachChannelsCodeIntoItsOwnSlot()
        {
            object hwcal = sysCtrl.Diagnostics.HardwareCal;
            Type type = hwcal.GetType().Assembly.GetType("AC_MiddleTier.Impl.KrakatoaCal");
            var cal = (AC_MiddleTierPublic.IMsVesuviusCal)Activator.CreateInstance(type, Any, null, new[] { hwcal }, null);
            // The four distinct codes 1 to 4 mean any swapped, shifted or repeated slot would show
            // up on readback.
            var saved = new Mobius_USB_Interface.IF_FILTER_CAL_CONFIG { Fine_BW_Code = new byte[] { 1, 2, 3, 4 } };
            type.GetField("ifFilterSavedCal", Any).SetValue(cal, saved);
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "iffilter_" + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                // The private GenerateFileToSave writes only the IF filter section, selected by
                // HardwareCalEnum.IFFilterCal.
                Assert.True((bool)type.GetMethod("GenerateFileToSave", Any).Invoke(cal,
                    new object[] { path, AC_MiddleTierPublic.MTEnum.HardwareCalEnum.IFFilterCal }));
                Assert.True(cal.LoadIFFilterCal(path));
                // The load fills a separate field, ifFilterLoadedCal, so the comparison reads the
                // loaded result, not the saved source.
                var loaded = (Mobius_USB_Interface.IF_FILTER_CAL_CONFIG)type.GetField("ifFilterLoadedCal", Any).GetValue(cal);
                Assert.Equal(new byte[] { 1, 2, 3, 4 }, loaded.Fine_BW_Code);
            }
            finally
            {
                System.IO.File.Delete(path);
            }
        }
    }
}
