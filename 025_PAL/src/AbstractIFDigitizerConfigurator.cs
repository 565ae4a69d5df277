/*
 * Drives an IF digitizer board over PCIe by turning mapper-prepared register lists into BAR reads
 * and writes, and runs its boot, configuration, DDR2 reset, PLL lock and self-test sequences. Most
 * public methods follow one pattern: take MapperLock with a timeout, have the
 * IPALIFDigitizerMapper fill its MMap for one board section (often after reading the current
 * register and handing that value in), then call WriteFPGAConfig. WriteFPGAConfig resolves each
 * entry's BAR and address through GetAppropriateBarOffset and writes it with the abstract
 * WriteData. Derived classes supply raw register access, validation and DMA control, and may
 * override the status polls. Shared state includes two lazily created lock objects, static flags
 * for the 10 MHz reference switch and the pattern counter, and flags holding the last DDR2,
 * PG-control, temperature and link-test outcomes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using InnovationDriverWrapper;

namespace PAL
{
    /// <summary>
    /// This abstract class is the base class used for PAL IFDigitizer configurator for Innovation DDC14.
    /// </summary>
    public abstract class AbstractIFDigitizerConfigurator : IIFDigitizerConfigurator
    {
        #region Protected fields.

        /// <summary>
        /// Created on first use by the AccessLock getter. It guards direct register polling
        /// (ReadRegC, ReadRegisters and the pattern-generator done poll) separately from
        /// MapperLock, so those reads do not queue behind a long mapper write sequence.
        /// </summary>
        protected object accessLock;
        /// <summary>
        /// Created on first use by the MapperLock getter. Public writers hold it around a mapper
        /// setup plus WriteFPGAConfig pair, and the private helpers and WriteFPGAConfig take it
        /// again on the same thread. One operation therefore nests several acquisitions of this one
        /// object, each with its own timeout.
        /// </summary>
        protected object mapperLock;
        protected uint DeviceIdx;
        /// <summary>
        /// Read by the pattern loops between runs and at every compared element; once set, they
        /// return CANCELLED. TriggerSelfTest sets it back to false when a new self test starts.
        /// </summary>
        protected bool abortSelfTest;
        /// <summary>
        /// Backs UseDebug2GBPatterGen. When set, the pattern test uses the 2, 4 or 8 GB sizes,
        /// keeps going after a failure, dumps failing bytes to a file and writes a summary report
        /// file.
        /// </summary>
        protected bool Debug2GBPatterGen;
        protected bool LoopPatterGen;
        protected IDeviceInfo deviceInfo;
        /// <summary>
        /// Label chosen by TriggerSelfTest from the ADC clock frequency. It prefixes the dump and
        /// report file names and heads the debug report. It keeps its previous value, null at
        /// first, for frequencies that TriggerSelfTest does not list.
        /// </summary>
        protected string ADCClockFreqStr;

        /// <summary>
        /// For storing bars that are activated.
        /// </summary>
        protected List<int> activeBarsList = new List<int>(); // For storing bars that are activated.

        /// <summary>
        /// Static, so one value is shared by every configurator instance. It is true only while
        /// Handle10MHzRefClkSwitch runs, and that method's finally block clears it even when an
        /// exception is thrown.
        /// </summary>
        protected static bool servicingForExt10Mhz = false;

        #endregion

        #region Public methods.
        /// <summary>
        /// Static counter that carries the next expected counter-pattern value from one DMA chunk
        /// to the next inside ComparePattern. It is reset to 0 when a chunk's loop value is 0 or
        /// 256. Because it is static, every instance reads and writes the same counter.
        /// </summary>
        private static UInt32 IncrementVal = 0;

        /// <summary>
        /// Starts as NOT_RUN. It is overwritten by PerformPowerUpSelftest, by
        /// IFDigitizerRegisterCheck when the link register reads back as 0x00FFFFFF, and at the end
        /// of TriggerSelfTest.
        /// </summary>
        private MTEnum.CalStatus lastFPGALnkTestResult = MTEnum.CalStatus.NOT_RUN;

        /// <summary>
        /// Gets/Sets Last FPGA link test result.
        /// </summary>
        public MTEnum.CalStatus LastFPGALnkTestResult
        {
            get { return lastFPGALnkTestResult; }
            set { lastFPGALnkTestResult = value; }
        }

        /// <summary>
        /// Maps each pattern/width label from GetPatterWidthStr to one result line.
        /// PerformPatternGeneratorTest clears it and seeds it with "Not Test" entries.
        /// GetDMAPatternNCompare then overwrites the entry for each run, and both report methods
        /// print its values.
        /// </summary>
        private Dictionary<string, string> ReportDic = new Dictionary<string, string>();

        /// <summary>
        /// Outcome of the last PG-control poll in WritePGSetups; it stays true until a poll fails
        /// and is exposed through LastReadPGCtrlPass.
        /// </summary>
        protected bool lastReadPGControlBitPass = true;
        /// <summary>
        /// Outcome of the last status wait in ReadTemperature; while false, the latest
        /// ReadTemperature call returned 0 without reading a value.
        /// </summary>
        protected bool lastReadTemperatureBitPass = true;

        /// <summary>
        /// Written by CheckDDR2 each time it runs. That happens in the register check of both self
        /// tests and also during the debug dump in ReadRegisters.
        /// </summary>
        private bool lastDDR2CheckStatusPass = true;

        /// <summary>
        /// Gets/Sets last DDR2 check status.
        /// </summary>
        public bool LastDDR2CheckStatusPass
        {
            get { return lastDDR2CheckStatusPass; }
            set { lastDDR2CheckStatusPass = value; }
        }

        /// <summary>
        /// Gets Device info.
        /// </summary>
        public IDeviceInfo DeviceInfo
        {
            get { return deviceInfo; }
            // Only code in the same assembly can set this through the property; derived classes
            // can also assign the protected field directly.
            internal set { deviceInfo = value; }
        }

        /// <summary>
        /// Gets Access lock.
        /// </summary>
        public object AccessLock
        {
            get
            {
                // The object is made once on first access and then reused, so all later callers
                // lock on the same instance.
                if (accessLock == null)
                {
                    accessLock = new object();
                }

                return accessLock;
            }
        }

        /// <summary>
        /// Gets Mapper lock.
        /// </summary>
        public object MapperLock
        {
            get
            {
                if (mapperLock == null)
                {
                    mapperLock = new object();
                }

                return mapperLock;
            }
        }

        /// <summary>
        /// Gets bar and Offset.
        /// </summary>
        /// <param name="fpga">PCIe FPGA number.</param>
        /// <param name="section">Board section.</param>
        /// <param name="bar">PCIe Bar number to get.</param>
        /// <returns></returns>
        protected uint GetAppropriateBarOffset(uint fpga, PALEnums.IFDigitizerSection section, ref uint bar)
        {
            // FPGA 0 uses BAR 0. The pulse-generator sections (Sync, PulseGenerators, PG_Enable,
            // PG_CTRL) start at BAR0_PULSE_SECTION_START. The ADP and capture sections, and any
            // section not listed, start at 0. Example: a PG_Enable entry with offset 8 resolves to
            // BAR0_PULSE_SECTION_START + 8 on BAR 0.
            if (fpga == 0)
            {
                bar = 0;

                uint barOffsetAddr = 0;
                switch (section)
                {
                    case PALEnums.IFDigitizerSection.Capture_Duration:
                    case PALEnums.IFDigitizerSection.ADP_Setup:
                    case PALEnums.IFDigitizerSection.ADP_SetupPCTrigger:
                        barOffsetAddr = 0;
                        break;
                    case PALEnums.IFDigitizerSection.Sync:
                    case PALEnums.IFDigitizerSection.PulseGenerators:
                    case PALEnums.IFDigitizerSection.PG_Enable:
                    case PALEnums.IFDigitizerSection.PG_CTRL:
                        barOffsetAddr = PALEnums.BAR0_PULSE_SECTION_START;
                        break;

                    default:
                        barOffsetAddr = 0;
                        break;
                }

                return barOffsetAddr;
            }

            // Any non-zero FPGA number maps to BAR 1 with no section offset, so the entry's own
            // offset becomes the full address. ReadSetupPathCfgReg depends on this by passing 1.
            bar = 1;
            return 0;
        }
        /// <summary>
        /// Same section table without the BAR output. Here ADP_SetupPCTrigger and PG_CTRL fall to
        /// the default offset 0, and every non-zero FPGA also yields 0.
        /// </summary>
        private uint GetAppropriateBarOffset(uint fpga, PALEnums.IFDigitizerSection section)
        {
            if (fpga == 0)
            {

                uint barOffsetAddr = PALEnums.BAR0_PULSE_SECTION_START;
                switch (section)
                {
                    case PALEnums.IFDigitizerSection.Capture_Duration:
                    case PALEnums.IFDigitizerSection.ADP_Setup:
                        barOffsetAddr = 0;
                        break;
                    case PALEnums.IFDigitizerSection.Sync:
                    case PALEnums.IFDigitizerSection.PulseGenerators:
                    case PALEnums.IFDigitizerSection.PG_Enable:
                        barOffsetAddr = PALEnums.BAR0_PULSE_SECTION_START;
                        break;
                    default:
                        barOffsetAddr = 0;
                        break;
                }

                return barOffsetAddr;
            }

            return 0;
        }

        /// <summary>
        /// Writes the boot setup path to the FPGA.
        /// </summary>
        public void WriteBootSetupPath(IPALIFDigitizerMapper mapper)
        {
            try
            {
                // The Boot_SetupPath section is loaded into the mapper and written under the
                // default mapper-lock timeout. A failed write is logged and so is any exception,
                // and the caller receives no result.
                using (TimedLock.Lock(MapperLock, new TimeSpan(0, 0, PALConstants.DEFAULT_MAPPERLOCK_TIMEOUT_IN_SECS)))
                {
                    bool stat = true;
                    mapper.BoardSetup(PALEnums.IFDigitizerSection.Boot_SetupPath);

                    PalELWrapper.WriteToDebugWindow("Writing setup path");
                    stat = WriteFPGAConfig(mapper);
                    if (!stat)
                    {
                        PalELWrapper.WriteErrorToEventLog("Error encountered with WriteFPGA for Boot setup path.");
                    }
                }
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in WriteBootSetupPath of PalClass.", ex);
            }
        }

        /// <summary>
        /// Writes the bootup sequence (clocks, IF cal gen, mod gen, setup path and DDS) to the FPGA.
        /// </summary>
        public void WriteBootupSequence1(IPALIFDigitizerMapper mapper, PALEnums.IFDigitizerChipClockType clockChipType, bool useClockTest)
        {
            try
            {
                // The whole boot sequence runs under a single hold of MapperLock, using the longer
                // bootup timeout. Each step logs its own failure and the sequence always moves on
                // to the next step. Each step first calls a mapper setup method and then
                // WriteFPGAConfig, which writes whatever mapper.MMap holds at that moment.
                using (TimedLock.Lock(MapperLock, new TimeSpan(0, 0, PALConstants.BOOTUP_SEQUENCE_TIMEOUT_IN_SECS)))
                {
                    PalELWrapper.WriteInfoToEventLog("Bootup sequence for IF Digitizer starting....");
                    
                    bool stat = true;
                    // The ADC clock test section is used only when the chip is LMK04806 and
                    // useClockTest is true. Every other combination, including any CDCM board,
                    // gets the normal Boot_ADC_Clock section.
                    if (clockChipType == PALEnums.IFDigitizerChipClockType.LMK04806 && useClockTest != false)
                    {
                        mapper.BoardSetup(PALEnums.IFDigitizerSection.Boot_ADC_ClockTest);
                    }
                    else
                    {
                        mapper.BoardSetup(PALEnums.IFDigitizerSection.Boot_ADC_Clock);
                    }
                    PalELWrapper.WriteToDebugWindow("Writing Boot ADC Clock");
                    stat = WriteFPGAConfig(mapper);
                    if (!stat)
                    {
                        PalELWrapper.WriteErrorToEventLog("Error encountered with WriteFPGA for Boot ADC clock.");
                    }

                    // The clock-chip section comes after the ADC clock. LMK04806 boards get
                    // Boot_LMK04806B and all other chip types get Boot_CDCM, and a failure on
                    // either path is logged with the same message.
                    if (clockChipType == PALEnums.IFDigitizerChipClockType.LMK04806)
                    {
                        mapper.BoardSetup(PALEnums.IFDigitizerSection.Boot_LMK04806B);
                        PalELWrapper.WriteToDebugWindow("Writing Boot_LMK04806B");
                    }
                    else
                    {
                        mapper.BoardSetup(PALEnums.IFDigitizerSection.Boot_CDCM);
                        PalELWrapper.WriteToDebugWindow("Writing CDCM");
                    }

                    stat = WriteFPGAConfig(mapper);
                    if (!stat)
                    {
                        PalELWrapper.WriteErrorToEventLog("Error encountered with WriteFPGA for Boot CDCM.");
                    }

                    mapper.BoardSetup(PALEnums.IFDigitizerSection.Boot_IFCalGen);
                    PalELWrapper.WriteToDebugWindow("Writing Boot IFCalGen ");
                    stat = WriteFPGAConfig(mapper);
                    // After the IF cal gen section, REF_CLK receives the PLL start bit and then
                    // the end bit, each followed by a read of PLL_CTRL. This toggle runs even if
                    // the IF cal gen write failed, because it comes before the status check.
                    WriteAndReadRegForBootup(RegisterExt10Mhz.REF_CLK, RegisterExt10Mhz.PLL_CTRL);
                    if (!stat)
                    {
                        PalELWrapper.WriteErrorToEventLog("Error encountered with WriteFPGA for Boot IFCalGen.");
                    }

                    mapper.BoardSetup(PALEnums.IFDigitizerSection.Boot_ModGen);
                    PalELWrapper.WriteToDebugWindow("Writing Boot ModGen ");
                    stat = WriteFPGAConfig(mapper);
                    if (!stat)
                    {
                        PalELWrapper.WriteErrorToEventLog("Error encountered with WriteFPGA for Boot ModGen.");
                    }
                    // The ModGen PLL toggle uses the ModGen clock and lock registers and comes
                    // after the error check. Like the IF cal gen toggle, it runs whatever the
                    // write result was.
                    WriteAndReadRegForBootup(RegisterExt10Mhz.MODGEN_REF_CLK, RegisterExt10Mhz.MODGEN_PLL_LOCK1);

                    mapper.BoardSetup(PALEnums.IFDigitizerSection.Boot_SetupPath);
                    PalELWrapper.WriteToDebugWindow("Writing setup path + ddsfilter bit");
                    stat = WriteFPGAConfig(mapper);
                    if (!stat)
                    {
                        PalELWrapper.WriteErrorToEventLog("Error encountered with WriteFPGA for Boot setup path.");
                    }

                    PalELWrapper.WriteToDebugWindow("Writing dds clock distribution");
                    // The CDMC clock bits are written as 0 between the setup-path and DDS steps.
                    // WriteCDMCClockBits takes MapperLock again on this thread with its own
                    // 10-second timeout.
                    WriteCDMCClockBits(mapper, 0);

                    mapper.BoardSetup(PALEnums.IFDigitizerSection.Boot_DDS);
                    PalELWrapper.WriteToDebugWindow("Writing Boot DDS ");
                    stat = WriteFPGAConfig(mapper);
                    if (!stat)
                    {
                        PalELWrapper.WriteErrorToEventLog("Error encountered with WriteFPGA for Boot DDS.");
                    }
                }
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in WriteBootupSequence of PalClass.", ex);
            }
        }

        private void ReadScratchReg()
        {
            uint temp = 0;
            // Writes 0 to the scratch register at 0x04C0 on BAR 1 and reads it back, discarding
            // the value. WriteFPGAConfig calls this after each write to a non-zero FPGA, following
            // a 5 ms pause.
            WriteData(0, 0x04C0, 1, false);
            ReadData(ref temp, 0x04C0, 1);
        }

        private bool ReadWriteScratchReg(uint val)
        {
            // Writes val to the BAR 1 scratch register and returns ValidateReadAddress's verdict
            // for that same value. ValidatePCIe calls this once for each of its test words.
            WriteData(val, 0x04C0, 1, false);
            return ValidateReadAddress(0x04C0, 1, val);
        }

        private void WriteAndReadRegForBootup(uint writeAddress, uint readAddress)
        {
            uint temp = 0;
            // Both writes pass isInBootup as true. The two reads land in the same local variable,
            // which is then discarded, and the method returns nothing, so a failed PLL step is not
            // reported to the boot sequence.
            WriteData(PALConstants.CONFIG_BIT_START_PLL, writeAddress, 1, true);
            ReadData(ref temp, readAddress, 1);

            WriteData(PALConstants.CONFIG_BIT_END_PLL, writeAddress, 1, true);
            ReadData(ref temp, readAddress, 1);
        }

        /// <summary>
        /// Reads the Temperature in degrees Celcius and returns. 
        /// </summary>
        public float ReadTemperature()
        {
            float retVal = 0;
            uint ctrlVal = 0x1200;
            uint val = 0;
            // The register is read once before the control word is written, and that first value
            // is not used. All temperature traffic goes to 0x020070 on BAR 0.
            ReadData(ref val, 0x020070, 0);
            WriteData(ctrlVal, 0x020070, 0);
            // The base ReadTemperatureControlStatus returns true, so without an override this wait
            // always passes. On failure the flag is cleared and 0 is returned, which matches a
            // genuine 0-degree reading.
            if (!ReadTemperatureControlStatus())
            {
                PalELWrapper.WriteErrorToServiceLog("Cannot read temperature after 2000ms.");
                lastReadTemperatureBitPass = false;
                return retVal;
            }

            lastReadTemperatureBitPass = true;
            uint rawValue = 0;
            ReadData(ref rawValue, 0x020070, 0);

            // Bit 8 of the result gives the sign and bits 0-7 give the magnitude in whole degrees.
            // Example: raw 0x119 masks to 0x19 = 25 with bit 8 set, which returns -25.0. Raw 0x019
            // returns 25.0. Bits above 8 are ignored.
            uint configBits = (rawValue & 0x0100);
            rawValue = rawValue & 0xFF;
            retVal = (float)rawValue;

            if (configBits != 0)
            {
                retVal = -retVal;
            }
            return retVal;
        }

        public void WriteBootupSequence2(IPALIFDigitizerMapper mapper)
        {
            try
            {
                // Takes MapperLock with the default timeout and releases it without writing
                // anything; only an exception while locking gets logged.
                using (TimedLock.Lock(MapperLock, new TimeSpan(0, 0, PALConstants.DEFAULT_MAPPERLOCK_TIMEOUT_IN_SECS)))
                {
                }
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in WriteBootupSequence of PalClass.", ex);
            }
        }

        /// <summary>
        /// Write the mapper content of given active bar to FPGA.
        /// </summary>
        public bool WriteFPGAConfig(IPALIFDigitizerMapper mapper)
        {
            // While the external 10 MHz switch is being serviced, every mapper-driven write is
            // skipped and reported as a success. During that time the switch handler writes
            // through WriteFPGAConfigFor10MHz instead.
            if (PALBridge.IsServicingExt10Mhz == true)
            {
                return true;
            }
            bool stat = true;
            // Five-second lock. Callers usually already hold MapperLock on this thread, so this is
            // a nested acquisition and not a fresh one.
            using (TimedLock.Lock(MapperLock, new TimeSpan(0, 0, 5)))
            {
                foreach (PALEnums.IFDigitizerMemoryMap tempMap in mapper.MMap)
                {
                    uint barToUse = 0;
                    uint addressToUse = 0;
                    // Entries are written in MMap order. Example: an entry with FPGA 0, section
                    // PulseGenerators and offset 0x10 goes to BAR 0 at BAR0_PULSE_SECTION_START +
                    // 0x10. An entry with FPGA 1 and offset 0x10 goes to BAR 1 at 0x10.
                    addressToUse = GetAppropriateBarOffset(tempMap.FPGA, tempMap.Section, ref barToUse) + tempMap.OffsetAddress;
                    Console.WriteLine("======OFFSET ADDR=====" + addressToUse);
                    stat = WriteData(tempMap.BitSetting, addressToUse, barToUse, mapper.IsInBootup);
                    // After every write to a non-zero FPGA, the loop pauses 5 ms and does a
                    // scratch-register write and read before moving to the next entry. This makes
                    // a long BAR 1 list take at least 5 ms per entry.
                    if (tempMap.FPGA != 0)
                    {
                        System.Threading.Thread.Sleep(5);
                        ReadScratchReg();
                    }

                    // Stops at the first failing write, and the entries after it are not sent. The
                    // return value is the status of the last write attempted. An empty MMap
                    // returns true.
                    if (stat == false)
                    {
                        break;
                    }
                }
            }

            return stat;

        }

        /// <summary>
        /// Same walk as WriteFPGAConfig, but without the servicing short-cut and writing through
        /// WriteDataforExt10MHz. This lets the 10 MHz handler write while the servicing flag would
        /// make WriteFPGAConfig skip everything.
        /// </summary>
        public bool WriteFPGAConfigFor10MHz(IPALIFDigitizerMapper mapper)
        {
            bool stat = true;
            using (TimedLock.Lock(MapperLock, new TimeSpan(0, 0, 5)))
            {
                foreach (PALEnums.IFDigitizerMemoryMap tempMap in mapper.MMap)
                {
                    uint barToUse = 0;
                    uint addressToUse = 0;
                    Console.WriteLine("======OnMapper Config FOR 10MHZ =====");
                    addressToUse = GetAppropriateBarOffset(tempMap.FPGA, tempMap.Section, ref barToUse) + tempMap.OffsetAddress;
                    stat = WriteDataforExt10MHz(tempMap.BitSetting, addressToUse, barToUse, mapper.IsInBootup);
                    if (tempMap.FPGA != 0)
                    {
                        System.Threading.Thread.Sleep(5);
                        ReadScratchReg();
                    }

                    if (stat == false)
                    {
                        break;
                    }
                }
            }

            return stat;

        }

        /// <summary>
        /// Disables all PGs.
        /// </summary>
        public void DisableAllPGs()
        {
            try
            {
                PalELWrapper.WriteToDebugWindow("Disabling ALL PGs");
                bool val = true;

                uint bar = 0;
                uint addr = 0;

                // Disable PG_ENABLE.
                addr = GetAppropriateBarOffset(0, PALEnums.IFDigitizerSection.PG_Enable, ref bar) + 8;
                // The PG enable register sits 8 bytes past the pulse section start on BAR 0, and
                // the sync register sits at the section start itself. Both are written with 0.
                val = WriteData(0, addr, bar);

                // Disable SYNC.
                addr = GetAppropriateBarOffset(0, PALEnums.IFDigitizerSection.Sync, ref bar);
                val = WriteData(0, addr, bar);

                if (!val)
                {
                    PalELWrapper.WriteErrorToEventLog("Error encounter with DisableAllPGs");
                }
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in DisableAllPGs of IFDigitizerConfigurator.", ex);
            }
        }

        /// <summary>
        /// Get PG enable mapper and write to FPGA.
        /// </summary>
        private void GetPGEnabledMapperAndSendToFPGA(IPALIFDigitizerMapper mapper)
        {
            try
            {
                bool stat = true;
                using (TimedLock.Lock(MapperLock, new TimeSpan(0, 0, 5)))
                {
                    mapper.BoardSetup(PALEnums.IFDigitizerSection.PG_Enable);
                    stat = WriteFPGAConfig(mapper);
                    if (!stat)
                    {
                        PalELWrapper.WriteErrorToEventLog("Error encounter with GetPGEnabledMapperAndSendToFPGA");
                    }
                }
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in GetPGEnabledMapperAndSendToFPGA of IFDigitizerConfigurator.", ex);
            }
        }

        /// <summary>
        /// Get Sync setup mapper and write to FPGA.
        /// </summary>
        private void GetSyncSetupAndSendToFPGA(IPALIFDigitizerMapper mapper)
        {
            try
            {
                bool stat = true;
                using (TimedLock.Lock(MapperLock, new TimeSpan(0, 0, 5)))
                {
                    mapper.BoardSetup(PALEnums.IFDigitizerSection.Sync);
                    stat = WriteFPGAConfig(mapper);
                    if (!stat)
                    {
                        PalELWrapper.WriteErrorToEventLog("Error encounter with GetSyncSetupAndInformFPGA");
                    }
                }
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in GetSyncSetupAndInformFPGA of IFDigitizerConfigurator.", ex);
            }
        }

        /// <summary>
        /// Each Get...AndSendToFPGA helper has the same shape. Under a 5-second MapperLock it fills
        /// the mapper for one section and writes it. Failures and exceptions are logged and
        /// swallowed, so the public callers cannot tell whether the write happened.
        /// </summary>
        private void GetInternalT0AndSendToFPGA(IPALIFDigitizerMapper mapper)
        {
            try
            {
                bool stat = true;
                using (TimedLock.Lock(MapperLock, new TimeSpan(0, 0, 5)))
                {
                    mapper.BoardSetup(PALEnums.IFDigitizerSection.InternalT0);
                    stat = WriteFPGAConfig(mapper);
                    if (!stat)
                    {
                        PalELWrapper.WriteErrorToEventLog("Error encounter with GetInternalT0AndSendToFPGA");
                    }
                }
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in GetSyncSetupAndInformFPGA of IFDigitizerConfigurator.", ex);
            }
        }

        private void GetPGPolarityAndSendToFPGA(IPALIFDigitizerMapper mapper)
        {
            try
            {
                bool stat = true;
                using (TimedLock.Lock(MapperLock, new TimeSpan(0, 0, 5)))
                {
                    // Polarity is prepared by SetupPulsePolarity rather than by a BoardSetup
                    // section. The write path afterwards is the same as for the other helpers.
                    mapper.SetupPulsePolarity();
                    stat = WriteFPGAConfig(mapper);
                    if (!stat)
                    {
                        PalELWrapper.WriteErrorToEventLog("Error encounter with GetInternalT0AndSendToFPGA");
                    }
                }
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in GetSyncSetupAndInformFPGA of IFDigitizerConfigurator.", ex);
            }
        }

        private void GetPGControlAndSendToFPGA(IPALIFDigitizerMapper mapper)
        {
            try
            {
                bool stat = true;
                using (TimedLock.Lock(MapperLock, new TimeSpan(0, 0, 5)))
                {
                    // The PG_CTRL section resolves to the pulse section start on BAR 0 in
                    // GetAppropriateBarOffset.
                    mapper.BoardSetup(PALEnums.IFDigitizerSection.PG_CTRL);
                    stat = WriteFPGAConfig(mapper);
                    if (!stat)
                    {
                        PalELWrapper.WriteErrorToEventLog("Error encounter with GetSyncSetupAndInformFPGA");
                    }
                }
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in GetSyncSetupAndInformFPGA of IFDigitizerConfigurator.", ex);
            }
        }

        /// <summary>
        /// Get pulse generator setup mapper and write to FPGA.
        /// </summary>
        private void GetPGSetupMapperAndSendToFPGA(IPALIFDigitizerMapper mapper)
        {
            try
            {
                bool stat = true;
                using (TimedLock.Lock(MapperLock, new TimeSpan(0, 0, 5)))
                {
                    mapper.BoardSetup(PALEnums.IFDigitizerSection.PulseGenerators);
                    stat = WriteFPGAConfig(mapper);
                    if (!stat)
                    {
                        PalELWrapper.WriteErrorToEventLog("Error encounter with WritePGSetups on PG");
                    }
                }
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in GetPGSetupMapperAndSendToFPGA of IFDigitizerConfigurator.", ex);
            }
        }

        /// <summary>
        /// Get ADP setup mapper and write to FPGA.
        /// </summary>
        private void GetADPSetupMapperAndSendToFPGA(IPALIFDigitizerMapper mapper, bool pcTrigger)
        {
            try
            {
                bool stat = true;
                using (TimedLock.Lock(MapperLock, new TimeSpan(0, 0, 5)))
                {
                    // pcTrigger selects the ADP_SetupPCTrigger section instead of ADP_Setup.
                    // GetAppropriateBarOffset resolves both to offset 0 on BAR 0.
                    if (pcTrigger == true)
                    {
                        mapper.BoardSetup(PALEnums.IFDigitizerSection.ADP_SetupPCTrigger);
                    }
                    else
                    {
                        mapper.BoardSetup(PALEnums.IFDigitizerSection.ADP_Setup);
                    }
                    stat = WriteFPGAConfig(mapper);
                    if (!stat)
                    {
                        PalELWrapper.WriteErrorToEventLog("Error encounter with GetADPSetupMapperAndSendToFPGA on PG");
                    }
                }
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in GetPGSetupMapperAndSendToFPGA of IFDigitizerConfigurator.", ex);
            }
        }

        /// <summary>
        /// Get ADP setup mapper and write to FPGA.
        /// </summary>
        private void GetADPSetupMapperAndSendToFPGA(IPALIFDigitizerMapper mapper, bool pcTrigger, uint samples)
        {
            try
            {
                bool stat = true;
                using (TimedLock.Lock(MapperLock, new TimeSpan(0, 0, 5)))
                {
                    if (pcTrigger == true)
                    {
                        // The sample count goes to the mapper together with the section. The rest
                        // of the path is identical to the two-argument overload.
                        mapper.BoardSetup(PALEnums.IFDigitizerSection.ADP_SetupPCTrigger, samples);
                    }
                    else
                    {
                        mapper.BoardSetup(PALEnums.IFDigitizerSection.ADP_Setup, samples);
                    }
                    stat = WriteFPGAConfig(mapper);
                    if (!stat)
                    {
                        PalELWrapper.WriteErrorToEventLog("Error encounter with WritePGSetups on PG");
                    }
                }
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in GetPGSetupMapperAndSendToFPGA of IFDigitizerConfigurator.", ex);
            }
        }

        private void GetADPCtrlSetupPatternGenMapperAndSendToFPGA(IPALIFDigitizerMapper mapper, uint type)
        {
            try
            {
                bool stat = true;
                using (TimedLock.Lock(MapperLock, new TimeSpan(0, 0, 5)))
                {
                    // type goes to the mapper unchanged. TriggerPatternGeneratorTest passes 0x04
                    // before and after each run, and 0x01 between the mode setup and the done
                    // poll.
                    mapper.BoardSetup(PALEnums.IFDigitizerSection.ADPCtrl_Setup_PatternGen, type);
                    stat = WriteFPGAConfig(mapper);
                    if (!stat)
                    {
                        PalELWrapper.WriteErrorToEventLog("Error encounter with GetADPCtrlSetupPatternGenMapperAndSendToFPGA");
                    }
                }
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in GetADPCtrlSetupPatternGenMapperAndSendToFPGA of PalClass.", ex);
            }
        }

        private void GetADPModeSetupAndSendToFPGA(IPALIFDigitizerMapper mapper, uint DataSrc, uint Pattern, uint Width)
        {
            try
            {
                uint type;
                bool stat = true;
                using (TimedLock.Lock(MapperLock, new TimeSpan(0, 0, 5)))
                {
                    // Only DataSrc 1 builds a pattern-generator word: width in bits 4-5, pattern
                    // in bits 6-7 and bit 0 set. Any other DataSrc writes 0, whatever Pattern and
                    // Width are. Example: Width 1 with Pattern 1 gives 0x10 | 0x40 | 1 = 0x51.
                    if (DataSrc == 1)
                    {
                        if (Width == 3 && Pattern == 3)
                        {
                            // Width 3 with pattern 3 is lowered to width 2 before encoding. That
                            // pair therefore produces 0x20 | 0xC0 | 1 = 0xE1, the same word as
                            // width 2 with pattern 3.
                            Width = 2;
                        }
                        type = Width << 4 | Pattern << 6 | 1;
                    }
                    else
                    {
                        type = 0;
                    }

                    mapper.BoardSetup(PALEnums.IFDigitizerSection.ADPMode, type);
                    stat = WriteFPGAConfig(mapper);
                    if (!stat)
                    {
                        PalELWrapper.WriteErrorToEventLog("Error encounter with GetADPModeSetupAndSendToFPGA");
                    }
                }
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in GetADPModeSetupAndSendToFPGA of PalClass.", ex);
            }
        }

        /// <summary>
        /// Write ADP setup to FPGA.
        /// </summary>
        public void WriteADPSetups(IPALIFDigitizerMapper mapper, bool pcTrigger)
        {
            PalELWrapper.WriteToDebugWindow("Configuring ADP, pcTrigger is set to "+pcTrigger.ToString());
            // Logs the trigger choice and delegates. Any failure stays inside the helper's logging
            // and is not returned.
            GetADPSetupMapperAndSendToFPGA(mapper, pcTrigger);
        }

        /// <summary>
        /// Write ADP setup to FPGA.
        /// </summary>
        public void WriteADPSetupsForIFCal(IPALIFDigitizerMapper mapper, bool pcTrigger, uint samples)
        {
            PalELWrapper.WriteToDebugWindow("Configuring ADP, pcTrigger is set to " + pcTrigger.ToString());
            // Same as WriteADPSetups, except that the sample count is also handed to the mapper.
            GetADPSetupMapperAndSendToFPGA(mapper, pcTrigger, samples);
        }

        #region abstractmethods

        /// <summary>
        /// Device registration and release are left to derived classes. Nothing in this class calls
        /// them.
        /// </summary>
        public abstract bool PopulateDeviceInfoListAndRegisterDevice();

        public abstract bool UnregisterDevice();

        /// <summary>
        /// WriteData and ReadData take a BAR number (0, 1 or 2 in this class) and report success as
        /// a bool. Many callers here ignore that result and use whatever the ref variable holds
        /// afterwards.
        /// </summary>
        public abstract bool WriteData(uint data, uint address, uint bar);

        /// <summary>
        /// WriteFPGAConfig passes mapper.IsInBootup here. WriteAndReadRegForBootup passes true, and
        /// the scratch-register helpers pass false.
        /// </summary>
        public abstract bool WriteData(uint data, uint address, uint bar, bool isInBootup);

        /// <summary>
        /// Used only by the 10 MHz reference-switch path, through WriteFPGAConfigFor10MHz.
        /// </summary>
        public abstract bool WriteDataforExt10MHz(uint data, uint address, uint bar, bool isInBootup);

        public abstract bool ReadData(ref uint data, uint address, uint bar);

        /// <summary>
        /// Used only by ReadADPRegBar0ForExt10MHz while the 10 MHz switch is handled.
        /// </summary>
        public abstract bool ReadDataforExt10MHz(ref uint data, uint address, uint bar);

        /// <summary>
        /// Used by the self tests on 0x4C0 (BAR 1), 0x004104 (BAR 2) and, in
        /// PerformPowerUpSelftest, 0x004004 (BAR 2).
        /// </summary>
        public abstract bool ValidateReadWriteAddress(uint address, uint bar);

        /// <summary>
        /// Checks a read against expectedVal. CheckDDR2 expects 0x303, and the scratch-register
        /// checks expect the value they have just written.
        /// </summary>
        public abstract bool ValidateReadAddress(uint address, uint bar, uint expectedVal);


        /// <summary>
        /// TriggerPatternGeneratorTest calls this with false once before the capture and again
        /// during cleanup.
        /// </summary>
        public abstract void SetDMAInterruptEnabled(bool val);

        /// <summary>
        /// WriteCaptureDuration passes the byte count here before the capture-duration section is
        /// written.
        /// </summary>
        public abstract void WriteByteToRead(long size);

        #endregion

        

        #region virtual method

        /// <summary>
        /// The base version reports success. WritePGSetups and PerformPulseModuleTimerTest
        /// therefore pass this check unless a derived class overrides it.
        /// </summary>
        protected virtual bool ReadPGControl()
        {
            return true;
        }

        /// <summary>
        /// The base version reports success, so ReadTemperature always proceeds to read the value
        /// unless a derived class overrides this.
        /// </summary>
        protected virtual bool ReadTemperatureControlStatus()
        {
            return true;
        }

        /// <summary>
        /// The base version returns 0 for any address.
        /// </summary>
        public virtual uint GetFirstSyncControlLocation(uint address)
        {
            return 0;
        }
        #endregion

        /// <summary>
        /// Write Internal T0 mapper to FPGA.
        /// </summary>
        public void WriteInternalT0(IPALIFDigitizerMapper mapper)
        {
            try
            {
                // The outer lock uses the default timeout. The helper then takes MapperLock again
                // with its own 5-second timeout.
                using (TimedLock.Lock(MapperLock, new TimeSpan(0, 0, PALConstants.DEFAULT_MAPPERLOCK_TIMEOUT_IN_SECS)))
                {
                    PalELWrapper.WriteToDebugWindow("Setting internal TO ");
                    GetInternalT0AndSendToFPGA(mapper);
                }
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in WritePGSetups of IFDigitizerConfigurator.", ex);
            }
        }

        /// <summary>
        /// Write PG Polarity mapper to FPGA.
        /// </summary>
        public void WritePGPolarity(IPALIFDigitizerMapper mapper)
        {
            try
            {
                // TimeSpan(0, 1, n) is one minute plus n seconds, longer than the plain default
                // timeout that WriteInternalT0 uses.
                using (TimedLock.Lock(MapperLock, new TimeSpan(0, 1, PALConstants.DEFAULT_MAPPERLOCK_TIMEOUT_IN_SECS)))
                {
                    PalELWrapper.WriteToDebugWindow("Setting PG Polarity ");
                    GetPGPolarityAndSendToFPGA(mapper);
                }
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in WritePGSetups of IFDigitizerConfigurator.", ex);
            }
        }

        /// <summary>
        /// Write PG Enabled mapper to FPGA.
        /// Note: This should only be called by AcquirePulse. Any other caller will cause DDR2 memory failed during addressing.
        /// </summary>
        public void WritePGEnabled(IPALIFDigitizerMapper mapper)
        {
            try
            {
                // Same one-minute-plus timeout as the other PG writers. Exceptions are logged and
                // not rethrown.
                using (TimedLock.Lock(MapperLock, new TimeSpan(0, 1, PALConstants.DEFAULT_MAPPERLOCK_TIMEOUT_IN_SECS)))
                {
                    PalELWrapper.WriteToDebugWindow("Enabling PG");
                    GetPGEnabledMapperAndSendToFPGA(mapper);
                }
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in WritePGEnabled of IFDigitizerConfigurator.", ex);
            }
        }

        /// <summary>
        /// Write PG setups mapper to FPGA.
        /// </summary>
        public void WritePGSetups(IPALIFDigitizerMapper mapper)
        {
            try
            {
                using (TimedLock.Lock(MapperLock, new TimeSpan(0, 1, PALConstants.DEFAULT_MAPPERLOCK_TIMEOUT_IN_SECS)))
                {
                    PalELWrapper.WriteToDebugWindow("Writing PGSetups");
                    
                    // Runs in this order: PG control, sync, the PG-control poll, then the
                    // pulse-generator setups. The poll result only sets lastReadPGControlBitPass
                    // and logs; the PG setups are written either way.
                    GetPGControlAndSendToFPGA(mapper);

                    PalELWrapper.WriteToDebugWindow("  Configuring sync and Internal T0 ");
                    GetSyncSetupAndSendToFPGA(mapper);

                    PalELWrapper.WriteToDebugWindow("  Reading PG Control");
                    if (!ReadPGControl())
                    {
                        PalELWrapper.WriteErrorToServiceLog("PG_Control[0]is not set after 2000ms. EXT_SYNC not detected, please check connection and try again.");
                        lastReadPGControlBitPass = false;
                    }
                    else
                    {
                        lastReadPGControlBitPass = true;
                    }

                    PalELWrapper.WriteToDebugWindow("  Configuring PG");
                    GetPGSetupMapperAndSendToFPGA(mapper);
                }
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in WritePGSetups of IFDigitizerConfigurator.", ex);
            }
        }

        

        public virtual bool IsDDR2Busy()
        {
            // Not busy only when the first BAR 2 region word reads 0 and the ADP acquisition state
            // is Idle. Any other combination, including a non-zero BAR 2 word during Idle, counts
            // as busy.
            bool retVal = true;
            uint temp = 0x00;
            ReadData(ref temp, PALEnums.BAR2_REGION2_START, 2);
            if (temp == 0x00 && GetADPAcquisitionState() == PALEnums.ADPAcquisitionState.Idle)
            {
                retVal = false;
            }
            return retVal;
        }

        private void WaitForDDR2ToBeNotBusy()
        {
            int retryCnt = 0;
            bool notBusy = false;

            // Polls every 1 ms for up to DDR2_BUSY_DELAY_REPEAT busy readings. If DDR2 is still
            // busy, the method only writes a debug message and returns, so ResetDDR2 goes ahead
            // regardless.
            do
            {
                if (IsDDR2Busy() == true)
                {
                    System.Threading.Thread.Sleep(1);
                    retryCnt++;
                }
                else
                {
                    notBusy = true;
                }
            } while (!notBusy && retryCnt < PALConstants.DDR2_BUSY_DELAY_REPEAT);

            if (!notBusy)
            {
                PalELWrapper.WriteToDebugWindow("DDR2 is still busy.");
            }
        }

        public virtual PALEnums.ADPAcquisitionState GetADPAcquisitionState()
        {
            PALEnums.ADPAcquisitionState retVal = PALEnums.ADPAcquisitionState.Idle;
            uint temp = 0x00;
            ReadData(ref temp, PALEnums.BAR0_ADP_CTRL_ADDR, 0);
            // The acquisition state is bits 20-21 of the ADP control register. Example: 0x00200000
            // gives 2, reported as Acquisiton. A value of 3 matches no branch and is reported as
            // Idle.
            temp = (temp & 0x300000) >> 20;
            if (temp == 0x00)
            {
                retVal = PALEnums.ADPAcquisitionState.Idle;
            }
            else if (temp == 0x01)
            {
                retVal = PALEnums.ADPAcquisitionState.WaitingForSync;
            }
            else if (temp == 0x02)
            {
                retVal = PALEnums.ADPAcquisitionState.Acquisiton;
            }
            return retVal;
        }
        public virtual bool ResetDDR2(bool isCD)
        {
            bool retVal = false;

            // Steps run in this order: wait for DDR2 to go idle, put DMA into software reset,
            // reset the chosen DDR2 pair under MapperLock, then take DMA out of reset. The two DMA
            // steps are outside the lock.
            WaitForDDR2ToBeNotBusy();

            PalELWrapper.WriteToDebugWindow("Resetting DDR2 ");

            // With false, the reset value is written and left in place. The call with true at the
            // end writes it again and then clears the register. Because PerformDMASoftwareReset
            // always returns true, the return value of ResetDDR2 comes only from the AB or CD
            // reset.
            PerformDMASoftwareReset(false);
            using (TimedLock.Lock(MapperLock, new TimeSpan(0, 0, PALConstants.DEFAULT_MAPPERLOCK_TIMEOUT_IN_SECS)))
            {
                if (!isCD)
                {
                    retVal = ResetDDR2AB();
                }
                else
                {
                    retVal = ResetDDR2CD();
                }
            }
            PerformDMASoftwareReset(true);

            return retVal;
        }


        public virtual bool ResetDDR2AB()
        {
            bool retVal = false;

            // Check if DDR2 is initialized
            WriteData(0x30, 0x020080, 0);
            // Writing 0x30 and then 0 to 0x020080 pulses bits 4-5. CheckDDR2ABStatus then waits
            // for bits 0-1 of the same register to read as set.
            WriteData(0x00, 0x020080, 0);
            int repeat = 0;

            // Status is checked before each 10 ms sleep. There are at most DDR2_RESET_REPEAT_COUNT
            // checks, and even a first-try success costs one sleep.
            do
            {
                retVal = CheckDDR2ABStatus();
                System.Threading.Thread.Sleep(10);
                repeat++;
            } while (repeat < PALConstants.DDR2_RESET_REPEAT_COUNT && !retVal);

            if (!retVal)
            {
                PalELWrapper.WriteErrorToEventLog("Reset DDR2 for AB failed.");
                PalELWrapper.WriteToDebugWindow("Reset DDR2 for AB failed.");
            }
            else
            {
                PalELWrapper.WriteToDebugWindow("reset DDR2 for AB passed.");
            }

            return retVal;
        }

        public virtual bool ResetDDR2CD()
        {
            bool retVal = false;

            // Check if DDR2 is initialized
            WriteData(0x3000, 0x020080, 0);
            // The CD pair uses bits 12-13 (0x3000) for the pulse and bits 8-9 for its status,
            // which are the AB bits shifted left by 8.
            WriteData(0x00, 0x020080, 0);
            int repeat = 0;

            do
            {
                retVal = CheckDDR2CDStatus();
                System.Threading.Thread.Sleep(10);
                repeat++;
            } while (repeat < PALConstants.DDR2_RESET_REPEAT_COUNT && !retVal);

            if (!retVal)
            {
                PalELWrapper.WriteErrorToEventLog("Reset DDR2 for CD failed.");
                PalELWrapper.WriteToDebugWindow("Reset DDR2 for CD failed.");
            }
            else
            {
                PalELWrapper.WriteToDebugWindow("reset DDR2 for CD passed.");
            }

            return retVal;
        }

        /// <summary>
        /// Under MapperLock, writes 0x0C to both analog/igen registers and then 0xF0 to
        /// PULSE_CONTROL. It returns ReadPGControl, which is always true in the base class.
        /// </summary>
        public virtual bool PerformPulseModuleTimerTest()
        {
            bool bRet = false;
            using (TimedLock.Lock(MapperLock, new TimeSpan(0, 0, PALConstants.DEFAULT_MAPPERLOCK_TIMEOUT_IN_SECS)))
            {
                // Set analog & igen low
                WriteData(0x00000C, PALConstants.NB_IF_IGEN_ABIAS_LO, 0);

                // Set analog & igen high
                WriteData(0x00000C, PALConstants.NB_IF_IGEN_ABIAS_HI, 0);

                WriteData(0x0000F0, PALConstants.PULSE_CONTROL, 0);

                bRet = ReadPGControl();
            }

            return bRet;
        }


        public virtual bool PerformDMASoftwareReset(bool removeReset)
        {
            string temp = "Performing DMA software reset";
            if (removeReset)
            {
                temp = "Removing DMA software reset";
            }
            PalELWrapper.WriteToDebugWindow(temp);
            // Writes 0x1000 to register 0x4018 on BAR 2 twice. Only when removeReset is true is
            // the register set back to 0 afterwards. The method always returns true.
            WriteData(0x00001000, 0x4018, 2);
            WriteData(0x00001000, 0x4018, 2);
            if (removeReset)
            {
                WriteData(0x00000000, 0x4018, 2);
            }

            return true;
        }

        public virtual void ReadADCClockRegisters()
        {
            try
            {
                // Runs only when debug output is enabled. Every read lands in the same variable
                // and nothing is returned, so the reads have no effect here beyond whatever
                // ReadData itself does with them.
                if (PalELWrapper.writeDebug == true)
                {
                    using (TimedLock.Lock(MapperLock, new TimeSpan(0, 0, PALConstants.DEFAULT_MAPPERLOCK_TIMEOUT_IN_SECS)))
                    {
                        PalELWrapper.WriteToDebugWindow("Reading ADC clock reset registers.");
                        UInt32 data = 0xdeadbeef;
                        ReadData(ref data, 0x20004, 0);
                        ReadData(ref data, 0x20008, 0);
                        ReadData(ref data, 0x2000C, 0);
                        ReadData(ref data, 0x20010, 0);
                        ReadData(ref data, 0x20014, 0);
                        ReadData(ref data, 0x20018, 0);
                        ReadData(ref data, 0x2001C, 0);
                        ReadData(ref data, 0x20020, 0);
                        ReadData(ref data, 0x20024, 0);
                        ReadData(ref data, 0x20028, 0);
                        ReadData(ref data, 0x2002C, 0);
                        ReadData(ref data, 0x20030, 0);
                        ReadData(ref data, 0x20104, 0);
                        ReadData(ref data, 0x20108, 0);
                        ReadData(ref data, 0x2010C, 0);
                        ReadData(ref data, 0x20110, 0);
                        ReadData(ref data, 0x20114, 0);
                        ReadData(ref data, 0x20118, 0);
                        ReadData(ref data, 0x2011C, 0);
                        ReadData(ref data, 0x20120, 0);
                        ReadData(ref data, 0x20034, 0);
                        ReadData(ref data, 0x20038, 0);
                        ReadData(ref data, 0x2003C, 0);
                    }
                }
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in ReadRegister.", ex);
            }
        }

        public virtual uint ReadRegC()
        {
            uint temp = 0xdeadbeef;
            try
            {
                // While the 10 MHz switch is being serviced, this returns 1 without touching
                // hardware. Otherwise it locks AccessLock, not MapperLock, so it does not wait for
                // mapper writes to finish.
                if (PALBridge.IsServicingExt10Mhz == true)
                {
                    return 1;
                }

                using (TimedLock.Lock(AccessLock, new TimeSpan(0, 0, PALConstants.REGISTER_TIMEOUT_IN_SECS)))
                {
                    PalELWrapper.WriteToDebugWindow("Reading Register C.");
                    ReadData(ref temp, 0xC, 0);

                }
                // ReadData's success flag is ignored, and the method returns whatever temp holds
                // after the call. Exceptions are logged and also return temp.
                return temp;
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in ReadRegCAndCheckIfZero.", ex);
                return temp;
            }
        }

        public virtual void ReadRegisters()
        {
            try
            {
                // Skipped entirely while the 10 MHz switch is being serviced, and otherwise run
                // only when debug output is on. It reads bar 0 and bar 2 registers in a fixed
                // order under AccessLock.
                if (PALBridge.IsServicingExt10Mhz == true)
                {
                    return;
                }

                if (PalELWrapper.writeDebug == true)
                {
                    using (TimedLock.Lock(AccessLock, new TimeSpan(0, 0, PALConstants.REGISTER_TIMEOUT_IN_SECS)))
                    {
                        PalELWrapper.WriteToDebugWindow("Reading Registers.");
                        UInt32 data = 0xdeadbeef;
                        ReadData(ref data, 0x00, 0);
                        ReadData(ref data, 0x04, 0);
                        ReadData(ref data, 0x08, 0);
                        ReadData(ref data, 0x0C, 0);
                        ReadData(ref data, 0x10, 0);
                        ReadData(ref data, 0x50, 0);
                        ReadData(ref data, 0x60, 0);
                        ReadData(ref data, 0x64, 0);
                        ReadData(ref data, 0x70, 0);
                        ReadData(ref data, 0x74, 0);
                        ReadData(ref data, 0x78, 0);
                        ReadData(ref data, 0x7C, 0);
                        ReadData(ref data, 0x80, 0);
                        ReadData(ref data, 0x84, 0);
                        ReadData(ref data, 0x100, 0);
                        ReadData(ref data, 0x200, 0);
                        ReadData(ref data, 0x204, 0);
                        ReadData(ref data, 0x208, 0);
                        ReadData(ref data, 0x210, 0);
                        // CheckDDR2 and CheckPulsePLLLock run as part of the dump, so a debug dump
                        // also updates lastDDR2CheckStatusPass and writes their log messages.
                        CheckDDR2();
                        ReadData(ref data, 0x40000, 0);
                        ReadData(ref data, 0x40004, 0);
                        ReadData(ref data, 0x40008, 0);
                        ReadData(ref data, 0x40010, 0);
                        ReadData(ref data, 0x40400, 0);
                        CheckPulsePLLLock();
                        ReadData(ref data, 0x40014, 0);
                        ReadData(ref data, 0x40, 2);
                        ReadData(ref data, 0x50, 2);
                        ReadData(ref data, 0x4000, 2);
                        ReadData(ref data, 0x4004, 2);
                        ReadData(ref data, 0x4008, 2);
                        ReadData(ref data, 0x400C, 2);
                        ReadData(ref data, 0x4018, 2);
                        ReadData(ref data, 0xC, 0);
                        PalELWrapper.WriteToDebugWindow("Complete Reading Registers.");
                    }
                }
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in ReadRegister.", ex);
            }
        }

        /// <summary>
        /// Configures the FPGA for digitiser capture duration and preparing the DMA.
        /// </summary>
        public void WriteCaptureDuration(IPALIFDigitizerMapper mapper, long bytesNeeded, double captureDuration)
        {
            try
            {
                // The DMA byte count is passed on before the capture-duration registers are
                // written. The helper logs its own failures, and an exception in either step is
                // logged here without being rethrown.
                WriteByteToRead(bytesNeeded);
                GetCaptureDurationMapperAndSendToFPGA(mapper, captureDuration);
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in WriteCaptureDuration of IFDigitizerConfigurator.", ex);
            }
        }

        /// <summary>
        /// Configures the FPGA for digitiser capture duration and preparing the DMA.
        /// </summary>
        public void WriteCaptureDuration(IPALIFDigitizerMapper mapper, long bytesNeeded, uint numberOfSamples)
        {
            try
            {
                // Same order as the duration overload, except that a sample count is handed to the
                // mapper.
                WriteByteToRead(bytesNeeded);
                GetCaptureDurationMapperAndSendToFPGA(mapper, numberOfSamples);
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in WriteCaptureDuration of IFDigitizerConfigurator.", ex);
            }
        }

        
        private void GetCaptureDurationMapperAndSendToFPGA(IPALIFDigitizerMapper mapper, uint numberOfSamples)
        {
            try
            {
                bool stat = true;
                using (TimedLock.Lock(MapperLock, new TimeSpan(0, 0, 5)))
                {
                    // The sample-count overload of BoardSetup prepares the Capture_Duration
                    // section, which resolves to offset 0 on BAR 0.
                    mapper.BoardSetup(PALEnums.IFDigitizerSection.Capture_Duration, numberOfSamples);
                    stat = WriteFPGAConfig(mapper);
                    if (!stat)
                    {
                        PalELWrapper.WriteErrorToEventLog("Error encounter with WriteCaptureDuration on PG");
                    }
                }
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in WriteCaptureDuration of IFDigitizerConfigurator.", ex);
            }
        }

        private void GetCaptureDurationMapperAndSendToFPGA(IPALIFDigitizerMapper mapper, double captureDuration)
        {
            try
            {
                bool stat = true;
                using (TimedLock.Lock(MapperLock, new TimeSpan(0, 0, 5)))
                {
                    // The double overload passes a capture duration rather than a sample count to
                    // the mapper.
                    mapper.BoardSetup(PALEnums.IFDigitizerSection.Capture_Duration, captureDuration);
                    stat = WriteFPGAConfig(mapper);
                    if (!stat)
                    {
                        PalELWrapper.WriteErrorToEventLog("Error encounter with WriteCaptureDuration on PG");
                    }
                }
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in WriteCaptureDuration of IFDigitizerConfigurator.", ex);
            }
        }

        private void GetCaptureDurationPatternGenMapperAndSendToFPGA(IPALIFDigitizerMapper mapper, long len)
        {
            try
            {
                bool stat = true;
                using (TimedLock.Lock(MapperLock, new TimeSpan(0, 0, 5)))
                {
                    // The pattern length is capped at OneGB * 4 and rounded up to a whole multiple
                    // of 16 bytes. Example: len 100 becomes 100 + (16 - 4) = 112, so 112 / 16 = 7
                    // is what goes into GetMultipleOfANumber.
                    if (len > HelperClass.OneGB * 4)
                    {
                        len = HelperClass.OneGB * 4;
                    }

                    if (len % 16 != 0)
                    {
                        len = len + (16 - (len % 16));
                    }

                    long nburst = HelperClass.GetMultipleOfANumber(len / 16, 16);
                    // nburst is narrowed to uint when it is handed to the mapper.
                    mapper.BoardSetup(PALEnums.IFDigitizerSection.Capture_Duration_PatternGen, (uint)nburst);
                    stat = WriteFPGAConfig(mapper);
                    if (!stat)
                    {
                        PalELWrapper.WriteErrorToEventLog("Error encounter with WriteCaptureDurationPatternGen on PG");
                    }
                }
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in WriteCaptureDurationPatternGen of PalClass.", ex);
            }
        }

        #region DDS config

        private bool ReadSetupPathCfgReg(PALEnums.IFDigitizerSection section, PALEnums.AnalogCfgAddr setupPathAddr, ref uint retData)
        {
            bool retVal = true;
            uint barToUse = 0;
            uint addressToUse = 0;
            uint activeBar = 1;// Only 1 does setups - IMPORTANT
            // Only the five analog config addresses are accepted. Any other value returns false
            // without reading, leaving retData as the caller set it. Because 1 is passed as the
            // FPGA number, GetAppropriateBarOffset picks BAR 1 with no section offset, so the
            // register address is the enum's own value.
            switch (setupPathAddr)
            {
                case PALEnums.AnalogCfgAddr.Addrx0:
                case PALEnums.AnalogCfgAddr.Addrx4:
                case PALEnums.AnalogCfgAddr.Addrx8:
                case PALEnums.AnalogCfgAddr.Addrxc:
                case PALEnums.AnalogCfgAddr.Addrx10:
                    retData = 0;
                    addressToUse = GetAppropriateBarOffset(activeBar, section, ref barToUse) + (uint)setupPathAddr;
                    retVal = ReadData(ref retData, addressToUse, barToUse);
                    break;
                default:
                    retVal = false;
                    break;
            }

            return retVal;
        }
        /// <summary>
        /// Write DDS to FPGA.
        /// </summary>
        public void WriteDDSFreqConfig(IPALIFDigitizerMapper mapper, PALEnums.IFDigitizerSection dds_type, double freq)
        {
            try
            {
                // Uses a 10-second lock instead of the 5 seconds most setup writers use. This
                // overload always passes ignoreIOUpdate as false, while the four-argument overload
                // passes the caller's flag through.
                using (TimedLock.Lock(MapperLock, new TimeSpan(0, 0, 10)))
                {
                    bool stat = true;
                    mapper.DDSFreqSetup(dds_type, freq, false);
                    stat = WriteFPGAConfig(mapper);
                    if (!stat)
                    {
                        PalELWrapper.WriteErrorToEventLog("Error encountered with WriteIFDDSConfig.");
                    }
                }
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in WriteIFDDSConfig of IFDigitizerConfigurator.", ex);
            }
        }

        /// <summary>
        /// Write DDS to FPGA.
        /// </summary>
        public void WriteDDSFreqConfig(IPALIFDigitizerMapper mapper, PALEnums.IFDigitizerSection dds_type, double freq, bool ignoreIOUpdate)
        {
            try
            {
                using (TimedLock.Lock(MapperLock, new TimeSpan(0, 0, 10)))
                {
                    bool stat = true;
                    mapper.DDSFreqSetup(dds_type, freq, ignoreIOUpdate);
                    stat = WriteFPGAConfig(mapper);
                    if (!stat)
                    {
                        PalELWrapper.WriteErrorToEventLog("Error encountered with WriteIFDDSConfig.");
                    }
                }
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in WriteIFDDSConfig of IFDigitizerConfigurator.", ex);
            }
        }

        /// <summary>
        /// Write DDS to FPGA.
        /// </summary>
        public void WriteDdsConfig(IPALIFDigitizerMapper mapper, PALEnums.IFDigitizerSection dds_type, double freq)
        {
            try
            {
                using (TimedLock.Lock(MapperLock, new TimeSpan(0, 0, 10)))
                {
                    bool stat = true;
                    // Prepares the section through BoardSetup with the frequency, rather than
                    // through DDSFreqSetup as WriteDDSFreqConfig does.
                    mapper.BoardSetup(dds_type, freq);
                    stat = WriteFPGAConfig(mapper);
                    if (!stat)
                    {
                        PalELWrapper.WriteErrorToEventLog("Error encountered with WriteFPGA for ADC clock.");
                    }
                }
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in WriteDdsConfig of IFDigitizerConfigurator.", ex);
            }
        }

        #endregion DDS config

        #region VGA config

        /// <summary>
        /// Write VGA.
        /// </summary>
        public void WriteVgaConfig(IPALIFDigitizerMapper mapper, PALEnums.IFDigitizerSection vga_type, uint IsInternal_control, PALEnums.GainState gainState, PALEnums.HighLowBand band)
        {
            try
            {
                // type is 0 for High gain and 1 for every other gain state. It reaches the mapper
                // together with the current register contents, the control flag and the band.
                uint type = 1;
                if (gainState == PALEnums.GainState.High)
                {
                    type = 0;
                }

                using (TimedLock.Lock(MapperLock, new TimeSpan(0, 0, 5)))
                {
                    uint retData = 0;
                    bool stat = true;
                    // The mapper reports which analog config register holds this VGA, and that
                    // register is read first. If the read fails or the address is not one of the
                    // five accepted, nothing is written and the problem is logged.
                    PALEnums.AnalogCfgAddr setupPathAddr = mapper.GetVGAAddr(vga_type);
                    if (ReadSetupPathCfgReg(vga_type, setupPathAddr, ref retData))
                    {
                        mapper.BoardSetup(vga_type, IsInternal_control, retData, type, band);
                        stat = WriteFPGAConfig(mapper);
                        if (!stat)
                        {
                            PalELWrapper.WriteErrorToEventLog("Error encountered with WriteFPGA for VGA.");
                        }
                    }
                    else
                    {
                        PalELWrapper.WriteErrorToEventLog("Error encountered to read Addr.");
                    }
                }
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in WriteChannelVgaConfig of IFDigitizerConfigurator.", ex);
            }
        }
        #endregion VGA config

        #region Setup Path Config

        public void WriteVgaConfig(IPALIFDigitizerMapper mapper, PALEnums.IFDigitizerSection vga_type, uint gainVal)
        {
            try
            {
                using (TimedLock.Lock(MapperLock, new TimeSpan(0, 0, 5)))
                {
                    uint retData = 0;
                    bool stat = true;
                    PALEnums.AnalogCfgAddr setupPathAddr = mapper.GetVGAAddr(vga_type);
                    if (ReadSetupPathCfgReg(vga_type, setupPathAddr, ref retData))
                    {
                        // This overload hands the mapper a raw gain value instead of a gain state
                        // and band. It uses the same read-first sequence on the register the
                        // mapper reports.
                        mapper.VGASetup(vga_type, retData, gainVal);
                        stat = WriteFPGAConfig(mapper);
                        if (!stat)
                        {
                            PalELWrapper.WriteErrorToEventLog("Error encountered with WriteFPGA for VGA.");
                        }
                    }
                    else
                    {
                        PalELWrapper.WriteErrorToEventLog("Error encountered to read Addr.");
                    }
                }
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in WriteChannelVgaConfig of IFDigitizerConfigurator.", ex);
            }
        }


        public void WriteAAFFilterBitsConfig(IPALIFDigitizerMapper mapper, uint aafBits)
        {
            try
            {
                using (TimedLock.Lock(MapperLock, new TimeSpan(0, 0, 5)))
                {
                    uint retData = 0;
                    bool stat = true;
                    // AAF filter bits live in the Addrx0 register. Its current value reaches
                    // AAFSetup with the new bits before the write.
                    if (ReadSetupPathCfgReg(PALEnums.IFDigitizerSection.AAF_Filter, PALEnums.AnalogCfgAddr.Addrx0, ref retData))
                    {
                        mapper.AAFSetup(PALEnums.IFDigitizerSection.AAF_Filter, retData, aafBits);
                        stat = WriteFPGAConfig(mapper);
                        if (!stat)
                        {
                            PalELWrapper.WriteErrorToEventLog("Error encountered with WriteFPGA for AAF Filter bit.");
                        }
                    }
                    else
                    {
                        PalELWrapper.WriteErrorToEventLog("Error encountered to read Addrx0.");
                    }
                }
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in WriteMUXControlBitsConfig of IFDigitizerConfigurator.", ex);
            }
        }

        public void WritePAE2BitsConfig(IPALIFDigitizerMapper mapper, uint a2PAE)
        {
            try
            {
                using (TimedLock.Lock(MapperLock, new TimeSpan(0, 0, 5)))
                {
                    uint retData = 0;
                    bool stat = true;
                    // The PAE A2 enable lives in the Addrx8 register, while PAE A1 uses Addrx0.
                    if (ReadSetupPathCfgReg(PALEnums.IFDigitizerSection.PAE_A2_EN, PALEnums.AnalogCfgAddr.Addrx8, ref retData))
                    {
                        mapper.PAE_A2_Setup(PALEnums.IFDigitizerSection.PAE_A2_EN, retData, a2PAE);
                        stat = WriteFPGAConfig(mapper);
                        if (!stat)
                        {
                            PalELWrapper.WriteErrorToEventLog("Error encountered with WriteFPGA for PAE_A2.");
                        }
                    }
                    else
                    {
                        PalELWrapper.WriteErrorToEventLog("Error encountered to read Addrx8.");
                    }
                }
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in WritePAE2BitsConfig of IFDigitizerConfigurator.", ex);
            }
        }

        public void WritePAE1BitsConfig(IPALIFDigitizerMapper mapper, uint a1PAE)
        {
            try
            {
                using (TimedLock.Lock(MapperLock, new TimeSpan(0, 0, 5)))
                {
                    uint retData = 0;
                    bool stat = true;
                    // PAE A1 shares the Addrx0 register with the AAF and MUX bits. The register is
                    // read again here so that the current value can go to the mapper.
                    if (ReadSetupPathCfgReg(PALEnums.IFDigitizerSection.PAE_A1_EN, PALEnums.AnalogCfgAddr.Addrx0, ref retData))
                    {
                        mapper.PAE_A1_Setup(PALEnums.IFDigitizerSection.PAE_A1_EN, retData, a1PAE);
                        stat = WriteFPGAConfig(mapper);
                        if (!stat)
                        {
                            PalELWrapper.WriteErrorToEventLog("Error encountered with WriteFPGA for PAE_A1.");
                        }
                    }
                    else
                    {
                        PalELWrapper.WriteErrorToEventLog("Error encountered to read Addrx0.");
                    }
                }
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in WritePAE1BitsConfig of IFDigitizerConfigurator.", ex);
            }
        }

        public void WriteSynchModeBitConfig(IPALIFDigitizerMapper mapper, uint synchBit)
        {
            try
            {
                using (TimedLock.Lock(MapperLock, new TimeSpan(0, 0, 5)))
                {
                    uint retData = 0;
                    bool stat = true;
                    // Synch mode shares the Addrx8 register with PAE A2.
                    if (ReadSetupPathCfgReg(PALEnums.IFDigitizerSection.SYNCH_MODE_EN, PALEnums.AnalogCfgAddr.Addrx8, ref retData))
                    {
                        mapper.SynchMode_Setup(PALEnums.IFDigitizerSection.SYNCH_MODE_EN, retData, synchBit);
                        stat = WriteFPGAConfig(mapper);
                        if (!stat)
                        {
                            PalELWrapper.WriteErrorToEventLog("Error encountered with WriteFPGA for synch mode enabled.");
                        }
                    }
                    else
                    {
                        PalELWrapper.WriteErrorToEventLog("Error encountered to read Addrx8.");
                    }
                }
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in WriteSynchModeBitConfig of IFDigitizerConfigurator.", ex);
            }
        }


        public void WriteMUXControlBitsConfig(IPALIFDigitizerMapper mapper, uint PulseApp, uint IsInternal_control, uint muxBits)
        {
            try
            {
                using (TimedLock.Lock(MapperLock, new TimeSpan(0, 0, 5)))
                {
                    uint retData = 0;
                    bool stat = true;
                    // The MUX bits come from the Addrx0 register. The pulse application, control
                    // source, current value and raw mux bits all go to one BoardSetup overload.
                    if (ReadSetupPathCfgReg(PALEnums.IFDigitizerSection.MUX_CNTRL, PALEnums.AnalogCfgAddr.Addrx0, ref retData))
                    {
                        mapper.BoardSetup(PALEnums.IFDigitizerSection.MUX_CNTRL, PulseApp, IsInternal_control, retData, muxBits);
                        stat = WriteFPGAConfig(mapper);
                        if (!stat)
                        {
                            PalELWrapper.WriteErrorToEventLog("Error encountered with WriteFPGA for MUX control Bits.");
                        }
                    }
                    else
                    {
                        PalELWrapper.WriteErrorToEventLog("Error encountered to read Addrx0.");
                    }
                }
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in WriteMUXControlBitsConfig of IFDigitizerConfigurator.", ex);
            }
        }

        public void WriteMUXControlConfig(IPALIFDigitizerMapper mapper, uint PulseApp, uint IsInternal_control, PALEnums.HighLowBand band)
        {
            try
            {
                using (TimedLock.Lock(MapperLock, new TimeSpan(0, 0, 5)))
                {
                    uint retData = 0;
                    bool stat = true;
                    // Same register and sequence as WriteMUXControlBitsConfig, except that a band
                    // replaces the raw mux bits.
                    if (ReadSetupPathCfgReg(PALEnums.IFDigitizerSection.MUX_CNTRL, PALEnums.AnalogCfgAddr.Addrx0, ref retData))
                    {
                        mapper.BoardSetup(PALEnums.IFDigitizerSection.MUX_CNTRL, PulseApp, IsInternal_control, retData, band);
                        stat = WriteFPGAConfig(mapper);
                        if (!stat)
                        {
                            PalELWrapper.WriteErrorToEventLog("Error encountered with WriteFPGA for MUX control.");
                        }
                    }
                    else
                    {
                        PalELWrapper.WriteErrorToEventLog("Error encountered to read Addrx0.");
                    }
                }
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in WriteMUXControlConfig of IFDigitizerConfigurator.", ex);
            }
        }

        /// <summary>
        /// Write DDS filter.
        /// </summary>
        public void WriteDDSFilterConfig(IPALIFDigitizerMapper mapper, uint ddsFilterVal)
        {
            try
            {
                using (TimedLock.Lock(MapperLock, new TimeSpan(0, 0, 5)))
                {
                    uint retData = 0;
                    bool stat = true;
                    // The DDS filter and the analog monitor both use the Addrx10 register.
                    if (ReadSetupPathCfgReg(PALEnums.IFDigitizerSection.DDS_FILTER, PALEnums.AnalogCfgAddr.Addrx10, ref retData))
                    {
                        mapper.BoardSetup(PALEnums.IFDigitizerSection.DDS_FILTER, retData, ddsFilterVal);
                        stat = WriteFPGAConfig(mapper);
                        if (!stat)
                        {
                            PalELWrapper.WriteErrorToEventLog("Error encountered with WriteFPGA for DDS Filter.");
                        }
                    }
                    else
                    {
                        PalELWrapper.WriteErrorToEventLog("Error encountered to read Addrx10.");
                    }
                }
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in WriteDDSFilterConfig of IFDigitizerConfigurator.", ex);
            }
        }

        public void WriteHSTLDriver(IPALIFDigitizerMapper mapper, bool isPowerDown)
        {
            try
            {
                using (TimedLock.Lock(MapperLock, new TimeSpan(0, 0, 10)))
                {
                    bool stat = true;
                    // Under a 10-second lock, the power-down flag is handed to the HSTL section
                    // and written. No register is read first.
                    mapper.BoardSetup(PALEnums.IFDigitizerSection.HSTL, isPowerDown);
                    stat = WriteFPGAConfig(mapper);
                    if (!stat)
                    {
                        PalELWrapper.WriteErrorToEventLog("Error encountered with WriteCDMCClockBits for ADC clock.");
                    }
                }
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in WriteDdsConfig of IFDigitizerConfigurator.", ex);
            }
        }

        public void WriteCDMCClockBits(IPALIFDigitizerMapper mapper, uint bitSetting)
        {
            try
            {
                using (TimedLock.Lock(MapperLock, new TimeSpan(0, 0, 10)))
                {
                    bool stat = true;
                    mapper.BoardSetup(PALEnums.IFDigitizerSection.CDMC_Clock, bitSetting);
                    stat = WriteFPGAConfig(mapper);
                    if (!stat)
                    {
                        PalELWrapper.WriteErrorToEventLog("Error encountered with WriteCDMCClockBits for ADC clock.");
                    }
                }
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in WriteDdsConfig of IFDigitizerConfigurator.", ex);
            }
        }

        public void WriteMiscBitConfig(IPALIFDigitizerMapper mapper, PALEnums.IFDigitizerSection type, uint Val)
        {
            try
            {
                using (TimedLock.Lock(MapperLock, new TimeSpan(0, 0, 5)))
                {
                    uint retData = 0;
                    PALEnums.AnalogCfgAddr setupPathAddr = PALEnums.AnalogCfgAddr.Addrx0;
                    bool stat = true;
                    bool validType = true;
                    // A1_MOD_ON, IF_CAL_ON and PAE_A1_EN read the Addrx0 register, and A2_MOD_ON,
                    // PAE_A2_EN and SYNCH_MODE_EN read Addrx8. Any other section is rejected with
                    // a log entry and nothing is written.
                    switch (type)
                    {
                        case PALEnums.IFDigitizerSection.A1_MOD_ON:
                        case PALEnums.IFDigitizerSection.A2_MOD_ON:
                        case PALEnums.IFDigitizerSection.IF_CAL_ON:
                        case PALEnums.IFDigitizerSection.PAE_A1_EN:
                            setupPathAddr = PALEnums.AnalogCfgAddr.Addrx0;
                            // A2_MOD_ON shares this case block but is moved to Addrx8 here.
                            if (type == PALEnums.IFDigitizerSection.A2_MOD_ON)
                            {
                                setupPathAddr = PALEnums.AnalogCfgAddr.Addrx8;
                            }
                            break;

                        case PALEnums.IFDigitizerSection.PAE_A2_EN:
                        case PALEnums.IFDigitizerSection.SYNCH_MODE_EN:
                            setupPathAddr = PALEnums.AnalogCfgAddr.Addrx8;
                            break;

                        default:
                            validType = false;
                            break;
                    }

                    if (validType)
                    {
                        if (ReadSetupPathCfgReg(type, setupPathAddr, ref retData))
                        {
                            mapper.BoardSetup(type, retData, Val);
                            stat = WriteFPGAConfig(mapper);
                            if (!stat)
                            {
                                PalELWrapper.WriteErrorToEventLog("Error encountered with WriteFPGA for misc bit.");
                            }
                        }
                        else
                        {
                            PalELWrapper.WriteErrorToEventLog("Error encountered to read misc bit.");
                        }
                    }
                    else
                    {
                        PalELWrapper.WriteErrorToEventLog("Invalid input type in WriteMiscBitConfig of IFDigitizerConfigurator.");
                    }
                }
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in WriteMiscBitConfig of IFDigitizerConfigurator.", ex);
            }
        }

        /// <summary>
        /// Write analog monitoring bits.
        /// </summary>
        public void WriteAnlogMonitorMode(IPALIFDigitizerMapper mapper, uint anlgMonVal, bool anlgMonEn)
        {
            try
            {
                using (TimedLock.Lock(MapperLock, new TimeSpan(0, 0, 5)))
                {
                    uint retData = 0;
                    bool stat = true;
                    if (ReadSetupPathCfgReg(PALEnums.IFDigitizerSection.Anlg_Mon, PALEnums.AnalogCfgAddr.Addrx10, ref retData))
                    {
                        // The current Addrx10 value, the monitor selection and the enable flag go
                        // to Setup_Anlg_Mon before the write.
                        mapper.Setup_Anlg_Mon(retData, anlgMonVal, anlgMonEn);
                        stat = WriteFPGAConfig(mapper);
                        if (!stat)
                        {
                            PalELWrapper.WriteErrorToEventLog("Error encountered with WriteFPGA for Anlog Monitor.");
                        }
                    }
                    else
                    {
                        PalELWrapper.WriteErrorToEventLog("Error encountered to read Addrx10.");
                    }
                }
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in WriteDDSFilterConfig of IFDigitizerConfigurator.", ex);
            }
        }


        private bool ReadADPRegBar0(PALEnums.IFDigitizerSection section, uint Addr, ref uint retData)
        {
            bool retVal = true;
            uint barToUse = 0;
            uint addressToUse = 0;
            uint activeBar = 0;
            retData = 0;
            // FPGA 0 selects BAR 0. Sections outside GetAppropriateBarOffset's table, such as the
            // ADP calibration, PLL and PulseSpec sections used below, get offset 0, so Addr
            // becomes the full register address.
            addressToUse = GetAppropriateBarOffset(activeBar, section, ref barToUse) + Addr;
            retVal = ReadData(ref retData, addressToUse, barToUse);
            return retVal;
        }
        private bool ReadADPRegBar0ForExt10MHz(PALEnums.IFDigitizerSection section, uint Addr, ref uint retData)
        {
            bool retVal = true;
            uint barToUse = 0;
            uint addressToUse = 0;
            uint activeBar = 0;
            retData = 0;
            addressToUse = GetAppropriateBarOffset(activeBar, section, ref barToUse) + Addr;
            // Identical address resolution, but the read goes through ReadDataforExt10MHz, which
            // the 10 MHz handler relies on.
            retVal = ReadDataforExt10MHz(ref retData, addressToUse, barToUse);
            return retVal;
        }


        #endregion
        #region ADP setup
        public void WriteADPResetBit(IPALIFDigitizerMapper mapper, PALEnums.IFDigitizerSection Section, bool IsAssert)
        {
            try
            {
                uint retData = 0;
                bool stat = true;
                using (TimedLock.Lock(MapperLock, new TimeSpan(0, 0, 5)))
                {
                    // Reads the ADP control word at 0x020000 plus the section offset and hands it
                    // to the mapper with IsAssert before writing. If the read fails, nothing is
                    // written.
                    if (ReadADPRegBar0(Section, 0x020000, ref retData))
                    {
                        mapper.Set_adp_reset_bit(Section, IsAssert, retData);
                        stat = WriteFPGAConfig(mapper);
                        if (!stat)
                        {
                            PalELWrapper.WriteErrorToEventLog("Error encountered with Write adp reset.");
                        }
                    }
                    else
                    {
                        PalELWrapper.WriteErrorToEventLog("Error encountered to read adp reset.");
                    }
                }

            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in WriteADPResetBit of IFDigitizerConfigurator.", ex);
            }
        }

        public void ClearADPStart(IPALIFDigitizerMapper mapper, PALEnums.IFDigitizerSection section, uint addr, uint flags)
        {
            uint retData = 0;
            bool stat = true;
            try
            {
                using (TimedLock.Lock(MapperLock, new TimeSpan(0, 0, 10)))
                {
                    if (ReadADPRegBar0(section, addr, ref retData))
                    {
                        // The calibration section sends flags to Set_adp_start_cal. Every other
                        // section sends them to Set_adp_start_pll_reconfig with a frequency select
                        // of 0.
                        if (section == PALEnums.IFDigitizerSection.ADPCalCtrlStartCal)
                        {
                            mapper.Set_adp_start_cal(flags, retData);
                        }
                        else
                        {
                            mapper.Set_adp_start_pll_reconfig(flags, retData, 0);
                        }
                        stat = WriteFPGAConfig(mapper);
                        if (!stat)
                        {
                            PalELWrapper.WriteErrorToEventLog("Error encountered with clear adp start.");
                        }
                    }
                    else
                    {
                        PalELWrapper.WriteErrorToEventLog("Error encountered to read clear adp start.");
                    }
                }
            }

            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in ClearAdpStart of IFDigitizerConfigurator.", ex);
            }
        }

        private bool CheckPhaseValue()
        {
            bool val = true;
            uint phaseSelStart = 0;
            uint phaseSelEnd = 0;
            uint val4 = 0;
            // The phase window start and end are read from 0x020034 and 0x020038 on BAR 0. Bit 7
            // set in either value fails the check immediately.
            ReadADPRegBar0(PALEnums.IFDigitizerSection.ADPCalCtrlStartCal, 0x020034, ref phaseSelStart);
            ReadADPRegBar0(PALEnums.IFDigitizerSection.ADPCalCtrlStartCal, 0x020038, ref phaseSelEnd);
            if ((phaseSelStart & 0x000080) == 0x000080 || (phaseSelEnd & 0x000080) == 0x000080)
            {
                val = false;
            }
            else if (phaseSelEnd - phaseSelStart < 10)
            {
                val = false;
            }
            else
            {
                ReadADPRegBar0(PALEnums.IFDigitizerSection.ADPCalCtrlStartCal, 0x02003C, ref val4);
                double botEnd;
                double topEnd;
                double actualPhase = System.Convert.ToDouble(val4);
                topEnd = System.Convert.ToDouble(phaseSelEnd & 0x00003F);
                botEnd = System.Convert.ToDouble(phaseSelStart & 0x00003F);
                // The midpoint uses only bits 0-5 of each end, and the measured phase (the whole
                // 0x02003C value) must lie strictly within one step of it. Example: start 16 and
                // end 32 give mid 24, so only 24 passes. Start 16 and end 29 give mid 22.5, so 22
                // and 23 pass.
                double mid = (topEnd - botEnd) / 2 + botEnd;
                if (actualPhase > mid - 1 && actualPhase < mid + 1)
                {
                    val = true;
                }
                else
                {
                    val = false;
                }

            }

            return val;
        }

        public virtual bool WriteADPStartCal(IPALIFDigitizerMapper mapper)
        {
            bool val = false;
            try
            {
                uint retData = 0;
                bool stat = true;
                uint i;
                uint retryTimes;
                using (TimedLock.Lock(MapperLock, new TimeSpan(0, 0, PALConstants.PULSE_ADP_LOCK_TIMEOUT_IN_SECS)))
                {
                    ClearADPStart(mapper, PALEnums.IFDigitizerSection.ADPCalCtrlStartCal, 0x020000, 0x06); // clear out bit 1 and 2.
                    // After the clear, the control word is read again and passed with start flag
                    // 0x01 to Set_adp_start_cal. If this read fails, no calibration is started and
                    // false is returned.
                    if (ReadADPRegBar0(PALEnums.IFDigitizerSection.ADPCalCtrlStartCal, 0x020000, ref retData))
                    {
                        mapper.Set_adp_start_cal(0x01, retData);
                        stat = WriteFPGAConfig(mapper);
                        if (!stat)
                        {
                            PalELWrapper.WriteErrorToEventLog("Error encountered with Write adp start cal.");
                        }
                        else
                        {
                            #region Parse the state and check whether it has already done phase stepping check.

                            retData = 0;
                            i = 0;
                            // Polls bit 4 of 0x020000 without sleeping. After more than
                            // ADP_START_CAL_DELAY_REPEAT reads without it, val is false and the
                            // phase check is skipped.
                            while ((retData & 0x000010) != 0x000010)
                            {
                                ReadADPRegBar0(PALEnums.IFDigitizerSection.ADPCalCtrlStartCal, 0x020000, ref retData);
                                if ((retData & 0x000010) == 0x000010)
                                {
                                    val = true;
                                }
                                else
                                {
                                    i++;
                                    if (i > PALConstants.ADP_START_CAL_DELAY_REPEAT)
                                    {
                                        val = false;
                                        break;
                                    }
                                }
                            }

                            if (val == true)
                            {
                                retryTimes = 0;
                                // Once bit 4 is set, bit 5 is read up to 10 times. The first read
                                // with bit 5 clear returns CheckPhaseValue's verdict. If all 10
                                // reads have bit 5 set, the calibration ends as failed.
                                while (retryTimes < 10)
                                {
                                    ReadADPRegBar0(PALEnums.IFDigitizerSection.ADPCalCtrlStartCal, 0x020000, ref retData);

                                    if ((retData & 0x000020) == 0x000020)
                                    {
                                        //Goto adp reset mode. Retry.
                                        val = false;
                                        retryTimes++;
                                    }
                                    else
                                    {
                                        val = CheckPhaseValue();
                                        break;
                                    }
                                }
                            }
                            #endregion
                            // The start flags are cleared again whatever the calibration result,
                            // but only on the path where the start write itself succeeded.
                            ClearADPStart(mapper, PALEnums.IFDigitizerSection.ADPCalCtrlStartCal, 0x020000, 0x06); // clear out bit 1 and 2.
                        }
                    }
                    else
                    {
                        PalELWrapper.WriteErrorToEventLog("Error encountered to read adp start cal.");
                    }

                    // Returning from inside the using block releases MapperLock on the way out. An
                    // exception instead returns the val reached so far.
                    return val;
                }
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in WriteAdpStartCal of IFDigitizerConfigurator.", ex);
                return val;
            }
        }

        public void WriteADPRcStartPLLReconfig(IPALIFDigitizerMapper mapper, uint FreqSel)
        {
            try
            {
                // Here the start flag is cleared before MapperLock is taken. ClearADPStart takes
                // the lock by itself with a 10-second timeout.
                ClearADPStart(mapper, PALEnums.IFDigitizerSection.ADPRCCtrlStartPllReconfig, 0x020050, 0x02);

                uint retData = 0;
                bool stat = true;
                uint i;
                using (TimedLock.Lock(MapperLock, new TimeSpan(0, 0, PALConstants.PULSE_ADP_LOCK_TIMEOUT_IN_SECS)))
                {
                    if (ReadADPRegBar0(PALEnums.IFDigitizerSection.ADPRCCtrlStartPllReconfig, 0x020050, ref retData))
                    {
                        mapper.Set_adp_start_pll_reconfig(0x01, retData, FreqSel);
                        stat = WriteFPGAConfig(mapper);
                        if (!stat)
                        {
                            PalELWrapper.WriteErrorToEventLog("Error encountered with WriteADPRcStartPLLConfig.");
                        }
                        else
                        {
                            #region Wait until done
                            retData = 0;
                            i = 0;
                            // Waits for bit 2 of 0x020050 with no sleep between reads. After more
                            // than RC_START_PLL_DELAY_REPEAT misses it stops waiting without
                            // logging and still clears the start flag. The caller gets no result;
                            // IsADPPLLLock is the separate lock check.
                            while ((retData & 0x000004) != 0x000004)
                            {
                                ReadADPRegBar0(PALEnums.IFDigitizerSection.ADPRCCtrlStartPllReconfig, 0x020050, ref retData);
                                if ((retData & 0x000004) != 0x000004)
                                {
                                    i++;
                                    if (i > PALConstants.RC_START_PLL_DELAY_REPEAT)
                                    {
                                        break;
                                    }
                                }
                            }
                            #endregion

                            ClearADPStart(mapper, PALEnums.IFDigitizerSection.ADPRCCtrlStartPllReconfig, 0x020050, 0x02);
                        }
                    }
                    else
                    {
                        PalELWrapper.WriteErrorToEventLog("Error encountered to read ADPRcStartPLLConfig.");
                    }
                }
            }

            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in WriteADPRcStartPLLConfig of IFDigitizerConfigurator.", ex);
            }
        }

        public virtual bool IsADPPLLLock()
        {
            bool retVal = false;
            try
            {
                uint retData = 0;
                uint i;

                using (TimedLock.Lock(MapperLock, new TimeSpan(0, 0, PALConstants.PULSE_ADP_LOCK_TIMEOUT_IN_SECS)))
                {
                    retData = 0;
                    i = 0;
                    // Polls bit 3 of 0x020050 every 1 ms. It returns true on the first read with
                    // the bit set, and false after more than ADP_STARTUP_PLL_DELAY_REPEAT misses
                    // or on an exception.
                    while ((retData & 0x000008) != 0x000008)
                    {
                        System.Threading.Thread.Sleep(1);
                        ReadADPRegBar0(PALEnums.IFDigitizerSection.ADPRCCtrlStartPllReconfig, 0x020050, ref retData);
                        if ((retData & 0x000008) == 0x000008)
                        {
                            retVal = true;
                        }
                        else
                        {
                            i++;
                            if (i > PALConstants.ADP_STARTUP_PLL_DELAY_REPEAT)
                            {
                                retVal = false;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in ReadADPPLLLock of IFDigitizerConfigurator.", ex);
            }

            return retVal;
        }
        #endregion
        #region Remote
        public void WriteADCPowerDown(IPALIFDigitizerMapper mapper, bool IsADCPowerDown)
        {
            try
            {
                bool stat = true;
                using (TimedLock.Lock(MapperLock, new TimeSpan(0, 0, 10)))
                {
                    // The power-down flag goes to Setup_Adc_Ctrl and is written under a 10-second
                    // lock. Failures are only logged.
                    mapper.Setup_Adc_Ctrl(IsADCPowerDown);
                    stat = WriteFPGAConfig(mapper);
                    if (!stat)
                    {
                        PalELWrapper.WriteErrorToEventLog("Error encountered with WriteADCCtrl.");
                    }
                }
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in WriteADCCtrl of IFDigitizerConfigurator.", ex);
            }
        }

        public virtual bool Handle10MHzRefClkSwitch(IPALIFDigitizerMapper mapper)
        {
            bool retVal = false;
            try
            {
                // Set before any register access so that the static flag covers the whole handler;
                // the finally block clears it.
                servicingForExt10Mhz = true;
                #region code

                uint retData;
                using (TimedLock.Lock(MapperLock, new TimeSpan(0, 0, PALConstants.PULSE_LOCK_TIMEOUT_IN_SECS)))
                {
                    retData = 0;
                    uint i = 0;
                    uint j = 0;
                    bool HasRedState;
                    HasRedState = false;

                    // Each attempt pulses the pulse PLL reset (0x04, 1 ms, then 0x00) and then
                    // polls bit 0 of 0x040400 every 1 ms, up to PULSE_PLL_LOCK_DELAY_REPEAT reads.
                    // The first locked reading ends all attempts. At most PULSE_PLL_LOCK_REPEAT
                    // attempts are made.
                    for (j = 0; j < PALConstants.PULSE_PLL_LOCK_REPEAT; j++)
                    {
                        // The value read is not handed to the mapper. If this read fails, the
                        // reset pulse is skipped for that attempt but the lock poll still runs.
                        if (ReadADPRegBar0ForExt10MHz(PALEnums.IFDigitizerSection.PulseSpec, 0x040400, ref retData))
                        {
                            mapper.Set_Pulse_Spec_Bit(0x04); // Assert Pulse PLL Reset.
                            retVal = WriteFPGAConfigFor10MHz(mapper);
                            if (!retVal)
                            {
                                PalELWrapper.WriteErrorToEventLog("Error encountered with assert Pulse PLL Reset.");
                            }
                            System.Threading.Thread.Sleep(1);
                            mapper.Set_Pulse_Spec_Bit(0x00); // Deassert Pulse PLL Reset.
                            retVal = WriteFPGAConfigFor10MHz(mapper);
                            if (!retVal)
                            {
                                PalELWrapper.WriteErrorToEventLog("Error encountered with deassert Pulse PLL Reset.");
                            }
                        }

                        retData = 0;
                        i = 0;
                        HasRedState = false;

                        while (!HasRedState)
                        {
                            System.Threading.Thread.Sleep(1);
                            ReadADPRegBar0ForExt10MHz(PALEnums.IFDigitizerSection.PulseSpec, 0x040400, ref retData);
                            if ((retData & 0x000001) == 0x000001)
                            {
                                HasRedState = true;
                            }
                            else
                            {
                                i++;
                                if (i >= PALConstants.PULSE_PLL_LOCK_DELAY_REPEAT)
                                {
                                    break;
                                }
                            }
                        }
                        if (HasRedState)
                        {
                            break;
                        }
                    }


                    // On lock, bit 0x10 is written and retVal becomes that write's result. If
                    // there is still no lock after every attempt, the failure is logged and false
                    // is returned. An exception returns the value held at that point.
                    if (HasRedState)
                    {
                        if (ReadADPRegBar0ForExt10MHz(PALEnums.IFDigitizerSection.PulseSpec, 0x040400, ref retData))
                        {
                            mapper.Set_Pulse_Spec_Bit(0x10); // Let it auto reset the locked bit.
                            retVal = WriteFPGAConfigFor10MHz(mapper);
                            if (!retVal)
                            {
                                PalELWrapper.WriteErrorToEventLog("Error encountered clear pulse auto resett.");
                            }
                        }
                    }
                    else
                    {
                        PalELWrapper.WriteToDebugWindow("User pulse clock detected. PLL is unable to lock.");
                        PalELWrapper.WriteErrorToEventLog("User pulse clock detected. PLL is unable to lock.");
                        retVal = false;
                    }
                }

                #endregion
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in Handle10MHzRefClkSwitch of IFDigitizerConfigurator.", ex);
            }
            finally
            {
                servicingForExt10Mhz = false;
            }

            return retVal;
        }
        #endregion
        #region Get revision
        public virtual string GetRevision()
        {
            // Formats register 0x100 on BAR 0 as lowercase hex without leading zeros. Example:
            // 0x612 becomes "612". "NA" is returned only when ReadData reports failure.
            uint retData = 0xdeadbeef;
            if (ReadData(ref retData, 0x00000100, 0))
            {
                return retData.ToString("x");
            }

            return "NA";
        }

        public virtual uint GetRevisionNum()
        {
            // Returns the raw revision register value, or 0 when ReadData reports failure.
            // CheckRevision calls this next to GetRevision on each try.
            uint retData = 0xdeadbeef;
            if (ReadData(ref retData, 0x00000100, 0))
            {
                return retData;
            }

            return 0;
        }


        #endregion

        #region Extended PropertiesgetpropStatus

        public bool AbortSelfTest
        {
            get { return abortSelfTest; }
            set { abortSelfTest = value; }
        }

        public bool UseDebug2GBPatterGen
        {
            get { return Debug2GBPatterGen; }
            set { Debug2GBPatterGen = value; }
        }

        public bool UseLoopPatterGen
        {
            get { return LoopPatterGen; }
            set { LoopPatterGen = value; }
        }

        /// <summary>
        /// Static, so setting DigitizerPatternGeneratorSize on any instance changes it for all of
        /// them. PerformPatternGeneratorSelfTest maps values above 4 to 8 GB, 3-4 to 4 GB, and
        /// everything else to 2 GB.
        /// </summary>
        protected static ushort digitizerPatternGeneratorSize = 2;

        public ushort DigitizerPatternGeneratorSize
        {
            get { return digitizerPatternGeneratorSize; }
            set { digitizerPatternGeneratorSize = value; }
        }

        protected bool expandedDigitizerMemoryInstalled = false;

        /// <summary>
        /// Gets/Sets If expanded digitizer memory is installed.
        /// True: Yes. 
        /// False: No.
        /// </summary>
        public bool ExpandedDigitizerMemoryInstalled
        {
            get { return expandedDigitizerMemoryInstalled; }
            set { expandedDigitizerMemoryInstalled = value; }
        }

        /// <summary>
        /// Defaults to 1024 MB. Setting it to 2048 MB adds a CD-buffer run after each passing AB
        /// run when the non-debug pattern test is used.
        /// </summary>
        protected InnovationWrapper.MEM_MODULE memoryModule = InnovationWrapper.MEM_MODULE.MEM_MODULE_1024MB;

        /// <summary>
        /// Gets/Sets memory module type.
        /// </summary>
        public InnovationWrapper.MEM_MODULE MemoryModule
        {
            get { return memoryModule; }
            set { memoryModule = value; }
        }

        #endregion

        #region Self test.
        public void PerformPowerUpSelftest()
        {
            try
            {
                // The register check runs first for its side effects (logs and
                // lastDDR2CheckStatusPass). LastFPGALnkTestResult is then set only from the BAR 2
                // read/write check at 0x004004, replacing anything the register check stored. An
                // exception is rethrown to the caller.
                IFDigitizerRegisterCheck();
                if (!ValidateReadWriteAddress(0x004004, 2))
                {
                    LastFPGALnkTestResult = MTEnum.CalStatus.FAILED;
                }
                else
                {
                    LastFPGALnkTestResult = MTEnum.CalStatus.OK;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public virtual bool CheckPulsePLLLock()
        {
            uint retData = 0;
            bool retVal = false;
            // Lock is bit 0 of 0x040400 on BAR 0. An unlocked state is written to both the debug
            // window and the event log, while the locked state goes to the debug window only.
            ReadData(ref retData, 0x040400, 0);
            if ((retData & 0x01) == 0x01)
            {
                retVal = true;
                PalELWrapper.WriteToDebugWindow("Pulse Pll is locked to 10Mhz input.");
            }
            else
            {
                retVal = false;
                PalELWrapper.WriteToDebugWindowAndInfoToEventLog("Pulse Pll is not locked to 10Mhz input.");
            }

            return retVal;
        }

        public virtual bool CheckADPPLLLock()
        {
            bool retVal = false;
            uint retData = 0;
            // ADP PLL lock is bit 3 of the PLL reconfig register. This is a single read with no
            // waiting, unlike IsADPPLLLock.
            ReadData(ref retData, PALEnums.BAR0_ADPRCCTRL_START_PLLRECONFIG, 0);
            retData = (retData & 0x000008) >> 3;
            if (retData == 0x01)
            {
                retVal = true;
                PalELWrapper.WriteToDebugWindow("Info: ADP PLL is locked");
            }
            else
            {
                retVal = false;
                PalELWrapper.WriteToDebugWindow("Error: ADP PLL is out of lock");
            }

            return retVal;
        }

        public virtual bool CheckDDR2ABStatus()
        {
            bool retVal = false;
            uint retData = 0;
            // Both AB status bits 0-1 must be set. Example: 0x303 and 0x003 pass, while 0x001
            // fails.
            ReadData(ref retData, 0x020080, 0);
            retData = retData & 0x000003;
            if (retData == 0x000003)
            {
                retVal = true;
            }

            return retVal;
        }

        public virtual bool CheckDDR2CDStatus()
        {
            bool retVal = false;
            uint retData = 0;
            // Both CD status bits 8-9 must be set. Example: 0x300 passes, while 0x100 fails.
            ReadData(ref retData, 0x020080, 0);
            retData = retData & 0x000300;
            if (retData == 0x000300)
            {
                retVal = true;
            }

            return retVal;
        }

        private MTEnum.CalStatus IFDigitizerRegisterCheck()
        {
            MTEnum.CalStatus retVal = MTEnum.CalStatus.OK;
            uint retData = 0;
            // A link register value of exactly 0x00FFFFFF at 0x020050 fails at once and marks the
            // link test FAILED. Otherwise the DDR2 and pulse PLL checks both always run, even if
            // the first fails, so both update their logs and flags.
            ReadData(ref retData, 0x020050, 0);
            if (retData == 0x00FFFFFF)
            {
                LastFPGALnkTestResult = MTEnum.CalStatus.FAILED;
                retVal = MTEnum.CalStatus.FAILED;
                return retVal;
            }
            else
            {

                if (!CheckDDR2()) { retVal = MTEnum.CalStatus.FAILED; };

                if (!CheckPulsePLLLock()) { retVal = MTEnum.CalStatus.FAILED; };

                return retVal;
            }

        }

        private bool CheckDDR2()
        {
            bool retVal = true;
            // 0x303 is the AB mask 0x003 combined with the CD mask 0x300. The last outcome is kept
            // in lastDDR2CheckStatusPass for the public property.
            if (!ValidateReadAddress(0x020080, 0, 0x303))
            {
                PalELWrapper.WriteErrorToServiceLog("DDR2 memory check is not good");
                lastDDR2CheckStatusPass = false;
                retVal = false;
            }
            else
            {
                PalELWrapper.WriteToDebugWindow("DDR2 memory check is good.");
                lastDDR2CheckStatusPass = true;
            }

            return retVal;
        }

        private bool CheckAddressForSelfTest()
        {
            PalELWrapper.WriteToDebugWindow("Checking address for selftest");
            // The BAR 2 address at 0x004104 is checked only if the BAR 1 scratch address 0x4C0
            // passes.
            bool retVal = ValidateReadWriteAddress(0x4C0, 1);
            if (retVal)
            {
                retVal = ValidateReadWriteAddress(0x004104, 2);
            }


            return retVal;
        }


        private UInt64 GetFixedPatternToCompare(UInt32 pattern, UInt32 width)
        {
            // Returns the 64-bit word expected at each 16-byte boundary for the two fixed
            // patterns; ComparePattern expects its bitwise complement in the other 8 bytes. Width
            // 3 gives 0 for pattern 1 and a separate constant for pattern 2, and any other pattern
            // gives 0.
            UInt64 retVal = 0;
            if (pattern == PALConstants.FIXED_PATTERN_1)
            {
                switch (width)
                {
                    case 0:
                        retVal = 0xFF00FF00FF00FF00;
                        return retVal;

                    case 1:
                        retVal = 0xFFFF0000FFFF0000;
                        return retVal;

                    case 2:
                        retVal = 0xFFFFFFFF00000000;
                        return retVal;

                    default:
                        retVal = 0x00;
                        return retVal;
                }

            }
            else if (pattern == PALConstants.FIXED_PATTERN_2)
            {
                switch (width)
                {
                    case 0:
                        retVal = 0xAA55AA55AA55AA55;
                        return retVal;

                    case 1:
                        retVal = 0xAAAA5555AAAA5555;
                        return retVal;

                    case 2:
                        retVal = 0xAAAAAAAA55555555;
                        return retVal;

                    default:
                        retVal = 0x5555555555555555;
                        return retVal;
                }
            }

            return retVal;
        }

        private UInt32 GetCounterWrapAroundOffset(UInt32 Width)
        {
            UInt32 retVal;
            // Counter values wrap after 0x100 at width 0 and after 0x10000 at width 1. For other
            // widths the result is 0, which ComparePattern only meets when the index is already 0,
            // so the 32-bit counter then runs on without wrapping.
            if (Width == 0)
            {
                retVal = 0x100;
            }
            else if (Width == 1)
            {
                retVal = 0x10000;
            }
            else
            {
                retVal = 0;
            }

            return retVal;
        }

        private UInt32 GetComparePatternWidthLen(UInt32 p, UInt32 width)
        {
            // Pattern 3 compares 1, 2, 4 or 8 bytes per step for widths 0, 1, 2 and anything
            // higher. Every other pattern steps 8 bytes.
            if (p == 3)
            {
                if (width == 0)
                {
                    return 1;
                }
                else if (width == 1)
                {
                    return 2;
                }
                else if (width == 2)
                {
                    return 4;
                }
                else
                {
                    return 8;
                }
            }
            else
            {
                return 8;
            }
        }


        private MTEnum.CalStatus ComparePattern(Int64 size, Byte[] buffer, UInt32 pattern, UInt32 Width, Int64 LoopCount, ref UInt32 FailIdx, ref UInt32 ExactFailIndex)
        {
            UInt32 temp;
            Int32 offset;
            UInt32 index;
            UInt32 comparePatternWrapAround;
            UInt64 valWidth = 0;
            offset = (Int32)GetComparePatternWidthLen(pattern, Width);
            FailIdx = 0;
            ExactFailIndex = 0;
            // The counter check runs continuously across DMA chunks. IncrementVal supplies the
            // starting index and receives the next one at the end. It is reset only for loop value
            // 0 or 256, and GetOffsetAndSizeForPatternGen gives 0 for the first chunk of each
            // buffer.
            if (pattern == PALConstants.COUNTER_PATTERN)
            {
                if (LoopCount == 0 || LoopCount == 256)
                {
                    IncrementVal = 0;
                }
                comparePatternWrapAround = GetCounterWrapAroundOffset(Width);
                index = IncrementVal;
                for (int i = 0; i < size; i += offset)
                {
                    if (abortSelfTest)
                    {
                        return MTEnum.CalStatus.CANCELLED;
                    }

                    if (index == comparePatternWrapAround)
                    {
                        index = 0;
                    }
                    // A step of 1 or 2 reads a byte or a UInt16, and any other step reads a UInt32
                    // at i. Example with width 0: bytes 0x00, 0x01 through 0xFF are expected, then
                    // the index wraps so byte 256 must be 0x00 again.
                    switch (offset)
                    {
                        case 1:
                            temp = buffer[i];
                            break;

                        case 2:
                            temp = BitConverter.ToUInt16(buffer, i);
                            break;

                        default:
                            temp = BitConverter.ToUInt32(buffer, i);
                            break;

                    }
                    // On the first mismatch both fail indexes are set to the element's byte offset
                    // within this chunk, and the comparison stops.
                    if (temp != index)
                    {
                        ExactFailIndex = (uint)i;
                        FailIdx = (uint)i;
                        return MTEnum.CalStatus.FAILED;
                    }
                    index = index + 1;
                }

                IncrementVal = index;
            }
            else
            {
                valWidth = GetFixedPatternToCompare(pattern, Width);

                for (int i = 0; i < size; i += offset)
                {
                    if (abortSelfTest)
                    {
                        return MTEnum.CalStatus.CANCELLED;
                    }

                    UInt64 expectedVal;
                    // Words at byte offsets divisible by 16 must equal the pattern word, and the
                    // words 8 bytes later must equal its complement. Example: at i = 0 the value
                    // must be valWidth, at i = 8 ~valWidth, and at i = 16 valWidth again.
                    if ((i % 16) == 0)
                    {
                        expectedVal = valWidth;
                    }
                    else
                    {
                        expectedVal = ~valWidth;
                    }
                    if (BitConverter.ToUInt64(buffer, i) != expectedVal)
                    {
                        uint offsetFromBuff;
                        offsetFromBuff = 0;
                        // For a mismatched word, the expected bytes are produced in the machine's
                        // byte order and scanned to find the first byte that differs.
                        // ExactFailIndex receives that byte's offset, and FailIdx receives the
                        // start of the word.
                        byte[] bytesToWrite = BitConverter.GetBytes(expectedVal);
                        for (int j = i; j < i + Constants.Size8Bytes; j++)
                        {
                            if (buffer[j] != bytesToWrite[offsetFromBuff])
                            {
                                ExactFailIndex = (uint)(i + offsetFromBuff);
                                break;
                            }
                            else
                            {
                                offsetFromBuff++;
                            }
                        }
                        FailIdx = (uint)i;
                        return MTEnum.CalStatus.FAILED;
                    }
                }
            }
            return MTEnum.CalStatus.OK;
        }

        private string GetPatterWidthStr(UInt32 p, UInt32 width)
        {
            string retVal;
            // Patterns 0 and 1 get fixed labels, and every other pattern value, not only 3, is
            // labelled Counter. Width 3 or more becomes "_64bits". These labels are the ReportDic
            // keys, so two patterns that both map to Counter share one key.
            if (p == 0x00)
            {
                retVal = "0x0_0xf";
            }
            else if (p == 0x01)
            {
                retVal = "0x5_0xa";
            }
            else
            {
                retVal = "Counter";
            }

            if (width == 0)
            {
                retVal = retVal + "_8bits";
            }
            else if (width == 1)
            {
                retVal = retVal + "_16bits";
            }
            else if (width == 2)
            {
                retVal = retVal + "_32bits";
            }
            else
            {
                retVal = retVal + "_64bits";
            }

            return retVal;
        }

        private void LogDebugPatternInFile(UInt32 p, Int64 size, Byte[] buff, UInt32 FailIdx, UInt32 width, UInt32 ddr2OffsetInput, UInt32 ExactFailIndex, PALEnums.DMABuff buffType)
        {
            // The dump starts one 8-byte word before the failing word. Example: FailIdx 21 becomes
            // 21 - 5 - 8 = 8, and any FailIdx below 8 becomes 0.
            if (FailIdx >= 8)
            {
                FailIdx = FailIdx - FailIdx % 8 - 8;
            }
            else
            {
                FailIdx = 0;
            }
            uint ddr2OffsetStarting = ddr2OffsetInput + ExactFailIndex;
            uint ddr2Offset = ddr2OffsetInput + FailIdx;
            // At most 1024 bytes are dumped from that start, and the end index is capped at 16 MB.
            if (size > 1024)
            {
                size = 1024;
            }
            Int64 endIdx = size + FailIdx;
            if (endIdx >= Constants.Size16MB)
            {
                endIdx = Constants.Size16MB;
            }

            string patterName = GetPatterWidthStr(p, width);

            // The file name is the frequency label plus "_Pattern.txt" in a fixed folder, with the
            // pattern label inserted before the first dot in the whole path. FileMode.Create
            // replaces an earlier dump with the same name, so only the latest failure per label is
            // kept.
            string freqStr = ADCClockFreqStr + "_Pattern.txt";
            var filenameoutput = "C:\\RendalorVNA\\PatternGen\\" + freqStr;

            var tempString = filenameoutput;
            int index = tempString.IndexOfAny(".".ToCharArray());
            if (index > 0)
            {
                filenameoutput = filenameoutput.Insert(index, patterName);
            }
            using (FileStream fs = new FileStream(filenameoutput, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                using (StreamWriter sw = new StreamWriter(fs))
                {
                    UInt32 count = 0;
                    string valToWrite = "Starting pattern failed at [" + ddr2OffsetStarting.ToString("x").PadLeft(8, '0') + "]";
                    sw.WriteLine(valToWrite);
                    valToWrite = "DMA buffer of : "+buffType.ToString();
                    sw.WriteLine(valToWrite);
                    // Prints 16 bytes per line as two hex digits each. Each line starts with its
                    // DDR2 offset in eight hex digits, and that offset advances by 16 per line.
                    for (UInt32 j = FailIdx; j < endIdx; j++)
                    {
                        if (count == 0)
                        {
                            valToWrite = "[" + ddr2Offset.ToString("x").PadLeft(8, '0') + "]";
                            sw.Write(valToWrite);
                        }
                        if (buff[j] == 0)
                        {
                            valToWrite = "00";
                        }
                        else
                        {
                            valToWrite = buff[j].ToString("x").PadLeft(2, '0');
                        }
                        sw.Write(valToWrite);
                        count++;
                        if (count >= 16)
                        {
                            sw.WriteLine();
                            count = 0;
                            ddr2Offset += 16;
                        }
                    }
                    sw.WriteLine();
                }
                fs.Close();
            }
        }

        protected virtual MTEnum.CalStatus GetDMAPatternNCompare(Int64 TotalBytes, Int64 TotalLoopCount, Byte[] buff, UInt32 p, UInt32 Width, PALEnums.DMABuff buffType, bool determineBuffType)
        {
            UInt32 ddr2Offset = 0;
            Int64 currentSize = 0;
            MTEnum.CalStatus retVal = MTEnum.CalStatus.OK;
            InnovationWrapper.WD_ERROR_CODES err = InnovationWrapper.WD_ERROR_CODES.WD_STATUS_SUCCESS;
            UInt32 offsetFromInnvoWrapper = 0;
            UInt32 currentLocation = 0;
            UInt32 loopVal = 0;
            // One DMA read and compare per chunk, stopping at the first chunk that is not OK. An
            // abort seen at the top of a chunk gives CANCELLED.
            for (UInt32 i = 0; i < TotalLoopCount; i++)
            {
                if (abortSelfTest)
                {
                    retVal = MTEnum.CalStatus.CANCELLED;
                    break;
                }
                if (determineBuffType)
                {
                    // With determineBuffType, chunk numbers from 256 onward are read from the CD
                    // buffer; otherwise every chunk uses the caller's buffType. loopVal comes back
                    // rebased in both cases and drives the counter reset in ComparePattern.
                    buffType = GetOffsetAndSizeForPatternGen(TotalBytes, TotalLoopCount, ref ddr2Offset, ref currentSize, i, ref loopVal);
                }
                else
                {
                    GetOffsetAndSizeForPatternGenWithDMA(TotalBytes, TotalLoopCount, ref ddr2Offset, ref currentSize, i, ref loopVal);
                }
                try
                {
                    // An exception from the DMA call is logged and treated as a read mismatch, so
                    // that chunk counts as FAILED without a compare.
                    err = InnovationWrapper.WD_Inno_DMAPatternGen(ddr2Offset, (UInt32)currentSize, buff, (UInt32)buffType);

                }
                catch (Exception ex)
                {
                    PalELWrapper.WriteErrorToEventLog("Exception occurs when calling WD_Inno_DMAPatternGen", ex);
                    err = InnovationWrapper.WD_ERROR_CODES.WD_INNOVATION_DMA_RD_MISMATCH;
                }

                if (err == InnovationWrapper.WD_ERROR_CODES.WD_STATUS_SUCCESS)
                {
                    retVal = ComparePattern(currentSize, buff, p, Width, loopVal, ref offsetFromInnvoWrapper, ref currentLocation);
                    // The failing bytes are dumped only in debug mode.
                    if (UseDebug2GBPatterGen && retVal == MTEnum.CalStatus.FAILED)
                    {
                        LogDebugPatternInFile(p, currentSize, buff, offsetFromInnvoWrapper, Width, ddr2Offset, currentLocation, buffType);
                    }
                }
                else
                {
                    retVal = MTEnum.CalStatus.FAILED;
                }
                if (retVal != MTEnum.CalStatus.OK)
                {
                    break;
                }
            }

            string strToWrite = "Pattern: " + GetPatterWidthStr(p, Width);
            if (retVal == MTEnum.CalStatus.OK)
            {
                strToWrite += " => PASSED";
            }
            else if (retVal == MTEnum.CalStatus.FAILED)
            {
                strToWrite += " => FAILED. ";
                // The reported address adds the exact failing byte's offset to the chunk's DDR2
                // offset. The byte printed is the buffer's byte at that offset in the last chunk
                // read.
                UInt32 failedAt = ddr2Offset + currentLocation;
                strToWrite = strToWrite + "Starting failed at [0x" + failedAt.ToString("x").PadLeft(8, '0') + "] ";
                strToWrite += "0x";
                strToWrite += buff[currentLocation].ToString("x").PadLeft(2, '0');
            }
            else
            {
                strToWrite += " => ABORTED";
            }
            // The indexer replaces the seeded "Not Test" entry for this label, or adds one if it
            // was not seeded.
            ReportDic[GetPatterWidthStr(p, Width)] = strToWrite;
            return retVal;
        }

        protected static PALEnums.DMABuff GetOffsetAndSizeForPatternGen(Int64 TotalBytes, Int64 TotalLoopCount, ref UInt32 ddr2Offset, ref Int64 currentSize, uint LoopCount, ref UInt32 loopVal)
        {
            PALEnums.DMABuff retVal = PALEnums.DMABuff.AB;
            // Chunk numbers 256 and above are mapped onto the CD buffer and counted again from 0.
            // Example: chunk 258 reads CD at 2 * CONST_DMA_SPLIT_PATTERN_GEN_BUFFER_SIZE with
            // loopVal 2.
            if (LoopCount >= 256)
            {
                LoopCount -= 256;
                retVal = PALEnums.DMABuff.CD;
            }

            ddr2Offset = LoopCount * PALConstants.CONST_DMA_SPLIT_PATTERN_GEN_BUFFER_SIZE;
            // Only the chunk whose rebased number equals TotalLoopCount - 1 is shortened to the
            // remaining bytes. Every other chunk is one full split size.
            if (LoopCount == TotalLoopCount - 1)
            {
                currentSize = TotalBytes - (LoopCount * PALConstants.CONST_DMA_SPLIT_PATTERN_GEN_BUFFER_SIZE);
            }
            else
            {
                currentSize = PALConstants.CONST_DMA_SPLIT_PATTERN_GEN_BUFFER_SIZE;
            }
            loopVal = LoopCount;
            return retVal;
        }

        protected static void GetOffsetAndSizeForPatternGenWithDMA(Int64 TotalBytes, Int64 TotalLoopCount, ref UInt32 ddr2Offset, ref Int64 currentSize, uint LoopCount, ref UInt32 loopVal)
        {
            // Same offset and size rule without buffer selection, so chunk numbers are never
            // rebased.
            ddr2Offset = LoopCount * PALConstants.CONST_DMA_SPLIT_PATTERN_GEN_BUFFER_SIZE;
            if (LoopCount == TotalLoopCount - 1)
            {
                currentSize = TotalBytes - (LoopCount * PALConstants.CONST_DMA_SPLIT_PATTERN_GEN_BUFFER_SIZE);
            }
            else
            {
                currentSize = PALConstants.CONST_DMA_SPLIT_PATTERN_GEN_BUFFER_SIZE;
            }
            loopVal = LoopCount;
        }

        /// <summary>
        /// Runs one pattern generator pass and compares the DMA data.
        /// </summary>
        protected virtual MTEnum.CalStatus TriggerPatternGeneratorTest(Byte[] buff, IPALIFDigitizerMapper mapper, Int64 TotalBytes, UInt32 p, UInt32 Width, PALEnums.DMABuff buffType, bool determineBuffType)
        {
            Int64 TotalLoopCount;
            MTEnum.CalStatus retVal = MTEnum.CalStatus.OK;
            uint barToUse = 0;
            uint address = 0;
            // Rounded-up chunk count. Example: TotalBytes of two split sizes plus one byte gives 3
            // chunks, and the last one is a single byte long.
            TotalLoopCount = TotalBytes / PALConstants.CONST_DMA_SPLIT_PATTERN_GEN_BUFFER_SIZE;
            if (TotalBytes % PALConstants.CONST_DMA_SPLIT_PATTERN_GEN_BUFFER_SIZE != 0)
            {
                TotalLoopCount++;
            }

            // All pulse generators and sync are disabled before the pattern generator is set up.
            DisableAllPGs();

            // ADP_Setup has offset 0 on BAR 0, so the status register polled below is 0x0C on BAR
            // 0.
            address = GetAppropriateBarOffset(0, PALEnums.IFDigitizerSection.ADP_Setup, ref barToUse) + 0x0C;
            GetADPCtrlSetupPatternGenMapperAndSendToFPGA(mapper, 0x04); //Reset PG
            SetDMAInterruptEnabled(false);
            UInt32 retData = 0;
            ReadData(ref retData, address, barToUse);

            GetCaptureDurationPatternGenMapperAndSendToFPGA(mapper, TotalBytes);
            GetADPModeSetupAndSendToFPGA(mapper, 1, p, Width);
            GetADPCtrlSetupPatternGenMapperAndSendToFPGA(mapper, 0x01);

            retData = 0;
            // This loop ends when bit 2 reads set, when the self test is cancelled, or when the
            // same 20 minutes 100 seconds used for the lock wait has passed while polling.
            bool pgDone = true;
            // The same span is used both for the lock timeout and for the polling deadline. The
            // loop has no sleep, so it polls continuously until bit 2 is set, an abort is
            // requested, or the deadline passes.
            TimeSpan pgWait = new TimeSpan(0, 20, 100);
            using (TimedLock.Lock(AccessLock, pgWait))
            {
                DateTime pgDeadline = DateTime.Now + pgWait;
                while ((retData & 0x04) != 0x04)
                {
                    if (abortSelfTest || DateTime.Now > pgDeadline)
                    {
                        pgDone = false;
                        break;
                    }
                    ReadData(ref retData, address, barToUse);
                }
            }

            // The pattern generator is reset as soon as the wait ends, and before the data is read
            // back by DMA.
            GetADPCtrlSetupPatternGenMapperAndSendToFPGA(mapper, 0x04);

            ReadData(ref retData, address, barToUse);
            // The DMA compare runs only if the done bit was seen. A timeout gives FAILED and an
            // abort gives CANCELLED, and that run's ReportDic entry stays as seeded.
            if (pgDone)
            {
                retVal = GetDMAPatternNCompare(TotalBytes, TotalLoopCount, buff, p, Width, buffType, determineBuffType);
            }
            else
            {
                retVal = abortSelfTest ? MTEnum.CalStatus.CANCELLED : MTEnum.CalStatus.FAILED;
            }
            // Cleanup always runs: another reset, DMA interrupts off, and the mode written with
            // data source 0, which encodes as 0 whatever the pattern and width.
            GetADPCtrlSetupPatternGenMapperAndSendToFPGA(mapper, 0x04); //Reset PG
            SetDMAInterruptEnabled(false);
            GetADPModeSetupAndSendToFPGA(mapper, 0, 3, Width); //Reset PG
            return retVal;
        }

        private MTEnum.CalStatus PerformPatternGeneratorSelfTest(Byte[] buff, IPALIFDigitizerMapper mapper)
        {
            PalELWrapper.WriteToDebugWindow("Performing Pattern generator for selftest");
            Int64 totalBytes;
            // Debug mode chooses 8, 4 or 2 GB from the static generator size. Otherwise a 4 MB
            // test is used, which is well under one AB buffer's 256 chunks.
            if (UseDebug2GBPatterGen)
            {
                if (digitizerPatternGeneratorSize > 4)
                {
                    totalBytes = Constants.Size8GB; //8GB size test only
                }
                else if (digitizerPatternGeneratorSize > 2)
                {
                    totalBytes = Constants.Size4GB; //4GB size test only
                }
                else
                {
                    totalBytes = Constants.Size2GB; //2GB size test only
                }
            }
            else
            {
                totalBytes = Constants.Size4MB; //4MB test.
            }
            
            // Patterns 0, 1 and 3 are tested; GetPatterWidthStr labels them as the two fixed
            // patterns and the counter.
            List<uint> patternList = new List<uint>();
            patternList.Add(0);
            patternList.Add(1);
            patternList.Add(3);
            
            MTEnum.CalStatus retVal = PerformPatternGeneratorTest(buff, mapper, totalBytes, patternList);
            return retVal;
        }

        public virtual MTEnum.CalStatus PerformPatternGeneratorTest(Byte[] buff, IPALIFDigitizerMapper mapper, Int64 totalBytes, List<uint> PatternList)
        {
            Int64 TotalBytesInput;
            MTEnum.CalStatus retval = MTEnum.CalStatus.OK;
            PalELWrapper.WriteToDebugWindow("Performing Pattern generator for selftest");
            TotalBytesInput = totalBytes;
            UInt32 startWidth;
            UInt32 endWidth;

            startWidth = 0;
            endWidth = 3;

            MTEnum.CalStatus retValReal = MTEnum.CalStatus.OK;
            ReportDic.Clear();
            // Every pattern/width pair is first seeded as "Not Test", including the counter at
            // width 3, which never runs and so keeps that entry. Dictionary.Add throws on a
            // repeated key, so PatternList must not contain two values that map to the same label.
            for (UInt32 Width = startWidth; Width <= endWidth; Width++)
            {
                foreach (var p in PatternList)
                {
                    ReportDic.Add(GetPatterWidthStr(p, Width), "Not Test " + GetPatterWidthStr(p, Width));
                }
            }
            for (UInt32 Width = startWidth; Width <= endWidth; Width++)
            {
                foreach (var p in PatternList)
                {
                    // Pattern 3 is skipped at the last width. With the default list that leaves 11
                    // runs: widths 0-3 for patterns 0 and 1, and widths 0-2 for pattern 3.
                    if (p != 3 || Width != endWidth)
                    {
                        if (abortSelfTest)
                        {
                            retval = MTEnum.CalStatus.CANCELLED;
                            break;
                        }
                        retval = TriggerPatternGeneratorTest(buff, mapper, TotalBytesInput, p, Width, PALEnums.DMABuff.AB, true);
                        if (retval == MTEnum.CalStatus.CANCELLED)
                        {
                            break;
                        }
                        
                        if (retval == MTEnum.CalStatus.FAILED)
                        {

                            // Without debug mode the first failure stops all testing. In debug
                            // mode the failure is kept in retValReal and the loop continues with
                            // the next pattern.
                            if (!UseDebug2GBPatterGen)
                            {
                                break;
                            }
                            retValReal = retval;
                            retval = MTEnum.CalStatus.OK;
                        }
                        else if (!UseDebug2GBPatterGen && MemoryModule == InnovationWrapper.MEM_MODULE.MEM_MODULE_2048MB)
                        {
                            retval = TriggerPatternGeneratorTest(buff, mapper, TotalBytesInput, p, Width, PALEnums.DMABuff.CD, false);
                            if (retval == MTEnum.CalStatus.CANCELLED || retval == MTEnum.CalStatus.FAILED)
                            {
                                break;
                            }
                        }
                    }

                }
                // Any non-OK value left after a width's patterns, whether cancelled or a non-debug
                // failure, also ends the width loop.
                if (retval != MTEnum.CalStatus.OK)
                {
                    break;
                }
            }

            // In debug mode a recorded failure replaces the OK left by the last run, so the caller
            // still sees FAILED.
            if (retValReal != MTEnum.CalStatus.OK)
            {
                retval = retValReal;
            }
            PalELWrapper.WriteToDebugWindow("Pattern gen result: "+retval.ToString());
            
            if (UseDebug2GBPatterGen)
            {
                ReportPerformPatternTest();
            }
            
            if (PalELWrapper.writeDebug == true)
            {
                ReportPerformPatternTestToDebugLog();
            }
            
            return retval;
        }

        private void ReportPerformPatternTest()
        {
            string freqStr = ADCClockFreqStr + "_ReportPatternTestResult.txt";
            var filenameoutput = "C:\\RendalorVNA\\PatternGen\\" + freqStr;

            // The report lists every ReportDic value, tested or not, in the dictionary's
            // enumeration order, and replaces any earlier report for the same frequency label.
            using (FileStream fs = new FileStream(filenameoutput, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                using (StreamWriter sw = new StreamWriter(fs))
                {
                    foreach (var temp in ReportDic)
                    {
                        var strToWrite = temp.Value.ToString();
                        sw.WriteLine(strToWrite);
                    }
                }
                fs.Close();
            }
        }

        private void ReportPerformPatternTestToDebugLog()
        {
            PalELWrapper.WriteToDebugWindow("Pattern generator report for "+ADCClockFreqStr);

            foreach (var temp in ReportDic)
            {
                var strToWrite = temp.Value.ToString();
                PalELWrapper.WriteToDebugWindow(strToWrite);
            }
        }

        public void TriggerSelfTest(IPALIFDigitizerMapper mapper, Byte[] buff, double ADCClockFreq)
        {
            try
            {
                // Only these three exact frequencies set the label, and for 400e6 the text is
                // "396MHz_AdcFreq". Any other value keeps the previous label for the file names.
                if (ADCClockFreq == 400e6)
                {
                    ADCClockFreqStr = "396MHz_AdcFreq";
                }
                else if (ADCClockFreq == 99e6)
                {
                    ADCClockFreqStr = "99MHz_AdcFreq";
                }
                else if (ADCClockFreq == 79.2e6)
                {
                    ADCClockFreqStr = "79p2MHz_AdcFreq";
                }

                MTEnum.CalStatus retval = MTEnum.CalStatus.FAILED;
                // Any abort requested before this call is discarded here.
                abortSelfTest = false;
                if (!abortSelfTest)
                {
                    // CheckRevision returns true in every case, so this stage only adds log lines.
                    if (CheckRevision())
                    {
                        retval = MTEnum.CalStatus.OK;
                    }
                    else
                    {
                        retval = MTEnum.CalStatus.OK; // Any revision failure is mapped to pass.
                    }
                }
                // Each later stage runs only while no abort is pending and everything so far is
                // OK: register check, then address check, then the pattern test.
                if (!abortSelfTest && retval == MTEnum.CalStatus.OK)
                {
                    retval = IFDigitizerRegisterCheck();
                }
                if (!abortSelfTest && retval == MTEnum.CalStatus.OK)
                {
                    if (CheckAddressForSelfTest())
                    {
                        retval = MTEnum.CalStatus.OK;
                    }
                    else
                    {
                        retval = MTEnum.CalStatus.FAILED;
                    }
                }
                if (!abortSelfTest && retval == MTEnum.CalStatus.OK)
                {
                    retval = PerformPatternGeneratorSelfTest(buff, mapper);
                }
                // The result is stored even when it is CANCELLED. An exception instead leaves the
                // previous result in place.
                LastFPGALnkTestResult = retval;
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in TriggerSelfTest.", ex);
            }

        }
        #endregion

        #region Revision check
        public bool CheckRevision()
        {
            bool retVal = false;
            uint countPass = 0;
            uint countFail = 0;
            PalELWrapper.WriteToDebugWindow("Checking Revision 5x");
            // Reads the revision five times. A try passes if its hex text is "612" or the number
            // is above 0x612. Example: 0x611 fails and 0x700 passes.
            for (int ct = 0; ct < 5; ct++)
            {
                string opVal = GetRevision();
                uint revNum = GetRevisionNum();
                if (opVal.CompareTo(0x612.ToString("x")) == 0)
                {
                    countPass++;
                }
                else if (revNum > 0x612)
                {
                    countPass++;
                }
                else
                {
                    countFail++;
                }
            }

            if (countFail > 0)
            {
                PalELWrapper.WriteErrorToServiceLog("Check revision failed "+ countFail.ToString()+ " out of 5 tries.  IF Digitizer version is not that expected.");
                PalELWrapper.WriteToDebugWindow("Check revision failed " + countFail.ToString() + " out of 5 tries.  IF Digitizer version is not that expected.");
            }
            else
            {
                PalELWrapper.WriteToDebugWindow("Check revision passed.");
            }

            // The result is true whatever the counts are; failures only reach the service and
            // debug logs.
            retVal = true;
            return retVal;
        }
        #endregion



        public bool LastReadPGCtrlPass
        {
            get { return lastReadPGControlBitPass; }
            set { lastReadPGControlBitPass = value; }
        }

        public bool LastReadTemperatureControlPass
        {
            get { return lastReadTemperatureBitPass; }
            set { lastReadTemperatureBitPass = value; }
        }

        public bool CheckPCIeReady()
        {
            bool retVal = true;
            int cnt;
            // Tries ValidatePCIe up to 100 times, 5 ms apart. cnt reaches 100 only if no attempt
            // passed, which then returns false.
            for(cnt = 0; cnt < 100; cnt++)
            {
                if (ValidatePCIe()) 
                {
                    break;
                }
                System.Threading.Thread.Sleep(5);
            }

            if (cnt == 100)
            {
                retVal = false;
            }

            return retVal;
        }


        private bool ValidatePCIe()
        {
            bool retVal = true;
            
            // Five fixed words are written to the BAR 1 scratch register in turn and each one is
            // checked by read-back. The first mismatch ends the check with false.
            List<UInt32> valToCheck = new List<uint>(5);
            valToCheck.Add(0x11111111);
            valToCheck.Add(0x33333333);
            valToCheck.Add(0x55555555);
            valToCheck.Add(0x77777777);
            valToCheck.Add(0xAAAAAAAA);

            foreach (UInt32 val in valToCheck)
            {
                if (!ReadWriteScratchReg(val))
                {
                    retVal = false;
                    break;
                }
            }
            
            return retVal;
        }
        #endregion
    }
}
